/*
 * Builds and refreshes the vocabulary grid and up to three category grids of the edit control, and
 * copies the control's check boxes, combos and line counts to and from a cVFUserOptEdit options
 * object. Each grid column is added twice under the same internal name: once to the WinForms
 * DataGridView and once to a matching virtual grid object, whose GetColumnValue lookups then fill
 * the cells by that name. Keyboard handlers turn raw key events into editor key codes and pass
 * them to mU, the editing logic object. Closing, dictionary switching and activation run fixed
 * sequences in which options are read and virtual grids reset before the form is hidden or
 * reshown. Programmatic changes to combos, check boxes and scroll bars are wrapped in mbChanging…
 * flags or the miChanging counter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Frame;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Editing
{
    internal partial class wEdit : UserControl, IwEdit, IwFrameChildEdit, IwFrameChildTrainOrEdit, IwFrameChild
    {
        /// <summary>
        /// Lays out the category grids above the vocabulary grid, or hides them and lets the
        /// vocabulary grid take their space. With N visible grids, the width of the vocabulary grid
        /// less N-1 gaps of Pix(8) is split evenly: for a width of 616, a gap of 8 and N = 3, each
        /// grid is (616 - 16) / 3 = 200 wide and starts at offsets 0, 208 and 416 from the first
        /// grid.
        /// </summary>
        private void CatTablesShow2(bool vbVisible, List<cVirtualDgvCat> vNewVirtualDgvCats)
        {
            // Hidden: the vocabulary grid moves up to where the first category grid starts and
            // stretches to the tab page bottom, less the tab header and one gap.
            if (!vbVisible)
            {
                for (var i = 0; i <= 2; ++i)
                    mdgvCats[i].Visible = false;
                dgvVoc.Top = mdgvCats[0].Top;
                dgvVoc.Height = tabEdit.Height - tabEdit.ItemSize.Height - cOS.Pix(8) - dgvVoc.Top;
                return;
            }
            // Visible: the vocabulary grid starts one gap below the first category grid, so its
            // height is computed from that bottom edge plus the gap.
            dgvVoc.Height = tabEdit.Height - tabEdit.ItemSize.Height - (mdgvCats[0].Bottom + cOS.Pix(8)) - cOS.Pix(8);
            dgvVoc.Top = mdgvCats[0].Bottom + cOS.Pix(8);
            int count = vNewVirtualDgvCats.Count;
            if (count > 0)
            {
                int newWidth = gV.DivRound(dgvVoc.Width - (cOS.Pix(8) * (count - 1)), count);
                for (var i = 0; i <= (count - 1); ++i)
                {
                    mdgvCats[i].Width = newWidth;
                    mdgvCats[i].Left = mdgvCats[0].Left + ((newWidth + cOS.Pix(8)) * i);
                    mcboDgvCatNames[i].Left = mdgvCats[i].Left;
                }
                // The first unused name combo is pushed to the right edge of the vocabulary grid;
                // with three grids there is no spare combo, so this is skipped.
                if (count < 3)
                    mcboDgvCatNames[count].Left = dgvVoc.Right - mcboDgvCatNames[count].Width;
            }
            for (var i = 0; i <= 2; ++i)
            {
                // Grids beyond the count are hidden and not refreshed; each shown grid is rebuilt,
                // then its column widths and read-only state are set from its virtual grid.
                mdgvCats[i].Visible = (i < count);
                if (!(i < count))
                    continue;
                RefreshDgvCat(mdgvCats[i], vNewVirtualDgvCats[i], mUI);
                cVirtualDgvCatWin.SetColWidth(vNewVirtualDgvCats[i], mdgvCats[i], 24, 24, miGRID_ID_COLUMN_WIDTH_PX);
                cVirtualDgvCatWin.SetReadOnly(vNewVirtualDgvCats[i], mdgvCats[i]);
            }
        }

        /// <summary>
        /// Rebuilds a category grid from scratch: a Scope and a Name column, then one row per
        /// category item. An exception while building columns is reported at medium level, and row
        /// filling still runs with whatever columns were added.
        /// </summary>
        private static void RefreshDgvCat(DataGridView dgvCat, cVirtualDgvCat vVirtualDgvCat, cUI vUI)
        {
            try
            {
                dgvCat.SuspendLayout();
                dgvCat.Columns.Clear();
                var tableName = vVirtualDgvCat.Cat.TableName;
                // The Scope column is right-aligned only when the category reports that it has
                // only single numeric and unique scopes.
                var bRightAlign = vVirtualDgvCat.Cat.HasOnlySingleNumericAndUniqueScopes;
                RefreshDgvCatAddTxtColumn(dgvCat, vVirtualDgvCat, cVirtualDgvCatColumn.nType.Scope, "Scope", cVFFieldUI.GetCaptionCatColScope(tableName, vUI), bRightAlign);
                RefreshDgvCatAddTxtColumn(dgvCat, vVirtualDgvCat, cVirtualDgvCatColumn.nType.Name, "Name", cVFFieldUI.GetCaptionCatColName(tableName, vUI), false);
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.Medium, ex, "", "");
            }
            // When gV.Confirm(false) is true, every row is filled here by looking up each cell
            // through its column name. Otherwise only the row count is set, to the item count plus
            // one.
            if (gV.Confirm(false))
            {
                for (int childItemIndex = 0; childItemIndex < vVirtualDgvCat.CatItemCount; ++childItemIndex)
                {
                    object[] obj = new object[dgvCat.ColumnCount];
                    for (int jColumnIndex = 0; jColumnIndex < dgvCat.ColumnCount; ++jColumnIndex)
                        obj[jColumnIndex] = vVirtualDgvCat.GetColumnValue(dgvCat.Columns[jColumnIndex].Name, childItemIndex);
                    dgvCat.Rows.Add(obj);
                }
            }
            else
                cMonoProblemWin.DGV_RowCount_set(dgvCat, vVirtualDgvCat.CatItemCount + 1);
            dgvCat.ResumeLayout();
        }

        /// <summary>
        /// Rewrites the cells of one grid row; the row index is used directly as the category item
        /// index, so the grid rows must be in item order.
        /// </summary>
        private static void RefreshDgvCatWriteRow(DataGridView vdgvCat, int vjRowIndex, cVirtualDgvCat vVirtualDgvCat)
        {
            for (int jColumnIndex = 0; jColumnIndex < vdgvCat.ColumnCount; ++jColumnIndex)
                vdgvCat.Rows[vjRowIndex].Cells[jColumnIndex].Value = vVirtualDgvCat.GetColumnValue(vdgvCat.Columns[jColumnIndex].Name, vjRowIndex);
        }

        /// <summary>
        /// Adds a text column to the grid and registers a virtual column under the same name,
        /// keeping both column lists parallel for later GetColumnValue lookups.
        /// </summary>
        private static void RefreshDgvCatAddTxtColumn(DataGridView vdgvCat, cVirtualDgvCat vVirtualDgvCat, cVirtualDgvCatColumn.nType veType, string vsColumnName, string vsHeaderText, bool vbRightAlign)
        {
            var newColumn = new DataGridViewTextBoxColumn();
            newColumn.Name = vsColumnName;
            newColumn.HeaderText = vsHeaderText;
            newColumn.DefaultCellStyle.Alignment = vbRightAlign ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            vdgvCat.Columns.Add(newColumn);
            vVirtualDgvCat.Add(new cVirtualDgvCatColumn(vsColumnName, veType));
        }

        /// <summary>
        /// Sets a category reference text programmatically. The combo is reset to its first entry
        /// before the text is written, and mbChangingCboCatItem stays true during both steps so
        /// that handlers checking the flag can tell this apart from user input.
        /// </summary>
        private void TxtCatRefSetText(int vjITab, string vsText)
        {
            mbChangingCboCatItem = true;
            mcboCatItems[vjITab].SelectedIndex = 0;
            mtxtCatRefs[vjITab].Text = vsText;
            mbChangingCboCatItem = false;
        }

        /// <summary>
        /// Sets the number scroll bar with mbChangingVscNum raised, so a handler checking the flag
        /// does not treat the new value as a user scroll.
        /// </summary>
        public int VscNumValue
        {
            set
            {
                mbChangingVscNum = true;
                gF.SetVsc(vscNum, value);
                mbChangingVscNum = false;
            }
        }

        /// <summary>
        /// Selects the entry whose text equals the table name in the name combo of the given tab.
        /// It returns false when the tab index is not below miTabControlCount or no entry past
        /// index 0 matches, and true after selecting the first match.
        /// </summary>
        public bool CboCatNameSet2(int vjICat, string vsTableName)
        {
            if (vjICat >= miTabControlCount)
                return false;
            //Attention: vgl. CboCatNamesEvaluate
            // CboCatNames.SelectedIndex = 0 can not be changed, since it triggers the ComboCatNames_SelectedIndexChanged event, which in turn requires a specifig non-zero index!
            for (int iOtherIndex = 1; iOtherIndex < mcboCatNames[vjICat].Items.Count; ++iOtherIndex)
            {
                if (mcboCatNames[vjICat].Items[iOtherIndex].ToString() != vsTableName)
                    continue;
                // The flag is raised only around the actual selection change, so the
                // SelectedIndexChanged handler can skip its normal reaction.
                mbChangingCboCatName = true;
                gF.SetCbo(mcboCatNames[vjICat], iOtherIndex);
                mbChangingCboCatName = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when layout work should be skipped: before initialisation has finished,
        /// while the control is hidden, or when the client area is narrower or lower than Pix(70).
        /// </summary>
        private bool ExitLayout()
        {
            if (!mbInitializeDone || !Visible)
                return true;
            if (ClientRectangle.Width < cOS.Pix(70))
                return true;
            return ClientRectangle.Height < cOS.Pix(70);
        }

        /// <summary>
        /// A category name combo counts as active only if its index is within the visible tab
        /// count, a table other than entry 0 is selected, and its item combo is shown.
        /// </summary>
        private bool CboCatNameIsActive(int vjICbo)
        {
            if (vjICbo < 0 || vjICbo >= miTabControlVisibleCount)
                return false;
            return (mcboCatNames[vjICbo].SelectedIndex > 0) && mcboCatItems[vjICbo].Visible;
        }

        /// <summary>
        /// Sets the filter check box while miChanging is raised. It is a counter rather than a
        /// flag, so nested programmatic changes stay guarded until the outermost one finishes.
        /// </summary>
        private bool ChkApplyFilterValue
        {
            set
            {
                ++miChanging;
                chkApplyFilter.Checked = value;
                --miChanging;
            }
        }

        /// <summary>
        /// Collects the search settings from the search panel. Additional text and media are
        /// searched only when both the search check box and the matching display check box are
        /// ticked. The font combo index is shifted down by one, so its first entry becomes -1. The
        /// direction flag is true only when the first direction entry is selected.
        /// </summary>
        private cSearchArgs ToSearchArgs()
        {
            var searchArgs = new cSearchArgs(txtSearch.Text, chkSearchLang0.Checked, chkSearchLang1.Checked, chkSearchWrd.Checked, chkSearchPhr.Checked, chkSearchAdd.Checked && chkAdd0.Checked, chkSearchMed.Checked && chkMed0.Checked, chkSearchCat.Checked);
            searchArgs.SetFilter(cboSearchFont.SelectedIndex - 1, chkSearchCase.Checked, chkSearchFullWord.Checked, (cboSearchDirec.SelectedIndex == 0));
            return searchArgs;
        }

        /// <summary>
        /// Loads options into the controls. With vbOnlyChkForLoad the method stops after the
        /// show/hide check boxes and leaves line counts, size factors and search settings
        /// unchanged.
        /// </summary>
        private void FromVFUserOpt(cVFUserOptEdit vOpt, bool vbOnlyChkForLoad)
        {
            chkApplyFilter.Checked = vOpt.mbApplyFilter;
            ChkBlankLinesChecked = vOpt.mbEmpty;
            chkWrd0.Checked = vOpt.mbWrd1;
            chkPhr1.Checked = vOpt.mbPhr1;
            chkAdd0.Checked = vOpt.mbAdd1;
            chkView0.Checked = vOpt.mbView1;
            // One check box serves both the studio flag and the media flag; which option field it
            // reads depends on mU.UseStudio, and ToVFUserOpt writes back to the same field.
            if (mU.UseStudio)
                chkMed0.Checked = vOpt.mbStudio;
            else
                chkMed0.Checked = vOpt.mbMed1;
            chkPnlCat.Checked = vOpt.mbTab;
            chkSearch.Checked = vOpt.mbSearch;
            ChkAutoCommaChecked = vOpt.mbAutoComma;
            ChkShowSepChecked = vOpt.mbShowSep;
            if (vbOnlyChkForLoad)
                return;
            // The four line-count boxes are set under mbChangingTxtLines, so handlers that check
            // the flag do not react to each of these four changes.
            mbChangingTxtLines = true;
            mTxtWrdLines.ShoValue = vOpt.mhWrdLines;
            mTxtPhrLines.ShoValue = vOpt.mhPhrLines;
            mTxtAddLines.ShoValue = vOpt.mhAddLines;
            mTxtTabLines.ShoValue = vOpt.mhTabLines;
            mbChangingTxtLines = false;
            mfDisplaySizeFac = vOpt.mfDisplaySizeFac;
            mfRtfHeightFac = vOpt.mfRtfHeightFac;
            chkSearchCase.Checked = vOpt.mbSearchCase;
            chkSearchFullWord.Checked = vOpt.mbSearchFullWord;
            chkSearchWrd.Checked = vOpt.mbSearchWrd;
            chkSearchPhr.Checked = vOpt.mbSearchPhr;
            chkSearchAdd.Checked = vOpt.mbSearchAdd;
            chkSearchMed.Checked = vOpt.mbSearchMed;
            chkSearchLang0.Checked = vOpt.mbSearchLang_1;
            chkSearchLang1.Checked = vOpt.mbSearchLang_2;
            chkSearchCat.Checked = vOpt.mbSearchTab;
            // Search font and direction are restored as raw combo indices, the same values
            // ToVFUserOpt stores, so a save followed by a load returns the same selection.
            gF.SetCbo(cboSearchFont, vOpt.miSearchFont);
            gF.SetCbo(cboSearchDirec, vOpt.miSearchDirec);
        }

        /// <summary>
        /// Writes the control state back into the options object. Only one of mbStudio and mbMed1
        /// is written, depending on mU.UseStudio, so the other keeps its previous value.
        /// miLastVocId comes from the caller rather than from any control.
        /// </summary>
        private void ToVFUserOpt(cVFUserOptEdit vOpt, int viEditLastVocId)
        {
            vOpt.mbApplyFilter = chkApplyFilter.Checked;
            vOpt.mbEmpty = chkBlankLines.Checked;
            vOpt.mbWrd1 = chkWrd0.Checked;
            vOpt.mbPhr1 = chkPhr1.Checked;
            vOpt.mbAdd1 = chkAdd0.Checked;
            vOpt.mbView1 = chkView0.Checked;
            if (mU.UseStudio)
                vOpt.mbStudio = chkMed0.Checked;
            else
                vOpt.mbMed1 = chkMed0.Checked;
            vOpt.mbTab = chkPnlCat.Checked;
            vOpt.mbSearch = chkSearch.Checked;
            vOpt.mbAutoComma = chkAutoComma.Checked;
            vOpt.mhWrdLines = mTxtWrdLines.ShoValue;
            vOpt.mhPhrLines = mTxtPhrLines.ShoValue;
            vOpt.mhAddLines = mTxtAddLines.ShoValue;
            vOpt.mhTabLines = mTxtTabLines.ShoValue;
            vOpt.mfDisplaySizeFac = mfDisplaySizeFac;
            vOpt.mfRtfHeightFac = mfRtfHeightFac;
            vOpt.mbShowSep = chkShowSep.Checked;
            vOpt.miLastVocId = viEditLastVocId;
            vOpt.mbSearchCase = chkSearchCase.Checked;
            vOpt.mbSearchFullWord = chkSearchFullWord.Checked;
            vOpt.mbSearchWrd = chkSearchWrd.Checked;
            vOpt.mbSearchPhr = chkSearchPhr.Checked;
            vOpt.mbSearchAdd = chkSearchAdd.Checked;
            vOpt.mbSearchMed = chkSearchMed.Checked;
            vOpt.mbSearchLang_1 = chkSearchLang0.Checked;
            vOpt.mbSearchLang_2 = chkSearchLang1.Checked;
            vOpt.mbSearchTab = chkSearchCat.Checked;
            vOpt.miSearchFont = cboSearchFont.SelectedIndex;
            vOpt.miSearchDirec = cboSearchDirec.SelectedIndex;
        }

        /// <summary>
        /// Display size factor used by DisplaySizeToTxt; in this file it is changed only when
        /// options are loaded.
        /// </summary>
        public float DisplaySizeFac
        {
            get
            {
                return mfDisplaySizeFac;
            }
        }

        /// <summary>
        /// Height factor for the rich text boxes; saved and restored together with the other
        /// options.
        /// </summary>
        public float RtfHeightFac
        {
            get
            {
                return mfRtfHeightFac;
            }
            set
            {
                mfRtfHeightFac = value;
            }
        }

        public int RtfGap_px
        {
            get
            {
                return miRTF_GAP_px;
            }
        }

        public bool InitializeDone
        {
            get
            {
                return mbInitializeDone;
            }
        }

        private void PlayErrorSound()
        {
            gM.AudioVideo.PlayErrorSound(mSession);
        }

        public MenuStrip MainMenuStrip
        {
            get
            {
                return mnsMain;
            }
        }

        /// <summary>
        /// Maps a key in a word or phrase box or its separator box to a nVokKey and lets mU handle
        /// it; the key is marked handled only if mU reports that it handled it. Keys pressed with
        /// Alt and keys without a mapping are ignored. -1 serves as the "no mapping" value.
        /// </summary>
        public void VokMainOrSepKeyDown(int vjPart, KeyEventArgs e, bool vbFromSep)
        {
            if (e.Alt)
                return;

            var key = e.KeyCode;
            uEdit.nVokKey keyChanged = (uEdit.nVokKey)(-1);

            // Ctrl+Backspace is treated as Ctrl+Enter, and as Shift+Ctrl+Enter with Shift held.
            // Backspace matches none of the branches of the following if chain, so this mapping is
            // kept.
            if (key == Keys.Back && e.Control)
                keyChanged = e.Shift ? uEdit.nVokKey.ShiftControlEnter : uEdit.nVokKey.ControlEnter;
            if (key == Keys.Up)
                keyChanged = e.Control ? uEdit.nVokKey.ControlUp : uEdit.nVokKey.Up;
            else if (key == Keys.Down)
                keyChanged = e.Control ? uEdit.nVokKey.ControlDown : uEdit.nVokKey.Down;
            else if (key == Keys.Tab)
                keyChanged = e.Shift ? uEdit.nVokKey.ShiftTab : uEdit.nVokKey.Tab;
            else if (key == Keys.Return)
                keyChanged = e.Shift ? uEdit.nVokKey.ShiftEnter : uEdit.nVokKey.Enter;
            if ((int)keyChanged == -1)
                return;

            // ProvokeValidation is passed along so mU can trigger validation of the current field
            // before moving focus.
            if (mU.VokMainOrSepKeyDown2(vjPart, keyChanged, vbFromSep, ProvokeValidation))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same mapping as VokMainOrSepKeyDown for additional text boxes, but Backspace is not
        /// mapped, Shift is ignored with Enter, and Ctrl is ignored with Tab.
        /// </summary>
        public void AddMainOrSepKeyDown(int vjPart, KeyEventArgs e, bool vbFromSep)
        {
            if (e.Alt)
                return;

            var key = e.KeyCode;
            uEdit.nAddKey keyChanged = (uEdit.nAddKey)(-1);

            if (key == Keys.Return)
                keyChanged = e.Control ? uEdit.nAddKey.ControlEnter : uEdit.nAddKey.Enter;
            else if (key == Keys.Up)
                keyChanged = e.Control ? uEdit.nAddKey.ControlUp : uEdit.nAddKey.Up;
            else if (key == Keys.Down)
                keyChanged = e.Control ? uEdit.nAddKey.ControlDown : uEdit.nAddKey.Down;
            else if (key == Keys.Tab)
                keyChanged = e.Shift ? uEdit.nAddKey.ShiftTab : uEdit.nAddKey.Tab;
            if ((int)keyChanged == -1)
                return;

            if (mU.AddMainOrSepKeyDown2(vjPart, keyChanged, vbFromSep, ProvokeValidation))
            {
                e.Handled = true;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            OK();
        }

        private void mmuRemoveOldAudPho_Click(object sender, EventArgs e)
        {
            mU.RemoveOldAudPho();
        }

        /// <summary>
        /// When the program is ending, the user chooses Yes to save and close, Cancel to keep the
        /// form open, or any other answer to close without saving. Otherwise the form closes
        /// without saving only after the user confirms that all changes may be discarded.
        /// </summary>
        public void Cancel(bool vbEndProgram = false)
        {
            if (vbEndProgram)
            {
                switch (mU.ConfirmSaveChangesOnEndProgram())
                {
                    case cOS.DialogResult.Cancel:
                        vbEndProgram = false;
                        break;
                    case cOS.DialogResult.Yes:
                        CloseForm(true, null, vbEndProgram);
                        break;
                    default:
                        CloseForm(false, null, vbEndProgram);
                        break;
                }
            }
            else
            {
                if (!mU.ConfirmDiscardAllChanges())
                    return;
                CloseForm(false);
            }
        }

        /// <summary>
        /// Closes with changes saved and passes the next frame action on to mU.CloseForm2.
        /// </summary>
        public void CancelAndContinue(cFrameAction vNextAction)
        {
            CloseForm(true, vNextAction);
        }

        /// <summary>
        /// Closes the edit form in a fixed order. Focus is removed from the entry page and the
        /// active entry is cleared. Empty entries may be deleted only when saving. OptionsGet(true)
        /// runs before the virtual grids are reset. After mU closes the file, the form is hidden,
        /// and EndShow is told whether closing returned an error.
        /// </summary>
        private void CloseForm(bool vbSaveChanges, cFrameAction vNextAction = null, bool vbEndProgram = false)
        {
            gM.OS.CursorSetHourglass();
            if (TpgEntryIsSelected)
            {
                RemoveFocus();
            }
            mU.ClearActiveVocId();
            if (vbSaveChanges)
            {
                mU.MayDeleteEmptyEntries();
            }
            OptionsGet(true);
            ResetVirtualDgvs();
            gM.nVFOpenError result = mU.CloseForm2(vbSaveChanges, vNextAction, vbEndProgram);
            HideForm();
            mU.EndShow(result != gM.nVFOpenError.None, vbEndProgram);
        }

        /// <summary>
        /// Rebuilds the vocabulary grid. Combos and category names are refreshed first, then one
        /// column is added per field of the edit field list, followed by the result columns enabled
        /// in the view options. Rows come from the sorted selection, and the finished virtual grid
        /// is passed to mU. Any exception is reported, and the cursor is reset to default in every
        /// case.
        /// </summary>
        private void RefreshDgvVoc()
        {
            ResetVirtualDgvVoc();
            mU.VF.CalcFieldsKnown();
            RefreshCbos();
            CboCatTableSet();
            CboDgvCatNamesEvaluate();
            SetCboCatNames();
            CboCatNamesEvaluate();
            gM.OS.CursorSetHourglass();
            cVFFieldList fieldList = mU.SetEditVoc;

            try
            {
                var VirtualDgvVoc = new cVirtualDgvVoc();
                dgvVoc.SuspendLayout();
                dgvVoc.Columns.Clear();
                foreach (cVFField fld in fieldList.mFields)
                {
                    gM.nFT nType = fld.FieldType;
                    // Id, creation, base sort and change columns are right-aligned.
                    if (nType == gM.nFT.VocID || nType == gM.nFT.VocCreated || nType == gM.nFT.VocBaseSort)
                        RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, nType);
                    else if (nType == gM.nFT.VocChanged)
                        RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, nType);
                    else if (nType == gM.nFT.VocCapt1 || nType == gM.nFT.VocCapt2)
                    {
                        //Hint: Siehe auch uEdit.WriteVocFields
                        int jType = (nType == gM.nFT.VocCapt1) ?
                            1 :
                            2;
                        // Caption columns take their alignment from the mirror setting of language
                        // 1 or 2, so a right-to-left language is right-aligned.
                        bool bRightAlign = mU.VF.mbAlignMirror[jType];
                        RefreshDgvVocAddTxtColumn(VirtualDgvVoc, bRightAlign, nType);
                    }
                    else if (nType == gM.nFT.CatName)
                    {
                        // Category columns whose table is not in the file are skipped, so neither
                        // grid gets a column for them.
                        if (!mU.VF.ContainsCat(fld.CatTableName))
                            continue;
                        RefreshDgvVocAddCatSelectColumn(VirtualDgvVoc, nType, fld.CatTableName);
                    }
                    else if (nType == gM.nFT.CatRef)
                    {
                        if (!mU.VF.ContainsCat(fld.CatTableName))
                            continue;
                        RefreshDgvVocAddTxtColumn(VirtualDgvVoc, false, nType, fld.CatTableName);
                    }
                    else
                        gM.UnexpectedCase("");
                }
                if (mSession.mWinOpt.mView.mbResultsValue)
                    RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, gM.nFT.ResultsValue);
                if (mSession.mWinOpt.mView.mbResultsFirstLearned)
                    RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, gM.nFT.ResultsFirstLearned);
                if (mSession.mWinOpt.mView.mbResultsLastLearned)
                    RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, gM.nFT.ResultsLastLearned);
                if (mSession.mWinOpt.mView.mbResultsAge)
                    RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, gM.nFT.ResultsAge);
                if (mSession.mWinOpt.mView.mbResultsUnits)
                    RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, gM.nFT.ResultsUnits);
                if (mSession.mWinOpt.mView.mbResultsTutBox)
                    RefreshDgvVocAddTxtColumn(VirtualDgvVoc, true, gM.nFT.TutBox);
                if (mSession.mWinOpt.mView.mbResultsBook)
                    RefreshDgvVocAddChkColumn(VirtualDgvVoc, gM.nFT.UserBook);

                try
                {
                    // The filter is forced off when the session does not show the edit filter. If
                    // anything in this step throws while the filter is on, the filter is switched
                    // off both in the options and in the check box before the error is shown.
                    if (!mSession.mShow.Edit_Filter)
                        mU.ActOpt.mbApplyFilter = false;
                    ChkApplyFilterValue = mU.ActOpt.mbApplyFilter;
                }
                catch (Exception ex)
                {
                    if (mU.ActOpt.mbApplyFilter)
                    {
                        mU.ActOpt.mbApplyFilter = false;
                        ChkApplyFilterValue = false;
                        gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex, "", mUI.Res(767, "Fehler{{error}} beim Filtern{{-}}"));
                    }
                }
                // Normally (Filter = false) all vocabulary will be shown in the masks table window
                mU.GetAndSortSelection(chkApplyFilter.Checked);
                // When gV.Confirm(false) is true, every cell is filled here from mU by column
                // name, with the hourglass cursor and the previous cursor restored from the stack
                // afterwards. Otherwise only the row count is set, to the selection count plus
                // one.
                if (gV.Confirm(false))
                {
                    int stackedCursor = gM.OS.CursorToStack();
                    gM.OS.CursorSetHourglass();
                    for (int jSelection = 0; jSelection < mU.SelectionCount; ++jSelection)
                    {
                        object[] obj = new object[dgvVoc.ColumnCount];
                        for (int jColumnIndex = 0; jColumnIndex < dgvVoc.ColumnCount; ++jColumnIndex)
                        {
                            obj[jColumnIndex] = mU.DgvVocGetColumnValue(VirtualDgvVoc, jSelection, dgvVoc.Columns[jColumnIndex].Name);
                        }
                        dgvVoc.Rows.Add(obj);
                    }
                    gM.OS.CursorFromStack(stackedCursor);
                }
                else
                    DgvVocRowCount = mU.SelectionCount + 1;
                mU.SetVirtualDgvVoc(VirtualDgvVoc);
                dgvVoc.ResumeLayout();
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex, "", "");
            }
            gM.OS.CursorSetDefault();
        }

        /// <summary>
        /// Adds a text column to the vocabulary grid and a matching virtual column. The internal
        /// name built from field type and category table is used for both, and the caption comes
        /// from the field UI for the edit context.
        /// </summary>
        private void RefreshDgvVocAddTxtColumn(cVirtualDgvVoc vVirtualDgvVoc, bool vbRightAlign, gM.nFT veFT, string vsCatTableName = "")
        {
            string strColumnName = cVFField.GridColumnNameInternal(veFT, vsCatTableName);
            var newColumn = new DataGridViewTextBoxColumn();
            newColumn.Name = strColumnName;
            newColumn.HeaderText = cVFFieldUI.GetCaption(veFT, vsCatTableName, cVFFieldUI.nContext.Edit, mUI, mU.VF);
            newColumn.DefaultCellStyle.Alignment = vbRightAlign ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            dgvVoc.Columns.Add(newColumn);
            vVirtualDgvVoc.Add(new cVirtualDgvVocColumn(strColumnName,
                                                        veFT,
                                                        vsCatTableName,
                                                        vbRightAlign));
        }

        /// <summary>
        /// Adds a "..." button column for choosing a category. When gV.Confirm(true) is true,
        /// nothing is added to either the grid or the virtual grid, so the two still match.
        /// </summary>
        private void RefreshDgvVocAddCatSelectColumn(cVirtualDgvVoc vVirtualDgvVoc, gM.nFT veFT, string vsCatTableName = "")
        {
            if (gV.Confirm(true))
                return;
            string strColumnName = cVFField.GridColumnNameInternal(veFT, vsCatTableName);
            var newColumn = new DataGridViewButtonColumn();
            newColumn.Name = strColumnName;
            newColumn.HeaderText = cVFFieldUI.GetCaption(veFT, vsCatTableName, cVFFieldUI.nContext.Edit, mUI, mU.VF);
            newColumn.FlatStyle = FlatStyle.Standard;
            newColumn.Text = "...";
            newColumn.UseColumnTextForButtonValue = true;
            dgvVoc.Columns.Add(newColumn);
            vVirtualDgvVoc.Add(new cVirtualDgvVocColumn(strColumnName,
                                                        veFT,
                                                        vsCatTableName,
                                                        false));
        }

        /// <summary>
        /// Adds a two-state check box column for the book flag; it has no category table, so the
        /// name and the virtual column use an empty table name.
        /// </summary>
        private void RefreshDgvVocAddChkColumn(cVirtualDgvVoc vVirtualDgvVoc, gM.nFT veFT)
        {
            string strColumnName = cVFField.GridColumnNameInternal(veFT, "");
            var newColumn = new DataGridViewCheckBoxColumn();
            newColumn.Name = strColumnName;
            newColumn.HeaderText = cVFFieldUI.GetCaption(veFT, cVFFieldUI.nContext.Edit, mUI, mU.VF);
            newColumn.ThreeState = false;
            dgvVoc.Columns.Add(newColumn);
            vVirtualDgvVoc.Add(new cVirtualDgvVocColumn(strColumnName,
                                                        veFT,
                                                        "",
                                                        false));
        }

        /// <summary>
        /// Shows the word and phrase warnings computed by mU on both parts, index 0 and 1;
        /// additional text panels get no warning here.
        /// </summary>
        public void ShowVokWarning()
        {
            var newWarning = mU.CalcWarnings();
            for (int i = 0; i < 2; ++i)
            {
                mWrdPanels[i].ShowWarning(newWarning.WrdWarnings[i]);
                mPhrPanels[i].ShowWarning(newWarning.PhrWarnings[i]);
            }
        }

        /// <summary>
        /// Builds one separator font from the family, style and character set of txtWrdSep0_0, with
        /// its size scaled by the display size factor, and assigns that same font instance to the
        /// word, phrase and additional text panels of both parts.
        /// </summary>
        private void DisplaySizeToTxt()
        {
            var displayFont = txtWrdSep0_0.Font;
            var newSepFont = gV.NewSecureFont(displayFont.Name, mU.DisplayFontSize(mfDisplaySizeFac), displayFont.Style, GraphicsUnit.Point, displayFont.GdiCharSet);
            for (int i = 0; i < 2; ++i)
            {
                mWrdPanels[i].SetTxtSepFont(newSepFont);
                mPhrPanels[i].SetTxtSepFont(newSepFont);
                mAddPanels[i].SetTxtSepFont(newSepFont);
            }
        }

        /// <summary>
        /// Clears the panels of both parts, then lets mU clear its own fields. When
        /// gV.Confirm(false) is true, the reference text and item selection of each visible
        /// category tab are reset as well.
        /// </summary>
        private void ClearFields()
        {
            for (int i = 0; i < 2; ++i)
            {
                mWrdPanels[i].ClearFields();
                mPhrPanels[i].ClearFields();
                mAddPanels[i].ClearFields();
                mMedPanels[i].ClearFields();
            }
            mU.ClearFields2();
            if (gV.Confirm(false))
            {
                for (int jTab = 0; jTab < miTabControlVisibleCount; ++jTab)
                    if (mcboCatItems[jTab].Visible)
                    {
                        mtxtCatRefs[jTab].Text = "";
                        mcboCatItems[jTab].SelectedIndex = 0;
                    }
            }
        }

        /// <summary>
        /// Inserts a special character where the user last typed. A search box that had focus takes
        /// precedence and gets focus back. Otherwise mU picks the focused entry, and nothing
        /// happens if there is none.
        /// </summary>
        public void InsertSpecialChar(cSpecialChar vChar)
        {
            if (vChar is null || !vChar.HasChar)
                return;
            if (txtLastSearchDuringFocus is object)
            {
                txtLastSearchDuringFocus.SelectedText = vChar.maChar.ToString();
                gF.SecureSetFocus(txtLastSearchDuringFocus);
                return;
            }
            cCurEntryWin focusedEntry = (cCurEntryWin)mU.InsertSpecialChar2(vChar);
            if (focusedEntry is null)
                return;
            // In a separator text box the character is first transformed, with a flag for whether
            // there is no current line. The transformed value is written back into vChar, the
            // caller's object.
            if (focusedEntry.FocusedTxt is object)
                vChar.maChar = cTXTSep.TransformKeyPressChar(vChar.maChar, focusedEntry.Focus.CurLin is null, true);
            focusedEntry.ReplaceSelectedText(vChar.maChar.ToString(), mU.VF.Stys.ValidStyInd(CboStyleSelectedIndex));
            cEditPanel focusedPanel = FocusedPanel(focusedEntry);
            if (focusedPanel is null)
                return;
            // After the insertion the owning panel is notified as if the key had been typed:
            // separator boxes through TxtAddKeyUp, rich text boxes through RtfAddKeyPressOrUp.
            if (focusedEntry.Focus.IsOnSep)
                focusedPanel.TxtAddKeyUp(focusedEntry.FocusedTxt);
            else
                focusedPanel.RtfAddKeyPressOrUp(focusedEntry.FocusedRtf);
        }

        /// <summary>
        /// Forwards a key event to the panel of the focused entry only when focus is on a word or
        /// phrase box; the call relies on FocusedPanel returning a panel for that focus.
        /// </summary>
        private void RtfVokKeyPressOrUp(cCurEntryWin vCurEntry)
        {
            if (vCurEntry is null || vCurEntry.Focus is null || !vCurEntry.Focus.IsOnWrdOrPhr)
                return;
            FocusedPanel(vCurEntry).RtfVokKeyPressOrUp(vCurEntry.FocusedRtf);
        }

        /// <summary>
        /// Maps the focus type to the word, phrase or additional text panel of the entry's part; a
        /// separator box and its main box share one panel. Any other focus type gives null, which
        /// callers check.
        /// </summary>
        private cEditPanel FocusedPanel(cCurEntryWin vCurEntry)
        {
            switch (vCurEntry.Focus.Type)
            {
                case cCurFocus.nType.WrdSep:
                case cCurFocus.nType.Wrd:
                    return mWrdPanels[vCurEntry.Part];
                case cCurFocus.nType.PhrSep:
                case cCurFocus.nType.Phr:
                    return mPhrPanels[vCurEntry.Part];
                case cCurFocus.nType.AddSep:
                case cCurFocus.nType.Add:
                    return mAddPanels[vCurEntry.Part];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Prepares switching to the dictionary. Focus moves from the entry page to the dictionary
        /// button, then options are collected and saved before the virtual grids are reset.
        /// </summary>
        public void DictPre()
        {
            if (TpgEntryIsSelected)
            {
                RemoveFocus();
                gF.SecureSetFocus(cmdDict);
            }
            mU.DictPre2();
            OptionsGet(true);
            mU.SaveVFOpt();
            ResetVirtualDgvs();
        }

        /// <summary>
        /// Returns from the dictionary by showing the form again and running the full activation,
        /// which may switch off the filter.
        /// </summary>
        public void DictPost()
        {
            Show2();
            ActivateForm();
        }

        private void SetCmdSortToolTip()
        {
            ToolTip1.SetToolTip(cmdSort, mU.SortToolTip());
        }

        private void ActivateForm()
        {
            ActivateForm(true);
        }

        /// <summary>
        /// Loads the current file into the form. The last entry id is read before the refresh. When
        /// vbMayDeactivateFilter is set, the filter may be switched off so that this entry stays in
        /// the grid. After grids and counters are rebuilt, that entry is selected again if its id
        /// is positive.
        /// </summary>
        private void ActivateForm(bool vbMayDeactivateFilter)
        {
            cVF VF = mU.VF;
            chkSearchLang0.Text = VF.Lang(1).Caption;
            chkSearchLang1.Text = VF.Lang(2).Caption;
            ActivateFormInitStys(VF.Stys);
            mU.LangsChanged();
            SetCmdSortToolTip();
            OptionsSet(false);
            // The Show button is needed only when entries are not shown immediately.
            cmdShow.Visible = !mSession.mWinOpt.mEditOpt.mbShowImmediately;
            mU.AddEntryIfVFIsEmpty(SelectionCountChanged);
            int jEditLastVocId = mU.ActOpt.mEdit.miLastVocId;
            if (vbMayDeactivateFilter)
                mU.DeactivateFilterIfVocInvisible(jEditLastVocId);
            RefreshDgvVoc();
            RefreshDgvVocCols();
            RefreshVscNumVocCount();
            if (jEditLastVocId > 0)
            {
                CurVocID = jEditLastVocId;
                mU.ClearVocDisplay();
            }
            picView0.Cursor = Cursors.Default;
            picView1.Cursor = Cursors.Default;
            // The tab handler is called with null arguments to apply the state of the selected tab
            // to the freshly loaded data.
            tabEdit_SelectedIndexChanged(null, null);
            EnableAutoSaveTimer();
            gM.OS.CursorSetDefault();
        }
    }
}
