/*
 * Event handlers and refresh helpers for a style-editing form, which forward control changes to
 * mU, the object holding the style data and logic, and keep the controls and a preview box in step
 * with it. Guard flags such as mbInitializeDone, mbChanging, mbChangingLstStyle,
 * mbChangingTxtSize, mbChangingLstSize and mbChangingCboColorType keep handlers from acting while
 * the form is still loading or is itself writing to controls, so those writes do not feed back
 * into mU. Most changes that affect appearance end by invalidating picPreview, whose Paint handler
 * has mU draw the sample. RefreshForm rebuilds the style list and the per-context factor boxes
 * from mU.CurStys, and LoadSettings goes through it after loading. OK always hides the form after
 * committing, while Cancel hides it only once mU confirms.
 */
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VEntry.Sty;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;

namespace Vok.GUI.Win.VEntry.Sty
{
    internal partial class wStyle : Form
    {
        /// <summary>
        /// Runs the text box's own validation first, then hands the parsed float to mU as the
        /// SmartMobile paragraph factor.
        /// </summary>
        private void txtParaFactSmartMobile_Validating(object sender, CancelEventArgs e)
        {
            ((cTxtBase)mTxtParaFactSmartMobile).Validating();
            mU.TxtParaFact_Validating(cStys.nParaFactType.SmartMobile, mTxtParaFactSmartMobile.SngValue);
        }

        private void txtShortcut_Enter(object sender, System.EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void txtShortcut_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key handled keeps the typed character out of the box; the text is
            // replaced with what mU builds from the current text and the key, and left unchanged
            // when mU returns no content.
            e.Handled = true;
            string sNewShortcut = mU.TxtShortcut_KeyPress(txtShortcut.Text, e.KeyChar.ToString());
            if (gV.StrHasContent(sNewShortcut))
            {
                txtShortcut.Text = sNewShortcut;
            }
            // TxtEnter runs again after the text may have changed, with the box itself as sender
            // and no event args.
            gF.TxtEnter(txtShortcut, null);
        }

        private void txtSize_TextChanged(object sender, System.EventArgs e)
        {
            // Skipped before initialization finishes and while the form itself is writing txtSize.
            if (!mbInitializeDone || mbChangingTxtSize)
            {
                return;
            }

            float fSize = 0;
            try
            {
                fSize = mTxtSize.SngValue;
            }
            catch
            {
                // A value that cannot be read falls back to 12.
                fSize = 12f;
            }

            // Only for the default style is the size snapped to a list entry and sent to mU as an
            // absolute size; with entries 10, 12 and 14, typing 11 sends 12.
            if (mU.IsCurStyDefaultSty)
            {
                float fSetApproximation = LstSizeSetApproximation(fSize);
                mU.AbsoluteFontSizeChanged(fSetApproximation);
            }
            // The preview is redrawn for every style, not only the default one.
            PicPreviewInvalidate();
        }

        private void txtSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            mU.TxtSize_KeyPress();
        }

