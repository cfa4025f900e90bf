/*
 * Holds the default option values for many windows of the program, with one plain field-holder
 * class per window. Each class's SetPrefs fills its fields with defaults, and the audio classes
 * take part of theirs from a fresh cWavConvertOpt or cWavCutOpt. The convert classes keep
 * activated account names in one NUL-delimited string built by cWinOptConvertAccountBuilder and
 * searched by AccountActivated. The dictionary classes pack folder names and their file lists into
 * a single string, using SOH and NUL separators, that cWinOptDictFolderList edits and
 * cWinOptDictFileList reads back. The UpgradeTo methods set a subset of fields, with the
 * dictionary ones reassigning the values SetPrefs gives them.
 */
using System;
using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.VF;
namespace Vok.Core.Settings
{
	#region Account
	public class cWinOptAccount
	{
		internal bool mbOverwrite;

		public string msLocalGroup;
		public string msRemoteGroup;

		public string msRemoteDiry;

		internal void SetPrefs()
		{
			mbOverwrite = false;
			msLocalGroup = "11100000";
			msRemoteGroup = "11111111";
			msRemoteDiry = "";
		}
	}
	#endregion

	#region AudioConvert
	public class cWinOptAudioConvert
	{
		internal bool mbUseCompressor;
		internal int miCompIntervalMin_ms;
		internal int miCompIntervalMax_ms;
		internal float mfCompThreshold;
		internal float mfCompRatio;

		internal bool mbUseNormalizer;
		internal float mfNormNewRMS;
		internal float mfNormLimitTolerance;
		internal float mfNormLimitMin;

		/// <summary>
		/// Copies the compressor and normalizer defaults from a temporary cWavConvertOpt instead of
		/// repeating the literals, so these window defaults change whenever cWavConvertOpt.SetPrefs
		/// changes; the temporary object is dropped afterwards.
		/// </summary>
		internal void SetPrefs()
		{
			cWavConvertOpt WavConvertOpt = new cWavConvertOpt();
			WavConvertOpt.SetPrefs();
			mbUseCompressor = WavConvertOpt.mbUseCompressor;
			miCompIntervalMin_ms = WavConvertOpt.miCompIntervalMin_ms;
			miCompIntervalMax_ms = WavConvertOpt.miCompIntervalMax_ms;
			mfCompThreshold = WavConvertOpt.mfCompThreshold;
			mfCompRatio = WavConvertOpt.mfCompRatio;
			mbUseNormalizer = WavConvertOpt.mbUseNormalizer;
			mfNormNewRMS = WavConvertOpt.mfNormNewRMS;
			mfNormLimitTolerance = WavConvertOpt.mfNormLimitTolerance;
			mfNormLimitMin = WavConvertOpt.mfNormLimitMin;
		}
	}
	#endregion

	#region AudioCut
	public class cWinOptAudioCut
	{
		public bool mbViewWavBitsInfo;
		public bool mbViewShortcuts;
		public bool mbViewPeak;
		public bool mbViewOscillation;
		public bool mbViewWavBitsOverview;

		internal float mfGateOpenHeight;
		internal int miGateOpenWidth_ms;
		internal int miGateOpenBegin_ms;
		internal int miGateOpenEnd_ms;
		internal float mfGateCloseHeight;
		internal int miGateCloseWidth_ms;
		internal int miGateCloseBegin_ms;
		internal int miGateCloseEnd_ms;

		internal void SetPrefs()
		{
			// The five view flags are fixed here, while all eight gate values are taken from a
			// temporary cWavCutOpt's own defaults.
			cWavCutOpt WavCutOpt = new cWavCutOpt();
			WavCutOpt.SetPrefs();
			mbViewWavBitsInfo = false;
			mbViewShortcuts = true;
			mbViewPeak = false;
			mbViewOscillation = true;
			mbViewWavBitsOverview = true;
			mfGateOpenHeight = WavCutOpt.mfGateOpenHeight;
			miGateOpenWidth_ms = WavCutOpt.miGateOpenWidth_ms;
			miGateOpenBegin_ms = WavCutOpt.miGateOpenBegin_ms;
			miGateOpenEnd_ms = WavCutOpt.miGateOpenEnd_ms;
			mfGateCloseHeight = WavCutOpt.mfGateCloseHeight;
			miGateCloseWidth_ms = WavCutOpt.miGateCloseWidth_ms;
			miGateCloseBegin_ms = WavCutOpt.miGateCloseBegin_ms;
			miGateCloseEnd_ms = WavCutOpt.miGateCloseEnd_ms;
		}
	}
	#endregion

	#region AudioCutOut
	public class cWinOptAudioCutInfo
	{
		public string msDestFile;
		public string msArtist;
		public string msComment;
		public string msCopyright;
		public string msSoftware;

		public bool mbSetFileDate;
		public string msDateTime;

		internal void SetPrefs()
		{
			msDestFile = "";
			msArtist = "";
			msComment = "";
			msCopyright = "";
			msSoftware = "";
			mbSetFileDate = false;
			msDateTime = "";
		}
	}
	#endregion

	#region AudioDatabase
	public class cWinOptAudioDatabase
	{
		public string msIsoLang;
		public string msYear;
		public string msSpeaker;
		public string msSex;
		public string msCopyright;
		public string msAdd1;
		public string msAdd2;
		public string msAdd3;

