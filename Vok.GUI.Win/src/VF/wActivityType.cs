/*
 * Builds a WinForms user control that offers up to three activity buttons (unit, tutorial, edit)
 * in a content panel and passes the user's choice to a uActivityType object. The constructor wraps
 * each button in a cButtonV7Win and decides from the session whether the edit button is shown. It
 * then resolves UI text and colors before it marks initialization done. Show reads from mU which
 * activities may start, sets each button's active state and info text, then hands the control to
 * the session's frame. Until initialization is done, both layout handlers do nothing; after that,
 * pnlContent_Layout spreads the visible buttons evenly across the panel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.UI;


namespace Vok.GUI.Win.VF {
  internal class wActivityType : UserControl, IwFrameChildHideable {
    private cSessionWin mSession;
    private cUI mUI;
    private cControlsV7Win mControlsV7;
    uActivityType mU;

    private const int miBUTTON_COUNT = 3;  // number of available activites (ie buttons available)

    const cForms.nForm meForm = cForms.nForm.ActivityType;

    cButtonV7Win mCmdUnit;
    cButtonV7Win mCmdTut;
    cButtonV7Win mCmdEdit;

    /// <summary>
    /// Parallel arrays: index 0 is unit, 1 is tutorial and 2 is edit in mCmds, mLbls and
    /// mbCmdVisible alike, and pnlContent_Layout indexes all three with the same counter.
    /// </summary>
    private Button[] mCmds;
    private Label[] mLbls;
    private bool[] mbCmdVisible;

    /// <summary>
    /// While false, both layout handlers return at once; the Size and ClientSize setters also pass
    /// this flag to the session.
    /// </summary>
    private bool mbInitializeDone = false;

    private IContainer components;
    private ToolTip ToolTip1;
    private Panel pnlContent;
    private Label lblLinAction;
    private Label lblAction;
    private Label lblEditInfo;
    private Label lblTutInfo;
    private Label lblUnitInfo;
    private Button cmdEdit;
    private Button cmdTut;
    private Button cmdUnit;

    internal wActivityType(cSessionWin vSession) : base() {
      mSession = vSession;
      mUI = mSession.mUI;
      mU = new uActivityType(mSession);

      InitializeComponent();

      cMonoProblemWin.InitializeComponent2(this);

      mCmdUnit = new cButtonV7Win(cmdUnit, cButtonV7Win.nStyle.ActivityType, Properties.Resources.V7_Activity_TypeUnitLarge, lblUnitInfo);
      mCmdTut = new cButtonV7Win(cmdTut, cButtonV7Win.nStyle.ActivityType, Properties.Resources.V7_Activity_TypeTutLarge, lblTutInfo);
      mCmdEdit = new cButtonV7Win(cmdEdit, cButtonV7Win.nStyle.ActivityType, Properties.Resources.V7_Activity_TypeEditLarge, lblEditInfo);

      mCmdUnit.MaxImageSize = new Size(80, 80);
      mCmdTut.MaxImageSize = new Size(80, 80);
      mCmdEdit.MaxImageSize = new Size(80, 80);

      // The edit button and its label are shown only when the session's AnyEdit is set, and
      // mbCmdVisible[2] records the same value so layout gives no slot to a hidden edit button.
      var bOpenEdit = mSession.mShow.AnyEdit;
      mCmds = new Button[]{cmdUnit,
                          cmdTut,
                          cmdEdit};

      mLbls = new Label[]{lblUnitInfo,
                          lblTutInfo,
                          lblEditInfo};

      mbCmdVisible = new bool[]{true,
                               true,
                               bOpenEdit};
      cmdEdit.Visible = bOpenEdit;
      lblEditInfo.Visible = bOpenEdit;

      // Taken from cMonoProblemWin.EarlyInitializeDone before the first UI and color resolve, so
      // layout runs during that resolve only when that flag is true; the constructor sets the flag
      // true at its end in every case.
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

      mControlsV7 = new cControlsV7Win(this, null, new[] { cmdUnit, cmdTut, cmdEdit });

      UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
      ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);

      mU.New2();

      mbInitializeDone = true;
    }  // Sub New

    internal void Show(uActivityType.cShowArgs vArgs) {
      // The enabled flags are read from mU after PrepareShow has received the arguments, and each
      // setter also rewrites the matching info label.
      mU.PrepareShow(vArgs);
      CmdUnitEnabled = mU.CanStartUnit;
      CmdTutStartEnabled = mU.CanStartTut;
      CmdEditEnabled = mU.CanEdit;

      mSession.W.ShowFrameChildForm(meForm, this, mU, this);
    }  // Sub

    /// <summary>
    /// Declared with new, so this setter runs only when Size is set through a wActivityType
    /// reference; a base-type reference skips the session call.
    /// </summary>
    public new Size Size {
      get {
        return base.Size;
      }
      set {
        mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);

        base.Size = value;
      }
    } // Property Size

    public new Size ClientSize {
      get {
        return base.ClientSize;
      }
      set {
        mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);

        base.ClientSize = value;
      }
    }

    internal void UIChanged(cUI.nResolveMode veMode) {

      mUI = mSession.mUI;

      mU.UIChanged2();

      // Reassigning each button's current Active value through the setters rewrites the info label
      // texts after mU.UIChanged2 has run.
      CmdUnitEnabled = mCmdUnit.Active;
      CmdTutStartEnabled = mCmdTut.Active;
      CmdEditEnabled = mCmdEdit.Active;

      cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);
    }

    internal void ColorsChanged(cColors.nResolveMode veMode) {

      BackColor = Vok.GUI.Win.UI.cSkinWin.moCONTENT_BACK;
      pnlContent.BackColor = Vok.GUI.Win.UI.cSkinWin.moCONTENT_BACK;
      lblAction.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
      lblLinAction.BackColor = Vok.GUI.Win.UI.cSkinWin.moACTION_LINE;
      lblUnitInfo.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
      lblTutInfo.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
      lblEditInfo.ForeColor = Vok.GUI.Win.UI.cSkinWin.moGRAY_TEXT;
      mSession.W.ResolveColors(this, meForm, veMode);
    }

    public void FormShown() {
      cFormsWin.FormShown(this, meForm);
      mSession.SetHelpTopic(this, cHelp.nTopic.Activity);
    }

    public void Form_KeyPress(object sender, KeyPressEventArgs e) {
      // Key presses go to the frame's GenKeyPress, whose result decides whether the key counts as
      // handled.
      e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar);
    }

    public void Form_KeyDown(object sender, KeyEventArgs e) {
    }

    public void Form_KeyUp(object sender, KeyEventArgs e) {
    }

    private void Form_Layout(object sender, LayoutEventArgs e) {
      if (!mbInitializeDone)
        return;
      if (!gF.LayoutAffectsControl(e, this))
        return;

      cSkinWin.MovePnlContent(this, pnlContent);
    }

    private void Form_HelpButtonClicked(object sender, CancelEventArgs e) {
      mSession.mHelp.ShowHint(mSession);
      // Cancelling stops the default help handling after the hint has been shown.
      e.Cancel = true;
    }

    private void HideForm() {
      mSession.W.FormHide(this, meForm);
    }

    public MenuStrip MainMenuStrip {
      get {
        return null;
      }
    }

    private void pnlContent_Layout(object sender, LayoutEventArgs e) {
      if (!mbInitializeDone)
        return;
      // note: using anchors causes 'slopy' result because after resize they do reset WIDTH and height = WxH default size

      var iGap1 = gV.MinMaxInt(pnlContent.Width / 40, 12, 24);     // 12 .. 24
      // Buttons sit between 20 scaled pixels from each edge; the gap between them is a fortieth of
      // the panel width, held to 12..24.
      var iLeft = cOS.Pix(20);
      var iRight = pnlContent.Width - cOS.Pix(20);
      var iMaxWidth = iRight - iLeft;
      var iCount = 0;

      // calc count of visible buttons
      for (var iBtn = 0; iBtn <= mbCmdVisible.Length - 1; iBtn++) {
        if (mbCmdVisible[iBtn]) {
          iCount += 1;
        }
      }

      // With no visible button the width would be divided by zero below, so the case is reported
      // and layout is skipped.
      if (iCount == 0) {
        gM.UnexpectedCase();
        return;
      }

      // calc btn width
      var iGap2 = Math.Max(iMaxWidth - (iCount - 1) * iGap1, 1);
      var iBtnWidth = Math.Max(iGap2 / iCount, 1);

      // Each label is 20 pixels narrower than its button and starts 10 pixels in, so it sits
      // centred beneath it; the minimum of 1 keeps widths positive on a narrow panel.
      var iLblWidth = Math.Max(iBtnWidth - 20, 1);
      for (var iBtn = 0; iBtn <= mCmds.Length - 1; iBtn++) {
        // A hidden button leaves iLeft unchanged, so the remaining buttons close up with no empty
        // slot.
        if (mbCmdVisible[iBtn]) {
          gF.SetBoundsXAndWidth(mCmds[iBtn], iLeft, iBtnWidth);
          gF.SetBoundsXAndWidth(mLbls[iBtn], iLeft + 10, iLblWidth);
          iLeft += iBtnWidth + iGap1;
        }
      }
    }

    private bool CmdUnitEnabled {
      set {
        // Write-only: sets the button's active state and shows either the activity's explanation
        // or its inactive message.
        mCmdUnit.Active = value;
        lblUnitInfo.Text = value ? mU.Explanation(cSession.nActivityType.Unit) : mU.InactiveMessage(cSession.nActivityType.Unit);
      }
    }

    bool CmdTutStartEnabled {
      set {
        mCmdTut.Active = value;
        lblTutInfo.Text = value ? mU.Explanation(cSession.nActivityType.StartTut) : mU.InactiveMessage(cSession.nActivityType.StartTut);
      }
    }

    bool CmdEditEnabled {
      set {
        mCmdEdit.Active = value;
        lblEditInfo.Text = value ? mU.Explanation(cSession.nActivityType.Edit) : mU.InactiveMessage(cSession.nActivityType.Edit);
      }
    }

    private void cmdUnit_Click(object sender, EventArgs e) {
      // The button's Active flag is passed along with the activity type, so mU.CmdContinue decides
      // what a click on an inactive button does.
      mU.CmdContinue(cSession.nActivityType.Unit, mCmdUnit.Active);
    }

    private void cmdTut_Click(object sender, EventArgs e) {
      mU.CmdContinue(cSession.nActivityType.StartTut, mCmdTut.Active);
    }

    private void cmdEdit_Click(object sender, EventArgs e) {
      mU.CmdContinue(cSession.nActivityType.Edit, mCmdEdit.Active);
    }

    public void HideUserControl() {
      HideForm();
    }

    public void Cancel(bool vbEndProgram = false) {
      // Does the same as HideUserControl; vbEndProgram is not read.
      HideForm();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets design-time positions; pnlContent_Layout later replaces the X position and width of
    /// each button and info label.
    /// </summary>
    private void InitializeComponent() {
      components = new Container();
      ToolTip1 = new ToolTip(components);
      pnlContent = new Panel();
      lblEditInfo = new Label();
      lblTutInfo = new Label();
      lblUnitInfo = new Label();
      cmdEdit = new Button();
      cmdTut = new Button();
      cmdUnit = new Button();
      lblLinAction = new Label();
      lblAction = new Label();
      pnlContent.SuspendLayout();
      SuspendLayout();
      //
      // pnlContent
      //
      pnlContent.Controls.Add(lblEditInfo);
      pnlContent.Controls.Add(lblTutInfo);
      pnlContent.Controls.Add(lblUnitInfo);
      pnlContent.Controls.Add(cmdEdit);
      pnlContent.Controls.Add(cmdTut);
      pnlContent.Controls.Add(cmdUnit);
      pnlContent.Controls.Add(lblLinAction);
      pnlContent.Controls.Add(lblAction);
      pnlContent.Font = new Font("Arial", 8.25f);
      pnlContent.Location = new Point(4, 0);
      pnlContent.Name = "pnlContent";
      pnlContent.Size = new Size(832, 691);
      pnlContent.TabIndex = 9;
      pnlContent.Layout += new LayoutEventHandler(pnlContent_Layout);
      //
      // lblEditInfo
      //
      lblEditInfo.Font = new Font("Arial", 9f);
      lblEditInfo.Location = new Point(580, 380);
      lblEditInfo.Name = "lblEditInfo";
      lblEditInfo.Size = new Size(204, 187);
      lblEditInfo.TabIndex = 12;
      lblEditInfo.Text = "#";
      lblEditInfo.Visible = false;
      //
      // lblTutInfo
      //
      lblTutInfo.Font = new Font("Arial", 9f);
      lblTutInfo.Location = new Point(310, 380);
      lblTutInfo.Name = "lblTutInfo";
      lblTutInfo.Size = new Size(204, 187);
      lblTutInfo.TabIndex = 11;
      lblTutInfo.Text = "#";
      lblTutInfo.Visible = false;
      //
      // lblUnitInfo
      //
      lblUnitInfo.Font = new Font("Arial", 9f);
      lblUnitInfo.Location = new Point(45, 380);
      lblUnitInfo.Name = "lblUnitInfo";
      lblUnitInfo.Size = new Size(204, 187);
      lblUnitInfo.TabIndex = 10;
      lblUnitInfo.Text = "#";
      lblUnitInfo.Visible = false;
      //
      // cmdEdit
      //
      cmdEdit.BackColor = SystemColors.Control;
      cmdEdit.FlatAppearance.BorderSize = 0;
      cmdEdit.Font = new Font("Arial", 16f, FontStyle.Bold);
      cmdEdit.ForeColor = SystemColors.ControlText;
      cmdEdit.Location = new Point(560, 100);
      cmdEdit.Name = "cmdEdit";
      cmdEdit.Size = new Size(250, 264);
      cmdEdit.TabIndex = 9;
      cmdEdit.Text = "V+n{{vocabulary}} bearbeiten§10212§";
      cmdEdit.TextImageRelation = TextImageRelation.ImageAboveText;
      cmdEdit.UseVisualStyleBackColor = false;
      cmdEdit.Click += new EventHandler(cmdEdit_Click);
      //
      // cmdTut
      //
      cmdTut.BackColor = SystemColors.Control;
      cmdTut.FlatAppearance.BorderSize = 0;
      cmdTut.Font = new Font("Arial", 16f, FontStyle.Bold);
      cmdTut.ForeColor = SystemColors.ControlText;
      cmdTut.Location = new Point(290, 100);
      cmdTut.Name = "cmdTut";
      cmdTut.Size = new Size(250, 264);
      cmdTut.TabIndex = 8;
      cmdTut.Text = "Training mit Plan§10213§";
      cmdTut.TextImageRelation = TextImageRelation.ImageAboveText;
      cmdTut.UseVisualStyleBackColor = false;
      cmdTut.Click += new EventHandler(cmdTut_Click);
      //
      // cmdUnit
      //
      cmdUnit.BackColor = SystemColors.Control;
      cmdUnit.Font = new Font("Arial", 16f, FontStyle.Bold);
      cmdUnit.ForeColor = SystemColors.ControlText;
      cmdUnit.Location = new Point(20, 100);
      cmdUnit.Name = "cmdUnit";
      cmdUnit.Size = new Size(250, 264);
      cmdUnit.TabIndex = 7;
      cmdUnit.Text = "Training§10214§";
      cmdUnit.TextImageRelation = TextImageRelation.ImageAboveText;
      cmdUnit.UseVisualStyleBackColor = false;
      cmdUnit.Click += new EventHandler(cmdUnit_Click);
      //
      // lblLinAction
      //
      lblLinAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      lblLinAction.BackColor = SystemColors.WindowText;
      lblLinAction.Location = new Point(20, 60);
      lblLinAction.Name = "lblLinAction";
      lblLinAction.Size = new Size(790, 1);
      lblLinAction.TabIndex = 4;
      //
      // lblAction
      //
      lblAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      lblAction.BackColor = Color.Transparent;
      lblAction.Font = new Font("Arial", 14f, FontStyle.Bold);
      lblAction.Location = new Point(20, 28);
      lblAction.Name = "lblAction";
      lblAction.Size = new Size(790, 24);
      lblAction.TabIndex = 3;
      lblAction.Text = "Wählen Sie eine Aktivität§10215§";
      lblAction.TextAlign = ContentAlignment.TopCenter;
      //
      // wActivityType
      //
      AutoScaleDimensions = new SizeF(96f, 96f);
      AutoScaleMode = AutoScaleMode.Dpi;
      Controls.Add(pnlContent);
      Name = "wActivityType";
      Size = new Size(840, 691);
      KeyDown += new KeyEventHandler(Form_KeyDown);
      KeyPress += new KeyPressEventHandler(Form_KeyPress);
      KeyUp += new KeyEventHandler(Form_KeyUp);
      Layout += new LayoutEventHandler(Form_Layout);
      pnlContent.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
