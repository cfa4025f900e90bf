/*
 * Decides which features, limits and texts the running program edition offers, and answers those
 * questions for the rest of the program. The constructor copies identity values from a
 * cAccessConstructor and applies settings in three passes: broad defaults gated by the current
 * version, then settings for the setup category, then settings for the single access type. A later
 * pass overwrites an earlier one. After construction, InitOverrides is the only method that
 * changes fields, and it reads optional training overrides from a text file. The Allows… methods
 * compare a count with a limit, where a negative limit means unlimited, and can show a warning
 * built from cUI resources before they return false.
 */
using System;

using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.User;
using Vok.Core.Online;

namespace Vok.Core.Access
{
	
	/// <summary>
	/// One instance holds the whole feature profile. Getters mostly return the stored flag, but
	/// some combine a flag with a parent flag or with the current version, so a caller should read
	/// the getter rather than reason from one field.
	/// </summary>
	public class cAccess
	{
		
		/// <summary>
		/// Selected by the access type in the constructor's second switch and read through Title.
		/// Every type that is not named there keeps Normal.
		/// </summary>
		internal enum nTitle
		{
			Normal,
			Wortschatztraining,
			Konjugationstrainer,
			InMind,
			InMindPro,
			Wortschatztrainer
		}
		
		/// <summary>
		/// Each value picks one branch of the constructor's per-type switch. The test values are
		/// also mapped to a number of days by TestPeriod_d and to a yes or no by
		/// AdvertiseFullVerisonInTest.
		/// </summary>
		public enum nType
		{
			Full_,
			Demo_,
			Upgrade_,
			Test_Soldezo_10Days,
			Test_Soldezo_30Days,
			Demo_CoBiPR,
			Test_COM_30Days,
			Test_DALMEBEX_30Days,
			Full_Sylavo,
			Test_BriteTro_30Days,
			Test_Soldezo_15Days,
			Full_VerbTables,
			Test_Welretra_30Days,
			Full_InMind,
			Full_InMindPro,
			Full_Logisch,
			Demo_InMind,
			Demo_InMindPro,
			Full_SchoolGrammars,
			Test_Logisch_10Days,
			Full_Logisch_USA,
			Test_LogischUSA_10Days,
			Full_L0_FrCouleursA1,
			Full_L0_FrCouleursA2,
			Full_L0_SpEnVivoA1,
			Full_L0_SpEnVivoA2,
			Full_L0_PremGruWo,
			OnlyInstContent_,
			// Access types that the front end's order texts name but that this version never sets
			VFile,
			VFileDictPool,
			VFileUpgrade,
			VFilePlus,
			VFileSpecial,
			VFileNoLoginLock,
			VFileNoLogin,
			VFileReadOnly,
			VFileTraz,
			VFileGame,
			WebPremiumLocked,
			WebPremiumSingle
		}
		
		/// <summary>
		/// Compared by enum order in VersionMin and VersionMax, and used as the exclusive upper
		/// bound when the constructor fills the conversion tables.
		/// </summary>
		private gM.nVersion meCurVersion;
		private gM.nPublisher mePublisher;
		/// <summary>
		/// These readonly values are copied unchanged from the constructor argument and only
		/// exposed through getters.
		/// </summary>
		private readonly cAccess.nType meType;
		private readonly cLimits.nProduct meTestProduct;
		private readonly cAccessConstructor.nToolsLevel meToolsLevel;
		private readonly int miHigherVersionRequired;
		private readonly string msSkinFolder;
		
		/// <summary>
		/// Set to Vokabeltrainer at the start of the constructor and changed by some access types.
		/// The ProductGroup getter picks a product group itself only when this field holds Unknown.
		/// </summary>
		private cUI.nProductGroup meProductGroup;
		
		/// <summary>
		/// Indexed by gM.nSysType, with one slot for Learn and one for Tut. The Demo category sets
		/// both to 40.
		/// </summary>
		private int[] miMaxSys = new int[2]; // max Lehr-/Tutorsysteme (-1 = keine Vorgabe)
		private bool mbRestrictToDemoFolder;
		private bool mbRestrictToDemoFiles;
		private bool mbIncludeMediaCollDemo;
		private bool mbIncludeMediaCollTest;
		private bool mbIncludeMediaCollCoBi;
		private bool mbWriteUsageDateToRegistryOrFile;
		private string msRegistryMode1SubKey;
		private string msRegistryMode2Folder;
		private bool mbGiveUsageDatePenalty;
		private bool mbExtractDemoDataPack;
		private bool mbRedirectRequiresLicence;
		/// <summary>
		/// Negative means unlimited. Outside Demo_CoBiPR, the Demo category sets these to 50
		/// entries, 3 files, 3 users and 80 styles.
		/// </summary>
		private int miMaxEntry;
		private int miMaxFile;
		private int miMaxUser;
		private int miMaxStyle;
		/// <summary>
		/// Stays -1 outside the Test category, which makes RestrictUsageTime false.
		/// </summary>
		private int miDaysValid; // nur Test-Versionen
		private cUrl.nUpdateIndexFile meUpdateIndexFile;
		private bool mbCreateDemoVFOnly;
		private gM.nAuthorType meNewVFAuthorType;
		private bool mbEnableImportWebSumit;
		private bool mbListAllDictsInDemoFolder;
		private bool mbAllowExportVF;
		private bool mbOrderFull;
		private bool mbOrderMore;
		private bool mbOrderSoldezo;
		private bool mbOrderCoBi;
		private bool mbDownloadContAndProf;
		private bool mbAllowCopyVF;
		
		// erlaubte Mengen-Konvertierungen
		private bool[] mbConvert_Allow = new bool[7];
		// anzuzeigende Mengen-Konvertierungen
		private bool[] mbConvert_Show = new bool[7];
		
		private bool mbSuggestUpdateAtFirstStart;
		private bool mbOfferConvertAtFirstStart;
		private bool mbAutoCheckForUpdates;
		private bool mbImportWeb_Allow;
		private bool mbImportWeb_Show;
		private bool mbImportWeb_Preview;
		private bool mbAllowUpdateLoad;
		private bool mbUpdateCheckAndLoad;
		private bool mbAdopt;
		private bool mbHelpForum;
		private bool mbNetLicence_Show;
		
		private cLicence.nLicLang meLimitToLang;
		
		private bool mbFullVersion;
		private bool mbFrameLblFullVersion;
		private bool mbFrameLogo;
		private bool mbPrgInfo_Logo;
		private string msPrgInfo_CopyrightYearWELRONOR;
		private string msPrgInfo_CopyrightYearHapi;
		private string msPrgInfo_CopyrightYearBrVR;
		private string msPrgInfo_CopyrightYearSoftware;
		private bool mbPrgInfo_GruWoCopyright;
		private bool mbInternet;
		private bool mbInternet_UrlPublisher;
		private bool mbInternet_UrlDeveloper;
		private nTitle meTitle;
		
		private bool mbUnit_Traz;
		private bool mbFileTocToolTip;
		private bool mbCreateMediaColls;
		private bool mbEditMediaColls;
		
		private bool mbPicTaskNewCont;
		private bool mbEdit;
		private bool mbUserLevelForm;
		private bool mbUserLevelSymbolAndMenu;
		private bool mbPrintCard;
		private bool mbPrintCard_Headers;
		private bool mbPrintList;
		private bool mbPrintCross;
		private bool mbPrintSearch;
		private bool mbPrintDoc_Results;
		private bool mbSmartAudio;
		private bool mbSmartAudio_BackgroundMusic;
		private bool mbSmartAudio_BackgroundTalk;
		private bool mbSmartAudio_Spell;
		private bool mbSmartMobile;
		private bool mbSmartMobileAvi;
		private bool mbSmartMobile_BackgroundMusic;
		private bool mbExportVF;
		private bool mbExportTextFile;
		private bool mbImportTextFile;
		private bool mbImportTextFileSep;
		private bool mbExportTextFileSty;
		private bool mbImportTextFileSty;
		private bool mbSymbolInfo;
		private bool mbSymbolText;
		private bool mbSymbolTranslation;
		private bool mbInfoAbbrev;
		private bool mbFolders;
		/// <summary>
		/// Indexed by cToc.nStatsCol. Every slot starts true, and only the verb-table editions
		/// clear the Mode column.
		/// </summary>
		private bool[] mbFilter_StatCol = new bool[7];
		
		private bool mbDict;
		private bool mbStyle;
		private bool mbHapiInHelp;
		private bool mbUnit_Prefs;
		private bool mbFrame_CmuVDiry;
		private bool mbFrame_CmuVFile;
		private bool mbInstallPackages;
		private bool mbCreateStandardUrlConfig;
		private bool mbGrammarInfos;
		/// <summary>
		/// Every tri-state override starts at UseDefault and changes only when InitOverrides finds
		/// the matching key.
		/// </summary>
		private gV.nTriState mtriLearnedVisibleOverride = gV.nTriState.UseDefault;
		private gV.nTriState mtriInputOnOverride = gV.nTriState.UseDefault;
		private gV.nTriState mtriRatePartOverride = gV.nTriState.UseDefault;
		private gV.nTriState mtriRateLimitUseOverride = gV.nTriState.UseDefault;
		/// <summary>
		/// -1 means no override for both short values. InitOverrides also stores -1 when a value
		/// cannot be parsed.
		/// </summary>
		private short mhRateLimitOverride = -1;
		private short mhAbfMisModeOverride = -1;
		private gV.nTriState mtriTippsAllowedOverride = gV.nTriState.UseDefault;
		
		// Wiki
		private bool mbWikiDownload_ShowOfficial;
		private bool mbWikiDownload_ShowOwn;
		private bool mbWikiDownload_AllowOfficial;
		private bool mbWikiDownload_AllowOwn;
		private bool mbWikiUpload_ShowOfficial;
		private bool mbWikiUpload_ShowOwn;
		private bool mbWikiUpload_AllowOfficial;
		private bool mbWikiUpload_AllowOwn;

		// Benutzerstufen 0-3:
		private bool[] mbUserLevel_Allow = new bool[4]; // "anwählbar"
		private bool[] mbUserLevel_Show = new bool[4]; // "sichtbar"
		//
		// verfügbare Lernmodi
		private bool[] mbTrainType = new bool[10];
		
		
		public bool RestrictToDemoFolder
		{
			get
			{
				return mbRestrictToDemoFolder;
			}
		}
		
