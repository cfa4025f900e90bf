namespace Vok.GUI.Win.Editing
{
    internal partial class wEdit : System.Windows.Forms.UserControl, IwEdit, Vok.GUI.Win.Frame.IwFrameChildEdit, Vok.GUI.Win.Frame.IwFrameChildTrainOrEdit, Vok.GUI.Win.Frame.IwFrameChild
    {

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        // Sie kann mit dem Windows Form-Designer modifiziert werden.  
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdHeightSmaller = new System.Windows.Forms.Button();
            this.cmdShow = new System.Windows.Forms.Button();
            this.cmdDisplaySmaller = new System.Windows.Forms.Button();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdPrev = new System.Windows.Forms.Button();
            this.cmdHeightNormal = new System.Windows.Forms.Button();
            this.cmdHeightLarger = new System.Windows.Forms.Button();
            this.cmdDisplayNormal = new System.Windows.Forms.Button();
            this.cmdDisplayLarger = new System.Windows.Forms.Button();
            this.txtWrdLines = new System.Windows.Forms.TextBox();
            this.txtAddLines = new System.Windows.Forms.TextBox();
            this.txtCatLines = new System.Windows.Forms.TextBox();
            this.cmdRemoveLine = new System.Windows.Forms.Button();
            this.cmdRemoveGap = new System.Windows.Forms.Button();
            this.cmdInfoTable = new System.Windows.Forms.Button();
            this.cmdAddSort = new System.Windows.Forms.Button();
            this.cmdDeleteEntry = new System.Windows.Forms.Button();
            this.cmdAddLine = new System.Windows.Forms.Button();
            this.cmdAddGap = new System.Windows.Forms.Button();
            this.cmdAddEntry = new System.Windows.Forms.Button();
            this.cmdDict = new System.Windows.Forms.Button();
            this.cmdMed = new System.Windows.Forms.Button();
            this.cmdMed0 = new System.Windows.Forms.Button();
            this.cmdMed1 = new System.Windows.Forms.Button();
            this.cmdStudio0 = new System.Windows.Forms.Button();
            this.cmdStudio1 = new System.Windows.Forms.Button();
            this.txtPhrLines = new System.Windows.Forms.TextBox();
            this.cmdChange = new System.Windows.Forms.Button();
            this.cmdFilter = new System.Windows.Forms.Button();
            this.cmdSort = new System.Windows.Forms.Button();
            this.cmdView = new System.Windows.Forms.Button();
            this.chkApplyFilter = new System.Windows.Forms.CheckBox();
            this.tabEdit = new System.Windows.Forms.TabControl();
            this.tpgTable = new System.Windows.Forms.TabPage();
            this.dgvVoc = new System.Windows.Forms.DataGridView();
            this.dgvCat_0 = new System.Windows.Forms.DataGridView();
            this.dgvCat_1 = new System.Windows.Forms.DataGridView();
            this.dgvCat_2 = new System.Windows.Forms.DataGridView();
            this.cboDgvCatName_2 = new System.Windows.Forms.ComboBox();
            this.cboDgvCatName_1 = new System.Windows.Forms.ComboBox();
            this.cboDgvCatName_0 = new System.Windows.Forms.ComboBox();
            this.tpgEntry = new System.Windows.Forms.TabPage();
            this.pnlPhr1 = new System.Windows.Forms.Panel();
            this.lblPhr1Warning = new System.Windows.Forms.Label();
            this.rtfPhr1_0 = new System.Windows.Forms.RichTextBox();
            this.vscPhr1 = new System.Windows.Forms.VScrollBar();
            this.txtPhrSep1_0 = new System.Windows.Forms.TextBox();
            this.lblPhr1_0 = new System.Windows.Forms.Label();
            this.lblPhr1Capt = new System.Windows.Forms.Label();
            this.pnlPhr0 = new System.Windows.Forms.Panel();
            this.rtfPhr0_0 = new System.Windows.Forms.RichTextBox();
            this.vscPhr0 = new System.Windows.Forms.VScrollBar();
            this.txtPhrSep0_0 = new System.Windows.Forms.TextBox();
            this.lblPhr0_0 = new System.Windows.Forms.Label();
            this.lblPhr0Capt = new System.Windows.Forms.Label();
            this.lblPhr0Warning = new System.Windows.Forms.Label();
            this.pnlStudio0 = new System.Windows.Forms.Panel();
            this.lblStudio0 = new System.Windows.Forms.Label();
            this.lblStudio0Capt = new System.Windows.Forms.Label();
            this.pnlStudio1 = new System.Windows.Forms.Panel();
            this.lblStudio1 = new System.Windows.Forms.Label();
            this.lblStudio1Capt = new System.Windows.Forms.Label();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.picSpecialChar = new System.Windows.Forms.PictureBox();
            this.cboStyle = new System.Windows.Forms.ComboBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.vscNum = new System.Windows.Forms.VScrollBar();
            this.pnlWrd1 = new System.Windows.Forms.Panel();
            this.lblWrd1Warning = new System.Windows.Forms.Label();
            this.rtfWrd1_0 = new System.Windows.Forms.RichTextBox();
            this.vscWrd1 = new System.Windows.Forms.VScrollBar();
            this.txtWrdSep1_0 = new System.Windows.Forms.TextBox();
            this.lblWrd1_0 = new System.Windows.Forms.Label();
            this.lblWrd1Capt = new System.Windows.Forms.Label();
            this.pnlWrd0 = new System.Windows.Forms.Panel();
            this.rtfWrd0_0 = new System.Windows.Forms.RichTextBox();
            this.vscWrd0 = new System.Windows.Forms.VScrollBar();
            this.txtWrdSep0_0 = new System.Windows.Forms.TextBox();
            this.lblWrd0_0 = new System.Windows.Forms.Label();
            this.lblWrd0Capt = new System.Windows.Forms.Label();
            this.lblWrd0Warning = new System.Windows.Forms.Label();
            this.pnlAdd0 = new System.Windows.Forms.Panel();
            this.lblAdd0Warning = new System.Windows.Forms.Label();
            this.rtfAdd0_0 = new System.Windows.Forms.RichTextBox();
            this.txtAddSep0_0 = new System.Windows.Forms.TextBox();
            this.vscAdd0 = new System.Windows.Forms.VScrollBar();
            this.hscAdd0 = new System.Windows.Forms.HScrollBar();
            this.lblAdd0_0 = new System.Windows.Forms.Label();
            this.lblAdd0Num = new System.Windows.Forms.Label();
            this.lblAdd0Capt = new System.Windows.Forms.Label();
            this.pnlAdd1 = new System.Windows.Forms.Panel();
            this.lblAdd1Warning = new System.Windows.Forms.Label();
            this.rtfAdd1_0 = new System.Windows.Forms.RichTextBox();
            this.vscAdd1 = new System.Windows.Forms.VScrollBar();
            this.txtAddSep1_0 = new System.Windows.Forms.TextBox();
            this.hscAdd1 = new System.Windows.Forms.HScrollBar();
            this.lblAdd1_0 = new System.Windows.Forms.Label();
            this.lblAdd1Num = new System.Windows.Forms.Label();
            this.lblAdd1Capt = new System.Windows.Forms.Label();
            this.pnlMed0 = new System.Windows.Forms.Panel();
            this.lblMed0Warning = new System.Windows.Forms.Label();
            this.lblMedIcon0Pho = new System.Windows.Forms.Label();
            this.lblMedIcon0Txt = new System.Windows.Forms.Label();
            this.lblMedIcon0Vid = new System.Windows.Forms.Label();
            this.lblMedIcon0Pic = new System.Windows.Forms.Label();
            this.lblMedIcon0Aud = new System.Windows.Forms.Label();
            this.txtMed0Pho = new System.Windows.Forms.TextBox();
            this.txtMed0Aud = new System.Windows.Forms.TextBox();
            this.hscMed0 = new System.Windows.Forms.HScrollBar();
            this.vscMed0 = new System.Windows.Forms.VScrollBar();
            this.txtMed0Pic = new System.Windows.Forms.TextBox();
            this.txtMed0Vid = new System.Windows.Forms.TextBox();
            this.txtMed0Txt = new System.Windows.Forms.TextBox();
            this.lblMed0Num = new System.Windows.Forms.Label();
            this.lblMed0Capt = new System.Windows.Forms.Label();
            this.pnlMed1 = new System.Windows.Forms.Panel();
            this.lblMed1Warning = new System.Windows.Forms.Label();
            this.lblMedIcon1Pho = new System.Windows.Forms.Label();
            this.lblMedIcon1Txt = new System.Windows.Forms.Label();
            this.lblMedIcon1Vid = new System.Windows.Forms.Label();
            this.lblMedIcon1Pic = new System.Windows.Forms.Label();
            this.lblMedIcon1Aud = new System.Windows.Forms.Label();
            this.txtMed1Pho = new System.Windows.Forms.TextBox();
            this.txtMed1Aud = new System.Windows.Forms.TextBox();
            this.txtMed1Pic = new System.Windows.Forms.TextBox();
            this.txtMed1Vid = new System.Windows.Forms.TextBox();
            this.txtMed1Txt = new System.Windows.Forms.TextBox();
            this.hscMed1 = new System.Windows.Forms.HScrollBar();
            this.vscMed1 = new System.Windows.Forms.VScrollBar();
            this.lblMed1Num = new System.Windows.Forms.Label();
            this.lblMed1Capt = new System.Windows.Forms.Label();
            this.pnlView0 = new System.Windows.Forms.Panel();
            this.vscView0 = new System.Windows.Forms.VScrollBar();
            this.picView0 = new System.Windows.Forms.PictureBox();
            this.lblView0Capt = new System.Windows.Forms.Label();
            this.pnlView1 = new System.Windows.Forms.Panel();
            this.vscView1 = new System.Windows.Forms.VScrollBar();
            this.picView1 = new System.Windows.Forms.PictureBox();
            this.lblView1Capt = new System.Windows.Forms.Label();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.txtCatRef_0 = new System.Windows.Forms.TextBox();
            this.cboCatItem_0 = new System.Windows.Forms.ComboBox();
            this.cboCatName_0 = new System.Windows.Forms.ComboBox();
            this.lblTabCapt = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.chkSearchFullWord = new System.Windows.Forms.CheckBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cboSpecialChar = new System.Windows.Forms.ComboBox();
            this.chkSearchCase = new System.Windows.Forms.CheckBox();
            this.pnlSearchOpt = new System.Windows.Forms.Panel();
            this.chkSearchLang0 = new System.Windows.Forms.CheckBox();
            this.chkSearchLang1 = new System.Windows.Forms.CheckBox();
            this.chkSearchCat = new System.Windows.Forms.CheckBox();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.chkSearchMed = new System.Windows.Forms.CheckBox();
            this.chkSearchAdd = new System.Windows.Forms.CheckBox();
            this.chkSearchPhr = new System.Windows.Forms.CheckBox();
            this.chkSearchWrd = new System.Windows.Forms.CheckBox();
            this.cmdReplaceAll = new System.Windows.Forms.Button();
            this.cmdReplace = new System.Windows.Forms.Button();
            this.lblSearchPos = new System.Windows.Forms.Label();
            this.cboSearchDirec = new System.Windows.Forms.ComboBox();
            this.cboSearchFont = new System.Windows.Forms.ComboBox();
            this.cboReplaceFont = new System.Windows.Forms.ComboBox();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.lblSearchFor = new System.Windows.Forms.Label();
            this.lblReplace = new System.Windows.Forms.Label();
            this.pnlVis = new System.Windows.Forms.Panel();
            this.pnlHeightDisplay = new System.Windows.Forms.Panel();
            this.chkShowSep = new System.Windows.Forms.CheckBox();
            this.lblHeightDisplay = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.pnlChk = new System.Windows.Forms.Panel();
            this.lblEmptyAutoComma = new System.Windows.Forms.Label();
            this.lblChk = new System.Windows.Forms.Label();
            this.chkAutoComma = new System.Windows.Forms.CheckBox();
            this.chkWrd0 = new System.Windows.Forms.CheckBox();
            this.chkView0 = new System.Windows.Forms.CheckBox();
            this.chkPnlCat = new System.Windows.Forms.CheckBox();
            this.chkAdd0 = new System.Windows.Forms.CheckBox();
            this.chkMed0 = new System.Windows.Forms.CheckBox();
            this.chkSearch = new System.Windows.Forms.CheckBox();
            this.chkBlankLines = new System.Windows.Forms.CheckBox();
            this.chkPhr1 = new System.Windows.Forms.CheckBox();
            this.lblEntry = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblGap = new System.Windows.Forms.Label();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.mmuStructure = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSort = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepChange = new System.Windows.Forms.ToolStripSeparator();
            this.mmuChange = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTwins = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepMove = new System.Windows.Forms.ToolStripSeparator();
            this.mmuMoveToNum = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuMoveToPos = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepCancel = new System.Windows.Forms.ToolStripSeparator();
            this.mmuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepOK = new System.Windows.Forms.ToolStripSeparator();
            this.mmuOK = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepZHebrew = new System.Windows.Forms.ToolStripSeparator();
            this.mmuZWav = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuZConvertFonts = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontUnicodeFromBwGrkl = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontBwGrklFromGreek = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontUnicodeFromGreek = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontBwGrklFromSGreek = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontUnicodeFromSGreek = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmuConvertFontUnicodeFromBwHebb = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontBwHebbFromSHebrew = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontUnicodeFromSHebrew = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuConvertFontUnicodeFromShalomOldStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepZKeyInfo = new System.Windows.Forms.ToolStripSeparator();
            this.mmuZKeyInfoRead = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuZKeyInfoWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuZFreq = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepZWords = new System.Windows.Forms.ToolStripSeparator();
            this.mmuZWordsRead = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuZWordsWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepZRigPuz = new System.Windows.Forms.ToolStripSeparator();
            this.mmuZInsertEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuZReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuWikiTextToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuGapGuessing = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuGapImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTrim = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSplitVLins = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuRemoveOldAudPho = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditTable = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditTableFillUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditTableFillDown = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepEditTable1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmuEditTableMoveEntriesUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditTableMoveTo = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditTableMoveEntriesDown = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepEditTable2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmuEditTableSetBaseSort = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditPasteNoFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepEditLine = new System.Windows.Forms.ToolStripSeparator();
            this.mmuEditAddLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditRemoveLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepEditGap = new System.Windows.Forms.ToolStripSeparator();
            this.mmuEditAddGap = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditRemoveGap = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepEditEntry = new System.Windows.Forms.ToolStripSeparator();
            this.mmuEditAddEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditInsertEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditAddCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditInsertCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepEditDelete = new System.Windows.Forms.ToolStripSeparator();
            this.mmuEditDeleteEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepEditInsertTable = new System.Windows.Forms.ToolStripSeparator();
            this.mmuEditMedia = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuEditInsertTable = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInput = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputEmpty = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputAutoComma = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepInput1 = new System.Windows.Forms.ToolStripSeparator();
            this.mmuInputHeight = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputHeightSmaller = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputHeightStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputHeightLarger = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputDisplaySmaller = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputDisplayStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputDisplayLarger = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuInputShowSep = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuCat = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuCatCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuCatEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSelStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuStyleEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepStyleEdit = new System.Windows.Forms.ToolStripSeparator();
            this.mmuStyle_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuBookSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuBookClear = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepBook = new System.Windows.Forms.ToolStripSeparator();
            this.mmuBookPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuBookNext = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdSettings = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.tmrAutoSave = new System.Windows.Forms.Timer(this.components);
            this.chkNotes = new System.Windows.Forms.CheckBox();
            this.tabEdit.SuspendLayout();
            this.tpgTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCat_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCat_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCat_2)).BeginInit();
            this.tpgEntry.SuspendLayout();
            this.pnlPhr1.SuspendLayout();
            this.pnlPhr0.SuspendLayout();
            this.pnlStudio0.SuspendLayout();
            this.pnlStudio1.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpecialChar)).BeginInit();
            this.pnlWrd1.SuspendLayout();
            this.pnlWrd0.SuspendLayout();
            this.pnlAdd0.SuspendLayout();
            this.pnlAdd1.SuspendLayout();
            this.pnlMed0.SuspendLayout();
            this.pnlMed1.SuspendLayout();
            this.pnlView0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView0)).BeginInit();
            this.pnlView1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView1)).BeginInit();
            this.pnlTab.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlSearchOpt.SuspendLayout();
            this.pnlVis.SuspendLayout();
            this.pnlHeightDisplay.SuspendLayout();
            this.pnlChk.SuspendLayout();
            this.mnsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdHeightSmaller
            // 
            this.cmdHeightSmaller.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHeightSmaller.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHeightSmaller.Location = new System.Drawing.Point(48, 28);
            this.cmdHeightSmaller.Name = "cmdHeightSmaller";
            this.cmdHeightSmaller.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHeightSmaller.Size = new System.Drawing.Size(16, 21);
            this.cmdHeightSmaller.TabIndex = 2;
            this.cmdHeightSmaller.Text = "<";
            this.ToolTip1.SetToolTip(this.cmdHeightSmaller, "Höhe der Eingabezeilen verringern§00573§");
            this.cmdHeightSmaller.UseVisualStyleBackColor = false;
            this.cmdHeightSmaller.Visible = false;
            this.cmdHeightSmaller.Click += new System.EventHandler(this.cmdHeightSmaller_Click);
            // 
            // cmdShow
            // 
            this.cmdShow.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdShow.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdShow.Location = new System.Drawing.Point(68, 163);
            this.cmdShow.Name = "cmdShow";
            this.cmdShow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdShow.Size = new System.Drawing.Size(26, 21);
            this.cmdShow.TabIndex = 12;
            this.cmdShow.Text = "OK§00574§";
            this.ToolTip1.SetToolTip(this.cmdShow, "Einstellungen anzeigen§00575§");
            this.cmdShow.UseVisualStyleBackColor = false;
            this.cmdShow.Visible = false;
            this.cmdShow.Click += new System.EventHandler(this.cmdShow_Click);
            // 
            // cmdDisplaySmaller
            // 
            this.cmdDisplaySmaller.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDisplaySmaller.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDisplaySmaller.Location = new System.Drawing.Point(48, 50);
            this.cmdDisplaySmaller.Name = "cmdDisplaySmaller";
            this.cmdDisplaySmaller.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDisplaySmaller.Size = new System.Drawing.Size(16, 21);
            this.cmdDisplaySmaller.TabIndex = 6;
            this.cmdDisplaySmaller.Text = "<";
            this.ToolTip1.SetToolTip(this.cmdDisplaySmaller, "Schriftgröße der Eingabezeilen verringern§00576§");
            this.cmdDisplaySmaller.UseVisualStyleBackColor = false;
            this.cmdDisplaySmaller.Visible = false;
            this.cmdDisplaySmaller.Click += new System.EventHandler(this.cmdDisplaySmaller_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdNext.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNext.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNext.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdNext.Location = new System.Drawing.Point(816, 5);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNext.Size = new System.Drawing.Size(65, 22);
            this.cmdNext.TabIndex = 3;
            this.cmdNext.Text = "&Nächste§00577§";
            this.ToolTip1.SetToolTip(this.cmdNext, "Nächsten Eintrag anzeigen (= Bild ab)");
            this.cmdNext.UseVisualStyleBackColor = false;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdPrev
            // 
            this.cmdPrev.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdPrev.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrev.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrev.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdPrev.Location = new System.Drawing.Point(752, 5);
            this.cmdPrev.Name = "cmdPrev";
            this.cmdPrev.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrev.Size = new System.Drawing.Size(65, 22);
            this.cmdPrev.TabIndex = 2;
            this.cmdPrev.Text = "&Vorige§00579§";
            this.ToolTip1.SetToolTip(this.cmdPrev, "Vorigen Eintrag anzeigen (= Bild auf)§10476§");
            this.cmdPrev.UseVisualStyleBackColor = false;
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // cmdHeightNormal
            // 
            this.cmdHeightNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHeightNormal.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHeightNormal.Location = new System.Drawing.Point(63, 28);
            this.cmdHeightNormal.Name = "cmdHeightNormal";
            this.cmdHeightNormal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHeightNormal.Size = new System.Drawing.Size(16, 21);
            this.cmdHeightNormal.TabIndex = 3;
            this.cmdHeightNormal.Text = "s{{tandard}}§00581§";
            this.ToolTip1.SetToolTip(this.cmdHeightNormal, "Höhe der Eingabezeilen auf Standardwert setzen§00582§");
            this.cmdHeightNormal.UseVisualStyleBackColor = false;
            this.cmdHeightNormal.Visible = false;
            this.cmdHeightNormal.Click += new System.EventHandler(this.cmdHeightNormal_Click);
            // 
            // cmdHeightLarger
            // 
            this.cmdHeightLarger.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHeightLarger.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHeightLarger.Location = new System.Drawing.Point(78, 28);
            this.cmdHeightLarger.Name = "cmdHeightLarger";
            this.cmdHeightLarger.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHeightLarger.Size = new System.Drawing.Size(16, 21);
            this.cmdHeightLarger.TabIndex = 4;
            this.cmdHeightLarger.Text = ">";
            this.ToolTip1.SetToolTip(this.cmdHeightLarger, "Höhe der Eingabezeilen vergrößern§00583§");
            this.cmdHeightLarger.UseVisualStyleBackColor = false;
            this.cmdHeightLarger.Visible = false;
            this.cmdHeightLarger.Click += new System.EventHandler(this.cmdHeightLarger_Click);
            // 
            // cmdDisplayNormal
            // 
            this.cmdDisplayNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDisplayNormal.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDisplayNormal.Location = new System.Drawing.Point(63, 50);
            this.cmdDisplayNormal.Name = "cmdDisplayNormal";
            this.cmdDisplayNormal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDisplayNormal.Size = new System.Drawing.Size(16, 21);
            this.cmdDisplayNormal.TabIndex = 7;
            this.cmdDisplayNormal.Text = "s{{tandard}}§00584§";
            this.ToolTip1.SetToolTip(this.cmdDisplayNormal, "Schriftgröße der Eingabezeilen auf Standardwert setzen§00585§");
            this.cmdDisplayNormal.UseVisualStyleBackColor = false;
            this.cmdDisplayNormal.Visible = false;
            this.cmdDisplayNormal.Click += new System.EventHandler(this.cmdDisplayNormal_Click);
            // 
            // cmdDisplayLarger
            // 
            this.cmdDisplayLarger.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDisplayLarger.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDisplayLarger.Location = new System.Drawing.Point(78, 50);
            this.cmdDisplayLarger.Name = "cmdDisplayLarger";
            this.cmdDisplayLarger.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDisplayLarger.Size = new System.Drawing.Size(16, 21);
            this.cmdDisplayLarger.TabIndex = 8;
            this.cmdDisplayLarger.Text = ">";
            this.ToolTip1.SetToolTip(this.cmdDisplayLarger, "Schriftgröße der Eingabezeilen erhöhen§00586§");
            this.cmdDisplayLarger.UseVisualStyleBackColor = false;
            this.cmdDisplayLarger.Visible = false;
            this.cmdDisplayLarger.Click += new System.EventHandler(this.cmdDisplayLarger_Click);
            // 
            // txtWrdLines
            // 
            this.txtWrdLines.AcceptsReturn = true;
            this.txtWrdLines.BackColor = System.Drawing.SystemColors.Window;
            this.txtWrdLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWrdLines.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtWrdLines.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWrdLines.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtWrdLines.Location = new System.Drawing.Point(81, 31);
            this.txtWrdLines.MaxLength = 1;
            this.txtWrdLines.Name = "txtWrdLines";
            this.txtWrdLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtWrdLines.Size = new System.Drawing.Size(13, 20);
            this.txtWrdLines.TabIndex = 2;
            this.txtWrdLines.Text = "5";
            this.ToolTip1.SetToolTip(this.txtWrdLines, "Anzahl der Eingabezeilen§00587§");
            this.txtWrdLines.Visible = false;
            this.txtWrdLines.TextChanged += new System.EventHandler(this.txtMISCLines_TextChanged);
            this.txtWrdLines.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMISCLines_MouseUp);
            // 
            // txtAddLines
            // 
            this.txtAddLines.AcceptsReturn = true;
            this.txtAddLines.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddLines.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddLines.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddLines.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddLines.Location = new System.Drawing.Point(81, 75);
            this.txtAddLines.MaxLength = 1;
            this.txtAddLines.Name = "txtAddLines";
            this.txtAddLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddLines.Size = new System.Drawing.Size(13, 20);
            this.txtAddLines.TabIndex = 6;
            this.txtAddLines.Text = "7";
            this.ToolTip1.SetToolTip(this.txtAddLines, "Anzahl der Eingabezeilen§00588§");
            this.txtAddLines.Visible = false;
            this.txtAddLines.TextChanged += new System.EventHandler(this.txtMISCLines_TextChanged);
            this.txtAddLines.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMISCLines_MouseUp);
            // 
            // txtCatLines
            // 
            this.txtCatLines.AcceptsReturn = true;
            this.txtCatLines.BackColor = System.Drawing.SystemColors.Window;
            this.txtCatLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCatLines.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCatLines.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCatLines.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCatLines.Location = new System.Drawing.Point(81, 143);
            this.txtCatLines.MaxLength = 1;
            this.txtCatLines.Name = "txtCatLines";
            this.txtCatLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCatLines.Size = new System.Drawing.Size(13, 20);
            this.txtCatLines.TabIndex = 10;
            this.txtCatLines.Text = "3";
            this.ToolTip1.SetToolTip(this.txtCatLines, "Anzahl der Eingabezeilen§00589§");
            this.txtCatLines.Visible = false;
            this.txtCatLines.TextChanged += new System.EventHandler(this.txtMISCLines_TextChanged);
            this.txtCatLines.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMISCLines_MouseUp);
            // 
            // cmdRemoveLine
            // 
            this.cmdRemoveLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRemoveLine.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRemoveLine.Location = new System.Drawing.Point(8, 84);
            this.cmdRemoveLine.Name = "cmdRemoveLine";
            this.cmdRemoveLine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRemoveLine.Size = new System.Drawing.Size(23, 23);
            this.cmdRemoveLine.TabIndex = 5;
            this.cmdRemoveLine.Text = "X";
            this.ToolTip1.SetToolTip(this.cmdRemoveLine, "Zeile löschen§00590§");
            this.cmdRemoveLine.UseVisualStyleBackColor = false;
            this.cmdRemoveLine.Click += new System.EventHandler(this.cmdRemoveLine_Click);
            // 
            // cmdRemoveGap
            // 
            this.cmdRemoveGap.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRemoveGap.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRemoveGap.Location = new System.Drawing.Point(8, 109);
            this.cmdRemoveGap.Name = "cmdRemoveGap";
            this.cmdRemoveGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRemoveGap.Size = new System.Drawing.Size(23, 23);
            this.cmdRemoveGap.TabIndex = 8;
            this.cmdRemoveGap.Text = "X";
            this.ToolTip1.SetToolTip(this.cmdRemoveGap, "Lücke löschen§00591§");
            this.cmdRemoveGap.UseVisualStyleBackColor = false;
            this.cmdRemoveGap.Visible = false;
            this.cmdRemoveGap.Click += new System.EventHandler(this.cmdRemoveGap_Click);
            // 
            // cmdInfoTable
            // 
            this.cmdInfoTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdInfoTable.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdInfoTable.Location = new System.Drawing.Point(8, 138);
            this.cmdInfoTable.Name = "cmdInfoTable";
            this.cmdInfoTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdInfoTable.Size = new System.Drawing.Size(94, 23);
            this.cmdInfoTable.TabIndex = 11;
            this.cmdInfoTable.Text = "Tabelle ...§09864§";
            this.ToolTip1.SetToolTip(this.cmdInfoTable, "Öffnet den Assistenten zum Einfügen einer Tabelle an der aktuellen Cursorposition§09865§");
            this.cmdInfoTable.UseVisualStyleBackColor = false;
            this.cmdInfoTable.Visible = false;
            // 
            // cmdAddSort
            // 
            this.cmdAddSort.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddSort.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddSort.Location = new System.Drawing.Point(8, 163);
            this.cmdAddSort.Name = "cmdAddSort";
            this.cmdAddSort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddSort.Size = new System.Drawing.Size(94, 23);
            this.cmdAddSort.TabIndex = 12;
            this.cmdAddSort.Text = "Sortier&marke§00594§";
            this.ToolTip1.SetToolTip(this.cmdAddSort, "Sortiermarke einfügen. Bei alphabetischer Sortierung wird der V+eintrag nach dem " +
                    "Text sortiert, der auf die Sortiermarke folgt§00595§");
            this.cmdAddSort.UseVisualStyleBackColor = false;
            this.cmdAddSort.Visible = false;
            this.cmdAddSort.Click += new System.EventHandler(this.cmdAddSort_Click);
            // 
            // cmdDeleteEntry
            // 
            this.cmdDeleteEntry.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDeleteEntry.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDeleteEntry.Location = new System.Drawing.Point(8, 59);
            this.cmdDeleteEntry.Name = "cmdDeleteEntry";
            this.cmdDeleteEntry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDeleteEntry.Size = new System.Drawing.Size(23, 23);
            this.cmdDeleteEntry.TabIndex = 2;
            this.cmdDeleteEntry.Text = "X";
            this.ToolTip1.SetToolTip(this.cmdDeleteEntry, "Eintrag löschen§00596§");
            this.cmdDeleteEntry.UseVisualStyleBackColor = false;
            this.cmdDeleteEntry.Click += new System.EventHandler(this.cmdDeleteEntry_Click);
            // 
            // cmdAddLine
            // 
            this.cmdAddLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddLine.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddLine.Location = new System.Drawing.Point(78, 84);
            this.cmdAddLine.Name = "cmdAddLine";
            this.cmdAddLine.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddLine.Size = new System.Drawing.Size(23, 23);
            this.cmdAddLine.TabIndex = 7;
            this.cmdAddLine.Text = "+";
            this.ToolTip1.SetToolTip(this.cmdAddLine, "Zeile einfügen§00597§");
            this.cmdAddLine.UseVisualStyleBackColor = false;
            this.cmdAddLine.Click += new System.EventHandler(this.cmdAddLine_Click);
            // 
            // cmdAddGap
            // 
            this.cmdAddGap.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddGap.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddGap.Location = new System.Drawing.Point(78, 109);
            this.cmdAddGap.Name = "cmdAddGap";
            this.cmdAddGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddGap.Size = new System.Drawing.Size(23, 23);
            this.cmdAddGap.TabIndex = 10;
            this.cmdAddGap.Text = "+";
            this.ToolTip1.SetToolTip(this.cmdAddGap, "Gewählten Text in eine Lücke umwandeln§00598§");
            this.cmdAddGap.UseVisualStyleBackColor = false;
            this.cmdAddGap.Visible = false;
            this.cmdAddGap.Click += new System.EventHandler(this.cmdAddGap_Click);
            // 
            // cmdAddEntry
            // 
            this.cmdAddEntry.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddEntry.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddEntry.Location = new System.Drawing.Point(78, 59);
            this.cmdAddEntry.Name = "cmdAddEntry";
            this.cmdAddEntry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddEntry.Size = new System.Drawing.Size(23, 23);
            this.cmdAddEntry.TabIndex = 4;
            this.cmdAddEntry.Text = "+";
            this.ToolTip1.SetToolTip(this.cmdAddEntry, "Eintrag anfügen§00599§");
            this.cmdAddEntry.UseVisualStyleBackColor = false;
            this.cmdAddEntry.Click += new System.EventHandler(this.cmdAddEntry_Click);
            // 
            // cmdDict
            // 
            this.cmdDict.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDict.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDict.Location = new System.Drawing.Point(8, 5);
            this.cmdDict.Name = "cmdDict";
            this.cmdDict.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDict.Size = new System.Drawing.Size(94, 23);
            this.cmdDict.TabIndex = 0;
            this.cmdDict.Text = "W&örterbuch§00600§";
            this.ToolTip1.SetToolTip(this.cmdDict, "Wörterbuch öffnen, um Wörter nachzuschlagen oder in die V+datei zu übernehmen§006" +
                    "01§");
            this.cmdDict.UseVisualStyleBackColor = false;
            this.cmdDict.Click += new System.EventHandler(this.cmdDict_Click);
            // 
            // cmdMed
            // 
            this.cmdMed.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMed.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMed.Location = new System.Drawing.Point(8, 30);
            this.cmdMed.Name = "cmdMed";
            this.cmdMed.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMed.Size = new System.Drawing.Size(94, 23);
            this.cmdMed.TabIndex = 1;
            this.cmdMed.Text = "Media-Dateien§00602§";
            this.ToolTip1.SetToolTip(this.cmdMed, "Fenster zur Verknüpfung des V+eintrags mit Media-Dateien öffnen§00603§");
            this.cmdMed.UseVisualStyleBackColor = false;
            this.cmdMed.Click += new System.EventHandler(this.cmdMed0_Click);
            // 
            // cmdMed0
            // 
            this.cmdMed0.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdMed0.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMed0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMed0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdMed0.Location = new System.Drawing.Point(8, 72);
            this.cmdMed0.Name = "cmdMed0";
            this.cmdMed0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMed0.Size = new System.Drawing.Size(72, 22);
            this.cmdMed0.TabIndex = 13;
            this.cmdMed0.Text = "Studio &1 ...§08039§";
            this.ToolTip1.SetToolTip(this.cmdMed0, "Text mit Media-Datei verknüpfen (Vertonung, Bild, Video, Text, Lautschrift)§07956§" +
                    "");
            this.cmdMed0.UseVisualStyleBackColor = false;
            // 
            // cmdMed1
            // 
            this.cmdMed1.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdMed1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMed1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMed1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdMed1.Location = new System.Drawing.Point(8, 72);
            this.cmdMed1.Name = "cmdMed1";
            this.cmdMed1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMed1.Size = new System.Drawing.Size(72, 22);
            this.cmdMed1.TabIndex = 12;
            this.cmdMed1.Text = "Studio &2 ...§08040§";
            this.ToolTip1.SetToolTip(this.cmdMed1, "Text mit Media-Datei verknüpfen (Vertonung, Bild, Video, Text, Lautschrift)§07958§" +
                    "");
            this.cmdMed1.UseVisualStyleBackColor = false;
            // 
            // cmdStudio0
            // 
            this.cmdStudio0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStudio0.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdStudio0.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStudio0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStudio0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdStudio0.Location = new System.Drawing.Point(62, 22);
            this.cmdStudio0.Name = "cmdStudio0";
            this.cmdStudio0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStudio0.Size = new System.Drawing.Size(346, 28);
            this.cmdStudio0.TabIndex = 2;
            this.cmdStudio0.Text = "Vertonungen, Bilder, Videos, Texte, Lautschrift ...§08041§";
            this.ToolTip1.SetToolTip(this.cmdStudio0, "Text mit Media-Datei verknüpfen (Vertonung, Bild, Video, Text, Lautschrift)§08042§" +
                    "");
            this.cmdStudio0.UseVisualStyleBackColor = false;
            this.cmdStudio0.Click += new System.EventHandler(this.cmdStudio1_Click);
            // 
            // cmdStudio1
            // 
            this.cmdStudio1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStudio1.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdStudio1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStudio1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStudio1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdStudio1.Location = new System.Drawing.Point(62, 22);
            this.cmdStudio1.Name = "cmdStudio1";
            this.cmdStudio1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStudio1.Size = new System.Drawing.Size(346, 28);
            this.cmdStudio1.TabIndex = 2;
            this.cmdStudio1.Text = "Vertonungen, Bilder, Videos, Texte, Lautschrift ...§08043§";
            this.ToolTip1.SetToolTip(this.cmdStudio1, "Text mit Media-Datei verknüpfen (Vertonung, Bild, Video, Text, Lautschrift)§08044§" +
                    "");
            this.cmdStudio1.UseVisualStyleBackColor = false;
            this.cmdStudio1.Click += new System.EventHandler(this.cmdStudio2_Click);
            // 
            // txtPhrLines
            // 
            this.txtPhrLines.AcceptsReturn = true;
            this.txtPhrLines.BackColor = System.Drawing.SystemColors.Window;
            this.txtPhrLines.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhrLines.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPhrLines.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhrLines.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPhrLines.Location = new System.Drawing.Point(81, 53);
            this.txtPhrLines.MaxLength = 1;
            this.txtPhrLines.Name = "txtPhrLines";
            this.txtPhrLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPhrLines.Size = new System.Drawing.Size(13, 20);
            this.txtPhrLines.TabIndex = 4;
            this.txtPhrLines.Text = "3";
            this.ToolTip1.SetToolTip(this.txtPhrLines, "Anzahl der Eingabezeilen§08215§");
            this.txtPhrLines.Visible = false;
            this.txtPhrLines.TextChanged += new System.EventHandler(this.txtMISCLines_TextChanged);
            this.txtPhrLines.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtMISCLines_MouseUp);
            // 
            // cmdChange
            // 
            this.cmdChange.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChange.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChange.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdChange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChange.Location = new System.Drawing.Point(744, 710);
            this.cmdChange.Name = "cmdChange";
            this.cmdChange.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChange.Size = new System.Drawing.Size(88, 21);
            this.cmdChange.TabIndex = 5;
            this.cmdChange.Text = "&Änderung§00604§";
            this.cmdChange.UseVisualStyleBackColor = false;
            this.cmdChange.Click += new System.EventHandler(this.cmdChange_Click);
            // 
            // cmdFilter
            // 
            this.cmdFilter.BackColor = System.Drawing.SystemColors.Control;
            this.cmdFilter.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdFilter.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFilter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdFilter.Location = new System.Drawing.Point(656, 710);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdFilter.Size = new System.Drawing.Size(88, 21);
            this.cmdFilter.TabIndex = 4;
            this.cmdFilter.Text = "&Filter§00605§";
            this.cmdFilter.UseVisualStyleBackColor = false;
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // cmdSort
            // 
            this.cmdSort.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSort.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSort.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSort.Location = new System.Drawing.Point(568, 710);
            this.cmdSort.Name = "cmdSort";
            this.cmdSort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSort.Size = new System.Drawing.Size(88, 21);
            this.cmdSort.TabIndex = 3;
            this.cmdSort.Text = "S&ortierung§00606§";
            this.cmdSort.UseVisualStyleBackColor = false;
            this.cmdSort.Click += new System.EventHandler(this.cmdSort_Click);
            // 
            // cmdView
            // 
            this.cmdView.BackColor = System.Drawing.SystemColors.Control;
            this.cmdView.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdView.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdView.Location = new System.Drawing.Point(480, 710);
            this.cmdView.Name = "cmdView";
            this.cmdView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdView.Size = new System.Drawing.Size(88, 21);
            this.cmdView.TabIndex = 2;
            this.cmdView.Text = "&Ansicht§00607§";
            this.cmdView.UseVisualStyleBackColor = false;
            this.cmdView.Click += new System.EventHandler(this.cmdView_Click);
            // 
            // chkApplyFilter
            // 
            this.chkApplyFilter.AutoSize = true;
            this.chkApplyFilter.BackColor = System.Drawing.SystemColors.Control;
            this.chkApplyFilter.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkApplyFilter.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApplyFilter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkApplyFilter.Location = new System.Drawing.Point(320, 712);
            this.chkApplyFilter.Name = "chkApplyFilter";
            this.chkApplyFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkApplyFilter.Size = new System.Drawing.Size(146, 18);
            this.chkApplyFilter.TabIndex = 1;
            this.chkApplyFilter.Text = "Filter an&wenden§00608§";
            this.chkApplyFilter.UseVisualStyleBackColor = false;
            this.chkApplyFilter.CheckStateChanged += new System.EventHandler(this.chkApplyFilter_CheckStateChanged);
            // 
            // tabEdit
            // 
            this.tabEdit.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabEdit.Controls.Add(this.tpgTable);
            this.tabEdit.Controls.Add(this.tpgEntry);
            this.tabEdit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabEdit.ItemSize = new System.Drawing.Size(80, 18);
            this.tabEdit.Location = new System.Drawing.Point(0, 0);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.SelectedIndex = 1;
            this.tabEdit.Size = new System.Drawing.Size(1016, 728);
            this.tabEdit.TabIndex = 0;
            this.tabEdit.SelectedIndexChanged += new System.EventHandler(this.tabEdit_SelectedIndexChanged);
            // 
            // tpgTable
            // 
            this.tpgTable.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgTable.Controls.Add(this.dgvVoc);
            this.tpgTable.Controls.Add(this.dgvCat_0);
            this.tpgTable.Controls.Add(this.dgvCat_1);
            this.tpgTable.Controls.Add(this.dgvCat_2);
            this.tpgTable.Controls.Add(this.cboDgvCatName_2);
            this.tpgTable.Controls.Add(this.cboDgvCatName_1);
            this.tpgTable.Controls.Add(this.cboDgvCatName_0);
            this.tpgTable.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgTable.Location = new System.Drawing.Point(4, 4);
            this.tpgTable.Name = "tpgTable";
            this.tpgTable.Size = new System.Drawing.Size(1008, 702);
            this.tpgTable.TabIndex = 0;
            this.tpgTable.Text = "&Tabelle§00609§";
            this.tpgTable.UseVisualStyleBackColor = true;
            this.tpgTable.Layout += new System.Windows.Forms.LayoutEventHandler(this.tpgTable_Layout);
            // 
            // dgvVoc
            // 
            this.dgvVoc.BackgroundColor = System.Drawing.SystemColors.Highlight;
            this.dgvVoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvVoc.Location = new System.Drawing.Point(8, 144);
            this.dgvVoc.Name = "dgvVoc";
            this.dgvVoc.Size = new System.Drawing.Size(992, 552);
            this.dgvVoc.TabIndex = 7;
            this.dgvVoc.Text = "DataGridView1";
            this.dgvVoc.CancelRowEdit += new System.Windows.Forms.QuestionEventHandler(this.dgvVoc_CancelRowEdit);
            this.dgvVoc.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvVoc_CellBeginEdit);
            this.dgvVoc.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoc_CellClick);
            this.dgvVoc.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoc_CellValidated);
            this.dgvVoc.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvVoc_CellValueNeeded);
            this.dgvVoc.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvVoc_CellValuePushed);
            this.dgvVoc.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvVoc_ColumnHeaderMouseClick);
            this.dgvVoc.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvVoc_ColumnWidthChanged);
            this.dgvVoc.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvVoc_DataError);
            this.dgvVoc.NewRowNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvVoc_NewRowNeeded);
            this.dgvVoc.RowDirtyStateNeeded += new System.Windows.Forms.QuestionEventHandler(this.dgvVoc_RowDirtyStateNeeded);
            this.dgvVoc.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoc_RowValidated);
            this.dgvVoc.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvVoc_UserDeletingRow);
            this.dgvVoc.DoubleClick += new System.EventHandler(this.dgvVoc_DoubleClick);
            this.dgvVoc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvVoc_KeyPress);
            // 
            // dgvCat_0
            // 
            this.dgvCat_0.BackgroundColor = System.Drawing.SystemColors.Highlight;
            this.dgvCat_0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCat_0.Location = new System.Drawing.Point(8, 38);
            this.dgvCat_0.Name = "dgvCat_0";
            this.dgvCat_0.Size = new System.Drawing.Size(320, 97);
            this.dgvCat_0.TabIndex = 4;
            this.dgvCat_0.Text = "DataGridView1";
            this.dgvCat_0.CancelRowEdit += new System.Windows.Forms.QuestionEventHandler(this.dgvCat_CancelRowEdit);
            this.dgvCat_0.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvCat_CellBeginEdit);
            this.dgvCat_0.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCat_CellValidated);
            this.dgvCat_0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvCat_CellValueNeeded);
            this.dgvCat_0.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvCat_CellValuePushed);
            this.dgvCat_0.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCat_DataError);
            this.dgvCat_0.NewRowNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvCat_NewRowNeeded);
            this.dgvCat_0.RowDirtyStateNeeded += new System.Windows.Forms.QuestionEventHandler(this.dgvCat_RowDirtyStateNeeded);
            this.dgvCat_0.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCat_RowValidated);
            this.dgvCat_0.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvCat_UserDeletingRow);
            this.dgvCat_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvCat_KeyPress);
            // 
            // dgvCat_1
            // 
            this.dgvCat_1.BackgroundColor = System.Drawing.SystemColors.Highlight;
            this.dgvCat_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCat_1.Location = new System.Drawing.Point(344, 38);
            this.dgvCat_1.Name = "dgvCat_1";
            this.dgvCat_1.Size = new System.Drawing.Size(320, 97);
            this.dgvCat_1.TabIndex = 5;
            this.dgvCat_1.Text = "DataGridView1";
            this.dgvCat_1.CancelRowEdit += new System.Windows.Forms.QuestionEventHandler(this.dgvCat_CancelRowEdit);
            this.dgvCat_1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvCat_CellBeginEdit);
            this.dgvCat_1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCat_CellValidated);
            this.dgvCat_1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvCat_CellValueNeeded);
            this.dgvCat_1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvCat_CellValuePushed);
            this.dgvCat_1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCat_DataError);
            this.dgvCat_1.NewRowNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvCat_NewRowNeeded);
            this.dgvCat_1.RowDirtyStateNeeded += new System.Windows.Forms.QuestionEventHandler(this.dgvCat_RowDirtyStateNeeded);
            this.dgvCat_1.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCat_RowValidated);
            this.dgvCat_1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvCat_UserDeletingRow);
            this.dgvCat_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvCat_KeyPress);
            // 
            // dgvCat_2
            // 
            this.dgvCat_2.BackgroundColor = System.Drawing.SystemColors.Highlight;
            this.dgvCat_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCat_2.Location = new System.Drawing.Point(680, 38);
            this.dgvCat_2.Name = "dgvCat_2";
            this.dgvCat_2.Size = new System.Drawing.Size(320, 97);
            this.dgvCat_2.TabIndex = 6;
            this.dgvCat_2.Text = "DataGridView1";
            this.dgvCat_2.CancelRowEdit += new System.Windows.Forms.QuestionEventHandler(this.dgvCat_CancelRowEdit);
            this.dgvCat_2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvCat_CellBeginEdit);
            this.dgvCat_2.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCat_CellValidated);
            this.dgvCat_2.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvCat_CellValueNeeded);
            this.dgvCat_2.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvCat_CellValuePushed);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        private System.ComponentModel.Container components;
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Button cmdHeightSmaller;
        private System.Windows.Forms.Button cmdShow;
        private System.Windows.Forms.Button cmdDisplaySmaller;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Button cmdPrev;
        private System.Windows.Forms.Button cmdHeightNormal;
        private System.Windows.Forms.Button cmdHeightLarger;
        private System.Windows.Forms.Button cmdDisplayNormal;
        private System.Windows.Forms.Button cmdDisplayLarger;
        private System.Windows.Forms.TextBox txtWrdLines;
        private System.Windows.Forms.TextBox txtAddLines;
        private System.Windows.Forms.TextBox txtCatLines;
        private System.Windows.Forms.Button cmdRemoveLine;
        private System.Windows.Forms.Button cmdRemoveGap;
        private System.Windows.Forms.Button cmdInfoTable;
        private System.Windows.Forms.Button cmdAddSort;
        private System.Windows.Forms.Button cmdDeleteEntry;
        private System.Windows.Forms.Button cmdAddLine;
        private System.Windows.Forms.Button cmdAddGap;
        private System.Windows.Forms.Button cmdAddEntry;
        private System.Windows.Forms.Button cmdDict;
        private System.Windows.Forms.Button cmdMed;
        private System.Windows.Forms.Button cmdMed0;
        private System.Windows.Forms.Button cmdMed1;
        private System.Windows.Forms.Button cmdStudio0;
        private System.Windows.Forms.Button cmdStudio1;
        private System.Windows.Forms.TextBox txtPhrLines;
        private System.Windows.Forms.Button cmdChange;
        private System.Windows.Forms.Button cmdFilter;
        private System.Windows.Forms.Button cmdSort;
        private System.Windows.Forms.Button cmdView;
        private System.Windows.Forms.CheckBox chkApplyFilter;
        private System.Windows.Forms.TabControl tabEdit;
        private System.Windows.Forms.TabPage tpgTable;
        private System.Windows.Forms.DataGridView dgvVoc;
        private System.Windows.Forms.DataGridView dgvCat_0;
        private System.Windows.Forms.DataGridView dgvCat_1;
        private System.Windows.Forms.DataGridView dgvCat_2;
        private System.Windows.Forms.ComboBox cboDgvCatName_2;
        private System.Windows.Forms.ComboBox cboDgvCatName_1;
        private System.Windows.Forms.ComboBox cboDgvCatName_0;
        private System.Windows.Forms.TabPage tpgEntry;
        private System.Windows.Forms.Panel pnlPhr1;
        private System.Windows.Forms.Label lblPhr1Warning;
        private System.Windows.Forms.RichTextBox rtfPhr1_0;
        private System.Windows.Forms.VScrollBar vscPhr1;
        private System.Windows.Forms.TextBox txtPhrSep1_0;
        private System.Windows.Forms.Label lblPhr1_0;
        private System.Windows.Forms.Label lblPhr1Capt;
        private System.Windows.Forms.Panel pnlPhr0;
        private System.Windows.Forms.RichTextBox rtfPhr0_0;
        private System.Windows.Forms.VScrollBar vscPhr0;
        private System.Windows.Forms.TextBox txtPhrSep0_0;
        private System.Windows.Forms.Label lblPhr0_0;
        private System.Windows.Forms.Label lblPhr0Capt;
        private System.Windows.Forms.Label lblPhr0Warning;
        private System.Windows.Forms.Panel pnlStudio0;
        private System.Windows.Forms.Label lblStudio0;
        private System.Windows.Forms.Label lblStudio0Capt;
        private System.Windows.Forms.Panel pnlStudio1;
        private System.Windows.Forms.Label lblStudio1;
        private System.Windows.Forms.Label lblStudio1Capt;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.PictureBox picSpecialChar;
        private System.Windows.Forms.ComboBox cboStyle;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.VScrollBar vscNum;
        private System.Windows.Forms.Panel pnlWrd1;
        private System.Windows.Forms.Label lblWrd1Warning;
        private System.Windows.Forms.RichTextBox rtfWrd1_0;
        private System.Windows.Forms.VScrollBar vscWrd1;
        private System.Windows.Forms.TextBox txtWrdSep1_0;
        private System.Windows.Forms.Label lblWrd1_0;
        private System.Windows.Forms.Label lblWrd1Capt;
        private System.Windows.Forms.Panel pnlWrd0;
        private System.Windows.Forms.RichTextBox rtfWrd0_0;
        private System.Windows.Forms.VScrollBar vscWrd0;
        private System.Windows.Forms.TextBox txtWrdSep0_0;
        private System.Windows.Forms.Label lblWrd0_0;
        private System.Windows.Forms.Label lblWrd0Capt;
        private System.Windows.Forms.Label lblWrd0Warning;
        private System.Windows.Forms.Panel pnlAdd0;
        private System.Windows.Forms.Label lblAdd0Warning;
        private System.Windows.Forms.RichTextBox rtfAdd0_0;
        private System.Windows.Forms.TextBox txtAddSep0_0;
        private System.Windows.Forms.VScrollBar vscAdd0;
        private System.Windows.Forms.HScrollBar hscAdd0;
        private System.Windows.Forms.Label lblAdd0_0;
        private System.Windows.Forms.Label lblAdd0Num;
        private System.Windows.Forms.Label lblAdd0Capt;
        private System.Windows.Forms.Panel pnlAdd1;
        private System.Windows.Forms.Label lblAdd1Warning;
        private System.Windows.Forms.RichTextBox rtfAdd1_0;
        private System.Windows.Forms.VScrollBar vscAdd1;
        private System.Windows.Forms.TextBox txtAddSep1_0;
        private System.Windows.Forms.HScrollBar hscAdd1;
        private System.Windows.Forms.Label lblAdd1_0;
        private System.Windows.Forms.Label lblAdd1Num;
        private System.Windows.Forms.Label lblAdd1Capt;
        private System.Windows.Forms.Panel pnlMed0;
        private System.Windows.Forms.Label lblMed0Warning;
        private System.Windows.Forms.Label lblMedIcon0Pho;
        private System.Windows.Forms.Label lblMedIcon0Txt;
        private System.Windows.Forms.Label lblMedIcon0Vid;
        private System.Windows.Forms.Label lblMedIcon0Pic;
        private System.Windows.Forms.Label lblMedIcon0Aud;
        private System.Windows.Forms.TextBox txtMed0Pho;
        private System.Windows.Forms.TextBox txtMed0Aud;
        private System.Windows.Forms.HScrollBar hscMed0;
        private System.Windows.Forms.VScrollBar vscMed0;
        private System.Windows.Forms.TextBox txtMed0Pic;
        private System.Windows.Forms.TextBox txtMed0Vid;
        private System.Windows.Forms.TextBox txtMed0Txt;
        private System.Windows.Forms.Label lblMed0Num;
        private System.Windows.Forms.Label lblMed0Capt;
        private System.Windows.Forms.Panel pnlMed1;
        private System.Windows.Forms.Label lblMed1Warning;
        private System.Windows.Forms.Label lblMedIcon1Pho;
        private System.Windows.Forms.Label lblMedIcon1Txt;
        private System.Windows.Forms.Label lblMedIcon1Vid;
        private System.Windows.Forms.Label lblMedIcon1Pic;
        private System.Windows.Forms.Label lblMedIcon1Aud;
        private System.Windows.Forms.TextBox txtMed1Pho;
        private System.Windows.Forms.TextBox txtMed1Aud;
        private System.Windows.Forms.TextBox txtMed1Pic;
        private System.Windows.Forms.TextBox txtMed1Vid;
        private System.Windows.Forms.TextBox txtMed1Txt;
        private System.Windows.Forms.HScrollBar hscMed1;
        private System.Windows.Forms.VScrollBar vscMed1;
        private System.Windows.Forms.Label lblMed1Num;
        private System.Windows.Forms.Label lblMed1Capt;
        private System.Windows.Forms.Panel pnlView0;
        private System.Windows.Forms.VScrollBar vscView0;
        private System.Windows.Forms.PictureBox picView0;
        private System.Windows.Forms.Label lblView0Capt;
        private System.Windows.Forms.Panel pnlView1;
        private System.Windows.Forms.VScrollBar vscView1;
        private System.Windows.Forms.PictureBox picView1;
        private System.Windows.Forms.Label lblView1Capt;
        private System.Windows.Forms.Panel pnlTab;
        private System.Windows.Forms.TextBox txtCatRef_0;
        private System.Windows.Forms.ComboBox cboCatItem_0;
        private System.Windows.Forms.ComboBox cboCatName_0;
        private System.Windows.Forms.Label lblTabCapt;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.CheckBox chkSearchFullWord;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ComboBox cboSpecialChar;
        private System.Windows.Forms.CheckBox chkSearchCase;
        private System.Windows.Forms.Panel pnlSearchOpt;
        private System.Windows.Forms.CheckBox chkSearchLang0;
        private System.Windows.Forms.CheckBox chkSearchLang1;
        private System.Windows.Forms.CheckBox chkSearchCat;
        private System.Windows.Forms.Button cmdSearch;
        private System.Windows.Forms.CheckBox chkSearchMed;
        private System.Windows.Forms.CheckBox chkSearchAdd;
        private System.Windows.Forms.CheckBox chkSearchPhr;
        private System.Windows.Forms.CheckBox chkSearchWrd;
        private System.Windows.Forms.Button cmdReplaceAll;
        private System.Windows.Forms.Button cmdReplace;
        private System.Windows.Forms.Label lblSearchPos;
        private System.Windows.Forms.ComboBox cboSearchDirec;
        private System.Windows.Forms.ComboBox cboSearchFont;
        private System.Windows.Forms.ComboBox cboReplaceFont;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.Label lblSearchFor;
        private System.Windows.Forms.Label lblReplace;
        private System.Windows.Forms.Panel pnlVis;
        private System.Windows.Forms.Panel pnlHeightDisplay;
        private System.Windows.Forms.CheckBox chkShowSep;
        private System.Windows.Forms.Label lblHeightDisplay;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.Panel pnlChk;
        private System.Windows.Forms.Label lblEmptyAutoComma;
        private System.Windows.Forms.Label lblChk;
        private System.Windows.Forms.CheckBox chkAutoComma;
        private System.Windows.Forms.CheckBox chkWrd0;
        private System.Windows.Forms.CheckBox chkView0;
        private System.Windows.Forms.CheckBox chkPnlCat;
        private System.Windows.Forms.CheckBox chkAdd0;
        private System.Windows.Forms.CheckBox chkMed0;
        private System.Windows.Forms.CheckBox chkSearch;
        private System.Windows.Forms.CheckBox chkBlankLines;
        private System.Windows.Forms.CheckBox chkPhr1;
        private System.Windows.Forms.Label lblEntry;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblGap;
        private System.Windows.Forms.MenuStrip mnsMain;
        private System.Windows.Forms.ToolStripMenuItem mmuStructure;
        private System.Windows.Forms.ToolStripMenuItem mmuView;
        private System.Windows.Forms.ToolStripMenuItem mmuSort;
        private System.Windows.Forms.ToolStripMenuItem mmuFilter;
        private System.Windows.Forms.ToolStripSeparator mmuSepChange;
        private System.Windows.Forms.ToolStripMenuItem mmuChange;
        private System.Windows.Forms.ToolStripMenuItem mmuTwins;
        private System.Windows.Forms.ToolStripSeparator mmuSepMove;
        private System.Windows.Forms.ToolStripMenuItem mmuMoveToNum;
        private System.Windows.Forms.ToolStripMenuItem mmuMoveToPos;
        private System.Windows.Forms.ToolStripSeparator mmuSepCancel;
        private System.Windows.Forms.ToolStripMenuItem mmuCancel;
        private System.Windows.Forms.ToolStripSeparator mmuSepOK;
        private System.Windows.Forms.ToolStripMenuItem mmuOK;
        private System.Windows.Forms.ToolStripSeparator mmuSepZHebrew;
        private System.Windows.Forms.ToolStripMenuItem mmuZWav;
        private System.Windows.Forms.ToolStripMenuItem mmuZConvertFonts;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontUnicodeFromBwGrkl;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontBwGrklFromGreek;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontUnicodeFromGreek;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontBwGrklFromSGreek;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontUnicodeFromSGreek;
        private System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontUnicodeFromBwHebb;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontBwHebbFromSHebrew;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontUnicodeFromSHebrew;
        private System.Windows.Forms.ToolStripMenuItem mmuConvertFontUnicodeFromShalomOldStyle;
        private System.Windows.Forms.ToolStripSeparator mmuSepZKeyInfo;
        private System.Windows.Forms.ToolStripMenuItem mmuZKeyInfoRead;
        private System.Windows.Forms.ToolStripMenuItem mmuZKeyInfoWrite;
        private System.Windows.Forms.ToolStripMenuItem mmuZFreq;
        private System.Windows.Forms.ToolStripSeparator mmuSepZWords;
        private System.Windows.Forms.ToolStripMenuItem mmuZWordsRead;
        private System.Windows.Forms.ToolStripMenuItem mmuZWordsWrite;
        private System.Windows.Forms.ToolStripSeparator mmuSepZRigPuz;
        private System.Windows.Forms.ToolStripMenuItem mmuZInsertEntry;
        private System.Windows.Forms.ToolStripMenuItem mmuZReplace;
        private System.Windows.Forms.ToolStripMenuItem mmuWikiTextToClipboard;
        private System.Windows.Forms.ToolStripMenuItem mmuGapGuessing;
        private System.Windows.Forms.ToolStripMenuItem mmuGapImport;
        private System.Windows.Forms.ToolStripMenuItem mmuTrim;
        private System.Windows.Forms.ToolStripMenuItem mmuSplitVLins;
        private System.Windows.Forms.ToolStripMenuItem mmuRemoveOldAudPho;
        private System.Windows.Forms.ToolStripMenuItem mmuEditTable;
        private System.Windows.Forms.ToolStripMenuItem mmuEditTableFillUp;
        private System.Windows.Forms.ToolStripMenuItem mmuEditTableFillDown;
        private System.Windows.Forms.ToolStripSeparator mmuSepEditTable1;
        private System.Windows.Forms.ToolStripMenuItem mmuEditTableMoveEntriesUp;
        private System.Windows.Forms.ToolStripMenuItem mmuEditTableMoveTo;
        private System.Windows.Forms.ToolStripMenuItem mmuEditTableMoveEntriesDown;
        private System.Windows.Forms.ToolStripSeparator mmuSepEditTable2;
        private System.Windows.Forms.ToolStripMenuItem mmuEditTableSetBaseSort;
        private System.Windows.Forms.ToolStripMenuItem mmuEditEntry;
        private System.Windows.Forms.ToolStripMenuItem mmuEditCut;
        private System.Windows.Forms.ToolStripMenuItem mmuEditCopy;
        private System.Windows.Forms.ToolStripMenuItem mmuEditPaste;
        private System.Windows.Forms.ToolStripMenuItem mmuEditPasteNoFormat;
        private System.Windows.Forms.ToolStripSeparator mmuSepEditLine;
        private System.Windows.Forms.ToolStripMenuItem mmuEditAddLine;
        private System.Windows.Forms.ToolStripMenuItem mmuEditRemoveLine;
        private System.Windows.Forms.ToolStripSeparator mmuSepEditGap;
        private System.Windows.Forms.ToolStripMenuItem mmuEditAddGap;
        private System.Windows.Forms.ToolStripMenuItem mmuEditRemoveGap;
        private System.Windows.Forms.ToolStripSeparator mmuSepEditEntry;
        private System.Windows.Forms.ToolStripMenuItem mmuEditAddEntry;
        private System.Windows.Forms.ToolStripMenuItem mmuEditInsertEntry;
        private System.Windows.Forms.ToolStripMenuItem mmuEditAddCopy;
        private System.Windows.Forms.ToolStripMenuItem mmuEditInsertCopy;
        private System.Windows.Forms.ToolStripSeparator mmuSepEditDelete;
        private System.Windows.Forms.ToolStripMenuItem mmuEditDeleteEntry;
        private System.Windows.Forms.ToolStripSeparator mmuSepEditInsertTable;
        private System.Windows.Forms.ToolStripMenuItem mmuEditMedia;
        private System.Windows.Forms.ToolStripMenuItem mmuEditInsertTable;
        private System.Windows.Forms.ToolStripMenuItem mmuInput;
        private System.Windows.Forms.ToolStripMenuItem mmuInputEmpty;
        private System.Windows.Forms.ToolStripMenuItem mmuInputAutoComma;
        private System.Windows.Forms.ToolStripSeparator mmuSepInput1;
        private System.Windows.Forms.ToolStripMenuItem mmuInputHeight;
        private System.Windows.Forms.ToolStripMenuItem mmuInputHeightSmaller;
        private System.Windows.Forms.ToolStripMenuItem mmuInputHeightStandard;
        private System.Windows.Forms.ToolStripMenuItem mmuInputHeightLarger;
        private System.Windows.Forms.ToolStripMenuItem mmuInputDisplay;
        private System.Windows.Forms.ToolStripMenuItem mmuInputDisplaySmaller;
        private System.Windows.Forms.ToolStripMenuItem mmuInputDisplayStandard;
        private System.Windows.Forms.ToolStripMenuItem mmuInputDisplayLarger;
        private System.Windows.Forms.ToolStripMenuItem mmuInputShowSep;
        private System.Windows.Forms.ToolStripMenuItem mmuCat;
        private System.Windows.Forms.ToolStripMenuItem mmuCatCreate;
        private System.Windows.Forms.ToolStripMenuItem mmuCatEdit;
        private System.Windows.Forms.ToolStripMenuItem mmuSelStyle;
        private System.Windows.Forms.ToolStripMenuItem mmuStyleEdit;
        private System.Windows.Forms.ToolStripSeparator mmuSepStyleEdit;
        private System.Windows.Forms.ToolStripMenuItem mmuStyle_0;
        private System.Windows.Forms.ToolStripMenuItem mmuBook;
        private System.Windows.Forms.ToolStripMenuItem mmuBookSet;
        private System.Windows.Forms.ToolStripMenuItem mmuBookClear;
        private System.Windows.Forms.ToolStripSeparator mmuSepBook;
        private System.Windows.Forms.ToolStripMenuItem mmuBookPrev;
        private System.Windows.Forms.ToolStripMenuItem mmuBookNext;
        private System.Windows.Forms.Button cmdSettings;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Timer tmrAutoSave;
        private System.Windows.Forms.CheckBox chkNotes;
    }
}
