/*
 * Works out what one of the program's data files is called and which directory it lives in. The
 * static FileName, Suffix and Folder methods map a file type and program version to a file name,
 * an ending and a subfolder. The first constructor uses them to search the personal, common and
 * installed directories and stores the first hit in msDiry and meLocation. The second constructor
 * takes a location from the caller instead. Pth, Diry and Exists then read that stored state, and
 * the static caption helpers mark a settings file's location with a short prefix and turn such
 * captions back into paths through the same maps.
 */
using Vok.Core.User;

namespace Vok.Core {
	public class cFile {

		const string msPREFIX_PRIVATE = "*\u00A0"; // '*' might be legal file name character -> Add non breaking space to make sure!
		const string msPREFIX_COMMON = "•\u00A0"; // '•' might be legal file name character -> Add non breaking space to make sure!

		/// <summary>
		/// Set by the constructors. The search constructor leaves it NotFound unless some directory
		/// actually held the file, and Found reads it.
		/// </summary>
		nLocation meLocation;

		#region === Init
		/// <summary>
		/// Subfolder keys that are handed to cUser.Diry and to the cInstallInfo Diry methods to get
		/// a real directory.
		/// </summary>
		public enum nFolder {
			Main,
			Data,
			Data_Cfg,
			Data_Def,
			Data_Dic,
			Data_Hapi,
			Data_Hash,
			Data_Idx,
			Data_Mid,
			Data_Mrg,
			Data_Pic,
			Data_Pic_Theo,
			Data_Set,
			Data_Sty,
			Data_Temp,
			Data_Wav,
			Media,
			SmartAudio_OLDFIND,
			Text_OLDFIND,
			Train,
			Voc,
		}
		/// <summary>
		/// Subfolder taken from Folder for this type; every directory lookup in the constructors
		/// uses it.
		/// </summary>
		nFolder meFolder;

		/// <summary>
		/// The three real locations are numbered 0 to 2, matching miLOCATION_COUNT and the two
		/// meLOCATIONS arrays; NotFound at -1 lies outside that range.
		/// </summary>
		public enum nLocation {
			NotFound = -1,
			Installed = 0,
			Common = 1,
			Personal = 2,
			// NEVER ADD A MEMBER!!
		}
		/// <summary>
		/// Each member needs a case in FileName, Suffix and Folder. A member without one reaches
		/// their default branch, which reports an unexpected case and yields "" or Main.
		/// </summary>
		public enum nType {
			Colors,
			Colors_,
			Colors_WELRONOR_DEV,
			Colors_Theo_DEV,
			Colors_Win_WELRONOR,
			Colors_Win_Theo,
			DefaultUILang,
			Dicts,
			DirFlag_,
			DirFlag2_,
			TocStyles,
			FontInst,
			FontMap_,
			Gong_,
			GrammarInfo,
			HashConversionTable_,
			LangInfo,
			LastUser,
			Licence,
			Log,
			Logo,
			MenuR_,
			Merge_,
			Merge_Frm,
			Merge_Mem,
			Merge_Tut,
			Music,
			TrainOpt,
			TrainOpt_WELRONOR,
			TrainOpt_Theo,
			PrgID,
			Printer,
			PuzzleChars,
			Redirect,
			Redirect_,
			Results_OLD,
			ResultsSHA,
			Sound_Error,
			Sound_Exam,
			SpellWrong,
			Strings_OLD,
			Stys,
			Systems_Learn,
			Systems_Tut,
			Templates,
			Title_,
			TrainDef,
			Traz,
			Tutor,
			Tutor_,
			UpdateCheckCommon,
			UpdateCheckPersonal,
			UpdateInfo,
			UrlConfig,
			UrlConfigs,
			User,
			UserInterface_,
			UserInterface_OLD,
			VT1Files,
			VT1Files_Demo_DEV,
			Wiki_,
			WinOpt,
			// NEVER ADD A MEMBER!!
		}
		nType meType;
		gM.nVersion meVersion;
		/// <summary>
		/// Directory where the file was found, or the one assigned to it. It is empty or unset when
		/// none applies, which Pth, Diry and Exists check before use.
		/// </summary>
		string msDiry;
		string msFile;
		/// <summary>
		/// Equals the number of nLocation members other than NotFound and the length of each
		/// meLOCATIONS array.
		/// </summary>
		internal const int miLOCATION_COUNT = 3;


