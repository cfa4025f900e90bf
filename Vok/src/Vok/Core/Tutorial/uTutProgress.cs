using Vok.Core.Med.Pic;
using Vok.Core.Training.Sys;

namespace Vok.Core.Tutorial
{
	//--------------
	public class uTutProgress
	{
		/// <summary>
		/// Draws the learner's vocabulary counts per box of the tutorial's box system, using a
		/// graph UI passed in from outside.
		/// </summary>
		cSession mSession;
		cUI mUI;
		//-------
		// parameters to Show
		cTutorial mTutorial;
		//----------
		// created by outside	
		cGraphUI mGraphUI;
		//----------
		// created by me
		const int miBOX_COUNT_FOR_FULL_WIDTH = 3;
		/// <summary>
		/// Owned state copy, so drawing never works on the tutorial's live graph state.
		/// </summary>
		cGraphState mGraphState = new cGraphState();
		//--------------
		public uTutProgress(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}
		//--------------
		public void New2(cGraphUI vGraphUI)
		{
			// Must run before PrepareShow, since RefreshGraph calls mGraphUI directly.
			mGraphUI = vGraphUI;
		}
		//--------------
		public class cShowArgs
		{
			internal cTutorial mTutorial {
				get;
				private set;
			}
			//-------
			internal cShowArgs(cTutorial vTutorial)
			{
				mTutorial = vTutorial;
			}
			public string InfoText {
				get { return mTutorial.msTutProgressBoxText; }
			}

		}
		//--------------
		public void PrepareShow(cShowArgs vArgs)
		{
			mTutorial = vArgs.mTutorial;
			//---------
			RefreshGraph();
		}


		//--------------
		public void RefreshGraph()
		{
			// Hidden while the graph is being re-initialised and the counts copied, then shown
			// again before the redraw.
			mGraphState.Visible = false;
			mGraphUI.Init(
				mSession, 
				gM.nSysType.Tut, 
				mTutorial.TutSys.miNBox, 
				true, 
				true, 
				miBOX_COUNT_FOR_FULL_WIDTH, 
				true);

			// copy state from actlearner
			mGraphState.CopyVocCount(mTutorial.GraphState, mTutorial.TutSys);
			// Counts are copied with no highlighting, because this view only shows progress.
			mGraphState.NoHighlight();
			mGraphState.Visible = true;
			mGraphUI.PicInvalidate();

			// The tooltip names the tutor system whose boxes are drawn.
			mGraphUI.PicToolTip = mTutorial.TutSys.NameTranslated(mUI);
		}

		//-------------
		public void PicBox_Paint(System.Drawing.Graphics g)
		{
			// Paint can be raised before New2 or PrepareShow; the null checks on the graph UI and the
			// tutorial skip drawing until both exist.
			if ((mGraphUI != null) && (mGraphState != null) && (mTutorial != null)) {
				mGraphUI.Paint(mSession, g, mGraphState, mTutorial.TutSys);
			}
		}
	}
}
