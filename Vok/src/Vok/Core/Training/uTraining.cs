/*
 * Runs one vocabulary training session on screen. The constructor keeps the session, its UI and
 * options, and the key-choice string. New2 binds four displays, indexed by the numeric value of
 * gM.nCT (QU, AN, TR, MC), and builds one fill-in focus per display. PrepareShow must run next: it
 * reads the current unit's state from the session, rebuilds the three halves, clears every display
 * and sets up the game, the exam view or the learn graph. FormShown2 then calls AskNextVoc. That
 * method picks the next entry, fills the halves with languages, texts and masks, and builds their
 * VEntry objects; in Super training it steps through a timed solve-and-rate cycle.
 */
#define PENTIUM
#define TRAINING

using System;
using System.Drawing;

using Vok.Core.Dictionary;
using Vok.Core.Frame;
using Vok.Core.Med.Play;
using Vok.Core.UI;
using Vok.Core.Training.Hapi;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;

using Vok.Core.Med.Wav;
using Vok.Core.Training.BreakOut;
using Vok.Core.Training.Sys;



namespace Vok.Core.Training
{
    public partial class uTraining : IuFrameChildTrainOrEdit
    {
        /// <summary>
        /// Source of the UI, the training options, the active unit, the user and the help refresh;
        /// PrepareShow reads all of these again on each call.
        /// </summary>
        private cSession mSession;
        private cUI mUI;
        private cTrainOpt mTrainOpt;
        /// <summary>
        /// Window interface used to create the game, build menus, switch the exam timer and show or
        /// hide the user's pictures.
        /// </summary>
        private IwTraining mW;
        private cShowArgs mShowArgs;

        private cAct mAct;
        private cVF mVF;

        /// <summary>
        /// The session's unit options cast to cUnitTraining in PrepareShow; the entries, box
        /// system, learn graph, ask queue and fill-ins are all taken from it.
        /// </summary>
        private cUnitTraining mUnitOpt;
        private cAbfs mAbfs;
        private cSysGroup mSysGroup;
        private cGraphState mGraphStateLearn;

        private cToAsk mToAsk;
        private cFillInsOfAbfs mFillInsOfAbfs;

        /// <summary>
        /// Created only once, on the first PrepareShow of a unit that uses the game, and reused on
        /// later shows.
        /// </summary>
        private cGame mGame;
        /// <summary>
        /// True from the moment AskNextVoc starts the game timer until AskNextVoc(true) runs; while
        /// it is true, key presses go to the game instead of the training.
        /// </summary>
        private bool mbGameRunning;

        private cStopWatch mStopWatchQ = new cStopWatch();
        private cStopWatch mStopWatchQA = new cStopWatch();

        private cUnitStat mUnitStat;

        private cRtfUI mRtf = new cRtfUI();

        private cGraphState mGraphStateScreenshots;

        private cRtfControl mRtfInput;

        private cControlBlock mControlBlock;

        private cMediaForm mMediaForm;
        private gM.InvalidatePic mdelInvalidatePicHapiUser;
        private gM.InvalidatePic mdelInvalidatePicHapiGiven;

        /// <summary>
        /// Number of content types; mVDisps, mFillInFocusOfCT and mtNextSuperDate all have one slot
        /// per type.
        /// </summary>
        public const int miCT_COUNT = 4; 

        private cTrainingPicDrag mPicDrag = new cTrainingPicDrag();

        /// <summary>
        /// Question, answer and translation halves, recreated in each PrepareShow; the question
        /// half uses left controls, the other two use right controls.
        /// </summary>
        private cHalfTraining mHalfQU, mHalfAN, mHalfTR;
        private cVP mVPMC;
        private cVDispUI[] mVDisps;

        private cSpelling mSpelling = new cSpelling();

        private cGraphUI mGraphUI;

        private cFillIn mActiveFillIn, mLastActiveFillIn;

        private cSpecialCharBarUI mSpecialChar;

        private cExamUI mExam;

        /// <summary>
        /// Set in PrepareShow; when false the translation half gets no controls and AskNextVoc
        /// builds no VEntry for it.
        /// </summary>
        private bool mbMayShowTranslation;
        /// <summary>
        /// Entry being asked, always mAbfs.mAbf[miAbfIndex].
        /// </summary>
        private cAbf mAbfCur;

        private bool mbTranslationVisible;

        private bool mbMayRestorePictures;

        private cTrainingFader mFader;

        private cHapiNet mHapiNet_HAPI;
        private cHapiResult mHapiResult_HAPI;


        /// <summary>
        /// One focus helper per content type, created in New2 after the displays are bound.
        /// </summary>
        private cFillInFocus[] mFillInFocusOfCT = new cFillInFocus[miCT_COUNT];

        /// <summary>
        /// Percentage thresholds; miRESULT_PERFECT_MIN is also the value miLastAnswerPercentage is
        /// reset to before the game is shown.
        /// </summary>
        private const int miRESULT_PERFECT_MIN = 100;
        private const int miRESULT_GOOD_MIN = 80;
        private const int miRESULT_MEDIUM_MIN = 50;

        private const float mfPARA_FACT_PIC_MC = 1;

        /// <summary>
        /// -1 means no multiple-choice item was activated by the mouse.
        /// </summary>
        private int miPicTextMCMouseDownActivatedMChoice = -1;

