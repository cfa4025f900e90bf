using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using nForm = Vok.Core.cForms.nForm;
using Vok.Core.Info;
using Vok.Core.UI;

namespace Vok.GUI.Win.Info
{
  class wPrgInfo : Form
  {
    /// <summary>
    /// Identifies this form to the session and to the form helpers in cFormsWin.
    /// </summary>
    const nForm meForm = nForm.PrgInfo;

    private uPrgInfo mU;
    /// <summary>
    /// Takes cMonoProblemWin.EarlyInitializeDone during construction and becomes true at the end of
    /// the constructor. It is also passed to the Size and ClientSize setters.
    /// </summary>
    private bool mbInitializeDone;
    private cSessionWin mSession;
    private cUI mUI;
    private cControlsV7Win mControlsV7;
    /// <summary>
    /// The designer sets the timer interval to 1, but SierpinskiTimerSet writes this value each
    /// time before enabling the timer.
    /// </summary>
    private const int miTIMER_INTERVAL_ms = 100;
    /// <summary>
    /// These five ratios are set once in the constructor from the designer bounds. The oval fields
    /// are relative to the frame's left, top, width and height, not to the form.
    /// </summary>
    private double mdFrameRatio;
    private double mdOvalL;
    private double mdOvalT;
    private double mdOvalW;
    private double mdOvalH;
    /// <summary>
    /// This fixed width, not the current one, decides where the text column starts in Form_Layout.
    /// </summary>
    private int miCopyrightWidth_Px;
    /// <summary>
    /// Set by InitCopyright from mU.PublisherIsFenraRel. It is read again by
    /// TxtCopyrightSuggestedHeight on every layout.
    /// </summary>
    private bool mbRestrictTxtCopyrightHeight;
    /// <summary>
    /// Index order matches vsTitle in InitTitleAndVersion.
    /// </summary>
    private Label[] lblTitle;
    /// <summary>
    /// None keeps drawing, OK hides the form on the next tick, and Restart starts a new drawing on
    /// the next tick.
    /// </summary>
    private nCancelTask meCancelTask;
    
