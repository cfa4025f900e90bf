using System;
using Vok.Core.Lang;

namespace Vok.Core.VF {

	public abstract class cDirItem {
		protected string msFolder; // only folder ...
		protected string msCaption;
		protected string msToolTip; // detailed information
		protected cIsoLang mIsoLang;
		protected bool mbBlink; // not saved, used if something is to be shown
		internal string Folder { get { return msFolder; } }
		public string Caption { get { return msCaption; } }
		public string ToolTip { get { return msToolTip; } }
		public cIsoLang IsoLang { get { return mIsoLang; } }
		public bool Blink { get { return mbBlink; } internal set { mbBlink = value; } }
		internal bool Matches (string vsFolder) {
			// Folder comparison ignores case, so paths that differ only in letter case match.
			return string.Compare (msFolder, vsFolder, StringComparison.OrdinalIgnoreCase) == 0;
		}
	} // cDirItem
} // namespace Vok.Core.VF
