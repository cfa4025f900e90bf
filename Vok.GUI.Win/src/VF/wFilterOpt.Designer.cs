namespace Vok.GUI.Win.VF
{
	partial class wFilterOpt : System.Windows.Forms.Form
	{
		//UPGRADE_NOTE: Form overrides dispose to clean up the component list. Das wurde ursprünglich vom Visual-Studio-H-C-C-Umsetzungs-Assistenten hinzugefügt.
		[System.Diagnostics.DebuggerNonUserCode()]protected override void Dispose (bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose ();
				}
			}
			base.Dispose (disposing);
		}

		// Erforderlich für den Windows Form-Designer
		private System.ComponentModel.IContainer components;
		//HINWEIS: Das folgende Verfahren ist für den Windows Form-Designer erforderlich.
		//Das Verfahren kann mit dem Windows Form-Designer modifiziert werden.
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung/Modifizierung.
		private System.Windows.Forms.ComboBox cboTocStyleSizeAdd;
		private System.Windows.Forms.PictureBox picColSc;
		private System.Windows.Forms.HScrollBar hscColorScale;
		private System.Windows.Forms.CheckBox chkStatsLeft;
		private System.Windows.Forms.CheckBox chkChapUnderline;
		private System.Windows.Forms.CheckBox chkShowID;
		private System.Windows.Forms.CheckBox chkValFromLearned;
		private System.Windows.Forms.ComboBox cboStats_0;
		private System.Windows.Forms.ComboBox cboStats_1;
		private System.Windows.Forms.ComboBox cboStats_2;
		private System.Windows.Forms.ComboBox cboStats_3;
		private System.Windows.Forms.ComboBox cboStats_4;
		private System.Windows.Forms.ComboBox cboPreFilter;
		private System.Windows.Forms.Label lblTocStyleSizeAdd;
		private System.Windows.Forms.Label lblColSc;
		private System.Windows.Forms.Label lblPerc0;
		private System.Windows.Forms.Label lblPerc100;
		private System.Windows.Forms.Label lblFurtherSettings;
		private System.Windows.Forms.Label lblColorScaleHigh;
		private System.Windows.Forms.Label lblColorScaleLow;
		private System.Windows.Forms.Label lblColorScale;
		private System.Windows.Forms.Label lblStats;
		private System.Windows.Forms.Label lblStats_0;
		private System.Windows.Forms.Label lblStats_1;
		private System.Windows.Forms.Label lblStats_2;
		private System.Windows.Forms.Label lblStats_3;
		private System.Windows.Forms.Label lblStats_4;
		private System.Windows.Forms.Label lblPreFilter;
		private System.Windows.Forms.Label lblStats2;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.ComboBox cboStats_5;
		private System.Windows.Forms.Label lblStats_5;
		private System.Windows.Forms.CheckBox chkShowBookmarks;
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			this.cboTocStyleSizeAdd = new System.Windows.Forms.ComboBox ();
			this.picColSc = new System.Windows.Forms.PictureBox ();
			this.hscColorScale = new System.Windows.Forms.HScrollBar ();
			this.chkStatsLeft = new System.Windows.Forms.CheckBox ();
			this.chkChapUnderline = new System.Windows.Forms.CheckBox ();
			this.chkShowID = new System.Windows.Forms.CheckBox ();
			this.chkValFromLearned = new System.Windows.Forms.CheckBox ();
			this.cboStats_0 = new System.Windows.Forms.ComboBox ();
			this.cboStats_1 = new System.Windows.Forms.ComboBox ();
			this.cboStats_2 = new System.Windows.Forms.ComboBox ();
			this.cboStats_3 = new System.Windows.Forms.ComboBox ();
			this.cboStats_4 = new System.Windows.Forms.ComboBox ();
			this.cboPreFilter = new System.Windows.Forms.ComboBox ();
			this.lblTocStyleSizeAdd = new System.Windows.Forms.Label ();
			this.lblColSc = new System.Windows.Forms.Label ();
			this.lblPerc0 = new System.Windows.Forms.Label ();
			this.lblPerc100 = new System.Windows.Forms.Label ();
			this.lblFurtherSettings = new System.Windows.Forms.Label ();
			this.lblColorScaleHigh = new System.Windows.Forms.Label ();
			this.lblColorScaleLow = new System.Windows.Forms.Label ();
			this.lblColorScale = new System.Windows.Forms.Label ();
			this.lblStats = new System.Windows.Forms.Label ();
			this.lblStats_0 = new System.Windows.Forms.Label ();
			this.lblStats_1 = new System.Windows.Forms.Label ();
			this.lblStats_2 = new System.Windows.Forms.Label ();
			this.lblStats_3 = new System.Windows.Forms.Label ();
			this.lblStats_4 = new System.Windows.Forms.Label ();
			this.lblPreFilter = new System.Windows.Forms.Label ();
			this.lblStats2 = new System.Windows.Forms.Label ();
			this.ToolTip1 = new System.Windows.Forms.ToolTip (this.components);
			this.cmdCancel = new System.Windows.Forms.Button ();
			this.cmdOK = new System.Windows.Forms.Button ();
			this.cboStats_5 = new System.Windows.Forms.ComboBox ();
			this.lblStats_5 = new System.Windows.Forms.Label ();
			this.chkShowBookmarks = new System.Windows.Forms.CheckBox ();
			((System.ComponentModel.ISupportInitialize)this.picColSc).BeginInit ();
			this.SuspendLayout ();
			//
			//cboTocStyleSizeAdd
			//
			this.cboTocStyleSizeAdd.BackColor = System.Drawing.SystemColors.Window;
			this.cboTocStyleSizeAdd.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboTocStyleSizeAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTocStyleSizeAdd.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboTocStyleSizeAdd.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTocStyleSizeAdd.FormattingEnabled = true;
			this.cboTocStyleSizeAdd.Location = new System.Drawing.Point (292, 356);
			this.cboTocStyleSizeAdd.Name = "cboTocStyleSizeAdd";
			this.cboTocStyleSizeAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboTocStyleSizeAdd.Size = new System.Drawing.Size (177, 22);
			this.cboTocStyleSizeAdd.TabIndex = 21;
			//
			//picColSc
			//
			this.picColSc.BackColor = System.Drawing.SystemColors.Control;
			this.picColSc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picColSc.Cursor = System.Windows.Forms.Cursors.Default;
			this.picColSc.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.picColSc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picColSc.Location = new System.Drawing.Point (292, 428);
			this.picColSc.Name = "picColSc";
			this.picColSc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picColSc.Size = new System.Drawing.Size (177, 21);
			this.picColSc.TabIndex = 149;
			this.picColSc.TabStop = false;
			this.picColSc.Paint += new System.Windows.Forms.PaintEventHandler (this.picColSc_Paint);
			//
			//hscColorScale
			//
			this.hscColorScale.Cursor = System.Windows.Forms.Cursors.Default;
			this.hscColorScale.LargeChange = 1;
			this.hscColorScale.Location = new System.Drawing.Point (292, 406);
			this.hscColorScale.Maximum = 10;
			this.hscColorScale.Name = "hscColorScale";
			this.hscColorScale.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.hscColorScale.Size = new System.Drawing.Size (177, 17);
			this.hscColorScale.TabIndex = 26;
			this.hscColorScale.TabStop = true;
			this.hscColorScale.Value = 5;
			this.hscColorScale.ValueChanged += new System.EventHandler (this.hscColorScale_ValueChanged);
			//
			//chkStatsLeft
			//
			this.chkStatsLeft.AutoSize = true;
			this.chkStatsLeft.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkStatsLeft.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkStatsLeft.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.chkStatsLeft.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkStatsLeft.Location = new System.Drawing.Point (23, 260);
			this.chkStatsLeft.Name = "chkStatsLeft";
			this.chkStatsLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkStatsLeft.Size = new System.Drawing.Size (298, 18);
			this.chkStatsLeft.TabIndex = 16;
			this.chkStatsLeft.Text = "Statistik links und Kapitelnamen rechts anzeigen§01623§";
			this.chkStatsLeft.UseVisualStyleBackColor = false;
			//
			//chkChapUnderline
			//
			this.chkChapUnderline.AutoSize = true;
			this.chkChapUnderline.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkChapUnderline.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkChapUnderline.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.chkChapUnderline.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkChapUnderline.Location = new System.Drawing.Point (23, 308);
			this.chkChapUnderline.Name = "chkChapUnderline";
			this.chkChapUnderline.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkChapUnderline.Size = new System.Drawing.Size (264, 18);
			this.chkChapUnderline.TabIndex = 18;
			this.chkChapUnderline.Text = "Hilfslinie unter dem Mauszeiger anzeigen§01624§";
			this.chkChapUnderline.UseVisualStyleBackColor = false;
			//
			//chkShowID
			//
			this.chkShowID.AutoSize = true;
			this.chkShowID.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkShowID.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkShowID.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.chkShowID.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkShowID.Location = new System.Drawing.Point (23, 332);
			this.chkShowID.Name = "chkShowID";
			this.chkShowID.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkShowID.Size = new System.Drawing.Size (303, 18);
			this.chkShowID.TabIndex = 19;
			this.chkShowID.Text = "Kapitelnummer statt des Kapitelnamens anzeigen§01625§";
			this.chkShowID.UseVisualStyleBackColor = false;
			//
			//chkValFromLearned
			//
			this.chkValFromLearned.AutoSize = true;
			this.chkValFromLearned.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkValFromLearned.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkValFromLearned.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.chkValFromLearned.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkValFromLearned.Location = new System.Drawing.Point (23, 284);
			this.chkValFromLearned.Name = "chkValFromLearned";
			this.chkValFromLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkValFromLearned.Size = new System.Drawing.Size (412, 18);
			this.chkValFromLearned.TabIndex = 17;
			this.chkValFromLearned.Text = "'Durchschnittliche Bewertung' bezieht sich nur auf trainierte V+einträge§01626§";
			this.chkValFromLearned.UseVisualStyleBackColor = false;
			//
			//cboStats_0
			//
			this.cboStats_0.BackColor = System.Drawing.SystemColors.Window;
			this.cboStats_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboStats_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStats_0.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboStats_0.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStats_0.FormattingEnabled = true;
			this.cboStats_0.Location = new System.Drawing.Point (292, 44);
			this.cboStats_0.Name = "cboStats_0";
			this.cboStats_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboStats_0.Size = new System.Drawing.Size (177, 22);
			this.cboStats_0.TabIndex = 3;
			//
			//cboStats_1
			//
			this.cboStats_1.BackColor = System.Drawing.SystemColors.Window;
			this.cboStats_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboStats_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStats_1.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboStats_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStats_1.FormattingEnabled = true;
			this.cboStats_1.Location = new System.Drawing.Point (292, 68);
			this.cboStats_1.Name = "cboStats_1";
			this.cboStats_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboStats_1.Size = new System.Drawing.Size (177, 22);
			this.cboStats_1.TabIndex = 5;
			//
			//cboStats_2
			//
			this.cboStats_2.BackColor = System.Drawing.SystemColors.Window;
			this.cboStats_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboStats_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStats_2.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboStats_2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStats_2.FormattingEnabled = true;
			this.cboStats_2.Location = new System.Drawing.Point (292, 92);
			this.cboStats_2.Name = "cboStats_2";
			this.cboStats_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboStats_2.Size = new System.Drawing.Size (177, 22);
			this.cboStats_2.TabIndex = 7;
			//
			//cboStats_3
			//
			this.cboStats_3.BackColor = System.Drawing.SystemColors.Window;
			this.cboStats_3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboStats_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStats_3.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboStats_3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStats_3.FormattingEnabled = true;
			this.cboStats_3.Location = new System.Drawing.Point (292, 116);
			this.cboStats_3.Name = "cboStats_3";
			this.cboStats_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboStats_3.Size = new System.Drawing.Size (177, 22);
			this.cboStats_3.TabIndex = 9;
			//
			//cboStats_4
			//
			this.cboStats_4.BackColor = System.Drawing.SystemColors.Window;
			this.cboStats_4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboStats_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStats_4.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboStats_4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStats_4.FormattingEnabled = true;
			this.cboStats_4.Location = new System.Drawing.Point (292, 140);
			this.cboStats_4.Name = "cboStats_4";
			this.cboStats_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboStats_4.Size = new System.Drawing.Size (177, 22);
			this.cboStats_4.TabIndex = 11;
			//
			//cboPreFilter
			//
			this.cboPreFilter.BackColor = System.Drawing.SystemColors.Window;
			this.cboPreFilter.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboPreFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPreFilter.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboPreFilter.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboPreFilter.FormattingEnabled = true;
			this.cboPreFilter.Location = new System.Drawing.Point (292, 380);
			this.cboPreFilter.Name = "cboPreFilter";
			this.cboPreFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboPreFilter.Size = new System.Drawing.Size (177, 22);
			this.cboPreFilter.TabIndex = 23;
			//
			//lblTocStyleSizeAdd
			//
			this.lblTocStyleSizeAdd.AutoSize = true;
			this.lblTocStyleSizeAdd.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblTocStyleSizeAdd.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTocStyleSizeAdd.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblTocStyleSizeAdd.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblTocStyleSizeAdd.Location = new System.Drawing.Point (20, 360);
			this.lblTocStyleSizeAdd.Name = "lblTocStyleSizeAdd";
			this.lblTocStyleSizeAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTocStyleSizeAdd.Size = new System.Drawing.Size (242, 14);
			this.lblTocStyleSizeAdd.TabIndex = 20;
			this.lblTocStyleSizeAdd.Text = "Schriftgröße des Inhaltsverzeichnisses:§01627§";
			//
			//lblColSc
			//
			this.lblColSc.AutoSize = true;
			this.lblColSc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblColSc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblColSc.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblColSc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblColSc.Location = new System.Drawing.Point (20, 432);
			this.lblColSc.Name = "lblColSc";
			this.lblColSc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblColSc.Size = new System.Drawing.Size (194, 14);
			this.lblColSc.TabIndex = 28;
			this.lblColSc.Text = "Farben für Wertung 0 - 100%:§01628§";
			//
			//lblPerc0
			//
			this.lblPerc0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPerc0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPerc0.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblPerc0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPerc0.Location = new System.Drawing.Point (196, 432);
			this.lblPerc0.Name = "lblPerc0";
			this.lblPerc0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPerc0.Size = new System.Drawing.Size (49, 17);
			this.lblPerc0.TabIndex = 29;
			this.lblPerc0.Text = "0%";
			this.lblPerc0.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblPerc100
			//
			this.lblPerc100.AutoSize = true;
			this.lblPerc100.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPerc100.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPerc100.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblPerc100.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPerc100.Location = new System.Drawing.Point (476, 432);
			this.lblPerc100.Name = "lblPerc100";
			this.lblPerc100.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPerc100.Size = new System.Drawing.Size (35, 14);
			this.lblPerc100.TabIndex = 30;
			this.lblPerc100.Text = "100%";
			//
			//lblFurtherSettings
			//
			this.lblFurtherSettings.AutoSize = true;
			this.lblFurtherSettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFurtherSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFurtherSettings.Font = new System.Drawing.Font ("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblFurtherSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFurtherSettings.Location = new System.Drawing.Point (20, 212);
			this.lblFurtherSettings.Name = "lblFurtherSettings";
			this.lblFurtherSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFurtherSettings.Size = new System.Drawing.Size (197, 16);
			this.lblFurtherSettings.TabIndex = 14;
			this.lblFurtherSettings.Text = "Weitere Einstellungen§01629§";
			//
			//lblColorScaleHigh
			//
			this.lblColorScaleHigh.AutoSize = true;
			this.lblColorScaleHigh.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblColorScaleHigh.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblColorScaleHigh.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblColorScaleHigh.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblColorScaleHigh.Location = new System.Drawing.Point (476, 408);
			this.lblColorScaleHigh.Name = "lblColorScaleHigh";
			this.lblColorScaleHigh.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblColorScaleHigh.Size = new System.Drawing.Size (202, 14);
			this.lblColorScaleHigh.TabIndex = 27;
			this.lblColorScaleHigh.Text = "{{Strenge der Farbskala:}} hoch§01630§";
			//
			//lblColorScaleLow
			//
			this.lblColorScaleLow.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblColorScaleLow.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblColorScaleLow.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblColorScaleLow.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblColorScaleLow.Location = new System.Drawing.Point (196, 408);
			this.lblColorScaleLow.Name = "lblColorScaleLow";
			this.lblColorScaleLow.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblColorScaleLow.Size = new System.Drawing.Size (49, 17);
			this.lblColorScaleLow.TabIndex = 25;
			this.lblColorScaleLow.Text = "{{Strenge der Farbskala:}} niedrig§01631§";
			this.lblColorScaleLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//lblColorScale
			//
			this.lblColorScale.AutoSize = true;
			this.lblColorScale.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblColorScale.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblColorScale.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblColorScale.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblColorScale.Location = new System.Drawing.Point (20, 408);
			this.lblColorScale.Name = "lblColorScale";
			this.lblColorScale.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblColorScale.Size = new System.Drawing.Size (159, 14);
			this.lblColorScale.TabIndex = 24;
			this.lblColorScale.Text = "Strenge der Farbskala:§01632§";
			//
			//lblStats
			//
			this.lblStats.AutoSize = true;
			this.lblStats.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats.Font = new System.Drawing.Font ("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats.Location = new System.Drawing.Point (20, 20);
			this.lblStats.Name = "lblStats";
			this.lblStats.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats.Size = new System.Drawing.Size (185, 16);
			this.lblStats.TabIndex = 0;
			this.lblStats.Text = "Spalten der Statistik§01633§";
			//
			//lblStats_0
			//
			this.lblStats_0.AutoSize = true;
			this.lblStats_0.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats_0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats_0.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats_0.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats_0.Location = new System.Drawing.Point (20, 48);
			this.lblStats_0.Name = "lblStats_0";
			this.lblStats_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats_0.Size = new System.Drawing.Size (161, 14);
			this.lblStats_0.TabIndex = 2;
			this.lblStats_0.Text = "Anzahl der V+einträge:§01634§";
			//
			//lblStats_1
			//
			this.lblStats_1.AutoSize = true;
			this.lblStats_1.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats_1.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats_1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats_1.Location = new System.Drawing.Point (20, 72);
			this.lblStats_1.Name = "lblStats_1";
			this.lblStats_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats_1.Size = new System.Drawing.Size (258, 14);
			this.lblStats_1.TabIndex = 4;
			this.lblStats_1.Text = "Anzahl der trainierten V+einträge (absolut):§01635§";
			//
			//lblStats_2
			//
			this.lblStats_2.AutoSize = true;
			this.lblStats_2.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats_2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats_2.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats_2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats_2.Location = new System.Drawing.Point (20, 96);
			this.lblStats_2.Name = "lblStats_2";
			this.lblStats_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats_2.Size = new System.Drawing.Size (271, 14);
			this.lblStats_2.TabIndex = 6;
			this.lblStats_2.Text = "Anzahl der trainierten V+einträge (in Prozent):§01636§";
			//
			//lblStats_3
			//
			this.lblStats_3.AutoSize = true;
			this.lblStats_3.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats_3.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats_3.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats_3.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats_3.Location = new System.Drawing.Point (20, 120);
			this.lblStats_3.Name = "lblStats_3";
			this.lblStats_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats_3.Size = new System.Drawing.Size (239, 14);
			this.lblStats_3.TabIndex = 8;
			this.lblStats_3.Text = "Durchschnittliche Anzahl der Lektionen:§01637§";
			//
			//lblStats_4
			//
			this.lblStats_4.AutoSize = true;
			this.lblStats_4.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats_4.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats_4.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats_4.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats_4.Location = new System.Drawing.Point (20, 144);
			this.lblStats_4.Name = "lblStats_4";
			this.lblStats_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats_4.Size = new System.Drawing.Size (192, 14);
			this.lblStats_4.TabIndex = 10;
			this.lblStats_4.Text = "Durchschnittliche Bewertung:§01638§";
			//
			//lblPreFilter
			//
			this.lblPreFilter.AutoSize = true;
			this.lblPreFilter.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPreFilter.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPreFilter.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblPreFilter.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPreFilter.Location = new System.Drawing.Point (20, 384);
			this.lblPreFilter.Name = "lblPreFilter";
			this.lblPreFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPreFilter.Size = new System.Drawing.Size (248, 14);
			this.lblPreFilter.TabIndex = 22;
			this.lblPreFilter.Text = "Filter für Lektionszahl, Wertung und Alter:§01639§";
			//
			//lblStats2
			//
			this.lblStats2.AutoSize = true;
			this.lblStats2.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats2.Font = new System.Drawing.Font ("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats2.Location = new System.Drawing.Point (289, 20);
			this.lblStats2.Name = "lblStats2";
			this.lblStats2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats2.Size = new System.Drawing.Size (156, 16);
			this.lblStats2.TabIndex = 1;
			this.lblStats2.Text = "Art der Anzeige§01640§";
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point (416, 472);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size (97, 24);
			this.cmdCancel.TabIndex = 32;
			this.cmdCancel.Text = "Abbrechen§01641§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler (this.cmdCancel_Click);
			//
			//cmdOK
			//
			this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point (312, 472);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size (97, 24);
			this.cmdOK.TabIndex = 31;
			this.cmdOK.Text = "OK§01642§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler (this.cmdOK_Click);
			//
			//cboStats_5
			//
			this.cboStats_5.BackColor = System.Drawing.SystemColors.Window;
			this.cboStats_5.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboStats_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStats_5.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.cboStats_5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStats_5.FormattingEnabled = true;
			this.cboStats_5.Location = new System.Drawing.Point (292, 164);
			this.cboStats_5.Name = "cboStats_5";
			this.cboStats_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboStats_5.Size = new System.Drawing.Size (177, 22);
			this.cboStats_5.TabIndex = 13;
			//
			//lblStats_5
			//
			this.lblStats_5.AutoSize = true;
			this.lblStats_5.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStats_5.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStats_5.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.lblStats_5.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStats_5.Location = new System.Drawing.Point (20, 168);
			this.lblStats_5.Name = "lblStats_5";
			this.lblStats_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStats_5.Size = new System.Drawing.Size (201, 14);
			this.lblStats_5.TabIndex = 12;
			this.lblStats_5.Text = "Alter der trainierten V+einträge:§01643§";
			//
			//chkShowBookmarks
			//
			this.chkShowBookmarks.AutoSize = true;
			this.chkShowBookmarks.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkShowBookmarks.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkShowBookmarks.Font = new System.Drawing.Font ("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte (0));
			this.chkShowBookmarks.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkShowBookmarks.Location = new System.Drawing.Point (23, 236);
			this.chkShowBookmarks.Name = "chkShowBookmarks";
			this.chkShowBookmarks.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkShowBookmarks.Size = new System.Drawing.Size (398, 18);
			this.chkShowBookmarks.TabIndex = 15;
			this.chkShowBookmarks.Text = "Lesezeichen immer neben V+einträgen anzeigen (Klick = setzen / löschen)§10528§";
			this.chkShowBookmarks.UseVisualStyleBackColor = false;
			//
			//wFilterOpt
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF (96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size (527, 506);
			this.Controls.Add (this.chkShowBookmarks);
			this.Controls.Add (this.cboTocStyleSizeAdd);
			this.Controls.Add (this.picColSc);
			this.Controls.Add (this.hscColorScale);
			this.Controls.Add (this.cboPreFilter);
			this.Controls.Add (this.cboStats_5);
			this.Controls.Add (this.cboStats_0);
			this.Controls.Add (this.cboStats_1);
			this.Controls.Add (this.cboStats_2);
			this.Controls.Add (this.cboStats_3);
			this.Controls.Add (this.cboStats_4);
			this.Controls.Add (this.lblStats_5);
			this.Controls.Add (this.cmdOK);
			this.Controls.Add (this.cmdCancel);
			this.Controls.Add (this.chkStatsLeft);
			this.Controls.Add (this.chkChapUnderline);
			this.Controls.Add (this.chkShowID);
			this.Controls.Add (this.chkValFromLearned);
			this.Controls.Add (this.lblTocStyleSizeAdd);
			this.Controls.Add (this.lblColSc);
			this.Controls.Add (this.lblPerc0);
			this.Controls.Add (this.lblPerc100);
			this.Controls.Add (this.lblFurtherSettings);
			this.Controls.Add (this.lblColorScaleHigh);
			this.Controls.Add (this.lblColorScaleLow);
			this.Controls.Add (this.lblColorScale);
			this.Controls.Add (this.lblStats);
			this.Controls.Add (this.lblStats_0);
			this.Controls.Add (this.lblStats_1);
			this.Controls.Add (this.lblStats_2);
			this.Controls.Add (this.lblStats_3);
			this.Controls.Add (this.lblStats_4);
			this.Controls.Add (this.lblPreFilter);
			this.Controls.Add (this.lblStats2);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wFilterOpt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler (this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler (this.Form_Activated);
			this.Shown += new System.EventHandler (this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.Form_KeyPress);
			((System.ComponentModel.ISupportInitialize)this.picColSc).EndInit ();
			this.ResumeLayout (false);
			this.PerformLayout ();
		}
	}
}
