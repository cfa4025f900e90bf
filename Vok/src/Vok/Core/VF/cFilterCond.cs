using System;
using Vok.Core.VEntry;

namespace Vok.Core.VF {

	// Class defines a filter condition, e.g. for a word 'x' begins with 'ab'
	// works with strings or int

	internal class cFilterCond {

		internal enum nVarType {Int, Dbl, Str, Dtm}
		internal enum nCompTypeMin {Unused, NotEqual, Equal, GreaterOrEqual, Greater}
		/// <summary>
		/// The values continue after the Min members (starting at 5), so Min and Max comparison
		/// values never collide when stored together.
		/// </summary>
		internal enum nCompTypeMax {Unused, LessOrEqual = 5, Less}

		/// <summary>
		/// "%" marks an empty value; string ranges and CatRef conditions treat it specially instead
		/// of comparing it as text.
		/// </summary>
		internal const string msEMPTY_CODE = "%";
		internal gM.nFT meFT; // field type (table field)
		// nur tutbox , result: eCatID, column, e.g. orthography
		internal string msCatTableName; // category table name - only used if single category has been selected
		internal nVarType meVarType; // is derived from meFT based on the defined tables
		internal int miMaxPreCommaPlaces; // used for Cat Reference to extend min and max values so that alpha-sort with '%' can be used

		internal int miMin, miMax;
		internal double mdMin, mdMax;
		private string msMin, msMax;
		internal DateTime mtMin, mtMax;
		internal nCompTypeMin meCompTypeMin;
		internal nCompTypeMax meCompTypeMax;

		internal cFilterCond (gM.nFT veFT, string vsCatTableName = "", cVF vVF = null) {
			meFT = veFT;
			msCatTableName = vsCatTableName;

			// derive var type from table name and field name
			meVarType = VarTypeOfFT (veFT);
		}

		internal static nVarType VarTypeOfFT (gM.nFT veFT) {
			switch (veFT) {
				case gM.nFT.ResultsUnits:
				case gM.nFT.TutBox:
				case gM.nFT.UserBook:
				case gM.nFT.ResultsValue:
				case gM.nFT.VocID:
				case gM.nFT.UserFilter:
				case gM.nFT.UserSort:
				case gM.nFT.VocBaseSort: // Base sort is a number
					return nVarType.Int;
				case gM.nFT.VocCreated:
				case gM.nFT.VocChanged:
					return nVarType.Dtm;
				case gM.nFT.ResultsLastLearned:
				case gM.nFT.ResultsFirstLearned:
				case gM.nFT.ResultsAge:
				case gM.nFT.TutNextDate:
					return nVarType.Dbl; // stored as datespan
				// string
				case gM.nFT.CatName:
				case gM.nFT.CatRef:
				case gM.nFT.VocEntry1:
				case gM.nFT.VocEntry2:
				case gM.nFT.VocCapt1:
				case gM.nFT.VocCapt2:
					return nVarType.Str;
				default:
					gM.UnexpectedCase ("");
					return nVarType.Str;
			}
		}

		internal void SetStrRange (string vsMinStr, string vsMaxStr) {
			MinStr = vsMinStr; // needs to support min set to % as string %
			MaxStr = vsMaxStr;
			meCompTypeMin = nCompTypeMin.GreaterOrEqual;
			meCompTypeMax = nCompTypeMax.LessOrEqual;
		}

		// all strings need to be extended to at least max pre comma places
		internal string MinStr {
			set {
				// "%" is kept literally; padding it would stop the later equality check against
				// msEMPTY_CODE from matching.
				msMin = value == msEMPTY_CODE ? msEMPTY_CODE : ExtendPreCommaPlaces (value);
			}
		}

		// all strings need to be extended to at least max pre comma places
		internal string MaxStr {
			set { msMax = ExtendPreCommaPlaces (value); }
		}

