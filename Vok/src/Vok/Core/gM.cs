/*
 * Holds the program-wide state and lookup tables: compile-time switches and version constants, the
 * shared service objects, the enums used across the program, DPI scaling, error and log output,
 * checks that turn stored numbers into enum values, and the file extension for each file-format
 * version. Initialize must run first. It stores the four platform objects passed in, then creates
 * the language, character-set, media, install, licence, phonetic, MP3 and URL services in a fixed
 * order, and later steps use objects made by earlier ones. GetPaintEventInfo records screen size
 * and DPI once, and Rx and Ry read those factors to scale design units. ErrorMsg shows its box
 * through the OS object that Initialize stores, and UserInterface builds one cUI per language and
 * reuses it.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vok.Core.Med.Wav;
using Vok.Core.Med;
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.Access;
using Vok.Core.User;
using Vok.Core.VP;
using Vok.Core.UI;
using Vok.Core.Training.Hapi;
using Vok.Core.VEntry;
using Vok.Core.Med.Pic;
using Vok.Core.Online;
using Vok.Core.VEntry.Sty;

namespace Vok.Core
{
	/// <summary>
	/// Static only, so every field is shared across the process. The service fields stay null and
	/// the screen fields zero until Initialize and GetPaintEventInfo fill them.
	/// </summary>
	public static class gM // global magic

	{
		public const bool mbCMONO = false;
		public const bool mbCHAPI = true;

		public const bool mbCDEV        = false;
		internal const cAccessConstructor.nToolsLevel meV4_SET_TOOLS_LEVEL = cAccessConstructor.nToolsLevel.T0_None;
		
		public const nVersion meCUR_VERSION = nVersion.V6;
		public const int miCUR_VERSION = 40143;
		public const string msCUR_VERSION_REV = "";

		internal const string msVERSION_DATE = "07.06.2019";

		public const bool mbWRITE_LOG = false;

		public const bool mbVOKIPEDIA_AUTO_UPLOAD = false; // Achtung: "false" für Updates, sonst wird Vok zugleich auch in Vokipedia hochgeladen.
		
		internal const int miVERSION_ADD_V5 = 10000;
		internal const int miVERSION_ADD_V6 = 20000;
		internal const int miVERSION_ADD_V7 = 30000;
		
		internal const nVersion meCODE_MIN_VERSION         = nVersion.V4;
		internal const nVersion meUPDATE_MAX_VERSION_LKG   = nVersion.V7;
		internal const nVersion meUPDATE_MAX_VERSION_THEO  = nVersion.V7;
		internal const nVersion meWEB_MAX_VERSION_LKG      = nVersion.V7; 
		internal const nVersion meWEB_MAX_VERSION_THEO     = nVersion.V6; 
		internal const nPublisher meV4_SET_PUBLISHER = nPublisher.VR;
		internal const cAccess.nType meV4_SET_ACCESS_TYPE = cAccess.nType.Full_; 
		internal const cLimits.nProduct meV4_SET_TEST_PRODUCT = cLimits.nProduct.None;
		
		internal const double mdUPDATE_CHECK_INTERVAL_d = 0.1;
		public const cShow.nLevel meDEFAULT_PROGRAM_LEVEL = cShow.nLevel.L3;
		internal const cShow.nLevel meCONVERT_PROGRAM_LEVEL = cShow.nLevel.L3;
		
		internal const string msPUBLISHER_FOLDER = "Wellerel";
	
		internal const string msCOPYRIGHT_HOLDER_GALVAZO = "JalbeTec Cyvotor";
		internal const string msCOPYRIGHT_HOLDER_GALVAZO_PLACE = "JalbeTec Cyvotor, Speyer";
		internal const string msCOPYRIGHT_HOLDER_WELDABEX = "WELDABEX GmbH";
		internal const string msCOPYRIGHT_HOLDER_WELDABEX_STUTTGART = "WELDABEX GmbH, Beispielweg 1, 12345 Beispielstadt";
		internal const string msCOPYRIGHT_HOLDER_JALRITRO = "Jalritro & Garrovo GmbH & Co. KG";
		internal const string msCOPYRIGHT_HOLDER_JALRITRO_PLACE = "Jalritro & Garrovo GmbH & Co. KG, Göttingen";
		internal const string msCOPYRIGHT_HOLDER_BELLELOR = "R. Bellelor Verlag";
		internal const string msCOPYRIGHT_HOLDER_BELLELOR_PLACE = "R. Bellelor Verlag, Wuppertal";
		internal const string msCOPYRIGHT_HOLDER_ELT_WELLEREL_MUNICH = "Wellerel ELT GmbH, München";
	
		public const bool mbEXCLUDE_USERINTERFACE_SPA = true;

		public const bool mbSHOW_UNFINISHED = false;

		public const bool mbCDEV_SHOW_CHEAT = false;
		public const bool mbCDEV_FIND_COLOR_ERRORS = false;
		internal const bool mbCDEV_VIEW_VOC_ID = false;
		internal const bool mbCDEV_SHOW_FRM_OUTPUT = false;
		public const bool mbCDEV_EMULATE_WEB_ACCESS = false;
		public const bool mbCDEV_TEST_UPDATES = false;
		internal const bool mbCDEV_VIEW_AUDIO_FILES = false;
		internal const bool mbCDEV_MARK_GAPS_IN_VIEW = false;
		internal const bool mbCDEV_PRINT_MEDIA_LIST = false;
		internal const bool mbCDEV_CROSSWORD_REMOVE_ENTRIES_WITH_SPACES = false;
		internal const bool mbCDEV_CROSSWORD_TEST_ALGORITHM = false;
		internal const bool mbCDEV_DICT_DISPLAY_IN_MED_SHOW = false;

		public const bool mbFILTER_LEAVE_SPACE_FOR_FILTER_AND_LEVELS = false; // Bei Filter-und-Level-Spalten Platz für "Abkoppeln" lassen?
		internal const bool mbCDEV_TEST_SORT_RESULTS = false;
		internal const bool mbCDEV_CREATING_SCREENSHOTS = false;

		internal const bool mbCERR = true;
		
		public const bool mbLOAD_VT2 = true;
		internal const bool mbUSE_HAPI_FROM_FILE = true; // (Aus Datei, sonst kompilierte RC-Datei)
		// Wegen Unicode zur Anzeige TextRenderer.DrawText statt Graphics.DrawString benutzen...
		internal const bool mbTEXT_RENDERER_MANUAL = true;

		/// <summary>
		/// Set only by Initialize and read through the OS, AudioVideo, Data and Skin properties;
		/// they are null until Initialize runs.
		/// </summary>
		private static cOS mOS = null;
		private static cAudioVideo mAudioVideo = null;
		private static cData mData = null;
		private static cSkin mSkin = null;
		
		/// <summary>
		/// Created in Initialize; LogLine reads its log path, so logging before Initialize has no
		/// file to write to.
		/// </summary>
		public static cInstallInfo mInstallInfo = null;
		public static cAccess mAccess = null;
		internal static cLicence mLicence = null;

		public static cCharSets mCharSets = null;
		public static cLangInfos mLangInfos = null;
		
		/// <summary>
		/// Initialize creates two separate manager instances; nothing here shares state between
		/// them.
		/// </summary>
		internal static cMediaCollManager mMediaCollManager = null;
		internal static cMediaCollManager mMediaCollManagerMusic = null;
		public static cPicColls mPicColls = null;
		
		public static cIpa mIpa = null;
		internal static cMP3 mMP3;
		
		public static cUrlConfig mUrlConfig = null;
		public static cHapi mHapi = null;
		
		public static cFontSizes mFontSizes = null;

		public static cSpellWrong mSpellWrong = null;
		
		/// <summary>
		/// Cache of user interfaces, one per language, filled and searched by UserInterface; it
		/// starts empty.
		/// </summary>
		private static List<cUI> mUserInterfaces = new List<cUI>();
		
		internal static nVersion meCODE_FOLDER_VERSION_DEV = nVersion.V7;
		
		public const int miLANG_COUNT = 2;

		/// <summary>
		/// Initialize fills slot i with the entry for (nMTView)i, so an nMTView value can index
		/// this array; miMED_TYPE_VIEW_COUNT is 6 to match.
		/// </summary>
		public static cMedType[] mMedType = new cMedType[6];	// Audio, Bild, Video, Text, Phonetik (Hapi), Phonetik (IPA)
		
		internal const bool mbALLOW_NETWORK_APP_DIRY = true;

		/// <summary>
		/// Five slots, one per nAddType value from 0 to 4, filled in Initialize.
		/// </summary>
		internal static cAddType[] mAddType = new cAddType[5];
		
		/// <summary>
		/// ExitProgram sets this before Environment.Exit is called, so handlers that still run
		/// while the process exits can test it.
		/// </summary>
		public static bool mbClosingApplication = false;
		
		/// <summary>
		/// Zero until GetPaintEventInfo succeeds; Rx and Ry compare their DPI argument with this
		/// value to decide whether to use the cached factor.
		/// </summary>
		public static float mfCUR_DPI_X = 0;
		public static float mfCUR_DPI_Y = 0;
		/// <summary>
		/// Start at 1 so scaling leaves design units unchanged before GetPaintEventInfo has run or
		/// after it failed.
		/// </summary>
		public static float mfCUR_DPI_FAC_X = 1;
		public static float mfCUR_DPI_FAC_Y = 1;
		/// <summary>
		/// Working area in 96-dpi units, not pixels. Zero means no result has been stored yet, and
		/// GetPaintEventInfo uses that as its marker to run again.
		/// </summary>
		public static int miEFFECTIVE_SCREEN_WIDTH  = 0;
		public static int miEFFECTIVE_SCREEN_HEIGHT = 0;
		internal static int miPRIMARY_SCREEN_WIDTH  = 0;
		internal static int miPRIMARY_SCREEN_HEIGHT = 0;

		public static InterpolationMode meDRAW_IMAGE_INTERPOLATION_MODE = InterpolationMode.HighQualityBicubic;

		public static string msEMULATE_WEB_ACCESS_DIRY_DEV = null;

		public const GraphicsUnit meGraphicsUnitControl = GraphicsUnit.Point;
		public const GraphicsUnit meGraphicsUnitPaint = GraphicsUnit.Point;

		public const bool mbSTATUS_BETW_PIC_LR = true;
		
		/// <summary>
		/// Rx, Ry and GetPaintEventInfo write 96 as a literal rather than reading these constants,
		/// so any change here must be made there too.
		/// </summary>
		public const float mfBASE_DPI_X = 96;
		
		public const float mfBASE_DPI_Y = 96;

		/// <summary>
		/// Initialize picks one of these names by platform and joins it to the local application
		/// folder to construct cMP3.
		/// </summary>
		private const string msLAME_FILE_WIN = "lame.exe";
		private const string msLAME_FILE_MAC = "lame";
		
		/// <summary>
		/// Scales a horizontal design size measured at 96 dpi to vfDpiX. When vfDpiX equals the
		/// stored current DPI, the factor cached by GetPaintEventInfo is used; otherwise it is
		/// computed as vfDpiX / 96, which gives the same number. The product is truncated, not
		/// rounded: Rx(7, 120) is 7 × 1.25 = 8.75, returned as 8, and Rx(10, 144) is 15. With the
		/// default 96 the factor is 1 and the input comes back unchanged.
		/// </summary>
		public static int Rx(int viDesignUnits_cx, float vfDpiX = 96)
		{
			float lfFacX = (vfDpiX == mfCUR_DPI_X) ? mfCUR_DPI_FAC_X : vfDpiX / 96;
			return (int)(viDesignUnits_cx * lfFacX); // Aufrunden stört stark bei gleichzeitigen Umrechnungen von Abmessungen und Positionen!
		}

		/// <summary>
		/// Vertical counterpart of Rx with the same truncation: Ry(9, 120) is 9 × 1.25 = 11.25,
		/// returned as 11.
		/// </summary>
		public static int Ry(int viDesignUnits_cy, float vfDpiY = 96)
		{
			float lfFacY = (vfDpiY == mfCUR_DPI_Y) ? mfCUR_DPI_FAC_Y : vfDpiY / 96;
			return (int)(viDesignUnits_cy * lfFacY); // Aufrunden stört stark bei gleichzeitigen Umrechnungen von Abmessungen und Positionen!
		}

		public static cOS OS
		{
			get { return mOS; }
		}

		public static cAudioVideo AudioVideo
		{
			get { return mAudioVideo; }
		}

		public static cData Data
		{
			get { return mData; }
		}

		public static cSkin Skin
		{
			get { return mSkin; }
		}

		public delegate void SetVisible(bool vbVisible);
		public delegate void SetToolTip(string vsText);

		public delegate string GetToolTip();

		public delegate void ShowStatus(string vsText, bool vbRefresh = false);
		public delegate void ShowStatusSimple(string vsText);
		public delegate void RefreshPic();
		public delegate void InvalidatePic();

		/// <summary>
		/// The values 0 to 4 double as indexes into mAddType, so they must stay dense and start at
		/// 0.
		/// </summary>
		public enum nAddType
		{
			None = -1,

			Giv = 0,
			Rig = 1,
			Wro = 2,
			Inf = 3,
			Puz = 4,

			Last1 = 5 // one past the last add type
		}
		
		public enum nAbfCont
		{
			Translation = 0,
			FormOrGap = 1,
			QUSupFill = 2
		}

		/// <summary>
		/// Values are implicit and start at 0, so inserting a member shifts every value after it.
		/// </summary>
		public enum nAudioPlayMode
		{
			View,
			Super,
			Train,
			Connect,
			Dictation,
			MChoiceQu,
			MChoiceAn,
			Memo,
			SearchQu,
			SearchAn,
			CrossQu,
			CrossAn,
			Speak
		}

		public enum nAuthorType
		{
			Unknown = -1,

			Publisher = 1,	// Verlag/<Medienname>
			Developer = 2,	// Entwickler/<Medienname>
			SysAdmin  = 3,	// Administrator/<Medienname>
			FullVersionUser    = 4,
			DemoVersionUser    = 5,
			TestVersionUser    = 6
		}

		/// <summary>
		/// Both is 3, the bitwise OR of Wrd (1) and Phr (2).
		/// </summary>
		internal enum nBlock
		{
			None = 0,
			Wrd = 1,
			Phr = 2,
			Both = 3
		}

		public enum nCT
		{
			Irrelevant = -1,

			QU = 0,// Column to Test (Abfrage-Spalte)
			AN = 1,
			TR = 2, // Transfer
			MC = 3
		}
		
		public enum nContBlock
		{
			None = -1,

			Wrd = 0,
			Phr = 1,
			WrdAndPhr = 2,
			Form = 3,
			Gap = 4,
			FormAndGap = 5
		}

		public enum nDefStyContext
		{
			Unknown = -1,

			Wrd = 0,
			Phr = 1,
			AddInf = 2
		}
		
		public enum nDirecSel
		{
			None = -1,

			Lang1ToLang2 = 0,
			Lang2ToLang1 = 1,
			Both         = 3
		}

		public enum nEditType
		{
			None  = -1,

			Edit  = 0,
			Dict  = 1,
			TextFile = 2,
			Media = 3,
			FileInfo = 4,
			Style = 5,
			WikiUpload = 6
		}

		/// <summary>
		/// ErrorMsg always shows High and Medium; it shows OnlyForDeveloper only when
		/// gV.Confirm(false) returns true.
		/// </summary>
		public enum nErrorLevel
		{
			High   = 0,
			Medium = 1,
			OnlyForDeveloper = 2
		}

		/// <summary>
		/// Every value is written out, in no order and with both signs, and no two members share a
		/// value, so a number maps back to exactly one name. A new member needs a value not yet
		/// used; for example, 8 to 10 and -17 are free.
		/// </summary>
		public enum nFT
		{
			VocID       = 0,
			VocBaseSort = 20,
			VocHash     = 21,
			VocCreated  = 6,
			VocChanged  = 7,
			VocEntry1   = 16,
			VocEntry2   = 17,
			VocCapt1    = 18,
			VocCapt2    = 19,
			CatRef      = 15,
			CatName     = -16,
			OLD_VocEdited = 3,
			OLD_VocEntry  = 1,
			OLD_VocCapt   = 5,
			OLD_SelRef    = 11,
			OLD_SelNum    = 12,
			OLD_SelText   = 13,
			OLD_SelAttr      = 14,
			OLD_RefCont      = -7,
			UserFilter   = 2,
			UserSort     = 4,
			UserBook     = -11,
			ResultsValue     = -4,
			ResultsAge   = -1,
			ResultsFirstLearned   = -2,
			ResultsLastLearned = -3,
			ResultsUnits = -14,
			TutBox      = -12,
			TutPos      = -13,
			TutNextDate = -15,
			ExportNum   = -6,
			ExportUnderscore = -18,
			ImportEllipsis = -8,
			Group      = -5,
			RandomVar    = -9,
			RandomFix   = -10,
			Unknown     = -100
		}

		public enum nHapiLang
		{
			None = -1,

			GE = 0,
			UK = 1,
			US = 2,
			FR = 3,
			IT = 4,
			SP = 5
		}

		public enum nLearnMode
		{
			None = -1,

			Learn = 0,
			Exam  = 1,
			Traz  = 2
		}

		public enum nMT
		{
			Unknown = -1,

			Aud = 0,
			Pic = 1,
			Vid = 2,
			Txt = 3,
			Pho = 4,
			/// <summary>
			/// Lnk and cnxMT share the value 5, so a switch over nMT cannot carry both labels.
			/// </summary>
			Lnk = 5,

			Last1 = 6, // one past the last tag type
			cnxMT = 5 // the media types with a language: Aud to Pho
		}
		
		public enum nMTView
		{
			Unknown = -1,

			Aud = 0,
			Pic = 1,
			Vid = 2,
			Txt = 3,
			PhoHapi = 4,
			PhoIpa = 5
		}
		
		public enum nPublisher
		{
			LKG = 0,
			BrVR = 1,
			VR = 2
		}

		public enum nAsciiCode
		{
			Tab = 9,
			LF = 10,
			CR = 13,
			Escape = 27
		}

		/// <summary>
		/// Messages of the wiki table reader. Their texts have no code in the user interface texts:
		/// code 0 makes cUI.Res show the raw text given with each.
		/// </summary>
		public enum nResMsg
		{
			/// <summary>
			/// Because every member equals 0, comparing any two members with == is true, and a
			/// switch over them could hold only one case label; only the names at the call site
			/// tell the messages apart.
			/// </summary>
			Category0ExtraCat = 0,
			Category0ExtraInfo = 0,
			Category0ExtraVoc = 0,
			DTB_ColTypeCantbIdentified = 0,
			DTB_ColumnTitle1DoubledBecauseOfThat = 0,
			DTB_ColumnTitle1nameNot = 0,
			DTB_FootnoteRefMisplaced = 0,
			DTB_FootnoteRefNotFound = 0,
			DTB_OnlySenseUnitStart = 0,
			DTB_OnlySeparator = 0,
			DTB_OnlyTopTableRowMayHaveHeadings = 0,
			DTB_SenseUnitContainsNoWords = 0,
			DTB_SeperatorAfterGapBegin = 0,
			DTB_SeperatorBeforeGapEnd = 0,
			DTB_TableLineIsEmpty = 0,
			DTB_TableLineIsEmptyOrInvalid = 0,
			DTB_TableTreatCatAttr = 0,
			DTB_TableTreatCatNum = 0,
			DTB_TableTreatCatNumValueIssues = 0,
			DTB_TableTreatCatRef = 0,
			DTB_TableTreatCatRefValueIssues = 0,
			DTB_TableTreatCatRefValueIssues2 = 0,
			DTB_TableTreatCatRefValueMissing = 0,
			DTB_TableTreatCatText = 0,
			DTB_TableTreatindex1 = 0,
			DTB_TableTreatindex2 = 0,
			DTB_TablemayContainOnly1Coltype = 0,
			DTB_TabletypeCantbIdentified = 0,
			DTB_TabletypeNeedsColtypeCol = 0,
			DTB_TabletypeUnclear = 0,
			DTB_TabletypeVocclustAtLeast1Contcoltype = 0,
			DTB_TabltypeCantContainColtype = 0,
			DTB_TagForGapEndNotFound = 0,
			DTB_UnexpectedGapTags = 0,
			DTB_UnexpectedGapTags2 = 0,
			DTB_UnexpectedSeperatorPhr = 0,
			DTB_UnknownElement = 0,
			PositiveIntegerOrZeroExpected = 0,
			TableTreatAbbrev = 0,
			TableTreatcomplexdata = 0,
			TableTreatindex3 = 0,
			TableTypeUnknown = 0
		}

		public enum nSysType
		{
			Learn = 0,
			Tut = 1
		}

		public enum nTT
		{
			None = -1,

			View = 0,
			Super = 1,
			Train = 2,
			Connect = 3,
			Dictation = 4,
			MChoice = 5,
			Memo = 6,
			Search = 7,
			Cross = 8,
			Speak = 9,
			Type  = 10
		}

		public enum nTTVariant
		{
			None = -1,

			Train_Oral = 0,
			Train_Written = 1
		}
		
		public enum nTocStyle
		{
			Books = 0,
			PlusMinus = 1,
			PlusMinusFolder = 2
		}

		/// <summary>
		/// None is 0 and every failure code is negative, so a test for a value below 0 catches all
		/// failures.
		/// </summary>
		public enum nVFOpenError
		{
			None = 0,

			NoRead = -1,
			NoWrite = -2,
			NoEngine = -3,
			Other = -4
		}
		
		/// <summary>
		/// Starts at 1, not 0. The msSUFFIX_ methods switch on these values, and miN_VERSION is 7
		/// to match V7.
		/// </summary>
		public enum nVersion
		{
			V1 = 1,				// Demo CD
			V2 = 2,				// Registrierung
			V3 = 3,				// Vokabeltrainer CD (Export/Import [for Backup], Volltext-Suche)
			V4 = 4,
			V5 = 5,				// Vok-Coll-Mgr und Update
			V6 = 6,
			V7 = 7
		}

		/// <summary>
		/// Returns the condition itself so it can sit inside an if; a false condition is also
		/// reported through UnexpectedCase.
		/// </summary>
		public static bool AssertTrue(bool vbBool)
		{
			if (!vbBool)
				gM.UnexpectedCase();

			return vbBool;
		}

		/// <summary>
		/// Returns the negation, true when vbBool is false as expected; a true input is reported
		/// through UnexpectedCase and gives false.
		/// </summary>
		public static bool AssertFalse(bool vbBool)
		{
			if (vbBool) 
				gM.UnexpectedCase();

			return !vbBool;
		}
		
		
		/// <summary>
		/// Takes the DPI, the primary-screen bounds and the working area from the caller and
		/// converts the working area to 96-dpi units. Example: a working area 2880 wide at 192 dpi
		/// gives 2880 / 192 × 96 = 1440 and a factor of 2.
		/// </summary>
		public static void GetPaintEventInfo(float vfDpiX, float vfDpiY, Size vsizPrimaryScreenBounds, Size vsizPrimaryScreenWorkingArea)
		{
			// A non-zero effective width ends the call, so once a result is stored, later calls
			// cannot change it. If the working area is 0 wide, the width stays 0 and the next call
			// measures again.
			if (miEFFECTIVE_SCREEN_WIDTH != 0)
				return;
		
			try
			{
				mfCUR_DPI_X = vfDpiX;
				mfCUR_DPI_Y = vfDpiY;
				miPRIMARY_SCREEN_WIDTH  = vsizPrimaryScreenBounds.Width;
				miPRIMARY_SCREEN_HEIGHT = vsizPrimaryScreenBounds.Height;
				// Convert.ToInt32 rounds to the nearest integer, with halves going to even, unlike
				// the truncation in Rx. A DPI of 0 makes the quotient infinite, Convert.ToInt32
				// throws, and the catch below resets the state.
				miEFFECTIVE_SCREEN_WIDTH  = Convert.ToInt32((vsizPrimaryScreenWorkingArea.Width  / mfCUR_DPI_X) * 96);
				miEFFECTIVE_SCREEN_HEIGHT = Convert.ToInt32((vsizPrimaryScreenWorkingArea.Height / mfCUR_DPI_Y) * 96);
				mfCUR_DPI_FAC_X = mfCUR_DPI_X / 96;
				mfCUR_DPI_FAC_Y = mfCUR_DPI_Y / 96;
			}
			catch
			{
				// Restores the not-measured state: width 0 lets a later call retry, and factors of
				// 1 keep Rx and Ry neutral. The primary-screen size assigned above is not reset.
				mfCUR_DPI_X = 0;
				mfCUR_DPI_Y = 0;
				miEFFECTIVE_SCREEN_WIDTH  = 0;
				miEFFECTIVE_SCREEN_HEIGHT = 0;
				mfCUR_DPI_FAC_X = 1;
				mfCUR_DPI_FAC_Y = 1;
			}
		}

		/// <summary>
		/// Both Confirm overloads return their argument unchanged.
		/// </summary>
		public static nTocStyle Confirm(nTocStyle veTocStyle)
		{
			return veTocStyle;
		}

		public static nVersion Confirm(nVersion veVersion)
		{
			return veVersion;
		}
		
		internal const nLearnMode meDEFAULT_LEARN_MODE = nLearnMode.Learn;
		internal const nTT        meDEFAULT_TRAIN_TYPE = nTT.Train;
		internal const nTTVariant meDEFAULT_TRAIN_TYPE_VARIANT = nTTVariant.Train_Oral;

		internal static Encoding mencIO = Encoding.UTF8;

		internal static cIsoLang mDEFAULT_UI_LANG = cIsoLang.German_Formal;
		
		internal const int miFRAME_WIDTH = 12120;
		internal const int miFRAME_HEIGHT = 9120;

		internal const short mhN_USER_LEVEL = 3;
		
		internal const float mfDIA_OUTSIDE_X = 0;
		
		internal const float mfDIA_OUTSIDE_Y = 0;

		public const int miFONT_MAP_MENU_COUNT = 5;
		
		internal const int miMEMO_CARDS_MAX = 1000;

		internal const int miGROUP_CMD_ADD = 2;
		internal const bool mbCMD_ADD_SINGLE = true;

		public const float mfBOX_DELAY_MIN_LEARN = 3;
		public const float mfBOX_DELAY_MAX_LEARN = 1000;
		public const float mfBOX_DELAY_MIN_TUT = 0.5F;
		public const float mfBOX_DELAY_MAX_TUT = 1000;
		
		internal const float mfGRAPH_PERC_WRONG_LEARN = 25; // %
		internal const float mfGRAPH_PERC_WRONG_TUT = 25; // %

		internal const float mfGRAPH_TUT_UNIT_SIZE = 24;

		public const int miTUT_UNIT_SIZE_MAX = 250;
		internal const int miSUPER_DELAY_MAX = 120;
		internal const short mhSIZE_REL_MIN = -10;
		internal const short mhSIZE_REL_MAX = 10;

		public const int miM_BOX = 16;

		internal const int miM_BOX_OLD = 8;

		public const int miM_BOX_PLUS1 = 17;

		internal const float mfTUT_SYS_QUOT_OLD = 20; // %

		internal const bool mbGRAPH_TEXT1_BOLD = false;
		internal const bool mbGRAPH_TEXT2_BOLD = true;

		internal const double mdKEY_TIME_MAX = 0.6; // Sek.

		internal const bool mbSUPER_SHOW_PROGRESS = true;

		internal const bool mbM_CHOICE_USE_SEL_BORDER = false;

		public const bool mbDATE_CREATED_WITHOUT_TIME = true;
		public const bool mbDATE_CHANGED_WITHOUT_TIME = true;
		internal const bool mbDATE_LEARNED_WITHOUT_TIME = true;
		
		public const nTocStyle meCHAP_DIR_STYLE = nTocStyle.PlusMinusFolder;

		public const short mhCHAP_DIR_ALIGN = 0;

		internal const bool mbCAPT_STARTS_FROM_SORT = true; // Die Nr.-Spalte wird erst ab Sortier-Start mitgezählt.

		internal const bool mbDICT_INCLUDE_PHON = false;

		internal const bool mbWEB_SUBMIT_DATA = false;

		internal const short mhWIN_DEFAULT_CHAR_SET = 0;

		public const int miITEM_COUNT_LIMIT = 100;

		public const string msCR1 = "\r\n";
		public const string msCR2 = "\r\n\r\n";

		public const string msLF1 = "\n"; // vbLf

		public const int miIME_REFRESH_KEY = 44;

		internal const string msRIG_SEP_TEXT_NO_INDEX = "~"; 

		internal const int miLOG_LINE_LEN = 0;

		/// <summary>
		/// The count constants here must match the member counts of their enums: nAudioPlayMode has
		/// 13, nMT 5, nMTView 6, nAddType 5 (without None), nContBlock 6 (without None), nHapiLang 6
		/// (without None) and nLearnMode 3 (without None).
		/// </summary>
		public const int miN_VERSION = 7;
		public const int miTRAIN_TYPE_VARIANT_COUNT = 2;
		public const int miTRAIN_TYPE_COUNT = 10;
		public const int miTRAIN_TYPE_COUNT_MAX = 20;
		internal const int miTRAIN_TYPE_COUNT_MAX_VT2 = 20;
		internal const int miTRAIN_TYPE_COUNT_VT4 = 10;
		public const int miLEARN_MODE_COUNT = 3;
		public const int miAUDIO_PLAY_MODE_COUNT = 13;
		internal const int miCT_COUNT = 4;
		public const int miADD_TYPE_COUNT = 5;
		public const int miMED_TYPE_COUNT = 5;
		public const int miMED_TYPE_VIEW_COUNT = 6;
		internal const int miCONT_BLOCK_COUNT = 6;
		internal const int miABF_CONT_COUNT = 2;
		public const int miHAPI_LANG_COUNT = 6;

		/// <summary>
		/// The four platform objects are stored before the try, so OS, Data, AudioVideo and Skin
		/// are set even when a later step fails; ErrorMsg needs OS to show its box.
		/// vbCreateDirectories is passed on to cInstallInfo.
		/// </summary>
		public static void Initialize(cOS vOS, cData vData, cAudioVideo vAudioVideo, cSkin vSkin, string vsApplicationStartupDiry, string vsApplicationCompanyName, bool vbCreateDirectories = true)
		{
			mOS = vOS;
			mData = vData;
			mAudioVideo = vAudioVideo;
			mSkin = vSkin;

			// Any exception is reported and ends the setup at that step. All services that come later
			// stay null, so callers cannot assume they exist.
			try
			{
				// Reihenfolge unbedingt beachten:
				mLangInfos = new cLangInfos();
				mLangInfos.SetPrefs();						
				
				// Slot i holds the entry for (nAddType)i. The order must follow the values of nAddType, 0 to
				// 4, so that the enum can be used as an index.
				mAddType[0] = new cAddType(nAddType.Giv, cVPComposeFormatType.nElem.AddGiv);
				mAddType[1] = new cAddType(nAddType.Rig, cVPComposeFormatType.nElem.AddRig);
				mAddType[2] = new cAddType(nAddType.Wro, cVPComposeFormatType.nElem.AddWro);
				mAddType[3] = new cAddType(nAddType.Inf, cVPComposeFormatType.nElem.AddInf);
				mAddType[4] = new cAddType(nAddType.Puz, cVPComposeFormatType.nElem.AddPuz);
				
				mCharSets = new cCharSets();					
				mFontSizes = new cFontSizes();
				mIpa = new cIpa();
				
				mMediaCollManager = new cMediaCollManager();
				mMediaCollManagerMusic = new cMediaCollManager();
				
				// Slot i holds the entry for (nMTView)i. The third arguments are 1, 2, 4, 8, 16
				// and 32, one bit each. The PhoHapi slot takes miM_BOX, so changing that constant
				// changes this value too. Both phonetic views accept .pho.
				mMedType[0] = new cMedType(nMTView.Aud, cVPComposeFormatType.nElem.MedAud,  1, new string[] { ".wav", ".mid", ".mp3"});
				mMedType[1] = new cMedType(nMTView.Pic, cVPComposeFormatType.nElem.MedPic, 2, new string[] { ".bmp", ".jpg", ".gif", ".png", ".wmf", ".emf", ".ico" });
				mMedType[2] = new cMedType(nMTView.Vid, cVPComposeFormatType.nElem.MedVid, 4, new string[] { ".avi", ".mpg", ".mpeg"});
				mMedType[3] = new cMedType(nMTView.Txt, cVPComposeFormatType.nElem.MedTxt, 8, new string[] { ".txt", ".rtf"});
				mMedType[4] = new cMedType(nMTView.PhoHapi, cVPComposeFormatType.nElem.MedPhoHapi, gM.miM_BOX, new string[] { ".pho"});
				mMedType[5] = new cMedType(nMTView.PhoIpa, cVPComposeFormatType.nElem.MedPhoIpa, 32, new string[] { ".pho"});
				
				mPicColls = new cPicColls();

				mSpellWrong = new cSpellWrong();
		
				// Ordneradressen von Installation
				// Hauptprgramme, UI-Dateien, Hilfe, Daten:
				mInstallInfo = new cInstallInfo(vsApplicationStartupDiry, true, nVersion.V6, true, true, vbCreateDirectories, vsApplicationCompanyName);
				
				// Runs before mUIDefaultIsoLang is read on the next line, so the interface is
				// built for whatever language this call leaves there.
				mInstallInfo.LoadDefaultUserInterfaceLang();

				// With vbReload false, an entry already in the cache is reused. The resulting lUI
				// is handed to each later setup step.
				cUI lUI = UserInterface(mInstallInfo.mUIDefaultIsoLang, false);
				mInstallInfo.CheckInstallDiry(vsApplicationStartupDiry, lUI);
				mInstallInfo.CheckNetwork(vsApplicationStartupDiry, lUI);
				mInstallInfo.LoadOrCreatePrgID(mAccess, lUI);
				mInstallInfo.LoadInstFonts(nVersion.V6, true, lUI);
				
				// Lizenzdateien, Zugangsdateien, weitere individuelle Daten:
				mLicence = new cLicence(mInstallInfo); 
				mLicence.LoadLangTable(nVersion.V6, lUI);
				
				mHapi = new cHapi(mInstallInfo.DiryInstalled(cFile.nFolder.Data_Hapi));
				
				// cMonoProblem.IsMac decides which executable name is joined to the local
				// application folder.
				if (cMonoProblem.IsMac)
				{
					mMP3 = new cMP3(gIO.PthCombine(mInstallInfo.AppDiryLocal(), msLAME_FILE_MAC));
				}
				else
				{
					mMP3 = new cMP3(gIO.PthCombine(mInstallInfo.AppDiryLocal(), msLAME_FILE_WIN));
				}

				mPicColls.Load(mInstallInfo, lUI);

				// The URL config comes from a file when one is found. Otherwise a standard config
				// with preset values is built only if mAccess allows it, and in the remaining case
				// mUrlConfig stays null.
				cFile lFile = new cFile(mInstallInfo, cFile.nType.UrlConfig, (cUser)null);
				if (lFile.Found) 
				{
					mUrlConfig = new cUrlConfig();
					mUrlConfig.LoadPublic(nVersion.V6, lFile.Pth, lUI);
				}
				else if (mAccess.CreateStandardUrlConfig) 
				{
					mUrlConfig = new cUrlConfig();
					mUrlConfig.SetPrefs();
				}
			}
			catch (Exception lEx)
			{
				// Reported as High, which ErrorMsg always shows. Every service not yet created at
				// the failing step stays null.
				ErrorMsg(nErrorLevel.High, lEx);
			}
		}
		
		internal static void LogFile_UNUSED(int viNum)
		{
			try
			{
				FileStream lFile = new FileStream(gIO.PthCombine(mInstallInfo.AppDiryLocal(), gV.DataStrDigits(DateTime.Now.Hour, 2, true) + "-" + gV.DataStrDigits(DateTime.Now.Minute, 2,true) + "-" + gV.DataStrDigits(DateTime.Now.Second, 2,true) + "." + gV.DataStrDigits(DateTime.Now.Millisecond, 3,true) + "_" + gV.DataStr(viNum)), FileMode.Create, FileAccess.Write);
				lFile.WriteByte(65);
				lFile.Close();
			}
			finally
			{
			}
		}
		
		/// <summary>
		/// Appends one time-stamped line to the file at mInstallInfo.msLogPth, creating it if
		/// missing, encoded as UTF-16 through Encoding.Unicode; FileShare.Read lets others read the
		/// log while it is open. The line holds the date, an underscore, the time, a colon and the
		/// message; with vbIncludeStackTrace, the filtered call stack and a blank line follow.
		/// </summary>
		public static void LogLine(string vsMsg, bool vbIncludeStackTrace = false)
		{
			// Returns without writing whenever gV.Confirm(true) returns true.
			if (gV.Confirm(true))
				return;
		
			FileStream lFile = null;
			StreamWriter lStreamWriter = null;
			try
			{
				string lsPth = mInstallInfo.msLogPth;
				if (gIO.FileExists(lsPth))
				{
					lFile = new FileStream(lsPth, FileMode.Append, FileAccess.Write, FileShare.Read);
				}
				else
				{
					lFile = new FileStream(lsPth, FileMode.Create, FileAccess.Write, FileShare.Read);
				}

				lStreamWriter = new StreamWriter(lFile, Encoding.Unicode);

				StringBuilder lOut = new StringBuilder();

				lOut.Append(gV.ReverseDate(DateTime.Now, false, false, false) + "_" + gV.ReverseTime(DateTime.Now, true, true, true) + ": ");
				lOut.Append(vsMsg);

				if (gV.Confirm(false) && lOut.Length + msCR1.Length < 0)
				{
					lOut.Append(new string(' ', 0 - lOut.Length - msCR1.Length));
				}

				lStreamWriter.WriteLine(lOut.ToString());
			
				if (vbIncludeStackTrace)
				{
					lStreamWriter.WriteLine(StackTrace());
					lStreamWriter.WriteLine();
				}
			}
			catch 
			{
			}
			finally
			{
				// Every failure is swallowed, and both writer and stream are closed here whichever
				// step failed; either may still be null if opening failed.
				gIO.SecureClose(lStreamWriter);
				gIO.SecureClose(lFile);
			}
		}

		internal static void LogLine_UNUSED(string vsFrm, int viCurLine, string vsMsg = "", bool vbIncludeStackTrace = false)
		{
			if (String.IsNullOrEmpty(vsMsg))
				LogLine(vsFrm + " " + gV.CultStr(viCurLine, false), vbIncludeStackTrace);
			else
				LogLine(vsFrm + " " + gV.CultStr(viCurLine, false) + ": " + vsMsg, vbIncludeStackTrace);
		}

		/// <summary>
		/// Builds a short call stack for messages. It splits Environment.StackTrace at line feeds,
		/// removes carriage returns, drops the frames of StackTrace, LogLine and ErrorMsg
		/// themselves, and keeps only frames containing the namespace prefix tested below. It then
		/// strips that prefix and joins the rest with CRLF. Any exception yields an empty string.
		/// </summary>
		internal static string StackTrace()
		{
			try
			{
				StringBuilder lOut = new StringBuilder();
				foreach (string lsLine in (Environment.StackTrace + "\n").Split(new char[] { '\n' }))
				{
					string lsFrame = gV.SReplace(lsLine, "\r", "", false);
					// Frames from other namespaces, such as framework methods, fail the last test
					// and are left out.
					if (!lsFrame.Contains("gM.StackTrace") && !lsFrame.Contains("gM.LogLine") && !lsFrame.Contains("gM.ErrorMsg") && lsFrame.Contains("Vokabeltrainer."))
					{
						if (lOut.Length > 0)
							lOut.Append(msCR1);

						// Replacing the prefix with a space keeps the leading "at" apart from the
						// shortened type name, and Trim then removes the outer spaces.
						lOut.Append(gV.SReplace(lsFrame, " Vokabeltrainer.", " ", false).Trim());
					}
				}
				return lOut.ToString();
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Reports at OnlyForDeveloper level without a session, so whether a box appears depends on
		/// the gV.Confirm(false) check in ErrorMsg.
		/// </summary>
		public static void ErrorMsgDev(Exception vEx, string vsPth = "", string vsExplanatoryMsg = "")
		{
			ErrorMsg((cSession)null, nErrorLevel.OnlyForDeveloper, vEx, vsPth, vsExplanatoryMsg);
		}

		/// <summary>
		/// Session-free overload: texts then come from cUI.FallbackUI, and the file part of the
		/// title is fallback text 5920.
		/// </summary>
		public static void ErrorMsg(nErrorLevel veErrorLevel, Exception vEx, string vsPth = "", string vsExplanatoryMsg = "")
		{
			ErrorMsg((cSession)null, veErrorLevel, vEx, vsPth, vsExplanatoryMsg);
		}

		/// <summary>
		/// Decides by level whether to show anything, then builds a title and a body and shows them
		/// together in one warning box through OS.MsgBox. The body is the support hint with the
		/// support e-mail put in for ~1, a blank line, the optional explanation, the exception
		/// message, the path unless the message already names it, and then the exception stack and
		/// the call stack on one line.
		/// </summary>
		public static void ErrorMsg(cSession vSession, nErrorLevel veErrorLevel, Exception vEx, string vsPth = "", string vsExplanatoryMsg = "")
		{
			bool lbShow = false;
			switch (veErrorLevel)
			{
				case nErrorLevel.High:
					lbShow = true;
					break;

				case nErrorLevel.Medium:
					lbShow = true;
					break;

				case nErrorLevel.OnlyForDeveloper:
					if (gV.Confirm(false))
						lbShow = true;
					else
						lbShow = false;
					break;
			}

			if (!lbShow)
				return;

			StringBuilder lMsg = new StringBuilder();
			string lsVersion = "";
			string lsTitle = "";
			string lsFile = "";
			// Without a session the fallback interface supplies the texts; lUI may still be null,
			// which the caption check below allows for.
			cUI lUI = (vSession == null) ? cUI.FallbackUI : vSession.mUI;

			try
			{
				lMsg.Append(gV.Tx(cUI.TryRes(5918, "Hinweis: Falls Sie sich an den Support wenden möchten, schicken Sie bitte einen Screenshot dieser Meldung an die Adresse ~1 und beschreiben Sie möglichst genau, wie es zu dem Fehler{{error}} gekommen ist (Screenshot = Taste 'Druck' betätigen; Grafik- oder Textverarbeitungsprogramm starten; Menü 'Bearbeiten / Einfügen'; Datei speichern und an E-Mail anhängen).", lUI), new string[] { cUrl.SupportEMail(nVersion.V6) }));
				lMsg.Append(msCR2);

				if (gV.StrHasContent(vsExplanatoryMsg))
					lMsg.Append(vsExplanatoryMsg + ": ");

				lMsg.Append(vEx.Message);

				if (gV.StrHasContent(vsPth) && !vEx.Message.Contains(vsPth))
					lMsg.Append(" (" + vsPth + ")");

				// .NET stack traces put each frame on a new line indented by three spaces, so "
				// at A()\r\n   at B()" becomes "at A() | at B()" after Trim; any other CRLF is
				// replaced too.
				string lsExStack = gV.SReplace(vEx.StackTrace, "\r\n   ", " | ", false);
				lsExStack = gV.SReplace(lsExStack, msCR1, " | ", false).Trim();
				string lsCallStack = gV.SReplace(StackTrace(), msCR1, " | ", false);
				// " || " separates the exception's own stack from the current call stack.
				lMsg.Append(" - " + lsExStack + " || " + lsCallStack);

				// The ?? keeps lsVersion non-null for the title.
				lsVersion = cInstallInfo.VersionString(miCUR_VERSION, cInstallInfo.nVersionFormat.VersionSubBuild, 1) ?? "";

				if (vSession != null && vSession.Act != null)
				{
					// The file part is the folder, the directory separator, the location prefix
					// and the file name without suffix. When a vocabulary ID is set, the caption
					// and ID follow after a comma, for example ", Nr. 42" when lUI is null.
					lsFile = vSession.Act.msFolder + gIO.DirSep + cFile.Prefix(vSession.Act.meLocation) + vSession.Act.FileWithoutSuffix(false);
					if (vSession.BookVocID > 0)
					{
						string lsIdCapt = (lUI == null) ? "Nr." : lUI.msIdCaptDot;
						lsFile = lsFile + ", " + gV.Tx("~1 ~2", new string[] { lsIdCapt, gV.CultStr(vSession.BookVocID) });
					}
				}
				else
				{
					lsFile = cUI.TryRes(5920, "keine V+datei", lUI);
				}

				// The placeholders ~1 to ~4 receive the exception source, the version string,
				// msVERSION_DATE and the file part.
				lsTitle = cUI.TryRes(5921, "Fehler{{error}} in ~1 [Version ~2 vom ~3, ~4]", lUI);
				lsTitle = gV.Tx(lsTitle, new string[] { vEx.Source, lsVersion, msVERSION_DATE, lsFile });
			}
			catch
			{
			}

			// Outside the try, so the box appears even when building failed; it then holds only
			// the parts gathered before the failure, and the title may be empty.
			OS.MsgBox(lsTitle + msCR2 + lMsg.ToString(), lsTitle, cOS.MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Keeps one cUI per language. A match by CurIsoLang.IsEqual returns the cached instance,
		/// and vbReload replaces it in place with a freshly built one. A language not found is
		/// built and appended. Callers that hold the older instance keep it after a reload.
		/// </summary>
		public static cUI UserInterface(cIsoLang vIsoLang, bool vbReload = false)
		{
			cUI lUI;
			if (mUserInterfaces.Count > 0)
			{
				for (int liIdx = 0; liIdx < mUserInterfaces.Count; liIdx++)
				{
					if (mUserInterfaces[liIdx].CurIsoLang.IsEqual(vIsoLang, true))
					{
						if (vbReload)
							mUserInterfaces[liIdx] = new cUI(nVersion.V6, vIsoLang);

						return mUserInterfaces[liIdx];
					}
				}
			}

			lUI = new cUI(nVersion.V6, vIsoLang);
			mUserInterfaces.Add(lUI);
			return lUI;
		}

		/// <summary>
		/// Sets mbClosingApplication before ending the process with exit code 0; exceptions from
		/// Environment.Exit are swallowed, so the call returns instead of throwing.
		/// </summary>
		public static void ExitProgram()
		{
			mbClosingApplication = true;
			try
			{
				Environment.Exit(0);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any value other than None counts as valid, including numbers outside the defined
		/// members.
		/// </summary>
		public static bool IsValidTrainType(nTT veTrainType)
		{
			return !(veTrainType == nTT.None);
		}

		/// <summary>
		/// Turns a stored number into nTT. With vbAllowTTNone, negatives become None and any other
		/// number is cast as it is, so 12 stays (nTT)12. Without it, negatives give
		/// cTrainDef.DefaultTrainType() instead. Example: -5 gives None when None is allowed, and
		/// the default train type otherwise.
		/// </summary>
		internal static nTT ValidTrainType(int vjTrainTypeNum, bool vbAllowTTNone = true)
		{
			try
			{
				if (vbAllowTTNone) 
				{
					return (vjTrainTypeNum < 0) ? nTT.None : (nTT)vjTrainTypeNum;
				}
				else if (vjTrainTypeNum < 0 || vjTrainTypeNum == (int) nTT.None) 
				{
					return cTrainDef.DefaultTrainType();
				}
				else 
				{
					return (nTT)vjTrainTypeNum;
				}
			}
			catch
			{
				if (vbAllowTTNone)
					return nTT.None;
				else
					return cTrainDef.DefaultTrainType();
			}
		}

		/// <summary>
		/// Casts without a range check, so 7 gives (nTTVariant)7.
		/// </summary>
		internal static nTTVariant ValidTrainTypeVariant(int vjTrainTypeVariantNum)
		{
			try
			{
				return (nTTVariant)vjTrainTypeVariantNum;
			}
			catch
			{
				return nTTVariant.None;
			}
		}

		/// <summary>
		/// Only Train has variants: the flag picks Written when true and Oral when false, and every
		/// other train type gets None.
		/// </summary>
		internal static nTTVariant ValidTrainTypeVariant(nTT veTT, bool vbWritten_OLD)
		{
			if (veTT == nTT.Train) 
			{
				if (!vbWritten_OLD)
				{
					return nTTVariant.Train_Oral;
				}
				else
				{
					return nTTVariant.Train_Written;
				}
			}
			else 
			{
				return (nTTVariant.None);
			}
		}

		/// <summary>
		/// Same scheme as ValidTrainType, with Learn as the fallback: -1 gives None when None is
		/// allowed and Learn otherwise, while 2 gives Traz in both cases.
		/// </summary>
		internal static nLearnMode ValidLearnMode(int vjLearnModeNum, bool vbAllowLearnModeNone = true)
		{
			nLearnMode leDefaultLearnMode = nLearnMode.Learn; 
			try
			{
				if (vbAllowLearnModeNone) 
				{
					return (vjLearnModeNum < 0) ? nLearnMode.None : (nLearnMode)vjLearnModeNum;
				}
				else if (vjLearnModeNum < 0 || vjLearnModeNum == (int)nLearnMode.None) 
				{
					return leDefaultLearnMode;
				}
				else 
				{
					return (nLearnMode)vjLearnModeNum;
				}
			}
			catch
			{
				return (vbAllowLearnModeNone) ? nLearnMode.None : leDefaultLearnMode;
			}
		}
		
		/// <summary>
		/// Train, Connect, Dictation, MChoice, Super and Speak start in Learn; View, Memo, Search
		/// and Cross start in Exam. Type and None reach the default branch, raise UnexpectedCase
		/// and return None.
		/// </summary>
		public static nLearnMode DefaultLearnModeOfTrainType(nTT veTT)
		{
			switch (veTT)
			{
				case nTT.Train:
				case nTT.Connect:
				case nTT.Dictation:
				case nTT.MChoice:
					return nLearnMode.Learn;
					
				case nTT.Super:
				case nTT.Speak:
					return nLearnMode.Learn;
					
				case nTT.View:
				case nTT.Memo:
				case nTT.Search:
				case nTT.Cross:
					return nLearnMode.Exam;
				default:
					UnexpectedCase();
					return nLearnMode.None;
			}
		}

		/// <summary>
		/// Both phonetic views map to Pho, and an unknown view falls back to Aud.
		/// </summary>
		internal static nMT MedTypeOfMedTypeView(nMTView veMedTypeView)
		{
			switch (veMedTypeView)
			{
				case nMTView.Aud:
					return nMT.Aud;
					
				case nMTView.Pic:
					return nMT.Pic;
					
				case nMTView.Vid:
					return nMT.Vid;
					
				case nMTView.Txt:
					return nMT.Txt;
					
				case nMTView.PhoHapi:
					return nMT.Pho;
					
				case nMTView.PhoIpa:
					return nMT.Pho;
					
				default:
					return nMT.Aud;
			}
		}

		/// <summary>
		/// Pho maps back to PhoHapi, so PhoIpa does not survive a round trip through
		/// MedTypeOfMedTypeView. Lnk and Unknown fall back to Aud.
		/// </summary>
		public static nMTView MedTypeViewOfMedType(nMT veMedType)
		{
			switch (veMedType)
			{
				case nMT.Aud:
					return nMTView.Aud;
					
				case nMT.Pic:
					return nMTView.Pic;
					
				case nMT.Vid:
					return nMTView.Vid;
					
				case nMT.Txt:
					return nMTView.Txt;
					
				case nMT.Pho:
					return nMTView.PhoHapi;
					
				default:
					return nMTView.Aud;
			}
		}

		/// <summary>
		/// Returns at once when gV.Confirm(true) returns true; otherwise it shows a box without a
		/// title, with the given text put in for ~1 when one is passed.
		/// </summary>
		public static void UnexpectedCase(string vsWhatIsUnexpected = "")
		{
			if (gV.Confirm(true)) 
				return;

			if (String.IsNullOrEmpty(vsWhatIsUnexpected))
				cUI.MsgBoxNoTitle(cUI.NoRes("Unerwarteter Fall!"), cOS.MessageBoxIcon.None);
			else
				cUI.MsgBoxNoTitle(gV.Tx(cUI.NoRes("Unerwarteter Fall: ~1!"), new string[] { vsWhatIsUnexpected }), cOS.MessageBoxIcon.None);
		}

		internal static void SyntaxError()
		{
			gV.Confirm(true);
		}

		/// <summary>
		/// Each msSUFFIX_ method maps a file-format version to an extension and defaults to V6; a
		/// version it does not list calls UnexpectedCase and returns an empty string. Here V4 to V7
		/// share .vt4, so WithSuffixVT gives the same name for all four.
		/// </summary>
		internal static string msSUFFIX_VT(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion) 
			{
				case nVersion.V1:
					return ".voc";
					
				case nVersion.V2:
					return ".vt2";
					
				case nVersion.V3:
					return ".vt3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7:
					return ".vt4";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		/// <summary>
		/// V1 and V2 share .dat, V4 to V6 share .dt4, and only V7 gets .dt7.
		/// </summary>
		public static string msSUFFIX_DT(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion) 
			{
				case nVersion.V1:
				case nVersion.V2:
					return ".dat";
					
				case nVersion.V3:
					return ".dt3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".dt4";
					
				case nVersion.V7:
					return ".dt7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		/// <summary>
		/// Every version up to V6 uses .hkt; V7 alone switches to .hkf.
		/// </summary>
		internal static string msSUFFIX_HKT(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion) 
			{
				case nVersion.V1:
				case nVersion.V2:
				case nVersion.V3:
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".hkt";
					
				case nVersion.V7:
					return ".hkf";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		/// <summary>
		/// V1 and V2 have no mapping here and reach UnexpectedCase.
		/// </summary>
		public static string msSUFFIX_MI(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V3:
					return ".mi3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7:
					return ".mi4";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		internal static string msSUFFIX_MD(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V3:
					return ".md3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7:
					return ".md4";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		/// <summary>
		/// Only V4 to V7 are mapped; V1 to V3 return an empty string.
		/// </summary>
		internal static string msSUFFIX_RS(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".rs4";
					
				case nVersion.V7: 
					return ".rs7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		internal static string msSUFFIX_TF(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".tf4";
					
				case nVersion.V7: 
					return ".tf7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		internal static string msSUFFIX_TP(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".tp4";
					
				case nVersion.V7: 
					return ".tp7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		/// <summary>
		/// Starts at V2; V1 is not mapped.
		/// </summary>
		internal static string msSUFFIX_TO(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".tro";
					
				case nVersion.V3:
					return ".to3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".to4";
					
				case nVersion.V7: 
					return ".to7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		internal static string msSUFFIX_TR(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".trt";
					
				case nVersion.V3:
					return ".tr3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".tr4";
					
				case nVersion.V7: 
					return ".tr7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		internal static string msSUFFIX_TT(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V3:
					return ".tt3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".tt4";
					
				case nVersion.V7: 
					return ".tt7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		public static string msSUFFIX_TU(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".tru";
					
				case nVersion.V3:
					return ".tu3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".tu4";
					
				case nVersion.V7: 
					return ".tu7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		internal static string msSUFFIX_TV(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".tut";
					
				case nVersion.V3:
					return ".tv3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".tv4";
					
				case nVersion.V7: 
					return ".tv7";
					
				default:
					UnexpectedCase();
					return "";
			}

		}

		/// <summary>
		/// Gives the same extensions as msSUFFIX_DT from V2 on, but V1 is not mapped here.
		/// </summary>
		internal static string msSUFFIX_MR(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".dat";
					
				case nVersion.V3:
					return ".dt3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".dt4";
					
				case nVersion.V7: 
					return ".dt7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		/// <summary>
		/// From V3 on, the same extensions as msSUFFIX_DT; V2 has its own .sty.
		/// </summary>
		internal static string msSUFFIX_ST(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".sty";
					
				case nVersion.V3:
					return ".dt3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".dt4";
					
				case nVersion.V7: 
					return ".dt7";
					
				default:
					UnexpectedCase();
					return "";
			}

		}

		/// <summary>
		/// V4 to V7 share .vp4.
		/// </summary>
		internal static string msSUFFIX_VP(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".vp2";
					
				case nVersion.V3:
					return ".vp3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7: 
					return ".vp4";
					
				default:
					UnexpectedCase();
					return "";
			}

		}

		/// <summary>
		/// One extension for V4 to V7; earlier versions are not mapped.
		/// </summary>
		public static string msSUFFIX_LVX(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7: 
					return ".lvx";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		internal static string msSUFFIX_BACKUP(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7: 
					return ".backup";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		internal static string msSUFFIX_CBU(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7: 
					return ".cbu";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		public static string msSUFFIX_VC(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V3:
					return ".vc3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
				case nVersion.V7: 
					return ".vc4";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		/// <summary>
		/// V2 uses .idx, V4 to V6 use .ix4, and V7 uses .ix7.
		/// </summary>
		internal static string msSUFFIX_IX(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V2:
					return ".idx";
					
				case nVersion.V3:
					return ".ix3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".ix4";
					
				case nVersion.V7:
					return ".ix7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}
		
		internal static string msSUFFIX_IH(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".ih4";
					
				case nVersion.V7:
					return ".ih7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		/// <summary>
		/// Matches msSUFFIX_DT from V3 on; V1 and V2 are not mapped.
		/// </summary>
		internal static string msSUFFIX_SE(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V3:
					return ".dt3";
					
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".dt4";
					
				case nVersion.V7: 
					return ".dt7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		internal static string msSUFFIX_TY(nVersion veVersion = nVersion.V6)
		{
			switch (veVersion)
			{
				case nVersion.V4:
				case nVersion.V5:
				case nVersion.V6:
					return ".ty4";
					
				case nVersion.V7: 
					return ".ty7";
					
				default:
					UnexpectedCase();
					return "";
			}
		}

		/// <summary>
		/// Uses the V6 default, so the extension stripped is .vt4.
		/// </summary>
		public static string NoSuffixVTCur(string vsText)
		{
			return gIO.NoExtension(vsText, msSUFFIX_VT());
		}
		
		/// <summary>
		/// Example: V2 passes .vt2, and V5 passes .vt4.
		/// </summary>
		internal static string WithSuffixVT(string vsText, nVersion veVersion)
		{
			return gIO.WithExtension(vsText, msSUFFIX_VT(veVersion));
		}
		
		internal static string WithSuffixVTCur(string vsText)
		{
			return gIO.WithExtension(vsText, msSUFFIX_VT());
		}

		private static DateTime mtPreviousCallOfShowTime_DEV;

		internal static void ShowElapsedTime_UNUSED(int viID, string vsMsg)
		{
		}
		
		internal const bool mbALLOW_NET_LICENCE = true;
		internal const bool mbDIR_TOC_IMAGES = true;
		
		public const bool mbUSE_UNLOAD_TRAIN = true;

		public const int miLICENCE_TIMER_SEC = 60;

		/// <summary>
		/// A one-element array in the form that String.Split(string[], StringSplitOptions) takes,
		/// for splitting text at CRLF.
		/// </summary>
		public static string[] msCR1_ARRAY = { msCR1 };
		
		public const string msSTANDARD_USER_NAME = "anonym";

		internal const string msTHEO_FILE_SUFFIX = "-A";
		internal const string msONLY_INST_CONTENT_SUFFIX = "-R";
		internal const string msMEDIA_COLL_USER_SUFFIX_DEF = "Main";

		internal const string msVOC_FOLDER_DEMO_WEB_DEV = "Demo Web";
		internal const string msVOC_FOLDER_DEMO_CD_DEV = "Demo CD";
		internal const string msVOC_FOLDER_DEMO_WEB_THEO_DEV = "Demo Web Theo";
		internal const string msVOC_FOLDER_DEMO_CD_THEO_DEV = "Demo CD Theo";

		public const string msVF_WITHOUT_MED_REF_SUFFIX = "-m";

		internal const string msSUFFIX_PC2 = ".prc";
		internal const string msSUFFIX_PL2 = ".prl";
		internal const string msSUFFIX_TL2 = ".txl";
		internal const string msSUFFIX_TS2 = ".txs";
		internal const string msSUFFIX_ERR = ".err";
		internal const string msSUFFIX_TMP = ".tmp";
		internal const string msSUFFIX_HTM = ".htm";
		internal const string msSUFFIX_VT_TEMP = ".vtt";
	}
}