    #region InitializeComponent
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    //Wird vom Windows Form-Designer benötigt.
    private System.ComponentModel.IContainer components;
    private ToolTip ToolTip1;
    private Timer tmrSierpinski;
    private VScrollBar hscAngle;
    private TextBox txtShadowY;
    private TextBox txtShadowX;
    private Button cmdStart;
    private Label lblTitle_3;
    private Label lblTitle_2;
    private Label lblTitle_1;
    private Label lblShadowY;
    private Label lblShadowX;
    private Label lblTitle_0;
    private PictureBox picLogo;
    private Label lblVersion;
    private Label lblAng;
    private Label lblAngle;
    private Label lblShpOval;
    private TextBox txtCopyright;
    private PictureBox picSierpinski;
    private Label lblShpFrame;
    private Button cmdOK;
    internal Label lblPublisherDetails;
    private Button cmdCredits;

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      ToolTip1 = new ToolTip(components);
      tmrSierpinski = new Timer(components);
      hscAngle = new VScrollBar();
      txtShadowY = new TextBox();
      txtShadowX = new TextBox();
      cmdStart = new Button();
      cmdStart.Click += new System.EventHandler(cmdStart_Click);
      lblTitle_3 = new Label();
      lblTitle_2 = new Label();
      lblTitle_1 = new Label();
      lblShadowY = new Label();
      lblShadowX = new Label();
      lblTitle_0 = new Label();
      picLogo = new PictureBox();
      lblVersion = new Label();
      lblAng = new Label();
      lblAngle = new Label();
      lblShpOval = new Label();
      txtCopyright = new TextBox();
      picSierpinski = new PictureBox();
      picSierpinski.Paint += new System.Windows.Forms.PaintEventHandler(picSierpinski_Paint);
      lblShpFrame = new Label();
      cmdOK = new Button();
      cmdOK.Click += new System.EventHandler(cmdOK_Click);
      lblPublisherDetails = new Label();
      lblPublisherDetails.Click += new System.EventHandler(lblPublisherDetails_Click);
      cmdCredits = new Button();
      cmdCredits.Click += new EventHandler(cmdCredits_Click);
      ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
      ((System.ComponentModel.ISupportInitialize)picSierpinski).BeginInit();
      SuspendLayout();
      //'tmrSierpinski
      tmrSierpinski.Interval = 1;
      tmrSierpinski.Tick += new System.EventHandler(tmrSierpinski_Tick);
      //'hscAngle
      hscAngle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      hscAngle.Cursor = Cursors.Default;
      hscAngle.Location = new Point(8, 152);
      hscAngle.Maximum = 189;
      hscAngle.Minimum = -180;
      hscAngle.Name = "hscAngle";
      hscAngle.Size = new Size(17, 359);
      hscAngle.TabIndex = 9;
      hscAngle.TabStop = true;
      hscAngle.ValueChanged += new System.EventHandler(hscAngle_ValueChanged);
      hscAngle.Value = 67;
      hscAngle.Visible = false;
      //'txtShadowY
      txtShadowY.AcceptsReturn = true;
      txtShadowY.BackColor = SystemColors.Window;
      txtShadowY.BorderStyle = BorderStyle.None;
      txtShadowY.Cursor = Cursors.IBeam;
      txtShadowY.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      txtShadowY.ForeColor = SystemColors.WindowText;
      txtShadowY.Location = new Point(80, 32);
      txtShadowY.MaxLength = 0;
      txtShadowY.Name = "txtShadowY";
      txtShadowY.RightToLeft = RightToLeft.No;
      txtShadowY.Size = new Size(49, 13);
      txtShadowY.TabIndex = 13;
      txtShadowY.Text = ".65";
      txtShadowY.Visible = false;
      //'txtShadowX
      txtShadowX.AcceptsReturn = true;
      txtShadowX.BackColor = SystemColors.Window;
      txtShadowX.BorderStyle = BorderStyle.None;
      txtShadowX.Cursor = Cursors.IBeam;
      txtShadowX.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      txtShadowX.ForeColor = SystemColors.WindowText;
      txtShadowX.Location = new Point(80, 8);
      txtShadowX.MaxLength = 0;
      txtShadowX.Name = "txtShadowX";
      txtShadowX.RightToLeft = RightToLeft.No;
      txtShadowX.Size = new Size(49, 13);
      txtShadowX.TabIndex = 11;
      txtShadowX.Text = ".53";
      txtShadowX.Visible = false;
      //'cmdStart
      cmdStart.BackColor = SystemColors.Highlight;
      cmdStart.Cursor = Cursors.Default;
      cmdStart.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      cmdStart.ForeColor = SystemColors.HighlightText;
      cmdStart.Location = new Point(8, 80);
      cmdStart.Name = "cmdStart";
      cmdStart.RightToLeft = RightToLeft.No;
      cmdStart.Size = new Size(121, 25);
      cmdStart.TabIndex = 16;
      cmdStart.Text = "&Start§02728§";
      cmdStart.UseVisualStyleBackColor = false;
      cmdStart.Visible = false;
      //'lblTitle_3
      lblTitle_3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      lblTitle_3.AutoSize = true;
      lblTitle_3.BackColor = SystemColors.Highlight;
      lblTitle_3.Cursor = Cursors.Default;
      lblTitle_3.Font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblTitle_3.ForeColor = SystemColors.HighlightText;
      lblTitle_3.Location = new Point(568, 112);
      lblTitle_3.Name = "lblTitle_3";
      lblTitle_3.RightToLeft = RightToLeft.No;
      lblTitle_3.Size = new Size(0, 22);
      lblTitle_3.TabIndex = 3;
      //'lblTitle_2
      lblTitle_2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      lblTitle_2.AutoSize = true;
      lblTitle_2.BackColor = SystemColors.Highlight;
      lblTitle_2.Cursor = Cursors.Default;
      lblTitle_2.Font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblTitle_2.ForeColor = SystemColors.HighlightText;
      lblTitle_2.Location = new Point(568, 80);
      lblTitle_2.Name = "lblTitle_2";
      lblTitle_2.RightToLeft = RightToLeft.No;
      lblTitle_2.Size = new Size(0, 22);
      lblTitle_2.TabIndex = 2;
      //'lblTitle_1
      lblTitle_1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      lblTitle_1.AutoSize = true;
      lblTitle_1.BackColor = SystemColors.Highlight;
      lblTitle_1.Cursor = Cursors.Default;
      lblTitle_1.Font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblTitle_1.ForeColor = SystemColors.HighlightText;
      lblTitle_1.Location = new Point(568, 48);
      lblTitle_1.Name = "lblTitle_1";
      lblTitle_1.RightToLeft = RightToLeft.No;
      lblTitle_1.Size = new Size(0, 22);
      lblTitle_1.TabIndex = 1;
      //'lblShadowY
      lblShadowY.AutoSize = true;
      lblShadowY.BackColor = SystemColors.Highlight;
      lblShadowY.Cursor = Cursors.Default;
      lblShadowY.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblShadowY.ForeColor = SystemColors.HighlightText;
      lblShadowY.Location = new Point(8, 32);
      lblShadowY.Name = "lblShadowY";
      lblShadowY.RightToLeft = RightToLeft.No;
      lblShadowY.Size = new Size(105, 14);
      lblShadowY.TabIndex = 12;
      lblShadowY.Text = "Schatten &Y:§02729§";
      lblShadowY.Visible = false;
      //'lblShadowX
      lblShadowX.AutoSize = true;
      lblShadowX.BackColor = SystemColors.Highlight;
      lblShadowX.Cursor = Cursors.Default;
      lblShadowX.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblShadowX.ForeColor = SystemColors.HighlightText;
      lblShadowX.Location = new Point(8, 8);
      lblShadowX.Name = "lblShadowX";
      lblShadowX.RightToLeft = RightToLeft.No;
      lblShadowX.Size = new Size(105, 14);
      lblShadowX.TabIndex = 10;
      lblShadowX.Text = "Schatten &X:§02730§";
      lblShadowX.Visible = false;
      //'lblTitle_0
      lblTitle_0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      lblTitle_0.AutoSize = true;
      lblTitle_0.BackColor = SystemColors.Highlight;
      lblTitle_0.Cursor = Cursors.Default;
      lblTitle_0.Font = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblTitle_0.ForeColor = SystemColors.HighlightText;
      lblTitle_0.Location = new Point(576, 16);
      lblTitle_0.Name = "lblTitle_0";
      lblTitle_0.RightToLeft = RightToLeft.No;
      lblTitle_0.Size = new Size(21, 22);
      lblTitle_0.TabIndex = 0;
      lblTitle_0.Text = "#";
      //'picLogo
      picLogo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      picLogo.Cursor = Cursors.Default;
      picLogo.Location = new Point(504, 16);
      picLogo.Name = "picLogo";
      picLogo.Size = new Size(60, 60);
      picLogo.TabIndex = 16;
      picLogo.TabStop = false;
      picLogo.Visible = false;
      //'lblVersion
      lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      lblVersion.AutoSize = true;
      lblVersion.BackColor = SystemColors.Highlight;
      lblVersion.Cursor = Cursors.Default;
      lblVersion.Font = new Font("Arial", 13.5f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblVersion.ForeColor = SystemColors.HighlightText;
      lblVersion.Location = new Point(504, 256);
      lblVersion.Name = "lblVersion";
      lblVersion.RightToLeft = RightToLeft.No;
      lblVersion.Size = new Size(139, 21);
      lblVersion.TabIndex = 4;
      lblVersion.Text = "Version§02732§";
      //'lblAng
      lblAng.BackColor = SystemColors.Window;
      lblAng.Cursor = Cursors.Default;
      lblAng.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblAng.ForeColor = SystemColors.WindowText;
      lblAng.Location = new Point(80, 56);
      lblAng.Name = "lblAng";
      lblAng.RightToLeft = RightToLeft.No;
      lblAng.Size = new Size(49, 17);
      lblAng.TabIndex = 15;
      lblAng.Visible = false;
      //'lblAngle
      lblAngle.AutoSize = true;
      lblAngle.BackColor = SystemColors.Highlight;
      lblAngle.Cursor = Cursors.Default;
      lblAngle.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblAngle.ForeColor = SystemColors.HighlightText;
      lblAngle.Location = new Point(8, 56);
      lblAngle.Name = "lblAngle";
      lblAngle.RightToLeft = RightToLeft.No;
      lblAngle.Size = new Size(83, 14);
      lblAngle.TabIndex = 14;
      lblAngle.Text = "&Winkel:§02733§";
      lblAngle.Visible = false;
      //'lblShpOval
      lblShpOval.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lblShpOval.BackColor = SystemColors.Highlight;
      lblShpOval.BorderStyle = BorderStyle.FixedSingle;
      lblShpOval.Cursor = Cursors.Default;
      lblShpOval.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblShpOval.ForeColor = SystemColors.HotTrack;
      lblShpOval.Location = new Point(8, 200);
      lblShpOval.Name = "lblShpOval";
      lblShpOval.RightToLeft = RightToLeft.No;
      lblShpOval.Size = new Size(473, 348);
      lblShpOval.TabIndex = 8;
      lblShpOval.Visible = false;
      //'txtCopyright
      txtCopyright.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      txtCopyright.BackColor = SystemColors.Control;
      txtCopyright.BorderStyle = BorderStyle.FixedSingle;
      txtCopyright.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      txtCopyright.ForeColor = SystemColors.ControlText;
      txtCopyright.Location = new Point(488, 288);
      txtCopyright.Multiline = true;
      txtCopyright.Name = "txtCopyright";
      txtCopyright.ReadOnly = true;
      txtCopyright.ScrollBars = ScrollBars.Vertical;
      txtCopyright.Size = new Size(288, 160);
      txtCopyright.TabIndex = 5;
      txtCopyright.Visible = false;
      //'picSierpinski
      picSierpinski.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      picSierpinski.BackColor = SystemColors.Highlight;
      picSierpinski.Location = new Point(0, 0);
      picSierpinski.Name = "picSierpinski";
      picSierpinski.Size = new Size(784, 532);
      picSierpinski.TabIndex = 18;
      picSierpinski.TabStop = false;
      //'lblShpFrame
      lblShpFrame.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lblShpFrame.BackColor = SystemColors.Highlight;
      lblShpFrame.BorderStyle = BorderStyle.FixedSingle;
      lblShpFrame.Cursor = Cursors.Default;
      lblShpFrame.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      lblShpFrame.ForeColor = SystemColors.HotTrack;
      lblShpFrame.Location = new Point(0, 0);
      lblShpFrame.Name = "lblShpFrame";
      lblShpFrame.RightToLeft = RightToLeft.No;
      lblShpFrame.Size = new Size(489, 530);
      lblShpFrame.TabIndex = 7;
      lblShpFrame.Visible = false;
      //'cmdOK
      cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      cmdOK.BackColor = SystemColors.Highlight;
      cmdOK.Cursor = Cursors.Default;
      cmdOK.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      cmdOK.ForeColor = SystemColors.HighlightText;
      cmdOK.Location = new Point(678, 492);
      cmdOK.Name = "cmdOK";
      cmdOK.RightToLeft = RightToLeft.No;
      cmdOK.Size = new Size(90, 25);
      cmdOK.TabIndex = 6;
      cmdOK.Text = "&Schließen§02734§";
      cmdOK.UseVisualStyleBackColor = false;
      //'lblPublisherDetails
      lblPublisherDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      lblPublisherDetails.AutoSize = true;
      lblPublisherDetails.Cursor = Cursors.Hand;
      lblPublisherDetails.Font = new Font("Arial", 9.75f, FontStyle.Underline);
      lblPublisherDetails.Location = new Point(501, 495);
      lblPublisherDetails.Name = "lblPublisherDetails";
      lblPublisherDetails.Size = new Size(72, 16);
      lblPublisherDetails.TabIndex = 20;
      lblPublisherDetails.Text = "Impressum";
      lblPublisherDetails.Visible = false;
      //'cmdCredits
      cmdCredits.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      cmdCredits.BackColor = SystemColors.Highlight;
      cmdCredits.Cursor = Cursors.Default;
      cmdCredits.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
      cmdCredits.ForeColor = SystemColors.HighlightText;
      cmdCredits.Location = new Point(580, 492);
      cmdCredits.Name = "cmdCredits";
      cmdCredits.RightToLeft = RightToLeft.No;
      cmdCredits.Size = new Size(90, 25);
      cmdCredits.TabIndex = 21;
      cmdCredits.Text = "&Danke...§10155§";
      cmdCredits.UseVisualStyleBackColor = false;
      cmdCredits.Visible = false;
      //'wPrgInfo
      AutoScaleDimensions = new SizeF(96f, 96f);
      AutoScaleMode = AutoScaleMode.Dpi;
      BackColor = SystemColors.Highlight;
      ClientSize = new Size(784, 530);
      Controls.Add(cmdCredits);
      Controls.Add(lblPublisherDetails);
      Controls.Add(txtShadowY);
      Controls.Add(txtShadowX);
      Controls.Add(lblAng);
      Controls.Add(cmdOK);
      Controls.Add(txtCopyright);
      Controls.Add(hscAngle);
      Controls.Add(lblTitle_0);
      Controls.Add(lblVersion);
      Controls.Add(cmdStart);
      Controls.Add(lblTitle_3);
      Controls.Add(lblTitle_2);
      Controls.Add(lblTitle_1);
      Controls.Add(lblShadowY);
      Controls.Add(lblShadowX);
      Controls.Add(picLogo);
      Controls.Add(lblAngle);
      Controls.Add(lblShpOval);
      Controls.Add(lblShpFrame);
      Controls.Add(picSierpinski);
      Cursor = Cursors.Default;
      ForeColor = SystemColors.HighlightText;
      HelpButton = true;
      KeyPreview = true;
      Location = new Point(-4, -4);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "wPrgInfo";
      RightToLeft = RightToLeft.No;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Form_HelpButtonClicked);
      Activated += new System.EventHandler(Form_Activated);
      FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
      Shown += new System.EventHandler(Form_Shown);
      KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form_KeyPress);
      Layout += new System.Windows.Forms.LayoutEventHandler(Form_Layout);
      ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
      ((System.ComponentModel.ISupportInitialize)picSierpinski).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
    internal wPrgInfo(cSessionWin vSession) : base()

