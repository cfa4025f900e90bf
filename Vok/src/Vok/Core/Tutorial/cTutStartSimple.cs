using System;
using Vok.Core.Training.Sys;
using Vok.Core.VF;

namespace Vok.Core.Tutorial
{
	/// <summary>
	/// The working part of the simple tutorial start (uTutStartSimple): a temporary tutorial that
	/// the screen edits, its plan and estimates, and, on OK, the tutorial it puts into the act. It
	/// does what uTutStart does, without the tutor system, the calendar and the curve, which keep
	/// the tutorial's own or the preset values.
	/// </summary>
	public class cTutStartSimple
	{
		public delegate void SettingsToTutorial(cTutorial vTutorial);

		private cSession mSession;
		private cUI mUI;
		private cAct mAct;
		private cVF mVF;
		private bool mbNewTut;
		private cTutorial mTutorialTemp;
		private int miTodayDate;
		private int miPlanOffset;

		public cTutStartSimple(cSession vSession, bool vbNewTut, cTutorial.nModel veOldModel, cUI vUI)
		{
			mSession = vSession;
			mUI = vUI;
			mAct = mSession.Act;
			mVF = mAct.mVF;
			mbNewTut = vbNewTut;
			miTodayDate = cTutorial.IntOfNow;
			if (vbNewTut)
			{
				mTutorialTemp = new cTutorial(mAct, null);
				mTutorialTemp.ClearTutPosAndStat();
				mTutorialTemp.ClearTrait();
			}
			else
			{
				mTutorialTemp = new cTutorial(mAct, mAct.mTutorial);
			}
		}

		public cTutorial TutorialTemp
		{
			get { return mTutorialTemp; }
		}

		/// <summary>
		/// With vbWithPrefix the name reads "Modell: ...", as on the tutorial start screen.
		/// </summary>
		public static string ModelName(cTutorial.nModel veModel, cUI vUI, bool vbWithPrefix = true)
		{
			switch (veModel)
			{
				case cTutorial.nModel.EndDate:
					return vbWithPrefix ? vUI.Res(3728, @"Modell: festes Zieldatum") : vUI.Res(3564, "festes Zieldatum");
				case cTutorial.nModel.VocsPerDay:
					return vbWithPrefix ? vUI.Res(3733, @"Modell: festes Tagespensum") : vUI.Res(3565, "festes Tagespensum");
				case cTutorial.nModel.Leitner:
					return vbWithPrefix ? vUI.Res(3738, @"Modell: feste Abfrageintervalle") : vUI.Res(3566, "feste Abfrageintervalle");
			}
			gM.UnexpectedCase(); return "";
		}

		/// <summary>
		/// What the user sets in the model.
		/// </summary>
		public static string ModelDescription(cTutorial.nModel veModel, cUI vUI)
		{
			switch (veModel)
			{
				case cTutorial.nModel.EndDate:
					return vUI.Res(3597, @"{{Zieldatum:}} wird von Ihnen festgelegt");
				case cTutorial.nModel.VocsPerDay:
					return vUI.Res(3605, @"{{Tagespensum:}} wird von Ihnen festgelegt");
				case cTutorial.nModel.Leitner:
					return vUI.Res(3614, @"{{Neuaufnahme:}} wird von Ihnen gesteuert und wirkt sich auf Zieldatum und Tagespensum aus");
			}
			gM.UnexpectedCase(); return "";
		}

		/// <summary>
		/// The hint for the text box of the model: end date, entries per day or new entries.
		/// </summary>
		public static string TxtToolTip(cTutorial.nModel veModel, cUI vUI)
		{
			switch (veModel)
			{
				case cTutorial.nModel.EndDate:
					return vUI.Res(3582, @"'Zieldatum': Mit 'Zieldatum' ist der Tag gemeint, an dem alle V+einträge das Tutorium vollständig durchlaufen (also die 'Gelernt'-Fläche erreicht) haben und ins Langzeitgedächtnis aufgenommen sind.");
				case cTutorial.nModel.VocsPerDay:
					return vUI.Res(3583, @"'Tagespensum': Mit 'Tagespensum' ist die Anzahl von V+einträgen gemeint, die an einem Lerntag durchschnittlich abgefragt werden.");
				case cTutorial.nModel.Leitner:
					return vUI.Res(3587, @"'Neuaufnahme': 'Neuaufnahme' bedeutet, dass ein neuer V+eintrag vom 'Vorrat' genommen und in das Tutorsystem eingespeist wird.");
			}
			gM.UnexpectedCase(); return "";
		}

