/*
 * Handles the edit control's menu, tab, layout and entry-page events: switching between the table
 * page and the entry page, placing controls on both pages, moving between category fields and
 * entries, searching, filling table ranges and jumping to a given row. Most handlers first check
 * mbInitializeDone or which tab is selected, then call into mU and redraw through ShowCurVoc,
 * which shows the entry chosen by CurVocID or CurVocPos. A tab change runs TpgEditChanged before
 * ShowControls, so the new page's data is refreshed before menu and control visibility is set from
 * mSession.mShow. Navigation usually calls RemoveFocus first so that pending text is validated
 * before the current entry changes.
 */
#pragma warning disable 219, 414
namespace Vok.GUI.Win.Editing
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Core.Access;
using Core.Info;
using Core.Editing;
using static Core.Editing.uEdit;
using Core.UI;
using Core.Export.Text;
using Export.Text;
using Core.Export.Audio;
using Core.Export.Video;

internal partial class wEdit : UserControl, IwEdit, Frame.IwFrameChildEdit, Frame.IwFrameChildTrainOrEdit, Frame.IwFrameChild
{
	
	#region "EVENTHANDLER" 
    /// <summary>
    /// Acts only while the entry page is selected; RemoveFocus runs before mU.CmdAddLine so the
    /// focused field is left, and validated, before the line is added.
    /// </summary>
    void mmuEditAddLine_Click(System.Object sender, System.EventArgs e)
        {if (TpgEntryIsSelected) {
                // RemoveFocus setzt auch bActEntryWasInEditMode - auch wenn kein ActiveControl vorhanden ist!
                RemoveFocus();
                mU.CmdAddLine();
            }}
        
        /// <summary>
        /// Like the other entry-menu handlers below, this does nothing while the table page is
        /// selected.
        /// </summary>
        void mmuEditDeleteEntry_Click(System.Object sender, System.EventArgs e)
        {if (TpgEntryIsSelected) {
                DeleteEntry();
            }}
        
        void mmuEditRemoveGap_Click(System.Object sender, System.EventArgs e)
        {if (TpgEntryIsSelected) {
                RemoveGap();
            }}
        
        void mmuEditRemoveLine_Click(System.Object sender, System.EventArgs e)
        {if (TpgEntryIsSelected) {
                RemoveLine();
            }}
        
        #endregion
	#region "PRIVATE SUBS UND FUNKTIONEN" 
    /// <summary>
    /// Order matters: OptionsGet and mU.SaveVFOpt run before WEditTwins.Show takes its arguments
    /// from mU.WEditTwinsShowArgs, so the twins window opens after the current options were
    /// gathered and saved. Afterwards this form is activated again and the cursor reset.
    /// </summary>
    void mmuTwins_Click(System.Object sender, System.EventArgs e)
        {RemoveFocus();
            OptionsGet(true);
            mU.SaveVFOpt();
            
            mSession.W.WEditTwins.Show(mU.WEditTwinsShowArgs());
            ActivateForm();
            gM.OS.CursorSetDefault();
        }
        
        /// <summary>
        /// The character is picked from the mouse position and the Shift state; nothing happens
        /// while mU.SpecialChar is still null.
        /// </summary>
        void picSpecialChar_MouseDown(System.Object sender, MouseEventArgs e)
        {if (mU.SpecialChar != null) {
                InsertSpecialChar(mU.SpecialChar.CharOfMouseDown(e.X, e.Y, gF.ShiftPressed()));
            }}
        
        void picSpecialChar_Paint(System.Object sender, PaintEventArgs e)
        {mU.PicSpecialChar_Paint(e.Graphics);}
        
        /// <summary>
        /// Ignored during initialisation and while hidden, since TpgEditChanged and ShowControls
        /// work on data and controls that must be ready. Index 0 gets the table help topic; index 1
        /// and any other index get the entry topic.
        /// </summary>
        void tabEdit_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {if (!mbInitializeDone || !Visible) {
                return;
            }
            
            TpgEditChanged();
            ShowControls();
            switch (tabEdit.SelectedIndex) {
                case 0:
                    mSession.SetHelpTopic(this, cHelp.nTopic.Edit_Table);
                    break;
                case 1:
                    mSession.SetHelpTopic(this, cHelp.nTopic.Edit_Entry);
                    break;
                default:
                    mSession.SetHelpTopic(this, cHelp.nTopic.Edit_Entry);
                    break;
            }
        }
        