		internal bool RestrictToDemoFiles
		{
			get
			{
				return this.mbRestrictToDemoFiles;
			}
		}
		
		internal bool IncludeMediaCollDemo_UNUSED
		{
			get
			{
				return mbIncludeMediaCollDemo;
			}
		}
		
		internal bool IncludeMediaCollTest_UNUSED
		{
			get
			{
				return mbIncludeMediaCollTest;
			}
		}
		
		internal bool IncludeMediaCollCoBi_UNUSED
		{
			get
			{
				return mbIncludeMediaCollCoBi;
			}
		}
		
		internal bool GiveUsageDatePenalty
		{
			get
			{
				return mbGiveUsageDatePenalty;
			}
		}
		
		internal bool ExtractDemoDataPack_UNUSED
		{
			get
			{
				return mbExtractDemoDataPack;
			}
		}
		
		internal bool WriteUsageDateToRegistryOrFile
		{
			get
			{
				return this.mbWriteUsageDateToRegistryOrFile;
			}
		}
		
		internal string RegistryMode1SubKey
		{
			get
			{
				return this.msRegistryMode1SubKey;
			}
		}
		
		internal string RegistryMode2Folder
		{
			get
			{
				return this.msRegistryMode2Folder;
			}
		}
		
		internal int DaysValid
		{
			get
			{
				return this.miDaysValid;
			}
		}
		
		
		internal cUrl.nUpdateIndexFile UpdateIndexFile
		{
			get
			{
				return meUpdateIndexFile;
			}
		}
		
		public bool CreateDemoVFOnly
		{
			get
			{
				return this.mbCreateDemoVFOnly;
			}
		}
		
		public gM.nAuthorType NewVFAuthorType
		{
			get
			{
				return this.meNewVFAuthorType;
			}
		}
		
		public bool EnableImportWebSumit
		{
			get
			{
				return this.mbEnableImportWebSumit;
			}
		}
		
		internal bool ListAllDictsInDemoFolder
		{
			get
			{
				return mbListAllDictsInDemoFolder;
			}
		}
		
		public bool OrderFull
		{
			get
			{
				return mbOrderFull;
			}
		}
		
		public bool OrderMore
		{
			get
			{
				return mbOrderMore;
			}
		}
		
		internal bool OrderSoldezo_UNUSED
		{
			get
			{
				return mbOrderSoldezo;
			}
		}
		
		public bool OrderCoBi
		{
			get
			{
				return mbOrderCoBi;
			}
		}
		
		internal bool Convert_Show(gM.nVersion veSourceVersion)
		{
			// The source version is cast straight to an index into the 7-slot table, so it has to
			// fall within 0 to 6.
			bool convert_Show = this.mbConvert_Show[(int)veSourceVersion];
			// When the confirmation is declined, V1 and V2 sources are hidden regardless of the
			// table.
			if (!gV.Confirm(true))
			{
				if (veSourceVersion == gM.nVersion.V1 || veSourceVersion == gM.nVersion.V2)
				{
					convert_Show = false;
				}
			}
			return convert_Show;
		}
		
		internal bool Adopt
		{
			get
			{
				return this.mbAdopt;
			}
		}
		
		internal bool HelpForum
		{
			get
			{
				return this.mbHelpForum;
			}
		}
		
		internal bool SuggestUpdateAtFirstStart
		{
			get
			{
				return mbSuggestUpdateAtFirstStart;
			}
		}
		
		internal bool OfferConvertAtFirstStart
		{
			get
			{
				return mbOfferConvertAtFirstStart;
			}
		}
		
		internal bool AutoCheckForUpdates
		{
			get
			{
				return mbAutoCheckForUpdates;
			}
		}
		
		internal bool ImportWeb_Show
		{
			get
			{
				return mbImportWeb_Show;
			}
		}
		
		internal bool ImportWeb_Preview
		{
			get
			{
				return this.mbImportWeb_Preview;
			}
		}
		
		internal bool UpdateCheckAndLoad
		{
			get
			{
				return this.mbUpdateCheckAndLoad;
			}
		}
		
		internal bool NetLicence_Show
		{
			get
			{
				return this.mbNetLicence_Show;
			}
		}
		
		/// <summary>
		/// Unlike AllowsNewEntry, equality is allowed here: a file holding exactly miMaxEntry
		/// entries passes. For example, with a limit of 50, 50 entries pass and 51 fail.
		/// </summary>
		internal bool AllowsVocCount(int viNEntry)
		{
			// A negative limit passes any count, including a negative one.
			return miMaxEntry < 0 || viNEntry <= miMaxEntry;
		}
		
		
		/// <summary>
		/// Checks room for one more entry, so the current count must be strictly below the limit.
		/// For example, with a limit of 50, 49 entries pass and 50 fail.
		/// </summary>
		public bool AllowsNewEntry(int viCurVocCount, bool vbShowMsg, cUI vUI)
		{
			if (miMaxEntry < 0)
			{
				return true;
			}
			
			if (viCurVocCount < miMaxEntry)
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				// The limit, formatted by gV.CultStr, fills the ~1 marker of the resource text, so
				// a demo limit of 50 appears as that number in the message.
				string s = gV.Tx(vUI.Res(4343, "Mit der Demoversion können Sie nicht mehr als ~1 V+einträge eingeben, übernehmen oder importieren."), gV.CultStr(miMaxEntry));
				gM.OS.MsgBox(s, vUI.Res(4344, "Demoversion"), cOS.MessageBoxIcon.Warning);
			}
			
			return false;
		}
		
		
		/// <summary>
		/// The limit compares against vStys.miStyCount with a strict less-than. With the demo limit
		/// of 80, a set of 79 styles may grow and a set of 80 may not.
		/// </summary>
		internal bool AllowsNewStyle(cStys vStys, bool vbShowMsg, cUI vUI)
		{
			if (miMaxStyle < 0)
			{
				return true;
			}
			
			if (vStys.miStyCount < miMaxStyle)
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				string s = gV.Tx(vUI.Res(4345, "Mit der Demoversion können Sie nicht mehr als ~1 Schriftstile eingeben."), gV.CultStr(miMaxStyle));
				gM.OS.MsgBox(s, vUI.Res(4346, "Schriftstile bearbeiten"), cOS.MessageBoxIcon.Warning);
			}
			
