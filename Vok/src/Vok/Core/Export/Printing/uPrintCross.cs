using System.Drawing;
using Vok.Core.Settings;
using Vok.Core.Training.Puzzle;
using Vok.Core.VF;

namespace Vok.Core.Export.Printing
{


/// <summary>
/// Wizard page for crossword and word-search printing: chooses the start options and builds the
/// arguments for the info and preview pages.
/// </summary>
public class uPrintCross : IuExport
{
		// framework
		cSession mSession;
		cUI mUI;

		// in
		cShowArgs mShowArgs;
		cAct mAct;

		// private
		cPrintCrossField mPreviewField = new cPrintCrossField();


		// constants for cPrintCrossField
		public const float mfPREF_BORDER_SOLID = 4.0f;	// solid border around the field
		public const float mfPREF_BORDER_SOFT = 1.0f;	// soft border around the field
		public const float mfPREF_HATCH = 1.0f;			// hatching in the field


	public uPrintCross (cSession vSession)
	{
		mSession = vSession;
		mUI = mSession.mUI;
	}


	public void New2 ()
	{
		//   each start of wizard
	}	


	public void PrepareShow (cShowArgs vArgs)
	{
		mShowArgs = vArgs;
		mAct = vArgs.Act;
	}

	public void EndShow ()
	{
		// settings might have changed...
		if (mShowArgs.mUnitOpt.meTrainType == gM.nTT.Search) {
			// For word search the bridges are written again on closing, since changed print
			// settings may have altered them.
			mShowArgs.mUnitOpt.RefreshBridges ();
		}
		mShowArgs = null;
	}

	/// <summary>
	/// - loads from a standard file and removes the notification
	/// - else reads user's defaults.
	/// </summary>
	public void InitOptions (cPrintCrossOpt vOpt)
	{
		// via option
		if (mShowArgs.TrainType == gM.nTT.Cross) {
			// The load-standard flag is cleared before loading, so the standard file is applied
			// once only per notification.
			if (mSession.mNotify.PrintCross_mbLoadStandardCross) {
				mSession.mNotify.PrintCross_mbLoadStandardCross = false;
				LoadStandardOrSetPrefs (vOpt);
			}
		}else{
			if (mSession.mNotify.PrintCross_mbLoadStandardSearch) {
				mSession.mNotify.PrintCross_mbLoadStandardSearch = false;
				LoadStandardOrSetPrefs (vOpt);
			}
		}
		// std from little config
		if (gV.StrHasContent(mAct.mOpt.msPrintCrossPref)) {
			vOpt.FromStringV(gM.nVersion.V6, mAct.mOpt.msPrintCrossPref, mUI);
		}
	}

	/// <summary>
	/// 1. either takes different defaults and delete the loadstd
	/// 2. or else takes user defaults
	/// </summary>
	public void LoadStandardOrSetPrefs (cPrintCrossOpt vOpt)
	{
		if (mShowArgs != null  &&  mShowArgs.mFileList != null)
		{
			// A result of 0 from LoadStandard means the standard file was applied; any other
			// result falls back to the user defaults.
			if (mShowArgs.mFileList.LoadStandard() == 0) {
				return;
			}
		}
		vOpt.SetPrefs();
	}

	public void StoreOptionsToPrefs (cPrintCrossOpt vOpt)
	{
		// to user pref file:
		mAct.mOpt.msPrintCrossPref = vOpt.ToStringV ();
	}


	// event
	public void PicPage_Paint (Graphics g, int viClientWidth, int viClientHeight, cPrintCrossOpt vOpt, bool vbQuestions)
{
	if (vbQuestions)
	{
		cPrintCrossQuestions.PaintDraft(g, vOpt, mAct.mVF, viClientWidth, viClientHeight, mSession.mColors);
	}
	else
	{
		mPreviewField.PaintDraft(mSession, g, vOpt, mShowArgs.TrainType, mAct.mVF, mShowArgs.mUnitOpt.mField, mShowArgs.mUnitOpt.mCAbfs, viClientWidth, viClientHeight);
	}
}

	public string Title {
		get {
			return mUI.Res(7123, "Rätsel drucken");
		}
	}

	public uPrintCrossInfo.cShowArgs WPrintCrossInfoShowArgs (cPrintCrossOpt vOpt)
	{
		return new uPrintCrossInfo.cShowArgs(mAct, mShowArgs.TrainType, mShowArgs.mUnitOpt, vOpt);
	}

	public uPreview.cShowArgsPrintCrossQuestions WPreviewQuestionsShowArgs (cPrintCrossOpt vOpt)
	{
		return new uPreview.cShowArgsPrintCrossQuestions(mAct, vOpt, mShowArgs.mUnitOpt);
	}

	public uPreview.cShowArgsPrintCrossField WPreviewFieldShowArgs (cPrintCrossOpt vOpt)
	{
		return new uPreview.cShowArgsPrintCrossField(mAct, vOpt, mShowArgs.mUnitOpt);
	}

	public class cShowArgs : cShowArgsExport 
	{
		internal cUnitCross mUnitOpt{get;private set;}

		internal cShowArgs(cAct vAct, cFileList vFileList, cUnitCross vUnitOpt) : base(vAct, vFileList)
		{
			mUnitOpt = vUnitOpt;
		}


		public bool IsTrainTypeCross
		{
			get {
				return mUnitOpt.meTrainType == gM.nTT.Cross;
			}
		}

		public gM.nTT TrainType
		{
			get { return mUnitOpt.meTrainType; }
		}

	}
}
}
