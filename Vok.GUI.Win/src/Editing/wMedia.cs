/*
 * A modal editor that links the selected vocabulary entries to audio, picture, video, text and
 * phonetic media, and lets the user format the entry text in a rich text box. Almost all logic
 * lives in the uMedia object mU: the form builds helper wrappers around its controls, hands them
 * to mU.New2, and forwards clicks, mouse and paint events to it. Show must run after construction:
 * it calls mU.PrepareShow, fills the per-call controls, positions on the start entry, blocks in
 * the modal loop, then calls mU.EndShow. The flag mbInitializeDone makes handlers ignore events
 * raised while controls are still being filled. Escape and the window's close box both route to
 * OK() instead of closing directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.VP;
using Vok.GUI.Win.Training;
using Vok.GUI.Win.VP;
using Vok.Core.Training;
using ToolTip = System.Windows.Forms.ToolTip;

namespace Vok.GUI.Win.Editing
{
    internal partial class wMedia : Form
    {
            /// <summary>
            /// Starting size passed to SetFrmBounds at the end of the constructor; Show replaces it
            /// with the primary screen's working area when gV.Confirm(false) is true.
            /// </summary>
            private const int miSTART_WIDTH_px = 1024;
            private const int miSTART_HEIGHT_px = 768;

            /// <summary>
            /// Non-visual half of the form; it receives the display and media-reference wrappers in
            /// New2 and does the cutting, playing, media-type switching and painting work that the
            /// handlers below forward to it.
            /// </summary>
            internal uMedia mU;
            /// <summary>
            /// False until the end of the constructor, unless cMonoProblemWin.EarlyInitializeDone
            /// was already true; the font, style, pattern and tab handlers return early while it is
            /// false, and the Size and ClientSize setters pass it on.
            /// </summary>
            private bool mbInitializeDone;
            private cSessionWin mSession;
            private Vok.Core.cUI mUI;
            private cControlsV7Win mControlsV7;
            private Vok.Core.UI.cFileListBoxUI mFilMed;
            private Vok.Core.UI.cTxtNum mTxtSize;
            private cControlBlock mControlBlock;
            private Vok.Core.Med.cIpaPhonExamples mPhonExamples;
            private Vok.Core.Med.Play.cVideo mVideo;

            /// <summary>
            /// Built after InitializeComponent; txtPho_Enter finds the sender's position here with
            /// Array.IndexOf, so index 0 is txtPho_0 and index 1 is txtPho_1.
            /// </summary>
            private TextBox[] txtPhos;
            /// <summary>
            /// Order must stay left, center, right: SwitchAlign maps index 0, 1 and 2 to those
            /// alignments and cmdAlign_Click finds the index by sender.
            /// </summary>
            private Button[] cmdAlign;

            /// <summary>
            /// Index into txtPhos of the phonetic box entered last; picPhonEx_Paint uses it to
            /// choose the IPA language and the text and selection to draw. Starts at 0.
            /// </summary>
            private int mjLastRtfPho;

            /// <summary>
            /// Re-entrancy guards: while one is true, the matching change handler skips its work so
            /// that setting a control from code is not treated as a user edit.
            /// </summary>
            private bool mbChangingCbo;
            private bool mbChangingCboStyle;
            private bool mbChangingChkMark;
            private bool mbChangingVscNum;
            private bool mbSuppressRtfInputEnter;
            private bool mbMoveToEntryBusy;
            /// <summary>
            /// Current formatting toggle state of the rich text selection; mbAlign holds exactly
            /// one true entry after SwitchAlign is called with 0, 1 or 2.
            /// </summary>
            private bool mbBold;
            private bool mbItalic;
            private bool mbUnderline;
            private bool mbStrikeOut;
            private bool mbBullet;
            private bool[] mbAlign = new bool[3];
            /// <summary>
            /// Set once in the constructor: 500 ms when gV.Confirm(false) is true, otherwise 1000
            /// ms.
            /// </summary>
            private int miSHOW_WAV_RECORDING_MSG_ms;
            private const int miTIM_AUTO_REC_INTERVAL_ms = 100;
            /// <summary>
            /// Identifies this form to cFormsWin, the resource and colour lookups and
            /// ShowModalForm.
            /// </summary>
            const cForms.nForm meForm = cForms.nForm.Media;

            private System.ComponentModel.IContainer components;
            private ToolTip ToolTip1;
            private PictureBox picOscillation;
            private Button cmdPlaySel;
            private Button cmdCutNotSel;
            private Button cmdCutSel;
            private Button cmdPlayNotSel;
            private RadioButton optNewAud;
            private TextBox txtNewKeyAud;
            private TextBox txtOldKeyAud;
            private RadioButton optOldAud;
            private RadioButton optRefAud;
            private Label lblNewSourceAud;
            private Panel pnlOptAud;
            private PictureBox picDisplay;
            private Panel pnlPic;
            private PictureBox picVideo;
            private Label lblColor;
            private Label lblFont;
            private Label lblStyle;
            private Label lblColorCapt;
            private Label lblSize;
            private Label lblAlign;
            private ComboBox cboFont;
            private TextBox txtSize;
            private ComboBox cboStyle;
            private Button cmdBullet;
            private Button cmdAlignLeft;
            private Button cmdAlignCenter;
            private Button cmdAlignRight;
            private Button cmdBold;
            private Button cmdItalic;
            private Button cmdUnderline;
            private Button cmdStrikethru;
            private PictureBox picPhonEx;
            private TabControl tabMedia;
            private Button cmdOK;
            private Button cmdRestorePic;
            private ComboBox cboPattern;
            private TabPage tpgMedia_0;
            private TabPage tpgMedia_1;
            private TabPage tpgMedia_2;
            private TabPage tpgMedia_3;
            private TabPage tpgMedia_4;
            private RichTextBox rtfInput;
            private SplitContainer spcMedia;
            private VScrollBar vscView_1;
            private VScrollBar vscView_2;
            private PictureBox picView_2;
            private PictureBox picView_1;
            private VScrollBar vscNum;
            private Label lblMark;
            private Label lblEntry;
            private Button cmdMarkNext;
            private Button cmdMarkPrev;
            private Button cmdEntryNext;
            private Button cmdEntryPrev;
            private CheckBox chkMarkInf;
            private CheckBox chkMarkWro;
            private CheckBox chkMarkRig;
            private CheckBox chkMarkGap;
            private CheckBox chkMarkPhr;
            private CheckBox chkMarkWrd;
            private CheckBox chkMarkLang2;
            private CheckBox chkMarkLang1;
            private Panel pnlMark;
            private TextBox txtOldSourceAud;
            private Label lblOldSourceAud;
            private ComboBox cboNewSourceAud;
            private Panel pnlOptPic;
            private ComboBox cboNewSourcePic;
            private Label lblOldSourcePic;
            private TextBox txtOldSourcePic;
            private RadioButton optNewPic;
            private TextBox txtNewKeyPic;
            private TextBox txtOldKeyPic;
            private RadioButton optOldPic;
            private RadioButton optRefPic;
            private Label lblNewSourcePic;
            private Panel pnlOptVid;
            private ComboBox cboNewSourceVid;
            private Label lblOldSourceVid;
            private TextBox txtOldSourceVid;
            private RadioButton optNewVid;
            private TextBox txtNewKeyVid;
            private TextBox txtOldKeyVid;
            private RadioButton optOldVid;
            private RadioButton optRefVid;
            private Label lblNewSourceVid;
            private Panel pnlOptTxt;
            private ComboBox cboNewSourceTxt;
            private Label lblOldSourceTxt;
            private TextBox txtOldSourceTxt;
            private RadioButton optNewTxt;
            private TextBox txtNewKeyTxt;
            private TextBox txtOldKeyTxt;
            private RadioButton optOldTxt;
            private RadioButton optRefTxt;
            private Label lblNewSourceTxt;
            private Panel pnlOptPho;
            private ComboBox cboNewSourcePho;
            private Label lblOldSourcePho;
            private TextBox txtOldSourcePho;
            private RadioButton optNewPho;
            private TextBox txtNewKeyPho;
            private TextBox txtOldKeyPho;
            private RadioButton optOldPho;
            private RadioButton optRefPho;
            private Label lblNewSourcePho;
            private TextBox txtPho_0;
            private TextBox txtPho_1;
            private ComboBox cboMarkFilter;
            private Button cmdSuggestCut;
            private Button cmdNormalize;
            private Timer tmrAutoRec;
            private Button cmdStopRecordLoop;
            private Button cmdSaveVF;
            private Label lblMarkTitle;
            private Button cmdRestoreVid;
            private Button cmdRestoreTxt;
            private Button cmdRestoreAud;
            private Button cmdRestorePho;
            private RadioButton optNoAud;
            private RadioButton optNoPic;
            private RadioButton optNoVid;
            private RadioButton optNoTxt;
            private RadioButton optNoPho;
            private Label lblRefSourceAud;
            private TextBox txtRefSourceAud;
            private TextBox txtRefKeyAud;
            private Label lblRefSourcePic;
            private TextBox txtRefSourcePic;
            private TextBox txtRefKeyPic;
            private Label lblRefSourceVid;
            private TextBox txtRefSourceVid;
            private TextBox txtRefKeyVid;
            private Label lblRefSourceTxt;
            private TextBox txtRefSourceTxt;
            private TextBox txtRefKeyTxt;
            private Label lblRefSourcePho;
            private TextBox txtRefSourcePho;
            private TextBox txtRefKeyPho;
            private Button cmdCount;
            private Button cmdMedDiry;
            private TextBox txtMedDiry;
            private ListBox lstMed;
            private Button cmdAddSourceAud;
            private Button cmdAddSourcePic;
            private Button cmdAddSourceVid;
            private Button cmdAddSourceTxt;
            private Button cmdAddSourcePho;
            private Button cmdOptions;
            private CheckBox chkRecordForPublisher;
            private Button cmdReplay;
            private Button cmdRecord;
            private Panel pnlControls;
            private Button cmdPasteImage;

        /// <summary>
        /// Builds mU first, then the designer controls, then wraps the controls in helper objects;
        /// the wrappers and arrays must come after InitializeComponent because the control fields
        /// are still null before it.
        /// </summary>
        internal wMedia(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uMedia(mSession);

            InitializeComponent();
            Win.cMonoProblemWin.InitializeComponent2(this);
            if (gV.Confirm(false))
                miSHOW_WAV_RECORDING_MSG_ms = 500;
            else
                miSHOW_WAV_RECORDING_MSG_ms = 1000;

            txtPhos = new TextBox[] { txtPho_0, txtPho_1 };
            cmdAlign = new Button[] { cmdAlignLeft, cmdAlignCenter, cmdAlignRight };
            // The list starts with the "*.*" pattern; PatternChanged later replaces it with the
            // pattern mU suggests for the chosen cboPattern entry.
            mFilMed = new cFileListBoxWin(txtMedDiry, cmdMedDiry, lstMed, "*.*", true);
            // Font size box limited to the range in gM.mFontSizes; txtSize_KeyUp and
            // txtSize_KeyPress read its SngValue to resize the selection.
            mTxtSize = new cTxtNumWin(txtSize, true, true, true, gM.mFontSizes.SizeMin, gM.mFontSizes.SizeMax, 1, 3, 10, true);
            mVideo = gM.AudioVideo.CreateNewVideoPlayer();
            mbInitializeDone = Win.cMonoProblemWin.EarlyInitializeDone;

            // Two entry viewers, each pairing a picture box with its own vertical scroll bar.
            cVDispUI[] voVDisp = { new Win.VP.cVDispWin(mSession, picView_1, vscView_1),
                new Win.VP.cVDispWin(mSession, picView_2, vscView_2) };

            // One wrapper per media type, in the order Aud, Pic, Vid, Txt, Pho, each bundling the
            // no/old/new/reference option buttons, key and source fields, restore and add-source
            // buttons of that tab. CurMedType casts the tab index straight to gM.nMT, so the tab
            // pages must follow the same enum order.
            cMediaRefUI[] voMediaRefUI = {
                new Win.Editing.cMediaRefWin(gM.nMT.Aud, optNoAud, optOldAud, optNewAud, optRefAud, txtOldKeyAud, lblOldSourceAud, txtOldSourceAud,
                    txtNewKeyAud, lblNewSourceAud, cboNewSourceAud, txtRefKeyAud, lblRefSourceAud, txtRefSourceAud, cmdRestoreAud, cmdAddSourceAud, ToolTip1),
                new Win.Editing.cMediaRefWin(gM.nMT.Pic, optNoPic, optOldPic, optNewPic, optRefPic, txtOldKeyPic, lblOldSourcePic, txtOldSourcePic,
                    txtNewKeyPic, lblNewSourcePic, cboNewSourcePic, txtRefKeyPic, lblRefSourcePic, txtRefSourcePic, cmdRestorePic, cmdAddSourcePic, ToolTip1),
                new Win.Editing.cMediaRefWin(gM.nMT.Vid, optNoVid, optOldVid, optNewVid, optRefVid, txtOldKeyVid, lblOldSourceVid, txtOldSourceVid,
                    txtNewKeyVid, lblNewSourceVid, cboNewSourceVid, txtRefKeyVid, lblRefSourceVid, txtRefSourceVid, cmdRestoreVid, cmdAddSourceVid, ToolTip1),
                new Win.Editing.cMediaRefWin(gM.nMT.Txt, optNoTxt, optOldTxt, optNewTxt, optRefTxt, txtOldKeyTxt, lblOldSourceTxt, txtOldSourceTxt,
                    txtNewKeyTxt, lblNewSourceTxt, cboNewSourceTxt, txtRefKeyTxt, lblRefSourceTxt, txtRefSourceTxt, cmdRestoreTxt, cmdAddSourceTxt, ToolTip1),
                new Win.Editing.cMediaRefWin(gM.nMT.Pho, optNoPho, optOldPho, optNewPho, optRefPho, txtOldKeyPho, lblOldSourcePho, txtOldSourcePho,
                    txtNewKeyPho, lblNewSourcePho, cboNewSourcePho, txtRefKeyPho, lblRefSourcePho, txtRefSourcePho, cmdRestorePho, cmdAddSourcePho, ToolTip1) };

            mU.New2(voVDisp[0], voVDisp[1], voMediaRefUI);

            // Record and replay buttons get small-size record handling; mouse down/up on record
            // and a click on replay go to CmdRecord_MouseDown, CmdRecord_MouseUp and CmdReplay.
            cControlBlockWin voControlBlock = new cControlBlockWin();
            voControlBlock.Init(ToolTip1, null, null);
            voControlBlock.InitRecord(cmdRecord, cmdReplay, null, null, null, null,
                cControlBlock.nRecordSize.Small, CmdRecord_MouseDown, CmdRecord_MouseUp, CmdReplay);
            mControlBlock = voControlBlock;

            // With the V7 skin the form, both split panels and the mark panel take system control
            // colours, while the controls panel uses the skin's content background.
            if (gM.Skin.V7)
            {
                this.SetColorV7(this);
                this.SetColorV7(spcMedia.Panel1);
                this.SetColorV7(spcMedia.Panel2);
                this.SetColorV7(pnlMark);
                pnlControls.BackColor = Vok.Core.UI.cSkin.moCONTENT_BACK;
            }
            mControlsV7 = new cControlsV7Win(this, null, new Button[] { cmdRecord, cmdReplay });

            Win.cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2269, "Text mit Media-Dateien verknüpfen"));
            mSession.W.ResolveColors(this, meForm);
            // The publisher-recording box is shown and checked together, or hidden and unchecked
            // together, so a hidden box never stays checked.
            if (gV.Confirm(false))
            {
                chkRecordForPublisher.Visible = true;
                chkRecordForPublisher.Checked = true;
            }
            else
            {
                chkRecordForPublisher.Visible = false;
                chkRecordForPublisher.Checked = false;
            }

            cboFont.Items.Clear();
            mbChangingCbo = true; // no RTF-Selection change
            mbChangingCbo = false;
            // Every installed font family name is listed; SetCbo is then called with -1.
            foreach (FontFamily oFontFamily in System.Drawing.FontFamily.Families)
                cboFont.Items.Add(oFontFamily.Name);
            gF.SetCbo(cboFont, -1);

            // Both lists are filled from '#'-separated resource strings. cboPattern starts at
            // index 2, the entry tabMedia_SelectedIndexChanged checks before calling
            // PatternChanged again for a new media type.
            gF.CboFill(cboMarkFilter, mUI.Res(2270, "(Media beliebig)#Ohne Audio#Ohne Bild#Ohne Video#Ohne Text#Ohne Lautschrift#Mit Audio#Mit Bild#Mit Video#Mit Text#Mit Lautschrift"), 0);
            gF.CboFill(cboPattern, mUI.Res(2271, "Alle Dateien (*.*)#Alle Media-Dateien#Dieser Media-Typ"), 2);

            cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px); // !! always from standard position

            // From here on the guarded event handlers act on user input.
            mbInitializeDone = true;
        } // New

        /// <summary>
        /// Gives a control the standard system background and text colours; used only for the V7
        /// skin.
        /// </summary>
        private void SetColorV7(Control vctr)
        {
            vctr.BackColor = SystemColors.Control;
            vctr.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Runs one editing session: mU.PrepareShow must come first because the style names,
        /// selection count and start entry read below come from mU. ShowModalForm blocks until the
        /// form is closed, after which mU.EndShow finishes the session.
        /// </summary>
        internal void Show(uMedia.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);
            if (gV.Confirm(false))
                cFormsWin.SetFrmBounds(this, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

            // Setting the split panels' minimum sizes can throw when they do not fit the
            // container's current size; the exception is swallowed and the previous minimums stay.
            try
            {
                spcMedia.Panel1MinSize = chkMarkInf.Bottom + cOS.Pix(4);
                spcMedia.Panel2MinSize = 280;
            }
            catch
            {
            }
            
            // The gap, right, wrong and info mark boxes are shown only when the session's
            // Media_MarkGapAndAdd option is on.
            bool vbMarkGapAndAdd = mSession.mShow.Media_MarkGapAndAdd;
            chkMarkGap.Visible = vbMarkGapAndAdd;
            chkMarkRig.Visible = vbMarkGapAndAdd;
            chkMarkWro.Visible = vbMarkGapAndAdd;
            chkMarkInf.Visible = vbMarkGapAndAdd;

            chkMarkLang1.Text = vArgs.Lang1Caption;
            chkMarkLang2.Text = vArgs.Lang2Caption;

            cboStyle.Items.Clear();
            cboStyle.Items.AddRange(mU.VFStyleNames());
            // After Items.Clear the selected index is -1, so with at least one style name iStyle
            // is 0 (first style selected); with no styles it stays -1.
            int iStyle = cboStyle.Items.Count > 0 && cboStyle.SelectedIndex < 0 ? 0 : -1;
            gF.SetCbo(cboStyle, iStyle);

            OptionsSet();
            mbChangingVscNum = true; // no event handling from the set-off of Max
            // Entry number range runs from 1 to the count of selected entries, e.g. 5 selected
            // entries give 1 to 5.
            gF.ScrollBarMinMaxLarge(vscNum, 1, vArgs.SelectionCount, 1);
            mbChangingVscNum = false;

            // Viewer setup, current entry and start position must precede BeginVMeds, which loads
            // the media of that entry.
            InitializeEntryViewer();
            SetCurEntry(mU.StartSelItem);
            mU.MoveToStartPosition();

            BeginVMeds(true);

            // The requested media type is clamped to the five tabs, e.g. a value of 7 selects tab
            // 4. Calling the handler directly makes mU.MedTypeChanged run even when the selected
            // tab did not change.
            gF.SetTab(tabMedia, gV.MinMaxInt((int)vArgs.MedType, 0, 4));
            tabMedia_SelectedIndexChanged(null, null);

            mSession.W.ShowModalForm(meForm, this);

            mU.EndShow();
        } // Show

        /// <summary>
        /// Hides Form.Size so that each resize set through a wMedia reference first lets cFormsWin
        /// adjust the auto-scale mode; sets made through a plain Form reference go straight to the
        /// base property.
        /// </summary>
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
            set
            {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        } // Size
        /// <summary>
        /// Same as Size, for the client area.
        /// </summary>
        public new System.Drawing.Size ClientSize
        {
            get { return base.ClientSize; }
            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        } // ClientSize

        /// <summary>
        /// Reloads the media file list each time the form is activated, so the list reflects the
        /// directory's current contents.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
            mFilMed.RefreshList();
        } // Form_Activated

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.Media);
        } // Form_Shown

        /// <summary>
        /// Escape ends editing through OK() and is marked handled so no other control acts on it.
        /// </summary>
        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                OK();
                e.Handled = true;
            }
        } // Form_KeyPress

        /// <summary>
        /// A user close (close box, Alt+F4) is turned into OK() and the close itself is cancelled,
        /// leaving closing to OK().
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gF.UserIsClosing(e))
            {
                OK();
                e.Cancel = true;
            }
        } // Form_FormClosing

        /// <summary>
        /// Shows the session hint instead; cancelling stops the form from entering the
        /// question-mark help-cursor mode.
        /// </summary>
        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            e.Cancel = true;
        } // Form_HelpButtonClicked

        /// <summary>
        /// Applies the chosen family to the selection while keeping its size and style.
        /// SelectionFont is null when the selection mixes fonts, so the box's base font supplies
        /// size and style then.
        /// </summary>
        private void cboFont_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (!mbInitializeDone || mbChangingCbo)
                return; // no RTF-Selection change
            if (gV.StrHasContent(cboFont.Text))
            {
                Font oSelFont = rtfInput.SelectionFont ?? rtfInput.Font;
                rtfInput.SelectionFont = gV.NewSecureFont(cboFont.Text, oSelFont.SizeInPoints, oSelFont.Style);
            }
            FocusRtfInput(true);
        } // cboFont_SelectedIndexChanged

        private void cboPattern_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (mbInitializeDone)
                PatternChanged();
        } // cboPattern_SelectedIndexChanged
        /// <summary>
        /// Asks mU for the file pattern of the chosen entry (all files, all media files, or the
        /// current media type) and applies it to the file list.
        /// </summary>
        private void PatternChanged()
        {
            mFilMed.Pattern = mU.SuggestedMedFilePattern(cboPattern.SelectedIndex);
        } // PatternChanged

        /// <summary>
        /// Applies the chosen style's font and text colour to the selection and switches bullets
        /// off; a negative index (nothing selected) does nothing.
        /// </summary>
        private void cboStyle_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (!mbInitializeDone || mbChangingCboStyle)
                return; // no RTF-Selection change
            int iSty = cboStyle.SelectedIndex;
            if (iSty < 0)
                return;

            rtfInput.SelectionFont = mU.VFStys.StyToFontForControl(iSty, 0, true);
            cMonoProblemWin.RTF_SelectionColor_set(rtfInput, mU.VFStys.mSty[iSty].TextColor(mSession.mColors));
            cMonoProblemWin.RTF_SelectionBullet_set(rtfInput, false);

            // wenn man im Text markiert hat, will man meist diesen Stil darauf anwenden, nicht einen neuen Bereich zu markieren
            FocusRtfInput(false);
        } // cboStyle_SelectedIndexChanged

        /// <summary>
        /// These four buttons only forward to mU, which works on the current audio selection.
        /// </summary>
        private void cmdCutNotSel_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdCutNotSel();
        } // cmdCutNotSel_Click

        private void cmdCutSel_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdCutSel();
        } // cmdCutSel_Click

        private void cmdOK_Click(System.Object sender, System.EventArgs e)
        {
            OK();
        } // cmdOK_Click

        private void cmdPlayNotSel_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdPlayNotSel();
        } // cmdPlayNotSel_Click

        private void cmdPlaySel_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdPlaySel();
        } // cmdPlaySel_Click

        /// <summary>
        /// The colour label doubles as swatch: the dialog opens with its current colour, and on OK
        /// both the label and the selection take the new colour. Errors go to ErrorMsgDev instead
        /// of propagating.
        /// </summary>
        private void lblColor_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                cOS.cColorDialogResult oColorResult = gM.OS.ShowColorDialog(lblColor.BackColor, true, false, false, false);
                if (oColorResult.OK)
                {
                    lblColor.BackColor = oColorResult.Color;
                    cMonoProblemWin.RTF_SelectionColor_set(rtfInput, oColorResult.Color);
                    RtfInputChanged(true);
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
            }
        } // lblColor_Click

        /// <summary>
        /// Marks one alignment button active and applies that alignment. Example: viIAlign 1 sets
        /// mbAlign to false, true, false, colours the center button SystemHighlight and the others
        /// SystemHighlightCmd, and centres the selection. A value outside 0 to 2 leaves all flags
        /// false and the alignment unchanged, but still reports a change.
        /// </summary>
        private void SwitchAlign(int viIAlign)
        {
            for (int i = 0; i <= 2; i++)
            {
                mbAlign[i] = i == viIAlign;
                Color vcol = default(Color);
                if (i == viIAlign)
                {
                    vcol = mSession.mColors.ColCmd(Vok.Core.UI.cColors.nType.SystemHighlight);
                }
                else
                {
                    vcol = mSession.mColors.ColCmd(Vok.Core.UI.cColors.nType.SystemHighlightCmd);
                }
                cmdAlign[i].BackColor = vcol;
            }
            switch (viIAlign)
            {
                case 0:
                    rtfInput.SelectionAlignment = HorizontalAlignment.Left;
                    break;
                case 1:
                    rtfInput.SelectionAlignment = HorizontalAlignment.Center;
                    break;
                case 2:
                    rtfInput.SelectionAlignment = HorizontalAlignment.Right;
                    break;
            }
            RtfInputChanged(true);
        } // SwitchAlign


        /// <summary>
        /// Finds which of the three buttons raised the click by reference and passes its index.
        /// </summary>
        private void cmdAlign_Click(System.Object sender, System.EventArgs e)
        {
            for (int i = 0; i <= 2; i++)
            {
                if (sender == cmdAlign[i])
                {
                    SwitchAlign(i);
                }
            }
        } // cmdAlign_Click

        private void cmdBold_Click(System.Object sender, System.EventArgs e)
        {
            SwitchBold();
        } // cmdBold_Click

        private void cmdBullet_Click(System.Object sender, System.EventArgs e)
        {
            SwitchBullet();
        } // cmdBullet_Click

        private void cmdItalic_Click(System.Object sender, System.EventArgs e)
        {
            SwitchItalic();
        } // cmdItalic_Click

        private void cmdUnderline_Click(System.Object sender, System.EventArgs e)
        {
            SwitchUnderline();
        } // cmdUnderline_Click

        private void cmdStrikethru_Click(System.Object sender, System.EventArgs e)
        {
            SwitchStrikethru();
        } // cmdStrikethru_Click

        /// <summary>
        /// Sets or clears one style flag on the selection's font, keeping the other flags. Example:
        /// a Bold|Italic selection with Italic and vbActivate false becomes Bold only.
        /// </summary>
        private void RtfInputSetSelectionFont(bool vbActivate, FontStyle veProp)
        {
            Font oSelFont = rtfInput.SelectionFont ?? rtfInput.Font;
            FontStyle e = vbActivate ? oSelFont.Style | veProp : oSelFont.Style & ~veProp;
            rtfInput.SelectionFont = gV.NewSecureFont(oSelFont, e);
        } // RtfInputSetSelectionFont

        private void picOscillation_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PicOscillation_MouseDown(e);
        } // picOscillation_MouseDown

        /// <summary>
        /// Dragging with the left or right button held repeats the mouse-down logic so the
        /// selection edge follows the pointer; other buttons and plain moves are ignored.
        /// </summary>
        private void picOscillation_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                PicOscillation_MouseDown(e);
        } // picOscillation_MouseMove

        /// <summary>
        /// mU maps the x position over the box width to the audio selection and returns true when
        /// something changed; only then are the audio buttons re-enabled and the waveform
        /// repainted.
        /// </summary>
        private void PicOscillation_MouseDown(MouseEventArgs e)
        {
            if (mU.PicOscillation_MouseDown(e.X, picOscillation.ClientRectangle.Width, e.Button == MouseButtons.Left, e.Button == MouseButtons.Right))
            {
                AudioCmdEnable();
                PicOscillationInvalidate();
            }
        } // PicOscillation_MouseDown

        private void picOscillation_MouseUp(object sender, MouseEventArgs e)
        {
            mU.PicOscillation_MouseUp();
        } // picOscillation_MouseUp

        /// <summary>
        /// Tab index cast to the media type; only valid while the tab order matches gM.nMT.
        /// </summary>
        private gM.nMT CurMedType
        {
            get { return (gM.nMT)tabMedia.SelectedIndex; }
        } // CurMedType
        /// <summary>
        /// During a recording the first tab is forced back, so the media type handled below is the
        /// one of tab 0. The phonetic tab hides the file list and pattern box; with the
        /// per-media-type pattern chosen the pattern is recomputed, and a non-empty path from mU
        /// moves the file list there.
        /// </summary>
        private void tabMedia_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (!mbInitializeDone)
                return;
            if (mU.IsRecordingInProgress)
                tabMedia.SelectedTab = tabMedia.TabPages[0];

            gM.nMT eMT = CurMedType;
            string vsPath = mU.MedTypeChanged(eMT);
            bool vbIsText = eMT == gM.nMT.Pho;
            mFilMed.Visible = !vbIsText;
            cboPattern.Visible = !vbIsText;
            if (!vbIsText && cboPattern.SelectedIndex == 2)
                PatternChanged();
            if (gV.StrHasContent(vsPath))
                mFilMed.Diry = vsPath;
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.Media);
        } // tabMedia_SelectedIndexChanged

        /// <summary>
        /// Enter validates the size box and applies its value to the selection; if creating the
        /// font throws, the error is reported and 12 pt is used instead.
        /// </summary>
        private void txtSize_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                mTxtSize.Validating();
                Font oSelFont = rtfInput.SelectionFont ?? rtfInput.Font;
                try
                {
                    rtfInput.SelectionFont = gV.NewSecureFont(oSelFont.Name, mTxtSize.SngValue, oSelFont.Style);
                    FocusRtfInput(true);
                }
                catch (Exception ex)
                {
                    gM.ErrorMsgDev(ex, "", "");
                    rtfInput.SelectionFont = gV.NewSecureFont(oSelFont.Name, 12, oSelFont.Style);
                    FocusRtfInput(true);
                }
                e.Handled = true;
            }
        } // txtSize_KeyPress

        /// <summary>
        /// Applies the size live while typing, but only when the value lies within the box's
        /// minimum and maximum; partial input outside that range is left alone.
        /// </summary>
        private void txtSize_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                Font oSelFont = rtfInput.SelectionFont ?? rtfInput.Font;
                if (gV.IntervalContains(mTxtSize.SngValue, mTxtSize.MinValue, mTxtSize.MaxValue, true))
                    rtfInput.SelectionFont = gV.NewSecureFont(oSelFont.Name, mTxtSize.SngValue, oSelFont.Style);
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", "");
            }
        } // txtSize_KeyUp

        private void rtfInput_Click(System.Object sender, System.EventArgs e)
        {
            ShowCurStyle(true);
        } // rtfInput_Click

        private void rtfInput_Enter(System.Object sender, System.EventArgs e)
        {
            if (!mbSuppressRtfInputEnter)
                ShowCurStyle(true);
        } // rtfInput_Enter

        private void rtfInput_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            RtfInputChanged(false);
        } // rtfInput_KeyPress

        private void rtfInput_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ShowCurStyle(true);
        } // rtfInput_KeyUp

        private void txtPho_Click(System.Object sender, System.EventArgs e)
        {
            picPhonEx.Invalidate();
        } // txtPho_Click

        /// <summary>
        /// Selects the whole text of the entered box and remembers which box it was, so the
        /// examples pane repaints for that box's language.
        /// </summary>
        private void txtPho_Enter(System.Object sender, System.EventArgs e)
        {
            int vi = Array.IndexOf(txtPhos, sender);
            txtPhos[vi].SelectionStart = 0;
            txtPhos[vi].SelectionLength = Math.Max(txtPhos[vi].Text.Length, 0);
            mjLastRtfPho = vi;
            picPhonEx.Invalidate();
        } // txtPho_Enter

        private void txtPho_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            picPhonEx.Invalidate();
            TxtPho_KeyUp();
        } // txtPho_KeyUp

        /// <summary>
        /// Text starting with "HAPI:" in the first phonetic box, whichever box was entered last,
        /// gets a message from mU instead of examples. Otherwise examples are drawn for the IPA
        /// language of the last-entered box, using its text and current selection; a language
        /// without examples gets a cleared pane.
        /// </summary>
        private void picPhonEx_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            string vsIPA = txtPhos[0].Text;
            bool vbIsHapi = gV.StrBeginsWithB(vsIPA, "HAPI:");
            if (vbIsHapi)
            {
                mU.PicPhonEx_PaintMsg(e.Graphics, picPhonEx.ClientSize);
            }
            else
            {
                Vok.Core.Med.cIpa.nLang vIpaLang = mU.RtfPhoIpaLang(mjLastRtfPho);
                mPhonExamples = gM.mIpa.PhonExamples(vIpaLang);
                if (mPhonExamples == null)
                {
                    Vok.Core.Med.cIpaPhonExamples.PaintClear(e.Graphics, mSession.mColors);
                }
                else
                {
                    mPhonExamples.Paint(e.Graphics, mSession.mColors, picPhonEx.ClientSize, vIpaLang, txtPhos[mjLastRtfPho].Text, txtPhos[mjLastRtfPho].SelectionStart, txtPhos[mjLastRtfPho].SelectionLength);
                }
            }
        } // picPhonEx_Paint

        /// <summary>
        /// Waveform drawing is left entirely to mU, given the box's client size and background
        /// colour.
        /// </summary>
        private void picOscillation_Paint(object sender, PaintEventArgs e)
        {
            mU.PicOscillation_Paint(e.Graphics, picOscillation.ClientSize, picOscillation.BackColor);
        } // picOscillation_Paint

        }

}
