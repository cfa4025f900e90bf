using System.Windows.Forms;

namespace Vok.GUI.Win.Editing
{
    partial class wMedia
    {
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tmrAutoRec = new System.Windows.Forms.Timer(this.components);
            this.spcMedia = new System.Windows.Forms.SplitContainer();
            this.pnlMark = new System.Windows.Forms.Panel();
            this.lblEntry = new System.Windows.Forms.Label();
            this.cmdEntryPrev = new System.Windows.Forms.Button();
            this.cmdEntryNext = new System.Windows.Forms.Button();
            this.lblMarkTitle = new System.Windows.Forms.Label();
            this.lblMark = new System.Windows.Forms.Label();
            this.cmdMarkPrev = new System.Windows.Forms.Button();
            this.cmdMarkNext = new System.Windows.Forms.Button();
            this.cmdCount = new System.Windows.Forms.Button();
            this.cboMarkFilter = new System.Windows.Forms.ComboBox();
            this.chkMarkLang1 = new System.Windows.Forms.CheckBox();
            this.chkMarkLang2 = new System.Windows.Forms.CheckBox();
            this.chkMarkWrd = new System.Windows.Forms.CheckBox();
            this.chkMarkPhr = new System.Windows.Forms.CheckBox();
            this.chkMarkGap = new System.Windows.Forms.CheckBox();
            this.chkMarkRig = new System.Windows.Forms.CheckBox();
            this.chkMarkWro = new System.Windows.Forms.CheckBox();
            this.chkMarkInf = new System.Windows.Forms.CheckBox();
            this.vscNum = new System.Windows.Forms.VScrollBar();
            this.picView_1 = new System.Windows.Forms.PictureBox();
            this.vscView_1 = new System.Windows.Forms.VScrollBar();
            this.picView_2 = new System.Windows.Forms.PictureBox();
            this.vscView_2 = new System.Windows.Forms.VScrollBar();
            this.tabMedia = new System.Windows.Forms.TabControl();
            this.cboPattern = new System.Windows.Forms.ComboBox();
            this.txtMedDiry = new System.Windows.Forms.TextBox();
            this.cmdMedDiry = new System.Windows.Forms.Button();
            this.lstMed = new System.Windows.Forms.ListBox();
            this.tpgMedia_0 = new System.Windows.Forms.TabPage();
            this.pnlOptAud = new System.Windows.Forms.Panel();
            this.optNoAud = new System.Windows.Forms.RadioButton();
            this.optOldAud = new System.Windows.Forms.RadioButton();
            this.txtOldKeyAud = new System.Windows.Forms.TextBox();
            this.lblOldSourceAud = new System.Windows.Forms.Label();
            this.txtOldSourceAud = new System.Windows.Forms.TextBox();
            this.cmdRestoreAud = new System.Windows.Forms.Button();
            this.optNewAud = new System.Windows.Forms.RadioButton();
            this.txtNewKeyAud = new System.Windows.Forms.TextBox();
            this.lblNewSourceAud = new System.Windows.Forms.Label();
            this.cboNewSourceAud = new System.Windows.Forms.ComboBox();
            this.cmdAddSourceAud = new System.Windows.Forms.Button();
            this.optRefAud = new System.Windows.Forms.RadioButton();
            this.txtRefKeyAud = new System.Windows.Forms.TextBox();
            this.lblRefSourceAud = new System.Windows.Forms.Label();
            this.txtRefSourceAud = new System.Windows.Forms.TextBox();
            this.tpgMedia_1 = new System.Windows.Forms.TabPage();
            this.pnlOptPic = new System.Windows.Forms.Panel();
            this.optNoPic = new System.Windows.Forms.RadioButton();
            this.optOldPic = new System.Windows.Forms.RadioButton();
            this.txtOldKeyPic = new System.Windows.Forms.TextBox();
            this.lblOldSourcePic = new System.Windows.Forms.Label();
            this.txtOldSourcePic = new System.Windows.Forms.TextBox();
            this.cmdRestorePic = new System.Windows.Forms.Button();
            this.optNewPic = new System.Windows.Forms.RadioButton();
            this.txtNewKeyPic = new System.Windows.Forms.TextBox();
            this.lblNewSourcePic = new System.Windows.Forms.Label();
            this.cboNewSourcePic = new System.Windows.Forms.ComboBox();
            this.cmdAddSourcePic = new System.Windows.Forms.Button();
            this.optRefPic = new System.Windows.Forms.RadioButton();
            this.txtRefKeyPic = new System.Windows.Forms.TextBox();
            this.lblRefSourcePic = new System.Windows.Forms.Label();
            this.txtRefSourcePic = new System.Windows.Forms.TextBox();
            this.tpgMedia_2 = new System.Windows.Forms.TabPage();
            this.pnlOptVid = new System.Windows.Forms.Panel();
            this.optNoVid = new System.Windows.Forms.RadioButton();
            this.optOldVid = new System.Windows.Forms.RadioButton();
            this.txtOldKeyVid = new System.Windows.Forms.TextBox();
            this.lblOldSourceVid = new System.Windows.Forms.Label();
            this.txtOldSourceVid = new System.Windows.Forms.TextBox();
            this.cmdRestoreVid = new System.Windows.Forms.Button();
            this.optNewVid = new System.Windows.Forms.RadioButton();
            this.txtNewKeyVid = new System.Windows.Forms.TextBox();
            this.lblNewSourceVid = new System.Windows.Forms.Label();
            this.cboNewSourceVid = new System.Windows.Forms.ComboBox();
            this.cmdAddSourceVid = new System.Windows.Forms.Button();
            this.optRefVid = new System.Windows.Forms.RadioButton();
            this.txtRefKeyVid = new System.Windows.Forms.TextBox();
            this.lblRefSourceVid = new System.Windows.Forms.Label();
            this.txtRefSourceVid = new System.Windows.Forms.TextBox();
            this.tpgMedia_3 = new System.Windows.Forms.TabPage();
            this.pnlOptTxt = new System.Windows.Forms.Panel();
            this.optNoTxt = new System.Windows.Forms.RadioButton();
            this.optOldTxt = new System.Windows.Forms.RadioButton();
            this.txtOldKeyTxt = new System.Windows.Forms.TextBox();
            this.lblOldSourceTxt = new System.Windows.Forms.Label();
            this.txtOldSourceTxt = new System.Windows.Forms.TextBox();
            this.cmdRestoreTxt = new System.Windows.Forms.Button();
            this.optNewTxt = new System.Windows.Forms.RadioButton();
            this.txtNewKeyTxt = new System.Windows.Forms.TextBox();
            this.lblNewSourceTxt = new System.Windows.Forms.Label();
            this.cboNewSourceTxt = new System.Windows.Forms.ComboBox();
            this.cmdAddSourceTxt = new System.Windows.Forms.Button();
            this.optRefTxt = new System.Windows.Forms.RadioButton();
            this.txtRefKeyTxt = new System.Windows.Forms.TextBox();
            this.lblRefSourceTxt = new System.Windows.Forms.Label();
            this.txtRefSourceTxt = new System.Windows.Forms.TextBox();
            this.tpgMedia_4 = new System.Windows.Forms.TabPage();
            this.pnlOptPho = new System.Windows.Forms.Panel();
            this.optNoPho = new System.Windows.Forms.RadioButton();
            this.optOldPho = new System.Windows.Forms.RadioButton();
            this.txtOldKeyPho = new System.Windows.Forms.TextBox();
            this.lblOldSourcePho = new System.Windows.Forms.Label();
            this.txtOldSourcePho = new System.Windows.Forms.TextBox();
            this.cmdRestorePho = new System.Windows.Forms.Button();
            this.optNewPho = new System.Windows.Forms.RadioButton();
            this.txtNewKeyPho = new System.Windows.Forms.TextBox();
            this.lblNewSourcePho = new System.Windows.Forms.Label();
            this.cboNewSourcePho = new System.Windows.Forms.ComboBox();
            this.cmdAddSourcePho = new System.Windows.Forms.Button();
            this.optRefPho = new System.Windows.Forms.RadioButton();
            this.txtRefKeyPho = new System.Windows.Forms.TextBox();
            this.lblRefSourcePho = new System.Windows.Forms.Label();
            this.txtRefSourcePho = new System.Windows.Forms.TextBox();
            this.picOscillation = new System.Windows.Forms.PictureBox();
            this.cmdPlaySel = new System.Windows.Forms.Button();
            this.cmdPlayNotSel = new System.Windows.Forms.Button();
            this.cmdCutSel = new System.Windows.Forms.Button();
            this.cmdCutNotSel = new System.Windows.Forms.Button();
            this.cmdSuggestCut = new System.Windows.Forms.Button();
            this.cmdNormalize = new System.Windows.Forms.Button();
            this.pnlPic = new System.Windows.Forms.Panel();
            this.picDisplay = new System.Windows.Forms.PictureBox();
            this.cmdPasteImage = new System.Windows.Forms.Button();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.cboFont = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cboStyle = new System.Windows.Forms.ComboBox();
            this.lblColorCapt = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblAlign = new System.Windows.Forms.Label();
            this.cmdBold = new System.Windows.Forms.Button();
            this.cmdItalic = new System.Windows.Forms.Button();
            this.cmdUnderline = new System.Windows.Forms.Button();
            this.cmdStrikethru = new System.Windows.Forms.Button();
            this.cmdBullet = new System.Windows.Forms.Button();
            this.cmdAlignLeft = new System.Windows.Forms.Button();
            this.cmdAlignCenter = new System.Windows.Forms.Button();
            this.cmdAlignRight = new System.Windows.Forms.Button();
            this.rtfInput = new System.Windows.Forms.RichTextBox();
            this.txtPho_0 = new System.Windows.Forms.TextBox();
            this.txtPho_1 = new System.Windows.Forms.TextBox();
            this.picPhonEx = new System.Windows.Forms.PictureBox();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.cmdRecord = new System.Windows.Forms.Button();
            this.cmdReplay = new System.Windows.Forms.Button();
            this.cmdStopRecordLoop = new System.Windows.Forms.Button();
            this.chkRecordForPublisher = new System.Windows.Forms.CheckBox();
            this.cmdOptions = new System.Windows.Forms.Button();
            this.cmdSaveVF = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.spcMedia)).BeginInit();
            this.spcMedia.Panel1.SuspendLayout();
            this.spcMedia.Panel2.SuspendLayout();
            this.spcMedia.SuspendLayout();
            this.tabMedia.SuspendLayout();
            this.SuspendLayout();
            //
            // spcMedia
            //
            this.spcMedia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMedia.Font = new System.Drawing.Font("Arial", 8.25F);
            this.spcMedia.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcMedia.Size = new System.Drawing.Size(1024, 728);
            this.spcMedia.SplitterDistance = 330;
            this.spcMedia.Name = "spcMedia";
            this.spcMedia.TabIndex = 0;
            this.Controls.Add(this.spcMedia);
            this.spcMedia.Layout += new System.Windows.Forms.LayoutEventHandler(this.spcMedia_Layout);
            //
            // pnlMark
            //
            this.pnlMark.Location = new System.Drawing.Point(0, 0);
            this.pnlMark.Size = new System.Drawing.Size(200, 330);
            this.pnlMark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMark.Name = "pnlMark";
            this.pnlMark.TabIndex = 1;
            this.spcMedia.Panel1.Controls.Add(this.pnlMark);
            //
            // lblEntry
            //
            this.lblEntry.Location = new System.Drawing.Point(4, 4);
            this.lblEntry.Size = new System.Drawing.Size(190, 18);
            this.lblEntry.Text = "Eintrag";
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.TabIndex = 2;
            this.pnlMark.Controls.Add(this.lblEntry);
            //
            // cmdEntryPrev
            //
            this.cmdEntryPrev.Location = new System.Drawing.Point(4, 24);
            this.cmdEntryPrev.Size = new System.Drawing.Size(60, 23);
            this.cmdEntryPrev.Text = "<<";
            this.cmdEntryPrev.Name = "cmdEntryPrev";
            this.cmdEntryPrev.TabIndex = 3;
            this.pnlMark.Controls.Add(this.cmdEntryPrev);
            this.cmdEntryPrev.Click += new System.EventHandler(this.cmdEntryPrev_Click);
            //
            // cmdEntryNext
            //
            this.cmdEntryNext.Location = new System.Drawing.Point(68, 24);
            this.cmdEntryNext.Size = new System.Drawing.Size(60, 23);
            this.cmdEntryNext.Text = ">>";
            this.cmdEntryNext.Name = "cmdEntryNext";
            this.cmdEntryNext.TabIndex = 4;
            this.pnlMark.Controls.Add(this.cmdEntryNext);
            this.cmdEntryNext.Click += new System.EventHandler(this.cmdEntryNext_Click);
            //
            // lblMarkTitle
            //
            this.lblMarkTitle.Location = new System.Drawing.Point(4, 54);
            this.lblMarkTitle.Size = new System.Drawing.Size(190, 18);
            this.lblMarkTitle.Text = "Markierung";
            this.lblMarkTitle.Name = "lblMarkTitle";
            this.lblMarkTitle.TabIndex = 5;
            this.pnlMark.Controls.Add(this.lblMarkTitle);
            //
            // lblMark
            //
            this.lblMark.Location = new System.Drawing.Point(4, 74);
            this.lblMark.Size = new System.Drawing.Size(190, 18);
            this.lblMark.Name = "lblMark";
            this.lblMark.TabIndex = 6;
            this.pnlMark.Controls.Add(this.lblMark);
            //
            // cmdMarkPrev
            //
            this.cmdMarkPrev.Location = new System.Drawing.Point(4, 94);
            this.cmdMarkPrev.Size = new System.Drawing.Size(60, 23);
            this.cmdMarkPrev.Text = "<";
            this.cmdMarkPrev.Name = "cmdMarkPrev";
            this.cmdMarkPrev.TabIndex = 7;
            this.pnlMark.Controls.Add(this.cmdMarkPrev);
            this.cmdMarkPrev.Click += new System.EventHandler(this.cmdMarkPrev_Click);
            //
            // cmdMarkNext
            //
            this.cmdMarkNext.Location = new System.Drawing.Point(68, 94);
            this.cmdMarkNext.Size = new System.Drawing.Size(60, 23);
            this.cmdMarkNext.Text = ">";
            this.cmdMarkNext.Name = "cmdMarkNext";
            this.cmdMarkNext.TabIndex = 8;
            this.pnlMark.Controls.Add(this.cmdMarkNext);
            this.cmdMarkNext.Click += new System.EventHandler(this.cmdMarkNext_Click);
            //
            // cmdCount
            //
            this.cmdCount.Location = new System.Drawing.Point(132, 94);
            this.cmdCount.Size = new System.Drawing.Size(62, 23);
            this.cmdCount.Text = "Zählen";
            this.cmdCount.Name = "cmdCount";
            this.cmdCount.TabIndex = 9;
            this.pnlMark.Controls.Add(this.cmdCount);
            this.cmdCount.Click += new System.EventHandler(this.cmdCount_Click);
            //
            // cboMarkFilter
            //
            this.cboMarkFilter.Location = new System.Drawing.Point(4, 122);
            this.cboMarkFilter.Size = new System.Drawing.Size(190, 21);
            this.cboMarkFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarkFilter.Name = "cboMarkFilter";
            this.cboMarkFilter.TabIndex = 10;
            this.pnlMark.Controls.Add(this.cboMarkFilter);
            //
            // chkMarkLang1
            //
            this.chkMarkLang1.Location = new System.Drawing.Point(4, 150);
            this.chkMarkLang1.Size = new System.Drawing.Size(92, 20);
            this.chkMarkLang1.Text = "Sprache 1";
            this.chkMarkLang1.Name = "chkMarkLang1";
            this.chkMarkLang1.TabIndex = 11;
            this.pnlMark.Controls.Add(this.chkMarkLang1);
            this.chkMarkLang1.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // chkMarkLang2
            //
            this.chkMarkLang2.Location = new System.Drawing.Point(100, 150);
            this.chkMarkLang2.Size = new System.Drawing.Size(92, 20);
            this.chkMarkLang2.Text = "Sprache 2";
            this.chkMarkLang2.Name = "chkMarkLang2";
            this.chkMarkLang2.TabIndex = 12;
            this.pnlMark.Controls.Add(this.chkMarkLang2);
            this.chkMarkLang2.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // chkMarkWrd
            //
            this.chkMarkWrd.Location = new System.Drawing.Point(4, 172);
            this.chkMarkWrd.Size = new System.Drawing.Size(92, 20);
            this.chkMarkWrd.Text = "Wörter";
            this.chkMarkWrd.Name = "chkMarkWrd";
            this.chkMarkWrd.TabIndex = 13;
            this.pnlMark.Controls.Add(this.chkMarkWrd);
            this.chkMarkWrd.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // chkMarkPhr
            //
            this.chkMarkPhr.Location = new System.Drawing.Point(100, 172);
            this.chkMarkPhr.Size = new System.Drawing.Size(92, 20);
            this.chkMarkPhr.Text = "Phrasen";
            this.chkMarkPhr.Name = "chkMarkPhr";
            this.chkMarkPhr.TabIndex = 14;
            this.pnlMark.Controls.Add(this.chkMarkPhr);
            this.chkMarkPhr.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // chkMarkGap
            //
            this.chkMarkGap.Location = new System.Drawing.Point(4, 194);
            this.chkMarkGap.Size = new System.Drawing.Size(92, 20);
            this.chkMarkGap.Text = "Lücken";
            this.chkMarkGap.Name = "chkMarkGap";
            this.chkMarkGap.TabIndex = 15;
            this.pnlMark.Controls.Add(this.chkMarkGap);
            this.chkMarkGap.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // chkMarkRig
            //
            this.chkMarkRig.Location = new System.Drawing.Point(100, 194);
            this.chkMarkRig.Size = new System.Drawing.Size(92, 20);
            this.chkMarkRig.Text = "Richtig";
            this.chkMarkRig.Name = "chkMarkRig";
            this.chkMarkRig.TabIndex = 16;
            this.pnlMark.Controls.Add(this.chkMarkRig);
            this.chkMarkRig.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // chkMarkWro
            //
            this.chkMarkWro.Location = new System.Drawing.Point(4, 216);
            this.chkMarkWro.Size = new System.Drawing.Size(92, 20);
            this.chkMarkWro.Text = "Falsch";
            this.chkMarkWro.Name = "chkMarkWro";
            this.chkMarkWro.TabIndex = 17;
            this.pnlMark.Controls.Add(this.chkMarkWro);
            this.chkMarkWro.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // chkMarkInf
            //
            this.chkMarkInf.Location = new System.Drawing.Point(100, 216);
            this.chkMarkInf.Size = new System.Drawing.Size(92, 20);
            this.chkMarkInf.Text = "Info";
            this.chkMarkInf.Name = "chkMarkInf";
            this.chkMarkInf.TabIndex = 18;
            this.pnlMark.Controls.Add(this.chkMarkInf);
            this.chkMarkInf.CheckedChanged += new System.EventHandler(this.chkMARK_CheckedChanged);
            //
            // vscNum
            //
            this.vscNum.Location = new System.Drawing.Point(204, 0);
            this.vscNum.Size = new System.Drawing.Size(17, 330);
            this.vscNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.vscNum.Name = "vscNum";
            this.vscNum.TabIndex = 19;
            this.spcMedia.Panel1.Controls.Add(this.vscNum);
            this.vscNum.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vscNum_Scroll);
            this.vscNum.ValueChanged += new System.EventHandler(this.vscNum_ValueChanged);
            //
            // picView_1
            //
            this.picView_1.Location = new System.Drawing.Point(226, 0);
            this.picView_1.Size = new System.Drawing.Size(370, 330);
            this.picView_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.picView_1.BackColor = System.Drawing.Color.White;
            this.picView_1.Name = "picView_1";
            this.picView_1.TabIndex = 20;
            this.spcMedia.Panel1.Controls.Add(this.picView_1);
            this.picView_1.Layout += new System.Windows.Forms.LayoutEventHandler(this.picVIEW_Layout);
            this.picView_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picView_1_MouseDown);
            this.picView_1.Paint += new System.Windows.Forms.PaintEventHandler(this.picView_1_Paint);
            //
            // vscView_1
            //
            this.vscView_1.Location = new System.Drawing.Point(596, 0);
            this.vscView_1.Size = new System.Drawing.Size(17, 330);
            this.vscView_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.vscView_1.Name = "vscView_1";
            this.vscView_1.TabIndex = 21;
            this.spcMedia.Panel1.Controls.Add(this.vscView_1);
            this.vscView_1.ValueChanged += new System.EventHandler(this.vscView_1_ValueChanged);
            //
            // picView_2
            //
            this.picView_2.Location = new System.Drawing.Point(621, 0);
            this.picView_2.Size = new System.Drawing.Size(370, 330);
            this.picView_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.picView_2.BackColor = System.Drawing.Color.White;
            this.picView_2.Name = "picView_2";
            this.picView_2.TabIndex = 22;
            this.spcMedia.Panel1.Controls.Add(this.picView_2);
            this.picView_2.Layout += new System.Windows.Forms.LayoutEventHandler(this.picVIEW_Layout);
            this.picView_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picView_2_MouseDown);
            this.picView_2.Paint += new System.Windows.Forms.PaintEventHandler(this.picView_2_Paint);
            //
            // vscView_2
            //
            this.vscView_2.Location = new System.Drawing.Point(1007, 0);
            this.vscView_2.Size = new System.Drawing.Size(17, 330);
            this.vscView_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.vscView_2.Name = "vscView_2";
            this.vscView_2.TabIndex = 23;
            this.spcMedia.Panel1.Controls.Add(this.vscView_2);
            this.vscView_2.ValueChanged += new System.EventHandler(this.vscView_2_ValueChanged);
            //
            // tabMedia
            //
            this.tabMedia.Location = new System.Drawing.Point(0, 0);
            this.tabMedia.Size = new System.Drawing.Size(770, 390);
            this.tabMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMedia.Name = "tabMedia";
            this.tabMedia.TabIndex = 24;
            this.spcMedia.Panel2.Controls.Add(this.tabMedia);
            this.tabMedia.SelectedIndexChanged += new System.EventHandler(this.tabMedia_SelectedIndexChanged);
            //
            // cboPattern
            //
            this.cboPattern.Location = new System.Drawing.Point(778, 0);
            this.cboPattern.Size = new System.Drawing.Size(240, 21);
            this.cboPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPattern.Name = "cboPattern";
            this.cboPattern.TabIndex = 25;
            this.spcMedia.Panel2.Controls.Add(this.cboPattern);
            this.cboPattern.SelectedIndexChanged += new System.EventHandler(this.cboPattern_SelectedIndexChanged);
            //
            // txtMedDiry
            //
            this.txtMedDiry.Location = new System.Drawing.Point(778, 26);
            this.txtMedDiry.Size = new System.Drawing.Size(210, 20);
            this.txtMedDiry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMedDiry.Name = "txtMedDiry";
            this.txtMedDiry.TabIndex = 26;
            this.spcMedia.Panel2.Controls.Add(this.txtMedDiry);
            this.txtMedDiry.TextChanged += new System.EventHandler(this.txtMedDiry_TextChanged);
            //
            // cmdMedDiry
            //
            this.cmdMedDiry.Location = new System.Drawing.Point(992, 25);
            this.cmdMedDiry.Size = new System.Drawing.Size(26, 22);
            this.cmdMedDiry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMedDiry.Text = "...";
            this.cmdMedDiry.Name = "cmdMedDiry";
            this.cmdMedDiry.TabIndex = 27;
            this.spcMedia.Panel2.Controls.Add(this.cmdMedDiry);
            //
            // lstMed
            //
            this.lstMed.Location = new System.Drawing.Point(778, 52);
            this.lstMed.Size = new System.Drawing.Size(240, 338);
            this.lstMed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMed.Name = "lstMed";
            this.lstMed.TabIndex = 28;
            this.spcMedia.Panel2.Controls.Add(this.lstMed);
            this.lstMed.SelectedIndexChanged += new System.EventHandler(this.lstMed_SelectedIndexChanged);
            //
            // tpgMedia_0
            //
            this.tpgMedia_0.Text = "Audio";
            this.tpgMedia_0.Name = "tpgMedia_0";
            this.tpgMedia_0.Size = new System.Drawing.Size(763, 367);
            this.tabMedia.TabPages.Add(this.tpgMedia_0);
            //
            // pnlOptAud
            //
            this.pnlOptAud.Location = new System.Drawing.Point(0, 0);
            this.pnlOptAud.Size = new System.Drawing.Size(762, 100);
            this.pnlOptAud.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptAud.Name = "pnlOptAud";
            this.pnlOptAud.TabIndex = 29;
            this.tpgMedia_0.Controls.Add(this.pnlOptAud);
            //
            // optNoAud
            //
            this.optNoAud.Location = new System.Drawing.Point(4, 2);
            this.optNoAud.Size = new System.Drawing.Size(150, 20);
            this.optNoAud.Text = "Keine Datei";
            this.optNoAud.Name = "optNoAud";
            this.optNoAud.TabIndex = 30;
            this.pnlOptAud.Controls.Add(this.optNoAud);
            //
            // optOldAud
            //
            this.optOldAud.Location = new System.Drawing.Point(4, 26);
            this.optOldAud.Size = new System.Drawing.Size(150, 20);
            this.optOldAud.Text = "Bisherige Datei";
            this.optOldAud.Name = "optOldAud";
            this.optOldAud.TabIndex = 31;
            this.pnlOptAud.Controls.Add(this.optOldAud);
            //
            // txtOldKeyAud
            //
            this.txtOldKeyAud.Location = new System.Drawing.Point(160, 26);
            this.txtOldKeyAud.Size = new System.Drawing.Size(150, 20);
            this.txtOldKeyAud.Name = "txtOldKeyAud";
            this.txtOldKeyAud.TabIndex = 32;
            this.pnlOptAud.Controls.Add(this.txtOldKeyAud);
            //
            // lblOldSourceAud
            //
            this.lblOldSourceAud.Location = new System.Drawing.Point(316, 28);
            this.lblOldSourceAud.Size = new System.Drawing.Size(84, 18);
            this.lblOldSourceAud.Text = "Quelle:";
            this.lblOldSourceAud.Name = "lblOldSourceAud";
            this.lblOldSourceAud.TabIndex = 33;
            this.pnlOptAud.Controls.Add(this.lblOldSourceAud);
            //
            // txtOldSourceAud
            //
            this.txtOldSourceAud.Location = new System.Drawing.Point(404, 26);
            this.txtOldSourceAud.Size = new System.Drawing.Size(250, 20);
            this.txtOldSourceAud.Name = "txtOldSourceAud";
            this.txtOldSourceAud.TabIndex = 34;
            this.pnlOptAud.Controls.Add(this.txtOldSourceAud);
            //
            // cmdRestoreAud
            //
            this.cmdRestoreAud.Location = new System.Drawing.Point(660, 25);
            this.cmdRestoreAud.Size = new System.Drawing.Size(96, 23);
            this.cmdRestoreAud.Text = "Wiederherstellen";
            this.cmdRestoreAud.Name = "cmdRestoreAud";
            this.cmdRestoreAud.TabIndex = 35;
            this.pnlOptAud.Controls.Add(this.cmdRestoreAud);
            //
            // optNewAud
            //
            this.optNewAud.Location = new System.Drawing.Point(4, 50);
            this.optNewAud.Size = new System.Drawing.Size(150, 20);
            this.optNewAud.Text = "Neue Datei";
            this.optNewAud.Name = "optNewAud";
            this.optNewAud.TabIndex = 36;
            this.pnlOptAud.Controls.Add(this.optNewAud);
            //
            // txtNewKeyAud
            //
            this.txtNewKeyAud.Location = new System.Drawing.Point(160, 50);
            this.txtNewKeyAud.Size = new System.Drawing.Size(150, 20);
            this.txtNewKeyAud.Name = "txtNewKeyAud";
            this.txtNewKeyAud.TabIndex = 37;
            this.pnlOptAud.Controls.Add(this.txtNewKeyAud);
            //
            // lblNewSourceAud
            //
            this.lblNewSourceAud.Location = new System.Drawing.Point(316, 52);
            this.lblNewSourceAud.Size = new System.Drawing.Size(84, 18);
            this.lblNewSourceAud.Text = "Quelle:";
            this.lblNewSourceAud.Name = "lblNewSourceAud";
            this.lblNewSourceAud.TabIndex = 38;
            this.pnlOptAud.Controls.Add(this.lblNewSourceAud);
            //
            // cboNewSourceAud
            //
            this.cboNewSourceAud.Location = new System.Drawing.Point(404, 50);
            this.cboNewSourceAud.Size = new System.Drawing.Size(250, 21);
            this.cboNewSourceAud.Name = "cboNewSourceAud";
            this.cboNewSourceAud.TabIndex = 39;
            this.pnlOptAud.Controls.Add(this.cboNewSourceAud);
            //
            // cmdAddSourceAud
            //
            this.cmdAddSourceAud.Location = new System.Drawing.Point(660, 49);
            this.cmdAddSourceAud.Size = new System.Drawing.Size(96, 23);
            this.cmdAddSourceAud.Text = "Quelle ...";
            this.cmdAddSourceAud.Name = "cmdAddSourceAud";
            this.cmdAddSourceAud.TabIndex = 40;
            this.pnlOptAud.Controls.Add(this.cmdAddSourceAud);
            //
            // optRefAud
            //
            this.optRefAud.Location = new System.Drawing.Point(4, 74);
            this.optRefAud.Size = new System.Drawing.Size(150, 20);
            this.optRefAud.Text = "Verweis";
            this.optRefAud.Name = "optRefAud";
            this.optRefAud.TabIndex = 41;
            this.pnlOptAud.Controls.Add(this.optRefAud);
            //
            // txtRefKeyAud
            //
            this.txtRefKeyAud.Location = new System.Drawing.Point(160, 74);
            this.txtRefKeyAud.Size = new System.Drawing.Size(150, 20);
            this.txtRefKeyAud.Name = "txtRefKeyAud";
            this.txtRefKeyAud.TabIndex = 42;
            this.pnlOptAud.Controls.Add(this.txtRefKeyAud);
            //
            // lblRefSourceAud
            //
            this.lblRefSourceAud.Location = new System.Drawing.Point(316, 76);
            this.lblRefSourceAud.Size = new System.Drawing.Size(84, 18);
            this.lblRefSourceAud.Text = "Quelle:";
            this.lblRefSourceAud.Name = "lblRefSourceAud";
            this.lblRefSourceAud.TabIndex = 43;
            this.pnlOptAud.Controls.Add(this.lblRefSourceAud);
            //
            // txtRefSourceAud
            //
            this.txtRefSourceAud.Location = new System.Drawing.Point(404, 74);
            this.txtRefSourceAud.Size = new System.Drawing.Size(250, 20);
            this.txtRefSourceAud.Name = "txtRefSourceAud";
            this.txtRefSourceAud.TabIndex = 44;
            this.pnlOptAud.Controls.Add(this.txtRefSourceAud);
            //
            // tpgMedia_1
            //
            this.tpgMedia_1.Text = "Bild";
            this.tpgMedia_1.Name = "tpgMedia_1";
            this.tpgMedia_1.Size = new System.Drawing.Size(763, 367);
            this.tabMedia.TabPages.Add(this.tpgMedia_1);
            //
            // pnlOptPic
            //
            this.pnlOptPic.Location = new System.Drawing.Point(0, 0);
            this.pnlOptPic.Size = new System.Drawing.Size(762, 100);
            this.pnlOptPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptPic.Name = "pnlOptPic";
            this.pnlOptPic.TabIndex = 45;
            this.tpgMedia_1.Controls.Add(this.pnlOptPic);
            //
            // optNoPic
            //
            this.optNoPic.Location = new System.Drawing.Point(4, 2);
            this.optNoPic.Size = new System.Drawing.Size(150, 20);
            this.optNoPic.Text = "Keine Datei";
            this.optNoPic.Name = "optNoPic";
            this.optNoPic.TabIndex = 46;
            this.pnlOptPic.Controls.Add(this.optNoPic);
            //
            // optOldPic
            //
            this.optOldPic.Location = new System.Drawing.Point(4, 26);
            this.optOldPic.Size = new System.Drawing.Size(150, 20);
            this.optOldPic.Text = "Bisherige Datei";
            this.optOldPic.Name = "optOldPic";
            this.optOldPic.TabIndex = 47;
            this.pnlOptPic.Controls.Add(this.optOldPic);
            //
            // txtOldKeyPic
            //
            this.txtOldKeyPic.Location = new System.Drawing.Point(160, 26);
            this.txtOldKeyPic.Size = new System.Drawing.Size(150, 20);
            this.txtOldKeyPic.Name = "txtOldKeyPic";
            this.txtOldKeyPic.TabIndex = 48;
            this.pnlOptPic.Controls.Add(this.txtOldKeyPic);
            //
            // lblOldSourcePic
            //
            this.lblOldSourcePic.Location = new System.Drawing.Point(316, 28);
            this.lblOldSourcePic.Size = new System.Drawing.Size(84, 18);
            this.lblOldSourcePic.Text = "Quelle:";
            this.lblOldSourcePic.Name = "lblOldSourcePic";
            this.lblOldSourcePic.TabIndex = 49;
            this.pnlOptPic.Controls.Add(this.lblOldSourcePic);
            //
            // txtOldSourcePic
            //
            this.txtOldSourcePic.Location = new System.Drawing.Point(404, 26);
            this.txtOldSourcePic.Size = new System.Drawing.Size(250, 20);
            this.txtOldSourcePic.Name = "txtOldSourcePic";
            this.txtOldSourcePic.TabIndex = 50;
            this.pnlOptPic.Controls.Add(this.txtOldSourcePic);
            //
            // cmdRestorePic
            //
            this.cmdRestorePic.Location = new System.Drawing.Point(660, 25);
            this.cmdRestorePic.Size = new System.Drawing.Size(96, 23);
            this.cmdRestorePic.Text = "Wiederherstellen";
            this.cmdRestorePic.Name = "cmdRestorePic";
            this.cmdRestorePic.TabIndex = 51;
            this.pnlOptPic.Controls.Add(this.cmdRestorePic);
            //
            // optNewPic
            //
            this.optNewPic.Location = new System.Drawing.Point(4, 50);
            this.optNewPic.Size = new System.Drawing.Size(150, 20);
            this.optNewPic.Text = "Neue Datei";
            this.optNewPic.Name = "optNewPic";
            this.optNewPic.TabIndex = 52;
            this.pnlOptPic.Controls.Add(this.optNewPic);
            //
            // txtNewKeyPic
            //
            this.txtNewKeyPic.Location = new System.Drawing.Point(160, 50);
            this.txtNewKeyPic.Size = new System.Drawing.Size(150, 20);
            this.txtNewKeyPic.Name = "txtNewKeyPic";
            this.txtNewKeyPic.TabIndex = 53;
            this.pnlOptPic.Controls.Add(this.txtNewKeyPic);
            //
            // lblNewSourcePic
            //
            this.lblNewSourcePic.Location = new System.Drawing.Point(316, 52);
            this.lblNewSourcePic.Size = new System.Drawing.Size(84, 18);
            this.lblNewSourcePic.Text = "Quelle:";
            this.lblNewSourcePic.Name = "lblNewSourcePic";
            this.lblNewSourcePic.TabIndex = 54;
            this.pnlOptPic.Controls.Add(this.lblNewSourcePic);
            //
            // cboNewSourcePic
            //
            this.cboNewSourcePic.Location = new System.Drawing.Point(404, 50);
            this.cboNewSourcePic.Size = new System.Drawing.Size(250, 21);
            this.cboNewSourcePic.Name = "cboNewSourcePic";
            this.cboNewSourcePic.TabIndex = 55;
            this.pnlOptPic.Controls.Add(this.cboNewSourcePic);
            //
            // cmdAddSourcePic
            //
            this.cmdAddSourcePic.Location = new System.Drawing.Point(660, 49);
            this.cmdAddSourcePic.Size = new System.Drawing.Size(96, 23);
            this.cmdAddSourcePic.Text = "Quelle ...";
            this.cmdAddSourcePic.Name = "cmdAddSourcePic";
            this.cmdAddSourcePic.TabIndex = 56;
            this.pnlOptPic.Controls.Add(this.cmdAddSourcePic);
            //
            // optRefPic
            //
            this.optRefPic.Location = new System.Drawing.Point(4, 74);
            this.optRefPic.Size = new System.Drawing.Size(150, 20);
            this.optRefPic.Text = "Verweis";
            this.optRefPic.Name = "optRefPic";
            this.optRefPic.TabIndex = 57;
            this.pnlOptPic.Controls.Add(this.optRefPic);
            //
            // txtRefKeyPic
            //
            this.txtRefKeyPic.Location = new System.Drawing.Point(160, 74);
            this.txtRefKeyPic.Size = new System.Drawing.Size(150, 20);
            this.txtRefKeyPic.Name = "txtRefKeyPic";
            this.txtRefKeyPic.TabIndex = 58;
            this.pnlOptPic.Controls.Add(this.txtRefKeyPic);
            //
            // lblRefSourcePic
            //
            this.lblRefSourcePic.Location = new System.Drawing.Point(316, 76);
            this.lblRefSourcePic.Size = new System.Drawing.Size(84, 18);
            this.lblRefSourcePic.Text = "Quelle:";
            this.lblRefSourcePic.Name = "lblRefSourcePic";
            this.lblRefSourcePic.TabIndex = 59;
            this.pnlOptPic.Controls.Add(this.lblRefSourcePic);
            //
            // txtRefSourcePic
            //
            this.txtRefSourcePic.Location = new System.Drawing.Point(404, 74);
            this.txtRefSourcePic.Size = new System.Drawing.Size(250, 20);
            this.txtRefSourcePic.Name = "txtRefSourcePic";
            this.txtRefSourcePic.TabIndex = 60;
            this.pnlOptPic.Controls.Add(this.txtRefSourcePic);
            //
            // tpgMedia_2
            //
            this.tpgMedia_2.Text = "Video";
            this.tpgMedia_2.Name = "tpgMedia_2";
            this.tpgMedia_2.Size = new System.Drawing.Size(763, 367);
            this.tabMedia.TabPages.Add(this.tpgMedia_2);
            //
            // pnlOptVid
            //
            this.pnlOptVid.Location = new System.Drawing.Point(0, 0);
            this.pnlOptVid.Size = new System.Drawing.Size(762, 100);
            this.pnlOptVid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptVid.Name = "pnlOptVid";
            this.pnlOptVid.TabIndex = 61;
            this.tpgMedia_2.Controls.Add(this.pnlOptVid);
            //
            // optNoVid
            //
            this.optNoVid.Location = new System.Drawing.Point(4, 2);
            this.optNoVid.Size = new System.Drawing.Size(150, 20);
            this.optNoVid.Text = "Keine Datei";
            this.optNoVid.Name = "optNoVid";
            this.optNoVid.TabIndex = 62;
            this.pnlOptVid.Controls.Add(this.optNoVid);
            //
            // optOldVid
            //
            this.optOldVid.Location = new System.Drawing.Point(4, 26);
            this.optOldVid.Size = new System.Drawing.Size(150, 20);
            this.optOldVid.Text = "Bisherige Datei";
            this.optOldVid.Name = "optOldVid";
            this.optOldVid.TabIndex = 63;
            this.pnlOptVid.Controls.Add(this.optOldVid);
            //
            // txtOldKeyVid
            //
            this.txtOldKeyVid.Location = new System.Drawing.Point(160, 26);
            this.txtOldKeyVid.Size = new System.Drawing.Size(150, 20);
            this.txtOldKeyVid.Name = "txtOldKeyVid";
            this.txtOldKeyVid.TabIndex = 64;
            this.pnlOptVid.Controls.Add(this.txtOldKeyVid);
            //
            // lblOldSourceVid
            //
            this.lblOldSourceVid.Location = new System.Drawing.Point(316, 28);
            this.lblOldSourceVid.Size = new System.Drawing.Size(84, 18);
            this.lblOldSourceVid.Text = "Quelle:";
            this.lblOldSourceVid.Name = "lblOldSourceVid";
            this.lblOldSourceVid.TabIndex = 65;
            this.pnlOptVid.Controls.Add(this.lblOldSourceVid);
            //
            // txtOldSourceVid
            //
            this.txtOldSourceVid.Location = new System.Drawing.Point(404, 26);
            this.txtOldSourceVid.Size = new System.Drawing.Size(250, 20);
            this.txtOldSourceVid.Name = "txtOldSourceVid";
            this.txtOldSourceVid.TabIndex = 66;
            this.pnlOptVid.Controls.Add(this.txtOldSourceVid);
            //
            // cmdRestoreVid
            //
            this.cmdRestoreVid.Location = new System.Drawing.Point(660, 25);
            this.cmdRestoreVid.Size = new System.Drawing.Size(96, 23);
            this.cmdRestoreVid.Text = "Wiederherstellen";
            this.cmdRestoreVid.Name = "cmdRestoreVid";
            this.cmdRestoreVid.TabIndex = 67;
            this.pnlOptVid.Controls.Add(this.cmdRestoreVid);
            //
            // optNewVid
            //
            this.optNewVid.Location = new System.Drawing.Point(4, 50);
            this.optNewVid.Size = new System.Drawing.Size(150, 20);
            this.optNewVid.Text = "Neue Datei";
            this.optNewVid.Name = "optNewVid";
            this.optNewVid.TabIndex = 68;
            this.pnlOptVid.Controls.Add(this.optNewVid);
            //
            // txtNewKeyVid
            //
            this.txtNewKeyVid.Location = new System.Drawing.Point(160, 50);
            this.txtNewKeyVid.Size = new System.Drawing.Size(150, 20);
            this.txtNewKeyVid.Name = "txtNewKeyVid";
            this.txtNewKeyVid.TabIndex = 69;
            this.pnlOptVid.Controls.Add(this.txtNewKeyVid);
            //
            // lblNewSourceVid
            //
            this.lblNewSourceVid.Location = new System.Drawing.Point(316, 52);
            this.lblNewSourceVid.Size = new System.Drawing.Size(84, 18);
            this.lblNewSourceVid.Text = "Quelle:";
            this.lblNewSourceVid.Name = "lblNewSourceVid";
            this.lblNewSourceVid.TabIndex = 70;
            this.pnlOptVid.Controls.Add(this.lblNewSourceVid);
            //
            // cboNewSourceVid
            //
            this.cboNewSourceVid.Location = new System.Drawing.Point(404, 50);
            this.cboNewSourceVid.Size = new System.Drawing.Size(250, 21);
            this.cboNewSourceVid.Name = "cboNewSourceVid";
            this.cboNewSourceVid.TabIndex = 71;
            this.pnlOptVid.Controls.Add(this.cboNewSourceVid);
            //
            // cmdAddSourceVid
            //
            this.cmdAddSourceVid.Location = new System.Drawing.Point(660, 49);
            this.cmdAddSourceVid.Size = new System.Drawing.Size(96, 23);
            this.cmdAddSourceVid.Text = "Quelle ...";
            this.cmdAddSourceVid.Name = "cmdAddSourceVid";
            this.cmdAddSourceVid.TabIndex = 72;
            this.pnlOptVid.Controls.Add(this.cmdAddSourceVid);
            //
            // optRefVid
            //
            this.optRefVid.Location = new System.Drawing.Point(4, 74);
            this.optRefVid.Size = new System.Drawing.Size(150, 20);
            this.optRefVid.Text = "Verweis";
            this.optRefVid.Name = "optRefVid";
            this.optRefVid.TabIndex = 73;
            this.pnlOptVid.Controls.Add(this.optRefVid);
            //
            // txtRefKeyVid
            //
            this.txtRefKeyVid.Location = new System.Drawing.Point(160, 74);
            this.txtRefKeyVid.Size = new System.Drawing.Size(150, 20);
            this.txtRefKeyVid.Name = "txtRefKeyVid";
            this.txtRefKeyVid.TabIndex = 74;
            this.pnlOptVid.Controls.Add(this.txtRefKeyVid);
            //
            // lblRefSourceVid
            //
            this.lblRefSourceVid.Location = new System.Drawing.Point(316, 76);
            this.lblRefSourceVid.Size = new System.Drawing.Size(84, 18);
            this.lblRefSourceVid.Text = "Quelle:";
            this.lblRefSourceVid.Name = "lblRefSourceVid";
            this.lblRefSourceVid.TabIndex = 75;
            this.pnlOptVid.Controls.Add(this.lblRefSourceVid);
            //
            // txtRefSourceVid
            //
            this.txtRefSourceVid.Location = new System.Drawing.Point(404, 74);
            this.txtRefSourceVid.Size = new System.Drawing.Size(250, 20);
            this.txtRefSourceVid.Name = "txtRefSourceVid";
            this.txtRefSourceVid.TabIndex = 76;
            this.pnlOptVid.Controls.Add(this.txtRefSourceVid);
            //
            // tpgMedia_3
            //
            this.tpgMedia_3.Text = "Text";
            this.tpgMedia_3.Name = "tpgMedia_3";
            this.tpgMedia_3.Size = new System.Drawing.Size(763, 367);
            this.tabMedia.TabPages.Add(this.tpgMedia_3);
            //
            // pnlOptTxt
            //
            this.pnlOptTxt.Location = new System.Drawing.Point(0, 0);
            this.pnlOptTxt.Size = new System.Drawing.Size(762, 100);
            this.pnlOptTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptTxt.Name = "pnlOptTxt";
            this.pnlOptTxt.TabIndex = 77;
            this.tpgMedia_3.Controls.Add(this.pnlOptTxt);
            //
            // optNoTxt
            //
            this.optNoTxt.Location = new System.Drawing.Point(4, 2);
            this.optNoTxt.Size = new System.Drawing.Size(150, 20);
            this.optNoTxt.Text = "Keine Datei";
            this.optNoTxt.Name = "optNoTxt";
            this.optNoTxt.TabIndex = 78;
            this.pnlOptTxt.Controls.Add(this.optNoTxt);
            //
            // optOldTxt
            //
            this.optOldTxt.Location = new System.Drawing.Point(4, 26);
            this.optOldTxt.Size = new System.Drawing.Size(150, 20);
            this.optOldTxt.Text = "Bisherige Datei";
            this.optOldTxt.Name = "optOldTxt";
            this.optOldTxt.TabIndex = 79;
            this.pnlOptTxt.Controls.Add(this.optOldTxt);
            //
            // txtOldKeyTxt
            //
            this.txtOldKeyTxt.Location = new System.Drawing.Point(160, 26);
            this.txtOldKeyTxt.Size = new System.Drawing.Size(150, 20);
            this.txtOldKeyTxt.Name = "txtOldKeyTxt";
            this.txtOldKeyTxt.TabIndex = 80;
            this.pnlOptTxt.Controls.Add(this.txtOldKeyTxt);
            //
            // lblOldSourceTxt
            //
            this.lblOldSourceTxt.Location = new System.Drawing.Point(316, 28);
            this.lblOldSourceTxt.Size = new System.Drawing.Size(84, 18);
            this.lblOldSourceTxt.Text = "Quelle:";
            this.lblOldSourceTxt.Name = "lblOldSourceTxt";
            this.lblOldSourceTxt.TabIndex = 81;
            this.pnlOptTxt.Controls.Add(this.lblOldSourceTxt);
            //
            // txtOldSourceTxt
            //
            this.txtOldSourceTxt.Location = new System.Drawing.Point(404, 26);
            this.txtOldSourceTxt.Size = new System.Drawing.Size(250, 20);
            this.txtOldSourceTxt.Name = "txtOldSourceTxt";
            this.txtOldSourceTxt.TabIndex = 82;
            this.pnlOptTxt.Controls.Add(this.txtOldSourceTxt);
            //
            // cmdRestoreTxt
            //
            this.cmdRestoreTxt.Location = new System.Drawing.Point(660, 25);
            this.cmdRestoreTxt.Size = new System.Drawing.Size(96, 23);
            this.cmdRestoreTxt.Text = "Wiederherstellen";
            this.cmdRestoreTxt.Name = "cmdRestoreTxt";
            this.cmdRestoreTxt.TabIndex = 83;
            this.pnlOptTxt.Controls.Add(this.cmdRestoreTxt);
            //
            // optNewTxt
            //
            this.optNewTxt.Location = new System.Drawing.Point(4, 50);
            this.optNewTxt.Size = new System.Drawing.Size(150, 20);
            this.optNewTxt.Text = "Neue Datei";
            this.optNewTxt.Name = "optNewTxt";
            this.optNewTxt.TabIndex = 84;
            this.pnlOptTxt.Controls.Add(this.optNewTxt);
            //
            // txtNewKeyTxt
            //
            this.txtNewKeyTxt.Location = new System.Drawing.Point(160, 50);
            this.txtNewKeyTxt.Size = new System.Drawing.Size(150, 20);
            this.txtNewKeyTxt.Name = "txtNewKeyTxt";
            this.txtNewKeyTxt.TabIndex = 85;
            this.pnlOptTxt.Controls.Add(this.txtNewKeyTxt);
            //
            // lblNewSourceTxt
            //
            this.lblNewSourceTxt.Location = new System.Drawing.Point(316, 52);
            this.lblNewSourceTxt.Size = new System.Drawing.Size(84, 18);
            this.lblNewSourceTxt.Text = "Quelle:";
            this.lblNewSourceTxt.Name = "lblNewSourceTxt";
            this.lblNewSourceTxt.TabIndex = 86;
            this.pnlOptTxt.Controls.Add(this.lblNewSourceTxt);
            //
            // cboNewSourceTxt
            //
            this.cboNewSourceTxt.Location = new System.Drawing.Point(404, 50);
            this.cboNewSourceTxt.Size = new System.Drawing.Size(250, 21);
            this.cboNewSourceTxt.Name = "cboNewSourceTxt";
            this.cboNewSourceTxt.TabIndex = 87;
            this.pnlOptTxt.Controls.Add(this.cboNewSourceTxt);
            //
            // cmdAddSourceTxt
            //
            this.cmdAddSourceTxt.Location = new System.Drawing.Point(660, 49);
            this.cmdAddSourceTxt.Size = new System.Drawing.Size(96, 23);
            this.cmdAddSourceTxt.Text = "Quelle ...";
            this.cmdAddSourceTxt.Name = "cmdAddSourceTxt";
            this.cmdAddSourceTxt.TabIndex = 88;
            this.pnlOptTxt.Controls.Add(this.cmdAddSourceTxt);
            //
            // optRefTxt
            //
            this.optRefTxt.Location = new System.Drawing.Point(4, 74);
            this.optRefTxt.Size = new System.Drawing.Size(150, 20);
            this.optRefTxt.Text = "Verweis";
            this.optRefTxt.Name = "optRefTxt";
            this.optRefTxt.TabIndex = 89;
            this.pnlOptTxt.Controls.Add(this.optRefTxt);
            //
            // txtRefKeyTxt
            //
            this.txtRefKeyTxt.Location = new System.Drawing.Point(160, 74);
            this.txtRefKeyTxt.Size = new System.Drawing.Size(150, 20);
            this.txtRefKeyTxt.Name = "txtRefKeyTxt";
            this.txtRefKeyTxt.TabIndex = 90;
            this.pnlOptTxt.Controls.Add(this.txtRefKeyTxt);
            //
            // lblRefSourceTxt
            //
            this.lblRefSourceTxt.Location = new System.Drawing.Point(316, 76);
            this.lblRefSourceTxt.Size = new System.Drawing.Size(84, 18);
            this.lblRefSourceTxt.Text = "Quelle:";
            this.lblRefSourceTxt.Name = "lblRefSourceTxt";
            this.lblRefSourceTxt.TabIndex = 91;
            this.pnlOptTxt.Controls.Add(this.lblRefSourceTxt);
            //
            // txtRefSourceTxt
            //
            this.txtRefSourceTxt.Location = new System.Drawing.Point(404, 74);
            this.txtRefSourceTxt.Size = new System.Drawing.Size(250, 20);
            this.txtRefSourceTxt.Name = "txtRefSourceTxt";
            this.txtRefSourceTxt.TabIndex = 92;
            this.pnlOptTxt.Controls.Add(this.txtRefSourceTxt);
            //
            // tpgMedia_4
            //
            this.tpgMedia_4.Text = "Lautschrift";
            this.tpgMedia_4.Name = "tpgMedia_4";
            this.tpgMedia_4.Size = new System.Drawing.Size(763, 367);
            this.tabMedia.TabPages.Add(this.tpgMedia_4);
            this.tpgMedia_4.Layout += new System.Windows.Forms.LayoutEventHandler(this.tpgMedia_4_Layout);
            //
            // pnlOptPho
            //
            this.pnlOptPho.Location = new System.Drawing.Point(0, 0);
            this.pnlOptPho.Size = new System.Drawing.Size(762, 100);
            this.pnlOptPho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptPho.Name = "pnlOptPho";
            this.pnlOptPho.TabIndex = 93;
            this.tpgMedia_4.Controls.Add(this.pnlOptPho);
            //
            // optNoPho
            //
            this.optNoPho.Location = new System.Drawing.Point(4, 2);
            this.optNoPho.Size = new System.Drawing.Size(150, 20);
            this.optNoPho.Text = "Keine Datei";
            this.optNoPho.Name = "optNoPho";
            this.optNoPho.TabIndex = 94;
            this.pnlOptPho.Controls.Add(this.optNoPho);
            //
            // optOldPho
            //
            this.optOldPho.Location = new System.Drawing.Point(4, 26);
            this.optOldPho.Size = new System.Drawing.Size(150, 20);
            this.optOldPho.Text = "Bisherige Datei";
            this.optOldPho.Name = "optOldPho";
            this.optOldPho.TabIndex = 95;
            this.pnlOptPho.Controls.Add(this.optOldPho);
            //
            // txtOldKeyPho
            //
            this.txtOldKeyPho.Location = new System.Drawing.Point(160, 26);
            this.txtOldKeyPho.Size = new System.Drawing.Size(150, 20);
            this.txtOldKeyPho.Name = "txtOldKeyPho";
            this.txtOldKeyPho.TabIndex = 96;
            this.pnlOptPho.Controls.Add(this.txtOldKeyPho);
            //
            // lblOldSourcePho
            //
            this.lblOldSourcePho.Location = new System.Drawing.Point(316, 28);
            this.lblOldSourcePho.Size = new System.Drawing.Size(84, 18);
            this.lblOldSourcePho.Text = "Quelle:";
            this.lblOldSourcePho.Name = "lblOldSourcePho";
            this.lblOldSourcePho.TabIndex = 97;
            this.pnlOptPho.Controls.Add(this.lblOldSourcePho);
            //
            // txtOldSourcePho
            //
            this.txtOldSourcePho.Location = new System.Drawing.Point(404, 26);
            this.txtOldSourcePho.Size = new System.Drawing.Size(250, 20);
            this.txtOldSourcePho.Name = "txtOldSourcePho";
            this.txtOldSourcePho.TabIndex = 98;
            this.pnlOptPho.Controls.Add(this.txtOldSourcePho);
            //
            // cmdRestorePho
            //
            this.cmdRestorePho.Location = new System.Drawing.Point(660, 25);
            this.cmdRestorePho.Size = new System.Drawing.Size(96, 23);
            this.cmdRestorePho.Text = "Wiederherstellen";
            this.cmdRestorePho.Name = "cmdRestorePho";
            this.cmdRestorePho.TabIndex = 99;
            this.pnlOptPho.Controls.Add(this.cmdRestorePho);
            //
            // optNewPho
            //
            this.optNewPho.Location = new System.Drawing.Point(4, 50);
            this.optNewPho.Size = new System.Drawing.Size(150, 20);
            this.optNewPho.Text = "Neue Datei";
            this.optNewPho.Name = "optNewPho";
            this.optNewPho.TabIndex = 100;
            this.pnlOptPho.Controls.Add(this.optNewPho);
            //
            // txtNewKeyPho
            //
            this.txtNewKeyPho.Location = new System.Drawing.Point(160, 50);
            this.txtNewKeyPho.Size = new System.Drawing.Size(150, 20);
            this.txtNewKeyPho.Name = "txtNewKeyPho";
            this.txtNewKeyPho.TabIndex = 101;
            this.pnlOptPho.Controls.Add(this.txtNewKeyPho);
            //
            // lblNewSourcePho
            //
            this.lblNewSourcePho.Location = new System.Drawing.Point(316, 52);
            this.lblNewSourcePho.Size = new System.Drawing.Size(84, 18);
            this.lblNewSourcePho.Text = "Quelle:";
            this.lblNewSourcePho.Name = "lblNewSourcePho";
            this.lblNewSourcePho.TabIndex = 102;
            this.pnlOptPho.Controls.Add(this.lblNewSourcePho);
            //
            // cboNewSourcePho
            //
            this.cboNewSourcePho.Location = new System.Drawing.Point(404, 50);
            this.cboNewSourcePho.Size = new System.Drawing.Size(250, 21);
            this.cboNewSourcePho.Name = "cboNewSourcePho";
            this.cboNewSourcePho.TabIndex = 103;
            this.pnlOptPho.Controls.Add(this.cboNewSourcePho);
            //
            // cmdAddSourcePho
            //
            this.cmdAddSourcePho.Location = new System.Drawing.Point(660, 49);
            this.cmdAddSourcePho.Size = new System.Drawing.Size(96, 23);
            this.cmdAddSourcePho.Text = "Quelle ...";
            this.cmdAddSourcePho.Name = "cmdAddSourcePho";
            this.cmdAddSourcePho.TabIndex = 104;
            this.pnlOptPho.Controls.Add(this.cmdAddSourcePho);
            //
            // optRefPho
            //
            this.optRefPho.Location = new System.Drawing.Point(4, 74);
            this.optRefPho.Size = new System.Drawing.Size(150, 20);
            this.optRefPho.Text = "Verweis";
            this.optRefPho.Name = "optRefPho";
            this.optRefPho.TabIndex = 105;
            this.pnlOptPho.Controls.Add(this.optRefPho);
            //
            // txtRefKeyPho
            //
            this.txtRefKeyPho.Location = new System.Drawing.Point(160, 74);
            this.txtRefKeyPho.Size = new System.Drawing.Size(150, 20);
            this.txtRefKeyPho.Name = "txtRefKeyPho";
            this.txtRefKeyPho.TabIndex = 106;
            this.pnlOptPho.Controls.Add(this.txtRefKeyPho);
            //
            // lblRefSourcePho
            //
            this.lblRefSourcePho.Location = new System.Drawing.Point(316, 76);
            this.lblRefSourcePho.Size = new System.Drawing.Size(84, 18);
            this.lblRefSourcePho.Text = "Quelle:";
            this.lblRefSourcePho.Name = "lblRefSourcePho";
            this.lblRefSourcePho.TabIndex = 107;
            this.pnlOptPho.Controls.Add(this.lblRefSourcePho);
            //
            // txtRefSourcePho
            //
            this.txtRefSourcePho.Location = new System.Drawing.Point(404, 74);
            this.txtRefSourcePho.Size = new System.Drawing.Size(250, 20);
            this.txtRefSourcePho.Name = "txtRefSourcePho";
            this.txtRefSourcePho.TabIndex = 108;
            this.pnlOptPho.Controls.Add(this.txtRefSourcePho);
            //
            // picOscillation
            //
            this.picOscillation.Location = new System.Drawing.Point(4, 104);
            this.picOscillation.Size = new System.Drawing.Size(750, 220);
            this.picOscillation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picOscillation.BackColor = System.Drawing.Color.White;
            this.picOscillation.Name = "picOscillation";
            this.picOscillation.TabIndex = 109;
            this.tpgMedia_0.Controls.Add(this.picOscillation);
            this.picOscillation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOscillation_MouseDown);
            this.picOscillation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picOscillation_MouseMove);
            this.picOscillation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picOscillation_MouseUp);
            this.picOscillation.Paint += new System.Windows.Forms.PaintEventHandler(this.picOscillation_Paint);
            //
            // cmdPlaySel
            //
            this.cmdPlaySel.Location = new System.Drawing.Point(4, 330);
            this.cmdPlaySel.Size = new System.Drawing.Size(120, 23);
            this.cmdPlaySel.Text = "Auswahl abspielen";
            this.cmdPlaySel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPlaySel.Name = "cmdPlaySel";
            this.cmdPlaySel.TabIndex = 110;
            this.tpgMedia_0.Controls.Add(this.cmdPlaySel);
            this.cmdPlaySel.Click += new System.EventHandler(this.cmdPlaySel_Click);
            //
            // cmdPlayNotSel
            //
            this.cmdPlayNotSel.Location = new System.Drawing.Point(128, 330);
            this.cmdPlayNotSel.Size = new System.Drawing.Size(120, 23);
            this.cmdPlayNotSel.Text = "Rest abspielen";
            this.cmdPlayNotSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPlayNotSel.Name = "cmdPlayNotSel";
            this.cmdPlayNotSel.TabIndex = 111;
            this.tpgMedia_0.Controls.Add(this.cmdPlayNotSel);
            this.cmdPlayNotSel.Click += new System.EventHandler(this.cmdPlayNotSel_Click);
            //
            // cmdCutSel
            //
            this.cmdCutSel.Location = new System.Drawing.Point(252, 330);
            this.cmdCutSel.Size = new System.Drawing.Size(120, 23);
            this.cmdCutSel.Text = "Auswahl löschen";
            this.cmdCutSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCutSel.Name = "cmdCutSel";
            this.cmdCutSel.TabIndex = 112;
            this.tpgMedia_0.Controls.Add(this.cmdCutSel);
            this.cmdCutSel.Click += new System.EventHandler(this.cmdCutSel_Click);
            //
            // cmdCutNotSel
            //
            this.cmdCutNotSel.Location = new System.Drawing.Point(376, 330);
            this.cmdCutNotSel.Size = new System.Drawing.Size(120, 23);
            this.cmdCutNotSel.Text = "Rest löschen";
            this.cmdCutNotSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCutNotSel.Name = "cmdCutNotSel";
            this.cmdCutNotSel.TabIndex = 113;
            this.tpgMedia_0.Controls.Add(this.cmdCutNotSel);
            this.cmdCutNotSel.Click += new System.EventHandler(this.cmdCutNotSel_Click);
            //
            // cmdSuggestCut
            //
            this.cmdSuggestCut.Location = new System.Drawing.Point(500, 330);
            this.cmdSuggestCut.Size = new System.Drawing.Size(120, 23);
            this.cmdSuggestCut.Text = "Schnitt vorschlagen";
            this.cmdSuggestCut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSuggestCut.Name = "cmdSuggestCut";
            this.cmdSuggestCut.TabIndex = 114;
            this.tpgMedia_0.Controls.Add(this.cmdSuggestCut);
            this.cmdSuggestCut.Click += new System.EventHandler(this.cmdSuggestCut_Click);
            //
            // cmdNormalize
            //
            this.cmdNormalize.Location = new System.Drawing.Point(624, 330);
            this.cmdNormalize.Size = new System.Drawing.Size(120, 23);
            this.cmdNormalize.Text = "Normalisieren";
            this.cmdNormalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdNormalize.Name = "cmdNormalize";
            this.cmdNormalize.TabIndex = 115;
            this.tpgMedia_0.Controls.Add(this.cmdNormalize);
            this.cmdNormalize.Click += new System.EventHandler(this.cmdNormalize_Click);
            //
            // pnlPic
            //
            this.pnlPic.Location = new System.Drawing.Point(4, 104);
            this.pnlPic.Size = new System.Drawing.Size(750, 220);
            this.pnlPic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPic.Name = "pnlPic";
            this.pnlPic.TabIndex = 116;
            this.tpgMedia_1.Controls.Add(this.pnlPic);
            //
            // picDisplay
            //
            this.picDisplay.Location = new System.Drawing.Point(0, 0);
            this.picDisplay.Size = new System.Drawing.Size(200, 150);
            this.picDisplay.Name = "picDisplay";
            this.picDisplay.TabIndex = 117;
            this.pnlPic.Controls.Add(this.picDisplay);
            //
            // cmdPasteImage
            //
            this.cmdPasteImage.Location = new System.Drawing.Point(4, 330);
            this.cmdPasteImage.Size = new System.Drawing.Size(150, 23);
            this.cmdPasteImage.Text = "Bild einfügen";
            this.cmdPasteImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPasteImage.Name = "cmdPasteImage";
            this.cmdPasteImage.TabIndex = 118;
            this.tpgMedia_1.Controls.Add(this.cmdPasteImage);
            this.cmdPasteImage.Click += new System.EventHandler(this.cmdPasteImage_Click);
            //
            // picVideo
            //
            this.picVideo.Location = new System.Drawing.Point(4, 104);
            this.picVideo.Size = new System.Drawing.Size(750, 250);
            this.picVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picVideo.BackColor = System.Drawing.Color.Black;
            this.picVideo.Name = "picVideo";
            this.picVideo.TabIndex = 119;
            this.tpgMedia_2.Controls.Add(this.picVideo);
            //
            // lblFont
            //
            this.lblFont.Location = new System.Drawing.Point(4, 106);
            this.lblFont.Size = new System.Drawing.Size(40, 18);
            this.lblFont.Text = "Schrift:";
            this.lblFont.Name = "lblFont";
            this.lblFont.TabIndex = 120;
            this.tpgMedia_3.Controls.Add(this.lblFont);
            //
            // cboFont
            //
            this.cboFont.Location = new System.Drawing.Point(48, 104);
            this.cboFont.Size = new System.Drawing.Size(160, 21);
            this.cboFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFont.Name = "cboFont";
            this.cboFont.TabIndex = 121;
            this.tpgMedia_3.Controls.Add(this.cboFont);
            this.cboFont.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
            //
            // lblSize
            //
            this.lblSize.Location = new System.Drawing.Point(214, 106);
            this.lblSize.Size = new System.Drawing.Size(40, 18);
            this.lblSize.Text = "Größe:";
            this.lblSize.Name = "lblSize";
            this.lblSize.TabIndex = 122;
            this.tpgMedia_3.Controls.Add(this.lblSize);
            //
            // txtSize
            //
            this.txtSize.Location = new System.Drawing.Point(258, 104);
            this.txtSize.Size = new System.Drawing.Size(40, 20);
            this.txtSize.Name = "txtSize";
            this.txtSize.TabIndex = 123;
            this.tpgMedia_3.Controls.Add(this.txtSize);
            this.txtSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSize_KeyPress);
            this.txtSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSize_KeyUp);
            //
            // lblStyle
            //
            this.lblStyle.Location = new System.Drawing.Point(304, 106);
            this.lblStyle.Size = new System.Drawing.Size(40, 18);
            this.lblStyle.Text = "Stil:";
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.TabIndex = 124;
            this.tpgMedia_3.Controls.Add(this.lblStyle);
            //
            // cboStyle
            //
            this.cboStyle.Location = new System.Drawing.Point(348, 104);
            this.cboStyle.Size = new System.Drawing.Size(120, 21);
            this.cboStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStyle.Name = "cboStyle";
            this.cboStyle.TabIndex = 125;
            this.tpgMedia_3.Controls.Add(this.cboStyle);
            this.cboStyle.SelectedIndexChanged += new System.EventHandler(this.cboStyle_SelectedIndexChanged);
            //
            // lblColorCapt
            //
            this.lblColorCapt.Location = new System.Drawing.Point(474, 106);
            this.lblColorCapt.Size = new System.Drawing.Size(40, 18);
            this.lblColorCapt.Text = "Farbe:";
            this.lblColorCapt.Name = "lblColorCapt";
            this.lblColorCapt.TabIndex = 126;
            this.tpgMedia_3.Controls.Add(this.lblColorCapt);
            //
            // lblColor
            //
            this.lblColor.Location = new System.Drawing.Point(518, 104);
            this.lblColor.Size = new System.Drawing.Size(40, 21);
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.BackColor = System.Drawing.Color.Black;
            this.lblColor.Name = "lblColor";
            this.lblColor.TabIndex = 127;
            this.tpgMedia_3.Controls.Add(this.lblColor);
            this.lblColor.Click += new System.EventHandler(this.lblColor_Click);
            //
            // lblAlign
            //
            this.lblAlign.Location = new System.Drawing.Point(280, 134);
            this.lblAlign.Size = new System.Drawing.Size(60, 18);
            this.lblAlign.Text = "Ausrichtung:";
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.TabIndex = 128;
            this.tpgMedia_3.Controls.Add(this.lblAlign);
            //
            // cmdBold
            //
            this.cmdBold.Location = new System.Drawing.Point(4, 130);
            this.cmdBold.Size = new System.Drawing.Size(28, 23);
            this.cmdBold.Text = "F";
            this.cmdBold.Name = "cmdBold";
            this.cmdBold.TabIndex = 129;
            this.tpgMedia_3.Controls.Add(this.cmdBold);
            this.cmdBold.Click += new System.EventHandler(this.cmdBold_Click);
            //
            // cmdItalic
            //
            this.cmdItalic.Location = new System.Drawing.Point(36, 130);
            this.cmdItalic.Size = new System.Drawing.Size(28, 23);
            this.cmdItalic.Text = "K";
            this.cmdItalic.Name = "cmdItalic";
            this.cmdItalic.TabIndex = 130;
            this.tpgMedia_3.Controls.Add(this.cmdItalic);
            this.cmdItalic.Click += new System.EventHandler(this.cmdItalic_Click);
            //
            // cmdUnderline
            //
            this.cmdUnderline.Location = new System.Drawing.Point(68, 130);
            this.cmdUnderline.Size = new System.Drawing.Size(28, 23);
            this.cmdUnderline.Text = "U";
            this.cmdUnderline.Name = "cmdUnderline";
            this.cmdUnderline.TabIndex = 131;
            this.tpgMedia_3.Controls.Add(this.cmdUnderline);
            this.cmdUnderline.Click += new System.EventHandler(this.cmdUnderline_Click);
            //
            // cmdStrikethru
            //
            this.cmdStrikethru.Location = new System.Drawing.Point(100, 130);
            this.cmdStrikethru.Size = new System.Drawing.Size(28, 23);
            this.cmdStrikethru.Text = "S";
            this.cmdStrikethru.Name = "cmdStrikethru";
            this.cmdStrikethru.TabIndex = 132;
            this.tpgMedia_3.Controls.Add(this.cmdStrikethru);
            this.cmdStrikethru.Click += new System.EventHandler(this.cmdStrikethru_Click);
            //
            // cmdBullet
            //
            this.cmdBullet.Location = new System.Drawing.Point(132, 130);
            this.cmdBullet.Size = new System.Drawing.Size(28, 23);
            this.cmdBullet.Text = "•";
            this.cmdBullet.Name = "cmdBullet";
            this.cmdBullet.TabIndex = 133;
            this.tpgMedia_3.Controls.Add(this.cmdBullet);
            this.cmdBullet.Click += new System.EventHandler(this.cmdBullet_Click);
            //
            // cmdAlignLeft
            //
            this.cmdAlignLeft.Location = new System.Drawing.Point(344, 130);
            this.cmdAlignLeft.Size = new System.Drawing.Size(28, 23);
            this.cmdAlignLeft.Text = "L";
            this.cmdAlignLeft.Name = "cmdAlignLeft";
            this.cmdAlignLeft.TabIndex = 134;
            this.tpgMedia_3.Controls.Add(this.cmdAlignLeft);
            this.cmdAlignLeft.Click += new System.EventHandler(this.cmdAlign_Click);
            //
            // cmdAlignCenter
            //
            this.cmdAlignCenter.Location = new System.Drawing.Point(376, 130);
            this.cmdAlignCenter.Size = new System.Drawing.Size(28, 23);
            this.cmdAlignCenter.Text = "Z";
            this.cmdAlignCenter.Name = "cmdAlignCenter";
            this.cmdAlignCenter.TabIndex = 135;
            this.tpgMedia_3.Controls.Add(this.cmdAlignCenter);
            this.cmdAlignCenter.Click += new System.EventHandler(this.cmdAlign_Click);
            //
            // cmdAlignRight
            //
            this.cmdAlignRight.Location = new System.Drawing.Point(408, 130);
            this.cmdAlignRight.Size = new System.Drawing.Size(28, 23);
            this.cmdAlignRight.Text = "R";
            this.cmdAlignRight.Name = "cmdAlignRight";
            this.cmdAlignRight.TabIndex = 136;
            this.tpgMedia_3.Controls.Add(this.cmdAlignRight);
            this.cmdAlignRight.Click += new System.EventHandler(this.cmdAlign_Click);
            //
            // rtfInput
            //
            this.rtfInput.Location = new System.Drawing.Point(4, 158);
            this.rtfInput.Size = new System.Drawing.Size(750, 200);
            this.rtfInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtfInput.Name = "rtfInput";
            this.rtfInput.TabIndex = 137;
            this.tpgMedia_3.Controls.Add(this.rtfInput);
            this.rtfInput.Click += new System.EventHandler(this.rtfInput_Click);
            this.rtfInput.Enter += new System.EventHandler(this.rtfInput_Enter);
            this.rtfInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtfInput_KeyPress);
            this.rtfInput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtfInput_KeyUp);
            //
            // txtPho_0
            //
            this.txtPho_0.Location = new System.Drawing.Point(4, 104);
            this.txtPho_0.Size = new System.Drawing.Size(360, 20);
            this.txtPho_0.Name = "txtPho_0";
            this.txtPho_0.TabIndex = 138;
            this.tpgMedia_4.Controls.Add(this.txtPho_0);
            this.txtPho_0.Click += new System.EventHandler(this.txtPho_Click);
            this.txtPho_0.Enter += new System.EventHandler(this.txtPho_Enter);
            this.txtPho_0.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPho_KeyUp);
            //
            // txtPho_1
            //
            this.txtPho_1.Location = new System.Drawing.Point(4, 128);
            this.txtPho_1.Size = new System.Drawing.Size(360, 20);
            this.txtPho_1.Name = "txtPho_1";
            this.txtPho_1.TabIndex = 139;
            this.tpgMedia_4.Controls.Add(this.txtPho_1);
            this.txtPho_1.Click += new System.EventHandler(this.txtPho_Click);
            this.txtPho_1.Enter += new System.EventHandler(this.txtPho_Enter);
            this.txtPho_1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPho_KeyUp);
            //
            // picPhonEx
            //
            this.picPhonEx.Location = new System.Drawing.Point(4, 156);
            this.picPhonEx.Size = new System.Drawing.Size(750, 200);
            this.picPhonEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picPhonEx.BackColor = System.Drawing.Color.White;
            this.picPhonEx.Name = "picPhonEx";
            this.picPhonEx.TabIndex = 140;
            this.tpgMedia_4.Controls.Add(this.picPhonEx);
            this.picPhonEx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPhonEx_MouseDown);
            this.picPhonEx.Paint += new System.Windows.Forms.PaintEventHandler(this.picPhonEx_Paint);
            //
            // pnlControls
            //
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlControls.Size = new System.Drawing.Size(1024, 40);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.TabIndex = 141;
            this.Controls.Add(this.pnlControls);
            //
            // cmdRecord
            //
            this.cmdRecord.Location = new System.Drawing.Point(8, 8);
            this.cmdRecord.Size = new System.Drawing.Size(90, 25);
            this.cmdRecord.Text = "Aufnahme";
            this.cmdRecord.Name = "cmdRecord";
            this.cmdRecord.TabIndex = 142;
            this.pnlControls.Controls.Add(this.cmdRecord);
            //
            // cmdReplay
            //
            this.cmdReplay.Location = new System.Drawing.Point(104, 8);
            this.cmdReplay.Size = new System.Drawing.Size(90, 25);
            this.cmdReplay.Text = "Wiedergabe";
            this.cmdReplay.Name = "cmdReplay";
            this.cmdReplay.TabIndex = 143;
            this.pnlControls.Controls.Add(this.cmdReplay);
            //
            // cmdStopRecordLoop
            //
            this.cmdStopRecordLoop.Location = new System.Drawing.Point(200, 8);
            this.cmdStopRecordLoop.Size = new System.Drawing.Size(120, 25);
            this.cmdStopRecordLoop.Text = "Aufnahme beenden";
            this.cmdStopRecordLoop.Visible = false;
            this.cmdStopRecordLoop.Name = "cmdStopRecordLoop";
            this.cmdStopRecordLoop.TabIndex = 144;
            this.pnlControls.Controls.Add(this.cmdStopRecordLoop);
            this.cmdStopRecordLoop.Click += new System.EventHandler(this.cmdStopRecordLoop_Click);
            //
            // chkRecordForPublisher
            //
            this.chkRecordForPublisher.Location = new System.Drawing.Point(326, 10);
            this.chkRecordForPublisher.Size = new System.Drawing.Size(160, 20);
            this.chkRecordForPublisher.Text = "Aufnahme für Verlag";
            this.chkRecordForPublisher.Name = "chkRecordForPublisher";
            this.chkRecordForPublisher.TabIndex = 145;
            this.pnlControls.Controls.Add(this.chkRecordForPublisher);
            //
            // cmdOptions
            //
            this.cmdOptions.Location = new System.Drawing.Point(754, 8);
            this.cmdOptions.Size = new System.Drawing.Size(84, 25);
            this.cmdOptions.Text = "Optionen ...";
            this.cmdOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOptions.Name = "cmdOptions";
            this.cmdOptions.TabIndex = 146;
            this.pnlControls.Controls.Add(this.cmdOptions);
            this.cmdOptions.Click += new System.EventHandler(this.cmdOptions_Click);
            //
            // cmdSaveVF
            //
            this.cmdSaveVF.Location = new System.Drawing.Point(844, 8);
            this.cmdSaveVF.Size = new System.Drawing.Size(84, 25);
            this.cmdSaveVF.Text = "Speichern";
            this.cmdSaveVF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSaveVF.Name = "cmdSaveVF";
            this.cmdSaveVF.TabIndex = 147;
            this.pnlControls.Controls.Add(this.cmdSaveVF);
            this.cmdSaveVF.Click += new System.EventHandler(this.cmdSaveVF_Click);
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(934, 8);
            this.cmdOK.Size = new System.Drawing.Size(84, 25);
            this.cmdOK.Text = "OK";
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.TabIndex = 148;
            this.pnlControls.Controls.Add(this.cmdOK);
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            // tmrAutoRec
            //
            this.tmrAutoRec.Interval = miTIM_AUTO_REC_INTERVAL_ms;
            this.tmrAutoRec.Tick += new System.EventHandler(this.tmrAutoRec_Tick);
            //
            // wMedia
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "wMedia";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.spcMedia.Panel1.ResumeLayout(false);
            this.spcMedia.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMedia)).EndInit();
            this.spcMedia.ResumeLayout(false);
            this.tabMedia.ResumeLayout(false);
            this.ResumeLayout(false);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.Shown += new System.EventHandler(this.Form_Shown);
        }
    }
}
