/*
 * Records the learner's voice, cleans up the recording, and optionally scores it with speech
 * recognition. It also composes the question, answer and translation halves of a training card and
 * enables their sentence and info buttons. Further code lays out, scrolls and repaints the card
 * displays, moves focus between gaps with an eased scroll animation, shows the choice list for
 * choice gaps, and spell-checks typed input. StartRecording and StopRecording share the recorder
 * in mWavRecording and the last recording type that CmdReplay reads. FillInFocus,
 * CallHapiRecognize_HAPI and ShowSpellCheck share the active gap in mActiveFillIn: a percent set
 * by recognition stops the spell check from scoring that gap again.
 */
using System;
using System.Diagnostics;

using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.VF;
using Vok.Core.Med.Wav;
using Vok.Core.UI;
using Vok.Core.VP;
using Vok.Core.VEntry;
using Vok.Core.Dictionary;
using Vok.Core.Training.Hapi;
using Vok.Core.Frame;

namespace Vok.Core.Training
{
    public partial class uTraining : IuFrameChildTrainOrEdit
    {
        /// <summary>
        /// Works as a toggle. While a recording is running, a second call stops it as a user
        /// cancel. Otherwise it disposes any earlier recorder and builds a new one that writes to
        /// the raw recording path. Its timer callback repaints the user picture, and both its
        /// auto-stop and overflow callbacks route into StopRecording. Any exception is reported at
        /// medium level together with the raw path.
        /// </summary>
        private void StartRecording()
        {
            if (mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording)
            {
                StopRecording(cWavRecording.nStopReason.UserCancel);
                return;
            }
            try
            {
                if (mWavRecording != null)
                {
                    mWavRecording.Dispose();
                }
                // Records that the last take is a WAV recording, so CmdReplay plays the normalized
                // file rather than the recognizer's own file.
                meLastRecType = nRecType.WavRecForReplay;
                cWavRecording.cCreateArgs oCreateArgs = new cWavRecording.cCreateArgs(mSession.mUser.RecRawPth, mUI, mTrainOpt, new cWavRecording.TimerAction(InvalidatePicHapiUser), new cWavRecording.AutoStopAction(StopRecording), new cWavRecording.OverflowAction(StopRecording));
                mWavRecording = gM.AudioVideo.CreateWavRecording(oCreateArgs);

                // The record button is highlighted before capture begins; StopRecording removes
                // the highlight again.
                mControlBlock.SetHighlight(cControlBlock.nType.Record, true, mSession.mColors, mUI);
                mWavRecording.StartRecordingInTraining(mTrainOpt, 20d, true);
                InvalidatePicHapiUser();
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex, mSession.mUser.RecRawPth, mUI.Res(3526, "Fehler{{error}} bei der Aufnahme"));
            }
        }

        /// <summary>
        /// Stops the recorder, then reopens the raw file and trims it with the noise gate from the
        /// training options. It normalizes the file with the stored conversion preferences, saves
        /// it to the normalized path and closes it. Recognition mode then hands the file to the
        /// recognizer. In Speak training the file is instead kept as the user's recording for the
        /// pitch picture. The recorder's auto-stop and overflow callbacks also land here. With no
        /// recorder, the call returns without touching the controls.
        /// </summary>
        internal void StopRecording(cWavRecording.nStopReason veStopReason)
        {
            if (mWavRecording == null)
            {
                return;
            }
            mControlBlock.SetHighlight(cControlBlock.nType.Record, false, mSession.mColors, mUI);
            mWavRecording.StopRecording();
            cWavNoiseGate NoiseGate = cWavRecording.NoiseGate(mTrainOpt, mUI);
            cWavFile oWavFile = new cWavFile(mSession.mUser.RecRawPth, false, mUI, true);
            oWavFile.Trim(NoiseGate, false);
            cWavConvertOpt oConvertOpt = new cWavConvertOpt();
            oConvertOpt.SetPrefs();
            oWavFile.Normalize(oConvertOpt);
            oWavFile.Save(mSession.mUser.RecNormPth, null, true);
            oWavFile.Close();
            // Replay becomes available as soon as a normalized file exists, whichever branch
            // follows.
            mControlBlock.EnableReplay(true);
            if (mUnitOpt.IsUsingHapi)
            {
                gM.mHapi.PostRecording(mSession.mMusic);
                // Recognition runs only when a net is loaded and non-empty and the format
                // conversion into the recognizer path returns a positive value; otherwise the
                // recording is only replayable.
                if (mHapiNet_HAPI != null && !mHapiNet_HAPI.IsEmpty && cHapi.ConvertWavFormat(mSession.mUser.RecNormPth, mSession.mUser.RecHapiPth, mUI, 0) > 0)
                {
                    CallHapiRecognize_HAPI(mSession.mUser.RecHapiPth, mSession.mUser.RecNormPth);
                }
            }
            else if (IsTrainTypeSpeak)
            {
                // The file object stays referenced after Close; its smoothed pitch is computed and
                // stored on it so the user picture can draw the curve.
                mWavFileUser = oWavFile;
                mWavFileUser.mPitch = mWavFileUser.SmoothenedPitch(false, true, true, null);
                // Clearing this flag before the repaint makes the picture draw the new pitch
                // instead of an empty area.
                mbPicHapiUserClear = false;
                InvalidatePicHapiUser();
                // A spoken answer reveals the solution automatically if it is not yet visible.
                if (!mbAnswerVisible)
                {
                    CmdSolve();
                }
            }
        }

