/*
 * Runs a break during training as a modal dialog whose end is driven by a 250 ms timer. Show first
 * lets uBreak prepare the text and mirrors the break option in the check box. It then starts the
 * break timing and music, enables the timer and blocks in the modal show. Each tick asks uBreak
 * whether the break is over; only then is the timer stopped, the form hidden and the training
 * music resumed. OK, Enter, Escape and a user close only tell uBreak to cancel, so every way out
 * goes through that tick.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;

namespace Vok.GUI.Win.Training
{
    /// <summary>
    /// The relaxation break during training: it shows how long the break lasts, plays the break
    /// music and ends by itself when uBreak says so, or earlier through OK. The check box turns
    /// further breaks on or off.
    /// </summary>
    internal class wBreak : Form
    {
        private const cForms.nForm meForm = cForms.nForm.Break;
        private uBreak mU;
        /// <summary>
        /// Starts from EarlyInitializeDone and is set true at the end of the constructor. The check
        /// box handler reports nothing to uBreak while it is false.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblInfo;
        private CheckBox chkMoreBreaks;
        private Button cmdCancel;
        private Timer tmrBreak;

        internal wBreak(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uBreak(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdCancel);
            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2720, "Pause"));
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uBreak.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            lblInfo.Text = mU.Info;
            // The form is not yet visible here, so the Visible test in the check box handler keeps
            // this assignment from being reported as a user change.
            chkMoreBreaks.Checked = mSession.mTrainOpt.mbBreakOn;
            mU.StartTimerAndPlayBreakMusic();
            // The timer must run before the modal show, because that call only returns after
            // tmrBreak_Tick has hidden the form.
            tmrBreak.Enabled = true;
            mSession.W.ShowModalForm(meForm, this);
        }

        private void tmrBreak_Tick(object sender, EventArgs e)
        {
            if (!mU.TmrBreak_Tick())
            {
                return;
            }
            // The timer is stopped before hiding, so no later tick reaches uBreak once the break
            // is over.
            tmrBreak.Enabled = false;
            mSession.W.FormHide(this, meForm, true);
            mU.PlayTrainingMusic();
        }

        private void chkMoreBreaks_CheckStateChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone && Visible)
            {
                mU.ChkMoreBreaks_CheckStateChanged(chkMoreBreaks.Checked);
            }
        }

        /// <summary>
        /// OK, Enter, Escape and the close box end the break on the next timer tick.
        /// </summary>
        private void Cancel()
        {
            mU.Cancel();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == (char)Keys.Escape)
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is refused and turned into a cancel. The form stays alive for the next
            // Show, and the break still ends through the timer.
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
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.Break);
            gF.SecureSetFocus(cmdCancel);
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
            tmrBreak = new Timer(components);
            lblInfo = new Label();
            chkMoreBreaks = new CheckBox();
            cmdCancel = new Button();
            SuspendLayout();
            lblInfo.Font = new Font("Arial", 8.25F);
            lblInfo.Location = new Point(16, 12);
            lblInfo.Size = new Size(328, 64);
            lblInfo.Name = "lblInfo";
            chkMoreBreaks.Font = new Font("Arial", 8.25F);
            chkMoreBreaks.Location = new Point(16, 84);
            chkMoreBreaks.Size = new Size(200, 18);
            chkMoreBreaks.Name = "chkMoreBreaks";
            chkMoreBreaks.Text = "Pausen§02573§";
            chkMoreBreaks.CheckStateChanged += chkMoreBreaks_CheckStateChanged;
            cmdCancel.Font = new Font("Arial", 8.25F);
            cmdCancel.Location = new Point(264, 80);
            cmdCancel.Size = new Size(81, 25);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "&OK§02718§";
            cmdCancel.Click += cmdCancel_Click;
            tmrBreak.Interval = 250;
            tmrBreak.Tick += tmrBreak_Tick;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(360, 116);
            Controls.Add(lblInfo);
            Controls.Add(chkMoreBreaks);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wBreak";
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
