/*
 * Moves the data of a V3 installation into the current installation: each old file is loaded with
 * a V3 version argument and saved again in the current format. The dialog first calls
 * TxtMainDiry_TextChanged and TxtVocDiry_TextChanged. They store the source installation and the
 * chosen voc folder in fields, and they return what they found for display. CmdConvertData then
 * works through fixed groups of installed, public and per-account data, handing them to
 * ConvertVocFolder, ConvertDataFiles, the per-type Convert helpers and plain folder copies.
 * CmdConvertVoc converts only a list of voc files the user picked. Both commands share cancel
 * flags, which the Cancel methods set and the loops read between files, and neither converts a
 * file whose target already exists.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Dictionary;
using Vok.Core.Editing;
using Vok.Core.Export.Audio;
using Vok.Core.Export.MedColl;
using Vok.Core.Export.Printing;
using Vok.Core.Export.Text;
using Vok.Core.Export.Voc;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Settings;
using Vok.Core.Tools;
using Vok.Core.Tutorial;
using Vok.Core.Training;
using Vok.Core.Training.Puzzle;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.Upgrade
{
public class uConvertVT3
{
    #region Fields

    /// <summary>
    /// Session whose user, when there is one, gets its convert counters raised, and whose
    /// DirChanged is called after each voc file is saved.
    /// </summary>
    cSession mSession;
    cUI mUI;
    const gM.nVersion meVSource = gM.nVersion.V3;

    /// <summary>
    /// Read only by TxtMainDiry_TextChanged: the search for an old voc folder runs only when this
    /// is true.
    /// </summary>
    bool mbCall_FromMenu;      // Set by PrepareShow

    //Data source, to be copied from
    const string msVOC_FOLDER_FILE_SEP = ": ";
    /// <summary>
    /// Source installation. It is set only when TxtMainDiry_TextChanged finds a V3 installation,
    /// and it keeps its last value when a later folder is not one. CmdConvertData and
    /// CmdConvertDataAccount read it without a null check, so a successful folder check must come
    /// first. CmdConvertVoc treats null as a personal voc location.
    /// </summary>
    cInstallInfo mInstallInfoSource;
    string msMainDiry;      // Directories may have to be retrieved repeatedly from controls (TextBox). Cache them.
    /// <summary>
    /// Voc folder with a trailing separator, set by TxtVocDiry_TextChanged. CmdConvertVoc joins the
    /// selected names to it to find each old file.
    /// </summary>
    string msVocDiry;
    /// <summary>
    /// Cancel flag for CmdConvertData and everything it calls. It is reset at the start of the
    /// command and read between files and between stages, so a cancel takes effect only after the
    /// current file.
    /// </summary>
    bool mbCancelConvertData;
    /// <summary>
    /// Cancel flag for CmdConvertVoc. It is reset at the start of the command and read once each
    /// selected file has been handled.
    /// </summary>
    bool mbCancelConvertVoc;

    #endregion Fields



    #region Construction and Use

    /// <summary>
    /// Takes the UI from the session once. The session itself is kept for the user counters and for
    /// DirChanged.
    /// </summary>
    public uConvertVT3(cSession vSession)
    {
        mSession = vSession;
        mUI = mSession.mUI;
    }

    public void New2()
    {
    }


    #region Preparation

    /// <summary>
    /// Carries the single flag that PrepareShow copies into mbCall_FromMenu. The setter is private,
    /// so the value is fixed once the object is built.
    /// </summary>
    public class cShowArgs
    {
        internal bool mbFromMenu
        {
            get;
            private set;
        }


        internal cShowArgs(bool vbFromMenu)
        {
            mbFromMenu = vbFromMenu;
        }
    }


    /// <summary>
    /// Must run before TxtMainDiry_TextChanged, because that method searches for an old voc folder
    /// only when this flag is true.
    /// </summary>
    public void PrepareShow(uConvertVT3.cShowArgs vArgs)
    {
        mbCall_FromMenu = vArgs.mbFromMenu;
    }
    #endregion Preparation

    /// <summary>
    /// When the standard V3 folder is empty or does not exist, this falls back to the root of drive
    /// c followed by the directory separator. Callers therefore always get a folder string.
    /// </summary>
    public static string ExpectedDiry()
    {   // StandardInstallDiry is inv.sen.
        string sDiry = cInstallInfo.StandardInstallDiry(gM.nVersion.V3);
        if (gV.StrHasContent(sDiry) && gIO.DiryExists(sDiry))
            return sDiry;
        else
            return "c:" + gIO.DirSep;
    }


    /// <summary>
    /// Only raises the flag. CmdConvertVoc stops after the file it is handling, and files already
    /// saved stay in place.
    /// </summary>
    public void CancelConvertVoc2()
    {
        mbCancelConvertVoc = true;
    }


    /// <summary>
    /// Only raises the flag. CmdConvertData and its helpers stop at their next check, so a folder
    /// may be left partly converted.
    /// </summary>
    public void CancelConvertData2()
    {
        mbCancelConvertData = true;
    }


    #endregion Construction and Use



    #region Processing

    /// <summary>
    /// Runs only when access allows converting V3 data. Each stage needs its option flag and no
    /// cancel so far. The order is: installed voc, installed media, installed dictionaries and
    /// speech-recognizer data, public voc, public media, public settings with sets and data
    /// folders, then every account in vsAccount. A single closing message reports either a cancel
    /// or the end of the run.
    /// </summary>
    public void CmdConvertData(string[] vsAccount, cWinOptConvertVT3 vOpt, cConvertStatusUI vStatus)
    {
        if (!gM.mAccess.AllowsConvertData(gM.nVersion.V3, true, mUI))
            return;

        gM.OS.CursorSetHourglass();
        mbCancelConvertData = false;
        vStatus.Clear();
        gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);

        // Voc files shipped with V3, as paths relative to the voc folder. The loop below adds the
        // V3 voc suffix so that the entries match the folder-and-file paths that ConvertVocFolder
        // filters on.
        string[] sVTDemo = {// relative to Mainfolder/V3\
                           @"Demo\Business English",
                           "Demo\\Englisch",
                           "Demo\\Französisch",
                           "Demo\\Griechisch",
                           "Demo\\Hebräisch",
                           "Demo\\Italienisch",
                           "Demo\\Latein",
                           "Demo\\Spanisch",
                           @"Englisch\Business English",
                           @"Englisch\Der Business-English-Kurs",
                           @"Englisch\Der Englisch-Kurs",
                           @"Englisch\Grundwortschatz",
                           @"Englisch\Kurs 1 Englisch Unit 1",
                           @"Englisch\Kurs 1 Englisch Unit 2",
                           @"Englisch\Kurs 1 Englisch Unit 3",
                           @"Englisch\Network",
                           @"Englisch\Redensarten",
                           @"Französisch\Couleurs de France",
                           @"Französisch\Der Französisch-Kurs",
                           @"Französisch\Grundwortschatz",
                           @"Griechisch\Rehkopf",
                           @"Hebräisch\Stähli",
                           @"Italienisch\Allora, andiamo!",
                           @"Italienisch\Der Italienisch-Kurs",
                           @"Italienisch\Grundwortschatz",
                           @"Latein\Compendium Vocabulorum",
                           @"Spanisch\Der Spanisch-Kurs",
                           @"Spanisch\El Nuevo Curso",
                           @"Spanisch\Grundwortschatz"
        };
        // Shipped colour files. They are excluded from the config conversion only when the source
        // and current colour folders coincide.
        string[] sVTColors = {// relative to MainFolder/V3/Data/Config
                             cFile.FileName(gM.nVersion.V3, cFile.nType.Colors_Win_WELRONOR),
                             cFile.FileName(gM.nVersion.V3, cFile.nType.Colors_Win_Theo)
        };
        // MIDI files that are left out of the Mid folder copy when the source and current Mid
        // folders coincide.
        string[] sMidDemo = {// relative to MainFolder/Mid
                            "Br_1191.mid",
                            "Br_1192.mid",
                            "Br_S2.mid",
                            "Bth_S902.mid",
                            "Deb_E11.mid",
                            "Deb_Ep1.mid",
                            "Deb_Im1.mid",
                            "Deb_Im6.mid",
                            "Deb_lpql.mid",
                            "Deb_P24.mid",
                            "Deb_P25.mid",
                            "Deb_PLP2.mid",
                            "Deb_PS1.mid",
                            "Deb_PS2.mid",
                            "Dv_Q1.mid",
                            "Fau_Bc12.mid",
                            "Fau_Bc4.mid",
                            "Fau_Bc8.mid",
                            "Fau_Dol1.mid",
                            "Fau_N4.mid",
                            "Fau_Pr3.mid",
                            "Fau_Pr4.mid",
                            "Haydn_V.mid",
                            "Jan_Pf2.mid",
                            "Schub_I2.mid",
                            "Schu_NS4.mid",
                            "Schu_S22.mid",
                            "Skr_E811.mid",
                            "Sk_E424.mid",
                            "Sk_P111.mid",
                            "Sk_P371.mid",
                            "TL_E12.mid"
        };
        // Picture files that are left out of the Pic folder copy when the source and current Pic
        // folders coincide.
        string[] sPicDemo = {// relative to main folder/Pic
                            "Banner.jpg",
                            "Banner-A.jpg",
                            "Logo.gif",
                            "Title.jpg",
                            "Logo-A.gif",
                            "Title-A.jpg",
                            "Title-Bu.jpg",
                            "Title-En.jpg",
                            "Title-Fr.jpg",
                            "Title-It.jpg",
                            "Title-Sp.jpg"
        };
        // Sty files that are left out of the public sty conversion when the source and current
        // Data_Sty folders coincide.
        string[] sStyToImport = {
                                "Griechisch" + gM.msSUFFIX_ST(gM.nVersion.V3),
                                "Hebräisch" + gM.msSUFFIX_ST(gM.nVersion.V3)
        };
        // Wav files that are left out of the Wav folder copy when the source and current Wav
        // folders coincide.
        string[] sWavDemo = {// relative to Mainfolder/Wav
                            "Gong_Chimes.wav",
                            "Gong_Ding.wav",
                            "Sound_Error.wav",
                            "Sound_Exam.wav"
        };

        int i;
        // Example: "Demo\\Englisch" becomes "Demo\\Englisch" followed by the V3 voc suffix. That
        // is the same form ConvertVocFolder builds from the subfolder name and the file name.
        for (i = 0; i <= sVTDemo.Length - 1; i++)
            sVTDemo[i] = sVTDemo[i] + gM.msSUFFIX_VT(gM.nVersion.V3);

        // Installed Voc (relative to MainFolder/Voc)
        if (vOpt.mbInstalledVF)
        {
            vStatus.Task = mUI.Res(7040, "Mitgelieferte V+dateien");
            vStatus.PicVisible = true;
            // None lets every voc file through. The mode switches to ExcludeList with the demo
            // list only when the source and current voc folders coincide.
            gIO.nFileListMode veFileMode = gIO.nFileListMode.None;
            string[] sIgnoreList = null;
            if (!mInstallInfoSource.DirysDiffer(cFile.nFolder.Voc))
            {  // Wenn mitgelieferte V-Dateien in der Anwendung enthalten sind, kopiere nur Extra-Dateien
                veFileMode = gIO.nFileListMode.ExcludeList;
                sIgnoreList = sVTDemo;
            }
            // Installed voc is written to the common voc folder of the current installation, with
            // no user object.
            ConvertVocFolder(mInstallInfoSource.DiryInstalled(cFile.nFolder.Voc), cFile.nLocation.Common, gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc), null, vStatus, veFileMode, sIgnoreList);
            vStatus.PicVisible = false;
        }

        // Installed Media and Data
        if (!mbCancelConvertData)
        {
            if (vOpt.mbInstalledMedia)
            {   // Meist nur Audio-De-W-V3Th
                vStatus.Task = mUI.Res(7041, "Mitgelieferte Media-Dateien");
                // Index files are handled first, then data files. The last argument decides copy
                // or move, but only ConvertMediaData uses it. Each index file gets a new name
                // derived from its old one by ConvertMedCollFileName.
                ConvertDataFiles(mInstallInfoSource.DiryInstalled(cFile.nFolder.Media), gM.mInstallInfo.DiryCommon(cFile.nFolder.Media), gM.msSUFFIX_MI(gM.nVersion.V3), gM.msSUFFIX_MI(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, vOpt.miInstalledMediaAction == 0);
                ConvertDataFiles(mInstallInfoSource.DiryInstalled(cFile.nFolder.Media), gM.mInstallInfo.DiryCommon(cFile.nFolder.Media), gM.msSUFFIX_MD(gM.nVersion.V3), gM.msSUFFIX_MD(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, vOpt.miInstalledMediaAction == 0);
                // Reloads the media collections so that the ones just written are indexed before
                // the later stages run.
                gM.mInstallInfo.LoadMediaColls();   // Actualize index of supplied media
            }
            if (!mbCancelConvertData)
            {
                if (vOpt.mbInstalledData)
                {
                    vStatus.Task = mUI.Res(7042, "Mitgelieferte Dateien: Wörterbücher");

                    // When the installed dictionary folder is not writable, it is passed on as the
                    // user-side folder, and the common dictionary folder becomes the common target
                    // instead.
                    string sDiryCommon = gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Dic);
                    string sDiryUser = "";
                    if (!gIO.HasWriteAccessToDiry(sDiryCommon))
                    {
                        sDiryUser = sDiryCommon;
                        sDiryCommon = gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Dic);
                    }
                    cDicts.CopyFromV2OrV3(mInstallInfoSource.DiryInstalled(cFile.nFolder.Data_Dic), sDiryCommon, sDiryUser, mUI, vStatus.LabelSetText, vStatus.StatusWithoutFile);

                    // Speech-recognizer data is copied only under this skin flag, and only when
                    // the installed target folder is writable.
                    if (gM.Skin.V4To6)
                    {   // Hapi
                        string sDiryTarget = gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Hapi);
                        if (gIO.HasWriteAccessToDiry(sDiryTarget))
                        {
                            vStatus.Task = mUI.Res(7043, "Mitgelieferte Dateien: Spracherkenner");
                            gIO.FolderCopy(mInstallInfoSource.DiryInstalled(cFile.nFolder.Data_Hapi), sDiryTarget, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
                        }
                    }
                }

                // Common Voc (relative to MainFolder/Voc)
                if (vOpt.mbPublicVF)
                {
                    vStatus.Task = mUI.Res(7044, "Öffentliche V+dateien");
                    string[] sIgnoreList = null;
                    if (!mInstallInfoSource.DirysDiffer(cFile.nFolder.Voc))
                    {  // Wenn davon auszugehen ist, dass sich mitgelieferte V-Dateien im Verzeichnis befinden, kopiere nur Extra-Dateien
                        sIgnoreList = sVTDemo;
                    }
                    vStatus.PicVisible = true;
                    // Unlike the installed stage, the mode here is always ExcludeList. The demo
                    // list is supplied only when the voc folders coincide; otherwise the list
                    // stays null.
                    ConvertVocFolder(mInstallInfoSource.DiryCommon(cFile.nFolder.Voc), cFile.nLocation.Common, gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc), null, vStatus, gIO.nFileListMode.ExcludeList, sIgnoreList);
                    vStatus.PicVisible = false;
                }

                if (!mbCancelConvertData)
                {
                    if (vOpt.mbPublicMedia)
                    {
                        vStatus.Task = mUI.Res(7045, "Öffentliche Media-Dateien");
                        string[] sIgnoreList = null;
                        if (!mInstallInfoSource.DirysDiffer(cFile.nFolder.Media))
                        {  // Wenn davon auszugehen ist, dass sich mitgelieferte Media-Dateien im Verzeichnis befinden, kopiere nur Extra-Dateien
                            // Wildcard patterns for all V3 index and data files. When the media
                            // folders coincide, only the other files are copied, because the
                            // collections were already converted in the installed stage.
                            sIgnoreList = new[] {
                                               gIO.WithExtension("*", gM.msSUFFIX_MI(gM.nVersion.V3)),
                                               gIO.WithExtension("*", gM.msSUFFIX_MD(gM.nVersion.V3))
                            };
                        }
                        // Copy or move follows miPublicMediaAction, in the same way the installed
                        // stage follows miInstalledMediaAction.
                        gIO.FolderCopy(mInstallInfoSource.DiryCommon(cFile.nFolder.Media), gM.mInstallInfo.DiryCommon(cFile.nFolder.Media), true, vOpt.miPublicMediaAction == 0, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile, false, gIO.nFileListMode.ExcludeList, sIgnoreList);
                    }

                    if (!mbCancelConvertData)
                    {
                        // Common Data (relative to MainFolder/Data) (copy all, because Sets, TermStyles etc. may be new)
                        // Mid
                        // Pic
                        // sty
                        // wav
                        if (vOpt.mbPublicData)
                        {
                            vStatus.Task = mUI.Res(7046, "Öffentliche Einstellungen");
                            string[] sIgnoreList = null;
                            // The colour exclusion depends on the folder of the colour file type,
                            // not directly on Data_Cfg.
                            if (!mInstallInfoSource.DirysDiffer(cFile.Folder(gM.nVersion.V3, cFile.nType.Colors_)))
                            {  // Wenn davon auszugehen ist, dass sich mitgelieferte Config-Dateien im Verzeichnis befinden, kopiere nur Extra-Dateien
                                sIgnoreList = sVTColors;
                            }
                            // Data: Config
                            ConvertDataFiles(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Cfg), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Cfg), gM.msSUFFIX_DT(gM.nVersion.V3), gM.msSUFFIX_DT(gM.nVersion.V6), cFile.FileName(gM.nVersion.V3, cFile.nType.Colors_), cFile.FileName(gM.nVersion.V6, cFile.nType.Colors_), vStatus, gIO.nFileListMode.ExcludeList, sIgnoreList);
                            // Each of these converts one settings file from the common location of
                            // the source to the same file type in the current installation. This
                            // happens only when the source exists and loads with the result OK.
                            ConvertFileTocStyles(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TocStyles, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TocStyles, (cUser)null, false));
                            ConvertFileLangInfos(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.LangInfo, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.LangInfo, (cUser)null, false));
                            ConvertFilePuzzleChars(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.PuzzleChars, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.PuzzleChars, (cUser)null, false));
                            ConvertFileSpellWrong(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.SpellWrong, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.SpellWrong, (cUser)null, false));
                            ConvertFileTrainDef(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TrainDef, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TrainDef, (cUser)null, false));
                            ConvertFileTutor(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Tutor, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Tutor, (cUser)null, false));
                            ConvertFilePrinter(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Printer, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Printer, (cUser)null, false));
                            ConvertFileStys(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Stys, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Stys, (cUser)null, false));
                            ConvertFileTemplate(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Templates, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Templates, (cUser)null, false));
                            ConvertFileSystemsLearn(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Systems_Learn, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Systems_Learn, (cUser)null, false));
                            ConvertFileSystemsTut(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.Systems_Tut, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.Systems_Tut, (cUser)null, false));
                            // Both training option variants go through the same converter, each
                            // from and to its own file type.
                            ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TrainOpt_Theo, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TrainOpt_Theo, (cUser)null, false));
                            ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.TrainOpt_WELRONOR, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.TrainOpt_WELRONOR, (cUser)null, false));
                            ConvertFileWinOpt(mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.WinOpt, (cUser)null, false), gM.mInstallInfo.File(cFile.nLocation.Common, cFile.nType.WinOpt, (cUser)null, false));
                            // Data: Sets
                            vStatus.PicVisible = true;
                            // zuerst korrigieren...
                            for (short si = 0; si <= 13; si++)
                            {
                                // Casts each index from 0 to 13 to a set type, so every set type
                                // in that range is converted under its own prefix filter. The
                                // target keeps the same prefix.
                                cFileList.nType eDiTo = (cFileList.nType)si;
                                ConvertDataFiles(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Set), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Set), gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), cInstallInfo.FilePrefix(eDiTo), cInstallInfo.FilePrefix(eDiTo), vStatus, gIO.nFileListMode.None, null);
                            }
                            // The old separate folders hold set files without a type prefix. An
                            // empty source prefix matches every set file there, and the target
                            // name gets the type prefix. Example: a set file "A" in the old
                            // print-card folder is named with the print-card prefix followed by
                            // "A" and the current set suffix.
                            ConvertDataFiles(mInstallInfoSource.msDiryCommonDataPrC_OLD, gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Set), gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.PrintCard), vStatus, gIO.nFileListMode.None, null);
                            ConvertDataFiles(mInstallInfoSource.msDiryCommonDataPrL_OLD, gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Set), gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.PrintList), vStatus, gIO.nFileListMode.None, null);
                            ConvertDataFiles(mInstallInfoSource.msDiryCommonDataTxL_OLD, gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Set), gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.ImportText), vStatus, gIO.nFileListMode.None, null);
                            ConvertDataFiles(mInstallInfoSource.msDiryCommonDataTxS_OLD, gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Set), gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.ExportText), vStatus, gIO.nFileListMode.None, null);
                            // dann diri kopieren...
                            string[] sIgnoreList_Sty = null;
                            if (!mInstallInfoSource.DirysDiffer(cFile.nFolder.Data_Sty))
                            {  // Wenn mitgelieferte sty-Dateien in der Anwendung enthalten sind, kopiere nur Extra-Dateien
                                sIgnoreList_Sty = sStyToImport;
                            }
                            // Data: Sty
                            ConvertDataFiles(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Sty), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Sty), gM.msSUFFIX_ST(gM.nVersion.V3), gM.msSUFFIX_ST(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.ExcludeList, sIgnoreList_Sty);
                            vStatus.PicVisible = false;
                            // Mid, Pic, Wav
                            string[] sIgnoreList_Mid = null;
                            if (!mInstallInfoSource.DirysDiffer(cFile.nFolder.Data_Mid))
                            {  // Wenn mitgelieferte Dateien in der Anwendung enthalten sind, kopiere nur Extra-Dateien
                                sIgnoreList_Mid = sMidDemo;
                            }
                            string[] sIgnoreList_Pic = null;
                            if (!mInstallInfoSource.DirysDiffer(cFile.nFolder.Data_Pic))
                            {  // Wenn mitgelieferte Dateien in der Anwendung enthalten sind, kopiere nur Extra-Dateien
                                sIgnoreList_Pic = sPicDemo;
                            }
                            string[] sIgnoreList_Wav = null;
                            if (!mInstallInfoSource.DirysDiffer(cFile.nFolder.Data_Wav))
                            {  // Wenn mitgelieferte Dateien in der Anwendung enthalten sind, kopiere nur Extra-Dateien
                                sIgnoreList_Wav = sWavDemo;
                            }
                            // Mid, picture and wav files are copied unchanged. NeverOverwrite is
                            // passed for the target, and the demo lists apply only when the
                            // folders coincide.
                            gIO.FolderCopy(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Mid), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Mid), false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile, false, gIO.nFileListMode.ExcludeList, sIgnoreList_Mid);
                            gIO.FolderCopy(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Pic), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Pic), false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile, false, gIO.nFileListMode.ExcludeList, sIgnoreList_Pic);
                            gIO.FolderCopy(mInstallInfoSource.DiryCommon(cFile.nFolder.Data_Wav), gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Wav), false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile, false, gIO.nFileListMode.ExcludeList, sIgnoreList_Wav);
                        }

                        // User data
                        if (!mbCancelConvertData && vsAccount != null && vsAccount.Length > 0)
                        {
                            for (i = 0; i <= vsAccount.Length - 1; i++)
                            {
                                CmdConvertDataAccount(vsAccount[i], vOpt, vStatus);
                                if (mbCancelConvertData)
                                    break;  // for
                            }
                        }
                    }
                }
            }
        }

        // Clean up
        gM.OS.CursorSetDefault();

        // End
        if (mbCancelConvertData)
            mUI.MsgBoxWithProgramTitle(mUI.Res(8811, "Die Übertragung der Daten wurde abgebrochen."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        else
            mUI.MsgBoxWithProgramTitle(mUI.Res(7054, "Übertragung der Daten beendet."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    }


    /// <summary>
    /// Converts one account. The order is: the user file, then private voc, media, settings and
    /// training data, each stage behind its option flag. Cancel is checked between the stages that
    /// follow the voc stage.
    /// </summary>
    void CmdConvertDataAccount(string vsIAccount, cWinOptConvertVT3 vOpt, cConvertStatusUI vStatus)
    {
        string sTaskPrefix = gV.Tx(mUI.Res(7047, "Anwender ~1:"), vsIAccount) + " ";

        // Two user objects with the same shortcut resolve that account's folders in the source
        // installation and in the current installation.
        cUser userSource = new cUser(mInstallInfoSource);
        userSource.Shortcut = vsIAccount;
        cUser userDest = new cUser(gM.mInstallInfo);
        userDest.Shortcut = vsIAccount;
        // The user file is converted for every account, whatever options are set.
        ConvertUser(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.User, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.User, userDest, false));

        if (vOpt.mbPrivateVF)
        {   // UserDo Voc -> Voc

            // A current user object is loaded only when its data file already exists.
            // ConvertVocFolder passes it to every voc load and save, and it is saved again
            // afterwards.
            cUser user = null;
            if (gIO.FileExists(cUser.DataPth(gM.mInstallInfo, vsIAccount)))
                user = new cUser(gM.mInstallInfo, vsIAccount, false, mUI);
            vStatus.Task = sTaskPrefix + mUI.Res(7048, "V+dateien");
            vStatus.PicVisible = true;
            // The source path is built with DiryCombine plus a trailing separator. The target is
            // built by appending the current voc folder name to the account's main folder.
            ConvertVocFolder(gIO.WithDirSep(gIO.DiryCombine(userSource.msDiryMain, cInstallInfo.FolderNameVoc(gM.nVersion.V3))), cFile.nLocation.Personal, userDest.msDiryMain + cInstallInfo.FolderNameVoc(gM.nVersion.V6), user, vStatus, gIO.nFileListMode.None, null);
            vStatus.PicVisible = false;
            if (user != null)
                user.Save(mUI);
            user = null;
        }

        if (mbCancelConvertData)
            return;

        if (vOpt.mbPrivateMedia)
        {   // UserDo History -> Media
            vStatus.Task = sTaskPrefix + mUI.Res(7049, "Media-Dateien");
            // Private media is copied or moved according to miPrivateMediaAction, without the V3
            // index pattern exclusion used for public media.
            gIO.FolderCopy(gIO.WithDirSep(gIO.DiryCombine(userSource.msDiryMain, cInstallInfo.FolderNameMedia(gM.nVersion.V3))), userDest.msDiryMain + cInstallInfo.FolderNameMedia(gM.nVersion.V6) + gIO.DirSep, true, vOpt.miPrivateMediaAction == 0, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
        }

        if (mbCancelConvertData)
            return;

        if (vOpt.mbPrivateData)
        {   // UserData 
            vStatus.Task = sTaskPrefix + mUI.Res(7050, "Einstellungen");
            // Data: Config
            ConvertDataFiles(userSource.msDiryDataCfg, userDest.msDiryDataCfg, gM.msSUFFIX_DT(gM.nVersion.V3), gM.msSUFFIX_DT(gM.nVersion.V6), cFile.FileName(gM.nVersion.V3, cFile.nType.Colors_), cFile.FileName(gM.nVersion.V6, cFile.nType.Colors_), vStatus, gIO.nFileListMode.None, null);
            ConvertFileTocStyles(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TocStyles, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TocStyles, userDest, false));
            ConvertFileLangInfos(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.LangInfo, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.LangInfo, userDest, false));
            ConvertFilePuzzleChars(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.PuzzleChars, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.PuzzleChars, userDest, false));
            ConvertFileSpellWrong(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.SpellWrong, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.SpellWrong, userDest, false));
            ConvertFileTrainDef(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainDef, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TrainDef, userDest, false));
            ConvertFileTutor(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Tutor, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Tutor, userDest, false));
            ConvertFilePrinter(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Printer, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Printer, userDest, false));
            ConvertFileStys(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Stys, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Stys, userDest, false));
            ConvertFileTemplate(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Templates, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Templates, userDest, false));
            ConvertFileSystemsLearn(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Systems_Learn, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Systems_Learn, userDest, false));
            ConvertFileSystemsTut(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.Systems_Tut, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Systems_Tut, userDest, false));
            ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_Theo, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_Theo, userDest, false));
            ConvertFileTrainOpt(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_WELRONOR, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_WELRONOR, userDest, false));
            ConvertFileWinOpt(mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.WinOpt, userSource, false), gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.WinOpt, userDest, false));
            // D.Sets
            vStatus.PicVisible = true;
            // Same range as the common Sets loop. Style (type 0) is left out per account, because it
            // exists only as a program setting.
            for (short si = 0; si <= 13; si++)
            {
                cFileList.nType eTo = (cFileList.nType)si;
                if (eTo != cFileList.nType.Style)  // ist nur Programm-Einstellung
                    ConvertDataFiles(userSource.msDiryDataSet, userDest.msDiryDataSet, gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), cInstallInfo.FilePrefix(eTo), cInstallInfo.FilePrefix(eTo), vStatus, gIO.nFileListMode.None, null);
            }
            // Same remapping of the old separate set folders as for common data, but built from
            // the account's own data folder.
            ConvertDataFiles(userSource.msDiryData + cInstallInfo.FolderNamePrc_OLD(gM.nVersion.V3), userDest.msDiryDataSet, gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.PrintCard), vStatus, gIO.nFileListMode.None, null);
            ConvertDataFiles(userSource.msDiryData + cInstallInfo.FolderNamePrl_OLD(gM.nVersion.V3), userDest.msDiryDataSet, gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.PrintList), vStatus, gIO.nFileListMode.None, null);
            ConvertDataFiles(userSource.msDiryData + cInstallInfo.FolderNameTxI_OLD(gM.nVersion.V3), userDest.msDiryDataSet, gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.ImportText), vStatus, gIO.nFileListMode.None, null);
            ConvertDataFiles(userSource.msDiryData + cInstallInfo.FolderNameTxE_OLD(gM.nVersion.V3), userDest.msDiryDataSet, gM.msSUFFIX_SE(gM.nVersion.V3), gM.msSUFFIX_SE(gM.nVersion.V6), "", cInstallInfo.FilePrefix(cFileList.nType.ExportText), vStatus, gIO.nFileListMode.None, null);
            // Data: Sty
            ConvertDataFiles(userSource.msDiryDataSty, userDest.msDiryDataSty, gM.msSUFFIX_ST(gM.nVersion.V3), gM.msSUFFIX_ST(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null);
            // Mid, Pic, Wav
            vStatus.PicVisible = false;
            gIO.FolderCopy(userSource.msDiryDataMid, userDest.msDiryDataMid, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
            gIO.FolderCopy(userSource.msDiryDataPic, userDest.msDiryDataPic, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
            gIO.FolderCopy(userSource.msDiryDataWav, userDest.msDiryDataWav, false, true, gIO.nOverwriteMode.NeverOverwrite, mUI, vStatus.LabelSetText, vStatus.LabelSetVisible, vStatus.StatusWithoutFile);
        }

        if (mbCancelConvertData)
            return;

        if (vOpt.mbPrivateTraining)
        {
            // TrainOpt supplies the input setting that ConvertTrainingUnitOpt uses to choose a
            // unit's variant. The order is: preferences first, then the Theo file if it exists,
            // else the WELRONOR file, else preferences again.
            cTrainOpt TrainOpt = new cTrainOpt();
            TrainOpt.SetPrefs();
            cFile flTrainOpt_Theo = mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_Theo, userSource, false);
            cFile flTrainOpt_LKG = mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.TrainOpt_WELRONOR, userSource, false);
            if (flTrainOpt_Theo.Exists)
                TrainOpt.Load(gM.nVersion.V3, flTrainOpt_Theo, mUI);  // Loading optOn before is required for the choice of OptFile
            else if (flTrainOpt_LKG.Exists)
                TrainOpt.Load(gM.nVersion.V3, flTrainOpt_LKG, mUI);  // Loading optOn before is required for the choice of OptFile
            else
                TrainOpt.SetPrefs();

            // WinOpt supplies the tutorial unit options for ConvertTrainingTutorial. The order is:
            // the account file, then the common file, then preferences. A file is used only when
            // it exists and loads with the result OK.
            cWinOpt WinOpt = new cWinOpt();
            cFile flWinOpt = mInstallInfoSource.File(cFile.nLocation.Personal, cFile.nType.WinOpt, userSource, false);
            if (!flWinOpt.Exists || WinOpt.Load(gM.nVersion.V3, flWinOpt, mUI) != (int)gV.nReadResult.OK)
            {
                flWinOpt = mInstallInfoSource.File(cFile.nLocation.Common, cFile.nType.WinOpt, (cUser)null, false);
                if (!flWinOpt.Exists || WinOpt.Load(gM.nVersion.V3, flWinOpt, mUI) != (int)gV.nReadResult.OK)
                    WinOpt.SetPrefs();
            }

            // Both training folders end with a separator, because ConvertDataFiles joins the file
            // names directly to them.
            string sTrainFolderS = userSource.msDiryMain + cInstallInfo.FolderNameTrain(gM.nVersion.V3) + gIO.DirSep;
            string sTrainFolderD = userDest.msDiryMain + cInstallInfo.FolderNameTrain(gM.nVersion.V6) + gIO.DirSep;
            vStatus.PicVisible = true;
            vStatus.Task = sTaskPrefix + mUI.Res(7051, "Lernergebnisse");
            // Results come first, then user options, tutorials and the two unit kinds. Only the
            // tutorial call receives WinOpt, and only the unit calls receive TrainOpt.
            ConvertDataFiles(sTrainFolderS, sTrainFolderD, gM.msSUFFIX_TR(gM.nVersion.V3), gM.msSUFFIX_TR(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null);
            vStatus.Task = sTaskPrefix + mUI.Res(7052, "Tutorien und Trainings-Einstellungen");
            ConvertDataFiles(sTrainFolderS, sTrainFolderD, gM.msSUFFIX_TO(gM.nVersion.V3), gM.msSUFFIX_TO(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null);
            ConvertDataFiles(sTrainFolderS, sTrainFolderD, gM.msSUFFIX_TT(gM.nVersion.V3), gM.msSUFFIX_TT(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, true, null, WinOpt);
            vStatus.Task = sTaskPrefix + mUI.Res(7053, "Gespeicherte Lektionen");
            ConvertDataFiles(sTrainFolderS, sTrainFolderD, gM.msSUFFIX_TU(gM.nVersion.V3), gM.msSUFFIX_TU(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, true, TrainOpt);
            ConvertDataFiles(sTrainFolderS, sTrainFolderD, gM.msSUFFIX_TV(gM.nVersion.V3), gM.msSUFFIX_TV(gM.nVersion.V6), "", "", vStatus, gIO.nFileListMode.None, null, true, TrainOpt);

            // WinOpt is disposed once the tutorial conversion, its only user, has run.
            WinOpt.Dispose();
            vStatus.PicVisible = false;
        }
    }


    /// <summary>
    /// Converts the V3 voc files of a folder and of its direct subfolders into the same relative
    /// layout under vsNewDiry. A file whose target already exists is left alone and named
    /// afterwards in one message. The filter sees the relative path of subfolder plus file name
    /// with its extension, so exclusion lists must use that form.
    /// </summary>
    void ConvertVocFolder(string vsOldDiry, cFile.nLocation veNewLocation, string vsNewDiry, cUser vUser, cConvertStatusUI vStatus, gIO.nFileListMode veFileListMode = gIO.nFileListMode.None, string[] vsFileList = null)
    {
        int iNExisting = 0;
        System.Text.StringBuilder sbExistings = new System.Text.StringBuilder();
        vsNewDiry = gIO.WithDirSep(vsNewDiry);
        if (!gIO.DiryExists(vsOldDiry))
            return;

        // Only direct subfolders are visited; deeper levels are not converted here.
        string[] sSubDiries = System.IO.Directory.GetDirectories(vsOldDiry);

        // RootFolder oder SubFolders
        for (int iSD = -1; iSD <= sSubDiries.Length - 1; iSD++)
        {
            string sOldDiry = null;
            string sNewDiry = null;
            string sFolderShort = null; // Folder without path without slash
            // An index of -1 stands for the root folder itself, so the root is handled before the
            // subfolders. With two subfolders the loop visits -1, 0 and 1.
            if (iSD == -1)
            {
                sOldDiry = vsOldDiry;
                sFolderShort = "";
                sNewDiry = vsNewDiry;
            }
            else
            {
                sOldDiry = sSubDiries[iSD];
                sFolderShort = gIO.FolderOfDiry(sOldDiry);
                sNewDiry = vsNewDiry + sFolderShort + gIO.DirSep;
            }
            // A null result skips the folder without any message.
            string[] sSourcePths = gIO.SecureGetFiles(sOldDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V3));
            if (sSourcePths != null)
            {
                foreach (string sSourcePth in sSourcePths)
                {
                    string sFile = gIO.FileOf(sSourcePth);
                    // For root files sFolderShort is empty, so they are matched by file name
                    // alone.
                    if (gIO.PerformActionOnFile((gIO.PthCombine(sFolderShort, sFile)), veFileListMode, vsFileList))
                    {
                        // The status text shows the separator even for root files, with an empty
                        // folder part in front.
                        vStatus.File = sFolderShort + msVOC_FOLDER_FILE_SEP + sFile;
                        // The target keeps the base name and swaps the V3 voc suffix for the
                        // current one.
                        string sDestPth = gIO.PthCombine(sNewDiry, gM.WithSuffixVTCur(gIO.NoExtension(sFile, gM.msSUFFIX_VT(gM.nVersion.V3))));
                        // An existing target is only recorded. Example: two clashes "A" and "B"
                        // give the count 2 and the text "A, B".
                        if (gIO.FileExists(sDestPth))
                        {
                            if (iNExisting > 0)
                                sbExistings.Append(", ");
                            iNExisting++;
                            sbExistings.Append(gIO.PthCombine(sFolderShort, gIO.NoExtension(sFile, gM.msSUFFIX_VT(gM.nVersion.V3))));
                        }
                        else
                        {   //  Achtung: Hier sind keine Bedingungen enthalten, die noch in Module-Operations-cSudoVT.ConvertOldCoursesRecurs abgeprüft werden. Deshalb, zusätzliche Bedingungen dort mit einpflegen.
                            cVF vf = gM.Data.CreateVF();
                            // Only a load result of OK leads to a save. The source location is
                            // taken from the source installation by means of the file's path.
                            if (vf.Load(gM.nVersion.V3, mInstallInfoSource.LocationOfVocDiry(sSourcePth), sSourcePth, true, false, vUser, mUI) == (int)gV.nReadResult.OK)
                            {
                                // The folder is created first, because Save does not write into a
                                // folder that does not exist yet.
                                gIO.CreateDiryForPth(sDestPth);
                                vf.Save(veNewLocation, sDestPth, vUser, mUI, false, false);
                                mSession.DirChanged(false);
                                // The counters are raised only when the session has a user; the
                                // conversion itself runs either way.
                                if (mSession.mUser != null)
                                {
                                    mSession.mUser.miConvertFiles++;
                                    mSession.mUser.miConvertVocs = mSession.mUser.miConvertVocs + vf.VocCount;
                                }
                            }
                            if (vf != null)
                                vf.Dispose();
                            gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                        }
                    }
                }
            }
        }
        // A single message covers every clash in the whole folder tree, shown after the loop.
        if (iNExisting > 0)
            ShowExistingMsg(iNExisting, sbExistings.ToString());
    }


    /// <summary>
    /// One clash gives a sentence that names the file. Several clashes give the count followed by
    /// the comma-separated list. Both forms get the same closing note with the V3 main version
    /// string.
    /// </summary>
    void ShowExistingMsg(int viNExisting, string vsExistingFiles)
    {
        string sMsg = null;
        if (viNExisting == 1)
        {
            sMsg = gV.Tx(mUI.Res(7055, "Die Datei '~1' konnte nicht umgewandelt werden, weil eine gleichnamige Datei bereits existiert."), vsExistingFiles);
        }
        else
        {
            sMsg = gV.Tx(mUI.Res(7056, "Folgende ~1 Dateien konnten nicht umgewandelt werden, weil bereits gleichnamige Dateien existieren:"), gV.CultStr(viNExisting)) + "\r\n\r\n" + vsExistingFiles;
        }
        mUI.MsgBoxWithProgramTitle(sMsg + "\r\n\r\n" + gV.Tx(mUI.Res(7057, "Hinweis: Die in der aktuellen Version mitgelieferten V+dateien sollten *nicht* durch ältere, aus Version ~1 importierte Dateien ersetzt werden."), cInstallInfo.MainVersionString(gM.nVersion.V3)) + " " + gV.Tx(mUI.Res(7058, "Wenn Sie Ihre persönlichen Lernergebnisse übertragen, können Sie unmittelbar mit den neuen Dateien weiterarbeiten, ohne dass Sie die in Version ~1 mitgelieferten V+dateien importieren müssen!"), cInstallInfo.MainVersionString(gM.nVersion.V3)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
    }


    /// <summary>
    /// Converts each file in vsOldDiry whose name starts with the source prefix, ends with the
    /// source suffix and passes the file-list filter. Index and data files of media collections get
    /// a new name from ConvertMedCollFileName; other files only swap the suffix. After that, the
    /// target prefix replaces the source prefix. Only targets that do not exist yet are converted.
    /// The converter is chosen by suffix and, for set, sty and config suffixes, by source prefix.
    /// </summary>
    void ConvertDataFiles(string vsOldDiry, string vsNewDiry, string vsSuffixVSource, string vsSuffixVDest, string vsFilePrefixVSource, string vsFilePrefixVDest, cConvertStatusUI vStatus, gIO.nFileListMode veFileListMode = gIO.nFileListMode.None, string[] vsFileList = null, bool vbCopyIt = true, cTrainOpt vTrainOpt = null, cWinOpt vWinOpt = null)
    {

        vsOldDiry = gIO.WithDirSep(vsOldDiry);
        vsNewDiry = gIO.WithDirSep(vsNewDiry);
        if (!gIO.DiryExists(vsOldDiry))
            return;

        string[] sSourcePths = gIO.SecureGetFiles(vsOldDiry, vsFilePrefixVSource + "*" + vsSuffixVSource);
        // With no matching files the method returns without touching the progress value.
        if (sSourcePths == null || sSourcePths.Length == 0)
            return;

        for (int iSp = 0; iSp <= sSourcePths.Length - 1; iSp++)
        {
            // Progress is set before each file. Example: four files give 0, 25, 50 and 75, then
            // 100 after the loop.
            vStatus.mProgress.Value = (double)iSp / (double)sSourcePths.Length * 100d;
            string sSourcePth = sSourcePths[iSp];
            // Cancel is checked before each file, so the file in progress always finishes.
            if (mbCancelConvertData)
                break;  // for
            string sSourceFile = gIO.FileOf(sSourcePth);
            if (gIO.PerformActionOnFile(sSourceFile, veFileListMode, vsFileList))
            {
                vStatus.File = sSourceFile;
                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                string sDestPth = null;
                gM.nMT eMediaType = gM.nMT.Unknown;
                cIsoLang veIsoLanguage = cIsoLang.Undetermined;
                if (vsSuffixVSource == gM.msSUFFIX_MI(gM.nVersion.V3) || vsSuffixVSource == gM.msSUFFIX_MD(gM.nVersion.V3))
                {   // vsSuffixVSource = 'xmi' or 'xmd'
                    sDestPth = gIO.NoExtension(sSourceFile, vsSuffixVSource);
                    // The media type and language found in the name are passed to
                    // ConvertMediaIndex further down.
                    sDestPth = ConvertMedCollFileName(sDestPth, out eMediaType, out veIsoLanguage);
                    sDestPth = gIO.WithExtension(sDestPth, vsSuffixVDest);
                }
                else
                {
                    sDestPth = gIO.ChangeExtension(sSourceFile, vsSuffixVSource, vsSuffixVDest);
                }

                // The target prefix goes in front of the name left after NoPrefixT is given the
                // source prefix. With both prefixes empty the name is unchanged.
                sDestPth = vsFilePrefixVDest + gV.NoPrefixT(sDestPth, vsFilePrefixVSource);
                string sDestFile = gIO.PthCombine(vsNewDiry, sDestPth);
                // Unlike ConvertVocFolder, an existing target here is skipped without being
                // listed.
                if (!gIO.FileExists(sDestFile))
                {
                    //Besondere Uebertragungen UserOpt
                    if (vsSuffixVSource == gM.msSUFFIX_TO(gM.nVersion.V3))
                    {
                        // vsSuffixVSource = ".to"
                        ConvertTrainingFileUserOpt(sSourcePth, sDestFile);
                        //Besondere Uebertragungen TutorienOpt
                    }
                    else if (vsSuffixVSource == gM.msSUFFIX_TT(gM.nVersion.V3))
                    {
                        // vsSuffixVSource = ".tt"
                        ConvertTrainingTutorial(sSourcePth, sDestFile, vWinOpt);
                        //Besondere Uebertragungen Training
                    }
                    else if (vsSuffixVSource == gM.msSUFFIX_TR(gM.nVersion.V3))
                    {
                        // vsSuffixVSource = ".tr"
                        ConvertTrainingResults(sSourcePth, sDestFile);
                        //Besondere Uebertragungen UnitOpt
                    }
                    else if (vsSuffixVSource == gM.msSUFFIX_TU(gM.nVersion.V3) || vsSuffixVSource == gM.msSUFFIX_TV(gM.nVersion.V3))
                    {
                        // vsSuffixVSource = ".tu" oder ".tv"
                        ConvertTrainingUnitOpt(sSourcePth, sDestFile, vTrainOpt);
                        //Besondere Uebertragungen MedColl-Index
                    }
                    else if (vsSuffixVSource == gM.msSUFFIX_MI(gM.nVersion.V3))
                    {
                        // vsSuffixVSource = ".xmi"
                        ConvertMediaIndex(sSourcePth, sDestFile, eMediaType, veIsoLanguage, vStatus);
                        //Besondere Uebertragungen MedColl-Data
                    }
                    else if (vsSuffixVSource == gM.msSUFFIX_MD(gM.nVersion.V3))
                    {
                        // vsSuffixVSource = ".xmd"
                        ConvertMediaData(sSourcePth, sDestFile, vbCopyIt);
                        //Besondere Uebertragungen PrintCardOpt
                    }
                    else if (vsSuffixVSource == gM.msSUFFIX_SE(gM.nVersion.V3) || vsSuffixVSource == gM.msSUFFIX_ST(gM.nVersion.V3) || vsSuffixVSource == gM.msSUFFIX_DT(gM.nVersion.V3))
                    {
                        // For set, sty and config suffixes the converter follows the source
                        // prefix. A prefix that matches none of them ends at UnexpectedCase, and
                        // nothing is written for that file.
                        if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintCard))
                        {
                            ConvertSetPrintCard(sSourcePth, sDestFile);
                            //Besondere Uebertragungen PrintListOpt
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintList))
                        {
                            ConvertSetPrintList(sSourcePth, sDestFile);
                            //Besondere Uebertragungen PrintedOpt
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintCross))
                        {
                            ConvertSetPrintCross(sSourcePth, sDestFile);
                            //Besondere Uebertragungen ListPrintOpt
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.PrintSearch))
                        {
                            ConvertSetPrintCross(sSourcePth, sDestFile);// VT3 hatte eine PrintCross-Datei
                            //Besondere Uebertragungen sty
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.Style))
                        {
                            ConvertStysFile(sSourcePth, sDestFile);
                            //Besondere Uebertragungen ImportText
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ImportText))
                        {
                            ConvertSetImportText(sSourcePth, sDestFile);
                            //Besondere Uebertragungen ExportAudio
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportAudio))
                        {
                            ConvertSetExportAudio(sSourcePth, sDestFile);
                            //Besondere Uebertragungen CompileMedia
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportMedia))
                        {
                            ConvertSetExportMedia(sSourcePth, sDestFile);
                            //Besondere Uebertragungen ExportText
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportText))
                        {
                            ConvertSetExportText(sSourcePth, sDestFile);
                            //Besondere Uebertragungen ExportVoc
                        }
                        else if (vsFilePrefixVSource == cInstallInfo.FilePrefix(cFileList.nType.ExportVoc))
                        {
                            ConvertSetExportVoc(sSourcePth, sDestFile);
                            //Besondere Uebertragungen Data: Config
                        }
                        else if (vsFilePrefixVSource == cFile.FileName(gM.nVersion.V3, cFile.nType.Colors_))
                        {
                            ConvertCfgColors(sSourcePth, sDestFile);
                        }
                        else
                        {
                            gM.UnexpectedCase("");
                        }
                    }
                    else
                    {
                        gM.UnexpectedCase("");
                    }
                }
            }
        }
        // Set after the loop, so a cancelled run also shows 100.
        vStatus.mProgress.Value = 100d;
    }


    /// <summary>
    /// Reads a V3 media collection base name from left to right in a fixed order: source, media
    /// type, language, word or sentence marker, product. Reads moves past its text only on a match,
    /// so a part that is absent leaves the position for the next test. Example: "Audio-De-W-V3Th"
    /// has no source prefix (Full), then Aud, which raises Full to Common, then German, then words.
    /// V3Th then clears sentences. SuggestName builds the new name from these values.
    /// </summary>
    static string ConvertMedCollFileName(string vsOldFileBase, out gM.nMT reMT, out cIsoLang rIsoLang)
    {
        // vsOldFileBase without folder And extension
        cMedCollV3NameReader oldName = new cMedCollV3NameReader(vsOldFileBase);

        cMediaCollInfo.nSource eSource = cMediaCollInfo.nSource.Unknown;
        if (oldName.Reads("Demo-"))
            eSource = cMediaCollInfo.nSource.Demo;
        else if (oldName.Reads("Kurs-"))
            eSource = cMediaCollInfo.nSource.Demo;
        else if (oldName.Reads("Test-"))
            eSource = cMediaCollInfo.nSource.Test;
        else
            eSource = cMediaCollInfo.nSource.Full;
        reMT = gM.nMT.Unknown;
        if (oldName.Reads("Audio-"))
            reMT = gM.nMT.Aud;
        else if (oldName.Reads("Text-"))
            reMT = gM.nMT.Txt;
        else if (oldName.Reads("Phon-"))
            reMT = gM.nMT.Pho;
        else
            gM.UnexpectedCase("");
        // Full becomes Common only when a media type was recognised.
        if (reMT != gM.nMT.Unknown)
            if (eSource == cMediaCollInfo.nSource.Full)
                eSource = cMediaCollInfo.nSource.Common;
        rIsoLang = cIsoLang.Undetermined;
        // The longer Hebrew and Greek forms are tested before the bare code. If "He-" matched
        // first, "BwHeb-" would be left in front of the word marker, and no marker would be read.
        if (oldName.Reads("De-"))
            rIsoLang = cIsoLang.German;
        else if (oldName.Reads("En-"))
            rIsoLang = cIsoLang.English;
        else if (oldName.Reads("Fr-"))
            rIsoLang = cIsoLang.French;
        else if (oldName.Reads("It-"))
            rIsoLang = cIsoLang.Italian;
        else if (oldName.Reads("La-"))
            rIsoLang = cIsoLang.Latin;
        else if (oldName.Reads("Sp-"))
            rIsoLang = cIsoLang.Spanish;
        else if (oldName.Reads("He-BwHeb-") || oldName.Reads("He-Bwheb-") || oldName.Reads("He-"))
            rIsoLang = cIsoLang.OldHebrew;
        else if (oldName.Reads("Gr-BwGrk-") || oldName.Reads("Gr-Bwgrk-") || oldName.Reads("Gr-"))
            rIsoLang = cIsoLang.OldGreek;
        else
            gM.UnexpectedCase("");
        bool bText_Words = false;
        bool bText_Sentences = false;
        // Without a marker, words are always on and sentences are on unless the name starts with
        // "Kurs-". Example: "Kurs-Audio-En-V3En" gives words only, while "Text-En-V3En" gives
        // both.
        if (oldName.Reads("W-"))
        {
            bText_Words = true;
        }
        else if (oldName.Reads("S-"))
        {
            bText_Sentences = true;
        }
        else if (oldName.Reads("WS-"))
        {
            bText_Words = true;
            bText_Sentences = true;
        }
        else
        {
            bText_Words = true;
            bText_Sentences = !gV.StrBeginsWithB(vsOldFileBase, "Kurs-");
            // Demo, Test, Blaupause, Osborn haben dann nur Worte
        }
        // The application version passed to SuggestName is always V3, whatever the name contains.
        gM.nVersion eAppVersion = gM.nVersion.V3;
        cInstallInfo.nProduct eProduct = cInstallInfo.nProduct.None;
        if (oldName.Reads("V3En"))
            eProduct = cInstallInfo.nProduct.VocEn;
        else if (oldName.Reads("V3Fr"))
            eProduct = cInstallInfo.nProduct.VocFr;
        else if (oldName.Reads("V3It"))
            eProduct = cInstallInfo.nProduct.VocIt;
        else if (oldName.Reads("V3Sp"))
            eProduct = cInstallInfo.nProduct.VocSp;
        else if (oldName.Reads("V3Bu"))
            eProduct = cInstallInfo.nProduct.VocBu;
        else if (oldName.Reads("V3mult"))
            eProduct = cInstallInfo.nProduct.VocMultiple;
        else if (oldName.Reads("V3Th"))
        {   // Earlier, ThemaVoc-Portable-Versions did not yet distinguish Court / Blaupause
            eProduct = cInstallInfo.nProduct.VocTh;
            bText_Sentences = false;
        }
        else
            gM.UnexpectedCase("");
        // The switch only checks the base name against the known V3 collection names. Every listed
        // name leaves it with no effect, and any other name reaches UnexpectedCase. The returned
        // name is the same either way.
        switch (vsOldFileBase)
        {
            case "Audio-De-W-V3mult":
                break;

            case "Audio-De-W-V3Bu":
                break;

            case "Audio-De-W-V3En":
                break;

            case "Audio-De-W-V3Fr":
                break;

            case "Audio-De-W-V3It":
                break;

            case "Audio-De-W-V3Sp":
                break;

            case "Audio-De-S-V3Bu":
                break;

            case "Audio-De-S-V3En":
                break;

            case "Audio-De-S-V3Fr":
                break;

            case "Audio-De-S-V3It":
                break;

            case "Audio-De-S-V3Sp":
                break;

            case "Phon-De-WS-V3mult":
                break;

            case "Audio-En-W-V3Bu":
                break;

            case "Audio-En-W-V3En":
                break;

            case "Audio-En-S-V3Bu":
                break;

            case "Audio-En-S-V3En":
                break;

            case "Phon-En-WS-V3mult":
                break;

            case "Text-En-V3En":
                break;

            case "Audio-Fr-W-V3Fr":
                break;

            case "Audio-Fr-S-V3Fr":
                break;

            case "Phon-Fr-WS-V3Fr":
                break;

            case "Text-Fr-V3Fr":
                break;

            case "Audio-It-W-V3It":
                break;

            case "Audio-It-S-V3It":
                break;

            case "Phon-It-WS-V3It":
                break;

            case "Text-It-V3It":
                break;

            case "Audio-Sp-W-V3Sp":
                break;

            case "Audio-Sp-S-V3Sp":
                break;

            case "Phon-Sp-WS-V3Sp":
                break;

            case "Text-Sp-V3Sp":
                break;

            case "Audio-He-BwHeb-W-V3Th":
                break;

            case "Audio-He-Bwheb-W-V3Th":
                break;

            case "Audio-Gr-BwGrk-W-V3Th":
                break;

            case "Audio-Gr-Bwgrk-W-V3Th":
                break;

            case "Audio-La-W-V3Th":
                break;

            case "Audio-De-W-V3Th":
                break;

            case "Demo-Audio-De-V3En":
                break;

            case "Demo-Audio-De-V3Fr":
                break;

            case "Demo-Audio-De-V3It":
                break;

            case "Demo-Audio-De-V3Sp":
                break;

            case "Demo-Audio-De-V3Bu":
                break;

            case "Demo-Audio-En-V3En":
                break;

            case "Demo-Audio-Fr-V3Fr":
                break;

            case "Demo-Audio-It-V3It":
                break;

            case "Demo-Audio-Sp-V3Sp":
                break;

            case "Demo-Audio-En-V3Bu":
                break;

            case "Demo-Audio-He-V3Th":
                break;

            case "Demo-Audio-Gr-V3Th":
                break;

            case "Demo-Audio-La-V3Th":
                break;

            case "Demo-Audio-De-V3Th":
                break;

            case "Demo-Text-Fr-V3Fr":
                break;

            case "Demo-Text-It-V3It":
                break;

            case "Test-Audio-De-V3En":
                break;

            case "Test-Audio-En-V3En":
                break;

            case "Kurs-Audio-De-V3En":
                break;

            case "Kurs-Audio-En-V3En":
                break;

            default:
                gM.UnexpectedCase("");
                break;
        }

        return cMediaCollInfo.SuggestName(reMT, rIsoLang, eAppVersion, eProduct, eSource, bText_Words, bText_Sentences, false);
    }

    /// <summary>
    /// Forward-only reader over a base name: it keeps the text and a read position that never moves
    /// back.
    /// </summary>
    class cMedCollV3NameReader
    {
        string msFileBase;
        int mkReadPos;


        internal cMedCollV3NameReader(string vsMedCollV3FileBase)
        {
            msFileBase = vsMedCollV3FileBase;
            mkReadPos = 0;
        }


        /// <summary>
        /// Example: on "Audio-De-W-V3Th" at position 0, Reads("Text-") returns false and stays at
        /// 0, while Reads("Audio-") returns true and moves to 6.
        /// </summary>
        internal bool Reads(string vsText)
        {
            if (gV.StrContainsAtB(msFileBase, mkReadPos, vsText))
            {
                mkReadPos = mkReadPos + vsText.Length;
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Like the other single-file converters below, this writes nothing unless the V3 load returns
    /// OK.
    /// </summary>
    void ConvertTrainingFileUserOpt(string vsOldPth, string vsNewPth)
    {
        cVFUserOpt userOpt = new cVFUserOpt();
        if (userOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            userOpt.Save(vsNewPth, mUI);
    }


    void ConvertTrainingTutorial(string vsOldPth, string vsNewPth, cWinOpt vWinOpt)
    {
        // Only the tutorial branch of ConvertDataFiles calls this, and CmdConvertDataAccount
        // always passes a loaded or default WinOpt there. Its tutorial unit options are used while
        // loading.
        cTutorial oTutorial = new cTutorial(null, null);
        if (oTutorial.Load(gM.nVersion.V3, vsOldPth, vWinOpt.mTutUnitOpt, mUI) == (int)gV.nReadResult.OK)
            oTutorial.Save(vsNewPth, mUI);
    }


    void ConvertTrainingResults(string vsOldPth, string vsNewPth)
    {
        cResults_OLD oResult = new cResults_OLD();
        // Results are read and written through the same object, so the new file holds whatever its
        // V3 load produced.
        if (oResult.Load(gM.nVersion.V3, vsOldPth, 0, mUI) == (int)gV.nReadResult.OK)
            oResult.Save(vsNewPth, null, mUI);
    }


    void ConvertTrainingUnitOpt(string vsOldPth, string vsNewPth, cTrainOpt vTrainOpt)
    {
        cTutorial oTutorial = new cTutorial(null, null);
        // A fresh tutorial object is shared by CreateFromFile and Save. A null result means the
        // file could not be read, and no target is written.
        cUnitOpt unitOpt = cUnitOpt.CreateFromFile(mSession, gM.nVersion.V3, vsOldPth, oTutorial);
        if (unitOpt != null)
        {
            // Set new default values
            unitOpt.meTrainTypeVariant = gM.nTTVariant.None;
            // Only Train units get a variant. Exams, units converted without training options, and
            // units with input on become Train_Written, while all the rest become Train_Oral. Every
            // other train type keeps None.
            if (unitOpt.meTrainType == gM.nTT.Train)
                unitOpt.meTrainTypeVariant = unitOpt.IsExam || vTrainOpt == null || vTrainOpt.InputOn ? gM.nTTVariant.Train_Written : gM.nTTVariant.Train_Oral;
            // Save
            unitOpt.Save(mSession, vsNewPth, oTutorial);
            unitOpt.Dispose();
        }
    }


    void ConvertMediaIndex(string vsOldPth, string vsNewPth, gM.nMT veMT, cIsoLang vIsoLang, cConvertStatusUI vStatus)
    {
        // The collection is opened from the path without its index suffix. If the index did not
        // load, it is disposed and no target is written.
        cMediaColl medColl = new cMediaColl(gIO.NoExtension(vsOldPth, gM.msSUFFIX_MI(gM.nVersion.V3)), true, veMT, gM.nVersion.V3);
        if (!medColl.IndexLoaded)
        {
            medColl.Dispose();
            return;
        }
        // Hebrew and Greek collections, matched by exact base name, have their text converted to
        // Unicode from the old encoding given by the language value. All others are saved as read.
        switch (gIO.NoExtension(gIO.FileOf(vsOldPth), gM.msSUFFIX_MI(gM.nVersion.V3)))
        {
            case "Audio-He-BwHeb-W-V3Th":
            case "Audio-He-Bwheb-W-V3Th":
            case "Demo-Audio-He-V3Th":
                medColl.ConvertToUnicode(cIsoLang.OldHebrew_BWHEB_OLD);
                break;
            case "Audio-Gr-BwGrk-W-V3Th":
            case "Audio-Gr-Bwgrk-W-V3Th":
            case "Demo-Audio-Gr-V3Th":
                medColl.ConvertToUnicode(cIsoLang.OldGreek_BWGRK_OLD);
                break;
        }
        // Saving and disposing happen in one call, so the collection must not be used afterwards.
        medColl.SaveIndexAsAndDispose(vsNewPth, mUI);
    }


    static void ConvertMediaData(string vsOldPth, string vsNewPth, bool vbCopyIt)
    {
        // Missing source or existing target ends the call. A copy keeps the V3 file, while a move
        // removes it from the source folder.
        if (!gIO.FileExists(vsOldPth) || gIO.FileExists(vsNewPth))
            return;
        try
        {
            if (vbCopyIt)
                System.IO.File.Copy(vsOldPth, vsNewPth);
            else
                System.IO.File.Move(vsOldPth, vsNewPth);
        }
        catch (Exception ex)
        {
            // Errors are reported, not rethrown, so the surrounding loop goes on with the next
            // file.
            gM.ErrorMsgDev(ex, "", "");
        }
    }

    /// <summary>
    /// Print card, print list, print cross, sty, text import, audio export, media export, text
    /// export and voc export sets all follow one pattern: load with V3, then save to the new path
    /// only on OK.
    /// </summary>
    void ConvertSetPrintCard(string vsOldPth, string vsNewPth)
    {
        cPrintCardOpt printCardOpt = new cPrintCardOpt();
        if (printCardOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            printCardOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetPrintList(string vsOldPth, string vsNewPth)
    {
        cPrintListOpt printListOpt = new cPrintListOpt();
        if (printListOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            printListOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetPrintCross(string vsOldPth, string vsNewPth)
    {
        cPrintCrossOpt printCrossOpt = new cPrintCrossOpt();
        if (printCrossOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            printCrossOpt.Save(vsNewPth, mUI);
    }


    void ConvertStysFile(string vsOldPth, string vsNewPth)
    {
        cStys oStysOld = new cStys();
        if (oStysOld.Load(gM.nVersion.V3, true, vsOldPth, false, mUI) == (int)gV.nReadResult.OK)
            oStysOld.Save(vsNewPth, mUI);
    }


    void ConvertSetImportText(string vsOldPth, string vsNewPth)
    {
        cTextImportOpt textImportOpt = new cTextImportOpt();
        if (textImportOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            textImportOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetExportAudio(string vsOldPth, string vsNewPth)
    {
        cSmartAudioOpt smartAudioOpt = new cSmartAudioOpt(null);
        if (smartAudioOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            smartAudioOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetExportMedia(string vsOldPth, string vsNewPth)
    {
        cCompileMediaOpt createMediaOpt = new cCompileMediaOpt();
        if (createMediaOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            createMediaOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetExportText(string vsOldPth, string vsNewPth)
    {
        cTextExportOpt textExportOpt = new cTextExportOpt();
        if (textExportOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            textExportOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetExportVoc(string vsOldPth, string vsNewPth)
    {
        cExportVFOpt exportVFOpt = new cExportVFOpt();
        if (exportVFOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            exportVFOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetExportSwap_UNUSED(string vsOldPth, string vsNewPth)
    {
        cExportSwapOpt exportSwapOpt = new cExportSwapOpt();
        if (exportSwapOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            exportSwapOpt.Save(vsNewPth, mUI);
    }


    void ConvertSetEditTable_UNUSED(string vsOldPth, string vsNewPth)
    {
        cEditTableOpt editTableOpt = new cEditTableOpt();
        if (editTableOpt.Load(gM.nVersion.V3, vsOldPth, mUI) == (int)gV.nReadResult.OK)
            editTableOpt.Save(vsNewPth, mUI);
    }


    void ConvertCfgColors(string vsOldPth, string vsNewPth)
    {
        // Unlike the set converters, this one checks that the source exists before loading.
        if (gIO.FileExists(vsOldPth))
        {
            cColors colors = new cColors();
            if (colors.Load(gM.nVersion.V3, true, vsOldPth, mUI) == (int)gV.nReadResult.OK)
                colors.Save(vsNewPth, mUI);
        }
    }


    void ConvertFileTocStyles(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cTocStyles Styles = new cTocStyles(cToc.nType.Chapters);
            // The version comes from the source installation rather than a literal V3, and no
            // colours object is supplied.
            if (Styles.Load(mInstallInfoSource.meVersion, false, vFileSource, mUI, (cColors)null) == (int)gV.nReadResult.OK)
                Styles.Save(vFileDest);
        }
    }


    void ConvertFileLangInfos(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cLangInfos languageNames = new cLangInfos();
            if (languageNames.Load(gM.nVersion.V3, false, vFileSource, mUI) == (int)gV.nReadResult.OK)
                languageNames.Save(vFileDest);
        }
    }


    void ConvertFilePuzzleChars(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cPuzzleChars puzzleChars = new cPuzzleChars();
            if (puzzleChars.Load(gM.nVersion.V3, false, vFileSource, mUI) == (int)gV.nReadResult.OK)
                puzzleChars.Save(vFileDest);
        }
    }


    void ConvertFileSpellWrong(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cSpellWrong spellWrong = new cSpellWrong();
            if (spellWrong.Load(gM.nVersion.V3, false, vFileSource, mUI) == (int)gV.nReadResult.OK)
                spellWrong.Save(vFileDest);
        }
    }


    void ConvertFileTrainDef(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cTrainDef envTrainDef = new cTrainDef();
            if (envTrainDef.Load(gM.nVersion.V3, false, vFileSource, mUI) == (int)gV.nReadResult.OK)
                envTrainDef.Save(vFileDest);
        }
    }


    void ConvertFileTutor(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            // Tutor settings go through static calls, so no object is built for them.
            if (cTutor.Load(gM.nVersion.V3, false, vFileSource, mUI) == (int)gV.nReadResult.OK)
                cTutor.Save(vFileDest);
        }
    }


    void ConvertFilePrinter(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cPrinter envPrinter = new cPrinter();
            // Printer, sty, template, system and window options are saved by path, while the other
            // cFile converters pass the cFile itself.
            if (envPrinter.Load(gM.nVersion.V3, true, vFileSource, mUI) == (int)gV.nReadResult.OK)
                envPrinter.Save(vFileDest.Pth);
        }
    }


    void ConvertFileStys(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cStys oStysOld = new cStys();
            if (oStysOld.Load(gM.nVersion.V3, true, vFileSource.Pth, false, mUI) == (int)gV.nReadResult.OK)
                oStysOld.Save(vFileDest.Pth, mUI);
        }
    }


    void ConvertFileTemplate(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cTemplates templatesOld = new cTemplates();
            if (templatesOld.Load(gM.nVersion.V3, true, vFileSource, mUI) == (int)gV.nReadResult.OK)
                templatesOld.Save(vFileDest.Pth);
        }
    }


    void ConvertFileSystemsLearn(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cSystems systemsLearn = new cSystems(gM.nSysType.Learn);
            if (systemsLearn.Load(gM.nVersion.V3, true, vFileSource.Pth, mUI) == (int)gV.nReadResult.OK)
                systemsLearn.Save(vFileDest.Pth);
        }
    }


    void ConvertFileSystemsTut(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cSystems systemsTut = new cSystems(gM.nSysType.Tut);
            if (systemsTut.Load(gM.nVersion.V3, true, vFileSource.Pth, mUI) == (int)gV.nReadResult.OK)
                systemsTut.Save(vFileDest.Pth);
        }
    }


    void ConvertFileTrainOpt(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cTrainOpt TrainOpt = new cTrainOpt();
            if (TrainOpt.Load(gM.nVersion.V3, vFileSource, mUI) == (int)gV.nReadResult.OK)
                TrainOpt.Save(vFileDest, mUI);
        }
    }


    void ConvertFileWinOpt(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            cWinOpt WinOpt = new cWinOpt();
            if (WinOpt.Load(gM.nVersion.V3, vFileSource, mUI) == (int)gV.nReadResult.OK)
                WinOpt.Save(vFileDest.Pth, mUI);
        }
    }


    void ConvertUser(cFile vFileSource, cFile vFileDest)
    {
        if (vFileSource.Exists)
        {
            // The user object is bound to the current installation, and it loads the old file by
            // path.
            cUser userOld = new cUser(gM.mInstallInfo);
            if (userOld.Load(gM.nVersion.V3, vFileSource.Pth, false, mUI) == (int)gV.nReadResult.OK)
                userOld.Save(vFileDest.Pth, mUI);
        }
    }


    /// <summary>
    /// Converts the voc files picked in the dialog. Entries are names relative to msVocDiry,
    /// written "Folder: Name" for files from a subfolder. The target is personal when the option is
    /// set and the session has a user, otherwise common. Each file is either listed as existing or
    /// loaded and saved. The entry is then unchecked, and cancel is checked after each file.
    /// </summary>
    public void CmdConvertVoc(string[] vsFile, int viTotalFileCount, cWinOptConvertVT3 vOpt, cConvertStatusUI.UncheckItem vdelUncheckItem, cConvertStatusUI vStatus)
    {
        if (!gM.mAccess.Convert_Allow(gM.nVersion.V3, true, mUI))
            return;

        // An empty folder and an empty selection are told apart, each with its own message, and
        // nothing is converted in either case.
        if (viTotalFileCount == 0)
        {
            mUI.MsgBoxWithProgramTitle(mUI.Res(7059, "In dem von Ihnen eingestellten Verzeichnis konnten keine V+dateien gefunden werden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            return;
        }
        if (vsFile == null || vsFile.Length == 0)
        {
            mUI.MsgBoxWithProgramTitle(mUI.Res(7060, "Bitte markieren Sie die V+dateien, die Sie übertragen möchten!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            return;
        }

        int iN = vsFile.Length;

        mbCancelConvertVoc = false;
        vStatus.Clear();
        gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
        vStatus.ProgressVisible = true;

        cVF vf = null;
        int iNConvert = 0;
        int iNExisting = 0;
        System.Text.StringBuilder sbExistings = new System.Text.StringBuilder();
        foreach (string sFileShort in vsFile) // We have to translate the selected string file entries into a pth to use it
        {
            vStatus.File = gV.Tx("~1 (~2 / ~3)", sFileShort, gV.CultStr(iNConvert + 1), gV.CultStr(iN));
            // Example: "Englisch: Grundwortschatz" becomes "Englisch", the directory separator,
            // then "Grundwortschatz".
            string sDestFileShort = gV.SReplace(sFileShort, msVOC_FOLDER_FILE_SEP, gIO.DirSep, false);
            bool bVFLoaded = false;
            bool bLoadFailed = false;

            string sOldVFPth = gIO.PthCombine(msVocDiry, sDestFileShort + gM.msSUFFIX_VT(gM.nVersion.V3));
            // With no source installation the old file counts as personal.
            cFile.nLocation veOldVFLocation = mInstallInfoSource == null ? cFile.nLocation.Personal : mInstallInfoSource.LocationOfVocDiry(sOldVFPth); // Convert von der Kurs-Verwaltung aus: Location = .Personal
            // A common target is used whenever there is no session user, even if the personal
            // option is set.
            cFile.nLocation eNewVFLocation = vOpt.mbVocPrivateVF && mSession.mUser != null ? cFile.nLocation.Personal : cFile.nLocation.Common;
            string sNewVFPth = gM.WithSuffixVTCur(sDestFileShort);  // this times without V4To6!!!

            // Root entries have no separator. They are loaded now so that the voc file's folder
            // caption can be put in front of the name as a target subfolder. Subfolder entries
            // already carry their folder.
            if (!gV.StrContains(sNewVFPth, gIO.DirSepChar))
            {
                vf = gM.Data.CreateVF();
                if (vf.Load(gM.nVersion.V3, veOldVFLocation, sOldVFPth, true, false, mSession.mUser, mUI) != (int)gV.nReadResult.OK)
                {
                    bLoadFailed = true;
                }
                else
                {
                    bVFLoaded = true;
                    // IMPORTANT: this sOldName is relative, because we have to combine it with a target
                    sNewVFPth = gIO.PthCombine(vf.Folder.Caption, sNewVFPth);
                }
            }
            // A failed early load skips the file without any message, but the entry is still
            // unchecked below.
            if (!bLoadFailed)
            {
                sNewVFPth = gIO.PthCombine(gM.mInstallInfo.Diry(eNewVFLocation, cFile.nFolder.Voc, mSession.mUser), sNewVFPth);
                if (gIO.FileExists(sNewVFPth))
                {
                    if (iNExisting > 0)
                        sbExistings.Append(", ");
                    iNExisting++;
                    sbExistings.Append(sDestFileShort);
                }
                else
                {   // Wenn Datei noch nicht existiert, kann sie umgewandelt werden
                    // The late load happens only for subfolder entries, and only once it is known
                    // that the target is free.
                    if (!bVFLoaded)
                    {
                        vf = gM.Data.CreateVF();
                        if (vf.Load(gM.nVersion.V3, veOldVFLocation, sOldVFPth, true, false, mSession.mUser, mUI) != (int)gV.nReadResult.OK)
                            bLoadFailed = true;
                    }
                    if (!bLoadFailed)
                    {
                        // First create the directory (CreateDiryForPth), then save. Save will refuse to save if directory does not yet exist
                        gIO.CreateDiryForPth(sNewVFPth);
                        vf.Save(eNewVFLocation, sNewVFPth, mSession.mUser, mUI, false, false);
                        mSession.DirChanged(false);
                        iNConvert++;
                        if (mSession.mUser != null)
                        {
                            mSession.mUser.miConvertFiles++;
                            mSession.mUser.miConvertVocs = mSession.mUser.miConvertVocs + vf.VocCount;
                        }
                    }
                }
            }

            // The entry is unchecked whatever the outcome: converted, existing or failed.
            if (vdelUncheckItem != null)
                vdelUncheckItem(sFileShort);
            if (vf != null)
                vf.Dispose();
            if (mbCancelConvertVoc)
                break;  // for i
        } // for vsFile

        vStatus.mProgress.Value = 100d;
        vStatus.Clear();
        vStatus.ProgressVisible = false;
        if (iNExisting > 0)
            ShowExistingMsg(iNExisting, sbExistings.ToString());
        // The success message appears only when at least one file was saved, with the cancel note
        // added if a cancel arrived. With none saved, only the clash list, if any, is shown.
        if (iNConvert > 0)
        {
            string sMsg = null;
            if (iNConvert == 1)
                sMsg = mUI.Res(7062, "1 V+datei wurde erfolgreich übertragen.");
            else
                sMsg = gV.Tx(mUI.Res(7063, "~1 V+dateien wurden erfolgreich übertragen."), gV.CultStr(iNConvert));
            if (mbCancelConvertVoc)
                sMsg = sMsg + "\r\n\r\n" + mUI.Res(8812, "Die Übertragung der V+dateien wurde abgebrochen.");
            gM.OS.MsgBox(sMsg, gV.Tx(mUI.Res(7064, "V+dateien aus Version ~1 importieren"), cInstallInfo.MainVersionString(gM.nVersion.V3)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
    }


    /// <summary>
    /// Returns null when the folder does not exist or an exception occurs. If the folder is a V3
    /// installation, it becomes mInstallInfoSource, and the subfolder names of its user folder are
    /// returned as accounts. Only on a menu call is an old voc folder searched for. The order is:
    /// the installed voc folder of the source, a voc subfolder of the chosen folder, then the
    /// chosen folder itself if it holds V3 voc files.
    /// </summary>
    public cConvert.cMainDiryChangedResult TxtMainDiry_TextChanged(string vsNewDiry)
    {
        if (!gIO.DiryExists(vsNewDiry))
            return null;
        try
        {
            // Cached with a trailing separator, so the later joins and the file check use one
            // form.
            msMainDiry = gIO.WithDirSep(vsNewDiry);
            // Is pth of a V3-installation?
            bool bMainFolder_IsOfVersion3Installation = false;
            cInstallInfo ii = new cInstallInfo(msMainDiry, true, gM.nVersion.V3, false, false, true, "");
            List<string> oUsers = new List<string>();
            bool bCourses_ExistsInRepository = false;
            gV.nTriState triFolderVocIsOfPortable = gV.nTriState.UseDefault;
            string sFolderVoc = "";
            if (ii.IsInstallation())
            {
                mInstallInfoSource = ii;
                bMainFolder_IsOfVersion3Installation = true;
                if (gIO.DiryExists(mInstallInfoSource.msDiryUser))
                {
                    string[] sDiries = System.IO.Directory.GetDirectories(mInstallInfoSource.msDiryUser);
                    foreach (string sDiry in sDiries)
                    {
                        oUsers.Add(gIO.FolderOfDiry(sDiry));
                    }
                }
            }
            // Available old Voc-files?
            if (mbCall_FromMenu)
            {
                // When mbCall_FromMenu is false the voc folder stays empty and the tri-state stays
                // UseDefault.
                if (mInstallInfoSource != null && gIO.DiryExists(mInstallInfoSource.DiryInstalled(cFile.nFolder.Voc)))
                {
                    bCourses_ExistsInRepository = true;
                    sFolderVoc = mInstallInfoSource.DiryInstalled(cFile.nFolder.Voc);
                    triFolderVocIsOfPortable = gV.nTriState.True;// Tritmp_FolderVocIsOfPortable is set to TriTrue to avoid showing any questions concerning installation of this module
                }
                else if (gIO.DiryExists(gIO.DiryCombine(msMainDiry, cInstallInfo.FolderNameVoc(gM.nVersion.V3))))
                {
                    bCourses_ExistsInRepository = true;
                    sFolderVoc = gIO.DiryCombine(msMainDiry, cInstallInfo.FolderNameVoc(gM.nVersion.V3));
                    triFolderVocIsOfPortable = gV.nTriState.True;// Tritmp_FolderVocIsOfPortable is set to TriTrue to avoid showing any questions concerning installation of this module
                }
                else if (gIO.FileExists(msMainDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V3)))
                {
                    // Found directly in the chosen folder, the tri-state stays UseDefault, unlike
                    // the two cases above.
                    bCourses_ExistsInRepository = true;
                    sFolderVoc = msMainDiry;
                }
            }
            return new cConvert.cMainDiryChangedResult(mbCall_FromMenu, oUsers.ToArray(), bMainFolder_IsOfVersion3Installation, bCourses_ExistsInRepository, triFolderVocIsOfPortable, sFolderVoc);
        }
        catch (Exception ex)
        {
            gM.ErrorMsgDev(ex, "", "");
        }
        return null;
    }


    /// <summary>
    /// Fills a checked list with the V3 voc files of the chosen folder, root files checked. If the
    /// folder is named like the V3 voc folder, case ignored, files of its direct subfolders are
    /// added as "Sub: Name". It then guesses from the folder layout whether the data belongs to a
    /// portable setup. Returns null for a missing folder or an exception.
    /// </summary>
    public cConvert.cVocDiryChangedResult TxtVocDiry_TextChanged(string vsNewDiry)
    {
        try
        {
            if (!gIO.DiryExists(vsNewDiry))
                return null;
            // Load subfolders and VocFiles into listedit
            cCheckedList<string> oItems = new cCheckedList<string>(-1);
            // Stored for CmdConvertVoc, which rebuilds the old paths from it.
            msVocDiry = gIO.WithDirSep(vsNewDiry);
            string[] sVT = gIO.SecureGetFiles(msVocDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V3));
            if (sVT != null)
            {
                foreach (string sPth in sVT)
                {
                    oItems.AddItem(gIO.NoExtension(gIO.FileOf(sPth), gM.msSUFFIX_VT(gM.nVersion.V3)), true);
                }
            }
            string sRootSearchFolder = null;
            if (gIO.FolderOfDiry(msVocDiry).ToUpper() == cInstallInfo.FolderNameVoc(gM.nVersion.V3).ToUpper())
            {   // pth mit 'Voc'
                sRootSearchFolder = msVocDiry;
                if (gIO.DiryExists(msVocDiry))
                {
                    string[] sSubFolders = System.IO.Directory.GetDirectories(msVocDiry);
                    foreach (string sDiry in sSubFolders)
                    {
                        string sParentFolder = gIO.FolderOfDiry(sDiry);
                        sVT = gIO.SecureGetFiles(sDiry, "*" + gM.msSUFFIX_VT(gM.nVersion.V3));
                        if (sVT != null)
                        {
                            foreach (string sPth in sVT)
                            {
                                string sFileCorrespondingToSelection = gIO.ChangeExtension(gIO.FileOf(sPth), gM.msSUFFIX_VT(gM.nVersion.V3), gM.msSUFFIX_VT(gM.nVersion.V6));
                                // Example: old "Englisch\\A" with the V3 suffix leads to a search
                                // for "A" with the current suffix in the current installed and
                                // common "Englisch" voc folders. If either exists, the item is
                                // added unchecked, so already supplied files are not picked by
                                // default.
                                bool bHasInstalledSelectionFile = gIO.FileExists(gM.mInstallInfo.DiryInstalledVoc(sParentFolder), sFileCorrespondingToSelection) || gIO.FileExists(gM.mInstallInfo.DiryCommonVoc(sParentFolder), sFileCorrespondingToSelection);
                                oItems.AddItem(sParentFolder + msVOC_FOLDER_FILE_SEP + gIO.NoExtension(gIO.FileOf(sPth), gM.msSUFFIX_VT(gM.nVersion.V3)), !bHasInstalledSelectionFile);
                            }
                        }
                    }
                }
            }
            else
            {   // pth not ending with 'Voc'
                // For a folder with another name the search starts one level up, as from a
                // subfolder of the voc folder.
                sRootSearchFolder = gIO.ParentDiry(msVocDiry);
            }
            gV.nTriState triData_TypicallyNotFoundPortable;
            triData_TypicallyNotFoundPortable = gV.nTriState.UseDefault;
            // Example: choosing X\\Voc\\ or X\\Voc\\Englisch\\ both lead to X when the voc folder
            // is named Voc. The test also requires that folder to exist.
            if (gIO.FolderOfDiry(sRootSearchFolder).ToUpper() == cInstallInfo.FolderNameVoc(gM.nVersion.V3).ToUpper())
            {
                // pth ending with 'Voc'
                if (gIO.DiryExists(sRootSearchFolder))
                {
                    sRootSearchFolder = gIO.ParentDiry(sRootSearchFolder);
                    // A marker file in the config folder of X's data folder means True. Otherwise,
                    // when the folder above X is named like the V3 user folder, the result is
                    // False. Anything else stays UseDefault.
                    if (gIO.FileExists(gIO.DiryCombine(sRootSearchFolder, cInstallInfo.FolderNameData(gM.nVersion.V3), cInstallInfo.FolderNameCfg(gM.nVersion.V3)), cFile.FileName(gM.nVersion.V3, cFile.nType.VT1Files)))
                    {
                        triData_TypicallyNotFoundPortable = gV.nTriState.True;
                    }
                    else if (gIO.FolderOfDiry(gIO.ParentDiry(sRootSearchFolder)).ToUpper() == cInstallInfo.FolderNameUser(gM.nVersion.V3).ToUpper())
                    {
                        triData_TypicallyNotFoundPortable = gV.nTriState.False;
                    }
                }
            }
            return new cConvert.cVocDiryChangedResult(oItems, triData_TypicallyNotFoundPortable);
        }
        catch (Exception ex)
        {
            gM.ErrorMsgDev(ex, "", "");
        }
        return null;
    }

    #endregion Processing
}
}
