/*
 * Handles the input events and scoring steps of a training session. It scores a judged fill-in,
 * and reacts to mouse clicks and drags on the question, answer, translation and multiple-choice
 * text panels and to clicks on the speech-recognition pictures. It also serves the exam timer, the
 * live percent display, focus and button highlighting, and the start of recordings. A
 * multiple-choice drag spans three handlers: mouse down on a choice gap stores mjActiveMChoice and
 * the grab offset, mouse move builds and moves the drag picture, and mouse up writes the choice
 * into a fill-in. ShowPercent sets miFate, which SetTheFocus later reads to pick the highlighted
 * button. Each mouse and record-button handler returns at once while mbGameRunning is set.
 */
using System;
using System.IO;
using System.Linq;
using  System.Data.Odbc;
using System.Security.Cryptography;
using Vok.Core.VP;
using Vok.Core;
using System.Diagnostics;
using Vok.Core.Training;
using Vok.Core.VEntry;
using Vok.Core.Med.Wav;
using Vok.Core.Med.Play;
using Vok.Core.UI;
using Vok.Core.Med;
using Vok.Core.Frame;
using Vok.Core.Training.Hapi;
using Vok.Core.Training.Sys;



namespace Vok.Core.Training
{
    partial class uTraining
    {


        #region ToDo's


        /// <summary>
        /// Books the outcome of one judged fill-in. Depending on miFate it may move the card's box
        /// through vSysGroup, adds to the right, wrong or unsure totals in vPoints, and adds
        /// mistake units to vAbfCur.miMis_100. Only Right, Wrong and RightUnsure change anything;
        /// every other fate falls to the empty default. Percent-based scoring applies only to Input
        /// and Translation fill-ins outside Oral and Super training; all other cases get fixed
        /// amounts.
        /// </summary>
        private void ToDoTreatFillIn(cFillIn vFillIn, cTrainingPoints vPoints,
            cSys vCurSys,
            int viIBox, int viIntoBox,
            bool vbFirstMis, cAbf vAbfCur,
            cSysGroup vSysGroup, nExactTrainType veExactTrainType)
        {

            switch (vFillIn.miFate)
            {
                case (int)cFillIn.nFate.Right:
                    // The box changes only with system change enabled and a positive box index.
                    // Zero or negative boxes still score points below.
                    if (mTrainOpt.mbSysChange && viIBox > 0)
                    {
                        vSysGroup.MakeMoreDifficult(vCurSys, viIBox, mTrainOpt.mbMisThrowBack, mTrainOpt.dFactorRight);
                    }

                    // raise points:
                    if ((vFillIn.meType == cFillIn.nType.Input || vFillIn.meType == cFillIn.nType.Translation))
                    {
                        if (veExactTrainType != nExactTrainType.Oral && veExactTrainType != nExactTrainType.Super)
                        {
                            // A negative percent means no input. It is replaced by miNO_INPUT_CODE
                            // so the mode switch can treat it apart from a real score.
                            int viPerc = (vFillIn.miPerc < 0 ? miNO_INPUT_CODE : vFillIn.miPerc);
                            float viPercNew = 0;

                            // The mode decides what a no-input answer is worth. Mode 0 counts it
                            // as 100, mode 2 as 0, and mode 1 ignores the percent and always uses
                            // 100. Other modes are reported and leave 0.
                            switch ((mTrainOpt.AbfMisMode))
                            {
                                case 0: viPercNew = (viPerc == miNO_INPUT_CODE ? 100 : gV.MinMaxSng(viPerc, 0, 100)); break; // take percent value
                                case 1: viPercNew = 100; break;
                                case 2: viPercNew = (viPerc == miNO_INPUT_CODE ? 0 : gV.MinMaxSng(viPerc, 0, 100)); break; // take percent value
                                default: gM.UnexpectedCase(); break;
                            }
                            // Points scale with the percent, and the delay bonus is clamped to
                            // 0..5. Example: PassiveRDelay 10 gives a bonus of 10/5 = 2, so the
                            // base is 12; at 80 percent the gain is 12 * 0.8 = 9.6.
                            vPoints.mfPointsR += (10 + gV.MinMaxSng(vCurSys.PassiveRDelay(viIBox) / 5f, 0, 5)) *
                                (viPercNew / 100.0f);
                            // Adds the rounded shortfall from miRESULT_PERFECT_MIN to the mistake
                            // counter. A percent above that minimum makes the added amount
                            // negative.
                            vAbfCur.miMis_100 += (miRESULT_PERFECT_MIN - Convert.ToInt32(Math.Round(viPercNew)));
                        }
                        else
                        {
                            // Oral and Super training ignore the percent. They get a fixed 7 plus
                            // the same clamped delay bonus, and no mistake units are added.
                            vPoints.mfPointsR += 7 + gV.MinMaxSng(vCurSys.PassiveRDelay(viIBox) / 5f, 0, 5);
                        }
                    }
                    else
                    {
                        vPoints.mfPointsR += 7 + gV.MinMaxSng(vCurSys.PassiveRDelay(viIBox) / 5f, 0, 5);
                    }

                    // Gives 3 more points when a right answer from this box leads to the learned
                    // state.
                    if (vCurSys.RBoxLeadsToLearned(viIBox))
                    {
                        vPoints.mfPointsR += 3;
                    }
                    break;
                case (int)cFillIn.nFate.Wrong:
                    // A first mistake is counted only when mhMisCountFirst is above 0; later
                    // mistakes always count. With mhMisCountFirst == 2, a first mistake counts
                    // half, as below.
                    if (!vbFirstMis || mTrainOpt.mhMisCountFirst > 0)
                    {
                        if (mTrainOpt.mbSysChange && viIBox > 0)
                        {
                            var vdFactor = mTrainOpt.dFactorWrong;
                            if (vbFirstMis && mTrainOpt.mhMisCountFirst == 2)
                            {
                                // Softens the box change for a half-counted first mistake: a
                                // factor of 4 becomes 2.
                                vdFactor = Math.Sqrt(vdFactor);
                            }
                            vSysGroup.MakeLessDifficult(vCurSys, viIBox, mTrainOpt.mbMisThrowBack, vdFactor);
                        }

                        // raise mistake count
                        float vfSub = 0;
                        int viAdd = 0;
                        if ((vFillIn.meType == cFillIn.nType.Input || vFillIn.meType == cFillIn.nType.Translation))
                        {
                            if (veExactTrainType != nExactTrainType.Oral && veExactTrainType != nExactTrainType.Super)
                            {
                                int viPerc = (vFillIn.miPerc < 0 ? miNO_INPUT_CODE : vFillIn.miPerc);
                                float viPercNew = 0;

                                // Unlike the Right case, no mode counts missing input as right. An
                                // unknown mode leaves the percent at 0 and is not reported.
                                switch ((mTrainOpt.AbfMisMode))
                                {
                                    case 0:
                                        // take percent value
                                        viPercNew = (viPerc == miNO_INPUT_CODE ? 0 : gV.MinMaxSng(viPerc, 0, 100));
                                        break;
                                    case 1:
                                        // ever false
                                        viPercNew = 0;
                                        break;
                                    case 2:
                                        // take percent value
                                        viPercNew = (viPerc == miNO_INPUT_CODE ? 0 : gV.MinMaxSng(viPerc, 0, 100));
                                        break;
                                }
                                // The penalty grows with the missing percent. At 60 percent the
                                // gain is 5 * 0.4 = 2 wrong points plus miRESULT_PERFECT_MIN - 60
                                // mistake units.
                                vfSub = 5 * ((100 - viPercNew) / 100.0f);
                                viAdd = miRESULT_PERFECT_MIN - Convert.ToInt32(Math.Round(viPercNew));
                            }
                            else
                            {
                                vfSub = 5;
                                viAdd = miRESULT_PERFECT_MIN;
                                // Box indexes may be negative, so their magnitude is used. When
                                // viIntoBox is below |viIBox|, the units scale with the
                                // difference: viIBox -3 and viIntoBox 1 give 2 *
                                // miRESULT_PERFECT_MIN.
                                if (viIntoBox < Math.Abs(viIBox))
                                {
                                    viAdd = miRESULT_PERFECT_MIN * (Math.Abs(viIBox) - viIntoBox);
                                }
                                // With mbMisExtra, a card from beyond box 1 costs one more unit,
                                // so the example above reaches 3 * miRESULT_PERFECT_MIN.
                                if (mTrainOpt.mbMisExtra && Math.Abs(viIBox) > 1)
                                {
                                    viAdd += miRESULT_PERFECT_MIN;
                                }
                            }
                        }
                        else
                        {
                            // Fill-in types other than Input and Translation use the same fixed
                            // penalty and box-drop rule as Oral and Super training.
                            vfSub = 5;
                            viAdd = miRESULT_PERFECT_MIN;
                            if (viIntoBox < Math.Abs(viIBox))
                            {
                                viAdd = miRESULT_PERFECT_MIN * (Math.Abs(viIBox) - viIntoBox);
                            }
                            if (mTrainOpt.mbMisExtra && Math.Abs(viIBox) > 1)
                            {
                                viAdd += miRESULT_PERFECT_MIN;
                            }
                        }

                        if (vbFirstMis && mTrainOpt.mhMisCountFirst == 2)
                        {
                            // The units are halved by integer division, so an odd viAdd rounds
                            // toward zero.
                            vfSub /= 2;
                            viAdd /= 2;
                        }
                        vPoints.mfPointsW += vfSub;
                        vAbfCur.miMis_100 += viAdd;
                    }
                    break;
                // Unsure-right answers never change the box. They feed mfPointsL and, in the
                // percent branch, the mistake counter.
                case (int)cFillIn.nFate.RightUnsure:
                    // lower points:
                    if ((vFillIn.meType == cFillIn.nType.Input || vFillIn.meType == cFillIn.nType.Translation))
                    {
                        if (veExactTrainType != nExactTrainType.Oral && veExactTrainType != nExactTrainType.Super)
                        {
                            int viPerc = (vFillIn.miPerc < 0 ? miNO_INPUT_CODE : vFillIn.miPerc);
                            float viPercNew = 0;

                            switch ((mTrainOpt.AbfMisMode))
                            {
                                case 0:
                                    viPercNew = (viPerc == miNO_INPUT_CODE ? 100 : gV.MinMaxSng(viPerc, 0, 100)); break; // take percent value
                                case 1: viPercNew = 100; break; // ever true
                                case 2:
                                    viPercNew = (viPerc == miNO_INPUT_CODE ? 0 : gV.MinMaxSng(viPerc, 0, 100)); break; // take percent value
                            }
                            // Uses the same percent scaling as the Right case, with an extra clamp
                            // of viPercNew to 0..100.
                            vPoints.mfPointsL += (10 + gV.MinMaxSng(vCurSys.PassiveRDelay(viIBox) / 5f, 0, 5)) *
                                (gV.MinMaxSng(viPercNew, 0, 100) / 100.0f);

                            vAbfCur.miMis_100 += (miRESULT_PERFECT_MIN - Convert.ToInt32(Math.Round(viPercNew)));
                        }
                        else
                        {
                            // Fixed amounts here use a base of 10, where the Right case uses 7.
                            vPoints.mfPointsL += 10 + gV.MinMaxSng(vCurSys.PassiveRDelay(viIBox) / 5f, 0, 5);
                        }
                    }
                    else
                    {
                        vPoints.mfPointsL += 10 + gV.MinMaxSng(vCurSys.PassiveRDelay(viIBox) / 5f, 0, 5);
                    }
                    break;
                default:
                    break;
            }
        }


