/*
 * Asks on each Show which results a copy of a vocabulary file gets, and returns the answer that
 * its uVFileCopy keeps. Show prepares mU with the arguments, preselects own results and shows the
 * form modally. OK hands the radio choice to mU.OK. The Cancel button, Escape and a close by the
 * user all go through Cancel to mU.Cancel2. Both paths hide the form rather than close it.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.VF;

namespace Vok.GUI.Win.VF
{
    /// <summary>
    /// Asks whether a copied vocabulary file gets results of its own or shares the results of the
    /// original. The close box, Escape and Cancel leave uVFileCopy's result at Cancel.
    /// </summary>
    internal class wVFileCopy : Form
    {
        const cForms.nForm meForm = cForms.nForm.VFileCopy;
        uVFileCopy mU;
        cSessionWin mSession;
        cUI mUI;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblInfo;
        private RadioButton optNewResults;
        private RadioButton optShareResults;
        private Button cmdOK;
        private Button cmdCancel;

        internal wVFileCopy(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uVFileCopy(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "Kopie der V+datei");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
        }

        internal uVFileCopy.nResult Show(uVFileCopy.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            // This is set on every Show, so a choice to share made for an earlier copy is not
            // preselected for the next one.
            optNewResults.Checked = true;
            mSession.W.ShowModalForm(meForm, this);
            return mU.Result;
        }

        void cmdOK_Click(object sender, EventArgs e)
        {
            // Both radio buttons sit directly on the form and so form one group: an unchecked
            // optNewResults means the results are shared.
            mU.OK(optNewResults.Checked);
            mSession.W.FormHide(this, meForm, true);
        }

        void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        void Cancel()
        {
            mU.Cancel2();
            mSession.W.FormHide(this, meForm, true);
        }

        void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.VFileCopy);
            gF.SecureSetFocus(cmdOK);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Escape character. KeyPreview, set in InitializeComponent, lets the form
            // see it whichever control has the focus.
            if (e.KeyChar == 27)
            {
                Cancel();
                e.Handled = true;
            }
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user becomes a Cancel, which hides the form for the next Show.
            if (gF.UserIsClosing(e))
            {
                Cancel();
                // Cancelling the close keeps this instance alive for the next Show, since Cancel
                // has already hidden it.
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lblInfo = new Label();
            this.optNewResults = new RadioButton();
            this.optShareResults = new RadioButton();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // lblInfo
            //
            this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(320, 32);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Welche Lernergebnisse soll die Kopie der V+datei erhalten?";
            //
            // optNewResults
            //
            this.optNewResults.Font = new System.Drawing.Font("Arial", 8.25F);
            this.optNewResults.Location = new System.Drawing.Point(12, 44);
            this.optNewResults.Name = "optNewResults";
            this.optNewResults.Size = new System.Drawing.Size(320, 20);
            this.optNewResults.TabIndex = 1;
            this.optNewResults.Text = "&Eigene Lernergebnisse (neu beginnen)";
            //
            // optShareResults
            //
            this.optShareResults.Font = new System.Drawing.Font("Arial", 8.25F);
            this.optShareResults.Location = new System.Drawing.Point(12, 66);
            this.optShareResults.Name = "optShareResults";
            this.optShareResults.Size = new System.Drawing.Size(320, 20);
            this.optShareResults.TabIndex = 2;
            this.optShareResults.Text = "&Lernergebnisse mit dem Original teilen";
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdOK.Location = new System.Drawing.Point(164, 98);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(81, 25);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "&OK";
            //
            // cmdCancel
            //
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdCancel.Location = new System.Drawing.Point(251, 98);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 25);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Abbrechen";
            //
            // wVFileCopy
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(344, 135);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.optNewResults);
            this.Controls.Add(this.optShareResults);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wVFileCopy";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
