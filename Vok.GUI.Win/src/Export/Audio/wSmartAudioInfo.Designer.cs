using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Export.Audio {

	internal partial class wSmartAudioInfo {

		private IContainer components;
		private ToolTip ToolTip1;
		private Button cmdOK;
		private Button cmdCancel;
		private Label lblTitle;
		private Label lblInfo;
		private Label lblDiryCapt;
		private Label lblFileCapt;
		private Label lblEntryCapt;
		private Label lblFileSizeWavCapt;
		private Label lblFileSizeMP3Capt;
		private Label lblTask;
		private Label lblProgress;
		private TextBox txtFile;
		private TextBox txtEntry;
		private TextBox txtDiry;
		private PictureBox picProgress;
		private Label lblTotalSizeMP3Capt;
		private Label lblTotalSizeWavCapt;
		private Label lblFileSizeWav;
		private Label lblFileSizeMP3;
		private Label lblTotalSizeWav;
		private Label lblTotalSizeMP3;
		private PictureBox picSys;
		private Label lblSysTitle;
		private Label lblTotalDuration;
		private Label lblFileDuration;
		private Label lblTotalDurationCapt;
		private Label lblFileDurationCapt;
		private Label lblLinVert;
		private Label lblDuration;
		private Label lblDurationCapt;
		private Button cmdOpenFolders;
		private CheckBox chkShowMP3Compression;
		private Label lblSkip;
		private BackgroundWorker bgwSmartAudio;
		private System.Windows.Forms.Timer tmrDuration;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent() {
			this.components = new Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.lblTitle = new Label();
			this.lblInfo = new Label();
			this.lblDiryCapt = new Label();
			this.lblFileCapt = new Label();
			this.lblEntryCapt = new Label();
			this.lblFileSizeWavCapt = new Label();
			this.lblFileSizeMP3Capt = new Label();
			this.lblTask = new Label();
			this.lblProgress = new Label();
			this.txtFile = new TextBox();
			this.txtEntry = new TextBox();
			this.txtDiry = new TextBox();
			this.picProgress = new PictureBox();
			this.lblTotalSizeMP3Capt = new Label();
			this.lblTotalSizeWavCapt = new Label();
			this.lblFileSizeWav = new Label();
			this.lblFileSizeMP3 = new Label();
			this.lblTotalSizeWav = new Label();
			this.lblTotalSizeMP3 = new Label();
			this.picSys = new PictureBox();
			this.lblSysTitle = new Label();
			this.lblTotalDuration = new Label();
			this.lblFileDuration = new Label();
			this.lblTotalDurationCapt = new Label();
			this.lblFileDurationCapt = new Label();
			this.lblLinVert = new Label();
			this.lblDuration = new Label();
			this.lblDurationCapt = new Label();
			this.cmdOpenFolders = new Button();
			this.chkShowMP3Compression = new CheckBox();
			this.lblSkip = new Label();
			this.bgwSmartAudio = new BackgroundWorker();
			this.tmrDuration = new System.Windows.Forms.Timer(this.components);
			((ISupportInitialize)(this.picProgress)).BeginInit();
			((ISupportInitialize)(this.picSys)).BeginInit();
			this.SuspendLayout();
			//
			// cmdOK
			//
			this.cmdOK.BackColor = SystemColors.Highlight;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.cmdOK.ForeColor = SystemColors.HighlightText;
			this.cmdOK.Location = new Point(376, 368);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = RightToLeft.No;
			this.cmdOK.Size = new Size(104, 26);
			this.cmdOK.TabIndex = 223;
			this.cmdOK.Text = "S&chließen§03113§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Visible = false;
			//
			// cmdCancel
			//
			this.cmdCancel.BackColor = SystemColors.Highlight;
			this.cmdCancel.Cursor = Cursors.Default;
			this.cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = SystemColors.HighlightText;
			this.cmdCancel.Location = new Point(376, 368);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = RightToLeft.No;
			this.cmdCancel.Size = new Size(104, 26);
			this.cmdCancel.TabIndex = 222;
			this.cmdCancel.Text = "Abbrechen§03114§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			//
			// lblTitle
			//
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new Point(16, 17);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(369, 14);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Die Dateien werden erstellt. Bitte haben Sie etwas Geduld!§03115§";
			//
			// lblInfo
			//
			this.lblInfo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.Location = new Point(16, 40);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new Size(464, 72);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "#";
			//
			// lblDiryCapt
			//
			this.lblDiryCapt.AutoSize = true;
			this.lblDiryCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblDiryCapt.Location = new Point(16, 152);
			this.lblDiryCapt.Name = "lblDiryCapt";
			this.lblDiryCapt.Size = new Size(101, 14);
			this.lblDiryCapt.TabIndex = 3;
			this.lblDiryCapt.Text = "Zielordner:§03116§";
			//
			// lblFileCapt
			//
			this.lblFileCapt.AutoSize = true;
			this.lblFileCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileCapt.Location = new Point(16, 176);
			this.lblFileCapt.Name = "lblFileCapt";
			this.lblFileCapt.Size = new Size(117, 14);
			this.lblFileCapt.TabIndex = 5;
			this.lblFileCapt.Text = "Aktuelle Datei:§03117§";
			//
			// lblEntryCapt
			//
			this.lblEntryCapt.AutoSize = true;
			this.lblEntryCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblEntryCapt.Location = new Point(16, 200);
			this.lblEntryCapt.Name = "lblEntryCapt";
			this.lblEntryCapt.Size = new Size(132, 14);
			this.lblEntryCapt.TabIndex = 7;
			this.lblEntryCapt.Text = "Aktueller Eintrag:§03118§";
			//
			// lblFileSizeWavCapt
			//
			this.lblFileSizeWavCapt.AutoSize = true;
			this.lblFileSizeWavCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileSizeWavCapt.Location = new Point(16, 264);
			this.lblFileSizeWavCapt.Name = "lblFileSizeWavCapt";
			this.lblFileSizeWavCapt.Size = new Size(204, 14);
			this.lblFileSizeWavCapt.TabIndex = 11;
			this.lblFileSizeWavCapt.Text = "Größe der aktuellen WAV-Datei:§03119§";
			//
			// lblFileSizeMP3Capt
			//
			this.lblFileSizeMP3Capt.AutoSize = true;
			this.lblFileSizeMP3Capt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileSizeMP3Capt.Location = new Point(16, 288);
			this.lblFileSizeMP3Capt.Name = "lblFileSizeMP3Capt";
			this.lblFileSizeMP3Capt.Size = new Size(188, 14);
			this.lblFileSizeMP3Capt.TabIndex = 13;
			this.lblFileSizeMP3Capt.Text = "Größe der letzten MP3-Datei:§03120§";
			//
			// lblTask
			//
			this.lblTask.AutoSize = true;
			this.lblTask.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTask.Location = new Point(16, 372);
			this.lblTask.Name = "lblTask";
			this.lblTask.Size = new Size(0, 14);
			this.lblTask.TabIndex = 25;
			//
			// lblProgress
			//
			this.lblProgress.AutoSize = true;
			this.lblProgress.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblProgress.Location = new Point(16, 128);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new Size(110, 14);
			this.lblProgress.TabIndex = 2;
			this.lblProgress.Text = "Fortschritt:§03121§";
			//
			// txtFile
			//
			this.txtFile.BackColor = SystemColors.Control;
			this.txtFile.Font = new Font("Arial", 8.25F);
			this.txtFile.ForeColor = SystemColors.ControlText;
			this.txtFile.Location = new Point(120, 176);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new Size(360, 20);
			this.txtFile.TabIndex = 6;
			//
			// txtEntry
			//
			this.txtEntry.BackColor = SystemColors.Control;
			this.txtEntry.Font = new Font("Arial", 8.25F);
			this.txtEntry.ForeColor = SystemColors.ControlText;
			this.txtEntry.Location = new Point(120, 200);
			this.txtEntry.Name = "txtEntry";
			this.txtEntry.ReadOnly = true;
			this.txtEntry.Size = new Size(360, 20);
			this.txtEntry.TabIndex = 8;
			//
			// txtDiry
			//
			this.txtDiry.BackColor = SystemColors.Control;
			this.txtDiry.Font = new Font("Arial", 8.25F);
			this.txtDiry.ForeColor = SystemColors.ControlText;
			this.txtDiry.Location = new Point(120, 152);
			this.txtDiry.Name = "txtDiry";
			this.txtDiry.ReadOnly = true;
			this.txtDiry.Size = new Size(360, 20);
			this.txtDiry.TabIndex = 4;
			//
			// picProgress
			//
			this.picProgress.BackColor = SystemColors.Control;
			this.picProgress.BorderStyle = BorderStyle.Fixed3D;
			this.picProgress.Location = new Point(120, 128);
			this.picProgress.Name = "picProgress";
			this.picProgress.Size = new Size(360, 20);
			this.picProgress.TabIndex = 237;
			this.picProgress.TabStop = false;
			//
			// lblTotalSizeMP3Capt
			//
			this.lblTotalSizeMP3Capt.AutoSize = true;
			this.lblTotalSizeMP3Capt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalSizeMP3Capt.Location = new Point(288, 288);
			this.lblTotalSizeMP3Capt.Name = "lblTotalSizeMP3Capt";
			this.lblTotalSizeMP3Capt.Size = new Size(141, 14);
			this.lblTotalSizeMP3Capt.TabIndex = 20;
			this.lblTotalSizeMP3Capt.Text = "Gesamtgröße MP3:§03122§";
			//
			// lblTotalSizeWavCapt
			//
			this.lblTotalSizeWavCapt.AutoSize = true;
			this.lblTotalSizeWavCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalSizeWavCapt.Location = new Point(288, 264);
			this.lblTotalSizeWavCapt.Name = "lblTotalSizeWavCapt";
			this.lblTotalSizeWavCapt.Size = new Size(147, 14);
			this.lblTotalSizeWavCapt.TabIndex = 18;
			this.lblTotalSizeWavCapt.Text = "Gesamtgröße WAV:§03123§";
			//
			// lblFileSizeWav
			//
			this.lblFileSizeWav.BackColor = SystemColors.Control;
			this.lblFileSizeWav.BorderStyle = BorderStyle.Fixed3D;
			this.lblFileSizeWav.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileSizeWav.ForeColor = SystemColors.ControlText;
			this.lblFileSizeWav.Location = new Point(184, 264);
			this.lblFileSizeWav.Name = "lblFileSizeWav";
			this.lblFileSizeWav.Size = new Size(80, 17);
			this.lblFileSizeWav.TabIndex = 12;
			this.lblFileSizeWav.Text = "KB§03124§";
			this.lblFileSizeWav.TextAlign = ContentAlignment.TopRight;
			//
			// lblFileSizeMP3
			//
			this.lblFileSizeMP3.BackColor = SystemColors.Control;
			this.lblFileSizeMP3.BorderStyle = BorderStyle.Fixed3D;
			this.lblFileSizeMP3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileSizeMP3.ForeColor = SystemColors.ControlText;
			this.lblFileSizeMP3.Location = new Point(184, 288);
			this.lblFileSizeMP3.Name = "lblFileSizeMP3";
			this.lblFileSizeMP3.Size = new Size(80, 17);
			this.lblFileSizeMP3.TabIndex = 14;
			this.lblFileSizeMP3.Text = "KB§03125§";
			this.lblFileSizeMP3.TextAlign = ContentAlignment.TopRight;
			//
			// lblTotalSizeWav
			//
			this.lblTotalSizeWav.BackColor = SystemColors.Control;
			this.lblTotalSizeWav.BorderStyle = BorderStyle.Fixed3D;
			this.lblTotalSizeWav.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalSizeWav.ForeColor = SystemColors.ControlText;
			this.lblTotalSizeWav.Location = new Point(400, 264);
			this.lblTotalSizeWav.Name = "lblTotalSizeWav";
			this.lblTotalSizeWav.Size = new Size(80, 17);
			this.lblTotalSizeWav.TabIndex = 19;
			this.lblTotalSizeWav.Text = "KB§03126§";
			this.lblTotalSizeWav.TextAlign = ContentAlignment.TopRight;
			//
			// lblTotalSizeMP3
			//
			this.lblTotalSizeMP3.BackColor = SystemColors.Control;
			this.lblTotalSizeMP3.BorderStyle = BorderStyle.Fixed3D;
			this.lblTotalSizeMP3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalSizeMP3.ForeColor = SystemColors.ControlText;
			this.lblTotalSizeMP3.Location = new Point(400, 288);
			this.lblTotalSizeMP3.Name = "lblTotalSizeMP3";
			this.lblTotalSizeMP3.Size = new Size(80, 17);
			this.lblTotalSizeMP3.TabIndex = 21;
			this.lblTotalSizeMP3.Text = "KB§03127§";
			this.lblTotalSizeMP3.TextAlign = ContentAlignment.TopRight;
			//
			// picSys
			//
			this.picSys.Location = new Point(496, 40);
			this.picSys.Name = "picSys";
			this.picSys.Size = new Size(240, 296);
			this.picSys.TabIndex = 244;
			this.picSys.TabStop = false;
			//
			// lblSysTitle
			//
			this.lblSysTitle.AutoSize = true;
			this.lblSysTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSysTitle.Location = new Point(496, 16);
			this.lblSysTitle.Name = "lblSysTitle";
			this.lblSysTitle.Size = new Size(198, 14);
			this.lblSysTitle.TabIndex = 24;
			this.lblSysTitle.Text = "Fortschritt im Lernsystem:§03128§";
			//
			// lblTotalDuration
			//
			this.lblTotalDuration.BackColor = SystemColors.Control;
			this.lblTotalDuration.BorderStyle = BorderStyle.Fixed3D;
			this.lblTotalDuration.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalDuration.ForeColor = SystemColors.ControlText;
			this.lblTotalDuration.Location = new Point(400, 240);
			this.lblTotalDuration.Name = "lblTotalDuration";
			this.lblTotalDuration.Size = new Size(80, 17);
			this.lblTotalDuration.TabIndex = 17;
			this.lblTotalDuration.Text = "0:00 Min§03129§";
			this.lblTotalDuration.TextAlign = ContentAlignment.TopRight;
			//
			// lblFileDuration
			//
			this.lblFileDuration.BackColor = SystemColors.Control;
			this.lblFileDuration.BorderStyle = BorderStyle.Fixed3D;
			this.lblFileDuration.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileDuration.ForeColor = SystemColors.ControlText;
			this.lblFileDuration.Location = new Point(184, 240);
			this.lblFileDuration.Name = "lblFileDuration";
			this.lblFileDuration.Size = new Size(80, 17);
			this.lblFileDuration.TabIndex = 10;
			this.lblFileDuration.Text = "0:00 Min§03130§";
			this.lblFileDuration.TextAlign = ContentAlignment.TopRight;
			//
			// lblTotalDurationCapt
			//
			this.lblTotalDurationCapt.AutoSize = true;
			this.lblTotalDurationCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalDurationCapt.Location = new Point(288, 240);
			this.lblTotalDurationCapt.Name = "lblTotalDurationCapt";
			this.lblTotalDurationCapt.Size = new Size(133, 14);
			this.lblTotalDurationCapt.TabIndex = 16;
			this.lblTotalDurationCapt.Text = "Gesamt-Spielzeit:§03131§";
			//
			// lblFileDurationCapt
			//
			this.lblFileDurationCapt.AutoSize = true;
			this.lblFileDurationCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileDurationCapt.Location = new Point(16, 240);
			this.lblFileDurationCapt.Name = "lblFileDurationCapt";
			this.lblFileDurationCapt.Size = new Size(202, 14);
			this.lblFileDurationCapt.TabIndex = 9;
			this.lblFileDurationCapt.Text = "Dauer der aktuellen WAV-Datei:§03132§";
			//
			// lblLinVert
			//
			this.lblLinVert.BackColor = SystemColors.HighlightText;
			this.lblLinVert.Font = new Font("Arial", 8.25F);
			this.lblLinVert.Location = new Point(276, 240);
			this.lblLinVert.Name = "lblLinVert";
			this.lblLinVert.Size = new Size(1, 88);
			this.lblLinVert.TabIndex = 28;
			//
			// lblDuration
			//
			this.lblDuration.BackColor = SystemColors.Control;
			this.lblDuration.BorderStyle = BorderStyle.Fixed3D;
			this.lblDuration.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblDuration.ForeColor = SystemColors.ControlText;
			this.lblDuration.Location = new Point(400, 312);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new Size(80, 17);
			this.lblDuration.TabIndex = 23;
			this.lblDuration.Text = "0:00 Min§03133§";
			this.lblDuration.TextAlign = ContentAlignment.TopRight;
			//
			// lblDurationCapt
			//
			this.lblDurationCapt.AutoSize = true;
			this.lblDurationCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblDurationCapt.Location = new Point(288, 312);
			this.lblDurationCapt.Name = "lblDurationCapt";
			this.lblDurationCapt.Size = new Size(145, 14);
			this.lblDurationCapt.TabIndex = 22;
			this.lblDurationCapt.Text = "Berechnungsdauer:§03134§";
			//
			// cmdOpenFolders
			//
			this.cmdOpenFolders.BackColor = SystemColors.Highlight;
			this.cmdOpenFolders.Cursor = Cursors.Default;
			this.cmdOpenFolders.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdOpenFolders.ForeColor = SystemColors.HighlightText;
			this.cmdOpenFolders.Location = new Point(488, 368);
			this.cmdOpenFolders.Name = "cmdOpenFolders";
			this.cmdOpenFolders.RightToLeft = RightToLeft.No;
			this.cmdOpenFolders.Size = new Size(248, 26);
			this.cmdOpenFolders.TabIndex = 27;
			this.cmdOpenFolders.Text = "Zielordner im Windows-Explorer öffnen§03136§";
			this.cmdOpenFolders.UseVisualStyleBackColor = false;
			//
			// chkShowMP3Compression
			//
			this.chkShowMP3Compression.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.chkShowMP3Compression.AutoSize = true;
			this.chkShowMP3Compression.Font = new Font("Arial", 8.25F);
			this.chkShowMP3Compression.Location = new Point(16, 312);
			this.chkShowMP3Compression.Name = "chkShowMP3Compression";
			this.chkShowMP3Compression.Size = new Size(257, 18);
			this.chkShowMP3Compression.TabIndex = 15;
			this.chkShowMP3Compression.Text = "MP3-Kompression: Fortschritt anzeigen§03137§";
			this.chkShowMP3Compression.UseVisualStyleBackColor = true;
			//
			// lblSkip
			//
			this.lblSkip.BackColor = SystemColors.Control;
			this.lblSkip.Cursor = Cursors.Default;
			this.lblSkip.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblSkip.ForeColor = SystemColors.ControlText;
			this.lblSkip.Location = new Point(16, 342);
			this.lblSkip.Name = "lblSkip";
			this.lblSkip.RightToLeft = RightToLeft.No;
			this.lblSkip.Size = new Size(720, 20);
			this.lblSkip.TabIndex = 246;
			this.lblSkip.Text = "#";
			this.lblSkip.TextAlign = ContentAlignment.MiddleCenter;
			this.lblSkip.Visible = false;
			//
			// bgwSmartAudio
			//
			this.bgwSmartAudio.WorkerReportsProgress = true;
			this.bgwSmartAudio.WorkerSupportsCancellation = true;
			//
			// wSmartAudioInfo
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Highlight;
			this.ClientSize = new Size(751, 412);
			this.Controls.Add(this.lblDuration);
			this.Controls.Add(this.lblTotalDuration);
			this.Controls.Add(this.lblFileDuration);
			this.Controls.Add(this.lblTotalSizeMP3);
			this.Controls.Add(this.lblTotalSizeWav);
			this.Controls.Add(this.lblFileSizeMP3);
			this.Controls.Add(this.lblFileSizeWav);
			this.Controls.Add(this.picProgress);
			this.Controls.Add(this.txtDiry);
			this.Controls.Add(this.txtEntry);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.lblSkip);
			this.Controls.Add(this.chkShowMP3Compression);
			this.Controls.Add(this.cmdOpenFolders);
			this.Controls.Add(this.lblDurationCapt);
			this.Controls.Add(this.lblLinVert);
			this.Controls.Add(this.lblTotalDurationCapt);
			this.Controls.Add(this.lblFileDurationCapt);
			this.Controls.Add(this.lblSysTitle);
			this.Controls.Add(this.picSys);
			this.Controls.Add(this.lblTotalSizeMP3Capt);
			this.Controls.Add(this.lblTotalSizeWavCapt);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.lblTask);
			this.Controls.Add(this.lblFileSizeMP3Capt);
			this.Controls.Add(this.lblFileSizeWavCapt);
			this.Controls.Add(this.lblEntryCapt);
			this.Controls.Add(this.lblFileCapt);
			this.Controls.Add(this.lblDiryCapt);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.ForeColor = SystemColors.HighlightText;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wSmartAudioInfo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "";
			((ISupportInitialize)(this.picProgress)).EndInit();
			((ISupportInitialize)(this.picSys)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

			this.Activated += new EventHandler(this.Form_Activated);
			this.Shown += new EventHandler(this.Form_Shown);
			this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
			this.picSys.Paint += new PaintEventHandler(this.picSys_Paint);
			this.cmdOpenFolders.Click += new EventHandler(this.cmdOpenFolders_Click);
			this.bgwSmartAudio.DoWork += new DoWorkEventHandler(this.bgwSmartAudio_DoWork);
			this.bgwSmartAudio.ProgressChanged += new ProgressChangedEventHandler(this.bgwSmartAudio_ProgressChanged);
			this.bgwSmartAudio.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwSmartAudio_RunWorkerCompleted);
			this.tmrDuration.Tick += new EventHandler(this.tmrDuration_Tick);
		}
	}
}
