/*
 * Builds and holds the 1-based array of entries for a crossword or word search. Create turns each
 * exercise of the unit into one cCrossAbf: it takes the answer text from the lines marked by the
 * exercise's masks and, for word search only, composes a clue text from the question side. The
 * placement code then reorders the array through SortByLen, ChooseFirstWord, MoveFirstEntry and
 * MoveUsedEntries, and copies between the two placement sets. Save and Load store the count to
 * enter, the entries in order and then the wiki revision id.
 */
using System;
using System.Text;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;
namespace Vok.Core.Training.Puzzle
{
	// Summary:
	//     Collection of Crossword Abfs
	public class cCrossAbfs
	{
		/// <summary>
		/// Slot 0 stays unused; slots 1..Count hold the entries, and slots up to miMCAbf may exist
		/// beyond Count.
		/// </summary>
		public cCrossAbf[] mCAbf;

		internal int miNCAbf;

		internal long mlWikiRevisionID;

		/// <summary>
		/// Entered is derived as Count minus this value.
		/// </summary>
		public int miToEnter;

		/// <summary>
		/// Starts at -1 so the constructor's ReDimCAbf(1) always allocates.
		/// </summary>
		internal int miMCAbf = -1;

		internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30000, 30000 });

		internal int Count
		{
			get
			{
				return this.miNCAbf;
			}
		}

		internal int Entered
		{
			get
			{
				return this.miNCAbf - this.miToEnter;
			}
		}

		internal cCrossAbfs()
		{
			this.ReDimCAbf(1);
		}

		internal void Dispose_UNUSED()
		{
			for (int i = 1; i <= this.miMCAbf; i++)
			{
				if (this.mCAbf[i] != null)
				{
					this.mCAbf[i].Dispose_UNUSED();
					this.mCAbf[i] = null;
				}
			}
		}

		/// <summary>
		/// Only ever grows; the array gets one extra slot because indexes start at 1, and
		/// Array.Resize keeps the entries already present.
		/// </summary>
		internal void ReDimCAbf(int viNewDim)
		{
			if (viNewDim > this.miMCAbf)
			{
				Array.Resize<cCrossAbf>(ref this.mCAbf, viNewDim + 1);
				this.miMCAbf = viNewDim;
			}
		}

		/// <summary>
		/// The count is written before the entries so Load knows how many to read back; the
		/// revision id comes after them.
		/// </summary>
		internal void Save(cDataWriter vDwr)
		{
			vDwr.Write(this.miToEnter);
			vDwr.Write(this.Count);
			if (this.Count > 0)
			{
				for (int i = 1; i <= this.Count; i++)
				{
					this.mCAbf[i].Save(vDwr);
				}
			}
			vDwr.Write(this.mlWikiRevisionID);
		}

		internal void LoadVT2(Vok.Core.Upgrade.cInput vInput)
		{
			if (!gM.AssertTrue(true))
			{
				return;
			}
			this.miToEnter = vInput.ReadInt();
			this.miNCAbf = vInput.ReadInt();
			if (this.miNCAbf > 0)
			{
				if (this.miNCAbf > this.miMCAbf)
				{
					this.ReDimCAbf(this.miNCAbf);
				}
				for (int i = 1; i <= this.miNCAbf; i++)
				{
					this.mCAbf[i] = new cCrossAbf(vInput);
				}
			}
			this.mlWikiRevisionID = 0L;
		}

		/// <summary>
		/// Files before version 40025 end without a revision id, so it is set to 0 for them rather
		/// than read.
		/// </summary>
		internal void Load(cDataReader vDrd)
		{
			this.miToEnter = vDrd.ReadInt32();
			this.miNCAbf = vDrd.ReadInt32();
			if (this.miNCAbf > 0)
			{
				if (this.miNCAbf > this.miMCAbf)
				{
					this.ReDimCAbf(this.miNCAbf);
				}
				for (int i = 1; i <= this.miNCAbf; i++)
				{
					this.mCAbf[i] = new cCrossAbf(vDrd);
				}
			}
			if (vDrd.FileVersion < 40025)
			{
				this.mlWikiRevisionID = 0L;
			}
			else
			{
				this.mlWikiRevisionID = vDrd.ReadInt64();
			}
		}

		internal void ClearPos()
		{
			for (int i = 1; i <= this.Count; i++)
			{
				this.mCAbf[i].ClearPos();
			}
		}

		internal void ClearCPos()
		{
			for (int i = 1; i <= this.Count; i++)
			{
				this.mCAbf[i].ClearCPos();
			}
		}

		/// <summary>
		/// Copies the start and the step but not the length, so PosEqualsCPos also depends on
		/// whatever length the C placement already holds.
		/// </summary>
		internal void CopyPosToCPos()
		{
			for (int i = 1; i <= this.Count; i++)
			{
				cCrossAbf oCAbf = this.mCAbf[i];
				oCAbf.miCPosX = oCAbf.miPosX;
				oCAbf.miCPosY = oCAbf.miPosY;
				oCAbf.miCdx = oCAbf.miDx;
				oCAbf.miCdy = oCAbf.miDy;
			}
		}

		internal void CopyCPosToPos()
		{
			for (int i = 1; i <= this.Count; i++)
			{
				cCrossAbf oCAbf = this.mCAbf[i];
				oCAbf.miPosX = oCAbf.miCPosX;
				oCAbf.miPosY = oCAbf.miCPosY;
				oCAbf.miDx = oCAbf.miCdx;
				oCAbf.miDy = oCAbf.miCdy;
			}
		}

		/// <summary>
		/// An entry counts as reversed when its step runs leftwards or straight up: (-1,1) and
		/// (0,-1) are reversed, while (1,-1) and (0,1) are not.
		/// </summary>
		internal void CalcDirecAndRev()
		{
			for (int i = 1; i <= this.Count; i++)
			{
				cCrossAbf oCAbf = this.mCAbf[i];
				oCAbf.CalcDirection();
				oCAbf.mbRev = (oCAbf.miDx < 0 || (oCAbf.miDx == 0 && oCAbf.miDy == -1));
			}
		}

		/// <summary>
		/// Returns the 1-based index of a random entry whose length lies strictly between 1 and
		/// viMaxLenFirstWord, or 0 when there is none. When filling the field, every such entry is
		/// a candidate; otherwise only those of the greatest qualifying length are. Example:
		/// lengths 5,7,3,7 with a limit of 10 give the maximum 7 and two candidates; if gV.RndInt
		/// returns 2, the second walk stops at index 4.
		/// </summary>
		internal int ChooseFirstWord(bool vbFillField, int viMaxLenFirstWord)
		{
			int iResult = 0;
			int iMaxLen = 0;
			int i;
			if (vbFillField)
			{
				for (i = 1; i <= this.Count; i++)
				{
					cCrossAbf oCAbf = this.mCAbf[i];
					if (oCAbf.miLen < viMaxLenFirstWord && oCAbf.miLen > 1)
					{
						iResult++;
					}
				}
			}
			else
			{
				for (i = 1; i <= this.Count; i++)
				{
					cCrossAbf oCAbf = this.mCAbf[i];
					if (oCAbf.miLen > iMaxLen && oCAbf.miLen < viMaxLenFirstWord && oCAbf.miLen > 1)
					{
						iMaxLen = oCAbf.miLen;
						iResult = 1;
					}
					else
					{
						if (oCAbf.miLen == iMaxLen)
						{
							iResult++;
						}
					}
				}
			}
			if (iResult == 0)
			{
				return iResult;
			}
			// Turns the candidate count into a 1-based rank; the loop below counts candidates down
			// to that rank and replaces it with their array index.
			iResult = gV.RndInt(1, iResult);
			for (i = 1; i <= this.Count; i++)
			{
				cCrossAbf oCAbf = this.mCAbf[i];
				if (vbFillField || oCAbf.miLen == iMaxLen)
				{
					if (oCAbf.miLen < viMaxLenFirstWord && oCAbf.miLen > 1)
					{
						iResult--;
						if (iResult == 0)
						{
							iResult = i;
							break;
						}
					}
				}
			}
			return iResult;
		}

		/// <summary>
		/// Moves the first entry to slot viMoveTo and shifts slots 2..viMoveTo down by one.
		/// Example: [A,B,C,D] with viMoveTo 3 becomes [B,C,A,D].
		/// </summary>
		internal void MoveFirstEntry(int viMoveTo)
		{
			cCrossAbf oFirst = this.mCAbf[1];
			for (int i = 1; i < viMoveTo; i++)
			{
				this.mCAbf[i] = this.mCAbf[i + 1];
			}
			this.mCAbf[viMoveTo] = oFirst;
		}

		/// <summary>
		/// From the end, each unplaced slot is swapped with the lowest-numbered placed entry before
		/// it, so placed entries gather at the back. Returns the first slot that could not be
		/// filled, after which slots 1 to it are all unplaced; returns 0 when slots 2..Count all
		/// end up placed. Example: [U,P,U,P] becomes [U,U,P,P] and returns 2.
		/// </summary>
		internal int MoveUsedEntries()
		{
			for (int i = this.Count; i >= 2; i--)
			{
				if (!this.mCAbf[i].IsUsedInField)
				{
					for (int j = 1; j < i; j++)
					{
						if (this.mCAbf[j].IsUsedInField)
						{
							cCrossAbf value = this.mCAbf[i];
							this.mCAbf[i] = this.mCAbf[j];
							this.mCAbf[j] = value;
							break;
						}
					}
					if (!this.mCAbf[i].IsUsedInField)
					{
						return i;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Selection sort, longest first; among equal lengths the earliest wins. Because a length
		/// must exceed 0 to be chosen, a run of empty entries is left where it is.
		/// </summary>
		internal void SortByLen()
		{
			for (int i = 1; i < this.Count; i++)
			{
				int iLongest = 0;
				int iMaxLen = 0;
				for (int j = i; j <= this.Count; j++)
				{
					if (this.mCAbf[j].miLen > iMaxLen)
					{
						iMaxLen = this.mCAbf[j].miLen;
						iLongest = j;
					}
				}
				if (iLongest > 0)
				{
					cCrossAbf value = this.mCAbf[i];
					this.mCAbf[i] = this.mCAbf[iLongest];
					this.mCAbf[iLongest] = value;
				}
			}
		}

		/// <summary>
		/// Fills slot iAbf for every exercise iAbf of the unit, so afterwards Count equals the
		/// exercise count and each entry's miIAbf equals its index.
		/// </summary>
		internal void Create(cSession vSession, cVF vVF, cUnitOpt vUnitOpt)
		{
			cUI oUI = vSession.mUI;
			Vok.Core.VP.cVP oVP = new Vok.Core.VP.cVP();
			cVPComposeFormat oFormat = new cVPComposeFormat();
			cAbfs oAbfs = vUnitOpt.mAbfs;
			oVP.Initialize(vSession, vVF, vUnitOpt, gM.mSpellWrong, cPicStyle.nType.MemoCross);
			this.ReDimCAbf(oAbfs.Count);
			this.mlWikiRevisionID = oAbfs.mlWikiRevisionID;
			this.miNCAbf = 0;
			for (int iAbf = 1; iAbf <= oAbfs.Count; iAbf++)
			{
				cAbf oAbf = oAbfs.mAbf[iAbf];
				int iEntry = 0;
				// Gap and form exercises take the answer from the opposite side to normal
				// exercises. Both are flipped by Lang2ToLang1.
				if (oAbf.meCont == gM.nAbfCont.FormOrGap)
				{
					iEntry = ((oAbf.meDirec == cAbf.nDirec.Lang2ToLang1) ? 2 : 1);
				}
				else
				{
					iEntry = ((oAbf.meDirec == cAbf.nDirec.Lang2ToLang1) ? 1 : 2);
				}
				// A vocabulary id with no matching entry still yields an entry, built from the
				// placeholder text NoMatchVText.
				cVoc oVoc = vVF.VocOfID(oAbf.miVocID);
				string sVText = (oVoc == null) ? cVEntry.NoMatchVText(oUI) : oVoc.VEntry(iEntry);
				oVP.VEntry = new cVEntry(iEntry, sVText, false, false, false, false, null, -1, false, "");
				oVP.VEntry.AddAutoText(vVF.AutoTexts(iEntry), cAutoText.nAutoType.Puz, vVF.Stys, false, null, gM.nHapiLang.None);
				oVP.CreateNewFillIns();
				cVEntry oEntry = oVP.VEntry;
				// Only gap and form exercises keep a translated question matrix; all others store
				// an empty string.
				string sTransQMx = (oAbf.meCont == gM.nAbfCont.FormOrGap) ? oVP.VEntry.TransMatrix(oAbf.msQWrdMx, oAbf.msQPhrMx) : "";
				// Builds one mask character per line, word lines first and phrase lines after. The
				// mask index moves on only after a Normal or Form line, so other lines take the
				// character of the next counted line: mask "31" over Normal, other, Normal gives
				// "311". A loop stops when its mask runs out, so sLinMx may be shorter than the
				// line list.
				StringBuilder sbMx = new StringBuilder();
				string sMx = (oAbf.meCont == gM.nAbfCont.FormOrGap) ? oAbf.msAWrdMx : oAbf.msQWrdMx;
				int iMx = 1;
				for (int iLin = 0; iLin < oEntry.miWrdCount; iLin++)
				{
					if (iMx > sMx.Length)
					{
						break;
					}
					sbMx.Append(sMx[iMx - 1]);
					cVLin.nType eType = oEntry.mVLins[iLin].Type;
					if (eType == cVLin.nType.Normal || eType == cVLin.nType.Form)
					{
						iMx++;
					}
				}
				sMx = ((oAbf.meCont == gM.nAbfCont.FormOrGap) ? oAbf.msAPhrMx : oAbf.msQPhrMx);
				iMx = 1;
				for (int iLin = oEntry.miWrdCount; iLin < oEntry.LinCount; iLin++)
				{
					if (iMx > sMx.Length)
					{
						break;
					}
					sbMx.Append(sMx[iMx - 1]);
					cVLin.nType eType = oEntry.mVLins[iLin].Type;
					if (eType == cVLin.nType.Normal || eType == cVLin.nType.Form)
					{
						iMx++;
					}
				}
				string sLinMx = sbMx.ToString();
				string sStyle = "";
				string sText = "";
				bool bFirst = true;
				// Only non-comment lines for which the mask test finds '3' at their index become
				// part of the answer.
				for (int iLin = 0; iLin < sLinMx.Length; iLin++)
				{
					cVLin oLin = oEntry.mVLins[iLin];
					if (!oLin.IsCommentOrGeneralComment && gV.StrContainsAtB(sLinMx, iLin, '3'))
					{
						// The NUL character stands for a gap while the line is converted, and
						// becomes '/' further down.
						char cGap = '\0';
						cVAddType oTypePuz = oLin.mVAdds.TypePuz;
						cVBits oCont;
						if (oAbf.meCont == gM.nAbfCont.FormOrGap)
						{
							if (oLin.Type == cVLin.nType.Form && oTypePuz.HasElem)
							{
								oCont = oTypePuz.FirstElem.mCont;
							}
							else
							{
								if (oLin.mCont.HasTextInGaps(false, false))
								{
									oCont = oLin.mCont.ToGapsCont(cGap.ToString());
								}
								else
								{
									oCont = oLin.mCont;
								}
							}
						}
						else
						{
							if (oTypePuz.HasElem)
							{
								oCont = oTypePuz.FirstElem.mCont;
							}
							else
							{
								oCont = oLin.mCont;
							}
						}
						// Strips the styling into parallel text and style strings, then applies
						// the session's puzzle-character treatment; the reverted state is read
						// both before and after that treatment.
						cStyStringRev oStyString = vVF.Stys.TextWithoutStyle(oCont, true);
						gV.nTriState eRevertedBefore = oStyString.mtriReverted;
						oStyString.TreatPuzzleChars(vVF.Stys, vSession.mPuzzleChars);
						string sLinText = oStyString.msText;
						string sLinStyle = oStyString.msSty;
						gV.nTriState eRevertedAfter = oStyString.mtriReverted;
						// Trimming keeps the style the same length as the text, cutting it from
						// the end after TrimEnd and from the start after TrimStart. Example: text
						// " ab " with style "wxyz" becomes "ab" with "xy".
						sLinText = sLinText.TrimEnd(new char[]
						{
							' '
						});
						if (sLinText.Length < sLinStyle.Length)
						{
							sLinStyle = sLinStyle.Substring(0, sLinText.Length);
						}
						sLinText = sLinText.TrimStart(new char[]
						{
							' '
						});
						if (sLinText.Length < sLinStyle.Length)
						{
							sLinStyle = sLinStyle.Substring(sLinStyle.Length - sLinText.Length);
						}
						// Each gap becomes '/' in the text and NUL in the style, at the same
						// position.
						int iPos = -1;
						while (true)
						{
							iPos = sLinText.IndexOf(cGap, iPos + 1);
							if (iPos < 0)
							{
								break;
							}
							sLinText = gV.StrReplaceMid(sLinText, iPos, '/');
							sLinStyle = gV.StrReplaceMid(sLinStyle, iPos, '\0');
						}
						if (string.IsNullOrEmpty(sText))
						{
							sText = sLinText;
							sStyle = sLinStyle;
							if (sText.Length > cCrossField.MaxWordLen())
							{
								sText = sText.Substring(0, cCrossField.MaxWordLen());
								sStyle = sStyle.Substring(0, cCrossField.MaxWordLen());
							}
						}
						else
						{
							int iNewLen = sText.Length + 1 + sLinText.Length;
							if (iNewLen <= cCrossField.MaxWordLen())
							{
								if (bFirst)
								{
									if (eRevertedBefore == gV.nTriState.True || eRevertedAfter == gV.nTriState.True)
									{
										sText = sLinText + "\u0001" + sText;
										sStyle = sLinStyle + "\0" + sStyle;
										continue;
									}
								}
								bFirst = false;
								sText = sText + "\u0001" + sLinText;
								sStyle = sStyle + "\0" + sLinStyle;
							}
						}
					}
				}
				string sQuestion = "";
				// Clues are built only for word search, from the question side with the usual
				// Lang2ToLang1 mapping.
				if (vUnitOpt.meTrainType == gM.nTT.Search)
				{
					int iEntryQ = (oAbf.meDirec == cAbf.nDirec.Lang2ToLang1) ? 1 : 2;
					string sVTextQ = (oVoc == null) ? cVEntry.NoMatchVText(oUI) : oVoc.VEntry(iEntryQ);
					oVP.VEntry = new cVEntry(iEntryQ, sVTextQ, false, false, false, false, null, -1, false, "");
					oVP.VEntry.AddAutoText(vVF.AutoTexts(iEntryQ), cAutoText.nAutoType.Puz, vVF.Stys, false, null, gM.nHapiLang.None);
					oVP.CreateNewFillIns();
					oAbf.CT(gM.nCT.QU).miVisiblePhrCount = -1;
					oFormat.Clear();
					oFormat.SetLinMainForTrain(oVP.VEntry, oAbf.msQWrdMx, oAbf.msQPhrMx);
					oFormat.SetMedStyle(true, false, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");
					if (oAbf.meCont == gM.nAbfCont.FormOrGap)
					{
						oFormat.SetGapStyle(false, true, cVP.nGapCont.Empty, cVP.nGapStyle.Block, "", "");
						oVP.Compose(gM.nCT.Irrelevant, oFormat, cVP.nGapWizard.DontUse, 0, oAbf.meCont, false, oUI);
					}
					else
					{
						oFormat.SetGapStyle(true, true, cVP.nGapCont.Current, cVP.nGapStyle.Block, "", "");
						oVP.Compose(gM.nCT.QU, oFormat, cVP.nGapWizard.CreateFillIns, 0, oAbf.meCont, false, oUI);
					}
					// Joins the composed print pieces into one line: a new paragraph adds " / "
					// and a new column adds " - ", but neither is added right after the other, and
					// a fill-in that is not a view type shows as "___". Pieces in a reverse style
					// are added reversed.
					int iPar = 0;
					int iCol = -1;
					StringBuilder sbQuestion = new StringBuilder();
					for (int iPre = 1; iPre <= oVP.miNPrePrin; iPre++)
					{
						if (oVP.mPrePrin[iPre].mjPar > iPar)
						{
							iPar = oVP.mPrePrin[iPre].mjPar;
							iCol = oVP.mPrePrin[iPre].mjCol;
							if (sbQuestion.Length > 0 && !gV.StbEndsWithB(sbQuestion, " - "))
							{
								sbQuestion.Append(" / ");
							}
						}
						if (oVP.mPrePrin[iPre].mjCol > iCol)
						{
							iCol = oVP.mPrePrin[iPre].mjCol;
							if (!gV.StbEndsWithB(sbQuestion, " / "))
							{
								sbQuestion.Append(" - ");
							}
						}
						if (oVP.mPrePrin[iPre].mjFillIn >= 0)
						{
							int index = oVP.mPrePrin[iPre].mjFillIn;
							if (index < oVP.FillIns.Count && !oVP.FillIns.mFillIns[index].IsTypeView)
							{
								sbQuestion.Append("___");
							}
						}
						if (vVF.Stys.mSty[vVF.Stys.ValidStyMainInd(oVP.mPrePrin[iPre].miISty)].mbReverse)
						{
							sbQuestion.Append(gV.StrRevers(oVP.mPrePrin[iPre].msText));
						}
						else
						{
							sbQuestion.Append(oVP.mPrePrin[iPre].msText);
						}
					}
					sQuestion = sbQuestion.ToString();
				}
				this.mCAbf[iAbf] = new cCrossAbf(oAbf.miVocID, oAbf.mlHash, sText, sStyle, sQuestion, iAbf, sTransQMx);
				this.miNCAbf = iAbf;
			}
			// When the confirmation is given, entries whose text contains a space or '/' lose
			// their text.
			if (gV.Confirm(false))
			{
				for (int i = 1; i <= this.miNCAbf; i++)
				{
					cCrossAbf oCAbf = this.mCAbf[i];
					if (gV.StrContains(oCAbf.msText, ' ') || gV.StrContains(oCAbf.msText, '/'))
					{
						oCAbf.ClearText();
					}
				}
			}
			oVP.Dispose(true);
		}
	}
}
