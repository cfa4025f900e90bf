/*
 * Keeps the session and its UI object, and holds the arguments passed to PrepareShow until EndShow
 * clears them; New2 and cShowArgs carry no behaviour.
 */
using static Vok.Core.gM;

namespace Vok.Core.UI
{
	public class uEmpty
	{
		public uEmpty(cSession vSession)
		{
			mSession = vSession;

			mUI = mSession.mUI;
		}

		private cSession
			mSession;
		private cUI
			mUI;


		public void New2()
		{
		}

		private cShowArgs
			mShowArgs;

		public class cShowArgs
		{
			internal cShowArgs()
			{
			}
		}

		public void PrepareShow( cShowArgs vArgs )
		{
			mShowArgs = vArgs;
		}

		public void EndShow()
		{
			mShowArgs = null;
		}
	}
}
