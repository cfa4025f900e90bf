using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Training {
    internal partial class wEvaluate {
        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblMisAvgPerc;
        private Label lblMisAvgCapt;
        private Label lblMisAvg;
        private Label lblTimeAvgCapt;
        private Label lblTimeAvg;
        private Label lblLearnedCapt;
        private Label lblLearned;
        private Label lblPointsCapt;
        private Label lblPoints;
        private Label lblDiagramTime;
        private Label lblDiagramMis;
        private Label lblAxisTime;
        private Label lblAxisMis;
        private Label lblTitle;
        private Label lblInfoConnect;
        private Label lblInfoMemo;
        private Label lblInfoSearchPuzzle;
        private Label lblInfoCrossword;
        private CheckBox chkTutSelRepeat;
        private PictureBox picDiagramTime;
        private PictureBox picDiagramMis;
        /// <summary>
        /// Hidden at design time. cEvalTocWin receives it together with picEvalDir for scrolling
        /// the table.
        /// </summary>
        private VScrollBar vscEvalDir;
        private PictureBox picEvalDir;
        /// <summary>
        /// Maximum 109 with the default LargeChange of 10 makes 100 the highest reachable value, so
        /// the weight ranges from 0 to 100.
        /// </summary>
        private HScrollBar hscReverseMisWeight;
        private HScrollBar hscReverseUnitWeight;
        private Label lblBook;
        private Label lblColumn_5;
        private Label lblVocID;
        private Label lblLang_2;
        private Label lblLang_1;
        private Label lblColumn_4;
        private Label lblColumn_3;
        private Label lblColumn_2;
        private Label lblColumn_1;
        private Label lblColumn_0;
        private Label lblShareCapt1;
        private Label lblMisWeight;
        private Label lblTimeWeight;
        private Label lblShareCapt2;
        private Label lblUnitWeight;
        private Label lblPrevUnitsWeight;
        private TabControl tabEval;
        private TabPage tpgGeneral;
        /// <summary>
        /// Removed and re-added by Show depending on Eval_Detailed, so it may be absent at run
        /// time.
        /// </summary>
        private TabPage tpgDetailed;
        private Button cmdOK;
        /// <summary>
        /// Visible only when Eval_Settings is set. The sliders still decide the weights when it is
        /// hidden.
        /// </summary>
        private Panel pnlSettings;
        private PictureBox picHint;
        private Button cmdEvalDirToClipboard;

        /// <summary>
        /// Releases the tooltip and other components registered in the container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.lblBook = new Label();
            this.lblColumn_5 = new Label();
            this.lblVocID = new Label();
            this.lblLang_2 = new Label();
            this.lblLang_1 = new Label();
            this.lblColumn_4 = new Label();
            this.lblColumn_3 = new Label();
            this.lblColumn_2 = new Label();
            this.lblColumn_1 = new Label();
            this.lblColumn_0 = new Label();
            this.cmdEvalDirToClipboard = new Button();
            this.tabEval = new TabControl();
            this.tpgGeneral = new TabPage();
            this.picDiagramTime = new PictureBox();
            this.lblTimeAvg = new Label();
            this.lblPoints = new Label();
            this.lblTimeAvgCapt = new Label();
            this.lblPointsCapt = new Label();
            this.lblMisAvgPerc = new Label();
            this.lblMisAvg = new Label();
            this.lblLearned = new Label();
            this.lblDiagramTime = new Label();
            this.lblAxisTime = new Label();
            this.lblMisAvgCapt = new Label();
            this.lblLearnedCapt = new Label();
            this.chkTutSelRepeat = new CheckBox();
            this.lblDiagramMis = new Label();
            this.lblAxisMis = new Label();
            this.lblTitle = new Label();
            this.lblInfoSearchPuzzle = new Label();
            this.lblInfoCrossword = new Label();
            this.lblInfoConnect = new Label();
            this.picDiagramMis = new PictureBox();
            this.lblInfoMemo = new Label();
            this.tpgDetailed = new TabPage();
            this.picEvalDir = new PictureBox();
            this.vscEvalDir = new VScrollBar();
            this.hscReverseMisWeight = new HScrollBar();
            this.hscReverseUnitWeight = new HScrollBar();
            this.lblShareCapt1 = new Label();
            this.lblMisWeight = new Label();
            this.lblTimeWeight = new Label();
            this.lblShareCapt2 = new Label();
            this.lblUnitWeight = new Label();
            this.lblPrevUnitsWeight = new Label();
            this.cmdOK = new Button();
            this.pnlSettings = new Panel();
            this.picHint = new PictureBox();
            this.tabEval.SuspendLayout();
            this.tpgGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagramTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagramMis)).BeginInit();
            this.tpgDetailed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEvalDir)).BeginInit();
            this.pnlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHint)).BeginInit();
            this.SuspendLayout();
            //
            // lblBook
            //
            this.lblBook.BackColor = SystemColors.Highlight;
            this.lblBook.Cursor = Cursors.Default;
            this.lblBook.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblBook.ForeColor = SystemColors.HighlightText;
            this.lblBook.Location = new Point(56, 16);
            this.lblBook.Name = "lblBook";
            this.lblBook.RightToLeft = RightToLeft.No;
            this.lblBook.Size = new Size(17, 17);
            this.lblBook.TabIndex = 33;
            this.lblBook.Text = "L{{esezeichen}}§01119§";
            this.lblBook.TextAlign = ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.lblBook, "Lesezeichen [Klick in dieser Spalte = Lesezeichen setzen / löschen; Klick auf Spaltenüberschrift = sortieren]§01120§");
            //
            // lblColumn_5
            //
            this.lblColumn_5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblColumn_5.BackColor = SystemColors.Highlight;
            this.lblColumn_5.Cursor = Cursors.Default;
            this.lblColumn_5.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn_5.ForeColor = SystemColors.HighlightText;
            this.lblColumn_5.Location = new Point(668, 16);
            this.lblColumn_5.Name = "lblColumn_5";
            this.lblColumn_5.RightToLeft = RightToLeft.No;
            this.lblColumn_5.Size = new Size(49, 17);
            this.lblColumn_5.TabIndex = 41;
            this.lblColumn_5.Text = "Tutorium§01121§";
            this.lblColumn_5.TextAlign = ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.lblColumn_5, "Bisherige und neue Fläche im Tutorsystem [Klick = sortieren]§01122§");
            //
            // lblVocID
            //
            this.lblVocID.BackColor = SystemColors.Highlight;
            this.lblVocID.Cursor = Cursors.Default;
            this.lblVocID.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblVocID.ForeColor = SystemColors.HighlightText;
            this.lblVocID.Location = new Point(8, 16);
            this.lblVocID.Name = "lblVocID";
            this.lblVocID.RightToLeft = RightToLeft.No;
            this.lblVocID.Size = new Size(41, 17);
            this.lblVocID.TabIndex = 32;
            this.lblVocID.Text = "#";
            this.lblVocID.TextAlign = ContentAlignment.TopRight;
            this.ToolTip1.SetToolTip(this.lblVocID, "Nummer des V+eintrags [Klick = sortieren]§01124§");
            //
            // lblLang_2
            //
            this.lblLang_2.BackColor = SystemColors.Highlight;
            this.lblLang_2.Cursor = Cursors.Default;
            this.lblLang_2.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblLang_2.ForeColor = SystemColors.HighlightText;
            this.lblLang_2.Location = new Point(232, 16);
            this.lblLang_2.Name = "lblLang_2";
            this.lblLang_2.RightToLeft = RightToLeft.No;
            this.lblLang_2.Size = new Size(152, 17);
            this.lblLang_2.TabIndex = 35;
            this.lblLang_2.Text = "Sprache 2§01125§";
            this.ToolTip1.SetToolTip(this.lblLang_2, "[Klick = sortieren]§01126§");
            //
            // lblLang_1
            //
            this.lblLang_1.BackColor = SystemColors.Highlight;
            this.lblLang_1.Cursor = Cursors.Default;
            this.lblLang_1.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblLang_1.ForeColor = SystemColors.HighlightText;
            this.lblLang_1.Location = new Point(72, 16);
            this.lblLang_1.Name = "lblLang_1";
            this.lblLang_1.RightToLeft = RightToLeft.No;
            this.lblLang_1.Size = new Size(152, 17);
            this.lblLang_1.TabIndex = 34;
            this.lblLang_1.Text = "Sprache 1§01127§";
            this.ToolTip1.SetToolTip(this.lblLang_1, "[Klick = sortieren]§01128§");
            //
            // lblColumn_4
            //
            this.lblColumn_4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblColumn_4.BackColor = SystemColors.Highlight;
            this.lblColumn_4.Cursor = Cursors.Default;
            this.lblColumn_4.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn_4.ForeColor = SystemColors.HighlightText;
            this.lblColumn_4.Location = new Point(620, 16);
            this.lblColumn_4.Name = "lblColumn_4";
            this.lblColumn_4.RightToLeft = RightToLeft.No;
            this.lblColumn_4.Size = new Size(49, 17);
            this.lblColumn_4.TabIndex = 40;
            this.lblColumn_4.Text = "Gesamt§01129§";
            this.lblColumn_4.TextAlign = ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.lblColumn_4, "Gesamtwertung, die der V+eintrag unter Berücksichtigung dieser und aller früheren Lektionen erhält (0-100) [Klick = sortieren]§01130§");
            //
            // lblColumn_3
            //
            this.lblColumn_3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblColumn_3.BackColor = SystemColors.Highlight;
            this.lblColumn_3.Cursor = Cursors.Default;
            this.lblColumn_3.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn_3.ForeColor = SystemColors.HighlightText;
            this.lblColumn_3.Location = new Point(572, 16);
            this.lblColumn_3.Name = "lblColumn_3";
            this.lblColumn_3.RightToLeft = RightToLeft.No;
            this.lblColumn_3.Size = new Size(49, 17);
            this.lblColumn_3.TabIndex = 39;
            this.lblColumn_3.Text = "Alte W.§01131§";
            this.lblColumn_3.TextAlign = ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.lblColumn_3, "Wertung, die der V+eintrag in früheren Lektionen erzielt hat (0-100) [Klick = sortieren]§01132§");
            //
            // lblColumn_2
            //
            this.lblColumn_2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblColumn_2.BackColor = SystemColors.Highlight;
            this.lblColumn_2.Cursor = Cursors.Default;
            this.lblColumn_2.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn_2.ForeColor = SystemColors.HighlightText;
            this.lblColumn_2.Location = new Point(524, 16);
            this.lblColumn_2.Name = "lblColumn_2";
            this.lblColumn_2.RightToLeft = RightToLeft.No;
            this.lblColumn_2.Size = new Size(49, 17);
            this.lblColumn_2.TabIndex = 38;
            this.lblColumn_2.Text = "Lektion{{lesson}}§01133§";
            this.lblColumn_2.TextAlign = ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.lblColumn_2, "Wertung, die der V+eintrag in dieser Lektion erzielt hat (0-100) [Klick = sortieren]§01134§");
            this.lblColumn_2.Visible = false;
            //
            // lblColumn_1
            //
            this.lblColumn_1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblColumn_1.BackColor = SystemColors.Highlight;
            this.lblColumn_1.Cursor = Cursors.Default;
            this.lblColumn_1.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn_1.ForeColor = SystemColors.HighlightText;
            this.lblColumn_1.Location = new Point(476, 16);
            this.lblColumn_1.Name = "lblColumn_1";
            this.lblColumn_1.RightToLeft = RightToLeft.No;
            this.lblColumn_1.Size = new Size(49, 17);
            this.lblColumn_1.TabIndex = 37;
            this.lblColumn_1.Text = "Zeit§01135§";
            this.lblColumn_1.TextAlign = ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.lblColumn_1, "Trainingszeit, die in der Lektion auf diesen V+eintrag verwendet wurde (in Sekunden) [Klick = sortieren]§01136§");
            this.lblColumn_1.Visible = false;
            //
            // lblColumn_0
            //
            this.lblColumn_0.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblColumn_0.BackColor = SystemColors.Highlight;
            this.lblColumn_0.Cursor = Cursors.Default;
            this.lblColumn_0.Font = new Font("Arial", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumn_0.ForeColor = SystemColors.HighlightText;
            this.lblColumn_0.Location = new Point(428, 16);
            this.lblColumn_0.Name = "lblColumn_0";
            this.lblColumn_0.RightToLeft = RightToLeft.No;
            this.lblColumn_0.Size = new Size(49, 17);
            this.lblColumn_0.TabIndex = 36;
            this.lblColumn_0.Text = "Fehler {{während einer Lektion, Plural}}§01137§";
            this.lblColumn_0.TextAlign = ContentAlignment.TopCenter;
            this.ToolTip1.SetToolTip(this.lblColumn_0, "Fehler, die beim Trainieren dieses V+eintrags während der Lektion gemacht wurden (in Prozent) [Klick = sortieren]§01138§");
            this.lblColumn_0.Visible = false;
            //
            // cmdEvalDirToClipboard
            //
            this.cmdEvalDirToClipboard.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdEvalDirToClipboard.BackColor = SystemColors.Highlight;
            this.cmdEvalDirToClipboard.Cursor = Cursors.Default;
            this.cmdEvalDirToClipboard.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdEvalDirToClipboard.ForeColor = SystemColors.HighlightText;
            this.cmdEvalDirToClipboard.Location = new Point(714, 7);
            this.cmdEvalDirToClipboard.Name = "cmdEvalDirToClipboard";
            this.cmdEvalDirToClipboard.RightToLeft = RightToLeft.No;
            this.cmdEvalDirToClipboard.Size = new Size(20, 20);
            this.cmdEvalDirToClipboard.TabIndex = 69;
            this.cmdEvalDirToClipboard.Text = "C";
            this.ToolTip1.SetToolTip(this.cmdEvalDirToClipboard, "Tabelle in Zwischenablage kopieren§09791§");
            this.cmdEvalDirToClipboard.UseVisualStyleBackColor = false;
            this.cmdEvalDirToClipboard.Click += new EventHandler(this.cmdEvalDirToClipboard_Click);
            //
            // tabEval
            //
            this.tabEval.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabEval.Controls.Add(this.tpgGeneral);
            this.tabEval.Controls.Add(this.tpgDetailed);
            this.tabEval.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabEval.ItemSize = new Size(42, 18);
            this.tabEval.Location = new Point(20, 16);
            this.tabEval.Name = "tabEval";
            this.tabEval.SelectedIndex = 0;
            this.tabEval.Size = new Size(748, 440);
            this.tabEval.TabIndex = 0;
            //
            // tpgGeneral
            //
            this.tpgGeneral.BackColor = SystemColors.Highlight;
            this.tpgGeneral.Controls.Add(this.picDiagramTime);
            this.tpgGeneral.Controls.Add(this.lblTimeAvg);
            this.tpgGeneral.Controls.Add(this.lblPoints);
            this.tpgGeneral.Controls.Add(this.lblTimeAvgCapt);
            this.tpgGeneral.Controls.Add(this.lblPointsCapt);
            this.tpgGeneral.Controls.Add(this.lblMisAvgPerc);
            this.tpgGeneral.Controls.Add(this.lblMisAvg);
            this.tpgGeneral.Controls.Add(this.lblLearned);
            this.tpgGeneral.Controls.Add(this.lblDiagramTime);
            this.tpgGeneral.Controls.Add(this.lblAxisTime);
            this.tpgGeneral.Controls.Add(this.lblMisAvgCapt);
            this.tpgGeneral.Controls.Add(this.lblLearnedCapt);
            this.tpgGeneral.Controls.Add(this.chkTutSelRepeat);
            this.tpgGeneral.Controls.Add(this.lblDiagramMis);
            this.tpgGeneral.Controls.Add(this.lblAxisMis);
            this.tpgGeneral.Controls.Add(this.lblTitle);
            this.tpgGeneral.Controls.Add(this.lblInfoSearchPuzzle);
            this.tpgGeneral.Controls.Add(this.lblInfoCrossword);
            this.tpgGeneral.Controls.Add(this.lblInfoConnect);
            this.tpgGeneral.Controls.Add(this.picDiagramMis);
            this.tpgGeneral.Controls.Add(this.lblInfoMemo);
            this.tpgGeneral.ForeColor = SystemColors.HighlightText;
            this.tpgGeneral.Location = new Point(4, 22);
            this.tpgGeneral.Name = "tpgGeneral";
            this.tpgGeneral.Size = new Size(740, 414);
            this.tpgGeneral.TabIndex = 0;
            this.tpgGeneral.Text = "Überblick§01139§";
            //
            // picDiagramTime
            //
            this.picDiagramTime.BackColor = SystemColors.Window;
            this.picDiagramTime.BorderStyle = BorderStyle.Fixed3D;
            this.picDiagramTime.Cursor = Cursors.Default;
            this.picDiagramTime.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.picDiagramTime.ForeColor = Color.Black;
            this.picDiagramTime.Location = new Point(376, 172);
            this.picDiagramTime.Name = "picDiagramTime";
            this.picDiagramTime.RightToLeft = RightToLeft.No;
            this.picDiagramTime.Size = new Size(305, 209);
            this.picDiagramTime.TabIndex = 10;
            this.picDiagramTime.TabStop = false;
            this.picDiagramTime.Paint += new PaintEventHandler(this.picDiagram_1_Paint);
            //
            // lblTimeAvg
            //
            this.lblTimeAvg.BackColor = SystemColors.Window;
            this.lblTimeAvg.BorderStyle = BorderStyle.Fixed3D;
            this.lblTimeAvg.Cursor = Cursors.Default;
            this.lblTimeAvg.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeAvg.ForeColor = SystemColors.WindowText;
            this.lblTimeAvg.Location = new Point(624, 82);
            this.lblTimeAvg.Name = "lblTimeAvg";
            this.lblTimeAvg.RightToLeft = RightToLeft.No;
            this.lblTimeAvg.Size = new Size(57, 20);
            this.lblTimeAvg.TabIndex = 16;
            this.lblTimeAvg.Text = "0";
            this.lblTimeAvg.TextAlign = ContentAlignment.TopRight;
            //
            // lblPoints
            //
            this.lblPoints.BackColor = SystemColors.Window;
            this.lblPoints.BorderStyle = BorderStyle.Fixed3D;
            this.lblPoints.Cursor = Cursors.Default;
            this.lblPoints.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPoints.ForeColor = SystemColors.WindowText;
            this.lblPoints.Location = new Point(624, 58);
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.RightToLeft = RightToLeft.No;
            this.lblPoints.Size = new Size(57, 20);
            this.lblPoints.TabIndex = 20;
            this.lblPoints.Text = "0";
            this.lblPoints.TextAlign = ContentAlignment.TopRight;
            //
            // lblTimeAvgCapt
            //
            this.lblTimeAvgCapt.AutoSize = true;
            this.lblTimeAvgCapt.BackColor = SystemColors.Highlight;
            this.lblTimeAvgCapt.Cursor = Cursors.Default;
            this.lblTimeAvgCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeAvgCapt.ForeColor = SystemColors.HighlightText;
            this.lblTimeAvgCapt.Location = new Point(376, 84);
            this.lblTimeAvgCapt.Name = "lblTimeAvgCapt";
            this.lblTimeAvgCapt.RightToLeft = RightToLeft.No;
            this.lblTimeAvgCapt.Size = new Size(264, 14);
            this.lblTimeAvgCapt.TabIndex = 15;
            this.lblTimeAvgCapt.Text = "Durchschnittliche Beantwortungszeit in Sek.:§01140§";
            //
            // lblPointsCapt
            //
            this.lblPointsCapt.AutoSize = true;
            this.lblPointsCapt.BackColor = SystemColors.Highlight;
            this.lblPointsCapt.Cursor = Cursors.Default;
            this.lblPointsCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPointsCapt.ForeColor = SystemColors.HighlightText;
            this.lblPointsCapt.Location = new Point(376, 60);
            this.lblPointsCapt.Name = "lblPointsCapt";
            this.lblPointsCapt.RightToLeft = RightToLeft.No;
            this.lblPointsCapt.Size = new Size(180, 14);
            this.lblPointsCapt.TabIndex = 19;
            this.lblPointsCapt.Text = "Punktzahl für diese Lektion:§01143§";
            //
            // lblMisAvgPerc
            //
            this.lblMisAvgPerc.BackColor = SystemColors.Highlight;
            this.lblMisAvgPerc.Cursor = Cursors.Default;
            this.lblMisAvgPerc.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMisAvgPerc.ForeColor = SystemColors.HighlightText;
            this.lblMisAvgPerc.Location = new Point(358, 84);
            this.lblMisAvgPerc.Name = "lblMisAvgPerc";
            this.lblMisAvgPerc.RightToLeft = RightToLeft.No;
            this.lblMisAvgPerc.Size = new Size(18, 20);
            this.lblMisAvgPerc.TabIndex = 12;
            this.lblMisAvgPerc.Text = "%";
            //
            // lblMisAvg
            //
            this.lblMisAvg.BackColor = SystemColors.Window;
            this.lblMisAvg.BorderStyle = BorderStyle.Fixed3D;
            this.lblMisAvg.Cursor = Cursors.Default;
            this.lblMisAvg.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMisAvg.ForeColor = SystemColors.WindowText;
            this.lblMisAvg.Location = new Point(296, 82);
            this.lblMisAvg.Name = "lblMisAvg";
            this.lblMisAvg.RightToLeft = RightToLeft.No;
            this.lblMisAvg.Size = new Size(57, 20);
            this.lblMisAvg.TabIndex = 14;
            this.lblMisAvg.Text = "0";
            this.lblMisAvg.TextAlign = ContentAlignment.TopRight;
            //
            // lblLearned
            //
            this.lblLearned.BackColor = SystemColors.Window;
            this.lblLearned.BorderStyle = BorderStyle.Fixed3D;
            this.lblLearned.Cursor = Cursors.Default;
            this.lblLearned.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLearned.ForeColor = SystemColors.WindowText;
            this.lblLearned.Location = new Point(296, 58);
            this.lblLearned.Name = "lblLearned";
            this.lblLearned.RightToLeft = RightToLeft.No;
            this.lblLearned.Size = new Size(57, 20);
            this.lblLearned.TabIndex = 18;
            this.lblLearned.Text = "0";
            this.lblLearned.TextAlign = ContentAlignment.TopRight;
            //
            // lblDiagramTime
            //
            this.lblDiagramTime.AutoSize = true;
            this.lblDiagramTime.BackColor = SystemColors.Highlight;
            this.lblDiagramTime.Cursor = Cursors.Default;
            this.lblDiagramTime.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDiagramTime.ForeColor = SystemColors.HighlightText;
            this.lblDiagramTime.Location = new Point(376, 140);
            this.lblDiagramTime.Name = "lblDiagramTime";
            this.lblDiagramTime.RightToLeft = RightToLeft.No;
            this.lblDiagramTime.Size = new Size(216, 19);
            this.lblDiagramTime.TabIndex = 21;
            this.lblDiagramTime.Text = "Beantwortungszeit§01145§";
            //
            // lblAxisTime
            //
            this.lblAxisTime.AutoSize = true;
            this.lblAxisTime.BackColor = SystemColors.Highlight;
            this.lblAxisTime.Cursor = Cursors.Default;
            this.lblAxisTime.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAxisTime.ForeColor = SystemColors.HighlightText;
            this.lblAxisTime.Location = new Point(376, 388);
            this.lblAxisTime.Name = "lblAxisTime";
            this.lblAxisTime.RightToLeft = RightToLeft.No;
            this.lblAxisTime.Size = new Size(226, 14);
            this.lblAxisTime.TabIndex = 23;
            this.lblAxisTime.Text = "X = Zeit in Sekunden; Y = V+einträge§01147§";
            //
            // lblMisAvgCapt
            //
            this.lblMisAvgCapt.AutoSize = true;
            this.lblMisAvgCapt.BackColor = SystemColors.Highlight;
            this.lblMisAvgCapt.Cursor = Cursors.Default;
            this.lblMisAvgCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMisAvgCapt.ForeColor = SystemColors.HighlightText;
            this.lblMisAvgCapt.Location = new Point(48, 84);
            this.lblMisAvgCapt.Name = "lblMisAvgCapt";
            this.lblMisAvgCapt.RightToLeft = RightToLeft.No;
            this.lblMisAvgCapt.Size = new Size(209, 14);
            this.lblMisAvgCapt.TabIndex = 13;
            this.lblMisAvgCapt.Text = "Durchschnittlicher Fehlerquotient:§01141§";
            //
            // lblLearnedCapt
            //
            this.lblLearnedCapt.AutoSize = true;
            this.lblLearnedCapt.BackColor = SystemColors.Highlight;
            this.lblLearnedCapt.Cursor = Cursors.Default;
            this.lblLearnedCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLearnedCapt.ForeColor = SystemColors.HighlightText;
            this.lblLearnedCapt.Location = new Point(48, 60);
            this.lblLearnedCapt.Name = "lblLearnedCapt";
            this.lblLearnedCapt.RightToLeft = RightToLeft.No;
            this.lblLearnedCapt.Size = new Size(208, 14);
            this.lblLearnedCapt.TabIndex = 17;
            this.lblLearnedCapt.Text = "Anzahl der gelernten V+einträge:§01142§";
            //
            // chkTutSelRepeat
            //
            this.chkTutSelRepeat.AutoSize = true;
            this.chkTutSelRepeat.BackColor = SystemColors.Highlight;
            this.chkTutSelRepeat.Cursor = Cursors.Default;
            this.chkTutSelRepeat.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkTutSelRepeat.ForeColor = SystemColors.HighlightText;
            this.chkTutSelRepeat.Location = new Point(48, 108);
            this.chkTutSelRepeat.Name = "chkTutSelRepeat";
            this.chkTutSelRepeat.RightToLeft = RightToLeft.No;
            this.chkTutSelRepeat.Size = new Size(378, 18);
            this.chkTutSelRepeat.TabIndex = 9;
            this.chkTutSelRepeat.Text = "Tutorium: Noch eine Lektion mit denselben V+einträgen trainieren§01144§";
            this.chkTutSelRepeat.UseVisualStyleBackColor = false;
            this.chkTutSelRepeat.Visible = false;
            //
            // lblDiagramMis
            //
            this.lblDiagramMis.AutoSize = true;
            this.lblDiagramMis.BackColor = SystemColors.Highlight;
            this.lblDiagramMis.Cursor = Cursors.Default;
            this.lblDiagramMis.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDiagramMis.ForeColor = SystemColors.HighlightText;
            this.lblDiagramMis.Location = new Point(48, 140);
            this.lblDiagramMis.Name = "lblDiagramMis";
            this.lblDiagramMis.RightToLeft = RightToLeft.No;
            this.lblDiagramMis.Size = new Size(182, 19);
            this.lblDiagramMis.TabIndex = 22;
            this.lblDiagramMis.Text = "Fehlerquotient§01146§";
            //
            // lblAxisMis
            //
            this.lblAxisMis.AutoSize = true;
            this.lblAxisMis.BackColor = SystemColors.Highlight;
            this.lblAxisMis.Cursor = Cursors.Default;
            this.lblAxisMis.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAxisMis.ForeColor = SystemColors.HighlightText;
            this.lblAxisMis.Location = new Point(48, 388);
            this.lblAxisMis.Name = "lblAxisMis";
            this.lblAxisMis.RightToLeft = RightToLeft.No;
            this.lblAxisMis.Size = new Size(214, 14);
            this.lblAxisMis.TabIndex = 24;
            this.lblAxisMis.Text = "X = Fehlerquotient; Y = V+einträge§01148§";
            //
            // lblTitle
            //
            this.lblTitle.BackColor = SystemColors.Highlight;
            this.lblTitle.Cursor = Cursors.Default;
            this.lblTitle.Font = new Font("Arial", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = SystemColors.HighlightText;
            this.lblTitle.Location = new Point(48, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = RightToLeft.No;
            this.lblTitle.Size = new Size(633, 33);
            this.lblTitle.TabIndex = 25;
            this.lblTitle.Text = "Auswertung des V+trainings§01149§";
            this.lblTitle.TextAlign = ContentAlignment.TopCenter;
            //
            // lblInfoSearchPuzzle
            //
            this.lblInfoSearchPuzzle.BackColor = SystemColors.Highlight;
            this.lblInfoSearchPuzzle.Cursor = Cursors.Default;
            this.lblInfoSearchPuzzle.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoSearchPuzzle.ForeColor = SystemColors.HighlightText;
            this.lblInfoSearchPuzzle.Location = new Point(384, 220);
            this.lblInfoSearchPuzzle.Name = "lblInfoSearchPuzzle";
            this.lblInfoSearchPuzzle.RightToLeft = RightToLeft.No;
            this.lblInfoSearchPuzzle.Size = new Size(297, 161);
            this.lblInfoSearchPuzzle.TabIndex = 28;
            this.lblInfoSearchPuzzle.Text = "#";
            this.lblInfoSearchPuzzle.Visible = false;
            //
            // lblInfoCrossword
            //
            this.lblInfoCrossword.BackColor = SystemColors.Highlight;
            this.lblInfoCrossword.Cursor = Cursors.Default;
            this.lblInfoCrossword.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCrossword.ForeColor = SystemColors.HighlightText;
            this.lblInfoCrossword.Location = new Point(384, 220);
            this.lblInfoCrossword.Name = "lblInfoCrossword";
            this.lblInfoCrossword.RightToLeft = RightToLeft.No;
            this.lblInfoCrossword.Size = new Size(297, 161);
            this.lblInfoCrossword.TabIndex = 29;
            this.lblInfoCrossword.Text = "#";
            this.lblInfoCrossword.Visible = false;
            //
            // lblInfoConnect
            //
            this.lblInfoConnect.BackColor = SystemColors.Highlight;
            this.lblInfoConnect.Cursor = Cursors.Default;
            this.lblInfoConnect.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoConnect.ForeColor = SystemColors.HighlightText;
            this.lblInfoConnect.Location = new Point(384, 220);
            this.lblInfoConnect.Name = "lblInfoConnect";
            this.lblInfoConnect.RightToLeft = RightToLeft.No;
            this.lblInfoConnect.Size = new Size(297, 161);
            this.lblInfoConnect.TabIndex = 26;
            this.lblInfoConnect.Text = "#";
            this.lblInfoConnect.Visible = false;
            //
            // picDiagramMis
            //
            this.picDiagramMis.BackColor = SystemColors.Window;
            this.picDiagramMis.BorderStyle = BorderStyle.Fixed3D;
            this.picDiagramMis.Cursor = Cursors.Default;
            this.picDiagramMis.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.picDiagramMis.ForeColor = Color.Black;
            this.picDiagramMis.Location = new Point(48, 172);
            this.picDiagramMis.Name = "picDiagramMis";
            this.picDiagramMis.RightToLeft = RightToLeft.No;
            this.picDiagramMis.Size = new Size(305, 209);
            this.picDiagramMis.TabIndex = 11;
            this.picDiagramMis.TabStop = false;
            this.picDiagramMis.Paint += new PaintEventHandler(this.picDiagram_0_Paint);
            //
            // lblInfoMemo
            //
            this.lblInfoMemo.BackColor = SystemColors.Highlight;
            this.lblInfoMemo.Cursor = Cursors.Default;
            this.lblInfoMemo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoMemo.ForeColor = SystemColors.HighlightText;
            this.lblInfoMemo.Location = new Point(384, 220);
            this.lblInfoMemo.Name = "lblInfoMemo";
            this.lblInfoMemo.RightToLeft = RightToLeft.No;
            this.lblInfoMemo.Size = new Size(297, 161);
            this.lblInfoMemo.TabIndex = 27;
            this.lblInfoMemo.Text = "#";
            this.lblInfoMemo.Visible = false;
            //
            // tpgDetailed
            //
            this.tpgDetailed.BackColor = SystemColors.Highlight;
            this.tpgDetailed.Controls.Add(this.cmdEvalDirToClipboard);
            this.tpgDetailed.Controls.Add(this.picEvalDir);
            this.tpgDetailed.Controls.Add(this.vscEvalDir);
            this.tpgDetailed.Controls.Add(this.lblBook);
            this.tpgDetailed.Controls.Add(this.lblColumn_5);
            this.tpgDetailed.Controls.Add(this.lblVocID);
            this.tpgDetailed.Controls.Add(this.lblLang_2);
            this.tpgDetailed.Controls.Add(this.lblLang_1);
            this.tpgDetailed.Controls.Add(this.lblColumn_4);
            this.tpgDetailed.Controls.Add(this.lblColumn_3);
            this.tpgDetailed.Controls.Add(this.lblColumn_2);
            this.tpgDetailed.Controls.Add(this.lblColumn_1);
            this.tpgDetailed.Controls.Add(this.lblColumn_0);
            this.tpgDetailed.ForeColor = SystemColors.HighlightText;
            this.tpgDetailed.Location = new Point(4, 22);
            this.tpgDetailed.Name = "tpgDetailed";
            this.tpgDetailed.Size = new Size(740, 414);
            this.tpgDetailed.TabIndex = 1;
            this.tpgDetailed.Text = "Einzelauswertung§01150§";
            //
            // picEvalDir
            //
            this.picEvalDir.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picEvalDir.BackColor = SystemColors.Window;
            this.picEvalDir.Cursor = Cursors.Default;
            this.picEvalDir.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.picEvalDir.ForeColor = SystemColors.WindowText;
            this.picEvalDir.Location = new Point(8, 32);
            this.picEvalDir.Name = "picEvalDir";
            this.picEvalDir.RightToLeft = RightToLeft.No;
            this.picEvalDir.Size = new Size(708, 368);
            this.picEvalDir.TabIndex = 30;
            this.picEvalDir.TabStop = false;
            this.picEvalDir.Layout += new LayoutEventHandler(this.picEvalDir_Layout);
            //
            // vscEvalDir
            //
            this.vscEvalDir.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.vscEvalDir.Cursor = Cursors.Default;
            this.vscEvalDir.LargeChange = 1;
            this.vscEvalDir.Location = new Point(716, 32);
            this.vscEvalDir.Maximum = 32767;
            this.vscEvalDir.Minimum = 1;
            this.vscEvalDir.Name = "vscEvalDir";
            this.vscEvalDir.Size = new Size(14, 369);
            this.vscEvalDir.TabIndex = 31;
            this.vscEvalDir.TabStop = true;
            this.vscEvalDir.Value = 1;
            this.vscEvalDir.Visible = false;
            //
            // hscReverseMisWeight
            //
            this.hscReverseMisWeight.Cursor = Cursors.Default;
            this.hscReverseMisWeight.Location = new Point(384, 8);
            this.hscReverseMisWeight.Maximum = 109;
            this.hscReverseMisWeight.Name = "hscReverseMisWeight";
            this.hscReverseMisWeight.RightToLeft = RightToLeft.No;
            this.hscReverseMisWeight.Size = new Size(136, 17);
            this.hscReverseMisWeight.TabIndex = 2;
            this.hscReverseMisWeight.TabStop = true;
            this.hscReverseMisWeight.Value = 10;
            this.hscReverseMisWeight.ValueChanged += new EventHandler(this.hscMisTime_ValueChanged);
            //
            // hscReverseUnitWeight
            //
            this.hscReverseUnitWeight.Cursor = Cursors.Default;
            this.hscReverseUnitWeight.Location = new Point(384, 32);
            this.hscReverseUnitWeight.Maximum = 109;
            this.hscReverseUnitWeight.Name = "hscReverseUnitWeight";
            this.hscReverseUnitWeight.RightToLeft = RightToLeft.No;
            this.hscReverseUnitWeight.Size = new Size(136, 17);
            this.hscReverseUnitWeight.TabIndex = 1;
            this.hscReverseUnitWeight.TabStop = true;
            this.hscReverseUnitWeight.Value = 60;
            this.hscReverseUnitWeight.ValueChanged += new EventHandler(this.hscThisPrev_ValueChanged);
            //
            // lblShareCapt1
            //
            this.lblShareCapt1.AutoSize = true;
            this.lblShareCapt1.BackColor = SystemColors.Control;
            this.lblShareCapt1.Cursor = Cursors.Default;
            this.lblShareCapt1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShareCapt1.ForeColor = SystemColors.ControlText;
            this.lblShareCapt1.Location = new Point(0, 8);
            this.lblShareCapt1.Name = "lblShareCapt1";
            this.lblShareCapt1.RightToLeft = RightToLeft.No;
            this.lblShareCapt1.Size = new Size(281, 14);
            this.lblShareCapt1.TabIndex = 8;
            this.lblShareCapt1.Text = "Die Lektionswertung eines Eintrags besteht aus:§01151§";
            //
            // lblMisWeight
            //
            this.lblMisWeight.BackColor = SystemColors.Control;
            this.lblMisWeight.Cursor = Cursors.Default;
            this.lblMisWeight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMisWeight.ForeColor = SystemColors.ControlText;
            this.lblMisWeight.Location = new Point(256, 8);
            this.lblMisWeight.Name = "lblMisWeight";
            this.lblMisWeight.RightToLeft = RightToLeft.No;
            this.lblMisWeight.Size = new Size(124, 17);
            this.lblMisWeight.TabIndex = 7;
            this.lblMisWeight.Text = "Fehlerquotient§01152§";
            this.lblMisWeight.TextAlign = ContentAlignment.TopRight;
            //
            // lblTimeWeight
            //
            this.lblTimeWeight.AutoSize = true;
            this.lblTimeWeight.BackColor = SystemColors.Control;
            this.lblTimeWeight.Cursor = Cursors.Default;
            this.lblTimeWeight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeWeight.ForeColor = SystemColors.ControlText;
            this.lblTimeWeight.Location = new Point(528, 8);
            this.lblTimeWeight.Name = "lblTimeWeight";
            this.lblTimeWeight.RightToLeft = RightToLeft.No;
            this.lblTimeWeight.Size = new Size(140, 14);
            this.lblTimeWeight.TabIndex = 6;
            this.lblTimeWeight.Text = "Beantwortungszeit§01153§";
            //
            // lblShareCapt2
            //
            this.lblShareCapt2.AutoSize = true;
            this.lblShareCapt2.BackColor = SystemColors.Control;
            this.lblShareCapt2.Cursor = Cursors.Default;
            this.lblShareCapt2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblShareCapt2.ForeColor = SystemColors.ControlText;
            this.lblShareCapt2.Location = new Point(0, 32);
            this.lblShareCapt2.Name = "lblShareCapt2";
            this.lblShareCapt2.RightToLeft = RightToLeft.No;
            this.lblShareCapt2.Size = new Size(273, 14);
            this.lblShareCapt2.TabIndex = 5;
            this.lblShareCapt2.Text = "In die Gesamtwertung des Eintrags fließen ein:§01154§";
            //
            // lblUnitWeight
            //
            this.lblUnitWeight.BackColor = SystemColors.Control;
            this.lblUnitWeight.Cursor = Cursors.Default;
            this.lblUnitWeight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitWeight.ForeColor = SystemColors.ControlText;
            this.lblUnitWeight.Location = new Point(256, 32);
            this.lblUnitWeight.Name = "lblUnitWeight";
            this.lblUnitWeight.RightToLeft = RightToLeft.No;
            this.lblUnitWeight.Size = new Size(124, 17);
            this.lblUnitWeight.TabIndex = 4;
            this.lblUnitWeight.Text = "diese Lektion§01155§";
            this.lblUnitWeight.TextAlign = ContentAlignment.TopRight;
            //
            // lblPrevUnitsWeight
            //
            this.lblPrevUnitsWeight.AutoSize = true;
            this.lblPrevUnitsWeight.BackColor = SystemColors.Control;
            this.lblPrevUnitsWeight.Cursor = Cursors.Default;
            this.lblPrevUnitsWeight.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPrevUnitsWeight.ForeColor = SystemColors.ControlText;
            this.lblPrevUnitsWeight.Location = new Point(528, 32);
            this.lblPrevUnitsWeight.Name = "lblPrevUnitsWeight";
            this.lblPrevUnitsWeight.RightToLeft = RightToLeft.No;
            this.lblPrevUnitsWeight.Size = new Size(133, 14);
            this.lblPrevUnitsWeight.TabIndex = 3;
            this.lblPrevUnitsWeight.Text = "frühere Lektionen§01156§";
            //
            // cmdOK
            //
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.BackColor = SystemColors.Control;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.ForeColor = SystemColors.ControlText;
            this.cmdOK.Location = new Point(688, 488);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = RightToLeft.No;
            this.cmdOK.Size = new Size(80, 25);
            this.cmdOK.TabIndex = 66;
            this.cmdOK.Text = "&OK§01157§";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            //
            // pnlSettings
            //
            this.pnlSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlSettings.Controls.Add(this.lblUnitWeight);
            this.pnlSettings.Controls.Add(this.lblMisWeight);
            this.pnlSettings.Controls.Add(this.lblShareCapt1);
            this.pnlSettings.Controls.Add(this.lblPrevUnitsWeight);
            this.pnlSettings.Controls.Add(this.hscReverseUnitWeight);
            this.pnlSettings.Controls.Add(this.hscReverseMisWeight);
            this.pnlSettings.Controls.Add(this.lblTimeWeight);
            this.pnlSettings.Controls.Add(this.lblShareCapt2);
            this.pnlSettings.Font = new Font("Arial", 8.25F);
            this.pnlSettings.Location = new Point(24, 464);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(736, 56);
            this.pnlSettings.TabIndex = 67;
            //
            // picHint
            //
            this.picHint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picHint.Cursor = Cursors.Default;
            this.picHint.Location = new Point(771, 6);
            this.picHint.Name = "picHint";
            this.picHint.Size = new Size(16, 16);
            this.picHint.TabIndex = 68;
            this.picHint.TabStop = false;
            this.picHint.Click += new EventHandler(this.imgHint_Click);
            //
            // wEvaluate
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(784, 530);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.picHint);
            this.Controls.Add(this.tabEval);
            this.Controls.Add(this.pnlSettings);
            this.Cursor = Cursors.Default;
            this.ForeColor = SystemColors.WindowText;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new Point(-4, -4);
            this.MaximumSize = new Size(800, 2000);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 568);
            this.Name = "wEvaluate";
            this.RightToLeft = RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new EventHandler(this.Form_Activated);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.Layout += new LayoutEventHandler(this.Form_Layout);
            this.tabEval.ResumeLayout(false);
            this.tpgGeneral.ResumeLayout(false);
            this.tpgGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagramTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagramMis)).EndInit();
            this.tpgDetailed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEvalDir)).EndInit();
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHint)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
