using System;

namespace Vok.Core.Dictionary
{
	/// <summary>
	/// Binary search over a sorted dictionary file: each round reads a chunk at the midpoint of
	/// [mlFMin, mlFMax), finds the first whole entry in it, compares its lemma and narrows the
	/// range.
	/// </summary>
	class cDictSearch
	{
		// the initial buffer will be the middle of the file, then the lower, upper, etc. buffer
		const Int32 miCHUNK_SIZE = 128;												// load this much at once from the file. A larger value makes the search face > many times slower

		// these two values control when to stop the search as there does not seem to be a definite End of File
		const Int64 mlLAST_ATTEMPT_RANGE = 10000;
		/// <summary>
		/// Hard cap on rounds, so a file without a clear end or with unsorted parts still stops.
		/// </summary>
		const int miATTEMPT_MAX = 100;
		
		private string msDictFile;
		private cDicts.nDataType meDDT;
		private long mlDictLength;

		private string msTagEntry1;
		private string msTagEntry2;
		private string msTagLemma1X;
		private string msTagLemma2X;

		private bool mbCaseSensitive;
		private string msLSearch;													// search string, must be lower case

		private string msReadBuf;
		private Int64 mlReadBufPos;
		private Int64 mlFMin;														// for fast search
		private Int64 mlFMid;
		private Int64 mlFMax;

		private string msCurLemma;

		private cResult mBestLemma;

		private int miNAttempt;
		private bool mbLastAttempt;

		/// <summary>
		/// mkI and mkJ are offsets into msReadBuf, not file positions; add mlReadBufPos to get a
		/// file position.
		/// </summary>
		private int mkI;																// from btCE(Lower/Upper)
		private int mkJ;

		internal cDictSearch(string vsDictFile, cDicts.nDataType veDDT, long vlDictLength, string vsTagEntry1, string vsTagEntry2, string vsTagLemma1X, string vsTagLemma2X)
		{
			msDictFile = vsDictFile;
			meDDT = veDDT;
			mlDictLength = vlDictLength;

			msTagEntry1 = vsTagEntry1;
			msTagEntry2 = vsTagEntry2;
			msTagLemma1X = vsTagLemma1X;
			msTagLemma2X = vsTagLemma2X;
		}
		
		internal cResult Search(bool vbCaseSensitive, string vsSearch, cChunkReader vCrdDict)
		{	// vsSearch must already be without blanks at start or end
			mbCaseSensitive = vbCaseSensitive;
			msLSearch = vbCaseSensitive ? vsSearch : vsSearch.ToLower();

			msReadBuf = "";
			mlReadBufPos = 0;
			mlFMin = 0;								// initialize only for faster search
			// One past the length, so the first midpoint floor((len+1)/2) can still land in the
			// upper half.
			mlFMax = mlDictLength + 1;				//

			msCurLemma = "";
			mBestLemma = new cResult(false, false);

			miNAttempt = 0;
			mbLastAttempt = false;


			do
			{
				if (ReadEntry(vCrdDict))
				{
					if (TreatCurEntry())
					{
						return new cResult(true, !mbCaseSensitive, CurLemma, CurText, CurReadPos);
					}
				}
			} while (MoveToNextEntry);


			return mBestLemma;
		}

