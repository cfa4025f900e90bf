#pragma warning disable VSTHRD001
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.Training;
using Vok.Core.Online.Wiki;
namespace Vok.GUI.Win.Frame
{

    // view class for the application frame
    internal partial class wFrame : Form, IwFrame
    {

        private const cForms.nForm meForm = cForms.nForm.Frame;

        internal Vok.Core.Frame.uFrame mU;

        private bool InstanceFieldsInitialized = false;

        // *** Members ***

        bool mbInitializeDone = false;

        // generic objects for Vok.global procedures	'		            •
        private cSessionWin mSession;



        private cUI mUI;



        private cControlsV7Win mControlsV7;





        private bool mbJustLoaded = false;
        private bool mbActivatedCompleted = false;


        // other constants		       •
        private const int miSTART_WIDTH_px = 1024;
        private const int miSTART_HEIGHT_px = 768;
        private const int miCLIENT_BORDER_px = 0;

        private const int miPNL_FILE_HEIGHT_STANDARD_px = 570;
        private const int miPNL_FILE_HEIGHT_NEW_CONT_MIN_px = 272;
        private IwFrameChild mwChild;


        private Button[] cmdGen;


        private ToolStripMenuItem[] mmuGenSymbol;


        private ToolStripMenuItem[] mmuLoadLast;



        private ToolStripMenuItem[] mmuUrlConfig;



        private ToolStripMenuItem[] mmuImportVT;




        private ToolStripMenuItem[] mmuUserLevelLs;

        private ToolStripMenuItem[] mmuInfoFontMap;



        private cFrameSymbolsWin mSymbolsV7;

        private cFrameSymbolsWin mSymbolsLeft;

        private cFrameSymbolsWin mSymbolsGen;

        private cFrameSymbolsWin mSymbolsRight;


        private cUnitStat mUnitStatV7;

        private System.ComponentModel.BackgroundWorker mbgwWikiRefreshCpM_DEV;

        private cWikiRefreshCpM mWikiRefreshCpM;



        private Rectangle mrecPicTutPicBounds;
        private int miPicTaskHeightWithTutPic;
        private int miPicTaskHeightWithoutTutPic;

        private bool mbPnlFrame7TopIsReduced = false;

        private ToolStripItem[] mmuChild;



        // *** End of Members ***

        // *** For internal use only! ***

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblStatus;
        private Panel pnlFrameS;
        private Timer tmrBlink;
        private MenuStrip mnsMain;
        private ContextMenuStrip cmsVDiry;
        private ToolStripMenuItem cmuVDiryRename;
        private ToolStripMenuItem cmuVDiryDelete;
        private ToolStripSeparator cmuSep11;
        private ToolStripMenuItem cmuVDiryAdd;
        private ContextMenuStrip cmsVFile;
        private ToolStripMenuItem cmuVFileRename;
        private ToolStripMenuItem cmuVFileDelete;
        private ToolStripSeparator cmuSep15;
        private ToolStripMenuItem cmuVFileMove;
        private ToolStripMenuItem cmuVFileMoveFolder;
        private ToolStripMenuItem cmuVFileMovePrivate;
        private ToolStripMenuItem cmuVFileMovePublic;
        private ToolStripMenuItem cmuVFileCopy;
        private ToolStripMenuItem cmuVFileCopyFolder;
        private ToolStripMenuItem cmuVFileCopyPrivate;
        private ToolStripMenuItem cmuVFileCopyPublic;
        private ToolStripMenuItem cmuVFileCopyName;
        private ToolStripSeparator cmuSep17;
        private ToolStripMenuItem cmuVFileInfo;