    {
      mSession = vSession;
      mUI = mSession.mUI;
      mU = new uPrgInfo(mSession);

      //required by the Windows Form Designer
      InitializeComponent();

      cMonoProblemWin.InitializeComponent2(this);

      lblTitle = new[] { lblTitle_0, lblTitle_1, lblTitle_2, lblTitle_3 };
      // InitTitleAndVersion indexes 0 to 3 without a bounds check, so it relies on exactly four
      // labels.
      gM.AssertTrue(lblTitle.Length == 4);

      #region InitializeControls
      // allenfalls Controls wie (Import) sichtbar machen, so sie das verlangen
      txtCopyright.Visible = true;
      // Credits are shown only if the session allows them and the V7 skin is active.
      cmdCredits.Visible = mSession.mShow.Credits && gM.Skin.V7;
      mControlsV7 = new cControlsV7Win(this, cmdOK);
      #endregion

      #region FormText
      cUIWin.Res(mSession, this, ToolTip1, nForm.PrgInfo, mUI.Res(2735, "Informationen zum Programm"));
      #endregion
      #region FormColors
      // transferColors must be AFTER InitializeComponent to override Component's recommendations
      mSession.W.ResolveColors(this, nForm.PrgInfo);
      #endregion

      // This width is read after ResolveColors and before any layout, and it sets the width of the
      // right-hand text column.
      miCopyrightWidth_Px = txtCopyright.Width;

      #region FormAdditionalInitialization
      Icon = mSession.W.WFrame.Icon;
      #endregion

      // Until true, layout, timer and hscAngle events do nothing. Setting hscAngle.Value = 67 in
      // the designer code therefore does not update lblAng.
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

      #region Sierpinski
      // The frame and oval bounds are stored as ratios so Form_Layout can rescale both. With the
      // designer bounds, frame 489x530 gives a ratio of about 1.084, and the oval gives L 0.016, T
      // 0.377, W 0.967, H 0.657. Max(width, 1) prevents division by zero.
      Rectangle lShp = LblShpFrameBounds, lOv = LblShpOvalBounds;
      mdFrameRatio = lShp.Height / (double)System.Math.Max(lShp.Width, 1);
      mdOvalL = (lOv.Left - lShp.Left) / (double)lShp.Width;
      mdOvalT = (lOv.Top - lShp.Top) / (double)lShp.Height;
      mdOvalW = lOv.Width / (double)lShp.Width;
      mdOvalH = lOv.Height / (double)lShp.Height;
      #endregion
      
      picLogo.Image = cResources.Logo();
      picLogo.Visible = gM.mAccess.PrgInfo_Logo;
      InitTitleAndVersion(mU.Title, mU.Version);
      InitCopyright(mU.Copyright, mU.PublisherIsFenraRel);
      lblPublisherDetails.Visible = mU.PublisherIsWELRONOR;

      mbInitializeDone = true;
    }
    
