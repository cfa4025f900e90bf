using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Vok.GUI.Win.Export.Printing {
    partial class wPrinter {
        #region "Windows Form-Designer generierter Code "
        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components is object) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Für den Windows Form-Designer erforderlich
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ToolTip1;

        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdTestPage;
        private System.Windows.Forms.TextBox txtMarginB;
        private System.Windows.Forms.TextBox txtMarginR;
        private System.Windows.Forms.Label lblMarginB;
        private System.Windows.Forms.Label lblMarginR;
        private System.Windows.Forms.Label lblMarginTUnit;
        private System.Windows.Forms.Label lblMarginLUnit;
        private System.Windows.Forms.TextBox txtMarginT;
        private System.Windows.Forms.TextBox txtMarginL;
        private System.Windows.Forms.Button cmdPrintDlg;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.CheckBox chkPrintInColor;
        private System.Windows.Forms.PictureBox picHint;
        private System.Windows.Forms.Label lblMarginT;
        private System.Windows.Forms.Label lblMarginL;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.Label lblMarginRUnit;
        private System.Windows.Forms.Label lblMarginBUnit;
        private System.Drawing.Printing.PrintDocument pdocTest;
        //NOTE: Das Prozedurformat hier mit dem Code-Editor ändern.
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            cmdTestPage = new System.Windows.Forms.Button();
            cmdCancel = new System.Windows.Forms.Button();
            cmdPrintDlg = new System.Windows.Forms.Button();
            cmdOK = new System.Windows.Forms.Button();
            txtMarginB = new System.Windows.Forms.TextBox();
            txtMarginT = new System.Windows.Forms.TextBox();
            txtMarginR = new System.Windows.Forms.TextBox();
            txtMarginL = new System.Windows.Forms.TextBox();
            chkPrintInColor = new System.Windows.Forms.CheckBox();
            picHint = new System.Windows.Forms.PictureBox();
            lblMarginB = new System.Windows.Forms.Label();
            lblMarginT = new System.Windows.Forms.Label();
            lblMarginR = new System.Windows.Forms.Label();
            lblMarginL = new System.Windows.Forms.Label();
            lblMargin = new System.Windows.Forms.Label();
            lblMarginLUnit = new System.Windows.Forms.Label();
            lblMarginRUnit = new System.Windows.Forms.Label();
            lblMarginBUnit = new System.Windows.Forms.Label();
            lblMarginTUnit = new System.Windows.Forms.Label();
            pdocTest = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)picHint).BeginInit();
            SuspendLayout();
            // 
            // cmdTestPage
            // 
            cmdTestPage.BackColor = System.Drawing.SystemColors.Highlight;
            cmdTestPage.Cursor = System.Windows.Forms.Cursors.Default;
            cmdTestPage.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            cmdTestPage.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdTestPage.Location = new System.Drawing.Point(256, 48);
            cmdTestPage.Name = "cmdTestPage";
            cmdTestPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdTestPage.Size = new System.Drawing.Size(111, 47);
            cmdTestPage.TabIndex = 9;
            cmdTestPage.Text = "&Testseite drucken§03003§";
            ToolTip1.SetToolTip(cmdTestPage, "An der Testseite können Sie die Größe des nicht bedruckbaren Bereiches abmessen§03004§");
            cmdTestPage.UseVisualStyleBackColor = false;
            cmdTestPage.Click += cmdTestPage_Click;
            // 
            // cmdCancel
            // 
            cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdCancel.Location = new System.Drawing.Point(256, 112);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdCancel.Size = new System.Drawing.Size(111, 25);
            cmdCancel.TabIndex = 12;
            cmdCancel.Text = "&Abbrechen§03005§";
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += cmdCancel_Click;
            // 
            // cmdPrintDlg
            // 
            cmdPrintDlg.BackColor = System.Drawing.SystemColors.Highlight;
            cmdPrintDlg.Cursor = System.Windows.Forms.Cursors.Default;
            cmdPrintDlg.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            cmdPrintDlg.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdPrintDlg.Location = new System.Drawing.Point(24, 144);
            cmdPrintDlg.Name = "cmdPrintDlg";
            cmdPrintDlg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdPrintDlg.Size = new System.Drawing.Size(176, 25);
            cmdPrintDlg.TabIndex = 11;
            cmdPrintDlg.Text = "&Druckermenü anzeigen§03006§";
            cmdPrintDlg.UseVisualStyleBackColor = false;
            cmdPrintDlg.Click += cmdPrintDlg_Click;
            // 
            // cmdOK
            // 
            cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
            cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdOK.Location = new System.Drawing.Point(256, 144);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdOK.Size = new System.Drawing.Size(111, 25);
            cmdOK.TabIndex = 13;
            cmdOK.Text = "&OK§03007§";
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += cmdOK_Click;
            // 
            // txtMarginB
            // 
            txtMarginB.AcceptsReturn = true;
            txtMarginB.BackColor = System.Drawing.SystemColors.Window;
            txtMarginB.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtMarginB.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            txtMarginB.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMarginB.Location = new System.Drawing.Point(168, 72);
            txtMarginB.MaxLength = 0;
            txtMarginB.Name = "txtMarginB";
            txtMarginB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtMarginB.Size = new System.Drawing.Size(32, 20);
            txtMarginB.TabIndex = 8;
            // 
            // txtMarginT
            // 
            txtMarginT.AcceptsReturn = true;
            txtMarginT.BackColor = System.Drawing.SystemColors.Window;
            txtMarginT.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtMarginT.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            txtMarginT.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMarginT.Location = new System.Drawing.Point(56, 73);
            txtMarginT.MaxLength = 0;
            txtMarginT.Name = "txtMarginT";
            txtMarginT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtMarginT.Size = new System.Drawing.Size(32, 20);
            txtMarginT.TabIndex = 6;
            // 
            // txtMarginR
            // 
            txtMarginR.AcceptsReturn = true;
            txtMarginR.BackColor = System.Drawing.SystemColors.Window;
            txtMarginR.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtMarginR.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            txtMarginR.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMarginR.Location = new System.Drawing.Point(168, 48);
            txtMarginR.MaxLength = 0;
            txtMarginR.Name = "txtMarginR";
            txtMarginR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtMarginR.Size = new System.Drawing.Size(32, 20);
            txtMarginR.TabIndex = 4;
            // 
            // txtMarginL
            // 
            txtMarginL.AcceptsReturn = true;
            txtMarginL.BackColor = System.Drawing.SystemColors.Window;
            txtMarginL.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtMarginL.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            txtMarginL.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMarginL.Location = new System.Drawing.Point(56, 49);
            txtMarginL.MaxLength = 0;
            txtMarginL.Name = "txtMarginL";
            txtMarginL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtMarginL.Size = new System.Drawing.Size(32, 20);
            txtMarginL.TabIndex = 2;
            // 
            // chkPrintInColor
            // 
            chkPrintInColor.AutoSize = true;
            chkPrintInColor.BackColor = System.Drawing.SystemColors.Highlight;
            chkPrintInColor.Cursor = System.Windows.Forms.Cursors.Default;
            chkPrintInColor.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            chkPrintInColor.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkPrintInColor.Location = new System.Drawing.Point(24, 112);
            chkPrintInColor.Name = "chkPrintInColor";
            chkPrintInColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkPrintInColor.Size = new System.Drawing.Size(194, 18);
            chkPrintInColor.TabIndex = 10;
            chkPrintInColor.Text = "V+einträge farbig dru&cken§03008§";
            chkPrintInColor.UseVisualStyleBackColor = false;
            // 
            // picHint
            // 
            picHint.Cursor = System.Windows.Forms.Cursors.Default;
            picHint.Location = new System.Drawing.Point(351, 1);
            picHint.Name = "picHint";
            picHint.Size = new System.Drawing.Size(16, 16);
            picHint.TabIndex = 14;
            picHint.TabStop = false;
            // 
            // lblMarginB
            // 
            lblMarginB.AutoSize = true;
            lblMarginB.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginB.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginB.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblMarginB.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginB.Location = new System.Drawing.Point(128, 76);
            lblMarginB.Name = "lblMarginB";
            lblMarginB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginB.Size = new System.Drawing.Size(231, 14);
            lblMarginB.TabIndex = 7;
            lblMarginB.Text = "{{Nicht bedruckbarer Bereich:}} &Unten§03009§";
            // 
            // lblMarginT
            // 
            lblMarginT.AutoSize = true;
            lblMarginT.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginT.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginT.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblMarginT.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginT.Location = new System.Drawing.Point(24, 76);
            lblMarginT.Name = "lblMarginT";
            lblMarginT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginT.Size = new System.Drawing.Size(229, 14);
            lblMarginT.TabIndex = 5;
            lblMarginT.Text = "{{Nicht bedruckbarer Bereich:}} O&ben§03010§";
            // 
            // lblMarginR
            // 
            lblMarginR.AutoSize = true;
            lblMarginR.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginR.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginR.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblMarginR.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginR.Location = new System.Drawing.Point(128, 52);
            lblMarginR.Name = "lblMarginR";
            lblMarginR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginR.Size = new System.Drawing.Size(236, 14);
            lblMarginR.TabIndex = 3;
            lblMarginR.Text = "{{Nicht bedruckbarer Bereich:}} &Rechts§03011§";
            // 
            // lblMarginL
            // 
            lblMarginL.AutoSize = true;
            lblMarginL.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginL.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginL.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblMarginL.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginL.Location = new System.Drawing.Point(24, 52);
            lblMarginL.Name = "lblMarginL";
            lblMarginL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginL.Size = new System.Drawing.Size(228, 14);
            lblMarginL.TabIndex = 1;
            lblMarginL.Text = "{{Nicht bedruckbarer Bereich:}} &Links§03012§";
            // 
            // lblMargin
            // 
            lblMargin.AutoSize = true;
            lblMargin.BackColor = System.Drawing.SystemColors.Highlight;
            lblMargin.Cursor = System.Windows.Forms.Cursors.Default;
            lblMargin.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblMargin.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMargin.Location = new System.Drawing.Point(24, 24);
            lblMargin.Name = "lblMargin";
            lblMargin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMargin.Size = new System.Drawing.Size(235, 16);
            lblMargin.TabIndex = 0;
            lblMargin.Text = "Nicht bedruckbarer Bereich:§03013§";
            // 
            // lblMarginLUnit
            // 
            lblMarginLUnit.AutoSize = true;
            lblMarginLUnit.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginLUnit.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginLUnit.Font = new System.Drawing.Font("Arial", 8.25f);
            lblMarginLUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginLUnit.Location = new System.Drawing.Point(90, 52);
            lblMarginLUnit.Name = "lblMarginLUnit";
            lblMarginLUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginLUnit.Size = new System.Drawing.Size(63, 14);
            lblMarginLUnit.TabIndex = 74;
            lblMarginLUnit.Text = "cm§03014§";
            lblMarginLUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMarginRUnit
            // 
            lblMarginRUnit.AutoSize = true;
            lblMarginRUnit.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginRUnit.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginRUnit.Font = new System.Drawing.Font("Arial", 8.25f);
            lblMarginRUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginRUnit.Location = new System.Drawing.Point(202, 52);
            lblMarginRUnit.Name = "lblMarginRUnit";
            lblMarginRUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginRUnit.Size = new System.Drawing.Size(63, 14);
            lblMarginRUnit.TabIndex = 75;
            lblMarginRUnit.Text = "cm§03015§";
            lblMarginRUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMarginBUnit
            // 
            lblMarginBUnit.AutoSize = true;
            lblMarginBUnit.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginBUnit.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginBUnit.Font = new System.Drawing.Font("Arial", 8.25f);
            lblMarginBUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginBUnit.Location = new System.Drawing.Point(202, 76);
            lblMarginBUnit.Name = "lblMarginBUnit";
            lblMarginBUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginBUnit.Size = new System.Drawing.Size(63, 14);
            lblMarginBUnit.TabIndex = 76;
            lblMarginBUnit.Text = "cm§03016§";
            lblMarginBUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMarginTUnit
            // 
            lblMarginTUnit.AutoSize = true;
            lblMarginTUnit.BackColor = System.Drawing.SystemColors.Highlight;
            lblMarginTUnit.Cursor = System.Windows.Forms.Cursors.Default;
            lblMarginTUnit.Font = new System.Drawing.Font("Arial", 8.25f);
            lblMarginTUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblMarginTUnit.Location = new System.Drawing.Point(90, 76);
            lblMarginTUnit.Name = "lblMarginTUnit";
            lblMarginTUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMarginTUnit.Size = new System.Drawing.Size(63, 14);
            lblMarginTUnit.TabIndex = 77;
            lblMarginTUnit.Text = "cm§03017§";
            lblMarginTUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pdocTest
            // 
            pdocTest.PrintPage += pdocTest_PrintPage;
            pdocTest.QueryPageSettings += pdocTest_QueryPageSettings;
            // 
            // wPrinter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.Highlight;
            ClientSize = new System.Drawing.Size(379, 196);
            Controls.Add(cmdCancel);
            Controls.Add(cmdTestPage);
            Controls.Add(lblMarginBUnit);
            Controls.Add(lblMarginRUnit);
            Controls.Add(txtMarginB);
            Controls.Add(txtMarginR);
            Controls.Add(lblMarginB);
            Controls.Add(lblMarginR);
            Controls.Add(lblMarginTUnit);
            Controls.Add(lblMarginLUnit);
            Controls.Add(txtMarginT);
            Controls.Add(txtMarginL);
            Controls.Add(cmdPrintDlg);
            Controls.Add(cmdOK);
            Controls.Add(chkPrintInColor);
            Controls.Add(picHint);
            Controls.Add(lblMarginT);
            Controls.Add(lblMarginL);
            Controls.Add(lblMargin);
            Cursor = System.Windows.Forms.Cursors.Default;
            ForeColor = System.Drawing.SystemColors.HighlightText;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            KeyPreview = true;
            Location = new System.Drawing.Point(3, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "wPrinter";
            RightToLeft = System.Windows.Forms.RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            HelpButtonClicked += Form_HelpButtonClicked;
            Activated += Form_Activated;
            Shown += Form_Shown;
            KeyPress += Form_KeyPress;
            ((System.ComponentModel.ISupportInitialize)picHint).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
