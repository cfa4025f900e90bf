/*
 * Declares two export contracts: the export view, which starts, previews and follows selection or
 * sort changes, and its output frame, which handles keys, buttons, status and the current
 * selection.
 */
namespace Vok.GUI.Win.Export
{
	internal interface IwExport
	{
		void FormShown();
		void Start(Core.VF.cSelection vSelection, Core.Export.cOutputFrame.nCmd veCmd);
		void ShowPreview(Core.VF.cSelection vSelection);
		void SelectionChanged();
		void SortChanged();
		void HideUserControl();
	}
	internal interface IwOutputFrame
	{
		void GenKeyPress(System.Windows.Forms.KeyPressEventArgs e, bool vbOnlyEsc);
		void ShowButtons(Core.cForms.nForm veForm, bool vbAllowStart);
		int CurSelectionCount { get; }
		Core.VF.cSelection CurSelection(bool vbShowErrorIfEmpty);
		/// <summary>
		/// Write-only, so callers can set the panel's visibility but cannot read it back.
		/// </summary>
		bool PnlSelectionVisible { set; }
		void RefreshStatus();
		void CloseForm();
		string FileListDescription { get; }
	}
}