		/// <summary>
		/// Searches for the file in the order personal, common, installed and keeps the first
		/// directory that contains it; each later step runs only while msDiry is still empty.
		/// Example: for Colors with a user given, if the user's Data_Cfg folder lacks the file but
		/// the common one has it, the result is Common and the installed folder is never probed. If
		/// nothing matches, Found is false and msDiry stays "".
		/// </summary>
		internal cFile(cInstallInfo vInstallInfo, nType veType, cUser vUser = null) {
			// Version and type are set first because FileName and Folder, which derive msFile and
			// meFolder, both depend on them.
			meVersion = vInstallInfo.meVersion;
			meType = veType;
			msFile = FileName(meVersion, meType);
			meFolder = Folder(meVersion, meType);
			msDiry = "";
			meLocation = nLocation.NotFound;
			// Types in this list are never looked up in the user's folder. Every other type is,
			// but only when a user is passed.
			switch (meType) {
			/// => ONLY "COMMON" AND "INSTALLED" INSTALLFOLDERS
			///=========================
			case nType.DefaultUILang:
			case nType.Dicts:
			case nType.DirFlag_:
			case nType.DirFlag2_:
			case nType.FontInst:
			case nType.LastUser:
			case nType.Licence:
			case nType.Log:
			case nType.Logo:
			case nType.MenuR_:
			case nType.Merge_:
			case nType.Merge_Frm:
			case nType.Merge_Mem:
			case nType.Merge_Tut:
			case nType.PrgID:
			case nType.Redirect:
			case nType.Redirect_:
			case nType.Title_:
			case nType.UpdateCheckCommon:
			case nType.UrlConfig:
			case nType.UserInterface_OLD:
			case nType.VT1Files:
			case nType.VT1Files_Demo_DEV:
				break;
			/// => LOOK FIRST IN 'USER' INSTALLFOLDER, THEN IN INSTALLFOLDERS
			///=========================
			default:
				if (vUser != null) {
					string sUserDiry = vUser.Diry(meFolder);
					// A hit in the user's directory sets Personal, and the non-empty msDiry then
					// blocks the common and installed probes below.
					if (gIO.FileExists(gIO.PthCombine(sUserDiry, msFile))) {
						msDiry = sUserDiry;
						meLocation = nLocation.Personal;
					}
				}
				break;
			}
			/// => COMMON AND INSTALLED INSTALLFOLDERS
			///=========================
			if (vInstallInfo.DirysDiffer(meFolder)) {
				if (string.IsNullOrEmpty(msDiry)) {
					// Types listed here skip the common folder and go straight on to the installed
					// check.
					switch (meType) {
					/// NO COMMON
					///------------------------
					case nType.Dicts:
					case nType.FontInst:
					case nType.Log:
					case nType.Merge_:
					case nType.Merge_Frm:
					case nType.Merge_Mem:
					case nType.Merge_Tut:
					case nType.Redirect:
					case nType.Redirect_:
					case nType.Results_OLD:
					case nType.ResultsSHA:
					case nType.Traz:
					case nType.UpdateCheckPersonal: // No Common UpdateCheck, it is stored in users!
					case nType.UrlConfig:
					case nType.User:
					case nType.VT1Files:
					case nType.VT1Files_Demo_DEV:
						break;
					/// COMMON AND INSTALLED
					///------------------------
					default:
						string sCommonDiry = vInstallInfo.DiryCommon(meFolder);
						if (gIO.FileExists(gIO.PthCombine(sCommonDiry, msFile))) {
							msDiry = sCommonDiry;
							meLocation = nLocation.Common;
						}
						break;
					}
				}
				/// => INSTALLED
				///=========================
				if (string.IsNullOrEmpty(msDiry)) {
					// Types listed here are not taken from the installed folder in this branch, so
					// they stay NotFound unless the personal or common step found them.
					switch (meType) {
					// NO INSTALLED
					case nType.LastUser:
					case nType.Licence:
					case nType.PrgID:
					case nType.Results_OLD:
					case nType.ResultsSHA:
					case nType.Traz:
					case nType.Tutor_:
					case nType.UpdateCheckCommon:
					case nType.UpdateCheckPersonal:
					case nType.UpdateInfo:
					case nType.UrlConfigs:
					case nType.User:
					case nType.Wiki_:
						break;
					default:
						string sInstalledDiry;

						sInstalledDiry = vInstallInfo.DiryInstalled(meFolder);
						// A non-empty SkinFolder subfolder of the installed directory takes
						// precedence. msDiry then includes that subfolder, so Pth points inside
						// it.
						if (gM.mAccess.SkinFolder.StrHasContent() && gIO.FileExists(gIO.PthCombine(sInstalledDiry, gM.mAccess.SkinFolder, msFile))) {
							msDiry = gIO.DiryCombine(sInstalledDiry, gM.mAccess.SkinFolder);
							meLocation = nLocation.Installed;
						}
						else if (gIO.FileExists(gIO.PthCombine(sInstalledDiry, msFile))) {
							msDiry = sInstalledDiry;
							meLocation = nLocation.Installed;
						}
						break;
					}
				}
			}
			else {// INSTALLFOLDER ON DIRECTLY ON INSTALL PATH
				string sInstalledDiry;

				if (string.IsNullOrEmpty(msDiry)) {
					sInstalledDiry = vInstallInfo.DiryInstalled(meFolder);
					if (gIO.FileExists(gIO.PthCombine(sInstalledDiry, msFile))) {
						msDiry = sInstalledDiry;
						meLocation = nLocation.Installed;
					}
				}
			}
			if (string.IsNullOrEmpty(msDiry)) {
				msDiry = "";
			}
		}

