namespace Vok.GUI.Win.Online.Wiki
{
	partial class wWikiUpload : global::System.Windows.Forms.Form
	{

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[global::System.Diagnostics.DebuggerNonUserCode()]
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

		//Wird vom Windows Form-Designer benötigt.
		private global::System.ComponentModel.IContainer components;

		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new global::System.ComponentModel.Container();
            this.ToolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
            this.cmdTestWikiPageName = new global::System.Windows.Forms.Button();
            this.cmdCancel = new global::System.Windows.Forms.Button();
            this.cmdUpload = new global::System.Windows.Forms.Button();
            this.lblWiki = new global::System.Windows.Forms.Label();
            this.cboWiki = new global::System.Windows.Forms.ComboBox();
            this.cmdWikiRef = new global::System.Windows.Forms.Button();
            this.txtFileName = new global::System.Windows.Forms.TextBox();
            this.lblFileName = new global::System.Windows.Forms.Label();
            this.cboTargetGroup = new global::System.Windows.Forms.ComboBox();
            this.cboStandardFolder = new global::System.Windows.Forms.ComboBox();
            this.lblStandardFolderCapt = new global::System.Windows.Forms.Label();
            this.lblTargetGroupCapt = new global::System.Windows.Forms.Label();
            this.cboTocField_1 = new global::System.Windows.Forms.ComboBox();
            this.cboTocField_0 = new global::System.Windows.Forms.ComboBox();
            this.lblChapterCapt = new global::System.Windows.Forms.Label();
            this.rtfLicence = new global::System.Windows.Forms.RichTextBox();
            this.chkLicenceAgree = new global::System.Windows.Forms.CheckBox();
            this.lblSettings = new global::System.Windows.Forms.Label();
            this.lblChapterTitle = new global::System.Windows.Forms.Label();
            this.txtWikiPageName = new global::System.Windows.Forms.TextBox();
            this.lblWikiPageName = new global::System.Windows.Forms.Label();
            this.lblInfo = new global::System.Windows.Forms.Label();
            this.lblLicence = new global::System.Windows.Forms.Label();
            this.lblCopyright = new global::System.Windows.Forms.LinkLabel();
            this.lblTitle = new global::System.Windows.Forms.Label();
            this.cboTocField_2 = new global::System.Windows.Forms.ComboBox();
            this.rtfInfo = new global::System.Windows.Forms.RichTextBox();
            this.tabWikiUpload = new global::System.Windows.Forms.TabControl();
            this.tpgSettings = new global::System.Windows.Forms.TabPage();
            this.lblFileNameHint = new global::System.Windows.Forms.Label();
            this.txtReferences = new global::System.Windows.Forms.TextBox();
            this.txtComment = new global::System.Windows.Forms.TextBox();
            this.txtContents = new global::System.Windows.Forms.TextBox();
            this.Label4 = new global::System.Windows.Forms.Label();
            this.lblReferences = new global::System.Windows.Forms.Label();
            this.lblComment = new global::System.Windows.Forms.Label();
            this.lblContents = new global::System.Windows.Forms.Label();
            this.cboTocField_3 = new global::System.Windows.Forms.ComboBox();
            this.tpgUpload = new global::System.Windows.Forms.TabPage();
            this.lblPatience = new global::System.Windows.Forms.Label();
            this.lblUploadTime = new global::System.Windows.Forms.Label();
            this.lblWikiPageLink = new global::System.Windows.Forms.Label();
            this.lblStatus = new global::System.Windows.Forms.Label();
            this.lblBorder1 = new global::System.Windows.Forms.Label();
            this.lblBorder2 = new global::System.Windows.Forms.Label();
            this.tmrUploadTime = new global::System.Windows.Forms.Timer(this.components);
            this.chkAutoClose = new global::System.Windows.Forms.CheckBox();
            this.tabWikiUpload.SuspendLayout();
            this.tpgSettings.SuspendLayout();
            this.tpgUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdTestWikiPageName
            // 
            this.cmdTestWikiPageName.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.cmdTestWikiPageName.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdTestWikiPageName.Enabled = false;
            this.cmdTestWikiPageName.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTestWikiPageName.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.cmdTestWikiPageName.Location = new global::System.Drawing.Point(344, 115);
            this.cmdTestWikiPageName.Name = "cmdTestWikiPageName";
            this.cmdTestWikiPageName.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdTestWikiPageName.Size = new global::System.Drawing.Size(200, 25);
            this.cmdTestWikiPageName.TabIndex = 9;
            this.cmdTestWikiPageName.Text = "Verfügbarkeit im Wiki prüfen§08891§";
            this.ToolTip1.SetToolTip(this.cmdTestWikiPageName, "Überprüft, ob der angegebene Name der Wiki-Seite noch frei ist§08892§");
            this.cmdTestWikiPageName.UseVisualStyleBackColor = false;
            this.cmdTestWikiPageName.Click += new global::System.EventHandler(this.cmdTestWikiPageName_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new global::System.Drawing.Point(680, 506);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new global::System.Drawing.Size(96, 25);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "S&chließen§08893§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new global::System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdUpload
            // 
            this.cmdUpload.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.cmdUpload.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdUpload.Enabled = false;
            this.cmdUpload.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.cmdUpload.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.cmdUpload.Location = new global::System.Drawing.Point(7, 228);
            this.cmdUpload.Name = "cmdUpload";
            this.cmdUpload.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdUpload.Size = new global::System.Drawing.Size(248, 40);
            this.cmdUpload.TabIndex = 5;
            this.cmdUpload.Text = "V+datei als Wiki-Seite hochladen§08894§";
            this.cmdUpload.UseVisualStyleBackColor = false;
            this.cmdUpload.Click += new global::System.EventHandler(this.cmdUpload_Click);
            // 
            // lblWiki
            // 
            this.lblWiki.AutoSize = true;
            this.lblWiki.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblWiki.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.lblWiki.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.lblWiki.Location = new global::System.Drawing.Point(16, 88);
            this.lblWiki.Name = "lblWiki";
            this.lblWiki.Size = new global::System.Drawing.Size(13, 14);
            this.lblWiki.TabIndex = 2;
            this.lblWiki.Text = "#";
            // 
            // cboWiki
            // 
            this.cboWiki.DropDownHeight = 200;
            this.cboWiki.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWiki.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.cboWiki.FormattingEnabled = true;
            this.cboWiki.IntegralHeight = false;
            this.cboWiki.Location = new global::System.Drawing.Point(192, 85);
            this.cboWiki.Name = "cboWiki";
            this.cboWiki.Size = new global::System.Drawing.Size(336, 22);
            this.cboWiki.TabIndex = 3;
            this.cboWiki.SelectedIndexChanged += new global::System.EventHandler(this.cboWiki_SelectedIndexChanged);
            // 
            // cmdWikiRef
            // 
            this.cmdWikiRef.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdWikiRef.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdWikiRef.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdWikiRef.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.cmdWikiRef.Location = new global::System.Drawing.Point(536, 83);
            this.cmdWikiRef.Name = "cmdWikiRef";
            this.cmdWikiRef.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdWikiRef.Size = new global::System.Drawing.Size(200, 25);
            this.cmdWikiRef.TabIndex = 4;
            this.cmdWikiRef.Text = "Einstellungen und Benutzerkonto ...§08895§";
            this.cmdWikiRef.UseVisualStyleBackColor = false;
            this.cmdWikiRef.Click += new global::System.EventHandler(this.cmdWikiRef_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.AcceptsReturn = true;
            this.txtFileName.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtFileName.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.txtFileName.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFileName.Location = new global::System.Drawing.Point(184, 89);
            this.txtFileName.MaxLength = 0;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.txtFileName.Size = new global::System.Drawing.Size(152, 20);
            this.txtFileName.TabIndex = 6;
            this.txtFileName.TextChanged += new global::System.EventHandler(this.txtFileName_TextChanged);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblFileName.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblFileName.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblFileName.Location = new global::System.Drawing.Point(8, 92);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblFileName.Size = new global::System.Drawing.Size(102, 14);
            this.lblFileName.TabIndex = 5;
            this.lblFileName.Text = "Dateiname:§08896§";
            // 
            // cboTargetGroup
            // 
            this.cboTargetGroup.BackColor = global::System.Drawing.SystemColors.Window;
            this.cboTargetGroup.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTargetGroup.DropDownHeight = 400;
            this.cboTargetGroup.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTargetGroup.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTargetGroup.FormattingEnabled = true;
            this.cboTargetGroup.IntegralHeight = false;
            this.cboTargetGroup.Location = new global::System.Drawing.Point(184, 63);
            this.cboTargetGroup.Name = "cboTargetGroup";
            this.cboTargetGroup.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cboTargetGroup.Size = new global::System.Drawing.Size(152, 22);
            this.cboTargetGroup.TabIndex = 4;
            this.cboTargetGroup.SelectedIndexChanged += new global::System.EventHandler(this.cboTargetGroup_SelectedIndexChanged);
            this.cboTargetGroup.Validated += new global::System.EventHandler(this.cboTargetGroup_Validated);
            // 
            // cboStandardFolder
            // 
            this.cboStandardFolder.BackColor = global::System.Drawing.SystemColors.Window;
            this.cboStandardFolder.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cboStandardFolder.DropDownHeight = 400;
            this.cboStandardFolder.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStandardFolder.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboStandardFolder.FormattingEnabled = true;
            this.cboStandardFolder.IntegralHeight = false;
            this.cboStandardFolder.Location = new global::System.Drawing.Point(184, 37);
            this.cboStandardFolder.Name = "cboStandardFolder";
            this.cboStandardFolder.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cboStandardFolder.Size = new global::System.Drawing.Size(152, 22);
            this.cboStandardFolder.TabIndex = 2;
            this.cboStandardFolder.SelectedIndexChanged += new global::System.EventHandler(this.cboStandardFolder_SelectedIndexChanged);
            this.cboStandardFolder.Validated += new global::System.EventHandler(this.cboStandardFolder_Validated);
            // 
            // lblStandardFolderCapt
            // 
            this.lblStandardFolderCapt.AutoSize = true;
            this.lblStandardFolderCapt.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblStandardFolderCapt.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblStandardFolderCapt.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStandardFolderCapt.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblStandardFolderCapt.Location = new global::System.Drawing.Point(8, 40);
            this.lblStandardFolderCapt.Name = "lblStandardFolderCapt";
            this.lblStandardFolderCapt.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblStandardFolderCapt.Size = new global::System.Drawing.Size(204, 14);
            this.lblStandardFolderCapt.TabIndex = 1;
            this.lblStandardFolderCapt.Text = "Fremdsprache oder Sachgebiet:§08897§";
            // 
            // lblTargetGroupCapt
            // 
            this.lblTargetGroupCapt.AutoSize = true;
            this.lblTargetGroupCapt.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblTargetGroupCapt.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblTargetGroupCapt.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetGroupCapt.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblTargetGroupCapt.Location = new global::System.Drawing.Point(8, 66);
            this.lblTargetGroupCapt.Name = "lblTargetGroupCapt";
            this.lblTargetGroupCapt.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblTargetGroupCapt.Size = new global::System.Drawing.Size(195, 14);
            this.lblTargetGroupCapt.TabIndex = 3;
            this.lblTargetGroupCapt.Text = "Muttersprache der Zielgruppe:§08898§";
            // 
            // cboTocField_1
            // 
            this.cboTocField_1.BackColor = global::System.Drawing.SystemColors.Window;
            this.cboTocField_1.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTocField_1.DropDownHeight = 240;
            this.cboTocField_1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTocField_1.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTocField_1.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTocField_1.FormattingEnabled = true;
            this.cboTocField_1.IntegralHeight = false;
            this.cboTocField_1.Location = new global::System.Drawing.Point(304, 308);
            this.cboTocField_1.Name = "cboTocField_1";
            this.cboTocField_1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cboTocField_1.Size = new global::System.Drawing.Size(112, 22);
            this.cboTocField_1.TabIndex = 20;
            // 
            // cboTocField_0
            // 
            this.cboTocField_0.BackColor = global::System.Drawing.SystemColors.Window;
            this.cboTocField_0.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTocField_0.DropDownHeight = 240;
            this.cboTocField_0.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTocField_0.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTocField_0.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTocField_0.FormattingEnabled = true;
            this.cboTocField_0.IntegralHeight = false;
            this.cboTocField_0.Location = new global::System.Drawing.Point(184, 308);
            this.cboTocField_0.Name = "cboTocField_0";
            this.cboTocField_0.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cboTocField_0.Size = new global::System.Drawing.Size(112, 22);
            this.cboTocField_0.TabIndex = 19;
            // 
            // lblChapterCapt
            // 
            this.lblChapterCapt.AutoSize = true;
            this.lblChapterCapt.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblChapterCapt.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblChapterCapt.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChapterCapt.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblChapterCapt.Location = new global::System.Drawing.Point(8, 312);
            this.lblChapterCapt.Name = "lblChapterCapt";
            this.lblChapterCapt.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblChapterCapt.Size = new global::System.Drawing.Size(159, 14);
            this.lblChapterCapt.TabIndex = 18;
            this.lblChapterCapt.Text = "Struktur der Wiki-Seite:§08899§";
            // 
            // rtfLicence
            // 
            this.rtfLicence.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.rtfLicence.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.rtfLicence.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.rtfLicence.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.rtfLicence.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.rtfLicence.Location = new global::System.Drawing.Point(144, 40);
            this.rtfLicence.Name = "rtfLicence";
            this.rtfLicence.ReadOnly = true;
            this.rtfLicence.ScrollBars = global::System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtfLicence.Size = new global::System.Drawing.Size(616, 88);
            this.rtfLicence.TabIndex = 2;
            this.rtfLicence.Text = "#";
            this.rtfLicence.LinkClicked += new global::System.Windows.Forms.LinkClickedEventHandler(this.rtfMISC_LinkClicked);
            // 
            // chkLicenceAgree
            // 
            this.chkLicenceAgree.AutoSize = true;
            this.chkLicenceAgree.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.chkLicenceAgree.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.chkLicenceAgree.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLicenceAgree.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.chkLicenceAgree.Location = new global::System.Drawing.Point(7, 204);
            this.chkLicenceAgree.Name = "chkLicenceAgree";
            this.chkLicenceAgree.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.chkLicenceAgree.Size = new global::System.Drawing.Size(425, 18);
            this.chkLicenceAgree.TabIndex = 4;
            this.chkLicenceAgree.Text = "Ich habe die Bedingungen für den Upload verstanden und stimme ihnen zu§08900§";
            this.chkLicenceAgree.UseVisualStyleBackColor = false;
            this.chkLicenceAgree.CheckedChanged += new global::System.EventHandler(this.chkLicenceAgree_CheckedChanged);
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblSettings.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblSettings.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.lblSettings.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblSettings.Location = new global::System.Drawing.Point(8, 16);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblSettings.Size = new global::System.Drawing.Size(669, 14);
            this.lblSettings.TabIndex = 0;
            this.lblSettings.Text = "Bitte überprüfen Sie folgende Grundeinstellungen zur V+datei, die sich auf den Nam" +
    "en der Wiki-Seite auswirken:§08901§";
            // 
            // lblChapterTitle
            // 
            this.lblChapterTitle.AutoSize = true;
            this.lblChapterTitle.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblChapterTitle.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblChapterTitle.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.lblChapterTitle.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblChapterTitle.Location = new global::System.Drawing.Point(8, 288);
            this.lblChapterTitle.Name = "lblChapterTitle";
            this.lblChapterTitle.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblChapterTitle.Size = new global::System.Drawing.Size(392, 14);
            this.lblChapterTitle.TabIndex = 17;
            this.lblChapterTitle.Text = "Bitte geben Sie an, wie die Wiki-Seite strukturiert werden soll:§08902§";
            // 
            // txtWikiPageName
            // 
            this.txtWikiPageName.AcceptsReturn = true;
            this.txtWikiPageName.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.txtWikiPageName.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.txtWikiPageName.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWikiPageName.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.txtWikiPageName.Location = new global::System.Drawing.Point(184, 117);
            this.txtWikiPageName.MaxLength = 0;
            this.txtWikiPageName.Name = "txtWikiPageName";
            this.txtWikiPageName.ReadOnly = true;
            this.txtWikiPageName.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.txtWikiPageName.Size = new global::System.Drawing.Size(152, 20);
            this.txtWikiPageName.TabIndex = 8;
            this.txtWikiPageName.TextChanged += new global::System.EventHandler(this.txtWikiPageName_TextChanged);
            // 
            // lblWikiPageName
            // 
            this.lblWikiPageName.AutoSize = true;
            this.lblWikiPageName.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblWikiPageName.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblWikiPageName.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWikiPageName.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblWikiPageName.Location = new global::System.Drawing.Point(8, 120);
            this.lblWikiPageName.Name = "lblWikiPageName";
            this.lblWikiPageName.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblWikiPageName.Size = new global::System.Drawing.Size(148, 14);
            this.lblWikiPageName.TabIndex = 7;
            this.lblWikiPageName.Text = "Name der Wiki-Seite:§08903§";
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblInfo.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblInfo.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.lblInfo.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.lblInfo.Location = new global::System.Drawing.Point(16, 40);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblInfo.Size = new global::System.Drawing.Size(744, 32);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "#";
            // 
            // lblLicence
            // 
            this.lblLicence.AutoSize = true;
            this.lblLicence.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblLicence.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblLicence.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.lblLicence.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblLicence.Location = new global::System.Drawing.Point(8, 16);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblLicence.Size = new global::System.Drawing.Size(633, 14);
            this.lblLicence.TabIndex = 0;
            this.lblLicence.Text = "Sie dürfen die V+datei (= den \'Beitrag\') nur als Wiki-Seite hochladen, wenn Sie dem" +
    " Folgenden zustimmen:§08904§";
            // 
            // lblCopyright
            // 
            this.lblCopyright.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblCopyright.Font = new global::System.Drawing.Font("Arial", 10F);
            this.lblCopyright.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblCopyright.Location = new global::System.Drawing.Point(8, 40);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new global::System.Drawing.Size(136, 88);
            this.lblCopyright.TabIndex = 1;
            this.lblCopyright.TabStop = true;
            this.lblCopyright.Text = "Das Kopieren urheberrechtlich geschützter Werke ist verboten!";
            this.lblCopyright.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCopyright.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCopyright_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblTitle.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new global::System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new global::System.Drawing.Size(13, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "#";
            // 
            // cboTocField_2
            // 
            this.cboTocField_2.BackColor = global::System.Drawing.SystemColors.Window;
            this.cboTocField_2.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTocField_2.DropDownHeight = 240;
            this.cboTocField_2.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTocField_2.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTocField_2.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTocField_2.FormattingEnabled = true;
            this.cboTocField_2.IntegralHeight = false;
            this.cboTocField_2.Location = new global::System.Drawing.Point(424, 308);
            this.cboTocField_2.Name = "cboTocField_2";
            this.cboTocField_2.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cboTocField_2.Size = new global::System.Drawing.Size(112, 22);
            this.cboTocField_2.TabIndex = 21;
            // 
            // rtfInfo
            // 
            this.rtfInfo.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.rtfInfo.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.rtfInfo.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.rtfInfo.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.rtfInfo.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.rtfInfo.Location = new global::System.Drawing.Point(8, 130);
            this.rtfInfo.Name = "rtfInfo";
            this.rtfInfo.ReadOnly = true;
            this.rtfInfo.ScrollBars = global::System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtfInfo.Size = new global::System.Drawing.Size(752, 56);
            this.rtfInfo.TabIndex = 3;
            this.rtfInfo.Text = "#";
            this.rtfInfo.LinkClicked += new global::System.Windows.Forms.LinkClickedEventHandler(this.rtfMISC_LinkClicked);
            // 
            // tabWikiUpload
            // 
            this.tabWikiUpload.Controls.Add(this.tpgSettings);
            this.tabWikiUpload.Controls.Add(this.tpgUpload);
            this.tabWikiUpload.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.tabWikiUpload.Location = new global::System.Drawing.Point(8, 128);
            this.tabWikiUpload.Name = "tabWikiUpload";
            this.tabWikiUpload.SelectedIndex = 0;
            this.tabWikiUpload.Size = new global::System.Drawing.Size(776, 368);
            this.tabWikiUpload.TabIndex = 5;
            // 
            // tpgSettings
            // 
            this.tpgSettings.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.tpgSettings.Controls.Add(this.lblFileNameHint);
            this.tpgSettings.Controls.Add(this.cboTocField_0);
            this.tpgSettings.Controls.Add(this.txtWikiPageName);
            this.tpgSettings.Controls.Add(this.cboStandardFolder);
            this.tpgSettings.Controls.Add(this.cboTargetGroup);
            this.tpgSettings.Controls.Add(this.txtFileName);
            this.tpgSettings.Controls.Add(this.txtReferences);
            this.tpgSettings.Controls.Add(this.txtComment);
            this.tpgSettings.Controls.Add(this.txtContents);
            this.tpgSettings.Controls.Add(this.Label4);
            this.tpgSettings.Controls.Add(this.lblReferences);
            this.tpgSettings.Controls.Add(this.lblComment);
            this.tpgSettings.Controls.Add(this.lblContents);
            this.tpgSettings.Controls.Add(this.cboTocField_3);
            this.tpgSettings.Controls.Add(this.cboTocField_2);
            this.tpgSettings.Controls.Add(this.lblSettings);
            this.tpgSettings.Controls.Add(this.cmdTestWikiPageName);
            this.tpgSettings.Controls.Add(this.lblTargetGroupCapt);
            this.tpgSettings.Controls.Add(this.lblStandardFolderCapt);
            this.tpgSettings.Controls.Add(this.lblWikiPageName);
            this.tpgSettings.Controls.Add(this.lblChapterTitle);
            this.tpgSettings.Controls.Add(this.lblFileName);
            this.tpgSettings.Controls.Add(this.cboTocField_1);
            this.tpgSettings.Controls.Add(this.lblChapterCapt);
            this.tpgSettings.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.tpgSettings.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.tpgSettings.Location = new global::System.Drawing.Point(4, 23);
            this.tpgSettings.Name = "tpgSettings";
            this.tpgSettings.Padding = new global::System.Windows.Forms.Padding(3);
            this.tpgSettings.Size = new global::System.Drawing.Size(768, 341);
            this.tpgSettings.TabIndex = 0;
            this.tpgSettings.Text = "Einstellungen§08905§";
            // 
            // lblFileNameHint
            // 
            this.lblFileNameHint.BackColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblFileNameHint.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblFileNameHint.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameHint.ForeColor = global::System.Drawing.Color.White;
            this.lblFileNameHint.Location = new global::System.Drawing.Point(344, 33);
            this.lblFileNameHint.Name = "lblFileNameHint";
            this.lblFileNameHint.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblFileNameHint.Size = new global::System.Drawing.Size(416, 82);
            this.lblFileNameHint.TabIndex = 23;
            this.lblFileNameHint.Text = "#";
            this.lblFileNameHint.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtReferences
            // 
            this.txtReferences.AcceptsReturn = true;
            this.txtReferences.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtReferences.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.txtReferences.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReferences.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtReferences.Location = new global::System.Drawing.Point(144, 253);
            this.txtReferences.MaxLength = 0;
            this.txtReferences.Name = "txtReferences";
            this.txtReferences.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.txtReferences.Size = new global::System.Drawing.Size(608, 20);
            this.txtReferences.TabIndex = 16;
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtComment.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.txtComment.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComment.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtComment.Location = new global::System.Drawing.Point(144, 213);
            this.txtComment.MaxLength = 0;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.txtComment.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new global::System.Drawing.Size(608, 35);
            this.txtComment.TabIndex = 14;
            // 
            // txtContents
            // 
            this.txtContents.AcceptsReturn = true;
            this.txtContents.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtContents.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.txtContents.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContents.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtContents.Location = new global::System.Drawing.Point(144, 173);
            this.txtContents.MaxLength = 0;
            this.txtContents.Multiline = true;
            this.txtContents.Name = "txtContents";
            this.txtContents.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.txtContents.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
            this.txtContents.Size = new global::System.Drawing.Size(608, 35);
            this.txtContents.TabIndex = 12;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.Label4.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.Label4.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Bold);
            this.Label4.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.Label4.Location = new global::System.Drawing.Point(8, 152);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new global::System.Drawing.Size(440, 14);
            this.Label4.TabIndex = 10;
            this.Label4.Text = "Bitte überprüfen Sie die Angaben zum Inhalt und Ursprung der V+datei:§08906§";
            // 
            // lblReferences
            // 
            this.lblReferences.AutoSize = true;
            this.lblReferences.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblReferences.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblReferences.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferences.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblReferences.Location = new global::System.Drawing.Point(8, 256);
            this.lblReferences.Name = "lblReferences";
            this.lblReferences.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblReferences.Size = new global::System.Drawing.Size(82, 14);
            this.lblReferences.TabIndex = 15;
            this.lblReferences.Text = "Quelle:§08907§";
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblComment.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblComment.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComment.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblComment.Location = new global::System.Drawing.Point(8, 216);
            this.lblComment.Name = "lblComment";
            this.lblComment.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblComment.Size = new global::System.Drawing.Size(106, 14);
            this.lblComment.TabIndex = 13;
            this.lblComment.Text = "Kommentar:§08908§";
            // 
            // lblContents
            // 
            this.lblContents.AutoSize = true;
            this.lblContents.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblContents.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblContents.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContents.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblContents.Location = new global::System.Drawing.Point(8, 176);
            this.lblContents.Name = "lblContents";
            this.lblContents.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblContents.Size = new global::System.Drawing.Size(149, 14);
            this.lblContents.TabIndex = 11;
            this.lblContents.Text = "Inhaltsbeschreibung:§08909§";
            // 
            // cboTocField_3
            // 
            this.cboTocField_3.BackColor = global::System.Drawing.SystemColors.Window;
            this.cboTocField_3.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTocField_3.DropDownHeight = 240;
            this.cboTocField_3.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTocField_3.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTocField_3.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTocField_3.FormattingEnabled = true;
            this.cboTocField_3.IntegralHeight = false;
            this.cboTocField_3.Location = new global::System.Drawing.Point(544, 308);
            this.cboTocField_3.Name = "cboTocField_3";
            this.cboTocField_3.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cboTocField_3.Size = new global::System.Drawing.Size(112, 22);
            this.cboTocField_3.TabIndex = 22;
            // 
            // tpgUpload
            // 
            this.tpgUpload.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.tpgUpload.Controls.Add(this.lblPatience);
            this.tpgUpload.Controls.Add(this.lblUploadTime);
            this.tpgUpload.Controls.Add(this.lblWikiPageLink);
            this.tpgUpload.Controls.Add(this.lblStatus);
            this.tpgUpload.Controls.Add(this.rtfInfo);
            this.tpgUpload.Controls.Add(this.lblLicence);
            this.tpgUpload.Controls.Add(this.lblCopyright);
            this.tpgUpload.Controls.Add(this.cmdUpload);
            this.tpgUpload.Controls.Add(this.rtfLicence);
            this.tpgUpload.Controls.Add(this.chkLicenceAgree);
            this.tpgUpload.Controls.Add(this.lblBorder1);
            this.tpgUpload.Controls.Add(this.lblBorder2);
            this.tpgUpload.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.tpgUpload.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.tpgUpload.Location = new global::System.Drawing.Point(4, 23);
            this.tpgUpload.Name = "tpgUpload";
            this.tpgUpload.Padding = new global::System.Windows.Forms.Padding(3);
            this.tpgUpload.Size = new global::System.Drawing.Size(768, 341);
            this.tpgUpload.TabIndex = 1;
            this.tpgUpload.Text = "Upload§08910§";
            // 
            // lblPatience
            // 
            this.lblPatience.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblPatience.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblPatience.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblPatience.Location = new global::System.Drawing.Point(40, 280);
            this.lblPatience.Name = "lblPatience";
            this.lblPatience.Size = new global::System.Drawing.Size(688, 48);
            this.lblPatience.TabIndex = 9;
            this.lblPatience.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPatience.Visible = false;
            // 
            // lblUploadTime
            // 
            this.lblUploadTime.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblUploadTime.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.lblUploadTime.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblUploadTime.Location = new global::System.Drawing.Point(719, 233);
            this.lblUploadTime.Name = "lblUploadTime";
            this.lblUploadTime.Size = new global::System.Drawing.Size(40, 14);
            this.lblUploadTime.TabIndex = 8;
            this.lblUploadTime.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            this.lblUploadTime.Visible = false;
            // 
            // lblWikiPageLink
            // 
            this.lblWikiPageLink.AutoSize = true;
            this.lblWikiPageLink.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblWikiPageLink.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.lblWikiPageLink.Font = new global::System.Drawing.Font("Arial", 8.25F, ((global::System.Drawing.FontStyle)((global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Underline))), global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWikiPageLink.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblWikiPageLink.Location = new global::System.Drawing.Point(263, 252);
            this.lblWikiPageLink.Name = "lblWikiPageLink";
            this.lblWikiPageLink.Size = new global::System.Drawing.Size(19, 14);
            this.lblWikiPageLink.TabIndex = 7;
            this.lblWikiPageLink.Text = "    ";
            this.lblWikiPageLink.Visible = false;
            this.lblWikiPageLink.Click += new global::System.EventHandler(this.lblWikiPageLink_Click);
            this.lblWikiPageLink.MouseEnter += new global::System.EventHandler(this.lblWikiPageLink_MouseEnter);
            this.lblWikiPageLink.MouseLeave += new global::System.EventHandler(this.lblWikiPageLink_MouseLeave);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = global::System.Drawing.SystemColors.Highlight;
            this.lblStatus.Font = new global::System.Drawing.Font("Arial", 8.25F);
            this.lblStatus.ForeColor = global::System.Drawing.SystemColors.HighlightText;
            this.lblStatus.Location = new global::System.Drawing.Point(263, 233);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new global::System.Drawing.Size(19, 14);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "    ";
            // 
            // lblBorder1
            // 
            this.lblBorder1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblBorder1.BackColor = global::System.Drawing.Color.Red;
            this.lblBorder1.ForeColor = global::System.Drawing.Color.White;
            this.lblBorder1.Location = new global::System.Drawing.Point(6, 38);
            this.lblBorder1.Name = "lblBorder1";
            this.lblBorder1.Size = new global::System.Drawing.Size(756, 92);
            this.lblBorder1.TabIndex = 7;
            // 
            // lblBorder2
            // 
            this.lblBorder2.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblBorder2.BackColor = global::System.Drawing.Color.Red;
            this.lblBorder2.ForeColor = global::System.Drawing.Color.White;
            this.lblBorder2.Location = new global::System.Drawing.Point(6, 128);
            this.lblBorder2.Name = "lblBorder2";
            this.lblBorder2.Size = new global::System.Drawing.Size(756, 60);
            this.lblBorder2.TabIndex = 8;
            // 
            // tmrUploadTime
            // 
            this.tmrUploadTime.Interval = 200;
            this.tmrUploadTime.Tick += new global::System.EventHandler(this.tmrUploadTime_Tick);
            // 
            // chkAutoClose
            // 
            this.chkAutoClose.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.chkAutoClose.AutoSize = true;
            this.chkAutoClose.BackColor = global::System.Drawing.SystemColors.Control;
            this.chkAutoClose.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.chkAutoClose.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoClose.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.chkAutoClose.Location = new global::System.Drawing.Point(24, 514);
            this.chkAutoClose.Name = "chkAutoClose";
            this.chkAutoClose.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.chkAutoClose.Size = new global::System.Drawing.Size(347, 18);
            this.chkAutoClose.TabIndex = 7;
            this.chkAutoClose.Text = "Fenster nach erfolgreichem Upload automatisch schließen§08911§";
            this.chkAutoClose.UseVisualStyleBackColor = false;
            // 
            // wWikiUpload
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = global::System.Drawing.SystemColors.Control;
            this.ClientSize = new global::System.Drawing.Size(794, 540);
            this.Controls.Add(this.chkAutoClose);
            this.Controls.Add(this.tabWikiUpload);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.cmdWikiRef);
            this.Controls.Add(this.cboWiki);
            this.Controls.Add(this.lblWiki);
            this.Controls.Add(this.cmdCancel);
            this.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wWikiUpload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.HelpButtonClicked += new global::System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new global::System.EventHandler(this.Form_Activated);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Shown += new global::System.EventHandler(this.Form_Shown);
            this.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.tabWikiUpload.ResumeLayout(false);
            this.tpgSettings.ResumeLayout(false);
            this.tpgSettings.PerformLayout();
            this.tpgUpload.ResumeLayout(false);
            this.tpgUpload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private global::System.Windows.Forms.ToolTip ToolTip1;
		private global::System.Windows.Forms.Button cmdCancel;
		private global::System.Windows.Forms.Button cmdUpload;
		private global::System.Windows.Forms.Label lblWiki;
		private global::System.Windows.Forms.ComboBox cboWiki;
		private global::System.Windows.Forms.Button cmdWikiRef;
		private global::System.Windows.Forms.TextBox txtFileName;
		private global::System.Windows.Forms.Label lblFileName;
		private global::System.Windows.Forms.ComboBox cboTargetGroup;
		private global::System.Windows.Forms.ComboBox cboStandardFolder;
		private global::System.Windows.Forms.Label lblStandardFolderCapt;
		private global::System.Windows.Forms.Label lblTargetGroupCapt;
		private global::System.Windows.Forms.ComboBox cboTocField_1;
		private global::System.Windows.Forms.ComboBox cboTocField_0;
		private global::System.Windows.Forms.Label lblChapterCapt;
		private global::System.Windows.Forms.RichTextBox rtfLicence;
		private global::System.Windows.Forms.CheckBox chkLicenceAgree;
		private global::System.Windows.Forms.Label lblSettings;
		private global::System.Windows.Forms.Label lblChapterTitle;
		private global::System.Windows.Forms.TextBox txtWikiPageName;
		private global::System.Windows.Forms.Label lblWikiPageName;
		private global::System.Windows.Forms.Label lblInfo;
		private global::System.Windows.Forms.Label lblLicence;
		private global::System.Windows.Forms.LinkLabel lblCopyright;
		private global::System.Windows.Forms.Label lblTitle;
		private global::System.Windows.Forms.Button cmdTestWikiPageName;
		private global::System.Windows.Forms.ComboBox cboTocField_2;
		private global::System.Windows.Forms.RichTextBox rtfInfo;
		private global::System.Windows.Forms.TabControl tabWikiUpload;
		private global::System.Windows.Forms.TabPage tpgSettings;
		private global::System.Windows.Forms.TabPage tpgUpload;
		private global::System.Windows.Forms.ComboBox cboTocField_3;
		private global::System.Windows.Forms.Label lblStatus;
		private global::System.Windows.Forms.Label lblBorder1;
		private global::System.Windows.Forms.Label lblBorder2;
		private global::System.Windows.Forms.Label lblWikiPageLink;
		private global::System.Windows.Forms.Label lblUploadTime;
		private global::System.Windows.Forms.Timer tmrUploadTime;
		private global::System.Windows.Forms.CheckBox chkAutoClose;
		private global::System.Windows.Forms.Label lblPatience;
		private global::System.Windows.Forms.Label lblReferences;
		private global::System.Windows.Forms.TextBox txtReferences;
		private global::System.Windows.Forms.Label lblComment;
		private global::System.Windows.Forms.TextBox txtComment;
		private global::System.Windows.Forms.Label lblContents;
		private global::System.Windows.Forms.TextBox txtContents;
		private global::System.Windows.Forms.Label Label4;
        private global::System.Windows.Forms.Label lblFileNameHint;

	}
}