		private bool ReadEntry(cChunkReader vCrdDict)
		{
			//	raises cGEN.E_FILE
			miNAttempt++;

			if (!mbLastAttempt)
			{
				// E.g. min 0, max 1001 gives mid 500; the read starts inside an entry, so the
				// first complete entry after it is used.
				mlFMid = gV.HalfFloor(mlFMax + mlFMin);									// HalfFloor to be independent of machine

				vCrdDict.BaseStreamPosition = mlFMid;									// only do this for first attempt!
				msReadBuf = cDicts.ReadStringFromSgmlOrLfg(vCrdDict, miCHUNK_SIZE);   // sgml dict md: tags
				mlReadBufPos = mlFMid;
			}
			else
			{
				// In the last-attempt phase the reads walk forward from mlFMin entry by entry
				// instead of halving.
				vCrdDict.BaseStreamPosition = mlFMin;
				msReadBuf = cDicts.ReadStringFromSgmlOrLfg(vCrdDict, miCHUNK_SIZE);   // sgml dict md: tags
				mlReadBufPos = mlFMin;
			}

			// look for entry: from *Pos to *Pos + MaxEntryLength
			mkI = msReadBuf.IndexOf(msTagEntry1, StringComparison.Ordinal);		// kI is start of md:entry (relative to current file pos)
			mkJ = -1;
			// Searching from mkI ensures the end tag found belongs to this entry and not to one
			// cut off before it.
			if (mkI >= 0) mkJ = msReadBuf.IndexOf(msTagEntry2, mkI, StringComparison.Ordinal);		// kJ is end   of md:entry;	rmk may be the end of the search buffer, screw it, we are rough here

			// Keeps reading chunks until a start and its end tag are both in the buffer, or the
			// stream ends.
			while (mkJ < 0 && !vCrdDict.EndOfStream)
			{
				msReadBuf += cDicts.ReadStringFromSgmlOrLfg(vCrdDict, miCHUNK_SIZE);   // sgml dict md: tags
				if (mkI < 0) mkI = msReadBuf.IndexOf(msTagEntry1, StringComparison.Ordinal);     // kI is start of md:entry (relative to current file pos)
				if (mkI >= 0) mkJ = msReadBuf.IndexOf(msTagEntry2, mkI, StringComparison.Ordinal);     // kJ is end   of md:entry;	rmk may be the end of the search buffer, screw it, we are rough here
			}

			if (mkJ >= 0)
			{
				return true;
			}
			else
			{
				// No complete entry after mid, so everything from mid upward is treated as holding
				// no entry start.
				mlFMax = mlFMid;	// that is right, coz if it is the first entry -> first part would have been e.g. <doc version=

				return false;
			}

		}

		private void CurLemmaIsLastAttempt()
		{	// we are getting to the end!
			// Steps past the current entry; mkJ is relative to the buffer, which began at mlFMin
			// in this phase.
			mlFMin += mkJ + msTagEntry2.Length;
		}

		/// <summary>
		/// The target sorts after this entry, so the next range starts just past its end tag.
		/// </summary>
		private void CurLemmaIsTooLow() { mlFMin = mlFMid + mkJ + msTagEntry2.Length; }
		private void CurLemmaIsTooHigh() { mlFMax = mlFMid; }



		private Int64 CurReadPos
		{
			get { return mlReadBufPos + mkI; }
		}

		private string CurLemma
		{
			get { return msCurLemma; }
		}

		private string CurText
		{
			// Includes the end tag, so the text runs from the start tag to the end of the closing
			// tag.
			get { return msReadBuf.Substring(mkI, (mkJ - mkI) + msTagEntry2.Length); }
		}


		
		private bool MoveToNextEntry
		{	// on return mkI and mkJ are the definitions of entry md:, mlRBufPos and msRBuf are the buf
			//	raises cGEN.E_FILE



			get
			{
				if (miNAttempt >= miATTEMPT_MAX)
				{
					return false;
				}
				else
				{
					// Range still wider than one byte, so halving continues.
					if (mlFMax - mlFMin > 1) return true;		// normal case;  if this fails, one should spawn the entire search as there is no clear End Of File recognizeable in the file

					//-----------
					if (!mbLastAttempt)
					{
						// try once more with the probable start of the whole String in the File
						mbLastAttempt = true;
						// When halving converges, a window of up to mlLAST_ATTEMPT_RANGE bytes
						// around the last midpoint is scanned linearly; e.g. mid 50000 gives 45000
						// to 55000. The lower bound is at least 1.
						mlFMin = Math.Max(mlFMid - gV.HalfFloor(mlLAST_ATTEMPT_RANGE), 1);
						mlFMax = Math.Min(mlFMin + mlLAST_ATTEMPT_RANGE, mlDictLength);		// the String is most probable from which on it will be sorted, so try it first

						return true;														// continue the search
					}
					else
					{
						return false;
					}
				}
			}
		}
		
