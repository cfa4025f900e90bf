/*
 * Wires the training window's answer, view, record, add-info, add-sentence and audio buttons and
 * their menu items to callbacks, and lays them out on one controls panel for either the V4-to-6 or
 * the V7 skin. Init stores the shared tooltip, panel and control menu and has to run before the
 * other Init methods. Those methods each keep their controls, wrap them in cImageButtonWin skins,
 * and hook button clicks straight to the given delegates; menu clicks first ask gF.IsClickable
 * about the matching button. Layout picks LayoutV4To6 or LayoutV7 from gM.Skin. Both layouts size
 * buttons from the train options' enlarge factors, put the super buttons on the bounds of their
 * main buttons, resize the panel and record the factors, which LayoutV4To6 compares to skip repeat
 * passes. ShowPerCent and ClearPerCent drive the percent label, which only LayoutV7 positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;
using Vok.Core.UI;

namespace Vok.GUI.Win.Training
{

    /// <summary>
    /// Windows Forms side of cControlBlock. The mImageButton* fields it fills are not declared in
    /// this class. The base class calls the overrides here to query button state, show shortcuts,
    /// refresh separators and highlight the main button.
    /// </summary>
    internal class cControlBlockWin : cControlBlock
    {

        /// <summary>
        /// A single static font shared by every instance. InitButtonV7 assigns this same Font
        /// object to every button it styles under the V7 skin.
        /// </summary>
        internal static Font mfntBUTTON_V7 = gV.NewSecureFont("Arial", 9f, FontStyle.Bold);

        /// <summary>
        /// Supplied by Init and handed to every cImageButtonWin. The percent methods also set the
        /// percent label's tip on it.
        /// </summary>
        private ToolTip mToolTip;
        /// <summary>
        /// Both layouts write this panel's Width and Height. ClearPerCent and ShowPerCent borrow
        /// its colors as the label's neutral look.
        /// </summary>
        private Panel pnlControls;
        private Button cmdViewLeft;
        private Button cmdViewBoth;
        private Button cmdViewRight;
        private Button cmdSuperPauseResume;
        private Button cmdSuperRight;
        private Button cmdSuperWrong;
        private Button cmdSuperLearned;
        private Button cmdSolve;
        private Button cmdRight;
        private Button cmdWrong;
        private Button cmdLearned;
        private Button cmdSolve2;
        private Button cmdRight2;
        private Button cmdWrong2;
        private Button cmdLearned2;
        private Button cmdRecordLarge;
        private Button cmdRecordSmall;
        private Button cmdReplayLarge;
        private Button cmdReplaySmall;
        private Button cmdAddInfoQ1;
        private Button cmdAddInfoA1;
        private Button cmdAddInfoQ2;
        private Button cmdAddInfoA2;
        internal Button cmdAddSentQ1;
        internal Button cmdAddSentA1;
        private Button cmdAddSentQ2;
        private Button cmdAddSentA2;
        private Button cmdAudioQ1;
        private Button cmdAudioA1;
        private Button cmdAudioQ2;
        private Button cmdAudioA2;
        /// <summary>
        /// May be null when InitMisc receives null, which is why the percent methods check it.
        /// LayoutV7 expects it to be set.
        /// </summary>
        private Label mlblPerCentV7;
        private Button cmdExamEvalV7;
        private Button cmdMixWordsV7;
        /// <summary>
        /// May be null. RefreshToolStripSeps then does nothing.
        /// </summary>
        private ToolStripMenuItem mmuControl;
        private ToolStripMenuItem mmuViewLeft;
        private ToolStripMenuItem mmuViewBoth;
        private ToolStripMenuItem mmuViewRight;
        private ToolStripMenuItem mmuSuperPauseResume;
        private ToolStripMenuItem mmuSuperRight;
        private ToolStripMenuItem mmuSuperWrong;
        private ToolStripMenuItem mmuSuperLearned;
        private ToolStripMenuItem mmuSolve;
        private ToolStripMenuItem mmuRight;
        private ToolStripMenuItem mmuWrong;
        private ToolStripMenuItem mmuLearned;
        private ToolStripMenuItem mmuSolve2;
        private ToolStripMenuItem mmuRight2;
        private ToolStripMenuItem mmuWrong2;
        private ToolStripMenuItem mmuLearned2;
        private ToolStripMenuItem mmuRecord;
        private ToolStripMenuItem mmuReplay;
        private ToolStripMenuItem mmuAddInfoQ1;
        private ToolStripMenuItem mmuAddInfoA1;
        private ToolStripMenuItem mmuAddInfoQ2;
        private ToolStripMenuItem mmuAddInfoA2;
        private ToolStripMenuItem mmuAddSentQ1;
        private ToolStripMenuItem mmuAddSentA1;
        private ToolStripMenuItem mmuAddSentQ2;
        private ToolStripMenuItem mmuAddSentA2;
        private ToolStripMenuItem mmuAudioQ1;
        private ToolStripMenuItem mmuAudioA1;
        private ToolStripMenuItem mmuAudioQ2;
        private ToolStripMenuItem mmuAudioA2;
        /// <summary>
        /// Set by InitControlsV7. HighlightMainButton uses it only under the V7 skin and does
        /// nothing there while it is null.
        /// </summary>
        private cControlsV7Win mControlsV7;

        /// <summary>
        /// Call this first. Every later Init method passes mToolTip to cImageButtonWin, and
        /// LayoutV7 and the percent methods use pnlControls.
        /// </summary>
        internal void Init(ToolTip vToolTip, Panel vpnlControls, ToolStripMenuItem vmmuControl)
        {
            mToolTip = vToolTip;
            pnlControls = vpnlControls;
            this.mmuControl = vmmuControl;
        }

        /// <summary>
        /// Builds a two-state image button for each of the three view buttons. No click handlers
        /// are attached here, unlike the other Init methods.
        /// </summary>
        internal void InitViewQA(Button vcmdViewLeft, Button vcmdViewBoth, Button vcmdViewRight, ToolStripMenuItem vmmuViewLeft, ToolStripMenuItem vmmuViewBoth, ToolStripMenuItem vmmuViewRight)
        {

            cmdViewLeft = vcmdViewLeft;
            cmdViewBoth = vcmdViewBoth;
            cmdViewRight = vcmdViewRight;
            mmuViewLeft = vmmuViewLeft;
            mmuViewBoth = vmmuViewBoth;
            mmuViewRight = vmmuViewRight;


            // The skin is read once, at this call, to choose between the V7 and V4 images and
            // their selected variants. A later skin switch does not change what was picked here.
            var lImageButtonViewLeft = new cImageButtonWin(cmdViewLeft, this.mmuViewLeft, mToolTip, gM.Skin.V7 ? cResources.nButton.V7_Training_View_Left : cResources.nButton.V4_Training_View_Left, false);
            lImageButtonViewLeft.AddState(gM.Skin.V7 ? cResources.nButton.V7_Training_View_LeftSel : cResources.nButton.V4_Training_View_LeftSel, false);
            mImageButtonViewLeft = lImageButtonViewLeft;

            var lImageButtonViewBoth = new cImageButtonWin(cmdViewBoth, this.mmuViewBoth, mToolTip, gM.Skin.V7 ? cResources.nButton.V7_Training_View_Both : cResources.nButton.V4_Training_View_Both, false);
            lImageButtonViewBoth.AddState(gM.Skin.V7 ? cResources.nButton.V7_Training_View_BothSel : cResources.nButton.V4_Training_View_BothSel, false);
            mImageButtonViewBoth = lImageButtonViewBoth;

            var lImageButtonViewRight = new cImageButtonWin(cmdViewRight, this.mmuViewRight, mToolTip, gM.Skin.V7 ? cResources.nButton.V7_Training_View_Right : cResources.nButton.V4_Training_View_Right, false);
            lImageButtonViewRight.AddState(gM.Skin.V7 ? cResources.nButton.V7_Training_View_RightSel : cResources.nButton.V4_Training_View_RightSel, false);
            mImageButtonViewRight = lImageButtonViewRight;
        }

        /// <summary>
        /// Same pattern as Init1, for the super buttons: V7 font via InitButtonV7, mid-button image
        /// plus a selected state, direct click hooks and gated menu hooks.
        /// </summary>
        internal void InitSuper(Button vcmdSuperPauseResume, Button vcmdSuperRight, Button vcmdSuperWrong, Button vcmdSuperLearned, ToolStripMenuItem vmmuSuperPauseResume, ToolStripMenuItem vmmuSuperRight, ToolStripMenuItem vmmuSuperWrong, ToolStripMenuItem vmmuSuperLearned, Click vdelSuperPauseResume, Click vdelSuperRight, Click vdelSuperWrong, Click vdelSuperLearned)
        {

            cmdSuperPauseResume = InitButtonV7(vcmdSuperPauseResume);
            cmdSuperRight = InitButtonV7(vcmdSuperRight);
            cmdSuperWrong = InitButtonV7(vcmdSuperWrong);
            cmdSuperLearned = InitButtonV7(vcmdSuperLearned);
            mmuSuperPauseResume = vmmuSuperPauseResume;
            mmuSuperRight = vmmuSuperRight;
            mmuSuperWrong = vmmuSuperWrong;
            mmuSuperLearned = vmmuSuperLearned;


            var lImageButtonSuperPauseResume = new cImageButtonWin(cmdSuperPauseResume, this.mmuSuperPauseResume, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonSuperPauseResume.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonSuperPauseResume = lImageButtonSuperPauseResume;

            var lImageButtonSuperRight = new cImageButtonWin(cmdSuperRight, this.mmuSuperRight, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonSuperRight.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonSuperRight = lImageButtonSuperRight;

            var lImageButtonSuperWrong = new cImageButtonWin(cmdSuperWrong, this.mmuSuperWrong, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonSuperWrong.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonSuperWrong = lImageButtonSuperWrong;

            var lImageButtonSuperLearned = new cImageButtonWin(cmdSuperLearned, this.mmuSuperLearned, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonSuperLearned.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonSuperLearned = lImageButtonSuperLearned;

            // A disabled button raises no Click from the user, so button clicks call the delegate
            // without a further check.
            cmdSuperPauseResume.Click += (sender, e) => { vdelSuperPauseResume(); };
            cmdSuperRight.Click += (sender, e) => { vdelSuperRight(); };
            cmdSuperWrong.Click += (sender, e) => { vdelSuperWrong(); };
            cmdSuperLearned.Click += (sender, e) => { vdelSuperLearned(); };

            // Menu items, and the shortcuts shown on them, fire independently of the buttons. Each
            // one calls its delegate only when gF.IsClickable reports the matching button as
            // clickable.
            mmuSuperPauseResume.Click += (sender, e) => { if (gF.IsClickable(cmdSuperPauseResume)) vdelSuperPauseResume(); };
            mmuSuperRight.Click += (sender, e) => { if (gF.IsClickable(cmdSuperRight)) vdelSuperRight(); };
            mmuSuperWrong.Click += (sender, e) => { if (gF.IsClickable(cmdSuperWrong)) vdelSuperWrong(); };
            mmuSuperLearned.Click += (sender, e) => { if (gF.IsClickable(cmdSuperLearned)) vdelSuperLearned(); };
        }

        /// <summary>
        /// Wires the main Solve, Right, Wrong and Learned controls. Each button gets the V7 font
        /// when that skin is active and a two-state mid-button image. Each menu item is gated on
        /// its button.
        /// </summary>
        internal void Init1(Button vcmdSolve, Button vcmdRight, Button vcmdWrong, Button vcmdLearned, ToolStripMenuItem vmmuSolve, ToolStripMenuItem vmmuRight, ToolStripMenuItem vmmuWrong, ToolStripMenuItem vmmuLearned, Click vdelSolve, Click vdelRight, Click vdelWrong, Click vdelLearned)
        {

            cmdSolve = InitButtonV7(vcmdSolve);
            cmdRight = InitButtonV7(vcmdRight);
            cmdWrong = InitButtonV7(vcmdWrong);
            cmdLearned = InitButtonV7(vcmdLearned);
            mmuSolve = vmmuSolve;
            mmuRight = vmmuRight;
            mmuWrong = vmmuWrong;
            mmuLearned = vmmuLearned;


            var lImageButtonSolve = new cImageButtonWin(cmdSolve, this.mmuSolve, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonSolve.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonSolve = lImageButtonSolve;

            var lImageButtonRight = new cImageButtonWin(cmdRight, this.mmuRight, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonRight.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonRight = lImageButtonRight;

            var lImageButtonWrong = new cImageButtonWin(cmdWrong, this.mmuWrong, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonWrong.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonWrong = lImageButtonWrong;

            var lImageButtonLearned = new cImageButtonWin(cmdLearned, this.mmuLearned, mToolTip, cResources.nButton.V4_Train3_ButtonMid, false);
            lImageButtonLearned.AddState(cResources.nButton.V4_Train3_ButtonMidSel, false);
            mImageButtonLearned = lImageButtonLearned;

            cmdSolve.Click += (sender, e) => { vdelSolve(); };
            cmdRight.Click += (sender, e) => { vdelRight(); };
            cmdWrong.Click += (sender, e) => { vdelWrong(); };
            cmdLearned.Click += (sender, e) => { vdelLearned(); };

            mmuSolve.Click += (sender, e) => { if (gF.IsClickable(cmdSolve)) vdelSolve(); };
            mmuRight.Click += (sender, e) => { if (gF.IsClickable(cmdRight)) vdelRight(); };
            mmuWrong.Click += (sender, e) => { if (gF.IsClickable(cmdWrong)) vdelWrong(); };
            mmuLearned.Click += (sender, e) => { if (gF.IsClickable(cmdLearned)) vdelLearned(); };
        }

        /// <summary>
        /// Same wiring for the second answer set. These wrappers get one image each with no
        /// AddState: Solve2 and Learned2 use the TB image, Right2 and Wrong2 the LR image.
        /// </summary>
        internal void Init2(Button vcmdSolve2, Button vcmdRight2, Button vcmdWrong2, Button vcmdLearned2, ToolStripMenuItem vmmuSolve2, ToolStripMenuItem vmmuRight2, ToolStripMenuItem vmmuWrong2, ToolStripMenuItem vmmuLearned2, Click vdelSolve2, Click vdelRight2, Click vdelWrong2, Click vdelLearned2)
        {

            cmdSolve2 = InitButtonV7(vcmdSolve2);
            cmdRight2 = InitButtonV7(vcmdRight2);
            cmdWrong2 = InitButtonV7(vcmdWrong2);
            cmdLearned2 = InitButtonV7(vcmdLearned2);
            mmuSolve2 = vmmuSolve2;
            mmuRight2 = vmmuRight2;
            mmuWrong2 = vmmuWrong2;
            mmuLearned2 = vmmuLearned2;


            mImageButtonSolve2 = new cImageButtonWin(cmdSolve2, this.mmuSolve2, mToolTip, cResources.nButton.V4_Train3_ButtonTB, false);

            mImageButtonRight2 = new cImageButtonWin(cmdRight2, this.mmuRight2, mToolTip, cResources.nButton.V4_Train3_ButtonLR, false);

            mImageButtonWrong2 = new cImageButtonWin(cmdWrong2, this.mmuWrong2, mToolTip, cResources.nButton.V4_Train3_ButtonLR, false);

            mImageButtonLearned2 = new cImageButtonWin(cmdLearned2, this.mmuLearned2, mToolTip, cResources.nButton.V4_Train3_ButtonTB, false);

            cmdSolve2.Click += (sender, e) => { vdelSolve2(); };
            cmdRight2.Click += (sender, e) => { vdelRight2(); };
            cmdWrong2.Click += (sender, e) => { vdelWrong2(); };
            cmdLearned2.Click += (sender, e) => { vdelLearned2(); };

            mmuSolve2.Click += (sender, e) => { if (gF.IsClickable(cmdSolve2)) vdelSolve2(); };
            mmuRight2.Click += (sender, e) => { if (gF.IsClickable(cmdRight2)) vdelRight2(); };
            mmuWrong2.Click += (sender, e) => { if (gF.IsClickable(cmdWrong2)) vdelWrong2(); };
            mmuLearned2.Click += (sender, e) => { if (gF.IsClickable(cmdLearned2)) vdelLearned2(); };
        }

        /// <summary>
        /// Either size pair may be passed as null and is then skipped. Both sizes share the one
        /// record and one replay menu item, and SetRecordSize receives the requested size.
        /// </summary>
        internal void InitRecord(Button vcmdRecordLarge, Button vcmdReplayLarge, Button vcmdRecordSmall, Button vcmdReplaySmall, ToolStripMenuItem vmmuRecord, ToolStripMenuItem vmmuReplay, nRecordSize veRecordSize, Record_MouseDown vdelRecord_MouseDown, Record_MouseUp vdelRecord_MouseUp, Click vdelReplay)
        {


            cmdRecordLarge = vcmdRecordLarge;
            cmdReplayLarge = vcmdReplayLarge;
            cmdRecordSmall = vcmdRecordSmall;
            cmdReplaySmall = vcmdReplaySmall;
            mmuRecord = vmmuRecord;
            mmuReplay = vmmuReplay;


            // This check on the record button also decides whether its replay partner is wrapped.
            // A caller passing a record button of a size must also pass the replay button of that
            // size.
            if (cmdRecordLarge != null)
            {
                var lImageButtonRecordLarge = new cImageButtonWin(cmdRecordLarge, mmuRecord, mToolTip, gM.Skin.V7 ? cResources.nButton.V7_Training_Record : cResources.nButton.V4_Train2_Record, true);
                lImageButtonRecordLarge.AddState(gM.Skin.V7 ? cResources.nButton.V7_Training_RecordSel : cResources.nButton.V4_Train2_RecordSel, false);
                mImageButtonRecordLarge = lImageButtonRecordLarge;

                var lImageButtonReplayLarge = new cImageButtonWin(cmdReplayLarge, mmuReplay, mToolTip, gM.Skin.V7 ? cResources.nButton.V7_Training_Replay : cResources.nButton.V4_Train2_Replay, true);
                lImageButtonReplayLarge.AddState(gM.Skin.V7 ? cResources.nButton.V7_Training_ReplaySel : cResources.nButton.V4_Train2_ReplaySel, false);
                mImageButtonReplayLarge = lImageButtonReplayLarge;
            }

            if (cmdRecordSmall != null)
            {
                var lImageButtonRecordSmall = new cImageButtonWin(cmdRecordSmall, mmuRecord, mToolTip, gM.Skin.V7 ? cResources.nButton.V7_Training_Record : cResources.nButton.V4_Train1_Record, true);
                lImageButtonRecordSmall.AddState(gM.Skin.V7 ? cResources.nButton.V7_Training_RecordSel : cResources.nButton.V4_Train1_RecordSel, false);
                mImageButtonRecordSmall = lImageButtonRecordSmall;

                var lImageButtonReplaySmall = new cImageButtonWin(cmdReplaySmall, mmuReplay, mToolTip, gM.Skin.V7 ? cResources.nButton.V7_Training_Replay : cResources.nButton.V4_Train1_Replay, true);
                lImageButtonReplaySmall.AddState(gM.Skin.V7 ? cResources.nButton.V7_Training_ReplaySel : cResources.nButton.V4_Train1_ReplaySel, false);
                mImageButtonReplaySmall = lImageButtonReplaySmall;
            }

            // Runs after the wrappers above exist, so SetRecordSize can act on whichever of them
            // were built.
            SetRecordSize(veRecordSize);


            // Recording is press-and-hold: MouseDown starts it and passes true when the right
            // mouse button was used, and MouseUp ends it.
            if (cmdRecordLarge != null)
                cmdRecordLarge.MouseDown += (sender, e) => { vdelRecord_MouseDown(e.Button == MouseButtons.Right); };
            if (cmdRecordSmall != null)
                cmdRecordSmall.MouseDown += (sender, e) => { vdelRecord_MouseDown(e.Button == MouseButtons.Right); };

            if (cmdRecordLarge != null)
                cmdRecordLarge.MouseUp += (sender, e) => vdelRecord_MouseUp();
            if (cmdRecordSmall != null)
                cmdRecordSmall.MouseUp += (sender, e) => vdelRecord_MouseUp();


            if (cmdReplayLarge != null)
                cmdReplayLarge.Click += (sender, e) => { vdelReplay(); };
            if (cmdReplaySmall != null)
                cmdReplaySmall.Click += (sender, e) => { vdelReplay(); };


            // The menu entry acts if either size is clickable. It only calls the MouseDown
            // delegate, with false, and never the MouseUp one.
            if (mmuRecord != null)
                mmuRecord.Click += (sender, e) => { if (gF.IsClickable(cmdRecordLarge) || gF.IsClickable(cmdRecordSmall)) vdelRecord_MouseDown(false); };
            if (mmuReplay != null)
                mmuReplay.Click += (sender, e) => { if (gF.IsClickable(cmdReplayLarge) || gF.IsClickable(cmdReplaySmall)) vdelReplay(); };


        }

        /// <summary>
        /// All eight controls are used without null checks, so every one must be supplied. Q1 and
        /// A1 get the Info image, Q2 and A2 the Infos image, one state each.
        /// </summary>
        internal void InitAddInfo(Button vcmdAddInfoQ1, Button vcmdAddInfoQ2, Button vcmdAddInfoA1, Button vcmdAddInfoA2, ToolStripMenuItem vmmuAddInfoQ1, ToolStripMenuItem vmmuAddInfoQ2, ToolStripMenuItem vmmuAddInfoA1, ToolStripMenuItem vmmuAddInfoA2, ClickRange vdelAddInfo)
        {

            cmdAddInfoQ1 = vcmdAddInfoQ1;
            cmdAddInfoQ2 = vcmdAddInfoQ2;
            cmdAddInfoA1 = vcmdAddInfoA1;
            cmdAddInfoA2 = vcmdAddInfoA2;
            mmuAddInfoQ1 = vmmuAddInfoQ1;
            mmuAddInfoQ2 = vmmuAddInfoQ2;
            mmuAddInfoA1 = vmmuAddInfoA1;
            mmuAddInfoA2 = vmmuAddInfoA2;

            mImageButtonInfoQ1 = new cImageButtonWin(cmdAddInfoQ1, mmuAddInfoQ1, mToolTip, cResources.nButton.V4_Train1_Info, true);

            mImageButtonInfoA1 = new cImageButtonWin(cmdAddInfoA1, mmuAddInfoA1, mToolTip, cResources.nButton.V4_Train1_Info, true);

            mImageButtonInfoQ2 = new cImageButtonWin(cmdAddInfoQ2, mmuAddInfoQ2, mToolTip, cResources.nButton.V4_Train1_Infos, true);

            mImageButtonInfoA2 = new cImageButtonWin(cmdAddInfoA2, mmuAddInfoA2, mToolTip, cResources.nButton.V4_Train1_Infos, true);

            // Range mapping used by every add and audio block: each button passes its own range
            // (Q1, Q2, A1, A2). AddInfoEnabled and AddSentEnabled rely on the same mapping.
            cmdAddInfoQ1.Click += (sender, e) => { vdelAddInfo(nRange.Q1); };
            cmdAddInfoQ2.Click += (sender, e) => { vdelAddInfo(nRange.Q2); };
            cmdAddInfoA1.Click += (sender, e) => { vdelAddInfo(nRange.A1); };
            cmdAddInfoA2.Click += (sender, e) => { vdelAddInfo(nRange.A2); };

            // Each menu item is gated on its own button and passes that button's range.
            mmuAddInfoQ1.Click += (sender, e) => { if (gF.IsClickable(cmdAddInfoQ1)) vdelAddInfo(nRange.Q1); };
            mmuAddInfoQ2.Click += (sender, e) => { if (gF.IsClickable(cmdAddInfoQ2)) vdelAddInfo(nRange.Q2); };
            mmuAddInfoA1.Click += (sender, e) => { if (gF.IsClickable(cmdAddInfoA1)) vdelAddInfo(nRange.A1); };
            mmuAddInfoA2.Click += (sender, e) => { if (gF.IsClickable(cmdAddInfoA2)) vdelAddInfo(nRange.A2); };
        }

        /// <summary>
        /// Same pattern as InitAddInfo with the Sent and Sents images. There are no null checks, so
        /// all eight controls are required.
        /// </summary>
        internal void InitAddSent(Button vcmdAddSentQ1, Button vcmdAddSentQ2, Button vcmdAddSentA1, Button vcmdAddSentA2, ToolStripMenuItem vmmuAddSentQ1, ToolStripMenuItem vmmuAddSentQ2, ToolStripMenuItem vmmuAddSentA1, ToolStripMenuItem vmmuAddSentA2, ClickRange vdelAddSent)
        {
            cmdAddSentQ1 = vcmdAddSentQ1;
            cmdAddSentQ2 = vcmdAddSentQ2;
            cmdAddSentA1 = vcmdAddSentA1;
            cmdAddSentA2 = vcmdAddSentA2;
            mmuAddSentQ1 = vmmuAddSentQ1;
            mmuAddSentQ2 = vmmuAddSentQ2;
            mmuAddSentA1 = vmmuAddSentA1;
            mmuAddSentA2 = vmmuAddSentA2;
            mImageButtonSentQ1 = new cImageButtonWin(cmdAddSentQ1, mmuAddSentQ1, mToolTip, cResources.nButton.V4_Train1_Sent, true);
            mImageButtonSentA1 = new cImageButtonWin(cmdAddSentA1, mmuAddSentA1, mToolTip, cResources.nButton.V4_Train1_Sent, true);
            mImageButtonSentQ2 = new cImageButtonWin(cmdAddSentQ2, mmuAddSentQ2, mToolTip, cResources.nButton.V4_Train1_Sents, true);
            mImageButtonSentA2 = new cImageButtonWin(cmdAddSentA2, mmuAddSentA2, mToolTip, cResources.nButton.V4_Train1_Sents, true);
            cmdAddSentQ1.Click += (sender, e) => { vdelAddSent(nRange.Q1); };
            cmdAddSentQ2.Click += (sender, e) => { vdelAddSent(nRange.Q2); };
            cmdAddSentA1.Click += (sender, e) => { vdelAddSent(nRange.A1); };
            cmdAddSentA2.Click += (sender, e) => { vdelAddSent(nRange.A2); };
            mmuAddSentQ1.Click += (sender, e) => { if (gF.IsClickable(cmdAddSentQ1)) vdelAddSent(nRange.Q1); };
            mmuAddSentQ2.Click += (sender, e) => { if (gF.IsClickable(cmdAddSentQ2)) vdelAddSent(nRange.Q2); };
            mmuAddSentA1.Click += (sender, e) => { if (gF.IsClickable(cmdAddSentA1)) vdelAddSent(nRange.A1); };
            mmuAddSentA2.Click += (sender, e) => { if (gF.IsClickable(cmdAddSentA2)) vdelAddSent(nRange.A2); };
        }

        /// <summary>
        /// Same pattern again for the audio buttons, with the Audio and Audios images. All eight
        /// controls are required.
        /// </summary>
        internal void InitAudio(Button vcmdAudioQ1, Button vcmdAudioQ2, Button vcmdAudioA1, Button vcmdAudioA2, ToolStripMenuItem vmmuAudioQ1, ToolStripMenuItem vmmuAudioQ2, ToolStripMenuItem vmmuAudioA1, ToolStripMenuItem vmmuAudioA2, ClickRange vdelAudio)
        {
            cmdAudioQ1 = vcmdAudioQ1;
            cmdAudioQ2 = vcmdAudioQ2;
            cmdAudioA1 = vcmdAudioA1;
            cmdAudioA2 = vcmdAudioA2;
            mmuAudioQ1 = vmmuAudioQ1;
            mmuAudioQ2 = vmmuAudioQ2;
            mmuAudioA1 = vmmuAudioA1;
            mmuAudioA2 = vmmuAudioA2;
            mImageButtonAudioQ1 = new cImageButtonWin(cmdAudioQ1, mmuAudioQ1, mToolTip, cResources.nButton.V4_Train1_Audio, true);
            mImageButtonAudioA1 = new cImageButtonWin(cmdAudioA1, mmuAudioA1, mToolTip, cResources.nButton.V4_Train1_Audio, true);
            mImageButtonAudioQ2 = new cImageButtonWin(cmdAudioQ2, mmuAudioQ2, mToolTip, cResources.nButton.V4_Train1_Audios, true);
            mImageButtonAudioA2 = new cImageButtonWin(cmdAudioA2, mmuAudioA2, mToolTip, cResources.nButton.V4_Train1_Audios, true);
            cmdAudioQ1.Click += (sender, e) => { vdelAudio(nRange.Q1); };
            cmdAudioQ2.Click += (sender, e) => { vdelAudio(nRange.Q2); };
            cmdAudioA1.Click += (sender, e) => { vdelAudio(nRange.A1); };
            cmdAudioA2.Click += (sender, e) => { vdelAudio(nRange.A2); };
            mmuAudioQ1.Click += (sender, e) => { if (gF.IsClickable(cmdAudioQ1)) vdelAudio(nRange.Q1); };
            mmuAudioQ2.Click += (sender, e) => { if (gF.IsClickable(cmdAudioQ2)) vdelAudio(nRange.Q2); };
            mmuAudioA1.Click += (sender, e) => { if (gF.IsClickable(cmdAudioA1)) vdelAudio(nRange.A1); };
            mmuAudioA2.Click += (sender, e) => { if (gF.IsClickable(cmdAudioA2)) vdelAudio(nRange.A2); };
        }

        /// <summary>
        /// InitButtonV7 accepts null, so either button may be omitted. The mix-words button
        /// defaults to null. The label is stored as given.
        /// </summary>
        internal void InitMisc(Label vlblPerCentV7, Button vcmdExamEvalV7, Button vcmdMixWordsV7 = null)
        {

            this.mlblPerCentV7 = vlblPerCentV7;
            cmdExamEvalV7 = InitButtonV7(vcmdExamEvalV7);
            cmdMixWordsV7 = InitButtonV7(vcmdMixWordsV7);
        }

        /// <summary>
        /// Passing nothing clears the V7 helper. HighlightMainButton then skips V7 highlighting.
        /// </summary>
        internal void InitControlsV7(cControlsV7Win vControlsV7 = null)
        {
            mControlsV7 = vControlsV7;
        }

        /// <summary>
        /// Sets the bold V7 font only when the V7 skin is active and the button exists. Otherwise
        /// it keeps the button's own font. It returns the same reference so callers can store and
        /// style in one expression.
        /// </summary>
        internal Button InitButtonV7(Button vcmd)
        {
            if ((gM.Skin.V7 && vcmd != null))
                vcmd.Font = mfntBUTTON_V7;
            return vcmd;
        }

        /// <summary>
        /// Writes the key assigned to each action onto its menu item through
        /// cTrainOptWin.KeyToMenu.
        /// </summary>
        protected override void ShowKeyShortcutsInMenu(cTrainOpt vTrainOpt, cUI vUI)
        {

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Solve, mmuSolve, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Right, mmuRight, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Wrong, mmuWrong, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Learned, mmuLearned, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Solve2, mmuSolve2, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Right2, mmuRight2, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Wrong2, mmuWrong2, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Learned2, mmuLearned2, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Record, mmuRecord, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Replay, mmuReplay, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddInfoQ1, mmuAddInfoQ1, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddInfoA1, mmuAddInfoA1, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddInfoQ2, mmuAddInfoQ2, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddInfoA2, mmuAddInfoA2, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddSentQ1, mmuAddSentQ1, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddSentA1, mmuAddSentA1, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddSentQ2, mmuAddSentQ2, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AddSentA2, mmuAddSentA2, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AudioQ1, mmuAudioQ1, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AudioA1, mmuAudioA1, vUI);

            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AudioQ2, mmuAudioQ2, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.AudioA2, mmuAudioA2, vUI);

            // The super items reuse the Solve, Right, Wrong and Learned keys, so each pair of menu
            // items shows the same shortcut. Pause/resume shares the Solve key.
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Solve, mmuSuperPauseResume, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Right, mmuSuperRight, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Wrong, mmuSuperWrong, vUI);
            cTrainOptWin.KeyToMenu(vTrainOpt, cTrainOpt.nKey.Learned, mmuSuperLearned, vUI);
        }

        /// <summary>
        /// Reports whether the add-info button for the given range is enabled. Any other range is
        /// reported through gM.UnexpectedCase and yields false.
        /// </summary>
        protected override bool AddInfoEnabled(nRange veRange)
        {
            switch (veRange)
            {
                case nRange.Q1:
                    {
                        return cmdAddInfoQ1.Enabled;
                    }

                case nRange.Q2:
                    {
                        return cmdAddInfoQ2.Enabled;
                    }

                case nRange.A1:
                    {
                        return cmdAddInfoA1.Enabled;
                    }

                case nRange.A2:
                    {
                        return cmdAddInfoA2.Enabled;
                    }

                default:
                    {
                        gM.UnexpectedCase();
                        break;
                    }
            }
            // Reached only after the unexpected case. default(bool) is false.
            return default;
        }

        /// <summary>
        /// Same mapping as AddInfoEnabled, applied to the add-sentence buttons.
        /// </summary>
        protected override bool AddSentEnabled(nRange veRange)
        {
            switch (veRange)
            {
                case nRange.Q1:
                    {
                        return cmdAddSentQ1.Enabled;
                    }

                case nRange.Q2:
                    {
                        return cmdAddSentQ2.Enabled;
                    }

                case nRange.A1:
                    {
                        return cmdAddSentA1.Enabled;
                    }

                case nRange.A2:
                    {
                        return cmdAddSentA2.Enabled;
                    }

                default:
                    {
                        gM.UnexpectedCase();
                        break;
                    }
            }
            return default;
        }

        /// <summary>
        /// Any skin without the V4To6 flag gets the V7 layout.
        /// </summary>
        public override void Layout(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt)
        {
            if (gM.Skin.V4To6)
                LayoutV4To6(vUnitOpt, vTrainOpt);
            else
                LayoutV7(vUnitOpt, vTrainOpt);
        }

        /// <summary>
        /// Lays out one row of main buttons starting at y 0, with the record pair and an optional
        /// Solve2 on the left and the percent label between Wrong and Right. The row is centred in
        /// the wider of itself and the add-button strip.
        /// </summary>
        private void LayoutV7(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt)
        {
            double dXEnlarge;
            double dYEnlarge;
            bool bSHOW_PERCENT;
            int iAddCountPerSide;
            int iAdds_Width;
            int iAddTop;
            int iAddAndGapWidth;
            bool bSHOW_SOLVE2;
            bool bUSING_RECORD;
            int iButtonCount;
            int iStdBtnWidth;
            int iStdBtnHeight;
            int iPerCentWidth;
            int iRecordWidth;
            int iRecordHeight;
            int iButtons_Width;
            int iTop;
            int iStep;
            int iAll_Width;
            int iAddLeft;
            int iLeft;
            // Fixed gaps in pixels: 4 between buttons, 8 after the record pair.
            int iGAP4 = 4;
            int iGAP8 = 8;

            try
            {
                dXEnlarge = vTrainOpt.mfEnlargeButtonsX;
                dYEnlarge = vTrainOpt.mfEnlargeButtonsY;
                bSHOW_PERCENT = vUnitOpt.PerCentVisible && !vUnitOpt.InputLineVisibleInAllTasks;
                // Three add buttons per side, 30 px each with 1 px between them, give 92 px per
                // side. Two sides plus the 10 px centre gap give 194 px. iAddAndGapWidth, 31, is
                // one button plus its gap.
                iAddCountPerSide = 3;
                iAdds_Width = 2 * (iAddCountPerSide * 30 + (iAddCountPerSide - 1)) + 10;
                iAddTop = 0;
                iAddAndGapWidth = 31;
                bSHOW_SOLVE2 = Button2Visible(vUnitOpt, vTrainOpt, nType.Solve);
                // The record pair takes part only for the Speak train type or when IsUsingHapi is
                // set.
                bUSING_RECORD = vUnitOpt.meTrainType == Vok.Core.gM.nTT.Speak || vUnitOpt.IsUsingHapi;
                iButtonCount = 4 + (bSHOW_SOLVE2 ? 1 : 0);
                // Convert.ToInt32 rounds to the nearest integer, with ties to even. At factors
                // 1.25 a button is 125 by 50 px.
                iStdBtnWidth = Convert.ToInt32(100d * dXEnlarge);
                iStdBtnHeight = Convert.ToInt32(40d * dYEnlarge);
                iPerCentWidth = 40;
                iRecordWidth = iStdBtnHeight;
                iRecordHeight = iStdBtnHeight;
                // At factors 1 with four buttons: 4*100 + 3*4 = 412. Record adds 2*40 + 4 + 8 =
                // 92, giving 504. The percent label adds 4 + 40 = 44.
                iButtons_Width = iButtonCount * iStdBtnWidth + (iButtonCount - 1) * iGAP4 + (bUSING_RECORD ? 2 * iRecordWidth + iGAP4 + iGAP8 : 0) + (bSHOW_PERCENT ? iGAP4 + iPerCentWidth : 0);
                iTop = 0;
                iStep = iStdBtnWidth + iGAP4;
                // Both rows are centred inside the widest one. With 412 against 194, the add strip
                // starts at (412-194)/2 = 109 and the button row at 0.
                iAll_Width = Math.Max(iAdds_Width, iButtons_Width);

                iAddLeft = (iAll_Width - iAdds_Width) / 2;
                // The question side runs from the outer Q2 buttons inward. After the 10 px gap,
                // the answer side mirrors it from A1 outward. The cursor advances only for buttons
                // LayoutV7SetAdd places.
                LayoutV7SetAdd(cmdAddInfoQ2, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, false);
                LayoutV7SetAdd(cmdAddInfoQ1, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, true);
                LayoutV7SetAdd(cmdAddSentQ2, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, false);
                LayoutV7SetAdd(cmdAddSentQ1, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, true);
                LayoutV7SetAdd(cmdAudioQ2, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, false);
                LayoutV7SetAdd(cmdAudioQ1, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, true);
                // Centre gap matching the +10 in iAdds_Width.
                iAddLeft += 10;
                LayoutV7SetAdd(cmdAudioA1, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, true);
                LayoutV7SetAdd(cmdAudioA2, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, false);
                LayoutV7SetAdd(cmdAddSentA1, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, true);
                LayoutV7SetAdd(cmdAddSentA2, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, false);
                LayoutV7SetAdd(cmdAddInfoA1, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, true);
                LayoutV7SetAdd(cmdAddInfoA2, ref iAddLeft, iAddTop, iAddAndGapWidth, false, false, false);

                iLeft = (iAll_Width - iButtons_Width) / 2;
                // Large and small buttons get identical bounds, so both sizes share one slot.
                if (bUSING_RECORD)
                {
                    cmdRecordLarge.SetBounds(iLeft, iTop, iRecordWidth, iRecordHeight);
                    cmdRecordSmall.SetBounds(iLeft, iTop, iRecordWidth, iRecordHeight);
                    iLeft += iRecordWidth + iGAP4;
                    cmdReplayLarge.SetBounds(iLeft, iTop, iRecordWidth, iRecordHeight);
                    cmdReplaySmall.SetBounds(iLeft, iTop, iRecordWidth, iRecordHeight);
                    iLeft += iRecordWidth + iGAP8;
                }
                else
                {
                    // Without recording, all four are moved above the panel and the row starts
                    // with Solve2 or the main buttons.
                    LayoutV7SetOut(cmdRecordLarge);
                    LayoutV7SetOut(cmdReplayLarge);
                    LayoutV7SetOut(cmdRecordSmall);
                    LayoutV7SetOut(cmdReplaySmall);
                }

                // Solve2 counts in iButtonCount only when visible, so this branch matches the
                // width computed above.
                if (bSHOW_SOLVE2)
                {
                    cmdSolve2.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;
                }
                else
                {
                    LayoutV7SetOut(cmdSolve2);
                }

                // For exams and views the order is reversed: Learned comes first and Solve last.
                if (vUnitOpt.IsExamOrView)
                {

                    cmdLearned.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;

                    cmdWrong.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;

                    // PerCent:
                    if (bSHOW_PERCENT)
                    {
                        mlblPerCentV7.SetBounds(iLeft, iTop, iPerCentWidth, iStdBtnHeight);
                        iLeft += iGAP4 + iPerCentWidth;
                    }

                    cmdRight.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;

                    cmdSolve.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;
                }
                else
                {

                    cmdSolve.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;

                    cmdWrong.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;

                    // PerCent:
                    if (bSHOW_PERCENT)
                    {
                        mlblPerCentV7.SetBounds(iLeft, iTop, iPerCentWidth, iStdBtnHeight);
                        iLeft += iGAP4 + iPerCentWidth;
                    }

                    cmdRight.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;

                    cmdLearned.SetBounds(iLeft, iTop, iStdBtnWidth, iStdBtnHeight);
                    iLeft += iStep;
                }

                // The label is hidden here as well as moved out below when percent is not shown.
                mlblPerCentV7.Visible = bSHOW_PERCENT;

                // The second answer set has no place in the V7 row and is always moved out of
                // view.
                LayoutV7SetOut(cmdWrong2);
                LayoutV7SetOut(cmdRight2);
                LayoutV7SetOut(cmdLearned2);

                if (!bSHOW_PERCENT)
                    LayoutV7SetOut(mlblPerCentV7);

                // Each super button takes its main button's bounds, so whichever of the pair is
                // shown appears in the same slot.
                if (cmdSuperLearned != null)
                    cmdSuperLearned.Bounds = cmdLearned.Bounds;
                if (cmdSuperWrong != null)
                    cmdSuperWrong.Bounds = cmdWrong.Bounds;
                if (cmdSuperRight != null)
                    cmdSuperRight.Bounds = cmdRight.Bounds;
                if (cmdSuperPauseResume != null)
                    cmdSuperPauseResume.Bounds = cmdSolve.Bounds;

                // Only sized to a standard button. Their position is left unchanged here.
                if (cmdExamEvalV7 != null)
                    cmdExamEvalV7.Size = new Size(iStdBtnWidth, iStdBtnHeight);
                if (cmdMixWordsV7 != null)
                    cmdMixWordsV7.Size = new Size(iStdBtnWidth, iStdBtnHeight);

                // The row starts at y 0, so the panel height equals one button height: 40 px at
                // factor 1.
                pnlControls.Width = iAll_Width;
                pnlControls.Height = cmdSolve.Bottom;

                // Stores the factors LayoutV4To6 compares against.
                mfEnlargeButtonsXLast = vTrainOpt.mfEnlargeButtonsX;
                mfEnlargeButtonsYLast = vTrainOpt.mfEnlargeButtonsY;
                return;
            }
            catch (Exception ex)
            {
                // On an exception the error goes to gM.ErrorMsgDev, the panel may be partly laid
                // out, and the stored factors keep their old values.
                gM.ErrorMsgDev(ex);
            }
        }

        /// <summary>
        /// Factors of the last completed layout. Both start at 1.
        /// </summary>
        private float mfEnlargeButtonsXLast = 1f;
        private float mfEnlargeButtonsYLast = 1f;

        /// <summary>
        /// Places the button at the cursor only when vbSHOW_ADD is set and either vbSHOW_ADD2 is
        /// set or this is a first-level button, then moves the cursor by one button plus gap (109
        /// becomes 140). Otherwise it moves the button out of view and leaves the cursor unchanged.
        /// </summary>
        private void LayoutV7SetAdd(Button cmdAdd, ref int riAddLeft_px, int viAddTop_px, int viAddAndGapWidth_px, bool vbSHOW_ADD, bool vbSHOW_ADD2, bool vbIsAdd1)
        {
            if (vbSHOW_ADD && (vbSHOW_ADD2 || vbIsAdd1))
            {
                gF.SetBoundsLocation(cmdAdd, riAddLeft_px, viAddTop_px);
                riAddLeft_px = riAddLeft_px + viAddAndGapWidth_px;
            }
            else
                LayoutV7SetOut(cmdAdd);
        }

        /// <summary>
        /// Moves the control one pixel beyond its own height above the top edge: a 40 px button
        /// goes to Top -41. This hides it without changing Visible or Left.
        /// </summary>
        private void LayoutV7SetOut(Control vctr)
        {
            vctr.Top = 0 - (vctr.Height + 1);
        }

        /// <summary>
        /// Three-column grid: question add buttons on the left, Learned, Solve and their second
        /// buttons in the middle, answer add buttons on the right. Wrong and Right span the second
        /// row.
        /// </summary>
        private void LayoutV4To6(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt)
        {
            // Skips the pass when the factors equal those of the last layout. Because both start
            // at 1, a first call with factors of exactly 1 returns here and leaves the current
            // positions untouched. A completed LayoutV7 also updates these values.
            if (mfEnlargeButtonsXLast == vTrainOpt.mfEnlargeButtonsX && mfEnlargeButtonsYLast == vTrainOpt.mfEnlargeButtonsY)
            {
                return;
            }

            try
            {
                double dXEnlarge = vTrainOpt.mfEnlargeButtonsX;
                double dYEnlarge = vTrainOpt.mfEnlargeButtonsY;
                // Base button is 71 by 31 px. At factor 1.2 it becomes 85 by 37.
                int iButtonAll_Width = Convert.ToInt32(71d * dXEnlarge);
                int iButtonAll_Height = Convert.ToInt32(31d * dYEnlarge);

                int iStandardControlWidth = 61;
                // Height of the Learned2 plus Learned stack, with its 2 px gap. It is compared
                // with 61 px, the standard add-area height.
                int iAddHeightMax = cmdLearned2.Height + 2 + iButtonAll_Height;

                // Offset that centres the 71 px add columns in a widened button. It is 0 at factor
                // 1 and (85-71)/2 = 7 at 1.2.
                int iVertical = (iButtonAll_Width - 71) / 2;
                // The shorter of the two stacks is pushed down by the difference so both end on
                // the same line. With a 20 px Learned2 at factor 1 the stack is 53 px: add area
                // top 0, value stack start 8.
                int iAddAreaTop = iStandardControlWidth > iAddHeightMax ? 0 : iAddHeightMax - iStandardControlWidth;
                int iValueControlStart = iStandardControlWidth > iAddHeightMax ? iStandardControlWidth - iAddHeightMax : 0;
                // Reads cmdWrong's current Left before cmdWrong is repositioned below. It adds
                // half a button plus 2 px: (71+3)/2 = 37 at factor 1.
                int iSpeak_Left = cmdWrong.Left + (iButtonAll_Width + 4 - 1) / 2;
                // The answer column starts one button width plus 4 px right of the middle column.
                int iAdd_Left = iSpeak_Left + iButtonAll_Width + 4;

                // Question add buttons form a 2 by 2 block: info row at the add area top, sentence
                // row 1 px below, with 1 px between the columns.
                cmdAddInfoQ2.Left = iVertical;
                cmdAddInfoQ2.Top = iAddAreaTop;
                cmdAddInfoQ1.Left = cmdAddInfoQ2.Right + 1;
                cmdAddInfoQ1.Top = iAddAreaTop;
                cmdAddSentQ2.Left = iVertical;
                cmdAddSentQ2.Top = cmdAddInfoQ2.Bottom + 1;
                cmdAddSentQ1.Left = cmdAddSentQ2.Right + 1;
                cmdAddSentQ1.Top = cmdAddInfoQ1.Bottom + 1;
                // Learned2 keeps its own height and only changes width. Learned sits 2 px below
                // it.
                cmdLearned2.SetBounds(iSpeak_Left, iValueControlStart, iButtonAll_Width, cmdLearned2.Height);
                cmdLearned.SetBounds(iSpeak_Left, cmdLearned2.Bottom + 2, iButtonAll_Width, iButtonAll_Height);
                cmdAddInfoA1.Left = iAdd_Left;
                cmdAddInfoA1.Top = iAddAreaTop;
                cmdAddInfoA2.Left = cmdAddInfoA1.Right + 1;
                cmdAddInfoA2.Top = iAddAreaTop;
                cmdAddSentA1.Left = iAdd_Left;
                cmdAddSentA1.Top = cmdAddInfoA1.Bottom + 1;
                cmdAddSentA2.Left = cmdAddSentA1.Right + 1;
                cmdAddSentA2.Top = cmdAddInfoA2.Bottom + 1;
                // Second row, 2 px below Learned. Wrong keeps its Left, Right follows 4 px after
                // it, and Right2 follows 2 px after Right with its own width.
                int top2 = cmdLearned.Bottom + 2;
                cmdWrong2.Top = top2;
                cmdWrong2.Height = iButtonAll_Height;
                cmdWrong.SetBounds(cmdWrong.Left, top2, iButtonAll_Width, iButtonAll_Height);
                cmdRight.SetBounds(cmdWrong.Right + 4, top2, iButtonAll_Width, iButtonAll_Height);
                cmdRight2.SetBounds(cmdRight.Right + 2, top2, cmdRight2.Width, iButtonAll_Height);
                // Third row: audio buttons, record and replay, and Solve with Solve2 below it.
                int topQA3 = cmdWrong.Bottom + 2;
                cmdAudioQ2.Left = iVertical;
                cmdAudioQ2.Top = topQA3;
                cmdAudioQ1.Left = cmdAudioQ2.Right + 1;
                cmdAudioQ1.Top = topQA3;
                // The large record button shares the AudioQ2 slot. The small one sits under
                // AudioQ1.
                cmdRecordLarge.Left = iVertical;
                cmdRecordLarge.Top = topQA3;
                cmdRecordSmall.Left = cmdAudioQ2.Right + 1;
                cmdRecordSmall.Top = cmdAudioQ1.Bottom + 1;
                cmdSolve.SetBounds(iSpeak_Left, topQA3, iButtonAll_Width, iButtonAll_Height);
                cmdSolve2.SetBounds(iSpeak_Left, cmdSolve.Bottom + 2, iButtonAll_Width, cmdSolve2.Height);
                cmdAudioA1.Left = iAdd_Left;
                cmdAudioA1.Top = topQA3;
                cmdAudioA2.Left = cmdAudioA1.Right + 1;
                cmdAudioA2.Top = topQA3;
                cmdReplayLarge.Left = iAdd_Left;
                // Like the large record button, this button starts at the top of the third row.
                cmdReplayLarge.Top = topQA3;
                cmdReplaySmall.Left = iAdd_Left;
                cmdReplaySmall.Top = cmdAudioA1.Bottom + 1;

                // Super buttons overlay their main buttons in this skin too.
                if (cmdSuperLearned != null)
                {
                    cmdSuperLearned.Bounds = cmdLearned.Bounds;
                }
                if (cmdSuperWrong != null)
                {
                    cmdSuperWrong.Bounds = cmdWrong.Bounds;
                }
                if (cmdSuperRight != null)
                {
                    cmdSuperRight.Bounds = cmdRight.Bounds;
                }
                if (cmdSuperPauseResume != null)
                {
                    cmdSuperPauseResume.Bounds = cmdSolve.Bounds;
                }

                // Width comes from the rightmost of three reference buttons, minus 1. Height comes
                // from the lowest bottom of three.
                pnlControls.Width = gV.MaxInt(cmdAddInfoA2.Right, cmdRight2.Right, cmdReplayLarge.Right) - 1;
                pnlControls.Height = gV.MaxInt(cmdRecordLarge.Bottom, cmdRecordSmall.Bottom, cmdSolve2.Bottom);

                mfEnlargeButtonsXLast = vTrainOpt.mfEnlargeButtonsX;
                mfEnlargeButtonsYLast = vTrainOpt.mfEnlargeButtonsY;
                return;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex);
            }
        }

        /// <summary>
        /// Lets gF.ShowToolStripSeps adjust the separators among the control menu's items when that
        /// menu exists.
        /// </summary>
        protected override void RefreshToolStripSeps()
        {

            if (mmuControl != null)
                gF.ShowToolStripSeps(mmuControl.DropDownItems);
        }

        /// <summary>
        /// V4-to-6 skins highlight through the base SetHighlight, while V7 marks one full button
        /// through the V7 helper.
        /// </summary>
        public override void HighlightMainButton(nType veType, cColors vColors, cUI vUI)
        {
            if (gM.Skin.V4To6)
            {
                // Solve is always cleared. Right and Wrong are highlighted only when they match
                // veType, and Learned is left unchanged.
                SetHighlight(nType.Solve, false, vColors, vUI);
                SetHighlight(nType.Right, veType == nType.Right, vColors, vUI);
                SetHighlight(nType.Wrong, veType == nType.Wrong, vColors, vUI);
            }
            else if (mControlsV7 != null)
            {
                // Only Solve, Right and Wrong are handled. Any other type goes to
                // gM.UnexpectedCase and nothing changes.
                switch (veType)
                {
                    case nType.Solve:
                        {
                            mControlsV7.SetFullButton(cmdSolve);
                            break;
                        }

                    case nType.Right:
                        {
                            mControlsV7.SetFullButton(cmdRight);
                            break;
                        }

                    case nType.Wrong:
                        {
                            mControlsV7.SetFullButton(cmdWrong);
                            break;
                        }

                    default:
                        {
                            gM.UnexpectedCase();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns the label to empty text, an empty tooltip and the panel's colors. It does
        /// nothing when no label was supplied.
        /// </summary>
        public void ClearPerCent()
        {
            if (mlblPerCentV7 is null)
                return;
            mlblPerCentV7.Text = "";
            mToolTip.SetToolTip(mlblPerCentV7, "");
            mlblPerCentV7.BackColor = pnlControls.BackColor;
            mlblPerCentV7.ForeColor = pnlControls.ForeColor;
        }

        /// <summary>
        /// The tooltip shows the text followed by vsToolTipAppend.
        /// </summary>
        public void ShowPerCent(string vsText, string vsToolTipAppend, cColors vColors, cColors.nType veBackColor = cColors.nType.None, cColors.nType veForeColor = cColors.nType.None)
        {
            if (mlblPerCentV7 is null)
                return;
            mlblPerCentV7.Text = vsText;
            mToolTip.SetToolTip(mlblPerCentV7, vsText + vsToolTipAppend);
            // A color type whose integer value is -1 takes the panel's color. Any other value is
            // looked up through vColors.Col.
            mlblPerCentV7.BackColor = (int)veBackColor == -1 ? pnlControls.BackColor : vColors.Col(veBackColor);
            mlblPerCentV7.ForeColor = (int)veForeColor == -1 ? pnlControls.ForeColor : vColors.Col(veForeColor);
        }
    }
}