		/// <summary>
		/// Builds a file reference for a location the caller chooses and does not check whether the
		/// file exists. Found therefore reflects veLocation rather than the disk; Exists tests the
		/// disk. With vbCreateDiry set, the directory is created at once.
		/// </summary>
		internal cFile(cInstallInfo vInstallInfo, nLocation veLocation, nType veType, cUser vUser, bool vbCreateDiry = false) {
			meVersion = vInstallInfo.meVersion;
			meType = veType;
			msFile = FileName(meVersion, meType);
			meFolder = Folder(meVersion, meType);
			meLocation = veLocation;
			switch (veLocation) {
			case nLocation.Personal:
				// A Personal location needs a user. Without one, and also for NotFound, an
				// unexpected case is reported and msDiry is left unassigned, so Pth, Diry and
				// Exists report again when used.
				if (vUser != null) {
					msDiry = vUser.Diry(meFolder);
				}
				else {
					gM.UnexpectedCase("");
				}
				break;
			case nLocation.Common:
				msDiry = vInstallInfo.DiryCommon(meFolder);
				break;
			case nLocation.Installed:
				msDiry = vInstallInfo.DiryInstalled(meFolder);
				break;
			default:
				gM.UnexpectedCase("");
				break;
			}
			if (vbCreateDiry) {
				CreateDiry();
			}
		}