        #endregion


        #region Clear Text


        /// <summary>
        /// Blanks a text panel: painting is switched off, the panel is invalidated so the blank
        /// state is drawn, and its scroll bar is hidden and reset using vbBlockVscEvents.
        /// PicText_MouseDown and PicText_MouseMove check AllowPaint, so a cleared panel ignores
        /// media clicks in the general branch and all cursor updates.
        /// </summary>
        private void ClearText(gM.nCT veCT, bool vbBlockVscEvents)
        {
            VDisp(veCT).AllowPaint = false;
            VDisp(veCT).Invalidate();
            VDisp(veCT).HideAndResetScrollBar(vbBlockVscEvents);
        }


        #endregion


        #region Hapi clear


        /// <summary>
        /// Sets the cleared flag before asking for a repaint, so the redraw already sees it.
        /// </summary>
        private void ClearHapiGiven()
        {
            mbPicHapiGivenClear = true;
            InvalidatePicHapiGiven();
        }


        /// <summary>
        /// Same as for the given picture, using the user-picture flag and repaint.
        /// </summary>
        private void ClearHapiUser()
        {
            mbPicHapiUserClear = true;
            InvalidatePicHapiUser();
        }


        /// <summary>
        /// The repaint goes through a delegate that may be unset. With none assigned, the call does
        /// nothing.
        /// </summary>
        private void InvalidatePicHapiGiven()
        {
            if (mdelInvalidatePicHapiGiven != null)
            {
                mdelInvalidatePicHapiGiven();
            }

        }


        private void InvalidatePicHapiUser()
        {
            if (mdelInvalidatePicHapiUser != null)
            {
                mdelInvalidatePicHapiUser();
            }
        }


        #endregion


        #region Speech


        /// <summary>
        /// Disposes the speech object and clears the field, so later null checks such as the one in
        /// PicHapiGiven_MouseDown skip it. A second call finds null and does nothing.
        /// </summary>
        private void DisposeSpeech()
        {

            if (mSpeech != null)
            {
                mSpeech.Dispose();
                mSpeech = null;
            }

        }


        #endregion


        #region HAPI

