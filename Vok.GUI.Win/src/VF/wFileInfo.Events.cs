/*
 * Handles the file-info dialog's control events: the dialog is opened for an existing file, a
 * copy, or a new file, and it forwards most user changes to mU, whose results it writes back into
 * the controls. Most handlers do nothing while mbInitializeDone is false, and several also skip
 * work while mbChanging is set, so events raised while the form is being filled are ignored. Typed
 * properties convert between controls and values: author type, training types and content, filter
 * sort and location. OK collects every input into one mU.OK2 call and then either moves focus or
 * hides the form. Cancel, Escape and a user close all go through mU.Cancel2 before the form is
 * hidden.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Info;
using Vok.Core.Access;
using Vok.GUI.Win;

namespace Vok.GUI.Win.VF
{
    internal partial class wFileInfo : Form
    {
        // Event Handlers

        private void Form_Shown(object sender, EventArgs e)
        {
            // The form is reported to cFormsWin as the FileInfo form, and the cursor is reset
            // before the help topic and focus are set.
            cFormsWin.FormShown(this, cForms.nForm.FileInfo);
            gM.OS.CursorSetDefault();

            // Show appropriate help topic for the modes of an existing file and a copy
            switch (mU.Mode)
            {
                // ExistingFile and NewFileCopy share the settings topic; NewFile and any other
                // mode get the new-file topic.
                case uFileInfo.nMode.ExistingFile:
                case uFileInfo.nMode.NewFileCopy:
                    mSession.SetHelpTopic(this, cHelp.nTopic.FileSettings);
                    break;
                default:
                    mSession.SetHelpTopic(this, cHelp.nTopic.FileNew);
                    break;
            }

            // Set focus for convenience
            switch (mU.Mode)
            {
                // For an existing file, focus moves only when the name box is visible and the
                // language tab is selected: first to an empty visible language box, checking box 1
                // before box 2, and otherwise to the name box.
                case uFileInfo.nMode.ExistingFile:
                    if (txtName.Visible && tabInfo.SelectedTab == tpgLang)
                    {
                        if (cboLang_1.Visible && string.IsNullOrEmpty(cboLang_1.Text))
                            gF.SecureSetFocus(cboLang_1);
                        else if (cboLang_2.Visible && string.IsNullOrEmpty(cboLang_2.Text))
                            gF.SecureSetFocus(cboLang_2);
                        else
                            gF.SecureSetFocus(txtName);
                    }
                    break;
                case uFileInfo.nMode.NewFileCopy:
                    // A copy focuses the name box only when the info tab is showing; otherwise
                    // focus is left alone.
                    if (tabInfo.SelectedTab == tpgInfo)
                        gF.SecureSetFocus(txtName);
                    break;
                case uFileInfo.nMode.NewFile:
                    break;
                // Modes other than the three listed are reported through gM.UnexpectedCase, and
                // focus is not changed.
                default:
                    gM.UnexpectedCase();
                    break;
            }

            // The tab handler only computes statistics when the user switches tabs, so a form that
            // opens on the statistics tab fills the list here.
            if (tabInfo.SelectedTab == tpgStat)
                CalcStat();
        }

        private void cboMainCS1Or2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone == false) return;
            // Any sender other than cboMainCS_1 counts as box 2; mbChanging is passed to mU
            // instead of being used to return early here.
            int vnIndex = sender == cboMainCS_1 ? 1 : 2;
            mU.CboMainCS_SelectedIndexChanged(vnIndex, mbChanging);
        }

        private void cboDefSty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                mU.RefreshTxtSpecialCharFont();
            }
        }

        private void cboStyFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                RefreshStyFiles();
            }
        }

        private void chkCategory_CheckStateChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                // The warning depends only on the first two category boxes and is shown when both
                // are checked.
                lblWarning.Visible = mchkCategories[0].Checked && mchkCategories[1].Checked;
            }
        }

        private void cmdIndexCreate_Click(object sender, EventArgs e)
        {
            // LblIndexStatusSetText is handed to mU as a callback so the index status label can be
            // updated during creation; IndexCalcStatus then runs after the call returns.
            mU.CmdIndexCreate(LblIndexStatusSetText, txtName.Text);
            IndexCalcStatus();
        }

        private void cmdSort_Click(object sender, EventArgs e)
        {
            lblSetSort.Text = mU.CmdSort();
        }

        private void cmdSortTut_Click(object sender, EventArgs e)
        {
            lblSetSortTut.Text = mU.CmdSortTut();
        }

        private void cmdStopSuggestion_Click(object sender, EventArgs e)
        {
            mU.CmdStopSuggestion();
        }

        private void cmdSuggestion_Click(object sender, EventArgs e)
        {
            // Before the suggestion runs, the form switches to a busy state: hourglass cursor, the
            // suggestion button hidden, progress reset to 0, and the status and stop controls
            // shown.
            gM.OS.CursorSetHourglass();
            cmdSuggestion.Visible = false;
            mProgress.Value = 0;
            picStatus.Visible = true;
            cmdStopSuggestion.Visible = true;

            // The call returns on this thread with either a result or null; a null result leaves
            // all eight content boxes as they were.
            var vobTrainCont = mU.CmdSuggestion(mProgress);
            if (vobTrainCont != null)
            {
                // Slots 0 to 7 are the same eight boxes that CurTrainCont reads and writes.
                for (int vnWhat = 0; vnWhat < 8; vnWhat++)
                {
                    gF.SetCbo(mcboTrainConts[vnWhat], vobTrainCont.SelectIndex(vnWhat));
                }
            }

            // The idle state is restored whether or not a result came back.
            cmdSuggestion.Visible = true;
            picStatus.Visible = false;
            cmdStopSuggestion.Visible = false;
            gM.OS.CursorSetDefault();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter works like the OK button. Escape (character 27) cancels only when a tab other
            // than the info tab is selected; on the info tab the key is left unhandled.
            if (e.KeyChar == '\r')
            {
                OK();
                e.Handled = true;
            }
            else if (e.KeyChar == (char)27)
            {
                if (tabInfo.SelectedTab != tpgInfo)
                {
                    Cancel();
                    e.Handled = true;
                }
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user becomes Cancel, which hides the form; setting e.Cancel
            // keeps the form from closing. Other closes proceed normally.
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }

        private void optLocationMISC_CheckedChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                if (!mbChanging)
                {
                    // Within a radio group both the button being cleared and the one being set
                    // raise this event; VFLocationChanged ignores the unchecked one, so each
                    // switch is handled once.
                    VFLocationChanged(((RadioButton)sender).Checked);
                }
            }
        }

        private void VFLocationChanged(bool vbChecked)
        {
            if (!vbChecked) return;

            // Media folders are recalculated only for an existing file or a copy; the hint label
            // and the notification to mU happen in every mode.
            if (mU.Mode != uFileInfo.nMode.NewFile)
            {
                CalcMedFolders();
            }
            CalcInfoMedDiry();
            mU.VFLocationChanged2(CurLocation);
        }

        private void tabInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) return;
            if (mbChanging) return;
            // Tab changes made while the form is being filled or changed by code are ignored here.
            TabInfoSelectedIndexChanged();
        }

        private void TabInfoSelectedIndexChanged()
        {
            if (tabInfo.SelectedTab == tpgTrain)
            {
                // The training boxes are refilled every time their tab is selected, so their
                // entries use the current language captions.
                RefreshCboTrainCont();
            }
            if (tabInfo.SelectedTab == tpgStat)
            {
                // Statistics are computed only while the list is empty; a filled list is kept
                // until something clears it.
                if (lvwStat.Items.Count == 0)
                {
                    CalcStat();
                }
            }
        }

        private void CalcStat()
        {
            // A null result leaves the list unchanged; each string array becomes one row, with its
            // first element as the item text and the rest as subitems.
            var vlStatRows = mU.CalcStat2();
            if (vlStatRows == null) return;
            foreach (var astrRow in vlStatRows)
            {
                lvwStat.Items.Add(new ListViewItem(astrRow));
            }
        }

        private void txtComm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '"')
            {
                // A double quote typed into the comment box is replaced by a single quote rather
                // than blocked.
                e.KeyChar = '\'';
            }
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) return;
            // Media folders are recalculated even while mbChanging is set; only the hint label
            // update is skipped then.
            if (mU.Mode != uFileInfo.nMode.NewFile)
            {
                CalcMedFolders();
            }
            if (mbChanging) return;
            CalcInfoMedDiry();
        }

        private void txtFolder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters that gIO.IsInvalidFileNameChar flags are dropped before they reach the
            // box.
            if (gIO.IsInvalidFileNameChar(e.KeyChar, true, false))
            {
                e.Handled = true;
            }
        }

        private void RefreshLangLabels()
        {
            var asHeadLang1 = mU.CurLang1Caption;
            var asHeadLang2 = mU.CurLang2Caption;

            // Columns 1 and 2 of the statistics list take the language captions, so the list needs
            // at least three columns; the field labels get the same captions followed by a colon.
            lvwStat.Columns[1].Text = asHeadLang1;
            lvwStat.Columns[2].Text = asHeadLang2;
            lblAutoRigAndPuzLang1.Text = asHeadLang1;
            lblAutoRigAndPuzLang2.Text = asHeadLang2;
            lblAutoAudAndPhoLang1.Text = asHeadLang1;
            lblAutoAudAndPhoLang2.Text = asHeadLang2;
            lblMediaSourceLang_1.Text = string.Concat(asHeadLang1, ":");
            lblMediaSourceLang_2.Text = string.Concat(asHeadLang2, ":");
            lblDefStyLang_1.Text = string.Concat(asHeadLang1, ":");
            lblDefStyLang_2.Text = string.Concat(asHeadLang2, ":");
            lblInputLang1.Text = string.Concat(asHeadLang1, ":");
            lblInputLang2.Text = string.Concat(asHeadLang2, ":");
            lblVocCaptLang1.Text = string.Concat(asHeadLang1, ":");
            lblVocCaptLang2.Text = string.Concat(asHeadLang2, ":");
        }

        private void cboLang_TextChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) return;
            if (mbChanging) return;
            int vnWhich = sender == cboLang_1 ? 1 : 2;
            // The return value selects the style file: null leaves it unchanged, an empty string
            // selects the first entry, and a name selects that entry or falls back to the first
            // entry when gF.SetCbo reports false.
            string sStyFile = mU.CboLang_TextChanged(vnWhich);
            if (sStyFile != null)
            {
                if (sStyFile == "")
                {
                    gF.SetCbo(cboStyFile, 0);
                }
                else
                {
                    if (!gF.SetCbo(cboStyFile, sStyFile, true))
                    {
                        gF.SetCbo(cboStyFile, 0);
                    }
                }
                if (mbInitializeDone)
                {
                    RefreshStyFiles();
                }
            }
            // Symbol and warning visibility are refreshed on every handled language change, even
            // when no style file came back.
            ShowAddInfSymbolAndAncientWarning();
        }

        private void cboLang_Enter(object sender, EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void cboLang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '"')
            {
                // Double quotes are rejected in both language boxes.
                e.Handled = true;
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                if (!mbChanging)
                {
                    CalcInfoMedDiry();
                }
            }
        }

        private void txtName_Enter(object sender, EventArgs e)
        {
            // Text-entry handling on focus applies only while the name box is editable.
            if (!txtName.ReadOnly)
            {
                gF.TxtEnter(sender, e);
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (gIO.IsInvalidFileNameChar(e.KeyChar, true, false))
            {
                e.Handled = true;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            OK();
        }

        private gM.nAuthorType CurAuthorType
        {
            get
            {
                // cAccess maps between combo index and author type in both directions, so the box
                // order must match its mapping.
                return cAccess.AuthorTypeOfIndex(cboAuthorType.SelectedIndex);
            }
            set
            {
                gF.SetCbo(cboAuthorType, cAccess.IndexOfAuthorType(value));
            }
        }

        private cCheckedList<uFileInfo.cTrainType> CurTrainTypes
        {
            get
            {
                return cCheckedListWin<uFileInfo.cTrainType>.FromLst(lstTrainType, false, -1, false);
            }
        }

        private string CurTrainCont
        {
            get
            {
                // Each of the eight box indexes is clamped into 0..3 before gV.DataStr turns it
                // into text, so a box with no selection (-1) is stored as 0.
                var vbData = new System.Text.StringBuilder(8);
                for (short vnWhat = 0; vnWhat <= 7; vnWhat++)
                {
                    vbData.Append(gV.DataStr(gV.MinMaxInt(mcboTrainConts[vnWhat].SelectedIndex, 0, 3)));
                }
                return vbData.ToString();
            }
            set
            {
                for (short vnWhat = 0; vnWhat <= 7; vnWhat++)
                {
                    // The setter reads value[0] to value[7], so the string needs at least eight
                    // characters. Each character is parsed with 0 as the fallback and clamped to
                    // 0..3; for example '7' selects index 3.
                    gF.SetCbo(mcboTrainConts[vnWhat], gV.MinMaxInt(gV.DataInt(value[vnWhat].ToString(), 0), 0, 3));
                }
            }
        }

        private cVF.nFilterSort CurFilterSort
        {
            get
            {
                // Any other index, including -1 for no selection, reads as ByBaseSort.
                switch (cboFilterSort.SelectedIndex)
                {
                    case 0:
                        return cVF.nFilterSort.ByBaseSort;
                    case 1:
                        return cVF.nFilterSort.ByUserOrder;
                    case 2:
                        return cVF.nFilterSort.ByPseudoRandom;
                    default:
                        return cVF.nFilterSort.ByBaseSort;
                }
            }
            set
            {
                switch (value)
                {
                    // Each enum value has a fixed index (ByBaseSort 0, ByUserOrder 1,
                    // ByPseudoRandom 2), and the getter above must use the same order.
                    case cVF.nFilterSort.ByBaseSort:
                        gF.SetCbo(cboFilterSort, 0);
                        break;
                    case cVF.nFilterSort.ByUserOrder:
                        gF.SetCbo(cboFilterSort, 1);
                        break;
                    case cVF.nFilterSort.ByPseudoRandom:
                        gF.SetCbo(cboFilterSort, 2);
                        break;
                    default:
                        // An unknown value still selects index 0 before the case is reported.
                        gF.SetCbo(cboFilterSort, 0);
                        gM.UnexpectedCase();
                        break;
                }
            }
        }

        private void OK()
        {
            // The two transfer lists stay null unless the dialog is making a copy.
            cCheckedList<string> vobCatTransferName = null, vobCatTransferContent = null;

            bool vbExport = mU.Mode == uFileInfo.nMode.NewFileCopy;
            if (vbExport)
            {
                vobCatTransferName = cCheckedListWin<string>.FromLst(lstCatTransferName, false, -1, false);
                vobCatTransferContent = cCheckedListWin<string>.FromLst(lstCatTransferContent, false, -1, false);
            }

            var vbCategories = new bool[7];
            // Seven category boxes are copied, so mchkCategories must hold at least seven entries.
            for (int vnCat = 0; vnCat < 7; vnCat++)
            {
                vbCategories[vnCat] = mchkCategories[vnCat].Checked;
            }

            // All dialog state goes to mU in one call; ToNewVFInfo and ToNewLayoutOverrides build
            // new objects from the controls each time OK runs.
            uFileInfo.nOkResult vnOkResult = mU.OK2(txtFolder.Text, txtName.Text, CurLocation, chkForDemo.Checked,
                CurAuthorType, cboStyFile.Text, vobCatTransferName, vobCatTransferContent, vbCategories,
                CurFilterSort, CurTrainTypes, CurTrainCont, chkTableOrientationVertical.Checked, ToNewVFInfo(), ToNewLayoutOverrides());

            // A saved file (HideForm) and a refused new file close the dialog; the other results
            // move focus to the field that needs input.
            switch (vnOkResult)
            {
                case uFileInfo.nOkResult.FocusStandardFolder:
                    // gF.SetTab is used for the folder case, while the language cases first check
                    // that tpgLang is still one of the pages in tabInfo.
                    gF.SetTab(tabInfo, tpgLang);
                    gF.SecureSetFocus(cboStandardFolder);
                    break;
                case uFileInfo.nOkResult.FocusName:
                    gF.SecureSetFocus(txtName);
                    break;
                case uFileInfo.nOkResult.FocusLang1:
                    if (tabInfo.TabPages.Contains(tpgLang))
                    {
                        tabInfo.SelectedTab = tpgLang;
                    }
                    gF.SecureSetFocus(cboLang_1);
                    break;
                case uFileInfo.nOkResult.FocusLang2:
                    if (tabInfo.TabPages.Contains(tpgLang))
                    {
                        tabInfo.SelectedTab = tpgLang;
                    }
                    gF.SecureSetFocus(cboLang_2);
                    break;
                // A refused new file also hides the form, the same way a saved file does.
                case uFileInfo.nOkResult.NewFileNotAllowed:
                case uFileInfo.nOkResult.HideForm:
                    HideForm();
                    break;
                default:
                    // Any result not listed leaves the form open and reports the case.
                    gM.UnexpectedCase();
                    break;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            // Setting e.Cancel stops WinForms' own help mode once the hint has been shown.
            e.Cancel = true;
        }

        private void txtAutoRigAndPuzMISC_Enter(object sender, EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void txtAutoAudAndPhoMISC_Enter(object sender, EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void cmdSetUnitOptModern_Click(object sender, EventArgs e)
        {
            mU.CmdSetUnitOptModern();
        }

        private void cmdSetUnitOptAncient_Click(object sender, EventArgs e)
        {
            mU.CmdSetUnitOptAncient();
        }

        private void cmdSetUnitOptTranslation_Click(object sender, EventArgs e)
        {
            mU.CmdSetUnitOptTranslation();
        }

        private void cmdSetUnitOptForms_Click(object sender, EventArgs e)
        {
            mU.CmdSetUnitOptForms();
        }

        private void cboStandardFolder_TextChanged(object sender, EventArgs e)
        {
            string sFolder = mU.StandardFolderChanged(cboStandardFolder.Text);
            // The folder box is overwritten only when mU returns text; doing so raises
            // txtFolder_TextChanged, which recalculates the folder data.
            if (gV.StrHasContent(sFolder))
            {
                txtFolder.Text = sFolder;
            }
        }

        private void lstCatTransferName_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!mbInitializeDone) return;
            // ItemCheck fires before the new state is applied, so e.NewValue is the state being
            // set. Unchecking a name unchecks the content entry with the same text (only the first
            // match), keeping content checked only where its name is checked.
            if (e.NewValue == CheckState.Unchecked)
            {
                if (e.Index >= 0)
                {
                    for (int n = 0; n < lstCatTransferContent.Items.Count; n++)
                    {
                        if (lstCatTransferContent.Items[n].ToString() == lstCatTransferName.Items[e.Index].ToString())
                        {
                            lstCatTransferContent.SetItemChecked(n, false);
                            return;
                        }
                    }
                }
            }
        }

        private void lstCatTransferContent_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!mbInitializeDone) return;
            // Checking a content entry also checks the name entry with the same text, the other
            // half of that rule.
            if (e.NewValue == CheckState.Checked)
            {
                if (e.Index >= 0)
                {
                    for (int n = 0; n < lstCatTransferName.Items.Count; n++)
                    {
                        if (lstCatTransferName.Items[n].ToString() == lstCatTransferContent.Items[e.Index].ToString())
                        {
                            lstCatTransferName.SetItemChecked(n, true);
                            return;
                        }
                    }
                }
            }
        }

        private void cmdCatTransferNameAll_Click(object sender, EventArgs e)
        {
            gF.LstCheck(lstCatTransferName, true);
        }

        private void cmdCatTransferNameNone_Click(object sender, EventArgs e)
        {
            // Content is cleared before names, and names are checked before content in the handler
            // below, so the name-content rule also holds for the bulk buttons.
            gF.LstCheck(lstCatTransferContent, false);
            gF.LstCheck(lstCatTransferName, false);
        }

        private void cmdCatTransferContentAll_Click(object sender, EventArgs e)
        {
            gF.LstCheck(lstCatTransferName, true);
            gF.LstCheck(lstCatTransferContent, true);
        }

        private void cmdCatTransferContentNone_Click(object sender, EventArgs e)
        {
            gF.LstCheck(lstCatTransferContent, false);
        }

        private void chkShowEditMessage_CheckedChanged(object sender, EventArgs e)
        {
            txtEditMessage.Visible = chkShowEditMessage.Checked;
        }

        private void cmdSetUnitOptSpeakForms_Click(object sender, EventArgs e)
        {
            mU.CmdSetUnitOptSpeakForms();
        }

        private void cmdChangeResultsFile_Click(object sender, EventArgs e)
        {
            if (mU.CmdChangeResultsFile())
            {
                ShowResultsFolderFile();
            }
        }

        private void lvwStat_Layout(object sender, LayoutEventArgs e)
        {
            // The layout needs all seven columns. Column 0 takes the fraction
            // mfLVW_STAT_COL_TEXT_WIDTH of the client width, and the other six share the rest,
            // rounded down; with a width of 700 and a fraction of 0.4, column 0 gets 280 and each
            // other column gets 70.
            if (lvwStat.Columns.Count < 7) return;
            int vnTableWidth = lvwStat.ClientSize.Width;
            int vnWidth1 = Convert.ToInt32(vnTableWidth * mfLVW_STAT_COL_TEXT_WIDTH);
            int vnWidth2 = gV.DivFloor(vnTableWidth - vnWidth1, 6);
            for (int vnCol = 0; vnCol < 7; vnCol++)
            {
                var column = lvwStat.Columns[vnCol];
                if (vnCol == 0)
                {
                    column.Width = vnWidth1;
                    column.TextAlign = HorizontalAlignment.Left;
                }
                else
                {
                    column.Width = vnWidth2;
                    column.TextAlign = HorizontalAlignment.Right;
                }
            }
        }

        private void txtLangCaption_TextChanged(object sender, EventArgs e)
        {
            RefreshLangLabels();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, cForms.nForm.FileInfo);
        }

        public void LblIndexStatusSetText(string vsText)
        {
            lblIndexStatus.Text = vsText;
        }

        private void RefreshCboTrainCont()
        {
            // Captions are read once; each box's current index is passed to gF.CboFill so the
            // selection survives the refill.
            string vsHeadLang1 = mU.CurLang1Caption, vsHeadLang2 = mU.CurLang2Caption;
            for (int vnWhat = 0; vnWhat < 8; vnWhat++)
            {
                int vnIndex = mcboTrainConts[vnWhat].SelectedIndex;
                // Boxes 0 and 2 get the direction choices, and the others get the per-language
                // choices; both resource texts list four '#'-separated entries, matching the 0..3
                // range used by CurTrainCont.
                if (vnWhat == 0 || vnWhat == 2)
                {
                    gF.CboFill(mcboTrainConts[vnWhat],
                        gV.Tx(" " + mUI.Res(1414, "--- Nicht möglich --- #Nur ~1 -> ~2#Nur ~2 -> ~1#In beide Richtungen"), vsHeadLang1, vsHeadLang2), vnIndex);
                }
                else
                {
                    gF.CboFill(mcboTrainConts[vnWhat],
                        gV.Tx(" " + mUI.Res(1415, "--- Nicht möglich --- #Nur in ~1#Nur in ~2#In ~1 und ~2"), vsHeadLang1, vsHeadLang2), vnIndex);
                }
            }
        }

        private void CalcInfoMedDiry()
        {
            // The hint is built again from txtDiry, txtFolder, txtName and the selected location
            // each time one of them changes.
            lblInfoMedDiry.Text = gV.Tx(mUI.Res(7741, "Hinweis: ~1 steht bei Ordnern für das Verzeichnis ~2."),
               "*\\", gM.mInstallInfo.AbsoluteDiry(gM.nVersion.V7, "*", true, txtDiry.Text, txtFolder.Text, txtName.Text, CurLocation, mSession.mUser));
        }

        private RadioButton OptLocation(cFile.nLocation veLocation)
        {
            switch (veLocation)
            {
                case cFile.nLocation.Installed:
                    return optLocationInstalled;
                case cFile.nLocation.Common:
                    return optLocationCommon;
                case cFile.nLocation.Personal:
                    return optLocationPrivate;
                default:
                    gM.UnexpectedCase();
                    // An unknown location is reported and yields null, so callers must handle a
                    // missing button.
                    return null;
            }
        }

        private cFile.nLocation CurLocation
        {
            get
            {
                // The first checked button wins, in the order Installed, Common, Personal; if none
                // is checked, the case is reported and -1 is cast to the location type.
                if (optLocationInstalled.Checked)
                    return cFile.nLocation.Installed;
                else if (optLocationCommon.Checked)
                    return cFile.nLocation.Common;
                else if (optLocationPrivate.Checked)
                    return cFile.nLocation.Personal;
                else
                {
                    gM.UnexpectedCase();
                    return unchecked((cFile.nLocation)(-1));
                }
            }
        }

        private cVFInfo ToNewVFInfo()
        {
            // A new cAbbrevs is filled from the grid each time, so unsaved grid edits are
            // included.
            var vobAbbrevs = new cAbbrevs();
            DgvAbbrevsToData(vobAbbrevs);
            return new cVFInfo(txtAuthor.Text, chkEnterAuthor.Checked, txtCopyright.Text, txtContent.Text, txtComm.Text, vobAbbrevs, chkShowEditMessage.Checked, txtEditMessage.Text);
        }

        private uFileInfo.cLayoutOverrides ToNewLayoutOverrides()
        {
            // The combo indexes are cast to short, so no selection is passed as -1.
            return new uFileInfo.cLayoutOverrides(chkPosQA.Checked, (short)cboPosQA.SelectedIndex, chkStyleQA.Checked, (short)cboStyleQA.SelectedIndex,
                chkExpMinMax.Checked, mTxtExpMin.SngValue, mTxtExpMax.SngValue, chkDeskSize.Checked,
                mTxtDeskSizeX.ShoValue, mTxtDeskSizeY.ShoValue);
        }

        private void cmdSortAbbrevs_Click(object sender, EventArgs e)
        {
            // Sorting goes through the data object and back to the grid: grid to data, sort, then
            // data to grid, with focus returned to the grid.
            var vobAbbrevs = new cAbbrevs();
            DgvAbbrevsToData(vobAbbrevs);
            vobAbbrevs.Sort();
            DgvAbbrevsFromData(vobAbbrevs);
            gF.SecureSetFocus(dgvAbbrevs);
        }

        private void DgvAbbrevsFromData(cAbbrevs vAbbrevs)
        {
            // The grid is cleared first, so it shows only the items passed in.
            dgvAbbrevs.Rows.Clear();
            foreach (var vobAbbrev in vAbbrevs.Items)
            {
                dgvAbbrevs.Rows.Add(vobAbbrev.ToArray());
            }
        }

        private void DgvAbbrevsToData(cAbbrevs vAbbrevs)
        {
            // The target is cleared first, so it ends up holding only the grid rows; empty cells
            // are read as empty strings.
            vAbbrevs.Clear();
            foreach (DataGridViewRow row in dgvAbbrevs.Rows)
            {
                vAbbrevs.Add(gV.ObjStr(row.Cells[0].Value, "", ""), gV.ObjStr(row.Cells[1].Value, "", ""));
            }
            vAbbrevs.TrimEnd();
        }

        private void RefreshStyFiles()
        {
            // Nothing is reloaded unless LoadStyPrefs returns true; then the style file is loaded,
            // the default style list is refilled, and mU is told, in that order.
            if (mU.LoadStyPrefs())
            {
                LoadStyFile();
                CboDefStyFill();
                mU.StyFileChanged();
            }
        }

        private void LoadStyFile()
        {
            mU.LoadStyFile(cboStyFile.Text);
        }

        private void Cancel()
        {
            // mU.Cancel2 runs before the form is hidden; the form is hidden, not closed, by the
            // Cancel button, by Escape and by a user close.
            mU.Cancel2();
            HideForm();
        }

        private void CalcMedFolders()
        {
            mU.CalcMedFolders2(CurLocation);
        }

        private void ShowAddInfSymbolAndAncientWarning()
        {
            bool vbAddInfSymbolVisible = mU.AddInfSymbolVisible;
            // Both symbol boxes follow the label's visibility. The ancient-language label is shown
            // only for non-empty text, and its text is left unchanged otherwise.
            lblAddInfSymbol.Visible = vbAddInfSymbolVisible;
            cboAddInfSymbol_1.Visible = vbAddInfSymbolVisible;
            cboAddInfSymbol_2.Visible = vbAddInfSymbolVisible;
            string sAncientLang = mU.AncientWarning();
            lblAncientLangName.Visible = gV.StrHasContent(sAncientLang);
            if (gV.StrHasContent(sAncientLang))
            {
                lblAncientLangName.Text = sAncientLang;
            }
        }

        private void chkPosQA_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these check boxes shows or hides only the controls for its own override; the
            // values are read in ToNewLayoutOverrides whether they are visible or not.
            cboPosQA.Visible = chkPosQA.Checked;
        }

        private void chkStyleQA_CheckedChanged(object sender, EventArgs e)
        {
            cboStyleQA.Visible = chkStyleQA.Checked;
        }

        private void chkExpMinMax_CheckedChanged(object sender, EventArgs e)
        {
            bool vbCheck = chkExpMinMax.Checked;
            txtExpMin.Visible = vbCheck;
            lblExpMax.Visible = vbCheck;
            txtExpMax.Visible = vbCheck;
        }

        private void chkDeskSize_CheckedChanged(object sender, EventArgs e)
        {
            bool vbCheck = chkDeskSize.Checked;
            txtDeskSizeX.Visible = vbCheck;
            lblDeskSize.Visible = vbCheck;
            txtDeskSizeY.Visible = vbCheck;
            lblDeskSizePx.Visible = vbCheck;
        }

        private void cmdSetFileSpecificMedColls_Click(object sender, EventArgs e)
        {
            // The current location and the name box text are passed to set up file-specific media
            // sources.
            mU.InitMediaSourcesFileSpecific_DEV(CurLocation, txtName.Text);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when called with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