        /// <summary>
        /// Refreshes whichever page has just become active. Exceptions are passed to gM.ErrorMsgDev
        /// and not rethrown, so a failed refresh leaves the tab change itself in place.
        /// </summary>
        void TpgEditChanged()
        {try {
                if (!TpgEntryIsSelected) {
                    // Runs for any page other than the entry page, before the table branch below.
                    mU.ClearBookAndCorrectVocID();
                }
                
                // RemoveFocus nicht hier, da wenn die Suchtexte PNs sind, die FocusTxtSearch-Routine nach der Tab-Änderung aufgerufen wird
                if (TpgEntryIsSelected) {
                    if (CurVocIsInEditMode) {
                        gM.OS.MsgBox(mUI.Res(756, "Sie können nicht zur Eingabe wechseln, während Sie einen neuen Datensatz eingeben!"), mUI.Res(757, "V+n{{vocabulary}} eingeben"), cOS.MessageBoxIcon.Warning);
                        // Selecting tpgTable from code raises SelectedIndexChanged again, so the
                        // table-page handling runs for that change while this call returns.
                        tabEdit.SelectedTab = tpgTable;
                        return;
                    }
                    // Category names and the count used by vscNum are refreshed before ShowCurVoc
                    // draws the entry.
                    CboCatNamesEvaluate();
                    RefreshVscNumVocCount();
                    
                    if (mU.ActiveVocID > 0) {
                        // Die aktuelle Vok des aktiven Kapitels soll angezeigt werden
                        // statt der aktuellen Zelle der Tabelle.
                        // mU.ActiveVocID = 0 wird in FilterOptionsSelectedChanged gesetzt.
                        CurVocID = mU.ActiveVocID;
                    }
                    // No search result or language is passed here; only Search hands ShowCurVoc a
                    // found result.
                    ShowCurVoc(false, true, null, 0);
                    DisplaySizeToTxt();
                    // The special-character bar is visible only when mU.InitSpecialChar returns
                    // true.
                    picSpecialChar.Visible = mU.InitSpecialChar();
                } else if (TpgTableIsSelected) {
                    if (CurVocIsInEditMode) {
                        // While a new entry is being entered, the grid just moves to its last row
                        // and the columns are not rebuilt.
                        DgvVocMoveLast();
                    } else {
                        // The current ID is saved first because RefreshDgvVocCols can change the
                        // grid's current row; it is restored only when it was above 0.
                        int idVokabel = CurVocID;
                        
                        RefreshDgvVocCols();
                        
                        if (idVokabel > 0) {
                            CurVocID = idVokabel;
                        }
                    }
                }
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex, "", "");
            }}
        
        /// <summary>
        /// Sets visibility of menus, buttons and entry-page controls from the mSession.mShow
        /// options and the selected page, then stacks the entry page's side controls from the top
        /// so hidden ones leave no gaps. The part up to the book menu runs for every page; the rest
        /// runs only when tpgEntry is selected.
        /// </summary>
        private void ShowControls()
        {bool bIsTableSelected = tabEdit.SelectedTab == tpgTable;
            bool bIsEntrySelected = tabEdit.SelectedTab == tpgEntry;
            cShow Show = mSession.mShow;
            
            mmuView.Visible = Show.Edit_View;
            // cmdView appears only on the table page, while mmuView follows the option alone.
            cmdView.Visible = (bIsTableSelected) && Show.Edit_View;
            
            mmuSort.Visible = Show.Edit_Sort;
            cmdSort.Visible = Show.Edit_Sort;
            
            mmuFilter.Visible = Show.Edit_Filter;
            cmdFilter.Visible = Show.Edit_Filter;
            chkApplyFilter.Visible = Show.Edit_Filter;
            
            mmuChange.Visible = Show.Edit_Change;
            cmdChange.Visible = Show.Edit_Change;
            
            mmuTwins.Visible = Show.Edit_Twins;
            
            cmdSettings.Visible = Show.Edit_Settings;
            
            // The fill menu needs both the table page and the option; its move and base-sort items
            // follow Edit_Change only.
            mmuEditTable.Visible = (bIsTableSelected) && Show.Edit_TableFill;
            mmuEditTableMoveEntriesUp.Visible = Show.Edit_Change;
            mmuEditTableMoveEntriesDown.Visible = Show.Edit_Change;
            mmuEditTableSetBaseSort.Visible = Show.Edit_Change;
            
            mmuEditEntry.Visible = bIsEntrySelected;
            // Das Menü wird über die ToolStripSepVisible-Routine angezeigt (und dann auch die Trennstriche, falls Gliederungspunkte sichtbar)
            
            if (bIsEntrySelected) {
                // These items are set only on the entry page; on other pages they keep whatever
                // visibility they had before.
                mmuEditCut.Visible = Show.Edit_CutCopyPaste;
                mmuEditCopy.Visible = Show.Edit_CutCopyPaste;
                mmuEditPaste.Visible = Show.Edit_CutCopyPaste;
                mmuEditPasteNoFormat.Visible = Show.Edit_PasteNoFormat;
                
                mmuEditAddEntry.Visible = Show.Edit_AddEntry;
                mmuEditDeleteEntry.Visible = Show.Edit_DeleteEntry;
                mmuEditAddLine.Visible = Show.Edit_AddLine;
                mmuEditAddGap.Visible = Show.Edit_AddRemoveGap;
                mmuEditRemoveGap.Visible = Show.Edit_AddRemoveGap;
                mmuEditMedia.Visible = Show.Media;
                mmuEditInsertTable.Visible = Show.Edit_InfoTable;
            }
            
            // On the table page this stays false because the method returns before the end; on the
            // entry page it is overwritten by the combined check at the end.
            mmuInput.Visible = bIsEntrySelected;
            
            mmuCat.Visible = Show.Edit_CatCreate || Show.Edit_CatEdit;
            mmuCatCreate.Visible = Show.Edit_CatCreate;
            mmuCatEdit.Visible = Show.Edit_CatEdit;
            
            mmuSelStyle.Visible = bIsEntrySelected;
            // Das Menü wird über die ToolStripSepVisible-Routine angezeigt (und dann auch die Trennstriche, falls Gliederungspunkte sichtbar)
            
            if (bIsEntrySelected) {
                mmuStyleEdit.Visible = Show.Edit_Styles;
            }
            
            // The book menu needs both options, while each of its items follows just one of them.
            mmuBook.Visible = Show.Edit_BookSet && Show.Edit_BookMove;
            mmuBookSet.Visible = Show.Edit_BookSet;
            mmuBookClear.Visible = Show.Edit_BookSet;
            mmuBookPrev.Visible = Show.Edit_BookMove;
            mmuBookNext.Visible = Show.Edit_BookMove;
            
            if (!bIsEntrySelected) {
                // Es geht lediglich um die tabEdit.TabPages - falls man in den Optionen die Sichtbarkeit änderst.
                return;
            }
            
            // Sichtbarkeit des Menü = Sichtbarkeit der Controls in pnlChk + txtAddLines + txtWrdLines + txtPhrLines
            
            cmdMed.Visible = Show.Media;
            chkMed0.Visible = Show.Media;
            
            cmdAddGap.Visible = Show.Edit_AddRemoveGap;
            cmdRemoveGap.Visible = Show.Edit_AddRemoveGap;
            lblGap.Visible = Show.Edit_AddRemoveGap;
            // Stacking starts here. With the gap buttons shown, the next control sits 6 scaled
            // pixels below cmdRemoveGap; without them it takes cmdRemoveGap's own top. Each shown
            // button below moves iTop to its bottom plus 2. Example with cOS.Pix(n) = n:
            // cmdRemoveGap.Bottom 100 gives cmdInfoTable.Top 106; a shown 23-pixel cmdInfoTable
            // moves iTop to 131 for cmdAddSort.
            int iTop = Show.Edit_AddRemoveGap ? cmdRemoveGap.Bottom + cOS.Pix(6) : cmdRemoveGap.Top;
            
            cmdInfoTable.Top = iTop;
            cmdInfoTable.Visible = Show.Edit_InfoTable;
            if (Show.Edit_InfoTable) {
                iTop = cmdInfoTable.Bottom + cOS.Pix(2);
            }
            
            cmdAddSort.Top = iTop;
            cmdAddSort.Visible = Show.Edit_AddSort;
            if (Show.Edit_AddSort) {
                iTop = cmdAddSort.Bottom + cOS.Pix(2);
            }
            // An extra 6 scaled pixels separate the last button from pnlChk.
            iTop = iTop + cOS.Pix(6);
            
            
            pnlChk.Top = iTop;
            txtWrdLines.Visible = Show.Edit_LineCount;
            txtPhrLines.Visible = Show.Edit_LineCount;
            txtAddLines.Visible = Show.Edit_LineCount;
            
            chkPnlCat.Visible = Show.Edit_Cat;
            txtCatLines.Visible = Show.Edit_Cat && Show.Edit_LineCount;
            
            // Check boxes are spaced 24 scaled pixels apart; a hidden one hands its top to the
            // next, so chkNotes moves up when chkSearch or chkPnlCat is hidden.
            chkSearch.Top = Show.Edit_Cat ? chkPnlCat.Top + cOS.Pix(24) : chkPnlCat.Top;
            chkSearch.Visible = Show.Edit_Search;
            chkNotes.Top = Show.Edit_Search ? chkSearch.Top + cOS.Pix(24) : chkSearch.Top;
            chkNotes.Visible = Show.Edit_Notes;
            
            
            
            // The shared label is shown when either of its two check boxes is.
            lblEmptyAutoComma.Visible = Show.Edit_Empty || Show.Edit_AutoComma;
            
            chkBlankLines.Visible = Show.Edit_Empty;
            mmuInputEmpty.Visible = Show.Edit_Empty;
            
            chkAutoComma.Visible = Show.Edit_AutoComma;
            mmuInputAutoComma.Visible = Show.Edit_AutoComma;
            
            
            
            
            // Depends on pnlChk.Top set above, so it must follow that assignment.
            pnlHeightDisplay.Top = pnlChk.Bottom;
            
            lblHeightDisplay.Visible = Show.Edit_LineHeight || Show.Edit_LineFontSize;
            
            lblHeight.Visible = Show.Edit_LineHeight;
            cmdHeightLarger.Visible = Show.Edit_LineHeight;
            cmdHeightNormal.Visible = Show.Edit_LineHeight;
            cmdHeightSmaller.Visible = Show.Edit_LineHeight;
            mmuInputHeight.Visible = Show.Edit_LineHeight;
            
            lblDisplay.Visible = Show.Edit_LineFontSize;
            cmdDisplayLarger.Visible = Show.Edit_LineFontSize;
            cmdDisplayNormal.Visible = Show.Edit_LineFontSize;
            cmdDisplaySmaller.Visible = Show.Edit_LineFontSize;
            mmuInputDisplay.Visible = Show.Edit_LineFontSize;
            
            
            
            chkShowSep.Visible = Show.Edit_ChkShowSep;
            mmuInputShowSep.Visible = Show.Edit_ChkShowSep;
            
            
            // The input menu is shown only when at least one of its five option groups is on.
            mmuInput.Visible = Show.Edit_Empty || Show.Edit_AutoComma || Show.Edit_LineHeight || Show.Edit_LineFontSize || Show.Edit_ChkShowSep;
            // Runs last so separators are judged from the final item visibility.
            gF.ShowToolStripSeps(mnsMain.Items);
        }
        
        /// <summary>
        /// Lays out the table page: three category grids across the top, dgvVoc below them, then
        /// equal widths for the grids up to the last visible one and their name combo boxes. Layout
        /// events rejected by ExitLayout or not affecting tpgTable are skipped. Columns and the
        /// current row are refreshed only once mU.VirtualDgvVoc exists.
        /// </summary>
        private void tpgTable_Layout(object sender, LayoutEventArgs e)
        {if (ExitLayout() || !gF.LayoutAffectsControl(e, tpgTable)) {
                return;
            }
            
            // pnlCat-Maße:
            // Left, 36, 373 Pix breit, 418 - 45 Pix hoch, Anchor: OBEN, RECHTS, LINKS
            
            // Kategoriebezeichner CboDgCatName-Maße
            // Top = 0, Left = Cats(i).Left für i=0 bis 3 - i, Anchor: OBEN, RECHTS
            
            for (int i = 0; i < 3; i++) {
                // Grid height is (tpgTable.Height − 40) × 97 / 373, rounded by gV.DivRound. With
                // cOS.Pix(n) = n, a height of 413 gives 97 and a height of 786 gives 746 × 97 /
                // 373 = 194.
                mdgvCats[i].SetBounds(mdgvCats[i].Left, cOS.Pix(36), mdgvCats[i].Width, gV.DivRound((tpgTable.Height - cOS.Pix(40)) * cOS.Pix(97), cOS.Pix(373)));
            }
            
            if (mdgvCats[0].Visible) {
                // dgvVoc starts 8 scaled pixels below the first grid and leaves 8 at the bottom;
                // when that grid is hidden, dgvVoc starts at the grid's top instead.
                int height = tpgTable.Height - (mdgvCats[0].Bottom + cOS.Pix(8)) - cOS.Pix(8);
                dgvVoc.SetBounds(cOS.Pix(8), mdgvCats[0].Bottom + cOS.Pix(8), tpgTable.Width - cOS.Pix(16), height);
            } else {
                int top = mdgvCats[0].Top;
                dgvVoc.SetBounds(cOS.Pix(8), top, tpgTable.Width - cOS.Pix(16), tpgTable.Height - cOS.Pix(8) - top);
            }
            
            // jLastVisible is the highest visible index, not a count: with only grids 0 and 2
            // visible it is 2, and all three grids share the width.
            int jLastVisible = -1;
            for (int i = 0; i < 3; i++) {
                if (mdgvCats[i].Visible) {
                    jLastVisible = i;
                }
            }
            
            if (jLastVisible >= 0) {
                for (int i = 0; i <= jLastVisible; i++) {
                    // Width is (dgvVoc.Width − 8 × jLastVisible) / (jLastVisible + 1) with 8-pixel
                    // gaps. Example: dgvVoc 608 wide and jLastVisible 2 gives (608 − 16) / 3 =
                    // 197.33, rounded to 197, at offsets 0, 205 and 410 from grid 0.
                    mdgvCats[i].Width = gV.DivRound(dgvVoc.Width - cOS.Pix(8) * jLastVisible, jLastVisible + 1);
                    mdgvCats[i].Left = mdgvCats[0].Left + (mdgvCats[i].Width + cOS.Pix(8)) * i;
                    mcboDgvCatNames[i].Left = mdgvCats[i].Left;
                }
                // The combo box after the last visible grid is right-aligned to dgvVoc.
                if (jLastVisible + 1 < 3) {
                    mcboDgvCatNames[jLastVisible + 1].Left = dgvVoc.Right - mcboDgvCatNames[jLastVisible + 1].Width;
                }
            }
            
            if (mU.VirtualDgvVoc == null) {
                return;
            }
            
            CboDgvCatNamesEvaluate();
            RefreshDgvVocCols();
            
            if (mU.ActiveVocID > 0) {
                // Die aktuelle Vok des aktiven Kapitels soll angezeigt werden
                // statt der aktuellen Zelle der Tabelle.
                // mU.ActiveVocID = 0 wird in FilterOptionsSelectedChanged gesetzt.
                CurVocID = mU.ActiveVocID;
            }
        }
        
        /// <summary>
        /// Lays out the entry page from its right edge: vscNum along the right side,
        /// mrecEntryControls as the area left of it, then cmdNext, cmdPrev and lblNum placed
        /// leftwards, and picSpecialChar filling the space between cboStyle and lblNum. Each
        /// position uses the one placed before it, so the order of these steps must stay.
        /// </summary>
        private void tpgEntry_Layout(object sender, LayoutEventArgs e)
        {if (ExitLayout() || !gF.LayoutAffectsControl(e, tpgEntry)) {
                return;
            }
            
            vscNum.SetBounds(tpgEntry.Width - vscNum.Width, cOS.Pix(0), vscNum.Width, tpgEntry.Height - cOS.Pix(1));
            
            // Its width ends at vscNum.Left, so vscNum must be placed first.
            mrecEntryControls = new Rectangle(pnlEdit.Left, pnlEdit.Top, vscNum.Left - pnlEdit.Left, tpgEntry.Height - cOS.Pix(1));
            // pnlVis benutzt pnlEdit-Größen, da pnlVis die txt's/cbos überdeckt, so dass kein txt mehr mit gCtrl.BoundsTxt Scrollbars gesetzt bekommen kann
            pnlVis.SetBounds(pnlVis.Left, pnlVis.Top, mrecEntryControls.Left + cOS.Pix(1), tpgEntry.Height - cOS.Pix(1)); // 1 = Rand
            
            gF.SetBoundsLocation(cmdNext, vscNum.Left - pnlEdit.Left - cOS.Pix(5) - cmdNext.Width, cmdNext.Top); // 5 = ? - frührer 7
            // cmdPrev's right edge lands one pixel past cmdNext.Left, so the two buttons overlap
            // by that border.
            gF.SetBoundsLocation(cmdPrev, cmdNext.Left - cmdPrev.Width + cOS.Pix(1), cmdPrev.Top); // 1 = Rand
            gF.SetBoundsLocation(lblNum, cmdPrev.Left - lblNum.Width - cOS.Pix(7), lblNum.Top);
            
            // picSpecialChar
            int ilft = cboStyle.Right + cOS.Pix(7);
            // Width is the space from 7 pixels past cboStyle to lblNum, at least 1. Example:
            // cboStyle.Right 200 and lblNum.Left 500 give left 207 and width 292; lblNum.Left 205
            // would give −3, so 1 is used.
            picSpecialChar.SetBounds(ilft, picSpecialChar.Top, Math.Max(lblNum.Left - ilft - cOS.Pix(1), cOS.Pix(1)), picSpecialChar.Height); // 1 = ?
            // Visibility is recomputed on every layout that gets this far.
            picSpecialChar.Visible = mU.SpecialCharInit();
            CmdShow();
        }
        #endregion
	
	#region "TRÄGERFORMULARPROZEDUREN" 
	#region "FENSTERPROZEDUREN"	
		#region "Table" 
    /// <summary>
    /// mbChangingCboCatName skips this handler while code itself changes the selection.
    /// </summary>
    void CboCatName_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {if (!mbInitializeDone || mbChangingCboCatName) {
                return;
            }
            CboCatNamesEvaluate();
            ShowCurVoc(false, false, null, 0);
        }
        #endregion
        
        #region "Entry" 
        /// <summary>
        /// Array.IndexOf finds which category text box raised the event; on entry its text is
        /// replaced by mU's display text and fully selected so typing overwrites it.
        /// </summary>
        void TxtCatRef_Enter(System.Object sender, System.EventArgs e)
        {int iCat = Array.IndexOf(mtxtCatRefs, sender);
            if (!CboCatNameIsActive(iCat)) {
                return;
            }
            
            string sCatRef = mU.GetRefTextForDisplay(CurVocID, CboCatNameItem(iCat));
            // A null result keeps the box's current text.
            if (sCatRef != null) {
                TxtCatRefSetText(iCat, sCatRef);
            }
            
            System.Windows.Forms.TextBox this_TextBox = (System.Windows.Forms.TextBox)sender;
            this_TextBox.SelectionStart = 0;
            this_TextBox.SelectionLength = this_TextBox.Text.Length;
        }
        
        /// <summary>
        /// Up or Shift+Return moves to the previous category box, Down or plain Return to the next,
        /// limited by miTabControlVisibleCount. Example: with a count of 3, Down in box 2 does
        /// nothing.
        /// </summary>
        void TxtCatRef_KeyDown(System.Object sender, KeyEventArgs e)
        {int iCat = Array.IndexOf(mtxtCatRefs, sender);
            
            if (e.KeyCode == Keys.Up || (e.Shift && e.KeyCode == Keys.Return)) {
                if (iCat > 0 && iCat -1 < miTabControlVisibleCount) {
                    gF.SecureSetFocus(mtxtCatRefs[iCat - 1]);
                }
                return;
            }
            
            if (e.KeyCode == Keys.Down || (!e.Shift && e.KeyCode == Keys.Return)) {
                if (iCat + 1 < miTabControlVisibleCount) {
                    gF.SecureSetFocus(mtxtCatRefs[iCat + 1]);
                }
                return;
            }
        }
        
        /// <summary>
        /// mU.TransformCatRefText gets the typed text and a SelectionCountChanged callback; a null
        /// result leaves the box unchanged.
        /// </summary>
        void TxtCatRef_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {int iCat = Array.IndexOf(mtxtCatRefs, sender);
            
            if (!CboCatNameIsActive(iCat)) {
                return;
            }
            
            // kann abgelehnt werden
            string sTransformedText = mU.TransformCatRefText(CurVocID, CboCatNameItem(iCat), iCat, mtxtCatRefs[iCat].Text, new SelectionCountChanged(SelectionCountChanged));
            if (sTransformedText != null) {
                TxtCatRefSetText(iCat, sTransformedText);
            }
        }
        
        /// <summary>
        /// Return moves to the next visible and enabled category combo box; past the last visible
        /// one, or when the next is unavailable, it moves to the next entry. Example: with
        /// miTabControlVisibleCount 3, Return in box 2 gives 3 &gt;= 3 and calls MoveToNext.
        /// </summary>
        void CboCatItem_KeyPress(System.Object sender, KeyPressEventArgs e)
        {int iCat = Array.IndexOf(mcboCatItems, sender);
            if (e.KeyChar == '\r' && Visible) {
                e.Handled = true;
                // OnValidating ausführen, so dass txt-Einträge bearbeitet werden.
                // Auch wenn das Ereignis Handled ist
                RemoveFocus();
                
                if (iCat + 1 >= miTabControlVisibleCount) {
                    MoveToNext();
                } else {
                    ComboBox cboNext = mcboCatItems[iCat + 1];
                    if (cboNext.Visible && cboNext.Enabled) {
                        gF.SecureSetFocus(cboNext);
                    } else {
                        MoveToNext();
                    }
                }
            }
        }
        
        /// <summary>
        /// Advances dgvVoc one row. A negative result from gF.DgvMoveNext leads to AddEntry: unless
        /// blank lines are already on, mU.ConfirmActivateEditModeOnMoveNext is asked first;
        /// declining shows the last row instead, accepting turns ChkBlankLinesChecked on before the
        /// entry is added.
        /// </summary>
        private void MoveToNext()
        {RemoveFocus();
            if (gF.DgvMoveNext(dgvVoc, true, false) < 0) {
                if (!ChkBlankLinesChecked) {
                    if (!mU.ConfirmActivateEditModeOnMoveNext()) {
                        DgvVocMoveLast(); // letzte Zeile anzeigen
                        ShowCurVoc(false, true, null, 0);
                        return;
                    }
                    ChkBlankLinesChecked = true;
                }
                AddEntry(false, false);
                return;
            }
            ShowCurVoc(false, true, null, 0);
        }
        
        private void MoveToPrev()
        {RemoveFocus();
            gF.DgvMovePrev(dgvVoc, true, true);
            ShowCurVoc(false, true, null, 0);
        }
        
        /// <summary>
        /// Ignored while code changes the selection and for inactive categories.
        /// </summary>
        void CboCatItem_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {if (!mbInitializeDone || mbChangingCboCatItem) {
                return;
            }
            
            int iCat = Array.IndexOf(mcboCatItems, sender);
            if (!CboCatNameIsActive(iCat)) {
                return;
            }
            
            ComboBox cbo = mcboCatItems[iCat];
            int jIndex = cbo.SelectedIndex;
            // den Index jIndex = 0 ignorieren, wenn der Focus beim Laden der Seite
            // diesen ausgewählt hat (es keinen Eintrag gibt)
            if (jIndex <= 0) {
                return;
            }
            
            // A null result from mU leaves the reference text box unchanged.
            string sCatSortandRefText = mU.GetRefTextAndCatNameList(CurVocID, CboCatNameItem(iCat), jIndex, new SelectionCountChanged(SelectionCountChanged));
            if (sCatSortandRefText != null) {
                TxtCatRefSetText(iCat, sCatSortandRefText);
            }
        }
        #endregion
		
		#region "Entry - Search" 
        
        /// <summary>
        /// Both fields are set: txtLastSearchDuringFocus is cleared again by
        /// TxtLastSearchLostFocus, while txtLastSearchFocus keeps the last search box used.
        /// </summary>
        void txtSearch_Enter(System.Object sender, System.EventArgs e)
        {txtLastSearchFocus = txtSearch;
            txtLastSearchDuringFocus = txtSearch;
            gF.TxtEnter(txtSearch, e);
        }
        
        void txtSearchORReplace_KeyDown(System.Object sender, KeyEventArgs e)
        {// Res.GUIText 40000 bis 40105 wurden für dgvVoc_KeyDown vergeben (und damit auch die PNs)
            // dort wird TxtInputKeyDown der cls_Textbox-Instanz der Textbox mit Fokus bei Shift + F1 bis Shift + F10 aufgerufen
            // das aber verhindern, wenn die Instanz gerade brandaktuell eine Sonderzeichen-Instanz ist (die Insert-Routine macht den Rest)
            
            cSpecialChar SpecialChar = mU.SpecialCharOfIndex(cSpecialCharBarWin.CharIndexOfFuncKey(e, true, false), e.Shift);
            // KeyDown and KeyUp pass opposite flag pairs to CharIndexOfFuncKey; when the mapped
            // special character exists it is inserted and the key marked handled so it goes no
            // further.
            if (SpecialChar != null && SpecialChar.HasChar) {
                InsertSpecialChar(SpecialChar);
                e.Handled = true;
            }
        }
        
        void txtSearchORReplace_KeyUp(System.Object sender, KeyEventArgs e)
        {// dort wird TxtInputKeyUp der cls_Textbox-Instanz der Textbox mit Fokus bei Shift + F1 bis Shift + F10 aufgerufen (bzw. bei Control + F1 - Control + F10)
            // das aber verhindern, wenn die Instanz gerade brandaktuell eine Sonderzeichen-Instanz ist (die Insert-Routine macht den Rest)
            
            cSpecialChar SpecialChar = mU.SpecialCharOfIndex(cSpecialCharBarWin.CharIndexOfFuncKey(e, false, true), e.Shift);
            if (SpecialChar != null && SpecialChar.HasChar) {
                InsertSpecialChar(SpecialChar);
                e.Handled = true;
            }
        }
        
        // Wird in wFrameMain bei Search_LostFocus aufgerufen
        public void TxtLastSearchLostFocus()
        {txtLastSearchDuringFocus = null;}
        
        void txtSearch_KeyPress(System.Object sender, KeyPressEventArgs e)
        {// Return führt zur Beep-Ton unterdrückung im Multi-Audio - Modus für frmMainSearch.Global.cmdSearch.Click
            // Return searches only when cmdSearch can be clicked; other keys pass through
            // untouched.
            if (e.KeyChar != '\r' || !gF.IsClickable(cmdSearch)) {
                return;
            }
            Search(txtSearch.Text);
            e.Handled = true;
        }
        
        /// <summary>
        /// Runs one search step from the current entry. mU.TrySearch first decides whether to
        /// search and, on failure, which control gets focus. mU.SearchNext then starts at CurVocID
        /// and CurVocPos and reports progress through ShowSearchPos. A hit moves to and shows the
        /// found entry; otherwise a message explains the miss and focus returns to the search box.
        /// </summary>
        private void Search(string vsText)
        {switch (mU.TrySearch(vsText)) {
                case nTrySearchResult.FailFocusSearch:
                    FocusTxtSearch(false);
                    return;
                case nTrySearchResult.FailFocusFilter:
                    gF.SecureSetFocus(cmdFilter);
                    return;
                case nTrySearchResult.Fail:
                    return;
                case nTrySearchResult.Success:
                    // NichtsTun
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            
            // Search controls are switched on for the search and off again on every path after
            // SearchNext.
            ShowSearchControls(true);
            RemoveFocus();
            cNextSearchResult SNR = mU.SearchNext(vsText, CurVocID, CurVocPos, ToSearchArgs(), ChkBlankLinesChecked, new gM.ShowStatusSimple(ShowSearchPos));
            if (SNR.Type == cNextSearchResult.nType.Found) {
                CurVocID = SNR.VocID;
                ShowCurVoc(false, true, SNR.SearchResult, SNR.Lang);
                ShowSearchControls(false);
                SNR.Dispose();
                return;
            }
            
            ShowSearchControls(false);
            
            // The hint about the filter option is added only while chkApplyFilter is checked.
            string sMsgAppend = chkApplyFilter.Checked ? "\r\n\r\n" + mUI.Res(10475, "Deaktivieren Sie ggf. die Option 'Filter anwenden', um in allen V+einträgen zu suchen.") : "";
            switch (SNR.Type) {
                case cNextSearchResult.nType.NoneFound:
                    mUI.MsgBoxWithProgramTitle(mUI.Res(748, "Dieser Suchtext konnte nicht gefunden werden!") + sMsgAppend);
                    break;
                case cNextSearchResult.nType.SearchCompleted:
                    mUI.MsgBoxWithProgramTitle(mUI.Res(749, "Dieser Suchtext konnte kein weiteres Mal gefunden werden!") + sMsgAppend);
                    break;
                case cNextSearchResult.nType.Error:
                    // An error shows no message here, but focus still returns to the search box
                    // below.
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            FocusTxtSearch(true);
        }
        
        #endregion
        
        #region "Entry - Replace" 
        void txtReplace_Enter(System.Object sender, System.EventArgs e)
        {txtLastSearchFocus = txtReplace;
            txtLastSearchDuringFocus = txtReplace;
        }
        
        void mmuCancel_Click(System.Object sender, System.EventArgs e)
        {Cancel(false);}
        
        #endregion
		
		#region "Table - Edit" 
        void mmuEditTableFillDown_Click(System.Object sender, System.EventArgs e)
        {FillEditTable(bDown:true);}
        
        void mmuEditTableFillup_Click(System.Object sender, System.EventArgs e)
        {FillEditTable(bDown:false);}
        
        /// <summary>
        /// Fills the selected dgvVoc cells downwards or upwards. dgvVoc must have focus and a
        /// non-empty selection whose first cell is writable; cells are added to a cFillTableRange
        /// until one is refused, and the range must be valid before mU.FillEditTable2 runs. Its
        /// result decides whether whole rows are redrawn or each cell gets the new value.
        /// </summary>
        private void FillEditTable(bool bDown)
        {string sMsgBoxTitle = cFillTableRange.Title(bDown, mUI);
            
            if (!(ActiveControl == dgvVoc)) {
                gM.OS.MsgBox(cFillTableRange.PleaseSelectMultipleCellsMessage(mUI), sMsgBoxTitle);
                return;
            }
            
            DataGridViewSelectedCellCollection Cells = dgvVoc.SelectedCells;
            if (Cells == null || Cells.Count <= 0) {
                gM.AudioVideo.PlayErrorSound(mSession);
                return;
            }
            DataGridViewCell Cell1 = Cells[0];
            // Only Cells[0] is checked for ReadOnly here.
            if (Cell1.ReadOnly) {
                gM.OS.MsgBox(cFillTableRange.MethodUnavailableForThisColumnMessage(mUI), sMsgBoxTitle);
                return;
            }
            
            var FillTableRange = new cFillTableRange(bDown);
            foreach (DataGridViewCell Cell in Cells) {
                // Adding stops at the first refused cell; IsValid below decides whether the
                // collected range can be used.
                bool bSuccess = FillTableRange.AddCell(Cell.RowIndex, Cell.OwningColumn.Name);
                if (!bSuccess) {
                    break;
                }
            }
            if (!FillTableRange.IsValid) {
                gM.OS.MsgBox(FillTableRange.ErrorMessage(mUI), sMsgBoxTitle);
                return;
            }
            
            cFillEditTableResult FillEditTableResult = mU.FillEditTable2(FillTableRange);
            switch (FillEditTableResult.Type) {
                case cFillEditTableResult.nType.MethodUnavailable:
                    gM.OS.MsgBox(cFillTableRange.MethodUnavailableForThisColumnMessage(mUI), sMsgBoxTitle);
                    return;
                case cFillEditTableResult.nType.SourceVocUnknown:
                    gM.AudioVideo.PlayErrorSound(mSession);
                    return;
                case cFillEditTableResult.nType.InvalidateRows:
                    // Last-learned, age and reference cells are redrawn row by row. Other kinds update
                    // single cells with the new value.
                    foreach (DataGridViewCell Cell in Cells) {
                        cMonoProblemWin.DGV_InvalidateRow(dgvVoc, Cell.RowIndex, mU.VirtualDgvVoc, new cMonoProblemWin.RefreshDgvVocWriteRow(RefreshDgvVocWriteRow));
                    }
                    break;
                case cFillEditTableResult.nType.InvalidateCells:
                    foreach (DataGridViewCell Cell in Cells) {
                        DgvVocInvalidateCell(Cell, FillEditTableResult.NewValue);
                    }
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }
        #endregion
		
		#region "Entry - Media" 
        
        /// <summary>
        /// The studio buttons and labels all forward to media panel 0 or 1, passing null sender and
        /// arguments.
        /// </summary>
        void cmdStudio1_Click(object sender, EventArgs e)
        {mMedPanels[0].CmdMed_Click(null, null);}
        
        void cmdStudio2_Click(object sender, EventArgs e)
        {mMedPanels[1].CmdMed_Click(null, null);}
        
        void lblStudio1_Click(object sender, EventArgs e)
        {mMedPanels[0].CmdMed_Click(null, null);}
        
        void lblStudio2_Click(object sender, EventArgs e)
        {mMedPanels[1].CmdMed_Click(null, null);}
        #endregion
		
		#region "Entry - Visibility" 
        void mmuInputShowSep_CheckedChanged(object sender, System.EventArgs e)
        {if (mbInitializeDone && !mbChangingMmuInputShowSep) {
                ShowSepChanged(mmuInputShowSep.Checked);
            }}
        
        void chkShowSep_CheckedChanged(object sender, System.EventArgs e)
        {if (mbInitializeDone && miChanging == 0 && !mbChangingChkShowSep) {
                ShowSepChanged(chkShowSep.Checked);
            }}
        
        /// <summary>
        /// Stores the new state in ChkShowSepChecked, then CmdShow applies it.
        /// </summary>
        private void ShowSepChanged(bool vbShowSep)
        {ChkShowSepChecked = vbShowSep;
            CmdShow();
        }
        #endregion
		#region "Edit Table and Entry" 
        void mmuWikiTextToClipboard_Click(object sender, EventArgs e)
        {mU.MmuWikiTextToClipboard();}
        
        /// <summary>
        /// Gap guessing needs gV.Confirm(true) to return false. The selection sorted by mU is
        /// exported through a wTextFile set up with gap-guessing preferences and mU.VF; the window
        /// is shown, filled, exported and disposed in that order, and the text goes to
        /// mU.MmuGapGuessing.
        /// </summary>
        void mmuGapGuessing_Click(object sender, EventArgs e)
        {if (gV.Confirm(true)) {
                return;
            }
            
            var TextExportOpt = new cTextExportOpt();
            TextExportOpt.SetPrefsGapGuessing_DEV();
            
            var wTextExportFile = new wTextFile(mSession);
            wTextExportFile.Show(null, new uTextFile.cShowArgs(cTextFile.nTask.ExportText, mU.Act));
            
            wTextExportFile.FromOpt(TextExportOpt, mU.VF);
            string sGaps = wTextExportFile.SilentTextExport(mU.GetVocIdSortedSelection(), true);
            wTextExportFile.Dispose();
            
            mU.MmuGapGuessing(sGaps);
        }
        
        void mmuGapImport_Click(object sender, EventArgs e)
        {mU.MmuGapImport();}
        
        void mmuTrim_Click(object sender, EventArgs e)
        {mU.MmuTrim();}
        
        void mmuSplitVLins_Click(object sender, EventArgs e)
        {mU.MmuSplitVLins(chkApplyFilter.Checked);}
        
        /// <summary>
        /// Needs finished initialisation, a grid and a non-empty selection. The input box is
        /// prefilled with the current entry's BaseSort1; a negative row index from mU means nothing
        /// is moved.
        /// </summary>
        void mmuMoveToNum_Click(object sender, EventArgs e)
        {if (!mbInitializeDone || mU.VirtualDgvVoc == null || mU.IsSelectionEmpty) {
                return;
            }
            
            // On the entry page focus is removed first so the edited field is validated before the
            // entry changes.
            if (TpgEntryIsSelected) {
                RemoveFocus();
            }
            
            string sText = gF.NoMnemonic(mmuMoveToNum.Text);
            string sNum = gM.OS.InputBox(mU.MoveToNumInfo(), sText, gV.DataStr(mU.BaseSort1OfVocID(CurVocID)), -1, -1);
            
            MoveToRow(mU.RowIndexOfBaseSort1(sNum, sText));
        }
        
        void mmuMoveToPos_Click(object sender, EventArgs e)
        {if (!mbInitializeDone || mU.VirtualDgvVoc == null || mU.IsSelectionEmpty) {
                return;
            }
            
            if (TpgEntryIsSelected) {
                RemoveFocus();
            }
            
            string sText = gF.NoMnemonic(mmuMoveToPos.Text);
            string sPos = gM.OS.InputBox(mU.MoveToPosInfo(), sText, gV.DataStr(CurVocPos), -1, -1);
            
            // Unlike the number variant, the position lookup takes the filter state into account.
            MoveToRow(mU.RowIndexOfPos(sPos, sText, chkApplyFilter.Checked));
        }
        
        /// <summary>
        /// Negative indexes are ignored; larger ones are passed on, and ShowCurVoc shows the row
        /// now set by CurVocPos.
        /// </summary>
        private void MoveToRow(int jRowIndex)
        {// iRowIndex negativ: nichts tun
            // iRowIndex darf größer CurVoc.Count bzw. dgvVoc.Rows.Count sein
            if (jRowIndex < 0) {
                return;
            }
            
            CurVocPos = jRowIndex;
            ShowCurVoc(false, true, null, 0);
        }
		#endregion
	#endregion
	
    void HideForm()
        {tmrAutoSave.Enabled = false;
            mSession.W.FormHide(this, cForms.nForm.Edit, false);
        }
        #endregion
}
}
