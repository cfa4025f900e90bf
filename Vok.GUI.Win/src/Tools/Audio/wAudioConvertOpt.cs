/*
 * Modal dialog for editing the compressor and normalizer/limiter settings held in a
 * cWavConvertOpt. Show stores the arguments, calls PrepareShow, loads vArgs.Opt into the controls
 * through FromOpt, blocks in the modal display and then calls EndShow. OK writes the controls back
 * into that same object through ToOpt before hiding, while Cancel and Escape only hide the form.
 * The reset buttons work on a fresh cWavConvertOpt, so nothing reaches the caller's options until
 * OK. Size and ClientSize are shadowed so that size changes go through cFormsWin, which is told
 * through mbInitializeDone whether construction has finished.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Vok.Core.Med.Wav;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.Info;
using Vok.Core.Med;
using Vok.Data;
using Vok.Core.Tools.Audio;

namespace Vok.GUI.Win.Tools.Audio
{
class wAudioConvertOpt : System.Windows.Forms.Form
{
  /// <summary>
  /// Passed to every cForms/cFormsWin/cUIWin call so that resources, colors, showing and hiding are
  /// looked up for this dialog.
  /// </summary>
  private const cForms.nForm meForm = cForms.nForm.AudioConvertOpt;

  private readonly uAudioConvertOpt mU;
  /// <summary>
  /// Passed to the Size and ClientSize setters. It stays false until the constructor sets it at the
  /// end, apart from the early value taken from cMonoProblemWin.
  /// </summary>
  private bool mbInitializeDone;

  private cSessionWin mSession;  // von Show()
  private cUI mUI;
  private cControlsV7Win mControlsV7;
  /// <summary>
  /// Set by Show. cmdOK_Click writes into its Opt, so this has to be assigned before OK can be
  /// clicked.
  /// </summary>
  private uAudioConvertOpt.cShowArgs mShowArgs;

  /// <summary>
  /// These wrappers give typed access through IntValue and SngValue. FromOpt and ToOpt go through
  /// them, never through the TextBox text.
  /// </summary>
  private cTxtNum mTxtCompIntervalMax;
  private cTxtNum mTxtCompIntervalMin;
  private cTxtNum mTxtCompThreshold;
  private cTxtNum mTxtCompRatio;
  private cTxtNum mTxtNormNewRMS;
  private cTxtNum mTxtNormLimitTolerance;
  private cTxtNum mTxtNormLimitMin;

  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.ToolTip ToolTip1;
  private System.Windows.Forms.Button cmdCancel;
  private System.Windows.Forms.Button cmdOK;
  private System.Windows.Forms.Label lblCompIntervalMs;
  private System.Windows.Forms.Label lblInfoNormalizer;
  private System.Windows.Forms.Label lblInfoCompressor;
  private System.Windows.Forms.Button cmdSetPrefsNormalizer;
  private System.Windows.Forms.Button cmdSetPrefsCompressor;
  private System.Windows.Forms.TextBox txtCompIntervalMax;
  private System.Windows.Forms.TextBox txtCompThreshold;
  private System.Windows.Forms.TextBox txtCompRatio;
  private System.Windows.Forms.TextBox txtCompIntervalMin;
  private System.Windows.Forms.TextBox txtNormLimitTolerance;
  private System.Windows.Forms.TextBox txtNormLimitMin;
  private System.Windows.Forms.TextBox txtNormNewRMS;
  private System.Windows.Forms.Label lblCompIntervalTo;
  private System.Windows.Forms.CheckBox chkUseNormalizer;
  private System.Windows.Forms.CheckBox chkUseCompressor;
  private System.Windows.Forms.Label lblCompThreshold;
  private System.Windows.Forms.Label lblCompRatio;
  private System.Windows.Forms.Label lblCompInterval;
  private System.Windows.Forms.Label lblNormLimitTolerance;
  private System.Windows.Forms.Label lblNormLimitMin;
  private System.Windows.Forms.Label lblNormNewRMS;
  private System.Windows.Forms.Button cmdSetPrefsAll;


  internal wAudioConvertOpt(cSessionWin vSession)
  {
    // Form_Initialize() speziell für die Sprachumschaltung

    mSession = vSession;
    mUI = mSession.mUI;
    mU = new uAudioConvertOpt(mSession);

    // Has to run before the cTxtNumWin wrappers are built, because they wrap the TextBoxes created
    // in it.
    this.InitializeComponent();
    cMonoProblemWin.InitializeComponent2(this);

    // Textfelder-Klassen instanzieren:
    mTxtCompIntervalMin = new cTxtNumWin(txtCompIntervalMin, true, true, true, -5000, 5000, 10, 100, -150);
    mTxtCompIntervalMax = new cTxtNumWin(txtCompIntervalMax, true, true, true, -5000, 5000, 10, 100, 150);
    mTxtCompThreshold = new cTxtNumWin(txtCompThreshold, true, true, true, 0.0, 0.99, 0.005, 0.1, 0.025);
    mTxtCompRatio = new cTxtNumWin(txtCompRatio, true, true, true, 1.0, 20.0, 0.1, 1.0, 4.0);
    mTxtNormNewRMS = new cTxtNumWin(txtNormNewRMS, true, true, true, 0.01, 0.9, 0.001, 0.01, 0.1);
    mTxtNormLimitTolerance = new cTxtNumWin(txtNormLimitTolerance, true, true, true, 0.01, 1.0, 0.01, 0.1, 1.0);
    mTxtNormLimitMin = new cTxtNumWin(txtNormLimitMin, true, true, true, 0.1, 1.0, 0.01, 0.1, 0.5);

    // Size changes made during the rest of the setup see whatever cMonoProblemWin reports here,
    // not a plain false.
    mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

    // Controls-Klasse: zur Positionsverwaltung:
    mControlsV7 = new cControlsV7Win(this,
      this.cmdOK);

    // Alle Texte belegen:
    cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(6116, "Einstellungen zum Komprimieren und Normalisieren"));

    // Farben für Steuerelement-Hintergründe und Text
    mSession.W.ResolveColors(this, meForm);

    // Variablen initialisieren
    mU.New2();

    mbInitializeDone = true;  // damit Form_Resize() anläuft, wenn Größe verändert wird
  }




  /// <summary>
  /// Does not return until the modal form is hidden. EndShow runs afterwards whichever way the
  /// dialog was closed, so it cannot tell OK from Cancel by itself.
  /// </summary>
  internal void Show(uAudioConvertOpt.cShowArgs vArgs)
  {
    // Aufruf durch Form

    mShowArgs = vArgs;

    mU.PrepareShow(vArgs);

    // Seiteninhalte einlesen:
    FromOpt(vArgs.Opt);

    // Dialog anzeigen:
    mSession.W.ShowModalForm(meForm, this);

    mU.EndShow();
  }



  /// <summary>
  /// Because of new instead of override, only calls made through a wAudioConvertOpt reference reach
  /// this setter. A call through a Form reference goes straight to base.Size and skips cFormsWin.
  /// </summary>
  public new System.Drawing.Size Size
  {
    set
    { // automatische Skalierung verhindern
      cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
      base.Size = value;
    }

    get
    {
      return base.Size;
    }
  }

  /// <summary>
  /// Same hiding rule as Size: assigning ClientSize through a Form reference bypasses cFormsWin.
  /// </summary>
  public new System.Drawing.Size ClientSize
  {
    set
    { // automatische Skalierung verhindern
      cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
      base.ClientSize = value;
    }

    get
    {
      return base.ClientSize;
    }
  }



  void Form_Activated(object sender, System.EventArgs e)
  {
    cFormsWin.FormActivated(this, meForm);  // für Aero-Design und Looks
  }




  void Form_Shown(object sender, System.EventArgs e)
  {
    cFormsWin.FormShown(this, meForm);  // für Aero-Design und Looks

    gM.OS.CursorSetDefault();

    mSession.SetHelpTopic(this, cHelp.nTopic.AudioConvertOpt);
  }



  /// <summary>
  /// Changes the caller's Opt object in place, so the caller sees the new values in the object it
  /// passed in. Values come from the cTxtNum wrappers, which enforce their own ranges.
  /// </summary>
  void cmdOK_Click(object sender, System.EventArgs e)
  {
    ToOpt(mShowArgs.Opt);
    HideForm();
  }

  void cmdCancel_Click(object sender, System.EventArgs e)
  {
    Cancel();
  }


  private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
    // Bei Escape Fenster schließen.
  {
    // KeyPreview is set in InitializeComponent, so the form sees Escape before the focused control
    // does. Setting Handled keeps the key from going any further.
    if (e.KeyChar == 27)
    { // ESC
      Cancel();
      e.Handled = true;
    }
  }



  void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
  {
    mSession.mHelp.ShowHint(mSession, false);
    // Cancelling the event stops WinForms from entering its context-help cursor mode after the
    // hint has been shown.
    e.Cancel = true;
  }



  private void HideForm()
  {
    mSession.W.FormHide(this, meForm, false);
  }



  private void cmdSetPrefsCompressor_Click(System.Object sender, System.EventArgs e) { SetPrefs(true, false); }
  private void cmdSetPrefsNormalizer_Click(System.Object sender, System.EventArgs e) { SetPrefs(false, true); }
  private void cmdSetPrefsAll_Click(System.Object sender, System.EventArgs e) { SetPrefs(true, true); }

  /// <summary>
  /// The controls are copied into a new object, the chosen group is reset on it, and the result is
  /// loaded back into the controls. Example: the compressor button calls only SetPrefsCompressor,
  /// so whatever SetPrefsCompressor leaves alone keeps the values just read from the controls.
  /// mShowArgs.Opt is not touched here.
  /// </summary>
  private void SetPrefs(bool vbCompressor, bool vbNormalizer)
  {
    cWavConvertOpt Opt = new cWavConvertOpt();

    ToOpt(Opt);

    if (vbCompressor)
      Opt.SetPrefsCompressor();
    if (vbNormalizer)
      Opt.SetPrefsNormalizer();

    FromOpt(Opt);
  }



  /// <summary>
  /// Mirrors ToOpt field by field. Any new option has to be added to both methods, or it will
  /// either not be shown or not be saved.
  /// </summary>
  private void FromOpt(cWavConvertOpt vOpt)
  {
    chkUseCompressor.Checked = vOpt.mbUseCompressor;
    mTxtCompIntervalMin.IntValue = vOpt.miCompIntervalMin_ms;
    mTxtCompIntervalMax.IntValue = vOpt.miCompIntervalMax_ms;
    mTxtCompThreshold.SngValue = vOpt.mfCompThreshold;
    mTxtCompRatio.SngValue = vOpt.mfCompRatio;

    chkUseNormalizer.Checked = vOpt.mbUseNormalizer;
    mTxtNormNewRMS.SngValue = vOpt.mfNormNewRMS;
    mTxtNormLimitTolerance.SngValue = vOpt.mfNormLimitTolerance;
    mTxtNormLimitMin.SngValue = vOpt.mfNormLimitMin;
  }

  private void ToOpt(cWavConvertOpt vOpt)
  {
    vOpt.mbUseCompressor = chkUseCompressor.Checked;
    // Interval fields are integers in milliseconds. The rest are floats read through SngValue.
    vOpt.miCompIntervalMin_ms = mTxtCompIntervalMin.IntValue;
    vOpt.miCompIntervalMax_ms = mTxtCompIntervalMax.IntValue;
    vOpt.mfCompThreshold = mTxtCompThreshold.SngValue;
    vOpt.mfCompRatio = mTxtCompRatio.SngValue;

    vOpt.mbUseNormalizer = chkUseNormalizer.Checked;
    vOpt.mfNormNewRMS = mTxtNormNewRMS.SngValue;
    vOpt.mfNormLimitTolerance = mTxtNormLimitTolerance.SngValue;
    vOpt.mfNormLimitMin = mTxtNormLimitMin.SngValue;
  }



  /// <summary>
  /// Only hides the form, so mShowArgs.Opt keeps the values it had when Show was called.
  /// </summary>
  private void Cancel()
  {
    HideForm();
  }



  /// <summary>
  /// components owns the ToolTip. base.Dispose disposes the child controls.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  protected override void Dispose(bool disposing)
  {
    try
    {
      if (disposing && components != null)
        components.Dispose();
    }
    finally
    {
      base.Dispose(disposing);
    }
  }



  private static System.Drawing.Font ArialRegular(float vfSize)
  {
    // GdiCharSet 0 together with point units gives the same font as the designer-style calls
    // below.
    return new System.Drawing.Font("Arial", vfSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
  }

  private static void SetupLabel(System.Windows.Forms.Label vLabel, bool vbAutoSize, int viX, int viY, int viWidth, int viHeight, int viTabIndex, string vsName, string vsText)
  {
    vLabel.AutoSize = vbAutoSize;
    vLabel.BackColor = System.Drawing.SystemColors.Highlight;
    vLabel.Cursor = System.Windows.Forms.Cursors.Default;
    vLabel.Font = ArialRegular(8.25f);
    vLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
    vLabel.Location = new System.Drawing.Point(viX, viY);
    vLabel.Name = vsName;
    vLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
    vLabel.Size = new System.Drawing.Size(viWidth, viHeight);
    vLabel.TabIndex = viTabIndex;
    vLabel.Text = vsText;
  }

  private static void SetupTextBox(System.Windows.Forms.TextBox vTxt, int viX, int viY, int viTabIndex, string vsName, string vsText)
  {
    vTxt.AcceptsReturn = true;
    vTxt.BackColor = System.Drawing.SystemColors.Window;
    vTxt.Cursor = System.Windows.Forms.Cursors.IBeam;
    vTxt.Font = new System.Drawing.Font("Arial", 8.25f);
    vTxt.ForeColor = System.Drawing.SystemColors.WindowText;
    vTxt.Location = new System.Drawing.Point(viX, viY);
    // A MaxLength of 0 lets the TextBox accept text up to its built-in maximum length.
    vTxt.MaxLength = 0;
    vTxt.Name = vsName;
    vTxt.RightToLeft = System.Windows.Forms.RightToLeft.No;
    vTxt.Size = new System.Drawing.Size(41, 20);
    vTxt.TabIndex = viTabIndex;
    vTxt.Text = vsText;
    vTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
  }

  private static void SetupPrefsButton(System.Windows.Forms.Button vCmd, int viX, int viY, int viWidth, int viHeight, int viTabIndex, string vsName, string vsText)
  {
    vCmd.BackColor = System.Drawing.SystemColors.Highlight;
    vCmd.Font = new System.Drawing.Font("Arial", 8.25f);
    vCmd.ForeColor = System.Drawing.SystemColors.HighlightText;
    vCmd.Location = new System.Drawing.Point(viX, viY);
    vCmd.Name = vsName;
    vCmd.Size = new System.Drawing.Size(viWidth, viHeight);
    vCmd.TabIndex = viTabIndex;
    vCmd.Text = vsText;
    vCmd.UseVisualStyleBackColor = false;
  }

  private static void SetupDialogButton(System.Windows.Forms.Button vCmd, int viX, int viTabIndex, string vsName, string vsText)
  {
    // Anchored bottom-right so that the button keeps its distance from that corner. Every dialog
    // button uses the same y of 338 and the same 96x25 size.
    vCmd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    vCmd.BackColor = System.Drawing.SystemColors.Highlight;
    vCmd.Cursor = System.Windows.Forms.Cursors.Default;
    vCmd.Font = ArialRegular(8.25f);
    vCmd.ForeColor = System.Drawing.SystemColors.HighlightText;
    vCmd.Location = new System.Drawing.Point(viX, 338);
    vCmd.Name = vsName;
    vCmd.RightToLeft = System.Windows.Forms.RightToLeft.No;
    vCmd.Size = new System.Drawing.Size(96, 25);
    vCmd.TabIndex = viTabIndex;
    vCmd.Text = vsText;
    vCmd.UseVisualStyleBackColor = false;
  }

  private static void SetupCheckBox(System.Windows.Forms.CheckBox vChk, int viY, int viWidth, int viTabIndex, string vsName, string vsText)
  {
    vChk.AutoSize = true;
    // Both checkboxes start checked. FromOpt overwrites this from the options on each Show.
    vChk.Checked = true;
    vChk.CheckState = System.Windows.Forms.CheckState.Checked;
    vChk.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
    vChk.Location = new System.Drawing.Point(24, viY);
    vChk.Name = vsName;
    vChk.Size = new System.Drawing.Size(viWidth, 20);
    vChk.TabIndex = viTabIndex;
    vChk.Text = vsText;
    vChk.UseVisualStyleBackColor = true;
  }

  /// <summary>
  /// Creates the controls and sets their initial texts, which include comma-decimal numbers that
  /// FromOpt later replaces. It lays them out on a 518x380 client area, using DPI scaling from a 96
  /// dpi base. Event handlers are attached only after ResumeLayout and PerformLayout, so the layout
  /// steps run before any handler is connected.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  private void InitializeComponent()
  {
    components = new System.ComponentModel.Container();
    ToolTip1 = new System.Windows.Forms.ToolTip(components);
    cmdCancel = new System.Windows.Forms.Button();
    cmdOK = new System.Windows.Forms.Button();
    lblCompIntervalMs = new System.Windows.Forms.Label();
    lblInfoNormalizer = new System.Windows.Forms.Label();
    lblInfoCompressor = new System.Windows.Forms.Label();
    cmdSetPrefsNormalizer = new System.Windows.Forms.Button();
    cmdSetPrefsCompressor = new System.Windows.Forms.Button();
    txtCompIntervalMax = new System.Windows.Forms.TextBox();
    txtCompThreshold = new System.Windows.Forms.TextBox();
    txtCompRatio = new System.Windows.Forms.TextBox();
    txtCompIntervalMin = new System.Windows.Forms.TextBox();
    txtNormLimitTolerance = new System.Windows.Forms.TextBox();
    txtNormLimitMin = new System.Windows.Forms.TextBox();
    txtNormNewRMS = new System.Windows.Forms.TextBox();
    lblCompIntervalTo = new System.Windows.Forms.Label();
    chkUseNormalizer = new System.Windows.Forms.CheckBox();
    chkUseCompressor = new System.Windows.Forms.CheckBox();
    lblCompThreshold = new System.Windows.Forms.Label();
    lblCompRatio = new System.Windows.Forms.Label();
    lblCompInterval = new System.Windows.Forms.Label();
    lblNormLimitTolerance = new System.Windows.Forms.Label();
    lblNormLimitMin = new System.Windows.Forms.Label();
    lblNormNewRMS = new System.Windows.Forms.Label();
    cmdSetPrefsAll = new System.Windows.Forms.Button();
    this.SuspendLayout();

    SetupDialogButton(cmdCancel, 410, 16, "cmdCancel", "&Abbrechen§06114§");
    SetupDialogButton(cmdOK, 306, 17, "cmdOK", "&OK§06115§");

    SetupLabel(lblCompIntervalMs, true, 472, 92, 63, 14, 51, "lblCompIntervalMs", "{{X}} ms§04058§");
    SetupLabel(lblInfoNormalizer, false, 24, 209, 472, 32, 58, "lblInfoNormalizer",
      "Hinweis: Ein Normalizer sorgt dafür, dass die empfundene Lautstärke (mathematisch ausgedrückt durch den RMS-Wert) bei allen Vertonungen einheitlich ist.§04074§");
    SetupLabel(lblInfoCompressor, false, 24, 49, 472, 32, 46, "lblInfoCompressor",
      "Hinweis: Der Kompressor reduziert Lautstärkeschwankungen innerhalb einer Vertonung, die bei der Aufnahme z.B. durch schwankende Entfernung vom Mikrofon entstehen.§04073§");

    SetupPrefsButton(cmdSetPrefsNormalizer, 328, 182, 168, 22, 57, "cmdSetPrefsNormalizer", "Einstellungen zurücksetzen§04070§");
    SetupPrefsButton(cmdSetPrefsCompressor, 328, 22, 168, 22, 45, "cmdSetPrefsCompressor", "Einstellungen zurücksetzen§04069§");

    SetupTextBox(txtCompIntervalMax, 424, 88, 50, "txtCompIntervalMax", "150");
    SetupTextBox(txtCompThreshold, 344, 114, 53, "txtCompThreshold", "0,025");
    SetupTextBox(txtCompRatio, 344, 140, 55, "txtCompRatio", "4");
    SetupTextBox(txtCompIntervalMin, 344, 88, 48, "txtCompIntervalMin", "-150");
    SetupTextBox(txtNormLimitTolerance, 344, 272, 62, "txtNormLimitTolerance", "1,000");
    SetupTextBox(txtNormLimitMin, 344, 298, 64, "txtNormLimitMin", "0,500");
    SetupTextBox(txtNormNewRMS, 344, 246, 60, "txtNormNewRMS", "0,10");

    SetupLabel(lblCompIntervalTo, false, 384, 92, 39, 18, 49, "lblCompIntervalTo", "{{X ms}} bis {{Y ms}}§04059§");
    lblCompIntervalTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;

    SetupCheckBox(chkUseNormalizer, 184, 302, 56, "chkUseNormalizer", "Normalizer und Limiter verwenden:§04076§");
    SetupCheckBox(chkUseCompressor, 24, 230, 44, "chkUseCompressor", "Kompressor verwenden:§04075§");

    SetupLabel(lblCompThreshold, true, 40, 117, 329, 14, 52, "lblCompThreshold", "Kompressor aktivieren ab einer geglätteten Amplitude von:§04060§");
    SetupLabel(lblCompRatio, true, 40, 143, 220, 14, 54, "lblCompRatio", "Faktor der maximalen Kompression:§04061§");
    SetupLabel(lblCompInterval, true, 40, 92, 318, 14, 47, "lblCompInterval", "Glättungskurve errechnen durch Mittelwerte im Intervall:§04062§");
    SetupLabel(lblNormLimitTolerance, true, 40, 275, 335, 14, 61, "lblNormLimitTolerance", "Limiter nicht einsetzen, wenn Amplitude niemals größer als:§04063§");
    SetupLabel(lblNormLimitMin, true, 40, 301, 245, 14, 63, "lblNormLimitMin", "Limiter aktivieren ab einer Amplitude von:§04064§");
    SetupLabel(lblNormNewRMS, true, 40, 249, 256, 14, 59, "lblNormNewRMS", "Neuer RMS-Wert (Empfehlung: 0,1 bis 0,2):§04065§");

    SetupPrefsButton(cmdSetPrefsAll, 24, 336, 192, 26, 65, "cmdSetPrefsAll", "Alle Einstellungen zurücksetzen§04071§");

    this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
    this.BackColor = System.Drawing.SystemColors.Highlight;
    this.ClientSize = new System.Drawing.Size(518, 380);
    this.Controls.Add(cmdSetPrefsAll);
    this.Controls.Add(lblCompIntervalMs);
    this.Controls.Add(lblInfoNormalizer);
    this.Controls.Add(lblInfoCompressor);
    this.Controls.Add(cmdSetPrefsNormalizer);
    this.Controls.Add(cmdSetPrefsCompressor);
    this.Controls.Add(txtCompIntervalMax);
    this.Controls.Add(txtCompThreshold);
    this.Controls.Add(txtCompRatio);
    this.Controls.Add(txtCompIntervalMin);
    this.Controls.Add(txtNormLimitTolerance);
    this.Controls.Add(txtNormLimitMin);
    this.Controls.Add(txtNormNewRMS);
    this.Controls.Add(lblCompIntervalTo);
    this.Controls.Add(chkUseNormalizer);
    this.Controls.Add(chkUseCompressor);
    this.Controls.Add(lblCompThreshold);
    this.Controls.Add(lblCompRatio);
    this.Controls.Add(lblCompInterval);
    this.Controls.Add(lblNormLimitTolerance);
    this.Controls.Add(lblNormLimitMin);
    this.Controls.Add(lblNormNewRMS);
    this.Controls.Add(cmdCancel);
    this.Controls.Add(cmdOK);
    this.ForeColor = System.Drawing.SystemColors.HighlightText;
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.HelpButton = true;
    this.KeyPreview = true;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "wAudioConvertOpt";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "";
    this.ResumeLayout(false);
    this.PerformLayout();

    this.Activated += Form_Activated;
    this.Shown += Form_Shown;
    cmdOK.Click += cmdOK_Click;
    cmdCancel.Click += cmdCancel_Click;
    this.KeyPress += Form_KeyPress;
    this.HelpButtonClicked += Form_HelpButtonClicked;
    cmdSetPrefsCompressor.Click += cmdSetPrefsCompressor_Click;
    cmdSetPrefsNormalizer.Click += cmdSetPrefsNormalizer_Click;
    cmdSetPrefsAll.Click += cmdSetPrefsAll_Click;
  }

}

}