		public bool mbSaveOldFolderFile;
		internal string msDestDiry_OLD;

		/// <summary>
		/// msIsoLang is not assigned here, so it keeps its previous value, which is null on a new
		/// instance.
		/// </summary>
		internal void SetPrefs()
		{
			msYear = "";
			msSpeaker = "";
			msSex = "";
			msCopyright = "";
			msAdd1 = "";
			msAdd2 = "";
			msAdd3 = "";
			mbSaveOldFolderFile = true;
			msDestDiry_OLD = "";
		}
	}
	#endregion

	#region AudioList
	public class cWinOptAudioList
	{
		#region Data

		#region File
		public string msLang;
		public string msVFile;
		#endregion

		#region Labels
		#region Word lists
		public bool mbWrdLinNormal;
		public bool mbWrdGap;
		public bool mbWrdLinForm;
		public bool mbWrdLinComment;
		public bool mbWrdAddInfo;
		#endregion

		#region Phrase lists
		public bool mbPhrLinNormal;
		public bool mbPhrGap;
		public bool mbPhrLinForm;
		public bool mbPhrLinComment;
		public bool mbPhrAddInfo;
		#endregion

		public bool mbSeparateWrdAndPhr;
		public bool mbSeparateMaleAndFemale;
		#endregion

		#region Content
		public int miWrdsPerList;
		public int miPhrsPerList;
		#endregion

		#region Output
		public bool mbUseAudioLists;
		public bool mbUseAudioPCM;
		public bool mbUseMedCollInstalled;
		public bool mbUseMedCollCommon;
		public bool mbUseMedCollPrivate;
		public bool mbUseDatabase;
		internal string msDatabaseDiry_OLD;
		#endregion
		#endregion

		internal void SetPrefs()
		{
			msLang = "";
			msVFile = "";
			mbWrdLinNormal = true;
			mbWrdGap = true;
			mbWrdLinForm = true;
			mbWrdLinComment = false;
			mbWrdAddInfo = false;
			mbPhrLinNormal = true;
			mbPhrGap = true;
			mbPhrLinForm = true;
			mbPhrLinComment = false;
			mbPhrAddInfo = false;
			mbSeparateWrdAndPhr = true;
			mbSeparateMaleAndFemale = false;
			// Default list sizes: up to 1000 words or 250 phrases per list.
			miWrdsPerList = 1000;
			miPhrsPerList = 250;
			mbUseAudioLists = true;
			mbUseAudioPCM = true;
			mbUseMedCollInstalled = false;
			mbUseMedCollCommon = false;
			mbUseMedCollPrivate = false;
			mbUseDatabase = true;
			msDatabaseDiry_OLD = "";
		}
	}
	#endregion

	#region AudioMain
	public class cWinOptAudioMain
	{
		public bool mbPublic;
		public string msLang;
		public int miFilter;
		public string msServerDiry;

		internal void SetPrefs()
		{
			mbPublic = true;
			msLang = "";
			miFilter = 0;
			msServerDiry = "";
		}
	}
	#endregion

	#region AudioPrint
	public class cWinOptAudioPrint
	{
		public bool mbLandscape;
		public int miNColumns; // 1 .. 4
		public float mfFontSizeTitle; // pt
		public float mfFontSizeText; // pt
		public float mfParAddText; // cm
		public bool mbDrawMarks;

		public void SetPrefs()
		{
			mbLandscape = false;
			// Two columns lies inside the 1 .. 4 range noted on miNColumns.
			miNColumns = 2;
			mfFontSizeTitle = 12;
			mfFontSizeText = 13;
			mfParAddText = (float)0.3;
			mbDrawMarks = true;
		}
	}
	#endregion

	#region Colors
	public class cWinOptColors
	{
		public bool mbShowRGB;
		public bool mbShowHSB;

		public bool mbIgnoreBlack;
		public bool mbSortByHue;
		public bool mbChangeIdenticalColors;

		public bool mbAutoExample;
		public string msCategory;
		public string msTransferFile;

		internal void SetPrefs()
		{
			mbShowRGB = true;
			mbShowHSB = true;
			mbIgnoreBlack = false;
			mbSortByHue = false;
			mbChangeIdenticalColors = false;
			mbAutoExample = true;
			msCategory = "";
			msTransferFile = "";
		}
	}
	#endregion

	#region ConvertV1
	public class cWinOptConvertVT1
	{
		#region Data
		public bool mbPrivate;
		/// <summary>
		/// The arrays are allocated at declaration with fixed lengths (3 and 2), so SetPrefs only
		/// writes their elements; any index past those lengths throws.
		/// </summary>
		public bool[] mbSepAt = new bool[3];

		public bool mbResults;
		public bool mbShowOptions;
		public bool mbNoSepInBrack;
		public bool mbUser;
		public bool mbLearnGiven;
		public bool mbLearnOwn;

		public bool mbPrinter;

		public bool[] mbFolder = new bool[2];
		public bool[] mbFolderMove = new bool[2];

		public short mhLearnHelp;

		public string msDirMain;
		public string msDirVoc;

		public bool mbRemoveOldAudPho;
		#endregion