		private enum nCompResult : int { Unknown = -2, Smaller = -1, Equal = 0, Larger = 1 }
		private bool TreatCurEntry()
		{
			string[] asK = new string[2];							// search, current
			int kL;




			// A lemma tag only counts when it starts before mkJ, inside the current entry.
			int kL3 = msReadBuf.IndexOf(msTagLemma1X, mkI, StringComparison.Ordinal);		// start of first lemma: <lemma when it starts within  mkI ... mkJ  (relative to mlReadBufPos)
			int kL2 = 0;


			while (true)
			{
				kL = -1;
				// kL2 counts the lemmas tried in this entry; only the first one steers the
				// halving.
				kL2++;													// just to know if at least 2 or more candidates (in case first wasn't acceptable)

				if (kL3 >= 0 && kL3 < mkJ)
				{
					kL3 = msReadBuf.IndexOf('>', kL3);						// end of <lemma x...
					if (kL3 >= 0 && kL3 < mkJ)
					{
						kL3++;												//
						kL = msReadBuf.IndexOf(msTagLemma2X, kL3, StringComparison.Ordinal);
						if (kL >= 0 && kL < mkJ)
						{
							if (meDDT == cDicts.nDataType.Sgml)
							{
								msCurLemma = cDictEntrySgml.ExtractLemmaFromSgml(msReadBuf.Substring(kL3, kL - kL3));
							}
							else
							{
								msCurLemma = cDictEntrySgml.ExtractLemmaFromLfg(msReadBuf.Substring(kL3, kL - kL3));
							}
						}
					}
				}


				//-------------------
				// Evaluate


				if (!mbLastAttempt && gV.StrHasContent(msCurLemma))
				{ 
					mBestLemma.msLemma = msCurLemma;
					mBestLemma.mlPos = CurReadPos;
					mBestLemma.msText = CurText;
				}


				if (String.IsNullOrEmpty(msCurLemma))
				{
					if (gV.Confirm(false))
					{
						if (mbLastAttempt)
						{
							CurLemmaIsLastAttempt();
							return false;
						}


						if (kL2 == 1)
						{
							gM.UnexpectedCase("");
						}
					}

					return false;
				}

				asK[0] = msLSearch;
				// msLSearch was already lowered in Search, so both sides are compared in the same
				// case.
				asK[1] = mbCaseSensitive ? msCurLemma : msCurLemma.ToLower();


				if (asK[1] == asK[0])
				{
					return true;
				}
				else
				{
					// will normally not happen; 2 lemmas start at the same line?!

					if (kL2 == 1 && !mbLastAttempt)
					{
						switch (TreatEntryCompare(asK))
						{
							case nCompResult.Unknown:
								gM.UnexpectedCase("");
								return false;
							case nCompResult.Smaller:
								CurLemmaIsTooLow();

								if (gV.StrHasContent(msCurLemma))
								{
									// reset the lemma/text variables for the new search
									msCurLemma = "";
									// Looks for a further lemma after the one just compared,
									// inside the same buffer.
									kL3 = msReadBuf.IndexOf(msTagLemma1X, kL, StringComparison.Ordinal);
									if (kL3 >= 0)
									{
										continue;
									}
								}
								return false;
							case nCompResult.Equal:
								return true;
							case nCompResult.Larger:
								CurLemmaIsTooHigh();
								return false;
							default:
								return false;
						}
					}
					else
					{
						kL3 = msReadBuf.IndexOf(msTagLemma1X, kL, StringComparison.Ordinal);
						if (kL3 >= 0)
						{
							if (kL3 < mkJ)
							{
								continue;
							}
						}

						if (mbLastAttempt)
						{
							CurLemmaIsLastAttempt();
						}
						return false;
					}

				}
			}
		}