        private void txtStyle_TextChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone)
            {
                return;
            }

            string sStyle = txtStyle.Text;
            // An empty name is ignored, so clearing the box leaves the old list entry and mU
            // unchanged.
            if (string.IsNullOrEmpty(sStyle))
            {
                return;
            }

            mU.StyleNameChanged(sStyle);

            // boStyle noetig, weil beim Addieren einer neuen Vorlage, der txtVorlage-Change aufgerufen wird, zu dem Zeitpunkt aber der Name der neuen Vorlage noch nicht in lstVorlage enthalten ist.
            bool bChangingLstStyle = mbChangingLstStyle;
            // The earlier flag value is restored afterwards instead of being reset to false, so a
            // caller that already set the flag keeps it set.
            mbChangingLstStyle = true;
            // Renames the selected list entry in place so the list shows the edited name.
            lstStyle.Items[lstStyle.SelectedIndex] = sStyle;
            mbChangingLstStyle = bChangingLstStyle;
            PicPreviewInvalidate();
        }

        private void txtStyle_Enter(object sender, System.EventArgs e)
        {
            gF.TxtEnter(sender, e);
        }

        private void txtStyle_KeyPress(object sender, KeyPressEventArgs e)
        {
            mU.TxtStyle_KeyPress();
        }

        private void picPreview_Paint(object sender, PaintEventArgs e)
        {
            // The preview is drawn with the word compose format only, so the phrase format does
            // not affect the sample.
            mU.PicPreview_Paint(e.Graphics, CurComposeFormatWrd, picPreview.BackColor, picPreview.ClientSize);
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            OK();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            Cancel();
        }
        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Shows the session's help hint; cancelling the event stops the standard help-cursor
            // mode.
            mSession.mHelp.ShowHint(mSession, false);
            e.Cancel = true;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user becomes a Cancel and the close itself is cancelled, so
            // the form is only ever hidden, and only after mU confirms.
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }

        private void chkAutoAudAndPhoDelStyle_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                if (!mbChanging)
                {
                    // Forwarded only after initialization and while the form is not setting the
                    // boxes itself.
                    mU.ChkAutoAudAndPhoDelStyle_CheckStateChanged(chkAutoAudAndPhoDelStyle.Checked);
                }
            }
        }
        private void chkAutoRigAndPuzDelStyle_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                if (!mbChanging)
                {
                    mU.ChkAutoRigAndPuzDelStyle_CheckStateChanged(chkAutoRigAndPuzDelStyle.Checked);
                }
            }
        }

        private void chkRightToLeft_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
            {
                if (!mbChanging)
                {
                    // Right-to-left changes the preview layout, so it is redrawn here.
                    mU.ChkRightToLeft_CheckStateChanged(chkRightToLeft.Checked);
                    PicPreviewInvalidate();
                }
            }
        }

        private void cboColorType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone && !mbChangingCboColorType)
            {
                // mU both stores the color type and returns the color the sample label should
                // show.
                lblColorSample.BackColor = mU.CboColorType_SelectedIndexChanged(cboColorType.SelectedIndex);
            }
        }

        private void cmdChangePicStyleVARIOUS_Click(object sender, EventArgs e)
        {
            // One handler serves all cmdChangePicStyle buttons; a button's position in that array
            // is used as the cPicStyle.nType value, and a sender not in the array is ignored.
            int i = Array.IndexOf(cmdChangePicStyle, sender);
            if (i < 0)
            {
                return;
            }

            var vType = (cPicStyle.nType)i;
            uPicStyle.cShowArgs vArgs = mU.WPicStyleShowArgs(vType);

            // Only when the picture style dialog returns true is the style marked unsaved and the
            // label at the same index refreshed from vArgs.PicStyle.
            if (mSession.W.WPicStyle.Show(vArgs))
            {
                mU.SetUnsaved();
                lblPicStyle[(int)vType].Text = vArgs.PicStyle.Summary(mUI);
            }
        }

        private void cboComposeFormatWrd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone && !mbChanging)
            {
                mU.CboComposeFormatWrd_SelectedIndexChanged(CurComposeFormatWrd);
                PicPreviewInvalidate();
            }
        }

        private void cboComposeFormatPhr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mbInitializeDone && !mbChanging)
            {
                mU.CboComposeFormatPhr_SelectedIndexChanged(CurComposeFormatPhr);
                PicPreviewInvalidate();
            }
        }


        private void HideForm()
        {
            // Hides the form through the session's window handling under the Style form id.
            mSession.W.FormHide(this, cForms.nForm.Style, false);
        }

        
        private void RefreshLstFonts()
        {
            // Fills the list with the names of all installed font families, in the order
            // FontFamily.Families returns them.
            lstFonts.Items.Clear();
            foreach (var vFontFamily in FontFamily.Families)
            {
                lstFonts.Items.Add(vFontFamily.Name);
            }
        }

        /// <summary>
        /// For a style-add style, each of the 11 chkFixStyle boxes shows fix flag i, and flags 3 to
        /// 10 enable chkStyle 0 to 7 with an offset of 3, so fix flag 5 enables chkStyle[2]; any
        /// other style gets all eight chkStyle boxes enabled.
        /// </summary>
        private void FixEnable(cSty vCurSty, bool vbIsStyAdd)
        {
            int i;

            if (vbIsStyAdd)
            {
                for (i = 0; i <= 10; i++)
                {
                    chkFixStyle[i].Checked = vCurSty.GetFixStyle((cSty.nFixStyleType)i);
                    if (i > 2)
                    {
                        chkStyle[i - 3].Enabled = chkFixStyle[i].Checked;
                    }
                }
            }
            else
            {
                // grau darstellung nicht noetig, erfolgt in anderem uhnabhagiger FixEnable-Routine
                for (i = 0; i <= 7; i++)
                {
                    chkStyle[i].Enabled = true;
                }
            }

            // Name, size and color controls are always enabled for other styles; for a style-add
            // style each group follows its fix flag, and a disabled color group shows the system
            // control color in the sample.
            bool bFixEdi = vbIsStyAdd ? vCurSty.GetFixStyle(cSty.nFixStyleType.Name) : true;
            bool bFixSiz = vbIsStyAdd ? vCurSty.GetFixStyle(cSty.nFixStyleType.Size) : true;
            bool bFixCol = vbIsStyAdd ? vCurSty.GetFixStyle(cSty.nFixStyleType.Color) : true;
            lstFonts.Enabled = bFixEdi;
            txtName.Enabled = bFixEdi;
            lstSize.Enabled = bFixSiz;
            txtSize.Enabled = bFixSiz;
            lstSizeRel.Enabled = bFixSiz;
            txtSizeRel.Enabled = bFixSiz;
            cboColorType.Enabled = bFixCol;
            cmdColor.Enabled = bFixCol;
            lblColorSample.BackColor = bFixCol ? vCurSty.TextColor(mSession.mColors) : mSession.mColors.Col(cColors.nType.SystemControlCmd);
        }

        private void ShowControls()
        {
            // Add is shown in common edit mode only; Delete and the shortcut box also need a style
            // that is neither the default nor a style-add one, and the name box is editable in
            // common mode unless the style is a style-add one.
            bool bIsDefaultSty = mU.IsCurStyDefaultSty;
            bool bIsStyAdd = mU.IsCurStyStyAdd;
            bool bSaveCommon = optEditCommon.Checked;

            cmdAdd.Visible = bSaveCommon;
            cmdDelete.Visible = bSaveCommon && !bIsDefaultSty && !bIsStyAdd;
            txtStyle.Enabled = bSaveCommon && !bIsStyAdd;
            txtShortcut.Enabled = bSaveCommon && !bIsDefaultSty && !bIsStyAdd;

            // wechseln den Text des Commands in Abhaengigkeit von der Stil-Art
            cmdLoadPrefs.Text = bSaveCommon ? mUI.Res(3258, "Auf &Voreinstellungen setzen") : mUI.Res(3259, "Auf Grundeinstellungen setzen");
        }

        /// <summary>
        /// Selects the first list entry whose parsed value is at least vfSize and returns that
        /// value. The loop stops one short of the last index, so a size above every entry picks the
        /// last one: with entries 8, 10 and 12, both 11 and 20 select 12. An empty list, or an
        /// exception, which is reported, gives 12.
        /// </summary>
        private float LstSizeSetApproximation(float vfSize)
        {
            if (lstSize.Items.Count <= 0)
            {
                return 12;
            }
            try
            {
                int iLstIndex;
                for (iLstIndex = 0; iLstIndex + 1 < lstSize.Items.Count; iLstIndex++)
                {
                    if (gV.CultSng(gV.ObjStr(lstSize.Items[iLstIndex], "", ""), 12f) >= vfSize)
                    {
                        break;
                    }
                }
                // The flag is held while the selection is set so the list's own change handler can
                // tell this write apart from a user choice.
                mbChangingLstSize = true;
                gF.SetLst(lstSize, iLstIndex);
                mbChangingLstSize = false;
                return gV.CultSng(gV.ObjStr(lstSize.SelectedItem, "", ""), 12f);
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
            }

            return 12;
        }

        private cStys.nComposeFormat CurComposeFormatWrd
        {
            get
            {
                // Gives the combo index cast to the enum; no selection yields the value -1, and a
                // failed read falls back to the same -1.
                cStys.nComposeFormat eOut = unchecked((cStys.nComposeFormat) (-1));
                try
                {
                    eOut = (cStys.nComposeFormat) cboComposeFormatWrd.SelectedIndex;
                }
                catch
                {
                    eOut = unchecked((cStys.nComposeFormat) (-1));
                }

                return eOut;
            }
        }

        private cStys.nComposeFormat CurComposeFormatPhr
        {
            get
            {
                cStys.nComposeFormat eOut = unchecked((cStys.nComposeFormat) (-1));
                try
                {
                    eOut = (cStys.nComposeFormat) cboComposeFormatPhr.SelectedIndex;
                }
                catch
                {
                    eOut = unchecked((cStys.nComposeFormat) (-1));
                }

                return eOut;
            }
        }



        private void PicPreviewInvalidate()
        {
            picPreview.Invalidate();
        }

        private void RefreshForm(int viNewListIndex)
        {
            // Vorlagenlistbox
            // auch lstVorlage.Refresh ist noetig, harhackelte bisher etwas noch am Ende des LoadSettings
            mbChangingLstStyle = true;
            // The list flag covers only the clear and refill; it is released before SetLst, so the
            // new selection reaches the selection handler.
            lstStyle.Items.Clear();
            lstStyle.Items.AddRange(mU.StyleNames);
            mbChangingLstStyle = false;
            gF.SetLst(lstStyle, viNewListIndex);
            lstStyle.Refresh();

            cStys Styles = mU.CurStys;

            // Each paragraph factor box is loaded from the current style set, one per
            // nParaFactType.
            mTxtParaFactEdit.SngValue = Styles.GetParaFact(cStys.nParaFactType.Edit);
            mTxtParaFactAbf.SngValue = Styles.GetParaFact(cStys.nParaFactType.Training);
            mTxtParaFactConn.SngValue = Styles.GetParaFact(cStys.nParaFactType.Connect);
            mTxtParaFactMemo.SngValue = Styles.GetParaFact(cStys.nParaFactType.MemoCross);
            mTxtParaFactPCard.SngValue = Styles.GetParaFact(cStys.nParaFactType.PrintCard);
            mTxtParaFactPList.SngValue = Styles.GetParaFact(cStys.nParaFactType.PrintList);
            mTxtParaFactPCross.SngValue = Styles.GetParaFact(cStys.nParaFactType.PrintCross);
            mTxtParaFactSmartMobile.SngValue = Styles.GetParaFact(cStys.nParaFactType.SmartMobile);
            // The color sample starts in the system control color until a color type is chosen.
            lblColorSample.BackColor = mSession.mColors.Col(cColors.nType.SystemControlCmd);

            // Bilderstil
            for (int sStyle = 0; sStyle <= 7; sStyle++)
            {
                // Refreshes the summary text for the eight picture style types, 0 to 7.
                lblPicStyle[sStyle].Text = Styles.PicStyleSummary((cPicStyle.nType) sStyle, mUI);
            }

            // Benutzerstyles
            bool bHasUserStyles = mU.HasUserStys;
            // The private option is shown bold when user styles exist; the font is replaced only
            // when its boldness has to change.
            if (optEditPrivate.Font.Bold != bHasUserStyles)
            {
                optEditPrivate.Font = gV.NewSecureFont(optEditPrivate.Font, bHasUserStyles ? FontStyle.Bold : FontStyle.Regular);
            }

            PicPreviewInvalidate();
        }

        private Vok.Core.Settings.cFileList.cLoadSettingsResult LoadSettings(string vsPth)
        {
            // mU loads from the path, the list is emptied under the guard flag, and RefreshForm(0)
            // selects the first style; the result pairs mU's status with the loaded description.
            int iStatus = mU.LoadSettings2(vsPth);
            mbChangingLstStyle = true;
            lstStyle.Items.Clear();
            mbChangingLstStyle = false;
            RefreshForm(0);

            return new Vok.Core.Settings.cFileList.cLoadSettingsResult(iStatus, mU.CurStys.Description);
        }

        private int SaveSettings(string vsPath)
        {
            // Saves through mU using the description currently typed in the form.
            return mU.SaveSettings2(vsPath, txtSettingsDescription.Text);
        }

       
      
        private void OK()
        {
            // mU commits the edits before the form is hidden, with no confirmation step.
            mU.OK2();
            HideForm();
        }

        private void Cancel()
        {
            // Hides only when mU confirms; otherwise the form stays open with its edits.
            if (mU.ConfirmCancel())
            {
                HideForm();
            }
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Standard form disposal: designer components are released only when disposing, then
            // the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
