/*
 * Runs a media collection build in a small modal dialog and shows its progress in a status label
 * until the build ends or is cancelled. Both Show overloads pass their arguments and the ShowStat
 * callback to mU.PrepareShow, then share ShowAndEnd, which blocks in the modal show and reads
 * mU.Result before mU.EndShow. The build does not start in Show: Form_Shown posts StartBuild, so
 * the dialog is on screen first. The Cancel button, Escape and a user close all go through Cancel,
 * which stops a started build and otherwise hides the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.MedColl;

namespace Vok.GUI.Win.Export.MedColl
{
    /// <summary>
    /// Builds the media collection (from wCompileMedia or wMediaCompose) as soon as it is shown.
    /// Cancel asks the running build to stop; afterwards the button closes the form, and the
    /// download tool closes it by itself. Show returns the result of the build.
    /// </summary>
    internal class wCompileMediaInfo : Form
    {
        private const cForms.nForm meForm = cForms.nForm.CompileMediaInfo;
        private uCompileMediaInfo mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblStatus;
        private Button cmdCancel;

        internal wCompileMediaInfo(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uCompileMediaInfo(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdCancel);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal cCompileMediaInfo.nResult Show(uCompileMediaInfo.cShowArgsCompile vArgs)
        {
            mU.PrepareShow(vArgs, ShowStat);
            return ShowAndEnd();
        }

        internal cCompileMediaInfo.nResult Show(uCompileMediaInfo.cShowArgsCompose vArgs)
        {
            mU.PrepareShow(vArgs, ShowStat);
            return ShowAndEnd();
        }

        private cCompileMediaInfo.nResult ShowAndEnd()
        {
            // Cleared on every show, so text from an earlier build on this instance does not
            // appear before the first update.
            lblStatus.Text = "";
            gM.OS.CursorSetDefault();
            mSession.W.ShowModalForm(meForm, this);
            // The result is read before mU.EndShow, keeping the order PrepareShow, modal show,
            // result, EndShow.
            cCompileMediaInfo.nResult eResult = mU.Result;
            mU.EndShow();
            return eResult;
        }

        /// <summary>
        /// Called by the build while it runs: the entry count and the time so far.
        /// </summary>
        private void ShowStat(cCompileMediaStat vStat)
        {
            lblStatus.Text = vStat.Caption(mUI);
            // Refresh repaints the label at once instead of waiting for the message loop, so each
            // update appears while the build is running.
            lblStatus.Refresh();
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.CompileMediaInfo);
            // BeginInvoke queues StartBuild behind the pending messages, so the Shown handler
            // returns and the dialog finishes drawing before the build starts.
            BeginInvoke(new MethodInvoker(StartBuild));
        }

        private void StartBuild()
        {
            mU.CmdStart();
            // The form hides itself only when mU asks for it; otherwise it stays open until the
            // user closes it.
            if (mU.HideAutomatically)
            {
                HideForm();
            }
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void Cancel()
        {
            // A running build is only asked to stop and the dialog stays open; once nothing has
            // been started, the same action hides the form.
            if (mU.Started)
            {
                mU.Cancel();
            }
            else
            {
                HideForm();
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape reaches the form even while the button has focus, because KeyPreview is set
            // in InitializeComponent.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user is always blocked and turned into Cancel. A close
            // started by code passes through unchanged.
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
            lblStatus = new Label();
            cmdCancel = new Button();
            SuspendLayout();
            lblStatus.Font = new Font("Arial", 8.25F);
            lblStatus.Location = new Point(12, 12);
            lblStatus.Size = new Size(356, 40);
            lblStatus.Name = "lblStatus";
            cmdCancel.Font = new Font("Arial", 8.25F);
            cmdCancel.Location = new Point(287, 60);
            cmdCancel.Size = new Size(81, 25);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "&Schließen§02707§";
            cmdCancel.Click += cmdCancel_Click;
            Controls.Add(lblStatus);
            Controls.Add(cmdCancel);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(380, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wCompileMediaInfo";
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