        private cWavFile mWavFileUser;
        private cWavRecording mWavRecording;
        private nRecType meLastRecType;

        private const int mjCMD_STATE_SUPER_NORMAL = 0;
        private const int mjCMD_STATE_SUPER_HIGHLIGHT = 1;

        cTextRendererMultiLine mTextRendererSpeak;

        /// <summary>
        /// Passed to mGame.StartTimer whenever AskNextVoc hands control to the game.
        /// </summary>
        private int miLastAnswerPercentage;

        private cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();
        private cVPLayoutScale mCurVPLayoutScale = new cVPLayoutScale();

        private cSpeech mSpeech;

        /// <summary>
        /// Index into mAbfs.mAbf of the current entry; in an exam it is miAskNext, otherwise the
        /// ask queue's leading entry.
        /// </summary>
        private int miAbfIndex;

        private cIndex mIndex;

        private string msIndexPth;
        private cPause mPause;

        private int miExamMark;
        private string msSolveText;
        private const int miNO_INPUT_CODE = 101;

        private bool mbRtfInputVisible = true;
        private bool mbAnswerVisible;


        private int miUnSolved;
        private int miUnFated;
        private int miMajFate;
        private string msTMFate;

        private int miCurStyleAbf;

        private bool mbTrainingRunning;
        private DateTime mtLastBreakDate;

        private bool mbShowSpChEngaged;
        private bool mbPicTextQUMouseDownWasOnGap;
        private bool mbFocusOnCmds;
        private DateTime mtLastKeyDate;
        private double mdKeyTimeSub;
        /// <summary>
        /// Loaded in the constructor from resource 3517, with the digit-and-letter sequence as the
        /// fallback.
        /// </summary>
        private string msKEY_CHOICE;
        /// <summary>
        /// Time at which the exam timer was stopped for the game; AskNextVoc(true) adds the seconds
        /// elapsed since then to the exam offset.
        /// </summary>
        private DateTime mtTmrExamPausedByTraz;
        private Point mpntDragForm;
        private Point mpntDragPicQU;
        private Point mpntDragGap;
        private bool mbDraggedToQ;
        /// <summary>
        /// Read in Super step 1: -1 rates the entry wrong, 2 rates it learned, any other value
        /// rates it right.
        /// </summary>
        private short mhSuperFate;
        /// <summary>
        /// Reset in PrepareShow; AskNextVoc returns at once when it is set, both in Super mode and
        /// after picking an entry.
        /// </summary>
        private bool mbUnitCancelled;
        private bool mbSolveHapi;
        private bool mbPerCentVisible;
        private int mjActiveMChoice = -1;

        private nExactTrainType meExactTrainType;

        /// <summary>
        /// Super cycle step: -1 before the first ask (handled as a normal ask), 0 solve next, 1
        /// rate next, 2 show the entry already prepared.
        /// </summary>
        private int miSuperIndex;
        /// <summary>
        /// Scheduled dates for the Super cycle; gV.DtmMinValue means nothing is scheduled, and step
        /// 2 copies slot 3 into slot 0.
        /// </summary>
        private DateTime[] mtNextSuperDate = new DateTime[miCT_COUNT];
        private DateTime mtSuperStartDate;
        private bool mbPicHapiGivenClear;
        private bool mbPicHapiUserClear;
        private int miFate;
        private bool mbTransTask;
        private bool mbSolve2Clicked;

        /// <summary>
        /// Stores references only; New2 and PrepareShow must run before any member that touches
        /// displays or unit state.
        /// </summary>
        public uTraining(cSession vSession, IwTraining vw)
            : base()
        {
            mSession = vSession;
            mUI = mSession.mUI;

            mTrainOpt = mSession.mTrainOpt;
            mW = vw;

            msKEY_CHOICE = mUI.Res(3517, "1234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ");
        }

        /// <summary>
        /// The order of mVDisps must match the numeric values of gM.nCT, because VDisp, PrepareShow
        /// and the focus objects all index it with an (int) cast of the content type.
        /// </summary>
        public void New2(cVDispUI vVDispQU, cVDispUI vVDispAN, cVDispUI vVDispTR, cVDispUI vVDispMC, cControlBlock vControlBlock, cRtfControl vRtfInput, cExamUI vExam, cUnitStat vUnitStat, cGraphUI vGraphUI, cSpecialCharBarUI vSpecialChar, cTrainingFader vFader, cMediaForm vMediaForm, gM.InvalidatePic vdelInvalidatePicHapiGiven, gM.InvalidatePic vdelInvalidatePicHapiUser)
        {
            mVDisps = new cVDispUI[4]; //from 0 to 3
            mVDisps[0] = vVDispQU;
            mVDisps[1] = vVDispAN;
            mVDisps[2] = vVDispTR;
            mVDisps[3] = vVDispMC;

            mRtfInput = vRtfInput;
            mControlBlock = vControlBlock;

            mExam = vExam;
            mUnitStat = vUnitStat;

            mGraphUI = vGraphUI;

            mSpecialChar = vSpecialChar;

            mFader = vFader;

            mMediaForm = vMediaForm;
            mdelInvalidatePicHapiGiven = vdelInvalidatePicHapiGiven;
            mdelInvalidatePicHapiUser = vdelInvalidatePicHapiUser;

            // Each focus object receives the display at its own index, so this loop must run after
            // mVDisps is filled.
            for (int i = 0; i < miCT_COUNT; i++)
              mFillInFocusOfCT[i] = new cFillInFocus((gM.nCT)i, mVDisps[i]);
        }

