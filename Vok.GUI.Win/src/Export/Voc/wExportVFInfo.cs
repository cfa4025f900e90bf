/*
 * Runs a modal dialog around an export held by uExportVFInfo. Show hands the arguments to mU,
 * clears the status and shows the form modally, and EndShow runs only after that call returns.
 * When the form appears, mU.Start2 receives ShowStatus, RefreshForm and the progress bar as its
 * ways to report back. The button, Escape and the window's close box all go through Cancel, which
 * hides the form only when mU.CancelExport2 returns false.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Voc;
using Vok.Core.UI;

namespace Vok.GUI.Win.Export.Voc
{
    /// <summary>
    /// Runs the export of wExportVF as soon as it is shown, with its status and progress. Cancel
    /// stops a running export; afterwards the button closes the form.
    /// </summary>
    internal class wExportVFInfo : Form
    {
        private const cForms.nForm meForm = cForms.nForm.ExportVFInfo;
        private uExportVFInfo mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private cProgressWin mProgress;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private TextBox txtStatus;
        private PictureBox picProgress;
        private Button cmdCancel;

        internal wExportVFInfo(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uExportVFInfo(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            // Starts from cMonoProblemWin.EarlyInitializeDone and becomes true only when the
            // constructor has finished.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // The progress bar is drawn into picProgress in the system highlight colour.
            mProgress = new cProgressWin(picProgress, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), true, false);
            mControlsV7 = new cControlsV7Win(this, cmdCancel);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            // New2 runs after resources and colours have been applied to the controls.
            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uExportVFInfo.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            // Clears any text left from an earlier call of Show.
            txtStatus.Text = "";
            mSession.W.ShowModalForm(meForm, this);
            mU.EndShow();
        }

        /// <summary>
        /// Callback for mU.Start2; with vbRefresh the box is painted at once instead of waiting for
        /// a paint message.
        /// </summary>
        private void ShowStatus(string vsText, bool vbRefresh = false)
        {
            txtStatus.Text = vsText;
            if (vbRefresh)
            {
                txtStatus.Refresh();
            }
        }

        private void RefreshForm()
        {
            Refresh();
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.ExportInfo);
            // The export starts once the form is on screen, so its status can be seen.
            BeginInvoke(new MethodInvoker(() => mU.Start2(ShowStatus, RefreshForm, mProgress)));
        }

        private void Cancel()
        {
            if (!mU.CancelExport2())
            {
                mSession.W.FormHide(this, meForm, true);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview lets the form see Escape even when the button has the focus.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user becomes the same Cancel step and the system close is stopped, so
            // the form is only ever hidden through FormHide.
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }

        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            txtStatus = new TextBox();
            picProgress = new PictureBox();
            cmdCancel = new Button();
            SuspendLayout();
            txtStatus.Font = new Font("Arial", 8.25F);
            txtStatus.Location = new Point(12, 12);
            txtStatus.Size = new Size(416, 120);
            txtStatus.Multiline = true;
            txtStatus.ReadOnly = true;
            txtStatus.ScrollBars = ScrollBars.Vertical;
            txtStatus.Name = "txtStatus";
            picProgress.Location = new Point(12, 140);
            picProgress.Size = new Size(416, 16);
            picProgress.Name = "picProgress";
            cmdCancel.Font = new Font("Arial", 8.25F);
            cmdCancel.Location = new Point(347, 164);
            cmdCancel.Size = new Size(81, 25);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "&Schließen§02707§";
            cmdCancel.Click += cmdCancel_Click;
            Controls.Add(txtStatus);
            Controls.Add(picProgress);
            Controls.Add(cmdCancel);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(440, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wExportVFInfo";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Activated += Form_Activated;
            Shown += Form_Shown;
            KeyPress += Form_KeyPress;
            FormClosing += Form_FormClosing;
            ResumeLayout(false);
        }
    }
}