		#region Methods
		internal void SetPrefs()
		{
			mbPrivate = true;
			mbResults = true;
			mbShowOptions = false;
			mbSepAt[0] = true;
			mbSepAt[1] = true;
			mbSepAt[2] = true;
			mbNoSepInBrack = true;
			mbUser = true;
			mbLearnGiven = false;
			mbLearnOwn = true;
			mbPrinter = true;
			mbFolder[0] = true;
			mbFolder[1] = true;
			mbFolderMove[0] = false;
			mbFolderMove[1] = false;
			mhLearnHelp = 2;
			// Both folders derive from the standard V1 install folder, and msDirVoc appends the V1
			// vocabulary folder name to it.
			msDirMain = cInstallInfo.StandardInstallDiry(gM.nVersion.V1);
			msDirVoc = gIO.DiryCombine(cInstallInfo.StandardInstallDiry(gM.nVersion.V1),
				cInstallInfo.FolderNameVoc(gM.nVersion.V1));
			mbRemoveOldAudPho = true;
		}
		#endregion
	}
	#endregion

	#region ConvertV2
	public class cWinOptConvertVT2
	{
		#region Data
		public bool mbVocPrivateVF;

		public bool mbPublicVF;
		public bool mbPublicMedia;
		public bool mbPublicData;

		public bool mbPrivateVF;
		public bool mbPrivateMedia;
		public bool mbPrivateTraining;
		public bool mbPrivateData;
		public bool mbPrivateText;

		public bool mbRemoveOldAudPhoData;
		public bool mbRemoveOldAudPhoVF;

		public int miPublicMediaAction;
		public int miPrivateMediaAction;

		public string msDirMain;
		public string msDirVoc;

		/// <summary>
		/// Names of activated accounts, each wrapped in '\0' delimiters when set through
		/// SetAccounts; SetPrefs resets it to an empty string.
		/// </summary>
		internal string msAccounts;
		#endregion

		#region Methods
		internal void SetPrefs()
		{
			mbVocPrivateVF = true;
			mbPublicVF = true;
			mbPublicMedia = true;
			mbPublicData = true;
			mbPrivateVF = true;
			mbPrivateMedia = true;
			mbPrivateTraining = true;
			mbPrivateData = true;
			mbPrivateText = true;
			miPublicMediaAction = 1;
			miPrivateMediaAction = 1;
			msDirMain = cInstallInfo.StandardInstallDiry(gM.nVersion.V2);
			msDirVoc = gIO.DiryCombine(cInstallInfo.StandardInstallDiry(gM.nVersion.V2),
				cInstallInfo.FolderNameVoc(gM.nVersion.V2));

			msAccounts = "";

			mbRemoveOldAudPhoData = true;
			mbRemoveOldAudPhoVF = true;
		}

		/// <summary>
		/// After SetAccounts with a builder that received no activated names, msAccounts is the
		/// one-character string "\0", not an empty string.
		/// </summary>
		public bool AnyAccountActivated
		{ get { return gV.StrHasContent(msAccounts); } }

		/// <summary>
		/// Wrapping the name in '\0' on both sides makes the match exact: in "\0user10\0" a search
		/// for user1 looks for "\0user1\0" and fails, while user10 succeeds. string.Contains
		/// compares ordinally, so case must match.
		/// </summary>
		public bool AccountActivated(string vsName)
		{ return msAccounts.Contains("\0" + vsName + "\0"); }

		/// <summary>
		/// Takes a snapshot of the builder's current text; names added to the builder afterwards do
		/// not reach msAccounts.
		/// </summary>
		public void SetAccounts(cWinOptConvertAccountBuilder vBuilder)
		{ msAccounts = vBuilder.Result; }
		#endregion
	}
	#endregion

	#region ConvertV2Helper
	/// <summary>
	/// Produces the delimited format the convert classes search: the constructor writes a leading
	/// '\0' and each activated name is followed by one more. Example: Add("user1", true),
	/// Add("user2", false), Add("user3", true) gives "\0user1\0user3\0". Adding the same name twice
	/// stores it twice, which AccountActivated still reports correctly.
	/// </summary>
	public class cWinOptConvertAccountBuilder
	{
		private System.Text.StringBuilder msbAccounts = new System.Text.StringBuilder();

		public cWinOptConvertAccountBuilder()
		{ msbAccounts.Append('\0'); }

		public void Add(string vsName, bool vbActivated)
		{
			if (vbActivated)
			{
				msbAccounts.Append(vsName);
				msbAccounts.Append('\0');
			}
		}

		internal string Result { get { return msbAccounts.ToString(); } }
	}
	#endregion

	#region ConvertV3
	/// <summary>
	/// Same account scheme as cWinOptConvertVT2, plus an installed category whose transfers are off
	/// by default; all three media actions default to 0.
	/// </summary>
	public class cWinOptConvertVT3
	{
		#region Data
		public bool mbVocPrivateVF;

		public bool mbInstalledVF;
		public bool mbInstalledMedia;
		public bool mbInstalledData;

		public bool mbPublicVF;
		public bool mbPublicMedia;
		public bool mbPublicData;

		public bool mbPrivateVF;
		public bool mbPrivateMedia;
		public bool mbPrivateData;
		public bool mbPrivateTraining;

		public int miInstalledMediaAction;
		public int miPublicMediaAction;
		public int miPrivateMediaAction;

		public string msDirMain;
		public string msDirVoc;

		internal string msAccounts;
		#endregion

