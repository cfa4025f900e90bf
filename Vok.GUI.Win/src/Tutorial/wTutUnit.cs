/*
 * Runs the lesson page of a tutorial inside the program's frame window. The page shows the next
 * lesson's title, progress and calendar texts, an optional graph, and a chapter overview, and
 * arranges them for the current tutorial model. The control reads its number boxes, lays out
 * controls and hands every calculation and every drawing call to the uTutUnit object in mU.
 * Control normally flows from Show through the frame to FormShown and ActivateForm, then ShowState
 * and NextUnit. NextUnit asks mU for a lesson, then builds the overview and refreshes the graph.
 * An empty lesson leads to TutEnd, which opens the end dialog, hides the page and proceeds. The
 * counter miChanging and the flags mbInitializeDone and mbPicTocActive are shared by all handlers,
 * and they stop edits, layout and scroll events from starting a second rebuild while one is
 * running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Frame;
using Vok.Core.Info;
using Vok.Core.Tutorial;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.VF;

namespace Vok.GUI.Win.Tutorial
{
    /// <summary>
    /// UserControl for the tutorial-lesson page. The form keeps the controls and the layout, and mU
    /// (uTutUnit) holds the lesson logic. Reentry is blocked by miChanging: while it is above zero,
    /// edits, clicks and Validating events that would start a new lesson are ignored. The lesson
    /// end is deferred through mbShowTutEnd.
    /// </summary>
    internal class wTutUnit : System.Windows.Forms.UserControl, IwFrameChildChoiceTut
    {
        // ------------- common ---------------------------------------------------
        private const cForms.nForm meForm = cForms.nForm.TutUnit;

        /// <summary>
        /// Assigned only in the constructor, before InitializeComponent, so every handler can call
        /// it.
        /// </summary>
        private Vok.Core.Tutorial.uTutUnit mU;

        /// <summary>
        /// ExitLayout returns its negation. vscToc_ValueChanged and the two size setters also read
        /// it.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        /// <summary>
        /// Both design widths are in unscaled pixels. Form_Layout scales both through NewWidth and
        /// clamps the panel width between them. For example, if NewWidth leaves them unchanged, a
        /// client 900 px wide with the panel Left at 16 gives 884, which is clamped to 649, and a
        /// client 300 px wide gives 284, which is raised to 400.
        /// </summary>
        private const int miPNL_TUT_UNIT_WIDTH_PX = 649;
        private const int miPNL_TUT_UNIT_WIDTH_MIN_PX = 400;

        /// <summary>
        /// These wrappers hold the values of the three boxes. ToNewTutUnitArgs reads their IntValue
        /// for NextUnit, and ShowState writes the values loaded from the tutorial back into them.
        /// </summary>
        private cTxtNumWin mTxtSel;
        private cTxtNumWin mTxtNewVocs;
        private cTxtNumWin mTxtRepeatVocs;

        /// <summary>
        /// True only from the end of a successful NextUnit until the next ActivateForm or HideForm.
        /// </summary>
        private bool mbPicTocActive;
        /// <summary>
        /// This is a counter and not a flag, so guards can nest. Form_Layout or the CreateToc guard
        /// in NextUnit can run inside ActivateForm: the value goes to 2, comes back to 1, and the
        /// outer guard still holds. Handlers test either != 0 or &gt; 0, and both tests mean the
        /// same thing as long as every increment is matched.
        /// </summary>
        private int miChanging;

        private System.ComponentModel.IContainer components;
        private ToolTip ToolTip1;
        private Label lblCalendar;
        private Label lblDone;
        private Label lblProgress;
        private PictureBox picToc;
        private VScrollBar vscToc;
        private Label lblDoToday;
        private Label lblDoNext;
        private Label lblDoTodayCapt;
        private Label lblDoNextCapt;
        private Panel pnlTarget;
        private PictureBox picStatus;
        private Button cmdSkip;
        private Button cmdChangeTut;
        private Button cmdTutor;
        private Button cmdToc;
        private Button cmdCrit;
        private Label lblNextUnit;
        private Panel pnlTutUnit;
        private Button cmdShowProgress;
        private Label lblSel;
        private Label lblSelUnit;
        private TextBox txtSel;
        private Button cmdTutUnitOpt;
        private PictureBox picBox;
        private TextBox txtNewVocs;
        private Label lblNewVocsUnit;
        private Label lblNewVocs;
        private Panel pnlLeitner;
        private TextBox txtRepeatVocs;
        private Label lblRepeatVocsUnit;
        private Label lblRepeatVocs;
        private Panel pnlUnitSize;


        /// <summary>
        /// Order matters here. mU must exist before UIChanged and ColorsChanged run, because both
        /// call into it. mbInitializeDone becomes true only at the very end, so layout events
        /// raised while building the form return through ExitLayout.
        /// </summary>
        internal wTutUnit(cSessionWin vSession) : base()

        {
            mSession = vSession;
            mUI = mSession.mUI;
            // mU is built with the session only. The overview and the graph reach it later through
            // New2, because their controls do not exist yet.
            mU = new uTutUnit(mSession);
            // -----
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            // This takes the early-init state from cMonoProblemWin, so layout handlers may run
            // before the constructor finishes if that flag is already set.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // Lesson size runs from 1 to 1000 with a default of 30. The Leitner fields below allow
            // 0 to 1000, with defaults of 5 new entries and 0 repeats.
            mTxtSel = new cTxtNumWin(txtSel, true, false, false, 1, 1000, 1, 10, 30, false, "", "");
            mTxtNewVocs = new cTxtNumWin(txtNewVocs, true, false, false, 0, 1000, 1, 10, 5, false, "", "");
            mTxtRepeatVocs = new cTxtNumWin(txtRepeatVocs, true, false, false, 0, 1000, 1, 10, 0, false, "", "");
            // The overview gets picToc, vscToc and the two tooltip delegates, so it reads and sets
            // picToc's tooltip through ToolTip1 without holding a reference to it.
            cTocUI tToc = new cTocChaptersWin(cTocUI.nClient.TutUnit, false, picToc, vscToc, PicTocGetToolTip, PicTocSetToolTip);

            mControlsV7 = new cControlsV7Win(this, null, new System.Windows.Forms.Button[0]);
            UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
            ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);

            // The graph is drawn in picBox with the TrainPicSys colour, the same colour
            // ColorsChanged gives cmdTutor.
            cGraphWinBase tGraph = cSkinWin.CreateGraph(picBox, ToolTip1, this.mSession.mColors.Col(cColors.nType.TrainPicSys), cGraphWinBase.nContentAlignX.Center);
            // Handing both views to mU is the last step before mbInitializeDone is set. Layout
            // handlers gated by ExitLayout therefore reach mU only after it has the views, unless
            // the early-init flag was already true.
            mU.New2(tToc, tGraph);
            mbInitializeDone = true;
        }


        /// <summary>
        /// Shows the page through the frame. vArgs.NextUnit decides whether a new lesson is loaded
        /// when the page becomes visible.
        /// </summary>
        internal void Show(uTutUnit.cShowArgs vArgs)

        {                    
            // Both flags are reset for this showing. FormShown consumes mbCallNextUnit. While the
            // frame shows this control, NextUnit may set mbShowTutEnd when it runs from
            // ActivateForm. The end page is then opened here, after the show call returns.
            mbShowTutEnd = false;
            mbCallNextUnit = vArgs.NextUnit;
            // mU receives the arguments before the frame shows the control, because the activation
            // that follows reads its state.
            mU.PrepareShow(vArgs);
            mSession.W.ShowFrameChildForm(cForms.nForm.TutUnit, this, mU, this);
            if (mbShowTutEnd)
                TutEnd();
        }


        /// <summary>
        /// Runs once from the constructor with FirstTimeStoreIDs and again on later UI changes. mUI
        /// is read from the session again each time, so the message box in MakeSelection uses the
        /// current object.
        /// </summary>
        internal void UIChanged(cUI.nResolveMode veMode)
        {
            mUI = mSession.mUI;
            mU.UIChanged2();
            cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);
        }

        
        /// <summary>
        /// The frame first resolves the colours of the whole control. The tab buttons and picToc
        /// are then set explicitly: cmdTutor uses the graph colour TrainPicSys, and cmdToc and
        /// cmdCrit use the normal command colour.
        /// </summary>
        internal void ColorsChanged( cColors.nResolveMode veMode)

        {
            this.mSession.W.ResolveColors(this, cForms.nForm.TutUnit, veMode);
            cmdTutor.BackColor = this.mSession.mColors.Col(cColors.nType.TrainPicSys);
            cmdTutor.ForeColor = this.mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
            cmdToc.BackColor = this.mSession.mColors.Col(cColors.nType.SystemControlCmd);
            cmdToc.ForeColor = this.mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
            cmdCrit.BackColor = this.mSession.mColors.Col(cColors.nType.SystemControlCmd);
            cmdCrit.ForeColor = this.mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
            picToc.BackColor = this.mSession.mColors.Col(cColors.nType.Toc);
            // Repainting is only forced for a language change while the control is visible. Other
            // modes leave the redraw to the normal paint cycle.
            if (veMode == cColors.nResolveMode.RefreshFromTag && Visible)
            {
                mU.ColorsChanged2();
                Refresh();
            }
        }
        
        /// <summary>
        /// Every assignment passes through the frame's auto-scale handling before the base setter
        /// runs. This property hides base.Size and does not override it, so only assignments made
        /// through a wTutUnit-typed reference reach it.
        /// </summary>
        public System.Drawing.Size Size
        {
            get => base.Size;
            set
            {
                // The initialization state is passed along so the frame can tell sizing done while
                // the form is still being built from sizing done later.
                mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.TutUnit);
                base.Size = value;
            }
        }
        
        /// <summary>
        /// Uses the same pattern as Size, routed through the frame's client-size variant.
        /// </summary>
        public System.Drawing.Size ClientSize
        {
            get => base.ClientSize;
            set
            {
                mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.TutUnit);
                base.ClientSize = value;
            }
        }
        
        /// <summary>
        /// The frame bookkeeping, the help topic and mU's own shown step run first. ActivateForm
        /// then builds the page, with or without a new lesson depending on the flag Show stored.
        /// </summary>
        public void FormShown()
        {
            cFormsWin.FormShown(this, cForms.nForm.TutUnit);
            mSession.SetHelpTopic(this, cHelp.nTopic.TutUnit);
            mU.FormShown2();
            // The flag is one-shot: the next FormShown activates without loading a new lesson
            // unless Show sets it again.
            ActivateForm(mbCallNextUnit);
            mbCallNextUnit = false;
        }
        

        private void cmdChangeTut_Click(object sender, EventArgs e) // Handles cmdChangeTut.Click
        {
            if (miChanging != 0)
                return;
            // mU supplies the current selection, and both start dialogs receive it through their
            // argument builders.
            cSelection tSel = mU.CmdChangeTut();

            gM.OS.CursorSetHourglass();        
            // Exactly one of the two tutorial start dialogs is expected to be enabled. If neither
            // is, nothing opens after the assert.
            gM.AssertTrue(this.mSession.mShow.TutStartComplex || this.mSession.mShow.TutStartSimple);
            if (this.mSession.mShow.TutStartComplex)
            {
                this.mSession.W.WTutStart.Show(mU.WTutStartShowArgs(tSel));
                // The dialog may have changed the tutorial, so the session's current Act is
                // applied and the next lesson is loaded again.
                ActivateForm(mSession.Act, vbNextUnit: true);
            }

            else if (this.mSession.mShow.TutStartSimple)
            {
                this.mSession.W.WTutStartSimple.Show(mU.WTutStartSimpleShowArgs(tSel));
                ActivateForm(mSession.Act, vbNextUnit: true);
            }
        }


        /// <summary>
        /// Leaves the page for the chapter selection. The tutorial is restored, the form hidden and
        /// the frame told where to go, in the same order used by cmdCrit_Click and Cancel.
        /// </summary>
        private void cmdToc_Click(object sender, EventArgs e) // Handles cmdToc.Click
        {
            if (miChanging == 0)
            {
                gF.ValidateControls(this);
                mU.RestoreTutorial();
                HideForm();
                Proceed(cFrame.nProceed.ToTocSimple);
            }
        }


        /// <summary>
        /// Same sequence as cmdToc_Click, but it proceeds with ToCrit.
        /// </summary>
        private void cmdCrit_Click(object sender, System.EventArgs e) // Handles cmdCrit.Click
        {
            if (miChanging == 0)
            {
                gF.ValidateControls(this);
                mU.RestoreTutorial();
                HideForm();
                Proceed(cFrame.nProceed.ToCrit);
            }
        }


        private void cmdSkip_Click(object sender, EventArgs e) // Handles cmdSkip.Click
        {
            if (miChanging != 0)
                return;
            // When CmdSkip returns false, the page stays unchanged. On true, NextUnit runs with
            // vbTutorialJustLoaded set and vbFromActivated clear, so an empty result calls TutEnd
            // at once instead of deferring it.
            if( mU.CmdSkip())
            {
                // ShowState runs before NextUnit so the counters and limits reflect the skipped
                // lesson before the next one is computed.
                ShowState(false);
                NextUnit(true, false);
            }
        }


        public void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) // Handles MyBase.KeyPress
        {
            // Each key press on the control goes to the frame's generic handler. Its result sets
            // Handled, so a key it consumes is not processed further here.
            e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar, false);
        }


        public void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) // Handles MyBase.KeyDown
        {
        }


        public void Form_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) // Handles MyBase.KeyUp
        {
        }


        /// <summary>
        /// Fits pnlTutUnit to the control, then rearranges its contents. Designer layout events are
        /// skipped through ExitLayout, and events that do not concern this control are skipped
        /// through LayoutAffectsControl.
        /// </summary>
        private void Form_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) // Handles MyBase.Layout
        {
            if (ExitLayout() || !gF.LayoutAffectsControl(e, this))
                return;
            // The panel fills the client height below its top edge and leaves one scaled pixel
            // free at the bottom.
            pnlTutUnit.Height = this.ClientRectangle.Height - pnlTutUnit.Top - cOS.Pix(1);
            // Both width bounds are scaled with the control zoom, so the 400 and 649 px design
            // widths grow and shrink with it.
            int iWidth = gV.MinMaxInt(this.ClientRectangle.Width - pnlTutUnit.Left, mSession.W.NewWidth(miPNL_TUT_UNIT_WIDTH_MIN_PX, true), mSession.W.NewWidth(miPNL_TUT_UNIT_WIDTH_PX, true));
            // Width is only assigned when it differs, because setting it raises another layout
            // pass.
            if (pnlTutUnit.Width != iWidth)
                pnlTutUnit.Width = iWidth;
            // ShowControls moves and resizes controls. The guard keeps the layout and Validating
            // handlers from starting NextUnit meanwhile.
            miChanging++;
            ShowControls();
            // The title label overlaps other panel controls, so it is kept on top after every
            // relayout.
            lblNextUnit.BringToFront();
            miChanging--;
        }


        /// <summary>
        /// mU lays out the overview for the new size, and Invalidate lets Paint redraw it. The
        /// guard stops scroll bar changes made by that layout from repainting through
        /// vscToc_ValueChanged.
        /// </summary>
        private void picToc_Layout(object sender, LayoutEventArgs e) // Handles picToc.Layout
        {
            // mbPicTocActive is set only after NextUnit has built and shown the chapter overview,
            // so layout before that does not ask mU to lay out an empty overview.
            if( ExitLayout() || !gF.LayoutAffectsControl(e, picToc) || !mbPicTocActive )
                return;
            miChanging++;
            mU.PicToc_Layout();
            picToc.Invalidate();
            miChanging--;
        }


        private void picToc_MouseDown(object sender, MouseEventArgs e) // Handles picToc.MouseDown
        {
            // Clicks go to mU in picToc client coordinates.
            mU.PicToc_MouseDown(e.X, e.Y);
        }


        private void picToc_MouseEnter(object sender, EventArgs e) // Handles picToc.MouseEnter
        {
            // mU decides whether hovering over the overview moves focus to its scroll bar.
            if( mU.MayFocusVscToc)
                gF.SecureSetFocus(vscToc);
        }


        private void picStatus_MouseMove(object sender, MouseEventArgs e) // Handles picStatus.MouseMove
        {
            // The current "done" and "due today" texts are passed in so the status peek can build
            // its captions from what is shown.
            StatusRefresh( mU.Tutorial.StatusMove( mSession, e.X, e.Y, this.lblDone.Text, this.lblDoToday.Text));
        }


        private void picStatus_MouseLeave(object sender, EventArgs e) // Handles picStatus.MouseLeave
        {
            // Leaving the strip applies the reset peek. A null peek leaves the labels as they are,
            // as StatusRefresh shows.
            StatusRefresh( mU.Tutorial.StatusReset());
        }

        
        /// <summary>
        /// Arranges the bottom button row and the vertical split between the graph and the chapter
        /// overview, according to the tutorial model and the session's show flags.
        /// </summary>
        private void ShowControls()
        {
            // 408 ends the calendar label at 424 from its design left of 16, clear of lblProgress
            // at 432. 624 spans the panel row, and only the Leitner model uses it, because there
            // the progress labels move down beside pnlLeitner.
            int iWidthSmall = cOS.Pix(408);
            int iWidthBig = cOS.Pix(624);
            
            cShow sShow = this.mSession.mShow;
            // cmdTutor is shown exactly when cmdToc or cmdCrit is, so a lone Tutor tab never
            // appears.
            cmdTutor.Visible = sShow.FilterNormal || sShow.Filter_Crit;
            cmdToc.Visible = sShow.FilterNormal;
            cmdCrit.Visible = sShow.Filter_Crit;
            // The button row is packed left to right: progress, options, then change tutorial, and
            // each hidden button frees its space. All three share one row in the designer, so
            // cmdTutUnitOpt.Top is valid even when that button is hidden.
            int iLeft = cmdShowProgress.Left;
            cmdShowProgress.Visible = sShow.TutProgress;
            if (sShow.TutProgress)
                iLeft += cmdShowProgress.Width + cOS.Pix(16);
            cmdTutUnitOpt.Visible = sShow.TutUnitOpt;
            if (sShow.TutUnitOpt)
            {
                gF.SetBoundsLocation(cmdTutUnitOpt, iLeft, cmdShowProgress.Top);
                iLeft += cmdTutUnitOpt.Width + cOS.Pix(8);
            }
            // Example at design scale with both buttons shown: iLeft starts at 16 and becomes 16 +
            // 112 + 16 = 144 for the options button, then 144 + 168 + 8 = 320 for cmdChangeTut.
            // With both buttons hidden, cmdChangeTut moves to 16.
            gF.SetBoundsLocation(cmdChangeTut, iLeft, cmdTutUnitOpt.Top);

            cmdSkip.Visible = sShow.TutUnit_Skip;

            // iY to iY2 is the free vertical band between the mode panels and the button row. A
            // visible status strip raises iY2 to just above itself.
            int iY = pnlLeitner.Bottom + cOS.Pix(8);
            // pnlLeitner.Bottom is used in every model, even when that panel is hidden. In the
            // designer, pnlLeitner and pnlUnitSize both end at 144, so the band runs from 152 to
            // 592 at design scale.
            int iY2 = cmdTutUnitOpt.Top - cOS.Pix(8);

            // Each model chooses which settings panel is visible and where the progress labels
            // sit. An unknown model is reported through UnexpectedCase, and the previous placement
            // of those labels stays.
            switch (mU.Tutorial.Model)
                {
                // 1. Standard Sys-Tutor
                case cTutorial.nModel.EndDate:
                    pnlTarget.Visible = sShow.TutUnit_Target;
                    pnlTarget.Refresh();
                    pnlUnitSize.Visible = true;
                    pnlLeitner.Visible = false;
                    if (sShow.TutUnit_ProgressPerc || sShow.TutUnit_Target)
                        gF.SetBoundsSize(lblCalendar, iWidthSmall, cOS.Pix(56));
                    else
                        gF.SetBoundsSize(lblCalendar, iWidthSmall, cOS.Pix(56));
                    // With designer positions, a visible strip at 572 lowers the band's end to
                    // 568, so the overview stops above the strip.
                    picStatus.Visible = mSession.mWinOpt.mTutUnitOpt.mbShowStatus;
                    if (mSession.mWinOpt.mTutUnitOpt.mbShowStatus)
                    {
                        picStatus.Invalidate();
                        iY2 = picStatus.Top - cOS.Pix(4);
                    }

                    // With the target panel shown, lblProgress sits 24 px above it, at 96 − 24 =
                    // 72 in designer terms. Otherwise it lines up with lblSel's row inside
                    // pnlUnitSize, at 112 + 8 = 120.
                    if (sShow.TutUnit_Target)
                        lblProgress.Top = pnlTarget.Top - cOS.Pix(24);
                    else
                        lblProgress.Top = pnlUnitSize.Top + lblSel.Top;
                    lblDone.Top = lblProgress.Top;
                    break;

                // 2. Unit++ Sys-Tutor
                case cTutorial.nModel.VocsPerDay:
                    pnlTarget.Visible = false;
                    pnlUnitSize.Visible = true;
                    pnlLeitner.Visible = false;
                    gF.SetBoundsSize(lblCalendar, iWidthSmall, cOS.Pix(56));
                    picStatus.Visible = false;
                    lblProgress.Top = pnlUnitSize.Top + lblSel.Top;
                    lblDone.Top = lblProgress.Top;
                    break;
                
                // 3. Leitner
                case cTutorial.nModel.Leitner:
                    pnlTarget.Visible = false;
                    pnlUnitSize.Visible = false;
                    pnlLeitner.Visible = true;
                    gF.SetBoundsSize(lblCalendar, iWidthBig, cOS.Pix(32));
                    picStatus.Visible = false;
                    // Aligns with the repeat row, at 88 + 32 = 120 in designer terms. That is the
                    // same height as the unit-size row in the other models.
                    lblProgress.Top = pnlLeitner.Top + lblRepeatVocs.Top;
                    lblDone.Top = lblProgress.Top;
                    break;
                
                
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            lblProgress.Visible = sShow.TutUnit_ProgressPerc;
            lblDone.Visible = sShow.TutUnit_ProgressPerc;

            // The graph needs 264 px of height. It is shown only when the user option is on and
            // the band is tall enough. Otherwise the whole band goes to the chapter overview.
            if (mSession.mWinOpt.mTutUnitOpt.mbShowTutSys && iY + 264 <= iY2)
            {
                if (mU.DisplayToc)
                {
                    // Example at design scale: the band 152 to 592 holds the graph, because 152 +
                    // 264 = 416 fits. The overview then starts at 416 + 16 = 432 and gets 592 −
                    // 432 = 160 px.
                    gF.SetBoundsYAndHeight(picBox, iY, 264);
                    picToc.Top = picBox.Bottom + cOS.Pix(16);
                    // This is clamped at zero, because the graph can leave less room than the gap
                    // below it needs.
                    picToc.Height = Math.Max(iY2 - picToc.Top, 0);
                    gF.SetBoundsYAndHeight(vscToc, picToc.Top, picToc.Height);
                }
                else
                    gF.SetBoundsYAndHeight(picBox, iY2 - cOS.Pix(8) - cOS.Pix(264), 264);
                // Without the overview, the graph is placed at the bottom of the band instead.
                picBox.Visible = true;
            }
            else
            {
                picBox.Visible = false;
                // Without the graph, the band 152 to 592 gives the overview 440 px.
                gF.SetBoundsYAndHeight(picToc, iY, iY2 - iY);
                gF.SetBoundsYAndHeight(vscToc, picToc.Top, picToc.Height);
            }
            // Overview visibility is decided only by mU.DisplayToc. vscToc is only hidden here and
            // never shown.
            picToc.Visible = mU.DisplayToc;
            if (!mU.DisplayToc)
                vscToc.Visible = false;
        }
        
        
        private void picToc_Paint(object sender, PaintEventArgs e) // Handles picToc.Paint
        {
            // mU does all the drawing on the Graphics of the paint event.
            mU.PicToc_Paint(e.Graphics);
        }
        
        
        private void picStatus_Paint(object sender, PaintEventArgs e) // Handles picStatus.Paint
        {
            // The client size is passed in because mU draws the strip to fit the current size of
            // picStatus.
            mU.PicStatus_Paint(e.Graphics, picStatus.ClientSize);
        }
        
        
        /// <summary>
        /// Opens the progress dialog with arguments from mU. Unlike after the options or start
        /// dialogs, the page is not rebuilt afterwards.
        /// </summary>
        private void cmdShowProgress_Click(object sender, EventArgs e) // Handles cmdShowProgress.Click
        {
            gM.OS.CursorSetHourglass();
            mSession.W.WTutProgress.Show(mU.WTutProgressShowArgs());
        }
        
        
        private void txtSel_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs) // Handles txtSel.KeyDown
        {
            // Keys are ignored while the form is being rebuilt, so a key-repeat cannot start a
            // lesson calculation inside another.
            if (miChanging > 0)
                return;
            // Return applies the current value at once. Other keys go to the numeric box for
            // stepping or editing.
            if( eventArgs.KeyCode == Keys.Return)
            {
                NextUnit(vbTutorialJustLoaded: false, vbFromActivated: false);
                return;
            }
            mTxtSel.KeyDownChange(eventSender, eventArgs);
        }


        /// <summary>
        /// The box's value is validated first, and then NextUnit reads all three boxes through
        /// ToNewTutUnitArgs.
        /// </summary>
        private void txtSel_Validating(object eventSender, System.ComponentModel.CancelEventArgs eventArgs) // Handles txtSel.Validating
        {
            // Validating fires whenever focus leaves the box, including focus moves made by
            // ActivateForm. The miChanging check keeps those moves from recomputing the lesson.
            if (miChanging == 0)
            {
                mTxtSel.Validating();
                NextUnit(vbTutorialJustLoaded: false, vbFromActivated: false);
            }
        }

        
        /// <summary>
        /// Same handling as txtSel_KeyDown, for the new-entries box of the Leitner model.
        /// </summary>
        private void txtNewVocs_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs) // Handles txtNewVocs.KeyDown
        {
            if (miChanging > 0)
                return;
            if( eventArgs.KeyCode == Keys.Return)
            {
                NextUnit(vbTutorialJustLoaded: false, vbFromActivated: false);
                return;
            }
            mTxtNewVocs.KeyDownChange(eventSender, eventArgs);
        }


        /// <summary>
        /// Same handling as txtSel_Validating, for the new-entries box.
        /// </summary>
        private void txtNewVocs_Validating(object eventSender, System.ComponentModel.CancelEventArgs eventArgs) // Handles txtNewVocs.Validating
        {
            if (miChanging == 0)
            {
                mTxtNewVocs.Validating();
                NextUnit(vbTutorialJustLoaded: false, vbFromActivated: false);
            }
        }


        /// <summary>
        /// Same handling as txtSel_KeyDown, for the repeat box.
        /// </summary>
        private void txtRepeatVocs_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs) // Handles txtRepeatVocs.KeyDown
        {
            if (miChanging > 0)
                return;
            if( eventArgs.KeyCode == Keys.Return)
            {
                NextUnit(vbTutorialJustLoaded: false, vbFromActivated: false);
                return;
            }
            mTxtRepeatVocs.KeyDownChange(eventSender, eventArgs);
        }


        /// <summary>
        /// Same handling as txtSel_Validating, for the repeat box.
        /// </summary>
        private void txtRepeatVocs_Validating(object eventSender, System.ComponentModel.CancelEventArgs eventArgs) // Handles txtRepeatVocs.Validating
        {
            if (miChanging == 0)
            {
                mTxtRepeatVocs.Validating();
                NextUnit(vbTutorialJustLoaded: false, vbFromActivated: false);
            }
        }


        private void cmdTutUnitOpt_Click(object sender, EventArgs e) // Handles cmdTutUnitOpt.Click
        {
            // The click does nothing unless the session's TutUnitOpt flag is set. The same flag
            // makes the button visible in ShowControls.
            if (!mSession.mShow.TutUnitOpt)
                return;
            mSession.W.WTutUnitOpt.Show(mU.WTutUnitOptShowArgs());

            // The options dialog may change user settings, so they are saved before the lesson is
            // rebuilt with the new options.
            mSession.SaveUser();
            gM.OS.CursorSetHourglass();
            // Keeps the current tutorial and loads a new lesson. cmdChangeTut_Click, by contrast,
            // first applies mSession.Act through the public overload.
            ActivateForm(true);
        }


        private void vscToc_ValueChanged(object sender, System.EventArgs e) // Handles vscToc.ValueChanged
        {
            // Scroll changes made while initializing, during a rebuild or while the overview is
            // being calculated do not trigger a repaint. The overview is drawn once it is
            // complete.
            if (this.mbInitializeDone && miChanging == 0 && !mU.IsTocCalculating)
                picToc.Invalidate();
        }


        /// <summary>
        /// Graph layout is passed to mU once initialization is done and only when the event
        /// concerns picBox.
        /// </summary>
        private void picBox_Layout(object sender, System.Windows.Forms.LayoutEventArgs e) // Handles picBox.Layout
        {
            if( ExitLayout() || !gF.LayoutAffectsControl(e, picBox))
                return;
            mU.PicBox_Layout();
        }


        private void picBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e) // Handles picBox.Paint
        {
            mU.PicBox_Paint(e.Graphics);
        }            

            
        // ------------------- general users functions ------------------------------------------------------        
        
        private bool ExitLayout()
        {
        // Stays true until the constructor finishes, or is false from the start if the early-init
        // flag was set. Every layout handler returns early while it is true.
        return ! mbInitializeDone;
        }
        
        
        /// <summary>
        /// Applies a status peek to lblDoNext, lblDoNextCapt and the picStatus tooltip. lblDoToday
        /// is set only in ShowState.
        /// </summary>
        private void StatusRefresh( cTutorial.cStatusPeek vStatus)
        {
        
            // A null peek means there is nothing new to show, and the labels keep their text.
            if( vStatus == null)
                return;
            // Each value is compared first, so moving the mouse over the status strip does not
            // reassign unchanged labels.
            if( lblDoNext.BackColor != vStatus.moProgressDuePeekDayBackColor)
                lblDoNext.BackColor = vStatus.moProgressDuePeekDayBackColor;
            string sText = vStatus.ProgressDuePeekDayCaption;
            if( lblDoNext.Text != sText)
                lblDoNext.Text = sText;
            sText = vStatus.msPeekDayCaption;
            if( lblDoNextCapt.Text != sText)
                lblDoNextCapt.Text = sText;
            // A null target leaves the previous tooltip in place.
            if( vStatus.msTarget != null)
                this.ToolTip1.SetToolTip(picStatus, vStatus.msTarget);
        }
        
        
        /// <summary>
        /// This getter and the setter below are handed to the overview in the constructor.
        /// </summary>
        private string PicTocGetToolTip()
        {
        return  ToolTip1.GetToolTip( picToc);
        }


        private void PicTocSetToolTip( string vsToolTip)
        {
        ToolTip1.SetToolTip(picToc, vsToolTip);
        }
        
        
        public System.Windows.Forms.MenuStrip MainMenuStrip
        {
            get
            {
                // No menu strip belongs to this page.
                return null;
            }
        }

        public void HideUserControl()

        {
            // Only hides the page. The tutorial is not restored and no proceed step runs, unlike
            // Cancel.
            HideForm();
        }


        public void Cancel(bool vbEndProgram = false)
        {
            // Restores the tutorial, hides the form and proceeds with Cancel, in the same order as
            // the tab button handlers.
            mU.RestoreTutorial();
            HideForm();
            Proceed(cFrame.nProceed.Cancel);
        }


        public bool MakeSelection(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty)
        {
            // Moving focus away from the text boxes raises their Validating events. That commits
            // pending edits before mTxtSel.IntValue is read.
            gF.SecureSetFocus(this.cmdTutor);
            // mU receives the lesson size, its current maximum and the shown lesson title.
            bool MakeSelection = this.mU.MakeSelection2(vbSelectAllIfEmpty, vbShowErrorIfEmpty, this.mTxtSel.IntValue, Convert.ToInt32(this.mTxtSel.MaxValue), this.lblNextUnit.Text);                                    
            // In the Leitner model a false result with the error flag set means neither count was
            // set. The user is told, and focus goes to the new-entries box.
            if (!MakeSelection && vbShowErrorIfEmpty && mU.Tutorial.Model == cTutorial.nModel.Leitner)
            {
                this.mUI.MsgBoxWithProgramTitle(this.mUI.Res(3826, "Bitte stellen Sie ein, wie viele V+einträge Sie neu aufnehmen oder wiederholen möchten!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                gF.SecureSetFocus( this.txtNewVocs);
            }
                
            return MakeSelection;
        }
        
        
        public void ProgramLevelChanged()
        {
            // Only the layout is recomputed. The lesson and overview content stay as they are.
            ShowControls();
        }

        public void PreOutputFrame(cSelection vSelection)
        {
            // The shown lesson title goes to mU together with the selection.
            mU.PreOutputFrame2(vSelection, lblNextUnit.Text);
        }
        

        /// <summary>
        /// Set by Show from vArgs.NextUnit and cleared by FormShown after use.
        /// </summary>
        private bool mbCallNextUnit;
        /// <summary>
        /// Set only by NextUnit, when an empty lesson turns up during ActivateForm. Show reads it
        /// once the frame call returns.
        /// </summary>
        private bool mbShowTutEnd;

        public void ActivateForm(cAct vActWithChangedTutorial, bool vbNextUnit)
        {
            // The changed tutorial is applied to mU before the rebuild, so the title and lesson
            // come from it.
            mU.SetTutorial(vActWithChangedTutorial);                
            ActivateForm(vbNextUnit);
        }


        private void ActivateForm(bool vbNextUnit)
        {
            // Every return path must undo this increment. Otherwise every edit handler stays
            // blocked.
            miChanging++;
            // The overview is inactive until NextUnit shows it again, so picToc layout is ignored
            // meanwhile.
            mbPicTocActive = false;
            // Moving focus here may fire the text boxes' Validating, which the guard above
            // suppresses.
            gF.SecureSetFocus(picToc);
            
            if (vbNextUnit)
            {
                // The default title and an empty progress text stand while the lesson is computed.
                // NextUnit replaces the title only when it gets a non-empty one.
                lblNextUnit.Text = mU.NextUnitTitle;
                lblDone.Text = "";
            }
            
            // If mU declines activation, the page keeps its previous content. The guard is
            // released before returning.
            if (!mU.ActivateForm2(vbNextUnit))
            {
                miChanging--;
                return ;
            }
            
            // ShowState loads the box values and clears the graph state before NextUnit reads the
            // boxes. The new lesson is therefore computed from freshly loaded values and not from
            // stale edits.
            ShowState(true);
            
            // If NextUnit has already scheduled the tutorial end, the tutorial remark is skipped.
            bool TutEndAlrDone = false;

            if( vbNextUnit)
            {
                // This call runs under the guard, so miChanging is at least 1 here, and the
                // CreateToc guard inside NextUnit lifts it to 2 and back.
                NextUnit(vbTutorialJustLoaded: true, vbFromActivated: true);
                TutEndAlrDone = mbShowTutEnd;
            }
            else                
                mU.RefreshGraph(false);
            if (!TutEndAlrDone)
                mU.ShowTutRemark();

            miChanging--;
        }


        public void GiveUp()
        {
            // A give-up request arriving mid-rebuild is ignored and not queued.
            if (miChanging > 0)
                return;
            // When GiveUp2 returns true, the end dialog opens at once through TutEnd.
            if( mU.GiveUp2())
                TutEnd();
        }
        

        private cTutUnitArgs ToNewTutUnitArgs()
        {
            
        
            // All three boxes are sent in every model. The model in mU decides which values count.
            return new cTutUnitArgs( miSelection: mTxtSel.IntValue,
                                     miNeue: mTxtNewVocs.IntValue,
                                     miWdh: mTxtRepeatVocs.IntValue
                                    );
        }
        
        
        /// <summary>
        /// Callers differ in their flags. ActivateForm passes true for both. cmdSkip_Click passes
        /// vbTutorialJustLoaded only. The edit handlers pass false for both, so an empty result
        /// from an edit ends the tutorial at once.
        /// </summary>
        private void NextUnit(bool vbTutorialJustLoaded, bool vbFromActivated)
        {
            cTutorial.cNextUnitResult tNext = mU.NextUnit2(vbTutorialJustLoaded, vbFromActivated, ToNewTutUnitArgs());
            // A null result means no lesson could be computed, and the page stays as it is.
            if (tNext == null)
                return;
            // The title is only replaced by a non-empty one. Otherwise the text set by
            // ActivateForm stays.
            if (gV.StrHasContent(tNext.Title))
                lblNextUnit.Text = tNext.Title;
            // Made visible for any result that is not null, including an empty one.
            cmdChangeTut.Visible = true;
            // An empty lesson ends the tutorial. Called from ActivateForm, the form is still being
            // shown, so the end is only flagged and handled in Show.
            if (tNext.IsEmpty)
            {
                if (vbFromActivated)
                {
                    mbShowTutEnd = true;
                    return;
                }
                TutEnd();
                return;
            }
            
            // Building the overview changes the scroll bar. The guard stops vscToc_ValueChanged
            // from repainting a half-built overview.
            miChanging++;
            mU.CreateToc();
            miChanging--;
            mU.ShowToc();
            // Set only after ShowToc, so picToc layout events reach mU only for a finished
            // overview.
            mbPicTocActive = true;
            // The graph refreshes without clearing its state. Only ShowState(true) in ActivateForm
            // clears it.
            mU.RefreshGraph(false);
        }
        
            

        /// <summary>
        /// Loads progress, calendar text and the lesson-size values for the current model into the
        /// labels and number boxes, then relays the form. vbClearBox also resets the graph state.
        /// </summary>
        private void ShowState(bool vbClearBox)

        {
            cTutorial oT = mU.Tutorial;
            // The Leitner model fills the two count boxes. The other models fill the lesson-size
            // box and, on request, the today and next-day labels.
            if (oT.Model == cTutorial.nModel.Leitner)
            {
                cTutorial.cStateLeitner Leitner = oT.StateOfLeitner(mSession);
                lblDone.Text = Leitner.ProgressCaption;
                lblDone.BackColor = Leitner.moProgressBackColor;
                lblCalendar.Text = Leitner.msInfo;
                // Leitner writes both counts back to the boxes. The lesson-size box keeps its
                // previous value in this model.
                mTxtNewVocs.IntValue =  Leitner.miNewVocs;
                mTxtRepeatVocs.IntValue = Leitner.miRepeatVocsSum;
            }
            else
            {
                cTutorial.cStateNonLeitner sNonLeitner = oT.StateOfNonLeitner(mSession);
                lblDone.Text = sNonLeitner.ProgressCaption;
                lblDone.BackColor = sNonLeitner.moProgressBackColor;
                lblCalendar.Text = sNonLeitner.msInfo;
                // When the state does not ask for them, lblDoToday and the next-day labels keep
                // their older text.
                if( sNonLeitner.mbShowTodayAndNextDay)
                {
                    lblDoToday.Text = sNonLeitner.ProgressDueTodayCaption;
                    lblDoToday.BackColor = sNonLeitner.moProgressDueTodayBackColor;
                    lblDoNext.Text = sNonLeitner.ProgressDueNextDayCaption;
                    lblDoNext.BackColor = sNonLeitner.moProgressDueNextDayBackColor;
                    lblDoNextCapt.Text = sNonLeitner.msNextDayCaption;
                }
                // The maximum is set before the default, so SelectDefault is checked against the
                // new limit and not the previous one.
                mTxtSel.MaxValue = sNonLeitner.SelectMax;
                mTxtSel.IntValue = sNonLeitner.SelectDefault;
            }
            // The status strip exists only in the EndDate (Standard) model.
            if (oT.Model == cTutorial.nModel.EndDate)
                StatusRefresh(oT.StatusReset());
            if (vbClearBox)
                mU.ClearGraphState();
            // Layout runs last, so label and panel positions match the model just loaded.
            ShowControls();
        }

        
        /// <summary>
        /// The lesson controls are hidden and repainted before the end dialog opens, so no old
        /// lesson shows behind it. The cursor is reset because callers may have set the hourglass.
        /// </summary>
        private void TutEnd()
        {
            picBox.Visible = false;
            picToc.Visible = false;
            vscToc.Visible = false;
            pnlUnitSize.Visible = false;
            pnlLeitner.Visible = false;
            lblCalendar.Text = "";
            this.Refresh();
            gM.OS.CursorSetDefault();
            // The end dialog's arguments are taken from mU before TutEnd2 runs.
            mSession.W.WTutEnd.Show(mU.WTutEndShowArgs());
            mU.TutEnd2();
            
            // Hiding and proceeding come last, in the same order as Cancel.
            HideForm();
            Proceed(cFrame.nProceed.FromTutEnd);
        }

        
        private  void HideForm()
        {
            mSession.W.FormHide(this, cForms.nForm.TutUnit, false);
            // The next showing starts with the default title and not the last lesson's title.
            lblNextUnit.Text = mU.NextUnitTitleDefault;
            mU.HideForm2();
            // Cleared so picToc layout does nothing while the form is hidden.
            mbPicTocActive = false;
        }


        private void Proceed( cFrame.nProceed veProceed)

        {
            // mU decides the navigation. Every caller hides the form first.
            mU.Proceed2( veProceed);
        }


        public void TrainResultsChanged()
        {
        }


        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. base.Dispose releases the child
            // controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Sets up the design-time layout in 96-DPI pixels with AutoScaleMode.Dpi, and the layout
        /// arithmetic in ShowControls starts from these positions. Every event handler is wired
        /// here, so none of them can run before this call in the constructor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdChangeTut = new Button();
            this.cmdShowProgress = new Button();
            this.cmdTutUnitOpt = new Button();
            this.lblCalendar = new Label();
            this.lblDone = new Label();
            this.lblProgress = new Label();
            this.vscToc = new VScrollBar();
            this.pnlTarget = new Panel();
            this.lblDoToday = new Label();
            this.lblDoNext = new Label();
            this.lblDoTodayCapt = new Label();
            this.lblDoNextCapt = new Label();
            this.picStatus = new PictureBox();
            this.picToc = new PictureBox();
            this.cmdSkip = new Button();
            this.cmdTutor = new Button();
            this.cmdToc = new Button();
            this.cmdCrit = new Button();
            this.lblNextUnit = new Label();
            this.pnlTutUnit = new Panel();
            this.pnlLeitner = new Panel();
            this.txtRepeatVocs = new TextBox();
            this.txtNewVocs = new TextBox();
            this.lblNewVocs = new Label();
            this.lblNewVocsUnit = new Label();
            this.lblRepeatVocsUnit = new Label();
            this.lblRepeatVocs = new Label();
            this.pnlUnitSize = new Panel();
            this.txtSel = new TextBox();
            this.lblSel = new Label();
            this.lblSelUnit = new Label();
            this.picBox = new PictureBox();
            this.pnlTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToc)).BeginInit();
            this.pnlTutUnit.SuspendLayout();
            this.pnlLeitner.SuspendLayout();
            this.pnlUnitSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdChangeTut
            // 
            this.cmdChangeTut.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdChangeTut.BackColor = SystemColors.Highlight;
            this.cmdChangeTut.Cursor = Cursors.Default;
            this.cmdChangeTut.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdChangeTut.ForeColor = SystemColors.HighlightText;
            this.cmdChangeTut.Location = new Point(328, 600);
            this.cmdChangeTut.Name = "cmdChangeTut";
            this.cmdChangeTut.RightToLeft = RightToLeft.No;
            this.cmdChangeTut.Size = new System.Drawing.Size(152, 24);
            this.cmdChangeTut.TabIndex = 10;
            this.cmdChangeTut.Text = "Tutor / Zeitplan ...§03793§";
            this.ToolTip1.SetToolTip(this.cmdChangeTut, "Zeitplanung und Einstellungen zum Tutor ändern§03794§");
            this.cmdChangeTut.UseVisualStyleBackColor = false;
            this.cmdChangeTut.Click += new EventHandler(this.cmdChangeTut_Click);
            // 
            // cmdShowProgress
            // 
            this.cmdShowProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdShowProgress.BackColor = SystemColors.Highlight;
            this.cmdShowProgress.Cursor = Cursors.Default;
            this.cmdShowProgress.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdShowProgress.ForeColor = SystemColors.HighlightText;
            this.cmdShowProgress.Location = new Point(16, 600);
            this.cmdShowProgress.Name = "cmdShowProgress";
            this.cmdShowProgress.RightToLeft = RightToLeft.No;
            this.cmdShowProgress.Size = new System.Drawing.Size(112, 24);
            this.cmdShowProgress.TabIndex = 8;
            this.cmdShowProgress.Text = "Fortschritt ...§03795§";
            this.ToolTip1.SetToolTip(this.cmdShowProgress, "Fortschritt im Tutorsystem anzeigen§03796§");
            this.cmdShowProgress.UseVisualStyleBackColor = false;
            this.cmdShowProgress.Visible = false;
            this.cmdShowProgress.Click += new EventHandler(this.cmdShowProgress_Click);
            // 
            // cmdTutUnitOpt
            // 
            this.cmdTutUnitOpt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdTutUnitOpt.BackColor = SystemColors.Highlight;
            this.cmdTutUnitOpt.Cursor = Cursors.Default;
            this.cmdTutUnitOpt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdTutUnitOpt.ForeColor = SystemColors.HighlightText;
            this.cmdTutUnitOpt.Location = new Point(152, 600);
            this.cmdTutUnitOpt.Name = "cmdTutUnitOpt";
            this.cmdTutUnitOpt.RightToLeft = RightToLeft.No;
            this.cmdTutUnitOpt.Size = new System.Drawing.Size(168, 24);
            this.cmdTutUnitOpt.TabIndex = 9;
            this.cmdTutUnitOpt.Text = "Anzeige / Auswahl ...§03797§";
            this.ToolTip1.SetToolTip(this.cmdTutUnitOpt, "Anzeige-Einstellungen für die Registerkarte 'Tutor'; V+auswahl für die Tutoriumslektion§08420§");
            this.cmdTutUnitOpt.UseVisualStyleBackColor = false;
            this.cmdTutUnitOpt.Visible = false;
            this.cmdTutUnitOpt.Click += new EventHandler(this.cmdTutUnitOpt_Click);
            // 
            // lblCalendar
            // 
            this.lblCalendar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblCalendar.BackColor = SystemColors.Highlight;
            this.lblCalendar.Cursor = Cursors.Default;
            this.lblCalendar.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCalendar.ForeColor = SystemColors.HighlightText;
            this.lblCalendar.Location = new Point(16, 52);
            this.lblCalendar.Name = "lblCalendar";
            this.lblCalendar.RightToLeft = RightToLeft.No;
            this.lblCalendar.Size = new System.Drawing.Size(408, 32);
            this.lblCalendar.TabIndex = 1;
            this.lblCalendar.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDone
            // 
            this.lblDone.BackColor = SystemColors.Window;
            this.lblDone.BorderStyle = BorderStyle.Fixed3D;
            this.lblDone.Cursor = Cursors.Default;
            this.lblDone.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDone.ForeColor = SystemColors.WindowText;
            this.lblDone.Location = new Point(560, 72);
            this.lblDone.Name = "lblDone";
            this.lblDone.RightToLeft = RightToLeft.No;
            this.lblDone.Size = new System.Drawing.Size(64, 19);
            this.lblDone.TabIndex = 5;
            this.lblDone.TextAlign = ContentAlignment.TopRight;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.BackColor = SystemColors.Highlight;
            this.lblProgress.Cursor = Cursors.Default;
            this.lblProgress.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.ForeColor = SystemColors.HighlightText;
            this.lblProgress.Location = new Point(432, 72);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.RightToLeft = RightToLeft.No;
            this.lblProgress.Size = new System.Drawing.Size(134, 14);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "Bisher bearbeitet:§03800§";
            // 
            // vscToc
            // 
            this.vscToc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.vscToc.Cursor = Cursors.Default;
            this.vscToc.LargeChange = 1;
            this.vscToc.Location = new Point(624, 424);
            this.vscToc.Maximum = 1;
            this.vscToc.Minimum = 1;
            this.vscToc.Name = "vscToc";
            this.vscToc.Size = new System.Drawing.Size(14, 144);
            this.vscToc.TabIndex = 7;
            this.vscToc.TabStop = true;
            this.vscToc.Value = 1;
            this.vscToc.Visible = false;
            this.vscToc.ValueChanged += new EventHandler(this.vscToc_ValueChanged);
            // 
            // pnlTarget
            // 
            this.pnlTarget.BackColor = SystemColors.Highlight;
            this.pnlTarget.Controls.Add(this.lblDoToday);
            this.pnlTarget.Controls.Add(this.lblDoNext);
            this.pnlTarget.Controls.Add(this.lblDoTodayCapt);
            this.pnlTarget.Controls.Add(this.lblDoNextCapt);
            this.pnlTarget.Cursor = Cursors.Default;
            this.pnlTarget.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pnlTarget.ForeColor = SystemColors.HighlightText;
            this.pnlTarget.Location = new Point(432, 96);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.RightToLeft = RightToLeft.No;
            this.pnlTarget.Size = new System.Drawing.Size(200, 48);
            this.pnlTarget.TabIndex = 6;
            this.pnlTarget.Visible = false;
            // 
            // lblDoToday
            // 
            this.lblDoToday.BackColor = SystemColors.Window;
            this.lblDoToday.BorderStyle = BorderStyle.Fixed3D;
            this.lblDoToday.Cursor = Cursors.Default;
            this.lblDoToday.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDoToday.ForeColor = SystemColors.WindowText;
            this.lblDoToday.Location = new Point(128, 0);
            this.lblDoToday.Name = "lblDoToday";
            this.lblDoToday.RightToLeft = RightToLeft.No;
            this.lblDoToday.Size = new System.Drawing.Size(64, 19);
            this.lblDoToday.TabIndex = 1;
            this.lblDoToday.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDoNext
            // 
            this.lblDoNext.BackColor = SystemColors.Window;
            this.lblDoNext.BorderStyle = BorderStyle.Fixed3D;
            this.lblDoNext.Cursor = Cursors.Default;
            this.lblDoNext.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDoNext.ForeColor = SystemColors.WindowText;
            this.lblDoNext.Location = new Point(128, 24);
            this.lblDoNext.Name = "lblDoNext";
            this.lblDoNext.RightToLeft = RightToLeft.No;
            this.lblDoNext.Size = new System.Drawing.Size(64, 19);
            this.lblDoNext.TabIndex = 3;
            this.lblDoNext.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDoTodayCapt
            // 
            this.lblDoTodayCapt.AutoSize = true;
            this.lblDoTodayCapt.BackColor = SystemColors.Highlight;
            this.lblDoTodayCapt.Cursor = Cursors.Default;
            this.lblDoTodayCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDoTodayCapt.ForeColor = SystemColors.HighlightText;
            this.lblDoTodayCapt.Location = new Point(0, 0);
            this.lblDoTodayCapt.Name = "lblDoTodayCapt";
            this.lblDoTodayCapt.RightToLeft = RightToLeft.No;
            this.lblDoTodayCapt.Size = new System.Drawing.Size(116, 14);
            this.lblDoTodayCapt.TabIndex = 0;
            this.lblDoTodayCapt.Text = "Soll für heute:§03801§";
            // 
            // lblDoNextCapt
            // 
            this.lblDoNextCapt.AutoSize = true;
            this.lblDoNextCapt.BackColor = SystemColors.Highlight;
            this.lblDoNextCapt.Cursor = Cursors.Default;
            this.lblDoNextCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDoNextCapt.ForeColor = SystemColors.HighlightText;
            this.lblDoNextCapt.Location = new Point(0, 24);
            this.lblDoNextCapt.Name = "lblDoNextCapt";
            this.lblDoNextCapt.RightToLeft = RightToLeft.No;
            this.lblDoNextCapt.Size = new System.Drawing.Size(153, 14);
            this.lblDoNextCapt.TabIndex = 2;
            this.lblDoNextCapt.Text = "Soll für nächstes Mal:§03802§";
            // 
            // picStatus
            // 
            this.picStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picStatus.BackColor = SystemColors.Window;
            this.picStatus.BorderStyle = BorderStyle.FixedSingle;
            this.picStatus.Cursor = Cursors.Default;
            this.picStatus.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.picStatus.ForeColor = SystemColors.WindowText;
            this.picStatus.Location = new Point(16, 572);
            this.picStatus.Name = "picStatus";
            this.picStatus.RightToLeft = RightToLeft.No;
            this.picStatus.Size = new System.Drawing.Size(624, 25);
            this.picStatus.TabIndex = 17;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            this.picStatus.Paint += new PaintEventHandler(this.picStatus_Paint);
            this.picStatus.MouseLeave += new EventHandler(this.picStatus_MouseLeave);
            this.picStatus.MouseMove += new MouseEventHandler(this.picStatus_MouseMove);
            // 
            // picToc
            // 
            this.picToc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picToc.BackColor = SystemColors.Window;
            this.picToc.BorderStyle = BorderStyle.FixedSingle;
            this.picToc.Cursor = Cursors.Default;
            this.picToc.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.picToc.ForeColor = SystemColors.WindowText;
            this.picToc.Location = new Point(16, 424);
            this.picToc.Name = "picToc";
            this.picToc.RightToLeft = RightToLeft.No;
            this.picToc.Size = new System.Drawing.Size(608, 144);
            this.picToc.TabIndex = 6;
            this.picToc.TabStop = false;
            this.picToc.Visible = false;
            this.picToc.Paint += new PaintEventHandler(this.picToc_Paint);
            this.picToc.Layout += new LayoutEventHandler(this.picToc_Layout);
            this.picToc.MouseDown += new MouseEventHandler(this.picToc_MouseDown);
            this.picToc.MouseEnter += new EventHandler(this.picToc_MouseEnter);
            // 
            // cmdSkip
            // 
            this.cmdSkip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdSkip.BackColor = SystemColors.Highlight;
            this.cmdSkip.Cursor = Cursors.Default;
            this.cmdSkip.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmdSkip.ForeColor = SystemColors.HighlightText;
            this.cmdSkip.Location = new Point(496, 600);
            this.cmdSkip.Name = "cmdSkip";
            this.cmdSkip.RightToLeft = RightToLeft.No;
            this.cmdSkip.Size = new System.Drawing.Size(144, 24);
            this.cmdSkip.TabIndex = 11;
            this.cmdSkip.Text = "Lektion &überspringen§03804§";
            this.cmdSkip.UseVisualStyleBackColor = false;
            this.cmdSkip.Visible = false;
            this.cmdSkip.Click += new EventHandler(this.cmdSkip_Click);
            // 
            // cmdTutor
            // 
            this.cmdTutor.BackColor = SystemColors.Highlight;
            this.cmdTutor.Cursor = Cursors.Default;
            this.cmdTutor.FlatAppearance.BorderSize = 0;
            this.cmdTutor.FlatStyle = FlatStyle.Popup;
            this.cmdTutor.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdTutor.ForeColor = SystemColors.HighlightText;
            this.cmdTutor.Location = new Point(16, 8);
            this.cmdTutor.Name = "cmdTutor";
            this.cmdTutor.RightToLeft = RightToLeft.No;
            this.cmdTutor.Size = new System.Drawing.Size(96, 28);
            this.cmdTutor.TabIndex = 0;
            this.cmdTutor.Text = "Tutor§03805§";
            this.cmdTutor.TextAlign = ContentAlignment.BottomCenter;
            this.cmdTutor.UseVisualStyleBackColor = false;
            // 
            // cmdToc
            // 
            this.cmdToc.BackColor = SystemColors.Control;
            this.cmdToc.Cursor = Cursors.Default;
            this.cmdToc.FlatAppearance.BorderSize = 0;
            this.cmdToc.FlatStyle = FlatStyle.Popup;
            this.cmdToc.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdToc.ForeColor = SystemColors.ControlText;
            this.cmdToc.Location = new Point(108, 8);
            this.cmdToc.Name = "cmdToc";
            this.cmdToc.RightToLeft = RightToLeft.No;
            this.cmdToc.Size = new System.Drawing.Size(176, 28);
            this.cmdToc.TabIndex = 1;
            this.cmdToc.Text = "Kapitelauswahl§03806§";
            this.cmdToc.TextAlign = ContentAlignment.BottomCenter;
            this.cmdToc.UseVisualStyleBackColor = false;
            this.cmdToc.Visible = false;
            this.cmdToc.Click += new EventHandler(this.cmdToc_Click);
            // 
            // cmdCrit
            // 
            this.cmdCrit.BackColor = SystemColors.Control;
            this.cmdCrit.Cursor = Cursors.Default;
            this.cmdCrit.FlatAppearance.BorderSize = 0;
            this.cmdCrit.FlatStyle = FlatStyle.Popup;
            this.cmdCrit.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdCrit.ForeColor = SystemColors.ControlText;
            this.cmdCrit.Location = new Point(280, 8);
            this.cmdCrit.Name = "cmdCrit";
            this.cmdCrit.RightToLeft = RightToLeft.No;
            this.cmdCrit.Size = new System.Drawing.Size(192, 28);
            this.cmdCrit.TabIndex = 2;
            this.cmdCrit.Text = "Datenbankauswahl§03807§";
            this.cmdCrit.TextAlign = ContentAlignment.BottomCenter;
            this.cmdCrit.UseVisualStyleBackColor = false;
            this.cmdCrit.Visible = false;
            this.cmdCrit.Click += new EventHandler(this.cmdCrit_Click);
            // 
            // lblNextUnit
            // 
            this.lblNextUnit.AutoSize = true;
            this.lblNextUnit.BackColor = SystemColors.Highlight;
            this.lblNextUnit.Cursor = Cursors.Default;
            this.lblNextUnit.Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNextUnit.ForeColor = SystemColors.HighlightText;
            this.lblNextUnit.Location = new Point(16, 16);
            this.lblNextUnit.Name = "lblNextUnit";
            this.lblNextUnit.RightToLeft = RightToLeft.No;
            this.lblNextUnit.Size = new System.Drawing.Size(257, 22);
            this.lblNextUnit.TabIndex = 0;
            this.lblNextUnit.Text = "Tutoriums-Lektion§03808§";
            // 
            // pnlTutUnit
            // 
            this.pnlTutUnit.BackColor = SystemColors.Highlight;
            this.pnlTutUnit.Controls.Add(this.pnlLeitner);
            this.pnlTutUnit.Controls.Add(this.lblDone);
            this.pnlTutUnit.Controls.Add(this.picBox);
            this.pnlTutUnit.Controls.Add(this.cmdTutUnitOpt);
            this.pnlTutUnit.Controls.Add(this.cmdSkip);
            this.pnlTutUnit.Controls.Add(this.cmdChangeTut);
            this.pnlTutUnit.Controls.Add(this.cmdShowProgress);
            this.pnlTutUnit.Controls.Add(this.lblCalendar);
            this.pnlTutUnit.Controls.Add(this.pnlTarget);
            this.pnlTutUnit.Controls.Add(this.picToc);
            this.pnlTutUnit.Controls.Add(this.lblProgress);
            this.pnlTutUnit.Controls.Add(this.vscToc);
            this.pnlTutUnit.Controls.Add(this.picStatus);
            this.pnlTutUnit.Controls.Add(this.lblNextUnit);
            this.pnlTutUnit.Controls.Add(this.pnlUnitSize);
            this.pnlTutUnit.Font = new Font("Arial", 8.25F);
            this.pnlTutUnit.ForeColor = SystemColors.HighlightText;
            this.pnlTutUnit.Location = new Point(16, 32);
            this.pnlTutUnit.Name = "pnlTutUnit";
            this.pnlTutUnit.Size = new System.Drawing.Size(miPNL_TUT_UNIT_WIDTH_PX, 632);
            this.pnlTutUnit.TabIndex = 4;
            // 
            // pnlLeitner
            // 
            this.pnlLeitner.Controls.Add(this.txtRepeatVocs);
            this.pnlLeitner.Controls.Add(this.txtNewVocs);
            this.pnlLeitner.Controls.Add(this.lblNewVocs);
            this.pnlLeitner.Controls.Add(this.lblNewVocsUnit);
            this.pnlLeitner.Controls.Add(this.lblRepeatVocsUnit);
            this.pnlLeitner.Controls.Add(this.lblRepeatVocs);
            this.pnlLeitner.Location = new Point(8, 88);
            this.pnlLeitner.Name = "pnlLeitner";
            this.pnlLeitner.Size = new System.Drawing.Size(335, 56);
            this.pnlLeitner.TabIndex = 2;
            // 
            // txtRepeatVocs
            // 
            this.txtRepeatVocs.AcceptsReturn = true;
            this.txtRepeatVocs.BackColor = SystemColors.Window;
            this.txtRepeatVocs.Cursor = Cursors.IBeam;
            this.txtRepeatVocs.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtRepeatVocs.ForeColor = SystemColors.WindowText;
            this.txtRepeatVocs.Location = new Point(176, 29);
            this.txtRepeatVocs.Margin = new Padding(0);
            this.txtRepeatVocs.MaxLength = 0;
            this.txtRepeatVocs.Name = "txtRepeatVocs";
            this.txtRepeatVocs.RightToLeft = RightToLeft.No;
            this.txtRepeatVocs.Size = new System.Drawing.Size(40, 22);
            this.txtRepeatVocs.TabIndex = 4;
            this.txtRepeatVocs.Text = "0";
            this.txtRepeatVocs.TextAlign = HorizontalAlignment.Right;
            this.txtRepeatVocs.KeyDown += new KeyEventHandler(this.txtRepeatVocs_KeyDown);
            this.txtRepeatVocs.Validating += new System.ComponentModel.CancelEventHandler(this.txtRepeatVocs_Validating);
            // 
            // txtNewVocs
            // 
            this.txtNewVocs.AcceptsReturn = true;
            this.txtNewVocs.BackColor = SystemColors.Window;
            this.txtNewVocs.Cursor = Cursors.IBeam;
            this.txtNewVocs.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtNewVocs.ForeColor = SystemColors.WindowText;
            this.txtNewVocs.Location = new Point(176, 5);
            this.txtNewVocs.Margin = new Padding(0);
            this.txtNewVocs.MaxLength = 0;
            this.txtNewVocs.Name = "txtNewVocs";
            this.txtNewVocs.RightToLeft = RightToLeft.No;
            this.txtNewVocs.Size = new System.Drawing.Size(40, 22);
            this.txtNewVocs.TabIndex = 1;
            this.txtNewVocs.Text = "0";
            this.txtNewVocs.TextAlign = HorizontalAlignment.Right;
            this.txtNewVocs.KeyDown += new KeyEventHandler(this.txtNewVocs_KeyDown);
            this.txtNewVocs.Validating += new System.ComponentModel.CancelEventHandler(this.txtNewVocs_Validating);
            // 
            // lblNewVocs
            // 
            this.lblNewVocs.AutoSize = true;
            this.lblNewVocs.BackColor = SystemColors.Highlight;
            this.lblNewVocs.Cursor = Cursors.Default;
            this.lblNewVocs.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNewVocs.ForeColor = SystemColors.HighlightText;
            this.lblNewVocs.Location = new Point(8, 8);
            this.lblNewVocs.Name = "lblNewVocs";
            this.lblNewVocs.RightToLeft = RightToLeft.No;
            this.lblNewVocs.Size = new System.Drawing.Size(175, 14);
            this.lblNewVocs.TabIndex = 0;
            this.lblNewVocs.Text = "Neuaufnahme vom Vorrat:§03809§";
            // 
            // lblNewVocsUnit
            // 
            this.lblNewVocsUnit.AutoSize = true;
            this.lblNewVocsUnit.BackColor = SystemColors.Highlight;
            this.lblNewVocsUnit.Cursor = Cursors.Default;
            this.lblNewVocsUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNewVocsUnit.ForeColor = SystemColors.HighlightText;
            this.lblNewVocsUnit.Location = new Point(224, 8);
            this.lblNewVocsUnit.Name = "lblNewVocsUnit";
            this.lblNewVocsUnit.RightToLeft = RightToLeft.No;
            this.lblNewVocsUnit.Size = new System.Drawing.Size(102, 14);
            this.lblNewVocsUnit.TabIndex = 2;
            this.lblNewVocsUnit.Text = "V+einträge§03810§";
            // 
            // lblRepeatVocsUnit
            // 
            this.lblRepeatVocsUnit.AutoSize = true;
            this.lblRepeatVocsUnit.BackColor = SystemColors.Highlight;
            this.lblRepeatVocsUnit.Cursor = Cursors.Default;
            this.lblRepeatVocsUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRepeatVocsUnit.ForeColor = SystemColors.HighlightText;
            this.lblRepeatVocsUnit.Location = new Point(224, 32);
            this.lblRepeatVocsUnit.Name = "lblRepeatVocsUnit";
            this.lblRepeatVocsUnit.RightToLeft = RightToLeft.No;
            this.lblRepeatVocsUnit.Size = new System.Drawing.Size(101, 14);
            this.lblRepeatVocsUnit.TabIndex = 5;
            this.lblRepeatVocsUnit.Text = "V+einträge§03811§";
            // 
            // lblRepeatVocs
            // 
            this.lblRepeatVocs.AutoSize = true;
            this.lblRepeatVocs.BackColor = SystemColors.Highlight;
            this.lblRepeatVocs.Cursor = Cursors.Default;
            this.lblRepeatVocs.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRepeatVocs.ForeColor = SystemColors.HighlightText;
            this.lblRepeatVocs.Location = new Point(8, 32);
            this.lblRepeatVocs.Name = "lblRepeatVocs";
            this.lblRepeatVocs.RightToLeft = RightToLeft.No;
            this.lblRepeatVocs.Size = new System.Drawing.Size(118, 14);
            this.lblRepeatVocs.TabIndex = 3;
            this.lblRepeatVocs.Text = "Wiederholung:§03812§";
            // 
            // pnlUnitSize
            // 
            this.pnlUnitSize.Controls.Add(this.txtSel);
            this.pnlUnitSize.Controls.Add(this.lblSel);
            this.pnlUnitSize.Controls.Add(this.lblSelUnit);
            this.pnlUnitSize.Location = new Point(8, 112);
            this.pnlUnitSize.Name = "pnlUnitSize";
            this.pnlUnitSize.Size = new System.Drawing.Size(351, 32);
            this.pnlUnitSize.TabIndex = 3;
            // 
            // txtSel
            // 
            this.txtSel.AcceptsReturn = true;
            this.txtSel.BackColor = SystemColors.Window;
            this.txtSel.Cursor = Cursors.IBeam;
            this.txtSel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtSel.ForeColor = SystemColors.WindowText;
            this.txtSel.Location = new Point(200, 5);
            this.txtSel.Margin = new Padding(0);
            this.txtSel.MaxLength = 0;
            this.txtSel.Name = "txtSel";
            this.txtSel.RightToLeft = RightToLeft.No;
            this.txtSel.Size = new System.Drawing.Size(40, 22);
            this.txtSel.TabIndex = 1;
            this.txtSel.Text = "25";
            this.txtSel.TextAlign = HorizontalAlignment.Right;
            this.txtSel.KeyDown += new KeyEventHandler(this.txtSel_KeyDown);
            this.txtSel.Validating += new System.ComponentModel.CancelEventHandler(this.txtSel_Validating);
            // 
            // lblSel
            // 
            this.lblSel.AutoSize = true;
            this.lblSel.BackColor = SystemColors.Highlight;
            this.lblSel.Cursor = Cursors.Default;
            this.lblSel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSel.ForeColor = SystemColors.HighlightText;
            this.lblSel.Location = new Point(8, 8);
            this.lblSel.Name = "lblSel";
            this.lblSel.RightToLeft = RightToLeft.No;
            this.lblSel.Size = new System.Drawing.Size(218, 14);
            this.lblSel.TabIndex = 0;
            this.lblSel.Text = "Auswahl für die Tutoriums-Lektion:§03813§";
            // 
            // lblSelUnit
            // 
            this.lblSelUnit.AutoSize = true;
            this.lblSelUnit.BackColor = SystemColors.Highlight;
            this.lblSelUnit.Cursor = Cursors.Default;
            this.lblSelUnit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelUnit.ForeColor = SystemColors.HighlightText;
            this.lblSelUnit.Location = new Point(248, 8);
            this.lblSelUnit.Name = "lblSelUnit";
            this.lblSelUnit.RightToLeft = RightToLeft.No;
            this.lblSelUnit.Size = new System.Drawing.Size(102, 14);
            this.lblSelUnit.TabIndex = 2;
            this.lblSelUnit.Text = "V+einträge§03814§";
            // 
            // picBox
            // 
            this.picBox.BackColor = SystemColors.Highlight;
            this.picBox.Cursor = Cursors.Default;
            this.picBox.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.picBox.ForeColor = SystemColors.HighlightText;
            this.picBox.Location = new Point(16, 152);
            this.picBox.Name = "picBox";
            this.picBox.RightToLeft = RightToLeft.No;
            this.picBox.Size = new System.Drawing.Size(616, 264);
            this.picBox.TabIndex = 28;
            this.picBox.TabStop = false;
            this.picBox.Visible = false;
            this.picBox.Paint += new PaintEventHandler(this.picBox_Paint);
            this.picBox.Layout += new LayoutEventHandler(this.picBox_Layout);
            // 
            // wTutUnit
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.pnlTutUnit);
            this.Controls.Add(this.cmdTutor);
            this.Controls.Add(this.cmdToc);
            this.Controls.Add(this.cmdCrit);
            this.Cursor = Cursors.Default;
            this.ForeColor = SystemColors.WindowText;
            this.Location = new Point(-4, -4);
            this.Name = "wTutUnit";
            this.RightToLeft = RightToLeft.No;
            this.Size = new System.Drawing.Size(681, 666);
            this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.KeyUp += new KeyEventHandler(this.Form_KeyUp);
            this.Layout += new LayoutEventHandler(this.Form_Layout);
            this.pnlTarget.ResumeLayout(false);
            this.pnlTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToc)).EndInit();
            this.pnlTutUnit.ResumeLayout(false);
            this.pnlTutUnit.PerformLayout();
            this.pnlLeitner.ResumeLayout(false);
            this.pnlLeitner.PerformLayout();
            this.pnlUnitSize.ResumeLayout(false);
            this.pnlUnitSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
