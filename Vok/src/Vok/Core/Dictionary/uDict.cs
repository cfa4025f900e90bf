/*
 * Drives a dictionary lookup window over installed or common dictionary files (sgml, lfg, xml),
 * registered electronic dictionaries and vocabulary files, and copies chosen lines of a found
 * entry into a destination vocabulary file. The usual order of calls is PrepareShow, then
 * LangFolderChanged, then CmdSearch. After that come DictResult and ShowEntry2, then ShowChoice2,
 * with OpenDestVF and InitDestVF before the EnterToVoc methods and SaveChangesToDestVF2 at the
 * end. LangFolderChanged sets mDictFolder, which most later methods read, and ShowEntry2 records
 * the shown result and the choice fields that ShowChoice2 and EnterToVocChoice consume. The
 * msLastTaggedText array carries the raw tagged text of the shown entry from the RtfFormat methods
 * to the renderers and the choice extraction. mVFTemp is a loaded vocabulary file that may be
 * shared with the calling act, so it is disposed only when it is not that act's file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Access;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;

namespace Vok.Core.Dictionary
{
	public class uDict
	{
		private const string msLEMMA_LIST_FOLDER_TEMP_DEV = "Temp";

		/// <summary>
		/// Returned by ShowChoice2: pairs the character set of the shown entry's first vocabulary
		/// language with the checkable lines the user picks before entering them into the
		/// destination file.
		/// </summary>
		public class cChoice
		{
			public short CharSet { get; private set; }
			public cCheckedList<string> Lines { get; private set; }

			internal cChoice(short vhCharSet, cCheckedList<string> vLines)
			{
				CharSet = vhCharSet;
				Lines = vLines;
			}
		}

		/// <summary>
		/// Returned by CmdSearch. Type starts as OK and becomes NoDictSelected or Error.
		/// SearchResults gets one string array per accepted hit. InaccessibleDictNames gets each
		/// selected name that was skipped because no index could be built or the licence login
		/// failed.
		/// </summary>
		public class cSearchResult
		{
			public enum nType
			{
				NoDictSelected,
				Error,
				OK,
			}

			/// <summary>
			/// -1 means no default hit; CmdSearch overwrites it with mResults.FirstItemIndex()
			/// after a completed search.
			/// </summary>
			public int DefaultSearchResult { get; internal set; }
			public nType Type { get; internal set; }
			public IEnumerable<string[]> SearchResults { get { return mSearchResults; } }
			public IEnumerable<string> InaccessibleDictNames { get { return mInaccessibleDictNames; } }

			/// <summary>
			/// uDict fills these lists directly through internal access, while callers see them
			/// only as enumerations through the public properties.
			/// </summary>
			internal List<string[]> mSearchResults = new List<string[]>();
			internal List<string> mInaccessibleDictNames = new List<string>();

			internal cSearchResult()
			{
				DefaultSearchResult = -1;
				Type = nType.OK;
			}
		}

		/// <summary>
		/// Built only by ShowEntry2. IsBilingual is true only for vocabulary-file entries, and
		/// AbbrevsPth stays empty whenever a scroll item was shown instead of the result itself.
		/// </summary>
		public class cShowEntryResult
		{
			public bool IsFromVF { get; private set; }
			public bool IsBilingual { get; private set; }
			public string AbbrevsPth { get; private set; }
			public string EntryTitle { get; private set; }

			internal cShowEntryResult(bool vbFromVF, bool vbBilingual, string vsAbbrevsPth, string vsEntryTitle)
			{
				IsFromVF = vbFromVF;
				IsBilingual = vbBilingual;
				AbbrevsPth = vsAbbrevsPth;
				EntryTitle = vsEntryTitle;
			}
		}

		/// <summary>
		/// Returned by AddChapter; NewCatItem stays null when the user leaves the entry prompt
		/// empty.
		/// </summary>
		public class cAddChapterResult
		{
			public string TableName { get; private set; }
			public cCatItem NewCatItem { get; private set; }

			internal cAddChapterResult(string vsTableName, cCatItem vNewCatItem = null)
			{
				TableName = vsTableName;
				NewCatItem = vNewCatItem;
			}
		}

		/// <summary>
		/// Passed to PrepareShow. mAct becomes the calling act, and mbFromEdit decides, together
		/// with whether the destination equals that act, if wiki download and upload get scheduled.
		/// </summary>
		public class cShowArgs
		{
			internal cAct mAct { get; private set; }
			public string StartFolder { get; private set; }
			internal bool mbFromEdit { get; private set; }
			public bool AllowsEnterToVoc { get; private set; }
			public bool Modal { get; private set; }
		
			/// <summary>
			/// Shorthand constructor that always opens the window as modal.
			/// </summary>
			internal cShowArgs(cAct vAct, string vsStartFolder, bool vbFromEdit, bool vbAllowEnterToVoc = true)
				: this(vAct, vsStartFolder, vbFromEdit, vbAllowEnterToVoc, true)
			{
			}

			internal cShowArgs(cAct vAct, string vsStartFolder, bool vbFromEdit, bool vbAllowsEnterToVoc, bool vbModal)
			{
				mAct = vAct;
				StartFolder = vsStartFolder;
				mbFromEdit = vbFromEdit;
				AllowsEnterToVoc = vbAllowsEnterToVoc;
				Modal = vbModal;
			}
		}

		public class cSpecialCharResult
		{
			public string SpecialChars { get; private set; }
			public short CharSet { get; private set; }

			internal cSpecialCharResult(string vsSpecialChars, short vhCharSet)
			{
				SpecialChars = vsSpecialChars;
				CharSet = vhCharSet;
			}
		}

		/// <summary>
		/// Built by AvailableDestVFiles; DefaultItem is the index in Items whose path matches the
		/// requested act, or -1 when none matches or no act was given.
		/// </summary>
		public class cAvailableDestVFilesResult
		{
			public cVFListItem[] Items { get; private set; }
			public int DefaultItem { get; private set; }

			internal cAvailableDestVFilesResult(cVFListItem[] vItems, int vjDefaultItem)
			{
				Items = vItems;
				DefaultItem = vjDefaultItem;
			}

			/// <summary>
			/// False both for a null array and for an empty one, so callers need no separate null
			/// check.
			/// </summary>
			public bool HasItems { get { return Items != null && Items.Length > 0; } }
		}

		/// <summary>
		/// Invoked by SaveChangesToDestVF2 only after a wiki upload and the following reference
		/// download both succeed, so the UI can show the upload window.
		/// </summary>
		public delegate void ShowWikiUpload(uWikiUpload.cShowArgs vArgs);

		private cSession mSession;
		private cUI mUI;

		public string TableNameChapter { get { return msTABLE_NAME_CHAPTER; } }
		public bool HasDicts { get { return mbHasDicts; } }
		public cDictResult CurDictResult { get { return mCurResult; } }
		public cAct DestVF { get { return mActEnter; } }

		private cDicts mDicts = new cDicts();
		private cIndex mIndex = new cIndex();
		/// <summary>
		/// Starts as a fresh file and is replaced by VFTempOpen; it may point at the calling act's
		/// file, which VFTempDispose never disposes.
		/// </summary>
		private cVF mVFTemp = gM.Data.CreateVF();
		private cDictResults mResults = new cDictResults();
		private cDictScrolls mScrolls = new cDictScrolls();
		private cDictEntrySgml mEntrySgml = new cDictEntrySgml();
		private cDictEntryVF mEntryVF = new cDictEntryVF();
		/// <summary>
		/// Index 0 holds media symbols of entry part 1 and index 1 those of part 2, matching
		/// ShowVFEntry's viPart - 1.
		/// </summary>
		private cDictMedSymbols[] mMedSymbols = new cDictMedSymbols[2];
		private cDictOpt mDictOpt = new cDictOpt();
		/// <summary>
		/// Sized 3 so entries can be indexed by language number; this class only ever writes
		/// indices 1 and 2.
		/// </summary>
		private cLanguage[] mChoiceLang = new cLanguage[3];
		private string[] msLastTaggedText = new string[3];
		/// <summary>
		/// Read by IndexPth as a list of upper-cased index paths, each wrapped in "\0" characters;
		/// an outdated index whose path appears here is kept instead of rebuilt.
		/// </summary>
		private string msUseOldIndex = "";
		private bool mbHasSearched;

		private cLangInfo[] mLangInfoSpChar = new cLangInfo[3];

		private cShowArgs mShowArgs;
		/// <summary>
		/// mCall_Act is the act the window was opened from and mActEnter the chosen destination.
		/// When the two are the same object, the destination is never disposed here because the
		/// caller owns it.
		/// </summary>
		private cAct mCall_Act, mActEnter;
		/// <summary>
		/// Records at PrepareShow whether the calling act's file was writable; SaveChangesToDestVF2
		/// leaves write access on only for that act and only when this is true.
		/// </summary>
		private bool mbKeepActWriteAccess;
		private string msTABLE_NAME_CHAPTER;
		private bool mbHasDicts;
		private string msDiryInstalledDataDic, msDiryCommonDataDic;
		private cDictResult mCurResult;
		private cDictEntryXml mEntryXml;
		private cCat mChapterCat;
		private string msLastTextVFPth;
		private cDicts.nDataType meLastTextDataType;
		private string msDomains_DEV;
		private bool mbStopScrollThrough_DEV;
		private string msVFTempPth;
		/// <summary>
		/// Cache of built indices, matched by dictionary name, folder and dictionary path, and
		/// valid only while the index file exists and the dictionary file date is unchanged.
		/// </summary>
		private List<cDictIndex> mDictIndices = new List<cDictIndex>();
		private cLanguage mChoiceVocLang2;
		private cLanguage mChoiceVocLang1;
		/// <summary>
		/// The choice fields below are a snapshot taken by SetChoice from the shown result, so
		/// ShowChoice2 and EnterToVocChoice keep working on the entry even if mCurResult changes.
		/// </summary>
		private string msChoiceDictPth;
		private string msChoiceSgml;
		private cDicts.nDataType meChoiceDataType;
		private short mhChoiceVocCharSet0;
		private cLanguage mDictFolder;
		private string msTextSourceUserSc;
		private bool mbDictInstalled;
		/// <summary>
		/// mbCallWikiDownload means a wiki download should be offered before entering;
		/// mbCallWikiUpload means saving should offer an upload because vocabulary was added.
		/// </summary>
		private bool mbCallWikiDownload, mbCallWikiUpload;

		/// <summary>
		/// Creates both media symbol lists up front so the many Clear calls never meet null, and
		/// resolves the installed and common dictionary directories once.
		/// </summary>
		public uDict(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mMedSymbols[0] = new cDictMedSymbols();
			mMedSymbols[1] = new cDictMedSymbols();
			mChoiceLang[1] = null;
			mChoiceLang[2] = null;
			msLastTaggedText[1] = "";
			msLastTaggedText[2] = "";
			msDiryInstalledDataDic = gM.mInstallInfo.DiryInstalled(cFile.nFolder.Data_Dic);
			msDiryCommonDataDic = gM.mInstallInfo.DiryCommon(cFile.nFolder.Data_Dic);
		}

		/// <summary>
		/// Resets the last shown entry to None, so a following RefreshEntry renders nothing.
		/// </summary>
		public void New2()
		{
			msLastTaggedText[1] = "";
			msLastTaggedText[2] = "";
			meLastTextDataType = cDicts.nDataType.None;
		}

		/// <summary>
		/// Must run before each showing of the window, since it resets the per-showing flags. It
		/// also decides HasDicts: dictionaries count as present when either data directory contains
		/// a matching file or any electronic dictionary is registered.
		/// </summary>
		public void PrepareShow(cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			mCall_Act = vArgs.mAct;
			mbKeepActWriteAccess = vArgs.mAct != null && vArgs.mAct.mVF.HasWriteAccess;
			mbHasSearched = false;
			mbCallWikiDownload = true;
			mbCallWikiUpload = false;
		
			msTABLE_NAME_CHAPTER = mUI.Res(8067, "Kapitel");
		
			// The common directory is only probed when the installed one has no dictionary files,
			// because of short-circuit evaluation.
			mbHasDicts = HasDictsInDiry(msDiryInstalledDataDic) || HasDictsInDiry(msDiryCommonDataDic);
			if (cEDicts.EDicts.Count > 0) { mbHasDicts = true; }

			if (gV.Confirm(false)) { mbStopScrollThrough_DEV = true; }
		}

		public void EndShow()
		{
			mShowArgs = null;
		}

		private bool HasDictsInDiry(string vsDiry)
		{
			// The directory must exist, and at least one file with any of the three dictionary
			// extensions must be found in it.
			return gIO.DiryExists(vsDiry)
				&& (gIO.FileExists(vsDiry, "*.sgml") || gIO.FileExists(vsDiry, "*.lfg") || gIO.FileExists(vsDiry, "*.xml"));
		}

		public cDictResult.cSuggestedFont DictScrollsSuggestedFont
		{
			get
			{
				if (mCurResult != null) { return mCurResult.SuggestedFont; }
				return null;
			}
		}

		/// <summary>
		/// Reuses the single mScrolls instance for the current result and returns null when its
		/// Create call reports a negative value.
		/// </summary>
		public cDictScrolls CreateLstScroll2(cDictScrollsCreateArgs vArgs, int viVisibleScrollLineCount)
		{
			if (mScrolls.Create(mCurResult, mIndex, vArgs, viVisibleScrollLineCount, false) >= 0)
			{
				return mScrolls;
			}
			return null;
		}

		public bool AllowsEnterToVoc
		{
			get { return mShowArgs != null && mShowArgs.AllowsEnterToVoc; }
		}

		/// <summary>
		/// With vbShowMsg the user is told to pick a destination file first; the result is false
		/// whenever no destination act is set.
		/// </summary>
		public bool IsDestVFSelected(bool vbShowMsg)
		{
			if (mActEnter == null)
			{
				if (vbShowMsg)
				{
					mUI.MsgBoxWithProgramTitle(mUI.Res(8068, "Bitte wählen Sie zuerst aus, in welche V+datei Sie den Eintrag speichern möchten!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Requires mActEnter to be set. It is true only while a download is still pending for this
		/// destination, the file is a wiki file and the session allows wiki download.
		/// </summary>
		public bool IsWikiDownloadNeeded { get { return mbCallWikiDownload && mActEnter.mVF.IsWikiFile && mSession.mShow.WikiDownload; } }

		public uWikiDownload.cShowArgs WWikiDownloadShowArgs()
		{
			return new uWikiDownload.cShowArgs(mActEnter, false, true, true);
		}

		/// <summary>
		/// A refreshed file is reloaded into the destination act. The pending flag is cleared
		/// either way, so the download is not offered again until InitDestVF or
		/// SaveChangesToDestVF2 sets it.
		/// </summary>
		public void WikiDownloadCalled(cWikiDownload.nResult veResult)
		{
			if (veResult == cWikiDownload.nResult.FileRefreshed)
			{
				mActEnter.Reload(mSession, true, true);
			}
			mbCallWikiDownload = false;
		}

		/// <summary>
		/// Creates a new-entry object, attached to the chapter category when a category item is
		/// given, and takes options from the choice languages set by ShowChoice2. It then
		/// dispatches on the data type snapshotted by SetChoice: Sgml and Lfg use mEntrySgml as
		/// parsed by ShowChoice2, VF uses msLastTaggedText with the author type and media of the
		/// current result, and Xml and EDict use mEntryXml.
		/// </summary>
		public bool EnterToVocChoice(bool[] vbChoice, string vsChoiceAdd, cCatItem vCatItem, string vsDomains_DEV, cDictNewEntry.ShowEnteredVocID vdelShowEnteredVocID)
		{
			cDictNewEntry pEntry = (vCatItem == null ? CreateDictNewEntry(vdelShowEnteredVocID, vsChoiceAdd.Trim(), vsDomains_DEV) : CreateDictNewEntry(vdelShowEnteredVocID, vsChoiceAdd.Trim(), vsDomains_DEV, mChapterCat, vCatItem));

			// mChoiceLang is filled by ShowChoice2, so that call must come first or the options
			// are built from null languages.
			mDictOpt.FromWinOpt(mChoiceLang[1], mChoiceLang[2], mSession.mWinOpt.mDictOpt);

			switch (meChoiceDataType)
			{
				case cDicts.nDataType.Sgml:
				case cDicts.nDataType.Lfg:
					mEntrySgml.EnterToVoc(mSession, vbChoice, mDictOpt, pEntry, mActEnter);
					break;
				case cDicts.nDataType.VF:
					// Without a current result the author type falls back to Unknown and no media
					// sources are passed.
					var meDictAuthor = (mCurResult == null ? gM.nAuthorType.Unknown : mCurResult.meVocAuthorType);
					var mMediaSources = (mCurResult == null ? null : mCurResult.mMediaSources);
					mEntryVF.EnterToVoc(mSession, msLastTaggedText, vbChoice, mDictOpt, pEntry, mActEnter, meDictAuthor, mMediaSources);
					break;
				case cDicts.nDataType.Xml:
				case cDicts.nDataType.EDict:
					mEntryXml.EnterToVoc(mSession, vbChoice, mDictOpt, pEntry, mActEnter);
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}

			// The flag is read before Dispose so the result does not depend on the disposed
			// object.
			var bEntryVocWasAdded = pEntry.mbEntryAddedToVF;
			pEntry.Dispose();
			EnterToVocDone(bEntryVocWasAdded);
			return bEntryVocWasAdded;
		}
		
		/// <summary>
		/// Enters text typed by the user rather than a dictionary hit, so the options take both
		/// languages from the destination file itself.
		/// </summary>
		public bool EnterToVocInput(string vsLang1, string vsLang2, cCatItem vCatItem, cDictNewEntry.ShowEnteredVocID vdelShowEnteredVocID)
		{
			cDictNewEntry pEntry = (vCatItem == null ? CreateDictNewEntry(vdelShowEnteredVocID) : CreateDictNewEntry(vdelShowEnteredVocID, "", "", mChapterCat, vCatItem));

			var pEntryInput = new cDictEntryInput(vsLang1, vsLang2);
			mDictOpt.FromWinOpt(mActEnter.mVF.Lang(1), mActEnter.mVF.Lang(2), mSession.mWinOpt.mDictOpt);
			pEntryInput.EnterToVoc(mSession, mDictOpt, pEntry, mActEnter);
			
			var bEntryVocWasAdded = pEntry.mbEntryAddedToVF;
			pEntry.Dispose();
			EnterToVocDone(bEntryVocWasAdded);
			return bEntryVocWasAdded;
		}

		/// <summary>
		/// An upload is scheduled once vocabulary was added, unless the destination is the calling
		/// act and the window came from editing. For example, an entry added to the calling act
		/// from edit leaves the flag false, while one added to another file sets it true. It needs
		/// mShowArgs, so it must not run after EndShow.
		/// </summary>
		private void EnterToVocDone(bool vbVocWasAdded)
		{
			if (vbVocWasAdded)
			{
				mbCallWikiUpload = (mActEnter != mCall_Act || !mShowArgs.mbFromEdit);
			}
		}

		public bool ConfirmEnterToVocAll()
		{
			// Three-button prompt whose default is the third button; only an explicit Yes returns
			// true, so Cancel and No both mean no.
			var r = gM.OS.MsgBox(mUI.Res(962, "Sind Sie sicher, dass Sie alle Wörter aus der Textquelle, die in den ausgewählten Wörterbüchern gefunden werden können, in die V+datei übernehmen möchten?"), mUI.Res(963, "Alle übernehmen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3);
			return r == cOS.DialogResult.Yes;
		}

		public bool EnterToVocEvenIfNotFound()
		{
			// Defaults to the second button, No, so pressing Enter declines entering untranslated
			// words.
			var r = gM.OS.MsgBox(mUI.Res(10533, "Sollen Begriffe aus der Textquelle, die nicht in den ausgewählten Wörterbüchern gefunden werden können, unübersetzt in die V+datei übernommen werden, so dass Sie die Übersetzungen später von Hand ergänzen können?"), mUI.Res(10534, "unbekannte Wörter unübersetzt eintragen?"), cOS.MessageBoxButtons.YesNo, cOS.MessageBoxDefaultButton.Button2);
			return r == cOS.DialogResult.Yes;
		}

		public bool CanEnterToVoc
		{
			// Passes the destination's current entry count to the access check, so reaching the
			// allowed entry limit blocks further entries.
			get { return mActEnter != null && mActEnter.mVF != null && gM.mAccess.AllowsNewEntry(mActEnter.mVF.VocCount, false, mUI); }
		}

		private void CmdEnterToVocHint_Click_UNUSED(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs when the window is accepted. It releases the temporary file and search state, logs
		/// out the licensed part, and remembers the user shortcut so HasUserChanged can detect a
		/// later user switch.
		/// </summary>
		public void OK2()
		{
			VFTempDispose();
			mCurResult = null;
			mMedSymbols[0].Clear();
			mMedSymbols[1].Clear();
			mResults.Clear();
			gM.mLicence.LogoutPart(false, true, false, mSession.mUser.miID, mUI);
			msTextSourceUserSc = mSession.mUser.Shortcut;
		}

		/// <summary>
		/// Each selected name carries a one-character prefix from LangFolderChanged, which is
		/// stripped. The name resolves first to an installed or common dictionary, then to an
		/// electronic dictionary by short title, and otherwise to a vocabulary file. Each source
		/// needs a licence login; sources failing that or their index go to InaccessibleDictNames
		/// and the loop moves on. Hits are kept when precise, rough or when approximate search is
		/// on. Any exception yields Type Error with the cursor reset.
		/// </summary>
		public cSearchResult CmdSearch(string vsFolder, string vsSearch, string[] vsDict, bool vbLastEntryWasRtf, bool vbRtfSearchDiffersFromCboSearch)
		{
			var pResult = new cSearchResult();
			try
			{
				// Clears the previously shown entry so that RefreshEntry or EnterToVocChoice
				// cannot act on text from before this search.
				msLastTaggedText[1] = "";
				msLastTaggedText[2] = "";
				meLastTextDataType = cDicts.nDataType.None;
				mResults.Clear();
				if (vsDict == null || vsDict.Length == 0)
				{
					mUI.MsgBoxWithProgramTitle(mUI.Res(981, "Bitte wählen Sie zunächst ein oder mehrere Wörterbücher bzw. V+dateien aus, in denen nach dem Suchbegriff gesucht werden soll!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					pResult.Type = cSearchResult.nType.NoDictSelected;
					return pResult;
				}
				gM.OS.CursorSetHourglass();
				foreach (var sDictCaptionAndFilePth in vsDict)
				{
					var eLicLang = cLicence.nLicLang.None;
					// For a selected item " Name" the lookup key is "Name"; the space or no-break
					// space only marks the entry in the list.
					var sDictPth = sDictCaptionAndFilePth.Substring(1);

					cDict pDict = mDicts.DictOfName(sDictPth); // an sgml or lfg file
					cEDict pEDict = null;
					// Both lookups always run, but a dictionary match wins because its branch is
					// tested first.
					pEDict = cEDicts.EDictOfShortTitle(sDictPth); // a xml file
					cDictIndex pDictIndex = null;
					var eDDT = cDicts.nDataType.Sgml;
					var sDictFile = "";
					var sDictFileAbbrev = "";
					var sDiry = "";
					string sIndexPth = "";
					cLanguage pLang1 = null, pLang2 = null;
					if (pDict != null)
					{
						var eLocation = pDict.meFoundInLocation;
						// A dictionary without a known location is reported and then treated as
						// installed so a directory can still be resolved.
						if (eLocation == cFile.nLocation.NotFound)
						{
							gM.UnexpectedCase("");
							eLocation = cFile.nLocation.Installed;
						}
						sDiry = gM.mInstallInfo.Diry(eLocation, cFile.nFolder.Data_Dic, null);
						sDictFile = pDict.msFile;
						sDictFileAbbrev = pDict.msAbbrevFile;
						eDDT = pDict.meDataType;
						pDictIndex = null;
						sIndexPth = "";
						switch (eDDT)
						{
							// Xml dictionaries are searched through an index; when none can be
							// reused or built, the dictionary is listed as inaccessible and
							// skipped.
							case cDicts.nDataType.Xml:
								pDictIndex = IndexPth(sDiry, "", sDictFile, sDictPth, eDDT);
								if (pDictIndex == null)
								{
									pResult.mInaccessibleDictNames.Add(sDictCaptionAndFilePth);
									continue;
								}
								sIndexPth = pDictIndex.msIndexPth;
								break;
							case cDicts.nDataType.Sgml:
								break;
							case cDicts.nDataType.Lfg:
								break;
							default:
								gM.UnexpectedCase("");
								break;
						}
						pLang1 = pDict.mLang1;
						pLang2 = pDict.mLang2;
						eLicLang = pDict.meLicLang;
					}
					else if (pEDict != null)
					{
						// Electronic dictionaries use no index and no licence language.
						sDiry = pEDict.Diry;
						sDictFile = pEDict.LDFile;
						sDictFileAbbrev = "";
						eDDT = cDicts.nDataType.EDict;
						pDictIndex = null;
						sIndexPth = "";
						pLang1 = pEDict.Lang1;
						pLang2 = pEDict.Lang2;
						eLicLang = cLicence.nLicLang.None;
					}
					else
					{
						// Vocabulary file case: the location prefix is split off and the current
						// suffix appended. The directory is the vocabulary folder of that location
						// combined with the language folder caption. Languages come from the
						// index, and the licence language is derived from the index file name
						// without its V6 index suffix.
						sDictFile = sDictPth;
						cFile.cLocationAndFile pLocFileBase = cFile.LocationOfPrefix(sDictFile);
						sDictFile = gM.WithSuffixVTCur(pLocFileBase.msFileBase);
						sDiry = gIO.DiryCombine(gM.mInstallInfo.Diry(pLocFileBase.meLocation, cFile.nFolder.Voc, mSession.mUser), mDictFolder.Caption);
						sDiry = gIO.WithDirSep(sDiry);
						sDictFileAbbrev = "";
						eDDT = cDicts.nDataType.VF;
						pDictIndex = IndexPth(sDiry, vsFolder, sDictFile, sDictPth, cDicts.nDataType.VF);
						if (pDictIndex == null)
						{
							pResult.mInaccessibleDictNames.Add(sDictCaptionAndFilePth);
							continue;
						}
						pLang1 = pDictIndex.mLang[1];
						pLang2 = pDictIndex.mLang[2];
						sIndexPth = pDictIndex.msIndexPth;
						eLicLang = cLicence.LangOfTrainFile(gIO.NoExtension(gIO.FileOf(sIndexPth), gM.msSUFFIX_IX(gM.nVersion.V6)));
					}
					if (!gM.mLicence.Login(eLicLang, true, false, true, false, mSession.mUser.miID, mSession.mUser, mUI))
					{
						pResult.mInaccessibleDictNames.Add(sDictCaptionAndFilePth);
						continue;
					}
					
					bool bChoiceIsOk = true;
					int hSearchInLang = 0;

					// When the rich-text search term differs from the combo box term, the search
					// language is narrowed. If only the dictionary's first language matches the
					// folder language, a rich-text term searches language 1, while a combo term
					// searches language 2 and makes the choice not OK. When both or neither
					// language match, hSearchInLang stays 0 and both languages are searched.
					if (vbRtfSearchDiffersFromCboSearch)
					{
						var bDictLang1MatchesLangFolder = (mDictFolder.HasValidIsoLang && mDictFolder.IsoLang.IsEqual(pLang1.IsoLang, true));
						var bDictLang2MatchesLangFolder = (mDictFolder.HasValidIsoLang && mDictFolder.IsoLang.IsEqual(pLang2.IsoLang, true));
					
						if (bDictLang1MatchesLangFolder && !bDictLang2MatchesLangFolder)
						{
							hSearchInLang = (vbLastEntryWasRtf ? 1 : 2);
							bChoiceIsOk = vbLastEntryWasRtf; // do not search in bilingual eintrag
						}
						else if (bDictLang2MatchesLangFolder && !bDictLang1MatchesLangFolder)
						{
							hSearchInLang = (vbLastEntryWasRtf ? 2 : 1);
							bChoiceIsOk = (!vbLastEntryWasRtf);
						}
					}

					// A choice that is not OK skips every source except vocabulary files, which
					// are instead searched in the language chosen above.
					if (!(eDDT == cDicts.nDataType.VF || bChoiceIsOk))
					{
						continue;
					}

					cDictSearchResults pSearchResults = null;
					switch (eDDT)
					{
						case cDicts.nDataType.Xml:
							pSearchResults = SearchDictXml(sIndexPth, eDDT, vsSearch, mSession.mWinOpt.mDictOpt.mbCapitals, mIndex);
							break;
						case cDicts.nDataType.EDict:
							pSearchResults = SearchEDict(pEDict, vsSearch, mSession.mWinOpt.mDictOpt.mbCapitals);
							break;
						case cDicts.nDataType.Sgml:
						case cDicts.nDataType.Lfg:
							pSearchResults = SearchDict(sDiry, sDictFile, eDDT, vsSearch, mSession.mWinOpt.mDictOpt.mbCapitals);
							break;
						case cDicts.nDataType.VF:
							pSearchResults = SearchVF(pDictIndex.msIndexPth, vsSearch, mSession.mWinOpt.mDictOpt.mbCapitals, mIndex, hSearchInLang);
							break;
						default:
							gM.UnexpectedCase("");
							pSearchResults = null;
							break;
					}
					if (pSearchResults != null && pSearchResults.HasResult)
					{
						foreach (cDictSearchResult pSearchResult in pSearchResults.Results)
						{
							if (pSearchResult.mbPreciseMatch || pSearchResult.mbRoughMatch || mSession.mWinOpt.mDictOpt.mbApprox)
							{
								// Without an index the languages are passed explicitly; with one,
								// the index supplies them.
								if (pDictIndex == null)
								{
									pResult.mSearchResults.Add(mResults.ToStringArray(pSearchResult, sDictFile, sDictFileAbbrev, sDiry, eDDT, sDictPth, pEDict, pLang1, pLang2, pDict));
								}
								else
								{
									pResult.mSearchResults.Add(mResults.ToStringArray(pSearchResult, sDictFile, sDictFileAbbrev, sDiry, eDDT, sDictPth, pEDict, pDictIndex, pDict));
								}
							}
						}
					}
				}

				// Usage counter that stops at its maximum instead of wrapping.
				mSession.mUser.miDictSearch = gV.IncrWithoutOverflow(mSession.mUser.miDictSearch);
				mbHasSearched = true;
				pResult.DefaultSearchResult = mResults.FirstItemIndex();
				gM.OS.CursorSetDefault();

				pResult.Type = cSearchResult.nType.OK;
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
				gM.OS.CursorSetDefault();
				pResult.Type = cSearchResult.nType.Error;
			}
			return pResult;
		}

		/// <summary>
		/// Prefers the installed directory when the file is there and otherwise returns the common
		/// directory, whether or not the file exists in it.
		/// </summary>
		private string FindDiry(string vsFile)
		{
			if (gIO.FileExists(msDiryInstalledDataDic, vsFile)) return msDiryInstalledDataDic;
			return msDiryCommonDataDic;
		}

		public cDictResult DictResult(int vjIResult)
		{
			// Out-of-range indices, including -1 from DefaultSearchResult, yield null.
			if (vjIResult >= 0 && vjIResult < mResults.Count) { return mResults.mDictResults[vjIResult]; }
			return null;
		}

		/// <summary>
		/// Wraps the reader-based overload. It returns null only when opening the file or closing
		/// the reader throws, because the inner overload catches its own errors and returns a
		/// collection.
		/// </summary>
		private static cDictSearchResults SearchDict(string vsDictDiry, string vsDictFile, cDicts.nDataType veDDT, string vsSearch, bool vbCaseSensitive)
		{
			cDictSearchResults pResults = null;
			try
			{
				var pDictReader = gM.Data.CreateChunkReader(gIO.PthCombine(vsDictDiry, vsDictFile));

				pResults = SearchDict(vsDictDiry, vsDictFile, veDDT, vsSearch, vbCaseSensitive, pDictReader);
				
				cData.SecureClose(pDictReader); // do not close it before, because data keep references to it
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}

			return pResults;
		}

		/// <summary>
		/// A blank or whitespace-only search returns an empty collection. Sgml entries are
		/// delimited by entry tags with lemma tags inside; Lfg uses DE and FG tags. The search
		/// yields at most one hit, whose text is stored with abbreviations removed.
		/// </summary>
		internal static cDictSearchResults SearchDict(string vsDictDiry, string vsDictFile, cDicts.nDataType veDDT, string vsSearch, bool vbCaseSensitive, cChunkReader vCrdDict)
		{
			var pResults = new cDictSearchResults();
			if (string.IsNullOrEmpty(vsSearch.Trim())) { return pResults; }

			try
			{
				cDictSearch pDictSearch = null;
				var lDictLength = vCrdDict.BaseStreamLength;

				switch (veDDT)
				{
					case cDicts.nDataType.Sgml:
						pDictSearch = new cDictSearch(vsDictFile, veDDT, lDictLength, "<entry>", "</entry>", "<lemma", "</lemma");
						break;
					case cDicts.nDataType.Lfg:
						pDictSearch = new cDictSearch(vsDictFile, veDDT, lDictLength, "<DE ", "</DE>", "<FG", "</FG");
						break;
					default:
						// Unknown data types get empty delimiters after being reported, so the
						// search still runs but has no tags to match.
						pDictSearch = new cDictSearch(vsDictFile, veDDT, lDictLength, "", "", "", "");
						gM.UnexpectedCase("");
						break;
				}

				var pResult = pDictSearch.Search(vbCaseSensitive, vsSearch, vCrdDict);

				var sText = cDictEntrySgml.NoAbbreviations(pResult.msText);
				// Bilinguale oder monolinguale Bedeutungswörterbücher
				pResults.Add(new cDictSearchResult(pResult.msLemma, pResult.mbIsPreciseMatch, pResult.mbCaseInsensitiveMatch, 1, pResult.mlPos, -1, sText));
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}

			return pResults;
		}

		/// <summary>
		/// viSearchInLang 0 searches both languages and 1 or 2 only that one. Hits from both passes
		/// accumulate in the same collection, language 1 first.
		/// </summary>
		private static cDictSearchResults SearchVF(string vsVocIndexPth, string vsSearch, bool vbCaseSensitive, cIndex vIndex, int viSearchInLang)
		{
			var pResults = new cDictSearchResults();
			try
			{
				if (string.IsNullOrEmpty(vsSearch.Trim())) { return pResults; }

				for (int hLang = 1; hLang <= 2; hLang++)
				{
					if (hLang == viSearchInLang || viSearchInLang == 0)
					{
						vIndex.FindEntry(vsVocIndexPth, hLang, vsSearch, vbCaseSensitive, pResults);
					}
				}
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}
			return pResults;
		}

		/// <summary>
		/// Unlike SearchVF, xml indices are always searched in both languages.
		/// </summary>
		private static cDictSearchResults SearchDictXml(string vsIndexPth, cDicts.nDataType veDDT, string vsSearch, bool vbCaseSensitive, cIndex vIndex)
		{
			var pResults = new cDictSearchResults();
			try
			{
				if (string.IsNullOrEmpty(vsSearch.Trim())) { return pResults; }

				for (short hLang = 1; hLang <= 2; hLang++)
				{
					vIndex.FindEntry(vsIndexPth, hLang, vsSearch, vbCaseSensitive, pResults);
				}
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}
			return pResults;
		}

		private static cDictSearchResults SearchEDict(cEDict vEDict, string vsSearch, bool vbCaseSensitive)
		{
			var pResults = new cDictSearchResults();
			try
			{
				if (string.IsNullOrEmpty(vsSearch.Trim())) { return pResults; }

				// Requests a token list and partial matches from the electronic dictionary lookup.
				bool bMakeTokenList = true;
				bool bPartialMatches = true;
				pResults = cEDicts.FindEntry(vEDict, vsSearch, false, bMakeTokenList, bPartialMatches);
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}

			return pResults;
		}

		/// <summary>
		/// Returns null when there is no current result, when the index is past mScrolls.Count,
		/// when the item is not a scroll line, or when its key is empty. Only a usable selection
		/// increments the scroll counter.
		/// </summary>
		public cDictScroll LstScroll_SelectedIndexChanged(int vjIndex, object vobjSelectedItem)
		{
			if (mCurResult == null || vjIndex > mScrolls.Count) { return null; }

			cDictScroll pDictScroll = null;
			try
			{
				// A wrong item type throws and is turned into null; a null item casts to null and
				// is rejected by the following check.
				pDictScroll = (cDictScroll)vobjSelectedItem;
			}
			catch
			{
				return null;
			}

			if (pDictScroll == null || string.IsNullOrEmpty(pDictScroll.msKEY)) { return null; }

			mSession.mUser.miDictScroll = gV.IncrWithoutOverflow(mSession.mUser.miDictScroll);
			return pDictScroll;
		}

		/// <summary>
		/// Makes vDictResult the current result, loads its tagged text by data type, renders it
		/// into the controls and snapshots the choice. The abbreviations path is set only when no
		/// scroll line is shown. An unknown type returns null before SetChoice, leaving the
		/// previous choice in place.
		/// </summary>
		public cShowEntryResult ShowEntry2(cDictResult vDictResult, cDictScroll vDictScroll, cDictEntryRenderer.cControl vControl1, cDictEntryRenderer.cControl vControl2)
		{
			bool bIsBilingual = false;
			string sAbbrevsPth = "";
			string sCaption = "";

			mCurResult = vDictResult;
			switch (vDictResult.meDataType)
			{
				case cDicts.nDataType.VF:
					RtfFormatVoc(vDictResult, vDictScroll); // tagged voc to mLastTaggedText
					ShowVFEntry(1, vControl1);
					ShowVFEntry(2, vControl2);
					bIsBilingual = true;
					if (vDictScroll == null)
					{
						sAbbrevsPth = vDictResult.DictPth;
					}
					// A scroll line refers to its own vocabulary entry, so its ID replaces that of
					// the search result.
					int iID = (vDictScroll == null ? vDictResult.miVocID : vDictScroll.miVocID);
					var pVoc = (mVFTemp == null ? null : mVFTemp.VocOfID(iID));
					int iSort = (pVoc == null ? 0 : pVoc.BaseSort1);
					string sId;
					// The caption prefers the base sort number. For example, an entry with base
					// sort 0 and ID 57 gets an ID-based caption built from mUI.msIdCaptDot and 57,
					// after reporting the unexpected case.
					if (iSort > 0)
					{
						sId = " (" + gV.Tx("~1 ~2", mUI.msBaseSortCaptDot, gV.CultStr(iSort, true)) + ")";
					}
					else
					{
						gM.UnexpectedCase("");
						sId = " (" + gV.Tx("~1 ~2", mUI.msIdCaptDot, gV.CultStr(iID, true)) + ")";
					}
					sCaption = sId;
					break;

				case cDicts.nDataType.Xml:
					// Replaces the entry that ShowXmlEntry, ShowChoice2 and EnterToVocChoice work
					// on.
					mEntryXml = RtfFormatDictXml(vDictResult, vDictScroll);
					ShowXmlEntry(vControl1);
					if (vDictScroll == null)
					{
						sAbbrevsPth = DictAbbrevsPth(vDictResult.msAbbrevFile);
					}
					break;

				case cDicts.nDataType.Sgml:
				case cDicts.nDataType.Lfg:
					RtfFormatDict(vDictResult, vDictScroll);
					ShowSgmlEntry(vControl1);
					if (vDictScroll == null)
					{
						sAbbrevsPth = DictAbbrevsPth(vDictResult.msAbbrevFile);
					}
					break;

				case cDicts.nDataType.EDict:
					mEntryXml = RtfFormatDictXml(vDictResult, vDictScroll);
					ShowXmlEntry(vControl1);
					if (vDictScroll == null)
					{
						sAbbrevsPth = "";
					}
					break;

				default:
					gM.UnexpectedCase("");
					return null;
			}

			SetChoice(vDictResult, vDictScroll);
			bool bIsFromVF = (vDictResult.meDataType == cDicts.nDataType.VF);
			var sEntryTitle = vDictResult.msCaption + sCaption + ":";
			return new cShowEntryResult(bIsFromVF, bIsBilingual, sAbbrevsPth, sEntryTitle);
		}

		/// <summary>
		/// viPart is 1 or 2 and picks both the tagged text and the media symbol list at viPart - 1;
		/// the renderer is disposed once it has written to the control.
		/// </summary>
		private void ShowVFEntry(int viPart, cDictEntryRenderer.cControl vControl)
		{
			var pRenderer = new cDictEntryVFRenderer(mVFTemp, msLastTaggedText[viPart], viPart, mMedSymbols[viPart - 1], RtfFontSize, mSession.mWinOpt.mDictOpt.mbMedSymbol, mSession.mColors);
			pRenderer.ToControl(vControl);
			pRenderer.Dispose();
		}

		private void ShowXmlEntry(cDictEntryRenderer.cControl vControl)
		{
			// Renders nothing when no xml entry has been built yet.
			if (mEntryXml == null) { return; }
			var pRenderer = new cDictEntryXmlRenderer(mEntryXml, RtfFontSize);
			pRenderer.ToControl(vControl);
			pRenderer.Dispose();
		}

		private void ShowSgmlEntry(cDictEntryRenderer.cControl vControl)
		{
			// Sgml and Lfg entries render only part 1, using the main and special-character size
			// pair from CalcRtfFontSize.
			var pRenderer = new cDictEntrySgmlRenderer(msLastTaggedText[1], meLastTextDataType, CalcRtfFontSize());
			pRenderer.ToControl(vControl);
			pRenderer.Dispose();
		}

		/// <summary>
		/// Re-renders the last shown entry, for example after display options change. For
		/// vocabulary entries the file is reopened first, since OK2 may have released it and
		/// VFTempOpen returns at once when that path is already loaded.
		/// </summary>
		public void RefreshEntry(cDictEntryRenderer.cControl vControl1, cDictEntryRenderer.cControl vControl2)
		{
			switch (meLastTextDataType)
			{
				case cDicts.nDataType.VF:
					VFTempOpen(msLastTextVFPth);
					ShowVFEntry(1, vControl1);
					ShowVFEntry(2, vControl2);
					break;
				case cDicts.nDataType.Sgml:
				case cDicts.nDataType.Lfg:
					mMedSymbols[0].Clear();
					mMedSymbols[1].Clear();
					ShowSgmlEntry(vControl1);
					break;
				case cDicts.nDataType.Xml:
				case cDicts.nDataType.EDict:
					mMedSymbols[0].Clear();
					mMedSymbols[1].Clear();
					ShowXmlEntry(vControl1);
					break;
				case cDicts.nDataType.None:
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
		}

		private string DictAbbrevsPth(string vsDictAbbrevsFile)
		{
			// A dictionary without an abbreviations file gives an empty path instead of a
			// directory path.
			if (string.IsNullOrEmpty(vsDictAbbrevsFile)) { return ""; }
			return gIO.PthCombine(FindDiry(vsDictAbbrevsFile), vsDictAbbrevsFile);
		}

		/// <summary>
		/// Uses the shared temporary file; when loading fails, mVFTemp is null and the result is an
		/// empty string.
		/// </summary>
		public string ReadAbbrevsFromVF(string vsVFPth)
		{
			VFTempOpen(vsVFPth);
			if (mVFTemp != null) { return mVFTemp.Abbrevs.ToTable(); }
			return "";
		}

		/// <summary>
		/// The tagged text is taken from the scroll line when one is given, otherwise from the
		/// result.
		/// </summary>
		private void SetChoice(cDictResult vDictResult, cDictScroll vDictScroll = null)
		{
			msChoiceDictPth = vDictResult.DictPth;
			meChoiceDataType = vDictResult.meDataType;
			mChoiceVocLang1 = vDictResult.mVocLang1;
			mChoiceVocLang2 = vDictResult.mVocLang2;
			mhChoiceVocCharSet0 = vDictResult.mhVocCharSet[0];
			msChoiceSgml = (vDictScroll == null ? vDictResult.msSgml : vDictScroll.msSgml);
		}

		/// <summary>
		/// Clears the previous choice and returns null when the snapshot holds no entry. Otherwise
		/// it parses the entry for its data type; Xml and EDict entries were already parsed by
		/// RtfFormatDictXml. It then sets the choice languages that EnterToVocChoice reuses and
		/// builds the checked list with the derived options.
		/// </summary>
		public cChoice ShowChoice2(cStys vStysSearch)
		{
			mEntrySgml.Clear();
			mChoiceLang[1] = null;
			mChoiceLang[2] = null;

			if (IsChoiceEmpty) { return null; }
			cCheckedList<string> pLines;

			switch (meChoiceDataType)
			{
				case cDicts.nDataType.Sgml:
					mEntrySgml.GetFromSgml(msChoiceDictPth, msChoiceSgml, meChoiceDataType);
					break;

				case cDicts.nDataType.Lfg:
					mEntrySgml.GetFromLfg(msChoiceDictPth, msChoiceSgml);
					break;

				case cDicts.nDataType.VF:
					// The temporary file's common styles take precedence, and the caller's styles
					// are used only when no file is loaded.
					var pStysSearch = (mVFTemp == null ? null : mVFTemp.StysCommon);
					if (pStysSearch == null)
					{
						pStysSearch = vStysSearch;
					}
					mEntryVF.GetFromVEntry(msLastTaggedText, pStysSearch);
					break;

				case cDicts.nDataType.Xml:
					break;

				case cDicts.nDataType.EDict:
					break;

				default:
					gM.UnexpectedCase("");
					break;
			}

			mChoiceLang[1] = mChoiceVocLang1;
			mChoiceLang[2] = mChoiceVocLang2;
			mDictOpt.FromWinOpt(mChoiceLang[1], mChoiceLang[2], mSession.mWinOpt.mDictOpt);

			pLines = null;
			switch (meChoiceDataType)
			{
				case cDicts.nDataType.Lfg:
				case cDicts.nDataType.Sgml:
					pLines = mEntrySgml.ToCheckedList(mDictOpt);
					break;
				case cDicts.nDataType.VF:
					pLines = mEntryVF.ToCheckedList(mDictOpt);
					break;
				case cDicts.nDataType.Xml:
				case cDicts.nDataType.EDict:
					pLines = mEntryXml.ToCheckedList(mDictOpt);
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}

			return new cChoice(mhChoiceVocCharSet0, pLines);
		}

		private bool IsChoiceEmpty
		{
			get
			{
				// Data types not listed here count as not empty.
				switch (meChoiceDataType)
				{
					case cDicts.nDataType.Sgml:
					case cDicts.nDataType.Lfg:
						return string.IsNullOrEmpty(msChoiceSgml);
					case cDicts.nDataType.VF:
						return (string.IsNullOrEmpty(msLastTaggedText[1]) && string.IsNullOrEmpty(msLastTaggedText[2]));
					case cDicts.nDataType.Xml:
					case cDicts.nDataType.EDict:
						gM.AssertFalse(mEntryXml == null);
						return (mEntryXml == null);
				}
				return false;
			}
		}

		/// <summary>
		/// Hint: If the user starts a new search and vsIndexPth is old too, we simply adopt the index file without asking. The user can return back to the choice list, if
		/// 	   it had been the wrong index.
		/// </summary>
		private cDictIndex IndexPth(string vsDictDiry, string vsDictFolder, string vsDictFile, string vsDictName, cDicts.nDataType veDDT)
		{
			var sDictPth = gIO.PthCombine(vsDictDiry, vsDictFile);

			if (mDictIndices.Count > 0)
			{
				foreach (cDictIndex pDictIndex in mDictIndices)
				{
					if (pDictIndex.msDictName == vsDictName
						&& pDictIndex.msFolder == vsDictFolder
						&& pDictIndex.msDictPth == sDictPth)
					{
						if (gIO.FileExists(pDictIndex.msIndexPth) && pDictIndex.mtDictFileDate == gIO.SecureFileDateTime(sDictPth))
						{
							return pDictIndex;
						}

						// file or date outdated, remove from cache
						mDictIndices.Remove(pDictIndex);
						// Leaving the loop right after Remove is required, because a List cannot
						// be modified while a foreach enumerates it.
						break;
					}
				}
			}

			var pDictIndexNew = new cDictIndex();
			var bPrivateIndex = (cFile.LocationOfPrefix(vsDictName).meLocation == cFile.nLocation.Personal);
			pDictIndexNew.mbIsPrivate = bPrivateIndex;
			pDictIndexNew.msFolder = mDictFolder.Caption;
			pDictIndexNew.msDictName = vsDictName;
			pDictIndexNew.msDictPth = sDictPth;
			pDictIndexNew.mtDictFileDate = gIO.SecureFileDateTime(sDictPth);

			switch (veDDT)
			{
				case cDicts.nDataType.VF:
					// The VF case needs mVFTemp loaded, because IndexPthCallIndexCreate builds
					// from that file rather than from the path.
					VFTempOpen(sDictPth);
					break;
				case cDicts.nDataType.Xml:
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			
			var eResult = cIndex.nIndexCreateResult.OK;
			while (true)
			{
				bool bOverwrite = false;
				eResult = IndexPthCallIndexCreate(sDictPth, vsDictName, bPrivateIndex, bOverwrite, pDictIndexNew, veDDT);
				if (eResult == cIndex.nIndexCreateResult.IndexOutdated || eResult == cIndex.nIndexCreateResult.HigherVersion)
				{
					if (eResult != cIndex.nIndexCreateResult.CancelByUser)
					{
						if (!msUseOldIndex.Contains("\0" + (pDictIndexNew.msIndexPth.ToUpperInvariant()) + "\0"))
						{
							bOverwrite = true;
							eResult = IndexPthCallIndexCreate(sDictPth, vsDictName, bPrivateIndex, bOverwrite, pDictIndexNew, veDDT);
						}
					}
				}

				// Example: a shared index failing with an error sets bPrivateIndex, and the second
				// pass then ends the loop whatever its result.
				if (eResult == cIndex.nIndexCreateResult.OK || bPrivateIndex || eResult == cIndex.nIndexCreateResult.CancelByUser) { break; }
				bPrivateIndex = true;
			}

			// Only a successful build is cached and returned; a cancel or failure returns null,
			// which CmdSearch reports as inaccessible.
			if (eResult == cIndex.nIndexCreateResult.OK)
			{
				mDictIndices.Add(pDictIndexNew);
				return pDictIndexNew;
			}
			return null;
		}

		private cIndex.nIndexCreateResult IndexPthCallIndexCreate(string vsDictPth, string vsDictName, bool vbPrivateIndex, bool vbOverwrite, cDictIndex vDictIndex, cDicts.nDataType veDDT)
		{
			var eResult = cIndex.nIndexCreateResult.OK;

			switch (veDDT)
			{
				case cDicts.nDataType.VF:
					// mIndex both builds the index and later answers FindEntry searches on it;
					// progress is shown through the session's background-worker window.
					eResult = mIndex.CreateFromVF(mSession, mVFTemp, vsDictName, vbPrivateIndex, true, vbOverwrite, vDictIndex, new cSession.ShowBgw(mSession.W.ShowWBackgroundWorker));
					break;
				case cDicts.nDataType.Xml:
					eResult = mIndex.CreateFromXml(mSession, vsDictPth, vsDictName, vbPrivateIndex, true, vbOverwrite, mDicts, vDictIndex, new cSession.ShowBgw(mSession.W.ShowWBackgroundWorker));
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}

			return eResult;
		}

		/// <summary>
		/// When the path matches the calling act, that act's loaded file is shared instead of
		/// loaded twice. The same path already loaded, compared case-insensitively, is kept. Any
		/// other file is disposed and replaced, and a load failure leaves mVFTemp null.
		/// </summary>
		private void VFTempOpen(string vsPth)
		{
			try
			{
				if (mCall_Act != null && mCall_Act.IsSamePthAs(vsPth))
				{
					mVFTemp = mCall_Act.mVF;
					msVFTempPth = mCall_Act.Pth;
					return;
				}
				if (mVFTemp != null && gV.StrHasContent(msVFTempPth))
				{
					if (vsPth.ToUpper() == msVFTempPth.ToUpper())
					{
						return;
					}
					VFTempDispose();
				}

				mVFTemp = gM.Data.CreateVF();
				mVFTemp.Load(vsPth, false, false, mSession.mUser, mUI);
				msVFTempPth = vsPth;
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
				VFTempDispose();
			}
		}

		/// <summary>
		/// The path is cleared first so that even an early return leaves no stale path. The calling
		/// act's file is only detached, never disposed, and exceptions during disposal are
		/// swallowed.
		/// </summary>
		private void VFTempDispose()
		{
			try
			{
				msVFTempPth = "";
				if (mVFTemp == null) { return; }
				if (mCall_Act == null || mVFTemp != mCall_Act.mVF)
				{
					mVFTemp.Dispose();
				}
				mVFTemp = null;
			}
			catch
			{ }
		}

		/// <summary>
		/// Builds the checked list of sources for a newly chosen language folder; an item is
		/// checked when it is in msFileSearch. The user's saved selection for the folder decides
		/// checks when present, otherwise language matching does. Items named in the ordering list
		/// come first in that order, followed by the rest in sorted order.
		/// </summary>
		public cCheckedList<string> LangFolderChanged(cLanguage vLangFolder)
		{
			msLastTaggedText[1] = "";
			msLastTaggedText[2] = "";
			meLastTextDataType = cDicts.nDataType.None;
			// Clearing the stored directory of the current result forces it to be resolved again
			// under the new folder.
			if (mCurResult != null) { mCurResult.msDiry = ""; }
			mDicts.SetPrefs();
			mDictFolder = vLangFolder;
			var pDictOLang1 = mSession.mWinOpt.mDict.mFileSelect.FileListOfFolder(mDictFolder.Caption);
			var pDictOLang2 = new cWinOptDictFileList(null);
			switch (gM.mAccess.Publisher)
			{
				case gM.nPublisher.LKG:
					if (mDictFolder.HasValidIsoLang)
					{
						if (mDictFolder.IsoLang.IsEnglish)
						{
							pDictOLang2 = new cWinOptDictFileList(new string[] {
								"\u00A0Grund- und Aufbauwortschatz",
								"\u00A0Grundwortschatz 2015", "\u00A0Grundwortschatz 2012", "\u00A0Grundwortschatz 2009", "\u00A0Grundwortschatz",
								"\u00A0Aufbauwortschatz 2015", "\u00A0Aufbauwortschatz 2012",
								"\u00A0Business English", "\u00A0Business thematisch", "\u00A0Business situativ" });
						}
						else if (mDictFolder.IsoLang.IsFrench || mDictFolder.IsoLang.IsItalian || mDictFolder.IsoLang.IsLatin || mDictFolder.IsoLang.IsSpanish)
						{
							pDictOLang2 = new cWinOptDictFileList(new string[] {
								"\u00A0Grund- und Aufbauwortschatz",
								"\u00A0Grundwortschatz 2015", "\u00A0Grundwortschatz 2012", "\u00A0Grundwortschatz 2009", "\u00A0Grundwortschatz",
								"\u00A0Aufbauwortschatz 2015", "\u00A0Aufbauwortschatz 2012" });
						}
					}
					break;

				case gM.nPublisher.BrVR: break;
				case gM.nPublisher.VR: break;
				default:
					gM.UnexpectedCase("");
					break;
			}

			// The user's saved sort list replaces the publisher default order whenever it is not
			// empty.
			var pDictList = mSession.mWinOpt.mDict.mFileSort.FileListOfFolder(mDictFolder.Caption);
			if (!pDictList.IsEmpty)
			{
				pDictOLang2 = pDictList;
			}
			
			string[] vsFileExt = new string[] { ".sgml", ".lfg", ".xml" };
			cFile.nLocation[] vFileLoc = new cFile.nLocation[] { cFile.nLocation.Installed, cFile.nLocation.Common };

			var msFileSelect = new List<string>();
			var msFileSearch = new List<string>();
			mbDictInstalled = false;

			// Every extension is scanned in both the installed and the common directory, so a
			// dictionary found in both locations is listed only once from the installed one.
			for (int h = 0; h <= 2; h++)
			{
				for (int i2 = 0; i2 <= 1; i2++)
				{
					var eLocation = vFileLoc[i2];
					var sFiles = (eLocation == cFile.nLocation.Installed ? gIO.SecureGetFiles(msDiryInstalledDataDic, "*" + vsFileExt[h], false) : gIO.SecureGetFiles(msDiryCommonDataDic, "*" + vsFileExt[h], false));
					if (sFiles != null)
					{
						foreach (string s3 in sFiles)
						{
							var sFile = gIO.FileOf(s3);
							if (eLocation == cFile.nLocation.Common && gIO.FileExists(msDiryInstalledDataDic, sFile))
							{
								/* this dict is already installed for all users, and can be removed from common folder */
								continue;
							}
							mbDictInstalled = true;
							// With a demo suffix S, a file named abcS.sgml is skipped when
							// abc.sgml exists in either data directory.
							string sDemoSuffix = gM.mInstallInfo.DicFileDemoSuffix + vsFileExt[h];
							if (gV.StrEndsWithT(sFile, sDemoSuffix))
							{
								string sEvalFile = gIO.NoExtension(sFile, sDemoSuffix) + vsFileExt[h];
								if (gIO.FileExists(msDiryInstalledDataDic, sEvalFile) || gIO.FileExists(msDiryCommonDataDic, sEvalFile))
								{
									/* full version of demo file is already installed */
									continue;
								}
							}
							
							cDict pDict = mDicts.DictOfFileName(sFile);
							if (pDict != null)
							{
								pDict.meFoundInLocation = eLocation;

								// A folder with an empty caption accepts every dictionary;
								// otherwise either dictionary language must match the folder
								// language, or the demo-folder rule must apply.
								bool bAcceptDictLang2 = string.IsNullOrEmpty(mDictFolder.Caption);
								var bAcceptDictLang1 = false;

								if (mDictFolder.HasValidIsoLang && pDict.mLang1.IsoLang.IsEqual(mDictFolder.IsoLang, true)) // monolingual dict
								{
									bAcceptDictLang1 = true;
								}
								else if (mDictFolder.HasValidIsoLang && pDict.mLang2.IsoLang.IsEqual(mDictFolder.IsoLang, true)) // bilingual dict
								{
									bAcceptDictLang1 = true;
								}
								else if (gM.mAccess.ListAllDictsInDemoFolder && mDictFolder.Caption == mUI.msDemoFolder)
								{
									bAcceptDictLang1 = true;
								}
								else
								{
									bAcceptDictLang1 = false;
								}

								if (bAcceptDictLang2 || bAcceptDictLang1)
								{
									// Dictionary names get a plain space prefix and vocabulary
									// files a no-break space; CmdSearch strips that one character
									// again.
									msFileSelect.Add(" " + pDict.msName);
									if (pDictOLang1.IsEmpty)
									{
										// Without a saved selection, only language-matched
										// dictionaries are checked, so an empty caption lists
										// everything but checks nothing at this point.
										if (bAcceptDictLang1)
										{
											msFileSearch.Add(" " + pDict.msName);
										}
									}
									else
									{
										if (pDictOLang1.Contains(pDict.msName))
										{
											msFileSearch.Add(" " + pDict.msName);
										}
									}
								}
							}
						}
					}
				}
			}

			foreach (cEDict pEDict in cEDicts.EDicts)
			{
				if (pEDict == null) { gM.UnexpectedCase(""); continue; }
				if (!gV.StrHasContent(mDictFolder.Caption) || pEDict.HasIsoLang(mDictFolder.IsoLang)
					|| (gM.mAccess.ListAllDictsInDemoFolder && mDictFolder.Caption == mUI.msDemoFolder))
				{
					var sDictName = pEDict.ShortTitle;
					// An electronic dictionary whose short title equals an already listed
					// dictionary name is not added twice.
					if (!msFileSelect.Contains(" " + sDictName))
					{
						msFileSelect.Add(" " + sDictName);

						if (pDictOLang1.IsEmpty)
						{
							if (pEDict.HasIsoLang(mDictFolder.IsoLang) || (gM.mAccess.ListAllDictsInDemoFolder && mDictFolder.Caption == mUI.msDemoFolder))
							{
								msFileSearch.Add(" " + sDictName);
							}
						}
						else
						{
							if (pDictOLang1.Contains(sDictName))
							{
								msFileSearch.Add(" " + sDictName);
							}
						}
					}
				}
			}

			// With no folder caption, no saved selection and nothing checked, every listed source
			// becomes checked.
			if (msFileSearch.Count == 0 && pDictOLang1.IsEmpty && string.IsNullOrEmpty(mDictFolder.Caption))
			{
				msFileSearch = new List<string>(msFileSelect);
			}

			// Publisher default names are put in front of the search list only; they show up
			// checked only if the select list also contains them.
			if (pDictOLang1.IsEmpty)
			{
				switch (gM.mAccess.Publisher)
				{
					case gM.nPublisher.LKG:
						{
							if (mDictFolder.HasValidIsoLang) 
							{
								if (mDictFolder.IsoLang.IsEnglish || mDictFolder.IsoLang.IsFrench || mDictFolder.IsoLang.IsItalian || mDictFolder.IsoLang.IsLatin || mDictFolder.IsoLang.IsSpanish) // wörterbücher ohne Deutsch
								{
									// add the languages which are not in either data dirs
									var s3Search = new List<string>();
									s3Search.Add("\u00A0Grund- und Aufbauwortschatz");
									s3Search.Add("\u00A0Grundwortschatz 2015");
									s3Search.Add("\u00A0Grundwortschatz 2012");
									s3Search.Add("\u00A0Grundwortschatz 2009");
									s3Search.Add("\u00A0Grundwortschatz");
									s3Search.Add("\u00A0Aufbauwortschatz 2015");
									s3Search.Add("\u00A0Aufbauwortschatz 2012");
									if (mDictFolder.IsoLang.IsEnglish)
									{
										s3Search.Add("\u00A0Business English");
										s3Search.Add("\u00A0Business thematisch");
										s3Search.Add("\u00A0Business situativ");
									}
									msFileSearch.InsertRange(0, s3Search);
								}
							}
						}
						break;
					case gM.nPublisher.BrVR:
					case gM.nPublisher.VR:
						if (mDictFolder.HasValidIsoLang)
						{
							if (mDictFolder.IsoLang.IsOldGreek)
							{
								msFileSearch.Insert(0, "\u00A0Rehkopf");
							}		
							else if (mDictFolder.IsoLang.IsOldHebrew)
							{
								msFileSearch.Insert(0, "\u00A0Stähli");
							}		
							else if (mDictFolder.IsoLang.IsLatin)
							{
								msFileSearch.Insert(0, "\u00A0Compendium Vocabulorum");
							}		
						}
						break;
					default:
						gM.UnexpectedCase("");
						break;
				}
			}

			// Vocabulary files are offered only inside a named folder. The common location is
			// skipped when its directory equals the others, which avoids listing the same files
			// twice.
			if (gV.StrHasContent(mDictFolder.Caption))
			{
				// add available V+dat files
				foreach (cFile.nLocation eLocation in cFile.meLOCATIONS)
				{
					if (eLocation == cFile.nLocation.Common && !gM.mInstallInfo.DirysDiffer(cFile.nFolder.Voc)) { continue; }
					var sDiry = gM.mInstallInfo.Diry(eLocation, cFile.nFolder.Voc, mSession.mUser);
					if (string.IsNullOrEmpty(sDiry)) { continue; }
					sDiry = gIO.DiryCombine(sDiry, mDictFolder.Caption);
					var sFiles = gIO.SecureGetFiles(sDiry, gM.WithSuffixVTCur("*"), false);
					if (sFiles != null)
					{
						foreach (string sFile in sFiles)
						{
							var sDictName = gM.NoSuffixVTCur(gIO.FileOf(sFile));
							msFileSelect.Add("\u00A0" + cFile.Prefix(eLocation) + sDictName);
							// Vocabulary files are checked only when the saved selection names
							// them with their location prefix, so without a saved selection they
							// start unchecked.
							if (pDictOLang1.Contains(cFile.Prefix(eLocation) + sDictName))
							{
								msFileSearch.Add("\u00A0" + cFile.Prefix(eLocation) + sDictName);
							}
						}
					}
				}
			}

			var pLstFileSelect = new cCheckedList<string>(-1);

			if (!pDictOLang2.IsEmpty)
			{
				foreach (string sDictO in pDictOLang2.msFile)
				{
					if (string.IsNullOrEmpty(sDictO)) { continue; }
					if (msFileSelect.Contains(sDictO))
					{
						pLstFileSelect.AddItem(sDictO, msFileSearch.Contains(sDictO));
						// Removing the placed item keeps it out of the sorted tail, so every
						// source appears exactly once.
						msFileSelect.Remove(sDictO);
					}
				}
			}

			// List<string>.Sort uses the default culture-sensitive string comparer.
			msFileSelect.Sort();

			foreach (string sDictName in msFileSelect)
			{
				if (gV.StrHasContent(sDictName)) { pLstFileSelect.AddItem(sDictName, msFileSearch.Contains(sDictName)); }
			}

			return pLstFileSelect;
		}

		/// <summary>
		/// Produces special characters only for a named folder whose language info has a non-empty
		/// set for the user's interface language, storing that info in slot 1; in every other case
		/// it returns null.
		/// </summary>
		public cSpecialCharResult CalcSpecialChars()
		{
			mLangInfoSpChar[1] = null;
			mLangInfoSpChar[2] = null;

			// Take vok. lang from corresponding language of dict. choice
			if (gV.StrHasContent(mDictFolder.Caption))
			{
				cLangInfo pLangInfo = gM.mLangInfos.LangInfo(mDictFolder.IsoLang, true);
				if (pLangInfo != null)
				{
					var hCharSet1 = pLangInfo.mhCharSet;
					var sCharSet1 = pLangInfo.SpecialChar(mSession.mUser.mUserInterfaceIsoLang);
					if (gV.StrHasContent(sCharSet1))
					{
						mLangInfoSpChar[1] = pLangInfo;
						return new cSpecialCharResult(sCharSet1, hCharSet1);
					}
				}
			}

			return null;
		}

		public cAct DefaultDestVFile
		{
			get
			{
				// The calling act is the default destination only if its file is writable, either
				// through the loaded file or directly on disk.
				if (mCall_Act == null)
				{
					return null;
				}
				if (!mCall_Act.mVF.HasWriteAccess)
				{
					if (!gIO.HasWriteAccess(mCall_Act.Pth))
					{
						return null;
					}
				}
				return mCall_Act;
			}
		}

		/// <summary>
		/// Returns null when no language folder is named. The calling act's path is excluded from
		/// the list, and the default index is the item whose path matches vSetToAct.
		/// </summary>
		public cAvailableDestVFilesResult AvailableDestVFiles(cAct vSetToAct)
		{
			string sLang = mDictFolder.Caption;
			if (string.IsNullOrEmpty(sLang)) { return null; }
			
			string sPthDontSearch = "";
			if (mCall_Act != null) { sPthDontSearch = mCall_Act.Pth; }

			var pVFileList = new cVFList(gM.mInstallInfo, gM.mLangInfos, mSession.mUser, mUI, gM.nVersion.V6, null, sLang, false, cVFList.nCaptionStyle.PrefixFile, sPthDontSearch);
			var pItems = pVFileList.ToVFileArray(sLang, false);
			pVFileList.Dispose();
			
			int jDefaultItem = -1;
			if (vSetToAct != null)
			{
				for (int j = 0; j < pItems.Length; j++)
				{
					if (vSetToAct.IsSamePthAs(pItems[j].msPth))
					{
						jDefaultItem = j;
						break;
					}
				}
			}

			return new cAvailableDestVFilesResult(pItems, jDefaultItem);
		}
		
		/// <summary>
		/// Plays media for the language parts in view order. If the current result's vocabulary
		/// language is 2, part 2 is tried first, so an entry with mhVocLang 2 plays from language 2
		/// before language 1. Empty symbol lists are skipped, and the first successful play returns
		/// true.
		/// </summary>
		public bool MedPlayFirst2()
		{
			if (mCurResult == null) { return false; }

			var hLangView = new int[3];
			hLangView[1] = 1;
			hLangView[2] = 2;
			if (mCurResult != null && mCurResult.mhVocLang == 2)
			{
				hLangView[1] = 2;
				hLangView[2] = 1;
			}

			for (var hViewPart = 1; hViewPart <= 2; hViewPart++)
			{
				int hLang = hLangView[hViewPart];
				if (mMedSymbols[hLang - 1].Count == 0) continue;
				if (mMedSymbols[hLang - 1].PlayFirst(mSession, mCurResult.mMediaSources[hLang]))
				{
					return true;
				}
			}
			return false;
		}

		public bool HasUserChanged { get { return mSession.mUser.Shortcut != msTextSourceUserSc; } }

		public string TextSourceHint
		{
			get
			{
				// The three hint sentences are joined with single spaces into one paragraph.
				var sBld = new StringBuilder();
				sBld.Append(mUI.Res(8078, "Hinweis: In dieses Textfeld können Sie einen fremdsprachigen oder deutschen Text einfügen, den Sie vorher z.B. aus einem Textdokument oder aus dem Internet in die Zwischenablage kopiert haben (Menü 'Bearbeiten / Kopieren')."));
				sBld.Append(" ").Append(mUI.Res(8079, "Anschließend können Sie per Doppelklick Wörter dieses Textes aus dem Wörterbuch heraussuchen, um unbekannte V+n{{keywords}} nachzuschlagen oder in Ihre V+datei zu übernehmen."));
				sBld.Append(" ").Append(mUI.Res(8080, "Verwenden Sie die Option 'Mehrzeiliges Suchfeld einblenden', um das Feld ein- und auszublenden."));
				return sBld.ToString();
			}
		}

		public void RtfText_MouseUp(int vjIndex, int viSelStart, int viSelLength)
		{
			// vjIndex 0 and 1 are the two text controls: symbols come from slot vjIndex and media
			// sources from language vjIndex + 1. Playback needs the media option to be 0, 1 or 2.
			if (vjIndex == 0 || vjIndex == 1)
			{
				if (mSession.mWinOpt.mDictOpt.mhMedPlay >= 0 && mSession.mWinOpt.mDictOpt.mhMedPlay < 3)
				{
					if (mCurResult != null)
					{
						mMedSymbols[vjIndex].PlaySelection(mSession, mCurResult.mMediaSources[vjIndex + 1], viSelStart, viSelLength);
					}
				}
			}
		}

		/// <summary>
		/// Reads the raw entry bytes from the dictionary file only once, when the cached text is
		/// empty and a positive length is known, and stores the text on the scroll line or the
		/// result. The text becomes part 1 of the last tagged text with part 2 empty, media symbols
		/// are cleared, and a new xml entry is built from it.
		/// </summary>
		private cDictEntryXml RtfFormatDictXml(cDictResult vDictResult, cDictScroll vDictScroll = null)
		{
			if (vDictScroll == null)
			{
				if (string.IsNullOrEmpty(vDictResult.msSgml) && vDictResult.miReadLength > 0) { vDictResult.msSgml = RtfFormatDictXmlGetContent(vDictResult.DictPth, vDictResult.mlReadPos, vDictResult.miReadLength, vDictResult.mDict); }
			}
			else
			{
				if (string.IsNullOrEmpty(vDictScroll.msSgml) && vDictScroll.miReadLength > 0) { vDictScroll.msSgml = RtfFormatDictXmlGetContent(vDictResult.DictPth, vDictScroll.mlReadPos, vDictScroll.miReadLength, vDictResult.mDict); }
			}

			var sContent = (vDictScroll == null ? vDictResult.msSgml : vDictScroll.msSgml);
			msLastTaggedText[1] = sContent;
			msLastTaggedText[2] = "";
			meLastTextDataType = vDictResult.meDataType;

			mMedSymbols[0].Clear();
			mMedSymbols[1].Clear();

			return new cDictEntryXml(sContent, vDictResult.meDataType, vDictResult.mEDict, vDictResult.mDict);
		}

		/// <summary>
		/// Reads viReadLength bytes from vlReadPos and decodes them with the dictionary's encoding.
		/// A short read is reported but still decoded, using only the bytes actually read.
		/// </summary>
		private static string RtfFormatDictXmlGetContent(string vsDictPth, long vlReadPos, int viReadLength, cDict vDict)
		{
			var pFileStr = new System.IO.FileStream(vsDictPth, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
			var arrBytes = new byte[viReadLength];
			pFileStr.Position = vlReadPos;
			int iBytesRead = pFileStr.Read(arrBytes, 0, viReadLength);
			if (iBytesRead != viReadLength)
			{
				gM.UnexpectedCase("");
			}

			gIO.SecureClose(pFileStr);
			return new string(vDict.Encoding.GetChars(arrBytes, 0, iBytesRead));
		}

		/// <summary>
		/// Sgml and Lfg text is already held by the result or scroll line, so only the shared
		/// fields are set and media symbols cleared.
		/// </summary>
		private void RtfFormatDict(cDictResult vDictResult, cDictScroll vDictScroll = null)
		{
			meLastTextDataType = vDictResult.meDataType;
			msLastTaggedText[1] = (vDictScroll == null ? vDictResult.msSgml : vDictScroll.msSgml);
			msLastTaggedText[2] = "";
			mMedSymbols[0].Clear();
			mMedSymbols[1].Clear();
		}

		private void RtfFormatVoc(cDictResult vDictResult, cDictScroll vDictScroll)
		{
			// A tagged string must not contain incomplete tags.
			// Complete tagged syntax is created in VoctablesToRTF.

			var iID = (vDictScroll == null ? vDictResult.miVocID : vDictScroll.miVocID);

			try
			{
				msLastTextVFPth = vDictResult.DictPth;
				meLastTextDataType = vDictResult.meDataType;
				VFTempOpen(vDictResult.DictPth);

				var pEntryVoc = mVFTemp.VocOfID(iID);
				// A missing entry puts the same marker plus message in both parts, so both panes
				// show the failure and the choice is not empty.
				if (pEntryVoc == null)
				{
					var sMsg = gV.Tx(mUI.Res(9984, "~1: V+eintrag ~2 ~3 nicht gefunden!"), vDictResult.DictPth, mUI.msIdCaptDot, gV.CultStr(iID, true));
					msLastTaggedText[1] = "<recordset not found>" + sMsg;
					msLastTaggedText[2] = "<recordset not found>" + sMsg;
				}
				else
				{
					msLastTaggedText[1] = pEntryVoc.VEntry1;
					msLastTaggedText[2] = pEntryVoc.VEntry2;
				}
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}
		}

		/// <summary>
		/// The option mhRtfFontSize indexes this table; msRTF_FONT_SIZE holds the same 14 sizes in
		/// the same order, separated by '#'.
		/// </summary>
		private static float[] mfRTF_FONT_SIZE = new float[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36 };
		public const string msRTF_FONT_SIZE = "8#9#10#11#12#14#16#18#20#22#24#26#28#36";

		private float RtfFontSize
		{
			get
			{
				// An out-of-range option index falls back to 12 points; for example, index 5 gives
				// 14.
				if (mSession.mWinOpt.mDictOpt.mhRtfFontSize >= 0 && mSession.mWinOpt.mDictOpt.mhRtfFontSize < uDict.mfRTF_FONT_SIZE.Length)
				{
					return uDict.mfRTF_FONT_SIZE[mSession.mWinOpt.mDictOpt.mhRtfFontSize];
				}
				return 12;
			}
		}

		public void ImgHint_Click()
		{
			mSession.mHelp.ShowHint(mSession, false);
		}
		
		public void CreateDestVF(uFileInfo.cResult vResult)
		{
			// Adopts the act created by the new-file dialog as destination and announces a
			// directory change only when one was created.
			mActEnter = vResult.mAct;
			if (mActEnter != null) { mSession.DirChanged(true); }
		}

		public void OpenDestVF(cVFListItem vDestVFItem)
		{
			if (vDestVFItem == null) { return; }
			// Selecting the calling act's file reuses that act instead of opening it a second
			// time. A new act that reports an open error is disposed at once, leaving no
			// destination.
			if (mCall_Act != null && mCall_Act.IsSamePthAs(vDestVFItem.msPth))
			{
				mActEnter = mCall_Act;
			}
			else
			{
				mActEnter = new cAct(mSession, mSession.mUser, vDestVFItem, true);
				if (mActEnter.meVFOpenError != gM.nVFOpenError.None)
				{
					mActEnter.Dispose();
					mActEnter = null;
				}
			}
		}

		/// <summary>
		/// Requires a destination. When write access cannot be obtained, the destination is
		/// dropped, and disposed only if it is not the calling act.
		/// </summary>
		public bool SetWriteAccessToDestVF()
		{
			if (!mActEnter.mVF.HasWriteAccess)
			{
				var pResult = mActEnter.mVF.SetWriteAccess(mActEnter.meLocation, mActEnter.Pth, mUI, false);
				if (pResult != gM.nVFOpenError.None)
				{
					if (mActEnter != mCall_Act) { mActEnter.Dispose(); }
					mActEnter = null;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Creates the author table when the file asks for author entries and resets the wiki flags
		/// for this destination. It then looks for a chapter category, trying fixed names first and
		/// localized ones after, and takes the first found. A null result means AddChapter will
		/// create the category on demand.
		/// </summary>
		public cCat InitDestVF()
		{
			if (mActEnter.mVF.mbEnterAuthor)
			{
				mActEnter.mVF.CreateTableAuthor(mSession.mUser.msName, mSession.mUser.Shortcut, mActEnter.mOpt);
			}
			
			mbCallWikiDownload = (mActEnter != mCall_Act || !mShowArgs.mbFromEdit);
			mbCallWikiUpload = false;
			
			mChapterCat = null;
			string[] vsChapterNames = new string[] { "Kapitel", "Lektion", mUI.Res(8085, "Kapitel"), mUI.Res(8086, "Lektion{{unit}}") };
			foreach (string sChapterName in vsChapterNames)
			{
				var pCat = mActEnter.mVF.Cat(sChapterName);
				if (pCat != null)
				{
					mChapterCat = pCat;
					break;
				}
			}
			return mChapterCat;
		}

		public void SaveChangesToDestVF2(bool vbDispose, ShowWikiUpload vdelShowWikiUpload)
		{
			// A destination whose file is gone is released without saving.
			if (mActEnter == null) { return; }
			if (mActEnter.mVF == null)
			{
				if (mActEnter != mCall_Act) { mActEnter.Dispose(); }
				mActEnter = null;
				return;
			}
			
			// Saves the user and options before the file. Only a writable file is saved, and only
			// then may a pending wiki upload run, followed by a reference download and the upload
			// window. Both wiki flags are reset afterwards.
			mSession.SaveUser();
			mActEnter.SaveVFOpt(mUI, true);
			if (mActEnter.mVF.HasWriteAccess)
			{
				mActEnter.SaveVF(mUI, false);

				if (mbCallWikiUpload && mActEnter.mVF.IsWikiFile)
				{
					if (mSession.mShow.WikiUpload(mActEnter))
					{
						if (cWikiRefs.Download(mSession, true))
						{
							if (vdelShowWikiUpload != null) 
							{
								/* Set write access after downloading from wiki net */
								bool bSetWriteAccess = (mActEnter == mCall_Act && mbKeepActWriteAccess);
								vdelShowWikiUpload(new uWikiUpload.cShowArgs(mActEnter, bSetWriteAccess));
							}
						}
					}
				}
					
				mbCallWikiDownload = true;
				mbCallWikiUpload = false;
			}
			else
			{
				gM.UnexpectedCase(cUI.NoRes("Kein Schreibzugriff!"));
			}

			// Write access stays on only for the calling act that had it at PrepareShow; every
			// other destination returns to read access.
			if (mActEnter != mCall_Act || !mbKeepActWriteAccess)
			{
				mActEnter.mVF.SetReadAccess();
			}
			// The saved file changed, so any cached index built from it is dropped and rebuilt on
			// the next search.
			RemoveDestVFFromDictIndices();

			// mActEnter is always cleared, but the act is disposed only on request and never when
			// it is the calling act.
			if (vbDispose && mActEnter != mCall_Act) { mActEnter.Dispose(); }
			mActEnter = null;
		}

		private void RemoveDestVFFromDictIndices()
		{
			if (mDictIndices.Count == 0) { return; }
			// Cache entries are matched by index file name, the train file name plus the V6 index
			// suffix; only the first match is removed, and the break avoids modifying the list
			// during enumeration.
			var sActTrainIx = mActEnter.mVF.msTrainFile + gM.msSUFFIX_IX(gM.nVersion.V6);
			foreach (cDictIndex pDictIndex in mDictIndices)
			{
				if (gIO.FileOf(pDictIndex.msIndexPth) == sActTrainIx)
				{
					mDictIndices.Remove(pDictIndex);
					break;
				}
			}
		}

		/// <summary>
		/// If the apply button is clicked, we have only to add the chapter to the cat.
		/// The cat will be written to the dest VF when the dictionary window is closed.
		/// </summary>
		public cAddChapterResult AddChapter()
		{
			if (mActEnter == null) { return null; }

			// Before a chapter category exists, the localized default table name is shown in the
			// prompts.
			var sTableName = (mChapterCat == null ? msTABLE_NAME_CHAPTER : mChapterCat.msName);
			var sEntry = gM.OS.InputBox
				(
				gV.Tx(mUI.Res(8089, "Neuer Eintrag für die ~1-Tabelle der V+datei '~2':"), sTableName, mActEnter.FileWithoutSuffix(false)),
				gV.Tx(mUI.Res(8090, "Neuer ~1-Eintrag"), sTableName), "");

			// An empty or cancelled prompt returns the table name without an item and creates no
			// category.
			if (string.IsNullOrEmpty(sEntry)) { return new cAddChapterResult(sTableName); }
			
			if (mChapterCat == null)
			{
				mChapterCat = mActEnter.mVF.AddCat(new cCat(msTABLE_NAME_CHAPTER), cVF.nCatVis.Show, cVF.nCatVis.Show, mActEnter.mOpt);
				if (mChapterCat == null) { gM.UnexpectedCase(""); return null; }
			}

			var sDefaultScope = mChapterCat.GetFreeScope();
			var sScope = gM.OS.InputBox(gV.Tx(mUI.Res(9985, "Verweis auf den Eintrag '~1':"), sEntry), gV.Tx(mUI.Res(9986, "Neuer ~1-Eintrag: Verweis"), sTableName), sDefaultScope);
			// An empty reference answer falls back to the free scope the category suggested.
			if (string.IsNullOrEmpty(sScope)) { sScope = sDefaultScope; }

			var pCatItem = mChapterCat.Add(sEntry, sScope, "");
			return new cAddChapterResult(sTableName, pCatItem);
		}

		public void LblUrlDownloadDict_Click()
		{
			// Opens the first dictionary download link only when the URL configuration exists and
			// contains one.
			if (gM.mUrlConfig != null && gM.mUrlConfig.HasLinkOfType(cUrlConfigLink.nTextType.Download_Dicts))
			{
				gM.mUrlConfig.FirstLinkOfType(cUrlConfigLink.nTextType.Download_Dicts).ShowInBrowser(true, mUI);
			}
		}

		public bool LstChoiceItemIsSep(string vsText)
		{
			return (vsText == cDictEntry.msCHOICE_WRD_SEP || vsText == cDictEntry.msCHOICE_PHR_SEP);
		}

		public void DictScrollsCalcScrollLines(int viVisibleScrollLineCount)
		{
			mScrolls.SetVisibleScrollLines(viVisibleScrollLineCount);
		}

		/// <summary>
		/// Not accurate. Do not use
		/// </summary>
		public bool DictMatches(string vsDictName, string vsLang, bool vbIncludeDemoDicts)
		{
			var pDict = mDicts.DictOfName(vsDictName);
			return pDict != null && pDict.mLang1.Caption == vsLang && (vbIncludeDemoDicts || !pDict.mbIsDemo);
		}

		public bool HasSearched { get { return mbHasSearched; } }
		
		public string NoDictInfo(bool vbFolderIsSelected, bool vbHasFolders)
		{
			// Three cases: a selected but empty folder, no dictionaries while folders exist, or no
			// content at all. Only the first and third get the closing hint on adding content, and
			// the LKG publisher appends a further note.
			bool bFinish = false;
			string r = null;
			if (vbFolderIsSelected)
			{
				r = mUI.Res(8069, "Dieser S+ordner enthält gegenwärtig keine Wörterbücher oder V+dateien.");
				bFinish = true;
			}
			else if (vbHasFolders)
			{
				r = mUI.Res(8070, "Gegenwärtig sind keine Wörterbücher installiert.");
				r += " " + mUI.Res(8071, "Bitte wählen Sie einen S+ordner aus, um die darin enthaltenen V+dateien zu durchsuchen.");
				bFinish = false;
			}
			else
			{
				r = mUI.Res(8072, "Bislang enthält das Programm noch keine Wörterbücher oder V+dateien.");
				bFinish = true;
			}
			if (bFinish)
			{
				r += "\r\n\r\n" + mUI.Res(8073, "Klicken Sie auf 'Schließen' und nutzen Sie die Funktionen im Abschnitt 'Lerninhalte hinzufügen', um neue Lerninhalte aus dem Internet zu laden, zu importieren oder einzugeben.");
			}
			switch (gM.mAccess.Publisher)
			{
				case gM.nPublisher.LKG:
					r += "\r\n\r\n" + mUI.Res(8074, "Hinweis: Wenn Sie ein Wellerel e-Wörterbuch erwerben und auf diesem Computer installieren, steht dieses Wörterbuch automatisch auch im+V+trainer zur Verfügung.");
					break;
				case gM.nPublisher.BrVR:
					break;
				case gM.nPublisher.VR:
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			
			return r;
		}

		/// <summary>
		/// Requires a destination act. Vocabulary IDs are shown unless gV.Confirm(false) returns
		/// true while mbStopScrollThrough_DEV is false.
		/// </summary>
		private cDictNewEntry CreateDictNewEntry(cDictNewEntry.ShowEnteredVocID vdelShowEnteredVocID, string vsLang2AddWrds = "", string vsDomains_DEV = "", cCat vCat = null, cCatItem vCatItem = null)
		{
			bool bShowVocIdsToUser = (!gV.Confirm(false) || mbStopScrollThrough_DEV);
			return new cDictNewEntry(mActEnter.mVF, vdelShowEnteredVocID, bShowVocIdsToUser, "", vsLang2AddWrds, vCat, vCatItem, msDomains_DEV);
		}

		/// <summary>
		/// Returns the chosen size and, for special characters, the next smaller table size. Index
		/// 4 gives 12 and 11, index 0 gives 8 and 8, and an out-of-range index gives 13 and 12.
		/// </summary>
		private cDictEntrySgmlRenderer.cRtfFontSize CalcRtfFontSize()
		{
			float fSize = 0, fSizeSpChar = 0;
			var pDictOpt = mSession.mWinOpt.mDictOpt;
			if (pDictOpt.mhRtfFontSize >= 0 && pDictOpt.mhRtfFontSize < mfRTF_FONT_SIZE.Length)
			{
				fSize = mfRTF_FONT_SIZE[pDictOpt.mhRtfFontSize];
				if (fSize > 0)
				{
					if (pDictOpt.mhRtfFontSize >= 1)
					{
						fSizeSpChar = mfRTF_FONT_SIZE[pDictOpt.mhRtfFontSize - 1];
					}
					else
					{
						fSizeSpChar = fSize;
					}
				}
			}
			if (fSize == 0)
			{
				fSize = 13;
				fSizeSpChar = 12;
			}
			return new cDictEntrySgmlRenderer.cRtfFontSize(fSize, fSizeSpChar);
		}

		public uDictOpt.cShowArgs WDictOptShowArgs(cDictRtfSearch vRtfSearch)
		{
			// Tells the options window whether LangFolderChanged found any dictionary file in the
			// data directories.
			return new uDictOpt.cShowArgs(mbDictInstalled, vRtfSearch);
		}

		public uFileInfo.cShowArgsNewFile WFileInfoShowArgs()
		{
			// A new file is always proposed in the personal location inside the current language
			// folder.
			return new uFileInfo.cShowArgsNewFile(cFile.nLocation.Personal, mDictFolder.Caption, "", "", "");
		}
	}
}
