/*
 * Shows the tutorial's progress as a modal dialog: an info line above a picture box whose drawing
 * is left to uTutProgress. The constructor creates a graph for picBox with the training-system
 * picture colour and centred content, and hands it to uTutProgress.New2. After that, every Paint
 * of picBox is passed on with its Graphics. Show sets the info text, lets uTutProgress prepare and
 * blocks in the modal show. Every way out only hides the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Tutorial
{
    /// <summary>
    /// The progress of the tutorial: the entries per box of its tutor system, with the tutorial's
    /// progress text above.
    /// </summary>
    internal class wTutProgress : Form
    {
        private const cForms.nForm meForm = cForms.nForm.TutProgress;
        private uTutProgress mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblInfo;
        private PictureBox picBox;
        private Button cmdOK;

        internal wTutProgress(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uTutProgress(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            // The graph is bound to picBox and ToolTip1 of this form. It takes its colour from the
            // session's colour set after the form colours have been resolved.
            cGraphWinBase oGraph = cSkinWin.CreateGraph(picBox, ToolTip1, mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center);
            mU.New2(oGraph);
            mbInitializeDone = true;
        }

        internal void Show(uTutProgress.cShowArgs vArgs)
        {
            lblInfo.Text = vArgs.InfoText;
            mU.PrepareShow(vArgs);
            mSession.W.ShowModalForm(meForm, this);
        }

        /// <summary>
        /// Nothing is assigned to picBox.Image here. The content is drawn by uTutProgress each time
        /// the box paints, using the Graphics of that event.
        /// </summary>
        private void picBox_Paint(object sender, PaintEventArgs e)
        {
            mU.PicBox_Paint(e.Graphics);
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
            // A close by the user is cancelled and turned into hiding, so the instance survives
            // for the next Show.
            if (gF.UserIsClosing(e))
            {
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
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.TutProgress);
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
        /// The picture box takes the 416 by 200 area between the info label and the OK button. Its
        /// Paint event is wired here to picBox_Paint.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            lblInfo = new Label();
            picBox = new PictureBox();
            cmdOK = new Button();
            SuspendLayout();
            lblInfo.Font = new Font("Arial", 8.25F);
            lblInfo.Location = new Point(12, 12);
            lblInfo.Size = new Size(416, 32);
            lblInfo.Name = "lblInfo";
            picBox.Location = new Point(12, 48);
            picBox.Size = new Size(416, 200);
            picBox.Name = "picBox";
            picBox.Paint += picBox_Paint;
            cmdOK.Font = new Font("Arial", 8.25F);
            cmdOK.Location = new Point(347, 256);
            cmdOK.Size = new Size(81, 25);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "&OK§02718§";
            cmdOK.Click += cmdOK_Click;
            Controls.Add(lblInfo);
            Controls.Add(picBox);
            Controls.Add(cmdOK);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(440, 292);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wTutProgress";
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