		private nCompResult TreatEntryCompare(string[] vsCompare)
		{
		// here the order of the dictionary is applied

			nCompResult eResult = nCompResult.Unknown;	// return value
			nCompResult eResult2 = nCompResult.Unknown;

			int kL;
			char cK;
			char cL;
			char cM;
			char cN;

			//--------------
			// Transformation in a cULTURALly lower case version - it is quite important to take the full dict Length here, otherwise the conclusion below wont be o.k
			for (short k=0; k <= 1; k++)
			{
				// Both strings lose spaces, apostrophes, hyphens and other punctuation, so an
				// entry like "der Auto" compares equal to "auto".
				vsCompare[k] = gV.SReplace(vsCompare[k], " ", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "´", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "’", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "`", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "'", "", false);

				// special case - in some files a " " shouldnt be deleted
				switch (msDictFile.ToLower())
				{
					// For this one file hyphens become spaces rather than being removed.
					case "fachk-wi-en-de.lfg":	vsCompare[k] = gV.SReplace(vsCompare[k], "-", " ", false);										break;
					default :					vsCompare[k] = gV.SReplace(vsCompare[k], "-", "", false);										break;
				}

				vsCompare[k] = gV.SReplace(vsCompare[k], ".", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "&", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "~", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "°", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "¿", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "¡", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "·", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "_", "", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "\u0081", "", false);			// 81
			}

			//----------------
			// Precise match ?
			if (vsCompare[1] == vsCompare[0]) return nCompResult.Equal;				// e.g. auto == der Auto

			//-----------------
			// Transformation of special cases if it cant go o.k. directly
			for (short k=0; k <= 1; k++)
			{
				// it is a fix that one should better look at: the german eszett is sorted as ss
				vsCompare[k] = gV.SReplace(vsCompare[k], "ß", "ss", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "æ", "ae", false);
				vsCompare[k] = gV.SReplace(vsCompare[k], "œ", "oe", false);

				if (mbCaseSensitive)
				{
					vsCompare[k] = gV.SReplace(vsCompare[k], "Æ", "Ae", false);
					vsCompare[k] = gV.SReplace(vsCompare[k], "Œ", "Oe", false);
				}
			}

			//---------------
			// Transformation e.g. für french accents
			if (vsCompare[1] == vsCompare[0])
			{
				// I suppose there is  a better way
				if (vsCompare[0] == msLSearch)
				{
					return nCompResult.Larger;
				}
				else
				{
					return nCompResult.Smaller;
				}
			}

			//-----------------
			// Foreach character
			kL = Math.Min(vsCompare[0].Length, vsCompare[1].Length);
			for (int k=0; k < kL; k++)
			{
				cK = char.ToLower(vsCompare[0][k]);
				cL = char.ToLower(vsCompare[1][k]);

				cM = TreatEntryCompareGetSort(cK);
				cN = TreatEntryCompareGetSort(cL);

				// special case - two similar accent chars in the word; for all other we use CULTURED sorting into the picture where available
				// special case 241 = spanish ñ	to assure that a <which> search <to which in the file is a ñ would be sorted here <to being bigger>
				if (cM.CompareTo(cN) < 0)
				{
					eResult = nCompResult.Larger;
					break;
				}
				else if (cM.CompareTo(cN) > 0)
				{
					eResult = nCompResult.Smaller;
					break;
				}
				// two letter that are equal in a cultured type comparison
				else
				{
					// ñ and n are equal after mapping, but n is ranked before ñ.
					if (cN == 'n')
					{
						if (cK == 'n' && cL == 241)
						{
							eResult = nCompResult.Larger;
							break;
						}
						else if (cK == 241 && cL == 'n')
						{
							eResult = nCompResult.Smaller;
							break;
						}
					}

					// this will be used for the last situation where the strings are the same up to L83 or so
					switch (eResult2)
					{
						// check for the akzent coding
						case nCompResult.Unknown :

							if ((cM != cK) && (cN == cL))							// Linux-copy bug?! was (lcC1 != lcS1) and (lcC2 == lcS2) --> cM (lcC1) !=cK, cK è from File is smaller (v.v. for {<[to], >[to]}  )
							{
								eResult2 = nCompResult.Smaller;
							}
							else if ((cN != cL) && (cM == cK))					// copy bug?! above; was (cN != cL) and (cM == cK) --> cN (lcC2) != cL, cL è from File is larger
							{
								eResult2 = nCompResult.Larger;
							}
							else if (cK != cL)									// account for differences like äpfel
							{	// from comparison above we know that char1 shares the same language as char2: ä, à
								// take the letter that COMES FIRST alphabetically: i.e. <ä smaller than <à
								if (cK.CompareTo(cL) > 0)
								{
									eResult2 = nCompResult.Smaller;
								}
								else
								{
									eResult2 = nCompResult.Larger;
								}
							}
							break;
						default :
							break;
					}
				}
			}


			//-----------
			// Length fault
			if (eResult == nCompResult.Unknown)
			{
				// Equal up to the shorter length: the shorter string sorts first.
				kL = gV.NumComp(vsCompare[0].Length, vsCompare[1].Length);
				if (kL != -1)
				{		// one could debate anyhow of course..

					if (kL == 1)
					{
						// Search  : '.'		->	'.a'		= search  <  lemma1
						eResult = nCompResult.Smaller;
					}
				}
				else
				{
					// Search  : '.a'		->	'.'			= search  >  lemma2
					eResult = nCompResult.Larger;
				}
			}



			// RMK this will most probably only happen for results that are equal up to 83 chars. 
			//and   Q:QQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQ
			//      A:QQQYYYYYYYY YYYYYZZZZZZBBQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQQ
			if (eResult == nCompResult.Unknown)
			{
				eResult = eResult2;
			}

			if (eResult == nCompResult.Unknown)
			{
				// Last resort: the default culture-aware string comparison.
				if (vsCompare[0].CompareTo(vsCompare[1]) > 0)
				{
					eResult = nCompResult.Smaller;
				}
				else
				{
					eResult = nCompResult.Larger;
				}
			}




			//==================
			return eResult;
		}

