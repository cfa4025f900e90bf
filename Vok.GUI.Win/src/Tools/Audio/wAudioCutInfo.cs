using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Tools.Audio;

namespace Vok.GUI.Win.Tools.Audio
{
    /// <summary>
    /// Saves the cut recordings into a media collection: the name of the collection (an existing
    /// one of the language can be picked) and the information written into each recording.
    /// Show returns Saved when the collection was written.
    /// </summary>
    internal class wAudioCutInfo : Form
    {
        private const cForms.nForm meForm = cForms.nForm.AudioCutInfo;
        private uAudioCutInfo mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblDestFile;
        private ComboBox cboDestFile;
        private Label lblCopyright;
        private TextBox txtCopyright;
        private Label lblComment;
        private TextBox txtComment;
        private Label lblStatus;
        private Button cmdOK;
        private Button cmdCancel;

        internal wAudioCutInfo(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uAudioCutInfo(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal uAudioCutInfo.nResult Show(uAudioCutInfo.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            cboDestFile.Items.Clear();
            string[] asDestFiles = mU.DestFiles;
            if (asDestFiles != null)
            {
                cboDestFile.Items.AddRange(asDestFiles);
            }
            txtCopyright.Text = vArgs.CopyrightInfo(mUI);
            txtComment.Text = "";
            lblStatus.Text = "";
            mSoftware = vArgs.Software(mUI);
            mSession.W.ShowModalForm(meForm, this);
            uAudioCutInfo.nResult eResult = mU.Result;
            mU.EndShow();
            return eResult;
        }

        private string mSoftware;

        private void ShowStatus(string vsStatus)
        {
            lblStatus.Text = vsStatus;
            lblStatus.Refresh();
        }

        private void EnableControls(bool vbEnabled)
        {
            cboDestFile.Enabled = vbEnabled;
            txtCopyright.Enabled = vbEnabled;
            txtComment.Enabled = vbEnabled;
            cmdOK.Enabled = vbEnabled;
            cmdCancel.Enabled = vbEnabled;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            var oWavInfo = new cWavInfo();
            oWavInfo.msCopyright = txtCopyright.Text;
            oWavInfo.msComment = txtComment.Text;
            oWavInfo.msSoftware = mSoftware;
            switch (mU.Start(cboDestFile.Text, oWavInfo, ShowStatus, EnableControls))
            {
                case uAudioCutInfo.nStartResult.FocusDestFile:
                    gF.SecureSetFocus(cboDestFile);
                    break;
                case uAudioCutInfo.nStartResult.Done:
                    HideForm();
                    break;
            }
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape && cmdCancel.Enabled)
            {
                HideForm();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                if (cmdCancel.Enabled)
                {
                    HideForm();
                }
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
            gF.SecureSetFocus(cboDestFile);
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
            lblDestFile = new Label();
            cboDestFile = new ComboBox();
            lblCopyright = new Label();
            txtCopyright = new TextBox();
            lblComment = new Label();
            txtComment = new TextBox();
            lblStatus = new Label();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            Label[] aLabels = { lblDestFile, lblCopyright, lblComment };
            Control[] aFields = { cboDestFile, txtCopyright, txtComment };
            string[] asCaptions = { "Dateiname der neuen Datei:§08470§", "&Copyright:§01363§", "Kommentar:§08908§" };
            for (int i = 0; i < aLabels.Length; i++)
            {
                aLabels[i].Font = new Font("Arial", 8.25F);
                aLabels[i].Location = new Point(12, 16 + i * 28);
                aLabels[i].Size = new Size(150, 18);
                aLabels[i].Text = asCaptions[i];
                aFields[i].Font = new Font("Arial", 8.25F);
                aFields[i].Location = new Point(168, 12 + i * 28);
                aFields[i].Size = new Size(260, 20);
                Controls.Add(aLabels[i]);
                Controls.Add(aFields[i]);
            }
            cboDestFile.Name = "cboDestFile";
            txtCopyright.Name = "txtCopyright";
            txtComment.Name = "txtComment";
            lblStatus.Font = new Font("Arial", 8.25F);
            lblStatus.Location = new Point(12, 100);
            lblStatus.Size = new Size(416, 18);
            lblStatus.Name = "lblStatus";
            cmdOK.Font = new Font("Arial", 8.25F);
            cmdOK.Location = new Point(259, 124);
            cmdOK.Size = new Size(81, 25);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "&OK§02718§";
            cmdOK.Click += cmdOK_Click;
            cmdCancel.Font = new Font("Arial", 8.25F);
            cmdCancel.Location = new Point(347, 124);
            cmdCancel.Size = new Size(81, 25);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "Abbrechen§01641§";
            cmdCancel.Click += cmdCancel_Click;
            Controls.Add(lblStatus);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(440, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wAudioCutInfo";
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
