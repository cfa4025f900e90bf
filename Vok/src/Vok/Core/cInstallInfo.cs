/*
 * Works out and holds every folder path the trainer uses for one program generation: the installed
 * tree, the shared tree, the per-user tree, the licence folder and, from V4 on, a cache tree. It
 * also records what is installed there. The constructor picks the layout by generation and may
 * apply a redirect file in one or two passes. For V4 and later it first builds the global access
 * object from licence files, because later folder names depend on that object's type. Once the
 * paths are set, it scans installed products, UI languages and media collections into fields that
 * the title, help-file, media-source and location lookups read later. Program IDs and usage limits
 * are stored by a paired save and load routine whose field order must match. Helper methods
 * convert paths between absolute form and the stored relative form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;     /* For Reading Files from Hard Disk */
using System.Text;   /* For String Builder */
using System.Xml;    /* For Creating and Interpreting Xml */

namespace Vok.Core
{
	/// <summary>
	/// One instance describes one generation, held in meVersion. Most folder fields are filled only
	/// by the constructor and are read through Diry, DiryInstalled, DiryCommon, DiryCache and the
	/// vocabulary helpers. Methods called after construction assume the branch for that generation
	/// has run, so a new path field must be assigned in every branch that callers of that
	/// generation reach.
	/// </summary>
	public class cInstallInfo
	{
        /// <summary>
        /// The constructor sets this in every branch it handles. For V1 and V2 it is set only
        /// inside the gV.Confirm(true) block, so an unconfirmed V1 or V2 object keeps the enum
        /// default here. Many later methods branch on this value, and PthInstalledVoc, the media
        /// loaders and the Files lookup pass it to the naming helpers.
        /// </summary>
        internal gM.nVersion meVersion;

        /// <summary>
        /// The numeric values are not in name order and double as indexes into mbProductInstalled.
        /// The values 1 to 21 must therefore stay stable and continuous for LoadProductInstalled
        /// and ProductInstalled. VocMultiple and None are negative and serve only as results or
        /// markers, never as indexes.
        /// </summary>
        public enum nProduct
        {
            /// <summary>
            /// ProductInstalled returns this when more than one product flag is set. The V3 media
            /// table also uses it for collections shared by several products.
            /// </summary>
            VocMultiple = -2,
            /// <summary>
            /// ProductInstalled returns this when no flag is set. In LoadMediaCollsIgnore, a full
            /// collection whose product is None can never hide a demo or test collection.
            /// </summary>
            None = -1,
            VocBu = 5,
            VocEn = 1,
            VocFr = 2,
            /// <summary>
            /// The values 22 to 24 lie above miN_PRODUCT (21). The product loops never reach them,
            /// and mbProductInstalled, sized 22, has no slot for them.
            /// </summary>
            VocGr = 22,
            VocHe = 23,
            VocIt = 3,
            VocLa_LKG = 11,
            VocLa_VR = 24,
            VocSp = 4,
            VocTh = 6,
            ConjDe = 12,
            ConjEn = 7,
            ConjFr = 8,
            ConjIt = 9,
            ConjLa = 13,
            ConjSp = 10,
            VocL0FrCouleursA1 = 14,
            VocL0FrCouleursA2 = 15,
            VocL0SpEnVivoA1 = 16,
            VocL0SpEnVivoA2 = 17,
            PremGruWoEn = 18,
            PremGruWoFr = 19,
            PremGruWoIt = 20,
            PremGruWoSp = 21
        };

        /// <summary>
        /// Chooses how many parts VersionString prints: main only, main.sub, or main.sub.build. The
        /// default argument of both VersionString overloads is the full three-part form.
        /// </summary>
        public enum nVersionFormat
        {
            Version = 0,
            VersionSub = 1,
            VersionSubBuild = 2
        };

        /// <summary>
        /// Upper bound of the product loops in LoadProductInstalled and ProductInstalled.
        /// mbProductInstalled is declared with length 21 + 1 to match, so raising this bound
        /// requires enlarging that array as well, or the loops will index past its end.
        /// </summary>
        internal const Int32 miN_PRODUCT = 21;
        internal const Int32 miN_PRODUCT_V2 = 6;






        #region Redirect


        /// <summary>
        /// The folder the program runs from, always ending in a separator because the constructor
        /// passes it through WithDirSep. Help files, the V2/V3 log, the VT2 converter path and the
        /// "*" expansion in LoadVT2UserDiryTreatStr are built on it. Redirection never changes it.
        /// </summary>
        private String msDiryAppLocal;
        /// <summary>
        /// Starts equal to msDiryAppLocal and is replaced only by an INSTALL_PATH line in the
        /// redirect file. Installed data, media and vocabulary folders, network detection,
        /// CheckNetwork's reachability test and the "$" prefix of stored relative paths all use
        /// this value, not the local one.
        /// </summary>
        private String msDiryAppRedirected;

        /// <summary>
        /// Redirect-file lines are trimmed first. A line whose first character is then this mark is
        /// skipped whole, so a comment cannot follow a key on the same line.
        /// </summary>
        private const String msREDIRECT_COMMENT = "'";
        /// <summary>
        /// Each key is matched as the key text followed directly by "=" at the start of a trimmed
        /// line. A space before the "=" therefore makes the line unrecognised, and it is silently
        /// ignored. CheckNetwork quotes all four key names in its messages.
        /// </summary>
        private const String msREDIRECT_INSTALL_DIRY_VAR = "INSTALL_PATH";
        private const String msREDIRECT_ALLUSER_DIRY_VAR = "ALLUSER_PATH";
        private const String msREDIRECT_PRIVATE_DIRY_VAR = "PRIVATE_PATH";
        private const String msREDIRECT_LICENCE_DIRY_VAR = "LICENCE_PATH";

        #endregion Redirect




        #region Diries


        /// <summary>
        /// Root of the shared tree. For V3 it defaults to the application folder and may move to
        /// common application data. For V4 and later it lies under the machine-wide
        /// application-data tree unless ALLUSER_PATH overrides it. CreateDirs creates it, and
        /// CheckNetwork tests whether it is on a share.
        /// </summary>
        private String msDiryCommon;
        /// <summary>
        /// Parent of all per-user folders. NameOfFirstUser lists its direct subfolders as user
        /// names, and the V3 constructor branch inspects those subfolders to decide whether to
        /// relocate to common application data.
        /// </summary>
        internal String msDiryUser;
        /// <summary>
        /// FolderNameLicence returns the same name as FolderNameUser, so in V2 and in a default V3
        /// layout this is the same folder as msDiryUser. LoadRedirect also sets it to msDiryUser
        /// when the user folder is on a network share.
        /// </summary>
        internal String msDiryLicence;
        
        /// <summary>
        /// VT2ConverterPth joins this with msDiryAppLocal, so the converter is looked for only
        /// beside the running program, never in a redirected folder.
        /// </summary>
        internal const String msFILE_NAME_VT2CONVERTER = "ImportVT2.exe";

        /// <summary>
        /// LoadRedirect sets this as soon as a redirect file opens, even if the file has no usable
        /// line. Each call clears it first, so for V4 and later the second pass decides the final
        /// value. CheckInstallDiry returns immediately when it is true.
        /// </summary>
        private bool mbDirysRedirected = false;


        // Installation:

        private String msDiryInstVoc;
        /// <summary>
        /// Every installed-tree folder ends with a separator and hangs under msDiryAppRedirected,
        /// or under msDiryAppLocal for V1 and V2. That is why subfolder names can be appended by
        /// plain concatenation. DiryInstalled maps cFile.nFolder values onto these fields.
        /// </summary>
        private String msDiryInstMedia;
        private String msDiryInstData;
        private String msDiryInstDataCfg;
        private String msDiryInstDataDef;
        private String msDiryInstDataDic;
        private String msDiryInstDataHapi;
        /// <summary>
        /// Stays the empty string before V4. DiryInstalled then returns "" for Data_Hash, which
        /// tells callers there is no installed hash folder in that generation.
        /// </summary>
        private String msDiryInstDataHash;
        private String msDiryInstDataMid;
        private String msDiryInstDataMrg;
        private String msDiryInstDataPic;
        private String msDiryInstDataPicTheo;
        private String msDiryInstDataSet;
        private String msDiryInstDataSty;
        private String msDiryInstDataWav;

        // Common (Shared by all users):

        private String msDiryCommonVoc;
        /// <summary>
        /// In V2 the data, media and vocabulary common folders are assigned the installed ones, so
        /// DirysDiffer returns false there. From V3 on they hang under msDiryCommon. DiryCommon
        /// maps folder enum values onto these fields.
        /// </summary>
        private String msDiryCommonMedia;
        private String msDiryCommonData;
        private String msDiryCommonDataCfg;
        private String msDiryCommonDataDef;
        private String msDiryCommonDataDic;
        private String msDiryCommonDataHash;
        /// <summary>
        /// Has no installed counterpart: DiryInstalled reports Data_Idx as an unexpected case. Only
        /// the common tree, and CreateDirs, use an index folder.
        /// </summary>
        private String msDiryCommonDataIdx;
        private String msDiryCommonDataMid;
        private String msDiryCommonDataPic;
        private String msDiryCommonDataSet;
        private String msDiryCommonDataSty;
        private String msDiryCommonDataWav;


        /// <summary>
        /// These names serve both as skin subfolder names and as default texts for the title
        /// resources in ProgramTitle. CalcAccessConstructor stores the pro variant in msSkinFolder
        /// when it raises in-mind access to the pro type.
        /// </summary>
        public const String msDATA_PIC_FOLDER_IN_MIND = "in mind";
        public const String msDATA_PIC_FOLDER_IN_MIND_PRO = "in mind pro";
        internal const String msDATA_PIC_FOLDER_LOGISCH = "Logisch"; // (as in internals)
        public const String msDATA_PIC_FOLDER_LOGISCH_USA = "Portfolio Deutsch"; // (as in internals)
        internal const String msDATA_PIC_FOLDER_LOGISCH_A2 = "Logisch A2"; // (as in internals)
        public const String msDATA_PIC_FOLDER_LOGISCH_A2_USA = "Portfolio Deutsch A2"; // (as in internals)
        /// <summary>
        /// Besides naming a skin folder, LoadProductInstalled uses this as the word-file base name
        /// for the four PremGruWo products.
        /// </summary>
        public const String msDATA_PIC_FOLDER_PREMIUM_GRUWO = "Premium-Grundwortschatz";

        /// <summary>
        /// Only the V2 and V3 constructor branches assign these, because the *_OLD folder-name
        /// helpers report an unexpected case for later generations. In V4 and later they keep their
        /// initial null.
        /// </summary>
        internal String msDiryCommonDataPrC_OLD;
        internal String msDiryCommonDataPrL_OLD;
        internal String msDiryCommonDataTxL_OLD;
        internal String msDiryCommonDataTxS_OLD;
        internal String msDiryCommonDataSmA_OLD;

        // Cache:

        private String msDiryCache;
        /// <summary>
        /// The cache folders are empty strings before V4. From V4 on they sit under the per-user
        /// application-data tree. Unlike most folder fields, the three subfolders are stored
        /// without a trailing separator.
        /// </summary>
        private String msDiryCacheDataCfg;
        private String msDiryCacheDataHash;
        private String msDiryCacheVoc;
        #endregion Diries








        /// <summary>
        /// Filled only in the V4+ branch and only when vbCreateAccess is true. It is the
        /// licence-derived description from which gM.mAccess is then built. Otherwise it stays
        /// null.
        /// </summary>
        internal Access.cAccessConstructor mAccessConstructor;







        /// <summary>
        /// Computed from msDiryAppRedirected after redirection in V2, V3 and V4+. The V1 branch
        /// never sets it, so it stays false there. CheckNetwork uses it both for its first refusal
        /// and to require a network licence folder.
        /// </summary>
        public bool mbNetworkClient = false;


        /// <summary>
        /// Set at the very end of the constructor for every generation, including unknown ones, by
        /// asking Med.cIpa.IsSupported.
        /// </summary>
        public bool mbIpaCharsSupported;




        /// <summary>
        /// For V2 and V3 this is a fixed log file name beside the program. For V4 and later it is a
        /// dated file in the personal documents folder. V1 leaves it unset.
        /// </summary>
        internal String msLogPth;







        /// <summary>
        /// Read from the VT2 install file by LoadVT2InstallDiry and reset to "" by
        /// SetPrefsInstallDiry. For V3 and later only the reset path runs.
        /// </summary>
        internal // CAUTION: No restore !
        String  msInstSourceDiry;

        // Installation Properties:

        internal const Int32 miREQ_VERSION_INST_FONTS = 30000;
        /// <summary>
        /// Either decoded from the VT2 install file's year and fraction fields, or set to
        /// gV.DtmMinValue by SetPrefsInstallDiry when no file is read.
        /// </summary>
        internal System.DateTime mtInstDateTime;

        /// <summary>
        /// LoadVT2InstallDiry sets this to true before it reads anything. SetPrefsInstallDiry
        /// forces it to true only for generations after V2, so in V2 a failed read keeps the true
        /// set earlier.
        /// </summary>
        public bool mbDictInstalled;

        /// <summary>
        /// True only when the VT2 install file has data version 20014 or later and its flag says
        /// so. The defaults make it false for V2 and true for V3 and later.
        /// </summary>
        internal bool mbMedInstalledToHD;
        /// <summary>
        /// Indexed by (Int32)nProduct.VocEn, which is 1, and (Int32)nProduct.VocFr, which is 2.
        /// Index 0 is never written, which is why the array has three slots.
        /// </summary>
        internal Int32[] miInstID = new Int32[3];

        /// <summary>
        /// Defaults to gM.mDEFAULT_UI_LANG for V3 and later and is never set for V1 or V2.
        /// LoadDefaultUserInterfaceLang may replace it from settings, and HelpFile falls back to it
        /// when the user has no UI language of their own.
        /// </summary>
        public Lang.cIsoLang mUIDefaultIsoLang;
        /// <summary>
        /// LoadUserInterfaceInstalled replaces this array. When that method finds no codes, it
        /// returns before reallocating, so the previous array stays while miInstalledUICount drops
        /// to 0.
        /// </summary>
        internal Lang.cIsoLang[] mInstalledUI;
        internal Int32 miInstalledUICount;

        /// <summary>
        /// Index p stands for (nProduct)p, for p from 1 to miN_PRODUCT. Indexing with VocGr, VocHe
        /// or VocLa_VR (22 to 24) would run past the end, and VocMultiple or None would be
        /// negative.
        /// </summary>
        internal bool[] mbProductInstalled = new bool[21 + 1];     // skip index 0

        /// <summary>
        /// SaveInstFonts and LoadInstFonts exchange this string with the FontInst file in the
        /// installed tree. SetPrefsInstFonts clears it to "".
        /// </summary>
        internal String msInstFonts;

        /// <summary>
        /// Counter for NewTempPth. It starts at 0 for each instance and only grows, so the first
        /// name tried carries number 1. Numbers are not reused within one object's life.
        /// </summary>
        private Int32 miTempFileNum;


        #region UsagePeriod

        /// <summary>
        /// File version written into the PrgID file: the larger of 40019 and the limits' own
        /// required version. Because this is at least 40019, and so above 30025, LoadPrgID always
        /// reads the limits block from files written by SavePrgID.
        /// </summary>
        internal static Int32 miREQ_VERSION_PRG_ID = gV.MaxInt(new Int32[] { 40019, Access.cLimits.miREQ_VERSION });
        /// <summary>
        /// Kept only so the PrgID file keeps its field order. SavePrgID writes these fields and
        /// LoadPrgID fills them, but no other code here reads them.
        /// </summary>
        private DateTime mtUsageDateEarliest_OLD;
        private DateTime mtUsageDateLatest_OLD;

        private Double mdUsageDatePenalty_d_OLD; //\\Obsolete, but needs to be kept for backward-compatibility

        /// <summary>
        /// Only indexes 1 and 2 hold IDs. Index 0 is never used. A failed LoadPrgID sets both to 0,
        /// and a fresh install fills them with gV.RndInt.
        /// </summary>
        internal Int32[] miPrgID = new Int32[3];

        /// <summary>
        /// Stored in the PrgID file after the IDs and the old usage fields. When LimitOfTestProduct
        /// is not null, every load and every LoadOrCreatePrgID call refreshes it and saves the file
        /// again.
        /// </summary>
        private Access.cLimits mLimits = new Access.cLimits(Access.cLimits.nType.Common);

        #endregion UsagePeriod


        /// <summary>
        /// Entries are appended in load order, and that order matters: MediaColl returns the first
        /// name match, and LoadMediaCollsIgnore and RefreshMediaSources walk the list front to
        /// back. LoadMediaCollsUser swaps in a new list object instead of editing this one.
        /// </summary>
        private List<Med.cMediaCollInfo> mMediaCollInfos = new List<Med.cMediaCollInfo>();


        /// <summary>
        /// Pairs one language with the media sources that RefreshMediaSources built for it.
        /// MediaSourcesOfLangAndType searches these pairs by language.
        /// </summary>
        internal class cMediaSourcesIsoLang
        {
            internal Lang.cIsoLang mMediaSourcesIsoLang;
            internal Med.cMediaSources mMediaSources;
            internal cMediaSourcesIsoLang(Lang.cIsoLang vMediaSourcesIsoLang, Med.cMediaSources vMediaSources)
            {
                mMediaSourcesIsoLang = vMediaSourcesIsoLang;
                mMediaSources = vMediaSources;
            }
        };

        /// <summary>
        /// RefreshMediaSources rebuilds this from scratch, with at most one entry per upper-case
        /// language code. It is empty until the first media load, and MediaSourcesOfLangAndType
        /// returns null then.
        /// </summary>
        private List<cMediaSourcesIsoLang> mMediaSourcesIsoLangs = new List<cMediaSourcesIsoLang>();


        /// <summary>
        /// The parameterless constructor is private, so code outside this class must use the
        /// generation-aware constructor that builds the paths.
        /// </summary>
        private cInstallInfo() { }