        /// <summary>
        /// Runs recognition on the converted recording and applies the result. For answer nets
        /// outside Speak training, the rich text fields are prepared and the recognized text is
        /// shown, scaled by the active gap's question scale (0 with no gap). In Speak training the
        /// result also goes to the speech matcher. The result is written into the active gap, and
        /// the card solved, only for an answer net with an active gap and something recognized. The
        /// second parameter is not read in the body.
        /// </summary>
        private void CallHapiRecognize_HAPI(string vsRecHapiPth = "", string vsRecNormPth = "")
        {
            if (gV.Confirm(false))
            {
                gM.UnexpectedCase("");
                return;
            }
            if (mHapiNet_HAPI == null || mHapiNet_HAPI.IsEmpty)
            {
                gM.UnexpectedCase("");
                return;
            }
            if (mHapiNet_HAPI.IsAnswer && !IsTrainTypeSpeak)
            {
                // The scale offset comes from the active gap's question-side settings; with no
                // active gap the display is unscaled.
                int viScaleChange = mActiveFillIn == null ? 0 : mActiveFillIn.CT(gM.nCT.QU).miScaleAdd;
                cHapi.RecordPrepare(mRtf, mRtfInput);
                mHapiResult_HAPI = gM.mHapi.Record(mSession, mHapiNet_HAPI, 1, true, mVF, mUnitOpt.msHapiInitSum, viScaleChange, vsRecHapiPth, "");
                if (mHapiResult_HAPI != null)
                {
                    IsRtfInputVisible = true;
                    cHapi.RecordShowResult(mSession, mHapiResult_HAPI, mHapiNet_HAPI, mVF, mRtf, mRtfInput, viScaleChange);
                }
            }
            else
            {
                mHapiResult_HAPI = gM.mHapi.Record(mSession, mHapiNet_HAPI, 1, true, mVF, mUnitOpt.msHapiInitSum, 0, vsRecHapiPth, "");
            }
            if (IsTrainTypeSpeak && mSpeech != null)
            {
                mSpeech.CalcMatch_HAPI(mHapiResult_HAPI);
            }
            if (mUnitOpt.mbHapiUse && gM.mHapi.HasRecorded)
            {
                mControlBlock.EnableReplay(true);
            }
            // Without an active gap, or for a non-answer net, the result is only drawn in the user
            // picture.
            if (mActiveFillIn == null || !mHapiNet_HAPI.IsAnswer)
            {
                mbPicHapiUserClear = false;
                InvalidatePicHapiUser();
                return;
            }
            // A missing or empty result repaints the picture but keeps the clear flag as it was,
            // and leaves the gap unscored.
            if (mHapiResult_HAPI == null || mHapiResult_HAPI.NothingRecognized)
            {
                InvalidatePicHapiUser();
                return;
            }
            // Setting a percent here (non-negative) makes ShowSpellCheck skip its own scoring,
            // because it scores only while miPerc is below zero; the recognition quality is
            // therefore the gap's final score.
            mActiveFillIn.miPerc = mHapiResult_HAPI.miTotalQual;
            mActiveFillIn.mbPercByHapi = true;
            mActiveFillIn.miLang = mHalfAN.miLang;
            // The typed or recognized text is copied into the gap before the spell check, so the
            // marks match what is shown.
            mActiveFillIn.msVTextCurrent = mRtfInput.Text;
            ShowSpellCheck(true);
            mbPicHapiUserClear = false;
            InvalidatePicHapiUser();
            // The flag is set before CmdSolve so the solve step can tell the answer came from
            // recognition.
            mbSolveHapi = true;
            CmdSolve();
        }

        public void CmdRecord_MouseUp()
        {
            if (!mUnitOpt.IsUsingHapi)
            {
                return;
            }

            if (gV.Confirm(true))
            {
                return;
            }

        }

        /// <summary>
        /// While recording, the replay button stops the recording as a user cancel instead of
        /// playing. Otherwise it plays the normalized recording. It switches to the recognizer's
        /// own WAV path only when both confirm checks pass, recognition is in use and the last take
        /// was a direct recognizer recording.
        /// </summary>
        public void CmdReplay()
        {
            if (mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording)
            {
                StopRecording(cWavRecording.nStopReason.UserCancel);
                return;
            }

            string playthis = mSession.mUser.RecNormPth;
            if (gV.Confirm(true) && gV.Confirm(false) && mUnitOpt.IsUsingHapi && meLastRecType == nRecType.HapiDirect)
            {
                playthis = gM.mHapi.WavPth();
            }
            cMedia.PlayOrShowAud(playthis, true, mUI, mTrainOpt);
        }

