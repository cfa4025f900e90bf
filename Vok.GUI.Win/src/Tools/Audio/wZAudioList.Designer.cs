using System;
namespace Vok.GUI.Win.Tools.Audio
{
	internal class wZAudioList : global::System.Windows.Forms.Form
	{
		private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.ZAudioList;
		private global::System.ComponentModel.IContainer components;

		public wZAudioList()
		{
			InitializeComponent();
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOK = new System.Windows.Forms.Button();
            this.lblSource = new System.Windows.Forms.Label();
            this.lblDest = new System.Windows.Forms.Label();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.txtDest = new System.Windows.Forms.TextBox();
            this.cmdBrowseSource = new System.Windows.Forms.Button();
            this.cmdBrowseDest = new System.Windows.Forms.Button();
            this.lblColumn = new System.Windows.Forms.Label();
            this.lblLang = new System.Windows.Forms.Label();
            this.lblDestDiry = new System.Windows.Forms.Label();
            this.txtDestDiry_0 = new System.Windows.Forms.TextBox();
            this.txtColumn_0 = new System.Windows.Forms.TextBox();
            this.cboLang_0 = new System.Windows.Forms.ComboBox();
            this.cmdBrowseDestDiry_0 = new System.Windows.Forms.Button();
            this.cmdBrowseDestDiry_1 = new System.Windows.Forms.Button();
            this.cboLang_1 = new System.Windows.Forms.ComboBox();
            this.txtColumn_1 = new System.Windows.Forms.TextBox();
            this.txtDestDiry_1 = new System.Windows.Forms.TextBox();
            this.cmdBrowseDestDiry_2 = new System.Windows.Forms.Button();
            this.cboLang_2 = new System.Windows.Forms.ComboBox();
            this.txtColumn_2 = new System.Windows.Forms.TextBox();
            this.txtDestDiry_2 = new System.Windows.Forms.TextBox();
            this.cmdBrowseDestDiry_3 = new System.Windows.Forms.Button();
            this.cboLang_3 = new System.Windows.Forms.ComboBox();
            this.txtColumn_3 = new System.Windows.Forms.TextBox();
            this.txtDestDiry_3 = new System.Windows.Forms.TextBox();
            this.cmdStart = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.picProgress = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOK.Location = new System.Drawing.Point(512, 307);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(112, 25);
            this.cmdOK.TabIndex = 27;
            this.cmdOK.Text = "Schließen§04078§";
            this.cmdOK.UseVisualStyleBackColor = false;
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblSource.Location = new System.Drawing.Point(16, 16);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(99, 14);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Quelldatei:§04079§";
            // 
            // lblDest
            // 
            this.lblDest.AutoSize = true;
            this.lblDest.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDest.Location = new System.Drawing.Point(16, 48);
            this.lblDest.Name = "lblDest";
            this.lblDest.Size = new System.Drawing.Size(92, 14);
            this.lblDest.TabIndex = 3;
            this.lblDest.Text = "Zieldatei:§04080§";
            // 
            // txtSource
            // 
            this.txtSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSource.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtSource.Location = new System.Drawing.Point(88, 16);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(496, 20);
            this.txtSource.TabIndex = 1;
            // 
            // txtDest
            // 
            this.txtDest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDest.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtDest.Location = new System.Drawing.Point(88, 48);
            this.txtDest.Name = "txtDest";
            this.txtDest.Size = new System.Drawing.Size(496, 20);
            this.txtDest.TabIndex = 4;
            // 
            // cmdBrowseSource
            // 
            this.cmdBrowseSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowseSource.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBrowseSource.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowseSource.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdBrowseSource.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdBrowseSource.Location = new System.Drawing.Point(592, 13);
            this.cmdBrowseSource.Name = "cmdBrowseSource";
            this.cmdBrowseSource.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowseSource.Size = new System.Drawing.Size(32, 25);
            this.cmdBrowseSource.TabIndex = 2;
            this.cmdBrowseSource.Text = "...";
            this.cmdBrowseSource.UseVisualStyleBackColor = false;
            // 
            // cmdBrowseDest
            // 
            this.cmdBrowseDest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowseDest.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBrowseDest.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowseDest.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdBrowseDest.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdBrowseDest.Location = new System.Drawing.Point(592, 45);
            this.cmdBrowseDest.Name = "cmdBrowseDest";
            this.cmdBrowseDest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowseDest.Size = new System.Drawing.Size(32, 25);
            this.cmdBrowseDest.TabIndex = 5;
            this.cmdBrowseDest.Text = "...";
            this.cmdBrowseDest.UseVisualStyleBackColor = false;
            // 
            // lblColumn
            // 
            this.lblColumn.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblColumn.Location = new System.Drawing.Point(0, 104);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(72, 14);
            this.lblColumn.TabIndex = 6;
            this.lblColumn.Text = "Spaltennr.§04081§";
            this.lblColumn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLang
            // 
            this.lblLang.AutoSize = true;
            this.lblLang.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblLang.Location = new System.Drawing.Point(80, 104);
            this.lblLang.Name = "lblLang";
            this.lblLang.Size = new System.Drawing.Size(90, 14);
            this.lblLang.TabIndex = 7;
            this.lblLang.Text = "Sprache§04082§";
            // 
            // lblDestDiry
            // 
            this.lblDestDiry.AutoSize = true;
            this.lblDestDiry.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDestDiry.Location = new System.Drawing.Point(208, 104);
            this.lblDestDiry.Name = "lblDestDiry";
            this.lblDestDiry.Size = new System.Drawing.Size(186, 14);
            this.lblDestDiry.TabIndex = 8;
            this.lblDestDiry.Text = "Zielordner für Audio-Dateien§04083§";
            // 
            // txtDestDiry_0
            // 
            this.txtDestDiry_0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestDiry_0.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtDestDiry_0.Location = new System.Drawing.Point(208, 128);
            this.txtDestDiry_0.Name = "txtDestDiry_0";
            this.txtDestDiry_0.Size = new System.Drawing.Size(376, 20);
            this.txtDestDiry_0.TabIndex = 11;
            // 
            // txtColumn_0
            // 
            this.txtColumn_0.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtColumn_0.Location = new System.Drawing.Point(32, 128);
            this.txtColumn_0.Name = "txtColumn_0";
            this.txtColumn_0.Size = new System.Drawing.Size(40, 20);
            this.txtColumn_0.TabIndex = 9;
            this.txtColumn_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboLang_0
            // 
            this.cboLang_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLang_0.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboLang_0.FormattingEnabled = true;
            this.cboLang_0.Location = new System.Drawing.Point(80, 128);
            this.cboLang_0.Name = "cboLang_0";
            this.cboLang_0.Size = new System.Drawing.Size(121, 22);
            this.cboLang_0.TabIndex = 10;
            // 
            // cmdBrowseDestDiry_0
            // 
            this.cmdBrowseDestDiry_0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowseDestDiry_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBrowseDestDiry_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowseDestDiry_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdBrowseDestDiry_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdBrowseDestDiry_0.Location = new System.Drawing.Point(592, 125);
            this.cmdBrowseDestDiry_0.Name = "cmdBrowseDestDiry_0";
            this.cmdBrowseDestDiry_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowseDestDiry_0.Size = new System.Drawing.Size(32, 25);
            this.cmdBrowseDestDiry_0.TabIndex = 12;
            this.cmdBrowseDestDiry_0.Text = "...";
            this.cmdBrowseDestDiry_0.UseVisualStyleBackColor = false;
            // 
            // cmdBrowseDestDiry_1
            // 
            this.cmdBrowseDestDiry_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowseDestDiry_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBrowseDestDiry_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowseDestDiry_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdBrowseDestDiry_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdBrowseDestDiry_1.Location = new System.Drawing.Point(592, 157);
            this.cmdBrowseDestDiry_1.Name = "cmdBrowseDestDiry_1";
            this.cmdBrowseDestDiry_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowseDestDiry_1.Size = new System.Drawing.Size(32, 25);
            this.cmdBrowseDestDiry_1.TabIndex = 16;
            this.cmdBrowseDestDiry_1.Text = "...";
            this.cmdBrowseDestDiry_1.UseVisualStyleBackColor = false;
            // 
            // cboLang_1
            // 
            this.cboLang_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLang_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboLang_1.FormattingEnabled = true;
            this.cboLang_1.Location = new System.Drawing.Point(80, 160);
            this.cboLang_1.Name = "cboLang_1";
            this.cboLang_1.Size = new System.Drawing.Size(121, 22);
            this.cboLang_1.TabIndex = 14;
            // 
            // txtColumn_1
            // 
            this.txtColumn_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtColumn_1.Location = new System.Drawing.Point(32, 160);
            this.txtColumn_1.Name = "txtColumn_1";
            this.txtColumn_1.Size = new System.Drawing.Size(40, 20);
            this.txtColumn_1.TabIndex = 13;
            this.txtColumn_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDestDiry_1
            // 
            this.txtDestDiry_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestDiry_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtDestDiry_1.Location = new System.Drawing.Point(208, 160);
            this.txtDestDiry_1.Name = "txtDestDiry_1";
            this.txtDestDiry_1.Size = new System.Drawing.Size(376, 20);
            this.txtDestDiry_1.TabIndex = 15;
            // 
            // cmdBrowseDestDiry_2
            // 
            this.cmdBrowseDestDiry_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowseDestDiry_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBrowseDestDiry_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowseDestDiry_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdBrowseDestDiry_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdBrowseDestDiry_2.Location = new System.Drawing.Point(592, 189);
            this.cmdBrowseDestDiry_2.Name = "cmdBrowseDestDiry_2";
            this.cmdBrowseDestDiry_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowseDestDiry_2.Size = new System.Drawing.Size(32, 25);
            this.cmdBrowseDestDiry_2.TabIndex = 20;
            this.cmdBrowseDestDiry_2.Text = "...";
            this.cmdBrowseDestDiry_2.UseVisualStyleBackColor = false;
            // 
            // cboLang_2
            // 
            this.cboLang_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLang_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboLang_2.FormattingEnabled = true;
            this.cboLang_2.Location = new System.Drawing.Point(80, 192);
            this.cboLang_2.Name = "cboLang_2";
            this.cboLang_2.Size = new System.Drawing.Size(121, 22);
            this.cboLang_2.TabIndex = 18;
            // 
            // txtColumn_2
            // 
            this.txtColumn_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtColumn_2.Location = new System.Drawing.Point(32, 192);
            this.txtColumn_2.Name = "txtColumn_2";
            this.txtColumn_2.Size = new System.Drawing.Size(40, 20);
            this.txtColumn_2.TabIndex = 17;
            this.txtColumn_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDestDiry_2
            // 
            this.txtDestDiry_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestDiry_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtDestDiry_2.Location = new System.Drawing.Point(208, 192);
            this.txtDestDiry_2.Name = "txtDestDiry_2";
            this.txtDestDiry_2.Size = new System.Drawing.Size(376, 20);
            this.txtDestDiry_2.TabIndex = 19;
            // 
            // cmdBrowseDestDiry_3
            // 
            this.cmdBrowseDestDiry_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowseDestDiry_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBrowseDestDiry_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowseDestDiry_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdBrowseDestDiry_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdBrowseDestDiry_3.Location = new System.Drawing.Point(592, 221);
            this.cmdBrowseDestDiry_3.Name = "cmdBrowseDestDiry_3";
            this.cmdBrowseDestDiry_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowseDestDiry_3.Size = new System.Drawing.Size(32, 25);
            this.cmdBrowseDestDiry_3.TabIndex = 24;
            this.cmdBrowseDestDiry_3.Text = "...";
            this.cmdBrowseDestDiry_3.UseVisualStyleBackColor = false;
            // 
            // cboLang_3
            // 
            this.cboLang_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLang_3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboLang_3.FormattingEnabled = true;
            this.cboLang_3.Location = new System.Drawing.Point(80, 224);
            this.cboLang_3.Name = "cboLang_3";
            this.cboLang_3.Size = new System.Drawing.Size(121, 22);
            this.cboLang_3.TabIndex = 22;
            // 
            // txtColumn_3
            // 
            this.txtColumn_3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtColumn_3.Location = new System.Drawing.Point(32, 224);
            this.txtColumn_3.Name = "txtColumn_3";
            this.txtColumn_3.Size = new System.Drawing.Size(40, 20);
            this.txtColumn_3.TabIndex = 21;
            this.txtColumn_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDestDiry_3
            // 
            this.txtDestDiry_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestDiry_3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtDestDiry_3.Location = new System.Drawing.Point(208, 224);
            this.txtDestDiry_3.Name = "txtDestDiry_3";
            this.txtDestDiry_3.Size = new System.Drawing.Size(376, 20);
            this.txtDestDiry_3.TabIndex = 23;
            // 
            // cmdStart
            // 
            this.cmdStart.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdStart.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdStart.Location = new System.Drawing.Point(512, 264);
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStart.Size = new System.Drawing.Size(112, 25);
            this.cmdStart.TabIndex = 26;
            this.cmdStart.Text = "Start§04084§";
            this.cmdStart.UseVisualStyleBackColor = false;
            // 
            // cmdClear
            // 
            this.cmdClear.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdClear.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdClear.Location = new System.Drawing.Point(16, 264);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClear.Size = new System.Drawing.Size(192, 25);
            this.cmdClear.TabIndex = 25;
            this.cmdClear.Text = "Steuerelemente zurücksetzen§04085§";
            this.cmdClear.UseVisualStyleBackColor = false;
            // 
            // picProgress
            // 
            this.picProgress.BackColor = System.Drawing.SystemColors.Control;
            this.picProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picProgress.Cursor = System.Windows.Forms.Cursors.Default;
            this.picProgress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.picProgress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picProgress.Location = new System.Drawing.Point(16, 312);
            this.picProgress.Name = "picProgress";
            this.picProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picProgress.Size = new System.Drawing.Size(480, 19);
            this.picProgress.TabIndex = 59;
            this.picProgress.TabStop = false;
            this.picProgress.Visible = false;
            // 
            // wZAudioList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(647, 351);
            this.Controls.Add(this.picProgress);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.cmdStart);
            this.Controls.Add(this.cmdBrowseDestDiry_3);
            this.Controls.Add(this.cboLang_3);
            this.Controls.Add(this.txtColumn_3);
            this.Controls.Add(this.txtDestDiry_3);
            this.Controls.Add(this.cmdBrowseDestDiry_2);
            this.Controls.Add(this.cboLang_2);
            this.Controls.Add(this.txtColumn_2);
            this.Controls.Add(this.txtDestDiry_2);
            this.Controls.Add(this.cmdBrowseDestDiry_1);
            this.Controls.Add(this.cboLang_1);
            this.Controls.Add(this.txtColumn_1);
            this.Controls.Add(this.txtDestDiry_1);
            this.Controls.Add(this.cmdBrowseDestDiry_0);
            this.Controls.Add(this.cboLang_0);
            this.Controls.Add(this.txtColumn_0);
            this.Controls.Add(this.txtDestDiry_0);
            this.Controls.Add(this.lblDestDiry);
            this.Controls.Add(this.lblLang);
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.cmdBrowseDest);
            this.Controls.Add(this.cmdBrowseSource);
            this.Controls.Add(this.txtDest);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.lblDest);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.cmdOK);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wZAudioList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Label lblSource;
		private System.Windows.Forms.Label lblDest;
		private System.Windows.Forms.TextBox txtSource;
		private System.Windows.Forms.TextBox txtDest;
		private System.Windows.Forms.Button cmdBrowseSource;
		private System.Windows.Forms.Button cmdBrowseDest;
		private System.Windows.Forms.Label lblColumn;
		private System.Windows.Forms.Label lblLang;
		private System.Windows.Forms.Label lblDestDiry;
		private System.Windows.Forms.TextBox txtDestDiry_0;
		private System.Windows.Forms.TextBox txtColumn_0;
		private System.Windows.Forms.ComboBox cboLang_0;
		private System.Windows.Forms.Button cmdBrowseDestDiry_0;
		private System.Windows.Forms.Button cmdBrowseDestDiry_1;
		private System.Windows.Forms.ComboBox cboLang_1;
		private System.Windows.Forms.TextBox txtColumn_1;
		private System.Windows.Forms.TextBox txtDestDiry_1;
		private System.Windows.Forms.Button cmdBrowseDestDiry_2;
		private System.Windows.Forms.ComboBox cboLang_2;
		private System.Windows.Forms.TextBox txtColumn_2;
		private System.Windows.Forms.TextBox txtDestDiry_2;
		private System.Windows.Forms.Button cmdBrowseDestDiry_3;
		private System.Windows.Forms.ComboBox cboLang_3;
		private System.Windows.Forms.TextBox txtColumn_3;
		private System.Windows.Forms.TextBox txtDestDiry_3;
		private System.Windows.Forms.Button cmdStart;
		private System.Windows.Forms.Button cmdClear;
		private System.Windows.Forms.PictureBox picProgress;
    }
}
