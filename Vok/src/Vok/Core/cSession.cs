/*
 * Holds the state of one program session: the current user, the open vocabulary file activity
 * (mAct), the running training unit and the settings objects built in the constructor. Assigning
 * User either loads the shared preference settings (null user) or logs the user in and loads that
 * user's results and settings. SetAct and SetUnitOpt dispose whatever they replace. Saving a unit,
 * tutorial or edit also records an activity entry on the user and saves the user. State changes
 * are reported to the optional frame in muFrame, and most of those calls are skipped while no
 * frame is attached.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Settings;

using cOS = Vok.Core.cOS;
using gIO = Vok.Core.gIO;

namespace Vok.Core {
  public abstract class cSession {

    #region ================================================== MEMBER

    /// <summary>
    /// Assigned only through the User property, whose setter also loads the matching settings.
    /// </summary>
    public Vok.Core.User.cUser mUser { get; private set; }
    /// <summary>
    /// Optional frame that receives change notifications; set through the Frame property.
    /// </summary>
    internal Vok.Core.Frame.IuSessionFrame muFrame = null;

    private Vok.Core.VF.cAct mAct = null;
    private Vok.Core.Training.cUnitOpt mUnitOpt = null;
    /// <summary>
    /// Path the running unit is saved to; ClearUnitOpt sets it to an empty string, not null.
    /// </summary>
    private string msSaveUnitPth = null;
    /// <summary>
    /// Time of the last unit save, compared against the interval in IsAutoSaveDue.
    /// </summary>
    private DateTime mtSaveUnitDate = default(DateTime);

    /// <summary>
    /// Both IDs start at -1 until a caller assigns them through their properties.
    /// </summary>
    private int miBookVocID = -1;
    private int miCorrectVocID = -1;

    #endregion MEMBER

    #region ================================================== HERE HOME 

    /// <summary>
    /// Virtual, so a derived session can supply another forms object; by default it returns the one
    /// passed to the constructor.
    /// </summary>
    protected internal virtual cForms W { get { return mForms; } }
    private cForms mForms;
    public cForms Forms { get { return mForms; } }

    private Vok.Core.VF.cDir mDir = new Vok.Core.VF.cDir();
    public Vok.Core.Editing.cFontMap mFontMap;
    public Vok.Core.VF.cAct Act { get { return mAct; } }
    /// <summary>
    /// Null while no act is open.
    /// </summary>
    public Vok.Core.VF.cVF ActVF { get { return mAct == null ? null : mAct.mVF; } }
    public Vok.Core.Training.cUnitOpt UnitOpt { get { return mUnitOpt; } }
    public Vok.Core.Med.Play.cMusic mMusic;
    public Vok.Core.VF.cDir Dir { get { return mDir; } }

    public Vok.Core.Export.Printing.cPrinter mPrinter;
    public Vok.Core.Access.cShow mShow;
    internal Vok.Core.Access.cVFHashTables mVFHashTables;
    public Vok.Core.Frame.cNotify mNotify;
    public Vok.Core.Info.cHelp mHelp;
    internal Vok.Core.Med.cGrammarInfos mGrammarInfos;
    public Vok.Core.Online.Wiki.cWikiRefs mWikiRefs;
    public Vok.Core.Settings.cWinOpt mWinOpt;
    public Vok.Core.Training.cTrainOpt mTrainOpt;
    internal Vok.Core.Training.cTrainDef mTrainDef;
    internal Vok.Core.Training.Puzzle.cPuzzleChars mPuzzleChars;

    public Vok.Core.Training.Sys.cGraphStyle mGraphStyleLearn;
    public Vok.Core.Training.Sys.cGraphStyle mGraphStyleTut;
    internal Vok.Core.Training.Sys.cSystems mLearnSystems;
    internal Vok.Core.Training.Sys.cSystems mTutSystems;
    internal Vok.Core.Tutorial.cTutor mTutor;
    public Vok.Core.UI.cColors mColors;
    public cUI mUI;
    public Vok.Core.UI.cStatus mStatus;
    public Vok.Core.VF.cTocStyles mTocStyles;
    public delegate void ShowHint();
    public delegate void SetMousePointerRecording();
    public delegate void HintTopicChanged();
    public ShowHint mdelShowHint;
    public SetMousePointerRecording mdelSetMousePointerRecording;
    public HintTopicChanged mdelHintTopicChanged;
    internal gM.ShowStatus mdelFrameShowStatus_DEV;

    internal delegate void ShowBgw(Vok.Core.UI.uBackgroundWorker.cShowArgs vArgs);
    public delegate Vok.Core.Med.cMediaCollInfoItem ShowMediaSelect(Vok.Core.Med.uMediaSelect.cShowArgs vArgs);

    internal delegate void SetUserLevel();

    /// <summary>
    /// Builds every settings object with defaults but loads none of them; loading happens when User
    /// is assigned. Colors and both graph styles get the VR flag, which depends only on the
    /// publisher.
    /// </summary>
    protected cSession(
      gM.nVersion veVersion, 
      Vok.Core.Lang.cIsoLang vUIDefaultIsoLang, 
      gM.nPublisher vePublisher, 
      cForms vForms,
      Vok.Core.Info.cHelp vHelp
      , string[] vsCommandLineArgs = null 
      ) {
      mForms = vForms;
      mUI = gM.UserInterface(vUIDefaultIsoLang, false);
      mNotify = new Vok.Core.Frame.cNotify(vsCommandLineArgs);

      // True for the BrVR and VR publishers only.
      var beVR = vePublisher == gM.nPublisher.BrVR || vePublisher == gM.nPublisher.VR;
      mColors = new Vok.Core.UI.cColors(beVR, false, gM.nVersion.V6);
      mGraphStyleLearn = new Vok.Core.Training.Sys.cGraphStyle(gM.nSysType.Learn, beVR, false );
      mGraphStyleTut = new Vok.Core.Training.Sys.cGraphStyle(gM.nSysType.Tut, beVR, false);

      mFontMap = new Vok.Core.Editing.cFontMap();
      mMusic = new Vok.Core.Med.Play.cMusic();
      mPrinter = new Vok.Core.Export.Printing.cPrinter();
      mShow = new Vok.Core.Access.cShow(gM.mAccess, gM.mUrlConfig);
      mTocStyles = new Vok.Core.VF.cTocStyles(Vok.Core.VF.cToc.nType.Chapters);
      mGrammarInfos = new Vok.Core.Med.cGrammarInfos();

      mHelp = vHelp;
      mTrainOpt = new Vok.Core.Training.cTrainOpt();
      mLearnSystems = new Vok.Core.Training.Sys.cSystems(gM.nSysType.Learn);
      mPuzzleChars = new Vok.Core.Training.Puzzle.cPuzzleChars();
      mStatus = new Vok.Core.UI.cStatus();
      mTrainDef = new Vok.Core.Training.cTrainDef();
      mTutor = new Vok.Core.Tutorial.cTutor();
      mTutSystems = new Vok.Core.Training.Sys.cSystems( gM.nSysType.Tut);

      mWinOpt = new Vok.Core.Settings.cWinOpt();
      mWinOpt.SetPrefs();
    }

    internal Vok.Core.Frame.IuSessionFrame Frame { set { muFrame = value; } }

    protected void SetHelpTopic(Vok.Core.Info.cHelp.nTopic veTopic) {
      mHelp.SetTopic(this, veTopic);
    }

    /// <summary>
    /// Loads each settings object with a null user, so no user-specific data is read. Unlike
    /// LoadUserResultsAndSettings it does not build the music list or load grammar infos and wiki
    /// refs.
    /// </summary>
    internal void LoadPrefSettings(cInstallInfo vInstallInfo) {
      mColors.Load(gM.nVersion.V6, mUI, vInstallInfo, true);

      mTrainOpt.Load(mUI, vInstallInfo, null);
      mWinOpt.Load(mUI, vInstallInfo, null);
      mPrinter.Load(mUI, vInstallInfo, true, null);
      mLearnSystems.Load(mUI, vInstallInfo, true, null);
      mTutSystems.Load(mUI, vInstallInfo, true, null);
      mFontMap.GetFiles(vInstallInfo, null);

      mTocStyles.Load(mUI, vInstallInfo, true, mColors, null);
      mPuzzleChars.Load(mUI, vInstallInfo, true, null);
      Vok.Core.Tutorial.cTutor.Load(mUI, vInstallInfo, true, null);
      mTrainDef.Load(mUI, vInstallInfo, true, null);
    }

    /// <summary>
    /// Needs mUser set. mTrainOpt must be loaded before the music list is built, because
    /// CreateFileList reads its two music-disable flags.
    /// </summary>
    internal void LoadUserResultsAndSettings(cInstallInfo vInstallInfo) {
      mUser.LoadTrainResults(mUI);
      mTrainOpt.Load(mUI, vInstallInfo, mUser);
      mWinOpt.Load(mUI, vInstallInfo, mUser);

      mPrinter.Load(mUI, vInstallInfo, true, this.mUser);
      mLearnSystems.Load(mUI, vInstallInfo, true, this.mUser);
      mTutSystems.Load(mUI, vInstallInfo, true, this.mUser);
      mMusic.CreateFileList(mUser, mUI, mTrainOpt.msMusicDisable[0], mTrainOpt.msMusicDisable[1]);
      mFontMap.GetFiles(vInstallInfo, mUser);
      mTocStyles.Load(mUI, vInstallInfo, true, mColors, mUser);
      mPuzzleChars.Load(mUI, vInstallInfo, true, mUser);
      Vok.Core.Tutorial.cTutor.Load(mUI, vInstallInfo, true, mUser);
      mTrainDef.Load(mUI, vInstallInfo, true, mUser);
      mGrammarInfos.Load(mUI, vInstallInfo, mUser);
      // Wiki refs may not exist yet, so the refresh is skipped while they are null.
      if (mWikiRefs != null) mWikiRefs.LoadOrRefreshUserRefs(mUser, mUI);
    }

    public void SaveUser() {
      SaveUser(mUser);
    }

    /// <summary>
    /// Writes the window options to the personal location for the given user, then saves the user
    /// itself.
    /// </summary>
    public void SaveUser(Vok.Core.User.cUser vUser) {
      mWinOpt.Save(mUI, gM.mInstallInfo, cFile.nLocation.Personal, vUser);
      vUser.Save(mUI);
    }

    /// <summary>
    /// Marks that the queued music finished, clears the current piece and starts playback again.
    /// </summary>
    internal void AudioQueueMusicDone() {
      mbBreakMusicDone = true;
      mMusic.CurMusicClear();
      mMusic.Play(this);
    }

    /// <summary>
    /// Does nothing without an act. Everything is saved while the act is still alive, and only then
    /// is the act disposed. The licence logout uses mUser.miID, so a user must be set.
    /// </summary>
    internal void SaveVFOptAndDispose() {
      if (mAct == null) return;
      SaveVFOptAndTutorial(mUI);
      mAct.SaveVFIfMediaSourcesChanged(mUI);   //Source info may have been generated only during editing
      gM.mMediaCollManager.CloseAll(mUI);
      gM.OS.CursorSetDefault();

      // Disposal comes after the saves because those calls read from mAct.
      DisposeAct();
      gM.mLicence.LogoutPart(true, false, false, mUser.miID, mUI);
      if (muFrame != null) muFrame.InvalidateFileTocPic();
    }

    internal void DisposeAct() {
      SetAct(null);
    }

    /// <summary>
    /// Passing the current act returns at once, so it is neither disposed nor reported again.
    /// Otherwise the old act is disposed before the reference is replaced, and passing null just
    /// closes the current one.
    /// </summary>
    internal void SetAct(Vok.Core.VF.cAct vAct) {
      if (mAct == vAct) return;

      if (mAct != null) mAct.Dispose();
      mAct = vAct;

      if (muFrame != null) muFrame.ActChanged();
    }

    internal void ClearUnitOpt() {
      if (mUnitOpt != null) {
        mUnitOpt.Dispose();
        mUnitOpt = null;
      }
      msSaveUnitPth = "";
    }

    /// <summary>
    /// Any previous unit is disposed first. Without an explicit path, a free save file is requested
    /// from the user based on the current file's train file, so an act with a loaded file is
    /// required here.
    /// </summary>
    internal void SetUnitOpt(Vok.Core.Training.cUnitOpt vUnitOpt, string vsSaveUnitPth = "") {
      ClearUnitOpt();
      mUnitOpt = vUnitOpt;
      msSaveUnitPth = gV.StrHasContent(vsSaveUnitPth) ? vsSaveUnitPth : mUser.SaveUnitFreeFile(ActVF.msTrainFile, vUnitOpt.mbIsTutUnit);
      // With a 5-minute interval the threshold is 300 s, and two days (172800 s) is far past it,
      // so IsAutoSaveDue turns true at once for any interval under two days.
      mtSaveUnitDate = DateTime.Now.Subtract(new TimeSpan(2, 0, 0, 0));   // Set it so that a save will result immediately.
      mNotify.MedNotFound_mbDisabled = false;
    }

    public bool IsAutoSaveDue {
      get {
        if (!mTrainOpt.mbAutoSaveUnit) return false;
        // The interval in seconds is 60 times the minute setting, but never below 30. A setting of
        // 0.25 gives 15 s, which is raised to 30 s; a setting of 10 gives 600 s.
        return DateTime.Now.Subtract(mtSaveUnitDate).TotalSeconds >= Math.Max(60 * mTrainOpt.mhAutoSaveUnitMin, 30f);
      }
    }

    /// <summary>
    /// Expects a unit and an act to be set. It stamps the cancel time, writes the unit with the
    /// act's tutorial, saves file options (plus the tutorial for tutorial units), restarts the
    /// auto-save timer, then records the activity and saves the user.
    /// </summary>
    internal void SaveUnit() {
      mUnitOpt.mtCancelDateTime = DateTime.Now;
      mUnitOpt.Save(this, msSaveUnitPth, mAct.mTutorial);
      if (mUnitOpt.mbIsTutUnit) SaveVFOptAndTutorial(mUI);
      else mAct.SaveVFOpt(mUI, true);
      mtSaveUnitDate = DateTime.Now;
      mUser.Activities.AddOrRefresh(new Vok.Core.User.cActivityUnit(mAct, mUnitOpt, msSaveUnitPth, mUI));
      mUser.Save(mUI);
    }

    /// <summary>
    /// Hands the save path and the tutorial flag to the next frame action so the unit can be
    /// continued later.
    /// </summary>
    internal void InterruptUnit(Vok.Core.Frame.cFrameAction vNextAction) {
      vNextAction.SetContUnit(msSaveUnitPth, mUnitOpt.mbIsTutUnit);
    }

    /// <summary>
    /// Returns without a save path. Otherwise the activity entry is removed and the user saved
    /// before the unit file is deleted.
    /// </summary>
    internal void KillSavedUnit() {
      if (string.IsNullOrEmpty(msSaveUnitPth)) return;
      mUser.Activities.Remove(new Vok.Core.User.cActivityUnit(mAct, mUnitOpt, msSaveUnitPth, mUI));
      mUser.Save(mUI);
      gIO.SecureKill(msSaveUnitPth);
    }

    /// <summary>
    /// File options are always saved; the tutorial, its activity entry and the user save follow
    /// only when the act has a tutorial.
    /// </summary>
    internal void SaveVFOptAndTutorial(cUI vUI, bool vbRefreshTutBlink = false) {
      mAct.SaveVFOpt(vUI, true);
      if (mAct.mTutorial == null) return;
      mAct.SaveTutorial(mUI);
      mUser.Activities.AddOrRefresh(new Vok.Core.User.cActivityTutorial(mAct, mAct.mTutorial, mAct.TutorialPth, mUI));
      mUser.Save(mUI);
      if (vbRefreshTutBlink && muFrame != null) muFrame.RefreshTutBlink();
    }

    /// <summary>
    /// The activity entry is built from the act's tutorial, so it is removed before KillTutorial2
    /// runs; file options are saved afterwards.
    /// </summary>
    public void KillTutorial() {
      mUser.Activities.Remove(new Vok.Core.User.cActivityTutorial(mAct, mAct.mTutorial, mAct.TutorialPth, mUI));
      mUser.Save(mUI);
      mAct.KillTutorial2();
      mAct.SaveVFOpt(mUI, true);
    }

    /// <summary>
    /// Records an edit activity of the given type for the current act and saves the user right
    /// away.
    /// </summary>
    internal void StartEdit(gM.nEditType veEditType) {
      mUser.Activities.AddOrRefresh(new Vok.Core.User.cActivityEdit(mAct, veEditType, mUI));
      mUser.Save(mUI);
    }

    public void ShowStatus() {
      mStatus.Show(this, mAct);
    }


    /// <summary>
    /// The setter notifies the frame on every assignment, even when the value is unchanged.
    /// </summary>
    public int BookVocID {
      get {
        return miBookVocID;
      }
      set {
        miBookVocID = value;
        if (muFrame != null) muFrame.BookVocIDChanged();
      }
    }
    internal int CorrectVocID {
      get{
        return miCorrectVocID; 
      }
      set {
        miCorrectVocID = value;
        if (muFrame != null) muFrame.CorrectVocIDChanged();
      }
    }

    /// <summary>
    /// Offers the next user level at most once per window of session counts. At L0, with session 7
    /// and hint count 0, the window check passes (7 ≥ 5, 0 &lt; 5) and the gap check passes (7 ≥
    /// 0+5), so the hint shows and the count becomes 7. At session 10 the inner window passes (10 ≥
    /// 10, 7 &lt; 10) but the gap check fails (10 &lt; 12). At session 12 it shows again, and from
    /// then on a count of 12 ≥ 10 blocks L0 hints. L1 uses windows 10 and 20 with gap 10, L2 uses a
    /// single window of 25 with gap 10, and L3 never shows a hint.
    /// </summary>
    internal void SuggestHigherUserLevel(SetUserLevel vdelSetUserLevel) {
      var vFrame = mWinOpt.mFrame;
      int viSession = mUser.miSession;
      string vs = gV.Tx(mUI.Res(1518, "Sie haben jetzt ~1-mal mit dem+V+trainer trainiert."), gV.CultStr(viSession)) + " ";
      string vsCaption = "";
      switch (mUser.meProgramLevel) {
        case Vok.Core.Access.cShow.nLevel.L0:
          if (viSession < 5 || vFrame.miUserLevelHintShown >= 5) {
            if (viSession < 10 || vFrame.miUserLevelHintShown >= 10) return;
          }
          if (!gM.mAccess.UserLevel_Allow(Vok.Core.Access.cShow.nLevel.L1) || viSession < vFrame.miUserLevelHintShown + 5) return;
          vs += mUI.Res(8455, "Wenn Sie sich mit den Grundfunktionen des Programms vertraut gemacht haben, ist es empfehlenswert, nun vom 'Basis-Modus' auf den 'Einsteigermodus' umzuschalten, damit Sie weitere Funktionen nutzen können.") + " ";
          vs += mUI.Res(8456, "Mit Hilfe des 3-Stufen-Symbols unten rechts in der Symbolleiste können Sie den Anwendermodus jederzeit ändern.");
          vs += "\r\n\r\n" + mUI.Res(8457, "Möchten Sie jetzt in den 'Einsteigermodus' wechseln?");
          vsCaption = mUI.Res(8458, "Empfehlung: Einsteigermodus");
          break;
        case Vok.Core.Access.cShow.nLevel.L1:
          if (viSession < 10 || vFrame.miUserLevelHintShown >= 10) {
            if (viSession < 20 || vFrame.miUserLevelHintShown >= 20) return;
          }
          if (!gM.mAccess.UserLevel_Allow(Vok.Core.Access.cShow.nLevel.L2) || viSession < vFrame.miUserLevelHintShown + 10) return;
          vs += mUI.Res(7444, "Wenn Sie sich mit den Grundfunktionen des Programms vertraut gemacht haben, ist es empfehlenswert, nun vom 'Einsteigermodus' auf den 'Normalmodus' umzuschalten, damit Sie weitere Funktionen nutzen können.") + " ";
          vs += mUI.Res(7445, "Mit Hilfe des 3-Stufen-Symbols unten rechts in der Symbolleiste können Sie den Anwendermodus jederzeit ändern.");
          vs += "\r\n\r\n" + mUI.Res(1521, "Möchten Sie jetzt in den 'Normalmodus' wechseln?");
          vsCaption = mUI.Res(1522, "Empfehlung: Normalmodus");
          break;
        case Vok.Core.Access.cShow.nLevel.L2:
          if (viSession < 25 || vFrame.miUserLevelHintShown >= 25) return;
          if (!gM.mAccess.UserLevel_Allow(Vok.Core.Access.cShow.nLevel.L3) || viSession < vFrame.miUserLevelHintShown + 10) return;
          vs += mUI.Res(7446, "Wenn Sie noch weitere Funktionen des Programms nutzen möchten, können Sie vom 'Normalmodus' in den 'Expertenmodus' umschalten.") + " ";
          vs += mUI.Res(7447, "Mit Hilfe des 3-Stufen-Symbols unten rechts in der Symbolleiste können Sie den Anwendermodus jederzeit ändern.");
          vs += "\r\n\r\n" + mUI.Res(1526, "Möchten Sie jetzt in den 'Expertenmodus' wechseln?");
          vsCaption = mUI.Res(1527, "Vorschlag: Expertenmodus");
          break;
        case Vok.Core.Access.cShow.nLevel.L3:
          return;
        default:
          gM.UnexpectedCase("");
          return;
      }
      // Only Yes switches the level; No and Cancel fall through to recording the hint.
      if (gM.OS.MsgBox(vs, vsCaption, cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes) {
        vdelSetUserLevel();
      }
      // The session count is stored whatever the answer, which starts the gap before the next
      // hint.
      vFrame.miUserLevelHintShown = viSession;
      SaveUser();
    }



    #endregion HERE HOME 

    #region USER 

    /// <summary>
    /// The frame history view is refreshed after each change to the user's file history.
    /// </summary>
    internal void AddVFToUserHistory(cFile.nLocation veLocation, string vsFolder, string vsFileBase) {
      mUser.AddVFToHistory(veLocation, vsFolder, vsFileBase);
      if (muFrame != null) muFrame.RefreshUserVFHistory();
    }

    internal void RemoveVFFromUserHistory(
      cFile.nLocation veLocation, string vsFolder, string vsFileBase
      ) {
      mUser.RemoveVFFromHistory(veLocation, vsFolder, vsFileBase);
      if (muFrame != null) muFrame.RefreshUserVFHistory();
    }

    /// <summary>
    /// The setter logs a non-null user in before loading that user's settings, and loads preference
    /// settings for null. The frame's history view is refreshed in both cases.
    /// </summary>
    internal Vok.Core.User.cUser User {
      get {
        return mUser;
      }
      set {
        mUser = value;
        if (mUser == null) {
          LoadPrefSettings(gM.mInstallInfo);
        }
        else {
          mUser.Login(mNotify);
          LoadUserResultsAndSettings(gM.mInstallInfo);
        }
        if (muFrame != null) muFrame.RefreshUserVFHistory();
      }
    }

    #endregion USER 

    #region ================================================== DIR / FILE

    /// <summary>
    /// A refresh rebuilds the file TOC right away; otherwise only its content is marked stale.
    /// </summary>
    internal void DirChanged(bool vbRefresh = false) {
      if (muFrame == null) return;
      if (vbRefresh) muFrame.RefreshFileToc();
      else muFrame.InvalidateFileTocContent();
    }

    /// <summary>
    /// OnlyFolder is read after the first refresh. When asked to and it differs from the current
    /// folder, the directory switches to it and refreshes a second time.
    /// </summary>
    internal void RefreshDir(bool vbAddDownloadButton, bool vbAddNewVFButton, bool vbSetOnlyFolder = false) {
      mDir.Refresh(this, vbAddDownloadButton, vbAddNewVFButton);
      string vs = mDir.OnlyFolder;
      if (vbSetOnlyFolder && vs != mDir.CurFolder) {
        mDir.CurFolder = vs;
        mDir.Refresh(this, vbAddDownloadButton, vbAddNewVFButton);
      }
    }

    public void RefreshHelpOnVF() {
      if (muFrame != null) muFrame.RefreshHelpOnVF();
    }

    /// <summary>
    /// The deleted file is not inspected; the TOC content is only marked stale.
    /// </summary>
    internal void VFDeleted(Vok.Core.VF.cDirFile vFile) {
      DirChanged(false);
    }

    /// <summary>
    /// Lists the V6 files now in the new directory and moves each one's activity entries from the
    /// old folder to the new folder, keeping the same location and file name. The user is saved
    /// once, and only if any entry changed.
    /// </summary>
    internal void VFFolderMoved(cFile.nLocation veLocation, string vsOldDiry, string vsOldFolder, string vsNewDiry, string vsNewFolder) {
      string[] vsFiles = gIO.SecureGetFiles(vsNewDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V6), false);
      bool vbUserChanged = false;
      foreach (string vsFile in vsFiles) {
        string vs = gIO.FileOf(vsFile);
        if (mUser.Activities.VFMoved(veLocation, vsOldFolder, vs, veLocation, vsNewFolder, vs, mUI)) vbUserChanged = true;
      }
      DirChanged(false);
      if (vbUserChanged) SaveUser();
    }

    /// <summary>
    /// Updates the activity entries of one moved file; the user is saved only if an entry changed.
    /// </summary>
    internal void VFMoved(Vok.Core.VF.cDirFile vFile, cFile.nLocation veNewLocation, string vsNewFolder, string vsNewFile) {
      bool vbUserChanged = mUser.Activities.VFMoved(vFile.Location, vFile.Folder, vFile.FileName, veNewLocation, vsNewFolder, vsNewFile, mUI);
      DirChanged(false);
      if (vbUserChanged) SaveUser();
    }

    #endregion DIR / FILE

    #region ================================================== INTERNET

    /// <summary>
    /// Returns None when no act or file is open, when the file is not a wiki file, or when wiki
    /// download is not to be shown. On FileRefreshed the act can be reloaded with its current write
    /// access. On WikiPageDeleted from a lost page, a user with an account and upload rights is
    /// offered a re-upload once the wiki refs have been downloaded.
    /// </summary>
    public Vok.Core.Online.Wiki.cWikiDownload.nResult RefreshActFromWiki( bool vbCalledByUser, bool vbReloadActIfRefreshed, bool vbMayOfferUpload) {
      if (mAct == null || mAct.mVF == null || !mAct.mVF.IsWikiFile || !mShow.WikiDownload) {
        return Online.Wiki.cWikiDownload.nResult.None;
      }
      // Automatic calls suppress the dialog when nothing changed.
      bool vbSuppressWhenUnchanged = !vbCalledByUser; //Suppress when frame-activated 
      var veWikiDownloadResult = W.ShowWWikiDownload(
        new Vok.Core.Online.Wiki.uWikiDownload.cShowArgs(mAct, vbCalledByUser, false, vbSuppressWhenUnchanged)
      );
      switch (veWikiDownloadResult) {
        case Online.Wiki.cWikiDownload.nResult.FileRefreshed:
          if (vbReloadActIfRefreshed) {
            bool vbVFIsWriteable = mAct.mVF.HasWriteAccess;
            mAct.Reload(this, vbVFIsWriteable, true);
          }
          break;
        case Online.Wiki.cWikiDownload.nResult.WikiPageDeleted:
          if (mAct.mVF.IsFromLostVokipediaPage && mUser.HasWikiAccountFor(mAct.mVF.msWikiBaseUrl)
            && mShow.WikiUpload(mAct)) {
            if (Vok.Core.Online.Wiki.cWikiRefs.Download(this, true)) {
              var vRef = mWikiRefs.RefOfUrl(mAct.mVF.msWikiBaseUrl, false);
              // Falls back to the caption Vokipedia when no ref matches the file's wiki URL.
              string vsWiki = vRef == null ? "Vokipedia" : vRef.msCaption;
              string vs = gV.Tx(mUI.Res(10248, "Diese V+datei ist durch einen Defekt der ~1-Datenbank im Sept. 2014 verlorengegangen."), vsWiki);
              vs += "\r\n\r\n" + gV.Tx(mUI.Res(10249, "Bitte helfen Sie uns, den Inhalt von ~1 wiederherzustellen, so dass diese V+datei auch anderen Anwendern wieder zur Verfügung steht."), vsWiki);
              vs += "\r\n\r\n" + gV.Tx(mUI.Res(10250, "Möchten Sie die V+datei '~1 - ~2' wieder auf ~3 hochladen?"), mAct.msFolder, mAct.FileWithoutSuffix(true), vsWiki);
              // The third button is the default, so only an explicit Yes starts the upload.
              if (mUI.MsgBoxWithProgramTitle(vs, cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.Information, cOS.MessageBoxDefaultButton.Button3)
                  == cOS.DialogResult.Yes) {
                W.ShowWWikiUpload(new Vok.Core.Online.Wiki.uWikiUpload.cShowArgs(mAct, false));
                muFrame.RefreshFileToc();
              }
              return Online.Wiki.cWikiDownload.nResult.WikiPageDeleted;
            }
          }
          break;
      }
      return veWikiDownloadResult;
    }

    #endregion INTERNET 

    /// <summary>
    /// Unit, StartTut and Edit take the implicit values 0, 1 and 2.
    /// </summary>
    public enum nActivityType { Unknown = -1, Unit, StartTut, Edit }

    internal nActivityType meActivityType;

    /// <summary>
    /// Set by AudioQueueMusicDone when queued music finishes.
    /// </summary>
    internal bool mbBreakMusicDone = false;

  }
}