        /// <summary>
        /// Composes one half of the card into its display. Text hiding and IPA come from the
        /// question options for QU and from the answer options for AN and TR; for AN both are off
        /// while the translation may be shown. Translation content is composed without gaps; other
        /// content gets interactive gaps from the fill-in set. Info buttons and control visibility
        /// are then updated. Exceptions are reported at high level.
        /// </summary>
        private void CallPPP(cHalfTraining vHalf, bool vbFirstTime)
        {
            try
            {
                cEnableSentResult oEnableSentResult = EnableSent(vHalf);

                cVPComposeFormat oComposeFormat = new cVPComposeFormat();
                bool lbHideText = false;
                bool lbShowIpa = false;
                switch (vHalf.meCT)
                {
                    case gM.nCT.QU:
                        lbHideText = mUnitOpt.mbHideTextQU;
                        lbShowIpa = mUnitOpt.mbShowIpaQU;
                        break;
                    case gM.nCT.AN:
                        if (mbMayShowTranslation)
                        {
                            lbHideText = false;
                            lbShowIpa = false;
                        }
                        else
                        {
                            lbHideText = mUnitOpt.mbHideTextAN;
                            lbShowIpa = mUnitOpt.mbShowIpaAN;
                        }
                        break;
                    case gM.nCT.TR:
                        lbHideText = mUnitOpt.mbHideTextAN;
                        lbShowIpa = mUnitOpt.mbShowIpaAN;
                        break;
                    default:
                        gM.UnexpectedCase("");
                        break;
                }
                oComposeFormat.Clear();
                // The word and phrase matrices used here come from EnableSent, which may have
                // masked phrases according to the gap display option.
                oComposeFormat.SetLinMainForTrain(vHalf.mVP.VEntry, oEnableSentResult.msWrdMx, oEnableSentResult.msPhrMx);
                oComposeFormat.SetLinAddForTrain(mVF.Stys);
                oComposeFormat.SetLinMediaForTrain(mUnitOpt.mbHapiUse, lbShowIpa, mTrainOpt.mbHideIpaPhr, mTrainOpt.mbShowMedSymbolAud || lbHideText, mVF.Stys);
                oComposeFormat.SetMedStyle(true, false, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");

                // The translation half, and halves with translation content outside dictation, are
                // composed without interactive gaps.
                if (vHalf.meCT == gM.nCT.TR || (vHalf.meCont == gM.nAbfCont.Translation && !IsTrainTypeDictation))
                {
                    oComposeFormat.SetGapStyle(false, true, cVP.nGapCont.Empty, cVP.nGapStyle.Block, "", "");
                    vHalf.mVP.Compose(gM.nCT.Irrelevant, oComposeFormat, cVP.nGapWizard.DontUse, oEnableSentResult.miEnableSentCount, vHalf.meCont, lbHideText, mUI);
                    // Only on the first compose of an answer half with translation content:
                    // translation matrices are built for both halves and the translation gaps are
                    // filled. In Train mode with twin rating, the index is built and the
                    // vocabulary ID, question language and entry are passed; otherwise those
                    // arguments are zero, empty or null.
                    if (vHalf.meCT == gM.nCT.AN & vbFirstTime)
                    {
                        mHalfQU.msTransMx = mHalfQU.mVP.VEntry.TransMatrix(mHalfQU.msWrdMx, mHalfQU.msPhrMx);
                        mHalfAN.msTransMx = mHalfAN.mVP.VEntry.TransMatrix(mHalfAN.msWrdMx, mHalfAN.msPhrMx);
                        if (mUnitOpt.meTrainType == gM.nTT.Train && mTrainOpt.mbRateTwins)
                        {
                            CreateIndex();
                            vHalf.mVP.FillInForTranslation(mHalfAN.miLang, mHalfAN.meBlock, mHalfAN.msTransMx, mVF, mTrainOpt, mAbfCur.miVocID, mHalfQU.miLang, mIndex, msIndexPth, mHalfQU.mVP.VEntry, mHalfQU.msTransMx);
                        }
                        else
                        {
                            vHalf.mVP.FillInForTranslation(mHalfAN.miLang, mHalfAN.meBlock, mHalfAN.msTransMx, mVF, mTrainOpt, 0, 0, null, "", null, "");
                        }
                        // mbTransTask is later read by CallLayout, which then skips exact width
                        // calculation, and by PrintVoc for the fade-out time.
                        mbTransTask = true;
                    }
                }
                else
                {
                    switch (vHalf.meCT)
                    {
                        case gM.nCT.QU:
                            // The question shows what the learner has entered in each gap; the
                            // other halves show the solution in their gaps.
                            oComposeFormat.SetGapStyle(true, true, cVP.nGapCont.Current, cVP.nGapStyle.Block, "", "");
                            break;
                        default:
                            oComposeFormat.SetGapStyle(true, true, cVP.nGapCont.Solution, cVP.nGapStyle.Block, "", "");
                            break;
                    }
                    // Existing gaps are reused so typed entries survive a recompose. Gaps are
                    // created on the question's first compose, or when a half has no gap set yet.
                    cVP.nGapWizard eGapWizard = cVP.nGapWizard.UseFillIns;
                    if (vHalf.meCT == gM.nCT.QU & vbFirstTime)
                    {
                        eGapWizard = cVP.nGapWizard.CreateFillIns;
                    }
                    else if (vHalf.mVP.FillIns == null)
                    {
                        vHalf.mVP.CreateNewFillIns();
                        eGapWizard = cVP.nGapWizard.CreateFillIns;
                    }

                    vHalf.mVP.Compose(vHalf.meCT, oComposeFormat, eGapWizard, oEnableSentResult.miEnableSentCount, vHalf.meCont, lbHideText, mUI);
                }
                EnableInfo(vHalf);
                ControlVis();

                // A fresh question starts with no active gap; the last-active gap is cleared too,
                // so it cannot point into the previous card.
                if (vHalf.meCT == gM.nCT.QU & vbFirstTime)
                {
                    mActiveFillIn = null;
                    mLastActiveFillIn = mActiveFillIn;
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", "");
            }
        }

        /// <summary>
        /// Works out how many sentences of a word-block half can be enabled, and records the
        /// 1-based index of the first one for the half's side. The side's index is reset to
        /// int.MaxValue first, which the loop reads as none found. Phrase positions from
        /// miVisiblePhrCount onward that fail the check against '0' are counted. Gap display mode 2
        /// rewrites each counted position to '4'. Mode 0 replaces the whole phrase matrix with
        /// '0's; for example "101" becomes "000". Mode 1 keeps the visible prefix and zeroes the
        /// rest.
        /// </summary>
        private cEnableSentResult EnableSent(cHalfTraining vHalf)
        {
            string lsWrdMx = vHalf.msWrdMx;
            string lsPhrMx = vHalf.msPhrMx;
            switch (vHalf.meControls)
            {
                case cHalf.nControls.Left:
                    mControlBlock.miNextSentQ = int.MaxValue;
                    break;
                case cHalf.nControls.Right:
                    mControlBlock.miNextSentA = int.MaxValue;
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            int liEnableSentCount = 0;
            if (vHalf.meBlock == gM.nBlock.Wrd)
            {
                // The gap display mode comes from the sentence option when the unit has first
                // content, otherwise from the other option.
                int lhDisplayGaps = mUnitOpt.mbHasCont1 ? mTrainOpt.mhDispSentGap : mTrainOpt.mhDispSentAbf;
                int i;
                // A negative visible count, or one at or past the matrix length, skips the scan
                // and leaves the count at 0.
                if (vHalf.miVisiblePhrCount >= 0 && vHalf.miVisiblePhrCount < lsPhrMx.Length)
                {
                    for (i = vHalf.miVisiblePhrCount; i < lsPhrMx.Length; i++)
                    {
                        if (!gV.StrContainsAtB(lsPhrMx, i, '0'))
                        {
                            switch (vHalf.meControls)
                            {
                                case cHalf.nControls.Left:
                                    // Only the first counted position is stored, as i + 1; counted
                                    // positions 2 and 3 store 3.
                                    if (mControlBlock.miNextSentQ == int.MaxValue)
                                    {
                                        mControlBlock.miNextSentQ = i + 1;
                                    }
                                    break;
                                case cHalf.nControls.Right:
                                    if (mControlBlock.miNextSentA == int.MaxValue)
                                    {
                                        mControlBlock.miNextSentA = i + 1;
                                    }
                                    break;
                                default:
                                    gM.UnexpectedCase("");
                                    break;
                            }
                            liEnableSentCount += 1;
                            if (lhDisplayGaps == 2)
                            {
                                lsPhrMx = gV.StrReplaceMid(lsPhrMx, i, '4');
                            }
                        }
                    }
                }
                switch (lhDisplayGaps)
                {
                    case 0:
                        lsPhrMx = string.IsNullOrEmpty(lsPhrMx) ? "" : new string('0', lsPhrMx.Length);
                        break;
                    case 1:
                        int liCount = vHalf.miVisiblePhrCount;
                        if (gV.NumIsWithin(liCount, 0, lsPhrMx.Length - 1))
                        {
                            // With a visible count of 2 and a length of 5 that passes the range
                            // check, the first two characters are kept and three '0's are
                            // appended.
                            lsPhrMx = lsPhrMx.Substring(0, liCount) + new string('0', lsPhrMx.Length - liCount);
                        }
                        break;
                }
            }
            // The count goes to the side that shows this half. On the right side, the buttons are
            // also told whether the answer or the translation is currently visible.
            switch (vHalf.meControls)
            {
                case cHalf.nControls.Left:
                    mControlBlock.EnableSentQ(liEnableSentCount);
                    break;
                case cHalf.nControls.Right:
                    bool lbShowInfo = false;
                    if (vHalf.meCT == gM.nCT.AN)
                    {
                        lbShowInfo = mbAnswerVisible;
                    }
                    else if (vHalf.meCT == gM.nCT.TR)
                    {
                        lbShowInfo = mbTranslationVisible;
                    }
                    mControlBlock.EnableSentA(liEnableSentCount, lbShowInfo);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            return new cEnableSentResult(liEnableSentCount, lsWrdMx, lsPhrMx);
        }

        /// <summary>
        /// Counts the info symbols among the half's pre-principal items, which are indexed from 1
        /// up to and including miNPrePrin. It passes the count to the left or right side, which
        /// also gets answer or translation visibility, and returns the count.
        /// </summary>
        private int EnableInfo(cHalfTraining vHalf)
        {
            int i;
            int liEnableInfoCount = 0;
            for (i = 1; i <= vHalf.mVP.miNPrePrin; i++)
            {
                if (vHalf.mVP.mPrePrin[i].meCont == cVP.nCont.SymbolInf)
                {
                    liEnableInfoCount++;
                }
            }
            switch (vHalf.meControls)
            {
                case cHalf.nControls.Left:
                    mControlBlock.EnableInfoQ(liEnableInfoCount);
                    break;
                case cHalf.nControls.Right:
                    {
                        bool lbShowInfo = false;
                        if (vHalf.meCT == gM.nCT.AN)
                        {
                            lbShowInfo = mbAnswerVisible;
                        }
                        else if (vHalf.meCT == gM.nCT.TR)
                        {
                            lbShowInfo = mbTranslationVisible;
                        }
                        mControlBlock.EnableInfoA(liEnableInfoCount, lbShowInfo);
                        break;
                    }
                default:
                    {
                        gM.UnexpectedCase("");
                        break;
                    }
            }
            return liEnableInfoCount;
        }

        /// <summary>
        /// Exact width calculation is used for every display except the translation, and only while
        /// no translation task is on the card.
        /// </summary>
        private void CallLayout(gM.nCT veCT)
        {
            bool lbCalcWidthExact = veCT != gM.nCT.TR && !mbTransTask;
            VDisp(veCT).Layout(veCT, mCurVPLayoutScale, lbCalcWidthExact);
        }

        /// <summary>
        /// Resets the display's scroll position to 0 and leaves scrolling enabled; the flag decides
        /// whether events are blocked during the reset.
        /// </summary>
        private void MakeVsc(gM.nCT veCT, bool vbBlockEvents)
        {
            VDisp(veCT).InitScrollBar(0, vbBlockEvents, true);
        }

        /// <summary>
        /// The translation display's scrollbar is enabled only while translation is active; the
        /// other displays always get an enabled scrollbar.
        /// </summary>
        private void MakeVsc(gM.nCT veCT, float vfValue_1)
        {
            bool lbEnabled = veCT != gM.nCT.TR || TranslationActive();
            VDisp(veCT).InitScrollBar(vfValue_1, false, lbEnabled);
        }

        /// <summary>
        /// Restores a saved position; the stored integer is divided by 32000, so a saved 16000
        /// gives 0.5.
        /// </summary>
        private void MakeVsc(gM.nCT veCT, cAbf vAbf)
        {
            VDisp(veCT).InitScrollBar(vAbf.CT(veCT).miVscValue / 32000f, false, true);
        }

        /// <summary>
        /// Repaints a display, with a fade in Super training unless fades are disallowed. The fade
        /// time comes from the unit and is halved when fading out during a translation task that
        /// keeps the question: 3 seconds become 1.5. A positive time hands the invalidation to the
        /// fader; otherwise the display is invalidated at once.
        /// </summary>
        private void PrintVoc(gM.nCT veCT, bool vbDisallowFade, bool vbFadeOut = false)
        {
            try
            {
                // Painting is allowed first, so both the direct invalidate and the fader's later
                // invalidations actually draw.
                VDisp(veCT).AllowPaint = true;

                float lfTotalSeconds;
                if (vbDisallowFade || !IsTrainTypeSuper)
                {
                    lfTotalSeconds = 0;
                }
                else
                {
                    lfTotalSeconds = mUnitOpt.SuperTimeFade();
                    if (vbFadeOut && mbTransTask && mUnitOpt.mbSuperKeepQu)
                    {
                        lfTotalSeconds = lfTotalSeconds / 2;
                    }
                }
                if (lfTotalSeconds > 0)
                {
                    mFader.AddFade(veCT, new cTrainingFade.InvalidatePic(VDisp(veCT).Invalidate), lfTotalSeconds, vbFadeOut);
                }
                else
                {
                    VDisp(veCT).Invalidate();
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", "");
            }
        }

        /// <summary>
        /// Moves to the next entry once the current due time has passed, or once more than 120
        /// seconds have passed since Super training started. If playing audio should delay the move
        /// and audio is playing, the due time is pushed back instead. Otherwise the timer is
        /// switched off before the next entry is requested.
        /// </summary>
        public void TmrSuper_Tick()
        {
            if (DateTime.Now.Subtract(mtNextSuperDate[miSuperIndex]).TotalSeconds > 0 || DateTime.Now.Subtract(mtSuperStartDate).TotalSeconds > 120)
            {
                if (mTrainOpt.mbSuperDelayWhilePlaying && cMedia.AudioPlaying)
                {
                    NextSuperDelay();
                }
                else
                {
                    mW.TmrSuperEnabled = false;
                    AskNextVoc(false);
                }
            }
        }

        /// <summary>
        /// Moves focus to a gap, or to none when null. If the input box was showing, the previous
        /// gap's text is committed first, and the question is recalculated only when that text
        /// changed. The per-display focus ranges are then reset and the new scroll targets are
        /// computed. The displays are scrolled with an eased animation. Then either the input box
        /// is loaded with the gap's text or the percent display is updated, focus is set, and in
        /// dictation the new gap's audio is played. Exceptions are reported at high level.
        /// </summary>
        public void FillInFocus(cFillIn vIFillIn)
        {
            try
            {
                bool lbRtfInputVisible;
                cFillIn lOldActiveFillIn;
                bool lbShowChoice;
                DateTime ltStart;
                float lfPortion;

                if (mActiveFillIn != null)
                {
                    if (IsRtfInputVisible)
                    {
                        mRtf.FromControl(mRtfInput, mVF.Stys);
                        string lsVText = mRtf.ToVText(mVF.Stys, false, false);
                        if (mActiveFillIn.msVTextCurrent != lsVText)
                        {
                            mActiveFillIn.msVTextCurrent = lsVText;
                            CalcVP(mHalfQU, false, -1, false);
                        }
                    }
                }

                // One focus range per card type; the scroll loop below casts the indices 0 to 3 to
                // the same card types.
                for (int i = 0; i < 4; i++)
                {
                    mFillInFocusOfCT[i].Initialize();
                }

                lbRtfInputVisible = false;
                lOldActiveFillIn = mActiveFillIn;
                // The active gap is cleared during the switch so code reached from here does not
                // treat the old gap as current.
                mActiveFillIn = null;

                if (!mW.PicDragVisible)
                {
                    mjActiveMChoice = -1;
                    // The choice display is cleared unless the new target is itself a choice gap,
                    // which refills it below.
                    if (vIFillIn == null || !vIFillIn.IsTypeLargeOrMultipleChoice)
                    {
                        if (VDisp(gM.nCT.MC).Visible)
                        {
                            ClearText(gM.nCT.MC, false);
                        }
                    }
                }

                if (vIFillIn == null)
                {
                    // With no target, the input box stays as it is unless it was moved or the
                    // translation location is invalid; in those cases it is hidden.
                    if (mW.RtfInputWasMoved || mW.RtfTransLocationIsInvalid)
                    {
                        IsRtfInputVisible = false;
                        lbRtfInputVisible = false;
                    }
                    else
                    {
                        lbRtfInputVisible = IsRtfInputVisible;
                    }
                    mActiveFillIn = null;
                }
                else if (vIFillIn.meType == cFillIn.nType.Translation)
                {
                    // A moved input box is hidden, returned to the translation location and given
                    // the normal input colour before it is used for the translation gap.
                    if (mW.RtfInputWasMoved)
                    {
                        IsRtfInputVisible = false;
                        mW.RtfInputMoveToTrans();
                        mW.RtfInputBackColor = RtfInputBackColor;
                    }

                    lbRtfInputVisible = true;
                    mActiveFillIn = vIFillIn;
                    mLastActiveFillIn = mActiveFillIn;
                }
                else
                {
                    // Input and choice gaps hide the input box while the scroll ranges are
                    // computed for the question, and for the answer when it is visible.
                    IsRtfInputVisible = false;
                    FillInFocus(gM.nCT.QU).CalcRange(mHalfQU.mVP, vIFillIn, mjActiveMChoice);
                    if (mbAnswerVisible)
                    {
                        FillInFocus(gM.nCT.AN).CalcRange(mHalfAN.mVP, vIFillIn, mjActiveMChoice);
                    }

                    switch (vIFillIn.meType)
                    {
                        case cFillIn.nType.Input:
                            // The input box is placed over the gap's area in the question display
                            // and gets the current-gap colour.
                            mW.RtfInputBounds = FillInFocus(gM.nCT.QU).CalcRtfInputBounds();
                            mW.RtfInputBackColor = mSession.mColors.Col(cColors.nType.GapCurRtf);
                            lbRtfInputVisible = true;
                            mActiveFillIn = vIFillIn;
                            mLastActiveFillIn = mActiveFillIn;
                            break;
                        case cFillIn.nType.MultipleChoice:
                        case cFillIn.nType.LargeChoice:
                            mActiveFillIn = vIFillIn;
                            mLastActiveFillIn = mActiveFillIn;
                            // Choice gaps repaint without a fade so the highlighted gap updates at
                            // once.
                            PrintVoc(gM.nCT.QU, true);
                            if (mbAnswerVisible)
                            {
                                PrintVoc(gM.nCT.AN, true);
                            }

                            break;
                    }

                    // The choice list is built and shown only when the drag picture is hidden; the
                    // active choice is taken from the gap.
                    if (vIFillIn.IsTypeLargeOrMultipleChoice && !mW.PicDragVisible)
                    {
                        ShowChoice(mHalfQU.mVP.FillIns, vIFillIn);
                        VDisp(gM.nCT.MC).Visible = true;
                        mjActiveMChoice = vIFillIn.mjCurChoice;
                        FillInFocus(gM.nCT.MC).ResetCurVscIfMaxChanged();
                    }
                    if (mjActiveMChoice >= 0 && !mW.PicDragVisible)
                    {
                        FillInFocus(gM.nCT.MC).CalcRange(mVPMC, vIFillIn, mjActiveMChoice);
                    }
                }

                lbShowChoice = vIFillIn != null && vIFillIn.IsTypeLargeOrMultipleChoice;
                ltStart = DateTime.Now;
                lfPortion = 0;

                do
                {
                    // The animation fraction is elapsed time divided by the slow scroll time,
                    // clamped to 0..1; with a time of zero or less it is 1 at once.
                    if (mTrainOpt.mfSlowScrollTime > 0)
                    {
                        lfPortion = gV.MinMaxSng((float)(DateTime.Now.Subtract(ltStart).TotalSeconds / mTrainOpt.mfSlowScrollTime), 0, 1);
                    }
                    else
                    {
                        lfPortion = 1;
                    }
                    // When no visible display has anywhere to move, the fraction is forced to 1 so
                    // the loop ends after one pass.
                    if (!FillInFocus(gM.nCT.QU).MoveVsc)
                    {
                        if (!mbAnswerVisible || !FillInFocus(gM.nCT.AN).MoveVsc || !VDisp(gM.nCT.AN).Visible)
                        {
                            if (!lbShowChoice || !FillInFocus(gM.nCT.MC).MoveVsc || mW.PicDragVisible)
                            {
                                lfPortion = 1;
                            }
                        }
                    }

                    // Cosine easing: a fraction of 0.25 becomes about 0.146, 0.5 stays 0.5 and 1
                    // gives exactly 1.
                    lfPortion = (float)(0.5 - System.Math.Cos(System.Math.PI * lfPortion) * 0.5);
                    // Values just below 1 are snapped to 1, because the loop ends only on an exact
                    // comparison with 1.
                    if (lfPortion > 0.999)
                    {
                        lfPortion = 1;
                    }

                    // Translation never scrolls here. The answer scrolls only while visible and
                    // displayed, and the choice list only while shown with the drag picture
                    // hidden. A display is repainted only when its scroll value actually changes.
                    for (int i = 0; i < 4; i++)
                    {
                        gM.nCT eCT = (gM.nCT)i;
                        switch (eCT)
                        {
                            case gM.nCT.TR:
                                continue;
                            case gM.nCT.AN:
                                if (!mbAnswerVisible)
                                {
                                    continue;
                                }
                                if (!VDisp(eCT).Visible)
                                {
                                    continue;
                                }
                                break;
                            case gM.nCT.MC:
                                if (!lbShowChoice || mW.PicDragVisible)
                                {
                                    continue;
                                }
                                break;
                            case gM.nCT.QU:
                            default:
                                break;
                        }
                        int liValue = FillInFocus(eCT).VscMoveValue(lfPortion);
                        if (VDisp(eCT).ScrollBarValue != liValue)
                        {
                            VDisp(eCT).ScrollBarValue = liValue;
                            PrintVoc(eCT, true);
                            VDisp(eCT).Refresh();
                        }
                    }
                    gM.OS.WaitFor(0.01);
                }
                while (lfPortion != 1);

                // Outside Oral training, a visible input box is loaded with the gap's current
                // text. Empty text gets a single space in the gap's first solve style, so typing
                // starts in that style. With no gap the scale and language default to 0.
                if (lbRtfInputVisible && !IsTrainTypeOral)
                {
                    cVBits lVBits = vIFillIn == null ? new cVBits() : cVBits.FromVText(vIFillIn.msVTextCurrent);
                    if (lVBits.BitCount == 0 && vIFillIn != null)
                    {
                        lVBits.AddOrAppendText(" ", vIFillIn.SolveFirstStyleSC, -1);
                    }
                    int liScale = vIFillIn == null ? 0 : vIFillIn.CT(gM.nCT.QU).miScaleAdd;
                    int liLang = vIFillIn == null ? 0 : vIFillIn.miLang;

                    mRtf.FromVocFormat(lVBits, mVF.DefStyInd(liLang, DefStyContext()), true, true, false, mVF.Stys);
                    
                    // Spell-check marks are applied only outside exams and only when a gap is
                    // active.
                    bool lbShowMark = !mUnitOpt.IsRunningExam && mActiveFillIn != null;
                    string lsSpChMark = lbShowMark ? mActiveFillIn.msSpChMark : "";
                    int liContLang = lbShowMark ? mActiveFillIn.miLang : 0;
                    mRtf.ToControl(mRtfInput, -1, liScale, lsSpChMark, mVF.Stys, mVF.MainCS(liContLang), mSession.mColors, false);

                    // Solved gaps show their spell check again; unsolved ones have the percent
                    // cleared.
                    if (mActiveFillIn != null && mActiveFillIn.mbSolved)
                    {
                        ShowSpellCheck(true);
                    }
                    else
                    {
                        ClearPercent();
                    }
                    // Super and Speak training never show or focus the input box; the learner
                    // answers without typing there.
                    if (!IsTrainTypeSuper && !IsTrainTypeSpeak)
                    {
                        IsRtfInputVisible = true;
                        mW.FocusRtfInput();
                    }
                    if (mW.RtfInputWasMoved)
                    {
                        PrintVoc(gM.nCT.QU, true);
                    }
                }
                else
                {
                    // The percent is shown only for a solved gap, and in Oral training only once
                    // the gap's fate is nonzero.
                    if (mActiveFillIn == null || !mActiveFillIn.mbSolved || (IsTrainTypeOral && mActiveFillIn.miFate == 0))
                    {
                        ClearPercent();
                    }
                    else
                    {
                        ShowPercent();
                    }
                    mW.FocusPicTextQU();
                }
                // Super, Oral and Speak training always pass false; written and dictation training
                // pass input visibility, and special characters only when the box is visible and
                // the special character set is not empty.
                switch (meExactTrainType)
                {
                    case nExactTrainType.Super:
                    case nExactTrainType.Oral:
                    case nExactTrainType.Speak:
                        mW.FillInFocus2(false, false);
                        break;
                    case nExactTrainType.Written:
                    case nExactTrainType.Dictation:
                    default:
                        mW.FillInFocus2(lbRtfInputVisible, lbRtfInputVisible && !mSpecialChar.IsEmpty);
                        break;
                }

                // In dictation, before the answer is shown, moving to a different gap plays that
                // gap's media, found by its media signature.
                if (IsTrainTypeDictation)
                {
                    if (!mbAnswerVisible)
                    {
                        if (!Equals(mActiveFillIn, lOldActiveFillIn) && mActiveFillIn != null)
                        {
                            cMedia.PlayCall(mSession, mAct, mVF, mHalfQU.mVP, mHalfQU.miLang, gM.nCT.QU, gM.nMTView.Unknown, mHalfQU.mVP.VEntry.VMedsOfSignature(mActiveFillIn.mVMedsSignature), true, false, false, mUnitOpt, mMediaForm, mHalfQU.meControls, new cMedia.EnableAudio(mControlBlock.EnableAudio), null);
                        }
                    }
                }
                lOldActiveFillIn = null;
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", "");
            }
        }

        /// <summary>
        /// Fills the choice display for a choice gap. An out-of-range choice span replaces the
        /// entry with an empty one and clears the display. Otherwise each choice becomes one word
        /// line prefixed by its key label and a non-breaking space, so the third choice uses
        /// msKEY_CHOICE[2]. The list is composed, laid out, scrolled to the top and painted without
        /// a fade.
        /// </summary>
        private void ShowChoice(cFillIns vFillIns, cFillIn vIFillIn)
        {
            cVPComposeFormat oComposeFormat = new cVPComposeFormat();
            try
            {
                // Minimum greater than maximum passes this guard; the loop then adds no lines and
                // an empty list is composed.
                if (vIFillIn.mjChoiceMin < 0 || vIFillIn.mjChoiceMax < 0 || vIFillIn.mjChoiceMax >= vFillIns.mFillChoices.Count)
                {
                    mVPMC.VEntry = new cVEntry(vIFillIn.miLang, "", false, false, false, false, null, -1, false, "");
                    mVPMC.ClearPrin();
                    ClearText(gM.nCT.MC, false);
                    return;
                }

                int liChoiceCount = 0;
                cVEntry lVChoices = new cVEntry(vIFillIn.miLang);
                for (int ji = vIFillIn.mjChoiceMin; ji <= vIFillIn.mjChoiceMax; ji++)
                {
                    liChoiceCount += 1;
                    cVBits lInd = new cVBits();
                    lInd.AddOrAppendText(msKEY_CHOICE[liChoiceCount - 1] + ".\u00A0", "0", -1);
                    cVBits lVBits = cVBits.FromVText(vFillIns.mFillChoices[ji].msVText);
                    int jj = 0;
                    foreach (cVBit oVBit in lVBits.mVBits)
                    {
                        oVBit.mjGap = jj;
                    }
                    lVChoices.BuildAddWrd(cVLin.nType.Form, lInd, lVBits);
                }
                mVPMC.VEntry = lVChoices;
                mVPMC.FillIns = vFillIns;
                // Lines are separated by a line break in portrait orientation and by three spaces
                // otherwise.
                string lsSepar = VDisp(gM.nCT.MC).OrientationIsPortrait ? "\r\n" : "   ";
                oComposeFormat.Clear();
                oComposeFormat.mLinMain.SetValues(false, "", "", "");
                oComposeFormat.mLinMain.AddType(false, false, true, "", true, lsSepar, true, "", 1, 1000000);
                oComposeFormat.SetGapStyle(true, false, cVP.nGapCont.Solution, cVP.nGapStyle.Block, "", "");
                oComposeFormat.SetMedStyle(false, false, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");
                mVPMC.Compose(gM.nCT.MC, oComposeFormat, cVP.nGapWizard.DontUse, 0, gM.nAbfCont.Translation, false, mUI);
                CallLayout(gM.nCT.MC);
                // The active choice is clamped to -1 up to the last line index; -1 means no choice
                // is highlighted.
                mjActiveMChoice = gV.MinMaxInt(vIFillIn.mjCurChoice, -1, mVPMC.VEntry.LinCount - 1);
                MakeVsc(gM.nCT.MC, false);
                PrintVoc(gM.nCT.MC, false);
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", "");
            }
        }

        /// <summary>
        /// Spell-checks the active input or translation gap and writes the marks back into the
        /// input box. A call made while one is already running returns at once. A score is stored
        /// only if the gap has none yet; a negative score becomes miNO_INPUT_CODE. After scoring,
        /// the selection moves to the first mistake when asked, otherwise the old selection is
        /// restored. Other gap types are ignored.
        /// </summary>
        private void ShowSpellCheck(bool vbMoveSelectionToFirstMistake = true)
        {
            if (mbShowSpChEngaged)
            {
                return;
            }
            if (mActiveFillIn == null)
            {
                return;
            }
            switch (mActiveFillIn.meType)
            {
                case cFillIn.nType.Input:
                case cFillIn.nType.Translation:
                    mbShowSpChEngaged = true;
                    try
                    {
                        // The selection is saved before the control is re-filled, because
                        // ToControl replaces its contents.
                        int lSelOld = mRtfInput.SelectionStart;
                        int lLen = mRtfInput.SelectionLength;
                        mRtf.FromControl(mRtfInput, mVF.Stys);
                        float lfscore = mSpelling.Check(mRtf.msText, mHalfQU.mVP.FillIns, mActiveFillIn, mVF.Lang(mActiveFillIn.miLang).IsoLang, mVF.mhMainCS[mActiveFillIn.miLang], mVF.Stys, mTrainOpt).mfScore;
                        if (mActiveFillIn.miPerc < 0)
                        {
                            // Convert.ToInt32 rounds half to even, so a score of 72.5 is stored as
                            // 72 and 73.5 as 74.
                            mActiveFillIn.miPerc = lfscore < 0 ? miNO_INPUT_CODE : Convert.ToInt32(lfscore);
                            mActiveFillIn.mbPercByHapi = false;
                            // A gap with fate 0 gets its fate decided right after its first score.
                            if (mActiveFillIn.miFate == 0)
                            {
                                FillInFate(mHalfQU.mVP.FillIns, mActiveFillIn, false);
                            }
                        }

                        mRtf.ToControl(mRtfInput, 0, mActiveFillIn.CT(gM.nCT.QU).miScaleAdd, mActiveFillIn.msSpChMark, mVF.Stys, mVF.MainCS(mActiveFillIn.miLang), mSession.mColors, false);
                        // An 'x' in the mark string marks a mistake; its position is used directly
                        // as the caret index.
                        int lSpChMarkFirstMistake = mActiveFillIn.msSpChMark.IndexOf('x');
                        if (vbMoveSelectionToFirstMistake && lSpChMarkFirstMistake >= 0)
                        {
                            mRtfInput.Select(lSpChMarkFirstMistake, 0);
                        }
                        else
                        {
                            mRtfInput.Select(lSelOld, System.Math.Max(lLen, 0));
                        }
                        mRtfInput.Refresh();
                        if (IsRtfInputVisible)
                        {
                            mW.FocusRtfInput();
                        }
                        ShowPercent();
                    }
                    catch (Exception ex)
                    {
                        gM.ErrorMsg(mSession, gM.nErrorLevel.High, ex, "", "");
                    }
                    // The guard is reset after the catch, so a reported error does not block later
                    // spell checks.
                    mbShowSpChEngaged = false;
                    break;
            }
        }
    }
}