    /// <summary>
    /// vsTitle needs at least four entries. Empty lines are hidden and take no space, and each
    /// shown line moves the next one down by 30.
    /// </summary>
    private void InitTitleAndVersion(string[] vsTitle, string vsVersion)
    {
      // Picture bounds count even when picLogo is hidden, so the titles start at the logo's top.
      int tiTop = picLogo.Top;
      for (int tiIndex = 0; tiIndex <= 3; tiIndex++)
      {
        lblTitle[tiIndex].Text = vsTitle[tiIndex];
        lblTitle[tiIndex].Visible = gV.StrHasContent(vsTitle[tiIndex]);
        lblTitle[tiIndex].Top = tiTop;
        if (gV.StrHasContent(vsTitle[tiIndex]))
          tiTop += cOS.Pix(30);
      }
      // Example for two titles, logo top 16 and size 60: 16 + 60 + 16 = 92, and the logo-bottom
      // limit 76 + 16 is also 92.
      tiTop += (string.IsNullOrEmpty(vsTitle[1]) ? cOS.Pix(2) : cOS.Pix(16));

      tiTop = System.Math.Max(tiTop, picLogo.Bottom + cOS.Pix(16));
      lblVersion.Top = tiTop;
      lblVersion.Text = vsVersion;
    }

