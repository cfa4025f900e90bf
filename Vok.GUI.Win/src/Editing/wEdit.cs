/*
 * A Windows Forms user control for editing entries; it holds the screen controls and forwards most
 * work to the core editing object mU. The constructor gathers designer controls into per-side
 * arrays (index 0 and 1) and builds the word, phrase, add and media panels for each side. It binds
 * each side's panels in a cCurEntryWin and then hands both, with the special-character bar and two
 * display objects, to mU.New2. Handlers that open other windows follow one order: RemoveFocus,
 * OptionsGet(true), save through mU, show the window, then ActivateForm. Cut and paste pick their
 * path from the type of ActiveControl, and after a rich-text change they notify the panel that
 * owns the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Editing;

internal partial class wEdit : UserControl, IwEdit, Vok.GUI.Win.Frame.IwFrameChildEdit
{
    /// <summary>
    /// Holds only the designer's first style menu item; mmuStyle_Click looks up the clicked item's
    /// index in this array.
    /// </summary>
    private ToolStripMenuItem[] mmmuStyles = new ToolStripMenuItem[1];

    /// <summary>
    /// Each two-element array here holds the side-0 and side-1 control; the constructor fills them,
    /// and index j matches j in mCur2 and in the panel arrays.
    /// </summary>
    private Panel[] mpnlStudio = new Panel[2];

    private Panel[] mpnlView = new Panel[2];

    private Label[] mlblStudioCapt = new Label[2];

    private Label[] mlblViewCapt = new Label[2];

    private Label[] mlblStudio = new Label[2];

    private VScrollBar[] mvscView = new VScrollBar[2];

    private PictureBox[] mpicView = new PictureBox[2];

    private Button[] mcmdStudio = new Button[2];

    /// <summary>
    /// One-element arrays for the single category row that the constructor takes from the designer.
    /// </summary>
    private ComboBox[] mcboCatNames = new ComboBox[1];

    private TextBox[] mtxtCatRefs = new TextBox[1];

    private ComboBox[] mcboCatItems = new ComboBox[1];

    /// <summary>
    /// Off-screen helper box: clipboard RTF is loaded into it so it can be cleaned, or read back as
    /// plain text, before it reaches the target control.
    /// </summary>
    private RichTextBox rtfPaste = new RichTextBox();

    private Rectangle mrecEntryControls = new Rectangle(112, 0, 880, 680);

    private cSessionWin mSession;
    private Vok.Core.cUI mUI;
    /// <summary>
    /// Core editing object that nearly every handler forwards to; it is created once per instance
    /// in the constructor.
    /// </summary>
    private Vok.Core.Editing.uEdit mU;
    /// <summary>
    /// A new instance starts with this false, so the constructor's check always creates mU.
    /// </summary>
    private bool InstanceFieldsInitialized;
    /// <summary>
    /// False while the constructor runs, until it copies EarlyInitializeDone; set true at the end
    /// of the constructor. Handlers and the Size and ClientSize setters read it, so events raised
    /// by setup code are ignored.
    /// </summary>
    private bool mbInitializeDone;
    // Nonzero while check boxes are set by code; their handlers then do nothing.
    private int miChanging;
    /// <summary>
    /// One flag per control, set around changes made by code so that the matching handler returns;
    /// Show uses mbChangingChkNotes and cboStyle_SelectedIndexChanged checks mbChangingCboStyle.
    /// </summary>
    private bool mbChangingChkBlankLines, mbChangingMmuInputEmpty, mbChangingMmuInputAutoComma, mbChangingChkAutoComma;
    private bool mbChangingChkNotes, mbChangingCboStyle, mbChangingCboCatName, mbChangingCboCatItem;
    private bool mbChangingChkShowSep, mbChangingMmuInputShowSep, mbChangingDgvVocColumnWidth, mbChangingVscNum, mbChangingTxtLines;
    /// <summary>
    /// Both factors start at 1 and are set to 1 again near the end of the constructor.
    /// </summary>
    private float mfRtfHeightFac = 1f;
    private float mfDisplaySizeFac = 1f;
    // The same lower bound as for the height factor.
    private const float mfDISPLAY_SIZE_FAC_MIN = 0.5f;
    // The labels above the ID column fill the room between the buttons left and right of them.
    private const int miGRID_ID_COLUMN_WIDTH_PX = 47;
    /// <summary>
    /// One pixel, scaled through cOS.Pix; set in the constructor.
    /// </summary>
    private int miRTF_GAP_px;
    private int miMmuStyleCount;
    // Row 0 of the category controls stands in the designer; further rows are created on demand.
    private int miTabControlCount = 1;
    private int miTabControlVisibleCount = 1;
    /// <summary>
    /// Text box that receives characters picked in cboSpecialChar; it starts as txtSearch.
    /// </summary>
    private TextBox txtLastSearchFocus;
    private TextBox txtLastSearchDuringFocus;
    /// <summary>
    /// Three grids and three name combos, with the lengths asserted in the constructor.
    /// </summary>
    private DataGridView[] mdgvCats;
    private ComboBox[] mcboDgvCatNames;
    private cEditPanel[] mWrdPanels, mPhrPanels, mAddPanels;
    private cEditPanelMed[] mMedPanels;
    /// <summary>
    /// Wrappers around the four line-count text boxes, built in the constructor.
    /// </summary>
    private cTxtNumWin mTxtWrdLines, mTxtPhrLines, mTxtAddLines, mTxtTabLines;
    private cControlsV7Win mControlsV7;

    /// <summary>
    /// Every step after InitializeComponent relies on the designer controls existing; mU.New2 comes
    /// last because it needs the panels, the cCurEntryWin pair and both display objects built
    /// above.
    /// </summary>
    internal wEdit(cSessionWin vSession)
    {
        mSession = vSession;
        mUI = mSession.mUI;
        if (!InstanceFieldsInitialized)
        {
            mU = new Vok.Core.Editing.uEdit(mSession);
            InstanceFieldsInitialized = true;
        }
        InitializeComponent();
        if (Vok.Core.gM.Skin.V7)
        {
            Vok.GUI.Win.UI.cSkinWin.InitMenu(mnsMain);
        }
        cmdInfoTable.Click += new EventHandler(cmdInfoTable_Click);
        mmuTwins.Click += new EventHandler(mmuTwins_Click);
        cMonoProblemWin.InitializeComponent2(this);
        // The assertions guard the loops below, which count 0 to 2 over mdgvCats.
        mdgvCats = new DataGridView[3] { dgvCat_0, dgvCat_1, dgvCat_2 };
        Vok.Core.gM.AssertTrue(mdgvCats.Length == 3);
        mcboDgvCatNames = new ComboBox[3] { cboDgvCatName_0, cboDgvCatName_1, cboDgvCatName_2 };
        Vok.Core.gM.AssertTrue(mcboDgvCatNames.Length == 3);
        mpnlStudio[0] = pnlStudio0;
        mpnlStudio[1] = pnlStudio1;
        mpnlView[0] = pnlView0;
        mpnlView[1] = pnlView1;
        mlblViewCapt[0] = lblView0Capt;
        mlblViewCapt[1] = lblView1Capt;
        mlblStudioCapt[0] = lblStudio0Capt;
        mlblStudioCapt[1] = lblStudio1Capt;
        mlblStudio[0] = lblStudio0;
        mlblStudio[1] = lblStudio1;
        mvscView[0] = vscView0;
        mvscView[1] = vscView1;
        mpicView[0] = picView0;
        mpicView[1] = picView1;
        mcmdStudio[0] = cmdStudio0;
        mcmdStudio[1] = cmdStudio1;
        mcboCatNames[0] = cboCatName_0;
        mtxtCatRefs[0] = txtCatRef_0;
        mcboCatItems[0] = cboCatItem_0;
        mmmuStyles[0] = mmuStyle_0;
        // The studio display draws on picView0 and scrolls with vscView0, the view display uses
        // picView1 and vscView1; both go to mU.New2.
        Vok.Core.VP.cVDispUI vDispUIStudio = new Vok.GUI.Win.VP.cVDispWin(mSession, picView0, vscView0);
        Vok.Core.VP.cVDispUI vDispUIView = new Vok.GUI.Win.VP.cVDispWin(mSession, picView1, vscView1);
        // Only the first rich-text line of each word, phrase and add panel on both sides is set
        // here.
        cMonoProblemWin.RTF_EnableAutoDragDrop_set(rtfWrd0_0, true);
        cMonoProblemWin.RTF_EnableAutoDragDrop_set(rtfWrd1_0, true);
        cMonoProblemWin.RTF_EnableAutoDragDrop_set(rtfPhr0_0, true);
        cMonoProblemWin.RTF_EnableAutoDragDrop_set(rtfPhr1_0, true);
        cMonoProblemWin.RTF_EnableAutoDragDrop_set(rtfAdd0_0, true);
        cMonoProblemWin.RTF_EnableAutoDragDrop_set(rtfAdd1_0, true);
        mTxtWrdLines = new cTxtNumWin(txtWrdLines, true, true, true, 1, 9, 1, 1, 4);
        mTxtPhrLines = new cTxtNumWin(txtPhrLines, true, true, true, 1, 9, 1, 1, 3);
        mTxtAddLines = new cTxtNumWin(txtAddLines, true, true, true, 1, 9, 1, 1, 4);
        mTxtTabLines = new cTxtNumWin(txtCatLines, true, true, true, 1, 9, 1, 1, 3);
        // Kept in a local and handed over to mU.New2 at the end of the constructor.
        Vok.Core.UI.cSpecialCharBarUI mSpecialCharBar = new cSpecialCharBarWin(picSpecialChar);
        cboSpecialChar.Items.Clear();
        cboSpecialChar.Items.AddRange(Vok.Core.Editing.cSearchArgs.CboSpecialCharItems(mUI));
        // Item 0 acts as a resting state: cboSpecialChar_SelectedIndexChanged ignores it and
        // returns to it after each insertion.
        gF.SetCbo(cboSpecialChar, 0);
        // Fills the search direction combo from resource 702 and preselects index 1.
        gF.CboFill(cboSearchDirec, mUI.Res(702, "Aufwärts#Abwärts"), 1);
        // Before this line the flag is false, so handlers fired inside InitializeComponent do
        // nothing; from here on setup events pass through only if EarlyInitializeDone is true.
        mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
        mWrdPanels = new cEditPanel[2];
        mPhrPanels = new cEditPanel[2];
        mAddPanels = new cEditPanel[2];
        mMedPanels = new cEditPanelMed[2];
        // Word and phrase panels pass null for the number label and horizontal scroll bar; only
        // add panels have them.
        mWrdPanels[0] = new cEditPanel(mSession, this, mU, cEditPanel.nType.Wrd, 0, pnlWrd0, lblWrd0Capt, lblWrd0Warning, lblWrd0_0, txtWrdSep0_0, rtfWrd0_0, vscWrd0, null, null);
        mWrdPanels[1] = new cEditPanel(mSession, this, mU, cEditPanel.nType.Wrd, 1, pnlWrd1, lblWrd1Capt, lblWrd1Warning, lblWrd1_0, txtWrdSep1_0, rtfWrd1_0, vscWrd1, null, null);
        mPhrPanels[0] = new cEditPanel(mSession, this, mU, cEditPanel.nType.Phr, 0, pnlPhr0, lblPhr0Capt, lblPhr0Warning, lblPhr0_0, txtPhrSep0_0, rtfPhr0_0, vscPhr0, null, null);
        mPhrPanels[1] = new cEditPanel(mSession, this, mU, cEditPanel.nType.Phr, 1, pnlPhr1, lblPhr1Capt, lblPhr1Warning, lblPhr1_0, txtPhrSep1_0, rtfPhr1_0, vscPhr1, null, null);
        mAddPanels[0] = new cEditPanel(mSession, this, mU, cEditPanel.nType.Add, 0, pnlAdd0, lblAdd0Capt, lblAdd0Warning, lblAdd0_0, txtAddSep0_0, rtfAdd0_0, vscAdd0, lblAdd0Num, hscAdd0);
        mAddPanels[1] = new cEditPanel(mSession, this, mU, cEditPanel.nType.Add, 1, pnlAdd1, lblAdd1Capt, lblAdd1Warning, lblAdd1_0, txtAddSep1_0, rtfAdd1_0, vscAdd1, lblAdd1Num, hscAdd1);
        mMedPanels[0] = new cEditPanelMed(mSession, this, mU, 0, pnlMed0, lblMed0Capt, lblMed0Warning, lblMedIcon0Aud, lblMedIcon0Pic, lblMedIcon0Vid, lblMedIcon0Txt, lblMedIcon0Pho, txtMed0Aud, txtMed0Pic, txtMed0Vid, txtMed0Txt, txtMed0Pho, vscMed0, lblMed0Num, hscMed0, cmdMed0);
        mMedPanels[1] = new cEditPanelMed(mSession, this, mU, 1, pnlMed1, lblMed1Capt, lblMed1Warning, lblMedIcon1Aud, lblMedIcon1Pic, lblMedIcon1Vid, lblMedIcon1Txt, lblMedIcon1Pho, txtMed1Aud, txtMed1Pic, txtMed1Vid, txtMed1Txt, txtMed1Pho, vscMed1, lblMed1Num, hscMed1, cmdMed1);
        // For each side j, one cCurEntryWin joins that side's four panels with its view caption,
        // studio caption and studio button.
        cCurEntryWin[] mCur2 = new cCurEntryWin[2];
        for (int j = 0; j < 2; j++)
        {
            mCur2[j] = new cCurEntryWin(mSession, this, mU, j, mWrdPanels[j], mPhrPanels[j], mAddPanels[j], mMedPanels[j], mlblViewCapt[j], mlblStudioCapt[j], mcmdStudio[j]);
        }
        // Virtual mode is turned on for the vocabulary grid and all three category grids.
        cMonoProblemWin.DGV_VirtualMode_set(dgvVoc, true);
        cMonoProblemWin.DGV_VirtualMode_set(dgvCat_0, true);
        cMonoProblemWin.DGV_VirtualMode_set(dgvCat_1, true);
        cMonoProblemWin.DGV_VirtualMode_set(dgvCat_2, true);
        txtLastSearchFocus = txtSearch;
        txtLastSearchDuringFocus = null;
        miRTF_GAP_px = Vok.Core.cOS.Pix(1);
        mControlsV7 = new cControlsV7Win(this);
        // The first call resolves resource texts for the form's controls and stores their IDs.
        cUIWin.Res(mSession, this, ToolTip1, Vok.Core.cForms.nForm.Edit, Vok.Core.cUI.nResolveMode.FirstTimeStoreIDs);
        // Combines resource 10024 with msBaseSortCaptDot.
        mmuMoveToNum.Text = Vok.Core.gV.Tx(mUI.Res(10024, "&Gehe zu V+eintrag ~1 ..."), mUI.msBaseSortCaptDot);
        ToolTip1.SetToolTip(chkAutoComma, mUI.Res(703, "Verteilt Stichwörter, die Sie auf eine Zeile geschrieben haben (z.B. Wort 1 = 'setzen, stellen; legen') beim Verlassen des V+eintrags automatisch auf mehrere Eingabezeilen"));
        miMmuStyleCount = 1;
        // Resolves the form's colours on the first call, then gives each grid its default cell
        // style from the session colours.
        mSession.W.ResolveColors(this, Vok.Core.cForms.nForm.Edit, Vok.Core.UI.cColors.nResolveMode.FirstTimeStoreColors);
        cColorsWin.InitDataGridViewDefaultCellStyle(dgvVoc, mSession.mColors);
        for (int i = 0; i < 3; i++)
        {
            cColorsWin.InitDataGridViewDefaultCellStyle(mdgvCats[i], mSession.mColors);
        }
        // Desk colours go to the option, check and search controls; header colours further down go
        // to the panel captions.
        Color colBACK = mSession.mColors.Col(Vok.Core.UI.cColors.nType.EditDesk);
        Color colFORE = mSession.mColors.Col(Vok.Core.UI.cColors.nType.EditDeskText);
        SetColor(pnlVis, colBACK, colFORE);
        SetColor(lblEntry, colBACK, colFORE);
        SetColor(lblLine, colBACK, colFORE);
        SetColor(lblGap, colBACK, colFORE);
        SetColor(pnlChk, colBACK, colFORE);
        SetColor(lblChk, colBACK, colFORE);
        SetColor(chkWrd0, colBACK, colFORE);
        SetColor(chkPhr1, colBACK, colFORE);
        SetColor(chkAdd0, colBACK, colFORE);
        SetColor(lblHeight, colBACK, colFORE);
        SetColor(lblDisplay, colBACK, colFORE);
        SetColor(chkMed0, colBACK, colFORE);
        SetColor(chkView0, colBACK, colFORE);
        SetColor(chkPnlCat, colBACK, colFORE);
        SetColor(chkSearch, colBACK, colFORE);
        SetColor(chkNotes, colBACK, colFORE);
        SetColor(lblEmptyAutoComma, colBACK, colFORE);
        SetColor(chkBlankLines, colBACK, colFORE);
        SetColor(chkAutoComma, colBACK, colFORE);
        SetColor(pnlHeightDisplay, colBACK, colFORE);
        SetColor(lblHeightDisplay, colBACK, colFORE);
        SetColor(lblNum, colBACK, colFORE);
        SetColor(pnlEdit, colBACK, colFORE);
        SetColor(chkShowSep, colBACK, colFORE);
        SetColor(pnlSearch, colBACK, colFORE);
        SetColor(pnlSearchOpt, colBACK, colFORE);
        SetColor(lblSearchFor, colBACK, colFORE);
        SetColor(lblReplace, colBACK, colFORE);
        SetColor(chkSearchCase, colBACK, colFORE);
        SetColor(chkSearchFullWord, colBACK, colFORE);
        SetColor(chkSearchWrd, colBACK, colFORE);
        SetColor(chkSearchPhr, colBACK, colFORE);
        SetColor(chkSearchAdd, colBACK, colFORE);
        SetColor(chkSearchMed, colBACK, colFORE);
        SetColor(chkSearchLang0, colBACK, colFORE);
        SetColor(chkSearchLang1, colBACK, colFORE);
        SetColor(chkSearchCat, colBACK, colFORE);
        Color colHEADER_BACK = mSession.mColors.Col(Vok.Core.UI.cColors.nType.EditFrame);
        Color colHEADER_FORE = mSession.mColors.Col(Vok.Core.UI.cColors.nType.EditFrameText);
        // With the V7 skin, bold captions use the skin's fixed header colour instead of the frame
        // text colour.
        Color colHeaderForeBold = (Vok.Core.gM.Skin.V7 ? Vok.GUI.Win.UI.cSkinWin.moLBL_HEADER_FORE : colHEADER_FORE);
        for (int i = 0; i < 2; i++)
        {
            mWrdPanels[i].SetColor(colHEADER_BACK, colHEADER_FORE, colHeaderForeBold);
            mPhrPanels[i].SetColor(colHEADER_BACK, colHEADER_FORE, colHeaderForeBold);
            mAddPanels[i].SetColor(colHEADER_BACK, colHEADER_FORE, colHeaderForeBold);
            mMedPanels[i].SetColor(colHEADER_BACK, colHEADER_FORE, colHeaderForeBold);
            SetColor(mpnlView[i], colHEADER_BACK, colHEADER_FORE);
            SetColor(mlblViewCapt[i], colHEADER_BACK, colHeaderForeBold);
            SetColor(mpnlStudio[i], colHEADER_BACK, colHEADER_FORE);
            SetColor(mlblStudioCapt[i], colHEADER_BACK, colHeaderForeBold);
            SetColor(mlblStudio[i], colHEADER_BACK, colHEADER_FORE);
        }
        SetColor(pnlTab, colHEADER_BACK, colHEADER_FORE);
        SetColor(lblTabCapt, colHEADER_BACK, colHEADER_FORE);
        tpgEntry.BackColor = colHEADER_BACK;
        // A single flag from gV.Confirm(false) decides whether all of the menu items below are
        // shown.
        bool bShowZMenus = Vok.Core.gV.Confirm(false);
        mmuZWav.Visible = bShowZMenus;
        mmuSepCancel.Visible = Vok.Core.gM.Skin.V7;
        mmuCancel.Visible = Vok.Core.gM.Skin.V7;
        mmuZConvertFonts.Visible = bShowZMenus;
        mmuConvertFontBwGrklFromGreek.Visible = bShowZMenus;
        mmuConvertFontBwGrklFromSGreek.Visible = bShowZMenus;
        mmuConvertFontBwHebbFromSHebrew.Visible = bShowZMenus;
        mmuConvertFontUnicodeFromBwGrkl.Visible = bShowZMenus;
        mmuConvertFontUnicodeFromBwHebb.Visible = bShowZMenus;
        mmuConvertFontUnicodeFromGreek.Visible = bShowZMenus;
        mmuConvertFontUnicodeFromSGreek.Visible = bShowZMenus;
        mmuConvertFontUnicodeFromSHebrew.Visible = bShowZMenus;
        mmuConvertFontUnicodeFromShalomOldStyle.Visible = bShowZMenus;
        mmuZKeyInfoRead.Visible = bShowZMenus;
        mmuZKeyInfoWrite.Visible = bShowZMenus;
        mmuZFreq.Visible = bShowZMenus;
        mmuZWordsRead.Visible = bShowZMenus;
        mmuZWordsWrite.Visible = bShowZMenus;
        mmuZInsertEntry.Visible = bShowZMenus;
        mmuZReplace.Visible = bShowZMenus;
        mmuWikiTextToClipboard.Visible = bShowZMenus;
        mmuGapGuessing.Visible = bShowZMenus;
        mmuGapImport.Visible = bShowZMenus;
        mmuTrim.Visible = bShowZMenus;
        mmuSplitVLins.Visible = bShowZMenus;
        mmuRemoveOldAudPho.Visible = bShowZMenus;
        // Runs after every visibility change above, so it sees the final state of the menu items.
        gF.ShowToolStripSeps(mnsMain.Items);
        cmdOK.Visible = Vok.Core.gM.Skin.V7;
        tabEdit.SelectedTab = tpgEntry;
        miTabControlCount = 1;
        miTabControlVisibleCount = 1;
        mfDisplaySizeFac = 1f;
        mfRtfHeightFac = 1f;
        // Hands the panels, special-character bar and displays to the core object; this must come
        // after they are all built.
        mU.New2(mCur2, mSpecialCharBar, vDispUIStudio, vDispUIView);
        mbInitializeDone = true;
    }

    private static void SetColor(Control vctrControl, Color voBackColor, Color voForeColor)
    {
        vctrControl.BackColor = voBackColor;
        vctrControl.ForeColor = voForeColor;
    }

    /// <summary>
    /// Prepares mU, clears the notes check box while its flag tells the handler to ignore the
    /// change, then shows the form.
    /// </summary>
    internal void Show(Vok.Core.Editing.uEdit.cShowArgs vArgs)
    {
        mU.PrepareShow(vArgs);
        mbChangingChkNotes = true;
        chkNotes.Checked = false;
        mbChangingChkNotes = false;
        Show2();
    }

    /// <summary>
    /// Also called again after the category editor closes, so the frame shows this form once more.
    /// </summary>
    private void Show2()
    {
        mSession.W.ShowFrameChildForm(Vok.Core.cForms.nForm.Edit, this, mU, this);
    }

    /// <summary>
    /// Declared with new, so only calls made through a wEdit reference reach this setter; a call
    /// through a Control reference sets base.Size directly and skips SetAutoScaleModeOfSize.
    /// </summary>
    public new Size Size
    {
        get
        {
            return base.Size;
        }
        set
        {
            mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, Vok.Core.cForms.nForm.Edit);
            base.Size = value;
        }
    }

    /// <summary>
    /// Like Size, this hides the base member and only applies when called through the wEdit type.
    /// </summary>
    public new Size ClientSize
    {
        get
        {
            return base.ClientSize;
        }
        set
        {
            mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, Vok.Core.cForms.nForm.Edit, false);
            base.ClientSize = value;
        }
    }

    private void cboDgvCatName_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Ignored during setup and while miChanging is nonzero.
        if (mbInitializeDone && miChanging == 0)
        {
            CboDgvCatNamesEvaluate();
        }
    }

    /// <summary>
    /// Inserts the chosen character at the caret of txtLastSearchFocus, replacing any selection. If
    /// the selection starts at 5 and sVal has length 1, the caret ends at 6 with nothing selected.
    /// Index 0 and the time before setup ends do nothing; a value without content inserts nothing
    /// but still resets the combo.
    /// </summary>
    private void cboSpecialChar_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!mbInitializeDone || cboSpecialChar.SelectedIndex == 0)
        {
            return;
        }
        string sVal = Vok.Core.Editing.cSearchArgs.CboSpecialCharValue(cboSpecialChar.SelectedIndex);
        if (Vok.Core.gV.StrHasContent(sVal))
        {
            int iSelStart = -1;
            if (txtLastSearchFocus != null)
            {
                iSelStart = txtLastSearchFocus.SelectionStart;
                txtLastSearchFocus.SelectedText = sVal;
                gF.SecureSetFocus(txtLastSearchFocus);
                txtLastSearchFocus.SelectionStart = iSelStart + sVal.Length;
                txtLastSearchFocus.SelectionLength = 0;
            }
        }
        // If this reset raises the event again, index 0 makes the handler return at once.
        gF.SetCbo(cboSpecialChar, 0);
    }

    private void cboStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!mbInitializeDone || mbChangingCboStyle)
        {
            return;
        }
        // The core returns the entry to re-evaluate, or null; when there is one, the panel that
        // has the focus re-runs its key handling on the focused rich text box.
        cCurEntryWin mCurEntry = (cCurEntryWin)mU.CboStyle_SelectedIndexChanged(cboStyle.SelectedIndex);
        if (mCurEntry != null)
        {
            cEditPanel mCurEntryPanel = FocusedPanel(mCurEntry);
            mCurEntryPanel.RtfVokKeyPressOrUp(mCurEntry.FocusedRtf);
        }
    }

    private void cmdMed0_Click(object sender, EventArgs e)
    {
        MediaImport(mU.ValidFocPart);
    }

    private void mmuEditMedia_Click(object sender, EventArgs e)
    {
        // The menu route runs only while the media button can be clicked; the button route always
        // calls MediaImport.
        if (gF.IsClickable(cmdMed))
        {
            MediaImport(mU.ValidFocPart);
        }
    }

    public void MediaImport(int vjPart)
    {
        // Returns without doing anything if nothing is selected.
        if (mU.IsSelectionEmpty)
        {
            return;
        }
        RemoveFocus();
        Vok.Core.Editing.uMedia.cShowArgs args = mU.MediaImport2(vjPart, CurVocPos);
        OptionsGet(true);
        // After the media window closes, CurVocID is taken from miLastVocId, so the editor moves
        // to the last entry used there.
        mU.ClearActiveVocId();
        mSession.W.WMedia.Show(args);
        CurVocID = mU.ActOpt.mEdit.miLastVocId;
        ActivateForm();
    }

    private void mmuCatEdit_Click(object sender, EventArgs e)
    {
        RemoveFocus();
        // Continues only if the core agrees; options and the file options are saved and the
        // virtual grids reset before the category editor opens, and the form is shown again
        // afterwards.
        if (mU.MmuCatEdit())
        {
            OptionsGet(true);
            mU.SaveVFOpt();
            ResetVirtualDgvs();
            mSession.W.WEditCat.Show(mU.WEditCatShowArgs());
            Show2();
            ActivateForm();
        }
    }

    private void mmuChange_Click(object sender, EventArgs e)
    {
        Change();
    }

    private void mmuEditCopy_Click(object sender, EventArgs e)
    {
        // Rich text boxes put their selection on the clipboard as RTF and plain text boxes as
        // Unicode text; any other active control does nothing.
        if (ActiveControl is RichTextBox)
        {
            Clipboard.SetText(((RichTextBox)(object)ActiveControl).SelectedRtf, TextDataFormat.Rtf);
        }
        else if (ActiveControl is TextBox)
        {
            Clipboard.SetText(((TextBox)(object)ActiveControl).SelectedText, TextDataFormat.UnicodeText);
        }
    }

    private void mmuEditCut_Click(object sender, EventArgs e)
    {
        // Rich text boxes are cut without a read-only check; plain text boxes are skipped when
        // read-only.
        if (ActiveControl is RichTextBox)
        {
            RichTextBox mRTF = (RichTextBox)(object)ActiveControl;
            Clipboard.SetText(mRTF.SelectedRtf, TextDataFormat.Rtf);
            cMonoProblemWin.RTF_SelectedRtf_set(mRTF, "");
            CutOrPastePerformed(mRTF);
        }
        else if (ActiveControl is TextBox)
        {
            TextBox mTXT = (TextBox)(object)ActiveControl;
            if (!mTXT.ReadOnly)
            {
                Clipboard.SetText(mTXT.SelectedText, TextDataFormat.UnicodeText);
                mTXT.SelectedText = "";
                CutOrPastePerformed(mTXT);
            }
        }
    }

    private void mmuEditPaste_Click(object sender, EventArgs e)
    {
        PasteFromClipboard();
    }

    private void mmuEditPasteNoFormat_Click(object sender, EventArgs e)
    {
        PasteFromClipboard(vbKeepFormat: false);
    }

    /// <summary>
    /// Order of preference: RTF kept as formatting (cleaned first in rtfPaste), then Unicode text,
    /// then any text, then, when formatting is not kept, RTF turned into plain text through
    /// rtfPaste, then an image. With vbKeepFormat false and both RTF and Unicode on the clipboard,
    /// the Unicode branch wins.
    /// </summary>
    public void PasteFromClipboard(bool vbKeepFormat = true)
    {
        if (ActiveControl is RichTextBox)
        {
            RichTextBox mRTF = (RichTextBox)(object)ActiveControl;
            if (vbKeepFormat && Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                cMonoProblemWin.RTF_Rtf_set(rtfPaste, Clipboard.GetText(TextDataFormat.Rtf));
                gF.RtfRemoveCrLfAndDoubleSpaces(rtfPaste);
                cMonoProblemWin.RTF_SelectedRtf_set(mRTF, rtfPaste.Rtf);
            }
            else if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
            {
                PasteText(mRTF, Clipboard.GetText(TextDataFormat.UnicodeText));
            }
            else if (Clipboard.ContainsText())
            {
                PasteText(mRTF, Clipboard.GetText());
            }
            else if (!vbKeepFormat && Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                cMonoProblemWin.RTF_Rtf_set(rtfPaste, Clipboard.GetText(TextDataFormat.Rtf));
                PasteText(mRTF, rtfPaste.Text);
            }
            else if (Clipboard.ContainsImage())
            {
                // Errors while pasting an image are swallowed, and this path returns before
                // CutOrPastePerformed because PasteImage does its own follow-up.
                try
                {
                    PasteImage(Clipboard.GetImage());
                }
                catch
                {
                }
                return;
            }
            // Also runs when no clipboard format matched.
            CutOrPastePerformed(mRTF);
        }
        else
        {
            // Non-text controls and read-only text boxes take no paste.
            if (!(ActiveControl is TextBox) || ((TextBox)(object)ActiveControl).ReadOnly)
            {
                return;
            }
            TextBox mTXT = (TextBox)(object)ActiveControl;
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
            {
                PasteText(mTXT, Clipboard.GetText(TextDataFormat.UnicodeText));
            }
            else if (Clipboard.ContainsText())
            {
                PasteText(mTXT, Clipboard.GetText());
            }
            else if (Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                cMonoProblemWin.RTF_Rtf_set(rtfPaste, Clipboard.GetText(TextDataFormat.Rtf));
                PasteText(mTXT, rtfPaste.Text);
            }
            CutOrPastePerformed(mTXT);
        }
    }

    private void PasteText(RichTextBox rtf, string vsText)
    {
        // Line breaks and double spaces are removed before insertion; both overloads share the
        // same core routine.
        cMonoProblemWin.RTF_SelectedText_set(rtf, Vok.Core.Editing.uEdit.RemoveCrLfAndDoubleSpaces(vsText));
    }

    private void PasteText(TextBox txt, string vsText)
    {
        txt.SelectedText = Vok.Core.Editing.uEdit.RemoveCrLfAndDoubleSpaces(vsText);
    }

    private void PasteImage(Image vimgNew)
    {
        // Null ends the paste. Otherwise the result chooses between refreshing the view only, or
        // re-running word/phrase key handling or add key handling on the focused box, followed by
        // saving that part and refreshing.
        Vok.Core.Editing.uEdit.cPasteImageResult resPasteImage = mU.PasteImage2(vimgNew, InputPicFileName);
        if (resPasteImage == null)
        {
            return;
        }
        if (resPasteImage.OnlyRefreshView)
        {
            RefreshView();
            return;
        }
        cCurEntryWin mCur = (cCurEntryWin)resPasteImage.CurEntry;
        if (resPasteImage.IsLastVLinInWrdOrPhr)
        {
            FocusedPanel(mCur).RtfVokKeyPressOrUp(mCur.FocusedRtf);
        }
        else if (resPasteImage.IsLastVAddElem)
        {
            FocusedPanel(mCur).RtfAddKeyPressOrUp(mCur.FocusedRtf);
        }
        SaveEntry(mCur.Part);
        RefreshView();
    }

    public void RefreshView()
    {
        // Does nothing unless the entry tab is selected.
        if (TpgEntryIsSelected)
        {
            mU.RefreshView2();
        }
    }

    /// <summary>
    /// Places the input box just below the active control, 4 scaled pixels down. If a box of 370 by
    /// 160 scaled pixels would pass the right or bottom edge of the primary working area, it passes
    /// -1,-1 instead; with Pix(370) = 370, a control at X 1700 on a 1920-wide area gives 2070 &gt;
    /// 1920.
    /// </summary>
    private string InputPicFileName(string vsSuggestedName, string vsPrompt, string vsTitle)
    {
        Point mloc = new Point(-1, -1);
        Control ctrl = ActiveControl;
        if (ctrl != null)
        {
            mloc = ctrl.PointToScreen(new Point(0, ctrl.Height + Vok.Core.cOS.Pix(4)));
            if (mloc.X + Vok.Core.cOS.Pix(370) > Screen.PrimaryScreen.WorkingArea.Width || mloc.Y + Vok.Core.cOS.Pix(160) > Screen.PrimaryScreen.WorkingArea.Height)
            {
                mloc = new Point(-1, -1);
            }
        }
        return Vok.Core.gM.OS.InputBox(vsPrompt, vsTitle, vsSuggestedName, mloc.X, mloc.Y);
    }

    /// <summary>
    /// After a cut or paste, the owning panel runs its key handling as if the user had typed.
    /// </summary>
    private void CutOrPastePerformed(RichTextBox rtf)
    {
        cEditPanel mEditPanel = EditPanelOfRtf(rtf);
        if (mEditPanel != null)
        {
            mEditPanel.RtfVokKeyPressOrUp(rtf);
        }
    }

    /// <summary>
    /// Matches the box's parent against the six word, phrase and add panels; a box anywhere else is
    /// reported as an unexpected case and yields null, which the caller skips.
    /// </summary>
    private cEditPanel EditPanelOfRtf(RichTextBox rtf)
    {
        Control mParent = rtf.Parent;
        if (object.Equals(mParent, pnlWrd0))
        {
            return mWrdPanels[0];
        }
        if (object.Equals(mParent, pnlWrd1))
        {
            return mWrdPanels[1];
        }
        if (object.Equals(mParent, pnlPhr0))
        {
            return mPhrPanels[0];
        }
        if (object.Equals(mParent, pnlPhr1))
        {
            return mPhrPanels[1];
        }
        if (object.Equals(mParent, pnlAdd0))
        {
            return mAddPanels[0];
        }
        if (object.Equals(mParent, pnlAdd1))
        {
            return mAddPanels[1];
        }
        Vok.Core.gM.UnexpectedCase("");
        return null;
    }

    /// <summary>
    /// Empty: a cut or paste in a plain text box starts no follow-up.
    /// </summary>
    private static void CutOrPastePerformed(TextBox txt)
    {
    }

    private void mmuFilter_Click(object sender, EventArgs e)
    {
        Filter();
    }

    private void mmuOK_Click(object sender, EventArgs e)
    {
        OK();
    }

    public void OK()
    {
        // Closes the form through CloseForm with true as the first argument.
        CloseForm(true, null, false);
    }

    private void mmuSort_Click(object sender, EventArgs e)
    {
        Sort(null);
    }

    private void mmuStyle_Click(object sender, EventArgs e)
    {
        // A sender that is not in mmmuStyles gives -1, which clamping turns into 0; indexes above
        // the last combo item are clamped to the last one.
        int iI = Array.IndexOf(mmmuStyles, sender);
        gF.SetCbo(cboStyle, Vok.Core.gV.MinMaxInt(iI, 0, cboStyle.Items.Count - 1));
    }

    private void mmuStyleEdit_Click(object sender, EventArgs e)
    {
        // Focus is dropped and options are saved before the style window opens; the form is
        // activated again afterwards.
        RemoveFocus();
        OptionsGet(true);
        ResetVirtualDgvs();
        mU.SaveVF();
        mSession.W.WStyle.Show(mU.WStyleShowArgs());
        ActivateForm();
    }

    private void mmuTables_Click(object sender, EventArgs e)
    {
        // The same order as for styles, but it opens the category tables window.
        RemoveFocus();
        OptionsGet(true);
        ResetVirtualDgvs();
        mU.SaveVF();
        mSession.W.WEditCats.Show(mU.WEditCatsShowArgs());
        ActivateForm();
    }

    private void mmuView_Click(object sender, EventArgs e)
    {
        ChangeView();
    }

    private void ChangeView()
    {
        // The default cursor is restored after the view window returns.
        RemoveFocus();
        OptionsGet(true);
        mSession.W.WEditView.Show(mU.WEditViewShowArgs());
        ActivateForm();
        Vok.Core.gM.OS.CursorSetDefault();
    }

    private void mmuZReplace_Click(object sender, EventArgs e)
    {
        // PrepareSave and ActivateForm are passed as callbacks for the core to call around its
        // work.
        mU.MmuZReplace(PrepareSave, ActivateForm);
    }

    private void mmuZWav_Click(object sender, EventArgs e)
    {
        mU.MmuZWav();
    }

    private void mmuZFreq_Click(object sender, EventArgs e)
    {
        mU.MmuZFreq(PrepareSave, ActivateForm);
    }

    private void mmuZKeyInfoRead_Click(object sender, EventArgs e)
    {
        mU.MmuZKeyInfoRead();
    }

    private void mmuZKeyInfoWrite_Click(object sender, EventArgs e)
    {
        mU.MmuZKeyInfoWrite();
    }

    private void mmuZWordsRead_Click(object sender, EventArgs e)
    {
        mU.MmuZWordsRead();
    }

    private void mmuZWordsWrite_Click(object sender, EventArgs e)
    {
        // AddEntryWithoutCopy is passed so the core can add entries through this form.
        mU.MmuZWordsWrite(AddEntryWithoutCopy);
    }

    private void mmuConvertFontBwGrklFromGreek_Click(object sender, EventArgs e)
    {
        // Each font conversion drops focus before the core converts, so pending edits in a focused
        // box are not left behind.
        RemoveFocus();
        mU.MmuConvertFont(Vok.Core.VEntry.Sty.cTheoFonts.nConvertFont.BwGrklFromGreek);
    }

    private void mmuConvertFontBwGrklFromSGreek_Click(object sender, EventArgs e)
    {
        RemoveFocus();
        mU.MmuConvertFont(Vok.Core.VEntry.Sty.cTheoFonts.nConvertFont.BwGrklFromSGreek);
    }

    private void mmuConvertFontBwHebbFromSHebrew_Click(object sender, EventArgs e)
    {
        RemoveFocus();
        mU.MmuConvertFont(Vok.Core.VEntry.Sty.cTheoFonts.nConvertFont.BwHebbFromSHebrew);
    }

    private void mmuConvertFontUnicodeFromBwGrkl_Click(object sender, EventArgs e)
    {
        RemoveFocus();
        mU.MmuConvertFont(Vok.Core.VEntry.Sty.cTheoFonts.nConvertFont.UnicodeFromBwGrkl);
    }
}