		#region Methods
		internal void SetPrefs()
		{
			mbVocPrivateVF = true;

			mbInstalledVF = false;
			mbInstalledMedia = false;
			mbInstalledData = false;

			mbPublicVF = true;
			mbPublicMedia = true;
			mbPublicData = true;

			mbPrivateVF = true;
			mbPrivateMedia = true;
			mbPrivateData = true;
			mbPrivateTraining = true;

			miInstalledMediaAction = 0;
			miPublicMediaAction = 0;
			miPrivateMediaAction = 0;

			msDirMain = cInstallInfo.StandardInstallDiry(gM.nVersion.V3);
			msDirVoc = gIO.DiryCombine(cInstallInfo.StandardInstallDiry(gM.nVersion.V3),
				cInstallInfo.FolderNameVoc(gM.nVersion.V3));

			msAccounts = "";
		}

		public bool AnyAccountActivated
		{ get { return gV.StrHasContent(msAccounts); } }

		public bool AccountActivated(string vsName)
		{ return msAccounts.Contains("\0" + vsName + "\0"); }

		public void SetAccounts(cWinOptConvertAccountBuilder vBuilder)
		{ msAccounts = vBuilder.Result; }
		#endregion
	}
	#endregion

	#region ConvertVX
	/// <summary>
	/// Unlike the VT1 to VT3 classes, the source version is not fixed, so SetPrefs can build
	/// msDirMain and msDirVoc for any version passed to the constructor.
	/// </summary>
	public class cWinOptConvertVTX
	{
		#region Data
		gM.nVersion meV_SOURCE;

		public bool mbVocPrivateVF;

		public bool mbInstalledVF;
		public bool mbInstalledMedia;
		public bool mbInstalledData;

		public bool mbCommonVF;
		public bool mbCommonMedia;
		public bool mbCommonData;

		public bool mbPrivateVF;
		public bool mbPrivateMedia;
		public bool mbPrivateData;
		public bool mbPrivateTraining;

		public int miInstalledMediaAction;
		public int miCommonMediaAction;
		public int miPrivateMediaAction;

		public string msDirMain;
		public string msDirVoc;

		internal string msAccounts;
		#endregion

		#region Constructor
		public cWinOptConvertVTX(gM.nVersion veSourceVersion) { meV_SOURCE = veSourceVersion; }
		#endregion

		#region Methods
		/// <summary>
		/// All categories default to on here, including installed ones, which cWinOptConvertVT3
		/// leaves off.
		/// </summary>
		internal void SetPrefs()
		{
			mbVocPrivateVF = true;

			mbInstalledVF = true;
			mbInstalledMedia = true;
			mbInstalledData = true;

			mbCommonVF = true;
			mbCommonMedia = true;
			mbCommonData = true;

			mbPrivateVF = true;
			mbPrivateMedia = true;
			mbPrivateData = true;
			mbPrivateTraining = true;

			miInstalledMediaAction = 0;
			miCommonMediaAction = 0;
			miPrivateMediaAction = 0;

			msDirMain = cInstallInfo.StandardInstallDiry(meV_SOURCE);
			msDirVoc = gIO.DiryCombine(cInstallInfo.StandardInstallDiry(meV_SOURCE),
				cInstallInfo.FolderNameVoc(meV_SOURCE));

			msAccounts = "";
		}

		public bool AnyAccountActivated
		{ get { return gV.StrHasContent(msAccounts); } }

		public bool AccountActivated(string vsName)
		{ return msAccounts.Contains("\0" + vsName + "\0"); }

		public void SetAccounts(cWinOptConvertAccountBuilder vBuilder)
		{ msAccounts = vBuilder.Result; }
		#endregion
	}
	#endregion

	#region Crossword
	/// <summary>
	/// One instance per train type, fixed at construction, because SetPrefs picks different
	/// defaults for each.
	/// </summary>
	public class cWinOptCrossword
	{
		private gM.nTT meTT; // use nTT, not cCrosswordTyp

		#region common Data
		internal short mhType;
		public bool mbShowMistakes;
		#endregion

		#region Crossword Data 
		public short mhTextPos;
		public short mhTextSize;
		public short mhFontSize;
		#endregion

		#region Construction
		internal cWinOptCrossword(gM.nTT veTT) { meTT = veTT; }

		public gM.nTT TrainType { get { return meTT; } }
		#endregion

		#region Methods
		internal void SetPrefs()
		{
			// Only Search and Cross have defaults; any other train type goes to gM.UnexpectedCase
			// and leaves every field at its previous value.
			switch (meTT)
			{
				case gM.nTT.Search:
					mhType = 2;
					mbShowMistakes = true;
					mhTextPos = 0;
					mhTextSize = 2;
					mhFontSize = 1;
					break;
				case gM.nTT.Cross:
					mhType = 0;
					mbShowMistakes = true;
					mhTextPos = 2;
					// For Cross the text size depends on the current access type: 3 for full verb
					// tables or school grammars, otherwise 2.
					switch (gM.mAccess.Type)
					{
						case cAccess.nType.Full_VerbTables:
						case cAccess.nType.Full_SchoolGrammars:
							mhTextSize = 3;
							break;
						default:
							mhTextSize = 2;
							break;
					}
					mhFontSize = 1;
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
		}
		#endregion
	}
	#endregion

	#region CW_Create resp. cSettingsWinCrosswordBuild
	public class cWinOptCrosswordCreate
	{
		// #Conv2006 13.05.2008 removed
		internal void SetPrefs()
		{ }
	}
	#endregion

