/*
 * Settings dialog shown before a training unit starts. The constructor groups the designer's
 * numbered controls into arrays, wraps numeric text boxes in cTxtNumWin, fills the fixed combo
 * boxes, applies colors, and hands a system selector and graph to the uUnit helper mU. Show passes
 * its arguments to mU and loads the content-block and category lists. If ShowControls returns
 * true, it shows the form modally; otherwise it calls StartUnit directly, and it returns mU.Result
 * or null. Event handlers do nothing until mbInitializeDone is true, and most also skip their work
 * while miChanging is nonzero.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Training;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.UI;


namespace Vok.GUI.Win.Training
{
internal partial class wUnit : Form
{

            /// <summary>
            /// Order matters here: mSession must be set before mUI and mU read from it, and
            /// InitializeComponent must run before the arrays below reference the designer
            /// controls. mbInitializeDone starts from cMonoProblemWin.EarlyInitializeDone and
            /// becomes true only at the end. Guarded handlers therefore ignore the events raised
            /// while controls are configured, unless that early flag is already true.
            /// </summary>
            internal wUnit(cSessionWin vSession)
            {
                mSession = vSession;
                mUI = mSession.mUI;
                mU = new uUnit(mSession);

                // This call is REQUIRED by the Windows Form Designer.
                InitializeComponent();
                // Runs right after the designer setup, on the same form instance, before any of
                // the arrays are built.
                cMonoProblemWin.InitializeComponent2(this);
                


                // Add any initialization after the InitializeComponent() call

                lblDirec = new Label[2] {lblDirec_0, lblDirec_1};
                // Each two-element array pairs control _0 at index 0 with control _1 at index 1,
                // so code can index the pair by a 0 or 1 value.
                lblDirecBlock = new Label[2] {lblDirecBlock_0, lblDirecBlock_1};
                cboDirec = new ComboBox[2] {cboDirec_0, cboDirec_1};
                
                lblMod = new Label[2] {lblMod_0, lblMod_1};

                // Index 0 is the word panel and index 1 the phrase panel. The pnlAsk and txtLimit
                // arrays follow the same word-then-phrase order.
                pnlShowAdd = new Panel[2] {pnlShowAddWrd, pnlShowAddPhr};
                pnlAsk = new Panel[2] {pnlAskWrd, pnlAskPhr};

                lblShowAdd = new Label[2] {lblShowAdd_0, lblShowAdd_1};
                chkShowRest = new CheckBox[2] {chkShowRest_0, chkShowRest_1};
                chkShowForms = new CheckBox[2] {chkShowForms_0, chkShowForms_1};
                chkShowOtherBlock = new CheckBox[2] {chkShowOtherBlock_0, chkShowOtherBlock_1};
                chkShowOtherBlockF = new CheckBox[2] {chkShowOtherBlockF_0, chkShowOtherBlockF_1};

                lblAsk = new Label[2] {lblAsk_0, lblAsk_1};
                chkAskSeply = new CheckBox[2] {chkAskSeply_0, chkAskSeply_1};
                chkLimitUse = new CheckBox[2] {chkLimitUse_0, chkLimitUse_1};
                chkLimitFirst = new CheckBox[2] {chkLimitFirst_0, chkLimitFirst_1};

                lblGapPerc = new Label[3] {lblGapPerc_0, lblGapPerc_1, lblGapPerc_2};
                // Checks that the literal just above has exactly three entries, the length later
                // code indexing these arrays depends on.
                gM.AssertTrue(lblGapPerc.Length == 3);
                hscGapPerc = new HScrollBar[3] {hscGapPerc_0, hscGapPerc_1, hscGapPerc_2};
                gM.AssertTrue(hscGapPerc.Length == 3);

                // Word limit at index 0 and phrase limit at index 1, matching mTxtLimitWrd and
                // mTxtLimitPhr below.
                txtLimit = new TextBox[2] {txtLimitWrd, txtLimitPhr};
                
                lblSuperTimeUnit = new Label[6] {
                    lblSuperTimeUnit_0, lblSuperTimeUnit_1, lblSuperTimeUnit_2, lblSuperTimeUnit_3, lblSuperTimeUnit_4,
			lblSuperTimeUnit_5};
                gM.AssertTrue(lblSuperTimeUnit.Length == 6);

                // X and Y use identical arguments (5, 200, 1.0, 10.0, 32), so the two field
                // dimensions start with the same settings.
                mTxtPuzzleFieldSizeX = new cTxtNumWin(txtPuzzleFieldSizeX, true, true, true, 5, 200, 1.0, 10.0, 32);
                mTxtPuzzleFieldSizeY = new cTxtNumWin(txtPuzzleFieldSizeY, true, true, true, 5, 200, 1.0, 10.0, 32);
                // Unlike most wrappers here, these two pass false for the second and third flags
                // and zeros for the range and last value.
                mTxtConWrongL = new cTxtNumWin(txtConWrongL, true, false, false, 0, 0, 1.0, 10.0, 0);
                mTxtConWrongR = new cTxtNumWin(txtConWrongR, true, false, false, 0, 0, 1.0, 10.0, 0);
                // Passing OptionsGet as the fourth argument gives the wrapper a delegate to this
                // form's OptionsGet. The puzzle, connect and nud wrappers pass a bool there
                // instead.
                mTxtGapAddWrong = new cTxtNumWin(txtGapAddWrong, true, true, OptionsGet, 0, 300, 1.0, 10.0, 50);
                mTxtGapFixAltNum = new cTxtNumWin(txtGapFixAltNum, true, true, OptionsGet, 2, 20, 1.0, 10.0, 5);
                mTxtLimitWrd = new cTxtNumWin(txtLimitWrd, true, true, OptionsGet, 1, 99, 1.0, 10.0, 1);
                mTxtLimitPhr = new cTxtNumWin(txtLimitPhr, true, true, OptionsGet, 1, 99, 1.0, 10.0, 1);



                // Six super-time wrappers, one per lblSuperTimeUnit label. Entries 0 to 2 share
                // one setup. Entry 3 uses 0.1 and 1 steps with a 0 to 3 range. Entries 4 and 5 are
                // the per-language fields whose unit labels Show fills with the two language
                // captions.
                mTxtSuperTime[0] = new cTxtNumWin(txtSuperTime0, true, true, OptionsGet, 0.2, 300, 1, 10, 4);
                mTxtSuperTime[1] = new cTxtNumWin(txtSuperTime1, true, true, OptionsGet, 0.2, 300, 1, 10, 4);
                mTxtSuperTime[2] = new cTxtNumWin(txtSuperTime2, true, true, OptionsGet, 0.2, 300, 1, 10, 4);
                mTxtSuperTime[3] = new cTxtNumWin(txtSuperTime3, true, true, OptionsGet, 0, 3, 0.1, 1, 0.5);
                mTxtSuperTime[4] = new cTxtNumWin(txtSuperTime4, true, true, OptionsGet, 0, 100, 0.1, 1, 5);
                mTxtSuperTime[5] = new cTxtNumWin(txtSuperTime5, true, true, OptionsGet, 0, 100, 0.1, 1, 5);

                // The three time arrays are indexed by the integer value of the learn mode.
                // txtTimeAll, txtTimeVoc and txtTimeSent return the text box for the mode cast
                // from i.
                for (int i = 0; i < 3; i++)
                {
                    gM.nLearnMode eLearnMode = (gM.nLearnMode) i;
                    mTxtTimeAll[i] = new cTxtNumWin(txtTimeAll(eLearnMode), true, false, OptionsGet, 1, 9999, 1, 10, 10);
                    // Traz gets 10 where the other modes get 20, and 22 where they get 45
                    // in the next line.
                    mTxtTimeVoc[i] = new cTxtNumWin(txtTimeVoc(eLearnMode), true, false, OptionsGet, 1, 9999, 1, 10, eLearnMode == gM.nLearnMode.Traz ? 10 : 20);
                    mTxtTimeSent[i] = new cTxtNumWin(txtTimeSent(eLearnMode), true, false, OptionsGet, 1, 9999, 1, 10, eLearnMode == gM.nLearnMode.Traz ? 22 : 45);
                }

                // The two nud wrappers wrap NumericUpDown controls, not text boxes, and pass false
                // instead of the OptionsGet delegate.
                mTxtMcnAlt = new cTxtNumWin(txtMCnAlt, true, true, OptionsGet, 1, 19, 1, 10, 4);
                mNudConPairs = new cTxtNumWin(nudConPairs, true, true, false, 2, 20, 1, 10, 8);
                mNudViewPairs = new cTxtNumWin(nudViewPairs, true, true, false, 1, 20, 1, 10, 8);
                
                // The fallback texts separate items with '#': two learn modes, two dialects and
                // three field shapes. The dialect order gives index 0 and 1 the meanings named by
                // mjDIALECT_INDEX_UK and mjDIALECT_INDEX_US.
                gF.CboFill(cboLearnMode, mUI.Res(7138, "Lernsystem#Prüfung"));
                gF.CboFill(cboDialect, mUI.Res(7139, "Britisch#Amerikanisch"));
                gF.CboFill(cboPuzzleFieldForm, mUI.Res(7140, "Quadratisch#Sechseckig#Achteckig"));
                

                //dieses erst hier initialisieren, damit alle shared Felder, die im Konstruktor unten gebraucht werden, schon initialisiert sind:
                mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
                // Hands cmdStartUnit to the controls helper along with the form.
                mControlsV7 = new cControlsV7Win(this, this.cmdStartUnit);
                // Applies the resource texts and tooltips for this form id, with the given
                // fallback as the form's caption text.
                cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(3945, "Einstellungen für die Lektion"));
                // The warning is built from two resource strings joined by a single space.
                lblMisGenWarn.Text = mUI.Res(3946, "WARNUNG: Der Rechtschreibfehler- Generator zeigt falsch geschriebene V+n{{keywords}} an.") + " " +
                    mUI.Res(3947, "Diese Funktion ist nur sinnvoll, um zu überprüfen, wie sicher Ihre Rechtschreibung ist, nicht um Rechtschreibung zu trainieren!");
                lblDispSent.Text = mUI.Res(3948, "Hinweis: Mit dem Menü 'Einstellungen / Optionen', Registerkarte 'Anzeige' können Sie einstellen, ob Beispielsätze sofort oder erst auf Wunsch angezeigt werden.");
                gV.Confirm(false);

                // The three warning-label color pairs below are assigned after ResolveColors. They
                // are the last colors these labels receive in the constructor.
                mSession.W.ResolveColors(this, meForm);

                //die anderen Labels haben automatisch die Farbe vom Fenster genommen
                lblWarning.BackColor = mSession.mColors.Col(cColors.nType.Warning);
                lblWarning.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);
                
                lblDispSent.BackColor = mSession.mColors.Col(cColors.nType.Warning);
                lblDispSent.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);

                lblMisGenWarn.BackColor = mSession.mColors.Col(cColors.nType.Warning);
                lblMisGenWarn.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);

                {
                    // The braces keep wSys and wGraph local. Both exist only to be handed to
                    // mU.New2. The selector wraps cboLearnSys and reports selection changes to
                    // CboLearnSys_SelectedIndexChanged. The graph draws in picBox, centered, using
                    // the TrainPicSys color.
                    cSystemsSelUI wSys = new cSystemsSelWin(cboLearnSys, true, this.CboLearnSys_SelectedIndexChanged);
                    cGraphWinBase wGraph = cSkinWin.CreateGraph(picBox, ToolTip1, mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center);
                    mU.New2(wSys, wGraph);
                }
                // Set last so the guarded event handlers start reacting only once every field
                // above exists.
                mbInitializeDone = true;
            }


    /// <summary>
    /// Returns null only when the dialog is skipped and StartUnit fails. In every other case it
    /// returns mU.Result, including after the modal dialog closes.
    /// </summary>
    internal cUnitOpt Show(uUnit.cShowArgs vArgs)
    {
        // Kept for cmdSaveToVoc_Click, which reads VFUnitOptOnce from it later.
        mShowArgs = vArgs;
        mU.PrepareShow(vArgs);

        // Clearing first keeps a repeated Show from appending a second copy of the items. Index 0
        // is then selected.
        cboContBlock.Items.Clear();
        cboContBlock.Items.AddRange(mU.ContBlockElements(mUI));
        gF.SetCbo(cboContBlock, 0);

        lstCatMatch.Items.Clear();
        // With no categories the list stays empty rather than receiving an empty range.
        if (vArgs.VF.CatCount > 0)
        {
            lstCatMatch.Items.AddRange(vArgs.VF.CatNames);
        }

        // Runs before the puzzle suggestion below, so a suggested style-sensitive setup overrides
        // the two checkbox states this call set.
        OptionsSet(true);

        if (mU.IsPuzzleStyleSensSuggested)
        {
            chkPuzzleStyleSens.Checked = true;
            chkPuzzleCapitals.Checked = false;
        }

        // The boolean from ShowControls decides between showing the dialog and starting the unit
        // at once without it.
        if (ShowControls())
        {
            cFormsWin.SetFrmTitle(this, meForm, vArgs.Title(mUI));
            // Both labels share the same fallback text but use separate resource ids, filled with
            // the first and second language captions. They label mTxtSuperTime[4] and [5].
            lblSuperTimeUnit[4].Text = gV.Tx(mUI.Res(3934, "Sekunden / 100 Zeichen ~1"), vArgs.Lang1Caption);
            lblSuperTimeUnit[5].Text = gV.Tx(mUI.Res(9979, "Sekunden / 100 Zeichen ~1"), vArgs.Lang2Caption);

            // Inside the dialog the cheat button is always hidden. The prefs button follows the
            // session's Unit_Prefs flag.
            cmdCheat.Visible = false;
            cmdPrefs.Visible = mSession.mShow.Unit_Prefs;

            // The guard avoids indexing TabPages when the tab control has no pages.
            if (tabUnit.TabPages.Count > 0) {
                tabUnit.SelectedTab = tabUnit.TabPages[0];
            }
            // mU.Result is read after this call returns.
            mSession.W.ShowModalForm(meForm, this);

        }
        else if (!StartUnit())
        {
            return null;
        }

        return mU.Result;
    }

    //natürlich springt der Designer hier rum
    public new Size Size {
        // The new keyword hides Form.Size. Only assignments made through a wUnit-typed reference,
        // such as designer code in this class, pass through this setter. Assignments through a
        // Form reference go straight to the base property.
        get {
            return base.Size;
        }
        set {
            // Passes mbInitializeDone so the helper knows whether construction has finished before
            // the size reaches the base class.
            cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
            base.Size = value;
        }
    }

    public new Size ClientSize {
        get {
            return base.ClientSize;
        }
        set {
            // Same pattern as Size: the helper sees the value and the init flag before
            // base.ClientSize is assigned.
            cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
            base.ClientSize = value;
        }
    }

    private void Form_Activated(System.Object sender, System.EventArgs e)
    {
        cFormsWin.FormActivated(this, meForm);
    }

    private void Form_Shown(System.Object sender, System.EventArgs e)
    {
        // After the shared shown handling, this resets the cursor, selects the Unit help topic and
        // moves focus to the start button. Pressing Enter starts the unit.
        cFormsWin.FormShown(this, meForm);
        
        gM.OS.CursorSetDefault();

        mSession.SetHelpTopic(this, cHelp.nTopic.Unit);
        gF.SecureSetFocus(cmdStartUnit);
    }

    private void chkConOnlyOne_CheckStateChanged(System.Object sender, System.EventArgs e)
    {
    }

    private void chkGapMISC_CheckStateChanged(System.Object sender, System.EventArgs e)
    {
        // Guarded only by mbInitializeDone. Unlike chkMISC it still runs OptionsGet while
        // miChanging is nonzero.
        if (mbInitializeDone)
        {
            OptionsGet();
        }
    }

    private void chkMISC_CheckStateChanged(System.Object sender, System.EventArgs e)
    {
        if (mbInitializeDone)
        {
            // A nonzero miChanging suppresses the refresh, so changes made while it is set don't
            // trigger ShowControls.
            if (miChanging == 0) {
                ShowControls();
            }
        }
    }

    private void chkGapMisGenUse_CheckStateChanged(System.Object sender, System.EventArgs e)
    {
        if (mbInitializeDone)
        {
            // Refreshes control visibility without checking miChanging.
            ShowControls();
        }
    }
    private void cmdCheat_Click(System.Object sender, System.EventArgs e)
    {
        // Marks the unit as a cheat run and starts it straight away, bypassing the Enter path's
        // ValidateControls call.
        mU.SetCheat();
        StartUnit();
    }

    private void cmdPrefs_Click(System.Object sender, System.EventArgs e)
    {
        // After loading the preferences into mU, OptionsSet(true) copies them back to the
        // controls, and ShowControls refreshes which controls are visible.
        mU.SetPrefs();
        OptionsSet(true);
        ShowControls();
    }

    private void cmdSaveToVoc_Click(System.Object sender, System.EventArgs e)
    {
        // Nothing is saved unless Confirm returns true.
        if (!gV.Confirm(false))
        {
            return;
        }

        // Runs before the options are copied into mShowArgs.VFUnitOptOnce and saved.
        gF.ValidateControls(this);
        
        ToUnitOptOnce(mShowArgs.VFUnitOptOnce);

        mU.CmdSaveToVoc();
    }

    private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        unchecked
        {
            // Enter validates the controls and then starts the unit. Escape (character 27)
            // cancels. Setting Handled stops further default processing of the key.
            switch (e.KeyChar) {
                case '\r':
                    gF.ValidateControls(this);
                    CmdStartUnit();
                    e.Handled = true;
                    break;
                case (char) 27:
                    Cancel();
                    e.Handled = true;
                    break;
            }
        }
    }

    private void Form_Load(System.Object sender, System.EventArgs e)
    {
    }

    private void optAltMISC_CheckedChanged(System.Object sender, System.EventArgs e)
    {
        if (mbInitializeDone)
        {
            if (miChanging == 0) {
                // CheckedChanged fires for both the radio button being cleared and the one being
                // set. Acting only on the checked sender runs ShowControls and OptionsGet2 once
                // per switch.
                if (((RadioButton) sender).Checked) {
                    ShowControls();
                    OptionsGet2();
                }
            }
        }
    }


    private void chkAltWrong_CheckedChanged(System.Object sender, System.EventArgs e)
    {
        if (mbInitializeDone)
        {
            if (miChanging == 0) {
                // Reads the options before refreshing visibility, the reverse of the order in
                // optAltMISC_CheckedChanged.
                OptionsGet();
                ShowControls();
            }
        }
    }


    private void optTimeAllUseLearn_CheckedChanged(System.Object sender, System.EventArgs e)
    {
        if (mbInitializeDone)
        {
            // Like the Exam and Traz handlers below, this reacts only when its button becomes
            // checked and forwards its learn mode.
            if (((RadioButton) sender).Checked) {
                OptTimeAllUse_CheckedChanged(gM.nLearnMode.Learn);
            }
        }
    }

    private void optTimeAllUseExam_CheckedChanged(System.Object sender, System.EventArgs e)
    {
        if (mbInitializeDone)
        {
            if (((RadioButton) sender).Checked) {
                OptTimeAllUse_CheckedChanged(gM.nLearnMode.Exam);
            }
        }
    }

    private void optTimeAllUseTraz_CheckedChanged(System.Object sender, System.EventArgs e)
    {
        if (mbInitializeDone)
        {
            if (((RadioButton) sender).Checked) {
                OptTimeAllUse_CheckedChanged(gM.nLearnMode.Traz);
            }
        }
    }

    /// <summary>
    /// TxtTimeEnable runs for the given mode even while miChanging is nonzero. Only the OptionsGet2
    /// call is suppressed then.
    /// </summary>
    private void OptTimeAllUse_CheckedChanged(gM.nLearnMode veLearnMode)
    {
        TxtTimeEnable(veLearnMode, true);

        if (miChanging == 0) {
            OptionsGet2();
        }
    }

    //Data
    private const cForms.nForm meForm = cForms.nForm.Unit;

    private uUnit mU;
    private bool mbInitializeDone;
    private cSessionWin mSession;
    private cUI mUI;
    private cControlsV7Win mControlsV7;

        //-------------------------------------

    private uUnit.cShowArgs mShowArgs;

    /// <summary>
    /// Combo indexes matching the order of the dialect items filled in the constructor: British
    /// first, American second.
    /// </summary>
    private const int mjDIALECT_INDEX_UK = 0;
    private const int mjDIALECT_INDEX_US = 1;


    /// <summary>
    /// Two entries, one per direction, alongside the two-element cboDirec and lblDirec arrays.
    /// </summary>
    private cUnitDirec.nType[] meDirecType = new cUnitDirec.nType[2];

    /// <summary>
    /// Three entries each, indexed by learn mode as filled in the constructor loop.
    /// </summary>
    private cTxtNumWin[] mTxtTimeAll = new cTxtNumWin[3];
    private cTxtNumWin[] mTxtTimeVoc = new cTxtNumWin[3];
    private cTxtNumWin[] mTxtTimeSent = new cTxtNumWin[3];
    /// <summary>
    /// Holds a cTxtNumWin through the cTxtNum type. The same holds for the other cTxtNum fields
    /// assigned in the constructor.
    /// </summary>
    private cTxtNum mTxtPuzzleFieldSizeX;
    private cTxtNum mTxtPuzzleFieldSizeY;
    private cTxtNumWin mTxtConWrongL;
    private cTxtNumWin mTxtConWrongR;
    private cTxtNum mTxtGapAddWrong;
    private cTxtNum mTxtGapFixAltNum;
    private cTxtNum mTxtLimitWrd;
    private cTxtNum mTxtLimitPhr;
    private cTxtNum mTxtMcnAlt;
    private cTxtNum mNudConPairs;
    private cTxtNum mNudViewPairs;
    private Label[] lblDirec;
    private Label[] lblDirecBlock;
    private ComboBox[] cboDirec;
    private Label[] lblMod;
    private Panel[] pnlShowAdd;
    private Label[] lblShowAdd;
    private Panel[] pnlAsk;
    private CheckBox[] chkShowRest;
    private CheckBox[] chkShowForms;
    private CheckBox[] chkShowOtherBlock;
    private CheckBox[] chkShowOtherBlockF;
    private Label[] lblAsk;
    private CheckBox[] chkAskSeply;
    private CheckBox[] chkLimitUse;
    private CheckBox[] chkLimitFirst;
    private Label[] lblGapPerc;
    private HScrollBar[] hscGapPerc;
    private Label[] lblSuperTimeUnit;
    private TextBox[] txtLimit;

    /// <summary>
    /// Six entries, one per lblSuperTimeUnit label and txtSuperTime box. The array is allocated
    /// here because the constructor assigns each element by index.
    /// </summary>
    private cTxtNum[] mTxtSuperTime = new cTxtNum[6];
    private bool mbMayUseHapi;
    private string msHapiInitSum_HAPI;
    /// <summary>
    /// While nonzero, chkMISC, optAltMISC and chkAltWrong skip their work, and the OptTimeAllUse
    /// path skips OptionsGet2.
    /// </summary>
    private int miChanging;

    //Controls
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Designer-created controls. The ones with _0, _1 or Wrd/Phr suffixes are also reached through
    /// the arrays built in the constructor.
    /// </summary>
    private ToolTip ToolTip1;
    private Button cmdSaveToVoc;
    private Button cmdPrefs;
    private Button cmdCheat;
    private Label lblDirecBlock_0;
    private Label lblDirecBlock_1;
    private Panel pnlDirec;
    private CheckBox chkUseHapi;
    private Panel pnlCont;
    private Label lblLearnModeCapt;
    private Panel pnlLearnMode;
    private Label lblNoOptions;
    private CheckBox chkShowOtherBlock_0;
    private CheckBox chkShowForms_0;
    private CheckBox chkAskSeply_0;
    private CheckBox chkShowRest_0;
    private CheckBox chkLimitUse_0;
    private TextBox txtLimitWrd;
    private CheckBox chkLimitFirst_0;
    private CheckBox chkShowOtherBlockF_0;
    private Label lblDispSent;
    private Label lblShowAdd_0;
    private Label lblAsk_0;
    private Panel pnlShowAddWrd;
    private CheckBox chkShowOtherBlock_1;
    private CheckBox chkShowOtherBlockF_1;
    private CheckBox chkAskSeply_1;
    private CheckBox chkShowRest_1;
    private CheckBox chkLimitUse_1;
    private TextBox txtLimitPhr;
    private CheckBox chkLimitFirst_1;
    private CheckBox chkShowForms_1;
    private Label lblShowAdd_1;
    private Label lblAsk_1;
    private Panel pnlShowAddPhr;
    private Label lblMod_1;
    private Label lblMod_0;
    private PictureBox picBox;
    private ComboBox cboLearnSys;
    private Label lblLearn;
    private TextBox txtTimeSentLearn;
    private TextBox txtTimeVocLearn;
    private CheckBox chkTimeUseLearn;
    private TextBox txtTimeAllLearn;
    private RadioButton optTimeAllUseLearn;
    private RadioButton optTimePartUseLearn;
    private Label lblTimeSentLearn;
    private Label lblTimeVocLearn;
    private Label lblTimeAllLearn;
    private Label lblTimePartLearn;
    private Panel pnlTimeLearn;
    private RadioButton optTimePartUseExam;
    private RadioButton optTimeAllUseExam;
    private TextBox txtTimeAllExam;
    private CheckBox chkTimeUseExam;
    private TextBox txtTimeVocExam;
    private TextBox txtTimeSentExam;
    private Label lblTimePartExam;
    private Label lblTimeAllExam;
    private Label lblTimeVocExam;
    private Label lblTimeSentExam;
    private Panel pnlTimeExam;
    private CheckBox chkGapMisGenUse;
    private HScrollBar hscGapPerc_0;
    private HScrollBar hscGapPerc_1;
    private HScrollBar hscGapPerc_2;
    private CheckBox chkGapFixAltNumUse;
    private TextBox txtGapFixAltNum;
    private CheckBox chkGapAddWrongUse;
    private TextBox txtGapAddWrong;
    private CheckBox chkGapMisGenIfNec;
    private Label lblGapPerc_2;
    private Label lblGapPerc_1;
    private Label lblGapPerc_0;
    private Label lblGapPercCapt_2;
    private Label lblGapPercCapt_1;
    private Label lblGapPercCapt_0;
    private Label lblGapSettings;
    private Label lblFillInWrong;
    private Panel pnlWritten;
    private TextBox txtConWrongL;
    private TextBox txtConWrongR;
    private CheckBox chkConOnlyOne;
    private Label lblConPairs;
    private Label lblConnectSettings;
    private Label lblConWrongSlash;
    private Label lblConWrong;
    private Panel pnlConnect;
    private Label lblViewSettings;
    private Label lblViewPairs;
    private Panel pnlView;
    private TextBox txtMCnAlt;
    private Label lblMChoiceSettings;
    private Label lblMChoiceNAlt;
    private Label lblAltWrong;
    private Panel pnlMChoice;
    private CheckedListBox lstCatMatch;
    private CheckBox chkAltWrong;
    private RadioButton optAltOtherEntries;
    private RadioButton optAltMisGen;
    private Label lblCatMatch;
    private Panel pnlWrong;
    private TextBox txtSuperTime4;
    private TextBox txtSuperTime3;
    private TextBox txtSuperTime0;
    private TextBox txtSuperTime1;
    private TextBox txtSuperTime2;
    private CheckBox chkSuperKeepQu;
    private Label lblSuperTimeCapt_4;
    private Label lblSuperTimeUnit_4;
    private Label lblSuperTimeUnit_3;
    private Label lblSuperTimeCapt_3;
    private Label lblSuperSettings;
    private Label lblSuperTimeCapt_0;
    private Label lblSuperTimeCapt_1;
    private Label lblSuperTimeCapt_2;
    private Label lblSuperTimeUnit_0;
    private Label lblSuperTimeUnit_1;
    private Label lblSuperTimeUnit_2;
    private Panel pnlSuper;
    private TabControl tabUnit;
    private TabPage tpgContent;
    private TabPage tpgView;
    private TabPage tpgSys;
    private TabPage tpgLimit;
    private TabPage tpgSettings;
    /// <summary>
    /// These NumericUpDown controls are driven through mNudConPairs and mNudViewPairs, with ranges
    /// 2 to 20 and 1 to 20.
    /// </summary>
    private NumericUpDown nudConPairs;
    private NumericUpDown nudViewPairs;
    private Label lblContentInfo;
    private Label lblMisGenWarn;
    private Label lblWarning;
    private Label lblTitle;
    private Button cmdStartUnit;
    private Button cmdCancel;
    private CheckBox chkAltIfNec;
    private Panel pnlHapi;
    private Panel pnlAskPhr;
    private Panel pnlAskWrd;
    private Label lblDirecTitle;
    private ComboBox cboContBlock;
    private ComboBox cboDirec_0;
    private ComboBox cboDirec_1;
    private ComboBox cboLearnMode;
    private ComboBox cboDialect;
    private Label lblContBlock;
    private Label lblDirec_1;
    private Label lblDirec_0;
    private Panel pnlPuzzle;
    private Label lblPuzzleTitle;
    private CheckBox chkPuzzleUseAll;
    private CheckBox chkPuzzleCutComma;
    private CheckBox chkPuzzleAllowTwins;
    private CheckBox chkPuzzleStyleSens;
    private CheckBox chkPuzzleCapitals;
    private CheckBox chkPuzzleReverse;
    private Panel pnlPuzzleForm;
    private Label lblType;
    private ComboBox cboPuzzleFieldForm;
    private Panel pnlPuzzleFieldSize;
    private TextBox txtPuzzleFieldSizeY;
    private TextBox txtPuzzleFieldSizeX;
    private Label lblFieldSize;
    private Label lblPuzzleFieldSizeUnit;
    private Label lblPuzzleFieldSizeTimes;
    private Button cmdRecordNoise;
    private Label lblInfoSysGroup;
    /// <summary>
    /// One of the three per-mode time panels, alongside pnlTimeLearn and pnlTimeExam. Its text
    /// boxes supply the Traz entries of the time arrays.
    /// </summary>
    private Panel pnlTimeTraz;
    private Label lblTimeAllTraz;
    private Label lblTimeVocTraz;
    private Label lblTimeSentTraz;
    private TextBox txtTimeAllTraz;
    private TextBox txtTimeVocTraz;
    private TextBox txtTimeSentTraz;
    private CheckBox chkTimeUseTraz;
    private RadioButton optTimePartUseTraz;
    private RadioButton optTimeAllUseTraz;
    private Label lblTimePartTraz;
    private Label lblSuperTimeUnit_5;
    private TextBox txtSuperTime5;
    private Label lblSuperTimeCapt_5;
    private CheckBox chkMixAbfLearn;
    private CheckBox chkMixAbfExam;




}
}
