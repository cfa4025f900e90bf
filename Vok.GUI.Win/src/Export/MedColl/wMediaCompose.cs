/*
 * Runs the dialog that builds a media collection. The user picks a media type, a language and a
 * source: V+files, a reference table, existing media collections, or, with tools access, a
 * recording database. The constructor fills the combo boxes and wraps the list controls. Show
 * hides every section and opens the form modally. Form_Shown loads the languages, passes the
 * stored window options to FromWinOpt and then calls ShowControls. ShowControls is the central
 * refresh: it picks the tab pages, enables the start button and refreshes the destination.
 * ShowControls2 only toggles controls that depend on a checkbox or option button. The mbChanging
 * flags mute event handlers while the code fills combo boxes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Access;
using static Vok.Core.cForms;
using Vok.Core.Export.MedColl;
using Vok.Core.Info;
using Vok.Core.Lang;
using static Vok.Core.gM;
using Vok.Core.Med;
using Vok.Core.UI;
using Vok.GUI.Win;
using Vok.GUI.Win.Med;
using Vok.GUI.Win.Lang;



namespace Vok.GUI.Win.Export.MedColl
{
internal partial class wMediaCompose : Form
{
#region Interna

private const nForm meForm = nForm.MediaCompose;
/// <summary>
/// Created in the constructor from the session; the form hands it the preparation, the language
/// list, the reference item count and the end of the dialog.
/// </summary>
private readonly uMediaCompose mU;
/// <summary>
/// Passed to the Size and ClientSize setters; set from cMonoProblemWin.EarlyInitializeDone after
/// InitializeComponent2, and set to true only at the end of the constructor.
/// </summary>
private bool mbInitializeDone;

private readonly cSessionWin mSession;
private readonly cUI mUI;
private readonly cControlsV7Win mControlsV7;

private const int miSTART_WIDTH_px = 1024;   // 800*1.28
private const int miSTART_HEIGHT_px = 768;   // 600*1.28
/// <summary>
/// The two fractions split the reference table's usable width between the keyword column and the
/// file column; they sum to 1, so together the columns fill that width.
/// </summary>
private const float mfWIDTH_COL_KEY = 0.5f;
private const float mfWIDTH_COL_FILE = 0.5f;
/// <summary>
/// Width kept free for the list view's vertical scroll bar before the columns are sized; converted
/// through cOS.Pix.
/// </summary>
private const int miWIDTH_VSC_px = 24;
private const int miWIDTH_MIN_px = 40;
/// <summary>
/// Stored by Show and read in Form_Shown to decide whether to force the finished-MP3 database
/// source.
/// </summary>
private uMediaCompose.cShowArgs mShowArgs;

private cMediaCollListCheckedWin mLstSourceMedColl;
private cMediaCollListCheckedWin mLstIgnore;
private cMediaCollListBaseWin mCboDestFileAppend;
private cTxtDate mTxtFilterDateMin;
private cTxtDate mTxtFilterDateMax;
/// <summary>
/// While true, cboMedType_SelectedIndexChanged skips MedTypeOrLangChanged, so filling the combo
/// does not trigger a refresh too early.
/// </summary>
private bool mbChangingCboMedType;
private bool mbChangingCboSource;
/// <summary>
/// While true, the tools-related handlers skip RefreshDestFileBaseTools.
/// </summary>
private bool mbChangingTpgDestMedCollTools;

private IContainer components;
private ToolTip ToolTip1;
private Button cmdCancel;
private ComboBox cboLang;
private CheckedListBox lstSourceVF;
private Panel pnlLinType;
private Label lblLinType;
private CheckBox chkPhrGap;
private CheckBox chkWrdGap;
private CheckBox chkPhrLinNormal;
private CheckBox chkPhrLinComment;
private CheckBox chkPhrLinForm;
private CheckBox chkPhrAddInfo;
private CheckBox chkWrdLinNormal;
private CheckBox chkWrdLinComment;
private CheckBox chkWrdLinForm;
private CheckBox chkWrdAddInfo;
private CheckBox chkSeparateTWordAndTSent;
private Button cmdStart;
private Label lblVFiles;
private Label lblStatus;
private Button cmdAllSourceVF;
private Button cmdNoneSourceVF;
private Panel pnlLanguage;
private Label lblLinTypePhr;
private Label lblLinTypeWrd;
private Label lblAvoidTwins;
private Button cmdPrefs;
private Label lblDestFile;
private Button cmdDatabaseDiryChange;
private TextBox txtDatabaseDiry;
private Label lblDatabaseDiry;
private FolderBrowserDialog fbdSource;
private CheckedListBox lstIgnore;
private CheckBox chkIgnore;
private Button cmdIgnoreAll;
private Button cmdIgnoreNone;
private TextBox txtDestFileTools;
private ComboBox cboProductType;
private Label lblProductType;
private ComboBox cboProduct;
private Label lblProduct;
private ComboBox cboVersion;
private Label lblVersion;
private ComboBox cboFilter;
private Label lblFilter;
private ErrorProvider errError;
private ComboBox cboMedType;
private Label lblMedType;
private ComboBox cboSource;
private Label lblSource;
private Label lblLang;
private Label lblVFs;
private Panel pnlAudio;
private CheckBox chkConvertAudio;
private CheckBox chkAudioNormalize;
private CheckBox chkAudioCompress;
private CheckBox chkAudioCut;
private Label lblUseRigForEndings;
private CheckBox chkUseRigForEndings;
private TabControl tabCompose;
private TabPage tpgSourceVF;
private TabPage tpgSourceMedColl;
private TabPage tpgSourceRefTable;
private TabPage tpgIgnore;
private CheckBox chkIgnoreSimilar;
private CheckBox chkIgnoreIdentical;
private Label lblSourceMedColl;
private CheckedListBox lstSourceMedColl;
private Button cmdAllSourceMedColl;
private Button cmdNoneSourceMedColl;
private Label lblRefTable;
private Button cmdRefTableAddFile;
private ListView lvwRefTable;
private Button cmdRefTableClear;
private Button cmdRefTableAddFilenames;
private Button cmdRefTableAddClipboard;
private Button cmdChangeMedDiry;
private Label lblMedDiry;
private TextBox txtMedDiry;
private Label lblVFNewSuffixInfo;
private RadioButton optDestFileNew;
private RadioButton optDestFileAppend;
private TextBox txtDestFileNew;
private TextBox txtVFNewSuffix;
private CheckBox chkVFNewSuffix;
private ComboBox cboDestFileAppend;
private Panel pnlDatabase;
private Label Label1;
private ComboBox cboConvertAudioFormat;
private ComboBox cboAuthorType;
private Button cmdRefTableDelEntry;
private CheckBox chkSourceMedCollFilter;
private Panel pnlFilter;
private Label lblFilterInfo;
private CheckBox chkFilterTextMin;
private ComboBox cboFilterBookmark;
private Label lblFilterBookmark;
private ComboBox cboFilterDeleted;
private Label lblFilterDeleted;
private ComboBox cboFilterTested;
private Label lblFilterTested;
private TextBox txtFilterDateMax;
private CheckBox chkFilterDateMax;
private TextBox txtFilterDateMin;
private Label lblFilterDate;
private CheckBox chkFilterDateMin;
private TextBox txtFilterTextMax;
private CheckBox chkFilterTextMax;
private TextBox txtFilterTextMin;
private ComboBox cboFilterText;
private Label lblFilterText;
private Label lblDestEntrySettings;
private Button cmdFilterReset;
private ComboBox cboDestEntrySetDate;
private Label lblDestEntrySetDate;
private ComboBox cboDestEntrySetBookmark;
private Label lblDestEntrySetBookmark;
private ComboBox cboDestEntrySetDeleted;
private Label lblDestEntrySetDeleted;
private ComboBox cboDestEntrySetTested;
private Label lblDestEntrySetTested;
private ComboBox cboDestFileNewLocation;
private TextBox txtSpeakerPriority;
private Label lblSpeakerPriority;
private TabControl tabDest;
private TabPage tpgDestMedColl;
private TabPage tpgDestMedCollTools;
private TabPage tpgDestEntrySettings;
private TextBox txtSourceVFInfo;
private Label label2;
#endregion

// **************
#region BasisFormular
// **************

internal wMediaCompose(cSessionWin vSession)
{
  // Session and UI must be set before mU is created and before any mUI.Res call below.
  mSession = vSession;
  mUI = mSession.mUI;
  mU = new uMediaCompose(mSession);

  InitializeComponent();
  cMonoProblemWin.InitializeComponent2(this);
  mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

  // The wrappers take designer-created controls, so they must come after InitializeComponent.
  mLstSourceMedColl = new cMediaCollListCheckedWin(lstSourceMedColl);
  mLstIgnore = new cMediaCollListCheckedWin(lstIgnore);
  mCboDestFileAppend = new cMediaCollListComboBoxWin(cboDestFileAppend);
  mTxtFilterDateMin = new cTxtDateWin(txtFilterDateMin, true, true, true, gV.DtmMinValue, DateTime.Now.Date, 1, 1, DateTime.Now.Date, true, "", "");
  mTxtFilterDateMax = new cTxtDateWin(txtFilterDateMax, true, true, true, gV.DtmMinValue, DateTime.Now.Date, 1, 1, DateTime.Now.Date, true, "", "");
  // Kept in a local and handed to mU.New2 at the end of the constructor.
  cIsoLangSelUI ctrIsoLangSelUI = new cIsoLangSelWin(cboLang);

  // The author type combo is shown only when gV.Confirm(false) returns true.
  if (gV.Confirm(false))
  {
    cboAuthorType.Visible = true;
  }
  else
  {
    cboAuthorType.Visible = false;
  }

  // **********
  // FORM-LEVEL
  // **********
  mbChangingCboMedType = true;
  cboMedType.Items.Clear();
  // Scans the first six entries of gM.mMedType and skips those whose view is PhoIpa, so the combo
  // can hold fewer than six items. Its index therefore need not match the mMedType index, which is
  // why each item carries its own media type.
  for (int i1 = 0; i1 < 6; i1 += 1)
  {
    var CurMedType = gM.mMedType[i1];
    if (CurMedType.MedTypeView != nMTView.PhoIpa)
    {
      cboMedType.Items.Add(new cMedTypeItem(CurMedType.MedType, CurMedType.Name(mUI)));
    }
  }
  // Setting SelectedIndex to 0 on an empty combo throws, so at least one of the six types must not
  // be PhoIpa.
  cboMedType.SelectedIndex = 0;
  mbChangingCboMedType = false;

  txtSourceVFInfo.Text = mUI.Res(7814, "Wählen Sie hier V+dateien aus, deren V+einträge Sie mit einzelnen Media-Dateien (z.B. WAV-Dateien) verknüpft haben. Wenn Sie auf 'Media-Sammlung erstellen' klicken, werden alle diese Media-Dateien in eine Media-Sammlung kopiert und dort unter dem zugehörigen Stichwort gespeichert.")
                            + "\r\n\r\n" + mUI.Res(7815, "Die V+datei selbst wird in veränderter Fassung gespeichert und enthält dort nicht mehr Dateiverweise auf einzelne Media-Dateien, sondern nutzt stattdessen den Text der V+einträge selbst, um die richtige Media-Datei aus der neu erstellten Media-Sammlung herauszusuchen.");

  mbChangingCboSource = true;
  cboSource.Items.Clear();
  cboSource.Items.Add(mUI.Res(7816, "V+datei(en) und zugehörige Media-Dateien"));
  cboSource.Items.Add(mUI.Res(7817, "Zuordnungstabelle (Text -> Dateiname) und zugehörige Media-Dateien"));
  cboSource.Items.Add(mUI.Res(7818, "Bestehende Media-Sammlung(en)"));

  // Database sources are offered only with tools access: three separate entries at tools level 3
  // or higher, otherwise a single one. Index 3 selects the first database entry; without tools
  // access, index 0 selects the V+file source.
  if (gM.mAccess.Tools)
  {
    if ((int)gM.mAccess.ToolsLevel >= 3)
    {
      cboSource.Items.Add(mUI.Res(9917, "Vertonungs-Datenbank (fertige MP3-Dateien)"));
      cboSource.Items.Add(mUI.Res(9918, "Vertonungs-Datenbank (normalisierte WAV-Dateien)"));
      cboSource.Items.Add(mUI.Res(9919, "Vertonungs-Datenbank (rohe WAV-Dateien)"));
    }
    else
    {
      cboSource.Items.Add(mUI.Res(7971, "Vertonungs-Datenbank"));
    }
    gF.SetCbo(cboSource, 3);
  }
  else
  {
    gF.SetCbo(cboSource, 0);
  }
  mbChangingCboSource = false;

  // The fifth entry (index 4), for recordings of specific V+files, is preselected.
  gF.CboFill(cboFilter, mUI.Res(9548, "Alle Vertonungen dieser Sprache#Wort-Vertonungen dieser Sprache#Satz-Vertonungen dieser Sprache#Vertonungs-Korrekturen dieser Sprache#Vertonungen für bestimmte V+datei(en):"), 4);

  // V4 to V7 all get the same version list with index 3 selected; any other current version is
  // reported through UnexpectedCase and leaves cboVersion untouched.
  switch (gM.meCUR_VERSION)
  {
  case nVersion.V4:
  case nVersion.V5:
  case nVersion.V6:
  case nVersion.V7:
    cboVersion.Items.Clear();
    for (int i1 = 3; i1 <= (int)nVersion.V6; i1 += 1)
    {
      cboVersion.Items.Add(gV.Tx(mUI.Res(10025, "Version ~1"), cInstallInfo.MainVersionString((nVersion)i1)));
    }
    gF.SetCbo(cboVersion, 3);
    break;
  default:
    gM.UnexpectedCase("");
    break;
  }

  gF.CboFill(cboProductType, mUI.Res(7381, "Vollversion#Demoversion#X-Tage-Testversion#Download-Inhalte#Anwendergeneriert#Verschiedene Produktarten"), 3);
  gF.CboFill(cboProduct, mUI.Res(8533, "Business English#Englisch#Französisch#Italienisch#Spanisch#Latein (LKG)#Altsprachen#Verschiedene"), -1);
  gF.CboFill(cboFilterText, mUI.Res(7820, "(Textart beliebig)#Nur Stichwörter#Nur Sätze"), 0);
  gF.CboFill(cboFilterTested, mUI.Res(7821, "(Beliebig)#Nur geprüfte Einträge#Nur ungeprüfte Einträge"), 0);
  gF.CboFill(cboFilterDeleted, mUI.Res(7822, "(Beliebig)#Nur aktive Einträge#Nur gelöschte Einträge"), 0);
  gF.CboFill(cboFilterBookmark, mUI.Res(7823, "(Beliebig)#Nur mit Lesezeichen#Nur ohne Lesezeichen"), 0);
  gF.CboFill(cboDestEntrySetDate, mUI.Res(7824, "(Voreinstellung beibehalten)#Aktuelles Datum setzen"), 0);
  gF.CboFill(cboDestEntrySetTested, mUI.Res(7825, "(Voreinstellung beibehalten)#Auf 'neu = ungeprüft' setzen#Auf 'geprüft' setzen"), 0);
  gF.CboFill(cboDestEntrySetDeleted, mUI.Res(7826, "(Voreinstellung beibehalten)#Löschmarkierung entfernen#Auf 'LÖSCHEN' setzen"), 0);
  gF.CboFill(cboDestEntrySetBookmark, mUI.Res(7827, "(Voreinstellung beibehalten)#Lesezeichen entfernen#Lesezeichen setzen"), 0);
  gF.CboFill(cboDestFileNewLocation, mUI.Res(7828, "Im persönlichen Media-Ordner#Im öffentlichen Media-Ordner"), 0);
  gF.CboFill(cboConvertAudioFormat, mUI.Res(7829, "Nur WAV-Dateien bearbeiten (PCM-Format)#WAV- und MP3-Dateien nachbearbeiten"), 0);
  gF.CboFill(cboAuthorType, cAccess.AuthorTypes(mUI), -1);

  // Example: a client width of 500 px and a scroll bar reserve of 24 px give lwRW = 476, so each
  // column gets 238 px.
  int lwRW = lvwRefTable.ClientRectangle.Width - cOS.Pix(miWIDTH_VSC_px);
  lvwRefTable.Columns.Clear();
  lvwRefTable.Columns.Add(mUI.Res(7830, "Stichwort"), System.Convert.ToInt32(lwRW * mfWIDTH_COL_KEY), HorizontalAlignment.Left);
  lvwRefTable.Columns.Add(mUI.Res(7831, "Datei"), System.Convert.ToInt32(lwRW * mfWIDTH_COL_FILE), HorizontalAlignment.Left);

  // Default suffix for the newly saved V+file; txtVFNewSuffix is enabled only while chkVFNewSuffix
  // is checked.
  txtVFNewSuffix.Text = "-m";

  // Sets the starting size and passes the main containers and buttons that the layout helper
  // arranges.
  cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px, tabCompose, lblStatus, pnlDatabase, tabDest, pnlAudio, cboAuthorType, cmdPrefs, cmdStart, cmdCancel);

  mControlsV7 = new cControlsV7Win(this);
  // Resolves texts and tooltips after all items and captions exist; the FirstTimeStoreIDs mode is
  // used on this first call.
  cUIWin.Res(mSession, this, ToolTip1, nForm.MediaCompose, mUI.Res(7378, "Media-Sammlungen zusammenstellen"), cUI.nResolveMode.FirstTimeStoreIDs);
  mSession.W.ResolveColors(this, nForm.MediaCompose, cColors.nResolveMode.FirstTimeStoreColors);

  // ************
  // FUNKTIONSBEZOGEN
  // ************
  mU.New2(ctrIsoLangSelUI);

  mbInitializeDone = true;
}

/// <summary>
/// Leaves only the bare form usable until Form_Shown has loaded the languages. ShowModalForm blocks
/// until the dialog closes, and EndShow runs only after that.
/// </summary>
internal void Show(uMediaCompose.cShowArgs vArgs)
{
  mShowArgs = vArgs;
  mU.PrepareShow(vArgs);
  txtDatabaseDiry.Text = vArgs.DatabaseDiry;
  CurAuthorType = gM.mAccess.NewVFAuthorType;
  lstSourceVF.Items.Clear();

  // ShowControls runs first and the sections are hidden explicitly afterwards, so none of them
  // shows regardless of what ShowControls decided.
  ShowControls();
  pnlLanguage.Visible = false;
  tabCompose.Visible = false;
  pnlDatabase.Visible = false;
  tabDest.Visible = false;
  pnlLinType.Visible = false;
  pnlAudio.Visible = false;
  // All three buttons stay disabled here; Form_Shown enables Prefs and Cancel, and ShowControls
  // decides about Start.
  cmdStart.Enabled = false;
  cmdPrefs.Enabled = false;
  cmdCancel.Enabled = false;

  // *********
  // START
  // *********
  mSession.W.ShowModalForm(nForm.MediaCompose, this);
  mU.EndShow();
}

/// <summary>
/// The new keyword hides Form.Size only when the form is reached through a wMediaCompose reference;
/// through a Form reference the base property is used and the scaling call is skipped.
/// </summary>
public new Size Size
{
  get
  {
    return base.Size;
  }
  set
  {
    // The auto-scale mode is adjusted before the size is applied, based on whether initialization
    // has finished.
    cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.MediaCompose);
    base.Size = value;
  }
}

public new Size ClientSize
{
  get
  {
    return base.ClientSize;
  }
  set
  {
    cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.MediaCompose);
    base.ClientSize = value;
  }
}

private void Form_Activated(System.Object sender, System.EventArgs e)
{
  cFormsWin.FormActivated(this, nForm.MediaCompose);
}

/// <summary>
/// The Refresh makes the form paint before mU.Form_Shown runs, which reports progress through
/// LblStatusSetText.
/// </summary>
private void Form_Shown(System.Object sender, System.EventArgs e)
{
  cFormsWin.FormShown(this, nForm.MediaCompose);
  Form f = this;
  f.Refresh();

  mU.Form_Shown(LblStatusSetText);

  // Languages are loaded only now; clearing and filling cboLang can fire
  // cboLang_SelectedIndexChanged, which has no suppression flag.
  cboLang.Items.Clear();
  cboLang.Items.AddRange(mU.IsoLangCboItems());

  ShowSummaryInStatus();
  pnlLanguage.Visible = true;
  cmdPrefs.Enabled = true;
  cmdCancel.Enabled = true;

  // The stored options are applied before the audio-main override below, so with tools access a
  // form opened from the audio main window always starts on the finished-MP3 database source.
  FromWinOpt(mSession.mWinOpt.mMediaCompose);

  if (gM.mAccess.Tools && mShowArgs.FromAudioMain)
  {
    CurSource = cMediaComposeOpt.nSource.VertonungsDatenbankFertigeMp3;
  }

  // Runs after the options and the source are set, so the tab pages and the start button match
  // them.
  ShowControls();
  FocusControl(cMediaComposeOpt.nFocus.MedType);
  gM.OS.CursorSetDefault();
  mSession.SetHelpTopic(this, cHelp.nTopic.MediaCompose);
}

private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
{
  if (e.KeyChar == 27)  // Esc
  {
    Cancel();
    // Marking the key handled stops the Esc character from being processed any further after
    // Cancel.
    e.Handled = true;
  }
}

private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
{
  mSession.mHelp.ShowHint(mSession, false);
  // Cancelling the event suppresses the standard help-button behavior and shows the session's own
  // hint instead.
  e.Cancel = true;
}

/// <summary>
/// This handler and the two below refresh the tools destination only with tools access and when no
/// code-driven tab change is in progress.
/// </summary>
private void cboMISC_SelectedIndexChanged(System.Object sender, System.EventArgs e)
{
  if (gM.mAccess.Tools && !mbChangingTpgDestMedCollTools)
  {
    RefreshDestFileBaseTools(null);
  }
}

private void cboMISC_TextChanged(System.Object sender, System.EventArgs e)
{
  if (gM.mAccess.Tools && !mbChangingTpgDestMedCollTools)
  {
    RefreshDestFileBaseTools(null);
  }
}

private void chkSeparateTWordAndTSent_CheckedChanged(System.Object sender, System.EventArgs e)
{
  if (gM.mAccess.Tools && !mbChangingTpgDestMedCollTools)
  {
    RefreshDestFileBaseTools(null);
  }
}

private void cmdMedDiryChange_Click(System.Object sender, System.EventArgs e)
{
  fbdSource.Description = mUI.Res(7832, "Hauptordner der Quell-Media-Dateien:");
  fbdSource.SelectedPath = txtMedDiry.Text;
  fbdSource.ShowNewFolderButton = false;
  // txtMedDiry changes only on OK; the dialog starts at the current path and offers no new-folder
  // button.
  if (fbdSource.ShowDialog() == DialogResult.OK)
  {
    txtMedDiry.Text = fbdSource.SelectedPath;
  }
}

private void cmdCancel_Click(System.Object sender, System.EventArgs e)
{
  Cancel();
}

private void HideForm()
{
  mSession.W.FormHide(this, nForm.MediaCompose, false);
}

/// <summary>
/// Only sets Visible and Enabled from checkbox and option button states, without counting list
/// items or touching tab pages, so cheap handlers call it directly.
/// </summary>
private void ShowControls2()
{
  bool bConvertAudio = chkConvertAudio.Checked;

  cboConvertAudioFormat.Visible = bConvertAudio;
  chkAudioCut.Visible = bConvertAudio;
  chkAudioNormalize.Visible = bConvertAudio;
  chkAudioCompress.Visible = bConvertAudio;

  cboDestFileNewLocation.Enabled = optDestFileNew.Checked;
  txtDestFileNew.Enabled = optDestFileNew.Checked;
  cboDestFileAppend.Enabled = optDestFileAppend.Checked;

  txtVFNewSuffix.Enabled = chkVFNewSuffix.Checked;

  pnlFilter.Visible = chkSourceMedCollFilter.Checked;
  txtFilterTextMin.Enabled = chkFilterTextMin.Checked;
  txtFilterTextMax.Enabled = chkFilterTextMax.Checked;
  txtFilterDateMin.Enabled = chkFilterDateMin.Checked;
  txtFilterDateMax.Enabled = chkFilterDateMax.Checked;
}

private void chkIgnore_CheckedChanged(System.Object sender, System.EventArgs e)
{
  ShowControls();
}

private void ShowControls()
{
  ShowControls(null, null);
}

/// <summary>
/// ItemCheck fires before a list item's checked state changes, so the pending change is passed
/// along and included in the checked counts. Both arguments are null when no check event is
/// pending.
/// </summary>
private void ShowControls(ItemCheckEventArgs vLstSourceVFItemCheckArgs, ItemCheckEventArgs vLstSourceMediaCollItemCheckArgs)
{
  ShowControls2();

  nMT eMedType = CurMedType;
  bool bMedType = eMedType != nMT.Unknown;
  // The cast to object forces a reference comparison with null and bypasses any overloaded
  // operator.
  bool bLang = (object)mU.CurIsoLang != null;
  cMediaComposeOpt.nSource eSource = CurSource;
  bool bSource = eSource != cMediaComposeOpt.nSource.Unknown;
  bool bSourceIsDatabase = cMediaComposeOpt.SourceIsDatabase(eSource);

  if (bSourceIsDatabase)
  {
    cmdStart.Text = mUI.Res(7361, "&Media-Sammlung(en) erstellen");
  }
  else
  {
    cmdStart.Text = mUI.Res(7833, "&Media-Sammlung erstellen");
  }

  // Only when media type, language and source are all set are the sections shown; otherwise the
  // else branch hides everything and returns.
  if (bMedType & bLang & bSource)
  {
    pnlDatabase.Visible = bSourceIsDatabase;

    TabPage tpgTabComposeContent = null;
    // tpgIgnore is the default settings page; for a database source with a filter other than VF it
    // becomes the only content page.
    TabPage tpgTabComposeSettings = tpgIgnore;
    switch (eSource)
    {
    case cMediaComposeOpt.nSource.VFiles:
      tpgTabComposeContent = tpgSourceVF;
      break;
    case cMediaComposeOpt.nSource.RefTable:
      tpgTabComposeContent = tpgSourceRefTable;
      break;
    case cMediaComposeOpt.nSource.MedColl:
      tpgTabComposeContent = tpgSourceMedColl;
      break;
    case cMediaComposeOpt.nSource.VertonungsDatenbankFertigeMp3:
    case cMediaComposeOpt.nSource.VertonungsDatenbankNormalisierteWav:
    case cMediaComposeOpt.nSource.VertonungsDatenbankRohWav:
      if (gM.mAccess.Tools)
      {
        if (CurFilter == cMediaComposeOpt.nFilter.VF)
        {
          tpgTabComposeContent = tpgSourceVF;
        }
        else
        {
          tpgTabComposeContent = tpgIgnore;
          tpgTabComposeSettings = null;
        }
      }
      else
      {
        gM.UnexpectedCase("");
        tpgTabComposeContent = tpgIgnore;
        tpgTabComposeSettings = null;
      }
      break;
    default:
      gM.UnexpectedCase("");
      tpgTabComposeContent = tpgIgnore;
      tpgTabComposeSettings = null;
      break;
    }
    // Tab pages are rebuilt only when the current set differs, because clearing and re-adding them
    // would reset the selected tab on every refresh.
    if (tpgTabComposeSettings == null)
    {
      if (tabCompose.TabPages.Count != 1 || tabCompose.TabPages[0] != tpgTabComposeContent)
      {
        tabCompose.TabPages.Clear();
        tabCompose.TabPages.Add(tpgTabComposeContent);
      }
    }
    else
    {
      if (tabCompose.TabPages.Count != 2 || tabCompose.TabPages[0] != tpgTabComposeContent || tabCompose.TabPages[1] != tpgTabComposeSettings)
      {
        tabCompose.TabPages.Clear();
        tabCompose.TabPages.Add(tpgTabComposeContent);
        tabCompose.TabPages.Add(tpgTabComposeSettings);
      }
    }
    tabCompose.Visible = true;

    if (tpgTabComposeContent == tpgSourceVF)
    {
      // The link-type panel appears only on the V+file page and only while at least one V+file is
      // checked.
      pnlLinType.Visible = gF.LstCheckedCount(lstSourceVF, vLstSourceVFItemCheckArgs) > 0;
    }

    // With no existing collection to append to, the choice is forced to a new file and the append
    // controls are hidden.
    if (bSourceIsDatabase == false)
    {
      if (cboDestFileAppend.Items.Count == 0)
      {
        optDestFileNew.Checked = true;
      }
      optDestFileAppend.Visible = cboDestFileAppend.Items.Count > 0;
      cboDestFileAppend.Visible = cboDestFileAppend.Items.Count > 0;
    }

    // Database sources swap the destination page for the tools page; each swap happens only when
    // the wrong page is present, so repeated calls leave the pages alone.
    if (bSourceIsDatabase && tabDest.TabPages.Contains(tpgDestMedColl))
    {
      tabDest.TabPages.Clear();
      tabDest.TabPages.Add(tpgDestMedCollTools);
      tabDest.TabPages.Add(tpgDestEntrySettings);
    }
    else if (!bSourceIsDatabase && tabDest.TabPages.Contains(tpgDestMedCollTools))
    {
      tabDest.TabPages.Clear();
      tabDest.TabPages.Add(tpgDestMedColl);
      tabDest.TabPages.Add(tpgDestEntrySettings);
    }
    gF.SetCtrVisible(tabDest, true);
    // Audio processing options apply only to audio and only for sources that are not a database.
    pnlAudio.Visible = eMedType == nMT.Aud && !bSourceIsDatabase;
    cmdRefTableAddFilenames.Enabled = true;
    switch (eSource)
    {
    case cMediaComposeOpt.nSource.VFiles:
      // Start needs at least one checked V+file and a word or phrase choice.
      cmdStart.Enabled = gF.LstCheckedCount(lstSourceVF, vLstSourceVFItemCheckArgs) > 0 && SourceVFWrdOrPhrChecked;
      break;
    case cMediaComposeOpt.nSource.RefTable:
      // Adding filenames is disabled for video.
      cmdRefTableAddFilenames.Enabled = eMedType != nMT.Vid;
      cmdStart.Enabled = mU.RefItemCount > 0;
      break;
    case cMediaComposeOpt.nSource.MedColl:
      cmdStart.Enabled = gF.LstCheckedCount(lstSourceMedColl, vLstSourceMediaCollItemCheckArgs) > 0;
      break;
    case cMediaComposeOpt.nSource.VertonungsDatenbankFertigeMp3:
    case cMediaComposeOpt.nSource.VertonungsDatenbankNormalisierteWav:
    case cMediaComposeOpt.nSource.VertonungsDatenbankRohWav:
      if (gM.mAccess.Tools)
      {
        if (CurFilter == cMediaComposeOpt.nFilter.VF)
        {
          cmdStart.Enabled = gF.LstCheckedCount(lstSourceVF, vLstSourceVFItemCheckArgs) > 0 && SourceVFWrdOrPhrChecked;
        }
        else
        {
          cmdStart.Enabled = true;
        }

        // The separate-words-and-sentences option is hidden for filters that already limit the
        // output to words, sentences or corrections.
        switch (CurFilter)
        {
        case cMediaComposeOpt.nFilter.AllTWords:
        case cMediaComposeOpt.nFilter.AllTSents:
        case cMediaComposeOpt.nFilter.AllCorrections:
          chkSeparateTWordAndTSent.Visible = false;
          break;
        default:
          chkSeparateTWordAndTSent.Visible = true;
          break;
        }
      }
      break;
    default:
      gM.UnexpectedCase("");
      break;
    }
  }
  else
  {
    pnlDatabase.Visible = false;
    tabCompose.Visible = false;
    tabDest.Visible = false;
    pnlAudio.Visible = false;
    cmdStart.Enabled = false;
    // Returning here skips the ignore list and the destination refresh, which need a complete
    // selection.
    return;
  }

  // The ignore list can be edited only while chkIgnore is checked.
  lstIgnore.Enabled = chkIgnore.Checked;

  // Database sources refresh the tools destination, passing the pending check so it matches the
  // counts above; other sources use the plain destination refresh.
  if (bSourceIsDatabase)
  {
    if (gM.mAccess.Tools)
    {
      RefreshDestFileBaseTools(vLstSourceVFItemCheckArgs);
    }
  }
  else
  {
    RefreshDestFileBase();
  }
}

private void chkConvertAudio_CheckedChanged(System.Object sender, System.EventArgs e)
{
  ShowControls2();
}

private void chkVFNewSuffix_CheckedChanged(System.Object sender, System.EventArgs e)
{
  ShowControls2();
}

private void optMISC_CheckedChanged(System.Object sender, System.EventArgs e)
{
  ShowControls2();
}

private void chkFilterMISC_CheckedChanged(System.Object sender, System.EventArgs e)
{
  ShowControls2();
}

/// <summary>
/// A code-driven change of the media type, as in the constructor, is ignored here.
/// </summary>
private void cboMedType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
{
  if (!mbChangingCboMedType)
  {
    MedTypeOrLangChanged(false);
  }
}

/// <summary>
/// Each language change goes through the same path as a media type change.
/// </summary>
private void cboLang_SelectedIndexChanged(System.Object sender, System.EventArgs e)
{
  MedTypeOrLangChanged(false);
}

private void cboSource_SelectedIndexChanged(System.Object sender, System.EventArgs e)
{
  if (!mbChangingCboSource)
  {
    ShowControls();
  }
}

private void cboContent_SelectedIndexChanged(System.Object sender, System.EventArgs e)
{
  ShowControls();
}
#endregion
}
}