        /// <summary>
        /// Click on the picture of the given speech. Without recognition, in a speaking train type,
        /// it plays the question's first media. With recognition, it asks each speech bit's result
        /// for a time span at viX and plays only that span of the bit's wav file.
        /// </summary>
        public void PicHapiGiven_MouseDown(
            int viX, int viY, bool vbButtonLeft,
            gM.RefreshPic vdelRefreshPicHapiGiven)
        {

            try
            {

                // Ignored while a game runs, like the other mouse handlers here.
                if (mbGameRunning)
                    return;


                if (!mUnitOpt.IsUsingHapi && IsTrainTypeSpeak)
                {
                    cMedia.PlayFirstMx3(mSession, 
                        mAct, mVF, mHalfQU.mVP, mHalfQU.miLang, 
                        gM.nCT.QU, mHalfQU.msWrdMx, 
                        mHalfQU.msPhrMx, false, false, true, 
                        mHalfQU.meCont, true, mUnitOpt, mMediaForm, 
                        cHalf.nControls.Left, 
                        new cMedia.EnableAudio(mControlBlock.EnableAudio), 
                        gV.nTriState.UseDefault, false); 
                }
                else if (mUnitOpt.IsUsingHapi)
                {
                    if (gV.Confirm(true))
                    {
                        if (mSpeech != null)
                        {
                            cSpeechBit vSpeechBit;
                            Vok.Core.Training.Hapi.cHapiResult vHapiResult;
                            int i;

                            // Bits are indexed from 1 to BitCount inclusive. The loop does not
                            // stop after a hit, so every bit whose result returns a span for this
                            // click starts playback.
                            for (i = 1; i <= mSpeech.BitCount; ++i)
                            {
                                vSpeechBit = mSpeech.Bit(i);
                                vHapiResult = vSpeechBit.mHapiResult;

                                if (vHapiResult != null)
                                {
                                    Vok.Core.Training.Hapi.cHapiResult.cTimeSpan vJump;
                                    // PicMouseDown returns a span in milliseconds or null. Only a
                                    // non-null span is acted on.
                                    vJump = vHapiResult.PicMouseDown(viX, vbButtonLeft);

                                    if (vJump != null)
                                    {
                                        if (vdelRefreshPicHapiGiven != null)
                                        {
                                            // The caller's refresh runs before playback. After
                                            // playback starts, InvertOff is called and the picture
                                            // is invalidated.
                                            vdelRefreshPicHapiGiven();
                                        }


                                        cMedia.PlayFile(vSpeechBit.msWavPth, false, mUI, mTrainOpt, vJump.miMSecMin, vJump.miMSecMax);
                                        vHapiResult.InvertOff();

                                        InvalidatePicHapiGiven();
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception Exc)
            {
                // Any exception is reported through gM.ErrorMsgDev and is not rethrown.
                gM.ErrorMsgDev(Exc);
            }

        }


        /// <summary>
        /// Click on the picture of the user's own recording. Without recognition and with a
        /// recorded user wav, it acts like the Replay button, but only while that button is
        /// clickable. With recognition, it plays the clicked span of the file at gM.mHapi.WavPth()
        /// using mHapiResult_HAPI.
        /// </summary>
        public void PicHapiUser_MouseDown(
            int viX, int viY, bool vbButtonLeft,
            gM.RefreshPic vdelRefreshPicHapiUser)
        {

            try
            {

                if (mbGameRunning)
                    return;



                if (!mUnitOpt.IsUsingHapi && mWavFileUser != null)
                {
                    if (mControlBlock.IsClickable(cControlBlock.nButton.Replay))
                    {
                        CmdReplay();
                                    
                    }
                }
                else
                {
                    if (mUnitOpt.IsUsingHapi)
                    {
                        if (gV.Confirm(true))
                        {
                            Vok.Core.Training.Hapi.cHapiResult.cTimeSpan vJump;

                            // StartRecording_HAPI disposes and nulls mHapiResult_HAPI, so clicks
                            // do nothing until a new result is stored.
                            if (mHapiResult_HAPI != null)
                            {
                                vJump = mHapiResult_HAPI.PicMouseDown(viX, vbButtonLeft);

                                if (vJump != null)
                                {
                                    if (vdelRefreshPicHapiUser != null)
                                    {
                                        vdelRefreshPicHapiUser();
                                    }
                                    cMedia.PlayFile(gM.mHapi.WavPth(), false, mUI, mTrainOpt, vJump.miMSecMin, vJump.miMSecMax);
                                    mHapiResult_HAPI.InvertOff();

                                    InvalidatePicHapiUser();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception Exc)
            {
                gM.ErrorMsgDev(Exc);
            }

        }


        #endregion


        #region picText


        /// <summary>
        /// Mouse down on a text panel. A click on the hidden translation reveals it. The
        /// multiple-choice panel only checks gaps, to start a drag. Other panels first try media or
        /// info symbols under the point, then gaps.
        /// </summary>
        public void PicText_MouseDown(gM.nCT veCT,
            int viX, int viY, bool vbButtonLeft,
            bool vbButtonMedShow, bool vbShiftPressed)
        {

            try
            {

                if (mbGameRunning)
                    return;


                // Resets the per-click results. PicTextMouseDownCheckGaps sets them again on a gap
                // hit, and PicTextMC_MouseUp reads the activated choice to tell a started drag
                // from a miss. The click is then turned into content coordinates: x minus the left
                // inset, y plus the panel's scroll top minus the top inset. For example, y 40, top
                // 200 and inset 5 give 235.
                mbPicTextQUMouseDownWasOnGap = false;
                miPicTextMCMouseDownActivatedMChoice = -1;

                // letzten XPos im Quelltext entfernen:
                int viXp_px = viX - VDisp(veCT).LayoutArgs.miInsetX_Px;

                // letzten YPos im Quelltext entfernen:
                int viYp_px = viY + VPOfCT(veCT).miCurTop -
                    VDisp(veCT).LayoutArgs.miInsetY_Px;

                // A hidden translation is shown by the first click only if translation is active;
                // that click is then used up.
                if (veCT == gM.nCT.TR && !mbTranslationVisible && TranslationActive())
                {
                    mbTranslationVisible = true;
                    CalcVP(mHalfTR, true, -1, false);
                }
                else if (veCT == gM.nCT.MC)
                {
                    PicTextMouseDownCheckGaps(veCT, viXp_px, viYp_px);
                }
                else
                {
                    cHalfTraining vHalf = HalfOfCT(veCT);
                    // Empty panels and panels with painting off ignore the click.
                    if (vHalf.mVP.IsEmpty)
                    {
                        // nichts tun
                    }
                    else if (!VDisp(veCT).AllowPaint)
                    {
                        // nichts tun
                    }
                    else
                    {
                        // Makes two passes of PlayMediaOrInfo, each with a different check flag.
                        // The gap check runs between them, and the second pass still runs even if
                        // a gap took focus.
                        for (int j = 1; j <= 2; j++)
                        {
                            cMedia.nCheckFor vbChk = (cMedia.nCheckFor)(j == 1 ? 34 : 12);
                            cMedia.nResult vResult = cMedia.PlayMediaOrInfo(
                                mSession,
                                mAct, mVF, vHalf.mVP,
                                vHalf.miLang,
                                viXp_px, viYp_px,
                                vbButtonMedShow,
                                vbShiftPressed, // P_bShiftPressed
                                vbChk, this.mMediaForm, this.mUnitOpt, vHalf.meControls,
                                new cMedia.EnableAudio(mControlBlock.EnableAudio));
                            // The Replay button's enabled state is refreshed after each pass,
                            // whatever the result.
                            mControlBlock.EnableReplay(mUnitOpt.IsUsingHapi);

                            // Each handled result ends the whole handler. Any other result goes on
                            // to the gap check and the next pass.
                            switch (vResult)
                            {
                                case cMedia.nResult.MediaPlayed:
                                    return;
                                case cMedia.nResult.SymbolInf:
                                    // An info symbol pauses the timers. With Shift it then shows
                                    // the info for this half; otherwise it recalculates the half's
                                    // view.
                                    PauseTimers2();
                                    if (vbShiftPressed)
                                    {
                                        DisplayInfo(vHalf, true);
                                    }
                                    else
                                    {
                                        CalcVP(vHalf, true, -1, true);
                                    }
                                    return;
                                case cMedia.nResult.SymbolPhr:
                                    // A phrase symbol adds a sentence for the left or right side.
                                    // Shift picks the second range (Q2/A2) instead of the first.
                                    if (vHalf.meControls == cHalf.nControls.Left)
                                    {
                                        CmdAddSent((vbShiftPressed ? cControlBlock.nRange.Q2 : cControlBlock.nRange.Q1));
                                    }
                                    else
                                    {
                                        CmdAddSent((vbShiftPressed ? cControlBlock.nRange.A2 : cControlBlock.nRange.A1));
                                    }
                                    return;
                                case cMedia.nResult.AudioAll:
                                    // Only the question panel maps to Q2; every other panel
                                    // reaching this point maps to A2.
                                    CmdAudio((veCT == gM.nCT.QU ? cControlBlock.nRange.Q2 : cControlBlock.nRange.A2));
                                    return;
                            }

                            if (j == 1)
                            {
                                PicTextMouseDownCheckGaps(veCT, viXp_px, viYp_px);
                            }
                        }
                    }
                }


            }
            catch (Exception Exc)
            {
                gM.ErrorMsgDev(Exc);
            }

        }


        /// <summary>
        /// Finds the first printed gap containing the content point and acts on it. On the question
        /// or answer panel, a gap linked to a fill-in focuses that fill-in, taken from the question
        /// half's list in both cases. On the multiple-choice panel it starts a drag of that choice,
        /// which needs an active fill-in of large or multiple choice.
        /// </summary>
        private void PicTextMouseDownCheckGaps(gM.nCT veCT, int viXp_px, int viYp_px)
        {

            if (veCT == gM.nCT.MC)
            {
                if (mActiveFillIn == null)
                {
                    return;
                }
                if (!mActiveFillIn.IsTypeLargeOrMultipleChoice)
                {
                    return;
                }
            }


            cVP vVP = VPOfCT(veCT);

            if (vVP.mPrinGaps.Count == 0)
            {
                // nichts zu tun
                return;
            }

            foreach (cPrinGap vPrinGap in vVP.mPrinGaps)
            {
                if (vPrinGap.Contains(viXp_px, viYp_px))
                {
                    switch (veCT)
                    {
                        // focus other text box (*multiple* text boxes):
                        case gM.nCT.QU:
                        case gM.nCT.AN:
                            // A gap with a negative index has no fill-in, so the search goes on to
                            // later gaps.
                            if (vPrinGap.mjFillIn >= 0)
                            {
                                mbPicTextQUMouseDownWasOnGap = true;
                                FillInFocus(mHalfQU.mVP.FillIns.FillIn(vPrinGap.mjFillIn));
                                return;
                            }
                            break;

                        case gM.nCT.MC :
                            // initialize drag&drop
                            mjActiveMChoice = vPrinGap.mjFillIn;
                            // Stores where inside the gap mark the choice was grabbed, so
                            // PicText_MouseMove can keep the drag picture at that offset under the
                            // cursor.
                            mpntDragGap.X = viXp_px - vPrinGap.miXPosMark;
                            mpntDragGap.Y = viYp_px - vPrinGap.miYPos;
                            // Starts false; PicText_MouseMove sets it once the cursor reaches the
                            // question panel.
                            mbDraggedToQ = false;

                            // After the active choice is set, the multiple-choice panel is
                            // reprinted and forced to redraw.
                            PrintVoc(gM.nCT.MC, false, false); // reset MC Box
                            VDisp(gM.nCT.MC).Invalidate(); // Neuzeichnen erzwingen

                            miPicTextMCMouseDownActivatedMChoice = mjActiveMChoice;
                            return;
                    }
                }
            }

        }




        #endregion


        #region PicHapiGiven_MouseMove


        /// <summary>
        /// The only step is the early return while a game runs, as in PicHapiUser_MouseMove below.
        /// </summary>
        public void PicHapiGiven_MouseMove(int viX, int viY)
        {
            if (mbGameRunning)
                return;
        }



        #endregion


        #region PicHapiUser_MouseMove

        public void PicHapiUser_MouseMove(int viX, int viY)
        {
            if (mbGameRunning)
                return;
        }


        #endregion



        #region PicTextMedia_MouseMove


        /// <summary>
        /// Mouse move over a text panel. While painting is on, the cursor is updated for the
        /// question panel, and for the answer or translation panel once visible. On the
        /// multiple-choice panel, with a choice grabbed and the left button held, it runs the drag.
        /// It builds the drag picture once, tracks the mouse, notes entry into the question panel,
        /// may move focus to the nearest large-choice gap, and moves the picture.
        /// </summary>
        public void PicText_MouseMove(gM.nCT veCT, int viX, int viY, bool vbButtonLeft)
        {

            try
            {

                // Stoppen, wenn Spiel läuft: (6.32.0)
                if (mbGameRunning)
                    return;




                if (VDisp(veCT).AllowPaint)
                {

                    // Cursor ist bei Frage oder lösung
                    if (veCT == gM.nCT.QU
                            || (veCT == gM.nCT.AN && mbAnswerVisible)
                            || (veCT == gM.nCT.TR && mbTranslationVisible))
                    {
                        VDisp(veCT).SetCursor(viX, viY, true, mUnitOpt.mbHapiUse);
                    }



                }




                // mjActiveMChoice is set by a mouse down on a choice gap; a value below 0 means no
                // drag is running.
                if (veCT == gM.nCT.MC && mjActiveMChoice >= 0)
                {
                    if (vbButtonLeft)
                    {
                        // Drag läuft:

                        // Drag-Hintergrund zeigen:
                        if (!mW.PicDragVisible)
                        {
                            // The drag picture is built only while it is not yet visible, so this
                            // runs once per drag.
                            mPicDrag.Clear(mSession.mColors);
                            if (mVPMC.mPrinGaps.Count > 0)
                            {
                                cPrinLin vLin = null;

                                // Hintergrund setzen
                                foreach (cPrinGap vGap in mVPMC.mPrinGaps)
                                {
                                    // InitMaximize is called for every gap of the active choice,
                                    // each time with that gap's size. The size is the mark width
                                    // plus 1 and the height minus 2, plus 6 more in width for a
                                    // gap on a different line than the first, then 1 more each
                                    // way. All amounts pass through cOS.Pix.
                                    if (vGap.mjFillIn == mjActiveMChoice)
                                    {
                                        if (vLin == null)
                                        {
                                            vLin = vGap.mFirstPrin.mLin;
                                        }
                                        int viWidth = vGap.miXEndMark - vGap.miXPosMark + cOS.Pix(1);
                                        int viHeight = vGap.miYEnd - vGap.miYPos - cOS.Pix(2);
                                        if (vLin != vGap.mFirstPrin.mLin)
                                        {
                                            // ein Padding hinzurechnen, wenn der Gap in einer neuen Zeile beginnt.
                                            viWidth += cOS.Pix(6);
                                            vLin = vGap.mFirstPrin.mLin;
                                        }
                                        mPicDrag.InitMaximize(viWidth + cOS.Pix(1), viHeight + cOS.Pix(1));
                                        mPicDrag.BackColor = mSession.mColors.Col(cColors.nType.GapCur);
                                    }
                                }


                                // in rote Box setzen
                                var vXPos = cOS.Pix(0); // 6.30 - otherwise redundant first line padding on linebreak

                                // vLin is reused for the text pass and must start null, or the
                                // first piece would get the line-change padding.
                                vLin = null; // 6.30 ReSharper 8.2 (very important to reset correctly)
                                foreach (cPrin vPrin in mVPMC.mPrins)
                                {
                                    if (vPrin.mVLin != null)
                                    {
                                        if (vPrin.mVLin.IndexInEntry == mjActiveMChoice)
                                        {
                                            // Only text pieces of the active choice are drawn.
                                            // They are laid out side by side from x 0, each
                                            // advancing by its own width, so a choice that wraps
                                            // in the panel becomes one row, with 6 added at each
                                            // line change.
                                            if (vPrin.IsText)
                                            {

                                                if (vLin == null)
                                                {
                                                    vLin = vPrin.mLin;
                                                }
                                                else if (vPrin.mLin != vLin)
                                                {
                                                    // 6.30 - redundant line padding (because first space was not layouted in original mc)
                                                    vXPos += cOS.Pix(6);
                                                }


                                                // Each piece's y is taken relative to its own line,
                                                // so it keeps its vertical offset within that line.
                                                mPicDrag.SetText(vPrin.mVLin.mCont,
                                                    vPrin.mPrinSty.ToFont(true), vPrin.mPrinSty.moColor,
                                                    vXPos + vPrin.ExtraGapMarkSpace,
                                                    vPrin.miYPos - vPrin.mLin.miYPos,
                                                    mVF.Stys);
                                                vXPos += (vPrin.miXEnd - vPrin.miXPos);
                                            }
                                        }
                                    }
                                }
                            }


                            mPicDrag.Visible = true;
                            mW.PicDragShow(mPicDrag);
                        }
                        // CalcMousePos must run before mpntDragPicQU and mpntDragForm are read
                        // below.
                        CalcMousePos(veCT, viX, viY);


                        if (VDisp(gM.nCT.QU).ContainsCursor)
                        {
                            // Once set, this flag stays true for the rest of the drag;
                            // PicTextMC_MouseUp uses it to decide whether to cancel and whether to
                            // move focus.
                            mbDraggedToQ = true;
                        }

                        // Only an active large-choice fill-in lets the drag pick its target by
                        // proximity.
                        if (VDisp(gM.nCT.QU).ContainsCursor && mActiveFillIn.meType == cFillIn.nType.LargeChoice)
                        {
                            // find mouse-nearest box
                            cFillIn vFillIn_Nearest = null;
                            int viDist_Nearest = -1;
                            int viDistComp = cOS.Pix(0);
                            // Converts the point into question content coordinates in place, the
                            // same way as PicText_MouseDown.
                            mpntDragPicQU.Y += mHalfQU.mVP.miCurTop - VDisp(gM.nCT.QU).LayoutArgs.miInsetY_Px; // totaler YPos
                            mpntDragPicQU.X -= VDisp(gM.nCT.QU).LayoutArgs.miInsetX_Px; // totaler XPos
                            foreach (cPrinGap vPrinGap in mHalfQU.mVP.mPrinGaps)
                            {
                                if (vPrinGap.mjFillIn < 0)
                                {
                                    continue;
                                }
                                cFillIn vFillIn = mHalfQU.mVP.FillIns.mFillIns[vPrinGap.mjFillIn];
                                if (vFillIn.meType == cFillIn.nType.LargeChoice)
                                {
                                    int viDistX, viDistY, viDist;
                                    // Finds the distance from the point to the gap rectangle on
                                    // each axis: 0 when inside, otherwise how far outside, and
                                    // compares the squared sum. With unscaled pixels, a gap at x
                                    // 100..160, y 50..70 and the point (170, 60) give dx 10, dy 0
                                    // and a distance of 100.
                                    viDistX = Math.Max(vPrinGap.miXPosMark - mpntDragPicQU.X, cOS.Pix(0));
                                    viDistX = Math.Max(mpntDragPicQU.X - cOS.Pix(vPrinGap.miXEndMark), viDistX);
                                    viDistY = Math.Max(vPrinGap.miYPos - mpntDragPicQU.Y, cOS.Pix(0));
                                    viDistY = Math.Max(mpntDragPicQU.Y - vPrinGap.miYEnd, viDistY);
                                    viDist = viDistX * viDistX + viDistY * viDistY;

                                    // The first large-choice gap seeds the minimum through the -1
                                    // sentinel. On ties, the earlier gap stays.
                                    if (viDist < viDist_Nearest || viDist_Nearest < 0)
                                    {
                                        vFillIn_Nearest = vFillIn;
                                        viDist_Nearest = viDist;
                                        viDistComp = vPrinGap.miYEnd - vPrinGap.miYPos;
                                    }
                                }
                            }
                            // Focus moves only to a different fill-in, and only within one gap
                            // height. With a height of 20, distances up to 400 qualify, so the 100
                            // above does.
                            if (vFillIn_Nearest != null &&
                                    !object.Equals(vFillIn_Nearest, mActiveFillIn) &&
                                    viDist_Nearest <= viDistComp * viDistComp)
                            {
                                FillInFocus(vFillIn_Nearest);
                            }
                        }

                        // Places the drag picture so the grab point stored at mouse down stays
                        // under the cursor.
                        mW.PicDragMove(mpntDragForm.X - mpntDragGap.X, mpntDragForm.Y - mpntDragGap.Y);
                    }
                }
            }

            catch (Exception Exc)
            {
                gM.ErrorMsgDev(Exc);
            }

        }


        #endregion


        #region PicText_MouseUp


        /// <summary>
        /// After a click on a text panel, FocusRtfInput is called unless the media show form is
        /// visible.
        /// </summary>
        public void PicText_MouseUp()
        {

            if (mbGameRunning)
                return;


            // start
            try
            {
                if (!mSession.Forms.MedShow.IsVisible)
                {
                    mW.FocusRtfInput();
                }
            }

            catch (Exception Exc)
            {
                gM.ErrorMsgDev(Exc);
            }

        }


        #endregion


        #region PicTextMC_MouseUp

        /// <summary>
        /// Release on the multiple-choice panel ends a drag or a plain click on a choice. The
        /// choice is written into the target fill-in and removed from others sharing its choice
        /// range, then focus moves on and the question is recalculated.
        /// </summary>
        public void PicTextMC_MouseUp(int viX, int viY)
        {

            if (mbGameRunning)
                return;



            // Ende

            try
            {
                // Only a real drag has a visible drag picture. A click without movement skips this
                // test and is applied directly.
                if (mW.PicDragVisible)
                {
                    CalcMousePos(gM.nCT.MC, viX, viY);
                    mW.PicDragVisible = false;

                    // test if we want to proceed:
                    if ((!VDisp(gM.nCT.QU).ContainsCursor && !VDisp(gM.nCT.MC).ContainsCursor) ||
                            (mbDraggedToQ && VDisp(gM.nCT.MC).ContainsCursor))
                    {
                        return;
                    }
                }


                // Needs gaps and a choice activated by the matching mouse down. Every mouse down
                // resets the activated choice, so a press that missed all gaps changes nothing.
                if (mVPMC.mPrinGaps.Count > 0 &&
                        miPicTextMCMouseDownActivatedMChoice >= 0 &&
                        mjActiveMChoice >= 0)
                {
                    // Drag geklappt, Choice anzeigen
                    cFillIn vFillIn;
                    if (mActiveFillIn != null)
                    {
                        vFillIn = mActiveFillIn;
                    }
                    else
                    {
                        // Without an active fill-in, the choice goes to the only fill-in if there
                        // is exactly one; with several, nothing is chosen.
                        if (mHalfQU.mVP.FillIns.Count == 1)
                        {
                            vFillIn = mHalfQU.mVP.FillIns.FirstFillIn;
                        }
                        else
                        {
                            // no unsure fillin
                            return;
                        }
                    }

                    if (vFillIn.meType == cFillIn.nType.MultipleChoice ||
                            vFillIn.meType == cFillIn.nType.LargeChoice)
                    {
                        // Choice indexes are relative to the fill-in's block in mFillChoices. With
                        // mjChoiceMin 4 and choice 2, the text of entry 6 is used.
                        vFillIn.msVTextCurrent = mHalfQU.mVP.FillIns.mFillChoices[vFillIn.mjChoiceMin + mjActiveMChoice].msVText;
                        vFillIn.mjCurChoice = mjActiveMChoice;
                        // A fate is computed only for fill-ins that have none yet; an existing
                        // fate is kept.
                        if (vFillIn.miFate == (int)cFillIn.nFate.None)
                        {
                            FillInFate(mHalfQU.mVP.FillIns, vFillIn, false);
                        }


                        // Gleichen Text auf anderen Eingabefeldern löschen
                        foreach (cFillIn vFillInB in mHalfQU.mVP.FillIns.mFillIns)
                        {
                            // Keeps each choice in at most one fill-in of the same choice range.
                            // Others holding it are emptied and get mjCurChoice -1.
                            if (vFillInB.mjCurChoice == mjActiveMChoice && // selbe Frage
                                    vFillInB.mjChoiceMin == vFillIn.mjChoiceMin && // selbe Wahllösung
                                    !object.Equals(vFillInB, vFillIn))
                            {
                                vFillInB.msVTextCurrent = "";
                                vFillInB.mjCurChoice = -1;
                                if (vFillInB.miFate == (int)cFillIn.nFate.None)
                                {
                                    FillInFate(mHalfQU.mVP.FillIns, vFillInB, false);
                                }
                            }
                        }

                        PrintVoc(gM.nCT.MC, false, false); // reset MC Box
                        VDisp(gM.nCT.MC).Invalidate(); // Neuzeichnen erzwingen


                        // Focus moves on, except after a large-choice drag into the question,
                        // where the move handler already focused the nearest gap.
                        if (vFillIn.meType != cFillIn.nType.LargeChoice || !mbDraggedToQ)
                        {
                            // switch cursor
                            vFillIn = mActiveFillIn;
                            // Steps through NextFillIn, skipping view-only fill-ins. It stops at a
                            // non-view fill-in, at null, or on returning to the active one.
                            do
                            {
                                vFillIn = mHalfQU.mVP.FillIns.NextFillIn(vFillIn, mVF);
                            } while (!object.Equals(vFillIn, mActiveFillIn) && (vFillIn != null && vFillIn.IsTypeView));
                        }


                        // Frage neu zeigen und auf neuen Choice fokussieren:
                        CalcVP(mHalfQU, true, -1, true); // muss so bleiben: Hier muss neu gerechnet werden, auch wenn Fokus bleibt, da GapMarks evtl neu gezeigt werden müssen!
                        // vFillIn is whichever fill-in the step loop ended on, or the sole fill-in
                        // chosen above when the loop was skipped.
                        FillInFocus(vFillIn);
                    }
                }

            }

            catch (Exception Exc)
            {
                gM.ErrorMsgDev(Exc);
            }

        }


        #endregion


        #region TmrExam_Tick


        /// <summary>
        /// cUnitStat.ExamTimer decides the task on each tick. StopTimer disables the timer.
        /// ShowTimeOut sets the interval for showing the stop text and, in an exam outside Super
        /// training, evaluates the exam at once. Unknown tasks are reported.
        /// </summary>
        public void TmrExam_Tick()
        {

            switch (mUnitStat.ExamTimer(mSession, mUnitOpt))
            {
                case cUnitStat.nExamTimerTask.StopTimer:
                    mW.TmrExamEnabled = false;
                    break;
                case cUnitStat.nExamTimerTask.ShowTimeOut:
                    mW.TmrExamInterval = cUnitStat.miSHOW_STOP_TEXT_DURATION_ms;
                    if (mUnitOpt.IsExam && !IsTrainTypeSuper)
                    {
                        CmdExamEval();
                    }


                    break;
                case cUnitStat.nExamTimerTask.None:
                    break;
                default:
                    gM.UnexpectedCase();
                    break;
            }

        }


        #endregion


        #region Live-Percent


        /// <summary>
        /// Redraws the percent field according to IsPerCentVisible: visible shows the current value
        /// again, hidden clears it.
        /// </summary>
        private void RefreshPercent()
        {

            if (IsPerCentVisible)
            {
                ShowPercent();
            }
            else
            {
                ClearPercent();
            }
        }


        /// <summary>
        /// Hides the percent and clears the flag that RefreshPercent reads.
        /// </summary>
        private void ClearPercent()
        {
            IsPerCentVisible = false;
            mW.ClearStatPerCent2();

        }


        /// <summary>
        /// Shows the live percent of the active fill-in in one of three styles. It sets miFate to
        /// Right when the percent reaches the limit and to Wrong otherwise; SetTheFocus later reads
        /// that fate. With no active fill-in, or a view-only one, the display is cleared and miFate
        /// is left unchanged.
        /// </summary>
        private void ShowPercent()
        {

            short vhLimit; // wann Kriterium erreicht wird

            try
            {

                if (mActiveFillIn == null)
                {
                    ClearPercent();
                }
                else if (mActiveFillIn.IsTypeView)
                {
                    ClearPercent();
                }
                else
                {

                    int viPerc; // Prozentwert dieses Vokabels
                    bool vbPercLessLimit; // Gut oder schlecht
                    // No input is shown as 0 percent.
                    viPerc = (mActiveFillIn.miPerc == miNO_INPUT_CODE ? 0 : mActiveFillIn.miPerc);

                    vhLimit = -1;
                    vbPercLessLimit = false;

                    // A percent from recognition uses the per-language limit in mhHapiLimitAbf,
                    // indexed through the vocabulary file's recognition language for this fill-in.
                    // A negative index leaves vhLimit at -1.
                    if (gV.Confirm(true) && mActiveFillIn.mbPercByHapi && mUnitOpt.IsUsingHapi)
                    {
                        int viLangIdx;
                        viLangIdx = (int)mVF.meHapiLangs[mActiveFillIn.miLang];
                        if (viLangIdx >= 0)
                        {
                            vhLimit = mTrainOpt.mhHapiLimitAbf[viLangIdx];
                            vbPercLessLimit = viPerc >= vhLimit;
                        }
                    }


                    // -1 means no recognition limit applies. Then the rate limit is used if
                    // enabled, otherwise miRESULT_PERFECT_MIN. Example: RateLimit 70 and a percent
                    // of 75 give true, so miFate becomes Right.
                    if (vhLimit == -1)
                    {
                        vbPercLessLimit = viPerc >= (mTrainOpt.RateLimitUse ?
                            mTrainOpt.RateLimit :
                            miRESULT_PERFECT_MIN);
                    }


                    cColors.nType vePercForeUsed = cColors.nType.None;
                    cColors.nType vePercBackUsed = cColors.nType.None;
                    string vsCaption = "";
                    string vsIcon = "";

                    // Style 0 shows the number as the caption, style 1 shows it with a colour
                    // tier, and style 2 shows a verdict text plus the number. Any other style
                    // leaves empty text and no colours.
                    switch (mTrainOpt.mhRateStyle)
                    {
                        case 0: // Prozent
                            vsCaption = gV.CultStr(viPerc) + "%";
                            vsIcon = "";

                            // Exams get no background colour in this style.
                            if (!mUnitOpt.IsExam)
                            {
                                vePercBackUsed = (cColors.nType)(vbPercLessLimit ?
                                    Convert.ToInt32(cColors.nType.ResultBad) :
                                    Convert.ToInt32(cColors.nType.ResultGood));
                            }
                            break;
                        case 1: // Icons
                            vsCaption = " ";
                            vsIcon = gV.CultStr(viPerc) + "%";

                            // Tiers are checked top down: perfect at miRESULT_PERFECT_MIN; good at
                            // miRESULT_GOOD_MIN when no rate limit is used, or whenever the limit
                            // is reached; medium at miRESULT_MEDIUM_MIN; bad otherwise.
                            if (viPerc >= miRESULT_PERFECT_MIN)
                            {
                                vePercForeUsed = cColors.nType.ResultPerfect;
                            }
                            else if ((!mTrainOpt.RateLimitUse && viPerc >= miRESULT_GOOD_MIN) || vbPercLessLimit)
                            {
                                vePercForeUsed = cColors.nType.ResultGood;
                            }
                            else if (viPerc >= miRESULT_MEDIUM_MIN)
                            {
                                vePercForeUsed = cColors.nType.ResultMedium;
                            }
                            else
                            {
                                vePercForeUsed = cColors.nType.ResultBad;
                            }
                            break;
                        case 2: // Ressources
                            if (!mUnitOpt.IsExam)
                            {
                                vePercBackUsed = (cColors.nType)(vbPercLessLimit ?
                                    Convert.ToInt32(cColors.nType.ResultBad) :
                                    Convert.ToInt32(cColors.nType.ResultGood));
                            }
                            // Uses the same tiers as style 1, shown as text from mUI.Res.
                            if (viPerc >= miRESULT_PERFECT_MIN)
                            {
                                vsCaption = mUI.Res(3522, "richtig");
                            }
                            else if ((!mTrainOpt.RateLimitUse && viPerc >= miRESULT_GOOD_MIN) || vbPercLessLimit)
                            {
                                vsCaption = mUI.Res(3523, "fast richtig");
                            }
                            else if (viPerc >= miRESULT_MEDIUM_MIN)
                            {
                                vsCaption = mUI.Res(3524, "fehlerhaft");
                            }
                            else
                            {
                                vsCaption = mUI.Res(3525, "falsch");
                            }
                            vsIcon = ": " + gV.CultStr(viPerc) + "%";
                            break;
                    }

                    mW.ShowStatPerCent(vsCaption, vsIcon, vePercForeUsed, vePercBackUsed);
                    IsPerCentVisible = true;

                    miFate = vbPercLessLimit ? (int)cFillIn.nFate.Right : (int)cFillIn.nFate.Wrong;

                }
            }
            catch (Exception Exc)
            {
                // Unlike the other handlers here, a failure is reported through gM.ErrorMsg at
                // high level.
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, Exc, "", "");
            }

        }


        /// <summary>
        /// Shows the points only when the points line is visible. The value is normally
        /// mUnitOpt.miPoints. In the gV.Confirm(false) case with screenshot graph state, it is the
        /// display system's word count sum times its progress times gV.RndSng(5, 7), converted to
        /// int.
        /// </summary>
        private void ShowPoints()
        {
            if (!mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Points))
            {
                return;
            }
            int vslChartToProgress;
            vslChartToProgress = mUnitOpt.miPoints;
            if (gV.Confirm(false))
            {
                if (mGraphStateScreenshots != null)
                {
                    vslChartToProgress = Convert.ToInt32(mGraphStateScreenshots.VocCountSum(mSysGroup.DisplaySys, true) * mGraphStateScreenshots.Progress(mSysGroup.DisplaySys) * gV.RndSng(5, 7));
                }
            }
            mUnitStat.ShowPoints(vslChartToProgress, mSession.mColors);
            return;
        }


        #endregion


        #region SetTheFocus

        /// <summary>
        /// Sets focus and picks the highlighted main button after a step. Nothing happens while the
        /// form is hidden. With vbResetCmds all counters stay 0, so Solve is highlighted.
        /// </summary>
        private void SetTheFocus(bool vbResetCmds)
        {

            try
            {
                if ((mW.FrmVisible))
                {
                    {
                        int viRight = 0;
                        int viSpecialRight = 0;
                        int viWrong = 0;
                        int viSpecialWrong = 0;

                        if (!vbResetCmds)
                        {
                            // Standardfall

                            if (!mbAnswerVisible)
                            {

                                // Normale Ziele:
                                mW.FocusRtfInput();
                            }
                            else
                            {
                                // With an active fill-in, the choice follows miFate as set by
                                // ShowPercent. Without one, it follows the overall miMajFate, and
                                // None leaves Solve highlighted.
                                if (mActiveFillIn != null)
                                {
                                    // 6.32.1 Feedback: Falls Eval-Exam, nicht klicken (nicht explizit verlangt, bringt aber keine Vorteile)
                                    if (!IsTrainTypeOral)
                                    {
                                        // In oral training no counter is set, so Solve stays
                                        // highlighted even though command focus is set.
                                        if (miFate == (int)cFillIn.nFate.Right)
                                        {
                                            viRight = 1;
                                        }
                                        else
                                        {
                                            viWrong = 1;
                                        }
                                    }
                                    SetCmdFocus(true);
                                }
                                else
                                {

                                    if (miMajFate != (int)cFillIn.nFate.None)
                                    {
                                        // Fokus soll auf einen der Eval-Buttons gesetzt werden

                                        if (miMajFate == (int)cFillIn.nFate.Wrong)
                                        {
                                            viSpecialWrong = 1;
                                        }
                                        else if (miMajFate == (int)cFillIn.nFate.Right)
                                        {
                                            viSpecialRight = 1;
                                        }
                                        SetCmdFocus(true);
                                    }
                                }
                        
                            }
                        }

                        cControlBlock.nType veHigh = cControlBlock.nType.Solve;
                        // At most one counter is set per call, and Right is checked first.
                        if ((viRight + viSpecialRight > 0))
                        {
                            veHigh = cControlBlock.nType.Right;
                        }
                        else if ((viWrong + viSpecialWrong > 0))
                        {
                            veHigh = cControlBlock.nType.Wrong;
                        }


                        mControlBlock.HighlightMainButton(veHigh, mSession.mColors, mUI);
                    }
                }
            }
            catch (Exception Exc)
            {
                gM.ErrorMsgDev(Exc);
            }

        }


        #endregion


        #region PauseStopwatches

        /// <summary>
        /// Enables the right, wrong and learned buttons and pauses the question stopwatch; in Super
        /// training the stopwatch is not paused.
        /// </summary>
        private void PauseStopWatchQ()
        {
            mControlBlock.EnableRightWrongLearned(true);
            if (!IsTrainTypeSuper)
            {
                mStopWatchQ.SWPause();
            }
        }



        #endregion


        #region Hapi - Record


        /// <summary>
        /// Record button. A press while recording stops the recording as a user cancel. Otherwise
        /// audio stops, background noise is recorded first if none is stored yet, and then a plain
        /// recording or a recognition recording starts.
        /// </summary>
        public void CmdRecord_MouseDown(bool vbRightButton)
        {
            // Record
            if (mbGameRunning)
                return;




            // In the gV.Confirm(false) case, a right-button press is ignored.
            if (gV.Confirm(false))
            {
                if (vbRightButton)
                {
                    return;
                }
            }



            // Aufnahme läuft bereits:
            if (mWavRecording != null)
            {
                if (mWavRecording.Status == cWavRecording.nStatus.Recording)
                {
                    StopRecording(cWavRecording.nStopReason.UserCancel);
                    return;
                }
            }


            cMedia.StopAudio();

            // A noise timestamp at or below gV.DtmMinValue means no noise has been stored yet.
            if (mTrainOpt.mtNoiseRecorded <= gV.DtmMinValue)
            {
                cWavRecording.RecordNoiseAndSaveToOptions(mSession, true, gM.mInstallInfo);
            }


            if (!mUnitOpt.IsUsingHapi)
            {
                // Aufnehmen
                StartRecording();
            }
            else
            {
                cHapiNet vHapiNet;


                // In the gV.Confirm(false) case, the recognition path starts nothing.
                if (gV.Confirm(false))
                {
                    return;
                }
                else
                {
                    // Compose Net

                    // Hier zu erkennende Worte eintragen
                    vHapiNet = new cHapiNet(true, mHalfAN.miLang);

                    // The net is built for the answer language. With no active fill-in it stays
                    // empty, and StartRecording_HAPI then makes a plain recording.
                    if (mActiveFillIn == null)
                    {
                        StartRecording_HAPI(vHapiNet);
                    }
                    else
                    {
                        int viMin, viMax;
                        viMin = mActiveFillIn.mjRightMin;
                        viMax = mActiveFillIn.mjRightMax;
                        // For each right-answer index from mjRightMin to mjRightMax inclusive, the
                        // pronunciation elements of its media are added to the net. A negative or
                        // inverted range adds none, and recording starts either way.
                        if (viMax >= viMin && viMin >= 0)
                        {
                            uint viExpan;
                            for (viExpan = (uint)viMin; viExpan <= viMax; viExpan++)
                            {
                                cVMeds vMeds;
                                // Media are looked up in the answer entry when the question uses
                                // the left controls, otherwise in the question entry. The
                                // signature always comes from the question's mFillRights.
                                if ((cHalf.nControls)mHalfQU.meCont == cHalf.nControls.Left)
                                {
                                    vMeds = mHalfAN.mVP.VEntry.VMedsOfSignature(mHalfQU.mVP.FillIns.mFillRights[(int)viExpan].mVMedsSignature);
                                }
                                else
                                {
                                    vMeds = mHalfQU.mVP.VEntry.VMedsOfSignature(mHalfQU.mVP.FillIns.mFillRights[(int)viExpan].mVMedsSignature);
                                }

                                // A signature without media adds nothing.
                                if (vMeds != null)
                                {
                                    foreach (cVMedElem vPhon in vMeds.TypePho.mElems)
                                    {
                                        vHapiNet.Add((cVPhon)vPhon, null);
                                    }
                                }
                            }
                            StartRecording_HAPI(vHapiNet);
                        }
                        else
                        {
                            StartRecording_HAPI(vHapiNet);
                        }
                    }
                }

            }

        }


        /// <summary>
        /// Starts a recording for speech recognition against vHapiNet. A null or empty net falls
        /// back to a plain recording and clears mHapiNet_HAPI. Otherwise a running recording is
        /// stopped instead, as a toggle. If none is running, the old result and recording are
        /// released, the net is stored, and either a microphone recording or direct recognition of
        /// an existing wav begins.
        /// </summary>
        public void StartRecording_HAPI(cHapiNet vHapiNet)
        {

            if (vHapiNet == null || vHapiNet.IsEmpty)
            {
                // Aufnahme ohne HAPI
                mHapiNet_HAPI = null;
                StartRecording();
            }
            else
            {

                // Aufnahme läuft bereits:
                if (mWavRecording != null)
                {
                    if (mWavRecording.Status == cWavRecording.nStatus.Recording)
                    {
                        StopRecording(cWavRecording.nStopReason.UserCancel);
                        return;
                    }
                }




                // Clears the user picture before the new attempt. The old result is disposed and
                // nulled, so clicks on the picture do nothing until a new result is stored.
                mbPicHapiUserClear = true;


                if (mHapiResult_HAPI != null)
                {
                    mHapiResult_HAPI.Dispose();
                    mHapiResult_HAPI = null;
                }


                // Aufnehmen
                mHapiNet_HAPI = vHapiNet;

                if (mWavRecording != null)
                {
                    // The old recording is disposed before it is replaced below.
                    mWavRecording.Dispose();
                }



                // mehrere Recording-Modi:
                if (gV.Confirm(true))
                {

                    // Recording mit Windows-Mikrofonaufnahme:
                    meLastRecType = nRecType.WavRecForHapi;

                    gM.mHapi.PreRecording(mSession);

                    // for safety
                    mControlBlock.SetHighlight(cControlBlock.nType.Record, true, mSession.mColors, mUI);


                    // The timer callback repaints the user picture during recording, and both auto
                    // stop and overflow end in StopRecording.
                    mWavRecording = gM.AudioVideo.CreateWavRecording(
                        new cWavRecording.cCreateArgs (mSession.mUser.RecRawPth, 
                        mUI, mTrainOpt,
                        new cWavRecording.TimerAction(InvalidatePicHapiUser),
                        new cWavRecording.AutoStopAction(StopRecording), 
                        new cWavRecording.OverflowAction(StopRecording)));
                    mWavRecording.StartRecordingInTraining(mTrainOpt, 20, true);


                    // just to be sure:
                    InvalidatePicHapiUser();

                }
                else
                {
                    // Recording ohne Mikrofonaufnahme
                    // WAV-File von vorhandenem Medienclip verwenden

                    meLastRecType = nRecType.HapiDirect;

                    // Playback is stopped when the recognition wav exists, before recognition is
                    // called with empty strings.
                    if (gIO.FileExists(gM.mHapi.WavPth()))
                    {
                        cMedia.StopAudio();
                    }

                    // Name von wav-Datei an Hapi-AddOn verschicken:
                    CallHapiRecognize_HAPI("", "");
                }
            }
        }


        #endregion


    }
}