    private void InitCopyright(string vsCopyright, bool vbRestrictTxtCopyrightHeight)
    {
      mbRestrictTxtCopyrightHeight = vbRestrictTxtCopyrightHeight;
      // With the restricted height the box starts closer to the version line and is capped at 410.
      // In both cases it is at least 16 high and ends 8 above cmdOK.
      int tiTop = System.Math.Max(lblVersion.Bottom, picLogo.Bottom) + (vbRestrictTxtCopyrightHeight ? cOS.Pix(24) : cOS.Pix(48));
      int tiHeight = TxtCopyrightSuggestedHeight(tiTop);
      gF.SetBoundsYAndHeight(txtCopyright, tiTop, tiHeight);
      txtCopyright.Text = vsCopyright;
      // No text is shown selected.
      txtCopyright.SelectionStart = 0;
      txtCopyright.SelectionLength = 0;
    }

    /// <summary>
    /// Used by InitCopyright and by every Form_Layout. The bottom is taken from cmdOK's current
    /// top, so it must be called after cmdOK has its final position.
    /// </summary>
    internal int TxtCopyrightSuggestedHeight(int viTop)
    {
      if (mbRestrictTxtCopyrightHeight)
        return gV.MinMaxInt(cmdOK.Top - cOS.Pix(8) - viTop, cOS.Pix(16), cOS.Pix(410 /* #CopyrightHeight */));
      else
        return System.Math.Max(cmdOK.Top - cOS.Pix(8) - viTop, cOS.Pix(16));
    }

