/*
 * Shows a remark of the tutor in a modal dialog, with a picture beside it when one can be shown.
 * Show sets the title and text from the arguments. It then loads either the user's own tutor
 * picture, when OwnTutPicPth gives a path, or the file from the picture collection. The picture
 * box is hidden when loading reports false. Every way out only hides the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Tutorial;
using Vok.GUI.Win.Med.Pic;

namespace Vok.GUI.Win.Tutorial
{
    /// <summary>
    /// A remark of the tutor, with the tutorial's picture (the user's own or one of the tutor
    /// picture collection) beside it.
    /// </summary>
    internal class wTutRemark : Form
    {
        private const cForms.nForm meForm = cForms.nForm.TutRemark;
        private uTutRemark mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private Rectangle mrecPicTutPicBounds;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private PictureBox picTutPic;
        private Label lblRemark;
        private Button cmdOK;

        internal wTutRemark(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uTutRemark(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // Taken once after layout and handed to every ShowPicFile call. Each picture is placed
            // using these bounds from construction, not the box's current ones.
            mrecPicTutPicBounds = picTutPic.Bounds;
            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uTutRemark.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            Text = vArgs.RemarkTitle;
            lblRemark.Text = vArgs.Remark;
            string sOwnPth = vArgs.OwnTutPicPth(mSession.mUser);
            // Only a null own path selects the picture collection, which also gets the user's
            // merge temp path. A non-null path never falls back to the collection; if its file
            // cannot be shown, bPic is simply false.
            bool bPic = sOwnPth != null
                ? cPicCollWin.ShowPicFile(sOwnPth, picTutPic, mrecPicTutPicBounds)
                : cPicCollWin.ShowPicFile(vArgs.PicColl, vArgs.PicCollFile, mUI, mSession.mUser.MergeTempPth, picTutPic, mrecPicTutPicBounds);
            // Without a picture the box is hidden, and the remark stays at its own position beside
            // the empty area.
            picTutPic.Visible = bPic;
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
            // The close is refused and replaced by hiding, which keeps the instance for later Show
            // calls.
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
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.TutRemark);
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            picTutPic = new PictureBox();
            lblRemark = new Label();
            cmdOK = new Button();
            SuspendLayout();
            picTutPic.Location = new Point(12, 12);
            picTutPic.Size = new Size(120, 120);
            picTutPic.Name = "picTutPic";
            lblRemark.Font = new Font("Arial", 8.25F);
            lblRemark.Location = new Point(144, 12);
            lblRemark.Size = new Size(300, 120);
            lblRemark.Name = "lblRemark";
            cmdOK.Font = new Font("Arial", 8.25F);
            cmdOK.Location = new Point(364, 140);
            cmdOK.Size = new Size(81, 25);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "&OK§02718§";
            cmdOK.Click += cmdOK_Click;
            Controls.Add(picTutPic);
            Controls.Add(lblRemark);
            Controls.Add(cmdOK);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(460, 176);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wTutRemark";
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
