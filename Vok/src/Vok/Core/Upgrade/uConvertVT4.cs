/*
 * Migrates vocabulary files, media collections, settings and training results from an older
 * installation, whose version's numeric value must lie between 4 and 6, into the folders of the
 * current installation. The dialog side calls PrepareShow first, then TxtMainDiry_TextChanged,
 * which records the source installation in mInstallInfoSource and lists its accounts, and
 * TxtVocDiry_TextChanged, which sets msVocDiry and lists candidate vocabulary files.
 * CmdConvertData and CmdConvertVoc then use that stored state: they walk folders, pass each file
 * to ConvertVocFolder, ConvertDataFiles or a ConvertFile* helper, and these load the old format
 * with meVSource and save the current one. The two Cancel*2 methods only set flags that the
 * command loops poll between steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Vok.Core.Settings;
using Vok.Core.Tutorial;
using Vok.Core.VF;
using Vok.Core.User;
using Vok.Core.Training;
using Vok.Core.VP;
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.Med;
using Vok.Core.VEntry;
using Vok.Core.Tools.Audio;
using Vok.Core.Editing;
using Vok.Core.Training.Puzzle;
using Vok.Core.VEntry.Sty;
using Vok.Core.Training.Sys;
using Vok.Core.Tools;
using Vok.Core.Export.Text;
using Vok.Core.Export.Audio;
using Vok.Core.Export.Printing;
using Vok.Core.Export.Voc;
using Vok.Core.Export.MedColl;
using Vok.Core.Export.Video;
using Vok.Core.Online.Wiki;
using Vok.Core.Online;

namespace Vok.Core.Upgrade {
  public class uConvertVT4 {
    /// <summary>
    /// Arguments handed to PrepareShow; the constructor is internal and both properties have
    /// private setters, so the values cannot change once built.
    /// </summary>
    public class cShowArgs {
      public gM.nVersion SourceVersion { get; private set; }   
      /// <summary>
      /// PrepareShow copies this into mbCall_FromMenu, and only when it is true does
      /// TxtMainDiry_TextChanged look for vocabulary files to preselect.
      /// </summary>
      internal bool mbFromMenu { get; private set; }   

      internal cShowArgs(gM.nVersion veVSource, bool vbFromMenu) {
        SourceVersion = veVSource;
        mbFromMenu = vbFromMenu;
      } // New2

      /// <summary>
      /// Suggested start folder for choosing the old installation: the standard install folder of
      /// SourceVersion, or the root of drive C (for example "C:" plus the directory separator) when
      /// that folder is empty or does not exist.
      /// </summary>
      public string ExpectedDiry {
        get {
          string sResult = cInstallInfo.StandardInstallDiry(SourceVersion);
          if (string.IsNullOrEmpty(sResult) || !gIO.DiryExists(sResult)) sResult = "C:" + gIO.DirSep;
          return sResult;
        }
      } // ExpectedDiry
    
    } // cShowArgs

    /// <summary>
    /// Session and its UI, both taken in the constructor; mUI is passed to every Load and Save call
    /// and supplies all message texts.
    /// </summary>
    private cSession mSession;
    private cUI mUI;
    /// <summary>
    /// Source version chosen in PrepareShow; every Load call and every suffix lookup for the old
    /// files uses it, while target suffixes use gM.nVersion.V6.
    /// </summary>
    private gM.nVersion meVSource;
    private bool mbCall_FromMenu;
    /// <summary>
    /// Joins folder and file name in display strings such as "Greek: Lesson1"; CmdConvertVoc turns
    /// it back into a path by replacing it with the directory separator.
    /// </summary>
    private const string msVOC_FOLDER_FILE_SEP = ": ";
    /// <summary>
    /// Base names of older media collections; when the source is V4, ConvertDataFiles gives them
    /// new names via SuggestName and ConvertMediaIndex re-encodes their index. The _WS variants
    /// differ only in the last flag passed to SuggestName.
    /// </summary>
    private const string msAUDIO_HBO_BWHEB_V3 = "Audio_HBO-BWHEB_V3Th_w";
    private const string msAUDIO_HBO_BWHEB_V3_DEMO = "Audio_HBO-BWHEB_V3Th-Demo_w";
    private const string msAUDIO_HBO_BWHEB_V3_DEMO_WS = "Audio_HBO-BWHEB_V3Th-Demo_ws";
    private const string msAUDIO_GRC_BWGRK_V3 = "Audio_GRC-BWGRK_V3Th_w";
    private const string msAUDIO_GRC_BWGRK_V3_DEMO = "Audio_GRC-BWGRK_V3Th-Demo_w";
    private const string msAUDIO_GRC_BWGRK_V3_DEMO_WS = "Audio_GRC-BWGRK_V3Th-Demo_ws";
    /// <summary>
    /// Null until TxtMainDiry_TextChanged recognises an installation; it is only ever assigned in
    /// that case, and CmdConvertData and the account conversion read from it without a null check,
    /// so that call must have succeeded first.
    /// </summary>
    private cInstallInfo mInstallInfoSource;
    /// <summary>
    /// Main folder of the old installation, always stored with a trailing separator.
    /// </summary>
    private string msMainDiry;
    /// <summary>
    /// Folder chosen for single-file conversion, with a trailing separator; CmdConvertVoc builds
    /// every source path from it.
    /// </summary>
    private string msVocDiry;
    /// <summary>
    /// Cancel flags; each command resets its own flag at start, and the Cancel*2 methods set it.
    /// </summary>
    private bool mbCancelConvertData;
    private bool mbCancelConvertVoc;

    /// <summary>
    /// Caches the session's UI so every later Load, Save and message call can use mUI.
    /// </summary>
    public uConvertVT4(cSession vSession) {
      mSession = vSession;
      mUI = mSession.mUI;
    } // New

    public void New2() {
      // empty
    } // New2

    /// <summary>
    /// Must run before any Txt* or Cmd* method, since those rely on meVSource and mbCall_FromMenu.
    /// </summary>
    public void PrepareShow(cShowArgs vArgs) {
      mbCall_FromMenu = vArgs.mbFromMenu;
      gM.AssertTrue(((int)vArgs.SourceVersion >= 4) && ((int)vArgs.SourceVersion <= 6));
      meVSource = vArgs.SourceVersion;
    } // PrepareShow

    #region Cmd
        
    #region Battons

    /// <summary>
    /// CmdConvertVoc checks this only after a file has been handled, so the file being converted
    /// when the flag is set still finishes.
    /// </summary>
    public void CancelConvertVoc2() {
      mbCancelConvertVoc = true;
    } // CancelConvertVoc2

    /// <summary>
    /// Checked between the sections of CmdConvertData, between accounts, between the sections of
    /// one account and before each file in ConvertDataFiles; ConvertVocFolder and the folder copies
    /// do not read it, so they run to their end once started.
    /// </summary>
    public void CancelConvertData2() {
      mbCancelConvertData = true;
    } // CancelConvertData2

    #endregion // Battons

    #region Data

    /// <summary>
    /// Runs the whole data migration in a fixed order: hash conversion tables, installed
    /// vocabulary, installed media, installed data, common vocabulary, common media, common
    /// settings, then each selected account. Each block is switched on by a flag in vOpt, and every
    /// path ends at the label Ende, which restores the cursor and reports either completion or
    /// cancellation.
    /// </summary>
    public void CmdConvertData(string[] vsAccount, cWinOptConvertVTX vOpt, cConvertStatusUI vStatus) {
      // Without permission nothing is converted and no completion message is shown.
      if (!gM.mAccess.AllowsConvertData(meVSource, true, mUI)) return;

      // Init
      gM.OS.CursorSetHourglass();
      // Reset so a cancel from an earlier run does not stop this one.
      mbCancelConvertData = false;
      vStatus.Clear();
      gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
      // Filled only for a V4 source: four base names, each with the source MI and MD suffix,
      // giving eight entries; for V5 and V6 it stays null and is still passed on to each account.
      string[] vsOldTheoMedColl = null;
      if (meVSource == gM.nVersion.V4)
        vsOldTheoMedColl = new string[] {
          msAUDIO_HBO_BWHEB_V3 + gM.msSUFFIX_MI(meVSource), msAUDIO_HBO_BWHEB_V3 + gM.msSUFFIX_MD(meVSource), 
          msAUDIO_GRC_BWGRK_V3 + gM.msSUFFIX_MI(meVSource), msAUDIO_GRC_BWGRK_V3 + gM.msSUFFIX_MD(meVSource), 
          msAUDIO_HBO_BWHEB_V3_DEMO + gM.msSUFFIX_MI(meVSource), msAUDIO_HBO_BWHEB_V3_DEMO + gM.msSUFFIX_MD(meVSource), 
          msAUDIO_GRC_BWGRK_V3_DEMO + gM.msSUFFIX_MI(meVSource), msAUDIO_GRC_BWGRK_V3_DEMO + gM.msSUFFIX_MD(meVSource)
        };

      // Every conversion table found in the source installation is added to the single writable
      // table, which is saved only once, after all have been added.
      string[] vsExistingIsoLangs = cHashConverter.GetExistingTables(mInstallInfoSource);
      if (vsExistingIsoLangs != null && vsExistingIsoLangs.Length > 0) {
        cHashConversionTable newMultiConversionTableCur = cHashConverter.GetWriteAccessTable(mUI);
        foreach (string sExistingIsoLang in vsExistingIsoLangs) {
          cHashConversionTable existing = new cHashConversionTable(sExistingIsoLang);
          newMultiConversionTableCur.Add(existing);
        } // foreach sExistingIsoLang
        newMultiConversionTableCur.SaveIfChanged(mUI);
      }            
      
      // Mitgelieferte V*-Dateien
      if (vOpt.mbInstalledVF) {
        // The status texts come from resource ids, with the German text as the default when no
        // translation is found.
        vStatus.Task = mUI.Res(8611, "Mitgelieferte V+dateien");
        vStatus.PicVisible = true;
        // Collected before the copy so the list reflects the installed folder as it is now.
        string[] vsFilesToExclude = gIO.SecureGetFiles(gM.mInstallInfo.DiryInstalled(cFile.nFolder.Voc), "*" + gM.msSUFFIX_VT(gM.nVersion.V6), true); // we don't want local versions that are replaced by newer versions
        // Stripping the installed folder prefix leaves relative names, the same form
        // ConvertVocFolder passes to PerformActionOnFile together with ExcludeList.
        gV.RemovePrefixesT(vsFilesToExclude, gIO.WithDirSep(gM.mInstallInfo.DiryInstalled(cFile.nFolder.Voc)));
        // Installed vocabulary of the old version is written to the current Common vocabulary
        // folder, not to the installed one, and no user is passed.
        ConvertVocFolder(mInstallInfoSource.DiryInstalled(cFile.nFolder.Voc), cFile.nLocation.Common, gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc), null, vStatus, gIO.nFileListMode.ExcludeList, vsFilesToExclude);
        vStatus.PicVisible = false;
      }
      if (mbCancelConvertData) goto Ende;
      // Mitgelieferte Media-Dateien    
      if (vOpt.mbInstalledMedia) {
        vStatus.Task = mUI.Res(8612, "Mitgelieferte Media-Dateien");
        // Index files are converted first; the true flag means copy, but ConvertMediaIndex does
        // not use that flag, since indexes are always rewritten.
        ConvertDataFiles(mInstallInfoSource.DiryInstalled(cFile.nFolder.Media), gM.mInstallInfo.DiryCommon(cFile.nFolder.Media),
               gM.msSUFFIX_MI(meVSource), gM.msSUFFIX_MI(gM.nVersion.V6),"","",
               vStatus, gIO.nFileListMode.None, null, true);
        // Media data files are copied when miInstalledMediaAction is 0 and moved otherwise, as
        // decided inside ConvertMediaData.
        ConvertDataFiles(mInstallInfoSource.DiryInstalled(cFile.nFolder.Media), gM.mInstallInfo.DiryCommon(cFile.nFolder.Media),
          gM.msSUFFIX_MD(meVSource), gM.msSUFFIX_MD(gM.nVersion.V6),"","",
          vStatus, gIO.nFileListMode.None, null, vOpt.miInstalledMediaAction == 0);
        // Reloaded so the collections written just now are known to the current installation.
        gM.mInstallInfo.LoadMediaColls();
      }

      // Mitgelieferte Dateien
      if (mbCancelConvertData) goto Ende;
      if (vOpt.mbInstalledData) {
        vStatus.Task = mUI.Res(8613, "Mitgelieferte Dateien: Wörterbücher");
        string sDiryDest = gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Dic);
        string[] vsFilesToExclude = null;
        // When the installed dictionary folder is not writable, the copy goes to the common folder
        // instead, and every name already present in the installed folder is left out so it is not
        // copied a second time.
        if (!gIO.HasWriteAccessToDiry(sDiryDest)) {
          sDiryDest = gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Dic);
          vsFilesToExclude = gIO.SecureGetFiles(gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Dic));
          gV.RemovePrefixesT(vsFilesToExclude, gIO.WithDirSep(gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Dic)));
        }
        // NeverOverwrite keeps any dictionary file already present in the target.
        gIO.FolderCopy(mInstallInfoSource.DiryInstalled(cFile.nFolder.Data_Dic), sDiryDest, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.ExcludeList, vsFilesToExclude);
        // The speech recogniser data is copied only when the skin flag allows it and the installed
        // target is writable; unlike the dictionaries there is no fallback to the common folder.
        if (gM.Skin.V4To6) {
          string sDiryDestHapi = gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Hapi);
          if (gIO.HasWriteAccessToDiry(sDiryDestHapi)) {
            vStatus.Task = mUI.Res(8614, "Mitgelieferte Dateien: Spracherkenner");
            gIO.FolderCopy(mInstallInfoSource.DiryInstalled(cFile.nFolder.Data_Hapi), sDiryDestHapi, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.None, null);;
          }
        }
      }

      // ÖFFENTLICHE DATEN
      if (vOpt.mbCommonVF) {
        // Common vocabulary is converted with no exclude list and no user.
        vStatus.Task = mUI.Res(8615, "Öffentliche V+dateien");
        vStatus.PicVisible = true;
        ConvertVocFolder(mInstallInfoSource.DiryCommon(cFile.nFolder.Voc), cFile.nLocation.Common,  gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc), null, vStatus);
        vStatus.PicVisible = false;
      }
      if (mbCancelConvertData) goto Ende;
      if (vOpt.mbCommonMedia) {
        vStatus.Task = mUI.Res(8616, "Öffentliche Media-Dateien");
        // Common media is handled in three typed passes (index, data, audio lists) and then one
        // plain copy of everything else.
        string sDiryCommonMedia = mInstallInfoSource.DiryCommon(cFile.nFolder.Media);
        string sDiryDestMedia = gM.mInstallInfo.DiryCommon(cFile.nFolder.Media);
        // Index, data and audio-list files all follow miCommonMediaAction for copy versus move,
        // but only ConvertMediaData acts on it; indexes and audio lists are always written as new
        // files.
        ConvertDataFiles(sDiryCommonMedia, sDiryDestMedia,
          gM.msSUFFIX_MI(meVSource), gM.msSUFFIX_MI(gM.nVersion.V6),"","",
          vStatus, gIO.nFileListMode.None, null, vOpt.miCommonMediaAction == 0);
        ConvertDataFiles(sDiryCommonMedia, sDiryDestMedia,
          gM.msSUFFIX_MD(meVSource), gM.msSUFFIX_MD(gM.nVersion.V6),"","",
          vStatus, gIO.nFileListMode.None, null, vOpt.miCommonMediaAction == 0);
        // With the audio-list prefix as both old and new prefix, only DT files starting with that
        // prefix are matched here; other DT files in the folder are left to the FolderCopy below.
        ConvertDataFiles(sDiryCommonMedia, sDiryDestMedia,
          gM.msSUFFIX_DT(meVSource), gM.msSUFFIX_DT(gM.nVersion.V6), cAudioList.msAUDIO_LIST_PREFIX, cAudioList.msAUDIO_LIST_PREFIX, // DT-Dateien sind entweder importierte Tonaufnahmen oder Audio-Wiedergabelisten
          vStatus, gIO.nFileListMode.None, null, true);
        // These three patterns are exactly the files the typed passes above handled, so the
        // FolderCopy below copies every other file unchanged without copying those a second time.
        string[] vsFilesToExclude = new string[3] { gIO.WithExtension("*", gM.msSUFFIX_MI(meVSource)), gIO.WithExtension("*", gM.msSUFFIX_MD(meVSource)), cAudioList.msAUDIO_LIST_PREFIX + gIO.WithExtension("*", gM.msSUFFIX_DT(meVSource)) }; // Media-Dateien wurden ja schon konvertiert
        // NeverOverwrite leaves any target file that already exists untouched.
        gIO.FolderCopy(sDiryCommonMedia, sDiryDestMedia, true, vOpt.miCommonMediaAction == 0, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.ExcludeList, vsFilesToExclude);
      }

      if (mbCancelConvertData) goto Ende;
      // Common settings: the colors file, the fixed single-file settings, wiki references for V5
      // and later, then the Data\Set, Data\Sty, Data\Mid, Data\Pic and Data\Wav folders.
      if (vOpt.mbCommonData) {
        vStatus.Task = mUI.Res(8617, "Öffentliche Einstellungen");
        // Gemeinsam
        ConvertDataFiles(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Cfg), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Cfg),
          gM.msSUFFIX_DT(meVSource), gM.msSUFFIX_DT(gM.nVersion.V6), cFile.FileName(meVSource, cFile.nType.Colors_), cFile.FileName(gM.nVersion.V6, cFile.nType.Colors_),
          vStatus);
        // Each single-file helper returns at once when the source file is missing, so settings the
        // old version never wrote are skipped.
        ConvertFileTocStyles(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TocStyles), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TocStyles));
        ConvertFileLangInfos(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.LangInfo), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.LangInfo));
        ConvertFilePuzzleChars(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.PuzzleChars), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.PuzzleChars));
        ConvertFileSpellWrong(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.SpellWrong), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.SpellWrong));
        ConvertFileTrainDef(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TrainDef), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TrainDef));
        ConvertFileTutor(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Tutor), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Tutor));
        ConvertFileGrammarInfo(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.GrammarInfo), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.GrammarInfo), cFile.nLocation.Common);
        ConvertFilePrinter(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Printer), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Printer));
        ConvertFileStys(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Stys), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Stys));
        ConvertFileTemplate(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Templates), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Templates));
        ConvertFileSystemsLearn(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Systems_Learn), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Systems_Learn));
        ConvertFileSystemsTut(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Systems_Tut), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Systems_Tut));
        ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TrainOpt_Theo), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TrainOpt_Theo));
        ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TrainOpt_WELRONOR), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TrainOpt_WELRONOR));
        ConvertFileWinOpt(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.WinOpt), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.WinOpt));
        // Only the common pass converts the default UI language; the per-account pass has no
        // counterpart.
        ConvertFileDefaultUILang(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.DefaultUILang), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.DefaultUILang));
        // Compares enum values, so this runs for a V5 or V6 source only; V4 is skipped.
        if (meVSource >= gM.nVersion.V5) {
          ConvertDataFiles(mInstallInfoSource.DiryCommon(cFile.Folder(meVSource, cFile.nType.Wiki_)), gM.mInstallInfo.DiryCommon(cFile.Folder(gM.nVersion.V6, cFile.nType.Wiki_)),
            cFile.Suffix(meVSource, cFile.nType.Wiki_), cFile.Suffix(gM.nVersion.V6, cFile.nType.Wiki_), cFile.FileName(meVSource, cFile.nType.Wiki_), cFile.FileName(gM.nVersion.V6, cFile.nType.Wiki_),
            vStatus, gIO.nFileListMode.None, null, true);
        }
        // Data\Set\...
        vStatus.PicVisible = true; // because this often takes some time
        // Each of the first 14 cFileList.nType values gives a file prefix; the same prefix is used
        // for old and new names, and ConvertDataFiles chooses the converter by it. A prefix that
        // matches none of its branches reaches the gM.UnexpectedCase call.
        for (int iFileType = 0; iFileType < 14; iFileType++) {
          cFileList.nType eFileType = (cFileList.nType)iFileType;
          ConvertDataFiles(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Set), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Set),
            gM.msSUFFIX_SE(meVSource), gM.msSUFFIX_SE(gM.nVersion.V6), cInstallInfo.FilePrefix(eFileType), cInstallInfo.FilePrefix(eFileType),
            vStatus, gIO.nFileListMode.None, null, true);
        } 
        // Data/Sty
        ConvertDataFiles(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Sty), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Sty),
          gM.msSUFFIX_ST(meVSource), gM.msSUFFIX_ST(gM.nVersion.V6), "","",
          vStatus);
        // Mid, Pic and Wav data are copied as they are, with no format conversion.
        vStatus.PicVisible = false;
        // Data\Mid -> simply copy
        gIO.FolderCopy(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Mid), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Mid), false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.None, null);
        // Data\Pic
        gIO.FolderCopy(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Pic), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Pic), false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.None, null);
        // Data\Wav
        gIO.FolderCopy(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Wav), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Wav), false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.None, null);

        // BENUTZERBEZOGENE DATEN
      }
      // Accounts run one after another, and cancelling stops before the next account starts.
      if (mbCancelConvertData == true) goto Ende;
      // Convert selected user data
      if (vsAccount != null && vsAccount.Length > 0) {
        for (int i = 0; i < vsAccount.Length; i++) {
          // The V4 media list is passed along with the options and the status display.
          CmdConvertDataAccount(vsAccount[i], vOpt, vsOldTheoMedColl, vStatus);
          if (mbCancelConvertData == true) break;
        } // for
      } // if        

      // Ende
    Ende:
      gM.OS.CursorSetDefault();
      // The cancel message wins whenever the flag is set, even if it was set during the last step.
      if (mbCancelConvertData)
        mUI.MsgBoxWithProgramTitle(mUI.Res(8813, "Die Übertragung der Daten wurde abgebrochen."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      else
        mUI.MsgBoxWithProgramTitle(mUI.Res(8625, "Übertragung der Daten beendet."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    } // CmdConvertData

    /// <summary>
    /// Converts one account. Source and target users share the same shortcut, and the user file
    /// itself is converted first, whatever the options say. Vocabulary, media, settings and
    /// training results follow, each under its own option and each preceded, except the first, by a
    /// cancel check.
    /// </summary>
    private void CmdConvertDataAccount(string vsIAccount, cWinOptConvertVTX vOpt, string[] vsOldTheoMedColl, cConvertStatusUI vStatus) {
      // init
      string sPraefix = gV.Tx(mUI.Res(8618, "Anwender ~1:"), new string[] { vsIAccount }) + " ";
      // source user
      cUser userSource = new cUser(mInstallInfoSource);
      userSource.Shortcut = vsIAccount;
      // dest user
      cUser userDest = new cUser(gM.mInstallInfo);
      userDest.Shortcut = vsIAccount;
      // Anwender-Datei
      ConvertUser(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.User, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.User, userDest));
      // V-Dateien              
      if (vOpt.mbPrivateVF) {
        cUser userExcludeFiles = null;
        // A user object is built only when the current installation already holds a data file for
        // this account; it goes to ConvertVocFolder as the user for every load and save and is
        // saved afterwards. Without such a file null is passed and nothing is saved.
        if (gIO.FileExists(cUser.DataPth(gM.mInstallInfo, vsIAccount))) userExcludeFiles = new cUser(gM.mInstallInfo, vsIAccount, false, mUI);
        vStatus.Task = sPraefix + mUI.Res(8619, "V+dateien");
        vStatus.PicVisible = true;
        // The old vocabulary folder is found by the source version's folder name under the old
        // user folder, the new one by the current version's folder name under the new user folder.
        ConvertVocFolder(gIO.WithDirSep(gIO.DiryCombine(userSource.msDiryMain, cInstallInfo.FolderNameVoc(meVSource))), cFile.nLocation.Personal, userDest.msDiryMain + cInstallInfo.FolderNameVoc(gM.nVersion.V6), userExcludeFiles, vStatus);
        vStatus.PicVisible = false;
        if (userExcludeFiles != null) userExcludeFiles.Save(mUI);
        userExcludeFiles = null;
      }
      // Medien-Dateien
      if (mbCancelConvertData == true) return;
      if (vOpt.mbPrivateMedia) {
        // Same three typed passes plus the plain copy as for common media, but following
        // miPrivateMediaAction.
        string sDiryUserMediaVT = gIO.WithDirSep(gIO.DiryCombine(userSource.msDiryMain, cInstallInfo.FolderNameMedia(meVSource)));
        string sDiryUserMediaV6 = userDest.msDiryMain + cInstallInfo.FolderNameMedia(gM.nVersion.V6) + gIO.DirSep;
        vStatus.Task = sPraefix + mUI.Res(8620, "Media-Dateien");
        ConvertDataFiles(sDiryUserMediaVT, sDiryUserMediaV6,
          gM.msSUFFIX_MI(meVSource), gM.msSUFFIX_MI(gM.nVersion.V6), "", "",
          vStatus, gIO.nFileListMode.None, null, vOpt.miPrivateMediaAction == 0);
        ConvertDataFiles(sDiryUserMediaVT, sDiryUserMediaV6,
          gM.msSUFFIX_MD(meVSource), gM.msSUFFIX_MD(gM.nVersion.V6), "", "",
          vStatus, gIO.nFileListMode.None, null, vOpt.miPrivateMediaAction == 0);
        ConvertDataFiles(sDiryUserMediaVT, sDiryUserMediaV6, 
          gM.msSUFFIX_DT(meVSource), gM.msSUFFIX_DT(gM.nVersion.V6), cAudioList.msAUDIO_LIST_PREFIX, cAudioList.msAUDIO_LIST_PREFIX, // DT-Dateien sind entweder importierte Tonaufnahmen oder Audio-Wiedergabelisten
          vStatus, gIO.nFileListMode.None, null, true); 
        // Excludes what the three passes above already handled, so the following FolderCopy copies
        // only the other files.
        string[] vsFilesToExclude = new string[3] { gIO.WithExtension("*", gM.msSUFFIX_MI(meVSource)), gIO.WithExtension("*", gM.msSUFFIX_MD(meVSource)), cAudioList.msAUDIO_LIST_PREFIX + gIO.WithExtension("*", gM.msSUFFIX_DT(meVSource)) }; // Media-Dateien wurden ja schon konvertiert
        gIO.FolderCopy(sDiryUserMediaVT, sDiryUserMediaV6, true, vOpt.miPrivateMediaAction == 0, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.ExcludeList, vsFilesToExclude);        
      }
      // Einstellungen      
      if (mbCancelConvertData == true) return;
      // Personal settings use the same helpers as the common pass, with paths taken from the
      // source and target user objects.
      if (vOpt.mbPrivateData) {
        vStatus.Task = sPraefix + mUI.Res(8621, "Einstellungen");
        ConvertDataFiles(userSource.msDiryDataCfg, userDest.msDiryDataCfg,
          gM.msSUFFIX_DT(meVSource), gM.msSUFFIX_DT(gM.nVersion.V6), cFile.FileName(meVSource, cFile.nType.Colors_), cFile.FileName(gM.nVersion.V6, cFile.nType.Colors_),
          vStatus);
        ConvertFileTocStyles(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TocStyles, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TocStyles, userDest));
        ConvertFileLangInfos(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.LangInfo, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.LangInfo, userDest));
        ConvertFilePuzzleChars(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.PuzzleChars, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.PuzzleChars, userDest));
        ConvertFileSpellWrong(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.SpellWrong, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.SpellWrong, userDest));
        ConvertFileTrainDef(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainDef, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TrainDef, userDest));
        ConvertFileTutor(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Tutor, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Tutor, userDest));
        ConvertFileGrammarInfo(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.GrammarInfo, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.GrammarInfo, userDest), cFile.nLocation.Personal);
        ConvertFilePrinter(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Printer, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Printer, userDest));
        ConvertFileStys(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Stys, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Stys, userDest));
        ConvertFileTemplate(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Templates, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Templates, userDest));
        ConvertFileSystemsLearn(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Systems_Learn, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Systems_Learn, userDest));
        ConvertFileSystemsTut(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Systems_Tut, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Systems_Tut, userDest));
        ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_Theo, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_Theo, userDest));
        ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_WELRONOR, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_WELRONOR, userDest));
        ConvertFileWinOpt(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.WinOpt, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.WinOpt, userDest));
        if (meVSource >= gM.nVersion.V5) {
          ConvertDataFiles(userSource.Diry(cFile.Folder(meVSource, cFile.nType.Wiki_)), userDest.Diry(cFile.Folder(gM.nVersion.V6, cFile.nType.Wiki_)),
          cFile.Suffix(meVSource, cFile.nType.Wiki_), cFile.Suffix(gM.nVersion.V6, cFile.nType.Wiki_), cFile.FileName(meVSource, cFile.nType.Wiki_), cFile.FileName(gM.nVersion.V6, cFile.nType.Wiki_),
          vStatus, gIO.nFileListMode.None, null, true);
        }
        // Data\Set\...
        vStatus.PicVisible = true; // because this often takes some time
        // Unlike the common pass, type 0 is skipped here, so only types 1 to 13 are converted per
        // account.
        for (int iFileType = 0; iFileType < 14; iFileType++) {
          cFileList.nType eFileType = (cFileList.nType)iFileType;
          if (iFileType != 0) 
            ConvertDataFiles(userSource.msDiryDataSet, userDest.msDiryDataSet,
              gM.msSUFFIX_SE(meVSource), gM.msSUFFIX_SE(gM.nVersion.V6), cInstallInfo.FilePrefix(eFileType), cInstallInfo.FilePrefix(eFileType),
              vStatus, gIO.nFileListMode.None, null, true);          
        }
        // Data/Sty
        ConvertDataFiles(userSource.msDiryDataSty, userDest.msDiryDataSty,
          gM.msSUFFIX_ST(meVSource), gM.msSUFFIX_ST(gM.nVersion.V6), "", "",
          vStatus);        
        vStatus.PicVisible = false;
        // Data/Mid -> simply copy
        gIO.FolderCopy(userSource.msDiryDataMid, userDest.msDiryDataMid, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.None, null);
        // Data/Pic
        gIO.FolderCopy(userSource.msDiryDataPic, userDest.msDiryDataPic, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.None, null);
        // Data/Wav
        gIO.FolderCopy(userSource.msDiryDataWav, userDest.msDiryDataWav, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, new gM.ShowStatus(vStatus.LabelSetText), new gM.SetVisible(vStatus.LabelSetVisible), vStatus.StatusWithoutFile, false, gIO.nFileListMode.None, null);
      }
      // Lernergebnisse      
      if (mbCancelConvertData == true) return;
      // Training data needs both training and window options of the old account: lesson files use
      // trainOpt to pick their variant and tutorial files take their unit options from winOpt.
      if (vOpt.mbPrivateTraining) {
        // TrainOpt
        cTrainOpt trainOpt = new cTrainOpt();
        trainOpt.SetPrefs();
        cFile fileTrainOptSource = mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_Theo, userSource);
        cFile fileTrainOptSource2 = mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_WELRONOR, userSource);
        // Training options are taken from the Theo file if present, otherwise from the WELRONOR
        // file, otherwise from preferences.
        if (fileTrainOptSource.Exists)
          trainOpt.Load(meVSource, fileTrainOptSource, mUI);
        else if (fileTrainOptSource2.Exists)
          trainOpt.Load(meVSource, fileTrainOptSource2, mUI);
        else
          trainOpt.SetPrefs();
        // get WinOpt
        cWinOpt winOpt = new cWinOpt(); cFile fileWinOptSource = mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.WinOpt, userSource);
        // Window options come from the account's file, then from the common file, and fall back to
        // preferences when neither exists or loads with OK.
        if (!fileWinOptSource.Exists || winOpt.Load(meVSource, fileWinOptSource, mUI) != (int)gV.nReadResult.OK) {
          fileWinOptSource = mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.WinOpt);
          if (!fileWinOptSource.Exists || winOpt.Load(meVSource, fileWinOptSource, mUI) != (int)gV.nReadResult.OK) winOpt.SetPrefs();
        }
        // Exclude Resuls_Import for FilterSorts
        List<string> exportedResults = new List<string>();
        // These names are kept out of the last ST pass over the training folder; the Traz name is
        // added only for a V6 source.
        exportedResults.Add(cFile.FileName(meVSource, cFile.nType.Results_OLD));
        if (meVSource >= gM.nVersion.V6) exportedResults.Add(cFile.FileName(meVSource, cFile.nType.Traz));
        string[] vsExportedResults = exportedResults.ToArray();
        string vtDiry = gIO.WithDirSep(gIO.DiryCombine(userSource.msDiryMain, cInstallInfo.FolderNameTrain(meVSource)));
        string syDiry = gIO.WithDirSep(gIO.DiryCombine(userDest.msDiryMain, cInstallInfo.FolderNameTrain(gM.nVersion.V6)));
        vStatus.PicVisible = true;
        vStatus.Task = sPraefix + mUI.Res(8622, "Lernergebnisse");
        // Results files are merged with any results already present at the target rather than
        // being skipped; see ConvertFileResults.
        ConvertFileResults(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Results_OLD, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Results_OLD, userDest));
        ConvertFileResults(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.ResultsSHA, userSource), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.ResultsSHA, userDest));
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_TR(meVSource), gM.msSUFFIX_TR(gM.nVersion.V6), "", "", vStatus);
        vStatus.Task = sPraefix + mUI.Res(8623, "Tutorien und Trainings-Einstellungen");
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_TO(meVSource), gM.msSUFFIX_TO(gM.nVersion.V6), "", "", vStatus);
        // Tutorial files are the only ones given winOpt; ConvertTrainingTutorial reads its unit
        // options.
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_TT(meVSource), gM.msSUFFIX_TT(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, true, null, winOpt);
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_TP(meVSource), gM.msSUFFIX_TP(gM.nVersion.V6), "", "", vStatus);
        vStatus.Task = sPraefix + mUI.Res(8624, "Gespeicherte Lektionen");
        // Both lesson file kinds receive trainOpt, which decides the variant a train lesson gets.
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_TU(meVSource), gM.msSUFFIX_TU(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, true, trainOpt);
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_TV(meVSource), gM.msSUFFIX_TV(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, true, trainOpt);
        // FilterSorts must be called AFTER lessons, because of the rules for favorites in unit training
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_TF(meVSource), gM.msSUFFIX_TF(gM.nVersion.V6), "", "", vStatus);
        // The exclude list stops the ST pass from matching the results files named above.
        ConvertDataFiles(vtDiry, syDiry, gM.msSUFFIX_ST(meVSource), gM.msSUFFIX_ST(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.ExcludeList, vsExportedResults);
        // The window options were loaded here and are needed only by the passes above.
        winOpt.Dispose();
        vStatus.PicVisible = false;
      }
    } // CmdConvertDataAccount

    // full conversion
    private void ConvertVocFolder(string vsOldDiry, cFile.nLocation veNewLocation, string vsNewDiry, cUser vUser, cConvertStatusUI vStatus, gIO.nFileListMode veFileListMode = gIO.nFileListMode.None, string[] vsFileList = null) {
      
      // init
      int iExistingFiles = 0;
      // Names of vocabulary files whose target already exists are gathered here and shown together
      // in one message at the end.
      StringBuilder sbExistingFiles = new StringBuilder();
      vsNewDiry = gIO.WithDirSep(vsNewDiry);
      // A missing source folder returns before the progress bar is touched.
      if (!gIO.DiryExists(vsOldDiry)) return;
      cProgressUI progress = vStatus.mProgress;
      progress.Value = 0;
      progress.PicVisible = true;
      // The first run only counts matching files; the second converts them, so the bar can show a
      // real percentage.
      int iProcessed = 0;
      int iToProcess = 0;
      // do 2 times: 1. pre-list, 2. effective update
      for (int iRun = 0; iRun < 2; iRun++) {
        // Diries
        string[] vsOldVocFolders = Directory.GetDirectories(vsOldDiry);
        // Index -1 stands for the source folder itself, with an empty folder name; the other
        // indexes are its direct subfolders. Directory.GetDirectories without options lists only
        // one level, so deeper folders are not visited.
        for (int iFolder = -1; iFolder < vsOldVocFolders.Length; iFolder++) {
          // init
          string msOldDiry = (iFolder < 0 ? vsOldDiry : vsOldVocFolders[iFolder]);
          // The subfolder name is reused at the target, so "Greek" in the source becomes "Greek"
          // under vsNewDiry.
          string msFolder = (iFolder < 0 ? "" : gIO.FolderOfDiry(msOldDiry));
          string msNewVocFolder = (iFolder < 0 ? vsNewDiry : gIO.WithDirSep(gIO.DiryCombine(vsNewDiry, msFolder)));
          // Files
          string[] vsOldVocFiles = gIO.SecureGetFiles(msOldDiry, "*" + gM.msSUFFIX_VT(meVSource), false);
          if (vsOldVocFiles != null) {
            foreach (string sOldVocFile in vsOldVocFiles) {
              // init
              string sFile = gIO.FileOf(sOldVocFile);
              // only given files?
              if (!gIO.PerformActionOnFile(gIO.PthCombine(msFolder, sFile), veFileListMode, vsFileList)) continue;
              // The filter runs in both runs, so files left out by the list are neither counted
              // nor converted.
              if (iRun == 0)
                iToProcess++; // first round - just prelist
              else {
                // Progress is set before the counter rises; with 4 files the bar shows 0, 25, 50
                // and 75, then 100 after the loop. A zero count gives 0 and avoids a division by
                // zero.
                progress.Value = (iToProcess == 0 ? 0 : (double)iProcessed / (double)iToProcess * 100);
                iProcessed++;
                vStatus.File = msFolder + msVOC_FOLDER_FILE_SEP + sFile;
                // check if target file already exists
                string sNewPthCur = gIO.PthCombine(msNewVocFolder, gM.WithSuffixVTCur(gIO.NoExtension(sFile, gM.msSUFFIX_VT(meVSource))));
                // An existing target is never replaced; its folder-relative name without suffix
                // goes into the comma-separated list.
                if (gIO.FileExists(sNewPthCur)) { // ja - Datei existiert bereits
                  if (iExistingFiles > 0) sbExistingFiles.Append(", ");
                  iExistingFiles++;
                  sbExistingFiles.Append(gIO.PthCombine(msFolder, gIO.NoExtension(sFile, gM.msSUFFIX_VT(meVSource))));
                } // if vsNewPth existiert
                else {
                  // nein - ok -> convert it
                  VF.cVF vf = gM.Data.CreateVF();
                  // Only a file whose Load result is OK is saved; any other result leaves no
                  // target file and is not reported.
                  if ((int)vf.Load(meVSource, mInstallInfoSource.LocationOfVocDiry(sOldVocFile), sOldVocFile, true, false, vUser, mUI) == (int)gV.nReadResult.OK) {
                    // The target subfolder may not exist yet, so it is created before Save.
                    gIO.CreateDiryForPth(sNewPthCur);
                    vf.Save(veNewLocation, sNewPthCur, vUser, mUI, false, false);
                    // The session is told about the change after each saved file, and the current
                    // user's counters grow by one file and by the file's VocCount.
                    mSession.DirChanged(false);
                    if (mSession.mUser != null) {
                      mSession.mUser.miConvertFiles++;
                      mSession.mUser.miConvertVocs += vf.VocCount;
                    }
                  }
                  if (vf != null) vf.Dispose();
                  gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                }
              } // second round - effective update
            } // for each vsOldVocFile
          } // if vsOldVocFiles != null
        } // for each vsOldVocFolder
      } // for iRun

      // Ende - progress to max.
      progress.Value = 100;     
      // A single message lists all skipped files at the end rather than one per file.
      if (iExistingFiles > 0) ShowExistingMsg(iExistingFiles, sbExistingFiles.ToString());
    } // ConvertVocFolder

    /// <summary>
    /// Reports vocabulary files that were not converted because a same-named file exists: one name
    /// with message 8626, or a count followed by the list with 8627. Both get notes that use the
    /// source version string.
    /// </summary>
    private void ShowExistingMsg(int viNExisting, string vsExistingFiles) {
      string sMsg = null;
      if (viNExisting == 1) sMsg = gV.Tx(mUI.Res(8626, "Die Datei '~1' konnte nicht umgewandelt werden, weil eine gleichnamige Datei bereits existiert."), new string[] { vsExistingFiles });
      else sMsg = gV.Tx(mUI.Res(8627, "Folgende ~1 Dateien konnten nicht umgewandelt werden, weil bereits gleichnamige Dateien existieren:"), new string[] { gV.CultStr(viNExisting) }) + "\r\n\r\n" + vsExistingFiles;
      mUI.MsgBoxWithProgramTitle(sMsg + "\r\n\r\n" + gV.Tx(mUI.Res(8628, "Hinweis: Die in der aktuellen Version mitgelieferten V+dateien sollten *nicht* durch ältere, aus Version ~1 importierte Dateien ersetzt werden."), new string[] { cInstallInfo.MainVersionString(meVSource) }) + " " + gV.Tx(mUI.Res(8629, "Wenn Sie Ihre persönlichen Lernergebnisse übertragen, können Sie unmittelbar mit den neuen Dateien weiterarbeiten, ohne dass Sie die in Version ~1 mitgelieferten V+dateien importieren müssen!"), new string[] { cInstallInfo.MainVersionString(meVSource) }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    } // ShowExistingMsg

    // full conversion
    private void ConvertDataFiles(string vsOldDiry, string vsNewDiry, 
      string vsSuffixVSource, string vsSuffixVDest, string vsFilePrefixVSource, string vsFilePrefixVDest,
      cConvertStatusUI vStatus, gIO.nFileListMode veFileListMode = gIO.nFileListMode.None, string[] vsFileList = null, bool vbCopyIt = true,
      cTrainOpt vTrainOpt = null, cWinOpt vWinOpt = null) {
      
      // init
      vsOldDiry = gIO.WithDirSep(vsOldDiry);
      // Both folders get a trailing separator so file names can be joined directly.
      vsNewDiry = gIO.WithDirSep(vsNewDiry);
      // alte Datei existiert nicht?
      if (!gIO.DiryExists(vsOldDiry)) return;
      // alle Dateien mit den gesuchten Suffixen durchlaufen
      string[] vsOldPthes = gIO.SecureGetFiles(vsOldDiry, vsFilePrefixVSource + "*" + vsSuffixVSource, false);
      // No matching files returns at once and leaves the progress value unchanged.
      if (vsOldPthes == null || vsOldPthes.Length == 0) return;
      for (int i = 0; i < vsOldPthes.Length; i++) {
        // Progress is set from the index before the file is handled; with 5 files it reads 0, 20,
        // 40, 60 and 80, then 100 after the loop.
        vStatus.mProgress.Value = (double)i / (double)vsOldPthes.Length*100;
        // user selection? (filter sort filter is not implemented so far and is ignored)
        string sOldPth = vsOldPthes[i];       
        // abort?
        if (mbCancelConvertData == true) break;
        string sOldFile = gIO.FileOf(sOldPth);
        // only given files?
        if (!gIO.PerformActionOnFile(sOldFile, veFileListMode, vsFileList)) continue;
        vStatus.File = sOldFile;
        gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
        // --- Datei konvertieren ----------------------
        // New file name
        string sFileNew = null;
        gM.nMT eMT= gM.nMT.Unknown;
        // Media index and data files get their media type from cMediaCollInfo, which
        // ConvertMediaIndex needs, and for a V4 source their new name is built by removing the old
        // suffix and adding the new one.
        if (vsSuffixVSource == gM.msSUFFIX_MI(meVSource) || vsSuffixVSource == gM.msSUFFIX_MD(meVSource)) {
          // MI- und MD-Dateien
          cMediaCollInfo medInfo = new cMediaCollInfo(meVSource, vsOldDiry, gIO.NoExtension(sOldFile, vsSuffixVSource), cFile.nLocation.NotFound);
          // The media type is read from the old collection and is used only when the file is an
          // index.
          eMT = medInfo.meMedType;
          if (meVSource == gM.nVersion.V4) {
            sFileNew = gIO.NoExtension(sOldFile, vsSuffixVSource);
            // for V4 media conversion, also the old, non-standard file names for v3 media collections are converted
            switch (sFileNew) {
              // For the older collection names the new name comes from SuggestName with the
              // language, source and demo flags of that collection, instead of keeping the old
              // name.
              case msAUDIO_HBO_BWHEB_V3: sFileNew = cMediaCollInfo.SuggestName(gM.nMT.Aud, cIsoLang.OldHebrew, gM.nVersion.V3, cInstallInfo.nProduct.VocTh, cMediaCollInfo.nSource.Full, true, false); break;
              case msAUDIO_GRC_BWGRK_V3: sFileNew = cMediaCollInfo.SuggestName(gM.nMT.Aud, cIsoLang.OldGreek, gM.nVersion.V3, cInstallInfo.nProduct.VocTh, cMediaCollInfo.nSource.Full, true, false); break;
              case msAUDIO_HBO_BWHEB_V3_DEMO: sFileNew = cMediaCollInfo.SuggestName(gM.nMT.Aud, cIsoLang.OldHebrew, gM.nVersion.V3, cInstallInfo.nProduct.VocTh, cMediaCollInfo.nSource.Demo, true, false); break;
              case msAUDIO_GRC_BWGRK_V3_DEMO: sFileNew = cMediaCollInfo.SuggestName(gM.nMT.Aud, cIsoLang.OldGreek, gM.nVersion.V3, cInstallInfo.nProduct.VocTh, cMediaCollInfo.nSource.Demo, true, false); break;
              case msAUDIO_HBO_BWHEB_V3_DEMO_WS: sFileNew = cMediaCollInfo.SuggestName(gM.nMT.Aud, cIsoLang.OldHebrew, gM.nVersion.V3, cInstallInfo.nProduct.VocTh, cMediaCollInfo.nSource.Demo, true, true); break;
              case msAUDIO_GRC_BWGRK_V3_DEMO_WS: sFileNew = cMediaCollInfo.SuggestName(gM.nMT.Aud, cIsoLang.OldGreek, gM.nVersion.V3, cInstallInfo.nProduct.VocTh, cMediaCollInfo.nSource.Demo, true, true); break;
            } // switch
            // The V4 path adds the target suffix to a name that has no suffix at this point; for
            // V5 and V6 the suffix is simply swapped.
            sFileNew = gIO.WithExtension(sFileNew, vsSuffixVDest); // so far, media standard names are already without version suffix ---             
          }
          else sFileNew = gIO.ChangeExtension(sOldFile, vsSuffixVSource, vsSuffixVDest);    
        }
        else 
          sFileNew = gIO.ChangeExtension(sOldFile, vsSuffixVSource, vsSuffixVDest);
        
        // The old prefix is removed and the new one added; equal prefixes leave the name
        // unchanged, while the colors and wiki files may get a different name in the new version.
        sFileNew = vsFilePrefixVDest + gV.NoPrefixT(sFileNew, vsFilePrefixVSource);

        // new file name including diry
        string sNewPth = gIO.PthCombine(vsNewDiry, sFileNew);        
        // richtige Datei gefunden?
        if (gIO.FileExists(sNewPth)) continue; // already exists in destination diry -> skip
        // standard media file not to be converted?
        if ((vsSuffixVSource == gM.msSUFFIX_MI(meVSource) || vsSuffixVSource == gM.msSUFFIX_MD(meVSource)) &&  gIO.FileExists(gM.mInstallInfo.DiryInstalled(cFile.nFolder.Media), sFileNew)) continue;
        // gefunden -> je nach Dateiart konvertieren
        #region Actual conversion
        if (vsSuffixVSource == gM.msSUFFIX_TO(meVSource))  // optional
          ConvertTrainingFileUserOpt(sOldPth, sNewPth);
        else if (vsSuffixVSource == gM.msSUFFIX_TT(meVSource))  // optional
          ConvertTrainingTutorial(sOldPth, sNewPth, vWinOpt);
        else if (vsSuffixVSource == gM.msSUFFIX_TR(meVSource))  // optional
          ConvertTrainingResultsOld(sOldPth, sNewPth);
        else if (vsSuffixVSource == gM.msSUFFIX_TU(meVSource) || vsSuffixVSource == gM.msSUFFIX_TV(meVSource))  // optional
          ConvertTrainingUnitOpt(sOldPth, sNewPth, vTrainOpt);
        else if (vsSuffixVSource == gM.msSUFFIX_TF(meVSource))  // optional
          ConvertTrainingFilterSorts(sOldPth, sNewPth);
        else if (vsSuffixVSource == gM.msSUFFIX_TP(meVSource))  // optional
          ConvertTrainingTutResults(sOldPth, sNewPth);
        else if (vsSuffixVSource == gM.msSUFFIX_MI(meVSource))
          ConvertMediaIndex(sOldPth, sNewPth, eMT, vStatus);
        else if (vsSuffixVSource == gM.msSUFFIX_MD(meVSource))
          ConvertMediaData(sOldPth, sNewPth, vbCopyIt);
        else if (vsSuffixVSource == gM.msSUFFIX_SE(meVSource) || vsSuffixVSource == gM.msSUFFIX_ST(meVSource) || vsSuffixVSource == gM.msSUFFIX_DT(meVSource)) {
          // For SE, ST and DT files the converter is chosen by the prefix given by the caller, not
          // by the file name; the first matching branch wins, and a prefix that matches none
          // reaches gM.UnexpectedCase.
          if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportAudio))   // optional
            ConvertSetExportAudio(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportMedia))  // optional
            ConvertSetExportMedia(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportText))  // optional
            ConvertSetExportText(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportVoc))  // optional
            ConvertSetExportVoc(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportSwap))  // optional
            ConvertSetExportSwap(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportPic))  // optional
            ConvertSetExportPic(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ImportText))  // optional
            ConvertSetImportText(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintCard))  // optional
            ConvertSetPrintCard(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintCross))  // optional
            ConvertSetPrintCross(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintList))  // optional
            ConvertSetPrintList(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintSearch))  // optional
            ConvertSetPrintCross(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintDoc_Results))  // optional
            ConvertSetPrintDoc(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.Style))  // optional
            ConvertStysFile(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.EditTable))  // optional
            ConvertSetEditTable(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cAudioList.msAUDIO_LIST_PREFIX)
            ConvertAudioList(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cFile.FileName(meVSource, cFile.nType.Colors_))
            ConvertCfgColors(sOldPth, sNewPth);
          else if (vsFilePrefixVSource == cFile.FileName(meVSource, cFile.nType.Wiki_))
            ConvertWiki(sOldPth, sNewPth);
          else
            gM.UnexpectedCase("");
        }
        else
          gM.UnexpectedCase("");
        #endregion
      } // for
      // Also reached after a cancel, so the bar always ends full.
      vStatus.mProgress.Value = 100;
    } // ConvertDataFiles

    /// <summary>
    /// Like most helpers below: create the object, load the old file with meVSource, save to the
    /// new path only when the load returns OK, then dispose. A failed load writes nothing and is
    /// not reported.
    /// </summary>
    private void ConvertTrainingFileUserOpt(string vsOldPth, string vsNewPth) {
      VF.cVFUserOpt userOpt = new VF.cVFUserOpt();
      if (userOpt.Load(this.meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) userOpt.Save(vsNewPth, mUI);
      userOpt.Dispose();
    } // ConvertTrainingFileUserOpt

    /// <summary>
    /// Needs a non-null vWinOpt for its unit options; the only caller that reaches this passes the
    /// window options loaded for the account.
    /// </summary>
    private void ConvertTrainingTutorial(string vsOldPth, string vsNewPth, cWinOpt vWinOpt) {
      cTutorial tutorial = new cTutorial(null, null);
      if (tutorial.Load(this.meVSource, vsOldPth, vWinOpt.mTutUnitOpt, mUI) == (int)gV.nReadResult.OK) tutorial.Save(vsNewPth, mUI);
    } // ConvertTrainingTutorial

    /// <summary>
    /// Old results are read with 0 as the third argument and saved with null as the second.
    /// </summary>
    private void ConvertTrainingResultsOld(string vsOldPth, string vsNewPth) {
      cResults_OLD rs = new cResults_OLD();
      if (rs.Load(meVSource, vsOldPth, 0, mUI) == (int)gV.nReadResult.OK) rs.Save(vsNewPth, null, mUI);
      rs.Dispose();
    } // ConvertTrainingResultsOld

    /// <summary>
    /// CreateFromFile returns null when the file cannot be used, and then nothing is written. The
    /// same empty tutorial object is passed to creation and to Save.
    /// </summary>
    private void ConvertTrainingUnitOpt(string vsOldPth, string vsNewPth, cTrainOpt vTrainOpt) {
      cTutorial tutorial = new cTutorial(null, null);
      cUnitOpt uot = cUnitOpt.CreateFromFile(mSession, meVSource, vsOldPth, tutorial);
      if (uot != null) {
        uot.meTrainTypeVariant = gM.nTTVariant.None; // default for train
        // A train lesson gets the Train_Written variant when it is an exam, when no TrainOpt is given, or
        // when input is switched on; otherwise it gets no variant. Other lesson types keep None.
        if (uot.meTrainType == gM.nTT.Train) uot.meTrainTypeVariant = (uot.IsExam || vTrainOpt == null || vTrainOpt.InputOn) ? gM.nTTVariant.Train_Written : gM.nTTVariant.None;
        // Example: a non-exam train lesson with a trainOpt whose InputOn is false is saved with
        // variant None; with InputOn true, or with no trainOpt, it gets Train_Written.
        uot.Save(mSession, vsNewPth, tutorial);
        uot.Dispose();        
      }
    } // ConvertTrainingUnitOpt

    /// <summary>
    /// Filter sorts are loaded with the true flag; the account pass converts them after the lesson
    /// files.
    /// </summary>
    private void ConvertTrainingFilterSorts(string vsOldPth, string vsNewPth) {
      cVocIDItems<cFilterSort> filterSorts = new cVocIDItems<cFilterSort>();
      if (filterSorts.Load(meVSource, vsOldPth, mUI, true) == (int)gV.nReadResult.OK) filterSorts.Save(vsNewPth, mUI);
      filterSorts.Dispose();
    } // ConvertTrainingFilterSorts

    private void ConvertTrainingTutResults(string vsOldPth, string vsNewPth) {
      cVocIDItems<cTutResult> tutResults = new cVocIDItems<cTutResult>();
      if (tutResults.Load(meVSource, vsOldPth, mUI, true) == (int)gV.nReadResult.OK) tutResults.Save(vsNewPth, mUI);
      tutResults.Dispose();
    } // ConvertTrainingTutResults

    /// <summary>
    /// Opens the old collection by its path without the MI suffix; when its index cannot be loaded
    /// the collection is disposed and nothing is written.
    /// </summary>
    private void ConvertMediaIndex(string vsOldPth, string vsNewPth, gM.nMT veMT, cConvertStatusUI vStatus) {
      // load
      cMediaColl mc = new cMediaColl(gIO.NoExtension(vsOldPth, gM.msSUFFIX_MI(meVSource)), true, veMT, meVSource);
      if (!mc.IndexLoaded) {
        mc.Dispose();
        return; 
      }
      // convert to unicode
      if (meVSource == gM.nVersion.V4) {
        // The switch looks at the old file name, because only the target name was changed in
        // ConvertDataFiles, so the older collection names still match here and get the matching
        // old character table.
        switch (gIO.NoExtension(gIO.FileOf(vsOldPth), gM.msSUFFIX_MI(meVSource))) {
          case msAUDIO_HBO_BWHEB_V3: 
          case msAUDIO_HBO_BWHEB_V3_DEMO: 
          case msAUDIO_HBO_BWHEB_V3_DEMO_WS:
            mc.ConvertToUnicode(cIsoLang.OldHebrew_BWHEB_OLD);
            break;
          case msAUDIO_GRC_BWGRK_V3:
          case msAUDIO_GRC_BWGRK_V3_DEMO:
          case msAUDIO_GRC_BWGRK_V3_DEMO_WS:
            mc.ConvertToUnicode(cIsoLang.OldGreek_BWGRK_OLD);
            break;
        } // switch
      }
      // save as new
      mc.SaveIndexAsAndDispose(vsNewPth, mUI);
    } // ConvertMediaIndex

    /// <summary>
    /// Copies or moves one media data file. It does nothing when the old file is missing or the new
    /// one exists, which also keeps File.Copy from failing on an existing target. Any exception is
    /// reported through gM.ErrorMsgDev and swallowed, so the calling loop goes on with the next
    /// file.
    /// </summary>
    private static void ConvertMediaData(string vsOldPth, string vsNewPth, bool vbCopyIt) {
      // alte Datei existiert?
      if (!gIO.FileExists(vsOldPth)) return;
      // neue Datei gibt's schon -> fertig
      if (gIO.FileExists(vsNewPth)) return;
      // Datei kopieren            
      try {
        if (vbCopyIt) File.Copy(vsOldPth, vsNewPth);
        else File.Move(vsOldPth, vsNewPth);
      }
      catch (Exception e) {
        gM.ErrorMsgDev(e, "", "");
      }
    } // ConvertMediaData

    /// <summary>
    /// The print, import, export and edit-table helpers below all follow the same load, save on OK,
    /// dispose pattern; only the option class differs.
    /// </summary>
    private void ConvertSetPrintCard(string vsOldPth, string vsNewPth) {
      cPrintCardOpt opt = new cPrintCardOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetPrintCard

    private void ConvertSetPrintList(string vsOldPth, string vsNewPth) {
      cPrintListOpt opt = new cPrintListOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetPrintList    

    private void ConvertSetPrintCross(string vsOldPth, string vsNewPth) {
      cPrintCrossOpt opt = new cPrintCrossOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetPrintCross

    private void ConvertSetPrintDoc(string vsOldPth, string vsNewPth) {
      cPrintDocOpt opt = new cPrintDocOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetPrintDoc

    /// <summary>
    /// Styles are loaded with true and false flags around the path, the same call ConvertFileStys
    /// uses.
    /// </summary>
    private void ConvertStysFile(string vsOldPth, string vsNewPth) {
      cStys stys = new cStys();
      if (stys.Load(meVSource, true, vsOldPth, false, mUI) == (int)gV.nReadResult.OK) stys.Save(vsNewPth, mUI);
      stys.Dispose();
    } // ConvertStysFile

    private void ConvertSetImportText(string vsOldPth, string vsNewPth) {
      cTextImportOpt opt = new cTextImportOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetImportText

    private void ConvertSetExportAudio(string vsOldPth, string vsNewPth) {
      // The audio options object is created with a null argument before loading.
      cSmartAudioOpt opt = new cSmartAudioOpt(null);
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetExportAudio

    private void ConvertSetExportPic(string vsOldPth, string vsNewPth) {
      cSmartMobileOpt opt = new cSmartMobileOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetExportPic

    private void ConvertSetExportMedia(string vsOldPth, string vsNewPth) {
      cCompileMediaOpt opt = new cCompileMediaOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetExportMedia

    private void ConvertSetExportText(string vsOldPth, string vsNewPth) {
      cTextExportOpt opt = new cTextExportOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetExportText

    private void ConvertSetExportVoc(string vsOldPth, string vsNewPth) {
      cExportVFOpt opt = new cExportVFOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetExportVoc

    private void ConvertSetExportSwap(string vsOldPth, string vsNewPth) {
      cExportSwapOpt opt = new cExportSwapOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetExportSwap

    private void ConvertSetEditTable(string vsOldPth, string vsNewPth) {
      cEditTableOpt opt = new cEditTableOpt();
      if (opt.Load(meVSource, vsOldPth, mUI) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertSetEditTable

    private void ConvertAudioList(string vsOldPth, string vsNewPth) {
      cAudioList opt = new cAudioList();
      // Audio lists are loaded with the last flag false.
      if (opt.Load(meVSource, vsOldPth, mUI, false) == (int)gV.nReadResult.OK) opt.Save(vsNewPth, mUI);
      opt.Dispose();
    } // ConvertAudioList
    
    /// <summary>
    /// Returns at once when the old colors file is missing, before any object is created.
    /// </summary>
    private void ConvertCfgColors(string vsOldPth, string vsNewPth) {
      if (!gIO.FileExists(vsOldPth)) return;
      cColors colors = new cColors();
      if (colors.Load(meVSource, true, vsOldPth, mUI) == (int)gV.nReadResult.OK) colors.Save(vsNewPth, mUI);
      colors.Dispose();
    } // ConvertCfgColors

    /// <summary>
    /// The wiki reference is built straight from the old file as user generated with location
    /// NotFound, and is saved only when IsValid is true.
    /// </summary>
    private void ConvertWiki(string vsOldPth, string vsNewPth) {
      if (!gIO.FileExists(vsOldPth)) return;
      cWikiRef newWiki = new cWikiRef(meVSource, null, cWikiRef.nType.UserGenerated, vsOldPth, cFile.nLocation.NotFound, mUI);
      if (newWiki.IsValid) newWiki.Save(mUI, vsNewPth);
    } // ConvertWiki
    #endregion // Data

    #region Cmd: Files
    
    /// <summary>
    /// The single-file helpers below take cFile objects, return at once when the source file is
    /// missing, and save only when the load result is OK. This one reads with the source
    /// installation's own version and passes a null cColors cast to choose the Load overload.
    /// </summary>
    private void ConvertFileTocStyles(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cTocStyles tocStyles = new cTocStyles(cToc.nType.Chapters);
      if (tocStyles.Load(mInstallInfoSource.meVersion, false, vFileSource, mUI, (cColors)null) == (int)gV.nReadResult.OK) tocStyles.Save(vFileDest);
    } // ConvertFileTocStyles

    private void ConvertFileLangInfos(cFile vFileSource, cFile vFileDest) {
      // Language infos load with the false flag and save to the cFile itself.
      if (!vFileSource.Exists) return;
      cLangInfos langInfoSet = new cLangInfos();
      if (langInfoSet.Load(meVSource, false, vFileSource, mUI) == (int)gV.nReadResult.OK) langInfoSet.Save(vFileDest);
    } // ConvertFileLangInfos

    private void ConvertFilePuzzleChars(cFile vFileSource, cFile vFileDest) {
      // Puzzle characters are converted the same way as language infos.
      if (!vFileSource.Exists) return;
      cPuzzleChars puzzleChars = new cPuzzleChars();
      if (puzzleChars.Load(meVSource, false, vFileSource, mUI) == (int)gV.nReadResult.OK) puzzleChars.Save(vFileDest);
    } // ConvertFilePuzzleChars

    /// <summary>
    /// Spelling data is converted the same way, with no Dispose call.
    /// </summary>
    private void ConvertFileSpellWrong(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cSpellWrong spellWrong = new cSpellWrong();
      if (spellWrong.Load(meVSource, false, vFileSource, mUI) == (int)gV.nReadResult.OK) spellWrong.Save(vFileDest);
    } // ConvertFileSpellWrong

    /// <summary>
    /// Training definitions are converted the same way.
    /// </summary>
    private void ConvertFileTrainDef(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cTrainDef trainDef = new cTrainDef();
      if (trainDef.Load(meVSource, false, vFileSource, mUI) == (int)gV.nReadResult.OK) trainDef.Save(vFileDest);
    } // ConvertFileTrainDef

    /// <summary>
    /// Tutor data is loaded and saved through static members of cTutor, so no object is created.
    /// </summary>
    private void ConvertFileTutor(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      if (cTutor.Load(meVSource, false, vFileSource, mUI) == (int)gV.nReadResult.OK) cTutor.Save(vFileDest);
    } // ConvertFileTutor

    /// <summary>
    /// Grammar infos are appended into an empty collection and saved with the same location, common
    /// or personal, that the caller passed.
    /// </summary>
    private void ConvertFileGrammarInfo(cFile vFileSource, cFile vFileDest, cFile.nLocation veLocation) {
      if (!vFileSource.Exists) return;
      cGrammarInfos grammerInfos = new cGrammarInfos();
      if (grammerInfos.LoadAppend(meVSource, vFileSource.Pth, veLocation, mUI) == (int)gV.nReadResult.OK) grammerInfos.Save(vFileDest, veLocation);
      grammerInfos.Dispose();
    } // ConvertFileGrammarInfo

    /// <summary>
    /// Printer settings load with the true flag and save to the destination path.
    /// </summary>
    private void ConvertFilePrinter(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cPrinter printer = new cPrinter();
      if (printer.Load(meVSource, true, vFileSource, mUI) == (int)gV.nReadResult.OK) printer.Save(vFileDest.Pth);
    } // ConvertFilePrinter

    /// <summary>
    /// Same conversion as ConvertStysFile, but reached through cFile objects.
    /// </summary>
    private void ConvertFileStys(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cStys stys = new cStys();
      if (stys.Load(meVSource, true, vFileSource.Pth, false, mUI) == (int)gV.nReadResult.OK) stys.Save(vFileDest.Pth, mUI);
      stys.Dispose();
    } // ConvertFileStys

    /// <summary>
    /// Templates load with the true flag and save to the destination path.
    /// </summary>
    private void ConvertFileTemplate(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cTemplates templates = new cTemplates();
      if (templates.Load(meVSource, true, vFileSource, mUI) == (int)gV.nReadResult.OK) templates.Save(vFileDest.Pth);
    } // ConvertFileTemplate

    /// <summary>
    /// The learning and tutorial system helpers differ only in the system type given to cSystems.
    /// </summary>
    private void ConvertFileSystemsLearn(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;  
      cSystems systems = new cSystems(gM.nSysType.Learn);
      if (systems.Load(meVSource, true, vFileSource.Pth, mUI) == (int)gV.nReadResult.OK) systems.Save(vFileDest.Pth);
    } // ConvertFileSystemsLearn

    private void ConvertFileSystemsTut(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cSystems systems = new cSystems(gM.nSysType.Tut);
      if (systems.Load(meVSource, true, vFileSource.Pth, mUI) == (int)gV.nReadResult.OK) systems.Save(vFileDest.Pth);
    } // ConvertFileSystemsTut

    /// <summary>
    /// Training options are saved to the cFile and then disposed.
    /// </summary>
    private void ConvertFileTrainOpt(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cTrainOpt opt = new cTrainOpt();
      if (opt.Load(meVSource, vFileSource, mUI) == (int)gV.nReadResult.OK) opt.Save(vFileDest, mUI);
      opt.Dispose();
    } // ConvertFileTrainOpt

    /// <summary>
    /// Window options are saved to the destination path and then disposed.
    /// </summary>
    private void ConvertFileWinOpt(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cWinOpt opt = new cWinOpt();
      if (opt.Load(meVSource, vFileSource, mUI) == (int)gV.nReadResult.OK) opt.Save(vFileDest.Pth, mUI);
      opt.Dispose();
    } // ConvertFileWinOpt
    
    /// <summary>
    /// The default UI language is converted only in the common pass.
    /// </summary>
    private void ConvertFileDefaultUILang(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cDefaultUILang opt = new cDefaultUILang();
      if (opt.Load(meVSource, vFileSource, mUI) == (int)gV.nReadResult.OK) opt.Save(vFileDest.Pth, mUI);
    } // ConvertFileDefaultUILang

    /// <summary>
    /// Merges training results by hash. When the target does not exist, the old results are saved
    /// as they are. Otherwise each old entry replaces the current one with the same hash when it
    /// has more units, or the same number of units and a later LastLearned. Example: old 5 units
    /// and current 3, old wins; both 5, the more recent wins; current 6, current stays. Load
    /// results are not checked here.
    /// </summary>
    private void ConvertFileResults(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      // load source
      cHashItems<cTrainResult> resultsOriginal = new cHashItems<cTrainResult>();
      resultsOriginal.Load(meVSource, vFileSource.Pth, mUI);
      // maybe act data don't exist yet
      if (!vFileDest.Exists) {
        resultsOriginal.Save(vFileDest.Pth, mUI);
        resultsOriginal.Dispose();
        return;
      } 
      // load destination
      cHashItems<cTrainResult> resultsCur = new cHashItems<cTrainResult>();
      resultsCur.Load(gM.nVersion.V6, vFileDest.Pth, mUI);
      // loop
      for (int i = 0; i < resultsOriginal.Count; i++) {
        cTrainResult resultOriginal = resultsOriginal.ItemOfIndex(i);
        // The entry is looked up by the old entry's hash with the true flag, then compared against
        // it.
        cTrainResult resultCur = resultsCur.ItemOfHash(resultOriginal.mlHash, true);
        if (resultCur.UnitCount < resultOriginal.UnitCount)
          // more units in original -> copy all
          resultCur.CopyFrom(resultOriginal, false);
        else if (resultCur.UnitCount == resultOriginal.UnitCount && resultCur.LastLearned < resultOriginal.LastLearned)
          // more recent
          resultCur.CopyFrom(resultOriginal, false);
      } // for i
      // save
      resultsCur.Save(vFileDest.Pth, mUI);
      resultsCur.Dispose();
      resultsOriginal.Dispose();
    } // ConvertFileResults
    
    /// <summary>
    /// Reads the old user file into a user bound to the current installation, saves it on OK and
    /// disposes it in either case.
    /// </summary>
    private void ConvertUser(cFile vFileSource, cFile vFileDest) {
      if (!vFileSource.Exists) return;
      cUser dataUser = new cUser(gM.mInstallInfo);
      if (dataUser.Load(meVSource, vFileSource.Pth, false, mUI) == (int)gV.nReadResult.OK) {
        dataUser.Save(vFileDest.Pth, mUI);
      }
      dataUser.Dispose();
    } // ConvertUser
    #endregion // Files

    #region Vok
    /// <summary>
    /// Converts the vocabulary files selected in the list, given as "Folder: Name" or plain names
    /// relative to msVocDiry. Each target already present is collected and reported rather than
    /// overwritten. Each item is unchecked through vdelUncheckItem after it is handled, whether it
    /// converted, was skipped or failed to load.
    /// </summary>
    public void CmdConvertVoc(string[] vsFile, int viTotalFileCount, cWinOptConvertVTX vOpt, cConvertStatusUI.UncheckItem vdelUncheckItem, cConvertStatusUI vStatus) {
      if (!gM.mAccess.Convert_Allow(meVSource, true, mUI)) return;
      // check			
      if (viTotalFileCount == 0) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(8630, "In dem von Ihnen eingestellten Verzeichnis konnten keine V+dateien gefunden werden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return;
      }
      if (vsFile == null || vsFile.Length == 0) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(8631, "Bitte markieren Sie die V+dateien, die Sie übertragen möchten!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return;
      }
      int iToConvertCount = vsFile.Length;
      // Reset so a cancel from an earlier run does not stop this one.
      mbCancelConvertVoc = false;
      vStatus.Clear();
      gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
      int iConverted = 0;
      int iExisting = 0;
      StringBuilder sbExistingVocItems = new StringBuilder();
      vStatus.ProgressVisible = true;
      foreach (string sToConvert in vsFile) {
        // The counter shown is converted files plus one, so items that were skipped or failed do
        // not move it forward.
        vStatus.File = gV.Tx("~1 (~2 / ~3)", new string[] { sToConvert, gV.CultStr(iConverted + 1), gV.CultStr(iToConvertCount) });
        // information about folder and file name
        string msFolderFileSlash = gV.SReplace(sToConvert, msVOC_FOLDER_FILE_SEP, gIO.DirSep);
        // init
        cVF vf = null;
        // V*-Datei laden
        string sOldPthApp = gIO.PthCombine(msVocDiry, msFolderFileSlash + gM.msSUFFIX_VT(meVSource));
        // When no source installation is known the file is treated as personal.
        cFile.nLocation eOldLocation = mInstallInfoSource == null ? cFile.nLocation.Personal : mInstallInfoSource.LocationOfVocDiry(sOldPthApp);
        string sNewPthFolder = gM.WithSuffixVTCur(msFolderFileSlash);
        bool bLoaded = false;
        // no slash in file name? then load vf for detecting folder name
        if (!gV.StrContains(sNewPthFolder, gIO.DirSepChar)) {
          vf = gM.Data.CreateVF();
          if (vf.Load(meVSource, eOldLocation, sOldPthApp, true, false, mSession.mUser, mUI) != (int)gV.nReadResult.OK)
            goto NextVok;
          bLoaded = true;
          sNewPthFolder = gIO.PthCombine(vf.Folder.Caption, gM.WithSuffixVTCur(sNewPthFolder));
        }
        // The target root is the personal Voc folder when that option is set and a user is logged
        // in, otherwise the common Voc folder.
        sNewPthFolder = gIO.PthCombine(gM.mInstallInfo.Diry(vOpt.mbVocPrivateVF && mSession.mUser != null ? cFile.nLocation.Personal : cFile.nLocation.Common, cFile.nFolder.Voc, mSession.mUser), sNewPthFolder);
        // new file already exists?
        if (gIO.FileExists(sNewPthFolder)) {
          // An existing target is listed with its folder-relative source name and not converted.
          if (iExisting > 0) sbExistingVocItems.Append(", ");
          iExisting++;
          sbExistingVocItems.Append(msFolderFileSlash);
        }
        else {
          // A file already loaded for its caption is reused rather than loaded a second time.
          if (!bLoaded) {
            vf = gM.Data.CreateVF();
            if (vf.Load(meVSource, eOldLocation, sOldPthApp, true, false, mSession.mUser, mUI) != (int)gV.nReadResult.OK)
              goto NextVok;
          }          
          // The target subfolder may not exist yet.
          gIO.CreateDiryForPth(sNewPthFolder);
          vf.Save(vOpt.mbVocPrivateVF && mSession.mUser != null ? cFile.nLocation.Personal : cFile.nLocation.Common, sNewPthFolder, mSession.mUser, mUI, false, false);
          // Session and user counters are updated only for a file that was saved.
          mSession.DirChanged(false);
          iConverted++;
          if (mSession.mUser != null) {
            mSession.mUser.miConvertFiles++;
            mSession.mUser.miConvertVocs += vf.VocCount;
          }
        }
      // A failed load jumps here, so the item is unchecked and vf disposed without counting the
      // file as converted.
      NextVok:
        if (vdelUncheckItem != null) vdelUncheckItem.Invoke(sToConvert);
        if (vf != null) vf.Dispose();
        // Cancel is checked only after the current item is done.
        if (mbCancelConvertVoc == true) break;
      } // foreach sToConvert

      // Progress to max.
      vStatus.mProgress.Value = 100;
      // Clears the status after the bar has been set to full, and hides the progress display.
      vStatus.Clear();
      vStatus.ProgressVisible = false;
      // The list of skipped files is shown before the summary.
      if (iExisting > 0) ShowExistingMsg(iExisting, sbExistingVocItems.ToString());
      // The summary appears only when at least one file was converted; a run with none converted
      // shows no summary, even when cancelled.
      if (iConverted > 0) {
        string sMsg = null;
        if (iConverted == 1) sMsg = mUI.Res(8633, "1 V+datei wurde erfolgreich übertragen.");
        else sMsg = gV.Tx(mUI.Res(8634, "~1 V+dateien wurden erfolgreich übertragen."), new string[] { gV.CultStr(iConverted) });
        if (mbCancelConvertVoc) sMsg = sMsg + "\r\n\r\n" + mUI.Res(8814, "Die Übertragung der V+dateien wurde abgebrochen.");
        gM.OS.MsgBox(sMsg, gV.Tx(mUI.Res(8635, "V+dateien aus Version ~1 importieren"), new string[] { cInstallInfo.MainVersionString(meVSource) }), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      }
    } // CmdConvertVoc     
    #endregion // Vok

    #endregion // Cmd

    #region Txt

    /// <summary>
    /// Checks a newly typed main folder. It returns null when the folder does not exist or an
    /// exception is raised; otherwise it reports the accounts, whether it is an installation and
    /// which vocabulary folder to preselect.
    /// </summary>
    public cConvert.cMainDiryChangedResult TxtMainDiry_TextChanged(string vsNewDiry) {
      // diry invalid
      if (!gIO.DiryExists(vsNewDiry)) return null;
      try {
        // Stored with a trailing separator before anything else, so the checks below build on it.
        msMainDiry = gIO.WithDirSep(vsNewDiry);
        // cInstallInfo for source VT version
        cInstallInfo installInfoSource = new cInstallInfo(msMainDiry, true, meVSource, false, false, true, "");
        // installation is given
        bool bInstall = false;
        List<string> vlAccount = new List<string>();
        // Only a recognised installation replaces mInstallInfoSource; the account list is the
        // names of the direct subfolders of its user folder.
        if (installInfoSource.IsInstallation()) {
          mInstallInfoSource = installInfoSource;
          bInstall = true;
          // determine accounts
          if (gIO.DiryExists(mInstallInfoSource.msDiryUser)) {
            foreach (string sUserSubdiry in Directory.GetDirectories(mInstallInfoSource.msDiryUser))
              vlAccount.Add(gIO.FolderOfDiry(sUserSubdiry));
          }
        } // if IsInstallation

        // v<version>-Diry?
        bool bMainDiryHasVocFiles = false;
        gV.nTriState eMainDiryVocInstall = gV.nTriState.UseDefault;
        string sMainDiryPreselect = "";
        // Preselection is worked out only when opened from the menu. The order is: installed Voc
        // folder of the source installation, then a folder with the version's Voc name under the
        // main folder, both marked True; then VT files lying in the main folder itself, which
        // leaves the state at UseDefault.
        if (mbCall_FromMenu) {
          // determine if mainDiry has v*-files
          if (mInstallInfoSource != null && gIO.DiryExists(mInstallInfoSource.DiryInstalled(cFile.nFolder.Voc))) {
            bMainDiryHasVocFiles = true;
            sMainDiryPreselect = mInstallInfoSource.DiryInstalled(cFile.nFolder.Voc);
            eMainDiryVocInstall = gV.nTriState.True;
          } else if (gIO.DiryExists(gIO.DiryCombine(msMainDiry, cInstallInfo.FolderNameVoc(meVSource)))) {
            bMainDiryHasVocFiles = true;
            sMainDiryPreselect = gIO.DiryCombine(msMainDiry, cInstallInfo.FolderNameVoc(meVSource));
            eMainDiryVocInstall = gV.nTriState.True;
          } else if (gIO.FileExists(msMainDiry, "*" + gM.msSUFFIX_VT(meVSource)))
          {
            bMainDiryHasVocFiles = true;
            sMainDiryPreselect = msMainDiry;
          } // if
        } // if (mbFromMenu)
        // Without the menu flag the result has no preselection, an empty string and the UseDefault
        // state.
        return new cConvert.cMainDiryChangedResult(mbCall_FromMenu, vlAccount.ToArray(), bInstall, bMainDiryHasVocFiles, eMainDiryVocInstall, sMainDiryPreselect);
      }
      catch (Exception e) {
        // Errors are reported through gM.ErrorMsgDev and the method falls through to return null.
        gM.ErrorMsgDev(e, "", "");
      }
      // fail
      return null;
    } // TxtMainDiry_TextChanged

    /// <summary>
    /// Lists the vocabulary files of a newly chosen folder and guesses whether it is common or
    /// personal. Files in the folder itself are listed by bare name and checked. Subfolders are
    /// added only when the folder carries the version's Voc folder name, as "Folder: Name" entries.
    /// </summary>
    public cConvert.cVocDiryChangedResult TxtVocDiry_TextChanged(string vsNewDiry) {
      try {
        // is diry valid?
        if (!gIO.DiryExists(vsNewDiry)) return null;        
        // The list is built fresh on each call, so files from a folder chosen earlier do not
        // remain.
        cCheckedList<string> vcVocFiles = new cCheckedList<string>(-1);
        msVocDiry = gIO.WithDirSep(vsNewDiry);
        // unterverzeichnisse?
        string[] vsFiles = gIO.SecureGetFiles(msVocDiry, "*" + gM.msSUFFIX_VT(meVSource));
        if (vsFiles != null) {
          foreach (string sCurFile in vsFiles)
            vcVocFiles.AddItem(gIO.NoExtension(gIO.FileOf(sCurFile), gM.msSUFFIX_VT(meVSource)), true);
        }
        string sDiryVocOther = null;
        // Folder names are compared after ToUpper, so case does not matter.
        if (gIO.FolderOfDiry(msVocDiry).ToUpper() == cInstallInfo.FolderNameVoc(meVSource).ToUpper()) {
          // ja, V+V seleckted -> ignore double name problem and show it as if it was given path
          sDiryVocOther = msVocDiry;
          if (gIO.DiryExists(msVocDiry)) {
            foreach (string sVocDirySub in Directory.GetDirectories(msVocDiry)) {
              string sFolder = gIO.FolderOfDiry(sVocDirySub);
              vsFiles = gIO.SecureGetFiles(sVocDirySub, "*" + gM.msSUFFIX_VT(meVSource));
              if (vsFiles != null) {
                foreach (string sToItem in vsFiles) {
                  // determine new name (because we want to remove those that are integrated in version 6)
                  string msNewVFile= gIO.ChangeExtension(gIO.FileOf(sToItem), gM.msSUFFIX_VT(meVSource), gM.msSUFFIX_VT(gM.nVersion.V6));
                  // A subfolder file is left unchecked when the current version already has a file
                  // of that name in the installed or common Voc folder of the same subfolder.
                  bool bIntegrated = gIO.FileExists(gM.mInstallInfo.DiryInstalledVoc(sFolder), msNewVFile) || gIO.FileExists(gM.mInstallInfo.DiryCommonVoc(sFolder), msNewVFile);
                  vcVocFiles.AddItem(sFolder + msVOC_FOLDER_FILE_SEP + gIO.NoExtension(gIO.FileOf(sToItem), gM.msSUFFIX_VT(meVSource)), !bIntegrated);
                } // foreach sToItem
              }
            } // foreach sVocDirySub
          }
        } else
          // no, parent of it
          sDiryVocOther = gIO.ParentDiry(msVocDiry);
        // is 'diry' a user folder?
        gV.nTriState vbCommon = gV.nTriState.UseDefault;
        // Starting from a folder named like the Voc folder: if its parent is an installation, the
        // result is True (common); otherwise, if the grandparent carries the version's user folder
        // name, as in User then an account folder then Voc, it is False (personal). In every other
        // case it stays UseDefault.
        if (gIO.FolderOfDiry(sDiryVocOther).ToUpper() == cInstallInfo.FolderNameVoc(meVSource).ToUpper() && gIO.DiryExists(sDiryVocOther)) {
          // yes
          sDiryVocOther = gIO.ParentDiry(sDiryVocOther);
          if (cInstallInfo.IsInstallation(meVSource, sDiryVocOther))
            // v<w>-diry -> installed V+V
            vbCommon = gV.nTriState.True;
          else {
            // not v<w>-diry -> may be user diry
            if (gIO.FolderOfDiry(gIO.ParentDiry(sDiryVocOther)).ToUpper() == cInstallInfo.FolderNameUser(meVSource).ToUpper())
              vbCommon = gV.nTriState.False;
          }
        }
        return new cConvert.cVocDiryChangedResult(vcVocFiles, vbCommon);
      }
      catch (Exception e) {
        // Errors are reported through gM.ErrorMsgDev and the method returns null, as for a missing
        // folder.
        gM.ErrorMsgDev(e, "", "");
      }
      //fail
      return null;
    } // TxtVocDiry_TextChanged
    #endregion // Txt
  } // uConvertVT4
} // ns
