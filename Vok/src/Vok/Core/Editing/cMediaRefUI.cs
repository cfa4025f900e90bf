/*
 * Drives a dialog for choosing the media reference of an entry. It holds the previously stored
 * reference (key, source, real path and display path), a combo list of user-generated destination
 * sources for a new file, and an optional external file, and it pushes this state into abstract UI
 * members that a derived form implements. Initialize must run first: it resolves the old key into
 * paths, fills the combo and picks the default key text and option. Later actions (SetExternalPth,
 * SetOptNewOrReplace, CmdRestore_Click, CmdAddSource_Click) change DisplayPth, and DisplayPth
 * shows the restore button whenever the shown path differs from the old display path. In the Pho
 * media type, combo index 0 stands for the act's own file, and keys carry text prefixes instead of
 * naming files.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VF;


namespace Vok.Core.Editing
{
	public abstract class cMediaRefUI
	{
		//
		// #Fields
		//
		private gM.nMT meMedType;

		private cIsoLang mIsoLang;

		/// <summary>
		/// Path of the act passed to Initialize; it fills the caption template for combo item 0 in
		/// Pho mode.
		/// </summary>
		private string msVFPth;

		private cSession mSession;

		/// <summary>
		/// Both delegates are cleared by Deinitialize, and each call site checks them for null
		/// first.
		/// </summary>
		private DisplayMed mdelDisplayMed;

		private cSession.ShowMediaSelect mdelShowMediaSelect;

		internal cMediaTypeSources mSources;

		/// <summary>
		/// Old key; it is empty when there is no old reference, which makes HasOld false.
		/// </summary>
		private string msOldKey;
		/// <summary>
		/// Null when the old key is empty, is a prefixed phonetic key, or is not found in the
		/// sources.
		/// </summary>
		private cMediaTypeSource mOldSource;
		/// <summary>
		/// The path an overwrite would hit; for Pho it holds the phonetic text instead. It is empty
		/// for media collections because there is no file to overwrite.
		/// </summary>
		private string msOldPthReal;
		/// <summary>
		/// What is shown for the old reference; for mp3 audio or media collection entries this is a
		/// decoded temp wav rather than the real path.
		/// </summary>
		private string msOldPthForDisplay;

		internal const string msFILE_MEDIATEMP_DECODEEXT = "_MediaTemp_DecodeExt.wav";
		internal const string msFILE_MEDIATEMP_REC = "_MediaTemp_Rec.wav";
		internal const string msFILE_BASE_MEDIATEMP_ = "_MediaTemp_";

		/// <summary>
		/// Set only by SetExternalPth; Initialize and SetOptNewOrReplace reset it to empty.
		/// </summary>
		private string msExternalPth;
		private string msDisplayPth;

		/// <summary>
		/// Set to true only by ShowOptReplace; ShowOptOld resets it, so it tells whether the shared
		/// old-option button currently means overwrite.
		/// </summary>
		private bool mbReplaceOldFile;

		/// <summary>
		/// Pattern key for a new folder file: gV.SecureLeft of the name basis with length 4, a
		/// directory separator, the full basis and a '*', plus the old suffix in some cases.
		/// </summary>
		private string msSuggestFile;
		private string msSuggestedKeyText;

		internal const string msPhonAltPrefix = "HAPI:";

		internal const string msPhonIpaPrefix = "IPA:";

		/// <summary>
		/// Maps combo indices to sources. In Pho mode index 0 holds null. RefreshCboNewSource
		/// overwrites entries but never removes them, so the list can be longer than the combo.
		/// </summary>
		private List<cMediaTypeSource> mSourceOfCboIndices = new List<cMediaTypeSource>();
		private string msCaptionVFileNN;


		//
		// #Access
		//


		protected internal abstract bool OptNoneChecked { get; set; }
		public abstract bool OptOldChecked { get; set; }

		public abstract bool OptNewChecked { get; set; }

		public abstract bool OptRefChecked { get; set; }

		protected abstract string OptOldText { set; }

		protected abstract string TxtOldKeyText { get; set; }

		protected internal abstract string TxtNewKeyText { get; set; }

		protected abstract string TxtRefKeyText { set; }

		protected abstract string TxtOldSourceText { set; }

		protected abstract string TxtOldSourceToolTip { set; }

		protected abstract string TxtRefSourceText { get; set; }

		protected abstract void TxtRefSourceSelectEnd();

		protected abstract bool OldControlsEnabled { set; }

		protected abstract bool RefControlsVisible { set; }

		protected abstract bool CmdRestoreVisible { set; }

		protected abstract bool CmdAddSourceEnabled { set; }

		protected abstract void CboNewSourceFill(string[] vsItems, int vjIndex);

		protected abstract int CboNewSourceItemsCount { get; }

		protected internal abstract int CboNewSourceSelectedIndex { get; }

		protected abstract string CboNewSourceSelectedItem { set; }

		protected abstract string CboNewSourceText { get; }

		protected abstract string CboNewSourceToolTip { set; }

		internal string ExternalPth { get { return msExternalPth; } }


		internal bool HasOld { get { return gV.StrHasContent(msOldKey); } }

		internal string OldKey { get { return msOldKey; } }

		internal cMediaTypeSource OldSource { get { return mOldSource; } }

		internal bool OldSourceIsMediaColl
		{
			get { return mOldSource != null && mOldSource.meSourceType == cMediaTypeSource.nType.MediaColl; }
		}

		internal bool ReplaceOldFile { get { return mbReplaceOldFile; } }

		internal string SuggestedKeyText { get { return msSuggestedKeyText; } }

		protected internal cMediaRefUI(gM.nMT veMedType)
		{
			meMedType = veMedType;
		}


		/// <summary>
		/// Stores the collaborators, resolves vsOldKey into real and display paths, fills the
		/// combo, and then sets the default new key and option. The combo must be filled before the
		/// default block reads CboNewSourceSelectedIndex.
		/// </summary>
		internal void Initialize(cSession vSession, cAct vAct, cIsoLang vIsoLang, cMediaTypeSources vSources, string vsOldKey,
		string vsMedNameBasis, string vsAutoText, cVMedElem vMedElem, DisplayMed vdelDisplayMed, cSession.ShowMediaSelect vdelShowMediaSelect)
		{
			mSession = vSession;
			mIsoLang = vIsoLang;
			mSources = vSources;
			msVFPth = vAct.Pth;
			mdelDisplayMed = vdelDisplayMed;
			mdelShowMediaSelect = vdelShowMediaSelect;

			cUI xUI = vSession.mUI;

			if (string.IsNullOrEmpty(vsOldKey))
			{
				msOldKey = "";
				mOldSource = null;
				msOldPthReal = "";
				msOldPthForDisplay = "";
			}
			else if (meMedType == gM.nMT.Pho)
			{
				msOldKey = vsOldKey;
				mOldSource = null;
				if (string.IsNullOrEmpty(vsOldKey))
				{
					msOldPthReal = "";
				}
				else if (gV.StrBeginsWithB(vsOldKey, msPhonAltPrefix))
				{
					msOldPthReal = gIO.NoExtension(vsOldKey, ".pho");
				}
				else if (gV.StrBeginsWithB(vsOldKey, msPhonIpaPrefix))
				{
					msOldPthReal = vsOldKey.Substring(msPhonIpaPrefix.Length).Trim();
				}
				else
				{
					// A plain key is looked up in the sources; the shown text comes from the
					// passed element when there is one, otherwise from the sources.
					mOldSource = vSources.GetSource(vsOldKey, false);
					if (vMedElem != null)
					{
						msOldPthReal = ((cVPhon) vMedElem).IpaCaption(false, false);
					}
					else
					{
						msOldPthReal = vSources.GetPhon(vsOldKey, true);
					}
				}
				msOldPthForDisplay = msOldPthReal;
			}
			else
			{
				msOldKey = vsOldKey;
				mOldSource = vSources.GetSource(vsOldKey, false);
				if (mOldSource == null)
				{
					// If the key is unknown to the sources, it is kept as a path only when it
					// contains ':' or a doubled separator; otherwise there is no real path.
					if (gV.StrContains(vsOldKey, ':') || vsOldKey.Contains(gIO.DirSep + gIO.DirSep.ToString()))
					{
						msOldPthReal = vsOldKey;
					}
					else
					{
						msOldPthReal = "";
					}
					msOldPthForDisplay = msOldPthReal;
				}
				else
				{
					switch (mOldSource.meSourceType)
					{
						case cMediaTypeSource.nType.Folder:
							msOldPthReal = gIO.PthCombine(mOldSource.msSource, vsOldKey);
							msOldPthForDisplay = msOldPthReal;
							// mp3 audio is decoded to a fixed temp wav for display. A non-zero
							// decoder result leaves the display on the mp3 itself.
							if (meMedType == gM.nMT.Aud && gIO.FileHasExtension(vsOldKey, ".mp3"))
							{
								string xDisplayTemp = gIO.PthCombine(vSession.mUser.TempDiry, "_MediaTemp_DecodeOld.wav");
								gIO.SecureKill(xDisplayTemp);
								if (gM.mMP3.DecodeFromMP3(msOldPthReal, xDisplayTemp, vSession.mUser) == 0)
								{
									msOldPthForDisplay = xDisplayTemp;
								}
							}
							break;

						case cMediaTypeSource.nType.MediaColl:
							msOldPthReal = "";
							// For media collections the file is fetched into the temp directory as
							// PCM for display only.
							msOldPthForDisplay = vSources.GetFile(vsOldKey, vSession.mUser.TempDiry, cMediaTypeSources.nAudioFormat.MustBePCM, vSession.mUser, null, cMediaTypeSources.nAllowSources.All);
							break;
						default:
							msOldPthReal = "";
							msOldPthForDisplay = "";
							break;
					}
				}
			}
			// The display equals the old display path here, so the restore button is hidden.
			DisplayPth = msOldPthForDisplay;

			msCaptionVFileNN = xUI.Res(4954, "V+datei   ~1");
			TxtOldKeyText = msOldKey;
			if (mOldSource == null)
			{
				if (meMedType == gM.nMT.Pho && gV.StrHasContent(msOldKey))
				{
					TxtOldSourceText = gV.Tx(msCaptionVFileNN, vAct.Pth);
				}
				else
				{
					TxtOldSourceText = "";
				}
			}
			else
			{
				TxtOldSourceText = mOldSource.Caption(false, true, true, true, xUI);
				TxtOldSourceToolTip = mOldSource.Caption(false, true, true, false, xUI);
			}

			mbReplaceOldFile = false;

			RefreshCboNewSource();
			msSuggestFile = gV.SecureLeft(vsMedNameBasis, 4) + gIO.DirSep + vsMedNameBasis + '*';
			// The old suffix is appended for folder sources of non-audio types only; for audio the
			// suffix comes later from SetExternalPth.
			if (mOldSource != null && mOldSource.meSourceType == cMediaTypeSource.nType.Folder && HasOld
				&& meMedType != gM.nMT.Aud)
			{
				msSuggestFile += gIO.SuffixOfFile(msOldKey, true);
			}
			msSuggestedKeyText = vsAutoText;
			//
			// Default values for the new file
			//
			int iCboNewSourceSelectedIndex = CboNewSourceSelectedIndex;

			// Pho: index 0 reuses the old key text. Otherwise an old key that extends the auto
			// text is kept, and anything else gets the suggested text.
			if (meMedType == gM.nMT.Pho)
			{
				string xText;
				if (iCboNewSourceSelectedIndex == 0)
				{
					xText = TxtOldKeyText;
				}
				else if (OldKeyMayBeVariantOfAutoText(msOldKey, vsAutoText))
				{
					xText = msOldKey;
				}
				else
				{
					xText = msSuggestedKeyText;
				}
				TxtNewKeyText = xText;
			}
			else if (iCboNewSourceSelectedIndex >= 0
			&& mSourceOfCboIndices[iCboNewSourceSelectedIndex].meSourceType == cMediaTypeSource.nType.MediaColl)
			{
				string xText;
				if (OldKeyMayBeVariantOfAutoText(msOldKey, vsAutoText))
				{
					xText = msOldKey;
				}
				else if (gV.StrHasContent(msOldKey) && msOldKey != vsAutoText
				&& (mOldSource == null || mOldSource.meSourceType == cMediaTypeSource.nType.MediaColl))
				{
					xText = msOldKey;
				}
				else
				{
					xText = msSuggestedKeyText;
				}
				TxtNewKeyText = xText;
			}
			else
			{
				// A folder destination or no selection falls back to the file pattern.
				TxtNewKeyText = msSuggestFile;
			}
			msExternalPth = "";
			RefControlsVisible = false;

			if (string.IsNullOrEmpty(msOldKey))
			{
				SetOptNone();
			}
			else
			{
				ShowOptOld(true);
			}

			TxtRefKeyText = "";
			TxtRefSourceText = "";
		}

		/// <summary>
		/// Drops the session and delegates. Display calls then become no-ops, and
		/// CmdAddSource_Click only reports an unexpected case.
		/// </summary>
		internal void Deinitialize()
		{
			mSession = null;
			mdelDisplayMed = null;
			mdelShowMediaSelect = null;
		}

		/// <summary>
		/// True when the old key is the auto text followed by a separator, digit, punctuation or
		/// white space: with auto "Haus", "Haus 2" and "Haus-b" qualify, "Hausboot" does not. An
		/// empty old key returns false at the first test.
		/// </summary>
		private bool OldKeyMayBeVariantOfAutoText(string vsOldKey, string vsAutoText)
		{
			if (vsOldKey.Length <= vsAutoText.Length)
			{
				// string AutoText is shorter or equal
				return false;
			}
			if (!gV.StrBeginsWithB(vsOldKey, vsAutoText))
			{
				// The old Key does not begin with the auto key
				return false;
			}
			// A trailing suffix known to this media type, e.g. "Haus 2.mp3", rules the key out.
			if (vsOldKey.LastIndexOf('.') >= 0 && gM.mMedType[(int)meMedType].ContainsSuffix(gIO.SuffixOfFile(vsOldKey, false)))
			{
				// It has a file extension - which is not handled by the further analyzing
				return false;
			}
			char xNextChar = vsOldKey[vsAutoText.Length];
			if (char.IsSeparator(xNextChar) || char.IsDigit(xNextChar) || char.IsPunctuation(xNextChar) || char.IsWhiteSpace(xNextChar))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Lists only user-generated sources. The last one flagged IsDestForNew becomes the
		/// selection. Without such a source, index 0 is chosen when there is exactly one item or
		/// the type is Pho, otherwise the index stays -1.
		/// </summary>
		private void RefreshCboNewSource()
		{
			List<string> xItems = new List<string>();
			if (meMedType == gM.nMT.Pho)
			{
				xItems.Add(gV.Tx(msCaptionVFileNN, msVFPth));
				if (mSourceOfCboIndices.Count == 0)
				{
					mSourceOfCboIndices.Add(null);
				}
			}
			int jIndex = -1;
			foreach (cMediaTypeSource xSource in mSources.mSources)
			{
				if (xSource.IsUserGenerated)
				{
					xItems.Add(xSource.Caption(false, true, true, true, mSession.mUI));
					int i = xItems.Count - 1;
					if (i >= mSourceOfCboIndices.Count)
					{
						mSourceOfCboIndices.Add(xSource);
					}
					else
					{
						mSourceOfCboIndices[i] = xSource;
					}
					if (xSource.IsDestForNew)
					{
						jIndex = i;
					}
				}
			}
			if (jIndex < 0)
			{
				if (xItems.Count == 1 || meMedType == gM.nMT.Pho)
				{
					// always .VFile with VPhon
					jIndex = 0;
				}
			}
			CboNewSourceFill(xItems.ToArray(), jIndex);
			CmdAddSourceEnabled = true;
		}

		/// <summary>
		/// Pho index 0 always copies the prefixed display path into the key, even on a non-user
		/// refresh. For other indices, only a user change checks the new option and resets the key
		/// text to the pattern for folders or to the suggested text for collections.
		/// </summary>
		protected void CboNewSource_SelectedIndexChanged(bool vbIndexWasChangedByUser)
		{
			cMediaTypeSource xSource = null;
			int iIndex = CboNewSourceSelectedIndex;
			if (meMedType == gM.nMT.Pho && iIndex == 0)
			{
				CboNewSourceToolTip = CboNewSourceText;
				TxtNewKeyText = PhoAddPrefix(msDisplayPth);
			}
			else
			{
				if (iIndex >= 0 && iIndex < mSourceOfCboIndices.Count)
				{
					xSource = mSourceOfCboIndices[iIndex];
					CboNewSourceToolTip = xSource.Caption(false, true, true, false, mSession.mUI);
				}

				if (!vbIndexWasChangedByUser)
				{
					// Refresh only
					return;
				}
				OptNewChecked = true;

				if (xSource != null)
				{
					switch (xSource.meSourceType)
					{
						case cMediaTypeSource.nType.Folder:
							TxtNewKeyText = msSuggestFile;
							break;
						case cMediaTypeSource.nType.MediaColl:
							TxtNewKeyText = msSuggestedKeyText;
							break;
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Labels the shared old-option button as keeping the old file and clears the replace flag.
		/// </summary>
		internal void ShowOptOld(bool vbSetOpt)
		{
			string xsCaption;
			if (meMedType == gM.nMT.Pho)
			{
				xsCaption = mSession.mUI.Res(4955, "Bisherige Datei");
			}
			else
			{
				xsCaption = mSession.mUI.Res(4956, "Bisherige Datei");
			}
			OptOldText = xsCaption + ":";
			OldControlsEnabled = true;
			if (vbSetOpt)
			{
				OptOldChecked = true;
			}
			mbReplaceOldFile = false;
		}

		/// <summary>
		/// Uses the same button as ShowOptOld, labeled as overwrite, and sets the replace flag even
		/// when vbSetOpt is false.
		/// </summary>
		internal void ShowOptReplace(bool vbSetOpt)
		{
			string xsCaption = mSession.mUI.Res(4957, "Überschreiben");
			OptOldText = xsCaption + ":";
			OldControlsEnabled = true;
			if (vbSetOpt)
			{
				OptOldChecked = true;
			}
			mbReplaceOldFile = true;
		}

		/// <summary>
		/// Clears the display and unchecks every option except None.
		/// </summary>
		internal void SetOptNone()
		{
			DisplayPth = "";

			OptNoneChecked = true;
			OptOldChecked = false;
			OptNewChecked = false;
			OptRefChecked = false;
			OldControlsEnabled = false;
		}

		/// <summary>
		/// Replacing applies only if the old source is user-generated and the old option is
		/// currently checked; Pho index 0 never replaces and takes its key from the display path
		/// instead. Any external path is cleared, and the display callback is told not to play.
		/// </summary>
		internal void SetOptNewOrReplace(string vsDisplayPth, bool vbCallDisplay)
		{
			bool bIsReplaceFile;
			if (meMedType == gM.nMT.Pho && CboNewSourceSelectedIndex == 0)
			{
				bIsReplaceFile = false;
				TxtNewKeyText = PhoAddPrefix(vsDisplayPth);
			}
			else
			{
				bIsReplaceFile = (mOldSource != null && mOldSource.IsUserGenerated);
			}
			if (bIsReplaceFile && OptOldChecked)
			{
				ShowOptReplace(true);
			}
			else
			{
				SetOptNew();
			}
			RefControlsVisible = false;
			msExternalPth = "";

			DisplayPth = vsDisplayPth;
			if (vbCallDisplay && mdelDisplayMed != null)
			{
				mdelDisplayMed(meMedType, false);
			}
		}

		internal void SetOptNew()
		{
			OptNewChecked = true;
		}


		/// <summary>
		/// Null when the combo is empty or its index is -1 or beyond the mapping list.
		/// </summary>
		internal cMediaTypeSource NewSourceSelected
		{
			get
			{
				if (CboNewSourceItemsCount == 0)
				{
					return null;
				}
				int iNewIndex = CboNewSourceSelectedIndex;
				if (iNewIndex >= 0 && iNewIndex < mSourceOfCboIndices.Count)
				{
					return mSourceOfCboIndices[iNewIndex];
				}
				return null;
			}
		}

		/// <summary>
		/// Every assignment recomputes restore visibility by comparing against the old display
		/// path.
		/// </summary>
		internal string DisplayPth
		{
			get
			{
				return msDisplayPth;
			}
			set
			{
				msDisplayPth = value;
				CmdRestoreVisible = (msDisplayPth != msOldPthForDisplay);
			}
		}

		/// <summary>
		/// Uses the external file as the new media. For audio, an mp3 is decoded to a temp wav and
		/// then normalized by the delegate. The reference controls are shown unless the path is
		/// temporary. If the file lies inside a configured folder, the reference option is chosen.
		/// The new folder key takes the external suffix, and the display callback is asked to play.
		/// </summary>
		internal void SetExternalPth(string vsExternalPth, TrimAndNormalize vdelTrimAndNormalize, cUser vUser, bool vbIsTempPth = false)
		{
			msExternalPth = vsExternalPth;
			string xDisplayPth = vsExternalPth;

			if (meMedType == gM.nMT.Aud)
			{
				// if some encoded file, use a normal wav for the display - a bit critical for files > 300 MB!
				if (gIO.FileHasExtension(vsExternalPth, ".mp3"))
				{
					string xDisplayTemp = gIO.PthCombine(vUser.TempDiry, msFILE_MEDIATEMP_DECODEEXT);
					gIO.SecureKill(xDisplayTemp);
					if (gM.mMP3.DecodeFromMP3(vsExternalPth, xDisplayTemp, vUser) == 0)
					{
						xDisplayPth = xDisplayTemp;
					}
				}
				xDisplayPth = vdelTrimAndNormalize(xDisplayPth, true);
			}
			DisplayPth = xDisplayPth;
			// Forced visible even when the external path equals the old display path.
			CmdRestoreVisible = true;

			RefControlsVisible = (!vbIsTempPth);
			bool bIsThisOption = false;

			// Get folder name for describing the external folder
			cSourceInfo xRef = SourceOfPth(msExternalPth);
			if (xRef.mSource == null | vbIsTempPth)
			{
				TxtRefKeyText = gIO.FileOf(msExternalPth);
				TxtRefSourceText = gIO.DiryOf(msExternalPth);
			}
			else
			{
				TxtRefKeyText = xRef.msRefFolderFile;
				TxtRefSourceText = xRef.mSource.Caption(false, true, true, true, mSession.mUI);
				bIsThisOption = true;
			}
			TxtRefSourceSelectEnd();

			bool bIsReplaceFile = false;
			// Overwriting is proposed only for an old source that is both user-generated and the
			// destination for new files: a folder needs a matching suffix, and a media collection
			// needs the old key to equal the suggested text. Whenever an old key exists, the
			// button switches to the overwrite label.
			if (HasOld)
			{
				if (mOldSource != null && mOldSource.IsDestForNew && mOldSource.IsUserGenerated)
				{
					switch (mOldSource.meSourceType)
					{
						case cMediaTypeSource.nType.Folder:
							bIsReplaceFile = gIO.FileHasExtension(msOldKey, gIO.SuffixOfFile(vsExternalPth, true));
							break;
						case cMediaTypeSource.nType.MediaColl:
							bIsReplaceFile = (msOldKey == msSuggestedKeyText);
							break;
						default:
							break;
					}
				}
				ShowOptReplace(bIsReplaceFile && !bIsThisOption);
			}
			if (bIsThisOption)
			{
				OptRefChecked = true;
			}
			else if (!bIsReplaceFile && !OptRefChecked)
			{
				SetOptNew();
			}

			// The new file in a folder gets the suffix of the external file
			cMediaTypeSource xNewSource = NewSourceSelected;
			if (xNewSource != null && xNewSource.meSourceType == cMediaTypeSource.nType.Folder)
			{
				string xNewKey = TxtNewKeyText;
				int iSuffixPos = xNewKey.LastIndexOf('.');
				if (iSuffixPos < 0)
				{
					iSuffixPos = xNewKey.Length;
				}
				TxtNewKeyText = xNewKey.Substring(0, iSuffixPos) + gIO.SuffixOfFile(vsExternalPth, true);
			}

			if (mdelDisplayMed != null)
			{
				mdelDisplayMed(meMedType, true);
			}
		}

		/// <summary>
		/// Checks every folder source, with a separator appended, as a prefix of the path. The last
		/// match wins, and its relative remainder is returned. An empty path or no sources returns
		/// a null source with the path unchanged.
		/// </summary>
		internal cSourceInfo SourceOfPth(string vsPth)
		{
			string sRefFolderFile = vsPth;
			if (string.IsNullOrEmpty(vsPth))
			{
				return new cSourceInfo(null, sRefFolderFile);
			}
			else if (mSources == null || mSources.IsEmpty)
			{
				return new cSourceInfo(null, sRefFolderFile);
			}
			else
			{
				cMediaTypeSource lSource = null;
				foreach (cMediaTypeSource xSource in mSources.mSources)
				{
					if (xSource.meSourceType == cMediaTypeSource.nType.Folder)
					{
						string limsSource = gIO.WithDirSep(xSource.msSource);
						if (gV.StrBeginsWithT(vsPth, limsSource))
						{
							sRefFolderFile = vsPth.Substring(limsSource.Length);
							lSource = xSource;
						}
					}
				}
				return new cSourceInfo(lSource, sRefFolderFile);
			}
		}

		internal string OldPthForDisplay { get { return msOldPthForDisplay; } }

		/// <summary>
		/// Empty for media collections because their entry is not a file that can be overwritten.
		/// </summary>
		internal string OldPthForOverwrite
		{
			get
			{
				if (!OldSourceIsMediaColl)
				{
					return msOldPthReal;
				}
				else
				{
					return "";
				}
			}
		}

		/// <summary>
		/// Returns to the old display, option and, for Pho, key text, and calls the display
		/// callback without playing.
		/// </summary>
		protected void CmdRestore_Click()
		{
			DisplayPth = msOldPthForDisplay;

			if (HasOld)
			{
				ShowOptOld(true);
			}
			else
			{
				SetOptNone();
			}
			RefControlsVisible = false;

			if (meMedType == gM.nMT.Pho)
			{
				if (CboNewSourceSelectedIndex == 0)
				{
					TxtNewKeyText = PhoAddPrefix(msDisplayPth);
				}
				else
				{
					TxtNewKeyText = msSuggestedKeyText;
				}
			}

			if (mdelDisplayMed != null)
			{
				mdelDisplayMed(meMedType, false);
			}
		}

		protected void CmdAddSource_Click()
		{
			// Allowing a new collection to become the destination for new files depends on whether
			// the sources already have a destination.
			bool bAllowSetDestForNew = false;
			if (mSources != null)
			{
				bAllowSetDestForNew = (mSources.DestForNewFiles != null);
			}
			if (mdelShowMediaSelect == null)
			{
				// Should only happen on pho-editing during the initialization phase
				gM.UnexpectedCase("");
				return;
			}
			cMediaCollInfoItem xMediaCollAdded = mdelShowMediaSelect(new uMediaSelect.cShowArgs(meMedType, mIsoLang, false, true, bAllowSetDestForNew));
			if (xMediaCollAdded.mMediaCollInfo != null)
			{
				// The added collection is registered, the combo is rebuilt, and the new entry is
				// selected by its caption.
				cMediaTypeSource xMediaSource = mSources.AddSource(cMediaTypeSource.nType.MediaColl, false, xMediaCollAdded.mMediaCollInfo.msPth, xMediaCollAdded.mbSetDestForNew);
				RefreshCboNewSource();
				CboNewSourceSelectedItem = xMediaSource.Caption(false, true, true, true, mSession.mUI);
			}
		}

		/// <summary>
		/// Counterpart of the prefix stripping in Initialize: "" gives "", a HAPI key gets the
		/// ".pho" extension, "abc" gives "IPA:abc", and "IPA:abc" stays unchanged.
		/// </summary>
		internal static string PhoAddPrefix(string vsPho)
		{
			if (string.IsNullOrEmpty(vsPho))
			{
				return "";
			}
			if (gV.StrBeginsWithB(vsPho, msPhonAltPrefix))
			{
				return gIO.WithExtension(vsPho, ".pho");
			}
			else if (!gV.StrBeginsWithB(vsPho, msPhonIpaPrefix))
			{
				return msPhonIpaPrefix + vsPho;
			}
			else
			{
				return vsPho;
			}
		}


		/// <summary>
		/// Result of SourceOfPth: the matching folder source or null, plus the path relative to it,
		/// or the unchanged path when nothing matched.
		/// </summary>
		internal class cSourceInfo
		{
			internal cMediaTypeSource mSource;
			internal string msRefFolderFile;

			internal cSourceInfo(cMediaTypeSource vSource, string vsRefFolderFile)
			{
				mSource = vSource;
				msRefFolderFile = vsRefFolderFile;
			}
		}

		/// <summary>
		/// The UI callback that shows the current DisplayPth; vbPlayIt is true only after an
		/// external file was set.
		/// </summary>
		public delegate void DisplayMed(gM.nMT veMedType, bool vbPlayIt);

		/// <summary>
		/// Used only for external audio; it returns the path to display instead of the given one.
		/// </summary>
		public delegate string TrimAndNormalize(string vsPth, bool vbIsExternalFile);
	}

}