        private Button cmdUserLevel;
        private Button cmdGenBack;
        private Button cmdGenRefresh;
        private Button cmdGenUpload;
        private Button cmdGenCont;
        private Button cmdGenOK;
        private Button cmdGenStat;
        private Button cmdGenTipp;
        private Button cmdGenTipps;
        private Button cmdGenPrint;
        private Button cmdGenSolve;
        private Button cmdGenInput;
        private Button cmdGenPause;
        private Button cmdEdit;
        private Button cmdCorrect;
        private Button cmdFullScreen;
        private Button cmdDict;
        private Button cmdInfo;
        private Button cmdBook;
        private PictureBox picLogo;
        private Panel pnlTrain;
        private Panel pnlFile;
        private PictureBox picFileDir;
        private VScrollBar vscFileDir;
        private Button cmdGenIpaAN;
        private Button cmdGenIpaQU;
        private Button cmdGenTextAN;
        private Button cmdGenTextQU;
        private PictureBox picTutPic;
        private Label lblOrderFullVersion;
        private Button cmdTestWiki;
        private Panel pnlClient;
        private PictureBox pnlFrameSW;
        private PictureBox pnlFrameSE;
        private PictureBox pnlFrameNW;
        private PictureBox pnlFrameNE;
        private PictureBox pnlFrameN;
        private Panel pnlBottom;
        private PictureBox picTask;
        private Button cmdSaveVF2Xml;
        private PictureBox picTaskNewCont;
        private Button cmdGenTranslation;
        private VScrollBar vscTask;


        private Button cmdGenTrazFullScreen;






