using System.Drawing;

namespace Vok.Core.VEntry
{
	/// <summary>
	/// Platform-independent rich text control used for presentation and editing, with temporary
	/// copies, selection and per-character formatting.
	/// </summary>
	public abstract class cRtfControl
	{

		protected internal abstract cRtfControl TempControl { get; }

		protected internal abstract void CopyFrom(cRtfControl vRtfControl, bool vbRefreshIfChanged);
		protected internal abstract void Clear();
		protected internal abstract void ClearText();
		protected internal abstract void Select(int vjSelStart, int vjSelLength);
		public abstract void ReplaceSelectedText(string vsText);
		protected internal abstract void Refresh();
		protected internal abstract string Text { get; }
		public abstract int TextLength { get; }
		protected internal abstract int SelectionStart { get; }
		protected internal abstract int SelectionLength { get; }

		protected internal abstract cRtfUI.cCharInfo GetCharInfo(int vkChar);
		/// <summary>
		/// The style index is meant to show in the font rendering as well, overriding the plain
		/// font attributes.
		/// </summary>
		protected internal abstract void SetFontAndCharInfo(Font vFont, Color voColor, nScript veScript, int vjSty, int viGap, cRtf.nMeta veMeta);
		// Auch Sty soll im PresControl in Art der Schrift wiedergespiegelt sein und diese überlagern, denn diese kann bei C/N/B/u etc. auch gefüllt sein und soll bei Suche angezeigt werden und dient der Design-Programmierung.
		public enum nScript
		{
			Normal,
			SuperScript,
			SubScript
		}
		public abstract void Dispose();
	}
}