		// for CatRef only, adjust Min - Max values to cover all possible hits
		private string ExtendPreCommaPlaces (string vsValue) {
			// only needed for reference number conditions
			if (meFT != gM.nFT.CatRef) return vsValue;

			// If a new bound has more leading digits, both stored bounds are padded again so all
			// three strings have equal width and string order matches numeric order.
			int iNewMax = gV.CountMaxPreCommaPlaces (vsValue);
			if (iNewMax > miMaxPreCommaPlaces) {
				// extend stored values
				miMaxPreCommaPlaces = iNewMax;
				msMin = msMin == msEMPTY_CODE ? msEMPTY_CODE : gV.ExtendPreCommaPlaces (msMin, miMaxPreCommaPlaces);
				msMax = gV.ExtendPreCommaPlaces (msMax, miMaxPreCommaPlaces);
			}

			// actually only needed if new ref value has lower precomma-places but it doesnt matter if we extend this way
			// always
			return gV.ExtendPreCommaPlaces (vsValue, miMaxPreCommaPlaces);
		}

		internal bool Matches (cVF vVF, cVoc vVoc, cFilterSort vFilterSort, cTrainResult vTrainResult, cTutResult vTutResult) {
			switch (meFT) { // Fieldname of VF as a condition field, not used for arrangement, instead as a result of it
				case gM.nFT.VocID:
					return Matches (vVoc.ID);
				case gM.nFT.VocBaseSort:
					return Matches (vVoc.BaseSort1);
				case gM.nFT.VocCreated:
					return Matches (vVoc.mtCreated.Date);
				case gM.nFT.VocChanged:
					return Matches (vVoc.mtChanged.Date);
				case gM.nFT.VocEntry1:
				case gM.nFT.VocEntry2:
					// VocCapt1/2 below read the same entry; only the comparison differs: tag
					// presence here, plain text there.
					string sEntry = vVoc.VEntry ((meFT == gM.nFT.VocEntry1) ? 1 : 2);
					// no Wildcard matching used here, tags are always atomic
					return MatchesDataTags (cVData.GetTagsWithoutText (sEntry));
				case gM.nFT.VocCapt1:
				case gM.nFT.VocCapt2:
					string sCapt = vVoc.VEntry ((meFT == gM.nFT.VocCapt1) ? 1 : 2);
					return Matches (cVData.EntryToPlainText (sCapt), true); // just like Category-name!! // only used for X > Y conditions - NOT a VocEntry!
				case gM.nFT.CatRef:
					cCatRef cRef = vVoc.RefObj (msCatTableName);
					// A matching subreference is enough; a voc with no references matches only the
					// condition Equal with "%".
					if (cRef.RefBits != null) {
						// search in each subbit
						foreach (cCatRefBit cRefBit in cRef.RefBits) {
							// first - extend item ref number to max size like in Min and Max, then compare
							string sRef = ExtendPreCommaPlaces (cRefBit.msRef);

							// compares string! - works li letters - but who cares, compare by number is much less practical
							if (Matches (sRef, true))
								return true; // really only ONE matching subbit is sufficitent
						} // foreach
					} else {
						if (meCompTypeMin == nCompTypeMin.Equal && msMin == msEMPTY_CODE) {
							// no ref required
							return true;
						}
						return false;
					} // if ref-bits assigned
					return false;
				case gM.nFT.CatName:
					return Matches (vVoc.CatItemNameList (msCatTableName), false); // all caes
				case gM.nFT.UserBook:
					return Matches (vFilterSort.Bookmark ? 1 : 0);
				case gM.nFT.ResultsValue:
					return Matches ((int)vTrainResult.Value);
				case gM.nFT.ResultsLastLearned:
				case gM.nFT.ResultsAge:
					// ResultsAge compares against the last-learned date, the same as
					// ResultsLastLearned.
					return Matches (gV.DblOfDtm(vTrainResult.LastLearned.Date));
				case gM.nFT.ResultsFirstLearned:
					return Matches (gV.DblOfDtm(vTrainResult.FirstLearned.Date));
				case gM.nFT.ResultsUnits:
					return Matches ((int) vTrainResult.UnitCount);
				case gM.nFT.TutBox:
					return Matches ((int) (vTutResult is object ? vTutResult.TutBox : cTutResult.TutBoxDefault));
				// TutNextDate is typed as a double in VarTypeOfFT.
				case gM.nFT.TutNextDate:
					return Matches ((double) (vTutResult is object ? vTutResult.TutNextDate : cTutResult.TutNextDateDefault));
				default:
					gM.UnexpectedCase ("");
					return false; // still needs to return, this really can't happen
			}
		}

