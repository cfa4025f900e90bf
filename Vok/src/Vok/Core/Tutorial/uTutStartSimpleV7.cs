using System;
using Vok.Core.Frame;
using Vok.Core.VF;

namespace Vok.Core.Tutorial
{
	/// <summary>
	/// Screen logic of the simple tutorial start in the V7 frame: a new tutorial over the entries of
	/// the current filter, with one of the three models. OK and the detailed settings hand on to
	/// the frame's next step.
	/// </summary>
	public class uTutStartSimpleV7 : IuFrameChild
	{
		private cSession mSession;
		private cUI mUI;
		private cShowArgs mShowArgs;
		private cAct mAct;
		private cSelection mSelection;
		private cTutStartSimple mTutStartSimple;

		public class cShowArgs : cShowArgsFrameChildV7
		{
			internal cShowArgs(IuV7Frame vuFrame) : base(vuFrame)
			{
			}
		}

		public uTutStartSimpleV7(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}

		public void New2()
		{
		}

		public void PrepareShow(cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			mAct = mSession.Act;
			mSelection = new cSelection();
			mSelection.GetFromFilter(mAct.mVF, mAct);
			mTutStartSimple = new cTutStartSimple(mSession, true, cTutorial.nModel.EndDate, mUI);
		}

		public void EndShow()
		{
			mShowArgs = null;
			mTutStartSimple = null;
		}

		public string Title
		{
			get { return gV.Tx(cUI.NoRes("~1 - ~2"), new string[] { mAct.msFolder, mAct.FileWithoutSuffix(true) }); }
		}

		public void UIChanged2()
		{
			mUI = mSession.mUI;
		}

		/// <summary>
		/// True only between PrepareShow and EndShow.
		/// </summary>
		public bool IsInitialized
		{
			get { return mTutStartSimple != null; }
		}

		public cTutorial Tutorial
		{
			get { return mTutStartSimple != null ? mTutStartSimple.TutorialTemp : null; }
		}

		public bool RefreshPlan2(cTutorial.nModel veModel)
		{
			if (mTutStartSimple == null)
				return false;
			mTutStartSimple.RefreshPlan(veModel, mSelection);
			return true;
		}

		/// <summary>
		/// Null before PrepareShow or after EndShow.
		/// </summary>
		public cEstimateResult Estimate2(cTutorial.nModel veModel, int viVocsPerDay, int viNewVocsPerDayMin, int viNewVocsPerDayMax)
		{
			if (mTutStartSimple == null)
				return null;
			return mTutStartSimple.Estimate3(veModel, mSelection, viVocsPerDay, viNewVocsPerDayMin, viNewVocsPerDayMax);
		}

		/// <summary>
		/// Takes a typed end date only when it lies in the allowed range (bounds included).
		/// </summary>
		public bool UpdateEndDate(DateTime vtEndDate)
		{
			if (mTutStartSimple == null)
				return false;
			cTutorial oTutorial = mTutStartSimple.TutorialTemp;
			if (vtEndDate < oTutorial.EndDateMin || vtEndDate > oTutorial.EndDateMax)
				return false;
			mTutStartSimple.SetEndDate(vtEndDate);
			return true;
		}

		/// <summary>
		/// Moves the end date into the allowed range, sets it and returns it.
		/// </summary>
		public DateTime ValidateEndDate(DateTime vtEndDate)
		{
			cTutorial oTutorial = mTutStartSimple.TutorialTemp;
			if (vtEndDate < oTutorial.EndDateMin)
				vtEndDate = oTutorial.EndDateMin;
			else if (vtEndDate > oTutorial.EndDateMax)
				vtEndDate = oTutorial.EndDateMax;
			mTutStartSimple.SetEndDate(vtEndDate);
			return oTutorial.EndDate;
		}

		/// <summary>
		/// Creates the tutorial; false (the screen stays) when nothing is selected or on an error.
		/// </summary>
		public bool OK2(cTutorial.nModel veModel, cTutStartSimple.SettingsToTutorial vdelSettingsToTutorial)
		{
			if (mTutStartSimple == null)
				return false;
			try
			{
				gM.OS.CursorSetHourglass();
				return mTutStartSimple.CreateTutorialInAct(veModel, mSelection, vdelSettingsToTutorial);
			}
			catch (Exception e)
			{
				gM.OS.CursorSetDefault();
				gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, e, "", mUI.Res(8411, "Fehler{{error}} beim Erstellen des Tutoriums"));
				return false;
			}
			finally
			{
				gM.OS.CursorSetDefault();
			}
		}

		/// <summary>
		/// Opens the detailed tutorial start with the values of this screen; when the tutorial is
		/// created there, the frame goes on as after OK.
		/// </summary>
		public void CmdSettings(cTutorial.nModel veModel, DateTime vtEndDate, int viVocsPerDay, int viNewVocsPerDayMin, int viNewVocsPerDayMax)
		{
			var oArgs = new uTutStart.cShowArgs(mAct, mSelection, veModel, vtEndDate, viVocsPerDay, viNewVocsPerDayMin, viNewVocsPerDayMax);
			if (mSession.W.ShowWTutStart(oArgs) == uTutStart.nResult.OK)
				mShowArgs.muFrame.ActionButton(cFrame.nAction.Continue);
		}
	}
}
