/*
 * Keeps vocabulary counts per box for a box-graph display, where index 0 is the supply, 1..miNBox
 * are the active boxes and miNBox+1 is the learned box. The counts come from tutorial results,
 * copies, saved data, or one of three simulations. EstimateLeitner runs a day-by-day schedule in
 * hundredths of a vocabulary to find per-day workloads. EstimateLeitnerRemainingDays starts from
 * the current counts and runs until every vocabulary is learned. Estimate runs a slot queue driven
 * by cGraphStateEstimateRnd tables. Progress, VocCountSum and EverythingLearned then read the same
 * arrays, and the graph UI reads the visibility and highlight state.
 */
using System;
using cVF = Vok.Core.VF.cVF;
using cAct = Vok.Core.VF.cAct;
using cSelection = Vok.Core.VF.cSelection;
using cVoc = Vok.Core.VF.cVoc;
using cTutResult = Vok.Core.VF.cTutResult;

namespace Vok.Core.Training.Sys {
public class cGraphState {
	internal cGraphState() {
		// Both arrays cover indices 0..17, so a learned box at miNBox+1 fits only while miNBox is
		// at most 16.
		miVocCount = new int[17 + 1];
		miVocMarkCount = new int[17 + 1];
	}

	internal const int miREQ_VERSION_VOC_COUNT = 30000;
	
	private bool mbVisible;
	private int miHighlightBox;
	/// <summary>
	/// Cached answer and jitter tables for Estimate, rebuilt only when the wrong-answer percentage
	/// changes.
	/// </summary>
	private cGraphStateEstimateRnd mRnd;
	
	public int[] miVocCount;
	public int[] miVocMarkCount;
	
	public bool Visible { 
		get { return mbVisible; }
		set { mbVisible = value; }
	}

	internal void Dispose() {
	}
	
	#region Voc count
	internal void Clear() {
		Visible = false;
		NoHighlight();
		ClearVocCount();
	}

	internal void NoHighlight() {
		// A value of -1 means no box is highlighted.
		miHighlightBox = -1;
	}
	
	public int HighlightBox {
		get { return miHighlightBox; }
		set { miHighlightBox = value; }
	}
	
	internal void SaveVocCount(cDataWriter vDwr) {
		int i;
		
		// The highest index is written as a header, followed by 18 counts; LoadVocCount(veVersion,
		// vDrd) relies on this header.
		vDwr.Write(17);
		for (i = 0;i <= 17;i++) vDwr.Write(miVocCount[i]);
	}

	internal void LoadVocCount(gM.nVersion veVersion, cDataReader vDrd) {
		int i;
		int j;
		
		// If the version check fails, the method returns before clearing, so the previous counts
		// stay in place.
		if ( ! gM.AssertTrue((short)veVersion >= (short)gM.nVersion.V3)) return;
		ClearVocCount();
		i = vDrd.ReadInt32();
		// Reads header+1 values but keeps only indices 0..17; for example, a header of 20 consumes
		// 21 ints and drops the last 3.
		for (j = 0;j <= i;j++) {
			if (j <= 17) {
				miVocCount[j] = vDrd.ReadInt32();
			}
		}
	}

	/// <summary>
	/// This overload has no header, so the reader must pass the same viBoxLearned to the matching
	/// LoadVocCount or the stream falls out of step.
	/// </summary>
	internal void SaveVocCount(cDataWriter vDwr, int viBoxLearned) {
		int i;
		
		for (i = 0;i <= viBoxLearned;i++) vDwr.Write(miVocCount[i]);
	}
	
	internal void LoadVocCount(cDataReader vDrd, int viBoxLearned) {
		int i;
		
		ClearVocCount();
		for (i = 0;i <= viBoxLearned;i++) miVocCount[i] = vDrd.ReadInt32();
	}

	internal void ClearVocCount() {
		int i;
		
		for (i = 0;i <= 17;i++) {
			miVocCount[i] = 0;
			miVocMarkCount[i] = 0;
		}
	}