        /// <summary>
        /// Builds every folder path for the given generation. V1 and V2 use only the application
        /// folder. V3 may move the shared, user and licence folders to the common application-data
        /// area. V4 and later always split them between common and per-user application data and
        /// add a cache tree.
        /// </summary>
        internal cInstallInfo(String vsAppDiry, bool vbAllowRedirect, gM.nVersion veVersion,
                bool vbCreateDirs, bool vbCreateAccess,
                bool vbCreateDirectories = true, String vsApplicationCompanyName = "")
        {


            // V1 and V2 branches run only when gV.Confirm(true) succeeds. Otherwise they report an
            // unexpected case and leave the paths unset.
            switch (veVersion)
            {
                // V1 sets only the application, data, media and vocabulary folders. Every other
                // path field keeps its default, no log path is set and mbNetworkClient stays
                // false. The rest of the class mostly rejects V1 through its guards.
                case gM.nVersion.V1:

                    if (gV.Confirm(true))
                    {
                        meVersion = veVersion;
                        // WithDirSep ensures a trailing separator, so the folder names below can
                        // be appended by plain concatenation without doubling or missing
                        // separators.
                        msDiryAppLocal = gIO.WithDirSep(vsAppDiry);


                        // V1 has no redirect file, so the redirected folder is simply the local
                        // one. Later code that prefers the redirected folder still gets a valid
                        // value.
                        msDiryAppRedirected = msDiryAppLocal;


                        msDiryInstData = msDiryAppLocal + FolderNameData(meVersion) + gIO.DirSep;
                        msDiryInstMedia = msDiryAppLocal + FolderNameMedia(meVersion) + gIO.DirSep;
                        msDiryInstVoc = msDiryAppLocal + FolderNameVoc(meVersion) + gIO.DirSep;

                        if (vbCreateDirectories)
                        {
                            LoadProductInstalled();
                        }
                    }
                    else
                    {
                        gM.UnexpectedCase("");
                    }
                    break;

                // V2 keeps everything under the application folder, including the user and licence
                // folders. It then reads the VT2 configuration files, which may move the user,
                // media and vocabulary folders.
                case gM.nVersion.V2:

                    if (gV.Confirm(true))
                    {
                        meVersion = veVersion;

                        msDiryAppLocal = gIO.WithDirSep(vsAppDiry);

                        msDiryAppRedirected = msDiryAppLocal;



                        // User and licence folders both use the name from FolderNameUser and
                        // FolderNameLicence, which return the same text, so in V2 they are one
                        // folder.
                        msDiryUser = msDiryAppLocal + FolderNameUser(meVersion) + gIO.DirSep;
                        msDiryLicence = msDiryAppLocal + FolderNameLicence(meVersion) + gIO.DirSep;
                        msDiryInstData = msDiryAppLocal + FolderNameData(meVersion) + gIO.DirSep;
                        msDiryInstMedia = msDiryAppLocal + FolderNameMedia(meVersion) + gIO.DirSep;
                        msDiryInstVoc = msDiryAppLocal + FolderNameVoc(meVersion) + gIO.DirSep;


                        // Intentionally duplicated (some functions rely on Dir...Common being
                        // empty if not in separate tree):

                        msDiryCommonData = msDiryInstData;
                        msDiryCommonMedia = msDiryInstMedia;
                        msDiryCommonVoc = msDiryInstVoc;

                        // Network detection is based on the redirected folder. In V2 that is
                        // always the local application folder.
                        mbNetworkClient = gIO.IsNetworkDiry(msDiryAppRedirected);

                        msDiryInstDataCfg = msDiryInstData + FolderNameCfg(meVersion) + gIO.DirSep;
                        msDiryInstDataDef = msDiryInstData + FolderNameDef(meVersion) + gIO.DirSep;
                        msDiryInstDataDic = msDiryInstData + FolderNameDic(meVersion) + gIO.DirSep;
                        msDiryInstDataHapi = msDiryInstData + FolderNameHapi(meVersion) + gIO.DirSep;
                        // Hash folders exist only from V4 on. Before that they stay empty so
                        // callers can tell they are absent.
                        msDiryInstDataHash = "";
                        msDiryInstDataMid = msDiryInstData + FolderNameMid(meVersion) + gIO.DirSep;
                        msDiryInstDataMrg = msDiryInstData + FolderNameMrg(meVersion) + gIO.DirSep;
                        msDiryInstDataPic = msDiryInstData + FolderNamePic(meVersion) + gIO.DirSep;
                        msDiryInstDataSet = msDiryInstData + FolderNameSet(meVersion) + gIO.DirSep;
                        msDiryInstDataSty = msDiryInstData + FolderNameSty(meVersion) + gIO.DirSep;
                        msDiryInstDataWav = msDiryInstData + FolderNameWav(meVersion) + gIO.DirSep;
                        msDiryInstDataPicTheo = msDiryInstData + FolderNamePicTheo(meVersion) + gIO.DirSep;

                        // Because msDiryCommonData equals msDiryInstData here, each common
                        // subfolder equals its installed twin. The Idx folder, which has no
                        // installed field, is the only one unique to the common side.
                        msDiryCommonDataCfg = msDiryCommonData + FolderNameCfg(meVersion) + gIO.DirSep;
                        msDiryCommonDataDef = msDiryCommonData + FolderNameDef(meVersion) + gIO.DirSep;
                        msDiryCommonDataHash = "";
                        msDiryCommonDataIdx = msDiryCommonData + FolderNameIdx(meVersion) + gIO.DirSep;
                        msDiryCommonDataMid = msDiryCommonData + FolderNameMid(meVersion) + gIO.DirSep;
                        msDiryCommonDataPic = msDiryCommonData + FolderNamePic(meVersion) + gIO.DirSep;
                        msDiryCommonDataSet = msDiryCommonData + FolderNameSet(meVersion) + gIO.DirSep;
                        msDiryCommonDataSty = msDiryCommonData + FolderNameSty(meVersion) + gIO.DirSep;
                        msDiryCommonDataWav = msDiryCommonData + FolderNameWav(meVersion) + gIO.DirSep;

                        // The _OLD folder names exist only for V2 and V3. Both constructor
                        // branches for those generations fill these fields, and the V4+ branch
                        // leaves them null.
                        msDiryCommonDataPrC_OLD = msDiryCommonData + FolderNamePrc_OLD(meVersion) + gIO.DirSep;
                        msDiryCommonDataPrL_OLD = msDiryCommonData + FolderNamePrl_OLD(meVersion) + gIO.DirSep;
                        msDiryCommonDataSmA_OLD = msDiryCommonData + FolderNameSma_OLD(meVersion) + gIO.DirSep;
                        msDiryCommonDataTxL_OLD = msDiryCommonData + FolderNameTxI_OLD(meVersion) + gIO.DirSep;
                        msDiryCommonDataTxS_OLD = msDiryCommonData + FolderNameTxE_OLD(meVersion) + gIO.DirSep;

                        // DiryCache therefore returns "" for every folder in V2, and DiryCacheVoc
                        // combines a language with an empty root.
                        msDiryCache = ""; // (No caching in version 1 and 2)
                        msDiryCacheDataCfg = "";
                        msDiryCacheDataHash = "";
                        msDiryCacheVoc = "";

                        // The log sits beside the program under the cFile log name for this
                        // generation. It uses the local folder, not a redirected one.
                        msLogPth = gIO.PthCombine(msDiryAppLocal, (cFile.FileName(meVersion, cFile.nType.Log)));

                        if (vbCreateDirectories)
                        {
                            // The order matters. LoadVT2UserDiry reads its strings file from
                            // msDiryInstDataCfg, set above, and may move the user, media and
                            // vocabulary folders. LoadProductInstalled then scans the possibly
                            // moved vocabulary folder. LoadVT2InstallDiry reads install facts from
                            // the data folder last.
                            LoadVT2UserDiry(false, false);
                            LoadProductInstalled();
                            LoadVT2InstallDiry();
                        }
                    }
                    else
                    {
                        gM.UnexpectedCase("");
                    }
                    break;








                // V3 runs without the gV.Confirm guard. It may move the shared, user and licence
                // folders into common application data, then applies the redirect file on top, and
                // only then builds the installed and common subfolders.
                case gM.nVersion.V3:

                    meVersion = veVersion;

                    msDiryAppLocal = gIO.WithDirSep(vsAppDiry);

                    msDiryAppRedirected = msDiryAppLocal;


                    // Shared files default to the application folder. The aggregator test below
                    // may move them to the common application-data tree before the redirect file
                    // is read.
                    msDiryCommon = msDiryAppLocal;

                    msDiryUser = msDiryAppLocal + FolderNameUser(meVersion) + gIO.DirSep;
                    msDiryLicence = msDiryAppLocal + FolderNameLicence(meVersion) + gIO.DirSep;

                    mUIDefaultIsoLang = gM.mDEFAULT_UI_LANG;


                    // The first user, or a machine where the shared folder already exists,
                    // switches to the common application-data tree. A machine that already has
                    // local user folders keeps them beside the program.
                    bool lbAgregator = false;
                    // GetFolderPath returns an empty string when the special folder is
                    // unavailable. The StrHasContent check below then skips relocation, and the
                    // local folders stay.
                    String lsDiryAgregator = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                    if (gV.StrHasContent(lsDiryAgregator))
                    {
                        // Unlike the V4+ branch, no vendor folder level sits between the common
                        // application-data folder and the app title here.
                        String lsDiryApp = gIO.DiryCombine(lsDiryAgregator, FolderNameAppTitle(meVersion));



                        if (gIO.DiryExists(lsDiryApp))
                        {
                            lbAgregator = true;
                        }
                        else
                        {

                            if (!gIO.DiryExists(msDiryUser))
                            {
                                // Only first user may create configuration directories and files
                                lbAgregator = true;
                            }
                            else
                            {
                                // Directory.GetDirectories throws if access is denied. Nothing
                                // here catches that, so the constructor would fail.
                                String[] lsUserFolders = Directory.GetDirectories(msDiryUser);

                                // A user folder that exists but has no subfolders counts as
                                // unused, so relocation still happens. Example: an empty local
                                // user folder gives true, while one holding a single user folder
                                // keeps the local layout.
                                if (lsUserFolders == null || lsUserFolders.Length == 0)
                                {
                                    lbAgregator = true;
                                }
                            }
                        }


                        if (lbAgregator)
                        {
                            // All three roots move together to folders under the app-title folder.
                            // Because the user and licence names are identical, those two again
                            // become one folder after the move.
                            msDiryCommon = gIO.DiryCombine(lsDiryApp, FolderNameCommon(meVersion)) + gIO.DirSep;
                            msDiryUser = gIO.DiryCombine(lsDiryApp, FolderNameUser(meVersion)) + gIO.DirSep;
                            msDiryLicence = gIO.DiryCombine(lsDiryApp, FolderNameLicence(meVersion)) + gIO.DirSep;
                        }
                    }

                    // Redirection runs after the default folders are chosen, so entries in the
                    // redirect file override them.
                    if (vbAllowRedirect)
                    {
                        LoadRedirect(meVersion, vsAppDiry);
                    }




                    // Detection runs after redirection, so an INSTALL_PATH that points to a share
                    // makes this a network client even when the program itself starts from a local
                    // disk.
                    mbNetworkClient = gIO.IsNetworkDiry(msDiryAppRedirected);

                    // Installed folders hang under the redirected folder, while the log built
                    // below stays with the local program folder.
                    msDiryInstData = msDiryAppRedirected + FolderNameData(meVersion) + gIO.DirSep;
                    msDiryInstMedia = msDiryAppRedirected + FolderNameMedia(meVersion) + gIO.DirSep;
                    msDiryInstVoc = msDiryAppRedirected + FolderNameVoc(meVersion) + gIO.DirSep;

                    msDiryInstDataCfg = msDiryInstData + FolderNameCfg(meVersion) + gIO.DirSep;
                    msDiryInstDataDef = msDiryInstData + FolderNameDef(meVersion) + gIO.DirSep;
                    msDiryInstDataDic = msDiryInstData + FolderNameDic(meVersion) + gIO.DirSep;
                    msDiryInstDataHapi = msDiryInstData + FolderNameHapi(meVersion) + gIO.DirSep;
                    msDiryInstDataHash = "";
                    msDiryInstDataMid = msDiryInstData + FolderNameMid(meVersion) + gIO.DirSep;
                    msDiryInstDataMrg = msDiryInstData + FolderNameMrg(meVersion) + gIO.DirSep;
                    msDiryInstDataPic = msDiryInstData + FolderNamePic(meVersion) + gIO.DirSep;
                    msDiryInstDataSet = msDiryInstData + FolderNameSet(meVersion) + gIO.DirSep;
                    msDiryInstDataSty = msDiryInstData + FolderNameSty(meVersion) + gIO.DirSep;
                    msDiryInstDataWav = msDiryInstData + FolderNameWav(meVersion) + gIO.DirSep;
                    msDiryInstDataPicTheo = msDiryInstData + FolderNamePicTheo(meVersion) + gIO.DirSep;



                    // Common folders hang under msDiryCommon, which by now is the application
                    // folder, the relocated application-data folder, or an ALLUSER_PATH redirect,
                    // in that order of precedence.
                    msDiryCommonData = msDiryCommon + FolderNameData(meVersion) + gIO.DirSep;
                    msDiryCommonMedia = msDiryCommon + FolderNameMedia(meVersion) + gIO.DirSep;
                    msDiryCommonVoc = msDiryCommon + FolderNameVoc(meVersion) + gIO.DirSep;

                    msDiryCommonDataCfg = msDiryCommonData + FolderNameCfg(meVersion) + gIO.DirSep;
                    msDiryCommonDataDef = msDiryCommonData + FolderNameDef(meVersion) + gIO.DirSep;
                    msDiryCommonDataHash = "";
                    msDiryCommonDataIdx = msDiryCommonData + FolderNameIdx(meVersion) + gIO.DirSep;
                    msDiryCommonDataMid = msDiryCommonData + FolderNameMid(meVersion) + gIO.DirSep;
                    msDiryCommonDataPic = msDiryCommonData + FolderNamePic(meVersion) + gIO.DirSep;
                    msDiryCommonDataSet = msDiryCommonData + FolderNameSet(meVersion) + gIO.DirSep;
                    msDiryCommonDataSty = msDiryCommonData + FolderNameSty(meVersion) + gIO.DirSep;
                    msDiryCommonDataWav = msDiryCommonData + FolderNameWav(meVersion) + gIO.DirSep;

                    msDiryCommonDataPrC_OLD = msDiryCommonData + FolderNamePrc_OLD(meVersion) + gIO.DirSep;
                    msDiryCommonDataPrL_OLD = msDiryCommonData + FolderNamePrl_OLD(meVersion) + gIO.DirSep;
                    msDiryCommonDataSmA_OLD = msDiryCommonData + FolderNameSma_OLD(meVersion) + gIO.DirSep;
                    msDiryCommonDataTxL_OLD = msDiryCommonData + FolderNameTxI_OLD(meVersion) + gIO.DirSep;
                    msDiryCommonDataTxS_OLD = msDiryCommonData + FolderNameTxE_OLD(meVersion) + gIO.DirSep;

                    msDiryCache = ""; // (No caching in version 1 and 2)
                    msDiryCacheDataCfg = "";
                    msDiryCacheDataHash = "";
                    msDiryCacheVoc = "";

                    msLogPth = gIO.PthCombine(msDiryAppLocal, (cFile.FileName(meVersion, cFile.nType.Log)));

                    // vbCreateDirectories gates all disk work after the paths are built.
                    // vbCreateDirs additionally gates folder creation. When the first is false,
                    // the object only computes paths and leaves products, UI languages and media
                    // empty.
                    if (vbCreateDirectories)
                    {
                        if (vbCreateDirs)
                        {
                            this.CreateDirs();
                        }

                        // CreateDirs runs first, so the shared folders exist before any scan.
                        // Products are scanned before UI languages. SetPrefsInstallDiry fills the
                        // install facts with defaults instead of reading a file, and the fixed V3
                        // media table is registered last.
                        LoadProductInstalled();
                        LoadUserInterfaceInstalled(meVersion);
                        SetPrefsInstallDiry(meVersion);
                        LoadMediaCollsInstalledVT3();
                    }


                    break;

                // V4 to V7 share one layout. The shared and licence folders go into machine-wide
                // application data, and the user and cache folders into per-user application data,
                // both under a fixed vendor folder and the app title.
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:

                    meVersion = veVersion;

                    msDiryAppLocal = gIO.WithDirSep(vsAppDiry);

                    msDiryAppRedirected = msDiryAppLocal;


                    // The first pass reads only INSTALL_PATH. That way the access constructor
                    // below sees the redirected install folder before the common and user folders
                    // are decided.
                    if (vbAllowRedirect)
                    {
                        LoadRedirect(meVersion, vsAppDiry, true);
                    }


                    if (vbCreateAccess)
                    {
                        // CalcAccessConstructor looks for licence files in Data\Hapi and a version
                        // file in Data\Cfg under the folder passed here. That is why INSTALL_PATH
                        // must already be applied: the other folders are not known yet.
                        mAccessConstructor = CalcAccessConstructor(meVersion, msDiryAppRedirected, vsApplicationCompanyName);
                        // The access object is created before the folder names are built.
                        // FolderNameAppTitle reads gM.mAccess.Type, so the order must not change.
                        gM.mAccess = new Access.cAccess(mAccessConstructor, gM.nVersion.V6);
                        gM.mAccess.InitOverrides(msDiryAppRedirected);
                    }



                    // FolderNameAppTitle reads gM.mAccess.Type. When vbCreateAccess is false,
                    // these names therefore depend on whatever access object gM.mAccess already
                    // holds from earlier code.
                    String lsDiryAgregatorCommon = gIO.DiryCombine(
                            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                            "Wellerel", FolderNameAppTitle(meVersion));

                    String lsDiryAgregatorUser = gIO.DiryCombine(
                            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                            "Wellerel", FolderNameAppTitle(meVersion));



                    // The licence and shared folders sit in the machine-wide tree and the user
                    // folder in the per-user tree, so licences and shared content are visible to
                    // every account while user data is not.
                    msDiryCommon = gIO.DiryCombine(lsDiryAgregatorCommon, FolderNameCommon(meVersion)) + gIO.DirSep;
                    msDiryLicence = gIO.DiryCombine(lsDiryAgregatorCommon, FolderNameLicence(meVersion)) + gIO.DirSep;
                    msDiryUser = gIO.DiryCombine(lsDiryAgregatorUser, FolderNameUser(meVersion)) + gIO.DirSep;



                    // The second pass applies the remaining redirect entries on top of the
                    // application-data defaults set just above.
                    if (vbAllowRedirect)
                    {
                        LoadRedirect(meVersion, vsAppDiry);
                    }



                    msDiryInstData = msDiryAppRedirected + FolderNameData(meVersion) + gIO.DirSep;
                    msDiryInstMedia = msDiryAppRedirected + FolderNameMedia(meVersion) + gIO.DirSep;
                    msDiryInstVoc = msDiryAppRedirected + FolderNameVoc(meVersion) + gIO.DirSep;

                    msDiryInstDataCfg = msDiryInstData + FolderNameCfg(meVersion) + gIO.DirSep;
                    msDiryInstDataDef = msDiryInstData + FolderNameDef(meVersion) + gIO.DirSep;
                    msDiryInstDataDic = msDiryInstData + FolderNameDic(meVersion) + gIO.DirSep;
                    msDiryInstDataHapi = msDiryInstData + FolderNameHapi(meVersion) + gIO.DirSep;
                    // Hash folders exist from V4 on, in both the installed and common trees.
                    // Earlier branches leave them empty.
                    msDiryInstDataHash = msDiryInstData + FolderNameHash(meVersion) + gIO.DirSep;
                    msDiryInstDataMid = msDiryInstData + FolderNameMid(meVersion) + gIO.DirSep;
                    msDiryInstDataMrg = msDiryInstData + FolderNameMrg(meVersion) + gIO.DirSep;
                    msDiryInstDataPic = msDiryInstData + FolderNamePic(meVersion) + gIO.DirSep;
                    msDiryInstDataSet = msDiryInstData + FolderNameSet(meVersion) + gIO.DirSep;
                    msDiryInstDataSty = msDiryInstData + FolderNameSty(meVersion) + gIO.DirSep;
                    msDiryInstDataWav = msDiryInstData + FolderNameWav(meVersion) + gIO.DirSep;
                    msDiryInstDataPicTheo = msDiryInstData + FolderNamePicTheo(meVersion) + gIO.DirSep;




                    msDiryCommonData = msDiryCommon + FolderNameData(meVersion) + gIO.DirSep;
                    msDiryCommonMedia = msDiryCommon + FolderNameMedia(meVersion) + gIO.DirSep;
                    msDiryCommonVoc = msDiryCommon + FolderNameVoc(meVersion) + gIO.DirSep;

                    msDiryCommonDataCfg = msDiryCommonData + FolderNameCfg(meVersion) + gIO.DirSep;
                    msDiryCommonDataDef = msDiryCommonData + FolderNameDef(meVersion) + gIO.DirSep;
                    // Only this branch assigns the common Dic folder. The V2 and V3 branches leave
                    // msDiryCommonDataDic unassigned.
                    msDiryCommonDataDic = msDiryCommonData + FolderNameDic(meVersion) + gIO.DirSep;
                    msDiryCommonDataHash = msDiryCommonData + FolderNameHash(meVersion) + gIO.DirSep;
                    msDiryCommonDataIdx = msDiryCommonData + FolderNameIdx(meVersion) + gIO.DirSep;
                    msDiryCommonDataMid = msDiryCommonData + FolderNameMid(meVersion) + gIO.DirSep;
                    msDiryCommonDataPic = msDiryCommonData + FolderNamePic(meVersion) + gIO.DirSep;
                    msDiryCommonDataSet = msDiryCommonData + FolderNameSet(meVersion) + gIO.DirSep;
                    msDiryCommonDataSty = msDiryCommonData + FolderNameSty(meVersion) + gIO.DirSep;
                    msDiryCommonDataWav = msDiryCommonData + FolderNameWav(meVersion) + gIO.DirSep;



                    // The cache lives in the per-user tree next to the user folder. Its subfolders
                    // below are built with DiryCombine and keep no trailing separator.
                    msDiryCache = gIO.DiryCombine(lsDiryAgregatorUser, FolderNameCache(meVersion)) + gIO.DirSep;
                    // Unlike the other folder fields, these cache subfolders have no trailing
                    // separator.
                    msDiryCacheDataCfg = gIO.DiryCombine(msDiryCache, FolderNameData(meVersion),
                            FolderNameCfg(meVersion));
                    msDiryCacheDataHash = gIO.DiryCombine(msDiryCache, FolderNameData(meVersion),
                            FolderNameHash(meVersion));
                    msDiryCacheVoc = gIO.DiryCombine(msDiryCache, FolderNameVoc(meVersion));


                    DateTime lDT = DateTime.Now;
                    // Log file name carries the reversed start date, so one log is written per day
                    // in the personal documents folder.
                    msLogPth = gIO.PthCombine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                            (gIO.WithExtension("Vokabeltrainer_" + gV.ReverseDate(lDT, true, false, false), cFile.Suffix(veVersion, cFile.nType.Log))));

                    // The default UI language is set here before LoadUserInterfaceInstalled and
                    // HelpFile can read it. It is set after the folders, so it does not depend on
                    // them.
                    mUIDefaultIsoLang = gM.mDEFAULT_UI_LANG;
                    mbNetworkClient = gIO.IsNetworkDiry(msDiryAppRedirected);

                    if (vbCreateDirectories)
                    {
                        if (vbCreateDirs)
                        {
                            this.CreateDirs();
                        }

                        LoadProductInstalled();
                        LoadUserInterfaceInstalled(meVersion);
                        SetPrefsInstallDiry(meVersion);
                        // Unlike V3's fixed table, V4 and later discover media collections from
                        // media-info files on disk. LoadMediaColls then hides superseded demo
                        // collections and builds the media sources.
                        LoadMediaColls();
                    }

                    break;

                // An unknown generation leaves every path unset and meVersion at its default. Only
                // the IPA flag below is still computed.
                default:

                    gM.UnexpectedCase("");
                    break;

            }

            // Runs for every generation, including the unexpected-case path.
            mbIpaCharsSupported = Med.cIpa.IsSupported();

        }


        /// <summary>
        /// Reads the redirect file; a specific variant is tried first, then the generic one. Lines
        /// starting with "'" are comments. Any read error is swallowed, keeping whatever paths were
        /// set before the failure.
        /// </summary>
        private void LoadRedirect(gM.nVersion veVersion, String vsAppDiry, bool vbRedirectAppDiryOnly = false)
        {
            // Cleared first, so a pass that finds no file leaves the flag false even if an earlier
            // pass had set it. This is how the second V4+ pass decides the final value.
            mbDirysRedirected = false;


            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return;
            }

            // Declared outside the try block so the finally block can pass it to SecureClose. It
            // is still null when no redirect file exists or opening fails.
            cPlainTextReader lReader = null;

