using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Printing;
using Vok.Core.UI;

namespace Vok.GUI.Win.Export.Printing
{
    /// <summary>
    /// Edits one header or footer of the vocabulary cards: its elements (typed, or picked from the
    /// list in brackets), font, colour, minimal width and lines. Cancel restores what it was.
    /// </summary>
    internal class wPrintCardHeader : Form
    {
        private const cForms.nForm meForm = cForms.nForm.PrintCardHeader;
        private uPrintCardHeader mU;
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private uPrintCardHeader.cShowArgs mShowArgs;
        private cTxtNum mTxtMinWidth;
        private cTxtNum mTxtMultiLine;

        private string msOldElements;
        private Font mfntOld;
        private Color moOldColor;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private TextBox txtElements;
        private ComboBox cboElements;
        private Label lblFont;
        private Button cmdFont;
        private Button cmdColor;
        private Label lblMinWidth;
        private TextBox txtMinWidth;
        private Label lblMultiLine;
        private TextBox txtMultiLine;
        private Button cmdOK;
        private Button cmdCancel;

        internal wPrintCardHeader(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uPrintCardHeader(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mTxtMinWidth = new cTxtNumWin(txtMinWidth, true, true, true, 0, 100, 1, 10, 20);
            mTxtMultiLine = new cTxtNumWin(txtMultiLine, true, true, true, 0, 10, 1, 1, 0);
            mControlsV7 = new cControlsV7Win(this, cmdOK);
            cUIWin.Res(mSession, this, ToolTip1, meForm, "");
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            mbInitializeDone = true;
        }

        internal void Show(uPrintCardHeader.cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mU.PrepareShow(vArgs);
            cPrintCardHeader oHeader = vArgs.Header;
            Text = oHeader.Title(mUI);
            msOldElements = oHeader.GetElementsCaption(vArgs.VF, mUI);
            mfntOld = oHeader.mfntFont;
            moOldColor = oHeader.moColor;
            txtElements.Text = msOldElements;
            cboElements.Items.Clear();
            cboElements.Items.AddRange(cPrintCardHeader.GetElementsStringArray(vArgs.VF, mUI));
            mTxtMinWidth.IntValue = oHeader.miMinWidth;
            mTxtMultiLine.IntValue = oHeader.miMultiLine;
            ShowFont();
            mSession.W.ShowModalForm(meForm, this);
        }

        private void ShowFont()
        {
            lblFont.Text = mShowArgs.Header.FontCaption(mUI);
            lblFont.ForeColor = mShowArgs.Header.moColor;
        }

        /// <summary>
        /// Picking an element puts it in brackets at the caret; the separator lines are skipped.
        /// </summary>
        private void cboElements_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string s = cboElements.SelectedItem as string;
            if (string.IsNullOrEmpty(s) || s == cPrintCardHeader.msCBO_SEP)
            {
                return;
            }
            int iPos = txtElements.SelectionStart;
            txtElements.Text = txtElements.Text.Insert(iPos, "[" + s + "]");
            txtElements.SelectionStart = iPos + s.Length + 2;
        }

        private void cmdFont_Click(object sender, EventArgs e)
        {
            mShowArgs.Header.mfntFont = uPrintCardHeader.ChangeFont(mShowArgs.Header.mfntFont);
            ShowFont();
        }

        private void cmdColor_Click(object sender, EventArgs e)
        {
            mShowArgs.Header.moColor = uPrintCardHeader.ChangeColor(mShowArgs.Header.moColor);
            ShowFont();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            gF.ValidateControls(this);
            cPrintCardHeader oHeader = mShowArgs.Header;
            oHeader.SetElementsCaption(mShowArgs.VF, mUI, txtElements.Text);
            oHeader.miMinWidth = mTxtMinWidth.IntValue;
            oHeader.miMultiLine = mTxtMultiLine.IntValue;
            HideForm();
        }

        private void Cancel()
        {
            cPrintCardHeader oHeader = mShowArgs.Header;
            oHeader.SetElementsCaption(mShowArgs.VF, mUI, msOldElements);
            oHeader.mfntFont = mfntOld;
            oHeader.moColor = moOldColor;
            HideForm();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, true);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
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
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.PrintCardHeader);
            gF.SecureSetFocus(txtElements);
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
            txtElements = new TextBox();
            cboElements = new ComboBox();
            lblFont = new Label();
            cmdFont = new Button();
            cmdColor = new Button();
            lblMinWidth = new Label();
            txtMinWidth = new TextBox();
            lblMultiLine = new Label();
            txtMultiLine = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            txtElements.Font = new Font("Arial", 8.25F);
            txtElements.Location = new Point(12, 12);
            txtElements.Size = new Size(416, 20);
            txtElements.Name = "txtElements";
            cboElements.Font = new Font("Arial", 8.25F);
            cboElements.Location = new Point(12, 38);
            cboElements.Size = new Size(416, 21);
            cboElements.DropDownStyle = ComboBoxStyle.DropDownList;
            cboElements.Name = "cboElements";
            cboElements.SelectionChangeCommitted += cboElements_SelectionChangeCommitted;
            lblFont.Font = new Font("Arial", 8.25F);
            lblFont.Location = new Point(12, 70);
            lblFont.Size = new Size(240, 18);
            lblFont.Name = "lblFont";
            cmdFont.Font = new Font("Arial", 8.25F);
            cmdFont.Location = new Point(260, 66);
            cmdFont.Size = new Size(80, 25);
            cmdFont.Text = cUI.NoRes("Schrift ...");
            cmdFont.Click += cmdFont_Click;
            cmdColor.Font = new Font("Arial", 8.25F);
            cmdColor.Location = new Point(348, 66);
            cmdColor.Size = new Size(80, 25);
            cmdColor.Text = cUI.NoRes("Farbe ...");
            cmdColor.Click += cmdColor_Click;
            lblMinWidth.Font = new Font("Arial", 8.25F);
            lblMinWidth.Location = new Point(12, 102);
            lblMinWidth.Size = new Size(160, 18);
            lblMinWidth.Text = cUI.NoRes("Mindestbreite (%):");
            txtMinWidth.Font = new Font("Arial", 8.25F);
            txtMinWidth.Location = new Point(176, 98);
            txtMinWidth.Size = new Size(48, 20);
            lblMultiLine.Font = new Font("Arial", 8.25F);
            lblMultiLine.Location = new Point(236, 102);
            lblMultiLine.Size = new Size(120, 18);
            lblMultiLine.Text = cUI.NoRes("Zeilen:");
            txtMultiLine.Font = new Font("Arial", 8.25F);
            txtMultiLine.Location = new Point(360, 98);
            txtMultiLine.Size = new Size(48, 20);
            cmdOK.Font = new Font("Arial", 8.25F);
            cmdOK.Location = new Point(259, 132);
            cmdOK.Size = new Size(81, 25);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "&OK§02718§";
            cmdOK.Click += cmdOK_Click;
            cmdCancel.Font = new Font("Arial", 8.25F);
            cmdCancel.Location = new Point(347, 132);
            cmdCancel.Size = new Size(81, 25);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "Abbrechen§01641§";
            cmdCancel.Click += cmdCancel_Click;
            Controls.AddRange(new Control[] { txtElements, cboElements, lblFont, cmdFont, cmdColor, lblMinWidth, txtMinWidth, lblMultiLine, txtMultiLine, cmdOK, cmdCancel });
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(440, 168);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wPrintCardHeader";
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