        private Panel pnlFrame7Left;
        private Panel pnlFrame7Top;
        private ToolStrip tlsTop;
        private ToolStripButton tsbBack;
        private ToolStripSeparator tssLang;
        private ToolStripButton tsbLang;
        private ToolStripSeparator tssTrainType;
        private ToolStripButton tsbTrainType;
        private ToolStripLabel tslTitle;
        private ToolStripSplitButton tsbUser;
        private ToolStripMenuItem tsmChangeUser;
        private Label lblOrderFullVersion7;
        private Panel pnlFrame7TopLeft;
        private PictureBox picLogo7;
        private PictureBox picNavDictionary;
        private PictureBox picNavSettings;
        private PictureBox picNavPrint;
        private PictureBox picNavCorrect;
        private PictureBox picNavBookmark;
        private ToolStripButton tsbFile;
        private ToolStripMenuItem tsmSaveAndExit;
        private Panel pnlInfo;
        private Label lblImgInfoCapt_1;
        private Label lblImgInfoCapt_5;
        private Label lblImgInfoCapt_4;
        private Label lblImgInfoCapt_3;
        private Label lblImgInfoCapt_2;
        private Label lblImgInfoCapt_0;
        private Label lblInfo_5;
        private Label lblInfo_0;
        private Label lblInfo_4;
        private Label lblInfo_2;
        private Label lblInfo_1;
        private Label lblInfo_3;
        private Timer tmrExit;
        private PictureBox picNavPause;
        private PictureBox picNavIpaAN;
        private PictureBox picNavIpaQU;
        private PictureBox picNavTextAN;
        private PictureBox picNavTextQU;
        private ToolStripMenuItem mmuFile;
        private ToolStripMenuItem mmuFileNew;
        private ToolStripMenuItem mmuFileNewCopy;
        private ToolStripMenuItem mmuLoad;
        private ToolStripMenuItem mmuClose;
        private ToolStripSeparator mmuSepSaveAs;
        private ToolStripMenuItem mmuSaveAs;
        private ToolStripSeparator mmuSepPrint;
        private ToolStripMenuItem mmuPrint;
        private ToolStripMenuItem mmuPrintCards;
        private ToolStripMenuItem mmuPrintList;
        private ToolStripSeparator mmuSepImportExport;
        private ToolStripMenuItem mmuDownload;
        private ToolStripMenuItem mmuImport;
        private ToolStripMenuItem mmuImportWeb;
        private ToolStripMenuItem mmuImportPremium;
        private ToolStripMenuItem mmuImportExtract;
        private ToolStripSeparator mmuSepImportWeb;
        private ToolStripMenuItem mmuImportVT_1;
        private ToolStripMenuItem mmuImportVT_2;
        private ToolStripMenuItem mmuImportVT_3;
        private ToolStripMenuItem mmuImportVT_4;
        private ToolStripMenuItem mmuImportVT_5;
        private ToolStripMenuItem mmuImportVT_6;
        private ToolStripMenuItem mmuAdopt;
        private ToolStripSeparator mmuSepImportTextFile;
        private ToolStripMenuItem mmuImportTextFile;
        private ToolStripMenuItem mmuExport;
        private ToolStripMenuItem mmuSmartAudio;
        private ToolStripMenuItem mmuSmartMobile;
        private ToolStripMenuItem mmuExportVF;
        private ToolStripMenuItem mmuExportTextFile;
        private ToolStripMenuItem mmuCompileMedia;
        private ToolStripMenuItem mmuExportSwap;
        private ToolStripSeparator mmuSepEnd;
        private ToolStripMenuItem mmuExit;
        private ToolStripSeparator mmuSepLoadLast;
        private ToolStripMenuItem mmuLoadLast_0;
        private ToolStripMenuItem mmuEdit;
        private ToolStripMenuItem mmuEditVoc;
        private ToolStripMenuItem mmuEditMedia;
        private ToolStripMenuItem mmuEditStyle;
        private ToolStripMenuItem mmuEditFileInfo;
        private ToolStripSeparator mmuSepEditMediaColls;
        private ToolStripMenuItem mmuEditCreateMedColls;
        private ToolStripMenuItem mmuEditMediaColls;
        private ToolStripMenuItem mmuEditGrammarInfo;
        private ToolStripMenuItem mmuUnit;
        private ToolStripMenuItem mmuUnitStart;
        private ToolStripMenuItem mmuUnitStartView;
        private ToolStripMenuItem mmuUnitStartSuper;
        private ToolStripMenuItem mmuUnitStartType;
        private ToolStripSeparator mmuSepUnitStart1;
        private ToolStripMenuItem mmuUnitStartTrain;
        private ToolStripMenuItem mmuUnitStartConnect;
        private ToolStripMenuItem mmuUnitStartDictation;
        private ToolStripMenuItem mmuUnitStartMChoice;
        private ToolStripMenuItem mmuUnitStartSpeak;
        private ToolStripSeparator mmuSepUnitStart2;
        private ToolStripMenuItem mmuUnitStartMemo;
        private ToolStripMenuItem mmuUnitStartSearch;
        private ToolStripMenuItem mmuUnitStartCross;
        private ToolStripMenuItem mmuUnitStartTraz;
        private ToolStripMenuItem mmuUnitStartTrazTrain;
        private ToolStripMenuItem mmuUnitStartTrazConnect;
        private ToolStripMenuItem mmuUnitStartTrazDictation;
        private ToolStripMenuItem mmuUnitStartTrazMChoice;
        private ToolStripMenuItem mmuUnitContinue;
        private ToolStripSeparator mmuSepTut;
        private ToolStripMenuItem mmuTutNew;
        private ToolStripMenuItem mmuTutUnit;
        private ToolStripSeparator mmuSepTutGiveUp;
        private ToolStripMenuItem mmuTutGiveUp;
        private ToolStripMenuItem mmuSettings;
        private ToolStripMenuItem mmuSettingsOptions;
        private ToolStripMenuItem mmuSettingsPrinter;
        private ToolStripSeparator mmuSepSettingsOutput;
        private ToolStripMenuItem mmuSettingsOutput;
        private ToolStripMenuItem mmuSettingsTemplates;
        private ToolStripSeparator mmuSepSettingsSys;
        private ToolStripMenuItem mmuSettingsSysLearn;
        private ToolStripMenuItem mmuSettingsSysTut;
        private ToolStripSeparator mmuSepSettingsColors;
        private ToolStripMenuItem mmuSettingsColors;
        private ToolStripSeparator mmuSepSettingsStatus;
        private ToolStripMenuItem mmuSettingsNewCont;
        private ToolStripMenuItem mmuSettingsStatus;
        private ToolStripMenuItem mmuSettingsUpgradeToV7;
        private ToolStripMenuItem mmuUser;
        private ToolStripMenuItem mmuUserSettings;
        private ToolStripMenuItem mmuUserLevel;
        private ToolStripMenuItem mmuUserLevelL_0;
        private ToolStripMenuItem mmuUserLevelL_1;
        private ToolStripMenuItem mmuUserLevelL_2;
        private ToolStripMenuItem mmuUserLevelL_3;
        private ToolStripSeparator mmuSepUserInfo;
        private ToolStripMenuItem mmuUserInfo;
        private ToolStripMenuItem mmuUserHallOfFame;
        private ToolStripSeparator mmuSepUserAccount;
        private ToolStripMenuItem mmuUserAccount;
        private ToolStripMenuItem mmuUserDirys;
        private ToolStripSeparator mmuSepUserNetLicence;
        private ToolStripMenuItem mmuUserNetLicence;
        private ToolStripSeparator mmuSepClearResults;
        private ToolStripMenuItem mmuUserClearResults;
        private ToolStripSeparator mmuSepChangeUser;
        private ToolStripMenuItem mmuChangeUser;
        private ToolStripMenuItem mmuExtra;
        private ToolStripMenuItem mmuExtraDict;
        private ToolStripMenuItem mmuOnline;
        private ToolStripMenuItem mmuOnlineUpdateCheck;
        private ToolStripMenuItem mmuOnlineUpdateHistory;
        private ToolStripSeparator mmuSepOnlineInternet;
        private ToolStripMenuItem mmuOnlineInternet;
        private ToolStripMenuItem mmuOnlineForum;
        private ToolStripSeparator mmuSepOnlineOrder;
        private ToolStripMenuItem mmuOnlineOrderFull;
        private ToolStripMenuItem mmuOnlineOrderFullPublisher;
        private ToolStripMenuItem mmuOnlineOrderFullDeveloper;
        private ToolStripMenuItem mmuOnlineOrderDemo;
        private ToolStripMenuItem mmuOnlineOrderDemoDeveloper;
        private ToolStripMenuItem mmuOnlineOrderDemoPublisher;
        private ToolStripMenuItem mmuOnlineOrderTest;
        private ToolStripMenuItem mmuOnlineOrderCoBi;
        private ToolStripMenuItem mmuOnlineDownloadProfessional;
        private ToolStripMenuItem mmuOnlineDownloadContent;
        private ToolStripSeparator mmuSepUrlConfig;
        private ToolStripMenuItem mmuUrlConfig_0;
        private ToolStripMenuItem mmuSymbol;
        private ToolStripMenuItem mmuSymbolInfo;
        private ToolStripMenuItem mmuSymbolDict;
        private ToolStripMenuItem mmuSymbolCorrect;
        private ToolStripMenuItem mmuSymbolEdit;
        private ToolStripSeparator mmuSepSymbol1;
        private ToolStripMenuItem mmuSymbolBack;
        private ToolStripMenuItem mmuSymbolPause;
        private ToolStripMenuItem mmuSymbolIpaQU;
        private ToolStripMenuItem mmuSymbolTextQU;
        private ToolStripMenuItem mmuSymbolTextAN;
        private ToolStripMenuItem mmuSymbolIpaAN;
        private ToolStripMenuItem mmuSymbolInput;
        private ToolStripMenuItem mmuSymbolTranslation;
        private ToolStripMenuItem mmuSymbolStat;
        private ToolStripMenuItem mmuSymbolTrazFullScreen;
        private ToolStripMenuItem mmuSymbolPrint;
        private ToolStripMenuItem mmuSymbolSolve;
        private ToolStripMenuItem mmuSymbolTipps;
        private ToolStripMenuItem mmuSymbolTipp;
        private ToolStripMenuItem mmuSymbolOK;
        private ToolStripMenuItem mmuSymbolCont;
        private ToolStripMenuItem mmuSymbolUpload;
        private ToolStripMenuItem mmuSymbolRefresh;
        private ToolStripSeparator mmuSepSymbol2;
        private ToolStripMenuItem mmuSymbolBook;
        private ToolStripMenuItem mmuSymbolFullScreen;
        private ToolStripMenuItem mmuSymbolUserLevel;
        private ToolStripMenuItem mmuInfo;
        private ToolStripMenuItem mmuHelpHint;
        private ToolStripMenuItem mmuHelpContext;
        private ToolStripMenuItem mmuHelpContents;
        private ToolStripMenuItem mmuHelpIndex;
        private ToolStripMenuItem mmuHelpGlossary;
        private ToolStripSeparator mmuSepInfoVF;
        private ToolStripMenuItem mmuInfoVF;
        private ToolStripMenuItem mmuInfoAbbrev;
        private ToolStripMenuItem mmuInfoMusic;
        private ToolStripSeparator mmuSepInfoSoftware;
        private ToolStripMenuItem mmuInfoSoftware;
        private ToolStripMenuItem mmuInfoCredits;
        private ToolStripSeparator mmuSepInfoFontMap;
        private ToolStripMenuItem mmuInfoFontMap_0;
        private ToolStripMenuItem mmuTools;
        private ToolStripMenuItem mmuToolsExportToExcel;
        private ToolStripMenuItem mmuToolsImportFromExcel;
        private ToolStripMenuItem mmuToolsExportToXml;
        private ToolStripMenuItem mmuToolsImportFromXml;
        private ToolStripSeparator mmuSepToolsCreateDownload;
        private ToolStripMenuItem mmuToolsCreateDownload;
        private ToolStripSeparator mmuSepToolsAudioMain;
        private ToolStripMenuItem mmuToolsAudioMain;
        private ToolStripSeparator mmuSepToolsImportUI;
        private ToolStripMenuItem mmuToolsImportUI;
        private ToolStripSeparator mmuSepToolsUrlConfigs;
        private ToolStripMenuItem mmuToolsInstallShieldScripts;
        private ToolStripMenuItem mmuToolsUrlConfigs;
        private ToolStripSeparator mmuSepToolsDev;
        private ToolStripMenuItem mmuToolsOnline;
        private ToolStripMenuItem mmuToolsCreateUpdateInfo;
        private ToolStripMenuItem mmuToolsRefreshWikiCpM;
        private ToolStripMenuItem mmuToolsCreateHelp;
        private ToolStripMenuItem mmuToolsStatsAndLists;
        private ToolStripMenuItem mmuToolsSaveVFList;
        private ToolStripMenuItem mmuToolsMedOverview;
        private ToolStripMenuItem mmuToolsSetupStats;
        private ToolStripSeparator mmuSepToolsStats;
        private ToolStripMenuItem mmuToolsCountPhr;
        private ToolStripMenuItem mmuToolsHapiStat;
        private ToolStripMenuItem mmuToolsCreateVF;
        private ToolStripMenuItem mmuToolsCreateDemo;
        private ToolStripMenuItem mmuToolsCreateLVX;
        private ToolStripSeparator mmuSepToolsCreate;
        private ToolStripMenuItem mmuToolsCreateLemmaLists;
        private ToolStripMenuItem mmuToolsCreateFreqCols;
        private ToolStripMenuItem mmuToolsCreateTopicCol;
        private ToolStripSeparator mmuSepToolsGruWoSents;
        private ToolStripMenuItem mmuToolsGruWoSents;
        private ToolStripMenuItem mmuToolsGruWoSentsTransfer;
        private ToolStripSeparator mmuSepToolsEText;
        private ToolStripMenuItem mmuToolsEText;
        private ToolStripMenuItem mmuToolsAML;
        private ToolStripMenuItem mmuToolsDecaleon;
        private ToolStripSeparator mmuSepToolsRefreshVF;
        private ToolStripMenuItem mmuToolsRefreshInstalledVFs;
        private ToolStripMenuItem mmuToolsRefreshCommonVFs;
        private ToolStripMenuItem mmuToolsRefreshPersonalVFs;

