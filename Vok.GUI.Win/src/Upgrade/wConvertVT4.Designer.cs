using System.Windows.Forms;

namespace Vok.GUI.Win.Upgrade
{
	partial class wConvertVT4 {
		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;
		private Button cmdCancel;
		private TabControl tabConvert;
		private TabPage tpgData;
		private Label lblConvertDataInfo;
		private Button cmdNoAccounts;
		private Button cmdAllAccounts;
		private Label lblInfoData;
		private CheckedListBox lstAccounts;
		private ComboBox cboPrivateMediaAction;
		private CheckBox chkPrivateData;
		private CheckBox chkPrivateMedia;
		private ComboBox cboPublicMediaAction;
		private Label lblPrivate;
		private Label lblPublic;
		private Label lblStatus;
		private CheckBox chkPublicVF;
		private CheckBox chkPublicData;
		private CheckBox chkPrivateTraining;
		private CheckBox chkPublicMedia;
		private Button cmdConvertData;
		private Button cmdCancelConvertData;
		private CheckBox chkPrivateVF;
		private TabPage tpgVF;
		private Label lblConvertVocInfo;
		private Button cmdNoVFs;
		private Button cmdAllVFs;
		private CheckedListBox lstVoc;
		private Label lblVoc;
		private Button cmdConvertVoc;
		private PictureBox picProgress;
		private Panel pnlOptions;
		private RadioButton optPublicVF;
		private RadioButton optPrivateVF;
		private Label lblPrivateVFInfo;
		private Label lblPublicVFInfo;
		private Button cmdCancelConvertVoc;
		private Label lblEnterDiry;
		private CheckBox chkInstalledVF;
		private CheckBox chkInstalledMedia;
		private Label lblInstalled;
		private CheckBox chkInstalledData;
		private ComboBox cboInstalledMediaAction;
		private Label lblAccountInfo;
		private Button cmdMainDiry;
		private TextBox txtMainDiry;
		private Button cmdVocDiry;
		private TextBox txtVocDiry;
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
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
		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.optPublicVF = new System.Windows.Forms.RadioButton();
			this.optPrivateVF = new System.Windows.Forms.RadioButton();
			this.cmdMainDiry = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.tabConvert = new System.Windows.Forms.TabControl();
			this.tpgData = new System.Windows.Forms.TabPage();
			this.lstAccounts = new System.Windows.Forms.CheckedListBox();
			this.cboInstalledMediaAction = new System.Windows.Forms.ComboBox();
			this.cboPrivateMediaAction = new System.Windows.Forms.ComboBox();
			this.cboPublicMediaAction = new System.Windows.Forms.ComboBox();
			this.lblAccountInfo = new System.Windows.Forms.Label();
			this.chkInstalledVF = new System.Windows.Forms.CheckBox();
			this.chkInstalledMedia = new System.Windows.Forms.CheckBox();
			this.lblInstalled = new System.Windows.Forms.Label();
			this.chkInstalledData = new System.Windows.Forms.CheckBox();
			this.lblConvertDataInfo = new System.Windows.Forms.Label();
			this.cmdNoAccounts = new System.Windows.Forms.Button();
			this.cmdAllAccounts = new System.Windows.Forms.Button();
			this.lblInfoData = new System.Windows.Forms.Label();
			this.chkPrivateData = new System.Windows.Forms.CheckBox();
			this.chkPrivateMedia = new System.Windows.Forms.CheckBox();
			this.lblPrivate = new System.Windows.Forms.Label();
			this.lblPublic = new System.Windows.Forms.Label();
			this.chkPublicVF = new System.Windows.Forms.CheckBox();
			this.chkPublicData = new System.Windows.Forms.CheckBox();
			this.chkPrivateTraining = new System.Windows.Forms.CheckBox();
			this.chkPublicMedia = new System.Windows.Forms.CheckBox();
			this.cmdConvertData = new System.Windows.Forms.Button();
			this.cmdCancelConvertData = new System.Windows.Forms.Button();
			this.chkPrivateVF = new System.Windows.Forms.CheckBox();
			this.tpgVF = new System.Windows.Forms.TabPage();
			this.cmdVocDiry = new System.Windows.Forms.Button();
			this.lblConvertVocInfo = new System.Windows.Forms.Label();
			this.cmdNoVFs = new System.Windows.Forms.Button();
			this.txtVocDiry = new System.Windows.Forms.TextBox();
			this.cmdAllVFs = new System.Windows.Forms.Button();
			this.lstVoc = new System.Windows.Forms.CheckedListBox();
			this.lblVoc = new System.Windows.Forms.Label();
			this.cmdConvertVoc = new System.Windows.Forms.Button();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.lblPrivateVFInfo = new System.Windows.Forms.Label();
			this.lblPublicVFInfo = new System.Windows.Forms.Label();
			this.cmdCancelConvertVoc = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.picProgress = new System.Windows.Forms.PictureBox();
			this.lblEnterDiry = new System.Windows.Forms.Label();
			this.txtMainDiry = new System.Windows.Forms.TextBox();
			this.tabConvert.SuspendLayout();
			this.tpgData.SuspendLayout();
			this.tpgVF.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
			this.SuspendLayout();
			// 
			// optPublicVF
			// 
			this.optPublicVF.AutoSize = true;
			this.optPublicVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.optPublicVF.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPublicVF.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optPublicVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optPublicVF.Location = new System.Drawing.Point(0, -1);
			this.optPublicVF.Name = "optPublicVF";
			this.optPublicVF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPublicVF.Size = new System.Drawing.Size(189, 18);
			this.optPublicVF.TabIndex = 0;
			this.optPublicVF.Text = "Als &öffentliche V+dateien§08565§";
			this.ToolTip1.SetToolTip(this.optPublicVF, "Öffentliche V+dateien sind allen Anwendern auf diesem System zugänglich§08566§");
			this.optPublicVF.UseVisualStyleBackColor = false;
			// 
			// optPrivateVF
			// 
			this.optPrivateVF.AutoSize = true;
			this.optPrivateVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.optPrivateVF.Checked = true;
			this.optPrivateVF.Cursor = System.Windows.Forms.Cursors.Default;
			this.optPrivateVF.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.optPrivateVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.optPrivateVF.Location = new System.Drawing.Point(0, 48);
			this.optPrivateVF.Name = "optPrivateVF";
			this.optPrivateVF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.optPrivateVF.Size = new System.Drawing.Size(194, 18);
			this.optPrivateVF.TabIndex = 2;
			this.optPrivateVF.TabStop = true;
			this.optPrivateVF.Text = "Als &persönliche V+dateien§08567§";
			this.ToolTip1.SetToolTip(this.optPrivateVF, "Persönliche V+dateien werden unter Ihrem Kürzel gespeichert und sind daher nur Ihnen zugänglich§08568§");
			this.optPrivateVF.UseVisualStyleBackColor = false;
			// 
			// cmdMainDiry
			// 
			this.cmdMainDiry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdMainDiry.BackColor = System.Drawing.SystemColors.Control;
			this.cmdMainDiry.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdMainDiry.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdMainDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdMainDiry.Location = new System.Drawing.Point(736, 31);
			this.cmdMainDiry.Name = "cmdMainDiry";
			this.cmdMainDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdMainDiry.Size = new System.Drawing.Size(32, 22);
			this.cmdMainDiry.TabIndex = 2;
			this.cmdMainDiry.Text = "...";
			this.ToolTip1.SetToolTip(this.cmdMainDiry, "Dateiordner einstellen§08569§");
			this.cmdMainDiry.UseVisualStyleBackColor = false;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCancel.Location = new System.Drawing.Point(640, 502);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(104, 25);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Schließen§08570§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// tabConvert
			// 
			this.tabConvert.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabConvert.Controls.Add(this.tpgData);
			this.tabConvert.Controls.Add(this.tpgVF);
			this.tabConvert.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabConvert.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tabConvert.ItemSize = new System.Drawing.Size(42, 18);
			this.tabConvert.Location = new System.Drawing.Point(24, 64);
			this.tabConvert.Name = "tabConvert";
			this.tabConvert.SelectedIndex = 0;
			this.tabConvert.Size = new System.Drawing.Size(752, 428);
			this.tabConvert.TabIndex = 3;
			this.tabConvert.Visible = false;
			// 
			// tpgData
			// 
			this.tpgData.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgData.Controls.Add(this.lstAccounts);
			this.tpgData.Controls.Add(this.cboInstalledMediaAction);
			this.tpgData.Controls.Add(this.cboPrivateMediaAction);
			this.tpgData.Controls.Add(this.cboPublicMediaAction);
			this.tpgData.Controls.Add(this.lblAccountInfo);
			this.tpgData.Controls.Add(this.chkInstalledVF);
			this.tpgData.Controls.Add(this.chkInstalledMedia);
			this.tpgData.Controls.Add(this.lblInstalled);
			this.tpgData.Controls.Add(this.chkInstalledData);
			this.tpgData.Controls.Add(this.lblConvertDataInfo);
			this.tpgData.Controls.Add(this.cmdNoAccounts);
			this.tpgData.Controls.Add(this.cmdAllAccounts);
			this.tpgData.Controls.Add(this.lblInfoData);
			this.tpgData.Controls.Add(this.chkPrivateData);
			this.tpgData.Controls.Add(this.chkPrivateMedia);
			this.tpgData.Controls.Add(this.lblPrivate);
			this.tpgData.Controls.Add(this.lblPublic);
			this.tpgData.Controls.Add(this.chkPublicVF);
			this.tpgData.Controls.Add(this.chkPublicData);
			this.tpgData.Controls.Add(this.chkPrivateTraining);
			this.tpgData.Controls.Add(this.chkPublicMedia);
			this.tpgData.Controls.Add(this.cmdConvertData);
			this.tpgData.Controls.Add(this.cmdCancelConvertData);
			this.tpgData.Controls.Add(this.chkPrivateVF);
			this.tpgData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgData.Location = new System.Drawing.Point(4, 22);
			this.tpgData.Name = "tpgData";
			this.tpgData.Size = new System.Drawing.Size(744, 402);
			this.tpgData.TabIndex = 1;
			this.tpgData.Text = "&Alle Daten übertragen§08571§";
			// 
			// lstAccounts
			// 
			this.lstAccounts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.lstAccounts.CheckOnClick = true;
			this.lstAccounts.ColumnWidth = 120;
			this.lstAccounts.FormattingEnabled = true;
			this.lstAccounts.IntegralHeight = false;
			this.lstAccounts.Location = new System.Drawing.Point(24, 88);
			this.lstAccounts.MultiColumn = true;
			this.lstAccounts.Name = "lstAccounts";
			this.lstAccounts.Size = new System.Drawing.Size(328, 81);
			this.lstAccounts.Sorted = true;
			this.lstAccounts.TabIndex = 2;
			// 
			// cboInstalledMediaAction
			// 
			this.cboInstalledMediaAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInstalledMediaAction.FormattingEnabled = true;
			this.cboInstalledMediaAction.Location = new System.Drawing.Point(528, 216);
			this.cboInstalledMediaAction.Name = "cboInstalledMediaAction";
			this.cboInstalledMediaAction.Size = new System.Drawing.Size(104, 22);
			this.cboInstalledMediaAction.TabIndex = 19;
			// 
			// cboPrivateMediaAction
			// 
			this.cboPrivateMediaAction.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cboPrivateMediaAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrivateMediaAction.FormattingEnabled = true;
			this.cboPrivateMediaAction.Location = new System.Drawing.Point(144, 300);
			this.cboPrivateMediaAction.Name = "cboPrivateMediaAction";
			this.cboPrivateMediaAction.Size = new System.Drawing.Size(104, 22);
			this.cboPrivateMediaAction.TabIndex = 8;
			// 
			// cboPublicMediaAction
			// 
			this.cboPublicMediaAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPublicMediaAction.FormattingEnabled = true;
			this.cboPublicMediaAction.Location = new System.Drawing.Point(528, 104);
			this.cboPublicMediaAction.Name = "cboPublicMediaAction";
			this.cboPublicMediaAction.Size = new System.Drawing.Size(104, 22);
			this.cboPublicMediaAction.TabIndex = 14;
			// 
			// lblAccountInfo
			// 
			this.lblAccountInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblAccountInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblAccountInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAccountInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAccountInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblAccountInfo.Location = new System.Drawing.Point(24, 204);
			this.lblAccountInfo.Name = "lblAccountInfo";
			this.lblAccountInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAccountInfo.Size = new System.Drawing.Size(328, 76);
			this.lblAccountInfo.TabIndex = 5;
			this.lblAccountInfo.Text = "#";
			// 
			// chkInstalledVF
			// 
			this.chkInstalledVF.AutoSize = true;
			this.chkInstalledVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkInstalledVF.Checked = true;
			this.chkInstalledVF.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkInstalledVF.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkInstalledVF.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkInstalledVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkInstalledVF.Location = new System.Drawing.Point(408, 200);
			this.chkInstalledVF.Name = "chkInstalledVF";
			this.chkInstalledVF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkInstalledVF.Size = new System.Drawing.Size(117, 18);
			this.chkInstalledVF.TabIndex = 17;
			this.chkInstalledVF.Text = "V+dateien§08572§";
			this.chkInstalledVF.UseVisualStyleBackColor = false;
			// 
			// chkInstalledMedia
			// 
			this.chkInstalledMedia.AutoSize = true;
			this.chkInstalledMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkInstalledMedia.Checked = true;
			this.chkInstalledMedia.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkInstalledMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkInstalledMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkInstalledMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkInstalledMedia.Location = new System.Drawing.Point(408, 220);
			this.chkInstalledMedia.Name = "chkInstalledMedia";
			this.chkInstalledMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkInstalledMedia.Size = new System.Drawing.Size(136, 18);
			this.chkInstalledMedia.TabIndex = 18;
			this.chkInstalledMedia.Text = "Media-Dateien§08573§";
			this.chkInstalledMedia.UseVisualStyleBackColor = false;
			this.chkInstalledMedia.CheckedChanged += new System.EventHandler(this.chkInstalledMedia_CheckedChanged);
			// 
			// lblInstalled
			// 
			this.lblInstalled.AutoSize = true;
			this.lblInstalled.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInstalled.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInstalled.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblInstalled.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInstalled.Location = new System.Drawing.Point(405, 176);
			this.lblInstalled.Name = "lblInstalled";
			this.lblInstalled.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInstalled.Size = new System.Drawing.Size(182, 16);
			this.lblInstalled.TabIndex = 16;
			this.lblInstalled.Text = "Mitgelieferte Daten:§08574§";
			// 
			// chkInstalledData
			// 
			this.chkInstalledData.AutoSize = true;
			this.chkInstalledData.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkInstalledData.Checked = true;
			this.chkInstalledData.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkInstalledData.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkInstalledData.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkInstalledData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkInstalledData.Location = new System.Drawing.Point(408, 240);
			this.chkInstalledData.Name = "chkInstalledData";
			this.chkInstalledData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkInstalledData.Size = new System.Drawing.Size(237, 18);
			this.chkInstalledData.TabIndex = 20;
			this.chkInstalledData.Text = "Wörterbücher und Spracherkenner§08575§";
			this.chkInstalledData.UseVisualStyleBackColor = false;
			// 
			// lblConvertDataInfo
			// 
			this.lblConvertDataInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblConvertDataInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblConvertDataInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvertDataInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConvertDataInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblConvertDataInfo.Location = new System.Drawing.Point(408, 316);
			this.lblConvertDataInfo.Name = "lblConvertDataInfo";
			this.lblConvertDataInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvertDataInfo.Size = new System.Drawing.Size(320, 37);
			this.lblConvertDataInfo.TabIndex = 21;
			this.lblConvertDataInfo.Text = "Die ausgewählten Daten werden umgewandelt. Das kann mehrere Minuten dauern; bitte haben Sie etwas Geduld.§08576§";
			this.lblConvertDataInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblConvertDataInfo.Visible = false;
			// 
			// cmdNoAccounts
			// 
			this.cmdNoAccounts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdNoAccounts.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdNoAccounts.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNoAccounts.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdNoAccounts.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdNoAccounts.Location = new System.Drawing.Point(192, 172);
			this.cmdNoAccounts.Name = "cmdNoAccounts";
			this.cmdNoAccounts.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNoAccounts.Size = new System.Drawing.Size(160, 25);
			this.cmdNoAccounts.TabIndex = 4;
			this.cmdNoAccounts.Text = "Kein Anwenderkonto§08577§";
			this.cmdNoAccounts.UseVisualStyleBackColor = false;
			this.cmdNoAccounts.Click += new System.EventHandler(this.cmdNoAccounts_Click);
			// 
			// cmdAllAccounts
			// 
			this.cmdAllAccounts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdAllAccounts.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdAllAccounts.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAllAccounts.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdAllAccounts.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdAllAccounts.Location = new System.Drawing.Point(24, 172);
			this.cmdAllAccounts.Name = "cmdAllAccounts";
			this.cmdAllAccounts.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAllAccounts.Size = new System.Drawing.Size(160, 25);
			this.cmdAllAccounts.TabIndex = 3;
			this.cmdAllAccounts.Text = "Alle Anwenderkonten§08578§";
			this.cmdAllAccounts.UseVisualStyleBackColor = false;
			this.cmdAllAccounts.Click += new System.EventHandler(this.cmdAllAccounts_Click);
			// 
			// lblInfoData
			// 
			this.lblInfoData.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInfoData.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfoData.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInfoData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInfoData.Location = new System.Drawing.Point(24, 12);
			this.lblInfoData.Name = "lblInfoData";
			this.lblInfoData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfoData.Size = new System.Drawing.Size(704, 33);
			this.lblInfoData.TabIndex = 0;
			this.lblInfoData.Text = "#";
			// 
			// chkPrivateData
			// 
			this.chkPrivateData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkPrivateData.AutoSize = true;
			this.chkPrivateData.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPrivateData.Checked = true;
			this.chkPrivateData.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrivateData.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPrivateData.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPrivateData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPrivateData.Location = new System.Drawing.Point(24, 324);
			this.chkPrivateData.Name = "chkPrivateData";
			this.chkPrivateData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPrivateData.Size = new System.Drawing.Size(336, 18);
			this.chkPrivateData.TabIndex = 9;
			this.chkPrivateData.Text = "Einstellungen (Lernsysteme, Tutorsysteme, Menüs etc.)§08579§";
			this.chkPrivateData.UseVisualStyleBackColor = false;
			// 
			// chkPrivateMedia
			// 
			this.chkPrivateMedia.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkPrivateMedia.AutoSize = true;
			this.chkPrivateMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPrivateMedia.Checked = true;
			this.chkPrivateMedia.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrivateMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPrivateMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPrivateMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPrivateMedia.Location = new System.Drawing.Point(24, 304);
			this.chkPrivateMedia.Name = "chkPrivateMedia";
			this.chkPrivateMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPrivateMedia.Size = new System.Drawing.Size(136, 18);
			this.chkPrivateMedia.TabIndex = 7;
			this.chkPrivateMedia.Text = "Media-Dateien§08580§";
			this.chkPrivateMedia.UseVisualStyleBackColor = false;
			this.chkPrivateMedia.CheckedChanged += new System.EventHandler(this.chkPrivateMedia_CheckedChanged);
			// 
			// lblPrivate
			// 
			this.lblPrivate.AutoSize = true;
			this.lblPrivate.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPrivate.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPrivate.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblPrivate.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPrivate.Location = new System.Drawing.Point(21, 64);
			this.lblPrivate.Name = "lblPrivate";
			this.lblPrivate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPrivate.Size = new System.Drawing.Size(177, 16);
			this.lblPrivate.TabIndex = 1;
			this.lblPrivate.Text = "Persönliche Daten:§08581§";
			// 
			// lblPublic
			// 
			this.lblPublic.AutoSize = true;
			this.lblPublic.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPublic.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPublic.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblPublic.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPublic.Location = new System.Drawing.Point(405, 64);
			this.lblPublic.Name = "lblPublic";
			this.lblPublic.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPublic.Size = new System.Drawing.Size(171, 16);
			this.lblPublic.TabIndex = 11;
			this.lblPublic.Text = "Öffentliche Daten:§08582§";
			// 
			// chkPublicVF
			// 
			this.chkPublicVF.AutoSize = true;
			this.chkPublicVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPublicVF.Checked = true;
			this.chkPublicVF.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPublicVF.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPublicVF.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPublicVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPublicVF.Location = new System.Drawing.Point(408, 88);
			this.chkPublicVF.Name = "chkPublicVF";
			this.chkPublicVF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPublicVF.Size = new System.Drawing.Size(117, 18);
			this.chkPublicVF.TabIndex = 12;
			this.chkPublicVF.Text = "V+dateien§08583§";
			this.chkPublicVF.UseVisualStyleBackColor = false;
			// 
			// chkPublicData
			// 
			this.chkPublicData.AutoSize = true;
			this.chkPublicData.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPublicData.Checked = true;
			this.chkPublicData.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPublicData.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPublicData.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPublicData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPublicData.Location = new System.Drawing.Point(408, 128);
			this.chkPublicData.Name = "chkPublicData";
			this.chkPublicData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPublicData.Size = new System.Drawing.Size(336, 18);
			this.chkPublicData.TabIndex = 15;
			this.chkPublicData.Text = "Einstellungen (Lernsysteme, Tutorsysteme, Menüs etc.)§08584§";
			this.chkPublicData.UseVisualStyleBackColor = false;
			// 
			// chkPrivateTraining
			// 
			this.chkPrivateTraining.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkPrivateTraining.AutoSize = true;
			this.chkPrivateTraining.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPrivateTraining.Checked = true;
			this.chkPrivateTraining.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrivateTraining.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPrivateTraining.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPrivateTraining.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPrivateTraining.Location = new System.Drawing.Point(24, 344);
			this.chkPrivateTraining.Name = "chkPrivateTraining";
			this.chkPrivateTraining.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPrivateTraining.Size = new System.Drawing.Size(325, 18);
			this.chkPrivateTraining.TabIndex = 10;
			this.chkPrivateTraining.Text = "Lernergebnisse, Tutorien und gespeicherte Lektionen§08585§";
			this.chkPrivateTraining.UseVisualStyleBackColor = false;
			// 
			// chkPublicMedia
			// 
			this.chkPublicMedia.AutoSize = true;
			this.chkPublicMedia.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPublicMedia.Checked = true;
			this.chkPublicMedia.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPublicMedia.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPublicMedia.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPublicMedia.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPublicMedia.Location = new System.Drawing.Point(408, 108);
			this.chkPublicMedia.Name = "chkPublicMedia";
			this.chkPublicMedia.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPublicMedia.Size = new System.Drawing.Size(136, 18);
			this.chkPublicMedia.TabIndex = 13;
			this.chkPublicMedia.Text = "Media-Dateien§08586§";
			this.chkPublicMedia.UseVisualStyleBackColor = false;
			this.chkPublicMedia.CheckedChanged += new System.EventHandler(this.chkPublicMedia_CheckedChanged);
			// 
			// cmdConvertData
			// 
			this.cmdConvertData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdConvertData.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdConvertData.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdConvertData.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdConvertData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdConvertData.Location = new System.Drawing.Point(528, 364);
			this.cmdConvertData.Name = "cmdConvertData";
			this.cmdConvertData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdConvertData.Size = new System.Drawing.Size(192, 25);
			this.cmdConvertData.TabIndex = 22;
			this.cmdConvertData.Text = "&Übertragung beginnen§08587§";
			this.cmdConvertData.UseVisualStyleBackColor = false;
			this.cmdConvertData.Click += new System.EventHandler(this.cmdConvertData_Click);
			// 
			// cmdCancelConvertData
			// 
			this.cmdCancelConvertData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdCancelConvertData.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancelConvertData.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancelConvertData.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancelConvertData.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancelConvertData.Location = new System.Drawing.Point(408, 364);
			this.cmdCancelConvertData.Name = "cmdCancelConvertData";
			this.cmdCancelConvertData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancelConvertData.Size = new System.Drawing.Size(120, 25);
			this.cmdCancelConvertData.TabIndex = 23;
			this.cmdCancelConvertData.Text = "&Abbrechen§08588§";
			this.cmdCancelConvertData.UseVisualStyleBackColor = false;
			this.cmdCancelConvertData.Visible = false;
			this.cmdCancelConvertData.Click += new System.EventHandler(this.cmdCancelConvertData_Click);
			// 
			// chkPrivateVF
			// 
			this.chkPrivateVF.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.chkPrivateVF.AutoSize = true;
			this.chkPrivateVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPrivateVF.Checked = true;
			this.chkPrivateVF.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrivateVF.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPrivateVF.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPrivateVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPrivateVF.Location = new System.Drawing.Point(24, 284);
			this.chkPrivateVF.Name = "chkPrivateVF";
			this.chkPrivateVF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPrivateVF.Size = new System.Drawing.Size(117, 18);
			this.chkPrivateVF.TabIndex = 6;
			this.chkPrivateVF.Text = "V+dateien§08589§";
			this.chkPrivateVF.UseVisualStyleBackColor = false;
			// 
			// tpgVF
			// 
			this.tpgVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgVF.Controls.Add(this.cmdVocDiry);
			this.tpgVF.Controls.Add(this.lblConvertVocInfo);
			this.tpgVF.Controls.Add(this.cmdNoVFs);
			this.tpgVF.Controls.Add(this.txtVocDiry);
			this.tpgVF.Controls.Add(this.cmdAllVFs);
			this.tpgVF.Controls.Add(this.lstVoc);
			this.tpgVF.Controls.Add(this.lblVoc);
			this.tpgVF.Controls.Add(this.cmdConvertVoc);
			this.tpgVF.Controls.Add(this.pnlOptions);
			this.tpgVF.Controls.Add(this.cmdCancelConvertVoc);
			this.tpgVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgVF.Location = new System.Drawing.Point(4, 22);
			this.tpgVF.Name = "tpgVF";
			this.tpgVF.Size = new System.Drawing.Size(744, 402);
			this.tpgVF.TabIndex = 0;
			this.tpgVF.Text = "&Einzelne V+dateien übertragen§08590§";
			// 
			// cmdVocDiry
			// 
			this.cmdVocDiry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdVocDiry.BackColor = System.Drawing.SystemColors.Control;
			this.cmdVocDiry.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdVocDiry.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdVocDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdVocDiry.Location = new System.Drawing.Point(688, 40);
			this.cmdVocDiry.Name = "cmdVocDiry";
			this.cmdVocDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdVocDiry.Size = new System.Drawing.Size(32, 22);
			this.cmdVocDiry.TabIndex = 2;
			this.cmdVocDiry.Text = "...";
			this.cmdVocDiry.UseVisualStyleBackColor = false;
			// 
			// lblConvertVocInfo
			// 
			this.lblConvertVocInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblConvertVocInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblConvertVocInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblConvertVocInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConvertVocInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblConvertVocInfo.Location = new System.Drawing.Point(408, 276);
			this.lblConvertVocInfo.Name = "lblConvertVocInfo";
			this.lblConvertVocInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblConvertVocInfo.Size = new System.Drawing.Size(312, 72);
			this.lblConvertVocInfo.TabIndex = 7;
			this.lblConvertVocInfo.Text = "Die ausgewählten V+dateien werden umgewandelt. Das kann mehrere Minuten dauern; bitte haben Sie etwas Geduld.§08591§";
			this.lblConvertVocInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblConvertVocInfo.Visible = false;
			// 
			// cmdNoVFs
			// 
			this.cmdNoVFs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdNoVFs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdNoVFs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNoVFs.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdNoVFs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdNoVFs.Location = new System.Drawing.Point(144, 364);
			this.cmdNoVFs.Name = "cmdNoVFs";
			this.cmdNoVFs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNoVFs.Size = new System.Drawing.Size(120, 25);
			this.cmdNoVFs.TabIndex = 5;
			this.cmdNoVFs.Text = "Nichts markieren§08592§";
			this.cmdNoVFs.UseVisualStyleBackColor = false;
			this.cmdNoVFs.Click += new System.EventHandler(this.cmdNoVFs_Click);
			// 
			// txtVocDiry
			// 
			this.txtVocDiry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtVocDiry.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtVocDiry.Location = new System.Drawing.Point(24, 41);
			this.txtVocDiry.Name = "txtVocDiry";
			this.txtVocDiry.ReadOnly = true;
			this.txtVocDiry.Size = new System.Drawing.Size(656, 20);
			this.txtVocDiry.TabIndex = 1;
			this.txtVocDiry.TextChanged += new System.EventHandler(this.txtVocDiry_TextChanged);
			// 
			// cmdAllVFs
			// 
			this.cmdAllVFs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdAllVFs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdAllVFs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAllVFs.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdAllVFs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdAllVFs.Location = new System.Drawing.Point(24, 364);
			this.cmdAllVFs.Name = "cmdAllVFs";
			this.cmdAllVFs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAllVFs.Size = new System.Drawing.Size(120, 25);
			this.cmdAllVFs.TabIndex = 4;
			this.cmdAllVFs.Text = "Alles markieren§08593§";
			this.cmdAllVFs.UseVisualStyleBackColor = false;
			this.cmdAllVFs.Click += new System.EventHandler(this.cmdAllVFs_Click);
			// 
			// lstVoc
			// 
			this.lstVoc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.lstVoc.CheckOnClick = true;
			this.lstVoc.FormattingEnabled = true;
			this.lstVoc.IntegralHeight = false;
			this.lstVoc.Location = new System.Drawing.Point(24, 72);
			this.lstVoc.Name = "lstVoc";
			this.lstVoc.Size = new System.Drawing.Size(240, 284);
			this.lstVoc.Sorted = true;
			this.lstVoc.TabIndex = 3;
			// 
			// lblVoc
			// 
			this.lblVoc.AutoSize = true;
			this.lblVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblVoc.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblVoc.Location = new System.Drawing.Point(21, 17);
			this.lblVoc.Name = "lblVoc";
			this.lblVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblVoc.Size = new System.Drawing.Size(443, 16);
			this.lblVoc.TabIndex = 0;
			this.lblVoc.Text = "Markierte V+dateien werden in die neue Version übertragen:§08594§";
			this.lblVoc.Visible = false;
			// 
			// cmdConvertVoc
			// 
			this.cmdConvertVoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdConvertVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdConvertVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdConvertVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdConvertVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdConvertVoc.Location = new System.Drawing.Point(528, 364);
			this.cmdConvertVoc.Name = "cmdConvertVoc";
			this.cmdConvertVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdConvertVoc.Size = new System.Drawing.Size(192, 25);
			this.cmdConvertVoc.TabIndex = 8;
			this.cmdConvertVoc.Text = "&Übertragung beginnen§08595§";
			this.cmdConvertVoc.UseVisualStyleBackColor = false;
			this.cmdConvertVoc.Click += new System.EventHandler(this.cmdConvertVoc_Click);
			// 
			// pnlOptions
			// 
			this.pnlOptions.BackColor = System.Drawing.SystemColors.Highlight;
			this.pnlOptions.Controls.Add(this.optPublicVF);
			this.pnlOptions.Controls.Add(this.optPrivateVF);
			this.pnlOptions.Controls.Add(this.lblPrivateVFInfo);
			this.pnlOptions.Controls.Add(this.lblPublicVFInfo);
			this.pnlOptions.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlOptions.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlOptions.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.pnlOptions.Location = new System.Drawing.Point(280, 72);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlOptions.Size = new System.Drawing.Size(448, 104);
			this.pnlOptions.TabIndex = 6;
			this.pnlOptions.Visible = false;
			// 
			// lblPrivateVFInfo
			// 
			this.lblPrivateVFInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblPrivateVFInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPrivateVFInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPrivateVFInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPrivateVFInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPrivateVFInfo.Location = new System.Drawing.Point(16, 65);
			this.lblPrivateVFInfo.Name = "lblPrivateVFInfo";
			this.lblPrivateVFInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPrivateVFInfo.Size = new System.Drawing.Size(424, 31);
			this.lblPrivateVFInfo.TabIndex = 3;
			this.lblPrivateVFInfo.Text = "(nur unter Ihrem Kürzel zugänglich)§08596§";
			this.lblPrivateVFInfo.Click += new System.EventHandler(this.lblPrivateVFInfo_Click);
			// 
			// lblPublicVFInfo
			// 
			this.lblPublicVFInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblPublicVFInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblPublicVFInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPublicVFInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPublicVFInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblPublicVFInfo.Location = new System.Drawing.Point(16, 16);
			this.lblPublicVFInfo.Name = "lblPublicVFInfo";
			this.lblPublicVFInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPublicVFInfo.Size = new System.Drawing.Size(424, 31);
			this.lblPublicVFInfo.TabIndex = 1;
			this.lblPublicVFInfo.Text = "(allen Anwendern auf diesem System zugänglich)§08597§";
			this.lblPublicVFInfo.Click += new System.EventHandler(this.lblPublicVFInfo_Click);
			// 
			// cmdCancelConvertVoc
			// 
			this.cmdCancelConvertVoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdCancelConvertVoc.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancelConvertVoc.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancelConvertVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancelConvertVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancelConvertVoc.Location = new System.Drawing.Point(408, 364);
			this.cmdCancelConvertVoc.Name = "cmdCancelConvertVoc";
			this.cmdCancelConvertVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancelConvertVoc.Size = new System.Drawing.Size(120, 25);
			this.cmdCancelConvertVoc.TabIndex = 9;
			this.cmdCancelConvertVoc.Text = "&Abbrechen§08598§";
			this.cmdCancelConvertVoc.UseVisualStyleBackColor = false;
			this.cmdCancelConvertVoc.Visible = false;
			this.cmdCancelConvertVoc.Click += new System.EventHandler(this.cmdCancelConvertVoc_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lblStatus.BackColor = System.Drawing.SystemColors.Control;
			this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblStatus.Location = new System.Drawing.Point(24, 492);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatus.Size = new System.Drawing.Size(608, 17);
			this.lblStatus.TabIndex = 4;
			this.lblStatus.Text = "Dateiname§08599§";
			this.lblStatus.Visible = false;
			// 
			// picProgress
			// 
			this.picProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.picProgress.BackColor = System.Drawing.SystemColors.Control;
			this.picProgress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picProgress.Cursor = System.Windows.Forms.Cursors.Default;
			this.picProgress.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.picProgress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picProgress.Location = new System.Drawing.Point(24, 512);
			this.picProgress.Name = "picProgress";
			this.picProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picProgress.Size = new System.Drawing.Size(608, 16);
			this.picProgress.TabIndex = 21;
			this.picProgress.TabStop = false;
			this.picProgress.Visible = false;
			// 
			// lblEnterDiry
			// 
			this.lblEnterDiry.AutoSize = true;
			this.lblEnterDiry.BackColor = System.Drawing.SystemColors.Control;
			this.lblEnterDiry.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblEnterDiry.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnterDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEnterDiry.Location = new System.Drawing.Point(24, 14);
			this.lblEnterDiry.Name = "lblEnterDiry";
			this.lblEnterDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblEnterDiry.Size = new System.Drawing.Size(13, 14);
			this.lblEnterDiry.TabIndex = 0;
			this.lblEnterDiry.Text = "#";
			// 
			// txtMainDiry
			// 
			this.txtMainDiry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtMainDiry.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtMainDiry.Location = new System.Drawing.Point(24, 32);
			this.txtMainDiry.Name = "txtMainDiry";
			this.txtMainDiry.ReadOnly = true;
			this.txtMainDiry.Size = new System.Drawing.Size(704, 20);
			this.txtMainDiry.TabIndex = 1;
			this.txtMainDiry.TextChanged += new System.EventHandler(this.txtMainDiry_TextChanged);
			// 
			// wConvertVT4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(794, 540);
			this.Controls.Add(this.cmdMainDiry);
			this.Controls.Add(this.txtMainDiry);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.tabConvert);
			this.Controls.Add(this.lblEnterDiry);
			this.Controls.Add(this.picProgress);
			this.Controls.Add(this.lblStatus);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wConvertVT4";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.tabConvert.ResumeLayout(false);
			this.tpgData.ResumeLayout(false);
			this.tpgData.PerformLayout();
			this.tpgVF.ResumeLayout(false);
			this.tpgVF.PerformLayout();
			this.pnlOptions.ResumeLayout(false);
			this.pnlOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
