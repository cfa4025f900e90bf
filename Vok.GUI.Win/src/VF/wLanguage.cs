/*
 * A Windows Forms user control for choosing a language, where a picture box and a vertical scroll
 * bar show the language folders. The constructor creates the session-bound uLanguage logic object,
 * builds the controls and resolves texts and colors. It then wraps the picture box and scroll bar
 * in a cLangFoldersWin helper and hands that helper to the logic object. Key events go to the
 * helper first; only unhandled key presses fall through to the frame. Size changes pass through
 * the session's auto-scale handling, and both hiding and cancelling go through the session's
 * FormHide.
 */
namespace Vok.GUI.Win.VF;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.Frame;


using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;    // Verweise auf System und Data sind nötig

using static Vok.Core.cForms;
using Vok.GUI.Win.UI;
/// <summary>wLanguage ist das Steuerelement zur Auswahl einer Sprache</summary>
internal class wLanguage : UserControl, IwFrameChildHideable {
  /// <summary>
  /// Passed with every session call for showing, hiding, scaling and resolving, so the session can
  /// tell which form is meant.
  /// </summary>
  private const nForm meForm = nForm.Language;      // dient der Sicherheit, dass keine Remanenzen der mU-Instanz auftreten

  private uLanguage mU;
  /// <summary>
  /// Set to true at the end of the constructor; Form_Layout returns early while it is false, and
  /// the size setters pass it on to the session.
  /// </summary>
  private bool mbInitializeDone;
  private cSessionWin mSession;
  private cUI mUI;
  private cControlsV7Win mControlsV7;
  private cLangFoldersWin mLangFolders;

  private IContainer components;
  private ToolTip ToolTip1;
  private Panel pnlContent;
  private Label lblLinAction;
  private Label lblAction;
  private PictureBox picLangFolders;
  private VScrollBar vscLangFolders;

  internal wLanguage(cSessionWin vSession) {
    mSession = vSession;
    mUI = mSession.mUI;
    mU = new uLanguage(mSession);

    InitializeComponent();
    cMonoProblemWin.InitializeComponent2(this);
    // Until the constructor ends, the flag holds cMonoProblemWin.EarlyInitializeDone, so layout
    // work may run during construction if that value is true.
    mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

    mControlsV7 = new cControlsV7Win(this);

    UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
    ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);

    // This must follow InitializeComponent and the creation of mU, because it needs the picture
    // box, the scroll bar, the tooltip and mU's callbacks for selection changes and mouse-down.
    mLangFolders = new cLangFoldersWin(picLangFolders, vscLangFolders, ToolTip1, mU.SelectedLangFolderChanged, mU.PicLangFoldersMouseDown);

    mU.New2(mLangFolders);

