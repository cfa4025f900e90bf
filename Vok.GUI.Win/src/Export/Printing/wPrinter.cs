/*
 * Shows and edits four page margins in centimetres and a colour-printing flag, copying them
 * between the session's printer options and the form's controls. The constructor builds the
 * designer controls, wraps each margin box in a numeric helper, applies resources and colours, and
 * only then calls uPrinter.New2. Show must be used to open it: it prepares uPrinter, loads the
 * current options into the controls, and shows the form modally. OK writes the controls back
 * before calling uPrinter.OK, while Cancel and Escape just hide the form. Printer dialog, test
 * page layout and page settings are all delegated to uPrinter.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.Export.Printing;
using Vok.Core.UI;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Export;
using Vok.GUI.Win.Export.Printing;

namespace Vok.GUI.Win.Export.Printing
{
    partial class wPrinter : Form
    {

        private const cForms.nForm meForm = cForms.nForm.Printer;

        private uPrinter mU;
        /// <summary>
        /// Passed to the auto-scale helpers in the Size and ClientSize setters. It is still false
        /// while InitializeComponent runs, because the designer's ClientSize assignment goes
        /// through the hiding setter below.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private cTxtNum mTxtMarginR;
        private cTxtNum mTxtMarginL;
        private cTxtNum mTxtMarginT;
        private cTxtNum mTxtMarginB;

        internal wPrinter(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uPrinter(mSession);

            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);

            // All four margin boxes get identical numeric settings, so a change to one should
            // normally be repeated for the others.
            mTxtMarginR = new cTxtNumWin(txtMarginR, true, true, true, 0.0, 5.0, 0.1, 1.0d, 0.5d, false, "", " ", true, 1, false);
            mTxtMarginL = new cTxtNumWin(txtMarginL, true, true, true, 0.0, 5.0, 0.1, 1.0d, 0.5d, false, "", " ", true, 1, false);
            mTxtMarginT = new cTxtNumWin(txtMarginT, true, true, true, 0.0, 5.0, 0.1, 1.0d, 0.5d, false, "", " ", true, 1, false);
            mTxtMarginB = new cTxtNumWin(txtMarginB, true, true, true, 0.0, 5.0, 0.1, 1.0d, 0.5d, false, "", " ", true, 1, false);


            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(3018, "Drucker-Einstellungen"));
            mSession.W.ResolveColors(this, meForm);
            // StandardPrintController prints the test page without the default progress dialog.
            pdocTest.PrintController = new System.Drawing.Printing.StandardPrintController();

            mU.New2();

            mbInitializeDone = true;
        }

        internal void Show(uPrinter.cShowArgs vArgs)
        {
            // uPrinter is prepared before FromOpt so the controls are filled from the session
            // options just before the form becomes visible. Each Show reloads them, so edits
            // discarded by Cancel do not reappear.
            mU.PrepareShow(vArgs);

            FromOpt(mSession.mPrinter);
            mSession.W.ShowModalForm(meForm, this);
        }


        /// <summary>
        /// Hides Form.Size so every resize, including designer-generated ones, first goes through
        /// the shared auto-scale helper.
        /// </summary>
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
            set
            {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
                base.Size = value;
            }
        }

        public new Size ClientSize
        {
            get { return base.ClientSize; }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
                base.ClientSize = value;
            }
        }

        private void Form_Activated(object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }


        private void Form_Shown(object sender, System.EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);

            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.Printer);
        }


        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even when a text box has focus. Marking it
        /// handled stops the key from being processed further.
        /// </summary>
        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\u001B')
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {

            mSession.mHelp.ShowHint(mSession, false);
            // Cancelling stops WinForms from entering its own help-cursor mode after the hint is
            // shown.
            e.Cancel = true;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Hides the form without calling ToOpt, so the session's printer options stay as they
        /// were.
        /// </summary>
        private void Cancel()
        {
            HideForm();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Options are written back before mU.OK runs, so uPrinter sees the edited values.
            ToOpt(mSession.mPrinter);
            mU.OK();

            HideForm();
        }

        private void cmdPrintDlg_Click(object sender, EventArgs e)
        {
            mU.CmdPrintDlg();
        }

        private void cmdTestPage_Click(object sender, EventArgs e)
        {
            // Printing raises the QueryPageSettings and PrintPage events below, and both are
            // handled entirely by uPrinter.
            pdocTest.Print();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, false);
        }

        private void pdocTest_QueryPageSettings(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
        {
            mU.PdocTest_QueryPageSettings(e);
        }

        private void pdocTest_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            mU.PdocTest_PrintPage(e);
        }

        private void FromOpt(cPrinter vOpt)
        {
            mTxtMarginT.SngValue = vOpt.mfMarginT_cm;
            mTxtMarginL.SngValue = vOpt.mfMarginL_cm;
            mTxtMarginR.SngValue = vOpt.mfMarginR_cm;
            mTxtMarginB.SngValue = vOpt.mfMarginB_cm;
            chkPrintInColor.Checked = vOpt.mbPrintInColor;

        }

        /// <summary>
        /// Mirror of FromOpt. A field added to one should also be added to the other, or it will
        /// not round-trip.
        /// </summary>
        private void ToOpt(cPrinter vOpt)
        {
            vOpt.mfMarginT_cm = mTxtMarginT.SngValue;
            vOpt.mfMarginL_cm = mTxtMarginL.SngValue;
            vOpt.mfMarginR_cm = mTxtMarginR.SngValue;
            vOpt.mfMarginB_cm = mTxtMarginB.SngValue;
            vOpt.mbPrintInColor = chkPrintInColor.Checked;
        }
    }
}
