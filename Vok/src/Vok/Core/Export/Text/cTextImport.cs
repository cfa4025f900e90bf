/*
 * Imports vocabulary entries from text into the vocabulary file, taking the text from the
 * clipboard, a file or a string, as plain text or RTF. InitFinish parses a template of [field]
 * captions, {group} braces and literal prefixes into mElems; CalcSearch then gives each element
 * the list of prefixes that can end it and says which element comes next. Start walks the source
 * range with those searches, groups fields into entries, and writes each entry through
 * StartUpdateVoc. Vocabulary text passes through StartVText: media and addition marks are cut out
 * into queues and replaced by placeholder characters, the text is split into lines at separators,
 * and StartVTextEnterVLin puts the queued items back at their placeholders. Callers set up with
 * the Init methods, then InitFinish or SetPrefsImportAML_DEV, then one SetSource method, and call
 * Start last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Vok.Core;
using Vok.Core.UI;

using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.VEntry.Sty;
using Vok.Core.User;

namespace Vok.Core.Export.Text {

	public class cTextImport {

		#region VarDecl
		//=====================================
		public delegate cRichTextBoxUI CreateRichTextBox();
	    /// <summary>
	    /// Factory for the rich text box. ReadSourceText calls it only when the source is RTF, to
	    /// turn RTF into text and to read formatting one character at a time.
	    /// </summary>
	    private CreateRichTextBox mdelCreateRichTextBox;

		private const int miSTY_IND_DEFAULT = 0;
		private const int miSEP_TYPE1_COUNT = 4;
		private const int miSEP_TYPE2_COUNT = 3;
		/// <summary>
		/// Placeholder characters that stand in for an extracted media reference or addition in a
		/// field's text. Their matching objects wait in queues in text order.
		/// </summary>
		private static char maMED_TEMP = '\0';
		private static char maADD_TEMP = '\u0001';
		/// <summary>
		/// Length of one placeholder as a string. Used to step past a placeholder and to strip one
		/// off the end of a line.
		/// </summary>
		private static int miMED_TEMP_LEN = maMED_TEMP.ToString().Length;
		private static int miADD_TEMP_LEN = maADD_TEMP.ToString().Length;
		/// <summary>
		/// Inside a media reference, "; " is replaced by this before the reference is split into
		/// file names.
		/// </summary>
		private static string msMED_SEP_TEMP = "*";
		/// <summary>
		/// Inserted after a bold-keyword prefix so that StartVTextEnterVLin finds it as a mark and
		/// adds a Sort special at that point.
		/// </summary>
		private static string msSORT_MARK_TEMP = "\u0003";
		public enum nEncoding {
			Auto = 0, ANSI = 1, Unicode = 2, UnicodeBigEndian = 3, UTF8 = 4
		}

		public enum nSepType1 {
			D123 = 0, Abc = 1, RomanCap = 2, RomanSm = 3
		}
		internal enum nSepType2 {
			Dot = 0, Brack = 1, Bracks = 2
		}
		internal enum nSource {
			Clipboard = 0, File = 1, Text = 2
		}
		internal enum nSourceFormat {
			PlainText = 0, Rtf = 1
		}

		private cAct mAct;
		private cVF mVF;
		private cSelection mSelection;
		/// <summary>
		/// One flag per style below miStyAdd1, passed to TagsEmbrace when a separator might lie
		/// inside brackets. InitActAndSelection sets the array to null when every style supports
		/// that bracket kind.
		/// </summary>
		private bool[] mbStySupportsRoundBrackets;
		private bool[] mbStySupportsSquareBrackets;
		/// <summary>
		/// Indexed [nSepType1, nSepType2]; true enables numbering such as "1." or "a)" to be read
		/// as part of a separator. InitSepsDefault replaces it with an all-false [4,3] array.
		/// </summary>
		private bool[,] mbSepNum = new bool[4, 4];
		/// <summary>
		/// Start begins just after the first occurrence of msFirst and stops before the next
		/// msLast. If msFirst is missing, nothing is read; if msLast is missing, reading runs to
		/// the end.
		/// </summary>
		public string msFirst;
		public string msLast;
		/// <summary>
		/// When true, entries are written over the selected vocs in selection order. When false,
		/// only new vocs are created, and empty entries are deleted first.
		/// </summary>
		public bool mbOverwrite;
		private string msGapMark1;
		private string msGapMark2;
		private string msMedMark1;
		private string msMedMark2;
		/// <summary>
		/// When zero or more, a space directly before a media mark is removed together with the
		/// mark.
		/// </summary>
		public int miMedMarkStyle;
		/// <summary>
		/// Additions are extracted only when this is true. Otherwise StartVTextExtractAdds returns
		/// null.
		/// </summary>
		public bool mbShowAddAdd;
		private string msAddMark1;
		private string msAddMark2;
		/// <summary>
		/// When false, word fields are split only at line breaks and not at msMainTextSeps.
		/// </summary>
		public bool mbUseSep;
		public bool mbAvoidTwins;
		/// <summary>
		/// Separators that split a word field into lines. InitFinish appends the three line-break
		/// forms if they are missing.
		/// </summary>
		public string[] msMainTextSeps;
		/// <summary>
		/// Literal tokens allowed in separator lists. A token found in the text ends a line, and
		/// ReplaceParAndTab turns it into a real line break or tab.
		/// </summary>
		private static string msSEP_PAR = "[par]";
		private static string msSEP_TAB = "[tab]";
		public string[] msParSeps;
		public string[] msTabSeps;
		private static string[] msMAIN_TEXT_SEPS_DEFAULT = new string[] {
			", ", "; ", " / ", msSEP_PAR, msSEP_TAB
		};
		/// <summary>
		/// Strings absorbed into a separator when they follow it, like numbering words.
		/// </summary>
		public string[] msNumSeps;
		/// <summary>
		/// When true, numbering found after a separator also starts a new paragraph, except at the
		/// start of a line.
		/// </summary>
		public bool mbSepNumUsePar;
		public bool mbSepUseTrim;
		public bool mbSepProtectedSpace;
		public bool mbSepUseSrt;
		private nSource meSource;
		private nSourceFormat meSourceFormat;
		private string msSourcePth;
		private bool mbEnforcePlainText;
		private string msSourceText;
		/// <summary>
		/// Holds the RTF source while Start runs, so StartCalcStyString can select each character
		/// and read its formatting. Released by DisposeRtf.
		/// </summary>
		private cRichTextBoxUI mrtfTemp;
		private static string[] msADD_TEXT_SEPS = new string[] { "; " };
		private static string[] msPAR_SEPS = new string[] {
			"\r\n", "\r", "\n"
		};
		private static int miSTY_IND_SEP = cStyString.maSTY_NO_TEXT;
		private static int miSTY_IND_MED = cStyString.maSTY_NO_TEXT;
		/// <summary>
		/// Parallel arrays: an underscore stands for a space, so "a,_b" is not split at ", ".
		/// StartVTextEnterVLin then turns it back into "a, b" after the split is done.
		/// </summary>
		private static string[] msPROTECTED_FIND = new string[] {
			",_", ";_", "_/_", "_//_", "_-_"
		};
		private static string[] msPROTECTED_REPL = new string[] {
			", ", "; ", " / ", " // ", " - "
		};
		/// <summary>
		/// Styles whose RTF formatting should be recognised. Each keeps its index in the style list
		/// and its font size.
		/// </summary>
		private readonly List<cStyImport> mStyImports = new List<cStyImport>();
		/// <summary>
		/// Style index character given to any character that matches no imported style. It is set
		/// to the single import's index when there is only one.
		/// </summary>
		private char maStyDefault;
		private bool mbStyFontUsed;
		private bool mbStyColorUsed;
		/// <summary>
		/// Font and colour properties that must all match for a character to take an imported
		/// style.
		/// </summary>
		private readonly List<cTextFileStyProp.nType> meStyProps = new List<cTextFileStyProp.nType>();
		/// <summary>
		/// The parsed template. Index 0 is the "{" added by InitFinish and the last index is its
		/// closing "}".
		/// </summary>
		private readonly List<cTextImportElem> mElems = new List<cTextImportElem>();

		//=====================================
		#endregion

		#region Initialize
		//=====================================
		public cTextImport(CreateRichTextBox vdelCreateRichTextBox = null) {
			mdelCreateRichTextBox = vdelCreateRichTextBox;
		}

		/// <summary>
		/// Drops references and disposes the elements so the instance can be collected. The rich
		/// text box is released separately by DisposeRtf.
		/// </summary>
		internal void Dispose() {
			mAct = null;
			mVF = null;
			mbStySupportsRoundBrackets = null;
			mbStySupportsSquareBrackets = null;
			mSelection = null;
			mStyImports.Clear();
			meStyProps.Clear();
			foreach (cTextImportElem Elem in mElems) {
				if (Elem != null) {
					Elem.Dispose();
				}
			}
			mElems.Clear();
			msSourceText = null;
		}

		/// <summary>
		/// Any exception from disposing the box is swallowed, so cleanup never interrupts an
		/// import.
		/// </summary>
		private void DisposeRtf() {
			try {
				if (mrtfTemp != null) {
					mrtfTemp.Dispose();
					mrtfTemp = null;
				}
			} catch (Exception ex) {
			}
		}

		/// <summary>
		/// Needs an act whose VF has at least one style. Otherwise it reports an unexpected case
		/// and leaves both bracket arrays unset.
		/// </summary>
		public void InitActAndSelection(cAct vAct, cSelection vSelection) {
			mAct = vAct;
			mVF = vAct.mVF;
			mSelection = vSelection;
			if (mVF == null || mVF.Stys.miStyAdd1 <= 0) {
				gM.UnexpectedCase("");
				return;
			}
			mbStySupportsRoundBrackets = new bool[mVF.Stys.miStyAdd1];
			mbStySupportsSquareBrackets = new bool[mVF.Stys.miStyAdd1];
			var bAllRound = true;
			var bAllSquare = true;
			for (var iSty = 0; iSty < mVF.Stys.miStyAdd1; iSty++) {
				var cSty = mVF.Stys.mSty[iSty];
				mbStySupportsRoundBrackets[iSty] = cSty.SupportsRoundBrackets;
				if (!mbStySupportsRoundBrackets[iSty]) {
					bAllRound = false;
				}
				mbStySupportsSquareBrackets[iSty] = cSty.SupportsSquareBrackets;
				if (!mbStySupportsSquareBrackets[iSty]) {
					bAllSquare = false;
				}
			}
			if (bAllRound) {
				mbStySupportsRoundBrackets = null;
			}
			if (bAllSquare) {
				mbStySupportsSquareBrackets = null;
			}
		}

		public void InitGapMark(cTextFile.cMarkStyle vMarkStyleGap) {
			msGapMark1 = vMarkStyleGap.msMarkBegin;
			msGapMark2 = vMarkStyleGap.msMarkEnd;
		}

		public void InitMedMark(cTextFile.cMarkStyle vMarkStyleMed) {
			msMedMark1 = vMarkStyleMed.msMarkBegin;
			msMedMark2 = vMarkStyleMed.msMarkEnd;
		}

		/// <summary>
		/// If either add mark is empty, both fall back to " (" and ")". Additions therefore always
		/// have a usable pair of marks.
		/// </summary>
		public void InitAddMark(cTextFile.cMarkStyle vMarkStyleAdd) {
			msAddMark1 = vMarkStyleAdd.msMarkBegin;
			msAddMark2 = vMarkStyleAdd.msMarkEnd;
			if (string.IsNullOrEmpty(msAddMark1) || string.IsNullOrEmpty(msAddMark2)) {
				msAddMark1 = " (";
				msAddMark2 = ")";
			}
		}

		/// <summary>
		/// Restores the default separators and turns off all numbering, trimming aside: trimming
		/// and protected spaces are on, sorting marks are off.
		/// </summary>
		public void InitSepsDefault() {
			msMainTextSeps = msMAIN_TEXT_SEPS_DEFAULT;
			msParSeps = null;
			msTabSeps = null;
			mbSepNum = new bool[4, 3];
			msNumSeps = null;
			mbSepNumUsePar = false;
			mbSepUseTrim = true;
			mbSepProtectedSpace = true;
			mbSepUseSrt = false;
		}

		/// <summary>
		/// Sets one row of mbSepNum. The columns follow nSepType2: dot, one bracket, two brackets.
		/// </summary>
		public void InitEnableSeps(nSepType1 veType1, bool vbEnableDot, bool vbEnableBrack, bool vbEnableBracks) {
			mbSepNum[(int)veType1, 0] = vbEnableDot;
			mbSepNum[(int)veType1, 1] = vbEnableBrack;
			mbSepNum[(int)veType1, 2] = vbEnableBracks;
		}

		public void InitClearStyImports(int viExpectedItemCount) {
			mStyImports.Clear();
			mStyImports.Capacity = viExpectedItemCount;
		}

		/// <summary>
		/// Uses mVF, so InitActAndSelection must run first. The font size is looked up for the
		/// style's own index.
		/// </summary>
		public void InitAddStyImport(cSty vSty) {
			var jStyInd = mVF.Stys.StyIndOfSty(vSty, 0);
			mStyImports.Add(new cStyImport(vSty, jStyInd, mVF.Stys.StyToFontSize(jStyInd, 0, false)));
		}

		public void InitClearStyProps(int viExpectedItemCount) {
			meStyProps.Clear();
			meStyProps.Capacity = viExpectedItemCount;
		}

		public void InitAddStyProp(cTextFileStyProp.nType veType) {
			meStyProps.Add(veType);
		}

		/// <summary>
		/// Returns null on success, or an error holding a message and the offset and length of the
		/// faulty part of the template. The template is parsed in one forward pass; after that,
		/// group bounds, reachability and ambiguity are checked.
		/// </summary>
		internal cTextImportError InitFinish(string vsCont, cTextFileFields vFields, cUI vUI) {
			var asElemMarks = new[] { "{", "[", "}" };
			// The line-break forms are added to the main separators, so a word field always splits
			// at line breaks. This changes msMainTextSeps for later calls too.
			var lSeps = new List<string>(msMainTextSeps);

            foreach (var sParSep in msPAR_SEPS) {
				if (!lSeps.Contains(sParSep)) {
					lSeps.Add(sParSep);
				}
            }

            msMainTextSeps = lSeps.ToArray();
			mElems.Clear();
			// iGroupIDs[level] is the ID of the group open at that level. Levels 0 to 8 fit in the
			// nine slots.
			var iGroupIDs = new int[9];
			var iContLen = vsCont.Length;
			var iLevel = 0;
			var iNextGroupID = 0;
            var kPrefix = 0;
            // The whole template is wrapped in braces, so element 0 is always an opening brace and
            // the last element a closing one. iContLen keeps the length before wrapping.
            vsCont = "{" + vsCont + "}";
			while (true) {
				var lElem = new cTextImportElem();
				// Finds the nearest "{", "[" or "}" from kPrefix. The literal text skipped over
				// becomes the element's prefix, which is the text that introduces it in the
				// source.
				var cInstrResult = gV.FirstInstr(kPrefix, vsCont, asElemMarks);
				var kStart = cInstrResult.mkStart;
				if (!cInstrResult.Found) {
					break;
				}
				lElem.mkTxtPrefix = kPrefix;
				lElem.mkTxtElemMin = kStart;
				lElem.mkTxtElemMax = kStart;
				lElem.msPrefix = (kStart - kPrefix <= 0) ? "" : vsCont.Substring(kPrefix, kStart - kPrefix);
				var c = cInstrResult.msText[0];
				switch (c) {
					case '[':
						var kFieldEnd = vsCont.IndexOf(']', kStart + 1);
						if (kFieldEnd < 0) {
							return new cTextImportError(
								gV.Tx(vUI.Res(3438, "Klammer ~1 fehlt!"), new[] { "]" }), kStart, iContLen);
						}
						var sFieldCaption = vsCont.Substring(kStart + 1, kFieldEnd - kStart - 1);
						lElem.msCaption = "[" + sFieldCaption + "]";
						lElem.mkTxtElemMax = kFieldEnd;
						lElem.miGroupLevel = iLevel;
						lElem.miGroupID = iGroupIDs[iLevel];
						var bFound = false;
						// Captions match without regard to case. The loop does not stop at a
						// match, so when two fields share a caption the last one sets the type and
						// block.
						foreach (var cTextFileField in vFields.mTFields) {
							if (string.Compare(sFieldCaption, cTextFileField.Caption, StringComparison.OrdinalIgnoreCase) != 0) {
								continue;
							}
							bFound = true;
							lElem.meFieldType = cTextFileField.FieldType;
							lElem.msCatTableName = cTextFileField.CatTableName;
							switch (cTextFileField.meBlock) {
								case cTextFileField.nBlock.None:
									lElem.meBlock = cTextImportElem.nBlock.None;
									break;
								case cTextFileField.nBlock.Wrd:
									lElem.meBlock = cTextImportElem.nBlock.Wrd;
									break;
								case cTextFileField.nBlock.Phr1:
								case cTextFileField.nBlock.Phr2OrHigher:
									lElem.meBlock = cTextImportElem.nBlock.Phr;
									break;
								default:
									gM.UnexpectedCase("");
									break;
							}
						}
						if (!bFound) {
							return new cTextImportError(
								gV.Tx(vUI.Res(3439, "Unbekanntes Element ~1!"), new[] { lElem.msCaption }), kStart,
								sFieldCaption.Length + 2);
						}
						kPrefix = kFieldEnd + 1;
						break;
					// The opening brace keeps the outer level but gets the new group's ID. Fields
					// inside get the inner level and that same ID.
					case '{':
						lElem.meBrack = cTextImportElem.nBrack.Start;
						lElem.msCaption = "{";
						lElem.miGroupLevel = iLevel;
						iLevel++;
						// More than eight nested levels would overflow iGroupIDs; the message reports
						// seven because the outer wrap already takes one level.
						if (iLevel > 8) {
							return new cTextImportError(
								gV.Tx(vUI.Res(3437, "Mehr als ~1 Ebenen von geschweiften Klammern sind nicht erlaubt!"),
									new[] { gV.CultStr(7) }), -1, -1);
						}
						lElem.miGroupID = iNextGroupID;
						iGroupIDs[iLevel] = lElem.miGroupID;
						iNextGroupID++;
						kPrefix = kStart + 1;
						break;
					// The closing brace keeps the inner level and the group's ID, so it pairs with
					// its opening brace in the loop below.
					case '}':
						lElem.meBrack = cTextImportElem.nBrack.End;
						lElem.msCaption = "}";
						lElem.miGroupLevel = iLevel;
						lElem.miGroupID = iGroupIDs[iLevel];
						iLevel--;
						// The level falls to zero only at the added outer brace. If text still
						// follows, the template closed a group it never opened: "[A]}[B]" becomes
						// "{[A]}[B]}" and fails at the first "}".
						if (iLevel <= 0 && kStart + 1 < vsCont.Length) {
							return new cTextImportError(
								gV.Tx(vUI.Res(3440, "Überschüssige Klammer ~1 !"), new[] { "}" }), kStart, 1);
						}
						kPrefix = kStart + 1;
						break;
				}
				mElems.Add(lElem);
			}
			if (iLevel > 0) {
				return new cTextImportError(
					gV.Tx(vUI.Res(3441, "Klammer ~1 fehlt!"), new[] { "}" }), vsCont.Length - 1, 0);
			}
			// For each group, records the index of its opening brace as mjGroupMin on the braces
			// and direct fields that share its ID. Nested groups have their own IDs and keep their
			// own start.
			for (var i = 0; i < mElems.Count; i++) {
				var lGroupStart = mElems[i];
				if (!lGroupStart.IsBrackStart) {
					continue;
				}
				for (var j = i + 1; j < mElems.Count; j++) {
					var lGroupEnd = mElems[j];
					if (!lGroupEnd.IsBrackEnd || lGroupEnd.miGroupID != lGroupStart.miGroupID) {
						continue;
					}
					for (var k = i; k <= j; k++) {
						var lGroupElem = mElems[k];
						if (lGroupElem.miGroupID == lGroupStart.miGroupID) {
							lGroupElem.mjGroupMin = i;
						}
					}
					break;
				}
			}
			// Reachability pass. Element 1 can be found as the first element. Every element named
			// by a search from element 1, or from an element with a prefix, can be found too.
			var jFirstEntryStart = mElems.Count;
			foreach (var lElem in mElems) {
				lElem.mbCanBeFound = false;
			}
			if (!mElems[1].IsBrackStartOrEnd) {
				mElems[1].mbCanBeFound = true;
			}
			var jUnbounded = -1;
			for (var l = 1; l < mElems.Count - 1; l++) {
				var lElem = mElems[l];
				if (l == 1 || !string.IsNullOrEmpty(lElem.msPrefix)) {
					CalcSearch(l, lElem);
					// No search means nothing in the text can end this element, so its end is
					// unbounded.
					if (lElem.mSearches.Count == 0) {
						jUnbounded = l;
					} else {
						for (var jSearch = 0; jSearch < lElem.mSearches.Count; jSearch++) {
							var lSearch = lElem.mSearches[jSearch];
							if (lSearch.mbNextEntry) {
								// jFirstEntryStart becomes the lowest element index reachable as the
								// start of a new entry; elements before it would be ambiguous.
								jFirstEntryStart = Math.Min(jFirstEntryStart, lSearch.mjElem);
							}
							var jNextElem = lSearch.mjElem;
							var lNextElem = mElems[jNextElem];
							lNextElem.mbCanBeFound = true;
							if (jSearch + 1 >= lElem.mSearches.Count) {
								continue;
							}
                            var jLaterSearch = jSearch + 1;
                            // Two searches of one element with the same text could not be told
                            // apart while reading, so this is reported as an error.
                            while (jLaterSearch < lElem.mSearches.Count) {
								var lLaterSearch = lElem.mSearches[jLaterSearch];
								if (lSearch.msText == lLaterSearch.msText) {
									return new
									cTextImportError(
										gV.Tx(vUI.Res(3442,
													"Element Nr. ~1 '~2' und Nr. ~3 '~4' werden mit derselben Zeichenfolge ~5 eingeleitet!"),
											new[] {
												gV.CultStr(jNextElem + 1), lNextElem.msCaption,
												gV.CultStr(lLaterSearch.mjElem + 1),
												mElems[lLaterSearch.mjElem].msCaption, lSearch.msText
											}),
										lNextElem.mkTxtPrefix,
										lNextElem.mkTxtElemMin - lNextElem.mkTxtPrefix);
								}
                                jLaterSearch++;
							}
						}
					}
				}
			}
			for (var iElem = 0; iElem < mElems.Count; iElem++) {
				var lElem = mElems[iElem];
				// A field that nothing leads to and that has no prefix of its own has no defined
				// start.
				if (!lElem.mbCanBeFound && !lElem.IsBrackStartOrEnd) {
					if (string.IsNullOrEmpty(lElem.msPrefix)) {
						return
						new cTextImportError(
							gV.Tx(vUI.Res(3443, "Das Element Nr. ~1 '~2' ist nicht eindeutig abgegrenzt."),
									new[] { gV.CultStr(iElem + 1), lElem.msCaption }) + " " +
							vUI.Res(3444, "Bitte geben Sie an, mit welcher Zeichenfolge es eingeleitet wird!"),
							lElem.mkTxtElemMin, 0);
					}
					gM.UnexpectedCase("");
				}
			}
			if (jUnbounded >= 0) {
				var lUnboundedElem = mElems[jUnbounded];
				return
				new cTextImportError(
					gV.Tx(
						vUI.Res(3445,
							"Die Abgrenzung des Elements Nr. ~1 '~2' zum nächsten Element fehlt!"),
						new[] { gV.CultStr(jUnbounded + 1), lUnboundedElem.msCaption }), lUnboundedElem.mkTxtElemMin,
					lUnboundedElem.mkTxtElemMax - lUnboundedElem.mkTxtElemMin + 1);
			}
			// When a new entry can begin at element jFirstEntryStart, any field before it has no
			// clear boundary to the end of the previous entry.
			if (jFirstEntryStart < mElems.Count) {
				for (var iElem = 0; iElem < mElems.Count; iElem++) {
					if (!mElems[iElem].IsBrackStartOrEnd && iElem < jFirstEntryStart) {
						return
						new cTextImportError(
							vUI.Res(3446,
									"Das Ende eines V+eintrags bzw. der Beginn eines neuen Eintrags ist nicht klar bestimmt!") +
							" " + vUI.Res(3447,
									"Bitte geben Sie ein, mit welcher Zeichenfolge ein V+eintrag eingeleitet oder beendet wird!"),
							0, 0);
					}
				}
			}
			// Prefixes go through ChangeText only after every check. Duplicate detection therefore
			// compares the text exactly as written in the template.
			foreach (var lElem in mElems) {
				lElem.msPrefix = cTextFile.ChangeText(lElem.msPrefix);
			}
			return null;
		}

		/// <summary>
		/// Builds a fixed template: first-language word, a tab, second-language word, a line break.
		/// Each source line becomes one entry, with no twins and no overwriting.
		/// </summary>
		internal void SetPrefsImportAML_DEV(cAct vAct) {
			InitActAndSelection(vAct, null);
			msFirst = "";
			msLast = "";
			mbOverwrite = false;
			msGapMark1 = "";
			msGapMark2 = "";
			msMedMark1 = "";
			msMedMark2 = "";
			miMedMarkStyle = 1;
			mbShowAddAdd = false;
			mbUseSep = true;
			mbAvoidTwins = true;
			meSource = nSource.Text;
			meSourceFormat = nSourceFormat.PlainText;
			mElems.Clear();
            var cTextImportElem = new cTextImportElem();
            cTextImportElem.msPrefix = "";
			cTextImportElem.mjGroupMin = 0;
            cTextImportElem.miGroupLevel = 0;
            cTextImportElem.msCaption = "{";
            cTextImportElem.meBrack = cTextImportElem.nBrack.Start;
			mElems.Add(cTextImportElem);
			cTextImportElem = new cTextImportElem();
			cTextImportElem.msPrefix = "";
			cTextImportElem.mjGroupMin = 0;
            cTextImportElem.miGroupLevel = 1;
            cTextImportElem.msCaption = "[" + vAct.Lang1Caption + "]";
            cTextImportElem.meFieldType = gM.nFT.VocEntry1;
            cTextImportElem.meBlock = cTextImportElem.nBlock.Wrd;
            cTextImportElem.mbCanBeFound = true;
			mElems.Add(cTextImportElem);
			cTextImportElem = new cTextImportElem();
			cTextImportElem.msPrefix = "\t";
			cTextImportElem.mjGroupMin = 0;
            cTextImportElem.miGroupLevel = 1;
            cTextImportElem.msCaption = "[" + vAct.Lang2Caption + "]";
            cTextImportElem.meFieldType = gM.nFT.VocEntry2;
            cTextImportElem.meBlock = cTextImportElem.nBlock.Wrd;
            cTextImportElem.mbCanBeFound = true;
			mElems.Add(cTextImportElem);
			cTextImportElem = new cTextImportElem();
			cTextImportElem.msPrefix = "\r\n";
			cTextImportElem.mjGroupMin = 0;
            cTextImportElem.miGroupLevel = 1;
            cTextImportElem.msCaption = "}";
            cTextImportElem.meBrack = cTextImportElem.nBrack.End;
            cTextImportElem.mbCanBeFound = true;
			mElems.Add(cTextImportElem);
			// Only element 1 and elements with a prefix get searches here. Start computes them
			// again for every element.
			var loopTo = mElems.Count - 2;
			for (var i = 1; i <= loopTo; i++) {
				var lElem = mElems[i];
				if (i == 1 || !string.IsNullOrEmpty(lElem.msPrefix)) {
					CalcSearch(i, lElem);
				}
			}
		}

		/// <summary>
		/// RTF is taken when present unless plain text is forced. The choice is made here, so
		/// mbEnforcePlainText is cleared for ReadSourceText.
		/// </summary>
		internal void SetSourceClipboard(bool vbEnforcePlainText) {
			meSource = nSource.Clipboard;
			msSourcePth = "";
			if (!vbEnforcePlainText && gM.OS.ClipboardContainsText(cOS.TextDataFormat.Rtf)) {
				meSourceFormat = nSourceFormat.Rtf;
				msSourceText = gM.OS.ClipboardGetText(cOS.TextDataFormat.Rtf);
			} else {
				meSourceFormat = nSourceFormat.PlainText;
				msSourceText = gM.OS.ClipboardGetText(cOS.TextDataFormat.UnicodeText);
			}
			mbEnforcePlainText = false;
		}

		/// <summary>
		/// Auto detects the encoding, ANSI maps to Encoding.Default, and unknown values fall back
		/// to UTF-8. A read failure is reported and leaves an empty source, so Start reads nothing.
		/// </summary>
		internal void SetSourceFile(string vsTextPth, nEncoding veEncoding, nSourceFormat veFormat,
			bool vbEnforcePlainText, cUI vUI) {
			Encoding encoding;
			meSource = nSource.File;
			msSourcePth = vsTextPth;
			meSourceFormat = veFormat;
			mbEnforcePlainText = vbEnforcePlainText;
			if (veEncoding == nEncoding.Auto) {
				encoding = GetEncoding(vsTextPth, vUI);
			} else if (veEncoding == nEncoding.ANSI) {
				encoding = Encoding.Default;
			} else if (veEncoding == nEncoding.Unicode) {
				encoding = Encoding.Unicode;
			} else if (veEncoding == nEncoding.UnicodeBigEndian) {
				encoding = Encoding.BigEndianUnicode;
			} else {
				encoding = Encoding.UTF8;
			}
			try {
				msSourceText = File.ReadAllText(vsTextPth, encoding);
			} catch (Exception ex) {
				gM.ErrorMsg(gM.nErrorLevel.Medium, ex, vsTextPth,
					vUI.Res(3457, "Fehler{{error}} beim Einlesen der Datei"));
				msSourceText = "";
			}
		}

		/// <summary>
		/// When gIO's guess is not the UTF8 instance, the file is opened with a StreamReader set to
		/// detect a byte-order mark. If the reader's CurrentEncoding is the UTF8 instance,
		/// Encoding.Default is used instead. Errors while opening keep the guess, and both streams
		/// are closed in the finally block.
		/// </summary>
		private Encoding GetEncoding(string vsTextPth, cUI vUI) {
            var fileStream = (FileStream)null;
            var streamReader = (StreamReader)null;
			var textFileEncoding = gIO.GetTextFileEncoding(vsTextPth);
			if (!ReferenceEquals(textFileEncoding, Encoding.UTF8)) {
				try {
					fileStream = new FileStream(vsTextPth, FileMode.Open, FileAccess.Read, FileShare.Read);
					streamReader = new StreamReader(fileStream, true);
					if (ReferenceEquals(streamReader.CurrentEncoding, Encoding.UTF8)) {
						textFileEncoding = Encoding.Default;
					}
				} catch {
				} finally {
					gIO.SecureClose(streamReader);
					gIO.SecureClose(fileStream);
				}
			}
			return textFileEncoding;
		}

		internal void SetSourceString(string vsWholeText, nSourceFormat veFormat = nSourceFormat.PlainText) {
			meSource = nSource.Text;
			msSourcePth = "";
			meSourceFormat = veFormat;
			msSourceText = vsWholeText;
		}

		/// <summary>
		/// Plain text needs no work. For RTF it notes whether font or colour properties are needed,
		/// loads the RTF into the box, and replaces msSourceText with the box's text. Offsets in
		/// that text are then the same as the box's selection offsets.
		/// </summary>
		private void ReadSourceText(cBackgroundWorkerStatusUI vStatus = null) {
			maStyDefault = '\0';
			if (meSourceFormat == nSourceFormat.PlainText) {
				return;
			}
			foreach (var nType in meStyProps) {
				switch (nType) {
					case cTextFileStyProp.nType.FontName:
					case cTextFileStyProp.nType.Size:
					case cTextFileStyProp.nType.Bold:
					case cTextFileStyProp.nType.Italic:
					case cTextFileStyProp.nType.Underline:
					case cTextFileStyProp.nType.StrikeOut:
						mbStyFontUsed = true;
						continue;
					case cTextFileStyProp.nType.Color:
						mbStyColorUsed = true;
						continue;
					default:
						gM.UnexpectedCase("");
						mbStyColorUsed = true;
						mbStyFontUsed = true;
						continue;
				}
			}
			try {
				mrtfTemp = mdelCreateRichTextBox();
				mrtfTemp.Rtf = msSourceText;
				msSourceText = mrtfTemp.Text;
				// RTF processing is given up for empty text, forced plain text, or no styles or
				// properties to match. With exactly one style import, every character simply gets
				// that style through maStyDefault.
				if (string.IsNullOrEmpty(msSourceText)) {
					meSourceFormat = nSourceFormat.PlainText;
				} else if (mbEnforcePlainText) {
					meSourceFormat = nSourceFormat.PlainText;
				} else if (mStyImports.Count == 0 || meStyProps.Count == 0) {
					meSourceFormat = nSourceFormat.PlainText;
				} else if (mStyImports.Count == 1) {
					maStyDefault = mStyImports[0].maIndexInStys;
					meSourceFormat = nSourceFormat.PlainText;
				} else if (!gV.StrContains(msSourceText, '\r')) {
					foreach (var cTextImportElem in mElems) {
						cTextImportElem.msPrefix = gV.SReplace(cTextImportElem.msPrefix, "\r\n", "\n", false);
					}
				}
			} catch(Exception ex) {
				msSourceText = "";
				meSourceFormat = nSourceFormat.PlainText;
			}
			// The box is needed only for reading formatting, so it is released as soon as the
			// format falls back to plain text.
			if (meSourceFormat == nSourceFormat.PlainText) {
				DisposeRtf();
			}
		}

		/// <summary>
		/// Fills vDestElem's searches: each pair of prefix text and element index tells what can
		/// end this element and which element follows. Walking forward, a prefix at or below the
		/// lowest level seen so far ends the list, because that element cannot be skipped. A prefix
		/// inside a deeper group is added, and the rest of that group is skipped so that what
		/// follows can be reached as an alternative.
		/// </summary>
		private void CalcSearch(int viIDestElem, cTextImportElem vDestElem) {
			vDestElem.ClearSearch();
			var jLast = mElems.Count - 1;
			var jRepeatMax = viIDestElem;
			var jElem = viIDestElem;
			var cTextImportElem = mElems[jElem];
			var iMinLevel = cTextImportElem.miGroupLevel;
			do {
				var iSkipLevel = 0;
				// At a closing brace the group may repeat. Prefixes from the group's first element
				// up to jRepeatMax are added, and they are flagged as a new entry when this is the
				// final brace. jRepeatMax then moves back to the group's start, so an outer repeat
				// covers only the elements before this group.
				if (cTextImportElem.IsBrackEnd) {
					var jGroupElem = cTextImportElem.mjGroupMin;
					var iGroupMinLevel = mElems[jGroupElem + 1].miGroupLevel;
					do {
						jGroupElem++;
						if (jGroupElem > jRepeatMax) {
							break;
						}
						var lGroupElem = mElems[jGroupElem];
						iGroupMinLevel = Math.Min(iGroupMinLevel, lGroupElem.miGroupLevel);
						if (!string.IsNullOrEmpty(lGroupElem.msPrefix)) {
							vDestElem.AddSearch(new cTextImportSearch(lGroupElem.msPrefix, jGroupElem,
								jElem == mElems.Count - 1));
							if (lGroupElem.miGroupLevel <= iGroupMinLevel) {
								break;
							}
							iSkipLevel = lGroupElem.miGroupLevel;
							while (jGroupElem <= jRepeatMax && mElems[jGroupElem].miGroupLevel >= iSkipLevel) {
								jGroupElem++;
							}
							jGroupElem--;
						}
					} while (jGroupElem < jRepeatMax);
					jRepeatMax = cTextImportElem.mjGroupMin;
				}
				jElem++;
				if (jElem >= mElems.Count) {
					break;
				}
				cTextImportElem = mElems[jElem];
				iMinLevel = Math.Min(iMinLevel, cTextImportElem.miGroupLevel);
				if (!string.IsNullOrEmpty(cTextImportElem.msPrefix)) {
					vDestElem.AddSearch(new cTextImportSearch(cTextImportElem.msPrefix, jElem, false));
					if (cTextImportElem.miGroupLevel <= iMinLevel) {
						return;
					}
					iSkipLevel = cTextImportElem.miGroupLevel;
					while (jElem <= jLast && mElems[jElem].miGroupLevel >= iSkipLevel) {
						jElem++;
					}
					jElem--;
				}
			} while (jElem < mElems.Count);
		}

		/// <summary>
		/// Returns the counts of characters, entries read and twins. Any exception is reported, and
		/// null is returned.
		/// </summary>
		internal cTextImportResult Start(cUser vUser, cUI vUI, cBackgroundWorkerStatusUI vStatus = null) {
			cVoc cVoc = null;
			var hItems = new cHashItems<cTrainResult>();
			cTextImportEntry cTextImportEntry = null;
            try {
				if (vStatus != null) {
					switch (meSource) {
						case nSource.Clipboard:
							vStatus.CurTask = vUI.Res(8162, "V+einträge aus der Zwischenablage isolieren:");
							break;
						case nSource.File:
							vStatus.CurTask = vUI.Res(3453, "V+einträge aus der Textdatei isolieren:");
							break;
						case nSource.Text:
							break;
						default:
							gM.UnexpectedCase("");
							break;
					}
				}
				ReadSourceText(vStatus);
				if (!mbOverwrite) {
					mVF.DeleteEmptyEntries();
				}
				var jSelItem = -1;
				var jElem = 1;
				var cTextImportElem = mElems[jElem];
				var bNextEntry = true;
				var bEntryOpen = false;
				// Searches are computed again for every element here, because ReadSourceText may
				// have changed prefixes.
				var loopTo = mElems.Count - 1;
				for (var i = 1; i <= loopTo; i++) {
					CalcSearch(i, mElems[i]);
				}
				var cTextImportFlags = new cTextImportFlags(mbAvoidTwins, mVF);
				var kStart = 0;
				if (gV.StrHasContent(msFirst)) {
					kStart = msSourceText.IndexOf(msFirst, StringComparison.Ordinal);
					if (kStart < 0) {
						kStart = msSourceText.Length;
					} else {
						kStart += msFirst.Length;
					}
				}
				var kEnd = msSourceText.Length;
				if (gV.StrHasContent(msLast)) {
					kEnd = msSourceText.IndexOf(msLast, kStart, StringComparison.Ordinal);
					if (kEnd < 0) {
						kEnd = msSourceText.Length;
					}
				}
				var iRangeLen = kEnd - kStart;
				// The first element's prefix at the start of the range is skipped, so the text of
				// the first field begins after it.
				if (gV.StrContainsAtB(msSourceText, kStart, mElems[jElem].msPrefix)) {
					kStart += mElems[jElem].msPrefix.Length;
				}
				var cReadPos = new cReadPos(kStart);
				while (cReadPos.mkRead < kEnd) {
					var kElemStart = cReadPos.mkRead;
					// NextText returns the element's text and moves cReadPos past the search that
					// ended it. It also stores that search in mCurSearch, which picks the next
					// element below.
					var sElemText = mElems[jElem].NextText(msSourceText, cReadPos);
					if (bNextEntry) {
						// A new entry ends the open one: it is written out before a voc is chosen
						// for the next.
						if (bEntryOpen) {
							StartUpdateVoc(cVoc, cTextImportEntry, hItems, cTextImportFlags, vUI);
							cVoc.Update();
							bEntryOpen = false;
						}
						cTextImportEntry = new cTextImportEntry();
						var bNewVoc = false;
						// In overwrite mode the next selected voc is reused. A missing voc or an
						// exhausted selection creates a new one. The access check may refuse a new
						// entry and stop the whole import.
						if (mbOverwrite && jSelItem + 1 < mSelection.Count) {
							jSelItem++;
							cVoc = mVF.VocOfID(mSelection.mItems[jSelItem].miVocID);
							if (cVoc != null) {
								cVoc.mtChanged = cTextImportFlags.DateChanged;
							} else {
								bNewVoc = true;
							}
						} else {
							bNewVoc = true;
						}
						if (bNewVoc) {
							if (!gM.mAccess.AllowsNewEntry(mVF.VocCount, true, vUI)) {
								break;
							}
							cVoc = mVF.NewVoc();
							cVoc.mtCreated = cTextImportFlags.DateCreated;
							cVoc.mtChanged = cTextImportFlags.DateChanged;
						}
						if (mVF.mbEnterAuthor) {
							mVF.AuthorAdd(cVoc, vUser.Shortcut);
						}
						bEntryOpen = true;
					}
					if (!cTextImportElem.IsBrackStartOrEnd) {
						if (cTextImportElem.IsVocEntry) {
							// kElemStart is the text's start offset, needed to look up each
							// character's formatting in the rich text box.
							var cStyString = StartCalcStyString(sElemText, kElemStart);
							StartVText(cStyString, cTextImportEntry.mVEntry[cTextImportElem.Lang], cTextImportElem,
								cTextImportElem.Lang, vUI);
							cTextImportEntry.mbUseVLang[cTextImportElem.Lang] = true;
							cStyString.Dispose();
						} else {
							StartTreatElem(cTextImportElem, cTextImportEntry, cVoc, sElemText, cTextImportFlags);
						}
					}
					jElem = cReadPos.mCurSearch.mjElem;
					cTextImportElem = mElems[jElem];
					bNextEntry = cReadPos.mCurSearch.mbNextEntry;
					// With the AML_DEV template, a line break ends the second field and points at
					// the final "}". Because the first field has no prefix, reading goes back to
					// element 1 and opens a new entry.
					if (jElem == mElems.Count - 1 && string.IsNullOrEmpty(mElems[1].msPrefix)) {
						jElem = 1;
						cTextImportElem = mElems[jElem];
						bNextEntry = true;
					}
					if (vStatus == null) {
						continue;
					}
					// Progress is the read offset as a fraction of the chosen range.
					vStatus.Progress_1 = (cReadPos.mkRead + 1)/(double)iRangeLen;
					if (vStatus.CancellationPending) {
						break;
					}
				}
				if (bEntryOpen) {
					StartUpdateVoc(cVoc, cTextImportEntry, hItems, cTextImportFlags, vUI);
					cVoc.Update();
					bEntryOpen = false;
				}
				cVoc = null;
				// Training results are moved only when some field carried them. They go from the
				// temporary table keyed by voc ID to the user's results keyed by voc hash.
				if (cTextImportFlags.AnyTransfer()) {
					foreach (var lVoc in mVF.Vocs) {
						var cTrainResult = hItems.ItemOfHash(lVoc.ID, false);
						if (cTrainResult == null) {
							continue;
						}
						cTextImportFlags.TransferTrainResults(cTrainResult, vUser.mTrainResults.ItemOfHash(lVoc.Hash, true));
					}
				}
				DisposeRtf();
				return new cTextImportResult(iRangeLen, cTextImportFlags.miReadCount, cTextImportFlags.miTwinCount, meSource,
					msSourcePth, vUI);
			} catch (Exception ex) {
				gM.ErrorMsgDev(ex, "", "");
				return null;
			}
		}

		/// <summary>
		/// Writes a non-vocabulary field into the voc or into the pending entry. Setting a transfer
		/// flag makes Start copy that kind of training result later.
		/// </summary>
		private void StartTreatElem(cTextImportElem vElem, cTextImportEntry vNewEntry, cVoc vVoc, string vsCurText,
			cTextImportFlags vFlags) {
			switch (vElem.meFieldType) {
				case gM.nFT.VocCreated:
					vVoc.mtCreated = gV.CultDtm(vsCurText);
					break;
				case gM.nFT.VocChanged:
					vVoc.mtChanged = gV.CultDtm(vsCurText);
					break;
				case gM.nFT.CatName: {
					vsCurText = vsCurText.Trim();
					if (string.IsNullOrEmpty(vsCurText)) {
						return;
					}
					var cCat = mVF.Cat(vElem.msCatTableName);
					if (cCat == null) {
						return;
					}
					// A category name not yet present is added, and the voc refers to the item's
					// suggested reference.
					var cCatItem = cCat.FindItemOfName(vsCurText) ?? cCat.Add(vsCurText, "", "");
					vVoc.SetRef(vElem.msCatTableName, cCatItem.SuggestedRef);
					break;
				}
				case gM.nFT.CatRef:
					if (!gV.StrHasContent(vsCurText)) {
						break;
					}
					vVoc.SetRef(vElem.msCatTableName, vsCurText);
					break;
				case gM.nFT.ResultsValue:
					vFlags.mbTransferValue = true;
					// The value is clamped to 0 to 100 before it is stored as a byte.
					vNewEntry.mTrainResult.Value = (byte) gV.MinMaxInt(gV.CultInt(vsCurText), 0, 100);
					break;
				case gM.nFT.ResultsFirstLearned:
					vFlags.mbTransferFirstLearned = true;
					if (gV.Confirm(true)) {
						vNewEntry.mTrainResult.FirstLearned = gV.MinMaxDtm(gV.CultDtm(vsCurText).Date, gV.DtmMinValue, vFlags.DateLearned);
					} else {
						vNewEntry.mTrainResult.FirstLearned = gV.MinMaxDtm(gV.CultDtm(vsCurText), gV.DtmMinValue, vFlags.DateLearned);
					}
					break;
				case gM.nFT.ResultsLastLearned:
					vFlags.mbTransferLastLearned = true;
					if (gV.Confirm(true)) {
						vNewEntry.mTrainResult.LastLearned = gV.MinMaxDtm(gV.CultDtm(vsCurText).Date, gV.DtmMinValue, vFlags.DateLearned);
					} else {
						vNewEntry.mTrainResult.LastLearned = gV.MinMaxDtm(gV.CultDtm(vsCurText), gV.DtmMinValue, vFlags.DateLearned);
					}
					break;
				// Age in days counts back from DateLearned. For example, "2.7" is floored to 2,
				// giving LastLearned two days before DateLearned. Negative ages become 0.
				case gM.nFT.ResultsAge:
					vFlags.mbTransferLastLearned = true;
					var dAgeDays = gV.MinMaxDbl(gV.CultDbl(vsCurText), 0.0, gV.DblOfDtm(vFlags.DateLearned));
					vNewEntry.mTrainResult.LastLearned = vFlags.DateLearned.AddDays(-Math.Floor(dAgeDays));
					break;
				case gM.nFT.ResultsUnits:
					vFlags.mbTransferUnits = true;
					vNewEntry.mTrainResult.UnitCount = (short) gV.MinMaxInt(gV.CultInt(vsCurText), 0, short.MaxValue);
					break;
				case gM.nFT.UserBook:
					vFlags.mbTransferBook = true;
					vNewEntry.msBookmarkCaption = vsCurText;
					break;
				// Start sends vocabulary fields to StartVText, so reaching these cases is reported
				// as unexpected.
				case gM.nFT.VocEntry1:
				case gM.nFT.VocEntry2:
					gM.UnexpectedCase("");
					break;
			}
		}

		/// <summary>
		/// Twins are only counted. Otherwise the voc's filter-sort item is made, with filter on and
		/// sort by ID if the voc is not in the file yet. Its hash is recorded so later twins in the
		/// same import are found, and it is added or updated.
		/// </summary>
		private void StartUpdateVoc(cVoc vVoc, cTextImportEntry vNewEntry, cHashItems<cTrainResult> vTrainResultsTemp,
			cTextImportFlags vFlags, cUI vUI) {
			var asVEntries = new string[3];
			asVEntries[1] = vNewEntry.VEntry(1, mbSepUseTrim);
			asVEntries[2] = vNewEntry.VEntry(2, mbSepUseTrim);
			var cTwinCheckResult = vFlags.EntryIsTwin(mVF, asVEntries[1], asVEntries[2]);
			if (cTwinCheckResult.mbEntryIsTwin) {
				vFlags.miTwinCount++;
				return;
			}
			var bNewVoc = false;
			var id = vVoc.ID;
			var cFilterSort = mAct.mFilterSorts.ItemOfVocID(id, true);
			if (!mAct.mVF.VocExists(id)) {
				cFilterSort.Filter = true;
				cFilterSort.Sort = id;
				bNewVoc = true;
			}
			vFlags.AddHash(cTwinCheckResult.mlNewHash, id);
			for (var iLang = 1; iLang <= 2; iLang++) {
				if (vNewEntry.mbUseVLang[iLang]) {
					vVoc.SetVEntry(iLang, asVEntries[iLang]);
				} else if (string.IsNullOrEmpty(vVoc.VEntry(iLang))) {
					vVoc.SetVEntry(iLang, cVData.EmptyEntryText(mVF.DefStySC(iLang, gM.nDefStyContext.Wrd)));
				}
			}
			if (bNewVoc) {
				mVF.AddVoc(vVoc);
			} else {
				vVoc.Update();
			}
			vTrainResultsTemp.ItemOfHash(id, true).CopyFrom(vNewEntry.mTrainResult, false);
			if (vFlags.mbTransferBook) {
				cFilterSort.BookmarkCaption = vNewEntry.msBookmarkCaption;
			}
			vFlags.miReadCount++;
		}

		//Reads the text of one vocabulary entry field
		private void StartVText(cStyString vstsCurText, cVEntry vVEntry, cTextImportElem vElem, int viILang, cUI vUI) {
			// Media are extracted before additions, so media marks inside an addition are already
			// replaced by placeholders.
			if (vstsCurText.Length <= 0) {
				return;
			}
			var lVMedsQueue = StartVTextExtractMeds(vstsCurText);
			Queue<cVAdds> lVAddsQueue = StartVTextExtractAdds(vstsCurText, vElem.Lang, vElem.meBlock == cTextImportElem.nBlock.Phr, vUI);
			var nStyContext = vElem.meBlock == cTextImportElem.nBlock.Wrd ? gM.nDefStyContext.Wrd : gM.nDefStyContext.Phr;
			// Plain text takes the language's default style. Formatted text passes "0", because
			// each character already carries its own style.
			var sPreStySC = meSourceFormat == nSourceFormat.PlainText ? mVF.DefStySC(vElem.Lang, nStyContext) : "0";
			if (vElem.meBlock == cTextImportElem.nBlock.Wrd) {
				var loopTo = vstsCurText.Length - 1;
				int i;
				// Steps back over trailing placeholders to the last real character, stopping at
				// index 1.
				for (i = loopTo; i >= 1 && (vstsCurText.Text[i] == maMED_TEMP || vstsCurText.Text[i] == maADD_TEMP); i += -1) {
				}
				// A word field counts as a sentence when it does not start in lower case, does not
				// hit the "..." check, and ends with "!", "?", "¡" or "¿". A sentence is split
				// only at line breaks, so "Wie geht's, Peter?" stays one line.
				var bIsSentence = false;
				if (gV.StrContainsAtB(vstsCurText.Text, i, "...")) {
					bIsSentence = false;
				} else if (char.IsLower(vstsCurText.Text[0])) {
					bIsSentence = false;
				} else {
					bIsSentence = "!?¡¿".IndexOf(vstsCurText.Text[i]) >= 0;
				}
				var vsAllowedSeps = mbUseSep && !bIsSentence ? msMainTextSeps : msPAR_SEPS;
				StartVTextSplit(vstsCurText, vVEntry, sPreStySC, lVMedsQueue, lVAddsQueue, viILang, vsAllowedSeps);
				return;
			}
			// "\r\n" is replaced first, so a Windows line break becomes one dash and not two.
			vstsCurText.Replace("\r\n", " - ", true);
			vstsCurText.Replace("\r", " - ", true);
			vstsCurText.Replace("\n", " - ", true);
			var lVSep = new cVBits(cVBit.nSpecial.Par);
			StartVTextEnterVLin(lVSep, vstsCurText, vVEntry, true, sPreStySC, lVMedsQueue, lVAddsQueue);
		}

		/// <summary>
		/// Each accepted addition is cut out and replaced by the add placeholder, and its parsed
		/// cVAdds goes into the queue in text order. An addition must close and be followed by the
		/// end of the text, ",", ";" or a main separator. Otherwise extraction stops and it and any
		/// later ones stay as text.
		/// </summary>
		private Queue<cVAdds> StartVTextExtractAdds(cStyString vstsCurText, int viILang, bool vbForPhr, cUI vUI) {
			if (!mbShowAddAdd) {
				return null;
			}
			var stringContainingNegationsAndAlternativeName = vUI.Res(3473, "nicht:") + " ";
            var queue = new Queue<cVAdds>();
			var kAdd = 0;
			while (true) {
				kAdd = vstsCurText.IndexOfText(kAdd, msAddMark1);
				var iDepth = 1;
                if (kAdd < 0) {
					break;
                }
				var kInnerStart = kAdd + msAddMark1.Length;
                var sText = vstsCurText.Text;
				var kAddEnd = kInnerStart - 1;
				// Counts nested begin and end marks so an addition may itself contain brackets;
				// iDepth reaches 0 at the matching end mark.
				do {
                    kAddEnd++;
                    if (kAddEnd < sText.Length) {
						if (gV.StrContainsAtB(sText, kAddEnd, msAddMark2)) {
                            iDepth--;
                        } else if (gV.StrContainsAtB(sText, kAddEnd, msAddMark1)) {
                            iDepth++;
                        }
                        if (iDepth == 0) {
							break;
                        }
                    }
				} while (kAddEnd < sText.Length);
				// For example, with marks " (" and ")", "go (went; gone), walk" is accepted
				// because "," follows. The leading space of " (" is removed along with the
				// addition.
				if (iDepth != 0 || (kAddEnd + 1 != vstsCurText.Length && !gV.StrContainsAtB(sText, kAddEnd + 1, ',') &&
				                  !gV.StrContainsAtB(sText, kAddEnd + 1, ';') &&
				                  string.IsNullOrEmpty(gV.StrContainsAtB(sText, kAddEnd + 1, msMainTextSeps)))) {
                    break;
                }
				var kAfterAdd = kAddEnd + msAddMark2.Length;
                var cStyString = new cStyString(vstsCurText, kInnerStart, kAddEnd - kInnerStart);
                // A trailing "; " is appended so the last part ends with a separator like the
                // others.
                cStyString.AppendText(msADD_TEXT_SEPS[0], miSTY_IND_SEP);
                var bFirstInf = true;
                var cVAdds = new cVAdds();
				while (true) {
					var cInstrResult = gV.FirstInstr(cStyString.Text, msADD_TEXT_SEPS);
					if (!cInstrResult.Found) {
						break;
					}
					var lPart = new cStyString(cStyString, 0, cInstrResult.mkStart);
					cStyString.Remove(0, cInstrResult.NextChar);
					var cVBits = new cVBits();
					// A part starting with the paragraph token begins on a new paragraph.
					if (gV.StrBeginsWithT(lPart.Text, msSEP_PAR)) {
						cVBits.AddSpecial(cVBit.nSpecial.Par, "0");
						lPart.Remove(0, msSEP_PAR.Length);
					}
					var nType = gM.nAddType.None;
					// The resource-3473 prefix marks a wrong form, "= " a right one and "# " a
					// puzzle one. Anything else is information.
					if (gV.StrBeginsWithT(lPart.Text, stringContainingNegationsAndAlternativeName)) {
						nType = gM.nAddType.Wro;
						lPart.Remove(0, stringContainingNegationsAndAlternativeName.Length);
					} else if (gV.StrBeginsWithT(lPart.Text, "= ")) {
						nType = gM.nAddType.Rig;
						lPart.Remove(0, ("= ").Length);
					} else if (gV.StrBeginsWithT(lPart.Text, "# ")) {
						nType = gM.nAddType.Puz;
						lPart.Remove(0, "# ".Length);
					} else {
						nType = gM.nAddType.Inf;
					}
					if (nType == gM.nAddType.None) {
						continue;
					}
					// Information parts form one list, with "; " between them except before the
					// first. For example, "went; gone" gives "went", then a separator and "gone".
					if (nType == gM.nAddType.Inf) {
						if (cVBits.IsEmpty && !bFirstInf) {
							cVBits.AddOrAppendText("; ", "0");
						}
						var lInfo = new cVBits();
						if (meSourceFormat == nSourceFormat.PlainText) {
							lPart.AppendPlainTextToCont(0, lPart.Length, lInfo,
								mVF.DefStySC(viILang, gM.nDefStyContext.AddInf));
						} else {
							lPart.AppendFormattedTextToCont(0, lPart.Length, lInfo, mVF.StysCommon);
						}
						cVAdds.Type(nType).AddElem(new cVBits(cVBits), lInfo);
						bFirstInf = false;
						continue;
					}
					// Wrong, right and puzzle parts are split into items at ", ". The appended ",
					// " ends the last item, and every item after the first gets a ", " separator.
					lPart.AppendText(", ", miSTY_IND_SEP);
					while (true) {
						var kComma = lPart.IndexOfText(", ");
						if (kComma < 0) {
							break;
						}
						var kNextItem = kComma + (", ").Length;
						var lItem = new cVBits();
						if (meSourceFormat == nSourceFormat.PlainText) {
							lPart.AppendPlainTextToCont(0, kComma, lItem,
								mVF.DefStySC(viILang, gM.nDefStyContext.Wrd));
						} else {
							lPart.AppendFormattedTextToCont(0, kComma, lItem, mVF.StysCommon);
						}
						cVAdds.Type(nType).AddElem(new cVBits(cVBits), lItem);
						if (cVBits.IsEmpty) {
							cVBits = new cVBits(", ", "0");
						}
						lPart.Remove(0, kNextItem);
					}
				}
				queue.Enqueue(cVAdds);
				vstsCurText.ReplaceTagAt(kAdd, kAfterAdd - kAdd, maADD_TEMP.ToString());
				kAdd += miADD_TEMP_LEN;
			}
			return queue;
		}

		/// <summary>
		/// Both mark strings must be set. A marked span is taken only if it contains a known media
		/// suffix; otherwise the search goes on after its end mark.
		/// </summary>
		private Queue<cVMeds> StartVTextExtractMeds(cStyString vstsCurText) {
			if (string.IsNullOrEmpty(msMedMark1) || string.IsNullOrEmpty(msMedMark2)) {
				return null;
			}
			var queue = new Queue<cVMeds>();
			var kMed = 0;
            while (true) {
				kMed = vstsCurText.IndexOfText(kMed, msMedMark1);
				if (kMed < 0) {
					break;
				}
                var kMedEnd = vstsCurText.IndexOfText(kMed + msMedMark1.Length, msMedMark2);
                if (kMedEnd < 0) {
					break;
				}
                var kInnerStart = kMed + msMedMark1.Length;
                var kAfterMed = kMedEnd + msMedMark2.Length;
                var sMedRef = vstsCurText.Text.Substring(kInnerStart, kMedEnd - kInnerStart);
				if (!StartVTextExtractMedsTextContainsMedRef(sMedRef)) {
                    kMed = kMedEnd + msMedMark2.Length;
                } else {
                    // Placeholders from earlier passes are removed from the reference, and "; "
                    // becomes the internal separator before the file names are split.
                    sMedRef = gV.SReplace(sMedRef, maMED_TEMP.ToString(), "");
                    sMedRef = gV.SReplace(sMedRef, "; ", msMED_SEP_TEMP);
                    queue.Enqueue(StartVTextExtractMeds2(sMedRef));
                    if (kMed >= 1 && gV.StrContainsAtB(vstsCurText.Text, kMed - 1, ' ') && miMedMarkStyle >= 0) {
                        kMed--;
                    }
                    vstsCurText.ReplaceTagAt(kMed, kAfterMed - kMed, maMED_TEMP.ToString());
                    kMed += miMED_TEMP_LEN;
                }
            }
			return queue;
		}

		/// <summary>
		/// Matches each suffix of media types 0 to 4 anywhere in the lower-cased text, not only at
		/// the end.
		/// </summary>
		private static bool StartVTextExtractMedsTextContainsMedRef(string vsMed) {
			vsMed = vsMed.ToLower();
            for (var iMedType = 0; iMedType <= 4; iMedType++) {
                var asSuffices = gM.mMedType[iMedType].mSuffices;
                foreach (var sSuffix in asSuffices) {
					if (vsMed.Contains(sSuffix)) {
                        return true;
                    }
                }
            }
			return false;
		}

		/// <summary>
		/// Splits at the internal separator and trims each name. For example, two names joined by
		/// it give two files. Each name gets the first media type whose suffix list has its suffix,
		/// or audio if none does.
		/// </summary>
		private static cVMeds StartVTextExtractMeds2(string vsIMed) {
			if (string.IsNullOrEmpty(vsIMed)) {
				return null;
			}
			var cVMeds = new cVMeds();
			var kPart = 0;
            while (true) {
				var kSep = vsIMed.IndexOf(msMED_SEP_TEMP, kPart, StringComparison.Ordinal);
				if (kSep < 0) {
					kSep = vsIMed.Length;
                }
                var sFile = vsIMed.Substring(kPart, kSep - kPart).Trim();
                kPart = kSep + msMED_SEP_TEMP.Length;
                if (!string.IsNullOrEmpty(sFile)) {
                    var sSuffix = gIO.SuffixOfFile(sFile, true);
                    var nType = gM.nMT.Aud;
                    for (var iMedType = 0; iMedType <= 4; iMedType++) {
						if (gM.mMedType[iMedType].ContainsSuffix(sSuffix)) {
							nType = (gM.nMT)iMedType;
							break;
						}
                    }
                    cVMeds.Type(nType).AddElem(sFile, false);
                }
                if (kPart >= vsIMed.Length) {
					break;
                }
			}
			return cVMeds;
		}

		//Part of StartVText
		//-Take an elem of the import and divide the contents into vlins and bits
		private void StartVTextSplit(cStyString vstsCurText, cVEntry vVEntry, string vsIPreStySC,
			Queue<cVMeds> vVMedsQueue, Queue<cVAdds> vVAddsQueue, int viLang, string[] vsAllowedSeps) {
			// Numbering at the very start of the field goes into the first line's separator and
			// not into its text.
			var cSep = new cSep(0, "");
			StartVTextSplitSepNum(vstsCurText, cSep, true);
			var lVSep = cSep.IsEmpty ? new cVBits() : cSep.ToVBitsSep;
			var kLine = cSep.IsEmpty ? 0 : cSep.mkEnd;
			var kSearch = kLine;
            do {
				var cInstrResult = gV.FirstInstr(kSearch, vstsCurText.Text, vsAllowedSeps);
				cSep lNextSep;
				if (!cInstrResult.Found) {
					lNextSep = new cSep(vstsCurText.Length, "");
				}
				else {
					var kFound = cInstrResult.mkStart;
					kSearch = kFound + 1;
					var sFound = cInstrResult.msText;
					// These bracket-colon separators apply only when the line starts with the
					// matching bracket. The line then keeps the bracket and colon, and only the
					// space is used as separator.
					if (sFound == "): " || sFound == ":) ") {
						if (!gV.StrContainsAtB(vstsCurText.Text, kLine, '(')) {
							continue;
						}
						lNextSep = new cSep(kFound + 2, " ");
					} else if (sFound == "]: " || sFound == ":] ") {
						if (!gV.StrContainsAtB(vstsCurText.Text, kLine, '[')) {
							continue;
						}
						lNextSep = new cSep(kFound + 2, " ");
					} else {
						// A separator inside round or square brackets does not split, so the
						// search goes on one character further.
						if (vstsCurText.TagsEmbrace(kFound, "(", ")", mbStySupportsRoundBrackets) ||
						    vstsCurText.TagsEmbrace(kFound, "[", "]", mbStySupportsSquareBrackets)) {
							continue;
						}
						lNextSep = new cSep(kFound, sFound);
					}
				}
				int kLineEnd = lNextSep.mkStart;
                var kPlaceholder = kLineEnd;
                // A line is cut just after its first run of placeholders. Text after an addition
                // or media reference starts a new line with an empty separator.
                for (var i = kLine; i < kLineEnd; i++) {
					var c = vstsCurText.Text[i];
					if (c == maADD_TEMP || c == maMED_TEMP) {
						kPlaceholder = i;
						do {
							kPlaceholder++;
							if (kPlaceholder >= kLineEnd) {
								break;
							}
						} while (vstsCurText.Text[kPlaceholder] == maADD_TEMP || vstsCurText.Text[kPlaceholder] == maMED_TEMP);
						break;
					}
				}
				if (kPlaceholder < kLineEnd) {
					kLineEnd = kPlaceholder;
					lNextSep = new cSep(kPlaceholder, "");
				}
				var cStyString = vstsCurText.SubString(kLine, kLineEnd - kLine);
				var vsPrefixesForSrt = mbSepUseSrt ? mVF.AutoTexts(viLang).AutoText(false, cAutoText.nAutoType.Rig).PrefixesForStyBoldKeywords : null;
				StartVTextEnterVLin(lVSep, cStyString, vVEntry, false, vsIPreStySC, vVMedsQueue, vVAddsQueue,
					vsPrefixesForSrt);
				// Separators that follow each other are merged into one, so ", " followed by a
				// line break makes one separator.
				while (true) {
					var sNextSep = gV.StrContainsAtB(vstsCurText.Text, lNextSep.mkEnd, vsAllowedSeps);
					if (string.IsNullOrEmpty(sNextSep)) {
						break;
					}
					lNextSep.Add(sNextSep);
				}
				lNextSep.ReplaceParAndTab(msParSeps, msTabSeps);
				StartVTextSplitSepNum(vstsCurText, lNextSep, false);
				lVSep = lNextSep.ToVBitsSep;
				kLine = lNextSep.mkEnd;
				kSearch = kLine;
            } while (kSearch < vstsCurText.Length);
        }

		/// <summary>
		/// Grows vSep over spaces and numbering words at its end, again and again. A word counts
		/// only if a space follows it. For example, "2) Haus" with digit-bracket numbering enabled
		/// adds "2) " to the separator.
		/// </summary>
		private void StartVTextSplitSepNum(cStyString vstsCurText, cSep vSep, bool vbIsAtBeginningOfVLin = false) {
			var sText = vstsCurText.Text;
            while (true) {
                if (vSep.mkEnd < sText.Length && sText[vSep.mkEnd] == ' ') {
					vSep.Add(" ");
				} else {
					if (vSep.mkEnd >= sText.Length) {
						break;
					}
					var kSpace = sText.IndexOf(' ', vSep.mkEnd);
					if (kSpace < 0 || kSpace == vSep.mkEnd) {
						break;
					}
					var bIsNum = false;
					var sWord = sText.Substring(vSep.mkEnd, kSpace - vSep.mkEnd);
                    for (var i = 0; i <= 3; i++) {
                        for (var j = 0; j <= 2; j++) {
							if (!mbSepNum[i, j]) {
								continue;
							}
                            var eSepType1 = (nSepType1)i;
							var eSepType2 = (nSepType2)j;
							string sNum;
							switch (eSepType2) {
								case nSepType2.Dot:
									if (sWord[sWord.Length - 1] != '.') {
                                        continue;
                                    }
									sNum = sWord.Substring(0, sWord.Length - 1);
                                    break;
								case nSepType2.Brack:
									if (sWord[sWord.Length - 1] != ')') {
                                        continue;
                                    }
									sNum = sWord.Substring(0, sWord.Length - 1);
                                    break;
								case nSepType2.Bracks:
									// The Bracks form needs a word of at least two characters, "("
									// first and ")" last, with the number between.
									if (sWord[0] != '(' || sWord[sWord.Length - 1] != ')') {
                                        continue;
                                    }
									sNum = sWord.Substring(1, sWord.Length - 2);
									break;
								default:
									gM.UnexpectedCase("");
									continue;
							}
							bIsNum = false;
							switch (eSepType1) {
								case nSepType1.D123:
									bIsNum = gV.StrConsistsOfDigits(sNum);
									break;
								case nSepType1.Abc:
									bIsNum = sNum.Length == 1 && char.IsLower(sNum[0]);
									break;
								case nSepType1.RomanCap:
									switch (sNum) {
										case "I":
                                        case "II":
                                        case "III":
                                        case "IV":
                                        case "V":
                                        case "VI":
                                        case "VII":
                                        case "VIII":
                                        case "IX":
                                        case "X":
                                        case "XI":
                                        case "XII":
                                            bIsNum = true;
                                            break;
                                    }
                                    break;
                                case nSepType1.RomanSm:
									switch (sNum) {
										case "i":
                                        case "ii":
                                        case "iii":
                                        case "iv":
                                        case "v":
                                        case "vi":
                                        case "vii":
                                        case "viii":
                                        case "ix":
                                        case "x":
                                        case "xi":
                                        case "xii":
                                            bIsNum = true;
                                            break;
                                    }
                                    break;
							}
							if (bIsNum) {
								// The paragraph is added before the numbering. AddPar leaves mkEnd
								// unchanged, because it alters only the separator's text and not
								// its span in the field.
								if (mbSepNumUsePar && !vbIsAtBeginningOfVLin) {
									vSep.AddPar();
								}
								kSpace++;
								vSep.Add(sText.Substring(vSep.mkEnd, kSpace - vSep.mkEnd));
								break;
							}
						}
						if (bIsNum) {
							break;
						}
                    }
					if (!bIsNum) {
						// If no numbering matches, one of msNumSeps at this position is absorbed
						// instead. If none matches, growing stops.
						var sNumSep = gV.StrContainsAtB(sText, vSep.mkEnd, msNumSeps);
						if (string.IsNullOrEmpty(sNumSep)) {
							break;
						}
						if (mbSepNumUsePar && !vbIsAtBeginningOfVLin) {
							vSep.AddPar();
						}
						vSep.Add(sNumSep);
					}
				}
            }
        }

		//Parse one elem of the import (front, meaning, construction)
		private void StartVTextEnterVLin(cVBits vVSep, cStyString vstsCont, cVEntry vVEntry, bool vbIsPhr,
			string vsDefStySC, Queue<cVMeds> vVMedsQueue, Queue<cVAdds> vVAddsQueue, string[] vsPrefixesForSrt = null) {
			var iAddCount = 0;
			var iMedCount = 0;
            bool bStripped;
            do {
                bStripped = false;
                // Placeholders at the end of the line are stripped and counted. Their items are
                // attached to the line itself after the content is built.
                if (gV.StrEndsWithB(vstsCont.Text, maADD_TEMP.ToString())) {
                    iAddCount++;
                    vstsCont.Remove(vstsCont.Length - miADD_TEMP_LEN, miADD_TEMP_LEN);
                    bStripped = true;
                }
                if (gV.StrEndsWithB(vstsCont.Text, maMED_TEMP.ToString())) {
                    iMedCount++;
                    vstsCont.Remove(vstsCont.Length - miMED_TEMP_LEN, miMED_TEMP_LEN);
                    bStripped = true;
                }
            } while (bStripped);
            var nType = cVLin.nType.Normal;
			if (gV.StrHasContent(msGapMark1) && gV.StrHasContent(msGapMark2)) {
                var sLine = vstsCont.Text;
                // A line wrapped in gap marks, with exactly one end mark, is a form line. The
                // outer marks are removed.
                if (gV.StrBeginsWithB(sLine, msGapMark1) && gV.StrEndsWithB(sLine, msGapMark2) &&
                    gV.InstrCount(sLine, msGapMark2) == 1) {
                    nType = cVLin.nType.Form;
                    vstsCont = vstsCont.SubString(msGapMark1.Length,
                        vstsCont.Length - msGapMark1.Length - msGapMark2.Length);
                }
            }
			if (mbSepProtectedSpace) {
				vstsCont.Replace(msPROTECTED_FIND, msPROTECTED_REPL, false);
			}
			var bSortMark = false;
			if (vsPrefixesForSrt != null) {
				foreach (var sPrefix in vsPrefixesForSrt) {
					string sPrefixSpaced = sPrefix + " ";
					if (!gV.StrBeginsWithB(vstsCont.Text, sPrefixSpaced)) {
						continue;
					}
					vstsCont.InsertTagAt(sPrefixSpaced.Length, msSORT_MARK_TEMP);
					bSortMark = true;
					break;
				}
			}
			var lsMarks = new List<string>();
			lsMarks.Add(maADD_TEMP.ToString());
			lsMarks.Add(maMED_TEMP.ToString());
			if (gV.StrHasContent(msGapMark1) && gV.StrHasContent(msGapMark2)) {
				lsMarks.Add(msGapMark1);
				lsMarks.Add(msGapMark2);
			}
			if (bSortMark) {
				lsMarks.Add(msSORT_MARK_TEMP);
			}
			var asMarks = lsMarks.ToArray();
			// Adds a new line to the entry with the given separator. Content, gaps, media and
			// additions are then filled into the returned bits.
			var cVBits = vbIsPhr ? vVEntry.BuildAddPhr(nType, vVSep, new cVBits()) : vVEntry.BuildAddWrd(nType, vVSep, new cVBits());
            var cont = cVBits.mCont;
            var bPlainText = meSourceFormat == nSourceFormat.PlainText;
            var sCont = vstsCont.Text;
			var iGap = -1;
			var kPart = 0;
			var kSearch = kPart;
            do {
				// Text between marks is appended to the content, or to the open gap when iGap is
				// not -1.
				var cInstrResult = gV.FirstInstr(kSearch, sCont, asMarks);
				var kPartEnd = cInstrResult.Found ? cInstrResult.mkStart : sCont.Length;
				if (bPlainText) {
					// iGap is the current gap index, or -1 outside gaps, so text goes into the
					// open gap.
					vstsCont.AppendPlainTextToCont(kPart, kPartEnd - kPart, cont, vsDefStySC, iGap);
				} else {
					vstsCont.AppendFormattedTextToCont(kPart, kPartEnd - kPart, cont, mVF.StysCommon, iGap);
				}
				if (!cInstrResult.Found) {
					break;
				}
                kPart = cInstrResult.NextChar;
                kSearch = kPart;
				// Each placeholder takes the next item from its queue. Queues are in text order,
				// so each item returns to the place it was cut from.
				if (cInstrResult.msText == maADD_TEMP.ToString()) {
					if (vVAddsQueue.Count != 0) {
						if (iGap != -1) {
							cVBits.mVGaps[iGap].mVAdds.Add(vVAddsQueue.Dequeue());
						} else {
							cVBits.mVAdds.Add(vVAddsQueue.Dequeue());
						}
					}
                } else if (cInstrResult.msText == maMED_TEMP.ToString()) {
					if (vVMedsQueue.Count != 0) {
						if (iGap != -1) {
							cVBits.mVGaps[iGap].mVMeds.Add(vVMedsQueue.Dequeue());
						} else {
							cVBits.mVMeds.Add(vVMedsQueue.Dequeue());
						}
					}
                } else if (cInstrResult.msText == msSORT_MARK_TEMP) {
					gM.AssertTrue(iGap == -1);
					cont.AddSpecial(cVBit.nSpecial.Sort, "0");
                } else if (cInstrResult.msText == msGapMark1) {
					// An opening gap mark with no closing mark after it is kept as text. kPart
					// goes back to the mark while kSearch moves past it, so the mark is part of
					// the next chunk.
					if (sCont.IndexOf(msGapMark2, cInstrResult.NextChar, StringComparison.Ordinal) < 0) {
						kPart = cInstrResult.mkStart;
					} else {
						iGap = cVBits.AddVGap(new cVGap(cVBits, vbIsPhr, false));
					}
                } else if (cInstrResult.msText == msGapMark2) {
					// A closing gap mark outside a gap is kept as text in the same way.
					if (iGap == -1) {
						kPart = cInstrResult.mkStart;
					} else {
						iGap = -1;
					}
                }
			} while (kPart < sCont.Length);

			while (iMedCount > 0) {
				if (vVMedsQueue.Count == 0) {
					break;
				}
				cVBits.mVMeds.Add(vVMedsQueue.Dequeue());
				iMedCount--;
			}
			while (iAddCount > 0) {
				if (vVAddsQueue.Count == 0) {
					break;
				}
				cVBits.mVAdds.Add(vVAddsQueue.Dequeue());
				iAddCount--;
			}
		}

		/// <summary>
		/// Returns the text with one style index character per character. Each character is
		/// selected in the box at its offset in the source, using the start offset viTextPos0 given
		/// by Start.
		/// </summary>
		private cStyString StartCalcStyString(string vsText, int viTextPos0) {
			if (string.IsNullOrEmpty(vsText)) {
				return new cStyString();
			}
			if (meSourceFormat == nSourceFormat.PlainText) {
				return new cStyString(vsText, maStyDefault);
			}
			if (mrtfTemp == null) {
				gM.UnexpectedCase("");
				return new cStyString(vsText, maStyDefault);
			}
			var stringBuilder = new StringBuilder();
			var loopTo = vsText.Length - 1;
			for (var i = 0; i <= loopTo; i++) {
				mrtfTemp.Select(viTextPos0 + i, 1);
				Font font = null;
				if (mbStyFontUsed) {
					font = mrtfTemp.SelectionFont;
					// Without a font or a colour to compare, the character takes the default
					// style.
					if (font == null) {
						stringBuilder.Append(maStyDefault);
						continue;
					}
				}
				var color = new Color();
				if (mbStyColorUsed) {
					color = mrtfTemp.SelectionColor;
					if (color == default(Color)) {
						if (font != null) {
							font.Dispose();
						}
						stringBuilder.Append(maStyDefault);
						continue;
					}
				}
				var aStyInd = maStyDefault;
				// The first import whose configured properties all match wins. Font properties
				// compare with the selection font, and size compares with the size stored at
				// import.
				foreach (var lStyImport in mStyImports) {
					var lSty = lStyImport.mSty;
					var bMatch = false;
					foreach (var eStyProp in meStyProps) {
						switch (eStyProp) {
							case cTextFileStyProp.nType.FontName:
								bMatch = string.Compare(lSty.msFontName, font.Name, StringComparison.OrdinalIgnoreCase) == 0;
								break;
							case cTextFileStyProp.nType.Size:
								bMatch = lStyImport.mfSize == font.Size;
								break;
							case cTextFileStyProp.nType.Bold:
								bMatch = lSty.mbBold == font.Bold;
								break;
							case cTextFileStyProp.nType.Italic:
								bMatch = lSty.mbItalic == font.Italic;
								break;
							case cTextFileStyProp.nType.Underline:
								bMatch = lSty.mbUnderline == font.Underline;
								break;
							case cTextFileStyProp.nType.StrikeOut:
								bMatch = lSty.mbStrikeOut == font.Strikeout;
								break;
							case cTextFileStyProp.nType.Color:
								bMatch = lSty.moColor == color;
								break;
							default:
								gM.UnexpectedCase("");
								bMatch = false;
								break;
						}
						if (!bMatch) {
							break;
						}
					}
					if (!bMatch) {
						continue;
					}
					aStyInd = lStyImport.maIndexInStys;
					break;
				}
				stringBuilder.Append(aStyInd);
				if (font != null) {
					font.Dispose();
				}
			}
			return new cStyString(vsText, stringBuilder.ToString());
		}

		/// <summary>
		/// Shows each protected form between "a" and "b", separated by two spaces, for example
		/// "a,_b  a;_b".
		/// </summary>
		public static string SepProtectedCaption() {
			if (msPROTECTED_FIND == null) {
				return "";
			}
			var stringBuilder = new StringBuilder();
			var asProtectedFind = msPROTECTED_FIND;
			foreach (var sFind in asProtectedFind) {
				if (stringBuilder.Length > 0) {
					stringBuilder.Append("  ");
				}
				stringBuilder.Append("a" + sFind + "b");
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// A separator span [mkStart, mkEnd) in the field text together with its accumulated text.
		/// The text may differ from the span once paragraphs or replacements are applied.
		/// </summary>
		private class cSep {
            private const string msPAR = "\r\n";
            private const string msTAB = "\t";
            internal int mkStart;
            internal int mkEnd;
            internal string msSep;

			internal cSep(int vkStart, string vsSep) {
				mkStart = vkStart;
				msSep = vsSep;
				mkEnd = vkStart + vsSep.Length;
			}

			internal bool IsEmpty {
				get { return mkEnd == mkStart; }
			}

			internal void Add(string vsText) {
				msSep += vsText;
				mkEnd += vsText.Length;
			}

			/// <summary>
			/// Does nothing if the separator already has a line break. Otherwise it trims trailing
			/// spaces and the trailing ",", ";" or "/" through gV.NoSuffixB, then appends the
			/// break.
			/// </summary>
			internal void AddPar() {
				if (msSep.Contains("\r\n")) {
					return;
				}
				msSep = msSep.TrimEnd(' ');
				msSep = gV.NoSuffixB(msSep, ',');
				msSep = gV.NoSuffixB(msSep, ';');
				msSep = gV.NoSuffixB(msSep, '/');
				msSep = msSep.TrimEnd(' ');
				msSep += "\r\n";
			}

			/// <summary>
			/// Turns the literal paragraph and tab tokens, then the user's extra paragraph and tab
			/// strings, into real line breaks and tabs.
			/// </summary>
			internal void ReplaceParAndTab(string[] vsParSeps, string[] vsTabSeps) {
				msSep = gV.SReplace(msSep, msSEP_PAR, "\r\n");
				msSep = gV.SReplace(msSep, msSEP_TAB, "\t");
				if (vsParSeps != null) {
					var asParSeps = vsParSeps;
					foreach (var sParSep in asParSeps) {
						msSep = gV.SReplace(msSep, sParSep, "\r\n");
					}
				}
				if (vsTabSeps != null) {
					var asTabSeps = vsTabSeps;
					foreach (var sTabSep in asTabSeps) {
						msSep = gV.SReplace(msSep, sTabSep, "\t");
					}
				}
			}

			internal cVBits ToVBitsSep {
				get { return new cVBits(msSep, "0", "\r\n", "", "\t"); }
			}
		}

		/// <summary>
		/// The style index is stored as a char because style strings hold one index character per
		/// text character.
		/// </summary>
		private class cStyImport {
			internal cSty mSty;
			internal char maIndexInStys;

			internal float mfSize;

			internal cStyImport(cSty vSty, int vjIndexInStys, float vfSize) {
				mSty = vSty;
				maIndexInStys = (char)vjIndexInStys;
				mfSize = vfSize;
			}
		}

		/// <summary>
		/// Read state shared with NextText. Start takes the next element and the new-entry flag
		/// from mCurSearch after each call.
		/// </summary>
		internal class cReadPos {
			internal int mkRead;
			internal cTextImportSearch mCurSearch;

			internal cReadPos(int vkReadStart) {
				mkRead = vkReadStart;
				mCurSearch = null;
			}
		}

		/// <summary>
		/// Result of the twin check. For an entry that is not a twin, mlNewHash is recorded through
		/// AddHash.
		/// </summary>
		internal class cTwinCheckResult {
			internal bool mbEntryIsTwin;
			internal long mlNewHash;

			internal cTwinCheckResult(bool vbEntryIsTwin, long vlNewHash = 0L) {
				mbEntryIsTwin = vbEntryIsTwin;
				mlNewHash = vlNewHash;
			}
		}

		//=====================================
		#endregion
	}
}
