/*
 * Runs a modal dialog where the user picks whether a V+datei copy goes to the personal or the
 * public folder, and passes that choice to the uSaveAs instance mU. The constructor builds the
 * controls, resolves texts and colours, then calls mU.New2. Show hands its arguments to
 * mU.PrepareShow and then sets the title, option texts, folder info and preselection. It shows the
 * form modally, then calls mU.EndShow and returns mU.Result. OK reports optPrivate.Checked through
 * mU.OK, and every cancel path goes through mU.Cancel; both then hide the form.
 */
namespace Vok.GUI.Win.VF;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.UI;


using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;      // Verweise auf System und Data sind nötig
using static Vok.Core.cForms;

internal class wSaveAs : Form {
  private const nForm meForm = nForm.SaveAs;    // dient der Sicherheit, dass keine Remanenzen der mU-Instanz auftreten

  private uSaveAs mU;
  private bool mbInitializeDone;
  private cSessionWin mSession;
  private cUI mUI;
  private cControlsV7Win mControlsV7;

  private IContainer components;
  private ToolTip ToolTip1;
  private RadioButton optPublic;
  private RadioButton optPrivate;
  private Button cmdOK;
  private Button cmdCancel;
  private Label lblPublicInfo;
  private Label lblPrivateInfo;

  internal wSaveAs(cSessionWin vSession) {
    mSession = vSession;
    mUI = mSession.mUI;
    mU = new uSaveAs(mSession);

    InitializeComponent();
    cMonoProblemWin.InitializeComponent2(this);
    // Unless EarlyInitializeDone is already true, this stays false through setup. That includes
    // the ClientSize assignment inside InitializeComponent, which goes through the ClientSize
    // setter below.
    mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

    mControlsV7 = new cControlsV7Win(this);

    // Resource 3027 is only the initial title; Show sets the title again from mU.Title on every
    // call.
    cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(3027, "Kopie speichern"), cUI.nResolveMode.FirstTimeStoreIDs);
    mSession.W.ResolveColors(this, meForm, cColors.nResolveMode.FirstTimeStoreColors);
    mU.New2();