	#region CrosswordOLD
	/// <summary>
	/// The two-element arrays hold one value per mode (index 0 and index 1), as the field comments
	/// describe.
	/// </summary>
	internal class cWinOptCrossword_OLD
	{
		#region Data

		#region stored in XML Settings file
		internal bool
			// these may be stored per TT or not:
			mbMaximum,
			mbPortrait,
			mbLandscape,
			mbLine;
		internal short
			// these may be stored per TT or not:
			mhContent,
			mhBlacks,
			mhNumFields,
			mhSearchLetters,
			mhSearchMarks,
			// these are not stored per TT:
			mhHatchLines,
			mhCols,
			mhSearchText;
		internal float
			// these may be stored per TT or not:
			mfWidth,
			mfHeight,
			mfFontSize,
			mfRowDist,
			// these are always stored per TT:
			mfBrdLeft,
			mfBrdRight,
			mfBrdUp,
			mfBrdDown;
		internal string
			// these are not stored per TT:
			msBorderSolid,
			msBorderSoft,
			msHatch;
		internal bool[] // verb tables/adjectives:
			// never saved, the options are not shown on these panels: bLines
			mbOptionsShow = new bool[2],
			mbUseAll = new bool[2],
			// internal per one word mode; internal per all words mode:
			mbFillField = new bool[2];
		internal bool[] // per mode:
			mbCapitals = new bool[2],
			mbReverse = new bool[2],
			mbStyleSens = new bool[2],
			mbAllowTwins = new bool[2],
			mbCutComma = new bool[2];
		internal short[] // per mode:
			mhFieldSizeX = new short[2],
			mhFieldSizeY = new short[2];
		#endregion
		#endregion

		#region Methods

		internal void SetPrefs()
		{
			mbOptionsShow[0] = false;
			mbUseAll[0] = false;
			mbFillField[0] = true;
			mhFieldSizeX[0] = 32;
			mhFieldSizeY[0] = 24;
			mbCapitals[0] = true;
			mbReverse[0] = false;
			mbStyleSens[0] = false;
			mbAllowTwins[0] = false;
			mbCutComma[0] = false;

			mbOptionsShow[1] = false;
			mbUseAll[1] = false;
			mbFillField[1] = true;
			mhFieldSizeX[1] = 32;
			mhFieldSizeY[1] = 24;
			mbCapitals[1] = true;
			mbReverse[1] = false;
			mbStyleSens[1] = false;
			// The two modes receive identical defaults except twins, which are disallowed in mode
			// 0 and allowed in mode 1.
			mbAllowTwins[1] = true;
			mbCutComma[1] = false;

			mhContent = 0;
			mhBlacks = 0;
			mhNumFields = 0;
			mhSearchLetters = 0;
			mhSearchMarks = 0;

			mbMaximum = true;
			mbPortrait = false;
			mbLandscape = true;

			mhHatchLines = 1;
			mhCols = 2;
			mhSearchText = 0;

			mbLine = false;
			mfWidth = (float)15.0;
			mfHeight = (float)25.0;
			mfFontSize = (float)12.0;
			mfRowDist = (float)0.2;

			mfBrdLeft = (float)3.0;
			mfBrdRight = (float)2.0;
			mfBrdUp = (float)2.0;
			mfBrdDown = (float)2.0;

			// These strings join the text gV.CultStr returns for a number with a fixed German
			// label, so their content depends on gV.CultStr.
			msBorderSolid = gV.CultStr(4) + " (mittel)";
			msBorderSoft = gV.CultStr(1) + " (dünn)";
			msHatch = gV.CultStr(1) + " (dünn)";
		}
		#endregion
	}
	#endregion
	#region Edit
	#region Edit
	public class cWinOptEdit
	{
		#region Data
		internal bool
			mbApplyFilter,
			mbEmpty,
			mbWrd1,
			mbVok2_OLD, // [DEPRECATED] since 20.014: 28.03.2008
			mbPhr1,
			mbAdd1,
			mbAdd2_OLD, // [DEPRECATED] since 20.014: 28.03.2008
			mbView1,
			mbView2_OLD, // [DEPRECATED] since 20.014: 28.03.2008
			mbMed1,
			mbMed2_OLD, // [DEPRECATED] since 20.014: 28.03.2008
			mbStudio,
			mbTab,
			mbSearch,
			mbAutoComma,
			mbShowSep;
		internal short
			mhWrdLines,
			mhPhrLines,
			mhAddLines,
			mhTabLines;
		internal float
			mfDisplaySizeFac,
			mfRtfHeightFac;
		#endregion

