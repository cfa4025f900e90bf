/*
 * Show resets the buttons and status, starts the background worker and a status timer, and then
 * shows the form modally. mU.BgwExtract_DoWork runs on the worker's thread while the timer polls
 * mU.ExtractStatus on the UI thread every 500 ms. When the worker finishes, the completed handler
 * stops the timer, writes mU's final text and swaps Cancel for Close.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Online;

namespace Vok.GUI.Win.Online
{
    /// <summary>
    /// Extracts the downloaded packages in a background worker and shows how long it has been
    /// running. Cancel stops the extraction; once it has ended, the button closes the form.
    /// </summary>
    internal class wExtract : Form
    {
        private const cForms.nForm meForm = cForms.nForm.Extract;
        private uExtract mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// False from Show until the worker has completed; it decides whether Cancel stops the work
        /// or hides the form.
        /// </summary>
        private bool mbDone;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblStatus;
        private Button cmdCancel;
        private Button cmdClose;
        private Timer tmrStatus;
        private BackgroundWorker bgwExtract;

        internal wExtract(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uExtract(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdClose);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uExtract.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            mbDone = false;
            lblStatus.Text = "";
            cmdCancel.Visible = true;
            cmdClose.Visible = false;
            mU.Started();
            // The worker and the timer start before the modal call, because the lines after that
            // call run only once it returns.
            bgwExtract.RunWorkerAsync();
            tmrStatus.Enabled = true;
            mSession.W.ShowModalForm(meForm, this);
            mU.EndShow();
        }

        private void bgwExtract_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs off the UI thread, so no control is touched here; passing the worker lets
            // mU use the cancellation and progress support enabled in InitializeComponent.
            mU.BgwExtract_DoWork(bgwExtract);
        }

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            string sStatus = mU.ExtractStatus();
            // Null means nothing new, and the label keeps its last text.
            if (sStatus != null)
            {
                lblStatus.Text = sStatus;
            }
        }

        private void bgwExtract_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The timer stops first so that no later tick overwrites the final text.
            tmrStatus.Enabled = false;
            if (e.Error != null)
            {
                // An exception from DoWork arrives here in e.Error; it is reported, and the form
                // still switches to its finished state.
                gM.ErrorMsgDev(e.Error, "", "");
            }
            lblStatus.Text = mU.BgwExtract_RunWorkerCompleted();
            mbDone = true;
            cmdCancel.Visible = false;
            cmdClose.Visible = true;
            gF.SecureSetFocus(cmdClose);
        }

        /// <summary>
        /// While the worker runs, only the extraction is cancelled; the form stays until it ends.
        /// </summary>
        private void Cancel()
        {
            if (mbDone)
            {
                mSession.W.FormHide(this, meForm, true);
            }
            else
            {
                mU.Cancel();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter counts only after the work has ended; while it runs, only Escape cancels.
            if (e.KeyChar == (char)Keys.Escape || (mbDone && e.KeyChar == '\r'))
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user goes through Cancel, so the form stays open while the worker
            // runs.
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

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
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

        /// <summary>
        /// cmdCancel and cmdClose share the location 287, 68; Show and the completed handler keep
        /// exactly one of them visible.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            tmrStatus = new Timer(components);
            lblStatus = new Label();
            cmdCancel = new Button();
            cmdClose = new Button();
            bgwExtract = new BackgroundWorker();
            SuspendLayout();
            lblStatus.Font = new Font("Arial", 8.25F);
            lblStatus.Location = new Point(12, 12);
            lblStatus.Size = new Size(356, 48);
            lblStatus.Name = "lblStatus";
            cmdCancel.Font = new Font("Arial", 8.25F);
            cmdCancel.Location = new Point(287, 68);
            cmdCancel.Size = new Size(81, 25);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "Abbrechen§01641§";
            cmdCancel.Click += cmdCancel_Click;
            cmdClose.Font = new Font("Arial", 8.25F);
            cmdClose.Location = new Point(287, 68);
            cmdClose.Size = new Size(81, 25);
            cmdClose.Name = "cmdClose";
            cmdClose.Text = "&Schließen§02707§";
            cmdClose.Click += cmdClose_Click;
            tmrStatus.Interval = 500;
            tmrStatus.Tick += tmrStatus_Tick;
            bgwExtract.WorkerReportsProgress = true;
            bgwExtract.WorkerSupportsCancellation = true;
            bgwExtract.DoWork += bgwExtract_DoWork;
            bgwExtract.RunWorkerCompleted += bgwExtract_RunWorkerCompleted;
            Controls.Add(lblStatus);
            Controls.Add(cmdCancel);
            Controls.Add(cmdClose);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(380, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wExtract";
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
