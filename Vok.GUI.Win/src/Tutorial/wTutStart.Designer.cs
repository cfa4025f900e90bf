namespace Vok.GUI.Win.Tutorial {
    partial class wTutStart {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bestimmt, ob entsorgt werden soll
        /// </summary>
        /// <param name="disposing">True, wenn beide Arten von Ressourcen entsorgt werden sollen;
        /// andernfalls false</param>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die einzelnen Elemente im Formular
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdStandard = new System.Windows.Forms.Button();
            this.lblAcceptCapt = new System.Windows.Forms.Label();
            this.cmdAddToSelection = new System.Windows.Forms.Button();
            this.cmdNewSelection = new System.Windows.Forms.Button();
            this.cmdChangeModel = new System.Windows.Forms.Button();
            this.chkThrowBack = new System.Windows.Forms.CheckBox();
            this.optTodayPlanAdapt = new System.Windows.Forms.RadioButton();
            this.optTodayPlanKeep = new System.Windows.Forms.RadioButton();
            this.tabTutor = new System.Windows.Forms.TabControl();
            this.tpgSelAndSort = new System.Windows.Forms.TabPage();
            this.lblSelectionWarning = new System.Windows.Forms.Label();
            this.lblSelected = new System.Windows.Forms.Label();
            this.optSelectionNew = new System.Windows.Forms.RadioButton();
            this.lblFilterCapt = new System.Windows.Forms.Label();
            this.optSelectionOld = new System.Windows.Forms.RadioButton();
            this.pnlSort = new System.Windows.Forms.Panel();
            this.cmdSort = new System.Windows.Forms.Button();
            this.lblSortCapt = new System.Windows.Forms.Label();
            this.lblSortTitle = new System.Windows.Forms.Label();
            this.optSelectionAll = new System.Windows.Forms.RadioButton();
            this.tpgUnitSize = new System.Windows.Forms.TabPage();
            this.lblUnitSize = new System.Windows.Forms.Label();
            this.cboTutUnitSizeSuggestMode = new System.Windows.Forms.ComboBox();
            this.lblTutUnitSizeSuggestMode = new System.Windows.Forms.Label();
            this.chkIncludeNewVocs = new System.Windows.Forms.CheckBox();
            this.chkFillWithLearnedVocs = new System.Windows.Forms.CheckBox();
            this.pnlCurve = new System.Windows.Forms.Panel();
            this.lblCurveInfo = new System.Windows.Forms.Label();
            this.lblCurvePos = new System.Windows.Forms.Label();
            this.lblCurveAvg = new System.Windows.Forms.Label();
            this.lblCurveNeg = new System.Windows.Forms.Label();
            this.lblCurveEnd = new System.Windows.Forms.Label();
            this.lblCurveMid = new System.Windows.Forms.Label();
            this.lblCurveBegin = new System.Windows.Forms.Label();
            this.lblCurve = new System.Windows.Forms.Label();
            this.picCurve = new System.Windows.Forms.PictureBox();
            this.lblVocsPerDayInfo = new System.Windows.Forms.Label();
            this.pnlVocsPerDay = new System.Windows.Forms.Panel();
            this.cboVocsPerDay = new System.Windows.Forms.ComboBox();
            this.lblVocsPerDayCapt = new System.Windows.Forms.Label();
            this.txtVocsPerDay = new System.Windows.Forms.TextBox();
            this.lblVocsPerDayUnit = new System.Windows.Forms.Label();
            this.pnlNewVocsPerDay = new System.Windows.Forms.Panel();
            this.lblNewVocsPerDayTo = new System.Windows.Forms.Label();
            this.txtNewVocsPerDayMin = new System.Windows.Forms.TextBox();
            this.lblNewVocsPerDayCapt = new System.Windows.Forms.Label();
            this.txtNewVocsPerDayMax = new System.Windows.Forms.TextBox();
            this.tpgTutSys = new System.Windows.Forms.TabPage();
            this.chkSetLearnSys = new System.Windows.Forms.CheckBox();
            this.lblEvaluation = new System.Windows.Forms.Label();
            this.cboTutSys = new System.Windows.Forms.ComboBox();
            this.lblTutSys = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.cboStrict = new System.Windows.Forms.ComboBox();
            this.lblSysCapt = new System.Windows.Forms.Label();
            this.lblStrictCapt = new System.Windows.Forms.Label();
            this.txtAccept = new System.Windows.Forms.TextBox();
            this.txtRefuseMin = new System.Windows.Forms.TextBox();
            this.txtRefuseMax = new System.Windows.Forms.TextBox();
            this.lblRefuseCapt = new System.Windows.Forms.Label();
            this.lblStrict = new System.Windows.Forms.Label();
            this.lblRefuseCapt2 = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.tpgTutPic = new System.Windows.Forms.TabPage();
            this.cmdRandomTrait = new System.Windows.Forms.Button();
            this.cmdTutOwnPic = new System.Windows.Forms.Button();
            this.lstTutPic = new System.Windows.Forms.ListBox();
            this.cboTutPic = new System.Windows.Forms.ComboBox();
            this.lstTrait = new System.Windows.Forms.CheckedListBox();
            this.picTutPic = new System.Windows.Forms.PictureBox();
            this.lblTutPic = new System.Windows.Forms.Label();
            this.lblSelectCharacter = new System.Windows.Forms.Label();
            this.lblTutorCapt = new System.Windows.Forms.Label();
            this.pnlCalendar = new System.Windows.Forms.Panel();
            this.cmdIntensity_5 = new System.Windows.Forms.Button();
            this.cmdIntensity_4 = new System.Windows.Forms.Button();
            this.cmdIntensity_3 = new System.Windows.Forms.Button();
            this.cmdIntensity_2 = new System.Windows.Forms.Button();
            this.cmdIntensity_1 = new System.Windows.Forms.Button();
            this.cmdIntensity_0 = new System.Windows.Forms.Button();
            this.dgvCalendar = new System.Windows.Forms.DataGridView();
            this.lblCalendar = new System.Windows.Forms.Label();
            this.lblTodayPlanAdaptInfo = new System.Windows.Forms.Label();
            this.txtEndDate = new System.Windows.Forms.TextBox();
            this.lblDateInfo = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblRemainingLearnDaysCapt = new System.Windows.Forms.Label();
            this.lblRemainingLearnDays = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.pnlRepetition = new System.Windows.Forms.Panel();
            this.lblMoveUp = new System.Windows.Forms.Label();
            this.txtMoveUp = new System.Windows.Forms.TextBox();
            this.cmdMoveUp = new System.Windows.Forms.Button();
            this.lblMoveDown = new System.Windows.Forms.Label();
            this.txtMoveDown = new System.Windows.Forms.TextBox();
            this.cmdMoveDown = new System.Windows.Forms.Button();
            this.lstRepetition = new System.Windows.Forms.ListBox();
            this.lblRepetition = new System.Windows.Forms.Label();
            this.lblEstimatedNewVocsCapt = new System.Windows.Forms.Label();
            this.lblEstimatedVocSumCapt = new System.Windows.Forms.Label();
            this.lblEstimatedRepeatVocsCapt = new System.Windows.Forms.Label();
            this.lblEstimatedVocSum = new System.Windows.Forms.Label();
            this.lblEstimatedNewVocs = new System.Windows.Forms.Label();
            this.lblEstimatedRepeatVocs = new System.Windows.Forms.Label();
            this.lblEstimatedVocSumUnit = new System.Windows.Forms.Label();
            this.lblEstimatedNewVocsUnit = new System.Windows.Forms.Label();
            this.lblEstimatedRepeatVocsUnit = new System.Windows.Forms.Label();
            this.lblRemainingLearnDaysUnit = new System.Windows.Forms.Label();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.tabTutor.SuspendLayout();
            this.tpgSelAndSort.SuspendLayout();
            this.pnlSort.SuspendLayout();
            this.tpgUnitSize.SuspendLayout();
            this.pnlCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCurve)).BeginInit();
            this.pnlVocsPerDay.SuspendLayout();
            this.pnlNewVocsPerDay.SuspendLayout();
            this.tpgTutSys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.tpgTutPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTutPic)).BeginInit();
            this.pnlCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendar)).BeginInit();
            this.pnlRepetition.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdStandard
            // 
            this.cmdStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStandard.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStandard.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStandard.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdStandard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStandard.Location = new System.Drawing.Point(424, 508);
            this.cmdStandard.Name = "cmdStandard";
            this.cmdStandard.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStandard.Size = new System.Drawing.Size(140, 25);
            this.cmdStandard.TabIndex = 7;
            this.cmdStandard.Text = "&Standardeinstellungen§03623§";
            this.ToolTip1.SetToolTip(this.cmdStandard, "Standardeinstellungen setzen§03624§");
            this.cmdStandard.UseVisualStyleBackColor = false;
            this.cmdStandard.Click += new System.EventHandler(this.cmdStandard_Click);
            // 
            // lblAcceptCapt
            // 
            this.lblAcceptCapt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblAcceptCapt.AutoSize = true;
            this.lblAcceptCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAcceptCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAcceptCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblAcceptCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAcceptCapt.Location = new System.Drawing.Point(305, 375);
            this.lblAcceptCapt.Name = "lblAcceptCapt";
            this.lblAcceptCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAcceptCapt.Size = new System.Drawing.Size(108, 14);
            this.lblAcceptCapt.TabIndex = 9;
            this.lblAcceptCapt.Text = "&Bew.grenze§03625§";
            this.ToolTip1.SetToolTip(this.lblAcceptCapt, "Bewertungsgrenze§03626§");
            // 
            // cmdAddToSelection
            // 
            this.cmdAddToSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddToSelection.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdAddToSelection.Location = new System.Drawing.Point(16, 112);
            this.cmdAddToSelection.Name = "cmdAddToSelection";
            this.cmdAddToSelection.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddToSelection.Size = new System.Drawing.Size(232, 25);
            this.cmdAddToSelection.TabIndex = 4;
            this.cmdAddToSelection.Text = "Bisherige V+auswahl erweitern ...§03627§";
            this.ToolTip1.SetToolTip(this.cmdAddToSelection, "Ermöglicht die Aufnahme{{-}} zusätzlicher V+einträge in das laufende Tutorium§036" +
                    "28§");
            this.cmdAddToSelection.UseVisualStyleBackColor = false;
            this.cmdAddToSelection.Click += new System.EventHandler(this.cmdAddToSelection_Click);
            // 
            // cmdNewSelection
            // 
            this.cmdNewSelection.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNewSelection.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdNewSelection.Location = new System.Drawing.Point(16, 140);
            this.cmdNewSelection.Name = "cmdNewSelection";
            this.cmdNewSelection.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNewSelection.Size = new System.Drawing.Size(232, 25);
            this.cmdNewSelection.TabIndex = 5;
            this.cmdNewSelection.Text = "V+einträge ganz neu auswählen ...§03629§";
            this.ToolTip1.SetToolTip(this.cmdNewSelection, "Ermöglicht eine vollständige Änderung der V+auswahl für das Tutorium§03630§");
            this.cmdNewSelection.UseVisualStyleBackColor = false;
            this.cmdNewSelection.Click += new System.EventHandler(this.cmdNewSelection_Click);
            // 
            // cmdChangeModel
            // 
            this.cmdChangeModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChangeModel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChangeModel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChangeModel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdChangeModel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChangeModel.Location = new System.Drawing.Point(696, 19);
            this.cmdChangeModel.Name = "cmdChangeModel";
            this.cmdChangeModel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChangeModel.Size = new System.Drawing.Size(80, 24);
            this.cmdChangeModel.TabIndex = 3;
            this.cmdChangeModel.Text = "{{Tutoriums-Modell}} Ändern§03631§";
            this.ToolTip1.SetToolTip(this.cmdChangeModel, "Ändert das für dieses Tutorium ausgewählte Modell§03632§");
            this.cmdChangeModel.UseVisualStyleBackColor = false;
            this.cmdChangeModel.Click += new System.EventHandler(this.cmdChangeModel_Click);
            // 
            // chkThrowBack
            // 
            this.chkThrowBack.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.chkThrowBack.AutoSize = true;
            this.chkThrowBack.Location = new System.Drawing.Point(16, 427);
            this.chkThrowBack.Name = "chkThrowBack";
            this.chkThrowBack.Size = new System.Drawing.Size(262, 18);
            this.chkThrowBack.TabIndex = 15;
            this.chkThrowBack.Text = "Immer auf die erste Fläche zurückstufen§03633§";
            this.ToolTip1.SetToolTip(this.chkThrowBack, "Setzt V+einträge, die beim Trainieren nicht sicher beherrscht wurden, auf die ers" +
                    "te Fläche des Tutorsystems zurück (auch wenn die Pfeile im Tutorsystem anders e" +
                    "ingestellt sind)§03634§");
            this.chkThrowBack.UseVisualStyleBackColor = true;
            this.chkThrowBack.CheckedChanged += new System.EventHandler(this.chkThrowBack_CheckedChanged);
            // 
            // optTodayPlanAdapt
            // 
            this.optTodayPlanAdapt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.optTodayPlanAdapt.AutoSize = true;
            this.optTodayPlanAdapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.optTodayPlanAdapt.Location = new System.Drawing.Point(216, 280);
            this.optTodayPlanAdapt.Name = "optTodayPlanAdapt";
            this.optTodayPlanAdapt.Size = new System.Drawing.Size(164, 18);
            this.optTodayPlanAdapt.TabIndex = 9;
            this.optTodayPlanAdapt.Text = "Sollwerte anpassen§03635§";
            this.optTodayPlanAdapt.UseVisualStyleBackColor = true;
            this.optTodayPlanAdapt.Visible = false;
            // 
            // optTodayPlanKeep
            // 
            this.optTodayPlanKeep.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.optTodayPlanKeep.AutoSize = true;
            this.optTodayPlanKeep.Checked = true;
            this.optTodayPlanKeep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.optTodayPlanKeep.Location = new System.Drawing.Point(8, 280);
            this.optTodayPlanKeep.Name = "optTodayPlanKeep";
            this.optTodayPlanKeep.Size = new System.Drawing.Size(236, 18);
            this.optTodayPlanKeep.TabIndex = 8;
            this.optTodayPlanKeep.TabStop = true;
            this.optTodayPlanKeep.Text = "Vorsprung / Rückstand beibehalten§03636§";
            this.optTodayPlanKeep.UseVisualStyleBackColor = true;
            this.optTodayPlanKeep.Visible = false;
            // 
            // tabTutor
            // 
            this.tabTutor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTutor.Controls.Add(this.tpgSelAndSort);
            this.tabTutor.Controls.Add(this.tpgUnitSize);
            this.tabTutor.Controls.Add(this.tpgTutSys);
            this.tabTutor.Controls.Add(this.tpgTutPic);
            this.tabTutor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.tabTutor.ItemSize = new System.Drawing.Size(42, 18);
            this.tabTutor.Location = new System.Drawing.Point(16, 50);
            this.tabTutor.Name = "tabTutor";
            this.tabTutor.SelectedIndex = 1;
            this.tabTutor.Size = new System.Drawing.Size(392, 482);
            this.tabTutor.TabIndex = 1;
            this.tabTutor.SelectedIndexChanged += new System.EventHandler(this.tabTutor_SelectedIndexChanged);
            // 
            // tpgSelAndSort
            // 
            this.tpgSelAndSort.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgSelAndSort.Controls.Add(this.lblSelectionWarning);
            this.tpgSelAndSort.Controls.Add(this.cmdNewSelection);
            this.tpgSelAndSort.Controls.Add(this.cmdAddToSelection);
            this.tpgSelAndSort.Controls.Add(this.lblSelected);
            this.tpgSelAndSort.Controls.Add(this.optSelectionNew);
            this.tpgSelAndSort.Controls.Add(this.lblFilterCapt);
            this.tpgSelAndSort.Controls.Add(this.optSelectionOld);
            this.tpgSelAndSort.Controls.Add(this.pnlSort);
            this.tpgSelAndSort.Controls.Add(this.optSelectionAll);
            this.tpgSelAndSort.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgSelAndSort.Location = new System.Drawing.Point(4, 22);
            this.tpgSelAndSort.Name = "tpgSelAndSort";
            this.tpgSelAndSort.Size = new System.Drawing.Size(384, 456);
            this.tpgSelAndSort.TabIndex = 0;
            this.tpgSelAndSort.Text = "&Auswahl§03637§";
            // 
            // lblSelectionWarning
            // 
            this.lblSelectionWarning.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblSelectionWarning.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblSelectionWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSelectionWarning.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblSelectionWarning.ForeColor = System.Drawing.Color.White;
            this.lblSelectionWarning.Location = new System.Drawing.Point(16, 320);
            this.lblSelectionWarning.Name = "lblSelectionWarning";
            this.lblSelectionWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSelectionWarning.Size = new System.Drawing.Size(352, 120);
            this.lblSelectionWarning.TabIndex = 7;
            this.lblSelectionWarning.Text = "#";
            this.lblSelectionWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSelectionWarning.Visible = false;
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSelected.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSelected.Location = new System.Drawing.Point(13, 16);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSelected.Size = new System.Drawing.Size(238, 16);
            this.lblSelected.TabIndex = 0;
            this.lblSelected.Text = "V+auswahl für das Tutorium:§03638§";
            // 
            // optSelectionNew
            // 
            this.optSelectionNew.AutoSize = true;
            this.optSelectionNew.Cursor = System.Windows.Forms.Cursors.Default;
            this.optSelectionNew.Font = new System.Drawing.Font("Arial", 8.25F);
            this.optSelectionNew.Location = new System.Drawing.Point(16, 84);
            this.optSelectionNew.Name = "optSelectionNew";
            this.optSelectionNew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optSelectionNew.Size = new System.Drawing.Size(138, 18);
            this.optSelectionNew.TabIndex = 3;
            this.optSelectionNew.Text = "Neue Auswahl§03639§";
            this.optSelectionNew.UseVisualStyleBackColor = false;
            this.optSelectionNew.CheckedChanged += new System.EventHandler(this.optVARIOUS_CheckedChanged);
            // 
            // lblFilterCapt
            // 
            this.lblFilterCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFilterCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblFilterCapt.Location = new System.Drawing.Point(13, 112);
            this.lblFilterCapt.Name = "lblFilterCapt";
            this.lblFilterCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFilterCapt.Size = new System.Drawing.Size(336, 56);
            this.lblFilterCapt.TabIndex = 2;
            this.lblFilterCapt.Text = "#";
            // 
            // optSelectionOld
            // 
            this.optSelectionOld.AutoSize = true;
            this.optSelectionOld.Cursor = System.Windows.Forms.Cursors.Default;
            this.optSelectionOld.Font = new System.Drawing.Font("Arial", 8.25F);
            this.optSelectionOld.Location = new System.Drawing.Point(16, 64);
            this.optSelectionOld.Name = "optSelectionOld";
            this.optSelectionOld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optSelectionOld.Size = new System.Drawing.Size(158, 18);
            this.optSelectionOld.TabIndex = 2;
            this.optSelectionOld.Text = "Bisherige Aus&wahl§03640§";
            this.optSelectionOld.UseVisualStyleBackColor = false;
            this.optSelectionOld.CheckedChanged += new System.EventHandler(this.optVARIOUS_CheckedChanged);
            // 
            // pnlSort
            // 
            this.pnlSort.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlSort.Controls.Add(this.cmdSort);
            this.pnlSort.Controls.Add(this.lblSortCapt);
            this.pnlSort.Controls.Add(this.lblSortTitle);
            this.pnlSort.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlSort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.pnlSort.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.pnlSort.Location = new System.Drawing.Point(8, 180);
            this.pnlSort.Name = "pnlSort";
            this.pnlSort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlSort.Size = new System.Drawing.Size(352, 129);
            this.pnlSort.TabIndex = 6;
            // 
            // cmdSort
            // 
            this.cmdSort.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSort.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdSort.Location = new System.Drawing.Point(24, 96);
            this.cmdSort.Name = "cmdSort";
            this.cmdSort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSort.Size = new System.Drawing.Size(217, 25);
            this.cmdSort.TabIndex = 2;
            this.cmdSort.Text = "Sortierung ändern§03641§";
            this.cmdSort.UseVisualStyleBackColor = false;
            this.cmdSort.Click += new System.EventHandler(this.cmdSort_Click);
            // 
            // lblSortCapt
            // 
            this.lblSortCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSortCapt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblSortCapt.Location = new System.Drawing.Point(21, 40);
            this.lblSortCapt.Name = "lblSortCapt";
            this.lblSortCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSortCapt.Size = new System.Drawing.Size(241, 57);
            this.lblSortCapt.TabIndex = 1;
            // 
            // lblSortTitle
            // 
            this.lblSortTitle.AutoSize = true;
            this.lblSortTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSortTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSortTitle.Location = new System.Drawing.Point(5, 8);
            this.lblSortTitle.Name = "lblSortTitle";
            this.lblSortTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSortTitle.Size = new System.Drawing.Size(293, 16);
            this.lblSortTitle.TabIndex = 0;
            this.lblSortTitle.Text = "Sortierung (= Abfolge der Lektionen):§03642§";
            // 
            // optSelectionAll
            // 
            this.optSelectionAll.AutoSize = true;
            this.optSelectionAll.Checked = true;
            this.optSelectionAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.optSelectionAll.Font = new System.Drawing.Font("Arial", 8.25F);
            this.optSelectionAll.Location = new System.Drawing.Point(16, 44);
            this.optSelectionAll.Name = "optSelectionAll";
            this.optSelectionAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optSelectionAll.Size = new System.Drawing.Size(141, 18);
            this.optSelectionAll.TabIndex = 1;
            this.optSelectionAll.TabStop = true;
            this.optSelectionAll.Text = "Alle &V+einträge§03643§";
            this.optSelectionAll.UseVisualStyleBackColor = false;
            this.optSelectionAll.CheckedChanged += new System.EventHandler(this.optVARIOUS_CheckedChanged);
            // 
            // tpgUnitSize
            // 
            this.tpgUnitSize.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgUnitSize.Controls.Add(this.lblUnitSize);
            this.tpgUnitSize.Controls.Add(this.cboTutUnitSizeSuggestMode);
            this.tpgUnitSize.Controls.Add(this.lblTutUnitSizeSuggestMode);
            this.tpgUnitSize.Controls.Add(this.chkIncludeNewVocs);
            this.tpgUnitSize.Controls.Add(this.chkFillWithLearnedVocs);
            this.tpgUnitSize.Controls.Add(this.pnlCurve);
            this.tpgUnitSize.Controls.Add(this.lblVocsPerDayInfo);
            this.tpgUnitSize.Controls.Add(this.pnlVocsPerDay);
            this.tpgUnitSize.Controls.Add(this.pnlNewVocsPerDay);
            this.tpgUnitSize.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgUnitSize.Location = new System.Drawing.Point(4, 22);
            this.tpgUnitSize.Name = "tpgUnitSize";
            this.tpgUnitSize.Size = new System.Drawing.Size(384, 456);
            this.tpgUnitSize.TabIndex = 1;
            this.tpgUnitSize.Text = "&Lektionsumfang§10368§";
            // 
            // lblUnitSize
            // 
            this.lblUnitSize.AutoSize = true;
            this.lblUnitSize.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblUnitSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitSize.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblUnitSize.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblUnitSize.Location = new System.Drawing.Point(13, 16);
            this.lblUnitSize.Name = "lblUnitSize";
            this.lblUnitSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUnitSize.Size = new System.Drawing.Size(242, 16);
            this.lblUnitSize.TabIndex = 8;
            this.lblUnitSize.Text = "Tagespensum und Lektionsumfang§10369§";
            // 
            // cboTutUnitSizeSuggestMode
            // 
            this.cboTutUnitSizeSuggestMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTutUnitSizeSuggestMode.BackColor = System.Drawing.SystemColors.Window;
            this.cboTutUnitSizeSuggestMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboTutUnitSizeSuggestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTutUnitSizeSuggestMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cboTutUnitSizeSuggestMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTutUnitSizeSuggestMode.FormattingEnabled = true;
            this.cboTutUnitSizeSuggestMode.Location = new System.Drawing.Point(16, 150);
            this.cboTutUnitSizeSuggestMode.Name = "cboTutUnitSizeSuggestMode";
            this.cboTutUnitSizeSuggestMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTutUnitSizeSuggestMode.Size = new System.Drawing.Size(346, 22);
            this.cboTutUnitSizeSuggestMode.TabIndex = 4;
            // 
            // lblTutUnitSizeSuggestMode
            // 
            this.lblTutUnitSizeSuggestMode.AutoSize = true;
            this.lblTutUnitSizeSuggestMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTutUnitSizeSuggestMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblTutUnitSizeSuggestMode.Location = new System.Drawing.Point(13, 130);
            this.lblTutUnitSizeSuggestMode.Name = "lblTutUnitSizeSuggestMode";
            this.lblTutUnitSizeSuggestMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTutUnitSizeSuggestMode.Size = new System.Drawing.Size(270, 14);
            this.lblTutUnitSizeSuggestMode.TabIndex = 3;
            this.lblTutUnitSizeSuggestMode.Text = "Umfang der nächsten Tutoriumslektion voreinstellen:§10370§";
            // 
            // chkIncludeNewVocs
            // 
            this.chkIncludeNewVocs.AutoSize = true;
            this.chkIncludeNewVocs.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkIncludeNewVocs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkIncludeNewVocs.Location = new System.Drawing.Point(15, 178);
            this.chkIncludeNewVocs.Name = "chkIncludeNewVocs";
            this.chkIncludeNewVocs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkIncludeNewVocs.Size = new System.Drawing.Size(363, 18);
            this.chkIncludeNewVocs.TabIndex = 5;
            this.chkIncludeNewVocs.Text = "Neu eingegebene V+einträge in laufende Tutorien aufnehmen§03835§";
            this.chkIncludeNewVocs.UseVisualStyleBackColor = false;
            // 
            // chkFillWithLearnedVocs
            // 
            this.chkFillWithLearnedVocs.AutoSize = true;
            this.chkFillWithLearnedVocs.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkFillWithLearnedVocs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkFillWithLearnedVocs.Location = new System.Drawing.Point(15, 198);
            this.chkFillWithLearnedVocs.Name = "chkFillWithLearnedVocs";
            this.chkFillWithLearnedVocs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkFillWithLearnedVocs.Size = new System.Drawing.Size(377, 18);
            this.chkFillWithLearnedVocs.TabIndex = 6;
            this.chkFillWithLearnedVocs.Text = "Lücken im Abfrageplan mit Wiederholungs-V+einträgen auffüllen§03837§";
            this.chkFillWithLearnedVocs.UseVisualStyleBackColor = false;
            // 
            // pnlCurve
            // 
            this.pnlCurve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCurve.Controls.Add(this.lblCurveInfo);
            this.pnlCurve.Controls.Add(this.lblCurvePos);
            this.pnlCurve.Controls.Add(this.lblCurveAvg);
            this.pnlCurve.Controls.Add(this.lblCurveNeg);
            this.pnlCurve.Controls.Add(this.lblCurveEnd);
            this.pnlCurve.Controls.Add(this.lblCurveMid);
            this.pnlCurve.Controls.Add(this.lblCurveBegin);
            this.pnlCurve.Controls.Add(this.lblCurve);
            this.pnlCurve.Controls.Add(this.picCurve);
            this.pnlCurve.Location = new System.Drawing.Point(8, 235);
            this.pnlCurve.Name = "pnlCurve";
            this.pnlCurve.Size = new System.Drawing.Size(376, 218);
            this.pnlCurve.TabIndex = 7;
            // 
            // lblCurveInfo
            // 
            this.lblCurveInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurveInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurveInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCurveInfo.Location = new System.Drawing.Point(5, 148);
            this.lblCurveInfo.Name = "lblCurveInfo";
            this.lblCurveInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurveInfo.Size = new System.Drawing.Size(362, 70);
            this.lblCurveInfo.TabIndex = 7;
            this.lblCurveInfo.Text = "#";
            // 
            // lblCurvePos
            // 
            this.lblCurvePos.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurvePos.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCurvePos.Location = new System.Drawing.Point(270, 27);
            this.lblCurvePos.Name = "lblCurvePos";
            this.lblCurvePos.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurvePos.Size = new System.Drawing.Size(41, 17);
            this.lblCurvePos.TabIndex = 4;
            this.lblCurvePos.Text = "+ 50%§03660§";
            // 
            // lblCurveAvg
            // 
            this.lblCurveAvg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurveAvg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCurveAvg.Location = new System.Drawing.Point(278, 63);
            this.lblCurveAvg.Name = "lblCurveAvg";
            this.lblCurveAvg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurveAvg.Size = new System.Drawing.Size(33, 17);
            this.lblCurveAvg.TabIndex = 5;
            this.lblCurveAvg.Text = "-----";
            // 
            // lblCurveNeg
            // 
            this.lblCurveNeg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurveNeg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCurveNeg.Location = new System.Drawing.Point(270, 99);
            this.lblCurveNeg.Name = "lblCurveNeg";
            this.lblCurveNeg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurveNeg.Size = new System.Drawing.Size(41, 17);
            this.lblCurveNeg.TabIndex = 6;
            this.lblCurveNeg.Text = "- 50%";
            // 
            // lblCurveEnd
            // 
            this.lblCurveEnd.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurveEnd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCurveEnd.Location = new System.Drawing.Point(214, 123);
            this.lblCurveEnd.Name = "lblCurveEnd";
            this.lblCurveEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurveEnd.Size = new System.Drawing.Size(49, 17);
            this.lblCurveEnd.TabIndex = 3;
            this.lblCurveEnd.Text = "Ende {{des Tutoriums}}§03661§";
            this.lblCurveEnd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCurveMid
            // 
            this.lblCurveMid.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurveMid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCurveMid.Location = new System.Drawing.Point(86, 123);
            this.lblCurveMid.Name = "lblCurveMid";
            this.lblCurveMid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurveMid.Size = new System.Drawing.Size(97, 17);
            this.lblCurveMid.TabIndex = 2;
            this.lblCurveMid.Text = "Mitte {{des Tutoriums}}§03662§";
            this.lblCurveMid.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurveBegin
            // 
            this.lblCurveBegin.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurveBegin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCurveBegin.Location = new System.Drawing.Point(5, 123);
            this.lblCurveBegin.Name = "lblCurveBegin";
            this.lblCurveBegin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurveBegin.Size = new System.Drawing.Size(65, 17);
            this.lblCurveBegin.TabIndex = 1;
            this.lblCurveBegin.Text = "Anfang {{des Tutoriums}}§03663§";
            // 
            // lblCurve
            // 
            this.lblCurve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurve.AutoSize = true;
            this.lblCurve.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCurve.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCurve.Location = new System.Drawing.Point(5, 0);
            this.lblCurve.Name = "lblCurve";
            this.lblCurve.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCurve.Size = new System.Drawing.Size(356, 16);
            this.lblCurve.TabIndex = 0;
            this.lblCurve.Text = "Menge des Lernstoffs im Verlauf des Tutoriums:§03664§";
            // 
            // picCurve
            // 
            this.picCurve.BackColor = System.Drawing.SystemColors.Window;
            this.picCurve.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picCurve.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCurve.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.picCurve.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picCurve.Location = new System.Drawing.Point(8, 27);
            this.picCurve.Name = "picCurve";
            this.picCurve.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picCurve.Size = new System.Drawing.Size(257, 89);
            this.picCurve.TabIndex = 17;
            this.picCurve.TabStop = false;
            this.picCurve.Paint += new System.Windows.Forms.PaintEventHandler(this.picCurve_Paint);
            this.picCurve.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCurve_MouseDown);
            this.picCurve.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCurve_MouseMove);
            // 
            // lblVocsPerDayInfo
            // 
            this.lblVocsPerDayInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocsPerDayInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblVocsPerDayInfo.Location = new System.Drawing.Point(13, 43);
            this.lblVocsPerDayInfo.Name = "lblVocsPerDayInfo";
            this.lblVocsPerDayInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocsPerDayInfo.Size = new System.Drawing.Size(360, 49);
            this.lblVocsPerDayInfo.TabIndex = 0;
            this.lblVocsPerDayInfo.Text = "#";
            // 
            // pnlVocsPerDay
            // 
            this.pnlVocsPerDay.Controls.Add(this.cboVocsPerDay);
            this.pnlVocsPerDay.Controls.Add(this.lblVocsPerDayCapt);
            this.pnlVocsPerDay.Controls.Add(this.txtVocsPerDay);
            this.pnlVocsPerDay.Controls.Add(this.lblVocsPerDayUnit);
            this.pnlVocsPerDay.Location = new System.Drawing.Point(8, 95);
            this.pnlVocsPerDay.Name = "pnlVocsPerDay";
            this.pnlVocsPerDay.Size = new System.Drawing.Size(376, 24);
            this.pnlVocsPerDay.TabIndex = 1;
            // 
            // cboVocsPerDay
            // 
            this.cboVocsPerDay.BackColor = System.Drawing.SystemColors.Window;
            this.cboVocsPerDay.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboVocsPerDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVocsPerDay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cboVocsPerDay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboVocsPerDay.FormattingEnabled = true;
            this.cboVocsPerDay.Location = new System.Drawing.Point(129, 1);
            this.cboVocsPerDay.Name = "cboVocsPerDay";
            this.cboVocsPerDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboVocsPerDay.Size = new System.Drawing.Size(105, 22);
            this.cboVocsPerDay.TabIndex = 1;
            this.cboVocsPerDay.SelectedIndexChanged += new System.EventHandler(this.cboTutUnitSize_SelectedIndexChanged);
            // 
            // lblVocsPerDayCapt
            // 
            this.lblVocsPerDayCapt.AutoSize = true;
            this.lblVocsPerDayCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocsPerDayCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblVocsPerDayCapt.Location = new System.Drawing.Point(5, 5);
            this.lblVocsPerDayCapt.Name = "lblVocsPerDayCapt";
            this.lblVocsPerDayCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocsPerDayCapt.Size = new System.Drawing.Size(131, 14);
            this.lblVocsPerDayCapt.TabIndex = 0;
            this.lblVocsPerDayCapt.Text = "&Tagespensum:§03650§";
            // 
            // txtVocsPerDay
            // 
            this.txtVocsPerDay.AcceptsReturn = true;
            this.txtVocsPerDay.BackColor = System.Drawing.SystemColors.Window;
            this.txtVocsPerDay.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVocsPerDay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtVocsPerDay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVocsPerDay.Location = new System.Drawing.Point(241, 1);
            this.txtVocsPerDay.MaxLength = 0;
            this.txtVocsPerDay.Name = "txtVocsPerDay";
            this.txtVocsPerDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtVocsPerDay.Size = new System.Drawing.Size(41, 20);
            this.txtVocsPerDay.TabIndex = 2;
            this.txtVocsPerDay.Text = "25";
            this.txtVocsPerDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVocsPerDay.TextChanged += new System.EventHandler(this.txtVocsPerDay_TextChanged);
            // 
            // lblVocsPerDayUnit
            // 
            this.lblVocsPerDayUnit.AutoSize = true;
            this.lblVocsPerDayUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocsPerDayUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblVocsPerDayUnit.Location = new System.Drawing.Point(289, 5);
            this.lblVocsPerDayUnit.Name = "lblVocsPerDayUnit";
            this.lblVocsPerDayUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocsPerDayUnit.Size = new System.Drawing.Size(102, 14);
            this.lblVocsPerDayUnit.TabIndex = 3;
            this.lblVocsPerDayUnit.Text = "&V+einträge§03651§";
            // 
            // pnlNewVocsPerDay
            // 
            this.pnlNewVocsPerDay.Controls.Add(this.lblNewVocsPerDayTo);
            this.pnlNewVocsPerDay.Controls.Add(this.txtNewVocsPerDayMin);
            this.pnlNewVocsPerDay.Controls.Add(this.lblNewVocsPerDayCapt);
            this.pnlNewVocsPerDay.Controls.Add(this.txtNewVocsPerDayMax);
            this.pnlNewVocsPerDay.Location = new System.Drawing.Point(8, 95);
            this.pnlNewVocsPerDay.Name = "pnlNewVocsPerDay";
            this.pnlNewVocsPerDay.Size = new System.Drawing.Size(376, 24);
            this.pnlNewVocsPerDay.TabIndex = 2;
            // 
            // lblNewVocsPerDayTo
            // 
            this.lblNewVocsPerDayTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNewVocsPerDayTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblNewVocsPerDayTo.Location = new System.Drawing.Point(271, 4);
            this.lblNewVocsPerDayTo.Name = "lblNewVocsPerDayTo";
            this.lblNewVocsPerDayTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNewVocsPerDayTo.Size = new System.Drawing.Size(29, 17);
            this.lblNewVocsPerDayTo.TabIndex = 2;
            this.lblNewVocsPerDayTo.Text = "{{X}} bis {{Y V+einträge}}§03652§";
            this.lblNewVocsPerDayTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtNewVocsPerDayMin
            // 
            this.txtNewVocsPerDayMin.AcceptsReturn = true;
            this.txtNewVocsPerDayMin.BackColor = System.Drawing.SystemColors.Window;
            this.txtNewVocsPerDayMin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNewVocsPerDayMin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtNewVocsPerDayMin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNewVocsPerDayMin.Location = new System.Drawing.Point(229, 1);
            this.txtNewVocsPerDayMin.MaxLength = 0;
            this.txtNewVocsPerDayMin.Name = "txtNewVocsPerDayMin";
            this.txtNewVocsPerDayMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNewVocsPerDayMin.Size = new System.Drawing.Size(41, 20);
            this.txtNewVocsPerDayMin.TabIndex = 1;
            this.txtNewVocsPerDayMin.Text = "5";
            this.txtNewVocsPerDayMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNewVocsPerDayMin.TextChanged += new System.EventHandler(this.txtNewVocsPerDayMINMAX_TextChanged);
            // 
            // lblNewVocsPerDayCapt
            // 
            this.lblNewVocsPerDayCapt.AutoSize = true;
            this.lblNewVocsPerDayCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNewVocsPerDayCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblNewVocsPerDayCapt.Location = new System.Drawing.Point(5, 4);
            this.lblNewVocsPerDayCapt.Name = "lblNewVocsPerDayCapt";
            this.lblNewVocsPerDayCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNewVocsPerDayCapt.Size = new System.Drawing.Size(210, 14);
            this.lblNewVocsPerDayCapt.TabIndex = 0;
            this.lblNewVocsPerDayCapt.Text = "Neue V+einträge pro Lektion:§03653§";
            // 
            // txtNewVocsPerDayMax
            // 
            this.txtNewVocsPerDayMax.AcceptsReturn = true;
            this.txtNewVocsPerDayMax.BackColor = System.Drawing.SystemColors.Window;
            this.txtNewVocsPerDayMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNewVocsPerDayMax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtNewVocsPerDayMax.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNewVocsPerDayMax.Location = new System.Drawing.Point(301, 1);
            this.txtNewVocsPerDayMax.MaxLength = 0;
            this.txtNewVocsPerDayMax.Name = "txtNewVocsPerDayMax";
            this.txtNewVocsPerDayMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNewVocsPerDayMax.Size = new System.Drawing.Size(41, 20);
            this.txtNewVocsPerDayMax.TabIndex = 3;
            this.txtNewVocsPerDayMax.Text = "25";
            this.txtNewVocsPerDayMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNewVocsPerDayMax.TextChanged += new System.EventHandler(this.txtNewVocsPerDayMINMAX_TextChanged);
            // 
            // tpgTutSys
            // 
            this.tpgTutSys.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgTutSys.Controls.Add(this.chkSetLearnSys);
            this.tpgTutSys.Controls.Add(this.lblEvaluation);
            this.tpgTutSys.Controls.Add(this.cboTutSys);
            this.tpgTutSys.Controls.Add(this.chkThrowBack);
            this.tpgTutSys.Controls.Add(this.lblTutSys);
            this.tpgTutSys.Controls.Add(this.picBox);
            this.tpgTutSys.Controls.Add(this.cboStrict);
            this.tpgTutSys.Controls.Add(this.lblSysCapt);
            this.tpgTutSys.Controls.Add(this.lblStrictCapt);
            this.tpgTutSys.Controls.Add(this.txtAccept);
            this.tpgTutSys.Controls.Add(this.txtRefuseMin);
            this.tpgTutSys.Controls.Add(this.txtRefuseMax);
            this.tpgTutSys.Controls.Add(this.lblRefuseCapt);
            this.tpgTutSys.Controls.Add(this.lblStrict);
            this.tpgTutSys.Controls.Add(this.lblRefuseCapt2);
            this.tpgTutSys.Controls.Add(this.lblTo);
            this.tpgTutSys.Controls.Add(this.lblAcceptCapt);
            this.tpgTutSys.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgTutSys.Location = new System.Drawing.Point(4, 22);
            this.tpgTutSys.Name = "tpgTutSys";
            this.tpgTutSys.Size = new System.Drawing.Size(384, 456);
            this.tpgTutSys.TabIndex = 3;
            this.tpgTutSys.Text = "&Wiederholungen§10371§";
            // 
            // chkSetLearnSys
            // 
            this.chkSetLearnSys.AutoSize = true;
            this.chkSetLearnSys.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkSetLearnSys.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSetLearnSys.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkSetLearnSys.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkSetLearnSys.Location = new System.Drawing.Point(16, 258);
            this.chkSetLearnSys.Name = "chkSetLearnSys";
            this.chkSetLearnSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSetLearnSys.Size = new System.Drawing.Size(339, 18);
            this.chkSetLearnSys.TabIndex = 3;
            this.chkSetLearnSys.Text = "Lernsystem für die Lektion vom Tutor auswählen lassen§03831§";
            this.chkSetLearnSys.UseVisualStyleBackColor = false;
            // 
            // lblEvaluation
            // 
            this.lblEvaluation.AutoSize = true;
            this.lblEvaluation.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblEvaluation.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEvaluation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblEvaluation.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblEvaluation.Location = new System.Drawing.Point(13, 294);
            this.lblEvaluation.Name = "lblEvaluation";
            this.lblEvaluation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEvaluation.Size = new System.Drawing.Size(97, 16);
            this.lblEvaluation.TabIndex = 4;
            this.lblEvaluation.Text = "Auswertung§10372§";
            // 
            // cboTutSys
            // 
            this.cboTutSys.BackColor = System.Drawing.SystemColors.Window;
            this.cboTutSys.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboTutSys.DropDownHeight = 240;
            this.cboTutSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTutSys.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cboTutSys.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTutSys.FormattingEnabled = true;
            this.cboTutSys.IntegralHeight = false;
            this.cboTutSys.Location = new System.Drawing.Point(16, 77);
            this.cboTutSys.Name = "cboTutSys";
            this.cboTutSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTutSys.Size = new System.Drawing.Size(360, 22);
            this.cboTutSys.TabIndex = 2;
            this.cboTutSys.SelectedIndexChanged += new System.EventHandler(this.cboTutSys_SelectedIndexChanged);
            this.cboTutSys.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboTutSys_KeyDown);
            // 
            // lblTutSys
            // 
            this.lblTutSys.AutoSize = true;
            this.lblTutSys.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTutSys.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTutSys.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTutSys.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTutSys.Location = new System.Drawing.Point(13, 16);
            this.lblTutSys.Name = "lblTutSys";
            this.lblTutSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTutSys.Size = new System.Drawing.Size(97, 16);
            this.lblTutSys.TabIndex = 0;
            this.lblTutSys.Text = "Tutorsystem§10373§";
            // 
            // picBox
            // 
            this.picBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.picBox.BackColor = System.Drawing.SystemColors.Highlight;
            this.picBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.picBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.picBox.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.picBox.Location = new System.Drawing.Point(16, 105);
            this.picBox.Name = "picBox";
            this.picBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picBox.Size = new System.Drawing.Size(360, 143);
            this.picBox.TabIndex = 41;
            this.picBox.TabStop = false;
            this.picBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picBox_Paint);
            // 
            // cboStrict
            // 
            this.cboStrict.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cboStrict.BackColor = System.Drawing.SystemColors.Window;
            this.cboStrict.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboStrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrict.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cboStrict.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboStrict.FormattingEnabled = true;
            this.cboStrict.Location = new System.Drawing.Point(137, 371);
            this.cboStrict.Name = "cboStrict";
            this.cboStrict.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboStrict.Size = new System.Drawing.Size(113, 22);
            this.cboStrict.TabIndex = 7;
            this.cboStrict.SelectedIndexChanged += new System.EventHandler(this.cboStrict_SelectedIndexChanged);
            // 
            // lblSysCapt
            // 
            this.lblSysCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSysCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSysCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblSysCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSysCapt.Location = new System.Drawing.Point(13, 41);
            this.lblSysCapt.Name = "lblSysCapt";
            this.lblSysCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSysCapt.Size = new System.Drawing.Size(360, 33);
            this.lblSysCapt.TabIndex = 1;
            this.lblSysCapt.Text = "#";
            // 
            // lblStrictCapt
            // 
            this.lblStrictCapt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblStrictCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblStrictCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStrictCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblStrictCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblStrictCapt.Location = new System.Drawing.Point(13, 319);
            this.lblStrictCapt.Name = "lblStrictCapt";
            this.lblStrictCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStrictCapt.Size = new System.Drawing.Size(360, 48);
            this.lblStrictCapt.TabIndex = 5;
            this.lblStrictCapt.Text = "#";
            // 
            // txtAccept
            // 
            this.txtAccept.AcceptsReturn = true;
            this.txtAccept.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtAccept.BackColor = System.Drawing.SystemColors.Window;
            this.txtAccept.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAccept.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtAccept.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAccept.Location = new System.Drawing.Point(257, 371);
            this.txtAccept.MaxLength = 0;
            this.txtAccept.Name = "txtAccept";
            this.txtAccept.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAccept.Size = new System.Drawing.Size(41, 20);
            this.txtAccept.TabIndex = 8;
            this.txtAccept.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAccept.TextChanged += new System.EventHandler(this.txtAccept_TextChanged);
            // 
            // txtRefuseMin
            // 
            this.txtRefuseMin.AcceptsReturn = true;
            this.txtRefuseMin.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtRefuseMin.BackColor = System.Drawing.SystemColors.Window;
            this.txtRefuseMin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRefuseMin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtRefuseMin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRefuseMin.Location = new System.Drawing.Point(137, 397);
            this.txtRefuseMin.MaxLength = 0;
            this.txtRefuseMin.Name = "txtRefuseMin";
            this.txtRefuseMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRefuseMin.Size = new System.Drawing.Size(41, 20);
            this.txtRefuseMin.TabIndex = 11;
            this.txtRefuseMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRefuseMin.TextChanged += new System.EventHandler(this.txtRefuseMin_TextChanged);
            // 
            // txtRefuseMax
            // 
            this.txtRefuseMax.AcceptsReturn = true;
            this.txtRefuseMax.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtRefuseMax.BackColor = System.Drawing.SystemColors.Window;
            this.txtRefuseMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRefuseMax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtRefuseMax.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRefuseMax.Location = new System.Drawing.Point(209, 397);
            this.txtRefuseMax.MaxLength = 0;
            this.txtRefuseMax.Name = "txtRefuseMax";
            this.txtRefuseMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRefuseMax.Size = new System.Drawing.Size(41, 20);
            this.txtRefuseMax.TabIndex = 13;
            this.txtRefuseMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRefuseMax.TextChanged += new System.EventHandler(this.txtRefuseMax_TextChanged);
            // 
            // lblRefuseCapt
            // 
            this.lblRefuseCapt.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblRefuseCapt.AutoSize = true;
            this.lblRefuseCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblRefuseCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRefuseCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblRefuseCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblRefuseCapt.Location = new System.Drawing.Point(13, 401);
            this.lblRefuseCapt.Name = "lblRefuseCapt";
            this.lblRefuseCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRefuseCapt.Size = new System.Drawing.Size(127, 14);
            this.lblRefuseCapt.TabIndex = 10;
            this.lblRefuseCapt.Text = "&Zurückstufen:§03649§";
            // 
            // lblStrict
            // 
            this.lblStrict.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblStrict.AutoSize = true;
            this.lblStrict.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblStrict.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStrict.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblStrict.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblStrict.Location = new System.Drawing.Point(13, 375);
            this.lblStrict.Name = "lblStrict";
            this.lblStrict.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStrict.Size = new System.Drawing.Size(159, 14);
            this.lblStrict.TabIndex = 6;
            this.lblStrict.Text = "Strenge des Tutors:§03645§";
            // 
            // lblRefuseCapt2
            // 
            this.lblRefuseCapt2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblRefuseCapt2.AutoSize = true;
            this.lblRefuseCapt2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblRefuseCapt2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRefuseCapt2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblRefuseCapt2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblRefuseCapt2.Location = new System.Drawing.Point(257, 401);
            this.lblRefuseCapt2.Name = "lblRefuseCapt2";
            this.lblRefuseCapt2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRefuseCapt2.Size = new System.Drawing.Size(146, 14);
            this.lblRefuseCapt2.TabIndex = 14;
            this.lblRefuseCapt2.Text = "{{X}}% einer Lektion§03648§";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblTo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblTo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTo.Location = new System.Drawing.Point(179, 401);
            this.lblTo.Name = "lblTo";
            this.lblTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTo.Size = new System.Drawing.Size(29, 17);
            this.lblTo.TabIndex = 12;
            this.lblTo.Text = "{{X}} bis {{Y Prozent}}§03647§";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tpgTutPic
            // 
            this.tpgTutPic.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgTutPic.Controls.Add(this.cmdRandomTrait);
            this.tpgTutPic.Controls.Add(this.cmdTutOwnPic);
            this.tpgTutPic.Controls.Add(this.lstTutPic);
            this.tpgTutPic.Controls.Add(this.cboTutPic);
            this.tpgTutPic.Controls.Add(this.lstTrait);
            this.tpgTutPic.Controls.Add(this.picTutPic);
            this.tpgTutPic.Controls.Add(this.lblTutPic);
            this.tpgTutPic.Controls.Add(this.lblSelectCharacter);
            this.tpgTutPic.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgTutPic.Location = new System.Drawing.Point(4, 22);
            this.tpgTutPic.Name = "tpgTutPic";
            this.tpgTutPic.Size = new System.Drawing.Size(384, 456);
            this.tpgTutPic.TabIndex = 2;
            this.tpgTutPic.Text = "&Tutor§03654§";
            // 
            // cmdRandomTrait
            // 
            this.cmdRandomTrait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRandomTrait.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRandomTrait.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdRandomTrait.Location = new System.Drawing.Point(16, 424);
            this.cmdRandomTrait.Name = "cmdRandomTrait";
            this.cmdRandomTrait.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRandomTrait.Size = new System.Drawing.Size(128, 25);
            this.cmdRandomTrait.TabIndex = 5;
            this.cmdRandomTrait.Text = "Zufallsauswahl§03655§";
            this.cmdRandomTrait.UseVisualStyleBackColor = false;
            this.cmdRandomTrait.Visible = false;
            this.cmdRandomTrait.Click += new System.EventHandler(this.cmdRandomTrait_Click);
            // 
            // cmdTutOwnPic
            // 
            this.cmdTutOwnPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdTutOwnPic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdTutOwnPic.Location = new System.Drawing.Point(16, 216);
            this.cmdTutOwnPic.Name = "cmdTutOwnPic";
            this.cmdTutOwnPic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdTutOwnPic.Size = new System.Drawing.Size(128, 25);
            this.cmdTutOwnPic.TabIndex = 3;
            this.cmdTutOwnPic.Text = "Eigenes Bild einbinden§03656§";
            this.cmdTutOwnPic.UseVisualStyleBackColor = false;
            this.cmdTutOwnPic.Click += new System.EventHandler(this.cmdTutOwnPic_Click);
            // 
            // lstTutPic
            // 
            this.lstTutPic.BackColor = System.Drawing.SystemColors.Window;
            this.lstTutPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstTutPic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lstTutPic.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstTutPic.FormattingEnabled = true;
            this.lstTutPic.IntegralHeight = false;
            this.lstTutPic.ItemHeight = 14;
            this.lstTutPic.Location = new System.Drawing.Point(16, 78);
            this.lstTutPic.Name = "lstTutPic";
            this.lstTutPic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstTutPic.Size = new System.Drawing.Size(128, 132);
            this.lstTutPic.Sorted = true;
            this.lstTutPic.TabIndex = 2;
            this.lstTutPic.SelectedIndexChanged += new System.EventHandler(this.lstTutPic_SelectedIndexChanged);
            this.lstTutPic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstTutPic_KeyDown);
            // 
            // cboTutPic
            // 
            this.cboTutPic.BackColor = System.Drawing.SystemColors.Window;
            this.cboTutPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboTutPic.DropDownHeight = 240;
            this.cboTutPic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTutPic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cboTutPic.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTutPic.FormattingEnabled = true;
            this.cboTutPic.IntegralHeight = false;
            this.cboTutPic.Location = new System.Drawing.Point(16, 56);
            this.cboTutPic.Name = "cboTutPic";
            this.cboTutPic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboTutPic.Size = new System.Drawing.Size(128, 22);
            this.cboTutPic.Sorted = true;
            this.cboTutPic.TabIndex = 1;
            this.cboTutPic.SelectedIndexChanged += new System.EventHandler(this.cboTutPic_SelectedIndexChanged);
            // 
            // lstTrait
            // 
            this.lstTrait.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstTrait.BackColor = System.Drawing.SystemColors.Window;
            this.lstTrait.CheckOnClick = true;
            this.lstTrait.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstTrait.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lstTrait.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstTrait.FormattingEnabled = true;
            this.lstTrait.IntegralHeight = false;
            this.lstTrait.Location = new System.Drawing.Point(16, 248);
            this.lstTrait.Name = "lstTrait";
            this.lstTrait.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstTrait.Size = new System.Drawing.Size(128, 170);
            this.lstTrait.TabIndex = 4;
            // 
            // picTutPic
            // 
            this.picTutPic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picTutPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.picTutPic.Location = new System.Drawing.Point(160, 56);
            this.picTutPic.Name = "picTutPic";
            this.picTutPic.Size = new System.Drawing.Size(208, 332);
            this.picTutPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTutPic.TabIndex = 38;
            this.picTutPic.TabStop = false;
            // 
            // lblTutPic
            // 
            this.lblTutPic.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTutPic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblTutPic.Location = new System.Drawing.Point(13, 16);
            this.lblTutPic.Name = "lblTutPic";
            this.lblTutPic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTutPic.Size = new System.Drawing.Size(352, 32);
            this.lblTutPic.TabIndex = 0;
            this.lblTutPic.Text = "Bitte geben Sie Ihrem T&utor ein Gesicht und bestimmen Sie seinen Charakter:§03657" +
                "§";
            // 
            // lblSelectCharacter
            // 
            this.lblSelectCharacter.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblSelectCharacter.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSelectCharacter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblSelectCharacter.Location = new System.Drawing.Point(160, 396);
            this.lblSelectCharacter.Name = "lblSelectCharacter";
            this.lblSelectCharacter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSelectCharacter.Size = new System.Drawing.Size(208, 48);
            this.lblSelectCharacter.TabIndex = 6;
            this.lblSelectCharacter.Text = "Bitte wählen Sie eine Mischung aus mehreren Charaktereigenschaften, die Ihr Tutor" +
                " haben soll!§03658§";
            // 
            // lblTutorCapt
            // 
            this.lblTutorCapt.AutoSize = true;
            this.lblTutorCapt.BackColor = System.Drawing.SystemColors.Control;
            this.lblTutorCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTutorCapt.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblTutorCapt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTutorCapt.Location = new System.Drawing.Point(16, 12);
            this.lblTutorCapt.Name = "lblTutorCapt";
            this.lblTutorCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTutorCapt.Size = new System.Drawing.Size(428, 29);
            this.lblTutorCapt.TabIndex = 0;
            this.lblTutorCapt.Text = "Einstellungen zum Tutorium§03665§";
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCalendar.Controls.Add(this.optTodayPlanAdapt);
            this.pnlCalendar.Controls.Add(this.optTodayPlanKeep);
            this.pnlCalendar.Controls.Add(this.cmdIntensity_5);
            this.pnlCalendar.Controls.Add(this.cmdIntensity_4);
            this.pnlCalendar.Controls.Add(this.cmdIntensity_3);
            this.pnlCalendar.Controls.Add(this.cmdIntensity_2);
            this.pnlCalendar.Controls.Add(this.cmdIntensity_1);
            this.pnlCalendar.Controls.Add(this.cmdIntensity_0);
            this.pnlCalendar.Controls.Add(this.dgvCalendar);
            this.pnlCalendar.Controls.Add(this.lblCalendar);
            this.pnlCalendar.Controls.Add(this.lblTodayPlanAdaptInfo);
            this.pnlCalendar.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlCalendar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlCalendar.Location = new System.Drawing.Point(424, 200);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Size = new System.Drawing.Size(368, 300);
            this.pnlCalendar.TabIndex = 5;
            // 
            // cmdIntensity_5
            // 
            this.cmdIntensity_5.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdIntensity_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdIntensity_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdIntensity_5.Location = new System.Drawing.Point(288, 240);
            this.cmdIntensity_5.Name = "cmdIntensity_5";
            this.cmdIntensity_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdIntensity_5.Size = new System.Drawing.Size(56, 37);
            this.cmdIntensity_5.TabIndex = 7;
            this.cmdIntensity_5.Text = "Se&hr viel§03666§";
            this.cmdIntensity_5.UseVisualStyleBackColor = false;
            this.cmdIntensity_5.Click += new System.EventHandler(this.cmdIntensity_Click);
            // 
            // cmdIntensity_4
            // 
            this.cmdIntensity_4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdIntensity_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdIntensity_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdIntensity_4.Location = new System.Drawing.Point(232, 240);
            this.cmdIntensity_4.Name = "cmdIntensity_4";
            this.cmdIntensity_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdIntensity_4.Size = new System.Drawing.Size(56, 37);
            this.cmdIntensity_4.TabIndex = 6;
            this.cmdIntensity_4.Text = "&Viel§03667§";
            this.cmdIntensity_4.UseVisualStyleBackColor = false;
            this.cmdIntensity_4.Click += new System.EventHandler(this.cmdIntensity_Click);
            // 
            // cmdIntensity_3
            // 
            this.cmdIntensity_3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdIntensity_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdIntensity_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdIntensity_3.Location = new System.Drawing.Point(176, 240);
            this.cmdIntensity_3.Name = "cmdIntensity_3";
            this.cmdIntensity_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdIntensity_3.Size = new System.Drawing.Size(56, 37);
            this.cmdIntensity_3.TabIndex = 5;
            this.cmdIntensity_3.Text = "&Normal§03668§";
            this.cmdIntensity_3.UseVisualStyleBackColor = false;
            this.cmdIntensity_3.Click += new System.EventHandler(this.cmdIntensity_Click);
            // 
            // cmdIntensity_2
            // 
            this.cmdIntensity_2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdIntensity_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdIntensity_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdIntensity_2.Location = new System.Drawing.Point(120, 240);
            this.cmdIntensity_2.Name = "cmdIntensity_2";
            this.cmdIntensity_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdIntensity_2.Size = new System.Drawing.Size(56, 37);
            this.cmdIntensity_2.TabIndex = 4;
            this.cmdIntensity_2.Text = "&Wenig§03669§";
            this.cmdIntensity_2.UseVisualStyleBackColor = false;
            this.cmdIntensity_2.Click += new System.EventHandler(this.cmdIntensity_Click);
            // 
            // cmdIntensity_1
            // 
            this.cmdIntensity_1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdIntensity_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdIntensity_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdIntensity_1.Location = new System.Drawing.Point(64, 240);
            this.cmdIntensity_1.Name = "cmdIntensity_1";
            this.cmdIntensity_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdIntensity_1.Size = new System.Drawing.Size(56, 37);
            this.cmdIntensity_1.TabIndex = 3;
            this.cmdIntensity_1.Text = "&Sehr wenig§03670§";
            this.cmdIntensity_1.UseVisualStyleBackColor = false;
            this.cmdIntensity_1.Click += new System.EventHandler(this.cmdIntensity_Click);
            // 
            // cmdIntensity_0
            // 
            this.cmdIntensity_0.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.cmdIntensity_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdIntensity_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdIntensity_0.Location = new System.Drawing.Point(8, 240);
            this.cmdIntensity_0.Name = "cmdIntensity_0";
            this.cmdIntensity_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdIntensity_0.Size = new System.Drawing.Size(56, 37);
            this.cmdIntensity_0.TabIndex = 2;
            this.cmdIntensity_0.Text = "&Gar nicht§03671§";
            this.cmdIntensity_0.UseVisualStyleBackColor = false;
            this.cmdIntensity_0.Click += new System.EventHandler(this.cmdIntensity_Click);
            // 
            // dgvCalendar
            // 
            this.dgvCalendar.AllowUserToAddRows = false;
            this.dgvCalendar.AllowUserToDeleteRows = false;
            this.dgvCalendar.AllowUserToResizeColumns = false;
            this.dgvCalendar.AllowUserToResizeRows = false;
            this.dgvCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvCalendar.BackgroundColor = System.Drawing.SystemColors.Highlight;
            this.dgvCalendar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCalendar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F);
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("de-DE");
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalendar.DefaultCellStyle = DataGridViewCellStyle1;
            this.dgvCalendar.Location = new System.Drawing.Point(0, 24);
            this.dgvCalendar.Name = "dgvCalendar";
            this.dgvCalendar.ReadOnly = true;
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F);
            DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("de-DE");
            DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalendar.RowHeadersDefaultCellStyle = DataGridViewCellStyle2;
            this.dgvCalendar.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCalendar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCalendar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            this.dgvCalendar.ShowCellErrors = false;
            this.dgvCalendar.ShowCellToolTips = false;
            this.dgvCalendar.ShowEditingIcon = false;
            this.dgvCalendar.ShowRowErrors = false;
            this.dgvCalendar.Size = new System.Drawing.Size(360, 212);
            this.dgvCalendar.TabIndex = 1;
            this.dgvCalendar.Text = "DataGridView1";
            this.dgvCalendar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvCalendar_KeyPress);
            // 
            // lblCalendar
            // 
            this.lblCalendar.AutoSize = true;
            this.lblCalendar.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCalendar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCalendar.Location = new System.Drawing.Point(0, 1);
            this.lblCalendar.Name = "lblCalendar";
            this.lblCalendar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCalendar.Size = new System.Drawing.Size(367, 14);
            this.lblCalendar.TabIndex = 0;
            this.lblCalendar.Text = "Wie intensiv möchten Sie an den einzelnen Tagen lernen?§03672§";
            // 
            // lblTodayPlanAdaptInfo
            // 
            this.lblTodayPlanAdaptInfo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblTodayPlanAdaptInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblTodayPlanAdaptInfo.Location = new System.Drawing.Point(8, 280);
            this.lblTodayPlanAdaptInfo.Name = "lblTodayPlanAdaptInfo";
            this.lblTodayPlanAdaptInfo.Size = new System.Drawing.Size(352, 16);
            this.lblTodayPlanAdaptInfo.TabIndex = 35;
            this.lblTodayPlanAdaptInfo.Text = "Die neuen Sollwerte werden dem aktuellen Lernstand angepasst.§03673§";
            this.lblTodayPlanAdaptInfo.Visible = false;
            // 
            // txtEndDate
            // 
            this.txtEndDate.AcceptsReturn = true;
            this.txtEndDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtEndDate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtEndDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEndDate.Location = new System.Drawing.Point(264, 5);
            this.txtEndDate.MaxLength = 0;
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEndDate.Size = new System.Drawing.Size(96, 20);
            this.txtEndDate.TabIndex = 5;
            this.txtEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEndDate.Visible = false;
            this.txtEndDate.TextChanged += new System.EventHandler(this.txtEndDate_TextChanged);
            this.txtEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndDate_KeyPress);
            this.txtEndDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtEndDate_Validating);
            // 
            // lblDateInfo
            // 
            this.lblDateInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDateInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblDateInfo.Location = new System.Drawing.Point(0, 8);
            this.lblDateInfo.Name = "lblDateInfo";
            this.lblDateInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDateInfo.Size = new System.Drawing.Size(256, 14);
            this.lblDateInfo.TabIndex = 0;
            this.lblDateInfo.Text = "Geschätztes &Ende des Tutoriums:§03674§";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(592, 507);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(88, 25);
            this.cmdOK.TabIndex = 8;
            this.cmdOK.Text = "&OK§03675§";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(686, 508);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(88, 25);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Abbrechen§03676§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEndDate.Location = new System.Drawing.Point(264, 5);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(96, 20);
            this.lblEndDate.TabIndex = 1;
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemainingLearnDaysCapt
            // 
            this.lblRemainingLearnDaysCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRemainingLearnDaysCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblRemainingLearnDaysCapt.Location = new System.Drawing.Point(0, 32);
            this.lblRemainingLearnDaysCapt.Name = "lblRemainingLearnDaysCapt";
            this.lblRemainingLearnDaysCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRemainingLearnDaysCapt.Size = new System.Drawing.Size(256, 14);
            this.lblRemainingLearnDaysCapt.TabIndex = 2;
            this.lblRemainingLearnDaysCapt.Text = "Anzahl der Lerntage bei täglichem Lernen:§03677§";
            // 
            // lblRemainingLearnDays
            // 
            this.lblRemainingLearnDays.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblRemainingLearnDays.Location = new System.Drawing.Point(256, 29);
            this.lblRemainingLearnDays.Name = "lblRemainingLearnDays";
            this.lblRemainingLearnDays.Size = new System.Drawing.Size(48, 20);
            this.lblRemainingLearnDays.TabIndex = 3;
            this.lblRemainingLearnDays.Text = "0";
            this.lblRemainingLearnDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblModel
            // 
            this.lblModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModel.BackColor = System.Drawing.SystemColors.Control;
            this.lblModel.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblModel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblModel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblModel.Location = new System.Drawing.Point(424, 20);
            this.lblModel.Name = "lblModel";
            this.lblModel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblModel.Size = new System.Drawing.Size(266, 19);
            this.lblModel.TabIndex = 2;
            this.lblModel.Text = "#";
            // 
            // pnlRepetition
            // 
            this.pnlRepetition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRepetition.Controls.Add(this.lblMoveUp);
            this.pnlRepetition.Controls.Add(this.txtMoveUp);
            this.pnlRepetition.Controls.Add(this.cmdMoveUp);
            this.pnlRepetition.Controls.Add(this.lblMoveDown);
            this.pnlRepetition.Controls.Add(this.txtMoveDown);
            this.pnlRepetition.Controls.Add(this.cmdMoveDown);
            this.pnlRepetition.Controls.Add(this.lstRepetition);
            this.pnlRepetition.Controls.Add(this.lblRepetition);
            this.pnlRepetition.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlRepetition.Location = new System.Drawing.Point(424, 200);
            this.pnlRepetition.Name = "pnlRepetition";
            this.pnlRepetition.Size = new System.Drawing.Size(368, 300);
            this.pnlRepetition.TabIndex = 6;
            this.pnlRepetition.Visible = false;
            // 
            // lblMoveUp
            // 
            this.lblMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMoveUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMoveUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblMoveUp.Location = new System.Drawing.Point(184, 168);
            this.lblMoveUp.Name = "lblMoveUp";
            this.lblMoveUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMoveUp.Size = new System.Drawing.Size(180, 56);
            this.lblMoveUp.TabIndex = 5;
            this.lblMoveUp.Text = "Mit der folgenden Schaltfläche können Sie eine Verzögerung rückgängig machen:§036" +
                "79§";
            // 
            // txtMoveUp
            // 
            this.txtMoveUp.AcceptsReturn = true;
            this.txtMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMoveUp.BackColor = System.Drawing.SystemColors.Window;
            this.txtMoveUp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMoveUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtMoveUp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMoveUp.Location = new System.Drawing.Point(192, 226);
            this.txtMoveUp.MaxLength = 0;
            this.txtMoveUp.Name = "txtMoveUp";
            this.txtMoveUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMoveUp.Size = new System.Drawing.Size(41, 20);
            this.txtMoveUp.TabIndex = 6;
            this.txtMoveUp.Text = "7";
            this.txtMoveUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmdMoveUp
            // 
            this.cmdMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMoveUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMoveUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdMoveUp.Location = new System.Drawing.Point(240, 224);
            this.cmdMoveUp.Name = "cmdMoveUp";
            this.cmdMoveUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMoveUp.Size = new System.Drawing.Size(112, 24);
            this.cmdMoveUp.TabIndex = 7;
            this.cmdMoveUp.Text = "{{Abfrageplan: X}} Tage vorverlegen§03680§";
            this.cmdMoveUp.UseVisualStyleBackColor = false;
            this.cmdMoveUp.Click += new System.EventHandler(this.cmdMoveUp_Click);
            // 
            // lblMoveDown
            // 
            this.lblMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMoveDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMoveDown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblMoveDown.Location = new System.Drawing.Point(184, 40);
            this.lblMoveDown.Name = "lblMoveDown";
            this.lblMoveDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMoveDown.Size = new System.Drawing.Size(180, 88);
            this.lblMoveDown.TabIndex = 2;
            this.lblMoveDown.Text = "Falls Sie den Abfrageplan z.B. wegen eines Urlaubs nicht einhalten können, lassen" +
                " sich die geplanten Wiederholungen hier im Kalender verschieben:§03681§";
            // 
            // txtMoveDown
            // 
            this.txtMoveDown.AcceptsReturn = true;
            this.txtMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMoveDown.BackColor = System.Drawing.SystemColors.Window;
            this.txtMoveDown.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMoveDown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.txtMoveDown.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMoveDown.Location = new System.Drawing.Point(192, 130);
            this.txtMoveDown.MaxLength = 0;
            this.txtMoveDown.Name = "txtMoveDown";
            this.txtMoveDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMoveDown.Size = new System.Drawing.Size(41, 20);
            this.txtMoveDown.TabIndex = 3;
            this.txtMoveDown.Text = "7";
            this.txtMoveDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmdMoveDown
            // 
            this.cmdMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMoveDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMoveDown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cmdMoveDown.Location = new System.Drawing.Point(240, 128);
            this.cmdMoveDown.Name = "cmdMoveDown";
            this.cmdMoveDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMoveDown.Size = new System.Drawing.Size(112, 24);
            this.cmdMoveDown.TabIndex = 4;
            this.cmdMoveDown.Text = "{{Abfrageplan: X}} Tage verzögern§03682§";
            this.cmdMoveDown.UseVisualStyleBackColor = false;
            this.cmdMoveDown.Click += new System.EventHandler(this.cmdMoveDown_Click);
            // 
            // lstRepetition
            // 
            this.lstRepetition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRepetition.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lstRepetition.FormattingEnabled = true;
            this.lstRepetition.IntegralHeight = false;
            this.lstRepetition.ItemHeight = 14;
            this.lstRepetition.Location = new System.Drawing.Point(0, 40);
            this.lstRepetition.Name = "lstRepetition";
            this.lstRepetition.Size = new System.Drawing.Size(176, 256);
            this.lstRepetition.TabIndex = 1;
            // 
            // lblRepetition
            // 
            this.lblRepetition.AutoSize = true;
            this.lblRepetition.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRepetition.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRepetition.Location = new System.Drawing.Point(0, 16);
            this.lblRepetition.Name = "lblRepetition";
            this.lblRepetition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRepetition.Size = new System.Drawing.Size(297, 14);
            this.lblRepetition.TabIndex = 0;
            this.lblRepetition.Text = "Im Abfrageplan festgelegte Wiederholungen:§03683§";
            // 
            // lblEstimatedNewVocsCapt
            // 
            this.lblEstimatedNewVocsCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEstimatedNewVocsCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblEstimatedNewVocsCapt.Location = new System.Drawing.Point(0, 80);
            this.lblEstimatedNewVocsCapt.Name = "lblEstimatedNewVocsCapt";
            this.lblEstimatedNewVocsCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEstimatedNewVocsCapt.Size = new System.Drawing.Size(256, 14);
            this.lblEstimatedNewVocsCapt.TabIndex = 8;
            this.lblEstimatedNewVocsCapt.Text = "{{Tagespensum: X V+einträge.}} Davon neu vom Vorrat: durchschnittlich {{Y V+einträ" +
                "ge}}§03684§";
            // 
            // lblEstimatedVocSumCapt
            // 
            this.lblEstimatedVocSumCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEstimatedVocSumCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblEstimatedVocSumCapt.Location = new System.Drawing.Point(0, 56);
            this.lblEstimatedVocSumCapt.Name = "lblEstimatedVocSumCapt";
            this.lblEstimatedVocSumCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEstimatedVocSumCapt.Size = new System.Drawing.Size(256, 14);
            this.lblEstimatedVocSumCapt.TabIndex = 5;
            this.lblEstimatedVocSumCapt.Text = "Geschätztes mittleres Tagespensum:§03685§";
            // 
            // lblEstimatedRepeatVocsCapt
            // 
            this.lblEstimatedRepeatVocsCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEstimatedRepeatVocsCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblEstimatedRepeatVocsCapt.Location = new System.Drawing.Point(0, 104);
            this.lblEstimatedRepeatVocsCapt.Name = "lblEstimatedRepeatVocsCapt";
            this.lblEstimatedRepeatVocsCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEstimatedRepeatVocsCapt.Size = new System.Drawing.Size(256, 14);
            this.lblEstimatedRepeatVocsCapt.TabIndex = 11;
            this.lblEstimatedRepeatVocsCapt.Text = "{{Tagespensum: X V+einträge.}} Davon Wiederholung: durchschnittlich {{Y V+einträge}" +
                "}§03686§";
            // 
            // lblEstimatedVocSum
            // 
            this.lblEstimatedVocSum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEstimatedVocSum.Location = new System.Drawing.Point(256, 53);
            this.lblEstimatedVocSum.Name = "lblEstimatedVocSum";
            this.lblEstimatedVocSum.Size = new System.Drawing.Size(48, 20);
            this.lblEstimatedVocSum.TabIndex = 6;
            this.lblEstimatedVocSum.Text = "0";
            this.lblEstimatedVocSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEstimatedNewVocs
            // 
            this.lblEstimatedNewVocs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblEstimatedNewVocs.Location = new System.Drawing.Point(256, 77);
            this.lblEstimatedNewVocs.Name = "lblEstimatedNewVocs";
            this.lblEstimatedNewVocs.Size = new System.Drawing.Size(48, 20);
            this.lblEstimatedNewVocs.TabIndex = 9;
            this.lblEstimatedNewVocs.Text = "0";
            this.lblEstimatedNewVocs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEstimatedRepeatVocs
            // 
            this.lblEstimatedRepeatVocs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblEstimatedRepeatVocs.Location = new System.Drawing.Point(256, 101);
            this.lblEstimatedRepeatVocs.Name = "lblEstimatedRepeatVocs";
            this.lblEstimatedRepeatVocs.Size = new System.Drawing.Size(48, 20);
            this.lblEstimatedRepeatVocs.TabIndex = 12;
            this.lblEstimatedRepeatVocs.Text = "0";
            this.lblEstimatedRepeatVocs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEstimatedVocSumUnit
            // 
            this.lblEstimatedVocSumUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEstimatedVocSumUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEstimatedVocSumUnit.Location = new System.Drawing.Point(304, 56);
            this.lblEstimatedVocSumUnit.Name = "lblEstimatedVocSumUnit";
            this.lblEstimatedVocSumUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEstimatedVocSumUnit.Size = new System.Drawing.Size(65, 14);
            this.lblEstimatedVocSumUnit.TabIndex = 7;
            this.lblEstimatedVocSumUnit.Text = "Einträge§03687§";
            // 
            // lblEstimatedNewVocsUnit
            // 
            this.lblEstimatedNewVocsUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEstimatedNewVocsUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblEstimatedNewVocsUnit.Location = new System.Drawing.Point(304, 80);
            this.lblEstimatedNewVocsUnit.Name = "lblEstimatedNewVocsUnit";
            this.lblEstimatedNewVocsUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEstimatedNewVocsUnit.Size = new System.Drawing.Size(65, 14);
            this.lblEstimatedNewVocsUnit.TabIndex = 10;
            this.lblEstimatedNewVocsUnit.Text = "Einträge§03688§";
            // 
            // lblEstimatedRepeatVocsUnit
            // 
            this.lblEstimatedRepeatVocsUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEstimatedRepeatVocsUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblEstimatedRepeatVocsUnit.Location = new System.Drawing.Point(304, 104);
            this.lblEstimatedRepeatVocsUnit.Name = "lblEstimatedRepeatVocsUnit";
            this.lblEstimatedRepeatVocsUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEstimatedRepeatVocsUnit.Size = new System.Drawing.Size(65, 14);
            this.lblEstimatedRepeatVocsUnit.TabIndex = 13;
            this.lblEstimatedRepeatVocsUnit.Text = "Einträge§03689§";
            // 
            // lblRemainingLearnDaysUnit
            // 
            this.lblRemainingLearnDaysUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRemainingLearnDaysUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblRemainingLearnDaysUnit.Location = new System.Drawing.Point(304, 32);
            this.lblRemainingLearnDaysUnit.Name = "lblRemainingLearnDaysUnit";
            this.lblRemainingLearnDaysUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRemainingLearnDaysUnit.Size = new System.Drawing.Size(65, 14);
            this.lblRemainingLearnDaysUnit.TabIndex = 4;
            this.lblRemainingLearnDaysUnit.Text = "Tage§03690§";
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInfo.Controls.Add(this.lblEstimatedVocSum);
            this.pnlInfo.Controls.Add(this.lblRemainingLearnDaysUnit);
            this.pnlInfo.Controls.Add(this.lblEstimatedRepeatVocsUnit);
            this.pnlInfo.Controls.Add(this.lblEstimatedNewVocsUnit);
            this.pnlInfo.Controls.Add(this.lblEstimatedVocSumUnit);
            this.pnlInfo.Controls.Add(this.lblEstimatedRepeatVocs);
            this.pnlInfo.Controls.Add(this.lblEstimatedNewVocs);
            this.pnlInfo.Controls.Add(this.lblRemainingLearnDays);
            this.pnlInfo.Controls.Add(this.lblEstimatedRepeatVocsCapt);
            this.pnlInfo.Controls.Add(this.lblEstimatedNewVocsCapt);
            this.pnlInfo.Controls.Add(this.lblEstimatedVocSumCapt);
            this.pnlInfo.Controls.Add(this.lblRemainingLearnDaysCapt);
            this.pnlInfo.Controls.Add(this.lblDateInfo);
            this.pnlInfo.Controls.Add(this.lblEndDate);
            this.pnlInfo.Controls.Add(this.txtEndDate);
            this.pnlInfo.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlInfo.Location = new System.Drawing.Point(424, 64);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(369, 129);
            this.pnlInfo.TabIndex = 4;
            // 
            // wTutStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(794, 540);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.cmdChangeModel);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tabTutor);
            this.Controls.Add(this.lblTutorCapt);
            this.Controls.Add(this.cmdStandard);
            this.Controls.Add(this.pnlCalendar);
            this.Controls.Add(this.pnlRepetition);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(-4, -4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wTutStart";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.tabTutor.ResumeLayout(false);
            this.tpgSelAndSort.ResumeLayout(false);
            this.tpgSelAndSort.PerformLayout();
            this.pnlSort.ResumeLayout(false);
            this.pnlSort.PerformLayout();
            this.tpgUnitSize.ResumeLayout(false);
            this.tpgUnitSize.PerformLayout();
            this.pnlCurve.ResumeLayout(false);
            this.pnlCurve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCurve)).EndInit();
            this.pnlVocsPerDay.ResumeLayout(false);
            this.pnlVocsPerDay.PerformLayout();
            this.pnlNewVocsPerDay.ResumeLayout(false);
            this.pnlNewVocsPerDay.PerformLayout();
            this.tpgTutSys.ResumeLayout(false);
            this.tpgTutSys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.tpgTutPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTutPic)).EndInit();
            this.pnlCalendar.ResumeLayout(false);
            this.pnlCalendar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendar)).EndInit();
            this.pnlRepetition.ResumeLayout(false);
            this.pnlRepetition.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Label lblSelected;
        internal System.Windows.Forms.Label lblFilterCapt;
        internal System.Windows.Forms.RadioButton optSelectionOld;
        internal System.Windows.Forms.RadioButton optSelectionAll;
        internal System.Windows.Forms.Button cmdSort;
        internal System.Windows.Forms.Label lblSortCapt;
        internal System.Windows.Forms.Label lblSortTitle;
        internal System.Windows.Forms.Panel pnlSort;
        internal System.Windows.Forms.Label lblVocsPerDayCapt;
        internal System.Windows.Forms.Label lblVocsPerDayUnit;
        internal System.Windows.Forms.Label lblStrict;
        internal System.Windows.Forms.Label lblAcceptCapt;
        internal System.Windows.Forms.Label lblTutSys;
        internal System.Windows.Forms.Label lblTo;
        internal System.Windows.Forms.Label lblRefuseCapt2;
        internal System.Windows.Forms.Label lblVocsPerDayInfo;
        internal System.Windows.Forms.Label lblStrictCapt;
        internal System.Windows.Forms.Label lblRefuseCapt;
        internal System.Windows.Forms.Label lblSysCapt;
        internal System.Windows.Forms.ComboBox cboVocsPerDay;
        internal System.Windows.Forms.TextBox txtVocsPerDay;
        internal System.Windows.Forms.ComboBox cboStrict;
        internal System.Windows.Forms.TextBox txtAccept;
        internal System.Windows.Forms.ComboBox cboTutSys;
        internal System.Windows.Forms.TextBox txtRefuseMin;
        internal System.Windows.Forms.TextBox txtRefuseMax;
        internal System.Windows.Forms.Button cmdStandard;
        internal System.Windows.Forms.PictureBox picBox;
        internal System.Windows.Forms.Button cmdTutOwnPic;
        internal System.Windows.Forms.ListBox lstTutPic;
        internal System.Windows.Forms.ComboBox cboTutPic;
        internal System.Windows.Forms.CheckedListBox lstTrait;
        internal System.Windows.Forms.PictureBox picTutPic;
        internal System.Windows.Forms.Label lblTutPic;
        internal System.Windows.Forms.Label lblSelectCharacter;
        internal System.Windows.Forms.TabControl tabTutor;
        internal System.Windows.Forms.Label lblTutorCapt;
        internal System.Windows.Forms.TabPage tpgSelAndSort;
        internal System.Windows.Forms.TabPage tpgUnitSize;
        internal System.Windows.Forms.TabPage tpgTutPic;
        internal System.Windows.Forms.TabPage tpgTutSys;
        internal System.Windows.Forms.Label lblCurvePos;
        internal System.Windows.Forms.Label lblCurveAvg;
        internal System.Windows.Forms.Label lblCurveNeg;
        internal System.Windows.Forms.Label lblCurveEnd;
        internal System.Windows.Forms.Label lblCurveMid;
        internal System.Windows.Forms.Label lblCurveBegin;
        internal System.Windows.Forms.Label lblCurve;
        internal System.Windows.Forms.PictureBox picCurve;
        internal System.Windows.Forms.Panel pnlCalendar;
        internal System.Windows.Forms.Button cmdIntensity_5;
        internal System.Windows.Forms.Button cmdIntensity_4;
        internal System.Windows.Forms.Button cmdIntensity_3;
        internal System.Windows.Forms.Button cmdIntensity_2;
        internal System.Windows.Forms.Button cmdIntensity_1;
        internal System.Windows.Forms.Button cmdIntensity_0;
        internal System.Windows.Forms.DataGridView dgvCalendar;
        internal System.Windows.Forms.Label lblCalendar;
        internal System.Windows.Forms.Label lblDateInfo;
        internal System.Windows.Forms.TextBox txtEndDate;
        internal System.Windows.Forms.Button cmdOK;
        internal System.Windows.Forms.Button cmdCancel;
        internal System.Windows.Forms.RadioButton optTodayPlanKeep;
        internal System.Windows.Forms.RadioButton optTodayPlanAdapt;
        internal System.Windows.Forms.Label lblEndDate;
        internal System.Windows.Forms.Label lblRemainingLearnDaysCapt;
        internal System.Windows.Forms.Label lblRemainingLearnDays;
        internal System.Windows.Forms.Label lblTodayPlanAdaptInfo;
        internal System.Windows.Forms.Button cmdRandomTrait;
        internal System.Windows.Forms.RadioButton optSelectionNew;
        internal System.Windows.Forms.Button cmdAddToSelection;
        internal System.Windows.Forms.Button cmdNewSelection;
        internal System.Windows.Forms.Label lblSelectionWarning;
        internal System.Windows.Forms.Button cmdChangeModel;
        internal System.Windows.Forms.Label lblModel;
        internal System.Windows.Forms.TextBox txtNewVocsPerDayMax;
        private System.Windows.Forms.Panel pnlRepetition;
        internal System.Windows.Forms.ListBox lstRepetition;
        internal System.Windows.Forms.Label lblRepetition;
        internal System.Windows.Forms.Label lblMoveDown;
        internal System.Windows.Forms.TextBox txtMoveDown;
        internal System.Windows.Forms.Button cmdMoveDown;
        internal System.Windows.Forms.Label lblMoveUp;
        internal System.Windows.Forms.TextBox txtMoveUp;
        internal System.Windows.Forms.Button cmdMoveUp;
        internal System.Windows.Forms.Panel pnlNewVocsPerDay;
        internal System.Windows.Forms.Label lblNewVocsPerDayCapt;
        internal System.Windows.Forms.TextBox txtNewVocsPerDayMin;
        internal System.Windows.Forms.Label lblNewVocsPerDayTo;
        internal System.Windows.Forms.Panel pnlVocsPerDay;
        internal System.Windows.Forms.Label lblEstimatedNewVocsCapt;
        internal System.Windows.Forms.Label lblEstimatedVocSumCapt;
        internal System.Windows.Forms.Label lblEstimatedRepeatVocsCapt;
        internal System.Windows.Forms.Label lblEstimatedVocSum;
        internal System.Windows.Forms.Label lblEstimatedNewVocs;
        internal System.Windows.Forms.Label lblEstimatedRepeatVocs;
        internal System.Windows.Forms.Label lblEstimatedVocSumUnit;
        internal System.Windows.Forms.Label lblEstimatedNewVocsUnit;
        internal System.Windows.Forms.Label lblEstimatedRepeatVocsUnit;
        internal System.Windows.Forms.Label lblRemainingLearnDaysUnit;
        internal System.Windows.Forms.CheckBox chkThrowBack;
        internal System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlCurve;
        internal System.Windows.Forms.Label lblCurveInfo;
        internal System.Windows.Forms.Label lblEvaluation;
        internal System.Windows.Forms.ComboBox cboTutUnitSizeSuggestMode;
        internal System.Windows.Forms.Label lblTutUnitSizeSuggestMode;
        internal System.Windows.Forms.CheckBox chkIncludeNewVocs;
        internal System.Windows.Forms.CheckBox chkFillWithLearnedVocs;
        internal System.Windows.Forms.CheckBox chkSetLearnSys;
        internal System.Windows.Forms.Label lblUnitSize;
    }
}
