/*
 * Holds the state and logic behind a properties dialog for a V+ file, which works in three modes:
 * editing an existing file, creating a new one, or creating one from a template file. The caller
 * wires the dialog controls with New2 and picks the mode with PrepareShow and a cShowArgs
 * subclass. It then fills the controls through the Init* methods and keeps them consistent through
 * the change handlers. On confirm, OK2 validates the input, creates the cAct for new files, copies
 * every control value into the cVF and saves it; Cancel2 discards instead. Both set meResult,
 * which the caller reads through Result. Per-language arrays use indices 1 and 2 for language 1
 * and 2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;


namespace Vok.Core.VF {
    /// <summary>
    /// Per-language state lives in arrays of length 3 indexed by 1 and 2; where index 0 is used, it
    /// holds a value shared by both languages, as with mhMainCS[0] and miDefStyWrd[0].
    /// </summary>
    public class uFileInfo {

			
			
			/// <summary>
			/// Set from the show-args subclass in PrepareShow; it decides which of mAct, mVF and
			/// meDefaultLocation carry meaning and which branch OK2 takes.
			/// </summary>
			public enum nMode {
				ExistingFile, // Eigenschaften abfragen.
				NewFile, // Eigenschaft und StyFile abfragen (File ist neu).
				NewFileCopy // Eigenschaften und Kategorien abfragen (File ist neu).
			}
			
			/// <summary>
			/// Width of every row CalcStat2 returns: column 0 is the label, 1 and 2 the
			/// per-language counts, 3 the total, 4 the entry or reference count, 5 the longest text
			/// and 6 the summed text length.
			/// </summary>
			public const int miLVW_STAT_COL_COUNT = 7;
			/// <summary>
			/// Number of vbCreateCats entries OK2 reads; each index is cast to cFileInfo.nDefCat,
			/// so the caller's array needs at least this many elements.
			/// </summary>
			public const int miCAT_COUNT = 7;
			
			
    //////////////////////////////////////////////////////// Interface, Identity ////////////////////////////////////////////////////////
			private cSession mSession;
			/// <summary>
			/// Taken from the session in the constructor and used for every resource string and
			/// message box.
			/// </summary>
			private cUI mUI;
			/// <summary>
			/// For an existing file this comes from the show args; for new files it stays null
			/// until OK2 creates it, so the index and sort commands do nothing before then.
			/// </summary>
			private cAct mAct;
			/// <summary>
			/// Folder from the show args; InitLangUIsNewFileB uses it to suggest language 1.
			/// </summary>
			private string msFolder;
			/// <summary>
			/// Existing file: the file being edited. Copy mode: the template until OK2 replaces it
			/// with the new file's VF. New file: null until OK2.
			/// </summary>
			private cVF mVF;
			public nMode Mode {
				get {
					return meMode;
				}
			}
			/// <summary>
			/// Backing field for Mode, assigned only in PrepareShow.
			/// </summary>
			private nMode meMode;

			public cVF VF {
				get {
					return mVF;
				}
			}

			/// <summary>
			/// Target location for new and copy modes; DisallowInstalledLocation keeps it from ever
			/// being Installed.
			/// </summary>
			private cFile.nLocation meDefaultLocation;
			private Lang.cIsoLangSelUI mCboStandardFolderUI;
			private Lang.cIsoLangSelUI mCboTargetGroupUI;
			/// <summary>
			/// Working style set edited by the dialog. It is copied into the VF's StysCommon on
			/// confirm, so the file's own set stays untouched when the dialog is cancelled.
			/// </summary>
			private Vok.Core.VEntry.Sty.cStys mStys;
			/// <summary>
			/// Filled only for a new file by CalcStyFiles; it stays null in the other modes, which
			/// CboLang_TextChanged relies on to skip style-file matching.
			/// </summary>
			private string[] msStyFiles;
			private cTocFieldsUI mTocFieldsUI;
			/// <summary>
			/// Slot 0 stays null in these arrays; New2 fills the language controls and the
			/// Init*MediaSources* methods fill the media sources.
			/// </summary>
			private cFileInfoLangUI[] mLangUIs = new cFileInfoLangUI[3];
			/// <summary>
			/// Working copies of each language's media sources; OK2 copies them into the VF, so
			/// edits made before cancelling are dropped.
			/// </summary>
			private Med.cMediaSources[] mMediaSources = new Med.cMediaSources[3];
			private Med.cMediaSourcesUI[] mMediaSourcesUI = new Med.cMediaSourcesUI[3];
			/// <summary>
			/// Media directory per language; CalcMedFolders2 sets both entries to the same path.
			/// </summary>
			private string[] msMediaSourceDiry = new string[3];
			/// <summary>
			/// Pending sort field lists changed through CmdSort and CmdSortTut; OK2 writes them
			/// back only for an existing file.
			/// </summary>
			private cVFFieldList mNewSetSort = new cVFFieldList();
			private cVFFieldList mNewSetSortTut = new cVFFieldList();
			/// <summary>
			/// Reused by both index commands for creating and for checking an index.
			/// </summary>
			private Vok.Core.Dictionary.cIndex mIndex = new Vok.Core.Dictionary.cIndex();

			/// <summary>
			/// Language 1 and 2 media sources exist from the start, so OK2 can copy them even if no
			/// media init method ran.
			/// </summary>
			public uFileInfo(cSession vSession) {
				mSession = vSession;
				mUI = mSession.mUI;
				mMediaSources[1] = new Med.cMediaSources();
				mMediaSources[2] = new Med.cMediaSources();
			}
			
			/// <summary>
			/// Binds the dialog controls. It must run before InitCbos, the Init* methods and OK2,
			/// because they dereference these fields without null checks.
			/// </summary>
			public void New2(cFileInfoLangUI vLangUI1, cFileInfoLangUI vLangUI2, Lang.cIsoLangSelUI vCboStandardFolderUI, Lang.cIsoLangSelUI vCboTargetGroupUI, Med.cMediaSourcesUI vMediaSourceControls1, Med.cMediaSourcesUI vMediaSourceControls2, cTocFieldsUI vTocFieldsUI) {
				mLangUIs[1] = vLangUI1;
				mLangUIs[2] = vLangUI2;
				mCboStandardFolderUI = vCboStandardFolderUI;
				mCboTargetGroupUI = vCboTargetGroupUI;
				mMediaSourcesUI[1] = vMediaSourceControls1;
				mMediaSourcesUI[2] = vMediaSourceControls2;
				mTocFieldsUI = vTocFieldsUI;
			}

			/// <summary>
			/// Reads mode and folder from the args, then branches on the concrete args type to set
			/// mAct, mVF and the default location. A new file loads the style set from the user's
			/// preferences. Existing and copy modes clone it from the VF's common styles, which
			/// makes mVF non-null a precondition there.
			/// </summary>
			public void PrepareShow(cShowArgs vArgs) {
				meMode = vArgs.Mode;
				msFolder = vArgs.Folder;
				if (vArgs is cShowArgsExistingFile) {
					cShowArgsExistingFile lArgsExistingFile = (cShowArgsExistingFile)vArgs;
					mAct = lArgsExistingFile.mAct;
					mVF = mAct.mVF;
				} else if (vArgs is cShowArgsNewFile) {
					cShowArgsNewFile lArgsNewFile = (cShowArgsNewFile)vArgs;
					mAct = null;
					mVF = null;
					// Only the new-file mode offers a list of style files, so the list is built
					// only here.
					meDefaultLocation = DisallowInstalledLocation(lArgsNewFile.meLocation);
					CalcStyFiles();
				} else if (vArgs is cShowArgsNewFileCopy) {
					cShowArgsNewFileCopy lArgsNewFileCopy = (cShowArgsNewFileCopy)vArgs;
					mAct = null;
					mVF = lArgsNewFileCopy.VF;
					meDefaultLocation = DisallowInstalledLocation(lArgsNewFileCopy.meLocation);
				} else {
					gM.UnexpectedCase();
				}
				bool lbNewFile = vArgs.Mode == nMode.NewFile;
				mStys = new Vok.Core.VEntry.Sty.cStys();
				if (lbNewFile) {
					//wird in OK2() wiederholt
					mStys.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
				} else {
					mStys.CopyFrom(mVF.StysCommon, mUI);
				}
			}
			
			/// <summary>
			/// Files may not be created in the Installed location. That value is passed to
			/// gM.UnexpectedCase and replaced by Common; any other location is returned unchanged,
			/// for example Personal stays Personal.
			/// </summary>
			private cFile.nLocation DisallowInstalledLocation(cFile.nLocation veLocation) {
				if (veLocation == cFile.nLocation.Installed) {
					gM.UnexpectedCase();
					return cFile.nLocation.Common;
				} else {
					return veLocation;
				}
			}

//    //////////////////////////////////////////////////////// Allgemein ////////////////////////////////////////////////////////

			public bool IsPhonInstalled {
				// LKG always reports phonetics as present, BrVR and VR ask the install info about
				// the phonetic media collection, and any other publisher yields false after
				// gM.UnexpectedCase.
				get {
					switch (gM.mAccess.Publisher) {
						case gM.nPublisher.LKG:
							return true;
						case gM.nPublisher.BrVR:
						case gM.nPublisher.VR:
							return gM.mInstallInfo.HasMediaCollPhon();
						default:
							gM.UnexpectedCase();
							return false;
					}
				}
			}

			/// <summary>
			/// Character set names in the UI language, recomputed on each read.
			/// </summary>
			public string[] CharSetNames {
				get {
					return gM.mCharSets.ToStringArray(mSession.mUI);
				}
			}

			/// <summary>
			/// An existing file shows its own name without suffix and a new file gets a default
			/// name for its location. A copy starts empty, so OK2 stops with FocusName until the
			/// user types a name.
			/// </summary>
			public string InitialName {
				get {
					switch (meMode) {
						case nMode.ExistingFile:
							return mAct.FileWithoutSuffix(false);
						case nMode.NewFile:
							return cFileInfo.DefaultName(meDefaultLocation, mUI);
						case nMode.NewFileCopy:
							return "";
						default:
							gM.UnexpectedCase();
							return "";
					}
				}
			}

			/// <summary>
			/// Only an existing file has a directory to show; the other modes return an empty
			/// string.
			/// </summary>
			public string InitialDiry {
				get {
					if (meMode == nMode.ExistingFile) {
						return mAct.msDiry;
					} else {
						return "";
					}
				}
			}

			/// <summary>
			/// Existing files report where they live; new and copy modes report the default target
			/// location.
			/// </summary>
			public cFile.nLocation InitialLocation {
				get {
					if (meMode == nMode.ExistingFile) {
						return mAct.meLocation;
					} else {
						return meDefaultLocation;
					}
				}
			}
			
			/// <summary>
			/// Display path for the training results file: user folder, a placeholder taken from
			/// resource 6394, training folder and msTrainFile joined by the directory separator. It
			/// is empty outside existing-file mode because only then is mVF known.
			/// </summary>
			public string ResultsFolderFile {
				get {
					if (meMode == nMode.ExistingFile) {
						return cInstallInfo.FolderNameUser(gM.nVersion.V6) + gIO.DirSep + mUI.Res(6394, "[Kürzel]") + gIO.DirSep + cInstallInfo.FolderNameTrain(gM.nVersion.V6) + gIO.DirSep + mVF.msTrainFile;
					} else {
						return "";
					}
				}
			}
			
			/// <summary>
			/// The character-set lists are filled on every call. The language lists are refilled
			/// only when the UI language differs from vLastIsoLang or when none is given.
			/// </summary>
			public void InitCbos(Lang.cIsoLang vLastIsoLang) {
				string[] lsCharSets = CharSetNames;
				mLangUIs[1].InitMainCS(lsCharSets);
				mLangUIs[2].InitMainCS(lsCharSets);
				mLangUIs[1].InitCommonCS(lsCharSets);
				// This check is important for speed performance
				if (vLastIsoLang == null || !vLastIsoLang.IsEqual(mUI.CurIsoLang, true)) {
					// The standard-folder list is built with all three flags false. The
					// target-group and media-only lists both use (true, true, false). The list
					// that includes historical languages sets the third flag as well.
					Lang.cLangInfo.nDisplayLang eDisplayLang = Lang.cLangInfo.nDisplayLang.Current;
					mCboStandardFolderUI.Fill(gM.mLangInfos.GetIsoLangCboItemArray(eDisplayLang, mUI, false, false, false));
					mCboTargetGroupUI.Fill(gM.mLangInfos.GetIsoLangCboItemArray(eDisplayLang, mUI, true, true, false));
					Lang.cIsoLangCboItem[] loLangCboItems_IncHist = gM.mLangInfos.GetIsoLangCboItemArray(eDisplayLang, mUI, true, true, true);
					Lang.cIsoLangCboItem[] loLangCboItems_MediaOnly = gM.mLangInfos.GetIsoLangCboItemArray(eDisplayLang, mUI, true, true, false);
					for (int viLang = 1; viLang <= 2; viLang++) {
						mLangUIs[viLang].InitLangLists(loLangCboItems_IncHist, loLangCboItems_MediaOnly);
					}
				}
			}

			/// <summary>
			/// The localized "(Standard)" entry that CalcStyFiles appends last, meaning no style
			/// file is loaded on top of the preferences.
			/// </summary>
			public string DefaultStyFile {
				get {
					return mUI.Res(1397, "(Standard)");
				}
			}
			
			/// <summary>
			/// Fixed default for the training contents setting, returned as a literal.
			/// </summary>
			public string DefaultTrainConts {
				get {
					return "33333030";
				}
			}
			
			/// <summary>
			/// Falls back to a generic "Sprache 1" label while the language caption is still empty.
			/// </summary>
			public string CurLang1Caption {
				get {
					if (gV.StrHasContent(mLangUIs[1].LangCaption)) {
						return mLangUIs[1].LangCaption;
					} else {
						return mUI.Res(1410, "Sprache 1");
					}
				}
			}

			/// <summary>
			/// Same fallback as CurLang1Caption, for the second language.
			/// </summary>
			public string CurLang2Caption {
				get {
					if (gV.StrHasContent(mLangUIs[2].LangCaption)) {
						return mLangUIs[2].LangCaption;
					} else {
						return mUI.Res(1411, "Sprache 2");
					}
				}
			}
			
			/// <summary>
			/// Collects style files from each location's style directory as location prefix plus
			/// base name, then appends DefaultStyFile. The prefix lets LoadStyFile map a chosen
			/// entry back to its location with cFile.LocationOfPrefix. For example, a file "Latein"
			/// plus the V6 style suffix becomes prefix + "Latein".
			/// </summary>
			private void CalcStyFiles() {
				List<string> lsStyFiles = new List<string>();
				foreach (cFile.nLocation veLocation in cFile.meLOCATIONS) {
					if (veLocation != cFile.nLocation.Common || gM.mInstallInfo.DirysDiffer(cFile.nFolder.Data_Sty)) { // Don't show duplicates after lightweight installations.
						string lsDiry = gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Data_Sty, mSession.mUser);
						if (gV.StrHasContent(lsDiry)) {
							string[] lsStyFilesInDiry = gIO.SecureGetFiles(lsDiry, "*" + gM.msSUFFIX_ST(gM.nVersion.V6), false);
							// A null from SecureGetFiles adds nothing, so an unreadable directory
							// just contributes no entries.
							if (lsStyFilesInDiry != null) {
								foreach (string lsStyFile in lsStyFilesInDiry) {
									string lsStyFileWithoutDir = gIO.NoExtension(gIO.FileOf(lsStyFile), gM.msSUFFIX_ST(gM.nVersion.V6)); // name without directory and extension
									lsStyFiles.Add(cFile.Prefix(veLocation) + lsStyFileWithoutDir);
								}
							}
						}
					}
				}
				// Always last, so the list is never empty even when no directory holds a style
				// file.
				lsStyFiles.Add(DefaultStyFile);
				msStyFiles = lsStyFiles.ToArray();
			}
			
			public string[] StyFiles {
				get {
					return msStyFiles;
				}
			}
			
    //////////////////////////////////////////////////////// OK-Klick ////////////////////////////////////////////////////////
			
			public cResult Result {
				// Pairs the outcome with mAct, so for new files the caller receives the act OK2
				// created; after Cancel2 it is null in those modes.
				get {
					return new cResult(meResult, mAct);
				}
			}
			
			/// <summary>
			/// Stays MenuStep_1_2 until CmdOKClickEnd or Cancel2 overwrites it.
			/// </summary>
			private nResult meResult = nResult.MenuStep_1_2;
			
			internal enum nResult {
				MenuStep_1_2, // Einstellungen OK-geklickt: Schritt 1+2
				MenuStep_1_3, // keine Einstellungen OK-geklickt: Schritt 1+3
				MenuStep_3_4 // Einstellungen OK-geklickt: Schritt 3+4
			}
			
			/// <summary>
			/// Immutable snapshot handed to the caller; its members are internal, so only this
			/// assembly can read them.
			/// </summary>
			public class cResult {
				internal nResult meResult {
					get;
					private set;
				}
				internal cAct mAct {
					get;
					private set;
				}
				internal cResult(nResult veResult, cAct vAct = null) {
					meResult = veResult;
					mAct = vAct;
				}
			}
			
			/// <summary>
			/// Carries the layout override values from the dialog to OK2, which copies them one by
			/// one into the VF. The desk-size flag and sizes are stored under "Expand" names
			/// although the parameters say "Override".
			/// </summary>
			public class cLayoutOverrides {
				internal bool mbOverridePosQA;
				internal short mhPosQAOverride;
				internal bool mbOverrideStyleQA;
				internal short mhStyleQAOverride;
				internal bool mbOverrideExp;
				internal float mfExpMinOverride;
				internal float mfExpMaxOverride;
				internal bool mbExpandDeskSize;
				internal short mhDeskSizeXExpand;
				internal short mhDeskSizeYExpand;
				public cLayoutOverrides(
				bool vbOverridePosQA,
				short vhPosQAOverride,
				bool vbOverrideStyleQA,
				short vhStyleQAOverride,
				bool vbOverrideExp,
				float vfExpMinOverride,
				float vfExpMaxOverride,
				bool vbOverrideDeskSize,
				short vhDeskSizeXOverride,
				short vhDeskSizeYOverride
				) {
					mbOverridePosQA = vbOverridePosQA;
					mhPosQAOverride = vhPosQAOverride;
					mbOverrideStyleQA = vbOverrideStyleQA;
					mhStyleQAOverride = vhStyleQAOverride;
					mbOverrideExp = vbOverrideExp;
					mfExpMinOverride = vfExpMinOverride;
					mfExpMaxOverride = vfExpMaxOverride;
					mbExpandDeskSize = vbOverrideDeskSize;
					mhDeskSizeXExpand = vhDeskSizeXOverride;
					mhDeskSizeYExpand = vhDeskSizeYOverride;
				}
			}

			/// <summary>
			/// Entry in the training-type checklist. Text comes from NameOfTrainType at
			/// construction, and ToString returns it so list controls show that name.
			/// </summary>
			public class cTrainType {
				public gM.nTT TrainType {
					get;
					private set;
				}
				public gM.nTTVariant TrainTypeVariant {
					get;
					private set;
				}
				public string Text {
					get;
					private set;
				}
				public override string ToString() {
					return Text;
				}
				internal cTrainType(cUI vUI, gM.nTT veTT, gM.nTTVariant veTTVariant = gM.nTTVariant.None) {
					TrainType = veTT;
					TrainTypeVariant = veTTVariant;
					Text = vUI.NameOfTrainType(veTT, veTTVariant, gM.nLearnMode.None, false);
				}
			}

			/// <summary>
			/// The concrete subclass chooses the dialog mode and title, and PrepareShow branches on
			/// it with type checks.
			/// </summary>
			public abstract class cShowArgs {
				public abstract nMode Mode {
					get;
				}
				public abstract string Title(cUI vUI);
				public string Folder {
					get;
					private set;
				}
				protected cShowArgs(string vsFolder) {
					Folder = vsFolder;
				}
			}

			/// <summary>
			/// Takes its folder from the act, so the dialog edits the file in place.
			/// </summary>
			public class cShowArgsExistingFile : cShowArgs {
				internal cAct mAct {
					get;
					private set;
				}
				public override nMode Mode {
					get {
						return nMode.ExistingFile;
					}
				}
				public override string Title(cUI vUI) {
					return vUI.Res(8508, "Einstellungen zur V+datei");
				}
				internal cShowArgsExistingFile(cAct vAct) : base(vAct.msFolder) {
					mAct = vAct;
				}
			}

			/// <summary>
			/// msLang1 and msLang2 are optional presets read by InitLangUIsNewFileB; empty values
			/// make it suggest languages instead.
			/// </summary>
			public class cShowArgsNewFile : cShowArgs {
				internal string msLang1;
				internal string msLang2;
				internal cFile.nLocation meLocation {
					get;
					private set;
				}
				public string Name {
					get;
					private set;
				}
				public override nMode Mode {
					get {
						return nMode.NewFile;
					}
				}
				public override string Title(cUI vUI) {
					return vUI.Res(8509, "Neue V+datei erstellen");
				}
				internal cShowArgsNewFile(cFile.nLocation veLocation, string vsFolder, string vsName = "", string vsLang1 = "", string vsLang2 = "") : base(vsFolder) {
					meLocation = veLocation;
					Name = vsName;
					msLang1 = vsLang1;
					msLang2 = vsLang2;
				}
			}

			/// <summary>
			/// VF is the template whose styles, settings and chosen categories seed the new file;
			/// SourceFileBase fills the ~1 placeholder in the title.
			/// </summary>
			public class cShowArgsNewFileCopy : cShowArgs {
				public cVF VF {
					get;
					private set;
				}
				internal cFile.nLocation meLocation {
					get;
					private set;
				}
				public string SourceFileBase {
					get;
					private set;
				}
				public override nMode Mode {
					get {
						return nMode.NewFileCopy;
					}
				}
				public override string Title(cUI vUI) {
					return gV.Tx(vUI.Res(8510, "Neue V+datei erstellen (Vorlage: '~1')"), new string[] {SourceFileBase});
				}
				internal cShowArgsNewFileCopy(cVF vVF, cFile.nLocation veLocation, string vsFolder, string vsSourceFileBase) : base(vsFolder) {
					VF = vVF;
					meLocation = veLocation;
					SourceFileBase = vsSourceFileBase;
				}
			}
			
			/// <summary>
			/// Tells the caller whether to close the dialog or which input to focus after a failed
			/// check; NewFileNotAllowed reports a refused creation.
			/// </summary>
			public enum nOkResult {
				FocusStandardFolder,
				FocusName,
				FocusLang1,
				FocusLang2,
				NewFileNotAllowed,
				HideForm
			}
			
			/// <summary>
			/// The first switch validates input and, for new files, derives the target directory,
			/// returning early on any problem. Languages are then resolved and checked. The second
			/// switch applies language changes to an existing file or creates the new file. After
			/// that every control value is copied into mVF, options are saved, and the VF is saved
			/// only if write access is granted.
			/// </summary>
			public nOkResult OK2(string vsFolder, string vsName, cFile.nLocation veLocation, bool vbForDemo, gM.nAuthorType veAuthorType, string vsStyFile, Vok.Core.UI.cCheckedList<string> vCatTransferName, Vok.Core.UI.cCheckedList<string> vCatTransferContent, bool[] vbCreateCats, cVF.nFilterSort veFilterSort, Vok.Core.UI.cCheckedList<cTrainType> vTrainTypes, string vsTrainCont, bool vbTableOrientationVertical, cVFInfo vVFInfo, cLayoutOverrides vLayoutOverrides) {
				string[] lsLangIsoCode = new string[3];
				Lang.cIsoLang[] loIsoLang = new Lang.cIsoLang[3];
				Lang.cLanguage loStandardFolder = null;
				Lang.cLanguage loTargetGroup = null;
				
				// Setting the flag ends a running CmdSuggestion loop at its next check.
				mbStopSuggestion = true;
				
				//////////////////////////////////////////////////// Eintragen/ändern ////////////////////////////////////////////////////
				//Diskname
				string lsStd = "";
				string lsDiry = "";
				// Used only by the new-file branches, which overwrite it with veLocation before it
				// is read.
				cFile.nLocation eCachedLocation = cFile.nLocation.Installed;
				switch (meMode) {
					// If the file cannot be opened for writing, the dialog closes without applying
					// anything, and CmdOKClickEnd sets the result from whether the VF is loaded.
					case nMode.ExistingFile: {
							//Eigenschaften der VF ändern
							if (mVF.SetWriteAccess(mAct.meLocation, mAct.Pth, mUI, false) != gM.nVFOpenError.None) {
								//Dateiname nicht eintragen, wenn Datei nicht geschrieben werden konnte!
								CmdOKClickEnd();
								return nOkResult.HideForm;
							}
							break;
						}
					case nMode.NewFile: {
							//Wenn eine neue Datei eingerichtet werden soll
							//Erst prüfen, ob Abteilung bzw. Name eingegeben wurden
							if (string.IsNullOrEmpty(vsFolder)) {
								mUI.MsgBoxWithProgramTitle(mUI.Res(1423, "Bitte geben Sie ein, in welchem Verzeichnis die V+datei gespeichert werden soll! (Beispiel: 'Englisch', 'Französisch')"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
								return nOkResult.FocusStandardFolder;
							}
							if (string.IsNullOrEmpty(vsName)) {
								mUI.MsgBoxWithProgramTitle(mUI.Res(1424, "Bitte geben Sie Ihrer V+datei einen Namen!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
								return nOkResult.FocusName;
							}
							// lsStd carries the name with the current vocabulary suffix and is
							// used later to build the cAct file name.
							string lsNameWithoutSuffix = vsName;
							lsStd = gM.WithSuffixVTCur(lsNameWithoutSuffix);
							loStandardFolder = new Lang.cLanguage(mCboStandardFolderUI.Text, gM.mLangInfos, mUI);
							// Under the demo restriction the typed standard folder is ignored in
							// favour of the demo folder.
							if (gM.mAccess.RestrictToDemoFolder) {
								loStandardFolder = new Lang.cLanguage(mUI.msDemoFolder, gM.mLangInfos, mUI);
							}
							loTargetGroup = new Lang.cLanguage(mCboTargetGroupUI.Text, gM.mLangInfos, mUI);
							eCachedLocation = veLocation;
							// The target directory is derived from the standard folder caption and
							// the location, so changing either changes where the file goes.
							string lsCachedFolder = cFileInfo.SuggestFolder(loStandardFolder.Caption, mUI);
							lsDiry = gM.mInstallInfo.DiryVoc(eCachedLocation, lsCachedFolder, mSession.mUser);
							//Prüfen, ob eine Datei mit dem gleichen Namen schon vorhanden ist:
							if (cFileInfo.CheckFileExists(lsDiry, loStandardFolder.Caption, lsNameWithoutSuffix, mUI)) {
								return nOkResult.FocusName;
							}
							// The access check runs last, after the directory is known, since it
							// takes that directory.
							if (!gM.mAccess.AllowsNewFile(lsDiry, true, mSession.User, mUI)) {
								return nOkResult.NewFileNotAllowed;
							}
							break;
						}
					// Copy mode repeats the new-file validation step for step; only the later
					// creation step differs.
					case nMode.NewFileCopy: {
							//Wenn eine neue Datei eingerichtet werden soll
							//Erst prüfen, ob Abteilung bzw. Name eingegeben wurden
							if (string.IsNullOrEmpty(vsFolder)) {
								mUI.MsgBoxWithProgramTitle(mUI.Res(1423, "Bitte geben Sie ein, in welchem Verzeichnis die V+datei gespeichert werden soll! (Beispiel: 'Englisch', 'Französisch')"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
								return nOkResult.FocusStandardFolder;
							}
							if (string.IsNullOrEmpty(vsName)) {
								mUI.MsgBoxWithProgramTitle(mUI.Res(1424, "Bitte geben Sie Ihrer V+datei einen Namen!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
								return nOkResult.FocusName;
							}
							string lsStdWithoutSuffix = vsName;
							lsStd = gM.WithSuffixVTCur(lsStdWithoutSuffix);
							loStandardFolder = new Lang.cLanguage(mCboStandardFolderUI.Text, gM.mLangInfos, mUI);
							if (gM.mAccess.RestrictToDemoFolder) {
								loStandardFolder = new Lang.cLanguage(mUI.msDemoFolder, gM.mLangInfos, mUI);
							}
							loTargetGroup = new Lang.cLanguage(mCboTargetGroupUI.Text, gM.mLangInfos, mUI);
							eCachedLocation = veLocation;
							string lsCachedFolder = cFileInfo.SuggestFolder(loStandardFolder.Caption, mUI);
							lsDiry = gM.mInstallInfo.DiryVoc(eCachedLocation, lsCachedFolder, mSession.mUser);
							//Prüfen, ob eine Datei mit dem gleichen Namen schon vorhanden ist:
							if (cFileInfo.CheckFileExists(lsDiry, loStandardFolder.Caption, lsStdWithoutSuffix, mUI)) {
								return nOkResult.FocusName;
							}
							if (!gM.mAccess.AllowsNewFile(lsDiry, true, mSession.User, mUI)) {
								return nOkResult.NewFileNotAllowed;
							}
							break;
						}
					default:
						gM.UnexpectedCase();
						break;
				}
				//Load and check IsoLang values
				foreach (int viLang in new int[] {1, 2}) {
					loIsoLang[viLang] = gM.mLangInfos.IsoLang(mLangUIs[viLang].mLang.Text, mUI);
				}
				// A return value of 1 or 2 names the language whose input should be refocused; any
				// other value lets OK2 continue.
				int viIndex_Check = cFileInfo.CheckUnknownLang(loIsoLang[1], mLangUIs[1].mLang.Text, loIsoLang[2], mLangUIs[2].mLang.Text, mUI);
				if (viIndex_Check == 1) {
					return nOkResult.FocusLang1;
				} else if (viIndex_Check == 2) {
					return nOkResult.FocusLang2;
				}
				// Unknown languages that got this far are stored as Undetermined instead of null.
				foreach (int viLang in new int[] {1, 2}) {
					if (loIsoLang[viLang] == null) {
						loIsoLang[viLang] = Lang.cIsoLang.Undetermined;
					}
				}
				// Captions are the free-text language names; CheckEqualLang gets both by reference
				// and may rewrite either before they are applied.
				lsLangIsoCode[1] = mLangUIs[1].LangCaption;
				lsLangIsoCode[2] = mLangUIs[2].LangCaption;
				cFileInfo.CheckEqualLang(ref lsLangIsoCode[1], ref lsLangIsoCode[2], mUI);
				// The hourglass is reset in CmdOKClickEnd on the paths that call it.
				gM.OS.CursorSetHourglass();
				//Danach Filename und verschiedene Informationen zur Diskette speichern
				switch (meMode) {
					// Nothing changes when both captions already match. A pure swap goes through a
					// temporary caption. Example: old (English, French) and new (French, English)
					// run as (Swap_Voc_Lang, French), then (Swap_Voc_Lang, English), then (French,
					// English), so the two languages never share a caption midway. Other changes
					// update only the side that differs.
					case nMode.ExistingFile: {
							if (mVF.Lang(1).Caption != lsLangIsoCode[1] || mVF.Lang(2).Caption != lsLangIsoCode[2]) {
								try {
									if (lsLangIsoCode[1] == mVF.Lang(2).Caption && lsLangIsoCode[2] == mVF.Lang(1).Caption) {
										mVF.ChangeLanguage(1, "Swap_Voc_Lang", mUI);
										mVF.ChangeLanguage(2, lsLangIsoCode[2], mUI);
										mVF.ChangeLanguage(1, lsLangIsoCode[1], mUI);
									} else {
										if (mVF.Lang(1).Caption != lsLangIsoCode[1]) {
											mVF.ChangeLanguage(1, lsLangIsoCode[1], mUI);
										}
										if (mVF.Lang(2).Caption != lsLangIsoCode[2]) {
											mVF.ChangeLanguage(2, lsLangIsoCode[2], mUI);
										}
									}
								} catch {
								}
							}
							//Sty-Stammliste ändern
							mVF.StysCommon.CopyFrom(mStys, mUI);

							break;
						}
					// Creates the directory, builds the new act and VF under the chosen location
					// and languages, seeds options, categories and the table of contents, and
					// refreshes the status display.
					case nMode.NewFile:
					case nMode.NewFileCopy: {
							//Verzeichnis einrichten
							gIO.CreateDiry(lsDiry);
							mSession.DirChanged(true); // Updaten!
							//Neue Datei speichern
							Lang.cLanguage[] loNewLang = new Lang.cLanguage[3];
							// Keeps the template VF for category copying, since mVF is replaced by
							// the new file's VF two steps later; in NewFile mode it is null.
							cVF loSourceVF = mVF;
							for (int viLang = 1; viLang <= 2; viLang++) {
								loNewLang[viLang] = new Lang.cLanguage(lsLangIsoCode[viLang], loIsoLang[viLang]);
							}
							string lsFileWithoutSuffix = gIO.PthCombine(lsDiry, gM.WithSuffixVTCur(lsStd));

							mAct = new cAct(mSession.mUser, eCachedLocation, lsFileWithoutSuffix, loStandardFolder, loTargetGroup, gM.WithSuffixVTCur(lsStd), loNewLang[1], loNewLang[2], false, mUI);
							mVF = mAct.mVF;
							// A new file reloads the preference styles and then layers the chosen
							// style file over them, so a style file picked after PrepareShow still
							// takes effect.
							if (meMode == nMode.NewFile) {
								mStys.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
								LoadStyFile(vsStyFile);
							}
							mVF.StysCommon.CopyFrom(mStys, mUI);
							// The new file goes into the user's history before its options are
							// created.
							mSession.AddVFToUserHistory(mAct.meLocation, mAct.msFolder, mAct.FileWithoutSuffix(false));
							mAct.LoadOrCreateVFOpt(mSession.mWinOpt, mUI);
							// New files start with the tutorial off and are marked as empty for
							// editing.
							mAct.mOpt.mbTutActive = false;
							mAct.mOpt.mEdit.mbEmpty = true;
							// Keeps the options' own table-of-contents list and replaces it with a
							// copy of the VF's list. If that list is still empty after the
							// categories are added, the saved list is restored.
							cVFTableList loTocFields = mAct.mOpt.mFieldListsSet.mToc;
							mAct.mOpt.mFieldListsSet.mToc = new cVFTableList(mVF.mFieldListsSet.mToc);
							if (meMode == nMode.NewFileCopy) {
								// Both checklists must be in the same order: index i of
								// vCatTransferContent says whether category i of vCatTransferName
								// takes the template's items or is created empty under the same
								// name.
								for (int viIndex_CatTransfer = 0; viIndex_CatTransfer < vCatTransferName.ItemCount; viIndex_CatTransfer++) {
									if (vCatTransferName.Item(viIndex_CatTransfer).Checked) {
										string lsCatName = vCatTransferName.Item(viIndex_CatTransfer).Item;
										cCat loNewCat = vCatTransferContent.Item(viIndex_CatTransfer).Checked ? new cCat(loSourceVF.Cat(lsCatName)) : new cCat(lsCatName);
										mVF.AddCat(loNewCat, cVF.nCatVis.Show, cVF.nCatVis.Show, mAct.mOpt);
									}
								}
							}
							// Element 0 plays two roles: it asks for default category 0 and also
							// switches every created default category to multiple choice.
							bool lbCreateCats_UseMultipleChoice = vbCreateCats[0];
							for (int viIndex_Create = 0; viIndex_Create < miCAT_COUNT; viIndex_Create++) {
								if (vbCreateCats[viIndex_Create]) {
									cFileInfo.CreateDefCat((cFileInfo.nDefCat)viIndex_Create, mAct, mUI, lbCreateCats_UseMultipleChoice);
								}
							}
							if (mAct.mOpt.mFieldListsSet.mToc.IsEmpty) {
								mAct.mOpt.mFieldListsSet.mToc = loTocFields;
							}
							// If either language is ancient, extinct or historical, the file gets
							// the unit options preset for ancient vocabulary.
							if (gM.mLangInfos.IsAncientOrExtinctOrHistorical(mLangUIs[1].mLang.Text, mUI) || gM.mLangInfos.IsAncientOrExtinctOrHistorical(mLangUIs[2].mLang.Text, mUI)) {
								//We suggest unit settings for ancient vocabulary, if user creates a file for it
								mVF.ResetUnitOpt(true, Training.cUnitOptEach.nSpecialVF.None);
							}
							mSession.mStatus.Clear();
							mSession.mStatus.Show(mSession, mAct);
							break;
						}
					default:
						gM.UnexpectedCase();
						break;
				}
				//Inhaltliche Dateieigenschaften speichern
				if (gV.Confirm(false)) {
					mVF.mbForDemo = vbForDemo;
				}
				mVF.meAuthorType = veAuthorType;
				// Becomes true when any language's caption settings report a change; together with
				// a changed common charset it triggers VocCaptRefresh for existing files.
				cBoxedBoolean lbSpecialCharsOK = new cBoxedBoolean(false);
				for (int viLang = 1; viLang <= 2; viLang++) {
					// Keeps each language's caption but replaces its IsoLang with the resolved
					// one.
					mVF.SetLang(viLang, new Lang.cLanguage(mVF.Lang(viLang).Caption, loIsoLang[viLang]));
				}
				// Saved before the loop overwrites the charsets, so a change of the common charset
				// can be detected after saving.
				short viMainCS_Common_Old = mVF.mhMainCS[0];
				for (int viLang = 1; viLang <= 2; viLang++) {
					cFileInfoLangUI loLangUI = mLangUIs[viLang];
					// The combobox indices are passed through ValidStyMainInd so out-of-range
					// selections become valid style indices.
					mVF.miDefStyWrd[viLang] = mVF.StysCommon.ValidStyMainInd(loLangUI.DefaultStyWrd);
					mVF.miDefStyPhr[viLang] = mVF.StysCommon.ValidStyMainInd(loLangUI.DefaultStyPhr);
					mVF.miDefStyAddInf[viLang] = mVF.StysCommon.ValidStyMainInd(loLangUI.DefaultStyAddInf);
					mVF.msSpecialChar[viLang] = loLangUI.SpecialChars.Trim();
					mVF.mbImeSupport[viLang] = loLangUI.ImeSupport;
					mVF.mbAlignMirror[viLang] = loLangUI.AlignMirror;
					mVF.meAddInfSymbol[viLang] = loLangUI.AddInfSymbol;
					//VocabuSettings
					if (mVF.mVocCapt[viLang].GetFromCbos(loLangUI.VocCaptForm, loLangUI.VocCaptComment, loLangUI.VocCaptAddInf, loLangUI.VocCaptPhr)) {
						lbSpecialCharsOK.mbValue = true;
					}
					gM.nHapiLang vhHapiLang = gM.nHapiLang.None;
					vhHapiLang = loLangUI.HapiLang;
					mVF.meHapiLangs[viLang] = vhHapiLang;
					mVF.mhMainCS[viLang] = loLangUI.MainCS;
				} // Processing language individual settings
				// The common charset in slot 0 comes only from language 1's control, which is the
				// only one InitCbos fills with common charsets.
				mVF.mhMainCS[0] = mLangUIs[1].CommonCS;
				for (int viLang = 1; viLang <= 2; viLang++) {
					cFileInfoLangUI loLangUI = mLangUIs[viLang];
					// The five media types are addressed by casting 0 to 4 to gM.nMT.
					for (int viIndex_Media = 0; viIndex_Media < 5; viIndex_Media++) {
						mVF.SetUseMediaColls((gM.nMT)viIndex_Media, viLang, loLangUI.UseMediaColls((gM.nMT)viIndex_Media).GetCurrentItem(mUI));
					}
				}
				// Slot 0 of the default word style mirrors language 1.
				mVF.miDefStyWrd[0] = mVF.miDefStyWrd[1];
				mVF.meFilterSort = veFilterSort;
				//Data
				mVF.msAuthor = vVFInfo.Author;
				mVF.mbEnterAuthor = vVFInfo.EnterAuthor;
				mVF.msCopyright = vVFInfo.Copyright;
				mVF.msContents = vVFInfo.Contents;
				mVF.msComment = vVFInfo.Comment;
				mVF.Abbrevs = vVFInfo.Abbrevs;
				mVF.mbEditMessageVisible = vVFInfo.EditMessageVisible;
				mVF.msEditMessage = vVFInfo.EditMessage;
				// Dialog sources replace the file's sources, then the dynamic sources are added
				// back for each language.
				for (int viLang = 1; viLang <= 2; viLang++) {
					mVF.mMediaSources[viLang].CopyFrom(mMediaSources[viLang], false);
					mVF.mMediaSources[viLang].AddDynamicSources(mVF, viLang, gM.mInstallInfo);
				}
				//Verzeichnis
				string lsChangedFolder = mCboStandardFolderUI.Text;
				if (gV.StrHasContent(lsChangedFolder)) {
					if (mVF.Folder == null || lsChangedFolder != mVF.Folder.Caption || !mVF.Folder.HasValidIsoLang) {
						mVF.Folder = new Lang.cLanguage(lsChangedFolder, gM.mLangInfos, mUI);
					}
				}
				//Zielgruppe
				string lsChangedTargetedAt = mCboTargetGroupUI.Text;
				if (gV.StrHasContent(lsChangedTargetedAt)) {
					if (mVF.TargetGroup == null || lsChangedTargetedAt != mVF.TargetGroup.Caption || !mVF.TargetGroup.HasValidIsoLang) {
						mVF.TargetGroup = new Lang.cLanguage(lsChangedTargetedAt, gM.mLangInfos, mUI);
					}
				}
				// Every listed training type is written, so unchecked items switch that type or
				// variant off.
				foreach (Vok.Core.UI.cCheckedListItem<cTrainType> loItem in vTrainTypes.Items) {
					mVF.SetAllowsTrainType(loItem.Item.TrainType, loItem.Item.TrainTypeVariant, loItem.Checked);
				}
				mVF.msTrainCont = vsTrainCont;
				mVF.mbTableOrientationVertical = vbTableOrientationVertical;
				mVF.mbOverridePosQA = vLayoutOverrides.mbOverridePosQA;
				mVF.mhPosQAOverride = vLayoutOverrides.mhPosQAOverride;
				mVF.mbOverrideStyleQA = vLayoutOverrides.mbOverrideStyleQA;
				mVF.mhStyleQAOverride = vLayoutOverrides.mhStyleQAOverride;
				mVF.mbOverrideExp = vLayoutOverrides.mbOverrideExp;
				mVF.mfExpMinOverride = vLayoutOverrides.mfExpMinOverride;
				mVF.mfExpMaxOverride = vLayoutOverrides.mfExpMaxOverride;
				mVF.mbExpandDeskSize = vLayoutOverrides.mbExpandDeskSize;
				mVF.mhDeskSizeXMinExpand = vLayoutOverrides.mhDeskSizeXExpand;
				mVF.mhDeskSizeYMinExpand = vLayoutOverrides.mhDeskSizeYExpand;
				//IsoLang
				for (int viLang = 1; viLang <= 2; viLang++) {
					// Each language's auto texts get the file's IsoLang first, then the dialog
					// values. The copies then run in order: Puz from Rig, Pho from Aud and Pic
					// from Puz. Pic therefore ends up with Rig's values, because Puz was already
					// overwritten.
					Vok.Core.VEntry.cAutoTexts loAutoText = mVF.AutoTexts(viLang);
					loAutoText.IsoLang = mVF.Lang(viLang).IsoLang;
					mLangUIs[viLang].ToAutoText(loAutoText);
					// Sync some elements
					loAutoText.mAutoWrdPuz.CopyFrom(loAutoText.mAutoWrdRig, false);
					loAutoText.mAutoWrdPho.CopyFrom(loAutoText.mAutoWrdAud, false);
					loAutoText.mAutoWrdPic.CopyFrom(loAutoText.mAutoWrdPuz, false);
					loAutoText.mAutoPhrPuz.CopyFrom(loAutoText.mAutoPhrRig, false);
					loAutoText.mAutoPhrPho.CopyFrom(loAutoText.mAutoPhrAud, false);
					loAutoText.mAutoPhrPic.CopyFrom(loAutoText.mAutoPhrPuz, false);
				}
				// Only an existing file takes sort and table-of-contents lists from the dialog;
				// new files keep what the creation branch set.
				if (meMode == nMode.ExistingFile) {
					mVF.mFieldListsSet.mSort = new cVFFieldList(mNewSetSort);
					mVF.mFieldListsSet.mSortTut = new cVFFieldList(mNewSetSortTut);
					mVF.mFieldListsSet.mToc = mTocFieldsUI.GetContent(mVF);
				}
				//Dateieigenschaften in Datei reinschreiben
				mAct.SaveVFOpt(mUI, true);

				// The VF is saved only when write access is granted; options were saved before
				// regardless. For existing files, entries are refreshed first when captions or the
				// common charset changed.
				if (mVF.SetWriteAccess(mAct.meLocation, mAct.Pth, mUI, false) == gM.nVFOpenError.None) {
					if (meMode == nMode.ExistingFile) {
						if (lbSpecialCharsOK.mbValue || viMainCS_Common_Old != mVF.mhMainCS[0]) {
							VocCaptRefresh();
						}
					}
					mAct.SaveVF(mUI, false);
					mVF.SetReadAccess();
				}
				CmdOKClickEnd();
				return nOkResult.HideForm;
			}
			
			/// <summary>
			/// Shared end of the confirm path: a loaded VF is switched back to read access and
			/// leads to MenuStep_3_4, otherwise the result is MenuStep_1_2.
			/// </summary>
			private void CmdOKClickEnd() {
				mSession.DirChanged(true);
				if (!mVF.IsLoaded()) {
					meResult = nResult.MenuStep_1_2;
				} else {
					mVF.SetReadAccess();
					meResult = nResult.MenuStep_3_4;
				}
				gM.OS.CursorSetDefault();
			}
			
			/// <summary>
			/// In new and copy modes, an act can only come from OK2. If one exists here, it goes to
			/// gM.UnexpectedCase and is disposed, and mAct is cleared. An existing file keeps its
			/// act.
			/// </summary>
			public void Cancel2() {
				mbStopSuggestion = true;
				if (meMode != nMode.ExistingFile) {
					//When new file has been rejected
					if (mAct != null) {
						gM.UnexpectedCase();
						mAct.Dispose();
					}
					mAct = null;
				}
				meResult = nResult.MenuStep_1_3;
			}
			
			/// <summary>
			/// Sets each language's special-character box to the font of its default word style and
			/// its main charset; any exception goes to gM.ErrorMsgDev instead of propagating.
			/// </summary>
			public void RefreshTxtSpecialCharFont() {
				//Kann es bei neuen bzw. unbekannten Schriftstilen geben, daher try
				try {
					for (int viLang = 1; viLang <= 2; viLang++) {
						cFileInfoLangUI loLangUI = mLangUIs[viLang];
						//Neuer Font für txtSpecialChar
						Vok.Core.VEntry.Sty.cSty loSty = mStys.ValidStyMain(loLangUI.DefaultStyWrd);
						loLangUI.SetSpecialCharFont(loSty.msFontName, loLangUI.MainCS);
					}
				} catch (Exception Err) {
					gM.ErrorMsgDev(Err);
				}
			}
			
			/// <summary>
			/// Uses the first miStyAdd1 styles with translated names and gives the same list to all
			/// three default-style combos of both languages.
			/// </summary>
			public void CboDefStyFill2() {
				List<string> lsEls = new List<string>();
				for (int viElement = 0; viElement < mStys.miStyAdd1; viElement++) {
					lsEls.Add(mUI.Translate(mStys.mSty[viElement].msStyleName, cUI.nTranslationType.cSty_mstrStyleName));
				}
				string[] lsStyleNames = lsEls.ToArray();
				for (int viLang = 1; viLang <= 2; viLang++) {
					cFileInfoLangUI loLangUI = mLangUIs[viLang];
					//Populate cboDefStyWrd, cboDefStyAddInf, cboDefStyPhr now
					loLangUI.InitDefaultStyWrd(lsStyleNames);
					loLangUI.InitDefaultStyPhr(lsStyleNames);
					loLangUI.InitDefaultStyAddInf(lsStyleNames);
				}
			}
			
			/// <summary>
			/// Out-of-range languages are rejected. While a change is in progress only the font
			/// refreshes. Afterwards the common charset follows this language only if the other
			/// language has main charset 0 and this value is not negative. Example: language 1 set
			/// to 5 while language 2 is 0 makes CommonCS 5; with language 2 at 3 nothing changes.
			/// </summary>
			public void CboMainCS_SelectedIndexChanged(int viLang, bool vbChanging) {
				if (viLang != 1 && viLang != 2) {
					gM.UnexpectedCase();
					return;
				}
				RefreshTxtSpecialCharFont();
				if (vbChanging) {
					return;
				}
				if (mLangUIs[3 - viLang].MainCS != 0) {
					return;
				}
				short lhMainCS = mLangUIs[viLang].MainCS;
				if (lhMainCS >= 0) {
					mLangUIs[1].CommonCS = lhMainCS;
				}
			}

			/// <summary>
			/// Ten training types in fixed order; with the V7 skin, Train is split into oral and
			/// written variants, giving eleven entries.
			/// </summary>
			public Vok.Core.UI.cCheckedList<cTrainType> GetTrainTypeList() {
				Vok.Core.UI.cCheckedList<cTrainType> loList = new Vok.Core.UI.cCheckedList<cTrainType>(-1);
				foreach (gM.nTT veTT in new gM.nTT[] {gM.nTT.View, gM.nTT.Super, gM.nTT.Train, gM.nTT.Connect, gM.nTT.Dictation, gM.nTT.MChoice, gM.nTT.Speak, gM.nTT.Memo, gM.nTT.Search, gM.nTT.Cross}) {
					if (gM.Skin.V7 && veTT == gM.nTT.Train) {
						GetTrainTypeListAdd(loList, veTT, gM.nTTVariant.Train_Oral);
						GetTrainTypeListAdd(loList, veTT, gM.nTTVariant.Train_Written);
					} else {
						GetTrainTypeListAdd(loList, veTT, gM.nTTVariant.None);
					}
				}
				loList.DefaultSelectedIndex = -1;
				return loList;
			}

			private void GetTrainTypeListAdd(Vok.Core.UI.cCheckedList<cTrainType> vList, gM.nTT veTT, gM.nTTVariant veVariant) {
				// Without a VF, as for a new file, every type starts checked; otherwise the VF's
				// current permission decides.
				bool lbChecked = mVF == null || mVF.AllowsTrainType(veTT, veVariant);
				vList.AddItem(new cTrainType(mUI, veTT, veVariant), lbChecked);
			}
			
//    //////////////////////////////////////////////////////// Index ////////////////////////////////////////////////////////

			public void CmdIndexCreate(gM.ShowStatusSimple vdelShowIndexStatus, string vsName) {
				// Files in the Personal location create their index in the other directory from
				// the start. Otherwise a failed attempt that was not cancelled by the user is
				// retried once with the other directory, and the loop ends because the flag is
				// then true.
				if (mAct == null) {
					return;
				}
				bool lbToOtherDirectory = mAct.meLocation == cFile.nLocation.Personal;
				if (vdelShowIndexStatus != null) {
					vdelShowIndexStatus(mUI.Res(1421, "Status: Index wird erstellt ..."));
				}
				while (true) {
					bool lbShowCreateMessageBox = true;
					Vok.Core.Dictionary.cIndex.nIndexCreateResult lhResult = mIndex.CreateFromVF(mSession, mVF, vsName, lbToOtherDirectory, true, lbShowCreateMessageBox, null, mSession.W.ShowWBackgroundWorker);
					if (lhResult == Vok.Core.Dictionary.cIndex.nIndexCreateResult.OK || lbToOtherDirectory || lhResult == Vok.Core.Dictionary.cIndex.nIndexCreateResult.CancelByUser) {
						break;
					} else {
						lbToOtherDirectory = true;
					}
				}
			}

			/// <summary>
			/// Opens the sort dialog with the pending list; the returned list becomes pending until
			/// OK2 writes it for an existing file, and its caption is returned for display.
			/// </summary>
			public string CmdSort() {
				if (mAct == null) {
					return "";
				}
				uSort.cResult loResult = mSession.W.ShowWSort(new uSort.cShowArgs(mAct, mNewSetSort, mVF.mFieldListsSet.mSort, mVF.mFieldListsAllow.mSort, true));
				mNewSetSort = loResult.mList;
				return loResult.msCaption;
			}

			/// <summary>
			/// Same as CmdSort, for the tutorial sort list.
			/// </summary>
			public string CmdSortTut() {
				if (mAct == null) {
					return "";
				}
				uSort.cResult loResult = mSession.W.ShowWSort(new uSort.cShowArgs(mAct, mNewSetSortTut, mVF.mFieldListsSet.mSortTut, mVF.mFieldListsAllow.mSortTut, true));
				mNewSetSortTut = loResult.mList;
				return loResult.msCaption;
			}

			public void IndexCalcStatus2(string vsName, gM.ShowStatusSimple vdelShowIndexStatus) {
				// Only checks the index, with creating and messages off. NotFound in the file's
				// own directory triggers one more check in the other directory, and the final
				// result is reported as a status text.
				if (mAct == null) {
					return;
				}
				bool lbFromOtherDirectory = mAct.meLocation == cFile.nLocation.Personal;
				Vok.Core.Dictionary.cIndex.nIndexCreateResult lhResult;
				while (true) {
					lhResult = mIndex.CreateFromVF(mSession, mVF, vsName, lbFromOtherDirectory, false, false, null, mSession.W.ShowWBackgroundWorker);
					if (lhResult == Vok.Core.Dictionary.cIndex.nIndexCreateResult.NotFound && !lbFromOtherDirectory) {
						lbFromOtherDirectory = true;
					} else {
						break;
					}
				}
				if (vdelShowIndexStatus != null) {
					vdelShowIndexStatus(IndexCreateResultMsg(lhResult));
				}
			}
			
			/// <summary>
			/// Any result other than OK, IndexOutdated or NotFound is shown as a generic error
			/// status.
			/// </summary>
			private string IndexCreateResultMsg(Vok.Core.Dictionary.cIndex.nIndexCreateResult veResult) {
				switch (veResult) {
					case Vok.Core.Dictionary.cIndex.nIndexCreateResult.OK: {
							return mUI.Res(1417, "Status: Index ist aktuell.");
						}
					case Vok.Core.Dictionary.cIndex.nIndexCreateResult.IndexOutdated: {
							return mUI.Res(1418, "Status: Index ist veraltet.");
						}
					case Vok.Core.Dictionary.cIndex.nIndexCreateResult.NotFound: {
							return mUI.Res(1419, "Status: Index wurde noch nicht erstellt.");
						}
					default: {
							return mUI.Res(1420, "Status: Fehler{{error}} bei Index-Überprüfung.");
						}
				}
			}
			
//    //////////////////////////////////////////////////////// Schriftstile ////////////////////////////////////////////////////////

			public void LoadStyFile(string vsStyFile) {
				//(für neue Datei)
				if (vsStyFile != mUI.Res(1422, "(Standard)")) {
					// The prefix in the chosen entry gives the location, from which the full
					// style-file path is built. A missing file leaves mStys unchanged.
					string pth = cFile.LocationOfPrefix(vsStyFile).Pth(gM.mInstallInfo, cFile.nFolder.Data_Sty, mSession.mUser, gM.msSUFFIX_ST(gM.nVersion.V6));
					if (gIO.FileExists(pth)) {
						mStys.Load(gM.nVersion.V6, false, pth, false, mUI);
					}
				}
			}
			
			/// <summary>
			/// Current IsoLang of language 1, see CurIsoLang.
			/// </summary>
			public Lang.cIsoLang CurIsoLang1() {
				return CurIsoLang(1);
			}
			
			public Lang.cIsoLang CurIsoLang2() {
				return CurIsoLang(2);
			}
			
			/// <summary>
			/// Prefers the language typed in the combobox, then the VF's stored language, and
			/// otherwise Undetermined, so it never returns null.
			/// </summary>
			private Lang.cIsoLang CurIsoLang(int viLang) {
				Lang.cIsoLang loSavedIsoLang = gM.mLangInfos.IsoLang(mLangUIs[viLang].mLang.Text, mUI);
				if (loSavedIsoLang != null) {
					return loSavedIsoLang;
				} else if (mVF != null) {
					return mVF.Lang(viLang).IsoLang;
				}
				return Lang.cIsoLang.Undetermined;
			}
			
			/// <summary>
			/// Ignores a null source set; otherwise points it at the media directory of the given
			/// location.
			/// </summary>
			private void SetMediaBaseDiry(Med.cMediaSources vMediaSources, cFile.nLocation veLocation) {
				if (vMediaSources != null) {
					vMediaSources.BaseDiry = gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Media, mSession.mUser);
				}
			}
			
			/// <summary>
			/// Resets the per-unit options to the modern preset.
			/// </summary>
			public void CmdSetUnitOptModern() {
				mVF.ResetUnitOpt(false, Training.cUnitOptEach.nSpecialVF.None);
			}
			
			/// <summary>
			/// Resets the per-unit options to the ancient preset.
			/// </summary>
			public void CmdSetUnitOptAncient() {
				mVF.ResetUnitOpt(true, Training.cUnitOptEach.nSpecialVF.None);
			}
			
			/// <summary>
			/// Resets the file-wide unit options to the translation preset.
			/// </summary>
			public void CmdSetUnitOptTranslation() {
				mVF.ResetUnitOptCont(false, Training.cUnitOptOnce.nSpecialVF.None);
			}
			
			/// <summary>
			/// Resets the file-wide unit options to the forms preset.
			/// </summary>
			public void CmdSetUnitOptForms() {
				mVF.ResetUnitOptCont(true, Training.cUnitOptOnce.nSpecialVF.None);
			}

			public void CmdSetUnitOptSpeakForms() {
				// Acts only when gV.Confirm(false) returns true, and then changes just the one
				// options element addressed by [9, 1].
				if (gV.Confirm(false)) {
					mVF.mUnitOptEach[9, 1].SetSpeakFormsSeply_DEV();
				}
			}

			/// <summary>
			/// Returns null for existing files to mean no change. Otherwise it returns the typed
			/// text, or the demo folder when access is restricted to it.
			/// </summary>
			public string StandardFolderChanged(string vsNewText) {
				if (meMode == nMode.ExistingFile) {
					return null;
				}
				if (!gM.mAccess.RestrictToDemoFolder) {
					return vsNewText;
				}
				return mUI.msDemoFolder;
			}

			/// <summary>
			/// Returns false without changes when gV.Confirm(false) fails, the file is not an
			/// existing one, or the input is empty or equal to the current name. A new name is
			/// normalized by gIO.FileNameOfStr and stored only in memory until OK2 saves the VF.
			/// </summary>
			public bool CmdChangeResultsFile() {
				if (!gV.Confirm(false)) {
					return false;
				}
				if (meMode != nMode.ExistingFile) {
					return false;
				}
				string lsNewName = gM.OS.InputBox(mUI.Res(9097, "Neuer Dateiname der Lernergebnisse:"), mUI.Res(9098, "Umbenennen"), mVF.msTrainFile, -1, -1);
				if (string.IsNullOrEmpty(lsNewName) || lsNewName == mVF.msTrainFile) {
					return false;
				}
				mVF.msTrainFile = gIO.FileNameOfStr(lsNewName, false, -1, true);
				return true;
			}
			
			/// <summary>
			/// Reloads the preference styles, in new-file mode only; the return value tells whether
			/// it did.
			/// </summary>
			public bool LoadStyPrefs() {
				if (meMode != nMode.NewFile) {
					return false;
				}
				mStys.Load(mUI, gM.mInstallInfo, true, mSession.mUser);
				return true;
			}
			
			public void StyFileChanged() {
				// For each language, picks the first style whose lower-cased name starts with the
				// lower-cased language text, falling back to index 0. That index is used for word,
				// phrase and additional-info defaults. Example: language "Latein" and style
				// "latein kursiv" at index 4 give 4 for all three.
				for (int viLang = 1; viLang <= 2; viLang++) {
					//Suggestion for styles depending on selected language
					string prefix = mLangUIs[viLang].mLang.Text.ToLower();
					int viStyNr = 0;
					for (int viIndex = 0; viIndex < mStys.miStyAdd1; viIndex++) {
						if (gV.StrBeginsWithB(mStys.mSty[viIndex].msStyleName.ToLower(), prefix)) {
							viStyNr = viIndex;
							break;
						}
					}
					cFileInfoLangUI loLangUI = mLangUIs[viLang];
					loLangUI.DefaultStyWrd = viStyNr;
					loLangUI.DefaultStyPhr = viStyNr;
					loLangUI.DefaultStyAddInf = viStyNr;
				}
				RefreshTxtSpecialCharFont();
			}
			
//    //////////////////////////////////////////////////////// Dateieigenschaften ////////////////////////////////////////////////////////

			public void InitLangUIsNewFileA() {
				// Resets both language panels to neutral new-file defaults: no language, first
				// media entry, style 0, charset 0, no special characters and preference caption
				// and auto-text settings.
				for (int viLang = 1; viLang <= 2; viLang++) {
					cFileInfoLangUI loLangUI = mLangUIs[viLang];
					loLangUI.mLang.SetCurrentItem("");
					for (int viIndex_Media = 0; viIndex_Media < 5; viIndex_Media++) {
						loLangUI.UseMediaColls((gM.nMT)viIndex_Media).SelectedIndex = 0;
					}
					loLangUI.DefaultStyWrd = 0;
					loLangUI.DefaultStyPhr = 0;
					loLangUI.DefaultStyAddInf = 0;
					loLangUI.MainCS = 0;
					loLangUI.SpecialChars = "";
					loLangUI.AddInfSymbol = VP.cVP.nAddInfSymbol.Normal;
					cVocCapt loVocCapt = new cVocCapt();
					loVocCapt.SetPrefs();
					ActivateCboVocCaptSet(loLangUI, loVocCapt);
					loLangUI.HapiLang = gM.nHapiLang.None;
				}
				mLangUIs[1].CommonCS = 0;
				Vok.Core.VEntry.cAutoTexts loAutoText1;
				Vok.Core.VEntry.cAutoTexts loAutoText2;
				loAutoText1 = new Vok.Core.VEntry.cAutoTexts();
				loAutoText2 = new Vok.Core.VEntry.cAutoTexts();
				loAutoText1.SetPrefs();
				loAutoText2.SetPrefs();
				mLangUIs[1].FromAutoText(loAutoText1, mUI);
				mLangUIs[2].FromAutoText(loAutoText2, mUI);
			}
			
			/// <summary>
			/// Explicit presets win; otherwise language 1 is suggested from the folder and language
			/// 2 from language 1. Empty results leave the combo unchanged, and folder and target
			/// group are cleared.
			/// </summary>
			public void InitLangUIsNewFileB(cShowArgsNewFile vArgs) {
				string lsLang1 = gV.StrHasContent(vArgs.msLang1) ? vArgs.msLang1 : cFileInfo.SuggestLang1(msFolder, mUI);
				string lsLang2 = gV.StrHasContent(vArgs.msLang2) ? vArgs.msLang2 : cFileInfo.SuggestLang2(lsLang1, mUI);
				mCboStandardFolderUI.SetCurrentItem("");
				mCboTargetGroupUI.SetCurrentItem("");
				if (gV.StrHasContent(lsLang1)) {
					mLangUIs[1].mLang.SetCurrentItem(lsLang1);
				}
				if (gV.StrHasContent(lsLang2)) {
					mLangUIs[2].mLang.SetCurrentItem(lsLang2);
				}
			}
			
			/// <summary>
			/// Replaces the media sources from the constructor with empty sets based on the
			/// location's media directory and hands them to the controls.
			/// </summary>
			public void InitMediaSourcesNewFile(cFile.nLocation veLocation) {
				for (int viLang = 1; viLang <= 2; viLang++) {
					mMediaSources[viLang] = new Vok.Core.Med.cMediaSources();
					SetMediaBaseDiry(mMediaSources[viLang], veLocation);
					mMediaSourcesUI[viLang].Sources = mMediaSources[viLang];
				}
			}
			
			/// <summary>
			/// Needs a file name, since it goes into the suggested collection names; without one
			/// only a message appears. For each language it adds one media-collection source per
			/// type Aud, Pic, Vid and Txt under the media directory.
			/// </summary>
			public void InitMediaSourcesFileSpecific_DEV(cFile.nLocation veLocation, string vsFileName) {
				if (string.IsNullOrEmpty(vsFileName)) {
					mUI.MsgBoxWithProgramTitle(mUI.Res(10558, "Bitte geben Sie der V+datei zunächst einen Namen!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				} else {
					string lsDiryMedia;
					lsDiryMedia = gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Media, mSession.mUser);
					for (int viLang = 1; viLang <= 2; viLang++) {
						mMediaSources[viLang] = new Vok.Core.Med.cMediaSources();
						SetMediaBaseDiry(mMediaSources[viLang], veLocation);
						foreach (gM.nMT veMT in new gM.nMT[] {gM.nMT.Aud, gM.nMT.Pic, gM.nMT.Vid, gM.nMT.Txt}) {
							string lsNameMediaCollMI = gIO.WithExtension(Med.cMediaCollInfo.SuggestName(veMT, mLangUIs[viLang].UseMediaColls(veMT).SelectedIsoLang, gM.nVersion.V6, cInstallInfo.nProduct.None, Med.cMediaCollInfo.nSource.File, mCboStandardFolderUI.Text, vsFileName), gM.msSUFFIX_MI(gM.nVersion.V6));
							mMediaSources[viLang].SourcesOfType(veMT).AddSource(Med.cMediaTypeSource.nType.MediaColl, false, gIO.PthCombine(lsDiryMedia, lsNameMediaCollMI), true);
						}
						mMediaSourcesUI[viLang].Sources = mMediaSources[viLang];
					}
				}
			}
			
			/// <summary>
			/// Copies the four caption selections of a cVocCapt into the language panel.
			/// </summary>
			private void ActivateCboVocCaptSet(cFileInfoLangUI vLangUI, cVocCapt vVocCapt) {
				vLangUI.VocCaptForm = vVocCapt.meForm;
				vLangUI.VocCaptComment = vVocCapt.meComment;
				vLangUI.VocCaptAddInf = vVocCapt.meAddInf;
				vLangUI.VocCaptPhr = vVocCapt.mePhr;
			}
			
			public void InitLangUIsExistingOrCopy() {
				// Fills the language panels from the VF, mirroring the fields OK2 writes back, so
				// a confirm without edits stores the same values.
				for (int viLang = 1; viLang <= 2; viLang++) {
					//Lang
					cFileInfoLangUI loLangUI = mLangUIs[viLang];
					loLangUI.mLang.SetCurrentItem(mVF.Lang(viLang).IsoLang, mUI, true, Lang.cIsoLangCboItem.nPurpose.Other);
					for (int viIndex_Media = 0; viIndex_Media < 5; viIndex_Media++) {
						gM.nMT veMT = (gM.nMT)viIndex_Media;
						loLangUI.UseMediaColls(veMT).SetCurrentItem(mVF.GetUseMediaColls(veMT, viLang), mUI, true, Lang.cIsoLangCboItem.nPurpose.Other);
					}
					loLangUI.LangCaption = mVF.Lang(viLang).Caption;
					//Style
					loLangUI.DefaultStyWrd = mVF.miDefStyWrd[viLang];
					loLangUI.DefaultStyPhr = mVF.miDefStyPhr[viLang];
					loLangUI.DefaultStyAddInf = mVF.miDefStyAddInf[viLang];
					loLangUI.SpecialChars = mVF.msSpecialChar[viLang];
					loLangUI.ImeSupport = mVF.mbImeSupport[viLang];
					loLangUI.AlignMirror = mVF.mbAlignMirror[viLang];
					loLangUI.AddInfSymbol = mVF.meAddInfSymbol[viLang];
					loLangUI.MainCS = mVF.mhMainCS[viLang];
					ActivateCboVocCaptSet(loLangUI, mVF.mVocCapt[viLang]);
					loLangUI.HapiLang = mVF.meHapiLangs[viLang];
				}
				mLangUIs[1].CommonCS = mVF.mhMainCS[0];
				//Automatisches Üben
				mLangUIs[1].FromAutoText(mVF.AutoTexts(1), mUI);
				mLangUIs[2].FromAutoText(mVF.AutoTexts(2), mUI);
			}
			
			/// <summary>
			/// Loads the table-of-contents control and copies the VF's sort lists into the pending
			/// lists that CmdSort edits.
			/// </summary>
			public void InitTocFieldsAndSort() {
				mTocFieldsUI.Refresh(mVF, mUI);
				mTocFieldsUI.SetContent(mVF.mFieldListsSet.mToc, mVF, mSession.mWinOpt.mFilterOpt, mUI);
				mNewSetSort.CopyFrom(mVF.mFieldListsSet.mSort);
				mNewSetSortTut.CopyFrom(mVF.mFieldListsSet.mSortTut);
			}

			/// <summary>
			/// Media sources are copies of the VF's, so edits stay local until OK2. Folder and
			/// target group must be non-null on the VF here.
			/// </summary>
			public void InitMediaSourcesExistingOrCopy(cFile.nLocation veLocation) {
				for (int viLang = 1; viLang <= 2; viLang++) {
					mMediaSources[viLang] = new Vok.Core.Med.cMediaSources();
					SetMediaBaseDiry(mMediaSources[viLang], veLocation);
					mMediaSources[viLang].CopyFrom(mVF.mMediaSources[viLang], false);
					mMediaSourcesUI[viLang].Sources = mMediaSources[viLang];
				}
				mCboStandardFolderUI.SetCurrentItem(mVF.Folder.Caption);
				mCboTargetGroupUI.SetCurrentItem(mVF.TargetGroup.Caption);
			}

			/// <summary>
			/// Re-bases both languages' media sources when the target location changes.
			/// </summary>
			public void VFLocationChanged2(cFile.nLocation veLocation) {
				SetMediaBaseDiry(mMediaSources[1], veLocation);
				SetMediaBaseDiry(mMediaSources[2], veLocation);
			}
			
			/// <summary>
			/// For the BrVR and VR publishers only, a Greek or Hebrew language yields a lowercase
			/// extra name, used to match style files and to clear the main charset in
			/// CboLang_TextChanged. Other cases return null.
			/// </summary>
			public string AdditionalLangName(Lang.cLangInfo vLangInfo) {
				if (gM.mAccess.Publisher == gM.nPublisher.BrVR || gM.mAccess.Publisher == gM.nPublisher.VR) {
					if (vLangInfo.ContainsJoker("Griechisch", mUI)) {
						return "griechisch";
					} else if (vLangInfo.ContainsJoker("Hebräisch", mUI)) {
						return "hebräisch";
					}
				}
				return null;
			}
			
			public string CboLang_TextChanged(int viIndex) {
				// Sets the caption and derives media collections, speech language, charsets,
				// special characters and auto-text defaults from the language info. In new and
				// copy modes it also suggests folder and target group. It returns null when no
				// style file was computed, or for a new file the matching style-file entry or an
				// empty string.
				string lsLang1SP = mLangUIs[1].mLang.Text;
				string lsLang2SP = mLangUIs[2].mLang.Text;
				string lsSP = viIndex == 1 ? lsLang1SP : lsLang2SP;
				mLangUIs[viIndex].LangCaption = lsSP;
				Lang.cLangInfo loLangInfo = null;
				if (gM.mLangInfos.Count > 0) {
					loLangInfo = gM.mLangInfos.LangInfo(lsSP, mUI);
				}
				string lsStyFileNameToSet = null;
				if (loLangInfo != null) {
					string lsAdditionalLangName = AdditionalLangName(loLangInfo);
					bool lbAdditionalLangName_HasContent = gV.StrHasContent(lsAdditionalLangName);
					cFileInfoLangUI loLangUI = mLangUIs[viIndex];
					for (int viIndex_Media = 0; viIndex_Media < 5; viIndex_Media++) {
						gM.nMT veMT = (gM.nMT)viIndex_Media;
						loLangUI.UseMediaColls(veMT).SetCurrentItem(loLangInfo.mIsoLang, mUI, true, Lang.cIsoLangCboItem.nPurpose.Other);
					}
					// The target group for the special characters falls back to language 2's
					// IsoLang when the target-group combo has no known language.
					Lang.cIsoLang loTargetGroup = gM.mLangInfos.IsoLang(mCboTargetGroupUI.Text, mUI) ?? gM.mLangInfos.IsoLang(mLangUIs[2].mLang.Text, mUI);
					loLangUI.HapiLang = loLangInfo.meHapiLang;
					//localize charset control
					loLangUI.MainCS = loLangInfo.mhCharSet;
					// The common charset follows only when the other language has charset 0:
					// always for LKG, and for BrVR and VR only with a non-zero charset.
					if (mLangUIs[3 - viIndex].MainCS == 0) {
						switch (gM.mAccess.Publisher) {
							case gM.nPublisher.LKG:
								mLangUIs[1].CommonCS = loLangUI.MainCS;
								break;
							case gM.nPublisher.BrVR:
							case gM.nPublisher.VR:
								if (loLangUI.MainCS != 0) {
									mLangUIs[1].CommonCS = loLangUI.MainCS;
								}
								break;
							default:
								gM.UnexpectedCase();
								break;
						}
					}
					// This runs after the common-charset update, so the common charset can still
					// take the language's charset while the language's own main charset is reset
					// to 0.
					if (lbAdditionalLangName_HasContent) {
						loLangUI.MainCS = 0;
					}
					loLangUI.SpecialChars = loLangInfo.SpecialChar(loTargetGroup);
					loLangUI.ImeSupport = loLangInfo.mbImeSupport;
					loLangUI.AlignMirror = loLangInfo.mbAlignMirror;
					loLangUI.AutoTextSetLangPrefs(loLangInfo);
					// Only language 1 in new-file mode searches the style files. An entry matches
					// when its base name after the location prefix is contained in the language
					// info or equals the extra language name.
					if (viIndex == 1 && msStyFiles != null) {
						//only for new file!
						if (meMode == nMode.NewFile) {
							lsStyFileNameToSet = "";
							foreach (string lsStyFile in msStyFiles) {
								string lsNoStyleAdapt = lsStyFile.Trim().ToLower();
								lsNoStyleAdapt = cFile.LocationOfPrefix(lsNoStyleAdapt).msFileBase;
								if (loLangInfo.Contains(lsNoStyleAdapt, mUI) || lsAdditionalLangName == lsNoStyleAdapt) {
									lsStyFileNameToSet = lsStyFile;
									break;
								}
							}
						}
					}
					// When gV.Confirm(true) returns true, the speech language is set again for
					// existing files or when one is already selected.
					if (gV.Confirm(true)) {
						if (meMode == nMode.ExistingFile || loLangUI.HapiLang != gM.nHapiLang.None) {
							loLangUI.HapiLang = loLangInfo.meHapiLang;
						}
					}
				}
				string lsIsoStdDir;
				string lsIsoTargetGroup;
				// Folder and target group are suggested only for new and copy modes; an empty
				// target-group suggestion keeps the current one.
				if (meMode != nMode.ExistingFile) {
					lsIsoStdDir = cFileInfo.SuggestStandardFolder(lsLang1SP, lsLang2SP, mUI);
					lsIsoTargetGroup = cFileInfo.SuggestTargetGroup(lsLang1SP, lsLang2SP, mUI);
					mCboStandardFolderUI.SetCurrentItem(lsIsoStdDir);
					if (gV.StrHasContent(lsIsoTargetGroup)) {
						mCboTargetGroupUI.SetCurrentItem(lsIsoTargetGroup);
					}
				}
				return lsStyFileNameToSet;
			}
			
			public bool AddInfSymbolVisible {
				// Visible when either typed language is Chinese or Japanese, or when the VF
				// already uses a non-normal symbol for either language.
				get {
					for (int viLang = 1; viLang <= 2; viLang++) {
						Lang.cLangInfo loLangInfo = gM.mLangInfos.LangInfo(mLangUIs[viLang].mLang.Text, mUI);
						if (loLangInfo != null && loLangInfo.mIsoLang != null) {
							if (loLangInfo.mIsoLang.IsChinese || loLangInfo.mIsoLang.IsJapanese) {
								return true;
							}
						}
					}
					return mVF != null && (mVF.meAddInfSymbol[1] != VP.cVP.nAddInfSymbol.Normal || mVF.meAddInfSymbol[2] != VP.cVP.nAddInfSymbol.Normal);
				}
			}

			/// <summary>
			/// Returns a hint for modern Greek or modern Hebrew, checking language 1 first, and
			/// only when creating a file; otherwise null.
			/// </summary>
			public string AncientWarning() {
				if (meMode == nMode.ExistingFile) {
					return null;
				}
				for (int viLang = 1; viLang <= 2; viLang++) {
					Lang.cLangInfo loLangInfo = gM.mLangInfos.LangInfo(mLangUIs[viLang].mLang.Text, mUI);
					if (loLangInfo != null && loLangInfo.mIsoLang != null) {
						if (loLangInfo.mIsoLang.IsModernGreek) {
							return mUI.Res(9954, "Hinweis: Bitte stellen Sie nur für neugriechische V+n{{vocabulary}} die Sprache 'Griechisch' ein, für altgriechische V+n{{vocabulary}} hingegen die Sprache 'Altgriechisch'.");
						}
						if (loLangInfo.mIsoLang.IsModernHebrew) {
							return mUI.Res(9955, "Hinweis: Bitte stellen Sie nur für neuhebräische V+n{{vocabulary}} die Sprache 'Hebräisch' ein, für althebräische V+n{{vocabulary}} hingegen die Sprache 'Althebräisch'.");
						}
					}
				}
				return null;
			}

			/// <summary>
			/// Shared between CmdSuggestion and the stop paths (CmdStopSuggestion, OK2, Cancel2),
			/// which set it to end the loop.
			/// </summary>
			private bool mbStopSuggestion;
			
			public void CmdStopSuggestion() {
				mbStopSuggestion = true;
			}

			/// <summary>
			/// Computes training-content suggestions from all entries. Every 100 entries DoEvents
			/// runs, which lets CmdStopSuggestion interrupt, and progress is the floored
			/// percentage, for example 250 of 1000 gives 25. An empty file shows a message and
			/// returns null. After a stop, only a Yes answer returns the partial result.
			/// </summary>
			public Vok.Core.Training.cTrainCont CmdSuggestion(Vok.Core.UI.cProgressUI vProgress) {
				Vok.Core.Training.cTrainCont loTrainCont = new Vok.Core.Training.cTrainCont();
				mbStopSuggestion = false;
				int viVocCount = mVF.VocCount;
				if (viVocCount == 0) {
					mUI.MsgBoxWithProgramTitle(mUI.Res(1405, "Sie können diese Funktion erst verwenden, wenn Sie V+einträge in die Datei eingegeben haben!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					return null;
				}
				int viVocsDone = 0;
				loTrainCont.Reset();
				for (int viLang = 1; viLang <= 2; viLang++) {
					// Audio counts as a media collection if one is assigned for the language or if
					// the audio sources contain a media-collection entry.
					if (mVF.GetUseMediaColls(gM.nMT.Aud, viLang) != null) {
						loTrainCont.SetRefersToMedCollAud(viLang, true);
					} else if (mVF.mMediaSources[viLang].SourcesOfType(gM.nMT.Aud).HasSource(Med.cMediaTypeSource.nType.MediaColl, "")) {
						loTrainCont.SetRefersToMedCollAud(viLang, true);
					}
				}
				foreach (cVoc loVoc in mVF.Vocs) {
					if (mbStopSuggestion) {
						break;
					}
					loTrainCont.Calc(1, loVoc.VEntry1);
					loTrainCont.Calc(2, loVoc.VEntry2);
					viVocsDone++;
					if (vProgress != null) {
						vProgress.Value = gV.DivFloor(100 * viVocsDone, viVocCount);
					}
					if (viVocsDone % 100 == 0) {
						gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
					}
				}
				if (mbStopSuggestion && gM.OS.MsgBox(gV.Tx(mUI.Res(1406, "Sollen die Einstellungen auf die bisher (aus ~1 Einträgen) ermittelten Möglichkeiten beschränkt werden?"), new string[] {gV.CultStr(viVocsDone)}), mUI.Res(1407, "Einstellungen vorschlagen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
					return null;
				}
				return loTrainCont;
			}

			public List<string[]> CalcStat2() {
				// Builds statistics rows: entry and style counts, then two rows per category, then
				// one row per named tag. Category rows give item count, longest and summed name
				// lengths, for example names "ab" and "cde" give 3 and 5. Reference rows count
				// non-empty references. On exception it returns null.
				try {
					gM.OS.CursorSetHourglass();
					List<string[]> loItems = new List<string[]>();
					string[] lsItem;
					lsItem = new string[uFileInfo.miLVW_STAT_COL_COUNT];
					lsItem[0] = mUI.Res(9457, "V+einträge");
					lsItem[3] = cFileInfoStat.StatStr(mVF.VocCount);
					loItems.Add(lsItem);
					lsItem = new string[uFileInfo.miLVW_STAT_COL_COUNT];
					lsItem[0] = mUI.Res(9458, "Schriftstile");
					lsItem[3] = cFileInfoStat.StatStr(mStys.miStyCount);
					loItems.Add(lsItem);
					foreach (cCat loCat in mVF.Cats) {
						string lsTableName = loCat.TableName;
						int lcchLength_Max = 0;
						int lcchLength_Sum = 0;
						foreach (cCatItem loCatItem in loCat.Items) {
							int lcchLength_Item = loCatItem.Name.Length;
							lcchLength_Sum += lcchLength_Item;
							lcchLength_Max = Math.Max(lcchLength_Max, lcchLength_Item);
						}
						lsItem = new string[uFileInfo.miLVW_STAT_COL_COUNT];
						lsItem[0] = gV.Tx(mUI.Res(9459, "Zusatzkategorie '~1'"), lsTableName);
						lsItem[3] = cFileInfoStat.StatStr(loCat.ItemCount);
						lsItem[5] = cFileInfoStat.StatStr(lcchLength_Max);
						lsItem[6] = cFileInfoStat.StatStr(lcchLength_Sum);
						loItems.Add(lsItem);
						//Dann: Verweise
						int viCntRefs = 0;
						int lcchRef_Max = 0;
						int lcchRef_Sum = 0;
						int viCatInd = mVF.CatIndex(lsTableName);
						foreach (cVoc loVoc in mVF.Vocs) {
							cCatRef loCatRef = loVoc.RefObj(viCatInd);
							if (!loCatRef.IsEmpty) {
								viCntRefs++;
								int lcchLength_Ref = loCatRef.RefTextInternal.Length;
								lcchRef_Sum += lcchLength_Ref;
								lcchRef_Max = Math.Max(lcchRef_Max, lcchLength_Ref);
							}
						}
						lsItem = new string[uFileInfo.miLVW_STAT_COL_COUNT];
						lsItem[0] = gV.Tx(mUI.Res(9460, "Zusatzkategorie '~1' (Verweise)"), lsTableName);
						lsItem[4] = cFileInfoStat.StatStr(viCntRefs);
						lsItem[5] = cFileInfoStat.StatStr(lcchRef_Max);
						lsItem[6] = cFileInfoStat.StatStr(lcchRef_Sum);
						loItems.Add(lsItem);
					}
					// Index 1 and 2 collect per-language figures; index 0 combines them after each
					// row and once more at the end.
					cFileInfoStat[] loStat = new cFileInfoStat[3]; // Index 0: gesamt
					int viIndex2 = 0;
					for (viIndex2 = 0; viIndex2 <= 2; viIndex2++) {
						loStat[viIndex2] = new cFileInfoStat(viIndex2);
					}
					foreach (cVoc loVoc in mVF.Vocs) {
						for (viIndex2 = 1; viIndex2 <= 2; viIndex2++) {
							loStat[viIndex2].TreatVEntry(new Vok.Core.VEntry.cVEntry(viIndex2,loVoc.VEntry(viIndex2)));
						}
						loStat[0].FinishRow(loStat[1], loStat[2]);
					}
					loStat[0].FinishVF(loStat[1], loStat[2]);
					//Einträge
					for (int viTag = 0; viTag < 24; viTag++) {
						cFileInfoStat.nTag veTag = (cFileInfoStat.nTag)viTag;
						string lsTagFormat = cFileInfoStat.TagName(mUI, veTag);
						if (!string.IsNullOrEmpty(lsTagFormat)) {
							lsItem = new string[uFileInfo.miLVW_STAT_COL_COUNT];
							if (cFileInfoStat.AddEmptyLineBeforeTag(veTag)) {
								loItems.Add(lsItem); //Leerzeile
							}
							lsItem[0] = lsTagFormat;
							lsItem[1] = loStat[1].TagCount((cFileInfoStat.nTag)viTag);
							lsItem[2] = loStat[2].TagCount((cFileInfoStat.nTag)viTag);
							lsItem[3] = loStat[0].TagCount((cFileInfoStat.nTag)viTag);
							lsItem[4] = loStat[0].EntryCount((cFileInfoStat.nTag)viTag);
							lsItem[5] = loStat[0].TextLenMax((cFileInfoStat.nTag)viTag);
							lsItem[6] = loStat[0].TextLenSum((cFileInfoStat.nTag)viTag);
							loItems.Add(lsItem);
						}
					}
					gM.OS.CursorSetDefault();
					return loItems;
				} catch (Exception ex) {
					gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex);
					return null;
				}
			}


			//    //////////////////////////////////////////////////// Medien ////////////////////////////////////////////////////

			public void CalcMedFolders2(cFile.nLocation veLocation) {
				// Both languages share the location's media directory, which is created on the
				// spot.
				msMediaSourceDiry[1] = gM.mInstallInfo.Diry(veLocation, cFile.nFolder.Media, mSession.mUser);
				msMediaSourceDiry[2] = msMediaSourceDiry[1];
				gIO.CreateDiry(msMediaSourceDiry[1]);
			}

			/// <summary>
			/// Writes each entry back onto itself so changed caption or charset settings are
			/// applied again; exceptions are swallowed and the previous cursor is restored in all
			/// cases.
			/// </summary>
			private void VocCaptRefresh() {
				int viCursorOld = gM.OS.CursorToStack();
				try {
					gM.OS.CursorSetHourglass();
					foreach (cVoc loVoc in mVF.Vocs) {
						loVoc.SetVEntries(loVoc.VEntry1, loVoc.VEntry2);
					}
				} catch {
				} finally {
					gM.OS.CursorFromStack(viCursorOld);
				}
			}
			
		}
}