	/// <summary>
	/// Copies supply, active boxes and learned box (0..miNBox+1). A null source leaves everything
	/// zero.
	/// </summary>
	internal void CopyVocCount(cGraphState vSource, cSys vSys) {
		int i;
		
		ClearVocCount();
		if (vSource == null) return;
		for (i = 0;i <= vSys.miNBox + 1;i++) {
			miVocCount[i] = vSource.miVocCount[i];
			miVocMarkCount[i] = vSource.miVocMarkCount[i];
		}
	}

	internal void MoveMarkedVocsFromSupplyToBox1() {
		// Under the V7 skin nothing moves. Otherwise all marked supply vocabularies go to box 1;
		// for example, 5 marked out of 30 supply leaves supply at 25, adds 5 to box 1, and moves
		// the 5 marks with them.
		if (gM.Skin.V7) {
		} else {
			int i;
			i = miVocMarkCount[0];
			miVocMarkCount[0] = 0;
			miVocMarkCount[1] += i;
			miVocCount[0] -= i;
			miVocCount[1] += i;
		}
	}

	internal void FromNewVocs(int viNewVocs) {
		ClearVocCount();
		miVocCount[0] = viNewVocs;
	}

	internal void FromNewSelection_UNUSED(cSelection vSelection) {
		ClearVocCount();
		miVocCount[0] = vSelection.Count;
	}

	/// <summary>
	/// Rebuilds the counts from tutorial results, over all vocabularies of vVF or only the
	/// selection's items. Without results, every count stays zero.
	/// </summary>
	internal void FromTutBox(cVF vVF, cAct vAct, cSys vTutSys, bool vbCountOutAndNewInSupply, cSelection vSelection = null) {
		ClearVocCount();
		if (vAct.mTutResults == null) return;
		if (vSelection == null) {
			foreach (var voc in vVF.Vocs)
				FromTutBoxIncr(vAct.mTutResults.ItemOfVocID(voc.ID, false), vTutSys, vbCountOutAndNewInSupply);
		}
		else
			foreach (cSelection.cItem item in vSelection.mItems)
				FromTutBoxIncr(vAct.mTutResults.ItemOfVocID(item.miVocID, false), vTutSys, vbCountOutAndNewInSupply);
	}

	private void FromTutBoxIncr(cTutResult vTutResult, cSys vTutSys, bool vbCountOutAndNewInSupply) {
		// Checks are made in this order: missing or new/out results go to the supply only when the
		// flag asks for it; learned results go to miNBox+1; results on supply go to 0; any other
		// result uses its TutBox clamped to 0..miNBox+1, so TutBox 9 with miNBox 5 lands in 6.
		if (vTutResult == null || vTutResult.IsNewOrOut) {
			if (vbCountOutAndNewInSupply) {
				miVocCount[0] += 1;
			}
		} else if (vTutResult.IsLearned) {
			miVocCount[vTutSys.miNBox + 1] += 1;
		} else if (vTutResult.IsOnSupply) {
			miVocCount[0] += 1;
		} else {
			miVocCount[gV.MinMaxInt(vTutResult.TutBox, 0, vTutSys.miNBox + 1)] += 1;
		}
	}

	
	internal int VocCountSum(cSys vSys, bool vbIncludeLearned = true) {
		int iBoxTo;
		int i;
		int iSum;
		
		// Passing false leaves out the learned box at miNBox+1.
		iBoxTo = vbIncludeLearned ? vSys.miNBox + 1 : vSys.miNBox;
		iSum = 0;
		
		for (i = 0;i <= iBoxTo;i++) iSum += miVocCount[i];
		
		return iSum;
	}

	internal int Progress100000_UNUSED(cSys vSys) {
		return gV.MinMaxInt(System.Convert.ToInt32(Progress(vSys) * 100000), 0, 100000);
	}

	internal double Progress(cSys vSys) {
		return Progress(vSys.miNBox);
	}
	
