/*
 * Manages the settings files of one kind: styles, or one of several export, import, print or
 * edit-option types. The files are spread over per-location directories (installed, common and
 * personal). Initialize must run first. It stores the session, the load and save delegates and the
 * window options, picks the folder and suffix from the type, resolves one directory per location
 * and builds the element list. CreateList scans each directory for prefix*suffix files, deletes
 * those with a file version below 40002, and adds the rest once each by path. Captions are turned
 * into paths by PthOfCaption. Loading and saving go through the delegates, and the standard file
 * for each type is kept in the window options.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Export.Audio;
using Vok.Core.Export.MedColl;
using Vok.Core.Export.Printing;
using Vok.Core.Export.Text;
using Vok.Core.Export.Video;
using Vok.Core.Export.Voc;
using Vok.Core.Editing;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Settings
{
    public class cFileList
    {

        /// <summary>
        /// Supplied to Initialize and called by LoadSettings_ with a full path. It returns an error
        /// code together with the description read from the file; a null result counts as failure.
        /// </summary>
        public delegate cLoadSettingsResult LoadSettings(string vsPth);
        /// <summary>
        /// Called by SaveSettings_ with the target path; a negative return value is treated as a
        /// failed save.
        /// </summary>
        public delegate int SaveSettings(string vsPth);
        /// <summary>
        /// Invoked by SaveSettings_ only when it gets a null caption. A Cancel dialog result aborts
        /// the save.
        /// </summary>
        public delegate cSaveSettingsResult ShowSaveSettings(uSaveSettings.cShowArgs vShowArgs);
        public class cLoadSettingsResult
        {

            /// <summary>
            /// Returned unchanged by LoadSettings_; LoadStandard treats only 0 as success.
            /// </summary>
            internal int miErrr;
            internal string msDescription;

            public cLoadSettingsResult(int viErrr, string vsDescription)
            {
                miErrr = viErrr;
                msDescription = vsDescription;
            }
        }

        /// <summary>
        /// Outcomes reported by SaveSettings_.
        /// </summary>
        protected enum nSaveSettingsResult
        {
            Cancelled,
            NameMissing,
            OverwriteDeniedByUser,
            Err,
            OK
        }

        public ShowSaveSettings mdelShowSaveSettings;
        protected LoadSettings mdelLoadSettings;
        protected SaveSettings mdelSaveSettings;

        protected string msSettingsFile;
        protected string msSettingsDescription;
        /// <summary>
        /// One directory per location, indexed by the cFile.nLocation value cast to int. Every
        /// location value used as an index must therefore be below meLOCATIONS.Length.
        /// </summary>
        protected string[] msDiry = new string[cFile.meLOCATIONS.Length];

        protected cSession mSession;
        protected cUI mUI;
        protected cWinOptFileList mWinOpt;
        /// <summary>
        /// Rebuilt from disk by CreateList, which runs after Initialize, after a deletion, after a
        /// successful save and after the standard file changes.
        /// </summary>
        protected List<cFileListElem> mElems = new List<cFileListElem>();

        protected cFileList(ShowSaveSettings vdelShowSaveSettings)
        {
            mdelShowSaveSettings = vdelShowSaveSettings;
        }
        protected internal virtual void Dispose_UNUSED() // no code currently calls this code!
        {
            mElems.Clear();
            mSession = null;
            mUI = null;
            mWinOpt = null;
        }
        /// <summary>
        /// Empties the name and description that SaveSettings_ passes to the dialog as defaults.
        /// </summary>
        public virtual void ClearFileAndDescription()
        {
            msSettingsFile = "";
            msSettingsDescription = "";
        }

        /// <summary>
        /// Set in Initialize from cInstallInfo.FilePrefix(meType); it is null before Initialize
        /// runs.
        /// </summary>
        internal string FilePrefix
        {
            get
            {
                return msFilePrefix;
            }
        }
        // the file suffix, either "*.vst" or "*.vse"
        internal string FileSuffix
        {
            get
            {
                return msSuffix;
            }
        }
        /// <summary>
        /// Removes the standard-file marker and any location prefix that a display caption can
        /// carry. It then wraps the bare name as FilePrefix + name + FileSuffix to form the file
        /// name.
        /// </summary>
        private string FileOfCaption(string vsCaption)
        {
            vsCaption = cFileListElem.NoStandardSuffix(vsCaption, mUI);
            vsCaption = cFileListElem.NoLocationPrefix(vsCaption);
            return FilePrefix + vsCaption + FileSuffix;
        }
        public virtual string Description
        {
            get
            {
                return msSettingsDescription;
            }
            set
            {
                msSettingsDescription = value;
            }
        }

        /// <summary>
        /// Returns null for every location before Initialize has filled msDiry.
        /// </summary>
        internal string Diry(cFile.nLocation veLocation)
        {
            return msDiry[(int)veLocation];
        }

        /// <summary>
        /// With vbEnforcePrivateDiry the personal directory is used. Otherwise the location is
        /// taken from the caption's prefix and the prefix is cut off. In both cases FileOfCaption
        /// still strips a location prefix and adds the type's prefix and suffix.
        /// </summary>
        protected string PthOfCaption(string vsCaption, bool vbEnforcePrivateDiry = false)
        {
            cFile.nLocation eLocation = cFile.nLocation.Installed;
            if (vbEnforcePrivateDiry)
            {
                eLocation = cFile.nLocation.Personal;
            }
            else
            {
                // File can be e.g. stored in any of the three diries
                cFile.cLocationAndFile aLocationAndFile = cFile.LocationOfPrefix(vsCaption);
                eLocation = aLocationAndFile.meLocation;
                vsCaption = aLocationAndFile.msFileBase;
            }
            return gIO.PthCombine(Diry(eLocation), FileOfCaption(vsCaption));
        }

        /// <summary>
        /// Compares the installed and common directories without regard to case. When they match,
        /// CreateList skips the common location so files are not listed twice, and ToolTip labels
        /// installed files as public.
        /// </summary>
        internal bool DirysDiffer
        {
            get
            {
                return msDiry[(int)cFile.nLocation.Installed].ToUpper() != msDiry[(int)cFile.nLocation.Common].ToUpper();
            }
        }

        /// <summary>
        /// Initialize needs this order. meType is set before the switch, and msDiry, msFilePrefix
        /// and msSuffix are filled before CreateList uses them. mbInitialized is set last, so
        /// ToolTip and KillElement refuse to work until the list exists. The Style type uses the
        /// Data_Sty folder with the ST suffix; every other type uses Data_Set with the SE suffix.
        /// </summary>
        public void Initialize(cSession vSession, nType veType, LoadSettings vdelLoadSettings, SaveSettings vdelSaveSettings)
        {
            mSession = vSession;
            mUI = vSession.mUI;
            meType = veType;
            mWinOpt = vSession.mWinOpt.mFileList;
            mdelLoadSettings = vdelLoadSettings;
            mdelSaveSettings = vdelSaveSettings;
            cFile.nFolder eFolder = cFile.nFolder.Main; // is assigned before each use!
            switch (meType)
            {
                case nType.Style:
                    eFolder = cFile.nFolder.Data_Sty;
                    msSuffix = gM.msSUFFIX_ST(gM.nVersion.V6);
                    break;
                default:
                    // all other use this
                    eFolder = cFile.nFolder.Data_Set;
                    msSuffix = gM.msSUFFIX_SE(gM.nVersion.V6);
                    break;
            }
            foreach (cFile.nLocation eLocation in cFile.meLOCATIONS)
            {
                // Each location's directory is resolved for the session's user, so personal files
                // differ per user.
                msDiry[(int)eLocation] = gM.mInstallInfo.Diry(eLocation, eFolder, vSession.mUser);
            }
            msFilePrefix = cInstallInfo.FilePrefix(meType);
            CreateList();
            mbInitialized = true;
        }
        /// <summary>
        /// After this call meType is Unknown, so StandardFileCaption reports an unexpected case;
        /// msDiry and mElems keep their contents.
        /// </summary>
        public void Deinitialize() // no code currently calls this code!
        {
            mbInitialized = false;
            meType = cFileList.nType.Unknown;
            mSession = null;
            mUI = null;
            mWinOpt = null;
            mdelLoadSettings = null;
            mdelSaveSettings = null;
        }

        /// <summary>
        /// Clears the list first and then scans installed, common and personal directories in the
        /// order of meLOCATIONS. An exception anywhere in the scan is swallowed and leaves the list
        /// with the entries added so far.
        /// </summary>
        protected virtual void CreateList()
        {
            mElems.Clear();
            try
            {
                foreach (cFile.nLocation eLocation in cFile.meLOCATIONS)
                {
                    // list files in the common dry only when it differs from the installed diry
                    if (eLocation != cFile.nLocation.Common || DirysDiffer)
                    {
                        string sDiry = msDiry[(int)eLocation];
                        // A location whose directory is empty or does not exist contributes
                        // nothing.
                        if (!String.IsNullOrEmpty(sDiry) && gIO.DiryExists(sDiry))
                        {
                            // Matches names of the form prefix*suffix, for example FilePrefix +
                            // "*" + the V6 settings suffix; the false argument is passed through
                            // to SecureGetFiles unchanged.
                            string[] sFilLocAr = gIO.SecureGetFiles(sDiry, (msFilePrefix + "*" + msSuffix), false);
                            if (sFilLocAr != null)
                            {
                                string sThisPth;
                                foreach (string sThisPthTMP in sFilLocAr)
                                {
                                    sThisPth = sThisPthTMP;
                                    // Kill all settings files (.vst, .vse} that are from the outdated V1 format.
                                    // NOTE: This procedure presupposes an either/or-situation:
                                    // At present (2004_03_25), either v1-or v2-files are implemented.
                                    // This means that a V2-style use of the Add-Method won't hurt.
                                    // But if in the future e.g. v1 AND v2 are implemented simultaneously,
                                    // then the method should read one file only once from each directory
                                    // and QuessVersionnumber of file and process AS v1 or v2 knowning that the check
                                    // was already perform. REMark: It it very unlikely that this implementation will
                                    // ever be completed, because it is far easier to implement a v1-to-v2-format-converter.
                                    // Here, we just take the only branche between v1 and v2, namely the bad one and kill the v1'ers.
                                    bool bKillSettingsFileBecauseVersion1 = false;
                                    cDataReader aDataReader = null;
                                    try
                                    {
                                        // The reader is opened only to read the header version and
                                        // is closed before FileVersion is checked. Files older
                                        // than 40002 are deleted from disk and not listed.
                                        aDataReader = gM.Data.CreateDataReader(sThisPth, gM.nVersion.V6, cData.nFormat.InferFromVersion);
                                        cData.SecureClose(aDataReader);
                                        if (aDataReader.FileVersion < 40002)
                                        {
                                            gIO.SecureKill(sThisPth);
                                            bKillSettingsFileBecauseVersion1 = true;
                                        }
                                    }
                                    catch
                                    {
                                        // If the file cannot be opened,
                                        // bKillSettingsFileBecauseVersion1 stays false, so an
                                        // unreadable file is still added to the list.
                                        cData.SecureClose(aDataReader);
                                    }
                                    if (!bKillSettingsFileBecauseVersion1)
                                    {
                                        // Add ignores a path that is already listed, compared
                                        // without regard to case.
                                        Add(sThisPth, eLocation);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // no base list
            }
        }

        /// <summary>
        /// Returns the caption stored in the window options for the current type. The Style type
        /// has no standard file and yields "". An unknown type reports an unexpected case and also
        /// yields "".
        /// </summary>
        internal string StandardFileCaption
        {
            get
            {
                // use an explicitly set caption
                switch (meType)
                {
                    case nType.ExportAudio:
                        return mWinOpt.msSmartAudioStandardFile;
                    case nType.ExportPic:
                        return mWinOpt.msSmartMobileStandardFile;
                    case nType.ExportMedia:
                        return mWinOpt.msCompileMediaStandardFile;
                    case nType.ExportText:
                        return mWinOpt.msTextExportStandardFile;
                    case nType.ExportVoc:
                        return mWinOpt.msExportVFStandardFile;
                    case nType.ExportSwap:
                        return mWinOpt.msExportSwapStandardFile;
                    case nType.ImportText:
                        return mWinOpt.msTextImportStandardFile;
                    case nType.PrintCard:
                        return mWinOpt.msPrintCardStandardFile;
                    case nType.PrintCross:
                        return mWinOpt.msPrintCrossStandardFile;
                    case nType.PrintList:
                        return mWinOpt.msPrintListStandardFile;
                    case nType.PrintSearch:
                        return mWinOpt.msPrintSearchStandardFile;
                    case nType.PrintDoc_Results:
                        return mWinOpt.msPrintDocResultsStandardFile;
                    case nType.Style:
                        // no standard style file
                        return "";
                    case nType.EditTable:
                        return mWinOpt.msEditTableStandardFile;
                    default:
                        gM.UnexpectedCase("");
                        return "";
                }
            }
        }

        /// <summary>
        /// Builds two lines. The first is "caption (location label)", where the installed label
        /// depends on DirysDiffer. The second is the description, or a placeholder in parentheses
        /// when the description is empty. It returns "" before Initialize.
        /// </summary>
        protected internal string ToolTip(string vsCaption, string vsDescription)
        {
            if (!mbInitialized)
            {
                gM.UnexpectedCase("");
                return "";
            }
            cFile.nLocation eLoc = cFileListElem.LocationOfCaption(vsCaption);
            string sLoc;
            switch (eLoc)
            {
                case cFile.nLocation.Personal:
                    sLoc = mUI.Res(4513, "persönliche Einstellungsdatei");
                    break;
                case cFile.nLocation.Common:
                    sLoc = mUI.Res(4514, "öffentliche Einstellungsdatei");
                    break;
                case cFile.nLocation.Installed:
                    if (DirysDiffer)
                    {
                        sLoc = mUI.Res(4515, "mitgelieferte Einstellungsdatei");
                    }
                    else
                    {
                        sLoc = mUI.Res(4516, "öffentliche Einstellungsdatei");
                    }
                    break;
                default:
                    sLoc = "";
                    break;
            }
            if (string.IsNullOrEmpty(vsDescription))
            {
                vsDescription = mUI.Res(4517, "keine genauere Beschreibung vorhanden");
                return gV.Tx("~1 (~2)", new string[] { vsCaption, sLoc }) + "\r\n" + gV.Tx("(~1)", new string[] { vsDescription });
            }
            else
            {
                return gV.Tx("~1 (~2)", new string[] { vsCaption, sLoc }) + "\r\n" + vsDescription;
            }
        }

        /// <summary>
        /// Returns null without adding when the path is already listed or when constructing the
        /// element throws; such exceptions are swallowed. Each element receives the current
        /// StandardFileCaption when it is created.
        /// </summary>
        protected virtual cFileListElem Add(string vsElemPth, cFile.nLocation veLocation)
        {
            cFileListElem aElem = null;
            try
            {
                if (HasPth(vsElemPth))
                {
                    return null;
                }
                aElem = new cFileListElem(this, vsElemPth, veLocation, StandardFileCaption);
                mElems.Add(aElem);
            }
            catch
            {
            }
            return aElem;
        }

        /// <summary>
        /// Deletes the file only for personal captions and only after the user answers Yes. The
        /// list is rebuilt after a deletion and also when the file is found to be missing, so stale
        /// entries disappear.
        /// </summary>
        protected internal void KillElement(string vsCaption)
        {
            if (!mbInitialized)
            {
                gM.UnexpectedCase("");
                return;
            }
            string sPth = ""; // initialization failsafe
            try
            {
                if (cFileListElem.LocationOfCaption(vsCaption) != cFile.nLocation.Personal)
                {
                    mUI.MsgBoxWithProgramTitle(mUI.Res(4509, "Sie können nur Ihre persönlichen Einstellungen löschen!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return;
                }
                // The caption's own location prefix picks the directory, which the check above has
                // limited to the personal one.
                sPth = PthOfCaption(vsCaption);
                // A path containing '*' is never passed to SecureKill.
                if (gV.StrContains(sPth, '*')) // this implicitly also checks if IsWildcardPath is false
                {
                    // Avoid any possible deletion of multiple files
                    return;
                }
                if (!gIO.FileExists(sPth))
                {
                    mUI.MsgBoxWithProgramTitle(mUI.Res(4510, "Datei nicht gefunden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    CreateList();
                    return;
                }
                // Button3 (Cancel) is the default, so confirming by accident with Enter does not
                // delete anything.
                if (gM.OS.MsgBox(gV.Tx(mUI.Res(4511, "Möchten Sie die persönlichen Einstellungen mit dem Namen '~1' wirklich löschen?"), new string[] { vsCaption }), mUI.Res(4512, "Warnung"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes)
                {
                    gIO.SecureKill(sPth);
                    CreateList();
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, sPth);
            }
        }

        /// <summary>
        /// Compares paths after ToUpper, so two paths that differ only in case count as the same
        /// file.
        /// </summary>
        internal bool HasPth(string vsPth)
        {
            if (mElems.Count == 0)
            {
                return false;
            }
            foreach (cFileListElem aElem in mElems)
            {
                if (aElem.Pth.ToUpper() == vsPth.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        internal nType Type
        {
            get
            {
                return meType;
            }
        }

        /// <summary>
        /// Returns "" when veType differs from this list's type or no standard caption is set. The
        /// path is first built from the caption's location prefix. If that file is missing and the
        /// caption is not personal, the same name is tried in the personal directory. A personal
        /// caption whose file is missing yields "".
        /// </summary>
        internal string SettingsStandardPth(nType veType)
        {
            if (Type != veType)
            {
                return "";
            }
            string sStandardFile = StandardFileCaption;
            if (string.IsNullOrEmpty(sStandardFile))
            {
                return "";
            }
            string sStandardPth = PthOfCaption(sStandardFile);
            if (gIO.FileExists(sStandardPth))
            {
                return sStandardPth;
            }
            // if the card from the user diry does not exist, check if it is the installed card to complete the reference in the dry to the installed card
            if (cFileListElem.LocationOfCaption(sStandardFile) == cFile.nLocation.Personal)
            {
                return "";
            }
            sStandardPth = PthOfCaption(sStandardFile, true);
            if (gIO.FileExists(sStandardPth))
            {
                return sStandardPth;
            }
            return "";
        }

        /// <summary>
        /// Returns 0 only when a standard file exists and the load delegate reports 0; otherwise it
        /// returns -1.
        /// </summary>
        public int LoadStandard()
        {
            int nErrr = -1;
            string sStandardPth = SettingsStandardPth(meType);
            if (gV.StrHasContent(sStandardPth))
            {
                if (this.LoadSettings_(sStandardPth) == 0)
                {
                    nErrr = 0;
                }
            }
            return nErrr;
        }

        /// <summary>
        /// Returns -1 when no delegate is set or the delegate returns null. Otherwise Description
        /// takes the loaded description even when the returned error code is not 0.
        /// </summary>
        protected int LoadSettings_(string vsPth)
        {
            if (mdelLoadSettings == null)
            {
                gM.UnexpectedCase("");
                msSettingsDescription = Description;
                return -1;
            }
            cLoadSettingsResult aLoadSettingsResult = mdelLoadSettings.Invoke(vsPth);
            if (aLoadSettingsResult == null)
            {
                return -1;
            }
            Description = aLoadSettingsResult.msDescription;
            return aLoadSettingsResult.miErrr;
        }

        /// <summary>
        /// A null caption opens the dialog, and the chosen name and description are kept as the
        /// defaults for the next dialog. The name is then normalized: the suffix and prefix are
        /// removed and the result is passed through FileNameOfStr. Saving is always to the personal
        /// directory, after the user confirms any overwrite. The list is rebuilt only when the save
        /// delegate reports success.
        /// </summary>
        protected nSaveSettingsResult SaveSettings_(string sCaption)
        {
            if (sCaption == null)
            {
                // ask for name via dialogue
                cSaveSettingsResult aSaveSettingsResult = mdelShowSaveSettings.Invoke(new uSaveSettings.cShowArgs(meType, msSettingsFile, msSettingsDescription));
                if (aSaveSettingsResult.meDialogResult == cSaveSettingsResult.nDialogResult.Cancel)
                {
                    return cFileList.nSaveSettingsResult.Cancelled;
                }
                msSettingsFile = aSaveSettingsResult.msFileBase;
                msSettingsDescription = aSaveSettingsResult.msDescription;
                sCaption = msSettingsFile;
            }
            // The target is the personal directory whatever location prefix the caption had, so
            // installed and common files are never overwritten here.
            string sSaveInDiry = msDiry[(int)cFile.nLocation.Personal];
            // sure that the whole filename is used and not just a filebase!
            sCaption = gIO.NoExtension(sCaption, FileSuffix);
            sCaption = gV.NoPrefixT(sCaption, FilePrefix);
            sCaption = gIO.FileNameOfStr(sCaption, false, 40);
            // ... and filename presence!
            if (string.IsNullOrEmpty(sCaption))
            {
                return cFileList.nSaveSettingsResult.NameMissing;
            }
            // add prefix and suffix
            string sFileNameOnly = FileOfCaption(sCaption);
            string sSettingsPth = gIO.PthCombine(sSaveInDiry, sFileNameOnly);
            // check if file already exists and displayed other dlg if so:
            if (gIO.FileExists(sSettingsPth))
            {
                string sMsg = gV.Tx(mUI.Res(2714, "Möchten Sie die Datei ~1 wirklich überschreiben?"), new string[] { sCaption });
                // Button2 (No) is the default, and any answer other than Yes leaves the existing
                // file untouched.
                if (gM.OS.MsgBox(sMsg, mUI.Res(2715, "Einstellungen speichern"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxIcon.Question, cOS.MessageBoxDefaultButton.Button2)
                        != cOS.DialogResult.Yes)
                {
                    return cFileList.nSaveSettingsResult.OverwriteDeniedByUser;
                }
            }
            // guarantee that diry exists for non-existing liste
            gIO.CreateDiry(sSaveInDiry);
            try
            {
                if (mdelSaveSettings == null)
                {
                    gM.UnexpectedCase("");
                    return cFileList.nSaveSettingsResult.Err;
                }
                if (mdelSaveSettings.Invoke(sSettingsPth) < 0)
                {
                    return cFileList.nSaveSettingsResult.Err;
                }
                CreateList();
                return cFileList.nSaveSettingsResult.OK;
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, sSettingsPth);
            }
            return cFileList.nSaveSettingsResult.OK;
        }

        /// <summary>
        /// Stores the caption in the window-options field that belongs to the current type. The
        /// Style type falls to the default branch because it has no standard file. The list is
        /// rebuilt because each element receives StandardFileCaption when it is created.
        /// </summary>
        protected void SetStandardFile(string sStandardFile)
        {
            // use an explicitly set caption
            switch (Type)
            {
                case cFileList.nType.ExportAudio:
                    mWinOpt.msSmartAudioStandardFile = sStandardFile;
                    break;
                case cFileList.nType.ExportPic:
                    mWinOpt.msSmartMobileStandardFile = sStandardFile;
                    break;
                case cFileList.nType.ExportMedia:
                    mWinOpt.msCompileMediaStandardFile = sStandardFile;
                    break;
                case cFileList.nType.ExportText:
                    mWinOpt.msTextExportStandardFile = sStandardFile;
                    break;
                case cFileList.nType.ExportVoc:
                    mWinOpt.msExportVFStandardFile = sStandardFile;
                    break;
                case cFileList.nType.ExportSwap:
                    mWinOpt.msExportSwapStandardFile = sStandardFile;
                    break;
                case cFileList.nType.ImportText:
                    mWinOpt.msTextImportStandardFile = sStandardFile;
                    break;
                case cFileList.nType.PrintCard:
                    mWinOpt.msPrintCardStandardFile = sStandardFile;
                    break;
                case cFileList.nType.PrintCross:
                    mWinOpt.msPrintCrossStandardFile = sStandardFile;
                    break;
                case cFileList.nType.PrintList:
                    mWinOpt.msPrintListStandardFile = sStandardFile;
                    break;
                case cFileList.nType.PrintSearch:
                    mWinOpt.msPrintSearchStandardFile = sStandardFile;
                    break;
                case cFileList.nType.PrintDoc_Results:
                    mWinOpt.msPrintDocResultsStandardFile = sStandardFile;
                    break;
                case cFileList.nType.EditTable:
                    mWinOpt.msEditTableStandardFile = sStandardFile;
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            CreateList();
        }

        /// <summary>
        /// Reads a file's description by loading the whole options object for the type and taking
        /// its msFileDescription. PrintCross and PrintSearch share cPrintCrossOpt. Style uses
        /// cStys.LoadDescription, and an unknown type yields "".
        /// </summary>
        protected string DescriptionOfFile(string vsPth)
        {
            string sDescription;
            switch (Type)
            {
                case nType.ExportAudio:
                    cSmartAudioOpt aSmartAudioOpt = new cSmartAudioOpt(null);
                    aSmartAudioOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aSmartAudioOpt.msFileDescription;
                    break;
                case nType.ExportPic:
                    cSmartMobileOpt aSmartMobileOpt = new cSmartMobileOpt();
                    aSmartMobileOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aSmartMobileOpt.msFileDescription;
                    break;
                case nType.ExportMedia:
                    cCompileMediaOpt aMediaOpt = new cCompileMediaOpt();
                    aMediaOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aMediaOpt.msFileDescription;
                    break;
                case nType.ExportText:
                    cTextExportOpt aTextExportOpt = new cTextExportOpt();
                    aTextExportOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aTextExportOpt.msFileDescription;
                    break;
                case nType.ExportVoc:
                    cExportVFOpt aExportVFOpt = new cExportVFOpt();
                    aExportVFOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aExportVFOpt.msFileDescription;
                    break;
                case nType.ExportSwap:
                    cExportSwapOpt aExportSwapOpt = new cExportSwapOpt();
                    aExportSwapOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aExportSwapOpt.msFileDescription;
                    break;
                case nType.ImportText:
                    cTextImportOpt aTextImportOpt = new cTextImportOpt();
                    aTextImportOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aTextImportOpt.msFileDescription;
                    break;
                case nType.PrintCard:
                    cPrintCardOpt aPrintCardOpt = new cPrintCardOpt();
                    aPrintCardOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aPrintCardOpt.msFileDescription;
                    break;
                case nType.PrintCross:
                case nType.PrintSearch:
                    cPrintCrossOpt aPrintCrossOpt = new cPrintCrossOpt();
                    aPrintCrossOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aPrintCrossOpt.msFileDescription;
                    break;
                case nType.PrintList:
                    cPrintListOpt aPrintListOpt = new cPrintListOpt();
                    aPrintListOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aPrintListOpt.msFileDescription;
                    break;
                case nType.PrintDoc_Results:
                    cPrintDocOpt aPrintDocOpt = new cPrintDocOpt();
                    aPrintDocOpt.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aPrintDocOpt.msFileDescription;
                    break;
                case nType.Style:
                    sDescription = cStys.LoadDescription(gM.nVersion.V6, vsPth, mUI);
                    break;
                case nType.EditTable:
                    cEditTableOpt aOption = new cEditTableOpt();
                    aOption.Load(gM.nVersion.V6, vsPth, mUI);
                    sDescription = aOption.msFileDescription;
                    break;
                default:
                    gM.UnexpectedCase("");
                    return "";
            }
            return sDescription;
        }

        /// <summary>
        /// Unknown (-1) marks a list that has not been initialized or has been deinitialized; the
        /// real types are numbered 0 to 13.
        /// </summary>
        public enum nType
        {
            Unknown = -1,
            Style = 0,
            PrintCard,
            PrintList,
            ImportText,
            ExportText,
            ExportAudio,
            PrintCross,
            PrintSearch,
            PrintDoc_Results,
            ExportVoc,
            ExportMedia,
            EditTable,
            ExportSwap,
            ExportPic
        }

        /// <summary>
        /// Equals the number of nType values from Style (0) to ExportPic (13); Unknown is not
        /// counted. Adding a type means raising this count.
        /// </summary>
        internal const int miTYPE_COUNT = 14; // defines arrays!
        protected nType meType;
        protected string msFilePrefix;
        protected string msSuffix;
        /// <summary>
        /// Set to true only at the end of Initialize and cleared by Deinitialize.
        /// </summary>
        protected bool mbInitialized;
    }
}
