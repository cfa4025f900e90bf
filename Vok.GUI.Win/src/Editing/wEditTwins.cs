/*
 * Dialog that lets the user choose which fields and entry parts must match for entries to count as
 * duplicates, then runs the search on a BackgroundWorker. Show builds the field checkboxes from
 * the show arguments: two language fields, plus one checkbox per category name, created on demand
 * and reused on later calls. It then hides surplus checkboxes, sizes the form, loads the saved
 * options and shows the form modally. OK builds a cTwins from the checkbox states and the bookmark
 * mode and starts bgwTwins. The completion handler disposes it and then shows an error, cancels,
 * or saves the options and hides the form. A non-null mTwins marks a running search, and Cancel
 * relies on that to decide between stopping the run and hiding the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.cForms;
using static Vok.Core.gM;
using static Vok.Core.gV;
using Vok.Core.UI;
using Vok.Core.Editing;
using Vok.Core.Info;
using Vok.Core.VF;

namespace Vok.GUI.Win.Editing
  {
  partial class wEditTwins : Form
    {
    const nForm meForm = nForm.EditTwins;
    uEditTwins mU;

    /// <summary>
    /// Checkbox handlers return early while this is false, so setting Checked during construction
    /// triggers no cross-toggling or ShowControls; it is also passed to the Size and ClientSize
    /// setters.
    /// </summary>
    bool mbInitializeDone;

    cSessionWin mSession; // Zugriff auf die zentralen Dienste wie cUI, cV7, cAV
    cUI mUI;
    cControlsV7Win mControlsV7;

    /// <summary>
    /// Set only for the duration of Show and reset to null afterwards, so OptionsGet writes nothing
    /// once Show has returned.
    /// </summary>
    uEditTwins.cShowArgs mShowArgs;
    cTwins mTwins;

    /// <summary>
    /// Indices run from 1 to miNField; miMField only ever grows, so checkboxes created for an
    /// earlier Show with more categories stay in the arrays and are hidden when unused.
    /// </summary>
    nFT[] meFieldType; // der FeldTyp des jeweiligen Field
    int miMField; // Max Feld-Nummer, Defaults +Vok
    int miNField; // wieviel Felder sind gerade im Dialog gültig

    /// <summary>
    /// Index 0 is unused so that array indices equal the 1-based field numbers.
    /// </summary>
    CheckBox[] chkField = new CheckBox[3]; // 0 ist dummy

    int miFIELD_DIST_Y_px; // bei Init ermittelt: vertikaler Abstand



    #region Init und Dispose

    internal wEditTwins(cSessionWin vSession)
      {
      mSession = vSession; mUI = mSession.mUI;
      mU = new uEditTwins(mSession);

      InitializeComponent();
      cMonoProblemWin.InitializeComponent2(this);
      mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

      chkField[1] = chkField_1;
      chkField[2] = chkField_2;

      // Spacing is measured from the laid-out checkboxes rather than hardcoded; in the designer
      // values it is 26 - 8 = 18.
      miFIELD_DIST_Y_px = chkField_2.Top - chkField_1.Top;
      miMField = 2; // es gibt jetzt die beiden Default-Felder +Vok
      meFieldType = new nFT[miMField + 1];
      // The merge and delete options are shown only when Confirm() holds; otherwise they are
      // hidden and unchecked, matching the Confirm() check in cmdOK_Click.
      if (Confirm())
        {
        chkDel.Visible = true;
        chkDelAuto.Visible = true;
        chkRigFill.Visible = true;
        chkRigFillSty0.Visible = true;
        }
      else
        {
        chkDel.Visible = false; chkDel.Checked = false;
        chkDelAuto.Visible = false; chkDelAuto.Visible = false;
        chkRigFill.Visible = false; chkRigFill.Checked = false;
        chkRigFillSty0.Visible = false;
        } // if Confirm;

      // The five '#'-separated entries give the SelectedIndex values decoded by the switch in
      // cmdOK_Click and stored as miSetBook, so reordering them means changing both places.
      gF.CboFill(cboSetBookMode,
        mUI.Res(9759, "Alle doppelten V+einträge#Den ersten {{Eintrag}} jeder Gruppe#Alle außer dem ersten {{Eintrag}} einer Gruppe#Den letzten {{Eintrag}} jeder Gruppe#Alle außer dem letzten {{Eintrag}} einer Gruppe"), 2);

      mControlsV7 = new cControlsV7Win(this, cmdOK);
      // Hilfetext-Abfangen
      cUIWin.Res(mSession, this, ToolTip1, meForm,
        mUI.Res(866, "Doppelte V+einträge suchen"));

      mSession.W.ResolveColors(this, meForm);

      // --
      mU.New2();

      // Set last so the handlers stay inert until construction is complete.
      mbInitializeDone = true;
      } // Init


    /// <summary>
    /// Resets miNField to 2, so every Show counts its category fields afresh after the two language
    /// fields.
    /// </summary>
    void Init1Langs(string vsLang1Capt, string vsLang2Capt)
      {
      chkField[1].Text = vsLang1Capt; meFieldType[1] = nFT.VocEntry1;
      chkField[2].Text = vsLang2Capt; meFieldType[2] = nFT.VocEntry2;
      miNField = 2;
      } // Init1Langs


    /// <summary>
    /// Reuses an existing checkbox at the next index, or creates one styled like chkField_1.
    /// Example: on the first call miMField is 2, miNField becomes 3 &gt; 2, so chkField_3 is placed
    /// 18 below chkField_2 with the next tab index.
    /// </summary>
    void Init2AddCatRefField(string vsName)
      {
      miNField++;
      if (miNField > miMField)
        {
        miMField = miNField;
        CheckBox hchk_Field0 = new CheckBox();
        hchk_Field0.Name = "chkField_" + DataStr(miNField);
        hchk_Field0.AutoSize = true;
        // InitializeChk wird für alle neu initialisierten Felder (ab #3) verwendet
        InitializeChk(hchk_Field0, chkField_1);
        hchk_Field0.CheckStateChanged += chkField_CheckStateChanged;
        pnlTwinField.Controls.Add(hchk_Field0);
        gF.SetBoundsLocation(hchk_Field0, chkField[miNField - 1].Left, chkField[miNField - 1].Top + miFIELD_DIST_Y_px);
        hchk_Field0.TabIndex = chkField[(miNField - 1)].TabIndex + 1;

        // Both arrays are sized miNField + 1 because index 0 is unused.
        Array.Resize(ref chkField, miNField + 1); chkField[miNField] = hchk_Field0;
        Array.Resize(ref meFieldType, miMField + 1);
        } // if insert a new Field
      meFieldType[miNField] = nFT.CatRef;
      chkField[miNField].Visible = true;
      chkField[miNField].Text = vsName;
      } // Init2AddCatRefField


    void Init3HideUnusedFields()
      {
      int lGAP_OFFICE_px;
      int lFW;
      if (miNField < miMField)
        { // wir haben nicht alle Inits durchlaufen, die Gruppenoptionen ausblenden
        for (int i = miNField + 1; i <= miMField; i++)
          {
          chkField[i].Visible = false;
          }
        } // if miNField < miMField;

      if (Confirm())
        { // Die felder verschieben, die speziell für Basic gedacht sind
        lFW = 0;
        // Two spacings below the last field leaves one empty row; with the last field at Top 26
        // and spacing 18, chkDel lands at 62, followed by 80, 98 and 116.
        int liY = (chkField[miNField].Top + 2 * miFIELD_DIST_Y_px);

        chkDel.Top = liY; liY += miFIELD_DIST_Y_px;
        chkDelAuto.Top = liY; liY += miFIELD_DIST_Y_px;
        chkRigFill.Top = liY; liY += miFIELD_DIST_Y_px;
        chkRigFillSty0.Top = liY;

        // die Höhen ausrechnen (nur für Basic)
        lFW = pnlTwinField.Top + chkRigFillSty0.Bottom;
        } // if nicht Office
      else
        { // nicht basic
        lFW = pnlTwinField.Top + chkField[miNField].Bottom;
        } // Basic oder nicht

      lGAP_OFFICE_px = cOS.Pix(24);
      // Gives the needed client height: the lower of the two column bottoms, plus the bottom
      // block's height from chkCaseSensitive to cmdOK, plus cOS.Pix(24) as a gap.
      lFW = Math.Max(lFW, pnlTwinSettings.Bottom) +
        (cmdOK.Bottom - chkCaseSensitive.Top) + lGAP_OFFICE_px; // Oben am Dialog ist Info + Optionen
      // Adds the non-client border height so that the client area, not the outer frame, gets the
      // computed height.
      Height = lFW + (Height - ClientRectangle.Height);

      } // Init3HideUnusedFields


    /// <summary>
    /// Size is copied only for fixed-size models, since AutoSize would override it; Text is cleared
    /// because the caller sets the caption afterwards.
    /// </summary>
    static void InitializeChk
    // dieser einzelne Schalter ist so wie der Cboen in diesem Frame
    (CheckBox vchkNew, CheckBox vchkModel)
      {
      vchkNew.AutoSize = vchkModel.AutoSize;
      vchkNew.BackColor = vchkModel.BackColor; // SystemColors.Highlight
      vchkNew.Cursor = vchkModel.Cursor;
      vchkNew.Font = vchkModel.Font;
      vchkNew.ForeColor = vchkModel.ForeColor;
      if (!vchkNew.AutoSize) vchkNew.Size = vchkModel.Size;
      vchkNew.Text = "";
      } // InitializeChk


    /// <summary>
    /// The order matters: Init1Langs resets the count before categories are added, Init3 needs the
    /// final count, FromVFUserOpt looks up category checkboxes by their captions, and ShowControls
    /// reflects the loaded states.
    /// </summary>
    internal void Show(uEditTwins.cShowArgs vArgs)
      {
      mShowArgs = vArgs;
      mU.PrepareShow(vArgs);
      Init1Langs(vArgs.Lang1Caption, vArgs.Lang2Caption);
      foreach (string lsCatName in vArgs.CatNames) Init2AddCatRefField(lsCatName);
      Init3HideUnusedFields();
      FromVFUserOpt(vArgs.EditTwinsOpt);
      ShowControls();

      mSession.W.ShowModalForm(nForm.EditTwins, this);
      mShowArgs = null;
      } // Show

    /// <summary>
    /// These members hide the base ones, so only assignments made through a wEditTwins reference
    /// pass through cFormsWin before the base setter runs.
    /// </summary>
    public new Size Size
      {
      get
        { // get Size
        return base.Size;
        } // get Size
      set
        { // set Size
        cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
        base.Size = value;
        } // set Size
      } // Size

    public new Size ClientSize
      {
      get
        { // get ClientSize
        return base.ClientSize;
        } // get ClientSize
      set
        { // set ClientSize
        cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
        base.ClientSize = value;
        } // set ClientSize
      } // ClientSize

    #endregion

    #region Toggle und Show der Controls


    /// <summary>
    /// When Confirm() holds, chkRigFill and chkDel exclude each other: checking one unchecks the
    /// other, and the resulting unchecked event changes nothing further.
    /// </summary>
    void chkRigFill_CheckStateChanged(object sender, EventArgs e)
      {
      if (!mbInitializeDone) return;
      if (Confirm() && chkRigFill.Checked) chkDel.Checked = false;
      } // chkRigFill_CheckStateChanged


    void chkDel_CheckStateChanged(object sender, EventArgs e)
      {
      if (!mbInitializeDone) return;
      if (Confirm() && chkDel.Checked) chkRigFill.Checked = false;
      } // chkDel_CheckStateChanged


    void chkField_CheckStateChanged(object sender, EventArgs e)
      {
      if (!mbInitializeDone) return;
      ShowControls();
      } // chkField_CheckStateChanged


    void chkSetBook_CheckedChanged(object sender, EventArgs e)
      { ShowControls(); }


    /// <summary>
    /// The entry-part options matter only if a language field is checked, since category fields are
    /// not considered; the bookmark mode list and its warning follow chkSetBook.
    /// </summary>
    void ShowControls()
    // alle soeben aufgenommenen Felder werden toggelnd eingeblendet bzw. ausgeblendet
      {
      bool lbFW;

      // Die Twin-Optionen
      lbFW = (chkField[1].Checked || chkField[2].Checked);
      chkWrd.Visible = lbFW;
      chkPhr.Visible = lbFW;
      chkSep.Visible = lbFW;
      chkSty.Visible = lbFW;
      chkMed.Visible = lbFW;
      chkAdd.Visible = lbFW;
      chkGap.Visible = lbFW;

      // Die Cbos für Doppelte suchen mit Lesezeichen
      lbFW = chkSetBook.Checked;
      lblWarning.Visible = lbFW;
      cboSetBookMode.Visible = lbFW;
      } // ShowControls

    #endregion

    #region Code des Users


    void cmdCancel_Click(object sender, EventArgs e)
      { Cancel(); }


    void cmdOK_Click(object sender, EventArgs e)
      {

      // Disabling OK until RunWorkerCompleted prevents a second RunWorkerAsync, which would throw
      // while the worker is busy.
      cmdOK.Enabled = false; lblStatus.Text = ""; lblStatus.Visible = true;
      // Die zu parametrisierenden Teile
      mTwins = new cTwins(mShowArgs.Act, chkWrd.Checked, chkPhr.Checked, chkSep.Checked, chkSty.Checked, chkMed.Checked,
        chkAdd.Checked, chkGap.Checked, chkCaseSensitive.Checked, miNField);

      if (Confirm()) mTwins.InitDelAndRigFill(
        chkDel.Checked, chkDelAuto.Checked, chkRigFill.Checked, chkRigFillSty0.Checked);

      // Category fields are passed with their caption and nFT.CatRef type, so cTwins can tell them
      // apart from the language fields.
      for (int i = 1; i <= miNField; i++)
        { mTwins.InitField(i, chkField[i].Checked, chkField[i].Text, meFieldType[i]); }

      // Lesezeichen-Modus nach der Auswahl in der Cbo initialisieren
      if (chkSetBook.Checked)
        {
        // Each case maps one list entry to three flags. The default also covers SelectedIndex -1
        // when nothing is selected, which sets no bookmarks.
        switch (cboSetBookMode.SelectedIndex)
          {
          case 0: mTwins.InitBookMode(true, true, true); break;
          case 1: mTwins.InitBookMode(true, false, false); break;
          case 2: mTwins.InitBookMode(false, true, true); break;
          case 3: mTwins.InitBookMode(false, false, true); break;
          case 4: mTwins.InitBookMode(true, true, false); break;
          default:
            UnexpectedCase(); mTwins.InitBookMode(false, false, false);
            break;
          } // switch
        }
      else mTwins.InitBookMode(false, false, false);
      // Ausführen
      bgwTwins.RunWorkerAsync();
      // - ende es läuft im Hintergrundprozess
      } // cmdOK_Click

    #endregion

    #region Shows und Close

    void Form_Activated(object sender, EventArgs e)
      {
      cFormsWin.FormActivated(this, meForm);
      }

    void Form_Shown(object sender, System.EventArgs e)
      {
      cFormsWin.FormShown(this, meForm);
      OS.CursorSetDefault();
      mSession.SetHelpTopic(this, cHelp.nTopic.EditTwins);
      }

    /// <summary>
    /// 27 is the Escape character; KeyPreview lets the form see it before the focused control does.
    /// </summary>
    void Form_KeyPress(object sender, KeyPressEventArgs e)
      {
      if (e.KeyChar == 27)
        {
        cmdCancel_Click(null, null); e.Handled = true;
        }
      }

    /// <summary>
    /// Closing by the user is turned into Cancel, so a running search is stopped instead of the
    /// form closing under it.
    /// </summary>
    void Form_FormClosing(object sender, FormClosingEventArgs e)
      {
      if (gF.UserIsClosing(e))
        {
        cmdCancel_Click(null, null);
        e.Cancel = true;
        }
      } // Form_FormClosing


    /// <summary>
    /// Setting Cancel suppresses the default help-cursor behaviour after the hint is shown.
    /// </summary>
    void Form_HelpButtonClicked(object sender, CancelEventArgs e)
      {
      mSession.mHelp.ShowHint(mSession);
      e.Cancel = true;
      } // Form_HelpButtonClick


    #endregion

    #region BackgroundWorker

    /// <summary>
    /// Runs on the worker thread and must not touch controls; the status object reports progress
    /// through bgwTwins, and the nResult is read in RunWorkerCompleted.
    /// </summary>
    void bgwTwins_DoWork(object sender, DoWorkEventArgs e)
      {
      cBackgroundWorkerStatusUI lB = new cBackgroundWorkerStatusWin(bgwTwins);
      e.Result = mTwins.Start(lB, mUI);
      lB.Dispose();
      } // bgwTwins_DoWork


    void bgwTwins_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
      cBackgroundWorkerStatusUI lBUI;
      if (e.UserState == null) return;
      lBUI = (cBackgroundWorkerStatusUI)(e.UserState);
      if (lBUI == null) return;
      lblStatus.Text = gV.Tx("~1: ~2", lBUI.CurTask, lBUI.Progress_100Perc);
      } // bgwTwins_ProgressChanged

    
    /// <summary>
    /// Runs on the UI thread. ErrorMsg is read before Dispose, and mTwins is cleared so that a
    /// later Cancel hides the form. On ErrMsg the form stays open with OK enabled again.
    /// </summary>
    void bgwTwins_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
      string vsMsg; cTwins.nResult eResult;

      cmdOK.Enabled = true; lblStatus.Visible = false;
      eResult = (cTwins.nResult)e.Result;
      vsMsg = mTwins.ErrorMsg;
      mTwins.Dispose(); mTwins = null;
      OS.CursorSetDefault();

      switch (eResult)
        {
        case cTwins.nResult.ErrMsg:
          mUI.MsgBoxWithProgramTitle(vsMsg);
          break;
        case cTwins.nResult.Cancel:
          Cancel();
          break;
        case cTwins.nResult.OK:
          OptionsGet();
          HideForm();
          break;
        } // switch
      
      } // bgwTwins_RunWorkerCompleted

    #endregion



    #region supp


    void HideForm() { mSession.W.FormHide(this, meForm); }


    /// <summary>
    /// Category states are looked up by caption, so saved choices follow the category names rather
    /// than their positions.
    /// </summary>
    void FromVFUserOpt(cVFUserOptEditTwins vOpt)
      {
      chkField[1].Checked = vOpt.mbField1;
      chkField[2].Checked = vOpt.mbField2;

      chkWrd.Checked = vOpt.mbWrd;
      chkPhr.Checked = vOpt.mbPhr;
      chkSep.Checked = vOpt.mbSep;
      chkSty.Checked = vOpt.mbSty;
      chkMed.Checked = vOpt.mbMed;
      chkAdd.Checked = vOpt.mbAdd;
      chkGap.Checked = vOpt.mbGap;
      chkCaseSensitive.Checked = vOpt.mbCaseSensitive;

      chkSetBook.Checked = vOpt.mbSetBook;
      gF.SetCbo(cboSetBookMode, vOpt.miSetBook);

      if (miNField > 2) for (int i = 3; i <= miNField; i++)
          {
          chkField[i].Checked = vOpt.GetFieldActivated(chkField[i].Text);
          }
      } // FromVFUserOpt


    void ToVFUserOpt(cVFUserOptEditTwins vOpt)
      {
      int i;
      cVFUserOptEditTwins.cFieldActivatedBuilder lx;

      vOpt.mbField1 = chkField[1].Checked;
      vOpt.mbField2 = chkField[2].Checked;

      vOpt.mbWrd = chkWrd.Checked;
      vOpt.mbPhr = chkPhr.Checked;
      vOpt.mbSep = chkSep.Checked;
      vOpt.mbSty = chkSty.Checked;
      vOpt.mbMed = chkMed.Checked;
      vOpt.mbAdd = chkAdd.Checked;
      vOpt.mbGap = chkGap.Checked;
      vOpt.mbCaseSensitive = chkCaseSensitive.Checked;

      vOpt.mbSetBook = chkSetBook.Checked;
      vOpt.miSetBook = cboSetBookMode.SelectedIndex;

      // SetFieldActivated is called even when there are no category fields, so the builder may be
      // empty.
      lx = new cVFUserOptEditTwins.cFieldActivatedBuilder();
      if (miNField > 2)
        {
        for (i = 3; i <= miNField; i++)
          lx.Add(chkField[i].Text, chkField[i].Checked);
        }
      vOpt.SetFieldActivated(lx);
      } // ToVFUserOpt

    private void OptionsGet()
      { if (mShowArgs != null) ToVFUserOpt(mShowArgs.EditTwinsOpt); }


    /// <summary>
    /// While a search runs this only asks mTwins to cancel; if the run then ends with
    /// nResult.Cancel, the completion handler calls Cancel again with mTwins null, and that call
    /// hides the form.
    /// </summary>
    void Cancel()
      { 
      if (mTwins == null) HideForm(); else mTwins.Cancel(); }

    
    #endregion
    }
  } // Vokabeltrainer.Editing
