using System;
using Vok.Core.Training.Sys;
using Vok.Core.VF;

namespace Vok.Core.Tutorial
{
	/// <summary>
	/// What the tutorial start estimates for the chosen model: the learn days left, the entries per
	/// day, split into new ones from the supply and repetitions, and the end date. Without an
	/// estimate (no days or no daily amount) the captions show a dash.
	/// </summary>
	public class cEstimateResult
	{
		private bool mbHasEstimate;
		private int miTodayDate;
		private int miDaysRemaining;
		private int miVocsPerDay;
		private int miNewVocsPerDay;
		private int miRepeatVocsPerDay;
		/// <summary>
		/// Days from today to the end date; -1 when the user sets the end date.
		/// </summary>
		private int miDaysToEndDate;

		public cTutorial.nModel Model { get; private set; }
		//-------
		internal cEstimateResult(cVF vVF, int viTodayDate, cTutorial.nModel veModel)
		{
			miTodayDate = viTodayDate;
			Model = veModel;
			miDaysToEndDate = -1;
		}
		//-------
		internal cEstimateResult(cVF vVF, int viTodayDate, cTutorial.nModel veModel, int viDaysRemaining, int viVocsPerDay, int viNewVocsPerDay, int viRepeatVocsPerDay, int viDaysToEndDate)
			: this(vVF, viTodayDate, veModel)
		{
			mbHasEstimate = true;
			miDaysRemaining = viDaysRemaining;
			miVocsPerDay = viVocsPerDay;
			miNewVocsPerDay = viNewVocsPerDay;
			miRepeatVocsPerDay = viRepeatVocsPerDay;
			miDaysToEndDate = viDaysToEndDate;
		}
		//-------
		/// <summary>
		/// The Leitner model: the daily amounts come from the first estimate, the days from the
		/// second, whose empty days are not counted as learn days.
		/// </summary>
		internal cEstimateResult(cVF vVF, int viTodayDate, cGraphState.cEstimateVocsPerDayResult vResult1, cGraphState.cEstimateRemainingDaysResult vResult2)
			: this(vVF, viTodayDate, cTutorial.nModel.Leitner, vResult2.RemainingMinusEmptyDays, vResult1.miVocsPerDay, vResult1.EstimatedNewVocsPerDay, vResult1.miRepeatVocsPerDay, vResult2.miRemainingDays)
		{
		}
		//-------
		private string NumberCaption(int viNumber)
		{
			return mbHasEstimate ? gV.CultStr(viNumber) : "-";
		}
		//-------
		public string RemainingDaysCaption(cUI vUI) { return NumberCaption(miDaysRemaining); }
		public string RemainingDaysUnit(cUI vUI) { return vUI.Res(3690, "Tage"); }
		public string VocsPerDayCaption(cUI vUI) { return NumberCaption(miVocsPerDay); }
		public string VocsPerDayUnit(cUI vUI) { return vUI.Res(3687, "Einträge"); }
		public string NewVocsPerDayCaption(cUI vUI) { return NumberCaption(miNewVocsPerDay); }
		public string NewVocsPerDayUnit(cUI vUI) { return vUI.Res(3688, "Einträge"); }
		public string RepeatVocsPerDayCaption(cUI vUI) { return NumberCaption(miRepeatVocsPerDay); }
		public string RepeatVocsPerDayUnit(cUI vUI) { return vUI.Res(3689, "Einträge"); }
		//-------
		public string EndDateCaption(cUI vUI)
		{
			if (!mbHasEstimate || miDaysToEndDate < 0) { return "-"; }
			return gV.CultStr(gV.DtmOfInt(miTodayDate).AddDays(miDaysToEndDate));
		}
		//-------
		/// <summary>
		/// One line for the simple tutorial start: learn days and the mean daily amount.
		/// </summary>
		public string Summary(cUI vUI)
		{
			return vUI.Res(3677, "Anzahl der Lerntage bei täglichem Lernen:") + " " + RemainingDaysCaption(vUI) + " " + RemainingDaysUnit(vUI) + ", "
				+ vUI.Res(3685, "Geschätztes mittleres Tagespensum:") + " " + VocsPerDayCaption(vUI) + " " + VocsPerDayUnit(vUI);
		}
	}
}