    /// <summary>
    /// The Sierpinski test controls stay hidden because the constant is false.
    /// </summary>
    internal void Show(uPrgInfo.cShowArgs vArgs)
    {
      const bool mbSHOW_SIERPINSKI_CONTROLS = false;
      #region ControlsVisible
      cmdStart.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      lblAngle.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      lblAng.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      hscAngle.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      lblShadowX.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      txtShadowX.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      lblShadowY.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      txtShadowY.Visible = mbSHOW_SIERPINSKI_CONTROLS;
      #endregion

      picLogo.BackColor = vArgs.PicLogoBackColor;
      // PrepareShow runs before SierpinskiRestart, so the restart sees the prepared state.
      mU.PrepareShow(vArgs);

      // Restart before showing the modal form, because ShowModalForm does not return until the
      // form is gone.
      SierpinskiRestart();
      mSession.W.ShowModalForm(meForm, this);
    }

    /// <summary>
    /// This hides Form.Size with new. Only assignments made through a wPrgInfo-typed reference
    /// reach this setter and cFormsWin.SetAutoScaleModeOfSize.
    /// </summary>
    public new Size Size
    {
      get { return base.Size; }
      set
      {
        cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
        base.Size = value;
      }
    }

    public new Size ClientSize
    {
      get { return base.ClientSize; }
      set
      {
        cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
        base.ClientSize = value;
      }
    }

    #region FormEvents
    private void Form_Activated(object sender, System.EventArgs e)
    {
      // not only when Visible (when FormClosedBehavior = HideForm)
      cFormsWin.FormActivated(this, meForm);
    }
    /// <summary>
    /// The timer is enabled for the first time here, after ControlsBTF has put the texts above
    /// picSierpinski.
    /// </summary>
    private void Form_Shown(object sender, System.EventArgs e)
    {
      cFormsWin.FormShown(this, meForm);
      ControlsBTF();
      SierpinskiTimerSet();
      gM.OS.CursorSetDefault();
      mSession.SetHelpTopic(this, cHelp.nTopic.InfoSoftware);
      gF.SecureSetFocus(cmdOK);
    }

