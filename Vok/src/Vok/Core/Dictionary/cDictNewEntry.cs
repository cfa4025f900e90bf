/*
 * Holds a two-sided vocabulary entry taken from a dictionary, plus pending media items, and writes
 * it into an action's destination vocabulary file. Callers fill the sides with SetAll, SetVEntry
 * or PartClear and queue media with AddMed before calling EnterToVoc. EnterToVoc works out whether
 * the dictionary's language order is swapped against the destination, appends extra words and
 * strips empty lines. It then checks for twins and reuses a blank last entry or creates a new one.
 * Next, EnterToVocTreatMed copies or locates each medium and replaces its MedRefTemp placeholder
 * in the entry text with the final reference. Finally, the entry text, categories and timestamps
 * are stored and the ID is reported through the delegate.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
namespace Vok.Core.Dictionary {
	public class cDictNewEntry {
		/// <summary>
		/// The destination file receives these two categories only when gV.Confirm(false) is true
		/// and the file contains the category.
		/// </summary>
		internal const string msTABLE_NAME_SUBJ_AREA_DEV = "Sachgebiet";
		internal const string msDOM_CAT_NAME_DEV = "Fachgebiet";

		private cDictNewEntry() {
		}
		/// <summary>
		/// The empty-entry texts are built with the destination's default word style, or style "0"
		/// without a file. EnterToVoc compares against them to recognise a blank last entry it may
		/// reuse.
		/// </summary>
		internal cDictNewEntry(cVF vVF, ShowEnteredVocID vdelShowEnteredVocID, bool vbAllowTwinCheck, string vsLang1AddWrds = "", string vsLang2AddWrds = "", cCat vCat = null, cCatItem vCatItem = null, string vsDomains_DEV = "") {
			mdelShowEnteredVocID = vdelShowEnteredVocID;
			mbAllowTwinCheck = vbAllowTwinCheck;
			if (vVF != null) {
				msEmptyEntry[1] = Vok.Core.VEntry.cVData.EmptyEntryText(vVF.DefStySC(1, gM.nDefStyContext.Wrd));
				msEmptyEntry[2] = Vok.Core.VEntry.cVData.EmptyEntryText(vVF.DefStySC(2, gM.nDefStyContext.Wrd));
			} else {
				msEmptyEntry[1] = Vok.Core.VEntry.cVData.EmptyEntryText("0");
				msEmptyEntry[2] = Vok.Core.VEntry.cVData.EmptyEntryText("0");
			}
			msAddWrds[1] = vsLang1AddWrds;
			msAddWrds[2] = vsLang2AddWrds;
			mCatChapter = vCat;
			mCatItem = vCatItem;
			msDomains_DEV = vsDomains_DEV;
		}

		/// <summary>
		/// The final argument is true for an entry just written and false when an existing twin is
		/// reported instead.
		/// </summary>
		public delegate void ShowEnteredVocID(int viVocID, int viBaseSort1, bool vbJustEntered);
		internal void ClearMed() {
			mMeds.Clear();
		}
		/// <summary>
		/// Afterwards the media list is null, so ClearMed, MedCount, AddMed and EnterToVoc must not
		/// be called again.
		/// </summary>
		internal void Dispose() {
			mMeds = null;
		}
		internal int MedCount {
			get {
				return mMeds.Count;
			}
		}
		internal void AddMed(cDictNewEntryMed vNewMed) {
			mMeds.Add(vNewMed);
		}
		// act is the action that the new V+ entry will be entered into
		// vsEnterPOS is ignored if empty.
		// vsSubjAreas accepted but ignored if empty.
		internal void EnterToVoc(cSession vSession, cAct vActDest, cDictOpt vDictOpt, string vsEnterPOS = "", string vsSubjAreas = "") {
			cVF xVFDest = vActDest.mVF;
			// The order counts as transposed only when both languages differ from the dictionary's
			// choice languages. The comparison uses ISO codes when all four languages have valid
			// ones, and lower-cased captions otherwise. For example, destination English/German
			// against choice German/English is transposed. A missing choice language means not
			// transposed.
			bool bLang12TransposedStatus = false;
			if ((vDictOpt.mChoiceLang[1] == null) || (vDictOpt.mChoiceLang[2] == null)) {
				bLang12TransposedStatus = false;
			} else if ((xVFDest.Lang(1).HasValidIsoLang && xVFDest.Lang(2).HasValidIsoLang && vDictOpt.mChoiceLang[1].HasValidIsoLang && vDictOpt.mChoiceLang[2].HasValidIsoLang)) {
				bLang12TransposedStatus = (!xVFDest.Lang(2).IsoLang.IsEqual(vDictOpt.mChoiceLang[2].IsoLang, true)) && (!xVFDest.Lang(1).IsoLang.IsEqual(vDictOpt.mChoiceLang[1].IsoLang, true));
			} else {
				bLang12TransposedStatus = (!(xVFDest.Lang(2).Caption.ToLower() == vDictOpt.mChoiceLang[2].Caption.ToLower())) && (!(xVFDest.Lang(1).Caption.ToLower() == vDictOpt.mChoiceLang[1].Caption.ToLower()));
			}
			// Nothing is entered when the destination has no caption for either language.
			if (string.IsNullOrEmpty(xVFDest.Lang(1).Caption) && string.IsNullOrEmpty(xVFDest.Lang(2).Caption)) {
				return;
			}
			string sWordClassCatName = vSession.mUI.Res(9660, "Wortart");
			// The word-class category is created on first use and only when a POS is given. Its
			// items come from the resource list.
			if (gV.StrHasContent(vsEnterPOS) && !xVFDest.ContainsCat(sWordClassCatName)) {
				cCat xCat = new cCat(sWordClassCatName);
				xCat.AddList(vSession.mUI.Res(9661, "Substantive=s|Verben=v|Adjektive und Adverbien=ad|Sonstiges=al|Phrasen=phr"));
				xVFDest.AddCat(xCat, cVF.nCatVis.MayShow, cVF.nCatVis.Show, vActDest.mOpt);
			}
			cStys xStysCommon = vActDest.mVF.StysCommon;
			// Each non-empty extra word becomes a new word line on its side unless a normal line
			// with identical text already exists.
			for (Int32 viPart = 1; viPart <= 2; viPart++) {
				if (string.IsNullOrEmpty(msAddWrds[viPart])) {
				} else {
					cVEntry xVEntry = mVEntry[viPart];
					string sAddWrd = msAddWrds[viPart];
					bool bAddToExisting = false;
					for (int iVLin = 0; iVLin < xVEntry.miWrdCount; iVLin++) {
						cVLin xVLin = xVEntry.mVLins[iVLin];
						if (xVLin.meType == cVLin.nType.Normal && xVLin.mCont.TextSum(cVBits.nControlStyle.Ignore) == sAddWrd) {
							bAddToExisting = true;
							break;
						}
					}
					if (!bAddToExisting) {
						string sStyWrd = "0";
						// When transposed, side 1 takes language 2's default word style and side 2
						// takes language 1's (3 - 1 = 2).
						Int32 iAddWrdsLang = bLang12TransposedStatus ? (3-viPart) : viPart;
						if (xStysCommon != null) {
							sStyWrd = xStysCommon.ValidStyMain(vActDest.mVF.miDefStyWrd[iAddWrdsLang]).msShortcut;
						}
						cVLin xVLinNew = xVEntry.InsertEmptyLin(false, xVEntry.miWrdCount, cVLin.nType.Normal);
						cVBits xVBitsPostFix = new cVBits();
						xVLinNew.meType = cVLin.nType.Normal;
						// Lines after the first get a "; " separator so the words read as a list.
						if (!xVLinNew.IsFirstVLin) {
							xVBitsPostFix.AddOrAppendText("; ", "0");
						}
						xVLinNew.SetNewSep(xVBitsPostFix);
						cVBits xVBitsCont = new cVBits(sAddWrd, sStyWrd);
						xVLinNew.mCont = xVBitsCont;
					}
				}
			}
			// delete "empty" lines (they may contain POS)
			for (Int32 iVLinTarget = mVEntry[2].miWrdCount - 1; iVLinTarget >= 0; iVLinTarget += -1) {
				// Deleting from the last index down keeps the indices of lines not yet checked
				// valid.
				if (mVEntry[2].mVLins[iVLinTarget].IsEmpty) {
					mVEntry[2].DeleteVLin(iVLinTarget);
				}
			}
			// Without a word on side 2, the words on side 1 are removed too, so only phrases can
			// still carry the entry past the next check.
			if (!mVEntry[2].HasWrd) {
				mVEntry[1].DeleteWrds();
			}
			if (!mVEntry[1].HasWrdOrPhr || !mVEntry[2].HasWrdOrPhr) {
				return;
			}
			// The keys are built in destination order. The hash is compared first and the full
			// strings only on a hash match. On a hit, the existing entry is reported with false
			// and nothing is written.
			if (vDictOpt.mbNoTwins && mbAllowTwinCheck) {
				string sVKey1 = mVEntry[bLang12TransposedStatus ? 2 : 1].ToStringV(true);
				string sVKey2 = mVEntry[bLang12TransposedStatus ? 1 : 2].ToStringV(true);
				Int64 hash = cVoc.TestHash(sVKey1, sVKey2);
				for (Int32 iV = xVFDest.VocCount - 1; iV >= 0; iV--) {
					cVoc xVoc = xVFDest.VocOfIndex(iV);
					if ((xVoc.Hash == hash) && (xVoc.VEntry1 == sVKey1 && xVoc.VEntry2 == sVKey2)) {
						mdelShowEnteredVocID(xVoc.ID, xVoc.BaseSort1, false);
						return;
					}
				}
			}
			// The access object can refuse a new entry based on the current entry count, and then
			// nothing is written.
			if (!gM.mAccess.AllowsNewEntry(xVFDest.VocCount, true, vSession.mUI)) {
				return;
			}
			// A last entry whose two sides both equal an empty-entry text, in the default word
			// style or in style "0", is filled instead of appending another one.
			bool bNewVoc = true;
			cVoc xVocTop = null;
			if (xVFDest.VocCount > 0) {
				xVocTop = xVFDest.VocOfIndex(xVFDest.VocCount - 1);
				if (xVocTop.VEntry1 == msEmptyEntry[1] || xVocTop.VEntry1 == cVData.EmptyEntryText("0")) {
					if (xVocTop.VEntry2 == msEmptyEntry[2] || xVocTop.VEntry2 == cVData.EmptyEntryText("0")) {
						bNewVoc = false;
					}
				}
			}
			if (bNewVoc) {
				xVocTop = xVFDest.NewVoc();
			}
			// This is set when EnterToVocTreatMed returns false, meaning the user aborted in a
			// media dialog. The remaining media are then skipped and the entry text is never
			// stored.
			bool bEntryMedSuccess = false;
			cBoxedBoolean bInstallInfoModified = new cBoxedBoolean(false);
			if (mMeds.Count > 0) {
				// Shared by all media of this entry, so once the user chooses to drop a failing
				// reference, later failures drop theirs without asking.
				cBoxedBoolean vDelMedIfErr = new cBoxedBoolean(false);
				for (Int32 iMed = 0; iMed <= mMeds.Count - 1; iMed++) {
					if (!EnterToVocTreatMed(vSession, iMed, vActDest, xVFDest, xVocTop, bInstallInfoModified, vDelMedIfErr)) {
						bEntryMedSuccess = true;
						break;
					}
				}
			}
			// Collections are reloaded whenever a collection unknown to the install info was
			// written, even if the entry is then aborted.
			if (bInstallInfoModified.mbValue) {
				// if changed
				gM.mInstallInfo.LoadMediaColls();
				// reload
				gM.mInstallInfo.LoadMediaCollsUser(vSession.mUser);
				// reload
			}
			if (bEntryMedSuccess) {
				return;
			}
			// Both timestamps get the same instant, and the texts are stored in destination order.
			DateTime tVocCreated = DateTime.Now;
			string sV1 = mVEntry[bLang12TransposedStatus ? 2 : 1].ToStringV(true);
			string sV2 = mVEntry[bLang12TransposedStatus ? 1 : 2].ToStringV(true);
			xVocTop.SetVEntries(sV1, sV2);
			Int32 iVocTopID = xVocTop.ID;
			// Setting the sort to the ID and switching the filter on makes the new entry visible
			// in the action's filtered view.
			if (!(vActDest.mFilterSorts == null)) {
				cFilterSort fs = vActDest.mFilterSorts.ItemOfVocID(iVocTopID, true);
				fs.Sort = iVocTopID;
				fs.Filter=true;
			}
			xVocTop.mtCreated = tVocCreated;
			xVocTop.mtChanged = tVocCreated;
			if (xVFDest.mbEnterAuthor) {
				xVFDest.AuthorAdd(xVocTop, vSession.mUser.Shortcut);
			}
			// The chapter reference is set only if the destination has a category with the
			// chapter's name.
			if ((mCatChapter != null) && (mCatItem != null)) {
				if (xVFDest.ContainsCat(mCatChapter.msName)) {
					xVocTop.SetRef(mCatChapter.msName, mCatItem.SuggestedRef);
				}
			}
			vActDest.mOpt.mEdit.miLastVocId = iVocTopID;
			if (gV.Confirm(false) && xVFDest.ContainsCat(msDOM_CAT_NAME_DEV)) {
				xVocTop.SetRef(msDOM_CAT_NAME_DEV, gV.StrHasContent(msDomains_DEV) ? msDomains_DEV : " ");
			}
			if (gV.StrHasContent(vsEnterPOS) && xVFDest.ContainsCat(sWordClassCatName)) {
				xVocTop.SetRef(sWordClassCatName, vsEnterPOS);
			}
			if (gV.Confirm(false) && gV.StrHasContent(vsSubjAreas) && xVFDest.ContainsCat(msTABLE_NAME_SUBJ_AREA_DEV)) {
				xVocTop.SetRef(msTABLE_NAME_SUBJ_AREA_DEV, vsSubjAreas);
			}
			// A new entry is added to the file, while a reused blank entry is updated in place.
			if (bNewVoc) {
				xVFDest.AddVoc(xVocTop);
			} else {
				xVocTop.Update();
			}
			mdelShowEnteredVocID(iVocTopID, xVocTop.BaseSort1, true);
			mbEntryAddedToVF = true;
			// The user's dictionary-entry counter is raised through gV.IncrWithoutOverflow.
			vSession.mUser.miDictEnter = gV.IncrWithoutOverflow(vSession.mUser.miDictEnter);
		}
		private bool EnterToVocTreatMed(cSession vSession, Int32 viIMed, cAct vActDest, cVF xVFDest, cVoc vVoc, cBoxedBoolean vRefreshInstallInfo, cBoxedBoolean vDelMedIfErr) {
			// Returns false only when the user picks Cancel, or No after a copy error, which makes
			// EnterToVoc stop. Other outcomes return true, including an empty key. iError is 0 on
			// success, -2 for an unknown source, -3 for no destination and -4 for a collection
			// overflow. Other negative values come from SecureFileCopy.
			cUI xUI = vSession.mUI;
			cDictNewEntryMed xNewMed = mMeds[viIMed];
			if (xNewMed == null || string.IsNullOrEmpty(xNewMed.msSourceKey)) {
				gM.UnexpectedCase("");
				return true;
			}
			Int32 iError = 0;
			// The destination sources are chosen by the medium's language side and type. A null
			// DestForNewFiles leads to -3.
			cMediaTypeSources xMediaTypeDest = xVFDest.mMediaSources[xNewMed.miLang].SourcesOfType(xNewMed.meMedType);
			cMediaTypeSource xMediaDestSource = xMediaTypeDest.DestForNewFiles;
			cMediaTypeSource xMediaSource = null;
			string sOriginPth = "";
			if ((xNewMed.mSources != null) && gV.StrHasContent(xNewMed.msSourceKey)) {
				xMediaSource = xNewMed.mSources.GetSource(xNewMed.msSourceKey, false);
				// An origin path is resolved only for folder sources, so media-collection sources
				// leave sOriginPth empty.
				if (xMediaSource != null && xMediaSource.meSourceType == cMediaTypeSource.nType.Folder) {
					sOriginPth = xNewMed.mSources.GetFile(xNewMed.msSourceKey, vSession.mUser.TempDiry, cMediaTypeSources.nAudioFormat.LeaveUnchanged, vSession.mUser, null, cMediaTypeSources.nAllowSources.All);
				}
			}
			string sRelPth = "";
			string sDestPth = "";
			if (string.IsNullOrEmpty(xNewMed.msSourceKey)) {
				gM.UnexpectedCase("");
			} else if (xMediaSource == null) {
				iError = -2;
				sRelPth = xNewMed.msSourceKey;
			} else if (xMediaDestSource == null) {
				iError = -3;
				sRelPth = xNewMed.msSourceKey;
			} else if (xMediaSource.meSourceType == cMediaTypeSource.nType.MediaColl) {
				// DO NOT COPY; media doesn't exist anywhere,
				// but are already in the dict media collection
				iError = 0;
				// enter just the key, no path
				sRelPth = xNewMed.msSourceKey;
			} else if (xMediaDestSource.meSourceType == cMediaTypeSource.nType.Folder && xNewMed.mbIsLKGName) {
				// The file keeps its key name directly under the destination folder. The copy is
				// skipped when origin and destination are the same or the file already exists, and
				// msDestPth is recorded only when a copy is attempted.
				string sNewAuFileName = xNewMed.msSourceKey;
				sDestPth = gIO.PthCombine(xMediaDestSource.msSource, sNewAuFileName);
				gIO.CreateDiryForPth(sDestPth);
				if (sOriginPth == sDestPth) {
					iError = 0;
				} else if (!gIO.FileExists(sDestPth)) {
					iError = gIO.SecureFileCopy(sOriginPth, sDestPth);
					xNewMed.msDestPth = sDestPth;
				}
				sRelPth = sNewAuFileName;
			} else if (xMediaDestSource.meSourceType == cMediaTypeSource.nType.Folder && !xNewMed.mbIsLKGName) {
				// original name doesn't contain key, or doesn't have
				// standard extension
				// so provide the proper subfolder english_xyz, and ensure
				// that the first 6 digits of filename match the entry key
				string sNewAuFileName = gV.DataStrDigits(vVoc.ID, 6) + xNewMed.maChar + "*." + xNewMed.msSuffix;
				string sNewSubfolderName = sNewAuFileName.Substring(0, 4);
				string sSubfolderPth = gIO.PthCombine(xMediaDestSource.msSource, sNewSubfolderName);
				sNewAuFileName = gIO.NextMedFileName(sSubfolderPth, sNewAuFileName);
				sDestPth = gIO.PthCombine(sSubfolderPth, sNewAuFileName);
				gIO.CreateDiryForPth(sDestPth);
				if (sOriginPth == sDestPth) {
					iError = 0;
				} else {
					iError = gIO.SecureFileCopy(sOriginPth, sDestPth);
					xNewMed.msDestPth = sDestPth;
				}
				sRelPth = sNewSubfolderName + gIO.DirSep + sNewAuFileName;
			} else if (xMediaDestSource.meSourceType == cMediaTypeSource.nType.MediaColl) {
				// Copy Aud File into Media Coll
				string sMediaCollPth = xMediaDestSource.msSource;
				// close media collection if already opened, to ensure write
				// access
				gM.mMediaCollManager.Close(sMediaCollPth, vSession.mUI);
				// Without auto text, or with a key that has no digits, the key itself is the
				// reference. Otherwise the auto text is used, and it is blanked for a line's
				// medium when the collection voice language matches that side's destination
				// language.
				string sMeta = xNewMed.msSourceKey;
				string sMetaAnnot;
				if (string.IsNullOrEmpty(xNewMed.msAutoText) || !gV.StrContainsDigits(sMeta)) {
					sRelPth = sMeta;
				} else {
					sMeta = xNewMed.msAutoText;
					cIsoLang xVoiceLang = xVFDest.GetUseMediaColls(xNewMed.meMedType, xNewMed.miLang);
					sRelPth = sMeta;
					// if entry is in source, and
					// dest is the original voice ....
					if (xNewMed.mbBelongsToVLin && xVoiceLang != null && xVoiceLang.IsEqual(xVFDest.Lang(xNewMed.miLang).IsoLang, true)) {
						// ... leave blank
						sRelPth = "";
					}
				}
				// The annotation path is the collection path without its V6 media suffix. A
				// collection the install info does not know sets the reload flag.
				sMetaAnnot = gIO.NoExtension(sMediaCollPth, gM.msSUFFIX_MI(gM.nVersion.V6));
				if (gM.mInstallInfo.MediaColl(gIO.FileOf(sMetaAnnot)) == null) {
					vRefreshInstallInfo.mbValue = true;
				}
				cMediaColl xMediaColl = new cMediaColl(xNewMed.meMedType, sMetaAnnot, gM.mAccess.NewVFAuthorType, false);
				// The collection is closed and disposed whether or not the add overflowed.
				if (xMediaColl.AddMed(sOriginPth, xNewMed.msAutoText, xUI, true, false).Overflow) {
					iError = -4;
				}
				xMediaColl.Close(xUI);
				xMediaColl.Dispose();
			}
			// Yes removes this reference and every later failing one, No keeps the key as the
			// reference, and Cancel aborts the entry.
			if (iError == -2) {
				// File not found
				string sMessage = gV.Tx(xUI.Res(9499, "Die Media-Datei '~1' wurde nicht gefunden."), new string[] { xNewMed.msSourceKey });
				sMessage += xUI.Res(9500, "Soll der Media-Verweis im neuen V+eintrag entfernt werden?");
				switch (gM.OS.MsgBox(sMessage, xUI.Res(9501, "Media-Datei kopieren"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button1)) {
					case cOS.DialogResult.Yes:
						sRelPth = "";
						vDelMedIfErr.mbValue = true;
						break;
					case cOS.DialogResult.No:
						break;
					// Leave value as is
					case cOS.DialogResult.Cancel:
						return false;
				}
			} else if (iError < 0 && vDelMedIfErr.mbValue) {
				sRelPth = "";
			} else if (iError < 0 && !vDelMedIfErr.mbValue) {
				string sMessage = null;
				if (iError == -3) {
					sMessage = gV.Tx(xUI.Res(9502, "Die Media-Datei '~1' konnte nicht übertragen werden, da kein Zielordner bzw. keine Ziel-Media-Sammlung festgelegt ist."), new string[] { xNewMed.msSourceKey }) + "\r\n\r\n";
					sMessage += gV.Tx(xUI.Res(9503, "Bitte rufen Sie für die Ziel-V+datei '~1 - ~2' das Menü 'Bearbeiten / Einstellungen', Registerkarte 'Media-Pfade' auf, wählen Sie einen Media-Ordner bzw. eine Media-Sammlung für den Media-Typ '~3' und klicken Sie auf die Schaltfläche 'Standard für neue Dateien'!"), new string[] { vActDest.msFolder, vActDest.FileWithoutSuffix(), gM.mMedType[(int)xNewMed.meMedType].Name(xUI) });
				} else if (iError == -4) {
					sMessage = gV.Tx(xUI.Res(9504, "Fehler{{error}} beim Versuch, die Media-Datei '~1' in die Media-Sammlung '~2' zu kopieren."), new string[] { xNewMed.msSourceKey, xMediaDestSource.msSource });
				} else {
					// File could not be copied
					sMessage = gV.Tx(xUI.Res(4354, "Die Media-Datei '~1' konnte nicht nach '~2' kopiert werden. Mögliche Ursachen:"), new string[] { sOriginPth, sDestPth });
					sMessage += "\r\n- " + xUI.Res(4355, "Die Media-Pfade der Wörterbuchdatei (Quelldatei) sind falsch eingestellt;");
					if (gV.Confirm(false)) {
						sMessage += "\r\n- " + xUI.Res(4356, "Die CD, die die Media-Dateien enthält, ist nicht eingelegt;");
					}
					sMessage += "\r\n- " + xUI.Res(4357, "Die Media-Pfade der V+datei (Zieldatei) sind auf ein ungültiges Verzeichnis eingestellt;");
				}
				sMessage += "\r\n\r\n" + xUI.Res(4358, "Möchten Sie den V+eintrag auch ohne Media-Verweis übernehmen?");
				sMessage += "\r\n\r\n" +  xUI.Res(4359, "Hinweis: Deaktivieren Sie ggf. die Option 'Media-Dateien kopieren', um nur die Verweise auf Media-Dateien zu übernehmen (nicht die Dateien selbst)!");
				switch (gM.OS.MsgBox(sMessage, xUI.Res(4360, "Media-Datei kopieren"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2)) {
					case cOS.DialogResult.Yes:
						vDelMedIfErr.mbValue = true;
						sRelPth = "";
						break;
					// Leave value as is for other choices in order to prevent data loss!
					case cOS.DialogResult.No:
						// Rolls back files copied for earlier media of this entry before aborting.
						// Keyed-name files are left in place because they may have existed before.
						for (Int32 i = 0; i <= (viIMed - 1); i++) {
							cDictNewEntryMed xMed = mMeds[i];
							if (xMed == null) {
								gM.UnexpectedCase("");
							} else if (!xMed.mbIsLKGName) {
								gIO.SecureKill(xMed.msDestPth);
							}
						}
						return false;
					case cOS.DialogResult.Cancel:
						return false;
					default:
						gM.UnexpectedCase("");
						break;
				}
			}
			// replace the ph tag's content
			string sMediaRefTemporary = MedRefTemp(viIMed);
			// Every non-auto media element on this side whose text equals this medium's
			// placeholder receives sRelPth, which may be empty. Index 4 is skipped, as the remark
			// comment explains.
			cVMedsList colMeds = new cVMedsList(mVEntry[xNewMed.miLang]);
			foreach (cVMeds oMeds in colMeds.Items) {
				for (Int32 medType = 0; medType <= 4; medType++) {
					if (medType != 4) {
						// we don't store remarks in media lists
						cVMedType oMedType = oMeds.mType[medType];
						if (!oMedType.IsEmpty) {
							foreach (cVMedElem oElem in oMedType.mElems) {
								if (!oElem.mbIsAutoText && oElem.msText == sMediaRefTemporary) {
									oElem.msText = sRelPth;
								}
							}
						}
					}
				}
			}
			colMeds.Dispose();
			return true;
		}
		/// <summary>
		/// Disposes the previous side before replacing it with an empty entry of the same side
		/// number.
		/// </summary>
		internal void PartClear(Int32 viIPart) {
			if (mVEntry[viIPart] != null) {
				mVEntry[viIPart].Dispose();
			}
			mVEntry[viIPart] = new cVEntry(viIPart);
		}
		/// <summary>
		/// Pending media are dropped, and the builder's entries are taken as they are without
		/// disposing the ones held before.
		/// </summary>
		internal void SetAll(cEntryBuilder vEntryBuilder) {
			ClearMed();
			mVEntry[1] = vEntryBuilder.mVEntry[1];
			mVEntry[2] = vEntryBuilder.mVEntry[2];
		}
		// Index is 1-based. Index 0 is unused.
		internal cVEntry VEntry(Int32 viLang) {
			return mVEntry[viLang];
		}
		/// <summary>
		/// Unlike SetAll, the previous entry of that side is disposed first.
		/// </summary>
		internal void SetVEntry(Int32 viLang, Vok.Core.VEntry.cVEntry vNewVEntry) {
			if (mVEntry[viLang] != null) {
				mVEntry[viLang].Dispose();
			}
			mVEntry[viLang] = vNewVEntry;
		}
		internal bool IsEmpty(Int32 viLang) {
			return mVEntry[viLang].IsEmpty;
		}
		/// <summary>
		/// The placeholder carries the media index. EnterToVocTreatMed looks for exactly this text
		/// to find where mMeds[index] goes.
		/// </summary>
		internal static string MedRefTemp(Int32 viIMed) {
			return gV.Tx("{temp_med_ref-~1}", new string[] { gV.DataStr(viIMed) });
		}

		private cDictNewEntry.ShowEnteredVocID mdelShowEnteredVocID;
		private bool mbAllowTwinCheck;
		private cCat mCatChapter;
		private cCatItem mCatItem;
		private string msDomains_DEV;

		/// <summary>
		/// Set only after an entry has been stored. Twin hits and aborted entries leave it
		/// unchanged.
		/// </summary>
		internal bool mbEntryAddedToVF;
		private List<cDictNewEntryMed> mMeds = new List<cDictNewEntryMed>();
		// Index is 1-based. Index 0 is unused.
		private cVEntry[] mVEntry = new cVEntry[3];
		// Index is 1-based. Index 0 is unused.
		private string[] msEmptyEntry = new string[3];
		// Index is 1-based. Index 0 is unused.
		private string[] msAddWrds = new string[3];
	}
}
