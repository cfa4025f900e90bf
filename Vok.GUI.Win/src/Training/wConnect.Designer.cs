using Vok.GUI.Win.Frame;
namespace Vok.GUI.Win.Training {
    partial class wConnect {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdViewBoth = new System.Windows.Forms.Button();
            this.cmdViewRight = new System.Windows.Forms.Button();
            this.cmdViewLeft = new System.Windows.Forms.Button();
            this.cmdReplayLarge = new System.Windows.Forms.Button();
            this.cmdRecordLarge = new System.Windows.Forms.Button();
            this.cmdAddSentA2 = new System.Windows.Forms.Button();
            this.cmdAddSentA1 = new System.Windows.Forms.Button();
            this.cmdAddInfoA2 = new System.Windows.Forms.Button();
            this.cmdAddInfoA1 = new System.Windows.Forms.Button();
            this.cmdAddSentQ1 = new System.Windows.Forms.Button();
            this.cmdAddSentQ2 = new System.Windows.Forms.Button();
            this.cmdAddInfoQ1 = new System.Windows.Forms.Button();
            this.cmdAddInfoQ2 = new System.Windows.Forms.Button();
            this.cmdReplaySmall = new System.Windows.Forms.Button();
            this.cmdAudioA2 = new System.Windows.Forms.Button();
            this.cmdAudioA1 = new System.Windows.Forms.Button();
            this.cmdRecordSmall = new System.Windows.Forms.Button();
            this.cmdAudioQ1 = new System.Windows.Forms.Button();
            this.cmdAudioQ2 = new System.Windows.Forms.Button();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lblImgInfoCapt_5 = new System.Windows.Forms.Label();
            this.lblImgInfoCapt_4 = new System.Windows.Forms.Label();
            this.lblImgInfoCapt_3 = new System.Windows.Forms.Label();
            this.lblImgInfoCapt_2 = new System.Windows.Forms.Label();
            this.lblImgInfoCapt_1 = new System.Windows.Forms.Label();
            this.lblImgInfoCapt_0 = new System.Windows.Forms.Label();
            this.chkShowCorrLink = new System.Windows.Forms.CheckBox();
            this.cmdExamEval = new System.Windows.Forms.Button();
            this.cmdMixWords = new System.Windows.Forms.Button();
            this.lblLinInfoHor_5 = new System.Windows.Forms.Label();
            this.lblLinInfoHor_4 = new System.Windows.Forms.Label();
            this.lblLinInfoHor_3 = new System.Windows.Forms.Label();
            this.lblLinInfoHor_2 = new System.Windows.Forms.Label();
            this.lblLinInfoHor_1 = new System.Windows.Forms.Label();
            this.lblLinInfoHor_0 = new System.Windows.Forms.Label();
            this.lblLinInfoVert_5 = new System.Windows.Forms.Label();
            this.lblLinInfoVert_4 = new System.Windows.Forms.Label();
            this.lblLinInfoVert_3 = new System.Windows.Forms.Label();
            this.lblLinInfoVert_2 = new System.Windows.Forms.Label();
            this.lblLinInfoVert_1 = new System.Windows.Forms.Label();
            this.lblLinInfoVert_0 = new System.Windows.Forms.Label();
            this.lblInfoCapt_1 = new System.Windows.Forms.Label();
            this.lblInfoCapt_0 = new System.Windows.Forms.Label();
            this.lblInfoCapt_2 = new System.Windows.Forms.Label();
            this.lblInfoCapt_3 = new System.Windows.Forms.Label();
            this.lblInfoCapt_4 = new System.Windows.Forms.Label();
            this.lblInfoCapt_5 = new System.Windows.Forms.Label();
            this.lblInfo_2 = new System.Windows.Forms.Label();
            this.lblInfo_3 = new System.Windows.Forms.Label();
            this.lblInfo_4 = new System.Windows.Forms.Label();
            this.lblInfo_1 = new System.Windows.Forms.Label();
            this.lblInfo_0 = new System.Windows.Forms.Label();
            this.lblInfo_5 = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.lblPerCentV7 = new System.Windows.Forms.Label();
            this.cmdSolve2 = new System.Windows.Forms.Button();
            this.cmdSolve = new System.Windows.Forms.Button();
            this.cmdRight2 = new System.Windows.Forms.Button();
            this.cmdRight = new System.Windows.Forms.Button();
            this.cmdWrong = new System.Windows.Forms.Button();
            this.cmdWrong2 = new System.Windows.Forms.Button();
            this.cmdLearned = new System.Windows.Forms.Button();
            this.cmdLearned2 = new System.Windows.Forms.Button();
            this.cmdHint = new System.Windows.Forms.Button();
            this.vscText_0 = new System.Windows.Forms.VScrollBar();
            this.tmrExam = new System.Windows.Forms.Timer(this.components);
            this.tmrMedia = new System.Windows.Forms.Timer(this.components);
            this.lblKeyCode_0 = new System.Windows.Forms.Label();
            this.rtfDisplay = new System.Windows.Forms.RichTextBox();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.mmuUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTut = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuTutRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControl = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlViewLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlViewBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlViewRight = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepControlView = new System.Windows.Forms.ToolStripSeparator();
            this.mmuControlLearned = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlWrong = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlRight = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlSolve = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepControl2 = new System.Windows.Forms.ToolStripSeparator();
            this.mmuControlLearned2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlWrong2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlRight2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlSolve2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepControlAddQ = new System.Windows.Forms.ToolStripSeparator();
            this.mmuControlAddInfoQ1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAddInfoQ2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAddSentQ1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAddSentQ2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAudioQ1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAudioQ2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepControlAddA = new System.Windows.Forms.ToolStripSeparator();
            this.mmuControlAddInfoA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAddInfoA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAddSentA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAddSentA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAudioA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlAudioA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuSepControlRecord = new System.Windows.Forms.ToolStripSeparator();
            this.mmuControlRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.mmuControlReplay = new System.Windows.Forms.ToolStripMenuItem();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.picAvi = new System.Windows.Forms.PictureBox();
            this.picText_0 = new System.Windows.Forms.PictureBox();
            this.picConnect = new System.Windows.Forms.PictureBox();
            this.picBitmap = new System.Windows.Forms.PictureBox();
            this.tmrHapiError = new System.Windows.Forms.Timer(this.components);
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.picScreen = new System.Windows.Forms.PictureBox();
            this.pnlGame = new System.Windows.Forms.Panel();
            this.cmdExamEvalV7 = new System.Windows.Forms.Button();
            this.cmdMixWordsV7 = new System.Windows.Forms.Button();
            this.chkShowCorrLinkV7 = new System.Windows.Forms.CheckBox();
            this.pnlInfo.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.mnsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScreen)).BeginInit();
            this.pnlGame.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdViewBoth
            // 
            this.cmdViewBoth.BackColor = System.Drawing.SystemColors.Control;
            this.cmdViewBoth.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdViewBoth.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdViewBoth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdViewBoth.Location = new System.Drawing.Point(304, 239);
            this.cmdViewBoth.Name = "cmdViewBoth";
            this.cmdViewBoth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdViewBoth.Size = new System.Drawing.Size(40, 40);
            this.cmdViewBoth.TabIndex = 3;
            this.cmdViewBoth.TabStop = false;
            this.cmdViewBoth.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdViewBoth, "Alles aufdecken§00145§");
            this.cmdViewBoth.UseVisualStyleBackColor = true;
            this.cmdViewBoth.Visible = false;
            this.cmdViewBoth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdViewBoth_MouseDown);
            // 
            // cmdViewRight
            // 
            this.cmdViewRight.BackColor = System.Drawing.SystemColors.Control;
            this.cmdViewRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdViewRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdViewRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdViewRight.Location = new System.Drawing.Point(360, 239);
            this.cmdViewRight.Name = "cmdViewRight";
            this.cmdViewRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdViewRight.Size = new System.Drawing.Size(40, 40);
            this.cmdViewRight.TabIndex = 4;
            this.cmdViewRight.TabStop = false;
            this.cmdViewRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdViewRight, "Rechte Hälfte aufdecken§00146§");
            this.cmdViewRight.UseVisualStyleBackColor = true;
            this.cmdViewRight.Visible = false;
            this.cmdViewRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdViewRight_MouseDown);
            // 
            // cmdViewLeft
            // 
            this.cmdViewLeft.BackColor = System.Drawing.SystemColors.Control;
            this.cmdViewLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdViewLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdViewLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdViewLeft.Location = new System.Drawing.Point(248, 239);
            this.cmdViewLeft.Name = "cmdViewLeft";
            this.cmdViewLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdViewLeft.Size = new System.Drawing.Size(40, 40);
            this.cmdViewLeft.TabIndex = 2;
            this.cmdViewLeft.TabStop = false;
            this.cmdViewLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdViewLeft, "Linke Hälfte aufdecken§00147§");
            this.cmdViewLeft.UseVisualStyleBackColor = true;
            this.cmdViewLeft.Visible = false;
            this.cmdViewLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdViewLeft_MouseDown);
            // 
            // cmdReplayLarge
            // 
            this.cmdReplayLarge.BackColor = System.Drawing.SystemColors.Control;
            this.cmdReplayLarge.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdReplayLarge.Enabled = false;
            this.cmdReplayLarge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdReplayLarge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdReplayLarge.Location = new System.Drawing.Point(153, 105);
            this.cmdReplayLarge.Name = "cmdReplayLarge";
            this.cmdReplayLarge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReplayLarge.Size = new System.Drawing.Size(48, 44);
            this.cmdReplayLarge.TabIndex = 24;
            this.cmdReplayLarge.TabStop = false;
            this.cmdReplayLarge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdReplayLarge, "Eigene Aufnahme abspielen§00148§");
            this.cmdReplayLarge.UseVisualStyleBackColor = false;
            // 
            // cmdRecordLarge
            // 
            this.cmdRecordLarge.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRecordLarge.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRecordLarge.Enabled = false;
            this.cmdRecordLarge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRecordLarge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRecordLarge.Location = new System.Drawing.Point(0, 105);
            this.cmdRecordLarge.Name = "cmdRecordLarge";
            this.cmdRecordLarge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRecordLarge.Size = new System.Drawing.Size(48, 44);
            this.cmdRecordLarge.TabIndex = 22;
            this.cmdRecordLarge.TabStop = false;
            this.cmdRecordLarge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdRecordLarge, "Aufnahme starten§00149§");
            this.cmdRecordLarge.UseVisualStyleBackColor = false;
            // 
            // cmdAddSentA2
            // 
            this.cmdAddSentA2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddSentA2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddSentA2.Enabled = false;
            this.cmdAddSentA2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddSentA2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddSentA2.Location = new System.Drawing.Point(171, 31);
            this.cmdAddSentA2.Name = "cmdAddSentA2";
            this.cmdAddSentA2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddSentA2.Size = new System.Drawing.Size(30, 30);
            this.cmdAddSentA2.TabIndex = 12;
            this.cmdAddSentA2.TabStop = false;
            this.cmdAddSentA2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddSentA2, "Alle Sätze§00150§");
            this.cmdAddSentA2.UseVisualStyleBackColor = false;
            // 
            // cmdAddSentA1
            // 
            this.cmdAddSentA1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddSentA1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddSentA1.Enabled = false;
            this.cmdAddSentA1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddSentA1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddSentA1.Location = new System.Drawing.Point(140, 31);
            this.cmdAddSentA1.Name = "cmdAddSentA1";
            this.cmdAddSentA1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddSentA1.Size = new System.Drawing.Size(30, 30);
            this.cmdAddSentA1.TabIndex = 10;
            this.cmdAddSentA1.TabStop = false;
            this.cmdAddSentA1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddSentA1, "Nächster Satz§00151§");
            this.cmdAddSentA1.UseVisualStyleBackColor = false;
            // 
            // cmdAddInfoA2
            // 
            this.cmdAddInfoA2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddInfoA2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddInfoA2.Enabled = false;
            this.cmdAddInfoA2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddInfoA2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddInfoA2.Location = new System.Drawing.Point(171, 0);
            this.cmdAddInfoA2.Name = "cmdAddInfoA2";
            this.cmdAddInfoA2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddInfoA2.Size = new System.Drawing.Size(30, 30);
            this.cmdAddInfoA2.TabIndex = 11;
            this.cmdAddInfoA2.TabStop = false;
            this.cmdAddInfoA2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddInfoA2, "Alle Lernhilfen§00152§");
            this.cmdAddInfoA2.UseVisualStyleBackColor = false;
            // 
            // cmdAddInfoA1
            // 
            this.cmdAddInfoA1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddInfoA1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddInfoA1.Enabled = false;
            this.cmdAddInfoA1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddInfoA1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddInfoA1.Location = new System.Drawing.Point(140, 0);
            this.cmdAddInfoA1.Name = "cmdAddInfoA1";
            this.cmdAddInfoA1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddInfoA1.Size = new System.Drawing.Size(30, 30);
            this.cmdAddInfoA1.TabIndex = 9;
            this.cmdAddInfoA1.TabStop = false;
            this.cmdAddInfoA1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddInfoA1, "Nächste Lernhilfe§00153§");
            this.cmdAddInfoA1.UseVisualStyleBackColor = false;
            // 
            // cmdAddSentQ1
            // 
            this.cmdAddSentQ1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddSentQ1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddSentQ1.Enabled = false;
            this.cmdAddSentQ1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddSentQ1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddSentQ1.Location = new System.Drawing.Point(31, 31);
            this.cmdAddSentQ1.Name = "cmdAddSentQ1";
            this.cmdAddSentQ1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddSentQ1.Size = new System.Drawing.Size(30, 30);
            this.cmdAddSentQ1.TabIndex = 6;
            this.cmdAddSentQ1.TabStop = false;
            this.cmdAddSentQ1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddSentQ1, "Nächster Satz§00154§");
            this.cmdAddSentQ1.UseVisualStyleBackColor = false;
            // 
            // cmdAddSentQ2
            // 
            this.cmdAddSentQ2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddSentQ2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddSentQ2.Enabled = false;
            this.cmdAddSentQ2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddSentQ2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddSentQ2.Location = new System.Drawing.Point(0, 31);
            this.cmdAddSentQ2.Name = "cmdAddSentQ2";
            this.cmdAddSentQ2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddSentQ2.Size = new System.Drawing.Size(30, 30);
            this.cmdAddSentQ2.TabIndex = 8;
            this.cmdAddSentQ2.TabStop = false;
            this.cmdAddSentQ2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddSentQ2, "Alle Sätze§00155§");
            this.cmdAddSentQ2.UseVisualStyleBackColor = false;
            // 
            // cmdAddInfoQ1
            // 
            this.cmdAddInfoQ1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddInfoQ1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddInfoQ1.Enabled = false;
            this.cmdAddInfoQ1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddInfoQ1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddInfoQ1.Location = new System.Drawing.Point(31, 0);
            this.cmdAddInfoQ1.Name = "cmdAddInfoQ1";
            this.cmdAddInfoQ1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddInfoQ1.Size = new System.Drawing.Size(30, 30);
            this.cmdAddInfoQ1.TabIndex = 5;
            this.cmdAddInfoQ1.TabStop = false;
            this.cmdAddInfoQ1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddInfoQ1, "Nächste Lernhilfe§00156§");
            this.cmdAddInfoQ1.UseVisualStyleBackColor = false;
            // 
            // cmdAddInfoQ2
            // 
            this.cmdAddInfoQ2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddInfoQ2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddInfoQ2.Enabled = false;
            this.cmdAddInfoQ2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddInfoQ2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddInfoQ2.Location = new System.Drawing.Point(0, 0);
            this.cmdAddInfoQ2.Name = "cmdAddInfoQ2";
            this.cmdAddInfoQ2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddInfoQ2.Size = new System.Drawing.Size(30, 30);
            this.cmdAddInfoQ2.TabIndex = 7;
            this.cmdAddInfoQ2.TabStop = false;
            this.cmdAddInfoQ2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAddInfoQ2, "Alle Lernhilfen§00157§");
            this.cmdAddInfoQ2.UseVisualStyleBackColor = false;
            // 
            // cmdReplaySmall
            // 
            this.cmdReplaySmall.BackColor = System.Drawing.SystemColors.Control;
            this.cmdReplaySmall.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdReplaySmall.Enabled = false;
            this.cmdReplaySmall.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdReplaySmall.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdReplaySmall.Location = new System.Drawing.Point(140, 128);
            this.cmdReplaySmall.Name = "cmdReplaySmall";
            this.cmdReplaySmall.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReplaySmall.Size = new System.Drawing.Size(30, 30);
            this.cmdReplaySmall.TabIndex = 23;
            this.cmdReplaySmall.TabStop = false;
            this.cmdReplaySmall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdReplaySmall, "Eigene Aufnahme abspielen§09766§");
            this.cmdReplaySmall.UseVisualStyleBackColor = false;
            // 
            // cmdAudioA2
            // 
            this.cmdAudioA2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAudioA2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAudioA2.Enabled = false;
            this.cmdAudioA2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAudioA2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAudioA2.Location = new System.Drawing.Point(171, 97);
            this.cmdAudioA2.Name = "cmdAudioA2";
            this.cmdAudioA2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAudioA2.Size = new System.Drawing.Size(30, 30);
            this.cmdAudioA2.TabIndex = 16;
            this.cmdAudioA2.TabStop = false;
            this.cmdAudioA2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAudioA2, "Alle Vertonungen§09767§");
            this.cmdAudioA2.UseVisualStyleBackColor = false;
            // 
            // cmdAudioA1
            // 
            this.cmdAudioA1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAudioA1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAudioA1.Enabled = false;
            this.cmdAudioA1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAudioA1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAudioA1.Location = new System.Drawing.Point(140, 97);
            this.cmdAudioA1.Name = "cmdAudioA1";
            this.cmdAudioA1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAudioA1.Size = new System.Drawing.Size(30, 30);
            this.cmdAudioA1.TabIndex = 15;
            this.cmdAudioA1.TabStop = false;
            this.cmdAudioA1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAudioA1, "Letzte Vertonung§09768§");
            this.cmdAudioA1.UseVisualStyleBackColor = false;
            // 
            // cmdRecordSmall
            // 
            this.cmdRecordSmall.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRecordSmall.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRecordSmall.Enabled = false;
            this.cmdRecordSmall.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRecordSmall.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRecordSmall.Location = new System.Drawing.Point(31, 128);
            this.cmdRecordSmall.Name = "cmdRecordSmall";
            this.cmdRecordSmall.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRecordSmall.Size = new System.Drawing.Size(30, 30);
            this.cmdRecordSmall.TabIndex = 21;
            this.cmdRecordSmall.TabStop = false;
            this.cmdRecordSmall.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdRecordSmall, "Aufnahme starten§09769§");
            this.cmdRecordSmall.UseVisualStyleBackColor = false;
            // 
            // cmdAudioQ1
            // 
            this.cmdAudioQ1.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAudioQ1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAudioQ1.Enabled = false;
            this.cmdAudioQ1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAudioQ1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAudioQ1.Location = new System.Drawing.Point(31, 97);
            this.cmdAudioQ1.Name = "cmdAudioQ1";
            this.cmdAudioQ1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAudioQ1.Size = new System.Drawing.Size(30, 30);
            this.cmdAudioQ1.TabIndex = 13;
            this.cmdAudioQ1.TabStop = false;
            this.cmdAudioQ1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAudioQ1, "Letzte Vertonung§09770§");
            this.cmdAudioQ1.UseVisualStyleBackColor = false;
            // 
            // cmdAudioQ2
            // 
            this.cmdAudioQ2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAudioQ2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAudioQ2.Enabled = false;
            this.cmdAudioQ2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAudioQ2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAudioQ2.Location = new System.Drawing.Point(0, 97);
            this.cmdAudioQ2.Name = "cmdAudioQ2";
            this.cmdAudioQ2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAudioQ2.Size = new System.Drawing.Size(30, 30);
            this.cmdAudioQ2.TabIndex = 14;
            this.cmdAudioQ2.TabStop = false;
            this.cmdAudioQ2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdAudioQ2, "Alle Vertonungen§09771§");
            this.cmdAudioQ2.UseVisualStyleBackColor = false;
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.SystemColors.Control;
            this.pnlInfo.Controls.Add(this.lblImgInfoCapt_5);
            this.pnlInfo.Controls.Add(this.lblImgInfoCapt_4);
            this.pnlInfo.Controls.Add(this.lblImgInfoCapt_3);
            this.pnlInfo.Controls.Add(this.lblImgInfoCapt_2);
            this.pnlInfo.Controls.Add(this.lblImgInfoCapt_1);
            this.pnlInfo.Controls.Add(this.lblImgInfoCapt_0);
            this.pnlInfo.Controls.Add(this.chkShowCorrLink);
            this.pnlInfo.Controls.Add(this.cmdExamEval);
            this.pnlInfo.Controls.Add(this.cmdMixWords);
            this.pnlInfo.Controls.Add(this.lblLinInfoHor_5);
            this.pnlInfo.Controls.Add(this.lblLinInfoHor_4);
            this.pnlInfo.Controls.Add(this.lblLinInfoHor_3);
            this.pnlInfo.Controls.Add(this.lblLinInfoHor_2);
            this.pnlInfo.Controls.Add(this.lblLinInfoHor_1);
            this.pnlInfo.Controls.Add(this.lblLinInfoHor_0);
            this.pnlInfo.Controls.Add(this.lblLinInfoVert_5);
            this.pnlInfo.Controls.Add(this.lblLinInfoVert_4);
            this.pnlInfo.Controls.Add(this.lblLinInfoVert_3);
            this.pnlInfo.Controls.Add(this.lblLinInfoVert_2);
            this.pnlInfo.Controls.Add(this.lblLinInfoVert_1);
            this.pnlInfo.Controls.Add(this.lblLinInfoVert_0);
            this.pnlInfo.Controls.Add(this.lblInfoCapt_1);
            this.pnlInfo.Controls.Add(this.lblInfoCapt_0);
            this.pnlInfo.Controls.Add(this.lblInfoCapt_2);
            this.pnlInfo.Controls.Add(this.lblInfoCapt_3);
            this.pnlInfo.Controls.Add(this.lblInfoCapt_4);
            this.pnlInfo.Controls.Add(this.lblInfoCapt_5);
            this.pnlInfo.Controls.Add(this.lblInfo_2);
            this.pnlInfo.Controls.Add(this.lblInfo_3);
            this.pnlInfo.Controls.Add(this.lblInfo_4);
            this.pnlInfo.Controls.Add(this.lblInfo_1);
            this.pnlInfo.Controls.Add(this.lblInfo_0);
            this.pnlInfo.Controls.Add(this.lblInfo_5);
            this.pnlInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlInfo.Location = new System.Drawing.Point(432, 287);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlInfo.Size = new System.Drawing.Size(97, 158);
            this.pnlInfo.TabIndex = 31;
            this.pnlInfo.Visible = false;
            // 
            // lblImgInfoCapt_5
            // 
            this.lblImgInfoCapt_5.Location = new System.Drawing.Point(8, 123);
            this.lblImgInfoCapt_5.Name = "lblImgInfoCapt_5";
            this.lblImgInfoCapt_5.Size = new System.Drawing.Size(16, 20);
            this.lblImgInfoCapt_5.TabIndex = 81;
            // 
            // lblImgInfoCapt_4
            // 
            this.lblImgInfoCapt_4.Location = new System.Drawing.Point(8, 99);
            this.lblImgInfoCapt_4.Name = "lblImgInfoCapt_4";
            this.lblImgInfoCapt_4.Size = new System.Drawing.Size(16, 20);
            this.lblImgInfoCapt_4.TabIndex = 80;
            // 
            // lblImgInfoCapt_3
            // 
            this.lblImgInfoCapt_3.Location = new System.Drawing.Point(8, 75);
            this.lblImgInfoCapt_3.Name = "lblImgInfoCapt_3";
            this.lblImgInfoCapt_3.Size = new System.Drawing.Size(16, 20);
            this.lblImgInfoCapt_3.TabIndex = 79;
            // 
            // lblImgInfoCapt_2
            // 
            this.lblImgInfoCapt_2.Location = new System.Drawing.Point(8, 51);
            this.lblImgInfoCapt_2.Name = "lblImgInfoCapt_2";
            this.lblImgInfoCapt_2.Size = new System.Drawing.Size(16, 20);
            this.lblImgInfoCapt_2.TabIndex = 78;
            // 
            // lblImgInfoCapt_1
            // 
            this.lblImgInfoCapt_1.Location = new System.Drawing.Point(8, 27);
            this.lblImgInfoCapt_1.Name = "lblImgInfoCapt_1";
            this.lblImgInfoCapt_1.Size = new System.Drawing.Size(16, 20);
            this.lblImgInfoCapt_1.TabIndex = 77;
            // 
            // lblImgInfoCapt_0
            // 
            this.lblImgInfoCapt_0.Location = new System.Drawing.Point(8, 3);
            this.lblImgInfoCapt_0.Name = "lblImgInfoCapt_0";
            this.lblImgInfoCapt_0.Size = new System.Drawing.Size(16, 20);
            this.lblImgInfoCapt_0.TabIndex = 76;
            // 
            // chkShowCorrLink
            // 
            this.chkShowCorrLink.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkShowCorrLink.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowCorrLink.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowCorrLink.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkShowCorrLink.Location = new System.Drawing.Point(8, 104);
            this.chkShowCorrLink.Name = "chkShowCorrLink";
            this.chkShowCorrLink.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowCorrLink.Size = new System.Drawing.Size(81, 17);
            this.chkShowCorrLink.TabIndex = 44;
            this.chkShowCorrLink.Text = "&Lösungen§00158§";
            this.chkShowCorrLink.UseVisualStyleBackColor = false;
            this.chkShowCorrLink.Visible = false;
            this.chkShowCorrLink.CheckStateChanged += new System.EventHandler(this.chkShowCorrLink_CheckStateChanged);
            // 
            // cmdExamEval
            // 
            this.cmdExamEval.BackColor = System.Drawing.SystemColors.Control;
            this.cmdExamEval.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdExamEval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExamEval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdExamEval.Location = new System.Drawing.Point(8, 96);
            this.cmdExamEval.Name = "cmdExamEval";
            this.cmdExamEval.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExamEval.Size = new System.Drawing.Size(81, 25);
            this.cmdExamEval.TabIndex = 26;
            this.cmdExamEval.TabStop = false;
            this.cmdExamEval.Text = "Auswerten {{einer Prüfungslektion}}§00159§";
            this.cmdExamEval.UseVisualStyleBackColor = false;
            this.cmdExamEval.Visible = false;
            this.cmdExamEval.Click += new System.EventHandler(this.cmdExamEval_Click);
            // 
            // cmdMixWords
            // 
            this.cmdMixWords.BackColor = System.Drawing.SystemColors.Control;
            this.cmdMixWords.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMixWords.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMixWords.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdMixWords.Location = new System.Drawing.Point(8, 96);
            this.cmdMixWords.Name = "cmdMixWords";
            this.cmdMixWords.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMixWords.Size = new System.Drawing.Size(81, 25);
            this.cmdMixWords.TabIndex = 25;
            this.cmdMixWords.TabStop = false;
            this.cmdMixWords.Text = "&Mischen§00160§";
            this.cmdMixWords.UseVisualStyleBackColor = false;
            this.cmdMixWords.Visible = false;
            this.cmdMixWords.Click += new System.EventHandler(this.cmdMixWords_Click);
            // 
            // lblLinInfoHor_5
            // 
            this.lblLinInfoHor_5.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoHor_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoHor_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoHor_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoHor_5.Location = new System.Drawing.Point(8, 144);
            this.lblLinInfoHor_5.Name = "lblLinInfoHor_5";
            this.lblLinInfoHor_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoHor_5.Size = new System.Drawing.Size(80, 1);
            this.lblLinInfoHor_5.TabIndex = 56;
            this.lblLinInfoHor_5.Visible = false;
            // 
            // lblLinInfoHor_4
            // 
            this.lblLinInfoHor_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoHor_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoHor_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoHor_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoHor_4.Location = new System.Drawing.Point(8, 120);
            this.lblLinInfoHor_4.Name = "lblLinInfoHor_4";
            this.lblLinInfoHor_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoHor_4.Size = new System.Drawing.Size(80, 1);
            this.lblLinInfoHor_4.TabIndex = 55;
            this.lblLinInfoHor_4.Visible = false;
            // 
            // lblLinInfoHor_3
            // 
            this.lblLinInfoHor_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoHor_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoHor_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoHor_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoHor_3.Location = new System.Drawing.Point(8, 96);
            this.lblLinInfoHor_3.Name = "lblLinInfoHor_3";
            this.lblLinInfoHor_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoHor_3.Size = new System.Drawing.Size(80, 1);
            this.lblLinInfoHor_3.TabIndex = 54;
            this.lblLinInfoHor_3.Visible = false;
            // 
            // lblLinInfoHor_2
            // 
            this.lblLinInfoHor_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoHor_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoHor_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoHor_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoHor_2.Location = new System.Drawing.Point(8, 72);
            this.lblLinInfoHor_2.Name = "lblLinInfoHor_2";
            this.lblLinInfoHor_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoHor_2.Size = new System.Drawing.Size(80, 1);
            this.lblLinInfoHor_2.TabIndex = 53;
            this.lblLinInfoHor_2.Visible = false;
            // 
            // lblLinInfoHor_1
            // 
            this.lblLinInfoHor_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoHor_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoHor_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoHor_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoHor_1.Location = new System.Drawing.Point(8, 48);
            this.lblLinInfoHor_1.Name = "lblLinInfoHor_1";
            this.lblLinInfoHor_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoHor_1.Size = new System.Drawing.Size(80, 1);
            this.lblLinInfoHor_1.TabIndex = 52;
            this.lblLinInfoHor_1.Visible = false;
            // 
            // lblLinInfoHor_0
            // 
            this.lblLinInfoHor_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoHor_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoHor_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoHor_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoHor_0.Location = new System.Drawing.Point(8, 24);
            this.lblLinInfoHor_0.Name = "lblLinInfoHor_0";
            this.lblLinInfoHor_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoHor_0.Size = new System.Drawing.Size(80, 1);
            this.lblLinInfoHor_0.TabIndex = 51;
            this.lblLinInfoHor_0.Visible = false;
            // 
            // lblLinInfoVert_5
            // 
            this.lblLinInfoVert_5.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoVert_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoVert_5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoVert_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoVert_5.Location = new System.Drawing.Point(88, 138);
            this.lblLinInfoVert_5.Name = "lblLinInfoVert_5";
            this.lblLinInfoVert_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoVert_5.Size = new System.Drawing.Size(1, 7);
            this.lblLinInfoVert_5.TabIndex = 50;
            this.lblLinInfoVert_5.Visible = false;
            // 
            // lblLinInfoVert_4
            // 
            this.lblLinInfoVert_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoVert_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoVert_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoVert_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoVert_4.Location = new System.Drawing.Point(88, 114);
            this.lblLinInfoVert_4.Name = "lblLinInfoVert_4";
            this.lblLinInfoVert_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoVert_4.Size = new System.Drawing.Size(1, 7);
            this.lblLinInfoVert_4.TabIndex = 49;
            this.lblLinInfoVert_4.Visible = false;
            // 
            // lblLinInfoVert_3
            // 
            this.lblLinInfoVert_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoVert_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoVert_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoVert_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoVert_3.Location = new System.Drawing.Point(88, 90);
            this.lblLinInfoVert_3.Name = "lblLinInfoVert_3";
            this.lblLinInfoVert_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoVert_3.Size = new System.Drawing.Size(1, 7);
            this.lblLinInfoVert_3.TabIndex = 48;
            this.lblLinInfoVert_3.Visible = false;
            // 
            // lblLinInfoVert_2
            // 
            this.lblLinInfoVert_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoVert_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoVert_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoVert_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoVert_2.Location = new System.Drawing.Point(88, 66);
            this.lblLinInfoVert_2.Name = "lblLinInfoVert_2";
            this.lblLinInfoVert_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoVert_2.Size = new System.Drawing.Size(1, 7);
            this.lblLinInfoVert_2.TabIndex = 47;
            this.lblLinInfoVert_2.Visible = false;
            // 
            // lblLinInfoVert_1
            // 
            this.lblLinInfoVert_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoVert_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoVert_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoVert_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoVert_1.Location = new System.Drawing.Point(88, 42);
            this.lblLinInfoVert_1.Name = "lblLinInfoVert_1";
            this.lblLinInfoVert_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoVert_1.Size = new System.Drawing.Size(1, 7);
            this.lblLinInfoVert_1.TabIndex = 46;
            this.lblLinInfoVert_1.Visible = false;
            // 
            // lblLinInfoVert_0
            // 
            this.lblLinInfoVert_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinInfoVert_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinInfoVert_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinInfoVert_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinInfoVert_0.Location = new System.Drawing.Point(88, 18);
            this.lblLinInfoVert_0.Name = "lblLinInfoVert_0";
            this.lblLinInfoVert_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinInfoVert_0.Size = new System.Drawing.Size(1, 7);
            this.lblLinInfoVert_0.TabIndex = 45;
            this.lblLinInfoVert_0.Visible = false;
            // 
            // lblInfoCapt_1
            // 
            this.lblInfoCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInfoCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfoCapt_1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInfoCapt_1.Location = new System.Drawing.Point(8, 32);
            this.lblInfoCapt_1.Name = "lblInfoCapt_1";
            this.lblInfoCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfoCapt_1.Size = new System.Drawing.Size(97, 17);
            this.lblInfoCapt_1.TabIndex = 37;
            this.lblInfoCapt_1.Visible = false;
            // 
            // lblInfoCapt_0
            // 
            this.lblInfoCapt_0.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInfoCapt_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfoCapt_0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCapt_0.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInfoCapt_0.Location = new System.Drawing.Point(8, 8);
            this.lblInfoCapt_0.Name = "lblInfoCapt_0";
            this.lblInfoCapt_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfoCapt_0.Size = new System.Drawing.Size(97, 17);
            this.lblInfoCapt_0.TabIndex = 36;
            this.lblInfoCapt_0.Visible = false;
            // 
            // lblInfoCapt_2
            // 
            this.lblInfoCapt_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInfoCapt_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfoCapt_2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCapt_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInfoCapt_2.Location = new System.Drawing.Point(8, 56);
            this.lblInfoCapt_2.Name = "lblInfoCapt_2";
            this.lblInfoCapt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfoCapt_2.Size = new System.Drawing.Size(97, 17);
            this.lblInfoCapt_2.TabIndex = 35;
            this.lblInfoCapt_2.Visible = false;
            // 
            // lblInfoCapt_3
            // 
            this.lblInfoCapt_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInfoCapt_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfoCapt_3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCapt_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInfoCapt_3.Location = new System.Drawing.Point(8, 80);
            this.lblInfoCapt_3.Name = "lblInfoCapt_3";
            this.lblInfoCapt_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfoCapt_3.Size = new System.Drawing.Size(97, 17);
            this.lblInfoCapt_3.TabIndex = 34;
            this.lblInfoCapt_3.Visible = false;
            // 
            // lblInfoCapt_4
            // 
            this.lblInfoCapt_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInfoCapt_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfoCapt_4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCapt_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInfoCapt_4.Location = new System.Drawing.Point(8, 104);
            this.lblInfoCapt_4.Name = "lblInfoCapt_4";
            this.lblInfoCapt_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfoCapt_4.Size = new System.Drawing.Size(97, 17);
            this.lblInfoCapt_4.TabIndex = 33;
            this.lblInfoCapt_4.Visible = false;
            // 
            // lblInfoCapt_5
            // 
            this.lblInfoCapt_5.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInfoCapt_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfoCapt_5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoCapt_5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInfoCapt_5.Location = new System.Drawing.Point(8, 128);
            this.lblInfoCapt_5.Name = "lblInfoCapt_5";
            this.lblInfoCapt_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfoCapt_5.Size = new System.Drawing.Size(97, 17);
            this.lblInfoCapt_5.TabIndex = 32;
            this.lblInfoCapt_5.Visible = false;
            // 
            // lblInfo_2
            // 
            this.lblInfo_2.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo_2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo_2.Location = new System.Drawing.Point(24, 56);
            this.lblInfo_2.Name = "lblInfo_2";
            this.lblInfo_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo_2.Size = new System.Drawing.Size(61, 17);
            this.lblInfo_2.TabIndex = 41;
            this.lblInfo_2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInfo_3
            // 
            this.lblInfo_3.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo_3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo_3.Location = new System.Drawing.Point(24, 80);
            this.lblInfo_3.Name = "lblInfo_3";
            this.lblInfo_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo_3.Size = new System.Drawing.Size(61, 17);
            this.lblInfo_3.TabIndex = 43;
            this.lblInfo_3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInfo_4
            // 
            this.lblInfo_4.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo_4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo_4.Location = new System.Drawing.Point(24, 104);
            this.lblInfo_4.Name = "lblInfo_4";
            this.lblInfo_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo_4.Size = new System.Drawing.Size(61, 17);
            this.lblInfo_4.TabIndex = 40;
            this.lblInfo_4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInfo_1
            // 
            this.lblInfo_1.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo_1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo_1.Location = new System.Drawing.Point(24, 32);
            this.lblInfo_1.Name = "lblInfo_1";
            this.lblInfo_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo_1.Size = new System.Drawing.Size(61, 17);
            this.lblInfo_1.TabIndex = 42;
            this.lblInfo_1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInfo_0
            // 
            this.lblInfo_0.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo_0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo_0.Location = new System.Drawing.Point(24, 8);
            this.lblInfo_0.Name = "lblInfo_0";
            this.lblInfo_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo_0.Size = new System.Drawing.Size(61, 17);
            this.lblInfo_0.TabIndex = 39;
            this.lblInfo_0.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblInfo_0.Visible = false;
            // 
            // lblInfo_5
            // 
            this.lblInfo_5.BackColor = System.Drawing.SystemColors.Control;
            this.lblInfo_5.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo_5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInfo_5.Location = new System.Drawing.Point(24, 128);
            this.lblInfo_5.Name = "lblInfo_5";
            this.lblInfo_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo_5.Size = new System.Drawing.Size(61, 17);
            this.lblInfo_5.TabIndex = 38;
            this.lblInfo_5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlControls
            // 
            this.pnlControls.BackColor = System.Drawing.SystemColors.Control;
            this.pnlControls.Controls.Add(this.lblPerCentV7);
            this.pnlControls.Controls.Add(this.cmdReplaySmall);
            this.pnlControls.Controls.Add(this.cmdAudioA2);
            this.pnlControls.Controls.Add(this.cmdAudioA1);
            this.pnlControls.Controls.Add(this.cmdRecordSmall);
            this.pnlControls.Controls.Add(this.cmdAudioQ1);
            this.pnlControls.Controls.Add(this.cmdAudioQ2);
            this.pnlControls.Controls.Add(this.cmdReplayLarge);
            this.pnlControls.Controls.Add(this.cmdSolve2);
            this.pnlControls.Controls.Add(this.cmdSolve);
            this.pnlControls.Controls.Add(this.cmdRecordLarge);
            this.pnlControls.Controls.Add(this.cmdRight2);
            this.pnlControls.Controls.Add(this.cmdRight);
            this.pnlControls.Controls.Add(this.cmdWrong);
            this.pnlControls.Controls.Add(this.cmdWrong2);
            this.pnlControls.Controls.Add(this.cmdAddSentA2);
            this.pnlControls.Controls.Add(this.cmdAddSentA1);
            this.pnlControls.Controls.Add(this.cmdAddInfoA2);
            this.pnlControls.Controls.Add(this.cmdAddInfoA1);
            this.pnlControls.Controls.Add(this.cmdLearned);
            this.pnlControls.Controls.Add(this.cmdLearned2);
            this.pnlControls.Controls.Add(this.cmdAddSentQ1);
            this.pnlControls.Controls.Add(this.cmdAddSentQ2);
            this.pnlControls.Controls.Add(this.cmdAddInfoQ1);
            this.pnlControls.Controls.Add(this.cmdAddInfoQ2);
            this.pnlControls.Controls.Add(this.cmdHint);
            this.pnlControls.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlControls.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlControls.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlControls.Location = new System.Drawing.Point(224, 287);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlControls.Size = new System.Drawing.Size(200, 158);
            this.pnlControls.TabIndex = 30;
            // 
            // lblPerCentV7
            // 
            this.lblPerCentV7.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPerCentV7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerCentV7.Location = new System.Drawing.Point(90, 149);
            this.lblPerCentV7.Name = "lblPerCentV7";
            this.lblPerCentV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPerCentV7.Size = new System.Drawing.Size(24, 17);
            this.lblPerCentV7.TabIndex = 53;
            this.lblPerCentV7.Text = "#";
            this.lblPerCentV7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPerCentV7.Visible = false;
            // 
            // cmdSolve2
            // 
            this.cmdSolve2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSolve2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSolve2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSolve2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSolve2.Location = new System.Drawing.Point(66, 128);
            this.cmdSolve2.Name = "cmdSolve2";
            this.cmdSolve2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSolve2.Size = new System.Drawing.Size(71, 21);
            this.cmdSolve2.TabIndex = 17;
            this.cmdSolve2.TabStop = false;
            this.cmdSolve2.UseVisualStyleBackColor = false;
            // 
            // cmdSolve
            // 
            this.cmdSolve.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSolve.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSolve.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSolve.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSolve.Location = new System.Drawing.Point(66, 97);
            this.cmdSolve.Name = "cmdSolve";
            this.cmdSolve.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSolve.Size = new System.Drawing.Size(71, 31);
            this.cmdSolve.TabIndex = 0;
            this.cmdSolve.TabStop = false;
            this.cmdSolve.Text = "&Lösung§00161§";
            this.cmdSolve.UseVisualStyleBackColor = false;
            // 
            // cmdRight2
            // 
            this.cmdRight2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRight2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRight2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRight2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRight2.Location = new System.Drawing.Point(176, 64);
            this.cmdRight2.Name = "cmdRight2";
            this.cmdRight2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRight2.Size = new System.Drawing.Size(25, 31);
            this.cmdRight2.TabIndex = 18;
            this.cmdRight2.TabStop = false;
            this.cmdRight2.UseVisualStyleBackColor = false;
            // 
            // cmdRight
            // 
            this.cmdRight.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRight.Enabled = false;
            this.cmdRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRight.Location = new System.Drawing.Point(103, 64);
            this.cmdRight.Name = "cmdRight";
            this.cmdRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRight.Size = new System.Drawing.Size(71, 31);
            this.cmdRight.TabIndex = 2;
            this.cmdRight.TabStop = false;
            this.cmdRight.Text = "&Richtig§00163§";
            this.cmdRight.UseVisualStyleBackColor = false;
            // 
            // cmdWrong
            // 
            this.cmdWrong.BackColor = System.Drawing.SystemColors.Control;
            this.cmdWrong.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdWrong.Enabled = false;
            this.cmdWrong.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdWrong.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdWrong.Location = new System.Drawing.Point(28, 64);
            this.cmdWrong.Name = "cmdWrong";
            this.cmdWrong.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdWrong.Size = new System.Drawing.Size(71, 31);
            this.cmdWrong.TabIndex = 3;
            this.cmdWrong.TabStop = false;
            this.cmdWrong.Text = "&Falsch§00164§";
            this.cmdWrong.UseVisualStyleBackColor = false;
            // 
            // cmdWrong2
            // 
            this.cmdWrong2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdWrong2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdWrong2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdWrong2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdWrong2.Location = new System.Drawing.Point(0, 64);
            this.cmdWrong2.Name = "cmdWrong2";
            this.cmdWrong2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdWrong2.Size = new System.Drawing.Size(25, 31);
            this.cmdWrong2.TabIndex = 19;
            this.cmdWrong2.TabStop = false;
            this.cmdWrong2.UseVisualStyleBackColor = false;
            // 
            // cmdLearned
            // 
            this.cmdLearned.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLearned.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLearned.Enabled = false;
            this.cmdLearned.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLearned.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdLearned.Location = new System.Drawing.Point(66, 31);
            this.cmdLearned.Name = "cmdLearned";
            this.cmdLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLearned.Size = new System.Drawing.Size(71, 31);
            this.cmdLearned.TabIndex = 4;
            this.cmdLearned.TabStop = false;
            this.cmdLearned.Text = "&Trainiert§00165§";
            this.cmdLearned.UseVisualStyleBackColor = false;
            // 
            // cmdLearned2
            // 
            this.cmdLearned2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLearned2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdLearned2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLearned2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdLearned2.Location = new System.Drawing.Point(66, 8);
            this.cmdLearned2.Name = "cmdLearned2";
            this.cmdLearned2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdLearned2.Size = new System.Drawing.Size(71, 21);
            this.cmdLearned2.TabIndex = 20;
            this.cmdLearned2.TabStop = false;
            this.cmdLearned2.UseVisualStyleBackColor = false;
            // 
            // cmdHint
            // 
            this.cmdHint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdHint.Enabled = false;
            this.cmdHint.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHint.Location = new System.Drawing.Point(28, 64);
            this.cmdHint.Name = "cmdHint";
            this.cmdHint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdHint.Size = new System.Drawing.Size(146, 31);
            this.cmdHint.TabIndex = 1;
            this.cmdHint.TabStop = false;
            this.cmdHint.Text = "&Vorsagen§00162§";
            this.cmdHint.UseVisualStyleBackColor = false;
            this.cmdHint.Visible = false;
            this.cmdHint.Click += new System.EventHandler(this.cmdHint_Click);
            // 
            // vscText_0
            // 
            this.vscText_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.vscText_0.LargeChange = 1;
            this.vscText_0.Location = new System.Drawing.Point(240, 32);
            this.vscText_0.Maximum = 32767;
            this.vscText_0.Name = "vscText_0";
            this.vscText_0.Size = new System.Drawing.Size(12, 41);
            this.vscText_0.TabIndex = 1;
            this.vscText_0.Visible = false;
            this.vscText_0.ValueChanged += new System.EventHandler(this.vscText_ValueChanged);
            // 
            // tmrExam
            // 
            this.tmrExam.Tick += new System.EventHandler(this.tmrExam_Tick);
            // 
            // tmrMedia
            // 
            this.tmrMedia.Interval = 1;
            // 
            // lblKeyCode_0
            // 
            this.lblKeyCode_0.BackColor = System.Drawing.SystemColors.Control;
            this.lblKeyCode_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblKeyCode_0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyCode_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblKeyCode_0.Location = new System.Drawing.Point(0, 32);
            this.lblKeyCode_0.Name = "lblKeyCode_0";
            this.lblKeyCode_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblKeyCode_0.Size = new System.Drawing.Size(13, 41);
            this.lblKeyCode_0.TabIndex = 27;
            this.lblKeyCode_0.Text = "m";
            this.lblKeyCode_0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblKeyCode_0.Visible = false;
            this.lblKeyCode_0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblKeyCode_MouseDown);
            // 
            // rtfDisplay
            // 
            this.rtfDisplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfDisplay.Location = new System.Drawing.Point(24, 295);
            this.rtfDisplay.Name = "rtfDisplay";
            this.rtfDisplay.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtfDisplay.Size = new System.Drawing.Size(24, 24);
            this.rtfDisplay.TabIndex = 68;
            this.rtfDisplay.Text = "";
            this.rtfDisplay.Visible = false;
            // 
            // mnsMain
            // 
            this.mnsMain.BackColor = System.Drawing.SystemColors.Control;
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuUnit,
            this.mmuSettings,
            this.mmuTut,
            this.mmuControl});
            this.mnsMain.Location = new System.Drawing.Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new System.Drawing.Size(644, 24);
            this.mnsMain.TabIndex = 69;
            this.mnsMain.Text = "MenuStrip1";
            this.mnsMain.Visible = false;
            // 
            // mmuUnit
            // 
            this.mmuUnit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuCancel});
            this.mmuUnit.Name = "mmuUnit";
            this.mmuUnit.Size = new System.Drawing.Size(26, 20);
            this.mmuUnit.Text = "#";
            // 
            // mmuCancel
            // 
            this.mmuCancel.Name = "mmuCancel";
            this.mmuCancel.Size = new System.Drawing.Size(81, 22);
            this.mmuCancel.Text = "#";
            this.mmuCancel.Click += new System.EventHandler(this.mmuCancel_Click);
            // 
            // mmuSettings
            // 
            this.mmuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuOptions});
            this.mmuSettings.Name = "mmuSettings";
            this.mmuSettings.Size = new System.Drawing.Size(26, 20);
            this.mmuSettings.Text = "#";
            // 
            // mmuOptions
            // 
            this.mmuOptions.Name = "mmuOptions";
            this.mmuOptions.Size = new System.Drawing.Size(81, 22);
            this.mmuOptions.Text = "#";
            this.mmuOptions.Click += new System.EventHandler(this.mmuOptions_Click);
            // 
            // mmuTut
            // 
            this.mmuTut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuTutRemove});
            this.mmuTut.Name = "mmuTut";
            this.mmuTut.Size = new System.Drawing.Size(79, 20);
            this.mmuTut.Text = "&Tutorium§10493§";
            this.mmuTut.Visible = false;
            // 
            // mmuTutRemove
            // 
            this.mmuTutRemove.Name = "mmuTutRemove";
            this.mmuTutRemove.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Shift));
            this.mmuTutRemove.Size = new System.Drawing.Size(372, 22);
            this.mmuTutRemove.Text = "V+eintrag aus Tutorium st&reichen§10494§";
            this.mmuTutRemove.Visible = false;
            this.mmuTutRemove.Click += new System.EventHandler(this.mmuTutRemove_Click);
            // 
            // mmuControl
            // 
            this.mmuControl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmuControlViewLeft,
            this.mmuControlViewBoth,
            this.mmuControlViewRight,
            this.mmuSepControlView,
            this.mmuControlLearned,
            this.mmuControlWrong,
            this.mmuControlRight,
            this.mmuControlSolve,
            this.mmuSepControl2,
            this.mmuControlLearned2,
            this.mmuControlWrong2,
            this.mmuControlRight2,
            this.mmuControlSolve2,
            this.mmuSepControlAddQ,
            this.mmuControlAddInfoQ1,
            this.mmuControlAddInfoQ2,
            this.mmuControlAddSentQ1,
            this.mmuControlAddSentQ2,
            this.mmuControlAudioQ1,
            this.mmuControlAudioQ2,
            this.mmuSepControlAddA,
            this.mmuControlAddInfoA1,
            this.mmuControlAddInfoA2,
            this.mmuControlAddSentA1,
            this.mmuControlAddSentA2,
            this.mmuControlAudioA1,
            this.mmuControlAudioA2,
            this.mmuSepControlRecord,
            this.mmuControlRecord,
            this.mmuControlReplay});
            this.mmuControl.Name = "mmuControl";
            this.mmuControl.Size = new System.Drawing.Size(113, 20);
            this.mmuControl.Text = "Ste&uerung§09729§";
            // 
            // mmuControlViewLeft
            // 
            this.mmuControlViewLeft.Name = "mmuControlViewLeft";
            this.mmuControlViewLeft.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mmuControlViewLeft.Size = new System.Drawing.Size(123, 22);
            this.mmuControlViewLeft.Text = "#";
            this.mmuControlViewLeft.Click += new System.EventHandler(this.mmuControlViewLeft_Click);
            // 
            // mmuControlViewBoth
            // 
            this.mmuControlViewBoth.Name = "mmuControlViewBoth";
            this.mmuControlViewBoth.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mmuControlViewBoth.Size = new System.Drawing.Size(123, 22);
            this.mmuControlViewBoth.Text = "#";
            this.mmuControlViewBoth.Click += new System.EventHandler(this.mmuControlViewBoth_Click);
            // 
            // mmuControlViewRight
            // 
            this.mmuControlViewRight.Name = "mmuControlViewRight";
            this.mmuControlViewRight.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.mmuControlViewRight.Size = new System.Drawing.Size(123, 22);
            this.mmuControlViewRight.Text = "#";
            this.mmuControlViewRight.Click += new System.EventHandler(this.mmuControlViewRight_Click);
            // 
            // mmuSepControlView
            // 
            this.mmuSepControlView.Name = "mmuSepControlView";
            this.mmuSepControlView.Size = new System.Drawing.Size(120, 6);
            // 
            // mmuControlLearned
            // 
            this.mmuControlLearned.Name = "mmuControlLearned";
            this.mmuControlLearned.Size = new System.Drawing.Size(123, 22);
            this.mmuControlLearned.Text = "#";
            // 
            // mmuControlWrong
            // 
            this.mmuControlWrong.Name = "mmuControlWrong";
            this.mmuControlWrong.Size = new System.Drawing.Size(123, 22);
            this.mmuControlWrong.Text = "#";
            // 
            // mmuControlRight
            // 
            this.mmuControlRight.Name = "mmuControlRight";
            this.mmuControlRight.Size = new System.Drawing.Size(123, 22);
            this.mmuControlRight.Text = "#";
            // 
            // mmuControlSolve
            // 
            this.mmuControlSolve.Name = "mmuControlSolve";
            this.mmuControlSolve.Size = new System.Drawing.Size(123, 22);
            this.mmuControlSolve.Text = "#";
            // 
            // mmuSepControl2
            // 
            this.mmuSepControl2.Name = "mmuSepControl2";
            this.mmuSepControl2.Size = new System.Drawing.Size(120, 6);
            // 
            // mmuControlLearned2
            // 
            this.mmuControlLearned2.Name = "mmuControlLearned2";
            this.mmuControlLearned2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlLearned2.Text = "#";
            // 
            // mmuControlWrong2
            // 
            this.mmuControlWrong2.Name = "mmuControlWrong2";
            this.mmuControlWrong2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlWrong2.Text = "#";
            // 
            // mmuControlRight2
            // 
            this.mmuControlRight2.Name = "mmuControlRight2";
            this.mmuControlRight2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlRight2.Text = "#";
            // 
            // mmuControlSolve2
            // 
            this.mmuControlSolve2.Name = "mmuControlSolve2";
            this.mmuControlSolve2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlSolve2.Text = "#";
            // 
            // mmuSepControlAddQ
            // 
            this.mmuSepControlAddQ.Name = "mmuSepControlAddQ";
            this.mmuSepControlAddQ.Size = new System.Drawing.Size(120, 6);
            // 
            // mmuControlAddInfoQ1
            // 
            this.mmuControlAddInfoQ1.Name = "mmuControlAddInfoQ1";
            this.mmuControlAddInfoQ1.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddInfoQ1.Text = "#";
            // 
            // mmuControlAddInfoQ2
            // 
            this.mmuControlAddInfoQ2.Name = "mmuControlAddInfoQ2";
            this.mmuControlAddInfoQ2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddInfoQ2.Text = "#";
            // 
            // mmuControlAddSentQ1
            // 
            this.mmuControlAddSentQ1.Name = "mmuControlAddSentQ1";
            this.mmuControlAddSentQ1.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddSentQ1.Text = "#";
            // 
            // mmuControlAddSentQ2
            // 
            this.mmuControlAddSentQ2.Name = "mmuControlAddSentQ2";
            this.mmuControlAddSentQ2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddSentQ2.Text = "#";
            // 
            // mmuControlAudioQ1
            // 
            this.mmuControlAudioQ1.Name = "mmuControlAudioQ1";
            this.mmuControlAudioQ1.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAudioQ1.Text = "#";
            // 
            // mmuControlAudioQ2
            // 
            this.mmuControlAudioQ2.Name = "mmuControlAudioQ2";
            this.mmuControlAudioQ2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAudioQ2.Text = "#";
            // 
            // mmuSepControlAddA
            // 
            this.mmuSepControlAddA.Name = "mmuSepControlAddA";
            this.mmuSepControlAddA.Size = new System.Drawing.Size(120, 6);
            // 
            // mmuControlAddInfoA1
            // 
            this.mmuControlAddInfoA1.Name = "mmuControlAddInfoA1";
            this.mmuControlAddInfoA1.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddInfoA1.Text = "#";
            // 
            // mmuControlAddInfoA2
            // 
            this.mmuControlAddInfoA2.Name = "mmuControlAddInfoA2";
            this.mmuControlAddInfoA2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddInfoA2.Text = "#";
            // 
            // mmuControlAddSentA1
            // 
            this.mmuControlAddSentA1.Name = "mmuControlAddSentA1";
            this.mmuControlAddSentA1.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddSentA1.Text = "#";
            // 
            // mmuControlAddSentA2
            // 
            this.mmuControlAddSentA2.Name = "mmuControlAddSentA2";
            this.mmuControlAddSentA2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAddSentA2.Text = "#";
            // 
            // mmuControlAudioA1
            // 
            this.mmuControlAudioA1.Name = "mmuControlAudioA1";
            this.mmuControlAudioA1.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAudioA1.Text = "#";
            // 
            // mmuControlAudioA2
            // 
            this.mmuControlAudioA2.Name = "mmuControlAudioA2";
            this.mmuControlAudioA2.Size = new System.Drawing.Size(123, 22);
            this.mmuControlAudioA2.Text = "#";
            // 
            // mmuSepControlRecord
            // 
            this.mmuSepControlRecord.Name = "mmuSepControlRecord";
            this.mmuSepControlRecord.Size = new System.Drawing.Size(120, 6);
            // 
            // mmuControlRecord
            // 
            this.mmuControlRecord.Name = "mmuControlRecord";
            this.mmuControlRecord.Size = new System.Drawing.Size(123, 22);
            this.mmuControlRecord.Text = "#";
            // 
            // mmuControlReplay
            // 
            this.mmuControlReplay.Name = "mmuControlReplay";
            this.mmuControlReplay.Size = new System.Drawing.Size(123, 22);
            this.mmuControlReplay.Text = "#";
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.SystemColors.Window;
            this.picBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.picBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picBox.Location = new System.Drawing.Point(16, 287);
            this.picBox.Name = "picBox";
            this.picBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picBox.Size = new System.Drawing.Size(200, 158);
            this.picBox.TabIndex = 5;
            this.picBox.TabStop = false;
            this.picBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picBox_Paint);
            this.picBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseDown);
            // 
            // picAvi
            // 
            this.picAvi.BackColor = System.Drawing.SystemColors.Control;
            this.picAvi.Cursor = System.Windows.Forms.Cursors.Default;
            this.picAvi.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picAvi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picAvi.Location = new System.Drawing.Point(54, 295);
            this.picAvi.Name = "picAvi";
            this.picAvi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picAvi.Size = new System.Drawing.Size(24, 24);
            this.picAvi.TabIndex = 28;
            this.picAvi.TabStop = false;
            this.picAvi.Visible = false;
            // 
            // picText_0
            // 
            this.picText_0.BackColor = System.Drawing.SystemColors.Window;
            this.picText_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picText_0.Cursor = System.Windows.Forms.Cursors.Default;
            this.picText_0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picText_0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picText_0.Location = new System.Drawing.Point(16, 32);
            this.picText_0.Name = "picText_0";
            this.picText_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picText_0.Size = new System.Drawing.Size(233, 41);
            this.picText_0.TabIndex = 0;
            this.picText_0.TabStop = false;
            this.picText_0.Visible = false;
            this.picText_0.Paint += new System.Windows.Forms.PaintEventHandler(this.picText_Paint);
            this.picText_0.DoubleClick += new System.EventHandler(this.picText_DoubleClick);
            this.picText_0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picText_MouseDown);
            this.picText_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picText_MouseMove);
            this.picText_0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picText_MouseUp);
            // 
            // picConnect
            // 
            this.picConnect.BackColor = System.Drawing.SystemColors.Control;
            this.picConnect.Cursor = System.Windows.Forms.Cursors.Default;
            this.picConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picConnect.Location = new System.Drawing.Point(264, 32);
            this.picConnect.Name = "picConnect";
            this.picConnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picConnect.Size = new System.Drawing.Size(121, 41);
            this.picConnect.TabIndex = 60;
            this.picConnect.TabStop = false;
            this.picConnect.Visible = false;
            this.picConnect.Paint += new System.Windows.Forms.PaintEventHandler(this.picConnect_Paint);
            this.picConnect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picConnect_MouseDown);
            this.picConnect.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picConnect_MouseMove);
            this.picConnect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picConnect_MouseUp);
            // 
            // picBitmap
            // 
            this.picBitmap.Cursor = System.Windows.Forms.Cursors.Default;
            this.picBitmap.Location = new System.Drawing.Point(84, 295);
            this.picBitmap.Name = "picBitmap";
            this.picBitmap.Size = new System.Drawing.Size(24, 24);
            this.picBitmap.TabIndex = 61;
            this.picBitmap.TabStop = false;
            this.picBitmap.Visible = false;
            this.picBitmap.Click += new System.EventHandler(this.imgBitmap_Click);
            // 
            // tmrHapiError
            // 
            this.tmrHapiError.Interval = 1000;
            this.tmrHapiError.Tick += new System.EventHandler(this.tmrHapiError_Tick);
            // 
            // picInfo
            // 
            this.picInfo.Location = new System.Drawing.Point(3, 3);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(49, 20);
            this.picInfo.TabIndex = 71;
            this.picInfo.TabStop = false;
            // 
            // picScreen
            // 
            this.picScreen.BackColor = System.Drawing.Color.Black;
            this.picScreen.Location = new System.Drawing.Point(3, 25);
            this.picScreen.Name = "picScreen";
            this.picScreen.Size = new System.Drawing.Size(49, 21);
            this.picScreen.TabIndex = 70;
            this.picScreen.TabStop = false;
            // 
            // pnlGame
            // 
            this.pnlGame.Controls.Add(this.picInfo);
            this.pnlGame.Controls.Add(this.picScreen);
            this.pnlGame.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlGame.Location = new System.Drawing.Point(7, 3);
            this.pnlGame.Name = "pnlGame";
            this.pnlGame.Size = new System.Drawing.Size(57, 50);
            this.pnlGame.TabIndex = 73;
            this.pnlGame.Visible = false;
            // 
            // cmdExamEvalV7
            // 
            this.cmdExamEvalV7.BackColor = System.Drawing.SystemColors.Control;
            this.cmdExamEvalV7.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdExamEvalV7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExamEvalV7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdExamEvalV7.Location = new System.Drawing.Point(549, 417);
            this.cmdExamEvalV7.Name = "cmdExamEvalV7";
            this.cmdExamEvalV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExamEvalV7.Size = new System.Drawing.Size(81, 31);
            this.cmdExamEvalV7.TabIndex = 74;
            this.cmdExamEvalV7.TabStop = false;
            this.cmdExamEvalV7.Text = "Auswerten§10161§";
            this.cmdExamEvalV7.UseVisualStyleBackColor = false;
            this.cmdExamEvalV7.Visible = false;
            this.cmdExamEvalV7.Click += new System.EventHandler(this.cmdExamEvalV7_Click);
            // 
            // cmdMixWordsV7
            // 
            this.cmdMixWordsV7.BackColor = System.Drawing.SystemColors.Control;
            this.cmdMixWordsV7.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdMixWordsV7.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdMixWordsV7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdMixWordsV7.Location = new System.Drawing.Point(549, 387);
            this.cmdMixWordsV7.Name = "cmdMixWordsV7";
            this.cmdMixWordsV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMixWordsV7.Size = new System.Drawing.Size(81, 25);
            this.cmdMixWordsV7.TabIndex = 75;
            this.cmdMixWordsV7.TabStop = false;
            this.cmdMixWordsV7.Text = "&Mischen§10162§";
            this.cmdMixWordsV7.UseVisualStyleBackColor = false;
            this.cmdMixWordsV7.Visible = false;
            this.cmdMixWordsV7.Click += new System.EventHandler(this.cmdMixWordsV7_Click);
            // 
            // chkShowCorrLinkV7
            // 
            this.chkShowCorrLinkV7.BackColor = System.Drawing.SystemColors.Control;
            this.chkShowCorrLinkV7.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkShowCorrLinkV7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkShowCorrLinkV7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkShowCorrLinkV7.Location = new System.Drawing.Point(543, 358);
            this.chkShowCorrLinkV7.Name = "chkShowCorrLinkV7";
            this.chkShowCorrLinkV7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkShowCorrLinkV7.Size = new System.Drawing.Size(95, 22);
            this.chkShowCorrLinkV7.TabIndex = 76;
            this.chkShowCorrLinkV7.Text = "&Lösungen§10163§";
            this.chkShowCorrLinkV7.UseVisualStyleBackColor = false;
            this.chkShowCorrLinkV7.Visible = false;
            this.chkShowCorrLinkV7.CheckStateChanged += new System.EventHandler(this.chkShowCorrLinkV7_CheckStateChanged);
            // 
            // wConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.chkShowCorrLinkV7);
            this.Controls.Add(this.cmdMixWordsV7);
            this.Controls.Add(this.cmdExamEvalV7);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.pnlGame);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.cmdViewBoth);
            this.Controls.Add(this.cmdViewRight);
            this.Controls.Add(this.cmdViewLeft);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.vscText_0);
            this.Controls.Add(this.picAvi);
            this.Controls.Add(this.picText_0);
            this.Controls.Add(this.picConnect);
            this.Controls.Add(this.picBitmap);
            this.Controls.Add(this.lblKeyCode_0);
            this.Controls.Add(this.rtfDisplay);
            this.Controls.Add(this.mnsMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(-1, 33);
            this.Name = "wConnect";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(644, 456);
            this.Load += new System.EventHandler(this.Form_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.pnlInfo.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picText_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picScreen)).EndInit();
            this.pnlGame.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.CheckBox chkShowCorrLink;
        private System.Windows.Forms.Button cmdExamEval;
        private System.Windows.Forms.Button cmdMixWords;
        private System.Windows.Forms.Label lblLinInfoHor_5;
        private System.Windows.Forms.Label lblLinInfoHor_4;
        private System.Windows.Forms.Label lblLinInfoHor_3;
        private System.Windows.Forms.Label lblLinInfoHor_2;
        private System.Windows.Forms.Label lblLinInfoHor_1;
        private System.Windows.Forms.Label lblLinInfoHor_0;
        private System.Windows.Forms.Label lblLinInfoVert_5;
        private System.Windows.Forms.Label lblLinInfoVert_4;
        private System.Windows.Forms.Label lblLinInfoVert_3;
        private System.Windows.Forms.Label lblLinInfoVert_2;
        private System.Windows.Forms.Label lblLinInfoVert_1;
        private System.Windows.Forms.Label lblLinInfoVert_0;
        private System.Windows.Forms.Label lblInfoCapt_1;
        private System.Windows.Forms.Label lblInfoCapt_0;
        private System.Windows.Forms.Label lblInfoCapt_2;
        private System.Windows.Forms.Label lblInfoCapt_3;
        private System.Windows.Forms.Label lblInfoCapt_4;
        private System.Windows.Forms.Label lblInfoCapt_5;
        private System.Windows.Forms.Label lblInfo_2;
        private System.Windows.Forms.Label lblInfo_3;
        private System.Windows.Forms.Label lblInfo_4;
        private System.Windows.Forms.Label lblInfo_1;
        private System.Windows.Forms.Label lblInfo_0;
        private System.Windows.Forms.Label lblInfo_5;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Button cmdViewBoth;
        private System.Windows.Forms.Button cmdViewRight;
        private System.Windows.Forms.Button cmdViewLeft;
        private System.Windows.Forms.Button cmdReplayLarge;
        private System.Windows.Forms.Button cmdSolve2;
        private System.Windows.Forms.Button cmdSolve;
        private System.Windows.Forms.Button cmdRecordLarge;
        private System.Windows.Forms.Button cmdRight2;
        private System.Windows.Forms.Button cmdHint;
        private System.Windows.Forms.Button cmdRight;
        private System.Windows.Forms.Button cmdWrong;
        private System.Windows.Forms.Button cmdWrong2;
        private System.Windows.Forms.Button cmdAddSentA2;
        private System.Windows.Forms.Button cmdAddSentA1;
        private System.Windows.Forms.Button cmdAddInfoA2;
        private System.Windows.Forms.Button cmdAddInfoA1;
        private System.Windows.Forms.Button cmdLearned;
        private System.Windows.Forms.Button cmdLearned2;
        private System.Windows.Forms.Button cmdAddSentQ1;
        private System.Windows.Forms.Button cmdAddSentQ2;
        private System.Windows.Forms.Button cmdAddInfoQ1;
        private System.Windows.Forms.Button cmdAddInfoQ2;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.VScrollBar vscText_0;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.Timer tmrExam;
        private System.Windows.Forms.Timer tmrMedia;
        private System.Windows.Forms.PictureBox picAvi;
        private System.Windows.Forms.PictureBox picText_0;
        private System.Windows.Forms.PictureBox picConnect;
        private System.Windows.Forms.PictureBox picBitmap;
        private System.Windows.Forms.Label lblKeyCode_0;
        private System.Windows.Forms.MenuStrip mnsMain;
        private System.Windows.Forms.ToolStripMenuItem mmuUnit;
        private System.Windows.Forms.ToolStripMenuItem mmuSettings;
        private System.Windows.Forms.ToolStripMenuItem mmuCancel;
        private System.Windows.Forms.ToolStripMenuItem mmuOptions;
        private System.Windows.Forms.RichTextBox rtfDisplay;
        private System.Windows.Forms.Label lblImgInfoCapt_5;
        private System.Windows.Forms.Label lblImgInfoCapt_4;
        private System.Windows.Forms.Label lblImgInfoCapt_3;
        private System.Windows.Forms.Label lblImgInfoCapt_2;
        private System.Windows.Forms.Label lblImgInfoCapt_1;
        private System.Windows.Forms.Label lblImgInfoCapt_0;
        private System.Windows.Forms.Timer tmrHapiError;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.PictureBox picScreen;
        private System.Windows.Forms.Panel pnlGame;
        private System.Windows.Forms.ToolStripMenuItem mmuControl;
        private System.Windows.Forms.ToolStripMenuItem mmuControlSolve;
        private System.Windows.Forms.ToolStripMenuItem mmuControlWrong;
        private System.Windows.Forms.ToolStripMenuItem mmuControlRight;
        private System.Windows.Forms.ToolStripMenuItem mmuControlLearned;
        private System.Windows.Forms.ToolStripSeparator mmuSepControl2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlSolve2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlWrong2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlRight2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlLearned2;
        private System.Windows.Forms.ToolStripSeparator mmuSepControlAddQ;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoQ1;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoQ2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentQ1;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentQ2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAudioQ1;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAudioQ2;
        private System.Windows.Forms.ToolStripSeparator mmuSepControlAddA;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoA1;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddInfoA2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentA1;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAddSentA2;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAudioA1;
        private System.Windows.Forms.ToolStripMenuItem mmuControlAudioA2;
        private System.Windows.Forms.ToolStripSeparator mmuSepControlRecord;
        private System.Windows.Forms.ToolStripMenuItem mmuControlRecord;
        private System.Windows.Forms.ToolStripMenuItem mmuControlReplay;
        private System.Windows.Forms.ToolStripMenuItem mmuControlViewLeft;
        private System.Windows.Forms.ToolStripMenuItem mmuControlViewBoth;
        private System.Windows.Forms.ToolStripMenuItem mmuControlViewRight;
        private System.Windows.Forms.ToolStripSeparator mmuSepControlView;
        private System.Windows.Forms.Button cmdReplaySmall;
        private System.Windows.Forms.Button cmdAudioA2;
        private System.Windows.Forms.Button cmdAudioA1;
        private System.Windows.Forms.Button cmdRecordSmall;
        private System.Windows.Forms.Button cmdAudioQ1;
        private System.Windows.Forms.Button cmdAudioQ2;
        private System.Windows.Forms.Button cmdExamEvalV7;
        private System.Windows.Forms.Button cmdMixWordsV7;
        private System.Windows.Forms.CheckBox chkShowCorrLinkV7;
        private System.Windows.Forms.Label lblPerCentV7;
        private System.Windows.Forms.ToolStripMenuItem mmuTut;
        private System.Windows.Forms.ToolStripMenuItem mmuTutRemove;
    }
}