        /// <summary>
        /// These five flags each compare meExactTrainType with one kind, so at most one of them is
        /// true at a time.
        /// </summary>
        public bool IsTrainTypeSuper { get { return meExactTrainType == nExactTrainType.Super;} }
        public bool IsTrainTypeOral { get { return meExactTrainType == nExactTrainType.Oral; } }
        public bool IsTrainTypeWritten { get { return meExactTrainType == nExactTrainType.Written; } }
        public bool IsTrainTypeDictation { get { return meExactTrainType == nExactTrainType.Dictation; } }
        public bool IsTrainTypeSpeak { get { return meExactTrainType == nExactTrainType.Speak; } }

        /// <summary>
        /// Prepares a fresh run of the unit named by the session; FormShown2 must follow it.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mTrainOpt = mSession.mTrainOpt;
            mAct = mSession.Act;
            mVF = mAct.mVF;
            mUnitOpt = (cUnitTraining)mSession.UnitOpt;
            mAbfs = mUnitOpt.mAbfs;
            mSysGroup = mUnitOpt.mSysGroup;
            mGraphStateLearn = mUnitOpt.mGraphStateLearn;
            mToAsk = mUnitOpt.mToAsk;
            mFillInsOfAbfs = mUnitOpt.mFillInsOfAbfs;

            mbTranslationVisible = false;

            // New halves are built on every show, so no state from an entry of an earlier unit
            // remains in them.
            mHalfQU = new cHalfTraining(gM.nCT.QU, cHalf.nControls.Left);
            mHalfAN = new cHalfTraining(gM.nCT.AN, cHalf.nControls.Right);
            mHalfTR = new cHalfTraining(gM.nCT.TR, cHalf.nControls.Right);

            mVPMC = new cVP();

            // Each display gets the VP of its content type and new layout arguments before the try
            // block starts.
            for (int j = 0; j < miCT_COUNT; j++)

            {
                gM.nCT eCT = (gM.nCT)j;
                mVDisps[j].VP = VPOfCT(eCT);
                mVDisps[j].LayoutArgs = new cVPLayoutArgs(eCT);
            }

            mbGameRunning = false;
            // The game is shown with the user's personal game file and highscore; its callback
            // into this class is AskNextVoc.
            if (mUnitOpt.IsTraz)
            {
                cFile pthFile = new cFile(gM.mInstallInfo, cFile.nLocation.Personal, cFile.nType.Traz, mSession.mUser, true);

                if (mGame == null)
                {
                    mGame = mW.CreateNewGame(mSession.mUser.msName,new cGame.AskNextVoc(AskNextVoc));
                }
                // The first game timer of the unit therefore receives the perfect minimum.
                miLastAnswerPercentage = miRESULT_PERFECT_MIN;
                mGame.Show(pthFile.Pth, true, mSession.mUser.mTrazHighscore);
            }

            try
            {
                // Translation can be shown only for form or gap entries, dictation or speaking.
                // Without it the translation half gets no controls.
                mbMayShowTranslation = mAbfs.HasCont(gM.nAbfCont.FormOrGap) || 
                  (mUnitOpt.meTrainType == gM.nTT.Dictation) || (mUnitOpt.meTrainType == gM.nTT.Speak);
                mHalfTR.meControls = mbMayShowTranslation ? cHalf.nControls.Right : cHalf.nControls.None;
                mbTranslationVisible = false;
                // Options are applied only after mHalfTR.meControls is set, so the translation
                // half's controls are already decided.
                OptionsSet();
                mSession.RefreshHelpOnVF();

                mControlBlock.DisableInfo();
                mControlBlock.DisableSent();
                mControlBlock.DisableAudio(mTrainOpt);

                cMedia.ClearReplayStacks();
                mW.InitMenus();

                if (mSession.mShow.Training_SelStyle)
                {
                    // One menu item per style from index 0 up to miStyAdd1 - 1, each shaped as "&"
                    // + shortcut + " = " + translated style name.
                    String[] vasItems = new string[mVF.Stys.miStyAdd1];
                    for (int i = 0; i < mVF.Stys.miStyAdd1; i++)
                        vasItems[i] = "&" + mVF.Stys.mSty[i].msShortcut + " = " + mUI.Translate(mVF.Stys.mSty[i].msStyleName, cUI.nTranslationType.cSty_mstrStyleName);
                    mW.InitStyleMenu(vasItems);
                }

                // Clears the VP and the text of all four content types, including the
                // multiple-choice display.
                for (int j = 0; j < miCT_COUNT; j++)
                {
                    gM.nCT eCT = (gM.nCT)j;
                    VPOfCT(eCT).Clear();
                    ClearText(eCT, true);
                }

                ClearHapiGiven();
                ClearHapiUser();

                mGraphStateLearn.Visible = false;

                mHapiNet_HAPI = null;

                // Clears every Super date; AskNextVoc defers an entry only when slot 0 is later
                // than gV.DtmMinValue. The loop bound 3 equals miCT_COUNT - 1.
                for (int j = 0; j <= 3; j++)
                    this.mtNextSuperDate[j] = gV.DtmMinValue;

                ClearPercent();

                mIndex = null;
                msIndexPth = "";

                Positions();

                // vArgs.IsContinueUnit is passed on, so Reset can resume a unit instead of
                // restarting it.
                mUnitOpt.Reset(vArgs.IsContinueUnit);
                if (mUnitOpt.IsExam)
                {
                    mExam.Initialize((cUnitOptLearn)mUnitOpt, mSession.mColors);
                    // -1 marks that no task is current yet; AskNextVoc sets it to miAskNext - 1
                    // before each exam task.
                    mExam.CurTask = -1;
                }
                else
                {
                    mGraphStateLearn.Visible = false;
                    // The learn graph is hidden while mGraphUI is set up with the box count and
                    // then shown again without a highlight.
                    mGraphUI.Init(mSession, gM.nSysType.Learn, mSysGroup.BoxCount, false, false, 3, false);
                    mGraphStateLearn.NoHighlight();
                    mGraphStateLearn.Visible = true;
                }

                // The exam offset base, the last break time and the game-pause time all start from
                // the moment the unit is shown.
                mUnitOpt.mtExamOffsetDateTime = DateTime.Now;
                mtLastBreakDate = DateTime.Now;
                mtTmrExamPausedByTraz = DateTime.Now;
                mbShowSpChEngaged = false;

                // In cheat mode the options apply Cheat here, and FormShown2 then cancels the unit
                // instead of asking anything.
                if (mUnitOpt.mbCheat)
                    mUnitOpt.Cheat();

                mbUnitCancelled = false;

                miSuperIndex = -1; //before first call

            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", "");
            }
            IsRtfInputVisible = false;
        }

