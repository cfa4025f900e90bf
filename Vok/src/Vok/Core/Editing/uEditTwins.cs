/*
 * Holds the session and UI for a twins-editing view whose New2 and PrepareShow do nothing; the
 * nested cShowArgs wraps a cAct and forwards reads of its language captions, category names and
 * twin-editing options, so each getter reflects the act's current state.
 */
using Vok;
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.Settings;

namespace Vok.Core.Editing
{
	public class uEditTwins
	{
		private cSession mSession;
		private cUI mUI;


		public uEditTwins( cSession vSession )
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}  // New

		public void New2()
		{
		}  // New2


		public void PrepareShow(cShowArgs vArgs)
		{
		}  // PrepareShow

		public class cShowArgs
		{
			private cAct mAct;


			public cShowArgs(cAct vAct)
			{
				mAct = vAct;
			}  // New


			public cAct Act { get { return mAct; } }


			public string Lang1Caption { get { return mAct.Lang1Caption; } }


			public string Lang2Caption { get { return mAct.Lang2Caption; } }


			public string[] CatNames { get { return mAct.mVF.CatNames; } }


			public cVFUserOptEditTwins EditTwinsOpt { get { return mAct.mOpt.mEditTwins; } }

		}  // cShowArgs
	}  // uEditTwins

}  // Vok.Core.Editing
