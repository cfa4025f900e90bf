/*
 * Keeps the edit control's vocabulary grid, scroll bar, category combo boxes and notes view in
 * step with the state held in mU and with the edit options in mU.ActOpt. The current entry is
 * tracked as a grid row index, and CurVocID and CurVocPos translate between row indexes and entry
 * IDs. ShowCurVoc pulls an entry through mU and spreads it over the two entry windows, the number
 * label and the category reference texts. Saving goes through PrepareSave, which copies the
 * options back and then tears down the virtual grids. Combo box changes are guarded by the
 * miChanging counter and the mbChanging flags so that their own change handlers can tell
 * programmatic updates from user input.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Settings;
using Vok.Core.VF;
using Vok.GUI.Win.Frame;

namespace Vok.GUI.Win.Editing
{
    internal partial class wEdit : UserControl, IwEdit, IwFrameChildEdit, IwFrameChildTrainOrEdit, IwFrameChild
    {
        void RefreshVscNumVocCount()
        {
            // The flag stays set only while the range is changed, so scroll events raised by the
            // update can be told apart. With 10 entries the range becomes 0 to 9. Any exception is
            // swallowed, and the flag is cleared afterwards either way.
            mbChangingVscNum = true;
            try
            {
                gF.ScrollBarMinMaxLarge(vscNum, 0, mU.SelectionCount - 1, vscNum.LargeChange);
            }
            catch
            {
            }

            mbChangingVscNum = false;
        }

        void OptionsGet(bool vbDisableAutoSaveTimer = true)
        {
            // The current entry ID is stored with the options. If it is negative, or reading it
            // throws (for example with no current row), 1 is used instead.
            int viVocID = 0;
            try
            {
                viVocID = CurVocID;
                if (viVocID < 0)
                    viVocID = 1;
            }
            catch
            {
                viVocID = 1;
            }

            ToVFUserOpt(mU.ActOpt.mEdit, viVocID);
            // The session's window options receive a copy of the edit options just written, so
            // both hold the same values.
            mSession.mWinOpt.mEdit.CopyFrom(mU.ActOpt.mEdit);
            // PrepareSave passes false here, so the auto-save timer keeps running across a save.
            // The default call stops it.
            if (vbDisableAutoSaveTimer)
            {
                tmrAutoSave.Enabled = false;
            }
        }

        int CurVocID
        {
            get
            {
                // Maps the grid's current row index to an entry ID through mU.
                return mU.VocIdOfRowIndex(DgvVocCurrentRowIndex);
            }

            set
            {
                try
                {
                    // An ID with no row gives a negative position and leaves the current row
                    // unchanged. Errors are reported through gM.ErrorMsgDev instead of being
                    // thrown.
                    int iPos = mU.RowIndexOfVocID(value);
                    if (iPos >= 0)
                        DgvVocCurrentRowIndex = iPos;
                }
                catch (Exception ex)
                {
                    Core.gM.ErrorMsgDev(ex, "", "");
                }
            }
        }

        int CurVocPos
        {
            get
            {
                return DgvVocCurrentRowIndex;
            }

            set
            {
                try
                {
                    // Positions at or beyond the selection count are ignored. With 5 selected
                    // entries, setting 5 does nothing and setting 4 moves to the last row.
                    if (mU.SelectionCount > value)
                        DgvVocCurrentRowIndex = value;
                }
                catch (Exception ex)
                {
                    Core.gM.ErrorMsgDev(ex, "", "");
                }
            }
        }

        void PrepareSave()
        {
            // Focus is removed first, then the options are read back without stopping the
            // auto-save timer. Only after that are the grids and the active entry ID cleared.
            RemoveFocus();
            OptionsGet(false);
            ResetVirtualDgvs();
        }

        void ShowCurVoc(bool vbIsNewEntry, bool vbClearFrmMedShow, cSearchResult vSearchResult = null, int viSearchResultLang = 0)
        {
            int viID = CurVocID;
            // mU may return a different entry than the one asked for, or null when there is
            // nothing to show. In the null case the fields are cleared and the scroll bar goes
            // back to 0.
            cVoc viVoc = mU.TryShowCurVoc(viID, CurVocIsInEditMode);
            if (viVoc is null)
            {
                ClearFields();
                VscNumValue = 0;
                return;
            }

            // Moves the grid to the entry actually returned, so the position read next matches it.
            if (viVoc.ID != viID)
                CurVocID = viVoc.ID;
            int iPos = CurVocPos;
            // miChanging is restored in the finally block, so nested updates cannot leave the
            // counter changed even if an error occurs.
            int origChanging = miChanging;
            try
            {
                VscNumValue = iPos;
                mU.ShowCurVoc2(viVoc, vbIsNewEntry, vbClearFrmMedShow, ChkBlankLinesChecked, vSearchResult, viSearchResultLang);

                // Reopens the edit notes when the notes box is checked and the media window is
                // visible but no longer showing them.
                if (chkNotes.Checked && mSession.Forms.MedShow.IsVisible && !mU.IsMedShowStillShowingEditNotes)
                {
                    ShowEditNotes(true);
                }

                // Handles the two entry windows in turn. Without a search result, or when the
                // search term lies in the other language's column, only focus is set, and SetFocus
                // gets true only for the first window.
                for (int i = 0; i < 2; i++)
                {
                    var curEntryWin = (cCurEntryWin)mU.CurEntries[i];
                    // if no SearchResult or Sterm is in other column, don't restore caret position
                    if (vSearchResult is null || curEntryWin.Lang != viSearchResultLang)
                    {
                        curEntryWin.SetFocus(i == 0);
                    }
                    else
                    {
                        mU.ShowCurVocSetSearchResultFocus(curEntryWin, vSearchResult);
                        int iSelStart = vSearchResult.ValidSelStart;
                        int iSelLength = vSearchResult.ValidSelLength;
                        if (curEntryWin.FocusedRtf is not null)
                        {
                            if (curEntryWin.Focus.IsOnWrdOrPhr)
                            {
                                // For words and phrases, the selection start and length are
                                // adjusted by reference for meta characters before they are
                                // applied to the rich text box.
                                mU.ShowCurVocTreatMetaChars(curEntryWin.FocusedRtfControl, ref iSelStart, ref iSelLength);
                            }

                            curEntryWin.FocusedRtf.SelectionStart = iSelStart;
                            curEntryWin.FocusedRtf.SelectionLength = iSelLength;
                        }
                        else if (curEntryWin.FocusedTxt is not null)
                        {
                            curEntryWin.FocusedTxt.SelectionStart = iSelStart;
                            curEntryWin.FocusedTxt.SelectionLength = iSelLength;
                        }
                    }

                    // Scroll bars of both windows follow whatever part now has focus, whichever
                    // branch set it.
                    curEntryWin.SetHscToFocusedAdds();
                    curEntryWin.SetHscToFocusedMeds();
                }
                lblNum.Text = mU.LblNumText(viVoc, iPos);
                ToolTip1.SetToolTip(lblNum, mU.LblNumToolTip(viVoc.ID));
                lblNum.Refresh();
                ShowVokWarning();
                RefreshView();
                // show 'ref' text for explanation
                for (int iTabControl = 0, loopTo1 = miTabControlVisibleCount - 1; iTabControl <= loopTo1; iTabControl++)
                {
                    if (mcboCatItems[iTabControl].Visible)
                    {
                        string sCatName = CboCatNameItem(iTabControl);
                        if (gV.StrHasContent(sCatName))
                        {
                            TxtCatRefSetText(iTabControl, viVoc.RefTextAndCatNameList(sCatName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
            }
            finally
            {
                miChanging = origChanging;
            }
        }

        public void SaveEntry(int vjPart)
        {
            // Nothing is saved without a current grid row. The save itself is done by
            // mU.SaveEntry2, which receives SelectionCountChanged as a callback so it can resize
            // the grid.
            if (!DgvVocHasCurrentRow)
                return;

            if (!mU.SaveEntry2(vjPart, CurVocID, ChkBlankLinesChecked, chkAutoComma.Checked, SelectionCountChanged))
                return;

            // If the grid has no current row after the save, the last row is selected.
            if (!DgvVocHasCurrentRow)
                DgvVocMoveLast();
        }

        void CboCatTableSet()
        {
            int OrigChanging = miChanging;
            try
            {
                // Fills at most three grid category combo boxes from the saved add-field table
                // names. The slot index only advances when gF.SetCbo returns true, so rejected
                // names leave no gaps.
                miChanging = miChanging + 1;
                int iTable = 0;
                foreach (string sTable in mU.ActOpt.mFieldListsSet.mEditAdd.TableNames)
                {
                    if (iTable >= 3)
                        break;
                    if (gF.SetCbo(mcboDgvCatNames[iTable], sTable, true))
                    {
                        mcboDgvCatNames[iTable].Visible = true;
                        iTable += 1;
                    }
                }

                miChanging = miChanging - 1;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", mUI.Res(768, "Fehler{{error}} beim Anzeigen der Zusatzkategorien"));
            }

            // Restores the original counter even when an exception skipped the decrement above.
            miChanging = OrigChanging;
        }


        void CboDgvCatNamesEvaluate()
        {
            // Wenn irgendeine cboDgvCatNames bereinigt/geändert wird, müssen alle Elemente neu berechnet werden
            ResetVirtualDgvCats();
            miChanging = miChanging + 1;
            // eine gültige Ausw. gibt es auch immer nachdem setzen:
            for (int i = 0, loopTo = 3 - 2; i <= loopTo; i++)
            {
                if (mcboDgvCatNames[i].SelectedIndex == 0)
                {
                    // unbedingt nach Index!
                    for (int j = i, loopTo1 = 3 - 2; j <= loopTo1; j++)
                        gF.SetCbo(mcboDgvCatNames[j], mcboDgvCatNames[j + 1].SelectedIndex);
                    mcboDgvCatNames[3 - 1].SelectedIndex = 0;
                }
            }

            // sichtbarkeit
            for (int vi = 1; vi < 3; vi++)
                mcboDgvCatNames[vi].Visible = mcboDgvCatNames[vi - 1].SelectedIndex > 0 && mcboDgvCatNames[vi - 1].Items.Count > vi + 1;

            miChanging = miChanging - 1;
            var lDgvCats = new List<cVirtualDgvCat>(3);
            var VFCatNames = new cVFTableList();
            for (int vi = 0; vi < 3; vi++)
            {
                if (mcboDgvCatNames[vi].SelectedIndex > 0)
                {
                    string s = CboDgvCatNameItem(vi);
                    VFCatNames.Add(s);
                }
            }

            // The chosen tables replace the stored add-field list. Only tables for which mU.VF.Cat
            // returns a category get a virtual grid, at most three of them.
            mU.ActOpt.mFieldListsSet.mEditAdd = VFCatNames;
            // als Add_fields-eintrag speichern
            foreach (var sTable in VFCatNames.TableNames)
            {
                if (lDgvCats.Count >= 3)
                    break;
                cCat lCat = mU.VF.Cat(sTable);
                if (lCat is not null)
                {
                    lDgvCats.Add(new cVirtualDgvCat(lCat));
                }
            }

            CatTablesShow2(!VFCatNames.IsEmpty, lDgvCats);
            mU.SetVirtualDgvCats(lDgvCats);
        }

        void ResetVirtualDgvCats()
        {
            // Resets all three category grids and removes their virtual sources from mU.
            for (int jCat = 0, loopTo = 3 - 1; jCat <= loopTo; jCat++)
            {
                ResetDgv(mdgvCats[jCat]);
                mU.SetVirtualDgvCat(jCat, null);
            }
        }

        void ResetVirtualDgvVoc()
        {
            ResetDgv(dgvVoc);
            mU.SetVirtualDgvVoc(null);
        }

        void ResetDgv(DataGridView vdgv)
        {
            // The current cell is cleared first, so none remains current while the data source,
            // rows and columns are removed.
            vdgv.CurrentCell = null;
            vdgv.DataSource = null;
            vdgv.Rows.Clear();
            vdgv.Columns.Clear();
        }

        void ResetVirtualDgvs()
        {
            ResetVirtualDgvVoc();
            ResetVirtualDgvCats();
            // The active entry ID is cleared after both grid kinds are reset.
            mU.ClearActiveVocId();
        }

        void SetCboCatNames()
        {
            var lFieldList = mU.ActOpt.mFieldListsSet.mEditCat;
            int iTableIndex = 0;
            foreach (string sTableName in lFieldList.TableNames)
            {
                // Only names that CboCatNameSet2 accepts take a tab slot, so tab indexes stay
                // contiguous.
                if (CboCatNameSet2(iTableIndex, sTableName))
                    iTableIndex += 1;
            }

            // If every tab already has a category, nothing more is done. Otherwise each remaining
            // tab's name box is set to index 0, with mbChangingCboCatName set around each change.
            iTableIndex = Math.Min(iTableIndex, miTabControlCount);
            if (iTableIndex >= miTabControlCount)
                return;
            // wichtig zuerst catName auf 0
            for (int c = iTableIndex, loopTo1 = miTabControlCount - 1; c <= loopTo1; c++)
            {
                mbChangingCboCatName = true;
                gF.SetCbo(mcboCatNames[c], 0);
                mbChangingCboCatName = false;
            }
        }

        void CboCatNamesEvaluate()
        {
            int count = 0;
            for (int index = 0, loopTo = miTabControlCount - 1; index <= loopTo; index++)
            {
                var cbo = mcboCatNames[index];
                // Moves every selection above 0 toward the front, with count as the next free
                // slot. With four tabs, 0, 3, 0, 5 becomes 3, 5, 0, 0: slot 0 takes 3, slot 1
                // takes 5, and slots 2 and 3 are set to 0.
                if (cbo.SelectedIndex > 0)
                {
                    if (index > count)
                    {
                        mbChangingCboCatName = true;
                        gF.SetCbo(mcboCatNames[count], mcboCatNames[index].SelectedIndex);
                        mbChangingCboCatName = false;
                    }

                    count += 1;
                }
            }

            for (int index = count, loopTo1 = miTabControlCount - 1; index <= loopTo1; index++)
                gF.SetCbo(mcboCatNames[index], 0);
            ShowCatsForCurEntry();
            var lFieldList = new cVFTableList();
            // Only tabs with a non-empty category name are kept in the stored edit category list.
            for (int iCat = 0, loopTo2 = miTabControlCount - 1; iCat <= loopTo2; iCat++)
            {
                string sCatTableName = CboCatNameItem(iCat);
                if (gV.StrHasContent(sCatTableName))
                    lFieldList.Add(sCatTableName);
            }

            mU.ActOpt.mFieldListsSet.mEditCat = lFieldList;
            for (int index = 0, loopTo3 = miTabControlCount - 1; index <= loopTo3; index++)
            {
                var cbo = mcboCatItems[index];
                // cboCatItems index -> Setzt die passenden Elemente rein:
                mbChangingCboCatItem = true;
                cbo.Items.Clear();
                var lCatItem = mU.CatItems(CboCatNameItem(index));
                if (lCatItem is object && lCatItem.Length > 0)
                {
                    cbo.Items.AddRange(lCatItem);
                }

                mbChangingCboCatItem = false;
            }
        }

        void SelectionCountChanged()
        {
            // The grid gets one row more than the selection count: 10 selected entries give 11
            // rows.
            DgvVocRowCount = mU.SelectionCount + 1;
        }


        private void mmuEditTableSetBaseSort_Click(object sender, EventArgs e)
        {
            if (!mbInitializeDone)
            {
                return;
            }

            // Base sorting is refused before initialisation, without a virtual grid, with an empty
            // selection, or while the filter is on. The grid is refreshed only when mU.SetBaseSort
            // returns true.
            if (mU.VirtualDgvVoc is null || mU.IsSelectionEmpty)
            {
                return;
            }

            if (NeedsToDeactivateFilter())
            {
                return;
            }

            if (mU.SetBaseSort())
            {
                dgvVoc.Refresh();
                TpgEditChanged();
            }
        }

        bool NeedsToDeactivateFilter()
        {
            // With the filter on, the user is told to turn it off, focus moves to the filter box,
            // and true makes the caller cancel.
            if (!chkApplyFilter.Checked)
            {
                return false;
            }

            mUI.MsgBoxWithProgramTitle(mUI.Res(10559, "Bitte deaktivieren Sie zunächst den Filter!"));
            gF.SecureSetFocus(chkApplyFilter);
            return true;
        }


        private void mmuEditTableMoveEntriesUp_Click(object sender, EventArgs e)
        {
            // Direction -1 moves up, 1 moves down, and 0 is passed for the move-to command.
            EditTableMoveEntries(-1);
        }

        private void mmuEditTableMoveEntriesDown_Click(object sender, EventArgs e)
        {
            EditTableMoveEntries(1);
        }

        private void mmuEditTableMoveTo_Click(object sender, EventArgs e)
        {
            EditTableMoveEntries(0);
        }

        void EditTableMoveEntries(int viDirection = 0)
        {
            if (!mbInitializeDone)
            {
                return;
            }

            if (mU.VirtualDgvVoc is null || mU.IsSelectionEmpty)
            {
                return;
            }

            if (NeedsToDeactivateFilter())
            {
                return;
            }

            var lcells = dgvVoc.SelectedCells;
            var lRowIndexes = new List<int>();
            int fromIndex = int.MaxValue;
            int imoveCount = 0;
            // Counts distinct rows of the selected cells and takes the lowest row as the start.
            // Cells in rows 4, 4 and 6 give a start of 4 and a count of 2, so the count is of
            // rows, not of the span between them.
            foreach (DataGridViewCell cell in lcells)
            {
                int rowIndex = cell.RowIndex;
                if (!lRowIndexes.Contains(rowIndex))
                {
                    fromIndex = Math.Min(fromIndex, rowIndex);
                    imoveCount += 1;
                    lRowIndexes.Add(rowIndex);
                }
            }

            // Without selected cells, only the current row is moved.
            if (imoveCount == 0)
            {
                fromIndex = CurVocPos;
                imoveCount = 1;
            }

            if (mU.MoveEntries(fromIndex, imoveCount, viDirection))
            {
                dgvVoc.Refresh();
                TpgEditChanged();
            }
        }

        void EnableAutoSaveTimer()
        {
            tmrAutoSave.Enabled = true;
        }

        private void tmrAutoSave_Tick(object sender, EventArgs e)
        {
            // A tick does anything visible only when mU.TmrAutoSaveTick returns true and
            // gV.Confirm(false) also returns true. The current time is then written into the
            // filter check box's text.
            switch (mU.TmrAutoSaveTick())
            {
                case true:
                    {
                        if (gV.Confirm(false))
                        {
                            chkApplyFilter.Text = gV.Tx("~1 AutoSave", System.DateTime.Now.ToLongTimeString());
                        }

                        break;
                    }
            }
        }

        private void chkNotes_CheckedChanged(object sender, EventArgs e)
        {
            // Changes during initialisation, or made while mbChangingChkNotes is set, are ignored.
            if (!mbInitializeDone)
                return;
            if (mbChangingChkNotes)
                return;

            ShowEditNotes(ChkNotesChecked);
        }

        void ShowEditNotes(bool vbShow)
        {
            if (vbShow)
            {
                mSession.W.WMedShow.Show(mU.WMedShowShowArgsEditNotes());
            }
            else if (mU.IsMedShowStillShowingEditNotes)
            {
                mSession.Forms.MedShow.Clear();
            }

        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base
            // control is disposed.
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