		#region Methods
		/// <summary>
		/// Copies every field of this class from the matching field of vSource, the _OLD ones
		/// included, so nothing keeps a value from before the call.
		/// </summary>
		public void CopyFrom(cVFUserOptEdit vSource)
		{
			mbApplyFilter = vSource.mbApplyFilter;
			mbEmpty = vSource.mbEmpty;
			mbWrd1 = vSource.mbWrd1;
			mbVok2_OLD = vSource.mbVok2_OLD;
			mbPhr1 = vSource.mbPhr1;
			mbAdd1 = vSource.mbAdd1;
			mbAdd2_OLD = vSource.mbAdd2_OLD;
			mbView1 = vSource.mbView1;
			mbView2_OLD = vSource.mbView2_OLD;
			mbMed1 = vSource.mbMed1;
			mbMed2_OLD = vSource.mbMed2_OLD;
			mbStudio = vSource.mbStudio;
			mbTab = vSource.mbTab;
			mbSearch = vSource.mbSearch;
			mbAutoComma = vSource.mbAutoComma;
			mhWrdLines = vSource.mhWrdLines;
			mhPhrLines = vSource.mhPhrLines;
			mhAddLines = vSource.mhAddLines;
			mhTabLines = vSource.mhTabLines;
			mfDisplaySizeFac = vSource.mfDisplaySizeFac;
			mfRtfHeightFac = vSource.mfRtfHeightFac;
			mbShowSep = vSource.mbShowSep;
		}

		internal void SetPrefs()
		{
			mbApplyFilter = false;
			mbEmpty = false;
			mbWrd1 = true;
			mbVok2_OLD = true;
			mbPhr1 = true;
			mbAdd1 = false;
			mbAdd2_OLD = false;
			mbView1 = true;
			mbView2_OLD = true;
			mbMed1 = false;
			mbMed2_OLD = false;
			mbStudio = true;
			mbTab = false;
			mbSearch = false;
			mbAutoComma = true;
			// Line counts per entry type: 4 for words, 3 for phrases, 5 for additives and 3 for
			// tables.
			mhWrdLines = 4;
			mhPhrLines = 3;
			mhAddLines = 5;
			mhTabLines = 3;
			mfDisplaySizeFac = (float)1.0;
			mfRtfHeightFac = (float)1.0;
			mbShowSep = true;
		}
		#endregion
	}
	#endregion

	#region EditOpt
	public class cWinOptEditOpt
	{
		#region Data

		/// <summary>
		/// Public constants, so other code can use the same values that SetPrefs assigns to
		/// miPasteImageBorderSize and miAutoSaveMinutes.
		/// </summary>
		public const int miPASTE_IMAGE_BORDER_SIZE_DEFAULT = 8;
		public const int miAUTO_SAVE_MINUTES_DEFAULT = 5;

		public bool mbTransferCatRefs, mbUseOfficeAutoCorrects;
		public bool mbPlayBackRecording, mbNoOverWriteCheck, mbShowImmediately;
		public short mhLayoutWrd, mhLayoutPhr;
		internal bool mbInsertFont;
		public bool mbCorrectSGreek, mbCorrectSHebrew, mbCompressSave_OLD; // #Conv2006 13.05.2008
		public bool mbDelEmptyEntries;

		public bool
			mbViewWithInf,
			mbViewWithRigWro,
			mbViewWithPuz;
		public bool
			mbViewWithAutoTextRigPuz,
			mbViewWithMed,
			mbViewWithIpa,
			mbViewRefreshPerm;

		public bool
			mbAdjustPhrYPos; // #2006 FEATURE: 19.01.2010
		public float
			mfExpMin,
			mfExpMax;

		public short
			mhDbgFontSize;

		public int miPasteImageName;
		public bool mbPasteImageCutBorder;
		public int miPasteImageBorderSize;

		// #2006 FEATURE: 11.02.2010
		public bool mbAutoSave;
		public int miAutoSaveMinutes;
		#endregion

		#region Methods
		internal void SetPrefs()
		{
			mbTransferCatRefs = false;
			mbUseOfficeAutoCorrects = true;
			mbPlayBackRecording = true;
			mbNoOverWriteCheck = true;
			mbShowImmediately = true;
			mhLayoutWrd = 0;
			mhLayoutPhr = 1;
			mbInsertFont = false;
			mbCorrectSGreek = true;
			mbCorrectSHebrew = true;
			mbCompressSave_OLD = true; // #Conv2006 13.05.2008
			mbDelEmptyEntries = true; // #2006 FEATURE: 19.01.2010
			mbViewWithInf = false;
			mbViewWithRigWro = false;
			mbViewWithPuz = false;
			mbViewWithAutoTextRigPuz = false;
			mbViewWithMed = true;
			mbViewWithIpa = false;
			mbViewRefreshPerm = false;
			mbAdjustPhrYPos = true;
			// Minimum and maximum both start at 16.0, so the default range holds one value.
			mfExpMin = (float)16.0;
			mfExpMax = (float)16.0;
			mhDbgFontSize = 0;
			miPasteImageName = 1;
			mbPasteImageCutBorder = true;
			miPasteImageBorderSize = miPASTE_IMAGE_BORDER_SIZE_DEFAULT;
			mbAutoSave = true;
			miAutoSaveMinutes = miAUTO_SAVE_MINUTES_DEFAULT;
		}
		#endregion
	}
	#endregion

	#region EditView
	public class cWinOptEditView
	{
		#region Data
		internal bool
			mbFiDbCols; // #Version20013: bFiDbCols is valid for all three entry types (vocables, phrases, additives)

		public bool
			mbResultsValue,
			mbResultsFirstLearned,
			mbResultsLastLearned,
			mbResultsAge,
			mbResultsUnits,
			mbResultsTutBox,
			mbResultsBook;
		#endregion

		#region Methods
		/// <summary>
		/// The order matters: mbFiDbCols must be true before UpgradeTo20019 runs, because that
		/// method copies it into five result columns. In this order Value, Age, Units, TutBox and
		/// Book end up true and both learned dates false; swapped, a new instance would copy false.
		/// </summary>
		internal void SetPrefs()
		{
			mbFiDbCols = true;
			UpgradeTo20019();
		}

