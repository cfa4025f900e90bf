using System;

namespace Vok.GUI.Win.Export.Voc
{
	partial class wExportSwap : System.Windows.Forms.UserControl, IwExport
	{

		//UserControl overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows UI Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.ComboBox cboF2EntriesWithoutAddInf;
		private System.Windows.Forms.Label lblF2EntriesWithoutAddInf;
		private System.Windows.Forms.ComboBox cboF1EntriesWithoutAddInf;
		private System.Windows.Forms.Label lblF1EntriesWithoutAddInf;
		private System.Windows.Forms.ComboBox cboF2Lang2Dest;
		private System.Windows.Forms.Label lblF2Lang2Dest;
		private System.Windows.Forms.ComboBox cboF1LinesWithoutAddInf;
		private System.Windows.Forms.Label lblF1LinesWithoutAddInf;
		private System.Windows.Forms.TextBox txtF2DestFileName;
		private System.Windows.Forms.TextBox txtF1DestFileName;
		private System.Windows.Forms.Label lblF2DestFileName;
		private System.Windows.Forms.Label lblF1DestFileName;
		private System.Windows.Forms.CheckBox chkOverwrite;
		private System.Windows.Forms.CheckBox chkF2Create;
		private System.Windows.Forms.CheckBox chkF1Create;
		private System.Windows.Forms.TabControl tabFiles;
		private System.Windows.Forms.TabPage tpgVariants;
		private System.Windows.Forms.Label lblF2Lang2Capt;
		private System.Windows.Forms.TextBox txtF2Lang2Capt;
		private System.Windows.Forms.Label lblF2Lang1Capt;
		private System.Windows.Forms.TextBox txtF2Lang1Capt;
		private System.Windows.Forms.Button cmdStandard;
		private System.Windows.Forms.ComboBox cboF1MultipleAddInf;
		private System.Windows.Forms.Label lblF1MultipleAddInf;
		private System.Windows.Forms.ComboBox cboF2MultipleAddInf;
		private System.Windows.Forms.Label lblF2MultipleAddInf;
		private System.Windows.Forms.CheckBox chkPhrTwisted;
		//NOTE: The following procedure is required by the Windows UI Designer
		//It can be modified using the Windows UI Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txtF2DestFileName = new System.Windows.Forms.TextBox();
			this.txtF1DestFileName = new System.Windows.Forms.TextBox();
			this.txtF2Lang1Capt = new System.Windows.Forms.TextBox();
			this.txtF2Lang2Capt = new System.Windows.Forms.TextBox();
			this.cmdStandard = new System.Windows.Forms.Button();
			this.cboF2EntriesWithoutAddInf = new System.Windows.Forms.ComboBox();
			this.lblF2EntriesWithoutAddInf = new System.Windows.Forms.Label();
			this.cboF1EntriesWithoutAddInf = new System.Windows.Forms.ComboBox();
			this.lblF1EntriesWithoutAddInf = new System.Windows.Forms.Label();
			this.cboF2Lang2Dest = new System.Windows.Forms.ComboBox();
			this.lblF2Lang2Dest = new System.Windows.Forms.Label();
			this.cboF1LinesWithoutAddInf = new System.Windows.Forms.ComboBox();
			this.lblF1LinesWithoutAddInf = new System.Windows.Forms.Label();
			this.lblF2DestFileName = new System.Windows.Forms.Label();
			this.lblF1DestFileName = new System.Windows.Forms.Label();
			this.chkOverwrite = new System.Windows.Forms.CheckBox();
			this.chkF2Create = new System.Windows.Forms.CheckBox();
			this.chkF1Create = new System.Windows.Forms.CheckBox();
			this.tabFiles = new System.Windows.Forms.TabControl();
			this.tpgVariants = new System.Windows.Forms.TabPage();
			this.chkPhrTwisted = new System.Windows.Forms.CheckBox();
			this.cboF2MultipleAddInf = new System.Windows.Forms.ComboBox();
			this.lblF2MultipleAddInf = new System.Windows.Forms.Label();
			this.cboF1MultipleAddInf = new System.Windows.Forms.ComboBox();
			this.lblF1MultipleAddInf = new System.Windows.Forms.Label();
			this.lblF2Lang2Capt = new System.Windows.Forms.Label();
			this.lblF2Lang1Capt = new System.Windows.Forms.Label();
			this.tabFiles.SuspendLayout();
			this.tpgVariants.SuspendLayout();
			this.SuspendLayout();
			//
			//txtF2DestFileName
			//
			this.txtF2DestFileName.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtF2DestFileName.Location = new System.Drawing.Point(184, 174);
			this.txtF2DestFileName.Name = "txtF2DestFileName";
			this.txtF2DestFileName.Size = new System.Drawing.Size(192, 20);
			this.txtF2DestFileName.TabIndex = 11;
            this.ToolTip1.SetToolTip(this.txtF2DestFileName, "(* = Dateiname der Quelldatei)§08461§");
			//
			//txtF1DestFileName
			//
			this.txtF1DestFileName.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtF1DestFileName.Location = new System.Drawing.Point(184, 41);
			this.txtF1DestFileName.Name = "txtF1DestFileName";
			this.txtF1DestFileName.Size = new System.Drawing.Size(192, 20);
			this.txtF1DestFileName.TabIndex = 2;
            this.ToolTip1.SetToolTip(this.txtF1DestFileName, "(* = Dateiname der Quelldatei)§08462§");
			//
			//txtF2Lang1Capt
			//
			this.txtF2Lang1Capt.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtF2Lang1Capt.Location = new System.Drawing.Point(184, 270);
			this.txtF2Lang1Capt.Name = "txtF2Lang1Capt";
			this.txtF2Lang1Capt.Size = new System.Drawing.Size(192, 20);
			this.txtF2Lang1Capt.TabIndex = 19;
            this.ToolTip1.SetToolTip(this.txtF2Lang1Capt, "(* = Dateiname der Quelldatei)§08463§");
			//
			//txtF2Lang2Capt
			//
			this.txtF2Lang2Capt.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtF2Lang2Capt.Location = new System.Drawing.Point(184, 294);
			this.txtF2Lang2Capt.Name = "txtF2Lang2Capt";
			this.txtF2Lang2Capt.Size = new System.Drawing.Size(192, 20);
			this.txtF2Lang2Capt.TabIndex = 21;
            this.ToolTip1.SetToolTip(this.txtF2Lang2Capt, "(* = Dateiname der Quelldatei)§08464§");
			//
			//cmdStandard
			//
			this.cmdStandard.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdStandard.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdStandard.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.cmdStandard.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdStandard.Location = new System.Drawing.Point(304, 352);
			this.cmdStandard.Name = "cmdStandard";
			this.cmdStandard.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdStandard.Size = new System.Drawing.Size(153, 25);
			this.cmdStandard.TabIndex = 24;
            this.cmdStandard.Text = "Standardeinstellungen§08465§";
            this.ToolTip1.SetToolTip(this.cmdStandard, "Standardeinstellungen setzen§08466§");
			this.cmdStandard.UseVisualStyleBackColor = false;
			//
			//cboF2EntriesWithoutAddInf
			//
			this.cboF2EntriesWithoutAddInf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboF2EntriesWithoutAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboF2EntriesWithoutAddInf.FormattingEnabled = true;
			this.cboF2EntriesWithoutAddInf.Location = new System.Drawing.Point(184, 221);
			this.cboF2EntriesWithoutAddInf.Name = "cboF2EntriesWithoutAddInf";
			this.cboF2EntriesWithoutAddInf.Size = new System.Drawing.Size(192, 22);
			this.cboF2EntriesWithoutAddInf.TabIndex = 15;
			//
			//lblF2EntriesWithoutAddInf
			//
			this.lblF2EntriesWithoutAddInf.AutoSize = true;
			this.lblF2EntriesWithoutAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF2EntriesWithoutAddInf.Location = new System.Drawing.Point(32, 224);
			this.lblF2EntriesWithoutAddInf.Name = "lblF2EntriesWithoutAddInf";
			this.lblF2EntriesWithoutAddInf.Size = new System.Drawing.Size(163, 14);
			this.lblF2EntriesWithoutAddInf.TabIndex = 14;
            this.lblF2EntriesWithoutAddInf.Text = "Einträge ohne Lernhilfe:§08467§";
			//
			//cboF1EntriesWithoutAddInf
			//
			this.cboF1EntriesWithoutAddInf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboF1EntriesWithoutAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboF1EntriesWithoutAddInf.FormattingEnabled = true;
			this.cboF1EntriesWithoutAddInf.Location = new System.Drawing.Point(184, 88);
			this.cboF1EntriesWithoutAddInf.Name = "cboF1EntriesWithoutAddInf";
			this.cboF1EntriesWithoutAddInf.Size = new System.Drawing.Size(192, 22);
			this.cboF1EntriesWithoutAddInf.TabIndex = 6;
			//
			//lblF1EntriesWithoutAddInf
			//
			this.lblF1EntriesWithoutAddInf.AutoSize = true;
			this.lblF1EntriesWithoutAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF1EntriesWithoutAddInf.Location = new System.Drawing.Point(32, 91);
			this.lblF1EntriesWithoutAddInf.Name = "lblF1EntriesWithoutAddInf";
			this.lblF1EntriesWithoutAddInf.Size = new System.Drawing.Size(163, 14);
			this.lblF1EntriesWithoutAddInf.TabIndex = 5;
            this.lblF1EntriesWithoutAddInf.Text = "Einträge ohne Lernhilfe:§08468§";
			//
			//cboF2Lang2Dest
			//
			this.cboF2Lang2Dest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboF2Lang2Dest.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboF2Lang2Dest.FormattingEnabled = true;
			this.cboF2Lang2Dest.Location = new System.Drawing.Point(184, 197);
			this.cboF2Lang2Dest.Name = "cboF2Lang2Dest";
			this.cboF2Lang2Dest.Size = new System.Drawing.Size(192, 22);
			this.cboF2Lang2Dest.TabIndex = 13;
			//
			//lblF2Lang2Dest
			//
			this.lblF2Lang2Dest.AutoSize = true;
			this.lblF2Lang2Dest.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF2Lang2Dest.Location = new System.Drawing.Point(32, 200);
			this.lblF2Lang2Dest.Name = "lblF2Lang2Dest";
			this.lblF2Lang2Dest.Size = new System.Drawing.Size(102, 14);
			this.lblF2Lang2Dest.TabIndex = 12;
            this.lblF2Lang2Dest.Text = "Sprache 2:§08469§";
			//
			//cboF1LinesWithoutAddInf
			//
			this.cboF1LinesWithoutAddInf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboF1LinesWithoutAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboF1LinesWithoutAddInf.FormattingEnabled = true;
			this.cboF1LinesWithoutAddInf.Location = new System.Drawing.Point(184, 64);
			this.cboF1LinesWithoutAddInf.Name = "cboF1LinesWithoutAddInf";
			this.cboF1LinesWithoutAddInf.Size = new System.Drawing.Size(192, 22);
			this.cboF1LinesWithoutAddInf.TabIndex = 4;
			//
			//lblF1LinesWithoutAddInf
			//
			this.lblF1LinesWithoutAddInf.AutoSize = true;
			this.lblF1LinesWithoutAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF1LinesWithoutAddInf.Location = new System.Drawing.Point(32, 67);
			this.lblF1LinesWithoutAddInf.Name = "lblF1LinesWithoutAddInf";
			this.lblF1LinesWithoutAddInf.Size = new System.Drawing.Size(111, 14);
			this.lblF1LinesWithoutAddInf.TabIndex = 3;
			this.lblF1LinesWithoutAddInf.Text = "Zeilen ohne Lernhilfe:";
			//
			//lblF2DestFileName
			//
			this.lblF2DestFileName.AutoSize = true;
			this.lblF2DestFileName.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF2DestFileName.Location = new System.Drawing.Point(32, 176);
			this.lblF2DestFileName.Name = "lblF2DestFileName";
			this.lblF2DestFileName.Size = new System.Drawing.Size(181, 14);
			this.lblF2DestFileName.TabIndex = 10;
            this.lblF2DestFileName.Text = "Dateiname der neuen Datei:§08470§";
			//
			//lblF1DestFileName
			//
			this.lblF1DestFileName.AutoSize = true;
			this.lblF1DestFileName.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF1DestFileName.Location = new System.Drawing.Point(32, 43);
			this.lblF1DestFileName.Name = "lblF1DestFileName";
			this.lblF1DestFileName.Size = new System.Drawing.Size(181, 14);
			this.lblF1DestFileName.TabIndex = 1;
            this.lblF1DestFileName.Text = "Dateiname der neuen Datei:§08471§";
			//
			//chkOverwrite
			//
			this.chkOverwrite.AutoSize = true;
			this.chkOverwrite.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkOverwrite.Location = new System.Drawing.Point(16, 348);
			this.chkOverwrite.Name = "chkOverwrite";
			this.chkOverwrite.Size = new System.Drawing.Size(258, 18);
			this.chkOverwrite.TabIndex = 23;
            this.chkOverwrite.Text = "Dateien ohne Nachfrage überschreiben§08472§";
			this.chkOverwrite.UseVisualStyleBackColor = true;
			//
			//chkF2Create
			//
			this.chkF2Create.AutoSize = true;
			this.chkF2Create.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.chkF2Create.Location = new System.Drawing.Point(16, 152);
			this.chkF2Create.Name = "chkF2Create";
			this.chkF2Create.Size = new System.Drawing.Size(176, 18);
			this.chkF2Create.TabIndex = 9;
            this.chkF2Create.Text = "Variante B erstellen§08473§";
			this.chkF2Create.UseVisualStyleBackColor = true;
			//
			//chkF1Create
			//
			this.chkF1Create.AutoSize = true;
			this.chkF1Create.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.chkF1Create.Location = new System.Drawing.Point(16, 19);
			this.chkF1Create.Name = "chkF1Create";
			this.chkF1Create.Size = new System.Drawing.Size(177, 18);
			this.chkF1Create.TabIndex = 0;
            this.chkF1Create.Text = "Variante A erstellen§08474§";
			this.chkF1Create.UseVisualStyleBackColor = true;
			//
			//tabFiles
			//
			this.tabFiles.Controls.Add(this.tpgVariants);
			this.tabFiles.Font = new System.Drawing.Font("Arial", 8.25f);
			this.tabFiles.Location = new System.Drawing.Point(12, 12);
			this.tabFiles.Name = "tabFiles";
			this.tabFiles.SelectedIndex = 0;
			this.tabFiles.Size = new System.Drawing.Size(480, 416);
			this.tabFiles.TabIndex = 0;
			//
			//tpgVariants
			//
			this.tpgVariants.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgVariants.Controls.Add(this.cboF2MultipleAddInf);
			this.tpgVariants.Controls.Add(this.cboF1MultipleAddInf);
			this.tpgVariants.Controls.Add(this.txtF2Lang2Capt);
			this.tpgVariants.Controls.Add(this.txtF2Lang1Capt);
			this.tpgVariants.Controls.Add(this.cboF2EntriesWithoutAddInf);
			this.tpgVariants.Controls.Add(this.cboF1EntriesWithoutAddInf);
			this.tpgVariants.Controls.Add(this.cboF2Lang2Dest);
			this.tpgVariants.Controls.Add(this.txtF1DestFileName);
			this.tpgVariants.Controls.Add(this.cboF1LinesWithoutAddInf);
			this.tpgVariants.Controls.Add(this.txtF2DestFileName);
			this.tpgVariants.Controls.Add(this.chkPhrTwisted);
			this.tpgVariants.Controls.Add(this.lblF2MultipleAddInf);
			this.tpgVariants.Controls.Add(this.lblF1MultipleAddInf);
			this.tpgVariants.Controls.Add(this.cmdStandard);
			this.tpgVariants.Controls.Add(this.lblF2Lang2Capt);
			this.tpgVariants.Controls.Add(this.lblF2Lang1Capt);
			this.tpgVariants.Controls.Add(this.chkF1Create);
			this.tpgVariants.Controls.Add(this.chkF2Create);
			this.tpgVariants.Controls.Add(this.lblF2EntriesWithoutAddInf);
			this.tpgVariants.Controls.Add(this.chkOverwrite);
			this.tpgVariants.Controls.Add(this.lblF1EntriesWithoutAddInf);
			this.tpgVariants.Controls.Add(this.lblF1DestFileName);
			this.tpgVariants.Controls.Add(this.lblF2DestFileName);
			this.tpgVariants.Controls.Add(this.lblF2Lang2Dest);
			this.tpgVariants.Controls.Add(this.lblF1LinesWithoutAddInf);
			this.tpgVariants.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgVariants.Location = new System.Drawing.Point(4, 23);
			this.tpgVariants.Name = "tpgVariants";
			this.tpgVariants.Padding = new System.Windows.Forms.Padding(3);
			this.tpgVariants.Size = new System.Drawing.Size(472, 389);
			this.tpgVariants.TabIndex = 0;
			this.tpgVariants.Text = "Varianten§08475§";
			//
			//chkPhrTwisted
			//
			this.chkPhrTwisted.AutoSize = true;
			this.chkPhrTwisted.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkPhrTwisted.Location = new System.Drawing.Point(16, 328);
			this.chkPhrTwisted.Name = "chkPhrTwisted";
			this.chkPhrTwisted.Size = new System.Drawing.Size(443, 18);
			this.chkPhrTwisted.TabIndex = 22;
            this.chkPhrTwisted.Text = "Sätze und Satz-Lernhilfen nicht (Var. A) bzw. zusätzlich (Var. B) vertauschen§08480§";
			this.chkPhrTwisted.UseVisualStyleBackColor = true;
			//
			//cboF2MultipleAddInf
			//
			this.cboF2MultipleAddInf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboF2MultipleAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboF2MultipleAddInf.FormattingEnabled = true;
			this.cboF2MultipleAddInf.Location = new System.Drawing.Point(184, 245);
			this.cboF2MultipleAddInf.Name = "cboF2MultipleAddInf";
			this.cboF2MultipleAddInf.Size = new System.Drawing.Size(192, 22);
			this.cboF2MultipleAddInf.TabIndex = 17;
			//
			//lblF2MultipleAddInf
			//
			this.lblF2MultipleAddInf.AutoSize = true;
			this.lblF2MultipleAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF2MultipleAddInf.Location = new System.Drawing.Point(32, 248);
			this.lblF2MultipleAddInf.Name = "lblF2MultipleAddInf";
			this.lblF2MultipleAddInf.Size = new System.Drawing.Size(159, 14);
			this.lblF2MultipleAddInf.TabIndex = 16;
            this.lblF2MultipleAddInf.Text = "Zusätzliche Lernhilfen:§08476§";
			//
			//cboF1MultipleAddInf
			//
			this.cboF1MultipleAddInf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboF1MultipleAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboF1MultipleAddInf.FormattingEnabled = true;
			this.cboF1MultipleAddInf.Location = new System.Drawing.Point(184, 112);
			this.cboF1MultipleAddInf.Name = "cboF1MultipleAddInf";
			this.cboF1MultipleAddInf.Size = new System.Drawing.Size(192, 22);
			this.cboF1MultipleAddInf.TabIndex = 8;
			//
			//lblF1MultipleAddInf
			//
			this.lblF1MultipleAddInf.AutoSize = true;
			this.lblF1MultipleAddInf.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF1MultipleAddInf.Location = new System.Drawing.Point(32, 115);
			this.lblF1MultipleAddInf.Name = "lblF1MultipleAddInf";
			this.lblF1MultipleAddInf.Size = new System.Drawing.Size(159, 14);
			this.lblF1MultipleAddInf.TabIndex = 7;
            this.lblF1MultipleAddInf.Text = "Zusätzliche Lernhilfen:§08477§";
			//
			//lblF2Lang2Capt
			//
			this.lblF2Lang2Capt.AutoSize = true;
			this.lblF2Lang2Capt.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF2Lang2Capt.Location = new System.Drawing.Point(32, 296);
			this.lblF2Lang2Capt.Name = "lblF2Lang2Capt";
			this.lblF2Lang2Capt.Size = new System.Drawing.Size(181, 14);
			this.lblF2Lang2Capt.TabIndex = 20;
            this.lblF2Lang2Capt.Text = "Neuer Name für Sprache 2:§08478§";
			//
			//lblF2Lang1Capt
			//
			this.lblF2Lang1Capt.AutoSize = true;
			this.lblF2Lang1Capt.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblF2Lang1Capt.Location = new System.Drawing.Point(32, 272);
			this.lblF2Lang1Capt.Name = "lblF2Lang1Capt";
			this.lblF2Lang1Capt.Size = new System.Drawing.Size(181, 14);
			this.lblF2Lang1Capt.TabIndex = 18;
            this.lblF2Lang1Capt.Text = "Neuer Name für Sprache 1:§08479§";
			//
			//wExportSwap
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tabFiles);
            this.Name = "wExportSwap";
            this.Size = new System.Drawing.Size(506, 439);
			this.tabFiles.ResumeLayout(false);
			this.tpgVariants.ResumeLayout(false);
			this.tpgVariants.PerformLayout();
			this.ResumeLayout(false);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
			this.Load += new System.EventHandler(this.Form_Load);
			this.cmdStandard.Click += new System.EventHandler(this.cmdStandard_Click);

		}
	}
}
