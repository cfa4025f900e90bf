/*
 * Keeps a vocabulary file's settings in memory, on top of cVFBase, which holds the entries and
 * categories: the two languages, styles, media sources, training options, field lists, wiki data
 * and author data. Public Load overloads all lead into one private Load. It reads a cached
 * current-format copy of an installed file, converts older data-set files through cVFVT4 (and may
 * write them back in the current format), or reads the current format directly between Opts.Init
 * and Opts.Deinit and finishes with LoadEnd. Save, ToBase64 and FromBase64 use the same
 * Init/Deinit bracket, writing to disk through cSecureSave or to and from a GZip stream in memory.
 * NewDatabase resets every setting for a new file. The bulk edits walk Vocs, parse each entry into
 * a cVEntry, change it, and write it back with SetVEntry and then Update. Training permissions
 * live in the digit strings msTrainTypes, msTrainTypeVariants and msTrainCont, read and written by
 * the Allow members.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Vok.Core.Export.Voc;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.Core.Upgrade;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VP;
using Vok.Core.Tools;

namespace Vok.Core.VF
{
	/// <summary>
	/// Abstract, so instances come from subclasses. The protected internal constructor creates the
	/// per-language caption and media-source objects and every unit-option cell, so later code can
	/// index them without null checks.
	/// </summary>
	public abstract class cVF : cVFBase
    {
        internal const int miREQ_VERSION = 40102; // 07.03.2011, unicode regex etc.
        /// <summary>
        /// Written into miReqVersion by Save, ToBase64 and NewDatabase, returned by ReqVersion, and
        /// used by FromBase64 as the bound below which stored data may still be in the older
        /// data-set format.
        /// </summary>
        private const int miREQ_VERSION_BINARY = 40102; // 07.03.2011, unicode regex etc.
        /// <summary>
        /// Table name of the author category. CreateTableAuthor creates it on demand and AuthorAdd
        /// writes shortcuts into it. NewDatabaseCorrectLangName rejects a language caption equal to
        /// it, ignoring case, so a language field can't share its name.
        /// </summary>
        internal const string msTABLE_AUTHOR = "Bearbeiter";
        internal const string msTRAIN_FILE_SUFFIX_DEMO = "-Demo";
        internal const string msTRAIN_FILE_SUFFIX_LKG = "-LKG";
        internal const string msTRAIN_FILE_SUFFIX_LKG_DEMO = "-LKG-Demo";
        internal const string msTRAIN_FILE_SUFFIX_VR = "-VR";
        internal const string msTRAIN_FILE_SUFFIX_VR_DEMO = "-VR-Demo";
        internal const string msTUT_BOX_NEW_CAPT = "*";
        internal const string msTUT_BOX_SUPPLY_CAPT = "V";
        internal const string msTUT_BOX_LEARNED_CAPT = "G";
        internal const string msTUT_BOX_OUT_CAPT = "-";
        /// <summary>
        /// U+00A0 is the Unicode no-break space. Each _WRONG constant here and below is declared
        /// next to the plain ASCII character of the same kind, named _CORRECT.
        /// </summary>
        internal const char maSPACE_WRONG = '\u00a0';
        internal const char maSPACE_CORRECT = ' ';
        internal const char maDASH_WRONG_1 = '–';
        internal const char maDASH_WRONG_2 = '—';
        internal const char maDASH_CORRECT = '-';
        /// <summary>
        /// Typographic single quotation marks: left, right, low-9 and high-reversed-9, followed by
        /// the ASCII apostrophe.
        /// </summary>
        internal const char maQUOT_MARK_SINGLE_LEFT = '‘';
        internal const char maQUOT_MARK_SINGLE_RIGHT = '’';
        internal const char maQUOT_MARK_SINGLE_LEFT_LOW9 = '‚';
        internal const char maQUOT_MARK_SINGLE_RIGHT_HIGHREV9 = '‛';
        internal const char maQUOT_MARK_SINGLE_CORRECT = '\'';
        /// <summary>
        /// Typographic double quotation marks, including low-9, high-reversed-9 and the two
        /// pointing-angle marks, followed by the ASCII double quote.
        /// </summary>
        internal const char maQUOT_MARK_DOUBLE_LEFT = '“';
        internal const char maQUOT_MARK_DOUBLE_RIGHT = '”';
        internal const char maQUOT_MARK_DOUBLE_LEFT_LOW9 = '„';
        internal const char maQUOT_MARK_DOUBLE_RIGHT_HIGHREV9 = '‟';
        internal const char maQUOT_MARK_DOUBLE_POINTING_ANGLE_LEFT = '«';
        internal const char maQUOT_MARK_DOUBLE_POINTING_ANGLE_RIGHT = '»';
        internal const char maQUOT_MARK_DOUBLE_CORRECT = '"';
        /// <summary>
        /// U+2026 is the single-character ellipsis. Its _CORRECT partner is three separate full
        /// stops.
        /// </summary>
        internal const string msOMISSION_MARK_WRONG = "…";
        internal const string msOMISSION_MARK_CORRECT = "...";

        /// <summary>
        /// Set to miREQ_VERSION_BINARY whenever the file is saved, serialized to base64 or newly
        /// created.
        /// </summary>
        internal int miReqVersion;
        /// <summary>
        /// NewDatabase sets all three times to the same creation instant. InvalidateIndex later
        /// moves the changed and index times together to the current time.
        /// </summary>
        internal DateTime mtDateTimeCreated;
        internal DateTime mtDateTimeChanged;
        internal DateTime mtDateTimeChangedIndex;
        /// <summary>
        /// NewDatabase copies this from the access settings' CreateDemoVFOnly value.
        /// </summary>
        public bool mbForDemo = false;
        public gM.nAuthorType meAuthorType;

        internal string msWikiBaseUrl;
                            // base url of wiki source, e.g. "http://wiktionary.org/wiki/"
        internal string msWikiPageName;
        internal string msWikiPageUrl;
        /// <summary>
        /// Kept as text. WikiRevisionID turns it into a long: a number for an all-digit value, a
        /// hash otherwise.
        /// </summary>
        internal string msWikiRevisionID;
        /// <summary>
        /// IsFromLostVokipediaPage compares this with an ordinal string comparison, so it needs a
        /// year-first layout to order correctly.
        /// </summary>
        internal string msWikiTimeStamp;
        /// <summary>
        /// NewDatabase resets this to gV.DtmMinValue together with clearing the other wiki strings.
        /// </summary>
        internal DateTime mtWikiLastRefresh;


        /// <summary>
        /// Sized 3 so that languages are indexed 1 and 2 directly. It is written through SetLang,
        /// which also moves the ISO language onto that language's auto texts.
        /// </summary>
        private cLanguage[] mLang = new cLanguage[3];
        /// <summary>
        /// First index is a gM.nMT value cast to int (0..4), second is the language (1..2).
        /// NewDatabase fills every used cell with a fresh cIsoLang of the language's ISO code.
        /// CalcTrainCont treats a non-null audio cell as a reference to a media collection.
        /// </summary>
        internal cIsoLang[,] mUseMediaColls = new cIsoLang[5, 3]; // gM.nMT=0..4,1..2
        /// <summary>
        /// Indexed by language 1 and 2. AllowsRecognizer is true while either entry is not None,
        /// and setting it false puts both to None.
        /// </summary>
        internal gM.nHapiLang[] meHapiLangs = new gM.nHapiLang[3];
        /// <summary>
        /// Folder and target group are related by InferTargetGroup, which picks as target group the
        /// language that doesn't match the folder.
        /// </summary>
        private cLanguage mFolder;
        private cLanguage mTargetGroup;
        /// <summary>
        /// These three arrays are filled for indexes 0, 1 and 2 by NewDatabase. DefStyInd picks
        /// among them by context, and the SwapAddInf methods exchange their values between word,
        /// phrase and add-info styles.
        /// </summary>
        internal int[] miDefStyWrd = new int[3];
        internal int[] miDefStyPhr = new int[3];
        internal int[] miDefStyAddInf = new int[3];
        /// <summary>
        /// Indexes 1 and 2 come from the language info. NewDatabase derives index 0 from them, and
        /// MainCS returns any index as stored.
        /// </summary>
        internal short[] mhMainCS = new short[3];
        internal string[] msSpecialChar = new string[3];
        internal bool[] mbImeSupport = new bool[3];
        public bool[] mbAlignMirror = new bool[3];
        internal cVP.nAddInfSymbol[] meAddInfSymbol = new cVP.nAddInfSymbol[3];

        /// <summary>
        /// The constructor creates entries 1 and 2 only, so index 0 stays null.
        /// </summary>
        internal cVocCapt[] mVocCapt = new cVocCapt[3];
        /// <summary>
        /// Replaced with new, empty objects for both languages by NewDatabase.
        /// RefreshDynamicSources adds dynamic sources to both.
        /// </summary>
        internal cMediaSources[] mMediaSources = new cMediaSources[3];
        /// <summary>
        /// One character per gM.nTT value, at the index of that value, where '1' means allowed.
        /// SetAllowsAllTrainTypes builds it as 20 characters: 10 flags, then 10 zeros.
        /// </summary>
        public string msTrainTypes;
        /// <summary>
        /// One character per train variant, indexed by the variant's int value. It starts as "11",
        /// both variants allowed.
        /// </summary>
        public string msTrainTypeVariants = new string('1', 2);
        /// <summary>
        /// Eight digits, each 0..3 as a language mask (1 = lang 1, 2 = lang 2, 3 = both). Digit 0
        /// is word translation, 1 is forms, 2 is phrase translation, 3 is phrase gaps, and 4 to 7
        /// together decide dictation. NewDatabase sets a fixed value and CalcTrainCont recomputes
        /// it from the entries.
        /// </summary>
        public string msTrainCont;
        public bool mbTableOrientationVertical;
        internal bool mbEditMessageVisible;
        internal string msEditMessage;
        /// <summary>
        /// mUnitOptEach is indexed [train type 0..9, content kind 0..1]. The constructor fills all
        /// 20 cells, and NewDatabase and ResetUnitOpt switch them off or give them preset values.
        /// </summary>
        internal cUnitOptOnce mUnitOptOnce;
        internal cUnitOptEach[,] mUnitOptEach = new cUnitOptEach[10, 2];
        /// <summary>
        /// NewDatabase sets None and ResetUnitOpt sets cTrainDef.DefaultTrainType().
        /// </summary>
        internal gM.nTT meCurTrainType;
        internal gM.nDirecSel meDirection;
        /// <summary>
        /// Each override flag is paired with the value after it. NewDatabase puts the flags back to
        /// false and the values back to the same numbers as these initializers.
        /// </summary>
        public bool mbOverridePosQA;
        public short mhPosQAOverride = 2;
        public bool mbOverrideStyleQA;
        public short mhStyleQAOverride = 2;
        public bool mbOverrideExp;
        public float mfExpMinOverride = 10;
        public float mfExpMaxOverride = 24;
        public bool mbExpandDeskSize;
        public short mhDeskSizeXMinExpand = 1600;
        public short mhDeskSizeYMinExpand = 1200;
        /// <summary>
        /// NewDatabase starts every new file with ByBaseSort.
        /// </summary>
        public enum nFilterSort : int
        {
            ByBaseSort = 0,
            ByUserOrder = 1,
            ByPseudoRandom = 2,
        }
        public enum nMark : int // cVFUserOptMedia.miMarkFilter, the index of the media filter list; 0 is any media
        {
            Pending = 0,
        }
        /// <summary>
        /// Visibility passed to FieldListsAdd for each list: Hide leaves the field out of both the
        /// allow and the set lists, MayShow only allows it, and Show also switches it on.
        /// </summary>
        internal enum nCatVis : int
        {
            Hide = 0,
            MayShow = 1,
            Show = 2,
        }

        /// <summary>
        /// Rebuilt from scratch by CalcFieldsKnown: eight fixed fields plus a ref and a name field
        /// per category.
        /// </summary>
        internal cVFFieldList mFieldsKnown = new cVFFieldList();
        /// <summary>
        /// Fields a list may offer. AddCat and FieldListsAdd add to it, and FieldListsDelete and
        /// NewDatabase shrink or replace it.
        /// </summary>
        internal cVFFieldLists mFieldListsAllow = new cVFFieldLists(cVFFieldLists.nType.Allow);
        /// <summary>
        /// Fields currently switched on in each list. Only nCatVis.Show adds a field here.
        /// </summary>
        public cVFFieldLists mFieldListsSet = new cVFFieldLists(cVFFieldLists.nType.Set_);
        public nFilterSort meFilterSort;

        /// <summary>
        /// NewDatabase clears these strings and the author flag for every new file.
        /// </summary>
        internal string msAuthor;
        internal string msCopyright;
        internal bool mbEnterAuthor;
        internal string msContents;
        internal string msComment;

        /// <summary>
        /// Generated by NewTrainFileName unless NewDatabase is given one. SeparateWrdByPar,
        /// SpecialSettings and IsLKGVerbTables compare it with fixed names, and both SwapAddInf
        /// methods append a suffix to it.
        /// </summary>
        public string msTrainFile;
        /// <summary>
        /// Null means no user styles, so Stys falls back to StysCommon. The constructor and
        /// NewDatabase set it to null.
        /// </summary>
        private cStys mStysUser;
        internal bool mbModified_UNUSED;
        internal bool mbMediaSourcesChanged;
        #region ReqVersion

        /// <summary>
        /// Overrides the base class so the required version reported is the binary constant.
        /// </summary>
        protected override int ReqVersion
        {
            get
            {
                return miREQ_VERSION_BINARY;
            }
        }

        #endregion
        #region IsWikiFile

        /// <summary>
        /// A file counts as wiki-based as soon as the base URL has content. The other wiki fields
        /// are not checked.
        /// </summary>
        internal bool IsWikiFile
        {
            get
            {
                return (gV.StrHasContent(msWikiBaseUrl));
            }
        }

        #endregion
        #region New, Dispose, End

        protected internal cVF()
            : base()
        {
            // Only languages 1 and 2 get caption settings. Code that indexes mVocCapt with 0 would
            // get null.
            mVocCapt[1] = new cVocCapt();
            mVocCapt[2] = new cVocCapt();

            mUnitOptOnce = new cUnitOptOnce();
            // Casts the loop counters to gM.nTT and gM.nAbfCont, so each cell knows its own train
            // type and content kind.
            for (int viTT = 0; viTT <= 9; viTT++)
            {
                for (int viAbfCont = 0; viAbfCont <= 1; viAbfCont++)
                {
                    mUnitOptEach[viTT, viAbfCont] = new cUnitOptEach((gM.nTT)viTT, (gM.nAbfCont)viAbfCont);
                }
            }
            // Media sources for both languages exist from construction on. NewDatabase replaces
            // them with new ones.
            for (int viLang = 1; viLang <= 2; viLang++)
            {
                mMediaSources[viLang] = new cMediaSources();
            }

            mStysUser = null;
        }

        protected internal override void Dispose()
        {
            base.Dispose();
        }

        #endregion
        #region CalcFieldsKnown

        /// <summary>
        /// Builds the list in a local and assigns it only at the end, so an exception, swallowed by
        /// the empty catch, leaves the previous mFieldsKnown in place. For example, a file with 3
        /// categories gives 8 + 3 × 2 = 14 fields.
        /// </summary>
        public void CalcFieldsKnown()
        {
            try
            {
                cVFFieldList fieldsKnown = new cVFFieldList();

                fieldsKnown.Add(new cVFField(gM.nFT.VocID, false));
                fieldsKnown.Add(new cVFField(gM.nFT.VocBaseSort, false));
                fieldsKnown.Add(new cVFField(gM.nFT.VocCreated, false));
                fieldsKnown.Add(new cVFField(gM.nFT.VocChanged, false));
                fieldsKnown.Add(new cVFField(gM.nFT.VocEntry1, false));
                fieldsKnown.Add(new cVFField(gM.nFT.VocEntry2, false));
                fieldsKnown.Add(new cVFField(gM.nFT.VocCapt1, false));
                fieldsKnown.Add(new cVFField(gM.nFT.VocCapt2, false));

                // Each category adds two fields under its table name: its reference field and its
                // name field.
                foreach (cCat cat in Cats)
                {
                    fieldsKnown.Add(new cVFField(cat.TableName, gM.nFT.CatRef, false));
                    fieldsKnown.Add(new cVFField(cat.TableName, gM.nFT.CatName, false));
                }

                mFieldsKnown = fieldsKnown;
                return;
            }
            catch
            {
            }
        }

        #endregion
        #region Load, LoadVT2

        /// <summary>
        /// Full V6 load that may convert an older file to the current format. The location is
        /// worked out from the path before the call.
        /// </summary>
        internal gM.nVFOpenError Load(string vsVFPth, bool vbShowErrorMsg, bool vbShowFontMissingMsg, cUser vUser, cUI vUI)
        {
            cFile.nLocation eVFLocation = gM.mInstallInfo.LocationOfVocDiry(vsVFPth);
            return Load(gM.nVersion.V6, vsVFPth, eVFLocation, vUser, vUI, vbShowErrorMsg, vbShowFontMissingMsg, false, true);
        }

        /// <summary>
        /// Reads settings only. It never shows error or font messages and never converts or writes
        /// the file.
        /// </summary>
        internal gM.nVFOpenError LoadSettings(string vsVFPth, cUser vUser, cUI vUI)
        {
            cFile.nLocation eVFLocation = gM.mInstallInfo.LocationOfVocDiry(vsVFPth);
            return Load(gM.nVersion.V6, vsVFPth, eVFLocation, vUser, vUI, false, false, true, false);
        }

        /// <summary>
        /// Takes the version and location from the caller. The optional settings-only and
        /// conversion flags of the private Load stay false, so nothing is converted.
        /// </summary>
        internal gM.nVFOpenError Load(gM.nVersion veVersion, cFile.nLocation veSourceLocation, string vsVFPth
                                        , bool vbShowErrorMsg, bool vbShowFontMissingMsg, cUser vDestUser, cUI vUI)
        {
            return Load(veVersion, vsVFPth, veSourceLocation, vDestUser, vUI, vbShowErrorMsg, vbShowFontMissingMsg);
        }

        /// <summary>
        /// Returns "" when the file's folder name is empty. Callers check for content before using
        /// the path.
        /// </summary>
        private string CachePth(string vsVFPth)
        {
            // Builds the cache path from the name returned for the file's directory, combined with
            // the file name. An empty name gives "", which both callers check before using the
            // path.
            string vsFolderName = gIO.FolderOfDiry(gIO.DiryOf(vsVFPth));
            if (string.IsNullOrEmpty(vsFolderName))
            {
                return "";
            }
            return gIO.PthCombine(gM.mInstallInfo.DiryCacheVoc(vsFolderName), gIO.FileOf(vsVFPth));
        }

        /// <summary>
        /// Chooses between three reads: a cached current-format copy, a cVFVT4 conversion of a
        /// data-set file, or a direct read of the current format. Every exception ends in a message
        /// box and the result Other.
        /// </summary>
        private gM.nVFOpenError Load(gM.nVersion veVersion, string vsVFPth, cFile.nLocation veVFLocation
                                    , cUser vUser, cUI vUI
                                    , bool vbShowErrorMsg, bool vbShowFontMissingMsg
                                    , bool vbSettingsOnly = false, bool vbMayConvertToNewFormat = false)
        {
            // Versions before V3 are rejected by an assertion. The call then returns None, not an
            // error.
            if (!gM.AssertTrue(((int)veVersion >= (int)gM.nVersion.V3)))
            {
                return gM.nVFOpenError.None;
            }

            try
            {
                // Starts as Other. Only the paths that finish reading put another value here.
                gM.nVFOpenError eVFOpenError;
                eVFOpenError = gM.nVFOpenError.Other;
                // True when the path was switched to the cache copy. It then keeps the data-set
                // conversion branch from running on that copy.
                bool bCloneOfVF = false;

                if (veVFLocation == cFile.nLocation.Installed)
                {
                    // An installed file is read from the current-format copy in the cache only
                    // when that copy has the same file time as the source, so a changed source is
                    // always read and converted again.
                    string viFilePthCache = CachePth(vsVFPth);
                    if (gV.StrHasContent(viFilePthCache))
                    {
                        if (gIO.FileExists(viFilePthCache))
                        {
                            if (gIO.SecureFileDateTime(viFilePthCache) == gIO.SecureFileDateTime(vsVFPth))
                            {
                                vsVFPth = viFilePthCache;
                                bCloneOfVF = true;
                            }
                        }
                    }
                }

                // Settings in the older data-set format are read through cVFVT4, unless the
                // current-format copy in the cache was already picked above.
                if (cVFVT4.FileIsDataSet(vsVFPth) && !bCloneOfVF)
                {
                    // Both returns of this branch set the cursor back to the default.
                    gM.OS.CursorSetHourglass();

                    // ToVF fills this instance with the converted settings and entries and returns
                    // the open result that this method passes on.
                    cVFVT4 vf4 = new cVFVT4(vsVFPth);
                    eVFOpenError = vf4.ToVF(this, veVersion, vsVFPth, veVFLocation, vUser, vUI, vbShowErrorMsg, vbShowFontMissingMsg, vbSettingsOnly);
                    // The converter is disposed before any check of the result, so it is released
                    // whether or not a conversion follows.
                    vf4.Dispose();

                    // Only a full V6 load that allows conversion writes the file again in the
                    // current format. Settings-only loads and other versions return right after
                    // reading.
                    if (!vbMayConvertToNewFormat || veVersion != gM.nVersion.V6 || vbSettingsOnly)
                    {
                        gM.OS.CursorSetDefault();
                        return eVFOpenError;
                    }

                    // convert into the current file format
                    bool viVocInstalled = (veVFLocation == cFile.nLocation.Installed);
                    try
                    {
                        // The source's last write time is kept so the backup and the converted
                        // file carry it, and the cache time check above can match it next time.
                        DateTime dtChanged = File.GetLastWriteTimeUtc(vsVFPth);
                        // For a file that is not installed, a compressed backup is written once
                        // and never overwritten, before the file itself is replaced by the
                        // converted format.
                        if (!viVocInstalled)
                        {
                            string viFilePthCBU = (vsVFPth + gM.msSUFFIX_CBU(veVersion));
                            if (!gIO.FileExists(viFilePthCBU))
                            {
                                // Only a positive result from CompressFile counts as a written
                                // backup and gets the source's write time.
                                if (cCompression.CompressFile(vsVFPth, viFilePthCBU) > 0)
                                {
                                    File.SetLastWriteTimeUtc(viFilePthCBU, dtChanged);
                                }
                            }
                        }
                        // An installed file is never overwritten. Its converted form goes to the
                        // per-folder cache path, which is empty when the folder can't be found.
                        string viFilePthConv = (((viVocInstalled) ? CachePth(vsVFPth) : vsVFPth));
                        gIO.CreateDiryForPth(viFilePthConv);
                        if (gV.StrHasContent(viFilePthConv) && gIO.HasWriteAccessToDiry(gIO.DiryOf(viFilePthConv)))
                        {
                            // The true argument overrides a denied write access, so the conversion
                            // can still be written.
                            Save(veVFLocation, viFilePthConv, vUser, vUI, true); // Option überschreiben!!, no wiki refs
                            File.SetLastWriteTimeUtc(viFilePthConv, dtChanged);
                        }
                    }
                    catch
                    {
                        // e.g. no write access
                    }

                    gM.OS.CursorSetDefault();
                    return eVFOpenError;
                }
                // Opts is set up for this file, path, location and user before the read and
                // released after it. Loads pass 0 as the count, where Save and ToBase64 pass
                // VocCount.
                Opts.Init(this, vsVFPth, veVFLocation, vUser, 0);
                Load(veVersion, vsVFPth, vbSettingsOnly);
                Opts.Deinit();
                // LoadEnd runs only after a successful current-format read. The converted branch
                // above returns before reaching it.
                LoadEnd(vUI);
                eVFOpenError = gM.nVFOpenError.None;
                return eVFOpenError;
            }
            catch (Exception exc)
            {
                // The message is built from resource 5790 with the path, the exception text, and
                // resource 5791, joined by blank lines.
                gM.ErrorMsgDev(exc);

                string sMsg;
                sMsg = gV.Tx(vUI.Res(5790, "Fehler{{error}} beim Öffnen der V+datei '~1'!"), vsVFPth);
                sMsg = sMsg + "\r\n\r\n" + exc.Message;
                sMsg = sMsg + "\r\n\r\n" + vUI.Res(5791, "Die Datei wird evtl. gerade von einem anderen Anwender bearbeitet.");
                vUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return gM.nVFOpenError.Other;
            }

        }

        /// <summary>
        /// Adds dynamic sources to both languages' media sources, passing this file and the install
        /// info.
        /// </summary>
        internal void RefreshDynamicSources()
        {
            for (int viLang = 1; viLang <= 2; viLang++)
                mMediaSources[viLang].AddDynamicSources(this, viLang, gM.mInstallInfo);
        }

        /// <summary>
        /// Reads a file in the VT2 format through cVFVT2. The cursor state is saved and restored
        /// around the whole read.
        /// </summary>
        internal gM.nVFOpenError LoadVT2(string vsVFPth, bool vbShowErrorMsg, string vsTempDiry
                                        , cUser vUser, cUI vUI, cLangInfos vLangInfos
                                        , cProgressUI vProgress = null, gV.nTriState vtriRemoveAudAndPho = gV.nTriState.UseDefault)
        {
            if (!gM.AssertTrue(true))
            {
                return gM.nVFOpenError.Other;
            }
            // CursorToStack keeps the current cursor, so CursorFromStack below restores it instead
            // of forcing the default.
            int eStack = gM.OS.CursorToStack();
            gM.OS.CursorSetHourglass();
            // Progress is optional. When given, it starts at 0 and cVFVT2.ToVF may advance it.
            if (vProgress != null)
                vProgress.Value = 0;

            // All chapter tables of contents are invalidated before the read, since the file's
            // chapters are about to change.
            cToc.InvalidateAll(cToc.nType.Chapters);

            // Location 2 means the path lies under the user's vocabulary folder, compared without
            // case. Otherwise it is 1. The numbers are cast to cFile.nLocation.
            cFile.nLocation eLocation = (cFile.nLocation)((vUser != null && gV.StrBeginsWithB(vsVFPth.ToUpper(), vUser.msDiryVoc.ToUpper()))
                                                            ? 2
                                                            : 1);
            cVFVT2 vf = new cVFVT2(vsVFPth);
            gM.nVFOpenError eVFOpenError = vf.ToVF(this, vsVFPth, vsTempDiry, eLocation, vUser, vUI, vLangInfos, vbShowErrorMsg, vProgress, vtriRemoveAudAndPho);
            // The converter is disposed right after ToVF, before the cursor is restored.
            vf.Dispose();
            gM.OS.CursorFromStack(eStack);
            return eVFOpenError;
        }

        /// <summary>
        /// Finishing steps after a current-format read: rebuild the known fields from the loaded
        /// categories, reset the file's access to read, and clear the modified flag.
        /// </summary>
        internal void LoadEnd(cUI vUI)
        {
            CalcFieldsKnown();
            AllowReadAccess();
            mbModified_UNUSED = false;
        }

        #endregion
        #region Save

        /// <summary>
        /// Writes the file in the current format. Any exception is reported through ErrorMsgDev and
        /// not passed on.
        /// </summary>
        internal void Save(cFile.nLocation veVFLocation, string vsVFPth, cUser vUser, cUI vUI, bool vbOverrideWriteAccessDenial = false, bool vbRemoveWikiRefs = false)
        {
            try
            {
                // Every save stamps the required and the file version, so even an older file that
                // was loaded is written as the current format.
                miReqVersion = miREQ_VERSION_BINARY;
                miFileVersion = gM.miCUR_VERSION;
                // Recorded before writing, because only a file that already existed can trigger
                // the notice about missing write access below.
                bool bFilePresent = gIO.FileExists(vsVFPth);
                // Access is changed to read only while writing and set back afterwards, and only
                // when write access was there at the start.
                bool bHasWriteAccess = HasWriteAccessTo(vsVFPth);
                if (bHasWriteAccess)
                    SetReadAccess();

                // The data is written to the secure save's own path. FinishAndDispose then takes
                // it over or reports the exception that was recorded.
                cSecureSave secSave = new cSecureSave(vsVFPth);
                // An exception while writing is handed to the secure save instead of being thrown,
                // so FinishAndDispose still runs and decides what to keep.
                try
                {
                    Opts.Init(this, vsVFPth, veVFLocation, vUser, VocCount, vbRemoveWikiRefs);
                    Save(secSave.SavePth);
                    Opts.Deinit();
                }
                catch (Exception exc)
                {
                    // The exception is only recorded here. Reporting it is left to
                    // FinishAndDispose.
                    secSave.Exception(exc);
                }
                secSave.FinishAndDispose(vUI, false);

                // Write access is restored only if the file had it at the start, mirroring the
                // SetReadAccess call above.
                if (bHasWriteAccess)
                    SetWriteAccess(veVFLocation, vsVFPth, vUI, vbOverrideWriteAccessDenial);
                // The notice shows only when Confirm(false) is true, the file existed, it had no
                // write access, and no override was asked for.
                if (gV.Confirm(false))
                {
                    if (bFilePresent && !bHasWriteAccess)
                        if (!vbOverrideWriteAccessDenial)
                            cUI.MsgBoxNoTitle(cUI.NoRes("Datei wurde gespeichert, obwohl kein Schreibzugriff gesetzt war!")
                                                , cOS.MessageBoxIcon.None);
                }
                mbModified_UNUSED = false;
            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);
            }

        }

        /// <summary>
        /// Writes the file through GZip into memory and returns it as base64, or null on any
        /// failure.
        /// </summary>
        internal string ToBase64(cAct vAct)
        {
            // Both streams are closed in finally on every path. vB64 stays null on failure, which
            // turns into the null result.
            MemoryStream vms = null;
            System.IO.Compression.GZipStream vgs = null;
            byte[] vB64 = null;

            try
            {
                // Stamps the same versions as Save, so the base64 form reads as current format.
                miReqVersion = miREQ_VERSION_BINARY;
                miFileVersion = gM.miCUR_VERSION;
                
                vms = new MemoryStream();
                // leaveOpen is true, so closing the GZip stream flushes the last block but keeps
                // the MemoryStream readable for ToArray.
                vgs = new System.IO.Compression.GZipStream(vms, System.IO.Compression.CompressionMode.Compress, true);
                // The path, location and parent user come from vAct. The count passed is the
                // number of entries, as in Save.
                Opts.Init(this, vAct.Pth, vAct.meLocation, vAct.mParentUser, VocCount);
                Save(vgs);
                Opts.Deinit();
                
                // The GZip stream must be closed before ToArray, or the compressed data would be
                // cut short.
                vgs.Close();
                vB64 = vms.ToArray();
            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);
                vB64 = null;
            }
            finally
            {
                // Closes the GZip and memory streams, also after an exception.
                gIO.SecureClose(vgs, vms);
            }

            if (vB64 != null)
                return gV.Base64OfByteArray(vB64);

            return null;
        }

        /// <summary>
        /// Reverses ToBase64: decode, decompress, then read either through cVFVT4 or as current
        /// format. viFileVersion comes from the caller and decides the branch.
        /// </summary>
        internal gM.nVFOpenError FromBase64(string vsBase64, gM.nVersion veVersion, int viFileVersion, string vsVFPth, cFile.nLocation veVFLocation
                                            , cUser vUser, cUI vUI, bool vbShowErrorMsg, bool vbShowFontMissingMsg)
        {
            MemoryStream vitm = null;
            System.IO.Compression.GZipStream vigs = null;
            byte[] vB64 = null;
        
            try
            {
                // A string that can't be decoded gives null here and is reported as Other, without
                // a message box.
                vB64 = gV.ByteArrayOfBase64(vsBase64, true);
                if (vB64 == null)
                    return gM.nVFOpenError.Other;

                // The stream is decompressed in 22000-byte chunks into openStreamOut until Read
                // returns 0.
                byte[] ab = new byte[22000];
                // The decoded bytes are wrapped read-only. Position 0 makes decompression start at
                // the first byte.
                vitm = new MemoryStream(vB64, false);
                vitm.Position = 0;
                vigs = new System.IO.Compression.GZipStream(vitm, System.IO.Compression.CompressionMode.Decompress);
                // The whole decompressed content is collected here first, because both readers
                // below need a complete stream they can reposition.
                MemoryStream openStreamOut = new MemoryStream();
                while (true)
                {
                    // Read may return fewer bytes than asked for. Only a return of 0 ends the
                    // loop, so a stream of any length is copied in full.
                    int n = vigs.Read(ab, 0, 22000);
                    if (n == 0)
                        break;
                    openStreamOut.Write(ab, 0, n);
                }

                gM.nVFOpenError eVFOpenError;
                // Data marked older than the binary version that holds a data set goes through the
                // cVFVT4 conversion. Everything else is read as the current format.
                if (viFileVersion < miREQ_VERSION_BINARY && cVFVT4.FileIsDataSet(openStreamOut))
                {
                    // Because of the && above, the data-set test runs only for a version below the
                    // binary constant. Data at or above it always takes the current-format path.
                    cVFVT4 vf4 = new cVFVT4(openStreamOut);
                    eVFOpenError = vf4.ToVF(this, veVersion, vsVFPth, veVFLocation, vUser, vUI, vbShowErrorMsg, vbShowFontMissingMsg, false);
                    vf4.Dispose();
                    return eVFOpenError;
                }

                // The position is reset, since the copy loop above left the stream at its end.
                openStreamOut.Position = 0;
                Opts.Init(this, vsVFPth, veVFLocation, vUser, 0);
                // Settings-only is false here, so entries are read as well, and LoadEnd then
                // finishes the load as in the file-based Load.
                Load(veVersion, openStreamOut, false);
                Opts.Deinit();
                LoadEnd(vUI);
                return gM.nVFOpenError.None;
            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);

                string sMsg;
                sMsg = gV.Tx(vUI.Res(7647, "Fehler{{error}} beim Einlesen der V+datei ~1!"), vsVFPth);
                vUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return gM.nVFOpenError.Other;
            }
            finally
            {
                // Closes the decompressor and the input stream. Any return inside try, including
                // the early Other for bad base64, passes through here.
                gIO.SecureClose(vigs, vitm);
            }
        }

        #endregion
        #region Category operations

        /// <summary>
        /// Makes sure the author category exists and holds an item for this user. Errors are
        /// reported through ErrorMsgDev and swallowed.
        /// </summary>
        internal void CreateTableAuthor(string vsUserName, string vsUserShortcut, cVFUserOpt vFileUserOpt)
        {
            try
            {
                // The author category is created on first use. A shortcut that is already listed
                // is not added twice.
                cCat cat = Cat(msTABLE_AUTHOR);
                // A new author category is shown in both the table of contents and the edit lists,
                // and the user's own field lists get it too when vFileUserOpt is given.
                if (cat == null)
                {
                    cat = AddCat(new cCat(msTABLE_AUTHOR), nCatVis.Show, nCatVis.Show, vFileUserOpt);
                    mbModified_UNUSED = true;
                }
                // The shortcut is trimmed for storage and lookup, but it is still stored as the
                // key with vsUserName as the name.
                string sCode = vsUserShortcut.Trim();
                if (cat.GetFirstItemOf(new cCatRef(sCode)) != null)
                    return;
                // The item's name is the user name, its key is the trimmed shortcut, and the third
                // value is empty.
                cat.Add(vsUserName, sCode, "");
                mbModified_UNUSED = true;
            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);
            }

        }

        /// <summary>
        /// Appends the shortcut to the entry's author reference, turning the reference into a list
        /// of every author who edited the entry.
        /// </summary>
        internal void AuthorAdd(cVoc vVoc, string vsUserShortcut)
        {
            try
            {
                // RefObj gives the entry's current reference in the author category. Its internal
                // text is the ";"-joined list extended below.
                cCatRef oRef = vVoc.RefObj(msTABLE_AUTHOR);
                // Shortcuts are joined with ";". For example, "AB" and then "CD" give "AB;CD".
                // Contains stops the same shortcut from being added twice.
                if (oRef.Contains(vsUserShortcut))
                    return;
                // note: do NOT detect that AUTHOR <> vsUserShortcut, but use AUTHOR as a collection of all authors using this unit!!
                string sValue = oRef.RefTextInternal;
                string sNewRef = ((string.IsNullOrEmpty(sValue)) ? vsUserShortcut : sValue + ";" + vsUserShortcut);
                vVoc.SetRef(msTABLE_AUTHOR, sNewRef);
                mbModified_UNUSED = true;
            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);
            }

        }

        /// <summary>
        /// Returns null when the category can't be added. Otherwise it registers the ref and name
        /// fields with their visibility and rebuilds the known fields.
        /// </summary>
        internal cCat AddCat(cCat vNewCat, nCatVis veCatInToc, nCatVis veCatInEdit, cVFUserOpt vFileUserOpt = null)
        {
            // Order matters: the category must exist before its fields are registered, and the
            // known fields are rebuilt only after both fields are in the lists.
            try
            {
                // A failed internal add is reported as an unexpected case and yields null without
                // touching the field lists.
                if (!AddCatInternal(vNewCat))
                {
                    gM.UnexpectedCase("");
                    return null;
                }

                // The ref field may be shown in sort, tutor sort and toc, while edit visibility
                // follows veCatInEdit.
                FieldListsAdd(new cVFField(vNewCat.TableName, gM.nFT.CatRef, false), nCatVis.MayShow, nCatVis.MayShow
                            , veCatInToc, veCatInEdit, veCatInEdit, veCatInEdit
                            , vFileUserOpt);

                // The name field is hidden everywhere except tutor sort (may show) and voc edit
                // (follows veCatInEdit).
                FieldListsAdd(new cVFField(vNewCat.TableName, gM.nFT.CatName, false), nCatVis.MayShow, nCatVis.Hide
                            , nCatVis.Hide, veCatInEdit, nCatVis.Hide, nCatVis.Hide
                            , vFileUserOpt);

                // Rebuilt so the new category's ref and name fields appear in mFieldsKnown.
                CalcFieldsKnown();

                // Only active user options have their set lists refreshed against the changed
                // file.
                if ((vFileUserOpt != null))
                    if (vFileUserOpt.mbActive)
                        vFileUserOpt.mFieldListsSet.Refresh(vFileUserOpt, this);

                return vNewCat;
            }
            catch (Exception exc)
            {
                // Reported at the high error level. Execution then falls through to the null
                // return below.
                gM.ErrorMsg(gM.nErrorLevel.High, exc);
            }

            return null;
        }

        /// <summary>
        /// The field entries are removed while the categories still exist, because the loop reads
        /// their table names before ClearVocsAndCatsInternal drops them.
        /// </summary>
        protected internal void ClearVocsAndCats(cVFUserOpt vVFUserOpt = null)
        {
            // Each category's ref and name fields are removed from the known, allow and set lists.
            foreach (cCat cat in Cats)
            {
                FieldListsDelete(gM.nFT.CatRef, cat.TableName);
                FieldListsDelete(gM.nFT.CatName, cat.TableName);
            }

            CalcFieldsKnown();
            // Here the user's set lists are refreshed whenever options are given, without checking
            // whether they are active.
            if (vVFUserOpt != null)
            {
                vVFUserOpt.mFieldListsSet.Refresh(vVFUserOpt, this);
            }

            ClearVocsAndCatsInternal();
        }

        internal void DeleteCat(string vsTableName, cVFUserOpt vVFUserOpt = null)
        {
            cCat cat = Cat(vsTableName);

            // An unknown table name returns without any change.
            if (cat == null)
                return;

            // The fields are removed before the category. If the internal delete then fails, the
            // fields are already gone.
            FieldListsDelete(gM.nFT.CatRef, vsTableName);
            FieldListsDelete(gM.nFT.CatName, vsTableName);
                
            // Rebuilds the known fields from the categories still present, which at this point
            // still include the one being deleted.
            CalcFieldsKnown();
            if (vVFUserOpt != null)
                vVFUserOpt.mFieldListsSet.Refresh(vVFUserOpt, this);

            // A failed internal delete is reported as an unexpected case. Nothing is restored.
            if (DeleteCatInternal(cat) == false)
            {
                gM.UnexpectedCase("");
                return;
            }
        }
        #endregion
        #region Language props

        /// <summary>
        /// Resets this instance to a fresh file with the two given languages and default settings.
        /// It saves the file when a path is given, and returns Other if any step throws.
        /// </summary>
        internal gM.nVFOpenError NewDatabase(cFile.nLocation veNewLocation, string vsNewPth
                                    , cLanguage vNewFolder, cLanguage vNewTargetGroup, string vsNewCaption
                                    , cLanguage vLang1, cLanguage vLang2, bool vbAllowDictation
                                    , string vsTrainFile
                                    , cUI vUI)
        {
            try
            {
                // set up a new database
                if (gV.StrHasContent(vsNewPth))
                {
                    // An existing file at the new path is deleted first. Failing to delete aborts
                    // creation through the catch below.
                    if (gIO.FileExists(vsNewPth))
                    {
                        // A negative result from SecureKill counts as a failure. The thrown
                        // exception lands in the catch below, which reports the error and returns
                        // Other.
                        if (gIO.SecureKill(vsNewPth) < 0)
                            throw (new ApplicationException());
                    }
                    gIO.CreateDiryForPth(vsNewPth);
                }

                // Index 0 is left unused so captions line up with language indexes 1 and 2.
                string[] aLangCaption = new string[3];

                string sNew;
                sNew = vLang1.Caption;
                // Each caption is cleaned into a usable field name. An unusable one becomes
                // "Sprache_1" or "Sprache_2" through the resource fallback.
                sNew = NewDatabaseCorrectLangName(sNew, 1, vUI);
                aLangCaption[1] = sNew;
                sNew = vLang2.Caption;
                sNew = NewDatabaseCorrectLangName(sNew, 2, vUI);
                aLangCaption[2] = sNew;
                // Equal captions get "_1" and "_2". For example, "Deutsch" and "Deutsch" become
                // "Deutsch_1" and "Deutsch_2", so the two field names stay different.
                if (aLangCaption[1] == aLangCaption[2])
                {
                    aLangCaption[1] += "_1";
                    aLangCaption[2] += "_2";
                }

                // Entries, categories and their fields are cleared before any setting is reset. No
                // user options are passed, so none are refreshed.
                ClearVocsAndCats();
                // Common styles go back to their defaults. With mStysUser null, Stys then returns
                // these common styles.
                StysCommon.SetPrefs();
                mStysUser = null;

                // One timestamp serves the created, changed and index times and the generated
                // train file name, so they all agree.
                DateTime tCreate = DateTime.Now;
                miReqVersion = miREQ_VERSION_BINARY;
                miFileVersion = gM.miCUR_VERSION;
                mtDateTimeCreated = tCreate;
                mtDateTimeChanged = mtDateTimeCreated;
                mtDateTimeChangedIndex = mtDateTimeChanged;

                mbForDemo = gM.mAccess.CreateDemoVFOnly;
                meAuthorType = gM.mAccess.NewVFAuthorType;

                msWikiBaseUrl = "";
                msWikiPageName = "";
                msWikiPageUrl = "";
                msWikiRevisionID = "";
                msWikiTimeStamp = "";
                mtWikiLastRefresh = gV.DtmMinValue;

                // A language without an ISO code is stored as Undetermined instead of null.
                cIsoLang oIso1 = (vLang1.IsoLang == null) ? cIsoLang.Undetermined : vLang1.IsoLang;
                cIsoLang oIso2 = (vLang2.IsoLang == null) ? cIsoLang.Undetermined : vLang2.IsoLang;
                // SetLang also gives each language's auto texts the new ISO language.
                SetLang(1, new cLanguage(aLangCaption[1], oIso1));
                SetLang(2, new cLanguage(aLangCaption[2], oIso2));

                // Must be set after the languages, because InferTargetGroup compares language 2
                // with this folder.
                mFolder = vNewFolder;
                if (vNewTargetGroup == null)
                    this.InferTargetGroup();
                else 
                    mTargetGroup = vNewTargetGroup;

                // Every media type of each language starts with its own new cIsoLang built from
                // the language's ISO code.
                for (int viILang = 1; viILang <= 2; viILang++)
                    for (int viMT = 0; viMT <= 4; viMT++)
                        mUseMediaColls[viMT, viILang] = new cIsoLang(mLang[viILang].IsoLang);

                // Runs after the target group is known, because SetLangInfoPrefs passes it to
                // SpecialChar. The true argument is passed to LangInfo for both languages.
                SetLangInfoPrefs(1, gM.mLangInfos.LangInfo(mLang[1].IsoLang, true), mTargetGroup);
                SetLangInfoPrefs(2, gM.mLangInfos.LangInfo(mLang[2].IsoLang, true), mTargetGroup);

                // Slot 0 takes language 2's character set, or language 1's when language 2 has
                // none (0).
                mhMainCS[0] = (mhMainCS[2] == 0) ? mhMainCS[1] : mhMainCS[2];
                // Index 0 is filled as well, so DefStyInd works for 0, 1 and 2.
                for (int iiLang = 0; iiLang <= 2; iiLang++)
                {
                    miDefStyWrd[iiLang] = StysCommon.ValidStyMainInd(0);
                    miDefStyPhr[iiLang] = StysCommon.ValidStyMainInd(0);
                    miDefStyAddInf[iiLang] = StysCommon.ValidStyMainInd(0);
                }

                // Add-info symbols go back to Normal and caption settings to their defaults for
                // both languages.
                for (int viLang = 1; viLang <= 2; viLang++)
                {
                    meAddInfSymbol[viLang] = cVP.nAddInfSymbol.Normal;
                    mVocCapt[viLang].SetPrefs();
                }

                // Replaces the media sources from the constructor or an earlier load with empty
                // ones.
                for (int viLang = 1; viLang <= 2; viLang++)
                    mMediaSources[viLang] = new cMediaSources();

                // Aufgabenoptionen
                SetAllowsAllTrainTypes(true);
                // The dictation flag only switches off the Dictation train type. The content
                // string set next is the same either way, and its digits 4 to 7 are all 0, so
                // AllowsDictation reads false.
                if (!vbAllowDictation)
                    SetAllowsTrainType(gM.nTT.Dictation, false);
                // Each digit of msTrainCont is read by the Allow... members below as 0 = none, 1 =
                // lang 1, 2 = lang 2, 3 = both.
                msTrainCont = "30300000";
                // With "30300000" just set, word and phrase translation are allowed in both
                // directions ('3'), forms and phrase gaps are allowed for neither language ('0'),
                // and AllowTranslation is true.
                mbTableOrientationVertical = false;
                mbEditMessageVisible = false;
                msEditMessage = "";
                // Every unit option, once-only and per train type, starts inactive.
                mUnitOptOnce.IsActive = false;
                for (int viTT = 0; viTT <= 9; viTT++)
                    for (int viAbfCont = 0; viAbfCont <= 1; viAbfCont++)
                        mUnitOptEach[viTT, viAbfCont].IsActive = false;
                // No train type is current yet, and the direction defaults to language 1 to
                // language 2.
                meCurTrainType = gM.nTT.None;
                meDirection = gM.nDirecSel.Lang1ToLang2;

                // The same values as the field initializers, so a reused instance looks like a new
                // one.
                mbOverridePosQA = false;
                mhPosQAOverride = 2;
                mbOverrideStyleQA = false;
                mhStyleQAOverride = 2;
                mbOverrideExp = false;
                mfExpMinOverride = 10;
                mfExpMaxOverride = 24;
                mbExpandDeskSize = false;
                mhDeskSizeXMinExpand = 1600;
                mhDeskSizeYMinExpand = 1200;

                AutoTexts(1).IsoLang = oIso1;
                AutoTexts(2).IsoLang = oIso2;

                // After ClearVocsAndCats there are no categories, so this yields only the eight
                // fixed fields.
                CalcFieldsKnown();

                // The allow lists for sort, tutor sort and voc edit all start with the same five
                // fixed fields.
                mFieldListsAllow = new cVFFieldLists(cVFFieldLists.nType.Allow);
                mFieldListsAllow.mSort.Add(new cVFField(gM.nFT.VocBaseSort, false));
                mFieldListsAllow.mSort.Add(new cVFField(gM.nFT.VocCapt1, false));
                mFieldListsAllow.mSort.Add(new cVFField(gM.nFT.VocCapt2, false));
                mFieldListsAllow.mSort.Add(new cVFField(gM.nFT.VocCreated, false));
                mFieldListsAllow.mSort.Add(new cVFField(gM.nFT.VocChanged, false));
                mFieldListsAllow.mSortTut.CopyFrom(mFieldListsAllow.mSort);
                mFieldListsAllow.mEditVoc.CopyFrom(mFieldListsAllow.mSort);

                // Only base sort is switched on for sorting, while voc editing shows base sort and
                // both captions.
                mFieldListsSet = new cVFFieldLists(cVFFieldLists.nType.Set_);
                mFieldListsSet.mSort.Add(new cVFField(gM.nFT.VocBaseSort, false));
                mFieldListsSet.mSortTut.CopyFrom(mFieldListsSet.mSort);
                mFieldListsSet.mEditVoc.Add(new cVFField(gM.nFT.VocBaseSort, false));
                mFieldListsSet.mEditVoc.Add(new cVFField(gM.nFT.VocCapt1, false));
                mFieldListsSet.mEditVoc.Add(new cVFField(gM.nFT.VocCapt2, false));
                

                // New files sort by base sort.
                meFilterSort = cVF.nFilterSort.ByBaseSort;

                msAuthor = "";
                msCopyright = "";
                mbEnterAuthor = false;
                msContents = "";
                msComment = "";
                // Abbreviations are cleared together with the author and content strings.
                Abbrevs.Clear();

                // A generated name is used when none is given. See NewTrainFileName.
                msTrainFile = (gV.StrHasContent(vsTrainFile))
                                    ? vsTrainFile
                                    : NewTrainFileName(vNewFolder, vsNewCaption, tCreate);
                // Marks the new file as modified, unlike LoadEnd and Save, which clear this flag.
                mbModified_UNUSED = true;

                // Access is reset to read here as well, as LoadEnd does after a load.
                AllowReadAccess();

                if (gV.StrHasContent(vsNewPth))
                {
                    // A new file is saved only when a path is given. Otherwise it stays in memory.
                    Save(veNewLocation, vsNewPth, null, vUI, false);
                }
                return gM.nVFOpenError.None;
            }
            catch (Exception exc)
            {
                // Reported at the high error level with the path and resource 5793, after which
                // Other is returned.
                gM.ErrorMsg(gM.nErrorLevel.High, exc, vsNewPth, vUI.Res(5793, "Fehler{{error}} beim Erstellen der V+datei"));
                return gM.nVFOpenError.Other;
            }

        }

        /// <summary>
        /// Builds prefix-first3-yyyyMMdd-HHmmss-8 hex chars. For example, a caption of "Basic" on 1
        /// Jun 2020 at 09:05:03 gives "&lt;prefix&gt;-Bas-20200601-090503-" followed by 8 random
        /// hex digits.
        /// </summary>
        internal static string NewTrainFileName(cLanguage vFolder, string vsFile, DateTime vtNow)
        {
            // The caption is shortened to its first three characters after NoSuffixVTCur, between
            // the folder's train-file prefix and the date part.
            string vsKeyWord = vFolder.TrainFilePrefix() + "-" + gV.SecureLeft(gM.NoSuffixVTCur(vsFile), 3) + "-";
            // Year, month and day are written as zero-padded digits of width 4, 2 and 2, then time
            // of day as three 2-digit groups.
            vsKeyWord = vsKeyWord + gV.DataStrDigits(vtNow.Year, 4, true) + gV.DataStrDigits(vtNow.Month, 2, true) + gV.DataStrDigits(vtNow.Day, 2, true) + "-";
            vsKeyWord = vsKeyWord + gV.DataStrDigits(vtNow.TimeOfDay.Hours, 2, true) + gV.DataStrDigits(vtNow.TimeOfDay.Minutes, 2, true) + gV.DataStrDigits(vtNow.TimeOfDay.Seconds, 2, true) + "-";
            for (int vi = 1; vi <= 8; vi++)
            {
                // RndInt(0, 15) picks an index into the 16 hex digits. The random part keeps two
                // files made in the same second apart.
                vsKeyWord = vsKeyWord + "0123456789abcdef"[gV.RndInt(0, 15)].ToString();
            }
            return vsKeyWord;
        }

        /// <summary>
        /// Cleans a language caption into a field name. For example, "2. Sprache" becomes
        /// "2__Sprache" in the loop and then "Sprache" once the leading digit and underscores are
        /// cut. "English (UK)" becomes "English__UK_".
        /// </summary>
        internal static string NewDatabaseCorrectLangName(string vsLang, short vhILang, cUI vUI)
        {
            // Listed punctuation becomes '_'. Other characters that are not letters or digits are
            // removed. After a removal the next character moves to vii and is not checked by this
            // loop.
            for (int vii = 0; vii < vsLang.Length; vii++)
            {
                // The listed characters include space, comma, period, brackets and slashes. Each
                // is replaced where it stands, so the length stays the same.
                if (gV.StrContains(",.-;:_+*~'#´`/\\<>|= !§$%&/()", vsLang[vii]))
                    vsLang = gV.StrReplaceMid(vsLang, vii, '_');
                else if (!char.IsLetterOrDigit(vsLang[vii]))
                    vsLang = vsLang.Remove(vii, 1);
            }
            // Leading characters are cut until the name starts with a letter. Names with no letter
            // become empty.
            while (gV.StrHasContent(vsLang) && !char.IsLetter(vsLang[0]))
                vsLang = vsLang.Substring(1);

            // A trailing "_Nr" is turned into "Nr". The loop runs again while the result still
            // ends in "_Nr".
            while (gV.StrEndsWithT(vsLang, "_Nr"))
                vsLang = gV.NoSuffixT(vsLang, "_Nr") + "_Nr".Substring(1);

            // Names longer than 64 characters are cut to the first 64.
            if (vsLang.Length > 64)
                vsLang = vsLang.Substring(0, 64);

            // A reserved field name or the author table name is cleared here, so the fallback name
            // below replaces it.
            if (cVFField.FieldNameIsReserved(vsLang, vUI))
                vsLang = "";
            else if (vsLang.ToUpperInvariant() == msTABLE_AUTHOR.ToUpperInvariant()) // might arise VT2==>VF
                vsLang = "";

            // ToLower returns a new string that is thrown away, so the case is kept.
            vsLang.ToLower();

            // An empty or rejected name falls back to "Sprache_" plus the index. For example,
            // index 2 gives "Sprache_2".
            if (string.IsNullOrEmpty(vsLang))
                vsLang = gV.Tx("~1_~2", vUI.Res(5795, "Sprache"), gV.DataStr(vhILang));
            // The result is not empty: an empty or rejected name has already been replaced by the
            // fallback above.
            return vsLang;
        }

        /// <summary>
        /// Returns -1 when neither language matches.
        /// </summary>
        internal int LangInd(cIsoLang vIsoLang)
        {
            // Language 1 is checked first, so when both languages have the same ISO code the
            // result is 1.
            if (mLang[1].IsoLang.IsEqual(vIsoLang, true))
                return 1;
            if (mLang[2].IsoLang.IsEqual(vIsoLang, true))
                return 2;
            return -1;
        }

        internal string VocCapt(int viLang, cVEntry vVEntry)
        {
            // The assertion does not stop execution. Any index is still used for both arrays
            // below.
            gM.AssertTrue((viLang == 1 || viLang == 2));
            return StysCommon.VocCapt(vVEntry, mLang[viLang].IsoLang, mVocCapt[viLang], gV.nTriState.UseDefault, true);
        }

        /// <summary>
        /// Renames language viLangInd and keeps its ISO code. A name clash shows a message and
        /// leaves the language unchanged, and any exception is swallowed.
        /// </summary>
        internal void ChangeLanguage(int viLangInd, string vsVocLangNew, cUI vUI)
        {
            try
            {
                // 3 - viLangInd is the other language (1↔2). The new name must not clash with it
                // or with a category, ignoring case.
                if (mLang[3 - viLangInd].Caption.ToUpper() == vsVocLangNew.ToUpper() || ContainsCat(vsVocLangNew))
                {
                    string sMsg;
                    sMsg = gV.Tx(vUI.Res(5796, "Es ist nicht möglich, die Sprache ~1 in ~2 umzubenennen, da bereits ein Feld mit diesem Namen besteht!"), mLang[viLangInd].Caption, vsVocLangNew);
                    vUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return;
                }

                // A new cLanguage object replaces the old one, keeping the ISO language, and
                // SetLang passes that ISO language to the auto texts.
                SetLang(viLangInd, new cLanguage(vsVocLangNew, mLang[viLangInd].IsoLang));
                CalcFieldsKnown();
            }
            catch
            {
            }
        }

        #endregion
        #region CheckCatName

        /// <summary>
        /// Result of CheckCatName: whether the name may be used, and the message to show. The
        /// message is "" when the name is allowed.
        /// </summary>
        internal class cCheckCatNameResult
        {
            internal bool mbNameAllowed;
            internal string msErrorMsg;

            internal cCheckCatNameResult(bool vbNameAllowed, string vsErrorMsg)
            {
                mbNameAllowed = vbNameAllowed;
                msErrorMsg = vsErrorMsg;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns: empty name, first character
        /// not a letter, ID or ID-ref suffix, then reserved names and the localized selection
        /// suffix.
        /// </summary>
        internal static cCheckCatNameResult CheckCatName(string vsCatName, cUI vUI)
        {
            if (string.IsNullOrEmpty(vsCatName))
                return new cCheckCatNameResult(false, vUI.Res(5799, "Bitte geben Sie einen Namen für die Kategorie ein!"));
            // The empty case is handled first, so vsCatName[0] exists here.
            if (!(char.IsLetter(vsCatName[0])))
                return new cCheckCatNameResult(false, vUI.Res(5802, "Der Name der Kategorie muss mit einem Buchstaben beginnen!"));

            // Names that cVFVT4 would treat as an ID column or an ID reference column are
            // rejected, and the message names the ID suffix.
            if (cVFVT4.IsIDRefColumn(vsCatName) || cVFVT4.IsIDColumn(vsCatName))
                return new cCheckCatNameResult(false, gV.Tx(vUI.Res(5800, "Die Endung ~1 ist nicht erlaubt!"), cVFVT4.IDSuffix));

            // The last two checks share a single message. Only names passing both get an empty
            // message.
            bool bNameAllowed = true;
            if (cVFField.FieldNameIsReserved(vsCatName, vUI))
                bNameAllowed = false;
            else if (gV.StrEndsWithB(vsCatName, " " + vUI.Res(5797, "Auswahl"))) // Auswahl
                bNameAllowed = false;

            
            // For example, a name ending in a space and the localized word from resource 5797
            // fails here even though it starts with a letter.
            string sErrorMsg = ((bNameAllowed) ? "" : vUI.Res(5798, "Dieser Name ist nicht erlaubt! Bitte verwenden Sie einen anderen Namen.")); // Dieser Name ist nicht erlaubt! Bitte verwenden Sie einen anderen Namen.
            return new cCheckCatNameResult(bNameAllowed, sErrorMsg);
        }
        #endregion
        #region DefStySC, ImeSupport

        /// <summary>
        /// Turns the default style index for the language and context into that style's shortcut
        /// from the common styles.
        /// </summary>
        internal string DefStySC(int viILang, gM.nDefStyContext vePreStyContext)
        {
            int viStyInd = DefStyInd(viILang, vePreStyContext);
            return StysCommon.mSty[viStyInd].msShortcut;
        }

        /// <summary>
        /// Unknown and unexpected contexts fall back to the word style. The result is checked by
        /// ValidStyInd.
        /// </summary>
        public int DefStyInd(int viILang, gM.nDefStyContext vePreStyContext)
        {
            // The switch maps each context to one of the three default-style arrays. Unknown and
            // unexpected contexts both read the word style.
            int iStyInd = 0;
            switch (vePreStyContext)
            {
                case gM.nDefStyContext.Wrd:
                    iStyInd = miDefStyWrd[viILang];
                    break;
                case gM.nDefStyContext.Phr:
                    iStyInd = miDefStyPhr[viILang];
                    break;
                case gM.nDefStyContext.AddInf:
                    iStyInd = miDefStyAddInf[viILang];
                    break;
                case gM.nDefStyContext.Unknown:
                    iStyInd = miDefStyWrd[viILang];
                    break;
                default:
                    gM.UnexpectedCase("");
                    iStyInd = miDefStyWrd[viILang];
                    break;
            }
            // The stored index is passed through ValidStyInd before it is returned.
            return StysCommon.ValidStyInd(iStyInd);
        }

        /// <summary>
        /// Only languages 1 and 2 can report IME support. Any other index, including 0, gives
        /// false.
        /// </summary>
        public bool ImeSupport(int viILang)
        {
            switch (viILang)
            {
                case 1:
                    return mbImeSupport[1];
                case 2:
                    return mbImeSupport[2];
                default:
                    return false;
            }
        }

        #endregion
        #region FieldLists

        /// <summary>
        /// The field is removed from the known, allow and set lists of this file. User option lists
        /// are left to their own refresh.
        /// </summary>
        internal void FieldListsDelete(gM.nFT veFT, string vsCatTableName)
        {
            mFieldsKnown.Remove(veFT, vsCatTableName);
            mFieldListsAllow.Remove(veFT, vsCatTableName);
            mFieldListsSet.Remove(veFT, vsCatTableName);
        }

        /// <summary>
        /// MayShow and Show both allow a field. Only Show also turns it on in the set lists.
        /// </summary>
        internal void FieldListsAdd(cVFField vNewField
                                  , nCatVis veCatInSort
                                  , nCatVis veCatInSortTut, nCatVis veCatInToc
                                  , nCatVis veCatInEditVoc, nCatVis veCatInEditAdd, nCatVis veCatInEditCat
                                  , cVFUserOpt vFileUserOpt = null)
        {
            // Any value but Hide allows the field. For example, AddCat's ref field with a MayShow
            // sort setting is offered for sorting, but not switched on.
            mFieldListsAllow.Add(vNewField, (veCatInSort != nCatVis.Hide), (veCatInSortTut != nCatVis.Hide), (veCatInToc != nCatVis.Hide), (veCatInEditVoc != nCatVis.Hide)
                                    , (veCatInEditAdd != nCatVis.Hide), (veCatInEditCat != nCatVis.Hide));
            // Only Show switches the field on, in this file's set lists and, when given, in the
            // user's set lists.
            mFieldListsSet.Add(vNewField, (veCatInSort == nCatVis.Show), (veCatInSortTut == nCatVis.Show), (veCatInToc == nCatVis.Show), (veCatInEditVoc == nCatVis.Show)
                                    , (veCatInEditAdd == nCatVis.Show), (veCatInEditCat == nCatVis.Show));

            if ((vFileUserOpt != null))
                vFileUserOpt.mFieldListsSet.Add(vNewField, (veCatInSort == nCatVis.Show), (veCatInSortTut == nCatVis.Show), (veCatInToc == nCatVis.Show)
                                                , (veCatInEditVoc == nCatVis.Show), (veCatInEditAdd == nCatVis.Show), (veCatInEditCat == nCatVis.Show));
        }

        #endregion
        #region InvalidateIndex

        /// <summary>
        /// Both times get the same instant, so the index change time never lags the change time.
        /// </summary>
        internal override void InvalidateIndex()
        {
            mtDateTimeChanged = DateTime.Now;
            mtDateTimeChangedIndex = mtDateTimeChanged;
        }

        #endregion
        #region ShowChapter

        /// <summary>
        /// Sets the status bar's current chapter for entry viVocID and shows the status. The
        /// chapter is empty when the option is off or the ID is 0 or less.
        /// </summary>
        internal void ShowChapter(cSession vSession, cAct vAct, int viVocID, gM.nTT veTrainType, cUI vUI)
        {
            if ((!vSession.mTrainOpt.mbShowChapter || viVocID <= 0))
            {
                // maybe Voc.ID = 0
                vSession.mStatus.msCurChapter = "";
                vSession.mStatus.Show(vSession, vAct);
                return;
            }

            // The status is shown after the text is set on both paths, so an earlier chapter never
            // stays visible.
            vSession.mStatus.msCurChapter = ShowChapterCalc(vAct, viVocID, vUI);
            vSession.mStatus.Show(vSession, vAct);
        }

        /// <summary>
        /// Chapter-named categories are tried first. After that come the toc fields set by the
        /// user. The first category with a value wins.
        /// </summary>
        private string ShowChapterCalc(cAct vAct, int viVocID, cUI vUI)
        {
            // Filled by ShowChapterAdd. Every return gives its content, or "" when nothing was
            // found.
            StringBuilder tb = new StringBuilder();
            try
            {
                // 1st: Kapitel
                foreach (cCat cat in Cats)
                {
                    // Chapter-named categories come first, in category order, and the first one
                    // with a value for this entry ends the search.
                    if (IsChapterTable(cat.msName, vUI))
                    {
                        if (ShowChapterAdd(cat, viVocID, tb))
                        {
                            return tb.ToString(); // exit
                        }
                    }
                }

                // then the manually set ones if nothing has been found
                if ((vAct.mOpt == null))
                {
                    return tb.ToString(); // exit
                }

                // The user's table-of-contents fields are checked next, in their list order.
                cVFTableList vftSort = vAct.mOpt.mFieldListsSet.mToc;
                if (vftSort.IsEmpty)
                {
                    return tb.ToString(); // exit
                }

                // Table names without a matching category are skipped.
                foreach (string sTableName in vftSort.TableNames)
                {
                    cCat cat = Cat(sTableName);
                    if ((cat != null))
                    {
                        //  skip chapter cats, they have been treated above
                        if (IsChapterTable(cat.msName, vUI))
                        {
                        }
                        else if (ShowChapterAdd(cat, viVocID, tb))
                        {
                            return tb.ToString(); // exit
                        }
                    }
                }
            }
            catch
            { }
            // Reached after an exception or when no category had a value, and then returns
            // whatever was gathered, normally "".
            return tb.ToString();
        }

        /// <summary>
        /// The name is compared in lower case with a fixed list of chapter and lesson words in
        /// several languages, and with the localized resources 5803 and 5804.
        /// </summary>
        private static bool IsChapterTable(string vsTableName, cUI vUI)
        {
            //  Name: kapitel, chapter, chapitre, capitolo, capitulo, lektion unit lesson leçon lección lezione

            var loTableNameLower = vsTableName.ToLower();
            // Lower-cased names are matched against a fixed list plus the two localized resource
            // words.
            if (loTableNameLower == "kapitel" || loTableNameLower == "chapter" || loTableNameLower == "chapitre" || loTableNameLower == "capitolo" || loTableNameLower == "capitulo")
                return true;

            if (loTableNameLower == "lektion" || loTableNameLower == "lesson" || loTableNameLower == "leçon" || loTableNameLower == "lezione" || loTableNameLower == "lección" || loTableNameLower == "unit")
                return true;

            if (loTableNameLower == vUI.Res(5803, "Kapitel").ToLower() || loTableNameLower == vUI.Res(5804, "Lektion{{unit}}").ToLower())
                return true;

            return false;
        }

        private bool ShowChapterAdd(cCat vCat, int viVocID, StringBuilder vsbStatus)
        {
            // An unknown entry ID gives false, so the caller moves on to the next category.
            cVoc oVoc = VocOfID(viVocID);
            if ((oVoc == null))
            {
                return false;
            }

            // The entry's item names in this category come as one string. An empty result means
            // the entry has no value here.
            string sValue = oVoc.CatItemNameList(vCat.msName, true);
            if (string.IsNullOrEmpty(sValue))
            {
                return false;
            }

            // A "\" in the item path is shown as ": ".
            sValue = gV.SReplace(sValue, "\\", ": ", false);
            // A separator is added only when earlier text is already present.
            if (vsbStatus.Length > 0)
            {
                vsbStatus.Append("; ");
            }
            vsbStatus.Append(sValue);
            return true;
        }

        #endregion

        #region RemoveOldAudPho

        /// <summary>
        /// Replaces explicit audio and phonetic references with the auto text when the media
        /// sources know that text. Without a selection, a new cSelection of this file is used and
        /// disposed afterwards.
        /// </summary>
        internal void RemoveOldAudPho(bool vbLang1, bool vbLang2
                                    , cSelection vSelection = null, cProgressUI vProgress = null, cRemoveAudStat vStat = null)
        {
            int iVocI = 0;
            // A selection of count 0 skips the loop, so the progress division below never divides
            // by zero.
            cSelection oSelection = ((vSelection == null) ? new cSelection(this) : vSelection);
            foreach (cSelection.cItem item in oSelection.mItems)
            {
                iVocI++;
                // IDs in the selection that no longer exist are skipped, but they still count
                // toward the progress value.
                cVoc vVoc = VocOfID(item.miVocID);
                if (vVoc != null)
                    RemoveOldAudPhoTreatRow(vVoc, vbLang1, vbLang2, vStat);
                // Progress-Bar
                if (vProgress != null)
                {
                    // Percent done. The double cast avoids integer division. For example, 3 of 12
                    // gives 25.
                    vProgress.Value = iVocI / (double)oSelection.Count * 100;
                }
            }
            // Only a selection built here is disposed. A caller's selection is left alone.
            if (oSelection != vSelection)
                oSelection.Dispose();
        }

        /// <summary>
        /// Handles one entry. Only the chosen languages are parsed, and the entry is written back
        /// and updated once, only when something changed.
        /// </summary>
        private void RemoveOldAudPhoTreatRow(cVoc vVoc, bool vbLang1, bool vbLang2
                                    , cRemoveAudStat vStat)
        {
            bool bEntryChanged = false;
            for (int viILang = 1; viILang <= 2; viILang++)
            {
                if (viILang == 1 ? vbLang1 : vbLang2)
                {
                    // The entry text is parsed into lines so media references can be changed in
                    // place and written back with ToStringV.
                    cVEntry oVEntry = new cVEntry(viILang, vVoc.VEntry(viILang), false, false, false, false, null);
                    // Boxed so the per-type calls below can report a change through a shared
                    // object.
                    cBoxedBoolean vEntryChanged = new cBoxedBoolean(false);
                    foreach (cVLin oVLin in oVEntry.mVLins)
                    {
                        if (oVLin.mVMeds != null)
                        {
                            RemoveOldAudPhoTreatVMedType(viILang, oVLin.IsPhr, oVLin.mCont // only for parentmed checking's sake
                                                        , oVLin.mVMeds.TypeAud, vEntryChanged, vStat);
                            RemoveOldAudPhoTreatVMedType(viILang, oVLin.IsPhr, oVLin.mCont // only for parentmed checking's sake
                                                        , oVLin.mVMeds.TypePho, vEntryChanged, vStat);
                        }
                    }
                    // Only a changed language is written back. An unchanged one keeps its original
                    // text.
                    if ((vEntryChanged.mbValue == true))
                    {
                        vVoc.SetVEntry(viILang, oVEntry.ToStringV(false));
                        bEntryChanged = true;
                    }
                }
            }
            // One Update per entry, even when both languages changed.
            if ((bEntryChanged == true))
            {
                vVoc.Update();
            }
        }

        /// <summary>
        /// A reference that is not an auto text is replaced by its auto text only when the media
        /// sources know that text, so no playable reference is lost.
        /// </summary>
        internal void RemoveOldAudPhoTreatVMedType(int viLang, bool vbIsPhr, cVBits vCont
                                                , cVMedType vVMedType
                                                , cBoxedBoolean vEntryChanged, cRemoveAudStat vStat)
        {
            // A media type without elements is left alone.
            if (!vVMedType.HasElem)
                return;
            
            foreach (cVMedElem oVMedElem in vVMedType.mElems)
            {
                // Elements that already use the auto text are skipped and not counted.
                if (!oVMedElem.mbIsAutoText)
                {
                    if (vStat != null)
                    {
                        // Every explicit reference is counted as found, and only the replaced ones
                        // as removed, so found minus removed is the number kept.
                        vStat.miRefsFound++;
                    }

                    // All types except Pho use the audio auto text.
                    gM.nMT eMT = (vVMedType.Type == gM.nMT.Pho) ? gM.nMT.Pho : gM.nMT.Aud;
                    // The auto text is computed from the line's content, the parent media and the
                    // common styles. An empty result keeps the explicit reference.
                    string sAutoText = AutoTexts(viLang).AutoText(vbIsPhr, eMT).ResultMed(vCont, vVMedType.ParentMeds, StysCommon);
                    if (!(string.IsNullOrEmpty(sAutoText)))
                    {
                        // is the file known under the AutoText?
                        bool bKnown = false;
                        if (vVMedType.Type == gM.nMT.Pho)
                        {
                            // For phonetics the auto text counts as known only when every word is
                            // found in the phonetic sources of this language.
                            cVPhon oVPhon = new cVPhon(oVMedElem.ParentMedType, sAutoText, true
                                                        , meHapiLangs[viLang]
                                                        , mMediaSources[viLang].SourcesOfType(gM.nMT.Pho));
                            bKnown = oVPhon.AllWordsKnown;
                            oVPhon.Dispose();
                        }
                        else
                        {
                            // Other media types look the text up as a file or string in the
                            // sources of that type.
                            bKnown = mMediaSources[viLang].SourcesOfType(vVMedType.Type).HasFileOrString(sAutoText, true);
                        }

                        if (bKnown)
                        {
                            oVMedElem.msText = sAutoText;
                            oVMedElem.mbIsAutoText = true;
                            vEntryChanged.mbValue = true;
                            if (vStat != null)
                            {
                                vStat.miRefsRemoved++;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region UnitOpt Reset

        /// <summary>
        /// Switches unit options off or to presets. For example, with vbForAncientLanguage true and
        /// no special VF, Super and Train for translation get SetPrefs2(true, None) and the other
        /// 18 cells are switched off.
        /// </summary>
        internal void ResetUnitOpt(bool vbForAncientLanguage
                                    , cUnitOptEach.nSpecialVF veSpecialUnitOptEach = cUnitOptEach.nSpecialVF.None)
        {
            // The once-only options are always switched off here, whatever the arguments.
            mUnitOptOnce.IsActive = false;
            for (int viTT = 0; viTT < 10; viTT++)
            {
                gM.nTT eTT = (gM.nTT)viTT;
                for (int viAbfCont = 0; viAbfCont < 2; viAbfCont++)
                {
                    gM.nAbfCont eAbfCont = (gM.nAbfCont)viAbfCont;

                    // For ancient languages, Super and Train without a change of content get
                    // settings from SetPrefs2 instead of being turned off.
                    if (vbForAncientLanguage && eAbfCont == gM.nAbfCont.Translation)
                    {
                        if (eTT == gM.nTT.Super || eTT == gM.nTT.Train)
                        {
                            mUnitOptEach[(int)eTT, (int)eAbfCont].SetPrefs2(vbForAncientLanguage, cUnitOptEach.nSpecialVF.None);
                            continue; // for viAbfCont
                        }
                    }

                    // A special VF value gives every remaining cell its preset through SetPrefs2,
                    // with false for the ancient flag.
                    if ((veSpecialUnitOptEach != cUnitOptEach.nSpecialVF.None))
                    {
                        mUnitOptEach[(int)eTT, (int)eAbfCont].SetPrefs2(false, veSpecialUnitOptEach);
                    }
                    else
                    {
                        mUnitOptEach[(int)eTT, (int)eAbfCont].IsActive = false;
                    }
                }
            }

            // After the reset, the current train type is the default from cTrainDef.
            meCurTrainType = cTrainDef.DefaultTrainType();
        }

        /// <summary>
        /// Opposite of ResetUnitOpt for the once-only options: they are switched on and get presets
        /// for forms or the given special VF.
        /// </summary>
        internal void ResetUnitOptCont(bool vbForForms
                                        , cUnitOptOnce.nSpecialVF veSpecialUnitOptOnce = cUnitOptOnce.nSpecialVF.None)
        {
            mUnitOptOnce.IsActive = true;
            mUnitOptOnce.SetPrefs2(vbForForms, veSpecialUnitOptOnce);
        }
        #endregion
        #region Special properties

        /// <summary>
        /// Any index 0..2 is returned as stored. Index 0 holds the value NewDatabase derives from
        /// the two languages.
        /// </summary>
        public short MainCS(int viLang)
        {
            return mhMainCS[viLang];
        }

        /// <summary>
        /// User styles win when set. Otherwise the common styles are used.
        /// </summary>
        public cStys Stys
        {
            get
            {
                return StysUser ?? StysCommon;
            }
        }

        internal bool SeparateWrdByPar
        {
            get
            {
                // Only this exact train file name turns on splitting words by paragraph.
                return msTrainFile == "Eng-Red-20060401-000000-LKG";
            }
        }

        #endregion
        #region StysUser

        /// <summary>
        /// Plain access to mStysUser. Setting null makes Stys fall back to the common styles.
        /// </summary>
        internal cStys StysUser
        {
            get
            {
                return mStysUser;
            }
            set
            {
                mStysUser = value;
            }
        }

        #endregion
        #region Style / format properties

        /// <summary>
        /// Renames a style shortcut inside the text of every entry. Equal old and new shortcuts
        /// change nothing.
        /// </summary>
        internal void ChangeStyleShortcut(string vsOldSc, string vsNewSc, cUI vUI)
        {
            if (vsOldSc == vsNewSc)
                return;
            // Both languages of an entry are checked, and the entry is updated once if either
            // contained the old shortcut.
            foreach (cVoc vVoc in Vocs)
            {
                bool bValueChanged = false;
                for (int viILang = 1; viILang <= 2; viILang++)
                {
                    string sValue = vVoc.VEntry(viILang);
                    if (cVData.VTextContainsStyleShortcut(sValue, vsOldSc))
                    {
                        sValue = cVData.ChangeStyleShortcut(sValue, vsOldSc, vsNewSc);
                        vVoc.SetVEntry(viILang, sValue);
                        bValueChanged = true;
                    }
                }
                if ((bValueChanged == true))
                {
                    vVoc.Update();
                }
            }
        }
        #endregion
        #region Options

        internal bool AllowDirection1To2
        {
            get
            {
                // Digit 0 holds the word translation direction. 1 or 3 allows lang 1→2, 2 or 3
                // allows lang 2→1.
                return (msTrainCont[0] == '1' || msTrainCont[0] == '3');
            }
        }

        /// <summary>
        /// '2' or '3' in digit 0 allows the direction from language 2 to language 1.
        /// </summary>
        internal bool AllowDirection2To1
        {
            get
            {
                return (msTrainCont[0] == '2' || msTrainCont[0] == '3');
            }
        }

        /// <summary>
        /// For example, "30300000" gives digits 0, 2, 4 and 6 as "3300", which is not "0000", so
        /// translation is allowed.
        /// </summary>
        internal bool AllowTranslation
        {
            get
            {
                // Digits 0, 2, 4 and 6 are the translation kinds. All four "0" means no
                // translation.
                string mid = msTrainCont[0].ToString() + msTrainCont[2].ToString() + msTrainCont[4].ToString() + msTrainCont[6].ToString();
                // Digits 1, 3, 5 and 7 have no effect on this result.
                return (mid != "0000");
            }
            set
            {
                // For example, "31320000" set to false becomes "01020000": only the even positions
                // go to 0.
                if (!(value))
                {
                    // Setting false clears the even digits and keeps the odd ones. Setting true
                    // changes nothing.
                    msTrainCont = "0" + msTrainCont[1].ToString() + "0" + msTrainCont[3].ToString() + "0" + msTrainCont[5].ToString() + "0" + msTrainCont[7].ToString();
                }
            }
        }

        /// <summary>
        /// Reads digit 0. A source language of 1 needs '1' or '3', and any other value is treated
        /// as language 2 and needs '2' or '3'.
        /// </summary>
        internal bool AllowsWrdTranslation(int viSourceLang)
        {
            char cLangSpec = msTrainCont[0];
            return (viSourceLang == 1) ? (cLangSpec == '1' || cLangSpec == '3')
                        : (cLangSpec == '2' || cLangSpec == '3');
        }

        /// <summary>
        /// Same test as AllowsWrdTranslation, on digit 2 for phrase translation.
        /// </summary>
        internal bool AllowsPhrTranslation(int viSourceLang)
        {
            char cLangSpec = msTrainCont[2];
            return (viSourceLang == 1) ? (cLangSpec == '1' || cLangSpec == '3')
                        : (cLangSpec == '2' || cLangSpec == '3');
        }

        /// <summary>
        /// Digit 1 is the forms digit, the same one AllowsForms reads and SetAllowsForms changes.
        /// </summary>
        internal bool AllowsWrdForms(int viLang)
        {
            char cLangSpec = msTrainCont[1];
            return (viLang == 1) ? (cLangSpec == '1' || cLangSpec == '3')
                        : (cLangSpec == '2' || cLangSpec == '3');
        }

        /// <summary>
        /// Digit 3 holds the phrase gaps mask, tested the same way as the other digits.
        /// </summary>
        internal bool AllowsPhrGaps(int viLang)
        {
            char cLangSpec = msTrainCont[3];
            return (viLang == 1) ? (cLangSpec == '1' || cLangSpec == '3')
                        : (cLangSpec == '2' || cLangSpec == '3');
        }

        /// <summary>
        /// Oral and written training need both the Train digit and their own variant digit. Every
        /// other call checks only the digit at the train type's index.
        /// </summary>
        internal bool AllowsTrainType(gM.nTT veTT, gM.nTTVariant veTTVariant = gM.nTTVariant.None)
        {
            // Under the V4To6 skin, or with no variant, only the train type's own digit is
            // checked.
            if ((gM.Skin.V4To6 || veTTVariant == gM.nTTVariant.None))
            {
                return (gV.SecureSubstring(msTrainTypes, (int)veTT, 1) == "1");
            }
            else if ((veTTVariant == gM.nTTVariant.Train_Oral || veTTVariant == gM.nTTVariant.Train_Written))
            {
                return (gV.SecureSubstring(msTrainTypes, (int)gM.nTT.Train, 1) == "1") && AllowsTrainTypeVariant(veTTVariant);
            }
            else
            {
                return (gV.SecureSubstring(msTrainTypes, (int)veTT, 1) == "1");
            }
        }

        /// <summary>
        /// The None variant is always allowed. Otherwise the variant's digit in msTrainTypeVariants
        /// must be '1'.
        /// </summary>
        private bool AllowsTrainTypeVariant(gM.nTTVariant veTTVariant)
        {
            return (veTTVariant == gM.nTTVariant.None || gV.SecureSubstring(msTrainTypeVariants, (int)veTTVariant, 1) == "1");
        }

        /// <summary>
        /// Oral and written variants share Train. Allowing one also allows Train, and Train is
        /// turned off only when both are off.
        /// </summary>
        internal void SetAllowsTrainType(gM.nTT veTT, gM.nTTVariant veTTVariant, bool vbAllowed)
        {
            // For example, starting from "11", turning one variant off keeps Train allowed while
            // the other is still '1'. Turning the second off as well clears Train's digit.
            if ((veTTVariant == gM.nTTVariant.Train_Oral || veTTVariant == gM.nTTVariant.Train_Written))
            {
                msTrainTypeVariants = gV.StrReplaceMid(msTrainTypeVariants, (int)veTTVariant, ((vbAllowed) ? '1' : '0'));
                if (vbAllowed)
                {
                    SetAllowsTrainType(gM.nTT.Train, true);
                }
                else
                {
                    if (!AllowsTrainTypeVariant(gM.nTTVariant.Train_Oral)
                        && !AllowsTrainTypeVariant(gM.nTTVariant.Train_Written))
                    {
                        SetAllowsTrainType(gM.nTT.Train, false);
                    }
                }
            }
            else
            {
                SetAllowsTrainType(veTT, vbAllowed);
            }
        }

        /// <summary>
        /// Replaces the single character at the train type's index with '1' or '0'. The rest of the
        /// string stays as it is.
        /// </summary>
        internal void SetAllowsTrainType(gM.nTT veTT, bool vbAllowed)
        {
            msTrainTypes = gV.StrReplaceMid(msTrainTypes, (int)veTT, ((vbAllowed) ? '1' : '0'));
        }

        /// <summary>
        /// For example, false gives 20 zeros, while the variants still become "11".
        /// </summary>
        internal void SetAllowsAllTrainTypes(bool vbAllowed = true)
        {
            // 10 digits for the train types, then 10 zeros as padding. Variants are reset to both
            // allowed.
            msTrainTypes = new string(((vbAllowed) ? '1' : '0'), 10) + new string('0', 10);
            msTrainTypeVariants = new string('1', 2);
        }

        /// <summary>
        /// Reads digit 1 with the same mask rule as AllowsWrdForms.
        /// </summary>
        internal bool AllowsForms(int viLang)
        {
            char cLangSpec = msTrainCont[1];
            return (viLang == 1) ? (cLangSpec == '1' || cLangSpec == '3')
                        : (cLangSpec == '2' || cLangSpec == '3');
        }

        /// <summary>
        /// For language 2, '1' turned on gives '3' and '2' turned off gives '0'. A character
        /// outside '0' to '3' matches no case and is written back unchanged.
        /// </summary>
        internal void SetAllowsForms(int viLang, bool vbValue)
        {
            // Digit 1 is a lang mask: bit 1 is lang 1 and bit 2 is lang 2. Only this language's
            // bit is changed. For example, '3' with lang 1 off gives '2'.
            char cLangSpec = msTrainCont[1];
            if (viLang == 1)
            {
                switch (cLangSpec)
                {
                    case '2':
                    case '3':
                        cLangSpec = ((vbValue) ? '3' : '2');
                        break;
                    case '0':
                    case '1':
                        cLangSpec = ((vbValue) ? '1' : '0');
                        break;
                }
            }
            else
            {
                switch (cLangSpec)
                {
                    case '1':
                    case '3':
                        cLangSpec = ((vbValue) ? '3' : '1');
                        break;
                    case '0':
                    case '2':
                        cLangSpec = ((vbValue) ? '2' : '0');
                        break;
                }
            }
            msTrainCont = gV.StrReplaceMid(msTrainCont, 1, cLangSpec);
        }

        /// <summary>
        /// For example, "30300000" gives "0000" for digits 4 to 7, so dictation is off.
        /// </summary>
        internal bool AllowsDictation
        {
            get
            {
                // Digits 4 to 7 together mean dictation. Turning it off also removes the Dictation
                // train type.
                return (msTrainCont.Substring(4, 4) != "0000");
            }
            // Setting true changes nothing. Setting false clears the Dictation train type and
            // digits 4 to 7.
            set
            {
                if (!value)
                {
                    SetAllowsTrainType(gM.nTT.Dictation, false);
                    msTrainCont = msTrainCont.Substring(0, 4) + "0000";
                }
            }
        }

        /// <summary>
        /// Setting true has no effect. Only switching off changes the stored languages.
        /// </summary>
        internal bool AllowsRecognizer
        {
            get
            {
                return (meHapiLangs[1] != gM.nHapiLang.None || meHapiLangs[2] != gM.nHapiLang.None);
            }
            set
            {
                if (!value)
                {
                    meHapiLangs[1] = gM.nHapiLang.None;
                    meHapiLangs[2] = gM.nHapiLang.None;
                }
            }
        }

        /// <summary>
        /// Reads the first direction value of the Train cell for translation. The value 1 counts as
        /// language 1 to language 2.
        /// </summary>
        internal bool DefaultDirection1To2
        {
            get
            {
                // The default direction comes from the first direction value of Train without a
                // change of content.
                return mUnitOptEach[(int)gM.nTT.Train, (int)gM.nAbfCont.Translation].mhDirec[0] == 1;
            }
        }

        internal enum nSpecialSettings : int
        {
            None = 0,
            VerbTables = 1,
        }
        /// <summary>
        /// Four fixed train file names turn on VerbTables. Every other name, including an empty
        /// one, gives None. IsLKGVerbTables checks the same four names.
        /// </summary>
        internal nSpecialSettings SpecialSettings
        {
            get
            {
                string sTrainFile = msTrainFile;
                if (sTrainFile == "Eng-Kon-20080801-120000-LKG" || sTrainFile == "Fra-Kon-20080801-120000-LKG" || sTrainFile == "Ita-Kon-20080801-120000-LKG" || sTrainFile == "Spa-Kon-20080801-120000-LKG")
                {
                    return nSpecialSettings.VerbTables;
                }
                return nSpecialSettings.None;
            }
        }

        #endregion
        #region Lang
        /// <summary>
        /// Returns the stored language for the index as is. Languages are expected at 1 and 2.
        /// </summary>
        public cLanguage Lang(int viIndex)
        {
            return mLang[viIndex];
        }

        /// <summary>
        /// The auto texts take the new ISO language whenever a language is set.
        /// </summary>
        internal void SetLang(int viIndex, cLanguage vValue)
        {
            // The language is stored before the auto texts are touched, so the auto texts get the
            // new ISO language.
            mLang[viIndex] = vValue;
            // A missing auto-text object for the index is skipped instead of failing.
            if ((AutoTexts(viIndex) != null))
                AutoTexts(viIndex).IsoLang = vValue.IsoLang;
        }
        #endregion
        #region Folder

        /// <summary>
        /// Plain access to mFolder. Changing it does not update the target group, which
        /// InferTargetGroup recomputes.
        /// </summary>
        internal cLanguage Folder
        {
            get
            {
                return mFolder;
            }

            set
            {
                mFolder = value;
            }
        }
        #endregion
        #region TargetGroup
        
        /// <summary>
        /// Plain access to mTargetGroup. NewDatabase sets it directly or through InferTargetGroup.
        /// </summary>
        internal cLanguage TargetGroup
        {
            get
            {
                return mTargetGroup;
            }

            set
            {
                mTargetGroup = value;
            }
        }

        /// <summary>
        /// Needs both languages and the folder to be set, because the static overload reads all
        /// three.
        /// </summary>
        internal void InferTargetGroup()
        {
            mTargetGroup = InferTargetGroup(mLang[1], mLang[2], mFolder);
        }
        
        /// <summary>
        /// Lang 1 is the target group when lang 2 matches the folder, by ISO code or by caption.
        /// Otherwise lang 2 is.
        /// </summary>
        internal static cLanguage InferTargetGroup(cLanguage vLang1, cLanguage vLang2, cLanguage vFolder)
        {
            // For example, lang 1 "Deutsch" and lang 2 "English" in a folder whose ISO code
            // matches English give lang 1 as the target group.
            if (vLang2.IsoLang != null && vFolder.HasValidIsoLang && vFolder.IsoLang.IsEqual(vLang2.IsoLang, true))
                return vLang1;
            // When the ISO test doesn't decide, an exactly equal caption between language 2 and
            // the folder also picks language 1.
            if (vLang2.Caption == vFolder.Caption)
                return vLang1;
            return vLang2;
        }
        #endregion
        #region UseMediaColls
        
        /// <summary>
        /// Pointing-angle marks padded with a space on their inner side: "« " and " »".
        /// </summary>
        internal static string msQUOT_MARK_DOUBLE_POINTING_ANGLE_LEFT_SPACED = maQUOT_MARK_DOUBLE_POINTING_ANGLE_LEFT + " ";
        internal static string msQUOT_MARK_DOUBLE_POINTING_ANGLE_RIGHT_SPACED = " " + maQUOT_MARK_DOUBLE_POINTING_ANGLE_RIGHT;
        /// <summary>
        /// The ASCII double quote as a one-character string.
        /// </summary>
        internal static string msQUOT_MARK_DOUBLE_CORRECT = maQUOT_MARK_DOUBLE_CORRECT.ToString();


        /// <summary>
        /// The media type is cast to its int value for the first index, and the language gives the
        /// second.
        /// </summary>
        internal cIsoLang GetUseMediaColls(gM.nMT veMT, int viLang)
        {
            return mUseMediaColls[(int)veMT, viLang];
        }

        /// <summary>
        /// Stores the value as given. Null is allowed, and CalcTrainCont treats a non-null audio
        /// entry as using a media collection.
        /// </summary>
        internal void SetUseMediaColls(gM.nMT veMT, int viLang, cIsoLang vValue)
        {
            mUseMediaColls[(int)veMT, viLang] = vValue;
        }
        #endregion
        #region Dev ConvertMedRefsToUnicode_DEV

        /// <summary>
        /// Converts the audio reference texts of every entry to Unicode, for each language that has
        /// a style using that language's non-Unicode fonts.
        /// </summary>
        internal void ConvertMedRefsToUnicode_DEV()
        {
            // An empty file returns at once.
            if (VocCount == 0)
                return;

            cStys vStys = StysCommon;
            for (int viLang = 1; viLang <= 2; viLang++)
            {
                cIsoLang vIso = Lang(viLang).IsoLang;
                // A language without such a style is skipped, because there is no shortcut to mark
                // the old text with.
                cSty vSty = vStys.StyOfFontNames(cStys.NonUnicodeFonts(vIso));
                if (vSty == null)
                {
                    continue;
                }

                foreach (cVoc vVoc in Vocs)
                {
                    // Each entry is parsed anew, and the media list is built from the parsed entry
                    // so its elements can be changed in place.
                    cVEntry vEntry = new cVEntry(viLang, vVoc.VEntry(viLang), false, false, false, false, null);
                    bool bChanged = false;
                    cVMedsList vVMedsList = new cVMedsList(vEntry);
                    foreach (cVMeds vVMeds in vVMedsList.Items)
                    {
                        if ((vVMeds.HasAud == true))
                        {
                            foreach (cVMedElem vVMedElem in vVMeds.TypeAud.mElems)
                            {
                                cVBits vBits = new cVBits();
                                // The reference text is wrapped in bits carrying the non-Unicode
                                // style's shortcut, so the conversion knows which font encoding
                                // the text is in.
                                vBits.AddOrAppendText(vVMedElem.msText, vSty.msShortcut);
                                // The converted text replaces the old one only when it differs,
                                // which also marks the entry for writing back.
                                string sValue = vStys.UnicodeOfVBits(vIso, vBits, gV.nTriState.False);
                                vBits.Dispose();
                                if (vVMedElem.msText != sValue)
                                {
                                    bChanged = true;
                                    vVMedElem.msText = sValue;
                                }
                            }
                        }
                    }

                    // Only changed entries are written back and updated.
                    if ((bChanged == true))
                    {
                        vVoc.SetVEntry(viLang, vEntry.ToStringV(false));
                        vVoc.Update();
                    }
                }
            }
        }
        #endregion
        #region SwapAddInfToLang1

        /// <summary>
        /// Builds a variant of the file where language 1 shows its first add info as main text.
        /// Only selected entries are kept, and those left without add info may be dropped too.
        /// </summary>
        internal void SwapAddInfToLang1(cExportSwapOpt vOpt
                                    , string vsTrainFileAddOn, string vsSourceFileBase, string vsDestFileBase
                                    , cSelection vSelection
                                    , cUI vUI)
        {
            // Selected IDs that still exist start as kept. Every other entry is deleted at the
            // end.
            var vdicKeepOfVocID = SwapAddInfCalcDicKeepOfVocID(vSelection);

            // Language 1's word and phrase styles take the add-info style, and the add-info style
            // takes the old word style, to fit the swap of text and add info below.
            int iStySwap = miDefStyWrd[1];
            miDefStyWrd[1] = miDefStyAddInf[1];
            miDefStyPhr[1] = miDefStyAddInf[1];
            miDefStyAddInf[1] = iStySwap;

            // The train file name gets a suffix, so the variant is told apart from the source.
            msTrainFile = msTrainFile + vsTrainFileAddOn;

            // The edit message is three resource lines joined by CRLF, naming the source and
            // target files.
            mbEditMessageVisible = true;
            msEditMessage = gV.Tx(vUI.Res(8545, "Warnung: Diese Datei wurde automatisch aus der Datei '~1' erstellt."), vsSourceFileBase) + "\r\n";
            msEditMessage = msEditMessage + gV.Tx(vUI.Res(8546, "Korrekturen und Änderungen sollten daher ausschließlich in der Quelldatei '~1' durchgeführt werden."), vsSourceFileBase) + "\r\n";
            msEditMessage = msEditMessage + gV.Tx(vUI.Res(8547, "Anschließend kann die Datei '~1' mit der Funktion 'V+datei / Exportieren / Varianten herstellen' aktualisiert werden!"), vsDestFileBase);

            foreach (cVoc vVoc in Vocs)
            {
                int viVocID = vVoc.ID;
                // Entries not kept are not changed here, since they are deleted at the end anyway.
                if (vdicKeepOfVocID.ContainsKey(viVocID) && vdicKeepOfVocID[viVocID] == true)
                {
                    cVEntry vVEntry = new cVEntry(1, vVoc.VEntry(1), false, false, false, false, null);
                    int viLinInd = 0;
                    var vbChanged = false;
                    // The index is moved by hand because lines are deleted and inserted while the
                    // loop runs.
                    while (viLinInd < vVEntry.LinCount)
                    {
                        cVLin oLin = vVEntry.mVLins[viLinInd];
                        if (!oLin.mVAdds.HasInf)
                        {
                            // Option 1 deletes a line without add info. The index stays put,
                            // because the next line moves into its place.
                            if (vOpt.miF1LinesWithoutAddInf == 1)
                            {
                                // Delete
                                vVEntry.DeleteVLin(viLinInd);
                            }
                            else
                            {
                                viLinInd = viLinInd + 1;
                            }
                        }
                        else if (vOpt.mbPhrTwisted && oLin.IsPhr)
                        {
                            // Twisted phrase lines are left unchanged when mbPhrTwisted is set.
                            viLinInd = viLinInd + 1;
                        }
                        else
                        {
                            // For example, a line with text X and add infos A and B becomes text A
                            // with add infos X and B.
                            vbChanged = true;
                            SwapAddInf(oLin, vUI);
                            cVAddType oAddTypeInf = oLin.mVAdds.TypeInf;
                            // After the swap, the add infos left over are handled by
                            // miF1MultipleAddInf: 1 or 2 give new lines (normal for words with
                            // option 1, comments otherwise), 3 drops them, 0 keeps them.
                            if (oAddTypeInf.ElemCount <= 1)
                            {
                                viLinInd = viLinInd + 1;
                            }
                            else
                            {
                                // For example, with option 1 on a word line holding add infos X
                                // and B after the swap, B moves into a new normal line right
                                // after, and X stays as the only add info.
                                switch (vOpt.miF1MultipleAddInf)
                                {
                                    case 1:
                                    case 2:
                                        cVLin.nType veType = new cVLin.nType();
                                        if (vOpt.miF1MultipleAddInf == 1 && oLin.IsWrd)
                                        {
                                            veType = cVLin.nType.Normal;
                                        }
                                        else
                                        {
                                            veType = cVLin.nType.Comment;
                                        }
                                        // Element 1 is moved into a new line after the current one
                                        // and then deleted, until only the swapped first element
                                        // is left.
                                        while (oAddTypeInf.ElemCount > 1)
                                        {
                                            // Element 1 is always the next one to move, because
                                            // the element at index 1 is deleted at the end of each
                                            // pass.
                                            cVAddElem oAddElem = oAddTypeInf.mElems[1];
                                            viLinInd = viLinInd + 1;
                                            cVLin vNewLin = vVEntry.InsertEmptyLin(oLin.IsPhr, viLinInd, veType);
                                            vNewLin.SetNewSep(new cVBits(oAddElem.mSep));
                                            vNewLin.SetNewText(new cVBits(oAddElem.mCont), null);
                                            // The empty line's own media are disposed and replaced
                                            // by a new cVMeds built from the element's media.
                                            vNewLin.mVMeds.Dispose();
                                            vNewLin.mVMeds = new cVMeds(vNewLin, oAddElem.mVMeds);
                                            oAddTypeInf.DeleteVElem(1);
                                        }
                                        break;
                                    case 3:
                                        // Option 3 keeps only element 0, which after the swap
                                        // holds the old line text.
                                        while (oAddTypeInf.ElemCount > 1)
                                        {
                                            oAddTypeInf.DeleteVElem(1);
                                        }
                                        break;
                                    case 0:
                                        break;
                                    default:
                                        gM.UnexpectedCase("");
                                        break;
                                }
                                // Moves past the line and any lines just inserted after it.
                                viLinInd = viLinInd + 1;
                            }
                        }
                    }
                    // An entry that didn't change is dropped when option miF1EntriesWithoutAddInf
                    // is not 0.
                    if ((vbChanged == true || vOpt.miF1EntriesWithoutAddInf == 0))
                    {
                        // Changed entries, or all kept entries when miF1EntriesWithoutAddInf is 0,
                        // are written back and updated.
                        vVoc.SetVEntry(1, vVEntry.ToStringV(false));
                        vVoc.Update();
                    }
                    else
                    {
                        // Marked for deletion, so the unchanged entry is removed by
                        // SwapAddInfRemoveEntries.
                        vdicKeepOfVocID[viVocID] = false;
                    }
                }
            }

            // Deletes every entry not marked to keep, including any outside the selection.
            SwapAddInfRemoveEntries(vdicKeepOfVocID);
        }

        /// <summary>
        /// Swaps the line's content and media with those of its first add info. Gaps are cleared
        /// first, since they belong to the old content.
        /// </summary>
        internal static void SwapAddInf(cVLin vVLin, cUI vUI)
        {
            //     only callee is SwapAddInfToLang1 or SwapAddInfToLang2
            cVAddType oAddTypeInf = vVLin.mVAdds.TypeInf;
            // A line without an add info returns unchanged.
            if (!oAddTypeInf.HasElem)
            {
                return; // internal consistency error => exit
            }

            cVAddElem oAddElemNew = oAddTypeInf.FirstElem;
            // Gaps are cleared only when there is an add info to swap in.
            vVLin.ClearGaps();
            cVBits vStore;
            // Contents swap by reference: the line gets the element's bits and the element gets
            // the line's old bits.
            vStore = vVLin.mCont;
            vVLin.mCont = oAddElemNew.mCont;
            oAddElemNew.mCont = vStore;
            cVMeds vStorM;
            vStorM = vVLin.mVMeds;
            // The media are wrapped in new cVMeds owned by their new parent, not shared by
            // reference.
            vVLin.mVMeds = new cVMeds(vVLin, oAddElemNew.mVMeds);
            oAddElemNew.mVMeds = new cVMeds(oAddElemNew, vStorM);
        }

        #endregion
        #region SwapAddInfToLang2

        /// <summary>
        /// Builds a variant where language 1's add infos become language 2's lines, and the old
        /// language 2 text is moved according to miF2Lang2Dest. Language 2 takes over language 1's
        /// language settings.
        /// </summary>
        internal void SwapAddInfToLang2(cExportSwapOpt vOpt
                                        , string vsTrainFileAddOn, string vsSourceFileBase, string vsDestFileBase
                                        , cSelection vSelection
                                        , cUI vUI)
        {
            // As in SwapAddInfToLang1, only selected, existing entries are kept.
            var vdicKeepOfVocID = SwapAddInfCalcDicKeepOfVocID(vSelection);
            
            // ChangeLanguage may refuse a rename because of a name clash. It then shows a message
            // and this method goes on with the old caption.
            ChangeLanguage(1, vOpt.msF2Lang1Capt, vUI);
            ChangeLanguage(2, vOpt.msF2Lang2Capt, vUI);
            // Language 2 keeps its new caption but takes language 1's ISO code, because language
            // 1's add infos become language 2.
            SetLang(2, new cLanguage(mLang[2].Caption, mLang[1].IsoLang));

            // Language 2's word and phrase styles take language 1's add-info style, and both
            // add-info styles take language 2's old word style.
            int iStySwap = miDefStyWrd[2];
            miDefStyWrd[2] = miDefStyAddInf[1];
            miDefStyPhr[2] = miDefStyAddInf[1];
            miDefStyAddInf[1] = iStySwap;
            miDefStyAddInf[2] = iStySwap;

            // Character set, special characters, IME support and mirroring of language 2 are
            // copied from language 1, since its content now comes from language 1.
            mhMainCS[2] = mhMainCS[1];
            msSpecialChar[2] = msSpecialChar[1];
            mbImeSupport[2] = mbImeSupport[1];
            mbAlignMirror[2] = mbAlignMirror[1];
            // Language 1 takes language 2's add-info symbol, and language 1's captions hide add
            // info.
            meAddInfSymbol[1] = meAddInfSymbol[2];
            mVocCapt[1].meAddInf = cVocCapt.nAddInf.Hide;
            // For each of the five media types, language 2 gets a new cIsoLang from language 1's
            // code and a copy of language 1's sources.
            for (int iMT = 0; iMT <= 4; iMT++)
            {
                gM.nMT eMT = (gM.nMT)iMT;
                mUseMediaColls[iMT, 2] = new cIsoLang(mUseMediaColls[iMT, 1].Code(true));
                mMediaSources[2].SourcesOfType(eMT).CopyFrom(mMediaSources[1].SourcesOfType(eMT), false);
            }
            // Speech recognition for language 2 follows language 1 as well.
            meHapiLangs[2] = meHapiLangs[1];

            msTrainFile = msTrainFile + vsTrainFileAddOn;

            mbEditMessageVisible = true;
            msEditMessage = gV.Tx(vUI.Res(8548, "Warnung: Diese Datei wurde automatisch aus der Datei '~1' erstellt."), vsSourceFileBase) + "\r\n";
            msEditMessage = msEditMessage + gV.Tx(vUI.Res(8549, "Korrekturen und Änderungen sollten daher ausschließlich in der Quelldatei '~1' durchgeführt werden."), vsSourceFileBase) + "\r\n";
            msEditMessage = msEditMessage + gV.Tx(vUI.Res(8550, "Anschließend kann die Datei '~1' mit der Funktion 'V+datei / Exportieren / Varianten herstellen' aktualisiert werden!"), vsDestFileBase);

            // The common add-info style gets a fixed color.
            StysCommon.StyAdd(cVP.nStyAdd.AddInf).SetFixStyle(cSty.nFixStyleType.Color, true);

            foreach (cVoc vVoc in Vocs)
            {
                bool vbChanged = false;
                int viVocID = vVoc.ID;
                
                // Entries outside the kept set are skipped and deleted at the end.
                if (vdicKeepOfVocID.ContainsKey(viVocID) && vdicKeepOfVocID[viVocID] == true)
                {
                    cVEntry vVEntry1 = new cVEntry(1, vVoc.VEntry(1), false, false, false, false, null);
                    cVEntry vVEntry2 = new cVEntry(2, vVoc.VEntry(2), false, false, false, false, null);

                    // For example, with maxima of 2 and 1, the passes are 0, 1 and 2: first the
                    // word lines, then phrases 1 and 2.
                    int viV1PhrCount = vVEntry1.PhrNumMax;
                    int viV2PhrCount = vVEntry2.PhrNumMax;
                    // Pass 0 takes word lines and passes 1..max take phrase number n, in both
                    // entries.
                    for (int viPhrNum = 0; viPhrNum <= System.Math.Max(viV1PhrCount, viV2PhrCount); viPhrNum++)
                    {
                        // Collect the separator and text of the matching language 2 lines for this
                        // pass, before those lines are deleted.
                        cVBits vSepAllOfEntry2 = new cVBits();
                        cVBits vContAllOfEntry2 = new cVBits();
                        int viOutrigDelete = -1; // V2-Zeile, in der zuerst gelöscht wird
                        int viOutrigDeleteLast = -1; // V2-Zeile, in der zuletzt gelöscht wird
                        cVLin vVLin;
                        // Word lines match only pass 0. Phrase lines match only the pass equal to
                        // their number.
                        for (int viLinInd = 0; viLinInd < vVEntry2.LinCount; viLinInd++)
                        {
                            vVLin = vVEntry2.mVLins[viLinInd];
                            if (vVLin.IsWrd && viPhrNum > 0)
                            {
                                continue;
                            }
                            else if (vVLin.IsPhr && viPhrNum != vVLin.Num)
                            {
                                continue;
                            }

                            // Records the first and last matching line in language 2. Their text
                            // is gathered, then that range is deleted.
                            if (viOutrigDelete == -1)
                                viOutrigDelete = viLinInd;
                            viOutrigDeleteLast = viLinInd;

                            // Paragraph and line-feed bits become "; " and tab bits become " - ",
                            // in the line's default style, so the gathered text fits on one line.
                            cVBits vSep = vVLin.mSep;
                            if ((vSep.IsEmpty == false))
                            {
                                for (int viBitInd = 0; viBitInd < vSep.BitCount; viBitInd++)
                                {
                                    switch (vSep.mVBits[viBitInd].meSpecial)
                                    {
                                        case cVBit.nSpecial.Par:
                                        case cVBit.nSpecial.Lf:
                                            vSep.ReplaceBit(viBitInd, new cVBit("; ", vVLin.DefStySC));
                                            break;
                                        case cVBit.nSpecial.Tab:
                                            vSep.ReplaceBit(viBitInd, new cVBit(" - ", vVLin.DefStySC));
                                            break;
                                    }
                                }
                            }
                            // Separators are gathered only while no content has been gathered yet,
                            // so later lines add only their text.
                            if (vContAllOfEntry2.IsEmpty)
                            {
                                vSepAllOfEntry2.Append(vSep);
                            }
                            // Texts are appended without extra separators, so the parts run on
                            // together.
                            vContAllOfEntry2.Append(vVLin.mCont);
                        }

                        // Deletes from the last matching line back to the first, so the indexes
                        // below stay valid.
                        for (; viOutrigDeleteLast >= 0 && viOutrigDeleteLast >= viOutrigDelete; viOutrigDeleteLast--)
                        {
                            vVEntry2.DeleteVLin(viOutrigDeleteLast);
                        }

                        // Records the last matching language 1 line, where miF2Lang2Dest 1 or 3
                        // attaches the old language 2 text.
                        int viWrdInd1Last = -1;
                        for (int viLinInd = 0; viLinInd < vVEntry1.LinCount; viLinInd++)
                        {
                            vVLin = vVEntry1.mVLins[viLinInd];
                            if (vVLin.IsWrd && viPhrNum > 0)
                            {
                                continue;
                            }
                            else if (vVLin.IsPhr && viPhrNum != vVLin.Num)
                            {
                                continue;
                            }

                            viWrdInd1Last = viLinInd;
                            // With mbPhrTwisted, a phrase line first swaps in its first add info,
                            // so what moves to language 2 is its old text.
                            if (vOpt.mbPhrTwisted && vVLin.IsPhr)
                            {
                                SwapAddInf(vVLin, vUI);
                            }
                            cVAddType oVAtypInf = vVLin.mVAdds.TypeInf;
                            bool vbFirstAdd = true;
                            // Each pass takes the first add info, turns it into a new language 2
                            // line and deletes it, until none are left or an option stops the
                            // loop.
                            while (oVAtypInf.HasElem)
                            {
                                // Any add info that is moved marks the entry as changed, which
                                // keeps it.
                                vbChanged = true;
                                if (!vbFirstAdd)
                                {
                                    // Option 0 keeps only the first add info, and the rest stay as
                                    // add infos. Option 3 drops each one after the first.
                                    if (vOpt.miF2MultipleAddInf == 0)
                                        break; // "k"
                                    // Options 1 and 2 go on to create a line for the extra add
                                    // info. Option 3 deletes it without a new line.
                                    switch (vOpt.miF2MultipleAddInf)
                                    {
                                        case 1:
                                        case 2:
                                            // "1", "z"
                                            break;
                                        case 3:
                                            // "b"
                                            oVAtypInf.DeleteVElem(0);
                                            continue;
                                        default:
                                            gM.UnexpectedCase("");
                                            break;
                                    }
                                }
                                // The element's separator and content are read before DeleteVElem
                                // below removes it.
                                cVAddElem oNewVAddElem = oVAtypInf.FirstElem;
                                // The first add info always makes a normal line. Later ones are
                                // normal only for word lines with option 1, and comments
                                // otherwise.
                                cVLin.nType veType = cVLin.nType.Normal;
                                if (vbFirstAdd)
                                {
                                    veType = cVLin.nType.Normal;
                                }
                                else if (vVLin.IsWrd && vOpt.miF2MultipleAddInf == 1)
                                {
                                    veType = cVLin.nType.Normal;
                                }
                                else
                                {
                                    veType = cVLin.nType.Comment;
                                }

                                // The first new line takes the source line's separator, and later
                                // lines take the separator stored in their add info.
                                cVBits vSepNew = new cVBits();
                                if (vbFirstAdd)
                                {
                                    vSepNew.CopyFrom(vVLin.mSep);
                                }
                                else
                                {
                                    vSepNew.CopyFrom(oNewVAddElem.mSep);
                                }

                                // new LIN in Lang2 where the old ones were deleted
                                if ((viOutrigDeleteLast >= 0))
                                {
                                    // Each insert goes one line further, so several add infos keep
                                    // their order where the deleted lines were.
                                    viOutrigDeleteLast = viOutrigDeleteLast + 1;
                                }
                                else if (viPhrNum == 0)
                                {
                                    viOutrigDeleteLast = 0;
                                    vSepNew.Clear();
                                }
                                else
                                {
                                    viOutrigDeleteLast = vVEntry2.LinCount;
                                }
                                // Phrase passes insert phrase lines and pass 0 inserts word lines.
                                // With no earlier match, a word goes to index 0 with no separator
                                // and a phrase goes to the end.
                                cVLin oNewInf = vVEntry2.InsertEmptyLin((viPhrNum > 0), viOutrigDeleteLast, veType);
                                oNewInf.SetNewSep(vSepNew);
                                oNewInf.mCont.CopyFrom(oNewVAddElem.mCont);

                                // The empty line's own media are disposed before being replaced by
                                // a copy built from the add info's media.
                                oNewInf.mVMeds.Dispose();
                                oNewInf.mVMeds = new cVMeds(oNewInf, oNewVAddElem.mVMeds);
                                // deletes oNewVAddElem, too - do cope with vSepNew before!!

                                oVAtypInf.DeleteVElem(0);
                                // Later add infos in this line follow the option rules above.
                                vbFirstAdd = false;
                            }

                            // An add info left over at the front must not keep a leading
                            // separator.
                            if (oVAtypInf.HasElem)
                                oVAtypInf.FirstElem.mSep.Clear();
                        }
                        if (vContAllOfEntry2.IsEmpty == false)
                        {
                            // miF2Lang2Dest: 1 puts the old language 2 text into language 1 as add
                            // info, 2 keeps it as add info in language 2, 3 does both.
                            if (vOpt.miF2Lang2Dest == 1 || vOpt.miF2Lang2Dest == 3)
                            {
                                // swap aux-wrds into main-wrds of Lang1
                                if ((viWrdInd1Last >= 0))
                                {
                                    // The old language 2 text becomes an add info on the last
                                    // matching language 1 line. It gets a paragraph separator only
                                    // when another add info comes before it.
                                    cVAddType oVAtyp = vVEntry1.mVLins[viWrdInd1Last].mVAdds.TypeInf;
                                    cVAddElem oVAel = oVAtyp.AddElem(vSepAllOfEntry2, vContAllOfEntry2);
                                    oVAel.mSep.Clear();
                                    // A first add info has no separator, and a later one starts a
                                    // new paragraph.
                                    if (oVAtyp.ElemCount > 1)
                                    {
                                        oVAel.mSep.AddSpecial(cVBit.nSpecial.Par, oVAtyp.DefStySC());
                                    }
                                }
                            }
                            if (vOpt.miF2Lang2Dest == 2 || vOpt.miF2Lang2Dest == 3)
                            {
                                // leave aux-wrds (even if beside main wrds)
                                if ((viOutrigDeleteLast >= 0))
                                {
                                    // With option 2 or 3, the text goes as add info onto the
                                    // language 2 line at the last insert position, if there is
                                    // one.
                                    cVAddType oVAtyp = vVEntry2.mVLins[viOutrigDeleteLast].mVAdds.TypeInf;
                                    cVAddElem oVAel = oVAtyp.AddElem(vSepAllOfEntry2, vContAllOfEntry2);
                                    oVAel.mSep.Clear();
                                    if (oVAtyp.ElemCount > 1)
                                    {
                                        oVAel.mSep.AddSpecial(cVBit.nSpecial.Par, oVAtyp.DefStySC());
                                    }
                                }
                            }
                        }
                    }

                    // Both entries are written back together and updated once, or the entry is
                    // marked for deletion.
                    if ((vbChanged == true || vOpt.miF2EntriesWithoutAddInf == 0))
                    {
                        vVoc.SetVEntries(vVEntry1.ToStringV(false), vVEntry2.ToStringV(false));
                        vVoc.Update();
                    }
                    else
                    {
                        vdicKeepOfVocID[viVocID] = false;
                    }
                }
            }

            // Deletes every entry not marked to keep, so the variant holds only the processed
            // entries.
            SwapAddInfRemoveEntries(vdicKeepOfVocID);
        }

        // Helper routines for SwapAddInfToLang1/2

        private Dictionary<int, bool> SwapAddInfCalcDicKeepOfVocID(cSelection vSelection)
        {
            // Capacity is the selection count. An ID listed twice in the selection would make
            // Dictionary.Add throw.
            var vdicKeepOfVocID = new Dictionary<int, bool>(vSelection.Count);
            foreach (cSelection.cItem item in vSelection.mItems)
            {
                // IDs of entries that no longer exist are left out, so they are never looked up.
                if (VocExists(item.miVocID))
                {
                    vdicKeepOfVocID.Add(item.miVocID, true);
                }
            }
            return vdicKeepOfVocID;
        }

        private void SwapAddInfRemoveEntries(Dictionary<int, bool> vdicKeepOfVocID)
        {
            // Goes backward so that deleting does not shift the entries still to be visited.
            // Entries outside the selection are deleted too.
            for (int viVocInd = VocCount - 1; viVocInd >= 0; viVocInd--)
            {
                // Entries are visited from the last index to the first.
                cVoc vVoc = VocOfIndex(viVocInd);
                // An entry missing from the dictionary, or marked false, is deleted.
                if (!vdicKeepOfVocID.ContainsKey(vVoc.ID) || vdicKeepOfVocID[vVoc.ID] == false)
                {
                    vVoc.Delete();
                }
            }
        }
        #endregion
        #region SetLangInfoPrefs

        internal void SetLangInfoPrefs(int viILang, cLangInfo vLangInfo, cLanguage vTargetGroup)
        {
            // The assertion doesn't stop execution. Any index is used for the arrays below.
            gM.AssertTrue(viILang == 1 || viILang == 2);

            // An unknown language resets all of its settings to neutral defaults.
            if ((vLangInfo == null))
            {
                // unknown language: nothing to do!
                meHapiLangs[viILang] = gM.nHapiLang.None;
                mhMainCS[viILang] = 0;
                msSpecialChar[viILang] = "";
                mbImeSupport[viILang] = false;
                mbAlignMirror[viILang] = false;
                AutoTexts(viILang).SetPrefs();
                return;
            }

            // Recognizer, character set, special characters, IME and mirroring come from the
            // language info.
            meHapiLangs[viILang] = vLangInfo.meHapiLang;
            mhMainCS[viILang] = vLangInfo.mhCharSet;
            // Special characters depend on the target group, so it must be known before this call.
            msSpecialChar[viILang] = vLangInfo.SpecialChar(vTargetGroup);
            mbImeSupport[viILang] = vLangInfo.mbImeSupport;
            mbAlignMirror[viILang] = vLangInfo.mbAlignMirror;
            // Ancient languages also reset the unit options to their ancient settings.
            if ((vLangInfo.meType == cLangInfo.nType.Ancient))
                ResetUnitOpt(true);
            // Auto texts go back to their defaults before the language's replacements and prefixes
            // are applied.
            cAutoTexts oAutoTexts = AutoTexts(viILang);
            oAutoTexts.SetPrefs();
            // The same replacement text goes to the Rig and Puz auto texts for both words and
            // phrases.
            if ((gV.StrHasContent(vLangInfo.msAutoRigPuzReplace)))
            {
                oAutoTexts.AutoText(false, cAutoText.nAutoType.Rig).SetReplace(true, vLangInfo.msAutoRigPuzReplace);
                oAutoTexts.AutoText(false, cAutoText.nAutoType.Puz).SetReplace(true, vLangInfo.msAutoRigPuzReplace);
                oAutoTexts.AutoText(true, cAutoText.nAutoType.Rig).SetReplace(true, vLangInfo.msAutoRigPuzReplace);
                oAutoTexts.AutoText(true, cAutoText.nAutoType.Puz).SetReplace(true, vLangInfo.msAutoRigPuzReplace);
            }
            // Prefixes are set through AutoTextsSetPrefixesLang, which also fills all four auto
            // texts.
            if ((gV.StrHasContent(vLangInfo.msAutoRigPuzPrefixes)))
            {
                AutoTextsSetPrefixesLang(viILang, vLangInfo.msAutoRigPuzPrefixes);
            }
        }
        #endregion
        #region IsLKGVerbTables

        /// <summary>
        /// True for the same four train file names for which SpecialSettings returns VerbTables.
        /// </summary>
        internal bool IsLKGVerbTables
        {
            get
            {
                string sTrainFile = msTrainFile;
                if (sTrainFile == "Eng-Kon-20080801-120000-LKG" || sTrainFile == "Fra-Kon-20080801-120000-LKG" || sTrainFile == "Ita-Kon-20080801-120000-LKG" || sTrainFile == "Spa-Kon-20080801-120000-LKG")
                {
                    return true;
                }
                return false;
            }
        }

        #endregion
        #region PrefixesLang1, PrefixesLang2

        /// <summary>
        /// The getter reads only language 1's word Rig prefixes. The setter writes all four auto
        /// texts through AutoTextsSetPrefixesLang.
        /// </summary>
        internal string PrefixesLang1
        {
            get
            {
                return AutoTexts(1).mAutoWrdRig.PrefixesForExcelOrXml;
            }
            set
            {
                AutoTextsSetPrefixesLang(1, value);
            }
        }

        /// <summary>
        /// Same as PrefixesLang1, for language 2.
        /// </summary>
        internal string PrefixesLang2
        {
            get
            {
                return AutoTexts(2).mAutoWrdRig.PrefixesForExcelOrXml;
            }
            set
            {
                AutoTextsSetPrefixesLang(2, value);
            }
        }

        private void AutoTextsSetPrefixesLang(int iILang, string vsPrefixes)
        {
            AutoTexts(iILang).AutoText(false, cAutoText.nAutoType.Rig).SetPrefix(true, vsPrefixes);
            AutoTexts(iILang).AutoText(false, cAutoText.nAutoType.Puz).SetPrefix(true, vsPrefixes);
            // Word auto texts take the prefixes with true, phrase auto texts with false.
            AutoTexts(iILang).AutoText(true, cAutoText.nAutoType.Rig).SetPrefix(false, vsPrefixes);
            AutoTexts(iILang).AutoText(true, cAutoText.nAutoType.Puz).SetPrefix(false, vsPrefixes);
        }
        #endregion
        #region WikiRevisionID

        /// <summary>
        /// Returns 0 when empty. A text that is not all digits gives a 64-bit hash of it, not a
        /// number.
        /// </summary>
        internal long WikiRevisionID
        {
            // For example, " 12345 " gives 12345 after Trim, while "12a" fails the digit test and
            // gives the hash of "12a".
            get
            {
                if (string.IsNullOrEmpty(msWikiRevisionID))
                    return 0;

                // only DataLng if string is a positive integer
                bool bIsPositiveInt = true;
                // Trimmed before testing, so surrounding spaces don't make a numeric ID count as
                // non-numeric.
                string vsRevID = msWikiRevisionID.Trim();
                foreach (var cChar in vsRevID)
                {
                    if (!char.IsDigit(cChar))
                    {
                        bIsPositiveInt = false;
                        break;
                    }
                }

                // A non-numeric ID is reported as an unexpected case, but still yields a value.
                if (!bIsPositiveInt)
                {
                    gM.UnexpectedCase("");
                    return gV.GetInt64HashFromString(vsRevID);
                }
                else
                {
                    // The parsed value is cast to UInt64 and then to long, and the bit pattern is
                    // kept.
                    System.UInt64 luValue = (System.UInt64)gV.DataLng(vsRevID);
                    return (long)luValue;
                }
            }
        }
        #endregion
        #region StyBoldForKeywords

        /// <summary>
        /// Applies bold style to keywords in both languages of every entry, using the prefixes of
        /// language 1 or 2's word Rig auto text.
        /// </summary>
        internal void StyBoldForKeywords()
        {
            // One index-info object is shared by all entries and languages during the run.
            cStys.cStyIndInfo vIndInfo = new cStys.cStyIndInfo();
            foreach (cVoc vVoc in Vocs)
            {
                bool bChanged = false;
                for (int viLang = 1; viLang <= 2; viLang++)
                {
                    // Each language is parsed, changed and written back on its own. The parsed
                    // entry is disposed whether or not it changed.
                    cVEntry vVEntry = new cVEntry(viLang, vVoc.VEntry(viLang), false, false, false, false, null);
                    if (vVEntry.StyBoldForKeywords(StysCommon, this.AutoTexts(viLang).AutoText(false, cAutoText.nAutoType.Rig).PrefixesForStyBoldKeywords, vIndInfo, true))
                    {
                        vVoc.SetVEntry(viLang, vVEntry.ToStringV(false));
                        bChanged = true;
                    }
                    vVEntry.Dispose();
                }

                // One Update per entry, only if a language changed.
                if ((bChanged == true))
                {
                    vVoc.Update();
                }
            }
        }
        #endregion
        #region GuessGaps

        /// <summary>
        /// Guesses phrase gaps from the entry's word lemmas. It can also write one tab-separated
        /// row per guessed phrase into vPhrTable, keyed by entry and phrase number.
        /// </summary>
        internal void GuessGaps(bool vbLang1, bool vbLang2, cGapGuessing.nCertainty veRequiredCertainty
                            , cGapGuessingStats vStats = null
                            , Dictionary<int, cTextTableRow> vdicWrdTableRowOfVocID = null, cTextTable vPhrTable = null)
        {
            // One spelling object is shared by every entry and language.
            var spell = new cSpelling();
            foreach (cVoc vVoc in Vocs)
            {
                // 1. gather phrases

                var vVEntries = new cVEntry[3];
                // 1=Language1,2=Language2
                vVEntries[1] = new cVEntry(1, vVoc.VEntry(1), false, false, false, false, null);
                vVEntries[2] = new cVEntry(2, vVoc.VEntry(2), false, false, false, false, null);
                // One slot per phrase number of either language. Slot 0 stays unused, because
                // phrase numbers start at 1 and the row loop below begins at 1.
                var vGGL = new cGapGuessingLine[System.Math.Max(vVEntries[1].PhrNumMax, vVEntries[2].PhrNumMax) + 1];

                for (int viILang = 1; viILang <= 2; viILang++)
                {
                    if (viILang == 1 ? vbLang1 : vbLang2)
                    {
                        cVEntry oVEntry = vVEntries[viILang];
                        // A language without phrases has nothing to guess and is skipped.
                        if (oVEntry.HasPhr)
                        {
                            string[] vaWrds = oVEntry.ExtractLemmaCore(this, null);
                            // The entry is written back and updated for each language whose
                            // guessing changed something, so an entry may be updated twice.
                            if (oVEntry.GuessGaps(this, vaWrds, veRequiredCertainty, spell, vGGL, vStats))
                            {
                                vVoc.SetVEntry(viILang, oVEntry.ToStringV(false));
                                vVoc.Update();
                            }
                        }
                    }
                }

                // The table rows are written only when the Confirm gate lets them through. The
                // dictionary lookup throws for a missing voc ID.
                if (vdicWrdTableRowOfVocID != null && vPhrTable != null && gV.Confirm(false))
                {
                    int viVocID = vVoc.ID;
                    cTextTableRow vWrdTableRow = vdicWrdTableRowOfVocID[viVocID];
                    // Slots left null had no guess for that phrase number and produce no row.
                    for (int viPhrNum = 1; viPhrNum < vGGL.Length; viPhrNum++)
                    {
                        cGapGuessingLine vGuessingLine = vGGL[viPhrNum];
                        if (vGuessingLine != null)
                        {
                            var oSb = new System.Text.StringBuilder();
                            // Each row starts with the sentence ID built from the entry ID and
                            // phrase number.
                            oSb.Append(cZGapImportSent.CultIDOfSent(viVocID, viPhrNum));
                            for (int viILang = 1; viILang <= 2; viILang++)
                            {
                                // Each row is the ID, then for each language: score, word cell and
                                // sentence, separated by tabs.
                                oSb.Append('\t').Append(gV.CultStr(vGuessingLine.mfScore[viILang]));
                                oSb.Append('\t');
                                // A null word-table row leaves the word cell empty but keeps its
                                // tab, so the columns stay aligned.
                                if (vWrdTableRow != null)
                                {
                                    oSb.Append(vWrdTableRow.mCells[viILang]);
                                }
                                oSb.Append('\t').Append(vGuessingLine.msSent[viILang]);
                            }
                            vPhrTable.Add(oSb.ToString());
                        }
                    }
                }
            }
        }
        #endregion
        #region Dev DeleteEmptyEntries

        /// <summary>
        /// Deletes trailing entries where both languages are empty. It stops at the first entry
        /// that is not empty and always keeps viLeaveMin entries.
        /// </summary>
        internal void DeleteEmptyEntries(int viLeaveMin = 1)
        {
            while (VocCount > viLeaveMin)
            {
                // Always looks at the current last entry, so each deletion exposes the next one.
                cVoc vVoc = VocOfIndex(VocCount - 1);
                if (!cVData.EntryIsEmpty(vVoc.VEntry1) || !cVData.EntryIsEmpty(vVoc.VEntry2))
                {
                    break;
                }
                vVoc.Delete();
            }
        }
        #endregion
        #region CalcTrainCont

        /// <summary>
        /// Recomputes msTrainCont from the media settings and the text of every entry, replacing
        /// the stored digits.
        /// </summary>
        internal void CalcTrainCont()
        {
            // Reset before use, so the result depends only on the calls below.
            cTrainCont oTrainCont = new cTrainCont();
            oTrainCont.Reset();
            // Media-collection audio is recorded first, since the later Calc calls read entries
            // against it.
            for (int viLang = 1; viLang <= 2; viLang++)
            {
                // Audio counts as taken from a media collection if one is set, or if a media
                // collection source is listed.
                if (GetUseMediaColls(gM.nMT.Aud, viLang) != null)
                {
                    oTrainCont.SetRefersToMedCollAud(viLang, true);
                }
                else if ((mMediaSources[viLang].SourcesOfType(gM.nMT.Aud).HasSource(cMediaTypeSource.nType.MediaColl)))
                {
                    oTrainCont.SetRefersToMedCollAud(viLang, true);
                }
            }
            // Both languages of every entry are added. The final string comes from ToStringV.
            foreach (cVoc vVoc in Vocs)
            {
                oTrainCont.Calc(1, vVoc.VEntry1);
                oTrainCont.Calc(2, vVoc.VEntry2);
            }
            msTrainCont = oTrainCont.ToStringV();
        }
        #endregion
        #region TrimVEntries_DEV

        /// <summary>
        /// Trims every entry in both languages, counts changed entries and entries with collisions,
        /// and reports both in a message box.
        /// </summary>
        internal void TrimVEntries_DEV(cUI vUI)
        {
            int viEntryCount = 0;
            int viCollisionCount = 0;
            var oSb = new System.Text.StringBuilder();

            foreach (cVoc vVoc in Vocs)
            {
                bool vbEntryChanged = false;
                bool vbCollisionFound = false;
                for (int viILang = 1; viILang <= 2; viILang++)
                {
                    cVEntry vVEntry = new cVEntry(viILang, vVoc.VEntry(viILang), false, false, false, false, null);
                    // Trim reports separately whether text changed and whether a collision
                    // occurred. An entry can have either or both.
                    cVEntry.cTrimResult vTrimResult = vVEntry.Trim();

                    if ((vTrimResult.mbChanged == true))
                    {
                        vbEntryChanged = true;
                        vVoc.SetVEntry(viILang, vVEntry.ToStringV(false));
                    }
                    if ((vTrimResult.mbCollision == true))
                    {
                        vbCollisionFound = true;
                    }
                }
                // Each entry is counted and updated at most once, even when both languages
                // changed.
                if ((vbEntryChanged == true))
                {
                    viEntryCount = viEntryCount + 1;
                    vVoc.Update();
                }
                if ((vbCollisionFound == true))
                {
                    if ((oSb.Length > 0))
                        oSb.Append(", ");
                    oSb.Append(gV.DataStr(vVoc.ID));
                    viCollisionCount = viCollisionCount + 1;
                }
            }

            string sMsg;
            // The message compares the changed count with the total number of entries in the file.
            sMsg = gV.Tx(cUI.NoRes("~1 von ~2 V+einträgen wurden verändert."), gV.CultStr(viEntryCount, true), gV.CultStr(VocCount, true));
            if (viCollisionCount > 0)
            {
                sMsg = sMsg + "\r\n\r\n" + gV.Tx(cUI.NoRes("In ~1 Einträgen kam es zu Kollisionen (Nummern zum Filtern siehe Zwischenablage)"), gV.CultStr(viCollisionCount, true));
                // The IDs of colliding entries are put on the clipboard, joined by ", ", so they
                // can be filtered.
                gM.OS.ClipboardSetText(oSb.ToString());
            }
            vUI.MsgBoxWithProgramTitle(sMsg, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        }
        #endregion
        #region SplitVLins_DEV

        /// <summary>
        /// Rewrites the selected entries with split lines and reports how many changed. The total
        /// shown is the file's entry count, not the selection's.
        /// </summary>
        internal void SplitVLins_DEV(cSelection vSelection)
        {
            int viVocCount = 0;
            foreach (cSelection.cItem item in vSelection.mItems)
            {
                int viVocID = item.miVocID;
                cVoc vVoc = VocOfID(viVocID);
                if ((vVoc != null))
                {
                    bool vbEntryChanged = false;
                    for (int viILang = 1; viILang <= 2; viILang++)
                    {
                        string vsPhrUnit = vVoc.VEntry(viILang);
                        cVEntry vEntry = new cVEntry(viILang, vsPhrUnit, false, false, false, false, null);
                        // ToStringV(true) writes the lines split apart. An entry counts as changed
                        // only when its text differs.
                        string sPhrUnitSplitted = vEntry.ToStringV(true);
                        // For example, an entry whose split form equals its stored text is left
                        // alone and not counted.
                        if (sPhrUnitSplitted != vsPhrUnit)
                        {
                            vbEntryChanged = true;
                            vVoc.SetVEntry(viILang, sPhrUnitSplitted);
                        }
                    }
                    if ((vbEntryChanged == true))
                    {
                        vVoc.Update();
                        viVocCount = viVocCount + 1;
                    }
                }
            }
            // Missing IDs in the selection are skipped and don't count as changed.
            cUI.MsgBoxNoTitle(gV.Tx(cUI.NoRes("~1 von ~2 V+einträgen wurden verändert."), gV.CultStr(viVocCount, true), gV.CultStr(VocCount, true)), cOS.MessageBoxIcon.None);
        }
        #endregion
        #region Dev PhrCount_DEV

        /// <summary>
        /// Counts the lines after the word lines in language viLang over all entries. Comments
        /// count only when vbCountLinC is true.
        /// </summary>
        internal int PhrCount_DEV(int viLang, bool vbCountLinC)
        {
            int viLinCount = 0;
            foreach (cVoc vVoc in Vocs)
            {
                cVEntry vVEntry = new cVEntry(viLang, vVoc.VEntry(viLang), false, false, false, false, null);
                if ((vbCountLinC == true))
                {
                    // Lines after the words. With vbCountLinC all of them count. Otherwise
                    // comments are left out.
                    viLinCount = viLinCount + (vVEntry.LinCount - vVEntry.miWrdCount);
                }
                else
                {
                    // Lines from index miWrdCount on are the non-word lines. Each is counted
                    // unless it is a comment or general comment.
                    for (int viLinInd = vVEntry.miWrdCount; viLinInd < vVEntry.LinCount; viLinInd++)
                    {
                        if (vVEntry.mVLins[viLinInd].IsCommentOrGeneralComment == false)
                        {
                            viLinCount = viLinCount + 1;
                        }
                    }
                }
                vVEntry.Dispose();
            }
            return viLinCount;
        }
        #endregion
        #region Cat matching

        /// <summary>
        /// Builds one sorted table-of-contents item per category, using each category's ref field
        /// in the category-list context.
        /// </summary>
        internal cTocFieldUIItem[] TocFieldUIItems(cUI vUI)
        { 

            List<cTocFieldUIItem> vCatUIItems = new List<cTocFieldUIItem>();
            foreach (cCat oCat in Cats)
            {
                var vCatUIItem = new cVFFieldUI(gM.nFT.CatRef, oCat.msName, cVFFieldUI.nContext.CatList, vUI);
                vCatUIItems.Add(new cTocFieldUIItem(vCatUIItem));
            }
            // Returns null, not an empty array, when there are no categories.
            if (vCatUIItems.Count == 0)
                return null;

            // Sorted with the item's own comparer before conversion to an array.
            cSort<cTocFieldUIItem>.Sort(vCatUIItems, new cTocFieldUIItem.cSortComparer());
            return vCatUIItems.ToArray();
        }

        /// <summary>
        /// Counts the entries whose reference in vCat matches vCatItem through a category index
        /// built from that item.
        /// </summary>
        internal int CalcMatchCount(cCatItem vCatItem, cCat vCat)
        {
            var vCatIndex = new cCatIndex(vCatItem);
            // The category's index is looked up once by table name and then used for every entry's
            // reference.
            int viCatInd = CatIndex(vCat.TableName);
            int viCount = 0;
            foreach(cVoc v in Vocs)
                if (vCatIndex.GetFirstItemOf(v.RefObj(viCatInd)) != null)
                    viCount++;
            return viCount;
        }
        #endregion
        #region READ_VOC_VT3_DATE

        /// <summary>
        /// Parsed once, when the class is first used, from a fixed day-first date string through
        /// CultDtm.
        /// </summary>
        internal static DateTime mtREAD_VOC_VT3_DATE = gV.CultDtm("25.04.2007");
        #endregion

        #region IsFromLostVokipediaPage

        /// <summary>
        /// True only for files whose base URL equals the constant in cWikiRefs and whose stored
        /// timestamp sorts before the fixed prefix.
        /// </summary>
        internal bool IsFromLostVokipediaPage
        {
            get
            {
                // The string is ordinal and its format is fixed, so any timestamp before that day
                // sorts lower.
                return msWikiBaseUrl == cWikiRefs.msVOKIPEDIA_BASE_URL
                        && String.CompareOrdinal(msWikiTimeStamp, "2015-02-13T") < 0;
            }
        }
        #endregion
    }
}
