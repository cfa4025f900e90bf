/*
 * Event handlers for the editing control wEdit, covering menu items, buttons, check boxes, the
 * vocabulary grid dgvVoc, the category grids in mdgvCats, the picture views, the scroll bars,
 * keyboard input and layout. Most handlers first call RemoveFocus, then pass the control's state,
 * a row index or a column Name to a method on mU, and act on what it returns by refreshing rows,
 * columns, the row count or the current entry. Controls that repeat an array entry (mdgvCats,
 * mpicView, mvscView) share one handler and find their slot with Array.IndexOf on the sender. The
 * mbInitializeDone flag, the miChanging counter and several mbChanging flags keep handlers from
 * reacting before initialization or while values are being set in code. OptionsSet raises
 * miChanging while it applies options.
 */
using Vok.Core;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.Editing;
using Vok.GUI.Win.Frame;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Vok.GUI.Win.Editing
{
	internal partial class wEdit : UserControl, IwEdit
	{
		// ==============================================================================================

		private void mmuConvertFontUnicodeFromBwHebb_Click(object sender, System.EventArgs e)
		{
			// Each of the five font-conversion menu items clears focus and then passes its own
			// nConvertFont value to mU.MmuConvertFont. The value is the only difference between
			// them.
			RemoveFocus();
			mU.MmuConvertFont((cTheoFonts.nConvertFont.UnicodeFromBwHebb));
		}
		private void mmuConvertFontUnicodeFromGreek_Click(object sender, System.EventArgs e)
		{
			RemoveFocus();
			mU.MmuConvertFont((cTheoFonts.nConvertFont.UnicodeFromGreek));
		}

		private void mmuConvertFontUnicodeFromSGreek_Click(object sender, System.EventArgs e)
		{
			RemoveFocus();
			mU.MmuConvertFont((cTheoFonts.nConvertFont.UnicodeFromSGreek));
		}
		private void mmuConvertFontUnicodeFromSHebrew_Click(object sender, System.EventArgs e)
		{
			RemoveFocus();
			mU.MmuConvertFont((cTheoFonts.nConvertFont.UnicodeFromSHebrew));
		}

		private void mmuConvertFontUnicodeFromShalomOldStyle_Click(object sender, System.EventArgs e)
		{
			RemoveFocus();
			mU.MmuConvertFont((cTheoFonts.nConvertFont.UnicodeFromShalomOldStyle));
		}

		// ==============================================================================================

		private void chkApplyFilter_CheckStateChanged(object sender, System.EventArgs e)
		{
			// This ignores check changes made before initialization finishes or while miChanging
			// is nonzero, for example while OptionsSet applies stored options. Otherwise the
			// options are read back and the virtual grids are reset before the new filter state is
			// passed on.
			if (! mbInitializeDone || miChanging != 0) { return; }
			OptionsGet(true);
			ResetVirtualDgvs();
			mU.ChkApplyFilter_CheckStateChanged(chkApplyFilter.Checked);
			ActivateForm(false);
		}

		// ==============================================================================================

		private void chkBlankLines_CheckStateChanged(object sender, System.EventArgs e)
		{
			// chkBlankLines and mmuInputEmpty both write ChkBlankLinesChecked and then redraw.
			// Each one is skipped while its own mbChanging flag is set, before initialization, or
			// while miChanging is nonzero.
			if (mbInitializeDone && ! mbChangingChkBlankLines && miChanging == 0) { ChkBlankLinesChecked = chkBlankLines.Checked; CmdShow(); }
		}

		private void mmuInputEmpty_CheckedChanged(object sender, System.EventArgs e)
		{
			if (mbInitializeDone && ! mbChangingMmuInputEmpty && miChanging == 0) { ChkBlankLinesChecked = mmuInputEmpty.Checked; CmdShow(); }
		}

		private void mmuInputAutoComma_CheckedChanged(object sender, System.EventArgs e)
		{
			// The auto-comma pair writes ChkAutoCommaChecked. Unlike the blank-lines pair, it does
			// not check miChanging and does not call CmdShow.
			if (mbInitializeDone && ! mbChangingMmuInputAutoComma) { ChkAutoCommaChecked = mmuInputAutoComma.Checked; }
		}

		private void chkAutoComma_CheckedChanged(object sender, System.EventArgs e)
		{
			if (mbInitializeDone && ! mbChangingChkAutoComma) { ChkAutoCommaChecked = chkAutoComma.Checked; }
		}

		private void ChkShow_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Display check boxes redraw only when the mbShowImmediately option is on. Otherwise
			// the change takes effect at the next CmdShow, for example from cmdShow.
			if (mbInitializeDone && miChanging == 0 && mSession.mWinOpt.mEditOpt.mbShowImmediately) { CmdShow(); }
		}

		// ==============================================================================================

		private void cmdHeightLarger_Click(object sender, System.EventArgs e)
		{
			// The height factor stays within 0.5 to 5 and changes by a factor of 1.2 per click.
			// For example, 4.5 times 1.2 gives 5.4, which is clamped to 5. A click while the
			// factor is already at 5 only plays the error sound and does not redraw.
			if (mfRtfHeightFac >= 5f) {
				PlayErrorSound();
				return;
			}
			RemoveFocus();
			mfRtfHeightFac = gV.MinMaxSng(mfRtfHeightFac * 1.2f, 0.5f, 5f);
			CmdShow();
		}
		private void cmdHeightNormal_Click(object sender, System.EventArgs e)
		{
			// Nothing happens if the factor is already exactly 1, so no redundant redraw occurs.
			if (mfRtfHeightFac == 1f) {
				return;
			}
			RemoveFocus();
			mfRtfHeightFac = 1f;
			CmdShow();
		}
		private void cmdHeightSmaller_Click(object sender, System.EventArgs e)
		{
			// At the lower bound the button only sounds an error. For example, 0.55 divided by 1.2
			// is about 0.458, which MinMaxSng raises to 0.5.
			if (mfRtfHeightFac <= 0.5f) {
				PlayErrorSound();
				return;
			}
			RemoveFocus();
			mfRtfHeightFac = gV.MinMaxSng(mfRtfHeightFac / 1.2f, 0.5f, 5f);
			CmdShow();
		}

		// ==============================================================================================

		private void cmdAddEntry_Click(System.Object sender, System.EventArgs e)
		{
			AddEntry(false);
		}
		/// <summary>
		/// A fresh entry that is not a copy forces ChkBlankLinesChecked on before it is created. A
		/// non-negative result from mU.AddEntry becomes CurVocID. A negative result moves to the
		/// last grid row, but only for an append, not an insert. The view is redrawn in either
		/// case.
		/// </summary>
		private void AddEntry(bool vbCopyCurEntry = false, bool vbInsert = false)
		{
			RemoveFocus();

			if (!vbCopyCurEntry && ! ChkBlankLinesChecked) {
				ChkBlankLinesChecked = true;
			}

			int viCurVocRegardChkAutoComma = mU.AddEntry(vbCopyCurEntry, mU.TransferCatRefs, vbInsert, SelectionCountChanged, CurVocPos);
			if (viCurVocRegardChkAutoComma >= 0) {
				CurVocID = viCurVocRegardChkAutoComma;
			} else if (!vbInsert) {
				// kein remove focus nötig, weil nicht hier, sonder move next entry aufgerufen wird
				DgvVocMoveLast();
			}

			RefreshVscNumVocCount();

			// die RtfBoxen dazwischen müssen ebenfalls neu dargestellt werden
			ShowCurVoc(true, true);
		}
		/// <summary>
		/// This passes false for the copy, category-transfer and insert arguments, so it always
		/// appends a plain entry.
		/// </summary>
		private int AddEntryWithoutCopy()
		{
			// Liefert die ID des neuen Datensatzes.
			return mU.AddEntry(false, false, false, SelectionCountChanged, CurVocPos);
		}
		private void mmuZInsertEntry_Click(System.Object sender, System.EventArgs e)
		{
			if (Vok.Core.gV.Confirm(true)) { return; }

			RemoveFocus();

			// The row and column are captured before the insert so that the grid position can be
			// restored to the same cell after the row count changes.
			int viRow = CurVocPos;
			int viColInt = DgvVocCurrentCellColumnIndex;
			mU.MmuZInsertEntry(viRow, viColInt);

			// The grid always has one row more than SelectionCount. The last row stays empty,
			// because dgvVoc_CellValueNeeded supplies no value for it.
			DgvVocRowCount = mU.SelectionCount + 1;
			mSession.ShowStatus();

			DgvVocPosition = new Point(viColInt, viRow);
			dgvVoc.Refresh();
			// This is called with null arguments to rerun the tab-change handling for the current
			// tab.
			tabEdit_SelectedIndexChanged(null, null);
		}

		private void mmuEditAddCopy_Click(System.Object sender, System.EventArgs e)
		{
			// Copying the current entry is only allowed while the entry tab is shown. Insert-copy
			// follows the same rule.
			if ((tabEdit.SelectedTab != tpgEntry)) { return; }
			AddEntry(true);
		}
		private void mmuEditInsertCopy_Click(System.Object sender, System.EventArgs e)
		{
			if ((tabEdit.SelectedTab != tpgEntry)) { return; }
			AddEntry(true, true);
		}

		// ==============================================================================================

		private void cmdAddLine_Click(System.Object sender, System.EventArgs e)
		{
			RemoveFocus();
			mU.CmdAddLine();
		}

		private void cmdAddSort_Click(object sender, EventArgs e)
		{
			// The result of CmdAddSort is cast to cCurEntryWin and handed to RtfVokKeyPressOrUp,
			// as with the gap commands below.
			RtfVokKeyPressOrUp((cCurEntryWin) mU.CmdAddSort(CboStyleSelectedIndex));
		}

		private void cmdAddGap_Click(object sender, EventArgs e)
		{
			AddGap();
		}
		private void AddGap()
		{
			RtfVokKeyPressOrUp((cCurEntryWin)mU.AddGap2( CboStyleSelectedIndex));
		}
		// ==============================================================================================

		private void cmdDeleteEntry_Click(System.Object sender, System.EventArgs e)
		{
			DeleteEntry();
		}
		private void DeleteEntry()
		{
			RemoveFocus();

			try {

				// This stops when DeleteEntry2 reports that nothing was deleted. Otherwise the
				// grid position is saved before any row is removed and restored after the row
				// count is reduced.
				if (! mU.DeleteEntry2(CurVocID)) { return; }

				Point viOldPos = DgvVocPosition;
				if (gV.Confirm())
				{
					int viRow = CurVocPos;
					if (viRow >= 0)  { dgvVoc.Rows.RemoveAt(viRow); }
				}
				DgvVocRowCount = mU.SelectionCount + 1;

				DgvVocPosition = viOldPos;
				RefreshVscNumVocCount();
				ShowCurVoc(false, true);

			}
			catch (System.Exception ex)
			{
				// Exceptions during deletion are reported through gM.ErrorMsgDev instead of being
				// passed to the caller.
				gM.ErrorMsgDev(ex);
			}
		}

		private void cmdRemoveLine_Click(System.Object sender, System.EventArgs e)
		{
			RemoveLine();
		}
		private void RemoveLine()
		{
			RemoveFocus();

			// A negative result means no line was removed. Otherwise the returned value goes to
			// SaveEntry, and the view is refreshed.
			int viMaxLinesPerTV = mU.RemoveLine();
			if (viMaxLinesPerTV >= 0) {
				SaveEntry(viMaxLinesPerTV);
				RefreshView();
			}
		}

		private void cmdRemoveGap_Click(object sender, EventArgs e)
		{
			RemoveGap();
		}
		private void RemoveGap()
		{
			RtfVokKeyPressOrUp((cCurEntryWin)mU.RemoveGap2(CboStyleSelectedIndex));
		}

		// ==============================================================================================

		private void cmdChange_Click(System.Object sender, System.EventArgs e)
		{
			Change();
		}

		/// <summary>
		/// Change and Filter open the same modal WFilter_Modal dialog, passing true and false
		/// respectively to WFilterShowArgs. OK enables the autosave timer. Any other result
		/// reactivates the form; here ActivateForm is called with its default argument.
		/// </summary>
		private void Change()
		{
			RemoveFocus();
			OptionsGet();

			cOS.DialogResult viDialogResult = mSession.W.WFilter_Modal.Show(mU.WFilterShowArgs(true)).meDialogResult;

			if (viDialogResult == cOS.DialogResult.OK) {
				EnableAutoSaveTimer();
			} else {
				ActivateForm();
			}
		}

		// ==============================================================================================

		private void cmdDict_Click(System.Object sender, System.EventArgs e)
		{
			mU.CmdDict();
		}

		// ==============================================================================================

		private void cmdFilter_Click(System.Object sender, System.EventArgs e)
		{
			Filter();
		}
		private void Filter()
		{
			RemoveFocus();
			OptionsGet();

			cOS.DialogResult viRes = mSession.W.WFilter_Modal.Show(mU.WFilterShowArgs(false)).meDialogResult;

			if (viRes == Vok.Core.cOS.DialogResult.OK) {
				EnableAutoSaveTimer();
			} else {
				// When the filter dialog is not confirmed with OK, the filter is activated again
				// before the form is reactivated with false.
				mU.ActivateFilter();
				ActivateForm(false);
			}
		}

		// ==============================================================================================

		private void cmdSettings_Click(System.Object sender, System.EventArgs e)
		{
			// The form is reactivated after the settings dialog whatever its outcome.
			OptionsGet();

			mSession.W.WEditOpt.Show(mU.WEditOptShowArgs());

			ActivateForm();
		}

		// ==============================================================================================

		private void cmdSort_Click(System.Object sender, System.EventArgs e)
		{
			Sort();
		}
		/// <summary>
		/// Without a column name, the sort dialog supplies the result. With one, which happens when
		/// a header is clicked, the column Name is used directly. A null result returns with
		/// nothing changed. The tooltip and form are updated only after the new sort list has been
		/// applied.
		/// </summary>
		private void Sort(string vsColumnName = null)
		{
			RemoveFocus();
			OptionsGet();

			// sortieren
			uSort.cResult aResult = null;
			if (string.IsNullOrEmpty(vsColumnName)) {
				aResult = mSession.W.WSort.Show(mU.WSortShowArgs());
			} else {
				aResult = mU.DgvVoc_ColumnHeaderMouseClick(vsColumnName);  // eindeutiger Schlüssel im Gegensatz zu HeaderText
			}
			if (aResult == null) { return; }

			mU.SortChanged(aResult.mList);
			SetCmdSortToolTip();
			ActivateForm();

			gM.OS.CursorSetDefault();
		}

		private void dgvVoc_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Header clicks sort by the column's Name, not by its visible header text.
			Sort(dgvVoc.Columns[e.ColumnIndex].Name);
		}

		// ==============================================================================================

		private void cmdView_Click(System.Object sender, System.EventArgs e)
		{
			ChangeView();
		}

		// ==============================================================================================

		private void cmdDisplayLarger_Click(object sender, System.EventArgs e)
		{
			// The display size factor ranges from mfDISPLAY_SIZE_FAC_MIN to 5 and changes by a
			// factor of 1.2 per click. At a bound the button only sounds an error.
			if (mfDisplaySizeFac >= 5f) {
				PlayErrorSound();
				return;
			}
			SetDisplaySizeFac(mfDisplaySizeFac * 1.2f);
		}
		/// <summary>
		/// Unlike cmdHeightNormal, this always resets and redraws, even if the factor is already 1.
		/// </summary>
		private void cmdDisplayNormal_Click(object sender, System.EventArgs e)
		{
			SetDisplaySizeFac(1f);
		}
		private void cmdDisplaySmaller_Click(object sender, System.EventArgs e)
		{
			if (mfDisplaySizeFac <= mfDISPLAY_SIZE_FAC_MIN) {
				PlayErrorSound();
				return;
			}
			SetDisplaySizeFac(mfDisplaySizeFac / 1.2f);
		}
		/// <summary>
		/// The value is clamped before it is stored and passed on. For example, 6 becomes 5. The
		/// current entry is then redrawn.
		/// </summary>
		private void SetDisplaySizeFac(float vfValue)
		{
			RemoveFocus();
			vfValue = gV.MinMaxSng(vfValue, mfDISPLAY_SIZE_FAC_MIN, 5f);
			mfDisplaySizeFac = vfValue;
			mU.DisplaySizeFacChanged(vfValue);
			ShowCurVoc(false, false);
		}

		private void cmdInfoTable_Click(System.Object sender, System.EventArgs e)
		{
			InsertTable();
		}

		private void mmuEditInsertTable_Click(System.Object sender, System.EventArgs e)
		{
			InsertTable();
		}
		private void InsertTable()
		{
			// The focused entry is taken before the table dialog opens. Nothing happens if
			// CanInsertTable rejects it. A null result from InsertTable2 leaves the entry unsaved.
			// Otherwise the affected part is saved and the view refreshed before ConfirmAllowForms
			// runs.
			RemoveFocus();

			cCurEntry curEntry = cCurEntry.mFocEntry;
			if (! mU.CanInsertTable(curEntry)) { return; }
			cEditTableOpt viOpt = mSession.W.WEditTable.Show(mU.WEditTableShowArgs());
			uEdit.cInsertTableResult aResult = mU.InsertTable2(curEntry, viOpt);
			if (aResult != null) {
				SaveEntry(aResult.InsertedInPart);
				RefreshView();
				mU.ConfirmAllowForms(aResult);
			}
		}

		// ==============================================================================================

		private void dgvCat_CancelRowEdit(object sender, QuestionEventArgs e)
		{
			// Every category grid shares these handlers. Array.IndexOf on mdgvCats tells which
			// grid raised the event, and it gives -1 for a sender not in the array.
			mU.DgvCat_CancelRowEdit(Array.IndexOf(mdgvCats, sender), ((DataGridView)sender).Rows.Count);
		}

		private void dgvCat_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			mU.DgvCat_CellBeginEdit(Array.IndexOf(mdgvCats, sender), e.RowIndex);
		}

		private void dgvCat_CellValueNeeded(System.Object sender, DataGridViewCellValueEventArgs e)
		{
			DataGridView dgv = (DataGridView) sender;
			// If no value is returned, the value the grid already had is kept.
			e.Value = mU.DgvCat_CellValueNeeded(Array.IndexOf(mdgvCats, sender), dgv.Rows.Count, e.RowIndex, dgv.Columns[e.ColumnIndex].Name) ?? e.Value;
		}

		private void dgvCat_CellValuePushed(System.Object sender, DataGridViewCellValueEventArgs e)
		{
			mU.DgvCat_CellValuePushed(Array.IndexOf(mdgvCats, sender), e.RowIndex, ((DataGridView)sender).Columns[e.ColumnIndex].Name, e.Value);
		}

		private void dgvCat_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView) sender;
			// The validated value is read from the grid cell itself, not from the event arguments.
			mU.DgvCat_CellValidated(Array.IndexOf(mdgvCats, sender), e.RowIndex, dgv.Columns[e.ColumnIndex].Name, dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
		}

		private void dgvCat_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Setting Cancel suppresses the grid's default error dialog. The message can instead
			// be written into the control's Text.
			e.Cancel = true;
			if (gV.Confirm())  { this.Text = gV.Tx(cUI.NoRes("Fehler in Zeile ~1, Spalte ~2: ~3"), gV.CultStr(e.RowIndex), gV.CultStr(e.ColumnIndex), e.Exception.Message); }
		}

		private void dgvCat_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			DataGridView dgv = (DataGridView) sender;
			// A key press is forwarded only when the grid has a current cell, because its column
			// Name and ReadOnly state are needed.
			if (dgv.CurrentCell != null) {
				mU.DgvCat_KeyPress(Array.IndexOf(mdgvCats, sender), dgv.Columns[dgv.CurrentCell.ColumnIndex].Name, dgv.CurrentCell.ReadOnly);
			}
		}

		private void dgvCat_NewRowNeeded(System.Object sender, DataGridViewRowEventArgs e)
		{
			mU.DgvCat_NewRowNeeded(Array.IndexOf(mdgvCats, sender), ((DataGridView)sender).Rows.Count);
		}

		private void dgvCat_RowDirtyStateNeeded(object sender, QuestionEventArgs e)
		{
			if (gV.Confirm())  { e.Response = ((DataGridView)sender).IsCurrentCellDirty; }
		}

		private void dgvCat_RowValidated(System.Object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView) sender;
			int viIndex = Array.IndexOf(mdgvCats, sender);
			// A null result ends handling. A non-negative NewRowCount resizes the grid. The other
			// flags each choose one refresh: the row itself, the Name column, or the matching
			// category columns in dgvVoc.
			Vok.Core.Editing.uEdit.cDgvCatRowValidatedResult aResult = mU.DgvCat_RowValidated(viIndex, dgv.Rows.Count, e.RowIndex, dgv.ContainsFocus);
			if (aResult == null)  { return; }
			if (aResult.NewRowCount >= 0)  { cMonoProblemWin.DGV_RowCount_set(dgv, aResult.NewRowCount); }

			if (aResult.InvalidateRow)
			{
				mU.VirtualDgvCats[viIndex].RowValidated();
				cMonoProblemWin.DGV_InvalidateRow(dgv, e.RowIndex, mU.VirtualDgvCats[viIndex], RefreshDgvCatWriteRow);
			}
			if (aResult.OtherCatNamesChanged)
			{
				// automatische Namenszuweisung statt TextChanged
				dgv.InvalidateColumn(dgv.Columns["Name"].Index);
			}

			if (aResult.RowChanged)
			{
				DgvVocInvalidateColumn(aResult.CatRefColumnName, mU.VirtualDgvVoc);
				DgvVocInvalidateColumn(aResult.CatNameColumnName, mU.VirtualDgvVoc);
			}
		}

		private void dgvCat_UserDeletingRow(System.Object sender, DataGridViewRowCancelEventArgs e)
		{
			// A null result cancels the deletion. Otherwise dgvVoc refreshes the named column only
			// when a name is actually returned.
			Vok.Core.Editing.uEdit.cDeleteCatRowResult aResult = mU.DeleteCatRow(Array.IndexOf(mdgvCats, sender), e.Row.Index);
			if (aResult == null) {
				e.Cancel = true;
				return;
			}
			if (gV.StrHasContent(aResult.ColumnNameToInvalidate)) {
				DgvVocInvalidateColumn(aResult.ColumnNameToInvalidate, mU.VirtualDgvVoc);
			}
		}

		// ==============================================================================================

		private void dgvVoc_CancelRowEdit(System.Object sender, QuestionEventArgs e)
		{
			mU.DgvVoc_CancelRowEdit(dgvVoc.Rows.Count);
		}

		private void dgvVoc_CellBeginEdit(System.Object sender, DataGridViewCellCancelEventArgs e)
		{
			// The edit is cancelled whenever mU.DgvVoc_CellBeginEdit returns false.
			if (! mU.DgvVoc_CellBeginEdit(dgvVoc.RowCount, e.RowIndex)) {
				e.Cancel = true;
			}
		}

		private void dgvVoc_CellClick(System.Object sender, DataGridViewCellEventArgs e)
		{
			// ist mit einem Klick auf HeaderCell die Spalte 0
			if (e.ColumnIndex < 0) { return; }
			// Only the column Name is passed on, not its index.
			mU.DgvVoc_CellClick(dgvVoc.Columns[e.ColumnIndex].Name);
		}

		private void dgvVoc_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A negative result means nothing is written. Otherwise the returned row is passed to
			// SetColumnValueInEdit together with the cell's current Value.
			int viSelRow = mU.DgvVoc_CellValidated(e.RowIndex);
			if (viSelRow >= 0)  { cVirtualDgvVocWin.SetColumnValueInEdit(mU.VirtualDgvVoc, dgvVoc.Columns[e.ColumnIndex].Name, dgvVoc, dgvVoc.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, mU.VF, viSelRow); }
		}

		private void dgvVoc_CellValueNeeded(System.Object sender, DataGridViewCellValueEventArgs e)
		{
			// The last grid row is the empty extra row, so no value is supplied for it.
			if (e.RowIndex == dgvVoc.RowCount - 1) { return; }
			e.Value = mU.DgvVoc_CellValueNeeded(e.RowIndex, dgvVoc.Columns[e.ColumnIndex].Name);
		}

		private void dgvVoc_CellValuePushed(System.Object sender, DataGridViewCellValueEventArgs e)
		{
			int viSelRow = mU.DgvVoc_CellValuePushed(e.RowIndex);
			// This works like CellValidated but writes e.Value, the value the grid is pushing,
			// rather than reading the cell.
			if (viSelRow >= 0)  { cVirtualDgvVocWin.SetColumnValueInEdit(mU.VirtualDgvVoc, dgvVoc.Columns[e.ColumnIndex].Name, dgvVoc, e.Value, mU.VF, viSelRow); }
		}

		private void dgvVoc_ColumnWidthChanged(System.Object sender, DataGridViewColumnEventArgs e)
		{
			// While mbChangingDgvVocColumnWidth is set, width changes made in code are not
			// reported. Otherwise the widths of all columns are collected and passed on together.
			if (mbChangingDgvVocColumnWidth) { return; }
			mU.DgvVoc_ColumnWidthChanged(cVirtualDgvVocWin.ColWidthSequence(mU.VirtualDgvVoc, dgvVoc));
		}

		private void dgvVoc_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.Cancel = true;
			if (gV.Confirm()) { this.Text = gV.Tx(cUI.NoRes("Fehler in Zeile ~1, Spalte ~2: ~3"), gV.CultStr(e.RowIndex), gV.CultStr(e.ColumnIndex), e.Exception.Message); }
		}

		private void dgvVoc_DoubleClick(System.Object sender, System.EventArgs e)
		{
			try {
				// füllen und edit selektieren
				gF.SecureSetFocus(tabEdit);
				// A double click switches to the entry tab. Any exception is reported rather than
				// thrown.
				tabEdit.SelectedTab = tpgEntry;
			} catch (System.Exception ex) {
				gM.ErrorMsgDev(ex);
			}
		}

		private void dgvVoc_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (dgvVoc.CurrentCell != null) {
				mU.DgvVoc_KeyPress(dgvVoc.Columns[dgvVoc.CurrentCell.ColumnIndex].Name, dgvVoc.CurrentCell.ReadOnly);
			}
		}

		private void dgvVoc_NewRowNeeded(System.Object sender, DataGridViewRowEventArgs e)
		{
			mU.DgvVoc_NewRowNeeded(dgvVoc.Rows.Count);
		}

		private void dgvVoc_RowDirtyStateNeeded(object sender, QuestionEventArgs e)
		{
			if (gV.Confirm()) { e.Response = dgvVoc.IsCurrentCellDirty; }
		}

		private void dgvVoc_RowValidated(System.Object sender, DataGridViewCellEventArgs e)
		{
			// Row validation is acted on only while the table tab is shown. The row is invalidated
			// only when mU reports that it changed.
			if (tabEdit.SelectedTab != tpgTable) { return; }
			if (mU.DgvVoc_RowValidated(dgvVoc.Rows.Count, e.RowIndex, dgvVoc.ContainsFocus, SelectionCountChanged)) {
				cMonoProblemWin.DGV_InvalidateRow(dgvVoc, e.RowIndex, mU.VirtualDgvVoc, RefreshDgvVocWriteRow);
			}
		}

		private void dgvVoc_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			if (! mU.DgvVoc_UserDeletingRow(e.Row.Index)) {
				e.Cancel = true;
			}
			// The count display is refreshed even when the deletion was cancelled.
			RefreshVscNumVocCount();
		}

		// ==============================================================================================

		public void Form_KeyDown(System.Object sender, KeyEventArgs e)
		{
			// Alt+PageUp and Alt+PageDown jump between bookmarks on any tab. Plain PageUp and
			// PageDown move between entries only on the entry tab. Ctrl+Enter adds an entry when
			// Edit_AddEntry is shown, and holding Shift as well makes it an insert. Every other
			// key is left unhandled.
			switch (e.KeyCode) {
				case Keys.PageUp:
					if (gF.AltPressed()) {
						e.Handled = true;
						MoveToPrevBookmark();
						return;
					} else if (TpgEntryIsSelected) {
						e.Handled = true;
						MoveToPrev();
						return;
					}
					break;
				case Keys.PageDown:
					if (gF.AltPressed()) {
						e.Handled = true;
						MoveToNextBookmark();
						return;
					} else if (TpgEntryIsSelected) {
						e.Handled = true;
						MoveToNext();
						return;
					}
					break;

				case Keys.Enter:
					if (TpgEntryIsSelected && mSession != null && mSession.mShow.Edit_AddEntry && gF.ControlPressed())
					{
						e.Handled = true;
						bool viShiftPressed = gF.ShiftPressed();
						AddEntry(false, viShiftPressed);
						return;
					}
					break;
			}


		}

		public void Form_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			if (TpgEntryIsSelected) {
				switch (e.KeyChar) {
					case '\r':
					case '\n':
						// This pairs with the Ctrl+Enter case in Form_KeyDown. Only Ctrl+CR and
						// Ctrl+LF on the entry tab are marked handled.
						if (gF.ControlPressed()) {
							e.Handled = true;  // sonst piept es
						}
						break;
				}
			}
		}

		public void Form_KeyUp(System.Object sender, KeyEventArgs e)
		{
		}

		private void Form_Layout(object sender, LayoutEventArgs e)
		{
			// This returns early when ExitLayout is true or the layout event does not concern this
			// control.
			if (ExitLayout() || !gF.LayoutAffectsControl(e, this)) { return; }

			int ptControlTop = cOS.Pix(0);

			RemoveFocus();

			int pt1 = 0;
			// With the tabs on top, the tab control starts one Pix unit down and the buttons sit
			// in the row above it. Otherwise the buttons sit at the bottom, one cmdChange height
			// above the client height minus ptControlTop.
			if (tabEdit.Alignment == TabAlignment.Top) {
				tabEdit.SetBounds(cOS.Pix(0), cOS.Pix(1), this.ClientRectangle.Width, this.ClientRectangle.Height - cOS.Pix(1));
				pt1 = tabEdit.Top - cOS.Pix(1);
			} else {
				tabEdit.SetBounds(cOS.Pix(0), ptControlTop, this.ClientRectangle.Width, this.ClientRectangle.Height - ptControlTop - cOS.Pix(2));
				pt1 = this.ClientRectangle.Height - ptControlTop - cmdChange.Height;
			}

			// Buttons are placed right to left from the tab control's right edge. Each one is
			// positioned against pt2, but pt2 moves to its left edge only when that button is
			// shown. Hidden buttons therefore take no space. For example, with a right edge of 800
			// and an 80-wide cmdOK, cmdOK is placed at 720, yet pt2 stays at 800 unless the V7
			// skin is active.
			int pt2 = tabEdit.Right;

			gF.SetBoundsLocation(cmdOK, pt2 - cmdOK.Width, pt1);
			if (gM.Skin.V7) pt2 = cmdOK.Left;
			gF.SetBoundsLocation(cmdSettings, pt2 - cmdSettings.Width, pt1);
			if (mSession.mShow.Edit_Settings) pt2 = cmdSettings.Left;

			gF.SetBoundsLocation(cmdChange, pt2 - cmdChange.Width, pt1);
			if (mSession.mShow.Edit_Change) pt2 = cmdChange.Left;

			gF.SetBoundsLocation(cmdFilter, pt2 - cmdFilter.Width, pt1);
			if (mSession.mShow.Edit_Filter) pt2 = cmdFilter.Left;

			gF.SetBoundsLocation(cmdSort, pt2 - cmdSort.Width, pt1);
			if (mSession.mShow.Edit_Sort) pt2 = cmdSort.Left;

			gF.SetBoundsLocation(cmdView, pt2 - cmdView.Width, pt1);
			if (mSession.mShow.Edit_View) pt2 = cmdView.Left;

			// The filter check box sits two Pix units lower than the button row.
			gF.SetBoundsLocation(chkApplyFilter, pt2 - chkApplyFilter.Width, pt1 + cOS.Pix(2));
			if (mSession.mShow.Edit_Filter) pt2 = chkApplyFilter.Left;  // sonst versteckt man es dahinter

			gM.OS.CursorSetDefault();
		}

		private void Form_Load(object sender, System.EventArgs e)
		{
			OptionsSet(true);
		}
		private void OptionsSet(bool vbOnlyChkForLoad)
		{
			// PrepareOptionsSet runs before miChanging is raised. While the counter is above zero,
			// the check-state handlers guarded by miChanging ignore the changes FromVFUserOpt
			// makes.
			mU.PrepareOptionsSet(vbOnlyChkForLoad);

			miChanging = miChanging + 1;

			FromVFUserOpt(mU.ActOpt.mEdit, vbOnlyChkForLoad);

			// When called for loading only, the control is not redrawn. A full options set redraws
			// it.
			if (!vbOnlyChkForLoad)  { CmdShow(); }  // zum Ausprobieren sehr gut (aber langsam)
			mU.InitializeVP();

			miChanging = miChanging - 1;
		}

		private void cmdShow_Click(System.Object sender, System.EventArgs e)
		{
			CmdShow();
		}

		// ==============================================================================================

		private void cmdNext_Click(System.Object sender, System.EventArgs e)
		{
			MoveToNext();
		}

		// ==============================================================================================

		private void cmdPrev_Click(System.Object sender, System.EventArgs e)
		{
			MoveToPrev();
		}

		// ==============================================================================================

		private void cmdSearch_Click(System.Object sender, System.EventArgs e)
		{
			Search(txtSearch.Text);
		}

		// ==============================================================================================

		private void vscNum_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// This ignores changes before initialization, while mbChangingVscNum is set, or when
			// there is no virtual grid or selection. The current position changes only on the
			// entry tab, but the current entry is redrawn on either tab.
			if (! mbInitializeDone || mbChangingVscNum) { return; }
			if (mU.VirtualDgvVoc == null || mU.IsSelectionEmpty) { return; }

			if (TpgEntryIsSelected)  { CurVocPos = mU.ValidRowIndex(vscNum.Value); }
			ShowCurVoc(false, true);
		}

		// ==============================================================================================

		private void txtMISCLines_MouseUp(object sender, MouseEventArgs e)
		{
			gF.TxtEnter(sender, e);
		}

		private void txtMISCLines_TextChanged(object sender, EventArgs e)
		{
			// Text changes count only after initialization and while mbChangingTxtLines is clear.
			// The redraw also depends on mbShowImmediately.
			if (mbInitializeDone && !mbChangingTxtLines) {
				gF.TxtEnter(sender, e);
				if (mSession.mWinOpt.mEditOpt.mbShowImmediately)  { CmdShow(); }
			}
		}

		// ==============================================================================================

		private void PicView_MouseDown(object sender, MouseEventArgs e)
		{
			// Each picture view is identified by its index in mpicView. The Shift state is passed
			// along with the mouse coordinates.
			mU.PicView_MouseDown(Array.IndexOf(mpicView, sender), e.X, e.Y, gF.ShiftPressed());
		}

		private void PicView_MouseMove(System.Object sender, MouseEventArgs e)
		{
			mU.PicView_MouseMove(Array.IndexOf(mpicView, sender), e.X, e.Y);
		}

		private void PicView_Paint(System.Object sender, PaintEventArgs e)
		{
			// The painting Graphics is wrapped in cGraphicsWin before it is passed on.
			mU.PicView_Paint(Array.IndexOf(mpicView, sender), new cGraphicsWin(e.Graphics));
		}

		// ==============================================================================================

		private void VscView_ValueChanged(object sender, System.EventArgs e)
		{
			// Scroll changes are forwarded only after initialization, with the scroll bar's index
			// in mvscView.
			if (mbInitializeDone)  { mU.VscView_ValueChanged(Array.IndexOf(mvscView, sender)); }
		}

		// ==============================================================================================

		private void mmuBookNext_Click(System.Object sender, System.EventArgs e)
		{
			MoveToNextBookmark();
		}
		private void MoveToNextBookmark()
		{
			// An empty grid ends the search. With no current row, the index is negative and
			// Math.Max turns it into 0, so the search starts from the first row.
			if (dgvVoc.RowCount == 0) { return; }

			if (TpgEntryIsSelected)  { RemoveFocus(); }
			CurVocPos = mU.MmuBookNext(Math.Max(DgvVocCurrentRowIndex, 0));
			ShowCurVoc(false, true);
		}

		private void mmuBookPrev_Click(System.Object sender, System.EventArgs e)
		{
			MoveToPrevBookmark();
		}
		private void MoveToPrevBookmark()
		{
			if (dgvVoc.RowCount == 0) { return; }
			if (TpgEntryIsSelected) { RemoveFocus(); }

			// With no current row, the backward search starts from the last grid row.
			int viRow = DgvVocHasCurrentRow ? DgvVocCurrentRowIndex : dgvVoc.RowCount - 1;
			CurVocPos = mU.MmuBookPrev(viRow);
			ShowCurVoc(false, true);
		}
		private void mmuBookClear_Click(System.Object sender, System.EventArgs e)
		{
			SetBooksOfSelectedVocs(false);
		}

		private void mmuBookSet_Click(System.Object sender, System.EventArgs e)
		{
			SetBooksOfSelectedVocs(true);
		}
		private void SetBooksOfSelectedVocs(bool vbValue)
		{
			// Outside the table tab, only mSession.BookVocID is set and it counts as the current
			// row. On the table tab, every selected cell is processed by its row. Invalid rows are
			// skipped, with the error sound played at most once per call. A row with several
			// selected cells is processed once per cell.
			if (! TpgTableIsSelected) {
				mU.SetBookOfVocID(mSession.BookVocID, vbValue, vbIsCurRow: true);
			} else {
				DataGridViewSelectedCellCollection cells = dgvVoc.SelectedCells;
				if (cells == null || cells.Count <= 0) return;

				bool once = false;
				int viCurrentRow = dgvVoc.CurrentCell.RowIndex;
				foreach (DataGridViewCell cell in cells)
				{
					int viRow = cell.RowIndex;
					if (!mU.IsValidRowIndex(viRow)) {
						if (!once)  { gM.AudioVideo.PlayErrorSound(mSession); }
						once = true;
						continue;
					}
					int viVocID = mU.VocIdOfRowIndex(viRow);

					// The UserBook cell is redrawn only when SetBookOfVocID returns true and the
					// grid has a UserBook column.
					if (mU.SetBookOfVocID(viVocID, vbValue, viRow == viCurrentRow)) {
						if (viRow >= 0 && dgvVoc.Columns[cVFField.GridColumnNameInternal(gM.nFT.UserBook)] != null) {
							cMonoProblemWin.DGV_InvalidateCell(dgvVoc, dgvVoc.Rows[viRow].Cells[cVFField.GridColumnNameInternal(gM.nFT.UserBook)], vbValue);
						}
					}
				}
			}

		}

		// ==============================================================================================

		#region Selection

		private void mmuEditAddEntry_Click(System.Object sender, System.EventArgs e)
		{
			// The menu commands for adding, inserting and adding a gap work only while the entry
			// tab is selected.
			if (TpgEntryIsSelected) { AddEntry(); }
		}
		private void mmuEditInsertEntry_Click(System.Object sender, System.EventArgs e)
		{
			if (TpgEntryIsSelected) { AddEntry(false, true); }
		}

		private void mmuEditAddGap_Click(System.Object sender, System.EventArgs e)
		{
			if (TpgEntryIsSelected) {
				AddGap();
			}
		}

		#endregion

	}

}