	/// <summary>
	/// Weights each box i by i-1 (the supply by 0) and divides by total×viNBox, so the learned box
	/// counts as 1.0 and box 1 as 0. Example with viNBox 5, 10 in the supply, 10 in box 3 and 10
	/// learned: (0+20+50)/(30×5) = 0.467. Returns 0 when there are no vocabularies or no boxes.
	/// </summary>
	internal double Progress(int viNBox) {
		int iNoAllocatedVocs;
		int iWanted;
		int i;
		
		iNoAllocatedVocs = 0;
		iWanted = 0;
		
		for (i = 0;i <= viNBox + 1;i++) {
			iWanted += miVocCount[i];
			iNoAllocatedVocs += miVocCount[i] * (i == 0 ? 0 : i - 1);
		}
		
		if (iWanted > 0 && viNBox > 0) {
			return iNoAllocatedVocs / (double)(iWanted * viNBox);
		} else {
			return 0;
		}
	}
	
	internal bool EverythingLearned(cSys vSys) {
		int i;
		
		// The learned box is not checked, so true means the supply and every active box are empty.
		for (i = 0;i <= vSys.miNBox;i++) if (miVocCount[i] > 0) return false;
		return true;
	}
	
	/// <summary>
	/// Simulates days in hundredths of a vocabulary. Each box has a ring of iDelayCount day slots,
	/// and one slot is emptied per day. Vocabularies move forward by their right or wrong delay, or
	/// leave once their target box is past iNBox. The run stops after 10,000,000 hundredths have
	/// been asked, and only the second half is measured. It returns total and repeat vocabularies
	/// per day, and stores the waiting amounts per box.
	/// </summary>
	internal cEstimateVocsPerDayResult EstimateLeitner(cSys vSys, bool vbThrowBack, float vfIPercWrong, int viNewVocsPerDayMin, int viNewVocsPerDayMax) {
		const int miLong = 10000000;
		int iNBox;
		int i,ii;
		int iDelayMax;
		cGraphStateEstimateBox[] aBox;
		int iDelayCount;
		int j;
		int k;
		int iStart;
		cGraphStateEstimateBox vjBox;
		int iNr;
		bool bDatesReached;
		long iAsked100;
		long iSum100_First100k;
		long iSum100_Later;
		long iSum100_Learned;
		long iDateCount_1;
		int iForeward;
		int iIWrong;
		int iIRight;
		
		iNBox = vSys.miNBox;
		// Only indices 1..iNBox are created; entries 0 and iNBox+1 stay null.
		aBox = new cGraphStateEstimateBox[iNBox + 2];
		iDelayMax = 0;
		for (i = 1;i <= iNBox;i++) {
			aBox[i] = new cGraphStateEstimateBox(vSys.RBox(i), System.Convert.ToInt32(vSys.RDelay(i)), vSys.WBox(i, vbThrowBack), System.Convert.ToInt32(vSys.WDelay(i, vbThrowBack)));
			iDelayMax = Math.Max(iDelayMax, aBox[i].miRDelay);
			iDelayMax = Math.Max(iDelayMax, aBox[i].miWDelay);
		}

		for (i = 1;i <= iNBox;i++) aBox[i].InitToAsk(iDelayMax);
		// The ring is one longer than the largest delay, so a forward offset never wraps past the
		// slot being emptied.
		iDelayCount = iDelayMax + 1;
		
		// Sanity checks, then perform the check
		ClearVocCount();
		if (viNewVocsPerDayMax <= 0 || iDelayCount <= 0) {
			return new cEstimateVocsPerDayResult(0, 0);
		}
		iStart = 0;

		bDatesReached = false;
		iAsked100 = 0;
		iSum100_First100k = 0;
		iSum100_Later = 0;
		iSum100_Learned = 0;
		iDateCount_1 = 0;
		do {
			// For each box, look at the current delay group; if there are vocs, move them the right/the wrong ways
			j = 0;
			// Boxes run from the highest down to 1 so that j holds the day's repeats before k==0
			// tops up with new vocabularies. Example with max 20, min 5 and 1200 repeated: new =
			// max(2000-1200, 500) = 800, i.e. 8 vocabularies.
			for (k = iNBox;k >= 0;k--) {
				if (k > 0) {
					vjBox = aBox[k];
					iNr = vjBox.miToAsk[iStart];
					vjBox.miToAsk[iStart] = 0;
					j += iNr;

					if (bDatesReached)
						iSum100_Later += iNr;
				} else {
					// New vocs -> asked like Box 1
					iNr = Math.Max(100 * viNewVocsPerDayMax - j, 100 * viNewVocsPerDayMin);

					// New vocabularies move with box 1's right/wrong targets and delays.
					vjBox = aBox[1];
					if (bDatesReached) {
						iSum100_First100k += iNr;
					}
				}

				if (iNr > 0) {
					// Move the vocs to the new boxes, according to the % wrong answers
					iIWrong = System.Convert.ToInt32(iNr * vfIPercWrong / 100f);
					iIRight = iNr - iIWrong;
					if (iIRight > 0) {
						i = vjBox.miRBox;
						// A target above iNBox means learned; it is counted only during the
						// measured half.
						if (i <= iNBox) {
							iForeward = (iStart + vjBox.miRDelay) % iDelayCount;
							aBox[i].miToAsk[iForeward] += iIRight;
						} else if (bDatesReached) {
							iSum100_Learned += iIRight;
						}
					}

					if (iIWrong > 0) {
						i = vjBox.miWBox;
						if (i <= iNBox) {
							iForeward = (iStart + vjBox.miWDelay) % iDelayCount;
							aBox[i].miToAsk[iForeward] += iIWrong;
						} else if (bDatesReached) {
							iSum100_Learned += iIWrong;
						}
					}
					iAsked100 += iNr;
				}
			}

			if (bDatesReached)
				iDateCount_1++;

			// Measuring starts once half of the 10,000,000 limit has been asked.
			if (iAsked100 >= miLong / 2)
				bDatesReached = true;

			iStart = (iStart + 1) % iDelayCount;
		} while (iAsked100 <= miLong);

		for (i = 1;i <= iNBox;i++) {
			cGraphStateEstimateBox vBox;

			vBox = aBox[i];
			for (ii = 0;ii <= iDelayCount-1;ii++)
				miVocCount[i] += gV.DivRound(vBox.miToAsk[ii], 100);
		}

		iSum100_First100k = gV.DivRound(iSum100_First100k, 100L);
		iSum100_Later = gV.DivRound(iSum100_Later, 100L);
		iSum100_Learned = gV.DivRound(iSum100_Learned, 100L);

		// Averages over the measured days: the first value is new plus repeats, the second repeats
		// only.
		if (iDateCount_1 > 0)
			return new cEstimateVocsPerDayResult(gV.DivRoundToInt(iSum100_First100k+iSum100_Later, iDateCount_1), gV.DivRoundToInt(iSum100_Later, iDateCount_1));
		else 
			return new cEstimateVocsPerDayResult(0, 0);
	}

