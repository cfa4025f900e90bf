using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Info
{
    partial class wHint : System.Windows.Forms.Form
    {
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cControlsV7Win mControlsV7;
        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Button cmdOK;
        private Button cmdShowHelp;
        private CheckBox chkAutoHints;
        private CheckBox chkHintAuto;
        private Label lblLinLine;
        private Panel pnlOptions;
        private Label lblTitle;
        private TextBox txtHint;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            pnlOptions = new Panel();
            cmdOK = new Button();
            cmdShowHelp = new Button();
            chkAutoHints = new CheckBox();
            chkHintAuto = new CheckBox();
            lblLinLine = new Label();
            lblTitle = new Label();
            txtHint = new TextBox();
            pnlOptions.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlOptions
            //
            pnlOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlOptions.Controls.Add(cmdOK);
            pnlOptions.Controls.Add(cmdShowHelp);
            pnlOptions.Controls.Add(chkAutoHints);
            pnlOptions.Controls.Add(chkHintAuto);
            pnlOptions.Controls.Add(lblLinLine);
            pnlOptions.Cursor = Cursors.Default;
            pnlOptions.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            pnlOptions.Location = new Point(16, 208);
            pnlOptions.Name = "pnlOptions";
            pnlOptions.RightToLeft = RightToLeft.No;
            pnlOptions.Size = new Size(376, 73);
            pnlOptions.TabIndex = 4;
            //
            // cmdOK
            //
            cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            cmdOK.Location = new Point(296, 48);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(81, 25);
            cmdOK.TabIndex = 0;
            cmdOK.Text = "&OK§01945§";
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += new EventHandler(cmdOK_Click);
            //
            // cmdShowHelp
            //
            cmdShowHelp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmdShowHelp.Cursor = Cursors.Default;
            cmdShowHelp.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cmdShowHelp.Location = new Point(0, 48);
            cmdShowHelp.Name = "cmdShowHelp";
            cmdShowHelp.RightToLeft = RightToLeft.No;
            cmdShowHelp.Size = new Size(288, 25);
            cmdShowHelp.TabIndex = 3;
            cmdShowHelp.Text = "Ausführliche &Hilfe zu diesem Kontext anzeigen§01946§";
            cmdShowHelp.UseVisualStyleBackColor = false;
            cmdShowHelp.Click += new EventHandler(cmdShowHelp_Click);
            //
            // chkAutoHints
            //
            chkAutoHints.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chkAutoHints.AutoSize = true;
            chkAutoHints.Cursor = Cursors.Default;
            chkAutoHints.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkAutoHints.Location = new Point(0, 24);
            chkAutoHints.Name = "chkAutoHints";
            chkAutoHints.RightToLeft = RightToLeft.No;
            chkAutoHints.Size = new Size(367, 18);
            chkAutoHints.TabIndex = 2;
            chkAutoHints.Text = "Kurzinformationen zu neuen Funktionen &automatisch anzeigen§07705§";
            chkAutoHints.UseVisualStyleBackColor = false;
            //
            // chkHintAuto
            //
            chkHintAuto.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chkHintAuto.AutoSize = true;
            chkHintAuto.Cursor = Cursors.Default;
            chkHintAuto.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chkHintAuto.Location = new Point(0, 8);
            chkHintAuto.Name = "chkHintAuto";
            chkHintAuto.RightToLeft = RightToLeft.No;
            chkHintAuto.Size = new Size(392, 18);
            chkHintAuto.TabIndex = 1;
            chkHintAuto.Text = "Kurzinformation zu diesem Thema &nicht mehr automatisch anzeigen§01948§";
            chkHintAuto.UseVisualStyleBackColor = false;
            //
            // lblLinLine
            //
            lblLinLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblLinLine.BackColor = SystemColors.HighlightText;
            lblLinLine.Cursor = Cursors.Default;
            lblLinLine.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblLinLine.ForeColor = SystemColors.Highlight;
            lblLinLine.Location = new Point(0, 0);
            lblLinLine.Name = "lblLinLine";
            lblLinLine.RightToLeft = RightToLeft.No;
            lblLinLine.Size = new Size(376, 1);
            lblLinLine.TabIndex = 7;
            //
            // lblTitle
            //
            lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblTitle.Cursor = Cursors.Default;
            lblTitle.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lblTitle.Location = new Point(16, 16);
            lblTitle.Name = "lblTitle";
            lblTitle.RightToLeft = RightToLeft.No;
            lblTitle.Size = new Size(376, 17);
            lblTitle.TabIndex = 6;
            lblTitle.TextAlign = ContentAlignment.TopCenter;
            lblTitle.UseMnemonic = false;
            //
            // txtHint
            //
            txtHint.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtHint.BackColor = SystemColors.Highlight;
            txtHint.BorderStyle = BorderStyle.None;
            txtHint.Font = new Font("Arial", 8.25f);
            txtHint.ForeColor = SystemColors.HighlightText;
            txtHint.Location = new Point(16, 48);
            txtHint.Multiline = true;
            txtHint.Name = "txtHint";
            txtHint.ReadOnly = true;
            txtHint.ScrollBars = ScrollBars.Vertical;
            txtHint.Size = new Size(376, 144);
            txtHint.TabIndex = 7;
            //
            // wHint
            //
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Highlight;
            ClientSize = new Size(409, 296);
            this.Controls.Add(txtHint);
            this.Controls.Add(pnlOptions);
            this.Controls.Add(lblTitle);
            this.Cursor = Cursors.Default;
            this.ForeColor = SystemColors.HighlightText;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            KeyPreview = true;
            this.Location = new Point(3, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "wHint";
            this.RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "#";
            TopMost = true;
            Activated += new EventHandler(Form_Activated);
            FormClosing += new FormClosingEventHandler(Form_FormClosing);
            Shown += new EventHandler(Form_Shown);
            this.KeyPress += new KeyPressEventHandler(Form_KeyPress);
            pnlOptions.ResumeLayout(false);
            pnlOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