			return false;
		}
		
		
		/// <summary>
		/// miMaxSys is read with the system type as index, and the check is strict. With the demo
		/// limit of 40, 39 existing learning systems pass and 40 fail. The caller supplies the
		/// message title.
		/// </summary>
		internal bool AllowsNewSys(gM.nSysType veType, int viNSys, string vsTitle, bool vbShowMsg, cUI vUI)
		{
			if (miMaxSys[(int)veType] < 0)
			{
				return true;
			}
			
			if (viNSys < miMaxSys[(int)veType])
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				string s = "";
				// Only Learn and Tut have a text. For any other type, s stays empty when the box
				// is shown.
				switch (veType)
				{
					case gM.nSysType.Learn:
						
						s = gV.Tx(vUI.Res(4347, "Mit der Demoversion können Sie nicht mehr als ~1 Lernsysteme eingeben."), gV.CultStr(miMaxSys[(int)veType]));
						break;
					case gM.nSysType.Tut:
						
						s = gV.Tx(vUI.Res(4348, "Mit der Demoversion können Sie nicht mehr als ~1 Tutorsysteme eingeben."), gV.CultStr(miMaxSys[(int)veType]));
						break;
				}
				gM.OS.MsgBox(s, vsTitle, cOS.MessageBoxIcon.Warning);
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Accepts a directory that already holds up to miMaxFile counted files, whereas
		/// AllowsNewFile requires strictly fewer so that one more can be added.
		/// </summary>
		internal bool AllowsFileCount(string vsNewDiry, bool vbShowMsg, cUser vUser, cUI vUI)
		{
			if (miMaxFile < 0)
			{
				return true;
			}
			
			// UserFileCount scans and loads every file in the directory on each call, so this
			// check costs as much as the number of files.
			if (this.UserFileCount(vsNewDiry, vUser, vUI) <= miMaxFile)
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				this.ShowFileCountMsg(vUI);
			}
			
			return false;
		}
		
		/// <summary>
		/// With the demo limit of 3, a directory holding 2 counted files allows one more and a
		/// directory holding 3 refuses it.
		/// </summary>
		internal bool AllowsNewFile(string vsNewDiry, bool vbShowMsg, cUser vUser, cUI vUI)
		{
			if (miMaxFile < 0)
			{
				return true;
			}
			
			if (this.UserFileCount(vsNewDiry, vUser, vUI) < miMaxFile)
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				this.ShowFileCountMsg(vUI);
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Runs only after a limit of 0 or more has been exceeded. A limit of 0, which
		/// DisableContentEnhancement sets, gets the text that names no number. A limit of 1 gets
		/// the singular text, and any other limit is put into the plural text.
		/// </summary>
		private void ShowFileCountMsg(cUI vUI)
		{
			string sMsg = null;
			switch (miMaxFile)
			{
				case 0:
					
					sMsg = vUI.Res(8320, "In dieser Version ist das Anlegen eigener V+dateien nicht möglich!");
					break;
				case 1:
					
					sMsg = vUI.Res(4349, "In der Demoversion ist maximal eine eigene V+datei erlaubt!");
					break;
				default:
					
					sMsg = gV.Tx(vUI.Res(4350, "In der Demoversion sind maximal ~1 eigene V+dateien erlaubt!"), gV.CultStr(miMaxFile));
					break;
			}
			gM.OS.MsgBox(sMsg, vUI.Res(4351, "Demoversion"), cOS.MessageBoxIcon.Warning);
		}
		
		
		/// <summary>
		/// Counts only user-made files: files of the current type that fail to load or throw, and
		/// demo files whose author is not Unknown, Publisher or Developer. Returns 0 when the file
		/// listing yields null.
		/// </summary>
		private int UserFileCount(string vsDiry, cUser vUser, cUI vUI)
		{
			int result = 0;
			// Only files whose names carry the current file suffix are listed. A null listing
			// leaves the count at 0, so an unreadable directory passes every file limit.
			string[] auFile = gIO.SecureGetFiles(vsDiry, gM.WithSuffixVTCur("*"), false);
			if (auFile == null)
			{
				return result;
			}
			
			foreach (string sFile in auFile)
			{
				cVF vfHeader = null;
				try
				{
					// A new cVF is created for each file and disposed in finally, even when
					// LoadSettings throws.
					vfHeader = gM.Data.CreateVF();
					// A negative load result still counts, so broken files use up the file quota.
					if ((int)vfHeader.LoadSettings(sFile, vUser, vUI) < 0)
					{
						result++;
					}
					else if (vfHeader.mbForDemo)
					{
						switch (vfHeader.meAuthorType)
						{
							case gM.nAuthorType.Unknown:
							case gM.nAuthorType.Publisher:
							case gM.nAuthorType.Developer:
								break;
							default:
								result++;
								break;
						}
					}
				}
				catch
				{
					result++;
				}
				finally
				{
					if (vfHeader != null)
					{
						vfHeader.Dispose();
					}
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// The check is strict. With the demo limit of 3, three existing user folders other than
		/// anonym already block a fourth user.
		/// </summary>
		internal bool AllowsNewUser(bool vbShowMsg, cUI vUI)
		{
			if (miMaxUser < 0)
			{
				return true;
			}
			
			if (UserCount() < miMaxUser)
			{
				return true;
			}
			
			if (!vbShowMsg)
			{
				return false;
			}
			
			// The second sentence, which names the anonym shortcut, is added only for skins V4 to
			// 6.
			string s = gV.Tx(vUI.Res(4352, "Die Demoversion erlaubt nur maximal ~1 verschiedene Anwender!"), gV.CultStr(miMaxUser)) + "\r\n\r\n";
			if (gM.Skin.V4To6)
			{
				s += gV.Tx(vUI.Res(4353, "Da bereits ~1 Anwender eingetragen sind, verwenden Sie bitte das Kürzel '~2'."), gV.CultStr(miMaxUser), "anonym");
			}
			vUI.MsgBoxWithProgramTitle(s, cOS.MessageBoxIcon.Warning);
			
			return false;
		}
		
		
		/// <summary>
		/// Counts the user subfolders, leaving out the "anonym" folder, compared
		/// case-insensitively. Returns 0 when the user folder does not exist.
		/// </summary>
		static private int UserCount()
		{
			int result = 0;
			if (gIO.DiryExists(gM.mInstallInfo.msDiryUser))
			{
				// Only direct subfolders are listed, and each folder's name is taken from its path
				// by gIO.FileOf before the comparison.
				string[] auUser = System.IO.Directory.GetDirectories(gM.mInstallInfo.msDiryUser);
				foreach (string sUser in auUser)
				{
					if (gIO.FileOf(sUser).ToUpper() != "anonym".ToUpper())
					{
						result++;
					}
				}
			}
			return result;
		}
		
		
		internal bool Convert_Allow(gM.nVersion veSourceVersion, bool vbShowMsg, cUI vUI)
		{
			// Convert_Allow and AllowsConvertData read the same table and differ only in the
			// message. Clearing a slot therefore blocks both file and data conversion from that
			// version.
			if (mbConvert_Allow[(int)veSourceVersion])
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(7226, "Mit der Demoversion können keine V+dateien aus Version ~1 importiert werden!"), cInstallInfo.MainVersionString(veSourceVersion)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
			}
			return false;
		}
		
		
		internal bool AllowsConvertData(gM.nVersion veSourceVersion, bool vbShowMsg, cUI vUI)
		{
			if (mbConvert_Allow[(int)veSourceVersion])
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(7227, "Mit der Demoversion können keine Daten aus Version ~1 importiert werden!"), cInstallInfo.MainVersionString(veSourceVersion)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
			}
			return false;
		}
		
		
		internal bool AllowsExportVF(bool vbShowMsg, cUI vUI)
		{
			// This flag is separate from mbExportVF behind the ExportVF getter. The Demo category
			// and DisableContentEnhancement clear this one, and the verb-table editions and
			// DisableContentEnhancement clear the other.
			if (mbAllowExportVF)
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				gM.OS.MsgBox(vUI.Res(1233, "Diese Funktion kann mit der Demoversion nicht ausgeführt werden!"), vUI.Res(1234, "V+einträge exportieren"), cOS.MessageBoxIcon.Warning);
			}
			return false;
		}
		
		
		public bool AllowsCopyVF(bool vbShowMsg, cUI vUI)
		{
			// Only DisableContentEnhancement clears this flag. The Demo category sets it to true
			// explicitly.
			if (mbAllowCopyVF)
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				vUI.MsgBoxWithProgramTitle(vUI.Res(1797, "Mit der Demoversion ist es nicht möglich, V+dateien zu kopieren."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
			}
			return false;
		}
		
		
		internal bool ImportWeb_Allow(bool vbShowMsg, cUI vUI)
		{
			// This flag is false for the Demo category, for Full_Sylavo and after
			// DisableContentEnhancement.
			if (mbImportWeb_Allow)
			{
				return true;
			}
			
			if (vbShowMsg)
			{
				vUI.MsgBoxWithProgramTitle(vUI.Res(1993, "Mit der Demoversion können keine V+dateien aus dem Internet geladen werden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
			}
			return false;
		}
		
		
		/// <summary>
		/// Returns the flag whether or not the message is shown.
		/// </summary>
		internal bool AllowUpdateLoad(bool vbShowMsg, cUI vUI)
		{
			// The message appears only when the caller asks for it and loading is refused. The
			// return value does not depend on vbShowMsg.
			if (vbShowMsg && !mbAllowUpdateLoad)
			{
				vUI.MsgBoxWithProgramTitle(vUI.Res(4023, "Diese Funktion steht in der Demoversion nicht zur Verfügung!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
			}
			return this.mbAllowUpdateLoad;
		}
		
		internal bool RestrictUsageTime
		{
			get
			{
				// Only the Test category sets a positive value, through TestPeriod_d, which
				// returns at least 10. For example, Test_Soldezo_15Days stores 15.
				return miDaysValid > 0;
			}
		}
		
		
		/// <summary>
		/// With redirect enabled, a licence is required only when the directories are redirected.
		/// Otherwise the result is always false, and the message is only informational.
		/// </summary>
		internal bool RequiresLicence(cInstallInfo vInstallInfo, bool vbShowMsg, cUI vUI)
		{
			if (mbRedirectRequiresLicence)
			{
				return vInstallInfo.AreDirysRedirected;
			}
			
			if (vbShowMsg)
			{
				// When the flag is false, only the three demo types and the two Soldezo test types
				// show a text, and every other type returns false silently. For Soldezo,
				// miDaysValid supplies 10 or 30 to the text.
				switch (this.meType)
				{
					case cAccess.nType.Demo_:
					case cAccess.nType.Demo_InMind:
					case cAccess.nType.Demo_InMindPro:
						vUI.MsgBoxWithProgramTitle(vUI.Res(2384, "Das Freischalten von Lizenzen ist nur in der Vollversion nötig; die Demoversion kann von beliebig vielen Netzwerkteilnehmern genutzt werden."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
						break;
					case cAccess.nType.Test_Soldezo_10Days:
					case cAccess.nType.Test_Soldezo_30Days:
						vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(2385, "Das Freischalten von Lizenzen ist nur in der Vollversion nötig; die ~1-Tage-Lizenz kann von beliebig vielen Netzwerkteilnehmern genutzt werden."), gV.CultStr(miDaysValid)), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
						break;
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Checks every rule in turn without stopping early, so the file-count message from
		/// AllowsFileCount may appear before this method's own message.
		/// </summary>
		internal bool AllowsVFile(string vsDiry, cVF vVF, cUser vUser, bool vbShowMsg, cUI vUI)
		{
			bool Result = true;
			
			if (RestrictToDemoFiles)
			{
				// A failed rule only clears Result, so the author and folder checks below still
				// run and may show their own file-count message.
				if (!vVF.mbForDemo)
				{
					Result = false;
				}
				
				switch (vVF.meAuthorType)
				{
					case gM.nAuthorType.Unknown:
					case gM.nAuthorType.Publisher:
					case gM.nAuthorType.Developer:
						break;
					default:
						// Counts files only for files by other authors; files from publisher,
						// developer or an unknown author are exempt from the count and entry
						// limits.
						if (!AllowsFileCount(vsDiry, true, vUser, vUI))
						{
							Result = false;
						}
						if (!AllowsVocCount(vVF.VocCount))
						{
							Result = false;
						}
						break;
				}
			}
			if (RestrictToDemoFolder)
			{
				string sDiry = gIO.WithDirSep(vsDiry).ToUpper();
				// The file is allowed only in one of the three demo folders: the user's, the
				// common one, or the installed one. Paths are compared case-insensitively, each
				// with a trailing separator.
				if (sDiry == gIO.WithDirSep(vUser.DiryVoc(vUI.msDemoFolder)).ToUpper())
				{
				}
				else if (sDiry == gIO.WithDirSep(gM.mInstallInfo.DiryCommonVoc(vUI.msDemoFolder)).ToUpper())
				{
				}
				else if (sDiry == gIO.WithDirSep(gM.mInstallInfo.DiryInstalledVoc(vUI.msDemoFolder)).ToUpper())
				{
				}
				else
				{
					Result = false;
				}
			}
			
			if (vbShowMsg && !Result)
			{
				string sLangKey = null;
				// The three demo types say "demo version". Every other type, including test and
				// full types that fail a rule, gets the text that names this program version.
				switch (this.meType)
				{
					case cAccess.nType.Demo_:
					case cAccess.nType.Demo_InMind:
					case cAccess.nType.Demo_InMindPro:
						sLangKey = vUI.Res(4239, "Diese Datei kann mit der Demoversion nicht geöffnet werden.");
						break;
					default:
						sLangKey = vUI.Res(6524, "Diese Datei kann mit dieser Programmversion nicht geöffnet werden.");
						break;
				}
				gM.OS.MsgBox(sLangKey, vUI.Res(4240, "Datei öffnen"), cOS.MessageBoxIcon.Warning);
			}
			return Result;
		}
		
		internal cLicence.nLicLang LimitToLang
		{
			
			get
			{
				return meLimitToLang;
			}
		}
		
		
		public bool FullVersion
		{
			
			get
			{
				// Within the constructor, only a test type for which AdvertiseFullVerisonInTest
				// returns true sets this flag.
				return mbFullVersion;
			}
		}
		
		public bool FrameLblFullVersion
		{
			
			get
			{
				return mbFrameLblFullVersion;
			}
		}
		
		public bool FrameLogo
		{
			
			// Full_Sylavo is the only type that clears this flag, together with the program-info
			// logo and Internet.
			get
			{
				return mbFrameLogo;
			}
		}
		
		public bool PrgInfo_Logo
		{
			get
			{
				return mbPrgInfo_Logo;
			}
		}
		
		internal string PrgInfo_CopyrightYearWELRONOR
		{
			get
			{
				return msPrgInfo_CopyrightYearWELRONOR;
			}
		}
		
		internal string PrgInfo_CopyrightYearHapi
		{
			get
			{
				return msPrgInfo_CopyrightYearHapi;
			}
		}
		
		
		internal string PrgInfo_CopyrightYearBrVR
		{
			get
			{
				return msPrgInfo_CopyrightYearBrVR;
			}
		}
		
		
		internal string PrgInfo_CopyrightYearSoftware
		{
			get
			{
				return msPrgInfo_CopyrightYearSoftware;
			}
		}
		
		internal bool PrgInfo_GruWoCopyright_UNUSED
		{
			get
			{
				return mbPrgInfo_GruWoCopyright;
			}
		}
		
		internal bool Internet
		{
			get
			{
				return mbInternet;
			}
		}
		
		public bool Internet_UrlPublisher
		{
			get
			{
				return mbInternet_UrlPublisher;
			}
		}
		
		public bool Internet_UrlDeveloper
		{
			get
			{
				return mbInternet_UrlDeveloper;
			}
		}
		
		
		internal nTitle Title
		{
			get
			{
				return meTitle;
			}
		}
		
		public bool UserLevel_Allow(cShow.nLevel veLevel)
		{
			// The level enum is cast straight to an index into the 4-slot array.
			return mbUserLevel_Allow[(int)veLevel];
		}
		
		public bool UserLevel_Show(cShow.nLevel veLevel)
		{
			return mbUserLevel_Show[(int)veLevel];
		}
		
		
		public int UserLevel_AllowCount()
		{
			int Result = 0;
			
			// The count does not depend on the order of the loop. For the verb-table editions only
			// L1 is allowed, so the result is 1.
			for (int jLevel = (int)cShow.nLevel.L3; jLevel >= 0; jLevel--)
			{
				cShow.nLevel eLevel = (cShow.nLevel)jLevel;
				if (UserLevel_Allow(eLevel))
				{
					Result++;
				}
			}
			
			return Result;
		}
		
		
		internal int UserLevel_ShowCount_UNUSED()
		{
			int Result = 0;
			
			for (int jLevel = (int)cShow.nLevel.L3; jLevel >= 0; jLevel--)
			{
				cShow.nLevel eLevel = (cShow.nLevel)jLevel;
				if (UserLevel_Show(eLevel))
				{
					Result++;
				}
			}
			
			return Result;
		}
		
		
		public bool UserLevelsRestricted
		{
			get
			{
				// The result depends only on L3. An edition that allows L3 but denies L1 still
				// counts as unrestricted.
				return !UserLevel_Allow(cShow.nLevel.L3);
			}
		}
		
		/// <summary>
		/// Content and profile downloads are offered only when the edition also restricts user
		/// levels, that is, when L3 is not allowed.
		/// </summary>
		public bool DownloadContAndProf
		{
			get
			{
				return mbDownloadContAndProf && UserLevelsRestricted;
			}
		}
		
		
		internal cShow.nLevel HighestAvailableUserLevel()
		{
			// Starts the scan at L3, so the result is the highest allowed level overall.
			return HighestAvailableUserLevel((int)cShow.nLevel.L3);
		}
		
		
		/// <summary>
		/// Scans from viStartFromMax down to L0 and returns the first allowed level. For example,
		/// with L3 and L2 denied and L1 allowed, starting from L3 gives L1.
		/// </summary>
		internal cShow.nLevel HighestAvailableUserLevel(int viStartFromMax)
		{
			// With no allowed level between viStartFromMax and L0, the result is L1 even though L1
			// itself may be disallowed.
			cShow.nLevel Result = cShow.nLevel.L1;
			for (int jLevel = viStartFromMax; jLevel >= (int)cShow.nLevel.L0; jLevel--)
			{
				cShow.nLevel eLevel = (cShow.nLevel)jLevel;
				if (UserLevel_Allow(eLevel))
				{
					Result = eLevel;
					break;
				}
			}
			return Result;
		}
		
		
		static public string[] AuthorTypes(cUI vUI)
		{
			// The resource holds seven names separated by '#', and their positions are the indices
			// that AuthorTypeOfIndex and IndexOfAuthorType convert.
			return cUI.ArrayOfItemList(vUI.Res(6393, "(Unbekannt)#Hersteller#Entwickler#Netzwerk-Administrator#Anwender einer Vollversion#Anwender einer Demoversion#Anwender einer Testversion"));
		}
		
		
		/// <summary>
		/// Maps a list index to an author type. Index 0 and negative indices give Unknown, and
		/// other indices are cast straight to the enum, so the order of the AuthorTypes list must
		/// match the enum's values.
		/// </summary>
		static public gM.nAuthorType AuthorTypeOfIndex(int vjAuthorType)
		{
			if (vjAuthorType <= 0)
			{
				return gM.nAuthorType.Unknown;
			}
			else
			{
				return (gM.nAuthorType)vjAuthorType;
			}
		}
		
		static public int IndexOfAuthorType(gM.nAuthorType veValue)
		{
			// Unknown maps to 0, so converting a type to an index and back returns the same type
			// for Unknown and for every type with a positive value.
			if (veValue == gM.nAuthorType.Unknown)
			{
				return 0;
			}
			else
			{
				return (int)veValue;
			}
		}

		internal bool FileTocToolTip
		{
			get
			{
				return mbFileTocToolTip;
			}
		}
		internal bool CreateMediaColls
		{
			get
			{
				return mbCreateMediaColls;
			}
		}
		internal bool EditMediaColls
		{
			get
			{
				return mbEditMediaColls;
			}
		}
		public bool TrainType(gM.nTT veTT)
		{
			// The training type is cast straight to an index into the 10-slot array, so its value
			// has to stay below 10.
			return mbTrainType[(int)veTT];
		}
		public bool Unit_Traz
		{
			get
			{
				return mbUnit_Traz;
			}
		}
		
		public bool PicTaskNewCont
		{
			get
			{
				return mbPicTaskNewCont;
			}
		}
		
		internal bool Edit
		{
			get
			{
				return mbEdit;
			}
		}
		
		internal bool Media
		{
			get
			{
				// Media, FileNew and Dict_EnterToVoc_Show all repeat Edit.
				// DisableContentEnhancement clears Edit, which turns all three off together.
				return Edit;
			}
		}
		
		public bool MediaExtract
		{
			get
			{
				// Relies on the order of the enum values: any tools level at or above Voc enables
				// extraction.
				return meToolsLevel >= cAccessConstructor.nToolsLevel.Voc;
			}
		}
		
		internal bool FileNew
		{
			get
			{
				return Edit;
			}
		}
		
		public bool Dict_EnterToVoc_Show
		{
			get
			{
				return Edit;
			}
		}
		
		internal bool UserLevelForm
		{
			get
			{
				return mbUserLevelForm;
			}
		}
		
		public bool UserLevelSymbolAndMenu
		{
			get
			{
				return mbUserLevelSymbolAndMenu;
			}
		}
		
		internal bool PrintCard
		{
			get
			{
				return mbPrintCard;
			}
		}
		
		public bool PrintCard_Headers
		{
			get
			{
				// Headers need card printing as well as their own flag, and their own flag is set
				// only from V6. Editions that turn off card printing therefore lose headers too.
				return mbPrintCard && mbPrintCard_Headers;
			}
		}
		
		internal bool PrintList
		{
			get
			{
				return mbPrintList;
			}
		}
		
		internal bool PrintCross
		{
			get
			{
				return mbPrintCross;
			}
		}
		
		internal bool PrintSearch
		{
			get
			{
				return mbPrintSearch;
			}
		}
		
		internal bool PrintDoc_Results
		{
			get
			{
				return mbPrintDoc_Results;
			}
		}
		
		internal bool SmartAudio
		{
			get
			{
				return mbSmartAudio;
			}
		}
		
		internal bool SmartAudio_Background_UNUSED
		{
			get
			{
				// Every background and spelling getter is gated by SmartAudio. Clearing
				// mbSmartAudio, as the verb-table and PremGruWo editions do, turns them all off
				// without touching their own flags.
				return SmartAudio && (SmartAudio_BackgroundMusic || SmartAudio_BackgroundTalk);
			}
		}
		
		internal bool SmartAudio_BackgroundMusic
		{
			get
			{
				return SmartAudio && mbSmartAudio_BackgroundMusic;
			}
		}
		
		internal bool SmartAudio_BackgroundTalk
		{
			get
			{
				return SmartAudio && mbSmartAudio_BackgroundTalk;
			}
		}
		
		internal bool SmartAudio_Spell
		{
			get
			{
				return SmartAudio && mbSmartAudio_Spell;
			}
		}
		
		internal bool SmartMobile
		{
			get
			{
				return mbSmartMobile;
			}
		}
		
		internal bool SmartMobile_BackgroundMusic
		{
			get
			{
				return SmartMobile && mbSmartMobile_BackgroundMusic;
			}
		}
		
		internal bool ExportVF
		{
			get
			{
				return mbExportVF;
			}
		}
		
		internal bool ExportTextFile
		{
			get
			{
				return mbExportTextFile;
			}
		}
		
		internal bool ImportTextFile
		{
			get
			{
				return mbImportTextFile;
			}
		}
		
		public bool ImportTextFileSep
		{
			get
			{
				return mbImportTextFileSep;
			}
		}
		
		public bool ExportTextFileSty
		{
			get
			{
				// Style export needs text export. Style import likewise needs text import, which
				// DisableContentEnhancement clears.
				return ExportTextFile && mbExportTextFileSty;
			}
		}
		
		public bool ImportTextFileSty
		{
			get
			{
				return ImportTextFile && mbImportTextFileSty;
			}
		}
		
		internal bool SymbolInfo
		{
			get
			{
				return mbSymbolInfo;
			}
		}
		
		internal bool SymbolText
		{
			get
			{
				return mbSymbolText;
			}
		}
		
		internal bool SymbolTranslation
		{
			get
			{
				return mbSymbolTranslation;
			}
		}
		
		internal bool InfoAbbrev
		{
			get
			{
				return mbInfoAbbrev;
			}
		}
		
		internal bool Folders
		{
			get
			{
				return this.mbFolders;
			}
		}
		
		internal bool Filter_StatCol(cToc.nStatsCol veCol)
		{
			return this.mbFilter_StatCol[(int)veCol];
		}
		
		internal bool Dict
		{
			get
			{
				return mbDict;
			}
		}
		
		public nType Type
		{
			
			get
			{
				return meType;
			}
		}
		
		internal cUI.nProductGroup ProductGroup
		{
			get
			{
				// The fallback depends on the installed product and on gM.Skin.V4To6, so its
				// answer can differ between installations of the same type.
				if (meProductGroup == cUI.nProductGroup.Unknown)
				{
					if (gM.Skin.V4To6 && gM.mInstallInfo.ProductInstalled() == cInstallInfo.nProduct.VocBu)
					{
						return cUI.nProductGroup.Wortschatztrainer;
					}
					else
					{
						return cUI.nProductGroup.Vokabeltrainer;
					}
				}
				else
				{
					return meProductGroup;
				}
			}
		}
		
		
		internal bool Unit_Prefs
		{
			get
			{
				return mbUnit_Prefs;
			}
		}
		
		internal bool Frame_CmuVDiry
		{
			get
			{
				return mbFrame_CmuVDiry;
			}
		}
		
		internal bool Frame_CmuVFile
		{
			get
			{
				return mbFrame_CmuVFile;
			}
		}
		
		internal bool Style
		{
			get
			{
				return mbStyle;
			}
		}
		
		public bool InstallPackages
		{
			get
			{
				return mbInstallPackages;
			}
		}
		
		public gM.nPublisher Publisher
		{
			get
			{
				return mePublisher;
			}
		}
		
		internal cLimits.nProduct TestProduct
		{
			get
			{
				return meTestProduct;
			}
		}
		
		public bool Tools
		{
			get
			{
				// Any tools level whose numeric value is not 0 counts as having tools.
				return meToolsLevel != 0;
			}
		}
		
		public cAccessConstructor.nToolsLevel ToolsLevel
		{
			get
			{
				return meToolsLevel;
			}
		}
		
		internal int HigherVersionRequired
		{
			
			get
			{
				return miHigherVersionRequired;
			}
		}
		
		internal string SkinFolder
		{
			
			get
			{
				return msSkinFolder;
			}
		}
		
		internal bool WikiUpload_ShowOfficial_UNUSED
		{
			get
			{
				return mbWikiUpload_ShowOfficial;
			}
		}
		
		internal bool WikiUpload_ShowOwn_UNUSED
		{
			get
			{
				return mbWikiUpload_ShowOwn;
			}
		}
		
		internal bool WikiUpload_ShowAny
		{
			get
			{
				// DisableWiki clears only the Allow flags. From V5 on, the ShowAny getters can
				// therefore be true while the AllowAny getters are false.
				return mbWikiUpload_ShowOfficial || mbWikiUpload_ShowOwn;
			}
		}
		
		internal bool WikiUpload_AllowOfficial
		{
			get
			{
				return mbWikiUpload_AllowOfficial;
			}
		}
		
		internal bool WikiUpload_AllowOwn
		{
			get
			{
				return mbWikiUpload_AllowOwn;
			}
		}
		
		internal bool WikiUpload_AllowAny
		{
			get
			{
				return mbWikiUpload_AllowOfficial || mbWikiUpload_AllowOwn;
			}
		}
		
		internal bool WikiDownload_ShowOfficial_UNUSED
		{
			get
			{
				return mbWikiDownload_ShowOfficial;
			}
		}
		
		public bool WikiDownload_ShowOwn
		{
			get
			{
				return mbWikiDownload_ShowOwn;
			}
		}
		
		internal bool WikiDownload_ShowAny
		{
			get
			{
				return mbWikiDownload_ShowOfficial || mbWikiDownload_ShowOwn;
			}
		}
		
		internal bool WikiDownload_AllowOfficial
		{
			get
			{
				return mbWikiDownload_AllowOfficial;
			}
		}
		
		internal bool WikiDownload_AllowOwn
		{
			get
			{
				return mbWikiDownload_AllowOwn;
			}
		}
		
		internal bool WikiDownload_AllowAny
		{
			get
			{
				return mbWikiDownload_AllowOfficial || mbWikiDownload_AllowOwn;
			}
		}
		
		
		internal bool CreateStandardUrlConfig
		{
			get
			{
				// Even when the flag is set, the result stays false before V5.
				return mbCreateStandardUrlConfig && VersionMin(gM.nVersion.V5);
			}
		}
		
		internal bool UserCanTurnOffMusic
		{
			
			get
			{
				// True only when L3 is allowed, because the scan starts at L3.
				return HighestAvailableUserLevel() >= cShow.nLevel.L3;
			}
		}
		
		public bool SmartMobilePicLayout
		{
			get
			{
				return SmartMobile && VersionMin(gM.nVersion.V6);
			}
		}
		
		public bool SmartMobileAvi
		{
			get
			{
				return SmartMobile && mbSmartMobileAvi;
			}
		}
		
		internal bool HapiInHelp
		{
			get
			{
				return mbHapiInHelp;
			}
		}
		
		
		public bool VersionMin(gM.nVersion veVersion)
		{
			// Compares by enum order. With V6 running, VersionMin(V5) and VersionMax(V6) are true
			// and VersionMax(V5) is false.
			return meCurVersion >= veVersion;
		}
		
		public bool VersionMax(gM.nVersion veVersion)
		{
			return meCurVersion <= veVersion;
		}
		
		
		internal gM.nVersion Version
		{
			get
			{
				return meCurVersion;
			}
		}
		
		public bool GrammarInfos
		{
			get
			{
				return mbGrammarInfos;
			}
		}
		
		
		internal gV.nTriState LearnedVisibleOverride
		{
			get
			{
				// UseDefault or -1 from these override getters means the file named no override,
				// and callers keep their own default.
				return mtriLearnedVisibleOverride;
			}
		}
		internal gV.nTriState InputOnOverride
		{
			get
			{
				return mtriInputOnOverride;
			}
		}
		internal gV.nTriState RatePartOverride
		{
			get
			{
				return mtriRatePartOverride;
			}
		}
		internal gV.nTriState RateLimitUseOverride
		{
			get
			{
				return mtriRateLimitUseOverride;
			}
		}
		internal short RateLimitOverride
		{
			get
			{
				return mhRateLimitOverride;
			}
		}
		internal short AbfMisModeOverride
		{
			get
			{
				return mhAbfMisModeOverride;
			}
		}
		internal gV.nTriState TippsAllowedOverride
		{
			get
			{
				return mtriTippsAllowedOverride;
			}
		}
		
		public bool OfferUpgradeToV7
		{
			get
			{
				// This property returns false for every edition and depends on no field.
				return false;
			}
		}
		
		
		/// <summary>
		/// Reads key=value lines from OverrideSettings.txt. A missing file, or any error while
		/// reading, leaves the remaining overrides at their defaults, and the reader is always
		/// closed. Unknown keys, and lines that have no '=' or have an empty key or value, are
		/// ignored.
		/// </summary>
		internal void InitOverrides(string vsDiryAppRedirected)
		{
			cPlainTextReader tr = null;
			try
			{
				string sPth = gIO.PthCombine(vsDiryAppRedirected, "OverrideSettings.txt");
				if (!gIO.FileExists(sPth))
				{
					return ;
				}
				
				// The file's encoding is determined by gIO.GetTextFileEncoding before the reader
				// opens it.
				tr = gM.Data.CreatePlainTextReader(sPth, gIO.GetTextFileEncoding(sPth));
				while (!tr.EndOfStream)
				{
					string sLine = tr.ReadLinePlain();
					if (!string.IsNullOrEmpty(sLine))
					{
						int iPosAss = sLine.IndexOf("=");
						if (iPosAss >= 0)
						{
							// Trim(' ') removes only spaces, so a tab next to the key keeps it
							// from matching any case below.
							string sVar = sLine.Substring(0, iPosAss).Trim(' ');
							// Only the first '=' splits the line, so a value may itself contain
							// '='.
							string sVal = Convert.ToString(sLine.Substring(iPosAss + 1)).Trim(' ');
							
							if (!string.IsNullOrEmpty(sVar) && !string.IsNullOrEmpty(sVal))
							{
								// Keys match exactly and case-sensitively. When a key appears
								// twice, the later line wins. For example, "TypeAnswers = true"
								// sets mtriInputOnOverride to True.
								switch (sVar)
								{
									case "ShowTrainedButton":
										
										mtriLearnedVisibleOverride = TriStateOfString(sVal);
										break;
									case "TypeAnswers":
										
										mtriInputOnOverride = TriStateOfString(sVal);
										break;
									case "AcceptPartialAnswers":
										
										mtriRatePartOverride = TriStateOfString(sVal);
										break;
									case "RatePercentageAsCorrect":
										
										// An unparsable value gives -1. Only a positive percentage
										// turns the limit use on; 0 or a negative value leaves the
										// earlier tri-state unchanged.
										mhRateLimitOverride = gV.CultSho(sVal, -1);
										if (mhRateLimitOverride > 0)
										{
											mtriRateLimitUseOverride = gV.nTriState.True;
										}
										break;
									case "RatingMode":
										
										// No range check is made here. Any value that parses is
										// stored, and a value that does not parse gives -1, which
										// means no override.
										mhAbfMisModeOverride = gV.CultSho(sVal, -1);
										break;
									case "AllowHints":
										
										mtriTippsAllowedOverride = TriStateOfString(sVal);
										break;
								}
							}
						}
					}
				}
				return ;
			}
			catch
			{
				return ;
			}
			finally
			{
				cData.SecureClose(tr);
			}
		}
		
		/// <summary>
		/// Accepts "1"/"true" and "0"/"false", case-insensitively. Anything else means UseDefault.
		/// </summary>
		private gV.nTriState TriStateOfString(string vsValue)
		{
			// Values such as "yes" or "2" give UseDefault. If a later line repeats a key with such
			// a value, it clears an override that an earlier line set.
			switch (vsValue.ToLower())
			{
				case "1":
				case "true":
					
					return gV.nTriState.True;
				case "0":
				case "false":
					
					return gV.nTriState.False;
				default:
					
					return gV.nTriState.UseDefault;
			}
		}
		
		
		/// <summary>
		/// The same cAccessConstructor must supply the version-independent identity (publisher,
		/// type, category and setup ID), while veCurVersion drives every version check.
		/// </summary>
		internal cAccess(cAccessConstructor vConstructor, gM.nVersion veCurVersion)
		{
			int j;
			
			// This value has to be stored before the first VersionMin call below, because
			// VersionMin reads it.
			this.meCurVersion = veCurVersion;
			
			this.mePublisher = vConstructor.mePublisher;
			this.meType = vConstructor.meAccessType;
			this.meTestProduct = vConstructor.meTestProduct;
			this.meToolsLevel = vConstructor.meToolsLevel;
			this.miHigherVersionRequired = vConstructor.miHigherVersionRequired;
			this.msSkinFolder = vConstructor.msSkinFolder;
			
			// Types that set no product group keep Vokabeltrainer.
			meProductGroup = cUI.nProductGroup.Vokabeltrainer;
			
			mbRestrictToDemoFolder = false;
			this.mbRestrictToDemoFiles = false;
			mbIncludeMediaCollDemo = false;
			mbIncludeMediaCollTest = false;
			mbIncludeMediaCollCoBi = false;
			mbWriteUsageDateToRegistryOrFile = false;
			msRegistryMode1SubKey = "";
			msRegistryMode2Folder = "";
			mbGiveUsageDatePenalty = false;
			mbExtractDemoDataPack = false;
			mbRedirectRequiresLicence = false;
			// A negative limit means no limit; every Allows method below returns true at once when
			// its limit is below 0.
			miMaxEntry = -1;
			miMaxFile = -1;
			miMaxStyle = -1;
			miMaxSys[(int)gM.nSysType.Learn] = -1;
			miMaxSys[(int)gM.nSysType.Tut] = -1;
			miMaxUser = -1;
			miDaysValid = -1;
			meUpdateIndexFile = cUrl.nUpdateIndexFile.None;
			this.mbCreateDemoVFOnly = false;
			this.meNewVFAuthorType = gM.nAuthorType.Unknown;
			this.mbEnableImportWebSumit = false;
			// Conversion from a source version is allowed and shown only for versions older than
			// the running one. For example, running V5 enables V1 to V4 and disables V5 and V6.
			// Indices above V6 in the 7-slot arrays stay false.
			for (j = (int)gM.nVersion.V1; j <= (int)gM.nVersion.V6; j++)
			{
				// The boolean arrays have 7 slots, so this loop and the ones like it assume V1 to
				// V6 map to indices no larger than 6.
				mbConvert_Allow[j] = (j < (int)this.meCurVersion);
				mbConvert_Show[j] = (j < (int)this.meCurVersion);
			}
			mbListAllDictsInDemoFolder = false;
			mbAllowExportVF = true;
			mbOrderFull = false;
			mbOrderMore = false;
			mbOrderSoldezo = false;
			mbOrderCoBi = false;
			mbDownloadContAndProf = true;
			mbAllowCopyVF = true;
			this.mbSuggestUpdateAtFirstStart = false;
			this.mbOfferConvertAtFirstStart = false;
			this.mbAutoCheckForUpdates = true;
			this.mbImportWeb_Allow = true;
			this.mbImportWeb_Show = true;
			// Web import preview starts enabled from V5 on, and no category or type changes it.
			this.mbImportWeb_Preview = this.VersionMin(gM.nVersion.V5);
			mbAllowUpdateLoad = true;
			this.mbUpdateCheckAndLoad = true;
			this.mbAdopt = true;
			this.mbHelpForum = true;
			this.mbNetLicence_Show = true;
			meLimitToLang = cLicence.nLicLang.None;
			this.mbFullVersion = false;
			this.mbFrameLblFullVersion = false;
			this.mbFrameLogo = true;
			this.mbPrgInfo_Logo = true;
			int iYearMin = 0;
			switch (vConstructor.meVersion)
			{
				case gM.nVersion.V4:
				case gM.nVersion.V5:
					if (this.meType == cAccess.nType.Full_VerbTables || this.meType == cAccess.nType.Full_SchoolGrammars)
					{
						iYearMin = 2013;
					}
					else
					{
						iYearMin = 2011;
					}
					break;
				case gM.nVersion.V6:
					if (vConstructor.mePublisher == gM.nPublisher.VR)
					{
						iYearMin = 2012;
					}
					else if (vConstructor.miSetupID == 1665)
					{
						iYearMin = 2014;
					}
					else
					{
						iYearMin = 2011;
					}
					break;
				case gM.nVersion.V7:
					iYearMin = 2015;
					break;
				default:
					gM.UnexpectedCase("");
					// Fallback used for an unexpected version: 2005 plus the enum's numeric value.
					iYearMin = 2005 + (int)vConstructor.meVersion;
					break;
			}
			
			this.msPrgInfo_CopyrightYearWELRONOR = gV.DataStr(iYearMin);
			this.msPrgInfo_CopyrightYearHapi = gV.DataStr(iYearMin);
			this.msPrgInfo_CopyrightYearBrVR = gV.DataStr(iYearMin);
			this.msPrgInfo_CopyrightYearSoftware = gV.DataStr(iYearMin);
			this.mbPrgInfo_GruWoCopyright = true;
			this.mbInternet = true;
			this.mbInternet_UrlPublisher = true;
			this.mbInternet_UrlDeveloper = true;
			this.meTitle = cAccess.nTitle.Normal;
			// Every level starts allowed and shown. The lines below then narrow them from the
			// constructor's permissions.
			for (j = (int)cShow.nLevel.L0; j <= (int)cShow.nLevel.L3; j++)
			{
				mbUserLevel_Allow[j] = true;
				mbUserLevel_Show[j] = true;
			}
			// Setting L0 true first makes HighestAvailableUserLevel find at least L0 during the
			// two calls below, so the L0 check depends on this order.
			this.mbUserLevel_Allow[(int)cShow.nLevel.L0] = true;
			this.mbUserLevel_Allow[(int)cShow.nLevel.L1] = vConstructor.AllowsUserLevel((int)cShow.nLevel.L1);
			this.mbUserLevel_Allow[(int)cShow.nLevel.L2] = vConstructor.AllowsUserLevel((int)cShow.nLevel.L2);
			this.mbUserLevel_Allow[(int)cShow.nLevel.L3] = vConstructor.AllowsUserLevel((int)cShow.nLevel.L3);
			// L0 is allowed only when no higher level is; HighestAvailableUserLevel falls back to
			// L1 when none is allowed, so if L1 to L3 are all denied, L0 becomes unavailable too
			// and the result still reports L1. This line must run after the three lines above it.
			this.mbUserLevel_Allow[(int)cShow.nLevel.L0] = (this.HighestAvailableUserLevel() == cShow.nLevel.L0);
			// For example, if the constructor allows only L2, the scan stops at L2 and L0 becomes
			// disallowed and hidden. If it allows none of L1 to L3, the scan reaches L0, which is
			// still true, so L0 stays allowed and shown.
			this.mbUserLevel_Show[(int)cShow.nLevel.L0] = (this.HighestAvailableUserLevel() == cShow.nLevel.L0);
			gM.AssertTrue(true);
			// The user-level form is shown only when some level above L0 is allowed. The
			// verb-table editions later force it off.
			this.mbUserLevelForm = this.HighestAvailableUserLevel() > cShow.nLevel.L0;
			// The symbol and menu are on up to V6, and several types turn them off later.
			this.mbUserLevelSymbolAndMenu = VersionMax(gM.nVersion.V6);
			for (j = 0; j < this.mbTrainType.Length; j++)
			{
				this.mbTrainType[j] = true;
			}
			// Speaking is the training type that came last (its text code is far above the others').
			this.mbTrainType[(int)gM.nTT.Speak] = VersionMin(gM.nVersion.V5);
			this.mbUnit_Traz = VersionMin(gM.nVersion.V6);
			this.mbFileTocToolTip = true;
			this.mbCreateMediaColls = true;
			this.mbEditMediaColls = true;
			this.mbPicTaskNewCont = true;
			this.mbEdit = true;
			this.mbPrintCard = true;
			this.mbPrintCard_Headers = VersionMin(gM.nVersion.V6);
			this.mbPrintList = true;
			this.mbPrintCross = true;
			this.mbPrintSearch = true;
			this.mbPrintDoc_Results = VersionMin(gM.nVersion.V5);
			this.mbSmartAudio = true;
			this.mbSmartAudio_BackgroundMusic = VersionMin(gM.nVersion.V6);
			this.mbSmartAudio_BackgroundTalk = VersionMin(gM.nVersion.V6);
			// Spelling is on from V7, or from V6 when the publisher is VR. A V6 setup from another
			// publisher leaves it off.
			this.mbSmartAudio_Spell = VersionMin(gM.nVersion.V7) || (VersionMin(gM.nVersion.V6) && vConstructor.mePublisher == gM.nPublisher.VR);
			mbSmartMobile = VersionMin(gM.nVersion.V5);
			this.mbSmartMobileAvi = VersionMin(gM.nVersion.V6);
			this.mbSmartMobile_BackgroundMusic = VersionMin(gM.nVersion.V6);
			this.mbExportVF = true;
			this.mbExportTextFile = true;
			this.mbImportTextFile = true;
			this.mbImportTextFileSep = VersionMin(gM.nVersion.V7);
			this.mbExportTextFileSty = VersionMin(gM.nVersion.V7);
			this.mbImportTextFileSty = VersionMin(gM.nVersion.V7);
			this.mbSymbolInfo = true;
			this.mbSymbolText = true;
			this.mbSymbolTranslation = true;
			this.mbInfoAbbrev = true;
			this.mbFolders = true;
			for (j = 0; j < this.mbFilter_StatCol.Length; j++)
			{
				this.mbFilter_StatCol[j] = true;
			}
			this.mbDict = true;
			this.mbHapiInHelp = true;
			this.mbUnit_Prefs = true;
			this.mbFrame_CmuVDiry = true;
			this.mbFrame_CmuVFile = true;
			this.mbStyle = true;
			this.mbInstallPackages = true;
			this.mbCreateStandardUrlConfig = false;
			this.mbGrammarInfos = VersionMin(gM.nVersion.V7) || (VersionMin(gM.nVersion.V6) && vConstructor.mePublisher == gM.nPublisher.VR);
			
			// All eight wiki flags start equal to this value. DisableWiki, called by Demo, Test,
			// Full_Sylavo and DisableContentEnhancement, later clears only the Allow half.
			bool bWiki = VersionMin(gM.nVersion.V5);
			this.mbWikiDownload_ShowOfficial = bWiki;
			this.mbWikiDownload_ShowOwn = bWiki;
			this.mbWikiDownload_AllowOfficial = bWiki;
			this.mbWikiDownload_AllowOwn = bWiki;
			this.mbWikiUpload_ShowOfficial = bWiki;
			this.mbWikiUpload_ShowOwn = bWiki;
			this.mbWikiUpload_AllowOfficial = bWiki;
			this.mbWikiUpload_AllowOwn = bWiki;
			
			// The category switch runs after the broad defaults above and before the per-type
			// switch below. Changing this order changes which value wins.
			switch (vConstructor.meSetupCategory)
			{
				case cAccessConstructor.nCategory.Full:
					// A full version needs a licence only when the directories are redirected, as
					// RequiresLicence shows.
					this.mbRedirectRequiresLicence = true;
					this.meUpdateIndexFile = cUrl.nUpdateIndexFile.Full;
					this.meNewVFAuthorType = gM.nAuthorType.FullVersionUser;
					break;
					
				case cAccessConstructor.nCategory.Demo:
					this.mbRedirectRequiresLicence = true;
					this.meUpdateIndexFile = cUrl.nUpdateIndexFile.Demo;
					this.meNewVFAuthorType = gM.nAuthorType.DemoVersionUser;
					this.mbRestrictToDemoFiles = true;
					this.mbAutoCheckForUpdates = false;
					this.mbImportWeb_Allow = false;
					this.mbAllowUpdateLoad = false;
					this.mbCreateDemoVFOnly = true;
					this.DisableWiki();
					// Demo_CoBiPR keeps the demo category flags but gets none of the demo folder,
					// count or conversion limits below.
					if (this.meType != cAccess.nType.Demo_CoBiPR)
					{
						this.mbRestrictToDemoFolder = true;
						this.mbListAllDictsInDemoFolder = true;
						this.mbIncludeMediaCollDemo = true;
						this.mbExtractDemoDataPack = true;
						// With these limits, AllowsNewUser, AllowsNewFile, AllowsNewEntry,
						// AllowsNewStyle and AllowsNewSys start refusing at 3, 3, 50, 80 and 40
						// respectively.
						this.miMaxUser = 3;
						this.miMaxFile = 3;
						this.miMaxEntry = 50;
						this.miMaxStyle = 80;
						this.miMaxSys[(int)gM.nSysType.Learn] = 40;
						this.miMaxSys[(int)gM.nSysType.Tut] = 40;
						for (j = (int)gM.nVersion.V1; j <= (int)gM.nVersion.V6; j++)
						{
							// Only the Allow table is cleared. Older versions therefore stay
							// listed by Convert_Show, but converting them is refused with the demo
							// message.
							this.mbConvert_Allow[j] = false;
						}
						this.mbAllowExportVF = false;
						this.mbOrderFull = true;
						this.mbAllowCopyVF = true;
						// Set only for publisher LKG. The CreateStandardUrlConfig getter also
						// requires V5.
						this.mbCreateStandardUrlConfig = (mePublisher == gM.nPublisher.LKG);
					}
					break;
					
				case cAccessConstructor.nCategory.Test:
					this.meUpdateIndexFile = cUrl.nUpdateIndexFile.Test;
					this.meNewVFAuthorType = gM.nAuthorType.TestVersionUser;
					// The usage date is written either to the registry key under mode 1 or to the
					// folder under mode 2. Both names are built from the type and the current
					// version.
					this.mbWriteUsageDateToRegistryOrFile = true;
					// ~1 is replaced by the folder name for this type and version.
					this.msRegistryMode1SubKey = gV.Tx("Software\\Wellerel\\~1 Test", cInstallInfo.FolderNameRegistry_Mode1(this.meType, this.meCurVersion));
					this.msRegistryMode2Folder = cInstallInfo.FolderNameRegistry_Mode2(this.meType, this.meCurVersion);
					this.mbGiveUsageDatePenalty = true;
					// Also drives RestrictUsageTime, which is true only while miDaysValid is
					// greater than 0; every other category keeps -1, meaning no time limit.
					this.miDaysValid = TestPeriod_d(this.meType);
					this.mbAutoCheckForUpdates = false;
					this.mbAllowUpdateLoad = false;
					this.mbNetLicence_Show = false;
					this.DisableWiki();
					// The test license is limited to the language of the tested product.
					this.meLimitToLang = cLimits.LicLangOfProduct(this.meTestProduct);
					// The Soldezo 10- and 30-day tests leave FullVersion and the frame label
					// false. Every other test type sets both flags.
					if (AdvertiseFullVerisonInTest(this.meType))
					{
						this.mbFullVersion = true;
						this.mbFrameLblFullVersion = true;
					}
					break;
					
				// OnlyInstContent sets miMaxFile to 0 through DisableContentEnhancement, so new
				// own files are always refused and the message for "not possible in this version"
				// is chosen.
				case cAccessConstructor.nCategory.OnlyInstContent:
					this.mbRedirectRequiresLicence = true;
					this.meNewVFAuthorType = gM.nAuthorType.FullVersionUser;
					this.meUpdateIndexFile = cUrl.nUpdateIndexFile.Full;
					this.mbDownloadContAndProf = false;
					this.DisableContentEnhancement();
					break;
			}
			
			// Every known category sets an author type, so Unknown here means an unhandled
			// category.
			if (this.meNewVFAuthorType == gM.nAuthorType.Unknown)
			{
				gM.UnexpectedCase("");
			}
			
			// This switch runs after the category switch, so every setting made here overrides the
			// category defaults; for example, Demo_ turns mbRedirectRequiresLicence back off.
			switch (this.meType)
			{
			// With redirect off, RequiresLicence always returns false for Demo_ and can show the
			// text saying that demo versions need no licence.
			case cAccess.nType.Demo_:
				this.mbRedirectRequiresLicence = false;
				break;
				
			case cAccess.nType.Demo_InMind:
			case cAccess.nType.Demo_InMindPro:
				// Demo_InMind hides the user-level symbol and menu, while Demo_InMindPro keeps
				// them.
				if (this.meType == cAccess.nType.Demo_InMind)
				{
					this.meTitle = cAccess.nTitle.InMind;
					this.mbUserLevelSymbolAndMenu = false;
				}
				else
				{
					this.meTitle = cAccess.nTitle.InMindPro;
				}
				
				// The InMind editions force L0 on after the constructor computed it, so L0 stays
				// allowed and visible even when higher levels are available.
				this.mbUserLevel_Allow[(int)cShow.nLevel.L0] = true;
				this.mbUserLevel_Show[(int)cShow.nLevel.L0] = true;
				this.meProductGroup = cUI.nProductGroup.InMind;
				this.mbDownloadContAndProf = false;
				break;
				
			// Demo_CoBiPR skipped the demo conversion limits, so its Allow table keeps the version
			// defaults. Clearing Show below hides conversion without forbidding it.
			case cAccess.nType.Demo_CoBiPR:
				this.mbIncludeMediaCollCoBi = true;
				for (j = (int)gM.nVersion.V1; j <= (int)gM.nVersion.V6; j++)
				{
					this.mbConvert_Show[j] = false;
				}
				this.mbAdopt = false;
				this.mbOrderCoBi = true;
				this.mbImportWeb_Show = false;
				this.mbUpdateCheckAndLoad = false;
				this.mbHelpForum = false;
				this.mbNetLicence_Show = false;
				break;
			
			case cAccess.nType.Test_Soldezo_10Days: 
			case cAccess.nType.Test_Soldezo_30Days: 
				// Only these two test types include the test media collection and offer the
				// Soldezo order.
				this.mbIncludeMediaCollTest = true;
				this.mbOrderSoldezo = true;
				break;
			
			case cAccess.nType.Test_Logisch_10Days:
			case cAccess.nType.Test_LogischUSA_10Days:
				this.mbDownloadContAndProf = false;
				this.mbUserLevelSymbolAndMenu = false;
				break;
				
			case cAccess.nType.Full_:
				this.mbCreateStandardUrlConfig = (mePublisher == gM.nPublisher.LKG);
				this.mbOrderMore = true;
				this.mbSuggestUpdateAtFirstStart = true;
				this.mbOfferConvertAtFirstStart = true;
				break;
			
			case cAccess.nType.Full_Sylavo:
				// This overrides the Full index file that the category set, so Full_Sylavo gets no
				// update index.
				this.meUpdateIndexFile = cUrl.nUpdateIndexFile.None;
				this.meTitle = cAccess.nTitle.Wortschatztraining;
				this.mbSuggestUpdateAtFirstStart = false;
				this.mbOfferConvertAtFirstStart = false;
				for (j = (int)gM.nVersion.V1; j <= (int)gM.nVersion.V6; j++)
				{
					this.mbConvert_Allow[j] = false;
					this.mbConvert_Show[j] = false;
				}
				this.mbAutoCheckForUpdates = false;
				this.mbAllowUpdateLoad = false;
				this.mbUpdateCheckAndLoad = false;
				this.mbImportWeb_Allow = false;
				this.mbImportWeb_Show = false;
				this.DisableWiki();
				this.mbHelpForum = false;
				this.mbNetLicence_Show = false;
				this.mbFrameLogo = false;
				this.mbInternet = false;
				this.mbPrgInfo_Logo = false;
				// The BrVR year is left at the computed value.
				this.msPrgInfo_CopyrightYearWELRONOR = "2008";
				this.msPrgInfo_CopyrightYearHapi = "2008";
				this.msPrgInfo_CopyrightYearSoftware = "2008";
				this.mbPrgInfo_GruWoCopyright = false;
				break;

			case cAccess.nType.Full_VerbTables:
			case cAccess.nType.Full_SchoolGrammars:
				this.meProductGroup = cUI.nProductGroup.Konjugationstrainer;
				this.meTitle = cAccess.nTitle.Konjugationstrainer;
				this.meUpdateIndexFile = cUrl.nUpdateIndexFile.VerbTables;
				this.mbDownloadContAndProf = false;
				// DisableContentEnhancement sets the file limit to 0, so AllowsNewFile always
				// refuses and ShowFileCountMsg chooses its text for "not possible in this
				// version".
				this.DisableContentEnhancement();
				this.mbInstallPackages = false;
				// This overrides the value computed from the user levels earlier in the
				// constructor.
				this.mbUserLevelForm = false;
				this.mbUserLevelSymbolAndMenu = false;
				// The verb-table editions allow and show exactly one user level, L1, regardless of
				// what the constructor permits.
				for (j = (int)cShow.nLevel.L0; j <= (int)cShow.nLevel.L3; j++)
				{
					this.mbUserLevel_Allow[j] = false;
					this.mbUserLevel_Show[j] = false;
				}
				this.mbUserLevel_Allow[(int)cShow.nLevel.L1] = true;
				this.mbUserLevel_Show[(int)cShow.nLevel.L1] = true;
				this.mbAutoCheckForUpdates = false;
				// Automatic update checks are off, but manual update loading stays allowed for
				// these editions.
				this.mbAllowUpdateLoad = true;
				this.mbUpdateCheckAndLoad = true;
				this.mbPrintList = false;
				this.mbPrintCross = false;
				this.mbPrintSearch = false;
				this.mbSmartAudio = false;
				mbSmartMobile = false;
				this.mbExportVF = false;
				this.mbExportTextFile = false;
				this.mbDict = false;
				this.mbStyle = false;
				this.mbFileTocToolTip = false;
				// Only the Mode column is removed from the statistics filter. The other columns
				// stay available.
				this.mbFilter_StatCol[(int)cToc.nStatsCol.Mode] = false;
				this.mbUnit_Prefs = false;
				this.mbHapiInHelp = false;
				this.mbSymbolInfo = false;
				this.mbSymbolText = false;
				this.mbSymbolTranslation = false;
				this.mbInfoAbbrev = false;
				this.mbFolders = false;
				this.mbHelpForum = false;
				this.mbNetLicence_Show = false;
				this.mbPrgInfo_GruWoCopyright = false;
				this.mbInternet_UrlDeveloper = false;
				break;
				
			case cAccess.nType.Full_InMind:
			case cAccess.nType.Full_InMindPro:
				this.meProductGroup = cUI.nProductGroup.InMind;
				// Only Full_InMind hides the user-level symbol and menu. The Pro edition keeps
				// them, and both keep L0 available.
				this.meTitle = (this.meType == cAccess.nType.Full_InMind ? cAccess.nTitle.InMind : cAccess.nTitle.InMindPro);
				this.mbCreateStandardUrlConfig = true;
				this.mbDownloadContAndProf = false;
				if (this.meType == cAccess.nType.Full_InMind)
				{
					this.mbUserLevelSymbolAndMenu = false;
				}
				this.mbUserLevel_Allow[(int)cShow.nLevel.L0] = true;
				this.mbUserLevel_Show[(int)cShow.nLevel.L0] = true;
				break;
				
			case cAccess.nType.Full_Logisch:
			case cAccess.nType.Full_Logisch_USA:
				this.mbCreateStandardUrlConfig = true;
				this.mbDownloadContAndProf = false;
				this.mbUserLevelSymbolAndMenu = false;
				break;
				
			case cAccess.nType.Full_L0_FrCouleursA1:
			case cAccess.nType.Full_L0_FrCouleursA2:
			case cAccess.nType.Full_L0_SpEnVivoA1:
			case cAccess.nType.Full_L0_SpEnVivoA2:
				// These editions reset the product group and title to the defaults explicitly,
				// force L0 on and turn on the first-start update suggestion.
				this.meProductGroup = cUI.nProductGroup.Vokabeltrainer;
				this.meTitle = cAccess.nTitle.Normal;
				this.mbCreateStandardUrlConfig = true;
				this.mbDownloadContAndProf = false;
				this.mbSuggestUpdateAtFirstStart = true;
				this.mbUserLevelSymbolAndMenu = false;
				this.mbUserLevel_Allow[(int)cShow.nLevel.L0] = true;
				this.mbUserLevel_Show[(int)cShow.nLevel.L0] = true;
				break;
				
			case cAccess.nType.Full_L0_PremGruWo:
				this.meProductGroup = cUI.nProductGroup.Wortschatztrainer;
				this.meTitle = cAccess.nTitle.Wortschatztrainer;
				this.mbCreateStandardUrlConfig = true;
				this.mbDownloadContAndProf = false;
				this.mbSuggestUpdateAtFirstStart = true;
				this.mbUserLevelSymbolAndMenu = false;
				this.mbUserLevel_Allow[(int)cShow.nLevel.L0] = true;
				this.mbUserLevel_Show[(int)cShow.nLevel.L0] = true;
				
				// PremGruWo removes all printing and both smart-audio and smart-mobile output. The
				// getters that depend on those parent flags go off with them.
				this.mbPrintCard = false;
				this.mbPrintList = false;
				this.mbPrintCross = false;
				this.mbPrintSearch = false;
				this.mbPrintDoc_Results = false;
				this.mbSmartAudio = false;
				this.mbSmartMobile = false;
				this.mbHapiInHelp = false;
				break;
				
			}
		}
		
		
		/// <summary>
		/// Turns off conversion, web import, wiki, editing, export and copying, and sets the file
		/// limit to 0.
		/// </summary>
		private void DisableContentEnhancement()
		{
			// Called from the OnlyInstContent category and from the verb-table editions. The
			// conversion loop clears both tables, so older versions are neither listed nor
			// accepted.
			for (int j = (int)gM.nVersion.V1; j <= (int)gM.nVersion.V6; j++)
			{
				this.mbConvert_Show[j] = false;
				this.mbConvert_Allow[j] = false;
			}
			this.mbImportWeb_Allow = false;
			this.mbImportWeb_Show = false;
			this.DisableWiki();
			// A limit of 0 makes AllowsNewFile and AllowsFileCount refuse any directory that holds
			// counted files. AllowsNewFile refuses even an empty directory.
			this.miMaxFile = 0;
			this.mbPicTaskNewCont = false;
			this.mbEdit = false;
			this.mbStyle = false;
			this.mbGrammarInfos = false;
			this.mbImportTextFile = false;
			this.mbAllowExportVF = false;
			this.mbExportVF = false;
			this.mbFrame_CmuVDiry = false;
			this.mbFrame_CmuVFile = false;
			this.mbAdopt = false;
			this.mbAllowCopyVF = false;
			this.mbCreateMediaColls = false;
			this.mbEditMediaColls = false;
		}
		
		
		/// <summary>
		/// Clears only the Allow flags; the Show flags are kept, so wiki entries can stay visible
		/// but disabled.
		/// </summary>
		private void DisableWiki()
		{
			this.mbWikiDownload_AllowOfficial = false;
			this.mbWikiDownload_AllowOwn = false;
			this.mbWikiUpload_AllowOfficial = false;
			this.mbWikiUpload_AllowOwn = false;
		}
		
		
		/// <summary>
		/// The test period in days for each test type. Unexpected types fall back to 10.
		/// </summary>
		static private int TestPeriod_d(cAccess.nType veType)
		{
			// Every value returned is positive, so each test type gets RestrictUsageTime. A
			// non-test type placed in the Test category reports an unexpected case and gets 10
			// days.
			switch (veType)
			{
				case cAccess.nType.Test_Soldezo_10Days:
				case cAccess.nType.Test_Logisch_10Days:
				case cAccess.nType.Test_LogischUSA_10Days:
					return 10;
				case cAccess.nType.Test_Soldezo_15Days:
					return 15;
				case cAccess.nType.Test_Soldezo_30Days:
				case cAccess.nType.Test_COM_30Days:
				case cAccess.nType.Test_DALMEBEX_30Days:
				case cAccess.nType.Test_BriteTro_30Days:
				case cAccess.nType.Test_Welretra_30Days:
					return 30;
				default:
					gM.UnexpectedCase("");
					return 10;
			}
		}
		
		
		/// <summary>
		/// The Soldezo 10- and 30-day tests do not present themselves as full versions. Unexpected
		/// types default to advertising as full.
		/// </summary>
		static private bool AdvertiseFullVerisonInTest(cAccess.nType veType)
		{
			// The 15-day Soldezo test counts as advertising, unlike its 10- and 30-day variants.
			switch (veType)
			{
				case cAccess.nType.Test_Soldezo_10Days:
				case cAccess.nType.Test_Soldezo_30Days:
					return false;
				case cAccess.nType.Test_COM_30Days:
				case cAccess.nType.Test_DALMEBEX_30Days:
				case cAccess.nType.Test_BriteTro_30Days:
				case cAccess.nType.Test_Soldezo_15Days:
				case cAccess.nType.Test_Welretra_30Days:
				case cAccess.nType.Test_Logisch_10Days:
				case cAccess.nType.Test_LogischUSA_10Days:
					return true;
				default:
					gM.UnexpectedCase("");
					return true;
			}
		}
	}
}
