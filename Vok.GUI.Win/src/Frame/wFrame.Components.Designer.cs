using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.Frame;

namespace Vok.GUI.Win.Frame {
	internal partial class wFrame : Form, IwFrame {
		[DebuggerStepThrough]
		private void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(wFrame));
			this.ToolTip1 = new ToolTip(this.components);
			this.cmdEdit = new Button();
			this.cmdCorrect = new Button();
			this.cmdFullScreen = new Button();
			this.cmdDict = new Button();
			this.cmdInfo = new Button();
			this.cmdGenCont = new Button();
			this.cmdGenOK = new Button();
			this.cmdGenStat = new Button();
			this.cmdGenTipp = new Button();
			this.cmdGenTipps = new Button();
			this.cmdGenPrint = new Button();
			this.cmdGenSolve = new Button();
			this.cmdGenInput = new Button();
			this.cmdGenBack = new Button();
			this.cmdGenPause = new Button();
			this.cmdUserLevel = new Button();
			this.cmdGenTextQU = new Button();
			this.cmdGenTextAN = new Button();
			this.cmdGenIpaQU = new Button();
			this.cmdGenIpaAN = new Button();
			this.cmdGenTranslation = new Button();
			this.cmdGenRefresh = new Button();
			this.cmdGenUpload = new Button();
			this.cmdGenTrazFullScreen = new Button();
			this.picLogo7 = new PictureBox();
			this.picNavDictionary = new PictureBox();
			this.picNavSettings = new PictureBox();
			this.picNavPrint = new PictureBox();
			this.picNavCorrect = new PictureBox();
			this.picNavPause = new PictureBox();
			this.picNavIpaAN = new PictureBox();
			this.picNavIpaQU = new PictureBox();
			this.picNavTextAN = new PictureBox();
			this.picNavTextQU = new PictureBox();
			this.cmdBook = new Button();
			this.pnlFrameS = new Panel();
			this.lblStatus = new Label();
			this.pnlFile = new Panel();
			this.cmdSaveVF2Xml = new Button();
			this.cmdTestWiki = new Button();
			this.picTaskNewCont = new PictureBox();
			this.lblOrderFullVersion = new Label();
			this.vscFileDir = new VScrollBar();
			this.picLogo = new PictureBox();
			this.picFileDir = new PictureBox();
			this.tmrBlink = new Timer(this.components);
			this.mnsMain = new MenuStrip();
			this.cmsVDiry = new ContextMenuStrip(this.components);
			this.cmuVDiryRename = new ToolStripMenuItem();
			this.cmuVDiryDelete = new ToolStripMenuItem();
			this.cmuSep11 = new ToolStripSeparator();
			this.cmuVDiryAdd = new ToolStripMenuItem();
			this.cmsVFile = new ContextMenuStrip(this.components);
			this.cmuVFileRename = new ToolStripMenuItem();
			this.cmuVFileDelete = new ToolStripMenuItem();
			this.cmuSep15 = new ToolStripSeparator();
			this.cmuVFileMove = new ToolStripMenuItem();
			this.cmuVFileMoveFolder = new ToolStripMenuItem();
			this.cmuVFileMovePrivate = new ToolStripMenuItem();
			this.cmuVFileMovePublic = new ToolStripMenuItem();
			this.cmuVFileCopy = new ToolStripMenuItem();
			this.cmuVFileCopyFolder = new ToolStripMenuItem();
			this.cmuVFileCopyPrivate = new ToolStripMenuItem();
			this.cmuVFileCopyPublic = new ToolStripMenuItem();
			this.cmuVFileCopyName = new ToolStripMenuItem();
			this.cmuSep17 = new ToolStripSeparator();
			this.cmuVFileInfo = new ToolStripMenuItem();
			this.pnlTrain = new Panel();
			this.vscTask = new VScrollBar();
			this.picTask = new PictureBox();
			this.picTutPic = new PictureBox();
			this.pnlClient = new Panel();
			this.pnlFrameSW = new PictureBox();
			this.pnlFrameSE = new PictureBox();
			this.pnlFrameNW = new PictureBox();
			this.pnlFrameNE = new PictureBox();
			this.pnlFrameN = new PictureBox();
			this.pnlBottom = new Panel();
			this.pnlFrame7Left = new Panel();
			this.pnlInfo = new Panel();
			this.lblImgInfoCapt_1 = new Label();
			this.lblImgInfoCapt_5 = new Label();
			this.lblImgInfoCapt_4 = new Label();
			this.lblImgInfoCapt_3 = new Label();
			this.lblImgInfoCapt_2 = new Label();
			this.lblImgInfoCapt_0 = new Label();
			this.lblInfo_5 = new Label();
			this.lblInfo_0 = new Label();
			this.lblInfo_4 = new Label();
			this.lblInfo_2 = new Label();
			this.lblInfo_1 = new Label();
			this.lblInfo_3 = new Label();
			this.picNavBookmark = new PictureBox();
			this.pnlFrame7Top = new Panel();
			this.tlsTop = new ToolStrip();
			this.tsbBack = new ToolStripButton();
			this.tssLang = new ToolStripSeparator();
			this.tsbLang = new ToolStripButton();
			this.tsbFile = new ToolStripButton();
			this.tssTrainType = new ToolStripSeparator();
			this.tsbTrainType = new ToolStripButton();
			this.tslTitle = new ToolStripLabel();
			this.tsbUser = new ToolStripSplitButton();
			this.tsmChangeUser = new ToolStripMenuItem();
			this.tsmSaveAndExit = new ToolStripMenuItem();
			this.lblOrderFullVersion7 = new Label();
			this.pnlFrame7TopLeft = new Panel();
			this.tmrExit = new Timer(this.components);
			((ISupportInitialize)this.picLogo7).BeginInit();
			((ISupportInitialize)this.picNavDictionary).BeginInit();
			((ISupportInitialize)this.picNavSettings).BeginInit();
			((ISupportInitialize)this.picNavPrint).BeginInit();
			((ISupportInitialize)this.picNavCorrect).BeginInit();
			((ISupportInitialize)this.picNavPause).BeginInit();
			((ISupportInitialize)this.picNavIpaAN).BeginInit();
			((ISupportInitialize)this.picNavIpaQU).BeginInit();
			((ISupportInitialize)this.picNavTextAN).BeginInit();
			((ISupportInitialize)this.picNavTextQU).BeginInit();
			this.pnlFile.SuspendLayout();
			((ISupportInitialize)this.picTaskNewCont).BeginInit();
			((ISupportInitialize)this.picLogo).BeginInit();
			((ISupportInitialize)this.picFileDir).BeginInit();
			this.cmsVDiry.SuspendLayout();
			this.cmsVFile.SuspendLayout();
			this.pnlTrain.SuspendLayout();
			((ISupportInitialize)this.picTask).BeginInit();
			((ISupportInitialize)this.picTutPic).BeginInit();
			((ISupportInitialize)this.pnlFrameSW).BeginInit();
			((ISupportInitialize)this.pnlFrameSE).BeginInit();
			((ISupportInitialize)this.pnlFrameNW).BeginInit();
			((ISupportInitialize)this.pnlFrameNE).BeginInit();
			((ISupportInitialize)this.pnlFrameN).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.pnlFrame7Left.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			((ISupportInitialize)this.picNavBookmark).BeginInit();
			this.pnlFrame7Top.SuspendLayout();
			this.tlsTop.SuspendLayout();
			this.pnlFrame7TopLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdEdit
			// 
			this.cmdEdit.Font = new Font("Arial", 8.25f);
			this.cmdEdit.Location = new Point(130, 24);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new Size(38, 37);
			this.cmdEdit.TabIndex = 61;
			this.cmdEdit.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdEdit, "V+einträge bearbeiten§09730§");
			this.cmdEdit.UseVisualStyleBackColor = true;
			this.cmdEdit.Visible = false;
			this.cmdEdit.MouseUp += new MouseEventHandler(this.cmdEdit_MouseUp);
			// 
			// cmdCorrect
			// 
			this.cmdCorrect.Font = new Font("Arial", 8.25f);
			this.cmdCorrect.Location = new Point(92, 24);
			this.cmdCorrect.Name = "cmdCorrect";
			this.cmdCorrect.Size = new Size(38, 37);
			this.cmdCorrect.TabIndex = 60;
			this.cmdCorrect.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdCorrect, "V+eintrag bearbeiten / korrigieren§01650§");
			this.cmdCorrect.UseVisualStyleBackColor = true;
			this.cmdCorrect.Visible = false;
			this.cmdCorrect.MouseUp += new MouseEventHandler(this.cmdCorrect_MouseUp);
			// 
			// cmdFullScreen
			// 
			this.cmdFullScreen.Font = new Font("Arial", 8.25f);
			this.cmdFullScreen.Location = new Point(554, 24);
			this.cmdFullScreen.Name = "cmdFullScreen";
			this.cmdFullScreen.Size = new Size(38, 37);
			this.cmdFullScreen.TabIndex = 59;
			this.cmdFullScreen.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdFullScreen, "Arbeitsfläche kleiner§01651§");
			this.cmdFullScreen.UseVisualStyleBackColor = true;
			this.cmdFullScreen.Visible = false;
			this.cmdFullScreen.Click += new System.EventHandler(this.cmdFullScreen_Click);
			// 
			// cmdDict
			// 
			this.cmdDict.Font = new Font("Arial", 8.25f);
			this.cmdDict.Location = new Point(54, 24);
			this.cmdDict.Name = "cmdDict";
			this.cmdDict.Size = new Size(38, 37);
			this.cmdDict.TabIndex = 58;
			this.cmdDict.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdDict, "Wörterbuch§01652§");
			this.cmdDict.UseVisualStyleBackColor = true;
			this.cmdDict.Visible = false;
			this.cmdDict.MouseUp += new MouseEventHandler(this.cmdDict_MouseUp);
			// 
			// cmdInfo
			// 
			this.cmdInfo.Font = new Font("Arial", 8.25f);
			this.cmdInfo.Location = new Point(16, 24);
			this.cmdInfo.Name = "cmdInfo";
			this.cmdInfo.Size = new Size(38, 37);
			this.cmdInfo.TabIndex = 57;
			this.cmdInfo.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdInfo, "Kurzinformation§01653§");
			this.cmdInfo.UseVisualStyleBackColor = true;
			this.cmdInfo.Visible = false;
			this.cmdInfo.MouseUp += new MouseEventHandler(this.cmdInfo_MouseUp);
			// 
			// cmdGenCont
			// 
			this.cmdGenCont.Font = new Font("Arial", 8.25f);
			this.cmdGenCont.Location = new Point(408, 24);
			this.cmdGenCont.Name = "cmdGenCont";
			this.cmdGenCont.Size = new Size(38, 37);
			this.cmdGenCont.TabIndex = 49;
			this.cmdGenCont.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenCont, "Weiter§01655§");
			this.cmdGenCont.UseVisualStyleBackColor = true;
			this.cmdGenCont.Visible = false;
			this.cmdGenCont.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenOK
			// 
			this.cmdGenOK.Font = new Font("Arial", 8.25f);
			this.cmdGenOK.Location = new Point(392, 24);
			this.cmdGenOK.Name = "cmdGenOK";
			this.cmdGenOK.Size = new Size(38, 37);
			this.cmdGenOK.TabIndex = 48;
			this.cmdGenOK.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenOK, "OK§01656§");
			this.cmdGenOK.UseVisualStyleBackColor = true;
			this.cmdGenOK.Visible = false;
			this.cmdGenOK.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenStat
			// 
			this.cmdGenStat.Font = new Font("Arial", 8.25f);
			this.cmdGenStat.Location = new Point(296, 24);
			this.cmdGenStat.Name = "cmdGenStat";
			this.cmdGenStat.Size = new Size(38, 37);
			this.cmdGenStat.TabIndex = 47;
			this.cmdGenStat.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenStat, "Statistik§01657§");
			this.cmdGenStat.UseVisualStyleBackColor = true;
			this.cmdGenStat.Visible = false;
			this.cmdGenStat.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenTipp
			// 
			this.cmdGenTipp.Font = new Font("Arial", 8.25f);
			this.cmdGenTipp.Location = new Point(376, 24);
			this.cmdGenTipp.Name = "cmdGenTipp";
			this.cmdGenTipp.Size = new Size(38, 37);
			this.cmdGenTipp.TabIndex = 46;
			this.cmdGenTipp.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenTipp, "Tipp§01658§");
			this.cmdGenTipp.UseVisualStyleBackColor = true;
			this.cmdGenTipp.Visible = false;
			this.cmdGenTipp.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenTipps
			// 
			this.cmdGenTipps.Font = new Font("Arial", 8.25f);
			this.cmdGenTipps.Location = new Point(360, 24);
			this.cmdGenTipps.Name = "cmdGenTipps";
			this.cmdGenTipps.Size = new Size(38, 37);
			this.cmdGenTipps.TabIndex = 45;
			this.cmdGenTipps.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenTipps, "Wort vorsagen§01659§");
			this.cmdGenTipps.UseVisualStyleBackColor = true;
			this.cmdGenTipps.Visible = false;
			this.cmdGenTipps.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenPrint
			// 
			this.cmdGenPrint.Font = new Font("Arial", 8.25f);
			this.cmdGenPrint.Location = new Point(328, 24);
			this.cmdGenPrint.Name = "cmdGenPrint";
			this.cmdGenPrint.Size = new Size(38, 37);
			this.cmdGenPrint.TabIndex = 44;
			this.cmdGenPrint.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenPrint, "Drucken§01660§");
			this.cmdGenPrint.UseVisualStyleBackColor = true;
			this.cmdGenPrint.Visible = false;
			this.cmdGenPrint.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenSolve
			// 
			this.cmdGenSolve.Font = new Font("Arial", 8.25f);
			this.cmdGenSolve.Location = new Point(344, 24);
			this.cmdGenSolve.Name = "cmdGenSolve";
			this.cmdGenSolve.Size = new Size(38, 37);
			this.cmdGenSolve.TabIndex = 43;
			this.cmdGenSolve.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenSolve, "Auflösung§01661§");
			this.cmdGenSolve.UseVisualStyleBackColor = true;
			this.cmdGenSolve.Visible = false;
			this.cmdGenSolve.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenInput
			// 
			this.cmdGenInput.Font = new Font("Arial", 8.25f);
			this.cmdGenInput.Location = new Point(264, 24);
			this.cmdGenInput.Name = "cmdGenInput";
			this.cmdGenInput.Size = new Size(38, 37);
			this.cmdGenInput.TabIndex = 42;
			this.cmdGenInput.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenInput, "Tastatureingabe§01662§");
			this.cmdGenInput.UseVisualStyleBackColor = true;
			this.cmdGenInput.Visible = false;
			this.cmdGenInput.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenBack
			// 
			this.cmdGenBack.Font = new Font("Arial", 8.25f);
			this.cmdGenBack.Location = new Point(168, 24);
			this.cmdGenBack.Name = "cmdGenBack";
			this.cmdGenBack.Size = new Size(38, 37);
			this.cmdGenBack.TabIndex = 40;
			this.cmdGenBack.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenBack, "Abbrechen§09731§");
			this.cmdGenBack.UseVisualStyleBackColor = true;
			this.cmdGenBack.Visible = false;
			this.cmdGenBack.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenPause
			// 
			this.cmdGenPause.Font = new Font("Arial", 8.25f);
			this.cmdGenPause.Location = new Point(184, 24);
			this.cmdGenPause.Name = "cmdGenPause";
			this.cmdGenPause.Size = new Size(38, 37);
			this.cmdGenPause.TabIndex = 41;
			this.cmdGenPause.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenPause, "Pause§01664§");
			this.cmdGenPause.UseVisualStyleBackColor = true;
			this.cmdGenPause.Visible = false;
			this.cmdGenPause.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdUserLevel
			// 
			this.cmdUserLevel.Font = new Font("Arial", 8.25f);
			this.cmdUserLevel.Location = new Point(592, 24);
			this.cmdUserLevel.Name = "cmdUserLevel";
			this.cmdUserLevel.Size = new Size(38, 37);
			this.cmdUserLevel.TabIndex = 37;
			this.cmdUserLevel.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdUserLevel, "Einsteigermodus: nur die wichtigsten Funktionen sind sichtbar§07432§");
			this.cmdUserLevel.UseVisualStyleBackColor = true;
			this.cmdUserLevel.Visible = false;
			this.cmdUserLevel.Click += new System.EventHandler(this.cmdUserLevel_Click);
			// 
			// cmdGenTextQU
			// 
			this.cmdGenTextQU.Font = new Font("Arial", 8.25f);
			this.cmdGenTextQU.Location = new Point(216, 24);
			this.cmdGenTextQU.Name = "cmdGenTextQU";
			this.cmdGenTextQU.Size = new Size(38, 37);
			this.cmdGenTextQU.TabIndex = 62;
			this.cmdGenTextQU.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenTextQU, "Vertonten Text anzeigen / ausblenden (1)§09732§");
			this.cmdGenTextQU.UseVisualStyleBackColor = true;
			this.cmdGenTextQU.Visible = false;
			this.cmdGenTextQU.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenTextAN
			// 
			this.cmdGenTextAN.Font = new Font("Arial", 8.25f);
			this.cmdGenTextAN.Location = new Point(232, 24);
			this.cmdGenTextAN.Name = "cmdGenTextAN";
			this.cmdGenTextAN.Size = new Size(38, 37);
			this.cmdGenTextAN.TabIndex = 63;
			this.cmdGenTextAN.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenTextAN, "Vertonten Text anzeigen / ausblenden (2)§09733§");
			this.cmdGenTextAN.UseVisualStyleBackColor = true;
			this.cmdGenTextAN.Visible = false;
			this.cmdGenTextAN.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenIpaQU
			// 
			this.cmdGenIpaQU.Font = new Font("Arial", 8.25f);
			this.cmdGenIpaQU.Location = new Point(200, 24);
			this.cmdGenIpaQU.Name = "cmdGenIpaQU";
			this.cmdGenIpaQU.Size = new Size(38, 37);
			this.cmdGenIpaQU.TabIndex = 64;
			this.cmdGenIpaQU.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenIpaQU, "Lautschrift einblenden / ausblenden (1)§09734§");
			this.cmdGenIpaQU.UseVisualStyleBackColor = true;
			this.cmdGenIpaQU.Visible = false;
			this.cmdGenIpaQU.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenIpaAN
			// 
			this.cmdGenIpaAN.Font = new Font("Arial", 8.25f);
			this.cmdGenIpaAN.Location = new Point(248, 24);
			this.cmdGenIpaAN.Name = "cmdGenIpaAN";
			this.cmdGenIpaAN.Size = new Size(38, 37);
			this.cmdGenIpaAN.TabIndex = 65;
			this.cmdGenIpaAN.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenIpaAN, "Lautschrift einblenden / ausblenden (2)§09735§");
			this.cmdGenIpaAN.UseVisualStyleBackColor = true;
			this.cmdGenIpaAN.Visible = false;
			this.cmdGenIpaAN.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenTranslation
			// 
			this.cmdGenTranslation.Font = new Font("Arial", 8.25f);
			this.cmdGenTranslation.Location = new Point(280, 24);
			this.cmdGenTranslation.Name = "cmdGenTranslation";
			this.cmdGenTranslation.Size = new Size(38, 37);
			this.cmdGenTranslation.TabIndex = 66;
			this.cmdGenTranslation.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenTranslation, "Übersetzung einblenden / ausblenden§09736§");
			this.cmdGenTranslation.UseVisualStyleBackColor = true;
			this.cmdGenTranslation.Visible = false;
			this.cmdGenTranslation.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenRefresh
			// 
			this.cmdGenRefresh.Font = new Font("Arial", 8.25f);
			this.cmdGenRefresh.Location = new Point(440, 24);
			this.cmdGenRefresh.Name = "cmdGenRefresh";
			this.cmdGenRefresh.Size = new Size(38, 37);
			this.cmdGenRefresh.TabIndex = 51;
			this.cmdGenRefresh.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenRefresh, "V+datei im Internet aktualisieren§08815§");
			this.cmdGenRefresh.UseVisualStyleBackColor = true;
			this.cmdGenRefresh.Visible = false;
			this.cmdGenRefresh.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenUpload
			// 
			this.cmdGenUpload.Font = new Font("Arial", 8.25f);
			this.cmdGenUpload.Location = new Point(424, 24);
			this.cmdGenUpload.Name = "cmdGenUpload";
			this.cmdGenUpload.Size = new Size(38, 37);
			this.cmdGenUpload.TabIndex = 50;
			this.cmdGenUpload.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenUpload, "V+datei im Internet veröffentlichen§08816§");
			this.cmdGenUpload.UseVisualStyleBackColor = true;
			this.cmdGenUpload.Visible = false;
			this.cmdGenUpload.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// cmdGenTrazFullScreen
			// 
			this.cmdGenTrazFullScreen.Font = new Font("Arial", 8.25f);
			this.cmdGenTrazFullScreen.Location = new Point(312, 24);
			this.cmdGenTrazFullScreen.Name = "cmdGenTrazFullScreen";
			this.cmdGenTrazFullScreen.Size = new Size(38, 37);
			this.cmdGenTrazFullScreen.TabIndex = 67;
			this.cmdGenTrazFullScreen.TabStop = false;
			this.ToolTip1.SetToolTip(this.cmdGenTrazFullScreen, "Spielfeld maximieren§09299§");
			this.cmdGenTrazFullScreen.UseVisualStyleBackColor = true;
			this.cmdGenTrazFullScreen.Visible = false;
			this.cmdGenTrazFullScreen.Click += new System.EventHandler(this.cmdGen_Click);
			// 
			// picLogo7
			// 
			this.picLogo7.BackgroundImageLayout = ImageLayout.Stretch;
			this.picLogo7.Cursor = Cursors.Default;
			this.picLogo7.Location = new Point(0, 0);
			this.picLogo7.Name = "picLogo7";
			this.picLogo7.Size = new Size(60, 60);
			this.picLogo7.TabIndex = 57;
			this.picLogo7.TabStop = false;
			this.ToolTip1.SetToolTip(this.picLogo7, "Zurück zum Aktivitätsplan§10154§");
			this.picLogo7.Click += new System.EventHandler(this.picLogo7_Click);
			this.picLogo7.MouseEnter += new System.EventHandler(this.ctrMISC_MouseEnter);
			// 
			// picNavDictionary
			// 
			this.picNavDictionary.Location = new Point(2, 243);
			this.picNavDictionary.Margin = new Padding(18);
			this.picNavDictionary.Name = "picNavDictionary";
			this.picNavDictionary.Size = new Size(56, 56);
			this.picNavDictionary.TabIndex = 4;
			this.picNavDictionary.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavDictionary, "Wörterbuch§10354§");
			this.picNavDictionary.MouseUp += new MouseEventHandler(this.picNavDictionary_MouseUp);
			// 
			// picNavSettings
			// 
			this.picNavSettings.Location = new Point(2, 303);
			this.picNavSettings.Margin = new Padding(18);
			this.picNavSettings.Name = "picNavSettings";
			this.picNavSettings.Size = new Size(56, 56);
			this.picNavSettings.TabIndex = 3;
			this.picNavSettings.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavSettings, "Einstellungen zur laufenden Lektion§10355§");
			this.picNavSettings.Click += new System.EventHandler(this.picNavSettings_Click);
			// 
			// picNavPrint
			// 
			this.picNavPrint.Location = new Point(2, 183);
			this.picNavPrint.Margin = new Padding(18);
			this.picNavPrint.Name = "picNavPrint";
			this.picNavPrint.Size = new Size(56, 56);
			this.picNavPrint.TabIndex = 2;
			this.picNavPrint.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavPrint, "Drucken§10356§");
			this.picNavPrint.Click += new System.EventHandler(this.picNavPrint_Click);
			// 
			// picNavCorrect
			// 
			this.picNavCorrect.Location = new Point(2, 123);
			this.picNavCorrect.Margin = new Padding(18);
			this.picNavCorrect.Name = "picNavCorrect";
			this.picNavCorrect.Size = new Size(56, 56);
			this.picNavCorrect.TabIndex = 1;
			this.picNavCorrect.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavCorrect, "V+eintrag bearbeiten / korrigieren§10357§");
			this.picNavCorrect.MouseUp += new MouseEventHandler(this.picNavCorrect_MouseUp);
			// 
			// picNavPause
			// 
			this.picNavPause.Location = new Point(2, 197);
			this.picNavPause.Margin = new Padding(18);
			this.picNavPause.Name = "picNavPause";
			this.picNavPause.Size = new Size(56, 56);
			this.picNavPause.TabIndex = 5;
			this.picNavPause.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavPause, "Pause§10358§");
			this.picNavPause.MouseUp += new MouseEventHandler(this.picNavPause_MouseUp);
			// 
			// picNavIpaAN
			// 
			this.picNavIpaAN.Location = new Point(30, 253);
			this.picNavIpaAN.Margin = new Padding(0);
			this.picNavIpaAN.Name = "picNavIpaAN";
			this.picNavIpaAN.Size = new Size(24, 28);
			this.picNavIpaAN.TabIndex = 13;
			this.picNavIpaAN.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavIpaAN, "Lautschrift einblenden / ausblenden (2)§10486§");
			this.picNavIpaAN.MouseUp += new MouseEventHandler(this.picNavIpaAN_MouseUp);
			// 
			// picNavIpaQU
			// 
			this.picNavIpaQU.Location = new Point(6, 253);
			this.picNavIpaQU.Margin = new Padding(0);
			this.picNavIpaQU.Name = "picNavIpaQU";
			this.picNavIpaQU.Size = new Size(24, 28);
			this.picNavIpaQU.TabIndex = 12;
			this.picNavIpaQU.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavIpaQU, "Lautschrift einblenden / ausblenden (1)§10487§");
			this.picNavIpaQU.MouseUp += new MouseEventHandler(this.picNavIpaQU_MouseUp);
			// 
			// picNavTextAN
			// 
			this.picNavTextAN.Location = new Point(30, 225);
			this.picNavTextAN.Margin = new Padding(0);
			this.picNavTextAN.Name = "picNavTextAN";
			this.picNavTextAN.Size = new Size(24, 28);
			this.picNavTextAN.TabIndex = 11;
			this.picNavTextAN.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavTextAN, "Vertonten Text anzeigen / ausblenden (2)§10488§");
			this.picNavTextAN.MouseUp += new MouseEventHandler(this.picNavTextAN_MouseUp);
			// 
			// picNavTextQU
			// 
			this.picNavTextQU.Location = new Point(6, 225);
			this.picNavTextQU.Margin = new Padding(0);
			this.picNavTextQU.Name = "picNavTextQU";
			this.picNavTextQU.Size = new Size(24, 28);
			this.picNavTextQU.TabIndex = 10;
			this.picNavTextQU.TabStop = false;
			this.ToolTip1.SetToolTip(this.picNavTextQU, "Vertonten Text anzeigen / ausblenden (1)§10489§");
			this.picNavTextQU.MouseUp += new MouseEventHandler(this.picNavTextQU_MouseUp);
			// 
			// cmdBook
			// 
			this.cmdBook.Font = new Font("Arial", 8.25f);
			this.cmdBook.Location = new Point(516, 24);
			this.cmdBook.Name = "cmdBook";
			this.cmdBook.Size = new Size(38, 37);
			this.cmdBook.TabIndex = 56;
			this.cmdBook.TabStop = false;
			this.cmdBook.UseVisualStyleBackColor = true;
			this.cmdBook.Visible = false;
			this.cmdBook.Click += new System.EventHandler(this.cmdBook_Click);
			// 
			// pnlFrameS
			// 
			this.pnlFrameS.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlFrameS.BackColor = SystemColors.Control;
			this.pnlFrameS.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFrameS.Cursor = Cursors.Default;
			this.pnlFrameS.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlFrameS.ForeColor = SystemColors.ControlText;
			this.pnlFrameS.Location = new Point(169, 0);
			this.pnlFrameS.Name = "pnlFrameS";
			this.pnlFrameS.RightToLeft = RightToLeft.No;
			this.pnlFrameS.Size = new Size(305, 61);
			this.pnlFrameS.TabIndex = 2;
			this.pnlFrameS.TabStop = true;
			this.pnlFrameS.Paint += new PaintEventHandler(this.picFrameS_Paint);
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = SystemColors.Control;
			this.lblStatus.Cursor = Cursors.Default;
			this.lblStatus.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.ForeColor = SystemColors.ControlText;
			this.lblStatus.Location = new Point(0, 8);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.RightToLeft = RightToLeft.No;
			this.lblStatus.Size = new Size(631, 15);
			this.lblStatus.TabIndex = 3;
			this.lblStatus.UseMnemonic = false;
			// 
			// pnlFile
			// 
			this.pnlFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.pnlFile.BackColor = SystemColors.Control;
			this.pnlFile.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFile.Controls.Add(this.cmdSaveVF2Xml);
			this.pnlFile.Controls.Add(this.cmdTestWiki);
			this.pnlFile.Controls.Add(this.picTaskNewCont);
			this.pnlFile.Controls.Add(this.lblOrderFullVersion);
			this.pnlFile.Controls.Add(this.vscFileDir);
			this.pnlFile.Controls.Add(this.picLogo);
			this.pnlFile.Controls.Add(this.picFileDir);
			this.pnlFile.Cursor = Cursors.Default;
			this.pnlFile.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlFile.ForeColor = SystemColors.ControlText;
			this.pnlFile.Location = new Point(0, 42);
			this.pnlFile.Name = "pnlFile";
			this.pnlFile.RightToLeft = RightToLeft.No;
			this.pnlFile.Size = new Size(169, 343);
			this.pnlFile.TabIndex = 0;
			this.pnlFile.TabStop = true;
			this.pnlFile.Layout += new LayoutEventHandler(this.pnlFile_Layout);
			// 
			// cmdSaveVF2Xml
			// 
			this.cmdSaveVF2Xml.Font = new Font("Arial", 8.25f);
			this.cmdSaveVF2Xml.Location = new Point(8, 0);
			this.cmdSaveVF2Xml.Name = "cmdSaveVF2Xml";
			this.cmdSaveVF2Xml.Size = new Size(75, 23);
			this.cmdSaveVF2Xml.TabIndex = 62;
			this.cmdSaveVF2Xml.Text = "VF2Xml";
			this.cmdSaveVF2Xml.UseVisualStyleBackColor = true;
			this.cmdSaveVF2Xml.Visible = false;
			// 
			// cmdTestWiki
			// 
			this.cmdTestWiki.Location = new Point(88, 0);
			this.cmdTestWiki.Name = "cmdTestWiki";
			this.cmdTestWiki.Size = new Size(75, 23);
			this.cmdTestWiki.TabIndex = 60;
			this.cmdTestWiki.Text = "TestWiki";
			this.cmdTestWiki.UseVisualStyleBackColor = true;
			this.cmdTestWiki.Visible = false;
			// 
			// picTaskNewCont
			// 
			this.picTaskNewCont.BackColor = SystemColors.Control;
			this.picTaskNewCont.Location = new Point(0, 16);
			this.picTaskNewCont.Name = "picTaskNewCont";
			this.picTaskNewCont.Size = new Size(161, 160);
			this.picTaskNewCont.TabIndex = 67;
			this.picTaskNewCont.TabStop = false;
			this.picTaskNewCont.Visible = false;
			this.picTaskNewCont.Paint += new PaintEventHandler(this.picTaskNewCont_Paint);
			this.picTaskNewCont.MouseDown += new MouseEventHandler(this.picTaskNewCont_MouseDown);
			this.picTaskNewCont.MouseLeave += new System.EventHandler(this.picTaskNewCont_MouseLeave);
			this.picTaskNewCont.MouseMove += new MouseEventHandler(this.picTaskNewCont_MouseMove);
			// 
			// lblOrderFullVersion
			// 
			this.lblOrderFullVersion.BackColor = SystemColors.Control;
			this.lblOrderFullVersion.Cursor = Cursors.Hand;
			this.lblOrderFullVersion.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Underline);
			this.lblOrderFullVersion.Location = new Point(2, 296);
			this.lblOrderFullVersion.Name = "lblOrderFullVersion";
			this.lblOrderFullVersion.Size = new Size(156, 40);
			this.lblOrderFullVersion.TabIndex = 58;
			this.lblOrderFullVersion.Text = "Jetzt zum Vorzugspreis bestellen!§06398§";
			this.lblOrderFullVersion.TextAlign = ContentAlignment.MiddleCenter;
			this.lblOrderFullVersion.Visible = false;
			// 
			// vscFileDir
			// 
			this.vscFileDir.Location = new Point(152, 184);
			this.vscFileDir.Maximum = 32767;
			this.vscFileDir.Name = "vscFileDir";
			this.vscFileDir.Size = new Size(12, 80);
			this.vscFileDir.TabIndex = 57;
			this.vscFileDir.Visible = false;
			this.vscFileDir.ValueChanged += new System.EventHandler(this.vscFileDir_ValueChanged);
			// 
			// picLogo
			// 
			this.picLogo.BackgroundImageLayout = ImageLayout.Stretch;
			this.picLogo.Cursor = Cursors.Default;
			this.picLogo.Location = new Point(62, miPNL_FILE_HEIGHT_NEW_CONT_MIN_px);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new Size(49, 50);
			this.picLogo.TabIndex = 55;
			this.picLogo.TabStop = false;
			// 
			// picFileDir
			// 
			this.picFileDir.BackColor = SystemColors.Control;
			this.picFileDir.Location = new Point(0, 184);
			this.picFileDir.Name = "picFileDir";
			this.picFileDir.Size = new Size(161, 80);
			this.picFileDir.TabIndex = 56;
			this.picFileDir.TabStop = false;
			this.picFileDir.Visible = false;
			this.picFileDir.Paint += new PaintEventHandler(this.picFileToc_Paint);
			this.picFileDir.Layout += new LayoutEventHandler(this.picFileToc_Layout);
			this.picFileDir.MouseDown += new MouseEventHandler(this.picFileToc_MouseDown);
			this.picFileDir.MouseEnter += new System.EventHandler(this.picFileToc_MouseEnter);
			this.picFileDir.MouseLeave += new System.EventHandler(this.picFileToc_MouseLeave);
			// 
			// tmrBlink
			// 
			this.tmrBlink.Interval = 250;
			this.tmrBlink.Tick += new System.EventHandler(this.tmrBlink_Tick);
			// 
			// mnsMain
			// 
			this.mnsMain.Location = new Point(0, 0);
			this.mnsMain.Name = "mnsMain";
			this.mnsMain.Padding = new Padding(24, 2, 0, 2);
			this.mnsMain.Size = new Size(632, 24);
			this.mnsMain.TabIndex = 4;
			this.mnsMain.Text = "mnsMain";
			this.mnsMain.Paint += new PaintEventHandler(this.mnsMain_Paint);
			this.mnsMain.MouseEnter += new System.EventHandler(this.ctrMISC_MouseEnter);
			// 
			// cmsVDiry
			// 
			this.cmsVDiry.Items.AddRange(new ToolStripItem[] { this.cmuVDiryRename, this.cmuVDiryDelete, this.cmuSep11, this.cmuVDiryAdd });
			this.cmsVDiry.Name = "cmsVDiry";
			this.cmsVDiry.Size = new Size(251, 76);
			this.cmsVDiry.Text = "&Sprache§01752§";
			// 
			// cmuVDiryRename
			// 
			this.cmuVDiryRename.Name = "cmuVDiryRename";
			this.cmuVDiryRename.Size = new Size(250, 22);
			this.cmuVDiryRename.Text = "Sprache &umbenennen§01753§";
			this.cmuVDiryRename.Click += new System.EventHandler(this.cmuVDiryRename_Click);
			// 
			// cmuVDiryDelete
			// 
			this.cmuVDiryDelete.Name = "cmuVDiryDelete";
			this.cmuVDiryDelete.Size = new Size(250, 22);
			this.cmuVDiryDelete.Text = "Sprache &löschen§01754§";
			this.cmuVDiryDelete.Click += new System.EventHandler(this.cmuVDiryDelete_Click);
			// 
			// cmuSep11
			// 
			this.cmuSep11.Name = "cmuSep11";
			this.cmuSep11.Size = new Size(247, 6);
			// 
			// cmuVDiryAdd
			// 
			this.cmuVDiryAdd.Name = "cmuVDiryAdd";
			this.cmuVDiryAdd.Size = new Size(250, 22);
			this.cmuVDiryAdd.Text = "&Neue Sprache hinzufügen§01755§";
			this.cmuVDiryAdd.Click += new System.EventHandler(this.cmuVDiryAdd_Click);
			// 
			// cmsVFile
			// 
			this.cmsVFile.Items.AddRange(new ToolStripItem[] { this.cmuVFileRename, this.cmuVFileDelete, this.cmuSep15, this.cmuVFileMove, this.cmuVFileCopy, this.cmuSep17, this.cmuVFileInfo });
			this.cmsVFile.Name = "cmsVFile";
			this.cmsVFile.Size = new Size(273, 126);
			// 
			// cmuVFileRename
			// 
			this.cmuVFileRename.Name = "cmuVFileRename";
			this.cmuVFileRename.Size = new Size(miPNL_FILE_HEIGHT_NEW_CONT_MIN_px, 22);
			this.cmuVFileRename.Text = "Datei &umbenennen§01756§";
			this.cmuVFileRename.Click += new System.EventHandler(this.cmuVFileRename_Click);
			// 
			// cmuVFileDelete
			// 
			this.cmuVFileDelete.Name = "cmuVFileDelete";
			this.cmuVFileDelete.Size = new Size(miPNL_FILE_HEIGHT_NEW_CONT_MIN_px, 22);
			this.cmuVFileDelete.Text = "Datei &löschen§01757§";
			this.cmuVFileDelete.Click += new System.EventHandler(this.cmuVFileDelete_Click);
			// 
			// cmuSep15
			// 
			this.cmuSep15.Name = "cmuSep15";
			this.cmuSep15.Size = new Size(269, 6);
			// 
			// cmuVFileMove
			// 
			this.cmuVFileMove.DropDownItems.AddRange(new ToolStripItem[] { this.cmuVFileMoveFolder, this.cmuVFileMovePrivate, this.cmuVFileMovePublic });
			this.cmuVFileMove.Name = "cmuVFileMove";
			this.cmuVFileMove.Size = new Size(miPNL_FILE_HEIGHT_NEW_CONT_MIN_px, 22);
			this.cmuVFileMove.Text = "Datei &verschieben§01758§";
			// 
			// cmuVFileMoveFolder
			// 
			this.cmuVFileMoveFolder.Name = "cmuVFileMoveFolder";
			this.cmuVFileMoveFolder.Size = new Size(242, 22);
			this.cmuVFileMoveFolder.Text = "In anderen &S+ordner§01759§";
			this.cmuVFileMoveFolder.Click += new System.EventHandler(this.cmuVFileMoveFolder_Click);
			// 
			// cmuVFileMovePrivate
			// 
			this.cmuVFileMovePrivate.Name = "cmuVFileMovePrivate";
			this.cmuVFileMovePrivate.Size = new Size(242, 22);
			this.cmuVFileMovePrivate.Text = "Zu &persönlichen Dateien§01760§";
			this.cmuVFileMovePrivate.Click += new System.EventHandler(this.cmuVFileMovePrivate_Click);
			// 
			// cmuVFileMovePublic
			// 
			this.cmuVFileMovePublic.Name = "cmuVFileMovePublic";
			this.cmuVFileMovePublic.Size = new Size(242, 22);
			this.cmuVFileMovePublic.Text = "Zu &öffentlichen Dateien§01761§";
			this.cmuVFileMovePublic.Click += new System.EventHandler(this.cmuVFileMovePublic_Click);
			// 
			// cmuVFileCopy
			// 
			this.cmuVFileCopy.DropDownItems.AddRange(new ToolStripItem[] { this.cmuVFileCopyFolder, this.cmuVFileCopyPrivate, this.cmuVFileCopyPublic, this.cmuVFileCopyName });
			this.cmuVFileCopy.Name = "cmuVFileCopy";
			this.cmuVFileCopy.Size = new Size(miPNL_FILE_HEIGHT_NEW_CONT_MIN_px, 22);
			this.cmuVFileCopy.Text = "Datei &kopieren§01762§";
			// 
			// cmuVFileCopyFolder
			// 
			this.cmuVFileCopyFolder.Name = "cmuVFileCopyFolder";
			this.cmuVFileCopyFolder.Size = new Size(242, 22);
			this.cmuVFileCopyFolder.Text = "In anderen &S+ordner§01763§";
			// 
			// cmuVFileCopyPrivate
			// 
			this.cmuVFileCopyPrivate.Name = "cmuVFileCopyPrivate";
			this.cmuVFileCopyPrivate.Size = new Size(242, 22);
			this.cmuVFileCopyPrivate.Text = "Zu &persönlichen Dateien§01764§";
			// 
			// cmuVFileCopyPublic
			// 
			this.cmuVFileCopyPublic.Name = "cmuVFileCopyPublic";
			this.cmuVFileCopyPublic.Size = new Size(242, 22);
			this.cmuVFileCopyPublic.Text = "Zu &öffentlichen Dateien§01765§";
			// 
			// cmuVFileCopyName
			// 
			this.cmuVFileCopyName.Name = "cmuVFileCopyName";
			this.cmuVFileCopyName.Size = new Size(242, 22);
			this.cmuVFileCopyName.Text = "Unter anderem &Namen§01766§";
			// 
			// cmuSep17
			// 
			this.cmuSep17.Name = "cmuSep17";
			this.cmuSep17.Size = new Size(269, 6);
			// 
			// cmuVFileInfo
			// 
			this.cmuVFileInfo.Name = "cmuVFileInfo";
			this.cmuVFileInfo.Size = new Size(miPNL_FILE_HEIGHT_NEW_CONT_MIN_px, 22);
			this.cmuVFileInfo.Text = "Datei-&Informationen anzeigen§01767§";
			this.cmuVFileInfo.Click += new System.EventHandler(this.cmuVFileInfo_Click);
			// 
			// pnlTrain
			// 
			this.pnlTrain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.pnlTrain.BackColor = SystemColors.Control;
			this.pnlTrain.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlTrain.Controls.Add(this.vscTask);
			this.pnlTrain.Controls.Add(this.picTask);
			this.pnlTrain.Controls.Add(this.picTutPic);
			this.pnlTrain.Cursor = Cursors.Default;
			this.pnlTrain.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlTrain.ForeColor = SystemColors.ControlText;
			this.pnlTrain.Location = new Point(474, 42);
			this.pnlTrain.Name = "pnlTrain";
			this.pnlTrain.RightToLeft = RightToLeft.No;
			this.pnlTrain.Size = new Size(158, 343);
			this.pnlTrain.TabIndex = 1;
			this.pnlTrain.TabStop = true;
			this.pnlTrain.Visible = false;
			this.pnlTrain.Layout += new LayoutEventHandler(this.picTrain_Layout);
			// 
			// vscTask
			// 
			this.vscTask.Location = new Point(146, 0);
			this.vscTask.Maximum = 32767;
			this.vscTask.Name = "vscTask";
			this.vscTask.Size = new Size(12, 232);
			this.vscTask.TabIndex = 66;
			this.vscTask.Visible = false;
			this.vscTask.ValueChanged += new System.EventHandler(this.vscTask_ValueChanged);
			// 
			// picTask
			// 
			this.picTask.BackColor = SystemColors.Control;
			this.picTask.Location = new Point(7, 0);
			this.picTask.Name = "picTask";
			this.picTask.Size = new Size(151, 232);
			this.picTask.TabIndex = 65;
			this.picTask.TabStop = false;
			this.picTask.Paint += new PaintEventHandler(this.picTask_Paint);
			this.picTask.MouseDown += new MouseEventHandler(this.picTask_MouseDown);
			this.picTask.MouseLeave += new System.EventHandler(this.picTask_MouseLeave);
			this.picTask.MouseMove += new MouseEventHandler(this.picTask_MouseMove);
			// 
			// picTutPic
			// 
			this.picTutPic.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.picTutPic.BackColor = Color.Transparent;
			this.picTutPic.Cursor = Cursors.Default;
			this.picTutPic.Location = new Point(24, 908);
			this.picTutPic.Name = "picTutPic";
			this.picTutPic.Size = new Size(120, 96);
			this.picTutPic.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picTutPic.TabIndex = 63;
			this.picTutPic.TabStop = false;
			this.picTutPic.Visible = false;
			this.picTutPic.Click += new System.EventHandler(this.imgTutPic_Click);
			// 
			// pnlClient
			// 
			this.pnlClient.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlClient.Location = new Point(169, 42);
			this.pnlClient.Name = "pnlClient";
			this.pnlClient.Size = new Size(305, 343);
			this.pnlClient.TabIndex = 5;
			// 
			// pnlFrameSW
			// 
			this.pnlFrameSW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.pnlFrameSW.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFrameSW.Location = new Point(0, 0);
			this.pnlFrameSW.Name = "pnlFrameSW";
			this.pnlFrameSW.Size = new Size(169, 61);
			this.pnlFrameSW.TabIndex = 6;
			this.pnlFrameSW.TabStop = false;
			this.pnlFrameSW.Paint += new PaintEventHandler(this.picFrameSW_Paint);
			// 
			// pnlFrameSE
			// 
			this.pnlFrameSE.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.pnlFrameSE.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFrameSE.Location = new Point(474, 0);
			this.pnlFrameSE.Name = "pnlFrameSE";
			this.pnlFrameSE.Size = new Size(158, 61);
			this.pnlFrameSE.TabIndex = 7;
			this.pnlFrameSE.TabStop = false;
			this.pnlFrameSE.Paint += new PaintEventHandler(this.picFrameSE_Paint);
			// 
			// pnlFrameNW
			// 
			this.pnlFrameNW.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFrameNW.Location = new Point(0, 24);
			this.pnlFrameNW.Name = "pnlFrameNW";
			this.pnlFrameNW.Size = new Size(169, 18);
			this.pnlFrameNW.TabIndex = 8;
			this.pnlFrameNW.TabStop = false;
			// 
			// pnlFrameNE
			// 
			this.pnlFrameNE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pnlFrameNE.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFrameNE.Location = new Point(474, 24);
			this.pnlFrameNE.Name = "pnlFrameNE";
			this.pnlFrameNE.Size = new Size(158, 18);
			this.pnlFrameNE.TabIndex = 9;
			this.pnlFrameNE.TabStop = false;
			// 
			// pnlFrameN
			// 
			this.pnlFrameN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlFrameN.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlFrameN.Location = new Point(169, 24);
			this.pnlFrameN.Name = "pnlFrameN";
			this.pnlFrameN.Size = new Size(305, 18);
			this.pnlFrameN.TabIndex = 10;
			this.pnlFrameN.TabStop = false;
			// 
			// pnlBottom
			// 
			this.pnlBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlBottom.BackColor = SystemColors.Control;
			this.pnlBottom.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlBottom.Controls.Add(this.cmdBook);
			this.pnlBottom.Controls.Add(this.cmdFullScreen);
			this.pnlBottom.Controls.Add(this.cmdUserLevel);
			this.pnlBottom.Controls.Add(this.cmdGenBack);
			this.pnlBottom.Controls.Add(this.cmdGenPause);
			this.pnlBottom.Controls.Add(this.cmdGenIpaQU);
			this.pnlBottom.Controls.Add(this.cmdGenTextQU);
			this.pnlBottom.Controls.Add(this.cmdGenTextAN);
			this.pnlBottom.Controls.Add(this.cmdGenIpaAN);
			this.pnlBottom.Controls.Add(this.cmdGenInput);
			this.pnlBottom.Controls.Add(this.lblStatus);
			this.pnlBottom.Controls.Add(this.cmdInfo);
			this.pnlBottom.Controls.Add(this.cmdDict);
			this.pnlBottom.Controls.Add(this.pnlFrameSE);
			this.pnlBottom.Controls.Add(this.cmdCorrect);
			this.pnlBottom.Controls.Add(this.cmdEdit);
			this.pnlBottom.Controls.Add(this.pnlFrameSW);
			this.pnlBottom.Controls.Add(this.cmdGenTranslation);
			this.pnlBottom.Controls.Add(this.cmdGenStat);
			this.pnlBottom.Controls.Add(this.cmdGenTrazFullScreen);
			this.pnlBottom.Controls.Add(this.cmdGenPrint);
			this.pnlBottom.Controls.Add(this.cmdGenSolve);
			this.pnlBottom.Controls.Add(this.cmdGenTipps);
			this.pnlBottom.Controls.Add(this.cmdGenTipp);
			this.pnlBottom.Controls.Add(this.cmdGenOK);
			this.pnlBottom.Controls.Add(this.cmdGenCont);
			this.pnlBottom.Controls.Add(this.cmdGenUpload);
			this.pnlBottom.Controls.Add(this.cmdGenRefresh);
			this.pnlBottom.Controls.Add(this.pnlFrameS);
			this.pnlBottom.Cursor = Cursors.Default;
			this.pnlBottom.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlBottom.ForeColor = SystemColors.ControlText;
			this.pnlBottom.Location = new Point(0, 385);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.RightToLeft = RightToLeft.No;
			this.pnlBottom.Size = new Size(632, 61);
			this.pnlBottom.TabIndex = 3;
			this.pnlBottom.TabStop = true;
			this.pnlBottom.Layout += new LayoutEventHandler(this.pnlBottom_Layout);
			// 
			// pnlFrame7Left
			// 
			this.pnlFrame7Left.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.pnlFrame7Left.BackColor = Color.FromArgb(77, 90, 98);
			this.pnlFrame7Left.Controls.Add(this.picNavIpaAN);
			this.pnlFrame7Left.Controls.Add(this.picNavIpaQU);
			this.pnlFrame7Left.Controls.Add(this.picNavTextAN);
			this.pnlFrame7Left.Controls.Add(this.picNavTextQU);
			this.pnlFrame7Left.Controls.Add(this.picNavPause);
			this.pnlFrame7Left.Controls.Add(this.pnlInfo);
			this.pnlFrame7Left.Controls.Add(this.picNavDictionary);
			this.pnlFrame7Left.Controls.Add(this.picNavSettings);
			this.pnlFrame7Left.Controls.Add(this.picNavPrint);
			this.pnlFrame7Left.Controls.Add(this.picNavCorrect);
			this.pnlFrame7Left.Controls.Add(this.picNavBookmark);
			this.pnlFrame7Left.Font = new Font("Arial", 8.25f);
			this.pnlFrame7Left.Location = new Point(0, 84);
			this.pnlFrame7Left.Name = "pnlFrame7Left";
			this.pnlFrame7Left.Size = new Size(60, 362);
			this.pnlFrame7Left.TabIndex = 11;
			this.pnlFrame7Left.Layout += new LayoutEventHandler(this.pnlFrame7Left_Layout);
			this.pnlFrame7Left.MouseEnter += new System.EventHandler(this.pnlFrame7Left_MouseEnter);
			// 
			// pnlInfo
			// 
			this.pnlInfo.BackColor = Color.FromArgb(77, 90, 98);
			this.pnlInfo.Controls.Add(this.lblImgInfoCapt_1);
			this.pnlInfo.Controls.Add(this.lblImgInfoCapt_5);
			this.pnlInfo.Controls.Add(this.lblImgInfoCapt_4);
			this.pnlInfo.Controls.Add(this.lblImgInfoCapt_3);
			this.pnlInfo.Controls.Add(this.lblImgInfoCapt_2);
			this.pnlInfo.Controls.Add(this.lblImgInfoCapt_0);
			this.pnlInfo.Controls.Add(this.lblInfo_5);
			this.pnlInfo.Controls.Add(this.lblInfo_0);
			this.pnlInfo.Controls.Add(this.lblInfo_4);
			this.pnlInfo.Controls.Add(this.lblInfo_2);
			this.pnlInfo.Controls.Add(this.lblInfo_1);
			this.pnlInfo.Controls.Add(this.lblInfo_3);
			this.pnlInfo.Cursor = Cursors.Default;
			this.pnlInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlInfo.ForeColor = Color.FromArgb(216, 220, 224);
			this.pnlInfo.Location = new Point(0, 30);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.RightToLeft = RightToLeft.No;
			this.pnlInfo.Size = new Size(60, 146);
			this.pnlInfo.TabIndex = 0;
			this.pnlInfo.Visible = false;
			// 
			// lblImgInfoCapt_1
			// 
			this.lblImgInfoCapt_1.Location = new Point(4, 27);
			this.lblImgInfoCapt_1.Name = "lblImgInfoCapt_1";
			this.lblImgInfoCapt_1.Size = new Size(16, 20);
			this.lblImgInfoCapt_1.TabIndex = 2;
			// 
			// lblImgInfoCapt_5
			// 
			this.lblImgInfoCapt_5.Location = new Point(4, 123);
			this.lblImgInfoCapt_5.Name = "lblImgInfoCapt_5";
			this.lblImgInfoCapt_5.Size = new Size(16, 20);
			this.lblImgInfoCapt_5.TabIndex = 10;
			// 
			// lblImgInfoCapt_4
			// 
			this.lblImgInfoCapt_4.Location = new Point(4, 99);
			this.lblImgInfoCapt_4.Name = "lblImgInfoCapt_4";
			this.lblImgInfoCapt_4.Size = new Size(16, 20);
			this.lblImgInfoCapt_4.TabIndex = 8;
			// 
			// lblImgInfoCapt_3
			// 
			this.lblImgInfoCapt_3.Location = new Point(4, 75);
			this.lblImgInfoCapt_3.Name = "lblImgInfoCapt_3";
			this.lblImgInfoCapt_3.Size = new Size(16, 20);
			this.lblImgInfoCapt_3.TabIndex = 6;
			// 
			// lblImgInfoCapt_2
			// 
			this.lblImgInfoCapt_2.Location = new Point(4, 51);
			this.lblImgInfoCapt_2.Name = "lblImgInfoCapt_2";
			this.lblImgInfoCapt_2.Size = new Size(16, 20);
			this.lblImgInfoCapt_2.TabIndex = 4;
			// 
			// lblImgInfoCapt_0
			// 
			this.lblImgInfoCapt_0.Location = new Point(4, 3);
			this.lblImgInfoCapt_0.Name = "lblImgInfoCapt_0";
			this.lblImgInfoCapt_0.Size = new Size(16, 20);
			this.lblImgInfoCapt_0.TabIndex = 0;
			// 
			// lblInfo_5
			// 
			this.lblInfo_5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfo_5.Cursor = Cursors.Default;
			this.lblInfo_5.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo_5.Location = new Point(20, 128);
			this.lblInfo_5.Name = "lblInfo_5";
			this.lblInfo_5.RightToLeft = RightToLeft.No;
			this.lblInfo_5.Size = new Size(40, 17);
			this.lblInfo_5.TabIndex = 11;
			this.lblInfo_5.TextAlign = ContentAlignment.TopRight;
			// 
			// lblInfo_0
			// 
			this.lblInfo_0.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfo_0.Cursor = Cursors.Default;
			this.lblInfo_0.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo_0.Location = new Point(20, 8);
			this.lblInfo_0.Margin = new Padding(0, 3, 0, 3);
			this.lblInfo_0.Name = "lblInfo_0";
			this.lblInfo_0.RightToLeft = RightToLeft.No;
			this.lblInfo_0.Size = new Size(40, 17);
			this.lblInfo_0.TabIndex = 1;
			this.lblInfo_0.TextAlign = ContentAlignment.TopRight;
			this.lblInfo_0.Visible = false;
			// 
			// lblInfo_4
			// 
			this.lblInfo_4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfo_4.Cursor = Cursors.Default;
			this.lblInfo_4.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo_4.Location = new Point(20, 104);
			this.lblInfo_4.Name = "lblInfo_4";
			this.lblInfo_4.RightToLeft = RightToLeft.No;
			this.lblInfo_4.Size = new Size(40, 17);
			this.lblInfo_4.TabIndex = 9;
			this.lblInfo_4.TextAlign = ContentAlignment.TopRight;
			// 
			// lblInfo_2
			// 
			this.lblInfo_2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfo_2.Cursor = Cursors.Default;
			this.lblInfo_2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo_2.Location = new Point(20, 56);
			this.lblInfo_2.Name = "lblInfo_2";
			this.lblInfo_2.RightToLeft = RightToLeft.No;
			this.lblInfo_2.Size = new Size(40, 17);
			this.lblInfo_2.TabIndex = 5;
			this.lblInfo_2.TextAlign = ContentAlignment.TopRight;
			// 
			// lblInfo_1
			// 
			this.lblInfo_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfo_1.Cursor = Cursors.Default;
			this.lblInfo_1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo_1.Location = new Point(20, 32);
			this.lblInfo_1.Name = "lblInfo_1";
			this.lblInfo_1.RightToLeft = RightToLeft.No;
			this.lblInfo_1.Size = new Size(40, 17);
			this.lblInfo_1.TabIndex = 3;
			this.lblInfo_1.TextAlign = ContentAlignment.TopRight;
			// 
			// lblInfo_3
			// 
			this.lblInfo_3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfo_3.Cursor = Cursors.Default;
			this.lblInfo_3.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo_3.Location = new Point(20, 80);
			this.lblInfo_3.Name = "lblInfo_3";
			this.lblInfo_3.RightToLeft = RightToLeft.No;
			this.lblInfo_3.Size = new Size(40, 17);
			this.lblInfo_3.TabIndex = 7;
			this.lblInfo_3.TextAlign = ContentAlignment.TopRight;
			// 
			// picNavBookmark
			// 
			this.picNavBookmark.Location = new Point(2, 63);
			this.picNavBookmark.Margin = new Padding(18);
			this.picNavBookmark.Name = "picNavBookmark";
			this.picNavBookmark.Size = new Size(56, 56);
			this.picNavBookmark.TabIndex = 0;
			this.picNavBookmark.TabStop = false;
			this.picNavBookmark.Click += new System.EventHandler(this.picNavBookmark_Click);
			// 
			// pnlFrame7Top
			// 
			this.pnlFrame7Top.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlFrame7Top.BackColor = Color.FromArgb(244, 244, 244);
			this.pnlFrame7Top.Controls.Add(this.tlsTop);
			this.pnlFrame7Top.Controls.Add(this.lblOrderFullVersion7);
			this.pnlFrame7Top.Font = new Font("Arial", 8.25f);
			this.pnlFrame7Top.Location = new Point(60, 24);
			this.pnlFrame7Top.Name = "pnlFrame7Top";
			this.pnlFrame7Top.Size = new Size(572, 60);
			this.pnlFrame7Top.TabIndex = 12;
			// 
			// tlsTop
			// 
			this.tlsTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tlsTop.AutoSize = false;
			this.tlsTop.CanOverflow = false;
			this.tlsTop.Dock = DockStyle.None;
			this.tlsTop.GripMargin = new Padding(0);
			this.tlsTop.GripStyle = ToolStripGripStyle.Hidden;
			this.tlsTop.ImageScalingSize = new Size(60, 60);
			this.tlsTop.Items.AddRange(new ToolStripItem[] { this.tsbBack, this.tssLang, this.tsbLang, this.tsbFile, this.tssTrainType, this.tsbTrainType, this.tslTitle, this.tsbUser });
			this.tlsTop.Location = new Point(0, 0);
			this.tlsTop.Name = "tlsTop";
			this.tlsTop.Padding = new Padding(0);
			this.tlsTop.Size = new Size(572, 60);
			this.tlsTop.TabIndex = 1;
			this.tlsTop.MouseEnter += new System.EventHandler(this.ctrMISC_MouseEnter);
			this.tlsTop.MouseLeave += new System.EventHandler(this.tlsTop_MouseLeave);
			// 
			// tsbBack
			// 
			this.tsbBack.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbBack.Image = (Image)resources.GetObject("tsbBack.Image");
			this.tsbBack.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbBack.ImageTransparentColor = Color.Transparent;
			this.tsbBack.Margin = new Padding(15, 15, 5, 15);
			this.tsbBack.Name = "tsbBack";
			this.tsbBack.Padding = new Padding(5, 0, 5, 0);
			this.tsbBack.Size = new Size(34, 30);
			this.tsbBack.Click += new System.EventHandler(this.tsbBack_Click);
			// 
			// tssLang
			// 
			this.tssLang.Margin = new Padding(0, 15, 0, 15);
			this.tssLang.Name = "tssLang";
			this.tssLang.Size = new Size(6, 30);
			this.tssLang.Visible = false;
			// 
			// tsbLang
			// 
			this.tsbLang.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbLang.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.tsbLang.ForeColor = Color.FromArgb(77, 90, 98);
			this.tsbLang.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbLang.ImageTransparentColor = Color.Transparent;
			this.tsbLang.Margin = new Padding(5, 15, 0, 15);
			this.tsbLang.Name = "tsbLang";
			this.tsbLang.Padding = new Padding(5, 3, 5, 3);
			this.tsbLang.Size = new Size(30, 30);
			this.tsbLang.Text = "#";
			this.tsbLang.ToolTipText = "Englisch";
			this.tsbLang.Visible = false;
			this.tsbLang.Click += new System.EventHandler(this.tsbLang_Click);
			// 
			// tsbFile
			// 
			this.tsbFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbFile.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.tsbFile.ForeColor = Color.FromArgb(77, 90, 98);
			this.tsbFile.ImageTransparentColor = Color.Magenta;
			this.tsbFile.Margin = new Padding(0, 15, 5, 15);
			this.tsbFile.Name = "tsbFile";
			this.tsbFile.Padding = new Padding(5, 0, 5, 0);
			this.tsbFile.Size = new Size(30, 30);
			this.tsbFile.Text = "#";
			this.tsbFile.Click += new System.EventHandler(this.tsbFile_Click);
			// 
			// tssTrainType
			// 
			this.tssTrainType.Margin = new Padding(0, 15, 0, 15);
			this.tssTrainType.Name = "tssTrainType";
			this.tssTrainType.Size = new Size(6, 30);
			this.tssTrainType.Visible = false;
			// 
			// tsbTrainType
			// 
			this.tsbTrainType.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.tsbTrainType.ForeColor = Color.FromArgb(77, 90, 98);
			this.tsbTrainType.Image = (Image)resources.GetObject("tsbTrainType.Image");
			this.tsbTrainType.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbTrainType.ImageTransparentColor = Color.Transparent;
			this.tsbTrainType.Margin = new Padding(5, 15, 5, 15);
			this.tsbTrainType.Name = "tsbTrainType";
			this.tsbTrainType.Padding = new Padding(5, 3, 5, 3);
			this.tsbTrainType.Size = new Size(117, 30);
			this.tsbTrainType.Text = "Trainieren";
			this.tsbTrainType.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.tsbTrainType.Visible = false;
			this.tsbTrainType.Click += new System.EventHandler(this.tsbTrainType_ButtonClick);
			// 
			// tslTitle
			// 
			this.tslTitle.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.tslTitle.ForeColor = Color.FromArgb(77, 90, 98);
			this.tslTitle.Margin = new Padding(5, 15, 5, 15);
			this.tslTitle.Name = "tslTitle";
			this.tslTitle.Padding = new Padding(5, 0, 5, 0);
			this.tslTitle.Size = new Size(26, 30);
			this.tslTitle.Text = "#";
			this.tslTitle.Visible = false;
			// 
			// tsbUser
			// 
			this.tsbUser.Alignment = ToolStripItemAlignment.Right;
			this.tsbUser.DropDownItems.AddRange(new ToolStripItem[] { this.tsmChangeUser, this.tsmSaveAndExit });
			this.tsbUser.Font = new Font("Arial", 10f, FontStyle.Bold);
			this.tsbUser.ForeColor = Color.FromArgb(77, 90, 98);
			this.tsbUser.Image = (Image)resources.GetObject("tsbUser.Image");
			this.tsbUser.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbUser.ImageTransparentColor = Color.Transparent;
			this.tsbUser.Margin = new Padding(5, 15, 10, 15);
			this.tsbUser.Name = "tsbUser";
			this.tsbUser.Padding = new Padding(5, 3, 5, 3);
			this.tsbUser.Size = new Size(87, 30);
			this.tsbUser.Text = "Max";
			this.tsbUser.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.tsbUser.ButtonClick += new System.EventHandler(this.tsbUser_ButtonClick);
			// 
			// tsmChangeUser
			// 
			this.tsmChangeUser.BackColor = Color.FromArgb(244, 244, 244);
			this.tsmChangeUser.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsmChangeUser.ForeColor = Color.FromArgb(77, 90, 98);
			this.tsmChangeUser.Name = "tsmChangeUser";
			this.tsmChangeUser.Size = new Size(235, 22);
			this.tsmChangeUser.Text = "Speichern && Abmelden";
			this.tsmChangeUser.Visible = false;
			this.tsmChangeUser.Click += new System.EventHandler(this.tsmChangeUser_Click);
			// 
			// tsmSaveAndExit
			// 
			this.tsmSaveAndExit.BackColor = Color.FromArgb(244, 244, 244);
			this.tsmSaveAndExit.ForeColor = Color.FromArgb(77, 90, 98);
			this.tsmSaveAndExit.Name = "tsmSaveAndExit";
			this.tsmSaveAndExit.Size = new Size(235, 22);
			this.tsmSaveAndExit.Text = "Speichern && Beenden";
			this.tsmSaveAndExit.Click += new System.EventHandler(this.tsmSaveAndExit_Click);
			// 
			// lblOrderFullVersion7
			// 
			this.lblOrderFullVersion7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblOrderFullVersion7.AutoSize = true;
			this.lblOrderFullVersion7.BackColor = SystemColors.Control;
			this.lblOrderFullVersion7.Cursor = Cursors.Hand;
			this.lblOrderFullVersion7.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Underline);
			this.lblOrderFullVersion7.Location = new Point(302, 2);
			this.lblOrderFullVersion7.Name = "lblOrderFullVersion7";
			this.lblOrderFullVersion7.Size = new Size(269, 16);
			this.lblOrderFullVersion7.TabIndex = 59;
			this.lblOrderFullVersion7.Text = "Jetzt zum Vorzugspreis bestellen!§10027§";
			this.lblOrderFullVersion7.TextAlign = ContentAlignment.MiddleLeft;
			this.lblOrderFullVersion7.Visible = false;
			// 
			// pnlFrame7TopLeft
			// 
			this.pnlFrame7TopLeft.BackColor = Color.FromArgb(77, 90, 98);
			this.pnlFrame7TopLeft.Controls.Add(this.picLogo7);
			this.pnlFrame7TopLeft.Font = new Font("Arial", 8.25f);
			this.pnlFrame7TopLeft.Location = new Point(0, 24);
			this.pnlFrame7TopLeft.Name = "pnlFrame7TopLeft";
			this.pnlFrame7TopLeft.Size = new Size(60, 60);
			this.pnlFrame7TopLeft.TabIndex = 57;
			this.pnlFrame7TopLeft.MouseEnter += new System.EventHandler(this.ctrMISC_MouseEnter);
			// 
			// tmrExit
			// 
			this.tmrExit.Tick += new System.EventHandler(this.tmrExit_Tick);
			// 
			// wFrame
			// 
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(632, 446);
			this.Controls.Add(this.pnlFrame7TopLeft);
			this.Controls.Add(this.pnlFrame7Top);
			this.Controls.Add(this.pnlFrame7Left);
			this.Controls.Add(this.pnlFrameN);
			this.Controls.Add(this.pnlFrameNE);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.pnlFrameNW);
			this.Controls.Add(this.pnlTrain);
			this.Controls.Add(this.pnlFile);
			this.Controls.Add(this.pnlClient);
			this.Controls.Add(this.mnsMain);
			this.Cursor = Cursors.Default;
			this.ForeColor = SystemColors.ControlText;
			this.KeyPreview = true;
			this.Location = new Point(11, 67);
			this.MainMenuStrip = this.mnsMain;
			this.MinimumSize = new Size(344, 240);
			this.Name = "wFrame";
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
			this.KeyUp += new KeyEventHandler(this.Form_KeyUp);
			this.Layout += new LayoutEventHandler(this.Form_Layout);
			((ISupportInitialize)this.picLogo7).EndInit();
			((ISupportInitialize)this.picNavDictionary).EndInit();
			((ISupportInitialize)this.picNavSettings).EndInit();
			((ISupportInitialize)this.picNavPrint).EndInit();
			((ISupportInitialize)this.picNavCorrect).EndInit();
			((ISupportInitialize)this.picNavPause).EndInit();
			((ISupportInitialize)this.picNavIpaAN).EndInit();
			((ISupportInitialize)this.picNavIpaQU).EndInit();
			((ISupportInitialize)this.picNavTextAN).EndInit();
			((ISupportInitialize)this.picNavTextQU).EndInit();
			this.pnlFile.ResumeLayout(false);
			((ISupportInitialize)this.picTaskNewCont).EndInit();
			((ISupportInitialize)this.picLogo).EndInit();
			((ISupportInitialize)this.picFileDir).EndInit();
			this.cmsVDiry.ResumeLayout(false);
			this.cmsVFile.ResumeLayout(false);
			this.pnlTrain.ResumeLayout(false);
			((ISupportInitialize)this.picTask).EndInit();
			((ISupportInitialize)this.picTutPic).EndInit();
			((ISupportInitialize)this.pnlFrameSW).EndInit();
			((ISupportInitialize)this.pnlFrameSE).EndInit();
			((ISupportInitialize)this.pnlFrameNW).EndInit();
			((ISupportInitialize)this.pnlFrameNE).EndInit();
			((ISupportInitialize)this.pnlFrameN).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.pnlFrame7Left.ResumeLayout(false);
			this.pnlInfo.ResumeLayout(false);
			((ISupportInitialize)this.picNavBookmark).EndInit();
			this.pnlFrame7Top.ResumeLayout(false);
			this.pnlFrame7Top.PerformLayout();
			this.tlsTop.ResumeLayout(false);
			this.tlsTop.PerformLayout();
			this.pnlFrame7TopLeft.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