	/// <summary>
	/// Starts from the current counts, with every active-box vocabulary due in slot 0. Each day it
	/// adds new supply vocabularies up to the daily maximum minus repeats (at least the minimum, at
	/// most what remains). It runs until all supply and active vocabularies have reached the
	/// learned box, then returns the days used and the days on which nothing was asked. Whole
	/// vocabularies are counted, with no scaling.
	/// </summary>
	internal cEstimateRemainingDaysResult EstimateLeitnerRemainingDays(cSys vSys, bool vbThrowBack, float vfIPercWrong, int viNewVocsPerDayMin, int viNewVocsPerDayMax) {
		int iNBox;
		int i;
		int iDelayMax;
		cGraphStateEstimateBox[] aBox;
		int iEmptyDays;
		int iDelayCount;
		int iNewVocsRemaining;
		int iRemainingVocs;
		cGraphStateEstimateBox vjBox;
		int iStart;
		int iDayCount;
		int iIWrong;
		int iIRight;

		iNBox = vSys.miNBox;
		aBox = new cGraphStateEstimateBox[iNBox + 2];
		iDelayMax = 0;
		iEmptyDays = 0;
		for (i = 1;i <= iNBox;i++) {
			aBox[i] = new cGraphStateEstimateBox(vSys.RBox(i), System.Convert.ToInt32(vSys.RDelay(i)), vSys.WBox(i, vbThrowBack), System.Convert.ToInt32(vSys.WDelay(i, vbThrowBack)));
			iDelayMax = Math.Max(iDelayMax, aBox[i].miRDelay);
			iDelayMax = Math.Max(iDelayMax, aBox[i].miWDelay);
		}

		for (i = 1;i <= iNBox;i++) aBox[i].InitToAsk(iDelayMax);
		iDelayCount = iDelayMax + 1;

		// Copy the number of vocs to ask initially to the toask arrays;
		// on remaining days some more vocs may be added due to the requirement of viNewVocsPerDayMin
		iNewVocsRemaining = 0;
		iRemainingVocs = 0;

		// For i==0 only the supply count is read; aBox[0] is null and is never dereferenced. The
		// learned box is not part of iRemainingVocs.
		for (i = 0;i <= iNBox;i++) {
			vjBox = aBox[i];
			if (i == 0) {
				iNewVocsRemaining = miVocCount[i];
			} else {
				vjBox.miVocCount = miVocCount[i];
				vjBox.miToAsk[0] = vjBox.miVocCount;
			}
			
			iRemainingVocs += miVocCount[i];
		}

		// Sanity checks, then perform the check
		if (viNewVocsPerDayMax <= 0 || iDelayCount <= 0) {
			return new cEstimateRemainingDaysResult(0, 0);
		}
		iStart = 0;
		iDayCount = 0;
		
		// End when all vocs are learned
		do {
			// For each box, look at the current delay group; if there are vocs, move them the right/the wrong ways
			int j;
			int k;

			j = 0;
			bool bNoMoreVocs = true;
			for (k = iNBox;k >= 0;k--) {
				int n;
				int iNr;
				
				if (k > 0) {
					vjBox = aBox[k];
					iNr = vjBox.miToAsk[iStart];
					vjBox.miToAsk[iStart] = 0;
					j += iNr;
				} else {
					// New vocs -> asked like Box 1
					vjBox = aBox[1];
					iNr = Math.Max(viNewVocsPerDayMax - j, viNewVocsPerDayMin);
					iNr = Math.Min(iNr, iNewVocsRemaining);
					iNewVocsRemaining -= iNr;
				} 
				
				if (iNr > 0) {
					bNoMoreVocs = false;
					
					// Move the vocs to the new boxes, according to the % wrong answers
					if (iNr == 1) {
						iIWrong = 0;
						iIRight = 1;
					} else {
						iIWrong = System.Convert.ToInt32(iNr * vfIPercWrong / 100f);
						iIRight = iNr - iIWrong;
					}
					
					if (iIRight > 0) {
						i = vjBox.miRBox;
						if (i <= iNBox) {
							n = (iStart + vjBox.miRDelay) % iDelayCount;
							aBox[i].miToAsk[n] += iIRight;
						} else {
							iRemainingVocs -= iIRight;
						}
					}
					
					if (iIWrong > 0) {
						i = vjBox.miWBox;
						if (i <= iNBox) {
							n = (iStart + vjBox.miWDelay) % iDelayCount;
							aBox[i].miToAsk[n] += iIWrong;
						} else {
							iRemainingVocs -= iIWrong;
						}
					}
				}
			}
			
			// A day counts as empty when neither a box nor the supply had anything due.
			if (bNoMoreVocs) iEmptyDays += 1;
			
			iStart = (iStart + 1) % iDelayCount;
			iDayCount++;
		} while (iRemainingVocs > 0);
		
		return new cEstimateRemainingDaysResult(iDayCount, iEmptyDays);
	}
	