        private ToolStripMenuItem mmuToolsCreateMedColl;
        private ToolStripMenuItem mmuToolsConvertBwMedColls;
        private ToolStripMenuItem mmuToolsConvertMedRefsToUnicode;
        private ToolStripMenuItem mmuToolsAudioList;



        private ToolStripSeparator mmuSepToolsCreateMedCollPic;
        private ToolStripMenuItem mmuToolsClipArtCreate;
        private ToolStripMenuItem mmuToolsClipArtExtract;
        private ToolStripSeparator mmuSepToolsCreateMedCollPho;
        private ToolStripMenuItem mmuToolsExistingIpa;
        private ToolStripMenuItem mmuToolsMissingIpa;
        private ToolStripMenuItem mmuToolsAddIpa;
        private ToolStripSeparator mmuSepToolsCreateGrammarInfoList;
        private ToolStripMenuItem mmuToolsCreateGrammarInfoList;
        private ToolStripMenuItem mmuToolsTest;
        private ToolStripMenuItem mmuToolsTestHapiFromIpa;
        private ToolStripMenuItem mmuToolsTestPrintDoc;
        private ToolStripMenuItem mmuToolsTestOnTheFly;
        private ToolStripMenuItem mmuToolsTestCourse;



        // *** End of For internal use only! ***
    }
}
#pragma warning restore VSTHRD001
