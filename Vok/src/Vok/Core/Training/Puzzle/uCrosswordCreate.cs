/*
 * Runs the building of a crossword or word search for a dialog. PrepareShow takes the current file
 * from the session and the entry collection and grid from the unit passed in, and must come before
 * the other calls because they use those fields. BgwCrossword_DoWork rebuilds the entries and then
 * has the grid calculate its layout, which draws the preview; BgwCrossword_RunWorkerCompleted
 * records Success or Cancel, and EndShow releases the references again.
 */
using System.Drawing;
namespace Vok.Core.Training.Puzzle
{
	public class uCrosswordCreate
	{
		private cSession mSession;

		private cUI mUI;

		private Vok.Core.VF.cAct mAct;

		private Vok.Core.VF.cVF mVF;

		private cUnitCross mUnitOpt;

		private cCrossField mField;

		private cCrossAbfs mCAbfs;

		private float mfFieldRatio;

		private uCrosswordCreate.nResult meResult;
		/// <summary>
		/// Upper limit on layout attempts, passed to the grid's Calculate.
		/// </summary>
		private int miATTEMPT_COUNT_MAX = 1000;
		public enum nResult
		{
			Success,
			Cancel
		}
		public class cShowArgs
		{
			internal cUnitCross mUnitCross;

			internal float mfFieldRatio;

			public gM.nTT TrainType
			{
				get
				{
					return this.mUnitCross.meTrainType;
				}
			}

			internal cShowArgs(cUnitCross vUnitCross, float vfFieldRatio)
			{
				this.mUnitCross = vUnitCross;
				this.mfFieldRatio = vfFieldRatio;
			}
		}

		public uCrosswordCreate(cSession vSession) {
		this.mSession = vSession;
		this.mUI = this.mSession.mUI;
	}

		public void New2()
		{
		}

		public void PrepareShow(uCrosswordCreate.cShowArgs vArgs)
		{
		this.mAct = this.mSession.Act;
		this.mVF = this.mAct.mVF;
		this.mUnitOpt = vArgs.mUnitCross;
		this.mCAbfs = this.mUnitOpt.mCAbfs;
		this.mField = this.mUnitOpt.mField;
		this.mfFieldRatio = vArgs.mfFieldRatio;
	}

		public uCrosswordCreate.nResult Result
		{
			get
			{
				return this.meResult;
			}
		}

		public void EndShow()
		{
		this.mAct = null;
		this.mVF = null;
		this.mUnitOpt = null;
		this.mField = null;
		this.mCAbfs = null;
	}

		/// <summary>
		/// The entries must be rebuilt before Calculate, which lays out that same collection; the
		/// preview is cleared first so no old layout is painted.
		/// </summary>
		public void BgwCrossword_DoWork(int viPicPreviewClientWidth, int viPicPreviewClientHeight, cCrosswordCreateStatus vStatus)
		{
		this.mCAbfs.Create(this.mSession, this.mVF, this.mUnitOpt);
		this.mField.ClearPreview();
		this.mField.Calculate(vStatus, this.mUI, this.mAct, this.mUnitOpt, this.mCAbfs, this.mfFieldRatio, viPicPreviewClientWidth, viPicPreviewClientHeight, this.miATTEMPT_COUNT_MAX);
	}

		/// <summary>
		/// A missing grid or a cancelled calculation counts as Cancel; the cursor is reset only on
		/// this path.
		/// </summary>
		public void BgwCrossword_RunWorkerCompleted()
		{
		if (this.mField == null || this.mField.WasCancelled)
		{
			gM.OS.CursorSetDefault();
			this.meResult = uCrosswordCreate.nResult.Cancel;
			return;
		}
		this.meResult = uCrosswordCreate.nResult.Success;
	}

		public void PicPreview_Paint(Graphics g)
		{
		if (this.mField != null)
		{
			this.mField.PaintPreview(g, this.mSession.mColors);
		}
	}

		/// <summary>
		/// Shows the hourglass until the calculation stops; the cursor is reset again when the
		/// worker reports cancellation.
		/// </summary>
		public void Cancel()
		{
		if (this.mField != null)
		{
			this.mField.Cancel();
		}
		gM.OS.CursorSetHourglass();
	}

		public void CmdStart()
		{
		gM.OS.CursorSetHourglass();
		if (this.mField != null)
		{
			this.mField.Start();
		}
	}

		/// <summary>
		/// Reads the unit set by PrepareShow, so it is only valid between PrepareShow and EndShow.
		/// </summary>
		public gM.nTT TrainType
		{
			get
			{
				return this.mUnitOpt.meTrainType;
			}
		}
	}
}
