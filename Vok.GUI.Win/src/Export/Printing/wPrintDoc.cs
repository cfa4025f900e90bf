/*
 * Lets the user edit the options for printing results and keeps a cPrintDocOpt object (mOpt) in
 * step with the controls. FromOpt copies options into the controls while the mbChanging guard is
 * set, and ToOpt reads them back. RefreshDraft makes a full round trip through both, so
 * adjustments made by OrientationChanged show up in the controls; it then resizes and repaints the
 * page sketch. Show has to run before any drawing, printing or saving, because it stores the
 * arguments that ToOpt reads and fills the table-font list that CreatePrintDoc walks. Start and
 * ShowPreview store the options as preferences and build a cPrintDoc, which is disposed once the
 * list-info or preview window has it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export;
using Vok.Core.Export.Printing;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.VF;

namespace Vok.GUI.Win.Export.Printing {

    partial class wPrintDoc : UserControl, IwExport
    {
        /// <summary>
        /// Form identifier passed to the resource, colour, sizing, show and hide calls, so this
        /// control finds its own texts and settings.
        /// </summary>
        const cForms.nForm meForm = cForms.nForm.PrintDoc;
        // MemberSystem/DataStruct Anfang

        cPrintDocOpt mOpt = new cPrintDocOpt();
        /// <summary>
        /// Sized 65 so font type numbers 1 to 64 index it directly; slot 0 stays null and every
        /// loop over it starts at 1.
        /// </summary>
        cPrintDocFont[] mFont = new cPrintDocFont[65];
        uPrintDoc mU;

        // MemberSystem/DataStruct Ende
        bool mbInitializeDone;
        cSessionWin mSession;
        cUI mUI;
        cControlsV7Win mControlsV7;
        IwOutputFrame mwOutputFrame;
        /// <summary>
        /// Assigned only in Show; ToOpt dereferences it, so ToOpt, and with it RefreshDraft, relies
        /// on Show having run.
        /// </summary>
        uPrintDoc.cShowArgs mShowArgs;

        cTxtNum mTxtBrdLeft;
        cTxtNum mTxtBrdRight;
        cTxtNum mTxtBrdTop;
        cTxtNum mTxtBrdBottom;
        cTxtNum mTxtCols;
        cTxtNum mTxtRowDist;
        /// <summary>
        /// Re-entrancy guard: while set, RefreshDraft returns at once, so control events fired by
        /// FromOpt's writes do not read back half-updated controls.
        /// </summary>
        bool mbChanging;

        internal wPrintDoc(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uPrintDoc(mSession);

            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mOpt.SetPrefs();

            // Fills slots 1 to 64 before any FromOpt or ToOpt call, because both copy fonts
            // through every one of these slots.
            for (int i = 1; i <= 64; i++)
            {
                mFont[i] = new cPrintDocFont(null, i, mUI);
            }

            // Each wrapper gets RefreshDraft as its callback, which ties edits in these boxes to
            // the page sketch.
            mTxtBrdLeft = new cTxtNumWin(txtBrdLeft, true, true, RefreshDraft, 0.0, 20.0, 0.1, 1.0, 3, false);
            mTxtBrdRight = new cTxtNumWin(txtBrdRight, true, true, RefreshDraft, 0.0, 20.0, 0.1, 1.0, 2);
            mTxtBrdTop = new cTxtNumWin(txtBrdTop, true, true, RefreshDraft, 0.0, 20.0, 0.1, 1.0, 2);
            mTxtBrdBottom = new cTxtNumWin(txtBrdBottom, true, true, RefreshDraft, 0.0, 20.0, 0.1, 1.0, 2);
            mTxtCols = new cTxtNumWin(txtCols, true, true, RefreshDraft, 1, 4, 1, 1, 1);
            mTxtRowDist = new cTxtNumWin(txtRowDist, true, true, RefreshDraft, -5.0, 5.0, 0.1, 1.0, 0.2);

            // Holds the early value during the rest of setup and becomes true only at the end; the
            // orientation handler and both size setters read this flag.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mControlsV7 = new cControlsV7Win(this, null, new Button[] { });
            cUIWin.Res(mSession, this, ToolTip1, meForm);

            mSession.W.ResolveColors(this, meForm);
            // Under this skin the control and the sketch caption share the output-content
            // background instead of the resolved colours.
            if (gM.Skin.V7)
            {
                BackColor = cSkinWin.moOUTPUT_CONTENT_BACK;
                lblPage.BackColor = cSkinWin.moOUTPUT_CONTENT_BACK;
            }

            // The '#' separated resource text becomes five list entries; ToOpt stores the selected
            // position as miTocOpen, so the order of the entries is the stored value.
            gF.CboFill(cboTocOpen, mUI.Res(9217, "Nur die oberste Kapitelebene#Zwei Kapitelebenen#Drei Kapitelebenen#Alle Kapitelebenen, aber keine V+einträge#Alle Kapitelebenen und V+einträge"), 1);
            mU.New2();
            mbInitializeDone = true;
        }

        void InitResults(bool vbTutActive)
        {
            // The tutor grouping panel is shown only when the caller reports an active tutor.
            pnlResults.Visible = true;
            pnlResultsTut.Visible = vbTutActive;


            // Clearing first keeps repeated Show calls from adding the four table fonts twice.
            cboFontTable.Items.Clear();
            cboFontTable.Items.Add(mFont[(int)cPrintDocFont.nType.TableLevel1]);
            cboFontTable.Items.Add(mFont[(int)cPrintDocFont.nType.TableLevel2]);
            cboFontTable.Items.Add(mFont[(int)cPrintDocFont.nType.TableLevel3OrHigher]);
            cboFontTable.Items.Add(mFont[(int)cPrintDocFont.nType.TableEntry]);

            if (cboFontTable.Items.Count > 0)
            {
                gF.SetCbo(cboFontTable, 0);
            }
        }

        void InitTabDoc(bool vbTpgFonts, bool vbTpgLayout)
        {
            // The settings page is always first; the other pages are removed and re-added, not
            // destroyed, so their controls keep working while hidden.
            tabDoc.TabPages.Clear();
            tabDoc.TabPages.Add(tpgSettings);
            if (vbTpgFonts) { tabDoc.TabPages.Add(tpgFonts); }
            if (vbTpgLayout) { tabDoc.TabPages.Add(tpgLayout); }
        }

        internal void Show(IwOutputFrame vwOutputFrame, uPrintDoc.cShowArgs vArgs)
        {
            // Pre-set to the results type so the file list still gets a valid type if the switch
            // hits its default branch.
            cFileList.nType geSettingsFileDescript = cFileList.nType.PrintDoc_Results;
            mwOutputFrame = vwOutputFrame;
            mShowArgs = vArgs;
            mU.PrepareShow(vArgs);

            switch (vArgs.Type)
            {
                case uPrintDoc.nType.Results:
                {
                    geSettingsFileDescript = cFileList.nType.PrintDoc_Results;
                    // Act may be null, and then the tutor panel stays hidden.
                    InitResults(vArgs.Act != null && vArgs.Act.mOpt.mbTutActive);
                    break;
                }
                default:
                {
                    gM.UnexpectedCase();
                    break;
                }
            }
            // Registers LoadSettings and SaveSettings as the file list's callbacks for this
            // settings type.
            vArgs.mFileList.Initialize(mSession, geSettingsFileDescript, LoadSettings, SaveSettings);
            
            InitTabDoc(mSession.mShow.PrintDoc_Results_Fonts, mSession.mShow.PrintDoc_Results_Layout);

            // Options are loaded into mOpt first, then pushed into the controls, drawn and
            // described, and only then is the form shown.
            mU.InitOptions(mOpt);
            FromOpt(mOpt);
            RefreshDraft();
            ShowControlsAndFontDescriptions();
            mSession.W.ShowExportForm(meForm, this, mU, this);
        }

        /// <summary>
        /// Hides the base property with new, so only calls made through a wPrintDoc reference pass
        /// through the scale-mode adjustment.
        /// </summary>
        new public Size Size
        {
            get { return base.Size; }
            set
            {
                mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }

        new public Size ClientSize
        {
            get { return base.ClientSize; }
            set
            {
                mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
                base.ClientSize = value;
            }
        }


        // MemberSystem/Control Anfang
        public void FormShown()
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.PrintDoc);
        }

        void optLANDSCAPE_OR_PORTRAIT_CheckedChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                // A selection change fires this for both buttons; only the newly checked one
                // redraws, so the sketch is drawn once.
                if (((RadioButton)sender).Checked)
                {
                    RefreshDraft();
                }
            }
        }

        void RefreshDraft()
        {
            if (mbChanging)
            { return; }

            // Reads the controls before the guard is set, so mOpt holds the user's latest input.
            ToOpt(mOpt);
            mbChanging = true;
            // Landscape draws the sketch half as tall (108 instead of 216) and starts it 58
            // instead of 7 below the caption; the width of 153 is the same for both.
            if (mOpt.mbLandscape)
            {
                picPage.SetBounds(picPage.Left, lblPage.Bottom + cOS.Pix(58), cOS.Pix(153), cOS.Pix(108));
            }
            else
            {
                picPage.SetBounds(picPage.Left, lblPage.Bottom + cOS.Pix(7), cOS.Pix(153), cOS.Pix(216));
            }
            mOpt.OrientationChanged();
            // Copies back whatever OrientationChanged adjusted; the guard is already set, so the
            // events this fires do not call RefreshDraft again.
            FromOpt(mOpt);
            mbChanging = false;

            // Queues picPage_Paint, which draws from the mOpt just updated.
            picPage.Invalidate();
        }




        void HideForm()
        {
            mSession.W.FormHide(this, meForm, false);
        }

        void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Before Show there is no output frame, so key presses are dropped.
            if (mwOutputFrame != null) { mwOutputFrame.GenKeyPress(e, false); }
        }

        void picPage_Paint(object sender, PaintEventArgs e)
        {
            mOpt.PaintDraft(e.Graphics, picPage.ClientRectangle.Width, picPage.ClientRectangle.Height, mSession.mColors);
        }

        void tabDoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDraft();
        }


        void chkLine_CheckStateChanged(object sender, EventArgs e)
        {
            RefreshDraft();
        }

        void chkFontMULTIPLE_CheckedChanged(object sender, EventArgs e)
        {
            ShowControlsAndFontDescriptions();
        }

        void cboFontTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowControlsAndFontDescriptions();
        }

        void ShowControlsAndFontDescriptions()
        {
            lblFontTitle.Visible = chkFontTitle.Checked;
            cmdFontTitle.Visible = chkFontTitle.Checked;
            lblFontFooter.Visible = chkFontFooter.Checked;
            cmdFontFooter.Visible = chkFontFooter.Checked;
            cboFontTable.Visible = cboFontTable.Items.Count > 0;
            // The table description and its button need a selected entry, while the title and
            // footer ones follow their checkboxes.
            lblFontTable.Visible = cboFontTable.SelectedIndex >= 0;
            cmdFontTable.Visible = cboFontTable.SelectedIndex >= 0;
            lblFontTitle.Text = mFont[(int)cPrintDocFont.nType.Title].Description(mUI);
            lblFontFooter.Text = mFont[(int)cPrintDocFont.nType.HeaderAndFooter].Description(mUI);
            if (cboFontTable.SelectedItem != null)
            {
                lblFontTable.Text = ((cPrintDocFont)cboFontTable.SelectedItem).Description(mUI);
            }
            else
            {
                lblFontTable.Text = "";
            }
        }

        void cmdFontTitle_Click(object sender, EventArgs e)
        {
            if (mU.FontChange(mFont[(int)cPrintDocFont.nType.Title]))
            {
                ShowControlsAndFontDescriptions();
            }
        }

        void cmdFontFooter_Click(object sender, EventArgs e)
        {
            if (mU.FontChange(mFont[(int)cPrintDocFont.nType.HeaderAndFooter]))
            {
                ShowControlsAndFontDescriptions();
            }
        }

        void cmdFontTable_Click(object sender, EventArgs e)
        {
            // Without a selected entry there is no table font to change.
            if (cboFontTable.SelectedItem == null)
            { return; }

            if (mU.FontChange((cPrintDocFont)cboFontTable.SelectedItem))
            {
                ShowControlsAndFontDescriptions();
            }
        }

        void cmdStandard_Click(object sender, EventArgs e)
        {
            // If CmdStandard returns false, the options and controls stay as they are.
            if (!mU.CmdStandard()) { return; }
            mU.LoadStandardOrSetPrefs(mOpt);
            FromOpt(mOpt);
            RefreshDraft();
            ShowControlsAndFontDescriptions();
        }

        void FromOpt(cPrintDocOpt vOpt)
        {
            // Restores the previous guard value instead of clearing it, so nesting inside
            // RefreshDraft keeps that method's guard in place.
            bool bWasChanging = mbChanging;
            mbChanging = true;

            chkFontTitle.Checked = vOpt.mbShowTitle;
            chkFontFooter.Checked = vOpt.mbShowFooter;

            chkFrame.Checked = vOpt.mbFrame;

            chkTocResultsInColor.Checked = vOpt.mbTocResultsInColor;
            chkTocGroupByTutor.Checked = vOpt.mbTocGroupByTutor;
            chkTocGroupByChapters.Checked = vOpt.mbTocGroupByChapters;

            // Only one button is set; both share tpgLayout, so checking one clears the other.
            if (vOpt.mbLandscape)
            {
                optLandscape.Checked = true;
            }
            else
            {
                optPortrait.Checked = true;
            }
            chkLine.Checked = vOpt.mbLineBetweenColumns;

            gF.SetCbo(cboTocOpen, vOpt.miTocOpen);

            mTxtCols.IntValue = vOpt.miColumns;
            mTxtBrdLeft.SngValue = vOpt.mfBrdLeft_cm;
            mTxtBrdRight.SngValue = vOpt.mfBrdRight_cm;
            mTxtBrdTop.SngValue = vOpt.mfBrdTop_cm;
            mTxtBrdBottom.SngValue = vOpt.mfBrdBottom_cm;
            mTxtRowDist.SngValue = vOpt.mfRowDist_cm;
            for (int i = 1; i <= 64; i++)
            {
                mFont[i].mfntFont = vOpt.mfntTable[i];
            }

            mbChanging = bWasChanging;
        }

        void ToOpt(cPrintDocOpt vOpt)
        {
            vOpt.mbShowTitle = chkFontTitle.Checked;
            vOpt.mbShowFooter = chkFontFooter.Checked;

            vOpt.mbFrame = chkFrame.Checked;

            vOpt.mbTocResultsInColor = chkTocResultsInColor.Checked;
            vOpt.mbTocGroupByTutor = chkTocGroupByTutor.Checked;
            vOpt.mbTocGroupByChapters = chkTocGroupByChapters.Checked;

            vOpt.mbLandscape = optLandscape.Checked;
            vOpt.mbLineBetweenColumns = chkLine.Checked;

            // Reads -1 when nothing is selected, as ComboBox reports for an empty selection.
            vOpt.miTocOpen = cboTocOpen.SelectedIndex;

            vOpt.miColumns = mTxtCols.IntValue;
            vOpt.mfBrdLeft_cm = mTxtBrdLeft.SngValue;
            vOpt.mfBrdRight_cm = mTxtBrdRight.SngValue;
            vOpt.mfBrdTop_cm = mTxtBrdTop.SngValue;
            vOpt.mfBrdBottom_cm = mTxtBrdBottom.SngValue;
            vOpt.mfRowDist_cm = mTxtRowDist.SngValue;

            // The file description comes from the show arguments, not from a control, and is saved
            // with the options.
            vOpt.msFileDescription = mShowArgs.FileDescription;
            for (int i = 1; i <= 64; i++)
            {
                vOpt.mfntTable[i] = mFont[i].mfntFont;
            }
        }

        cPrintDocStyle PrintDocFontStyle(cPrintDocFont.nType veType)
        {
            return mFont[(int)veType].ToPrintDocStyle();
        }

        void SetIconAndPosition(cPrintDocCell vCell, cTocItem vTocItem)
        {
            cTocWin.cIconAndPosition oIconAndPosition = cTocChaptersWin.GetIconAndPositionStatic(vTocItem, vTocItem.mbOpen);
            vCell.mimgIcon = oIconAndPosition.mimgIcon;
            // Converts the extra pixel gap plus 2 into centimetres at ten pixels per cm; for
            // example an extra gap of 8 gives (8 + 2) / 10 = 1.0 cm.
            vCell.mfIconGap_cm = (oIconAndPosition.miExtraIconGap_px + 2) / 10f;
        }

        // MemberSystem/Control Ende
        // MemberSystem/Print Anfang

        public void Start(cSelection vSelection, cOutputFrame.nCmd veCmd)
        {
            // RefreshDraft and ToOpt bring mOpt up to date before it is stored as preferences and
            // printed.
            RefreshDraft();
            ToOpt(mOpt);
            mU.StoreOptionsToPrefs(mOpt);

            gM.OS.CursorSetHourglass();

            // The document is disposed as soon as the list-info window's Show call returns.
            using (cPrintDoc oPrintDoc = CreatePrintDoc(vSelection))
            {
                mSession.W.WPrintListInfo.Show(mU.WPrintListInfoShowArgs(oPrintDoc, vSelection));
            }
        }

        public void ShowPreview(cSelection vSelection)
        {
            ToOpt(mOpt);
            mU.StoreOptionsToPrefs(mOpt);

            using (cPrintDoc oPrintDoc = CreatePrintDoc(vSelection))
            {
                mSession.W.WPreview.Show(mU.WPreviewShowArgs(vSelection, oPrintDoc));
            }
        }

  
        cPrintDoc CreatePrintDoc(cSelection vSelection)
        {
            // Slot 0 is never set here; slots 1 and 2 take the title and footer fonts, and each
            // table font goes to its own StyleIndex, so the order of the combo entries does not
            // matter.
            cPrintDocStyle[] oCellStyle = new cPrintDocStyle[7];
            oCellStyle[1] = PrintDocFontStyle(cPrintDocFont.nType.Title);
            oCellStyle[2] = PrintDocFontStyle(cPrintDocFont.nType.HeaderAndFooter);

            for (int i = 0; i < cboFontTable.Items.Count; i++)
            {
                cPrintDocFont oFont = (cPrintDocFont)cboFontTable.Items[i];
                oCellStyle[oFont.StyleIndex] = oFont.ToPrintDocStyle();
            }

            // SetIconAndPosition is handed on so each table-of-contents cell can receive its icon
            // and gap.
            return mU.CreatePrintDoc2(vSelection, mOpt, oCellStyle, SetIconAndPosition);
        }

        public void SelectionChanged() { }

        public void SortChanged() { }

        public void HideUserControl() { this.HideForm(); }

        // MemberSystem/Print Ende
        // MemberProblem/24 Weitere Events Anfang
        cFileList.cLoadSettingsResult LoadSettings(string vsPth)
        {
            // The load result code is returned unchanged, and the controls, sketch and
            // descriptions are refreshed from the loaded options.
            int iResult = mOpt.Load(vsPth, mUI);
            FromOpt(mOpt);
            RefreshDraft();
            ShowControlsAndFontDescriptions();
            return new cFileList.cLoadSettingsResult(iResult, mOpt.msFileDescription);
        }

        int SaveSettings(string vsPth)
        {
            // Reads the controls first so the file holds what is on screen, not the last stored
            // options.
            ToOpt(mOpt);
            return mOpt.Save(vsPth, mUI);
        }

        // MemberProblem/24 Weitere Events Ende
    }
}
