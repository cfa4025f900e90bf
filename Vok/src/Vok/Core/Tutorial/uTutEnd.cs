using Vok.Core.VF;

namespace Vok.Core.Tutorial
{
	//--------------
	public class uTutEnd
	{
		/// <summary>
		/// Logic behind the window that closes a finished tutorial: it hands the window the
		/// tutorial of the act whose figures are shown.
		/// </summary>
		cSession mSession;
		cUI mUI;
		//-------
		// parameters to Show
		cShowArgs mShowArgs;
		//--------------
		public uTutEnd(cSession vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
		}
		//--------------
		public void New2()
		{
		}
		//--------------
		public class cShowArgs
		{
			internal cAct mAct {
				get;
				private set;
			}
			//-------
			internal cShowArgs(cAct vAct)
			{
				mAct = vAct;
			}
			//-------
			public cTutorial Tutorial {
				get { return mAct.mTutorial; }
			}
			//-------
			public string Title(cUI vUI)
			{
				return vUI.Res(3556, "Tutorium beenden");
			}
		}
		//--------------
		public void PrepareShow(cShowArgs vArgs)
		{
			mShowArgs = vArgs;
		}
	}
}
