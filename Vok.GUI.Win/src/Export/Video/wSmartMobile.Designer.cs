using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace Vok.GUI.Win.Export.Video
{
    partial class wSmartMobile : UserControl, IwExport
    {

        #region Vom Komponenten-Designer generierter Code

        //Für den Komponenten-Designer ist die folgende Prozedur erforderlich.
        //Sie kann mit dem Komponenten-Designer geändert werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOutSimple_4 = new System.Windows.Forms.Button();
            this.cmdOutSimple_3 = new System.Windows.Forms.Button();
            this.cmdOutSimple_2 = new System.Windows.Forms.Button();
            this.cmdOutSimple_1 = new System.Windows.Forms.Button();
            this.tabSmartMobile = new System.Windows.Forms.TabControl();
            this.tpgSimple = new System.Windows.Forms.TabPage();
            this.cboSimpleFormat = new System.Windows.Forms.ComboBox();
            this.cboSimpleContMaster = new System.Windows.Forms.ComboBox();
            this.chkSimpleUseSys = new System.Windows.Forms.CheckBox();
            this.lblSimplePicSizeCapt = new System.Windows.Forms.Label();
            this.txtSimplePicSizeY = new System.Windows.Forms.TextBox();
            this.txtSimplePicSizeX = new System.Windows.Forms.TextBox();
            this.lblSimplePicSizeTimes = new System.Windows.Forms.Label();
            this.lblSimpleRepeat = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cmdSimpleOpenFolder = new System.Windows.Forms.Button();
            this.lblSimpleFormat = new System.Windows.Forms.Label();
            this.lblContentInfo = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.tpgContent = new System.Windows.Forms.TabPage();
            this.lblOutSimple_4 = new System.Windows.Forms.Label();
            this.lblOutSimple_3 = new System.Windows.Forms.Label();
            this.lblOutSimple_2 = new System.Windows.Forms.Label();
            this.lblOutSimple_1 = new System.Windows.Forms.Label();
            this.cboContMaster = new System.Windows.Forms.ComboBox();
            this.lblContMaster = new System.Windows.Forms.Label();
            this.lblContTitle = new System.Windows.Forms.Label();
            this.cboCont_4 = new System.Windows.Forms.ComboBox();
            this.cboCont_3 = new System.Windows.Forms.ComboBox();
            this.cboCont_2 = new System.Windows.Forms.ComboBox();
            this.cboCont_1 = new System.Windows.Forms.ComboBox();
            this.chkPic_4 = new System.Windows.Forms.CheckBox();
            this.chkPic_3 = new System.Windows.Forms.CheckBox();
            this.chkPic_2 = new System.Windows.Forms.CheckBox();
            this.chkPic_1 = new System.Windows.Forms.CheckBox();
            this.lblOutSimpleCapt_4 = new System.Windows.Forms.Label();
            this.lblOutSimpleCapt_3 = new System.Windows.Forms.Label();
            this.lblOutSimpleCapt_2 = new System.Windows.Forms.Label();
            this.lblOutSimpleCapt_1 = new System.Windows.Forms.Label();
            this.tpgSys = new System.Windows.Forms.TabPage();
            this.chkMixAbf = new System.Windows.Forms.CheckBox();
            this.lblRepetition = new System.Windows.Forms.Label();
            this.optUseSort = new System.Windows.Forms.RadioButton();
            this.optUseSys = new System.Windows.Forms.RadioButton();
            this.pnlSys = new System.Windows.Forms.Panel();
            this.lblLearnSysInfo = new System.Windows.Forms.Label();
            this.cboLearnSys = new System.Windows.Forms.ComboBox();
            this.chkRepeatIfNew = new System.Windows.Forms.CheckBox();
            this.chkRepeatIfLowValue = new System.Windows.Forms.CheckBox();
            this.picLearnSys = new System.Windows.Forms.PictureBox();
            this.lblLearnSys = new System.Windows.Forms.Label();
            this.pnlSort = new System.Windows.Forms.Panel();
            this.lblSortInfo = new System.Windows.Forms.Label();
            this.tpgFormat = new System.Windows.Forms.TabPage();
            this.txtDiryVID = new System.Windows.Forms.TextBox();
            this.cmdDiryVID = new System.Windows.Forms.Button();
            this.pnlLayout = new System.Windows.Forms.Panel();
            this.lblExpMax = new System.Windows.Forms.Label();
            this.dudExpMin = new System.Windows.Forms.DomainUpDown();
            this.cboYAlign = new System.Windows.Forms.ComboBox();
            this.cboXAlign = new System.Windows.Forms.ComboBox();
            this.lblXAlign = new System.Windows.Forms.Label();
            this.lblYAlign = new System.Windows.Forms.Label();
            this.dudExpMax = new System.Windows.Forms.DomainUpDown();
            this.lblExpMin = new System.Windows.Forms.Label();
            this.lblLayoutTitle = new System.Windows.Forms.Label();
            this.lblAudioFormat = new System.Windows.Forms.Label();
            this.cboAudioFormatAsStream = new System.Windows.Forms.ComboBox();
            this.lblPicLayout = new System.Windows.Forms.Label();
            this.cboPicLayout = new System.Windows.Forms.ComboBox();
            this.lblPicSizeUnit = new System.Windows.Forms.Label();
            this.txtPicSizeY = new System.Windows.Forms.TextBox();
            this.txtPicSizeX = new System.Windows.Forms.TextBox();
            this.lblPicSizeTimes = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.lblPicSize = new System.Windows.Forms.Label();
            this.lblPicFormat = new System.Windows.Forms.Label();
            this.cboFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.txtDiryPIC = new System.Windows.Forms.TextBox();
            this.cmdDiryPIC = new System.Windows.Forms.Button();
            this.cboAudioFormatAsFile = new System.Windows.Forms.ComboBox();
            this.tpgTiming = new System.Windows.Forms.TabPage();
            this.pnlAudio = new System.Windows.Forms.Panel();
            this.lblBackgroundMusicVolumeUnit = new System.Windows.Forms.Label();
            this.txtBackgroundMusicVolume = new System.Windows.Forms.TextBox();
            this.chkBackgroundMusic = new System.Windows.Forms.CheckBox();
            this.chkAudioComment_2 = new System.Windows.Forms.CheckBox();
            this.chkAudioForm_2 = new System.Windows.Forms.CheckBox();
            this.chkAudioPhr_2 = new System.Windows.Forms.CheckBox();
            this.chkAudioWrd_2 = new System.Windows.Forms.CheckBox();
            this.lblAudioTitle_2 = new System.Windows.Forms.Label();
            this.chkAudioComment_1 = new System.Windows.Forms.CheckBox();
            this.chkAudioForm_1 = new System.Windows.Forms.CheckBox();
            this.chkAudioPhr_1 = new System.Windows.Forms.CheckBox();
            this.chkAudioWrd_1 = new System.Windows.Forms.CheckBox();
            this.lblAudioTitle_1 = new System.Windows.Forms.Label();
            this.lblDurationCapt_4 = new System.Windows.Forms.Label();
            this.lblDurationCapt_3 = new System.Windows.Forms.Label();
            this.lblDurationCapt_2 = new System.Windows.Forms.Label();
            this.lblDurationCapt_1 = new System.Windows.Forms.Label();
            this.lblTimingTitle = new System.Windows.Forms.Label();
            this.pnlDuration = new System.Windows.Forms.Panel();
            this.lblVideoFrameRateCapt = new System.Windows.Forms.Label();
            this.lblVideoFrameRateUnit = new System.Windows.Forms.Label();
            this.txtVideoFrameRate = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblAddDurationPerChar_2 = new System.Windows.Forms.Label();
            this.lblAddDurationPerChar_1 = new System.Windows.Forms.Label();
            this.lblAddDurationPerCharUnit_2 = new System.Windows.Forms.Label();
            this.txtAddDurationPerChar_2 = new System.Windows.Forms.TextBox();
            this.lblAddDurationPerCharUnit_1 = new System.Windows.Forms.Label();
            this.txtAddDurationPerChar_1 = new System.Windows.Forms.TextBox();
            this.lblDurationUnitPause = new System.Windows.Forms.Label();
            this.txtDurationPause = new System.Windows.Forms.TextBox();
            this.lblDurationUnit_4 = new System.Windows.Forms.Label();
            this.txtDuration_4 = new System.Windows.Forms.TextBox();
            this.lblDurationUnit_3 = new System.Windows.Forms.Label();
            this.txtDuration_3 = new System.Windows.Forms.TextBox();
            this.lblDurationUnit_2 = new System.Windows.Forms.Label();
            this.txtDuration_2 = new System.Windows.Forms.TextBox();
            this.lblDurationUnit_1 = new System.Windows.Forms.Label();
            this.txtDuration_1 = new System.Windows.Forms.TextBox();
            this.tpgFolder = new System.Windows.Forms.TabPage();
            this.txtFolderNum = new System.Windows.Forms.TextBox();
            this.lblFolderElementInfo = new System.Windows.Forms.Label();
            this.lblFolderNameExample = new System.Windows.Forms.Label();
            this.lblFolderNumInfo = new System.Windows.Forms.Label();
            this.lblFolderNum = new System.Windows.Forms.Label();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.cboFolderElement = new System.Windows.Forms.ComboBox();
            this.pnlSplitVideos = new System.Windows.Forms.Panel();
            this.lblSplitVideos = new System.Windows.Forms.Label();
            this.lblVideoDuration = new System.Windows.Forms.Label();
            this.lblVideoDurationUnit = new System.Windows.Forms.Label();
            this.txtVideoDuration = new System.Windows.Forms.TextBox();
            this.pnlSplitFolders = new System.Windows.Forms.Panel();
            this.lblFolderSize = new System.Windows.Forms.Label();
            this.txtFolderSize = new System.Windows.Forms.TextBox();
            this.lblSplitToFolders = new System.Windows.Forms.Label();
            this.optFolderSize = new System.Windows.Forms.RadioButton();
            this.optOneFolder = new System.Windows.Forms.RadioButton();
            this.tabSmartMobile.SuspendLayout();
            this.tpgSimple.SuspendLayout();
            this.tpgContent.SuspendLayout();
            this.tpgSys.SuspendLayout();
            this.pnlSys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLearnSys)).BeginInit();
            this.pnlSort.SuspendLayout();
            this.tpgFormat.SuspendLayout();
            this.pnlLayout.SuspendLayout();
            this.tpgTiming.SuspendLayout();
            this.pnlAudio.SuspendLayout();
            this.pnlDuration.SuspendLayout();
            this.tpgFolder.SuspendLayout();
            this.pnlSplitVideos.SuspendLayout();
            this.pnlSplitFolders.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOutSimple_4
            // 
            this.cmdOutSimple_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOutSimple_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOutSimple_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdOutSimple_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOutSimple_4.Location = new System.Drawing.Point(230, 309);
            this.cmdOutSimple_4.Name = "cmdOutSimple_4";
            this.cmdOutSimple_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOutSimple_4.Size = new System.Drawing.Size(120, 25);
            this.cmdOutSimple_4.TabIndex = 26;
            this.cmdOutSimple_4.Text = "Format ändern§08667§";
            this.cmdOutSimple_4.UseVisualStyleBackColor = false;
            this.cmdOutSimple_4.Visible = false;
            // 
            // cmdOutSimple_3
            // 
            this.cmdOutSimple_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOutSimple_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOutSimple_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdOutSimple_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOutSimple_3.Location = new System.Drawing.Point(230, 237);
            this.cmdOutSimple_3.Name = "cmdOutSimple_3";
            this.cmdOutSimple_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOutSimple_3.Size = new System.Drawing.Size(120, 25);
            this.cmdOutSimple_3.TabIndex = 19;
            this.cmdOutSimple_3.Text = "Format ändern§08669§";
            this.cmdOutSimple_3.UseVisualStyleBackColor = false;
            this.cmdOutSimple_3.Visible = false;
            // 
            // cmdOutSimple_2
            // 
            this.cmdOutSimple_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOutSimple_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOutSimple_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdOutSimple_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOutSimple_2.Location = new System.Drawing.Point(230, 165);
            this.cmdOutSimple_2.Name = "cmdOutSimple_2";
            this.cmdOutSimple_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOutSimple_2.Size = new System.Drawing.Size(120, 25);
            this.cmdOutSimple_2.TabIndex = 12;
            this.cmdOutSimple_2.Text = "Format ändern§08671§";
            this.cmdOutSimple_2.UseVisualStyleBackColor = false;
            this.cmdOutSimple_2.Visible = false;
            // 
            // cmdOutSimple_1
            // 
            this.cmdOutSimple_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOutSimple_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOutSimple_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdOutSimple_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOutSimple_1.Location = new System.Drawing.Point(230, 93);
            this.cmdOutSimple_1.Name = "cmdOutSimple_1";
            this.cmdOutSimple_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOutSimple_1.Size = new System.Drawing.Size(120, 25);
            this.cmdOutSimple_1.TabIndex = 5;
            this.cmdOutSimple_1.Text = "Format ändern§08674§";
            this.cmdOutSimple_1.UseVisualStyleBackColor = false;
            this.cmdOutSimple_1.Visible = false;
            // 
            // tabSmartMobile
            // 
            this.tabSmartMobile.Controls.Add(this.tpgSimple);
            this.tabSmartMobile.Controls.Add(this.tpgContent);
            this.tabSmartMobile.Controls.Add(this.tpgSys);
            this.tabSmartMobile.Controls.Add(this.tpgFormat);
            this.tabSmartMobile.Controls.Add(this.tpgTiming);
            this.tabSmartMobile.Controls.Add(this.tpgFolder);
            this.tabSmartMobile.Font = new System.Drawing.Font("Arial", 8.25F);
            this.tabSmartMobile.Location = new System.Drawing.Point(12, 12);
            this.tabSmartMobile.Name = "tabSmartMobile";
            this.tabSmartMobile.SelectedIndex = 0;
            this.tabSmartMobile.Size = new System.Drawing.Size(480, 416);
            this.tabSmartMobile.TabIndex = 0;
            // 
            // tpgSimple
            // 
            this.tpgSimple.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgSimple.Controls.Add(this.cboSimpleFormat);
            this.tpgSimple.Controls.Add(this.cboSimpleContMaster);
            this.tpgSimple.Controls.Add(this.chkSimpleUseSys);
            this.tpgSimple.Controls.Add(this.lblSimplePicSizeCapt);
            this.tpgSimple.Controls.Add(this.txtSimplePicSizeY);
            this.tpgSimple.Controls.Add(this.txtSimplePicSizeX);
            this.tpgSimple.Controls.Add(this.lblSimplePicSizeTimes);
            this.tpgSimple.Controls.Add(this.lblSimpleRepeat);
            this.tpgSimple.Controls.Add(this.lblInfo);
            this.tpgSimple.Controls.Add(this.cmdSimpleOpenFolder);
            this.tpgSimple.Controls.Add(this.lblSimpleFormat);
            this.tpgSimple.Controls.Add(this.lblContentInfo);
            this.tpgSimple.Controls.Add(this.Label1);
            this.tpgSimple.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgSimple.Location = new System.Drawing.Point(4, 23);
            this.tpgSimple.Name = "tpgSimple";
            this.tpgSimple.Size = new System.Drawing.Size(472, 389);
            this.tpgSimple.TabIndex = 4;
            this.tpgSimple.Text = "Smart Mobile§08654§";
            // 
            // cboSimpleFormat
            // 
            this.cboSimpleFormat.BackColor = System.Drawing.SystemColors.Window;
            this.cboSimpleFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboSimpleFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSimpleFormat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboSimpleFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSimpleFormat.FormattingEnabled = true;
            this.cboSimpleFormat.Location = new System.Drawing.Point(128, 125);
            this.cboSimpleFormat.Name = "cboSimpleFormat";
            this.cboSimpleFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboSimpleFormat.Size = new System.Drawing.Size(196, 22);
            this.cboSimpleFormat.TabIndex = 8;
            // 
            // cboSimpleContMaster
            // 
            this.cboSimpleContMaster.BackColor = System.Drawing.SystemColors.Window;
            this.cboSimpleContMaster.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboSimpleContMaster.DropDownHeight = 240;
            this.cboSimpleContMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSimpleContMaster.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboSimpleContMaster.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSimpleContMaster.FormattingEnabled = true;
            this.cboSimpleContMaster.IntegralHeight = false;
            this.cboSimpleContMaster.Location = new System.Drawing.Point(128, 61);
            this.cboSimpleContMaster.Name = "cboSimpleContMaster";
            this.cboSimpleContMaster.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboSimpleContMaster.Size = new System.Drawing.Size(320, 22);
            this.cboSimpleContMaster.TabIndex = 2;
            // 
            // chkSimpleUseSys
            // 
            this.chkSimpleUseSys.AutoSize = true;
            this.chkSimpleUseSys.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkSimpleUseSys.Checked = true;
            this.chkSimpleUseSys.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSimpleUseSys.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSimpleUseSys.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkSimpleUseSys.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkSimpleUseSys.Location = new System.Drawing.Point(128, 96);
            this.chkSimpleUseSys.Name = "chkSimpleUseSys";
            this.chkSimpleUseSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSimpleUseSys.Size = new System.Drawing.Size(203, 18);
            this.chkSimpleUseSys.TabIndex = 6;
            this.chkSimpleUseSys.Text = "Einträge mehrfach anzeigen§08662§";
            this.chkSimpleUseSys.UseVisualStyleBackColor = false;
            // 
            // lblSimplePicSizeCapt
            // 
            this.lblSimplePicSizeCapt.AutoSize = true;
            this.lblSimplePicSizeCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSimplePicSizeCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSimplePicSizeCapt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSimplePicSizeCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSimplePicSizeCapt.Location = new System.Drawing.Point(428, 129);
            this.lblSimplePicSizeCapt.Name = "lblSimplePicSizeCapt";
            this.lblSimplePicSizeCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSimplePicSizeCapt.Size = new System.Drawing.Size(125, 14);
            this.lblSimplePicSizeCapt.TabIndex = 12;
            this.lblSimplePicSizeCapt.Text = "Punkte{{pixels}}§08655§";
            // 
            // txtSimplePicSizeY
            // 
            this.txtSimplePicSizeY.AcceptsReturn = true;
            this.txtSimplePicSizeY.BackColor = System.Drawing.SystemColors.Window;
            this.txtSimplePicSizeY.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSimplePicSizeY.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSimplePicSizeY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSimplePicSizeY.Location = new System.Drawing.Point(386, 126);
            this.txtSimplePicSizeY.MaxLength = 0;
            this.txtSimplePicSizeY.Name = "txtSimplePicSizeY";
            this.txtSimplePicSizeY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSimplePicSizeY.Size = new System.Drawing.Size(40, 20);
            this.txtSimplePicSizeY.TabIndex = 11;
            this.txtSimplePicSizeY.Text = "240";
            this.txtSimplePicSizeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSimplePicSizeX
            // 
            this.txtSimplePicSizeX.AcceptsReturn = true;
            this.txtSimplePicSizeX.BackColor = System.Drawing.SystemColors.Window;
            this.txtSimplePicSizeX.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSimplePicSizeX.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtSimplePicSizeX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSimplePicSizeX.Location = new System.Drawing.Point(334, 126);
            this.txtSimplePicSizeX.MaxLength = 0;
            this.txtSimplePicSizeX.Name = "txtSimplePicSizeX";
            this.txtSimplePicSizeX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSimplePicSizeX.Size = new System.Drawing.Size(32, 20);
            this.txtSimplePicSizeX.TabIndex = 9;
            this.txtSimplePicSizeX.Text = "320";
            this.txtSimplePicSizeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSimplePicSizeTimes
            // 
            this.lblSimplePicSizeTimes.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSimplePicSizeTimes.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSimplePicSizeTimes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSimplePicSizeTimes.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSimplePicSizeTimes.Location = new System.Drawing.Point(368, 129);
            this.lblSimplePicSizeTimes.Name = "lblSimplePicSizeTimes";
            this.lblSimplePicSizeTimes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSimplePicSizeTimes.Size = new System.Drawing.Size(17, 17);
            this.lblSimplePicSizeTimes.TabIndex = 10;
            this.lblSimplePicSizeTimes.Text = "{{320}} x {{240 Pixel}}§08656§";
            this.lblSimplePicSizeTimes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSimpleRepeat
            // 
            this.lblSimpleRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSimpleRepeat.AutoSize = true;
            this.lblSimpleRepeat.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSimpleRepeat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSimpleRepeat.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblSimpleRepeat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSimpleRepeat.Location = new System.Drawing.Point(16, 96);
            this.lblSimpleRepeat.Name = "lblSimpleRepeat";
            this.lblSimpleRepeat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSimpleRepeat.Size = new System.Drawing.Size(130, 14);
            this.lblSimpleRepeat.TabIndex = 5;
            this.lblSimpleRepeat.Text = "Wiederholungen:§08657§";
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInfo.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblInfo.Location = new System.Drawing.Point(16, 352);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInfo.Size = new System.Drawing.Size(456, 14);
            this.lblInfo.TabIndex = 14;
            this.lblInfo.Text = "Bitte klicken Sie unten auf das Disketten-Symbol, um die Grafiken erstellen zu la" +
    "ssen!§08658§";
            // 
            // cmdSimpleOpenFolder
            // 
            this.cmdSimpleOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSimpleOpenFolder.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdSimpleOpenFolder.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSimpleOpenFolder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdSimpleOpenFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdSimpleOpenFolder.Location = new System.Drawing.Point(112, 160);
            this.cmdSimpleOpenFolder.Name = "cmdSimpleOpenFolder";
            this.cmdSimpleOpenFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSimpleOpenFolder.Size = new System.Drawing.Size(120, 24);
            this.cmdSimpleOpenFolder.TabIndex = 13;
            this.cmdSimpleOpenFolder.Text = "Zielordner öffnen§08659§";
            this.cmdSimpleOpenFolder.UseVisualStyleBackColor = false;
            this.cmdSimpleOpenFolder.Click += new System.EventHandler(this.cmdSimpleOpenFolder_Click);
            // 
            // lblSimpleFormat
            // 
            this.lblSimpleFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSimpleFormat.AutoSize = true;
            this.lblSimpleFormat.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSimpleFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSimpleFormat.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblSimpleFormat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSimpleFormat.Location = new System.Drawing.Point(16, 128);
            this.lblSimpleFormat.Name = "lblSimpleFormat";
            this.lblSimpleFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSimpleFormat.Size = new System.Drawing.Size(127, 14);
            this.lblSimpleFormat.TabIndex = 7;
            this.lblSimpleFormat.Text = "Ausgabeformat:§08660§";
            // 
            // lblContentInfo
            // 
            this.lblContentInfo.AutoSize = true;
            this.lblContentInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblContentInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContentInfo.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblContentInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblContentInfo.Location = new System.Drawing.Point(16, 64);
            this.lblContentInfo.Name = "lblContentInfo";
            this.lblContentInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContentInfo.Size = new System.Drawing.Size(99, 14);
            this.lblContentInfo.TabIndex = 1;
            this.lblContentInfo.Text = "Lerninhalt:§08661§";
            // 
            // Label1
            // 
            this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label1.Location = new System.Drawing.Point(16, 24);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(142, 16);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Smart Mobile§08663§";
            // 
            // tpgContent
            // 
            this.tpgContent.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgContent.Controls.Add(this.lblOutSimple_4);
            this.tpgContent.Controls.Add(this.lblOutSimple_3);
            this.tpgContent.Controls.Add(this.lblOutSimple_2);
            this.tpgContent.Controls.Add(this.lblOutSimple_1);
            this.tpgContent.Controls.Add(this.cboContMaster);
            this.tpgContent.Controls.Add(this.lblContMaster);
            this.tpgContent.Controls.Add(this.lblContTitle);
            this.tpgContent.Controls.Add(this.cboCont_4);
            this.tpgContent.Controls.Add(this.cboCont_3);
            this.tpgContent.Controls.Add(this.cmdOutSimple_4);
            this.tpgContent.Controls.Add(this.cboCont_2);
            this.tpgContent.Controls.Add(this.cmdOutSimple_3);
            this.tpgContent.Controls.Add(this.cboCont_1);
            this.tpgContent.Controls.Add(this.cmdOutSimple_2);
            this.tpgContent.Controls.Add(this.chkPic_4);
            this.tpgContent.Controls.Add(this.cmdOutSimple_1);
            this.tpgContent.Controls.Add(this.chkPic_3);
            this.tpgContent.Controls.Add(this.chkPic_2);
            this.tpgContent.Controls.Add(this.chkPic_1);
            this.tpgContent.Controls.Add(this.lblOutSimpleCapt_4);
            this.tpgContent.Controls.Add(this.lblOutSimpleCapt_3);
            this.tpgContent.Controls.Add(this.lblOutSimpleCapt_2);
            this.tpgContent.Controls.Add(this.lblOutSimpleCapt_1);
            this.tpgContent.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgContent.Location = new System.Drawing.Point(4, 23);
            this.tpgContent.Name = "tpgContent";
            this.tpgContent.Padding = new System.Windows.Forms.Padding(3);
            this.tpgContent.Size = new System.Drawing.Size(472, 389);
            this.tpgContent.TabIndex = 0;
            this.tpgContent.Text = "Inhalt§08664§";
            // 
            // lblOutSimple_4
            // 
            this.lblOutSimple_4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutSimple_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimple_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimple_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOutSimple_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimple_4.Location = new System.Drawing.Point(104, 338);
            this.lblOutSimple_4.Name = "lblOutSimple_4";
            this.lblOutSimple_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimple_4.Size = new System.Drawing.Size(360, 42);
            this.lblOutSimple_4.TabIndex = 30;
            this.lblOutSimple_4.Visible = false;
            // 
            // lblOutSimple_3
            // 
            this.lblOutSimple_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutSimple_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimple_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimple_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOutSimple_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimple_3.Location = new System.Drawing.Point(104, 266);
            this.lblOutSimple_3.Name = "lblOutSimple_3";
            this.lblOutSimple_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimple_3.Size = new System.Drawing.Size(360, 42);
            this.lblOutSimple_3.TabIndex = 23;
            this.lblOutSimple_3.Visible = false;
            // 
            // lblOutSimple_2
            // 
            this.lblOutSimple_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutSimple_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimple_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimple_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOutSimple_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimple_2.Location = new System.Drawing.Point(104, 194);
            this.lblOutSimple_2.Name = "lblOutSimple_2";
            this.lblOutSimple_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimple_2.Size = new System.Drawing.Size(360, 42);
            this.lblOutSimple_2.TabIndex = 16;
            this.lblOutSimple_2.Visible = false;
            // 
            // lblOutSimple_1
            // 
            this.lblOutSimple_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutSimple_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimple_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimple_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOutSimple_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimple_1.Location = new System.Drawing.Point(104, 122);
            this.lblOutSimple_1.Name = "lblOutSimple_1";
            this.lblOutSimple_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimple_1.Size = new System.Drawing.Size(360, 42);
            this.lblOutSimple_1.TabIndex = 9;
            this.lblOutSimple_1.Visible = false;
            // 
            // cboContMaster
            // 
            this.cboContMaster.BackColor = System.Drawing.SystemColors.Window;
            this.cboContMaster.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboContMaster.DropDownHeight = 200;
            this.cboContMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContMaster.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboContMaster.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboContMaster.FormattingEnabled = true;
            this.cboContMaster.IntegralHeight = false;
            this.cboContMaster.Location = new System.Drawing.Point(104, 55);
            this.cboContMaster.Name = "cboContMaster";
            this.cboContMaster.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboContMaster.Size = new System.Drawing.Size(320, 22);
            this.cboContMaster.TabIndex = 2;
            this.cboContMaster.SelectedIndexChanged += new System.EventHandler(this.cboContMaster_SelectedIndexChanged);
            // 
            // lblContMaster
            // 
            this.lblContMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContMaster.AutoSize = true;
            this.lblContMaster.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblContMaster.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContMaster.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblContMaster.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblContMaster.Location = new System.Drawing.Point(16, 56);
            this.lblContMaster.Name = "lblContMaster";
            this.lblContMaster.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContMaster.Size = new System.Drawing.Size(126, 16);
            this.lblContMaster.TabIndex = 1;
            this.lblContMaster.Text = "Lerninhalt:§08665§";
            // 
            // lblContTitle
            // 
            this.lblContTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContTitle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblContTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblContTitle.Location = new System.Drawing.Point(16, 16);
            this.lblContTitle.Name = "lblContTitle";
            this.lblContTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContTitle.Size = new System.Drawing.Size(448, 32);
            this.lblContTitle.TabIndex = 0;
            this.lblContTitle.Text = "Smart Mobile wandelt die ausgewählten V+einträge in Bildfolgen um, die Sie auf Mo" +
    "bilgeräten (z.B. Handys) ansehen können:§08830§";
            // 
            // cboCont_4
            // 
            this.cboCont_4.BackColor = System.Drawing.SystemColors.Window;
            this.cboCont_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboCont_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCont_4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboCont_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCont_4.FormattingEnabled = true;
            this.cboCont_4.Location = new System.Drawing.Point(104, 310);
            this.cboCont_4.Name = "cboCont_4";
            this.cboCont_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboCont_4.Size = new System.Drawing.Size(120, 22);
            this.cboCont_4.TabIndex = 25;
            this.cboCont_4.Visible = false;
            // 
            // cboCont_3
            // 
            this.cboCont_3.BackColor = System.Drawing.SystemColors.Window;
            this.cboCont_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboCont_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCont_3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboCont_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCont_3.FormattingEnabled = true;
            this.cboCont_3.Location = new System.Drawing.Point(104, 238);
            this.cboCont_3.Name = "cboCont_3";
            this.cboCont_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboCont_3.Size = new System.Drawing.Size(120, 22);
            this.cboCont_3.TabIndex = 18;
            this.cboCont_3.Visible = false;
            // 
            // cboCont_2
            // 
            this.cboCont_2.BackColor = System.Drawing.SystemColors.Window;
            this.cboCont_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboCont_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCont_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboCont_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCont_2.FormattingEnabled = true;
            this.cboCont_2.Location = new System.Drawing.Point(104, 166);
            this.cboCont_2.Name = "cboCont_2";
            this.cboCont_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboCont_2.Size = new System.Drawing.Size(120, 22);
            this.cboCont_2.TabIndex = 11;
            this.cboCont_2.Visible = false;
            // 
            // cboCont_1
            // 
            this.cboCont_1.BackColor = System.Drawing.SystemColors.Window;
            this.cboCont_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboCont_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCont_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboCont_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCont_1.FormattingEnabled = true;
            this.cboCont_1.Location = new System.Drawing.Point(104, 94);
            this.cboCont_1.Name = "cboCont_1";
            this.cboCont_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboCont_1.Size = new System.Drawing.Size(120, 22);
            this.cboCont_1.TabIndex = 4;
            this.cboCont_1.Visible = false;
            // 
            // chkPic_4
            // 
            this.chkPic_4.AutoSize = true;
            this.chkPic_4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkPic_4.Location = new System.Drawing.Point(24, 313);
            this.chkPic_4.Name = "chkPic_4";
            this.chkPic_4.Size = new System.Drawing.Size(100, 18);
            this.chkPic_4.TabIndex = 24;
            this.chkPic_4.Text = "4. Bild:§08672§";
            this.chkPic_4.UseVisualStyleBackColor = true;
            // 
            // chkPic_3
            // 
            this.chkPic_3.AutoSize = true;
            this.chkPic_3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkPic_3.Location = new System.Drawing.Point(24, 241);
            this.chkPic_3.Name = "chkPic_3";
            this.chkPic_3.Size = new System.Drawing.Size(100, 18);
            this.chkPic_3.TabIndex = 17;
            this.chkPic_3.Text = "3. Bild:§08675§";
            this.chkPic_3.UseVisualStyleBackColor = true;
            // 
            // chkPic_2
            // 
            this.chkPic_2.AutoSize = true;
            this.chkPic_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkPic_2.Location = new System.Drawing.Point(24, 169);
            this.chkPic_2.Name = "chkPic_2";
            this.chkPic_2.Size = new System.Drawing.Size(100, 18);
            this.chkPic_2.TabIndex = 10;
            this.chkPic_2.Text = "2. Bild:§08676§";
            this.chkPic_2.UseVisualStyleBackColor = true;
            // 
            // chkPic_1
            // 
            this.chkPic_1.AutoSize = true;
            this.chkPic_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkPic_1.Location = new System.Drawing.Point(24, 97);
            this.chkPic_1.Name = "chkPic_1";
            this.chkPic_1.Size = new System.Drawing.Size(100, 18);
            this.chkPic_1.TabIndex = 3;
            this.chkPic_1.Text = "1. Bild:§08677§";
            this.chkPic_1.UseVisualStyleBackColor = true;
            // 
            // lblOutSimpleCapt_4
            // 
            this.lblOutSimpleCapt_4.AutoSize = true;
            this.lblOutSimpleCapt_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimpleCapt_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimpleCapt_4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblOutSimpleCapt_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimpleCapt_4.Location = new System.Drawing.Point(40, 338);
            this.lblOutSimpleCapt_4.Name = "lblOutSimpleCapt_4";
            this.lblOutSimpleCapt_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimpleCapt_4.Size = new System.Drawing.Size(85, 14);
            this.lblOutSimpleCapt_4.TabIndex = 29;
            this.lblOutSimpleCapt_4.Text = "Format:§08666§";
            this.lblOutSimpleCapt_4.Visible = false;
            // 
            // lblOutSimpleCapt_3
            // 
            this.lblOutSimpleCapt_3.AutoSize = true;
            this.lblOutSimpleCapt_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimpleCapt_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimpleCapt_3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblOutSimpleCapt_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimpleCapt_3.Location = new System.Drawing.Point(40, 266);
            this.lblOutSimpleCapt_3.Name = "lblOutSimpleCapt_3";
            this.lblOutSimpleCapt_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimpleCapt_3.Size = new System.Drawing.Size(85, 14);
            this.lblOutSimpleCapt_3.TabIndex = 22;
            this.lblOutSimpleCapt_3.Text = "Format:§08668§";
            this.lblOutSimpleCapt_3.Visible = false;
            // 
            // lblOutSimpleCapt_2
            // 
            this.lblOutSimpleCapt_2.AutoSize = true;
            this.lblOutSimpleCapt_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimpleCapt_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimpleCapt_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblOutSimpleCapt_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimpleCapt_2.Location = new System.Drawing.Point(40, 194);
            this.lblOutSimpleCapt_2.Name = "lblOutSimpleCapt_2";
            this.lblOutSimpleCapt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimpleCapt_2.Size = new System.Drawing.Size(85, 14);
            this.lblOutSimpleCapt_2.TabIndex = 15;
            this.lblOutSimpleCapt_2.Text = "Format:§08670§";
            this.lblOutSimpleCapt_2.Visible = false;
            // 
            // lblOutSimpleCapt_1
            // 
            this.lblOutSimpleCapt_1.AutoSize = true;
            this.lblOutSimpleCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblOutSimpleCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOutSimpleCapt_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblOutSimpleCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblOutSimpleCapt_1.Location = new System.Drawing.Point(40, 122);
            this.lblOutSimpleCapt_1.Name = "lblOutSimpleCapt_1";
            this.lblOutSimpleCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOutSimpleCapt_1.Size = new System.Drawing.Size(85, 14);
            this.lblOutSimpleCapt_1.TabIndex = 8;
            this.lblOutSimpleCapt_1.Text = "Format:§08673§";
            this.lblOutSimpleCapt_1.Visible = false;
            // 
            // tpgSys
            // 
            this.tpgSys.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgSys.Controls.Add(this.chkMixAbf);
            this.tpgSys.Controls.Add(this.lblRepetition);
            this.tpgSys.Controls.Add(this.optUseSort);
            this.tpgSys.Controls.Add(this.optUseSys);
            this.tpgSys.Controls.Add(this.pnlSys);
            this.tpgSys.Controls.Add(this.pnlSort);
            this.tpgSys.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgSys.Location = new System.Drawing.Point(4, 23);
            this.tpgSys.Name = "tpgSys";
            this.tpgSys.Padding = new System.Windows.Forms.Padding(3);
            this.tpgSys.Size = new System.Drawing.Size(472, 389);
            this.tpgSys.TabIndex = 1;
            this.tpgSys.Text = "Wiederholungen§08678§";
            // 
            // chkMixAbf
            // 
            this.chkMixAbf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMixAbf.AutoSize = true;
            this.chkMixAbf.Location = new System.Drawing.Point(16, 88);
            this.chkMixAbf.Name = "chkMixAbf";
            this.chkMixAbf.Size = new System.Drawing.Size(319, 18);
            this.chkMixAbf.TabIndex = 3;
            this.chkMixAbf.Text = "V+einträge in Zufallsreihenfolge vom Vorrat nehmen§09842§";
            this.chkMixAbf.UseVisualStyleBackColor = true;
            this.chkMixAbf.CheckedChanged += new System.EventHandler(this.chkMixAbf_CheckedChanged);
            // 
            // lblRepetition
            // 
            this.lblRepetition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRepetition.AutoSize = true;
            this.lblRepetition.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblRepetition.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRepetition.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblRepetition.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblRepetition.Location = new System.Drawing.Point(13, 16);
            this.lblRepetition.Name = "lblRepetition";
            this.lblRepetition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRepetition.Size = new System.Drawing.Size(232, 16);
            this.lblRepetition.TabIndex = 0;
            this.lblRepetition.Text = "Wiederholungen beim Anzeigen:§10128§";
            // 
            // optUseSort
            // 
            this.optUseSort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optUseSort.AutoSize = true;
            this.optUseSort.Location = new System.Drawing.Point(16, 40);
            this.optUseSort.Name = "optUseSort";
            this.optUseSort.Size = new System.Drawing.Size(245, 18);
            this.optUseSort.TabIndex = 1;
            this.optUseSort.Text = "Jeden V+eintrag nur einmal anzeigen§08680§";
            this.optUseSort.UseVisualStyleBackColor = true;
            this.optUseSort.CheckedChanged += new System.EventHandler(this.optMISC_CheckedChanged);
            // 
            // optUseSys
            // 
            this.optUseSys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optUseSys.AutoSize = true;
            this.optUseSys.Checked = true;
            this.optUseSys.Location = new System.Drawing.Point(16, 60);
            this.optUseSys.Name = "optUseSys";
            this.optUseSys.Size = new System.Drawing.Size(277, 18);
            this.optUseSys.TabIndex = 2;
            this.optUseSys.TabStop = true;
            this.optUseSys.Text = "V+einträge mehrfach anzeigen (empfohlen)§08681§";
            this.optUseSys.UseVisualStyleBackColor = true;
            this.optUseSys.CheckedChanged += new System.EventHandler(this.optMISC_CheckedChanged);
            // 
            // pnlSys
            // 
            this.pnlSys.Controls.Add(this.lblLearnSysInfo);
            this.pnlSys.Controls.Add(this.cboLearnSys);
            this.pnlSys.Controls.Add(this.chkRepeatIfNew);
            this.pnlSys.Controls.Add(this.chkRepeatIfLowValue);
            this.pnlSys.Controls.Add(this.picLearnSys);
            this.pnlSys.Controls.Add(this.lblLearnSys);
            this.pnlSys.Location = new System.Drawing.Point(8, 108);
            this.pnlSys.Name = "pnlSys";
            this.pnlSys.Size = new System.Drawing.Size(460, 276);
            this.pnlSys.TabIndex = 4;
            this.pnlSys.Visible = false;
            // 
            // lblLearnSysInfo
            // 
            this.lblLearnSysInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLearnSysInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLearnSysInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLearnSysInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLearnSysInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLearnSysInfo.Location = new System.Drawing.Point(318, 108);
            this.lblLearnSysInfo.Name = "lblLearnSysInfo";
            this.lblLearnSysInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLearnSysInfo.Size = new System.Drawing.Size(134, 164);
            this.lblLearnSysInfo.TabIndex = 4;
            this.lblLearnSysInfo.Text = "#";
            this.lblLearnSysInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboLearnSys
            // 
            this.cboLearnSys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboLearnSys.DropDownHeight = 240;
            this.cboLearnSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLearnSys.FormattingEnabled = true;
            this.cboLearnSys.IntegralHeight = false;
            this.cboLearnSys.Location = new System.Drawing.Point(8, 80);
            this.cboLearnSys.Name = "cboLearnSys";
            this.cboLearnSys.Size = new System.Drawing.Size(372, 22);
            this.cboLearnSys.TabIndex = 3;
            // 
            // chkRepeatIfNew
            // 
            this.chkRepeatIfNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRepeatIfNew.AutoSize = true;
            this.chkRepeatIfNew.Location = new System.Drawing.Point(8, 0);
            this.chkRepeatIfNew.Name = "chkRepeatIfNew";
            this.chkRepeatIfNew.Size = new System.Drawing.Size(300, 18);
            this.chkRepeatIfNew.TabIndex = 0;
            this.chkRepeatIfNew.Text = "Neue V+einträge besonders häufig wiederholen§08682§";
            this.chkRepeatIfNew.UseVisualStyleBackColor = true;
            // 
            // chkRepeatIfLowValue
            // 
            this.chkRepeatIfLowValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRepeatIfLowValue.AutoSize = true;
            this.chkRepeatIfLowValue.Location = new System.Drawing.Point(8, 20);
            this.chkRepeatIfLowValue.Name = "chkRepeatIfLowValue";
            this.chkRepeatIfLowValue.Size = new System.Drawing.Size(377, 18);
            this.chkRepeatIfLowValue.TabIndex = 1;
            this.chkRepeatIfLowValue.Text = "V+einträge mit niedriger Wertung besonders häufig wiederholen§08683§";
            this.chkRepeatIfLowValue.UseVisualStyleBackColor = true;
            // 
            // picLearnSys
            // 
            this.picLearnSys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picLearnSys.Location = new System.Drawing.Point(8, 108);
            this.picLearnSys.Name = "picLearnSys";
            this.picLearnSys.Size = new System.Drawing.Size(304, 164);
            this.picLearnSys.TabIndex = 15;
            this.picLearnSys.TabStop = false;
            this.picLearnSys.Paint += new System.Windows.Forms.PaintEventHandler(this.picLearnSys_Paint);
            // 
            // lblLearnSys
            // 
            this.lblLearnSys.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLearnSys.AutoSize = true;
            this.lblLearnSys.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLearnSys.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLearnSys.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLearnSys.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLearnSys.Location = new System.Drawing.Point(5, 56);
            this.lblLearnSys.Name = "lblLearnSys";
            this.lblLearnSys.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLearnSys.Size = new System.Drawing.Size(273, 16);
            this.lblLearnSys.TabIndex = 2;
            this.lblLearnSys.Text = "Lernsystem (Karteikarten-System):§08684§";
            // 
            // pnlSort
            // 
            this.pnlSort.Controls.Add(this.lblSortInfo);
            this.pnlSort.Location = new System.Drawing.Point(8, 108);
            this.pnlSort.Name = "pnlSort";
            this.pnlSort.Size = new System.Drawing.Size(460, 96);
            this.pnlSort.TabIndex = 34;
            this.pnlSort.Visible = false;
            // 
            // lblSortInfo
            // 
            this.lblSortInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSortInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSortInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSortInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSortInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSortInfo.Location = new System.Drawing.Point(8, 8);
            this.lblSortInfo.Name = "lblSortInfo";
            this.lblSortInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSortInfo.Size = new System.Drawing.Size(444, 80);
            this.lblSortInfo.TabIndex = 9;
            this.lblSortInfo.Text = "#";
            // 
            // tpgFormat
            // 
            this.tpgFormat.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgFormat.Controls.Add(this.txtDiryVID);
            this.tpgFormat.Controls.Add(this.cmdDiryVID);
            this.tpgFormat.Controls.Add(this.pnlLayout);
            this.tpgFormat.Controls.Add(this.lblLayoutTitle);
            this.tpgFormat.Controls.Add(this.lblAudioFormat);
            this.tpgFormat.Controls.Add(this.cboAudioFormatAsStream);
            this.tpgFormat.Controls.Add(this.lblPicLayout);
            this.tpgFormat.Controls.Add(this.cboPicLayout);
            this.tpgFormat.Controls.Add(this.lblPicSizeUnit);
            this.tpgFormat.Controls.Add(this.txtPicSizeY);
            this.tpgFormat.Controls.Add(this.txtPicSizeX);
            this.tpgFormat.Controls.Add(this.lblPicSizeTimes);
            this.tpgFormat.Controls.Add(this.Label4);
            this.tpgFormat.Controls.Add(this.lblPicSize);
            this.tpgFormat.Controls.Add(this.lblPicFormat);
            this.tpgFormat.Controls.Add(this.cboFormat);
            this.tpgFormat.Controls.Add(this.lblFormat);
            this.tpgFormat.Controls.Add(this.txtDiryPIC);
            this.tpgFormat.Controls.Add(this.cmdDiryPIC);
            this.tpgFormat.Controls.Add(this.cboAudioFormatAsFile);
            this.tpgFormat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgFormat.Location = new System.Drawing.Point(4, 23);
            this.tpgFormat.Name = "tpgFormat";
            this.tpgFormat.Size = new System.Drawing.Size(472, 389);
            this.tpgFormat.TabIndex = 2;
            this.tpgFormat.Text = "Ausgabeformat§08685§";
            // 
            // txtDiryVID
            // 
            this.txtDiryVID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiryVID.Location = new System.Drawing.Point(16, 344);
            this.txtDiryVID.Name = "txtDiryVID";
            this.txtDiryVID.ReadOnly = true;
            this.txtDiryVID.Size = new System.Drawing.Size(368, 20);
            this.txtDiryVID.TabIndex = 19;
            this.txtDiryVID.Visible = false;
            // 
            // cmdDiryVID
            // 
            this.cmdDiryVID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDiryVID.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDiryVID.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDiryVID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDiryVID.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdDiryVID.Location = new System.Drawing.Point(392, 342);
            this.cmdDiryVID.Name = "cmdDiryVID";
            this.cmdDiryVID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDiryVID.Size = new System.Drawing.Size(64, 22);
            this.cmdDiryVID.TabIndex = 20;
            this.cmdDiryVID.Text = "{{Dateiordner}} Ändern...§09928§";
            this.cmdDiryVID.UseVisualStyleBackColor = false;
            this.cmdDiryVID.Visible = false;
            this.cmdDiryVID.Click += new System.EventHandler(this.cmdDiryVID_Click);
            // 
            // pnlLayout
            // 
            this.pnlLayout.Controls.Add(this.lblExpMax);
            this.pnlLayout.Controls.Add(this.dudExpMin);
            this.pnlLayout.Controls.Add(this.cboYAlign);
            this.pnlLayout.Controls.Add(this.cboXAlign);
            this.pnlLayout.Controls.Add(this.lblXAlign);
            this.pnlLayout.Controls.Add(this.lblYAlign);
            this.pnlLayout.Controls.Add(this.dudExpMax);
            this.pnlLayout.Controls.Add(this.lblExpMin);
            this.pnlLayout.Location = new System.Drawing.Point(9, 210);
            this.pnlLayout.Name = "pnlLayout";
            this.pnlLayout.Size = new System.Drawing.Size(387, 88);
            this.pnlLayout.TabIndex = 15;
            // 
            // lblExpMax
            // 
            this.lblExpMax.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblExpMax.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExpMax.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblExpMax.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblExpMax.Location = new System.Drawing.Point(185, 2);
            this.lblExpMax.Name = "lblExpMax";
            this.lblExpMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblExpMax.Size = new System.Drawing.Size(21, 14);
            this.lblExpMax.TabIndex = 2;
            this.lblExpMax.Text = "{{X}} - {{Y Pixel}}§08692§";
            this.lblExpMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dudExpMin
            // 
            this.dudExpMin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dudExpMin.Location = new System.Drawing.Point(135, 0);
            this.dudExpMin.Name = "dudExpMin";
            this.dudExpMin.Size = new System.Drawing.Size(48, 20);
            this.dudExpMin.TabIndex = 1;
            this.dudExpMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboYAlign
            // 
            this.cboYAlign.BackColor = System.Drawing.SystemColors.Window;
            this.cboYAlign.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboYAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYAlign.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboYAlign.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboYAlign.FormattingEnabled = true;
            this.cboYAlign.Location = new System.Drawing.Point(135, 55);
            this.cboYAlign.Name = "cboYAlign";
            this.cboYAlign.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboYAlign.Size = new System.Drawing.Size(120, 22);
            this.cboYAlign.TabIndex = 7;
            // 
            // cboXAlign
            // 
            this.cboXAlign.BackColor = System.Drawing.SystemColors.Window;
            this.cboXAlign.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboXAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXAlign.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cboXAlign.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboXAlign.FormattingEnabled = true;
            this.cboXAlign.Location = new System.Drawing.Point(135, 27);
            this.cboXAlign.Name = "cboXAlign";
            this.cboXAlign.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboXAlign.Size = new System.Drawing.Size(120, 22);
            this.cboXAlign.TabIndex = 5;
            // 
            // lblXAlign
            // 
            this.lblXAlign.AutoSize = true;
            this.lblXAlign.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblXAlign.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblXAlign.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblXAlign.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblXAlign.Location = new System.Drawing.Point(7, 30);
            this.lblXAlign.Name = "lblXAlign";
            this.lblXAlign.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblXAlign.Size = new System.Drawing.Size(161, 14);
            this.lblXAlign.TabIndex = 4;
            this.lblXAlign.Text = "Ausrichtung &horizontal:§08690§";
            // 
            // lblYAlign
            // 
            this.lblYAlign.AutoSize = true;
            this.lblYAlign.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblYAlign.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblYAlign.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblYAlign.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblYAlign.Location = new System.Drawing.Point(7, 58);
            this.lblYAlign.Name = "lblYAlign";
            this.lblYAlign.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblYAlign.Size = new System.Drawing.Size(148, 14);
            this.lblYAlign.TabIndex = 6;
            this.lblYAlign.Text = "Ausrichtung &vertikal:§08691§";
            // 
            // dudExpMax
            // 
            this.dudExpMax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dudExpMax.Location = new System.Drawing.Point(207, 0);
            this.dudExpMax.Name = "dudExpMax";
            this.dudExpMax.Size = new System.Drawing.Size(48, 20);
            this.dudExpMax.TabIndex = 3;
            this.dudExpMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblExpMin
            // 
            this.lblExpMin.AutoSize = true;
            this.lblExpMin.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblExpMin.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExpMin.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblExpMin.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblExpMin.Location = new System.Drawing.Point(7, 2);
            this.lblExpMin.Name = "lblExpMin";
            this.lblExpMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblExpMin.Size = new System.Drawing.Size(161, 14);
            this.lblExpMin.TabIndex = 0;
            this.lblExpMin.Text = "Standard-Schriftgröße:§08693§";
            // 
            // lblLayoutTitle
            // 
            this.lblLayoutTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLayoutTitle.AutoSize = true;
            this.lblLayoutTitle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLayoutTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLayoutTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLayoutTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLayoutTitle.Location = new System.Drawing.Point(16, 152);
            this.lblLayoutTitle.Name = "lblLayoutTitle";
            this.lblLayoutTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLayoutTitle.Size = new System.Drawing.Size(133, 16);
            this.lblLayoutTitle.TabIndex = 11;
            this.lblLayoutTitle.Text = "Darstellung:§09329§";
            // 
            // lblAudioFormat
            // 
            this.lblAudioFormat.AutoSize = true;
            this.lblAudioFormat.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioFormat.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblAudioFormat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioFormat.Location = new System.Drawing.Point(16, 104);
            this.lblAudioFormat.Name = "lblAudioFormat";
            this.lblAudioFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioFormat.Size = new System.Drawing.Size(114, 14);
            this.lblAudioFormat.TabIndex = 8;
            this.lblAudioFormat.Text = "Audioqualität:§09330§";
            this.lblAudioFormat.Visible = false;
            // 
            // cboAudioFormatAsStream
            // 
            this.cboAudioFormatAsStream.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAudioFormatAsStream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioFormatAsStream.FormattingEnabled = true;
            this.cboAudioFormatAsStream.Location = new System.Drawing.Point(144, 101);
            this.cboAudioFormatAsStream.Name = "cboAudioFormatAsStream";
            this.cboAudioFormatAsStream.Size = new System.Drawing.Size(208, 22);
            this.cboAudioFormatAsStream.TabIndex = 9;
            this.cboAudioFormatAsStream.Visible = false;
            // 
            // lblPicLayout
            // 
            this.lblPicLayout.AutoSize = true;
            this.lblPicLayout.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPicLayout.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPicLayout.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPicLayout.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPicLayout.Location = new System.Drawing.Point(16, 184);
            this.lblPicLayout.Name = "lblPicLayout";
            this.lblPicLayout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPicLayout.Size = new System.Drawing.Size(116, 14);
            this.lblPicLayout.TabIndex = 12;
            this.lblPicLayout.Text = "Bildaufteilung:§09331§";
            this.lblPicLayout.Visible = false;
            // 
            // cboPicLayout
            // 
            this.cboPicLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPicLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPicLayout.FormattingEnabled = true;
            this.cboPicLayout.Location = new System.Drawing.Point(144, 181);
            this.cboPicLayout.Name = "cboPicLayout";
            this.cboPicLayout.Size = new System.Drawing.Size(208, 22);
            this.cboPicLayout.TabIndex = 13;
            this.cboPicLayout.Visible = false;
            // 
            // lblPicSizeUnit
            // 
            this.lblPicSizeUnit.AutoSize = true;
            this.lblPicSizeUnit.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPicSizeUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPicSizeUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPicSizeUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPicSizeUnit.Location = new System.Drawing.Point(272, 77);
            this.lblPicSizeUnit.Name = "lblPicSizeUnit";
            this.lblPicSizeUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPicSizeUnit.Size = new System.Drawing.Size(125, 14);
            this.lblPicSizeUnit.TabIndex = 7;
            this.lblPicSizeUnit.Text = "Punkte{{pixels}}§08686§";
            // 
            // txtPicSizeY
            // 
            this.txtPicSizeY.AcceptsReturn = true;
            this.txtPicSizeY.BackColor = System.Drawing.SystemColors.Window;
            this.txtPicSizeY.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPicSizeY.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPicSizeY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPicSizeY.Location = new System.Drawing.Point(216, 74);
            this.txtPicSizeY.MaxLength = 0;
            this.txtPicSizeY.Name = "txtPicSizeY";
            this.txtPicSizeY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPicSizeY.Size = new System.Drawing.Size(48, 20);
            this.txtPicSizeY.TabIndex = 6;
            this.txtPicSizeY.Text = "240";
            this.txtPicSizeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPicSizeX
            // 
            this.txtPicSizeX.AcceptsReturn = true;
            this.txtPicSizeX.BackColor = System.Drawing.SystemColors.Window;
            this.txtPicSizeX.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPicSizeX.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPicSizeX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPicSizeX.Location = new System.Drawing.Point(144, 74);
            this.txtPicSizeX.MaxLength = 0;
            this.txtPicSizeX.Name = "txtPicSizeX";
            this.txtPicSizeX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPicSizeX.Size = new System.Drawing.Size(48, 20);
            this.txtPicSizeX.TabIndex = 4;
            this.txtPicSizeX.Text = "320";
            this.txtPicSizeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPicSizeTimes
            // 
            this.lblPicSizeTimes.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPicSizeTimes.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPicSizeTimes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPicSizeTimes.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPicSizeTimes.Location = new System.Drawing.Point(194, 77);
            this.lblPicSizeTimes.Name = "lblPicSizeTimes";
            this.lblPicSizeTimes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPicSizeTimes.Size = new System.Drawing.Size(21, 17);
            this.lblPicSizeTimes.TabIndex = 5;
            this.lblPicSizeTimes.Text = "{{320}} x {{240 Pixel}}§08687§";
            this.lblPicSizeTimes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label4
            // 
            this.Label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Label4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label4.Location = new System.Drawing.Point(16, 316);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(158, 16);
            this.Label4.TabIndex = 16;
            this.Label4.Text = "Ausgabeordner:§08688§";
            // 
            // lblPicSize
            // 
            this.lblPicSize.AutoSize = true;
            this.lblPicSize.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPicSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPicSize.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPicSize.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPicSize.Location = new System.Drawing.Point(16, 76);
            this.lblPicSize.Name = "lblPicSize";
            this.lblPicSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPicSize.Size = new System.Drawing.Size(98, 14);
            this.lblPicSize.TabIndex = 3;
            this.lblPicSize.Text = "Bildgröße:§08689§";
            // 
            // lblPicFormat
            // 
            this.lblPicFormat.AutoSize = true;
            this.lblPicFormat.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPicFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPicFormat.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPicFormat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPicFormat.Location = new System.Drawing.Point(16, 48);
            this.lblPicFormat.Name = "lblPicFormat";
            this.lblPicFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPicFormat.Size = new System.Drawing.Size(112, 14);
            this.lblPicFormat.TabIndex = 1;
            this.lblPicFormat.Text = "Grafikformat:§08694§";
            // 
            // cboFormat
            // 
            this.cboFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormat.FormattingEnabled = true;
            this.cboFormat.Location = new System.Drawing.Point(144, 45);
            this.cboFormat.Name = "cboFormat";
            this.cboFormat.Size = new System.Drawing.Size(208, 22);
            this.cboFormat.TabIndex = 2;
            this.cboFormat.SelectedIndexChanged += new System.EventHandler(this.cboFormat_SelectedIndexChanged);
            // 
            // lblFormat
            // 
            this.lblFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFormat.AutoSize = true;
            this.lblFormat.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFormat.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFormat.Location = new System.Drawing.Point(16, 16);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFormat.Size = new System.Drawing.Size(157, 16);
            this.lblFormat.TabIndex = 0;
            this.lblFormat.Text = "Ausgabeformat:§08695§";
            // 
            // txtDiryPIC
            // 
            this.txtDiryPIC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiryPIC.Location = new System.Drawing.Point(16, 344);
            this.txtDiryPIC.Name = "txtDiryPIC";
            this.txtDiryPIC.ReadOnly = true;
            this.txtDiryPIC.Size = new System.Drawing.Size(368, 20);
            this.txtDiryPIC.TabIndex = 17;
            // 
            // cmdDiryPIC
            // 
            this.cmdDiryPIC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDiryPIC.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdDiryPIC.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDiryPIC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDiryPIC.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdDiryPIC.Location = new System.Drawing.Point(392, 342);
            this.cmdDiryPIC.Name = "cmdDiryPIC";
            this.cmdDiryPIC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDiryPIC.Size = new System.Drawing.Size(64, 22);
            this.cmdDiryPIC.TabIndex = 18;
            this.cmdDiryPIC.Text = "{{Dateiordner}} Ändern...§08696§";
            this.cmdDiryPIC.UseVisualStyleBackColor = false;
            this.cmdDiryPIC.Click += new System.EventHandler(this.cmdDiryPIC_Click);
            // 
            // cboAudioFormatAsFile
            // 
            this.cboAudioFormatAsFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAudioFormatAsFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudioFormatAsFile.FormattingEnabled = true;
            this.cboAudioFormatAsFile.Location = new System.Drawing.Point(144, 101);
            this.cboAudioFormatAsFile.Name = "cboAudioFormatAsFile";
            this.cboAudioFormatAsFile.Size = new System.Drawing.Size(208, 22);
            this.cboAudioFormatAsFile.TabIndex = 10;
            this.cboAudioFormatAsFile.Visible = false;
            // 
            // tpgTiming
            // 
            this.tpgTiming.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgTiming.Controls.Add(this.pnlAudio);
            this.tpgTiming.Controls.Add(this.lblDurationCapt_4);
            this.tpgTiming.Controls.Add(this.lblDurationCapt_3);
            this.tpgTiming.Controls.Add(this.lblDurationCapt_2);
            this.tpgTiming.Controls.Add(this.lblDurationCapt_1);
            this.tpgTiming.Controls.Add(this.lblTimingTitle);
            this.tpgTiming.Controls.Add(this.pnlDuration);
            this.tpgTiming.Controls.Add(this.lblDurationUnit_4);
            this.tpgTiming.Controls.Add(this.txtDuration_4);
            this.tpgTiming.Controls.Add(this.lblDurationUnit_3);
            this.tpgTiming.Controls.Add(this.txtDuration_3);
            this.tpgTiming.Controls.Add(this.lblDurationUnit_2);
            this.tpgTiming.Controls.Add(this.txtDuration_2);
            this.tpgTiming.Controls.Add(this.lblDurationUnit_1);
            this.tpgTiming.Controls.Add(this.txtDuration_1);
            this.tpgTiming.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgTiming.Location = new System.Drawing.Point(4, 23);
            this.tpgTiming.Name = "tpgTiming";
            this.tpgTiming.Size = new System.Drawing.Size(472, 389);
            this.tpgTiming.TabIndex = 5;
            this.tpgTiming.Text = "Zeitablauf§09332§";
            // 
            // pnlAudio
            // 
            this.pnlAudio.Controls.Add(this.lblBackgroundMusicVolumeUnit);
            this.pnlAudio.Controls.Add(this.txtBackgroundMusicVolume);
            this.pnlAudio.Controls.Add(this.chkBackgroundMusic);
            this.pnlAudio.Controls.Add(this.chkAudioComment_2);
            this.pnlAudio.Controls.Add(this.chkAudioForm_2);
            this.pnlAudio.Controls.Add(this.chkAudioPhr_2);
            this.pnlAudio.Controls.Add(this.chkAudioWrd_2);
            this.pnlAudio.Controls.Add(this.lblAudioTitle_2);
            this.pnlAudio.Controls.Add(this.chkAudioComment_1);
            this.pnlAudio.Controls.Add(this.chkAudioForm_1);
            this.pnlAudio.Controls.Add(this.chkAudioPhr_1);
            this.pnlAudio.Controls.Add(this.chkAudioWrd_1);
            this.pnlAudio.Controls.Add(this.lblAudioTitle_1);
            this.pnlAudio.Location = new System.Drawing.Point(8, 253);
            this.pnlAudio.Name = "pnlAudio";
            this.pnlAudio.Size = new System.Drawing.Size(462, 135);
            this.pnlAudio.TabIndex = 14;
            this.pnlAudio.Visible = false;
            // 
            // lblBackgroundMusicVolumeUnit
            // 
            this.lblBackgroundMusicVolumeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBackgroundMusicVolumeUnit.AutoSize = true;
            this.lblBackgroundMusicVolumeUnit.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblBackgroundMusicVolumeUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBackgroundMusicVolumeUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBackgroundMusicVolumeUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblBackgroundMusicVolumeUnit.Location = new System.Drawing.Point(267, 109);
            this.lblBackgroundMusicVolumeUnit.Name = "lblBackgroundMusicVolumeUnit";
            this.lblBackgroundMusicVolumeUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBackgroundMusicVolumeUnit.Size = new System.Drawing.Size(155, 14);
            this.lblBackgroundMusicVolumeUnit.TabIndex = 13;
            this.lblBackgroundMusicVolumeUnit.Text = "{{X}}% der Lautstärke§09362§";
            this.lblBackgroundMusicVolumeUnit.Visible = false;
            // 
            // txtBackgroundMusicVolume
            // 
            this.txtBackgroundMusicVolume.Location = new System.Drawing.Point(221, 106);
            this.txtBackgroundMusicVolume.Name = "txtBackgroundMusicVolume";
            this.txtBackgroundMusicVolume.Size = new System.Drawing.Size(40, 20);
            this.txtBackgroundMusicVolume.TabIndex = 12;
            this.txtBackgroundMusicVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBackgroundMusicVolume.Visible = false;
            // 
            // chkBackgroundMusic
            // 
            this.chkBackgroundMusic.AutoSize = true;
            this.chkBackgroundMusic.Checked = true;
            this.chkBackgroundMusic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBackgroundMusic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkBackgroundMusic.Location = new System.Drawing.Point(11, 108);
            this.chkBackgroundMusic.Name = "chkBackgroundMusic";
            this.chkBackgroundMusic.Size = new System.Drawing.Size(200, 18);
            this.chkBackgroundMusic.TabIndex = 11;
            this.chkBackgroundMusic.Text = "Hintergrundmusik einbinden§09363§";
            this.chkBackgroundMusic.UseVisualStyleBackColor = true;
            this.chkBackgroundMusic.Visible = false;
            this.chkBackgroundMusic.CheckedChanged += new System.EventHandler(this.chkBackgroundMusic_CheckedChanged);
            // 
            // chkAudioComment_2
            // 
            this.chkAudioComment_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioComment_2.AutoSize = true;
            this.chkAudioComment_2.Location = new System.Drawing.Point(237, 76);
            this.chkAudioComment_2.Name = "chkAudioComment_2";
            this.chkAudioComment_2.Size = new System.Drawing.Size(135, 18);
            this.chkAudioComment_2.TabIndex = 10;
            this.chkAudioComment_2.Text = "Anmerkungen§09333§";
            this.chkAudioComment_2.UseVisualStyleBackColor = true;
            // 
            // chkAudioForm_2
            // 
            this.chkAudioForm_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioForm_2.AutoSize = true;
            this.chkAudioForm_2.Location = new System.Drawing.Point(237, 58);
            this.chkAudioForm_2.Name = "chkAudioForm_2";
            this.chkAudioForm_2.Size = new System.Drawing.Size(104, 18);
            this.chkAudioForm_2.TabIndex = 9;
            this.chkAudioForm_2.Text = "Formen§09334§";
            this.chkAudioForm_2.UseVisualStyleBackColor = true;
            // 
            // chkAudioPhr_2
            // 
            this.chkAudioPhr_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioPhr_2.AutoSize = true;
            this.chkAudioPhr_2.Location = new System.Drawing.Point(237, 40);
            this.chkAudioPhr_2.Name = "chkAudioPhr_2";
            this.chkAudioPhr_2.Size = new System.Drawing.Size(96, 18);
            this.chkAudioPhr_2.TabIndex = 8;
            this.chkAudioPhr_2.Text = "Sätze§09335§";
            this.chkAudioPhr_2.UseVisualStyleBackColor = true;
            // 
            // chkAudioWrd_2
            // 
            this.chkAudioWrd_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioWrd_2.AutoSize = true;
            this.chkAudioWrd_2.Location = new System.Drawing.Point(237, 22);
            this.chkAudioWrd_2.Name = "chkAudioWrd_2";
            this.chkAudioWrd_2.Size = new System.Drawing.Size(153, 18);
            this.chkAudioWrd_2.TabIndex = 7;
            this.chkAudioWrd_2.Text = "V+n{{keywords}}§09336§";
            this.chkAudioWrd_2.UseVisualStyleBackColor = true;
            // 
            // lblAudioTitle_2
            // 
            this.lblAudioTitle_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAudioTitle_2.AutoSize = true;
            this.lblAudioTitle_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioTitle_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioTitle_2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAudioTitle_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioTitle_2.Location = new System.Drawing.Point(234, 0);
            this.lblAudioTitle_2.Name = "lblAudioTitle_2";
            this.lblAudioTitle_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioTitle_2.Size = new System.Drawing.Size(223, 16);
            this.lblAudioTitle_2.TabIndex = 6;
            this.lblAudioTitle_2.Text = "In Sprache 2 vorsprechen:§09337§";
            // 
            // chkAudioComment_1
            // 
            this.chkAudioComment_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioComment_1.AutoSize = true;
            this.chkAudioComment_1.Location = new System.Drawing.Point(11, 76);
            this.chkAudioComment_1.Name = "chkAudioComment_1";
            this.chkAudioComment_1.Size = new System.Drawing.Size(135, 18);
            this.chkAudioComment_1.TabIndex = 5;
            this.chkAudioComment_1.Text = "Anmerkungen§09338§";
            this.chkAudioComment_1.UseVisualStyleBackColor = true;
            // 
            // chkAudioForm_1
            // 
            this.chkAudioForm_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioForm_1.AutoSize = true;
            this.chkAudioForm_1.Location = new System.Drawing.Point(11, 58);
            this.chkAudioForm_1.Name = "chkAudioForm_1";
            this.chkAudioForm_1.Size = new System.Drawing.Size(104, 18);
            this.chkAudioForm_1.TabIndex = 4;
            this.chkAudioForm_1.Text = "Formen§09339§";
            this.chkAudioForm_1.UseVisualStyleBackColor = true;
            // 
            // chkAudioPhr_1
            // 
            this.chkAudioPhr_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioPhr_1.AutoSize = true;
            this.chkAudioPhr_1.Location = new System.Drawing.Point(11, 40);
            this.chkAudioPhr_1.Name = "chkAudioPhr_1";
            this.chkAudioPhr_1.Size = new System.Drawing.Size(96, 18);
            this.chkAudioPhr_1.TabIndex = 3;
            this.chkAudioPhr_1.Text = "Sätze§09340§";
            this.chkAudioPhr_1.UseVisualStyleBackColor = true;
            // 
            // chkAudioWrd_1
            // 
            this.chkAudioWrd_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAudioWrd_1.AutoSize = true;
            this.chkAudioWrd_1.Location = new System.Drawing.Point(11, 22);
            this.chkAudioWrd_1.Name = "chkAudioWrd_1";
            this.chkAudioWrd_1.Size = new System.Drawing.Size(153, 18);
            this.chkAudioWrd_1.TabIndex = 2;
            this.chkAudioWrd_1.Text = "V+n{{keywords}}§09341§";
            this.chkAudioWrd_1.UseVisualStyleBackColor = true;
            // 
            // lblAudioTitle_1
            // 
            this.lblAudioTitle_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAudioTitle_1.AutoSize = true;
            this.lblAudioTitle_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAudioTitle_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAudioTitle_1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAudioTitle_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAudioTitle_1.Location = new System.Drawing.Point(8, 0);
            this.lblAudioTitle_1.Name = "lblAudioTitle_1";
            this.lblAudioTitle_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAudioTitle_1.Size = new System.Drawing.Size(223, 16);
            this.lblAudioTitle_1.TabIndex = 1;
            this.lblAudioTitle_1.Text = "In Sprache 1 vorsprechen:§09342§";
            // 
            // lblDurationCapt_4
            // 
            this.lblDurationCapt_4.AutoSize = true;
            this.lblDurationCapt_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationCapt_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationCapt_4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDurationCapt_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationCapt_4.Location = new System.Drawing.Point(16, 113);
            this.lblDurationCapt_4.Name = "lblDurationCapt_4";
            this.lblDurationCapt_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationCapt_4.Size = new System.Drawing.Size(78, 14);
            this.lblDurationCapt_4.TabIndex = 10;
            this.lblDurationCapt_4.Text = "Bild 4:§09343§";
            this.lblDurationCapt_4.Visible = false;
            // 
            // lblDurationCapt_3
            // 
            this.lblDurationCapt_3.AutoSize = true;
            this.lblDurationCapt_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationCapt_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationCapt_3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDurationCapt_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationCapt_3.Location = new System.Drawing.Point(16, 91);
            this.lblDurationCapt_3.Name = "lblDurationCapt_3";
            this.lblDurationCapt_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationCapt_3.Size = new System.Drawing.Size(78, 14);
            this.lblDurationCapt_3.TabIndex = 7;
            this.lblDurationCapt_3.Text = "Bild 3:§09344§";
            this.lblDurationCapt_3.Visible = false;
            // 
            // lblDurationCapt_2
            // 
            this.lblDurationCapt_2.AutoSize = true;
            this.lblDurationCapt_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationCapt_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationCapt_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDurationCapt_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationCapt_2.Location = new System.Drawing.Point(16, 69);
            this.lblDurationCapt_2.Name = "lblDurationCapt_2";
            this.lblDurationCapt_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationCapt_2.Size = new System.Drawing.Size(78, 14);
            this.lblDurationCapt_2.TabIndex = 4;
            this.lblDurationCapt_2.Text = "Bild 2:§09345§";
            this.lblDurationCapt_2.Visible = false;
            // 
            // lblDurationCapt_1
            // 
            this.lblDurationCapt_1.AutoSize = true;
            this.lblDurationCapt_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationCapt_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationCapt_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDurationCapt_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationCapt_1.Location = new System.Drawing.Point(16, 47);
            this.lblDurationCapt_1.Name = "lblDurationCapt_1";
            this.lblDurationCapt_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationCapt_1.Size = new System.Drawing.Size(78, 14);
            this.lblDurationCapt_1.TabIndex = 1;
            this.lblDurationCapt_1.Text = "Bild 1:§09346§";
            this.lblDurationCapt_1.Visible = false;
            // 
            // lblTimingTitle
            // 
            this.lblTimingTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimingTitle.AutoSize = true;
            this.lblTimingTitle.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblTimingTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimingTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTimingTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblTimingTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTimingTitle.Name = "lblTimingTitle";
            this.lblTimingTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimingTitle.Size = new System.Drawing.Size(394, 16);
            this.lblTimingTitle.TabIndex = 0;
            this.lblTimingTitle.Text = "Anzeigedauer der einzelnen Bilder eines V+eintrags:§09347§";
            // 
            // pnlDuration
            // 
            this.pnlDuration.Controls.Add(this.lblVideoFrameRateCapt);
            this.pnlDuration.Controls.Add(this.lblVideoFrameRateUnit);
            this.pnlDuration.Controls.Add(this.txtVideoFrameRate);
            this.pnlDuration.Controls.Add(this.Label3);
            this.pnlDuration.Controls.Add(this.lblAddDurationPerChar_2);
            this.pnlDuration.Controls.Add(this.lblAddDurationPerChar_1);
            this.pnlDuration.Controls.Add(this.lblAddDurationPerCharUnit_2);
            this.pnlDuration.Controls.Add(this.txtAddDurationPerChar_2);
            this.pnlDuration.Controls.Add(this.lblAddDurationPerCharUnit_1);
            this.pnlDuration.Controls.Add(this.txtAddDurationPerChar_1);
            this.pnlDuration.Controls.Add(this.lblDurationUnitPause);
            this.pnlDuration.Controls.Add(this.txtDurationPause);
            this.pnlDuration.Location = new System.Drawing.Point(8, 132);
            this.pnlDuration.Name = "pnlDuration";
            this.pnlDuration.Size = new System.Drawing.Size(463, 101);
            this.pnlDuration.TabIndex = 13;
            this.pnlDuration.Visible = false;
            // 
            // lblVideoFrameRateCapt
            // 
            this.lblVideoFrameRateCapt.AutoSize = true;
            this.lblVideoFrameRateCapt.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVideoFrameRateCapt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVideoFrameRateCapt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblVideoFrameRateCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVideoFrameRateCapt.Location = new System.Drawing.Point(8, 81);
            this.lblVideoFrameRateCapt.Name = "lblVideoFrameRateCapt";
            this.lblVideoFrameRateCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVideoFrameRateCapt.Size = new System.Drawing.Size(91, 14);
            this.lblVideoFrameRateCapt.TabIndex = 9;
            this.lblVideoFrameRateCapt.Text = "Video-Framerate:";
            // 
            // lblVideoFrameRateUnit
            // 
            this.lblVideoFrameRateUnit.AutoSize = true;
            this.lblVideoFrameRateUnit.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVideoFrameRateUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVideoFrameRateUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVideoFrameRateUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVideoFrameRateUnit.Location = new System.Drawing.Point(283, 81);
            this.lblVideoFrameRateUnit.Name = "lblVideoFrameRateUnit";
            this.lblVideoFrameRateUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVideoFrameRateUnit.Size = new System.Drawing.Size(149, 14);
            this.lblVideoFrameRateUnit.TabIndex = 11;
            this.lblVideoFrameRateUnit.Text = "Frames pro Sekunde§09348§";
            // 
            // txtVideoFrameRate
            // 
            this.txtVideoFrameRate.AcceptsReturn = true;
            this.txtVideoFrameRate.BackColor = System.Drawing.SystemColors.Window;
            this.txtVideoFrameRate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVideoFrameRate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtVideoFrameRate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVideoFrameRate.Location = new System.Drawing.Point(237, 78);
            this.txtVideoFrameRate.MaxLength = 0;
            this.txtVideoFrameRate.Name = "txtVideoFrameRate";
            this.txtVideoFrameRate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtVideoFrameRate.Size = new System.Drawing.Size(40, 20);
            this.txtVideoFrameRate.TabIndex = 10;
            this.txtVideoFrameRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Label3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label3.Location = new System.Drawing.Point(8, 3);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(212, 14);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "Pause vor der nächsten Bildfolge:§09349§";
            // 
            // lblAddDurationPerChar_2
            // 
            this.lblAddDurationPerChar_2.AutoSize = true;
            this.lblAddDurationPerChar_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAddDurationPerChar_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddDurationPerChar_2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblAddDurationPerChar_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAddDurationPerChar_2.Location = new System.Drawing.Point(8, 53);
            this.lblAddDurationPerChar_2.Name = "lblAddDurationPerChar_2";
            this.lblAddDurationPerChar_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddDurationPerChar_2.Size = new System.Drawing.Size(152, 14);
            this.lblAddDurationPerChar_2.TabIndex = 6;
            this.lblAddDurationPerChar_2.Text = "Zusätzliche Lesezeit:§09350§";
            // 
            // lblAddDurationPerChar_1
            // 
            this.lblAddDurationPerChar_1.AutoSize = true;
            this.lblAddDurationPerChar_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAddDurationPerChar_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddDurationPerChar_1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblAddDurationPerChar_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAddDurationPerChar_1.Location = new System.Drawing.Point(8, 31);
            this.lblAddDurationPerChar_1.Name = "lblAddDurationPerChar_1";
            this.lblAddDurationPerChar_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddDurationPerChar_1.Size = new System.Drawing.Size(152, 14);
            this.lblAddDurationPerChar_1.TabIndex = 3;
            this.lblAddDurationPerChar_1.Text = "Zusätzliche Lesezeit:§09351§";
            // 
            // lblAddDurationPerCharUnit_2
            // 
            this.lblAddDurationPerCharUnit_2.AutoSize = true;
            this.lblAddDurationPerCharUnit_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAddDurationPerCharUnit_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddDurationPerCharUnit_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAddDurationPerCharUnit_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAddDurationPerCharUnit_2.Location = new System.Drawing.Point(283, 53);
            this.lblAddDurationPerCharUnit_2.Name = "lblAddDurationPerCharUnit_2";
            this.lblAddDurationPerCharUnit_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddDurationPerCharUnit_2.Size = new System.Drawing.Size(179, 14);
            this.lblAddDurationPerCharUnit_2.TabIndex = 8;
            this.lblAddDurationPerCharUnit_2.Text = "Sekunden pro 100 Zeichen§09352§";
            // 
            // txtAddDurationPerChar_2
            // 
            this.txtAddDurationPerChar_2.AcceptsReturn = true;
            this.txtAddDurationPerChar_2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddDurationPerChar_2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddDurationPerChar_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAddDurationPerChar_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddDurationPerChar_2.Location = new System.Drawing.Point(237, 50);
            this.txtAddDurationPerChar_2.MaxLength = 0;
            this.txtAddDurationPerChar_2.Name = "txtAddDurationPerChar_2";
            this.txtAddDurationPerChar_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddDurationPerChar_2.Size = new System.Drawing.Size(40, 20);
            this.txtAddDurationPerChar_2.TabIndex = 7;
            this.txtAddDurationPerChar_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAddDurationPerCharUnit_1
            // 
            this.lblAddDurationPerCharUnit_1.AutoSize = true;
            this.lblAddDurationPerCharUnit_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAddDurationPerCharUnit_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddDurationPerCharUnit_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAddDurationPerCharUnit_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAddDurationPerCharUnit_1.Location = new System.Drawing.Point(283, 31);
            this.lblAddDurationPerCharUnit_1.Name = "lblAddDurationPerCharUnit_1";
            this.lblAddDurationPerCharUnit_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddDurationPerCharUnit_1.Size = new System.Drawing.Size(179, 14);
            this.lblAddDurationPerCharUnit_1.TabIndex = 5;
            this.lblAddDurationPerCharUnit_1.Text = "Sekunden pro 100 Zeichen§09353§";
            // 
            // txtAddDurationPerChar_1
            // 
            this.txtAddDurationPerChar_1.AcceptsReturn = true;
            this.txtAddDurationPerChar_1.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddDurationPerChar_1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddDurationPerChar_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAddDurationPerChar_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAddDurationPerChar_1.Location = new System.Drawing.Point(237, 28);
            this.txtAddDurationPerChar_1.MaxLength = 0;
            this.txtAddDurationPerChar_1.Name = "txtAddDurationPerChar_1";
            this.txtAddDurationPerChar_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAddDurationPerChar_1.Size = new System.Drawing.Size(40, 20);
            this.txtAddDurationPerChar_1.TabIndex = 4;
            this.txtAddDurationPerChar_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDurationUnitPause
            // 
            this.lblDurationUnitPause.AutoSize = true;
            this.lblDurationUnitPause.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationUnitPause.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationUnitPause.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDurationUnitPause.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationUnitPause.Location = new System.Drawing.Point(283, 3);
            this.lblDurationUnitPause.Name = "lblDurationUnitPause";
            this.lblDurationUnitPause.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationUnitPause.Size = new System.Drawing.Size(97, 14);
            this.lblDurationUnitPause.TabIndex = 2;
            this.lblDurationUnitPause.Text = "Sekunden§09354§";
            // 
            // txtDurationPause
            // 
            this.txtDurationPause.AcceptsReturn = true;
            this.txtDurationPause.BackColor = System.Drawing.SystemColors.Window;
            this.txtDurationPause.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDurationPause.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDurationPause.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDurationPause.Location = new System.Drawing.Point(237, 0);
            this.txtDurationPause.MaxLength = 0;
            this.txtDurationPause.Name = "txtDurationPause";
            this.txtDurationPause.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDurationPause.Size = new System.Drawing.Size(40, 20);
            this.txtDurationPause.TabIndex = 1;
            this.txtDurationPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDurationUnit_4
            // 
            this.lblDurationUnit_4.AutoSize = true;
            this.lblDurationUnit_4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationUnit_4.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationUnit_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDurationUnit_4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationUnit_4.Location = new System.Drawing.Point(291, 113);
            this.lblDurationUnit_4.Name = "lblDurationUnit_4";
            this.lblDurationUnit_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationUnit_4.Size = new System.Drawing.Size(97, 14);
            this.lblDurationUnit_4.TabIndex = 12;
            this.lblDurationUnit_4.Text = "Sekunden§09355§";
            this.lblDurationUnit_4.Visible = false;
            // 
            // txtDuration_4
            // 
            this.txtDuration_4.AcceptsReturn = true;
            this.txtDuration_4.BackColor = System.Drawing.SystemColors.Window;
            this.txtDuration_4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDuration_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDuration_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuration_4.Location = new System.Drawing.Point(245, 110);
            this.txtDuration_4.MaxLength = 0;
            this.txtDuration_4.Name = "txtDuration_4";
            this.txtDuration_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDuration_4.Size = new System.Drawing.Size(40, 20);
            this.txtDuration_4.TabIndex = 11;
            this.txtDuration_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDuration_4.Visible = false;
            // 
            // lblDurationUnit_3
            // 
            this.lblDurationUnit_3.AutoSize = true;
            this.lblDurationUnit_3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationUnit_3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationUnit_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDurationUnit_3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationUnit_3.Location = new System.Drawing.Point(291, 91);
            this.lblDurationUnit_3.Name = "lblDurationUnit_3";
            this.lblDurationUnit_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationUnit_3.Size = new System.Drawing.Size(97, 14);
            this.lblDurationUnit_3.TabIndex = 9;
            this.lblDurationUnit_3.Text = "Sekunden§09356§";
            this.lblDurationUnit_3.Visible = false;
            // 
            // txtDuration_3
            // 
            this.txtDuration_3.AcceptsReturn = true;
            this.txtDuration_3.BackColor = System.Drawing.SystemColors.Window;
            this.txtDuration_3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDuration_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDuration_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuration_3.Location = new System.Drawing.Point(245, 88);
            this.txtDuration_3.MaxLength = 0;
            this.txtDuration_3.Name = "txtDuration_3";
            this.txtDuration_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDuration_3.Size = new System.Drawing.Size(40, 20);
            this.txtDuration_3.TabIndex = 8;
            this.txtDuration_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDuration_3.Visible = false;
            // 
            // lblDurationUnit_2
            // 
            this.lblDurationUnit_2.AutoSize = true;
            this.lblDurationUnit_2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationUnit_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationUnit_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDurationUnit_2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationUnit_2.Location = new System.Drawing.Point(291, 69);
            this.lblDurationUnit_2.Name = "lblDurationUnit_2";
            this.lblDurationUnit_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationUnit_2.Size = new System.Drawing.Size(97, 14);
            this.lblDurationUnit_2.TabIndex = 6;
            this.lblDurationUnit_2.Text = "Sekunden§09357§";
            this.lblDurationUnit_2.Visible = false;
            // 
            // txtDuration_2
            // 
            this.txtDuration_2.AcceptsReturn = true;
            this.txtDuration_2.BackColor = System.Drawing.SystemColors.Window;
            this.txtDuration_2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDuration_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDuration_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuration_2.Location = new System.Drawing.Point(245, 66);
            this.txtDuration_2.MaxLength = 0;
            this.txtDuration_2.Name = "txtDuration_2";
            this.txtDuration_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDuration_2.Size = new System.Drawing.Size(40, 20);
            this.txtDuration_2.TabIndex = 5;
            this.txtDuration_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDuration_2.Visible = false;
            // 
            // lblDurationUnit_1
            // 
            this.lblDurationUnit_1.AutoSize = true;
            this.lblDurationUnit_1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDurationUnit_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDurationUnit_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDurationUnit_1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDurationUnit_1.Location = new System.Drawing.Point(291, 47);
            this.lblDurationUnit_1.Name = "lblDurationUnit_1";
            this.lblDurationUnit_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDurationUnit_1.Size = new System.Drawing.Size(97, 14);
            this.lblDurationUnit_1.TabIndex = 3;
            this.lblDurationUnit_1.Text = "Sekunden§09358§";
            this.lblDurationUnit_1.Visible = false;
            // 
            // txtDuration_1
            // 
            this.txtDuration_1.AcceptsReturn = true;
            this.txtDuration_1.BackColor = System.Drawing.SystemColors.Window;
            this.txtDuration_1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDuration_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDuration_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDuration_1.Location = new System.Drawing.Point(245, 44);
            this.txtDuration_1.MaxLength = 0;
            this.txtDuration_1.Name = "txtDuration_1";
            this.txtDuration_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDuration_1.Size = new System.Drawing.Size(40, 20);
            this.txtDuration_1.TabIndex = 2;
            this.txtDuration_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDuration_1.Visible = false;
            // 
            // tpgFolder
            // 
            this.tpgFolder.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgFolder.Controls.Add(this.txtFolderNum);
            this.tpgFolder.Controls.Add(this.lblFolderElementInfo);
            this.tpgFolder.Controls.Add(this.lblFolderNameExample);
            this.tpgFolder.Controls.Add(this.lblFolderNumInfo);
            this.tpgFolder.Controls.Add(this.lblFolderNum);
            this.tpgFolder.Controls.Add(this.lblFolderName);
            this.tpgFolder.Controls.Add(this.txtFolderName);
            this.tpgFolder.Controls.Add(this.cboFolderElement);
            this.tpgFolder.Controls.Add(this.pnlSplitVideos);
            this.tpgFolder.Controls.Add(this.pnlSplitFolders);
            this.tpgFolder.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tpgFolder.Location = new System.Drawing.Point(4, 23);
            this.tpgFolder.Name = "tpgFolder";
            this.tpgFolder.Size = new System.Drawing.Size(472, 389);
            this.tpgFolder.TabIndex = 3;
            this.tpgFolder.Text = "Dateiname(n)§08697§";
            // 
            // txtFolderNum
            // 
            this.txtFolderNum.Location = new System.Drawing.Point(200, 232);
            this.txtFolderNum.Name = "txtFolderNum";
            this.txtFolderNum.Size = new System.Drawing.Size(40, 20);
            this.txtFolderNum.TabIndex = 7;
            this.txtFolderNum.Text = "1";
            this.txtFolderNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFolderNum.TextChanged += new System.EventHandler(this.txtFolderNum_TextChanged);
            // 
            // lblFolderElementInfo
            // 
            this.lblFolderElementInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderElementInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFolderElementInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFolderElementInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFolderElementInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFolderElementInfo.Location = new System.Drawing.Point(16, 40);
            this.lblFolderElementInfo.Name = "lblFolderElementInfo";
            this.lblFolderElementInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFolderElementInfo.Size = new System.Drawing.Size(432, 56);
            this.lblFolderElementInfo.TabIndex = 1;
            this.lblFolderElementInfo.Text = "#";
            // 
            // lblFolderNameExample
            // 
            this.lblFolderNameExample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderNameExample.AutoSize = true;
            this.lblFolderNameExample.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFolderNameExample.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFolderNameExample.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFolderNameExample.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFolderNameExample.Location = new System.Drawing.Point(16, 136);
            this.lblFolderNameExample.Name = "lblFolderNameExample";
            this.lblFolderNameExample.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFolderNameExample.Size = new System.Drawing.Size(352, 14);
            this.lblFolderNameExample.TabIndex = 4;
            this.lblFolderNameExample.Text = "Beispielergebnis: (bitte fügen Sie oben Text und Platzhalter ein)§08700§";
            // 
            // lblFolderNumInfo
            // 
            this.lblFolderNumInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderNumInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFolderNumInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFolderNumInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFolderNumInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFolderNumInfo.Location = new System.Drawing.Point(16, 160);
            this.lblFolderNumInfo.Name = "lblFolderNumInfo";
            this.lblFolderNumInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFolderNumInfo.Size = new System.Drawing.Size(432, 72);
            this.lblFolderNumInfo.TabIndex = 5;
            this.lblFolderNumInfo.Text = "#";
            // 
            // lblFolderNum
            // 
            this.lblFolderNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderNum.AutoSize = true;
            this.lblFolderNum.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFolderNum.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFolderNum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFolderNum.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFolderNum.Location = new System.Drawing.Point(16, 235);
            this.lblFolderNum.Name = "lblFolderNum";
            this.lblFolderNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFolderNum.Size = new System.Drawing.Size(210, 14);
            this.lblFolderNum.TabIndex = 6;
            this.lblFolderNum.Text = "Fortlaufende Nummer beginnt bei:§08701§";
            // 
            // lblFolderName
            // 
            this.lblFolderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFolderName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFolderName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFolderName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFolderName.Location = new System.Drawing.Point(16, 16);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFolderName.Size = new System.Drawing.Size(302, 16);
            this.lblFolderName.TabIndex = 0;
            this.lblFolderName.Text = "Lektionsname für die Ausgabedateien:§08702§";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolderName.HideSelection = false;
            this.txtFolderName.Location = new System.Drawing.Point(19, 104);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(277, 20);
            this.txtFolderName.TabIndex = 2;
            this.txtFolderName.TextChanged += new System.EventHandler(this.txtFolderName_TextChanged);
            // 
            // cboFolderElement
            // 
            this.cboFolderElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFolderElement.DropDownHeight = 240;
            this.cboFolderElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolderElement.FormattingEnabled = true;
            this.cboFolderElement.IntegralHeight = false;
            this.cboFolderElement.Location = new System.Drawing.Point(304, 104);
            this.cboFolderElement.MaxDropDownItems = 11;
            this.cboFolderElement.Name = "cboFolderElement";
            this.cboFolderElement.Size = new System.Drawing.Size(144, 22);
            this.cboFolderElement.TabIndex = 3;
            this.cboFolderElement.SelectedIndexChanged += new System.EventHandler(this.cboFolderElement_SelectedIndexChanged);
            // 
            // pnlSplitVideos
            // 
            this.pnlSplitVideos.Controls.Add(this.lblSplitVideos);
            this.pnlSplitVideos.Controls.Add(this.lblVideoDuration);
            this.pnlSplitVideos.Controls.Add(this.lblVideoDurationUnit);
            this.pnlSplitVideos.Controls.Add(this.txtVideoDuration);
            this.pnlSplitVideos.Location = new System.Drawing.Point(8, 264);
            this.pnlSplitVideos.Name = "pnlSplitVideos";
            this.pnlSplitVideos.Size = new System.Drawing.Size(477, 58);
            this.pnlSplitVideos.TabIndex = 14;
            this.pnlSplitVideos.Visible = false;
            // 
            // lblSplitVideos
            // 
            this.lblSplitVideos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplitVideos.AutoSize = true;
            this.lblSplitVideos.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSplitVideos.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSplitVideos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSplitVideos.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSplitVideos.Location = new System.Drawing.Point(8, 8);
            this.lblSplitVideos.Name = "lblSplitVideos";
            this.lblSplitVideos.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSplitVideos.Size = new System.Drawing.Size(243, 16);
            this.lblSplitVideos.TabIndex = 14;
            this.lblSplitVideos.Text = "Aufteilung in mehrere Videos§09359§";
            // 
            // lblVideoDuration
            // 
            this.lblVideoDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVideoDuration.AutoSize = true;
            this.lblVideoDuration.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVideoDuration.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVideoDuration.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVideoDuration.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVideoDuration.Location = new System.Drawing.Point(8, 32);
            this.lblVideoDuration.Name = "lblVideoDuration";
            this.lblVideoDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVideoDuration.Size = new System.Drawing.Size(186, 14);
            this.lblVideoDuration.TabIndex = 13;
            this.lblVideoDuration.Text = "Videodauer jeweils maximal:§09360§";
            // 
            // lblVideoDurationUnit
            // 
            this.lblVideoDurationUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVideoDurationUnit.AutoSize = true;
            this.lblVideoDurationUnit.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVideoDurationUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVideoDurationUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVideoDurationUnit.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVideoDurationUnit.Location = new System.Drawing.Point(240, 32);
            this.lblVideoDurationUnit.Name = "lblVideoDurationUnit";
            this.lblVideoDurationUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVideoDurationUnit.Size = new System.Drawing.Size(86, 14);
            this.lblVideoDurationUnit.TabIndex = 12;
            this.lblVideoDurationUnit.Text = "Minuten§09361§";
            // 
            // txtVideoDuration
            // 
            this.txtVideoDuration.Location = new System.Drawing.Point(192, 29);
            this.txtVideoDuration.Name = "txtVideoDuration";
            this.txtVideoDuration.Size = new System.Drawing.Size(40, 20);
            this.txtVideoDuration.TabIndex = 11;
            this.txtVideoDuration.Text = "30";
            this.txtVideoDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlSplitFolders
            // 
            this.pnlSplitFolders.Controls.Add(this.lblFolderSize);
            this.pnlSplitFolders.Controls.Add(this.txtFolderSize);
            this.pnlSplitFolders.Controls.Add(this.lblSplitToFolders);
            this.pnlSplitFolders.Controls.Add(this.optFolderSize);
            this.pnlSplitFolders.Controls.Add(this.optOneFolder);
            this.pnlSplitFolders.Location = new System.Drawing.Point(8, 264);
            this.pnlSplitFolders.Name = "pnlSplitFolders";
            this.pnlSplitFolders.Size = new System.Drawing.Size(477, 84);
            this.pnlSplitFolders.TabIndex = 13;
            this.pnlSplitFolders.Visible = false;
            // 
            // lblFolderSize
            // 
            this.lblFolderSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFolderSize.AutoSize = true;
            this.lblFolderSize.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblFolderSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFolderSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFolderSize.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblFolderSize.Location = new System.Drawing.Point(243, 54);
            this.lblFolderSize.Name = "lblFolderSize";
            this.lblFolderSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFolderSize.Size = new System.Drawing.Size(113, 14);
            this.lblFolderSize.TabIndex = 12;
            this.lblFolderSize.Text = "Grafikdateien§08698§";
            // 
            // txtFolderSize
            // 
            this.txtFolderSize.Location = new System.Drawing.Point(195, 50);
            this.txtFolderSize.Name = "txtFolderSize";
            this.txtFolderSize.Size = new System.Drawing.Size(40, 20);
            this.txtFolderSize.TabIndex = 11;
            this.txtFolderSize.Text = "250";
            this.txtFolderSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFolderSize.TextChanged += new System.EventHandler(this.txtFolderSize_TextChanged);
            // 
            // lblSplitToFolders
            // 
            this.lblSplitToFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplitToFolders.AutoSize = true;
            this.lblSplitToFolders.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSplitToFolders.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSplitToFolders.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSplitToFolders.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSplitToFolders.Location = new System.Drawing.Point(8, 8);
            this.lblSplitToFolders.Name = "lblSplitToFolders";
            this.lblSplitToFolders.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSplitToFolders.Size = new System.Drawing.Size(320, 16);
            this.lblSplitToFolders.TabIndex = 8;
            this.lblSplitToFolders.Text = "Aufteilung in ein oder mehrere Lektionen§08699§";
            // 
            // optFolderSize
            // 
            this.optFolderSize.AutoSize = true;
            this.optFolderSize.Checked = true;
            this.optFolderSize.Location = new System.Drawing.Point(11, 52);
            this.optFolderSize.Name = "optFolderSize";
            this.optFolderSize.Size = new System.Drawing.Size(217, 18);
            this.optFolderSize.TabIndex = 10;
            this.optFolderSize.TabStop = true;
            this.optFolderSize.Text = "Lektionsgröße jeweils maximal:§08703§";
            this.optFolderSize.UseVisualStyleBackColor = true;
            this.optFolderSize.CheckedChanged += new System.EventHandler(this.optMISC_CheckedChanged);
            // 
            // optOneFolder
            // 
            this.optOneFolder.AutoSize = true;
            this.optOneFolder.Location = new System.Drawing.Point(11, 32);
            this.optOneFolder.Name = "optOneFolder";
            this.optOneFolder.Size = new System.Drawing.Size(276, 18);
            this.optOneFolder.TabIndex = 9;
            this.optOneFolder.Text = "Alles unter einem Lektionsnamen speichern§08704§";
            this.optOneFolder.UseVisualStyleBackColor = true;
            this.optOneFolder.CheckedChanged += new System.EventHandler(this.optMISC_CheckedChanged);
            // 
            // wSmartMobile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabSmartMobile);
            this.Name = "wSmartMobile";
            this.Size = new System.Drawing.Size(506, 439);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.tabSmartMobile.ResumeLayout(false);
            this.tpgSimple.ResumeLayout(false);
            this.tpgSimple.PerformLayout();
            this.tpgContent.ResumeLayout(false);
            this.tpgContent.PerformLayout();
            this.tpgSys.ResumeLayout(false);
            this.tpgSys.PerformLayout();
            this.pnlSys.ResumeLayout(false);
            this.pnlSys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLearnSys)).EndInit();
            this.pnlSort.ResumeLayout(false);
            this.tpgFormat.ResumeLayout(false);
            this.tpgFormat.PerformLayout();
            this.pnlLayout.ResumeLayout(false);
            this.pnlLayout.PerformLayout();
            this.tpgTiming.ResumeLayout(false);
            this.tpgTiming.PerformLayout();
            this.pnlAudio.ResumeLayout(false);
            this.pnlAudio.PerformLayout();
            this.pnlDuration.ResumeLayout(false);
            this.pnlDuration.PerformLayout();
            this.tpgFolder.ResumeLayout(false);
            this.tpgFolder.PerformLayout();
            this.pnlSplitVideos.ResumeLayout(false);
            this.pnlSplitVideos.PerformLayout();
            this.pnlSplitFolders.ResumeLayout(false);
            this.pnlSplitFolders.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