            try
            {
                String lsPth = "";

                // Do more specific search first:

                if ((int) veVersion >= 4)
                {

                    // For V4 and later, the more specific Redirect_ file name is tried first. For
                    // V3, lsPth stays empty, so the check below always falls through to the
                    // generic name.
                    lsPth = gIO.PthCombine(vsAppDiry, (cFile.FileName(veVersion, cFile.nType.Redirect_)));
                }


                if (String.IsNullOrEmpty(lsPth) || !gIO.FileExists(lsPth))
                {

                    lsPth = gIO.PthCombine(vsAppDiry, (cFile.FileName(veVersion, cFile.nType.Redirect)));
                }



                // When neither file exists, nothing is read and the flag stays false, but the
                // network pull of the licence folder below still runs.
                if (gIO.FileExists(lsPth))
                {
                    lReader = gM.Data.CreatePlainTextReader(lsPth, true);
                    // Set as soon as the file opens, even if no line changes a path.
                    // CheckInstallDiry then skips its checks.
                    mbDirysRedirected = true;

                    while (!lReader.EndOfStream)
                    {
                        // Lines are trimmed before matching, so leading or trailing spaces around
                        // a key or a comment mark are allowed. Empty lines are skipped.
                        String lsLin = lReader.ReadLinePlain().Trim();

                        if (!String.IsNullOrEmpty(lsLin) && !gV.StrBeginsWithB(lsLin, msREDIRECT_COMMENT))
                        {
                            // INSTALL_PATH is honoured in both passes. Each matching line
                            // overwrites the value, so when a file repeats a key, its last
                            // occurrence wins.
                            if (gV.StrBeginsWithB(lsLin, msREDIRECT_INSTALL_DIRY_VAR + "="))
                            {
                                msDiryAppRedirected = LoadRedirectDiry(veVersion, vsAppDiry, lsLin, msREDIRECT_INSTALL_DIRY_VAR);
                            }
                            else if (!vbRedirectAppDiryOnly)
                            {
                                // These three keys apply only in the full pass, where they
                                // overwrite the defaults the constructor has just set. Lines with
                                // unknown keys are ignored.
                                if (gV.StrBeginsWithB(lsLin, msREDIRECT_ALLUSER_DIRY_VAR + "="))
                                {
                                    msDiryCommon = LoadRedirectDiry(veVersion, vsAppDiry, lsLin, msREDIRECT_ALLUSER_DIRY_VAR);
                                }
                                else if (gV.StrBeginsWithB(lsLin, msREDIRECT_PRIVATE_DIRY_VAR + "="))
                                {
                                    msDiryUser = LoadRedirectDiry(veVersion, vsAppDiry, lsLin, msREDIRECT_PRIVATE_DIRY_VAR);
                                }
                                else if (gV.StrBeginsWithB(lsLin, msREDIRECT_LICENCE_DIRY_VAR + "="))
                                {
                                    msDiryLicence = LoadRedirectDiry(veVersion, vsAppDiry, lsLin, msREDIRECT_LICENCE_DIRY_VAR);
                                }
                            }
                        }
                    }
                }


                // A user folder on a network share pulls the licence folder to the same place.
                // CheckNetwork requires this when any folder is on the network.
                if (!vbRedirectAppDiryOnly)
                {
                    if (gIO.IsNetworkDiry(msDiryUser))
                    {
                        msDiryLicence = msDiryUser;
                    }
                }

            }
            catch
            {
            }
            finally
            {
                cData.SecureClose(lReader);
            }

        }


        /// <summary>
        /// LoadRedirect calls this only after it has checked that the line starts with the key and
        /// "=". The Substring call below relies on that, so the line is always long enough.
        /// </summary>
        private static String LoadRedirectDiry(gM.nVersion veVersion, String vsAppDiry, String vsLin, String vsREDIRECT_DIRY_VAR)
        {

            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return "";
            }


            // Strips "NAME=" and replaces every "*" with the application folder. Example:
            // "PRIVATE_PATH=*Users" with application folder "C:\App\" gives "C:\App\Users\".
            vsLin = vsLin.Substring(vsREDIRECT_DIRY_VAR.Length + "=".Length).Trim();
            vsLin = gV.SReplace(vsLin, "*", vsAppDiry);

            // WithDirSep adds the trailing separator the constructor needs when it appends folder
            // names to redirected roots.
            return gIO.WithDirSep(vsLin);
        }

        /// <summary>
        /// Builds the access description from install files. V4 derives it from the VT1 file list,
        /// while V5 to V7 pick one licence file from the Hapi folder by category and date and merge
        /// rights from the others. V1 to V3 are reported as unexpected and get a bare default
        /// constructor.
        /// </summary>
        private static Access.cAccessConstructor CalcAccessConstructor(gM.nVersion veVersion, String vsDiryAppRedirected, String vsApplicationCompanyName)
        {
            var lAcc = new Access.cAccessConstructor();


            // Both folders are built from the redirected folder passed in, not from instance
            // fields. This static method runs before the constructor has set msDiryInstData and
            // its subfolders.
            String lsDiryInstallCfg = gIO.DiryCombine(vsDiryAppRedirected, FolderNameData(veVersion), FolderNameCfg(veVersion));
            String lsDiryInstallHapi = gIO.DiryCombine(vsDiryAppRedirected, FolderNameData(veVersion), FolderNameHapi(veVersion));

            // Highest program version demanded by any rejected licence file. It is written into
            // the result after the switch, whichever file is chosen.
            Int32 liHigherVersionRequired = 0;

            switch (veVersion)
            {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    gM.UnexpectedCase("");
                    break;

                case gM.nVersion.V4:

                    lAcc.SetPrefsVT4();

                    lAcc.meAccessType = Access.cAccess.nType.Full_;
                    lAcc.mePublisher = gM.nPublisher.VR;
                    lAcc.meTestProduct = Access.cLimits.nProduct.None;

                    lAcc.meToolsLevel = Access.cAccessConstructor.nToolsLevel.T0_None;

                    // The access type is fixed to Full_ just above, so in this branch only the
                    // Full category is ever reached.
                    switch (lAcc.meAccessType)
                    {
                        case Access.cAccess.nType.Full_:
                        case Access.cAccess.nType.Full_Sylavo:
                            lAcc.meSetupCategory = Access.cAccessConstructor.nCategory.Full;
                            break;

                        case Access.cAccess.nType.Demo_:
                        case Access.cAccess.nType.Demo_CoBiPR:
                        case Access.cAccess.nType.Demo_InMind:
                        case Access.cAccess.nType.Demo_InMindPro:
                            lAcc.meSetupCategory = Access.cAccessConstructor.nCategory.Demo;
                            break;

                        default:
                            lAcc.meSetupCategory = Access.cAccessConstructor.nCategory.Test;
                            break;
                    }

                    // The VT1 file list is loaded from Data\Cfg. CheckVersion receives both the
                    // Hapi folder and lAcc, so it can change the access values set just above.
                    Upgrade.cVT1Files lFiles = new Upgrade.cVT1Files();
                    lFiles.Load(veVersion, gIO.PthCombine(lsDiryInstallCfg, cFile.FileName(veVersion, cFile.nType.VT1Files)), null);
                    lFiles.CheckVersion(lsDiryInstallHapi, lAcc);
                    lFiles.Dispose();



                    break;





                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:

                    // Sets defaults first, so that when no licence file is found or none is valid,
                    // the returned constructor still has usable values.
                    lAcc.SetPrefsVT5OrHigher(veVersion, vsApplicationCompanyName); // Must precede LoadLicenceFile so that reads have defaults if not found



                    // Licence files are found by the V6 licence suffix whatever the running
                    // generation. A null result from SecureGetFiles is treated like an empty
                    // folder, leaving the defaults.
                    String[] lsLicencePths = gIO.SecureGetFiles(lsDiryInstallHapi, "*" + gM.msSUFFIX_HKT(gM.nVersion.V6), false);

                    if (lsLicencePths != null && lsLicencePths.Length > 0)
                    {

                        var limAccs = new List<Access.cAccessConstructor>(lsLicencePths.Length);



                        for (Int32 i = 0; i < lsLicencePths.Length; i++)
                        {
                            // Each file is parsed by its own constructor. That constructor sets
                            // IsValid and, for a file that needs a newer program,
                            // miHigherVersionRequired.
                            var lAccI = new Access.cAccessConstructor(veVersion, lsLicencePths[i]);


                            if (lAccI.IsValid)
                            {
                                limAccs.Add(lAccI);
                            }
                            else
                            {
                                // Invalid files that demand a newer program version are
                                // remembered. The highest such version is kept, even when another
                                // file is chosen.
                                if (lAccI.miHigherVersionRequired > 0)
                                {
                                    liHigherVersionRequired = Math.Max(liHigherVersionRequired, lAccI.miHigherVersionRequired);
                                }
                            }
                        }

                        // With no valid file, lAcc keeps the defaults from SetPrefsVT5OrHigher,
                        // plus the higher-version value set at the end.
                        if (limAccs.Count > 0)
                        {
                            Boolean lbTestCategory = false;
                            Boolean lbFullCategory = false;
                            Boolean lbOnlyInstContent = false;
                            Boolean lbDemoCategory = false;

                            // This first pass only records which categories occur among the valid
                            // files. Choosing a file comes in the next loop.
                            foreach (Access.cAccessConstructor lAccI in limAccs)
                            {
                                if (lAccI.IsValid)
                                {
                                    // Only licence files of the V6 format count. Others are
                                    // invalidated here, even though they passed their own validity
                                    // check.
                                    if (lAccI.meVersion != gM.nVersion.V6)
                                    {
                                        // Setting IsValid to false here also keeps the file out of
                                        // the selection and merge passes, which both skip invalid
                                        // entries.
                                        lAccI.IsValid = false;
                                        continue;
                                    }


                                    switch (lAccI.meSetupCategory)
                                    {
                                        // Upgrade files raise no category flag. They can still
                                        // affect the result through the merge step when a Full or
                                        // OnlyInstContent file is chosen.
                                        case Access.cAccessConstructor.nCategory.Upgrade:
                                            break;

                                        case Access.cAccessConstructor.nCategory.Full:
                                            lbFullCategory = true;
                                            break;

                                        case Access.cAccessConstructor.nCategory.Demo:
                                            lbDemoCategory = true;
                                            break;

                                        case Access.cAccessConstructor.nCategory.Test:
                                            lbTestCategory = true;
                                            break;

                                        case Access.cAccessConstructor.nCategory.OnlyInstContent:
                                            lbOnlyInstContent = true;
                                            break;

                                        default:

                                            gM.UnexpectedCase("");
                                            break;
                                    }
                                }
                            }

                            // Test beats Full, Full beats OnlyInstContent, and that beats Demo.
                            // With only Upgrade files present, the category stays Demo.
                            var leAccCategory = Access.cAccessConstructor.nCategory.Demo;

                            if (lbTestCategory)
                            {
                                leAccCategory = Access.cAccessConstructor.nCategory.Test;
                            }
                            else if (lbFullCategory)
                            {
                                leAccCategory = Access.cAccessConstructor.nCategory.Full;
                            }
                            else if (lbOnlyInstContent)
                            {
                                leAccCategory = Access.cAccessConstructor.nCategory.OnlyInstContent;
                            }
                            else if (lbDemoCategory)
                            {
                                leAccCategory = Access.cAccessConstructor.nCategory.Demo;
                            }



                            // Stays null when no valid file has the winning category. Example:
                            // with only Upgrade files, the category is Demo, every Upgrade file
                            // differs from Demo and is invalidated, and lAcc keeps its defaults.
                            Access.cAccessConstructor lAccChosen = null;


                            foreach (Access.cAccessConstructor lAccI in limAccs)
                            {

                                if (lAccI.IsValid)
                                {
                                    // Upgrade licences sit out when a Full or OnlyInstContent
                                    // licence exists. They are neither invalidated nor chosen, so
                                    // they still merge their rights into the chosen file below.
                                    if (lAccI.meSetupCategory == Access.cAccessConstructor.nCategory.Upgrade)
                                    {
                                        switch (leAccCategory)
                                        {
                                            case Access.cAccessConstructor.nCategory.Full:
                                            case Access.cAccessConstructor.nCategory.OnlyInstContent:
                                                continue;
                                        }
                                    }



                                    // Any valid licence of another category is marked invalid.
                                    // This keeps it out of the merge step that follows.
                                    if (lAccI.meSetupCategory != leAccCategory)
                                    {

                                        lAccI.IsValid = false;
                                    }
                                    else
                                    {
                                        // Example: two Full files created a week apart give the
                                        // later one, while the same two as Test files give the
                                        // earlier one. Ties keep the first file met, because both
                                        // comparisons are strict.
                                        switch (leAccCategory)
                                        {

                                            case Access.cAccessConstructor.nCategory.Full:
                                            case Access.cAccessConstructor.nCategory.Demo:
                                            case Access.cAccessConstructor.nCategory.OnlyInstContent:
                                                // Always use the latest file if there are more than one license files

                                                if (lAccChosen == null || lAccI.mtFileCreated > lAccChosen.mtFileCreated)
                                                {
                                                    lAccChosen = lAccI;
                                                }
                                                break;

                                            case Access.cAccessConstructor.nCategory.Test:
                                                // Always use the oldest file if there are more than one license files

                                                if (lAccChosen == null || lAccI.mtFileCreated < lAccChosen.mtFileCreated)
                                                {
                                                    lAccChosen = lAccI;
                                                }
                                                break;
                                        }
                                    }
                                }
                            }


                            // Every other file still valid here either has the chosen category or
                            // is an Upgrade file skipped for a Full or OnlyInstContent result.
                            // Both kinds merge their user-level and tools rights into the chosen
                            // file.
                            if (lAccChosen != null)
                            {
                                foreach (Access.cAccessConstructor lAccI in limAccs)
                                {
                                    // Maximize / merge access rights if there are more than one license files with that category:

                                    if (lAccI.IsValid && (lAccI != lAccChosen))
                                    {
                                        lAccChosen.MaximizeUserLevelAccess(lAccI);
                                        lAccChosen.MaximizeToolsAccess(lAccI);
                                    }
                                }

                                // If the user has in-mind access and all access rights, upgrade the browsing type:
                                if (lAccChosen.meAccessType == Access.cAccess.nType.Full_InMind && lAccChosen.AllowsAllUserLevels)
                                {
                                    // The upgrade to the pro type is tested after merging, so
                                    // rights gained from other licence files count toward
                                    // AllowsAllUserLevels.
                                    lAccChosen.meAccessType = Access.cAccess.nType.Full_InMindPro;
                                    lAccChosen.msSkinFolder = msDATA_PIC_FOLDER_IN_MIND_PRO;
                                }
                                else if (lAccChosen.meAccessType == Access.cAccess.nType.Demo_InMind && lAccChosen.AllowsAllUserLevels)
                                {
                                    lAccChosen.meAccessType = Access.cAccess.nType.Demo_InMindPro;
                                    lAccChosen.msSkinFolder = msDATA_PIC_FOLDER_IN_MIND_PRO;
                                }

                                // The chosen file replaces the default constructor entirely. Only
                                // miHigherVersionRequired is overwritten afterwards.
                                lAcc = lAccChosen;
                            }
                        }
                    }
                    break;

                default:

                    gM.UnexpectedCase("");
                    break;
            }


            // Written after the switch, so it overrides whatever the chosen licence carried. It
            // stays 0 when no file asked for a newer version.
            lAcc.miHigherVersionRequired = liHigherVersionRequired;
            return lAcc;
        }


        /// <summary>
        /// Marks product p installed when any of its candidate files exists. Index 0 is unused, and
        /// only products 1 to miN_PRODUCT (21) are scanned. VocGr, VocHe and VocLa_VR (22 to 24)
        /// are never checked.
        /// </summary>
        private void LoadProductInstalled()
        {

            for (Int32 p = 1; p <= miN_PRODUCT; p++)
            {
                var eProduct = (cInstallInfo.nProduct)p;
                // A fresh candidate list for each product. Any one existing file is enough to mark
                // the product as installed.
                ArrayList lsaPths = new ArrayList();

                // V1 looks for one flat word file per language directly in the vocabulary folder,
                // named by a short code plus the V1 word suffix. Only four products have
                // candidates there.
                if (meVersion == gM.nVersion.V1)
                {
                    switch (eProduct)
                    {
                        case cInstallInfo.nProduct.VocEn:

                            lsaPths.Add(gIO.PthCombine(msDiryInstVoc, gM.WithSuffixVT("GB", meVersion)));
                            break;


                        case cInstallInfo.nProduct.VocFr:

                            lsaPths.Add(gIO.PthCombine(msDiryInstVoc, gM.WithSuffixVT("F", meVersion)));
                            break;


                        case cInstallInfo.nProduct.VocIt:

                            lsaPths.Add(gIO.PthCombine(msDiryInstVoc, gM.WithSuffixVT("I", meVersion)));
                            break;


                        case cInstallInfo.nProduct.VocSp:

                            lsaPths.Add(gIO.PthCombine(msDiryInstVoc, gM.WithSuffixVT("E", meVersion)));
                            break;
                    }

                    // For V1 this skips the check below, so mbProductInstalled keeps its previous
                    // value for every product.
                    continue;
                }
                else
                {
                    // V2 and later check word files in language subfolders through
                    // PthInstalledVoc, and dictionary files in Data\Dic. Some candidates are added
                    // only from V3 or V4 on, so the same disk can give different results per
                    // generation.
                    switch (eProduct)
                    {
                        case cInstallInfo.nProduct.VocBu:

                            lsaPths.Add(PthInstalledVoc("Englisch", "Business English"));
                            if (meVersion >= gM.nVersion.V3)
                            {
                                lsaPths.Add(PthInstalledVoc("Englisch", "Der Business-English-Kurs"));
                            }
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "FachK-Wi-En-De.lfg"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "FachK-Wi-De-En.lfg"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "FachK-Wi_DEU_ENG.lfg"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "FachK-Wi_ENG_DEU.lfg"));
                            break;


                        case cInstallInfo.nProduct.VocEn:

                            lsaPths.Add(PthInstalledVoc("Englisch", "Grundwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Englisch", "Grundwortschatz 2009"));
                            lsaPths.Add(PthInstalledVoc("Englisch", "Grund- und Aufbauwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Englisch", "Der Englisch-Kurs"));
                            if (meVersion >= gM.nVersion.V3)
                            {
                                lsaPths.Add(PthInstalledVoc("Englisch", "Network"));
                                lsaPths.Add(PthInstalledVoc("Englisch", "Redensarten"));
                            }
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-En-De.sgml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-De-En.sgml"));
                            break;


                        case cInstallInfo.nProduct.VocFr:

                            lsaPths.Add(PthInstalledVoc("Französisch", "Grundwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Französisch", "Grundwortschatz 2009"));
                            lsaPths.Add(PthInstalledVoc("Französisch", "Grund- und Aufbauwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Französisch", "Der Französisch-Kurs"));
                            if (meVersion >= gM.nVersion.V3)
                            {
                                lsaPths.Add(PthInstalledVoc("Französisch", "Couleurs de France"));
                            }
                            if (meVersion >= gM.nVersion.V4)
                            {
                                lsaPths.Add(PthInstalledVoc("Französisch", "Konjugationen"));
                            }
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-Fr-De.sgml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-De-Fr.sgml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "TW_DEU_FRA_5.xml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "TW_FRA_DEU_5.xml"));
                            break;


                        case cInstallInfo.nProduct.VocGr:

                            lsaPths.Add(PthInstalledVoc("Altgriechisch", "Muster"));
                            lsaPths.Add(PthInstalledVoc("Griechisch", "Muster"));
                            break;


                        case cInstallInfo.nProduct.VocHe:

                            lsaPths.Add(PthInstalledVoc("Althebräisch", "Beispiel"));
                            lsaPths.Add(PthInstalledVoc("Hebräisch", "Beispiel"));
                            break;


                        case cInstallInfo.nProduct.VocLa_LKG:

                            lsaPths.Add(PthInstalledVoc("Latein", "Grundwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Latein", "Grund- und Aufbauwortschatz"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "GSW_LAT_DEU.xml"));
                            break;


                        case cInstallInfo.nProduct.VocLa_VR:

                            lsaPths.Add(PthInstalledVoc("Latein", "Compendium Vocabulorum"));
                            break;


                        case cInstallInfo.nProduct.VocIt:

                            lsaPths.Add(PthInstalledVoc("Italienisch", "Grundwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Italienisch", "Grundwortschatz 2009"));
                            lsaPths.Add(PthInstalledVoc("Italienisch", "Grund- und Aufbauwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Italienisch", "Der Italienisch-Kurs"));
                            if (meVersion >= gM.nVersion.V3)
                            {
                                lsaPths.Add(PthInstalledVoc("Italienisch", "Allora, andiamo!"));
                            }
                            if (meVersion >= gM.nVersion.V4)
                            {
                                lsaPths.Add(PthInstalledVoc("Italienisch", "Konjugationen"));
                            }
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-It-De.sgml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-De-It.sgml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "TW_DEU_ITA_5.xml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "TW_ITA_DEU_5.xml"));
                            break;


                        case cInstallInfo.nProduct.VocSp:

                            lsaPths.Add(PthInstalledVoc("Spanisch", "Grundwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Spanisch", "Grundwortschatz 2009"));
                            lsaPths.Add(PthInstalledVoc("Spanisch", "Grund- und Aufbauwortschatz"));
                            lsaPths.Add(PthInstalledVoc("Spanisch", "Der Spanisch-Kurs"));
                            if (meVersion >= gM.nVersion.V3)
                            {
                                lsaPths.Add(PthInstalledVoc("Spanisch", "El Nuevo Curso"));
                            }
                            if (meVersion >= gM.nVersion.V4)
                            {
                                lsaPths.Add(PthInstalledVoc("Spanisch", "Konjugationen"));
                            }
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-Es-De.sgml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "Euro-De-Es.sgml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "TW_DEU_SPA_5.xml"));
                            lsaPths.Add(gIO.PthCombine(msDiryInstDataDic, "TW_SPA_DEU_5.xml"));
                            break;


                        // VocTh accepts any of the ancient-language word files. These are the same
                        // files checked for VocGr, VocHe and VocLa_VR.
                        case cInstallInfo.nProduct.VocTh:

                            lsaPths.Add(PthInstalledVoc("Altgriechisch", "Muster"));
                            lsaPths.Add(PthInstalledVoc("Althebräisch", "Beispiel"));
                            lsaPths.Add(PthInstalledVoc("Griechisch", "Muster"));
                            lsaPths.Add(PthInstalledVoc("Hebräisch", "Beispiel"));
                            lsaPths.Add(PthInstalledVoc("Latein", "Compendium Vocabulorum"));
                            break;


                        case cInstallInfo.nProduct.ConjDe:

                            lsaPths.Add(PthInstalledVoc("Konjugationstrainer", "Deutsch"));
                            break;


                        case cInstallInfo.nProduct.ConjEn:

                            lsaPths.Add(PthInstalledVoc("Konjugationstrainer", "Englisch"));
                            break;


                        case cInstallInfo.nProduct.ConjFr:

                            lsaPths.Add(PthInstalledVoc("Konjugationstrainer", "Französisch"));
                            break;


                        case cInstallInfo.nProduct.ConjIt:

                            lsaPths.Add(PthInstalledVoc("Konjugationstrainer", "Italienisch"));
                            break;


                        case cInstallInfo.nProduct.ConjLa:

                            lsaPths.Add(PthInstalledVoc("Konjugationstrainer", "Latein"));
                            break;


                        case cInstallInfo.nProduct.ConjSp:

                            lsaPths.Add(PthInstalledVoc("Konjugationstrainer", "Spanisch"));
                            break;


                        case cInstallInfo.nProduct.VocL0FrCouleursA1:

                            lsaPths.Add(PthInstalledVoc("Französisch", "Couleurs de France 1 NEU"));
                            break;


                        case cInstallInfo.nProduct.VocL0FrCouleursA2:

                            lsaPths.Add(PthInstalledVoc("Französisch", "Couleurs de France 2 NEU"));
                            break;


                        case cInstallInfo.nProduct.VocL0SpEnVivoA1:

                            lsaPths.Add(PthInstalledVoc("Spanisch", "El curso en vivo A1"));
                            break;


                        case cInstallInfo.nProduct.VocL0SpEnVivoA2:

                            lsaPths.Add(PthInstalledVoc("Spanisch", "El curso en vivo A2"));
                            break;


                        case cInstallInfo.nProduct.PremGruWoEn:

                            // The premium products use the skin-folder name constant as the
                            // word-file base in each language folder.
                            lsaPths.Add(PthInstalledVoc("Englisch", msDATA_PIC_FOLDER_PREMIUM_GRUWO));
                            break;


                        case cInstallInfo.nProduct.PremGruWoFr:

                            lsaPths.Add(PthInstalledVoc("Französisch", msDATA_PIC_FOLDER_PREMIUM_GRUWO));
                            break;


                        case cInstallInfo.nProduct.PremGruWoIt:

                            lsaPths.Add(PthInstalledVoc("Italienisch", msDATA_PIC_FOLDER_PREMIUM_GRUWO));
                            break;


                        case cInstallInfo.nProduct.PremGruWoSp:

                            lsaPths.Add(PthInstalledVoc("Spanisch", msDATA_PIC_FOLDER_PREMIUM_GRUWO));
                            break;


                        // Every value from 1 to 21 has a case above, so within this loop the
                        // default branch is reached only if the enum values change.
                        default:

                            gM.UnexpectedCase("");
                            break;
                    }
                }


                // Reset before checking, so a product removed since the last scan reads as not
                // installed.
                mbProductInstalled[p] = false;

                if (lsaPths != null)
                {
                    foreach (var o in lsaPths)
                    {
                        // The scan stops at the first existing candidate, so the order of
                        // candidates affects only how many files are probed, not the result.
                        if (gIO.FileExists((String)o))
                        {
                            mbProductInstalled[p] = true;
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Checks fixed basic-vocabulary file names in the installed English, French, Italian,
        /// Spanish and Latin folders, always with the V6 word-file suffix regardless of meVersion.
        /// Returns true as soon as one exists and false when none do.
        /// </summary>
        internal Boolean HasGrundwortschatz()
        {
            ArrayList lsaPths = new ArrayList();
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Englisch"), "Grundwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Englisch"), "Grundwortschatz 2009" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Englisch"), "Grund- und Aufbauwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));

            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Französisch"), "Grundwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Französisch"), "Grundwortschatz 2009" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Französisch"), "Grund- und Aufbauwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));

            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Italienisch"), "Grundwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Italienisch"), "Grundwortschatz 2009" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Italienisch"), "Grund- und Aufbauwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));

            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Spanisch"), "Grundwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Spanisch"), "Grundwortschatz 2009" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Spanisch"), "Grund- und Aufbauwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));

            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Latein"), "Grundwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));
            lsaPths.Add(gIO.PthCombine(DiryInstalledVoc("Latein"), "Grund- und Aufbauwortschatz" + gM.msSUFFIX_VT(gM.nVersion.V6)));

            bool lbIsInstalled = false;
            if (lsaPths != null)
            {
                foreach (var o in lsaPths)
                {
                    if (gIO.FileExists((String)o))
                    {
                        lbIsInstalled = true;
                        break;
                    }
                }
            }
            return lbIsInstalled;
        }

        /// <summary>
        /// Two null languages count as equal. A null on only one side never matches.
        /// </summary>
        internal Boolean LogischLangIs(Lang.cIsoLang vIsoLang)
        {
            var loLogischLang = LogischLang();

            if (loLogischLang == null)
            {
                return (vIsoLang == null);
            }
            else if (vIsoLang == null)
            {
                return false;
            }
            else
            {
                // Languages are compared by the text from Code(true), not by object identity, so
                // two separately created language objects with the same code match.
                return (loLogischLang.Code(true) == vIsoLang.Code(true));
            }
        }

        /// <summary>
        /// Reads the language from the text after the last "#" in each matching file name. Files
        /// without one, or ending in "#", are ignored. If two files disagree, the result is
        /// MultipleLanguages. If no file carries a language, the result is null.
        /// </summary>
        internal Lang.cIsoLang LogischLang()
        {
            // Logisch als Grundwortschatz und Logisch Aufbauwortschatz
            String[] laPaths = gIO.SecureGetFiles(DiryInstalledVoc("Deutsch"), "Logisch*" + gM.msSUFFIX_VT(gM.nVersion.V6), false);

            if (laPaths == null || laPaths.Length == 0)
            {
                return null;
            }

            Lang.cIsoLang loIsoLang = null;

            foreach (var lsPath in laPaths)
            {
                // Strips the current word-file suffix first, so the text after the last "#" is
                // only the language part. Example: a file base ending in "#en" yields "en".
                var lsFBWOSFeld = gM.NoSuffixVTCur(gIO.FileOf(lsPath));
                var liIndex = lsFBWOSFeld.LastIndexOf("#", StringComparison.Ordinal);

                if (liIndex >= 0 && liIndex != lsFBWOSFeld.Length - 1)
                {
                    // We found a language suffix
                    var lsLangPart = lsFBWOSFeld.Substring(liIndex + 1);

                    var loLangCurrent = new Lang.cIsoLang(lsLangPart);

                    if (loIsoLang == null)
                    {
                        loIsoLang = loLangCurrent;
                    }
                    else if (loIsoLang.Code(true) != loLangCurrent.Code(true))
                    {
                        loIsoLang = Lang.cIsoLang.MultipleLanguages;
                    }
                }
            }

            return loIsoLang;
        }

        /// <summary>
        /// Overwrites the constructor's default with whatever the DefaultUILang settings file
        /// yields. The result is exactly loSettings.mIsoLang after Load, so it is replaced even if
        /// that value is null.
        /// </summary>
        internal void LoadDefaultUserInterfaceLang()
        {
            var loSettings = new Settings.cDefaultUILang();

            loSettings.Load(meVersion, File(cFile.nType.DefaultUILang), null);

            mUIDefaultIsoLang = loSettings.mIsoLang;
        }


        /// <summary>
        /// The array may hold trailing nulls. Only the first miInstalledUICount entries are valid
        /// languages.
        /// </summary>
        internal void LoadUserInterfaceInstalled(gM.nVersion veVersion)
        {
            miInstalledUICount = 0;

            // cUI.GetIsoLangs receives this object, so it can use the folders the constructor has
            // already built. The constructor calls this method only after all paths are set.
            var lsaIsoLangs = cUI.GetIsoLangs(this);


            if (lsaIsoLangs == null || lsaIsoLangs.Length == 0)
            {
                miInstalledUICount = 0;
                return;
            }

            mInstalledUI = new Lang.cIsoLang[lsaIsoLangs.Length];

            for (Int32 i = 0; i < lsaIsoLangs.Length; i++)
            {
                // Invalid codes are dropped without shifting later ones, and valid codes are
                // packed to the front. Example: codes "de", an invalid one and "en" give entries
                // [de, en, null] with count 2.
                var loIsoLang = new Lang.cIsoLang(lsaIsoLangs[i]);

                if (loIsoLang.IsValid)
                {
                    mInstalledUI[miInstalledUICount] = loIsoLang;
                    miInstalledUICount++;
                }
            }
        }


        /// <summary>
        /// Registers a fixed list of V3 audio and phonetic collections. Each entry's existence is
        /// checked against the media folder.
        /// </summary>
        private void LoadMediaCollsInstalledVT3() // (refreshed automatically at startup)
        {
            // Keep the languages in the right order. This is required by comparisons such as "MoreThan". The language order must match the order
            // derived in VT3's "Srt_Cmp_CaseElim_SpecDiac_GerDIN"-sorting, which is guaranteed by "Set_VRCheck_UseCountries" and the right
            // "Index" entries.
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-W-V3mult", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocMultiple, Med.cMediaCollInfo.nSource.Full, 0));
            // Each call checks existence at once through LoadMediaCollsAdd, so a missing file
            // still gets an entry, with mbExists false. All entries use the installed media
            // folder.
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-W-V3Bu", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocBu, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-W-V3En", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-W-V3Fr", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocFr, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-W-V3It", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocIt, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-W-V3Sp", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocSp, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-S-V3Bu", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocBu, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-S-V3En", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-S-V3Fr", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocFr, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-S-V3It", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocIt, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-S-V3Sp", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocSp, Med.cMediaCollInfo.nSource.Full, 0));

            // Phonetic collections use the Common source and cover words and phrases together.
            // HasMediaCollPhon looks for an existing entry of this media type.
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Phon-De-WS-V3mult", gM.nMT.Pho, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocMultiple, Med.cMediaCollInfo.nSource.Common, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-En-W-V3Bu", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocBu, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-En-W-V3En", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-En-S-V3Bu", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocBu, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-En-S-V3En", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Full, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Phon-En-WS-V3mult", gM.nMT.Pho, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocMultiple, Med.cMediaCollInfo.nSource.Common, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-Fr-W-V3Fr", gM.nMT.Aud, Lang.cIsoLang.French, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocFr, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-Fr-S-V3Fr", gM.nMT.Aud, Lang.cIsoLang.French, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocFr, Med.cMediaCollInfo.nSource.Full, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Phon-Fr-WS-V3Fr", gM.nMT.Pho, Lang.cIsoLang.French, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocFr, Med.cMediaCollInfo.nSource.Common, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-It-W-V3It", gM.nMT.Aud, Lang.cIsoLang.Italian, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocIt, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-It-S-V3It", gM.nMT.Aud, Lang.cIsoLang.Italian, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocIt, Med.cMediaCollInfo.nSource.Full, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Phon-It-WS-V3It", gM.nMT.Pho, Lang.cIsoLang.Italian, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocIt, Med.cMediaCollInfo.nSource.Common, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-Sp-W-V3Sp", gM.nMT.Aud, Lang.cIsoLang.Spanish, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocSp, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-Sp-S-V3Sp", gM.nMT.Aud, Lang.cIsoLang.Spanish, Med.cMediaCollInfo.nContent.Phr, cInstallInfo.nProduct.VocSp, Med.cMediaCollInfo.nSource.Full, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Phon-Sp-WS-V3Sp", gM.nMT.Pho, Lang.cIsoLang.Spanish, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocSp, Med.cMediaCollInfo.nSource.Common, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-He-BwHeb-W-V3Th", gM.nMT.Aud, Lang.cIsoLang.OldHebrew, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-Gr-BwGrk-W-V3Th", gM.nMT.Aud, Lang.cIsoLang.OldGreek, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-La-W-V3Th", gM.nMT.Aud, Lang.cIsoLang.Latin, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Full, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Audio-De-W-V3Th", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Full, 0));

            // Demo collections are registered alongside the full ones. LoadMediaCollsIgnore, at
            // the end, hides a demo when an existing full collection has the same language and
            // media type.
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-De-V3En", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-De-V3Fr", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocFr, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-De-V3It", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocIt, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-De-V3Sp", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocSp, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-De-V3Bu", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocBu, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-En-V3En", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-Fr-V3Fr", gM.nMT.Aud, Lang.cIsoLang.French, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocFr, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-It-V3It", gM.nMT.Aud, Lang.cIsoLang.Italian, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocIt, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-Sp-V3Sp", gM.nMT.Aud, Lang.cIsoLang.Spanish, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocSp, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-En-V3Bu", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocBu, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-He-V3Th", gM.nMT.Aud, Lang.cIsoLang.OldHebrew, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-Gr-V3Th", gM.nMT.Aud, Lang.cIsoLang.OldGreek, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-La-V3Th", gM.nMT.Aud, Lang.cIsoLang.Latin, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Demo, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Demo-Audio-De-V3Th", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.Wrd, cInstallInfo.nProduct.VocTh, Med.cMediaCollInfo.nSource.Demo, 0));

            // The "Kurs" collections are registered with the Test source, so LoadMediaCollsIgnore
            // treats them like test collections when deciding what to hide.
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Test-Audio-De-V3En", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Test, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Test-Audio-En-V3En", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Test, 0));

            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Kurs-Audio-De-V3En", gM.nMT.Aud, Lang.cIsoLang.German, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Test, 0));
            LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, msDiryInstMedia, "Kurs-Audio-En-V3En", gM.nMT.Aud, Lang.cIsoLang.English, Med.cMediaCollInfo.nContent.WrdAndPhr, cInstallInfo.nProduct.VocEn, Med.cMediaCollInfo.nSource.Test, 0));

            LoadMediaCollsIgnore();
        }


        /// <summary>
        /// Rebuilds the list from the installed and common media folders. This drops any personal
        /// collections loaded earlier.
        /// </summary>
        internal void LoadMediaColls()
        {
            // The list is cleared before the version assertion, so a failed assertion leaves an
            // empty list and stale media sources.
            mMediaCollInfos.Clear();

            if (!gM.AssertTrue(this.meVersion >= gM.nVersion.V4)) return;

            // Installed collections are loaded first, then common ones. This fixes the list order
            // that MediaColl relies on, so an installed collection wins a base-name lookup over a
            // common one with the same name.
            LoadMediaColls(cFile.nLocation.Installed, null);

            LoadMediaColls(cFile.nLocation.Common, null);

            // Hiding is applied before the sources are built. Personal collections added later by
            // LoadMediaCollsUser are not run through it.
            LoadMediaCollsIgnore();

            RefreshMediaSources();
        }

        /// <summary>
        /// Swaps only the personal entries, keeping installed and common ones. The list is
        /// replaced, not edited, so earlier references keep the old list.
        /// </summary>
        internal void LoadMediaCollsUser(User.cUser vUser)
        {
            if (!gM.AssertTrue(this.meVersion >= gM.nVersion.V4)) return;

            // Builds a new list without the personal entries. With vUser null, Diry returns "" for
            // the personal media folder in the load below.
            var loMediaCollInfos = new List<Med.cMediaCollInfo>();

            foreach (var loMediaCollInfo in mMediaCollInfos)
            {
                if (loMediaCollInfo.meLocation != cFile.nLocation.Personal)
                {
                    loMediaCollInfos.Add(loMediaCollInfo);
                }
            }

            mMediaCollInfos = loMediaCollInfos;

            LoadMediaColls(cFile.nLocation.Personal, vUser);

            // The sources are rebuilt from scratch even though only personal entries changed, so a
            // new personal language gets its own source set.
            RefreshMediaSources();
        }

        /// <summary>
        /// Adds one collection for each media-info file in the media folder of the given location.
        /// The file's base name, without suffix, identifies the collection.
        /// </summary>
        internal void LoadMediaColls(cFile.nLocation eILocation, User.cUser vUser)
        {
            String lsDiry = Diry(eILocation, cFile.nFolder.Media, vUser);
            String[] lsaPaths = gIO.SecureGetFiles(lsDiry, "*" + gM.msSUFFIX_MI(meVersion), false);

            if (lsaPaths == null || lsaPaths.Length == 0)
            {
                return;
            }

            foreach (var lsPath in lsaPaths)
            {
                var lsFileName = gIO.NoExtension(gIO.FileOf(lsPath), gM.msSUFFIX_MI(meVersion));

                LoadMediaCollsAdd(new Med.cMediaCollInfo(meVersion, lsDiry, lsFileName, eILocation));
            }
        }

        /// <summary>
        /// A demo or test collection is hidden in full mode when a real collection of the same
        /// language and media type exists. Only top-level entries count (update level 0), and the
        /// real collection's product must not be None.
        /// </summary>
        private void LoadMediaCollsIgnore()
        {
            foreach (var loMediaCollInfoDemoOrTest in this.mMediaCollInfos)
            {
                // Only existing, top-level demo or test entries are candidates. The hide flag is
                // only ever set to true here, never cleared.
                if (loMediaCollInfoDemoOrTest.mbExists
                        && loMediaCollInfoDemoOrTest.miUpdateLevel == 0
                        && loMediaCollInfoDemoOrTest.SourceIsDemoOrTest)
                {
                    // CAUTION: Do not optimize by exiting the this.mMediaCollInfos-look if a match is found,
                    // because the Demo or Test collection may occur multiple time (once for each language).

                    foreach (var loMediaCollInfoFull in this.mMediaCollInfos)
                    {
                        if (!loMediaCollInfoFull.SourceIsDemoOrTest
                                && loMediaCollInfoFull.mbExists
                                && loMediaCollInfoFull.miUpdateLevel == 0
                                && loMediaCollInfoFull.meProduct != nProduct.None
                                && loMediaCollInfoDemoOrTest.mIsoLang.IsEqual(loMediaCollInfoFull.mIsoLang)
                                && loMediaCollInfoDemoOrTest.meMedType == loMediaCollInfoFull.meMedType)
                        {
                            loMediaCollInfoDemoOrTest.mbIgnoreInVFFull = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Existence is tested by appending the media-info suffix to msPth. The entry is added
        /// whether or not the file exists.
        /// </summary>
        private void LoadMediaCollsAdd(Med.cMediaCollInfo vNewMediaColl)
        {
            vNewMediaColl.mbExists = gIO.FileExists(gIO.WithExtension(vNewMediaColl.msPth, gM.msSUFFIX_MI(meVersion)));
            this.mMediaCollInfos.Add(vNewMediaColl);
        }

        /// <summary>
        /// Builds one media-source set per distinct language, compared by upper-case code. Entries
        /// without a language are skipped after reporting.
        /// </summary>
        private void RefreshMediaSources()
        {
            this.mMediaSourcesIsoLangs.Clear();

            // Sorted set of the upper-case codes seen so far. It lets each language get one source
            // set even when many collections share that language.
            cSortedStringArray lLangsExisting = new cSortedStringArray(true);

            foreach (var loMediaCollInfo in this.mMediaCollInfos)
            {
                if (loMediaCollInfo.mIsoLang == null)
                {
                    gM.UnexpectedCase("");
                }
                else
                {

                    if (!lLangsExisting.Contains(loMediaCollInfo.mIsoLang.CodeUCase(true)))
                    {
                        lLangsExisting.Add(loMediaCollInfo.mIsoLang.CodeUCase(true));

                        var loMediaSources = new Med.cMediaSources();

                        // AddDynamicSources runs once per language, on the first collection of
                        // that language in list order, and receives this object to look up the
                        // other collections.
                        loMediaSources.AddDynamicSources(loMediaCollInfo.mIsoLang, this);

                        mMediaSourcesIsoLangs.Add(new cMediaSourcesIsoLang(loMediaCollInfo.mIsoLang, loMediaSources));
                    }
                }
            }

            lLangsExisting.Dispose();
        }

        /// <summary>
        /// Returns null when no source set exists for the language. Callers must handle that as
        /// well as a null from SourcesOfType.
        /// </summary>
        internal Med.cMediaTypeSources MediaSourcesOfLangAndType(Lang.cIsoLang vIsoLang, gM.nMT veMT)
        {
            // Returns null before any media has been loaded. The loop below would also return
            // null, so this is only an early exit.
            if (mMediaSourcesIsoLangs.Count == 0)
            {
                return null;
            }

            foreach (var loMediaSourcesIsoLang in this.mMediaSourcesIsoLangs)
            {
                if (loMediaSourcesIsoLang.mMediaSourcesIsoLang.IsEqual(vIsoLang))
                {
                    return loMediaSourcesIsoLang.mMediaSources.SourcesOfType(veMT);
                }
            }

            return null;
        }







        #region Installationinformationen


        /// <summary>
        /// Reads the V2 InstallPath data file: a header pair, the install source folder, a date,
        /// two product IDs and, from data version 20014 on, a media-on-disk flag. The reads are
        /// positional, so skipping or reordering any of them misaligns every later field.
        /// </summary>
        private void LoadVT2InstallDiry()
        {
            if (!gM.AssertTrue(true)) return;

            // Set before reading. A read failure later does not undo it, because the V2 defaults
            // leave this flag untouched.
            mbDictInstalled = true;
            Upgrade.cInput lFile = null;

            try
            {
                lFile = gM.OS.CreateInput(msDiryInstData + "InstallPath" +
                    gM.msSUFFIX_DT(gM.nVersion.V2));

                // Header:

                lFile.ReadInt();
                // The second header integer is the data version. It gates the optional media flag
                // read at the end.
                Int32 liDataPictureVersion = lFile.ReadInt();

                // Installationspfad:

                this.msInstSourceDiry = lFile.ReadStrWithoutRestore();

                Int32 lDateYears = lFile.ReadInt();
                Int32 lDateSeconds = lFile.ReadInt();

                // The stored date is a whole-year part plus seconds scaled by 8640000, which gives
                // fractional days when the seconds are hundredths. Example: 100 years and 4320000
                // give 100.5 before conversion.
                this.mtInstDateTime = gV.DtmOfDbl(lDateYears + lDateSeconds / 8640000.0);

                // Index 1 holds the English ID and index 2 the French one, matching the numeric
                // enum values.
                this.miInstID[(Int32) nProduct.VocEn] = lFile.ReadInt();
                this.miInstID[(Int32) nProduct.VocFr] = lFile.ReadInt();

                // Example: a file of data version 20010 stops after the IDs and media counts as
                // not on disk. A file of 20014 or later reads the flag stored as a short.
                if (liDataPictureVersion >= 20014)
                {
                    this.mbMedInstalledToHD = lFile.ReadBlnOfSho();
                }
                else
                {
                    this.mbMedInstalledToHD = false;
                }
            }
            catch
            {
                // Any read failure falls back to defaults. For V2 the defaults leave the
                // dictionary flag set to true from above and media not on disk.
                SetPrefsInstallDiry(gM.nVersion.V2);
            }
            finally
            {
                Upgrade.cInput.Close(lFile);

            }
        }


#endregion Installationinformationen



        /// <summary>
        /// Creates new random IDs on the first run and saves them. A test-product limit is
        /// refreshed and saved again on every call.
        /// </summary>
        internal void LoadOrCreatePrgID(Access.cAccess vAccess, cUI vUI)
        {
            // The PrgID file lives in the common tree, so its IDs and limits are shared by all
            // users of that tree.
            var lFile = this.File(cFile.nLocation.Common, cFile.nType.PrgID, null, false);

            if (lFile.Exists)
            {
                // LoadPrgID also refreshes the test limit and saves the file itself. With an
                // existing file and a test limit, the file is therefore saved twice in one call.
                LoadPrgID(this.meVersion, lFile, vAccess, vUI);
            }
            else
            {
                // gV.RndInt provides the new IDs. The old usage fields get the current time and
                // zero only to keep the file layout.
                this.miPrgID[1] = gV.RndInt();
                this.miPrgID[2] = gV.RndInt();

                this.mtUsageDateEarliest_OLD = DateTime.Now;
                this.mtUsageDateLatest_OLD = DateTime.Now;
                this.mdUsageDatePenalty_d_OLD = 0;


                SavePrgID(this.meVersion, lFile);
            }

            // Runs after both branches. Here the limit is refreshed with RefreshRegistryUsageDate
            // and the UI, while LoadPrgID refreshes it with RefreshUsageDate and the access
            // penalty.
            if (this.mLimits.LimitOfTestProduct != null)
            {
                this.mLimits.LimitOfTestProduct.RefreshRegistryUsageDate(vUI);
                SavePrgID(this.meVersion, lFile);
            }
        }




        #region IDs


        private void LoadVT2PrgID_UNUSED(String vsPth)
        {
            if (!gM.AssertTrue(true)) return;
            Upgrade.cInput lFile = null;

            try
            {
                lFile = gM.OS.CreateInput(vsPth);

                lFile.ReadInt();
                lFile.ReadInt();
                this.miPrgID[1] = lFile.ReadInt();
                this.miPrgID[2] = lFile.ReadInt();
            }
            catch
            {
                this.miPrgID[1] = 0;
                this.miPrgID[2] = 0;
            }
            finally
            {
                Upgrade.cInput.Close(lFile);

            }
        }


        /// <summary>
        /// The field order here must match LoadPrgID: two IDs, two dates, a penalty, then the
        /// limits.
        /// </summary>
        private void SavePrgID(gM.nVersion veVersion, cFile vFile)
        {
            // Generations before V3 are refused by the assertion, and nothing is written.
            if (!gM.AssertTrue(veVersion >= gM.nVersion.V3)) return;

            cDataWriter lWriter = null;
            try
            {
                // The folder is created first, so the writer can open a path in a folder that may
                // not exist yet.
                vFile.CreateDiry();
                // Written with miREQ_VERSION_PRG_ID as the file version and V6 as the format
                // generation, whatever meVersion is.
                lWriter = gM.Data.CreateDataWriter(vFile.Pth, miREQ_VERSION_PRG_ID,
                    cData.nFormat.InferFromVersion, gM.nVersion.V6);

                lWriter.Write(this.miPrgID[1]);
                lWriter.Write(this.miPrgID[2]);

                lWriter.Write(mtUsageDateEarliest_OLD);
                lWriter.Write(mtUsageDateLatest_OLD);
                lWriter.Write(mdUsageDatePenalty_d_OLD);

                // The limits block goes last. LoadPrgID reads it only for files of version 30025
                // or later.
                this.mLimits.Save(lWriter);
            }
            catch (Exception xs)
            {
                // Errors go only to gM.ErrorMsgDev and are not rethrown, so callers cannot tell
                // that the save failed.
                gM.ErrorMsgDev(xs);
            }
            finally
            {
                cData.SecureClose(lWriter);
            }
        }


        /// <summary>
        /// Older files lack some fields. Before 30007 there are no usage dates; before 30025 there
        /// are no limits, which are then reset. A read error zeroes both IDs.
        /// </summary>
        private void LoadPrgID(gM.nVersion veVersion, cFile vFile, Access.cAccess vAccess, cUI vUI)
        {

            if (!gM.AssertTrue(veVersion >= gM.nVersion.V3)) return;
            cDataReader lReader = null;

            try
            {
                lReader = gM.Data.CreateDataReader(vFile.Pth, veVersion, cData.nFormat.InferFromVersion);

                // A version error returns from inside try. The finally still closes the reader,
                // and the test-limit refresh below still runs.
                if (lReader.VersionError(true, vUI))
                {
                    return;
                }

                this.miPrgID[1] = lReader.ReadInt32();
                this.miPrgID[2] = lReader.ReadInt32();

                // Example: a file of version 30010 has the dates but no limits block, so the dates
                // are read and the limits are reset.
                if (lReader.FileVersion < 30007)
                {
                    this.mtUsageDateEarliest_OLD = DateTime.Now;
                    this.mtUsageDateLatest_OLD = DateTime.Now;
                    this.mdUsageDatePenalty_d_OLD = 0;
                }
                else
                {
                    this.mtUsageDateEarliest_OLD = lReader.ReadDtm();
                    this.mtUsageDateLatest_OLD = lReader.ReadDtm();
                    this.mdUsageDatePenalty_d_OLD = lReader.ReadDouble();
                }

                if (lReader.FileVersion < 30025)
                {
                    this.mLimits.Reset();
                }
                else
                {
                    this.mLimits.Load(lReader);
                }
            }
            catch (Exception xs)
            {
                gM.ErrorMsgDev(xs);
                this.miPrgID[1] = 0;
                this.miPrgID[2] = 0;
            }
            finally
            {
                cData.SecureClose(lReader);
            }

            if (this.mLimits.LimitOfTestProduct != null)
            {
                this.mLimits.LimitOfTestProduct.RefreshUsageDate(vAccess.GiveUsageDatePenalty);
                // Saves through a fresh cFile for PrgID at that type's default location, not
                // through vFile.
                this.SavePrgID(this.meVersion, new cFile(this, cFile.nType.PrgID, null));
            }

        }


        #endregion IDs










        internal void SetPrefsUserDiry_OLD_UNUSED()
        {
            // so that these directories can be distinguished from strings stored in Path.vko

            this.msDiryUser = "*" + gIO.DirSep + "Anwender";
            this.msDiryInstMedia = "*" + gIO.DirSep + "Media";
            this.msDiryInstVoc = "*" + gIO.DirSep + "Vokabeln";
        }


        /// <summary>
        /// Reads the V2 redirect strings file from the installed Cfg folder and moves the user,
        /// media and vocabulary folders it names. Only non-empty entries change a folder, so a
        /// missing file or a read error keeps the defaults.
        /// </summary>
        internal void LoadVT2UserDiry(bool vbCreateDiryTree, bool vbDisplayErrorMsg)
        {
            if (!gM.AssertTrue(true)) return;

            // Assumes that msDiryInstData has been set
            String lsIAnwenderPath = "";
            String lsIMediaPath = "";
            String lsIVokablenPath = "";


            // The file name comes from cFile for V2's Redirect type. It is read with the VT2 input
            // reader, not with the plain-text reader LoadRedirect uses.
            String lsPathStrings = gIO.PthCombine(msDiryInstDataCfg, cFile.FileName(gM.nVersion.V2, cFile.nType.Redirect));

            if (gIO.FileExists(lsPathStrings))
            {
                Upgrade.cInput lStrsFile = null;

                try
                {
                    lStrsFile = gM.OS.CreateInput(lsPathStrings);

                    lStrsFile.ReadInt();
                    Int32 liPIVers = lStrsFile.ReadInt();
                    lsIAnwenderPath = lStrsFile.ReadStrWithoutRestore();
                    // Media and vocabulary entries exist only in files of version 20022 or later,
                    // and only when data remains after the user entry.
                    if (liPIVers >= 20022
                            && !lStrsFile.EndOfFile)
                    {
                        lsIMediaPath = lStrsFile.ReadStrWithoutRestore();
                        lsIVokablenPath = lStrsFile.ReadStrWithoutRestore();
                    }
                }
                catch (Exception xs)
                {
                    if (vbDisplayErrorMsg)
                    {
                        gM.ErrorMsg(gM.nErrorLevel.High, xs, lsPathStrings);
                    }
                }
                finally
                {
                    Upgrade.cInput.Close(lStrsFile);

                }
            }


            if (gV.StrHasContent(lsIAnwenderPath))
            {
                this.msDiryUser = this.LoadVT2UserDiryTreatStr(lsIAnwenderPath, vbCreateDiryTree);
            }


            if (gV.StrHasContent(lsIMediaPath))
            {
                // The common media folder is kept equal to the installed one, so the V2 rule that
                // both trees coincide still holds after the move.
                this.msDiryInstMedia = this.LoadVT2UserDiryTreatStr(lsIMediaPath, vbCreateDiryTree);
                this.msDiryCommonMedia = msDiryInstMedia;
            }


            if (gV.StrHasContent(lsIVokablenPath))
            {
                this.msDiryInstVoc = this.LoadVT2UserDiryTreatStr(lsIVokablenPath, vbCreateDiryTree);
                this.msDiryCommonVoc = msDiryInstVoc;
            }
        }


        /// <summary>
        /// A leading "*\" or "*" stands for the application folder. Example: "*\Media" with
        /// "C:\App\" gives "C:\App\Media\". With vbCreateDiryTree set, the folder is created.
        /// </summary>
        private string LoadVT2UserDiryTreatStr(String vsIStr, bool vbCreateDiryTree)
        {

            // CAUTION: Change cInstallInfo.LoadRedirect/LoadRedirectDiry as well
            if (gV.StrBeginsWithB(vsIStr, "*" + gIO.DirSep))
            {
                // Substring(2) drops both the "*" and the separator. msDiryAppLocal already ends
                // with a separator, so none is doubled.
                vsIStr = msDiryAppLocal + (vsIStr).Substring(2);
            }
            else if (gV.StrBeginsWithB(vsIStr, '*'))
            {
                // Only the star is dropped here. Example: "*Media" with "C:\App\" gives
                // "C:\App\Media\".
                vsIStr = msDiryAppLocal + (vsIStr).Substring(1);
            }

            vsIStr = gIO.WithDirSep(vsIStr);

            if (vbCreateDiryTree)
            {
                gIO.CreateDiry(vsIStr);
            }

            return vsIStr;
        }



        /// <summary>
        /// Creates only user, licence and common folders. Installed folders are expected to come
        /// with the setup.
        /// </summary>
        private void CreateDirs()
        {
            // Called only from the V3 and V4+ constructor branches, after every path has been
            // computed and redirected.
            gIO.CreateDiry(msDiryUser);
            gIO.CreateDiry(msDiryLicence);
            gIO.CreateDiry(msDiryCommon);
            gIO.CreateDiry(msDiryCommonData);
            gIO.CreateDiry(msDiryCommonMedia);
            gIO.CreateDiry(msDiryCommonVoc);
            gIO.CreateDiry(msDiryCommonDataCfg);
            gIO.CreateDiry(msDiryCommonDataDef);
            gIO.CreateDiry(msDiryCommonDataDic);
            gIO.CreateDiry(msDiryCommonDataIdx);
            gIO.CreateDiry(msDiryCommonDataMid);
            gIO.CreateDiry(msDiryCommonDataPic);
            gIO.CreateDiry(msDiryCommonDataSet);
            gIO.CreateDiry(msDiryCommonDataSty);
            gIO.CreateDiry(msDiryCommonDataWav);
        }


        internal void LoadVT2InstFonts_UNUSED()
        {
            if (!gM.AssertTrue(true)) return;
            Upgrade.cInput lFile = null;

            try
            {
                lFile = gM.OS.CreateInput(msDiryInstDataCfg + "FontInst" + gM.msSUFFIX_DT(gM.nVersion.V2));
                lFile.ReadInt();
                lFile.ReadInt();
                this.msInstFonts = lFile.ReadStrAndRestore();
            }
            catch
            {
            }
            finally
            {
                Upgrade.cInput.Close(lFile);

            }
        }



        /// <summary>
        /// Writes msInstFonts into the FontInst file in the installed tree, with
        /// miREQ_VERSION_INST_FONTS (30000) as the file version. LoadInstFonts reads it back with a
        /// single ReadString.
        /// </summary>
        internal void SaveInstFonts()
        {
            var loFile = this.File(cFile.nLocation.Installed, cFile.nType.FontInst, null, false);
            cDataWriter lWriter = null;

            try
            {
                loFile.CreateDiry();
                lWriter = gM.Data.CreateDataWriter(loFile.Pth, miREQ_VERSION_INST_FONTS,
                    cData.nFormat.InferFromVersion, gM.nVersion.V6);

                lWriter.Write(msInstFonts);
            }
            catch (Exception xs)
            {
                // Any failure, such as a denied write into the installed tree, is shown to the
                // user as a high-level error naming the path.
                gM.ErrorMsg(gM.nErrorLevel.High, xs, loFile.Pth);
            }
            finally
            {
                cData.SecureClose(lWriter);
            }
        }

        /// <summary>
        /// Loads msInstFonts from the FontInst file. If the file is missing, the value is cleared
        /// only when vbSetPrefsIfNotFound is set; otherwise the previous value stays.
        /// </summary>
        internal void LoadInstFonts(gM.nVersion veVersion, bool vbSetPrefsIfNotFound, cUI vUI)
        {
            if (!gM.AssertTrue(this.meVersion >= gM.nVersion.V3)) return;

            var loFile = this.File(cFile.nLocation.Installed, cFile.nType.FontInst, null, false);

            if (!loFile.Exists)
            {
                if (vbSetPrefsIfNotFound)
                {

                    this.SetPrefsInstFonts();
                }

                return;
            }

            // Assumes that msDiryInstData has been set
            cDataReader lReader = null;

            try
            {
                lReader = gM.Data.CreateDataReader(loFile.Pth, veVersion, cData.nFormat.InferFromVersion);

                // On a version error nothing is read, and msInstFonts keeps its previous value.
                if (lReader.VersionError(true, vUI))
                {
                    return;
                }

                this.msInstFonts = lReader.ReadString();
            }
            catch (Exception xs)
            {
                gM.ErrorMsgDev(xs);
            }
            finally
            {
                cData.SecureClose(lReader);

            }
        }




        #region LoadPrefsDefault


        /// <summary>
        /// V2 keeps mbDictInstalled as it was. Later versions force it to true and assume media on
        /// disk.
        /// </summary>
        private void SetPrefsInstallDiry(gM.nVersion veVersion)
        {

            if (veVersion == gM.nVersion.V1)
            {
                gM.UnexpectedCase("");
                return;
            }


            if (veVersion > gM.nVersion.V2)
            {

                this.mbDictInstalled = true;
            }

            // The rest resets the install facts whatever the generation: no source folder, the
            // minimum date, and both product IDs set to 0.
            this.msInstSourceDiry = "";
            this.mtInstDateTime = gV.DtmMinValue;
            this.miInstID[(Int32) nProduct.VocEn] = 0;
            this.miInstID[(Int32) nProduct.VocFr] = 0;
            // Example: V2 gives false, and V3 and later give true.
            this.mbMedInstalledToHD = veVersion > gM.nVersion.V2;
        }


        internal void SetPrefsInstFonts()
        {
            this.msInstFonts = "";
        }



        #endregion LoadPrefsDefault



        /// <summary>
        /// Extracts every packed word file in the source folder into the destination vocabulary
        /// folder. Each archive is deleted only after a fully successful extraction (result 0), so
        /// failed ones are retried next time.
        /// </summary>
        internal bool InstallVocFiles(cFile.nLocation veSourceLocation, String vsSourceDiry, cFile.nLocation veDestLocation, cUI vUI, User.cUser vUser, String vsTempDiry)
        {
            var lExtractStat = new Online.cExtractStat();
            String lsDiry = vsSourceDiry;

            // A missing source folder returns false before the cursor changes, so no cursor
            // restore is needed.
            if (!gIO.DiryExists(lsDiry))
            {
                return false;
            }

            // The cursor is restored before any message box. It is not restored if extraction
            // throws.
            int lCursor = gM.OS.CursorToStack();

            gM.OS.CursorSetHourglass();

            // Only packed word files with the V6 suffix are picked up. Other files in the folder
            // are left alone.
            var lsaFilePaths = gIO.SecureGetFiles(lsDiry, "*" + gM.msSUFFIX_VC(gM.nVersion.V6), false);

            if (lsaFilePaths != null)
            {
                foreach (var lsPath in lsaFilePaths)
                {
                    var lDataPack = new Online.cDataPack(lsPath, vUI);

                    // Each pack is extracted into the vocabulary folder of the destination
                    // location. For Personal with no user, that folder is "".
                    if (lDataPack.Extract(vUI, Diry(veDestLocation, cFile.nFolder.Voc, vUser), vsTempDiry, true, false, lExtractStat, null) == 0) // keep dates = false so that VF's are being updated in correct order
                    {
                        gIO.SecureKill(lsPath);
                    }
                }
            }

            gM.OS.CursorFromStack(lCursor);

            // The summary appears whenever at least one file was counted, even if none was
            // extracted. The return value depends only on files actually extracted.
            if (lExtractStat.miFilesTotal > 0)
            {
                string lsInProductLocationMessage = null;

                // The message names the source location and folder, not the destination.
                switch (veSourceLocation)
                {
                    case cFile.nLocation.Installed:
                        lsInProductLocationMessage = gV.Tx(vUI.Res(4842, "im Installationsordner für V+dateien '~1'"), lsDiry);
                        break;
                    case cFile.nLocation.Common:
                        lsInProductLocationMessage = gV.Tx(vUI.Res(4843, "im öffentlichen Ordner für V+dateien '~1'"), lsDiry);
                        break;
                    case cFile.nLocation.Personal:
                        lsInProductLocationMessage = gV.Tx(vUI.Res(4844, "in Ihrem persönlichen Ordner für V+dateien '~1'"), lsDiry);
                        break;
                    default:
                        lsInProductLocationMessage = gV.Tx(vUI.Res(8200, "im Ordner '~1'"), lsDiry);
                        break;
                }

                gM.OS.MsgBox(lExtractStat.SummaryVoc(vUI, lsInProductLocationMessage, this), vUI.Res(4863, "Neue V+dateien"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None,
                        cOS.MessageBoxDefaultButton.Button1);
            }

            return lExtractStat.miFilesExtracted > 0;
        }



        internal bool InstallPackages_UNUSED(cSession vSession, String vsSourceDiry, cFile.nLocation veDestLocation, String vsTempDiry)
        {
            var lExtractStat = new Online.cExtractStat();

            if (!gIO.DiryExists(vsSourceDiry))
            {
                return false;
            }

            var lsaFilePaths = gIO.SecureGetFiles(vsSourceDiry, "*" + gM.msSUFFIX_LVX(gM.nVersion.V6), false);

            if (lsaFilePaths == null || lsaFilePaths.Length == 0)
            {
                return false;
            }



            int lCursor = gM.OS.CursorToStack();

            gM.OS.CursorSetHourglass();

            foreach (var lsPath in lsaFilePaths)
            {
                var lDataPack = new Online.cDataPack(lsPath, vSession.mUI);

                if (lDataPack.Extract(vSession.mUI, this.Diry(veDestLocation, cFile.nFolder.Main, vSession.mUser), vsTempDiry, true, true, lExtractStat, null) == 0)
                {
                    gIO.SecureMoveFile(lsPath, lsPath + ".backup", false);
                }
            }



            gM.OS.CursorFromStack(lCursor);

            gM.OS.MsgBox(lExtractStat.SummaryPackages_UNUSED(vSession.mUI, lsaFilePaths, vsSourceDiry, this), vSession.mUI.Res(8201, "Neue Download-Pakete"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None,
                    cOS.MessageBoxDefaultButton.Button1);

            return lExtractStat.miFilesExtracted > 0;
        }


        /// <summary>
        /// Returns the program folder with its trailing separator, never the redirected one.
        /// </summary>
        internal string AppDiryLocal()
        {
            return msDiryAppLocal;
        }

        /// <summary>
        /// Equals AppDiryLocal unless INSTALL_PATH was redirected.
        /// </summary>
        internal string AppDiryRedirected()
        {
            return msDiryAppRedirected;
        }


        /// <summary>
        /// Redirected installs skip this check. A folder holding neither sound data nor vocabulary
        /// counts as valid only if a program icon file is present. Otherwise the update page is
        /// copied to the clipboard and the program exits.
        /// </summary>
        internal void CheckInstallDiry(String vsApplicationStartupDiry, cUI vUI)
        {

            if (this.mbDirysRedirected)
            {
                return;
            }

            // A valid install has either the installed Wav folder or the vocabulary folder. Both
            // are built from the redirected folder.
            if (!(gIO.DiryExists(msDiryInstDataWav) || gIO.DiryExists(msDiryInstVoc)))
            {
                if (gIO.FileExists(vsApplicationStartupDiry, "Vokabeltrainer.ico") || gIO.FileExists(vsApplicationStartupDiry, "Vokabeltrainer-A.ico"))
                {
                    return;
                }

                // The update page address is copied to the clipboard before the question, so it is
                // available even if the user declines.
                String lsPthUpdateWebsite = Online.cUrl.UpdatePage(gM.nVersion.V6);
                gM.OS.ClipboardSetText(lsPthUpdateWebsite);



                // VersionString(40143, ...) applies the V6 shift of +20000. Example: 60143 is
                // shown as 6.0.143.
                String lsErrorMessage = gV.Tx(vUI.Res(10244, "Installationsfehler: '~1' ist kein gültiger Installationsordner."), vsApplicationStartupDiry)
                        + "\r\n" + "\r\n" + gV.Tx(vUI.Res(10245, "Bitte deinstallieren Sie das V+trainer-Update ~1 über die Systemsteuerung und installieren Sie es neu von der Internetseite ~2."), VersionString(40143, nVersionFormat.VersionSubBuild, 1), lsPthUpdateWebsite)
                        + " " + vUI.Res(10246, "Stellen Sie dabei als Zielordner den Ordner ein, in den der+V+trainer installiert wurde.")
                        + "\r\n" + "\r\n" + vUI.Res(10247, "Möchten Sie ausführliche Informationen zu diesem Thema anzeigen?");

                // Every answer, including Cancel, ends the program. Yes only opens the two pages
                // first.
                if (vUI.MsgBoxWithProgramTitle(lsErrorMessage, cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.Information, cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes)
                {
                    Online.cUrl.Show(lsPthUpdateWebsite);
                    Online.cUrl.Show(Online.cUrl.RedirectPage(Online.cUrl.RedirectPageBase_WrongUpdateInstallDir, gM.nVersion.V6));
                }

                gM.ExitProgram();
            }
        }

        /// <summary>
        /// Any shared or user folder on a network requires the licence folder there too. The
        /// redirected install folder must also be reachable; if not, the program exits.
        /// </summary>
        internal void CheckNetwork(String vsApplicationStartupDiry, cUI vUI)
        {
            // The first refusal depends on gV.Confirm(false) as well as on the network flag.
            if (mbNetworkClient && gV.Confirm(false))
            {
                vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(4866, "Die Einzelplatz-Version des+V+trainers kann nicht von einem Netzwerk-Verzeichnis aus ('~1') gestartet werden!"), msDiryAppRedirected),
                        cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                gM.ExitProgram();
            }


            // mbNetworkClient covers the install folder, while the shared and user folders are
            // tested directly. Any of the three on a share requires a network licence folder.
            if (mbNetworkClient || gIO.IsNetworkDiry(msDiryCommon) || gIO.IsNetworkDiry(msDiryUser))
            {
                if (!gIO.IsNetworkDiry(msDiryLicence))
                {
                    // The message names the generic V6 redirect file beside the program and lists
                    // all four redirect keys.
                    vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(4867, "Die in '~1' umgeleiteten Ordner '~2', '~3' und '~4' dürfen nur auf einen Netzwerkpfad verweisen, wenn '~5' auch auf einen Netzwerkpfad verweist!"), gIO.PthCombine(vsApplicationStartupDiry,cFile.FileName(gM.nVersion.V6, cFile.nType.Redirect)), 
                            msREDIRECT_INSTALL_DIRY_VAR, msREDIRECT_ALLUSER_DIRY_VAR, 
                            msREDIRECT_PRIVATE_DIRY_VAR, msREDIRECT_LICENCE_DIRY_VAR),
                    cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    gM.ExitProgram();
                }
            }


            // Reached only if the earlier checks did not exit. An unreachable redirected folder
            // ends the program after the message.
            if (!gIO.DiryExists(msDiryAppRedirected))
            {
                var lsMessage = gV.Tx(vUI.Res(4868, "Auf den Ordner '~1' kann nicht zugegriffen werden."), msDiryAppRedirected);

                // A leading "\\" marks a UNC path, so a network hint is added.
                if (gV.StrBeginsWithB(msDiryAppRedirected, gIO.DirSep + gIO.DirSep.ToString()))
                {
                    lsMessage += " " + vUI.Res(4869, "Bitte überprüfen Sie die Netzwerkverbindung.");
                }

                lsMessage += "\r\n" + "\r\n" + gV.Tx(vUI.Res(4870, "Falls der Ordner falsch eingestellt ist, korrigieren Sie bitte die Einstellung '~1' in der Datei '~2'."), msREDIRECT_INSTALL_DIRY_VAR, gIO.PthCombine(vsApplicationStartupDiry,cFile.FileName(gM.nVersion.V6, cFile.nType.Redirect)));
                vUI.MsgBoxWithProgramTitle(lsMessage, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None,
                        cOS.MessageBoxDefaultButton.Button1);
                gM.ExitProgram();
            }
        }

        /// <summary>
        /// True when NameOfFirstUser returns text, that is, when the user folder exists and has at
        /// least one subfolder.
        /// </summary>
        internal bool HasUsers
        {
            get
            {
                return gV.StrHasContent(this.NameOfFirstUser);
            }
        }



        /// <summary>
        /// With one user folder, its name is returned. With two, where one is "anonym"
        /// (case-insensitive), the other is returned. Any other case gives "anonym", and none gives
        /// "".
        /// </summary>
        internal String NameOfFirstUser
        {
            get
            {

                if (!gIO.DiryExists(msDiryUser))
                {
                    return "";
                }

                var lsaFileNames = Directory.GetDirectories(msDiryUser);

                // Example: folders "ANONYM" and "class1" give "class1", folders "A" and "B" give
                // "anonym", and a single folder "B" gives "B".
                switch (lsaFileNames.Length)
                {
                    case 0:

                        return "";

                    case 1:

                        return gIO.FileOf(lsaFileNames[0]);

                    case 2:

                        if (gIO.FileOf(lsaFileNames[0]).ToUpper() == "anonym".ToUpper())
                        {
                            return gIO.FileOf(lsaFileNames[1]);
                        }
                        else if (gIO.FileOf(lsaFileNames[1]).ToUpper() == "anonym".ToUpper())
                        {
                            return gIO.FileOf(lsaFileNames[0]);
                        }
                        else
                        {
                            return "anonym";
                        }

                    default:

                        return "anonym";
                }
            }
        }




        /// <summary>
        /// Builds the base title from the publisher and the single installed product. The access
        /// title then overrides it, and a demo or day-licence suffix may follow.
        /// </summary>
        public String ProgramTitle(bool vbLongTitle, bool vbIncludeDemoOrTest, Access.cAccess vAccess, cUI vUI)
        {

            String lsTitle = "";


            // The publisher comes from the global gM.mAccess, not from vAccess. The title override
            // and the suffix further down come from vAccess.
            switch (gM.mAccess.Publisher)
            {
                case gM.nPublisher.LKG:

                    lsTitle = vUI.Res(4881, "Vokabeltrainer");


                    // VocMultiple and None match no case here, so the plain title stays.
                    switch (ProductInstalled())
                    {
                        case nProduct.VocBu:

                            // This product gets its own title only when gM.Skin.V4To6 is set.
                            if (gM.Skin.V4To6)
                            {
                                lsTitle = vUI.Res(4871, "Wortschatztrainer");
                            }

                            break;

                        case cInstallInfo.nProduct.PremGruWoEn:
                        case cInstallInfo.nProduct.PremGruWoFr:
                        case cInstallInfo.nProduct.PremGruWoIt:
                        case cInstallInfo.nProduct.PremGruWoSp:

                            lsTitle = vUI.Res(10055, "Wortschatztrainer");
                            break;

                        case cInstallInfo.nProduct.VocL0FrCouleursA1:

                            // Course products append their level only to the long title. The short
                            // title stays plain.
                            if (vbLongTitle)
                            {
                                lsTitle += " Couleurs A1";
                            }

                            break;

                        case cInstallInfo.nProduct.VocL0FrCouleursA2:

                            if (vbLongTitle)
                            {
                                lsTitle += " Couleurs A2";
                            }

                            break;

                        case cInstallInfo.nProduct.VocL0SpEnVivoA1:

                            if (vbLongTitle)
                            {
                                lsTitle += " En Vivo A1";
                            }

                            break;

                        case cInstallInfo.nProduct.VocL0SpEnVivoA2:

                            if (vbLongTitle)
                            {
                                lsTitle += " En Vivo A2";
                            }

                            break;
                    }

                    break;



                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:
                    // For these two publishers, gV.Confirm(false) decides which of the two title
                    // resources is used.
                    if (gV.Confirm(false))
                    {
                        lsTitle = vUI.Res(4891, "Vokabeltrainer Hebräisch • Griechisch • Lateinisch");
                    }
                    else
                    {
                        lsTitle = vUI.Res(4896, "Vokabeltrainer");
                    }
                    break;

                default:

                    gM.UnexpectedCase("");
                    lsTitle = "";
                    break;
            }


            // A recognised access title replaces the publisher-based one entirely, including any
            // course level added above.
            switch (vAccess.Title)
            {
                case Access.cAccess.nTitle.Wortschatztraining:

                    lsTitle = vUI.Res(7254, "Wortschatztraining");
                    break;

                case Access.cAccess.nTitle.Konjugationstrainer:

                    lsTitle = vUI.Res(8330, "Konjugationstrainer");
                    break;

                case Access.cAccess.nTitle.InMind:

                    lsTitle = vUI.Res(9173, msDATA_PIC_FOLDER_IN_MIND);
                    break;

                case Access.cAccess.nTitle.InMindPro:

                    lsTitle = vUI.Res(9174, msDATA_PIC_FOLDER_IN_MIND_PRO);
                    break;

                case Access.cAccess.nTitle.Wortschatztrainer:

                    lsTitle = vUI.Res(9671, "Wortschatztrainer");
                    break;
            }

            // The suffix is appended last, so it follows whichever title won.
            if (vbIncludeDemoOrTest)
            {
                switch (vAccess.Type)
                {
                    case Access.cAccess.nType.Demo_:
                    case Access.cAccess.nType.Demo_InMind:
                    case Access.cAccess.nType.Demo_InMindPro:

                        lsTitle = lsTitle + " " + vUI.Res(4901, "(Demoversion)");
                        break;

                    case Access.cAccess.nType.Test_Soldezo_10Days:
                    case Access.cAccess.nType.Test_Soldezo_30Days:
                    case Access.cAccess.nType.Test_Soldezo_15Days:

                        // Example: with DaysValid 30 and the resource's default text,
                        // "(30-Tage-Lizenz)" is appended.
                        lsTitle = lsTitle + " " + gV.Tx(vUI.Res(4902, "(~1-Tage-Lizenz)"), gV.CultStr(vAccess.DaysValid));
                        break;
                }
            }

            return lsTitle;
        }

        /// <summary>
        /// Returns a fixed publisher text for the global publisher, in a short or a longer form.
        /// For BrVR, two names are joined through a translatable resource. An unknown publisher
        /// gives "".
        /// </summary>
        internal static String Publisher(bool vbIncludeAddress, cUI vUI)
        {
            String lsPublisher = null;

            switch (gM.mAccess.Publisher)
            {
                case gM.nPublisher.LKG:

                    if (vbIncludeAddress)
                    {
                        lsPublisher = "Example Publisher Ltd., Example Road 1, 12345 Example City";
                    }
                    else
                    {
                        lsPublisher = "Example Publisher Ltd.";
                    }

                    break;

                case gM.nPublisher.BrVR:
                    if (vbIncludeAddress)
                    {
                        lsPublisher = gV.Tx(vUI.Res(9980, "~1 und ~2"), "R. Bellelor Verlag, Wuppertal",
                           "Jalritro & Garrovo GmbH & Co. KG, Göttingen");
                    }
                    else
                    {
                        lsPublisher = gV.Tx(vUI.Res(9981, "~1 und ~2"), "R. Bellelor Verlag",
                           "Jalritro & Garrovo GmbH & Co. KG");
                    }

                    break;

                case gM.nPublisher.VR:

                    if (vbIncludeAddress)
                    {
                        lsPublisher = "Jalritro & Garrovo GmbH & Co. KG, Göttingen";
                    }
                    else
                    {
                        lsPublisher = "Jalritro & Garrovo GmbH & Co. KG";
                    }

                    break;

                default:

                    gM.UnexpectedCase("");
                    return "";
            }

            return lsPublisher;
        }
            
        /// <summary>
        /// Builds the watermark from the long title including any demo or test suffix. For LKG, a
        /// fixed vendor word is placed before the title.
        /// </summary>
        internal String WatermarkText(Access.cAccess vAccess, cUI vUI)
        {
            string lsText = null;

            switch (gM.mAccess.Publisher)
            {
                case gM.nPublisher.LKG:

                    lsText = gV.Tx("~1 ~2", "Wellerel", ProgramTitle(true, true, vAccess, vUI));
                    break;

                case gM.nPublisher.BrVR:
                case gM.nPublisher.VR:

                    lsText = ProgramTitle(true, true, vAccess, vUI);
                    break;

                default:

                    gM.UnexpectedCase("");
                    return "";
            }

            return lsText;
        }





        /// <summary>
        /// Turns an absolute folder into a stored form. "\rest" is relative to the word file's
        /// folder, "*" to the media folder of its location, and "$" to the redirected install
        /// folder; any other path is returned unchanged. AbsoluteDiry reverses this.
        /// </summary>
        internal String RelativeDiry(gM.nVersion veVersion, String vsDiry, String vsVFDiry, String vsVFFolder, String vsVFFile,
            cFile.nLocation veVFLocation, User.cUser vUser)
        {
            // macht relativen Pfad aus absolutem, damit er in Vok.Files gespeichert werden kann
            // "" wird als Defaultwert verwendet -> dann "" übergeben, nicht relativieren!//


            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return "";
            }

            // Tried first: a path inside the word file's own folder. Example: "C:\Voc\Img\" with
            // word folder "C:\Voc" gives "\Img\".
            var lsDirySourceFile = gIO.WithDirSep(vsVFDiry);

            // This match is case-insensitive, unlike the "*" and "$" checks below.
            if (gV.StrBeginsWithB(vsDiry.ToUpper(), lsDirySourceFile.ToUpper()))
            {
                return gIO.DirSep + vsDiry.Substring(lsDirySourceFile.Length);
            }



            // Example: media folder "D:\M\" and path "D:\M\a\" give "*\a\", and the media folder
            // itself gives "*".
            lsDirySourceFile = Diry(veVFLocation, cFile.nFolder.Media, vUser);
            if (gV.StrBeginsWithT(vsDiry, lsDirySourceFile))
            {
                if (vsDiry.Length == lsDirySourceFile.Length)
                {
                    return "*";
                }
                else
                {
                    return "*" + gIO.DirSep + vsDiry.Substring(lsDirySourceFile.Length);
                }
            }



            // CAUTION: Also update internal function AbsolutDiry
            lsDirySourceFile = gIO.WithDirSep(msDiryAppRedirected);
            // Example: redirected folder "C:\App\" and path "C:\App\Data\" give "$\Data\", and the
            // folder itself gives "$".
            if (gV.StrBeginsWithT(vsDiry, lsDirySourceFile))
            {
                if (vsDiry.Length == lsDirySourceFile.Length)
                {
                    return "$";
                }
                else
                {
                    return "$" + gIO.DirSep + vsDiry.Substring(lsDirySourceFile.Length);
                }
            }


            return vsDiry;
        }



        /// <summary>
        /// Convenience overload that takes the word file's folder, subfolder, base name and
        /// location from vAct. Without vAct or vUser, only complete paths are accepted and anything
        /// else becomes "".
        /// </summary>
        public string AbsoluteDiry(gM.nVersion veVersion, String vsDiry, bool vbUseDefaultIfEmpty, VF.cAct vAct, User.cUser vUser)
        {
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return "";
            }

            if (vAct == null || vUser == null)
            {
            if (!gIO.DiryIsComplete(vsDiry))
            {
                return "";
            }
                return vsDiry;
            }

            return AbsoluteDiry(veVersion, vsDiry, vbUseDefaultIfEmpty, vAct.msDiry, vAct.msFolder, vAct.FileWithoutSuffix(false), vAct.meLocation
                    , vUser);
        }



        /// <summary>
        /// Empty input becomes "*" or "". A complete path is returned unchanged. Each leading ".."
        /// is meant to move one folder up from the base before the rest is appended.
        /// </summary>
        public string AbsoluteDiry(gM.nVersion veVersion, String vsDiry, bool vbUseDefaultIfEmpty, String vsActDiry, String vsActFolder, String vsActFile,
                cFile.nLocation veActLocation, User.cUser vUser)
        {
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return "";
            }

            if (String.IsNullOrEmpty(vsDiry))
            {
                if (vbUseDefaultIfEmpty)
                {
                    vsDiry = "*";
                }
                else
                {
                    return "";
                }
            }

            // gIO.DiryIsComplete decides what counts as already absolute. Such input skips all
            // prefix handling.
            if (gIO.DiryIsComplete(vsDiry))
            {
                return vsDiry;
            }


            String lsAbsDiry = null;


            // "*" maps to the media folder of the word file's location. For Personal with no user,
            // the base is "".
            if (gV.StrBeginsWithB(vsDiry, '*'))
            {
                lsAbsDiry = Diry(veActLocation, cFile.nFolder.Media, vUser);
                vsDiry = vsDiry.Substring(1);
            }
            // CAUTION: Also update function RelativeDiry
            else if (gV.StrBeginsWithB(vsDiry, '$'))
            {

                // "$" maps to the redirected install folder with its trailing separator.
                lsAbsDiry = msDiryAppRedirected;
                lsAbsDiry = gIO.WithDirSep(lsAbsDiry);
                vsDiry = vsDiry.Substring(1);
            }
            else
            {
                // Without a prefix, the base is the word file's folder. A "\rest" value from
                // RelativeDiry lands here, and its leading separator is stripped below.
                lsAbsDiry = vsActDiry;
            }


            while (gV.StrBeginsWithB(vsDiry, "..")) // already includes @Null and ""
            {
                vsDiry = vsDiry.Substring("..".Length);

                // LastIndexOf plus 1 keeps the trailing separator. On a base that already ends in
                // one, the cut point is the end, so the base is left unchanged.
                Int32 liPos_LastColon = lsAbsDiry.LastIndexOf(gIO.DirSepChar) + 1;

                if (liPos_LastColon > 0)
                {
                    lsAbsDiry = lsAbsDiry.Substring(0, liPos_LastColon);
                }
            }


            // Example: "*\a\" with media folder "D:\M\" gives "D:\M\a\", and "\Img\" with word
            // folder "C:\Voc\" gives "C:\Voc\Img\".
            vsDiry = (gIO.RemoveDirSepAtBeginning(vsDiry));

            vsDiry = lsAbsDiry + vsDiry;


            return vsDiry;
        }




        internal String RelativeDiryVT2_UNUSED(String vsDiry, String vsVFDiry, String vsVFFolder, String vsVFFile, bool vbVFIsPrivate, User.cUser vUser)
        {
            // macht relativen Pfad aus absolutem, damit er in Vok.Files gespeichert werden kann
            // "" wird als Defaultwert verwendet -> dann "" übergeben, nicht relativieren!//

            String lsDirySourceFile = gIO.WithDirSep(vsVFDiry);
            if (gV.StrBeginsWithB(vsDiry.ToUpper(), lsDirySourceFile.ToUpper()))
            {
                return gIO.DirSep + vsDiry.Substring(lsDirySourceFile.Length);
            }



            if (vbVFIsPrivate && vUser != null)
            {
                lsDirySourceFile = vUser.msDiryMedia;
            }
            else
            {
                lsDirySourceFile = msDiryCommonMedia;
            }

            lsDirySourceFile = lsDirySourceFile + vsVFFolder + gIO.DirSep + gIO.NoExtension(vsVFFile, gM.msSUFFIX_VT(gM.nVersion.V2)) + gIO.DirSep;
            if (gV.StrBeginsWithB(vsDiry.ToUpper(), lsDirySourceFile.ToUpper()))
            {
                if (vsDiry.Length == lsDirySourceFile.Length)
                {
                    return "*";
                }
                else
                {
                    return "*" + gIO.DirSep + vsDiry.Substring(lsDirySourceFile.Length);
                }
            }



            // CAUTION: Also update internal function AbsolutDiry
            lsDirySourceFile = gIO.WithDirSep(msDiryAppRedirected);
            if (gV.StrBeginsWithB(vsDiry.ToUpper(), lsDirySourceFile.ToUpper()))
            {
                if (vsDiry.Length == lsDirySourceFile.Length)
                {
                    return "$";
                }
                else
                {
                    return "$" + gIO.DirSep + vsDiry.Substring(lsDirySourceFile.Length);
                }
            }


            return vsDiry;
        }




        internal String AbsoluteDiryVT2_UNUSED(string vsDiry, bool vbUseDefaultIfEmpty, VF.cAct vAct = null, User.cUser vUser = null)
        {
            if (vAct == null || vUser == null)
            {
                if (!gIO.DiryIsComplete(vsDiry))
                {
                    return "";
                }
                return vsDiry;
            }

            return AbsoluteDiryVT2(vsDiry, vbUseDefaultIfEmpty, vAct.msDiry, vAct.msFolder, vAct.FileWithoutSuffix(false), vAct.meLocation
                , vUser);
        }

        /// <summary>
        /// VT2 variant. Here "*" resolves to a per-word-file media subfolder named after the file's
        /// folder and base name, chosen by the word file's location.
        /// </summary>
        internal String AbsoluteDiryVT2(string vsDiry, bool vbUseDefaultIfEmpty, String vsActDiry, String vsActFolder, String vsActFile,
                cFile.nLocation veActLocation, User.cUser vUser)
        {

            if (String.IsNullOrEmpty(vsDiry))
            {
                if (vbUseDefaultIfEmpty)
                {
                    vsDiry = "*";
                }
                else
                {
                    return "";
                }
            }

            if (gIO.DiryIsComplete(vsDiry))
            {
                return vsDiry;
            }


            String lsAbsDiry = null;


            if (gV.StrBeginsWithB(vsDiry, '*'))
            {
                if (veActLocation == cFile.nLocation.Personal && vUser != null)
                {
                     lsAbsDiry = vUser.msDiryMedia;
                }
                else if (veActLocation == cFile.nLocation.Common)
                {
                    lsAbsDiry = msDiryCommonMedia;
                }
                else
                {
                    lsAbsDiry = msDiryInstMedia;
                }
                // Example: media root "C:\App\Media\", folder "En" and file "Basis" plus the V2
                // word suffix give "C:\App\Media\En\Basis\".
                lsAbsDiry = lsAbsDiry + vsActFolder + gIO.DirSep + gIO.NoExtension(vsActFile, gM.msSUFFIX_VT(gM.nVersion.V2)) + gIO.DirSep;
                vsDiry = vsDiry.Substring(1);
            }
            // CAUTION: Also update function AbsolutDiry
            else if (gV.StrBeginsWithB(vsDiry, '$'))
            {

                lsAbsDiry = gIO.WithDirSep(msDiryAppRedirected);
                vsDiry = vsDiry.Substring(1);
            }
            else
            {
                lsAbsDiry = vsActDiry;
            }


            while (gV.StrBeginsWithB(vsDiry, "..")) // already includes @Null and ""
            {
                vsDiry = vsDiry.Substring("..".Length);

                Int32 liPos_LastColon = lsAbsDiry.LastIndexOf(gIO.DirSepChar) + 1;

                if (liPos_LastColon > 0)
                {
                    lsAbsDiry = lsAbsDiry.Substring(0, liPos_LastColon);
                }
            }


            vsDiry = (gIO.RemoveDirSepAtBeginning(vsDiry));

            vsDiry = lsAbsDiry + vsDiry;


            return vsDiry;
        }



        
        internal int ProductInstalledCount_UNUSED() // not VT2 compliant
        {
            int liCount = 0;

            for (Int32 p = 1; p <= miN_PRODUCT; p++)
            {
                if (mbProductInstalled[p])
                {
                    liCount++;
                }
            }

            return liCount;
        }

        /// <summary>
        /// Returns the only installed product, VocMultiple if there are several, and None if there
        /// are none.
        /// </summary>
        internal nProduct ProductInstalled()
        {
            nProduct eInstalled = nProduct.None;

            // Example: flags set for 1 and 4 give VocMultiple, and only 4 gives VocSp.
            for (Int32 p = 1; p <= miN_PRODUCT; p++)
            {
                if (mbProductInstalled[p])
                {
                    if (eInstalled == nProduct.None)
                    {
                        eInstalled = (nProduct)p;
                    }
                    else
                    {
                        eInstalled = nProduct.VocMultiple;
                        break;
                    }
                }
            }

            return eInstalled;
        }


        /// <summary>
        /// True only when the file HelpFile picks exists and cMonoProblem.HelpChmProblem is false.
        /// HelpFile may return a name that does not exist.
        /// </summary>
        public bool HelpIsLocal(gM.nVersion veVersion, User.cUser vUser)
        {
            return !cMonoProblem.HelpChmProblem && gIO.FileExists(this.HelpFile(veVersion, vUser).msPth);
        }


        /// <summary>
        /// Reads the flag HelpFile sets. It is true only when the chosen language is English.
        /// </summary>
        internal bool HelpIsIntroductionOnly(gM.nVersion veVersion, User.cUser vUser)
        {
            return this.HelpFile(veVersion, vUser).mbIsIntroductionOnly;
        }



        /// <summary>
        /// For V4 and later, tries the help file in the user's UI language, then German. The loop
        /// stops at the first existing file. If none exists, the German name is still returned.
        /// </summary>
        public Info.cHelp.cHelpFileInfo HelpFile(gM.nVersion veVersion, User.cUser vUser)
        {
            var lsExt = ".chm";
            Lang.cIsoLang loIsoLang = null;
            String lsPath = ""; // e. g. "Vok6Hlp_..."
            // The generation's integer value, as text, is placed into every help-file name.
            String lsVersion = gV.DataStr((Int32)veVersion);

            switch (veVersion)
            {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:

                    // V1 to V3 use one name per publisher and no language part, so no existence
                    // check is made.
                    switch (gM.mAccess.Publisher)
                    {
                        case gM.nPublisher.LKG:
                            lsPath = gV.Tx("VokHelp-V~1", lsVersion); // Vokabeltrainer-Hilfe
                            break;
                        case gM.nPublisher.BrVR:
                        case gM.nPublisher.VR:
                            lsPath = gV.Tx("VokHelp-V~1~2", lsVersion, "-A"); // Vokabeltrainer-Hilfe
                            break;
                        default:
                            gM.UnexpectedCase("");
                            lsPath = gV.Tx("VokHelp-V~1", lsVersion); // Vokabeltrainer-Hilfe
                            break;
                    }
                    break;

                default:

                    // Example: with a French user and only the German file present, pass 1 fails
                    // the existence test and pass 2 keeps the German name.
                    for (Int32 q = 1; q <= 2; q++)
                    {
                        switch (q)
                        {
                            case 1:
                                if (vUser != null && vUser.mUserInterfaceIsoLang != null)
                                {
                                    loIsoLang = vUser.mUserInterfaceIsoLang;
                                }
                                else if (this.mUIDefaultIsoLang != null)
                                {
                                    loIsoLang = this.mUIDefaultIsoLang;
                                }
                                else
                                {
                                    loIsoLang = Lang.cIsoLang.German;
                                }
                                break;

                            case 2:
                                loIsoLang = Lang.cIsoLang.German;
                                break;
                        }

                        var lsIsoLang = loIsoLang.CodeUCase(false);



                        switch (gM.mAccess.Publisher)
                        {
                            case gM.nPublisher.LKG:

                                // The name depends on the global access type, and each product
                                // family has its own prefix.
                                switch (gM.mAccess.Type)
                                {
                                    case Access.cAccess.nType.Full_VerbTables:
                                    case Access.cAccess.nType.Full_SchoolGrammars:
                                        lsPath = gV.Tx("KonjHelp-V~1_~2", lsVersion, lsIsoLang); // Konjugationstrainer-Hilfe
                                        break;
                                    case Access.cAccess.nType.Full_InMind:
                                    case Access.cAccess.nType.Full_InMindPro:
                                    case Access.cAccess.nType.Demo_InMind:
                                    case Access.cAccess.nType.Demo_InMindPro:
                                        lsPath = gV.Tx("in-mind-Help-V~1_~2", lsVersion, lsIsoLang); // V+trainer-Hilfe
                                        break;
                                    case Access.cAccess.nType.Full_L0_PremGruWo:
                                        lsPath = gV.Tx("WordHelp-Premium-Grundwortschatz-V~1_~2", lsVersion, lsIsoLang); // Vokabeltrainer-Hilfe
                                        break;
                                    case Access.cAccess.nType.OnlyInstContent_:
                                        lsPath = gV.Tx("VokHelp-V~1~2_~3", lsVersion, "-R", lsIsoLang); // Vokabeltrainer-Hilfe
                                        break;
                                    default:
                                        lsPath = gV.Tx("VokHelp-V~1_~2", lsVersion, lsIsoLang); // Vokabeltrainer-Hilfe
                                        break;
                                }
                                break;
                            case gM.nPublisher.BrVR:
                            case gM.nPublisher.VR:
                                lsPath = gV.Tx("VokHelp-V~1~2_~3", lsVersion, "-A", lsIsoLang); // Vokabeltrainer-Hilfe
                                break;
                            default:
                                gM.UnexpectedCase("");
                                lsPath = "";
                                break;
                        }

                        if (!String.IsNullOrEmpty(lsPath) && gIO.FileExists(msDiryAppLocal, gIO.WithExtension(lsPath, lsExt)))
                        {
                            break;
                        }
                    }
                    break;
            }

            // The name stays empty only for an unknown publisher.
            if (String.IsNullOrEmpty(lsPath))
            {
                return new Info.cHelp.cHelpFileInfo("", false);
            }

            bool lbIsIntroductionOnly = false;

            var lsPth = gIO.PthCombine(msDiryAppLocal, gIO.WithExtension(lsPath, lsExt));



            // Every English help file is flagged as introduction only.
            if (loIsoLang != null && loIsoLang.IsEnglish)
            {
                lbIsIntroductionOnly = true;
            }


            return new Info.cHelp.cHelpFileInfo(lsPth, lbIsIntroductionOnly);
        }


        /// <summary>
        /// Formats with V6 rules, so any version below 50000 gains 20000 first.
        /// </summary>
        public static String VersionString(int viVersion, nVersionFormat veFormat = nVersionFormat.VersionSubBuild, Int32 viDigits = 1)
        {
            return VersionString(viVersion, gM.nVersion.V6, veFormat, viDigits);
        }

        internal static String VersionString(int viVersion, gM.nVersion veVersion, nVersionFormat veFormat = nVersionFormat.VersionSubBuild, Int32 viDigits = 1)
        {


            // Versions below 50000 are shifted so they read as the given generation: V5 adds
            // 10000, V6 adds 20000, V7 adds 30000. Example: 40143 under V6 becomes 60143. Values
            // of 50000 or more pass through unchanged.
            switch (veVersion)
            {
                case gM.nVersion.V5:

                    if (viVersion < 50000)
                    {
                        viVersion += 10000;
                    }
                    break;

                case gM.nVersion.V6:

                    if (viVersion < 50000)
                    {
                        viVersion += 20000;
                    }
                    break;

                case gM.nVersion.V7:

                    if (viVersion < 50000)
                    {
                        // Adds the same 30000 as the V5 and V6 offsets continue; it reuses this
                        // constant only for its value.
                        viVersion += miREQ_VERSION_INST_FONTS;
                    }

                    break;

                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:

                    break;

                default:

                    gM.UnexpectedCase("");
                    break;
            }


            // Splits a packed version number into main, sub and build. Example: 60143 gives build
            // 143, sub 0, main 6, so "6.0.143" with one digit per part.
            Int32 liBuildVersion = viVersion % 1000;
            // The assignment inside the expression keeps reducing viVersion, which then holds the
            // remaining high part for the main version.
            Int32 liSubVersion = (viVersion = gV.DivFloor(viVersion, 1000)) % 10;
            Int32 liMainVersion = (viVersion = gV.DivFloor(viVersion, 10));

            switch (veFormat)
            {
                case nVersionFormat.Version:

                    return gV.CultStr(liMainVersion);

                case nVersionFormat.VersionSub:

                    // viDigits is passed to CultStrDigits for the sub and build parts. Example:
                    // 60143 with VersionSub gives "6.0".
                    return gV.CultStr(liMainVersion) + "." + gV.CultStrDigits(liSubVersion, viDigits);

                case nVersionFormat.VersionSubBuild:
                    return gV.CultStr(liMainVersion) + "." + gV.CultStrDigits(liSubVersion, viDigits) + "." + gV.CultStrDigits(liBuildVersion, viDigits);

                default:

                    gM.UnexpectedCase("");
                    return "";
            }
        }
        /// <summary>
        /// The plain integer value of the generation enum, as text.
        /// </summary>
        public static String MainVersionString(gM.nVersion veVersion)
        {
            return gV.CultStr((Int32)veVersion);
        }













        internal bool HasWriteAccessForUpdates()
        {
            return true;
        }


        /// <summary>
        /// Falls back to a temp folder under common data if the system temp path cannot be read.
        /// </summary>
        internal String TempDiry(User.cUser vUser = null)
        {
            // A given user's own temp folder takes precedence over the shared one.
            if (vUser != null)
            {
                return vUser.TempDiry;
            }

            String lsTmp = null;


            try
            {
                // Path.GetTempPath can throw when access to the environment is denied. The folder
                // name here always comes from TempFolderMain for V6, while the fallback uses
                // meVersion.
                lsTmp = gIO.DiryCombine(Path.GetTempPath(), TempFolderMain(gM.nVersion.V6));
            }
            catch
            {
                lsTmp = this.msDiryCommonData + FolderNameTmp(meVersion) + gIO.DirSep;
            }

            return lsTmp;
        }

        /// <summary>
        /// Deletes the files directly in the shared temp folder and ignores failures.
        /// </summary>
        internal void KillTempFiles()
        {

            try
            {
                // TempDiry is called without a user, so per-user temp folders are not touched.
                var lsaFiles = gIO.SecureGetFiles(TempDiry(), "*.*", false);

                if (lsaFiles != null)
                {
                    foreach (var lsFile in lsaFiles)
                    {
                        gIO.SecureKill(lsFile);
                    }
                }
            }
            catch
            {
                // Continue if temp files are locked (is normal behaviour e. g. with caching uninstaller)
            }
        }




        /// <summary>
        /// The parameter is ignored; the name always uses V6. Example: "OV6_UTF".
        /// </summary>
        internal static String TempFolderMain(gM.nVersion veVersion = gM.nVersion.V6)
        {
            return "Wellerel"[0].ToString() + "V" + gV.DataStr((Int32)gM.nVersion.V6) + "_UTF";
        }






        /// <summary>
        /// Counts upward until a free name is found. Example: "Temp-00000001.tmp". The counter
        /// lives only for the life of this object.
        /// </summary>
        internal String NewTempPth(string vsSuffixWithDot, User.cUser vUser = null)
        {
            if (vUser != null)
            {
                return vUser.NewTempPth(vsSuffixWithDot);
            }

            String lsDiry = this.TempDiry();
            String lsTempPath = null;

            do
            {
                // Increments before building the name, so numbering starts at 1, and a number
                // found taken is skipped for the rest of this object's life.
                this.miTempFileNum++;
                // An eight-digit zero-padded counter is followed by the caller's suffix, which
                // must include its dot.
                lsTempPath = gIO.PthCombine(lsDiry, "Temp-" + gV.DataStrDigits(this.miTempFileNum, 8) + vsSuffixWithDot);
            } while (gIO.FileExists(lsTempPath));

            return lsTempPath;
        }


        /// <summary>
        /// Static variant. Path.GetTempFileName creates an empty file with a unique name in the
        /// system temp folder and returns its path.
        /// </summary>
        internal static string NewTempPth()
        {
            return Path.GetTempFileName();
        }


        /// <summary>
        /// Uses the local program folder even when the install folder is redirected.
        /// </summary>
        internal String VT2ConverterPth()
        {
            return gIO.PthCombine(msDiryAppLocal, msFILE_NAME_VT2CONVERTER);
        }




        /// <summary>
        /// A case-insensitive lookup by file base. It returns the first match in list order, so
        /// installed collections win over common and personal ones with the same base.
        /// </summary>
        internal Med.cMediaCollInfo MediaColl(String vsFileBase)
        {
            if (String.IsNullOrEmpty(vsFileBase))
            {
                return null;
            }

            vsFileBase = vsFileBase.ToUpper();

            foreach (var loMedColl in mMediaCollInfos)
            {
                if (loMedColl.msFileBase.ToUpper() == vsFileBase)
                {
                    return loMedColl;
                }
            }

            return null;
        }



        /// <summary>
        /// True if any existing phonetic collection is registered. Entries whose file is missing do
        /// not count.
        /// </summary>
        internal Boolean HasMediaCollPhon()
        {
            foreach (var loMedColl in mMediaCollInfos)
            {
                if (loMedColl.meMedType == gM.nMT.Pho && loMedColl.mbExists)
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Moves settings files with a new prefix, then deletes the old folder only if nothing
        /// remains in it.
        /// </summary>
        internal static void MoveSettings(string vsDiryOld, string vsDiryNew, string vsFilePrefixNew)
        {
            // The old and new extensions are the same V6 settings suffix, so only the prefix
            // changes. Example: "Print" plus the suffix becomes the new prefix, then "Print", then
            // the suffix.
            string lsExtOld = gM.msSUFFIX_SE(gM.nVersion.V6);
            string lsExtNew = gM.msSUFFIX_SE(gM.nVersion.V6);

            if (String.IsNullOrEmpty(vsDiryOld))
            {
                return;
            }

            if (!gIO.DiryExists(vsDiryOld))
            {
                return;
            }

            if (!gIO.DiryExists(vsDiryNew))
            {
                gIO.CreateDiry(vsDiryNew);
            }


            // Move files:
            var lsaFiles = gIO.SecureGetFiles(vsDiryOld, "*" + gM.msSUFFIX_SE(gM.nVersion.V6), false);

            if (lsaFiles != null && lsaFiles.Length > 0)
            {
                foreach (var lsPath in lsaFiles)
                {
                    var lsFile = gIO.NoExtension(gIO.FileOf(lsPath), lsExtOld);
                    lsFile = vsFilePrefixNew + lsFile + lsExtNew;
                    gIO.SecureMoveFile(lsPath, gIO.PthCombine(vsDiryNew, lsFile));
                }
            }


            // Remove diry:
            lsaFiles = gIO.SecureGetFiles(vsDiryOld);

            // The second listing uses default arguments. Only an empty file listing with no
            // subfolders lets the old folder be deleted.
            if (lsaFiles == null || lsaFiles.Length == 0)
            {
                var lsaSubdiries = Directory.GetDirectories(vsDiryOld);
                if (lsaSubdiries == null || lsaSubdiries.Length == 0)
                {
                    gIO.SecureKillDiry(vsDiryOld, false);
                }
            }
        }

        /// <summary>
        /// Saves the PrgID file only when the test limit reports a change. Without a test limit, or
        /// with a null argument, nothing happens.
        /// </summary>
        internal void RefreshUsageDate(Access.cLimit vLimit)
        {
            if (this.mLimits.LimitOfTestProduct == null || vLimit == null)
            {
                return;
            }

            if (this.mLimits.LimitOfTestProduct.RefreshUsageDate(vLimit))
            {
                this.SavePrgID(this.meVersion, this.File(cFile.nType.PrgID));
            }
        }

        /// <summary>
        /// Returns double.MaxValue when there is no test limit, which callers receive as an
        /// unlimited number of days.
        /// </summary>
        internal double RemainingDaysOfUsage()
        {
            if (this.mLimits.LimitOfTestProduct != null)
            {
                return this.mLimits.LimitOfTestProduct.RemainingDaysOfUsage();
            }

            return double.MaxValue;
        }





        /// <summary>
        /// Builds a three-part message: the file whose write was denied, the user folder that needs
        /// write access, and a request to fix the rights.
        /// </summary>
        internal void ShowLoginWriteAccessErrorMsg(string vsPth, cUI vUI = null)
        {

            String lsMessage
                    = gV.Tx(cUI.TryRes(4908, "Anmeldung gescheitert: Der Schreibzugriff auf die Datei '~1' wurde verweigert", vUI), vsPth)
                    + "\r\n" + "\r\n" + gV.Tx(cUI.TryRes(4909, "Damit Lernergebnisse, Einstellungen etc. gespeichert werden können, benötigen alle Anwender des+V+trainers Schreibzugriff auf den Ordner '~1'.", vUI), this.msDiryUser)
                    + "\r\n" + "\r\n" + cUI.TryRes(4910, "Bitte setzen Sie die entsprechenden Zugriffsrechte bzw. bitten Sie den Systemadministrator, dies zu tun.", vUI);

            vUI.MsgBoxWithProgramTitle(lsMessage, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);

        }


        /// <summary>
        /// Personal paths need a user; without one they are "".
        /// </summary>
        internal String Diry(cFile.nLocation veLocation, cFile.nFolder veFolder, User.cUser vUser)
        {

            // Installed and common folders are answered by this object, personal ones by the user
            // object.
            switch (veLocation)
            {
                case cFile.nLocation.Installed:
                    return this.DiryInstalled(veFolder);

                case cFile.nLocation.Common:
                    return this.DiryCommon(veFolder);

                case cFile.nLocation.Personal:
                    if (vUser != null)
                    {
                        return vUser.Diry(veFolder);
                    }
                    return "";
            }

            gM.UnexpectedCase("");
            return "";
        }

        /// <summary>
        /// Main, Data_Idx and Data_Temp have no installed form and report an unexpected case. Train
        /// always gives "".
        /// </summary>
        internal String DiryInstalled (cFile.nFolder veFolder)
        {
            switch (veFolder)
            {
                case cFile.nFolder.Main:
                    gM.UnexpectedCase("");
                    return "";

                case cFile.nFolder.Data:        
                    return msDiryInstData;

                case cFile.nFolder.Data_Cfg:
                    return msDiryInstDataCfg;

                case cFile.nFolder.Data_Def:
                    return msDiryInstDataDef;

                case cFile.nFolder.Data_Dic:
                    return msDiryInstDataDic;

                case cFile.nFolder.Data_Hapi:
                    return msDiryInstDataHapi;

                case cFile.nFolder.Data_Hash:
                    return msDiryInstDataHash;

                case cFile.nFolder.Data_Idx:
                    gM.UnexpectedCase("");
                    return "";

                case cFile.nFolder.Data_Mid:
                    return msDiryInstDataMid;

                case cFile.nFolder.Data_Mrg:
                    return msDiryInstDataMrg;

                case cFile.nFolder.Data_Pic:
                    return msDiryInstDataPic;

                case cFile.nFolder.Data_Pic_Theo:
                    return msDiryInstDataPicTheo;

                case cFile.nFolder.Data_Set:
                    return msDiryInstDataSet;

                case cFile.nFolder.Data_Sty:
                    return msDiryInstDataSty;

                case cFile.nFolder.Data_Temp:
                    gM.UnexpectedCase("");
                    return "";

                case cFile.nFolder.Data_Wav:
                    return msDiryInstDataWav;

                case cFile.nFolder.Media:
                    return msDiryInstMedia;

                case cFile.nFolder.Voc:
                    return msDiryInstVoc;

                case cFile.nFolder.Train:
                    return "";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }


        /// <summary>
        /// Unlike DiryInstalled, this has Main and Data_Idx. Data_Temp is computed through
        /// TempDiry, and Data_Mrg is reported as unexpected.
        /// </summary>
        public String DiryCommon(cFile.nFolder veFolder)
        {
            switch (veFolder)
            {
                case cFile.nFolder.Main:
                    return msDiryCommon;

                case cFile.nFolder.Data:
                    return msDiryCommonData;

                case cFile.nFolder.Data_Cfg:
                    return msDiryCommonDataCfg;

                case cFile.nFolder.Data_Def:
                    return msDiryCommonDataDef;

                case cFile.nFolder.Data_Dic:
                    return msDiryCommonDataDic;

                case cFile.nFolder.Data_Hash:
                    return msDiryCommonDataHash;

                case cFile.nFolder.Data_Idx:
                    return msDiryCommonDataIdx;

                case cFile.nFolder.Data_Mrg:
                    gM.UnexpectedCase("");
                    return "";

                case cFile.nFolder.Data_Mid:
                    return msDiryCommonDataMid;

                case cFile.nFolder.Data_Pic:
                    return msDiryCommonDataPic;

                case cFile.nFolder.Data_Set:
                    return msDiryCommonDataSet;

                case cFile.nFolder.Data_Sty:
                    return msDiryCommonDataSty;

                case cFile.nFolder.Data_Temp:
                    return this.TempDiry();

                case cFile.nFolder.Data_Wav:
                    return msDiryCommonDataWav;

                case cFile.nFolder.Media:
                    return msDiryCommonMedia;

                case cFile.nFolder.Voc:
                    return msDiryCommonVoc;

                case cFile.nFolder.Train:
                    return "";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Only Main, Data_Cfg, Data_Hash and Voc exist, and before V4 they are all "". The
        /// subfolder values lack a trailing separator, unlike Main.
        /// </summary>
        public String DiryCache(cFile.nFolder veFolder)
        {
            switch (veFolder)
            {
                case cFile.nFolder.Main:
                    return msDiryCache;

                case cFile.nFolder.Data_Cfg:
                    return msDiryCacheDataCfg;

                case cFile.nFolder.Data_Hash:
                    return msDiryCacheDataHash;

                case cFile.nFolder.Voc:
                    return msDiryCacheVoc;

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Adds the language folder and a separator to the cache vocabulary folder.
        /// </summary>
        internal String DiryCacheVoc(String vsLanguage)
        {
            return gIO.DiryCombine(msDiryCacheVoc, vsLanguage) + gIO.DirSep;
        }

        /// <summary>
        /// The same dispatch as Diry, but ending at the language-specific vocabulary folder.
        /// </summary>
        internal String DiryVoc(cFile.nLocation veLocation, string vsLanguage, User.cUser vUser = null)
        {
            switch (veLocation)
            {
                case cFile.nLocation.Installed:
                    return this.DiryInstalledVoc(vsLanguage);

                case cFile.nLocation.Common:
                    return this.DiryCommonVoc(vsLanguage);

                case cFile.nLocation.Personal:
                    if (vUser != null)
                    {
                        return vUser.DiryVoc(vsLanguage);
                    }
                    return "";
            }

            gM.UnexpectedCase("");
            return "";
        }

        internal String DiryCommonVoc(string vsLanguage)
        {
            return gIO.DiryCombine(msDiryCommonVoc, vsLanguage) + gIO.DirSep;
        }



        internal String DiryInstalledVoc(String vsLanguage) // Entspricht mIPfad_In_SprachenEigenesUnterverzeichnis
        {
           return gIO.DiryCombine(msDiryInstVoc, vsLanguage) + gIO.DirSep;
        }


        /// <summary>
        /// Builds one word-file path: the installed vocabulary folder, the language folder, then
        /// the base name with the generation's word suffix. V1 has no language folders and is
        /// refused.
        /// </summary>
        internal String PthInstalledVoc(String vsLanguage, String vsFileBase) // Entspricht mIPfad_In_SprachenEigenesUnterverzeichnis
        {
            if (meVersion == gM.nVersion.V1)
            {
                gM.UnexpectedCase("");
                return "";
            }

            return gIO.PthCombine(msDiryInstVoc, vsLanguage, gM.WithSuffixVT(vsFileBase, meVersion));
        }
        
        

        /// <summary>
        /// Case-insensitive; true when the installed and common trees are split.
        /// </summary>
        public bool DirysDiffer(cFile.nFolder veFolder) 
        {
            // Example: V2 gives false for Media, because its common media equals the installed
            // media. An unredirected V4 layout gives true.
            return (this.DiryInstalled(veFolder).ToUpper() != this.DiryCommon(veFolder).ToUpper());            
        }

        // Required by: cRemoteAccount, Session.cAccount (Access Content for any user)
        internal static String RemoteAccountFolder(cFile.nLocation veLocation, cFile.nFolder veFolder)
        {
            // Returns relative folders inside a remote account, using the V6 default names.
            // Example: Common with Data_Cfg gives "Alle\Data\Cfg\", and Personal with Train gives
            // "Training\".
            if (veLocation == cFile.nLocation.Common)
            {
                switch (veFolder)
                {
                    case cFile.nFolder.Data:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep;
                case cFile.nFolder.Data_Cfg:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameCfg() + gIO.DirSep;
                case cFile.nFolder.Data_Def:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameDef() + gIO.DirSep;
                    case cFile.nFolder.Data_Mid:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameMid() + gIO.DirSep;
                case cFile.nFolder.Data_Pic:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNamePic() + gIO.DirSep;
                case cFile.nFolder.Data_Set:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameSet() + gIO.DirSep;
                case cFile.nFolder.Data_Sty:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameSty() + gIO.DirSep;
                case cFile.nFolder.Data_Wav:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameWav() + gIO.DirSep;
                case cFile.nFolder.Media:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameMedia() + gIO.DirSep;
                case cFile.nFolder.Voc:
                        return cInstallInfo.FolderNameCommon() + gIO.DirSep + cInstallInfo.FolderNameVoc() + gIO.DirSep;
                default:
                        gM.UnexpectedCase("");
                        return "";
                }
            }
            else if (veLocation == cFile.nLocation.Personal)
            {
                switch (veFolder)
                {
                    case cFile.nFolder.Data:
                        return cInstallInfo.FolderNameData() + gIO.DirSep;
            case cFile.nFolder.Data_Cfg:
            return cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameCfg() + gIO.DirSep;
            case cFile.nFolder.Data_Def:
            return cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameDef() + gIO.DirSep;
            case cFile.nFolder.Data_Mid:
            return cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameMid() + gIO.DirSep;
            case cFile.nFolder.Data_Pic:
            return cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNamePic() + gIO.DirSep;
            case cFile.nFolder.Data_Set:
            return cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameSet() + gIO.DirSep;
            case cFile.nFolder.Data_Sty:
            return cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameSty() + gIO.DirSep;
            case cFile.nFolder.Data_Wav:
                        return cInstallInfo.FolderNameData() + gIO.DirSep + cInstallInfo.FolderNameWav() + gIO.DirSep;
                    case cFile.nFolder.Media:
                        return cInstallInfo.FolderNameMedia() + gIO.DirSep;
                    case cFile.nFolder.Train:
                        return cInstallInfo.FolderNameTrain() + gIO.DirSep;
                    case cFile.nFolder.Voc:
                        return cInstallInfo.FolderNameVoc() + gIO.DirSep;
                    default:
                        gM.UnexpectedCase("");
                        return "";
                }
            }

            gM.UnexpectedCase("");
            return "";
        }

        internal String DiryInfo_UNUSED(cUI vUI)
        {
            System.Text.StringBuilder lsDiryInfo = new System.Text.StringBuilder();

            lsDiryInfo.Append(gV.Tx(vUI.Res(4911, "Ausführbare Dateien: ~1"), msDiryAppLocal) + "\r\n\r\n");
            lsDiryInfo.Append(gV.Tx(vUI.Res(4912, "Mitgelieferte Dateien: ~1"), msDiryAppRedirected) + "\r\n\r\n");
            lsDiryInfo.Append(gV.Tx(vUI.Res(4913, "Öffentliche Dateien: ~1"), msDiryCommon) + "\r\n\r\n");
            lsDiryInfo.Append(gV.Tx(vUI.Res(4914, "Persönliche Dateien: ~1"), msDiryUser) + "\r\n\r\n");
            lsDiryInfo.Append(gV.Tx(vUI.Res(4915, "Lizenz-Informationen: ~1"), msDiryLicence) + "\r\n\r\n");

            return lsDiryInfo.ToString();
        }


        /// <summary>
        /// Returns the default Program Files folder for a generation. V4 and later read
        /// gM.mAccess.Type, so the global access must already be set.
        /// </summary>
        public static String StandardInstallDiry(gM.nVersion veVersion = gM.nVersion.V6)
        {
            String lsDiryStandard = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            switch (veVersion)
            {
                case gM.nVersion.V1:

                    return gIO.DiryCombine(lsDiryStandard, "Vokabel"); // \Vokabel for Version 1

                case gM.nVersion.V2:

                    return gIO.DiryCombine(lsDiryStandard, "Vokabeltrainer"); // \Vokabeltrainer for Version 2

                case gM.nVersion.V3:

                    return gIO.DiryCombine(lsDiryStandard, "Vokabeltrainer 3"); // \Vokabeltrainer 3 for Version 3

                case gM.nVersion.V4:

                    switch (gM.mAccess.Type)
                    {
                        case Access.cAccess.nType.Full_VerbTables:
                        case Access.cAccess.nType.Full_SchoolGrammars:

                            return gIO.DiryCombine(lsDiryStandard, "Konjugationstrainer"); // \Konjugationstrainer for Version "All"

                        default:

                            return gIO.DiryCombine(lsDiryStandard, "Vokabeltrainer 4"); // \Vokabeltrainer 4 for Version 4
                    }

                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:

                    switch (gM.mAccess.Type)
                    {
                        case Access.cAccess.nType.Full_VerbTables:
                        case Access.cAccess.nType.Full_SchoolGrammars:

                            return gIO.DiryCombine(lsDiryStandard, gV.Tx("Konjugationstrainer ~1", gV.DataStr((Int32)veVersion)));
                            // \Konjugationstrainer \5 for Version 5

                        default:

                            return gIO.DiryCombine(lsDiryStandard, gV.Tx("Vokabeltrainer ~1", gV.DataStr((Int32)veVersion)));
                            // \Vokabeltrainer\5 for Version 5
                    }

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }



        /// <summary>
        /// Checks for the generation's marker file in the installed tree: a strings file for V1 and
        /// V2, the VT1 file list for V3 and V4, and the music file for V5 and V6.
        /// </summary>
        internal bool IsInstallation() // required for cuJob__Browse_Diry  
        {
            switch (meVersion)
            {
                case gM.nVersion.V1:

                    return gIO.FileExists(msDiryInstData, cFile.FileName(meVersion, cFile.nType.Strings_OLD));

                case gM.nVersion.V2:

                    return gIO.FileExists(msDiryInstDataCfg, cFile.FileName(meVersion, cFile.nType.Strings_OLD));

                case gM.nVersion.V3:
                case gM.nVersion.V4:

                    // VT1-file

                    return this.File(cFile.nLocation.Installed, cFile.nType.VT1Files).Exists;

                case gM.nVersion.V5:
                case gM.nVersion.V6:

                    return this.File(cFile.nLocation.Installed, cFile.nType.Music).Exists;

                default:
                    gM.UnexpectedCase("");
                    return this.File(cFile.nLocation.Installed, cFile.nType.Music).Exists;

            }
        }

        /// <summary>
        /// The same test against any folder. Paths come from the folder-name helpers instead of
        /// this object's fields.
        /// </summary>
        internal static bool IsInstallation(gM.nVersion veVersion, string vsTestDiry)
        {
            switch (veVersion)
            {
                case gM.nVersion.V1:

                    return gIO.FileExists(gIO.DiryCombine(vsTestDiry, FolderNameData(veVersion)), cFile.FileName(veVersion, cFile.nType.Strings_OLD));

                case gM.nVersion.V2:

                    return gIO.FileExists(gIO.DiryCombine(vsTestDiry, FolderNameData(veVersion), FolderNameCfg(veVersion)),
                        cFile.FileName(veVersion, cFile.nType.Strings_OLD));

                case gM.nVersion.V3:
                case gM.nVersion.V4:

                    //  VT1-file:

                    return gIO.FileExists(gIO.DiryCombine(vsTestDiry, FolderNameData(veVersion), FolderNameCfg(veVersion)),
                        cFile.FileName(veVersion, cFile.nType.VT1Files));

                case gM.nVersion.V5:
                case gM.nVersion.V6:

                    return gIO.FileExists(gIO.DiryCombine(vsTestDiry, FolderNameData(veVersion), FolderNameDef(veVersion)),
                        cFile.FileName(veVersion, cFile.nType.Music));

                default:
                    gM.UnexpectedCase("");

                    return gIO.FileExists(gIO.DiryCombine(vsTestDiry, FolderNameData(veVersion), FolderNameDef(veVersion)),
                        cFile.FileName(veVersion, cFile.nType.Music));

            }
        }

        

        internal static String FolderNameAppTitleWithoutVersion
        {
            get
            {
                return "Vokabeltrainer";
            }
        }
        /// <summary>
        /// V4 and later read gM.mAccess.Type, so the constructor creates the access object before
        /// calling this.
        /// </summary>
        internal static String FolderNameAppTitle(gM.nVersion veVersion = gM.nVersion.V6)
        {

            switch (veVersion)
            {
                case gM.nVersion.V3:

                    return "Vokabeltrainer 3"; // \Vokabeltrainer 3 for Version 3

                case gM.nVersion.V4:

                    switch (gM.mAccess.Type)
                    {
                        case Access.cAccess.nType.Full_VerbTables:
                        case Access.cAccess.nType.Full_SchoolGrammars:

                            return "Konjugationstrainer"; //  for Version "All"

                        default:

                            return "Vokabeltrainer 4"; // \Vokabeltrainer 4 for Version 4
                    }

                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:

                    switch (gM.mAccess.Type)
                    {
                        case Access.cAccess.nType.Full_VerbTables:
                        case Access.cAccess.nType.Full_SchoolGrammars:

                            return gV.Tx("Konjugationstrainer ~1", gV.DataStr((Int32)veVersion)); // \Konjugationstrainer \5 for Version 5

                        default:

                            return gV.Tx("Vokabeltrainer ~1", gV.DataStr((Int32)veVersion)); // \Vokabeltrainer\5 for Version 5
                    }

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }


        /// <summary>
        /// Like FolderNameAppTitle, but the access type is passed in. From V5 on it is ignored.
        /// </summary>
        internal static String FolderNameRegistry_Mode1(Access.cAccess.nType veAccessType, gM.nVersion veVersion = gM.nVersion.V6)
        {
            // see at Common section

            switch (veVersion)
            {
                case gM.nVersion.V3:

                    return "Vokabeltrainer 3";

                case gM.nVersion.V4:

                    // see at Common section

                    switch (veAccessType)
                    {
                        case Access.cAccess.nType.Full_VerbTables:
                        case Access.cAccess.nType.Full_SchoolGrammars:

                            return "Konjugationstrainer"; // for Version "All"

                        default:

                            return "Vokabeltrainer 4"; // for Version 4
                    }

                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:

                    return gV.Tx("Vokabeltrainer ~1", gV.DataStr((Int32)veVersion)); // for Version 5

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }



        /// <summary>
        /// Only V4 and later have a name here. V1 to V3 report an unexpected case and give "".
        /// </summary>
        internal static String FolderNameRegistry_Mode2(Access.cAccess.nType veAccessType, gM.nVersion veVersion = gM.nVersion.V6)
        {
            // see at Common section

            switch (veVersion)
            {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    gM.UnexpectedCase("");
                    return "";

                default:
                    // The folder number is the version minus 3. Example: V6 gives "Garnenia\N3".
                    return gV.Tx(@"Garnenia\N~1", gV.DataStr((Int32)veVersion - 3)); // Desktop for version 4
            }
        }









        /// <summary>
        /// This and the helpers below return fixed names, V6 by default. For a generation they do
        /// not list, they report an unexpected case and return "".
        /// </summary>
        public static String FolderNameData(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:

                    return "Data";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Only V1 uses a different media folder name.
        /// </summary>
        public static String FolderNameMedia(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V1:
                    return "MultiMed";
			
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Media";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Exists only up to V3.
        /// </summary>
        public static String FolderNameText_OLD(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    return "Texte";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameVoc(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V1:
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Vokabeln";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Starts at V2. V1 has no Cfg level, so IsInstallation looks in the data folder itself for
        /// V1.
        /// </summary>
        internal static String FolderNameCfg(gM.nVersion veVersion = gM.nVersion.V6)
        {

            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Cfg";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameDef(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Def";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameDic(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Dic";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }




        internal static String FolderNameHapi(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Hapi";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Defined from V2 on, although the constructor uses it only for V4 and later.
        /// </summary>
        internal static String FolderNameHash(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Hash";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameMid(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Mid";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameMrg(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Mrg";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        public static String FolderNamePic(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Pic";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNamePicTheo(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Pic-Theo";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameSet(gM.nVersion veVersion = gM.nVersion.V6)
        {
            
            switch (veVersion)
            {

                case gM.nVersion.V2:
                    return "Set";

                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Set";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameSty(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Sty";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        public static String FolderNameWav(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Wav";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameIdx(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Idx";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameTmp(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {

                case gM.nVersion.V2:
                    return "Temp";

                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Temp";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNamePrc_OLD(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    return "Prc";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }


        internal static String FolderNamePrl_OLD(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    return "Prl";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameSma_OLD(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    return "Sma";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameTxI_OLD(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    return "Txl";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameTxE_OLD(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                    return "Txs";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Starts at V3, because V2 has no separate shared tree.
        /// </summary>
        internal static String FolderNameCommon(gM.nVersion veVersion = gM.nVersion.V6)
        {

            switch (veVersion)
            {
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Alle";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameUser(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Anwender";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Only V4 and later have a cache tree.
        /// </summary>
        internal static String FolderNameCache(gM.nVersion veVersion = gM.nVersion.V6)
        {

            switch (veVersion)
            {
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Cache";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        /// <summary>
        /// Returns the same name as FolderNameUser, so the licence and user folders coincide
        /// whenever they share a parent.
        /// </summary>
        internal static String FolderNameLicence(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Anwender";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }

        internal static String FolderNameTrain(gM.nVersion veVersion = gM.nVersion.V6)
        {
            switch (veVersion)
            {
                case gM.nVersion.V2:
                case gM.nVersion.V3:
                case gM.nVersion.V4:
                case gM.nVersion.V5:
                case gM.nVersion.V6:
                case gM.nVersion.V7:
                    return "Training";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }


        /// <summary>
        /// Maps each settings-list type to the file-name prefix of its files. Style files have no
        /// prefix, and ExportSwap maps to "ExportVariant-".
        /// </summary>
        internal static String FilePrefix(Settings.cFileList.nType veType)
        {
            switch (veType)
            {
                case Settings.cFileList.nType.ExportAudio:

                    return "ExportAudio-";

                case Settings.cFileList.nType.ExportPic:

                    return "ExportPic-";

                case Settings.cFileList.nType.ExportMedia:

                    return "ExportMedia-";

                case Settings.cFileList.nType.ExportText:

                    return "ExportText-";

                case Settings.cFileList.nType.ExportVoc:

                    return "ExportVoc-";

                case Settings.cFileList.nType.ExportSwap:

                    return "ExportVariant-";

                case Settings.cFileList.nType.ImportText:

                    return "ImportText-";

                case Settings.cFileList.nType.PrintCard:

                    return "PrintCard-";

                case Settings.cFileList.nType.PrintCross:

                    return "PrintCross-";

                case Settings.cFileList.nType.PrintList:

                    return "PrintList-";

                case Settings.cFileList.nType.PrintSearch:

                    return "PrintSearch-";

                case Settings.cFileList.nType.PrintDoc_Results:

                    return "PrintDocResults-";

                case Settings.cFileList.nType.Style:

                    return "";

                case Settings.cFileList.nType.EditTable:

                    return "EditTable-";

                default:
                    gM.UnexpectedCase("");
                    return "";
            }
        }


        /// <summary>
        /// Creates a cFile bound to this object. Choosing the location is left to cFile.
        /// </summary>
        internal cFile File(cFile.nType veType, User.cUser vUser = null)
        {
            return new cFile(this, veType, vUser);
        }

        /// <summary>
        /// vbCreateDiry is ignored; false is always passed.
        /// </summary>
        internal cFile File(cFile.nLocation veLocation, cFile.nType veType, User.cUser vUser = null, bool vbCreateDiry = false)
        {
            return new cFile(this, veLocation, veType, vUser, false);
        }






        /// <summary>
        /// Collects matching files from the chosen locations in the order of cFile.meLOCATIONS.
        /// Personal is included only when a user is given. Missing folders are skipped.
        /// </summary>
        internal String[] Files(cFile.nType veType, bool vbInstalled, bool vbCommon, bool vbPersonal, User.cUser vUser,
            bool vbSorted, bool vbFileNamesOnly, bool vbIncludePrefix, bool vbRemoveSuffix)
        {
            List<string> lFiles = new List<string>();

            // The folder and the match pattern come from cFile for this generation: the type's
            // file name, then "*", then its suffix.
            cFile.nFolder eFolder = cFile.Folder(meVersion, veType);
            string lsMatch = cFile.FileName(meVersion, veType) + Convert.ToString("*" + cFile.Suffix(meVersion, veType));


            foreach (var ll0 in cFile.meLOCATIONS)
            {
                var lbLocationMatch = false;

                switch (ll0)
                {
                    case cFile.nLocation.Installed:

                        lbLocationMatch = vbInstalled;
                        break;
                    
                    case cFile.nLocation.Common:

                        lbLocationMatch = vbCommon;
                        break;
                    
                    case cFile.nLocation.Personal:

                        lbLocationMatch = vbPersonal && vUser != null;
                        break;
                    
                    default:
                        gM.UnexpectedCase("");
                        break;
                }

                if (lbLocationMatch)
                {

                    var lsDiry = this.Diry(ll0, eFolder, vUser);
                                


                    if (!String.IsNullOrEmpty(lsDiry) && gIO.DiryExists(lsDiry))
                    {
                        var lsPaths = gIO.SecureGetFiles(lsDiry, lsMatch, false);

                        if (lsPaths != null && lsPaths.Length > 0)
                        {

                            for (var i = 0; i < lsPaths.Length; i++)
                            {
                                var lsPath = lsPaths[i];


                                // vbIncludePrefix has an effect only when names alone are
                                // returned, marking which location each name came from.
                                if (vbFileNamesOnly)
                                {
                                    lsPath = gIO.FileOf(lsPath);

                                    if (vbIncludePrefix)
                                    {
                                        lsPath = cFile.Prefix(ll0) + lsPath;
                                    }
                                }

                                // The suffix removed is the file's own, taken from the path, not
                                // the type's suffix.
                                if (vbRemoveSuffix)
                                {
                                    lsPath = gIO.NoExtension(lsPath, gIO.SuffixOfFile(lsPath, true));
                                }

                                lFiles.Add(lsPath);
                            }
                        }
                    }
                }
            }

            if (vbSorted && lFiles.Count > 0)
            {
                // List.Sort uses the default string comparer and mixes the locations. Unsorted
                // output keeps the location order.
                lFiles.Sort();
            }

            return lFiles.ToArray();
        }


        internal bool HasFiles_UNUSED(cFile.nType veType, bool vbInstalled, bool vbCommon, bool vbPersonal, User.cUser vUser)
        {
            var lbHasFiles = false;
            cFile.nFolder eFolder = cFile.Folder(meVersion, veType);
            string lsMatch = cFile.FileName(meVersion, veType) + Convert.ToString("*" + cFile.Suffix(meVersion, veType));


            foreach (var le in cFile.meLOCATIONS)
            {
                var lbLocationMatch = false;

                switch (le)
                {
                    case cFile.nLocation.Installed:

                        lbLocationMatch = vbInstalled;
                        break;
                    
                    case cFile.nLocation.Common:

                        lbLocationMatch = vbCommon;
                        break;
                    
                    case cFile.nLocation.Personal:

                        lbLocationMatch = vbPersonal && vUser != null;
                        break;
                    
                    default:
                        gM.UnexpectedCase("");
                        break;
                }

                if (lbLocationMatch)
                {

                    var lsDiry = this.Diry(le, eFolder, vUser);


                    if (!String.IsNullOrEmpty(lsDiry) && gIO.DiryExists(lsDiry))
                    {

                        var lsaFilePaths = gIO.SecureGetFiles(lsDiry, lsMatch, false);

                        if (lsaFilePaths != null && lsaFilePaths.Length > 0)
                        {
                            lbHasFiles = true;
                            break;
                        }
                    }
                }
            }

            return lbHasFiles;
        }

        /// <summary>
        /// Search order is the common folder, then the skin folder (if set), then the installed
        /// folder. Within each, .jpg, .gif and .bmp are tried, then any extension, then any name
        /// with the same start. Errors give null.
        /// </summary>
        internal System.Drawing.Image LoadImage(cFile.nType veFileType, String vsAddToFileName = "")
        {
            // zuerst im Skin-Ordner nachsehen, wenn Skin definiert. Wenn im Skin nicht zu finden, im Di-ro suchen//

            Image loImage = null;

            try
            {
                var lsPath = "";

                // Three passes: 0 is the common folder, 1 the skin folder, which is skipped when
                // none is set, and 2 the installed folder.
                for (var l = 0; l <= 2; l++)
                {
                    var leSkinLocation = cFile.nLocation.Installed;
                    String lsSkinNameFolder = null;


                    switch (l)
                    {
                        case 0:
                            leSkinLocation = cFile.nLocation.Common;
                            lsSkinNameFolder = "";
                            break;

                        case 1:

                            if (String.IsNullOrEmpty(gM.mAccess.SkinFolder))
                            {
                                continue;
                            }

                            leSkinLocation = cFile.nLocation.Installed;
                            lsSkinNameFolder = gM.mAccess.SkinFolder;
                            break;

                        case 2:

                            leSkinLocation = cFile.nLocation.Installed;
                            lsSkinNameFolder = "";
                            break;

                        default:
                            gM.UnexpectedCase("");
                            continue;
                    }


                    // cFile supplies the folder and base name for the type at each location.
                    // vsAddToFileName is appended to the base.
                    var loFile = this.File(leSkinLocation, veFileType, null, false);



                    String lsSkinDiry;

                    if (String.IsNullOrEmpty(lsSkinNameFolder))
                    {
                        lsSkinDiry = loFile.Diry;
                    }
                    else
                    {
                        lsSkinDiry = gIO.PthCombine(loFile.Diry, lsSkinNameFolder);
                    }


                    // Example: base "Back" with addition "2" tries "Back2.jpg", ".gif" and ".bmp",
                    // then "Back2.*", then "Back2*.*".
                    if (gIO.FileExists(lsSkinDiry, loFile.File + vsAddToFileName + ".jpg"))
                    {
                        lsPath = gIO.PthCombine(lsSkinDiry, loFile.File + vsAddToFileName + ".jpg");
                    }
                    else if (gIO.FileExists(lsSkinDiry, loFile.File + vsAddToFileName + ".gif"))
                    {
                        lsPath = gIO.PthCombine(lsSkinDiry, loFile.File + vsAddToFileName + ".gif");
                    }
                    else if (gIO.FileExists(lsSkinDiry, loFile.File + vsAddToFileName + ".bmp"))
                    {
                        lsPath = gIO.PthCombine(lsSkinDiry, loFile.File + vsAddToFileName + ".bmp");
                    }
                    else if (gIO.FileExists(lsSkinDiry, loFile.File + vsAddToFileName + ".*"))
                    {
                        lsPath = gIO.FirstMatchingPth(lsSkinDiry, loFile.File + vsAddToFileName + ".*");
                    }
                    else
                    {
                        // When this fallback finds nothing, the path has no content and the loop
                        // moves on to the next location.
                        lsPath = gIO.FirstMatchingPth(lsSkinDiry, loFile.File + vsAddToFileName + "*.*");
                    }

                    if (gV.StrHasContent(lsPath))
                    {
                        break;
                    }
                }


                // Image.FromFile keeps the file locked until the image is disposed, and the caller
                // owns the returned image.
                loImage = String.IsNullOrEmpty(lsPath) ? null : Image.FromFile(lsPath);


            }
            catch (Exception xs)
            {
                gM.ErrorMsgDev(xs);
                loImage = null;
            }

            return loImage;
        }




        #region Diry

        /// <summary>
        /// Anything outside the installed and common vocabulary trees counts as personal. Matching
        /// is case-insensitive by prefix.
        /// </summary>
        internal cFile.nLocation LocationOfVocDiry(String vsDiry)
        {
            // Adding the separator lets a path equal to a root match that root as a prefix.
            vsDiry = gIO.WithDirSep(vsDiry);

            // Installed is checked first. In V2 the common vocabulary tree equals the installed
            // one, so the result there is always Installed.
            if (gV.StrBeginsWithB(vsDiry.ToUpper(), msDiryInstVoc.ToUpper()))
            {
                return cFile.nLocation.Installed;
            }
            else if (gV.StrBeginsWithB(vsDiry.ToUpper(), msDiryCommonVoc.ToUpper()))
            {
                return cFile.nLocation.Common;
            }
            else
            {
                return cFile.nLocation.Personal;
            }
        }

        /// <summary>
        /// The installed folder is tested first. When it sits inside the common folder, the
        /// installed location wins.
        /// </summary>
        internal cFile.nLocation LocationOfDiry(String vsDiry, cFile.nFolder veFolder, User.cUser vUser = null, bool vbMayReturnNotFound = false)
        {
            vsDiry = gIO.WithDirSep(vsDiry);

            if (gV.StrBeginsWithB(vsDiry.ToUpper(), this.Diry(cFile.nLocation.Installed, veFolder, null).ToUpper()))
            {
                return cFile.nLocation.Installed;
            }
            else if (gV.StrBeginsWithB(vsDiry.ToUpper(), this.Diry(cFile.nLocation.Common, veFolder, null).ToUpper()))
            {
                return cFile.nLocation.Common;
            }
            else if (vUser != null && gV.StrBeginsWithB(vsDiry.ToUpper(), vUser.Diry(veFolder).ToUpper()))
            {
                return cFile.nLocation.Personal;
            }

            if (vbMayReturnNotFound)
            {
                return cFile.nLocation.NotFound;
            }
            else
            {
                return cFile.nLocation.Personal;
            }
        }

        #endregion Diry








        #region Language

        /// <summary>
        /// Returns the languages a product teaches: one for most products, three for VocTh, and
        /// null for None and for VocMultiple, which is reported as unexpected.
        /// </summary>
        internal static Lang.cIsoLang[] IsoLangOfProduct(cInstallInfo.nProduct veProduct)
        {
            Lang.cIsoLang[] loIsoLangs = null;

            switch (veProduct)
            {
                case cInstallInfo.nProduct.None:
                    return null;

                case cInstallInfo.nProduct.ConjDe:

                    loIsoLangs = new Lang.cIsoLang[1];
                    loIsoLangs[0] = Lang.cIsoLang.German;
                    break;

                case cInstallInfo.nProduct.VocEn:
                case cInstallInfo.nProduct.VocBu:
                case cInstallInfo.nProduct.ConjEn:
                case cInstallInfo.nProduct.PremGruWoEn:

                    loIsoLangs = new Lang.cIsoLang[1];
                    loIsoLangs[0] = Lang.cIsoLang.English;
                    break;

                case cInstallInfo.nProduct.VocFr:
                case cInstallInfo.nProduct.ConjFr:
                case cInstallInfo.nProduct.VocL0FrCouleursA1:
                case cInstallInfo.nProduct.VocL0FrCouleursA2:
                case cInstallInfo.nProduct.PremGruWoFr:
                    loIsoLangs = new[] {Lang.cIsoLang.French};
                    break;

                case cInstallInfo.nProduct.VocGr:
                    loIsoLangs = new[] {Lang.cIsoLang.OldGreek};
                    break;

                case cInstallInfo.nProduct.VocHe:
                    loIsoLangs = new[] {Lang.cIsoLang.OldHebrew};
                    break;

                case cInstallInfo.nProduct.VocIt:
                case cInstallInfo.nProduct.ConjIt:
                case cInstallInfo.nProduct.PremGruWoIt:
                    loIsoLangs = new[] {Lang.cIsoLang.Italian};
                    break;

                case cInstallInfo.nProduct.VocLa_LKG:
                case cInstallInfo.nProduct.ConjLa:
                case cInstallInfo.nProduct.VocLa_VR:
                    loIsoLangs = new[] {Lang.cIsoLang.Latin};
                    break;

                case cInstallInfo.nProduct.VocSp:
                case cInstallInfo.nProduct.ConjSp:
                case cInstallInfo.nProduct.VocL0SpEnVivoA1:
                case cInstallInfo.nProduct.VocL0SpEnVivoA2:
                case cInstallInfo.nProduct.PremGruWoSp:
                    loIsoLangs = new[] {Lang.cIsoLang.Spanish};
                    break;

                case cInstallInfo.nProduct.VocTh:

                    loIsoLangs = new[] {Lang.cIsoLang.OldHebrew, Lang.cIsoLang.OldGreek, Lang.cIsoLang.Latin};
                    break;

                default:
                    gM.UnexpectedCase("");
                    return null;

            }

            return loIsoLangs;
        }

        #endregion Language

#region VF

        /// <summary>
        /// Returns the live list, not a copy. LoadMediaCollsUser swaps in a new list, so a
        /// reference held from before no longer reflects later changes.
        /// </summary>
        internal List<Med.cMediaCollInfo> MediaCollInfos
        {
            get
            {
                return this.mMediaCollInfos;
            }
        }

#endregion VF


#region Vokabeltrainer 2


        /// <summary>
        /// Exposes the flag that the last LoadRedirect pass set.
        /// </summary>
        public bool AreDirysRedirected
        {
            get { return mbDirysRedirected; }
        }


        /// <summary>
        /// Suffix marking demo dictionary files: a hyphen form for V2 and V3, and an underscore
        /// form from V4 on.
        /// </summary>
        public string DicFileDemoSuffix
        {
            get
            {
                switch (meVersion)
                {
                    case gM.nVersion.V2:
                    case gM.nVersion.V3:

                        return "-Demo";

                    case gM.nVersion.V4:
                    case gM.nVersion.V5:
                    case gM.nVersion.V6:
                    case gM.nVersion.V7:

                        return "_Demo";

                    default:
                        gM.UnexpectedCase("");
                        return "";

                }
            }
        }

        #endregion Vokabeltrainer 2

    }
}
