/*
 * Static helpers for Windows Forms controls. They set selections on combo boxes, list boxes, list
 * views, tabs and scroll bars while keeping indices in range, and move the DataGridView current
 * cell among data rows in a visible column. They also build repeated controls at runtime by
 * copying properties from model controls. A checked list box's checked items are carried in a
 * CRLF-delimited string: StrOfLst builds it and SetLst(CheckedListBox, string) reads it. Menu
 * helpers hide stray separators and empty submenus, and the RichTextBox helpers replace, trim and
 * collapse text through the bounded RtfReplace.
 */
using Vok.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Vok.GUI.Win{
  internal static class gF {
  //\========================================
  //\===== These handle null values and can be used as delegates.
  internal static string StrOfLstItem(object vobjSelectedItem) {
    if (vobjSelectedItem != null)
      return vobjSelectedItem.ToString();
    else
      return "";
  }
  internal static string StrOfCboItem(object vobjSelectedItem) {
    if (vobjSelectedItem != null)
      return vobjSelectedItem.ToString();
    else
      return "";
  }
  /// <summary>
  /// Control.ModifierKeys gives the keyboard state when the call runs, not the state stored with an
  /// earlier key or mouse event; AltPressed and ControlPressed work the same way.
  /// </summary>
  internal static bool ShiftPressed() {
    return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
  }
  internal static bool AltPressed() {
    return (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
  }
  internal static bool ControlPressed() {
    return (Control.ModifierKeys & Keys.Control) == Keys.Control;
  }

  /// <summary>
  /// The summary text is split into items by cUI.ArrayOfItemList, and the list is cleared and
  /// refilled before any selection is applied.
  /// </summary>
  internal static void CboFill(ComboBox cbo, string vsTextSum, int viListInd = -1) {
    string[] aItems;
    aItems = cUI.ArrayOfItemList(vsTextSum);
    cbo.Items.Clear();
    cbo.Items.AddRange(aItems);
    // Any index of -1 or more goes to SetCbo, which bounds it; the default -1 clears the
    // selection, while -2 or lower skips the SetCbo call entirely.
    if (viListInd >= -1) SetCbo(cbo, viListInd);
  }
  internal static void CboFill(ComboBox cbo, string[] vsItems, int vjListInd) {
    //\__________ v4 20130322;
    cbo.Items.Clear();
    cbo.Items.AddRange(vsItems);
    if (vjListInd >= -1) SetCbo(cbo, vjListInd);
  }
  internal static void CboFill(ComboBox cbo, object[] vobjItems, int vjListInd = -1) {
    cbo.Items.Clear();
    cbo.Items.AddRange(vobjItems);
    if (vjListInd >= -1) SetCbo(cbo, vjListInd);
  }

  //===========
  internal static int DgvValidColIndex(DataGridView dgv, int viSuggestedColIndex = -1) {
    //\_____ v6.1.7.21047;
    if (viSuggestedColIndex >= 0 && viSuggestedColIndex < dgv.Columns.Count && dgv.Columns[viSuggestedColIndex].Visible)
      return viSuggestedColIndex;
    //
    int jDisplayIndex = int.MaxValue;
    // Fallback: scans every column and keeps the visible one with the smallest DisplayIndex, i.e.
    // the leftmost on screen, whatever its position in Columns. Example: column 0 hidden, column 1
    // visible with DisplayIndex 2, column 2 visible with DisplayIndex 1 gives 2; with no visible
    // column the result stays -1.
    int jVisibleDisplayedColumn = -1;
    for (int vjColumn = 0; vjColumn < dgv.Columns.Count; ++vjColumn) {
      if (dgv.Columns[vjColumn].Visible) {
        // The jVisibleDisplayedColumn < 0 test makes the first visible column found the starting
        // candidate before DisplayIndex values are compared.
        if (jVisibleDisplayedColumn < 0 || dgv.Columns[vjColumn].DisplayIndex < jDisplayIndex) {
          jVisibleDisplayedColumn = vjColumn;
          jDisplayIndex = dgv.Columns[vjColumn].DisplayIndex;
        }
      }
    }
    return jVisibleDisplayedColumn;
  }
  /// <summary>
  /// Each DgvColumnSet overload writes only the properties in its parameter list and leaves the
  /// rest of the column as it was.
  /// </summary>
  internal static void DgvColumnSet(DataGridViewColumn vdgvcol, int viWidth, DataGridViewContentAlignment veAlignment) {
    vdgvcol.Width = viWidth;
    vdgvcol.DefaultCellStyle.Alignment = veAlignment;
  }
  internal static void DgvColumnSet(DataGridViewColumn vdgvcol, int viWidth, DataGridViewContentAlignment veAlignment, bool vbVisible) {
    vdgvcol.Width = viWidth;
    vdgvcol.DefaultCellStyle.Alignment = veAlignment;
    vdgvcol.Visible = vbVisible;
  }
  internal static void DgvColumnSet(DataGridViewColumn vdgvcol, string vsHeaderText, bool vbReadOnly, bool vbVisible, DataGridViewColumnSortMode veSortMode) {
    vdgvcol.HeaderText = vsHeaderText;
    vdgvcol.ReadOnly = vbReadOnly;
    vdgvcol.Visible = vbVisible;
    vdgvcol.SortMode = veSortMode;
  }
  internal static void DgvColumnSet(DataGridViewColumn vdgvcol, string vsHeaderText, bool vbReadOnly, bool vbVisible, int viWidth, DataGridViewColumnSortMode veSortMode) {
    vdgvcol.HeaderText = vsHeaderText;
    vdgvcol.ReadOnly = vbReadOnly;
    vdgvcol.Visible = vbVisible;
    vdgvcol.Width = viWidth;
    vdgvcol.SortMode = veSortMode;
  }
  /// <summary>
  /// Cell and header cell get the same alignment so the header text lines up with the column's
  /// values.
  /// </summary>
  internal static void DgvColumnSet(DataGridViewColumn vdgvcol, string vsHeaderText, bool vbReadOnly, bool vbVisible, int viWidth, DataGridViewContentAlignment veAlignment, DataGridViewColumnSortMode veSortMode) {
    vdgvcol.HeaderText = vsHeaderText;
    vdgvcol.ReadOnly = vbReadOnly;
    vdgvcol.Visible = vbVisible;
    vdgvcol.Width = viWidth;
    vdgvcol.SortMode = veSortMode;
    vdgvcol.DefaultCellStyle.Alignment = veAlignment;
    vdgvcol.HeaderCell.Style.Alignment = veAlignment;
  }
  /// <summary>
  /// The given style object is assigned as the column's DefaultCellStyle, replacing alignment and
  /// any other style set on the column before.
  /// </summary>
  internal static void DgvColumnSet(DataGridViewColumn vdgvcol, string vsHeaderText, bool vbReadOnly, bool vbVisible, int viWidth, DataGridViewCellStyle vDefaultCellStyle, DataGridViewColumnSortMode veSortMode) {
    vdgvcol.HeaderText = vsHeaderText;
    vdgvcol.ReadOnly = vbReadOnly;
    vdgvcol.Visible = vbVisible;
    vdgvcol.Width = viWidth;
    vdgvcol.DefaultCellStyle = vDefaultCellStyle;
    vdgvcol.SortMode = veSortMode;
  }
  //===========
  internal static int DgvMove_UNUSED(DataGridView dgv, int viSteps, bool vbPreventOverflow = true) {
    // for the case that the  DataGridView has a Column that is a button;
    // also for all other cases valid (e.g. position in numeric
    // or text column)
    int jRowCountLast = dgv.Rows.Count;
    // jRowCountLast is the number of data rows: with AllowUserToAddRows the grid keeps a trailing
    // new-row placeholder, which navigation must not land on.
    if (dgv.AllowUserToAddRows) jRowCountLast--;
    // -1 means no move: there are no data rows, or no current cell to take the column from.
    if (jRowCountLast == 0 || dgv.CurrentCell == null)
      return -1;
    var jMoveTo = dgv.CurrentCell.RowIndex + viSteps;
    int jMovedTo = gV.MinMaxInt(jMoveTo, 0, jRowCountLast - 1);
    // Example: five data rows, current row 3, viSteps 4 gives jMoveTo 7 and jMovedTo 4; with
    // vbPreventOverflow the cell moves to row 4, without it nothing moves and -1 is returned.
    if (vbPreventOverflow || jMoveTo == jMovedTo) {
      dgv.CurrentCell = dgv.Rows[jMovedTo].Cells[dgv.CurrentCell.ColumnIndex];
      return dgv.CurrentCell.RowIndex;
    }
    return -1;
  }
  /// <summary>
  /// Sets the current cell to an absolute row and column: the row goes through gV.MinMaxInt to the
  /// range 0 to last data row, and the column through DgvValidColIndex, which swaps a hidden or
  /// out-of-range column for the leftmost visible one.
  /// </summary>
  internal static int DgvSet(DataGridView dgv, int viNewRowIndex, int viNewColIndex, bool vbPreventOverflow = true) {
    //  based on DgvMove
    int jRowCountLast = dgv.Rows.Count;
    if (dgv.AllowUserToAddRows) jRowCountLast--;
    if (jRowCountLast == 0)
      return -1;
    int jMovedTo = gV.MinMaxInt(viNewRowIndex, 0, jRowCountLast - 1);
    int jValidColumn = DgvValidColIndex(dgv, viNewColIndex);
    if (jValidColumn < 0)
      return -1;
    // && binds tighter than ||, so without vbPreventOverflow the move happens only if neither row
    // nor column was adjusted. Example: with 5 data rows, row 9 becomes 4, so the call returns -1
    // and leaves the current cell.
    if (vbPreventOverflow || viNewRowIndex == jMovedTo && viNewColIndex == jValidColumn) {
      dgv.CurrentCell = dgv.Rows[jMovedTo].Cells[jValidColumn];
      return dgv.CurrentCell.RowIndex;
    }
    return -1;
  }
  internal static int DgvMoveFirst_UNUSED(DataGridView dgv) {
    // for the case that the  DataGridView has a Column that is a button;
    // also for all other cases valid (e.g. position in numeric
    // or text column)
    int jRowCountLast = dgv.Rows.Count;
    if (dgv.AllowUserToAddRows) jRowCountLast--;
    // A current cell keeps its column; without one, the leftmost visible column from
    // DgvValidColIndex is used, and -1 comes back when there are no data rows or no visible
    // column.
    if (dgv.CurrentCell != null) {
      // Current cell must be already in a visible and displayed column,
      // no need to use DgvValidColIndex
      dgv.CurrentCell = dgv.Rows[0].Cells[dgv.CurrentCell.ColumnIndex];
      return dgv.CurrentCell.RowIndex;
    } else {
      if (jRowCountLast <= 0) return -1;
      int jValidColumn = DgvValidColIndex(dgv);
      if (jValidColumn >= 0) {
        dgv.CurrentCell = dgv.Rows[0].Cells[jValidColumn];
        return dgv.CurrentCell.RowIndex;
      }
      return -1;
    }
  }
  internal static int DgvMoveLast(DataGridView dgv) {
    // for the case that the  DataGridView has a Column that is a button;
    // also for all other cases valid (e.g. position in numeric)
    int jRowCountLast = dgv.Rows.Count;
    if (dgv.AllowUserToAddRows) jRowCountLast--;
    // Row jRowCountLast - 1 is the last data row, above the placeholder row when the user may add
    // rows.
    if (dgv.CurrentCell != null && jRowCountLast > 0) {
      // Current cell must be already in a visible and displayed column,
      // no need to use DgvValidColIndex
      dgv.CurrentCell = dgv.Rows[jRowCountLast - 1].Cells[dgv.CurrentCell.ColumnIndex];
      return dgv.CurrentCell.RowIndex;
    } else {
      if (jRowCountLast <= 0) return -1;
      int jValidColumn = DgvValidColIndex(dgv);
      if (jValidColumn >= 0) {
        dgv.CurrentCell = dgv.Rows[jRowCountLast - 1].Cells[jValidColumn];
        return dgv.CurrentCell.RowIndex;
      }
      return -1;
    }
  }
  internal static int DgvMoveNext(DataGridView dgv, bool vbMoveFirstIfNoCurrentCell = true, bool vbDontMoveIfAtEnd = true) {
    // for the case that the  DataGridView has a Column that is a button;
    // also for all other cases valid (e.g. position in numeric
    // or text column)
    int jRowCountLast = dgv.Rows.Count;
    if (dgv.AllowUserToAddRows) jRowCountLast--;
    // With no current cell, the call starts at row 0 when vbMoveFirstIfNoCurrentCell allows it and
    // a data row and visible column exist; otherwise the result is -1.
    if (dgv.CurrentCell == null) {
      if (vbMoveFirstIfNoCurrentCell && jRowCountLast > 0) {
        int jValidColumn = DgvValidColIndex(dgv);
        if (jValidColumn >= 0) {
          dgv.CurrentCell = dgv.Rows[0].Cells[jValidColumn];
          return dgv.CurrentCell.RowIndex;
        }
        return -1;
      } else
        return -1;
    } else {
      // On the last data row the current cell stays put; the return is that row index when
      // vbDontMoveIfAtEnd is true and -1 otherwise.
      if (dgv.CurrentCell.RowIndex + 1 < jRowCountLast) {
        // Current cell must be already in a visible and displayed column,
        // no need to use DgvValidColIndex
        dgv.CurrentCell = dgv.Rows[dgv.CurrentCell.RowIndex + 1].Cells[dgv.CurrentCell.ColumnIndex];
        return dgv.CurrentCell.RowIndex;
      } else {
        if (vbDontMoveIfAtEnd)
          return dgv.CurrentCell.RowIndex;
        else
          return -1;
      }
    }
  }
  internal static int DgvMovePrev(DataGridView dgv, bool vbMoveLastIfNoCurrentCell = true, bool vbDontMoveIfAtBeginning = true) {
    // for the case that the  DataGridView has a Column that is a button;
    // also for all other cases valid (e.g. position in numeric
    // or text column)
    int jRowCountLast = dgv.Rows.Count;
    if (dgv.AllowUserToAddRows) jRowCountLast--;
    // Mirror of DgvMoveNext: with no current cell it starts at the last data row, using the
    // leftmost visible column.
    if (dgv.CurrentCell == null) {
      if (vbMoveLastIfNoCurrentCell && jRowCountLast > 0) {
        int jValidColumn = DgvValidColIndex(dgv);
        if (jValidColumn >= 0) {
          dgv.CurrentCell = dgv.Rows[jRowCountLast - 1].Cells[jValidColumn];
          return dgv.CurrentCell.RowIndex;
        }
        return -1;
      } else
        return -1;
    } else {
      // At row 0 the cell stays put; vbDontMoveIfAtBeginning decides whether the return is 0 or
      // -1.
      if (dgv.CurrentCell.RowIndex > 0) {
        // Current cell must be already in a visible and displayed column,
        // no need to use DgvValidColIndex
        dgv.CurrentCell = dgv.Rows[dgv.CurrentCell.RowIndex - 1].Cells[dgv.CurrentCell.ColumnIndex];
        return dgv.CurrentCell.RowIndex;
      } else {
        if (vbDontMoveIfAtBeginning)
          return dgv.CurrentCell.RowIndex;
        else
          return -1;
      }
    }
  }
  /// <summary>
  /// Both Visible and Enabled must be true; Visible reads false while any parent is hidden, so a
  /// control on a hidden container never counts.
  /// </summary>
  internal static bool IsClickable(Control cmd) {
    return cmd.Visible && cmd.Enabled;
  }

  /// <summary>
  /// Only the location changes: the offsets are half the free space in the form's client area, and
  /// they go negative when the panel is larger than that area.
  /// </summary>
  internal static void PanelPosCenter(Form frm, Panel pan) {
    SetBoundsLocation(pan, gV.HalfFloor(frm.ClientRectangle.Width - pan.Width), 
      gV.HalfFloor(frm.ClientRectangle.Height - pan.Height));
  }

  /// <summary>
  /// Focus is only tried on visible and enabled controls, and any exception is handed to
  /// gM.ErrorMsgDev instead of reaching the caller.
  /// </summary>
  internal static void SecureSetFocus(Control vctrControl) {
    try {
      if (vctrControl.Visible && vctrControl.Enabled) vctrControl.Focus();
    } catch (Exception Exc) { gM.ErrorMsgDev(Exc); }
  }
  /// <summary>
  /// Example: with three items, 10 selects index 2 and -5 clears the selection to -1; an empty list
  /// allows only -1.
  /// </summary>
  internal static void SetCbo(ComboBox cbo, int viInd) {
    cbo.SelectedIndex = gV.MinMaxInt(viInd, -1, cbo.Items.Count - 1);
  }
  internal static bool SetCbo(ComboBox cbo, string vsSelectedItem, bool vbCaseSensitive = true) {
    //    Useful for non-local strings. Example: we have a list of
    //    rows, each being a record, where one column is the type of record.
    //    Then we can use SetCbo(cbo_type, dgv.CurrentRow.Cells[IDX_typ].Value.ToString(), true)
    if (cbo.Items.Count <= 0) return false;
    // Returns false with the selection untouched on an empty list or null text; otherwise the
    // selection is always written, so unmatched text clears it (index -1) and returns false.
    if (vsSelectedItem == null) return false;
    int jIndex = CboIndexOf(cbo, vsSelectedItem, vbCaseSensitive);
    cbo.SelectedIndex = jIndex;
    return jIndex >= 0;
  }
  /// <summary>
  /// Compares each item's ToString with the text, upper-casing both sides with the current culture
  /// in case-insensitive mode. The first match wins, so duplicate items resolve to the lowest
  /// index; no match gives -1.
  /// </summary>
  internal static int CboIndexOf(ComboBox cbo, string vsItem, bool vbCaseSensitive = true) {
    // compare with C# statement in http://stackoverflow.com/questions/1078408/why-doesnt-the-comboboxs-findstringexact-case-sensitive
    if (!vbCaseSensitive) vsItem = vsItem.ToUpper();
    if (vbCaseSensitive)
      for (int jIndex = 0; jIndex < cbo.Items.Count; jIndex++) {
        if (cbo.Items[jIndex].ToString() == vsItem) { return jIndex; }
      }
    else
      for (int jIndex = 0; jIndex < cbo.Items.Count; jIndex++) {
        if (cbo.Items[jIndex].ToString().ToUpper() == vsItem) { return jIndex; }
      }
    return -1;
  }
  /// <summary>
  /// Same search as CboIndexOf, over a ListBox; SetLst(ListBox, string) relies on it.
  /// </summary>
  internal static int LstIndexOf(ListBox lst, string vsItem, bool vbCaseSensitive = true) {
    // compare with C# statement in http://stackoverflow.com/questions/1078408/why-doesnt-the-comboboxs-findstringexact-case-sensitive
    if (!vbCaseSensitive) vsItem = vsItem.ToUpper();
    if (vbCaseSensitive)
      for (int jIndex = 0; jIndex < lst.Items.Count; jIndex++) {
        if (lst.Items[jIndex].ToString() == vsItem) { return jIndex; }
      }
    else
      for (int jIndex = 0; jIndex < lst.Items.Count; jIndex++) {
        if (lst.Items[jIndex].ToString().ToUpper() == vsItem) { return jIndex; }
      }
    return -1;
  }
  /// <summary>
  /// A scroll bar's Value may be set up to Maximum, but the user can only scroll to Maximum -
  /// LargeChange + 1, and that reachable limit is the upper bound here. Example: Minimum 0, Maximum
  /// 109, LargeChange 10 bounds the value to 0..100.
  /// </summary>
  internal static void SetHsc(HScrollBar hsb, int viValue) {
    hsb.Value = gV.MinMaxInt(viValue, hsb.Minimum, hsb.Maximum - hsb.LargeChange + 1);
  }
  /// <summary>
  /// Vertical counterpart of SetHsc, with the same reachable upper bound.
  /// </summary>
  internal static void SetVsc(VScrollBar vsb, int viValue) {
    vsb.Value = gV.MinMaxInt(viValue, vsb.Minimum, vsb.Maximum - vsb.LargeChange + 1);
  }
  /// <summary>
  /// -1 clears the selection, and an index past the end selects the last item.
  /// </summary>
  internal static void SetLst(ListBox lst, int vjInd) {
    lst.SelectedIndex = gV.MinMaxInt(vjInd, -1, lst.Items.Count - 1); // jNewIndex
  }
  internal static void SetLvw(System.Windows.Forms.ListView lvw, int vjInd) {
    // Also use if just have one item, because somehow item 1, which is to be
    // deselected, may be selected when program begins.
    int jNewIndex = gV.MinMaxInt(vjInd, -1, lvw.Items.Count - 1);
    // Selected is written only on items whose state differs, leaving exactly the target item
    // selected (none for -1).
    for (int jItem = 0; jItem < lvw.Items.Count; jItem++) {
      bool bDesired = jItem == jNewIndex;
      if (lvw.Items[jItem].Selected != bDesired) lvw.Items[jItem].Selected = bDesired;
    }
  }
  /// <summary>
  /// Fits the control inside the rectangle with the aspect ratio viWide:viHigh and centers it along
  /// the axis that has room to spare; a zero dimension makes the control fill the whole rectangle.
  /// </summary>
  internal static void SetPosition(Control vctrControl, Rectangle vrecControlBounds, int viWide, int viHigh) {
    if (viWide == 0 || viHigh == 0) {
      vctrControl.Bounds = vrecControlBounds;
      return;
    }
    int jLeft = vrecControlBounds.Left;
    int jTop = vrecControlBounds.Top;
    int jContainerWidth = vrecControlBounds.Width;
    int jContainerHeight = vrecControlBounds.Height;
    // Both ratios are height over width; the larger container ratio means the container is
    // relatively taller than the image.
    float fRatioControl = (float)(jContainerHeight) / (float)(jContainerWidth); // H:B
    float fRatioImage = (float)viHigh / (float)viWide; // H : B of image
    // When both ratios are equal, the second branch runs and the control fills the rectangle.
    if (fRatioControl > fRatioImage) {
      // Breite ist begrenzend.
      // Beachte: Bei Rundungsfehler nutzt das Bild den Container nicht ganz aus.
      int jHighDesired = gV.DivRound(jContainerWidth * viHigh, viWide);

      // Example: a rectangle 200 wide and 100 high with a 400x100 image gives ratios 0.5 and 0.25,
      // so width limits: the height is 200*100/400 = 50 and the top moves down by half of 100 -
      // 50, i.e. 25.
      vctrControl.SetBounds(jLeft, jTop + gV.HalfFloor(jContainerHeight - jHighDesired), jContainerWidth, jHighDesired);
    } else {
      // Höhe ist begrenzend
      int jWideDesired = gV.DivRound(jContainerHeight * viWide, viHigh);
      // Here height limits: the width scales to jContainerHeight * viWide / viHigh, and the left
      // edge moves right by half the unused width.
      vctrControl.SetBounds(jLeft + gV.HalfFloor(jContainerWidth - jWideDesired), jTop, jWideDesired, jContainerHeight);
    }
  }

  /// <summary>
  /// SelectionStart is written before SelectionLength, and each only when it differs from the
  /// current value.
  /// </summary>
  internal static void SetSelection(RichTextBox rtf, int viSelectionStart, int viSelectionLength) {
    //  http://www.codeproject.com/Questions/22786/Application-very-slow-after-SelectionStart-is-set
    if (rtf.SelectionStart != viSelectionStart) rtf.SelectionStart = viSelectionStart;
    if (rtf.SelectionLength != viSelectionLength) rtf.SelectionLength = viSelectionLength;
  }
  /// <summary>
  /// An out-of-range index is ignored and the current tab stays selected.
  /// </summary>
  internal static void SetTab(TabControl tabb, int viNewTab) {
    if (viNewTab >= 0 && viNewTab < tabb.TabPages.Count)
      tabb.SelectedIndex = viNewTab;
  }
  /// <summary>
  /// A page that does not belong to this TabControl is ignored.
  /// </summary>
  internal static void SetTab(TabControl tabb, TabPage tpg) {
    if (tabb.TabPages.Contains(tpg)) tabb.SelectedTab = tpg;
  }
  /// <summary>
  /// Has the event-handler shape so it can be attached to a TextBox Enter event, and selects the
  /// whole text. A sender that is not a TextBox makes the cast throw, which ends the call quietly;
  /// errors while selecting are also swallowed.
  /// </summary>
  internal static void TxtEnter(Object sender, EventArgs e = null) {
    TextBox txt;
    try {
      txt = (TextBox)sender;
    } catch { return; }
    try {
      txt.SelectionStart = 0;
      txt.SelectionLength = txt.Text.Length;
    } catch { }
  }
  /// <summary>
  /// Passing true makes validation follow the container's AutoValidate setting; any exception from
  /// a validation handler is discarded.
  /// </summary>
  internal static void ValidateControls(ContainerControl frm) {
    try { frm.Validate(true); } catch { }
  }
  /// <summary>
  /// Changes LargeChange while moving Maximum along, so the highest reachable value, Maximum -
  /// LargeChange + 1, stays where it was. Example: Maximum 109 with LargeChange 10 reaches 100; a
  /// new LargeChange of 20 sets Maximum to 119, which still reaches 100.
  /// </summary>
  internal static void ScrollBarLarge(ScrollBar xsb, int viLargeChange) {
    // The cap int.MaxValue - viLargeChange - 1 keeps Difference + viLargeChange - 1 from
    // overflowing int.
    int Difference = Math.Min(
        xsb.Maximum - xsb.LargeChange + 1, int.MaxValue - viLargeChange - 1);
    // The scroll bar is written only when Maximum or LargeChange would actually change.
    if (xsb.Maximum != Difference + viLargeChange - 1
      || xsb.LargeChange != viLargeChange) {
      xsb.Minimum = xsb.Minimum;
      xsb.Maximum = Difference + viLargeChange - 1;
      xsb.LargeChange = viLargeChange;
    }
  }
  /// <summary>
  /// viMaximum is the highest value the user should reach; adding LargeChange - 1 turns it into the
  /// control's Maximum. Example: 0, 100, 10 sets Maximum to 109, so scrolling stops at 100.
  /// </summary>
  internal static void ScrollBarMinMaxLarge(ScrollBar xsb,
    int viMinimum, int viMaximum, int viLargeChange) {
    // Capping first keeps the later addition from overflowing, and a maximum below the minimum is
    // raised to it, so the range never inverts.
    viMaximum = Math.Min(viMaximum, int.MaxValue - viLargeChange - 1);
    viMaximum = Math.Max(viMaximum, viMinimum);
    // All three properties are written only when one of them differs, with Minimum first.
    if (xsb.Minimum != viMinimum
      || xsb.Maximum != viMaximum + viLargeChange - 1
      || xsb.LargeChange != viLargeChange) {
      xsb.Minimum = viMinimum;
      xsb.Maximum = viMaximum + viLargeChange - 1;
      xsb.LargeChange = viLargeChange;
    }
  }
  internal static void LstMoveItemUp(cSession vSession, ListBox lst) {
    int jIdx = lst.SelectedIndex;
    // With no selection a message is shown; the top item cannot move up and gets the error sound
    // instead.
    if (jIdx < 0) {
      vSession.mUI.MsgBoxWithProgramTitle(vSession.mUI.Res(5852,
        "Bitte markieren Sie zuerst einen Eintrag in der Liste!"));
      return;
    }
    if (jIdx < 1) { gM.AudioVideo.PlayErrorSound(vSession); return; };
    // The move is a remove followed by an insert one place higher; the selection is then set again
    // so it follows the moved item.
    object oTmp = lst.Items[jIdx];
    lst.Items.RemoveAt(jIdx);
    lst.Items.Insert(jIdx - 1, oTmp);
    lst.SelectedIndex = jIdx - 1;
  }
  /// <summary>
  /// The check state is read before removal and restored at the new index, because Items.Insert
  /// adds the item unchecked.
  /// </summary>
  internal static void LstMoveItemUp(cSession vSession, CheckedListBox lst) {
    int jIdx = lst.SelectedIndex;
    if (jIdx < 0) {
      vSession.mUI.MsgBoxWithProgramTitle(vSession.mUI.Res(5853,
        "Bitte markieren Sie zuerst einen Eintrag in der Liste!"));
      return;
    }
    if (jIdx < 1) { gM.AudioVideo.PlayErrorSound(vSession); return; };
    object o = lst.SelectedItem;
    bool b = lst.GetItemChecked(jIdx);
    lst.Items.RemoveAt(jIdx);
    lst.Items.Insert(jIdx - 1, o);
    lst.SetItemChecked(jIdx - 1, b);
    lst.SelectedIndex = jIdx - 1;
  }
  internal static void LstMoveItemDown(cSession vSession, ListBox lst) {
    int jIdx = lst.SelectedIndex;
    if (jIdx < 0) {
      vSession.mUI.MsgBoxWithProgramTitle(vSession.mUI.Res(5854,
        "Bitte markieren Sie zuerst einen Eintrag in der Liste!"));
      return;
    }
    // The last item cannot move down; jIdx + 1 >= Count catches it, including a selection on a
    // single-item list.
    if (jIdx + 1 >= lst.Items.Count) {
      gM.AudioVideo.PlayErrorSound(vSession);
      return;
    }
    object oTmp = lst.SelectedItem;
    lst.Items.RemoveAt(jIdx);
    lst.Items.Insert(jIdx + 1, oTmp);
    lst.SelectedIndex = jIdx + 1;
  }
  internal static void LstMoveItemDown(cSession vSession, CheckedListBox lst) {
    int jIdx = lst.SelectedIndex;
    if (jIdx < 0) {
      vSession.mUI.MsgBoxWithProgramTitle(vSession.mUI.Res(5855,
        "Bitte markieren Sie zuerst einen Eintrag in der Liste!"));
      return;
    }
    if (jIdx + 1 >= lst.Items.Count) {
      gM.AudioVideo.PlayErrorSound(vSession);
      return;
    }
    object o = lst.Items[jIdx];
    bool b = lst.GetItemChecked(jIdx);
    lst.Items.RemoveAt(jIdx);
    lst.Items.Insert(jIdx + 1, o);
    // Selection is set before the saved check state is put back on the item at its new index.
    lst.SelectedIndex = jIdx + 1;
    lst.SetItemChecked(jIdx + 1, b);
  }
  /// <summary>
  /// Counts by asking each index for its check state; an empty list gives 0.
  /// </summary>
  internal static int LstCheckedCount(CheckedListBox lst) {
    if (lst.Items.Count > 0) {
      int jChecked = 0;
      for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
        if (lst.GetItemChecked(jItem)) jChecked++;
      }
      return jChecked;
    } else
      return 0;
  }
  internal static string[] LstCheckedArray(CheckedListBox lst) {
    // ignore unchecked, keep checked in original order
    if (LstCheckedCount(lst) == 0) return null;
    //
    //ignoriert abgewählte, hält alle markierten in ursprünglicher Folge
    List<string> aChecked = new List<string>(LstCheckedCount(lst));
    // Returns null, not an empty array, when nothing is checked; otherwise the checked items' text
    // in list order, with the list sized by a second count.
    for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
      if (lst.GetItemChecked(jItem)) aChecked.Add(lst.Items[jItem].ToString());
    }
    return aChecked.ToArray();
  }
  /// <summary>
  /// One flag per item in list order, or null for an empty list.
  /// </summary>
  internal static bool[] LstCheckedBoolArray(CheckedListBox lst) {
    int nItems = lst.Items.Count;
    if (nItems == 0) return null;
    //
    bool[] booChecked = new bool[nItems];
    for (int jItem = 0; jItem < nItems; jItem++) {
      booChecked[jItem] = lst.GetItemChecked(jItem);
    }
    return booChecked;
  }
  /// <summary>
  /// For the ItemCheck event, which fires before the item's state changes: the item named in the
  /// event args counts by NewValue, every other item by its current state. Example: two of five
  /// items checked and the event unchecking one of them gives 1. Null args give the plain count.
  /// </summary>
  internal static int LstCheckedCount(CheckedListBox lst, ItemCheckEventArgs vLstItemCheckArgs) {
    if (lst.Items.Count == 0) return 0;
    int jChecked = 0;
    for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
      if (vLstItemCheckArgs != null && jItem == vLstItemCheckArgs.Index) {
        if (vLstItemCheckArgs.NewValue == CheckState.Checked) jChecked++;
      } else {
        if (lst.GetItemChecked(jItem)) jChecked++;
      }
    }
    return jChecked;
  }
  /// <summary>
  /// Same count, with the changing item given by index and new value; the default -1 matches no
  /// item, so it returns the plain count.
  /// </summary>
  internal static int LstCheckedCount(CheckedListBox lst, int vjItemChanging = -1, bool vbItemNewValueChecked = false) {
    if (lst.Items.Count == 0) return 0;
    int jChecked = 0;
    for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
      if (jItem == vjItemChanging) {
        if (vbItemNewValueChecked) jChecked++;
      } else {
        if (lst.GetItemChecked(jItem)) jChecked++;
      }
    }
    return jChecked;
  }
  //
  internal static void LstFromStringArray(ListBox vlst, string[] vsItems, bool vbClearFirst = false) {
    //\____ Not using Trl
    if (vbClearFirst) vlst.Items.Clear();
    // Items are appended after the existing ones unless vbClearFirst empties the list first.
    vlst.Items.AddRange(vsItems);
  }
  /// <summary>
  /// Every item gets the same check state between SuspendLayout and ResumeLayout; an empty list
  /// returns before suspending.
  /// </summary>
  internal static void LstCheck(CheckedListBox lst, bool vbChecked) {
    if (lst.Items.Count == 0) return;
    lst.SuspendLayout();
    for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
      lst.SetItemChecked(jItem, vbChecked);
    }
    lst.ResumeLayout();
  }
  /// <summary>
  /// Items.IndexOf compares items with Equals, so a string item must match exactly, case included;
  /// with no match nothing changes and false is returned.
  /// </summary>
  internal static bool LstCheckedSetItemChecked(CheckedListBox lst, string vsItemText, bool vbValue) {
    int jItem = lst.Items.IndexOf(vsItemText);
    if (jItem >= 0 && jItem < lst.Items.Count) {
      lst.SetItemChecked(jItem, vbValue);
      return true;
    }
    return false;
  }
  /// <summary>
  /// Returns null for an empty list, else each item's ToString in list order.
  /// </summary>
  internal static string[] LstToStringArray(ListBox vlst) {
    if (vlst.Items.Count <= 0) return null;
    //
    string[] a = new string[vlst.Items.Count];
    for (int i = 0; i < vlst.Items.Count; i++)
      a[i] = vlst.Items[i].ToString();
    return a;
  }
  /// <summary>
  /// Reports a close as the user's only when CloseReason is UserClosing and no open form is both
  /// modal and hidden; it also returns false when gV.Confirm(false) is true.
  /// </summary>
  internal static bool UserIsClosing(FormClosingEventArgs e) {
    gV.Confirm(false);
    if (gV.Confirm(false)) return false;
    // Mono reports UserClosing also when a modal form that the code has hidden ends its dialog
    // (Windows: None); such a form is still modal but no longer visible.
    foreach (Form f in Application.OpenForms) if (f.Modal && !f.Visible) return false;
    //
    return e.CloseReason == CloseReason.UserClosing;
  }
  /// <summary>
  /// Answers true whenever it cannot tell (no event args, no affected control in them, or no
  /// control to compare); otherwise true only when the affected control is the same instance.
  /// </summary>
  internal static bool LayoutAffectsControl(LayoutEventArgs e, Control ctl) {
    if (e == null) return true; // This is layout event at programmatic layout
    if (e.AffectedControl == null || ctl == null) return true;
    //
    return e.AffectedControl == ctl;
  }
  /// <summary>
  /// Returns an empty string when nothing is selected.
  /// </summary>
  internal static string StrOfLst(ListBox lst) {
    if (lst.SelectedItem != null)
      return lst.SelectedItem.ToString();
    else
      return "";
  }
  internal static string StrOfLst(CheckedListBox lst, string vsOldValue) {
    // Return items in the order they appear, so that a partner modification, which runs
    // independently, will not undo the modification by this list selection.
    if (lst.Items.Count <= 0) return vsOldValue;
    // The result starts with CRLF and puts CRLF after each entry, the format
    // SetLst(CheckedListBox, string) reads.
    StringBuilder sb = new StringBuilder();
    for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
      // Realtive to old value, an different order would count as different
      // string, because we don't normalize the order, because we want
      // separate modifications to be preserved (e.g. if user drags item to
      // new location).
      if (gV.StrHasContent(vsOldValue))
        vsOldValue = gV.SReplace(vsOldValue, "\r\n" + lst.Items[jItem] + "\r\n", "\r\n", false);
      // Entries of the old value that name a list item are cut out as the loop reaches them, so
      // only text the list does not contain survives, to be appended after the checked items.
      if (lst.GetItemChecked(jItem))
        sb.Append(lst.Items[jItem] + "\r\n");
    }
    //
    string s1 = sb.Length == 0 ? "" : sb.ToString();
    if (string.IsNullOrEmpty(vsOldValue)) vsOldValue = "";
    else vsOldValue = gV.NoPrefixB(vsOldValue, "\r\n");
    // Example: items A, B, C with A and C checked and old value CRLF B CRLF X CRLF. B is cut,
    // leaving X, which is passed through gV.NoPrefixB with the CRLF prefix, giving CRLF A CRLF C
    // CRLF X CRLF. With nothing checked and nothing left over, the result is empty rather than a
    // lone CRLF.
    if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(vsOldValue))
      return "";
    else
      return "\r\n" + s1 + vsOldValue;
  }
  /// <summary>
  /// Same rules as SetCbo(ComboBox, string): false without change on an empty list or null text;
  /// otherwise the selection is written, -1 when the text is unmatched.
  /// </summary>
  internal static bool SetLst(ListBox lst, string vsSelectedItem, bool vbCaseSensitive = true) {
    if (lst.Items.Count <= 0) return false;
    if (vsSelectedItem == null) return false;
    int jIndex = LstIndexOf(lst, vsSelectedItem, vbCaseSensitive);
    lst.SelectedIndex = jIndex;
    return jIndex >= 0;
  }
  /// <summary>
  /// Compares the lower-cased text with each item converted by gV.ObjStr and lower-cased; the first
  /// match is selected and no match clears the selection. An empty list returns with the selection
  /// untouched.
  /// </summary>
  internal static void SetLstCaseInsensitive(ListBox lst, string vsItemText) {
    if (lst.Items.Count <= 0) return;
    vsItemText = vsItemText.ToLower();
    for (int vjItem = 0; vjItem < lst.Items.Count; vjItem++) {
      if (gV.ObjStr(lst.Items[vjItem]).ToLower() == vsItemText) {
        lst.SelectedIndex = vjItem;
        return;
      }
    }
    lst.SelectedIndex = -1;
  }
  internal static void SetLst(CheckedListBox lst, string vsCheckedItemsSum) {
    //\__________ 130312;
    if (lst.Items.Count <= 0) return;
    //
    if (string.IsNullOrEmpty(vsCheckedItemsSum)) {
      // Null or empty text unchecks everything, writing only the items still checked.
      for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
        if (lst.GetItemChecked(jItem)) lst.SetItemChecked(jItem, false);
      }
      return;
    }
    for (int jItem = 0; jItem < lst.Items.Count; jItem++) {
      // An item is checked when the text contains it wrapped in CRLF on both sides, which is why
      // the text must start with CRLF; string.Contains matches ordinally and case-sensitively.
      // Example: CRLF A CRLF C CRLF checks A and C and unchecks B.
      bool bDesired = vsCheckedItemsSum.Contains("\r\n" + lst.Items[jItem] + "\r\n");
      if (lst.GetItemChecked(jItem) != bDesired) lst.SetItemChecked(jItem, bDesired);
    }
  }
  //==================== Use to create Controls which appear many times on the Form. 
  internal static ComboBox NewCbo(string vsName, ComboBox vcboModel, Control vctrParent, ComboBox vcboMoveModel, int viMoveX_px, int viMoveY_px, bool vbTextBlank = false) {
    // Copies selected model properties, adds the box to the parent, then places it at the move
    // model's location plus the pixel offset; the size comes from the model and positioning leaves
    // it unchanged. Autocomplete settings go through cMonoProblemWin rather than the ComboBox
    // properties.
    var nb = new ComboBox();
    nb.Name = vsName;
    cMonoProblemWin.CBO_AutoCompleteMode_set(nb, cMonoProblemWin.CBO_AutoCompleteMode_get(vcboModel));
    cMonoProblemWin.CBO_AutoCompleteSource_set(nb, cMonoProblemWin.CBO_AutoCompleteSource_get(vcboModel));
    nb.BackColor = vcboModel.BackColor;
    nb.Cursor = vcboModel.Cursor;
    nb.DropDownStyle = vcboModel.DropDownStyle;
    nb.Font = vcboModel.Font;
    nb.ForeColor = vcboModel.ForeColor;
    nb.Size = vcboModel.Size;
    nb.Text = vbTextBlank ? "" : vcboModel.Text;
    vctrParent.Controls.Add(nb);
    SetBoundsLocation(nb, vcboMoveModel.Left + viMoveX_px, vcboMoveModel.Top + viMoveY_px);
    return nb;
  }
  /// <summary>
  /// Given vsNewText replaces the model's text and null keeps it; Enabled and
  /// UseVisualStyleBackColor are copied along with the look.
  /// </summary>
  internal static Button NewCmd(string vsName, Button vcmdModel, Control vctrParent, Button vcmdMoveModel, int viMoveX_px, int viMoveY_px, string vsNewText = null) {
    // Add new Button; set properties of the new Button to the ones of the old one;
    // vsName must be unique!
    var nb = new Button();
    nb.Name = vsName;
    nb.AutoSize = vcmdModel.AutoSize;
    nb.BackColor = vcmdModel.BackColor;
    nb.Cursor = vcmdModel.Cursor;
    nb.Enabled = vcmdModel.Enabled;
    nb.FlatStyle = vcmdModel.FlatStyle;
    nb.Font = vcmdModel.Font;
    nb.ForeColor = vcmdModel.ForeColor;
    nb.Size = vcmdModel.Size;
    nb.Text = (vsNewText == null) ? vcmdModel.Text : vsNewText;
    nb.TextAlign = vcmdModel.TextAlign;
    nb.UseVisualStyleBackColor = vcmdModel.UseVisualStyleBackColor;
    //
    vctrParent.Controls.Add(nb);
    SetBoundsLocation(nb, vcmdMoveModel.Left + viMoveX_px, vcmdMoveModel.Top + viMoveY_px);
    return nb;
  }
  /// <summary>
  /// vbTextBlank gives an empty caption instead of the model's text.
  /// </summary>
  internal static Label NewLbl(string vsName, Label vlblModel, Control vctrParent, Label vlblMoveModel, int viMoveX_px, int viMoveY_px, bool vbTextBlank = false) {
    // Add new Lable; set properties of the new Label to the ones of the old one;
    // vsName must be unique!
    var nb = new Label();
    nb.Name = vsName;
    nb.AutoSize = vlblModel.AutoSize;
    nb.BackColor = vlblModel.BackColor;
    nb.BorderStyle = vlblModel.BorderStyle;
    nb.Enabled = vlblModel.Enabled;
    nb.FlatStyle = vlblModel.FlatStyle;
    nb.Font = vlblModel.Font;
    nb.ForeColor = vlblModel.ForeColor;
    nb.Size = vlblModel.Size;
    nb.Text = vbTextBlank ? "" : vlblModel.Text;
    nb.TextAlign = vlblModel.TextAlign;
    vctrParent.Controls.Add(nb);
    SetBoundsLocation(nb, vlblMoveModel.Left + viMoveX_px, vlblMoveModel.Top + viMoveY_px);
    return nb;
  }
  /// <summary>
  /// Copies Anchor, colors, border and size but no image, so the new box starts empty.
  /// </summary>
  internal static PictureBox NewPic(string vsName, PictureBox vpicModel, Control vctrParent, PictureBox vpicMoveModel, int viMoveX_px, int viMoveY_px) {
    // Add new PictureBox; set properties of the new PictureBox to the ones of the old one;
    // vsName must be unique!
    var nb = new PictureBox();
    nb.Name = vsName;
    nb.Anchor = vpicModel.Anchor;
    nb.BackColor = vpicModel.BackColor;
    nb.BorderStyle = vpicModel.BorderStyle;
    nb.Enabled = vpicModel.Enabled;
    nb.Size = vpicModel.Size;
    vctrParent.Controls.Add(nb);
    SetBoundsLocation(nb, vpicMoveModel.Left + viMoveX_px, vpicMoveModel.Top + viMoveY_px);
    return nb;
  }
  internal static RichTextBox NewRtf(string vsName, RichTextBox vrtfModel, Control vctrParent, RichTextBox vrtfMoveModel, int viMoveX_px, int viMoveY_px, bool vbTextBlank = false) {
    var nb = new RichTextBox();
    nb.Name = vsName;
    nb.AllowDrop = vrtfModel.AllowDrop;
    nb.BackColor = vrtfModel.BackColor;
    nb.BorderStyle = vrtfModel.BorderStyle;
    nb.DetectUrls = vrtfModel.DetectUrls;
    cMonoProblemWin.RTF_EnableAutoDragDrop_set(nb, cMonoProblemWin.RTF_EnableAutoDragDrop_get(vrtfModel));
    nb.Font = vrtfModel.Font;
    nb.ForeColor = vrtfModel.ForeColor;
    // HideSelection is set to false whatever the model has, so the selection stays shown when the
    // box loses focus.
    nb.HideSelection = false;
    nb.Multiline = vrtfModel.Multiline;
    nb.ScrollBars = vrtfModel.ScrollBars;
    nb.Size = vrtfModel.Size;
    nb.Text = vbTextBlank ? "" : vrtfModel.Text;
    vctrParent.Controls.Add(nb);
    SetBoundsLocation(nb, vrtfMoveModel.Left + viMoveX_px, vrtfMoveModel.Top + viMoveY_px);
    return nb;
  }
  internal static TextBox NewTxt(string vsName, TextBox vtxtModel, Control vctrParent, TextBox vtxtMoveModel, int viMoveX_px, int viMoveY_px, bool vbTextBlank = false) {
    var nb = new TextBox();
    nb.Name = vsName;
    nb.AcceptsReturn = vtxtModel.AcceptsReturn;
    nb.AllowDrop = vtxtModel.AllowDrop;
    nb.BackColor = vtxtModel.BackColor;
    nb.BorderStyle = vtxtModel.BorderStyle;
    nb.Font = vtxtModel.Font;
    nb.ForeColor = vtxtModel.ForeColor;
    nb.Multiline = vtxtModel.Multiline;
    nb.ScrollBars = vtxtModel.ScrollBars;
    nb.Size = vtxtModel.Size;
    nb.Text = vbTextBlank ? "" : vtxtModel.Text;
    vctrParent.Controls.Add(nb);
    SetBoundsLocation(nb, vtxtMoveModel.Left + viMoveX_px, vtxtMoveModel.Top + viMoveY_px);
    return nb;
  }
  internal static VScrollBar NewVsc(string vsName, VScrollBar vvscModel, Control vctrParent, VScrollBar vvscMoveModel, int viMoveX_px, int viMoveY_px) {
    var nv = new VScrollBar();
    nv.Name = vsName;
    nv.Anchor = vvscModel.Anchor;
    nv.Enabled = vvscModel.Enabled;
    nv.Minimum = vvscModel.Minimum;
    nv.Maximum = vvscModel.Maximum;
    nv.Size = vvscModel.Size;
    // Value is copied after Minimum and Maximum because a scroll bar throws
    // ArgumentOutOfRangeException for a value outside its current range.
    nv.Value = vvscModel.Value;
    vctrParent.Controls.Add(nv);
    SetBoundsLocation(nv, vvscMoveModel.Left + viMoveX_px, vvscMoveModel.Top + viMoveY_px);
    return nv;
  }
  /// <summary>
  /// Fills the list with bare file names from one directory via gIO.SecureGetFiles and gIO.FileOf.
  /// A pattern containing ';' is split and each part queried, and the results are merged before
  /// display. The list is cleared first and stays empty when a multi-pattern lookup throws or
  /// nothing matches.
  /// </summary>
  internal static void FillLstWithFiles(ListBox vlst, string vsDiry, string vsPattern) {
    vlst.Items.Clear();
    if (gV.StrContains(vsPattern, ';')) {
      // Dann gibt es mehrere Möglichkeiten
      List<string> sP = new List<string>();
      foreach (string p in vsPattern.Split(';')) {
        try {
          string[] s = gIO.SecureGetFiles(vsDiry, p, false);
          if (s != null && s.Length > 0) sP.AddRange(s);
        } catch { return; }
      }
      if (sP.Count == 0) return;
      // Sorting runs on full paths before gIO.FileOf shortens them; all paths share one directory,
      // so this orders the list by name.
      sP.Sort();
      foreach (string s in sP) vlst.Items.Add(gIO.FileOf(s));
    } else {
      try {
        string[] s = gIO.SecureGetFiles(vsDiry, vsPattern, false);
        // A null result leaves the list empty; any exception in this branch is swallowed.
        if (s == null) return;
        Array.Sort(s);
        foreach (string p in s) vlst.Items.Add(gIO.FileOf(p));
      } catch { }
    }
  }

  /// <summary>
  /// Paints into a PictureBox's Graphics the part of the panel's stretched background image that
  /// lies under the box, so the box blends into the panel. Without a background image, or with a
  /// layout other than Stretch, it clears to the fallback color instead.
  /// </summary>
  internal static void DrawBackgroundImage(Graphics g,
    Panel vctrContainer, PictureBox vpicFore, Color voBackgroundIfNoImage) {
    if (vctrContainer.BackgroundImage == null) {
      g.Clear(voBackgroundIfNoImage);
      return;
    }
    if (vctrContainer.BackgroundImageLayout != ImageLayout.Stretch) {
      gM.UnexpectedCase();
      g.Clear(voBackgroundIfNoImage);
      return;
    }
    // Code is based on the "Stretch" BackgroundImageLayout mode.

    double dbScaleX = (double)(vctrContainer.BackgroundImage.Width) / (double)(vctrContainer.Width);
    double dbScaleY = (double)(vctrContainer.BackgroundImage.Height) / (double)(vctrContainer.Height);
    // The scale factors map panel pixels to image pixels. Example: an 800x600 image over a 400x300
    // panel gives 2 and 2, so a 50x40 box at 10,20 takes source rectangle 20,40,100,80 and draws
    // it into 0,0,50,40.
    Rectangle rectanglePart = new Rectangle(
      System.Convert.ToInt32(vpicFore.Left * dbScaleX),
      System.Convert.ToInt32(vpicFore.Top * dbScaleY),
      System.Convert.ToInt32(vpicFore.Width * dbScaleX),
      System.Convert.ToInt32(vpicFore.Height * dbScaleY));
    Rectangle rectanglePictureBox = new Rectangle(0, 0, vpicFore.Width, vpicFore.Height);
    g.DrawImage(vctrContainer.BackgroundImage, rectanglePictureBox, rectanglePart, GraphicsUnit.Pixel);
  }
  /// <summary>
  /// Hiding is always written; showing is written only when Visible reads false, which is also the
  /// case while a parent is hidden.
  /// </summary>
  internal static void SetCtrVisible(Control vctrControl, bool vbVisible) {
    if (!vbVisible) {
      vctrControl.Visible = false;
    } else if (!vctrControl.Visible) {
      vctrControl.Visible = true;
    }
  }
  /// <summary>
  /// Same rule for menu items and, below, for menu separators.
  /// </summary>
  internal static void SetCtrVisible(ToolStripMenuItem vmmuMenu, bool vbVisible) {
    if (!vbVisible) {
      vmmuMenu.Visible = false;
    } else if (!vmmuMenu.Visible) {
      vmmuMenu.Visible = true;
    }
  }
  internal static void SetCtrVisible(ToolStripSeparator vmmuSep, bool vbVisible) {
    if (!vbVisible) {
      vmmuSep.Visible = false;
    } else if (!vmmuSep.Visible) {
      vmmuSep.Visible = true;
    }
  }
  /// <summary>
  /// Returns the first entry of SelectedIndices, or -1 when nothing is selected.
  /// </summary>
  internal static int LvwSelectedIndex(ListView vlvwListView) {
    if (gV.Confirm(false)) gM.AssertFalse(vlvwListView.MultiSelect);
    //
    ListView.SelectedIndexCollection aViewIndices = vlvwListView.SelectedIndices;
    if (aViewIndices != null) {
      if (aViewIndices.Count > 0) {
        return aViewIndices[0];
      }
    }
    return -1;
  }
  /// <summary>
  /// BoundsSpecified limits SetBounds to the named parts and the zero arguments are ignored, so
  /// here only the location changes; the next three helpers use the same pattern for other parts.
  /// </summary>
  internal static void SetBoundsLocation(Control vctrControl, int viX, int viY) {
    vctrControl.SetBounds(viX, viY, 0, 0, BoundsSpecified.Location);
  }
  internal static void SetBoundsSize(Control vctrControl, int viWidth, int viHeight) {
    vctrControl.SetBounds(0, 0, viWidth, viHeight, BoundsSpecified.Size);
  }
  internal static void SetBoundsYAndHeight(Control vctrControl, int viY, int viHeight) {
    vctrControl.SetBounds(0, viY, 0, viHeight, BoundsSpecified.Y | BoundsSpecified.Height);
  }
  internal static void SetBoundsXAndWidth(Control vctrControl, int viX, int viWidth) {
    vctrControl.SetBounds(viX, 0, viWidth, 0, BoundsSpecified.X | BoundsSpecified.Width);
  }
  internal static void LstLayout_UNUSED(Control vctrList, Button vcmdAll, Button vcmdNone) {
    // Uses a lot of space, can be omitted.
    int jHalf = gV.HalfFloor(vctrList.Width);
    // The list's width is split between the buttons: vcmdAll keeps its left edge and takes half,
    // and vcmdNone starts at its right edge with the same width.
    vcmdAll.Width = jHalf;
    SetBoundsXAndWidth(vcmdNone, vcmdAll.Right, jHalf);
  }
  /// <summary>
  /// Each color is written only when it differs from the current one.
  /// </summary>
  internal static void SetCtrBackAndForeColor(Control vctrControl, Color voBackColor, Color voForeColor) {
    if (vctrControl.BackColor != voBackColor) vctrControl.BackColor = voBackColor;
    if (vctrControl.ForeColor != voForeColor) vctrControl.ForeColor = voForeColor;
  }
  /// <summary>
  /// The point is in the parent's coordinates; left and top edges count as inside, while Right and
  /// Bottom, one past the last pixel, do not. Example: Left 10 with Width 20 accepts x from 10 to
  /// 29.
  /// </summary>
  internal static bool CtrContains(Control vctrControl, int viX, int viY) {
    if (viX < vctrControl.Left) return false;
    if (viX >= vctrControl.Right) return false;
    if (viY < vctrControl.Top) return false;
    if (viY >= vctrControl.Bottom) return false;
    return true;
  }
  /// <summary>
  /// Refresh repaints at once rather than waiting for the message loop, so the new text shows even
  /// while the caller keeps the UI thread busy.
  /// </summary>
  internal static void SetTextAndRefresh(Control vctr, string vsText) {
    vctr.Text = vsText;
    vctr.Refresh();
  }
  internal static MenuStrip FormMainMenuStrip(UserControl uct) {
    //> Returns the first MenuStrip among the controls. If none is defined, returns null.
    MenuStrip ret = null;
    // Only direct children are searched, so a MenuStrip nested inside another container is not
    // found and null is returned.
    foreach (Control C in uct.Controls) {
      if (C is MenuStrip) {
        ret = (MenuStrip)C;
        break;
      }
    }
    return ret;
  }
  internal static string NoMnemonic(string vsText) {
    //> The Mnemonic (underscored letter in the text) is used in menus etc.
    //> E.g. "Save" -> "Save"; "&Save" --> "Save"; "Save && Print" --> "Save & Print"; "Save && &Print" --> "Save & Print"
    string tmpCtrl = "\x01";
    // Doubled ampersands are first parked as a \x01 marker, so the next step, which removes every
    // remaining &, leaves them alone; the marker then becomes a single &.
    vsText = gV.SReplace(vsText, "&&", tmpCtrl, false);
    vsText = gV.SReplace(vsText, "&", "", false);
    vsText = gV.SReplace(vsText, tmpCtrl, "&", false);
    return vsText;
  }
  internal static void ShowToolStripSeps(ToolStripItemCollection vItems) {
    // For each MenuStrip, or DropDownMenu,
    // call ShowToolStripSeps(!), in order
    // to make the ToolStripSeparators visible
    // that have real items (that are visible) next to them.
    ToolStripItem SepLast = null;
    // SepLast is the latest separator since the last available item, and bItemWithinSameGroup
    // tells whether an available item came before it. A run of separators keeps only its last one,
    // shown only with available items on both sides. Example: separator, A, separator, separator,
    // B, separator leaves only the third visible.
    var bItemWithinSameGroup = false;
    foreach (ToolStripItem xItem in vItems) {
      if (xItem is ToolStripSeparator) {
        if (SepLast != null) SepLast.Visible = false;
        SepLast = xItem;
      } else if (xItem.Available) {
        if (SepLast != null) SepLast.Visible = bItemWithinSameGroup;
        SepLast = null;
        bItemWithinSameGroup = true;
        if (xItem is ToolStripMenuItem) {
          // Each available submenu gets the same treatment for its own drop-down items.
          ShowToolStripSeps(((ToolStripMenuItem)xItem).DropDownItems);
        }
      }
    }
    // A separator after the last available item is hidden.
    if (SepLast != null) SepLast.Visible = false;
  }
  /// <summary>
  /// Only ToolStripMenuItem entries count, and each must be Available; an empty drop-down is
  /// reported through gM.UnexpectedCase and gives false.
  /// </summary>
  internal static bool AreDropDownItemsAvailable(ToolStripMenuItem vItem) {
    //>> Returns true if a visible menu item is within the drop down items of vItem
    if (vItem.DropDownItems.Count == 0) {
      gM.UnexpectedCase();
      return false;
    }
    //
    foreach (ToolStripItem xItem in vItem.DropDownItems) {
      if (!(xItem is ToolStripSeparator)) {
        if (xItem is ToolStripMenuItem) {
          if (xItem.Available) { return true; }
        }
      }
    }
    return false;
  }
  /// <summary>
  /// Recursively sets each submenu's Visible to whether any menu item beneath it is available, and
  /// returns whether anything at this level is, so a submenu with nothing to show disappears with
  /// its whole branch. Leaf items are only read, and non-menu items are ignored.
  /// </summary>
  internal static bool ToolStripParentVisible(ToolStripItemCollection vItems) {
    gM.UnexpectedCase();
    bool bVisibleOne = false;
    foreach (ToolStripItem xItem in vItems) {
      if (!(xItem is ToolStripSeparator)) {
        if (xItem is ToolStripMenuItem) {
          if (((ToolStripMenuItem)xItem).DropDownItems.Count > 0) {
            bool b = ToolStripParentVisible(((ToolStripMenuItem)xItem).DropDownItems);
            xItem.Visible = b;
            bVisibleOne |= b;
          } else {
            bVisibleOne = bVisibleOne || xItem.Available;
          }
        }
      }
    }
    return bVisibleOne;
  }
  /// <summary>
  /// A null array just leaves the list cleared.
  /// </summary>
  internal static void InitLst(ListBox vlst, string[] vsItems) {
    vlst.Items.Clear();
    if (vsItems != null) vlst.Items.AddRange(vsItems);
  }
  /// <summary>
  /// Returns null when nothing is selected; otherwise a copy of SelectedIndices in its own order.
  /// </summary>
  internal static int[] LvwSelectedIndicesToIntArray(ListView lvw) {
    int[] jSelectedIndices = null;
    ListView.SelectedIndexCollection aViewIndices = lvw.SelectedIndices;
    if (aViewIndices.Count > 0) {
      jSelectedIndices = new int[aViewIndices.Count];
      aViewIndices.CopyTo(jSelectedIndices, 0);
    }
    return jSelectedIndices;
  }
  internal static void RtfReplace(RichTextBox rtf, int vjStart, int viLength, string vsReplaceBy) {
    // Example: with text length 10, start 12 becomes 10 and length 5 becomes 0, an insertion at
    // the end; start 8 with length 5 gets length 2.
    vjStart = gV.MinMaxInt(vjStart, 0, rtf.TextLength);
    viLength = Math.Min(viLength, rtf.TextLength - vjStart);
    // A negative length from the caller ends the call with no change.
    if (viLength < 0) return;
    rtf.Select(vjStart, viLength);
    cMonoProblemWin.RTF_SelectedText_set(rtf, vsReplaceBy); // calls Focus
  }
  internal static int RtfReplace(RichTextBox rtf, string vsSearch, string vsReplaceBy,
    StringComparison veStringComparison = StringComparison.OrdinalIgnoreCase) {
    //\__________
    // Not faster than code using the RtfBox's Find method, but more
    // flexible (ignore case, replace all occurences if
    // multiple occurrences).
    //
    string vsText = rtf.Text;
    if (string.IsNullOrEmpty(vsText)) return 0;
    //
    int vjFoundCount = 0;
    int vjFound;
    int vjStartFind = 0;
    while (vjStartFind < vsText.Length) {
      // The search uses the given StringComparison, ignoring case by default, and each hit is
      // replaced through the range overload above.
      vjFound = vsText.IndexOf(vsSearch, vjStartFind, veStringComparison);
      if (vjFound < 0) break;
      //
      RtfReplace(rtf, vjFound, vsSearch.Length, vsReplaceBy);
      // Searching resumes after the inserted text, so a replacement that contains the search text
      // is not matched again. Example: "a b a" with "a" replaced by "xa" becomes "xa b xa" and
      // returns 2.
      vjStartFind = vjFound + vsReplaceBy.Length;
      // Text is read again because the replacement shifted every later position.
      vsText = rtf.Text;
      vjFoundCount++;
    }
    return vjFoundCount;
  }
  /// <summary>
  /// Counts leading characters that appear anywhere in vsChars and deletes them with one
  /// replacement, returning the count. Example: CR LF CR LF abc with the set CR LF removes 4.
  /// </summary>
  internal static int RtfRemoveCharsAtStart(RichTextBox rtf, string vsChars) {
    string vsText = rtf.Text;
    int vjFirstInLine = 0;
    while (vjFirstInLine < vsText.Length
      && vsChars.IndexOf(vsText[vjFirstInLine]) >= 0)
      vjFirstInLine++;
    //
    if (vjFirstInLine == 0) return 0;
    RtfReplace(rtf, 0, vjFirstInLine, "");
    return vjFirstInLine;
  }
  /// <summary>
  /// Mirror of the start version, scanning backwards from the end; returns 0 when nothing trails.
  /// </summary>
  internal static int RtfRemoveCharsAtEnd(RichTextBox rtf, string vsChars) {
    string vsText = rtf.Text;
    int vjLastInLine = vsText.Length;
    while (vjLastInLine > 0
      && vsChars.IndexOf(vsText[vjLastInLine - 1]) >= 0)
      --vjLastInLine;
    if (vjLastInLine == vsText.Length) return 0;
    //
    int vjCharsRemovedCount = vsText.Length - vjLastInLine;
    RtfReplace(rtf, vjLastInLine, vsText.Length - vjLastInLine, "");
    return vjCharsRemovedCount;
  }
  internal static void RtfRemoveCrLfAndDoubleSpaces(RichTextBox rtf) {
    //\__________ v5.2.4.16320;
    try {
      if (rtf.Text == null || rtf.Text.Length == 0) return;
      //
      RtfRemoveCharsAtStart(rtf, "\r\n");
      RtfRemoveCharsAtEnd(rtf, "\r\n");
      // Remaining CR and LF, if any.
      RtfReplace(rtf, "\r\n", " ");
      // CR LF pairs were already replaced as a unit, so a pair becomes one space, not two from
      // separate CR and LF passes.
      RtfReplace(rtf, "\r", " ");
      RtfReplace(rtf, "\n", " ");
      // One pass is not enough: four spaces become three, the search resumes after the new space
      // and turns the next two into one, leaving two, so the loop repeats until no double space
      // remains.
      while (rtf.Text.Contains("  ")) {
        RtfReplace(rtf, "  ", " ");
      }
    } catch (Exception e) {
      // Any exception is reported to gM.UnexpectedCase with its message and is not rethrown.
      gM.UnexpectedCase(e.Message);
    }
  }
  private static char[] maCR_AND_LF = new char[] { '\r', '\n' };
}
}
