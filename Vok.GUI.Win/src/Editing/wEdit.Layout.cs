/*
 * Lays out and maintains the entry tab of the editing control. CmdShow stacks the word, phrase,
 * additional, media or studio, view and category panels from the top of mrecEntryControls, and
 * places the search panel at its bottom. After each section it moves a running top and shrinks the
 * remaining height, and it unchecks a section's checkbox when too little room is left. The MovePnl
 * overloads clamp each requested height to the bottom of that area and return the height actually
 * used, which CmdShow advances by. MovePnlTab adds category rows, up to eight, as the height
 * allows. Several setters raise a mbChanging flag around a change made from code, pairing a
 * checkbox with its menu item.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vok.Data.Win;
using Vok.Core;
using Vok.GUI.Win;
using Vok.GUI.Win.Frame;
using Vok.Core.Editing;
using Vok.Core.VF;
using Vok.Core.VEntry.Sty;
using Vok.AudioVideo.Win;

#region GUI.Win.Editing

namespace Vok.GUI.Win.Editing;


internal partial class wEdit : UserControl, IwEdit, IwFrameChildEdit, IwFrameChildTrainOrEdit, IwFrameChild
{
    #region Private Methods (4)

    /// <summary>
    /// Rebuilds the style lists from the first miStyAdd1 styles, translated, in cboStyle and the
    /// search and replace font combos, then updates the style menu. Menu items are created only
    /// when more are needed and are never removed, so each click handler is attached once.
    /// miMmuStyleCount counts the items created so far. Example: with 5 items from an earlier call
    /// and 3 styles now, items 3 and 4 are hidden; a later call with 7 styles creates items 5 and 6
    /// and shows 3 and 4 again.
    /// </summary>
    private void ActivateFormInitStys(cStys vVFStys)
    {
        dgvVoc.Font = gV.NewSecureFont("Arial", dgvVoc.Font.Size, dgvVoc.Font.Style, dgvVoc.Font.Unit, 0);

        cboStyle.Items.Clear();
        gF.CboFill(cboSearchFont, mUI.Res(704, "({{Schrift-}}Stil beliebig)"), -2);
        gF.CboFill(cboReplaceFont, mUI.Res(705, "({{Schrift-}}Stil beliebig)"), -2);
        // cboStyle was cleared, so style vi lands at index vi there; the two font combos receive
        // the styles after whatever gF.CboFill placed in them first.
        for (var vi = 0; vi < vVFStys.miStyAdd1; vi++)
        {
            var vsStyleText = mUI.Translate(vVFStys.mSty[vi].msStyleName, cUI.nTranslationType.cSty_mstrStyleName);

            cboStyle.Items.Add(vsStyleText);
            cboSearchFont.Items.Add(vsStyleText);
            cboReplaceFont.Items.Add(vsStyleText);
        }

        gF.SetCbo(cboSearchFont, 0);
        gF.SetCbo(cboReplaceFont, 0);
        cboSearchFont.Refresh();
        cboReplaceFont.Refresh();

        for (var vi = 0; vi < vVFStys.miStyAdd1; vi++)
        {
            // Array.Resize keeps the existing items, so only the new slot needs a fresh
            // ToolStripMenuItem and a handler.
            if (vi >= miMmuStyleCount)
            {
                miMmuStyleCount = vi + 1;
                Array.Resize(ref mmmuStyles, vi + 1);
                mmmuStyles[vi] = new ToolStripMenuItem();
                mmmuStyles[vi].Name = "mmuStyle_" + gV.DataStr(vi);
                mmuSelStyle.DropDownItems.Add(mmmuStyles[vi]);
                mmmuStyles[vi].Click += mmuStyle_Click;
            }

            var vsMenu = gV.Tx("&~1 = ~2", vVFStys.mSty[vi].msShortcut, mUI.Translate(vVFStys.mSty[vi].msStyleName, cUI.nTranslationType.cSty_mstrStyleName));
            mmmuStyles[vi].Text = vsMenu;
            mmmuStyles[vi].Visible = true;
        }
        // InitStys may be called when there are less displayed styles than last time:
        if (miMmuStyleCount > vVFStys.miStyAdd1)
            for (var vi = vVFStys.miStyAdd1; vi < miMmuStyleCount; vi++)
                mmmuStyles[vi].Visible = false;
    }
    /// <summary>index of the current row, -1 if there is none</summary>
    private int DgvVocCurrentRowIndex
    {
        // Returns -1 both for an empty grid and for a grid without a current row, so callers need
        // only one check.
        get
        {
            if (dgvVoc.RowCount <= 0)
                return -1;

            if (dgvVoc.CurrentRow == null)
                return -1;
            return dgvVoc.CurrentRow.Index;
        }

        set
        {
            // Keeps the current column when moving to another row, falling back to column 0 when
            // there is no current cell.
            var viDgvVocCurrentCellColumnIndex = 0;
            if (dgvVoc.CurrentCell != null)
                viDgvVocCurrentCellColumnIndex = dgvVoc.CurrentCell.ColumnIndex;
            gF.DgvSet(dgvVoc, value, viDgvVocCurrentCellColumnIndex);
        }
    }
    /// <summary>Richtig: also nur für DgvVoc</summary>
    private bool CurVocIsInEditMode
    {
        get
        {
            // Without a current cell the grid cannot be editing, so false is returned rather than
            // dereferencing null.
            if (dgvVoc.CurrentCell == null)
                return false;
            return dgvVoc.CurrentCell.IsInEditMode;
        }
    }
    /// <summary>Doing it twice fixes a problem when switching forms.</summary>
    private void SetFocusAnew(Control vctrControl)
    {
        gF.SecureSetFocus(chkWrd0); // a hre control that does nothing
        gF.SecureSetFocus(vctrControl);
    }
    private void DgvVocMoveLast()
    {
        gF.DgvMoveLast(dgvVoc);
    }
    private bool DgvVocHasCurrentRow { get { return dgvVoc.CurrentRow != null; } }

    /// <summary>
    /// Does nothing when the column name is not in the grid; RefreshDgvVocWriteColumn is handed
    /// over to write the column's values.
    /// </summary>
    private void DgvVocInvalidateColumn(string vsColumn, cVirtualDgvVoc vVirtualDgvVoc) { if (dgvVoc.Columns.Contains(vsColumn)) cMonoProblemWin.DGV_InvalidateColumn(dgvVoc, dgvVoc.Columns[vsColumn].Index, vVirtualDgvVoc, RefreshDgvVocWriteColumn); }

    private void DgvVocInvalidateCell(DataGridViewCell vcll, object vobjValue) { cMonoProblemWin.DGV_InvalidateCell(dgvVoc, vcll, vobjValue); }
    /// <summary>
    /// Uses the same column-0 fallback as the DgvVocCurrentRowIndex setter.
    /// </summary>
    private int DgvVocCurrentCellColumnIndex { get => dgvVoc.CurrentCell != null ? dgvVoc.CurrentCell.ColumnIndex : 0; }
    /// <summary>prevent re-entry for CboStyle_SelectedIndexChanged</summary>
    public int CboStyleSelectedIndex
    {
        get { return cboStyle.SelectedIndex; }
        set
        {
            // The flag stays raised only while the selection is set from code, so
            // CboStyle_SelectedIndexChanged can tell this apart from a user change.
            mbChangingCboStyle = true;
            gF.SetCbo(cboStyle, value);
            mbChangingCboStyle = false;
        }
    }
    /// <summary>used by RefreshAfterSetFilter; also avoids the problem of negative RowIndex (previously CurrentRow.Index); row index may be invalid</summary>
    private Point DgvVocPosition { get { return new Point(DgvVocCurrentCellColumnIndex, DgvVocCurrentRowIndex); } set { gF.DgvSet(dgvVoc, value.Y, value.X); } }
    /// <summary>virtual mode row count</summary>
    private int DgvVocRowCount { set { cMonoProblemWin.DGV_RowCount_set(dgvVoc, value); } }

    #endregion
    #region Public Methods (1)

    public void FormShown()
    {
        // The form is registered before ActivateForm runs.
        cFormsWin.FormShown(this, cForms.nForm.Edit);
        ActivateForm();
    }

    #endregion
    #region Private Methods (51)

    private void CmdShow()
    {
        // Focus is taken off the entry controls before they are moved and hidden.
        RemoveFocus();

        mU.CmdShow2(); // actually a writing function

        // Layout stays suspended until ResumeLayout at the end, so the many SetBounds calls below
        // are not each laid out separately.
        tpgEntry.SuspendLayout();

        // viTCD is the overlap between the left and right panel of a pair; viSP is subtracted once
        // the search panel is placed.
        var viSP = cOS.Pix(6);
        var viTCD = cOS.Pix(2);
        var viWrdLines = mTxtWrdLines.IntValue;
        var viPhrLines = mTxtPhrLines.IntValue;
        var viAddLines = mTxtAddLines.IntValue;
        var viTabLines = mTxtTabLines.IntValue;
        // viOffV_H reserves room for the search panel and viOffT for the category rows. Both are
        // kept out of the view panel's height.
        var viOffV_H = cOS.Pix(0);
        if (ChkSearchChecked)
            viOffV_H = viOffV_H + pnlSearch.Height;
        var viOffT = 0;
        // Category reserve is the first row's top plus viTabLines row heights plus a margin; e.g.
        // with 2 tab lines it is Top + 2 * (row height + gap + cOS.Pix(2)) + cOS.Pix(4).
        if (ChkPnlCatChecked)
            viOffT = mcboCatItems[0].Top + viTabLines * (mcboCatItems[0].Height + miRTF_GAP_px + cOS.Pix(2))
       /*             */ + cOS.Pix(4); // enough to cover later rounding errors but not needlessly large

        // The right edge stops at vscNum, and viOffB is the bottom edge at which the search panel
        // is anchored.
        var viOffR = vscNum.Left;
        var viOffB = mrecEntryControls.Bottom;

        var viFL = mrecEntryControls.Left;
        var viFT = mrecEntryControls.Top;
        // viFT is the next free top and viFH the remaining height; every section below moves the
        // one and shrinks the other.
        var viFW = mrecEntryControls.Width - cOS.Pix(1);
        var viFH = mrecEntryControls.Height;

        if (gV.Confirm(true))
        {
            // In this case pnlEdit takes the top of the area, and the cursor starts below it plus
            // a gap.
            viFT = viFT + pnlEdit.Height + cOS.Pix(2);
            viFH = viFH - (pnlEdit.Height + cOS.Pix(2));

            pnlEdit.SetBounds(pnlEdit.Left, mrecEntryControls.Top, viOffR - viFL + cOS.Pix(1), pnlEdit.Height);
        }

        var viFH_Px = 0;
        var viTxtTabIndex = 0;

        // Layout arithmetics: include all controls and panels and space:
        viFH_Px = mWrdPanels[0].RequiredHeight(viWrdLines);
        // Required height is capped to the remaining height minus a margin and becomes 0 when the
        // word panels are hidden.
        viFH_Px = Math.Min(viFH_Px, viFH - cOS.Pix(6));
        if (!chkWrd0.Checked)
            viFH_Px = cOS.Pix(0);
        else
        {
            if (PnlWrdLayoutVertical)
            {
                var viFW_Px2 = viFW;
                // Two stacked panels need twice the height; if that does not fit, each gets half
                // of what remains. Example: 294 left after the margin and 200 required gives 400 >
                // 294, so each gets 147.
                if (2 * viFH_Px > viFH - cOS.Pix(6))
                    viFH_Px = gV.HalfFloor(viFH - cOS.Pix(6)); // such that the better of the two panels always gets displayed
                viFH_Px = MovePnl(mWrdPanels[0], viFL, viFT, viFW_Px2, viFH_Px);

                // The second panel starts 2 above the first one's bottom, so their borders
                // overlap.
                viFH_Px = MovePnl(mWrdPanels[1], viFL, viFT + pnlWrd0.Height - cOS.Pix(2), viFW_Px2, viFH_Px);

                // Height consumed by the stack: both panel heights minus the two overlaps.
                viFH_Px = pnlWrd0.Height + pnlWrd1.Height - cOS.Pix(4);
            }
            else
            {
                // Side by side, the right panel starts viFW_Px2 - viTCD to the right of the left
                // one, so the two share viTCD of width. E.g. a width of 301 with viTCD 2 starts
                // the right panel 299 further right.
                var viFW_Px2 = gV.HalfRound(viFW + viTCD);

                viFH_Px = MovePnl(mWrdPanels[0], viFL, viFT, viFW_Px2, viFH_Px);

                viFH_Px = MovePnl(mWrdPanels[1], viFL + viFW_Px2 - viTCD, viFT, viFW_Px2, viFH_Px);

                viFH_Px = pnlWrd1.Height - cOS.Pix(2);
            }

            // Tab indexes are chained through the word, phrase and additional panels in layout
            // order.
            viTxtTabIndex = mWrdPanels[0].SetTabIndex(viTxtTabIndex);
            viTxtTabIndex = mWrdPanels[1].SetTabIndex(viTxtTabIndex);
        }

        viFT = viFT + viFH_Px;
        viFH = viFH - viFH_Px;
        viFH_Px = mPhrPanels[0].RequiredHeight(viPhrLines); // assert: equal to mPhrPanels[1].RequiredHeight(viPhrLines)
        viFH_Px = Math.Min(viFH_Px, viFH - cOS.Pix(6));
        // Phrase panels follow the same rules as the word panels, starting below them.
        if (!chkPhr1.Checked)
            viFH_Px = cOS.Pix(0);
        else
        {
            if (PnlPhrLayoutVertical)
            {
                var viFW_Px2 = viFW;

                // such that the better of the 2 panels always gets displayed
                if (2 * viFH_Px > viFH - cOS.Pix(6))
                    viFH_Px = gV.HalfFloor(viFH - cOS.Pix(6));
                viFH_Px = MovePnl(mPhrPanels[0], viFL, viFT, viFW_Px2, viFH_Px);

                viFH_Px = MovePnl(mPhrPanels[1], viFL, viFT + pnlPhr0.Height - cOS.Pix(2), viFW_Px2, viFH_Px);

                viFH_Px = pnlPhr0.Height + pnlPhr1.Height - cOS.Pix(4);
            }
            else
            {
                var viFW_Px2 = gV.HalfRound(viFW + viTCD);

                viFH_Px = MovePnl(mPhrPanels[0], viFL, viFT, viFW_Px2, viFH_Px);

                viFH_Px = MovePnl(mPhrPanels[1], viFL + viFW_Px2 - viTCD, viFT, viFW_Px2, viFH_Px);

                viFH_Px = pnlPhr1.Height - cOS.Pix(2);
            }
            viTxtTabIndex = mPhrPanels[0].SetTabIndex(viTxtTabIndex);
            viTxtTabIndex = mPhrPanels[1].SetTabIndex(viTxtTabIndex);
        }
        viFT = viFT + viFH_Px;
        viFH = viFH - viFH_Px;

        // The additional, media and view pairs are always side by side and share this half width.
        var viFW_Px = gV.HalfRound(viFW + viTCD);

        viFH_Px = mAddPanels[0].RequiredHeight(viAddLines);
        // The additional panels keep a larger margin of cOS.Pix(8) below them.
        if (viFH_Px > viFH - cOS.Pix(8))
            viFH_Px = viFH - cOS.Pix(8);
        var viOffset = cOS.Pix(2);
        if (chkAdd0.Checked)
        {
            viFH_Px = MovePnl(mAddPanels[0], viFL, viFT, viFW_Px, viFH_Px);

            viFH_Px = MovePnl(mAddPanels[1], viFL + viFW_Px - viTCD, viFT, viFW_Px, viFH_Px);

            viTxtTabIndex = mAddPanels[0].SetTabIndex(viTxtTabIndex);
            viTxtTabIndex = mAddPanels[1].SetTabIndex(viTxtTabIndex);
            // The cursor is reset from pnlAdd0's real bottom, and the remaining height is
            // recomputed from the area, so it follows the height that Move actually applied.
            viFT = pnlAdd0.Bottom - viOffset;
            viFH = mrecEntryControls.Height - (viFT - mrecEntryControls.Top);
        }

        var viOff2 = cOS.Pix(2);
        // If the media or studio panel, which keeps its own fixed height, no longer fits, chkMed0
        // is unchecked. miChanging stays raised for that change.
        if (viFH < (mU.UseStudio ? pnlStudio0.Height : pnlMed0.Height))
        {
            miChanging++;
            chkMed0.Checked = false;
            miChanging--;
        }
        if (ChkMedChecked)
        {
            if (mU.UseStudio)
            {
                // Studio and media panels are moved with their own heights; the returned height is
                // not needed because the cursor is reset from pnlStudio0 or pnlMed0 below.
                MovePnl(pnlStudio0, viFL, viFT, viFW_Px, pnlStudio0.Height);

                MovePnl(pnlStudio1, viFL + viFW_Px - viTCD, viFT, viFW_Px, pnlStudio1.Height);

                viFT = pnlStudio0.Bottom - viOff2;
                viFH = mrecEntryControls.Height - (viFT - mrecEntryControls.Top);
            }
            else
            {
                MovePnl(mMedPanels[0], viFL, viFT, viFW_Px, pnlMed0.Height);

                MovePnl(mMedPanels[1], viFL + viFW_Px - viTCD, viFT, viFW_Px, pnlMed1.Height);

                viFT = pnlMed0.Bottom - viOff2;
                viFH = mrecEntryControls.Height - (viFT - mrecEntryControls.Top);
            }
        }

        // The view panel gets whatever is left after the search and category reserves; below
        // cOS.Pix(16) plus twice the inset it is hidden.
        var viFH_View = viFH - viOffV_H - viOffT;
        if (viFH_View < cOS.Pix(16) + 2 * mU.VPLayoutArgsInsetY)
        { // minimum usable panel height
            miChanging++;
            chkView0.Checked = false;
            miChanging--;
        }

        viOff2 = cOS.Pix(2);
        if (chkView0.Checked)
        {
            // The clamped height of the left view panel is passed on, so both view panels end up
            // the same height.
            viFH_View = MovePnl(pnlView0, viFL, viFT, viFW_Px, viFH_View);

            viFH_View = MovePnl(pnlView1, viFL + viFW_Px - viTCD, viFT, viFW_Px, viFH_View);

            viFT = pnlView0.Bottom - viOff2;
            viFH = mrecEntryControls.Height - (viFT - mrecEntryControls.Top);
        }

        // The category panel is hidden unless at least one row fits: the first row's top plus one
        // row height plus a margin.
        if (viFH < mcboCatItems[0].Top + (mcboCatItems[0].Height + miRTF_GAP_px + cOS.Pix(2)) + cOS.Pix(4))
        {
            miChanging++;
            chkPnlCat.Checked = false;
            miChanging--;
        }
        if (ChkPnlCatChecked)
            viOffT = MovePnl(pnlTab, viFL, viFT, viFW, viOffT);

        if (ChkPnlCatChecked)
        {
            viFT = pnlTab.Bottom - viOff2;
            viFH = mrecEntryControls.Height - (viFT - mrecEntryControls.Top);
        }

        if (viFH < pnlSearch.Height)
        {
            miChanging++;
            chkSearch.Checked = false;
            miChanging--;
        }
        if (ChkSearchChecked)
        {
            // The search panel is anchored at the bottom of the area (viOffB) and spans to viOffR,
            // not placed at the cursor.
            pnlSearch.SetBounds(viFL, viOffB - pnlSearch.Height - cOS.Pix(1), viOffR - viFL, pnlSearch.Height);
            pnlSearchOpt.Left = pnlSearch.Width - pnlSearchOpt.Width;
            // Only if more than cOS.Pix(48) remains is space split between the search text and the
            // font combo. The combo gets 40 percent, capped at cOS.Pix(120). E.g. viWd 200 gives
            // the combo 80, if under the cap, and the text box 120.
            var viWd = pnlSearchOpt.Left - txtSearch.Left - 2 * cOS.Pix(7); // for the 2 buttons cmdPrev/Next
            if (viWd > cOS.Pix(48))
            {
                var viCboWd =
                   Math.Min(Convert.ToInt32(viWd * 0.4), cOS.Pix(120));
                txtSearch.Width = viWd - viCboWd;
                cboSearchFont.SetBounds(txtSearch.Right + cOS.Pix(7), cboSearchFont.Top, viCboWd, cboSearchFont.Height);

                // The replace row and the special-char and direction row copy these widths, so the
                // columns line up.
                txtReplace.Width = txtSearch.Width;
                cboReplaceFont.SetBounds(cboSearchFont.Left, cboReplaceFont.Top, cboSearchFont.Width, cboReplaceFont.Height);

                cboSpecialChar.Width = txtSearch.Width;
                cboSearchDirec.SetBounds(cboSearchFont.Left, cboSearchDirec.Top, cboSearchFont.Width, cboSearchDirec.Height);
            }
            viFT = viFT + pnlSearch.Height - viSP;
        }

        // Read after the forced unchecks above, so visibility matches the final layout.
        var vbMedChecked = ChkMedChecked;
        var vbViewChecked = chkView0.Checked;

        pnlEdit.Visible = true;
        for (var vi = 0; vi <= 1; vi++)
        {
            mWrdPanels[vi].PnlVisible = chkWrd0.Checked;

            mPhrPanels[vi].PnlVisible = chkPhr1.Checked;

            mAddPanels[vi].PnlVisible = chkAdd0.Checked;

            // Only one of the media panels and the studio panels is shown, depending on UseStudio.
            mMedPanels[vi].PnlVisible = vbMedChecked && !mU.UseStudio;

            mpnlStudio[vi].Visible = vbMedChecked && mU.UseStudio;

            mpnlView[vi].Visible = vbViewChecked;
        }

        pnlTab.Visible = ChkPnlCatChecked;
        pnlSearch.Visible = ChkSearchChecked;

        // Each side's entry is told which sections are shown and how many controls each one holds.
        for (var vi = 0; vi <= 1; vi++)
            mU.CurEntries[vi].SetDisplay(mfDisplaySizeFac, mWrdPanels[vi].PnlVisible, mPhrPanels[vi].PnlVisible,
   /*       */ mAddPanels[vi].PnlVisible, vbMedChecked, mWrdPanels[vi].ControlCount,
   /*       */ mPhrPanels[vi].ControlCount, mAddPanels[vi].ControlCount, mMedPanels[vi].ControlCount);

        mU.ViewVisibleChanged(vbViewChecked);
        ShowCurVoc(false, false);
        tpgEntry.ResumeLayout();
    }
    /// <summary>returns the panel height actually used</summary>
    private int MovePnl(cEditPanel vPanel, int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
    {
        // The height is clamped so the panel never reaches below mrecEntryControls. An exception
        // is caught so one panel cannot stop the whole layout, and the clamped height is still
        // returned.
        try
        {
            viFH_Px = Math.Min(viFH_Px, mrecEntryControls.Bottom - viFT_Px);
            var vbSepControls = chkShowSep.Checked && mSession.mShow.Edit_SepControls;
            vPanel.Move(viFL_Px, viFT_Px, viFW_Px, viFH_Px, vbSepControls);
        }
        catch (Exception exc)
        {
            gM.ErrorMsgDev(exc);
        }
        return viFH_Px;
    }
    private int MovePnl(cEditPanelMed vPanel, int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
    {
        try
        {
            viFH_Px = Math.Min(viFH_Px, mrecEntryControls.Bottom - viFT_Px);
            vPanel.Move(viFL_Px, viFT_Px, viFW_Px, viFH_Px);
        }
        catch (Exception exc)
        {
            gM.ErrorMsgDev(exc);
        }
        return viFH_Px;
    }
    /// <summary>
    /// Plain panels are told apart by reference and dispatched to their own mover; any other panel
    /// goes to gM.UnexpectedCase.
    /// </summary>
    private int MovePnl(Panel vpnl, int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
    {
        try
        {
            viFH_Px = Math.Min(viFH_Px, mrecEntryControls.Bottom - viFT_Px);
            if (ReferenceEquals(vpnl, pnlStudio0))
                MovePnlStudio0(0, viFL_Px, viFT_Px, viFW_Px, viFH_Px);
            else if (ReferenceEquals(vpnl, pnlStudio1))
                MovePnlStudio0(1, viFL_Px, viFT_Px, viFW_Px, viFH_Px);
            else if (ReferenceEquals(vpnl, pnlTab))
                MovePnlTab(viFL_Px, viFT_Px, viFW_Px, viFH_Px);
            else if (ReferenceEquals(vpnl, pnlSearch))
                MovePnlSearch(viFL_Px, viFT_Px, viFW_Px, viFH_Px);
            else if (ReferenceEquals(vpnl, pnlView0))
                MovePnlView0(0, viFL_Px, viFT_Px, viFW_Px, viFH_Px);
            else if (ReferenceEquals(vpnl, pnlView1))
                MovePnlView0(1, viFL_Px, viFT_Px, viFW_Px, viFH_Px);
            else
                gM.UnexpectedCase();
        }
        catch (Exception exc)
        {
            gM.ErrorMsgDev(exc);
        }
        return viFH_Px;
    }
    private void MovePnlStudio0(int vjPart, int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
    {
        // A studio panel keeps its own height; only position and width follow the layout.
        mpnlStudio[vjPart].SetBounds(viFL_Px, viFT_Px, viFW_Px, mpnlStudio[vjPart].Height);
    }
    /// <summary>
    /// Name combos get a third of the width less cOS.Pix(32), capped at cOS.Pix(100); the rest is
    /// split evenly between the ref text box and the item combo. E.g. if that width is 300 and 100
    /// is under the cap, each of the other two gets (300 - 100 - 2 * offset) / 2.
    /// </summary>
    private void MovePnlTab(int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
    {
        pnlTab.SetBounds(viFL_Px, viFT_Px, viFW_Px, viFH_Px);
        lblTabCapt.Width = pnlTab.Width - lblTabCapt.Left - cOS.Pix(2);
        // dimensions are constantly recomputed, in order to allow automatically adding more lines if form is resized or TabLineCount changes

        for (var vi = 0; vi < miTabControlCount; vi++)
        {
            var viOffsetH2 = cOS.Pix(1); // offset a little to left side to center margin;
            mcboCatNames[vi].Width = Math.Min(gV.DivRound(viFW_Px - cOS.Pix(32), 3), cOS.Pix(100));
            var viRefWidthR = (viFW_Px - cOS.Pix(32) - mcboCatNames[vi].Width - 2 * viOffsetH2) / 2;
            mtxtCatRefs[vi].Left = mcboCatNames[vi].Right + viOffsetH2;
            mtxtCatRefs[vi].Width = viRefWidthR;
            mcboCatItems[vi].Left = mtxtCatRefs[vi].Right + viOffsetH2;
            mcboCatItems[vi].Width = viRefWidthR;
        }

        // Rows are added while another one fits below the last and fewer than 8 exist, and the
        // visible count drops while the last visible row overruns the height. New controls copy
        // row 0 and are placed after the previous row; created rows are never removed, so
        // miTabControlCount counts created rows and miTabControlVisibleCount shown ones.
        var viControlH = mcboCatItems[0].Height + miRTF_GAP_px + cOS.Pix(2);
        var viT0 = miTabControlCount - 1;
        miTabControlVisibleCount = miTabControlCount;
        var vbNewCons = false;
        bool vbDoPxChange;
        do
        {
            vbDoPxChange = false;
            if (mcboCatItems[viT0].Bottom + viControlH + cOS.Pix(4) < viFH_Px && viT0 + 1 < 8)
            {
                // add missing tab controls: necessary
                viT0++;
                vbDoPxChange = true;

                var cboCatName = gF.NewCbo("cboCatName_" + gV.DataStr(viT0), mcboCatNames[0], pnlTab, mcboCatNames[viT0 - 1], 0, viControlH);
                cboCatName.SelectedIndexChanged += CboCatName_SelectedIndexChanged;
                Array.Resize(ref mcboCatNames, viT0 + 1);
                mcboCatNames[viT0] = cboCatName;

                var txtCatRef = gF.NewTxt("txtCatRef_" + gV.DataStr(viT0), mtxtCatRefs[0], pnlTab, mtxtCatRefs[viT0 - 1], 0, viControlH);
                txtCatRef.Enter += TxtCatRef_Enter;
                txtCatRef.KeyDown += TxtCatRef_KeyDown;
                txtCatRef.Validating += TxtCatRef_Validating;
                Array.Resize(ref mtxtCatRefs, viT0 + 1);
                mtxtCatRefs[viT0] = txtCatRef;

                var cboCatItem = gF.NewCbo("cboCatItem_" + gV.DataStr(viT0), mcboCatItems[0], pnlTab, mcboCatItems[viT0 - 1], 0, viControlH);
                cboCatItem.KeyPress += CboCatItem_KeyPress;
                cboCatItem.SelectedIndexChanged += CboCatItem_SelectedIndexChanged;
                Array.Resize(ref mcboCatItems, viT0 + 1);
                mcboCatItems[viT0] = cboCatItem;

                miTabControlCount = viT0 + 1; // create as necessary
                miTabControlVisibleCount = viT0 + 1;
                vbNewCons = true;
            }
            if (mcboCatItems[viT0].Bottom + cOS.Pix(4) > viFH_Px && viT0 > 0)
            {
                vbDoPxChange = true;
                viT0--;
                miTabControlVisibleCount = viT0 + 1;
            }
        }
        while (vbDoPxChange);

        ShowCatsForCurEntry();
        // Refilling the combos is only needed when rows were created; it also resets every name
        // combo to the separator entry.
        if (vbNewCons) RefreshCbos();
    }
    private void RefreshCbos()
    {
        miChanging++;
        var vVFFieldsUI = mU.CatFieldUIs;

        // The three grid category combos get the separator plus all fields and are shown only
        // while a field exists for their position.
        for (var vi = 0; vi <= 3 - 1; vi++)
        {
            var cboDgvCatName = mcboDgvCatNames[vi];
            cboDgvCatName.Items.Clear();
            cboDgvCatName.Items.Add("-----------");
            cboDgvCatName.Items.AddRange(vVFFieldsUI);
            cboDgvCatName.Visible = vi < vVFFieldsUI.Length;
        }
        for (var vi = 0; vi < miTabControlCount; vi++)
        {
            mbChangingCboCatName = true;
            var cboCatName = mcboCatNames[vi];
            cboCatName.Items.Clear();
            cboCatName.Items.Add("-----------");
            cboCatName.Items.AddRange(vVFFieldsUI);
            // Selecting index 0 while mbChangingCboCatName is raised keeps the name handler from
            // reacting to the refill.
            cboCatName.SelectedIndex = 0;
            mbChangingCboCatName = false;

            mcboCatItems[vi].Items.Clear();
        }
        // Category editing is only enabled when there is at least one field.
        mmuCatEdit.Enabled = vVFFieldsUI.Length != 0;
        miChanging--;
    }
    private void ShowCatsForCurEntry()
    {
        for (var vi = 0; vi < miTabControlCount; vi++)
        {
            var vbVisCurCol = vi < miTabControlVisibleCount;
            // Index 0 is the separator entry, so the ref box and item combo appear only when a
            // real field is chosen in a visible row.
            var vbCatOrDate = mcboCatNames[vi].SelectedIndex > 0;
            mcboCatNames[vi].Visible = vbVisCurCol;
            mtxtCatRefs[vi].Visible = vbVisCurCol && vbCatOrDate;
            mcboCatItems[vi].Visible = vbVisCurCol && vbCatOrDate;
        }
    }

    private void MovePnlView0(int vjPart, int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
    {
        mpnlView[vjPart].SetBounds(viFL_Px, viFT_Px, viFW_Px, viFH_Px);
        mlblViewCapt[vjPart].Width = mpnlView[vjPart].Width - mlblViewCapt[vjPart].Left - cOS.Pix(2);
        // The picture is inset by 16 in width and 28 in height; the scrollbar takes the picture's
        // top, height and right edge and is put in front.
        mpicView[vjPart].Width = viFW_Px - cOS.Pix(16);
        mpicView[vjPart].Height = viFH_Px - cOS.Pix(28);

        mvscView[vjPart].SetBounds(mpicView[vjPart].Right - mvscView[vjPart].Width, mpicView[vjPart].Top, mvscView[vjPart].Width, mpicView[vjPart].Height);
        mvscView[vjPart].BringToFront(); // covers pic as of VS2008
    }
    private void MovePnlSearch(int viFL_Px, int viFT_Px, int viFW_Px, int viFH_Px)
    {
        // The search panel keeps its own height.
        pnlSearch.SetBounds(viFL_Px, viFT_Px, viFW_Px, pnlSearch.Height);
    }

    public bool PnlWrdLayoutVertical
    {
        get
        {
            // With edit settings hidden the layout is always horizontal; unknown layout values are
            // horizontal too.
            if (!mSession.mShow.Edit_Settings)
                return false;

            switch (mSession.mWinOpt.mEditOpt.mhLayoutWrd)
            {
                case (short)cEdit.nLayout.BestLvl2Stys:
                    // Stacks vertically unless both the additional and media panels are on.
                    // CmdShow reads this before it may uncheck chkMed0.
                    return !chkAdd0.Checked || !ChkMedChecked;
                case (short)cEdit.nLayout.Horiz:
                    return false;
                case (short)cEdit.nLayout.Vert:
                    return true;
                default:
                    return false;
            }
        }
    }
    public bool PnlPhrLayoutVertical
    {
        get
        {
            if (!mSession.mShow.Edit_Settings)
                return false;

            switch (mSession.mWinOpt.mEditOpt.mhLayoutPhr)
            {
                case (short)cEdit.nLayout.BestLvl2Stys:
                    return !chkAdd0.Checked || !ChkMedChecked;
                case (short)cEdit.nLayout.Horiz:
                    return false;
                case (short)cEdit.nLayout.Vert:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// A section counts as shown only when the session allows it and its checkbox is checked.
    /// </summary>
    private bool ChkPnlCatChecked => mSession.mShow.Edit_Cat && chkPnlCat.Checked;
    private bool ChkSearchChecked => mSession.mShow.Edit_Search && chkSearch.Checked;
    private bool ChkNotesChecked => mSession.mShow.Edit_Notes && chkNotes.Checked;
    private bool ChkMedChecked => mSession.mShow.Media && chkMed0.Checked;

    private bool ChkBlankLinesChecked
    {
        // Reads as true when the blank-lines option is hidden from the session.
        get => !mSession.mShow.Edit_Empty || chkBlankLines.Checked;
        set
        {
            // Checkbox and menu item are updated together, each under its own flag, so neither
            // one's handler reacts to this change.
            mbChangingChkBlankLines = true;
            chkBlankLines.Checked = value;
            mbChangingChkBlankLines = false;

            mbChangingMmuInputEmpty = true;
            mmuInputEmpty.Checked = value;
            mbChangingMmuInputEmpty = false;
        }
    }
    private bool ChkAutoCommaChecked
    {
        set
        {
            mbChangingChkAutoComma = true;
            chkAutoComma.Checked = value;
            mbChangingChkAutoComma = false;

            mbChangingMmuInputAutoComma = true;
            mmuInputAutoComma.Checked = value;
            mbChangingMmuInputAutoComma = false;
        }
    }
    private bool ChkShowSepChecked
    {
        set
        {
            mbChangingChkShowSep = true;
            chkShowSep.Checked = value;
            mbChangingChkShowSep = false;

            mbChangingMmuInputShowSep = true;
            mmuInputShowSep.Checked = value;
            mbChangingMmuInputShowSep = false;
        }
    }
    /// <summary>remove focus from frmMain, so that it works if you hit esc while it is focused</summary>
    public void RemoveFocus()
    {
        // Acts only while the entry tab is selected.
        if (ReferenceEquals(tabEdit.SelectedTab, tpgEntry))
            gF.SecureSetFocus(chkWrd0); // a hre control that does nothing
    }
    private void FocusTxtSearch(bool vbSelectAll)
    {
        // txtSearch.SelectAll doesn't work in VBNet2010 due to focus change
        gF.SecureSetFocus(txtSearch);

        if (vbSelectAll)
        {
            // Selection is set after focus has moved, through start and length.
            txtSearch.SelectionStart = 0;
            txtSearch.SelectionLength = txtSearch.Text.Length;
        }
    }
    private void ProvokeValidation()
    {
        // Moving focus to a visible control makes WinForms validate the control that loses focus.
        if (mSession.mShow.Edit_Empty)
            gF.SecureSetFocus(chkBlankLines);
        else
            gF.SecureSetFocus(chkWrd0);
    }

    private void ShowSearchControls(bool vbSearching)
    {
        cmdSearch.Enabled = !vbSearching;
        lblSearchPos.Text = "";
        lblSearchPos.Visible = vbSearching;

        if (!vbSearching)
            gM.OS.CursorSetDefault();
    }
    private void ShowSearchPos(string vsText)
    {
        // Refresh paints the position text at once instead of waiting for the next paint.
        lblSearchPos.Text = vsText;
        lblSearchPos.Refresh();
    }

    private void RefreshDgvVocCols()
    {
        var vVirtualDgvVoc = mU.VirtualDgvVoc;
        // Without a virtual grid the columns are left as they are.
        if (vVirtualDgvVoc == null)
            return;

        // The flag covers the column width changes made from code below.
        mbChangingDgvVocColumnWidth = true;

        cVirtualDgvVocWin.SetDisplayIndices(vVirtualDgvVoc, dgvVoc);
        cVirtualDgvVocWin.SetReadOnly(vVirtualDgvVoc, dgvVoc);

        RefreshDgvFontSize();
        cVirtualDgvVocWin.SetColWidth(vVirtualDgvVoc, dgvVoc, 24, 24, mU.ActOpt);

        mbChangingDgvVocColumnWidth = false;
    }
    private void RefreshDgvFontSize()
    {
        var font = dgvVoc.Font;
        // The grid and the three category grids get new fonts of mU.DgvFontSize in points, keeping
        // name, style and charset.
        dgvVoc.Font = gV.NewSecureFont(font.Name, mU.DgvFontSize, font.Style, GraphicsUnit.Point, font.GdiCharSet);
        for (var vi = 0; vi < 3; vi++)
        {
            font = mdgvCats[vi].Font;
            mdgvCats[vi].Font = gV.NewSecureFont(font.Name, mU.DgvFontSize, font.Style, GraphicsUnit.Point, font.GdiCharSet);
        }
    }

    private void RefreshDgvVocWriteRow(DataGridView vdgvVoc, int vjRowIndex, cVirtualDgvVoc vVirtualDgvVoc)
    {
        // Writes every column of one row from the virtual data.
        for (var vi = 0; vi < vdgvVoc.ColumnCount; vi++)
            vdgvVoc.Rows[vjRowIndex].Cells[vi].Value = mU.DgvVocGetColumnValue(vVirtualDgvVoc, vjRowIndex, vdgvVoc.Columns[vi].Name);
    }
    /// <summary>Writes a specified column.
    /// Does not invalidate or does anything else.</summary>
    private void RefreshDgvVocWriteColumn(DataGridView vdgvVoc, int vjColumnIndex, cVirtualDgvVoc vVirtualDgvVoc)
    {
        // Rows are taken from mU.SelectionCount, not from dgvVoc.RowCount.
        for (var vi = 0; vi < mU.SelectionCount; vi++)
            vdgvVoc.Rows[vi].Cells[vjColumnIndex].Value = mU.DgvVocGetColumnValue(vVirtualDgvVoc, vi, vdgvVoc.Columns[vjColumnIndex].Name);
    }

    private bool TpgEntryIsSelected => ReferenceEquals(tabEdit.SelectedTab, tpgEntry);
    private bool TpgTableIsSelected => ReferenceEquals(tabEdit.SelectedTab, tpgTable);

    /// <summary>
    /// Returns null when the separator (index 0) or nothing (-1) is selected.
    /// </summary>
    private string CboCatNameItem(int vjICbo) => mcboCatNames[vjICbo].SelectedIndex > 0 ? mcboCatNames[vjICbo].SelectedItem.ToString() : null;
    private string CboDgvCatNameItem(int vjICbo) => mcboDgvCatNames[vjICbo].SelectedIndex > 0 ? mcboDgvCatNames[vjICbo].SelectedItem.ToString() : null;

    #endregion
}
#endregion
