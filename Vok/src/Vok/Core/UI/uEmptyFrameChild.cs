/*
 * Implements a frame child that shows nothing: the title is empty and New2 does nothing. The show
 * arguments are held only between PrepareShow and EndShow.
 */
using Vok.Core;
using Vok.Core.Frame;

namespace Vok.Core.UI {
	public class uEmptyFrameChild : IuFrameChild {
		private cSession		mSession;
		private cUI				mUI;
		private cShowArgs	mShowArgs;

		public uEmptyFrameChild( cSession vSession ) {
			mSession	= vSession;
			mUI	= mSession. mUI;
		}

		public void New2() {
		}

		public void PrepareShow( cShowArgs vArgs ) {
			mShowArgs = vArgs;
		}

		public void EndShow() {
			mShowArgs = null;
		}

		public class cShowArgs {
			internal cShowArgs() {
			}
		}

		public string Title { get {
			return "";
		} }

		/// <summary>
		/// Re-reads the session's current UI object.
		/// </summary>
		public void UIChanged2() {
			mUI		= mSession. mUI;
		}
	}
}
