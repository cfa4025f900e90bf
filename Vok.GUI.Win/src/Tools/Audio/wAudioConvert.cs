using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;

namespace Vok.GUI.Win.Tools.Audio
{
    /// <summary>
    /// Converts the WAV media collections of a language to MP3: Start finds the source collections
    /// and converts them, showing the progress and the current entry; Settings opens the
    /// conversion options.
    /// </summary>
    internal class wAudioConvert : Form
    {
        private const cForms.nForm meForm = cForms.nForm.AudioConvert;
        private uAudioConvert mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private cProgressWin mProgress;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblLanguage;
        private Label lblStatus;
        private PictureBox picProgress;
        private Button cmdStart;
        private Button cmdSettings;
        private Button cmdClose;

        internal wAudioConvert(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uAudioConvert(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mProgress = new cProgressWin(picProgress, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), true, false);
            mControlsV7 = new cControlsV7Win(this, cmdStart);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uAudioConvert.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            lblLanguage.Text = vArgs.LanguageCaption;
            // Before a run the status line shows the destination base path.
            lblStatus.Text = mU.DestPthBase;
            mSession.W.ShowModalForm(meForm, this);
            mU.EndShow();
        }

        private void ShowStatus(cAudioConvertStatus vStatus)
        {
            lblStatus.Text = vStatus.msEntry;
            // Start runs inside the click handler, so the label is repainted at once rather than
            // after the handler returns.
            lblStatus.Refresh();
        }

        private void cmdStart_Click(object sender, EventArgs e)
        {
            string[] asSourcePths = mU.FindSourcePths();
            // Null ends here, before any button is disabled.
            if (asSourcePths == null)
            {
                return;
            }
            // Start, Settings and Close stay disabled for the whole run; finally enables them
            // again even if Start throws.
            EnableControls(false);
            try
            {
                mU.Start(asSourcePths, mProgress, new cAudioConvertStatus(ShowStatus));
            }
            finally
            {
                EnableControls(true);
            }
        }

        private void EnableControls(bool vbEnabled)
        {
            cmdStart.Enabled = vbEnabled;
            cmdSettings.Enabled = vbEnabled;
            // A disabled Close also blocks Escape and the close box, so the form cannot be hidden
            // during a run.
            cmdClose.Enabled = vbEnabled;
        }

        private void cmdSettings_Click(object sender, EventArgs e)
        {
            mU.ShowSettings();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape && cmdClose.Enabled)
            {
                HideForm();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                if (cmdClose.Enabled)
                {
                    HideForm();
                }
                // The user's close is always refused; it hides the form only while Close is
                // enabled.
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
            gF.SecureSetFocus(cmdStart);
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
            lblLanguage = new Label();
            lblStatus = new Label();
            picProgress = new PictureBox();
            cmdStart = new Button();
            cmdSettings = new Button();
            cmdClose = new Button();
            SuspendLayout();
            lblLanguage.Font = new Font("Arial", 8.25F);
            lblLanguage.Location = new Point(12, 12);
            lblLanguage.Size = new Size(416, 18);
            lblLanguage.Name = "lblLanguage";
            lblStatus.Font = new Font("Arial", 8.25F);
            lblStatus.Location = new Point(12, 36);
            lblStatus.Size = new Size(416, 32);
            lblStatus.Name = "lblStatus";
            picProgress.Location = new Point(12, 72);
            picProgress.Size = new Size(416, 16);
            picProgress.Name = "picProgress";
            Button[] aButtons = { cmdStart, cmdSettings, cmdClose };
            string[] asTexts = { "&Start§02728§", "&Einstellungen§04156§", "&Schließen§02707§" };
            for (int i = 0; i < aButtons.Length; i++)
            {
                aButtons[i].Font = new Font("Arial", 8.25F);
                aButtons[i].Location = new Point(171 + i * 88, 96);
                aButtons[i].Size = new Size(81, 25);
                aButtons[i].Text = asTexts[i];
                Controls.Add(aButtons[i]);
            }
            cmdStart.Name = "cmdStart";
            cmdSettings.Name = "cmdSettings";
            cmdClose.Name = "cmdClose";
            cmdStart.Click += cmdStart_Click;
            cmdSettings.Click += cmdSettings_Click;
            cmdClose.Click += cmdClose_Click;
            Controls.Add(lblLanguage);
            Controls.Add(lblStatus);
            Controls.Add(picProgress);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(440, 132);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wAudioConvert";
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
