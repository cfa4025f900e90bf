/*
 * Parses one dictionary entry, given either as SGML-tagged text (GetFromSgml) or as LFG-tagged
 * text (GetFromLfg), into lemma lines and sense lines, where each sense holds an optional phrase
 * and a translation. While parsing, markup is turned into single-letter brace style codes such as
 * {k}, {n} and {-}, and CreateAddFromStyle or BitToTextAndAdd derive extra searchable forms from
 * the parts outside {k} labels. ToCheckedList then offers the lemmas and senses for choice, and
 * EnterToVoc writes the chosen ones into the vocabulary through cDictNewEntry. Both use one index
 * layout: lemma i at position i, a separator item at mLemma.Count, and sense i at mLemma.Count + 1
 * + i. GetFromSgml appends to mLemma and mSense without clearing them, while GetFromLfg calls
 * Clear first.
 */
namespace Vok.Core.Dictionary
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	using Vok.Core.UI;
	using Vok.Core.VEntry;
	using Vok.Core.VF;

	
	/// <summary>
	/// dictionary could be SGML file
	/// </summary>
	internal class cDictEntrySgml : cDictEntry
	{

		/// <summary>
		/// Carries separator state from one GetFromSgmlTreatBlock call to the next within a sense
		/// group. msCurSepPlainText is the separator placed before the block being parsed.
		/// msNextSepPlainText is set by that block for the block after it. Once mbInPhraseBlock is
		/// true, later blocks that have no phrase group are dropped.
		/// </summary>
		sealed private class cDictEntrySgmlArgs
		{
			internal string msCurSepPlainText;
			internal string msNextSepPlainText;
			internal bool mbInPhraseBlock;

			internal cDictEntrySgmlArgs()
			{
				// Starts empty rather than null, so a colon separator, which leaves this value
				// unchanged, passes on "" if no comma or semicolon has been seen yet.
				msNextSepPlainText = "";
			}
		}

		/// <summary>
		/// One parsed sense. miIEntry is the value miNEntry had when the sense was parsed, and
		/// miIGroup is the pass number from GetFromSgml. mSep is the separator placed before the
		/// translation when it is entered.
		/// </summary>
		sealed private class cDictEntrySgmlSense
		{
			internal int miIEntry;
			internal int miIGroup;
			internal cVBits mSep = new cVBits();
			internal cDictEntrySgmlLine mPhrase = new cDictEntrySgmlLine();
			internal cDictEntrySgmlLine mTrans = new cDictEntrySgmlLine();
			/// <summary>
			/// Index into mSensePos for the part-of-speech label of the sense's group; -1 means
			/// there is no label.
			/// </summary>
			internal int mjSensePos = -1;
		}

		sealed private class cDictEntrySgmlLemma
		{
			internal cDictEntrySgmlLine mLemma = new cDictEntrySgmlLine();
			/// <summary>
			/// Set only by GetFromSgml, from the &lt;pos&gt; element inside the lemma group;
			/// GetFromLfg leaves it null.
			/// </summary>
			internal string msPOS;
		}


		private List<cDictEntrySgmlSense> mSense = new List<cDictEntrySgmlSense>();
		private List<cDictEntrySgmlLemma> mLemma = new List<cDictEntrySgmlLemma>();
		/// <summary>
		/// Part-of-speech labels found at the head of SGML sense groups, in the order they were
		/// found; senses point into this list through mjSensePos.
		/// </summary>
		private List<string> mSensePos = new List<string>();
		/// <summary>
		/// Number of parse passes that found a level-3 ("a") sense group; EnterToVoc uses it to
		/// enter senses entry by entry.
		/// </summary>
		private int miNEntry;

		/// <summary>
		/// Empties only the lemma and sense lists; mSensePos and miNEntry are reset by GetFromSgml
		/// itself.
		/// </summary>
		internal void Clear()
		{
			mLemma.Clear();
			mSense.Clear();
		}
		/// <summary>
		/// After this, any method that reads the lists throws NullReferenceException.
		/// </summary>
		internal void Dispose()
		{
			mSense = null;
			mLemma = null;
		}

		/// <summary>
		/// With no numbered entries, the overload below runs once with entry 0. Otherwise it runs
		/// once for each entry number from 1 to miNEntry, so each sub-entry becomes its own
		/// vocabulary entry. The entry filter in that overload applies only when vbChoice is given.
		/// </summary>
		internal void
		EnterToVoc(cSession vSession, bool[] vbChoice, cDictOpt vDictOpt, cDictNewEntry vNewEntry, cAct vActDest)
		{
			if (miNEntry < 1) {
				EnterToVoc(vSession, 0, vbChoice, vDictOpt, vNewEntry, vActDest);
				return;
			}
			for (int xiEntries = 1; xiEntries <= miNEntry; xiEntries++) {
				EnterToVoc(vSession, xiEntries, vbChoice, vDictOpt, vNewEntry, vActDest);
			}
		}


		/// <summary>
		/// Builds one vocabulary entry: lemmas go into part 1 (foreign), and translations plus
		/// collected part-of-speech labels go into part 2 (own). The entry is stored by one call to
		/// vNewEntry.EnterToVoc. When mbPhraseSingle is on, each chosen phrase sense is then stored
		/// as a further entry of its own.
		/// </summary>
		internal void
		EnterToVoc(cSession vSession, int viIEntry, bool[] vbChoice, cDictOpt vDictOpt, cDictNewEntry vNewEntry, cAct vActDest)
		{
			// Any exception is passed to gM.ErrorMsgDev and swallowed, so entries already stored
			// before the failure stay stored.
			try {
				vNewEntry.PartClear(1);
				vNewEntry.PartClear(2);
				cVEntry xForeign = vNewEntry.VEntry(1);
				cVEntry xOwn = vNewEntry.VEntry(2);

				int xjSensePos = -1;
				StringBuilder xSensePos = new StringBuilder();
				for (int xi = 0, loopTo = mSense.Count - 1; xi <= loopTo; xi++) {
					cDictEntrySgmlSense xSense = mSense[xi];
					if (vbChoice != null) {
						// Senses sit after the lemmas and the separator item in the choice array.
						// For example, with 2 lemmas, sense 0 is read from vbChoice[3] and index 2
						// is the separator row. An array too short for the index counts as not
						// chosen.
						int xiChoice = mLemma.Count + 1 + xi;
						if (xiChoice >= vbChoice.Length || !vbChoice[xiChoice]) {
							continue;
						}
						// Numbered sub-entries are entered separately, so only senses whose
						// miIEntry matches the requested entry pass.
						if (miNEntry != 0) {
							if (viIEntry != xSense.miIEntry) {
								continue;
							}
						}
					}
					// Phrase senses are merged into this entry only when mbPhraseSingle is off;
					// with it on, they wait for the second loop below.
					if (!vDictOpt.mbPhraseSingle || !xSense.mPhrase.HasText) {
						if (!xSense.mPhrase.HasText) {
							cVBits xSep = xSense.mSep;
							// The first translation in part 2 gets no separator. Later ones get a
							// trailing space after their separator, unless the separator is empty
							// or only one special bit.
							if (vNewEntry.IsEmpty(2)) {
								xSep.Clear();
							} else if (!(xSep.IsEmpty || xSep.ConsistsOfOneSpecialOnly)) {
								if (!gV.StrEndsWithB(xSep.TextSum(cVBits.nControlStyle.ChrW), ' ')) {
									xSep.AddOrAppendText(" ", "0");
								}
							}
							xSense.mTrans.EnterVLin(vNewEntry.VEntry(2), false, xSep);
						} else {
							// Phrase and translation are each added with a paragraph break, so
							// they start on new lines.
							xSense.mPhrase.EnterVLin(xForeign, true, new cVBits(cVBit.nSpecial.Par));
							xSense.mTrans.EnterVLin(xOwn, true, new cVBits(cVBit.nSpecial.Par));
						}
						// A label is added only when the index rises, so consecutive senses of one
						// group add it once. For example, sense indices -1, 0, 0, 1 give "label0,
						// label1".
						if (xSense.mjSensePos > xjSensePos) {
							if (xSensePos.Length > 0) {
								xSensePos.Append(", ");
							}
							xSensePos.Append(mSensePos[xSense.mjSensePos].Trim());
							xjSensePos = xSense.mjSensePos;
						}
					}
				}
				// Lemmas take vbChoice indices 0 to mLemma.Count - 1 directly; a null vbChoice
				// selects all of them.
				for (int xi = 0, loopTo1 = mLemma.Count - 1; xi <= loopTo1; xi++) {
					cDictEntrySgmlLine xLemma = mLemma[xi].mLemma;
					if (vbChoice == null || (xi < vbChoice.Length && vbChoice[xi])) {
						cVBits xSep = new cVBits();
						// After the first lemma, each further lemma is joined with "; ". If the
						// foreign part is still empty and labels were collected, the lemma's plain
						// text is added as a form of its own, and the labels are appended in {k}
						// style.
						if (xForeign.HasWrd) {
							xSep.AddOrAppendText("; ", "0");
						} else if (xSensePos.Length > 0) {
							xLemma.AddRigAndSetPuz(xLemma.ToPlainText, true);
							xLemma.AppendToText("{k} " + xSensePos.ToString());
						}
						xLemma.EnterVLin(xForeign, false, xSep);
					}
				}
				vNewEntry.EnterToVoc(vSession, vActDest, vDictOpt, "", "");

				// Each chosen phrase sense becomes its own entry: the phrase alone as the foreign
				// part, and its translation as the own part.
				if (vDictOpt.mbPhraseSingle) {
					xjSensePos = -1;
					for (int xi = 0, loopTo2 = mSense.Count - 1; xi <= loopTo2; xi++) {
						cDictEntrySgmlSense xSense = mSense[xi];
						if (vbChoice != null) {
							int xiChoice = mLemma.Count + 1 + xi;
							if (xiChoice >= vbChoice.Length || !vbChoice[xiChoice]) {
								continue;
							}
							if (miNEntry != 0) {
								if (viIEntry != xSense.miIEntry) {
									continue;
								}
							}
						}
						if (xSense.mPhrase.HasText) {
							// Both parts are cleared again for each phrase, so no lemma or earlier
							// phrase carries over into the next entry.
							vNewEntry.PartClear(1);
							vNewEntry.PartClear(2);
							xSense.mPhrase.EnterVLin(vNewEntry.VEntry(1), false, null);
							xSense.mTrans.EnterVLin(vNewEntry.VEntry(2), false, null);
							vNewEntry.EnterToVoc(vSession, vActDest, vDictOpt, "", "");
						}
					}
				}
			} catch (Exception ex) {
				gM.ErrorMsgDev(ex, "", "");
			}
		}

		/// <summary>
		/// Joins the translations of all non-phrase senses in tagged form. The first sense gets no
		/// separator; each later one is preceded by its separator, with a space added if the
		/// separator does not already end in one. Genus markers " {k}m{/k}", " {k}f{/k}" and "
		/// {k}n{/k}" can then be removed. For wiki output, {f} codes are dropped and {k}…{/k}
		/// becomes {…}.
		/// </summary>
		internal string
		WrdTranslationToText(bool vbRemoveGermanGenus, bool vbForWiki)
		{
			StringBuilder s = new StringBuilder();
			string sTrans;
			// On an exception the text built so far is still post-processed and returned.
			try {
				foreach (cDictEntrySgmlSense x in mSense) {
					if (!x.mPhrase.HasText) {
						string sSep = x.mSep.TextSum(cVBits.nControlStyle.ChrW);
						if (s.Length != 0) {
							if (!string.IsNullOrEmpty(sSep)) {
								if (gV.StrEndsWithB(sSep, ' ')) {
									s.Append(sSep);
								} else {
									s.Append(sSep + " ");
								}
							}
						}
						s.Append(x.mTrans.ToTagSty);
					}
				}
			} catch (Exception ex) {
				gM.ErrorMsgDev(ex, "", "");
			}
			sTrans = s.ToString();
			if (vbRemoveGermanGenus) {
				sTrans = gV.SReplace(sTrans, " {k}m{/k}", "");
				sTrans = gV.SReplace(sTrans, " {k}f{/k}", "");
				sTrans = gV.SReplace(sTrans, " {k}n{/k}", "");
			}
			if (vbForWiki) {
				sTrans = gV.SReplace(sTrans, "{f}", "");
				sTrans = gV.SReplace(sTrans, "{/f}", "");
				sTrans = gV.SReplace(sTrans, "{k}", "{");
				sTrans = gV.SReplace(sTrans, "{/k}", "}");
			}
			return sTrans;
		}

		/// <summary>
		/// Builds the selection list in the shared layout: lemmas, checked; then the separator
		/// item, unchecked; then senses. Counters are kept apart for word senses (index 0) and
		/// phrase senses (index 1), and a sense is pre-checked only if every vDictOpt limit for its
		/// kind allows it.
		/// </summary>
		internal override cCheckedList<string>
		ToCheckedList(cDictOpt vDictOpt)
		{
			// xiGroupHi is the highest group seen so far and xiGroupLo the position within that
			// group; xnSenseTotal counts pre-checked senses.
			int[] xiGroupHi = {
				-1,
				-1
			};
			int[] xiGroupLo = {
				0,
				0
			};
			int[] xnSenseTotal = {
				0,
				0
			};
			cCheckedList<string> xCheckedList = new cCheckedList<string>(-1);
			foreach (cDictEntrySgmlLemma xLemma in mLemma) {
				xCheckedList.AddItem(ChoiceCapt(xLemma.mLemma.ToPlainText), true);
			}
			// Its index equals mLemma.Count, which is why EnterToVoc adds 1 when reading sense
			// choices.
			xCheckedList.AddItem(msCHOICE_PHR_SEP, false);
			foreach (cDictEntrySgmlSense xSense in mSense) {
				string sItem = "";
				if (xSense.mPhrase.HasText) {
					// Phrase rows are indented five spaces and shown as "phrase = translation".
					sItem = "     " + ChoiceCapt(xSense.mPhrase.ToPlainText + " = " + xSense.mTrans.ToPlainText);
				} else {
					sItem = ChoiceCapt(xSense.mTrans.ToPlainText);
				}
				bool bChecked = false;
				int iPhr = xSense.mPhrase.HasText ? 1 : 0;
				// A new group resets the position counter. Senses from GetFromLfg keep group 0, so
				// they never count as group 1 when first-group-only is set.
				if (xSense.miIGroup > xiGroupHi[iPhr]) {
					xiGroupHi[iPhr] = xSense.miIGroup;
					xiGroupLo[iPhr] = 0;
				}
				xiGroupLo[iPhr]++;
				// Example with first-group-only off, miMaxPerGroup 2 and miMaxTotal 3: senses in
				// groups 1,1,1,2,2 are checked yes, yes, no (position 3 is past 2), yes, no (the
				// total already reached 3). A per-group maximum of 0 means no per-group limit.
				if (vDictOpt.mbMeanSent[iPhr]) {
					if (xiGroupHi[iPhr] == 1 || !vDictOpt.mbFirstGroupOnly[iPhr]) {
						if (vDictOpt.miMaxPerGroup[iPhr] == 0 || vDictOpt.miMaxPerGroup[iPhr] >= xiGroupLo[iPhr]) {
							if (xnSenseTotal[iPhr] < vDictOpt.miMaxTotal[iPhr]) {
								bChecked = true;
								xnSenseTotal[iPhr] += 1;
							}
						}
					}
				}
				xCheckedList.AddItem(sItem, bChecked);
			}
			return xCheckedList;
		}


		/// <summary>
		/// Turns text into a list caption: U+0085 becomes "...", guillemets become straight double
		/// quotes, and CRLF pairs are removed.
		/// </summary>
		private static string
		ChoiceCapt(string vsText)
		{
			vsText = gV.SReplace(vsText, "\u0085", "...");
			vsText = gV.SReplace(vsText, '«', '"');
			vsText = gV.SReplace(vsText, '»', '"');
			vsText = gV.SReplace(vsText, "\r\n", "");
			return vsText;
		}


		/// <summary>
		/// Reads the SGML entry. The text is cut to the inside of &lt;entry&gt;, contents that are
		/// not wanted are removed, and one lemma is taken from &lt;lemma.grp&gt;. The nested sense
		/// groups are then walked level by level, and each innermost text is split into sense
		/// blocks by GetFromSgmlTreatBlock. If there is no complete lemma group, nothing is added.
		/// </summary>
		internal void
		GetFromSgml(string vsDictPth, string vsText, cDicts.nDataType veDictDataType)
		{
			string[] xSense = new string[4];
			string sSense = "";
			cDictEntrySgmlArgs xArgs = new cDictEntrySgmlArgs();

			// The bare file name selects the dictionary-specific rules in RemoveFinalStop and
			// NoteTreat.
			string sDictFile = gIO.FileOf(vsDictPth);
			vsText = RemoveFinalStop(sDictFile, vsText);

			int p = vsText.IndexOf("<entry>", StringComparison.Ordinal);
			if (p >= 0) {
				vsText = vsText.Substring(p + ("<entry>").Length);
			}
			p = vsText.IndexOf("</entry>", StringComparison.Ordinal);
			if (p >= 0) {
				vsText = vsText.Substring(0, p);
			}

			p = vsText.IndexOf("<pron>", StringComparison.Ordinal);
			if (p >= 0) {
				int p1 = vsText.IndexOf("</pron>", p, StringComparison.Ordinal);
				if (p1 >= 0) {
					string xPron = vsText.Substring(p + ("<pron>").Length, p1 - p - ("<pron>").Length);
					gV.NoSuffixB(gV.NoPrefixB(xPron.Trim(), '['), ']');
				}
			}
			// Whole elements, content included, are dropped, so pronunciation, inflection,
			// cross-reference groups and homograph numbers never reach lemma or sense text.
			vsText = gV.RemoveTagCont(vsText, "<pron>", "</pron>");
			vsText = gV.RemoveTagCont(vsText, "<flex>", "</flex>");
			vsText = gV.RemoveTagCont(vsText, "<ref.grp>", "</ref.grp>");
			vsText = gV.RemoveTagCont(vsText, "<number.hom>", "</number.hom>");
			vsText = gV.SReplace(vsText, "&amp;middot;", "");
			vsText = gV.SReplace(vsText, "&amp;middot2;", "");
			vsText = gV.SReplace(vsText, "&middot;", "");
			vsText = gV.SReplace(vsText, "|", "");
			p = vsText.IndexOf("<lemma.grp>", StringComparison.Ordinal);
			if (p < 0) {
				return;
			}
			p += ("<lemma.grp>").Length;
			int p2 = vsText.IndexOf("</lemma.grp>", p, StringComparison.Ordinal);
			if (p2 < 0) {
				return;
			}
			string xLemma = vsText.Substring(p, p2 - p);
			// Everything after the lemma group becomes the level-0 text from which sense groups
			// are cut.
			xSense[0] = vsText.Substring(p2 + ("</lemma.grp>").Length);

			xLemma = gV.RemoveTagCont(xLemma, "<paren.grp>", "</paren.grp>");
			xLemma = gV.RemoveTagCont(xLemma, "<note>", "</note>");
			string xPOS = "";
			p = xLemma.IndexOf("<pos>", StringComparison.Ordinal);
			if (p >= 0) {
				p += ("<pos>").Length;
				int p0 = xLemma.IndexOf("</pos>", p, StringComparison.Ordinal);
				if (p0 >= 0) {
					xPOS = xLemma.Substring(p, p0 - p);
				}
			}
			xLemma = gV.SReplace(xLemma, "`", "");
			xLemma = gV.SReplace(xLemma, "|", "");
			xLemma = gV.SReplace(xLemma, "·", "");
			xLemma = gV.SReplace(xLemma, "<sep.komma>", ", ");
			xLemma = gV.SReplace(xLemma, "<sep.semicolon>", "; ");
			xLemma = gV.SReplace(xLemma, "<sep.colon>", ": ");
			// InsertStyle runs before the tags are stripped, so the style codes it puts before
			// each tag survive as {k}, {n} and so on.
			string sLemma = gV.RemoveTagCont(InsertStyle(xLemma), '<', '>');
			cDictEntrySgmlLemma xSgmlLemma = new cDictEntrySgmlLemma();
			xSgmlLemma.mLemma.SetText(cIso.SReplace(sLemma, true, veDictDataType, true, true, false));
			CreateAddFromStyle(xSgmlLemma.mLemma, sLemma, veDictDataType);
			xSgmlLemma.msPOS = xPOS;
			mLemma.Add(xSgmlLemma);

			// Text before <sense.grp> is discarded, and its closing tags are removed so they
			// cannot end a level early.
			p = xSense[0].IndexOf("<sense.grp>", StringComparison.Ordinal);
			if (p >= 0) {
				xSense[0] = xSense[0].Substring(p + ("<sense.grp>").Length);
			}
			xSense[0] = gV.SReplace(xSense[0], "</sense.grp>", "");

			mSensePos.Clear();
			miNEntry = 0;
			int iNGroup = 0;
			// xSense[0..3] hold the remaining text at levels 0 (whole), 1 ("i" groups), 2 ("1"
			// groups) and 3 ("a" groups). iLevelHi is the first level to refill in the next pass.
			// iLevelLo keeps the last level at which a group tag was found and is not reset
			// between passes.
			short iLevelLo = 0;
			short iLevelHi = 1;
			do {
				// For each level, the first group of that kind in the parent text is moved down
				// and the parent keeps what follows it. Without such a group, the whole parent
				// passes down and the parent is emptied. For example,
				// "<sense.1.grp>A…</sense.1.grp><sense.1.grp>B…" gives A at level 3 in this pass
				// and leaves the B group in xSense[1] for the next pass.
				for (short iLevel = iLevelHi; iLevel <= 3; iLevel++) {
					switch (iLevel) {
						case 1:
							sSense = "i";
							break;
						case 2:
							sSense = "1";
							break;
						case 3:
							sSense = "a";
							break;
					}
					p = xSense[(iLevel - 1)].IndexOf("<sense." + sSense + ".grp", StringComparison.Ordinal);
					if (p >= 0) {
						p = xSense[(iLevel - 1)].IndexOf('>', p) + (">").Length;
						p2 = xSense[(iLevel - 1)].IndexOf("</sense." + sSense + ".grp", p, StringComparison.Ordinal);
						if (p2 >= 0) {
							xSense[iLevel] = xSense[(iLevel - 1)].Substring(p, p2 - p);
							iLevelLo = iLevel;
							p2 = xSense[(iLevel - 1)].IndexOf('>', p2) + (">").Length;
							xSense[(iLevel - 1)] = xSense[(iLevel - 1)].Substring(p2);
						}
					} else {
						xSense[iLevel] = xSense[(iLevel - 1)];
						xSense[(iLevel - 1)] = "";
					}
				}
				// Groups are numbered from 1, one per pass; ToCheckedList compares this number
				// with 1 for its first-group-only option.
				iNGroup += 1;
				int jSensePos = -1;
				// A part-of-speech label is taken only when <pos> comes before any <phrase or
				// <trans in the group. It is removed from the text and stored in mSensePos, and
				// all senses of this pass share its index.
				p = xSense[3].IndexOf("<pos>", StringComparison.Ordinal);
				if (p >= 0) {
					p2 = xSense[3].IndexOf("<phrase", StringComparison.Ordinal);
					if (p2 < 0 || p2 > p) {
						p2 = xSense[3].IndexOf("<trans", StringComparison.Ordinal);
						if (p2 < 0 || p2 > p) {
							p2 = xSense[3].IndexOf("</pos>", p, StringComparison.Ordinal);
							if (p2 >= 0) {
								string xS = "";
								// The "&amp;box;" gram mark right after a part of speech is taken
								// into the label as " reg".
								if (gV.StrContainsAtB(xSense[3], p2, "</pos><gram> &amp;box;</gram>")) {
									xS = xSense[3].Substring(p + ("<pos>").Length, p2 - p - ("<pos>").Length) + " reg";
									xSense[3] = xSense[3].Remove(p, p2 + ("</pos><gram> &amp;box;</gram>").Length - p);
								} else {
									xS = xSense[3].Substring(p + ("<pos>").Length, p2 - p - ("<pos>").Length);
									xSense[3] = xSense[3].Remove(p, p2 + ("</pos>").Length - p);
								}
								xS = gV.RemoveTagCont(xS, '<', '>');
								mSensePos.Add(xS);
								jSensePos = mSensePos.Count - 1;
							}
						}
					}
				}
				// Counted after the label step, so senses of this pass get the new entry number
				// through miNEntry.
				if (iLevelLo == 3) {
					miNEntry += 1;
				}
				// Each group starts with ";" as the separator before its first block, and
				// phrase-block mode off.
				xArgs.msCurSepPlainText = ";";
				xArgs.mbInPhraseBlock = false;
				// Each call consumes at least one block from the front of xSense[3], so the loop
				// ends once that text has no content left.
				do {
					GetFromSgmlTreatBlock(xSense, xArgs, veDictDataType, sDictFile, jSensePos, iNGroup);
					xArgs.msCurSepPlainText = xArgs.msNextSepPlainText;
				} while (gV.StrHasContent(xSense[3]));
				xSense[3] = "";
				// Searches down from level 3 for the deepest parent level that still has text; the
				// next pass refills from there. When nothing is left, iLevelHi ends at 0 and the
				// outer loop stops.
				iLevelHi = 3;
				for (; iLevelHi >= 1; iLevelHi += -1) {
					if (gV.StrHasContent(xSense[(iLevelHi - 1)])) {
						break;
					}
				}
			} while (iLevelHi > 1 || gV.StrHasContent(xSense[0]));
		}

		/// <summary>
		/// Cuts one block from the front of sSense[3], up to its first &lt;sep.*&gt; tag, and sets
		/// the separator for the next block from that tag. The block is turned into one sense: an
		/// optional phrase from &lt;phrase.grp&gt;, plus the styled, tag-free translation. The
		/// sense is added only if its translation has text.
		/// </summary>
		private void
		GetFromSgmlTreatBlock(string[] sSense, cDictEntrySgmlArgs vArgs, cDicts.nDataType veDictDataType, string vsDictFile, int vjSensePos, int viNGroup)
		{
			int p = sSense[3].IndexOf("<sep.", StringComparison.Ordinal);
			string sISense = null;
			if (p >= 0) {
				sISense = sSense[3].Substring(0, p);
				int q = sSense[3].IndexOf('>', p) + (">").Length;
				bool bColon = false;
				string sSep = sSense[3].Substring(p, q - p);
				switch (sSep) {
					case "<sep.komma>":
						vArgs.msNextSepPlainText = ", ";
						// A comma inside a phrase group does not end the block. The block is
						// extended to the next <sep.semicolon>, or to the end, inner commas become
						// ", ", and the phrase group is closed once at the end. The next separator
						// becomes "; ".
						int pPh = sSense[3].IndexOf("<phrase.grp", StringComparison.Ordinal);
						if (pPh >= 0 && pPh < p) {
							p = sSense[3].IndexOf("<sep.semicolon>", StringComparison.Ordinal);
							if (p < 0) {
								sISense = sSense[3];
								p = sSense[3].Length;
								q = p;
							} else {
								sISense = sSense[3].Substring(0, p);
								q = p + ("<sep.semicolon>").Length;
							}
							sISense = gV.SReplace(sISense, "<sep.komma>", ", ");
							sISense = gV.SReplace(sISense, "</phrase.grp>", "");
							sISense += "</phrase.grp>";
							vArgs.msNextSepPlainText = "; ";
						}
						break;
					// A colon keeps the previous next-separator. A block before the colon that has
					// no <trans is dropped, although the text after the colon is still consumed.
					case "<sep.colon>":
						if (!sISense.Contains("<trans")) {
							bColon = true;
						}
						break;
					default:
						vArgs.msNextSepPlainText = "; ";
						break;
				}
				if (p >= 0) {
					sSense[3] = sSense[3].Substring(q);
				} else {
					sSense[3] = "";
				}
				if (bColon) {
					return;
				}
			} else {
				sISense = sSense[3];
				sSense[3] = "";
			}
			// Blocks holding only blanks add nothing.
			if (string.IsNullOrEmpty((sISense.Trim()))) {
				return;
			}

			// Parenthesised groups are removed only before the first <trans; those inside or after
			// the translation are kept.
			p = sISense.IndexOf("<trans", StringComparison.Ordinal);
			if (p >= 0) {
				sISense = gV.RemoveTagCont(sISense.Substring(0, p), "<paren.grp>", "</paren.grp>") + sISense.Substring(p);
			}
			p = sISense.IndexOf("<trans", StringComparison.Ordinal);
			if (p >= 0) {
				// Joins a phrase that was split into adjacent phrase groups back into one phrase,
				// so only one phrase is read below.
				sISense = NoteTreat(sISense, vsDictFile);
				sISense = gV.SReplace(sISense, "</phrase></phrase.grp><phrase.grp><phrase>", "");
				sISense = gV.SReplace(sISense, "</phrase><phrase.grp><phrase>", "");
				sISense = gV.SReplace(sISense, "</phrase>, <phrase.grp><phrase>", ", ");
			}

			cDictEntrySgmlSense xSense = new cDictEntrySgmlSense();
			xSense.miIEntry = miNEntry;
			xSense.mjSensePos = vjSensePos;
			xSense.miIGroup = viNGroup;
			p = sISense.IndexOf("<phrase.grp>", StringComparison.Ordinal);
			if (p < 0) {
				// Once a group has produced a phrase, later blocks of that group without a phrase
				// group are skipped.
				if (vArgs.mbInPhraseBlock) {
					return;
				}
			} else {
				vArgs.mbInPhraseBlock = true;
				p += ("<phrase.grp>").Length;
				int rp = sISense.IndexOf("</phrase.grp>", p, StringComparison.Ordinal);
				if (rp < 0) {
					return;
				}
				sISense = sISense.Substring(p, rp - p);
				p = sISense.IndexOf("<phrase>", StringComparison.Ordinal);
				// Only the first <phrase> element becomes the phrase; everything after its closing
				// tag is left for the translation.
				int rp1 = sISense.IndexOf("</phrase>", p + ("<phrase>").Length, StringComparison.Ordinal);
				if (p < 0 || rp1 < 0) {
					return;
				}
				p += ("<phrase>").Length;
				string sPhrase = InsertStyle(sISense.Substring(p, rp1 - p));
				sPhrase = gV.RemoveTagCont(sPhrase, '<', '>');
				sPhrase = RemoveFirstSpace(sPhrase);
				sPhrase = gV.SReplace(sPhrase, "()", "");
				xSense.mPhrase.SetText(cIso.SReplace(sPhrase, true, veDictDataType, true, true, false));
				CreateAddFromStyle(xSense.mPhrase, sPhrase, veDictDataType);
				sISense = sISense.Substring(rp1 + ("</phrase>").Length);
			}

			string sTrans = InsertStyle(sISense);
			sTrans = gV.RemoveTagCont(sTrans, '<', '>');
			sTrans = RemoveFirstSpace(sTrans);
			sTrans = gV.SReplace(sTrans, "()", "");
			xSense.mTrans.SetText(cIso.SReplace(sTrans, true, veDictDataType, true, true, false));
			CreateAddFromStyle(xSense.mTrans, sTrans, veDictDataType);

			// The separator comes from the state carried in from the previous block, not from this
			// block's own tag.
			xSense.mSep = new cVBits(vArgs.msCurSepPlainText, "0");
			if (!xSense.mTrans.HasText) {
				return;
			}
			mSense.Add(xSense);
		}


		/// <summary>
		/// Reads an LFG entry in stages. The header up to &lt;/FG&gt; is reduced to its lemmas, and
		/// multiword groups are rewritten. Label elements are put in parentheses, and bracket
		/// markers are set: [|] splits lemma from translation, [,] and [;] separate items, [phr]
		/// separates blocks. Style codes are inserted and all tags stripped, then the first block
		/// fills lemmas and word senses while each later block becomes one phrase sense.
		/// </summary>
		internal void
		GetFromLfg(string vsDictPth, string vsText)
		{
			string[] xSense = new string[3];
			string sDictFile = gIO.FileOf(vsDictPth);
			vsText = RemoveFinalStop(sDictFile, vsText);
			string sText = "";
			int p = vsText.IndexOf("</FG>", StringComparison.Ordinal);
			if (p >= 0) {
				p += ("</FG>").Length;
				string sTemp = vsText.Substring(0, p);
				vsText = vsText.Substring(p);
				// If the header has <LFT>, the LFT content is dropped and its RR lemmas become ST
				// text joined by [,]. Otherwise the RR lemmas are dropped.
				if (sTemp.Contains("<LFT>")) {
					sTemp = gV.RemoveTagCont(sTemp, "<LFT>", "</LFT>");
					sTemp = gV.SReplace(sTemp, "</RR><RR>", "[,]");
					sTemp = gV.SReplace(sTemp, "<RR>", "<ST>");
					sTemp = gV.SReplace(sTemp, "</RR>", "</ST>");
				} else {
					sTemp = gV.RemoveTagCont(sTemp, "<RR>", "</RR>");
				}
				sText = sText + sTemp;
			}
			sText = sText + vsText;

			vsText = sText;
			sText = "";
			// Each multiword group whose part before <SG> has <LFREF> gets its RR items joined
			// with "; " into an <MWLF> element. For example, "<RR>a</RR><RR>b</RR>" gives
			// "<MWLF>a; b</MWLF>" followed by the original RR items. A single RR item is replaced
			// by its MWLF element alone.
			do {
				p = vsText.IndexOf("<MWG>", StringComparison.Ordinal);
				if (p < 0) {
					break;
				}
				p += ("<MWG>").Length;
				sText = sText + vsText.Substring(0, p);
				vsText = vsText.Substring(p);
				p = vsText.IndexOf("</MWG>", StringComparison.Ordinal);
				if (p < 0) {
					break;
				}
				p += ("</MWG>").Length;
				string sTemp = vsText.Substring(0, p);
				vsText = vsText.Substring(p);
				p = sTemp.IndexOf("<SG>", StringComparison.Ordinal);
				string sSG = null;
				if (p < 0) {
					sSG = "";
				} else {
					sSG = sTemp.Substring(p);
					sTemp = sTemp.Substring(0, p);
				}
				if (sTemp.Contains("<LFREF>")) {
					p = sTemp.IndexOf("<RR>", StringComparison.Ordinal);
					if (p >= 0) {
						sTemp = sTemp.Substring(p);
						string sMWLF = sTemp;
						sMWLF = gV.SReplace(sMWLF, "</RR><RR>", "; ");
						sMWLF = gV.SReplace(sMWLF, "<RR>", "");
						sMWLF = gV.SReplace(sMWLF, "</RR>", "");
						sMWLF = "<MWLF>" + sMWLF + "</MWLF>";
						if (sTemp.Contains("</RR><RR>")) {
							sTemp = sMWLF + sTemp;
						} else {
							sTemp = sMWLF;
						}
					}
				}
				sTemp = sTemp + sSG;
				sText = sText + sTemp;
			} while (true);
			sText = sText + vsText;

			vsText = sText;
			// Wraps label elements (NOTE, DOM, GEO, ETYM, ABBR, CONT) in parentheses. A run of
			// labels, each closing tag directly followed by another label tag, shares one pair.
			// For example, "<DOM>a</DOM><GEO>b</GEO>" becomes "<DOM>(a</DOM><GEO>b)</GEO>". A '<'
			// without '>' or a missing closing tag ends the loop early.
			int p0 = -1;
			bool bError = false;
			do {
				if (p0 + 1 >= vsText.Length) {
					break;
				}
				p0 = vsText.IndexOf('<', p0 + 1);
				if (p0 < 0) {
					break;
				}
				int r = vsText.IndexOf('>', p0);
				if (r < 0) {
					bError = true;
					break;
				}
				p0 += ("<").Length;
				string sTag = vsText.Substring(p0, r - p0);
				p0 = r + (">").Length;
				if (sTag == "NOTE" || sTag == "DOM" || sTag == "GEO" || sTag == "ETYM" || sTag == "ABBR" || sTag == "CONT") {
					vsText = vsText.Insert(p0, "(");
					p0 += ("(").Length;
					while (true) {
						r = vsText.IndexOf("</" + sTag + ">", p0, StringComparison.Ordinal);
						if (r < 0) {
							bError = true;
							break;
						}
						int p2 = r + ("</" + sTag + ">").Length;
						bool bLabel = false;
						string sTag2 = "";
						if (gV.StrContainsAtB(vsText, p2, '<')) {
							int r2 = vsText.IndexOf('>', p2);
							if (r2 >= 0) {
								p2 += ("<").Length;
								sTag2 = vsText.Substring(p2, r2 - p2);
								p2 = r2 + (">").Length;
								if (sTag2 == "NOTE" || sTag2 == "DOM" || sTag2 == "GEO" || sTag2 == "ETYM" || sTag2 == "ABBR" || sTag2 == "CONT") {
									bLabel = true;
								}
							} else {
								bError = true;
							}
						}
						if (!bLabel) {
							break;
						}
						sTag = sTag2;
						p0 = p2;
					}
					if (!bError) {
						vsText = vsText.Insert(r, ")");
						// Scanning resumes just before the inserted ")", so the closing tag after
						// it is read next as an ordinary tag.
						p0 = r - 1;
					}
				}
			} while (!(p0 < 0 || bError));

			// Places the bracket markers that the splitting below relies on; they survive the tag
			// stripping because they are not in angle brackets.
			vsText = gV.SReplace(vsText, "<SG>", "[|]<SG>");
			vsText = gV.SReplace(vsText, "</DOM><DOM>", ",</DOM><DOM>");
			vsText = gV.SReplace(vsText, "</TR><TR>", "</TR>[,]<TR>");
			vsText = gV.SReplace(vsText, "</GR><GR>", ",</GR><GR>");
			vsText = gV.SReplace(vsText, "<TRSUB>", "[;]<TRSUB>");
			vsText = gV.SReplace(vsText, "</SG><MWG>", "</SG>[phr]<MWG>");
			vsText = gV.SReplace(vsText, "</MWG><MWG>", "</MWG>[phr]<MWG>");
			vsText = gV.SReplace(vsText, "</FG><MWG>", "</FG>[phr]<MWG>");
			vsText = gV.SReplace(vsText, "</REFSNO><REFSNO>", "</REFSNO>,<REFSNO>");
			// Sense ids are tried as 1, 2, 3 and so on, until one is missing or the number passes
			// 100. Each one except the first gets "[;]" before it.
			int iS = 0;
			do {
				iS += 1;
				string sS = gV.DataStr(iS);
				if (vsText.Contains("<S id=" + sS + ">")) {
					if (iS != 1) {
						vsText = gV.SReplace(vsText, "<S id=" + sS + ">", "[;]<S id=" + sS + ">");
					}
				} else {
					iS = 0;
				}
			} while (!(iS == 0 || iS > 100));

			// A space after each opening tag keeps words apart once the tags are stripped.
			vsText = gV.SReplace(vsText, "<ST>", "<ST> ");
			vsText = gV.SReplace(vsText, "<ANTE>", "<ANTE> ");
			vsText = gV.SReplace(vsText, "<WORD>", "<WORD> ");
			vsText = gV.SReplace(vsText, "<BIT>", "<BIT> ");
			vsText = gV.SReplace(vsText, "<NOTE>", "<NOTE> ");
			vsText = gV.SReplace(vsText, "<GEO>", "<GEO> ");
			vsText = gV.SReplace(vsText, "<DOM>", "<DOM> ");
			vsText = gV.SReplace(vsText, "<ETYM>", "<ETYM> ");
			vsText = gV.SReplace(vsText, "<GR>", "<GR> ");
			vsText = gV.SReplace(vsText, "<DEF>", "<DEF> ");
			vsText = gV.SReplace(vsText, "<CONT>", "<CONT> ");
			vsText = gV.SReplace(vsText, "<MWG>", "<MWG> ");
			vsText = gV.SReplace(vsText, "<REF>", "<REF> s. ");
			vsText = gV.SReplace(vsText, "<REFSNO>", "<REFSNO> ");
			// Group elements get {n} and label elements {k}, each closed by {-}. RR references
			// become {RR}…{/RR} for BitToTextAndAdd, and <LFREF> becomes " ~".
			vsText = gV.SReplace(vsText, "<FG>", "{n}<FG>");
			vsText = gV.SReplace(vsText, "</FG>", "{-}</FG>");
			vsText = gV.SReplace(vsText, "<MWLF>", "{n}<MWLF>");
			vsText = gV.SReplace(vsText, "</MWLF>", "{-}</MWLF>");
			vsText = gV.SReplace(vsText, "<SG>", "{n}<SG>");
			vsText = gV.SReplace(vsText, "</SG>", "{-}</SG>");
			vsText = gV.SReplace(vsText, "<MWG>", "{n}<MWG>");
			vsText = gV.SReplace(vsText, "</MWG>", "{-}</MWG>");
			vsText = gV.SReplace(vsText, "<DOM>", "{k}<DOM>");
			vsText = gV.SReplace(vsText, "</DOM>", "{-}</DOM>");
			vsText = gV.SReplace(vsText, "<ETYM>", "{k}<ETYM>");
			vsText = gV.SReplace(vsText, "</ETYM>", "{-}</ETYM>");
			vsText = gV.SReplace(vsText, "<GEO>", "{k}<GEO>");
			vsText = gV.SReplace(vsText, "</GEO>", "{-}</GEO>");
			vsText = gV.SReplace(vsText, "<GR>", "{k}<GR>");
			vsText = gV.SReplace(vsText, "</GR>", "{-}</GR>");
			vsText = gV.SReplace(vsText, "<NOTE>", "{k}<NOTE>");
			vsText = gV.SReplace(vsText, "</NOTE>", "{-}</NOTE>");
			vsText = gV.SReplace(vsText, "<CONT>", "{k}<CONT>");
			vsText = gV.SReplace(vsText, "</CONT>", "{-}</CONT>");
			vsText = gV.SReplace(vsText, "<ABBR>", "{k}<ABBR>");
			vsText = gV.SReplace(vsText, "</ABBR>", "{-}</ABBR>");
			vsText = gV.SReplace(vsText, "<DEF>", "{k}<DEF>");
			vsText = gV.SReplace(vsText, "</DEF>", "{-}</DEF>");
			vsText = gV.SReplace(vsText, "<LFREF>", " ~");
			vsText = gV.SReplace(vsText, "<RR>", "{RR}");
			vsText = gV.SReplace(vsText, "</RR>", "{/RR}");
			vsText = gV.RemoveTagCont(vsText, '<', '>');
			vsText = cIso.SReplace(vsText, false, cDicts.nDataType.Lfg, true, true, false);

			// Removes one space after any leading brace codes. For example, "{n}{n} Haus" becomes
			// "{n}{n}Haus".
			p = 0;
			while (p < vsText.Length) {
				char c = vsText[p];
				if (c == '{') {
					p = vsText.IndexOf('}', p + ("{").Length);
					if (p < 0) {
						break;
					}
					p += 1;
				} else if (c == ' ') {
					vsText = vsText.Remove(p, 1);
					break;
				} else {
					break;
				}
			}

			// The first block, taken before bLab is set, splits at [|] into lemmas and word
			// senses. Every later block is one phrase sense, with a paragraph separator and its
			// [,] and [;] turned into plain punctuation.
			Clear();
			bool bLab = false;
			do {
				p = vsText.IndexOf("[phr]", StringComparison.Ordinal);
				string sSense = null;
				if (p < 0) {
					sSense = vsText;
					vsText = "";
				} else {
					sSense = vsText.Substring(0, p);
					vsText = vsText.Substring(p + ("[phr]").Length);
				}
				p = sSense.IndexOf("[|]", StringComparison.Ordinal);
				if (p < 0) {
					xSense[1] = sSense;
					xSense[2] = "";
				} else {
					xSense[1] = sSense.Substring(0, p);
					xSense[2] = sSense.Substring(p + ("[|]").Length);
				}
				if (bLab) {
					for (int v = 1; v <= 2; v++) {
						xSense[v] = gV.SReplace(xSense[v], "[,]", ",");
						xSense[v] = gV.SReplace(xSense[v], "[;]", ";");
					}
					cDictEntrySgmlSense xSgmlSense = new cDictEntrySgmlSense();
					xSgmlSense.mSep = new cVBits(cVBit.nSpecial.Par);
					BitToTextAndAdd(xSense[1], xSgmlSense.mPhrase);
					BitToTextAndAdd(xSense[2], xSgmlSense.mTrans);
					mSense.Add(xSgmlSense);
				} else {
					for (int v = 1; v <= 2; v++) {
						string sSep = "";
						string sLemma = xSense[v];
						// Items are split at [,] or [;]; any other '[' is skipped. Each sense
						// stores the separator that follows it, and the last item keeps the
						// previous one. For "a[,]b[;]c" the senses get ",", ";" and ";".
						while (gV.StrHasContent(sLemma)) {
							p = -1;
							do {
								p = sLemma.IndexOf('[', p + 1);
								if (p < 0) {
									break;
								}
							} while (!gV.StrContainsAtB(sLemma, p, "[,]") && !gV.StrContainsAtB(sLemma, p, "[;]"));
							if (p < 0) {
								sSense = sLemma;
								sLemma = "";
							} else if (gV.StrContainsAtB(sLemma, p, "[,]")) {
								sSense = sLemma.Substring(0, p);
								sSep = ",";
								sLemma = sLemma.Substring(p + ("[,]").Length);
							} else {
								sSense = sLemma.Substring(0, p);
								sSep = ";";
								sLemma = sLemma.Substring(p + ("[;]").Length);
							}
							if (v == 1) {
								cDictEntrySgmlLemma xSgmlLemma = new cDictEntrySgmlLemma();
								BitToTextAndAdd(sSense, xSgmlLemma.mLemma);
								mLemma.Add(xSgmlLemma);
							} else {
								cDictEntrySgmlSense xSgmlSense = new cDictEntrySgmlSense();
								xSgmlSense.mSep = new cVBits(sSep, "0");
								BitToTextAndAdd(sSense, xSgmlSense.mTrans);
								mSense.Add(xSgmlSense);
							}
						}
					}
					bLab = true;
				}
			} while (gV.StrHasContent(vsText));
		}

		/// <summary>
		/// Fills one line from LFG style text. Each {RR}…{/RR} span is cut out and added as a form
		/// of its own. The text outside {k} labels, cleaned of empty parentheses, is added as a
		/// further form when labels exist. The remaining styled text becomes the line text.
		/// </summary>
		private static void
		BitToTextAndAdd(string vsText, cDictEntrySgmlLine vLine)
		{
			while (true) {
				int p = vsText.IndexOf("{RR}", StringComparison.Ordinal);
				if (p < 0) {
					break;
				}
				int p2 = p + ("{RR}").Length;
				int r = vsText.IndexOf("{/RR}", p, StringComparison.Ordinal);
				if (r < 0) {
					break;
				}
				int r2 = r + ("{/RR}").Length;
				string sRig = vsText.Substring(p2, r - p2);
				vsText = vsText.Remove(p, r2 - p);
				sRig = gV.RemoveTagCont(sRig, '{', '}');
				sRig = gV.SReplace(sRig, "  ", " ");
				vLine.AddRigAndSetPuz(sRig, false);
			}

			// Removes one space that follows the leading brace codes.
			int p0 = 0;
			while (p0 < vsText.Length) {
				char c = vsText[p0];
				if (c == ' ') {
					vsText = vsText.Remove(p0, 1);
					break;
				} else if (c == '{') {
					p0 = vsText.IndexOf('}', p0 + ("{").Length);
					if (p0 < 0) {
						break;
					}
					p0 += ("}").Length;
				} else {
					break;
				}
			}

			// sFont is a stack of style letters: a three-character code pushes its letter and {-}
			// pops one. Text is copied into sSense only while the style in effect is not k. The
			// comma in "{-},{k}" between two labels is skipped. For example, "Bank
			// {k}(fin{-},{k}econ){-}" gives sSense "Bank".
			string sSense = "";
			string sFont = "n";
			bool bAdd = false;
			p0 = -1;
			int jVBits = 0;
			do {
				p0 = vsText.IndexOf('{', p0 + 1);
				if (p0 >= 0) {
					// Only three-character codes such as {k} change the stack; longer braces are
					// left alone here.
					if (vsText.IndexOf('}', p0) == p0 + 2) {
						string c = vsText[p0 + 1].ToString();
						switch (c) {
							case "-":
								if (gV.StrHasContent(sFont)) {
									sFont = sFont.Substring(0, sFont.Length - 1);
								}
								break;
							case "a":
							case "n":
							case "f":
							case "k":
							case "u":
							case "g":
							case "p":
								sFont = sFont + c;
								break;
						}
					}
				} else {
					p0 = vsText.Length;
				}
				if (!bAdd) {
					sSense = sSense + vsText.Substring(jVBits, p0 - jVBits);
				}
				if (bAdd && gV.StrContainsAtB(vsText, p0, "{-},{k}")) {
					p0 += ("{-}").Length;
					jVBits = p0 + (",").Length;
				} else {
					jVBits = p0;
				}
				bAdd = gV.StrEndsWithB(sFont, 'k');
			} while (p0 < vsText.Length);

			sSense = gV.RemoveTagCont(sSense, '{', '}');
			sSense = gV.SReplace(sSense, "(,,,)", "");
			sSense = gV.SReplace(sSense, "(,,)", "");
			sSense = gV.SReplace(sSense, "(,)", "");
			sSense = gV.SReplace(sSense, "()", "");
			sSense = gV.SReplace(sSense, "  ", " ");
			sSense = sSense.Trim();
			// The unlabelled text is added only when the line really has a {k} label, so a line
			// without labels gets no duplicate form.
			if (gV.StrHasContent(sSense) && vsText.Contains("{k}")) {
				vLine.AddRigAndSetPuz(sSense, true);
			}

			vLine.SetText(vsText);
		}


		/// <summary>
		/// Removes the first space only if it comes before any character other than three-character
		/// brace codes. For example, "{k} abc" becomes "{k}abc", while "a b" is unchanged; null or
		/// empty input gives "".
		/// </summary>
		private static string
		RemoveFirstSpace(string vsText)
		{
			if (string.IsNullOrEmpty(vsText)) {
				return "";
			}
			int p = -1;
			while (p + 1 < vsText.Length) {
				p += 1;
				char c = vsText[p];
				switch (c) {
					case ' ':
						return vsText.Remove(p, 1);
					case '{':
						if (gV.StrContainsAtB(vsText, p + 2, '}')) {
							p += 2;
						} else {
							return vsText;
						}
						break;
					default:
						return vsText;
				}
			}
			return vsText;
		}


		/// <summary>
		/// First rewrites each three-character code as the style letter then in effect, and drops
		/// codes that repeat the current letter. For example, "{n}a{k}b{-}c" becomes "a{k}b{n}c".
		/// It then adds forms without labels. A leading {k} label followed by plain text adds the
		/// plain text; otherwise each {k} run is cut out up to the next code and the rest is added.
		/// </summary>
		private static void
		CreateAddFromStyle(cDictEntrySgmlLine vLine, string vsText, cDicts.nDataType veDictDataType)
		{
			vsText = vsText.Trim();
			string sFont = "n";
			char cFontSav = 'n';

			int p = -1;
			while (true) {
				p = vsText.IndexOf('{', p + 1);
				if (p < 0) {
					break;
				}
				int rp = vsText.IndexOf('}', p);
				if (rp != p + 2) {
					continue;
				}
				char c = vsText[p + 1];
				if (c == '-') {
					if (gV.StrHasContent(sFont)) {
						sFont = sFont.Substring(0, sFont.Length - 1);
					}
					if (gV.StrHasContent(sFont)) {
						c = sFont[sFont.Length - 1];
					} else {
						c = '\0';
					}
				} else {
					sFont = sFont + c;
				}
				if (c == cFontSav) {
					vsText = vsText.Remove(p, rp + ("}").Length - p);
					// Stepping back one keeps the scan at the same place after the code is
					// removed.
					p -= 1;
				} else {
					vsText = vsText.Substring(0, p + 1) + c + vsText.Substring(rp);
					cFontSav = c;
				}
			}

			bool bAddRig = false;
			p = vsText.IndexOf("{k}", StringComparison.Ordinal);
			if (p < 0) {
				return;
			} else if (p == 0) {
				p += ("{k}").Length;
				// With a single leading label, for example "{k}fam{n}Haus", the form added is
				// "Haus".
				int p0 = vsText.IndexOf("{k}", p, StringComparison.Ordinal);
				if (p0 < 0) {
					p0 = vsText.IndexOf('{', p);
					if (p0 >= 0) {
						vLine.AddRigAndSetPuz(CreateAddFromStyleAdd(vsText.Substring(p0), veDictDataType), true);
					}
				} else {
					int p2 = vsText.IndexOf('{', p0 + ("{k}").Length);
					// Two labels with nothing styled after the second: the text between them, all
					// text before the second label, and everything after the first label's end are
					// each added.
					if (p2 < 0) {
						p2 = vsText.IndexOf('{', p);
						vLine.AddRigAndSetPuz(CreateAddFromStyleAdd(vsText.Substring(p2, p0 - p2), veDictDataType), true);
						vLine.AddRig(CreateAddFromStyleAdd(vsText.Substring(0, p0), veDictDataType));
						vLine.AddRig(CreateAddFromStyleAdd(vsText.Substring(p2), veDictDataType));
					} else {
						bAddRig = true;
					}
				}
			} else {
				bAddRig = true;
			}
			if (!bAddRig) {
				return;
			}

			// Every {k} run up to the next code is removed. A final {k} run with no code after it
			// cuts the text off there.
			string sTaildLabel = vsText;
			p = -1;
			do {
				p = sTaildLabel.IndexOf("{k}", p + 1, StringComparison.Ordinal);
				if (p < 0) {
					break;
				}
				int rp = sTaildLabel.IndexOf('{', p + ("{k}").Length);
				if (rp >= 0) {
					sTaildLabel = sTaildLabel.Remove(p, rp - p);
					p -= 1;
				} else {
					sTaildLabel = sTaildLabel.Substring(0, p);
					break;
				}
			} while (true);
			vLine.AddRigAndSetPuz(CreateAddFromStyleAdd(sTaildLabel, veDictDataType), true);
		}

		/// <summary>
		/// Strips brace codes and empty parentheses, trims, and converts the text with
		/// cIso.SReplace for the dictionary's data type.
		/// </summary>
		private static string
		CreateAddFromStyleAdd(string vsAdd, cDicts.nDataType veDictDataType)
		{
			vsAdd = gV.RemoveTagCont(vsAdd, '{', '}');
			vsAdd = gV.SReplace(vsAdd, "()", "");
			vsAdd = vsAdd.Trim();
			return cIso.SReplace(vsAdd, true, veDictDataType, true, true, false);
		}

		internal static string
		ToRtf_OLD(cDictEntrySgmlRenderer xRenderer)
		{
			return xRenderer.ToRtf_OLD();
		}

		/// <summary>
		/// Puts a style code before each listed opening tag and {-} before its closing tag. k marks
		/// labels, n plain text, g phrases, p pronunciation and u homograph numbers. Matching is by
		/// prefix, so "&lt;paren" also hits "&lt;paren.grp&gt;" and "&lt;phrase" also hits
		/// "&lt;phrase.grp&gt;". It must run before tags are stripped.
		/// </summary>
		internal static string
		InsertStyle(string vsText)
		{
			vsText = gV.SReplace(vsText, "<dom", "{k}<dom");
			vsText = gV.SReplace(vsText, "</dom", "{-}</dom");
			vsText = gV.SReplace(vsText, "<flex", "{k}<flex");
			vsText = gV.SReplace(vsText, "</flex", "{-}</flex");
			vsText = gV.SReplace(vsText, "<gram", "{k}<gram");
			vsText = gV.SReplace(vsText, "</gram", "{-}</gram");
			vsText = gV.SReplace(vsText, "<meta", "{k}<meta");
			vsText = gV.SReplace(vsText, "</meta", "{-}</meta");
			vsText = gV.SReplace(vsText, "<note", "{k}<note");
			vsText = gV.SReplace(vsText, "</note", "{-}</note");
			vsText = gV.SReplace(vsText, "<number.hom", "{u}<number.hom");
			vsText = gV.SReplace(vsText, "</number.hom", "{-}</number.hom");
			vsText = gV.SReplace(vsText, "<paren", "{n}<paren");
			vsText = gV.SReplace(vsText, "</paren", "{-}</paren");
			vsText = gV.SReplace(vsText, "<phrase", "{g}<phrase");
			vsText = gV.SReplace(vsText, "</phrase", "{-}</phrase");
			vsText = gV.SReplace(vsText, "<pos", "{k}<pos");
			vsText = gV.SReplace(vsText, "</pos", "{-}</pos");
			vsText = gV.SReplace(vsText, "<pron", "{p}<pron");
			vsText = gV.SReplace(vsText, "</pron", "{-}</pron");
			vsText = gV.SReplace(vsText, "<ref", "{n}<ref");
			vsText = gV.SReplace(vsText, "</ref", "{-}</ref");
			vsText = gV.SReplace(vsText, "<trans", "{n}<trans");
			vsText = gV.SReplace(vsText, "</trans", "{-}</trans");
			vsText = gV.SReplace(vsText, "<usg", "{k}<usg");
			vsText = gV.SReplace(vsText, "</usg", "{-}</usg");
			return vsText;
		}


		/// <summary>
		/// Handles a note standing before the first &lt;trans. If two notes stand there, all notes
		/// before the translation are removed. A single note is removed and, when the file's rule
		/// allows, put back as " (note)" at the end of the last translation. For example, in
		/// euro_eng_deu.sgml
		/// "&lt;note&gt;fig.&lt;/note&gt;&lt;sep.colon&gt;&lt;trans&gt;x&lt;/trans&gt;" becomes
		/// "&lt;trans&gt;x&lt;note&gt; (fig.)&lt;/note&gt;&lt;/trans&gt;".
		/// </summary>
		private static string
		NoteTreat(string vsISense, string vsDictFile)
		{
			int m = vsISense.IndexOf("<trans", StringComparison.Ordinal);
			if (m < 0) {
				return vsISense;
			}
			int p = vsISense.IndexOf("<note>", StringComparison.Ordinal);
			if (p < 0 || p > m) {
				return vsISense;
			}
			int loc = p + ("<note>").Length;
			int r = vsISense.IndexOf("</note>", p, StringComparison.Ordinal);
			if (r < 0) {
				return vsISense;
			}
			int loc1 = r + ("</note>").Length;
			int p0 = vsISense.IndexOf("<note>", r, StringComparison.Ordinal);
			if (p0 >= 0 && p0 < m) {
				return gV.RemoveTagCont(vsISense.Substring(0, m), "<note>", "</note>") + vsISense.Substring(m);
			}
			string sNote = vsISense.Substring(loc, r - loc).Trim();
			vsISense = vsISense.Remove(p, loc1 - p);
			if (gV.StrContainsAtB(vsISense, p, "<sep.colon>")) {
				vsISense = vsISense.Remove(p, "<sep.colon>".Length);
				sNote = sNote + ":";
			}
			if (gV.StrEndsWithB(sNote, ": a.")) {
				sNote = gV.NoSuffixB(sNote, ": a.") + ":";
			}
			// c records that the note ended in a colon, including a following <sep.colon> or a
			// trailing ": a.". b records that it was wholly in parentheses; each flag's mark is
			// stripped from the note.
			bool c = false;
			if (gV.StrEndsWithB(sNote, ':')) {
				c = true;
				sNote = sNote.Substring(0, sNote.Length - 1);
			}
			bool b = false;
			if (gV.StrBeginsWithB(sNote, '(') && gV.StrEndsWithB(sNote, ')')) {
				b = true;
				sNote = sNote.Substring(1, sNote.Length - 2);
			}
			bool bTreat = true;
			if (sNote == "od.") {
				bTreat = false;
			}
			// The file name sets the flag for each known dictionary, so the "od." rule only
			// decides for names not listed.
			switch (vsDictFile.ToLower()) {
				case "euro_deu_eng.sgml":
				case "euro_deu_eng_demo.sgml":
					bTreat = true;
					break;
				case "euro_deu_fra.sgml":
				case "euro_deu_fra_demo.sgml":
					bTreat = !b;
					break;
				case "euro_deu_ita.sgml":
				case "euro_deu_ita_demo.sgml":
					bTreat = !b;
					break;
				case "euro_deu_spa.sgml":
				case "euro_deu_spa_demo.sgml":
					bTreat = c && !b;
					break;
				case "euro_eng_deu.sgml":
				case "euro_eng_deu_demo.sgml":
					bTreat = c;
					break;
				case "euro_fra_deu.sgml":
				case "euro_fra_deu_demo.sgml":
					bTreat = c;
					break;
				case "euro_ita_deu.sgml":
				case "euro_ita_deu_demo.sgml":
					bTreat = !b;
					break;
				case "euro_spa_deu.sgml":
				case "euro_spa_deu_demo.sgml":
					bTreat = true;
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			if (bTreat) {
				p = vsISense.LastIndexOf("</trans>", StringComparison.Ordinal);
				vsISense = vsISense.Insert(p, "<note> (" + sNote + ")</note>");
			}
			return vsISense;
		}

		/// <summary>
		/// For the listed eng and spa dictionaries, removes one period before a known run of
		/// closing tags. For example, "house.&lt;/trans&gt;&lt;/sense.grp&gt;&lt;/entry&gt;"
		/// becomes "house&lt;/trans&gt;&lt;/sense.grp&gt;&lt;/entry&gt;". Text ending in two
		/// periods is left as is. Other known files pass unchanged, and unknown names are reported
		/// through gM.UnexpectedCase and also pass unchanged.
		/// </summary>
		private static string
		RemoveFinalStop(string vsDictFile, string vsText)
		{
			string sFinalStop = "";
			string stringExpr = vsDictFile.ToLower();
			short xCase;
			switch (stringExpr) {
				case "euro_eng_deu.sgml":
				case "euro_spa_deu.sgml":
				case "euro_deu_eng.sgml":
				case "euro_deu_spa.sgml":
				case "euro_eng_deu_demo.sgml":
				case "euro_spa_deu_demo.sgml":
				case "euro_deu_eng_demo.sgml":
				case "euro_deu_spa_demo.sgml":
					xCase = 1;
					break;
				case "euro_fra_deu.sgml":
				case "euro_ita_deu.sgml":
				case "euro_deu_fra.sgml":
				case "euro_deu_ita.sgml":
				case "euro_fra_deu_demo.sgml":
				case "euro_ita_deu_demo.sgml":
				case "euro_deu_fra_demo.sgml":
				case "euro_deu_ita_demo.sgml":
				case "fachk-wi_deu_eng.lfg":
				case "fachk-wi_eng_deu.lfg":
				case "fachk-wi_eng_deu_demo.lfg":
				case "fachk-wi_deu_eng_demo.lfg":
					return vsText;
				default:
					gM.UnexpectedCase("");
					return vsText;
			}
			// The twelve endings are tried in order, forms with </entry> first, and only the first
			// match is changed.
			for (; xCase <= 12; xCase++) {
				switch (xCase) {
					case 1:
						sFinalStop = "</trans></sense.grp></entry>";
						break;
					case 2:
						sFinalStop = "</trans></sense.1.grp></entry>";
						break;
					case 3:
						sFinalStop = "</trans></sense.a.grp></sense.grp></entry>";
						break;
					case 4:
						sFinalStop = "</trans></phrase.grp></sense.grp></entry>";
						break;
					case 5:
						sFinalStop = "</trans></phrase.grp></sense.1.grp></entry>";
						break;
					case 6:
						sFinalStop = "</trans></phrase.grp></sense.a.grp></sense.grp></entry>";
						break;
					case 7:
						sFinalStop = "</trans></sense.grp>";
						break;
					case 8:
						sFinalStop = "</trans></sense.1.grp>";
						break;
					case 9:
						sFinalStop = "</trans></sense.a.grp></sense.grp>";
						break;
					case 10:
						sFinalStop = "</trans></phrase.grp></sense.grp>";
						break;
					case 11:
						sFinalStop = "</trans></phrase.grp></sense.1.grp>";
						break;
					case 12:
						sFinalStop = "</trans></phrase.grp></sense.a.grp></sense.grp>";
						break;
				}
				if (gV.StrEndsWithB(vsText, "." + sFinalStop) && !gV.StrEndsWithB(vsText, ".." + sFinalStop)) {
					vsText = gV.NoSuffixB(vsText, "." + sFinalStop) + sFinalStop;
					break;
				}
			}
			return vsText;
		}


		/// <summary>
		/// Builds a plain lemma from an LFG lemma piece. With &lt;LFT&gt;, the first RR item is
		/// used, and if it begins with the ANTE text it is put behind the rest, so "to pay" with
		/// ANTE "to" gives "pay: to pay". Without &lt;LFT&gt;, the text after &lt;/ANTE&gt; is put
		/// first in the same way. Marks, semicolons and commas are removed, and parentheses are
		/// removed except for the listed words.
		/// </summary>
		internal static string
		ExtractLemmaFromLfg(string vsLemmaBit)
		{
			string sLabel = null;
			if (vsLemmaBit.Contains("<LFT>")) {
				int p = vsLemmaBit.IndexOf("<RR>", StringComparison.Ordinal);
				int r = vsLemmaBit.IndexOf("</RR>", p + ("<RR>").Length, StringComparison.Ordinal);
				if (p < 0 || r < 0) {
					gM.UnexpectedCase("");
					return "";
				}
				p += ("<RR>").Length;
				sLabel = vsLemmaBit.Substring(p, r - p);
				sLabel = gV.RemoveTagCont(sLabel, " <GR>", "</GR>");
				sLabel = gV.RemoveTagCont(sLabel, "<GR>", "</GR>");
				p = vsLemmaBit.IndexOf("<ANTE>", StringComparison.Ordinal);
				if (p >= 0) {
					p += ("<ANTE>").Length;
					r = vsLemmaBit.IndexOf("</ANTE>", p, StringComparison.Ordinal);
					if (r >= 0) {
						string sAnte = vsLemmaBit.Substring(p, r - p);
						if (gV.StrBeginsWithB(sLabel, sAnte)) {
							sLabel = sLabel.Substring(sAnte.Length).Trim() + ": " + sLabel;
						}
					}
				}
			} else {
				sLabel = vsLemmaBit;
				sLabel = gV.RemoveTagCont(sLabel, "<RR>", "</RR>");
				sLabel = gV.RemoveTagCont(sLabel, "<GR>", "</GR>");
				sLabel = gV.SReplace(sLabel, "</WORD><WORD>&comma; ", ", ");
				sLabel = gV.SReplace(sLabel, "</WORD><WORD>", " ");
				sLabel = gV.RemoveTagCont(sLabel, "<ETYM>", "</ETYM>");
				sLabel = gV.SReplace(sLabel, "</LF><LF>", ", ");
				sLabel = gV.SReplace(sLabel, "</WORD>, </GR>", " ");
				int p = sLabel.IndexOf("</ANTE>", StringComparison.Ordinal);
				if (p >= 0) {
					p += ("</ANTE>").Length;
					sLabel = sLabel.Substring(p) + ": " + sLabel;
				}
				sLabel = gV.SReplace(sLabel, "</ANTE>", " ");
				sLabel = gV.RemoveTagCont(sLabel, '<', '>');
			}
			sLabel = gV.SReplace(sLabel, "`", "");
			sLabel = gV.SReplace(sLabel, "´", "");
			sLabel = gV.SReplace(sLabel, "|", "");
			sLabel = cIso.SReplace(sLabel, false, cDicts.nDataType.Lfg, true, true, false);
			sLabel = gV.SReplace(sLabel, ";", "");
			sLabel = gV.SReplace(sLabel, ",", "");
			sLabel = sLabel.Trim();
			// Listed words drop their optional part instead of keeping its letters.
			// "Schaden(s)ersatz" gives "Schadenersatz" where the default would give
			// "Schadensersatz"; "Eingangs(steuer)satz" is kept with its parentheses.
			switch (sLabel) {
				case "Betriebswirtschaft(slehre)":
					sLabel = "Betriebswirtschaft";
					break;
				case "Dispo(sitions)kredit":
					sLabel = "Dispokredit";
					break;
				case "Eingangs(steuer)satz":
					sLabel = "Eingangs(steuer)satz";
					break;
				case "kurzfristige (hochliquide) Anlagen":
					sLabel = "kurzfristige Anlagen";
					break;
				case "Schaden(s)aufnahme":
					sLabel = "Schadenaufnahme";
					break;
				case "Schaden(s)begleichung":
					sLabel = "Schadenbegleichung";
					break;
				case "Schaden(s)begrenzung":
					sLabel = "Schadenbegrenzung";
					break;
				case "Schaden(s)bericht":
					sLabel = "Schadenbericht";
					break;
				case "Schaden(s)ersatz":
					sLabel = "Schadenersatz";
					break;
				case "Schaden(s)ersatzanspruch":
					sLabel = "Schadenersatzanspruch";
					break;
				case "Schaden(s)ersatzklage":
					sLabel = "Schadenersatzklage";
					break;
				case "Schaden(s)ersatzzahlung":
					sLabel = "Schadenersatzzahlung";
					break;
				case "schaden(s)frei":
					sLabel = "schadenfrei";
					break;
				case "Schaden(s)freiheitsrabatt":
					sLabel = "Schadenfreiheitsrabatt";
					break;
				case "Schaden(s)höhe":
					sLabel = "Schadenhöhe";
					break;
				case "Schaden(s)minderung":
					sLabel = "Schadenminderung";
					break;
				case "Schaden(s)ursache":
					sLabel = "Schadenursache";
					break;
				default:
					sLabel = gV.SReplace(sLabel, "(", "");
					sLabel = gV.SReplace(sLabel, ")", "");
					break;
			}
			return sLabel;
		}

		/// <summary>
		/// Applied from the innermost call outward: pos.in, gram.in and meta contents are removed,
		/// tags stripped, parentheses, accent marks and bars dropped, the text converted as Sgml,
		/// then semicolons and commas removed and the result trimmed.
		/// "&lt;meta&gt;x&lt;/meta&gt;Haus(tür)" gives "Haustür".
		/// </summary>
		internal static string
		ExtractLemmaFromSgml(string vsLemmaBit)
		{
			return gV.SReplace(gV.SReplace(cIso.SReplace(gV.SReplace(gV.SReplace(gV.SReplace(gV.SReplace(gV.SReplace(gV.RemoveTagCont(gV.RemoveTagCont(gV.RemoveTagCont(gV.RemoveTagCont(vsLemmaBit, "<pos.in>", "</pos.in>"), "<gram.in>", "</gram.in>"), "<meta>", "</meta>"), '<', '>'), "(", ""), ")", ""), "`", ""), "´", ""), "|", ""), false, cDicts.nDataType.Sgml, true, true, false), ";", ""), ",", "").Trim();
		}


		/// <summary>
		/// Expands the "&amp;dash;" short forms into full words, removes leading spaces, drops
		/// numbered flex notes, and makes every dash element hold "-".
		/// </summary>
		internal static string
		NoAbbreviations(string vsText)
		{
			string sSrc = "";
			string sDes = "";
			for (short xiCase = 1; xiCase <= 19; xiCase++) {
				switch (xiCase) {
					case 1:
						sSrc = "e&dash;e";
						sDes = "eine";
						break;
					case 2:
						sSrc = "e&dash;m";
						sDes = "einem";
						break;
					case 3:
						sSrc = "e&dash;n";
						sDes = "einen";
						break;
					case 4:
						sSrc = "e&dash;r";
						sDes = "einer";
						break;
					case 5:
						sSrc = "e&dash;s";
						sDes = "eines";
						break;
					case 6:
						sSrc = "j&dash;d";
						sDes = "jemand";
						break;
					case 7:
						sSrc = "j&dash;m";
						sDes = "jemandem";
						break;
					case 8:
						sSrc = "j&dash;n";
						sDes = "jemanden";
						break;
					case 9:
						sSrc = "j&dash;s";
						sDes = "jemandes";
						break;
					case 10:
						sSrc = "m&dash;e";
						sDes = "meine";
						break;
					case 11:
						sSrc = "m&dash;m";
						sDes = "meinem";
						break;
					case 12:
						sSrc = "m&dash;n";
						sDes = "meinen";
						break;
					case 13:
						sSrc = "m&dash;r";
						sDes = "meiner";
						break;
					case 14:
						sSrc = "m&dash;s";
						sDes = "meines";
						break;
					case 15:
						sSrc = "s&dash;e";
						sDes = "seine";
						break;
					case 16:
						sSrc = "s&dash;m";
						sDes = "seinem";
						break;
					case 17:
						sSrc = "s&dash;n";
						sDes = "seinen";
						break;
					case 18:
						sSrc = "s&dash;r";
						sDes = "seiner";
						break;
					case 19:
						sSrc = "s&dash;s";
						sDes = "seines";
						break;
				}
				int pStart = 0;
				do {
					pStart = vsText.IndexOf(sSrc, pStart, StringComparison.Ordinal);
					if (pStart < 0) {
						break;
					}
					// A match is expanded only at the start of the text or after '>', space or
					// '('. It must also be followed by the end of the text or one of "< ,.;:!?)".
					// So "j&dash;m helfen" becomes "jemandem helfen", while "xj&dash;m" stays.
					bool bTreat = true;
					if (pStart > 0) {
						if (!gV.StrContains("> (", vsText[pStart - 1])) {
							bTreat = false;
						}
					}
					int p = pStart + sSrc.Length;
					if (p < vsText.Length) {
						if (!gV.StrContains("< ,.;:!?)", vsText[p])) {
							bTreat = false;
						}
					}
					if (bTreat) {
						vsText = vsText.Substring(0, pStart) + sDes + vsText.Substring(p);
						pStart += sDes.Length;
					} else {
						pStart += 1;
					}
				} while (true);
			}

			// Skips line breaks and tags at the start and deletes every space among them, up to
			// the first other character. "<a> <b> text" becomes "<a><b>text".
			int p0 = 0;
			do {
				if (p0 >= vsText.Length) {
					break;
				}
				char c = vsText[p0];
				if (c == '\r' || c == '\n') {
					p0 += 1;
				} else if (c == '<') {
					p0 = vsText.IndexOf('>', p0 + ("<").Length);
					if (p0 < 0) {
						break;
					}
					p0 += 1;
				} else if (c == ' ') {
					vsText = vsText.Remove(p0, 1);
				} else {
					break;
				}
			} while (true);

			// Handles flex elements starting with " (" and a digit. If the ")" closes right before
			// </flex>, the whole element goes, as with "<flex> (2)</flex>". Otherwise only the
			// number part goes, so "<flex> (2) -en</flex>" becomes "<flex> -en</flex>". Stepping
			// back one rescans the same spot.
			int p1 = -1;
			do {
				p1 = vsText.IndexOf("<flex> (", p1 + 1, StringComparison.Ordinal);
				if (p1 < 0) {
					break;
				}
				int p2 = p1 + ("<flex>").Length;
				int p3 = p2 + (" (").Length;
				if (p3 >= vsText.Length) {
					continue;
				}
				if (!gV.StrContains("0123456789", vsText[p3])) {
					continue;
				}
				int r = vsText.IndexOf("</flex>", p2, StringComparison.Ordinal);
				if (r < 0) {
					break;
				}
				int r2 = r + ("</flex>").Length;
				int r3 = vsText.IndexOf(')', p2);
				if (r3 < 0) {
					continue;
				}
				if (r3 >= r) {
					continue;
				}
				r3 += (")").Length;
				if (r3 == r) {
					vsText = vsText.Remove(p1, r2 - p1);
					p1 -= 1;
				} else {
					vsText = vsText.Remove(p2, r3 - p2);
					p1 -= 1;
				}
			} while (true);

			// Whatever a dash element holds is replaced by "-", and the scan continues after the
			// new element.
			int p4 = 0;
			do {
				p4 = vsText.IndexOf("<dash>", p4, StringComparison.Ordinal);
				if (p4 < 0) {
					break;
				}
				int r = vsText.IndexOf("</dash>", p4, StringComparison.Ordinal);
				if (r < 0) {
					break;
				}
				vsText = vsText.Substring(0, p4) + "<dash>-</dash>" + vsText.Substring(r + ("</dash>").Length);
				p4 += ("<dash>-</dash>").Length;
			} while (true);
			return vsText;
		}
	}
}