	#region Estimate from examples
	/// <summary>
	/// Each cycle takes the next slot of iVocGroup, which holds a box number, with 0 meaning a new
	/// vocabulary for box 1. The answer comes from the cyclic right/wrong table, and the vocabulary
	/// is reinserted about one target delay further on with random jitter. In the second half,
	/// every iCyclesDiv-th cycle counts the waiting vocabularies per box, and the averages become
	/// miVocCount[1..miNBox]. Returns the number of cycles.
	/// </summary>
	internal int Estimate(cSys vSys, gM.nSysType veType, bool vbThrowBack, bool vbMegaMoves, float vfIPercWrong, float vfITutUnitSize) {
		// vbMegaMoves: repeat 1000000 times
		int[] iVocCount = new int[18];
		int[] iRBox = new int[17];
		int[] iWBox = new int[17];
		int[] iRDelay = new int[17];
		int[] iWDelay = new int[17];
		int iBoxLearned;
		int iDelayMax, iDelaySum, iDueGroupSizeMin, iGroupMax;
		int[] iVocGroup;
		int iCycles, iCyclesDiv, iCycle;
		int iSamples;
		int l;
		int iTop1;
		int iRef;
		int iSum_1;
		int i, j;
		int iVocID;
		int itx;
		int iBox;
		int iAsk;
		int iOffset;
		double dDelayHalf;
		
		gV.Confirm(false);
		if (mRnd == null || mRnd.mfRndPercWrong != vfIPercWrong) mRnd = new cGraphStateEstimateRnd(100, 83, vfIPercWrong);
		
		iBoxLearned = vSys.miNBox;

		for (i = 1;i <= iBoxLearned;i++) {
			iRBox[i] = vSys.RBox(i);
			// Non-Learn delays are scaled by the unit size and rounded half-to-even; for example,
			// 3×1.5 = 4.5 becomes 4.
			iRDelay[i] = System.Convert.ToInt32(vSys.RDelay(i) * (veType == gM.nSysType.Learn ? 1f : vfITutUnitSize));
			iWBox[i] = vSys.WBox(i, vbThrowBack);
			iWDelay[i] = System.Convert.ToInt32(vSys.WDelay(i, vbThrowBack) * (veType == gM.nSysType.Learn ? 1f : vfITutUnitSize));
			iVocCount[i] = 0;
		}

		iDelayMax = 0;
		iDelaySum = 0;
		// Get the maximum and the sum of the delays of vocabularies to ask
		for (i = 1;i <= iBoxLearned;i++) {
			if (iRBox[i] <= iBoxLearned) {
				iDelaySum += iRDelay[i];
				iDelayMax = Math.Max(iDelayMax, iRDelay[i]);
			}
			if (iWBox[i] <= iBoxLearned) {
				iDelaySum += iWDelay[i];
				iDelayMax = Math.Max(iDelayMax, iWDelay[i]);
			}
		}

		// The window is at least 200 slots or the largest delay. The buffer adds room for two
		// delays plus 100.
		iDueGroupSizeMin = Math.Max(200, iDelayMax);
		iGroupMax = iDueGroupSizeMin + 2 * iDelayMax + 100;
		iVocGroup = new int[iGroupMax + 1];

		// Example: a delay sum of 300 gives 2300 cycles, with a sample every 11 cycles (2300/200
		// rounded down).
		iCycles = vbMegaMoves ? 1000000 : 2000 + iDelaySum;
		iCycles = Math.Min(iCycles, 1000000);
		iCyclesDiv = vbMegaMoves ? 37 : gV.DivFloor(iCycles, 200);
		iSamples = 0;
		l = 0;
		iTop1 = 0;
		iRef = 0;
		iSum_1 = 0;
		iVocGroup[1] = 0;
		
		for (iCycle = 1;iCycle <= iCycles;iCycle++) {
			// Once the read position reaches the window size, the unread slots shift down by the
			// window and reading restarts, which keeps the array bounded.
			if (l == iDueGroupSizeMin) {
				// Move the remaining vocabularies to the front
				l = 1;
				for (;l <= iTop1 - iDueGroupSizeMin;l++) iVocGroup[l] = iVocGroup[l + iDueGroupSizeMin];
				l = 0;
				iTop1 = Math.Max(iTop1 - iDueGroupSizeMin, 0);
			}

			l++;
			iVocID = iVocGroup[l];
			if (iVocID == 0) {
				iVocID = 1;
			}

			// iRef cycles through 1..100, so every run of 100 answers has exactly the table's
			// right/wrong mix.
			if (iRef < 100) {
				iRef++;
			} else {
				iRef = 1;
			}

			itx = 0;
			if (mRnd.mbRndRight[iRef]) {
				itx = iRDelay[iVocID];
				iVocID = iRBox[iVocID];
			} else {
				itx = iWDelay[iVocID];
				iVocID = iWBox[iVocID];
			}

			// Only vocabularies that stay in an active box with a positive delay are requeued;
			// learned ones drop out.
			if (iVocID <= iBoxLearned && itx > 0) {
				// Example with delay 10: dDelayHalf is 3, a random 0.5 gives an offset of 1, the
				// target is 11 or 9 slots ahead, and the earliest acceptable slot is 7 ahead.
				dDelayHalf = itx / 5d + 1d;
				
				if (iSum_1 < 83) {
					iSum_1++;
				} else {
					iSum_1 = 1;
				}

				iBox = (int)Math.Floor(dDelayHalf * mRnd.mfRndDelay[iSum_1]);
				iAsk = System.Convert.ToInt32(itx - dDelayHalf);
				
				if (iAsk < 1) iAsk = 1;
				iAsk = l + iAsk;
				if (mRnd.mbRndDelay[iSum_1]) {
					itx = itx + iBox;
				} else {
					itx = itx - iBox;
				}

				if (itx < 1) itx = 1;
				itx = l + itx;
				iOffset = 0;
				
				// Searches outward from the target for a free slot, forward first and then
				// backward but not before iAsk; anything past iTop1 counts as free.
				while (true) {
					if (itx + iOffset > iTop1) {
						itx = itx + iOffset;
						break;
					}
					if (iVocGroup[itx + iOffset] == 0) {
						itx = itx + iOffset;
						break;
					}
					if (itx - iOffset >= iAsk && iVocGroup[itx - iOffset] == 0) {
						itx = itx - iOffset;
						break;
					}
					iOffset++;
				}
				
				if (itx > iGroupMax) {
					iGroupMax = itx + 100;
					Array.Resize<int>(ref iVocGroup, iGroupMax + 1);
				}

				// Slots newly exposed above iTop1 are zeroed, because the shift leaves stale box
				// numbers there.
				if (itx > iTop1) {
					for (j = iTop1 + 1;j <= itx;j++) {
						iVocGroup[j] = 0;
					}
					iTop1 = itx;
				}

				iVocGroup[itx] = iVocID;
			}

			if (iCycle % iCyclesDiv == 0 && iCycle >= iCycles / 2d) {
				iSamples++;
				// Count the waiting vocs per box
				for (j = l + 1;j <= iTop1;j++) {
					// Empty slots fall into iVocCount[0], which is never copied out.
					iVocCount[iVocGroup[j]]++;
				}
			}
		}

		// Clears indices 0..16, then stores the mean per sample rounded down for boxes
		// 1..iBoxLearned. Supply and learned stay 0.
		for (i = 0;i <= 16;i++) miVocCount[i] = 0;
		for (i = 1;i <= iBoxLearned;i++) {
			miVocCount[i] = gV.DivFloor(iVocCount[i], iSamples);
		}
		
		gV.Confirm(false);
		return iCycles;
	}
	#endregion

