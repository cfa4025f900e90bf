/*
 * Serves as the abstract base for a file list control that tracks a directory and a file pattern.
 * Setting Diry, or changing Pattern, calls the subclass's RefreshList. ChangeDiry lets the user
 * pick a folder and routes the choice through the Diry setter. Pth joins Diry with the subclass's
 * FileName.
 */
using Vok.Core;
using Vok.Core.Frame;

namespace Vok.Core.UI {
	public abstract class cFileListBoxUI {
		public abstract bool Enabled { set; }
		public abstract bool Visible { set; }
		public abstract bool IsFileSelected { get; }
		public abstract string FileName { get; }

		private	string	msDiry;
		protected	string	msPattern;

		private	bool	mbShowNewFolderButton;

		protected	cFileListBoxUI( string vsPattern = "*.*", bool vbShowNewFolderButton = true ) {
			msPattern = vsPattern;
			mbShowNewFolderButton = vbShowNewFolderButton;
		}

		protected void ChangeDiry() {
			// Diry is assigned only when the dialog reports OK, so a cancel leaves the list
			// unrefreshed.
			var Result = gM.OS. ShowFolderBrowserDialog( Diry, mbShowNewFolderButton, null );
			if ( Result.OK ) {
				Diry = Result.SelectedDiry;
			}
		}

		public virtual string Diry {
			get {
				return msDiry;
			}
			// Refreshes on every assignment, even when the value is unchanged.
			set {
				msDiry = value;
				RefreshList();
			}
		}

		public string Pth {
			get {
				return gIO. PthCombine( Diry, FileName );
			}
		}

		public string Pattern {
			get {
				return msPattern;
			}
			set {
				// Unlike Diry, this only refreshes when the pattern actually differs.
				if ( msPattern != value ) {
					msPattern		= value;
					RefreshList();
				}
			}
		}

		public abstract void RefreshList();

		public abstract bool MoveNext();
		protected internal abstract bool MoveFirst();
	}
}
