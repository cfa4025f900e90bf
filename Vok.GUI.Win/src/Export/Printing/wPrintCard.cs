/*
 * Lets the user edit the options for printing vocabulary cards inside an output frame and draws
 * both sides of a card from them. All work is done on mOpt, which the preview paint handlers, the
 * file list callbacks and the print and preview calls all read. Show sets up the file list, fills
 * the lists that depend on the arguments, loads the options with mU.InitOptions and pushes them
 * into the controls with FromOpt. Every option control goes through OptionControl_Changed, which
 * copies the controls into mOpt and redraws the drawing. Start, ShowPreview and HideUserControl
 * call OptionsGet first, so the options are validated, copied and stored in the preferences before
 * they are used.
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

namespace Vok.GUI.Win.Export.Printing
{
    /// <summary>
    /// Output frame panel for printing vocabulary cards: the grid of cards on a page, the content
    /// and cut lines of front and back, the font range, the headers and footers, with a drawing of
    /// both sides. Printing runs in wPrintCardInfo.
    /// </summary>
    internal class wPrintCard : UserControl, IwExport
    {
        private const cForms.nForm meForm = cForms.nForm.PrintCard;
        private uPrintCard mU;
        private bool mbInitializeDone;
        /// <summary>
        /// Above zero while FromOpt writes the controls, so the change events it fires do not copy
        /// half-set controls back into mOpt.
        /// </summary>
        private int miChanging;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private IwOutputFrame mwOutputFrame;
        private uPrintCard.cShowArgs mShowArgs;
        /// <summary>
        /// The single working copy of the options: controls, previews, header dialog, format
        /// dialogs and settings files all read or write this object.
        /// </summary>
        private cPrintCardOpt mOpt = new cPrintCardOpt();

        private cTxtNum mTxtXDiv;
        private cTxtNum mTxtYDiv;
        private cTxtNum mTxtXBorder;
        private cTxtNum mTxtYBorder;
        private cTxtNum mTxtExpMin;
        private cTxtNum mTxtExpMax;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label[] mlblNum;
        private TextBox txtXDiv, txtYDiv, txtXBorder, txtYBorder, txtExpMin, txtExpMax;
        private Label lblXAlign, lblYAlign, lblFront, lblBack;
        private ComboBox cboXAlign, cboYAlign, cboVocFront, cboLineFront, cboVocBack, cboLineBack, cboHeader;
        private Button cmdFormatFront, cmdFormatBack, cmdHeader, cmdStandard;
        private CheckBox chkOnlyPrintable, chkLeaveBlank, chkUpsideDown, chkLandscape;
        private PictureBox picFront, picBack;
        private Label lblPages;

        internal wPrintCard(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uPrintCard(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mTxtXDiv = new cTxtNumWin(txtXDiv, true, true, true, 1, 10, 1, 2, 2);
            mTxtYDiv = new cTxtNumWin(txtYDiv, true, true, true, 1, 20, 1, 2, 4);
            mTxtXBorder = new cTxtNumWin(txtXBorder, true, true, true, 0d, 50d, 1d, 5d, 10d);
            mTxtYBorder = new cTxtNumWin(txtYBorder, true, true, true, 0d, 50d, 1d, 5d, 10d);
            mTxtExpMin = new cTxtNumWin(txtExpMin, true, true, true, 4d, 72d, 1d, 4d, cPrintCardOpt.mfPREF_EXP_MIN, true);
            mTxtExpMax = new cTxtNumWin(txtExpMax, true, true, true, 4d, 72d, 1d, 4d, cPrintCardOpt.mfPREF_EXP_MAX, true);
            // The item order follows the values read by cPrintCard: alignment 0..2 (left/top,
            // centre, right/bottom), content 0..2 (language 1, language 2, nothing), lines 0..4
            // (solid, dashed, dotted, none, corner marks).
            gF.CboFill(cboXAlign, mUI.Res(9598, "linksbündig") + "#" + mUI.Res(9599, "zentriert") + "#" + mUI.Res(9600, "rechtsbündig"));
            gF.CboFill(cboYAlign, cUI.NoRes("oben#Mitte#unten"));
            string sLines = cUI.NoRes("Durchgezogene Linien#Gestrichelte Linien#Gepunktete Linien#Keine Linien#Nur Schnittmarken");
            gF.CboFill(cboLineFront, sLines);
            gF.CboFill(cboLineBack, sLines);
            mControlsV7 = new cControlsV7Win(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm);
            mSession.W.ResolveColors(this, meForm);
            if (gM.Skin.V7)
            {
                BackColor = cSkinWin.moOUTPUT_CONTENT_BACK;
            }
            mU.New2(mOpt);
            mbInitializeDone = true;
        }

        public void Show(IwOutputFrame vwOutputFrame, uPrintCard.cShowArgs vArgs)
        {
            mwOutputFrame = vwOutputFrame;
            mShowArgs = vArgs;
            // The file list loads and saves option files through FileListLoad and FileListSave,
            // which work on mOpt.
            vArgs.mFileList.Initialize(mSession, cFileList.nType.PrintCard, FileListLoad, FileListSave);
            mU.PrepareShow(vArgs);
            // The content items hold the language captions from the arguments, so they are rebuilt
            // on each Show and not filled once in the constructor.
            string sContent = vArgs.Lang1Caption + "#" + vArgs.Lang2Caption + "#" + cUI.NoRes("(kein Inhalt)");
            gF.CboFill(cboVocFront, sContent);
            gF.CboFill(cboVocBack, sContent);
            // Cleared because Show can run more than once. The entries go front positions first,
            // then back positions, and cmdHeader_Click turns the index back into side and position
            // on that order.
            cboHeader.Items.Clear();
            foreach (cPrintCardHeader.nSide eSide in new[] { cPrintCardHeader.nSide.Front, cPrintCardHeader.nSide.Reverse })
            {
                for (int i = 0; i < cPrintCardHeaders.miN_POSITION; i++)
                {
                    cPrintCardHeader oHeader = eSide == cPrintCardHeader.nSide.Front ? mU.Headers.mHeaderFront[i] : mU.Headers.mHeaderReverse[i];
                    cboHeader.Items.Add((eSide == cPrintCardHeader.nSide.Front ? lblFront.Text : lblBack.Text) + " " + oHeader.Title(mUI));
                }
            }
            gF.SetCbo(cboHeader, 0);
            // The controls are filled before ShowExportForm, so the panel first appears with the
            // loaded options.
            mU.InitOptions(mOpt);
            FromOpt(mOpt);
            mSession.W.ShowExportForm(meForm, this, mU, this);
        }

        public void FormShown()
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.PrintCard);
        }

        private void FromOpt(cPrintCardOpt vOpt)
        {
            miChanging++;
            mTxtXDiv.IntValue = vOpt.miXDiv;
            mTxtYDiv.IntValue = vOpt.miYDiv;
            mTxtXBorder.SngValue = vOpt.mfXBorder;
            mTxtYBorder.SngValue = vOpt.mfYBorder;
            mTxtExpMin.SngValue = vOpt.mfExpMin;
            mTxtExpMax.SngValue = vOpt.mfExpMax;
            gF.SetCbo(cboXAlign, vOpt.miXAlign);
            gF.SetCbo(cboYAlign, vOpt.miYAlign);
            gF.SetCbo(cboVocFront, vOpt.miVocIndexFront);
            gF.SetCbo(cboLineFront, vOpt.miLineIndexFront);
            gF.SetCbo(cboVocBack, vOpt.miVocIndexBack);
            gF.SetCbo(cboLineBack, vOpt.miLineIndexBack);
            chkOnlyPrintable.Checked = vOpt.mbOnlyPrintable;
            chkLeaveBlank.Checked = vOpt.mbLeaveBlank;
            chkUpsideDown.Checked = vOpt.mbUpsideDown;
            chkLandscape.Checked = vOpt.mbLandscape;
            mU.Headers.CopyFrom(vOpt.mHeaders);
            miChanging--;
            // The drawing is refreshed once at the end instead of once per control write.
            RefreshDraft();
        }

        private void ToOpt(cPrintCardOpt vOpt)
        {
            vOpt.miXDiv = mTxtXDiv.IntValue;
            vOpt.miYDiv = mTxtYDiv.IntValue;
            vOpt.mfXBorder = mTxtXBorder.SngValue;
            vOpt.mfYBorder = mTxtYBorder.SngValue;
            vOpt.mfExpMin = mTxtExpMin.SngValue;
            vOpt.mfExpMax = mTxtExpMax.SngValue;
            // Math.Max turns SelectedIndex -1 (no selection) into the first item, so mOpt never
            // holds a negative index.
            vOpt.miXAlign = Math.Max(cboXAlign.SelectedIndex, 0);
            vOpt.miYAlign = Math.Max(cboYAlign.SelectedIndex, 0);
            vOpt.miVocIndexFront = Math.Max(cboVocFront.SelectedIndex, 0);
            vOpt.miLineIndexFront = Math.Max(cboLineFront.SelectedIndex, 0);
            vOpt.miVocIndexBack = Math.Max(cboVocBack.SelectedIndex, 0);
            vOpt.miLineIndexBack = Math.Max(cboLineBack.SelectedIndex, 0);
            vOpt.mbOnlyPrintable = chkOnlyPrintable.Checked;
            vOpt.mbLeaveBlank = chkLeaveBlank.Checked;
            vOpt.mbUpsideDown = chkUpsideDown.Checked;
            vOpt.mbLandscape = chkLandscape.Checked;
            vOpt.mHeaders.CopyFrom(mU.Headers);
            // ToOpt reads mShowArgs, so it must not run before Show; the guard in
            // OptionControl_Changed depends on this.
            vOpt.msFileDescription = mShowArgs.FileDescription;
        }

        private void RefreshDraft()
        {
            // The page count needs the frame's selection count, so before Show only the two
            // pictures are invalidated.
            if (mwOutputFrame != null)
            {
                lblPages.Text = mU.CalcPagesText(mOpt, mwOutputFrame.CurSelectionCount);
            }
            picFront.Invalidate();
            picBack.Invalidate();
        }

        private void OptionControl_Changed(object sender, EventArgs e)
        {
            // Changes are ignored while the constructor is still running, while FromOpt is writing
            // the controls, and before Show has set mShowArgs.
            if (mbInitializeDone && miChanging == 0 && mShowArgs != null)
            {
                ToOpt(mOpt);
                RefreshDraft();
            }
        }

        private void picFront_Paint(object sender, PaintEventArgs e)
        {
            // The flag selects the side (true here, false for the back). The painting reads only
            // mOpt, so a change becomes visible once it is in mOpt and the picture is invalidated.
            mU.PicPage_Paint(e.Graphics, true, picFront.ClientSize.Width, picFront.ClientSize.Height, mOpt);
        }

        private void picBack_Paint(object sender, PaintEventArgs e)
        {
            mU.PicPage_Paint(e.Graphics, false, picBack.ClientSize.Width, picBack.ClientSize.Height, mOpt);
        }

        private void ChangeOutSimple(int viSide)
        {
            // Index 0 is the front and 1 the back. A null result leaves mOpt as it is and skips
            // the redraw.
            cOutSimpleOpt oResult = mSession.W.WOutSimple.Show(mU.WOutSimpleShowArgs(mOpt.mOutSimple[viSide]));
            if (oResult != null)
            {
                mOpt.mOutSimple[viSide].CopyFrom(oResult);
                RefreshDraft();
            }
        }

        private void cmdFormatFront_Click(object sender, EventArgs e)
        {
            ChangeOutSimple(0);
        }

        private void cmdFormatBack_Click(object sender, EventArgs e)
        {
            ChangeOutSimple(1);
        }

        /// <summary>
        /// The list holds the six positions of the front, then those of the back.
        /// </summary>
        private void cmdHeader_Click(object sender, EventArgs e)
        {
            // If miN_POSITION is 6, index 8 gives the back side and position 8 % 6 = 2.
            int i = Math.Max(cboHeader.SelectedIndex, 0);
            var eSide = i < cPrintCardHeaders.miN_POSITION ? cPrintCardHeader.nSide.Front : cPrintCardHeader.nSide.Reverse;
            var ePosition = (cPrintCardHeader.nPosition)(i % cPrintCardHeaders.miN_POSITION);
            mSession.W.WPrintCardHeader.Show(mU.WPrintCardHeaderShowArgs(eSide, ePosition));
            // The header dialog works on mU.Headers; ToOpt then copies those headers and every
            // control value into mOpt, whatever the dialog returned.
            ToOpt(mOpt);
            RefreshDraft();
        }

        private void cmdStandard_Click(object sender, EventArgs e)
        {
            mU.CmdStandard(mOpt);
            // CmdStandard resets mOpt; FromOpt then shows the reset values and redraws.
            FromOpt(mOpt);
        }

        private void OptionsGet()
        {
            // Pending edits in the controls are validated before ToOpt reads them, so text still
            // being typed is not read half-finished.
            gF.ValidateControls(this);
            ToOpt(mOpt);
            mU.StoreOptionsToPrefs(mOpt);
        }

        public void Start(cSelection vSelection, cOutputFrame.nCmd veCmd)
        {
            OptionsGet();
            mSession.W.WPrintCardInfo.Show(mU.WPrintCardInfoShowArgs(vSelection, mOpt));
        }

        public void ShowPreview(cSelection vSelection)
        {
            OptionsGet();
            mSession.W.WPreview.Show(mU.WPreviewShowArgs(vSelection, mOpt));
        }

        public void SelectionChanged()
        {
            RefreshDraft();
        }

        public void SortChanged()
        {
        }

        public void HideUserControl()
        {
            // The options are stored in the preferences before mU.EndShow and before the panel is
            // hidden.
            OptionsGet();
            mU.EndShow();
            mSession.W.FormHide(this, meForm, true);
        }

        private cFileList.cLoadSettingsResult FileListLoad(string vsPth)
        {
            // FromOpt runs even when Load reports an error, and the controls show whatever mOpt
            // holds afterwards; the error code goes back to the file list together with the
            // description.
            int eError = mOpt.Load(vsPth, mUI);
            FromOpt(mOpt);
            return new cFileList.cLoadSettingsResult(eError, mOpt.msFileDescription);
        }

        private int FileListSave(string vsPth)
        {
            // The controls are copied into mOpt first, so the file gets what the user sees,
            // including the file description.
            ToOpt(mOpt);
            return mOpt.Save(vsPth, mUI);
        }

        internal void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (mwOutputFrame != null)
            {
                mwOutputFrame.GenKeyPress(e, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each numeric label and text box is placed by index: i % 2 picks the column and i / 2 the
        /// row, so index 3 sits at x = 152 + 210 = 362 and y = 10 + 26 = 36. The header list is the
        /// only list not connected to OptionControl_Changed: choosing an entry only picks what
        /// cmdHeader edits and changes no option.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            txtXDiv = new TextBox(); txtYDiv = new TextBox(); txtXBorder = new TextBox();
            txtYBorder = new TextBox(); txtExpMin = new TextBox(); txtExpMax = new TextBox();
            lblXAlign = new Label(); lblYAlign = new Label(); lblFront = new Label(); lblBack = new Label();
            cboXAlign = new ComboBox(); cboYAlign = new ComboBox(); cboVocFront = new ComboBox();
            cboLineFront = new ComboBox(); cboVocBack = new ComboBox(); cboLineBack = new ComboBox();
            cboHeader = new ComboBox();
            cmdFormatFront = new Button(); cmdFormatBack = new Button(); cmdHeader = new Button(); cmdStandard = new Button();
            chkOnlyPrintable = new CheckBox(); chkLeaveBlank = new CheckBox(); chkUpsideDown = new CheckBox(); chkLandscape = new CheckBox();
            picFront = new PictureBox(); picBack = new PictureBox(); lblPages = new Label();
            SuspendLayout();
            TextBox[] aNum = { txtXDiv, txtYDiv, txtXBorder, txtYBorder, txtExpMin, txtExpMax };
            string[] asNum = { cUI.NoRes("Spalten:"), cUI.NoRes("Zeilen:"), cUI.NoRes("Rand links/rechts (mm):"), cUI.NoRes("Rand oben/unten (mm):"), cUI.NoRes("Schriftgröße min.:"), cUI.NoRes("Schriftgröße max.:") };
            mlblNum = new Label[aNum.Length];
            for (int i = 0; i < aNum.Length; i++)
            {
                mlblNum[i] = new Label();
                mlblNum[i].Location = new Point(12 + (i % 2) * 210, 14 + (i / 2) * 26);
                mlblNum[i].Size = new Size(140, 18);
                mlblNum[i].Text = asNum[i];
                aNum[i].Location = new Point(152 + (i % 2) * 210, 10 + (i / 2) * 26);
                aNum[i].Size = new Size(48, 20);
                aNum[i].TextChanged += OptionControl_Changed;
                Controls.Add(mlblNum[i]);
                Controls.Add(aNum[i]);
            }
            lblXAlign.Location = new Point(12, 94); lblXAlign.Size = new Size(140, 18); lblXAlign.Text = cUI.NoRes("Ausrichtung waagerecht:");
            cboXAlign.Location = new Point(152, 90); cboXAlign.Size = new Size(120, 21);
            lblYAlign.Location = new Point(280, 94); lblYAlign.Size = new Size(80, 18); lblYAlign.Text = cUI.NoRes("senkrecht:");
            cboYAlign.Location = new Point(362, 90); cboYAlign.Size = new Size(110, 21);
            lblFront.Location = new Point(12, 124); lblFront.Size = new Size(100, 18); lblFront.Text = cUI.NoRes("Vorderseite:");
            cboVocFront.Location = new Point(112, 120); cboVocFront.Size = new Size(120, 21);
            cboLineFront.Location = new Point(240, 120); cboLineFront.Size = new Size(140, 21);
            cmdFormatFront.Location = new Point(388, 118); cmdFormatFront.Size = new Size(84, 25); cmdFormatFront.Text = "Format ändern§08667§";
            lblBack.Location = new Point(12, 152); lblBack.Size = new Size(100, 18); lblBack.Text = cUI.NoRes("Rückseite:");
            cboVocBack.Location = new Point(112, 148); cboVocBack.Size = new Size(120, 21);
            cboLineBack.Location = new Point(240, 148); cboLineBack.Size = new Size(140, 21);
            cmdFormatBack.Location = new Point(388, 146); cmdFormatBack.Size = new Size(84, 25); cmdFormatBack.Text = "Format ändern§08669§";
            ComboBox[] aCbos = { cboXAlign, cboYAlign, cboVocFront, cboLineFront, cboVocBack, cboLineBack, cboHeader };
            foreach (ComboBox cbo in aCbos)
            {
                cbo.DropDownStyle = ComboBoxStyle.DropDownList;
                if (cbo != cboHeader)
                {
                    cbo.SelectedIndexChanged += OptionControl_Changed;
                }
            }
            CheckBox[] aChecks = { chkOnlyPrintable, chkLeaveBlank, chkUpsideDown, chkLandscape };
            string[] asChecks = { cUI.NoRes("Nur im bedruckbaren Bereich"), cUI.NoRes("Eine Zeile frei lassen"), cUI.NoRes("Rückseite auf dem Kopf"), cUI.NoRes("Querformat") };
            for (int i = 0; i < aChecks.Length; i++)
            {
                aChecks[i].Location = new Point(12 + (i % 2) * 230, 180 + (i / 2) * 22);
                aChecks[i].Size = new Size(220, 18);
                aChecks[i].Text = asChecks[i];
                aChecks[i].CheckedChanged += OptionControl_Changed;
                Controls.Add(aChecks[i]);
            }
            cboHeader.Location = new Point(12, 230); cboHeader.Size = new Size(300, 21);
            cmdHeader.Location = new Point(320, 228); cmdHeader.Size = new Size(152, 25); cmdHeader.Text = cUI.NoRes("Kopf-/Fußzeile ...");
            picFront.Location = new Point(12, 262); picFront.Size = new Size(117, 165); picFront.BorderStyle = BorderStyle.FixedSingle;
            picBack.Location = new Point(137, 262); picBack.Size = new Size(117, 165); picBack.BorderStyle = BorderStyle.FixedSingle;
            lblPages.Location = new Point(310, 262); lblPages.Size = new Size(162, 36);
            cmdStandard.Location = new Point(372, 404); cmdStandard.Size = new Size(100, 25); cmdStandard.Text = "Zurücksetzen§07372§";
            cmdFormatFront.Click += cmdFormatFront_Click;
            cmdFormatBack.Click += cmdFormatBack_Click;
            cmdHeader.Click += cmdHeader_Click;
            cmdStandard.Click += cmdStandard_Click;
            picFront.Paint += picFront_Paint;
            picBack.Paint += picBack_Paint;
            Controls.AddRange(new Control[] { lblXAlign, cboXAlign, lblYAlign, cboYAlign, lblFront, cboVocFront, cboLineFront, cmdFormatFront, lblBack, cboVocBack, cboLineBack, cmdFormatBack, cboHeader, cmdHeader, picFront, picBack, lblPages, cmdStandard });
            Name = "wPrintCard";
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Size = new Size(506, 439);
            KeyPress += Form_KeyPress;
            ResumeLayout(false);
        }
    }
}
