/*
 * Handles the media window's user events and keeps its controls in step with state held in mU.
 * Most handlers first check mbInitializeDone, pass the click, paint or list change on to mU, and
 * then repaint or re-enable controls according to the value returned. Moving between entries and
 * marks first requires FinishVMeds to succeed, and the move controls are disabled while MoveMark
 * or MoveToEntry runs. OptionsSet copies the session's window options and mU.Opt into the
 * controls, and OptionsGet copies them back; mbChangingChkMark, mbChangingVscNum and
 * mbChangingCboStyle are raised around programmatic changes. Recording can run as a loop:
 * StartRecording and StopRecording hand callbacks to mU, AudioQueueDone moves on and arms the
 * one-shot tmrAutoRec, and its tick starts the next recording until the loop is stopped.
 */
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Editing
{
    internal partial class wMedia
    {
        /// <summary>
        /// Splits the space between picView_1.Left and vscView_2.Left into two views, each at least
        /// cOS.Pix(8) wide. picView_1 is sized first and vscView_1 is placed at its right edge.
        /// picView_2 then takes what is left after a gap of 8. For example, with vscView_2.Left
        /// 500, picView_1 at Left 10 and 231 wide, and vscView_1 20 wide, picView_2 starts at 269
        /// and is 231 wide.
        /// </summary>
        private void spcMedia_Layout(object sender, LayoutEventArgs e)
        {
            picView_1.Width = Math.Max(gV.HalfFloor(vscView_2.Left - picView_1.Left - 8 - vscView_1.Width), cOS.Pix(8));
            vscView_1.Left = (picView_1.Right);
            int iLeft2 = vscView_1.Right + 8;
            gF.SetBoundsXAndWidth(picView_2, iLeft2, Math.Max(vscView_2.Left - iLeft2, cOS.Pix(8)));
        }
        private void chkMARK_CheckedChanged(object sender, EventArgs e)
        {
            // OptionsSet raises mbChangingChkMark while it sets every mark checkbox, so the viewer
            // is not rebuilt once per box. OptionsSet then calls InitializeEntryViewer a single
            // time at the end.
            if (mbInitializeDone && !mbChangingChkMark)
            {
                this.InitializeEntryViewer();
                mU.ChkMARK_CheckedChanged();
            }
        }
        private void picVIEW_Layout(object sender, LayoutEventArgs e)
        {
            if (mbInitializeDone)
            {
                mU.PicVIEW_Layout();
            }
        }
        private void picView_1_MouseDown(object sender, MouseEventArgs e)
        {
            PicViewMouseDown(1, e);
        }
        private void picView_2_MouseDown(object sender, MouseEventArgs e)
        {
            PicViewMouseDown(2, e);
        }
        /// <summary>
        /// viLang selects the view: 1 for picView_1 and 2 for picView_2. A null hit result means
        /// the click landed on nothing, so nothing else runs. If FinishVMeds fails, the current
        /// edit stays open and the click is dropped.
        /// </summary>
        private void PicViewMouseDown(int viLang, MouseEventArgs e)
        {
            uMedia.cPicViewMouseDownResult result = mU.PicViewMouseDown(viLang, e.X, e.Y);
            if (result == null) { return; }
            if (!FinishVMeds()) { return; }
            // BeginVMeds and the repaint of both views run only when mU reports that the move took
            // place.
            if (mU.MoveToVMeds(viLang, result))
            {
                BeginVMeds(true);
                this.PicViewInvalidate();
            }
        }
        private void picView_1_Paint(object sender, PaintEventArgs e)
        {
            // The WinForms Graphics is wrapped in cGraphicsWin before it reaches mU, so painting
            // is done through that wrapper.
            if (mbInitializeDone) { mU.PicView_Paint(1, new cGraphicsWin(e.Graphics)); }
        }
        private void picView_2_Paint(object sender, PaintEventArgs e)
        {
            if (mbInitializeDone) { mU.PicView_Paint(2, new cGraphicsWin(e.Graphics)); }
        }
        private void vscView_1_ValueChanged(object sender, EventArgs e)
        {
            // Scrolling only invalidates the view, and the next Paint event redraws it through
            // mU.PicView_Paint with the new scroll position.
            if (mbInitializeDone) { picView_1.Invalidate(); }
        }
        private void vscView_2_ValueChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone) { picView_2.Invalidate(); }
        }
        private void vscNum_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll bar is 1-based and entry indices are 0-based: a value of 5 moves to entry
            // 4. While the thumb is dragged, only vscNum_ValueChanged updates the label, and the
            // move happens on EndScroll.
            if (mbChangingVscNum || (!mbInitializeDone)) { return; }
            if (e.Type == ScrollEventType.EndScroll) { MoveToEntry(vscNum.Value - 1); } // Damit Nutzer durchscrollen kann
        }
        private void vscNum_ValueChanged(object sender, EventArgs e)
        {
            // Updates lblEntry on every value change, including during a drag. Values set through
            // VscNumValue raise mbChangingVscNum, so this handler skips them.
            if (mbInitializeDone && !mbChangingVscNum)
            {
                ShowSelection(vscNum.Value - 1, true);
            }
        }
        private void cmdEntryPrev_Click(object sender, EventArgs e)
        {
            // The move controls are disabled during the move so that clicks cannot queue up.
            // Disabling them moves focus to picView_1, which is why focus is put back on this
            // button afterwards.
            EnableCmdMove(false);
            MoveToEntry(mU.PreviousSelItem);
            EnableCmdMove(true);
            gF.SecureSetFocus(cmdEntryPrev);
        }
        private void cmdEntryNext_Click(object sender, EventArgs e)
        {
            EnableCmdMove(false);
            MoveToEntry(mU.NextSelItem);
            EnableCmdMove(true);
            gF.SecureSetFocus(cmdEntryNext);
        }
        private void cmdMarkPrev_Click(object sender, EventArgs e)
        {
            MoveToPrev(true, true);
        }
        private void cmdMarkNext_Click(object sender, EventArgs e)
        {
            MoveToNext(true, true);
        }
        /// <summary>
        /// Returns false without moving if FinishVMeds fails; otherwise returns what MoveMark
        /// returns. AudioQueueDone also calls this with vbClickedByUser false and treats false as
        /// the end of the recording loop.
        /// </summary>
        private bool MoveToPrev(bool vbMayPlayAud, bool vbClickedByUser)
        {
            if (!FinishVMeds()) { return false; }
            EnableCmdMove(false);
            bool result = (MoveMark(true, true, vbMayPlayAud, vbClickedByUser, false));
            EnableCmdMove(true);
            gF.SecureSetFocus(cmdMarkPrev);
            return result;
        }
        private bool MoveToNext(bool vbMayPlayAud, bool vbClickedByUser)
        {
            if (!FinishVMeds()) { return false; }
            EnableCmdMove(false);
            bool result = (MoveMark(true, false, vbMayPlayAud, vbClickedByUser, false));
            EnableCmdMove(true);
            gF.SecureSetFocus(cmdMarkNext);
            return result;
        }
        private void picPhonEx_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click inserts a symbol. Nothing is inserted while the first phonetics
            // box starts with "HAPI:".
            if (e.Button != MouseButtons.Left) { return; }
            if (gV.StrBeginsWithB(txtPhos[0].Text, "HAPI:")) { return; }
            // When mPhonExamples is null, an empty string is passed to cIpa.CaptionOfIpa.
            string sIpa = cIpa.CaptionOfIpa(mPhonExamples == null ? "" : mPhonExamples.PhonExOfMousePos(e.X, e.Y));
            if (string.IsNullOrEmpty(sIpa)) { return; }
            // The symbol goes into whichever phonetics box mjLastRtfPho points at, and it replaces
            // that box's current selection.
            TextBox txtPho = txtPhos[mjLastRtfPho];
            int jEnd = txtPho.SelectionStart;
            txtPho.SelectedText = sIpa;
            gF.SecureSetFocus(txtPho);
            // jEnd is the selection start before insertion, so the caret ends just after the
            // inserted text. For example, with the caret at 3 and a 2-character caption, it ends
            // at 5 with nothing selected.
            txtPho.SelectionStart = jEnd + sIpa.Length;
            txtPho.SelectionLength = 0;
            picPhonEx.Invalidate();
            // Forwards the merged phonetics text to mU, in the same way typing does.
            TxtPho_KeyUp();
        }
        private void TxtPho_KeyUp()
        {
            mU.PhoneticsChanged(this.PhoMerge());
        }
        private void cmdSuggestCut_Click(object sender, EventArgs e)
        {
            CmdSuggestCut();
        }
        private void CmdSuggestCut()
        {
            // The waveform is repainted and the audio buttons re-evaluated only when mU reports
            // that a cut was suggested.
            if (mU.CmdSuggestCut(chkRecordForPublisher.Checked))
            {
                PicOscillationInvalidate();
                AudioCmdEnable();
            }
        }
        private void cmdNormalize_Click(object sender, EventArgs e)
        {
            mU.CmdNormalize();
        }
        private void tmrAutoRec_Tick(object sender, EventArgs e)
        {
            // The timer is used as a one-shot. It disables itself before anything else so that it
            // cannot fire again while a recording starts. Re-arming is left to AudioQueueDone and
            // StopRecording.
            tmrAutoRec.Enabled = false;
            if (mU.StopRecordLoop) { return; }
            StartRecording();
        }
        private void cmdStopRecordLoop_Click(object sender, EventArgs e)
        {
            StopRecordLoop();
        }
        private void cmdSaveVF_Click(object sender, EventArgs e)
        {
            mU.CmdSaveVF();
        }
        private void cmdCount_Click(object sender, EventArgs e)
        {
            EnableCmdMove(false);
            // Uses the same MoveMark call as the next-mark button, but with audio playback off and
            // the last flag set to true.
            MoveMark(true, false, false, true, true);
            EnableCmdMove(true);
        }
        private void txtMedDiry_TextChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) { return; }
            // Text that is not yet an existing directory, such as a path typed halfway, is
            // ignored.
            if (!gIO.DiryExists(mFilMed.Diry)) { return; }
            this.PatternChanged();
            mU.MedDiryChanged(mFilMed.Diry);
        }
        private void lstMed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone) { return; }
            // The selected file is only taken if mU allows its path. For audio, the loaded wave
            // data is cleared and playback stopped; for video, playback is stopped. Other media
            // types go straight to SetExternalPth.
            if (!mU.IsExternalPthAllowed(mFilMed.Pth)) { return; }
            switch (mU.CurMedType)
            {
                case gM.nMT.Aud:
                    {
                        this.ClearWavFile();
                        StopPlayback();
                        break;
                    }
                case gM.nMT.Vid:
                    {
                        StopPlayback();
                        break;
                    }
            }

            mU.SetExternalPth(mFilMed.Pth, TrimAndNormalize);
        }

        private void cmdOptions_Click(object sender, EventArgs e)
        {
            // Playback is stopped before the options dialog opens. SetMediaOpt runs after Show
            // returns so that changed options affect the visible buttons.
            StopPlayback();
            mSession.W.WMediaOpt.Show(mU.WMediaOptShowArgs(chkRecordForPublisher.Checked));
            SetMediaOpt();
        }
        private void tpgMedia_4_Layout(object sender, LayoutEventArgs e)
        {
            MoveTxtPho();
        }

        private void cmdPasteImage_Click(object sender, EventArgs e)
        {
            if (!mbInitializeDone) { return; }

            // Any error from the clipboard or from saving is swallowed, and the paste then does
            // nothing. Only a non-empty file path from SaveImageToTempFile is handed to
            // SetExternalPth.
            Image img = null;
            try
            {
                if (Clipboard.ContainsImage())
                {
                    img = Clipboard.GetImage();
                    string sFile = mU.SaveImageToTempFile(img);
                    if (gV.StrHasContent(sFile))
                    {
                        mU.SetExternalPth(sFile, TrimAndNormalize);
                    }
                }
            }
            catch
            {
                img = null;
            }
            finally
            {
                img?.Dispose();
            }
        }

        /// <summary>
        /// Mirrors ToVFUserOpt field for field: one copies the mark checkboxes and filter from vOpt
        /// into the controls, the other copies them back.
        /// </summary>
        private void FromVFUserOpt(cVFUserOptMedia vOpt)
        {
            mU.FromVFUserOpt2(vOpt);

            chkMarkLang1.Checked = vOpt.mbMarkLang1;
            chkMarkLang2.Checked = vOpt.mbMarkLang2;
            chkMarkWrd.Checked = vOpt.mbMarkWrd;
            chkMarkPhr.Checked = vOpt.mbMarkPhr;
            chkMarkGap.Checked = vOpt.mbMarkGap;
            chkMarkRig.Checked = vOpt.mbMarkRig;
            chkMarkWro.Checked = vOpt.mbMarkWro;
            chkMarkInf.Checked = vOpt.mbMarkInf;
            gF.SetCbo(cboMarkFilter, vOpt.miMarkFilter);
        }
        private void ToVFUserOpt(cVFUserOptMedia vOpt)
        {
            mU.ToVFUserOpt2(vOpt);

            vOpt.mbMarkLang1 = chkMarkLang1.Checked;
            vOpt.mbMarkLang2 = chkMarkLang2.Checked;
            vOpt.mbMarkWrd = chkMarkWrd.Checked;
            vOpt.mbMarkPhr = chkMarkPhr.Checked;
            vOpt.mbMarkGap = chkMarkGap.Checked;
            vOpt.mbMarkRig = chkMarkRig.Checked;
            vOpt.mbMarkWro = chkMarkWro.Checked;
            vOpt.mbMarkInf = chkMarkInf.Checked;
            vOpt.miMarkFilter = cboMarkFilter.SelectedIndex;
        }

        /// <summary>
        /// Loads the saved window options into the controls. vMedRef is indexed by media type, and
        /// the loop covers the first five types.
        /// </summary>
        private void FromWinOpt(cWinOptMedia vOpt, cMediaRefUI[] vMedRef)
        {
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    gM.nMT eMT = (gM.nMT)i;
                    cMediaRefUI mediaRef = vMedRef[(int)eMT];

                    // Video has no reuse choice, so its entry is skipped. For the other types, 0,
                    // 1 and 2 tick the old, new and reference options; any other value, such as
                    // the -1 written by ToWinOpt, clears all three.
                    if (eMT != gM.nMT.Vid)
                    {
                        switch (vOpt.mhRepCopyRef[i])
                        {
                            case 0:
                                {
                                    mediaRef.OptOldChecked = true;
                                    break;
                                }
                            case 1:
                                {
                                    mediaRef.OptNewChecked = true;
                                    break;
                                }
                            case 2:
                                {
                                    mediaRef.OptRefChecked = true;
                                    break;
                                }
                            default:
                                {
                                    mediaRef.OptOldChecked = false;
                                    mediaRef.OptNewChecked = false;
                                    mediaRef.OptRefChecked = false;
                                    break;
                                }
                        }
                    }
                }

                gF.SetCbo(cboStyle, vOpt.mhStyle);

                lblColor.BackColor = vOpt.moColor;

                // Formatting is only applied when nothing is selected, so it sets the style for
                // new typing and does not reformat selected text. Each Switch call toggles, so it
                // runs only when the current state differs from the saved one. The alignment is
                // clamped to 0..2 first.
                if (rtfInput.SelectionLength == 0)
                {
                    SwitchAlign(gV.MinMaxInt(vOpt.mhAlign, 0, 2));
                    if (rtfInput.SelectionFont.Bold != vOpt.mbBold) { SwitchBold(); }
                    if (rtfInput.SelectionFont.Italic != vOpt.mbItalic) { SwitchItalic(); }
                    if (rtfInput.SelectionFont.Underline != vOpt.mbUnderline) { SwitchUnderline(); }
                    if (rtfInput.SelectionFont.Strikeout != vOpt.mbStrikeThru) { SwitchStrikethru(); }
                    if (cMonoProblemWin.RTF_SelectionBullet_get(rtfInput) != vOpt.mbBullet) { SwitchBullet(); }

                    cMonoProblemWin.RTF_SelectionColor_set(rtfInput, vOpt.moColor);
                    txtSize.Text = gV.CultStr(vOpt.mfSize);
                    rtfInput.SelectionFont = gV.NewSecureFont(rtfInput.SelectionFont.Name, vOpt.mfSize, rtfInput.SelectionFont.Style);
                }

                gF.SetCbo(cboPattern, vOpt.mhPattern);
            }
            catch
            {
                // Just skip this if it fails
            }
        }
        private void ToWinOpt(cWinOptMedia vOpt, cMediaRefUI[] vMedRef)
        {
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    gM.nMT type = (gM.nMT)i;
                    cMediaRefUI mediaRef = vMedRef[(int)type];

                    // Writes 0, 1 or 2 for the first ticked option, checked in the order old, new,
                    // reference. If none is ticked it writes -1, which FromWinOpt reads back as
                    // all cleared.
                    if (i != (int)gM.nMT.Vid)
                    {
                        short ihOption = -1;
                        if (mediaRef.OptOldChecked) { ihOption = 0; }
                        else if (mediaRef.OptNewChecked) { ihOption = 1; }
                        else if (mediaRef.OptRefChecked) { ihOption = 2; }
                        vOpt.mhRepCopyRef[i] = ihOption;
                    }
                }

                vOpt.mhStyle = (short)cboStyle.SelectedIndex;
                // Casts the HorizontalAlignment value to its number (Left 0, Right 1, Center 2).
                // If reading it fails, 0 is stored.
                try { vOpt.mhAlign = (short)(int)rtfInput.SelectionAlignment; }
                catch { vOpt.mhAlign = 0; }
                // If reading the selection font fails, all five formatting flags are stored as
                // false together.
                try
                {
                    vOpt.mbBold = rtfInput.SelectionFont.Bold;
                    vOpt.mbItalic = rtfInput.SelectionFont.Italic;
                    vOpt.mbUnderline = rtfInput.SelectionFont.Underline;
                    vOpt.mbStrikeThru = rtfInput.SelectionFont.Strikeout;
                    vOpt.mbBullet = cMonoProblemWin.RTF_SelectionBullet_get(rtfInput);
                }
                catch
                {
                    vOpt.mbBold = false;
                    vOpt.mbItalic = false;
                    vOpt.mbUnderline = false;
                    vOpt.mbStrikeThru = false;
                    vOpt.mbBullet = false;
                }
                vOpt.mhPattern = (short)cboPattern.SelectedIndex;
                vOpt.moColor = lblColor.BackColor;
                vOpt.mfSize = mTxtSize.SngValue;
            }
            catch
            {
                // Just skip this if it fails
            }
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, cForms.nForm.Media, false);
        }
        private bool ShowMsgForCboMarkFilter()
        {
            // Returns false only when the user cancels, and the caller then does not start
            // recording. Yes selects filter entry 1 and returns true; No leaves the filter
            // unchanged and returns true.
            bool result = true;
            // lblMark gets warning colours while the message box is open, and is refreshed at once
            // because the modal dialog blocks painting. The normal colours are restored after any
            // answer.
            lblMark.BackColor = mSession.mColors.Col(cColors.nType.WarningText);
            lblMark.ForeColor = mSession.mColors.Col(cColors.nType.Warning);
            lblMark.Refresh();
            string sMsg = mUI.Res(9956, "Hinweis: Wenn Sie in der Aufnahme-Serie lediglich Textteile vertonen möchten, zu denen bisher noch keine Vertonung vorliegt, empfiehlt sich dafür die Einstellung: 'Textteil: Ohne Audio'.");
            sMsg += "\r\n\r\n" + mUI.Res(9957, "Soll diese Einstellung jetzt ausgewählt werden?");
            switch (gM.OS.MsgBox(
                sMsg,
                mUI.Res(9958, "Aufnahme-Serie: Nur unvertonte Textteile?"),
                cOS.MessageBoxButtons.YesNoCancel,
                cOS.MessageBoxIcon.None,
                cOS.MessageBoxDefaultButton.Button1))
            {
                case cOS.DialogResult.Yes:
                    {
                        gF.SetCbo(cboMarkFilter, 1);
                        break;
                    }
                case cOS.DialogResult.Cancel:
                    {
                        result = false;
                        break;
                    }
                case cOS.DialogResult.No: { break; }
            }
            lblMark.BackColor = mSession.mColors.Col(cColors.nType.SystemControl);
            lblMark.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlText);
            return result;
        }

        private bool CmdStopRecordLoopVisible
        {
            set
            {
                cmdStopRecordLoop.Visible = value;
                // The button is brought to the front when shown so that overlapping controls do
                // not hide it.
                if (value) { cmdStopRecordLoop.BringToFront(); }
            }
        }

        /// <summary>
        /// While vbRecording is true, the record block is highlighted and every control that could
        /// change the file, the entry or the window is disabled. StopRecording calls this with
        /// false to undo it.
        /// </summary>
        private void EnableRecordControls(cSession vSession, bool vbRecording)
        {
            mControlBlock.SetHighlight(cControlBlock.nType.Record, vbRecording, vSession.mColors, vSession.mUI);
            bool bEnable = !vbRecording;
            cmdReplay.Enabled = bEnable;
            cmdOptions.Enabled = bEnable;
            cmdRestoreAud.Enabled = bEnable;
            cmdSaveVF.Enabled = bEnable;
            cmdOK.Enabled = bEnable;
            mFilMed.Enabled = bEnable;
            vscNum.Enabled = bEnable;
            picView_1.Enabled = bEnable;
            picView_2.Enabled = bEnable;
            EnableCmdMove(bEnable);
        }
        private void PicOscillationInvalidate()
        {
            picOscillation.Invalidate();
        }

        /// <summary>
        /// Empties the rich text box and resets the typing format to style 0's font and colour,
        /// with no bullet.
        /// </summary>
        private void RtfInputClear()
        {
            cMonoProblemWin.RTF_Rtf_set(rtfInput, "");

            rtfInput.SelectionFont = mU.VFStys.StyToFontForControl(0, 0, true, 0);
            cMonoProblemWin.RTF_SelectionColor_set(rtfInput, mU.VFStys.mSty[0].TextColor(mSession.mColors));
            cMonoProblemWin.RTF_SelectionBullet_set(rtfInput, false);
        }
        /// <summary>
        /// Reads the format at the caret or selection into mbBold and the other flags, and shows
        /// each flag on its toolbar button. Without a selection font, all flags become false.
        /// </summary>
        private void ShowCurStyle(bool vbSetCboStyle)
        {
            if (rtfInput.SelectionFont != null)
            {
                mbBold = rtfInput.SelectionFont.Bold;
                mbItalic = rtfInput.SelectionFont.Italic;
                mbUnderline = rtfInput.SelectionFont.Underline;
                mbStrikeOut = rtfInput.SelectionFont.Strikeout;
                mbBullet = cMonoProblemWin.RTF_SelectionBullet_get(rtfInput);
                SetRtfCmd(cmdBold, mbBold);
                SetRtfCmd(cmdItalic, mbItalic);
                SetRtfCmd(cmdUnderline, mbUnderline);
                SetRtfCmd(cmdStrikethru, mbStrikeOut);
                SetRtfCmd(cmdBullet, mbBullet);
            }
            else
            {
                mbBold = false;
                mbItalic = false;
                mbUnderline = false;
                mbStrikeOut = false;
                mbBullet = false;
                SetRtfCmd(cmdBold, mbBold);
                SetRtfCmd(cmdItalic, mbItalic);
                SetRtfCmd(cmdUnderline, mbUnderline);
                SetRtfCmd(cmdStrikethru, mbStrikeOut);
                SetRtfCmd(cmdBullet, mbBullet);
            }

            if (rtfInput.SelectionFont == null || Convert.IsDBNull(rtfInput.SelectionFont.Size)) { txtSize.Text = ""; }
            else { txtSize.Text = gV.CultStr(rtfInput.SelectionFont.Size); }

            if (Convert.IsDBNull(rtfInput.SelectionColor)) { lblColor.BackColor = mSession.mColors.Col(cColors.nType.SystemWindow); }
            else { lblColor.BackColor = rtfInput.SelectionColor; }

            int iAlign = 0;
            if (Convert.IsDBNull(rtfInput.SelectionAlignment))
            {
                for (iAlign = 0; iAlign <= 2; iAlign++)
                {
                    cmdAlign[iAlign].BackColor = mSession.mColors.ColCmd(cColors.nType.SystemWindow);
                }
            }
            else
            {
                // mbAlign[i] is true only for the index equal to the numeric HorizontalAlignment
                // value, so cmdAlign[0], [1] and [2] stand for left, right and centre.
                for (iAlign = 0; iAlign <= 2; iAlign++)
                {
                    mbAlign[iAlign] = (iAlign == (int)rtfInput.SelectionAlignment);
                    SetRtfCmd(cmdAlign[iAlign], mbAlign[iAlign]);
                }
            }

            if (Convert.IsDBNull(cMonoProblemWin.RTF_SelectionBullet_get(rtfInput))) { gF.SetCbo(cboFont, -1); }
            else
            {
                // The font combobox is searched by name only when its text differs from the
                // selection font. It stays unchanged if no item has that name.
                if (rtfInput.SelectionFont != null && cboFont.Text != rtfInput.SelectionFont.Name && cboFont.Items.Count > 0)
                {
                    for (int i = 0; i < cboFont.Items.Count; i++)
                    {
                        if (gV.ObjStr(cboFont.Items[i]) == rtfInput.SelectionFont.Name)
                        {
                            gF.SetCbo(cboFont, i);
                            break;
                        }
                    }
                }
            }

            if (vbSetCboStyle)
            {
                int iStyle = -1;
                // Looks for the first style whose bold, italic, underline, strikeout, font name,
                // size and colour all match the selection. If none matches, or the combobox is
                // empty, iStyle stays -1 and no style is selected. Colours are compared by their
                // OLE value, so a named colour and an ARGB colour with the same RGB count as
                // equal.
                if (!Convert.IsDBNull(cMonoProblemWin.RTF_SelectionBullet_get(rtfInput)) && rtfInput.SelectionFont != null && cboStyle.Items.Count > 0 && !Convert.IsDBNull(rtfInput.SelectionColor))
                {
                    cStys Stys = mU.VFStys;
                    for (int ij = 0; ij < Stys.miStyAdd1; ij++)
                    {
                        cSty tmpSty = Stys.mSty[ij];
                        if (rtfInput.SelectionFont.Bold == tmpSty.mbBold && rtfInput.SelectionFont.Italic == tmpSty.mbItalic && rtfInput.SelectionFont.Underline == tmpSty.mbUnderline && rtfInput.SelectionFont.Strikeout == tmpSty.mbStrikeOut && rtfInput.SelectionFont.Name == tmpSty.msFontName && rtfInput.SelectionFont.Size == Stys.StyToFontSize(ij, 0, true) && ColorTranslator.ToOle(rtfInput.SelectionColor) == ColorTranslator.ToOle(tmpSty.TextColor(mSession.mColors)))
                        {
                            iStyle = ij;
                            break;
                        }
                    }
                }

                // mbChangingCboStyle is raised only while the combobox is set from the selection.
                mbChangingCboStyle = true;
                gF.SetCbo(cboStyle, iStyle);
                mbChangingCboStyle = false;
            }

            // When no reference option is offered and the old text option is disabled, non-empty
            // input text leaves only the new text choice, so it is ticked.
            if (!optRefTxt.Visible && (!optOldTxt.Enabled && (gV.StrHasContent(rtfInput.Text)) && (gV.StrHasContent(rtfInput.Text))))
            {
                optNewTxt.Checked = true;
            }
        }
        /// <summary>
        /// A pressed state is shown with the control colour and an unpressed state with the window
        /// colour.
        /// </summary>
        private void SetRtfCmd(Button cmd, bool vbNewValue)
        {
            if (vbNewValue)
            {
                cmd.BackColor = mSession.mColors.ColCmd(cColors.nType.SystemControl);
            }
            else
            {
                cmd.BackColor = mSession.mColors.ColCmd(cColors.nType.SystemWindow);
            }

        }

        private int VscNumValue
        {
            set
            {
                // Raises mbChangingVscNum so that vscNum_Scroll and vscNum_ValueChanged ignore
                // this programmatic change.
                mbChangingVscNum = true;
                vscNum.Value = value;
                mbChangingVscNum = false;
            }
        }
        private bool ChkMarkGapChecked
        {
            get
            {
                // Returns false whenever the session hides the gap and add marks, whatever the
                // checkbox shows. The three getters below follow the same rule.
                return (mSession.mShow.Media_MarkGapAndAdd && chkMarkGap.Checked);
            }
        }

        private bool ChkMarkRigChecked
        {
            get
            {
                return (mSession.mShow.Media_MarkGapAndAdd && chkMarkRig.Checked);
            }
        }

        private bool ChkMarkWroChecked
        {
            get
            {
                return (mSession.mShow.Media_MarkGapAndAdd && chkMarkWro.Checked);
            }
        }

        private bool ChkMarkInfChecked
        {
            get
            {
                return (mSession.mShow.Media_MarkGapAndAdd && chkMarkInf.Checked);
            }
        }

        private void FocusRtfInput(bool vbSetCboStyle = true)
        {
            // The flag is raised only for the duration of the focus call.
            mbSuppressRtfInputEnter = true;
            gF.SecureSetFocus(rtfInput);
            mbSuppressRtfInputEnter = false;

            // Refreshes the toolbar, font, size and colour controls from the caret position that
            // focus lands on.
            ShowCurStyle(vbSetCboStyle);
        }
        private void ShowSelection(int vjSelItem, bool vbRefreshLbl)
        {
            lblEntry.Text = mU.SelItemInfo(vjSelItem);
            if (vbRefreshLbl)
            {
                lblEntry.Refresh();
            }
        }

        private void EnableCmdMove(bool vbValue)
        {
            if (!vbValue)
            {
                gF.SecureSetFocus(picView_1); // because of loosing cmdEntryPrev/cmdEntryNext/vscNum
            }

            cmdEntryPrev.Enabled = vbValue;
            cmdEntryNext.Enabled = vbValue;
            cmdMarkPrev.Enabled = vbValue;
            cmdMarkNext.Enabled = vbValue;
            vscNum.Enabled = vbValue;
            cmdCount.Enabled = vbValue;
        }
        private void PicViewInvalidate()
        {
            picView_1.Invalidate();
            picView_2.Invalidate();
        }
        /// <summary>
        /// vbFormatTxt true writes plain text to vsTempPth; false writes RTF.
        /// </summary>
        private void RtfInputSave(string vsTempPth, bool vbFormatTxt)
        {
            if (vbFormatTxt)
            {
                rtfInput.SaveFile(vsTempPth, RichTextBoxStreamType.PlainText);
            }
            else
            {
                rtfInput.SaveFile(vsTempPth, RichTextBoxStreamType.RichText);
            }
        }
        private void MoveTxtPho()
        {
            // With a second phonetics language (RtfPhoIpaLang(1) not -1), the width from
            // txtPhos[0].Left to picPhonEx.Right is shared by two boxes. txtPhos[1] takes the rest
            // after the first box and a gap of 8, so with 300 available and a first box of 146 it
            // is 146 wide. Otherwise the first box takes the whole width.
            if (!mbInitializeDone) { return; }

            int iAvailableWidth = picPhonEx.Right - txtPhos[0].Left;
            if ((int)mU.RtfPhoIpaLang(1) != -1)
            {
                int iWidth2 = Math.Max(gV.HalfFloor(iAvailableWidth - 8), cOS.Pix(8));
                txtPhos[0].Width = iWidth2;
                gF.SetBoundsXAndWidth(txtPhos[1], txtPhos[0].Right + 8, iAvailableWidth - 8 - iWidth2);
            }
            else { txtPhos[0].Width = Math.Max(iAvailableWidth, cOS.Pix(8)); }
        }
        /// <summary>
        /// Each Switch method flips its flag, updates the button, applies the change to the
        /// selection, and marks the input as changed. FromWinOpt calls them only when a saved value
        /// differs.
        /// </summary>
        private void SwitchBold()
        {
            mbBold = !mbBold;
            SetRtfCmd(cmdBold, mbBold);
            RtfInputSetSelectionFont(mbBold, FontStyle.Bold);
            this.RtfInputChanged(true);
        }
        private void SwitchItalic()
        {
            mbItalic = !mbItalic;
            SetRtfCmd(cmdItalic, mbItalic);
            RtfInputSetSelectionFont(mbItalic, FontStyle.Italic);
            this.RtfInputChanged(true);
        }
        private void SwitchUnderline()
        {
            mbUnderline = !mbUnderline;
            SetRtfCmd(cmdUnderline, mbUnderline);
            RtfInputSetSelectionFont(mbUnderline, FontStyle.Underline);
            this.RtfInputChanged(true);
        }
        private void SwitchStrikethru()
        {
            mbStrikeOut = !mbStrikeOut;
            SetRtfCmd(cmdStrikethru, mbStrikeOut);
            RtfInputSetSelectionFont(mbStrikeOut, FontStyle.Strikeout);
            this.RtfInputChanged(true);
        }
        private void SwitchBullet()
        {
            mbBullet = !mbBullet;
            SetRtfCmd(cmdBullet, mbBullet);
            cMonoProblemWin.RTF_SelectionBullet_set(rtfInput, mbBullet);
            this.RtfInputChanged(true);
        }
        private void OptionsSet()
        {
            // mbChangingChkMark stays raised until all options are loaded and SetMediaOpt has run.
            // The viewer is then rebuilt once, after the flag is cleared.
            mbChangingChkMark = true;
            {
                this.FromWinOpt(mSession.mWinOpt.mMedia, mU.MedRefs);
                this.FromVFUserOpt(mU.Opt);
            }
            this.SetMediaOpt();
            mbChangingChkMark = false;
            this.InitializeEntryViewer();
        }
        /// <summary>
        /// Copies the control state back into the window options and mU.Opt, the reverse of
        /// OptionsSet.
        /// </summary>
        private void OptionsGet()
        {
            this.ToWinOpt(mSession.mWinOpt.mMedia, mU.MedRefs);
            this.ToVFUserOpt(mU.Opt);
        }
        private void SetMediaOpt()
        {
            // The edit buttons are hidden when recording for the publisher or when mU does not
            // allow editing recordings.
            bool bEnable = !chkRecordForPublisher.Checked && mU.AllowsToEditRecordings;
            cmdPlayNotSel.Visible = bEnable;
            cmdCutSel.Visible = bEnable;
            cmdPlaySel.Visible = bEnable;
            cmdCutNotSel.Visible = bEnable;
            cmdNormalize.Visible = bEnable;
            cmdSuggestCut.Visible = bEnable;
            ToolTip1.SetToolTip(cmdRecord, mU.CmdRecordToolTip);
            PicOscillationInvalidate();
        }
        private void OK()
        {
            // If FinishVMeds fails, the window stays open. The timer is stopped before anything
            // else so that no queued recording starts while the window closes. Options are stored
            // before the window is hidden.
            if (!FinishVMeds()) { return; }

            tmrAutoRec.Enabled = false;
            StopPlayback();

            mU.OK2();

            this.OptionsGet();
            this.HideForm();
        }
        private void CmdRecord_MouseDown(bool vbRightButton)
        {
            // Only a ShowFilterMessage result opens the dialog, and recording starts after it
            // unless the user cancelled. Any unknown result is reported through gM.UnexpectedCase.
            switch (mU.CmdRecord_MouseDown(cboMarkFilter.SelectedIndex))
            {
                case uMedia.nRecordClickedResult.StopRecording:
                    {
                        StopRecording(cWavRecording.nStopReason.UserCancel);
                        break;
                    }
                case uMedia.nRecordClickedResult.StartRecording:
                    {
                        StartRecording();
                        break;
                    }
                case uMedia.nRecordClickedResult.ShowFilterMessage:
                    {
                        if (ShowMsgForCboMarkFilter())
                        {
                            StartRecording();
                        }

                        break;
                    }
                default:
                    {
                        gM.UnexpectedCase("");
                        break;
                    }
            }
        }
        private void CmdRecord_MouseUp()
        {
            // Stops on button release when mU asks for it, with the same reason as a cancel.
            if (mU.StopRecordingOnMouseUp)
            {
                StopRecording(cWavRecording.nStopReason.UserCancel);
            }
        }
        private void StartRecording()
        {
            // Playback is stopped and the loaded wave data cleared before recording. The repaint
            // method, the stop handlers and AudioQueueDoneDontMove are passed to
            // mU.StartRecording2 as callbacks.
            StopPlayback();
            this.ClearWavFile();

            bool bRecording = mU.StartRecording2(
                chkRecordForPublisher.Checked,
                PicOscillationInvalidate,
                StopRecording,
                StopRecording,
                AudioQueueDoneDontMove);

            // Controls are disabled only if recording actually started. The stop-loop button is
            // shown only for a running loop.
            EnableRecordControls(mSession, bRecording);
            if (bRecording && mU.IsUsingRecordLoop)
            {
                CmdStopRecordLoopVisible = true;
            }

            PicOscillationInvalidate();
        }
        private void StopRecording(cWavRecording.nStopReason veStopReason)
        {
            // Stops with vbIgnoreRecording false, keeping the recording for evaluation by
            // mU.StopRecording2.
            StopRecording(veStopReason, false);
        }
        private void StopRecording(cWavRecording.nStopReason veStopReason, bool vbIgnoreRecording)
        {
            // Passes whether a follow-up recording is already queued (tmrAutoRec.Enabled), and
            // AudioQueueDoneMoveToNext as a callback. The record controls are re-enabled whatever
            // the result.
            uMedia.nStopRecordingResult eResult = mU.StopRecording2(
                veStopReason,
                vbIgnoreRecording,
                tmrAutoRec.Enabled,
                chkRecordForPublisher.Checked,
                AudioQueueDoneMoveToNext,
                TrimAndNormalize);

            EnableRecordControls(mSession, false);
            PicOscillationInvalidate();

            switch (eResult)
            {
                case uMedia.nStopRecordingResult.Display:
                    {
                        DisplayMed(gM.nMT.Aud, false);
                        break;
                    }
                case uMedia.nStopRecordingResult.OverflowRepeatRecording:
                case uMedia.nStopRecordingResult.StreetNoiseRepeatRecording:
                    {
                        // A rejected recording in a running loop is repeated: the timer is armed
                        // with the message delay, so the next recording starts once that message
                        // has been shown.
                        tmrAutoRec.Interval = miSHOW_WAV_RECORDING_MSG_ms;
                        tmrAutoRec.Enabled = true;
                        CmdStopRecordLoopVisible = true;
                        break;
                    }
                case uMedia.nStopRecordingResult.MoveToNext:
                    {
                        // The recording is kept and the mark moves on to the next entry.
                        this.AudioQueueDoneMoveToNext();
                        break;
                    }
                // Outside a loop, an overflowing or noisy recording is only displayed; nothing is
                // repeated.
                case uMedia.nStopRecordingResult.Overflow:
                case uMedia.nStopRecordingResult.StreetNoise:
                    {
                        DisplayMed(gM.nMT.Aud, false);
                        break;
                    }
                case uMedia.nStopRecordingResult.IgnoreRecording:
                case uMedia.nStopRecordingResult.NoAction: { break; }
                // Runs the cut suggestion right after the new audio is shown, so that it works on
                // that recording.
                case uMedia.nStopRecordingResult.DisplayAndSuggestCut:
                    {
                        DisplayMed(gM.nMT.Aud, false);
                        CmdSuggestCut();
                        break;
                    }
            }
        }
        private void AudioQueueDoneMoveToNext()
        {
            AudioQueueDone(true);
        }
        private void AudioQueueDoneDontMove()
        {
            AudioQueueDone(false);
        }

        /// <summary>
        /// Ends the recording loop step: if mU reports the loop stopped, nothing happens. When
        /// asked to move, MoveToNext runs without user-click handling. If it fails, either through
        /// FinishVMeds or because no mark follows, the loop is stopped and BeginVMeds(false) runs
        /// instead of re-arming the timer.
        /// </summary>
        private void AudioQueueDone(bool vbMoveToNext)
        {
            if (mU.StopRecordLoop) { return; }
            if (vbMoveToNext)
            {
                bool b = mSession.mWinOpt.mMediaOpt.mbAutoStartRecording;
                if (!MoveToNext(mU.MayPlayBackRecordedAudio, false))
                {
                    if (mU.IsAutoRecEnabled)
                    {
                        StopRecordLoop();
                    }
                    BeginVMeds(false);
                    return;
                }
            }
            // Arms the one-shot timer only when it is not already pending, so a repeat queued by
            // StopRecording keeps its own interval. The tick then calls StartRecording.
            if (mU.IsAutoRecEnabled && !tmrAutoRec.Enabled)
            {
                tmrAutoRec.Interval = miTIM_AUTO_REC_INTERVAL_ms;
                tmrAutoRec.Enabled = true;
                CmdStopRecordLoopVisible = true;
            }
        }
    }
}