    private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // KeyPreview is set, so the form sees Enter ('\r') and Escape ('\x1B') before the focused
      // control does.
      if (e.KeyChar == '\r' | e.KeyChar == '\x1B')
      {
        OK();
        e.Handled = true;
      }
    }

    /// <summary>
    /// A close by the user is cancelled and turned into OK(), so the form is only hidden, and only
    /// by the next timer tick, which stops the drawing first.
    /// </summary>
    private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (gF.UserIsClosing(e))
      {
        // OK only records the request. Cancelling keeps the form open until the tick hides it.
        OK();
        e.Cancel = true;
      }
    }

    private void Form_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
    {
      // Layout also runs during InitializeComponent, before the ratio fields are set.
      if (!mbInitializeDone)
        return;
      // Only layouts that concern the form itself rearrange the controls.
      if (!gF.LayoutAffectsControl(e, this))
        return;

      // The 29-pixel right margin matches the offset of cmdOK from the right edge in the code
      // below.
      int tiTextHolderWidth = miCopyrightWidth_Px + cOS.Pix(29);
      int tiLeft = ClientRectangle.Width - tiTextHolderWidth;
      // If the window is too narrow for the text column, the current layout is kept.
      if (tiLeft <= cOS.Pix(80))
        return;
      
      picLogo.Left = tiLeft;
      foreach (Label lLblTitle in lblTitle)
        lLblTitle.Left = picLogo.Visible ? picLogo.Right + cOS.Pix(8) : picLogo.Left;
      lblVersion.Left = tiLeft;
      txtCopyright.Left = tiLeft;
      txtCopyright.Height= TxtCopyrightSuggestedHeight(txtCopyright.Top);

      // The frame may use the full height, left of the text column.
      int tiMaxWidth_Px = tiLeft;
      int tiMaxHeight_Px = ClientRectangle.Height;
      int tiWidth_Px = 0;
      int tiHeight_Px = 0;
      // When the free area is relatively taller than the frame, the width limits the frame.
      // Example: 300x530 free, 530/300 = 1.77 > 1.084, so the frame is 300 wide and 325 high.
      if (mdFrameRatio < (double)tiMaxHeight_Px / tiMaxWidth_Px)
      {
        tiWidth_Px = tiMaxWidth_Px;
        tiHeight_Px = Convert.ToInt32(tiMaxWidth_Px * mdFrameRatio);
      }
      else
      {
        // Example: 600x530 free, 530/600 = 0.88 < 1.084, so the frame is 530 high and 530 / 1.084
        // ≈ 489 wide, the designer size.
        tiHeight_Px = tiMaxHeight_Px;
        tiWidth_Px = Convert.ToInt32(tiMaxHeight_Px / mdFrameRatio);
      }
      // The leftover width and height are split so the frame is centred in the free area.
      lblShpFrame.SetBounds(gV.HalfFloor(tiMaxWidth_Px - tiWidth_Px), gV.HalfFloor(tiMaxHeight_Px - tiHeight_Px), tiWidth_Px, tiHeight_Px);
      // The oval is rebuilt from the stored ratios, so it keeps its place inside the frame at any
      // size.
      lblShpOval.SetBounds(Convert.ToInt32(lblShpFrame.Left + mdOvalL * lblShpFrame.Width), Convert.ToInt32(lblShpFrame.Top + mdOvalT * lblShpFrame.Height), Convert.ToInt32(mdOvalW * lblShpFrame.Width), Convert.ToInt32(mdOvalH * lblShpFrame.Height));
      
      gF.SetBoundsSize(picSierpinski, ClientRectangle.Width, ClientRectangle.Height);
      // cmdOK is placed first because cmdCredits is positioned from cmdOK.Left.
      gF.SetBoundsLocation(cmdOK, ClientRectangle.Width - cOS.Pix(29) - cmdOK.Width, ClientRectangle.Height - cOS.Pix(16) - cmdOK.Height);
      gF.SetBoundsLocation(cmdCredits, cmdOK.Left - cOS.Pix(8) - cmdCredits.Width, ClientRectangle.Height - cOS.Pix(16) - cmdCredits.Height);
      // The publisher link lines up with the left edge of the text column, near the buttons.
      gF.SetBoundsLocation(lblPublisherDetails, tiLeft, ClientRectangle.Height - cOS.Pix(13) - cmdOK.Height);
      
      // Moving controls does not change the z-order, but this call keeps the texts above the
      // drawing after each layout.
      ControlsBTF();

      // New bounds need a new drawing; the next tick restarts it.
      meCancelTask = nCancelTask.Restart;
    }

    /// <summary>
    /// picSierpinski was added last and so lies behind everything else. This keeps the texts and
    /// the OK button above the drawing.
    /// </summary>
    private void ControlsBTF()
    {
      try
      {
        picLogo.BringToFront();
        foreach (Label lLblTitle in lblTitle)
          lLblTitle.BringToFront();
        lblVersion.BringToFront();
        txtCopyright.BringToFront();
        cmdOK.BringToFront();
      }
      catch
      {
        // allenfalls ComponentNotExists1 (während Shutdown)
      }
    }

    private void cmdOK_Click(System.Object sender, System.EventArgs e)
    {
      OK();
    }

    /// <summary>
    /// Only records the request. The next tick calls SierpinskiRestart.
    /// </summary>
    private void cmdStart_Click(System.Object sender, System.EventArgs e)
    {
      meCancelTask = nCancelTask.Restart;
    }

    #region Sierpinski
    /// <summary>
    /// Ticks are ignored until the constructor has finished. Nothing ticks before Form_Shown,
    /// because only SierpinskiTimerSet enables the timer.
    /// </summary>
    private void tmrSierpinski_Tick(System.Object sender, System.EventArgs e)
    {
      if (!mbInitializeDone)
        return;
      // The timer stays off while a step is drawn, so a slow step cannot overlap the next tick.
      // Every path below that keeps the animation running must call SierpinskiTimerSet again.
      tmrSierpinski.Enabled = false;
      // A pending restart is handled before drawing, so no step is drawn with the old frame
      // bounds.
      if (meCancelTask == nCancelTask.Restart)
      {
        SierpinskiRestart();
        SierpinskiTimerSet();
        return;
      }
      // While the form is hidden no step is drawn, but the state check below still runs.
      if (Visible)
      {
        mU.SierpinskiDraw(6.666666666666667);
        // Invalidate makes picSierpinski_Paint run, which hands the Graphics to
        // mU.PicSierpinski_Paint.
        picSierpinski.Invalidate();
      }

      // Any state other than None (that is, OK) ends the animation and hides the form instead of
      // rearming the timer.
      switch (meCancelTask)
      {
        case nCancelTask.None:
          SierpinskiTimerSet();
          break;
        default:
          HideForm();
          break;
      }
    }

    private void SierpinskiRestart()
    {
      // Passes the picture size, the frame and oval bounds and the angle, so the drawing fits the
      // current layout. Resetting to None lets the next tick draw instead of restarting again.
      mU.SierpinskiRestart2(picSierpinski.ClientRectangle.Width, picSierpinski.ClientRectangle.Height, LblShpFrameBounds, LblShpOvalBounds, hscAngle.Value);
      meCancelTask = nCancelTask.None;
    }

    private void SierpinskiTimerSet()
    {
      // This overwrites the designer's interval of 1 every time.
      tmrSierpinski.Interval = miTIMER_INTERVAL_ms;
      tmrSierpinski.Enabled = true;
    }

    private void picSierpinski_Paint(object sender, PaintEventArgs e)
    {
      mU.PicSierpinski_Paint(e.Graphics);
    }

    #endregion
    private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      mSession.mHelp.ShowHint(mSession);
      // Cancelling suppresses the standard help-cursor mode.
      e.Cancel = true;
    }

    private void hscAngle_ValueChanged(object sender, System.EventArgs e)
    {
      // The guard keeps the designer's Value = 67 from writing lblAng before construction ends.
      if (mbInitializeDone)
        lblAng.Text = gV.CultStr(hscAngle.Value);
    }

    #endregion

    #region Methods
    private void HideForm()
    {
      // Called only from tmrSierpinski_Tick, after the timer has been switched off.
      mSession.W.FormHide(this, nForm.PrgInfo);
    }

    /// <summary>
    /// This only records the request; tmrSierpinski_Tick hides the form on its next tick.
    /// </summary>
    private void OK()
    {
      meCancelTask = nCancelTask.OK;
    }

    private Rectangle LblShpOvalBounds
    {
      get { return lblShpOval.Bounds; }
    }
    private Rectangle LblShpFrameBounds
    {
      get { return lblShpFrame.Bounds; }
    }
    #endregion

    #region CreditsWindow
    private void cmdCredits_Click(object sender, EventArgs e)
    {
      // The credits window is shown first, then this form asks to be hidden on its next tick.
      mSession.W.WCredits.Show(mU.WCreditsShowArgs());
      // The credits window replaces this one, which is then hidden like on OK.
      OK();
    }
    #endregion

    #region PublisherDetails
    private void lblPublisherDetails_Click(object sender, EventArgs e)
    {
      mU.LblPublisherDetailsClick();
    }
    #endregion
    /// <summary>
    /// Only None rearms the timer in tmrSierpinski_Tick. OK and any other value hide the form,
    /// while Restart is handled before drawing.
    /// </summary>
    private enum nCancelTask
    {
      None = 0,
      OK = 1,
      Restart = 2
    }
  }
}
