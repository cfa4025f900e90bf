/*
 * Splits a reference text into every overlapping substring of one fixed length and counts how
 * often each occurs. It then checks which of these substrings also appear in a candidate text.
 * SplitText must run first to fill mSequs and the lookup dictionary. FindMatches writes its
 * findings into the candidate variant's result slot for this length, and marks each matched cSequ
 * with that variant.
 */
using System.Collections.Generic;

namespace Vok.Core.Training {
	internal class cSpellCheckBitLen
	{
		private int miBitLen;

		/// <summary>
		/// The dictionary holds the same cSequ objects that are in mSequs. A frequency change made
		/// through either one is therefore seen by both.
		/// </summary>
		private Dictionary<string, cSequ> mdicSequOfText = new Dictionary<string, cSpellCheckBitLen.cSequ>(); // references to elements in mSequs

		internal List<cSequ> mSequs = new List<cSpellCheckBitLen.cSequ>();

		internal cSpellCheckBitLen(int viBitLen)
		{
			miBitLen = viBitLen;
		}

		private cSequ SequOfText(string vsSequ)
		{
			cSequ test = null;
			if (! mdicSequOfText.TryGetValue(vsSequ, out test))
			{
				return null;
			}
			return test;
		}

		internal void SplitText(string vsTxt, int viLenTxt)
		{
			// Both collections are cleared first, so a text shorter than the bit length leaves
			// them empty.
			mdicSequOfText.Clear();
			mSequs.Clear();
			if (viLenTxt < miBitLen)
			{
				return;
			}
			// Uses viLenTxt, not vsTxt.Length, as the text length. Example: "abab" with bit length
			// 2 yields "ab" with frequency 2 and "ba" with frequency 1.
			for (int i = 0; i <= (viLenTxt - miBitLen); i++)
			{
				string sequ = vsTxt.Substring(i, miBitLen);
				cSequ sequMatch = SequOfText(sequ);
				if (sequMatch == null)
				{
					cSequ sequ1 = new cSequ(sequ, 1);
					mSequs.Add(sequ1);
					mdicSequOfText.Add(sequ, sequ1);
				}
				else
				{
					sequMatch.miFreq++;
				}
			}
		}

		internal void FindMatches(string vsCheck, cSpellCheckVariant vVariant)
		{
			// The variant's results array is indexed directly by the bit length.
			// cSpellCheckVariant only creates slots 1 to 3, so the length must lie in that range.
			cSpellCheckVariant.cResults r = vVariant.mResultsOfBitLen[miBitLen];
			r.mMatches.Clear();
			if (vsCheck.Length < miBitLen)
			{
				return;
			}
			for (int i = 0; i <= (vsCheck.Length - miBitLen); i++)
			{
				string sequ = vsCheck.Substring(i, miBitLen);
				cSequ sequCheck = SequOfText(sequ);
				// A cSequ already tagged with this variant is skipped. This keeps a substring that
				// recurs later in vsCheck from being added twice.
				if (sequCheck != null && sequCheck.mVariant != vVariant)
				{
					int freq = 1;
					int index = i;
					do
					{
						// Counts further ordinal occurrences, starting one character after the
						// previous match, so overlapping hits count. Example: "aa" in "aaa" counts
						// 2.
						index = vsCheck.IndexOf(sequ, index + 1, System.StringComparison.Ordinal);
						if (index >= 0)
						{
							freq++;
						}
					} while (index >= 0);
					r.mMatches.Add(new cSpellCheckVariant.cMatch(sequCheck, freq));
					sequCheck.mVariant = vVariant;
				}
			}
		}


		internal class cSequ
		{
			internal string msText;
			internal int miFreq;
			internal cSpellCheckVariant mVariant;
			internal bool mbWasMatched;

			internal cSequ(string vsText, int viFreq)
			{
				msText = vsText;
				miFreq = viFreq;
				mVariant = null;
				mbWasMatched = false;
			}

			/// <summary>
			/// Lowers the remaining frequency by the matched count and flags the substring as
			/// matched. cSpellCheckVariant.Use calls it for each of its matches.
			/// </summary>
			internal void Subtract(int viFreq)
			{
				miFreq = (miFreq - viFreq);
				mbWasMatched = true;
			}
		}
	}
}
