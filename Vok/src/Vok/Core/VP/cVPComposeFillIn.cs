/*
 * Builds the shared pool of choices for large-choice fill-ins. Each large-choice fill-in adds its
 * solution text as a choice. A percentage of wrong choices is then appended: first drawn from
 * collected wrong entries, then, if allowed, made by misspelling randomly picked choices of the
 * new pool. ResetFillIn empties the fill-ins and the collected wrongs, AddWrong collects
 * candidates, and CreateLargeChoice runs after both, using up the wrongs it draws. Finally the new
 * choices are sorted or shuffled, and their index range is written to every large-choice fill-in.
 */
using System;
using Vok.Core.VEntry;
using System.Collections.Generic;
using System.Linq;
using Vok.Core.Lang;
using Vok.Core.VEntry.Sty;
namespace Vok.Core.VP
{
	//=========================================================================cVPComposeFillIn
	internal class cVPComposeFillIn
	{
		//internal
		internal cStys mStys;
		//constructor
		internal cVPComposeFillIn(cStys vStys) {mStys = vStys;}
		//internal
		internal void ResetFillIn(cFillIns vFillIns)
		{
			vFillIns.ClearShallow();
			// Wrongs left over from an earlier compose would otherwise be drawn into the next
			// pool.
			mLcWrongs.Clear();
		}
		internal static void SetFillInTypes(cFillIns vFillIns, cVPComposeOptions vComposeOpts, gM.nCT veCT)
		{
			vFillIns.SetFillInTypes(vComposeOpts, veCT);
		}
		internal void AddWrong(cVAddType vVAddTypeWro)
		{
			// Each element becomes one candidate, keeping its text and media signature so a drawn
			// wrong carries its source's media.
			foreach (cVAddElem VAddElem in vVAddTypeWro.mElems)
				mLcWrongs.Add(new cLcWrong(VAddElem.mCont.ToStringV(), VAddElem.mVMeds.Signature));
		}
		internal void CreateLargeChoice(cFillIns vFillIns, cVPComposeOptions vComposeOpts, cLanguage vSWLang, cUI vUI)
		{
			// With no fill-ins the choice list is left untouched.
			if (vFillIns.mFillIns.Count <= 0) return;
			// Choices already present stay outside this pool; hChoMin marks where it starts, so
			// counting, sorting and the range below cover only new entries.
			int hChoMin = vFillIns.mFillChoices.Count;
			//40100 YayUnrGap
			foreach (cFillIn FillIn in vFillIns.mFillIns)
				if (FillIn.meType == cFillIn.nType.LargeChoice)
					vFillIns.AddFillChoice(new cFillChoice(FillIn.msVTextSolve, null));
			//40040 YayWrong using preferences, eg UsuWrongMC.mbUnGapAddWrongUse, UsuWrongMC.mhUnGapAddWrong)
			if (vComposeOpts.mbUnGapAddWrongUse && vComposeOpts.mhUnGapAddWrong > 0)
			{
				// The quota is a rounded percentage of the solutions just added, e.g. 7 solutions
				// at 30 percent give DivRound(210, 100), rounding 2.1 to 2.
				int hToAdd = gV.DivRound((vFillIns.mFillChoices.Count - hChoMin) * vComposeOpts.mhUnGapAddWrong, 100);
				if (hToAdd > 0 && mLcWrongs.Count > 0)
				{
					// Collected wrongs are used unless generated misspellings are on without the
					// if-necessary flag; then only generation below fills the quota.
					if (!vComposeOpts.mbUnAltMisGen ||vComposeOpts.mbUnAltMisGenIfNec)
					{
						do //as long as there are still wrongs to add and LcWrongsList is not empty
						{
							// Drawing without replacement: a picked candidate is removed, so no
							// collected wrong is added twice and the loop ends when the list is
							// empty.
							int jLcWrong = gV.RndInt(0, mLcWrongs.Count-1);
							vFillIns.AddFillChoice(mLcWrongs[jLcWrong].ToFillChoice());
							mLcWrongs.RemoveAt(jLcWrong);
							hToAdd--;
						} while (hToAdd > 0 && mLcWrongs.Count > 0);
					}
				}
				// Only the part of the quota the collected wrongs could not cover is generated; if
				// they covered it, hToAdd is already zero.
				if (hToAdd > 0 && vComposeOpts.mbUnAltMisGen)
				{
					// nPos is counted once, so misspellings appended in the loop fall outside the
					// picked range and are never misspelled again.
					int nPos = (vFillIns.mFillChoices.Count - hChoMin);
					do //as long as there are still wrongs to add
					{
						int jFillChoice =  hChoMin + gV.RndInt(0, nPos -1);
						cFillChoice TmpFillChoice = vFillIns.mFillChoices[jFillChoice];
						// The picked text is turned into bits, misspelled within the configured
						// minimum and maximum, and added with the source choice's media signature;
						// both bit objects are disposed afterwards.
						cVBits TmpRight = cVBits.FromVText(TmpFillChoice.msVText);
						cVBits TmpWrong = vComposeOpts.mSpellWrong.SpellWrongFirstResult
							(TmpRight, vSWLang, vComposeOpts.mhOpSpellMisMin, vComposeOpts.mhOpSpellMisMax, mStys, vUI);
						vFillIns.AddFillChoice(new cFillChoice(TmpWrong.ToStringV(), TmpFillChoice.mVMedsSignature));
						TmpWrong.Dispose();
						TmpRight.Dispose();
						hToAdd--;
					} while(hToAdd > 0);
				}
			}
			//40300 sort FillChoices for LargeChoice
			int jChoMin = hChoMin;
			// Sorting or mixing only this slice keeps choices that belong to earlier fill-ins in
			// place.
			int jChoMax = vFillIns.mFillChoices.Count -1;
			if (vComposeOpts.mbOpMcSort) vFillIns.SortChoice (jChoMin, jChoMax);
			else vFillIns.MixChoice (jChoMin, jChoMax);
			// Every large-choice fill-in gets the same index span into the shared pool.
			if (vFillIns.mFillChoices.Count > hChoMin)
				foreach (cFillIn FillIn in vFillIns.mFillIns)
					if (FillIn.meType == cFillIn.nType.LargeChoice)
					{
						FillIn.mjChoiceMin = jChoMin;
						FillIn.mjChoiceMax = jChoMax;
					}
		}
		//-----------------------------------------------------------------------------------------internal
		//=========================================================================="LcWrong" cLcWrong
		private class cLcWrong
		{
			//members
			private string msVText;
			private cVMedsSignature mVMedsSignature;
			//constructors
			internal cLcWrong(string vsVTest, cVMedsSignature vVMedsSignature)
			{msVText = vsVTest; mVMedsSignature = vVMedsSignature;}
			/// <summary>
			/// Each call returns a new choice with the stored text and signature.
			/// </summary>
			internal cFillChoice ToFillChoice() {return (new cFillChoice(msVText, mVMedsSignature));}
		}
		//-----------------------------------------------------------------------------------------private
		//members
		private List<cLcWrong> mLcWrongs = new List<cLcWrong>();
	}
}