		/// <summary>
		/// Sets only the flag; the result columns change only once UpgradeTo20019 runs afterwards.
		/// </summary>
		internal void UpgradeTo20013()
		{ mbFiDbCols = true; }

		/// <summary>
		/// Derives the result-column flags from mbFiDbCols, with the two learned-date columns
		/// always off; when mbFiDbCols is false all seven end up false.
		/// </summary>
		internal void UpgradeTo20019()
		{
			mbResultsValue = mbFiDbCols;
			mbResultsFirstLearned = false;
			mbResultsLastLearned = false;
			mbResultsAge = mbFiDbCols;
			mbResultsUnits = mbFiDbCols;
			mbResultsTutBox = mbFiDbCols;
			mbResultsBook = mbFiDbCols;
		}
		#endregion
	}
	#endregion
	#endregion

	#region Dict
	public class cWinOptDict
	{
		#region Data
		internal bool mbOptions;

		/// <summary>
		/// Both lists are created with the object, but their msList stays null until SetPrefs or
		/// other code assigns it.
		/// </summary>
		public cWinOptDictFolderList mFileSort = new cWinOptDictFolderList();
		public cWinOptDictFolderList mFileSelect = new cWinOptDictFolderList();
		public bool mbTextSource;
		public bool mbShowEnterToVoc;
		#endregion

		#region Methods
		internal void SetPrefs()
		{
			mbOptions = false;
			mbShowEnterToVoc = true;
			// Only the selected folder list is cleared; mFileSort keeps whatever list it already
			// had, or starts empty when it had none.
			mFileSelect.msList = "";
			if (mFileSort.msList == null)
				mFileSort.msList = "";
		}
		#endregion
	}
	#endregion

	#region DictFolderList
	/// <summary>
	/// msList is a run of entries, each an SOH, the uppercased folder name, a NUL, then that
	/// folder's files each ending in NUL. Example: "\x01DE\0a.txt\0b.txt\0\x01FR\0c.txt\0\x01". A
	/// lookup searches for SOH + name + NUL, so an entry can only be found if an SOH comes before
	/// it.
	/// </summary>
	public class cWinOptDictFolderList
	{
		#region Data
		internal static char maFOLDER_SEP = '\x0001'; // Start of Heading (SOH)
		internal static char maFOLDER_END_SEP = '\x0000'; // Null

		internal string msList;
		#endregion

		#region Methods
		internal void AddFolder(string vsFolderName, cWinOptDictFileListBuilder vFileList)
		{
			// Appends without checking for an existing entry, so calling it twice for one folder
			// stores two entries; a null msList is treated as empty by the string concatenation.
			// It supplies the trailing SOH but relies on the text before it ending in one.
			msList += vsFolderName.ToUpper() + maFOLDER_END_SEP + vFileList.Result + maFOLDER_SEP;
		}

		public void ReplaceFolder(string vsFolderName, cWinOptDictFileListBuilder vFileList)
		{
			// Uppercasing first keeps the removal and the new entry under one spelling;
			// RemoveFolder also leaves msList ending in SOH, which gives the appended entry the
			// leading SOH that lookups need.
			vsFolderName = vsFolderName.ToUpper();
			RemoveFolder(vsFolderName);
			AddFolder(vsFolderName, vFileList);
		}

		/// <summary>
		/// Deletes the first entry for the folder, from its SOH up to but not including the next
		/// SOH, or to the end. Example: in "\x01DE\0a\0\x01FR\0b\0\x01", removing "de" finds start
		/// 0 and the next SOH at 6, deletes 6 characters and leaves "\x01FR\0b\0\x01".
		/// </summary>
		internal void RemoveFolder(string vsFolderName)
		{
			System.String
				Section = maFOLDER_SEP + vsFolderName.ToUpper() + maFOLDER_END_SEP;
			int
				start = msList.IndexOf(Section, StringComparison.Ordinal);
			if (start >= 0)
			{
				int
					end = msList.IndexOf(maFOLDER_SEP, start + 1);
				if (end < 0)
					end = msList.Length;

				msList = msList.Remove(start, end - start);
			}
			// Guarantees a trailing SOH even when nothing was removed, e.g. an empty list becomes
			// "\x01", so the next appended entry is findable.
			if (!gV.StrEndsWithB(msList, maFOLDER_SEP))
				msList += maFOLDER_SEP;
		}

		/// <summary>
		/// Returns an empty result (null array) when the folder is missing or its file part is
		/// empty. Otherwise it splits the text between the header and the next SOH on NUL. Because
		/// every file ends in NUL, "a.txt\0b.txt\0" splits into "a.txt", "b.txt" and a trailing
		/// empty string.
		/// </summary>
		internal cWinOptDictFileList FileListOfFolder(string vsFolderName)
		{
			String
				tSection = maFOLDER_SEP + vsFolderName.ToUpper() + maFOLDER_END_SEP;
			int
				start = msList.IndexOf(tSection, StringComparison.Ordinal);
			if (start < 0)
				return new cWinOptDictFileList(null);

			// Skipping the whole header, its terminating NUL included, stops that NUL, which
			// equals the file separator, from producing an empty first element.
			start += tSection.Length;
			int
				end = msList.IndexOf(maFOLDER_SEP, start);
			if (end >= 0 && end > start)
				return new cWinOptDictFileList(msList.Substring(start, end - start).Split(cWinOptDictFileList.maFILE_SEP));
			else
				return new cWinOptDictFileList(null);
		}
		#endregion
	}
	#endregion

