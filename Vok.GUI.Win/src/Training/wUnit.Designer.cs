using System;

namespace Vok.GUI.Win.Training
{
    partial class wUnit
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdSaveToVoc = new System.Windows.Forms.Button();
            this.cmdPrefs = new System.Windows.Forms.Button();
            this.cmdStartUnit = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdCheat = new System.Windows.Forms.Button();
            this.tabUnit = new System.Windows.Forms.TabControl();
            this.tpgContent = new System.Windows.Forms.TabPage();
            this.pnlPuzzleForm = new System.Windows.Forms.Panel();
            this.lblType = new System.Windows.Forms.Label();
            this.cboPuzzleFieldForm = new System.Windows.Forms.ComboBox();
            this.pnlPuzzleFieldSize = new System.Windows.Forms.Panel();
            this.txtPuzzleFieldSizeY = new System.Windows.Forms.TextBox();
            this.txtPuzzleFieldSizeX = new System.Windows.Forms.TextBox();
            this.lblFieldSize = new System.Windows.Forms.Label();
            this.lblPuzzleFieldSizeUnit = new System.Windows.Forms.Label();
            this.lblPuzzleFieldSizeTimes = new System.Windows.Forms.Label();
            this.pnlHapi = new System.Windows.Forms.Panel();
            this.cmdRecordNoise = new System.Windows.Forms.Button();
            this.cboDialect = new System.Windows.Forms.ComboBox();
            this.chkUseHapi = new System.Windows.Forms.CheckBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pnlCont = new System.Windows.Forms.Panel();
            this.lblContBlock = new System.Windows.Forms.Label();
            this.cboContBlock = new System.Windows.Forms.ComboBox();
            this.lblContentInfo = new System.Windows.Forms.Label();
            this.pnlLearnMode = new System.Windows.Forms.Panel();
            this.cboLearnMode = new System.Windows.Forms.ComboBox();
            this.lblLearnModeCapt = new System.Windows.Forms.Label();
            this.lblNoOptions = new System.Windows.Forms.Label();
            this.pnlDirec = new System.Windows.Forms.Panel();
            this.lblDirec_1 = new System.Windows.Forms.Label();
            this.lblDirec_0 = new System.Windows.Forms.Label();
            this.cboDirec_1 = new System.Windows.Forms.ComboBox();
            this.cboDirec_0 = new System.Windows.Forms.ComboBox();
            this.lblDirecBlock_0 = new System.Windows.Forms.Label();
            this.lblDirecBlock_1 = new System.Windows.Forms.Label();
            this.lblDirecTitle = new System.Windows.Forms.Label();
            this.tpgView = new System.Windows.Forms.TabPage();
            this.pnlAskPhr = new System.Windows.Forms.Panel();
            this.lblAsk_1 = new System.Windows.Forms.Label();
            this.chkLimitFirst_1 = new System.Windows.Forms.CheckBox();
            this.chkAskSeply_1 = new System.Windows.Forms.CheckBox();
            this.txtLimitPhr = new System.Windows.Forms.TextBox();
            this.chkShowRest_1 = new System.Windows.Forms.CheckBox();
            this.chkLimitUse_1 = new System.Windows.Forms.CheckBox();
            this.pnlShowAddWrd = new System.Windows.Forms.Panel();
            this.chkShowOtherBlock_0 = new System.Windows.Forms.CheckBox();
            this.chkShowForms_0 = new System.Windows.Forms.CheckBox();
            this.chkShowOtherBlockF_0 = new System.Windows.Forms.CheckBox();
            this.lblShowAdd_0 = new System.Windows.Forms.Label();
            this.lblDispSent = new System.Windows.Forms.Label();
            this.pnlShowAddPhr = new System.Windows.Forms.Panel();
            this.chkShowOtherBlock_1 = new System.Windows.Forms.CheckBox();
            this.chkShowOtherBlockF_1 = new System.Windows.Forms.CheckBox();
            this.chkShowForms_1 = new System.Windows.Forms.CheckBox();
            this.lblShowAdd_1 = new System.Windows.Forms.Label();
            this.lblMod_1 = new System.Windows.Forms.Label();
            this.lblMod_0 = new System.Windows.Forms.Label();
            this.pnlAskWrd = new System.Windows.Forms.Panel();
            this.lblAsk_0 = new System.Windows.Forms.Label();
            this.chkLimitFirst_0 = new System.Windows.Forms.CheckBox();
            this.chkAskSeply_0 = new System.Windows.Forms.CheckBox();
            this.txtLimitWrd = new System.Windows.Forms.TextBox();
            this.chkShowRest_0 = new System.Windows.Forms.CheckBox();
            this.chkLimitUse_0 = new System.Windows.Forms.CheckBox();
            this.tpgSys = new System.Windows.Forms.TabPage();
            this.chkMixAbfLearn = new System.Windows.Forms.CheckBox();
            this.cboLearnSys = new System.Windows.Forms.ComboBox();
            this.lblLearn = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.lblInfoSysGroup = new System.Windows.Forms.Label();
            this.tpgLimit = new System.Windows.Forms.TabPage();
            this.chkMixAbfExam = new System.Windows.Forms.CheckBox();
            this.pnlTimeTraz = new System.Windows.Forms.Panel();
            this.lblTimeAllTraz = new System.Windows.Forms.Label();
            this.lblTimeVocTraz = new System.Windows.Forms.Label();
            this.lblTimeSentTraz = new System.Windows.Forms.Label();
            this.txtTimeAllTraz = new System.Windows.Forms.TextBox();
            this.txtTimeVocTraz = new System.Windows.Forms.TextBox();
            this.txtTimeSentTraz = new System.Windows.Forms.TextBox();
            this.chkTimeUseTraz = new System.Windows.Forms.CheckBox();
            this.optTimePartUseTraz = new System.Windows.Forms.RadioButton();
            this.optTimeAllUseTraz = new System.Windows.Forms.RadioButton();
            this.lblTimePartTraz = new System.Windows.Forms.Label();
            this.pnlTimeExam = new System.Windows.Forms.Panel();
            this.lblTimeAllExam = new System.Windows.Forms.Label();
            this.lblTimeVocExam = new System.Windows.Forms.Label();
            this.lblTimeSentExam = new System.Windows.Forms.Label();
            this.txtTimeAllExam = new System.Windows.Forms.TextBox();
            this.txtTimeVocExam = new System.Windows.Forms.TextBox();
            this.txtTimeSentExam = new System.Windows.Forms.TextBox();
            this.chkTimeUseExam = new System.Windows.Forms.CheckBox();
            this.optTimePartUseExam = new System.Windows.Forms.RadioButton();
            this.optTimeAllUseExam = new System.Windows.Forms.RadioButton();
            this.lblTimePartExam = new System.Windows.Forms.Label();
            this.pnlTimeLearn = new System.Windows.Forms.Panel();
            this.lblTimeSentLearn = new System.Windows.Forms.Label();
            this.lblTimeVocLearn = new System.Windows.Forms.Label();
            this.lblTimeAllLearn = new System.Windows.Forms.Label();
            this.txtTimeSentLearn = new System.Windows.Forms.TextBox();
            this.txtTimeVocLearn = new System.Windows.Forms.TextBox();
            this.txtTimeAllLearn = new System.Windows.Forms.TextBox();
            this.chkTimeUseLearn = new System.Windows.Forms.CheckBox();
            this.optTimeAllUseLearn = new System.Windows.Forms.RadioButton();
            this.optTimePartUseLearn = new System.Windows.Forms.RadioButton();
            this.lblTimePartLearn = new System.Windows.Forms.Label();
            this.tpgSettings = new System.Windows.Forms.TabPage();
            this.pnlWrong = new System.Windows.Forms.Panel();
            this.chkAltIfNec = new System.Windows.Forms.CheckBox();
            this.lstCatMatch = new System.Windows.Forms.CheckedListBox();
            this.chkAltWrong = new System.Windows.Forms.CheckBox();
            this.optAltOtherEntries = new System.Windows.Forms.RadioButton();
            this.optAltMisGen = new System.Windows.Forms.RadioButton();
            this.lblCatMatch = new System.Windows.Forms.Label();
            this.lblMisGenWarn = new System.Windows.Forms.Label();
            this.pnlConnect = new System.Windows.Forms.Panel();
            this.txtConWrongL = new System.Windows.Forms.TextBox();
            this.txtConWrongR = new System.Windows.Forms.TextBox();
            this.nudConPairs = new System.Windows.Forms.NumericUpDown();
            this.chkConOnlyOne = new System.Windows.Forms.CheckBox();
            this.lblConPairs = new System.Windows.Forms.Label();
            this.lblConnectSettings = new System.Windows.Forms.Label();
            this.lblConWrongSlash = new System.Windows.Forms.Label();
            this.lblConWrong = new System.Windows.Forms.Label();
            this.pnlPuzzle = new System.Windows.Forms.Panel();
            this.lblPuzzleTitle = new System.Windows.Forms.Label();
            this.chkPuzzleUseAll = new System.Windows.Forms.CheckBox();
            this.chkPuzzleCutComma = new System.Windows.Forms.CheckBox();
            this.chkPuzzleAllowTwins = new System.Windows.Forms.CheckBox();
            this.chkPuzzleStyleSens = new System.Windows.Forms.CheckBox();
            this.chkPuzzleCapitals = new System.Windows.Forms.CheckBox();
            this.chkPuzzleReverse = new System.Windows.Forms.CheckBox();
            this.pnlView = new System.Windows.Forms.Panel();
            this.nudViewPairs = new System.Windows.Forms.NumericUpDown();
            this.lblViewSettings = new System.Windows.Forms.Label();
            this.lblViewPairs = new System.Windows.Forms.Label();
            this.pnlMChoice = new System.Windows.Forms.Panel();
            this.txtMCnAlt = new System.Windows.Forms.TextBox();
            this.lblMChoiceSettings = new System.Windows.Forms.Label();
            this.lblMChoiceNAlt = new System.Windows.Forms.Label();
            this.lblAltWrong = new System.Windows.Forms.Label();
            this.pnlWritten = new System.Windows.Forms.Panel();
            this.hscGapPerc_0 = new System.Windows.Forms.HScrollBar();
            this.hscGapPerc_1 = new System.Windows.Forms.HScrollBar();
            this.hscGapPerc_2 = new System.Windows.Forms.HScrollBar();
            this.lblFillInWrong = new System.Windows.Forms.Label();
            this.txtGapAddWrong = new System.Windows.Forms.TextBox();
            this.txtGapFixAltNum = new System.Windows.Forms.TextBox();
            this.chkGapMisGenUse = new System.Windows.Forms.CheckBox();
            this.chkGapFixAltNumUse = new System.Windows.Forms.CheckBox();
            this.chkGapAddWrongUse = new System.Windows.Forms.CheckBox();
            this.chkGapMisGenIfNec = new System.Windows.Forms.CheckBox();
            this.lblGapPerc_2 = new System.Windows.Forms.Label();
            this.lblGapPerc_1 = new System.Windows.Forms.Label();
            this.lblGapPerc_0 = new System.Windows.Forms.Label();
            this.lblGapPercCapt_2 = new System.Windows.Forms.Label();
            this.lblGapPercCapt_1 = new System.Windows.Forms.Label();
            this.lblGapPercCapt_0 = new System.Windows.Forms.Label();
            this.lblGapSettings = new System.Windows.Forms.Label();
            this.pnlSuper = new System.Windows.Forms.Panel();
            this.lblSuperTimeUnit_5 = new System.Windows.Forms.Label();
            this.txtSuperTime5 = new System.Windows.Forms.TextBox();
            this.lblSuperTimeCapt_5 = new System.Windows.Forms.Label();
            this.lblSuperTimeUnit_3 = new System.Windows.Forms.Label();
            this.lblSuperTimeUnit_2 = new System.Windows.Forms.Label();
            this.lblSuperTimeUnit_4 = new System.Windows.Forms.Label();
            this.lblSuperTimeUnit_0 = new System.Windows.Forms.Label();
            this.lblSuperTimeUnit_1 = new System.Windows.Forms.Label();
            this.txtSuperTime4 = new System.Windows.Forms.TextBox();
            this.txtSuperTime0 = new System.Windows.Forms.TextBox();
            this.txtSuperTime1 = new System.Windows.Forms.TextBox();
            this.txtSuperTime3 = new System.Windows.Forms.TextBox();
            this.txtSuperTime2 = new System.Windows.Forms.TextBox();
            this.chkSuperKeepQu = new System.Windows.Forms.CheckBox();
            this.lblSuperTimeCapt_4 = new System.Windows.Forms.Label();
            this.lblSuperSettings = new System.Windows.Forms.Label();
            this.lblSuperTimeCapt_0 = new System.Windows.Forms.Label();
            this.lblSuperTimeCapt_1 = new System.Windows.Forms.Label();
            this.lblSuperTimeCapt_3 = new System.Windows.Forms.Label();
            this.lblSuperTimeCapt_2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabUnit.SuspendLayout();
            this.tpgContent.SuspendLayout();
            this.pnlPuzzleForm.SuspendLayout();
            this.pnlPuzzleFieldSize.SuspendLayout();
            this.pnlHapi.SuspendLayout();
            this.pnlCont.SuspendLayout();
            this.pnlLearnMode.SuspendLayout();
            this.pnlDirec.SuspendLayout();
            this.tpgView.SuspendLayout();
            this.pnlAskPhr.SuspendLayout();
            this.pnlShowAddWrd.SuspendLayout();
            this.pnlShowAddPhr.SuspendLayout();
            this.pnlAskWrd.SuspendLayout();
            this.tpgSys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.tpgLimit.SuspendLayout();
            this.pnlTimeTraz.SuspendLayout();
            this.pnlTimeExam.SuspendLayout();
            this.pnlTimeLearn.SuspendLayout();
            this.tpgSettings.SuspendLayout();
            this.pnlWrong.SuspendLayout();
            this.pnlConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConPairs)).BeginInit();
            this.pnlPuzzle.SuspendLayout();
            this.pnlView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudViewPairs)).BeginInit();
            this.pnlMChoice.SuspendLayout();
            this.pnlWritten.SuspendLayout();
            this.pnlSuper.SuspendLayout();
            this.SuspendLayout();
            //
            //cmdSaveToVoc
            //
            this.cmdSaveToVoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSaveToVoc.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdSaveToVoc.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSaveToVoc.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cmdSaveToVoc.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdSaveToVoc.Location = new System.Drawing.Point(380, 6);
            this.cmdSaveToVoc.Name = "cmdSaveToVoc";
            this.cmdSaveToVoc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSaveToVoc.Size = new System.Drawing.Size(88, 25);
            this.cmdSaveToVoc.TabIndex = 3;
            this.cmdSaveToVoc.Text = "Speichern§03851§";
            this.ToolTip1.SetToolTip(this.cmdSaveToVoc, "Speichert die aktuellen Einstellungen zum aktuellen Trainingstyp in die V+datei§03852§");
            this.cmdSaveToVoc.UseVisualStyleBackColor = false;
            this.cmdSaveToVoc.Visible = false;
            this.cmdSaveToVoc.Click += new System.EventHandler(this.cmdSaveToVoc_Click);
            //
            //cmdPrefs
            //
            this.cmdPrefs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPrefs.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPrefs.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrefs.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cmdPrefs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPrefs.Location = new System.Drawing.Point(32, 420);
            this.cmdPrefs.Name = "cmdPrefs";
            this.cmdPrefs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrefs.Size = new System.Drawing.Size(184, 25);
            this.cmdPrefs.TabIndex = 2;
            this.cmdPrefs.Text = "Einstellungen zurücksetzen§03853§";
            this.ToolTip1.SetToolTip(this.cmdPrefs, "Stellt die in der V+datei gespeicherten Voreinstellungen zu diesem Trainingstyp wieder her§03854§");
            this.cmdPrefs.UseVisualStyleBackColor = false;
            this.cmdPrefs.Click += new System.EventHandler(this.cmdPrefs_Click);
            //
            //cmdStartUnit
            //
            this.cmdStartUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStartUnit.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStartUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStartUnit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cmdStartUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStartUnit.Location = new System.Drawing.Point(328, 420);
            this.cmdStartUnit.Name = "cmdStartUnit";
            this.cmdStartUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStartUnit.Size = new System.Drawing.Size(136, 25);
            this.cmdStartUnit.TabIndex = 4;
            this.cmdStartUnit.Text = "Lektion beginnen§03855§";
            this.cmdStartUnit.UseVisualStyleBackColor = false;
            this.cmdStartUnit.Click += new System.EventHandler(this.cmdStartUnit_Click);
            //
            //cmdCancel
            //
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(224, 420);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(96, 25);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Abbrechen§03856§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            //
            //cmdCheat
            //
            this.cmdCheat.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCheat.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCheat.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cmdCheat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCheat.Location = new System.Drawing.Point(380, 30);
            this.cmdCheat.Name = "cmdCheat";
            this.cmdCheat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCheat.Size = new System.Drawing.Size(88, 25);
            this.cmdCheat.TabIndex = 2;
            this.cmdCheat.Text = "Überspringen§03857§";
            this.cmdCheat.UseVisualStyleBackColor = false;
            this.cmdCheat.Visible = false;
            this.cmdCheat.Click += new System.EventHandler(this.cmdCheat_Click);
            //
            //tabUnit
            //
            this.tabUnit.Controls.Add(this.tpgContent);
            this.tabUnit.Controls.Add(this.tpgView);
            this.tabUnit.Controls.Add(this.tpgSys);
            this.tabUnit.Controls.Add(this.tpgLimit);
            this.tabUnit.Controls.Add(this.tpgSettings);
            this.tabUnit.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.tabUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabUnit.ItemSize = new System.Drawing.Size(42, 18);
            this.tabUnit.Location = new System.Drawing.Point(32, 64);
            this.tabUnit.Name = "tabUnit";
            this.tabUnit.SelectedIndex = 3;
            this.tabUnit.Size = new System.Drawing.Size(432, 344);
            this.tabUnit.TabIndex = 1;
            this.tabUnit.SelectedIndexChanged += new System.EventHandler(this.tabUnit_SelectedIndexChanged);
            //
            //tpgContent
            //
            this.tpgContent.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgContent.Controls.Add(this.pnlPuzzleForm);
            this.tpgContent.Controls.Add(this.pnlPuzzleFieldSize);
            this.tpgContent.Controls.Add(this.pnlHapi);
            this.tpgContent.Controls.Add(this.lblWarning);
            this.tpgContent.Controls.Add(this.pnlCont);
            this.tpgContent.Controls.Add(this.pnlLearnMode);
            this.tpgContent.Controls.Add(this.lblNoOptions);
            this.tpgContent.Controls.Add(this.pnlDirec);
            this.tpgContent.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgContent.Location = new System.Drawing.Point(4, 22);
            this.tpgContent.Name = "tpgContent";
            this.tpgContent.Size = new System.Drawing.Size(424, 318);
            this.tpgContent.TabIndex = 0;
            this.tpgContent.Text = "&Lerninhalt§03858§";
            //
            //pnlPuzzleForm
            //
            this.pnlPuzzleForm.Controls.Add(this.lblType);
            this.pnlPuzzleForm.Controls.Add(this.cboPuzzleFieldForm);
            this.pnlPuzzleForm.Location = new System.Drawing.Point(8, 216);
            this.pnlPuzzleForm.Name = "pnlPuzzleForm";
            this.pnlPuzzleForm.Size = new System.Drawing.Size(408, 32);
            this.pnlPuzzleForm.TabIndex = 4;
            //
            //lblType
            //
            this.lblType.AutoSize = true;
            this.lblType.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblType.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
            this.lblType.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblType.Location = new System.Drawing.Point(8, 8);
            this.lblType.Name = "lblType";
            this.lblType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblType.Size = new System.Drawing.Size(124, 16);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Rätselfeld:§07128§";
            //
            //cboPuzzleFieldForm
            //
            this.cboPuzzleFieldForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPuzzleFieldForm.FormattingEnabled = true;
            this.cboPuzzleFieldForm.Location = new System.Drawing.Point(216, 7);
            this.cboPuzzleFieldForm.Name = "cboPuzzleFieldForm";
            this.cboPuzzleFieldForm.Size = new System.Drawing.Size(168, 22);
            this.cboPuzzleFieldForm.TabIndex = 1;
            this.cboPuzzleFieldForm.SelectedIndexChanged += new System.EventHandler(this.cboPuzzleType_SelectedIndexChanged);
            //
            //pnlPuzzleFieldSize
            //
            this.pnlPuzzleFieldSize.Controls.Add(this.txtPuzzleFieldSizeY);
            this.pnlPuzzleFieldSize.Controls.Add(this.txtPuzzleFieldSizeX);
            this.pnlPuzzleFieldSize.Controls.Add(this.lblFieldSize);
            this.pnlPuzzleFieldSize.Controls.Add(this.lblPuzzleFieldSizeUnit);
            this.pnlPuzzleFieldSize.Controls.Add(this.lblPuzzleFieldSizeTimes);
            this.pnlPuzzleFieldSize.Location = new System.Drawing.Point(8, 248);
            this.pnlPuzzleFieldSize.Name = "pnlPuzzleFieldSize";
            this.pnlPuzzleFieldSize.Size = new System.Drawing.Size(408, 28);
            this.pnlPuzzleFieldSize.TabIndex = 5;
            //
            //txtPuzzleFieldSizeY
            //
            this.txtPuzzleFieldSizeY.AcceptsReturn = true;
            this.txtPuzzleFieldSizeY.BackColor = System.Drawing.SystemColors.Window;
            this.txtPuzzleFieldSizeY.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPuzzleFieldSizeY.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtPuzzleFieldSizeY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPuzzleFieldSizeY.Location = new System.Drawing.Point(264, 7);
            this.txtPuzzleFieldSizeY.MaxLength = 0;
            this.txtPuzzleFieldSizeY.Name = "txtPuzzleFieldSizeY";
            this.txtPuzzleFieldSizeY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPuzzleFieldSizeY.Size = new System.Drawing.Size(33, 20);
            this.txtPuzzleFieldSizeY.TabIndex = 2;
            this.txtPuzzleFieldSizeY.Text = "24";
            this.txtPuzzleFieldSizeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //txtPuzzleFieldSizeX
            //
            this.txtPuzzleFieldSizeX.AcceptsReturn = true;
            this.txtPuzzleFieldSizeX.BackColor = System.Drawing.SystemColors.Window;
            this.txtPuzzleFieldSizeX.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPuzzleFieldSizeX.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtPuzzleFieldSizeX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPuzzleFieldSizeX.Location = new System.Drawing.Point(216, 7);
            this.txtPuzzleFieldSizeX.MaxLength = 0;
            this.txtPuzzleFieldSizeX.Name = "txtPuzzleFieldSizeX";
            this.txtPuzzleFieldSizeX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPuzzleFieldSizeX.Size = new System.Drawing.Size(33, 20);
            this.txtPuzzleFieldSizeX.TabIndex = 1;
            this.txtPuzzleFieldSizeX.Text = "32";
            this.txtPuzzleFieldSizeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //lblFieldSize
            //
            this.lblFieldSize.AutoSize = true;
            this.lblFieldSize.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFieldSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFieldSize.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
            this.lblFieldSize.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFieldSize.Location = new System.Drawing.Point(8, 8);
            this.lblFieldSize.Name = "lblFieldSize";
            this.lblFieldSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFieldSize.Size = new System.Drawing.Size(124, 16);
            this.lblFieldSize.TabIndex = 0;
            this.lblFieldSize.Text = "Rätselfeld:§07129§";
            this.lblFieldSize.Visible = false;
            //
            //lblPuzzleFieldSizeUnit
            //
            this.lblPuzzleFieldSizeUnit.AutoSize = true;
            this.lblPuzzleFieldSizeUnit.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPuzzleFieldSizeUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPuzzleFieldSizeUnit.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblPuzzleFieldSizeUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPuzzleFieldSizeUnit.Location = new System.Drawing.Point(304, 9);
            this.lblPuzzleFieldSizeUnit.Name = "lblPuzzleFieldSizeUnit";
            this.lblPuzzleFieldSizeUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPuzzleFieldSizeUnit.Size = new System.Drawing.Size(206, 14);
            this.lblPuzzleFieldSizeUnit.TabIndex = 3;
            this.lblPuzzleFieldSizeUnit.Text = "{{X * Y Kreuzworträtsel-}}Felder§07130§";
            //
            //lblPuzzleFieldSizeTimes
            //
            this.lblPuzzleFieldSizeTimes.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPuzzleFieldSizeTimes.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPuzzleFieldSizeTimes.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblPuzzleFieldSizeTimes.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPuzzleFieldSizeTimes.Location = new System.Drawing.Point(250, 9);
            this.lblPuzzleFieldSizeTimes.Name = "lblPuzzleFieldSizeTimes";
            this.lblPuzzleFieldSizeTimes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPuzzleFieldSizeTimes.Size = new System.Drawing.Size(13, 17);
            this.lblPuzzleFieldSizeTimes.TabIndex = 104;
            this.lblPuzzleFieldSizeTimes.Text = "x§00469§";
            this.lblPuzzleFieldSizeTimes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //pnlHapi
            //
            this.pnlHapi.Controls.Add(this.cmdRecordNoise);
            this.pnlHapi.Controls.Add(this.cboDialect);
            this.pnlHapi.Controls.Add(this.chkUseHapi);
            this.pnlHapi.Location = new System.Drawing.Point(8, 152);
            this.pnlHapi.Name = "pnlHapi";
            this.pnlHapi.Size = new System.Drawing.Size(408, 64);
            this.pnlHapi.TabIndex = 3;
            this.pnlHapi.Visible = false;
            //
            //cmdRecordNoise
            //
            this.cmdRecordNoise.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdRecordNoise.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRecordNoise.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cmdRecordNoise.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdRecordNoise.Location = new System.Drawing.Point(24, 32);
            this.cmdRecordNoise.Name = "cmdRecordNoise";
            this.cmdRecordNoise.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRecordNoise.Size = new System.Drawing.Size(144, 23);
            this.cmdRecordNoise.TabIndex = 2;
            this.cmdRecordNoise.Text = "Rauschpegel messen§08000§";
            this.cmdRecordNoise.UseVisualStyleBackColor = false;
            this.cmdRecordNoise.Click += new System.EventHandler(this.cmdRecordNoise_Click);
            //
            //cboDialect
            //
            this.cboDialect.BackColor = System.Drawing.SystemColors.Window;
            this.cboDialect.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDialect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDialect.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cboDialect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDialect.FormattingEnabled = true;
            this.cboDialect.Location = new System.Drawing.Point(216, 7);
            this.cboDialect.Name = "cboDialect";
            this.cboDialect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDialect.Size = new System.Drawing.Size(168, 22);
            this.cboDialect.TabIndex = 1;
            this.cboDialect.SelectedIndexChanged += new System.EventHandler(this.cboDialect_SelectedIndexChanged);
            //
            //chkUseHapi
            //
            this.chkUseHapi.AutoSize = true;
            this.chkUseHapi.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkUseHapi.Checked = true;
            this.chkUseHapi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseHapi.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseHapi.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkUseHapi.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseHapi.Location = new System.Drawing.Point(8, 8);
            this.chkUseHapi.Name = "chkUseHapi";
            this.chkUseHapi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseHapi.Size = new System.Drawing.Size(189, 20);
            this.chkUseHapi.TabIndex = 0;
            this.chkUseHapi.Text = "Spracherkennung§07131§";
            this.chkUseHapi.UseVisualStyleBackColor = false;
            this.chkUseHapi.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //lblWarning
            //
            this.lblWarning.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Convert.ToByte(192)), Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)));
            this.lblWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWarning.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblWarning.ForeColor = System.Drawing.Color.White;
            this.lblWarning.Location = new System.Drawing.Point(8, 256);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWarning.Size = new System.Drawing.Size(408, 56);
            this.lblWarning.TabIndex = 7;
            this.lblWarning.Text = "#";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarning.Visible = false;
            //
            //pnlCont
            //
            this.pnlCont.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlCont.Controls.Add(this.lblContBlock);
            this.pnlCont.Controls.Add(this.cboContBlock);
            this.pnlCont.Controls.Add(this.lblContentInfo);
            this.pnlCont.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlCont.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlCont.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlCont.Location = new System.Drawing.Point(8, 16);
            this.pnlCont.Name = "pnlCont";
            this.pnlCont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlCont.Size = new System.Drawing.Size(408, 32);
            this.pnlCont.TabIndex = 0;
            this.pnlCont.Visible = false;
            //
            //lblContBlock
            //
            this.lblContBlock.AutoSize = true;
            this.lblContBlock.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblContBlock.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContBlock.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblContBlock.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblContBlock.Location = new System.Drawing.Point(216, 10);
            this.lblContBlock.Name = "lblContBlock";
            this.lblContBlock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContBlock.Size = new System.Drawing.Size(16, 14);
            this.lblContBlock.TabIndex = 2;
            this.lblContBlock.Text = "...";
            this.lblContBlock.Visible = false;
            //
            //cboContBlock
            //
            this.cboContBlock.BackColor = System.Drawing.SystemColors.Window;
            this.cboContBlock.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboContBlock.DropDownHeight = 240;
            this.cboContBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContBlock.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cboContBlock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboContBlock.FormattingEnabled = true;
            this.cboContBlock.IntegralHeight = false;
            this.cboContBlock.Location = new System.Drawing.Point(216, 7);
            this.cboContBlock.Name = "cboContBlock";
            this.cboContBlock.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboContBlock.Size = new System.Drawing.Size(168, 22);
            this.cboContBlock.TabIndex = 1;
            this.cboContBlock.SelectedIndexChanged += new System.EventHandler(this.cboContBlock_SelectedIndexChanged);
            //
            //lblContentInfo
            //
            this.lblContentInfo.AutoSize = true;
            this.lblContentInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblContentInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContentInfo.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblContentInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblContentInfo.Location = new System.Drawing.Point(8, 8);
            this.lblContentInfo.Name = "lblContentInfo";
            this.lblContentInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContentInfo.Size = new System.Drawing.Size(126, 16);
            this.lblContentInfo.TabIndex = 0;
            this.lblContentInfo.Text = "Lerninhalt:§07132§";
            //
            //pnlLearnMode
            //
            this.pnlLearnMode.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlLearnMode.Controls.Add(this.cboLearnMode);
            this.pnlLearnMode.Controls.Add(this.lblLearnModeCapt);
            this.pnlLearnMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlLearnMode.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlLearnMode.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlLearnMode.Location = new System.Drawing.Point(8, 104);
            this.pnlLearnMode.Name = "pnlLearnMode";
            this.pnlLearnMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlLearnMode.Size = new System.Drawing.Size(408, 32);
            this.pnlLearnMode.TabIndex = 2;
            this.pnlLearnMode.Visible = false;
            //
            //cboLearnMode
            //
            this.cboLearnMode.BackColor = System.Drawing.SystemColors.Window;
            this.cboLearnMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboLearnMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLearnMode.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cboLearnMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLearnMode.FormattingEnabled = true;
            this.cboLearnMode.Location = new System.Drawing.Point(216, 7);
            this.cboLearnMode.Name = "cboLearnMode";
            this.cboLearnMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboLearnMode.Size = new System.Drawing.Size(168, 22);
            this.cboLearnMode.TabIndex = 1;
            this.cboLearnMode.SelectedIndexChanged += new System.EventHandler(this.cboLearnMode_SelectedIndexChanged);
            //
            //lblLearnModeCapt
            //
            this.lblLearnModeCapt.AutoSize = true;
            this.lblLearnModeCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLearnModeCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLearnModeCapt.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblLearnModeCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLearnModeCapt.Location = new System.Drawing.Point(8, 8);
            this.lblLearnModeCapt.Name = "lblLearnModeCapt";
            this.lblLearnModeCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLearnModeCapt.Size = new System.Drawing.Size(161, 16);
            this.lblLearnModeCapt.TabIndex = 0;
            this.lblLearnModeCapt.Text = "Trainingsmodus:§03867§";
            //
            //lblNoOptions
            //
            this.lblNoOptions.AutoSize = true;
            this.lblNoOptions.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblNoOptions.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNoOptions.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblNoOptions.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblNoOptions.Location = new System.Drawing.Point(16, 136);
            this.lblNoOptions.Name = "lblNoOptions";
            this.lblNoOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNoOptions.Size = new System.Drawing.Size(388, 16);
            this.lblNoOptions.TabIndex = 6;
            this.lblNoOptions.Text = "(Keine weiteren Einstellungen zum Lerninhalt erforderlich)§03868§";
            this.lblNoOptions.Visible = false;
            //
            //pnlDirec
            //
            this.pnlDirec.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlDirec.Controls.Add(this.lblDirec_1);
            this.pnlDirec.Controls.Add(this.lblDirec_0);
            this.pnlDirec.Controls.Add(this.cboDirec_1);
            this.pnlDirec.Controls.Add(this.cboDirec_0);
            this.pnlDirec.Controls.Add(this.lblDirecBlock_0);
            this.pnlDirec.Controls.Add(this.lblDirecBlock_1);
            this.pnlDirec.Controls.Add(this.lblDirecTitle);
            this.pnlDirec.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlDirec.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlDirec.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlDirec.Location = new System.Drawing.Point(8, 48);
            this.pnlDirec.Name = "pnlDirec";
            this.pnlDirec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlDirec.Size = new System.Drawing.Size(408, 56);
            this.pnlDirec.TabIndex = 1;
            //
            //lblDirec_1
            //
            this.lblDirec_1.AutoSize = true;
            this.lblDirec_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDirec_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDirec_1.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblDirec_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDirec_1.Location = new System.Drawing.Point(216, 34);
            this.lblDirec_1.Name = "lblDirec_1";
            this.lblDirec_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDirec_1.Size = new System.Drawing.Size(16, 14);
            this.lblDirec_1.TabIndex = 6;
            this.lblDirec_1.Text = "...";
            this.lblDirec_1.Visible = false;
            //
            //lblDirec_0
            //
            this.lblDirec_0.AutoSize = true;
            this.lblDirec_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDirec_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDirec_0.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblDirec_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDirec_0.Location = new System.Drawing.Point(216, 10);
            this.lblDirec_0.Name = "lblDirec_0";
            this.lblDirec_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDirec_0.Size = new System.Drawing.Size(16, 14);
            this.lblDirec_0.TabIndex = 3;
            this.lblDirec_0.Text = "...";
            this.lblDirec_0.Visible = false;
            //
            //cboDirec_1
            //
            this.cboDirec_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboDirec_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDirec_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDirec_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cboDirec_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDirec_1.FormattingEnabled = true;
            this.cboDirec_1.Location = new System.Drawing.Point(216, 31);
            this.cboDirec_1.Name = "cboDirec_1";
            this.cboDirec_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDirec_1.Size = new System.Drawing.Size(168, 22);
            this.cboDirec_1.TabIndex = 5;
            this.cboDirec_1.SelectedIndexChanged += new System.EventHandler(this.cboDirec_SelectedIndexChanged);
            //
            //cboDirec_0
            //
            this.cboDirec_0.BackColor = System.Drawing.SystemColors.Window;
            this.cboDirec_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDirec_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDirec_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cboDirec_0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDirec_0.FormattingEnabled = true;
            this.cboDirec_0.Location = new System.Drawing.Point(216, 7);
            this.cboDirec_0.Name = "cboDirec_0";
            this.cboDirec_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDirec_0.Size = new System.Drawing.Size(168, 22);
            this.cboDirec_0.TabIndex = 2;
            this.cboDirec_0.SelectedIndexChanged += new System.EventHandler(this.cboDirec_SelectedIndexChanged);
            //
            //lblDirecBlock_0
            //
            this.lblDirecBlock_0.AutoSize = true;
            this.lblDirecBlock_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDirecBlock_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDirecBlock_0.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblDirecBlock_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDirecBlock_0.Location = new System.Drawing.Point(144, 10);
            this.lblDirecBlock_0.Name = "lblDirecBlock_0";
            this.lblDirecBlock_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDirecBlock_0.Size = new System.Drawing.Size(137, 14);
            this.lblDirecBlock_0.TabIndex = 1;
            this.lblDirecBlock_0.Text = "V+n{{keywords}}:§07134§";
            this.lblDirecBlock_0.Visible = false;
            //
            //lblDirecBlock_1
            //
            this.lblDirecBlock_1.AutoSize = true;
            this.lblDirecBlock_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDirecBlock_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDirecBlock_1.Font = new System.Drawing.Font("Arial", 8.25f);
            this.lblDirecBlock_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDirecBlock_1.Location = new System.Drawing.Point(144, 34);
            this.lblDirecBlock_1.Name = "lblDirecBlock_1";
            this.lblDirecBlock_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDirecBlock_1.Size = new System.Drawing.Size(80, 14);
            this.lblDirecBlock_1.TabIndex = 4;
            this.lblDirecBlock_1.Text = "Sätze:§07135§";
            this.lblDirecBlock_1.Visible = false;
            //
            //lblDirecTitle
            //
            this.lblDirecTitle.AutoSize = true;
            this.lblDirecTitle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDirecTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDirecTitle.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblDirecTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDirecTitle.Location = new System.Drawing.Point(8, 8);
            this.lblDirecTitle.Name = "lblDirecTitle";
            this.lblDirecTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDirecTitle.Size = new System.Drawing.Size(158, 16);
            this.lblDirecTitle.TabIndex = 0;
            this.lblDirecTitle.Text = "Sprachrichtung:§07133§";
            //
            //tpgView
            //
            this.tpgView.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgView.Controls.Add(this.pnlAskPhr);
            this.tpgView.Controls.Add(this.pnlShowAddWrd);
            this.tpgView.Controls.Add(this.lblDispSent);
            this.tpgView.Controls.Add(this.pnlShowAddPhr);
            this.tpgView.Controls.Add(this.lblMod_1);
            this.tpgView.Controls.Add(this.lblMod_0);
            this.tpgView.Controls.Add(this.pnlAskWrd);
            this.tpgView.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgView.Location = new System.Drawing.Point(4, 22);
            this.tpgView.Name = "tpgView";
            this.tpgView.Size = new System.Drawing.Size(424, 318);
            this.tpgView.TabIndex = 1;
            this.tpgView.Text = "&Anzeige§03871§";
            //
            //pnlAskPhr
            //
            this.pnlAskPhr.Controls.Add(this.lblAsk_1);
            this.pnlAskPhr.Controls.Add(this.chkLimitFirst_1);
            this.pnlAskPhr.Controls.Add(this.chkAskSeply_1);
            this.pnlAskPhr.Controls.Add(this.txtLimitPhr);
            this.pnlAskPhr.Controls.Add(this.chkShowRest_1);
            this.pnlAskPhr.Controls.Add(this.chkLimitUse_1);
            this.pnlAskPhr.Location = new System.Drawing.Point(216, 144);
            this.pnlAskPhr.Name = "pnlAskPhr";
            this.pnlAskPhr.Size = new System.Drawing.Size(200, 96);
            this.pnlAskPhr.TabIndex = 6;
            //
            //lblAsk_1
            //
            this.lblAsk_1.AutoSize = true;
            this.lblAsk_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAsk_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAsk_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblAsk_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAsk_1.Location = new System.Drawing.Point(8, 8);
            this.lblAsk_1.Name = "lblAsk_1";
            this.lblAsk_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAsk_1.Size = new System.Drawing.Size(152, 14);
            this.lblAsk_1.TabIndex = 4;
            this.lblAsk_1.Text = "Von jedem Eintrag:§03880§";
            this.lblAsk_1.Visible = false;
            //
            //chkLimitFirst_1
            //
            this.chkLimitFirst_1.AutoSize = true;
            this.chkLimitFirst_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkLimitFirst_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkLimitFirst_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkLimitFirst_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkLimitFirst_1.Location = new System.Drawing.Point(112, 32);
            this.chkLimitFirst_1.Name = "chkLimitFirst_1";
            this.chkLimitFirst_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLimitFirst_1.Size = new System.Drawing.Size(163, 18);
            this.chkLimitFirst_1.TabIndex = 7;
            this.chkLimitFirst_1.Text = "die e&rsten {{Sätze}}§03877§";
            this.chkLimitFirst_1.UseVisualStyleBackColor = false;
            this.chkLimitFirst_1.Visible = false;
            this.chkLimitFirst_1.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkAskSeply_1
            //
            this.chkAskSeply_1.AutoSize = true;
            this.chkAskSeply_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkAskSeply_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAskSeply_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkAskSeply_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkAskSeply_1.Location = new System.Drawing.Point(8, 52);
            this.chkAskSeply_1.Name = "chkAskSeply_1";
            this.chkAskSeply_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAskSeply_1.Size = new System.Drawing.Size(180, 18);
            this.chkAskSeply_1.TabIndex = 8;
            this.chkAskSeply_1.Text = "Sätze einzeln ab&fragen§03874§";
            this.chkAskSeply_1.UseVisualStyleBackColor = false;
            this.chkAskSeply_1.Visible = false;
            this.chkAskSeply_1.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //txtLimitPhr
            //
            this.txtLimitPhr.AcceptsReturn = true;
            this.txtLimitPhr.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimitPhr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLimitPhr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLimitPhr.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtLimitPhr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLimitPhr.Location = new System.Drawing.Point(88, 34);
            this.txtLimitPhr.MaxLength = 0;
            this.txtLimitPhr.Name = "txtLimitPhr";
            this.txtLimitPhr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLimitPhr.Size = new System.Drawing.Size(17, 13);
            this.txtLimitPhr.TabIndex = 6;
            this.txtLimitPhr.Text = "1";
            this.txtLimitPhr.Visible = false;
            //
            //chkShowRest_1
            //
            this.chkShowRest_1.AutoSize = true;
            this.chkShowRest_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowRest_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowRest_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowRest_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowRest_1.Location = new System.Drawing.Point(8, 72);
            this.chkShowRest_1.Name = "chkShowRest_1";
            this.chkShowRest_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowRest_1.Size = new System.Drawing.Size(247, 18);
            this.chkShowRest_1.TabIndex = 9;
            this.chkShowRest_1.Text = "... die a&nderen {{Sätze}} mit anzeigen§03875§";
            this.chkShowRest_1.UseVisualStyleBackColor = false;
            this.chkShowRest_1.Visible = false;
            this.chkShowRest_1.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkLimitUse_1
            //
            this.chkLimitUse_1.AutoSize = true;
            this.chkLimitUse_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkLimitUse_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkLimitUse_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkLimitUse_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkLimitUse_1.Location = new System.Drawing.Point(8, 32);
            this.chkLimitUse_1.Name = "chkLimitUse_1";
            this.chkLimitUse_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLimitUse_1.Size = new System.Drawing.Size(106, 18);
            this.chkLimitUse_1.TabIndex = 5;
            this.chkLimitUse_1.Text = "&Maximal§03876§";
            this.chkLimitUse_1.UseVisualStyleBackColor = false;
            this.chkLimitUse_1.Visible = false;
            this.chkLimitUse_1.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //pnlShowAddWrd
            //
            this.pnlShowAddWrd.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlShowAddWrd.Controls.Add(this.chkShowOtherBlock_0);
            this.pnlShowAddWrd.Controls.Add(this.chkShowForms_0);
            this.pnlShowAddWrd.Controls.Add(this.chkShowOtherBlockF_0);
            this.pnlShowAddWrd.Controls.Add(this.lblShowAdd_0);
            this.pnlShowAddWrd.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlShowAddWrd.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlShowAddWrd.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlShowAddWrd.Location = new System.Drawing.Point(8, 48);
            this.pnlShowAddWrd.Name = "pnlShowAddWrd";
            this.pnlShowAddWrd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlShowAddWrd.Size = new System.Drawing.Size(200, 88);
            this.pnlShowAddWrd.TabIndex = 1;
            //
            //chkShowOtherBlock_0
            //
            this.chkShowOtherBlock_0.AutoSize = true;
            this.chkShowOtherBlock_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowOtherBlock_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowOtherBlock_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowOtherBlock_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowOtherBlock_0.Location = new System.Drawing.Point(8, 44);
            this.chkShowOtherBlock_0.Name = "chkShowOtherBlock_0";
            this.chkShowOtherBlock_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowOtherBlock_0.Size = new System.Drawing.Size(132, 18);
            this.chkShowOtherBlock_0.TabIndex = 2;
            this.chkShowOtherBlock_0.Text = "Beispiels&ätze§03881§";
            this.chkShowOtherBlock_0.UseVisualStyleBackColor = false;
            this.chkShowOtherBlock_0.Visible = false;
            this.chkShowOtherBlock_0.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkShowForms_0
            //
            this.chkShowForms_0.AutoSize = true;
            this.chkShowForms_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowForms_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowForms_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowForms_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowForms_0.Location = new System.Drawing.Point(8, 24);
            this.chkShowForms_0.Name = "chkShowForms_0";
            this.chkShowForms_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowForms_0.Size = new System.Drawing.Size(104, 18);
            this.chkShowForms_0.TabIndex = 1;
            this.chkShowForms_0.Text = "Formen§03882§";
            this.chkShowForms_0.UseVisualStyleBackColor = false;
            this.chkShowForms_0.Visible = false;
            this.chkShowForms_0.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkShowOtherBlockF_0
            //
            this.chkShowOtherBlockF_0.AutoSize = true;
            this.chkShowOtherBlockF_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowOtherBlockF_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowOtherBlockF_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowOtherBlockF_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowOtherBlockF_0.Location = new System.Drawing.Point(8, 64);
            this.chkShowOtherBlockF_0.Name = "chkShowOtherBlockF_0";
            this.chkShowOtherBlockF_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowOtherBlockF_0.Size = new System.Drawing.Size(127, 18);
            this.chkShowOtherBlockF_0.TabIndex = 3;
            this.chkShowOtherBlockF_0.Text = "Lückentexte§03887§";
            this.chkShowOtherBlockF_0.UseVisualStyleBackColor = false;
            this.chkShowOtherBlockF_0.Visible = false;
            this.chkShowOtherBlockF_0.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //lblShowAdd_0
            //
            this.lblShowAdd_0.AutoSize = true;
            this.lblShowAdd_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblShowAdd_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblShowAdd_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblShowAdd_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblShowAdd_0.Location = new System.Drawing.Point(8, 4);
            this.lblShowAdd_0.Name = "lblShowAdd_0";
            this.lblShowAdd_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblShowAdd_0.Size = new System.Drawing.Size(161, 14);
            this.lblShowAdd_0.TabIndex = 0;
            this.lblShowAdd_0.Text = "Zusätzlich anzeigen:§03888§";
            this.lblShowAdd_0.Visible = false;
            //
            //lblDispSent
            //
            this.lblDispSent.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Convert.ToByte(192)), Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)));
            this.lblDispSent.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDispSent.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblDispSent.ForeColor = System.Drawing.Color.White;
            this.lblDispSent.Location = new System.Drawing.Point(8, 264);
            this.lblDispSent.Name = "lblDispSent";
            this.lblDispSent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDispSent.Size = new System.Drawing.Size(408, 48);
            this.lblDispSent.TabIndex = 3;
            this.lblDispSent.Text = "#";
            this.lblDispSent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDispSent.Visible = false;
            //
            //pnlShowAddPhr
            //
            this.pnlShowAddPhr.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlShowAddPhr.Controls.Add(this.chkShowOtherBlock_1);
            this.pnlShowAddPhr.Controls.Add(this.chkShowOtherBlockF_1);
            this.pnlShowAddPhr.Controls.Add(this.chkShowForms_1);
            this.pnlShowAddPhr.Controls.Add(this.lblShowAdd_1);
            this.pnlShowAddPhr.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlShowAddPhr.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlShowAddPhr.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlShowAddPhr.Location = new System.Drawing.Point(216, 48);
            this.pnlShowAddPhr.Name = "pnlShowAddPhr";
            this.pnlShowAddPhr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlShowAddPhr.Size = new System.Drawing.Size(200, 88);
            this.pnlShowAddPhr.TabIndex = 2;
            //
            //chkShowOtherBlock_1
            //
            this.chkShowOtherBlock_1.AutoSize = true;
            this.chkShowOtherBlock_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowOtherBlock_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowOtherBlock_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowOtherBlock_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowOtherBlock_1.Location = new System.Drawing.Point(8, 44);
            this.chkShowOtherBlock_1.Name = "chkShowOtherBlock_1";
            this.chkShowOtherBlock_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowOtherBlock_1.Size = new System.Drawing.Size(153, 18);
            this.chkShowOtherBlock_1.TabIndex = 2;
            this.chkShowOtherBlock_1.Text = "&V+n{{keywords}}§03872§";
            this.chkShowOtherBlock_1.UseVisualStyleBackColor = false;
            this.chkShowOtherBlock_1.Visible = false;
            this.chkShowOtherBlock_1.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkShowOtherBlockF_1
            //
            this.chkShowOtherBlockF_1.AutoSize = true;
            this.chkShowOtherBlockF_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowOtherBlockF_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowOtherBlockF_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowOtherBlockF_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowOtherBlockF_1.Location = new System.Drawing.Point(8, 64);
            this.chkShowOtherBlockF_1.Name = "chkShowOtherBlockF_1";
            this.chkShowOtherBlockF_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowOtherBlockF_1.Size = new System.Drawing.Size(104, 18);
            this.chkShowOtherBlockF_1.TabIndex = 3;
            this.chkShowOtherBlockF_1.Text = "Formen§03873§";
            this.chkShowOtherBlockF_1.UseVisualStyleBackColor = false;
            this.chkShowOtherBlockF_1.Visible = false;
            this.chkShowOtherBlockF_1.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkShowForms_1
            //
            this.chkShowForms_1.AutoSize = true;
            this.chkShowForms_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowForms_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowForms_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowForms_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowForms_1.Location = new System.Drawing.Point(8, 24);
            this.chkShowForms_1.Name = "chkShowForms_1";
            this.chkShowForms_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowForms_1.Size = new System.Drawing.Size(127, 18);
            this.chkShowForms_1.TabIndex = 1;
            this.chkShowForms_1.Text = "Lückentexte§03878§";
            this.chkShowForms_1.UseVisualStyleBackColor = false;
            this.chkShowForms_1.Visible = false;
            this.chkShowForms_1.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //lblShowAdd_1
            //
            this.lblShowAdd_1.AutoSize = true;
            this.lblShowAdd_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblShowAdd_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblShowAdd_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblShowAdd_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblShowAdd_1.Location = new System.Drawing.Point(8, 4);
            this.lblShowAdd_1.Name = "lblShowAdd_1";
            this.lblShowAdd_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblShowAdd_1.Size = new System.Drawing.Size(161, 14);
            this.lblShowAdd_1.TabIndex = 0;
            this.lblShowAdd_1.Text = "Zusätzlich anzeigen:§03879§";
            this.lblShowAdd_1.Visible = false;
            //
            //lblMod_1
            //
            this.lblMod_1.AutoSize = true;
            this.lblMod_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMod_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMod_1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblMod_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMod_1.Location = new System.Drawing.Point(216, 16);
            this.lblMod_1.Name = "lblMod_1";
            this.lblMod_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMod_1.Size = new System.Drawing.Size(93, 16);
            this.lblMod_1.TabIndex = 4;
            this.lblMod_1.Text = "Sätze§03890§";
            //
            //lblMod_0
            //
            this.lblMod_0.AutoSize = true;
            this.lblMod_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMod_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMod_0.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblMod_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMod_0.Location = new System.Drawing.Point(16, 16);
            this.lblMod_0.Name = "lblMod_0";
            this.lblMod_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMod_0.Size = new System.Drawing.Size(162, 16);
            this.lblMod_0.TabIndex = 0;
            this.lblMod_0.Text = "V+n{{keywords}}§03891§";
            //
            //pnlAskWrd
            //
            this.pnlAskWrd.Controls.Add(this.lblAsk_0);
            this.pnlAskWrd.Controls.Add(this.chkLimitFirst_0);
            this.pnlAskWrd.Controls.Add(this.chkAskSeply_0);
            this.pnlAskWrd.Controls.Add(this.txtLimitWrd);
            this.pnlAskWrd.Controls.Add(this.chkShowRest_0);
            this.pnlAskWrd.Controls.Add(this.chkLimitUse_0);
            this.pnlAskWrd.Location = new System.Drawing.Point(8, 144);
            this.pnlAskWrd.Name = "pnlAskWrd";
            this.pnlAskWrd.Size = new System.Drawing.Size(200, 96);
            this.pnlAskWrd.TabIndex = 5;
            //
            //lblAsk_0
            //
            this.lblAsk_0.AutoSize = true;
            this.lblAsk_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAsk_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAsk_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblAsk_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAsk_0.Location = new System.Drawing.Point(8, 8);
            this.lblAsk_0.Name = "lblAsk_0";
            this.lblAsk_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAsk_0.Size = new System.Drawing.Size(152, 14);
            this.lblAsk_0.TabIndex = 4;
            this.lblAsk_0.Text = "Von jedem Eintrag:§03889§";
            this.lblAsk_0.Visible = false;
            //
            //chkLimitFirst_0
            //
            this.chkLimitFirst_0.AutoSize = true;
            this.chkLimitFirst_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkLimitFirst_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkLimitFirst_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkLimitFirst_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkLimitFirst_0.Location = new System.Drawing.Point(112, 32);
            this.chkLimitFirst_0.Name = "chkLimitFirst_0";
            this.chkLimitFirst_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLimitFirst_0.Size = new System.Drawing.Size(171, 18);
            this.chkLimitFirst_0.TabIndex = 7;
            this.chkLimitFirst_0.Text = "die e&rsten {{Formen}}§03886§";
            this.chkLimitFirst_0.UseVisualStyleBackColor = false;
            this.chkLimitFirst_0.Visible = false;
            this.chkLimitFirst_0.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkAskSeply_0
            //
            this.chkAskSeply_0.AutoSize = true;
            this.chkAskSeply_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkAskSeply_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAskSeply_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkAskSeply_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkAskSeply_0.Location = new System.Drawing.Point(8, 52);
            this.chkAskSeply_0.Name = "chkAskSeply_0";
            this.chkAskSeply_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAskSeply_0.Size = new System.Drawing.Size(188, 18);
            this.chkAskSeply_0.TabIndex = 8;
            this.chkAskSeply_0.Text = "&Formen einzeln abfragen§03883§";
            this.chkAskSeply_0.UseVisualStyleBackColor = false;
            this.chkAskSeply_0.Visible = false;
            this.chkAskSeply_0.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //txtLimitWrd
            //
            this.txtLimitWrd.AcceptsReturn = true;
            this.txtLimitWrd.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimitWrd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLimitWrd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLimitWrd.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtLimitWrd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLimitWrd.Location = new System.Drawing.Point(88, 34);
            this.txtLimitWrd.MaxLength = 0;
            this.txtLimitWrd.Name = "txtLimitWrd";
            this.txtLimitWrd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLimitWrd.Size = new System.Drawing.Size(17, 13);
            this.txtLimitWrd.TabIndex = 6;
            this.txtLimitWrd.Text = "1";
            this.txtLimitWrd.Visible = false;
            //
            //chkShowRest_0
            //
            this.chkShowRest_0.AutoSize = true;
            this.chkShowRest_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowRest_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowRest_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkShowRest_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowRest_0.Location = new System.Drawing.Point(8, 72);
            this.chkShowRest_0.Name = "chkShowRest_0";
            this.chkShowRest_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowRest_0.Size = new System.Drawing.Size(289, 18);
            this.chkShowRest_0.TabIndex = 9;
            this.chkShowRest_0.Text = "... die a&nderen {{Formen}} ausgefüllt anzeigen§03884§";
            this.chkShowRest_0.UseVisualStyleBackColor = false;
            this.chkShowRest_0.Visible = false;
            this.chkShowRest_0.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //chkLimitUse_0
            //
            this.chkLimitUse_0.AutoSize = true;
            this.chkLimitUse_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkLimitUse_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkLimitUse_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkLimitUse_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkLimitUse_0.Location = new System.Drawing.Point(8, 32);
            this.chkLimitUse_0.Name = "chkLimitUse_0";
            this.chkLimitUse_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLimitUse_0.Size = new System.Drawing.Size(106, 18);
            this.chkLimitUse_0.TabIndex = 5;
            this.chkLimitUse_0.Text = "&Maximal§03885§";
            this.chkLimitUse_0.UseVisualStyleBackColor = false;
            this.chkLimitUse_0.Visible = false;
            this.chkLimitUse_0.CheckStateChanged += new System.EventHandler(this.chkMISC_CheckStateChanged);
            //
            //tpgSys
            //
            this.tpgSys.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgSys.Controls.Add(this.chkMixAbfLearn);
            this.tpgSys.Controls.Add(this.cboLearnSys);
            this.tpgSys.Controls.Add(this.lblLearn);
            this.tpgSys.Controls.Add(this.picBox);
            this.tpgSys.Controls.Add(this.lblInfoSysGroup);
            this.tpgSys.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgSys.Location = new System.Drawing.Point(4, 22);
            this.tpgSys.Name = "tpgSys";
            this.tpgSys.Size = new System.Drawing.Size(424, 318);
            this.tpgSys.TabIndex = 2;
            this.tpgSys.Text = "Lern&system§03892§";
            //
            //chkMixAbfLearn
            //
            this.chkMixAbfLearn.AutoSize = true;
            this.chkMixAbfLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkMixAbfLearn.Checked = true;
            this.chkMixAbfLearn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMixAbfLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMixAbfLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkMixAbfLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkMixAbfLearn.Location = new System.Drawing.Point(19, 291);
            this.chkMixAbfLearn.Name = "chkMixAbfLearn";
            this.chkMixAbfLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMixAbfLearn.Size = new System.Drawing.Size(319, 18);
            this.chkMixAbfLearn.TabIndex = 72;
            this.chkMixAbfLearn.Text = "V+einträge in Zufallsreihenfolge vom Vorrat nehmen§09843§";
            this.chkMixAbfLearn.UseVisualStyleBackColor = false;
            //
            //cboLearnSys
            //
            this.cboLearnSys.BackColor = System.Drawing.SystemColors.Window;
            this.cboLearnSys.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboLearnSys.DropDownHeight = 240;
            this.cboLearnSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLearnSys.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.cboLearnSys.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLearnSys.FormattingEnabled = true;
            this.cboLearnSys.IntegralHeight = false;
            this.cboLearnSys.Location = new System.Drawing.Point(16, 40);
            this.cboLearnSys.Name = "cboLearnSys";
            this.cboLearnSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboLearnSys.Size = new System.Drawing.Size(392, 22);
            this.cboLearnSys.TabIndex = 1;
            //
            //lblLearn
            //
            this.lblLearn.AutoSize = true;
            this.lblLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLearn.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLearn.Location = new System.Drawing.Point(16, 16);
            this.lblLearn.Name = "lblLearn";
            this.lblLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLearn.Size = new System.Drawing.Size(384, 16);
            this.lblLearn.TabIndex = 0;
            this.lblLearn.Text = "Lernsystem (&Karteikasten-System) für diese Lektion:§03893§";
            //
            //picBox
            //
            this.picBox.BackColor = System.Drawing.SystemColors.Highlight;
            this.picBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.picBox.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.picBox.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.picBox.Location = new System.Drawing.Point(16, 72);
            this.picBox.Name = "picBox";
            this.picBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picBox.Size = new System.Drawing.Size(392, 200);
            this.picBox.TabIndex = 46;
            this.picBox.TabStop = false;
            this.picBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picBox_Paint);
            //
            //lblInfoSysGroup
            //
            this.lblInfoSysGroup.Location = new System.Drawing.Point(16, 72);
            this.lblInfoSysGroup.Name = "lblInfoSysGroup";
            this.lblInfoSysGroup.Size = new System.Drawing.Size(392, 208);
            this.lblInfoSysGroup.TabIndex = 47;
            this.lblInfoSysGroup.Text = "#";
            this.lblInfoSysGroup.Visible = false;
            //
            //tpgLimit
            //
            this.tpgLimit.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgLimit.Controls.Add(this.chkMixAbfExam);
            this.tpgLimit.Controls.Add(this.pnlTimeTraz);
            this.tpgLimit.Controls.Add(this.pnlTimeExam);
            this.tpgLimit.Controls.Add(this.pnlTimeLearn);
            this.tpgLimit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgLimit.Location = new System.Drawing.Point(4, 22);
            this.tpgLimit.Name = "tpgLimit";
            this.tpgLimit.Size = new System.Drawing.Size(424, 318);
            this.tpgLimit.TabIndex = 3;
            this.tpgLimit.Text = "&Zeitlimit§03894§";
            //
            //chkMixAbfExam
            //
            this.chkMixAbfExam.AutoSize = true;
            this.chkMixAbfExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkMixAbfExam.Checked = true;
            this.chkMixAbfExam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMixAbfExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkMixAbfExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkMixAbfExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkMixAbfExam.Location = new System.Drawing.Point(16, 152);
            this.chkMixAbfExam.Name = "chkMixAbfExam";
            this.chkMixAbfExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMixAbfExam.Size = new System.Drawing.Size(269, 18);
            this.chkMixAbfExam.TabIndex = 134;
            this.chkMixAbfExam.Text = "V+einträge in Zufallsreihenfolge abfragen§09844§";
            this.chkMixAbfExam.UseVisualStyleBackColor = false;
            this.chkMixAbfExam.Visible = false;
            //
            //pnlTimeTraz
            //
            this.pnlTimeTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlTimeTraz.Controls.Add(this.lblTimeAllTraz);
            this.pnlTimeTraz.Controls.Add(this.lblTimeVocTraz);
            this.pnlTimeTraz.Controls.Add(this.lblTimeSentTraz);
            this.pnlTimeTraz.Controls.Add(this.txtTimeAllTraz);
            this.pnlTimeTraz.Controls.Add(this.txtTimeVocTraz);
            this.pnlTimeTraz.Controls.Add(this.txtTimeSentTraz);
            this.pnlTimeTraz.Controls.Add(this.chkTimeUseTraz);
            this.pnlTimeTraz.Controls.Add(this.optTimePartUseTraz);
            this.pnlTimeTraz.Controls.Add(this.optTimeAllUseTraz);
            this.pnlTimeTraz.Controls.Add(this.lblTimePartTraz);
            this.pnlTimeTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTimeTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlTimeTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlTimeTraz.Location = new System.Drawing.Point(8, 8);
            this.pnlTimeTraz.Name = "pnlTimeTraz";
            this.pnlTimeTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlTimeTraz.Size = new System.Drawing.Size(408, 129);
            this.pnlTimeTraz.TabIndex = 133;
            this.pnlTimeTraz.Visible = false;
            //
            //lblTimeAllTraz
            //
            this.lblTimeAllTraz.AutoSize = true;
            this.lblTimeAllTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeAllTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeAllTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeAllTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeAllTraz.Location = new System.Drawing.Point(184, 41);
            this.lblTimeAllTraz.Name = "lblTimeAllTraz";
            this.lblTimeAllTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeAllTraz.Size = new System.Drawing.Size(86, 14);
            this.lblTimeAllTraz.TabIndex = 3;
            this.lblTimeAllTraz.Text = "&Minuten§09263§";
            //
            //lblTimeVocTraz
            //
            this.lblTimeVocTraz.AutoSize = true;
            this.lblTimeVocTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeVocTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeVocTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeVocTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeVocTraz.Location = new System.Drawing.Point(184, 65);
            this.lblTimeVocTraz.Name = "lblTimeVocTraz";
            this.lblTimeVocTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeVocTraz.Size = new System.Drawing.Size(97, 14);
            this.lblTimeVocTraz.TabIndex = 6;
            this.lblTimeVocTraz.Text = "Se&kunden§09264§";
            //
            //lblTimeSentTraz
            //
            this.lblTimeSentTraz.AutoSize = true;
            this.lblTimeSentTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeSentTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeSentTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeSentTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeSentTraz.Location = new System.Drawing.Point(184, 85);
            this.lblTimeSentTraz.Name = "lblTimeSentTraz";
            this.lblTimeSentTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeSentTraz.Size = new System.Drawing.Size(97, 14);
            this.lblTimeSentTraz.TabIndex = 9;
            this.lblTimeSentTraz.Text = "Sek&unden§09265§";
            //
            //txtTimeAllTraz
            //
            this.txtTimeAllTraz.AcceptsReturn = true;
            this.txtTimeAllTraz.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeAllTraz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeAllTraz.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeAllTraz.Enabled = false;
            this.txtTimeAllTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeAllTraz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeAllTraz.Location = new System.Drawing.Point(152, 41);
            this.txtTimeAllTraz.MaxLength = 0;
            this.txtTimeAllTraz.Name = "txtTimeAllTraz";
            this.txtTimeAllTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeAllTraz.Size = new System.Drawing.Size(25, 13);
            this.txtTimeAllTraz.TabIndex = 2;
            this.txtTimeAllTraz.Text = "10";
            this.txtTimeAllTraz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeAllTraz_KeyDown);
            this.txtTimeAllTraz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeAllTraz_KeyPress);
            //
            //txtTimeVocTraz
            //
            this.txtTimeVocTraz.AcceptsReturn = true;
            this.txtTimeVocTraz.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeVocTraz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeVocTraz.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeVocTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeVocTraz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeVocTraz.Location = new System.Drawing.Point(152, 65);
            this.txtTimeVocTraz.MaxLength = 0;
            this.txtTimeVocTraz.Name = "txtTimeVocTraz";
            this.txtTimeVocTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeVocTraz.Size = new System.Drawing.Size(25, 13);
            this.txtTimeVocTraz.TabIndex = 5;
            this.txtTimeVocTraz.Text = "20";
            this.txtTimeVocTraz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeVocTraz_KeyDown);
            this.txtTimeVocTraz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeVocTraz_KeyPress);
            //
            //txtTimeSentTraz
            //
            this.txtTimeSentTraz.AcceptsReturn = true;
            this.txtTimeSentTraz.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeSentTraz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeSentTraz.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeSentTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeSentTraz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeSentTraz.Location = new System.Drawing.Point(152, 85);
            this.txtTimeSentTraz.MaxLength = 0;
            this.txtTimeSentTraz.Name = "txtTimeSentTraz";
            this.txtTimeSentTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeSentTraz.Size = new System.Drawing.Size(25, 13);
            this.txtTimeSentTraz.TabIndex = 8;
            this.txtTimeSentTraz.Text = "45";
            this.txtTimeSentTraz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeSentTraz_KeyDown);
            this.txtTimeSentTraz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeSentTraz_KeyPress);
            //
            //chkTimeUseTraz
            //
            this.chkTimeUseTraz.AutoSize = true;
            this.chkTimeUseTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkTimeUseTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTimeUseTraz.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkTimeUseTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkTimeUseTraz.Location = new System.Drawing.Point(8, 8);
            this.chkTimeUseTraz.Name = "chkTimeUseTraz";
            this.chkTimeUseTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTimeUseTraz.Size = new System.Drawing.Size(176, 20);
            this.chkTimeUseTraz.TabIndex = 0;
            this.chkTimeUseTraz.Text = "Zeitli&mit setzen:§09266§";
            this.chkTimeUseTraz.UseVisualStyleBackColor = false;
            this.chkTimeUseTraz.CheckStateChanged += new System.EventHandler(this.chkGapMISC_CheckStateChanged);
            //
            //optTimePartUseTraz
            //
            this.optTimePartUseTraz.AutoSize = true;
            this.optTimePartUseTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.optTimePartUseTraz.Checked = true;
            this.optTimePartUseTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.optTimePartUseTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optTimePartUseTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optTimePartUseTraz.Location = new System.Drawing.Point(24, 64);
            this.optTimePartUseTraz.Name = "optTimePartUseTraz";
            this.optTimePartUseTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optTimePartUseTraz.Size = new System.Drawing.Size(195, 18);
            this.optTimePartUseTraz.TabIndex = 4;
            this.optTimePartUseTraz.TabStop = true;
            this.optTimePartUseTraz.Text = "Pro &V+{{keyword}} / Form:§09267§";
            this.optTimePartUseTraz.UseVisualStyleBackColor = false;
            this.optTimePartUseTraz.CheckedChanged += new System.EventHandler(this.optTimePartUseTraz_CheckedChanged);
            //
            //optTimeAllUseTraz
            //
            this.optTimeAllUseTraz.AutoSize = true;
            this.optTimeAllUseTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.optTimeAllUseTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.optTimeAllUseTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optTimeAllUseTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optTimeAllUseTraz.Location = new System.Drawing.Point(24, 40);
            this.optTimeAllUseTraz.Name = "optTimeAllUseTraz";
            this.optTimeAllUseTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optTimeAllUseTraz.Size = new System.Drawing.Size(119, 18);
            this.optTimeAllUseTraz.TabIndex = 1;
            this.optTimeAllUseTraz.Text = "I&nsgesamt:§09268§";
            this.optTimeAllUseTraz.UseVisualStyleBackColor = false;
            this.optTimeAllUseTraz.CheckedChanged += new System.EventHandler(this.optTimeAllUseTraz_CheckedChanged);
            //
            //lblTimePartTraz
            //
            this.lblTimePartTraz.AutoSize = true;
            this.lblTimePartTraz.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimePartTraz.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimePartTraz.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimePartTraz.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimePartTraz.Location = new System.Drawing.Point(42, 85);
            this.lblTimePartTraz.Name = "lblTimePartTraz";
            this.lblTimePartTraz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimePartTraz.Size = new System.Drawing.Size(93, 14);
            this.lblTimePartTraz.TabIndex = 7;
            this.lblTimePartTraz.Text = "&Pro Satz:§09269§";
            //
            //pnlTimeExam
            //
            this.pnlTimeExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlTimeExam.Controls.Add(this.lblTimeAllExam);
            this.pnlTimeExam.Controls.Add(this.lblTimeVocExam);
            this.pnlTimeExam.Controls.Add(this.lblTimeSentExam);
            this.pnlTimeExam.Controls.Add(this.txtTimeAllExam);
            this.pnlTimeExam.Controls.Add(this.txtTimeVocExam);
            this.pnlTimeExam.Controls.Add(this.txtTimeSentExam);
            this.pnlTimeExam.Controls.Add(this.chkTimeUseExam);
            this.pnlTimeExam.Controls.Add(this.optTimePartUseExam);
            this.pnlTimeExam.Controls.Add(this.optTimeAllUseExam);
            this.pnlTimeExam.Controls.Add(this.lblTimePartExam);
            this.pnlTimeExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTimeExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlTimeExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlTimeExam.Location = new System.Drawing.Point(8, 8);
            this.pnlTimeExam.Name = "pnlTimeExam";
            this.pnlTimeExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlTimeExam.Size = new System.Drawing.Size(408, 129);
            this.pnlTimeExam.TabIndex = 132;
            //
            //lblTimeAllExam
            //
            this.lblTimeAllExam.AutoSize = true;
            this.lblTimeAllExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeAllExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeAllExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeAllExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeAllExam.Location = new System.Drawing.Point(184, 41);
            this.lblTimeAllExam.Name = "lblTimeAllExam";
            this.lblTimeAllExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeAllExam.Size = new System.Drawing.Size(86, 14);
            this.lblTimeAllExam.TabIndex = 0;
            this.lblTimeAllExam.Text = "&Minuten§03895§";
            //
            //lblTimeVocExam
            //
            this.lblTimeVocExam.AutoSize = true;
            this.lblTimeVocExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeVocExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeVocExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeVocExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeVocExam.Location = new System.Drawing.Point(184, 65);
            this.lblTimeVocExam.Name = "lblTimeVocExam";
            this.lblTimeVocExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeVocExam.Size = new System.Drawing.Size(97, 14);
            this.lblTimeVocExam.TabIndex = 1;
            this.lblTimeVocExam.Text = "Se&kunden§03896§";
            //
            //lblTimeSentExam
            //
            this.lblTimeSentExam.AutoSize = true;
            this.lblTimeSentExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeSentExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeSentExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeSentExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeSentExam.Location = new System.Drawing.Point(184, 85);
            this.lblTimeSentExam.Name = "lblTimeSentExam";
            this.lblTimeSentExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeSentExam.Size = new System.Drawing.Size(97, 14);
            this.lblTimeSentExam.TabIndex = 3;
            this.lblTimeSentExam.Text = "Sek&unden§03897§";
            //
            //txtTimeAllExam
            //
            this.txtTimeAllExam.AcceptsReturn = true;
            this.txtTimeAllExam.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeAllExam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeAllExam.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeAllExam.Enabled = false;
            this.txtTimeAllExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeAllExam.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeAllExam.Location = new System.Drawing.Point(152, 41);
            this.txtTimeAllExam.MaxLength = 0;
            this.txtTimeAllExam.Name = "txtTimeAllExam";
            this.txtTimeAllExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeAllExam.Size = new System.Drawing.Size(25, 13);
            this.txtTimeAllExam.TabIndex = 50;
            this.txtTimeAllExam.Text = "10";
            this.txtTimeAllExam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeAllExam_KeyDown);
            this.txtTimeAllExam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeAllExam_KeyPress);
            //
            //txtTimeVocExam
            //
            this.txtTimeVocExam.AcceptsReturn = true;
            this.txtTimeVocExam.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeVocExam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeVocExam.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeVocExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeVocExam.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeVocExam.Location = new System.Drawing.Point(152, 65);
            this.txtTimeVocExam.MaxLength = 0;
            this.txtTimeVocExam.Name = "txtTimeVocExam";
            this.txtTimeVocExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeVocExam.Size = new System.Drawing.Size(25, 13);
            this.txtTimeVocExam.TabIndex = 53;
            this.txtTimeVocExam.Text = "20";
            this.txtTimeVocExam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeVocExam_KeyDown);
            this.txtTimeVocExam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeVocExam_KeyPress);
            //
            //txtTimeSentExam
            //
            this.txtTimeSentExam.AcceptsReturn = true;
            this.txtTimeSentExam.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeSentExam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeSentExam.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeSentExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeSentExam.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeSentExam.Location = new System.Drawing.Point(152, 85);
            this.txtTimeSentExam.MaxLength = 0;
            this.txtTimeSentExam.Name = "txtTimeSentExam";
            this.txtTimeSentExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeSentExam.Size = new System.Drawing.Size(25, 13);
            this.txtTimeSentExam.TabIndex = 56;
            this.txtTimeSentExam.Text = "45";
            this.txtTimeSentExam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeSentExam_KeyDown);
            this.txtTimeSentExam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeSentExam_KeyPress);
            //
            //chkTimeUseExam
            //
            this.chkTimeUseExam.AutoSize = true;
            this.chkTimeUseExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkTimeUseExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTimeUseExam.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkTimeUseExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkTimeUseExam.Location = new System.Drawing.Point(8, 8);
            this.chkTimeUseExam.Name = "chkTimeUseExam";
            this.chkTimeUseExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTimeUseExam.Size = new System.Drawing.Size(176, 20);
            this.chkTimeUseExam.TabIndex = 47;
            this.chkTimeUseExam.Text = "Zeitli&mit setzen:§03898§";
            this.chkTimeUseExam.UseVisualStyleBackColor = false;
            this.chkTimeUseExam.CheckStateChanged += new System.EventHandler(this.chkGapMISC_CheckStateChanged);
            //
            //optTimePartUseExam
            //
            this.optTimePartUseExam.AutoSize = true;
            this.optTimePartUseExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.optTimePartUseExam.Checked = true;
            this.optTimePartUseExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.optTimePartUseExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optTimePartUseExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optTimePartUseExam.Location = new System.Drawing.Point(24, 64);
            this.optTimePartUseExam.Name = "optTimePartUseExam";
            this.optTimePartUseExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optTimePartUseExam.Size = new System.Drawing.Size(195, 18);
            this.optTimePartUseExam.TabIndex = 51;
            this.optTimePartUseExam.TabStop = true;
            this.optTimePartUseExam.Text = "Pro &V+{{keyword}} / Form:§03899§";
            this.optTimePartUseExam.UseVisualStyleBackColor = false;
            this.optTimePartUseExam.CheckedChanged += new System.EventHandler(this.optTimePartUseExam_CheckedChanged);
            //
            //optTimeAllUseExam
            //
            this.optTimeAllUseExam.AutoSize = true;
            this.optTimeAllUseExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.optTimeAllUseExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.optTimeAllUseExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optTimeAllUseExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optTimeAllUseExam.Location = new System.Drawing.Point(24, 40);
            this.optTimeAllUseExam.Name = "optTimeAllUseExam";
            this.optTimeAllUseExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optTimeAllUseExam.Size = new System.Drawing.Size(119, 18);
            this.optTimeAllUseExam.TabIndex = 48;
            this.optTimeAllUseExam.Text = "I&nsgesamt:§03900§";
            this.optTimeAllUseExam.UseVisualStyleBackColor = false;
            this.optTimeAllUseExam.CheckedChanged += new System.EventHandler(this.optTimeAllUseExam_CheckedChanged);
            //
            //lblTimePartExam
            //
            this.lblTimePartExam.AutoSize = true;
            this.lblTimePartExam.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimePartExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimePartExam.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimePartExam.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimePartExam.Location = new System.Drawing.Point(42, 85);
            this.lblTimePartExam.Name = "lblTimePartExam";
            this.lblTimePartExam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimePartExam.Size = new System.Drawing.Size(93, 14);
            this.lblTimePartExam.TabIndex = 2;
            this.lblTimePartExam.Text = "&Pro Satz:§03901§";
            //
            //pnlTimeLearn
            //
            this.pnlTimeLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlTimeLearn.Controls.Add(this.lblTimeSentLearn);
            this.pnlTimeLearn.Controls.Add(this.lblTimeVocLearn);
            this.pnlTimeLearn.Controls.Add(this.lblTimeAllLearn);
            this.pnlTimeLearn.Controls.Add(this.txtTimeSentLearn);
            this.pnlTimeLearn.Controls.Add(this.txtTimeVocLearn);
            this.pnlTimeLearn.Controls.Add(this.txtTimeAllLearn);
            this.pnlTimeLearn.Controls.Add(this.chkTimeUseLearn);
            this.pnlTimeLearn.Controls.Add(this.optTimeAllUseLearn);
            this.pnlTimeLearn.Controls.Add(this.optTimePartUseLearn);
            this.pnlTimeLearn.Controls.Add(this.lblTimePartLearn);
            this.pnlTimeLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTimeLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlTimeLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlTimeLearn.Location = new System.Drawing.Point(8, 8);
            this.pnlTimeLearn.Name = "pnlTimeLearn";
            this.pnlTimeLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlTimeLearn.Size = new System.Drawing.Size(408, 129);
            this.pnlTimeLearn.TabIndex = 0;
            //
            //lblTimeSentLearn
            //
            this.lblTimeSentLearn.AutoSize = true;
            this.lblTimeSentLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeSentLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeSentLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeSentLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeSentLearn.Location = new System.Drawing.Point(184, 85);
            this.lblTimeSentLearn.Name = "lblTimeSentLearn";
            this.lblTimeSentLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeSentLearn.Size = new System.Drawing.Size(97, 14);
            this.lblTimeSentLearn.TabIndex = 9;
            this.lblTimeSentLearn.Text = "Sekunden§03902§";
            //
            //lblTimeVocLearn
            //
            this.lblTimeVocLearn.AutoSize = true;
            this.lblTimeVocLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeVocLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeVocLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeVocLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeVocLearn.Location = new System.Drawing.Point(184, 65);
            this.lblTimeVocLearn.Name = "lblTimeVocLearn";
            this.lblTimeVocLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeVocLearn.Size = new System.Drawing.Size(97, 14);
            this.lblTimeVocLearn.TabIndex = 6;
            this.lblTimeVocLearn.Text = "Sekunden§03903§";
            //
            //lblTimeAllLearn
            //
            this.lblTimeAllLearn.AutoSize = true;
            this.lblTimeAllLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeAllLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeAllLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimeAllLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimeAllLearn.Location = new System.Drawing.Point(184, 41);
            this.lblTimeAllLearn.Name = "lblTimeAllLearn";
            this.lblTimeAllLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeAllLearn.Size = new System.Drawing.Size(86, 14);
            this.lblTimeAllLearn.TabIndex = 3;
            this.lblTimeAllLearn.Text = "Minuten§03904§";
            //
            //txtTimeSentLearn
            //
            this.txtTimeSentLearn.AcceptsReturn = true;
            this.txtTimeSentLearn.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeSentLearn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeSentLearn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeSentLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeSentLearn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeSentLearn.Location = new System.Drawing.Point(152, 85);
            this.txtTimeSentLearn.MaxLength = 0;
            this.txtTimeSentLearn.Name = "txtTimeSentLearn";
            this.txtTimeSentLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeSentLearn.Size = new System.Drawing.Size(25, 13);
            this.txtTimeSentLearn.TabIndex = 8;
            this.txtTimeSentLearn.Text = "45";
            this.txtTimeSentLearn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeSentLearn_KeyDown);
            this.txtTimeSentLearn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeSentLearn_KeyPress);
            //
            //txtTimeVocLearn
            //
            this.txtTimeVocLearn.AcceptsReturn = true;
            this.txtTimeVocLearn.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeVocLearn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeVocLearn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeVocLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeVocLearn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeVocLearn.Location = new System.Drawing.Point(152, 65);
            this.txtTimeVocLearn.MaxLength = 0;
            this.txtTimeVocLearn.Name = "txtTimeVocLearn";
            this.txtTimeVocLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeVocLearn.Size = new System.Drawing.Size(25, 13);
            this.txtTimeVocLearn.TabIndex = 5;
            this.txtTimeVocLearn.Text = "20";
            this.txtTimeVocLearn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeVocLearn_KeyDown);
            this.txtTimeVocLearn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeVocLearn_KeyPress);
            //
            //txtTimeAllLearn
            //
            this.txtTimeAllLearn.AcceptsReturn = true;
            this.txtTimeAllLearn.BackColor = System.Drawing.SystemColors.Window;
            this.txtTimeAllLearn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeAllLearn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTimeAllLearn.Enabled = false;
            this.txtTimeAllLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtTimeAllLearn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTimeAllLearn.Location = new System.Drawing.Point(152, 41);
            this.txtTimeAllLearn.MaxLength = 0;
            this.txtTimeAllLearn.Name = "txtTimeAllLearn";
            this.txtTimeAllLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTimeAllLearn.Size = new System.Drawing.Size(25, 13);
            this.txtTimeAllLearn.TabIndex = 2;
            this.txtTimeAllLearn.Text = "10";
            this.txtTimeAllLearn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTimeAllLearn_KeyDown);
            this.txtTimeAllLearn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeAllLearn_KeyPress);
            //
            //chkTimeUseLearn
            //
            this.chkTimeUseLearn.AutoSize = true;
            this.chkTimeUseLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkTimeUseLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkTimeUseLearn.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkTimeUseLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkTimeUseLearn.Location = new System.Drawing.Point(8, 8);
            this.chkTimeUseLearn.Name = "chkTimeUseLearn";
            this.chkTimeUseLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkTimeUseLearn.Size = new System.Drawing.Size(176, 20);
            this.chkTimeUseLearn.TabIndex = 0;
            this.chkTimeUseLearn.Text = "Zeitlimit setzen:§03905§";
            this.chkTimeUseLearn.UseVisualStyleBackColor = false;
            this.chkTimeUseLearn.CheckStateChanged += new System.EventHandler(this.chkGapMISC_CheckStateChanged);
            //
            //optTimeAllUseLearn
            //
            this.optTimeAllUseLearn.AutoSize = true;
            this.optTimeAllUseLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.optTimeAllUseLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.optTimeAllUseLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optTimeAllUseLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optTimeAllUseLearn.Location = new System.Drawing.Point(24, 40);
            this.optTimeAllUseLearn.Name = "optTimeAllUseLearn";
            this.optTimeAllUseLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optTimeAllUseLearn.Size = new System.Drawing.Size(119, 18);
            this.optTimeAllUseLearn.TabIndex = 1;
            this.optTimeAllUseLearn.Text = "Insgesamt:§03906§";
            this.optTimeAllUseLearn.UseVisualStyleBackColor = false;
            this.optTimeAllUseLearn.CheckedChanged += new System.EventHandler(this.optTimeAllUseLearn_CheckedChanged);
            //
            //optTimePartUseLearn
            //
            this.optTimePartUseLearn.AutoSize = true;
            this.optTimePartUseLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.optTimePartUseLearn.Checked = true;
            this.optTimePartUseLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.optTimePartUseLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optTimePartUseLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optTimePartUseLearn.Location = new System.Drawing.Point(24, 64);
            this.optTimePartUseLearn.Name = "optTimePartUseLearn";
            this.optTimePartUseLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optTimePartUseLearn.Size = new System.Drawing.Size(195, 18);
            this.optTimePartUseLearn.TabIndex = 4;
            this.optTimePartUseLearn.TabStop = true;
            this.optTimePartUseLearn.Text = "Pro &V+{{keyword}} / Form:§03907§";
            this.optTimePartUseLearn.UseVisualStyleBackColor = false;
            this.optTimePartUseLearn.CheckedChanged += new System.EventHandler(this.optTimePartUseLearn_CheckedChanged);
            //
            //lblTimePartLearn
            //
            this.lblTimePartLearn.AutoSize = true;
            this.lblTimePartLearn.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimePartLearn.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimePartLearn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblTimePartLearn.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimePartLearn.Location = new System.Drawing.Point(42, 85);
            this.lblTimePartLearn.Name = "lblTimePartLearn";
            this.lblTimePartLearn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimePartLearn.Size = new System.Drawing.Size(93, 14);
            this.lblTimePartLearn.TabIndex = 7;
            this.lblTimePartLearn.Text = "Pro Satz:§03908§";
            //
            //tpgSettings
            //
            this.tpgSettings.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgSettings.Controls.Add(this.pnlWrong);
            this.tpgSettings.Controls.Add(this.pnlWritten);
            this.tpgSettings.Controls.Add(this.pnlSuper);
            this.tpgSettings.Controls.Add(this.pnlConnect);
            this.tpgSettings.Controls.Add(this.pnlPuzzle);
            this.tpgSettings.Controls.Add(this.pnlView);
            this.tpgSettings.Controls.Add(this.pnlMChoice);
            this.tpgSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgSettings.Location = new System.Drawing.Point(4, 22);
            this.tpgSettings.Name = "tpgSettings";
            this.tpgSettings.Size = new System.Drawing.Size(424, 318);
            this.tpgSettings.TabIndex = 4;
            this.tpgSettings.Text = "E&instellungen§03909§";
            //
            //pnlWrong
            //
            this.pnlWrong.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlWrong.Controls.Add(this.chkAltIfNec);
            this.pnlWrong.Controls.Add(this.lstCatMatch);
            this.pnlWrong.Controls.Add(this.chkAltWrong);
            this.pnlWrong.Controls.Add(this.optAltOtherEntries);
            this.pnlWrong.Controls.Add(this.optAltMisGen);
            this.pnlWrong.Controls.Add(this.lblCatMatch);
            this.pnlWrong.Controls.Add(this.lblMisGenWarn);
            this.pnlWrong.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlWrong.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlWrong.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlWrong.Location = new System.Drawing.Point(8, 120);
            this.pnlWrong.Name = "pnlWrong";
            this.pnlWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlWrong.Size = new System.Drawing.Size(408, 170);
            this.pnlWrong.TabIndex = 119;
            this.pnlWrong.Visible = false;
            //
            //chkAltIfNec
            //
            this.chkAltIfNec.AutoSize = true;
            this.chkAltIfNec.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkAltIfNec.Checked = true;
            this.chkAltIfNec.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAltIfNec.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAltIfNec.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkAltIfNec.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkAltIfNec.Location = new System.Drawing.Point(8, 64);
            this.chkAltIfNec.Name = "chkAltIfNec";
            this.chkAltIfNec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAltIfNec.Size = new System.Drawing.Size(369, 18);
            this.chkAltIfNec.TabIndex = 143;
            this.chkAltIfNec.Text = "... aber nur, wenn es gar keine vorgegebenen Alternativen gibt§06516§";
            this.chkAltIfNec.UseVisualStyleBackColor = false;
            //
            //lstCatMatch
            //
            this.lstCatMatch.BackColor = System.Drawing.SystemColors.Window;
            this.lstCatMatch.CheckOnClick = true;
            this.lstCatMatch.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstCatMatch.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lstCatMatch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstCatMatch.FormattingEnabled = true;
            this.lstCatMatch.Location = new System.Drawing.Point(24, 104);
            this.lstCatMatch.MultiColumn = true;
            this.lstCatMatch.Name = "lstCatMatch";
            this.lstCatMatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstCatMatch.Size = new System.Drawing.Size(381, 64);
            this.lstCatMatch.TabIndex = 140;
            this.lstCatMatch.Visible = false;
            //
            //chkAltWrong
            //
            this.chkAltWrong.AutoSize = true;
            this.chkAltWrong.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkAltWrong.Checked = true;
            this.chkAltWrong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAltWrong.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAltWrong.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkAltWrong.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkAltWrong.Location = new System.Drawing.Point(8, 0);
            this.chkAltWrong.Name = "chkAltWrong";
            this.chkAltWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAltWrong.Size = new System.Drawing.Size(324, 18);
            this.chkAltWrong.TabIndex = 71;
            this.chkAltWrong.Text = "&Vorgegebene falsche Alternativen verwenden, sonst§03919§";
            this.chkAltWrong.UseVisualStyleBackColor = false;
            this.chkAltWrong.CheckedChanged += new System.EventHandler(this.chkAltWrong_CheckedChanged);
            this.chkAltWrong.CheckStateChanged += new System.EventHandler(this.chkGapMISC_CheckStateChanged);
            //
            //optAltOtherEntries
            //
            this.optAltOtherEntries.AutoSize = true;
            this.optAltOtherEntries.BackColor = System.Drawing.SystemColors.Highlight;
            this.optAltOtherEntries.Checked = true;
            this.optAltOtherEntries.Cursor = System.Windows.Forms.Cursors.Default;
            this.optAltOtherEntries.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optAltOtherEntries.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optAltOtherEntries.Location = new System.Drawing.Point(8, 40);
            this.optAltOtherEntries.Name = "optAltOtherEntries";
            this.optAltOtherEntries.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optAltOtherEntries.Size = new System.Drawing.Size(232, 18);
            this.optAltOtherEntries.TabIndex = 73;
            this.optAltOtherEntries.TabStop = true;
            this.optAltOtherEntries.Text = "Von a&nderen V+einträgen nehmen§03920§";
            this.optAltOtherEntries.UseVisualStyleBackColor = false;
            this.optAltOtherEntries.CheckedChanged += new System.EventHandler(this.optAltMISC_CheckedChanged);
            //
            //optAltMisGen
            //
            this.optAltMisGen.AutoSize = true;
            this.optAltMisGen.BackColor = System.Drawing.SystemColors.Highlight;
            this.optAltMisGen.Cursor = System.Windows.Forms.Cursors.Default;
            this.optAltMisGen.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.optAltMisGen.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.optAltMisGen.Location = new System.Drawing.Point(8, 24);
            this.optAltMisGen.Name = "optAltMisGen";
            this.optAltMisGen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optAltMisGen.Size = new System.Drawing.Size(280, 18);
            this.optAltMisGen.TabIndex = 72;
            this.optAltMisGen.Text = "Per &Rechtschreibfehler-Generator erzeugen§03921§";
            this.optAltMisGen.UseVisualStyleBackColor = false;
            this.optAltMisGen.CheckedChanged += new System.EventHandler(this.optAltMISC_CheckedChanged);
            //
            //lblCatMatch
            //
            this.lblCatMatch.AutoSize = true;
            this.lblCatMatch.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblCatMatch.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCatMatch.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblCatMatch.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblCatMatch.Location = new System.Drawing.Point(24, 84);
            this.lblCatMatch.Name = "lblCatMatch";
            this.lblCatMatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCatMatch.Size = new System.Drawing.Size(292, 14);
            this.lblCatMatch.TabIndex = 139;
            this.lblCatMatch.Text = "Alternativen aus derselben Kategorie bevorzugen:§03923§";
            this.lblCatMatch.Visible = false;
            //
            //lblMisGenWarn
            //
            this.lblMisGenWarn.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(Convert.ToByte(192)), Convert.ToInt32(Convert.ToByte(0)), Convert.ToInt32(Convert.ToByte(0)));
            this.lblMisGenWarn.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMisGenWarn.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblMisGenWarn.ForeColor = System.Drawing.Color.White;
            this.lblMisGenWarn.Location = new System.Drawing.Point(24, 84);
            this.lblMisGenWarn.Name = "lblMisGenWarn";
            this.lblMisGenWarn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMisGenWarn.Size = new System.Drawing.Size(320, 80);
            this.lblMisGenWarn.TabIndex = 141;
            this.lblMisGenWarn.Text = "#";
            this.lblMisGenWarn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMisGenWarn.Visible = false;
            //
            //pnlConnect
            //
            this.pnlConnect.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlConnect.Controls.Add(this.txtConWrongL);
            this.pnlConnect.Controls.Add(this.txtConWrongR);
            this.pnlConnect.Controls.Add(this.nudConPairs);
            this.pnlConnect.Controls.Add(this.chkConOnlyOne);
            this.pnlConnect.Controls.Add(this.lblConPairs);
            this.pnlConnect.Controls.Add(this.lblConnectSettings);
            this.pnlConnect.Controls.Add(this.lblConWrongSlash);
            this.pnlConnect.Controls.Add(this.lblConWrong);
            this.pnlConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlConnect.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlConnect.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlConnect.Location = new System.Drawing.Point(8, 8);
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlConnect.Size = new System.Drawing.Size(408, 104);
            this.pnlConnect.TabIndex = 109;
            this.pnlConnect.Visible = false;
            //
            //txtConWrongL
            //
            this.txtConWrongL.AcceptsReturn = true;
            this.txtConWrongL.BackColor = System.Drawing.SystemColors.Window;
            this.txtConWrongL.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtConWrongL.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtConWrongL.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtConWrongL.Location = new System.Drawing.Point(8, 61);
            this.txtConWrongL.MaxLength = 0;
            this.txtConWrongL.Name = "txtConWrongL";
            this.txtConWrongL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtConWrongL.Size = new System.Drawing.Size(19, 20);
            this.txtConWrongL.TabIndex = 96;
            this.txtConWrongL.Text = "0";
            this.txtConWrongL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConWrongL_KeyDown);
            this.txtConWrongL.Validating += new System.ComponentModel.CancelEventHandler(this.txtConWrongL_Validating);
            //
            //txtConWrongR
            //
            this.txtConWrongR.AcceptsReturn = true;
            this.txtConWrongR.BackColor = System.Drawing.SystemColors.Window;
            this.txtConWrongR.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtConWrongR.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtConWrongR.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtConWrongR.Location = new System.Drawing.Point(43, 61);
            this.txtConWrongR.MaxLength = 0;
            this.txtConWrongR.Name = "txtConWrongR";
            this.txtConWrongR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtConWrongR.Size = new System.Drawing.Size(19, 20);
            this.txtConWrongR.TabIndex = 98;
            this.txtConWrongR.Text = "0";
            this.txtConWrongR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConWrongR_KeyDown);
            this.txtConWrongR.Validating += new System.ComponentModel.CancelEventHandler(this.txtConWrongR_Validating);
            //
            //nudConPairs
            //
            this.nudConPairs.InterceptArrowKeys = false;
            this.nudConPairs.Location = new System.Drawing.Point(8, 38);
            this.nudConPairs.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudConPairs.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudConPairs.Name = "nudConPairs";
            this.nudConPairs.Size = new System.Drawing.Size(32, 20);
            this.nudConPairs.TabIndex = 105;
            this.nudConPairs.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudConPairs.ValueChanged += new System.EventHandler(this.nudConPairs_ValueChanged);
            this.nudConPairs.Validating += new System.ComponentModel.CancelEventHandler(this.nudConPairs_Validating);
            //
            //chkConOnlyOne
            //
            this.chkConOnlyOne.AutoSize = true;
            this.chkConOnlyOne.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkConOnlyOne.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkConOnlyOne.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkConOnlyOne.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkConOnlyOne.Location = new System.Drawing.Point(8, 88);
            this.chkConOnlyOne.Name = "chkConOnlyOne";
            this.chkConOnlyOne.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkConOnlyOne.Size = new System.Drawing.Size(237, 18);
            this.chkConOnlyOne.TabIndex = 104;
            this.chkConOnlyOne.Text = "Nur einen Eintra&g zur Zeit abfragen§03915§";
            this.chkConOnlyOne.UseVisualStyleBackColor = false;
            this.chkConOnlyOne.Visible = false;
            this.chkConOnlyOne.CheckStateChanged += new System.EventHandler(this.chkConOnlyOne_CheckStateChanged);
            //
            //lblConPairs
            //
            this.lblConPairs.AutoSize = true;
            this.lblConPairs.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblConPairs.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConPairs.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblConPairs.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblConPairs.Location = new System.Drawing.Point(48, 40);
            this.lblConPairs.Name = "lblConPairs";
            this.lblConPairs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConPairs.Size = new System.Drawing.Size(199, 14);
            this.lblConPairs.TabIndex = 94;
            this.lblConPairs.Text = "&passende Paare pro Bildschirm§03916§";
            //
            //lblConnectSettings
            //
            this.lblConnectSettings.AutoSize = true;
            this.lblConnectSettings.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblConnectSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConnectSettings.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblConnectSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblConnectSettings.Location = new System.Drawing.Point(8, 8);
            this.lblConnectSettings.Name = "lblConnectSettings";
            this.lblConnectSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectSettings.Size = new System.Drawing.Size(222, 16);
            this.lblConnectSettings.TabIndex = 92;
            this.lblConnectSettings.Text = "{{Trainingstyp}} Zuordnen:§03917§";
            //
            //lblConWrongSlash
            //
            this.lblConWrongSlash.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblConWrongSlash.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConWrongSlash.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblConWrongSlash.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblConWrongSlash.Location = new System.Drawing.Point(26, 64);
            this.lblConWrongSlash.Name = "lblConWrongSlash";
            this.lblConWrongSlash.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConWrongSlash.Size = new System.Drawing.Size(17, 17);
            this.lblConWrongSlash.TabIndex = 97;
            this.lblConWrongSlash.Text = "/";
            this.lblConWrongSlash.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblConWrong
            //
            this.lblConWrong.AutoSize = true;
            this.lblConWrong.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblConWrong.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConWrong.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblConWrong.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblConWrong.Location = new System.Drawing.Point(68, 64);
            this.lblConWrong.Name = "lblConWrong";
            this.lblConWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConWrong.Size = new System.Drawing.Size(215, 14);
            this.lblConWrong.TabIndex = 99;
            this.lblConWrong.Text = "&unpassende Einträge links / rechts§03918§";
            //
            //pnlPuzzle
            //
            this.pnlPuzzle.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlPuzzle.Controls.Add(this.lblPuzzleTitle);
            this.pnlPuzzle.Controls.Add(this.chkPuzzleUseAll);
            this.pnlPuzzle.Controls.Add(this.chkPuzzleCutComma);
            this.pnlPuzzle.Controls.Add(this.chkPuzzleAllowTwins);
            this.pnlPuzzle.Controls.Add(this.chkPuzzleStyleSens);
            this.pnlPuzzle.Controls.Add(this.chkPuzzleCapitals);
            this.pnlPuzzle.Controls.Add(this.chkPuzzleReverse);
            this.pnlPuzzle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlPuzzle.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlPuzzle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlPuzzle.Location = new System.Drawing.Point(8, 8);
            this.pnlPuzzle.Name = "pnlPuzzle";
            this.pnlPuzzle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlPuzzle.Size = new System.Drawing.Size(408, 178);
            this.pnlPuzzle.TabIndex = 121;
            //
            //lblPuzzleTitle
            //
            this.lblPuzzleTitle.AutoSize = true;
            this.lblPuzzleTitle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPuzzleTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPuzzleTitle.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblPuzzleTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPuzzleTitle.Location = new System.Drawing.Point(8, 8);
            this.lblPuzzleTitle.Name = "lblPuzzleTitle";
            this.lblPuzzleTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPuzzleTitle.Size = new System.Drawing.Size(100, 16);
            this.lblPuzzleTitle.TabIndex = 0;
            this.lblPuzzleTitle.Text = "Rätsel:§07136§";
            //
            //chkPuzzleUseAll
            //
            this.chkPuzzleUseAll.AutoSize = true;
            this.chkPuzzleUseAll.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPuzzleUseAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPuzzleUseAll.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkPuzzleUseAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPuzzleUseAll.Location = new System.Drawing.Point(8, 40);
            this.chkPuzzleUseAll.Name = "chkPuzzleUseAll";
            this.chkPuzzleUseAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPuzzleUseAll.Size = new System.Drawing.Size(369, 18);
            this.chkPuzzleUseAll.TabIndex = 1;
            this.chkPuzzleUseAll.Text = "&Möglichst alle V+n{{keywords}} eintragen (Feldgröße variabel)§07137§";
            this.chkPuzzleUseAll.UseVisualStyleBackColor = false;
            this.chkPuzzleUseAll.CheckStateChanged += new System.EventHandler(this.chkPuzzleMISC_CheckStateChanged);
            //
            //chkPuzzleCutComma
            //
            this.chkPuzzleCutComma.AutoSize = true;
            this.chkPuzzleCutComma.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPuzzleCutComma.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPuzzleCutComma.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkPuzzleCutComma.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPuzzleCutComma.Location = new System.Drawing.Point(8, 152);
            this.chkPuzzleCutComma.Name = "chkPuzzleCutComma";
            this.chkPuzzleCutComma.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPuzzleCutComma.Size = new System.Drawing.Size(249, 18);
            this.chkPuzzleCutComma.TabIndex = 6;
            this.chkPuzzleCutComma.Text = "Bei &Komma oder Semikolon abtrennen§00464§";
            this.chkPuzzleCutComma.UseVisualStyleBackColor = false;
            //
            //chkPuzzleAllowTwins
            //
            this.chkPuzzleAllowTwins.AutoSize = true;
            this.chkPuzzleAllowTwins.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPuzzleAllowTwins.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPuzzleAllowTwins.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkPuzzleAllowTwins.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPuzzleAllowTwins.Location = new System.Drawing.Point(8, 80);
            this.chkPuzzleAllowTwins.Name = "chkPuzzleAllowTwins";
            this.chkPuzzleAllowTwins.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPuzzleAllowTwins.Size = new System.Drawing.Size(242, 18);
            this.chkPuzzleAllowTwins.TabIndex = 3;
            this.chkPuzzleAllowTwins.Text = "Wörter dürfen n&ebeneinander liegen§00465§";
            this.chkPuzzleAllowTwins.UseVisualStyleBackColor = false;
            //
            //chkPuzzleStyleSens
            //
            this.chkPuzzleStyleSens.AutoSize = true;
            this.chkPuzzleStyleSens.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPuzzleStyleSens.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPuzzleStyleSens.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkPuzzleStyleSens.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPuzzleStyleSens.Location = new System.Drawing.Point(8, 132);
            this.chkPuzzleStyleSens.Name = "chkPuzzleStyleSens";
            this.chkPuzzleStyleSens.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPuzzleStyleSens.Size = new System.Drawing.Size(279, 18);
            this.chkPuzzleStyleSens.TabIndex = 5;
            this.chkPuzzleStyleSens.Text = "&Schriftstile der V+n{{vocabulary}} beachten§00466§";
            this.chkPuzzleStyleSens.UseVisualStyleBackColor = false;
            //
            //chkPuzzleCapitals
            //
            this.chkPuzzleCapitals.AutoSize = true;
            this.chkPuzzleCapitals.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPuzzleCapitals.Checked = true;
            this.chkPuzzleCapitals.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPuzzleCapitals.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPuzzleCapitals.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkPuzzleCapitals.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPuzzleCapitals.Location = new System.Drawing.Point(8, 112);
            this.chkPuzzleCapitals.Name = "chkPuzzleCapitals";
            this.chkPuzzleCapitals.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPuzzleCapitals.Size = new System.Drawing.Size(239, 18);
            this.chkPuzzleCapitals.TabIndex = 4;
            this.chkPuzzleCapitals.Text = "Alles in &Großbuchstaben schreiben§00467§";
            this.chkPuzzleCapitals.UseVisualStyleBackColor = false;
            //
            //chkPuzzleReverse
            //
            this.chkPuzzleReverse.AutoSize = true;
            this.chkPuzzleReverse.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPuzzleReverse.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPuzzleReverse.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkPuzzleReverse.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPuzzleReverse.Location = new System.Drawing.Point(8, 60);
            this.chkPuzzleReverse.Name = "chkPuzzleReverse";
            this.chkPuzzleReverse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPuzzleReverse.Size = new System.Drawing.Size(229, 18);
            this.chkPuzzleReverse.TabIndex = 2;
            this.chkPuzzleReverse.Text = "&Wörter auch rückwärts eintragen§00468§";
            this.chkPuzzleReverse.UseVisualStyleBackColor = false;
            this.chkPuzzleReverse.CheckStateChanged += new System.EventHandler(this.chkPuzzleMISC_CheckStateChanged);
            //
            //pnlView
            //
            this.pnlView.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlView.Controls.Add(this.nudViewPairs);
            this.pnlView.Controls.Add(this.lblViewSettings);
            this.pnlView.Controls.Add(this.lblViewPairs);
            this.pnlView.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlView.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlView.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlView.Location = new System.Drawing.Point(8, 8);
            this.pnlView.Name = "pnlView";
            this.pnlView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlView.Size = new System.Drawing.Size(408, 64);
            this.pnlView.TabIndex = 110;
            this.pnlView.Visible = false;
            //
            //nudViewPairs
            //
            this.nudViewPairs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudViewPairs.InterceptArrowKeys = false;
            this.nudViewPairs.Location = new System.Drawing.Point(16, 40);
            this.nudViewPairs.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudViewPairs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudViewPairs.Name = "nudViewPairs";
            this.nudViewPairs.Size = new System.Drawing.Size(32, 16);
            this.nudViewPairs.TabIndex = 106;
            this.nudViewPairs.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudViewPairs.ValueChanged += new System.EventHandler(this.nudViewPairs_ValueChanged);
            this.nudViewPairs.Validating += new System.ComponentModel.CancelEventHandler(this.nudViewPairs_Validating);
            //
            //lblViewSettings
            //
            this.lblViewSettings.AutoSize = true;
            this.lblViewSettings.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblViewSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblViewSettings.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblViewSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblViewSettings.Location = new System.Drawing.Point(8, 8);
            this.lblViewSettings.Name = "lblViewSettings";
            this.lblViewSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblViewSettings.Size = new System.Drawing.Size(217, 16);
            this.lblViewSettings.TabIndex = 100;
            this.lblViewSettings.Text = "{{Trainingstyp}} Ansehen:§03910§";
            //
            //lblViewPairs
            //
            this.lblViewPairs.AutoSize = true;
            this.lblViewPairs.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblViewPairs.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblViewPairs.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblViewPairs.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblViewPairs.Location = new System.Drawing.Point(56, 40);
            this.lblViewPairs.Name = "lblViewPairs";
            this.lblViewPairs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblViewPairs.Size = new System.Drawing.Size(158, 14);
            this.lblViewPairs.TabIndex = 101;
            this.lblViewPairs.Text = "Eintr&äge pro Bildschirm§03911§";
            //
            //pnlMChoice
            //
            this.pnlMChoice.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlMChoice.Controls.Add(this.txtMCnAlt);
            this.pnlMChoice.Controls.Add(this.lblMChoiceSettings);
            this.pnlMChoice.Controls.Add(this.lblMChoiceNAlt);
            this.pnlMChoice.Controls.Add(this.lblAltWrong);
            this.pnlMChoice.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlMChoice.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlMChoice.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlMChoice.Location = new System.Drawing.Point(8, 8);
            this.pnlMChoice.Name = "pnlMChoice";
            this.pnlMChoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlMChoice.Size = new System.Drawing.Size(408, 104);
            this.pnlMChoice.TabIndex = 57;
            this.pnlMChoice.Visible = false;
            //
            //txtMCnAlt
            //
            this.txtMCnAlt.AcceptsReturn = true;
            this.txtMCnAlt.BackColor = System.Drawing.SystemColors.Window;
            this.txtMCnAlt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMCnAlt.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtMCnAlt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMCnAlt.Location = new System.Drawing.Point(11, 37);
            this.txtMCnAlt.MaxLength = 0;
            this.txtMCnAlt.Name = "txtMCnAlt";
            this.txtMCnAlt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMCnAlt.Size = new System.Drawing.Size(22, 20);
            this.txtMCnAlt.TabIndex = 59;
            this.txtMCnAlt.Text = "4";
            //
            //lblMChoiceSettings
            //
            this.lblMChoiceSettings.AutoSize = true;
            this.lblMChoiceSettings.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMChoiceSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMChoiceSettings.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblMChoiceSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMChoiceSettings.Location = new System.Drawing.Point(8, 8);
            this.lblMChoiceSettings.Name = "lblMChoiceSettings";
            this.lblMChoiceSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMChoiceSettings.Size = new System.Drawing.Size(294, 16);
            this.lblMChoiceSettings.TabIndex = 108;
            this.lblMChoiceSettings.Text = "Multiple-Choice: Falsche Alternativen§03912§";
            //
            //lblMChoiceNAlt
            //
            this.lblMChoiceNAlt.AutoSize = true;
            this.lblMChoiceNAlt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblMChoiceNAlt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMChoiceNAlt.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblMChoiceNAlt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMChoiceNAlt.Location = new System.Drawing.Point(39, 40);
            this.lblMChoiceNAlt.Name = "lblMChoiceNAlt";
            this.lblMChoiceNAlt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMChoiceNAlt.Size = new System.Drawing.Size(194, 14);
            this.lblMChoiceNAlt.TabIndex = 58;
            this.lblMChoiceNAlt.Text = "&Falsche Alternativen anzeigen§03913§";
            //
            //lblAltWrong
            //
            this.lblAltWrong.AutoSize = true;
            this.lblAltWrong.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAltWrong.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAltWrong.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblAltWrong.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAltWrong.Location = new System.Drawing.Point(8, 72);
            this.lblAltWrong.Name = "lblAltWrong";
            this.lblAltWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAltWrong.Size = new System.Drawing.Size(242, 14);
            this.lblAltWrong.TabIndex = 60;
            this.lblAltWrong.Text = "Herkunft der falschen Alternativen:§03914§";
            //
            //pnlWritten
            //
            this.pnlWritten.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlWritten.Controls.Add(this.hscGapPerc_0);
            this.pnlWritten.Controls.Add(this.hscGapPerc_1);
            this.pnlWritten.Controls.Add(this.hscGapPerc_2);
            this.pnlWritten.Controls.Add(this.lblFillInWrong);
            this.pnlWritten.Controls.Add(this.txtGapAddWrong);
            this.pnlWritten.Controls.Add(this.txtGapFixAltNum);
            this.pnlWritten.Controls.Add(this.chkGapMisGenUse);
            this.pnlWritten.Controls.Add(this.chkGapFixAltNumUse);
            this.pnlWritten.Controls.Add(this.chkGapAddWrongUse);
            this.pnlWritten.Controls.Add(this.chkGapMisGenIfNec);
            this.pnlWritten.Controls.Add(this.lblGapPerc_2);
            this.pnlWritten.Controls.Add(this.lblGapPerc_1);
            this.pnlWritten.Controls.Add(this.lblGapPerc_0);
            this.pnlWritten.Controls.Add(this.lblGapPercCapt_2);
            this.pnlWritten.Controls.Add(this.lblGapPercCapt_1);
            this.pnlWritten.Controls.Add(this.lblGapPercCapt_0);
            this.pnlWritten.Controls.Add(this.lblGapSettings);
            this.pnlWritten.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlWritten.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlWritten.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlWritten.Location = new System.Drawing.Point(8, 8);
            this.pnlWritten.Name = "pnlWritten";
            this.pnlWritten.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlWritten.Size = new System.Drawing.Size(408, 236);
            this.pnlWritten.TabIndex = 111;
            this.pnlWritten.Visible = false;
            //
            //hscGapPerc_0
            //
            this.hscGapPerc_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.hscGapPerc_0.LargeChange = 2;
            this.hscGapPerc_0.Location = new System.Drawing.Point(152, 40);
            this.hscGapPerc_0.Maximum = 11;
            this.hscGapPerc_0.Name = "hscGapPerc_0";
            this.hscGapPerc_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hscGapPerc_0.Size = new System.Drawing.Size(144, 13);
            this.hscGapPerc_0.TabIndex = 63;
            this.hscGapPerc_0.TabStop = true;
            this.hscGapPerc_0.Value = 6;
            this.hscGapPerc_0.ValueChanged += new System.EventHandler(this.hscGapPerc_ValueChanged);
            //
            //hscGapPerc_1
            //
            this.hscGapPerc_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.hscGapPerc_1.LargeChange = 2;
            this.hscGapPerc_1.Location = new System.Drawing.Point(152, 64);
            this.hscGapPerc_1.Maximum = 11;
            this.hscGapPerc_1.Name = "hscGapPerc_1";
            this.hscGapPerc_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hscGapPerc_1.Size = new System.Drawing.Size(144, 13);
            this.hscGapPerc_1.TabIndex = 66;
            this.hscGapPerc_1.TabStop = true;
            this.hscGapPerc_1.Value = 3;
            this.hscGapPerc_1.ValueChanged += new System.EventHandler(this.hscGapPerc_ValueChanged);
            //
            //hscGapPerc_2
            //
            this.hscGapPerc_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.hscGapPerc_2.LargeChange = 2;
            this.hscGapPerc_2.Location = new System.Drawing.Point(152, 88);
            this.hscGapPerc_2.Maximum = 11;
            this.hscGapPerc_2.Name = "hscGapPerc_2";
            this.hscGapPerc_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hscGapPerc_2.Size = new System.Drawing.Size(144, 13);
            this.hscGapPerc_2.TabIndex = 69;
            this.hscGapPerc_2.TabStop = true;
            this.hscGapPerc_2.Value = 5;
            this.hscGapPerc_2.ValueChanged += new System.EventHandler(this.hscGapPerc_ValueChanged);
            //
            //lblFillInWrong
            //
            this.lblFillInWrong.AutoSize = true;
            this.lblFillInWrong.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFillInWrong.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFillInWrong.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblFillInWrong.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFillInWrong.Location = new System.Drawing.Point(312, 144);
            this.lblFillInWrong.Name = "lblFillInWrong";
            this.lblFillInWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFillInWrong.Size = new System.Drawing.Size(17, 14);
            this.lblFillInWrong.TabIndex = 118;
            this.lblFillInWrong.Text = "%";
            //
            //txtGapAddWrong
            //
            this.txtGapAddWrong.AcceptsReturn = true;
            this.txtGapAddWrong.BackColor = System.Drawing.SystemColors.Window;
            this.txtGapAddWrong.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGapAddWrong.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGapAddWrong.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtGapAddWrong.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGapAddWrong.Location = new System.Drawing.Point(272, 144);
            this.txtGapAddWrong.MaxLength = 0;
            this.txtGapAddWrong.Name = "txtGapAddWrong";
            this.txtGapAddWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGapAddWrong.Size = new System.Drawing.Size(25, 13);
            this.txtGapAddWrong.TabIndex = 112;
            this.txtGapAddWrong.Text = "50";
            //
            //txtGapFixAltNum
            //
            this.txtGapFixAltNum.AcceptsReturn = true;
            this.txtGapFixAltNum.BackColor = System.Drawing.SystemColors.Window;
            this.txtGapFixAltNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGapFixAltNum.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGapFixAltNum.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtGapFixAltNum.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGapFixAltNum.Location = new System.Drawing.Point(272, 120);
            this.txtGapFixAltNum.MaxLength = 0;
            this.txtGapFixAltNum.Name = "txtGapFixAltNum";
            this.txtGapFixAltNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGapFixAltNum.Size = new System.Drawing.Size(25, 13);
            this.txtGapFixAltNum.TabIndex = 114;
            this.txtGapFixAltNum.Text = "5";
            //
            //chkGapMisGenUse
            //
            this.chkGapMisGenUse.AutoSize = true;
            this.chkGapMisGenUse.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkGapMisGenUse.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkGapMisGenUse.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkGapMisGenUse.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkGapMisGenUse.Location = new System.Drawing.Point(8, 184);
            this.chkGapMisGenUse.Name = "chkGapMisGenUse";
            this.chkGapMisGenUse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkGapMisGenUse.Size = new System.Drawing.Size(339, 18);
            this.chkGapMisGenUse.TabIndex = 117;
            this.chkGapMisGenUse.Text = "Alternativen mit &Rechtschreibfehler-Generator erzeugen§03924§";
            this.chkGapMisGenUse.UseVisualStyleBackColor = false;
            this.chkGapMisGenUse.CheckStateChanged += new System.EventHandler(this.chkGapMisGenUse_CheckStateChanged);
            //
            //chkGapFixAltNumUse
            //
            this.chkGapFixAltNumUse.AutoSize = true;
            this.chkGapFixAltNumUse.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkGapFixAltNumUse.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkGapFixAltNumUse.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkGapFixAltNumUse.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkGapFixAltNumUse.Location = new System.Drawing.Point(8, 120);
            this.chkGapFixAltNumUse.Name = "chkGapFixAltNumUse";
            this.chkGapFixAltNumUse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkGapFixAltNumUse.Size = new System.Drawing.Size(280, 18);
            this.chkGapFixAltNumUse.TabIndex = 115;
            this.chkGapFixAltNumUse.Text = "&Feste Zahl von Multiple-Choice-Alternativen:§03925§";
            this.chkGapFixAltNumUse.UseVisualStyleBackColor = false;
            this.chkGapFixAltNumUse.CheckStateChanged += new System.EventHandler(this.chkGapMISC_CheckStateChanged);
            //
            //chkGapAddWrongUse
            //
            this.chkGapAddWrongUse.AutoSize = true;
            this.chkGapAddWrongUse.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkGapAddWrongUse.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkGapAddWrongUse.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkGapAddWrongUse.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkGapAddWrongUse.Location = new System.Drawing.Point(8, 144);
            this.chkGapAddWrongUse.Name = "chkGapAddWrongUse";
            this.chkGapAddWrongUse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkGapAddWrongUse.Size = new System.Drawing.Size(245, 18);
            this.chkGapAddWrongUse.TabIndex = 113;
            this.chkGapAddWrongUse.Text = "Abstreichliste mit Falschen auff&üllen:§03926§";
            this.chkGapAddWrongUse.UseVisualStyleBackColor = false;
            this.chkGapAddWrongUse.CheckStateChanged += new System.EventHandler(this.chkGapMISC_CheckStateChanged);
            //
            //chkGapMisGenIfNec
            //
            this.chkGapMisGenIfNec.AutoSize = true;
            this.chkGapMisGenIfNec.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkGapMisGenIfNec.Checked = true;
            this.chkGapMisGenIfNec.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGapMisGenIfNec.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkGapMisGenIfNec.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkGapMisGenIfNec.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkGapMisGenIfNec.Location = new System.Drawing.Point(8, 208);
            this.chkGapMisGenIfNec.Name = "chkGapMisGenIfNec";
            this.chkGapMisGenIfNec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkGapMisGenIfNec.Size = new System.Drawing.Size(350, 18);
            this.chkGapMisGenIfNec.TabIndex = 116;
            this.chkGapMisGenIfNec.Text = "... aber nur, wenn es keine vorgegebenen Alternativen gibt§06517§";
            this.chkGapMisGenIfNec.UseVisualStyleBackColor = false;
            this.chkGapMisGenIfNec.CheckStateChanged += new System.EventHandler(this.chkGapMISC_CheckStateChanged);
            //
            //lblGapPerc_2
            //
            this.lblGapPerc_2.AutoSize = true;
            this.lblGapPerc_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGapPerc_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGapPerc_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblGapPerc_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGapPerc_2.Location = new System.Drawing.Point(312, 88);
            this.lblGapPerc_2.Name = "lblGapPerc_2";
            this.lblGapPerc_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGapPerc_2.Size = new System.Drawing.Size(29, 14);
            this.lblGapPerc_2.TabIndex = 70;
            this.lblGapPerc_2.Text = "35%";
            //
            //lblGapPerc_1
            //
            this.lblGapPerc_1.AutoSize = true;
            this.lblGapPerc_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGapPerc_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGapPerc_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblGapPerc_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGapPerc_1.Location = new System.Drawing.Point(312, 64);
            this.lblGapPerc_1.Name = "lblGapPerc_1";
            this.lblGapPerc_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGapPerc_1.Size = new System.Drawing.Size(29, 14);
            this.lblGapPerc_1.TabIndex = 67;
            this.lblGapPerc_1.Text = "25%";
            //
            //lblGapPerc_0
            //
            this.lblGapPerc_0.AutoSize = true;
            this.lblGapPerc_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGapPerc_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGapPerc_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblGapPerc_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGapPerc_0.Location = new System.Drawing.Point(312, 40);
            this.lblGapPerc_0.Name = "lblGapPerc_0";
            this.lblGapPerc_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGapPerc_0.Size = new System.Drawing.Size(29, 14);
            this.lblGapPerc_0.TabIndex = 64;
            this.lblGapPerc_0.Text = "40%";
            //
            //lblGapPercCapt_2
            //
            this.lblGapPercCapt_2.AutoSize = true;
            this.lblGapPercCapt_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGapPercCapt_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGapPercCapt_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblGapPercCapt_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGapPercCapt_2.Location = new System.Drawing.Point(8, 88);
            this.lblGapPercCapt_2.Name = "lblGapPercCapt_2";
            this.lblGapPercCapt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGapPercCapt_2.Size = new System.Drawing.Size(172, 14);
            this.lblGapPercCapt_2.TabIndex = 68;
            this.lblGapPercCapt_2.Text = "L&ücken für Abstreichliste:§03928§";
            //
            //lblGapPercCapt_1
            //
            this.lblGapPercCapt_1.AutoSize = true;
            this.lblGapPercCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGapPercCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGapPercCapt_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblGapPercCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGapPercCapt_1.Location = new System.Drawing.Point(8, 64);
            this.lblGapPercCapt_1.Name = "lblGapPercCapt_1";
            this.lblGapPercCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGapPercCapt_1.Size = new System.Drawing.Size(163, 14);
            this.lblGapPercCapt_1.TabIndex = 65;
            this.lblGapPercCapt_1.Text = "&Multiple-Choice-Lücken:§03929§";
            //
            //lblGapPercCapt_0
            //
            this.lblGapPercCapt_0.AutoSize = true;
            this.lblGapPercCapt_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGapPercCapt_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGapPercCapt_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblGapPercCapt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGapPercCapt_0.Location = new System.Drawing.Point(8, 40);
            this.lblGapPercCapt_0.Name = "lblGapPercCapt_0";
            this.lblGapPercCapt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGapPercCapt_0.Size = new System.Drawing.Size(114, 14);
            this.lblGapPercCapt_0.TabIndex = 62;
            this.lblGapPercCapt_0.Text = "Eintipplücken:§03930§";
            //
            //lblGapSettings
            //
            this.lblGapSettings.AutoSize = true;
            this.lblGapSettings.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblGapSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGapSettings.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblGapSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblGapSettings.Location = new System.Drawing.Point(8, 8);
            this.lblGapSettings.Name = "lblGapSettings";
            this.lblGapSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGapSettings.Size = new System.Drawing.Size(215, 16);
            this.lblGapSettings.TabIndex = 61;
            this.lblGapSettings.Text = "Art der Lücken / Formen:§03931§";
            //
            //pnlSuper
            //
            this.pnlSuper.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlSuper.Controls.Add(this.lblSuperTimeUnit_5);
            this.pnlSuper.Controls.Add(this.txtSuperTime5);
            this.pnlSuper.Controls.Add(this.lblSuperTimeCapt_5);
            this.pnlSuper.Controls.Add(this.lblSuperTimeUnit_3);
            this.pnlSuper.Controls.Add(this.lblSuperTimeUnit_2);
            this.pnlSuper.Controls.Add(this.lblSuperTimeUnit_4);
            this.pnlSuper.Controls.Add(this.lblSuperTimeUnit_0);
            this.pnlSuper.Controls.Add(this.lblSuperTimeUnit_1);
            this.pnlSuper.Controls.Add(this.txtSuperTime4);
            this.pnlSuper.Controls.Add(this.txtSuperTime0);
            this.pnlSuper.Controls.Add(this.txtSuperTime1);
            this.pnlSuper.Controls.Add(this.txtSuperTime3);
            this.pnlSuper.Controls.Add(this.txtSuperTime2);
            this.pnlSuper.Controls.Add(this.chkSuperKeepQu);
            this.pnlSuper.Controls.Add(this.lblSuperTimeCapt_4);
            this.pnlSuper.Controls.Add(this.lblSuperSettings);
            this.pnlSuper.Controls.Add(this.lblSuperTimeCapt_0);
            this.pnlSuper.Controls.Add(this.lblSuperTimeCapt_1);
            this.pnlSuper.Controls.Add(this.lblSuperTimeCapt_3);
            this.pnlSuper.Controls.Add(this.lblSuperTimeCapt_2);
            this.pnlSuper.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlSuper.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.pnlSuper.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlSuper.Location = new System.Drawing.Point(8, 8);
            this.pnlSuper.Name = "pnlSuper";
            this.pnlSuper.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlSuper.Size = new System.Drawing.Size(408, 218);
            this.pnlSuper.TabIndex = 120;
            this.pnlSuper.Visible = false;
            //
            //lblSuperTimeUnit_5
            //
            this.lblSuperTimeUnit_5.AutoSize = true;
            this.lblSuperTimeUnit_5.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeUnit_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeUnit_5.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeUnit_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeUnit_5.Location = new System.Drawing.Point(168, 112);
            this.lblSuperTimeUnit_5.Name = "lblSuperTimeUnit_5";
            this.lblSuperTimeUnit_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeUnit_5.Size = new System.Drawing.Size(13, 14);
            this.lblSuperTimeUnit_5.TabIndex = 12;
            this.lblSuperTimeUnit_5.Text = "#";
            //
            //txtSuperTime5
            //
            this.txtSuperTime5.AcceptsReturn = true;
            this.txtSuperTime5.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuperTime5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuperTime5.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtSuperTime5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuperTime5.Location = new System.Drawing.Point(128, 109);
            this.txtSuperTime5.MaxLength = 5;
            this.txtSuperTime5.Name = "txtSuperTime5";
            this.txtSuperTime5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuperTime5.Size = new System.Drawing.Size(33, 20);
            this.txtSuperTime5.TabIndex = 11;
            this.txtSuperTime5.Text = "5";
            this.txtSuperTime5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //lblSuperTimeCapt_5
            //
            this.lblSuperTimeCapt_5.AutoSize = true;
            this.lblSuperTimeCapt_5.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeCapt_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeCapt_5.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeCapt_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeCapt_5.Location = new System.Drawing.Point(8, 112);
            this.lblSuperTimeCapt_5.Name = "lblSuperTimeCapt_5";
            this.lblSuperTimeCapt_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeCapt_5.Size = new System.Drawing.Size(152, 14);
            this.lblSuperTimeCapt_5.TabIndex = 10;
            this.lblSuperTimeCapt_5.Text = "Zusätzliche Lesezeit:§09498§";
            //
            //lblSuperTimeUnit_3
            //
            this.lblSuperTimeUnit_3.AutoSize = true;
            this.lblSuperTimeUnit_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeUnit_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeUnit_3.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeUnit_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeUnit_3.Location = new System.Drawing.Point(168, 160);
            this.lblSuperTimeUnit_3.Name = "lblSuperTimeUnit_3";
            this.lblSuperTimeUnit_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeUnit_3.Size = new System.Drawing.Size(97, 14);
            this.lblSuperTimeUnit_3.TabIndex = 18;
            this.lblSuperTimeUnit_3.Text = "Sekunden§03932§";
            //
            //lblSuperTimeUnit_2
            //
            this.lblSuperTimeUnit_2.AutoSize = true;
            this.lblSuperTimeUnit_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeUnit_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeUnit_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeUnit_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeUnit_2.Location = new System.Drawing.Point(168, 136);
            this.lblSuperTimeUnit_2.Name = "lblSuperTimeUnit_2";
            this.lblSuperTimeUnit_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeUnit_2.Size = new System.Drawing.Size(97, 14);
            this.lblSuperTimeUnit_2.TabIndex = 15;
            this.lblSuperTimeUnit_2.Text = "Sekunden§03933§";
            //
            //lblSuperTimeUnit_4
            //
            this.lblSuperTimeUnit_4.AutoSize = true;
            this.lblSuperTimeUnit_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeUnit_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeUnit_4.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeUnit_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeUnit_4.Location = new System.Drawing.Point(168, 88);
            this.lblSuperTimeUnit_4.Name = "lblSuperTimeUnit_4";
            this.lblSuperTimeUnit_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeUnit_4.Size = new System.Drawing.Size(13, 14);
            this.lblSuperTimeUnit_4.TabIndex = 9;
            this.lblSuperTimeUnit_4.Text = "#";
            //
            //lblSuperTimeUnit_0
            //
            this.lblSuperTimeUnit_0.AutoSize = true;
            this.lblSuperTimeUnit_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeUnit_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeUnit_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeUnit_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeUnit_0.Location = new System.Drawing.Point(168, 40);
            this.lblSuperTimeUnit_0.Name = "lblSuperTimeUnit_0";
            this.lblSuperTimeUnit_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeUnit_0.Size = new System.Drawing.Size(97, 14);
            this.lblSuperTimeUnit_0.TabIndex = 3;
            this.lblSuperTimeUnit_0.Text = "Sekunden§03935§";
            //
            //lblSuperTimeUnit_1
            //
            this.lblSuperTimeUnit_1.AutoSize = true;
            this.lblSuperTimeUnit_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeUnit_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeUnit_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeUnit_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeUnit_1.Location = new System.Drawing.Point(168, 64);
            this.lblSuperTimeUnit_1.Name = "lblSuperTimeUnit_1";
            this.lblSuperTimeUnit_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeUnit_1.Size = new System.Drawing.Size(97, 14);
            this.lblSuperTimeUnit_1.TabIndex = 6;
            this.lblSuperTimeUnit_1.Text = "Sekunden§03936§";
            //
            //txtSuperTime4
            //
            this.txtSuperTime4.AcceptsReturn = true;
            this.txtSuperTime4.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuperTime4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuperTime4.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtSuperTime4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuperTime4.Location = new System.Drawing.Point(127, 85);
            this.txtSuperTime4.MaxLength = 5;
            this.txtSuperTime4.Name = "txtSuperTime4";
            this.txtSuperTime4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuperTime4.Size = new System.Drawing.Size(33, 20);
            this.txtSuperTime4.TabIndex = 8;
            this.txtSuperTime4.Text = "5";
            this.txtSuperTime4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //txtSuperTime0
            //
            this.txtSuperTime0.AcceptsReturn = true;
            this.txtSuperTime0.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuperTime0.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuperTime0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtSuperTime0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuperTime0.Location = new System.Drawing.Point(128, 37);
            this.txtSuperTime0.MaxLength = 5;
            this.txtSuperTime0.Name = "txtSuperTime0";
            this.txtSuperTime0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuperTime0.Size = new System.Drawing.Size(33, 20);
            this.txtSuperTime0.TabIndex = 2;
            this.txtSuperTime0.Text = "3";
            this.txtSuperTime0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //txtSuperTime1
            //
            this.txtSuperTime1.AcceptsReturn = true;
            this.txtSuperTime1.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuperTime1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuperTime1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtSuperTime1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuperTime1.Location = new System.Drawing.Point(128, 61);
            this.txtSuperTime1.MaxLength = 5;
            this.txtSuperTime1.Name = "txtSuperTime1";
            this.txtSuperTime1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuperTime1.Size = new System.Drawing.Size(33, 20);
            this.txtSuperTime1.TabIndex = 5;
            this.txtSuperTime1.Text = "3";
            this.txtSuperTime1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //txtSuperTime3
            //
            this.txtSuperTime3.AcceptsReturn = true;
            this.txtSuperTime3.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuperTime3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuperTime3.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtSuperTime3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuperTime3.Location = new System.Drawing.Point(128, 157);
            this.txtSuperTime3.MaxLength = 5;
            this.txtSuperTime3.Name = "txtSuperTime3";
            this.txtSuperTime3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuperTime3.Size = new System.Drawing.Size(33, 20);
            this.txtSuperTime3.TabIndex = 17;
            this.txtSuperTime3.Text = "0.5";
            this.txtSuperTime3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //txtSuperTime2
            //
            this.txtSuperTime2.AcceptsReturn = true;
            this.txtSuperTime2.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuperTime2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuperTime2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.txtSuperTime2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuperTime2.Location = new System.Drawing.Point(128, 133);
            this.txtSuperTime2.MaxLength = 5;
            this.txtSuperTime2.Name = "txtSuperTime2";
            this.txtSuperTime2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuperTime2.Size = new System.Drawing.Size(33, 20);
            this.txtSuperTime2.TabIndex = 14;
            this.txtSuperTime2.Text = "2";
            this.txtSuperTime2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //chkSuperKeepQu
            //
            this.chkSuperKeepQu.AutoSize = true;
            this.chkSuperKeepQu.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkSuperKeepQu.Checked = true;
            this.chkSuperKeepQu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuperKeepQu.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSuperKeepQu.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.chkSuperKeepQu.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkSuperKeepQu.Location = new System.Drawing.Point(8, 192);
            this.chkSuperKeepQu.Name = "chkSuperKeepQu";
            this.chkSuperKeepQu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSuperKeepQu.Size = new System.Drawing.Size(297, 18);
            this.chkSuperKeepQu.TabIndex = 19;
            this.chkSuperKeepQu.Text = "Frage bleibt bei&m Anzeigen der Lösung sichtbar§03937§";
            this.chkSuperKeepQu.UseVisualStyleBackColor = false;
            //
            //lblSuperTimeCapt_4
            //
            this.lblSuperTimeCapt_4.AutoSize = true;
            this.lblSuperTimeCapt_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeCapt_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeCapt_4.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeCapt_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeCapt_4.Location = new System.Drawing.Point(8, 88);
            this.lblSuperTimeCapt_4.Name = "lblSuperTimeCapt_4";
            this.lblSuperTimeCapt_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeCapt_4.Size = new System.Drawing.Size(152, 14);
            this.lblSuperTimeCapt_4.TabIndex = 7;
            this.lblSuperTimeCapt_4.Text = "Zusätzliche Lesezeit:§03938§";
            //
            //lblSuperSettings
            //
            this.lblSuperSettings.AutoSize = true;
            this.lblSuperSettings.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperSettings.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperSettings.Location = new System.Drawing.Point(8, 8);
            this.lblSuperSettings.Name = "lblSuperSettings";
            this.lblSuperSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperSettings.Size = new System.Drawing.Size(340, 16);
            this.lblSuperSettings.TabIndex = 0;
            this.lblSuperSettings.Text = "{{Trainingstyp}} Superlearning: Zeitintervalle§03939§";
            //
            //lblSuperTimeCapt_0
            //
            this.lblSuperTimeCapt_0.AutoSize = true;
            this.lblSuperTimeCapt_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeCapt_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeCapt_0.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeCapt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeCapt_0.Location = new System.Drawing.Point(8, 40);
            this.lblSuperTimeCapt_0.Name = "lblSuperTimeCapt_0";
            this.lblSuperTimeCapt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeCapt_0.Size = new System.Drawing.Size(135, 14);
            this.lblSuperTimeCapt_0.TabIndex = 1;
            this.lblSuperTimeCapt_0.Text = "&Frage einblenden:§03940§";
            //
            //lblSuperTimeCapt_1
            //
            this.lblSuperTimeCapt_1.AutoSize = true;
            this.lblSuperTimeCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeCapt_1.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeCapt_1.Location = new System.Drawing.Point(8, 64);
            this.lblSuperTimeCapt_1.Name = "lblSuperTimeCapt_1";
            this.lblSuperTimeCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeCapt_1.Size = new System.Drawing.Size(143, 14);
            this.lblSuperTimeCapt_1.TabIndex = 4;
            this.lblSuperTimeCapt_1.Text = "L&ösung einblenden:§03941§";
            //
            //lblSuperTimeCapt_3
            //
            this.lblSuperTimeCapt_3.AutoSize = true;
            this.lblSuperTimeCapt_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeCapt_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeCapt_3.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeCapt_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeCapt_3.Location = new System.Drawing.Point(8, 160);
            this.lblSuperTimeCapt_3.Name = "lblSuperTimeCapt_3";
            this.lblSuperTimeCapt_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeCapt_3.Size = new System.Drawing.Size(120, 14);
            this.lblSuperTimeCapt_3.TabIndex = 16;
            this.lblSuperTimeCapt_3.Text = "Einblendda&uer:§03942§";
            //
            //lblSuperTimeCapt_2
            //
            this.lblSuperTimeCapt_2.AutoSize = true;
            this.lblSuperTimeCapt_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSuperTimeCapt_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuperTimeCapt_2.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte((object)0));
            this.lblSuperTimeCapt_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSuperTimeCapt_2.Location = new System.Drawing.Point(8, 136);
            this.lblSuperTimeCapt_2.Name = "lblSuperTimeCapt_2";
            this.lblSuperTimeCapt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuperTimeCapt_2.Size = new System.Drawing.Size(161, 14);
            this.lblSuperTimeCapt_2.TabIndex = 13;
            this.lblSuperTimeCapt_2.Text = "&Pause zwischendurch:§03943§";
            //
            //lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.0f, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(27, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(204, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Trainingstyp§03944§";
            this.lblTitle.UseMnemonic = false;
            //
            //wUnit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(495, 462);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSaveToVoc);
            this.Controls.Add(this.cmdCheat);
            this.Controls.Add(this.cmdStartUnit);
            this.Controls.Add(this.cmdPrefs);
            this.Controls.Add(this.tabUnit);
            this.Controls.Add(this.lblTitle);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(-2, -8);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wUnit";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.tabUnit.ResumeLayout(false);
            this.tpgContent.ResumeLayout(false);
            this.tpgContent.PerformLayout();
            this.pnlPuzzleForm.ResumeLayout(false);
            this.pnlPuzzleForm.PerformLayout();
            this.pnlPuzzleFieldSize.ResumeLayout(false);
            this.pnlPuzzleFieldSize.PerformLayout();
            this.pnlHapi.ResumeLayout(false);
            this.pnlHapi.PerformLayout();
            this.pnlCont.ResumeLayout(false);
            this.pnlCont.PerformLayout();
            this.pnlLearnMode.ResumeLayout(false);
            this.pnlLearnMode.PerformLayout();
            this.pnlDirec.ResumeLayout(false);
            this.pnlDirec.PerformLayout();
            this.tpgView.ResumeLayout(false);
            this.tpgView.PerformLayout();
            this.pnlAskPhr.ResumeLayout(false);
            this.pnlAskPhr.PerformLayout();
            this.pnlShowAddWrd.ResumeLayout(false);
            this.pnlShowAddWrd.PerformLayout();
            this.pnlShowAddPhr.ResumeLayout(false);
            this.pnlShowAddPhr.PerformLayout();
            this.pnlAskWrd.ResumeLayout(false);
            this.pnlAskWrd.PerformLayout();
            this.tpgSys.ResumeLayout(false);
            this.tpgSys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.tpgLimit.ResumeLayout(false);
            this.tpgLimit.PerformLayout();
            this.pnlTimeTraz.ResumeLayout(false);
            this.pnlTimeTraz.PerformLayout();
            this.pnlTimeExam.ResumeLayout(false);
            this.pnlTimeExam.PerformLayout();
            this.pnlTimeLearn.ResumeLayout(false);
            this.pnlTimeLearn.PerformLayout();
            this.tpgSettings.ResumeLayout(false);
            this.pnlWrong.ResumeLayout(false);
            this.pnlWrong.PerformLayout();
            this.pnlConnect.ResumeLayout(false);
            this.pnlConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConPairs)).EndInit();
            this.pnlPuzzle.ResumeLayout(false);
            this.pnlPuzzle.PerformLayout();
            this.pnlView.ResumeLayout(false);
            this.pnlView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudViewPairs)).EndInit();
            this.pnlMChoice.ResumeLayout(false);
            this.pnlMChoice.PerformLayout();
            this.pnlWritten.ResumeLayout(false);
            this.pnlWritten.PerformLayout();
            this.pnlSuper.ResumeLayout(false);
            this.pnlSuper.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
