/*
 * A modal dialog that lets the user either create a new media collection, choosing a location and
 * a name that must keep a fixed prefix, or pick an existing one from a filtered list. The
 * constructor builds the controls and hands the logic object mU its setup via New2. Show prepares
 * mU, fills the list, shows the form modally and then returns mU.Result. OK and Cancel pass the
 * dialog state to mU and hide the form, which ends the modal display. EnableControls keeps
 * enabling and visibility in line with the option buttons and the selected list item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Med;

namespace Vok.GUI.Win.Med {
 internal class wMediaSelect : Form {
  private const cForms.nForm meForm = cForms.nForm.MediaSelect;
  private uMediaSelect mU;
  /// <summary>
  /// Guards the one-time creation of mU in the constructor.
  /// </summary>
  private bool InstanceFieldsInitialized;
  /// <summary>
  /// Starts with the value of EarlyInitializeDone and becomes true only at the end of the
  /// constructor, so check and option handlers firing during setup are ignored.
  /// </summary>
  private bool mbInitializeDone;
  private cSessionWin mSession;
  private cUI mUI;
  private cControlsV7Win mControlsV7;
  private cMediaCollListBaseWin mLstMedColls;
  internal wMediaSelect(cSessionWin vSession) {
   mSession = vSession;
   mUI = mSession.mUI;
   if (!InstanceFieldsInitialized) {
    mU = new uMediaSelect(mSession);
    InstanceFieldsInitialized = true;
   }
   InitializeComponent();
   cMonoProblemWin.InitializeComponent2(this);
   mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
   mLstMedColls = new cMediaCollListListBoxWin(lstMedColls);
   // CurLocation maps the combo index back to a location, so the order of the entries in resource
   // 7892 must match that mapping.
   gF.CboFill(cboLocation, mUI.Res(7892, "Im persönlichen Media-Ordner#Im öffentlichen Media-Ordner"), 0);
   mControlsV7 = new cControlsV7Win(this, cmdOK);
   cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.MediaSelect, mUI.Res(7891, "Media-Sammlung auswählen"));
   mSession.W.ResolveColors(this, cForms.nForm.MediaSelect);
   lblStandardInfo.Text = mUI.Res(7893, "Wenn Sie diese Option aktivieren, dient die Media-Sammlung als Standard-Speicherort für neue Media-Dateien, die Sie mit der Funktion 'Bearbeiten / Media-Dateien' für die aktuelle V+datei erstellen oder auswählen.");
   mU.New2();
   mbInitializeDone = true;
  }
  internal cMediaCollInfoItem Show(uMediaSelect.cShowArgs vArgs) {
   mU.PrepareShow(vArgs);
   FillLst();
   txtMedCollNew.Text = mU.MedCollNewFileBase;
   // With no existing collections, the create-new option is selected so the dialog does not open
   // on an empty list.
   if (lstMedColls.Items.Count == 0) { optMedCollNew.Checked = true; }
   EnableControls();
   mSession.W.ShowModalForm(cForms.nForm.MediaSelect, this);
   return mU.Result;
  }
  #region Form/Sizing
  /// <summary>
  /// Hides the base property so cFormsWin can adjust the auto scale mode, given mbInitializeDone,
  /// before the size is applied.
  /// </summary>
  public new Size Size {
   get { return base.Size; }
   set {
    cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.MediaSelect);
    base.Size = value;
   }
  }
  public new Size ClientSize {
   get { return base.ClientSize; }
   set {
    cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.MediaSelect);
    base.ClientSize = value;
   }
  }
  #endregion Form/Sizing
  #region Form
  private void Form_Activated(System.Object sender, System.EventArgs e) {
   cFormsWin.FormActivated(this, cForms.nForm.MediaSelect);
  }
  private void Form_Shown(System.Object sender, System.EventArgs e) {
   cFormsWin.FormShown(this, cForms.nForm.MediaSelect);
   gM.OS.CursorSetDefault();
   mSession.SetHelpTopic(this, cHelp.nTopic.MediaSelect);
  }
  #endregion Form
  #region Enable
  /// <summary>
  /// Two examples: with the new option checked, text "abc" and combo index 0, OK is enabled and the
  /// settings are shown; with an existing item of a matching type that is not user generated, OK is
  /// enabled but the settings stay hidden.
  /// </summary>
  internal void EnableControls() {
   cboLocation.Enabled = optMedCollNew.Checked;
   txtMedCollNew.Enabled = optMedCollNew.Checked;
   lstMedColls.Enabled = optMedCollExisting.Checked;
   chkAllIsoLangs.Enabled = optMedCollExisting.Checked;
   chkAllMedTypes.Enabled = optMedCollExisting.Checked;
   //cmdOK
   bool bSet = false;
   if (optMedCollNew.Checked) {
    cmdOK.Enabled = (gV.StrHasContent(txtMedCollNew.Text) && !(cboLocation.SelectedIndex < 0));
    bSet = true;
   }
    else {
    bool bOK = this.SelectedMediaCollMatchesMedType;
    cmdOK.Enabled = bOK;
    // Settings are shown only for a valid selection that is user generated; OK later reads
    // chkSetDestForNew.Visible from this.
    bSet = bOK && this.SelectedMediaCollIsUserGenerated;
   }
   //lblSettings,chkSetDestForNew,lblStandardInfo
   lblSettings.Visible = bSet;
   chkSetDestForNew.Visible = bSet;
   lblStandardInfo.Visible = bSet;
  }
  #endregion Enable
  #region txtMedCollNew
  #region Enter
  /// <summary>
  /// Selects everything after the fixed base so typing replaces only the user's part; with base
  /// "Med_" and text "Med_Foto", the selection starts at 4 with length 4.
  /// </summary>
  private void txtMedCollNew_Enter(System.Object sender, System.EventArgs e) {
   this.SetDestFileBase();
   var fileBase = mU.MedCollNewFileBase;
   if (gV.StrHasContent(fileBase)) {
    txtMedCollNew.SelectionStart = fileBase.Length;
    txtMedCollNew.SelectionLength = txtMedCollNew.Text.Length - fileBase.Length;
   }
  }
  #endregion Enter
  #region KeyUp,MouseClick,TextChanged,Validated
  /// <summary>
  /// Each way the text or caret can change calls SetDestFileBase, so the prefix cannot be edited by
  /// keyboard, mouse or paste.
  /// </summary>
  private void txtMedCollNew_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
   this.SetDestFileBase();
  }
  private void txtMedCollNew_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
   this.SetDestFileBase();
  }
  private void txtMedCollNew_TextChanged(System.Object sender, System.EventArgs e) {
   this.SetDestFileBase();
  }
  private void txtMedCollNew_Validated(System.Object sender, System.EventArgs e) {
   this.SetDestFileBase();
  }
  #endregion KeyUp,MouseClick,TextChanged,Validated
  /// <summary>
  /// Restores the base prefix when StrBeginsWithB reports the text doesn't start with it, keeping
  /// the characters past the prefix length: base "Med_" and text "Mxd_Foto" give "Med_Foto". A
  /// caret inside the prefix moves to its end and the selection shrinks: start 2, length 5 gives
  /// start 4, length 3. Setting Text raises TextChanged, which calls this again; that second pass
  /// leaves the text as it is.
  /// </summary>
  private void SetDestFileBase() {
   string destFileBase = mU.MedCollNewFileBase;
   if (!gV.StrBeginsWithB(txtMedCollNew.Text, destFileBase)) {
    string rest = (txtMedCollNew.Text.Length > destFileBase.Length) ? txtMedCollNew.Text.Substring(destFileBase.Length) : "";
    txtMedCollNew.Text = destFileBase + rest;
   }
   if (txtMedCollNew.SelectionStart < destFileBase.Length) {
    int lenNew = System.Math.Max(txtMedCollNew.SelectionStart + txtMedCollNew.SelectionLength - destFileBase.Length, 0);
    txtMedCollNew.SelectionStart = destFileBase.Length;
    txtMedCollNew.SelectionLength = lenNew;
   }
  }
  #endregion txtMedCollNew
  #region KeyPress
  /// <summary>
  /// KeyPreview is on, so these keys reach the form before the focused control; each acts only when
  /// its button is clickable.
  /// </summary>
  private void Form_KeyPress(System.Object sender, KeyPressEventArgs e) {
   if ((e.KeyChar == (char)System.Windows.Forms.Keys.Escape) && gF.IsClickable(cmdCancel)) {
    Cancel();
    e.Handled = true;
   }
    else if ((e.KeyChar == (char)System.Windows.Forms.Keys.Return) && gF.IsClickable(cmdOK)) {
    OK();
    e.Handled = true;
   }
  }
  #endregion KeyPress
  #region KeyDown,HelpRequested
  private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e) {
   mSession.mHelp.ShowHint(mSession);
   // Cancelling the event suppresses the default help cursor mode.
   e.Cancel = true;
  }
  /// <summary>
  /// A user close goes through Cancel and is stopped, so the form is hidden rather than closed.
  /// </summary>
  private void Form_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e) {
   if (gF.UserIsClosing(e)) {
    Cancel();
    e.Cancel = true;
   }
  }
  #endregion KeyDown,HelpRequested
  #region Cancel
  private void cmdCancel_Click(System.Object sender, EventArgs e) {
   Cancel();
  }
  #endregion Cancel
  #region OK
  private void cmdOK_Click(System.Object sender, EventArgs e) {
   OK();
  }
  #endregion OK
  /// <summary>
  /// Maps the combo index to a media location. Index 0 is the personal, 1 the public (common) and 2 the installed folder; any other
  /// index is reported as unexpected and falls back to the personal folder.
  /// </summary>
  private cFile.nLocation CurLocation { get {
    switch (cboLocation.SelectedIndex) {
     case 0: { return cFile.nLocation.Personal; }
     case 1: { return cFile.nLocation.Common; }
     case 2: { return cFile.nLocation.Installed; }
     default: { gM.UnexpectedCase(); return cFile.nLocation.Personal; }
    }
   } }
  private void HideForm() {
   mSession.W.FormHide(this, cForms.nForm.MediaSelect);
  }
  #region MISC-Actions
  /// <summary>
  /// Either filter checkbox changes which collections qualify, so the list is rebuilt.
  /// </summary>
  private void chkMISC_CheckedChanged(System.Object sender, EventArgs e) {
   //InitializeDone-Abfrage ist bei CheckBox-Steuerelement immer nötig
   if (mbInitializeDone) { FillLst(); }
  }
  private void optMISC_CheckedChanged(System.Object sender, EventArgs e) {
   if (mbInitializeDone) { EnableControls(); }
  }
  private void lstMedColls_DoubleClick(System.Object sender, System.EventArgs e) {
   if (gF.IsClickable(cmdOK)) { OK(); }
  }
  private void lstMedColls_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
   EnableControls();
  }
  #endregion MISC-Actions
  #region MS_Col
  #region FillLst
  /// <summary>
  /// The two checkbox states widen the selection to other media types and other languages.
  /// </summary>
  private void FillLst() {
   mLstMedColls.Fill(mU.SelectMediaColls(chkAllMedTypes.Checked, chkAllIsoLangs.Checked), true);
  }
  #endregion FillLst
  #region ItemSel
  /// <summary>
  /// Both properties are false when nothing is selected.
  /// </summary>
  public bool SelectedMediaCollMatchesMedType { get { return (mLstMedColls.SelectedItem != null) && mU.MedTypeMatches(mLstMedColls.SelectedItem.MedType); } }
  public bool SelectedMediaCollIsUserGenerated { get { return (mLstMedColls.SelectedItem != null) && mLstMedColls.SelectedItem.IsUserGenerated; } }
  #endregion ItemSel
  #endregion MS_Col
  private void Cancel() {
   mU.Cancel2();
   this.HideForm();
  }
  /// <summary>
  /// The location is read even when an existing collection is chosen; mU.OK2 decides what to use.
  /// When OK2 returns false, the form stays open.
  /// </summary>
  private void OK() {
   cFile.nLocation eMediaCollFileLocation = this.CurLocation;
   cMediaCollInfo vMediaCollOld = null;
   if (lstMedColls.SelectedItem != null) {
    vMediaCollOld = (cMediaCollInfo)lstMedColls.SelectedItem;
   }
   if (mU.OK2(optMedCollNew.Checked, eMediaCollFileLocation, txtMedCollNew.Text, vMediaCollOld, chkSetDestForNew.Visible, chkSetDestForNew.Checked)) {
    this.HideForm();
   }
  }
  #region Designer
  private System.ComponentModel.IContainer components;
  private ToolTip ToolTip1;
  private Button cmdCancel;
  private Button cmdOK;
  private CheckBox chkAllMedTypes;
  private CheckBox chkAllIsoLangs;
  private ListBox lstMedColls;
  private RadioButton optMedCollNew;
  private TextBox txtMedCollNew;
  private RadioButton optMedCollExisting;
  private ComboBox cboLocation;
  private CheckBox chkSetDestForNew;
  private Label lblSettings;
  private Label lblStandardInfo;
  [System.Diagnostics.DebuggerNonUserCode]
  protected override void Dispose(bool disposing) {
   try {
    if (disposing && components != null) { components.Dispose(); }
   }
   finally {
    base.Dispose(disposing);
   }
  }
  [System.Diagnostics.DebuggerStepThrough]
  private void InitializeComponent() {
   components = new System.ComponentModel.Container();
   ToolTip1 = new ToolTip(components);
   cmdCancel = new Button();
   cmdOK = new Button();
   chkAllMedTypes = new CheckBox();
   chkAllIsoLangs = new CheckBox();
   lstMedColls = new ListBox();
   optMedCollNew = new RadioButton();
   txtMedCollNew = new TextBox();
   optMedCollExisting = new RadioButton();
   cboLocation = new ComboBox();
   chkSetDestForNew = new CheckBox();
   lblSettings = new Label();
   lblStandardInfo = new Label();
   this.SuspendLayout();
   //cmdCancel
   cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
   cmdCancel.BackColor = SystemColors.Highlight;
   cmdCancel.Cursor = Cursors.Default;
   cmdCancel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
   cmdCancel.ForeColor = SystemColors.HighlightText;
   cmdCancel.Location = new Point(200, 490);
   cmdCancel.Name = "cmdCancel";
   cmdCancel.RightToLeft = RightToLeft.No;
   cmdCancel.Size = new Size(96, 25);
   cmdCancel.TabIndex = 11;
   cmdCancel.Text = "&Abbrechen§07883§";
   cmdCancel.UseVisualStyleBackColor = false;
   //cmdOK
   cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
   cmdOK.BackColor = SystemColors.Highlight;
   cmdOK.Cursor = Cursors.Default;
   cmdOK.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
   cmdOK.ForeColor = SystemColors.HighlightText;
   cmdOK.Location = new Point(96, 490);
   cmdOK.Name = "cmdOK";
   cmdOK.RightToLeft = RightToLeft.No;
   cmdOK.Size = new Size(96, 25);
   cmdOK.TabIndex = 10;
   cmdOK.Text = "&OK§07884§";
   cmdOK.UseVisualStyleBackColor = false;
   //chkAllMedTypes
   chkAllMedTypes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
   chkAllMedTypes.AutoSize = true;
   chkAllMedTypes.Font = new Font("Arial", 8.25f);
   chkAllMedTypes.Location = new Point(32, 320);
   chkAllMedTypes.Name = "chkAllMedTypes";
   chkAllMedTypes.Size = new Size(242, 18);
   chkAllMedTypes.TabIndex = 6;
   chkAllMedTypes.Text = "Auch andere Media-Typen anzeigen§07885§";
   chkAllMedTypes.UseVisualStyleBackColor = true;
   //chkAllIsoLangs
   chkAllIsoLangs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
   chkAllIsoLangs.AutoSize = true;
   chkAllIsoLangs.Font = new Font("Arial", 8.25f);
   chkAllIsoLangs.Location = new Point(32, 300);
   chkAllIsoLangs.Name = "chkAllIsoLangs";
   chkAllIsoLangs.Size = new Size(228, 18);
   chkAllIsoLangs.TabIndex = 5;
   chkAllIsoLangs.Text = "Auch andere Sprachen anzeigen§07886§";
   chkAllIsoLangs.UseVisualStyleBackColor = true;
   //lstMedColls
   lstMedColls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
   lstMedColls.Font = new Font("Arial", 8.25f);
   lstMedColls.FormattingEnabled = true;
   lstMedColls.IntegralHeight = false;
   lstMedColls.ItemHeight = 14;
   lstMedColls.Location = new Point(32, 136);
   lstMedColls.Name = "lstMedColls";
   lstMedColls.Size = new Size(264, 156);
   lstMedColls.TabIndex = 4;
   //optMedCollNew
   optMedCollNew.AutoSize = true;
   optMedCollNew.Font = new Font("Arial", 8.25f);
   optMedCollNew.Location = new Point(16, 24);
   optMedCollNew.Name = "optMedCollNew";
   optMedCollNew.Size = new Size(223, 18);
   optMedCollNew.TabIndex = 0;
   optMedCollNew.Text = "Neue Media-Sammlung erstellen:§07887§";
   optMedCollNew.UseVisualStyleBackColor = true;
   //txtMedCollNew
   txtMedCollNew.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
   txtMedCollNew.Font = new Font("Arial", 8.25f);
   txtMedCollNew.Location = new Point(32, 72);
   txtMedCollNew.Name = "txtMedCollNew";
   txtMedCollNew.Size = new Size(264, 20);
   txtMedCollNew.TabIndex = 2;
   //optMedCollExisting
   optMedCollExisting.AutoSize = true;
   optMedCollExisting.Checked = true;
   optMedCollExisting.Font = new Font("Arial", 8.25f);
   optMedCollExisting.Location = new Point(16, 112);
   optMedCollExisting.Name = "optMedCollExisting";
   optMedCollExisting.Size = new Size(269, 18);
   optMedCollExisting.TabIndex = 3;
   optMedCollExisting.TabStop = true;
   optMedCollExisting.Text = "Bestehende Media-Sammlung auswählen:§07888§";
   optMedCollExisting.UseVisualStyleBackColor = true;
   //cboLocation
   cboLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
   cboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
   cboLocation.Font = new Font("Arial", 8.25f);
   cboLocation.FormattingEnabled = true;
   cboLocation.Location = new Point(32, 48);
   cboLocation.Name = "cboLocation";
   cboLocation.Size = new Size(264, 22);
   cboLocation.TabIndex = 1;
   //chkSetDestForNew
   chkSetDestForNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
   chkSetDestForNew.AutoSize = true;
   chkSetDestForNew.Font = new Font("Arial", 8.25f);
   chkSetDestForNew.Location = new Point(16, 384);
   chkSetDestForNew.Name = "chkSetDestForNew";
   chkSetDestForNew.Size = new Size(305, 18);
   chkSetDestForNew.TabIndex = 8;
   chkSetDestForNew.Text = "Als Standard für neue Media-Dateien verwenden§07889§";
   chkSetDestForNew.UseVisualStyleBackColor = true;
   //lblSettings
   lblSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
   lblSettings.AutoSize = true;
   lblSettings.BackColor = SystemColors.Highlight;
   lblSettings.Cursor = Cursors.Default;
   lblSettings.Font = new Font("Arial", 8.25f, FontStyle.Bold);
   lblSettings.ForeColor = SystemColors.HighlightText;
   lblSettings.Location = new Point(16, 360);
   lblSettings.Name = "lblSettings";
   lblSettings.RightToLeft = RightToLeft.No;
   lblSettings.Size = new Size(279, 14);
   lblSettings.TabIndex = 7;
   lblSettings.Text = "Einstellungen für diese Media-Sammlung:§07890§";
   //lblStandardInfo
   lblStandardInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
   lblStandardInfo.Font = new Font("Arial", 8.25f);
   lblStandardInfo.Location = new Point(16, 412);
   lblStandardInfo.Name = "lblStandardInfo";
   lblStandardInfo.Size = new Size(296, 68);
   lblStandardInfo.TabIndex = 9;
   lblStandardInfo.Text = "#";
   //wMediaSelect
   this.AutoScaleDimensions = new SizeF(96f, 96f);
   this.AutoScaleMode = AutoScaleMode.Dpi;
   this.BackColor = SystemColors.Highlight;
   ClientSize = new Size(329, 530);
   this.Controls.Add(lblStandardInfo);
   this.Controls.Add(lblSettings);
   this.Controls.Add(chkSetDestForNew);
   this.Controls.Add(cboLocation);
   this.Controls.Add(optMedCollNew);
   this.Controls.Add(txtMedCollNew);
   this.Controls.Add(optMedCollExisting);
   this.Controls.Add(lstMedColls);
   this.Controls.Add(chkAllMedTypes);
   this.Controls.Add(chkAllIsoLangs);
   this.Controls.Add(cmdCancel);
   this.Controls.Add(cmdOK);
   this.ForeColor = SystemColors.HighlightText;
   this.HelpButton = true;
   this.KeyPreview = true;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "wMediaSelect";
   this.ShowIcon = false;
   this.ShowInTaskbar = false;
   this.StartPosition = FormStartPosition.CenterParent;
   this.ResumeLayout(false);
   this.PerformLayout();
   this.Activated += new EventHandler(Form_Activated);
   this.Shown += new EventHandler(Form_Shown);
   txtMedCollNew.Enter += new EventHandler(txtMedCollNew_Enter);
   txtMedCollNew.KeyUp += new KeyEventHandler(txtMedCollNew_KeyUp);
   txtMedCollNew.MouseClick += new MouseEventHandler(txtMedCollNew_MouseClick);
   txtMedCollNew.TextChanged += new EventHandler(txtMedCollNew_TextChanged);
   txtMedCollNew.Validated += new EventHandler(txtMedCollNew_Validated);
   this.KeyPress += new KeyPressEventHandler(Form_KeyPress);
   this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(Form_HelpButtonClicked);
   this.FormClosing += new FormClosingEventHandler(Form_FormClosing);
   cmdCancel.Click += new EventHandler(cmdCancel_Click);
   cmdOK.Click += new EventHandler(cmdOK_Click);
   chkAllIsoLangs.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
   chkAllMedTypes.CheckedChanged += new EventHandler(chkMISC_CheckedChanged);
   optMedCollNew.CheckedChanged += new EventHandler(optMISC_CheckedChanged);
   optMedCollExisting.CheckedChanged += new EventHandler(optMISC_CheckedChanged);
   lstMedColls.DoubleClick += new EventHandler(lstMedColls_DoubleClick);
   lstMedColls.SelectedIndexChanged += new EventHandler(lstMedColls_SelectedIndexChanged);
  }
  #endregion Designer
 }
}