	#region DictFileList
	/// <summary>
	/// Read-only view of one folder's file names as produced by FileListOfFolder; a null array
	/// counts as empty.
	/// </summary>
	internal class cWinOptDictFileList
	{
		internal static char maFILE_SEP = '\x0000'; // Null
		internal String[] msFile;

		internal cWinOptDictFileList(String[] vsFile) { msFile = vsFile; }
		
		internal bool IsEmpty { get { return msFile == null || msFile.Length == 0; } }

		internal bool Contains(String vsFile)
		{
			if (IsEmpty)
				return false;
			// File names are compared ordinally while ignoring case, unlike folder names, which
			// are matched after uppercasing.
			foreach (string s in msFile)
				if (String.Compare(s, vsFile, StringComparison.OrdinalIgnoreCase) == 0)
					return true;
			return false;
		}
	}
	#endregion

	#region DictFileListBuilder
	/// <summary>
	/// Collects file names for one folder entry; each name is followed by a NUL, and AddFolder
	/// inserts the text unchanged after the folder header.
	/// </summary>
	public class cWinOptDictFileListBuilder
	{
		#region Data
		private System.Text.StringBuilder msbFiles = new System.Text.StringBuilder();
		#endregion

		#region Methods
		public void Add(string vsFile)
		{ msbFiles.Append(vsFile + cWinOptDictFileList.maFILE_SEP); }

		internal string Result { get { return msbFiles.ToString(); } }
		#endregion
	}
	#endregion

	#region DictOpt
	/// <summary>
	/// The two-element arrays get identical defaults for index 0 and index 1; mFolderFont is
	/// created with the object and SetPrefs leaves it untouched.
	/// </summary>
	public class cWinOptDictOpt
	{
		#region Data
		public bool[] mbMeanSent = new bool[2];
		public short[] mhGroup = new short[2];
		public short[] mhMaxGroup = new short[2];
		public short[] mhMaxSum = new short[2];
		public bool mbAbbrev;
		public bool mbCapitals;
		public bool mbPhraseSingle;
		public bool mbNoTwins;
		public bool mbEnterAdd;
		public bool mbEnterMedRef;
		public bool mbEnterMedFile;
		public bool mbApprox;
		public bool mbMedSymbol;
		public short mhRtfFontSize;
		public short mhMedPlay;
		public int miFocusAfterSearch;
		public bool mbEnterEnglishTo;
		public bool mbEnterRomanceArticles;
		public bool mbEnterGermanArticles;
		public bool mbGuessGapsLang1;
		public bool mbGuessGapsLang2;
		public bool mbEnterPOS;
		public bool mbSepParForSemicolon;
		public bool mbSepParForComma;
		public int miEnterConjPatterns;
		public int miEnterGrammarHints;
		public int miEnterForms;
		public cWinOptDictOptFolderFonts mFolderFont = new cWinOptDictOptFolderFonts();
		#endregion

		#region Methods

		internal void SetPrefs()
		{
			// transcription options
			mbAbbrev = false;
			mbCapitals = true;
			mbMeanSent[0] = true;
			mhGroup[0] = 1;
			mhMaxGroup[0] = 3;
			mhMaxSum[0] = 10;
			mbMeanSent[1] = true;
			mhGroup[1] = 1;
			mhMaxGroup[1] = 3;
			mhMaxSum[1] = 10;
			mbPhraseSingle = false;
			// view options
			mbNoTwins = true; // #2006 FEATURE: 21.06.2008
			mhRtfFontSize = 4;
			// pronounciation
			mbEnterAdd = true;
			mbEnterMedRef = true;
			mbEnterMedFile = false;
			mbApprox = true;
			mbMedSymbol = true; // #2008 FEATURE 15.12.2009
			mhMedPlay = 0; // #2008 FEATURE 15.12.2009
			// focus after search
			miFocusAfterSearch = 0; // #2006 FEATURE: 23.01.2010
			// settings tab
			mbEnterEnglishTo = true;
			mbEnterRomanceArticles = true;
			mbEnterGermanArticles = true;
			mbEnterPOS = true;
			mbGuessGapsLang1 = true;
			mbGuessGapsLang2 = true;
			mbSepParForSemicolon = true;
			mbSepParForComma = false;
			miEnterConjPatterns = 1;
			miEnterGrammarHints = 1;
			miEnterForms = 2;
		}

		/// <summary>
		/// Assigns the same pronunciation defaults SetPrefs gives these four fields and leaves
		/// every other field as it was.
		/// </summary>
		internal void UpgradeTo20021()
		{
			mbEnterAdd = true;
			mbEnterMedRef = true;
			mbEnterMedFile = false;
			mbApprox = true;
		}

		/// <summary>
		/// Assigns the media symbol and play defaults, the same values SetPrefs uses, and touches
		/// nothing else.
		/// </summary>
		internal void UpgradeTo20025()
		{
			mbMedSymbol = true;
			mhMedPlay = 0;
		}
		#endregion
	}
	#endregion
}
