/*
 * Gathers statistics over the entries of a vocabulary file: for each tag it tracks how often the
 * tag occurs, how many entries contain it, and the maximum and total text length. Two instances
 * with a non-zero language number receive TreatVEntry for each entry of their language. They walk
 * each line, its additional infos and media, and mark the tags they find in mbTagFound. A third
 * instance with language 0 calls FinishRow after each row, which turns those flags into entry
 * counts. At the end it calls FinishVF, which derives the group totals and merges both languages
 * into itself.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.VEntry;

namespace Vok.Core.VF {

	internal class cFileInfoStat {

		// count for phrases and words

		// for each tag

		internal enum nTag {
			/// <summary>
			/// The enum values are array indexes. WrdX, WrdN, PhrX, PhrN, Add and Med are totals
			/// that are flagged while counting but whose counts and lengths are only filled in by
			/// FinishVFCalcSums from the leaf tags.
			/// </summary>
			WrdX, WrdN, WrdN_Gap, WrdN_NoGap, WrdF, WrdC, 
			PhrX, PhrN, PhrN_Gap, PhrN_NoGap, PhrF, PhrC, 
			Add, AddGiv, AddRig, AddWro, AddInf, AddPuz, 
			Med, MedAud, MedPic, MedVid, MedTxt, MedPho } // last is 23
		/// <summary>
		/// Evaluates to 24 and sizes every statistics array, so it must stay tied to the last enum
		/// member.
		/// </summary>
		internal const int miN_TAG = (int) nTag.MedPho + 1;
		/// <summary>
		/// Zero marks the combining instance; the methods that treat entries expect a non-zero
		/// value and report the wrong case otherwise.
		/// </summary>
		private int miLang; // language number of this instance

		// statistics

		private int[] miTagCount = new int [miN_TAG];
		/// <summary>
		/// For the combining instance this counts rows where either language had the tag, so it is
		/// not the sum of the two languages' entry counts.
		/// </summary>
		private int[] miEntryCount = new int [miN_TAG];
		private int[] miTextLenMax = new int [miN_TAG];
		private int[] miTextLenSum = new int [miN_TAG];

		/// <summary>
		/// Created only in TreatVEntry, so FinishRow needs TreatVEntry to have run on both language
		/// instances first.
		/// </summary>
		private bool[] mbTagFound; // if tag has been found in current entry

		// initialize info for lang

		internal cFileInfoStat (int viLang) {
			miLang = viLang;
		}

		// count statistics for one logical entry - (may have more than one name line)

		internal void TreatVEntry (cVEntry vVEntry) {

			if (miLang == 0) gM.UnexpectedCase ("");

			// A fresh array per entry keeps tags of the previous entry from being counted again
			// for this one.
			mbTagFound = new bool [miN_TAG];

			foreach (cVLin VLin in vVEntry.mVLins) TreatVLin (VLin);

			// The entry is disposed here, so callers must not use it after handing it in.
			vVEntry.Dispose ();
		}

		// treat single line/word

		private void TreatVLin (cVLin vVLin) {
			// Only a placeholder; each valid branch below overwrites it and each invalid branch
			// returns first.
			nTag eTag = nTag.WrdX;

			if (vVLin.IsWrd) {
				mbTagFound [(int) nTag.WrdX] = true;

				switch (vVLin.meType) {
					case cVLin.nType.Normal:
						mbTagFound [(int) nTag.WrdN] = true
						;
						// Normal lines are counted only in the gap or no-gap leaf. For example,
						// three lines with gaps and two without leave WrdN at 0 until
						// FinishVFCalcSums makes it 5.
						eTag = vVLin.HasGaps ? nTag.WrdN_Gap : nTag.WrdN_NoGap;
						break;
					case cVLin.nType.Form:
						eTag = nTag.WrdF;
						break;
					case cVLin.nType.GeneralComment:
					case cVLin.nType.Comment:
						eTag = nTag.WrdC;
						break;
					default:
						gM.UnexpectedCase ("");
						return;
				}
			} else { // is Sen
				mbTagFound [(int) nTag.PhrX] = true;

				switch (vVLin.meType) {
					case cVLin.nType.Normal:
						mbTagFound [(int) nTag.PhrN] = true;
						eTag = vVLin.HasGaps ? nTag.PhrN_Gap : nTag.PhrN_NoGap;
						break;
					case cVLin.nType.Form:
						eTag = nTag.PhrF;
						break;
					case cVLin.nType.GeneralComment:
					case cVLin.nType.Comment:
						eTag = nTag.PhrC;
						break;
					default:
						gM.UnexpectedCase ("");
						return;
				}
			}

			// Only the leaf tag is counted; the group tags flagged above get flags but no counts
			// here.
			mbTagFound [(int) eTag] = true;
			miTagCount [(int) eTag]++;

			TreatText (eTag, vVLin.mCont);

			// Additional infos and media may hang on the line itself and on each of its gaps, and
			// all of them count for the same entry.
			TreatVAdds (vVLin.mVAdds);
			TreatVMeds (vVLin.mVMeds);

			foreach (cVGap VGap in vVLin.mVGaps) {
				TreatVAdds (VGap.mVAdds);
				TreatVMeds (VGap.mVMeds);
			}
		}

		// treat additional info

		private void TreatVAdds (cVAdds vVAdds) {
			if (vVAdds is null) return;

			// The fixed bound covers the five handled types. An index that casts to anything else
			// is reported and skipped by continue.
			for (int iElem = 0; iElem < 5; iElem++) { // don't use gM.nAddType.Last1 to avoid loop for n+k
				cVAddType VAddType = vVAdds.mType [iElem];

				if (VAddType.HasElem) {
					nTag eTag = nTag.WrdX;
					gM.nAddType eAT = (gM.nAddType) iElem;

					switch (eAT) {
						case gM.nAddType.Giv:
							eTag = nTag.AddGiv;
							break;
						case gM.nAddType.Rig:
							eTag = nTag.AddRig;
							break;
						case gM.nAddType.Wro:
							eTag = nTag.AddWro;
							break;
						case gM.nAddType.Inf:
							eTag = nTag.AddInf;
							break;
						case gM.nAddType.Puz:
							eTag = nTag.AddPuz;
							break;
						default:
							gM.UnexpectedCase ("");
							continue; // for
					}

					// Null slots are skipped. Each present element counts once, adds its text
					// length and then its own nested media.
					foreach (cVAddElem VAddElem in VAddType.mElems)
						if (VAddElem is object) {
							mbTagFound [(int) eTag] = true;
							mbTagFound [(int) nTag.Add] = true;

							miTagCount [(int) eTag]++;

							TreatText (eTag, VAddElem.mCont);

							TreatVMeds (VAddElem.mVMeds);
						}
				}
			}
		}

		// treat media info

		private void TreatVMeds (cVMeds vVMeds) {
			if (vVMeds is null) return;

			for (int iElem = 0; iElem < 5; iElem++) { // don't use iNMT_ELEM to avoid loop for n+k
				cVMedType VMedType = vVMeds.mType [iElem];

				if (VMedType.HasElem) {
					nTag eTag = nTag.WrdX;
					gM.nMT eMT = (gM.nMT) iElem;

					switch (eMT) {
						case gM.nMT.Aud:
							eTag = nTag.MedAud;
							break;
						case gM.nMT.Pic:
							eTag = nTag.MedPic;
							break;
						case gM.nMT.Vid:
							eTag = nTag.MedVid;
							break;
						case gM.nMT.Txt:
							eTag = nTag.MedTxt;
							break;
						case gM.nMT.Pho:
							eTag = nTag.MedPho;
							break;
						default:
							gM.UnexpectedCase ("");
							continue; // for
					}

					foreach (cVMedElem VMedElem in VMedType.mElems)
						if (VMedElem is object) {
							mbTagFound [(int) eTag] = true;
							mbTagFound [(int) nTag.Med] = true;

							miTagCount [(int) eTag]++;

							// Media length is the raw string length, unlike TreatText, which
							// measures the text bits.
							int iLen = VMedElem.msText.Length;
							miTextLenMax [(int) eTag] = Math.Max (miTextLenMax [(int) eTag], iLen);
							miTextLenSum [(int) eTag] += iLen;
						}
				}
			}
		}

		// treat text and count some statistics

		private void TreatText (nTag veTag, cVBits vVBits) {
			// The caller has already counted the tag, so an empty text still adds to the tag count
			// but adds nothing to the length sum or max.
			if (vVBits.IsEmpty) return;

			int iLen = vVBits.TextLength ();
			miTextLenMax [(int) veTag] = Math.Max (miTextLenMax [(int) veTag], iLen);
			miTextLenSum [(int) veTag] += iLen;
		}

		// increase entry count after treating two rows, if its tags are present in this entry

		internal void FinishRow (cFileInfoStat vStat1, cFileInfoStat vStat2) {

			// Runs on the combining instance, once per row after both languages have treated that
			// row's entries.
			if (miLang != 0) gM.UnexpectedCase ("");

			vStat1.FinishRowIncreaseEntryCount ();
			vStat2.FinishRowIncreaseEntryCount ();

			// for statistics

			for (int i = 0; i <= miN_TAG - 1; i++) {
				// A tag found in one or both languages adds one. For example, audio in language 1
				// only gives +1 for language 1, 0 for language 2 and +1 here.
				if (vStat1.mbTagFound [i] || vStat2.mbTagFound [i]) miEntryCount [i]++;
			}
		}

		// increase entry count for this instance after reading a set of tags

		private void FinishRowIncreaseEntryCount () {
			if (miLang == 0) gM.UnexpectedCase ("");

			for (int i = 0; i <= miN_TAG - 1; i++) {
				if (mbTagFound [i]) miEntryCount [i]++;
			}
		}

		// after treating vocfile, calc sum statistics of the two languages

		internal void FinishVF (cFileInfoStat vStat1, cFileInfoStat vStat2) {

			if (miLang != 0) gM.UnexpectedCase ("");

			// Each language derives its own group totals first so the merge below copies complete
			// values.
			vStat1.FinishVFCalcSums ();
			vStat2.FinishVFCalcSums ();

			// Entry counts are left alone because they were already accumulated row by row in
			// FinishRow.
			for (int j = 0; j <= miN_TAG - 1; j++) {
				miTagCount [j] = vStat1.miTagCount [j] + vStat2.miTagCount [j];
				miTextLenSum [j] = vStat1.miTextLenSum [j] + vStat2.miTextLenSum [j];
				miTextLenMax [j] = Math.Max (vStat1.miTextLenMax [j], vStat2.miTextLenMax [j]);
			}
		}

		// calculate sums for each entry (ok for entry count)

		private void FinishVFCalcSums () {
			if (miLang == 0) gM.UnexpectedCase ("");

			// Order matters: WrdN must be summed before WrdX, which includes it, and the same
			// holds for PhrN before PhrX.
			miTagCount [(int) nTag.WrdN] = miTagCount [(int) nTag.WrdN_Gap] + miTagCount [(int) nTag.WrdN_NoGap];
			miTagCount [(int) nTag.WrdX] = miTagCount [(int) nTag.WrdN] + miTagCount [(int) nTag.WrdF] + miTagCount [(int) nTag.WrdC];

			miTagCount [(int) nTag.PhrN] = miTagCount [(int) nTag.PhrN_Gap] + miTagCount [(int) nTag.PhrN_NoGap];
			miTagCount [(int) nTag.PhrX] = miTagCount [(int) nTag.PhrN] + miTagCount [(int) nTag.PhrF] + miTagCount [(int) nTag.PhrC];

			miTagCount [(int) nTag.Add] = miTagCount [(int) nTag.AddGiv] + miTagCount [(int) nTag.AddRig]
					+ miTagCount [(int) nTag.AddWro] + miTagCount [(int) nTag.AddInf] + miTagCount [(int) nTag.AddPuz];

			miTagCount [(int) nTag.Med] = miTagCount [(int) nTag.MedAud] + miTagCount [(int) nTag.MedPic] + miTagCount [(int) nTag.MedVid]
					+ miTagCount [(int) nTag.MedTxt] + miTagCount [(int) nTag.MedPho];

			miTextLenSum [(int) nTag.WrdN] = miTextLenSum [(int) nTag.WrdN_Gap] + miTextLenSum [(int) nTag.WrdN_NoGap];
			miTextLenSum [(int) nTag.WrdX] = miTextLenSum [(int) nTag.WrdN] + miTextLenSum [(int) nTag.WrdF] + miTextLenSum [(int) nTag.WrdC];

			miTextLenSum [(int) nTag.PhrN] = miTextLenSum [(int) nTag.PhrN_Gap] + miTextLenSum [(int) nTag.PhrN_NoGap];
			miTextLenSum [(int) nTag.PhrX] = miTextLenSum [(int) nTag.PhrN] + miTextLenSum [(int) nTag.PhrF] + miTextLenSum [(int) nTag.PhrC];

			miTextLenSum [(int) nTag.Add] = miTextLenSum [(int) nTag.AddGiv] + miTextLenSum [(int) nTag.AddRig]
					+ miTextLenSum [(int) nTag.AddWro] + miTextLenSum [(int) nTag.AddInf] + miTextLenSum [(int) nTag.AddPuz];

			miTextLenSum [(int) nTag.Med] = miTextLenSum [(int) nTag.MedAud] + miTextLenSum [(int) nTag.MedPic] + miTextLenSum [(int) nTag.MedVid]
					+ miTextLenSum [(int) nTag.MedTxt] + miTextLenSum [(int) nTag.MedPho];

			miTextLenMax [(int) nTag.WrdN] = Math.Max (miTextLenMax [(int) nTag.WrdN_Gap], miTextLenMax [(int) nTag.WrdN_NoGap]);
			miTextLenMax [(int) nTag.WrdX] = gV.MaxInt (miTextLenMax [(int) nTag.WrdN], miTextLenMax [(int) nTag.WrdF], miTextLenMax [(int) nTag.WrdC]);

			miTextLenMax [(int) nTag.PhrN] = Math.Max (miTextLenMax [(int) nTag.PhrN_Gap], miTextLenMax [(int) nTag.PhrN_NoGap]);
			miTextLenMax [(int) nTag.PhrX] = gV.MaxInt (miTextLenMax [(int) nTag.PhrN], miTextLenMax [(int) nTag.PhrF], miTextLenMax [(int) nTag.PhrC]);

			// The five Add leaves need two three-argument calls, with the second folding in the
			// result of the first; Med is handled the same way.
			miTextLenMax [(int) nTag.Add] = gV.MaxInt (miTextLenMax [(int) nTag.AddGiv], miTextLenMax [(int) nTag.AddRig], miTextLenMax [(int) nTag.AddWro]);
			miTextLenMax [(int) nTag.Add] = gV.MaxInt (miTextLenMax [(int) nTag.Add], miTextLenMax [(int) nTag.AddInf], miTextLenMax [(int) nTag.AddPuz]);

			miTextLenMax [(int) nTag.Med] = gV.MaxInt (miTextLenMax [(int) nTag.MedAud], miTextLenMax [(int) nTag.MedPic], miTextLenMax [(int) nTag.MedVid]);
			miTextLenMax [(int) nTag.Med] = gV.MaxInt (miTextLenMax [(int) nTag.Med], miTextLenMax [(int) nTag.MedTxt], miTextLenMax [(int) nTag.MedPho]);
		}

		// tree text

		internal static string TagName (cUI vUI, nTag veITag) {
			switch (veITag) {
				case nTag.WrdX:     return vUI.Res (9464, "Stichwörter");
				// Sub-tags are passed through gV.Tx with a prefix pattern. WrdN_Gap, WrdN_NoGap
				// and AddGiv return an empty caption.
				case nTag.WrdN:     return gV.Tx ("* ~1", vUI.Res (9465, "davon normale V+n{{keywords}}"));
				case nTag.WrdN_Gap: return "";
				case nTag.WrdN_NoGap:return "";
				case nTag.WrdF:     return gV.Tx ("* ~1", vUI.Res (9466, "davon Formen"));
				case nTag.WrdC:     return gV.Tx ("* ~1", vUI.Res (9467, "davon Kommentare"));
				case nTag.PhrX:     return vUI.Res (9468, "Sätze");
				case nTag.PhrN:     return gV.Tx ("* ~1", vUI.Res (9469, "davon normale Sätze"));
				case nTag.PhrN_Gap: return gV.Tx ("* ... ~1", vUI.Res (9470, "mit Lücken"));
				case nTag.PhrN_NoGap: return gV.Tx ("* ... ~1", vUI.Res (9471, "ohne Lücken"));
				case nTag.PhrF:     return gV.Tx ("* ~1", vUI.Res (9472, "davon Übungen"));
				case nTag.PhrC:     return gV.Tx ("* ~1", vUI.Res (9473, "davon Kommentare"));
				case nTag.Add:      return vUI.Res (9474, "Zusatzinfos");
				case nTag.AddGiv:   return "";
				case nTag.AddRig:   return gV.Tx ("* ~1", vUI.Res (9475, "Richtige Alternativen"));
				case nTag.AddWro:   return gV.Tx ("* ~1", vUI.Res (9476, "Falsche Alternativen"));
				case nTag.AddInf:   return gV.Tx ("* ~1", vUI.Res (9477, "Lernhilfen"));
				case nTag.AddPuz:   return gV.Tx ("* ~1", vUI.Res (9478, "Rätsel-Texte"));
				case nTag.Med:      return vUI.Res (9479, "Media-Verweise");
				case nTag.MedAud:   return gV.Tx ("* ~1", vUI.Res (9480, "Audio"));
				case nTag.MedPic:   return gV.Tx ("* ~1", vUI.Res (9481, "Bild"));
				case nTag.MedVid:   return gV.Tx ("* ~1", vUI.Res (9482, "Video"));
				case nTag.MedTxt:   return gV.Tx ("* ~1", vUI.Res (9483, "Text"));
				case nTag.MedPho:   return gV.Tx ("* ~1", vUI.Res (9484, "Lautschrift"));
				default: gM.UnexpectedCase (""); return "";
			}
		}

		// emphasize some tags in html output with additional empty lines

		internal static bool AddEmptyLineBeforeTag (nTag veITag) {
			// These are the four group tags that open a section.
			switch (veITag) {
				case nTag.WrdX:
				case nTag.PhrX:
				case nTag.Add:
				case nTag.Med:
					return true;
				default:
					return false;
			}
		}

		// output of current value for one tag

		internal string TagCount (nTag veTag) {
			// Each accessor formats the stored value through StatStr, so zero appears as "-".
			return StatStr (miTagCount [(int) veTag]);
		}
		internal string EntryCount (nTag veTag) {
			return StatStr (miEntryCount [(int) veTag]);
		}
		internal string TextLenMax (nTag veTag) {
			return StatStr (miTextLenMax [(int) veTag]);
		}
		internal string TextLenSum (nTag veTag) {
			return StatStr (miTextLenSum [(int) veTag]);
		}

		// show statistics string, '-' in place of zero

		internal static string StatStr (int viNum) {
			// Non-zero values are formatted by gV.CultStr.
			if (viNum == 0) return "-"; else return gV.CultStr (viNum, true);
		}
	} // class cFileInfoStat
} // namespace Vok.Core.VF
