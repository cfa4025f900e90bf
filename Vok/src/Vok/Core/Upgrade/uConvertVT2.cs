/*
 * Converts data from the V2 program generation into the current (V6) layout: vocabulary files,
 * public and per-account media, dictionaries, settings files, training results and saved lessons.
 * The UI first calls TxtMainDiry_TextChanged and TxtVocDiry_TextChanged, which remember the chosen
 * folders and, for a recognised V2 installation, build mInstallInfoSource. CmdConvertData and
 * CmdConvertVoc depend on that state and must run after those calls. Every per-file converter
 * loads with a LoadVT2 method and writes the new file only when that call returns 0. Existing
 * target files are skipped, never overwritten, and the cancel flags set by the Cancel methods are
 * polled between steps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Vok.Core.Export.Printing;
using Vok.Core.Export.Text;
using Vok.Core.Dictionary;
using Vok.Core.Settings;
using Vok.Core.VEntry.Sty;
using Vok.Core.Tools;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.Tutorial;
using Vok.Core.User;
using Vok.Core.VF;

using Vok.Core.UI;


namespace Vok.Core.Upgrade
{

  /// <summary>
  /// Keeps state that spans several UI event calls: the session, the chosen main and vocabulary
  /// folders, the source installation info, the from-menu flag and the two cancel flags.
  /// </summary>
  public class uConvertVT2
  {

    /// <summary>
    /// Used for the current user's conversion counters and for DirChanged after each saved
    /// vocabulary file; mUI is taken from it in the constructor.
    /// </summary>
    private cSession mSession;
    private cUI mUI;

    private const gM.nVersion meVSource = gM.nVersion.V2;

    /// <summary>
    /// Set by PrepareShow; TxtMainDiry_TextChanged only searches for vocabulary folders when this
    /// is true.
    /// </summary>
    private bool mbCall_FromMenu;
    /// <summary>
    /// Joins a language folder and a file name in display strings, e.g. "English" and "Basics" give
    /// "English: Basics". CmdConvertVoc turns it back into a directory separator to rebuild the
    /// relative path.
    /// </summary>
    private const string msVOC_FOLDER_FILE_SEP = ": ";
    /// <summary>
    /// Describes the V2 installation and supplies the source directories for CmdConvertData. It is
    /// replaced only when TxtMainDiry_TextChanged finds the V2 marker file; otherwise the earlier
    /// value stays.
    /// </summary>
    private cInstallInfo mInstallInfoSource;
    /// <summary>
    /// Both folders are stored with a trailing separator, so file names can be appended directly.
    /// </summary>
    private string msMainDiry;
    private string msVocDiry;
    /// <summary>
    /// Set from the UI through CancelConvertData2 and CancelConvertVoc2 and polled inside the
    /// conversion loops. The DoEvents calls give a pending cancel click a chance to be processed.
    /// </summary>
    private bool mbCancelConvertData, mbCancelConvertVoc;

    public uConvertVT2 (cSession vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
    }

    public void New2 ()
    {

    }

    /// <summary>
    /// Must run before TxtMainDiry_TextChanged, because that method reads the stored flag.
    /// </summary>
    public void PrepareShow (cShowArgs vArgs)
    {
      gM.AssertTrue (true);
      mbCall_FromMenu = vArgs.mbFromMenu;
    }

    /// <summary>
    /// Returns the standard V2 install folder when it is known and exists. Otherwise it returns the
    /// drive root, e.g. "C:" plus the separator gives "C:\" on Windows.
    /// </summary>
    public static string ExpectedDiry ()
    {
      string ssInDocuments = cInstallInfo.StandardInstallDiry (gM.nVersion.V2);
      if (!(gV.StrHasContent (ssInDocuments) && gIO.DiryExists (ssInDocuments))) {
        return "C:" + gIO.DirSep;
        }
      else {
        return ssInDocuments;
        }
    }

    /// <summary>
    /// Only raises the flag; the running CmdConvertVoc loop stops after the file it is currently
    /// handling.
    /// </summary>
    public void CancelConvertVoc2 ()
    {
      mbCancelConvertVoc = true;
    }

    /// <summary>
    /// Only raises the flag; CmdConvertData and its helpers react at their next check, so a step
    /// that has already started runs to its end.
    /// </summary>
    public void CancelConvertData2 ()
    {
      mbCancelConvertData = true;
    }

    /// <summary>
    /// Runs the selected stages in a fixed order: public vocabulary, public media, public
    /// dictionaries and settings, then each account in vsAccount. Once cancelled, every later stage
    /// is skipped. The method ends with a message that says whether the run finished or was
    /// cancelled. It relies on mInstallInfoSource having been set by TxtMainDiry_TextChanged.
    /// </summary>
    public void CmdConvertData (string[] vsAccount, cWinOptConvertVT2 vOpt, cConvertStatusUI vStatus)
    {
      if (!gM.mAccess.AllowsConvertData (gM.nVersion.V2, true, mUI)) {
        return;
      }

      // The hourglass set here is reset at the common exit below, after the access check has
      // passed.
      gM.OS.CursorSetHourglass ();
      // Reset before any work starts, so a cancel from an earlier run does not abort this one.
      mbCancelConvertData = false;
      vStatus.Clear ();
      gM.OS.DoEvents (cOS.nDoEventsReason.LongLoopGetCancel);

      if (vOpt.mbPublicVF) {
        vStatus.Task = mUI.Res (378, "Öffentliche V+dateien");
        vStatus.ProgressVisible = true;
        // Public vocabulary files go to the common location with no user object. The destination
        // folder is given without a trailing separator; ConvertVocFolder adds it.
        ConvertVocFolder (mInstallInfoSource.DiryCommon (cFile.nFolder.Voc), cFile.nLocation.Common, gM.mInstallInfo.DiryCommon (cFile.nFolder.Voc),
          null, vOpt.mbRemoveOldAudPhoData, vStatus);
        vStatus.ProgressVisible = false;
        }

      if (!mbCancelConvertData) {
        if (vOpt.mbPublicMedia) {
          vStatus.Task = mUI.Res (379, "Öffentliche Media-Dateien");
          // Media is only copied, not converted. The option value 0 selects the true argument, and
          // NeverOverwrite keeps files that already exist in the destination.
          gIO.FolderCopy (mInstallInfoSource.DiryCommon (cFile.nFolder.Media), gM.mInstallInfo.DiryCommon (cFile.nFolder.Media),
            true, vOpt.miPublicMediaAction == 0, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
          }
        if (!mbCancelConvertData) {
          if (vOpt.mbPublicData) {
            vStatus.Task = mUI.Res (380, "Öffentliche Dateien: Wörterbücher");
            string sDiry = gM.mInstallInfo.DiryInstalled (cFile.nFolder.Data_Dic);
            // Stays "" unless the installed dictionary folder is not writable. In that case it
            // receives the original folder and sDiry switches to the common folder.
            string sActiveDiryDifferent = "";
            if (!gIO.HasWriteAccessToDiry (sDiry)) {
              // Could not be written at preferred location because access is restricted --> store at common location instead
              sActiveDiryDifferent = sDiry;
              sDiry = gM.mInstallInfo.DiryCommon (cFile.nFolder.Data_Dic);
            }
            cDicts.CopyFromV2OrV3 (mInstallInfoSource.DiryInstalled (cFile.nFolder.Data_Dic), sDiry, sActiveDiryDifferent, mUI, vStatus.LabelSetText, vStatus.StatusWithoutFile);
            // Speech recognizer data is copied only under this skin flag and only when its
            // installed folder is writable; otherwise the step is skipped without a message.
            if (gM.Skin.V4To6) {
              string sDiry6 = gM.mInstallInfo.DiryInstalled (cFile.nFolder.Data_Hapi);
              if (gIO.HasWriteAccessToDiry (sDiry6)) {
                vStatus.Task = mUI.Res (381, "Öffentliche Dateien: Spracherkenner");
                gIO.FolderCopy (mInstallInfoSource.DiryInstalled (cFile.nFolder.Data_Hapi), sDiry6, false, true, gIO.nOverwriteMode.NeverOverwrite,
                  mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
                }
              }
            vStatus.Task = mUI.Res (382, "Öffentliche Dateien: Menü-Voreinstellungen");
            vStatus.ProgressVisible = true;
            // Four kinds of old settings files (.prc, .prl, .txl, .txs) all land in the one common
            // Data_Set folder with the same SE suffix. The type is marked by a file prefix taken
            // from FilePrefix, which keeps them apart there.
            ConvertDataFiles (mInstallInfoSource.msDiryCommonDataPrC_OLD, gM.mInstallInfo.DiryCommon (cFile.nFolder.Data_Set), ".prc", gM.msSUFFIX_SE (gM.nVersion.V6), "",
              cInstallInfo.FilePrefix (cFileList.nType.PrintCard), vStatus);
            ConvertDataFiles (mInstallInfoSource.msDiryCommonDataPrL_OLD, gM.mInstallInfo.DiryCommon (cFile.nFolder.Data_Set), ".prl", gM.msSUFFIX_SE (gM.nVersion.V6), "",
              cInstallInfo.FilePrefix (cFileList.nType.PrintList), vStatus);
            ConvertDataFiles (mInstallInfoSource.msDiryCommonDataTxL_OLD, gM.mInstallInfo.DiryCommon (cFile.nFolder.Data_Set), ".txl", gM.msSUFFIX_SE (gM.nVersion.V6), "",
              cInstallInfo.FilePrefix (cFileList.nType.ImportText), vStatus);
            ConvertDataFiles (mInstallInfoSource.msDiryCommonDataTxS_OLD, gM.mInstallInfo.DiryCommon (cFile.nFolder.Data_Set), ".txs", gM.msSUFFIX_SE (gM.nVersion.V6),
              "", cInstallInfo.FilePrefix (cFileList.nType.ExportText), vStatus);
            // Style files keep a folder of their own; only the suffix changes from the V2 to the
            // V6 style suffix, with no prefixes.
            ConvertDataFiles (mInstallInfoSource.DiryCommon (cFile.nFolder.Data_Sty), gM.mInstallInfo.DiryCommon (cFile.nFolder.Data_Sty),
              gM.msSUFFIX_ST (gM.nVersion.V2), gM.msSUFFIX_ST (gM.nVersion.V6), "", "", vStatus);
            vStatus.ProgressVisible = false;
            }
          // Accounts are converted one after another; a cancel during one account stops the loop
          // before the next account begins.
          if (!mbCancelConvertData && vsAccount != null && vsAccount.Length > 0) {
            for (int i = 0; i < vsAccount.Length; i++) {
              CmdConvertDataAccount (vsAccount [i], vOpt, vStatus);
              if (mbCancelConvertData) {
                break;
                }
              }
            }
          }
        }

      gM.OS.CursorSetDefault ();

      if (mbCancelConvertData) {
        mUI.MsgBoxWithProgramTitle (mUI.Res (8809, "Die Übertragung der Daten wurde abgebrochen."),
          cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
      else {
        mUI.MsgBoxWithProgramTitle (mUI.Res (391, "Übertragung der Daten beendet."),
          cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
      }

    /// <summary>
    /// Builds matching source and destination paths for one account. For account "acc1" the source
    /// user folder is msDiryUser of the source plus "acc1" and a separator, with the data folder
    /// and its definitions folder below it; the V6 tree is built the same way from the current
    /// installation. Each option group then converts one part, and the cancel flag is checked
    /// between groups.
    /// </summary>
    private void CmdConvertDataAccount (string sIAccount, cWinOptConvertVT2 vOpt, cConvertStatusUI vStatus)
    {
      string sNameI = gV.Tx (mUI.Res(383, "Anwender ~1:"), new string [] {sIAccount}) + " ";
      string sDiryUserI = mInstallInfoSource.msDiryUser + sIAccount + gIO.DirSep;
      string sDiryUser6 = gM.mInstallInfo.msDiryUser + sIAccount + gIO.DirSep;
      string sDiryDataI = sDiryUserI + cInstallInfo.FolderNameData (gM.nVersion.V2) + gIO.DirSep;
      string sDiryData6 = sDiryUser6 + cInstallInfo.FolderNameData (gM.nVersion.V6) + gIO.DirSep;
      string sDiryDefI = sDiryDataI + cInstallInfo.FolderNameDef(gM.nVersion.V2) + gIO.DirSep;
      string sDiryDef6 = sDiryData6 + cInstallInfo.FolderNameDef(gM.nVersion.V6) + gIO.DirSep;

      // Diese Datei muss immer konvertiert werden ...
      ConvertUser (sDiryDataI + cFile.FileName (gM.nVersion.V2, cFile.nType.User), sDiryData6 + cFile.FileName (gM.nVersion.V6, cFile.nType.User));

      if (vOpt.mbPrivateVF) {
        // A user object for the target account is handed to ConvertVocFolder for its temp folder
        // and for saving. It is saved once the folder has been converted.
        cUser User = new cUser (gM.mInstallInfo, sIAccount, false, mUI);
        vStatus.Task = sNameI + mUI.Res(384, "V+dateien");
        vStatus.ProgressVisible = true;
        ConvertVocFolder (sDiryUserI + cInstallInfo.FolderNameVoc (gM.nVersion.V2) + gIO.DirSep,
          cFile.nLocation.Personal, sDiryUser6 + cInstallInfo.FolderNameVoc (gM.nVersion.V6),
          User, vOpt.mbRemoveOldAudPhoData, vStatus);
        vStatus.ProgressVisible = false;
        User.Save (mUI);
        User = null;
        }

      if (!mbCancelConvertData) {
        if (vOpt.mbPrivateMedia) {
          vStatus.Task = sNameI + mUI.Res(385, "Media-Dateien");
          gIO.FolderCopy (sDiryUserI + cInstallInfo.FolderNameMedia (gM.nVersion.V2) + gIO.DirSep,
            sDiryUser6 + cInstallInfo.FolderNameMedia (gM.nVersion.V6) + gIO.DirSep,
            true, vOpt.miPrivateMediaAction == 0, gIO.nOverwriteMode.NeverOverwrite, mUI,
            vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
          }
        if (!mbCancelConvertData) {
          if (vOpt.mbPrivateTraining) {
            // These options are needed before the TU and TV files are converted, because those
            // conversions use InputOn to choose between written and oral training.
            cTrainOpt opt = new cTrainOpt ();
            opt.SetPrefs ();
            string sThisDefSysPthI_TRO = sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.TrainOpt_Theo);
            string sThisDefSysPthI_LKG= sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.TrainOpt_WELRONOR);;
            // The Theo options file takes priority over the WELRONOR file. When neither exists,
            // the preferences set above remain.
            if (gIO.FileExists (sThisDefSysPthI_TRO)) {
              opt.LoadVT2 (sThisDefSysPthI_TRO, mUI);
              }
            else if (gIO.FileExists (sThisDefSysPthI_LKG)) {
              opt.LoadVT2 (sThisDefSysPthI_LKG, mUI);
              }
            else {
              opt.SetPrefs ();
              }
            string sDiryTrainI = sDiryUserI + cInstallInfo.FolderNameTrain (gM.nVersion.V2) + gIO.DirSep;
            string sDiryTrain6 = sDiryUser6 + cInstallInfo.FolderNameTrain (gM.nVersion.V6) + gIO.DirSep;

            vStatus.Task = sNameI + mUI.Res(386, "Lernergebnisse");
            vStatus.ProgressVisible = true;
            // Order of the training conversions: results (TR), then tutorials and options (TO),
            // then saved lessons (TU and TV). Only the last two receive the loaded options.
            ConvertDataFiles (sDiryTrainI, sDiryTrain6, gM.msSUFFIX_TR (gM.nVersion.V2), gM.msSUFFIX_TR (gM.nVersion.V6), "", "", vStatus);
            vStatus.Task = sNameI + mUI.Res(387, "Tutorien und Trainings-Einstellungen");
            ConvertDataFiles (sDiryTrainI, sDiryTrain6, gM.msSUFFIX_TO (gM.nVersion.V2), gM.msSUFFIX_TO (gM.nVersion.V6), "", "", vStatus);
            vStatus.Task = sNameI + mUI.Res(388, "Gespeicherte Lektionen");
            // Alte Option 'Eingabe' gleich hier auswerten, deshalb vorher laden, dass es auch für die Listen-Optionsdateien (TUV) gilt ...
            ConvertDataFiles (sDiryTrainI, sDiryTrain6, gM.msSUFFIX_TU (gM.nVersion.V2), gM.msSUFFIX_TU (gM.nVersion.V6), "", "", vStatus, opt);
            ConvertDataFiles (sDiryTrainI, sDiryTrain6, gM.msSUFFIX_TV (gM.nVersion.V2), gM.msSUFFIX_TV (gM.nVersion.V6), "", "", vStatus, opt);
            vStatus.ProgressVisible = false;
            }
          
          if (!mbCancelConvertData) {
            if (vOpt.mbPrivateData) {
              vStatus.Task = sNameI + mUI.Res (389, "Einstellungen");
              // Each definition converter checks for its own V2 file, so a missing definition file
              // just skips that item.
              ConvertDefPrinter (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.Printer), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.Printer));
              ConvertDefStys (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.Stys), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.Stys));
              ConvertDefTemplate (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.Templates), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.Templates));
              ConvertDefLearnSys (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.Systems_Learn), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.Systems_Learn));
              ConvertDefTutSys (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.Systems_Tut), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.Systems_Tut));
              cTrainOpt TrainOpt_New = null;
              cTrainOpt TrainOpt_LKG = null, TrainOpt_Theo = null;
              // ConvertDefTrainOpt returns the loaded options, or null when the file is missing or
              // fails to load. The WELRONOR result is preferred, Theo is the fallback, and null
              // can still reach ConvertDefWinOpt.
              TrainOpt_LKG = ConvertDefTrainOpt (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.TrainOpt_WELRONOR), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.TrainOpt_WELRONOR));
              TrainOpt_Theo = ConvertDefTrainOpt (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.TrainOpt_Theo), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.TrainOpt_Theo));
              TrainOpt_New = TrainOpt_LKG;
              if (TrainOpt_New == null) {
                TrainOpt_New = TrainOpt_Theo;
                }
              ConvertDefWinOpt (sDiryDefI + cFile.FileName (gM.nVersion.V2, cFile.nType.WinOpt), sDiryDef6 + cFile.FileName (gM.nVersion.V6, cFile.nType.WinOpt),
                TrainOpt_New);

              vStatus.ProgressVisible = true;
              // Per-account settings files follow the same rules as the public ones: the four old
              // folders merge into the account's Set folder, and prefixes tell the types apart.
              ConvertDataFiles (sDiryDataI + cInstallInfo.FolderNamePrc_OLD (gM.nVersion.V2), sDiryData6 + cInstallInfo.FolderNameSet (gM.nVersion.V6), ".prc", gM.msSUFFIX_SE (gM.nVersion.V6), 
                "", cInstallInfo.FilePrefix (cFileList.nType.PrintCard), vStatus);
              ConvertDataFiles (sDiryDataI + cInstallInfo.FolderNamePrl_OLD (gM.nVersion.V2), sDiryData6 + cInstallInfo.FolderNameSet (gM.nVersion.V6), ".prl", gM.msSUFFIX_SE (gM.nVersion.V6),
                "", cInstallInfo.FilePrefix (cFileList.nType.PrintList), vStatus);
              ConvertDataFiles (sDiryDataI + cInstallInfo.FolderNameTxI_OLD (gM.nVersion.V2), sDiryData6 + cInstallInfo.FolderNameSet (gM.nVersion.V6), ".txl", gM.msSUFFIX_SE (gM.nVersion.V6),
                "", cInstallInfo.FilePrefix (cFileList.nType.ImportText), vStatus);
              ConvertDataFiles (sDiryDataI + cInstallInfo.FolderNameTxE_OLD (gM.nVersion.V2), sDiryData6 + cInstallInfo.FolderNameSet (gM.nVersion.V6), ".txs", gM.msSUFFIX_SE (gM.nVersion.V6),
                "", cInstallInfo.FilePrefix (cFileList.nType.ExportText), vStatus);
              ConvertDataFiles (sDiryDataI + cInstallInfo.FolderNameSty (gM.nVersion.V2), sDiryData6 + cInstallInfo.FolderNameSty (gM.nVersion.V6), gM.msSUFFIX_ST (gM.nVersion.V2),
                gM.msSUFFIX_ST (gM.nVersion.V6), "", "", vStatus);
              vStatus.ProgressVisible = false;

              // The Mid and Pic folders are copied unchanged; NeverOverwrite keeps files already
              // present in the V6 tree.
              gIO.FolderCopy (sDiryDataI + cInstallInfo.FolderNameMid (gM.nVersion.V2), sDiryData6 + cInstallInfo.FolderNameMid (gM.nVersion.V6), false,
                true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);

              gIO.FolderCopy (sDiryDataI + cInstallInfo.FolderNamePic (gM.nVersion.V2), sDiryData6 + cInstallInfo.FolderNamePic (gM.nVersion.V6), false,
                true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
              }
            }
          }
        }
      }


    /// <summary>
    /// Converts every V2 vocabulary file directly inside vsOldDiry and inside each of its immediate
    /// subfolders (language folders); deeper levels are not visited. Each file keeps its name, gets
    /// the current suffix and is saved in the matching destination subfolder. Targets that already
    /// exist are collected and reported in one message at the end instead of being converted.
    /// </summary>
    private void ConvertVocFolder (string vsOldDiry, cFile.nLocation veNewLocation, string vsNewDiry, cUser vUser, bool vbRemoveOldAudPho, cConvertStatusUI vStatus)
    {
      int iExisting = 0;
      StringBuilder sbExisting = new StringBuilder ();

      // Makes sure the destination ends with a separator before subfolder names are appended
      // below.
      vsNewDiry = gIO.WithDirSep (vsNewDiry);

      if (!gIO.DiryExists (vsOldDiry)) {
        return;
        }
      else {
        string [] saVoc = Directory.GetDirectories (vsOldDiry);
        // Index -1 stands for the folder itself, so its loose files are handled with the same code
        // as the subfolders.
        for (int i = -1; i < saVoc.Length; i++) {
          string sNewSubdiry;
          string sLangFolder2;
          string sOldSubdiry;
          if (i == -1) {
            // keep on Diry
            sOldSubdiry = vsOldDiry;
            sLangFolder2 = "";
            sNewSubdiry = vsNewDiry;
            }
          else {
            sOldSubdiry = saVoc [i];
            // E.g. old subfolder "...\English" gives "English", and the destination becomes
            // vsNewDiry plus "English" plus a separator.
            sLangFolder2 = gIO.FolderOfDiry (sOldSubdiry);
            sNewSubdiry = vsNewDiry + sLangFolder2 + gIO.DirSep;
            }
          string [] saFile = gIO.SecureGetFiles (sOldSubdiry, "*" + gM.msSUFFIX_VT (gM.nVersion.V2), false);
          if (saFile != null) {
            foreach (string sOldPth in saFile) {
              string sOldFile= gIO.FileOf (sOldPth);
              vStatus.File = sLangFolder2 + msVOC_FOLDER_FILE_SEP + sOldFile;
              // The V2 suffix is removed and the current one appended, so "Basics" with the V2
              // suffix becomes "Basics" with the current suffix in the same relative folder.
              string sNewPth = gIO.PthCombine (sNewSubdiry, gM.WithSuffixVTCur (gIO.NoExtension (sOldFile, gM.msSUFFIX_VT(gM.nVersion.V2))));
              if (gIO.FileExists (sNewPth)) {
                if (iExisting > 0) {
                  sbExisting.Append (", ");
                  }
                iExisting++;
                // Recorded as language folder plus base name without the suffix, so the message
                // names the file as the user knows it.
                sbExisting.Append (gIO.PthCombine (sLangFolder2,  gIO.NoExtension (sOldFile, gM.msSUFFIX_VT (gM.nVersion.V2))));
                }
              else {
                cVF VF = gM.Data.CreateVF ();
                // A non-zero result counts as a failed load; that file is then skipped without a
                // message and only disposed.
                if (VF.LoadVT2 (sOldPth, true,
                  gM.mInstallInfo.TempDiry(vUser), vUser,
                  mUI, gM.mLangInfos, vStatus.mProgress, gV.nTriState.UseDefault) == 0) {
                  if (vbRemoveOldAudPho) {
                    VF.RemoveOldAudPho (true, true, null, vStatus.mProgress, null);
                    }
                  // The target subfolder may not exist yet in the new tree, so it is created
                  // before saving.
                  gIO.CreateDiryForPth (sNewPth);
                  VF.Save (veNewLocation, sNewPth, vUser, mUI, false, false);
                  mSession.DirChanged (false);
                  // The counters belong to the session's user, not to vUser, and are only updated
                  // when the session has one.
                  if (mSession.mUser != null) {
                    mSession.mUser.miConvertFiles++;
                    mSession.mUser.miConvertVocs += VF.VocCount;
                    }
                  }
                if (VF != null) {
                  VF.Dispose ();
                  }
                // Processes pending UI events after every converted file so progress shows and
                // cancel clicks are registered.
                gM.OS.DoEvents (cOS.nDoEventsReason.LongLoopGetCancel);
                }
              }
            }
          }

        // One message per call lists all skipped files, instead of one box per file.
        if (iExisting > 0) {
          ShowExistingMsg (iExisting, sbExisting.ToString ());
          }
        }
      }

    /// <summary>
    /// Uses the single-file text for exactly one file and the counted text otherwise. ~1 is filled
    /// by gV.Tx with the file name or the count, and the list follows after a blank line. Two notes
    /// carrying the V2 version string are appended.
    /// </summary>
    private void ShowExistingMsg (int viNExisting, string vsExistingFiles)
    {

      string sText = "";

      if (viNExisting == 1) {
        sText = gV.Tx (mUI.Res(392, "Die Datei '~1' konnte nicht umgewandelt werden, weil eine gleichnamige Datei bereits existiert."), new string [] { vsExistingFiles });
        }
      else {
        sText = gV.Tx (mUI.Res(393, "Folgende ~1 Dateien konnten nicht umgewandelt werden, weil bereits gleichnamige Dateien existieren:"), 
          new string [] { gV.CultStr (viNExisting)}) 
          + "\r\n\r\n" + vsExistingFiles;
        }

      mUI.MsgBoxWithProgramTitle (sText + "\r\n\r\n" 
        + gV.Tx (mUI.Res(6991, "Hinweis: Die in der aktuellen Version mitgelieferten V+dateien sollten *nicht* durch ältere, aus Version ~1 importierte Dateien ersetzt werden."), new string [] {cInstallInfo.MainVersionString (gM.nVersion.V2)}) + " " +
        gV.Tx (mUI.Res(6992, "Wenn Sie Ihre persönlichen Lernergebnisse übertragen, können Sie unmittelbar mit den neuen Dateien weiterarbeiten, ohne dass Sie die in Version ~1 mitgelieferten V+dateien importieren müssen!"), new string [] { cInstallInfo.MainVersionString (gM.nVersion.V2) })
          ,
        cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      }

    /// <summary>
    /// Converts every file in vsOldDiry that matches source prefix, any name and source suffix,
    /// then picks the converter by the source suffix. Target names swap the suffix and then the
    /// prefix, e.g. "Cards.prc" with dest prefix P becomes P + "Cards" + the SE suffix. Targets
    /// that exist are skipped without a message. vTrainOpt is only used for TU and TV files.
    /// </summary>
    private void ConvertDataFiles (
      string vsOldDiry, string vsNewDiry, 
      string vsSuffixVSource, string vsSuffixVDest,
      string vsFilePrefixVSource, string vsFilePrefixVDest, 
      cConvertStatusUI vStatus, cTrainOpt vTrainOpt = null)
    {
      if (!gIO.DiryExists (vsOldDiry)) {
        return;
        }

      // Both paths get a trailing separator, so the search pattern and PthCombine work the same
      // whichever way the caller passed them.
      vsOldDiry = gIO.WithDirSep (vsOldDiry);
      vsNewDiry = gIO.WithDirSep (vsNewDiry);
      if (!gIO.DiryExists (vsOldDiry)) {
        return;
        }

      string [] saOldFile = gIO.SecureGetFiles (vsOldDiry, vsFilePrefixVSource + "*" + vsSuffixVSource, false);

      if (saOldFile == null || saOldFile.Length == 0) {
        return;
        }

      for (int iIndexI = 0; iIndexI < saOldFile.Length; iIndexI++) {

        // Progress is set before handling each file: with 3 files it reads 0, 33.3 and 66.7, and
        // after the loop it is forced to 100.
        vStatus.mProgress.Value = (double) iIndexI / saOldFile.Length * 100.0;

        string sOldPth = saOldFile [iIndexI];
        // The cancel check comes after the progress update and stops before the next file is
        // touched.
        if (mbCancelConvertData) {
          break;
          }
        string sOldFile = gIO.FileOf (sOldPth);
        vStatus.File = sOldFile;

        // change extension
        string sNewFile = gIO.ChangeExtension (sOldFile, vsSuffixVSource, vsSuffixVDest);

        // change FilePrefix
        sNewFile = vsFilePrefixVDest + gV.NoPrefixT (sNewFile, vsFilePrefixVSource);

        string sNewPth = gIO.PthCombine (vsNewDiry, sNewFile);

        if (!gIO.FileExists (sNewPth)) {
          // A TO file yields two targets: the options at sNewPth and, when a tutorial is active, a
          // tutorial file with the TT suffix in the same folder.
          if (vsSuffixVSource == gM.msSUFFIX_TO (gM.nVersion.V2)) {
            // this call both TUT and TOP
            string sNewPthTut = gIO.PthCombine (vsNewDiry, gIO.ChangeExtension (sOldFile, vsSuffixVSource, gM.msSUFFIX_TT (gM.nVersion.V6)));
            ConvertTO2File (sOldPth, sNewPth, sNewPthTut);
            }
          else if (vsSuffixVSource == gM.msSUFFIX_TR (gM.nVersion.V2)) {
            ConvertTR2File (sOldPth, sNewPth);
            }
          else if (vsSuffixVSource == gM.msSUFFIX_TU (gM.nVersion.V2) || vsSuffixVSource == gM.msSUFFIX_TV (gM.nVersion.V2)) {
            ConvertTU2OrTV2File (sOldPth, sNewPth, vTrainOpt);
            }
          else if (vsSuffixVSource == ".prc") {
            ConvertPC2File (sOldPth, sNewPth);
            }
          else if (vsSuffixVSource == ".prl") {
            ConvertPL2File (sOldPth, sNewPth);
            }
          else if (vsSuffixVSource == ".txl") {
            ConvertTL2File (sOldPth, sNewPth);
            }
          else if (vsSuffixVSource == ".txs") {
            ConvertTS2File (sOldPth, sNewPth);
            }
          else if (vsSuffixVSource == gM.msSUFFIX_ST (gM.nVersion.V2)) {
            ConvertST2File (sOldPth, sNewPth);
            }
          else {
            // should never be reached ...
            gM.UnexpectedCase ("");
            }
          }
        }
      vStatus.mProgress.Value = 100.0;
      }

    /// <summary>
    /// The options file is saved whenever it loads. The tutorial is saved only when the options
    /// mark it active and its embedded V2 data loads with 0.
    /// </summary>
    private void ConvertTO2File (string vsOldPth, string vsNewPthOpt, string vsNewPthTut)
    {
      cVFUserOpt opt = new cVFUserOpt ();
      if (opt.LoadVT2 (vsOldPth, mUI) == 0) {
        if (opt.mbTutActive) {
          cTutorial tut = new cTutorial (null, null);
          if (tut.LoadVT2 (opt.mTut_VT2) == 0) {
            tut.Save (vsNewPthTut, mUI);
            }
          }
        opt.Save (vsNewPthOpt, mUI);
        }
      }

    /// <summary>
    /// Loads the V2 results and writes them in the new format; a non-zero load result leaves no
    /// file behind.
    /// </summary>
    private void ConvertTR2File (string vsOldPth, string vsNewPth)
    {
      cResults_OLD Results = new cResults_OLD ();
      if (Results.LoadVT2 (vsOldPth, 0) == 0) {
        Results.Save (vsNewPth, null, mUI);
        }
      }

    /// <summary>
    /// CreateFromFileVT2 also fills tut, which is saved along with the options. The variant is
    /// reset to None and set only for Train lessons: written for exams, when no training options
    /// were found, or when InputOn is set; oral otherwise.
    /// </summary>
    private void ConvertTU2OrTV2File (string vsOldPth, string vsNewPth, cTrainOpt vTrainOpt)
    {
      cTutorial tut = new cTutorial (null, null);
      cUnitOpt ListOpt = cUnitOpt.CreateFromFileVT2 (mSession, vsOldPth, tut); 
      if (ListOpt != null) {
        ListOpt.meTrainTypeVariant = gM.nTTVariant.None;
        if (ListOpt.meTrainType == gM.nTT.Train) {
          ListOpt.meTrainTypeVariant = (ListOpt.IsExam || vTrainOpt == null || vTrainOpt.InputOn) ? gM.nTTVariant.Train_Written : gM.nTTVariant.Train_Oral;
          }
        ListOpt.Save (mSession, vsNewPth, tut);
        ListOpt.Dispose ();
        }
      }

    /// <summary>
    /// Same load-then-save pattern as the other single-file converters below: the V6 file is
    /// written only when LoadVT2 returns 0.
    /// </summary>
    private void ConvertPC2File (string vsOldPth, string vsNewPth)
    {
      cPrintCardOpt PrintCardOpt = new cPrintCardOpt ();
      if (PrintCardOpt.LoadVT2 (vsOldPth, mUI) == 0) {
        PrintCardOpt.Save (vsNewPth, mUI);
        }
      }

    private void ConvertPL2File (string vsOldPth, string vsNewPth)
    {
      cPrintListOpt PrintListOpt = new cPrintListOpt ();
      if (PrintListOpt.LoadVT2 (vsOldPth, mUI) == 0) {
        PrintListOpt.Save (vsNewPth, mUI);
        }
      }

    /// <summary>
    /// Style files use the same loader as ConvertDefStys, with false as the second argument.
    /// </summary>
    private void ConvertST2File (string vsOldPth, string vsNewPth)
    {
      cStys Stys = new cStys ();
      if (Stys.LoadVT2 (vsOldPth, false) == 0) {
        Stys.Save (vsNewPth, mUI);
        }
      }

    private void ConvertTL2File (string vsOldPth, string vsNewPth)
    {
      cTextImportOpt TextImportOpt = new cTextImportOpt ();
      if (TextImportOpt.LoadVT2 (vsOldPth) == 0) {
        TextImportOpt.Save (vsNewPth, mUI);
        }
      }

    private void ConvertTS2File (string vsOldPth, string vsNewPth)
    {
      cTextExportOpt TextExportOpt = new cTextExportOpt ();
      if (TextExportOpt.LoadVT2 (vsOldPth) == 0) {
        TextExportOpt.Save (vsNewPth, mUI);
        }
      }

    /// <summary>
    /// Like the other Def converters it checks first that the V2 file exists, so an account without
    /// this definition file writes nothing.
    /// </summary>
    private static void ConvertDefLearnSys (string vsOldPth, string vsNewPth)
    {
      if (gIO.FileExists (vsOldPth)) {
        cSystems Systems = new cSystems (gM.nSysType.Learn);
        if (Systems.LoadVT2 (vsOldPth) == 0) {
          Systems.Save (vsNewPth);
          }
        }
      }

    /// <summary>
    /// Gives the caller the loaded options for ConvertDefWinOpt as well as writing the V6 file. It
    /// returns null when the file is missing or its load result is non-zero.
    /// </summary>
    private cTrainOpt ConvertDefTrainOpt (string vsOldPth, string vsNewPth)
    {
      cTrainOpt ret = null;

      // OHNE DIESE PRÜFUNG WÜRDEN DIE DEFAULTDATEIEN IMMER NEU ERSTELLT
      if (gIO.FileExists (vsOldPth)) {
        ret = new cTrainOpt ();
        if (ret.LoadVT2 (vsOldPth, mUI) == 0) {
          ret.Save (vsNewPth, mUI);
          }
        else {
          ret = null;
          }
        }

      return ret;
      }

    /// <summary>
    /// Static because it needs neither mUI nor the session; the V6 file is written only after a
    /// load result of 0.
    /// </summary>
    private static void ConvertDefPrinter (string vsOldPth, string vsNewPth)
    {
      if (gIO.FileExists (vsOldPth)) {
        cPrinter Printer = new cPrinter ();
        if (Printer.LoadVT2 (vsOldPth) == 0) {
          Printer.Save (vsNewPth);
          }
        }
      }

    /// <summary>
    /// The style definition file is read with the same loader and flag as ConvertST2File.
    /// </summary>
    private void ConvertDefStys (string vsOldPth, string vsNewPth)
    {
      if (gIO.FileExists (vsOldPth)) {
        cStys Stys = new cStys ();
        if (Stys.LoadVT2 (vsOldPth, false) == 0) {
          Stys.Save (vsNewPth, mUI);
          }
        }
      }

    private static void ConvertDefTemplate (string vsOldPth, string vsNewPth)
    {
      if (gIO.FileExists (vsOldPth)) {
        cTemplates Templates = new cTemplates ();
        if (Templates.LoadVT2 (vsOldPth) == 0) {
          Templates.Save (vsNewPth);
          }
        }
      }

    private static void ConvertDefTutSys (string vsOldPth, string vsNewPth)
    {
      if (gIO.FileExists (vsOldPth)) {
        cSystems Systems = new cSystems (gM.nSysType.Tut);
        if (Systems.LoadVT2 (vsOldPth) == 0) {
          Systems.Save (vsNewPth);
          }
        }
      }

    /// <summary>
    /// The window options are loaded together with the training options, which may be null when
    /// neither train options file could be loaded.
    /// </summary>
    private void ConvertDefWinOpt (string vsOldPth, string vsNewPth, cTrainOpt vTrainOpt)
    {
      if (gIO.FileExists (vsOldPth)) {
        cWinOpt WinOpt = new cWinOpt ();
        if (WinOpt.LoadVT2 (vsOldPth, vTrainOpt, mUI) == 0) {
          WinOpt.Save (vsNewPth, mUI);
          }
        }
      }

    /// <summary>
    /// The user object here is built from the install info only; CmdConvertDataAccount calls this
    /// for every selected account before any option is checked.
    /// </summary>
    private void ConvertUser (string vsOldPth, string vsNewPth)
    {
      if (gIO.FileExists (vsOldPth)) {
        cUser User = new cUser (gM.mInstallInfo);
        if (User.LoadVT2 (vsOldPth, false, mUI) == 0) {
          User.Save (vsNewPth, mUI);
          }
        }
      }

    /// <summary>
    /// Converts the vocabulary files selected in the UI. vsFile holds display names from
    /// TxtVocDiry_TextChanged, either "name" or "lang: name", relative to msVocDiry. The target
    /// location is personal only when that option is set and the session has a user; otherwise it
    /// is common. Existing targets are collected and reported. Each handled item is unchecked in
    /// the UI whether it was converted or skipped.
    /// </summary>
    public void CmdConvertVoc (string[] vsFile, int viTotalFileCount, cWinOptConvertVT2 vOpt, cConvertStatusUI.UncheckItem vdelUncheckItem, cConvertStatusUI vStatus)
    {
      int iSave = 0;
      int iTotal;
      cVF VF = null;
      StringBuilder sbExisting = new StringBuilder ();
      int iExisting = 0;

      if (!gM.mAccess.Convert_Allow(gM.nVersion.V2, true, mUI)) {
        return;
        }

      // An empty folder and an empty selection get different messages; in both cases nothing else
      // runs.
      if (viTotalFileCount == 0) {
        mUI.MsgBoxWithProgramTitle (mUI.Res(397, "In dem von Ihnen eingestellten Verzeichnis konnten keine V+dateien gefunden werden!"),
          cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
      else if (vsFile == null || vsFile.Length == 0) {
        mUI.MsgBoxWithProgramTitle (mUI.Res(398, "Bitte markieren Sie die V+dateien, die Sie übertragen möchten!"),
          cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
      else {

        mbCancelConvertVoc = false;
        vStatus.Clear ();
        gM.OS.DoEvents (cOS.nDoEventsReason.LongLoopGetCancel);
        vStatus.ProgressVisible = true;

        iTotal = vsFile.Length;

        for (int Z= 0; Z < vsFile.Length; Z++) {
          // The counter shows iSave + 1, the number of files saved so far plus one, over the
          // selection size, e.g. "English: Basics (3 / 10)".
          vStatus.File = vsFile [Z] + " (" + gV.CultStr (iSave + 1) + " / " + gV.CultStr (iTotal) + ")";
          // E.g. "English: Basics" becomes "English" + separator + "Basics", and the source path
          // is msVocDiry plus that plus the V2 suffix.
          string VTP_V2_FileName = gV.SReplace (vsFile [Z], msVOC_FOLDER_FILE_SEP, gIO.DirSep);
          string s_VTP_V2_FilePath = gIO.PthCombine (msVocDiry, VTP_V2_FileName + gM.msSUFFIX_VT (gM.nVersion.V2));

          string V6FilePath = gM.WithSuffixVTCur (VTP_V2_FileName);
          bool bLanguagesWithoutFolderI = false;
          bool bLoadFailed = false;
          cFile.nLocation V6FileLocation;
          // A name without a separator lies directly in the chosen folder, so the file is loaded
          // here to read its folder caption. E.g. "Basics" with caption "English" becomes
          // "English\Basics" with the current suffix.
          if (!gV.StrContains (V6FilePath, gIO.DirSepChar)) {
            VF = gM.Data.CreateVF ();
            if (VF.LoadVT2 (s_VTP_V2_FilePath, true, gM.mInstallInfo.TempDiry(mSession.mUser), mSession.mUser, mUI, gM.mLangInfos, vStatus.mProgress, gV.nTriState.UseDefault) != 0) {
              bLoadFailed = true;
              }
            else {
              // Marks that VF already holds the loaded file, so it is not loaded a second time
              // further down.
              bLanguagesWithoutFolderI = true;
              V6FilePath = gIO.PthCombine (VF.Folder.Caption, V6FilePath);
              }
            }

          if (!bLoadFailed) {
            V6FileLocation = (vOpt.mbVocPrivateVF && mSession.mUser != null) ? cFile.nLocation.Personal : cFile.nLocation.Common;
            // The relative path is placed under the voc folder of the chosen location; for the
            // personal location that folder belongs to the session's user.
            V6FilePath = gIO.PthCombine (gM.mInstallInfo.Diry(V6FileLocation, cFile.nFolder.Voc, mSession.mUser), V6FilePath);
            // Existing targets are listed and skipped; a file loaded early only for its caption is
            // then just disposed below.
            if (gIO.FileExists (V6FilePath)) {
              if (iExisting > 0) {
                sbExisting.Append (", ");
                }
              iExisting++;
              sbExisting.Append (VTP_V2_FileName);
              }
            else {
              if (!bLanguagesWithoutFolderI) {
                VF = gM.Data.CreateVF ();
                if (VF.LoadVT2 (s_VTP_V2_FilePath, true, gM.mInstallInfo.TempDiry(mSession.mUser), mSession.mUser, mUI, gM.mLangInfos, vStatus.mProgress, gV.nTriState.UseDefault) != 0) {
                  bLoadFailed = true;
                  }
                }
              if (!bLoadFailed) {
                if (vOpt.mbRemoveOldAudPhoVF) {
                  VF.RemoveOldAudPho (true, true, null, vStatus.mProgress, null);
                  }
                // The language subfolder may not exist yet at the target location, so it is
                // created before saving.
                gIO.CreateDiryForPth (V6FilePath);

                VF.Save (V6FileLocation, V6FilePath, mSession.mUser, mUI, false, false);
                mSession.DirChanged (false);
                iSave++;
                if (mSession.mUser != null) {
                  mSession.mUser.miConvertFiles++;
                  mSession.mUser.miConvertVocs += VF.VocCount;
                  }
                }
              }
            }
          // The callback runs for converted, skipped and failed items alike, so the list keeps
          // only unhandled entries checked.
          if (vdelUncheckItem != null) {
            vdelUncheckItem (vsFile [Z]);
            }
          if (VF != null) {
            VF.Dispose ();
            }
          // Cancel is checked after the current file is finished and cleaned up, so a file is
          // never left half saved by this loop.
          if (mbCancelConvertVoc) {
            break;
            }
          }

        vStatus.mProgress.Value = 100;
        vStatus.Clear ();
        vStatus.ProgressVisible = false;

        if (iExisting > 0) {
          ShowExistingMsg (iExisting, sbExisting.ToString ());
          }

        // The success message appears only if at least one file was saved; a cancel note is added
        // to it when the run was stopped.
        if (iSave > 0) {
          string s;
          if (iSave == 1) {
            s = mUI.Res(400, "1 V+datei wurde erfolgreich übertragen.");
            }
          else {
            s = gV.Tx (mUI.Res(401, "~1 V+dateien wurden erfolgreich übertragen."), new string [] { gV.CultStr (iSave)});
            }

          if (mbCancelConvertVoc) {
            s += "\r\n\r\n" + mUI.Res(8810, "Die Übertragung der V+dateien wurde abgebrochen.");
            }
          gM.OS.MsgBox (s, gV.Tx (mUI.Res(6993, "V+dateien aus Version ~1 importieren"), new string[] { cInstallInfo.MainVersionString (gM.nVersion.V2) }),
            cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
          }
        }
      }

    /// <summary>
    /// Recognises a V2 installation by its marker file at main folder, data folder, cfg folder and
    /// the Strings_OLD file name. In that case it builds mInstallInfoSource and lists the account
    /// folder names under its user folder. From the menu it also looks for a V2 voc subfolder, or
    /// failing that for loose V2 vocabulary files in the main folder. It returns null when the
    /// folder does not exist or an exception occurs.
    /// </summary>
    public cConvert.cMainDiryChangedResult TxtMainDiry_TextChanged (string vsNewDiry)
      {
      if (!gIO.DiryExists (vsNewDiry)) {
        return null;
        }
      try {
        // Stored before detection, so msMainDiry always follows the latest existing folder, even
        // when no V2 data is found there.
        msMainDiry = gIO.WithDirSep (vsNewDiry);

        bool bWasFoundAsV2DataMediaFolder = false;
        List<string> lDataAccount = new List<string> ();
        if (gIO.FileExists (msMainDiry + cInstallInfo.FolderNameData (gM.nVersion.V2) + gIO.DirSep + cInstallInfo.FolderNameCfg (gM.nVersion.V2) + gIO.DirSep + cFile.FileName (gM.nVersion.V2, cFile.nType.Strings_OLD))) {
          bWasFoundAsV2DataMediaFolder = true;
          mInstallInfoSource = new cInstallInfo (msMainDiry, false, gM.nVersion.V2, false, false, true, "");
          if (gIO.DiryExists (mInstallInfoSource.msDiryUser)) {
            string sDiryI;
            // Only the folder names are kept, e.g. "...\User\acc1" gives "acc1"; CmdConvertData
            // later rebuilds each path from msDiryUser.
            foreach (string sDiryJ in Directory.GetDirectories (mInstallInfoSource.msDiryUser)) {
              sDiryI = gIO.FolderOfDiry (sDiryJ);
              lDataAccount.Add (sDiryI);
              }
            }
          }
        bool bVocWasFoundAsV2LearnFolder = false;
        gV.nTriState bVocWasFoundAsV2LearnFolder_MaybeDataDiry = gV.nTriState.UseDefault;
        string bVocWasFoundAsV2LearnFolderDiry = "";
        if (mbCall_FromMenu) {
          if (gIO.DiryExists (gIO.DiryCombine (msMainDiry, cInstallInfo.FolderNameVoc (gM.nVersion.V2)))) {
            bVocWasFoundAsV2LearnFolder = true;
            bVocWasFoundAsV2LearnFolderDiry = gIO.DiryCombine (msMainDiry, cInstallInfo.FolderNameVoc (gM.nVersion.V2));
            // Only the voc-subfolder case marks the main folder as possibly a data folder; loose
            // files leave the tri-state at UseDefault.
            bVocWasFoundAsV2LearnFolder_MaybeDataDiry = gV.nTriState.True;
            }
          else if (
            gIO.FileExists (msMainDiry, "*" + gM.msSUFFIX_VT (gM.nVersion.V2))) {
            bVocWasFoundAsV2LearnFolder = true;
            bVocWasFoundAsV2LearnFolderDiry = msMainDiry;
            }
          }
        cConvert.cMainDiryChangedResult ret = new cConvert.cMainDiryChangedResult (mbCall_FromMenu,
          lDataAccount.ToArray (),
          bWasFoundAsV2DataMediaFolder,
          bVocWasFoundAsV2LearnFolder,
          bVocWasFoundAsV2LearnFolder_MaybeDataDiry,
          bVocWasFoundAsV2LearnFolderDiry);
        return ret;
        }
      catch (Exception e) {
        gM.ErrorMsgDev(e);
        return null;
        }
      }

    /// <summary>
    /// Lists the V2 vocabulary files of the chosen folder, all checked. When the folder itself has
    /// the V2 voc folder name (compared case-insensitively), the files of each language subfolder
    /// are listed as "lang: name" too. The tri-state result is True when the surrounding main
    /// folder holds the V2 marker file, False when it sits inside a V2 user folder, and UseDefault
    /// otherwise.
    /// </summary>
    public cConvert.cVocDiryChangedResult TxtVocDiry_TextChanged (string vsNewDiry)
      {
      try {

        if (!gIO.DiryExists (vsNewDiry)) {
          return null;
          }
        else {

          cCheckedList<string> Add = new cCheckedList<string>(-1);
          msVocDiry = gIO.WithDirSep (vsNewDiry);

          string[] saFile = gIO.SecureGetFiles (msVocDiry, "*" + gM.msSUFFIX_VT (gM.nVersion.V2), false);
          if (saFile != null) {
            foreach (string sFile in saFile) {
              Add.AddItem (gIO.NoExtension (gIO.FileOf (sFile), gM.msSUFFIX_VT (gM.nVersion.V2)), true);
              }
            }

          string sNewDataDiry = null;

          // ToUpper on both sides makes the folder name check independent of case, e.g. "voc"
          // matches "VOC".
          if (gIO.FolderOfDiry (msVocDiry).ToUpper () == cInstallInfo.FolderNameVoc (gM.nVersion.V2).ToUpper ()) {
            // [i] Convert single language learn folders
            sNewDataDiry = msVocDiry;
            if (gIO.DiryExists (msVocDiry)) {
              string[] saDiry = Directory.GetDirectories (msVocDiry);
              foreach (string sOldSubDiry in saDiry) {
                string sDiry = gIO.FolderOfDiry (sOldSubDiry);
                saFile = gIO.SecureGetFiles (sOldSubDiry, "*" + gM.msSUFFIX_VT (gM.nVersion.V2), false);
                if (saFile != null && saFile.Length > 0) {
                  foreach (string sOldPth in saFile) {
                    // The V6 suffix is used to look for an existing converted copy for this
                    // language in the installed and common voc folders.
                    string sV6File = gIO.ChangeExtension (gIO.FileOf (sOldPth), gM.msSUFFIX_VT (gM.nVersion.V2), gM.msSUFFIX_VT (gM.nVersion.V6));
                    bool bExists = (gIO.FileExists (gM.mInstallInfo.DiryInstalledVoc (sDiry), sV6File)
                      || gIO.FileExists (gM.mInstallInfo.DiryCommonVoc (sDiry), sV6File));
                    // Language files that already have a V6 counterpart are listed unchecked, so
                    // they are not selected by default.
                    Add.AddItem (sDiry + msVOC_FOLDER_FILE_SEP + gIO.NoExtension (gIO.FileOf (sOldPth), gM.msSUFFIX_VT (gM.nVersion.V2)), !bExists);
                    }
                  }
                }
              }
            }
          else {
            // [i] Convert only single LearnLG folder
            sNewDataDiry = gIO.ParentDiry (msVocDiry);
            }

          gV.nTriState bVocWasFoundAsV2LearnDataFolder = gV.nTriState.UseDefault;
          if (gIO.FolderOfDiry (sNewDataDiry).ToUpper () == cInstallInfo.FolderNameVoc (gM.nVersion.V2).ToUpper ()
            && gIO.DiryExists (sNewDataDiry)) {
            // Moving one level up from the voc folder reaches the candidate main folder, e.g.
            // "X\Voc" gives "X", where the marker file is checked.
            sNewDataDiry = gIO.ParentDiry (sNewDataDiry);

            if (gIO.FileExists (gIO.DiryCombine (gIO.DiryCombine (sNewDataDiry, cInstallInfo.FolderNameData (gM.nVersion.V2)), cInstallInfo.FolderNameCfg (gM.nVersion.V2)), cFile.FileName (gM.nVersion.V2, cFile.nType.Strings_OLD))) {
              // [i] That's a past VT2 data folder
              bVocWasFoundAsV2LearnDataFolder = gV.nTriState.True;
              }
            else {
              // [i] Look if in in an user folder
              if (gIO.FolderOfDiry (gIO.ParentDiry (sNewDataDiry)).ToUpper () == cInstallInfo.FolderNameUser (gM.nVersion.V2).ToUpper ()) {
                bVocWasFoundAsV2LearnDataFolder = gV.nTriState.False;
                }
              }
            }

          return new cConvert.cVocDiryChangedResult(Add, bVocWasFoundAsV2LearnDataFolder);
          }
        }
      catch (Exception e) {
        gM.ErrorMsgDev(e);
        return null;
        }
      }

    /// <summary>
    /// Carries the from-menu flag into PrepareShow. The constructor and the setter are not public,
    /// so callers outside the assembly cannot create or change it.
    /// </summary>
    public class cShowArgs
    {
      internal bool mbFromMenu {
        get;
        private set;
        }

      internal cShowArgs (bool vbFromMenu)
        {
        mbFromMenu = vbFromMenu;
        }
      }
    }
  }
