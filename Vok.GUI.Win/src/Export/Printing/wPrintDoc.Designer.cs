using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Export.Printing {

    partial class wPrintDoc
    {
        IContainer components;
        ComboBox cboFontTable;
        RadioButton optLandscape;
        RadioButton optPortrait;
        TextBox txtBrdLeft;
        TextBox txtBrdBottom;
        TextBox txtBrdTop;
        TextBox txtBrdRight;
        Label lblDirection;
        Label lblFontTitle;
        Label lblFonts;
        Label lblBrdTopUnit;
        Label lblBrdBottomUnit;
        Label lblBrdLeftUnit;
        Label lblBrdRightUnit;
        Label lblBrd;
        Label lblBrdLeft;
        Label lblBrdRight;
        Label lblBrdTop;
        Label lblBrdBottom;
        ToolTip ToolTip1;
        TabControl tabDoc;
        TabPage tpgSettings;
        TabPage tpgLayout;
        PictureBox picPage;
        Label lblPage;
        CheckBox chkTocResultsInColor;
        CheckBox chkFrame;
        CheckBox chkFontFooter;
        CheckBox chkFontTitle;
        CheckBox chkTocGroupByChapters;
        CheckBox chkTocGroupByTutor;
        ComboBox cboTocOpen;
        Button cmdFontTitle;
        Button cmdFontTable;
        Label lblFontTable;
        Button cmdFontFooter;
        Label lblFontFooter;
        Label lblSettings;
        Panel pnlResults;
        Label lblColsTitle;
        Label lblRowDistUnit;
        TextBox txtCols;
        TextBox txtRowDist;
        Label lblCols;
        Label lblRowDist;
        CheckBox chkLine;
        Button cmdStandard;
        TabPage tpgFonts;
        Label lblGroup;
        Label Label1;
        Panel pnlResultsTut;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        void InitializeComponent()
        {
            this.components = new Container();
            this.cboFontTable = new ComboBox();
            this.optLandscape = new RadioButton();
            this.optPortrait = new RadioButton();
            this.txtBrdLeft = new TextBox();
            this.txtBrdBottom = new TextBox();
            this.txtBrdTop = new TextBox();
            this.txtBrdRight = new TextBox();
            this.lblDirection = new Label();
            this.lblFontTitle = new Label();
            this.lblFonts = new Label();
            this.lblBrdTopUnit = new Label();
            this.lblBrdBottomUnit = new Label();
            this.lblBrdLeftUnit = new Label();
            this.lblBrdRightUnit = new Label();
            this.lblBrd = new Label();
            this.lblBrdLeft = new Label();
            this.lblBrdRight = new Label();
            this.lblBrdTop = new Label();
            this.lblBrdBottom = new Label();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdFontTitle = new Button();
            this.cmdFontFooter = new Button();
            this.cmdFontTable = new Button();
            this.cmdStandard = new Button();
            this.tabDoc = new TabControl();
            this.tpgSettings = new TabPage();
            this.pnlResultsTut = new Panel();
            this.lblGroup = new Label();
            this.chkTocGroupByTutor = new CheckBox();
            this.chkTocGroupByChapters = new CheckBox();
            this.pnlResults = new Panel();
            this.Label1 = new Label();
            this.cboTocOpen = new ComboBox();
            this.chkTocResultsInColor = new CheckBox();
            this.lblSettings = new Label();
            this.chkFrame = new CheckBox();
            this.tpgFonts = new TabPage();
            this.lblFontTable = new Label();
            this.lblFontFooter = new Label();
            this.chkFontFooter = new CheckBox();
            this.chkFontTitle = new CheckBox();
            this.tpgLayout = new TabPage();
            this.lblColsTitle = new Label();
            this.lblRowDistUnit = new Label();
            this.txtCols = new TextBox();
            this.txtRowDist = new TextBox();
            this.lblCols = new Label();
            this.lblRowDist = new Label();
            this.chkLine = new CheckBox();
            this.lblPage = new Label();
            this.picPage = new PictureBox();
            this.tabDoc.SuspendLayout();
            this.tpgSettings.SuspendLayout();
            this.pnlResultsTut.SuspendLayout();
            this.pnlResults.SuspendLayout();
            this.tpgFonts.SuspendLayout();
            this.tpgLayout.SuspendLayout();
            ((ISupportInitialize)(this.picPage)).BeginInit();
            this.SuspendLayout();
            //
            // cboFontTable
            //
            this.cboFontTable.BackColor = SystemColors.Window;
            this.cboFontTable.Cursor = Cursors.Default;
            this.cboFontTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFontTable.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            this.cboFontTable.ForeColor = SystemColors.WindowText;
            this.cboFontTable.FormattingEnabled = true;
            this.cboFontTable.Location = new Point(11, 166);
            this.cboFontTable.Name = "cboFontTable";
            this.cboFontTable.RightToLeft = RightToLeft.No;
            this.cboFontTable.Size = new Size(159, 22);
            this.cboFontTable.TabIndex = 7;
            this.cboFontTable.Visible = false;
            //
            // optLandscape
            //
            this.optLandscape.AutoSize = true;
            this.optLandscape.BackColor = SystemColors.Highlight;
            this.optLandscape.Checked = true;
            this.optLandscape.Cursor = Cursors.Default;
            this.optLandscape.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optLandscape.ForeColor = SystemColors.HighlightText;
            this.optLandscape.Location = new Point(168, 72);
            this.optLandscape.Name = "optLandscape";
            this.optLandscape.RightToLeft = RightToLeft.No;
            this.optLandscape.Size = new Size(91, 18);
            this.optLandscape.TabIndex = 15;
            this.optLandscape.TabStop = true;
            this.optLandscape.Text = "&Quer§09177§";
            this.optLandscape.UseVisualStyleBackColor = false;
            //
            // optPortrait
            //
            this.optPortrait.AutoSize = true;
            this.optPortrait.BackColor = SystemColors.Highlight;
            this.optPortrait.Cursor = Cursors.Default;
            this.optPortrait.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optPortrait.ForeColor = SystemColors.HighlightText;
            this.optPortrait.Location = new Point(168, 48);
            this.optPortrait.Name = "optPortrait";
            this.optPortrait.RightToLeft = RightToLeft.No;
            this.optPortrait.Size = new Size(112, 18);
            this.optPortrait.TabIndex = 14;
            this.optPortrait.Text = "&Hochkant§09178§";
            this.optPortrait.UseVisualStyleBackColor = false;
            //
            // txtBrdLeft
            //
            this.txtBrdLeft.AcceptsReturn = true;
            this.txtBrdLeft.BackColor = SystemColors.Window;
            this.txtBrdLeft.Cursor = Cursors.IBeam;
            this.txtBrdLeft.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBrdLeft.ForeColor = SystemColors.WindowText;
            this.txtBrdLeft.Location = new Point(72, 45);
            this.txtBrdLeft.MaxLength = 0;
            this.txtBrdLeft.Name = "txtBrdLeft";
            this.txtBrdLeft.RightToLeft = RightToLeft.No;
            this.txtBrdLeft.Size = new Size(33, 20);
            this.txtBrdLeft.TabIndex = 2;
            this.txtBrdLeft.TextAlign = HorizontalAlignment.Right;
            //
            // txtBrdBottom
            //
            this.txtBrdBottom.AcceptsReturn = true;
            this.txtBrdBottom.BackColor = SystemColors.Window;
            this.txtBrdBottom.Cursor = Cursors.IBeam;
            this.txtBrdBottom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBrdBottom.ForeColor = SystemColors.WindowText;
            this.txtBrdBottom.Location = new Point(72, 117);
            this.txtBrdBottom.MaxLength = 0;
            this.txtBrdBottom.Name = "txtBrdBottom";
            this.txtBrdBottom.RightToLeft = RightToLeft.No;
            this.txtBrdBottom.Size = new Size(33, 20);
            this.txtBrdBottom.TabIndex = 11;
            this.txtBrdBottom.TextAlign = HorizontalAlignment.Right;
            //
            // txtBrdTop
            //
            this.txtBrdTop.AcceptsReturn = true;
            this.txtBrdTop.BackColor = SystemColors.Window;
            this.txtBrdTop.Cursor = Cursors.IBeam;
            this.txtBrdTop.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBrdTop.ForeColor = SystemColors.WindowText;
            this.txtBrdTop.Location = new Point(72, 93);
            this.txtBrdTop.MaxLength = 0;
            this.txtBrdTop.Name = "txtBrdTop";
            this.txtBrdTop.RightToLeft = RightToLeft.No;
            this.txtBrdTop.Size = new Size(33, 20);
            this.txtBrdTop.TabIndex = 8;
            this.txtBrdTop.TextAlign = HorizontalAlignment.Right;
            //
            // txtBrdRight
            //
            this.txtBrdRight.AcceptsReturn = true;
            this.txtBrdRight.BackColor = SystemColors.Window;
            this.txtBrdRight.Cursor = Cursors.IBeam;
            this.txtBrdRight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBrdRight.ForeColor = SystemColors.WindowText;
            this.txtBrdRight.Location = new Point(72, 69);
            this.txtBrdRight.MaxLength = 0;
            this.txtBrdRight.Name = "txtBrdRight";
            this.txtBrdRight.RightToLeft = RightToLeft.No;
            this.txtBrdRight.Size = new Size(33, 20);
            this.txtBrdRight.TabIndex = 5;
            this.txtBrdRight.TextAlign = HorizontalAlignment.Right;
            //
            // lblDirection
            //
            this.lblDirection.AutoSize = true;
            this.lblDirection.BackColor = SystemColors.Highlight;
            this.lblDirection.Cursor = Cursors.Default;
            this.lblDirection.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDirection.ForeColor = SystemColors.HighlightText;
            this.lblDirection.Location = new Point(168, 16);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.RightToLeft = RightToLeft.No;
            this.lblDirection.Size = new Size(132, 16);
            this.lblDirection.TabIndex = 13;
            this.lblDirection.Text = "Ausrichtung§09179§";
            //
            // lblFontTitle
            //
            this.lblFontTitle.BackColor = SystemColors.Highlight;
            this.lblFontTitle.Cursor = Cursors.Default;
            this.lblFontTitle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFontTitle.ForeColor = SystemColors.HighlightText;
            this.lblFontTitle.Location = new Point(8, 69);
            this.lblFontTitle.Name = "lblFontTitle";
            this.lblFontTitle.RightToLeft = RightToLeft.No;
            this.lblFontTitle.Size = new Size(196, 36);
            this.lblFontTitle.TabIndex = 2;
            this.lblFontTitle.Visible = false;
            //
            // lblFonts
            //
            this.lblFonts.AutoSize = true;
            this.lblFonts.BackColor = SystemColors.Highlight;
            this.lblFonts.Cursor = Cursors.Default;
            this.lblFonts.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFonts.ForeColor = SystemColors.HighlightText;
            this.lblFonts.Location = new Point(8, 16);
            this.lblFonts.Name = "lblFonts";
            this.lblFonts.RightToLeft = RightToLeft.No;
            this.lblFonts.Size = new Size(131, 16);
            this.lblFonts.TabIndex = 0;
            this.lblFonts.Text = "Schriftarten§09180§";
            //
            // lblBrdTopUnit
            //
            this.lblBrdTopUnit.AutoSize = true;
            this.lblBrdTopUnit.BackColor = SystemColors.Highlight;
            this.lblBrdTopUnit.Cursor = Cursors.Default;
            this.lblBrdTopUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdTopUnit.ForeColor = SystemColors.HighlightText;
            this.lblBrdTopUnit.Location = new Point(112, 96);
            this.lblBrdTopUnit.Name = "lblBrdTopUnit";
            this.lblBrdTopUnit.RightToLeft = RightToLeft.No;
            this.lblBrdTopUnit.Size = new Size(63, 14);
            this.lblBrdTopUnit.TabIndex = 9;
            this.lblBrdTopUnit.Text = "cm§09181§";
            //
            // lblBrdBottomUnit
            //
            this.lblBrdBottomUnit.AutoSize = true;
            this.lblBrdBottomUnit.BackColor = SystemColors.Highlight;
            this.lblBrdBottomUnit.Cursor = Cursors.Default;
            this.lblBrdBottomUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdBottomUnit.ForeColor = SystemColors.HighlightText;
            this.lblBrdBottomUnit.Location = new Point(112, 120);
            this.lblBrdBottomUnit.Name = "lblBrdBottomUnit";
            this.lblBrdBottomUnit.RightToLeft = RightToLeft.No;
            this.lblBrdBottomUnit.Size = new Size(63, 14);
            this.lblBrdBottomUnit.TabIndex = 12;
            this.lblBrdBottomUnit.Text = "cm§09182§";
            //
            // lblBrdLeftUnit
            //
            this.lblBrdLeftUnit.AutoSize = true;
            this.lblBrdLeftUnit.BackColor = SystemColors.Highlight;
            this.lblBrdLeftUnit.Cursor = Cursors.Default;
            this.lblBrdLeftUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdLeftUnit.ForeColor = SystemColors.HighlightText;
            this.lblBrdLeftUnit.Location = new Point(112, 48);
            this.lblBrdLeftUnit.Name = "lblBrdLeftUnit";
            this.lblBrdLeftUnit.RightToLeft = RightToLeft.No;
            this.lblBrdLeftUnit.Size = new Size(63, 14);
            this.lblBrdLeftUnit.TabIndex = 3;
            this.lblBrdLeftUnit.Text = "cm§09183§";
            //
            // lblBrdRightUnit
            //
            this.lblBrdRightUnit.AutoSize = true;
            this.lblBrdRightUnit.BackColor = SystemColors.Highlight;
            this.lblBrdRightUnit.Cursor = Cursors.Default;
            this.lblBrdRightUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdRightUnit.ForeColor = SystemColors.HighlightText;
            this.lblBrdRightUnit.Location = new Point(112, 72);
            this.lblBrdRightUnit.Name = "lblBrdRightUnit";
            this.lblBrdRightUnit.RightToLeft = RightToLeft.No;
            this.lblBrdRightUnit.Size = new Size(63, 14);
            this.lblBrdRightUnit.TabIndex = 6;
            this.lblBrdRightUnit.Text = "cm§09184§";
            //
            // lblBrd
            //
            this.lblBrd.AutoSize = true;
            this.lblBrd.BackColor = SystemColors.Highlight;
            this.lblBrd.Cursor = Cursors.Default;
            this.lblBrd.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrd.ForeColor = SystemColors.HighlightText;
            this.lblBrd.Location = new Point(8, 16);
            this.lblBrd.Name = "lblBrd";
            this.lblBrd.RightToLeft = RightToLeft.No;
            this.lblBrd.Size = new Size(135, 16);
            this.lblBrd.TabIndex = 0;
            this.lblBrd.Text = "Druckränder§09185§";
            //
            // lblBrdLeft
            //
            this.lblBrdLeft.AutoSize = true;
            this.lblBrdLeft.BackColor = SystemColors.Highlight;
            this.lblBrdLeft.Cursor = Cursors.Default;
            this.lblBrdLeft.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdLeft.ForeColor = SystemColors.HighlightText;
            this.lblBrdLeft.Location = new Point(8, 48);
            this.lblBrdLeft.Name = "lblBrdLeft";
            this.lblBrdLeft.RightToLeft = RightToLeft.No;
            this.lblBrdLeft.Size = new Size(77, 14);
            this.lblBrdLeft.TabIndex = 1;
            this.lblBrdLeft.Text = "&Links:§09186§";
            //
            // lblBrdRight
            //
            this.lblBrdRight.AutoSize = true;
            this.lblBrdRight.BackColor = SystemColors.Highlight;
            this.lblBrdRight.Cursor = Cursors.Default;
            this.lblBrdRight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdRight.ForeColor = SystemColors.HighlightText;
            this.lblBrdRight.Location = new Point(8, 72);
            this.lblBrdRight.Name = "lblBrdRight";
            this.lblBrdRight.RightToLeft = RightToLeft.No;
            this.lblBrdRight.Size = new Size(86, 14);
            this.lblBrdRight.TabIndex = 4;
            this.lblBrdRight.Text = "R&echts:§09187§";
            //
            // lblBrdTop
            //
            this.lblBrdTop.AutoSize = true;
            this.lblBrdTop.BackColor = SystemColors.Highlight;
            this.lblBrdTop.Cursor = Cursors.Default;
            this.lblBrdTop.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdTop.ForeColor = SystemColors.HighlightText;
            this.lblBrdTop.Location = new Point(8, 96);
            this.lblBrdTop.Name = "lblBrdTop";
            this.lblBrdTop.RightToLeft = RightToLeft.No;
            this.lblBrdTop.Size = new Size(78, 14);
            this.lblBrdTop.TabIndex = 7;
            this.lblBrdTop.Text = "&Oben:§09188§";
            //
            // lblBrdBottom
            //
            this.lblBrdBottom.AutoSize = true;
            this.lblBrdBottom.BackColor = SystemColors.Highlight;
            this.lblBrdBottom.Cursor = Cursors.Default;
            this.lblBrdBottom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBrdBottom.ForeColor = SystemColors.HighlightText;
            this.lblBrdBottom.Location = new Point(8, 120);
            this.lblBrdBottom.Name = "lblBrdBottom";
            this.lblBrdBottom.RightToLeft = RightToLeft.No;
            this.lblBrdBottom.Size = new Size(80, 14);
            this.lblBrdBottom.TabIndex = 10;
            this.lblBrdBottom.Text = "&Unten:§09189§";
            //
            // cmdFontTitle
            //
            this.cmdFontTitle.BackColor = SystemColors.Highlight;
            this.cmdFontTitle.Cursor = Cursors.Default;
            this.cmdFontTitle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdFontTitle.ForeColor = SystemColors.HighlightText;
            this.cmdFontTitle.Location = new Point(208, 66);
            this.cmdFontTitle.Name = "cmdFontTitle";
            this.cmdFontTitle.RightToLeft = RightToLeft.No;
            this.cmdFontTitle.Size = new Size(72, 23);
            this.cmdFontTitle.TabIndex = 3;
            this.cmdFontTitle.Text = "Ändern§09190§";
            this.ToolTip1.SetToolTip(this.cmdFontTitle, "Löscht das Element, das in der (Muster-)Zeile gerade ausgewählt ist§09191§");
            this.cmdFontTitle.UseVisualStyleBackColor = false;
            this.cmdFontTitle.Visible = false;
            //
            // cmdFontFooter
            //
            this.cmdFontFooter.BackColor = SystemColors.Highlight;
            this.cmdFontFooter.Cursor = Cursors.Default;
            this.cmdFontFooter.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdFontFooter.ForeColor = SystemColors.HighlightText;
            this.cmdFontFooter.Location = new Point(208, 126);
            this.cmdFontFooter.Name = "cmdFontFooter";
            this.cmdFontFooter.RightToLeft = RightToLeft.No;
            this.cmdFontFooter.Size = new Size(72, 23);
            this.cmdFontFooter.TabIndex = 6;
            this.cmdFontFooter.Text = "Ändern§09192§";
            this.ToolTip1.SetToolTip(this.cmdFontFooter, "Löscht das Element, das in der (Muster-)Zeile gerade ausgewählt ist§09193§");
            this.cmdFontFooter.UseVisualStyleBackColor = false;
            this.cmdFontFooter.Visible = false;
            //
            // cmdFontTable
            //
            this.cmdFontTable.BackColor = SystemColors.Highlight;
            this.cmdFontTable.Cursor = Cursors.Default;
            this.cmdFontTable.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdFontTable.ForeColor = SystemColors.HighlightText;
            this.cmdFontTable.Location = new Point(208, 190);
            this.cmdFontTable.Name = "cmdFontTable";
            this.cmdFontTable.RightToLeft = RightToLeft.No;
            this.cmdFontTable.Size = new Size(72, 23);
            this.cmdFontTable.TabIndex = 9;
            this.cmdFontTable.Text = "Ändern§09194§";
            this.ToolTip1.SetToolTip(this.cmdFontTable, "Löscht das Element, das in der (Muster-)Zeile gerade ausgewählt ist§09195§");
            this.cmdFontTable.UseVisualStyleBackColor = false;
            this.cmdFontTable.Visible = false;
            //
            // cmdStandard
            //
            this.cmdStandard.BackColor = SystemColors.Control;
            this.cmdStandard.Cursor = Cursors.Default;
            this.cmdStandard.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdStandard.ForeColor = SystemColors.ControlText;
            this.cmdStandard.Location = new Point(340, 388);
            this.cmdStandard.Name = "cmdStandard";
            this.cmdStandard.RightToLeft = RightToLeft.No;
            this.cmdStandard.Size = new Size(153, 25);
            this.cmdStandard.TabIndex = 0;
            this.cmdStandard.Text = "Standardeinstellungen§09196§";
            this.ToolTip1.SetToolTip(this.cmdStandard, "Standardeinstellungen setzen§09197§");
            this.cmdStandard.UseVisualStyleBackColor = false;
            //
            // tabDoc
            //
            this.tabDoc.Controls.Add(this.tpgSettings);
            this.tabDoc.Controls.Add(this.tpgFonts);
            this.tabDoc.Controls.Add(this.tpgLayout);
            this.tabDoc.Font = new Font("Arial", 8.25F);
            this.tabDoc.Location = new Point(12, 12);
            this.tabDoc.Name = "tabDoc";
            this.tabDoc.SelectedIndex = 0;
            this.tabDoc.Size = new Size(304, 416);
            this.tabDoc.TabIndex = 0;
            //
            // tpgSettings
            //
            this.tpgSettings.BackColor = SystemColors.Highlight;
            this.tpgSettings.Controls.Add(this.pnlResultsTut);
            this.tpgSettings.Controls.Add(this.pnlResults);
            this.tpgSettings.Controls.Add(this.lblSettings);
            this.tpgSettings.Controls.Add(this.chkFrame);
            this.tpgSettings.Font = new Font("Arial", 8.25F);
            this.tpgSettings.ForeColor = SystemColors.HighlightText;
            this.tpgSettings.Location = new Point(4, 23);
            this.tpgSettings.Name = "tpgSettings";
            this.tpgSettings.Padding = new Padding(3);
            this.tpgSettings.Size = new Size(296, 389);
            this.tpgSettings.TabIndex = 1;
            this.tpgSettings.Text = "Einstellungen§09198§";
            //
            // pnlResultsTut
            //
            this.pnlResultsTut.Controls.Add(this.lblGroup);
            this.pnlResultsTut.Controls.Add(this.chkTocGroupByTutor);
            this.pnlResultsTut.Controls.Add(this.chkTocGroupByChapters);
            this.pnlResultsTut.Location = new Point(1, 188);
            this.pnlResultsTut.Name = "pnlResultsTut";
            this.pnlResultsTut.Size = new Size(290, 73);
            this.pnlResultsTut.TabIndex = 4;
            //
            // lblGroup
            //
            this.lblGroup.AutoSize = true;
            this.lblGroup.BackColor = SystemColors.Highlight;
            this.lblGroup.Cursor = Cursors.Default;
            this.lblGroup.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblGroup.ForeColor = SystemColors.HighlightText;
            this.lblGroup.Location = new Point(12, 0);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.RightToLeft = RightToLeft.No;
            this.lblGroup.Size = new Size(137, 16);
            this.lblGroup.TabIndex = 0;
            this.lblGroup.Text = "Gruppierung§09199§";
            //
            // chkTocGroupByTutor
            //
            this.chkTocGroupByTutor.AutoSize = true;
            this.chkTocGroupByTutor.BackColor = SystemColors.Highlight;
            this.chkTocGroupByTutor.Cursor = Cursors.Default;
            this.chkTocGroupByTutor.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkTocGroupByTutor.ForeColor = SystemColors.HighlightText;
            this.chkTocGroupByTutor.Location = new Point(11, 32);
            this.chkTocGroupByTutor.Name = "chkTocGroupByTutor";
            this.chkTocGroupByTutor.RightToLeft = RightToLeft.No;
            this.chkTocGroupByTutor.Size = new Size(383, 18);
            this.chkTocGroupByTutor.TabIndex = 1;
            this.chkTocGroupByTutor.Text = "Nach Position im Tutorsystem {{gruppieren}} (Vorrat, Fläche 1, ...)§09200§";
            this.chkTocGroupByTutor.UseVisualStyleBackColor = false;
            //
            // chkTocGroupByChapters
            //
            this.chkTocGroupByChapters.AutoSize = true;
            this.chkTocGroupByChapters.BackColor = SystemColors.Highlight;
            this.chkTocGroupByChapters.Cursor = Cursors.Default;
            this.chkTocGroupByChapters.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkTocGroupByChapters.ForeColor = SystemColors.HighlightText;
            this.chkTocGroupByChapters.Location = new Point(11, 52);
            this.chkTocGroupByChapters.Name = "chkTocGroupByChapters";
            this.chkTocGroupByChapters.RightToLeft = RightToLeft.No;
            this.chkTocGroupByChapters.Size = new Size(341, 18);
            this.chkTocGroupByChapters.TabIndex = 2;
            this.chkTocGroupByChapters.Text = "Nach Kapiteln {{gruppieren}} (wie in der Kapitelauswahl)§09201§";
            this.chkTocGroupByChapters.UseVisualStyleBackColor = false;
            //
            // pnlResults
            //
            this.pnlResults.Controls.Add(this.Label1);
            this.pnlResults.Controls.Add(this.cboTocOpen);
            this.pnlResults.Controls.Add(this.chkTocResultsInColor);
            this.pnlResults.Location = new Point(0, 68);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new Size(291, 104);
            this.pnlResults.TabIndex = 2;
            this.pnlResults.Visible = false;
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.BackColor = SystemColors.Highlight;
            this.Label1.Cursor = Cursors.Default;
            this.Label1.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = SystemColors.HighlightText;
            this.Label1.Location = new Point(8, 40);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = RightToLeft.No;
            this.Label1.Size = new Size(93, 16);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Inhalt§09202§";
            //
            // cboTocOpen
            //
            this.cboTocOpen.BackColor = SystemColors.Window;
            this.cboTocOpen.Cursor = Cursors.Default;
            this.cboTocOpen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTocOpen.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboTocOpen.ForeColor = SystemColors.WindowText;
            this.cboTocOpen.FormattingEnabled = true;
            this.cboTocOpen.Location = new Point(11, 72);
            this.cboTocOpen.Name = "cboTocOpen";
            this.cboTocOpen.RightToLeft = RightToLeft.No;
            this.cboTocOpen.Size = new Size(271, 22);
            this.cboTocOpen.TabIndex = 2;
            //
            // chkTocResultsInColor
            //
            this.chkTocResultsInColor.AutoSize = true;
            this.chkTocResultsInColor.BackColor = SystemColors.Highlight;
            this.chkTocResultsInColor.Cursor = Cursors.Default;
            this.chkTocResultsInColor.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkTocResultsInColor.ForeColor = SystemColors.HighlightText;
            this.chkTocResultsInColor.Location = new Point(11, 0);
            this.chkTocResultsInColor.Name = "chkTocResultsInColor";
            this.chkTocResultsInColor.RightToLeft = RightToLeft.No;
            this.chkTocResultsInColor.Size = new Size(190, 18);
            this.chkTocResultsInColor.TabIndex = 0;
            this.chkTocResultsInColor.Text = "Wertung farbig markieren§09203§";
            this.chkTocResultsInColor.UseVisualStyleBackColor = false;
            //
            // lblSettings
            //
            this.lblSettings.AutoSize = true;
            this.lblSettings.BackColor = SystemColors.Highlight;
            this.lblSettings.Cursor = Cursors.Default;
            this.lblSettings.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.ForeColor = SystemColors.HighlightText;
            this.lblSettings.Location = new Point(8, 16);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.RightToLeft = RightToLeft.No;
            this.lblSettings.Size = new Size(174, 16);
            this.lblSettings.TabIndex = 0;
            this.lblSettings.Text = "Linien und Farben§09204§";
            //
            // chkFrame
            //
            this.chkFrame.AutoSize = true;
            this.chkFrame.BackColor = SystemColors.Highlight;
            this.chkFrame.Cursor = Cursors.Default;
            this.chkFrame.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkFrame.ForeColor = SystemColors.HighlightText;
            this.chkFrame.Location = new Point(11, 48);
            this.chkFrame.Name = "chkFrame";
            this.chkFrame.RightToLeft = RightToLeft.No;
            this.chkFrame.Size = new Size(178, 18);
            this.chkFrame.TabIndex = 1;
            this.chkFrame.Text = "Rahmenlinien zeichnen§09205§";
            this.chkFrame.UseVisualStyleBackColor = false;
            //
            // tpgFonts
            //
            this.tpgFonts.BackColor = SystemColors.Highlight;
            this.tpgFonts.Controls.Add(this.cboFontTable);
            this.tpgFonts.Controls.Add(this.lblFonts);
            this.tpgFonts.Controls.Add(this.lblFontTable);
            this.tpgFonts.Controls.Add(this.cmdFontFooter);
            this.tpgFonts.Controls.Add(this.cmdFontTable);
            this.tpgFonts.Controls.Add(this.lblFontFooter);
            this.tpgFonts.Controls.Add(this.cmdFontTitle);
            this.tpgFonts.Controls.Add(this.chkFontFooter);
            this.tpgFonts.Controls.Add(this.lblFontTitle);
            this.tpgFonts.Controls.Add(this.chkFontTitle);
            this.tpgFonts.ForeColor = SystemColors.HighlightText;
            this.tpgFonts.Location = new Point(4, 23);
            this.tpgFonts.Name = "tpgFonts";
            this.tpgFonts.Size = new Size(296, 374);
            this.tpgFonts.TabIndex = 3;
            this.tpgFonts.Text = "Schriftarten§09206§";
            //
            // lblFontTable
            //
            this.lblFontTable.BackColor = SystemColors.Highlight;
            this.lblFontTable.Cursor = Cursors.Default;
            this.lblFontTable.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFontTable.ForeColor = SystemColors.HighlightText;
            this.lblFontTable.Location = new Point(8, 193);
            this.lblFontTable.Name = "lblFontTable";
            this.lblFontTable.RightToLeft = RightToLeft.No;
            this.lblFontTable.Size = new Size(196, 36);
            this.lblFontTable.TabIndex = 8;
            this.lblFontTable.Visible = false;
            //
            // lblFontFooter
            //
            this.lblFontFooter.BackColor = SystemColors.Highlight;
            this.lblFontFooter.Cursor = Cursors.Default;
            this.lblFontFooter.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFontFooter.ForeColor = SystemColors.HighlightText;
            this.lblFontFooter.Location = new Point(8, 129);
            this.lblFontFooter.Name = "lblFontFooter";
            this.lblFontFooter.RightToLeft = RightToLeft.No;
            this.lblFontFooter.Size = new Size(196, 36);
            this.lblFontFooter.TabIndex = 5;
            this.lblFontFooter.Visible = false;
            //
            // chkFontFooter
            //
            this.chkFontFooter.AutoSize = true;
            this.chkFontFooter.BackColor = SystemColors.Highlight;
            this.chkFontFooter.Cursor = Cursors.Default;
            this.chkFontFooter.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            this.chkFontFooter.ForeColor = SystemColors.HighlightText;
            this.chkFontFooter.Location = new Point(11, 108);
            this.chkFontFooter.Name = "chkFontFooter";
            this.chkFontFooter.RightToLeft = RightToLeft.No;
            this.chkFontFooter.Size = new Size(121, 18);
            this.chkFontFooter.TabIndex = 4;
            this.chkFontFooter.Text = "Fußzeilen§09207§";
            this.chkFontFooter.UseVisualStyleBackColor = false;
            //
            // chkFontTitle
            //
            this.chkFontTitle.AutoSize = true;
            this.chkFontTitle.BackColor = SystemColors.Highlight;
            this.chkFontTitle.Cursor = Cursors.Default;
            this.chkFontTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            this.chkFontTitle.ForeColor = SystemColors.HighlightText;
            this.chkFontTitle.Location = new Point(11, 48);
            this.chkFontTitle.Name = "chkFontTitle";
            this.chkFontTitle.RightToLeft = RightToLeft.No;
            this.chkFontTitle.Size = new Size(144, 18);
            this.chkFontTitle.TabIndex = 1;
            this.chkFontTitle.Text = "Überschriften§09208§";
            this.chkFontTitle.UseVisualStyleBackColor = false;
            //
            // tpgLayout
            //
            this.tpgLayout.BackColor = SystemColors.Highlight;
            this.tpgLayout.Controls.Add(this.optPortrait);
            this.tpgLayout.Controls.Add(this.optLandscape);
            this.tpgLayout.Controls.Add(this.lblColsTitle);
            this.tpgLayout.Controls.Add(this.lblRowDistUnit);
            this.tpgLayout.Controls.Add(this.txtCols);
            this.tpgLayout.Controls.Add(this.txtRowDist);
            this.tpgLayout.Controls.Add(this.lblCols);
            this.tpgLayout.Controls.Add(this.lblRowDist);
            this.tpgLayout.Controls.Add(this.chkLine);
            this.tpgLayout.Controls.Add(this.lblBrdRightUnit);
            this.tpgLayout.Controls.Add(this.lblBrdLeftUnit);
            this.tpgLayout.Controls.Add(this.lblBrdBottomUnit);
            this.tpgLayout.Controls.Add(this.lblBrdTopUnit);
            this.tpgLayout.Controls.Add(this.txtBrdLeft);
            this.tpgLayout.Controls.Add(this.txtBrdBottom);
            this.tpgLayout.Controls.Add(this.txtBrdTop);
            this.tpgLayout.Controls.Add(this.txtBrdRight);
            this.tpgLayout.Controls.Add(this.lblBrd);
            this.tpgLayout.Controls.Add(this.lblBrdBottom);
            this.tpgLayout.Controls.Add(this.lblDirection);
            this.tpgLayout.Controls.Add(this.lblBrdTop);
            this.tpgLayout.Controls.Add(this.lblBrdRight);
            this.tpgLayout.Controls.Add(this.lblBrdLeft);
            this.tpgLayout.Font = new Font("Arial", 8.25F);
            this.tpgLayout.ForeColor = SystemColors.HighlightText;
            this.tpgLayout.Location = new Point(4, 23);
            this.tpgLayout.Name = "tpgLayout";
            this.tpgLayout.Size = new Size(296, 374);
            this.tpgLayout.TabIndex = 2;
            this.tpgLayout.Text = "Layout§09209§";
            //
            // lblColsTitle
            //
            this.lblColsTitle.AutoSize = true;
            this.lblColsTitle.BackColor = SystemColors.Highlight;
            this.lblColsTitle.Cursor = Cursors.Default;
            this.lblColsTitle.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblColsTitle.ForeColor = SystemColors.HighlightText;
            this.lblColsTitle.Location = new Point(8, 160);
            this.lblColsTitle.Name = "lblColsTitle";
            this.lblColsTitle.RightToLeft = RightToLeft.No;
            this.lblColsTitle.Size = new Size(118, 16);
            this.lblColsTitle.TabIndex = 16;
            this.lblColsTitle.Text = "Sonstiges§09210§";
            //
            // lblRowDistUnit
            //
            this.lblRowDistUnit.AutoSize = true;
            this.lblRowDistUnit.BackColor = SystemColors.Highlight;
            this.lblRowDistUnit.Cursor = Cursors.Default;
            this.lblRowDistUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRowDistUnit.ForeColor = SystemColors.HighlightText;
            this.lblRowDistUnit.Location = new Point(152, 192);
            this.lblRowDistUnit.Name = "lblRowDistUnit";
            this.lblRowDistUnit.RightToLeft = RightToLeft.No;
            this.lblRowDistUnit.Size = new Size(204, 14);
            this.lblRowDistUnit.TabIndex = 19;
            this.lblRowDistUnit.Text = "{{Zeilenabstand:}} cm zusätzlich§09211§";
            //
            // txtCols
            //
            this.txtCols.AcceptsReturn = true;
            this.txtCols.BackColor = SystemColors.Window;
            this.txtCols.Cursor = Cursors.IBeam;
            this.txtCols.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCols.ForeColor = SystemColors.WindowText;
            this.txtCols.Location = new Point(112, 213);
            this.txtCols.MaxLength = 0;
            this.txtCols.Name = "txtCols";
            this.txtCols.RightToLeft = RightToLeft.No;
            this.txtCols.Size = new Size(33, 20);
            this.txtCols.TabIndex = 21;
            this.txtCols.TextAlign = HorizontalAlignment.Right;
            //
            // txtRowDist
            //
            this.txtRowDist.AcceptsReturn = true;
            this.txtRowDist.BackColor = SystemColors.Window;
            this.txtRowDist.Cursor = Cursors.IBeam;
            this.txtRowDist.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRowDist.ForeColor = SystemColors.WindowText;
            this.txtRowDist.Location = new Point(112, 189);
            this.txtRowDist.MaxLength = 0;
            this.txtRowDist.Name = "txtRowDist";
            this.txtRowDist.RightToLeft = RightToLeft.No;
            this.txtRowDist.Size = new Size(33, 20);
            this.txtRowDist.TabIndex = 18;
            this.txtRowDist.TextAlign = HorizontalAlignment.Right;
            //
            // lblCols
            //
            this.lblCols.AutoSize = true;
            this.lblCols.BackColor = SystemColors.Highlight;
            this.lblCols.Cursor = Cursors.Default;
            this.lblCols.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCols.ForeColor = SystemColors.HighlightText;
            this.lblCols.Location = new Point(8, 216);
            this.lblCols.Name = "lblCols";
            this.lblCols.RightToLeft = RightToLeft.No;
            this.lblCols.Size = new Size(99, 14);
            this.lblCols.TabIndex = 20;
            this.lblCols.Text = "Kolum&nen:§09212§";
            //
            // lblRowDist
            //
            this.lblRowDist.AutoSize = true;
            this.lblRowDist.BackColor = SystemColors.Highlight;
            this.lblRowDist.Cursor = Cursors.Default;
            this.lblRowDist.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRowDist.ForeColor = SystemColors.HighlightText;
            this.lblRowDist.Location = new Point(8, 192);
            this.lblRowDist.Name = "lblRowDist";
            this.lblRowDist.RightToLeft = RightToLeft.No;
            this.lblRowDist.Size = new Size(120, 14);
            this.lblRowDist.TabIndex = 17;
            this.lblRowDist.Text = "Ze&ilenabstand:§09213§";
            //
            // chkLine
            //
            this.chkLine.AutoSize = true;
            this.chkLine.BackColor = SystemColors.Highlight;
            this.chkLine.Cursor = Cursors.Default;
            this.chkLine.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkLine.ForeColor = SystemColors.HighlightText;
            this.chkLine.Location = new Point(8, 240);
            this.chkLine.Name = "chkLine";
            this.chkLine.RightToLeft = RightToLeft.No;
            this.chkLine.Size = new Size(273, 18);
            this.chkLine.TabIndex = 22;
            this.chkLine.Text = "Senkre&chte Trennlinie zwischen Kolumnen§09214§";
            this.chkLine.UseVisualStyleBackColor = false;
            //
            // lblPage
            //
            this.lblPage.AutoSize = true;
            this.lblPage.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblPage.Location = new Point(340, 100);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(103, 16);
            this.lblPage.TabIndex = 23;
            this.lblPage.Text = "Skizze:§09215§";
            this.lblPage.Visible = false;
            //
            // picPage
            //
            this.picPage.BackColor = SystemColors.Window;
            this.picPage.BorderStyle = BorderStyle.FixedSingle;
            this.picPage.Cursor = Cursors.Default;
            this.picPage.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.picPage.ForeColor = SystemColors.WindowText;
            this.picPage.Location = new Point(340, 124);
            this.picPage.Name = "picPage";
            this.picPage.RightToLeft = RightToLeft.No;
            this.picPage.Size = new Size(153, 217);
            this.picPage.TabIndex = 181;
            this.picPage.TabStop = false;
            //
            // wPrintDoc
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.tabDoc);
            this.Controls.Add(this.cmdStandard);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.picPage);
            this.ForeColor = SystemColors.ControlText;
            this.Location = new Point(-4, -4);
            this.Name = "wPrintDoc";
            this.Size = new Size(506, 439);
            this.tabDoc.ResumeLayout(false);
            this.tpgSettings.ResumeLayout(false);
            this.tpgSettings.PerformLayout();
            this.pnlResultsTut.ResumeLayout(false);
            this.pnlResultsTut.PerformLayout();
            this.pnlResults.ResumeLayout(false);
            this.pnlResults.PerformLayout();
            this.tpgFonts.ResumeLayout(false);
            this.tpgFonts.PerformLayout();
            this.tpgLayout.ResumeLayout(false);
            this.tpgLayout.PerformLayout();
            ((ISupportInitialize)(this.picPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            this.optLandscape.CheckedChanged += new EventHandler(this.optLANDSCAPE_OR_PORTRAIT_CheckedChanged);
            this.optPortrait.CheckedChanged += new EventHandler(this.optLANDSCAPE_OR_PORTRAIT_CheckedChanged);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.picPage.Paint += new PaintEventHandler(this.picPage_Paint);
            this.tabDoc.SelectedIndexChanged += new EventHandler(this.tabDoc_SelectedIndexChanged);
            this.chkLine.CheckStateChanged += new EventHandler(this.chkLine_CheckStateChanged);
            this.chkFontTitle.CheckedChanged += new EventHandler(this.chkFontMULTIPLE_CheckedChanged);
            this.chkFontFooter.CheckedChanged += new EventHandler(this.chkFontMULTIPLE_CheckedChanged);
            this.cboFontTable.SelectedIndexChanged += new EventHandler(this.cboFontTable_SelectedIndexChanged);
            this.cmdFontTitle.Click += new EventHandler(this.cmdFontTitle_Click);
            this.cmdFontFooter.Click += new EventHandler(this.cmdFontFooter_Click);
            this.cmdFontTable.Click += new EventHandler(this.cmdFontTable_Click);
            this.cmdStandard.Click += new EventHandler(this.cmdStandard_Click);
        }
    }
}