	internal static string ToolTipText(gM.nSysType veSysType, float vfIPercWrong, float vfITutUnitSize, cUI vUI) {
		if (veSysType == gM.nSysType.Learn) {
			return gV.Tx(vUI.Res(4528, "Diese Grafik zeigt eine typische Situation im Verlauf einer Trainingslektion mit dem eingestellten Lernsystem (Simulation bei ~1% falschen Antworten)"), gV.CultStr(vfIPercWrong));
		} else {
			return gV.Tx(vUI.Res(4529, "Diese Grafik zeigt eine typische Situation im Verlauf eines Tutoriums mit dem eingestellten Tutorsystem (Simulation bei ~1 V+einträgen am Tag, von denen ~2% zurückgestuft werden)"), gV.CultStr(vfITutUnitSize), gV.CultStr(vfIPercWrong));
		}
	}

	internal static string ToolTipTextLeitner(float vfIPercWrong, int viNewVocsPerDayMin, int viNewVocsPerDayMax, cUI vUI) {
		// Equal minimum and maximum use the single-value text; otherwise the range text is used.
		if (viNewVocsPerDayMin == viNewVocsPerDayMax) {
			return gV.Tx(vUI.Res(4530, "Diese Grafik zeigt eine typische Situation im Verlauf eines Tutoriums mit dem eingestellten Tutorsystem (Simulation bei ~1 neuen V+einträgen am Tag; ~2% der V+einträge werden zurückgestuft)"), gV.CultStr((float)viNewVocsPerDayMin), gV.CultStr(vfIPercWrong));
		} else {
			return gV.Tx(vUI.Res(4531, "Diese Grafik zeigt eine typische Situation im Verlauf eines Tutoriums mit dem eingestellten Tutorsystem (Simulation bei ~1 bis ~2 neuen V+einträgen am Tag; ~3% der V+einträge werden zurückgestuft)"), gV.CultStr((float)viNewVocsPerDayMin), gV.CultStr((float)viNewVocsPerDayMax), gV.CultStr(vfIPercWrong));
		}
	}

