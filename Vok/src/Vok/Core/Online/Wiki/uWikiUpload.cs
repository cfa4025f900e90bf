/*
 * Holds the dialog logic for publishing an open VF as a wiki page or, when it already is a wiki
 * file, updating that page. After construction, New2 hands over the folder, target-group and
 * table-of-contents controls. PrepareShow then stores the cShowArgs, reads the session's hash
 * tables and, for a file not yet on a wiki, fills and preselects those controls. While the dialog
 * is open, FileNameChanged and TestFileName check the chosen name, CmdTestWikiPageName asks the
 * wiki whether the page exists, and CmdUpload builds the background-worker arguments. EndShow
 * disposes the upload and clears mShowArgs, after which CmdUpload and FileNameChanged return null.
 */
using System;
using Vok.Core.Access;
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki
{
  public class uWikiUpload
  {
    #region Constructor

    private cSession mSession;
    private cUI mUI;

    public uWikiUpload(cSession vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
    }

    /// <summary>
    /// Must run before PrepareShow, which fills these controls for files not yet on a wiki;
    /// FileNameChanged and CmdUpload read them too.
    /// </summary>
    public void New2(cIsoLangSelUI vStandardFolderUI, cIsoLangSelUI vTargetGroupUI, cTocFieldsUI vTocFieldsUI)
    {
      mStandardFolderUI = vStandardFolderUI;
      mTargetGroupUI = vTargetGroupUI;
      mTocFieldsUI = vTocFieldsUI;
    }

    #endregion

    private cShowArgs mShowArgs;

    public void PrepareShow(cShowArgs vArgs)
    {
      // Asserts that the session's show settings allow a wiki upload for this act.
      gM.AssertTrue(mSession.mShow.WikiUpload(vArgs.mAct));
      mShowArgs = vArgs;
      gM.OS.CursorSetHourglass();
      // The hash tables are created once per session but read again on every show.
      if (mSession.mVFHashTables == null) mSession.mVFHashTables = new cVFHashTables();
      mSession.mVFHashTables.Read(gM.mInstallInfo, mSession.mUser, mUI);

      // Stored so TestFileName can return it as the default hint; before the first PrepareShow
      // that hint is null.
      msFileNameHintNormal = mUI.Res(9683, "WICHTIGER HINWEIS: Bitte wählen Sie einen aussagekräftigen Dateinamen, der anderen Anwendern den Inhalt der Datei verständlich macht. Gute Beispiele: 'Wirtschaft'; 'Technik'; 'Harry Potter 3'; 'Shakespeare - Hamlet'. Verwenden Sie KEINE unverständlichen Abkürzungen, KEINE Datumsangaben und schreiben Sie NICHT 'Lektion{{unit}} 1', ohne das Buch zu nennen (besser ist z.B. 'Kursbuch 3 - Lektion{{unit}} 1').");
      if (!vArgs.VFIsWikiFile)
      {
        // The language lists are rebuilt only when the UI language differs from the one used at
        // the last fill, so repeated shows in one language keep the existing items.
        if (mLastIsoLang == null || !mLastIsoLang.IsEqual(mUI.CurIsoLang, true))
        {
          mStandardFolderUI.Fill(gM.mLangInfos.GetIsoLangCboItemArray(cLangInfo.nDisplayLang.Current, mUI, false, false, false));
          mTargetGroupUI.Fill(gM.mLangInfos.GetIsoLangCboItemArray(cLangInfo.nDisplayLang.Current, mUI, true, true, false));
          mLastIsoLang = mUI.CurIsoLang;
        }
        var vVF = vArgs.mAct.mVF;
        // Preselects the VF's current folder and target group by caption, then refreshes the TOC
        // fields and fills them from the VF's TOC field lists using the window's filter options.
        mStandardFolderUI.SetCurrentItem(vVF.Folder.Caption);
        mTargetGroupUI.SetCurrentItem(vVF.TargetGroup.Caption);
        mTocFieldsUI.Refresh(vVF, mUI);
        mTocFieldsUI.SetContent(vVF.mFieldListsSet.mToc, vVF, mSession.mWinOpt.mFilterOpt, mUI);
      }
    }

    public void EndShow()
    {
      // mWikiUpload exists only after CmdUpload succeeded, hence the null check.
      if (mWikiUpload != null)
        mWikiUpload.Dispose();
      mShowArgs = null;
    }

    public string FileNameHintNormal
    { get { return msFileNameHintNormal; } }

    private enum nFileNameHint
    {
      Normal = -1,
      Forbidden_PrefixUnit = 0,
      Forbidden_Keyword = 1
    }

    /// <summary>
    /// Result of TestFileName. IsAcceptable is false only for forbidden prefixes and keywords, and
    /// IsStandardHint is true for each accepted case, including the plain default hint.
    /// </summary>
    public class cTestFileNameResult
    {
      public bool IsAcceptable { get; private set; }

      public string Hint { get; private set; }

      public bool IsStandardHint { get; private set; }

      internal cTestFileNameResult(bool vbIsAcceptable, string vsHint, bool vbIsStandardHint = false)
      {
        IsAcceptable = vbIsAcceptable;
        Hint = vsHint;
        IsStandardHint = vbIsStandardHint;
      }
    }

    /// <summary>
    /// Result of FileNameChanged: the previewed wiki page name, and whether all of its parts are
    /// known, which enables the page-name test.
    /// </summary>
    public class cFileNameChangedResult
    {
      public string WikiPageName { get; private set; }

      public bool IsTestEnabled { get; private set; }

      internal cFileNameChangedResult(string vsWikiPageName, bool vbIsTestEnabled)
      {
        WikiPageName = vsWikiPageName;
        IsTestEnabled = vbIsTestEnabled;
      }
    }

    /// <summary>
    /// Returns true only for Yes. No and Cancel, the latter being the default button, keep the
    /// dialog open.
    /// </summary>
    public bool CanCancel()
    {
      string vsMsg = mUI.Res(8919, "Warnung: Die Änderungen, die Sie an der V+datei vorgenommen haben, wurden nicht ins Internet übertragen. Falls die Wiki-Seite im Internet durch einen anderen Anwender weiterbearbeitet wird, gehen Ihre Änderungen bei der nächsten Aktualisierung der V+datei verloren.");
      vsMsg += "\r\n\r\n" + mUI.Res(8920, "Sind Sie sicher, dass Sie die Funktion beenden wollen?");
      return gM.OS.MsgBox(vsMsg, mUI.Res(8921, "Warnung"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes;
    }

    #region Upload

    DateTime mtUploadStart;
    DateTime mtLastProgressChanged;

    public cWikiUploadBgwArgs CmdUpload(string vsFileBase, string vsContents, string vsComment, string vsReferences, cWikiRef vWikiRef)
    {
      if (mShowArgs == null) return null;
      // The start time is set before either path, so ElapsedUploadTime counts from here even when
      // null is returned.
      mtUploadStart = DateTime.Now;
      // A wiki file is uploaded from the open VF itself, which is passed both as source and as
      // current file, along with the keep-write-access flag.
      if (mShowArgs.VFIsWikiFile)
      {
        mWikiUpload = new cWikiUpload(mSession);
        return new cWikiUploadBgwArgs(vWikiRef, mShowArgs.mAct.mVF, mShowArgs.mAct, mShowArgs.mAct.mVF, mShowArgs.mbKeepWriteAccess);
      }
      // Otherwise a separate VF is loaded from the act's path, and the upload uses that instance
      // together with the chosen target group, folder text, name fields and TOC content. If
      // loading fails, that instance is disposed and null is returned.
      var vVF = gM.Data.CreateVF();
      if (vVF.Load(mShowArgs.mAct.Pth, true, false, mSession.mUser, mUI) == gM.nVFOpenError.None)
      {
        mWikiUpload = new cWikiUpload(mSession);
        return new cWikiUploadBgwArgs(vWikiRef, vVF, mShowArgs.mAct,
          mShowArgs.mAct.mVF, CurTargetGroupIsoLang, mStandardFolderUI.Text, vsFileBase, vsContents, vsComment, vsReferences, mTocFieldsUI.GetContent(vVF));
      }
      vVF.Dispose();
      return null;
    }

    /// <summary>
    /// Falls back to cIsoLang.Undetermined when no target group item is selected.
    /// </summary>
    internal cIsoLang CurTargetGroupIsoLang
    { get { return mTargetGroupUI.GetCurrentItem(mUI) ?? cIsoLang.Undetermined; } }

    public void LblCopyright_LinkClicked(cWikiRef vWikiRef)
    {
      if (vWikiRef.meType != cWikiRef.nType.CreateNew)
        cUrl.Show(vWikiRef.msCopyrightLink);
    }

    /// <summary>
    /// Returns null for wiki files, whose page name is fixed. For other files the language code
    /// comes from the selected target group; if none is selected, the typed text is looked up as a
    /// language, and if that fails too, "???" is used.
    /// </summary>
    public cFileNameChangedResult FileNameChanged(string vsFileBase)
    {
      if (mShowArgs == null || mShowArgs.VFIsWikiFile) return null;
      bool vbIsTestEnabled = true;
      const string vsUNKNOWN = "???";
      string vsLangCode = null;
      cIsoLang vIsoLang = mTargetGroupUI.SelectedIsoLang;
      if (vIsoLang != null)
        vsLangCode = vIsoLang.Code(false);
      else
      {
        var vsTargetGroup = mTargetGroupUI.Text;
        if (string.IsNullOrEmpty(vsTargetGroup))
          vsLangCode = vsUNKNOWN;
        else
        {
          var vFoundIsoLang = gM.mLangInfos.IsoLang(vsTargetGroup.Trim(), mUI);
          vsLangCode = vFoundIsoLang == null ? vsUNKNOWN : vFoundIsoLang.Code(false);
        }
      }
      var vsFolder = mStandardFolderUI.Text;
      if (string.IsNullOrEmpty(vsFolder))
        vsFolder = vsUNKNOWN;
      var vsTitle = vsFileBase;
      if (string.IsNullOrEmpty(vsTitle))
        vsTitle = vsUNKNOWN;
      // Any part left as "???" disables the page-name test, but the preview name is still built
      // with it. For example, an empty folder text gives folder "???" and IsTestEnabled false; a
      // title typed as "???" counts as unknown in the same way.
      vbIsTestEnabled = vsLangCode != vsUNKNOWN && vsFolder != vsUNKNOWN && vsTitle != vsUNKNOWN;

      cWikiPageNames vPageNames = new cWikiPageNames(vsLangCode, vsFolder, vsTitle);
      return new cFileNameChangedResult(vPageNames.PageNameVF, vbIsTestEnabled);
    }

    public enum nTestWikiPageNameResult
    { WrongWikiRef, ServiceUnavailable, PageNameFree, PageNameExists }

    /// <summary>
    /// Meant only for new pages on an existing wiki, and expects PrepareShow to have set mShowArgs.
    /// Every outcome is also shown to the user in a message box.
    /// </summary>
    public nTestWikiPageNameResult CmdTestWikiPageName(cWikiRef vWikiRef, string vsPageName)
    {
      if (mShowArgs.VFIsWikiFile || vWikiRef == null || vWikiRef.meType == cWikiRef.nType.CreateNew)
      {
        gM.UnexpectedCase("");
        return nTestWikiPageNameResult.WrongWikiRef;
      }
      // The boxed exception gathers any error from the API call; only the null page info is
      // checked here.
      var vBoxed = new cBoxedException(null);
      var vWikiApi = new cWikiApi(vWikiRef.msBaseUrl);
      var vPageInfo = vWikiApi.PageInfo(vsPageName, true, false, vBoxed);
      // A null page info is treated as a transfer failure, not as a free name.
      if (vPageInfo == null)
      {
        mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(8922, "Übertragungsfehler! Die Verfügbarkeit der Seite '~1' im Wiki '~2' konnte nicht geprüft werden."), new string[] {vsPageName, vWikiRef.msCaption}), cOS.MessageBoxButtons.OK);
        return nTestWikiPageNameResult.ServiceUnavailable;
      }
      if (vPageInfo.mbMissing)
      {
        mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(8923, "Die Seite '~1' ist im Wiki '~2' noch frei."), new string[] {vsPageName, vWikiRef.msCaption}), cOS.MessageBoxButtons.OK);
        return nTestWikiPageNameResult.PageNameFree;
      }
      else
      {
        mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(8924, "Die Seite '~1' ist im Wiki '~2' bereits vergeben. Bitte verwenden Sie einen anderen Namen für die Seite!"), new string[] {vsPageName, vWikiRef.msCaption}), cOS.MessageBoxButtons.OK);
        return nTestWikiPageNameResult.PageNameExists;
      }
    }

    /// <summary>
    /// Fixed pairing of the act and its keep-write-access flag; VFIsWikiFile decides between the
    /// update texts and the publish texts in the members below.
    /// </summary>
    public class cShowArgs
    {
      internal cAct mAct { get; private set; }
      internal bool mbKeepWriteAccess { get; private set; }

      public cShowArgs(cAct vAct, bool vbKeepWriteAccess)
      {
        mAct = vAct;
        mbKeepWriteAccess = vbKeepWriteAccess;
      }

      public bool VFIsWikiFile
      { get { return mAct.mVF.IsWikiFile; } }

      public string Title(cUI vUI)
      {
        if (VFIsWikiFile)
          return gV.Tx(vUI.Res(8912, "V+datei '~1 - ~2' im Internet aktualisieren"), new string[] {mAct.msFolder, mAct.FileWithoutSuffix(true)});
        return gV.Tx(vUI.Res(8915, "V+datei '~1 - ~2' im Internet veröffentlichen"), new string[] {mAct.msFolder, mAct.FileWithoutSuffix(true)});
      }

      public string Info(cUI vUI)
      {
        if (VFIsWikiFile)
          return vUI.Res(8913, "Bitte übertragen Sie Ihre Änderungen an der V+datei auf die Wiki-Seite im Internet, damit sie allen Anwendern und Internetnutzern zur Verwendung und Weiterbearbeitung zugänglich sind. Die geänderte V+datei ist nach dem Hochladen sofort verfügbar.");
        return vUI.Res(8916, "Mit dieser Funktion können Sie die geöffnete V+datei in eine Wiki-Seite umwandeln und im Internet veröffentlichen, um sie anderen Anwendern und Internetnutzern zur Verwendung und Weiterbearbeitung zugänglich zu machen. Ihre V+datei ist nach dem Hochladen sofort verfügbar.");
      }

      public string WikiTask(cUI vUI)
      {
        if (VFIsWikiFile)
          return vUI.Res(8914, "V+datei aktualisieren auf:");
        return vUI.Res(8917, "V+datei veröffentlichen auf:");
      }

      /// <summary>
      /// Only valid for wiki files. A known reference for the VF's base URL is reused; otherwise a
      /// new one is built with the page name taken from the file name after its first "@", so "en@
      /// Hamlet" gives "Hamlet".
      /// </summary>
      public cWikiRef WikiRef(cSession vSession)
      {
        gM.AssertTrue(VFIsWikiFile);
        var vWikiRef = vSession.mWikiRefs.RefOfUrl(mAct.mVF.msWikiBaseUrl, false);
        if (vWikiRef != null) return vWikiRef;
        var vsPageName = mAct.FileWithoutSuffix(false);
        var viWikiTitlePos = vsPageName.IndexOf("@", StringComparison.Ordinal);
        if (viWikiTitlePos >= 0)
          vsPageName = vsPageName.Substring(viWikiTitlePos + "@".Length).Trim();
        return new cWikiRef(vSession.mWikiRefs, mAct.mVF.msWikiBaseUrl, vsPageName);
      }

      public cCheckedList<cWikiRefItem> WikiRefs(cSession vSession, cUI vUI)
      {
        return vSession.mWikiRefs.ToCheckedList(vSession.mShow.WikiAddOwnWikiRef, vUI);
      }

      /// <summary>
      /// Wiki files keep their contents unchanged. Other files are trimmed and passed through
      /// NoSuffixBLoop with "\r\n".
      /// </summary>
      public string VFContents(cSession vSession, cUI vUI)
      {
        if (VFIsWikiFile)
          return mAct.mVF.msContents;
        string vsContents = gV.NoSuffixBLoop(mAct.mVF.msContents.Trim(), "\r\n");
        // A contents text equal to the text of resource 8918 is dropped, so that default label is
        // not uploaded.
        if (vsContents == vUI.Res(8918, "Persönlicher Wortschatz"))
          vsContents = "";
        if (gV.Confirm(false))
          if (VFReferences(vSession, vUI) == "Ergane")
            if (gV.StrBeginsWithB(vsContents, "Grundwortschatz, Aufbauwortschatz und Spezialwortschatz\r\n" + mAct.Lang1Caption + " - " + mAct.Lang2Caption))
              vsContents = "Grund-, Aufbau- und Spezialwortschatz";
        return vsContents;
      }

      public string VFComment(cUI vUI)
      {
        if (VFIsWikiFile)
          return mAct.mVF.msComment;
        return gV.NoSuffixBLoop(mAct.mVF.msComment.Trim(), "\r\n");
      }

      public string VFReferences(cSession vSession, cUI vUI)
      {
        if (VFIsWikiFile)
          return mAct.mVF.msCopyright;
        // "(c)" and "©" are each replaced by a space before trimming. For example, "(c) X" where X
        // is the user's name becomes "X", which is then cleared, so the user's own name is not
        // uploaded as a reference.
        var vsReferences = mAct.mVF.msCopyright;
        vsReferences = gV.SReplace(vsReferences, "(c)", " ", false);
        vsReferences = gV.SReplace(vsReferences, "©", " ", false);
        vsReferences = vsReferences.Trim();
        if (vsReferences == vSession.mUser.msName)
          vsReferences = "";
        if (gV.Confirm(false))
          if (vsReferences == "Hanna Beispiel")
            vsReferences = "Ergane";
        return vsReferences;
      }

      public string VFFileBase
      { get { return mAct.FileWithoutSuffix(false); } }
    }
    #endregion

    private string msFileNameHintNormal = null;
    /// <summary>
    /// Checks run in a fixed order, and the first match wins: unit prefixes reject, keywords
    /// reject, a current or previous year accepts with a date hint, an all-caps name accepts with
    /// an abbreviation hint, and anything else gets the normal hint.
    /// </summary>
    public cTestFileNameResult TestFileName(string vsFileBase, bool vbShowHint = true)
    {
      const string vsUNIT_PREFIX_BIT = "Lektion ";         // "Lektion "
      var vsUNIT_PREFIX_BITS = new [] { vsUNIT_PREFIX_BIT, "Unit ", "Unité ", "Lección ", "Lezione ", "Unidad ", "Lekce " };

      const string vsKEYWORD_BIT = "Vokabeln";         // "Vokabeln"
      var vsKEYWORD_BITS = new [] { vsKEYWORD_BIT, "vocabulary", "vocabulario", "persönlich", "persönliche", "persönlicher", "persönliches", "aktuell", "aktuelle", "aktuelles", "aktueller" };

      foreach (string vsUnitPrefixBit in vsUNIT_PREFIX_BITS)
      {
        if (gV.StrBeginsWithT(vsFileBase, vsUnitPrefixBit))
          return new cTestFileNameResult(false, gV.Tx(mUI.Res(9684, "Der Dateiname darf nicht mit '~1' beginnen. Bitte nennen Sie zuerst das Buch, z.B. 'Kursbuch 3 - Lektion{{unit}} 1'. Besser als das Anlegen einer eigenen Seite für jede einzelne Lektion{{unit}} ist es aber, wenn Sie alle Lektionen{{units}} in einer V+datei zusammenfassen (Menü 'V+datei / Exportieren / In andere V+datei') und diese mit Hilfe einer Zusatzkategorie nach Lektionen{{units}} strukturieren."), new[] {vsUnitPrefixBit}), false);
      }

      foreach (string vsKeyWordBit in vsKEYWORD_BITS)
      {
        // Both strings are uppercased before the count, so "Aktuelles Thema" is rejected through
        // "aktuell".
        if (gV.InstrCount(vsFileBase.ToUpper(), vsKeyWordBit.ToUpper(), -1, -1, true) > 0)
          return new cTestFileNameResult(false, gV.Tx(mUI.Res(9685, "Das Wort '~1' ist im Dateinamen nicht erlaubt. Bitte wählen Sie einen aussagekräftigen Dateinamen, der anderen Anwendern den Inhalt der Datei verständlich macht."), new[] { vsKeyWordBit}), false);
      }

      // A plain substring test: in 2024 both "Hamlet 2023" and "Hamlet 2024" get the date hint,
      // while "Hamlet 2019" passes unnoticed.
      if (vsFileBase.Contains(gV.DataStr(DateTime.Now.Year)) || vsFileBase.Contains(gV.DataStr(DateTime.Now.Year - 1)))
        return new cTestFileNameResult(true, mUI.Res(9686, "Hinweis: Bitte verwenden Sie im Dateinamen kein Datum. Da die V+datei unter demselben Dateinamen nachbearbeitet und erweitert werden kann, sollte der Dateiname nur den Inhalt der Datei angeben, nicht ihren Bearbeitungsstand."), true);

      var vbOnlyUpperCase = true;
      foreach (var vChar in vsFileBase)
        if (!char.IsDigit(vChar) && !char.IsUpper(vChar)) { vbOnlyUpperCase = false; break; }
      if (vbOnlyUpperCase && vsFileBase.Length >= 3)
        return new cTestFileNameResult(true, mUI.Res(9687, "Hinweis: Bitte verwenden Sie im Dateinamen nur Abkürzungen, die allgemein bekannt sind."), true);

      return new cTestFileNameResult(true, msFileNameHintNormal, true);
    }

    private cIsoLang mLastIsoLang = null;
    private cIsoLangSelUI mStandardFolderUI;
    private cIsoLangSelUI mTargetGroupUI;
    private cTocFieldsUI mTocFieldsUI;
    cWikiUpload mWikiUpload = null;
    public cWikiUpload WikiUpload { get { return mWikiUpload; } }

    public void LblWikiPageLink_Click(string vsText)
    {
      cUrl.Show(vsText);
    }

    /// <summary>
    /// Returns empty text unless the start time is later than gV.DtmMinValue.
    /// </summary>
    public string ElapsedUploadTime
    { get { return mtUploadStart > gV.DtmMinValue ? gV.CultDuration(DateTime.Now.Subtract(mtUploadStart).TotalSeconds, mUI) : ""; } }

    const int miSHOW_LBL_PATIENCE_AFTER_sec = 15;
    /// <summary>
    /// Measured from the last LastProgressChangedSet call. Before any such call the field holds the
    /// default DateTime, so this is already true.
    /// </summary>
    public bool IsUploadTakingLong
    { get { return DateTime.Now.Subtract(mtLastProgressChanged).TotalSeconds > uWikiUpload.miSHOW_LBL_PATIENCE_AFTER_sec; } }
    public string PatiencePleaseText(cWikiRef vWikiRef)
    {
      string vsPatience = mUI.Res(8926, "Die V+datei und die zugehörigen Index-Seiten werden hochgeladen. Bitte haben Sie etwas Geduld: Zum Schutz vor SPAM-Angriffen beschränkt das Wiki die Zahl der Zugriffe eines Anwenders auf wenige Uploads pro Minute.");
      if (vWikiRef != null)
      {
        // The delay is rounded before formatting, so 12.6 becomes 13, and a zero or negative delay
        // adds no line.
        double viDelay = cWikiRefs.NextPostRequestDelay(vWikiRef);
        if (viDelay > 0)
          vsPatience += "\r\n" + gV.Tx(mUI.Res(8927, "Der Vorgang kann voraussichtlich in ~1 fortgesetzt werden."), new [] { gV.CultDuration(Math.Round(viDelay), mUI)});
      }
      return vsPatience;
    }

    private const string msFILE_NAME_BIT_UNKNOWN = "???";

    public void RtfMISC_LinkClicked(string vsLinkText)
    {
      cUrl.Show(vsLinkText);
    }

    public uWikiRef.cShowArgs WWikiRefShowArgs(cWikiRef vWikiRef)
    {
      return new uWikiRef.cShowArgs(vWikiRef);
    }

    /// <summary>
    /// Called on each progress report to restart the 15-second patience timer behind
    /// IsUploadTakingLong.
    /// </summary>
    public void LastProgressChangedSet()
    {
      mtLastProgressChanged = DateTime.Now;
    }
  }
}
