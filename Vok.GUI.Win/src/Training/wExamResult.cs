/*
 * Shows the result of an exam in a modal dialog with a single OK button. Show hands the arguments
 * to uExamResult and writes the mark caption, the points and the progress into the value labels.
 * The progress is followed by a percent sign. Show then blocks in the modal show. OK, Enter,
 * Escape and a close by the user only hide the form, so the same instance can be shown again.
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
    /// The result of an exam: the mark, the points and the progress.
    /// </summary>
    internal class wExamResult : Form
    {
        private const cForms.nForm meForm = cForms.nForm.ExamResult;
        private uExamResult mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblResultCapt;
        private Label lblMark;
        private Label lblPointsCapt;
        private Label lblPoints;
        private Label lblProgressCapt;
        private Label lblProgress;
        private Button cmdOK;

        internal wExamResult(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uExamResult(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uExamResult.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            lblMark.Text = vArgs.MarkCaption(mUI);
            lblPoints.Text = gV.CultStr(vArgs.Points);
            // The percent sign is appended here and is not part of the formatted number.
            lblProgress.Text = gV.CultStr(vArgs.Progress, 0) + " %";
            mSession.W.ShowModalForm(meForm, this);
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == (char)Keys.Escape)
            {
                HideForm();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                // The close is cancelled and the form is only hidden, so the instance stays usable
                // for the next Show.
                HideForm();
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
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.ExamResult);
            gF.SecureSetFocus(cmdOK);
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
        /// The six labels fill two columns by index. Even indices are captions at x 16, odd ones
        /// are values at x 144, and i / 2 picks the row. For example, i = 3, the points value,
        /// lands at x 144, y 40. lblMark's font is set after the loop, so the bold 12-point font
        /// replaces the common font for the mark only.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            lblResultCapt = new Label();
            lblMark = new Label();
            lblPointsCapt = new Label();
            lblPoints = new Label();
            lblProgressCapt = new Label();
            lblProgress = new Label();
            cmdOK = new Button();
            SuspendLayout();
            Label[] aLabels = { lblResultCapt, lblMark, lblPointsCapt, lblPoints, lblProgressCapt, lblProgress };
            string[] asTexts = { "Ergebnis:§03071§", "", "Punkte{{score}}§03541§", "", "Fortschritt:§03121§", "" };
            for (int i = 0; i < aLabels.Length; i++)
            {
                aLabels[i].Font = new Font("Arial", 8.25F);
                aLabels[i].Location = new Point(i % 2 == 0 ? 16 : 144, 16 + (i / 2) * 24);
                aLabels[i].Size = new Size(i % 2 == 0 ? 120 : 120, 18);
                aLabels[i].Text = asTexts[i];
                Controls.Add(aLabels[i]);
            }
            lblMark.Font = new Font("Arial", 12F, FontStyle.Bold);
            cmdOK.Font = new Font("Arial", 8.25F);
            cmdOK.Location = new Point(184, 92);
            cmdOK.Size = new Size(81, 25);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "&OK§02718§";
            cmdOK.Click += cmdOK_Click;
            Controls.Add(cmdOK);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(280, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wExamResult";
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