	/// <summary>
	/// Vocabularies not already in active boxes are split between supply and learned. Example with
	/// 100 vocabularies and 60 in boxes: supply gets 16 and learned gets 24. If nothing remains,
	/// both stay as they were.
	/// </summary>
	internal void SetSupplyAndLearned(int viNVoc, cGraphUI vGraphUI, float vfRatioOnSupply = 0.4f) {
		int jBox;

		for (jBox = 1;jBox <= vGraphUI.ActiveBoxCount;jBox++) viNVoc -= miVocCount[jBox];
		if (viNVoc > 0) {
			miVocCount[0] = System.Convert.ToInt32(viNVoc * vfRatioOnSupply);
			miVocCount[vGraphUI.ActiveBoxCount + 1] = viNVoc - miVocCount[0];
		}
	}
	#endregion
	
	#region Types
	internal class cEstimateVocsPerDayResult {
		internal int miVocsPerDay, miRepeatVocsPerDay;
		
		internal cEstimateVocsPerDayResult(int viEstimatedVocsPerDay, int viEstimatedRepeatVocsPerDay) {
			miVocsPerDay = viEstimatedVocsPerDay;
			miRepeatVocsPerDay = viEstimatedRepeatVocsPerDay;
		}

		/// <summary>
		/// New vocabularies per day are the total minus the repeats.
		/// </summary>
		internal int EstimatedNewVocsPerDay { get { return miVocsPerDay - miRepeatVocsPerDay; } }
	}
	
	internal class cEstimateRemainingDaysResult {
		internal int miRemainingDays, miEmptyDays;

		internal cEstimateRemainingDaysResult(int viEstimatedRemainingDays, int viEmptyDays) {
			miRemainingDays = viEstimatedRemainingDays;
			miEmptyDays = viEmptyDays;
		}
	
		/// <summary>
		/// Days on which at least one vocabulary was asked.
		/// </summary>
		internal int RemainingMinusEmptyDays { get { return miRemainingDays - miEmptyDays; } }
	}
	#endregion
}
}
