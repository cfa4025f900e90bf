namespace Vok.Core.Training {
    using System;
    using Vok.Core.Frame;
    using Vok.Core.Med.Play;
    using cOS = Vok.Core.cOS;
    public partial class uTraining : IuFrameChildTrainOrEdit, IuFrameChild {
        /// <summary>
        /// Prepares the screen for the current item mAbfCur. Either it restores an exam item's
        /// earlier state or it builds and lays out all three halves. The steps after the if/else
        /// run in both cases: progress, chapter, tutorial menu, auto media, stopwatches and the
        /// Super schedule.
        /// </summary>
        private void AskNextVoc2() {
            try {
                // Both fill-in references are cleared first. CmdRight, CmdWrong and CmdLearned
                // fall back to mLastActiveFillIn, so they must not act on the previous item's
                // fill-in.
                mActiveFillIn = null;
                mLastActiveFillIn = null;
                // An exam item that has been tried before (miTry > 0) is restored instead of
                // rebuilt. All of the layout, focus and printing steps in the else branch are
                // skipped for it.
                if (mUnitOpt.IsExam && mAbfCur.miTry > 0) {
                    RestoreData();
                } else {
                    mHalfQU.mVP.CreateNewFillIns();
                    // The answer half takes the question half's fill-ins rather than creating its
                    // own. The translation half gets new ones of its own.
                    mHalfAN.mVP.FillIns = mHalfQU.mVP.FillIns;
                    mHalfTR.mVP.CreateNewFillIns();
                    // Each half starts at -1 visible phrases. The code below lowers this to 0 only
                    // for word blocks, and only when the chosen sentence display mode is 1 or 2.
                    mHalfQU.miVisiblePhrCount = -1;
                    mHalfAN.miVisiblePhrCount = -1;
                    mHalfTR.miVisiblePhrCount = -1;
                    // When mUnitOpt.mbHasCont1 is set, the mhDispSentGap setting decides.
                    // Otherwise mhDispSentAbf decides.
                    int hDispSent = mUnitOpt.mbHasCont1 ? mTrainOpt.mhDispSentGap : mTrainOpt.mhDispSentAbf;
                    if (hDispSent == 1
                        || hDispSent == 2) {
                        // The translation half follows the question half's block type, not its
                        // own.
                        if (mHalfQU.meBlock == gM.nBlock.Wrd) {
                            mHalfQU.miVisiblePhrCount = 0;
                            mHalfTR.miVisiblePhrCount = 0;
                        }
                        if (mHalfAN.meBlock == gM.nBlock.Wrd) {
                            mHalfAN.miVisiblePhrCount = 0;
                        }
                    }
                    // The per-item answer and translation-task flags are reset before the halves
                    // are prepared, so the new item starts unanswered.
                    mbAnswerVisible = false;
                    mbTransTask = false;
                    CallPPP(mHalfQU, true);
                    CallPPP(mHalfAN, true);
                    // The translation half is prepared only when a translation may be shown for
                    // this unit. The layout at 42 is gated separately by TranslationActive.
                    if (mbMayShowTranslation) {
                        CallPPP(mHalfTR, true);
                    }
                    EqualizeScale();
                    CallLayout(gM.nCT.QU);
                    CallLayout(gM.nCT.AN);
                    if (TranslationActive()) {
                        CallLayout(gM.nCT.TR);
                    }
                    // The translation is visible from the start when it is active and any of three
                    // conditions holds: the unit is an exam, the mode is speak, or
                    // mbTranslationIfSolved is off. In every other case it waits for
                    // ShowTranslation after a solve.
                    mbTranslationVisible = TranslationActive()
                        && ((mUnitOpt.IsExam || IsTrainTypeSpeak) || !mTrainOpt.mbTranslationIfSolved);
                    AdjustPhrYPos();
                    // A finished exam marks every question fill-in solved and also prints the
                    // answer column at 52, so the whole result is shown at once.
                    if (mUnitOpt.IsFinishedExam) { mHalfQU.mVP.FillIns.SetSolved(true); }
                    // The question view is scrolled back to the top before it is printed, so a
                    // long previous item does not leave the new one scrolled down.
                    VDisp(gM.nCT.QU).ScrollBarValue = 0;
                    MakeVsc(gM.nCT.QU, false);
                    PrintVoc(gM.nCT.QU, false, false);
                    if (mUnitOpt.IsFinishedExam) {
                        MakeVsc(gM.nCT.AN, false);
                        PrintVoc(gM.nCT.AN, false, false);
                    }
                    if (mbTranslationVisible) {
                        MakeVsc(gM.nCT.TR, false);
                        PrintVoc(gM.nCT.TR, false, false);
                    }
                    CountUnSolved();
                    bool activeExists = false;
                    // Focus goes to the first fill-in that is not view-only. When every fill-in is
                    // view-only, or there are none, the question picture gets the focus at 69.
                    foreach (Vok.Core.VP.cFillIn fillIn in mHalfQU.mVP.FillIns.mFillIns) {
                        if (!fillIn.IsTypeView) {
                            FillInFocus(fillIn);
                            activeExists = true;
                            break;
                        }
                    }
                    if (!activeExists) { mW.FocusPicTextQU(); }
                    // The argument is true when no fill-in holds focus, or when the mode is oral
                    // even if one does.
                    SetCmdFocus(mActiveFillIn == null || IsTrainTypeOral);
                }
                // From here on, the steps run for both restored exam items and freshly built ones.
                ShowProgress();
                mVF.ShowChapter(mSession, mAct, mAbfCur.miVocID, mUnitOpt.meTrainType, mUI);
                mbTrainingRunning = true;
                mControlBlock.EnableRecord(true);
                mControlBlock.EnableReplay(false);
                if (mUnitOpt.mbIsTutUnit) {
                    // In tutorial units, the remove entry is enabled only when a tutorial result
                    // exists for this vocab ID and that result is not new-or-out. Its visibility
                    // follows the session's Training_TutRemove setting.
                    Vok.Core.VF.cTutResult tr = mAct.mTutResults.ItemOfVocID(mAbfCur.miVocID, false);
                    bool boValueForTutRemove = tr != null && !tr.IsNewOrOut;
                    mW.MmuTutRemoveShowAndEnable(mSession.mShow.Training_TutRemove, boValueForTutRemove);
                } else { mW.MmuTutRemoveShowAndEnable(false, false); }
                //play auto media
                if (!IsTrainTypeDictation) {
                    // Speak mode gets a speech object for the question language, and that object
                    // is passed on to PlayFirstMx3. Other modes set mSpeech to null, so a speech
                    // object from the previous item is not reused.
                    if (IsTrainTypeSpeak) {
                        mSpeech = new cSpeech(mVF.Lang(mHalfQU.miLang).IsoLang, mVF.meHapiLangs[mHalfQU.miLang]);
                    } else { mSpeech = null; }
                    cMedia.PlayFirstMx3(mSession, mAct, mVF, mHalfQU.mVP, mHalfQU.miLang, gM.nCT.QU, mHalfQU.msWrdMx, mHalfQU.msPhrMx, false, false, true, mHalfQU.meCont, true, mUnitOpt, mMediaForm, cHalf.nControls.Left, new cMedia.EnableAudio(mControlBlock.EnableAudio), gV.nTriState.UseDefault, false, mSpeech);
                }//of not dictation
                mW.PicBoxShowIfNoMediaVisible(mTrainOpt.mbShowBox);
                if (!mUnitOpt.IsExam) {
                    // Math.Abs is applied, so a negative miBox highlights the same box as its
                    // positive value. Exams skip this highlight.
                    mGraphStateLearn.HighlightBox = Math.Abs(mAbfCur.miBox);
                    mGraphUI.PicInvalidate();
                }
                //set stopwatches
                mStopWatchQ.SWSet(0);
                // Both stopwatches and the key-time bookkeeping restart at zero for every new
                // item.
                mStopWatchQA.SWSet(0);
                mdKeyTimeSub = 0;
                mtLastKeyDate = gV.DtmMinValue;
                // In speak mode using HAPI, the result is calculated only when gV.Confirm(true)
                // returns true. The given and user HAPI pictures are repainted in either case.
                if (IsTrainTypeSpeak) {
                    if (mUnitOpt.IsUsingHapi) { //new hapi
                        if (gV.Confirm(true)) {
                            mSpeech.CalcHapiResult_HAPI(mSession, mVF, mUnitOpt);
                        }
                    }
                    InvalidatePicHapiGiven();
                    InvalidatePicHapiUser();
                } //of hapi
                // Super mode starts from a default fate of 1 and builds four cumulative deadlines
                // from the stored date. If that date is unset, or lies more than SuperTimeQU
                // seconds from now in either direction, it restarts at now plus SuperTimeQU.
                if (IsTrainTypeSuper) {
                    // The Super fate stays 1 (right) unless CmdSuperLearned or CmdSuperWrong sets
                    // it to 2 or -1 before the timer resolves it.
                    mhSuperFate = 1;
                    SuperEnableCmd(true);
                    DateTime tmpNextSuperDate = mtNextSuperDate[0];
                    if (tmpNextSuperDate == gV.DtmMinValue
                        || Math.Abs(tmpNextSuperDate.Subtract(DateTime.Now).TotalSeconds) > mUnitOpt.SuperTimeQU()) {
                        tmpNextSuperDate = DateTime.Now.AddSeconds(mUnitOpt.SuperTimeQU());
                    }
                    double d;
                    // Each deadline adds its delay to the previous one. Example: QU 5, extraQU 0,
                    // AN 3, extraAN 1, pause 2, starting at now T. The base is T+5, so slot 0 is
                    // T+5, slot 1 is T+9, slot 2 is T+11 and slot 3 is T+16.
                    for (int di = 0; di <= 3; di++) {
                        d = 0;
                        switch (di) {
                            case 0: d = mUnitOpt.SuperTimeExtraQU(mAbfCur); break;
                            case 1: d = mUnitOpt.SuperTimeAN() + mUnitOpt.SuperTimeExtraAN(mAbfCur); break;
                            case 2: d = mUnitOpt.SuperTimePause(); break;
                            case 3: d = mUnitOpt.SuperTimeQU(); break;
                        }
                        tmpNextSuperDate = tmpNextSuperDate.AddSeconds(d);
                        mtNextSuperDate[di] = tmpNextSuperDate;
                    } //start watches
                    AutoSaveCheck();
                    // The phase walk starts at index 0 after autosave has been checked. Non-Super
                    // modes also clear the HAPI solve flag before their autosave check.
                    miSuperIndex = 0;
                    NextSuperDelay();
                } else { mbSolveHapi = false; AutoSaveCheck(); }
            } catch (Exception ex) { gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", ""); }
        }
        /// <summary>
        /// Joins entries 1 and 2 of msSpecialChar. Entry 0 is not part of this text.
        /// </summary>
        private string SpecialChars { get { return mVF.msSpecialChar[1] + mVF.msSpecialChar[2]; } }
        /// <summary>
        /// Special characters are hidden in Super, Oral and Speak modes. Every other mode shows
        /// them only when the option is on and the joined text has content.
        /// </summary>
        public bool SpecialCharsVisible {
            get {
                switch (meExactTrainType) {
                    case nExactTrainType.Super:
                    case nExactTrainType.Oral:
                    case nExactTrainType.Speak: return false;
                    default: return mTrainOpt.mbSpecialCharVisible && gV.StrHasContent(SpecialChars);
                }
            }
        }
        /// <summary>
        /// Adds a 4-pixel margin, scaled by cOS.Pix, to the control's own width. The result is 0
        /// when there is no special-character control.
        /// </summary>
        public int SpecialCharsRequiredWidth {
            get {
                if (mSpecialChar != null) {
                    return mSpecialChar.RequiredWidth(mVF) + cOS.Pix(4);
                }
                return 0;
            }
        }
        /// <summary>
        /// Both Init and Clear do nothing when the special-character control does not exist.
        /// </summary>
        public void SpecialCharsInit() { if (mSpecialChar != null) { mSpecialChar.Initialize(mVF); } }
        public void SpecialCharsClear() { if (mSpecialChar != null) { mSpecialChar.Clear(); } }
        // ********** << interface ********************************************
        public void CmdAddInfo(cControlBlock.nRange veRange) {
            // Adds info to every visible half whose controls match the requested range. RangeQ
            // picks the left or right controls, and Range2 decides whether everything is shown or
            // just the next item.
            if (mbGameRunning) { return; }
            // Timers are paused before the display changes, so time spent reading the extra info
            // is not counted the same way as answering time.
            PauseTimers2();
            cHalf.nControls
                eControls = cControlBlock.RangeQ(veRange) ? cHalf.nControls.Left : cHalf.nControls.Right;
            bool bNext = cControlBlock.Range2(veRange);
            if (eControls == mHalfQU.meControls) { DisplayInfo(mHalfQU, bNext); }
            // The answer half gets info only while the answer is visible. It is also skipped in
            // Super mode when the question content is form-or-gap, matching CmdAddSent at 184.
            if (mbAnswerVisible && eControls == mHalfAN.meControls) {
                if (!(IsTrainTypeSuper && mHalfQU.meCont == gM.nAbfCont.FormOrGap)) {
                    DisplayInfo(mHalfAN, bNext);
                }
            }
            if (mbTranslationVisible && eControls == mHalfTR.meControls) { DisplayInfo(mHalfTR, bNext); }
            NewSolveCaption();
            // After the relayout, the active fill-in gets focus again so typing can continue.
            if (mActiveFillIn != null) { FillInFocus(mActiveFillIn); }
        }
        private void DisplayInfo(cHalfTraining vHalf, bool vbDisplayAll) {
            vHalf.mVP.VEntry.DisplayInfo(vbDisplayAll, vHalf.miVisiblePhrCount);
            // Every info or sentence addition is followed by a view recalculation of that half
            // with the same arguments.
            CalcVP(vHalf, true, 1, true);
        }
        /// <summary>
        /// Adds sentences to the matching visible halves, then plays media for the newly shown
        /// phrases of one active column. Left controls always mean QU. On the right, a unit that
        /// may show a translation uses TR only while it is visible. Otherwise it uses AN only while
        /// the answer is visible, and it stays Irrelevant, so no media plays, in the remaining
        /// cases.
        /// </summary>
        public void CmdAddSent(cControlBlock.nRange veRange) {
            if (mbGameRunning) { return; }
            cHalf.nControls eControls = cControlBlock.RangeQ(veRange) ? cHalf.nControls.Left : cHalf.nControls.Right;
            bool bNext = cControlBlock.Range2(veRange);
            PauseTimers2();
            bool bQU = eControls == mHalfQU.meControls;
            bool bAN = mbAnswerVisible && eControls == mHalfAN.meControls;
            bool bTR = mbTranslationVisible && eControls == mHalfTR.meControls;
            if (IsTrainTypeSuper && mHalfQU.meCont == gM.nAbfCont.FormOrGap) { bAN = false; }
            gM.nCT eCTActive = gM.nCT.Irrelevant;
            if (eControls == cHalf.nControls.Left) { eCTActive = gM.nCT.QU; }
            else if (mbMayShowTranslation) { if (mbTranslationVisible) { eCTActive = gM.nCT.TR; } }
            else if (mbAnswerVisible) { eCTActive = gM.nCT.AN; }
            cHalfTraining halfActive = HalfOfCT(eCTActive);
            // The phrase count is captured before the sentences are added, so playback covers only
            // the new phrases. Example: with 2 visible before and 4 after, positions 2 to 3 are
            // played.
            int iPointer = halfActive.miVisiblePhrCount;
            if (bQU) { AddSent(mHalfQU, bNext); }
            if (bAN) { AddSent(mHalfAN, bNext); }
            if (bTR) { AddSent(mHalfTR, bNext); }
            NewSolveCaption();
            if (mActiveFillIn != null) { FillInFocus(mActiveFillIn); }
            if (eCTActive != gM.nCT.Irrelevant) {
                cMedia.PlayMxPos(mSession, mAct, mVF, halfActive.mVP, halfActive.miLang, eCTActive, false, true, iPointer, halfActive.miVisiblePhrCount - 1, false, false, true, true, mUnitOpt, mMediaForm
                    , eControls, new cMedia.EnableAudio(mControlBlock.EnableAudio), false, null
                );
            }
        }
        private void AddSent(cHalfTraining vHalf, bool vbDisplayAll) {
            vHalf.AddSentInMx(vbDisplayAll);
            CalcVP(vHalf, true, 1, true);
        }
        /// <summary>
        /// Only running exams ask for confirmation first. The dialog defaults to its second button,
        /// and any answer other than Yes leaves the exam untouched.
        /// </summary>
        public void CmdExamEval() {
            if (!mUnitOpt.IsExam) { return; }
            if (mbGameRunning) { return; }
            if (mUnitOpt.IsRunningExam && mUI.MsgBoxWithProgramTitle(mUI.Res(3518, "Sind Sie sicher, dass Sie mit dem Ausfüllen des Tests fertig sind und den Test auswerten lassen möchten?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) != cOS.DialogResult.Yes) { return; }
            ToDoExam(mUnitOpt.miLastAsked, true);
        }
        /// <summary>
        /// Gives the fate 2 (learned) to the active fill-in, or to the last active one when none
        /// has focus. In exams this button steps back to the previous item.
        /// </summary>
        public void CmdLearned() {
            if (mbGameRunning) { return; }
            if (mUnitOpt.IsExam) { ToDoExam(mUnitOpt.miLastAsked - 1, false); return; }
            // After the Solve2 command, and with mhControlVisEdgesFormGap set to 1, the button
            // rates the whole item through CmdLearned2 instead of a single fill-in.
            if (mbSolve2Clicked && mTrainOpt.mhControlVisEdgesFormGap == 1) { CmdLearned2(); return; }
            // The question stopwatch is paused only if the user rates before the answer is
            // revealed.
            if (!mbAnswerVisible) { PauseStopWatchQ(); }
            if (mActiveFillIn == null) { MakeFate(2, false, mLastActiveFillIn); }
            else { MakeFate(2, false, mActiveFillIn); }
            // The unit moves to the next item once nothing is left unfated, and then only when no
            // fill-in is active or mbJumpImmediately is on. Otherwise the focus stays on this
            // item.
            if (miUnFated == 0) {
                if (mActiveFillIn == null || mTrainOpt.mbJumpImmediately) {
                    ToDo(-1, false, false);
                    return;
                }
            }
            SetTheFocus(true);
        }
        /// <summary>
        /// no matter, if the answer is visible
        /// </summary>
        public void CmdLearned2() {
            // Gives the fate 2 to the whole item and always advances. In exams it jumps to item 1
            // instead.
            if (mbGameRunning) { return; }
            if (mUnitOpt.IsExam) { ToDoExam(1, false); return; }
            if (!mbAnswerVisible) { PauseStopWatchQ(); }
            MakeFate(2, true, null);
            ToDo(-1, false, false);
        }
        private void ClearRecording() {
            if (mWavRecording == null) { return; }
            // A recording in progress is stopped before disposal. The recording is posted to HAPI
            // only when gV.Confirm(true) returns true.
            if (mWavRecording.Status == Vok.Core.Med.Wav.cWavRecording.nStatus.Recording) {
                mWavRecording.StopRecording();
                if (gV.Confirm(true)) { gM.mHapi.PostRecording(mSession.mMusic); }
            }
            mControlBlock.SetHighlight(cControlBlock.nType.Record, false, mSession.mColors, mUI);
            mWavRecording.Dispose();
        }
        private void ClearWavFileUser() {
            // HAPI units keep the user's WAV file. Other units dispose it, delete the file and
            // drop the reference.
            if (mUnitOpt != null && mUnitOpt.IsUsingHapi) { return; }
            if (mWavFileUser == null) { return; }
            mWavFileUser.Dispose(vbDeleteFile: true);
            mWavFileUser = null;
        }
        /// <summary>
        /// Gives the fate 1 to the whole item and advances. In exams it jumps to the last
        /// incomplete item.
        /// </summary>
        public void CmdRight2() {
            if (mbGameRunning) { return; }
            if (mUnitOpt.IsExam) {
                ToDoExam(mAbfs.IndexOfLastIncomplete(mUnitOpt.IsRunningExam), false);
                return;
            }
            if (!mbAnswerVisible) { PauseStopWatchQ(); }
            MakeFate(1, true, null);
            ToDo(-1, false, false);
        }
        public void CmdSolve2() {
            if (mbGameRunning) { return; }
            try {
                if (mUnitOpt.IsExam) { ToDoExam(mAbfs.Count, false); return; }
                if (mbTransTask) { CmdSolve(); return; }
                if (!mbAnswerVisible) { PauseStopWatchQ(); }
                else if (miUnSolved == 0 && miUnFated == 0) {
                    CalcTMFate(true);
                    SetTheFocus(false);
                }
                if (!mbSolveHapi && mActiveFillIn != null) {
                    if (IsRtfInputVisible) { ReadRtfInput(); }
                }
                if (mbTransTask) { NewSolveCaption(); return; }
                // Every fill-in that is not view-only and not yet solved is marked solved. Super
                // and Oral modes copy the solve text into it, and other modes compute a fate
                // through FillInFate.
                if (mHalfQU.mVP.FillIns.Count > 0 && miUnSolved > 0) {
                    Vok.Core.VP.cFillIn newFocus = null;
                    foreach (Vok.Core.VP.cFillIn fillIn in mHalfQU.mVP.FillIns.mFillIns) {
                        if (!fillIn.IsTypeView && !fillIn.mbSolved) {
                            fillIn.mbSolved = true;
                            switch (meExactTrainType) {
                                case nExactTrainType.Super:
                                case nExactTrainType.Oral: fillIn.msVTextCurrent = fillIn.msVTextSolve; break;
                                default: FillInFate(mHalfQU.mVP.FillIns, fillIn, false); break;
                            }
                        }
                        // newFocus becomes the first fill-in that is not view-only, whether it was
                        // solved just now or earlier.
                        if (newFocus == null && !fillIn.IsTypeView) { newFocus = fillIn; }
                    }
                    mbAnswerVisible = true;
                    switch (meExactTrainType) {
                        case nExactTrainType.Super:
                        case nExactTrainType.Oral: CalcVP(mHalfQU, true, -1, true); break;
                        default: CalcVP(mHalfAN, true, -1, false); break;
                    }
                    ShowTranslation();
                    CountUnSolved();
                    // With mbSplitFate the user is taken to the next gap and rates each one
                    // separately. Without it, the focus is dropped and the fate feedback is shown
                    // for the whole item.
                    if (mTrainOpt.mbSplitFate) { // show next gap / area
                        FillInFocus(newFocus);
                        SetTheFocus(false);
                    } else { // show feedback and symbols
                        FillInFocus((Vok.Core.VP.cFillIn)null);
                        CalcTMFate(true);
                        SetTheFocus(false);
                    }
                    cMedia.PlayFirstMx3(mSession, mAct, mVF, mHalfQU.mVP, mHalfQU.miLang, gM.nCT.AN, mHalfQU.msWrdMx, mHalfQU.msPhrMx, false, false, true, mHalfQU.meCont, true, mUnitOpt, mMediaForm, cHalf.nControls.Right, new cMedia.EnableAudio(mControlBlock.EnableAudio), gV.nTriState.UseDefault, false, null);
                }
                // This flag makes CmdRight, CmdWrong and CmdLearned switch to their whole-item
                // variants when mhControlVisEdgesFormGap is 1.
                mbSolve2Clicked = true;
                NewSolveCaption();
            } catch (Exception ex) { gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", ""); }
        }
        /// <summary>
        /// These fate codes match the ones MakeFate gets elsewhere: 2 for learned, 1 for right and
        /// -1 for wrong. Each one also disables the Super buttons.
        /// </summary>
        public void CmdSuperLearned() { mhSuperFate = 2; SuperEnableCmd(false); }
        public void CmdSuperRight() { mhSuperFate = 1; SuperEnableCmd(false); }
        public void CmdSuperWrong() { mhSuperFate = -1; SuperEnableCmd(false); }
        public void CmdWrong2() {
            if (mbGameRunning) { return; }
            if (mUnitOpt.IsExam) {
                ToDoExam(mAbfs.IndexOfFirstIncomplete(mUnitOpt.IsRunningExam), false);
                return;
            }
            if (!mbAnswerVisible) { PauseStopWatchQ(); }
            MakeFate(-1, true, null);
            ToDo(-1, false, false);
        }
        /// <summary>
        /// Closes the unit. Pausing and releasing the recording sit inside a try, so a failure
        /// there is reported but does not stop the cancel.
        /// </summary>
        public void Cancel(bool vbEndProgram = false, cFrameAction vNextAction = null) {
            try {
                PauseBegin();
                cMedia.ClearReplayStacks();
                ClearRecording();
                ClearWavFileUser();
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex, "", "");
            }
            if (mUnitOpt.meTrainType == gM.nTT.Super) {
                mW.TmrSuperEnabled = false;
                SuperEnableCmd(false);
            }
            // A running exam stores the state of the current item before the save decision is
            // made.
            if (mUnitOpt.IsRunningExam) { PreserveData(miAbfIndex); }
            bool bSave = false;
            // A next action that is a correct-entry type always saves and interrupts the unit
            // without asking. Otherwise the user is asked in one of two cases: the exam is still
            // running, or the unit is not an exam and miLearned is below mAbfs.Count. In all other
            // cases the unit is not saved.
            if (vNextAction != null && vNextAction.IsTypeCorrectEntry) {
                bSave = true;
                mSession.InterruptUnit(vNextAction);
            } else if (mUnitOpt.IsRunningExam || !mUnitOpt.IsExam && mUnitOpt.miLearned < mAbfs.Count) {
                switch (mUnitOpt.SaveUnitMsg(mSession, vbEndProgram)) {
                    // Cancel in the dialog aborts closing: the pending next action is cleared, the
                    // pause ends and the unit keeps running.
                    case cOS.DialogResult.Cancel: if (vNextAction != null) { vNextAction.Clear(); }
                        vbEndProgram = false;
                        PauseEnd();
                        return;
                    case cOS.DialogResult.Yes: bSave = true; break;
                    default: bSave = false; break;
                }
            }
            // Learn-system changes are saved on their own, whether or not the unit itself is
            // saved.
            if (mTrainOpt.mbSysChange && mTrainOpt.mbSysChangeSave) {
                mSysGroup.TransferDelay(mSession.mLearnSystems);
                mSession.mLearnSystems.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser);
            }
            try {
                mbTrainingRunning = false;
                mbUnitCancelled = true;
                mFader.Clear();
                mW.TmrExamEnabled = false;
                mW.TmrSuperEnabled = false;
                cMedia.StopAudio();
                cMediaForm.StopVideo();
                mSession.Forms.MedShow.HideFormIfVisible();
                // Traz units also stop, send back and dispose their game object.
                if (mUnitOpt.IsTraz) {
                    mGame.StopTimer();
                    mGame.SendToBack();
                    mGame.Dispose();
                    mGame = null;
                }
                mSession.mMusic.Play(mSession, Vok.Core.Med.Play.cMusic.nEvent.Session, gM.nTT.None);
            } catch (Exception ex) { gM.ErrorMsgDev(ex, "", ""); }
            // A saved unit is stored locally and the selection form switches to Filter. An unsaved
            // unit removes any earlier saved copy through KillSavedUnit.
            if (bSave) {
                SaveUnitLocal();
                mAct.mOpt.SelectionForm = Vok.Core.VF.cVFUserOpt.nSelectionForm.Filter;
            } else { mSession.KillSavedUnit(); }
            bool bShowEvaluation = false;
            if (!vbEndProgram && !bSave) {
                // Evaluation is offered only when the unit is not saved and the program is not
                // ending, so the unit-to-be-saved argument is always false here.
                bShowEvaluation = mUnitOpt.Evaluate(bSave);
                if (bShowEvaluation) { mSession.W.ShowWEvaluate(new uEvaluate.cShowArgs(mUnitOpt, mSysGroup)); }
            }
            try {
                gM.OS.CursorSetHourglass();
                // Layout is suspended while all text areas, HAPI pictures and VPs are cleared,
                // then resumed once at the end.
                mW.FrmSuspendLayout();
                ClearText(gM.nCT.QU, true);
                ClearText(gM.nCT.AN, true);
                ClearText(gM.nCT.TR, true);
                ClearText(gM.nCT.MC, true);
                ClearHapiGiven();
                ClearHapiUser();
                DisposeSpeech();
                mGraphStateLearn.Visible = false;
                mbMayShowTranslation = false;
                mbTranslationVisible = false;
                IsRtfInputVisible = false;
                mRtfInput.ClearText();
                mControlBlock.HighlightMainButton(cControlBlock.nType.Solve, mSession.mColors, mUI);
                ClearVPs();
                mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
                mExam.Hide();
                mW.FrmResumeLayout();
            } catch (Exception ex) { gM.ErrorMsgDev(ex, "", ""); }
            mW.HideForm(true);
            // The frame gets the unit options and the active object before these fields are set to
            // null.
            mShowArgs.muFrame.ReturnFromUnit(mUnitOpt, bSave, bShowEvaluation, mAct, vbEndProgram);
            mShowArgs = null;
            mAct = null;
            mVF = null;
            mUnitOpt = null;
            mAbfs = null;
            mSysGroup = null;
            mGraphStateLearn = null;
            mToAsk = null;
            mFillInsOfAbfs = null;
            mTrainOpt = null;
        }
        /// <summary>
        /// Applies changed options while the unit is paused. A translation may become visible here,
        /// but this method never hides one.
        /// </summary>
        public void MmuOptions() {
            PauseBegin();
            gM.OS.CursorSetHourglass();
            cMedia.StopAudio();
            cMediaForm.StopVideo();
            mSession.W.ShowWOptions(new uOptions.cShowArgs(false));
            OptionsSet();
            if (TranslationActive()) {
                // Uses the same rule as the start of an item, with one addition: an answer that is
                // already revealed also makes the translation visible.
                if (IsTrainTypeSpeak || mUnitOpt.IsExam || mbAnswerVisible || !mTrainOpt.mbTranslationIfSolved) {
                    mbTranslationVisible = true;
                }
            }
            PauseEnd();
            RestorePictures();
            // The current task is reset to -1 before repainting. Exams repaint the exam view, and
            // other units repaint the learn graph.
            mExam.CurTask = -1;
            if (mUnitOpt.IsExam) { mExam.PicInvalidate(); }
            else { mGraphUI.PicInvalidate(); }
            gM.OS.CursorSetDefault();
        }
        internal void RefreshTextAndIpa() { RestorePictures(); }
        // ********** << interface ********************************************
        public void CmdRight() {
            if (mbGameRunning) { return; }
            if (mUnitOpt.IsExam) {
                ToDoExam(mAbfs.IndexOfNextIncomplete(mUnitOpt.IsRunningExam, mUnitOpt.miLastAsked), false);
                return;
            }
            if (mbSolve2Clicked && mTrainOpt.mhControlVisEdgesFormGap == 1) { CmdRight2(); return; }
            if (!mbAnswerVisible) { PauseStopWatchQ(); }
            if (mActiveFillIn == null) {
                MakeFate(1, false, mLastActiveFillIn);
            } else {
                MakeFate(1, false, mActiveFillIn);
            }
            if (miUnFated == 0) {
                if (mActiveFillIn == null || mTrainOpt.mbJumpImmediately) {
                    ToDo(-1, false, false);
                    return;
                }
            }
            SetTheFocus(true);
        }
        /// <summary>
        /// Reveals one step at a time. Once the answer is visible and nothing is unsolved, it works
        /// as a continue button: it shows the next sentence if allowed, then the next info, and
        /// finally advances to the next item. In exams it moves to the next item.
        /// </summary>
        public void CmdSolve() {
            if (mbGameRunning) { return; }
            try {
                if (mUnitOpt.IsExam) { ToDoExam(mUnitOpt.miLastAsked + 1, false); return; }
                if (!mbAnswerVisible) { PauseStopWatchQ(); }
                else if (miUnSolved == 0 && !mbSolveHapi) {
                    cControlBlock.nRange eNextSentRange = cControlBlock.nRange.None;
                    if (mTrainOpt.mbSolveShowsSent) { eNextSentRange = mControlBlock.NextSentRange; }
                    cControlBlock.nRange eNextInfoRange = cControlBlock.nRange.None;
                    if (mTrainOpt.mbSolveShowsInfo) { eNextInfoRange = mControlBlock.NextInfoRange; }
                    // A pending sentence range takes priority over info. Only when neither is
                    // pending does the unit move on.
                    if (eNextSentRange != cControlBlock.nRange.None) {
                        CmdAddSent(eNextSentRange);
                    } else if (eNextInfoRange != cControlBlock.nRange.None) {
                        CmdAddInfo(eNextInfoRange);
                    } else {
                        if (mActiveFillIn != null) { FillInFocus((Vok.Core.VP.cFillIn)null); VDisp(gM.nCT.QU).Invalidate(); }
                        ToDo(-1, false, false);
                        return;
                    }
                }
                // A pending HAPI result is shown as a percentage and the flag is cleared. Typed
                // input is read only when there is no such result.
                if (mbSolveHapi) {
                    ShowPercent();
                    mbSolveHapi = false;
                } else if (mActiveFillIn != null && IsRtfInputVisible) {
                    ReadRtfInput();
                }
                // A translation task solves only its first fill-in, which must exist. It does so
                // only while the answer is still hidden.
                if (mbTransTask) {
                    if (!mbAnswerVisible) {
                        mHalfQU.mVP.FillIns.FirstFillIn.mbSolved = true;
                        if (!IsTrainTypeOral) {
                            FillInFate(mHalfQU.mVP.FillIns, mHalfQU.mVP.FillIns.FirstFillIn, false);
                        }
                        CountUnSolved();
                        if (IsTrainTypeSuper && !mUnitOpt.mbSuperKeepQu) { PrintVoc(gM.nCT.QU, false, true); }
                        mbAnswerVisible = true;
                        if (IsTrainTypeSpeak) {
                            ShowTranslation();
                        } else {
                            CalcVP(mHalfAN, true, 0, false);
                            ShowTranslation();
                            cMedia.PlayFirstMx3(mSession, mAct, mVF, mHalfAN.mVP, mHalfAN.miLang, gM.nCT.AN, mHalfAN.msWrdMx, mHalfAN.msPhrMx, false, false, true, mHalfAN.meCont, true, mUnitOpt, mMediaForm, cHalf.nControls.Right, new cMedia.EnableAudio(mControlBlock.EnableAudio), gV.nTriState.UseDefault, false, null);
                            FillInFocus(mHalfQU.mVP.FillIns.FirstFillIn);
                        }
                    }
                } else if (miUnSolved > 0 && mHalfQU.mVP.FillIns.Count > 0) {
                    // Otherwise the next unsolved fill-in after the active one is solved. Oral
                    // mode copies the solve text, and Dictation computes the fate, drops the
                    // active fill-in and recalculates both halves.
                    Vok.Core.VP.cFillIn newFillIn = mHalfQU.mVP.FillIns.NextUnsolvedFillIn(mActiveFillIn, mVF);
                    if (newFillIn != null) {
                        newFillIn.mbSolved = true;
                        mbAnswerVisible = true;
                        switch (meExactTrainType) {
                            case nExactTrainType.Oral:
                                newFillIn.msVTextCurrent = newFillIn.msVTextSolve;
                                CalcVP(mHalfQU, true, -1, false);
                                break;
                            case nExactTrainType.Dictation:
                                FillInFate(mHalfQU.mVP.FillIns, newFillIn, false);
                                mActiveFillIn = null;
                                CalcVP(mHalfQU, true, -1, false);
                                CalcVP(mHalfAN, true, 0, false);
                                break;
                            default:
                                FillInFate(mHalfQU.mVP.FillIns, newFillIn, false);
                                CalcVP(mHalfAN, true, 0, false);
                                break;
                        }
                        ShowTranslation();
                        CountUnSolved();
                        // In Dictation, focus moves to the next unsolved fill-in and stays on the
                        // one just solved when none is left. Fate feedback appears once nothing is
                        // unsolved or unfated.
                        if (IsTrainTypeDictation) {
                            if (miUnSolved == 0 && miUnFated == 0) {
                                CalcTMFate(true);
                            }
                            Vok.Core.VP.cFillIn proposedFocus;
                            proposedFocus = mHalfQU.mVP.FillIns.NextUnsolvedFillIn(newFillIn, mVF);
                            if (proposedFocus == null) { proposedFocus = newFillIn; }
                            FillInFocus(proposedFocus);
                        } else {
                            FillInFocus(newFillIn);
                            //play media of qu column via field media or via laut field                              
                            Vok.Core.VEntry.cVMeds atVMeds = null;
                            bool bAtHasAud = false;
                            // The audio for the solved fill-in is taken first from its own media
                            // signature. The media of its line are tried only when that gave no
                            // audio, and nothing plays if neither has audio.
                            if (!newFillIn.mVMedsSignature.IsEmpty) {
                                atVMeds = mHalfQU.mVP.VEntry.VMedsOfSignature(newFillIn.mVMedsSignature);
                                bAtHasAud = atVMeds.HasAud;
                            }
                            if (!bAtHasAud) {
                                Vok.Core.VEntry.cVLin lVLin = mHalfQU.mVP.VEntry.VLinOfFillIn(newFillIn);
                                if (lVLin != null) {
                                    atVMeds = lVLin.mVMeds;
                                    bAtHasAud = atVMeds.HasAud;
                                }
                            }
                            if (bAtHasAud) {
                                cMedia.PlayCall(mSession, mAct, mVF, mHalfQU.mVP, newFillIn.miLang, gM.nCT.QU, gM.nMTView.Aud, atVMeds, false, false, true, mUnitOpt, mMediaForm, cHalf.nControls.Left, new cMedia.EnableAudio(mControlBlock.EnableAudio), null);
                            }
                        }
                        if (IsTrainTypeOral) { CalcVP(mHalfQU, true, -1, false); }
                    }
                }
                NewSolveCaption();
                SetTheFocus(false);
            } catch (Exception ex) { gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", ""); }
        }
        /// <summary>
        /// Reveals the translation only when mbTranslationIfSolved is on. With that option off, it
        /// became visible when the item was first shown.
        /// </summary>
        private void ShowTranslation() {
            if (TranslationActive() && mTrainOpt.mbTranslationIfSolved) {
                mbTranslationVisible = true;
                CalcVP(mHalfTR, true, -1, false);
            }
        }
        /// <summary>
        /// Requires a non-null mActiveFillIn, which every caller checks first. The input box is
        /// converted to VText and stored only if it differs from the current text. The view is
        /// recalculated only when mW.RtfInputWasMoved is true.
        /// </summary>
        private void ReadRtfInput() {
            mRtf.FromControl(mRtfInput, mVF.Stys);
            float fScore = mSpelling.Check(mRtf.msText, mHalfQU.mVP.FillIns, mActiveFillIn, mVF.Lang(mActiveFillIn.miLang).IsoLang, mVF.mhMainCS[mActiveFillIn.miLang], mVF.Stys, mTrainOpt).mfScore;
            string stext = mRtf.ToVText(mVF.Stys, false, false);
            if (mActiveFillIn.msVTextCurrent != stext) {
                mActiveFillIn.msVTextCurrent = stext;
                if (!mW.RtfInputWasMoved == false) {
                    CalcVP(mHalfQU, true, -1, false);
                }
            }
        }
        /// <summary>
        /// Gives the fate -1 (wrong) to the active or last active fill-in. In exams it moves to the
        /// previous incomplete item before miLastAsked.
        /// </summary>
        public void CmdWrong() {
            if (mbGameRunning) { return; }
            if (mUnitOpt.IsExam) {
                ToDoExam(mAbfs.IndexOfPrevIncomplete(mUnitOpt.IsRunningExam, mUnitOpt.miLastAsked), false);
                return;
            }
            if (mbSolve2Clicked && mTrainOpt.mhControlVisEdgesFormGap == 1) { CmdWrong2(); return; }
            if (!mbAnswerVisible) { PauseStopWatchQ(); }
            if (mActiveFillIn == null) {
                MakeFate(-1, false, mLastActiveFillIn);
            } else {
                MakeFate(-1, false, mActiveFillIn);
            }
            if (miUnFated == 0) {
                if (mActiveFillIn == null || mTrainOpt.mbJumpImmediately) {
                    ToDo(-1, false, false);
                    return;
                }
            }
            SetTheFocus(true);
        }
        public void PutIntoBox(int viABox) {
            try {
                // viABox from 0 forgotten to BoxLearned, if not LearnedVisible
                if (!mTrainOpt.LearnedVisible) { viABox = Math.Min(viABox, Math.Abs(mAbfCur.miBox) + 1); }
                int hFate = 0;
                // The BoxLearned check runs after the cap, so a capped target only counts as
                // learned when it equals BoxLearned.
                if (viABox == mSysGroup.BoxLearned) { hFate = 2; }
                else if (viABox <= Math.Abs(mAbfCur.miBox)) { hFate = -1; }
                else { hFate = 1; }
                // Every fill-in, view-only ones included, is marked solved with the same fate. Box
                // 0 sets the fate to 0 instead of the computed value.
                foreach (Vok.Core.VP.cFillIn fillIn in mHalfQU.mVP.FillIns.mFillIns) {
                    fillIn.mbSolved = true;
                    fillIn.miFate = (viABox == 0) ? 0 : hFate;
                }
                CountUnSolved();
                FillInFocus((Vok.Core.VP.cFillIn)null);
                ToDo(viABox, false, false);
            } catch (Exception ex) { gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", ""); }
        }
        /// <summary>
        /// Applies the chosen style to the input box, using the active fill-in's language and its
        /// QU scale addition. With no active fill-in it uses language 0 and a scale addition of 0.
        /// </summary>
        public void MmuStyle(int viIndex) {
            int lang = mActiveFillIn == null ? 0 : mActiveFillIn.miLang;
            int scaleAdd = mActiveFillIn == null ? 0 : mActiveFillIn.CT(gM.nCT.QU).miScaleAdd;
            Vok.Core.VEntry.cRtfUI.SetControlToStyleAndCharInfo(mRtfInput, mVF.Stys, viIndex, mVF.MainCS(lang), -1, scaleAdd, mSession.mColors, false, 0, Vok.Core.VEntry.cRtf.nMeta.None);
        }
    } //main class
} //namespace
