/*
 * Runs the dialog that creates a new personal vocabulary file. New2 supplies the two language
 * selectors, and PrepareShow fills and preselects them. OK validates the name and languages, then
 * creates the folder, the file object, its styles and options, saves the file and hands it to the
 * session for editing. CmdSettings takes a detour through the file-info dialog, which may return a
 * file it created. Both paths end in ContinueToEditType, which makes the new file current and
 * moves the frame on.
 */
using Vok.Core.Frame;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VF {
public class uCreateVF : IuFrameChild { // 2014-03-18

  public class cShowArgs : cShowArgsFrameChildV7 {
    internal cShowArgs(IuV7Frame vuFrame) : base(vuFrame) {
      }
    }

  public enum nOkResult { // New v6
    NameMissing,
    Lang1Unknown,
    Lang2Unknown,
    FileExists,
    MaxFileCountExceeded,
    Continue
    }

  private cSession mSession = null;
  private cUI mUI = null;
  private cShowArgs mShowArgs;
  private const cFile.nLocation meLOCATION = cFile.nLocation.Personal;
  private string msFolder = "";
  /// <summary>
  /// UI language at the last selector fill; null until the first PrepareShow.
  /// </summary>
  private cIsoLang mLastIsoLang = null;
  /// <summary>
  /// Slot 0 stays empty so language number 1 or 2 indexes directly; New2 must fill both slots
  /// before PrepareShow.
  /// </summary>
  private cIsoLangSelUI[] mLangSelUIs = new cIsoLangSelUI[3]; // index 1..2

  public uCreateVF(cSession vSession) { // New4
    mSession = vSession;
    mUI = mSession.mUI;
    }

  public void New2(cIsoLangSelUI vLangSelUI1, cIsoLangSelUI vLangSelUI2) {
    mLangSelUIs[1] = vLangSelUI1;
    mLangSelUIs[2] = vLangSelUI2;
    }

  public void PrepareShow(cShowArgs vArgs) {
    mShowArgs = vArgs;
    msFolder = mSession.Dir.CurFolder;
    InitCbos();
    ActivateNewFile();
    mLastIsoLang = mUI.CurIsoLang;
    }

  public string DefaultName { get { return cFileInfo.DefaultName(cFile.nLocation.Personal, mUI); } }

  private void InitCbos() {
    // Both selectors get the same item array, rebuilt only on first use or when the UI language
    // changed since the last fill.
    if (mLastIsoLang == null || !mLastIsoLang.IsEqual(mUI.CurIsoLang, vbIncludeAddOn: true)) { // No further membership checks
      // re-calc only if not done before or changed in the meantime
      cLangInfo.nDisplayLang eSelLangCaptionStyle = cLangInfo.nDisplayLang.Current;
      cIsoLangCboItem[] xIsoLangCboItems = gM.mLangInfos.GetIsoLangCboItemArray(
        eSelLangCaptionStyle, mUI, true, true, true);
      mLangSelUIs[1].Fill(xIsoLangCboItems);
      mLangSelUIs[2].Fill(xIsoLangCboItems);
      }
    }

  private void ActivateNewFile() {
    // The second suggestion depends on the first; an empty suggestion leaves its selector
    // unchanged.
    string sLang1 = cFileInfo.SuggestLang1(msFolder, mUI);
    string sLang2 = cFileInfo.SuggestLang2(sLang1, mUI);
    if (gV.StrHasContent(sLang1)) { mLangSelUIs[1].SetCurrentItem(sLang1); }
    if (gV.StrHasContent(sLang2)) { mLangSelUIs[2].SetCurrentItem(sLang2); }
    }

  public string Title { get { return ""; } }

  public void UIChanged2() { mUI = mSession.mUI; }

  public void CmdSettings(string vsName) {
    uFileInfo.cResult xResult = mSession.W.ShowWFileInfo(new uFileInfo.cShowArgsNewFile(cFile.nLocation.Personal, mSession.Dir.CurFolder, vsName,
      mLangSelUIs[1].Text,  // LanguageSelectorUI controls Text for both: displayed and actual language
      mLangSelUIs[2].Text));
    // Any result other than MenuStep_1_3 continues with the act from the dialog, which
    // ContinueToEditType ignores when null.
    if (xResult.meResult != uFileInfo.nResult.MenuStep_1_3) { ContinueToEditType(xResult.mAct); }
    }

  /// <summary>
  /// Returns at the first failing check in this order: missing name, unknown first or second
  /// language, existing file, file count limit; only Continue means the file was created.
  /// </summary>
  public uCreateVF.nOkResult OK(string vsName, string vsLangCaption1, string vsLangCaption2) {
    string sFileWithoutSuffix = vsName;
    if (string.IsNullOrEmpty(vsName)) { 
      mUI.MsgBoxWithProgramTitle(mUI.Res(10105, "Bitte geben Sie Ihrer V+datei einen Namen!")); // New txtMsgFileNameMissing, retranslated
      return nOkResult.NameMissing; 
      }
    string sIsoLangWordForm1 = mLangSelUIs[1].Text;
    string sIsoLangWordForm2 = mLangSelUIs[2].Text;
    cIsoLang oIsoLang1 = SelectedIsoLang(1);
    cIsoLang oIsoLang2 = SelectedIsoLang(2);
    string sLangCaption1 = vsLangCaption1;
    string sLangCaption2 = vsLangCaption2;
    string sSuggestedNewFolder = cFileInfo.SuggestStandardFolder(sIsoLangWordForm1, sIsoLangWordForm2, mUI);
    string sTargetGroup = cFileInfo.SuggestTargetGroup(sIsoLangWordForm1, sIsoLangWordForm2, mUI);
    // Without a suggested target group, the native name of the default UI language is used.
    if (string.IsNullOrEmpty(sTargetGroup)) { 
      sTargetGroup = gM.mLangInfos.FirstName(gM.mDEFAULT_UI_LANG, cLangInfo.nDisplayLang.Native, true, mUI); 
      }
    cLanguage oNewFolderLanguage = new cLanguage(sSuggestedNewFolder, gM.mLangInfos, mUI);
    cLanguage oTargetLanguage    = new cLanguage(sTargetGroup, gM.mLangInfos, mUI);
    int jUnknownError = cFileInfo.CheckUnknownLang(oIsoLang1, sIsoLangWordForm1, oIsoLang2, sIsoLangWordForm2, mUI);
    // CheckUnknownLang gives 1 for the first language and any other positive value for the second.
    if (jUnknownError > 0) { return (jUnknownError== 1) ? nOkResult.Lang1Unknown : nOkResult.Lang2Unknown; }
    // Past that check, a side with no ISO language is stored as undetermined.
    if (oIsoLang1 == null) { oIsoLang1 = cIsoLang.Undetermined; }
    if (oIsoLang2 == null) { oIsoLang2 = cIsoLang.Undetermined; }
    cFileInfo.CheckEqualLang(ref sLangCaption1, ref sLangCaption2, mUI);
    string sCurFolder = cFileInfo.SuggestFolder(oNewFolderLanguage.Caption, mUI);
    string sFileWithSuffix = gM.WithSuffixVTCur(sFileWithoutSuffix);
    string sDiry = gM.mInstallInfo.DiryVoc(cFile.nLocation.Personal, sCurFolder, mSession.mUser);
    if (cFileInfo.CheckFileExists(sDiry, sCurFolder, sFileWithoutSuffix, mUI)) { return nOkResult.FileExists; }
    if (!gM.mAccess.AllowsNewFile(sDiry, true, mSession.User, mUI)) { return nOkResult.MaxFileCountExceeded; }
    // The folder is created only after every check has passed, so a rejected attempt leaves
    // nothing on disk.
    gIO.CreateDiry(sDiry);
    mSession.DirChanged(true); // return value is irrelevant
    string sPthFileWithSuffix = gIO.PthCombine(sDiry, sFileWithSuffix);
    cLanguage oLanguageObj1 = new cLanguage(sLangCaption1, oIsoLang1);
    cLanguage oLanguageObj2 = new cLanguage(sLangCaption2, oIsoLang2);
    cAct yAct = new cAct(mSession.mUser, meLOCATION, sPthFileWithSuffix, oNewFolderLanguage, oTargetLanguage, 
      sFileWithSuffix, oLanguageObj1, oLanguageObj2, 
      vbAllowDictation: false, mUI);
    cVF xVF = yAct.mVF;
    cStys yStys = new cStys(); // New v6
    yStys.SetPrefs();
    // Styles start from the user's preferences; a style file matching the first language, if
    // found, is loaded over them before they are copied into the file.
    yStys.Load(mUI, gM.mInstallInfo, vbSetPrefsIfNotFound: true, mSession.mUser);
    string sStyFile = cFileInfo.MatchingStyFile(gM.mLangInfos.LangInfo(oIsoLang1, true), mSession.mUser, mUI);
    if (gV.StrHasContent(sStyFile)) { yStys.Load(gM.nVersion.V6, false, sStyFile, false, mUI); }
    xVF.StysCommon.CopyFrom(yStys, mUI);
    mSession.AddVFToUserHistory(yAct.meLocation, yAct.msFolder, yAct.FileWithoutSuffix(false));
    yAct.LoadOrCreateVFOpt(mSession.mWinOpt, mUI);
    yAct.mOpt.mbTutActive = false;
    yAct.mOpt.mEdit.mbEmpty = true;
    // The file's table of contents replaces the option's; if it is still empty after the default
    // chapter category is created, the earlier one is put back.
    cVFTableList xVFTableListBackup = yAct.mOpt.mFieldListsSet.mToc; // restored below, if VF indicated new default file structure
    yAct.mOpt.mFieldListsSet.mToc = new cVFTableList(xVF.mFieldListsSet.mToc);
    cFileInfo.CreateDefCat(cFileInfo.nDefCat.Chapter, yAct, mUI, vbVFAlsoContainsCatChapter: true); // creates only if empty Cat doc
    if (yAct.mOpt.mFieldListsSet.mToc.IsEmpty) { yAct.mOpt.mFieldListsSet.mToc = xVFTableListBackup; } // keep VF indicated new default file
    // Historical or extinct languages reset the unit options, before the options are saved.
    if (gM.mLangInfos.IsAncientOrExtinctOrHistorical(sIsoLangWordForm1, mUI) || 
        gM.mLangInfos.IsAncientOrExtinctOrHistorical(sIsoLangWordForm2, mUI)) { xVF.ResetUnitOpt(true, cUnitOptEach.nSpecialVF.None); }
    yAct.SaveVFOpt(mUI); // save whole opt struct, including unit settings
    xVF.msAuthor = mSession.mUser.msName;
    xVF.msCopyright = "";
    xVF.msContents = cFileInfo.DefaultVFContentsInfo(mUI); // may be overwritten
    // Adds dynamic media sources for both sides, 1 and 2.
    for (int iIndex = 1; iIndex <= 2; iIndex++) { xVF.mMediaSources[iIndex].AddDynamicSources(xVF, iIndex, gM.mInstallInfo); }
    // The file is written under its own write access and then set back to read access; if access
    // fails the file isn't saved, but the dialog still continues.
    if (xVF.SetWriteAccess(yAct.meLocation, yAct.Pth, mUI) == gM.nVFOpenError.None) { // independent of caller's SetWriteAccess!
      yAct.SaveVF(mUI);
      xVF.SetReadAccess();
      }
    ContinueToEditType(yAct);
    return nOkResult.Continue;
    }

  /// <summary>
  /// A null act, as when the settings dialog created no file, does nothing; under the demo
  /// restriction the current folder becomes the demo folder.
  /// </summary>
  private void ContinueToEditType(cAct vAct) {
    if (vAct == null) { return; }
    mSession.mStatus.Clear();
    mSession.SetAct(vAct);
    mSession.ShowStatus();
    mSession.Dir.CurFolder = gM.mAccess.RestrictToDemoFolder ? mUI.msDemoFolder : vAct.msFolder;
    mSession.StartEdit(gM.nEditType.None);
    mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
    }

  /// <summary>
  /// Hidden while either selector is empty; shown when both show the same text, so captions can
  /// tell the sides apart, or when either side resolves to no ISO language.
  /// </summary>
  public bool LangCaptionVisible {
    get {
      if (string.IsNullOrEmpty(mLangSelUIs[1].Text) || string.IsNullOrEmpty(mLangSelUIs[2].Text)) { return false; }
      if (mLangSelUIs[1].Text == mLangSelUIs[2].Text) { return true; } // IdIsoLang... could be separated
      return (SelectedIsoLang(1) == null || SelectedIsoLang(2) == null);
      }
    }

  /// <summary>
  /// Prefers the selector's own ISO language and falls back to looking up its text; any index other
  /// than 1 reads the second selector, and a missing selector or unknown text gives null.
  /// </summary>
  public cIsoLang SelectedIsoLang(int viIndex) {
    cIsoLangSelUI oLangSelUI = (viIndex == 1) ? mLangSelUIs[1] : mLangSelUIs[2];
    if (oLangSelUI == null) { return null; }
    cIsoLang oIsoLang = oLangSelUI.SelectedIsoLang;
    if (oIsoLang == null) { string sLang = oLangSelUI.Text; cLangInfo oLangInfo = gM.mLangInfos.LangInfo(sLang, mUI); 
      oIsoLang = (oLangInfo == null) ? null : oLangInfo.mIsoLang; }
    return oIsoLang;
    }

  }
}