		private bool Matches (int viValue) {
			// An Unused bound imposes no restriction; with both bounds Unused every value matches.
			bool bResult = true; // if not set, no condition means TRUE
			switch (meCompTypeMin) {
				case nCompTypeMin.NotEqual: bResult = (viValue != miMin); break;
				case nCompTypeMin.Equal: bResult = (viValue == miMin); break;
				case nCompTypeMin.GreaterOrEqual: bResult = (viValue >= miMin); break;
				case nCompTypeMin.Greater: bResult = (viValue > miMin); break;
				case nCompTypeMin.Unused: break;
			}
			if (bResult) {
				switch (meCompTypeMax) {
					case nCompTypeMax.Unused: break;
					case nCompTypeMax.LessOrEqual: bResult = (viValue <= miMax); break;
					case nCompTypeMax.Less: bResult = (viValue < miMax); break;
				}
			}
			return bResult;
		}

		private bool Matches (double vdValue) {
			bool bResult = true; // if not set, no condition means TRUE
			switch (meCompTypeMin) {
				case nCompTypeMin.NotEqual: bResult = (vdValue != mdMin); break;
				case nCompTypeMin.Equal: bResult = (vdValue == mdMin); break;
				case nCompTypeMin.GreaterOrEqual: bResult = (vdValue >= mdMin); break;
				case nCompTypeMin.Greater: bResult = (vdValue > mdMin); break;
				case nCompTypeMin.Unused: break;
			}
			if (bResult) {
				switch (meCompTypeMax) {
					case nCompTypeMax.Unused: break;
					case nCompTypeMax.LessOrEqual: bResult = (vdValue <= mdMax); break;
					case nCompTypeMax.Less: bResult = (vdValue < mdMax); break;
				}
			}
			return bResult;
		}

		// used for values and also for categories and for sets of them (of the same category)
		private bool Matches (string vsValue, bool vbAllowEmptyCode = false) {
			bool bResult = true; // if not set, no condition means TRUE
			// Comparison ignores case and uses the invariant culture, so the result does not
			// depend on the user's locale.
			int iComp = string.Compare (vsValue, msMin, StringComparison.InvariantCultureIgnoreCase);
			switch (meCompTypeMin) {
				case nCompTypeMin.NotEqual:
					bResult = (iComp != 0);
					break;
				case nCompTypeMin.Equal:
					switch (msMin) {
						case msEMPTY_CODE:
							// With vbAllowEmptyCode, "%" means the value is empty; otherwise it
							// goes to the StrLike pattern match.
							if (!vbAllowEmptyCode) bResult = gM.OS.StrLike (vsValue, msMin); else bResult = string.IsNullOrEmpty (vsValue); // both cases supported ... so category-supervisor can search for these cases
							break;
						// These bracket patterns are handled by direct character tests, not by
						// StrLike.
						case "*[*":
							bResult = gV.StrContains (vsValue, '[');
							break;
						case "*]*":
							bResult = gV.StrContains (vsValue, ']');
							break;
						case "[*":
							bResult = gV.StrBeginsWithB (vsValue, '[');
							break;
						case "*]":
							bResult = gV.StrEndsWithB (vsValue, ']');
							break;
						default:
							bResult = gM.OS.StrLike (vsValue, msMin);
							break;
					}
					break;
				case nCompTypeMin.GreaterOrEqual:
					bResult = (iComp >= 0);
					break;
				case nCompTypeMin.Greater:
					bResult = (iComp > 0);
					break;
				case nCompTypeMin.Unused:
					break;
			}

			if (bResult && meCompTypeMax != nCompTypeMax.Unused) {
				iComp = string.Compare (vsValue, msMax, StringComparison.InvariantCultureIgnoreCase);
				switch (meCompTypeMax) {
					case nCompTypeMax.LessOrEqual: bResult = (iComp <= 0); break;
					case nCompTypeMax.Less: bResult = (iComp < 0); break;
					default: gM.UnexpectedCase (""); break;
				}
			}
			return bResult;
		}

