namespace Vok.GUI.Win.Export.Text
{
    partial class wTextFile : System.Windows.Forms.UserControl, IwExport
    {
        /// <summary>
        /// Component overrides dispose to clean up the component list.
        /// </summary>
        /// <param name="disposing">true if managed resource should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            tabText = new System.Windows.Forms.TabControl();
            tpgCont = new System.Windows.Forms.TabPage();
            cboControls = new System.Windows.Forms.ComboBox();
            lblContInsert = new System.Windows.Forms.Label();
            lblLastText = new System.Windows.Forms.Label();
            lblFirstText = new System.Windows.Forms.Label();
            lblCont = new System.Windows.Forms.Label();
            txtLast = new System.Windows.Forms.TextBox();
            txtFirst = new System.Windows.Forms.TextBox();
            cboCont = new System.Windows.Forms.ComboBox();
            txtCont = new System.Windows.Forms.TextBox();
            cmdTipp = new System.Windows.Forms.Button();
            cmdStandard = new System.Windows.Forms.Button();
            tpgSettings = new System.Windows.Forms.TabPage();
            cboAddMarkStyle = new System.Windows.Forms.ComboBox();
            chkAddMark = new System.Windows.Forms.CheckBox();
            pnlLoadMode = new System.Windows.Forms.Panel();
            optOverwrite = new System.Windows.Forms.RadioButton();
            optAppend = new System.Windows.Forms.RadioButton();
            chkAvoidTwins = new System.Windows.Forms.CheckBox();
            lblPreviewChar = new System.Windows.Forms.Label();
            cboEncoding = new System.Windows.Forms.ComboBox();
            txtPreviewChar = new System.Windows.Forms.TextBox();
            cboGapStyle = new System.Windows.Forms.ComboBox();
            txtNum = new System.Windows.Forms.TextBox();
            cboMedMarkStyle = new System.Windows.Forms.ComboBox();
            cboMedStyle = new System.Windows.Forms.ComboBox();
            cboGapMarkStyle = new System.Windows.Forms.ComboBox();
            pnlShowAdd = new System.Windows.Forms.Panel();
            chkShowAddPuz = new System.Windows.Forms.CheckBox();
            chkShowAddRig = new System.Windows.Forms.CheckBox();
            chkShowAddWro = new System.Windows.Forms.CheckBox();
            chkShowAddInf = new System.Windows.Forms.CheckBox();
            lblEncoding = new System.Windows.Forms.Label();
            chkMedMark = new System.Windows.Forms.CheckBox();
            chkShowMed = new System.Windows.Forms.CheckBox();
            chkUseSep = new System.Windows.Forms.CheckBox();
            chkGapMark = new System.Windows.Forms.CheckBox();
            chkShowAddAdd = new System.Windows.Forms.CheckBox();
            chkGapLen = new System.Windows.Forms.CheckBox();
            lblPreview = new System.Windows.Forms.Label();
            lblGapStyle = new System.Windows.Forms.Label();
            lblNumCapt = new System.Windows.Forms.Label();
            tpgSep = new System.Windows.Forms.TabPage();
            chkSepProtectedSpace = new System.Windows.Forms.CheckBox();
            lblSepNumOther = new System.Windows.Forms.Label();
            lblSepNumRoman = new System.Windows.Forms.Label();
            chkSepNumAsterisk = new System.Windows.Forms.CheckBox();
            chkSepNumPlus = new System.Windows.Forms.CheckBox();
            chkSepNumMinus = new System.Windows.Forms.CheckBox();
            chkSepNumRomanSmBracks = new System.Windows.Forms.CheckBox();
            chkSepNumRomanSmBrack = new System.Windows.Forms.CheckBox();
            chkSepNumRomanSmDot = new System.Windows.Forms.CheckBox();
            chkSepUseSrt = new System.Windows.Forms.CheckBox();
            chkSepUseTrim = new System.Windows.Forms.CheckBox();
            chkSepNumUsePar = new System.Windows.Forms.CheckBox();
            chkSepNumOther = new System.Windows.Forms.CheckBox();
            txtSepNumOther = new System.Windows.Forms.TextBox();
            chkSepNumRomanCapBracks = new System.Windows.Forms.CheckBox();
            chkSepNumRomanCapBrack = new System.Windows.Forms.CheckBox();
            chkSepNumRomanCapDot = new System.Windows.Forms.CheckBox();
            chkSepNumAbcBracks = new System.Windows.Forms.CheckBox();
            chkSepNumAbcBrack = new System.Windows.Forms.CheckBox();
            chkSepNumAbcDot = new System.Windows.Forms.CheckBox();
            chkSepNum123Bracks = new System.Windows.Forms.CheckBox();
            chkSepNum123Brack = new System.Windows.Forms.CheckBox();
            chkSepNum123Dot = new System.Windows.Forms.CheckBox();
            lblSepNum = new System.Windows.Forms.Label();
            chkSepTabTag = new System.Windows.Forms.CheckBox();
            chkSepTabOther = new System.Windows.Forms.CheckBox();
            chkSepTabFwd = new System.Windows.Forms.CheckBox();
            chkSepTabMinus = new System.Windows.Forms.CheckBox();
            txtSepTabOther = new System.Windows.Forms.TextBox();
            lblSepTab = new System.Windows.Forms.Label();
            chkSepParTag = new System.Windows.Forms.CheckBox();
            chkSepParOther = new System.Windows.Forms.CheckBox();
            chkSepParParMark = new System.Windows.Forms.CheckBox();
            chkSepParSlash = new System.Windows.Forms.CheckBox();
            txtSepParOther = new System.Windows.Forms.TextBox();
            lblSepPar = new System.Windows.Forms.Label();
            chkSepWrdOther = new System.Windows.Forms.CheckBox();
            chkSepWrdSlash = new System.Windows.Forms.CheckBox();
            chkSepWrdSemiColon = new System.Windows.Forms.CheckBox();
            chkSepWrdComma = new System.Windows.Forms.CheckBox();
            txtSepWrdOther = new System.Windows.Forms.TextBox();
            lblSepWrd = new System.Windows.Forms.Label();
            tpgStyleImport = new System.Windows.Forms.TabPage();
            cmdStyleImportReset = new System.Windows.Forms.Button();
            cmdStyleImportPropsNone = new System.Windows.Forms.Button();
            cmdStyleImportPropsAll = new System.Windows.Forms.Button();
            lstStyleImportProps = new System.Windows.Forms.CheckedListBox();
            lblStyleImportProps = new System.Windows.Forms.Label();
            cmdStyleImportDown = new System.Windows.Forms.Button();
            cmdStyleImportUp = new System.Windows.Forms.Button();
            cmdStyleImportNone = new System.Windows.Forms.Button();
            cmdStyleImportAll = new System.Windows.Forms.Button();
            lstStyleImport = new System.Windows.Forms.CheckedListBox();
            lblStyImport = new System.Windows.Forms.Label();
            lblStyleImportInfo = new System.Windows.Forms.Label();
            tpgStyleExport = new System.Windows.Forms.TabPage();
            cmdStyleExportPropsNone = new System.Windows.Forms.Button();
            cmdStyleExportPropsAll = new System.Windows.Forms.Button();
            lstStyleExportProps = new System.Windows.Forms.CheckedListBox();
            lblStyleExportProps = new System.Windows.Forms.Label();
            lblStyleExportInfo = new System.Windows.Forms.Label();
            lblWarning = new System.Windows.Forms.Label();
            lblLoadHead = new System.Windows.Forms.Label();
            lblSaveHead = new System.Windows.Forms.Label();
            tabText.SuspendLayout();
            tpgCont.SuspendLayout();
            tpgSettings.SuspendLayout();
            pnlLoadMode.SuspendLayout();
            pnlShowAdd.SuspendLayout();
            tpgSep.SuspendLayout();
            tpgStyleImport.SuspendLayout();
            tpgStyleExport.SuspendLayout();
            SuspendLayout();
            // 
            // tabText
            // 
            tabText.Controls.Add(tpgCont);
            tabText.Controls.Add(tpgSettings);
            tabText.Controls.Add(tpgSep);
            tabText.Controls.Add(tpgStyleImport);
            tabText.Controls.Add(tpgStyleExport);
            tabText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            tabText.ForeColor = System.Drawing.SystemColors.ControlText;
            tabText.ItemSize = new System.Drawing.Size(42, 18);
            tabText.Location = new System.Drawing.Point(12, 56);
            tabText.Name = "tabText";
            tabText.SelectedIndex = 1;
            tabText.Size = new System.Drawing.Size(480, 372);
            tabText.TabIndex = 0;
            // 
            // tpgCont
            // 
            tpgCont.BackColor = System.Drawing.SystemColors.Highlight;
            tpgCont.Controls.Add(cboControls);
            tpgCont.Controls.Add(lblContInsert);
            tpgCont.Controls.Add(lblLastText);
            tpgCont.Controls.Add(lblFirstText);
            tpgCont.Controls.Add(lblCont);
            tpgCont.Controls.Add(txtLast);
            tpgCont.Controls.Add(txtFirst);
            tpgCont.Controls.Add(cboCont);
            tpgCont.Controls.Add(txtCont);
            tpgCont.Controls.Add(cmdTipp);
            tpgCont.Controls.Add(cmdStandard);
            tpgCont.ForeColor = System.Drawing.SystemColors.HighlightText;
            tpgCont.Location = new System.Drawing.Point(4, 22);
            tpgCont.Name = "tpgCont";
            tpgCont.Size = new System.Drawing.Size(472, 346);
            tpgCont.TabIndex = 1;
            tpgCont.Text = "&Aufbau§03355§";
            tpgCont.UseVisualStyleBackColor = true;
            // 
            // cboControls
            // 
            cboControls.BackColor = System.Drawing.SystemColors.Window;
            cboControls.Cursor = System.Windows.Forms.Cursors.Default;
            cboControls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboControls.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboControls.ForeColor = System.Drawing.SystemColors.WindowText;
            cboControls.FormattingEnabled = true;
            cboControls.Location = new System.Drawing.Point(16, 308);
            cboControls.Name = "cboControls";
            cboControls.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboControls.Size = new System.Drawing.Size(240, 22);
            cboControls.TabIndex = 8;
            cboControls.Visible = false;
            cboControls.SelectedIndexChanged += new System.EventHandler(cboControls_SelectedIndexChanged);
            // 
            // lblContInsert
            // 
            lblContInsert.BackColor = System.Drawing.SystemColors.Highlight;
            lblContInsert.Cursor = System.Windows.Forms.Cursors.Default;
            lblContInsert.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblContInsert.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblContInsert.Location = new System.Drawing.Point(168, 94);
            lblContInsert.Name = "lblContInsert";
            lblContInsert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblContInsert.Size = new System.Drawing.Size(136, 17);
            lblContInsert.TabIndex = 2;
            lblContInsert.Text = "Element e&infügen:§03359§";
            lblContInsert.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLastText
            // 
            lblLastText.AutoSize = true;
            lblLastText.BackColor = System.Drawing.SystemColors.Highlight;
            lblLastText.Cursor = System.Windows.Forms.Cursors.Default;
            lblLastText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblLastText.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblLastText.Location = new System.Drawing.Point(16, 228);
            lblLastText.Name = "lblLastText";
            lblLastText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLastText.Size = new System.Drawing.Size(191, 16);
            lblLastText.TabIndex = 6;
            lblLastText.Text = "Abschließender Te&xt:§03356§";
            lblLastText.Visible = false;
            // 
            // lblFirstText
            // 
            lblFirstText.AutoSize = true;
            lblFirstText.BackColor = System.Drawing.SystemColors.Highlight;
            lblFirstText.Cursor = System.Windows.Forms.Cursors.Default;
            lblFirstText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblFirstText.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblFirstText.Location = new System.Drawing.Point(16, 16);
            lblFirstText.Name = "lblFirstText";
            lblFirstText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFirstText.Size = new System.Drawing.Size(174, 16);
            lblFirstText.TabIndex = 0;
            lblFirstText.Text = "&Vorlaufender Text:§03357§";
            lblFirstText.Visible = false;
            // 
            // lblCont
            // 
            lblCont.AutoSize = true;
            lblCont.BackColor = System.Drawing.SystemColors.Highlight;
            lblCont.Cursor = System.Windows.Forms.Cursors.Default;
            lblCont.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblCont.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblCont.Location = new System.Drawing.Point(16, 94);
            lblCont.Name = "lblCont";
            lblCont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCont.Size = new System.Drawing.Size(175, 16);
            lblCont.TabIndex = 4;
            lblCont.Text = "&Aufbau (Hauptteil):§08159§";
            // 
            // txtLast
            // 
            txtLast.AcceptsReturn = true;
            txtLast.BackColor = System.Drawing.SystemColors.Window;
            txtLast.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtLast.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtLast.ForeColor = System.Drawing.SystemColors.WindowText;
            txtLast.Location = new System.Drawing.Point(16, 252);
            txtLast.MaxLength = 0;
            txtLast.Multiline = true;
            txtLast.Name = "txtLast";
            txtLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtLast.Size = new System.Drawing.Size(440, 35);
            txtLast.TabIndex = 7;
            txtLast.Visible = false;
            txtLast.Enter += new System.EventHandler(txtMISC_Enter);
            // 
            // txtFirst
            // 
            txtFirst.AcceptsReturn = true;
            txtFirst.BackColor = System.Drawing.SystemColors.Window;
            txtFirst.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtFirst.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            txtFirst.Location = new System.Drawing.Point(16, 40);
            txtFirst.MaxLength = 0;
            txtFirst.Multiline = true;
            txtFirst.Name = "txtFirst";
            txtFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtFirst.Size = new System.Drawing.Size(440, 36);
            txtFirst.TabIndex = 1;
            txtFirst.Visible = false;
            txtFirst.Enter += new System.EventHandler(txtMISC_Enter);
            // 
            // cboCont
            // 
            cboCont.BackColor = System.Drawing.SystemColors.Window;
            cboCont.Cursor = System.Windows.Forms.Cursors.Default;
            cboCont.DropDownHeight = 320;
            cboCont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCont.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboCont.ForeColor = System.Drawing.SystemColors.WindowText;
            cboCont.FormattingEnabled = true;
            cboCont.IntegralHeight = false;
            cboCont.Location = new System.Drawing.Point(312, 92);
            cboCont.Name = "cboCont";
            cboCont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboCont.Size = new System.Drawing.Size(145, 22);
            cboCont.TabIndex = 3;
            cboCont.SelectedIndexChanged += new System.EventHandler(cboCont_SelectedIndexChanged);
            // 
            // txtCont
            // 
            txtCont.AcceptsReturn = true;
            txtCont.BackColor = System.Drawing.SystemColors.Window;
            txtCont.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtCont.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtCont.ForeColor = System.Drawing.SystemColors.WindowText;
            txtCont.HideSelection = false;
            txtCont.Location = new System.Drawing.Point(16, 118);
            txtCont.MaxLength = 0;
            txtCont.Multiline = true;
            txtCont.Name = "txtCont";
            txtCont.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtCont.Size = new System.Drawing.Size(440, 96);
            txtCont.TabIndex = 5;
            // 
            // cmdTipp
            // 
            cmdTipp.BackColor = System.Drawing.SystemColors.Highlight;
            cmdTipp.Cursor = System.Windows.Forms.Cursors.Default;
            cmdTipp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdTipp.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdTipp.Location = new System.Drawing.Point(264, 308);
            cmdTipp.Name = "cmdTipp";
            cmdTipp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdTipp.Size = new System.Drawing.Size(48, 25);
            cmdTipp.TabIndex = 9;
            cmdTipp.Text = "&Tipp§03360§";
            cmdTipp.UseVisualStyleBackColor = false;
            cmdTipp.Visible = false;
            cmdTipp.Click += new System.EventHandler(cmdTipp_Click);
            // 
            // cmdStandard
            // 
            cmdStandard.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStandard.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStandard.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStandard.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStandard.Location = new System.Drawing.Point(312, 308);
            cmdStandard.Name = "cmdStandard";
            cmdStandard.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStandard.Size = new System.Drawing.Size(145, 25);
            cmdStandard.TabIndex = 10;
            cmdStandard.Text = "&Standardeinstellungen§03361§";
            cmdStandard.UseVisualStyleBackColor = false;
            cmdStandard.Click += new System.EventHandler(cmdStandard_Click);
            // 
            // tpgSettings
            // 
            tpgSettings.BackColor = System.Drawing.SystemColors.Highlight;
            tpgSettings.Controls.Add(cboAddMarkStyle);
            tpgSettings.Controls.Add(chkAddMark);
            tpgSettings.Controls.Add(pnlLoadMode);
            tpgSettings.Controls.Add(chkAvoidTwins);
            tpgSettings.Controls.Add(lblPreviewChar);
            tpgSettings.Controls.Add(cboEncoding);
            tpgSettings.Controls.Add(txtPreviewChar);
            tpgSettings.Controls.Add(cboGapStyle);
            tpgSettings.Controls.Add(txtNum);
            tpgSettings.Controls.Add(cboMedMarkStyle);
            tpgSettings.Controls.Add(cboMedStyle);
            tpgSettings.Controls.Add(cboGapMarkStyle);
            tpgSettings.Controls.Add(pnlShowAdd);
            tpgSettings.Controls.Add(lblEncoding);
            tpgSettings.Controls.Add(chkMedMark);
            tpgSettings.Controls.Add(chkShowMed);
            tpgSettings.Controls.Add(chkUseSep);
            tpgSettings.Controls.Add(chkGapMark);
            tpgSettings.Controls.Add(chkShowAddAdd);
            tpgSettings.Controls.Add(chkGapLen);
            tpgSettings.Controls.Add(lblPreview);
            tpgSettings.Controls.Add(lblGapStyle);
            tpgSettings.Controls.Add(lblNumCapt);
            tpgSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            tpgSettings.Location = new System.Drawing.Point(4, 22);
            tpgSettings.Name = "tpgSettings";
            tpgSettings.Size = new System.Drawing.Size(472, 346);
            tpgSettings.TabIndex = 2;
            tpgSettings.Text = "&Einstellungen§03362§";
            tpgSettings.UseVisualStyleBackColor = true;
            // 
            // cboAddMarkStyle
            // 
            cboAddMarkStyle.BackColor = System.Drawing.SystemColors.Window;
            cboAddMarkStyle.Cursor = System.Windows.Forms.Cursors.Default;
            cboAddMarkStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboAddMarkStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            cboAddMarkStyle.FormattingEnabled = true;
            cboAddMarkStyle.Location = new System.Drawing.Point(208, 204);
            cboAddMarkStyle.Name = "cboAddMarkStyle";
            cboAddMarkStyle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboAddMarkStyle.Size = new System.Drawing.Size(161, 22);
            cboAddMarkStyle.TabIndex = 12;
            cboAddMarkStyle.Text = "ComboBox1";
            // 
            // chkAddMark
            // 
            chkAddMark.AutoSize = true;
            chkAddMark.BackColor = System.Drawing.SystemColors.Highlight;
            chkAddMark.Cursor = System.Windows.Forms.Cursors.Default;
            chkAddMark.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkAddMark.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkAddMark.Location = new System.Drawing.Point(16, 206);
            chkAddMark.Name = "chkAddMark";
            chkAddMark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkAddMark.Size = new System.Drawing.Size(204, 18);
            chkAddMark.TabIndex = 11;
            chkAddMark.Text = "Markierung der Zusatzinfos:§09929§";
            chkAddMark.UseVisualStyleBackColor = false;
            chkAddMark.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // pnlLoadMode
            // 
            pnlLoadMode.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            pnlLoadMode.BackColor = System.Drawing.SystemColors.Highlight;
            pnlLoadMode.Controls.Add(optOverwrite);
            pnlLoadMode.Controls.Add(optAppend);
            pnlLoadMode.Cursor = System.Windows.Forms.Cursors.Default;
            pnlLoadMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            pnlLoadMode.ForeColor = System.Drawing.SystemColors.HighlightText;
            pnlLoadMode.Location = new System.Drawing.Point(8, 8);
            pnlLoadMode.Name = "pnlLoadMode";
            pnlLoadMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            pnlLoadMode.Size = new System.Drawing.Size(456, 49);
            pnlLoadMode.TabIndex = 0;
            // 
            // optOverwrite
            // 
            optOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            optOverwrite.AutoSize = true;
            optOverwrite.BackColor = System.Drawing.SystemColors.Highlight;
            optOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
            optOverwrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            optOverwrite.ForeColor = System.Drawing.SystemColors.HighlightText;
            optOverwrite.Location = new System.Drawing.Point(8, 32);
            optOverwrite.Name = "optOverwrite";
            optOverwrite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optOverwrite.Size = new System.Drawing.Size(270, 18);
            optOverwrite.TabIndex = 1;
            optOverwrite.Text = "In &bestehende V+einträge hineinschreiben§03364§";
            optOverwrite.UseVisualStyleBackColor = false;
            optOverwrite.CheckedChanged += new System.EventHandler(optOverwrite_CheckedChanged);
            // 
            // optAppend
            // 
            optAppend.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            optAppend.AutoSize = true;
            optAppend.BackColor = System.Drawing.SystemColors.Highlight;
            optAppend.Checked = true;
            optAppend.Cursor = System.Windows.Forms.Cursors.Default;
            optAppend.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            optAppend.ForeColor = System.Drawing.SystemColors.HighlightText;
            optAppend.Location = new System.Drawing.Point(8, 8);
            optAppend.Name = "optAppend";
            optAppend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            optAppend.Size = new System.Drawing.Size(300, 18);
            optAppend.TabIndex = 0;
            optAppend.TabStop = true;
            optAppend.Text = "&Neue V+einträge an bestehende Liste anhängen§03365§";
            optAppend.UseVisualStyleBackColor = false;
            optAppend.CheckedChanged += new System.EventHandler(optAppend_CheckedChanged);
            // 
            // chkAvoidTwins
            // 
            chkAvoidTwins.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkAvoidTwins.AutoSize = true;
            chkAvoidTwins.BackColor = System.Drawing.SystemColors.Highlight;
            chkAvoidTwins.Checked = true;
            chkAvoidTwins.CheckState = System.Windows.Forms.CheckState.Checked;
            chkAvoidTwins.Cursor = System.Windows.Forms.Cursors.Default;
            chkAvoidTwins.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkAvoidTwins.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkAvoidTwins.Location = new System.Drawing.Point(16, 272);
            chkAvoidTwins.Name = "chkAvoidTwins";
            chkAvoidTwins.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkAvoidTwins.Size = new System.Drawing.Size(219, 18);
            chkAvoidTwins.TabIndex = 15;
            chkAvoidTwins.Text = "Doppelte V+einträge vermeiden§09784§";
            chkAvoidTwins.UseVisualStyleBackColor = false;
            // 
            // lblPreviewChar
            // 
            lblPreviewChar.AutoSize = true;
            lblPreviewChar.BackColor = System.Drawing.SystemColors.Highlight;
            lblPreviewChar.Cursor = System.Windows.Forms.Cursors.Default;
            lblPreviewChar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblPreviewChar.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblPreviewChar.Location = new System.Drawing.Point(280, 300);
            lblPreviewChar.Name = "lblPreviewChar";
            lblPreviewChar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblPreviewChar.Size = new System.Drawing.Size(88, 14);
            lblPreviewChar.TabIndex = 18;
            lblPreviewChar.Text = "Zeichen§03375§";
            // 
            // cboEncoding
            // 
            cboEncoding.BackColor = System.Drawing.SystemColors.Window;
            cboEncoding.Cursor = System.Windows.Forms.Cursors.Default;
            cboEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboEncoding.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboEncoding.ForeColor = System.Drawing.SystemColors.WindowText;
            cboEncoding.FormattingEnabled = true;
            cboEncoding.Location = new System.Drawing.Point(208, 320);
            cboEncoding.Name = "cboEncoding";
            cboEncoding.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboEncoding.Size = new System.Drawing.Size(161, 22);
            cboEncoding.TabIndex = 20;
            // 
            // txtPreviewChar
            // 
            txtPreviewChar.AcceptsReturn = true;
            txtPreviewChar.BackColor = System.Drawing.SystemColors.Window;
            txtPreviewChar.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtPreviewChar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtPreviewChar.ForeColor = System.Drawing.SystemColors.WindowText;
            txtPreviewChar.Location = new System.Drawing.Point(208, 296);
            txtPreviewChar.MaxLength = 0;
            txtPreviewChar.Name = "txtPreviewChar";
            txtPreviewChar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtPreviewChar.Size = new System.Drawing.Size(57, 20);
            txtPreviewChar.TabIndex = 17;
            txtPreviewChar.Text = "1000";
            txtPreviewChar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboGapStyle
            // 
            cboGapStyle.BackColor = System.Drawing.SystemColors.Window;
            cboGapStyle.Cursor = System.Windows.Forms.Cursors.Default;
            cboGapStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboGapStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboGapStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            cboGapStyle.FormattingEnabled = true;
            cboGapStyle.Location = new System.Drawing.Point(208, 38);
            cboGapStyle.Name = "cboGapStyle";
            cboGapStyle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboGapStyle.Size = new System.Drawing.Size(161, 22);
            cboGapStyle.TabIndex = 2;
            cboGapStyle.SelectedIndexChanged += new System.EventHandler(cboGapStyle_SelectedIndexChanged);
            // 
            // txtNum
            // 
            txtNum.AcceptsReturn = true;
            txtNum.BackColor = System.Drawing.SystemColors.Window;
            txtNum.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtNum.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNum.Location = new System.Drawing.Point(192, 14);
            txtNum.MaxLength = 0;
            txtNum.Name = "txtNum";
            txtNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNum.Size = new System.Drawing.Size(41, 20);
            txtNum.TabIndex = 1;
            txtNum.Text = "1";
            // 
            // cboMedMarkStyle
            // 
            cboMedMarkStyle.BackColor = System.Drawing.SystemColors.Window;
            cboMedMarkStyle.Cursor = System.Windows.Forms.Cursors.Default;
            cboMedMarkStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboMedMarkStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            cboMedMarkStyle.FormattingEnabled = true;
            cboMedMarkStyle.Location = new System.Drawing.Point(208, 110);
            cboMedMarkStyle.Name = "cboMedMarkStyle";
            cboMedMarkStyle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboMedMarkStyle.Size = new System.Drawing.Size(161, 22);
            cboMedMarkStyle.TabIndex = 8;
            cboMedMarkStyle.Text = "cboMedMarkStyle";
            // 
            // cboMedStyle
            // 
            cboMedStyle.BackColor = System.Drawing.SystemColors.Window;
            cboMedStyle.Cursor = System.Windows.Forms.Cursors.Default;
            cboMedStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboMedStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboMedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            cboMedStyle.FormattingEnabled = true;
            cboMedStyle.Location = new System.Drawing.Point(208, 86);
            cboMedStyle.Name = "cboMedStyle";
            cboMedStyle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboMedStyle.Size = new System.Drawing.Size(161, 22);
            cboMedStyle.TabIndex = 6;
            cboMedStyle.Visible = false;
            // 
            // cboGapMarkStyle
            // 
            cboGapMarkStyle.BackColor = System.Drawing.SystemColors.Window;
            cboGapMarkStyle.Cursor = System.Windows.Forms.Cursors.Default;
            cboGapMarkStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cboGapMarkStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            cboGapMarkStyle.FormattingEnabled = true;
            cboGapMarkStyle.Location = new System.Drawing.Point(208, 62);
            cboGapMarkStyle.Name = "cboGapMarkStyle";
            cboGapMarkStyle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboGapMarkStyle.Size = new System.Drawing.Size(161, 22);
            cboGapMarkStyle.TabIndex = 4;
            cboGapMarkStyle.Text = "cboGapMarkStyle";
            // 
            // pnlShowAdd
            // 
            pnlShowAdd.BackColor = System.Drawing.SystemColors.Highlight;
            pnlShowAdd.Controls.Add(chkShowAddPuz);
            pnlShowAdd.Controls.Add(chkShowAddRig);
            pnlShowAdd.Controls.Add(chkShowAddWro);
            pnlShowAdd.Controls.Add(chkShowAddInf);
            pnlShowAdd.Cursor = System.Windows.Forms.Cursors.Default;
            pnlShowAdd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            pnlShowAdd.ForeColor = System.Drawing.SystemColors.HighlightText;
            pnlShowAdd.Location = new System.Drawing.Point(192, 136);
            pnlShowAdd.Name = "pnlShowAdd";
            pnlShowAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            pnlShowAdd.Size = new System.Drawing.Size(240, 66);
            pnlShowAdd.TabIndex = 10;
            pnlShowAdd.Visible = false;
            // 
            // chkShowAddPuz
            // 
            chkShowAddPuz.AutoSize = true;
            chkShowAddPuz.BackColor = System.Drawing.SystemColors.Highlight;
            chkShowAddPuz.Cursor = System.Windows.Forms.Cursors.Default;
            chkShowAddPuz.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkShowAddPuz.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkShowAddPuz.Location = new System.Drawing.Point(16, 48);
            chkShowAddPuz.Name = "chkShowAddPuz";
            chkShowAddPuz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkShowAddPuz.Size = new System.Drawing.Size(128, 18);
            chkShowAddPuz.TabIndex = 3;
            chkShowAddPuz.Text = "R&ätsel-Texte§09930§";
            chkShowAddPuz.UseVisualStyleBackColor = false;
            // 
            // chkShowAddRig
            // 
            chkShowAddRig.AutoSize = true;
            chkShowAddRig.BackColor = System.Drawing.SystemColors.Highlight;
            chkShowAddRig.Cursor = System.Windows.Forms.Cursors.Default;
            chkShowAddRig.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkShowAddRig.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkShowAddRig.Location = new System.Drawing.Point(16, 0);
            chkShowAddRig.Name = "chkShowAddRig";
            chkShowAddRig.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkShowAddRig.Size = new System.Drawing.Size(166, 18);
            chkShowAddRig.TabIndex = 0;
            chkShowAddRig.Text = "&Richtige Alternativen§03370§";
            chkShowAddRig.UseVisualStyleBackColor = false;
            chkShowAddRig.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // chkShowAddWro
            // 
            chkShowAddWro.AutoSize = true;
            chkShowAddWro.BackColor = System.Drawing.SystemColors.Highlight;
            chkShowAddWro.Cursor = System.Windows.Forms.Cursors.Default;
            chkShowAddWro.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkShowAddWro.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkShowAddWro.Location = new System.Drawing.Point(16, 16);
            chkShowAddWro.Name = "chkShowAddWro";
            chkShowAddWro.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkShowAddWro.Size = new System.Drawing.Size(166, 18);
            chkShowAddWro.TabIndex = 1;
            chkShowAddWro.Text = "&Falsche Alternativen§03371§";
            chkShowAddWro.UseVisualStyleBackColor = false;
            chkShowAddWro.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // chkShowAddInf
            // 
            chkShowAddInf.AutoSize = true;
            chkShowAddInf.BackColor = System.Drawing.SystemColors.Highlight;
            chkShowAddInf.Checked = true;
            chkShowAddInf.CheckState = System.Windows.Forms.CheckState.Checked;
            chkShowAddInf.Cursor = System.Windows.Forms.Cursors.Default;
            chkShowAddInf.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkShowAddInf.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkShowAddInf.Location = new System.Drawing.Point(16, 32);
            chkShowAddInf.Name = "chkShowAddInf";
            chkShowAddInf.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkShowAddInf.Size = new System.Drawing.Size(116, 18);
            chkShowAddInf.TabIndex = 2;
            chkShowAddInf.Text = "&Lernhilfen§03372§";
            chkShowAddInf.UseVisualStyleBackColor = false;
            chkShowAddInf.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // lblEncoding
            // 
            lblEncoding.AutoSize = true;
            lblEncoding.BackColor = System.Drawing.SystemColors.Highlight;
            lblEncoding.Cursor = System.Windows.Forms.Cursors.Default;
            lblEncoding.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblEncoding.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblEncoding.Location = new System.Drawing.Point(16, 320);
            lblEncoding.Name = "lblEncoding";
            lblEncoding.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblEncoding.Size = new System.Drawing.Size(166, 14);
            lblEncoding.TabIndex = 19;
            lblEncoding.Text = "Codierung der Textdatei:§03363§";
            // 
            // chkMedMark
            // 
            chkMedMark.AutoSize = true;
            chkMedMark.BackColor = System.Drawing.SystemColors.Highlight;
            chkMedMark.Cursor = System.Windows.Forms.Cursors.Default;
            chkMedMark.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkMedMark.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkMedMark.Location = new System.Drawing.Point(16, 112);
            chkMedMark.Name = "chkMedMark";
            chkMedMark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkMedMark.Size = new System.Drawing.Size(225, 18);
            chkMedMark.TabIndex = 7;
            chkMedMark.Text = "Markierung der Media-&Verweise:§03366§";
            chkMedMark.UseVisualStyleBackColor = false;
            chkMedMark.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // chkShowMed
            // 
            chkShowMed.AutoSize = true;
            chkShowMed.BackColor = System.Drawing.SystemColors.Highlight;
            chkShowMed.Cursor = System.Windows.Forms.Cursors.Default;
            chkShowMed.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkShowMed.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkShowMed.Location = new System.Drawing.Point(16, 88);
            chkShowMed.Name = "chkShowMed";
            chkShowMed.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkShowMed.Size = new System.Drawing.Size(150, 18);
            chkShowMed.TabIndex = 5;
            chkShowMed.Text = "&Media-Verweise:§03367§";
            chkShowMed.UseVisualStyleBackColor = false;
            chkShowMed.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // chkUseSep
            // 
            chkUseSep.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkUseSep.AutoSize = true;
            chkUseSep.BackColor = System.Drawing.SystemColors.Highlight;
            chkUseSep.Checked = true;
            chkUseSep.CheckState = System.Windows.Forms.CheckState.Checked;
            chkUseSep.Cursor = System.Windows.Forms.Cursors.Default;
            chkUseSep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkUseSep.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkUseSep.Location = new System.Drawing.Point(16, 232);
            chkUseSep.Name = "chkUseSep";
            chkUseSep.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkUseSep.Size = new System.Drawing.Size(335, 18);
            chkUseSep.TabIndex = 13;
            chkUseSep.Text = "Stichwörter sind durch &Kommata und Semikola getrennt§03368§";
            chkUseSep.UseVisualStyleBackColor = false;
            // 
            // chkGapMark
            // 
            chkGapMark.AutoSize = true;
            chkGapMark.BackColor = System.Drawing.SystemColors.Highlight;
            chkGapMark.Cursor = System.Windows.Forms.Cursors.Default;
            chkGapMark.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkGapMark.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkGapMark.Location = new System.Drawing.Point(16, 64);
            chkGapMark.Name = "chkGapMark";
            chkGapMark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkGapMark.Size = new System.Drawing.Size(181, 18);
            chkGapMark.TabIndex = 3;
            chkGapMark.Text = "Markierung der Lüc&ken:§03369§";
            chkGapMark.UseVisualStyleBackColor = false;
            chkGapMark.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // chkShowAddAdd
            // 
            chkShowAddAdd.AutoSize = true;
            chkShowAddAdd.BackColor = System.Drawing.SystemColors.Highlight;
            chkShowAddAdd.Cursor = System.Windows.Forms.Cursors.Default;
            chkShowAddAdd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkShowAddAdd.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkShowAddAdd.Location = new System.Drawing.Point(16, 136);
            chkShowAddAdd.Name = "chkShowAddAdd";
            chkShowAddAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkShowAddAdd.Size = new System.Drawing.Size(170, 18);
            chkShowAddAdd.TabIndex = 9;
            chkShowAddAdd.Text = "&Zusatzinformationen:§03373§";
            chkShowAddAdd.UseVisualStyleBackColor = false;
            chkShowAddAdd.CheckStateChanged += new System.EventHandler(chkMISC_CheckStateChanged);
            // 
            // chkGapLen
            // 
            chkGapLen.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkGapLen.AutoSize = true;
            chkGapLen.BackColor = System.Drawing.SystemColors.Highlight;
            chkGapLen.Cursor = System.Windows.Forms.Cursors.Default;
            chkGapLen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkGapLen.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkGapLen.Location = new System.Drawing.Point(16, 252);
            chkGapLen.Name = "chkGapLen";
            chkGapLen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkGapLen.Size = new System.Drawing.Size(410, 18);
            chkGapLen.TabIndex = 14;
            chkGapLen.Text = "L&ücken: Anzahl der Unterstriche oder Punkte{{dots}} = Buchstabenzahl§03374§";
            chkGapLen.UseVisualStyleBackColor = false;
            // 
            // lblPreview
            // 
            lblPreview.AutoSize = true;
            lblPreview.BackColor = System.Drawing.SystemColors.Highlight;
            lblPreview.Cursor = System.Windows.Forms.Cursors.Default;
            lblPreview.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblPreview.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblPreview.Location = new System.Drawing.Point(16, 300);
            lblPreview.Name = "lblPreview";
            lblPreview.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblPreview.Size = new System.Drawing.Size(151, 14);
            lblPreview.TabIndex = 16;
            lblPreview.Text = "Länge der Vorschau:§03376§";
            // 
            // lblGapStyle
            // 
            lblGapStyle.AutoSize = true;
            lblGapStyle.BackColor = System.Drawing.SystemColors.Highlight;
            lblGapStyle.Cursor = System.Windows.Forms.Cursors.Default;
            lblGapStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblGapStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblGapStyle.Location = new System.Drawing.Point(16, 40);
            lblGapStyle.Name = "lblGapStyle";
            lblGapStyle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblGapStyle.Size = new System.Drawing.Size(134, 14);
            lblGapStyle.TabIndex = 53;
            lblGapStyle.Text = "Inhalt der Lücken:§03377§";
            // 
            // lblNumCapt
            // 
            lblNumCapt.AutoSize = true;
            lblNumCapt.BackColor = System.Drawing.SystemColors.Highlight;
            lblNumCapt.Cursor = System.Windows.Forms.Cursors.Default;
            lblNumCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblNumCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblNumCapt.Location = new System.Drawing.Point(16, 16);
            lblNumCapt.Name = "lblNumCapt";
            lblNumCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblNumCapt.Size = new System.Drawing.Size(175, 14);
            lblNumCapt.TabIndex = 52;
            lblNumCapt.Text = "Nummerierung starten bei:§03378§";
            // 
            // tpgSep
            // 
            tpgSep.BackColor = System.Drawing.SystemColors.Highlight;
            tpgSep.Controls.Add(chkSepProtectedSpace);
            tpgSep.Controls.Add(lblSepNumOther);
            tpgSep.Controls.Add(lblSepNumRoman);
            tpgSep.Controls.Add(chkSepNumAsterisk);
            tpgSep.Controls.Add(chkSepNumPlus);
            tpgSep.Controls.Add(chkSepNumMinus);
            tpgSep.Controls.Add(chkSepNumRomanSmBracks);
            tpgSep.Controls.Add(chkSepNumRomanSmBrack);
            tpgSep.Controls.Add(chkSepNumRomanSmDot);
            tpgSep.Controls.Add(chkSepUseSrt);
            tpgSep.Controls.Add(chkSepUseTrim);
            tpgSep.Controls.Add(chkSepNumUsePar);
            tpgSep.Controls.Add(chkSepNumOther);
            tpgSep.Controls.Add(txtSepNumOther);
            tpgSep.Controls.Add(chkSepNumRomanCapBracks);
            tpgSep.Controls.Add(chkSepNumRomanCapBrack);
            tpgSep.Controls.Add(chkSepNumRomanCapDot);
            tpgSep.Controls.Add(chkSepNumAbcBracks);
            tpgSep.Controls.Add(chkSepNumAbcBrack);
            tpgSep.Controls.Add(chkSepNumAbcDot);
            tpgSep.Controls.Add(chkSepNum123Bracks);
            tpgSep.Controls.Add(chkSepNum123Brack);
            tpgSep.Controls.Add(chkSepNum123Dot);
            tpgSep.Controls.Add(lblSepNum);
            tpgSep.Controls.Add(chkSepTabTag);
            tpgSep.Controls.Add(chkSepTabOther);
            tpgSep.Controls.Add(chkSepTabFwd);
            tpgSep.Controls.Add(chkSepTabMinus);
            tpgSep.Controls.Add(txtSepTabOther);
            tpgSep.Controls.Add(lblSepTab);
            tpgSep.Controls.Add(chkSepParTag);
            tpgSep.Controls.Add(chkSepParOther);
            tpgSep.Controls.Add(chkSepParParMark);
            tpgSep.Controls.Add(chkSepParSlash);
            tpgSep.Controls.Add(txtSepParOther);
            tpgSep.Controls.Add(lblSepPar);
            tpgSep.Controls.Add(chkSepWrdOther);
            tpgSep.Controls.Add(chkSepWrdSlash);
            tpgSep.Controls.Add(chkSepWrdSemiColon);
            tpgSep.Controls.Add(chkSepWrdComma);
            tpgSep.Controls.Add(txtSepWrdOther);
            tpgSep.Controls.Add(lblSepWrd);
            tpgSep.ForeColor = System.Drawing.SystemColors.HighlightText;
            tpgSep.Location = new System.Drawing.Point(4, 22);
            tpgSep.Name = "tpgSep";
            tpgSep.Size = new System.Drawing.Size(472, 346);
            tpgSep.TabIndex = 5;
            tpgSep.Text = "&Trennzeichen§09931§";
            // 
            // chkSepProtectedSpace
            // 
            chkSepProtectedSpace.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepProtectedSpace.AutoSize = true;
            chkSepProtectedSpace.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepProtectedSpace.Checked = true;
            chkSepProtectedSpace.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepProtectedSpace.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepProtectedSpace.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepProtectedSpace.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepProtectedSpace.Location = new System.Drawing.Point(19, 304);
            chkSepProtectedSpace.Name = "chkSepProtectedSpace";
            chkSepProtectedSpace.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepProtectedSpace.Size = new System.Drawing.Size(178, 18);
            chkSepProtectedSpace.TabIndex = 40;
            chkSepProtectedSpace.Text = "Bei Unterstrichen nicht trennen:";
            chkSepProtectedSpace.UseVisualStyleBackColor = false;
            // 
            // lblSepNumOther
            // 
            lblSepNumOther.AutoSize = true;
            lblSepNumOther.BackColor = System.Drawing.SystemColors.Highlight;
            lblSepNumOther.Cursor = System.Windows.Forms.Cursors.Default;
            lblSepNumOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblSepNumOther.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblSepNumOther.Location = new System.Drawing.Point(248, 176);
            lblSepNumOther.Name = "lblSepNumOther";
            lblSepNumOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSepNumOther.Size = new System.Drawing.Size(191, 14);
            lblSepNumOther.TabIndex = 32;
            lblSepNumOther.Text = "Weitere Aufzählungszeichen:§09932§";
            // 
            // lblSepNumRoman
            // 
            lblSepNumRoman.AutoSize = true;
            lblSepNumRoman.BackColor = System.Drawing.SystemColors.Highlight;
            lblSepNumRoman.Cursor = System.Windows.Forms.Cursors.Default;
            lblSepNumRoman.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblSepNumRoman.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblSepNumRoman.Location = new System.Drawing.Point(248, 96);
            lblSepNumRoman.Name = "lblSepNumRoman";
            lblSepNumRoman.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSepNumRoman.Size = new System.Drawing.Size(198, 14);
            lblSepNumRoman.TabIndex = 25;
            lblSepNumRoman.Text = "Römische Zahlen (nur I bis XII):§09933§";
            // 
            // chkSepNumAsterisk
            // 
            chkSepNumAsterisk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumAsterisk.AutoSize = true;
            chkSepNumAsterisk.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumAsterisk.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumAsterisk.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumAsterisk.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumAsterisk.Location = new System.Drawing.Point(264, 228);
            chkSepNumAsterisk.Name = "chkSepNumAsterisk";
            chkSepNumAsterisk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumAsterisk.Size = new System.Drawing.Size(50, 18);
            chkSepNumAsterisk.TabIndex = 35;
            chkSepNumAsterisk.Text = "*  *  *";
            chkSepNumAsterisk.UseVisualStyleBackColor = false;
            // 
            // chkSepNumPlus
            // 
            chkSepNumPlus.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumPlus.AutoSize = true;
            chkSepNumPlus.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumPlus.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumPlus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumPlus.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumPlus.Location = new System.Drawing.Point(264, 212);
            chkSepNumPlus.Name = "chkSepNumPlus";
            chkSepNumPlus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumPlus.Size = new System.Drawing.Size(56, 18);
            chkSepNumPlus.TabIndex = 34;
            chkSepNumPlus.Text = "+  +  +";
            chkSepNumPlus.UseVisualStyleBackColor = false;
            // 
            // chkSepNumMinus
            // 
            chkSepNumMinus.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumMinus.AutoSize = true;
            chkSepNumMinus.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumMinus.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumMinus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumMinus.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumMinus.Location = new System.Drawing.Point(264, 196);
            chkSepNumMinus.Name = "chkSepNumMinus";
            chkSepNumMinus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumMinus.Size = new System.Drawing.Size(50, 18);
            chkSepNumMinus.TabIndex = 33;
            chkSepNumMinus.Text = "-  -  -";
            chkSepNumMinus.UseVisualStyleBackColor = false;
            // 
            // chkSepNumRomanSmBracks
            // 
            chkSepNumRomanSmBracks.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumRomanSmBracks.AutoSize = true;
            chkSepNumRomanSmBracks.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumRomanSmBracks.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumRomanSmBracks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumRomanSmBracks.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumRomanSmBracks.Location = new System.Drawing.Point(360, 148);
            chkSepNumRomanSmBracks.Name = "chkSepNumRomanSmBracks";
            chkSepNumRomanSmBracks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumRomanSmBracks.Size = new System.Drawing.Size(74, 18);
            chkSepNumRomanSmBracks.TabIndex = 31;
            chkSepNumRomanSmBracks.Text = "(i)  (ii)  (iii)";
            chkSepNumRomanSmBracks.UseVisualStyleBackColor = false;
            // 
            // chkSepNumRomanSmBrack
            // 
            chkSepNumRomanSmBrack.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumRomanSmBrack.AutoSize = true;
            chkSepNumRomanSmBrack.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumRomanSmBrack.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumRomanSmBrack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumRomanSmBrack.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumRomanSmBrack.Location = new System.Drawing.Point(360, 132);
            chkSepNumRomanSmBrack.Name = "chkSepNumRomanSmBrack";
            chkSepNumRomanSmBrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumRomanSmBrack.Size = new System.Drawing.Size(62, 18);
            chkSepNumRomanSmBrack.TabIndex = 30;
            chkSepNumRomanSmBrack.Text = "i)  ii)  iii)";
            chkSepNumRomanSmBrack.UseVisualStyleBackColor = false;
            // 
            // chkSepNumRomanSmDot
            // 
            chkSepNumRomanSmDot.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumRomanSmDot.AutoSize = true;
            chkSepNumRomanSmDot.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumRomanSmDot.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumRomanSmDot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumRomanSmDot.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumRomanSmDot.Location = new System.Drawing.Point(360, 116);
            chkSepNumRomanSmDot.Name = "chkSepNumRomanSmDot";
            chkSepNumRomanSmDot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumRomanSmDot.Size = new System.Drawing.Size(59, 18);
            chkSepNumRomanSmDot.TabIndex = 29;
            chkSepNumRomanSmDot.Text = "i.  ii.  iii.";
            chkSepNumRomanSmDot.UseVisualStyleBackColor = false;
            // 
            // chkSepUseSrt
            // 
            chkSepUseSrt.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepUseSrt.AutoSize = true;
            chkSepUseSrt.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepUseSrt.Checked = true;
            chkSepUseSrt.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepUseSrt.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepUseSrt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepUseSrt.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepUseSrt.Location = new System.Drawing.Point(19, 324);
            chkSepUseSrt.Name = "chkSepUseSrt";
            chkSepUseSrt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepUseSrt.Size = new System.Drawing.Size(226, 18);
            chkSepUseSrt.TabIndex = 41;
            chkSepUseSrt.Text = "Sortiermarke automatisch setzen§09934§";
            chkSepUseSrt.UseVisualStyleBackColor = false;
            // 
            // chkSepUseTrim
            // 
            chkSepUseTrim.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepUseTrim.AutoSize = true;
            chkSepUseTrim.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepUseTrim.Checked = true;
            chkSepUseTrim.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepUseTrim.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepUseTrim.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepUseTrim.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepUseTrim.Location = new System.Drawing.Point(19, 284);
            chkSepUseTrim.Name = "chkSepUseTrim";
            chkSepUseTrim.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepUseTrim.Size = new System.Drawing.Size(281, 18);
            chkSepUseTrim.TabIndex = 39;
            chkSepUseTrim.Text = "Leerzeichen am Anfang und Ende entfernen§09935§";
            chkSepUseTrim.UseVisualStyleBackColor = false;
            // 
            // chkSepNumUsePar
            // 
            chkSepNumUsePar.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumUsePar.AutoSize = true;
            chkSepNumUsePar.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumUsePar.Checked = true;
            chkSepNumUsePar.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepNumUsePar.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumUsePar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumUsePar.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumUsePar.Location = new System.Drawing.Point(19, 264);
            chkSepNumUsePar.Name = "chkSepNumUsePar";
            chkSepNumUsePar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumUsePar.Size = new System.Drawing.Size(325, 18);
            chkSepNumUsePar.TabIndex = 38;
            chkSepNumUsePar.Text = "Bei Aufzählungen automatisch Absatzmarke einfügen§09936§";
            chkSepNumUsePar.UseVisualStyleBackColor = false;
            // 
            // chkSepNumOther
            // 
            chkSepNumOther.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumOther.AutoSize = true;
            chkSepNumOther.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumOther.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumOther.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumOther.Location = new System.Drawing.Point(360, 196);
            chkSepNumOther.Name = "chkSepNumOther";
            chkSepNumOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumOther.Size = new System.Drawing.Size(15, 14);
            chkSepNumOther.TabIndex = 36;
            chkSepNumOther.UseVisualStyleBackColor = false;
            chkSepNumOther.CheckedChanged += new System.EventHandler(chkSepMISC_CheckedChanged);
            // 
            // txtSepNumOther
            // 
            txtSepNumOther.AcceptsReturn = true;
            txtSepNumOther.BackColor = System.Drawing.SystemColors.Window;
            txtSepNumOther.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSepNumOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtSepNumOther.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSepNumOther.Location = new System.Drawing.Point(384, 194);
            txtSepNumOther.MaxLength = 0;
            txtSepNumOther.Multiline = true;
            txtSepNumOther.Name = "txtSepNumOther";
            txtSepNumOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtSepNumOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtSepNumOther.Size = new System.Drawing.Size(69, 52);
            txtSepNumOther.TabIndex = 37;
            txtSepNumOther.Visible = false;
            // 
            // chkSepNumRomanCapBracks
            // 
            chkSepNumRomanCapBracks.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumRomanCapBracks.AutoSize = true;
            chkSepNumRomanCapBracks.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumRomanCapBracks.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumRomanCapBracks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumRomanCapBracks.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumRomanCapBracks.Location = new System.Drawing.Point(264, 148);
            chkSepNumRomanCapBracks.Name = "chkSepNumRomanCapBracks";
            chkSepNumRomanCapBracks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumRomanCapBracks.Size = new System.Drawing.Size(74, 18);
            chkSepNumRomanCapBracks.TabIndex = 28;
            chkSepNumRomanCapBracks.Text = "(I)  (II)  (III)";
            chkSepNumRomanCapBracks.UseVisualStyleBackColor = false;
            // 
            // chkSepNumRomanCapBrack
            // 
            chkSepNumRomanCapBrack.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumRomanCapBrack.AutoSize = true;
            chkSepNumRomanCapBrack.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumRomanCapBrack.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumRomanCapBrack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumRomanCapBrack.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumRomanCapBrack.Location = new System.Drawing.Point(264, 132);
            chkSepNumRomanCapBrack.Name = "chkSepNumRomanCapBrack";
            chkSepNumRomanCapBrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumRomanCapBrack.Size = new System.Drawing.Size(62, 18);
            chkSepNumRomanCapBrack.TabIndex = 27;
            chkSepNumRomanCapBrack.Text = "I)  II)  III)";
            chkSepNumRomanCapBrack.UseVisualStyleBackColor = false;
            // 
            // chkSepNumRomanCapDot
            // 
            chkSepNumRomanCapDot.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumRomanCapDot.AutoSize = true;
            chkSepNumRomanCapDot.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumRomanCapDot.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumRomanCapDot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumRomanCapDot.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumRomanCapDot.Location = new System.Drawing.Point(264, 116);
            chkSepNumRomanCapDot.Name = "chkSepNumRomanCapDot";
            chkSepNumRomanCapDot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumRomanCapDot.Size = new System.Drawing.Size(59, 18);
            chkSepNumRomanCapDot.TabIndex = 26;
            chkSepNumRomanCapDot.Text = "I.  II.  III.";
            chkSepNumRomanCapDot.UseVisualStyleBackColor = false;
            // 
            // chkSepNumAbcBracks
            // 
            chkSepNumAbcBracks.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumAbcBracks.AutoSize = true;
            chkSepNumAbcBracks.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumAbcBracks.Checked = true;
            chkSepNumAbcBracks.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepNumAbcBracks.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumAbcBracks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumAbcBracks.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumAbcBracks.Location = new System.Drawing.Point(360, 68);
            chkSepNumAbcBracks.Name = "chkSepNumAbcBracks";
            chkSepNumAbcBracks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumAbcBracks.Size = new System.Drawing.Size(80, 18);
            chkSepNumAbcBracks.TabIndex = 24;
            chkSepNumAbcBracks.Text = "(a)  (b)  (c)";
            chkSepNumAbcBracks.UseVisualStyleBackColor = false;
            // 
            // chkSepNumAbcBrack
            // 
            chkSepNumAbcBrack.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumAbcBrack.AutoSize = true;
            chkSepNumAbcBrack.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumAbcBrack.Checked = true;
            chkSepNumAbcBrack.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepNumAbcBrack.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumAbcBrack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumAbcBrack.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumAbcBrack.Location = new System.Drawing.Point(360, 52);
            chkSepNumAbcBrack.Name = "chkSepNumAbcBrack";
            chkSepNumAbcBrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumAbcBrack.Size = new System.Drawing.Size(68, 18);
            chkSepNumAbcBrack.TabIndex = 23;
            chkSepNumAbcBrack.Text = "a)  b)  c)";
            chkSepNumAbcBrack.UseVisualStyleBackColor = false;
            // 
            // chkSepNumAbcDot
            // 
            chkSepNumAbcDot.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNumAbcDot.AutoSize = true;
            chkSepNumAbcDot.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNumAbcDot.Checked = true;
            chkSepNumAbcDot.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepNumAbcDot.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNumAbcDot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNumAbcDot.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNumAbcDot.Location = new System.Drawing.Point(360, 36);
            chkSepNumAbcDot.Name = "chkSepNumAbcDot";
            chkSepNumAbcDot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNumAbcDot.Size = new System.Drawing.Size(65, 18);
            chkSepNumAbcDot.TabIndex = 22;
            chkSepNumAbcDot.Text = "a.  b.  c.";
            chkSepNumAbcDot.UseVisualStyleBackColor = false;
            // 
            // chkSepNum123Bracks
            // 
            chkSepNum123Bracks.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNum123Bracks.AutoSize = true;
            chkSepNum123Bracks.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNum123Bracks.Checked = true;
            chkSepNum123Bracks.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepNum123Bracks.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNum123Bracks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNum123Bracks.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNum123Bracks.Location = new System.Drawing.Point(264, 68);
            chkSepNum123Bracks.Name = "chkSepNum123Bracks";
            chkSepNum123Bracks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNum123Bracks.Size = new System.Drawing.Size(80, 18);
            chkSepNum123Bracks.TabIndex = 21;
            chkSepNum123Bracks.Text = "(1)  (2)  (3)";
            chkSepNum123Bracks.UseVisualStyleBackColor = false;
            // 
            // chkSepNum123Brack
            // 
            chkSepNum123Brack.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNum123Brack.AutoSize = true;
            chkSepNum123Brack.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNum123Brack.Checked = true;
            chkSepNum123Brack.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepNum123Brack.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNum123Brack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNum123Brack.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNum123Brack.Location = new System.Drawing.Point(264, 52);
            chkSepNum123Brack.Name = "chkSepNum123Brack";
            chkSepNum123Brack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNum123Brack.Size = new System.Drawing.Size(68, 18);
            chkSepNum123Brack.TabIndex = 20;
            chkSepNum123Brack.Text = "1)  2)  3)";
            chkSepNum123Brack.UseVisualStyleBackColor = false;
            // 
            // chkSepNum123Dot
            // 
            chkSepNum123Dot.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepNum123Dot.AutoSize = true;
            chkSepNum123Dot.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepNum123Dot.Checked = true;
            chkSepNum123Dot.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepNum123Dot.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepNum123Dot.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepNum123Dot.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepNum123Dot.Location = new System.Drawing.Point(264, 36);
            chkSepNum123Dot.Name = "chkSepNum123Dot";
            chkSepNum123Dot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepNum123Dot.Size = new System.Drawing.Size(65, 18);
            chkSepNum123Dot.TabIndex = 19;
            chkSepNum123Dot.Text = "1.  2.  3.";
            chkSepNum123Dot.UseVisualStyleBackColor = false;
            // 
            // lblSepNum
            // 
            lblSepNum.AutoSize = true;
            lblSepNum.BackColor = System.Drawing.SystemColors.Highlight;
            lblSepNum.Cursor = System.Windows.Forms.Cursors.Default;
            lblSepNum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            lblSepNum.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblSepNum.Location = new System.Drawing.Point(248, 16);
            lblSepNum.Name = "lblSepNum";
            lblSepNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSepNum.Size = new System.Drawing.Size(251, 14);
            lblSepNum.TabIndex = 18;
            lblSepNum.Text = "Als Aufzählungszeichen verwenden:§09937§";
            // 
            // chkSepTabTag
            // 
            chkSepTabTag.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepTabTag.AutoSize = true;
            chkSepTabTag.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepTabTag.Checked = true;
            chkSepTabTag.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepTabTag.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepTabTag.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepTabTag.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepTabTag.Location = new System.Drawing.Point(32, 228);
            chkSepTabTag.Name = "chkSepTabTag";
            chkSepTabTag.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepTabTag.Size = new System.Drawing.Size(59, 18);
            chkSepTabTag.TabIndex = 15;
            chkSepTabTag.Text = "a[tab]b";
            chkSepTabTag.UseVisualStyleBackColor = false;
            // 
            // chkSepTabOther
            // 
            chkSepTabOther.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepTabOther.AutoSize = true;
            chkSepTabOther.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepTabOther.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepTabOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepTabOther.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepTabOther.Location = new System.Drawing.Point(128, 196);
            chkSepTabOther.Name = "chkSepTabOther";
            chkSepTabOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepTabOther.Size = new System.Drawing.Size(15, 14);
            chkSepTabOther.TabIndex = 16;
            chkSepTabOther.UseVisualStyleBackColor = false;
            chkSepTabOther.CheckedChanged += new System.EventHandler(chkSepMISC_CheckedChanged);
            // 
            // chkSepTabFwd
            // 
            chkSepTabFwd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepTabFwd.AutoSize = true;
            chkSepTabFwd.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepTabFwd.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepTabFwd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepTabFwd.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepTabFwd.Location = new System.Drawing.Point(32, 212);
            chkSepTabFwd.Name = "chkSepTabFwd";
            chkSepTabFwd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepTabFwd.Size = new System.Drawing.Size(44, 18);
            chkSepTabFwd.TabIndex = 14;
            chkSepTabFwd.Text = "a»b";
            chkSepTabFwd.UseVisualStyleBackColor = false;
            // 
            // chkSepTabMinus
            // 
            chkSepTabMinus.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepTabMinus.AutoSize = true;
            chkSepTabMinus.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepTabMinus.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepTabMinus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepTabMinus.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepTabMinus.Location = new System.Drawing.Point(32, 196);
            chkSepTabMinus.Name = "chkSepTabMinus";
            chkSepTabMinus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepTabMinus.Size = new System.Drawing.Size(48, 18);
            chkSepTabMinus.TabIndex = 13;
            chkSepTabMinus.Text = "a - b";
            chkSepTabMinus.UseVisualStyleBackColor = false;
            // 
            // txtSepTabOther
            // 
            txtSepTabOther.AcceptsReturn = true;
            txtSepTabOther.BackColor = System.Drawing.SystemColors.Window;
            txtSepTabOther.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSepTabOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtSepTabOther.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSepTabOther.Location = new System.Drawing.Point(152, 194);
            txtSepTabOther.MaxLength = 0;
            txtSepTabOther.Multiline = true;
            txtSepTabOther.Name = "txtSepTabOther";
            txtSepTabOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtSepTabOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtSepTabOther.Size = new System.Drawing.Size(69, 52);
            txtSepTabOther.TabIndex = 17;
            txtSepTabOther.Visible = false;
            // 
            // lblSepTab
            // 
            lblSepTab.AutoSize = true;
            lblSepTab.BackColor = System.Drawing.SystemColors.Highlight;
            lblSepTab.Cursor = System.Windows.Forms.Cursors.Default;
            lblSepTab.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblSepTab.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblSepTab.Location = new System.Drawing.Point(16, 176);
            lblSepTab.Name = "lblSepTab";
            lblSepTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSepTab.Size = new System.Drawing.Size(166, 14);
            lblSepTab.TabIndex = 12;
            lblSepTab.Text = "In Tabulator umwandeln:§09938§";
            // 
            // chkSepParTag
            // 
            chkSepParTag.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepParTag.AutoSize = true;
            chkSepParTag.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepParTag.Checked = true;
            chkSepParTag.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepParTag.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepParTag.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepParTag.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepParTag.Location = new System.Drawing.Point(32, 148);
            chkSepParTag.Name = "chkSepParTag";
            chkSepParTag.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepParTag.Size = new System.Drawing.Size(60, 18);
            chkSepParTag.TabIndex = 9;
            chkSepParTag.Text = "a[par]b";
            chkSepParTag.UseVisualStyleBackColor = false;
            // 
            // chkSepParOther
            // 
            chkSepParOther.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepParOther.AutoSize = true;
            chkSepParOther.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepParOther.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepParOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepParOther.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepParOther.Location = new System.Drawing.Point(128, 116);
            chkSepParOther.Name = "chkSepParOther";
            chkSepParOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepParOther.Size = new System.Drawing.Size(15, 14);
            chkSepParOther.TabIndex = 10;
            chkSepParOther.UseVisualStyleBackColor = false;
            chkSepParOther.CheckedChanged += new System.EventHandler(chkSepMISC_CheckedChanged);
            // 
            // chkSepParParMark
            // 
            chkSepParParMark.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepParParMark.AutoSize = true;
            chkSepParParMark.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepParParMark.Checked = true;
            chkSepParParMark.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepParParMark.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepParParMark.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepParParMark.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepParParMark.Location = new System.Drawing.Point(32, 132);
            chkSepParParMark.Name = "chkSepParParMark";
            chkSepParParMark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepParParMark.Size = new System.Drawing.Size(44, 18);
            chkSepParParMark.TabIndex = 8;
            chkSepParParMark.Text = "a¶b";
            chkSepParParMark.UseVisualStyleBackColor = false;
            // 
            // chkSepParSlash
            // 
            chkSepParSlash.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepParSlash.AutoSize = true;
            chkSepParSlash.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepParSlash.Checked = true;
            chkSepParSlash.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepParSlash.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepParSlash.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepParSlash.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepParSlash.Location = new System.Drawing.Point(32, 116);
            chkSepParSlash.Name = "chkSepParSlash";
            chkSepParSlash.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepParSlash.Size = new System.Drawing.Size(50, 18);
            chkSepParSlash.TabIndex = 7;
            chkSepParSlash.Text = "a // b";
            chkSepParSlash.UseVisualStyleBackColor = false;
            // 
            // txtSepParOther
            // 
            txtSepParOther.AcceptsReturn = true;
            txtSepParOther.BackColor = System.Drawing.SystemColors.Window;
            txtSepParOther.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSepParOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtSepParOther.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSepParOther.Location = new System.Drawing.Point(152, 114);
            txtSepParOther.MaxLength = 0;
            txtSepParOther.Multiline = true;
            txtSepParOther.Name = "txtSepParOther";
            txtSepParOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtSepParOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtSepParOther.Size = new System.Drawing.Size(69, 52);
            txtSepParOther.TabIndex = 11;
            txtSepParOther.Visible = false;
            // 
            // lblSepPar
            // 
            lblSepPar.AutoSize = true;
            lblSepPar.BackColor = System.Drawing.SystemColors.Highlight;
            lblSepPar.Cursor = System.Windows.Forms.Cursors.Default;
            lblSepPar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblSepPar.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblSepPar.Location = new System.Drawing.Point(16, 96);
            lblSepPar.Name = "lblSepPar";
            lblSepPar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSepPar.Size = new System.Drawing.Size(185, 14);
            lblSepPar.TabIndex = 6;
            lblSepPar.Text = "In Absatzmarke umwandeln:§09939§";
            // 
            // chkSepWrdOther
            // 
            chkSepWrdOther.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepWrdOther.AutoSize = true;
            chkSepWrdOther.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepWrdOther.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepWrdOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepWrdOther.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepWrdOther.Location = new System.Drawing.Point(128, 38);
            chkSepWrdOther.Name = "chkSepWrdOther";
            chkSepWrdOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepWrdOther.Size = new System.Drawing.Size(15, 14);
            chkSepWrdOther.TabIndex = 4;
            chkSepWrdOther.UseVisualStyleBackColor = false;
            chkSepWrdOther.CheckedChanged += new System.EventHandler(chkSepMISC_CheckedChanged);
            // 
            // chkSepWrdSlash
            // 
            chkSepWrdSlash.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepWrdSlash.AutoSize = true;
            chkSepWrdSlash.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepWrdSlash.Checked = true;
            chkSepWrdSlash.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepWrdSlash.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepWrdSlash.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepWrdSlash.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepWrdSlash.Location = new System.Drawing.Point(32, 68);
            chkSepWrdSlash.Name = "chkSepWrdSlash";
            chkSepWrdSlash.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepWrdSlash.Size = new System.Drawing.Size(47, 18);
            chkSepWrdSlash.TabIndex = 3;
            chkSepWrdSlash.Text = "a / b";
            chkSepWrdSlash.UseVisualStyleBackColor = false;
            // 
            // chkSepWrdSemiColon
            // 
            chkSepWrdSemiColon.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepWrdSemiColon.AutoSize = true;
            chkSepWrdSemiColon.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepWrdSemiColon.Checked = true;
            chkSepWrdSemiColon.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepWrdSemiColon.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepWrdSemiColon.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepWrdSemiColon.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepWrdSemiColon.Location = new System.Drawing.Point(32, 52);
            chkSepWrdSemiColon.Name = "chkSepWrdSemiColon";
            chkSepWrdSemiColon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepWrdSemiColon.Size = new System.Drawing.Size(44, 18);
            chkSepWrdSemiColon.TabIndex = 2;
            chkSepWrdSemiColon.Text = "a; b";
            chkSepWrdSemiColon.UseVisualStyleBackColor = false;
            // 
            // chkSepWrdComma
            // 
            chkSepWrdComma.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            chkSepWrdComma.AutoSize = true;
            chkSepWrdComma.BackColor = System.Drawing.SystemColors.Highlight;
            chkSepWrdComma.Checked = true;
            chkSepWrdComma.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSepWrdComma.Cursor = System.Windows.Forms.Cursors.Default;
            chkSepWrdComma.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            chkSepWrdComma.ForeColor = System.Drawing.SystemColors.HighlightText;
            chkSepWrdComma.Location = new System.Drawing.Point(32, 36);
            chkSepWrdComma.Name = "chkSepWrdComma";
            chkSepWrdComma.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSepWrdComma.Size = new System.Drawing.Size(44, 18);
            chkSepWrdComma.TabIndex = 1;
            chkSepWrdComma.Text = "a, b";
            chkSepWrdComma.UseVisualStyleBackColor = false;
            // 
            // txtSepWrdOther
            // 
            txtSepWrdOther.AcceptsReturn = true;
            txtSepWrdOther.BackColor = System.Drawing.SystemColors.Window;
            txtSepWrdOther.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSepWrdOther.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            txtSepWrdOther.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSepWrdOther.Location = new System.Drawing.Point(152, 34);
            txtSepWrdOther.MaxLength = 0;
            txtSepWrdOther.Multiline = true;
            txtSepWrdOther.Name = "txtSepWrdOther";
            txtSepWrdOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtSepWrdOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtSepWrdOther.Size = new System.Drawing.Size(69, 52);
            txtSepWrdOther.TabIndex = 5;
            txtSepWrdOther.Visible = false;
            // 
            // lblSepWrd
            // 
            lblSepWrd.AutoSize = true;
            lblSepWrd.BackColor = System.Drawing.SystemColors.Highlight;
            lblSepWrd.Cursor = System.Windows.Forms.Cursors.Default;
            lblSepWrd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            lblSepWrd.ForeColor = System.Drawing.SystemColors.HighlightText;
            lblSepWrd.Location = new System.Drawing.Point(16, 16);
            lblSepWrd.Name = "lblSepWrd";
            lblSepWrd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSepWrd.Size = new System.Drawing.Size(258, 14);
            lblSepWrd.TabIndex = 0;
            lblSepWrd.Text = "Trennzeichen zwischen Stichwörtern:§09940§";
            // 
            // tpgStyleImport
            // 
            tpgStyleImport.BackColor = System.Drawing.SystemColors.Highlight;
            tpgStyleImport.Controls.Add(cmdStyleImportReset);
            tpgStyleImport.Controls.Add(cmdStyleImportPropsNone);
            tpgStyleImport.Controls.Add(cmdStyleImportPropsAll);
            tpgStyleImport.Controls.Add(lstStyleImportProps);
            tpgStyleImport.Controls.Add(lblStyleImportProps);
            tpgStyleImport.Controls.Add(cmdStyleImportDown);
            tpgStyleImport.Controls.Add(cmdStyleImportUp);
            tpgStyleImport.Controls.Add(cmdStyleImportNone);
            tpgStyleImport.Controls.Add(cmdStyleImportAll);
            tpgStyleImport.Controls.Add(lstStyleImport);
            tpgStyleImport.Controls.Add(lblStyImport);
            tpgStyleImport.Controls.Add(lblStyleImportInfo);
            tpgStyleImport.ForeColor = System.Drawing.SystemColors.HighlightText;
            tpgStyleImport.Location = new System.Drawing.Point(4, 22);
            tpgStyleImport.Name = "tpgStyleImport";
            tpgStyleImport.Size = new System.Drawing.Size(472, 346);
            tpgStyleImport.TabIndex = 3;
            tpgStyleImport.Text = "Schriftstile§09808§";
            tpgStyleImport.UseVisualStyleBackColor = true;
            // 
            // cmdStyleImportReset
            // 
            cmdStyleImportReset.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleImportReset.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleImportReset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleImportReset.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleImportReset.Location = new System.Drawing.Point(183, 149);
            cmdStyleImportReset.Name = "cmdStyleImportReset";
            cmdStyleImportReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleImportReset.Size = new System.Drawing.Size(92, 25);
            cmdStyleImportReset.TabIndex = 11;
            cmdStyleImportReset.Text = "Zurücksetzen§09809§";
            cmdStyleImportReset.UseVisualStyleBackColor = false;
            cmdStyleImportReset.Click += new System.EventHandler(cmdStyleImportReset_Click);
            // 
            // cmdStyleImportPropsNone
            // 
            cmdStyleImportPropsNone.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdStyleImportPropsNone.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleImportPropsNone.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleImportPropsNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleImportPropsNone.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleImportPropsNone.Location = new System.Drawing.Point(382, 310);
            cmdStyleImportPropsNone.Name = "cmdStyleImportPropsNone";
            cmdStyleImportPropsNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleImportPropsNone.Size = new System.Drawing.Size(76, 25);
            cmdStyleImportPropsNone.TabIndex = 10;
            cmdStyleImportPropsNone.Text = "Keinen {{Schriftstil}}§09810§";
            cmdStyleImportPropsNone.UseVisualStyleBackColor = false;
            cmdStyleImportPropsNone.Click += new System.EventHandler(cmdStyleImportPropsNone_Click);
            // 
            // cmdStyleImportPropsAll
            // 
            cmdStyleImportPropsAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdStyleImportPropsAll.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleImportPropsAll.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleImportPropsAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleImportPropsAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleImportPropsAll.Location = new System.Drawing.Point(300, 310);
            cmdStyleImportPropsAll.Name = "cmdStyleImportPropsAll";
            cmdStyleImportPropsAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleImportPropsAll.Size = new System.Drawing.Size(76, 25);
            cmdStyleImportPropsAll.TabIndex = 9;
            cmdStyleImportPropsAll.Text = "Alle {{Schriftstile}}§09811§";
            cmdStyleImportPropsAll.UseVisualStyleBackColor = false;
            cmdStyleImportPropsAll.Click += new System.EventHandler(cmdStyleImportPropsAll_Click);
            // 
            // lstStyleImportProps
            // 
            lstStyleImportProps.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            lstStyleImportProps.CheckOnClick = true;
            lstStyleImportProps.FormattingEnabled = true;
            lstStyleImportProps.IntegralHeight = false;
            lstStyleImportProps.Location = new System.Drawing.Point(300, 87);
            lstStyleImportProps.Name = "lstStyleImportProps";
            lstStyleImportProps.Size = new System.Drawing.Size(161, 217);
            lstStyleImportProps.TabIndex = 8;
            // 
            // lblStyleImportProps
            // 
            lblStyleImportProps.AutoSize = true;
            lblStyleImportProps.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            lblStyleImportProps.Location = new System.Drawing.Point(297, 63);
            lblStyleImportProps.Name = "lblStyleImportProps";
            lblStyleImportProps.Size = new System.Drawing.Size(146, 16);
            lblStyleImportProps.TabIndex = 7;
            lblStyleImportProps.Text = "Stilmerkmale:§09812§";
            // 
            // cmdStyleImportDown
            // 
            cmdStyleImportDown.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleImportDown.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleImportDown.Enabled = false;
            cmdStyleImportDown.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleImportDown.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleImportDown.Location = new System.Drawing.Point(183, 118);
            cmdStyleImportDown.Name = "cmdStyleImportDown";
            cmdStyleImportDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleImportDown.Size = new System.Drawing.Size(92, 25);
            cmdStyleImportDown.TabIndex = 4;
            cmdStyleImportDown.Text = "Ab{{wärts}}§09813§";
            cmdStyleImportDown.UseVisualStyleBackColor = false;
            cmdStyleImportDown.Click += new System.EventHandler(cmdStyleImportDown_Click);
            // 
            // cmdStyleImportUp
            // 
            cmdStyleImportUp.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleImportUp.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleImportUp.Enabled = false;
            cmdStyleImportUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleImportUp.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleImportUp.Location = new System.Drawing.Point(183, 87);
            cmdStyleImportUp.Name = "cmdStyleImportUp";
            cmdStyleImportUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleImportUp.Size = new System.Drawing.Size(92, 25);
            cmdStyleImportUp.TabIndex = 3;
            cmdStyleImportUp.Text = "Auf{{wärts}}§09814§";
            cmdStyleImportUp.UseVisualStyleBackColor = false;
            cmdStyleImportUp.Click += new System.EventHandler(cmdStyleImportUp_Click);
            // 
            // cmdStyleImportNone
            // 
            cmdStyleImportNone.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdStyleImportNone.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleImportNone.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleImportNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleImportNone.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleImportNone.Location = new System.Drawing.Point(98, 310);
            cmdStyleImportNone.Name = "cmdStyleImportNone";
            cmdStyleImportNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleImportNone.Size = new System.Drawing.Size(76, 25);
            cmdStyleImportNone.TabIndex = 6;
            cmdStyleImportNone.Text = "Keinen {{Schriftstil}}§09815§";
            cmdStyleImportNone.UseVisualStyleBackColor = false;
            cmdStyleImportNone.Click += new System.EventHandler(cmdStyleImportNone_Click);
            // 
            // cmdStyleImportAll
            // 
            cmdStyleImportAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdStyleImportAll.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleImportAll.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleImportAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleImportAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleImportAll.Location = new System.Drawing.Point(16, 310);
            cmdStyleImportAll.Name = "cmdStyleImportAll";
            cmdStyleImportAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleImportAll.Size = new System.Drawing.Size(76, 25);
            cmdStyleImportAll.TabIndex = 5;
            cmdStyleImportAll.Text = "Alle {{Schriftstile}}§09816§";
            cmdStyleImportAll.UseVisualStyleBackColor = false;
            cmdStyleImportAll.Click += new System.EventHandler(cmdStyleImportAll_Click);
            // 
            // lstStyleImport
            // 
            lstStyleImport.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            lstStyleImport.FormattingEnabled = true;
            lstStyleImport.IntegralHeight = false;
            lstStyleImport.Location = new System.Drawing.Point(16, 87);
            lstStyleImport.Name = "lstStyleImport";
            lstStyleImport.Size = new System.Drawing.Size(161, 217);
            lstStyleImport.TabIndex = 2;
            lstStyleImport.SelectedIndexChanged += new System.EventHandler(lstStyleImport_SelectedIndexChanged);
            // 
            // lblStyImport
            // 
            lblStyImport.AutoSize = true;
            lblStyImport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            lblStyImport.Location = new System.Drawing.Point(13, 63);
            lblStyImport.Name = "lblStyImport";
            lblStyImport.Size = new System.Drawing.Size(128, 16);
            lblStyImport.TabIndex = 1;
            lblStyImport.Text = "Schriftstile:§09817§";
            // 
            // lblStyleImportInfo
            // 
            lblStyleImportInfo.Location = new System.Drawing.Point(16, 16);
            lblStyleImportInfo.Name = "lblStyleImportInfo";
            lblStyleImportInfo.Size = new System.Drawing.Size(445, 42);
            lblStyleImportInfo.TabIndex = 0;
            lblStyleImportInfo.Text = "#";
            // 
            // tpgStyleExport
            // 
            tpgStyleExport.BackColor = System.Drawing.SystemColors.Highlight;
            tpgStyleExport.Controls.Add(cmdStyleExportPropsNone);
            tpgStyleExport.Controls.Add(cmdStyleExportPropsAll);
            tpgStyleExport.Controls.Add(lstStyleExportProps);
            tpgStyleExport.Controls.Add(lblStyleExportProps);
            tpgStyleExport.Controls.Add(lblStyleExportInfo);
            tpgStyleExport.ForeColor = System.Drawing.SystemColors.HighlightText;
            tpgStyleExport.Location = new System.Drawing.Point(4, 22);
            tpgStyleExport.Name = "tpgStyleExport";
            tpgStyleExport.Size = new System.Drawing.Size(472, 346);
            tpgStyleExport.TabIndex = 4;
            tpgStyleExport.Text = "Schriftstile§09818§";
            tpgStyleExport.UseVisualStyleBackColor = true;
            // 
            // cmdStyleExportPropsNone
            // 
            cmdStyleExportPropsNone.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdStyleExportPropsNone.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleExportPropsNone.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleExportPropsNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleExportPropsNone.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleExportPropsNone.Location = new System.Drawing.Point(98, 310);
            cmdStyleExportPropsNone.Name = "cmdStyleExportPropsNone";
            cmdStyleExportPropsNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleExportPropsNone.Size = new System.Drawing.Size(76, 25);
            cmdStyleExportPropsNone.TabIndex = 15;
            cmdStyleExportPropsNone.Text = "Keinen {{Schriftstil}}§09819§";
            cmdStyleExportPropsNone.UseVisualStyleBackColor = false;
            cmdStyleExportPropsNone.Click += new System.EventHandler(cmdStyleExportPropsNone_Click);
            // 
            // cmdStyleExportPropsAll
            // 
            cmdStyleExportPropsAll.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            cmdStyleExportPropsAll.BackColor = System.Drawing.SystemColors.Highlight;
            cmdStyleExportPropsAll.Cursor = System.Windows.Forms.Cursors.Default;
            cmdStyleExportPropsAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            cmdStyleExportPropsAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            cmdStyleExportPropsAll.Location = new System.Drawing.Point(16, 310);
            cmdStyleExportPropsAll.Name = "cmdStyleExportPropsAll";
            cmdStyleExportPropsAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdStyleExportPropsAll.Size = new System.Drawing.Size(76, 25);
            cmdStyleExportPropsAll.TabIndex = 14;
            cmdStyleExportPropsAll.Text = "Alle {{Schriftstile}}§09820§";
            cmdStyleExportPropsAll.UseVisualStyleBackColor = false;
            cmdStyleExportPropsAll.Click += new System.EventHandler(cmdStyleExportPropsAll_Click);
            // 
            // lstStyleExportProps
            // 
            lstStyleExportProps.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            lstStyleExportProps.CheckOnClick = true;
            lstStyleExportProps.FormattingEnabled = true;
            lstStyleExportProps.IntegralHeight = false;
            lstStyleExportProps.Location = new System.Drawing.Point(16, 87);
            lstStyleExportProps.Name = "lstStyleExportProps";
            lstStyleExportProps.Size = new System.Drawing.Size(161, 217);
            lstStyleExportProps.TabIndex = 13;
            // 
            // lblStyleExportProps
            // 
            lblStyleExportProps.AutoSize = true;
            lblStyleExportProps.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            lblStyleExportProps.Location = new System.Drawing.Point(13, 63);
            lblStyleExportProps.Name = "lblStyleExportProps";
            lblStyleExportProps.Size = new System.Drawing.Size(146, 16);
            lblStyleExportProps.TabIndex = 12;
            lblStyleExportProps.Text = "Stilmerkmale:§09821§";
            // 
            // lblStyleExportInfo
            // 
            lblStyleExportInfo.Location = new System.Drawing.Point(16, 16);
            lblStyleExportInfo.Name = "lblStyleExportInfo";
            lblStyleExportInfo.Size = new System.Drawing.Size(445, 42);
            lblStyleExportInfo.TabIndex = 11;
            lblStyleExportInfo.Text = "#";
            // 
            // lblWarning
            // 
            lblWarning.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblWarning.Cursor = System.Windows.Forms.Cursors.Default;
            lblWarning.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblWarning.ForeColor = System.Drawing.Color.White;
            lblWarning.Location = new System.Drawing.Point(12, 8);
            lblWarning.Name = "lblWarning";
            lblWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblWarning.Size = new System.Drawing.Size(476, 44);
            lblWarning.TabIndex = 3;
            lblWarning.Text = "#";
            lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblWarning.Visible = false;
            // 
            // lblLoadHead
            // 
            lblLoadHead.BackColor = System.Drawing.SystemColors.Control;
            lblLoadHead.Cursor = System.Windows.Forms.Cursors.Default;
            lblLoadHead.Font = new System.Drawing.Font("Arial", 9.75F);
            lblLoadHead.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLoadHead.Location = new System.Drawing.Point(12, 12);
            lblLoadHead.Name = "lblLoadHead";
            lblLoadHead.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLoadHead.Size = new System.Drawing.Size(480, 41);
            lblLoadHead.TabIndex = 5;
            lblLoadHead.Text = "#";
            // 
            // lblSaveHead
            // 
            lblSaveHead.BackColor = System.Drawing.SystemColors.Control;
            lblSaveHead.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaveHead.Font = new System.Drawing.Font("Arial", 9.75F);
            lblSaveHead.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaveHead.Location = new System.Drawing.Point(12, 12);
            lblSaveHead.Name = "lblSaveHead";
            lblSaveHead.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaveHead.Size = new System.Drawing.Size(480, 41);
            lblSaveHead.TabIndex = 4;
            lblSaveHead.Text = "#";
            // 
            // wTextFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(tabText);
            Controls.Add(lblSaveHead);
            Controls.Add(lblWarning);
            Controls.Add(lblLoadHead);
            Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(-4, 0);
            Name = "wTextFile";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Size = new System.Drawing.Size(506, 439);
            this.KeyPress += Form_KeyPress;
            tabText.ResumeLayout(false);
            tpgCont.ResumeLayout(false);
            tpgCont.PerformLayout();
            tpgSettings.ResumeLayout(false);
            tpgSettings.PerformLayout();
            pnlLoadMode.ResumeLayout(false);
            pnlLoadMode.PerformLayout();
            pnlShowAdd.ResumeLayout(false);
            pnlShowAdd.PerformLayout();
            tpgSep.ResumeLayout(false);
            tpgSep.PerformLayout();
            tpgStyleImport.ResumeLayout(false);
            tpgStyleImport.PerformLayout();
            tpgStyleExport.ResumeLayout(false);
            tpgStyleExport.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Label lblLastText;
        private System.Windows.Forms.Label lblFirstText;
        private System.Windows.Forms.Label lblCont;
        private System.Windows.Forms.Label lblContInsert;
        private System.Windows.Forms.TextBox txtLast;
        private System.Windows.Forms.TextBox txtFirst;
        private System.Windows.Forms.ComboBox cboCont;
        private System.Windows.Forms.TextBox txtCont;
        private System.Windows.Forms.Button cmdTipp;
        private System.Windows.Forms.Button cmdStandard;
        private System.Windows.Forms.RadioButton optOverwrite;
        private System.Windows.Forms.RadioButton optAppend;
        private System.Windows.Forms.Panel pnlLoadMode;
        private System.Windows.Forms.CheckBox chkMedMark;
        private System.Windows.Forms.CheckBox chkShowMed;
        private System.Windows.Forms.ComboBox cboMedMarkStyle;
        private System.Windows.Forms.ComboBox cboMedStyle;
        private System.Windows.Forms.ComboBox cboGapMarkStyle;
        private System.Windows.Forms.TextBox txtPreviewChar;
        private System.Windows.Forms.ComboBox cboGapStyle;
        private System.Windows.Forms.CheckBox chkUseSep;
        private System.Windows.Forms.CheckBox chkGapMark;
        private System.Windows.Forms.CheckBox chkShowAddRig;
        private System.Windows.Forms.CheckBox chkShowAddWro;
        private System.Windows.Forms.CheckBox chkShowAddInf;
        private System.Windows.Forms.Panel pnlShowAdd;
        private System.Windows.Forms.CheckBox chkShowAddAdd;
        private System.Windows.Forms.CheckBox chkGapLen;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblPreviewChar;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Label lblGapStyle;
        private System.Windows.Forms.Label lblNumCapt;
        private System.Windows.Forms.TabControl tabText;
        private System.Windows.Forms.Label lblLoadHead;
        private System.Windows.Forms.Label lblSaveHead;
        private System.Windows.Forms.TabPage tpgCont;
        private System.Windows.Forms.TabPage tpgSettings;
        private System.Windows.Forms.ComboBox cboEncoding;
        private System.Windows.Forms.Label lblEncoding;
        private System.Windows.Forms.ComboBox cboControls;
        private System.Windows.Forms.CheckBox chkAvoidTwins;
        private System.Windows.Forms.TabPage tpgStyleImport;
        private System.Windows.Forms.TabPage tpgStyleExport;
        private System.Windows.Forms.Label lblStyleImportInfo;
        private System.Windows.Forms.Button cmdStyleImportNone;
        private System.Windows.Forms.Button cmdStyleImportAll;
        private System.Windows.Forms.CheckedListBox lstStyleImport;
        private System.Windows.Forms.Label lblStyImport;
        private System.Windows.Forms.Button cmdStyleImportDown;
        private System.Windows.Forms.Button cmdStyleImportUp;
        private System.Windows.Forms.Button cmdStyleImportPropsNone;
        private System.Windows.Forms.Button cmdStyleImportPropsAll;
        private System.Windows.Forms.CheckedListBox lstStyleImportProps;
        private System.Windows.Forms.Label lblStyleImportProps;
        private System.Windows.Forms.Button cmdStyleImportReset;
        private System.Windows.Forms.Button cmdStyleExportPropsNone;
        private System.Windows.Forms.Button cmdStyleExportPropsAll;
        private System.Windows.Forms.CheckedListBox lstStyleExportProps;
        private System.Windows.Forms.Label lblStyleExportProps;
        private System.Windows.Forms.Label lblStyleExportInfo;
        private System.Windows.Forms.TabPage tpgSep;
        private System.Windows.Forms.ComboBox cboAddMarkStyle;
        private System.Windows.Forms.CheckBox chkAddMark;
        private System.Windows.Forms.CheckBox chkShowAddPuz;
        private System.Windows.Forms.CheckBox chkSepWrdOther;
        private System.Windows.Forms.CheckBox chkSepWrdSlash;
        private System.Windows.Forms.CheckBox chkSepWrdSemiColon;
        private System.Windows.Forms.CheckBox chkSepWrdComma;
        private System.Windows.Forms.TextBox txtSepWrdOther;
        private System.Windows.Forms.Label lblSepWrd;
        private System.Windows.Forms.CheckBox chkSepNumAbcBracks;
        private System.Windows.Forms.CheckBox chkSepNumAbcBrack;
        private System.Windows.Forms.CheckBox chkSepNumAbcDot;
        private System.Windows.Forms.CheckBox chkSepNum123Bracks;
        private System.Windows.Forms.CheckBox chkSepNum123Brack;
        private System.Windows.Forms.CheckBox chkSepNum123Dot;
        private System.Windows.Forms.Label lblSepNum;
        private System.Windows.Forms.CheckBox chkSepTabTag;
        private System.Windows.Forms.CheckBox chkSepTabOther;
        private System.Windows.Forms.CheckBox chkSepTabFwd;
        private System.Windows.Forms.CheckBox chkSepTabMinus;
        private System.Windows.Forms.TextBox txtSepTabOther;
        private System.Windows.Forms.Label lblSepTab;
        private System.Windows.Forms.CheckBox chkSepParTag;
        private System.Windows.Forms.CheckBox chkSepParOther;
        private System.Windows.Forms.CheckBox chkSepParParMark;
        private System.Windows.Forms.CheckBox chkSepParSlash;
        private System.Windows.Forms.TextBox txtSepParOther;
        private System.Windows.Forms.Label lblSepPar;
        private System.Windows.Forms.CheckBox chkSepNumRomanCapBracks;
        private System.Windows.Forms.CheckBox chkSepNumRomanCapBrack;
        private System.Windows.Forms.CheckBox chkSepNumRomanCapDot;
        private System.Windows.Forms.CheckBox chkSepUseTrim;
        private System.Windows.Forms.CheckBox chkSepNumUsePar;
        private System.Windows.Forms.CheckBox chkSepNumOther;
        private System.Windows.Forms.TextBox txtSepNumOther;
        private System.Windows.Forms.CheckBox chkSepNumAsterisk;
        private System.Windows.Forms.CheckBox chkSepNumPlus;
        private System.Windows.Forms.CheckBox chkSepNumMinus;
        private System.Windows.Forms.CheckBox chkSepNumRomanSmBracks;
        private System.Windows.Forms.CheckBox chkSepNumRomanSmBrack;
        private System.Windows.Forms.CheckBox chkSepNumRomanSmDot;
        private System.Windows.Forms.CheckBox chkSepUseSrt;
        private System.Windows.Forms.Label lblSepNumOther;
        private System.Windows.Forms.Label lblSepNumRoman;
        private System.Windows.Forms.CheckBox chkSepProtectedSpace;
    }
}