    mbInitializeDone = true;
  }

  internal void Show(uLanguage.cShowArgs vArgs) {
    // The logic object gets its arguments before the frame shows the control.
    mU.PrepareShow(vArgs);
    mSession.W.ShowFrameChildForm(meForm, this, mU, this);

    // Focusing pnlContent makes its PreviewKeyDown handler receive keys.
    gF.SecureSetFocus(pnlContent);
  }
  public new Size Size {
    get { return base.Size; }
    set {
      // The session sees the new size before the base control applies it.
      mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
      base.Size = value;
    }
  }
  public new Size ClientSize {
    get { return base.ClientSize; }
    set {
      mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);   // False: theoretisch ist eine Fenstervergrößerung durch Ändern der ClientSize möglich
      base.ClientSize = value;
    }
  }

  internal void UIChanged(cUI.nResolveMode veMode) {
    mUI = mSession.mUI;
    mU.UIChanged2();

    cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);
  }
  internal void ColorsChanged(cColors.nResolveMode veMode) {
    BackColor = cSkinWin.moCONTENT_BACK;
    pnlContent.BackColor = cSkinWin.moCONTENT_BACK;

    lblAction.ForeColor = cSkinWin.moGRAY_TEXT;
    lblLinAction.BackColor = cSkinWin.moACTION_LINE;

    mSession.W.ResolveColors(this, meForm, veMode);
  }

  public void FormShown() {
    cFormsWin.FormShown(this, meForm);
    mSession.SetHelpTopic(this, cHelp.nTopic.Language);
  }

  private void pnlContent_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
    if (mLangFolders != null) {
      // Setting IsInputKey makes WinForms deliver keys the helper claims as normal input, instead
      // of using them for focus navigation.
      if (mLangFolders.PreviewKeyDown(e)) { e.IsInputKey = true; }
    }
  }

  public void Form_KeyPress(object sender, KeyPressEventArgs e) {
    if (mLangFolders != null) {
      mLangFolders.KeyPress(e);
    }
    if (!e.Handled) { e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar); }   // GenKeyPress soll nur dann aufgerufen werden, wenn sonst nichts passiert ist.
  }
  public void Form_KeyDown(object sender, KeyEventArgs e) {
    if (mLangFolders != null) { mLangFolders.KeyDown(e); }
  }
  public void Form_KeyUp(object sender, KeyEventArgs e) { /*hier nichts mehr zu tun*/ }
  private void Form_Layout(object sender, LayoutEventArgs e) {
    if (!mbInitializeDone) { return; }                    // Form_Layout kann im ctor ausgelöst werden, dann gibt's Probleme, wenn mU leer ist
    if (!gF.LayoutAffectsControl(e, this)) { return; }    // zur Vermeidung von Endlosschleifen
    cSkinWin.MovePnlContent(this, pnlContent);
  }

  /// <summary>
  /// Cancelling the event stops WinForms' own help handling after the hint is shown.
  /// </summary>
  private void Form_HelpButtonClicked(object sender, CancelEventArgs e) { mSession.mHelp.ShowHint(mSession, false); e.Cancel = true; }

  private void HideForm() { mSession.W.FormHide(this, meForm); }

  public MenuStrip MainMenuStrip => null;   // wird von WFrame im HideNotTopForm benötigt
  public void HideUserControl() { HideForm(); }
  /// <summary>
  /// vbEndProgram is ignored; cancelling only hides the control.
  /// </summary>
  public void Cancel(bool vbEndProgram = false) { HideForm(); }

  protected override void Dispose(bool disposing) {
    // The container disposes ToolTip1, which was created with it.
    if (disposing && components != null) { components.Dispose(); }
    base.Dispose(disposing);
  }

  private void InitializeComponent() {
    components = new Container();
    ToolTip1 = new ToolTip(components);
    pnlContent = new Panel();
    vscLangFolders = new VScrollBar();
    picLangFolders = new PictureBox();
    lblLinAction = new Label();
    lblAction = new Label();
    pnlContent.SuspendLayout();
    ((ISupportInitialize)picLangFolders).BeginInit();
    SuspendLayout();
    //
    // pnlContent
    //
    pnlContent.Controls.Add(vscLangFolders);
    pnlContent.Controls.Add(picLangFolders);
    pnlContent.Controls.Add(lblLinAction);
    pnlContent.Controls.Add(lblAction);
    pnlContent.Font = new Font("Arial", 8.25f);
    pnlContent.Location = new Point(5, 0);
    pnlContent.Name = "pnlContent";
    pnlContent.Size = new Size(832, 691);
    pnlContent.TabIndex = 7;
    pnlContent.TabStop = true;
    pnlContent.PreviewKeyDown += pnlContent_PreviewKeyDown;
    //
    // vscLangFolders
    //
    vscLangFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
    vscLangFolders.Location = new Point(811, 72);
    vscLangFolders.Name = "vscLangFolders";
    vscLangFolders.Size = new Size(13, 608);
    vscLangFolders.TabIndex = 8;
    vscLangFolders.Visible = false;
    //
    // picLangFolders
    //
    picLangFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    picLangFolders.Location = new Point(20, 72);
    picLangFolders.Name = "picLangFolders";
    picLangFolders.Size = new Size(789, 608);
    picLangFolders.TabIndex = 7;
    picLangFolders.TabStop = false;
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
    lblAction.Text = "Wählen Sie eine Sprache§10230§";
    lblAction.TextAlign = ContentAlignment.TopCenter;
    //
    // wLanguage
    //
    AutoScaleDimensions = new SizeF(96f, 96f);
    AutoScaleMode = AutoScaleMode.Dpi;
    Controls.Add(pnlContent);
    Name = "wLanguage";
    Size = new Size(840, 691);
    KeyDown += Form_KeyDown;
    KeyPress += Form_KeyPress;
    KeyUp += Form_KeyUp;
    Layout += Form_Layout;
    pnlContent.ResumeLayout(false);
    ((ISupportInitialize)picLangFolders).EndInit();
    ResumeLayout(false);
  }
}
