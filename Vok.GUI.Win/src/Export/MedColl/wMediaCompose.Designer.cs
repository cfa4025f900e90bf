namespace Vok.GUI.Win.Export.MedColl
{

	partial class wMediaCompose
	{
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkUseRigForEndings = new System.Windows.Forms.CheckBox();
			this.cmdRefTableAddFile = new System.Windows.Forms.Button();
			this.cmdRefTableAddFile.Click += new System.EventHandler(this.cmdRefTableAddFile_Click);
			this.cmdRefTableAddClipboard = new System.Windows.Forms.Button();
			this.cmdRefTableAddClipboard.Click += new System.EventHandler(this.cmdRefTableAddClipboard_Click);
			this.cmdRefTableAddFilenames = new System.Windows.Forms.Button();
			this.cmdRefTableAddFilenames.Click += new System.EventHandler(this.cmdRefTableAddFilenames_Click);
			this.cmdRefTableClear = new System.Windows.Forms.Button();
			this.cmdRefTableClear.Click += new System.EventHandler(this.cmdRefTableClear_Click);
			this.cboConvertAudioFormat = new System.Windows.Forms.ComboBox();
			this.cmdRefTableDelEntry = new System.Windows.Forms.Button();
			this.cmdRefTableDelEntry.Click += new System.EventHandler(this.cmdRefTableDelEntry_Click);
			this.txtSpeakerPriority = new System.Windows.Forms.TextBox();
			this.chkConvertAudio = new System.Windows.Forms.CheckBox();
			this.chkConvertAudio.CheckedChanged += new System.EventHandler(this.chkConvertAudio_CheckedChanged);
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.cboLang = new System.Windows.Forms.ComboBox();
			this.cboLang.SelectedIndexChanged += new System.EventHandler(this.cboLang_SelectedIndexChanged);
			this.lstSourceVF = new System.Windows.Forms.CheckedListBox();
			this.lstSourceVF.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstSourceVF_ItemCheck);
			this.lstSourceVF.Layout += new System.Windows.Forms.LayoutEventHandler(this.lstSourceVF_Layout);
			this.pnlLinType = new System.Windows.Forms.Panel();
			this.lblLinTypePhr = new System.Windows.Forms.Label();
			this.lblLinTypeWrd = new System.Windows.Forms.Label();
			this.lblLinType = new System.Windows.Forms.Label();
			this.lblUseRigForEndings = new System.Windows.Forms.Label();
			this.chkPhrGap = new System.Windows.Forms.CheckBox();
			this.chkWrdGap = new System.Windows.Forms.CheckBox();
			this.chkPhrLinNormal = new System.Windows.Forms.CheckBox();
			this.chkPhrLinComment = new System.Windows.Forms.CheckBox();
			this.chkPhrLinForm = new System.Windows.Forms.CheckBox();
			this.chkPhrAddInfo = new System.Windows.Forms.CheckBox();
			this.chkWrdLinNormal = new System.Windows.Forms.CheckBox();
			this.chkWrdLinComment = new System.Windows.Forms.CheckBox();
			this.chkWrdLinForm = new System.Windows.Forms.CheckBox();
			this.chkWrdAddInfo = new System.Windows.Forms.CheckBox();
			this.chkSeparateTWordAndTSent = new System.Windows.Forms.CheckBox();
			this.chkSeparateTWordAndTSent.CheckedChanged += new System.EventHandler(this.chkSeparateTWordAndTSent_CheckedChanged);
			this.cmdStart = new System.Windows.Forms.Button();
			this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
			this.lblVFiles = new System.Windows.Forms.Label();
			this.cboVersion = new System.Windows.Forms.ComboBox();
			this.cboVersion.TextChanged += new System.EventHandler(this.cboMISC_TextChanged);
			this.cboVersion.SelectedIndexChanged += new System.EventHandler(this.cboMISC_SelectedIndexChanged);
			this.lblVersion = new System.Windows.Forms.Label();
			this.cboProduct = new System.Windows.Forms.ComboBox();
			this.cboProduct.TextChanged += new System.EventHandler(this.cboMISC_TextChanged);
			this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboMISC_SelectedIndexChanged);
			this.lblProduct = new System.Windows.Forms.Label();
			this.cboProductType = new System.Windows.Forms.ComboBox();
			this.cboProductType.TextChanged += new System.EventHandler(this.cboMISC_TextChanged);
			this.cboProductType.SelectedIndexChanged += new System.EventHandler(this.cboMISC_SelectedIndexChanged);
			this.lblProductType = new System.Windows.Forms.Label();
			this.txtDestFileTools = new System.Windows.Forms.TextBox();
			this.lblDestFile = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmdAllSourceVF = new System.Windows.Forms.Button();
			this.cmdAllSourceVF.Click += new System.EventHandler(this.cmdAllSourceVF_Click);
			this.cmdNoneSourceVF = new System.Windows.Forms.Button();
			this.cmdNoneSourceVF.Click += new System.EventHandler(this.cmdNoneSourceVF_Click);
			this.pnlLanguage = new System.Windows.Forms.Panel();
			this.lblLang = new System.Windows.Forms.Label();
			this.cboSource = new System.Windows.Forms.ComboBox();
			this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
			this.lblSource = new System.Windows.Forms.Label();
			this.cboMedType = new System.Windows.Forms.ComboBox();
			this.cboMedType.SelectedIndexChanged += new System.EventHandler(this.cboMedType_SelectedIndexChanged);
			this.lblMedType = new System.Windows.Forms.Label();
			this.cboFilter = new System.Windows.Forms.ComboBox();
			this.cboFilter.SelectedIndexChanged += new System.EventHandler(this.cboContent_SelectedIndexChanged);
			this.lblFilter = new System.Windows.Forms.Label();
			this.cmdPrefs = new System.Windows.Forms.Button();
			this.cmdPrefs.Click += new System.EventHandler(this.cmdPrefs_Click);
			this.lstIgnore = new System.Windows.Forms.CheckedListBox();
			this.lstIgnore.Layout += new System.Windows.Forms.LayoutEventHandler(this.lstIgnore_Layout);
			this.lblAvoidTwins = new System.Windows.Forms.Label();
			this.chkIgnore = new System.Windows.Forms.CheckBox();
			this.chkIgnore.CheckedChanged += new System.EventHandler(this.chkIgnore_CheckedChanged);
			this.cmdIgnoreAll = new System.Windows.Forms.Button();
			this.cmdIgnoreNone = new System.Windows.Forms.Button();
			this.cmdDatabaseDiryChange = new System.Windows.Forms.Button();
			this.cmdDatabaseDiryChange.Click += new System.EventHandler(this.cmdDatabaseDiryChange_Click);
			this.txtDatabaseDiry = new System.Windows.Forms.TextBox();
			this.lblDatabaseDiry = new System.Windows.Forms.Label();
			this.fbdSource = new System.Windows.Forms.FolderBrowserDialog();
			this.lblVFs = new System.Windows.Forms.Label();
			this.errError = new System.Windows.Forms.ErrorProvider(this.components);
			this.pnlAudio = new System.Windows.Forms.Panel();
			this.chkAudioNormalize = new System.Windows.Forms.CheckBox();
			this.chkAudioCompress = new System.Windows.Forms.CheckBox();
			this.chkAudioCut = new System.Windows.Forms.CheckBox();
			this.tabCompose = new System.Windows.Forms.TabControl();
			this.tpgSourceVF = new System.Windows.Forms.TabPage();
			this.txtVFNewSuffix = new System.Windows.Forms.TextBox();
			this.chkVFNewSuffix = new System.Windows.Forms.CheckBox();
			this.chkVFNewSuffix.CheckedChanged += new System.EventHandler(this.chkVFNewSuffix_CheckedChanged);
			this.lblVFNewSuffixInfo = new System.Windows.Forms.Label();
			this.txtSourceVFInfo = new System.Windows.Forms.TextBox();
			this.tpgSourceRefTable = new System.Windows.Forms.TabPage();
			this.cmdChangeMedDiry = new System.Windows.Forms.Button();
			this.cmdChangeMedDiry.Click += new System.EventHandler(this.cmdMedDiryChange_Click);
			this.lblMedDiry = new System.Windows.Forms.Label();
			this.txtMedDiry = new System.Windows.Forms.TextBox();
			this.lvwRefTable = new System.Windows.Forms.ListView();
			this.lvwRefTable.Layout += new System.Windows.Forms.LayoutEventHandler(this.lvwRefTable_Layout);
			this.lvwRefTable.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwRefTable_ColumnClick);
			this.lvwRefTable.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvwRefTable_RetrieveVirtualItem);
			this.lvwRefTable.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvwRefTable_DrawColumnHeader);
			this.lblRefTable = new System.Windows.Forms.Label();
			this.tpgSourceMedColl = new System.Windows.Forms.TabPage();
			this.chkSourceMedCollFilter = new System.Windows.Forms.CheckBox();
			this.chkSourceMedCollFilter.CheckedChanged += new System.EventHandler(this.chkFilterMISC_CheckedChanged);
			this.pnlFilter = new System.Windows.Forms.Panel();
			this.cmdFilterReset = new System.Windows.Forms.Button();
			this.cmdFilterReset.Click += new System.EventHandler(this.cmdFilterReset_Click);
			this.cboFilterBookmark = new System.Windows.Forms.ComboBox();
			this.lblFilterBookmark = new System.Windows.Forms.Label();
			this.cboFilterDeleted = new System.Windows.Forms.ComboBox();
			this.lblFilterDeleted = new System.Windows.Forms.Label();
			this.cboFilterTested = new System.Windows.Forms.ComboBox();
			this.lblFilterTested = new System.Windows.Forms.Label();
			this.txtFilterDateMax = new System.Windows.Forms.TextBox();
			this.chkFilterDateMax = new System.Windows.Forms.CheckBox();
			this.chkFilterDateMax.CheckedChanged += new System.EventHandler(this.chkFilterMISC_CheckedChanged);
			this.txtFilterDateMin = new System.Windows.Forms.TextBox();
			this.lblFilterDate = new System.Windows.Forms.Label();
			this.chkFilterDateMin = new System.Windows.Forms.CheckBox();
			this.chkFilterDateMin.CheckedChanged += new System.EventHandler(this.chkFilterMISC_CheckedChanged);
			this.txtFilterTextMax = new System.Windows.Forms.TextBox();
			this.chkFilterTextMax = new System.Windows.Forms.CheckBox();
			this.chkFilterTextMax.CheckedChanged += new System.EventHandler(this.chkFilterMISC_CheckedChanged);
			this.txtFilterTextMin = new System.Windows.Forms.TextBox();
			this.cboFilterText = new System.Windows.Forms.ComboBox();
			this.lblFilterText = new System.Windows.Forms.Label();
			this.lblFilterInfo = new System.Windows.Forms.Label();
			this.chkFilterTextMin = new System.Windows.Forms.CheckBox();
			this.chkFilterTextMin.CheckedChanged += new System.EventHandler(this.chkFilterMISC_CheckedChanged);
			this.lblSourceMedColl = new System.Windows.Forms.Label();
			this.lstSourceMedColl = new System.Windows.Forms.CheckedListBox();
			this.lstSourceMedColl.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstSourceMedColl_ItemCheck);
			this.lstSourceMedColl.Layout += new System.Windows.Forms.LayoutEventHandler(this.lstSourceMedColl_Layout);
			this.cmdAllSourceMedColl = new System.Windows.Forms.Button();
			this.cmdAllSourceMedColl.Click += new System.EventHandler(this.cmdAllSourceMedColl_Click);
			this.cmdNoneSourceMedColl = new System.Windows.Forms.Button();
			this.cmdNoneSourceMedColl.Click += new System.EventHandler(this.cmdNoneSourceMedColl_Click);
			this.tpgIgnore = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.chkIgnoreSimilar = new System.Windows.Forms.CheckBox();
			this.chkIgnoreIdentical = new System.Windows.Forms.CheckBox();
			this.optDestFileNew = new System.Windows.Forms.RadioButton();
			this.optDestFileNew.CheckedChanged += new System.EventHandler(this.optMISC_CheckedChanged);
			this.optDestFileAppend = new System.Windows.Forms.RadioButton();
			this.optDestFileAppend.CheckedChanged += new System.EventHandler(this.optMISC_CheckedChanged);
			this.txtDestFileNew = new System.Windows.Forms.TextBox();
			this.txtDestFileNew.TextChanged += new System.EventHandler(this.txtDestFile_TextChanged);
			this.txtDestFileNew.Validated += new System.EventHandler(this.txtDestFile_Validated);
			this.txtDestFileNew.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDestFile_KeyUp);
			this.txtDestFileNew.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtDestFile_MouseClick);
			this.txtDestFileNew.Enter += new System.EventHandler(this.txtDestFile_Enter);
			this.cboDestFileAppend = new System.Windows.Forms.ComboBox();
			this.cboDestFileNewLocation = new System.Windows.Forms.ComboBox();
			this.pnlDatabase = new System.Windows.Forms.Panel();
			this.lblSpeakerPriority = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.cboAuthorType = new System.Windows.Forms.ComboBox();
			this.cboDestEntrySetDate = new System.Windows.Forms.ComboBox();
			this.lblDestEntrySetDate = new System.Windows.Forms.Label();
			this.cboDestEntrySetBookmark = new System.Windows.Forms.ComboBox();
			this.lblDestEntrySetBookmark = new System.Windows.Forms.Label();
			this.cboDestEntrySetDeleted = new System.Windows.Forms.ComboBox();
			this.lblDestEntrySetDeleted = new System.Windows.Forms.Label();
			this.cboDestEntrySetTested = new System.Windows.Forms.ComboBox();
			this.lblDestEntrySetTested = new System.Windows.Forms.Label();
			this.lblDestEntrySettings = new System.Windows.Forms.Label();
			this.tabDest = new System.Windows.Forms.TabControl();
			this.tpgDestMedColl = new System.Windows.Forms.TabPage();
			this.tpgDestMedCollTools = new System.Windows.Forms.TabPage();
			this.tpgDestEntrySettings = new System.Windows.Forms.TabPage();
			this.pnlLinType.SuspendLayout();
			this.pnlLanguage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.errError).BeginInit();
			this.pnlAudio.SuspendLayout();
			this.tabCompose.SuspendLayout();
			this.tpgSourceVF.SuspendLayout();
			this.tpgSourceRefTable.SuspendLayout();
			this.tpgSourceMedColl.SuspendLayout();
			this.pnlFilter.SuspendLayout();
			this.tpgIgnore.SuspendLayout();
			this.pnlDatabase.SuspendLayout();
			this.tabDest.SuspendLayout();
			this.tpgDestMedColl.SuspendLayout();
			this.tpgDestMedCollTools.SuspendLayout();
			this.tpgDestEntrySettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkUseRigForEndings
			// 
			this.chkUseRigForEndings.AutoSize = true;
			this.chkUseRigForEndings.Checked = true;
			this.chkUseRigForEndings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseRigForEndings.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkUseRigForEndings.Location = new System.Drawing.Point(8, 188);
			this.chkUseRigForEndings.Name = "chkUseRigForEndings";
			this.chkUseRigForEndings.Size = new System.Drawing.Size(259, 18);
			this.chkUseRigForEndings.TabIndex = 14;
			this.chkUseRigForEndings.Text = "Richtige Alternative als Text verwenden§07752§";
			this.ToolTip1.SetToolTip(this.chkUseRigForEndings, "Wenn eine Eingabezeile mit '-' beginnt (z.B. 'Bildschirm, -s'), wird die zugehöri" +
					"ge Richtige Alternative als 'Textvorlage' der Vertonung verwendet§07753§");
			this.chkUseRigForEndings.UseVisualStyleBackColor = true;
			// 
			// cmdRefTableAddFile
			// 
			this.cmdRefTableAddFile.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdRefTableAddFile.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdRefTableAddFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRefTableAddFile.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdRefTableAddFile.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdRefTableAddFile.Location = new System.Drawing.Point(239, 112);
			this.cmdRefTableAddFile.Name = "cmdRefTableAddFile";
			this.cmdRefTableAddFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRefTableAddFile.Size = new System.Drawing.Size(160, 25);
			this.cmdRefTableAddFile.TabIndex = 5;
			this.cmdRefTableAddFile.Text = "Textdatei ergänzen§07754§";
			this.ToolTip1.SetToolTip(this.cmdRefTableAddFile, "Ergänzt Zuordnungen (Text -> Dateiname) aus einer Textdatei (Format: Text<TAB>Dat" +
					"einame<ENTER>)§07755§");
			this.cmdRefTableAddFile.UseVisualStyleBackColor = false;
			// 
			// cmdRefTableAddClipboard
			// 
			this.cmdRefTableAddClipboard.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdRefTableAddClipboard.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdRefTableAddClipboard.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRefTableAddClipboard.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdRefTableAddClipboard.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdRefTableAddClipboard.Location = new System.Drawing.Point(239, 144);
			this.cmdRefTableAddClipboard.Name = "cmdRefTableAddClipboard";
			this.cmdRefTableAddClipboard.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRefTableAddClipboard.Size = new System.Drawing.Size(160, 25);
			this.cmdRefTableAddClipboard.TabIndex = 6;
			this.cmdRefTableAddClipboard.Text = "Zwischenablage ergänzen§07756§";
			this.ToolTip1.SetToolTip(this.cmdRefTableAddClipboard, "Ergänzt Zuordnungen (Text -> Dateiname) aus der Zwischenablage (Format: Text<TAB>" +
					"Dateiname<ENTER>)§07757§");
			this.cmdRefTableAddClipboard.UseVisualStyleBackColor = false;
			// 
			// cmdRefTableAddFilenames
			// 
			this.cmdRefTableAddFilenames.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdRefTableAddFilenames.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdRefTableAddFilenames.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRefTableAddFilenames.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdRefTableAddFilenames.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdRefTableAddFilenames.Location = new System.Drawing.Point(239, 176);
			this.cmdRefTableAddFilenames.Name = "cmdRefTableAddFilenames";
			this.cmdRefTableAddFilenames.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRefTableAddFilenames.Size = new System.Drawing.Size(160, 25);
			this.cmdRefTableAddFilenames.TabIndex = 7;
			this.cmdRefTableAddFilenames.Text = "Dateinamen verwenden§07758§";
			this.ToolTip1.SetToolTip(this.cmdRefTableAddFilenames, "Ermittelt den Zuordnungstext aus den Dateinamen der Media-Dateien (z.B. \'Haus\' aus" +
					" \'Haus.wav\') im angegebenen Quellordner§07759§");
			this.cmdRefTableAddFilenames.UseVisualStyleBackColor = false;
			// 
			// cmdRefTableClear
			// 
			this.cmdRefTableClear.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdRefTableClear.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdRefTableClear.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRefTableClear.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdRefTableClear.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdRefTableClear.Location = new System.Drawing.Point(239, 321);
			this.cmdRefTableClear.Name = "cmdRefTableClear";
			this.cmdRefTableClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRefTableClear.Size = new System.Drawing.Size(160, 25);
			this.cmdRefTableClear.TabIndex = 9;
			this.cmdRefTableClear.Text = "Liste löschen§07760§";
			this.ToolTip1.SetToolTip(this.cmdRefTableClear, "Löscht alle Einträge der Zuordnungstabelle§07761§");
			this.cmdRefTableClear.UseVisualStyleBackColor = false;
			// 
			// cboConvertAudioFormat
			// 
			this.cboConvertAudioFormat.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboConvertAudioFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboConvertAudioFormat.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboConvertAudioFormat.FormattingEnabled = true;
			this.cboConvertAudioFormat.Location = new System.Drawing.Point(miWIDTH_VSC_px, 33);
			this.cboConvertAudioFormat.Name = "cboConvertAudioFormat";
			this.cboConvertAudioFormat.Size = new System.Drawing.Size(256, 22);
			this.cboConvertAudioFormat.TabIndex = 1;
			this.ToolTip1.SetToolTip(this.cboConvertAudioFormat, "Stellen Sie hier ein, ob nur Vertonungen, die im WAV-Format vorliegen, geschnitte" +
					"n oder normalisiert werden sollen, oder ob auch MP3-Dateien decodiert und verän" +
					"dert werden sollen§07762§");
			// 
			// cmdRefTableDelEntry
			// 
			this.cmdRefTableDelEntry.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdRefTableDelEntry.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdRefTableDelEntry.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRefTableDelEntry.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdRefTableDelEntry.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdRefTableDelEntry.Location = new System.Drawing.Point(239, 289);
			this.cmdRefTableDelEntry.Name = "cmdRefTableDelEntry";
			this.cmdRefTableDelEntry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRefTableDelEntry.Size = new System.Drawing.Size(160, 25);
			this.cmdRefTableDelEntry.TabIndex = 8;
			this.cmdRefTableDelEntry.Text = "Markierte Einträge löschen§07763§";
			this.ToolTip1.SetToolTip(this.cmdRefTableDelEntry, "Löscht die markierten Einträge der Zuordnungstabelle§07764§");
			this.cmdRefTableDelEntry.UseVisualStyleBackColor = false;
			// 
			// txtSpeakerPriority
			// 
			this.txtSpeakerPriority.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtSpeakerPriority.BackColor = System.Drawing.SystemColors.Control;
			this.txtSpeakerPriority.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtSpeakerPriority.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtSpeakerPriority.Location = new System.Drawing.Point(88, 77);
			this.txtSpeakerPriority.Name = "txtSpeakerPriority";
			this.txtSpeakerPriority.Size = new System.Drawing.Size(214, 20);
			this.txtSpeakerPriority.TabIndex = 7;
			this.ToolTip1.SetToolTip(this.txtSpeakerPriority, "Geben Sie hier mit Komma getrennt die Namen der Sprecher ein, deren Vertonungen b" +
					"evorzugt verwendet werden sollen§09165§");
			// 
			// chkConvertAudio
			// 
			this.chkConvertAudio.AutoSize = true;
			this.chkConvertAudio.Checked = true;
			this.chkConvertAudio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkConvertAudio.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.chkConvertAudio.Location = new System.Drawing.Point(8, 8);
			this.chkConvertAudio.Name = "chkConvertAudio";
			this.chkConvertAudio.Size = new System.Drawing.Size(274, 20);
			this.chkConvertAudio.TabIndex = 0;
			this.chkConvertAudio.Text = "Audio-Dateien nachbearbeiten:§07765§";
			this.chkConvertAudio.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(683, 473);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(88, 25);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "S&chließen§07345§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			// 
			// cboLang
			// 
			this.cboLang.DropDownHeight = 480;
			this.cboLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLang.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboLang.FormattingEnabled = true;
			this.cboLang.IntegralHeight = false;
			this.cboLang.Location = new System.Drawing.Point(320, 37);
			this.cboLang.Name = "cboLang";
			this.cboLang.Size = new System.Drawing.Size(152, 22);
			this.cboLang.TabIndex = 4;
			// 
			// lstSourceVF
			// 
			this.lstSourceVF.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lstSourceVF.CheckOnClick = true;
			this.lstSourceVF.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstSourceVF.FormattingEnabled = true;
			this.lstSourceVF.IntegralHeight = false;
			this.lstSourceVF.Location = new System.Drawing.Point(16, miWIDTH_MIN_px);
			this.lstSourceVF.Name = "lstSourceVF";
			this.lstSourceVF.Size = new System.Drawing.Size(111, 234);
			this.lstSourceVF.TabIndex = 1;
			// 
			// pnlLinType
			// 
			this.pnlLinType.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pnlLinType.Controls.Add(this.lblLinTypePhr);
			this.pnlLinType.Controls.Add(this.lblLinTypeWrd);
			this.pnlLinType.Controls.Add(this.lblLinType);
			this.pnlLinType.Controls.Add(this.lblUseRigForEndings);
			this.pnlLinType.Controls.Add(this.chkPhrGap);
			this.pnlLinType.Controls.Add(this.chkUseRigForEndings);
			this.pnlLinType.Controls.Add(this.chkWrdGap);
			this.pnlLinType.Controls.Add(this.chkPhrLinNormal);
			this.pnlLinType.Controls.Add(this.chkPhrLinComment);
			this.pnlLinType.Controls.Add(this.chkPhrLinForm);
			this.pnlLinType.Controls.Add(this.chkPhrAddInfo);
			this.pnlLinType.Controls.Add(this.chkWrdLinNormal);
			this.pnlLinType.Controls.Add(this.chkWrdLinComment);
			this.pnlLinType.Controls.Add(this.chkWrdLinForm);
			this.pnlLinType.Controls.Add(this.chkWrdAddInfo);
			this.pnlLinType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlLinType.Location = new System.Drawing.Point(143, 8);
			this.pnlLinType.Name = "pnlLinType";
			this.pnlLinType.Size = new System.Drawing.Size(264, 208);
			this.pnlLinType.TabIndex = 4;
			this.pnlLinType.Visible = false;
			// 
			// lblLinTypePhr
			// 
			this.lblLinTypePhr.AutoSize = true;
			this.lblLinTypePhr.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLinTypePhr.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLinTypePhr.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblLinTypePhr.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLinTypePhr.Location = new System.Drawing.Point(136, 36);
			this.lblLinTypePhr.Name = "lblLinTypePhr";
			this.lblLinTypePhr.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLinTypePhr.Size = new System.Drawing.Size(100, 14);
			this.lblLinTypePhr.TabIndex = 7;
			this.lblLinTypePhr.Text = "Im Satzteil:§07347§";
			// 
			// lblLinTypeWrd
			// 
			this.lblLinTypeWrd.AutoSize = true;
			this.lblLinTypeWrd.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLinTypeWrd.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLinTypeWrd.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblLinTypeWrd.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLinTypeWrd.Location = new System.Drawing.Point(8, 36);
			this.lblLinTypeWrd.Name = "lblLinTypeWrd";
			this.lblLinTypeWrd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLinTypeWrd.Size = new System.Drawing.Size(125, 14);
			this.lblLinTypeWrd.TabIndex = 1;
			this.lblLinTypeWrd.Text = "Im Stichwortteil:§07348§";
			// 
			// lblLinType
			// 
			this.lblLinType.AutoSize = true;
			this.lblLinType.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLinType.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLinType.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblLinType.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLinType.Location = new System.Drawing.Point(8, 8);
			this.lblLinType.Name = "lblLinType";
			this.lblLinType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLinType.Size = new System.Drawing.Size(253, 16);
			this.lblLinType.TabIndex = 0;
			this.lblLinType.Text = "Textteile mit Media-Verweisen:§07766§";
			// 
			// lblUseRigForEndings
			// 
			this.lblUseRigForEndings.AutoSize = true;
			this.lblUseRigForEndings.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblUseRigForEndings.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUseRigForEndings.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblUseRigForEndings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblUseRigForEndings.Location = new System.Drawing.Point(8, 168);
			this.lblUseRigForEndings.Name = "lblUseRigForEndings";
			this.lblUseRigForEndings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblUseRigForEndings.Size = new System.Drawing.Size(240, 14);
			this.lblUseRigForEndings.TabIndex = 13;
			this.lblUseRigForEndings.Text = "Falls vertonter Text mit einem \'-\' beginnt:§07767§";
			// 
			// chkPhrGap
			// 
			this.chkPhrGap.AutoSize = true;
			this.chkPhrGap.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPhrGap.Checked = true;
			this.chkPhrGap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPhrGap.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPhrGap.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPhrGap.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPhrGap.Location = new System.Drawing.Point(136, 76);
			this.chkPhrGap.Name = "chkPhrGap";
			this.chkPhrGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPhrGap.Size = new System.Drawing.Size(103, 18);
			this.chkPhrGap.TabIndex = 9;
			this.chkPhrGap.Text = "Lücken§07350§";
			this.chkPhrGap.UseVisualStyleBackColor = false;
			// 
			// chkWrdGap
			// 
			this.chkWrdGap.AutoSize = true;
			this.chkWrdGap.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkWrdGap.Checked = true;
			this.chkWrdGap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkWrdGap.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkWrdGap.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkWrdGap.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkWrdGap.Location = new System.Drawing.Point(8, 76);
			this.chkWrdGap.Name = "chkWrdGap";
			this.chkWrdGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkWrdGap.Size = new System.Drawing.Size(103, 18);
			this.chkWrdGap.TabIndex = 3;
			this.chkWrdGap.Text = "Lücken§07351§";
			this.chkWrdGap.UseVisualStyleBackColor = false;
			// 
			// chkPhrLinNormal
			// 
			this.chkPhrLinNormal.AutoSize = true;
			this.chkPhrLinNormal.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPhrLinNormal.Checked = true;
			this.chkPhrLinNormal.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPhrLinNormal.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPhrLinNormal.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.chkPhrLinNormal.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPhrLinNormal.Location = new System.Drawing.Point(136, 56);
			this.chkPhrLinNormal.Name = "chkPhrLinNormal";
			this.chkPhrLinNormal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPhrLinNormal.Size = new System.Drawing.Size(98, 18);
			this.chkPhrLinNormal.TabIndex = 8;
			this.chkPhrLinNormal.Text = "Sätze§07352§";
			this.chkPhrLinNormal.UseVisualStyleBackColor = false;
			// 
			// chkPhrLinComment
			// 
			this.chkPhrLinComment.AutoSize = true;
			this.chkPhrLinComment.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPhrLinComment.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPhrLinComment.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPhrLinComment.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPhrLinComment.Location = new System.Drawing.Point(136, 116);
			this.chkPhrLinComment.Name = "chkPhrLinComment";
			this.chkPhrLinComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPhrLinComment.Size = new System.Drawing.Size(135, 18);
			this.chkPhrLinComment.TabIndex = 11;
			this.chkPhrLinComment.Text = "Anmerkungen§07353§";
			this.chkPhrLinComment.UseVisualStyleBackColor = false;
			// 
			// chkPhrLinForm
			// 
			this.chkPhrLinForm.AutoSize = true;
			this.chkPhrLinForm.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPhrLinForm.Checked = true;
			this.chkPhrLinForm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPhrLinForm.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPhrLinForm.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPhrLinForm.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPhrLinForm.Location = new System.Drawing.Point(136, 96);
			this.chkPhrLinForm.Name = "chkPhrLinForm";
			this.chkPhrLinForm.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPhrLinForm.Size = new System.Drawing.Size(111, 18);
			this.chkPhrLinForm.TabIndex = 10;
			this.chkPhrLinForm.Text = "Übungen§07354§";
			this.chkPhrLinForm.UseVisualStyleBackColor = false;
			// 
			// chkPhrAddInfo
			// 
			this.chkPhrAddInfo.AutoSize = true;
			this.chkPhrAddInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkPhrAddInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkPhrAddInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkPhrAddInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkPhrAddInfo.Location = new System.Drawing.Point(136, 136);
			this.chkPhrAddInfo.Name = "chkPhrAddInfo";
			this.chkPhrAddInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkPhrAddInfo.Size = new System.Drawing.Size(116, 18);
			this.chkPhrAddInfo.TabIndex = 12;
			this.chkPhrAddInfo.Text = "Lernhilfen§07355§";
			this.chkPhrAddInfo.UseVisualStyleBackColor = false;
			// 
			// chkWrdLinNormal
			// 
			this.chkWrdLinNormal.AutoSize = true;
			this.chkWrdLinNormal.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkWrdLinNormal.Checked = true;
			this.chkWrdLinNormal.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkWrdLinNormal.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkWrdLinNormal.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.chkWrdLinNormal.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkWrdLinNormal.Location = new System.Drawing.Point(8, 56);
			this.chkWrdLinNormal.Name = "chkWrdLinNormal";
			this.chkWrdLinNormal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkWrdLinNormal.Size = new System.Drawing.Size(133, 18);
			this.chkWrdLinNormal.TabIndex = 2;
			this.chkWrdLinNormal.Text = "Stichwörter§07356§";
			this.chkWrdLinNormal.UseVisualStyleBackColor = false;
			// 
			// chkWrdLinComment
			// 
			this.chkWrdLinComment.AutoSize = true;
			this.chkWrdLinComment.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkWrdLinComment.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkWrdLinComment.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkWrdLinComment.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkWrdLinComment.Location = new System.Drawing.Point(8, 116);
			this.chkWrdLinComment.Name = "chkWrdLinComment";
			this.chkWrdLinComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkWrdLinComment.Size = new System.Drawing.Size(135, 18);
			this.chkWrdLinComment.TabIndex = 5;
			this.chkWrdLinComment.Text = "Anmerkungen§07357§";
			this.chkWrdLinComment.UseVisualStyleBackColor = false;
			// 
			// chkWrdLinForm
			// 
			this.chkWrdLinForm.AutoSize = true;
			this.chkWrdLinForm.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkWrdLinForm.Checked = true;
			this.chkWrdLinForm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkWrdLinForm.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkWrdLinForm.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkWrdLinForm.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkWrdLinForm.Location = new System.Drawing.Point(8, 96);
			this.chkWrdLinForm.Name = "chkWrdLinForm";
			this.chkWrdLinForm.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkWrdLinForm.Size = new System.Drawing.Size(104, 18);
			this.chkWrdLinForm.TabIndex = 4;
			this.chkWrdLinForm.Text = "Formen§07358§";
			this.chkWrdLinForm.UseVisualStyleBackColor = false;
			// 
			// chkWrdAddInfo
			// 
			this.chkWrdAddInfo.AutoSize = true;
			this.chkWrdAddInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkWrdAddInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkWrdAddInfo.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkWrdAddInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkWrdAddInfo.Location = new System.Drawing.Point(8, 136);
			this.chkWrdAddInfo.Name = "chkWrdAddInfo";
			this.chkWrdAddInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkWrdAddInfo.Size = new System.Drawing.Size(116, 18);
			this.chkWrdAddInfo.TabIndex = 6;
			this.chkWrdAddInfo.Text = "Lernhilfen§07359§";
			this.chkWrdAddInfo.UseVisualStyleBackColor = false;
			// 
			// chkSeparateTWordAndTSent
			// 
			this.chkSeparateTWordAndTSent.AutoSize = true;
			this.chkSeparateTWordAndTSent.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkSeparateTWordAndTSent.Checked = true;
			this.chkSeparateTWordAndTSent.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSeparateTWordAndTSent.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSeparateTWordAndTSent.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkSeparateTWordAndTSent.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkSeparateTWordAndTSent.Location = new System.Drawing.Point(12, 120);
			this.chkSeparateTWordAndTSent.Name = "chkSeparateTWordAndTSent";
			this.chkSeparateTWordAndTSent.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSeparateTWordAndTSent.Size = new System.Drawing.Size(220, 18);
			this.chkSeparateTWordAndTSent.TabIndex = 9;
			this.chkSeparateTWordAndTSent.Text = "Stichwörter und Sätze getrennt§07360§";
			this.chkSeparateTWordAndTSent.UseVisualStyleBackColor = false;
			this.chkSeparateTWordAndTSent.Visible = false;
			// 
			// cmdStart
			// 
			this.cmdStart.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdStart.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdStart.Enabled = false;
			this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.cmdStart.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdStart.Location = new System.Drawing.Point(459, 473);
			this.cmdStart.Name = "cmdStart";
			this.cmdStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdStart.Size = new System.Drawing.Size(224, 25);
			this.cmdStart.TabIndex = 7;
			this.cmdStart.Text = "#";
			this.cmdStart.UseVisualStyleBackColor = false;
			// 
			// lblVFiles
			// 
			this.lblVFiles.AutoSize = true;
			this.lblVFiles.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblVFiles.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblVFiles.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblVFiles.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblVFiles.Location = new System.Drawing.Point(8, 12);
			this.lblVFiles.Name = "lblVFiles";
			this.lblVFiles.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblVFiles.Size = new System.Drawing.Size(309, 16);
			this.lblVFiles.TabIndex = 0;
			this.lblVFiles.Text = "Media-Sammlung zusammenstellen für:§07362§";
			// 
			// cboVersion
			// 
			this.cboVersion.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVersion.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboVersion.FormattingEnabled = true;
			this.cboVersion.Location = new System.Drawing.Point(92, 16);
			this.cboVersion.Name = "cboVersion";
			this.cboVersion.Size = new System.Drawing.Size(208, 22);
			this.cboVersion.TabIndex = 2;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblVersion.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblVersion.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblVersion.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblVersion.Location = new System.Drawing.Point(12, 16);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblVersion.Size = new System.Drawing.Size(89, 14);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "Version:§07363§";
			// 
			// cboProduct
			// 
			this.cboProduct.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboProduct.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboProduct.FormattingEnabled = true;
			this.cboProduct.Location = new System.Drawing.Point(92, 64);
			this.cboProduct.Name = "cboProduct";
			this.cboProduct.Size = new System.Drawing.Size(208, 22);
			this.cboProduct.TabIndex = 6;
			// 
			// lblProduct
			// 
			this.lblProduct.AutoSize = true;
			this.lblProduct.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblProduct.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblProduct.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblProduct.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblProduct.Location = new System.Drawing.Point(12, 64);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblProduct.Size = new System.Drawing.Size(88, 14);
			this.lblProduct.TabIndex = 5;
			this.lblProduct.Text = "Produkt:§07364§";
			// 
			// cboProductType
			// 
			this.cboProductType.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProductType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboProductType.FormattingEnabled = true;
			this.cboProductType.Location = new System.Drawing.Point(92, miWIDTH_MIN_px);
			this.cboProductType.Name = "cboProductType";
			this.cboProductType.Size = new System.Drawing.Size(208, 22);
			this.cboProductType.TabIndex = 4;
			// 
			// lblProductType
			// 
			this.lblProductType.AutoSize = true;
			this.lblProductType.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblProductType.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblProductType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblProductType.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblProductType.Location = new System.Drawing.Point(12, miWIDTH_MIN_px);
			this.lblProductType.Name = "lblProductType";
			this.lblProductType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblProductType.Size = new System.Drawing.Size(101, 14);
			this.lblProductType.TabIndex = 3;
			this.lblProductType.Text = "Produktart:§07365§";
			// 
			// txtDestFileTools
			// 
			this.txtDestFileTools.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtDestFileTools.Location = new System.Drawing.Point(92, 88);
			this.txtDestFileTools.Name = "txtDestFileTools";
			this.txtDestFileTools.ReadOnly = true;
			this.txtDestFileTools.Size = new System.Drawing.Size(208, 20);
			this.txtDestFileTools.TabIndex = 8;
			// 
			// lblDestFile
			// 
			this.lblDestFile.AutoSize = true;
			this.lblDestFile.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDestFile.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDestFile.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblDestFile.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDestFile.Location = new System.Drawing.Point(12, 88);
			this.lblDestFile.Name = "lblDestFile";
			this.lblDestFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDestFile.Size = new System.Drawing.Size(92, 14);
			this.lblDestFile.TabIndex = 7;
			this.lblDestFile.Text = "Zieldatei:§07366§";
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lblStatus.AutoSize = true;
			this.lblStatus.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblStatus.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStatus.Location = new System.Drawing.Point(16, 505);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatus.Size = new System.Drawing.Size(144, 14);
			this.lblStatus.TabIndex = 9;
			this.lblStatus.Text = "V+dateien einlesen:§07368§";
			// 
			// cmdAllSourceVF
			// 
			this.cmdAllSourceVF.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdAllSourceVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdAllSourceVF.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAllSourceVF.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdAllSourceVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdAllSourceVF.Location = new System.Drawing.Point(16, 280);
			this.cmdAllSourceVF.Name = "cmdAllSourceVF";
			this.cmdAllSourceVF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAllSourceVF.Size = new System.Drawing.Size(56, 25);
			this.cmdAllSourceVF.TabIndex = 2;
			this.cmdAllSourceVF.Text = "&Alle {{V+dateien}}§07369§";
			this.cmdAllSourceVF.UseVisualStyleBackColor = false;
			// 
			// cmdNoneSourceVF
			// 
			this.cmdNoneSourceVF.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdNoneSourceVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdNoneSourceVF.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNoneSourceVF.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdNoneSourceVF.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdNoneSourceVF.Location = new System.Drawing.Point(72, 280);
			this.cmdNoneSourceVF.Name = "cmdNoneSourceVF";
			this.cmdNoneSourceVF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNoneSourceVF.Size = new System.Drawing.Size(56, 25);
			this.cmdNoneSourceVF.TabIndex = 3;
			this.cmdNoneSourceVF.Text = "&Keine {{V+datei}}§07370§";
			this.cmdNoneSourceVF.UseVisualStyleBackColor = false;
			// 
			// pnlLanguage
			// 
			this.pnlLanguage.Controls.Add(this.cboLang);
			this.pnlLanguage.Controls.Add(this.lblLang);
			this.pnlLanguage.Controls.Add(this.cboSource);
			this.pnlLanguage.Controls.Add(this.lblSource);
			this.pnlLanguage.Controls.Add(this.cboMedType);
			this.pnlLanguage.Controls.Add(this.lblMedType);
			this.pnlLanguage.Controls.Add(this.lblVFiles);
			this.pnlLanguage.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlLanguage.Location = new System.Drawing.Point(16, 8);
			this.pnlLanguage.Name = "pnlLanguage";
			this.pnlLanguage.Size = new System.Drawing.Size(481, 96);
			this.pnlLanguage.TabIndex = 0;
			this.pnlLanguage.Visible = false;
			// 
			// lblLang
			// 
			this.lblLang.AutoSize = true;
			this.lblLang.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblLang.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblLang.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblLang.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblLang.Location = new System.Drawing.Point(240, miWIDTH_MIN_px);
			this.lblLang.Name = "lblLang";
			this.lblLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLang.Size = new System.Drawing.Size(93, 14);
			this.lblLang.TabIndex = 3;
			this.lblLang.Text = "Sprache:§07346§";
			// 
			// cboSource
			// 
			this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSource.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboSource.FormattingEnabled = true;
			this.cboSource.Location = new System.Drawing.Point(88, 65);
			this.cboSource.Name = "cboSource";
			this.cboSource.Size = new System.Drawing.Size(384, 22);
			this.cboSource.TabIndex = 6;
			// 
			// lblSource
			// 
			this.lblSource.AutoSize = true;
			this.lblSource.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSource.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSource.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblSource.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSource.Location = new System.Drawing.Point(8, 68);
			this.lblSource.Name = "lblSource";
			this.lblSource.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSource.Size = new System.Drawing.Size(82, 14);
			this.lblSource.TabIndex = 5;
			this.lblSource.Text = "Quelle:§07768§";
			// 
			// cboMedType
			// 
			this.cboMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMedType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboMedType.FormattingEnabled = true;
			this.cboMedType.Location = new System.Drawing.Point(88, 37);
			this.cboMedType.Name = "cboMedType";
			this.cboMedType.Size = new System.Drawing.Size(128, 22);
			this.cboMedType.TabIndex = 2;
			// 
			// lblMedType
			// 
			this.lblMedType.AutoSize = true;
			this.lblMedType.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblMedType.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblMedType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblMedType.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblMedType.Location = new System.Drawing.Point(8, miWIDTH_MIN_px);
			this.lblMedType.Name = "lblMedType";
			this.lblMedType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblMedType.Size = new System.Drawing.Size(101, 14);
			this.lblMedType.TabIndex = 1;
			this.lblMedType.Text = "Media-Typ:§07769§";
			// 
			// cboFilter
			// 
			this.cboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFilter.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboFilter.FormattingEnabled = true;
			this.cboFilter.Location = new System.Drawing.Point(64, 29);
			this.cboFilter.Name = "cboFilter";
			this.cboFilter.Size = new System.Drawing.Size(240, 22);
			this.cboFilter.TabIndex = 2;
			// 
			// lblFilter
			// 
			this.lblFilter.AutoSize = true;
			this.lblFilter.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFilter.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFilter.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblFilter.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFilter.Location = new System.Drawing.Point(8, 32);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFilter.Size = new System.Drawing.Size(75, 14);
			this.lblFilter.TabIndex = 1;
			this.lblFilter.Text = "Filter:§07770§";
			// 
			// cmdPrefs
			// 
			this.cmdPrefs.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdPrefs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdPrefs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdPrefs.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdPrefs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdPrefs.Location = new System.Drawing.Point(459, 440);
			this.cmdPrefs.Name = "cmdPrefs";
			this.cmdPrefs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPrefs.Size = new System.Drawing.Size(108, 25);
			this.cmdPrefs.TabIndex = 5;
			this.cmdPrefs.Text = "Zurücksetzen§07372§";
			this.cmdPrefs.UseVisualStyleBackColor = false;
			// 
			// lstIgnore
			// 
			this.lstIgnore.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lstIgnore.CheckOnClick = true;
			this.lstIgnore.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstIgnore.FormattingEnabled = true;
			this.lstIgnore.IntegralHeight = false;
			this.lstIgnore.Location = new System.Drawing.Point(16, 128);
			this.lstIgnore.Name = "lstIgnore";
			this.lstIgnore.Size = new System.Drawing.Size(111, 186);
			this.lstIgnore.Sorted = true;
			this.lstIgnore.TabIndex = 4;
			// 
			// lblAvoidTwins
			// 
			this.lblAvoidTwins.AutoSize = true;
			this.lblAvoidTwins.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblAvoidTwins.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAvoidTwins.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblAvoidTwins.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblAvoidTwins.Location = new System.Drawing.Point(13, 16);
			this.lblAvoidTwins.Name = "lblAvoidTwins";
			this.lblAvoidTwins.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAvoidTwins.Size = new System.Drawing.Size(209, 16);
			this.lblAvoidTwins.TabIndex = 0;
			this.lblAvoidTwins.Text = "Doppelte Einträge verhindern§10119§";
			// 
			// chkIgnore
			// 
			this.chkIgnore.AutoSize = true;
			this.chkIgnore.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnore.Checked = true;
			this.chkIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnore.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkIgnore.Location = new System.Drawing.Point(16, 100);
			this.chkIgnore.Name = "chkIgnore";
			this.chkIgnore.Size = new System.Drawing.Size(506, 18);
			this.chkIgnore.TabIndex = 3;
			this.chkIgnore.Text = "... wenn dasselbe Stichwort schon in einer der folgenden Media-Sammlungen enthalte" +
					"n ist:§07772§";
			this.chkIgnore.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnore.UseVisualStyleBackColor = true;
			// 
			// cmdIgnoreAll
			// 
			this.cmdIgnoreAll.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdIgnoreAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdIgnoreAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdIgnoreAll.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdIgnoreAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdIgnoreAll.Location = new System.Drawing.Point(16, 321);
			this.cmdIgnoreAll.Name = "cmdIgnoreAll";
			this.cmdIgnoreAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdIgnoreAll.Size = new System.Drawing.Size(56, 25);
			this.cmdIgnoreAll.TabIndex = 5;
			this.cmdIgnoreAll.Text = "Alle {{Media-Sammlungen}}§07773§";
			this.cmdIgnoreAll.UseVisualStyleBackColor = false;
			// 
			// cmdIgnoreNone
			// 
			this.cmdIgnoreNone.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdIgnoreNone.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdIgnoreNone.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdIgnoreNone.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdIgnoreNone.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdIgnoreNone.Location = new System.Drawing.Point(72, 321);
			this.cmdIgnoreNone.Name = "cmdIgnoreNone";
			this.cmdIgnoreNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdIgnoreNone.Size = new System.Drawing.Size(56, 25);
			this.cmdIgnoreNone.TabIndex = 6;
			this.cmdIgnoreNone.Text = "Keine {{Media-Sammlung}}§07774§";
			this.cmdIgnoreNone.UseVisualStyleBackColor = false;
			// 
			// cmdDatabaseDiryChange
			// 
			this.cmdDatabaseDiryChange.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdDatabaseDiryChange.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdDatabaseDiryChange.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdDatabaseDiryChange.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdDatabaseDiryChange.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdDatabaseDiryChange.Location = new System.Drawing.Point(272, 51);
			this.cmdDatabaseDiryChange.Name = "cmdDatabaseDiryChange";
			this.cmdDatabaseDiryChange.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDatabaseDiryChange.Size = new System.Drawing.Size(32, 25);
			this.cmdDatabaseDiryChange.TabIndex = 5;
			this.cmdDatabaseDiryChange.Text = "...";
			this.cmdDatabaseDiryChange.UseVisualStyleBackColor = false;
			// 
			// txtDatabaseDiry
			// 
			this.txtDatabaseDiry.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtDatabaseDiry.BackColor = System.Drawing.SystemColors.Control;
			this.txtDatabaseDiry.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtDatabaseDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtDatabaseDiry.Location = new System.Drawing.Point(64, 53);
			this.txtDatabaseDiry.Name = "txtDatabaseDiry";
			this.txtDatabaseDiry.ReadOnly = true;
			this.txtDatabaseDiry.Size = new System.Drawing.Size(200, 20);
			this.txtDatabaseDiry.TabIndex = 4;
			// 
			// lblDatabaseDiry
			// 
			this.lblDatabaseDiry.AutoSize = true;
			this.lblDatabaseDiry.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblDatabaseDiry.Location = new System.Drawing.Point(8, 56);
			this.lblDatabaseDiry.Name = "lblDatabaseDiry";
			this.lblDatabaseDiry.Size = new System.Drawing.Size(86, 14);
			this.lblDatabaseDiry.TabIndex = 3;
			this.lblDatabaseDiry.Text = "Ordner:§07775§";
			// 
			// fbdSource
			// 
			this.fbdSource.ShowNewFolderButton = false;
			// 
			// lblVFs
			// 
			this.lblVFs.AutoSize = true;
			this.lblVFs.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblVFs.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblVFs.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblVFs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblVFs.Location = new System.Drawing.Point(16, 16);
			this.lblVFs.Name = "lblVFs";
			this.lblVFs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblVFs.Size = new System.Drawing.Size(164, 16);
			this.lblVFs.TabIndex = 0;
			this.lblVFs.Text = "Quell-V+dateien:§07776§";
			// 
			// errError
			// 
			this.errError.ContainerControl = this;
			// 
			// pnlAudio
			// 
			this.pnlAudio.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pnlAudio.Controls.Add(this.cboConvertAudioFormat);
			this.pnlAudio.Controls.Add(this.chkConvertAudio);
			this.pnlAudio.Controls.Add(this.chkAudioNormalize);
			this.pnlAudio.Controls.Add(this.chkAudioCompress);
			this.pnlAudio.Controls.Add(this.chkAudioCut);
			this.pnlAudio.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlAudio.Location = new System.Drawing.Point(455, 305);
			this.pnlAudio.Name = "pnlAudio";
			this.pnlAudio.Size = new System.Drawing.Size(312, 128);
			this.pnlAudio.TabIndex = 4;
			this.pnlAudio.Visible = false;
			// 
			// chkAudioNormalize
			// 
			this.chkAudioNormalize.AutoSize = true;
			this.chkAudioNormalize.Checked = true;
			this.chkAudioNormalize.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAudioNormalize.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkAudioNormalize.Location = new System.Drawing.Point(miWIDTH_VSC_px, 82);
			this.chkAudioNormalize.Name = "chkAudioNormalize";
			this.chkAudioNormalize.Size = new System.Drawing.Size(263, 18);
			this.chkAudioNormalize.TabIndex = 3;
			this.chkAudioNormalize.Text = "Auf einheitliche Lautstärke normalisieren§07777§";
			this.chkAudioNormalize.UseVisualStyleBackColor = true;
			// 
			// chkAudioCompress
			// 
			this.chkAudioCompress.AutoSize = true;
			this.chkAudioCompress.Checked = true;
			this.chkAudioCompress.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAudioCompress.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkAudioCompress.Location = new System.Drawing.Point(miWIDTH_VSC_px, 102);
			this.chkAudioCompress.Name = "chkAudioCompress";
			this.chkAudioCompress.Size = new System.Drawing.Size(201, 18);
			this.chkAudioCompress.TabIndex = 4;
			this.chkAudioCompress.Text = "Ins MP3-Format umwandeln§07778§";
			this.chkAudioCompress.UseVisualStyleBackColor = true;
			// 
			// chkAudioCut
			// 
			this.chkAudioCut.AutoSize = true;
			this.chkAudioCut.Checked = true;
			this.chkAudioCut.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAudioCut.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkAudioCut.Location = new System.Drawing.Point(miWIDTH_VSC_px, 62);
			this.chkAudioCut.Name = "chkAudioCut";
			this.chkAudioCut.Size = new System.Drawing.Size(243, 18);
			this.chkAudioCut.TabIndex = 2;
			this.chkAudioCut.Text = "Stille am Anfang und Ende entfernen§07779§";
			this.chkAudioCut.UseVisualStyleBackColor = true;
			// 
			// tabCompose
			// 
			this.tabCompose.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.tabCompose.Controls.Add(this.tpgSourceVF);
			this.tabCompose.Controls.Add(this.tpgSourceRefTable);
			this.tabCompose.Controls.Add(this.tpgSourceMedColl);
			this.tabCompose.Controls.Add(this.tpgIgnore);
			this.tabCompose.Font = new System.Drawing.Font("Arial", 8.25f);
			this.tabCompose.Location = new System.Drawing.Point(16, 112);
			this.tabCompose.Name = "tabCompose";
			this.tabCompose.SelectedIndex = 0;
			this.tabCompose.Size = new System.Drawing.Size(423, 385);
			this.tabCompose.TabIndex = 1;
			this.tabCompose.Visible = false;
			// 
			// tpgSourceVF
			// 
			this.tpgSourceVF.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgSourceVF.Controls.Add(this.pnlLinType);
			this.tpgSourceVF.Controls.Add(this.cmdNoneSourceVF);
			this.tpgSourceVF.Controls.Add(this.cmdAllSourceVF);
			this.tpgSourceVF.Controls.Add(this.txtVFNewSuffix);
			this.tpgSourceVF.Controls.Add(this.lblVFs);
			this.tpgSourceVF.Controls.Add(this.lstSourceVF);
			this.tpgSourceVF.Controls.Add(this.chkVFNewSuffix);
			this.tpgSourceVF.Controls.Add(this.lblVFNewSuffixInfo);
			this.tpgSourceVF.Controls.Add(this.txtSourceVFInfo);
			this.tpgSourceVF.Location = new System.Drawing.Point(4, 23);
			this.tpgSourceVF.Name = "tpgSourceVF";
			this.tpgSourceVF.Padding = new System.Windows.Forms.Padding(3);
			this.tpgSourceVF.Size = new System.Drawing.Size(415, 358);
			this.tpgSourceVF.TabIndex = 0;
			this.tpgSourceVF.Text = "Quell-V+dateien§07780§";
			this.tpgSourceVF.UseVisualStyleBackColor = true;
			// 
			// txtVFNewSuffix
			// 
			this.txtVFNewSuffix.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.txtVFNewSuffix.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtVFNewSuffix.Location = new System.Drawing.Point(311, 311);
			this.txtVFNewSuffix.Name = "txtVFNewSuffix";
			this.txtVFNewSuffix.Size = new System.Drawing.Size(71, 20);
			this.txtVFNewSuffix.TabIndex = 7;
			// 
			// chkVFNewSuffix
			// 
			this.chkVFNewSuffix.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.chkVFNewSuffix.AutoSize = true;
			this.chkVFNewSuffix.Checked = true;
			this.chkVFNewSuffix.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkVFNewSuffix.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.chkVFNewSuffix.Location = new System.Drawing.Point(16, 313);
			this.chkVFNewSuffix.Name = "chkVFNewSuffix";
			this.chkVFNewSuffix.Size = new System.Drawing.Size(269, 18);
			this.chkVFNewSuffix.TabIndex = 6;
			this.chkVFNewSuffix.Text = "Veränderte V+datei speichern unter:§07781§";
			this.chkVFNewSuffix.UseVisualStyleBackColor = true;
			// 
			// lblVFNewSuffixInfo
			// 
			this.lblVFNewSuffixInfo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.lblVFNewSuffixInfo.AutoSize = true;
			this.lblVFNewSuffixInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblVFNewSuffixInfo.Location = new System.Drawing.Point(32, 337);
			this.lblVFNewSuffixInfo.Name = "lblVFNewSuffixInfo";
			this.lblVFNewSuffixInfo.Size = new System.Drawing.Size(409, 14);
			this.lblVFNewSuffixInfo.TabIndex = 8;
			this.lblVFNewSuffixInfo.Text = "Hinweis: Diese Zeichen werden an den bisherigen Dateinamen angehängt.§07782§";
			// 
			// txtSourceVFInfo
			// 
			this.txtSourceVFInfo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.txtSourceVFInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.txtSourceVFInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSourceVFInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.txtSourceVFInfo.Location = new System.Drawing.Point(142, 224);
			this.txtSourceVFInfo.Multiline = true;
			this.txtSourceVFInfo.Name = "txtSourceVFInfo";
			this.txtSourceVFInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSourceVFInfo.Size = new System.Drawing.Size(257, 81);
			this.txtSourceVFInfo.TabIndex = 5;
			this.txtSourceVFInfo.Text = "#";
			// 
			// tpgSourceRefTable
			// 
			this.tpgSourceRefTable.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgSourceRefTable.Controls.Add(this.cmdRefTableDelEntry);
			this.tpgSourceRefTable.Controls.Add(this.cmdChangeMedDiry);
			this.tpgSourceRefTable.Controls.Add(this.lblMedDiry);
			this.tpgSourceRefTable.Controls.Add(this.txtMedDiry);
			this.tpgSourceRefTable.Controls.Add(this.cmdRefTableClear);
			this.tpgSourceRefTable.Controls.Add(this.cmdRefTableAddFilenames);
			this.tpgSourceRefTable.Controls.Add(this.cmdRefTableAddClipboard);
			this.tpgSourceRefTable.Controls.Add(this.cmdRefTableAddFile);
			this.tpgSourceRefTable.Controls.Add(this.lvwRefTable);
			this.tpgSourceRefTable.Controls.Add(this.lblRefTable);
			this.tpgSourceRefTable.Location = new System.Drawing.Point(4, 23);
			this.tpgSourceRefTable.Name = "tpgSourceRefTable";
			this.tpgSourceRefTable.Size = new System.Drawing.Size(415, 358);
			this.tpgSourceRefTable.TabIndex = 2;
			this.tpgSourceRefTable.Text = "Quell-Media-Dateien§07783§";
			this.tpgSourceRefTable.UseVisualStyleBackColor = true;
			// 
			// cmdChangeMedDiry
			// 
			this.cmdChangeMedDiry.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdChangeMedDiry.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdChangeMedDiry.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChangeMedDiry.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdChangeMedDiry.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdChangeMedDiry.Location = new System.Drawing.Point(367, 38);
			this.cmdChangeMedDiry.Name = "cmdChangeMedDiry";
			this.cmdChangeMedDiry.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChangeMedDiry.Size = new System.Drawing.Size(32, 25);
			this.cmdChangeMedDiry.TabIndex = 2;
			this.cmdChangeMedDiry.Text = "...";
			this.cmdChangeMedDiry.UseVisualStyleBackColor = false;
			// 
			// lblMedDiry
			// 
			this.lblMedDiry.AutoSize = true;
			this.lblMedDiry.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblMedDiry.Location = new System.Drawing.Point(16, 16);
			this.lblMedDiry.Name = "lblMedDiry";
			this.lblMedDiry.Size = new System.Drawing.Size(257, 16);
			this.lblMedDiry.TabIndex = 0;
			this.lblMedDiry.Text = "Quellordner mit Media-Dateien:§07784§";
			// 
			// txtMedDiry
			// 
			this.txtMedDiry.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.txtMedDiry.BackColor = System.Drawing.SystemColors.Control;
			this.txtMedDiry.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtMedDiry.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtMedDiry.Location = new System.Drawing.Point(16, miWIDTH_MIN_px);
			this.txtMedDiry.Name = "txtMedDiry";
			this.txtMedDiry.ReadOnly = true;
			this.txtMedDiry.Size = new System.Drawing.Size(343, 20);
			this.txtMedDiry.TabIndex = 1;
			// 
			// lvwRefTable
			// 
			this.lvwRefTable.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.lvwRefTable.FullRowSelect = true;
			this.lvwRefTable.GridLines = true;
			this.lvwRefTable.HideSelection = false;
			this.lvwRefTable.Location = new System.Drawing.Point(16, 96);
			this.lvwRefTable.Name = "lvwRefTable";
			this.lvwRefTable.ShowGroups = false;
			this.lvwRefTable.Size = new System.Drawing.Size(215, 249);
			this.lvwRefTable.TabIndex = 4;
			this.lvwRefTable.UseCompatibleStateImageBehavior = false;
			this.lvwRefTable.View = System.Windows.Forms.View.Details;
			this.lvwRefTable.VirtualMode = true;
			// 
			// lblRefTable
			// 
			this.lblRefTable.AutoSize = true;
			this.lblRefTable.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblRefTable.Location = new System.Drawing.Point(16, 72);
			this.lblRefTable.Name = "lblRefTable";
			this.lblRefTable.Size = new System.Drawing.Size(307, 16);
			this.lblRefTable.TabIndex = 3;
			this.lblRefTable.Text = "Zuordnungstabelle (Text -> Dateiname):§07785§";
			// 
			// tpgSourceMedColl
			// 
			this.tpgSourceMedColl.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgSourceMedColl.Controls.Add(this.chkSourceMedCollFilter);
			this.tpgSourceMedColl.Controls.Add(this.pnlFilter);
			this.tpgSourceMedColl.Controls.Add(this.lblSourceMedColl);
			this.tpgSourceMedColl.Controls.Add(this.lstSourceMedColl);
			this.tpgSourceMedColl.Controls.Add(this.cmdAllSourceMedColl);
			this.tpgSourceMedColl.Controls.Add(this.cmdNoneSourceMedColl);
			this.tpgSourceMedColl.Location = new System.Drawing.Point(4, 23);
			this.tpgSourceMedColl.Name = "tpgSourceMedColl";
			this.tpgSourceMedColl.Padding = new System.Windows.Forms.Padding(3);
			this.tpgSourceMedColl.Size = new System.Drawing.Size(415, 358);
			this.tpgSourceMedColl.TabIndex = 1;
			this.tpgSourceMedColl.Text = "Quell-Media-Sammlungen§07786§";
			this.tpgSourceMedColl.UseVisualStyleBackColor = true;
			// 
			// chkSourceMedCollFilter
			// 
			this.chkSourceMedCollFilter.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.chkSourceMedCollFilter.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkSourceMedCollFilter.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkSourceMedCollFilter.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.chkSourceMedCollFilter.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkSourceMedCollFilter.Location = new System.Drawing.Point(135, 16);
			this.chkSourceMedCollFilter.Name = "chkSourceMedCollFilter";
			this.chkSourceMedCollFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkSourceMedCollFilter.Size = new System.Drawing.Size(272, 18);
			this.chkSourceMedCollFilter.TabIndex = 4;
			this.chkSourceMedCollFilter.Text = "Filter verwenden§07787§";
			this.chkSourceMedCollFilter.UseVisualStyleBackColor = false;
			// 
			// pnlFilter
			// 
			this.pnlFilter.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pnlFilter.Controls.Add(this.cmdFilterReset);
			this.pnlFilter.Controls.Add(this.cboFilterBookmark);
			this.pnlFilter.Controls.Add(this.lblFilterBookmark);
			this.pnlFilter.Controls.Add(this.cboFilterDeleted);
			this.pnlFilter.Controls.Add(this.lblFilterDeleted);
			this.pnlFilter.Controls.Add(this.cboFilterTested);
			this.pnlFilter.Controls.Add(this.lblFilterTested);
			this.pnlFilter.Controls.Add(this.txtFilterDateMax);
			this.pnlFilter.Controls.Add(this.chkFilterDateMax);
			this.pnlFilter.Controls.Add(this.txtFilterDateMin);
			this.pnlFilter.Controls.Add(this.lblFilterDate);
			this.pnlFilter.Controls.Add(this.chkFilterDateMin);
			this.pnlFilter.Controls.Add(this.txtFilterTextMax);
			this.pnlFilter.Controls.Add(this.chkFilterTextMax);
			this.pnlFilter.Controls.Add(this.txtFilterTextMin);
			this.pnlFilter.Controls.Add(this.cboFilterText);
			this.pnlFilter.Controls.Add(this.lblFilterText);
			this.pnlFilter.Controls.Add(this.lblFilterInfo);
			this.pnlFilter.Controls.Add(this.chkFilterTextMin);
			this.pnlFilter.Location = new System.Drawing.Point(135, 34);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(272, 312);
			this.pnlFilter.TabIndex = 5;
			this.pnlFilter.Visible = false;
			// 
			// cmdFilterReset
			// 
			this.cmdFilterReset.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdFilterReset.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdFilterReset.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdFilterReset.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdFilterReset.Location = new System.Drawing.Point(8, 283);
			this.cmdFilterReset.Name = "cmdFilterReset";
			this.cmdFilterReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFilterReset.Size = new System.Drawing.Size(256, 25);
			this.cmdFilterReset.TabIndex = 18;
			this.cmdFilterReset.Text = "Alle Filtereinstellungen zurücksetzen§07788§";
			this.cmdFilterReset.UseVisualStyleBackColor = false;
			// 
			// cboFilterBookmark
			// 
			this.cboFilterBookmark.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboFilterBookmark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFilterBookmark.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboFilterBookmark.FormattingEnabled = true;
			this.cboFilterBookmark.Location = new System.Drawing.Point(104, 254);
			this.cboFilterBookmark.Name = "cboFilterBookmark";
			this.cboFilterBookmark.Size = new System.Drawing.Size(160, 22);
			this.cboFilterBookmark.TabIndex = 17;
			// 
			// lblFilterBookmark
			// 
			this.lblFilterBookmark.AutoSize = true;
			this.lblFilterBookmark.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFilterBookmark.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFilterBookmark.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblFilterBookmark.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFilterBookmark.Location = new System.Drawing.Point(8, 258);
			this.lblFilterBookmark.Name = "lblFilterBookmark";
			this.lblFilterBookmark.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFilterBookmark.Size = new System.Drawing.Size(123, 14);
			this.lblFilterBookmark.TabIndex = 16;
			this.lblFilterBookmark.Text = "Lesezeichen:§07789§";
			// 
			// cboFilterDeleted
			// 
			this.cboFilterDeleted.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboFilterDeleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFilterDeleted.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboFilterDeleted.FormattingEnabled = true;
			this.cboFilterDeleted.Location = new System.Drawing.Point(104, 230);
			this.cboFilterDeleted.Name = "cboFilterDeleted";
			this.cboFilterDeleted.Size = new System.Drawing.Size(160, 22);
			this.cboFilterDeleted.TabIndex = 15;
			// 
			// lblFilterDeleted
			// 
			this.lblFilterDeleted.AutoSize = true;
			this.lblFilterDeleted.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFilterDeleted.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFilterDeleted.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblFilterDeleted.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFilterDeleted.Location = new System.Drawing.Point(8, 234);
			this.lblFilterDeleted.Name = "lblFilterDeleted";
			this.lblFilterDeleted.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFilterDeleted.Size = new System.Drawing.Size(121, 14);
			this.lblFilterDeleted.TabIndex = 14;
			this.lblFilterDeleted.Text = "Löschstatus:§07790§";
			// 
			// cboFilterTested
			// 
			this.cboFilterTested.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboFilterTested.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFilterTested.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboFilterTested.FormattingEnabled = true;
			this.cboFilterTested.Location = new System.Drawing.Point(104, 206);
			this.cboFilterTested.Name = "cboFilterTested";
			this.cboFilterTested.Size = new System.Drawing.Size(160, 22);
			this.cboFilterTested.TabIndex = 13;
			// 
			// lblFilterTested
			// 
			this.lblFilterTested.AutoSize = true;
			this.lblFilterTested.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFilterTested.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFilterTested.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblFilterTested.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFilterTested.Location = new System.Drawing.Point(8, 210);
			this.lblFilterTested.Name = "lblFilterTested";
			this.lblFilterTested.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFilterTested.Size = new System.Drawing.Size(110, 14);
			this.lblFilterTested.TabIndex = 12;
			this.lblFilterTested.Text = "Prüfstatus:§07791§";
			// 
			// txtFilterDateMax
			// 
			this.txtFilterDateMax.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtFilterDateMax.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtFilterDateMax.Location = new System.Drawing.Point(144, 178);
			this.txtFilterDateMax.Name = "txtFilterDateMax";
			this.txtFilterDateMax.Size = new System.Drawing.Size(120, 20);
			this.txtFilterDateMax.TabIndex = 11;
			// 
			// chkFilterDateMax
			// 
			this.chkFilterDateMax.AutoSize = true;
			this.chkFilterDateMax.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkFilterDateMax.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkFilterDateMax.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkFilterDateMax.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkFilterDateMax.Location = new System.Drawing.Point(miWIDTH_VSC_px, 178);
			this.chkFilterDateMax.Name = "chkFilterDateMax";
			this.chkFilterDateMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkFilterDateMax.Size = new System.Drawing.Size(198, 18);
			this.chkFilterDateMax.TabIndex = 10;
			this.chkFilterDateMax.Text = "Nur bis zum {{31.12.2008}}§07792§";
			this.chkFilterDateMax.UseVisualStyleBackColor = false;
			// 
			// txtFilterDateMin
			// 
			this.txtFilterDateMin.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtFilterDateMin.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtFilterDateMin.Location = new System.Drawing.Point(144, 154);
			this.txtFilterDateMin.Name = "txtFilterDateMin";
			this.txtFilterDateMin.Size = new System.Drawing.Size(120, 20);
			this.txtFilterDateMin.TabIndex = 9;
			// 
			// lblFilterDate
			// 
			this.lblFilterDate.AutoSize = true;
			this.lblFilterDate.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFilterDate.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFilterDate.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblFilterDate.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFilterDate.Location = new System.Drawing.Point(8, 130);
			this.lblFilterDate.Name = "lblFilterDate";
			this.lblFilterDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFilterDate.Size = new System.Drawing.Size(87, 14);
			this.lblFilterDate.TabIndex = 7;
			this.lblFilterDate.Text = "Datum:§07793§";
			// 
			// chkFilterDateMin
			// 
			this.chkFilterDateMin.AutoSize = true;
			this.chkFilterDateMin.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkFilterDateMin.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkFilterDateMin.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkFilterDateMin.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkFilterDateMin.Location = new System.Drawing.Point(miWIDTH_VSC_px, 154);
			this.chkFilterDateMin.Name = "chkFilterDateMin";
			this.chkFilterDateMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkFilterDateMin.Size = new System.Drawing.Size(196, 18);
			this.chkFilterDateMin.TabIndex = 8;
			this.chkFilterDateMin.Text = "Nur ab dem {{31.12.2008}}§07794§";
			this.chkFilterDateMin.UseVisualStyleBackColor = false;
			// 
			// txtFilterTextMax
			// 
			this.txtFilterTextMax.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtFilterTextMax.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtFilterTextMax.Location = new System.Drawing.Point(144, 106);
			this.txtFilterTextMax.Name = "txtFilterTextMax";
			this.txtFilterTextMax.Size = new System.Drawing.Size(120, 20);
			this.txtFilterTextMax.TabIndex = 6;
			// 
			// chkFilterTextMax
			// 
			this.chkFilterTextMax.AutoSize = true;
			this.chkFilterTextMax.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkFilterTextMax.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkFilterTextMax.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkFilterTextMax.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkFilterTextMax.Location = new System.Drawing.Point(miWIDTH_VSC_px, 106);
			this.chkFilterTextMax.Name = "chkFilterTextMax";
			this.chkFilterTextMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkFilterTextMax.Size = new System.Drawing.Size(174, 18);
			this.chkFilterTextMax.TabIndex = 5;
			this.chkFilterTextMax.Text = "Alphabetisch bis {{X}}§07795§";
			this.chkFilterTextMax.UseVisualStyleBackColor = false;
			// 
			// txtFilterTextMin
			// 
			this.txtFilterTextMin.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtFilterTextMin.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtFilterTextMin.Location = new System.Drawing.Point(144, 82);
			this.txtFilterTextMin.Name = "txtFilterTextMin";
			this.txtFilterTextMin.Size = new System.Drawing.Size(120, 20);
			this.txtFilterTextMin.TabIndex = 4;
			// 
			// cboFilterText
			// 
			this.cboFilterText.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cboFilterText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFilterText.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboFilterText.FormattingEnabled = true;
			this.cboFilterText.Location = new System.Drawing.Point(104, 54);
			this.cboFilterText.Name = "cboFilterText";
			this.cboFilterText.Size = new System.Drawing.Size(160, 22);
			this.cboFilterText.TabIndex = 2;
			// 
			// lblFilterText
			// 
			this.lblFilterText.AutoSize = true;
			this.lblFilterText.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFilterText.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFilterText.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblFilterText.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFilterText.Location = new System.Drawing.Point(8, 58);
			this.lblFilterText.Name = "lblFilterText";
			this.lblFilterText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFilterText.Size = new System.Drawing.Size(75, 14);
			this.lblFilterText.TabIndex = 1;
			this.lblFilterText.Text = "Text:§07796§";
			// 
			// lblFilterInfo
			// 
			this.lblFilterInfo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lblFilterInfo.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFilterInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFilterInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblFilterInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFilterInfo.Location = new System.Drawing.Point(8, 6);
			this.lblFilterInfo.Name = "lblFilterInfo";
			this.lblFilterInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFilterInfo.Size = new System.Drawing.Size(262, 47);
			this.lblFilterInfo.TabIndex = 0;
			this.lblFilterInfo.Text = "Welche Media-Dateien sollen aus den Quell-Media-Sammlungen in die Zieldatei über" +
					"tragen werden?§09706§";
			// 
			// chkFilterTextMin
			// 
			this.chkFilterTextMin.AutoSize = true;
			this.chkFilterTextMin.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkFilterTextMin.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkFilterTextMin.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkFilterTextMin.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkFilterTextMin.Location = new System.Drawing.Point(miWIDTH_VSC_px, 82);
			this.chkFilterTextMin.Name = "chkFilterTextMin";
			this.chkFilterTextMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkFilterTextMin.Size = new System.Drawing.Size(172, 18);
			this.chkFilterTextMin.TabIndex = 3;
			this.chkFilterTextMin.Text = "Alphabetisch ab {{X}}§07798§";
			this.chkFilterTextMin.UseVisualStyleBackColor = false;
			// 
			// lblSourceMedColl
			// 
			this.lblSourceMedColl.AutoSize = true;
			this.lblSourceMedColl.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSourceMedColl.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSourceMedColl.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblSourceMedColl.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSourceMedColl.Location = new System.Drawing.Point(16, 16);
			this.lblSourceMedColl.Name = "lblSourceMedColl";
			this.lblSourceMedColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSourceMedColl.Size = new System.Drawing.Size(227, 16);
			this.lblSourceMedColl.TabIndex = 0;
			this.lblSourceMedColl.Text = "Quell-Media-Sammlungen:§07799§";
			// 
			// lstSourceMedColl
			// 
			this.lstSourceMedColl.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lstSourceMedColl.CheckOnClick = true;
			this.lstSourceMedColl.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstSourceMedColl.FormattingEnabled = true;
			this.lstSourceMedColl.IntegralHeight = false;
			this.lstSourceMedColl.Location = new System.Drawing.Point(16, miWIDTH_MIN_px);
			this.lstSourceMedColl.Name = "lstSourceMedColl";
			this.lstSourceMedColl.Size = new System.Drawing.Size(111, 274);
			this.lstSourceMedColl.TabIndex = 1;
			// 
			// cmdAllSourceMedColl
			// 
			this.cmdAllSourceMedColl.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdAllSourceMedColl.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdAllSourceMedColl.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdAllSourceMedColl.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdAllSourceMedColl.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdAllSourceMedColl.Location = new System.Drawing.Point(16, 321);
			this.cmdAllSourceMedColl.Name = "cmdAllSourceMedColl";
			this.cmdAllSourceMedColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAllSourceMedColl.Size = new System.Drawing.Size(56, 25);
			this.cmdAllSourceMedColl.TabIndex = 2;
			this.cmdAllSourceMedColl.Text = "&Alle {{Media-Sammlungen}}§07800§";
			this.cmdAllSourceMedColl.UseVisualStyleBackColor = false;
			// 
			// cmdNoneSourceMedColl
			// 
			this.cmdNoneSourceMedColl.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdNoneSourceMedColl.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdNoneSourceMedColl.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdNoneSourceMedColl.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdNoneSourceMedColl.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdNoneSourceMedColl.Location = new System.Drawing.Point(72, 321);
			this.cmdNoneSourceMedColl.Name = "cmdNoneSourceMedColl";
			this.cmdNoneSourceMedColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNoneSourceMedColl.Size = new System.Drawing.Size(56, 25);
			this.cmdNoneSourceMedColl.TabIndex = 3;
			this.cmdNoneSourceMedColl.Text = "&Keine {{Media-Sammlung}}§07801§";
			this.cmdNoneSourceMedColl.UseVisualStyleBackColor = false;
			// 
			// tpgIgnore
			// 
			this.tpgIgnore.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgIgnore.Controls.Add(this.label2);
			this.tpgIgnore.Controls.Add(this.chkIgnoreSimilar);
			this.tpgIgnore.Controls.Add(this.lblAvoidTwins);
			this.tpgIgnore.Controls.Add(this.chkIgnoreIdentical);
			this.tpgIgnore.Controls.Add(this.cmdIgnoreNone);
			this.tpgIgnore.Controls.Add(this.chkIgnore);
			this.tpgIgnore.Controls.Add(this.cmdIgnoreAll);
			this.tpgIgnore.Controls.Add(this.lstIgnore);
			this.tpgIgnore.Location = new System.Drawing.Point(4, 23);
			this.tpgIgnore.Name = "tpgIgnore";
			this.tpgIgnore.Size = new System.Drawing.Size(415, 358);
			this.tpgIgnore.TabIndex = 3;
			this.tpgIgnore.Text = "Ausnahmen§07802§";
			this.tpgIgnore.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreSimilar
			// 
			this.chkIgnoreSimilar.AutoSize = true;
			this.chkIgnoreSimilar.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnoreSimilar.Checked = true;
			this.chkIgnoreSimilar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreSimilar.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkIgnoreSimilar.Location = new System.Drawing.Point(16, 81);
			this.chkIgnoreSimilar.Name = "chkIgnoreSimilar";
			this.chkIgnoreSimilar.Size = new System.Drawing.Size(478, 18);
			this.chkIgnoreSimilar.TabIndex = 2;
			this.chkIgnoreSimilar.Text = "... wenn die Zieldatei schon dasselbe Stichwort mit einer anderen Media-Datei ent" +
					"hält§07803§";
			this.chkIgnoreSimilar.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnoreSimilar.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreIdentical
			// 
			this.chkIgnoreIdentical.AutoSize = true;
			this.chkIgnoreIdentical.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnoreIdentical.Checked = true;
			this.chkIgnoreIdentical.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnoreIdentical.Enabled = false;
			this.chkIgnoreIdentical.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkIgnoreIdentical.Location = new System.Drawing.Point(16, 61);
			this.chkIgnoreIdentical.Name = "chkIgnoreIdentical";
			this.chkIgnoreIdentical.Size = new System.Drawing.Size(459, 18);
			this.chkIgnoreIdentical.TabIndex = 1;
			this.chkIgnoreIdentical.Text = "... wenn die Zieldatei schon dasselbe Stichwort mit derselben Media-Datei enthält" +
					"§07804§";
			this.chkIgnoreIdentical.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnoreIdentical.UseVisualStyleBackColor = true;
			// 
			// optDestFileNew
			// 
			this.optDestFileNew.AutoSize = true;
			this.optDestFileNew.Checked = true;
			this.optDestFileNew.Font = new System.Drawing.Font("Arial", 8.25f);
			this.optDestFileNew.Location = new System.Drawing.Point(12, 16);
			this.optDestFileNew.Name = "optDestFileNew";
			this.optDestFileNew.Size = new System.Drawing.Size(223, 18);
			this.optDestFileNew.TabIndex = 1;
			this.optDestFileNew.TabStop = true;
			this.optDestFileNew.Text = "Neue Media-Sammlung erstellen:§07805§";
			this.optDestFileNew.UseVisualStyleBackColor = true;
			// 
			// optDestFileAppend
			// 
			this.optDestFileAppend.AutoSize = true;
			this.optDestFileAppend.Font = new System.Drawing.Font("Arial", 8.25f);
			this.optDestFileAppend.Location = new System.Drawing.Point(12, 96);
			this.optDestFileAppend.Name = "optDestFileAppend";
			this.optDestFileAppend.Size = new System.Drawing.Size(262, 18);
			this.optDestFileAppend.TabIndex = 4;
			this.optDestFileAppend.Text = "Bestehende Media-Sammlung erweitern:§07806§";
			this.optDestFileAppend.UseVisualStyleBackColor = true;
			this.optDestFileAppend.Visible = false;
			// 
			// txtDestFileNew
			// 
			this.txtDestFileNew.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDestFileNew.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtDestFileNew.Location = new System.Drawing.Point(28, 64);
			this.txtDestFileNew.Name = "txtDestFileNew";
			this.txtDestFileNew.Size = new System.Drawing.Size(272, 20);
			this.txtDestFileNew.TabIndex = 3;
			// 
			// cboDestFileAppend
			// 
			this.cboDestFileAppend.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboDestFileAppend.DropDownHeight = 240;
			this.cboDestFileAppend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDestFileAppend.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboDestFileAppend.FormattingEnabled = true;
			this.cboDestFileAppend.IntegralHeight = false;
			this.cboDestFileAppend.Location = new System.Drawing.Point(28, 120);
			this.cboDestFileAppend.Name = "cboDestFileAppend";
			this.cboDestFileAppend.Size = new System.Drawing.Size(272, 22);
			this.cboDestFileAppend.TabIndex = 5;
			this.cboDestFileAppend.Visible = false;
			// 
			// cboDestFileNewLocation
			// 
			this.cboDestFileNewLocation.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboDestFileNewLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDestFileNewLocation.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboDestFileNewLocation.FormattingEnabled = true;
			this.cboDestFileNewLocation.Location = new System.Drawing.Point(28, miWIDTH_MIN_px);
			this.cboDestFileNewLocation.Name = "cboDestFileNewLocation";
			this.cboDestFileNewLocation.Size = new System.Drawing.Size(272, 22);
			this.cboDestFileNewLocation.TabIndex = 2;
			// 
			// pnlDatabase
			// 
			this.pnlDatabase.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pnlDatabase.Controls.Add(this.txtSpeakerPriority);
			this.pnlDatabase.Controls.Add(this.lblSpeakerPriority);
			this.pnlDatabase.Controls.Add(this.cboFilter);
			this.pnlDatabase.Controls.Add(this.txtDatabaseDiry);
			this.pnlDatabase.Controls.Add(this.Label1);
			this.pnlDatabase.Controls.Add(this.lblFilter);
			this.pnlDatabase.Controls.Add(this.cmdDatabaseDiryChange);
			this.pnlDatabase.Controls.Add(this.lblDatabaseDiry);
			this.pnlDatabase.Font = new System.Drawing.Font("Arial", 8.25f);
			this.pnlDatabase.Location = new System.Drawing.Point(455, 8);
			this.pnlDatabase.Name = "pnlDatabase";
			this.pnlDatabase.Size = new System.Drawing.Size(312, 102);
			this.pnlDatabase.TabIndex = 2;
			this.pnlDatabase.Visible = false;
			// 
			// lblSpeakerPriority
			// 
			this.lblSpeakerPriority.AutoSize = true;
			this.lblSpeakerPriority.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblSpeakerPriority.Location = new System.Drawing.Point(8, 80);
			this.lblSpeakerPriority.Name = "lblSpeakerPriority";
			this.lblSpeakerPriority.Size = new System.Drawing.Size(119, 14);
			this.lblSpeakerPriority.TabIndex = 6;
			this.lblSpeakerPriority.Text = "Sprecher-Prio:§09166§";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Highlight;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.Label1.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.Label1.Location = new System.Drawing.Point(8, 8);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(204, 16);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Vertonungs-Datenbank:§07970§";
			// 
			// cboAuthorType
			// 
			this.cboAuthorType.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cboAuthorType.DropDownHeight = 240;
			this.cboAuthorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAuthorType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboAuthorType.FormattingEnabled = true;
			this.cboAuthorType.IntegralHeight = false;
			this.cboAuthorType.Location = new System.Drawing.Point(599, 441);
			this.cboAuthorType.Name = "cboAuthorType";
			this.cboAuthorType.Size = new System.Drawing.Size(168, 22);
			this.cboAuthorType.TabIndex = 6;
			this.cboAuthorType.Visible = false;
			// 
			// cboDestEntrySetDate
			// 
			this.cboDestEntrySetDate.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboDestEntrySetDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDestEntrySetDate.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboDestEntrySetDate.FormattingEnabled = true;
			this.cboDestEntrySetDate.Location = new System.Drawing.Point(108, 44);
			this.cboDestEntrySetDate.Name = "cboDestEntrySetDate";
			this.cboDestEntrySetDate.Size = new System.Drawing.Size(192, 22);
			this.cboDestEntrySetDate.TabIndex = 2;
			// 
			// lblDestEntrySetDate
			// 
			this.lblDestEntrySetDate.AutoSize = true;
			this.lblDestEntrySetDate.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDestEntrySetDate.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDestEntrySetDate.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblDestEntrySetDate.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDestEntrySetDate.Location = new System.Drawing.Point(12, 48);
			this.lblDestEntrySetDate.Name = "lblDestEntrySetDate";
			this.lblDestEntrySetDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDestEntrySetDate.Size = new System.Drawing.Size(82, 14);
			this.lblDestEntrySetDate.TabIndex = 1;
			this.lblDestEntrySetDate.Text = "Datum:§07809§";
			// 
			// cboDestEntrySetBookmark
			// 
			this.cboDestEntrySetBookmark.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboDestEntrySetBookmark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDestEntrySetBookmark.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboDestEntrySetBookmark.FormattingEnabled = true;
			this.cboDestEntrySetBookmark.Location = new System.Drawing.Point(108, 116);
			this.cboDestEntrySetBookmark.Name = "cboDestEntrySetBookmark";
			this.cboDestEntrySetBookmark.Size = new System.Drawing.Size(192, 22);
			this.cboDestEntrySetBookmark.TabIndex = 8;
			// 
			// lblDestEntrySetBookmark
			// 
			this.lblDestEntrySetBookmark.AutoSize = true;
			this.lblDestEntrySetBookmark.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDestEntrySetBookmark.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDestEntrySetBookmark.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblDestEntrySetBookmark.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDestEntrySetBookmark.Location = new System.Drawing.Point(12, 120);
			this.lblDestEntrySetBookmark.Name = "lblDestEntrySetBookmark";
			this.lblDestEntrySetBookmark.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDestEntrySetBookmark.Size = new System.Drawing.Size(114, 14);
			this.lblDestEntrySetBookmark.TabIndex = 7;
			this.lblDestEntrySetBookmark.Text = "Lesezeichen:§07810§";
			// 
			// cboDestEntrySetDeleted
			// 
			this.cboDestEntrySetDeleted.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboDestEntrySetDeleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDestEntrySetDeleted.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboDestEntrySetDeleted.FormattingEnabled = true;
			this.cboDestEntrySetDeleted.Location = new System.Drawing.Point(108, 92);
			this.cboDestEntrySetDeleted.Name = "cboDestEntrySetDeleted";
			this.cboDestEntrySetDeleted.Size = new System.Drawing.Size(192, 22);
			this.cboDestEntrySetDeleted.TabIndex = 6;
			// 
			// lblDestEntrySetDeleted
			// 
			this.lblDestEntrySetDeleted.AutoSize = true;
			this.lblDestEntrySetDeleted.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDestEntrySetDeleted.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDestEntrySetDeleted.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblDestEntrySetDeleted.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDestEntrySetDeleted.Location = new System.Drawing.Point(12, 96);
			this.lblDestEntrySetDeleted.Name = "lblDestEntrySetDeleted";
			this.lblDestEntrySetDeleted.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDestEntrySetDeleted.Size = new System.Drawing.Size(111, 14);
			this.lblDestEntrySetDeleted.TabIndex = 5;
			this.lblDestEntrySetDeleted.Text = "Löschstatus:§07811§";
			// 
			// cboDestEntrySetTested
			// 
			this.cboDestEntrySetTested.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboDestEntrySetTested.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDestEntrySetTested.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboDestEntrySetTested.FormattingEnabled = true;
			this.cboDestEntrySetTested.Location = new System.Drawing.Point(108, 68);
			this.cboDestEntrySetTested.Name = "cboDestEntrySetTested";
			this.cboDestEntrySetTested.Size = new System.Drawing.Size(192, 22);
			this.cboDestEntrySetTested.TabIndex = 4;
			// 
			// lblDestEntrySetTested
			// 
			this.lblDestEntrySetTested.AutoSize = true;
			this.lblDestEntrySetTested.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDestEntrySetTested.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDestEntrySetTested.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblDestEntrySetTested.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDestEntrySetTested.Location = new System.Drawing.Point(12, 72);
			this.lblDestEntrySetTested.Name = "lblDestEntrySetTested";
			this.lblDestEntrySetTested.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDestEntrySetTested.Size = new System.Drawing.Size(102, 14);
			this.lblDestEntrySetTested.TabIndex = 3;
			this.lblDestEntrySetTested.Text = "Prüfstatus:§07812§";
			// 
			// lblDestEntrySettings
			// 
			this.lblDestEntrySettings.AutoSize = true;
			this.lblDestEntrySettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblDestEntrySettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDestEntrySettings.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblDestEntrySettings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblDestEntrySettings.Location = new System.Drawing.Point(12, 16);
			this.lblDestEntrySettings.Name = "lblDestEntrySettings";
			this.lblDestEntrySettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDestEntrySettings.Size = new System.Drawing.Size(299, 14);
			this.lblDestEntrySettings.TabIndex = 0;
			this.lblDestEntrySettings.Text = "Einstellungen für die Einträge in der Zieldatei:§07813§";
			// 
			// tabDest
			// 
			this.tabDest.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.tabDest.Controls.Add(this.tpgDestMedColl);
			this.tabDest.Controls.Add(this.tpgDestMedCollTools);
			this.tabDest.Controls.Add(this.tpgDestEntrySettings);
			this.tabDest.Font = new System.Drawing.Font("Arial", 8.25f);
			this.tabDest.Location = new System.Drawing.Point(455, 112);
			this.tabDest.Name = "tabDest";
			this.tabDest.SelectedIndex = 0;
			this.tabDest.Size = new System.Drawing.Size(316, 185);
			this.tabDest.TabIndex = 3;
			this.tabDest.Visible = false;
			// 
			// tpgDestMedColl
			// 
			this.tpgDestMedColl.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgDestMedColl.Controls.Add(this.cboDestFileNewLocation);
			this.tpgDestMedColl.Controls.Add(this.optDestFileNew);
			this.tpgDestMedColl.Controls.Add(this.optDestFileAppend);
			this.tpgDestMedColl.Controls.Add(this.txtDestFileNew);
			this.tpgDestMedColl.Controls.Add(this.cboDestFileAppend);
			this.tpgDestMedColl.Location = new System.Drawing.Point(4, 23);
			this.tpgDestMedColl.Name = "tpgDestMedColl";
			this.tpgDestMedColl.Padding = new System.Windows.Forms.Padding(3);
			this.tpgDestMedColl.Size = new System.Drawing.Size(308, 158);
			this.tpgDestMedColl.TabIndex = 0;
			this.tpgDestMedColl.Text = "Zieldatei§09707§";
			// 
			// tpgDestMedCollTools
			// 
			this.tpgDestMedCollTools.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgDestMedCollTools.Controls.Add(this.cboVersion);
			this.tpgDestMedCollTools.Controls.Add(this.cboProduct);
			this.tpgDestMedCollTools.Controls.Add(this.txtDestFileTools);
			this.tpgDestMedCollTools.Controls.Add(this.cboProductType);
			this.tpgDestMedCollTools.Controls.Add(this.lblVersion);
			this.tpgDestMedCollTools.Controls.Add(this.chkSeparateTWordAndTSent);
			this.tpgDestMedCollTools.Controls.Add(this.lblDestFile);
			this.tpgDestMedCollTools.Controls.Add(this.lblProduct);
			this.tpgDestMedCollTools.Controls.Add(this.lblProductType);
			this.tpgDestMedCollTools.Location = new System.Drawing.Point(4, 23);
			this.tpgDestMedCollTools.Name = "tpgDestMedCollTools";
			this.tpgDestMedCollTools.Padding = new System.Windows.Forms.Padding(3);
			this.tpgDestMedCollTools.Size = new System.Drawing.Size(308, 158);
			this.tpgDestMedCollTools.TabIndex = 1;
			this.tpgDestMedCollTools.Text = "Dateiname§09708§";
			// 
			// tpgDestEntrySettings
			// 
			this.tpgDestEntrySettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgDestEntrySettings.Controls.Add(this.cboDestEntrySetDate);
			this.tpgDestEntrySettings.Controls.Add(this.cboDestEntrySetBookmark);
			this.tpgDestEntrySettings.Controls.Add(this.cboDestEntrySetTested);
			this.tpgDestEntrySettings.Controls.Add(this.cboDestEntrySetDeleted);
			this.tpgDestEntrySettings.Controls.Add(this.lblDestEntrySettings);
			this.tpgDestEntrySettings.Controls.Add(this.lblDestEntrySetDate);
			this.tpgDestEntrySettings.Controls.Add(this.lblDestEntrySetTested);
			this.tpgDestEntrySettings.Controls.Add(this.lblDestEntrySetBookmark);
			this.tpgDestEntrySettings.Controls.Add(this.lblDestEntrySetDeleted);
			this.tpgDestEntrySettings.Location = new System.Drawing.Point(4, 23);
			this.tpgDestEntrySettings.Name = "tpgDestEntrySettings";
			this.tpgDestEntrySettings.Size = new System.Drawing.Size(308, 158);
			this.tpgDestEntrySettings.TabIndex = 2;
			this.tpgDestEntrySettings.Text = "Einstellungen§09709§";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.SystemColors.Highlight;
			this.label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.label2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.label2.Location = new System.Drawing.Point(13, 43);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label2.Size = new System.Drawing.Size(212, 14);
			this.label2.TabIndex = 7;
			this.label2.Text = "Media-Dateien NICHT hinzufügen, ...§10120§";
			// 
			// wMediaCompose
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(784, 530);
			this.Controls.Add(this.pnlDatabase);
			this.Controls.Add(this.tabDest);
			this.Controls.Add(this.cboAuthorType);
			this.Controls.Add(this.tabCompose);
			this.Controls.Add(this.pnlAudio);
			this.Controls.Add(this.pnlLanguage);
			this.Controls.Add(this.cmdPrefs);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdStart);
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(800, 560);
			this.Name = "wMediaCompose";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.pnlLinType.ResumeLayout(false);
			this.pnlLinType.PerformLayout();
			this.pnlLanguage.ResumeLayout(false);
			this.pnlLanguage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errError)).EndInit();
			this.pnlAudio.ResumeLayout(false);
			this.pnlAudio.PerformLayout();
			this.tabCompose.ResumeLayout(false);
			this.tpgSourceVF.ResumeLayout(false);
			this.tpgSourceVF.PerformLayout();
			this.tpgSourceRefTable.ResumeLayout(false);
			this.tpgSourceRefTable.PerformLayout();
			this.tpgSourceMedColl.ResumeLayout(false);
			this.tpgSourceMedColl.PerformLayout();
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			this.tpgIgnore.ResumeLayout(false);
			this.tpgIgnore.PerformLayout();
			this.pnlDatabase.ResumeLayout(false);
			this.pnlDatabase.PerformLayout();
			this.tabDest.ResumeLayout(false);
			this.tpgDestMedColl.ResumeLayout(false);
			this.tpgDestMedColl.PerformLayout();
			this.tpgDestMedCollTools.ResumeLayout(false);
			this.tpgDestMedCollTools.PerformLayout();
			this.tpgDestEntrySettings.ResumeLayout(false);
			this.tpgDestEntrySettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