		/// <summary>
		/// Returns the type's file name for the given version; the version is compared as an int
		/// against the first version in which the type exists. Below that threshold the case breaks
		/// out of the switch and the call ends in an unexpected-case report returning "". Names
		/// built with msSUFFIX_DT, msSUFFIX_MR or msSUFFIX_RS carry their ending. Bare names such
		/// as "Logo" or "Title_" do not, so callers append what follows, as SettingsPth does.
		/// </summary>
		public static string FileName(gM.nVersion veVersion, nType veType) {
			switch (veType) {
			case nType.Colors_:
				if ((int)veVersion >= 3) {
					// The publisher chooses the name: LKG gets the plain form, BrVR and VR share
					// the "-A" form, and any other publisher reports an unexpected case.
					switch (gM.mAccess.Publisher) {
					case gM.nPublisher.LKG:
						return "Colors_";
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						return "Colors-A_";
					default:
						gM.UnexpectedCase("");
						return "";
					}
				}
				break;
				/// => SAME NAME IN 2+
			case nType.Colors:
				if ((int)veVersion >= 2) {
					switch (gM.mAccess.Publisher) {
					case gM.nPublisher.LKG:
						return "Colors" + gM.msSUFFIX_DT(veVersion);
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						return "Colors-A" + gM.msSUFFIX_DT(veVersion);
					default:
						gM.UnexpectedCase("");
						return "";
					}
				}
				break;
			case nType.Colors_WELRONOR_DEV:
				if ((int)veVersion >= 2) {
					return "Colors" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Colors_Theo_DEV:
				if ((int)veVersion >= 2) {
					return "Colors-A" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Colors_Win_WELRONOR:
				// Only V2 and V3 use the short "Colors-Win" spelling. Every other version, V1
				// included, gets "Colors_Windows", so this type has no lower version bound.
				if (veVersion == gM.nVersion.V2 || veVersion == gM.nVersion.V3) {
					return "Colors-Win" + gM.msSUFFIX_DT(veVersion);
				}
				else {
					return "Colors_Windows" + gM.msSUFFIX_DT(veVersion);
				}
			case nType.Colors_Win_Theo:
				if (veVersion == gM.nVersion.V2 || veVersion == gM.nVersion.V3) {
					return "Colors-Win-A" + gM.msSUFFIX_DT(veVersion);
				}
				else {
					return "Colors_Windows-A" + gM.msSUFFIX_DT(veVersion);
				}
			case nType.DefaultUILang:
				if ((int)veVersion >= 3) {
					return "UserInterface" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Dicts:
				if ((int)veVersion >= 2) {
					return "DicNames" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.DirFlag_:
				if ((int)veVersion >= 4) {
					return "DirFlag_";
				}
				break;
			case nType.DirFlag2_:
				if ((int)veVersion >= 4) {
					return "DirFlag2_";
				}
				break;
			case nType.TocStyles:
				if ((int)veVersion >= 1) {
					return "DirStyle" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			/// => FROM 1
			case nType.FontInst:
				if ((int)veVersion >= 1) {
					return "FontInst" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.FontMap_:
				if ((int)veVersion >= 3) {
					return "FontMap-";
				}
				break;

			case nType.Gong_:
				if ((int)veVersion >= 2) {
					return "Gong_";
				}
				break;
			case nType.GrammarInfo:
				if ((int)veVersion >= 4) {
					return "GrammarInfo" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.HashConversionTable_:
				if ((int)veVersion >= 4) {
					return "Results-";
				}
				break;
			case nType.LangInfo:
				if ((int)veVersion >= 2) {
					return "LangInfo" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.LastUser:
				if ((int)veVersion >= 3) {
					return "LastUser" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Licence:
				if ((int)veVersion >= 3) {
					return "LangTable" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Log:
				if ((int)veVersion >= 2) {
					return "Vok.log";
				}
				break;
			case nType.Logo:
				if ((int)veVersion >= 2) {
					switch (gM.mAccess.Publisher) {
					case gM.nPublisher.LKG:
						return "Logo";
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						return "Logo-A";
					default:
						gM.UnexpectedCase("");
						return "";
					}
				}
				break;
			case nType.MenuR_:
				if ((int)veVersion >= 4) {
					return "MenuR_";
				}
				break;
			case nType.Merge_:
				if ((int)veVersion >= 2) {
					return "Merge_";
				}
				break;
			case nType.Merge_Frm:
				if ((int)veVersion >= 2) {
					return "Merge_Frm" + gM.msSUFFIX_MR(veVersion);
				}
				break;
			case nType.Merge_Mem:
				if ((int)veVersion >= 2) {
					return "Merge_Mem" + gM.msSUFFIX_MR(veVersion);
				}
				break;
			case nType.Merge_Tut:
				if ((int)veVersion >= 2) {
					return "Merge_Tut" + gM.msSUFFIX_MR(veVersion);
				}
				break;
			case nType.Music:
				if ((int)veVersion >= 2) {
					return "Music" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.TrainOpt:
				if ((int)veVersion >= 2) {
					switch (gM.mAccess.Publisher) {
					case gM.nPublisher.LKG:
						return "OptTrain" + gM.msSUFFIX_DT(veVersion);
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						return "OptTrain-A" + gM.msSUFFIX_DT(veVersion);
					default:
						gM.UnexpectedCase("");
						return "";
					}
				}
				break;
			case nType.TrainOpt_WELRONOR:
				if ((int)veVersion >= 2) {
					return "OptTrain" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.TrainOpt_Theo:
				if ((int)veVersion >= 2) {
					return "OptTrain-A" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.PrgID:
				if ((int)veVersion >= 2) {
					return "PrgID" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Printer:
				if ((int)veVersion >= 1) {
					return "Printer" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Redirect:
				// V1 has no redirect file and reports an unexpected case. V2 uses a suffixed
				// "UserPath" name, and every later version uses the fixed "Redirect.txt".
				switch (veVersion) {
				case gM.nVersion.V1:
					gM.UnexpectedCase("");
					return "";
				case gM.nVersion.V2:
					return "UserPath" + gM.msSUFFIX_DT(veVersion);
				default:
					return "Redirect.txt";
				}
			case nType.Redirect_:
				switch (veVersion) {
				case gM.nVersion.V1:
				case gM.nVersion.V2:
				case gM.nVersion.V3:
					gM.UnexpectedCase("");
					return "";
				default:
					// This file exists only from V4 on. Its name comes from gV.Tx applied to a
					// template, with the version's data string as the argument.
					return gV.Tx("Redirect_V~1.txt", new string[] { gV.DataStr((int)veVersion) });
				}
			case nType.PuzzleChars:
				if ((int)veVersion >= 2) {
					return "PuzzleChar" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.SpellWrong:
				if ((int)veVersion >= 2) {
					return "SpellWrong" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Strings_OLD:
				// Unlike most cases this is an upper bound: the old strings file exists up to V2,
				// and from V3 on it reports an unexpected case.
				if ((int)veVersion <= 2) {
					return "Strings" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Stys:
				if ((int)veVersion >= 1) {
					return "Styles" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Systems_Learn:
				if ((int)veVersion >= 1) {
					return "LearnSys" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.ResultsSHA:
				if ((int)veVersion >= 4) {
					return "Results" + gM.msSUFFIX_RS(veVersion);
				}
				break;
			case nType.Results_OLD:
				if ((int)veVersion >= 4) {
					return "Results" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Sound_Error:
				if ((int)veVersion >= 2) {
					return "Sound_Error.wav";
				}
				break;
			case nType.Sound_Exam:
				if ((int)veVersion >= 2) {
					return "Sound_Exam.wav";
				}
				break;
			case nType.Systems_Tut:
				if (veVersion == gM.nVersion.V1) {
					return "TutorSys" + gM.msSUFFIX_DT(veVersion);
				}
				else {
					return "TutSys" + gM.msSUFFIX_DT(veVersion);
				}
			case nType.Templates:
				switch (veVersion) {
				case gM.nVersion.V1:
					gM.UnexpectedCase("");
					return "";
				case gM.nVersion.V2:
					return "Template" + gM.msSUFFIX_DT(veVersion);
				default:
					return "Templates" + gM.msSUFFIX_DT(veVersion);
				}
			case nType.Title_:
				if ((int)veVersion >= 4) {
					switch (gM.mAccess.Publisher) {
					case gM.nPublisher.LKG:
						return "Title_";
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						return "Title-A_";
					default:
						gM.UnexpectedCase("");
						return "";
					}
				}
				break;
			case nType.TrainDef:
				if ((int)veVersion >= 2) {
					return "Training" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Traz:
				if ((int)veVersion >= 6) {
					return "Game" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Tutor:
				if ((int)veVersion >= 2) {
					return "Tutor" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Tutor_:
				if ((int)veVersion >= 3) {
					return "Tutor_";
				}
				break;
			case nType.UpdateCheckCommon:
			case nType.UpdateCheckPersonal:
				if ((int)veVersion >= 3) {
					return "Update" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.UpdateInfo:
				if ((int)veVersion >= 3) {
					return "UpdateInfo" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.UrlConfig:
				if ((int)veVersion >= 4) {
					return "Download" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.UrlConfigs:
				if ((int)veVersion >= 4) {
					return "URLConfigs" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.User:
				if (veVersion == gM.nVersion.V1) {
					return "Users" + gM.msSUFFIX_DT(veVersion);
				}
				else {
					return "User" + gM.msSUFFIX_DT(veVersion);
				}
			case nType.UserInterface_:
				// V3 uses a hyphen and V4 onward an underscore; earlier versions fall through to
				// the unexpected-case report.
				if (veVersion == gM.nVersion.V3) {
					return "UserInterface-";
				}
				else if ((int)veVersion >= 4) {
					return "UserInterface_";
				}
				break;
			case nType.UserInterface_OLD:
				if (veVersion == gM.nVersion.V3) {
					return "UserInterface" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.VT1Files:
				if ((int)veVersion >= 2) {
					return "Convert" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.VT1Files_Demo_DEV:
				if ((int)veVersion >= 2) {
					return "Convert [Demo]" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			case nType.Wiki_:
				if ((int)veVersion >= 5) {
					return "Wiki_";
				}
				break;
			case nType.WinOpt:
				if ((int)veVersion >= 1) {
					return "OptWin" + gM.msSUFFIX_DT(veVersion);
				}
				break;
			default:
				gM.UnexpectedCase("");
				return "";
			}
			// Reached only by types whose version check failed and broke out of the switch; every
			// other path returns inside it.
			gM.UnexpectedCase("");
			return "";
		}

		/// <summary>
		/// Returns the ending of the type's file name for the version. This is mostly the same
		/// msSUFFIX_DT, msSUFFIX_MR or msSUFFIX_RS value that FileName appends, or a literal such
		/// as ".bmp", ".wav" or ".txt". Unlike FileName, it applies no version threshold except for
		/// Redirect and Redirect_.
		/// </summary>
		public static string Suffix(gM.nVersion veVersion, nType veType) {
			/// => DIFFERENT SUFFIX IN VERSIONS!!
			switch (veType) {
			case nType.Colors_:
				return gM.msSUFFIX_DT(veVersion);
			/// => SAME NAME IN 2+
			case nType.Colors:
			case nType.Colors_Win_WELRONOR:
			case nType.Colors_Win_Theo:
				return gM.msSUFFIX_DT(veVersion);
			case nType.DefaultUILang:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Dicts:
				return gM.msSUFFIX_DT(veVersion);
			case nType.DirFlag_:
			case nType.DirFlag2_:
				return ".bmp";
			case nType.TocStyles:
				return gM.msSUFFIX_DT(veVersion);
			case nType.FontInst:
				return gM.msSUFFIX_DT(veVersion);
			case nType.FontMap_:
				// FontMap_, Logo and Title_ have no single ending here; they report an unexpected
				// case and return "".
				gM.UnexpectedCase("");
				gM.UnexpectedCase("");
				return "";
			case nType.Gong_:
				return ".wav";
			case nType.GrammarInfo:
				return gM.msSUFFIX_DT(veVersion);
			case nType.HashConversionTable_:
				return gM.msSUFFIX_DT(veVersion);
			case nType.LangInfo:
				return gM.msSUFFIX_DT(veVersion);
			case nType.LastUser:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Licence:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Log:
				return ".txt";
			case nType.Logo:
				gM.UnexpectedCase("");
				gM.UnexpectedCase("");
				return "";
			case nType.Merge_:
			case nType.Merge_Frm:
			case nType.Merge_Mem:
			case nType.Merge_Tut:
				return gM.msSUFFIX_MR(veVersion);
			case nType.Music:
				return gM.msSUFFIX_DT(veVersion);
			case nType.TrainOpt:
			case nType.TrainOpt_WELRONOR:
			case nType.TrainOpt_Theo:
				return gM.msSUFFIX_DT(veVersion);
			case nType.PrgID:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Printer:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Redirect:
				switch (veVersion) {
				case gM.nVersion.V1:
					gM.UnexpectedCase("");
					return "";
				case gM.nVersion.V2:
					return gM.msSUFFIX_DT(veVersion);
				default:
					return ".txt";
				}
			case nType.Redirect_:
				switch (veVersion) {
				case gM.nVersion.V1:
				case gM.nVersion.V2:
				case gM.nVersion.V3:
					gM.UnexpectedCase("");
					return "";
				default:
					return ".txt";
				}
			case nType.PuzzleChars:
				return gM.msSUFFIX_DT(veVersion);
			case nType.SpellWrong:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Strings_OLD:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Stys:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Systems_Learn:
			case nType.Systems_Tut:
				return gM.msSUFFIX_DT(veVersion);
			case nType.ResultsSHA:
				return gM.msSUFFIX_RS(veVersion);
			case nType.Results_OLD:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Sound_Error:
				return ".wav";
			case nType.Sound_Exam:
				return ".wav";
			case nType.Templates:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Title_:
				gM.UnexpectedCase("");
				gM.UnexpectedCase("");
				return "";
			case nType.TrainDef:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Traz:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Tutor:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Tutor_:
				return gM.msSUFFIX_DT(veVersion);
			case nType.UpdateCheckCommon:
			case nType.UpdateCheckPersonal:
				return gM.msSUFFIX_DT(veVersion);
			case nType.UpdateInfo:
				return gM.msSUFFIX_DT(veVersion);
			case nType.UrlConfig:
				return gM.msSUFFIX_DT(veVersion);
			case nType.UrlConfigs:
				return gM.msSUFFIX_DT(veVersion);
			case nType.User:
				return gM.msSUFFIX_DT(veVersion);
			case nType.UserInterface_:
				return gM.msSUFFIX_DT(veVersion);
			case nType.UserInterface_OLD:
				return gM.msSUFFIX_DT(veVersion);
			case nType.VT1Files:
				return gM.msSUFFIX_DT(veVersion);
			case nType.VT1Files_Demo_DEV:
				return gM.msSUFFIX_DT(veVersion);
			case nType.Wiki_:
				return gM.msSUFFIX_DT(veVersion);
			case nType.WinOpt:
				return gM.msSUFFIX_DT(veVersion);
			// A default placed before other case labels is still taken only when no label matches,
			// so the two DEV colour types below reach their own case.
			default:
				gM.UnexpectedCase("");
				return "";
			case nType.Colors_WELRONOR_DEV:
			case nType.Colors_Theo_DEV:
				gM.UnexpectedCase("");
				return "";
			}
		}
		#endregion
		#region === Access
		/// <summary>
		/// Maps a type to the nFolder subfolder it is stored in. The version argument is not
		/// consulted, so every version uses the same subfolder. Unlisted types report an unexpected
		/// case and get Main.
		/// </summary>
		internal static nFolder Folder(gM.nVersion veVersion, nType veType) {
			switch (veType) {
			case nType.Colors:
				return nFolder.Data_Cfg;
			case nType.Colors_:
			case nType.Colors_Win_WELRONOR:
			case nType.Colors_Win_Theo:
				return nFolder.Data_Cfg;
			case nType.Colors_WELRONOR_DEV:
			case nType.Colors_Theo_DEV:
				return nFolder.Data_Cfg;
			case nType.DefaultUILang:
				return nFolder.Data_Def;
			case nType.Dicts:
				return nFolder.Data_Cfg;
			case nType.DirFlag_:
			case nType.DirFlag2_:
				return nFolder.Data_Pic;
			case nType.TocStyles:
				return nFolder.Data_Cfg;
			case nType.FontInst:
				return nFolder.Data_Cfg;
			case nType.FontMap_:
				return nFolder.Data_Pic;
			case nType.Gong_:
				return nFolder.Data_Wav;
			case nType.GrammarInfo:
				return nFolder.Data_Cfg;
			case nType.HashConversionTable_:
				return nFolder.Data_Hash;
			case nType.LangInfo:
				return nFolder.Data_Cfg;
			case nType.LastUser:
				return nFolder.Data_Def;
			case nType.Licence:
				return nFolder.Data_Cfg;
			case nType.Log:
				return nFolder.Main;
			case nType.Logo:
				return nFolder.Data_Pic;
			case nType.MenuR_:
				return nFolder.Data_Pic;
			case nType.Merge_:
			case nType.Merge_Frm:
			case nType.Merge_Mem:
			case nType.Merge_Tut:
				return nFolder.Data_Mrg;
			case nType.Music:
				return nFolder.Data_Def;
			case nType.TrainOpt:
			case nType.TrainOpt_WELRONOR:
			case nType.TrainOpt_Theo:
				return nFolder.Data_Def;
			case nType.PrgID:
				return nFolder.Data_Cfg;
			case nType.Printer:
				return nFolder.Data_Def;
			case nType.PuzzleChars:
				return nFolder.Data_Cfg;
			// Redirect types have no subfolder in this map; asking reports an unexpected case and
			// returns Main. Both constructors call Folder for whatever type they receive, so
			// building a cFile for a Redirect type reaches this branch.
			case nType.Redirect:
			case nType.Redirect_:
				gM.UnexpectedCase("");
				return nFolder.Main;
			case nType.Results_OLD:
			case nType.ResultsSHA:
				return nFolder.Train;
			case nType.Sound_Error:
			case nType.Sound_Exam:
				return nFolder.Data_Wav;
			case nType.SpellWrong:
				return nFolder.Data_Cfg;
			case nType.Strings_OLD:
				return nFolder.Data_Cfg;
			case nType.Stys:
				return nFolder.Data_Def;
			case nType.Systems_Learn:
			case nType.Systems_Tut:
				return nFolder.Data_Def;
			case nType.Templates:
				return nFolder.Data_Cfg;
			case nType.Title_:
				return nFolder.Data_Pic;
			case nType.TrainDef:
				return nFolder.Data_Cfg;
			case nType.Traz:
				return nFolder.Train;
			case nType.Tutor:
				return nFolder.Data_Cfg;
			case nType.Tutor_:
				return nFolder.Data_Pic;
			case nType.UpdateCheckCommon:
			case nType.UpdateCheckPersonal:
				return nFolder.Data_Cfg;
			case nType.UpdateInfo:
				return nFolder.Data_Cfg;
			case nType.UrlConfig:
				return nFolder.Data_Cfg;
			case nType.UrlConfigs:
				return nFolder.Data_Cfg;
			case nType.User:
				return nFolder.Data;
			case nType.UserInterface_:
				return nFolder.Data_Cfg;
			case nType.UserInterface_OLD:
				return nFolder.Data_Cfg;
			case nType.VT1Files:
				return nFolder.Data_Cfg;
			case nType.VT1Files_Demo_DEV:
				return nFolder.Data_Cfg;
			case nType.Wiki_:
				return nFolder.Data_Def;
			case nType.WinOpt:
				return nFolder.Data_Def;
			default:
				gM.UnexpectedCase("");
				return nFolder.Main;
			}
		}
		/// Access
		internal bool Found {
			// True when a constructor settled on a location. After a search that means the file
			// was present; after the explicit constructor it means the given location was not
			// NotFound.
			get {
				return meLocation != nLocation.NotFound;
			}
		}
		internal nLocation Location {
			get {
				return meLocation;
			}
		}
		/// <summary>
		/// Joins directory and file name. With no directory it reports an unexpected case and
		/// returns "" rather than a bare file name.
		/// </summary>
		internal string Pth {
			get {
				if (string.IsNullOrEmpty(msDiry)) {
					gM.UnexpectedCase("");
					return "";
				}
				else {
					return gIO.PthCombine(msDiry, msFile);
				}
			}
		}
		internal string Diry {
			get {
				if (string.IsNullOrEmpty(msDiry)) {
					gM.UnexpectedCase("");
					return "";
				}
				else {
					return msDiry;
				}
			}
		}
		internal string File {
			get {
				return msFile;
			}
		}
		/// <summary>
		/// Creates msDiry through gIO; the explicit constructor calls it when vbCreateDiry is set.
		/// </summary>
		internal void CreateDiry() {
			gIO.CreateDiry(msDiry);
		}
		/// <summary>
		/// Checks the disk on every call, so it can differ from Found, which only records what the
		/// search constructor saw. With no directory it reports an unexpected case and returns
		/// false.
		/// </summary>
		internal bool Exists {
			get {
				if (string.IsNullOrEmpty(msDiry)) {
					gM.UnexpectedCase("");
					return false;
				}
				else {
					return gIO.FileExists(Pth);
				}
			}
		}
		#endregion
		#region === Location

		/// <summary>
		/// The same three locations in opposite orders. The second matches the search constructor's
		/// personal-first priority.
		/// </summary>
		internal static nLocation[] meLOCATIONS = new nLocation[] { nLocation.Installed, nLocation.Common, nLocation.Personal };
		internal static nLocation[] meLOCATIONS_PERSONAL_FIRST = new nLocation[] { nLocation.Personal, nLocation.Common, nLocation.Installed };
		#endregion

		#region === Settings caption
		/// <summary>
		/// Maps a location to the caption prefix that LocationOfPrefix reads back. Installed has no
		/// prefix, so any unprefixed caption counts as Installed.
		/// </summary>
		internal static string Prefix(nLocation veLocation) {
			switch (veLocation) {
			case nLocation.Installed:
				return "";
			case nLocation.Common:
				return msPREFIX_COMMON;
			case nLocation.Personal:
				return msPREFIX_PRIVATE;
			default:
				gM.UnexpectedCase("");
				return "";
			}
		}
		/// <summary>
		/// Returns the caption with any common or personal prefix removed, and discards the
		/// location.
		/// </summary>
		internal static string NoLocationPrefix(string vsPrefixFile) {
			return LocationOfPrefix(vsPrefixFile).msFileBase;
		}
		/// <summary>
		/// Locates the prefix of each caption and take that as the location.
		/// In 3rd command line launch '*' is legal character for captions! -> Use a nonstandard unicode character with meaning.
		/// </summary>
		public static cLocationAndFile LocationOfPrefix(string vsPrefixFileBase) {
			if (vsPrefixFileBase.StrBeginsWithB(msPREFIX_COMMON)) {
				return new cLocationAndFile(nLocation.Common, vsPrefixFileBase.Substring(msPREFIX_COMMON.Length));
			} else if (vsPrefixFileBase.StrBeginsWithB(msPREFIX_PRIVATE)) {
				return new cLocationAndFile(nLocation.Personal, vsPrefixFileBase.Substring(msPREFIX_PRIVATE.Length));
			} else {
				return new cLocationAndFile(nLocation.Installed, vsPrefixFileBase);
			}
		}
		/// <summary>
		/// This caption is to be shown to the user,
		/// It contains no extension, no backup marks, no file name path, no configuration name path.
		/// Not even extension flag to be added later.
		/// </summary>
		internal static string SettingsCaption(gM.nVersion veVersion, nType veType, string vsLocationFileName, string vsSuffix) {
			cLocationAndFile cLF;

			// Splits the caption into location and base name, then formats it again through the
			// overload below.
			cLF = LocationOfPrefix(vsLocationFileName);
			return SettingsCaption(veVersion, veType, cLF.meLocation, cLF.msFileBase, vsSuffix);
		}
		/// <summary>
		/// 'vsFileName' has no extension.
		/// </summary>
		internal static string SettingsCaption(gM.nVersion veVersion, nType veType, nLocation veLocation, string vsFileName, string vsSuffix) {
			string s1;

			s1 = FileName(veVersion, veType);
			if (vsFileName.StrBeginsWithB(s1)) {
				vsFileName = vsFileName.Substring(s1.Length);
			}
			return Prefix(veLocation) + gIO.NoExtension(vsFileName, vsSuffix);
		}
		internal static string SettingsPth(gM.nVersion veVersion, nType veType, string vsCaption, string vsSuffix, cUser vUser) {
			cLocationAndFile cLF = LocationOfPrefix(vsCaption);
			string sDiry = gM.mInstallInfo.Diry(cLF.meLocation, Folder(veVersion, veType), vUser);
			string sFile = FileName(veVersion, veType) + cLF.msFileBase + vsSuffix;
			return gIO.PthCombine(sDiry, sFile);
		}
		#region === Keys
		/// <summary>
		/// Pairs a location with a file base name, as produced by LocationOfPrefix, and builds
		/// paths from the pair.
		/// </summary>
		public class cLocationAndFile {
			internal nLocation meLocation;
			public string msFileBase;

			internal cLocationAndFile(nLocation veLocation, string vsFileBase) {
				meLocation = veLocation;
				msFileBase = vsFileBase;
			}
			/// <summary>
			/// The directory comes from the passed install info for this location and folder.
			/// vsSuffix is appended directly to the base name with nothing in between.
			/// </summary>
			internal string Pth(cInstallInfo vInstallInfo, nFolder veFolder, cUser vUser, string vsSuffix = "") {
				return gIO.PthCombine(vInstallInfo.Diry(meLocation, veFolder, vUser), msFileBase + vsSuffix);
			}
			/// <summary>
			/// Unlike Pth, this takes the directory from the global gM.mInstallInfo for the Voc
			/// folder. vsVocFolder is a subfolder beneath it, and the base name gets its ending
			/// from WithSuffixVTCur.
			/// </summary>
			internal string VocPth(cInstallInfo vInstallInfo, string vsVocFolder, cUser vUser) {
				return gIO.PthCombine(gM.mInstallInfo.Diry(meLocation, nFolder.Voc, vUser), vsVocFolder, msFileBase.WithSuffixVTCur());
			}
		}
		#endregion
		#endregion
	}
}
