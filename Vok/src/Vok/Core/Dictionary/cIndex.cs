/*
 * Builds, saves and loads a binary lookup index for a dictionary source, such as a vocabulary file
 * or an XML dictionary, and searches it. The create methods resolve the index path in the personal
 * or common index folder and read an existing file's stored date to decide whether to reuse it,
 * report it or rebuild it. A rebuild fills the two cIndexLang objects through a background task,
 * sorts them and writes them with Save. LoadHeader reads that layout back. FindEntry reloads it
 * only for a different path before handing the search to a language. Languages sit at mLang[1] and
 * [2], and dictionary entry numbers are 1-based.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VF;

namespace Vok.Core.Dictionary {
    internal class cIndex {
        /// <summary>
        /// Save writes this as the version info at the start of every index, and LoadHeader
        /// discards any file whose version is below it.
        /// </summary>
        internal const int miREQ_VERSION = 40000;

        /// <summary>
        /// This is the size of each of the three header blocks: the general block, then one per
        /// language at offsets 64 and 128. That makes miHEADER_LEN 192, and the dictionary entry
        /// table begins there.
        /// </summary>
        private const int miHEADER_GENERAL_LEN = 64;

        private const int miHEADER_LEN = 3 * miHEADER_GENERAL_LEN;

        /// <summary>
        /// These are fixed record sizes per index type, chosen through EntryLen and WordLen. Save
        /// seeks to start + i * size for each record, so each value must match what one record
        /// writes and what readers expect.
        /// </summary>
        private const int miENTRY_LEN_VF = 13;

        private const int miENTRY_LEN_EDICT = 9;

        private const int miENTRY_LEN_XML = 11;

        private const int miWORD_LEN_VF = 9;

        private const int miWORD_LEN_EDICT = 9;

        private const int miWORD_LEN_XML = 9;

        internal const int miKEY_MAX_LEN = 127;

        /// <summary>
        /// This is the size of one cIndexDictEntry record in the table after the header. Save
        /// reserves Count * 8 bytes for the table.
        /// </summary>
        private const int miDICT_ENTRY_LEN = 8;

        internal const System.Globalization.CompareOptions meCOMPARE_OPTIONS = System.Globalization.CompareOptions.IgnoreCase;

        /// <summary>
        /// This encoding is used for the index files themselves and for the byte lengths of stored
        /// keys.
        /// </summary>
        internal static System.Text.Encoding mencUTF8 = System.Text.Encoding.UTF8;

        /// <summary>
        /// Slots 1 and 2 hold the two languages. Slot 0 is not used by the code here.
        /// </summary>
        internal cIndexLang[] mLang = new cIndexLang[3];

        /// <summary>
        /// This is the change date of the source the index was built from. It is stored in the
        /// header and compared with the source's current date to find a stale index.
        /// </summary>
        private DateTime mtVFDateTimeChangedIndex;

        /// <summary>
        /// This holds the path of the index last saved or loaded. FindEntry compares it with the
        /// requested path to decide whether the header must be reloaded.
        /// </summary>
        private string msPth;

        internal gM.nVersion meVersion;

        internal nType meType;

        /// <summary>
        /// This is the byte offset of the dictionary entry table, computed in Save before anything
        /// is written.
        /// </summary>
        private int miDictEntryStart;

        /// <summary>
        /// This holds the byte ranges of entries in an XML source file. An entry's list position
        /// plus one is the dictionary entry number stored with its keys.
        /// </summary>
        private List<cIndexDictEntry> mDictEntries = new List<cIndexDictEntry>();

        #region Create

        /// <summary>
        /// Resets the index to an empty one of Unknown type. Both language slots are nulled so that
        /// languages from a previously loaded index are dropped.
        /// </summary>
        private void Clear() {
            meType = nType.Unknown;
            mtVFDateTimeChangedIndex = DateTime.MinValue;
            msPth = "";
            mLang[1] = null;
            mLang[2] = null;
            mDictEntries.Clear();
        }

        internal void Dispose_UNUSED() {
            if (mLang[1] != null)
                mLang[1].Dispose_UNUSED();
            if (mLang[2] != null)
                mLang[2].Dispose_UNUSED();
            mDictEntries.Clear();
        }

        /// <summary>
        /// Returns the size of one entry record. For example, a VF index with 100 entries in
        /// language 1 uses 1300 bytes for that language's entry block.
        /// </summary>
        internal int EntryLen {
            get {
                switch (this.meType) {
                    case cIndex.nType.IndexOfVF:
                        return miENTRY_LEN_VF;
                    case cIndex.nType.IndexOfEDict:
                        return miENTRY_LEN_EDICT;
                    case cIndex.nType.IndexOfXml:
                        return miENTRY_LEN_XML;
                    default:
                        gM.UnexpectedCase("");
                        return 0;
                }
            }
        }

        internal int WordLen {
            get {
                switch (meType) {
                    case cIndex.nType.IndexOfVF:
                        return miWORD_LEN_VF;
                    case cIndex.nType.IndexOfEDict:
                        return miWORD_LEN_EDICT;
                    case cIndex.nType.IndexOfXml:
                        return miWORD_LEN_XML;
                    default:
                        gM.UnexpectedCase("");
                        return 0;
                }
            }
        }

        /// <summary>
        /// Checks for the index of a vocabulary file, builds it when needed, and returns the
        /// outcome. The index path is the training file name plus the V6 index suffix, in the
        /// personal or common index folder. An existing file is reused unless overwriting is
        /// requested. A missing file with no request to create gives NotFound. Any exception is
        /// logged and gives OtherError.
        /// </summary>
        internal nIndexCreateResult CreateFromVF(
            cSession vSession, cVF vVF, string vsCaption, bool vbPrivateIndex, bool vbCreateIfNotExists,
            bool vbOverwriteIfExists, cDictIndex vDictIndex, cSession.ShowBgw vdelShowBgw) {
            short[] hCS = new short[3];

            try {
                Clear();

                meVersion = gM.nVersion.V6;
                meType = nType.IndexOfVF;
                var loc = vbPrivateIndex ? cFile.nLocation.Personal : cFile.nLocation.Common;
                string indexFullFilePath = gIO.PthCombine(
                    gM.mInstallInfo.Diry(loc, cFile.nFolder.Data_Idx, vSession.mUser),
                    vVF.msTrainFile + gM.msSUFFIX_IX(gM.nVersion.V6));
                hCS[0] = vVF.mhMainCS[0];
                hCS[1] = vVF.mhMainCS[1];
                hCS[2] = vVF.mhMainCS[2];
                // If the main charset differs from both language charsets, language 1 takes the
                // main one. For example, {5,7,9} becomes {5,5,9}, while {5,5,9} and {5,7,5} stay
                // unchanged.
                if ((hCS[0] != hCS[1]) && (hCS[0] != hCS[2])) {
                    hCS[1] = hCS[0];
                }

                // vDictIndex is filled before any early return, so the caller has the path,
                // languages, charsets and media sources even when NotFound or IndexOutdated comes
                // back.
                if (vDictIndex != null) {
                    vDictIndex.msIndexPth = indexFullFilePath;
                    vDictIndex.mLang[1] = vVF.Lang(1); // need language info even if index doesn't exist, for index dialog initialisation
                    vDictIndex.mLang[2] = vVF.Lang(2);
                    vDictIndex.mhCS[0] = hCS[0];
                    vDictIndex.mhCS[1] = hCS[1];
                    vDictIndex.mhCS[2] = hCS[2];
                    vDictIndex.meAuthorType = vVF.meAuthorType;
                    for (int viLang = 1; viLang <= 2; viLang++) {
                        vDictIndex.mMediaSources[viLang] = new Vok.Core.Med.cMediaSources();
                        vDictIndex.mMediaSources[viLang].CopyFrom(vVF.mMediaSources[viLang], true);
                    }
                }

                // An existing index is deleted only when overwriting is requested. Otherwise its
                // stored date decides the result and nothing is built.
                if (gIO.FileExists(indexFullFilePath)) {
                    // index exists
                    if (vbOverwriteIfExists) {
                        // kill it.
                        gIO.SecureKill(indexFullFilePath);
                        // If the file is still there after deletion, it could not be removed, and
                        // this is reported as NoWriteAccess.
                        if (gIO.FileExists(indexFullFilePath))
                            return nIndexCreateResult.NoWriteAccess;
                    } else {
                        // Exists and shouldn't be overwritten
                        cIndexDateAndVersion idx = LoadDateAndFileVersion(gM.nVersion.V6, indexFullFilePath);
                        // A minimum date means the stored version could not be read by this code,
                        // so it is reported as HigherVersion.
                        if (idx.mtLastChanged == gV.DtmMinValue)
                            return nIndexCreateResult.HigherVersion;
                        // This allows 10 ms of slack. A stored 12:00:00.000 against a VF date of
                        // 12:00:00.008 still counts as current, but against 12:00:00.020 it is
                        // outdated.
                        if (idx.mtLastChanged.AddMilliseconds(10) < vVF.mtDateTimeChangedIndex) {
                            return nIndexCreateResult.IndexOutdated;
                        }
                        return nIndexCreateResult.OK;
                    }
                } else {
                    // index doesn't exist
                    if (!vbCreateIfNotExists)
                        return nIndexCreateResult.NotFound;
                }

                // need to create index but folder structure may not exist yet
                gIO.CreateDiryForPth(indexFullFilePath);
                // Write access is checked after the folders exist and before anything is built.
                if (!gIO.HasWriteAccess(indexFullFilePath))
                    return nIndexCreateResult.NoWriteAccess;

                // Language indexes are created only once a build is certain. Each gets its
                // adjusted charset and the VF's ISO language.
                for (int viLang = 1; viLang <= 2; viLang++)
                    mLang[viLang] = new cIndexLang(this, viLang, hCS[viLang], vVF.Lang(viLang).IsoLang);

                // The background task runs through the caller's delegate. On any result other than
                // OK, the file at the index path is deleted and that result is returned.
                var task = new cIndexCreateBgwTask(this, vVF, vsCaption, vSession.mUI);
                vdelShowBgw(new uBackgroundWorker.cShowArgs(task));
                if (task.Result != nIndexCreateResult.OK) {
                    gIO.SecureKill(indexFullFilePath);
                    return task.Result;
                }

                // A VF without a change date stamps the index with the current time, so later
                // checks compare against the build time.
                if (vVF.mtDateTimeChangedIndex == gV.DtmMinValue)
                    mtVFDateTimeChangedIndex = System.DateTime.Now;
                else
                    mtVFDateTimeChangedIndex = vVF.mtDateTimeChangedIndex;
                // msPth is set only after Save returns. Save rethrows on failure, which lands in
                // the catch below.
                Save(indexFullFilePath, vSession.mUser);
                msPth = indexFullFilePath;
                return nIndexCreateResult.OK;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
                return nIndexCreateResult.OtherError;
            }
        }

        /// <summary>
        /// Construction of an index, once loaded in into memory (cVF is loaded into memory).
        /// <br/>
        /// 20% progress.
        /// </summary>
        /// <param name="vVF"></param>
        /// <param name="vStatus"></param>
        /// <returns></returns>
        internal nIndexCreateResult CreateFromVF2(cVF vVF, cBackgroundWorkerStatusUI vStatus = null) {
            try {
                if (vStatus != null)
                    vStatus.Progress_100 = 0;

                // Adds each voc's entry for both languages, then sorts. Adding moves progress from
                // 0 to 20, counted per voc, so voc 50 of 200 shows 5. Sorting fills 20 to 100.
                int total = vVF.VocCount;
                int current = 0;
                foreach (cVoc voc in vVF.Vocs) {
                    int vocId = voc.ID;
                    ++current;
                    for (int viLang = 1; viLang <= 2; viLang++) {
                        mLang[viLang].AddVEntry(vVF, voc.VEntry(viLang), vocId);
                        // Cancellation is checked after each language entry, which leaves mLang
                        // partly filled.
                        if (vStatus != null && vStatus.CancellationPending)
                            return nIndexCreateResult.CancelByUser;
                        if (vStatus != null && total > 0) {
                            vStatus.Progress_100 = 20.0 /* VF to index data is 20% of the process */ * current / total;
                        }
                    }
                }
                CreateSortEntryAndWord(vStatus, 20, 100);
                if (vStatus != null && vStatus.CancellationPending)
                    return nIndexCreateResult.CancelByUser;
                return nIndexCreateResult.OK;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
                return nIndexCreateResult.OtherError;
            }
        }
        
        internal nIndexCreateResult CreateFromEDict_DEV_UNUSED(
            cSession vSession, string vsEDictPthBase, string vsCaption, bool vbPrivateIndex, bool vbCreateIfNotExists,
            bool vbOverwriteIfExists, cLangInfos vLangInfos, cDictIndex vDictIndex, cSession.ShowBgw vdelShowBgw) {
            if (gV.Confirm(true)) {
                // unfinished, unneeded.
                return nIndexCreateResult.OtherError;
            }

            try {
                Clear();

                meVersion = gM.nVersion.V6;
                meType = nType.IndexOfEDict;
                string fileName = gIO.FileOf(vsEDictPthBase);
                cFile.nLocation loc = cFile.nLocation.Installed;
                if (vbPrivateIndex)
                    loc = cFile.nLocation.Personal;
                else
                    loc = cFile.nLocation.Common;
                string indexFullFilePath = gIO.PthCombine(gM.mInstallInfo.Diry(loc, cFile.nFolder.Data_Idx, vSession.mUser), fileName + gM.msSUFFIX_IX(gM.nVersion.V6));
                cEDict edict = new cEDict(vsEDictPthBase + ".ld");
                if (!cEDicts.Initialize(edict))
                    return nIndexCreateResult.OtherError;

                short[] hCS = new short[3];
                hCS[0] = 0;
                hCS[1] = 0;
                hCS[2] = 0;
                if ((hCS[0] != hCS[1]) && (hCS[0] != hCS[2]))
                    hCS[1] = hCS[0];
                string[] sName = new string[3];
                cIsoLang[] eIso = new cIsoLang[3];
                eIso[1] = edict.Lang1.IsoLang;
                eIso[2] = edict.Lang2.IsoLang;
                sName[1] = vLangInfos.FirstName(eIso[1], cLangInfo.nDisplayLang.German, true, null);
                sName[2] = vLangInfos.FirstName(eIso[2], cLangInfo.nDisplayLang.German, true, null);
                if (string.IsNullOrEmpty(sName[1]))
                    sName[1] = vSession.mUI.Res(7248, "Sprache") + "_1";
                if (string.IsNullOrEmpty(sName[2]))
                    sName[2] = vSession.mUI.Res(7249, "Sprache") + "_2";

                if (vDictIndex != null) {
                    vDictIndex.msIndexPth = indexFullFilePath;
                    vDictIndex.mLang[1] = new cLanguage(sName[1], eIso[1]);
                    vDictIndex.mLang[2] = new cLanguage(sName[2], eIso[2]);
                    vDictIndex.mhCS[0] = hCS[0];
                    vDictIndex.mhCS[1] = hCS[1];
                    vDictIndex.mhCS[2] = hCS[2];
                    vDictIndex.meAuthorType = gM.nAuthorType.Publisher;
                    for (int viLang = 1; viLang <= 2; viLang++)
                        vDictIndex.mMediaSources[viLang] = new Vok.Core.Med.cMediaSources();
                }

                if (gIO.FileExists(indexFullFilePath)) {
                    // index exists
                    if (vbOverwriteIfExists) {
                        // kill it.
                        gIO.SecureKill(indexFullFilePath);
                        if (gIO.FileExists(indexFullFilePath))
                            return nIndexCreateResult.NoWriteAccess;
                    } else {
                        // Exists and shouldn't be overwritten
                        cIndexDateAndVersion idx = LoadDateAndFileVersion(gM.nVersion.V6, indexFullFilePath);
                        if (idx.miFileVersion < 40034)
                            return nIndexCreateResult.IndexOutdated;
                        if (idx.mtLastChanged == gV.DtmMinValue)
                            return nIndexCreateResult.HigherVersion;
                        if (idx.mtLastChanged.AddMilliseconds(10) < edict.LatestFileDateTime_UNUSED)
                            return nIndexCreateResult.IndexOutdated;
                        return nIndexCreateResult.OK;
                    }
                } else {
                    // index doesn't exist
                    if (!vbCreateIfNotExists)
                        return nIndexCreateResult.NotFound;
                }

                // need to create index but folder structure may not exist yet
                gIO.CreateDiryForPth(indexFullFilePath);
                if (!gIO.HasWriteAccess(indexFullFilePath))
                    return nIndexCreateResult.NoWriteAccess;

                for (int viLang = 1; viLang <= 2; viLang++)
                    mLang[viLang] = new cIndexLang(this, viLang, hCS[viLang], eIso[viLang]);

                var task = new cIndexCreateBgwTask(this, vsEDictPthBase, vsCaption, vSession.mUI);
                vdelShowBgw(new uBackgroundWorker.cShowArgs(task));
                if (task.Result != nIndexCreateResult.OK) {
                    gIO.SecureKill(indexFullFilePath);
                    return task.Result;
                }

                mtVFDateTimeChangedIndex = edict.LatestFileDateTime_UNUSED;
                Save(indexFullFilePath, vSession.mUser);
                msPth = indexFullFilePath;
                return nIndexCreateResult.OK;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
                return nIndexCreateResult.OtherError;
            }
        }

        /// <summary>
        /// Create an EDict index.
        /// <br/>
        /// 40% progress.
        /// </summary>
        /// <param name="vsEDictPthBase"></param>
        /// <param name="vStatus"></param>
        /// <returns></returns>
        internal nIndexCreateResult CreateFromEDict2_DEV(string vsEDictPthBase, cBackgroundWorkerStatusUI vStatus = null) {
            if (gV.Confirm(true)) {
                // unfinished, unneeded.
                return nIndexCreateResult.OtherError;
            }

            try {
                if (vStatus != null)
                    vStatus.Progress_100 = 0;

                for (int viLang = 1; viLang <= 2; viLang++) {
                    if (viLang == 2) {
                        // nothing to index.
                        continue;
                    }
                    cIndexLang lang = mLang[viLang];
                    const string chars = "abcdefghijklmnopqrstuvwxyzäöü";
                    for (int viChar = 0; viChar < chars.Length; viChar++) {
                        char letter = chars[viChar];
                        string[] sHeaders = cEDicts.GetSearchResultHeaders_DEV(vsEDictPthBase, letter.ToString());
                        if (sHeaders == null) {
                            continue;
                        }

                        // Std, not sorted
                        foreach (string sHeader in sHeaders[0].Split('\n')) {
                            string sComp = sHeader;
                            sComp = gV.SReplace(sComp, "\\F{_0000FF}", "");
                            sComp = gV.SReplace(sComp, "\\F{0000FF_}", "");
                            sComp = gV.SReplace(sComp, "'", "");
                            if (gV.StrHasContent(sComp)) {
                                lang.AddDictHeader(sComp);
                            }
                        }

                        if (vStatus != null && vStatus.CancellationPending)
                            return nIndexCreateResult.CancelByUser;
                    }
                }
                CreateSortEntryAndWord(vStatus, 60, 100);
                if (vStatus != null && vStatus.CancellationPending)
                    return nIndexCreateResult.CancelByUser;
                return nIndexCreateResult.OK;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
                return nIndexCreateResult.OtherError;
            }
        }

        /// <summary>
        /// Follows the same check-or-build flow as CreateFromVF, for an XML dictionary. The index
        /// is named after the dictionary file without its extension, and the source date is that
        /// file's last write time. The languages come from the matching cDict in vDicts. If the
        /// name is not found there, or its data type is not Xml, the method returns OtherError
        /// before vDictIndex is filled or any index file is touched.
        /// </summary>
        internal nIndexCreateResult CreateFromXml(
            cSession vSession, string vsDictPth, string vsCaption, bool vbPrivateIndex, bool vbCreateIfNotExists,
            bool vbOverwriteIfExists, cDicts vDicts, cDictIndex vDictIndex, cSession.ShowBgw vdelShowBgw) {

            short[] hCS = new short[3];
            try {
                Clear();

                meVersion = gM.nVersion.V6;
                meType = nType.IndexOfXml;
                var dtm = System.IO.File.GetLastWriteTime(vsDictPth);
                string fileName = gIO.NoExtension(gIO.FileOf(vsDictPth), gIO.SuffixOfFile(vsDictPth, true));
                var loc = vbPrivateIndex ? cFile.nLocation.Personal : cFile.nLocation.Common;
                string indexFullFilePath = gIO.PthCombine(
                    gM.mInstallInfo.Diry(loc, cFile.nFolder.Data_Idx, vSession.mUser),
                    fileName + gM.msSUFFIX_IX(gM.nVersion.V6));

                // All charsets are 0 here, so the adjustment below leaves them unchanged.
                hCS[0] = 0;
                hCS[1] = 0;
                hCS[2] = 0;
                if ((hCS[0] != hCS[1]) && (hCS[0] != hCS[2]))
                    hCS[1] = hCS[0];
                cLanguage[] langs = new cLanguage[3];
                var disp = cLangInfo.nDisplayLang.German;
                cDict dct = vDicts.DictOfFileName(gIO.FileOf(vsDictPth));
                if (dct != null && dct.meDataType == cDicts.nDataType.Xml) {
                    langs[1] = new cLanguage(
                        gM.mLangInfos.FirstName(dct.mLang1.IsoLang, disp, true, vSession.mUI), dct.mLang1.IsoLang);
                    langs[2] = new cLanguage(
                        gM.mLangInfos.FirstName(dct.mLang2.IsoLang, disp, true, vSession.mUI), dct.mLang2.IsoLang);
                } else {
                    gM.UnexpectedCase("");
                    return nIndexCreateResult.OtherError;
                }

                if (vDictIndex != null) {
                    vDictIndex.msIndexPth = indexFullFilePath;
                    vDictIndex.mLang[1] = langs[1];
                    vDictIndex.mLang[2] = langs[2];
                    vDictIndex.mhCS[0] = hCS[0];
                    vDictIndex.mhCS[1] = hCS[1];
                    vDictIndex.mhCS[2] = hCS[2];
                    vDictIndex.meAuthorType = gM.nAuthorType.Publisher;
                    for (int viLang = 1; viLang <= 2; viLang++)
                        vDictIndex.mMediaSources[viLang] = new Vok.Core.Med.cMediaSources();
                }

                if (gIO.FileExists(indexFullFilePath)) {
                    // index exists
                    if (vbOverwriteIfExists) {
                        // kill it.
                        gIO.SecureKill(indexFullFilePath);
                        if (gIO.FileExists(indexFullFilePath))
                            return nIndexCreateResult.NoWriteAccess;
                    } else {
                        // Exists and shouldn't be overwritten
                        cIndexDateAndVersion idx = LoadDateAndFileVersion(gM.nVersion.V6, indexFullFilePath);
                        // Index files with a version below 40034 count as outdated before their
                        // date is compared.
                        if (idx.miFileVersion < 40034)
                            return nIndexCreateResult.IndexOutdated;
                        if (idx.mtLastChanged == gV.DtmMinValue)
                            return nIndexCreateResult.HigherVersion;
                        if (idx.mtLastChanged.AddMilliseconds(10) < dtm)
                            return nIndexCreateResult.IndexOutdated;
                        return nIndexCreateResult.OK;
                    }
                } else {
                    // index doesn't exist
                    if (!vbCreateIfNotExists)
                        return nIndexCreateResult.NotFound;
                }

                // need to create index but folder structure may not exist yet
                gIO.CreateDiryForPth(indexFullFilePath);
                if (!gIO.HasWriteAccess(indexFullFilePath))
                    return nIndexCreateResult.NoWriteAccess;

                for (int viLang = 1; viLang <= 2; viLang++)
                    mLang[viLang] = new cIndexLang(this, viLang, hCS[viLang], langs[viLang].IsoLang);

                // The task gets the cDict and the path. As in CreateFromVF, a non-OK result
                // deletes the index file.
                var task = new cIndexCreateBgwTask(this, dct, vsDictPth, vsCaption, vSession.mUI);
                vdelShowBgw(new uBackgroundWorker.cShowArgs(task));
                if (task.Result != nIndexCreateResult.OK) {
                    gIO.SecureKill(indexFullFilePath);
                    return task.Result;
                }

                // The write time taken before the build is stored. If the dictionary changes
                // during the build, it shows as outdated at the next check.
                mtVFDateTimeChangedIndex = dtm;
                Save(indexFullFilePath, vSession.mUser);
                msPth = indexFullFilePath;
                return nIndexCreateResult.OK;

            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
                return nIndexCreateResult.OtherError;
            }

        }
        
        /// <summary>
        /// Create an Xml index.
        /// </summary>
        /// <param name="vsDictPth"></param>
        /// <param name="vDict"></param>
        /// <param name="vStatus"></param>
        /// <returns></returns>
        internal nIndexCreateResult CreateFromXml2(string vsDictPth, cDict vDict, cBackgroundWorkerStatusUI vStatus) {
            try {
                if (vStatus != null)
                    vStatus.Progress_100 = 0;

                // Progress from 0 to 60 follows the bytes consumed against the file size, so 3 MB
                // of a 10 MB file shows 18. Sorting then fills 60 to 100.
                long dictSize = gIO.SecureFileSize(vsDictPth);

                var reader = gM.Data.CreatePlainTextReader(vsDictPth, vDict.Encoding);

                // Holds text that has been read but not yet processed. Lines accumulate until one
                // contains </entry>; then everything up to the last </entry> is processed and the
                // rest is kept. For example, "<entry>a</entry>\n<entry>b" passes on
                // "<entry>a</entry>" and keeps "\n<entry>b".
                var lastIncompleteEntry = new System.Text.StringBuilder();
                // This is the file byte offset of the buffer's first character. It starts after
                // the encoding bytes and grows by the encoded size of each processed chunk, which
                // is how in-chunk offsets become file offsets.
                long pos = vDict.PositionAfterEncodingBytes;
                bool eof = false;
                do {
                    // At end of stream the loop runs once more without reading, so complete
                    // entries still in the buffer are processed before the break.
                    if (reader.EndOfStream) {
                        eof = true;
                    } else {
                        string lineIn = reader.ReadLinePlain();
                        lastIncompleteEntry.AppendLine(lineIn);
                        // A line without a closing tag only adds to the buffer, and reading goes
                        // on.
                        if (!lineIn.Contains("</entry>"))
                            continue;
                    }
                    string partial = lastIncompleteEntry.ToString();
                    int endPosinPartialString = partial.LastIndexOf("</entry>", StringComparison.Ordinal);
                    if (endPosinPartialString >= 0) {
                        endPosinPartialString += "</entry>".Length;
                        string soap = partial.Substring(0, endPosinPartialString);
                        CreateFromXmlAddLine(soap, pos, vDict);
                        // Only the processed part is removed. A started entry stays at the front
                        // of the buffer for the next lines.
                        lastIncompleteEntry.Remove(0, endPosinPartialString);
                        pos += vDict.Encoding.GetByteCount(soap);

                        if (vStatus != null && dictSize > 0) {
                            vStatus.Progress_100 = 60.0/* Xml support is 60% of the process */ * pos / dictSize;
                        }
                    }
                    if (eof)
                        break;
                } while (true);
                cData.SecureClose(reader);
                CreateSortEntryAndWord(vStatus, 60, 100);
                if (vStatus != null && vStatus.CancellationPending)
                    return nIndexCreateResult.CancelByUser;
                return nIndexCreateResult.OK;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
                return nIndexCreateResult.OtherError;
            }
        }

        /// <summary>
        /// Splits a chunk into &lt;entry&gt;…&lt;/entry&gt; elements. Each element's absolute byte
        /// position and byte length go into mDictEntries, and its lemmas are indexed under the new
        /// entry number. iPos tracks the byte offset within the chunk by counting the bytes of gaps
        /// and entries. For example, in UTF-8 at position 100, "x&lt;entry&gt;ab&lt;/entry&gt;"
        /// gives a 1-byte gap, then an entry at 101 that is 17 bytes long.
        /// </summary>
        private void CreateFromXmlAddLine(string vsLine, long vlPosition, cDict vDict) {
            int iStart = 0;
            int iPos = 0;
            do {
                int lastStart = iStart;
                iStart = vsLine.IndexOf("<entry>", iStart, StringComparison.Ordinal);
                if (iStart < 0)
                    break;
                if (iStart > lastStart)
                    iPos += vDict.Encoding.GetByteCount(vsLine.Substring(lastStart, iStart - lastStart));
                int iEnd = vsLine.IndexOf("</entry>", iStart + "<entry>".Length, StringComparison.Ordinal);
                // An entry start without a closing tag ends the scan of this chunk.
                if (iEnd < 0) {
                    gM.UnexpectedCase("");
                    return;
                }
                iEnd += "</entry>".Length;
                string sEntry = vsLine.Substring(iStart, iEnd - iStart);
                int iPos2 = iPos + vDict.Encoding.GetByteCount(sEntry);
                mDictEntries.Add(new cIndexDictEntry((int)(vlPosition + iPos), iPos2 - iPos));
                // Count right after the add equals the new entry's 1-based number, which matches
                // the numbering in DictEntry.
                CreateFromXmlAddEntry(sEntry, mDictEntries.Count, vDict);

                iStart = iEnd;
                iPos = iPos2;
            } while (true);
        }

        /// <summary>
        /// Adds the text of every lemma element in an entry as a language 1 key pointing to
        /// dictionary entry viIDictEntry. This method adds nothing to language 2. Searching for
        /// '&gt;' after "&lt;lemma" lets the opening tag carry attributes.
        /// </summary>
        private void CreateFromXmlAddEntry(string vsText, int viIDictEntry, cDict vDict) {
            int viIEntry = mLang[1].mEntries.Count - 1;
            // add lemma
            int iStart = -1;
            do {
                iStart = vsText.IndexOf("<lemma", iStart + 1, StringComparison.Ordinal);
                if (iStart < 0)
                    break;
                iStart += "<lemma".Length;
                int iStart2 = vsText.IndexOf('>', iStart);
                if (iStart2 < 0)
                    break;
                iStart = iStart2 + ">".Length;
                int iEnd = vsText.IndexOf("</lemma>", iStart, StringComparison.Ordinal);
                if (iEnd < 0)
                    break;
                // Each lemma goes through cIso.SReplace for this dictionary. Some dictionary types
                // then get extra cleanup: a marker character passed to gV.NoPrefixB, or removal of
                // hyphens.
                string sLem = cIso.SReplace(vsText.Substring(iStart, iEnd - iStart), false, cDicts.nDataType.Xml, false, true, true, null, vDict);
                if (vDict != null) {
                    switch (vDict.meType) {
                        case cDict.nType.TW_ENG_DEU_5: sLem = gV.NoPrefixB(sLem, '●');break;
                        case cDict.nType.TW_FRA_DEU_5:sLem = gV.NoPrefixB(sLem, '‘'); break;
                        case cDict.nType.GSW_LAT_DEU: sLem = gV.SReplace(sLem, "-", ""); break;
                    }
                }
                // Lemmas that are empty after cleanup are skipped.
                if (gV.StrHasContent(sLem))
                    mLang[1].AddKey(sLem, viIDictEntry, 0, false, viIEntry, true);
                // This points at the last character of </lemma>, so the next search from iStart +
                // 1 starts right after the closing tag.
                iStart = iEnd + @"</lemma>".Length - 1;
            } while (true);
        }

        #region Sort index entries and words

        /// <summary>
        /// Sorts the entries and words of both languages and splits the progress range among the
        /// four sorts by the square root of their sizes. For example, 100 entries and 400 words in
        /// language 1 and none in language 2 give weights 10, 20, 0 and 0. Over 20 to 100, the
        /// entry sort gets 20 to 46.7 and the word sort 46.7 to 100. If all lists are empty, every
        /// start and share stays 0.
        /// </summary>
        private void CreateSortEntryAndWord(cBackgroundWorkerStatusUI vStatus, double vdStatusStart = 0, double vdStatusEnd = 100) {
            double[] dDataLen = new double[4];
            double[] dStatusStart = new double[4];
            double[] dStatusCount = new double[4];

            dDataLen[0] = Math.Sqrt(mLang[1].mEntries.Count);
            dDataLen[1] = Math.Sqrt(mLang[1].mWords.Count);
            dDataLen[2] = Math.Sqrt(mLang[2].mEntries.Count);
            dDataLen[3] = Math.Sqrt(mLang[2].mWords.Count);

            double dDataLen_sum = dDataLen[0] + dDataLen[1] + dDataLen[2] + dDataLen[3];
            if (dDataLen_sum > 0) {
                dStatusStart[0] = vdStatusStart;
                for (int i = 0; i <= 3; i++) {
                    dStatusCount[i] = (vdStatusEnd - vdStatusStart) * dDataLen[i] / dDataLen_sum;
                    if (i < 3)
                        dStatusStart[i + 1] = dStatusStart[i] + dStatusCount[i];
                }
            }
            int z = 0;
            for (int viLang = 1; viLang <= 2; viLang++) {
                mLang[viLang].SortEntry(vStatus, dStatusStart[z], dStatusCount[z]);
                z++;
                mLang[viLang].SortWord(vStatus, dStatusStart[z], dStatusCount[z]);
                z++;
                // Cancellation is checked only between languages, so both of language 1's sorts
                // finish first.
                if (vStatus != null && vStatus.CancellationPending)
                    break;
            }
            // Progress is set to the end value even after a cancel.
            if (vStatus != null)
              vStatus.Progress_100 = vdStatusEnd;
        }

        #endregion Sort index entries and words

        #endregion Create

        #region Save

        /// <summary>
        /// Writes the index in two passes: first it computes every section offset, then it writes
        /// to a temp file and moves that onto vsPth. The layout is the 192-byte header, the dict
        /// entry table, then each language's entry and word records, then each language's key text.
        /// For example, 10 dict entries put language 1's entry records at 192 + 80 = 272. On an
        /// exception the error is logged and rethrown and the writer is closed, so vsPth is not
        /// replaced.
        /// </summary>
        private void Save(string vsPth, cUser vUser) {
            cBinaryWriter bwt = null;
            string sTemp = "";
            try {
                int iP = 0;
                iP += miHEADER_LEN;
                miDictEntryStart = iP;
                iP += miDICT_ENTRY_LEN * mDictEntries.Count;
                for (int viLang = 1; viLang <= 2; viLang++) {
                    cIndexLang lp = mLang[viLang];
                    lp.miEntryIndexStart = iP;
                    iP += lp.mEntries.Count * EntryLen;
                    lp.miWordIndexStart = iP;
                    iP += lp.mWords.Count * WordLen;
                }
                // Key text offsets are relative to each language's miDataStart. An entry whose key
                // equals the previous entry's key shares that text, so only adjacent duplicates
                // are stored once. This relies on the entries already being sorted.
                for (int viLang = 1; viLang <= 2; viLang++) {
                    cIndexLang lp = mLang[viLang];
                    lp.miDataStart = iP;
                    cIndexEntry eLast = null;
                    eLast = null;
                    foreach (cIndexEntry vi in lp.mEntries) {
                        if (eLast != null && eLast.msKey == vi.msKey) {
                            vi.miRefPos = eLast.miRefPos;
                            vi.mhRefLen = eLast.mhRefLen;
                        } else {
                            vi.miRefPos = iP - lp.miDataStart;
                            // The stored length is the UTF-8 byte count, kept as a short. For
                            // example, "über" is 4 characters but 5 bytes.
                            vi.mhRefLen = (short)mencUTF8.GetByteCount(vi.msKey);/*would be "String.Length" but for character excluded from count is UTF-8 multi-byte*/
                            iP += vi.mhRefLen;
                        }
                        eLast = vi;
                    }
                    lp.miDataEnd = iP;
                }
                // Writing goes to a temp path, so a failed save leaves no partial file at vsPth.
                sTemp = gM.mInstallInfo.NewTempPth(gM.msSUFFIX_IX(gM.nVersion.V6), vUser);
                gIO.CreateDiryForPth(sTemp);
                bwt = gM.Data.CreateBinaryWriter(sTemp, mencUTF8, false);

                bwt.WriteVersionInfo(miREQ_VERSION);
                // Under gV.Confirm(true) the date is written as a double, the form LoadHeader and
                // LoadDateAndFileVersion read for sources before V7.
                if (gV.Confirm(true)) {
                    bwt.Write(gV.DblOfDtm(mtVFDateTimeChangedIndex));
                } else {
                    bwt.Write(mtVFDateTimeChangedIndex);
                }
                bwt.Write((int)meType);
                // Type and dict entry count follow the date, and 40 zero bytes pad the block. The
                // check below compares the position with 64.
                bwt.Write(mDictEntries.Count);
                var data = new byte[40];
                bwt.Write(data); //padding
                if (gV.Confirm(false) && bwt.BaseStreamPosition != miHEADER_GENERAL_LEN) {
                    gM.UnexpectedCase("");
                }
                // Each language writes its 64-byte header block. Afterwards the stream should be
                // at 192, the start of the dict entry table.
                for (int viLang = 1; viLang <= 2; viLang++)
                    mLang[viLang].SaveHeader(bwt);
                if (gV.Confirm(false)) {
                    if (bwt.BaseStreamPosition != miHEADER_LEN || bwt.BaseStreamPosition != miDictEntryStart) {
                        gM.UnexpectedCase("");
                    }
                }
                foreach (cIndexDictEntry vi in mDictEntries)
                    vi.Save(bwt);

                for (int viLang = 1; viLang <= 2; viLang++) {
                    cIndexLang lp = mLang[viLang];
                    if (gV.Confirm(false)) {
                        if (bwt.BaseStreamPosition != lp.miEntryIndexStart)
                            gM.UnexpectedCase("");
                    }
                    // Each record is placed by seeking to start + i * EntryLen, so every record
                    // sits in a fixed slot whatever SaveIndex writes.
                    for (int i = 0; i < lp.mEntries.Count; i++) {
                        bwt.BaseStreamPosition = lp.miEntryIndexStart + i * EntryLen;
                        lp.mEntries[i].SaveIndex(this.meType, bwt);
                    }
                    if (gV.Confirm(false)) {
                        if (bwt.BaseStreamPosition != lp.miWordIndexStart)
                            gM.UnexpectedCase("");
                    }
                    for (int i = 0; i < lp.mWords.Count; i++) {
                        bwt.BaseStreamPosition = lp.miWordIndexStart + i * WordLen;
                        lp.mWords[i].SaveIndex(this.meType, bwt);
                    }
                }

                for (int viLang = 1; viLang <= 2; viLang++) {
                    cIndexLang lp = mLang[viLang];
                    if (gV.Confirm(false)) {
                        if (bwt.BaseStreamPosition != lp.miDataStart)
                            gM.UnexpectedCase("");
                    }
                    // SaveKeys writes the key text, and the position after it is compared with
                    // miDataEnd computed above.
                    mLang[viLang].SaveKeys(bwt);
                    if (gV.Confirm(false)) {
                        if (bwt.BaseStreamPosition != lp.miDataEnd)
                            gM.UnexpectedCase("");
                    }
                }

                meVersion = gM.nVersion.V6;
            } catch (Exception ex) {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, sTemp);
                throw;
            } finally {
                cData.SecureClose(bwt);
            }
            // The move happens only after the finally has closed the writer.
            gIO.CreateDiryForPth(vsPth);
            gIO.SecureMoveFile(sTemp, vsPth);
        }

        /// <summary>
        /// Retrieves the date and the binary file version number.
        /// </summary>
        /// <param name="veVersion"></param>
        /// <param name="vsPth"></param>
        /// <returns></returns>
        private static cIndexDateAndVersion LoadDateAndFileVersion(gM.nVersion veVersion, string vsPth) {
            // Opens the file only to read its version and stored date. V1 and V2 return null. A
            // version error returns gV.DtmMinValue with the file version, which the callers report
            // as HigherVersion. Sources before V7 store the date as a double, and later ones as a
            // DateTime.
            cBinaryReader brd = null;
            DateTime tDtm = DateTime.MinValue;
            if ((veVersion == gM.nVersion.V1) || (veVersion == gM.nVersion.V2)) {
                gM.UnexpectedCase("");
                return null;
            }

            try {
                brd = gM.Data.CreateBinaryReader(vsPth, mencUTF8, false, false);
                brd.ReadVersionInfo(veVersion);
                if (brd.VersionError(false, null))
                    return new cIndexDateAndVersion(gV.DtmMinValue, brd.FileVersion);

                if (veVersion < gM.nVersion.V7) {
                    // (V4..V6)
                    tDtm = gV.DtmOfDbl(brd.ReadDouble());
                } else {
                    // V7 upwards
                    tDtm = brd.ReadDtm();
                }
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            } finally {
                cData.SecureClose(brd);
            }
            return new cIndexDateAndVersion(tDtm, brd.FileVersion);
        }

        /// <summary>
        /// Pairs the stored source date of an index with the file version from its header.
        /// </summary>
        private class cIndexDateAndVersion {
            internal DateTime mtLastChanged;

            internal int miFileVersion;

            internal cIndexDateAndVersion(DateTime vtDateTime, int viFileVersion) {
                mtLastChanged = vtDateTime;
                miFileVersion = viFileVersion;
            }
        }

        #endregion Save

        #region Load

        /// <summary>
        /// Reads the general header and both language headers from a reader that FindEntry has
        /// already moved past the version info. A version error, or a file version below
        /// miREQ_VERSION, leaves the index cleared with type Unknown. Language headers are read at
        /// fixed offsets 64 and 128, and the dict entry records are read from where the reader then
        /// stands. Exceptions are logged, and whatever was read so far stays in place.
        /// </summary>
        internal void LoadHeader(cBinaryReader vBrd) {
            meVersion = vBrd.SourceVersion;
            try {
                if (vBrd.VersionError(false, null)) {
                    Clear();
                    return;
                }

                if (vBrd.FileVersion < miREQ_VERSION) {
                    Clear();
                    return;
                }

                if (vBrd.SourceVersion < gM.nVersion.V7)
                    mtVFDateTimeChangedIndex = gV.DtmOfDbl(vBrd.ReadDouble());
                else
                    mtVFDateTimeChangedIndex = vBrd.ReadDtm();
                int iType = vBrd.ReadInt32();
                try {
                    meType = (nType)iType;
                } catch {
                    gM.UnexpectedCase("");
                    meType = nType.IndexOfVF;
                }
                int iDictEntryCount = vBrd.ReadInt32();
                // Skips the 40 padding bytes that Save writes.
                vBrd.ReadBytes(40);
                if (gV.Confirm(false)) {
                    if (vBrd.BaseStreamPosition != miHEADER_GENERAL_LEN) {
                        gM.UnexpectedCase("");
                    }
                }
                for (int viLang = 1; viLang <= 2; viLang++) {
                    vBrd.BaseStreamPosition = miHEADER_GENERAL_LEN + (viLang - 1) * miHEADER_GENERAL_LEN;
                    mLang[viLang] = new cIndexLang(this, viLang, vBrd);
                }
                // Recording the reader's path lets FindEntry skip reloading for the same file.
                msPth = vBrd.Pth;
                mDictEntries.Clear();
                if (iDictEntryCount > 0) {
                    for (int iPos = 0; iPos < iDictEntryCount; iPos++) {
                        mDictEntries.Add(new cIndexDictEntry(vBrd));
                    }
                }
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            }
        }

        #endregion Load

        /// <summary>
        /// Opens the index for each search and reloads the header only when vsPth differs from the
        /// path already loaded. The selected language then searches the file through the same
        /// reader. viLang must be 1 or 2, and the reader is closed in every case.
        /// </summary>
        internal void FindEntry(string vsPth, int viLang, string vsKey, bool vbCaseSensitive, cDictSearchResults vResults) {
            cBinaryReader bin = null;
            try {
                bin = gM.Data.CreateBinaryReader(vsPth, mencUTF8, false, false);
                bin.ReadVersionInfo(gM.nVersion.V6);
                if (vsPth != msPth) {
                    Clear();
                    LoadHeader(bin);
                }
                mLang[viLang].FindEntry(bin, vsKey, vbCaseSensitive, vResults);
            } catch {
            } finally {
                cData.SecureClose(bin);
            }
        }

        internal static bool IndexCompareMethodBinary_OLD_UNUSED(short vhICharSet) {
            switch (vhICharSet) {
                case cCharSets.mhCHARSET_JAPANESE: // Shift-JIS
                case cCharSets.mhCHARSET_KOREAN: // Hangeul
                case cCharSets.mhCHARSET_CHINESE_SIMP: // GB2312
                case cCharSets.mhCHARSET_CHINESE_TRAD: // Big5
                case cCharSets.mhCHARSET_GREEK: // Greek
                case cCharSets.mhCHARSET_HEBREW: // Hebrew
                case cCharSets.mhCHARSET_ARABIC: // Arabic
                case cCharSets.mhCHARSET_CYRILLIC: // Russian
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Dict entry numbers are 1-based. With 3 entries, 3 returns the last one, while 0 and 4
        /// return null.
        /// </summary>
        internal cIndexDictEntry DictEntry(int viIDictEntry) {
            if (this.mDictEntries == null)
                return null;
            if ((viIDictEntry <= 0) || (viIDictEntry > mDictEntries.Count))
                return null;
            return mDictEntries[viIDictEntry - 1];
        }

        /// <summary>
        /// Values are written as int into the index header, so they must keep their numbers for
        /// existing files to load.
        /// </summary>
        internal enum nType {
            Unknown = -1, IndexOfVF = 0, IndexOfEDict, IndexOfXml
        }

        /// <summary>
        /// OK is 0, and every other result is negative.
        /// </summary>
        internal enum nIndexCreateResult {
            OK = 0, NoWriteAccess = -1, CancelByUser = -2, IndexOutdated = -3, NotFound = -4, HigherVersion = -5, OtherError = -6
        }
    }
}