		/// <summary>
		/// The box counts of the selection: all new for a new tutorial, else from the tutorial boxes.
		/// </summary>
		private cGraphState GraphState(cSelection vSelection)
		{
			var oGraphState = new cGraphState();
			if (mbNewTut)
				oGraphState.FromNewVocs(vSelection.Count);
			else
				oGraphState.FromTutBox(mVF, mAct, mTutorialTemp.TutSys, true, vSelection);
			return oGraphState;
		}

		/// <summary>
		/// Sets up the plan as the calendar of uTutStart does: a running EndDate tutorial keeps its
		/// plan, otherwise it runs from today for the estimated questions at 30 a day.
		/// </summary>
		public void RefreshPlan(cTutorial.nModel veModel, cSelection vSelection)
		{
			if (!mbNewTut && mAct.mTutorial.Model == cTutorial.nModel.EndDate)
			{
				miPlanOffset = mTutorialTemp.PlanOffset(miTodayDate);
				return;
			}
			cGraphState oGraphState = GraphState(vSelection);
			int jEstimatedCount = mTutorialTemp.EstimatedAskCount(oGraphState, mTutorialTemp.ThrowBack);
			oGraphState.Dispose();
			miPlanOffset = mbNewTut ? 0 : mTutorialTemp.PlanOffset(miTodayDate);
			mTutorialTemp.PlanInitialize(miTodayDate, gV.DivFloor(jEstimatedCount, 30), miPlanOffset, 3);
			mTutorialTemp.SetPrefsCurve();
		}

		public void SetEndDate(DateTime vtEndDate)
		{
			mTutorialTemp.PlanSetEndDate(gV.IntOfDtm(vtEndDate), miTodayDate, miPlanOffset, 3);
		}

		public cEstimateResult Estimate3(cTutorial.nModel veModel, cSelection vSelection, int viVocsPerDay, int viNewVocsPerDayMin, int viNewVocsPerDayMax)
		{
			bool bThrowBack = mTutorialTemp.ThrowBack;
			float fRefuse = (mTutorialTemp.RefuseMin + mTutorialTemp.RefuseMax) / 2F;
			cGraphState oGraphState = GraphState(vSelection);
			int jVocCount = oGraphState.miVocCount[0];
			cEstimateResult oResult = null;
			switch (veModel)
			{
				case cTutorial.nModel.EndDate:
					int jDaysRemaining = mTutorialTemp.RemainingLearnDays(miTodayDate);
					if (jDaysRemaining <= 0)
					{
						oResult = new cEstimateResult(mVF, miTodayDate, veModel);
					}
					else
					{
						int jNeedPerDayTot = gV.DivRound(mTutorialTemp.EstimatedAskCount(oGraphState, bThrowBack), jDaysRemaining);
						int jVocsPerDay = gV.DivRound(jVocCount, jDaysRemaining);
						oResult = new cEstimateResult(mVF, miTodayDate, veModel, jDaysRemaining, jNeedPerDayTot, jVocsPerDay, jNeedPerDayTot - jVocsPerDay, -1);
					}
					break;
				case cTutorial.nModel.VocsPerDay:
					if (viVocsPerDay <= 0)
					{
						oResult = new cEstimateResult(mVF, miTodayDate, veModel);
					}
					else
					{
						jDaysRemaining = gV.DivRound(mTutorialTemp.EstimatedAskCount(oGraphState, bThrowBack), viVocsPerDay);
						int jVocsPerDay = jDaysRemaining > 0 ? gV.DivRound(jVocCount, jDaysRemaining) : 0;
						oResult = new cEstimateResult(mVF, miTodayDate, veModel, jDaysRemaining, viVocsPerDay, jVocsPerDay, viVocsPerDay - jVocsPerDay, jDaysRemaining);
					}
					break;
				case cTutorial.nModel.Leitner:
					if (viNewVocsPerDayMin > viNewVocsPerDayMax)
					{
						int j = viNewVocsPerDayMin;
						viNewVocsPerDayMin = viNewVocsPerDayMax;
						viNewVocsPerDayMax = j;
					}
					var oGraphStateDay = new cGraphState();
					oGraphStateDay.CopyVocCount(oGraphState, mTutorialTemp.TutSys);
					cGraphState.cEstimateVocsPerDayResult oResult1 = oGraphStateDay.EstimateLeitner(mTutorialTemp.TutSys, bThrowBack, fRefuse, viNewVocsPerDayMin, viNewVocsPerDayMax);
					cGraphState.cEstimateRemainingDaysResult oResult2 = oGraphState.EstimateLeitnerRemainingDays(mTutorialTemp.TutSys, bThrowBack, fRefuse, viNewVocsPerDayMin, viNewVocsPerDayMax);
					oGraphStateDay.Dispose();
					oResult = new cEstimateResult(mVF, miTodayDate, oResult1, oResult2);
					break;
				default:
					gM.UnexpectedCase();
					oResult = new cEstimateResult(mVF, miTodayDate, veModel);
					break;
			}
			oGraphState.Dispose();
			return oResult;
		}

