/*
 * Declares what the frame expects from an entry editor: layout and sizing factors, style
 * selection, focus handling, clipboard paste, special characters, key handling and saving per
 * part, and media import.
 */
namespace Vok.GUI.Win.Editing
{
	internal interface IwEdit
	{
		bool InitializeDone { get; }
		float DisplaySizeFac { get; }
		float RtfHeightFac { get; }
		int RtfGap_px { get; }
		int CboStyleSelectedIndex { get; set; }
		void RemoveFocus();
		void TxtLastSearchLostFocus();
		/// <summary>
		/// Callers that omit the argument pass true for vbKeepFormat.
		/// </summary>
		void PasteFromClipboard(bool vbKeepFormat = true);
		void VokMainOrSepKeyDown(int vjPart, System.Windows.Forms.KeyEventArgs e, bool vbFromSep);
		void AddMainOrSepKeyDown(int vjPart, System.Windows.Forms.KeyEventArgs e, bool vbFromSep);
		void ShowVokWarning();
		void InsertSpecialChar(Core.UI.cSpecialChar vChar);
		void MediaImport(int vjPart);
		void RefreshView();
		void SaveEntry(int vjPart);
		bool PnlWrdLayoutVertical { get; }
		bool PnlPhrLayoutVertical { get; }
	}
}
