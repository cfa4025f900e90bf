/*
 * Shows a modal progress dialog while an IBgwTask runs on a BackgroundWorker thread. Show stores
 * the task, resets the label, bar and Cancel button, then opens the form modally. The Shown
 * handler starts the worker, and DoWork hands the task a status object built on the worker.
 * ProgressChanged copies the current step and percentage into the label and bar.
 * RunWorkerCompleted lets the task finish, clears mTask and hides the form, so a later Cancel does
 * nothing. The Cancel button, Escape and a user close all go through Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;

namespace Vok.GUI.Win.UI
{
    /// <summary>
    /// Runs an IBgwTask on a background worker while this modal dialog shows its current step and
    /// progress. Show returns only after the task's RunWorkerCompleted has run, because the callers
    /// read the task's result right after it. Cancel asks the task to stop and waits for it.
    /// </summary>
    internal class wBackgroundWorker : Form
    {
        const cForms.nForm meForm = cForms.nForm.BackgroundWorker;
        uBackgroundWorker mU;
        cSessionWin mSession;
        cUI mUI;
        /// <summary>
        /// Set by Show and cleared after the task's RunWorkerCompleted, which is why Cancel checks
        /// it for null.
        /// </summary>
        IBgwTask mTask;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblStatus;
        private ProgressBar prgProgress;
        private Button cmdCancel;
        private BackgroundWorker bgwTask;

        internal wBackgroundWorker(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uBackgroundWorker(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
        }

        internal void Show(uBackgroundWorker.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            mTask = vArgs.Task;
            cFormsWin.SetFrmTitle(this, meForm, mTask.Title);
            lblStatus.Text = "";
            prgProgress.Value = 0;
            // Cancel disables the button, so each Show turns it back on before the form opens
            // again.
            cmdCancel.Enabled = true;
            // mTask must already be set here, because the Shown handler starts the worker that
            // uses it.
            mSession.W.ShowModalForm(meForm, this);
        }

        void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            mSession.SetHelpTopic(this, cHelp.nTopic.Unknown);
            // The task starts only once the dialog is on screen, so its first report can be shown.
            bgwTask.RunWorkerAsync();
        }

        void bgwTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the task reports through lStatus, which wraps bgwTask,
            // rather than touching the controls itself.
            cBackgroundWorkerStatusUI lStatus = new cBackgroundWorkerStatusWin(bgwTask);
            mTask.DoWork(lStatus);
            lStatus.Dispose();
        }

        void bgwTask_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            cBackgroundWorkerStatusUI lStatus = e.UserState as cBackgroundWorkerStatusUI;
            // A report whose UserState is not a status object leaves the label and bar unchanged.
            if (lStatus == null) return;
            lblStatus.Text = lStatus.CurTask;
            // Clamped to the bar's default range of 0 to 100, so a report of 130 shows as 100 and
            // -5 shows as 0.
            prgProgress.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        }

        void bgwTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The task finishes here before mTask is cleared and the dialog hides, so the task's
            // result is in place when Show returns.
            mTask.RunWorkerCompleted();
            mTask = null;
            mSession.W.FormHide(this, meForm, true);
        }

        void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Only asks the task to stop; the dialog closes when the worker has finished.
        /// </summary>
        void Cancel()
        {
            // Does nothing when no task is set or the worker is not running.
            if (mTask == null || !bgwTask.IsBusy) return;
            cmdCancel.Enabled = false;
            // Both the task's own flag and the worker's cancellation request are set.
            mTask.Cancelled = true;
            bgwTask.CancelAsync();
        }

        void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Escape character; KeyPreview lets the form see it before the focused
            // control does.
            if (e.KeyChar == 27)
            {
                Cancel();
                e.Handled = true;
            }
        }

        void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the task runs, a close by the user only cancels it.
            if (gF.UserIsClosing(e))
            {
                Cancel();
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
            this.lblStatus = new Label();
            this.prgProgress = new ProgressBar();
            this.cmdCancel = new Button();
            this.bgwTask = new BackgroundWorker();
            this.SuspendLayout();
            //
            // lblStatus
            //
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 20);
            this.lblStatus.TabIndex = 0;
            //
            // prgProgress
            //
            this.prgProgress.Font = new System.Drawing.Font("Arial", 8.25F);
            this.prgProgress.Location = new System.Drawing.Point(12, 38);
            this.prgProgress.Name = "prgProgress";
            this.prgProgress.Size = new System.Drawing.Size(360, 20);
            this.prgProgress.TabIndex = 1;
            //
            // cmdCancel
            //
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdCancel.Location = new System.Drawing.Point(291, 70);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(81, 25);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Abbrechen";
            //
            // bgwTask
            //
            this.bgwTask.WorkerReportsProgress = true;
            this.bgwTask.WorkerSupportsCancellation = true;
            //
            // wBackgroundWorker
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(384, 107);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.prgProgress);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wBackgroundWorker";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.bgwTask.DoWork += new DoWorkEventHandler(this.bgwTask_DoWork);
            this.bgwTask.ProgressChanged += new ProgressChangedEventHandler(this.bgwTask_ProgressChanged);
            this.bgwTask.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwTask_RunWorkerCompleted);
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        }
    }
}