		/// <summary>
		/// Puts the selection on the supply and the temporary tutorial into the act, as uTutStart.OK2
		/// does for a new selection; false when nothing is selected. Errors are left to the caller.
		/// </summary>
		public bool CreateTutorialInAct(cTutorial.nModel veModel, cSelection vSelection, SettingsToTutorial vdelSettingsToTutorial)
		{
			if (vSelection.Count == 0)
				return false;

			vSelection.Sort(mVF, mAct, mSession.mUser.mTrainResults, mAct.mOpt.mFieldListsSet.mSortTut, mUI, false);
			vSelection.SetToFilter(mAct, false);
			mAct.mOpt.miFiltered = vSelection.Count;
			mSession.mStatus.miSelected = vSelection.Count;

			// Entries that are new or no longer in the filter leave the tutorial.
			if (mAct.mTutResults == null)
				mAct.mTutResults = new cVocIDItems<cTutResult>();
			for (int iVocID = 1; iVocID <= mVF.MaxVocID; iVocID++)
			{
				cFilterSort oFilterSort = mAct.mFilterSorts.ItemOfVocID(iVocID, false);
				if (mbNewTut || oFilterSort == null || !oFilterSort.Filter)
					mAct.mTutResults.ItemOfVocID(iVocID, true).SetOut();
			}

			// Supply positions follow the sorted order of the selection.
			int iSupplyCount = 0;
			foreach (cSelection.cItem oSelItem in vSelection.mItems)
			{
				cTutResult oTutResult = mAct.mTutResults.ItemOfVocID(oSelItem.miVocID, true);
				if (mbNewTut || oTutResult.IsNewOutOrOnSupply)
				{
					iSupplyCount++;
					oTutResult.SetToSupply(iSupplyCount);
				}
			}

			bool bKeepCurrentPlan = !mbNewTut && mAct.mTutorial.Model == cTutorial.nModel.EndDate && mAct.mTutorial.TodayPlanKeep;
			if (mbNewTut)
			{
				mAct.mTutorial = mTutorialTemp;
				mAct.mTutorial.SetAllDateOfLastChange(gV.DtmOfInt(miTodayDate));
			}
			else
			{
				mAct.mTutorial.CopyForTutStart(mTutorialTemp, true, miTodayDate);
			}
			vdelSettingsToTutorial(mAct.mTutorial);

			// The old model is read before the new one is set: converting next dates and tutorial
			// positions depends on both.
			cTutorial.nModel eOld = mAct.mTutorial.Model;
			mAct.mTutorial.Model = veModel;
			if (!mbNewTut)
			{
				if (eOld == cTutorial.nModel.Leitner && veModel != cTutorial.nModel.Leitner)
					mAct.mTutorial.ConvertNextDateToTutPos(mAct.mTutorial.ThrowBack);
				else if (eOld != cTutorial.nModel.Leitner && veModel == cTutorial.nModel.Leitner)
					mAct.mTutorial.ConvertTutPosToNextDate();
			}
			if (veModel == cTutorial.nModel.EndDate)
				mAct.mTutorial.PlanCalc(bKeepCurrentPlan, miPlanOffset);

			mAct.mOpt.mbTutActive = true;
			mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Tut;
			mSession.SaveVFOptAndTutorial(mUI, true);
			return true;
		}
	}
}