		private bool Matches (DateTime vtValue) {
			bool bResult = true; // if not set, no condition means TRUE
			switch (meCompTypeMin) {
				case nCompTypeMin.NotEqual: bResult = (vtValue != mtMin); break;
				case nCompTypeMin.Equal: bResult = (vtValue == mtMin); break;
				case nCompTypeMin.GreaterOrEqual: bResult = (vtValue >= mtMin); break;
				case nCompTypeMin.Greater: bResult = (vtValue > mtMin); break;
				case nCompTypeMin.Unused: break;
			}
			if (bResult) {
				switch (meCompTypeMax) {
					case nCompTypeMax.Unused: break;
					case nCompTypeMax.LessOrEqual: bResult = (vtValue <= mtMax); break;
					case nCompTypeMax.Less: bResult = (vtValue < mtMax); break;
				}
			}
			return bResult;
		}

		// match against list of all data field tags of an entry
		// - every required tag has to be in the list of tags

		internal bool MatchesDataTags (string vsTagList) {
			// An empty tag list requires nothing, so every entry matches.
			if (string.IsNullOrEmpty (msMin)) return true;

			int i = 0;
			string sTag;

			// msMin now holds a simple textual list of required tags that have to be ticked
			while (i < msMin.Length) {
				if (msMin [i] == ' ') {
					i++;
					continue;
				}
				// Each non-space character names one required tag written as "{x"; "~" takes the
				// next character too, giving "{~y".
				sTag = "{" + msMin [i];
				if (sTag == "{~" && i + 1 < msMin.Length) { // position in tag text
					i++;
					sTag += msMin [i];
				}

				// Plain substring test; a required tag only has to appear somewhere in the list.
				if (!vsTagList.Contains (sTag))
					return false; // if one is missing we're out
				i++;
			}
			return true; // if all items have been found before the list ended, all match
		}

		internal bool IsEqualTo (cFilterCond vNewCond) {
			if (meFT != vNewCond.meFT) return false;
			if (msCatTableName != vNewCond.msCatTableName) return false;
			if (meVarType != vNewCond.meVarType) return false;
			if (meCompTypeMin != vNewCond.meCompTypeMin) return false;
			if (meCompTypeMax != vNewCond.meCompTypeMax) return false;

			// Only the bounds for the var type in use are compared; leftover values of other types
			// are ignored.
			switch (vNewCond.meVarType) {
				case nVarType.Int:
					return miMin == vNewCond.miMin && miMax == vNewCond.miMax;
				case nVarType.Dtm:
					return mtMin == vNewCond.mtMin && mtMax == vNewCond.mtMax;
				case nVarType.Dbl:
					return mdMin == vNewCond.mdMin && mdMax == vNewCond.mdMax;
				case nVarType.Str:
					return msMin == vNewCond.msMin && msMax == vNewCond.msMax;
				default:
					gM.UnexpectedCase ("");
					return false;
			}
		}

		internal bool UsesSameFieldAs (cFilterCond vCond) {
			// record here doesn't matter, because same ID-number doesn't necessarily mean same record - may have been deleted alone
			return meFT == vCond.meFT && msCatTableName == vCond.msCatTableName;
		}
	} // cFilterCond
} // namespace Vok.Core.VF