    mbInitializeDone = true;
  }

  internal uSaveAs.nResult Show(uSaveAs.cShowArgs vArgs) {
    mU.PrepareShow(vArgs);

    cFormsWin.SetFrmTitle(this, meForm, mU.Title);
    // ForAdopt changes only the wording of both options (pairs 3029/3030 versus 3032/3033); OK
    // still reports just which option is checked.
    if (vArgs.ForAdopt) {
      optPrivate.Text = mUI.Res(3029, "Zu &persönlichen V+dateien hinzufügen");
      optPublic.Text = mUI.Res(3030, "Zu &öffentlichen V+dateien hinzufügen");
    } else {
      optPrivate.Text = mUI.Res(3032, "&Persönliche Kopie der V+datei anfertigen");
      optPublic.Text = mUI.Res(3033, "&Öffentliche Kopie der V+datei anfertigen");
    }

    // Both info texts are rebuilt on every Show from the current user's folder and the common
    // folder; the designer only leaves '#' in them.
    string privateInfo = gV.Tx(mUI.Res(3034, "Persönliche V+dateien sind im Ordner '~1' gespeichert und können nur von Ihnen geöffnet, verwendet und verändert werden."), mSession.mUser.msDiryVoc) + " ";
    // This appends to the sentence above, after the trailing space added there.
    privateInfo += mUI.Res(3035, "Andere Anwender, die sich beim Starten des Programms mit einem anderen Kürzel identifizieren, haben keinen Zugriff auf diese Dateien.");
    lblPrivateInfo.Text = privateInfo;

    // The public text names the common Voc folder from the install info, not a per-user folder.
    string publicInfo = gV.Tx(mUI.Res(3036, "Öffentliche V+dateien sind im Ordner '~1' gespeichert und können von allen Anwendern geöffnet und verwendet werden."), gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc));
    lblPublicInfo.Text = publicInfo;

    // Set on every Show, overriding the designer default on optPrivate, so the preselection always
    // follows the caller.
    if (vArgs.Private) {  // falls Local nur True sein kann, wenn User auch derweil eingeloggt ist
      optPrivate.Checked = true;
    } else {
      optPublic.Checked = true;
    }

    // EndShow and Result come after the modal show, so the result reflects whichever of mU.OK or
    // mU.Cancel ran while the dialog was open.
    mSession.W.ShowModalForm(meForm, this);

    mU.EndShow();
    return mU.Result;
  }
  public new Size Size {
    get { return base.Size; }
    set {
      // Both setters hand the new size and mbInitializeDone to the auto-scale helper before the
      // base property is changed.
      cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
      base.Size = value;
    }
  }
  public new Size ClientSize {
    get { return base.ClientSize; }
    set {
      cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
      base.ClientSize = value;
    }
  }

  /// <summary>
  /// The Cancel button goes through the same Cancel path as Escape and the close box.
  /// </summary>
  private void cmdCancel_Click(object sender, EventArgs e) { Cancel(); }
  /// <summary>
  /// optPrivate.Checked decides the kind: true for a personal copy, false for a shared one. Both
  /// buttons share the form as container, so exactly one is checked.
  /// </summary>
  private void cmdOK_Click(object sender, EventArgs e) { mU.OK(optPrivate.Checked); HideForm(); }
  private void Form_Activated(object sender, EventArgs e) { cFormsWin.FormActivated(this, meForm); }
  private void Form_Shown(object sender, EventArgs e) {
    cFormsWin.FormShown(this, meForm);
    // The cursor is reset to the default once the dialog is up.
    gM.OS.CursorSetDefault();
    // With the focus on OK, Enter confirms the preselected option.
    gF.SecureSetFocus(cmdOK);
    mSession.SetHelpTopic(this, cHelp.nTopic.SaveAs);
  }

  private void Form_KeyPress(object sender, KeyPressEventArgs e) {
    // KeyPreview is true, so Escape reaches the form even while a button or option has the focus.
    if (e.KeyChar == (char)Keys.Escape) { Cancel(); e.Handled = true; }
  }
  private void Form_FormClosing(object sender, FormClosingEventArgs e) {
    // Only a close started by the user is turned into Cancel; other closings go ahead.
    if (gF.UserIsClosing(e)) {
      Cancel();
      e.Cancel = true;  // WICHTIG: weil hier selbst beendet wird. Sonst kommt es beim nächsten EndeVok zu einem weiteren oder noch sinnloserem Aufruf des FormClosing-Ereignisses
    }
  }
  /// <summary>
  /// The Cancel button, Escape and the close box all end here, so mU.Cancel runs before the form is
  /// hidden.
  /// </summary>
  private void Cancel() { mU.Cancel(); HideForm(); }

  private void HideForm() { mSession.W.FormHide(this, meForm); }
  private void Form_HelpButtonClicked(object sender, CancelEventArgs e) { mSession.mHelp.ShowHint(mSession, false); e.Cancel = true; }

  [DebuggerNonUserCode]
  protected override void Dispose(bool disposing) {
    // components owns only ToolTip1; the controls are disposed through base.Dispose.
    if (disposing && components != null) { components.Dispose(); }
    base.Dispose(disposing);
  }

  /// <summary>
  /// The option texts and both info labels set here are replaced in Show before the dialog appears.
  /// </summary>
  [DebuggerStepThrough]
  private void InitializeComponent() {
    components = new Container();
    ToolTip1 = new ToolTip(components);
    optPublic = new RadioButton();
    optPrivate = new RadioButton();
    cmdOK = new Button();
    cmdCancel = new Button();
    lblPublicInfo = new Label();
    lblPrivateInfo = new Label();
    SuspendLayout();
    //
    // optPublic
    //
    optPublic.AutoSize = true;
    optPublic.BackColor = SystemColors.Highlight;
    optPublic.Cursor = Cursors.Default;
    optPublic.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
    optPublic.ForeColor = SystemColors.HighlightText;
    optPublic.Location = new Point(16, 120);
    optPublic.Name = "optPublic";
    optPublic.RightToLeft = RightToLeft.No;
    optPublic.Size = new Size(332, 20);
    optPublic.TabIndex = 2;
    optPublic.TabStop = true;
    optPublic.Text = "&Öffentliche Kopie der V+datei anfertigen§03021§";
    optPublic.UseVisualStyleBackColor = false;
    //
    // optPrivate
    //
    optPrivate.AutoSize = true;
    optPrivate.BackColor = SystemColors.Highlight;
    optPrivate.Checked = true;
    optPrivate.Cursor = Cursors.Default;
    optPrivate.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
    optPrivate.ForeColor = SystemColors.HighlightText;
    optPrivate.Location = new Point(16, 16);
    optPrivate.Name = "optPrivate";
    optPrivate.RightToLeft = RightToLeft.No;
    optPrivate.Size = new Size(338, 20);
    optPrivate.TabIndex = 0;
    optPrivate.TabStop = true;
    optPrivate.Text = "&Persönliche Kopie der V+datei anfertigen§03022§";
    optPrivate.UseVisualStyleBackColor = false;
    //
    // cmdOK
    //
    cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    cmdOK.BackColor = SystemColors.Highlight;
    cmdOK.Cursor = Cursors.Default;
    cmdOK.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
    cmdOK.ForeColor = SystemColors.HighlightText;
    cmdOK.Location = new Point(408, 224);
    cmdOK.Name = "cmdOK";
    cmdOK.RightToLeft = RightToLeft.No;
    cmdOK.Size = new Size(73, 25);
    cmdOK.TabIndex = 5;
    cmdOK.Text = "&OK§03023§";
    cmdOK.UseVisualStyleBackColor = false;
    cmdOK.Click += cmdOK_Click;
    //
    // cmdCancel
    //
    cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    cmdCancel.BackColor = SystemColors.Highlight;
    cmdCancel.Cursor = Cursors.Default;
    cmdCancel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
    cmdCancel.ForeColor = SystemColors.HighlightText;
    cmdCancel.Location = new Point(328, 224);
    cmdCancel.Name = "cmdCancel";
    cmdCancel.RightToLeft = RightToLeft.No;
    cmdCancel.Size = new Size(73, 25);
    cmdCancel.TabIndex = 4;
    cmdCancel.Text = "&Abbrechen§03024§";
    cmdCancel.UseVisualStyleBackColor = false;
    cmdCancel.Click += cmdCancel_Click;
    //
    // lblPublicInfo
    //
    lblPublicInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    lblPublicInfo.BackColor = SystemColors.Highlight;
    lblPublicInfo.Cursor = Cursors.Default;
    lblPublicInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
    lblPublicInfo.ForeColor = SystemColors.HighlightText;
    lblPublicInfo.Location = new Point(32, 144);
    lblPublicInfo.Name = "lblPublicInfo";
    lblPublicInfo.RightToLeft = RightToLeft.No;
    lblPublicInfo.Size = new Size(448, 72);
    lblPublicInfo.TabIndex = 3;
    lblPublicInfo.Text = "#";
    //
    // lblPrivateInfo
    //
    lblPrivateInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    lblPrivateInfo.BackColor = SystemColors.Highlight;
    lblPrivateInfo.Cursor = Cursors.Default;
    lblPrivateInfo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
    lblPrivateInfo.ForeColor = SystemColors.HighlightText;
    lblPrivateInfo.Location = new Point(32, 40);
    lblPrivateInfo.Name = "lblPrivateInfo";
    lblPrivateInfo.RightToLeft = RightToLeft.No;
    lblPrivateInfo.Size = new Size(448, 72);
    lblPrivateInfo.TabIndex = 1;
    lblPrivateInfo.Text = "#";
    //
    // wSaveAs
    //
    AutoScaleDimensions = new SizeF(96f, 96f);
    AutoScaleMode = AutoScaleMode.Dpi;
    BackColor = SystemColors.Highlight;
    ClientSize = new Size(503, 260);
    Controls.Add(optPublic);
    Controls.Add(optPrivate);
    Controls.Add(cmdOK);
    Controls.Add(cmdCancel);
    Controls.Add(lblPublicInfo);
    Controls.Add(lblPrivateInfo);
    Cursor = Cursors.Default;
    ForeColor = SystemColors.HighlightText;
    FormBorderStyle = FormBorderStyle.FixedDialog;
    HelpButton = true;
    KeyPreview = true;
    Location = new Point(3, 22);
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "wSaveAs";
    RightToLeft = RightToLeft.No;
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterParent;
    HelpButtonClicked += Form_HelpButtonClicked;
    Activated += Form_Activated;
    FormClosing += Form_FormClosing;
    Shown += Form_Shown;
    KeyPress += Form_KeyPress;
    ResumeLayout(false);
    PerformLayout();
  }
}