		/// <summary>
		/// Maps a lowercase accented Latin letter to its unaccented base; all other characters are
		/// returned unchanged.
		/// </summary>
		private static char TreatEntryCompareGetSort(char vaComp)
		{
			//---------------
			// 1) acc -> non-acc

			const string MS_ACC    = "àáâãäåçèéêëìíîïñòóôõöøùúûüýÿ";
			const string MS_NO_ACC = "aaaaaaceeeeiiiinoooooouuuuyy";

			int kAcc = MS_ACC.IndexOf(vaComp);
			if (kAcc >= 0)
			{
				return MS_NO_ACC[kAcc];
			}


			// 2) No idea what to do with it
			if (gV.Confirm(false))
			{
				if (!gV.StrContains("abcdefghijklmnopqrstuvwxyz,;:!?-()[]0123456789®", vaComp))
				{
					gM.UnexpectedCase("");
				}
			}

			return vaComp;
		}
		
		
		//------------
		// Internal
		internal class cResult
		{
			internal string msLemma = "";
			internal string msText = "";
			internal bool mbIsPreciseMatch;
			internal bool mbCaseInsensitiveMatch;
			internal long mlPos;

			internal cResult(bool vbIsPreciseMatch, bool vbCaseInsensitiveMatch, string vsLemma = "", string vsText = "", long vlPos = 0)
			{
				mbIsPreciseMatch = vbIsPreciseMatch;
				mbCaseInsensitiveMatch = vbCaseInsensitiveMatch;
				msLemma = vsLemma;
				msText = vsText;
				mlPos = vlPos;
			}
		}
	}
}
