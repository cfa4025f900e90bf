/*
 * Holds one user's profile: identity, coded passwords, the folder layout derived from the
 * shortcut, usage and training statistics, recently opened vocabulary files, unit options, licence
 * positions, wiki accounts and training results. Every constructor first calls Initialize to reset
 * all fields, then either sets up a new user or assigns Shortcut and loads the user file. The
 * order matters, because the Shortcut setter computes msDiryData and Load builds its path from it.
 * Save writes the fields in a fixed sequence that Load reads back in the same order, with
 * FileVersion checks that supply defaults for fields older files lack; LoadVT2 reads the older
 * cInput layout instead. A check string built from the session and statistic counters is stored
 * with the data; if it no longer matches on load, BadIntegrity resets those counters. Training
 * results are kept in hashed files, and old-format results are moved into them through hash
 * conversion tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Vok.Core.Settings;
using Vok.Core.Access;
using Vok.Core.Training.BreakOut;
using Vok.Core.Online.Wiki;
using Vok.Core.Lang;
using Vok.Core.Upgrade;
using Vok.Core.VF;
using Vok.Core.Frame;
using Vok.Core.Training;
using Vok.Core.Online;

namespace Vok.Core.User
{
    public class cUser
    {
        /// <summary>
        /// Number of history slots in the VT2 file. LoadVT2 always reads exactly this many
        /// cUserHistory records and treats them as a ring buffer.
        /// </summary>
        internal const int miUSER_STAT_DAYS_VT2 = 400;
        /// <summary>
        /// Callback that LoadLastToMenu uses to set the text of menu entry viIndex. An empty string
        /// is passed for empty slots.
        /// </summary>
        internal delegate void ShowMmuLoadLast(int viIndex, string vsText);
        /// <summary>
        /// Callback that LoadLastToMenu uses to show or hide the separator. It gets true if at
        /// least one recent-file entry has a file name.
        /// </summary>
        internal delegate void ShowMmuSepLoadLast(bool vbVisible);
        /// <summary>
        /// Parsed form of one msLoadLast entry, as returned by LoadLastGet. An empty folder and
        /// file means the slot held nothing usable.
        /// </summary>
        internal class cLoadLast
        {
            internal cFile.nLocation meLocation;
            internal string msIFolder;
            internal string msIFile;
            internal cLoadLast(cFile.nLocation veLocation, string vsIFolder, string vsIFile)
            {
                meLocation = veLocation;
                msIFolder = vsIFolder;
                msIFile = vsIFile;
            }
        }
        /// <summary>
        /// Last vocabulary file used in one folder, kept in mdicLastVFOfFolder under its folder
        /// key. It is serialized as location, folder and file base, in that order.
        /// </summary>
        internal class cLastVF
        {
            internal cFile.nLocation meLocation;
            internal string msFolder;
            internal string msFileBase;
            internal cLastVF(cFile.nLocation veLocation, string vsIFolder, string vsIFile)
            {
                meLocation = veLocation;
                msFolder = vsIFolder;
                msFileBase = vsIFile;
            }
            /// <summary>
            /// Reads exactly three values (int location, folder, file base), so the reader stays
            /// aligned for the next record in Load.
            /// </summary>
            internal cLastVF(cDataReader vDrd)
            {
                Load(vDrd);
            }
            internal void Save(cDataWriter vDwr)
            {
                vDwr.Write((int)meLocation);
                vDwr.Write(msFolder);
                vDwr.Write(msFileBase);
            }
            private void Load(cDataReader vDrd)
            {
                int liLocation = vDrd.ReadInt32();
                try { meLocation = (cFile.nLocation)liLocation; }
                catch { meLocation = cFile.nLocation.NotFound; }
                msFolder = vDrd.ReadString();
                msFileBase = vDrd.ReadString();
            }
            /// <summary>
            /// Load skips records that fail this check, so a NotFound location or an empty folder
            /// or file base never reaches the dictionary.
            /// </summary>
            internal bool IsValid { get { return meLocation != cFile.nLocation.NotFound && gV.StrHasContent(msFolder) && gV.StrHasContent(msFileBase); } }
            internal string Key { get { return KeyOfFolder(msFolder); } }
            /// <summary>
            /// Upper-cases with the invariant culture so folder lookups ignore case: "Lang" and
            /// "LANG" give the same key. A null folder throws here.
            /// </summary>
            internal static string KeyOfFolder(string vsFolder) { return vsFolder.ToUpperInvariant(); }
            /// <summary>
            /// Used by RemoveVFFromHistory so the folder's entry is removed only when it refers to
            /// the same location, folder and file base as the one being removed.
            /// </summary>
            internal bool Matches(cLastVF vModel) { return meLocation == vModel.meLocation && gV.StrCompT(msFolder, vModel.msFolder) == 0 && gV.StrCompT(msFileBase, vModel.msFileBase) == 0;  }
        }
        internal cInstallInfo mInstallInfo;
        /// <summary>
        /// Number of msInsert slots. Save and Load always write and read all 13 strings.
        /// </summary>
        private const int miINSERT_COUNT = 13;
        /// <summary>
        /// Number of miPosit slots. The new-user constructor fills index 0 with 0 and indexes 1 to
        /// 4 with left, top, width and height.
        /// </summary>
        private const int miPOSIT_COUNT = 5;
        /// <summary>
        /// Highest mode index, so mStatOfMode has five entries. These match the five flags in
        /// AddToStat (vbTo0, vbToCont1, vbToExam, vbToHapi, vbToTut) in that order.
        /// </summary>
        internal const int miM_MODE = 4;
        internal const int miM_MODE_VT2 = 4;
        /// <summary>
        /// Length of the recent-file list. It also sizes mStatOfTrain and the first dimension of
        /// mUnitOptEach, which are indexed by train type, and it is a multiplier in
        /// CryptPasswordVT2. Changing it changes the file layout and the VT2 password coding.
        /// </summary>
        public const int miLOAD_LAST_COUNT = 10;
        /// <summary>
        /// Index 0 is used for the history snapshot, the hall of fame, the integrity check string
        /// and StatSum.
        /// </summary>
        internal cUserStatSum[] mStatOfMode = new cUserStatSum[miM_MODE + 1];
        /// <summary>
        /// Indexed by (int)gM.nTT in AddToStat, so every train type that records statistics must
        /// have a value below miLOAD_LAST_COUNT.
        /// </summary>
        internal cUserStatSum[] mStatOfTrain = new cUserStatSum[miLOAD_LAST_COUNT];
        internal int miID; // for VT2
        private string msShortcut;
        internal string msFirstShortcut;
        internal string msName;
        /// <summary>
        /// Coded by CryptPasswordVT2 from the lower-cased password. PasswordMatch uses it only when
        /// no VT3 form exists.
        /// </summary>
        private string msCodedPassword_VT2;
        /// <summary>
        /// Coded by cCrypt from the password as typed. PasswordMatch checks it first and decrypts
        /// it to compare.
        /// </summary>
        private string msCodedPassword_VT3;
        public DateTime mtFirstLogin;
        internal DateTime mtLastLogin;
        internal DateTime mtLastLoginFail;
        internal DateTime mtLastLogout;
        internal int miLastCongratSession;
        internal string msDiryMain;
        internal string msDiryData;
        internal string msDiryDataCfg;
        internal string msDiryDataDef;
        internal string msDiryDataHapi;
        internal string msDiryDataHash;
        internal string msDiryDataIdx;
        internal string msDiryDataMid;
        internal string msDiryDataPic;
        internal string msDiryDataSet;
        internal string msDiryDataSty;
        private string msDiryDataTmp;
        internal string msDiryDataWav;
        public string msDiryMedia;
        public string msDiryTrain;
        public string msDiryVoc;
        public int miSession;
        public int miSessionAtLogin;
        internal int miVocLearn; // for VT2
        public int miEditVoc; // for VT2
        public int miEditPoints; // for VT2
        public bool mbConvertedV1;
        internal int miDictSearch;
        internal int miDictScroll;
        internal int miDictEnter;
        internal int miHelpOpen;
        /// <summary>
        /// Each entry has the form prefix$folder$file, where the prefix comes from LoadLastPrefix;
        /// index 0 is the most recent. An empty string marks an unused slot.
        /// </summary>
        private string[] msLoadLast = new string[miLOAD_LAST_COUNT];
        internal string[] msInsert = new string[miINSERT_COUNT];
        private int[] miPosit = new int[miPOSIT_COUNT];
        internal int miConvertFiles;
        internal int miConvertVocs;
        /// <summary>
        /// These three arrays are indexed by help topic from 1 to miM_HELP. Save, Load and
        /// CorrectFirstLogin skip index 0.
        /// </summary>
        internal DateTime[] mtFuncUseFirst = new DateTime[Info.cHelp.miM_HELP + 1];
        internal int[] miFuncUseCount = new int[Info.cHelp.miM_HELP + 1];
        internal int[] miFuncUseTime = new int[Info.cHelp.miM_HELP + 1];

        internal string msTemplates;
        internal gM.nTT meCurTrainType;
        internal cUnitOptOnce mUnitOptOnce;
        /// <summary>
        /// One option object per train type (first index) and per gM.nAbfCont value 0 or 1 (second
        /// index), each created in Initialize.
        /// </summary>
        internal cUnitOptEach[,] mUnitOptEach = new cUnitOptEach[miLOAD_LAST_COUNT, 2];
        internal int miIpaRemarkSession;
        /// <summary>
        /// Still read and written by Load and Save so the file layout stays aligned. SavePrepare
        /// keeps them as the earliest and latest save times.
        /// </summary>
        private DateTime mtUsageDateEarliest_OLD;
        private DateTime mtUsageDateLatest_OLD;
        internal cIsoLang mUserInterfaceIsoLang; 
        internal string msKeyboardLang;
        internal string msColorsFileCapt;
        public cShow.nLevel meProgramLevel;
        internal List<cUserHistory> mHistories = new List<cUserHistory>();

        internal cLimits mLimits = new cLimits(cLimits.nType.User);
        internal int[] miLicLastPos = new int[cLicence.miM_LIC_LANG + 1];

        internal int miTempFileNum;
        /// <summary>
        /// Non-null only if the old results file existed when LoadTrainResults ran.
        /// UpdateTrainResults shrinks it to the entries it could not convert.
        /// </summary>
        private cHashItems<cTrainResult> mTrainResultsOld; // only for conversion of VT3 to VT4
        
        internal List<cWikiAccount> mWikiAccounts = new List<cWikiAccount>();
        internal cHighscore mTrazHighscore = new cHighscore();
        /// <summary>
        /// Maps a hash conversion table name to the file time of that table when it was last
        /// applied. UpdateTrainResults skips tables whose recorded time is not older than the file.
        /// </summary>
        Dictionary<string, DateTime> mdicHashConversionTablesUsed = new Dictionary<string, DateTime>();

        private cActivities mActivities = new cActivities();

        /// <summary>
        /// Topic and time of the previous FuncUseEvent call. The time that passes until the next
        /// call is credited to this topic.
        /// </summary>
        private int miFuncUseEvent_LastHelpTopic;
        private DateTime mtFuncUseEvent_LastEventDate;

        /// <summary>
        /// Keyed by cLastVF.Key, the upper-cased folder, so there is at most one entry per folder
        /// regardless of case.
        /// </summary>
        private Dictionary<string, cLastVF> mdicLastVFOfFolder = new Dictionary<string, cLastVF>();

        public string Name { get { return msName; } }

        public cHashItems<cTrainResult> TrainResults { get { return mTrainResults; } }
        internal cHashItems<cTrainResult> mTrainResults = new cHashItems<cTrainResult>();

        /// <summary>
        /// Sets defaults only. Shortcut stays empty, so all folder fields stay empty until Shortcut
        /// is assigned.
        /// </summary>
        internal cUser(cInstallInfo vInstallInfo)
        {
            Initialize(vInstallInfo);
        }

        /// <summary>
        /// Shortcut must be set before Load because the setter computes msDiryData, where Load
        /// looks for the file. The result of Load is not checked, so a failed load leaves defaults
        /// plus whatever was read before the error.
        /// </summary>
        internal cUser(cInstallInfo vInstallInfo, string vsShortcut, bool vbCheckIntegrity, cUI vUI)
        {
            Initialize(vInstallInfo);
            Shortcut = vsShortcut;
            Load(gM.nVersion.V6, vbCheckIntegrity, vUI);
        }

        internal cUser(cInstallInfo vInstallInfo, string vsShortcut, bool vbCheckIntegrity, bool vbInstallVocFiles, cUI vUI)
        {
            Initialize(vInstallInfo);
            Shortcut = vsShortcut;
            Load(gM.nVersion.V6, vbCheckIntegrity, vUI);
            if (vbInstallVocFiles)
            {
                // Copies vocabulary files from the installation into this user's personal Voc
                // folder, using msDiryDataTmp as working space.
                vInstallInfo.InstallVocFiles(cFile.nLocation.Personal, Diry(cFile.nFolder.Voc), cFile.nLocation.Personal, vUI, this, msDiryDataTmp);
            } // always run, in case new files were added in installation or manually
        }

        /// <summary>
        /// Creates a new user in memory. Nothing is written to disk until Save is called.
        /// </summary>
        internal cUser(cInstallInfo vInstallInfo, string vsShortcut, string vsName, string vsPassword, cIsoLang vUserInterfaceIsoLang, cShow.nLevel veProgramLevel, string vsKeyboardLang = "")
        {
            Initialize(vInstallInfo);
            mtFirstLogin = DateTime.Now;
            miPosit[0] = 0;
            // Centres a 12120 by 9120 window: for a primary screen width of 15360 the left edge is
            // (15360 - 12120) >> 1 = 1620.
            miPosit[1] = (gM.miPRIMARY_SCREEN_WIDTH - 12120) >> 1;
            miPosit[2] = (gM.miPRIMARY_SCREEN_HEIGHT - 9120) >> 1;
            miPosit[3] = 12120;
            miPosit[4] = 9120;
            // A random identifier; it is written first in the user file.
            miID = gV.RndInt();
            Shortcut = vsShortcut;
            msName = vsName;
            msFirstShortcut = vsShortcut;
            // The Password setter fills both coded forms; an empty password clears both.
            Password = vsPassword;
            mLimits.Reset();
            mUserInterfaceIsoLang = vUserInterfaceIsoLang;
            msKeyboardLang = vsKeyboardLang;
            // The requested level may be lowered to one that gM.mAccess allows.
            meProgramLevel = AllowedUserLevel(veProgramLevel);
        }

        /// <summary>
        /// Resets every field to its default. All constructors call it first, so each instance
        /// starts from the same state whether it is new or about to be loaded.
        /// </summary>
        private void Initialize(cInstallInfo vInstallInfo)
        {
            mInstallInfo = vInstallInfo;
            // The object must exist before the loops below set IsActive on it.
            mUnitOptOnce = new cUnitOptOnce(); // In case it hasn't been initialized before calling InitControl in Window_OpenStartForm.
            for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
            {
                for (int iAbfIni = 0; iAbfIni < 2; ++iAbfIni)
                {
                    // Binds each slot to train type i and gM.nAbfCont value iAbfIni by casting the
                    // loop indexes.
                    mUnitOptEach[i, iAbfIni] = new cUnitOptEach((gM.nTT)i, (gM.nAbfCont)iAbfIni);
                }
            }
            miID = 0;
            msShortcut = "";
            msFirstShortcut = "";
            msName = "";
            msCodedPassword_VT2 = "";
            msCodedPassword_VT3 = "";
            mtFirstLogin = gV.DtmMinValue;
            mtLastLogin = gV.DtmMinValue;
            mtLastLoginFail = gV.DtmMinValue;
            mtLastLogout = gV.DtmMinValue;
            msDiryData = "";
            msDiryDataCfg = "";
            msDiryDataDef = "";
            msDiryDataHapi = "";
            msDiryDataHash = "";
            msDiryDataIdx = "";
            msDiryDataMid = "";
            msDiryDataPic = "";
            msDiryDataSet = "";
            msDiryDataSty = "";
            msDiryDataTmp = "";
            msDiryDataWav = "";
            msDiryTrain = "";
            msDiryVoc = "";
            msDiryMedia = "";
            msTemplates = "";
            meCurTrainType = gM.nTT.None;
            for (int i = 0; i <= miM_MODE; ++i)
            {
                mStatOfMode[i] = new cUserStatSum();
            }
            for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
            {
                mStatOfTrain[i] = new cUserStatSum();
            }
            mUnitOptOnce.IsActive = false;
            for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
            {
                for (int iAbfIni = 0; iAbfIni < 2; ++iAbfIni)
                {
                    mUnitOptEach[i, iAbfIni].IsActive = false;
                }
            }
            for (int i = 0; i <= Info.cHelp.miM_HELP; ++i)
            {
                mtFuncUseFirst[i] = gV.DtmMinValue; // e.g. for Hall of Fame
            }
            for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
            {
                msLoadLast[i] = "";
            }
            for (int i = 0; i < miINSERT_COUNT; ++i)
            {
                msInsert[i] = "";
            }
            // Both old usage dates start at the current time. SavePrepare and Load may later
            // replace them.
            mtUsageDateEarliest_OLD = DateTime.Now;
            mtUsageDateLatest_OLD = DateTime.Now;
            mUserInterfaceIsoLang = mInstallInfo.mUIDefaultIsoLang;
            msKeyboardLang = "";
            msColorsFileCapt = "";
            // Default level L3, lowered if gM.mAccess does not allow it.
            meProgramLevel = AllowedUserLevel(cShow.nLevel.L3);

            mWikiAccounts.Clear();
        }

        /// <summary>
        /// Releases arrays and result collections. Save, Load and FuncUseEvent index the arrays set
        /// to null here, so the object must not be used after this call.
        /// </summary>
        internal void Dispose()
        {
            mtFuncUseFirst = null;
            miFuncUseCount = null;
            miFuncUseTime = null;
            mHistories.Clear();
            mUnitOptEach = null;
            if (mTrainResultsOld != null) { mTrainResultsOld.Dispose(); }
            mTrainResults.Dispose();
        }

        /// <summary>
        /// Records today's totals in the history, one entry per day as numbered by gV.IntOfDtm. If
        /// the last entry has today's date it is overwritten; otherwise a new entry is appended.
        /// Saving three times on one day therefore leaves one entry with the latest values.
        /// </summary>
        private void SavePrepare()
        {
            cUserHistory liHistThisDay = new cUserHistory(gV.IntOfDtm(DateTime.Now), miSession, mStatOfMode[0], miVocLearn, miEditVoc, miEditPoints);
            if (mHistories.Count == 0 || gV.IntOfDtm(DateTime.Now) != mHistories[mHistories.Count - 1].miDate)
            {
                mHistories.Add(liHistThisDay);
            }
            else
            {
                mHistories[mHistories.Count - 1] = liHistThisDay;
            }
            // The earliest usage date is only set to now while it is still at the minimum;
            // otherwise it keeps the smaller of the stored date and now.
            if (mtUsageDateEarliest_OLD > gV.DtmMinValue) { mtUsageDateEarliest_OLD = gV.MinDtm(mtUsageDateEarliest_OLD, DateTime.Now); }
            else { mtUsageDateEarliest_OLD = DateTime.Now; }
            mtUsageDateLatest_OLD = gV.MaxDtm(mtUsageDateLatest_OLD, DateTime.Now);
            // Only users with a test-product limit update usage dates in their limit and in the
            // installation info.
            if (mLimits.LimitOfTestProduct != null)
            {
                mLimits.LimitOfTestProduct.RefreshUsageDate(false);
                gM.mInstallInfo.RefreshUsageDate(mLimits.LimitOfTestProduct);
            }
        }

        /// <summary>
        /// Writes to the V6 user file in the data folder. The result code is discarded.
        /// </summary>
        internal void Save(cUI vUI)
        {
            Save(gIO.PthCombine(msDiryData, cFile.FileName(gM.nVersion.V6, cFile.nType.User)), vUI);
        }

        /// <summary>
        /// Writes the whole profile through cSecureSave to its SavePth in the exact order Load
        /// reads it. Returns 0 only if every write completed. An exception goes to lSafe.Exception
        /// and gives -1. The writer is closed in finally, and FinishAndDispose runs afterwards in
        /// both cases.
        /// </summary>
        internal int Save(string vsPth, cUI vUI)
        {
            // Snapshots today's history first, so the history written below includes the current
            // session.
            SavePrepare();
            const gM.nVersion veVersion = gM.nVersion.V6;
            int liRet = -1;
            var lSafe = new cSecureSave(vsPth);
            cDataWriter ldwr = null;
            try
            {
                // The file header carries miREQ_VERSION and V6; Load compares its FileVersion with
                // this value.
                ldwr = gM.Data.CreateDataWriter(lSafe.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, veVersion);
                ldwr.Write(miID);
                ldwr.Write(msFirstShortcut);
                ldwr.Write(msName);
                ldwr.Write(msCodedPassword_VT2);
                ldwr.Write(mtFirstLogin);
                ldwr.Write(mtLastLogin);
                ldwr.Write(mtLastLoginFail);
                ldwr.Write(mtLastLogout);
                ldwr.Write(miLastCongratSession);
                ldwr.Write(miSession);
                // The highest index is written, not the count, so Load reads miM_MODE + 1 records
                // with an inclusive loop.
                ldwr.Write(miM_MODE);
                for (int i = 0; i <= miM_MODE; ++i)
                {
                    mStatOfMode[i].Save(ldwr);
                }
                // Unlike the mode statistics, this is a true count; Load reads exactly this many
                // records.
                ldwr.Write(miLOAD_LAST_COUNT);
                for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
                {
                    mStatOfTrain[i].Save(ldwr);
                }
                ldwr.Write(miVocLearn);
                ldwr.Write(miEditVoc);
                ldwr.Write(miEditPoints);
                ldwr.Write(mbConvertedV1);
                // Load reads this string and discards it. The integrity check on load uses the VT3
                // check string written further below.
                ldwr.Write(CheckStringVT3a);
                ldwr.Write(miDictSearch);
                ldwr.Write(miDictScroll);
                ldwr.Write(miDictEnter);
                ldwr.Write(miConvertFiles);
                ldwr.Write(miConvertVocs);
                // Only topics 1 to miM_HELP are written, three values each. Load reads its own
                // count and fills in the rest with defaults.
                ldwr.Write(Info.cHelp.miM_HELP);
                for (int i = 1; i <= Info.cHelp.miM_HELP; ++i)
                {
                    ldwr.Write(mtFuncUseFirst[i]);
                    ldwr.Write(miFuncUseCount[i]);
                    ldwr.Write(miFuncUseTime[i]);
                }
                ldwr.Write(miHelpOpen);
                ldwr.Write(mHistories.Count);
                foreach (cUserHistory lHist in mHistories)
                {
                    lHist.Save(ldwr);
                }
                for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
                {
                    ldwr.Write(msLoadLast[i]);
                }
                for (int i = 0; i < miINSERT_COUNT; ++i)
                {
                    ldwr.Write(msInsert[i]);
                }
                for (int i = 0; i < miPOSIT_COUNT; ++i)
                {
                    ldwr.Write(miPosit[i]);
                }
                ldwr.Write(msTemplates);
                // Stored with an offset of one; Load subtracts one and validates the result
                // through gM.ValidTrainType.
                ldwr.Write((int)meCurTrainType + 1);
                // Count of train-type option slots. Load uses it to know how many option pairs
                // follow mUnitOptOnce.
                ldwr.Write(miLOAD_LAST_COUNT);
                mUnitOptOnce.Save(ldwr);
                for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
                {
                    for (int iAbfIni = 0; iAbfIni < 2; ++iAbfIni)
                    {
                        mUnitOptEach[i, iAbfIni].Save(ldwr);
                    }
                }
                // The highest index is written, followed by miM_LIC_LANG + 1 positions; Load reads
                // them with an inclusive loop.
                ldwr.Write(cLicence.miM_LIC_LANG);
                for (int i = 0; i <= cLicence.miM_LIC_LANG; ++i)
                {
                    ldwr.Write(miLicLastPos[i]);
                }
                ldwr.Write(miIpaRemarkSession);
                ldwr.Write(msCodedPassword_VT3);
                // Computed from the current counters at save time, so it must be written after
                // they are final. Load decrypts it and compares it against the counters it has
                // read.
                ldwr.Write(CheckStringVT3b);
                ldwr.Write(mtUsageDateEarliest_OLD);
                ldwr.Write(mtUsageDateLatest_OLD);
                // Written as an ISO code string; Load reads this form for file versions from 30905
                // on.
                ldwr.Write(mUserInterfaceIsoLang.Code(true));
                ldwr.Write(msKeyboardLang);
                ldwr.Write(msColorsFileCapt);
                mLimits.Save(ldwr);
                ldwr.Write((int)meProgramLevel);
                ldwr.Write(mWikiAccounts.Count);
                foreach (cWikiAccount lAccount in mWikiAccounts) { lAccount.Save(ldwr); }
                mTrazHighscore.Save(ldwr);
                ldwr.Write(mdicHashConversionTablesUsed.Count);
                foreach (KeyValuePair<string, DateTime> lPair in mdicHashConversionTablesUsed)
                {
                    ldwr.Write(lPair.Key);
                    ldwr.Write(lPair.Value);
                }
                mActivities.Save(ldwr);

                // Only the values are written. Load recomputes each key from the folder and drops
                // invalid records.
                ldwr.Write(mdicLastVFOfFolder.Count);
                foreach (KeyValuePair<string, cLastVF> lPair in mdicLastVFOfFolder)
                {
                    lPair.Value.Save(ldwr);
                }

                liRet = 0;
            }
            catch (Exception e) { lSafe.Exception(e); }
            finally { cData.SecureClose(ldwr); }
            lSafe.FinishAndDispose(vUI, false);
            return liRet;
        }

        /// <summary>
        /// Builds the VT2 file path in the data folder and passes it to LoadVT2.
        /// </summary>
        internal int LoadVT2_UNUSED(bool vbCheckIntegrity, cUI vUI)
        {
            if (!gM.AssertTrue(true)) return -1; 
            return LoadVT2(gIO.PthCombine(msDiryData, cFile.FileName(gM.nVersion.V2, cFile.nType.User)), vbCheckIntegrity, vUI);
        }

        /// <summary>
        /// Reads the older cInput layout. The two header integers decide which optional sections
        /// are present: file ID 200 or more adds conversion and function-use data, and sub ID 20023
        /// or more adds licence positions. Fields that VT2 lacks are reset. Returns 0, or -1 after
        /// showing an error message.
        /// </summary>
        internal int LoadVT2(string vsPth, bool vbCheckIntegrity, cUI vUI)
        {
            if (!gM.AssertTrue(true)) return -1;
            cInput lInp = null;
            try
            {
                lInp = gM.OS.CreateInput(vsPth);
                int liFileID = lInp.ReadInt();
                int liFileSubID = lInp.ReadInt();
                miID = lInp.ReadInt();
                msFirstShortcut = lInp.ReadStrAndRestore();
                msName = lInp.ReadStrAndRestore();
                msCodedPassword_VT2 = lInp.ReadStrAndRestore();
                mtFirstLogin = lInp.ReadDtmOfDbl();
                mtLastLogin = lInp.ReadDtmOfDbl();
                mtLastLoginFail = lInp.ReadDtmOfDbl();
                mtLastLogout = lInp.ReadDtmOfDbl();
                miLastCongratSession = lInp.ReadInt();
                miSession = lInp.ReadInt();
                // Sized to max(4, 4) + 1 = 5 entries, matching the five mode records the file
                // contains.
                mStatOfMode = new cUserStatSum[System.Math.Max(4, miM_MODE_VT2) + 1];
                for (int i = 0; i <= miM_MODE_VT2; ++i)
                {
                    mStatOfMode[i] = new cUserStatSum(lInp);
                }
                if (gV.Confirm(false))
                {
                    for (int i = miM_MODE_VT2 + 1; i <= miM_MODE_VT2; i++)
                    {
                        mStatOfMode[i] = new cUserStatSum();
                    }
                }
                // Sized to 20 because VT2 stores 20 train statistics. This replaces the 10-entry
                // array, so after a VT2 load mStatOfTrain has 20 entries.
                mStatOfTrain = new cUserStatSum[System.Math.Max(20, miLOAD_LAST_COUNT)];
                for (int i = 0; i < 20; ++i)
                {
                    mStatOfTrain[i] = new cUserStatSum(lInp);
                }
                if (gV.Confirm(false))
                {
                    for (int i = 20; i < miLOAD_LAST_COUNT; ++i)
                    {
                        mStatOfTrain[i] = new cUserStatSum();
                    }
                }
                miVocLearn = lInp.ReadInt();
                miEditVoc = lInp.ReadInt();
                miEditPoints = lInp.ReadInt();
                mbConvertedV1 = lInp.ReadBlnOfSho();
                // Kept until the end and compared with CheckStringVT2 when vbCheckIntegrity is
                // set.
                string lsPswEncodeCheckStr_VT2 = lInp.ReadStrWithoutRestore();
                miDictSearch = lInp.ReadInt();
                miDictScroll = lInp.ReadInt();
                miDictEnter = lInp.ReadInt();
                if (liFileID >= 200)
                {
                    miConvertFiles = lInp.ReadInt();
                    miConvertVocs = lInp.ReadInt();
                    int liFuncUseCount = lInp.ReadInt();
                    // Entries beyond miM_HELP are read into nothing so the stream stays aligned.
                    for (int i = 1; i <= liFuncUseCount; i++)
                    {
                        if (i <= Info.cHelp.miM_HELP)
                        {
                            int liFuncUseFirst = lInp.ReadInt();
                            if (liFuncUseFirst == 0) { mtFuncUseFirst[i] = gV.DtmMinValue; }
                            else { mtFuncUseFirst[i] = gV.DtmOfDbl(liFuncUseFirst / 8640.0); }
                            miFuncUseCount[i] = lInp.ReadInt();
                            miFuncUseTime[i] = lInp.ReadInt();
                        }
                        else
                        {
                            lInp.ReadInt();
                            lInp.ReadInt();
                            lInp.ReadInt();
                        }
                    }
                }
                miHelpOpen = lInp.ReadInt();
                List<cUserHistory> llHistoryRead = new List<cUserHistory>(miUSER_STAT_DAYS_VT2);
                // The file stores a one-based index of the last written slot; subtracting one
                // makes it zero-based.
                int liEntryCountRead = lInp.ReadInt() - 1;
                for (int i = 0; i < miUSER_STAT_DAYS_VT2; ++i)
                {
                    llHistoryRead.Add(new cUserHistory(lInp)); // keep this in synch with the formats actually existing!
                }
                mHistories.Clear();
                // Walks the ring starting with the slot after the last written one, so the list
                // runs from oldest to newest. For a stored value of 5 it visits slots 5 to 399 and
                // then 0 to 4. Slots with a date of 0 or less are skipped.
                for (int i = 0; i < miUSER_STAT_DAYS_VT2; ++i)
                {
                    liEntryCountRead++;
                    if (liEntryCountRead >= miUSER_STAT_DAYS_VT2) { liEntryCountRead = 0; }
                    if (llHistoryRead[liEntryCountRead].miDate > 0) { mHistories.Add(llHistoryRead[liEntryCountRead]); }
                }
                gM.AssertTrue(true);
                for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
                {
                    // VT2 stores 8 recent entries; the remaining slots become empty. The VT2
                    // suffix is replaced by the current one so LoadLastGet and the menu see
                    // current names.
                    string lsLoadLast = (i < 8) ? lInp.ReadStrWithoutRestore() : "";
                    if (gV.StrHasContent(lsLoadLast))
                    {
                        lsLoadLast = gM.WithSuffixVTCur(gIO.NoExtension(lsLoadLast, gM.msSUFFIX_VT(gM.nVersion.V2)));
                    }
                    msLoadLast[i] = lsLoadLast;
                }
                for (int i = 0; i < miINSERT_COUNT; ++i)
                {
                    msInsert[i] = lInp.ReadStrAndRestore();
                }
                for (int i = 0; i < miPOSIT_COUNT; ++i)
                {
                    miPosit[i] = lInp.ReadInt();
                }
                msTemplates = lInp.ReadStrAndRestore();
                // Stored with an offset of one, like the V6 field.
                meCurTrainType = gM.ValidTrainType(lInp.ReadSho() - 1, true);
                mUnitOptOnce.FromStringVT2(lInp.ReadStrAndRestore(), vUI);
                // VT2 stores 20 train-type slots with two option strings each. Only the first
                // miLOAD_LAST_COUNT are applied; the rest are read and dropped to keep the stream
                // aligned.
                for (int i = 0; i < 20; ++i)
                {
                    for (int iAbfIni = 0; iAbfIni < 2; ++iAbfIni) // should actually be cGUISaveState.miABF_INI
                    {
                        string lsUnitOpt = lInp.ReadStrAndRestore();
                        if (i < miLOAD_LAST_COUNT)
                        {
                            mUnitOptEach[i, iAbfIni].FromStringVT2(lsUnitOpt, vUI);
                        } 
                    }
                }
                // Cleared first so positions missing from older files are 0.
                for (int i = 0; i <= cLicence.miM_LIC_LANG; ++i)
                {
                    miLicLastPos[i] = 0;
                }
                if (liFileSubID >= 20023)
                {
                    // The stored value is the highest index, so count + 1 positions follow.
                    // Positions above miM_LIC_LANG are read and ignored.
                    int liTypeCount = lInp.ReadInt();
                    for (int i = 0; i <= liTypeCount; ++i)
                    {
                        int liPos = lInp.ReadInt();
                        if (i <= cLicence.miM_LIC_LANG)
                        {
                            miLicLastPos[i] = liPos;
                        }
                    }
                }
                // VT2 has none of the following fields, so they are reset to defaults.
                miIpaRemarkSession = 0;
                msCodedPassword_VT3 = "";
                mtUsageDateEarliest_OLD = DateTime.Now;
                mtUsageDateLatest_OLD = DateTime.Now;
                mLimits.Reset();
                meProgramLevel = AllowedUserLevel(cShow.nLevel.L3);
                CorrectFirstLogin();
                mWikiAccounts.Clear();
                mTrazHighscore = new cHighscore();
                cInput.Close(lInp);
                // Checked after the input is closed. On mismatch BadIntegrity warns the user and
                // zeroes the counters that the check string covers.
                if (vbCheckIntegrity && lsPswEncodeCheckStr_VT2 != CheckStringVT2)
                {
                    BadIntegrity(vUI);
                }
                mActivities.Clear();
                return 0;
            }
            catch (Exception e)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth, "");
                cInput.Close(lInp);
                return -1;
            }
        }

        /// <summary>
        /// Path of the user file for the given version inside the data folder.
        /// </summary>
        internal int Load(gM.nVersion veVersion, bool vbCheckIntegrity, cUI vUI)
        {
            return Load(veVersion, gIO.PthCombine(msDiryData, cFile.FileName(veVersion, cFile.nType.User)), vbCheckIntegrity, vUI);
        }

        /// <summary>
        /// Reads the V6 layout in the same order Save writes it. ldrd.FileVersion gates every field
        /// added later, so older files get defaults. Fields are assigned as they are read, so an
        /// exception part-way leaves a mix of read and earlier values. Returns 0, or -1 on a
        /// version error or an exception; the error message is shown either way.
        /// </summary>
        internal int Load(gM.nVersion veVersion, string vsPth, bool vbCheckIntegrity, cUI vUI)
        {
            int liRet;
            cDataReader ldrd = null;
            try
            {
                ldrd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                // Returning here still runs the finally block, which closes the reader.
                if (ldrd.VersionError(true, vUI)) { return -1; }
                miID = ldrd.ReadInt32();
                msFirstShortcut = ldrd.ReadString();
                msName = ldrd.ReadString();
                msCodedPassword_VT2 = ldrd.ReadString();
                mtFirstLogin = ldrd.ReadDtm();
                mtLastLogin = ldrd.ReadDtm();
                mtLastLoginFail = ldrd.ReadDtm();
                mtLastLogout = ldrd.ReadDtm();
                miLastCongratSession = ldrd.ReadInt32();
                miSession = ldrd.ReadInt32();
                {
                    // The stored value is the highest mode index, so count + 1 records follow. A
                    // file with fewer modes gets empty statistics for the rest. A value above
                    // miM_MODE would index past the array and end in the catch.
                    int liModeCountRead = ldrd.ReadInt32();
                    for (int i = 0; i <= liModeCountRead; ++i)
                    {
                        mStatOfMode[i] = new cUserStatSum(veVersion, ldrd);
                    }
                    if (liModeCountRead < miM_MODE)
                    {
                        for (int i = liModeCountRead + 1; i <= miM_MODE; i++) { mStatOfMode[i] = new cUserStatSum(); }
                    }
                }
                {
                    // A real count, unlike the mode value above. Slots from tCanCount up to
                    // miLOAD_LAST_COUNT get empty statistics.
                    var tCanCount = ldrd.ReadInt32();
                    for (int i = 0; i < tCanCount; ++i)
                    {
                        {
                            mStatOfTrain[i] = new cUserStatSum(veVersion, ldrd);
                        }
                    }
                    if (tCanCount < miLOAD_LAST_COUNT)
                    {
                        for (int i = tCanCount; i < miLOAD_LAST_COUNT; ++i) { mStatOfTrain[i] = new cUserStatSum(); }
                    }
                }
                miVocLearn = ldrd.ReadInt32();
                miEditVoc = ldrd.ReadInt32();
                miEditPoints = ldrd.ReadInt32();
                mbConvertedV1 = ldrd.ReadBool();
                // The CheckStringVT3a that Save writes here is read and discarded.
                ldrd.ReadString();
                miDictSearch = ldrd.ReadInt32();
                miDictScroll = ldrd.ReadInt32();
                miDictEnter = ldrd.ReadInt32();
                miConvertFiles = ldrd.ReadInt32();
                miConvertVocs = ldrd.ReadInt32();
                int liFuncUseCount = ldrd.ReadInt32();
                for (int i = 1; i <= liFuncUseCount; i++)
                {
                    if (i <= Info.cHelp.miM_HELP)
                    {
                        mtFuncUseFirst[i] = ldrd.ReadDtm();
                        miFuncUseCount[i] = ldrd.ReadInt32();
                        miFuncUseTime[i] = ldrd.ReadInt32();
                    }
                    else
                    {
                        // Skipped entries are read as one double and two ints to keep the reader
                        // in position.
                        ldrd.ReadDouble();
                        ldrd.ReadInt32();
                        ldrd.ReadInt32();
                    }
                }
                // Topics that are missing from an older file are set to "never used".
                if (liFuncUseCount < Info.cHelp.miM_HELP)
                {
                    for (int i = liFuncUseCount + 1; i <= Info.cHelp.miM_HELP; ++i)
                    {
                        mtFuncUseFirst[i] = gV.DtmMinValue;
                        miFuncUseCount[i] = 0;
                        miFuncUseTime[i] = 0;
                    }
                }
                miHelpOpen = ldrd.ReadInt32();
                // The history list is replaced with exactly the stored entries; SavePrepare
                // appends to it again at the next save.
                int liHistoryCount = ldrd.ReadInt32();
                mHistories.Clear();
                mHistories = new List<cUserHistory>(liHistoryCount);
                for (int i = 0; i < liHistoryCount; ++i)
                {
                    mHistories.Add(new cUserHistory(veVersion, ldrd)); // keep this in synch with the formats actually existing!
                }
                gM.AssertTrue(true);
                // Files before 40102 hold 8 recent entries. Names ending in the V2 or V3 suffix
                // are converted to the current suffix.
                int liLoadLastCount = (ldrd.FileVersion < 40102 ? 8 : miLOAD_LAST_COUNT);
                for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
                {
                    string lsLoadLast = (i < liLoadLastCount) ? ldrd.ReadString() : "";
                    if (gV.StrHasContent(lsLoadLast))
                    {
                        if (gV.StrEndsWithT(lsLoadLast, gM.msSUFFIX_VT(gM.nVersion.V2))) lsLoadLast = gM.WithSuffixVTCur(gIO.NoExtension(lsLoadLast, gM.msSUFFIX_VT(gM.nVersion.V2)));
                        else if (gV.StrEndsWithT(lsLoadLast, gM.msSUFFIX_VT(gM.nVersion.V3))) lsLoadLast = gM.WithSuffixVTCur(gIO.NoExtension(lsLoadLast, gM.msSUFFIX_VT(gM.nVersion.V3)));
                    }
                    msLoadLast[i] = lsLoadLast;
                }
                for (int i = 0; i < miINSERT_COUNT; ++i)
                {
                    msInsert[i] = ldrd.ReadString();
                }
                for (int i = 0; i < miPOSIT_COUNT; ++i)
                {
                    miPosit[i] = ldrd.ReadInt32();
                }
                msTemplates = ldrd.ReadString();
                {
                    int liTrainTypeID = ldrd.ReadInt32();
                    meCurTrainType = gM.ValidTrainType(liTrainTypeID - 1, true);
                }
                {
                    // Count of train-type option slots. Files before 40102 store the options as
                    // strings parsed by FromStringV, and slots beyond miLOAD_LAST_COUNT are read
                    // and dropped there. Newer files store binary option records.
                    int liUnitOptCount = ldrd.ReadInt32();
                    if (ldrd.FileVersion < 40102)
                    {
                        mUnitOptOnce.FromStringV(veVersion, ldrd.ReadString(), vUI);
                        for (int i = 0; i < liUnitOptCount; ++i)
                        {
                            for (int iAbfIni = 0; iAbfIni < 2; ++iAbfIni) // should actually be cGUISaveState.miABF_INI
                            {
                                string lsUnitOpt = ldrd.ReadString();
                                if (i < miLOAD_LAST_COUNT)
                                {
                                    mUnitOptEach[i, iAbfIni].FromStringV(veVersion, lsUnitOpt, vUI);
                                }
                            }
                        }
                    }
                    else
                    {
                        mUnitOptOnce.Load(ldrd);
                        for (int i = 0; i < liUnitOptCount; ++i)
                        {
                            for (int iAbfIni = 0; iAbfIni < 2; ++iAbfIni) // should actually be cGUISaveState.miABF_INI
                            {
                                if (i < liUnitOptCount)
                                {
                                    mUnitOptEach[i, iAbfIni].Load(ldrd);
                                }
                                else
                                {
                                    gM.UnexpectedCase("");
                                    cOpt.Skip(ldrd);
                                }
                            }
                        }
                    }
                }
                // Cleared first so positions missing from the file stay 0.
                for (int i = 0; i <= cLicence.miM_LIC_LANG; ++i)
                {
                    miLicLastPos[i] = 0;
                }
                {
                    // Highest index again, so count + 1 positions follow, as Save writes them.
                    int liLicenseCount = ldrd.ReadInt32();
                    for (int i = 0; i <= liLicenseCount; ++i)
                    {
                        int liPos = ldrd.ReadInt32();
                        if (i <= cLicence.miM_LIC_LANG)
                        {
                            miLicLastPos[i] = liPos;
                        }
                    }
                }
                miIpaRemarkSession = ldrd.ReadInt32();
                string lsOwnIntegrityUCS = null;
                // Files after 30003 carry the VT3 password and check string. If the check fails,
                // BadIntegrity zeroes the counters and Save rewrites the file with a check string
                // that matches the zeroed values.
                if (ldrd.FileVersion > 30003)
                {
                    msCodedPassword_VT3 = ldrd.ReadString();
                    lsOwnIntegrityUCS = ldrd.ReadString();
                    if (vbCheckIntegrity)
                    {
                        if (!CheckStringMatchVT3b(lsOwnIntegrityUCS))
                        {
                            BadIntegrity(vUI);
                            Save(vUI); // store corrected values
                        }
                    }
                }
                else { msCodedPassword_VT3 = ""; lsOwnIntegrityUCS = ""; } // so they will be stored in correct format when saving
                if (ldrd.FileVersion < 30007)
                {
                    mtUsageDateEarliest_OLD = DateTime.Now;
                    mtUsageDateLatest_OLD = DateTime.Now;
                    // move some program-specific file to user-specific folder: do not move license files
                    cInstallInfo.MoveSettings(msDiryData + cInstallInfo.FolderNamePrc_OLD(gM.nVersion.V3) + gIO.DirSep, msDiryDataSet, cInstallInfo.FilePrefix(cFileList.nType.PrintCard));
                    cInstallInfo.MoveSettings(msDiryData + cInstallInfo.FolderNamePrl_OLD(gM.nVersion.V3) + gIO.DirSep, msDiryDataSet, cInstallInfo.FilePrefix(cFileList.nType.PrintList));
                    cInstallInfo.MoveSettings(msDiryData + cInstallInfo.FolderNameTxE_OLD(gM.nVersion.V3) + gIO.DirSep, msDiryDataSet, cInstallInfo.FilePrefix(cFileList.nType.ExportText));
                    cInstallInfo.MoveSettings(msDiryData + cInstallInfo.FolderNameTxI_OLD(gM.nVersion.V3) + gIO.DirSep, msDiryDataSet, cInstallInfo.FilePrefix(cFileList.nType.ImportText));
                    cInstallInfo.MoveSettings(msDiryData + cInstallInfo.FolderNameSma_OLD(gM.nVersion.V3) + gIO.DirSep, msDiryDataSet, cInstallInfo.FilePrefix(cFileList.nType.ExportAudio));
                }
                else
                {
                    mtUsageDateEarliest_OLD = ldrd.ReadDtm();
                    mtUsageDateLatest_OLD = ldrd.ReadDtm();
                }

                // Starts from the installation default. Versions from 30905 on store an ISO code;
                // versions from 30013 to 30904 store an old enum value, and a failed conversion
                // keeps the default.
                mUserInterfaceIsoLang = mInstallInfo.mUIDefaultIsoLang;
                {
                    if (ldrd.FileVersion >= 30905)
                    {
                        string tLang = ldrd.ReadString();
                        mUserInterfaceIsoLang = new cIsoLang(tLang);
                    }
                    else if (ldrd.FileVersion >= 30013)
                    {
                        int tLang = ldrd.ReadInt32();
                        try { mUserInterfaceIsoLang = cIsoLang.FromUILang_OLD((cIsoLang.nUILang_OLD)tLang); }
                        catch { gM.UnexpectedCase(""); } // leave default
                    }
                }
                msKeyboardLang = ldrd.ReadString();
                msColorsFileCapt = "";
                // Read only if present: even files from 30016 on may end before this field.
                if (ldrd.FileVersion >= 30016 && !ldrd.EndOfStream)
                {
                    msColorsFileCapt = ldrd.ReadString();
                }
                // After the limits are read, a test-product limit updates the installation's usage
                // date.
                mLimits.Load(ldrd);
                if (mLimits.LimitOfTestProduct != null)
                {
                    gM.mInstallInfo.RefreshUsageDate(mLimits.LimitOfTestProduct);
                }
                // Files before 30900 have no level, and a stream that ends here is treated the
                // same way; both get L3. A stored level is always passed through AllowedUserLevel.
                if (ldrd.FileVersion < 30900)
                {
                    meProgramLevel = AllowedUserLevel(cShow.nLevel.L3);
                }
                else if (ldrd.EndOfStream)
                {
                    // assume we saved wrong values sometime...
                    meProgramLevel = AllowedUserLevel(cShow.nLevel.L3);
                }
                else
                {
                    int tLevel = ldrd.ReadInt32();
                    try { meProgramLevel = AllowedUserLevel((cShow.nLevel)tLevel); }
                    catch { meProgramLevel = AllowedUserLevel(cShow.nLevel.L3); }
                }
                // Fills a missing first-login date from the function-use dates read above, so it
                // must come after them.
                CorrectFirstLogin();
                mWikiAccounts.Clear();
                // Wiki accounts exist from 40021 on. The list is cleared first, so an older file
                // leaves it empty.
                if (ldrd.FileVersion >= 40021)
                {
                    int tCount = ldrd.ReadInt32();
                    if (tCount > 0)
                    {
                        for (int i = 0; i < tCount; i++)
                        {
                            mWikiAccounts.Add(new cWikiAccount(ldrd));
                        }
                    }
                }

                // The highscore exists from 40035 on. Files before 40102 that end here get a fresh
                // highscore instead.
                if (ldrd.FileVersion < 40035)
                {
                    mTrazHighscore = new cHighscore();
                }
                else if (ldrd.FileVersion < 40102 && ldrd.EndOfStream)
                {
                    // broken data in some test versions
                    mTrazHighscore = new cHighscore();
                }
                else
                {
                    mTrazHighscore = new cHighscore(ldrd);
                }
                if (ldrd.FileVersion < 40102)
                {
                    mdicHashConversionTablesUsed.Clear();
                }
                else
                {
                    // Dictionary.Add throws on a duplicate table name, which sends the whole load
                    // to the catch and gives -1.
                    int lCount = ldrd.ReadInt32();
                    mdicHashConversionTablesUsed = new Dictionary<string, DateTime>(lCount);
                    for (int i = 0; i < lCount; i++)
                    {
                        var lKey = ldrd.ReadString();
                        var lDtm = ldrd.ReadDtm();
                        mdicHashConversionTablesUsed.Add(lKey, lDtm);
                    }
                }
                // Activities exist from 40103 on; older files clear them.
                if (ldrd.FileVersion < 40103)
                {
                    mActivities.Clear();
                }
                else
                {
                    mActivities.Load(ldrd);
                }
                mdicLastVFOfFolder.Clear();
                // Last-file-per-folder records exist from 40108 on. Invalid records are dropped; a
                // duplicate folder key throws in Add.
                if (ldrd.FileVersion >= 40108)
                {
                    int lCount = ldrd.ReadInt32();
                    for (int i = 0; i < lCount; i++)
                    {
                        cLastVF tLastVF = new cLastVF(ldrd);
                        if (tLastVF.IsValid)
                        {
                            mdicLastVFOfFolder.Add(tLastVF.Key, tLastVF);
                        }
                    }
                }

                liRet = 0;
            }
            catch (Exception e) { gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth, ""); liRet = -1; }
            finally { cData.SecureClose(ldrd); }
            return liRet;
        }

        /// <summary>
        /// Returns the requested level if gM.mAccess allows it. Otherwise it returns what
        /// HighestAvailableUserLevel gives for the requested level as an int.
        /// </summary>
        internal static cShow.nLevel AllowedUserLevel(cShow.nLevel veUserLevel)
        {
            if (gM.mAccess.UserLevel_Allow(veUserLevel)) { return veUserLevel; }
            else return gM.mAccess.HighestAvailableUserLevel((int)veUserLevel);
        }

        /// <summary>
        /// Only acts when no first-login date is stored. It takes the earliest first-use date over
        /// all help topics, then caps it at now. If no topic has a date, MaxValue is capped to now,
        /// so the result is the current time.
        /// </summary>
        private void CorrectFirstLogin()
        {
            if (mtFirstLogin > gV.DtmMinValue) { return; }
            DateTime ltFirstFunc = gV.DtmMinValue;
            mtFirstLogin = DateTime.MaxValue;
            for (int i = 1; i <= Info.cHelp.miM_HELP; ++i)
            {
                if (mtFuncUseFirst[i] > ltFirstFunc)
                {
                    mtFirstLogin = gV.MinDtm(mtFirstLogin, mtFuncUseFirst[i]);
                }
            }
            mtFirstLogin = gV.MinDtm(mtFirstLogin, DateTime.Now);
        }

        /// <summary>
        /// Takes the totals of mode 0 together with the vocabulary and edit counters.
        /// </summary>
        internal cHallOfFameUser ToHallOfFameUser()
        {
            return new cHallOfFameUser() { msName = msName, miUnit = mStatOfMode[0].miUnitCount, miTime = mStatOfMode[0].miTime_cs, miUnitVoc = mStatOfMode[0].miVocsLearned, miValue = mStatOfMode[0].miValue, miPoints = mStatOfMode[0].miPoints, miVocLearn = miVocLearn, miEditVoc = miEditVoc, miEditPoints = miEditPoints };
        }

        /// <summary>
        /// Shows a warning, then zeroes exactly the values CheckStringUncoded is built from
        /// (session, mode and train statistics, and the three vocabulary counters). A later Save
        /// therefore writes a check string that matches again.
        /// </summary>
        private void BadIntegrity(cUI vUI)
        {
            vUI.MsgBoxWithProgramTitle(vUI.Res(5762, "Die Daten dieses Anwenders wurden durch einen unerlaubten Eingriff verändert. Sie werden auf 0 zurückgesetzt."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.Warning, cOS.MessageBoxDefaultButton.Button1);

            miSession = 0;
            for (int i = 0; i <= miM_MODE; ++i)
            {
                mStatOfMode[i] = new cUserStatSum();
            }
            for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
            {
                mStatOfTrain[i] = new cUserStatSum();
            }
            miVocLearn = 0;
            miEditVoc = 0;
            miEditPoints = 0;
        }

        /// <summary>
        /// Builds the user-file path for a shortcut without a cUser instance: the user folder, the
        /// shortcut, the data folder of the installation version, then the user file name.
        /// </summary>
        internal static string DataPth(cInstallInfo vInstallInfo, string vsShortcut)
        {
            return gIO.PthCombine(gIO.DiryCombine(vInstallInfo.msDiryUser, vsShortcut, cInstallInfo.FolderNameData(vInstallInfo.meVersion)), cFile.FileName(vInstallInfo.meVersion, cFile.nType.User));
        }

        /// <summary>
        /// Derives every folder from the installation's user folder and msShortcut; each one except
        /// the temp folder ends with gIO.DirSep. The temp folder goes under the system temp path,
        /// or under the data folder if GetTempPath throws.
        /// </summary>
        private void CalcDirys()
        {
            gM.nVersion veVersion = mInstallInfo.meVersion;

            msDiryMain = mInstallInfo.msDiryUser + msShortcut + gIO.DirSep;

            msDiryData = msDiryMain + cInstallInfo.FolderNameData(veVersion) + gIO.DirSep;
            msDiryDataCfg = msDiryData + cInstallInfo.FolderNameCfg(veVersion) + gIO.DirSep;
            msDiryDataDef = msDiryData + cInstallInfo.FolderNameDef(veVersion) + gIO.DirSep;
            msDiryDataHapi = msDiryData + cInstallInfo.FolderNameHapi(veVersion) + gIO.DirSep;
            msDiryDataHash = msDiryData + cInstallInfo.FolderNameHash(veVersion) + gIO.DirSep;
            msDiryDataIdx = msDiryData + cInstallInfo.FolderNameIdx(veVersion) + gIO.DirSep;
            msDiryDataMid = msDiryData + cInstallInfo.FolderNameMid(veVersion) + gIO.DirSep;
            msDiryDataPic = msDiryData + cInstallInfo.FolderNamePic(veVersion) + gIO.DirSep;
            msDiryDataSet = msDiryData + cInstallInfo.FolderNameSet(veVersion) + gIO.DirSep;
            msDiryDataSty = msDiryData + cInstallInfo.FolderNameSty(veVersion) + gIO.DirSep;
            try
            {
                msDiryDataTmp = gIO.DiryCombine(System.IO.Path.GetTempPath(), cInstallInfo.TempFolderMain(gM.nVersion.V6), msShortcut);
            }
            catch
            {
                msDiryDataTmp = msDiryData + cInstallInfo.FolderNameTmp(veVersion) + gIO.DirSep;
            }
            msDiryDataWav = msDiryData + cInstallInfo.FolderNameWav(veVersion) + gIO.DirSep;
            msDiryVoc = msDiryMain + cInstallInfo.FolderNameVoc(veVersion) + gIO.DirSep;
            msDiryTrain = msDiryMain + cInstallInfo.FolderNameTrain(veVersion) + gIO.DirSep;
            msDiryMedia = msDiryMain + cInstallInfo.FolderNameMedia(veVersion) + gIO.DirSep;
        }

        /// <summary>
        /// Assigning a shortcut recomputes all folder fields, so Save, Load and every path property
        /// follow the new value at once.
        /// </summary>
        public string Shortcut
        {
            get { return msShortcut; }
            set
            {
                msShortcut = value;
                CalcDirys();
            }
        }

        /// <summary>
        /// Codes a string in three digit-string stages. First, a running sum of per-character
        /// numbers is kept to its last four digits and appended. Second, the digits are repeated to
        /// a multiple of five and walked backwards in 5-digit blocks, each mapped to a product of
        /// its digits. Third, the result is rotated, repeated to a multiple of three, and each
        /// 3-digit group picks two characters from lsTab. The output is deterministic, and an empty
        /// input gives "".
        /// </summary>
        private static string CryptPasswordVT2(string vsPassword, bool vbAddSpace)
        {
            string lsTabChar;
            char c;
            string ret;

            string lsTab = "gu9jhn7zb6tm4ploik8srd13ecx2way5q";
            if (string.IsNullOrEmpty(vsPassword)) return "";
            string ls = ""; int li = 0;
            for (int i = 0; i < vsPassword.Length; ++i)
            {
                // Takes the last four digits of "8359", then the one-based position, then gV.AscO
                // of the character times 7 plus the position.
                lsTabChar = "8359" + gV.DataStr(i + 1) + gV.DataStr(gV.AscO(vsPassword[i]) * 7 + i + 1);
                li += gV.DataInt(lsTabChar.Substring(lsTabChar.Length - 4, 4), 0);
                // With vbAddSpace the leading space counts toward the length limit and is kept in
                // short results, so the two settings can give different output. PasswordMatch
                // therefore tries both.
                lsTabChar = (vbAddSpace ? " " : "") + gV.DataStr(li);
                if (lsTabChar.Length > 4) { lsTabChar = lsTabChar.Substring(lsTabChar.Length - 4, 4); }
                li = gV.DataInt(lsTabChar, 0);
                ls += gV.DataStr(li);
            }
            // Doubles the digits and cuts them to the next multiple of five above the length: 12
            // digits give 5 * (2 + 1) = 15.
            string ls1 = gV.SecureLeft(ls + ls, 5 * (gV.DivFloor(ls.Length, 5) + 1));
            ls = ""; li = 0;
            for (int i = gV.DivFloor(ls1.Length, 5) - 1; i >= 0; --i)
            {
                li = li + gV.DataInt(ls1.Substring(5 * i, 5), 0);
                string lsLTab = (vbAddSpace ? " " : "") + gV.DataStr(li);
                if (lsLTab.Length > 5)
                {
                    lsLTab = lsLTab.Substring(lsLTab.Length - 5, 5);
                }
                li = gV.DataInt(lsLTab, 0);
                // With vbAddSpace a short sum keeps its leading space before padding, which shifts
                // the digits used in the product below.
                lsLTab = lsLTab.PadRight(5, '0');
                // Product of two digit combinations from the 5-character block. The constant
                // miLOAD_LAST_COUNT acts as a multiplier here, so changing it changes every coded
                // value.
                ls = ls + gV.DataStr((gV.DataInt(lsLTab[2]) + miLOAD_LAST_COUNT * gV.DataInt(lsLTab[4]) + 100 * gV.DataInt(lsLTab[0])) * (gV.DataInt(lsLTab[3]) + miLOAD_LAST_COUNT * gV.DataInt(lsLTab[1])));
            }
            // Rotates the digits: it takes ls.Length characters from the doubled string, starting
            // at floor(0.42 * length) - 1. For 10 digits it starts at index 3.
            ls1 = gV.SecureSubstring(ls + ls, (int)(Math.Floor(0.42 * ls.Length)) - 1, ls.Length);
            ls1 = gV.SecureLeft(ls1 + ls1, 3 * (gV.DivFloor(ls1.Length, 3) + 1));
            var lsb = new StringBuilder();
            for (int i = 0; i < gV.DivFloor(ls1.Length, 3); ++i)
            {
                var lsTabOctT = ls1.Substring(3 * i, 3);
                // Splits the 3-digit group into a quotient and a remainder by 31. Values up to 999
                // give a quotient of at most 32 (999 gives 32 and 7), both within the 33-character
                // lsTab.
                li = (int)(Math.Floor(gV.DataDbl(lsTabOctT, 0d) / 31.0));
                int lj = gV.DataInt(lsTabOctT, 0) - 31 * li;
                c = lsTab[li];
                lsb.Append(c);
                c = lsTab[lj];
                lsb.Append(c);
            }
            ret = lsb.ToString();
            return ret;
        }

        /// <summary>
        /// Compares case-insensitively. The VT3 form is tried first; otherwise the VT2 form is
        /// tried with both space settings. A VT2 match also creates the VT3 form, which is written
        /// at the next Save. With no stored password, only a null or empty input matches.
        /// vsPassword must not be null when a password is stored, since ToLower is called on it.
        /// </summary>
        internal bool PasswordMatch(string vsPassword)
        {
            if (gV.StrHasContent(msCodedPassword_VT3))
            {
                string uncoded = cCrypt.DeCrypt(cCrypt.nType.UserPassword, msCodedPassword_VT3);
                return !string.IsNullOrEmpty(uncoded) && uncoded.ToLower() == vsPassword.ToLower();
            }
            else if (gV.StrHasContent(msCodedPassword_VT2))
            {
                if (msCodedPassword_VT2 == CryptPasswordVT2(vsPassword.ToLower(), false) || msCodedPassword_VT2 == CryptPasswordVT2(vsPassword.ToLower(), true))
                {
                    msCodedPassword_VT3 = cCrypt.Crypt(cCrypt.nType.UserPassword, vsPassword);
                    return true;
                }
                else return false;
            }
            else return string.IsNullOrEmpty(vsPassword);
        }

        /// <summary>
        /// Write-only. The VT2 form codes the lower-cased value with the space variant and the VT3
        /// form codes the value as typed; matching ignores case for both.
        /// </summary>
        internal string Password
        {
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    msCodedPassword_VT2 = "";
                    msCodedPassword_VT3 = "";
                }
                else
                {
                    msCodedPassword_VT2 = CryptPasswordVT2(value.ToLower(), true);
                    msCodedPassword_VT3 = cCrypt.Crypt(cCrypt.nType.UserPassword, value);
                }
            }
        }

        internal bool PasswordExists
        {
            get
            {
                if (gV.StrHasContent(msCodedPassword_VT3)) return true;
                if (gV.StrHasContent(msCodedPassword_VT2)) return true;
                return false;
            }
        }

        private bool CheckStringMatchVT2_UNUSED(string vsUCS)
        {
            return vsUCS == CheckStringVT2 || vsUCS == CheckStringVT3a;
        }

        /// <summary>
        /// Decrypts the stored check string and compares it with the one built from the counters
        /// just loaded, so any change to those counters outside Save makes the check fail.
        /// </summary>
        private bool CheckStringMatchVT3b(string vsUCS)
        {
            string lsUncoded = cCrypt.DeCrypt(cCrypt.nType.UserCheckString, vsUCS);
            return lsUncoded == CheckStringUncoded;
        }

        /// <summary>
        /// Joins the session count, mode 0 statistics and the three vocabulary counters with no
        /// separators. For example, session 12 followed by counters 300, 4 and 50 gives "12", the
        /// statistics text, then "300450".
        /// </summary>
        private string CheckStringUncoded
        {
            get
            {
                StringBuilder lsb = new StringBuilder();
                lsb.Append(gV.DataStr(miSession));
                lsb.Append(mStatOfMode[0].CheckStringUncoded());
                lsb.Append(gV.DataStr(miVocLearn));
                lsb.Append(gV.DataStr(miEditVoc));
                lsb.Append(gV.DataStr(miEditPoints));
                return lsb.ToString();
            }
        }

        /// <summary>
        /// The VT2 encoding of the check string with the space variant; LoadVT2 compares against
        /// it.
        /// </summary>
        private string CheckStringVT2
        {
            get
            {
                return CryptPasswordVT2(CheckStringUncoded, true);
            }
        }

        /// <summary>
        /// The VT2 encoding without the space variant; Save writes it where Load reads and discards
        /// a string.
        /// </summary>
        private string CheckStringVT3a
        {
            get
            {
                return CryptPasswordVT2(CheckStringUncoded, false);
            }
        }

        /// <summary>
        /// The cCrypt encoding that Load checks through CheckStringMatchVT3b.
        /// </summary>
        private string CheckStringVT3b
        {
            get
            {
                return cCrypt.Crypt(cCrypt.nType.UserCheckString, CheckStringUncoded);
            }
        }

        /// <summary>
        /// Fixed file names in the user's temp folder. These properties do not create the folder;
        /// TempDiry does.
        /// </summary>
        public string MergeTempPth
        {
            get
            {
                return gIO.PthCombine(msDiryDataTmp, "Merge.tmp");
            }
        }

        internal string RecNoisePth { get { return gIO.PthCombine(msDiryDataTmp, "RecNoise.wav"); } }

        internal string RecRawPth { get { return gIO.PthCombine(msDiryDataTmp, "RecRaw.wav"); } }
        internal string RecNormPth { get { return gIO.PthCombine(msDiryDataTmp, "RecNorm.wav"); } }
        internal string RecHapiPth { get { return gIO.PthCombine(msDiryDataTmp, "RecHapi.wav"); } }

        /// <summary>
        /// Builds a text-file path in the user's Personal folder. The name is resource 8019,
        /// optionally followed by today's date from gV.ReverseDate.
        /// </summary>
        public string HapiTestPth(bool vbIncludeDate, cUI vUI)
        {
            string tFileCapt = vUI.Res(8019, "Spracherkenner-Testbericht");
            if (vbIncludeDate)
            {
                tFileCapt += " " + gV.ReverseDate(DateTime.Now, true, false, false);
            }
            return gIO.PthCombine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), gIO.WithExtension(tFileCapt, ".txt"));
        }

        /// <summary>
        /// Prefix digits stored in msLoadLast entries: installed "0", personal "1", common "2".
        /// LoadLastGet compares against the same values, so changing them makes stored entries
        /// unreadable.
        /// </summary>
        private static string LoadLastPrefix(cFile.nLocation veLocation)
        {
            switch (veLocation)
            {
                case cFile.nLocation.Installed: return "0";
                case cFile.nLocation.Common: return "2";
                case cFile.nLocation.Personal: return "1";
                default: gM.UnexpectedCase(""); return "";
            }
        }

        /// <summary>
        /// Records a file both as the last one of its folder, replacing any earlier record for that
        /// folder, and at the front of the recent list. An empty file base does nothing.
        /// </summary>
        internal void AddVFToHistory(cFile.nLocation veLocation, string vsFolder, string vsFileBase)
        {
            if (string.IsNullOrEmpty(vsFileBase)) { return; }

            cLastVF lastVF = new cLastVF(veLocation, vsFolder, vsFileBase);
            string lKey = lastVF.Key;
            if (mdicLastVFOfFolder.ContainsKey(lKey))
            {
                mdicLastVFOfFolder[lKey] = lastVF;
            }
            else
            {
                mdicLastVFOfFolder.Add(lKey, lastVF);
            }
                

            string lsCur = LoadLastPrefix(veLocation) + "$" + vsFolder + "$" + gM.WithSuffixVTCur(vsFileBase);
            if (msLoadLast[0] == lsCur) { return; } // optimization for GUIless loads when missing
            // The search starts at index 1, since index 0 was handled above. It stops at a
            // matching entry or at the last slot. If the entry is found at index 3, entries 0 to 2
            // move to 1 to 3 and overwrite it. If it is not found, li ends at 9, so the oldest
            // entry is dropped.
            int li = 0;
            // determine position and remove old entry at this position
            do { li++; }
            while (li + 1 < miLOAD_LAST_COUNT && msLoadLast[li] != lsCur);
            for (int i = li; i > 0; --i)
            {
                msLoadLast[i] = msLoadLast[i - 1];
            }
            msLoadLast[0] = lsCur;
        }

        /// <summary>
        /// Removes the folder's record only if it points to this exact file. It then removes
        /// entries in both the V2-suffix and the current-suffix form from the recent list,
        /// comparing upper-cased. Each removal shifts later entries up one and blanks the last
        /// slot.
        /// </summary>
        internal void RemoveVFFromHistory(cFile.nLocation veLocation, string vsFolder, string vsFileBase)
        {
            cLastVF lastVF = new cLastVF(veLocation, vsFolder, vsFileBase);
            string lKey = lastVF.Key;
            if (mdicLastVFOfFolder.ContainsKey(lKey))
            {
                if (mdicLastVFOfFolder[lKey].Matches(lastVF))
                {
                    mdicLastVFOfFolder.Remove(lKey);
                }
            }

            string lsOld = (LoadLastPrefix(veLocation) + "$" + vsFolder + "$" + gIO.WithExtension(vsFileBase, gM.msSUFFIX_VT(gM.nVersion.V2))).ToUpper();
            string lsCur = (LoadLastPrefix(veLocation) + "$" + vsFolder + "$" + gM.WithSuffixVTCur(vsFileBase)).ToUpper();
            if (string.IsNullOrEmpty(lsOld) && string.IsNullOrEmpty(lsCur)) { return; }
            for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
            {
                if (msLoadLast[i].ToUpper() == lsOld || msLoadLast[i].ToUpper() == lsCur) // includes vsIFile = ""
                {
                    if (i + 1 < miLOAD_LAST_COUNT) // delete last entry
                    {
                        for (int j = i; j + 1 < miLOAD_LAST_COUNT; ++j)
                        {
                            msLoadLast[j] = msLoadLast[j + 1];
                        }
                    }
                    msLoadLast[miLOAD_LAST_COUNT - 1] = "";
                }
            }
        }

        /// <summary>
        /// Looks up by the upper-cased folder, so the case of the folder does not matter. Returns
        /// null if the folder has no record.
        /// </summary>
        internal cLastVF LastVFOfFolder(string vsFolder)
        {
            string tKey = cLastVF.KeyOfFolder(vsFolder);
            return mdicLastVFOfFolder.ContainsKey(tKey) ? mdicLastVFOfFolder[tKey] : null;
        }

        /// <summary>
        /// Splits prefix$folder$file. An index out of range, an empty entry or one without a "$"
        /// gives Installed with an empty folder and file. An unknown prefix is reported and keeps
        /// Installed. The folder ends at the second "$", so the file part may itself contain "$".
        /// For example, "1$Lang$Words" gives Personal, "Lang" and "Words".
        /// </summary>
        internal cLoadLast LoadLastGet(int vjILoadLast)
        {
            cFile.nLocation veLocation = cFile.nLocation.Installed;
            string vsIFolder = "";
            string vsIFile = "";

            if (vjILoadLast < 0 || vjILoadLast >= miLOAD_LAST_COUNT) { return new cLoadLast(veLocation, vsIFolder, vsIFile); }
            string lsLoadLast = msLoadLast[vjILoadLast];
            if (string.IsNullOrEmpty(lsLoadLast)) { return new cLoadLast(veLocation, vsIFolder, vsIFile); }
            int li = lsLoadLast.IndexOf('$');
            if (li < 0) { return new cLoadLast(veLocation, vsIFolder, vsIFile); }
            string lsOld = lsLoadLast.Substring(0, li);
            if (lsOld == LoadLastPrefix(cFile.nLocation.Installed)) { veLocation = cFile.nLocation.Installed; }
            else if (lsOld == LoadLastPrefix(cFile.nLocation.Common)) { veLocation = cFile.nLocation.Common; }
            else if (lsOld == LoadLastPrefix(cFile.nLocation.Personal)) { veLocation = cFile.nLocation.Personal; }
            else { gM.UnexpectedCase(""); }
            lsLoadLast = lsLoadLast.Substring(li + "$".Length);
            li = lsLoadLast.IndexOf('$');
            if (li >= 0)
            {
                vsIFolder = lsLoadLast.Substring(0, li);
                vsIFile = lsLoadLast.Substring(li + "$".Length);
            }
            return new cLoadLast(veLocation, vsIFolder, vsIFile);
        }

        /// <summary>
        /// Fills every menu slot. Entries without a file name get empty text. Others show an
        /// accelerator, the folder, the location prefix and the file without the current suffix.
        /// The accelerator digits run 1 to 9 and then 0, so slot 9 gets "&amp;0 ".
        /// </summary>
        internal void LoadLastToMenu(ShowMmuLoadLast vdelShowMmuLoadLast, ShowMmuSepLoadLast vdelShowMmuSepLoadLast)
        {
            bool lbVisible = false;
            for (int i = 0; i < miLOAD_LAST_COUNT; ++i)
            {
                cLoadLast lLastFile = LoadLastGet(i);
                string tFileCapt = gM.NoSuffixVTCur(lLastFile.msIFile);
                if (string.IsNullOrEmpty(tFileCapt))
                {
                    vdelShowMmuLoadLast(i, ""); continue;
                }
                tFileCapt = cFile.Prefix(lLastFile.meLocation) + tFileCapt;
                string tsShortcut = "";
                if (i < "1234567890".Length) tsShortcut = "&" + "1234567890"[i] + " ";
                vdelShowMmuLoadLast(i, tsShortcut + lLastFile.msIFolder + ": " + tFileCapt);
                lbVisible = true;
            }
            vdelShowMmuSepLoadLast(lbVisible);
        }

        /// <summary>
        /// Credits the time since the previous event to the previous topic, in hundredths of a
        /// second clamped to 0 to 3 hours (at most 1,080,000); 90 seconds adds 9000. The total
        /// stops growing once it reaches 2,000,000,000. The use count rises only when the topic
        /// changes. The first call, with no previous topic, just records topic and time.
        /// </summary>
        internal void FuncUseEvent(int viNewHelpTopic)
        {
            if (miFuncUseEvent_LastHelpTopic > 0 && miFuncUseEvent_LastHelpTopic <= Info.cHelp.miM_HELP)
            {
                double ldDiff = gV.MinMaxDbl(DateTime.Now.Subtract(mtFuncUseEvent_LastEventDate).TotalSeconds, 0, 3 * 3600); // no idle times longer than 3 h
                int liDiff = Convert.ToInt32(100 * ldDiff);
                if (miFuncUseTime[miFuncUseEvent_LastHelpTopic] < 2000000000) miFuncUseTime[miFuncUseEvent_LastHelpTopic] = miFuncUseTime[miFuncUseEvent_LastHelpTopic] + liDiff;
                if (mtFuncUseFirst[miFuncUseEvent_LastHelpTopic] == gV.DtmMinValue)
                {
                    mtFuncUseFirst[miFuncUseEvent_LastHelpTopic] = DateTime.Now;
                }
                if (miFuncUseEvent_LastHelpTopic != viNewHelpTopic && miFuncUseCount[miFuncUseEvent_LastHelpTopic] < int.MaxValue) miFuncUseCount[miFuncUseEvent_LastHelpTopic]++;
                gV.Confirm(false);
            }

            miFuncUseEvent_LastHelpTopic = viNewHelpTopic;
            mtFuncUseEvent_LastEventDate = DateTime.Now;
        }

        internal void KillTempFiles()
        {
            if (string.IsNullOrEmpty(msDiryDataTmp)) { return; }
            if (string.IsNullOrEmpty(Shortcut)) { return; }
            // Files are only deleted when the temp folder lies under the system temp path or the
            // installation's user folder (compared upper-cased). Errors while listing or deleting
            // are ignored.
            if (!gV.StrBeginsWithB(msDiryDataTmp.ToUpper(), Path.GetTempPath().ToUpper()) && !gV.StrBeginsWithB(msDiryDataTmp.ToUpper(), mInstallInfo.msDiryUser.ToUpper())) { return; }
            try
            {
                string[] tFiles = gIO.SecureGetFiles(msDiryDataTmp, "*.*", false);
                if (tFiles != null) { foreach (string lsFile in tFiles) gIO.SecureKill(lsFile); }
            }
            catch { }
        }

        /// <summary>
        /// Returns a path in the Train folder and creates the folder first. Tutorial units use the
        /// plain name with the TV suffix. Other units get _001, _002 and so on with the TU suffix
        /// until the name is free, stopping at i = 1000 even if that file exists.
        /// </summary>
        internal string SaveUnitFreeFile(string vsTrainFile, bool vbIsTutUnit)
        {
            string lsIDiry = msDiryTrain;
            gIO.CreateDiry(lsIDiry);
            string ltUnit = null;
            if (vbIsTutUnit)
            {
                ltUnit = gIO.WithExtension(vsTrainFile, gM.msSUFFIX_TV(gM.nVersion.V6));
            }
            else
            {
                int i = 0;
                do
                {
                    ++i;
                    ltUnit = gIO.WithExtension(vsTrainFile + "_" + gV.DataStrDigits(i, 3, true), gM.msSUFFIX_TU(gM.nVersion.V6));
                } while (i < 1000 && gIO.FileExists(lsIDiry, ltUnit));
            }
            return gIO.PthCombine(lsIDiry, ltUnit);
        }

        /// <summary>
        /// The listed train types never count toward the exam mode. Each flag adds to the mode with
        /// the same index, and the train type's own statistics are updated unless it is None.
        /// Nothing is saved here, so the caller must call Save later.
        /// </summary>
        internal void AddToStat(int viAddUnit, int viAddTime_cs, int viAddUnitVoc, int viAddValue, int viAddPoints, bool vbTo0, bool vbToCont1, bool vbToExam, bool vbToHapi, bool vbToTut, gM.nTT veToTrainType)
        {
            switch (veToTrainType)
            {
                // train types without statistics
                case gM.nTT.View:
                case gM.nTT.Super:
                case gM.nTT.Memo:
                case gM.nTT.Search:
                case gM.nTT.Cross:
                    vbToExam = false; break;
            }
            bool[] lbToModes = { vbTo0, vbToCont1, vbToExam, vbToHapi, vbToTut };
            gM.AssertTrue(lbToModes.Length == miM_MODE + 1);
            for (int i = 0; i <= miM_MODE; ++i)
            {
                if (lbToModes[i])
                {
                    mStatOfMode[i].AddToStat(viAddUnit, viAddTime_cs, viAddUnitVoc, viAddValue, viAddPoints);
                }
            }
            if (veToTrainType != gM.nTT.None)
            {
                mStatOfTrain[(int)veToTrainType].AddToStat(viAddUnit, viAddTime_cs, viAddUnitVoc, viAddValue, viAddPoints);
            }
            // don't save here because of performance!
        }

        internal bool DiryIsPrivate_UNUSED(string vsIDiry)
        {
            return gV.StrBeginsWithT(vsIDiry, msDiryVoc);
        }

        /// <summary>
        /// Remembers the session count at login, loads the user's media collections and stamps the
        /// login time. It also tells every export and print dialog to reload its standard settings.
        /// Nothing is saved here.
        /// </summary>
        internal void Login(cNotify vNotify)
        {
            miSessionAtLogin = miSession;
            gM.mInstallInfo.LoadMediaCollsUser(this);
            mtLastLogin = DateTime.Now;
            vNotify.PrintCard_mbLoadStandard = true;
            vNotify.PrintList_mbLoadStandard = true;
            vNotify.TextFile_mbLoadStandardTx = true;
            vNotify.SmartAudio_mbLoadStandard = true;
            vNotify.SmartMobile_mbLoadStandard = true;
            vNotify.PrintCross_mbLoadStandardCross = true;
            vNotify.PrintCross_mbLoadStandardSearch = true;
            vNotify.PrintDoc_mbLoadStandard = true;
            vNotify.ExportVF_mbLoadStandard = true;
            vNotify.CompileMedia_mbLoadStandard = true;
            vNotify.ExportSwap_mbLoadStandard = true;
        }

        /// <summary>
        /// Increments the counter until it gives a file name that does not exist, for example
        /// Temp-00000001.wav. The counter is not saved, so it restarts at 0 for each new instance.
        /// The folder is not created here.
        /// </summary>
        internal string NewTempPth(string vsSuffixWithDot)
        {
            string ret = null;
            do
            {
                miTempFileNum++;
                ret = gIO.PthCombine(msDiryDataTmp, "Temp-" + gV.DataStrDigits(miTempFileNum, 8, true) + vsSuffixWithDot);
            }
            while (gIO.FileExists(ret));
            return ret;
        }

        /// <summary>
        /// Maps a folder kind to the path computed by CalcDirys. Data_Dic and Data_Mrg exist only
        /// for the installation, so they and unknown kinds give "" after a report.
        /// </summary>
        internal string Diry(cFile.nFolder veFolder)
        {
            switch (veFolder)
            {
                case cFile.nFolder.Main:
                    return msDiryMain;
                case cFile.nFolder.Data:
                    return msDiryData;
                case cFile.nFolder.Data_Cfg:
                    return msDiryDataCfg;
                case cFile.nFolder.Data_Def:
                    return msDiryDataDef;
                case cFile.nFolder.Data_Hapi:
                    return msDiryDataHapi;
                case cFile.nFolder.Data_Hash:
                    return msDiryDataHash;
                case cFile.nFolder.Data_Idx:
                    return msDiryDataIdx;
                case cFile.nFolder.Data_Mid:
                    return msDiryDataMid;
                case cFile.nFolder.Data_Pic:
                    return msDiryDataPic;
                case cFile.nFolder.Data_Set:
                    return msDiryDataSet;
                case cFile.nFolder.Data_Sty:
                    return msDiryDataSty;
                case cFile.nFolder.Data_Temp:
                    return msDiryDataTmp;
                case cFile.nFolder.Data_Wav:
                    return msDiryDataWav;
                case cFile.nFolder.Media:
                    return msDiryMedia;
                case cFile.nFolder.Train:
                    return msDiryTrain;
                case cFile.nFolder.Voc:
                    return msDiryVoc;
                case cFile.nFolder.Data_Dic: // only of installation
                case cFile.nFolder.Data_Mrg: // only of installation
                    gM.UnexpectedCase("");
                    return "";
                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// The language subfolder of the personal Voc folder, with a trailing separator.
        /// </summary>
        internal string DiryVoc(string vsLanguage)
        {
            return gIO.DiryCombine(msDiryVoc, vsLanguage) + gIO.DirSep;
        }

        /// <summary>
        /// If an old results file exists, it keeps a compressed copy once (with the CBU suffix and
        /// the same write time) and loads the old results. It then loads or creates the current
        /// results file and calls UpdateTrainResults to move convertible old entries into it.
        /// </summary>
        internal void LoadTrainResults(cUI vUI)
        {
            string tPthResultsVT3 = gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Results_OLD, this, true).Pth;
            if (gIO.FileExists(tPthResultsVT3))
            {
                string tPthResultsVT3Comp = tPthResultsVT3 + gM.msSUFFIX_CBU(gM.nVersion.V6);
                if (!gIO.FileExists(tPthResultsVT3Comp))
                {
                    DateTime tDtmResults = System.IO.File.GetLastWriteTimeUtc(tPthResultsVT3);
                    // The original write time is copied only when compression reports a positive
                    // result.
                    if (cCompression.CompressFile(tPthResultsVT3, tPthResultsVT3Comp) > 0)
                    {
                        System.IO.File.SetLastWriteTimeUtc(tPthResultsVT3Comp, tDtmResults);
                    }
                }

                mTrainResultsOld = new cHashItems<cTrainResult>();
                mTrainResultsOld.Load(gM.nVersion.V6, tPthResultsVT3, vUI);

            }

            // Load (or create) VT4 file:
            mTrainResults = new cHashItems<cTrainResult>();
            mTrainResults.LoadOrCreate(gM.nVersion.V6
                , gM.mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.ResultsSHA, this, true).Pth
                , vUI);

            UpdateTrainResults(vUI);

            if (gV.Confirm(false))
            {
                int llClear = 0;
                for (int i = 0; i < mTrainResults.Count; ++i)
                {
                    if (mTrainResults.ItemOfIndex(i).IsClear)
                    {
                        ++llClear;
                    }
                }
            }
        }

        /// <summary>
        /// Update the VT4 train results from the VT3 train results and the personally used hash conversion tables.
        /// </summary>
        internal void UpdateTrainResults(cUI vUI)
        {
            // Works only while old results remain. Each existing conversion table is applied
            // unless the recorded time for it is at least the table file's time. The table's time
            // is recorded after every successful load, even when nothing changed. If any result
            // was converted, both the results and the user file are saved, the latter because it
            // stores the recorded times.
            if (mTrainResultsOld == null || mTrainResultsOld.Count == 0) { return; }
            string[] existingTables = cHashConverter.GetExistingTables(gM.mInstallInfo);
            if (existingTables == null) { return; }
            int liResultsUpdated = 0;
            foreach (string tPthHashConvTable in existingTables)
            {
                string tHashConvTableName = gIO.NoExtension(gIO.FileOf(tPthHashConvTable), cFile.Suffix(gM.nVersion.V6, cFile.nType.HashConversionTable_));
                DateTime tDtmConv = gIO.SecureFileDateTime(tPthHashConvTable);
                DateTime tDtmFromDic;
                if (!mdicHashConversionTablesUsed.TryGetValue(tHashConvTableName, out tDtmFromDic) || !(tDtmFromDic >= tDtmConv))
                {
                    var ltable = new cHashConversionTable(tPthHashConvTable);
                    if (ltable.Load(gM.nVersion.V6, vUI) >= 0)
                    {
                        int liChanged = UpdateTrainResults(ltable, false, vUI);
                        liResultsUpdated += liChanged;
                        if (mdicHashConversionTablesUsed.ContainsKey(tHashConvTableName))
                        {
                            mdicHashConversionTablesUsed[tHashConvTableName] = tDtmConv;
                        }
                        else
                        {
                            mdicHashConversionTablesUsed.Add(tHashConvTableName, tDtmConv);
                        }
                    }
                }
            }
            if (liResultsUpdated > 0)
            {
                SaveTrainResults(vUI);
                Save(vUI);
            }
        }

        /// <summary>
        /// Moves each old result whose 32-bit hash the table maps to a new hash into mTrainResults,
        /// creating the item if needed. Hashes outside the int range are reported and skipped.
        /// Unmapped results become the new old set, but only if at least one result was converted.
        /// Returns the number converted.
        /// </summary>
        internal int UpdateTrainResults(cHashConversionTable vHashConversionTable, bool vbSaveResultsIfChanged, cUI vUI)
        {
            if (mTrainResultsOld == null || mTrainResultsOld.Count == 0) { return 0; }
            int liResultsUpdated = 0;
            var llDictResultsOld_To_REMOVE = new cHashItems<cTrainResult>(mTrainResultsOld.Count);
            int liLastResult = mTrainResultsOld.Count;
            for (int iResult = 0; iResult < liLastResult; ++iResult)
            {
                cTrainResult ltr = mTrainResultsOld.ItemOfIndex(iResult);
                long llhBig = ltr.mlHash;
                if (llhBig > int.MaxValue || llhBig < int.MinValue) { gM.UnexpectedCase("");  continue; }
                int llh = (int)ltr.mlHash;
                long llhSha;
                if (vHashConversionTable.TryGetValue(llh, out llhSha))
                {
                    mTrainResults.ItemOfHash(llhSha, true).CopyFrom(ltr, false);
                    ++liResultsUpdated;
                }
                else
                {
                    llDictResultsOld_To_REMOVE.BuildAdd(ltr);
                }
            }
            if (liResultsUpdated > 0)
            {
                mTrainResultsOld.Dispose();
                mTrainResultsOld = llDictResultsOld_To_REMOVE;
                if (vbSaveResultsIfChanged)
                {
                    SaveTrainResults(vUI);
                    Save(vUI);
                }
            }
            return liResultsUpdated;
        }

        /// <summary>
        /// Rewrites the old results file only if it still exists and old results are loaded.
        /// Returns the result of saving the current results, or -1 if there are none.
        /// </summary>
        internal int SaveTrainResults(cUI vUI)
        {
            cFile tResultsVT3File = mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.Results_OLD, this, true);
            if (tResultsVT3File.Exists && mTrainResultsOld != null)
            {
                mTrainResultsOld.Save(tResultsVT3File.Pth, vUI);
            }
            if (mTrainResults == null)
            {
                return -1;
            }
            cFile tResultsFile = mInstallInfo.File(cFile.nLocation.Personal, cFile.nType.ResultsSHA, this, true);
            return mTrainResults.Save(tResultsFile.Pth, vUI);
        }

        /// <summary>
        /// Creates the temp folder on first use, so callers get a folder that exists.
        /// </summary>
        internal string TempDiry
        {
            get
            {
                if (!gIO.DiryExists(msDiryDataTmp)) { gIO.CreateDiry(msDiryDataTmp); }
                return msDiryDataTmp;
            }
        }

        internal void AddWikiAccount(cWikiAccount vNewAccount)
        {
            mWikiAccounts.Add(vNewAccount);
        }

        internal bool HasWikiAccountFor(cWikiRef vWikiRef)
        {
            return WikiAccount(vWikiRef) != null;
        }
        internal bool HasWikiAccountFor(string vsBaseUrl)
        {
            return WikiAccount(vsBaseUrl) != null;
        }

        internal cWikiAccount WikiAccount(cWikiRef vWikiRef)
        {
            return WikiAccount(vWikiRef.msBaseUrl);
        }

        /// <summary>
        /// Returns the first account whose Matches accepts the base URL, or null if none does.
        /// </summary>
        internal cWikiAccount WikiAccount(string vsBaseUrl)
        {
            if (mWikiAccounts.Count == 0) { return null; }
            foreach (cWikiAccount nAccount in mWikiAccounts)
            {
                if (nAccount.Matches(vsBaseUrl))
                {
                    return nAccount;
                }
            }
            return null;
        }

        internal cActivities Activities { get { return mActivities; } }
        /// <summary>
        /// The overall totals, stored at mode index 0.
        /// </summary>
        public cUserStatSum StatSum { get { return mStatOfMode[0]; } }
        /// <summary>
        /// The highest version the user file needs, including the requirements of cLimits and
        /// cHighscore. Save passes it to CreateDataWriter, so raising any part's requirement raises
        /// the whole file's.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 40102, 40102, 30000, 30000, cLimits.miREQ_VERSION, 30000, cHighscore.miREQ_VERSION });
    }
}