        /// <summary>
        /// The null check lets the form query this before PrepareShow has set mUnitOpt.
        /// </summary>
        public bool IsRunningExam
        {
            get
            {
                return (mUnitOpt != null) && mUnitOpt.IsRunningExam;
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so Super training enables the timer even when mUnitOpt
        /// is null; otherwise the exam must use time and be running.
        /// </summary>
        public bool EnableTmrExam
        {
            get
            {
                return (mUnitOpt != null) && mUnitOpt.mbTimeUse && mUnitOpt.mbExamRunning || this.IsTrainTypeSuper;
            }
        }

        /// <summary>
        /// Entry point once the form is visible; it refreshes the frame and asks the first entry.
        /// </summary>
        public void FormShown2()
        {
            if (mUnitOpt.mbCheat)
            {
                Cancel(false);
                return;
            }
            mShowArgs.muFrame.RefreshForm();
            AskNextVoc(false);
        }

        /// <summary>
        /// Returns false while the game runs (the key is not handled here), true while a game unit
        /// holds its key lock (the key is swallowed), and otherwise the result of KeyPressed.
        /// </summary>
        public bool Form_KeyPress(char vaKeyChar)
        {
            bool result;
            if (mbGameRunning)
                return false;
            // The && short-circuits, so mGame is touched only for game units, where PrepareShow
            // created it.
            if (mUnitOpt.IsTraz && mGame.KeyLock())
                return true;

            result = KeyPressed(vaKeyChar);
            return result;
        }

        /// <summary>
        /// Traz while the game runs or holds its key lock, so the form routes keys to the game;
        /// Normal otherwise.
        /// </summary>
        public nKeyMode KeyMode
        {
            get
            {
                if (mbGameRunning || (mUnitOpt.IsTraz && mGame.KeyLock()))
                    return nKeyMode.Traz;
                else
                    return nKeyMode.Normal;
            }
        }

        /// <summary>
        /// Passes the key to the game while it runs; otherwise reports it as handled only during a
        /// game key lock.
        /// </summary>
        public bool Form_KeyDownTraz(cGame.nKey veKey)
        {
            if (mbGameRunning)
                return mGame.KeyDown(veKey);
            else
                 return (mUnitOpt.IsTraz && mGame.KeyLock());
        }

        /// <summary>
        /// Rating is allowed only with focus on the command buttons and either a visible answer or
        /// the option that skips the solve step.
        /// </summary>
        public bool IsWrongRightOrLearnedClickable
        {
            get
            {
                return mbFocusOnCmds && (mbAnswerVisible || mTrainOpt.mbSolveOmit);
            }
        }

        /// <summary>
        /// Valid boxes run from 0 up to BoxLearned inclusive; with BoxLearned 5, box 5 is allowed
        /// while 6 and -1 are not.
        /// </summary>
        public bool IsPutIntoBoxAllowed(int viBox)
        {
            return (viBox >= 0) && !(viBox > mSysGroup.BoxLearned);
        }

        /// <summary>
        /// The six rating buttons also need IsWrongRightOrLearnedClickable; every other button
        /// depends on the control block alone.
        /// </summary>
        public bool IsButtonClickable(cControlBlock.nButton veButton)
        {
            switch (veButton)
            {
                case cControlBlock.nButton.Right:
                case cControlBlock.nButton.Wrong:
                case cControlBlock.nButton.Learned:
                case cControlBlock.nButton.Right2:
                case cControlBlock.nButton.Wrong2:
                case cControlBlock.nButton.Learned2:
                    return mControlBlock.IsClickable(veButton) && IsWrongRightOrLearnedClickable;
                default: return mControlBlock.IsClickable(veButton);
            }
        }

        /// <summary>
        /// Maps an option key to a button; in Super training Solve becomes pause/resume and the
        /// three rating keys become their Super buttons. Enter always means Solve, and unknown keys
        /// give None.
        /// </summary>
        public cControlBlock.nButton ButtonOfKey(cTrainOpt.nKey veKey)
        {
            switch (veKey)
            {
                case cTrainOpt.nKey.Enter:
                    return cControlBlock.nButton.Solve;

                case cTrainOpt.nKey.Solve:
                    if (!IsTrainTypeSuper)
                        return cControlBlock.nButton.Solve;
                    else
                        return cControlBlock.nButton.SuperPauseResume;

                case cTrainOpt.nKey.Wrong:
                    if (!IsTrainTypeSuper)
                        return cControlBlock.nButton.Wrong;
                    else
                        return cControlBlock.nButton.SuperWrong;

                case cTrainOpt.nKey.Right:
                    if (!IsTrainTypeSuper)
                        return cControlBlock.nButton.Right;
                    else
                        return cControlBlock.nButton.SuperRight;

                case cTrainOpt.nKey.Learned:
                    if (!IsTrainTypeSuper)
                        return cControlBlock.nButton.Learned;
                    else
                        return cControlBlock.nButton.SuperLearned;

                case cTrainOpt.nKey.Solve2:
                    return cControlBlock.nButton.Solve2;

                case cTrainOpt.nKey.Wrong2:
                    return cControlBlock.nButton.Wrong2;

                case cTrainOpt.nKey.Right2:
                    return cControlBlock.nButton.Right2;

                case cTrainOpt.nKey.Learned2:
                    return cControlBlock.nButton.Learned2;

                case cTrainOpt.nKey.AddInfoQ1:
                    return cControlBlock.nButton.AddInfoQ1;

                case cTrainOpt.nKey.AddInfoA1:
                    return cControlBlock.nButton.AddInfoA1;

                case cTrainOpt.nKey.AddSentQ1:
                    return cControlBlock.nButton.AddSentQ1;

                case cTrainOpt.nKey.AddSentA1:
                    return cControlBlock.nButton.AddSentA1;

                case cTrainOpt.nKey.AddInfoQ2:
                    return cControlBlock.nButton.AddInfoQ2;

                case cTrainOpt.nKey.AddInfoA2:
                    return cControlBlock.nButton.AddInfoA2;

                case cTrainOpt.nKey.AddSentQ2:
                    return cControlBlock.nButton.AddSentQ2;

                case cTrainOpt.nKey.AddSentA2:
                    return cControlBlock.nButton.AddSentA2;

                case cTrainOpt.nKey.Record:
                    return cControlBlock.nButton.Record;

                case cTrainOpt.nKey.Replay:
                    return cControlBlock.nButton.Replay;

                case cTrainOpt.nKey.AudioQ1:
                    return cControlBlock.nButton.AudioQ1;

                case cTrainOpt.nKey.AudioA1:
                    return cControlBlock.nButton.AudioA1;

                case cTrainOpt.nKey.AudioQ2:
                    return cControlBlock.nButton.AudioQ2;

                case cTrainOpt.nKey.AudioA2:
                    return cControlBlock.nButton.AudioA2;

                default:
                    return cControlBlock.nButton.None;
            }
        }

        /// <summary>
        /// Null when the question half, its VP or its fill-ins do not exist yet, for example before
        /// PrepareShow; otherwise the fill-in after the active one.
        /// </summary>
        public cFillIn NextFillIn
        {
            get
            {
                if ((mHalfQU == null) || (mHalfQU.mVP == null) || (mHalfQU.mVP.FillIns == null))
                    return null;
                return mHalfQU.mVP.FillIns.NextFillIn(mActiveFillIn, mVF);
            }
        }

        public cFillIn PreviousFillIn
        {
            get
            {
                if ((mHalfQU == null) || (mHalfQU.mVP == null) || (mHalfQU.mVP.FillIns == null))
                    return null;
                return mHalfQU.mVP.FillIns.PreviousFillIn(mActiveFillIn, mVF);
            }
        }

        /// <summary>
        /// Same routing as Form_KeyDownTraz, for key releases.
        /// </summary>
        public bool Form_KeyUpTraz(cGame.nKey veKey)
        {
            if (mbGameRunning)
                return mGame.KeyUp(veKey);
            else
                return (mUnitOpt.IsTraz && mGame.KeyLock());
        }

        /// <summary>
        /// Display indexed by the numeric value of the content type, as bound in New2.
        /// </summary>
        public cVDispUI VDisp(gM.nCT veCT)
        {
            return mVDisps[(int)veCT];
        }

        /// <summary>
        /// Initializes the VP of each content type for training pictures, using the current
        /// session, VF and unit options.
        /// </summary>
        private void InitializeVP()
        {
            for (int i = 0; i < miCT_COUNT; i++)
                VPOfCT((gM.nCT)i).Initialize(mSession, mVF, mUnitOpt, gM.mSpellWrong, cPicStyle.nType.Training);
        }

        #region Task Ask

        /// <summary>
        /// Chooses and prepares the next entry. In Super training it first advances the solve/rate
        /// cycle, and game units hand over to the game between entries.
        /// </summary>
        internal void AskNextVoc(bool vbFromTraz = false)
        {
            // The form must be visible before anything is asked.
            gM.AssertTrue(this.mW.FrmVisible);


            // Coming back from the game: keys go to the training again, and the seconds spent in
            // the game are added to the exam offset before the exam timer restarts.
            if (vbFromTraz)
            {
                mbGameRunning = false;
                if (mTrainOpt.mbTrazMaximize)
                    mGame.SendToBack();
                if (mUnitOpt.mbTimeUse && mUnitOpt.mbExamRunning)
                {
                    mUnitOpt.ExamOffsetAdd(Convert.ToInt32(DateTime.Now.Subtract(mtTmrExamPausedByTraz).TotalSeconds));
                    mW.TmrExamEnabled = true;
                }
            }
            else if (mUnitOpt.IsTraz)
            {
                mbGameRunning = true;
                mGame.StartTimer(miLastAnswerPercentage);
                mW.TmrExamEnabled = false;
                mtTmrExamPausedByTraz = DateTime.Now;
                return;
            }

            mbMayRestorePictures = true;
            try
            {
                cVoc vocCurSpell;
                bool isSingleLanguageUnit;

                // Super cycle: step 0 solves and schedules the rating, step 1 rates and then falls
                // through to pick a new entry in the same call, and step 2 shows an entry prepared
                // earlier.
                if (IsTrainTypeSuper)
                {
                    if (mbUnitCancelled)
                        return;
                    switch (miSuperIndex)
                    {
                        case 0:
                            CmdSolve2();
                            miSuperIndex = 1;
                            NextSuperDelay();
                            return;
                        case 1:
                            switch (mhSuperFate)
                            {
                                case -1: CmdWrong2(); break;
                                case 2: CmdLearned2(); break;
                                default: CmdRight2(); break;
                            }
                            break;
                        // The entry was prepared by an earlier call that set step 2, so only
                        // AskNextVoc2 runs here; no new entry is picked.
                        case 2: 
                            mtNextSuperDate[0] = mtNextSuperDate[3];
                            AskNextVoc2();
                            return;
                        default:
                            break;
                    }
                }
                vocCurSpell = null;
                // Repeats only in Super training, where entries whose vocabulary no longer exists
                // are moved to the learned box and the next one is taken; other types leave after
                // one pass.
                do
                {
                    cMedia.StopAudio();
                    cMediaForm.StopVideo();

                    // Exam tasks follow miAskNext; CurTask is zero-based, so miAskNext 4 shows
                    // task 3.
                    if (mUnitOpt.IsExam)
                    {
                        mExam.CurTask = mUnitOpt.miAskNext - 1;
                        mExam.PaintOrInvalidateCurTask();
                        miAbfIndex = mUnitOpt.miAskNext;
                        mAbfCur = mAbfs.mAbf[this.miAbfIndex];
                        mUnitOpt.miLastAsked = mUnitOpt.miAskNext;
                    }
                    else
                    {
                        // Outside exams, when the queue has no leading entry, supply entries are
                        // drawn first.
                        if (!mToAsk.HasLeadingEntry)
                        {
                            if (mUnitOpt.HasAbfsOnSupply)
                            {
                                // New entries come first: with miAsked 3 and miNAbfStart 5, entry
                                // 4 is taken and its box is set to -1.
                                if (mUnitOpt.miAsked < mUnitOpt.miNAbfStart)
                                {
                                    mUnitOpt.miAsked++;
                                    mToAsk.LeadingEntry = mUnitOpt.miAsked;
                                    mAbfs.mAbf[mUnitOpt.miAsked].miBox = -1;
                                }
                                else
                                {
                                    // Postponed entries are kept as a slash-separated list of
                                    // indices: "7/12/" yields index 7 and leaves "12/". Without a
                                    // slash, index 0 is used.
                                    int viFirst = mUnitOpt.msPostPone.IndexOf('/');
                                    int iIndex;
                                    if (viFirst >= 0)
                                    {
                                        iIndex = gV.DataInt(mUnitOpt.msPostPone.Substring(0, viFirst), 0);
                                        mUnitOpt.msPostPone = mUnitOpt.msPostPone.Substring(viFirst + 1);
                                    }
                                    else
                                    {
                                        iIndex = 0;
                                    }

                                    mToAsk.LeadingEntry = iIndex;
                                    mAbfs.mAbf[iIndex].miBox = -1;

                                    // Once the postponed count falls below 1, the list string is
                                    // cleared.
                                    mUnitOpt.miNPostPoned--;
                                    if (mUnitOpt.miNPostPoned < 1)
                                        mUnitOpt.msPostPone = "";
                                }
                                // The supply count is set one higher for the jump from box 0 to
                                // box 1, then set to the real supply count, and box 1 gains one
                                // entry.
                                mGraphStateLearn.miVocCount[mSysGroup.BoxSupply] = mUnitOpt.AbfsOnSupply + 1;
                                GraphJumpCall(0, 1, false, true);
                                mGraphStateLearn.miVocCount[mSysGroup.BoxSupply] = mUnitOpt.AbfsOnSupply;
                                mGraphStateLearn.miVocCount[1]++;
                            }
                            else
                            {
                                // With no supply and an empty queue the unit is over, so it is
                                // cancelled instead of asking.
                                if (mToAsk.IsEmpty)
                                {
                                    Cancel(false);
                                    return;
                                }
                                mToAsk.RemoveLeadingGaps();
                            }
                        }

                        // Called with the last asked entry, before the leading entry is read
                        // below.
                        mToAsk.PreventTwin(mUnitOpt.miLastAsked);

                        // Resets the buttons for a fresh entry: solve is enabled, and the rating
                        // buttons are enabled only when the solve step is skipped.
                        mbSolve2Clicked = false;

                        mControlBlock.Button(cControlBlock.nButton.Solve).Text = msSolveText;
                        mControlBlock.EnableRightWrongLearned(mTrainOpt.mbSolveOmit);
                        mControlBlock.EnableSolve(true);
                        mGraphUI.PicInvalidate();
                        ShowPoints();

                        miAbfIndex = mToAsk.LeadingEntry;
                        mAbfCur = mAbfs.mAbf[this.miAbfIndex];
                        mUnitOpt.miLastAsked = mToAsk.LeadingEntry;
                    }

                    if (mbUnitCancelled)
                        return;
                    // The book and correction views both follow the entry being asked.
                    mSession.BookVocID = mAbfCur.miVocID;
                    mSession.CorrectVocID = mAbfCur.miVocID;

                    vocCurSpell = mVF.VocOfID(mAbfCur.miVocID);
                    if (vocCurSpell == null && !mUnitOpt.IsExam)
                    {
                        ClearText(gM.nCT.QU, false);
                        ClearText(gM.nCT.AN, false);
                        ClearText(gM.nCT.TR, false);
                        ToDo(mSysGroup.BoxLearned, true, false);
                    }
                    else
                        break;
                } while (IsTrainTypeSuper);
                // Outside exams, an entry without vocabulary ends this call; an exam goes on and
                // shows the no-match text.
                if (vocCurSpell == null && !mUnitOpt.IsExam)
                    return;

                // Gap entries have no multiple-choice part, so that display is hidden and cleared.
                if (mAbfCur.meCont == gM.nAbfCont.FormOrGap)
                {
                    VDisp(gM.nCT.MC).Visible = false;
                    ClearText(gM.nCT.MC, false);
                }

                // When Hapi is used and gV.Confirm(true) is true, the user's picture is shown and
                // the previous net is dropped.
                if (mUnitOpt.IsUsingHapi)
                {
                    if (gV.Confirm(true))
                    {
                        this.mW.PicHapiUserVisible = true;
                        mHapiNet_HAPI = null;
                    }
                }
                else
                {
                    // Without Hapi, the user's picture is shown only in Speak training, and its
                    // clear flag is reset before it is redrawn.
                    this.mW.PicHapiUserVisible = IsTrainTypeSpeak;
                    mbPicHapiUserClear = false;
                    this.InvalidatePicHapiUser();
                    this.InvalidatePicHapiUser();
                }

                // The three halves share the entry number, visible phrase counts and block; the
                // translation half always has Translation content.
                mHalfQU.Clear();
                mHalfQU.miAbfNum = mUnitOpt.miLastAsked;
                mHalfQU.miVisiblePhrCount = mAbfCur.CT(gM.nCT.QU).miVisiblePhrCount;
                mHalfQU.meBlock = mAbfCur.meBlock;
                mHalfQU.meCont = mAbfCur.meCont;

                mHalfAN.Clear();
                mHalfAN.miAbfNum = mUnitOpt.miLastAsked;
                mHalfAN.miVisiblePhrCount = mAbfCur.CT(gM.nCT.AN).miVisiblePhrCount;
                mHalfAN.meBlock = mAbfCur.meBlock;
                mHalfAN.meCont = mAbfCur.meCont;

                mHalfTR.Clear();
                mHalfTR.miAbfNum = mUnitOpt.miLastAsked;
                mHalfTR.miVisiblePhrCount = mAbfCur.CT(gM.nCT.TR).miVisiblePhrCount;
                mHalfTR.meBlock = mAbfCur.meBlock;
                mHalfTR.meCont = gM.nAbfCont.Translation;

                // Dictation, Speak and gap entries ask and answer in the same language.
                isSingleLanguageUnit = false;
                switch (meExactTrainType)
                {
                    case nExactTrainType.Dictation:
                        isSingleLanguageUnit = true;
                        break;
                    case nExactTrainType.Speak:
                        isSingleLanguageUnit = true;
                        break;
                    default:
                        isSingleLanguageUnit = mAbfCur.meCont == gM.nAbfCont.FormOrGap;
                        break;
                }

                // Lang2ToLang1, or Random with a 50% draw, puts the question in language 2; the
                // answer is also 2 in single-language units, else 1, and the translation is 1.
                if (mAbfCur.meDirec == cAbf.nDirec.Lang2ToLang1 || (mAbfCur.meDirec == cAbf.nDirec.Random && gV.RndBool(0.5f)))
                {
                    mHalfQU.miLang = 2;
                    mHalfAN.miLang = isSingleLanguageUnit ? 2 : 1;
                    mHalfTR.miLang = 1;
                }
                else
                {
                    mHalfQU.miLang = 1;
                    mHalfAN.miLang = isSingleLanguageUnit ? 1 : 2;
                    mHalfTR.miLang = 2;
                }
                // The translation text always uses the language opposite the question's.
                if (vocCurSpell == null)
                {
                    mHalfQU.msVText = cVEntry.NoMatchVText(mUI);
                    mHalfAN.msVText = cVEntry.NoMatchVText(mUI);
                    mHalfTR.msVText = cVEntry.NoMatchVText(mUI);
                }
                else
                {
                    mHalfQU.msVText = vocCurSpell.VEntry(mHalfQU.miLang);
                    mHalfAN.msVText = vocCurSpell.VEntry(mHalfAN.miLang);
                    mHalfTR.msVText = vocCurSpell.VEntry(mHalfQU.miLang == 1 ? 2 : 1);
                }


                mHalfQU.msWrdMx = mAbfCur.msQWrdMx;
                mHalfQU.msPhrMx = mAbfCur.msQPhrMx;

                
                // Single-language units copy the question masks to the answer. The translation
                // gets 100 '2' characters when the question word mask holds a '2' or '3' (empty
                // otherwise), and a phrase mask with each '3' replaced by '2', so "13" becomes
                // "12".
                if (isSingleLanguageUnit)
                {
                    mHalfAN.msWrdMx = mHalfQU.msWrdMx;
                    mHalfAN.msPhrMx = mHalfQU.msPhrMx;
                    if (gV.StrContains(mHalfQU.msWrdMx, '2') || gV.StrContains(mHalfQU.msWrdMx, '3'))
                        mHalfTR.msWrdMx = new string('2', 100);
                    else
                        mHalfTR.msWrdMx = "";
                    mHalfTR.msPhrMx = gV.SReplace(mHalfQU.msPhrMx, '3', '2', false);
                }
                else
                {
                    mHalfAN.msWrdMx = mAbfCur.msAWrdMx;
                    mHalfAN.msPhrMx = mAbfCur.msAPhrMx;

                    mHalfTR.msWrdMx = "";
                    mHalfTR.msPhrMx = "";
                }

                // For oral and written gap entries, the label shows the sum of the InstrCount
                // results for '3' in both answer masks, plus those for '2' in the word mask when
                // the block is Wrd and form input is on.
                switch (meExactTrainType)
                {
                    case nExactTrainType.Oral:
                    case nExactTrainType.Written:
                        if (mAbfCur.meCont == gM.nAbfCont.FormOrGap)
                        {
                            int iNeedToEnterChars;
                            iNeedToEnterChars = gV.InstrCount(mAbfCur.msAWrdMx, '3', -1, -1, false) + gV.InstrCount(mAbfCur.msAPhrMx, '3', -1, -1, false);
                            if (mAbfCur.meBlock == gM.nBlock.Wrd && mTrainOpt.mbInputForms)
                                iNeedToEnterChars += gV.InstrCount(mAbfCur.msAWrdMx, '2', -1, -1, false);
                            mW.LblAnswerLinesText = "(" + gV.CultStr(iNeedToEnterChars) + ")";
                        }
                        break;
                    case nExactTrainType.Super:
                        break;
                    case nExactTrainType.Dictation:
                        break;
                    case nExactTrainType.Speak:
                        break;
                    default:
                        gM.UnexpectedCase("");
                        break;
                }
                // Gap units use the gap display setting, all others the entry setting.
                int vhDispInfo = mUnitOpt.mbHasCont1 ? mTrainOpt.mhDispInfoGap : mTrainOpt.mhDispInfoAbf;
                // Painting of the three text displays is switched off before their VEntry objects
                // are replaced.
                VDisp(gM.nCT.QU).AllowPaint = false;
                VDisp(gM.nCT.AN).AllowPaint = false;
                VDisp(gM.nCT.TR).AllowPaint = false;
                    mHalfQU.mVP.VEntry = new cVEntry(mHalfQU.miLang, mHalfQU.msVText, true, true, true, true, mVF, vhDispInfo, false, mUnitOpt.msHapiInitSum);
                    mHalfAN.mVP.VEntry = new cVEntry(mHalfAN.miLang, mHalfAN.msVText, true, true, true, true, mVF, vhDispInfo, false, mUnitOpt.msHapiInitSum);
                    // Matches mHalfTR.meControls: without translation permission no translation
                    // entry is built.
                    if (mbMayShowTranslation)
                    {
                        mHalfTR.mVP.VEntry = new cVEntry(mHalfTR.miLang, mHalfTR.msVText, true, true, true, true, mVF, vhDispInfo, false, mUnitOpt.msHapiInitSum);
                    }

                // When a Super date is scheduled, the prepared entry is held back: step 2 is set,
                // and AskNextVoc2 runs when this method is next called.
                if (IsTrainTypeSuper && mtNextSuperDate[0] > gV.DtmMinValue)
                {
                    miSuperIndex = 2;
                    NextSuperDelay();
                    return;
                }
                AskNextVoc2();
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", "");
            }

        }
        #endregion
    }
}
