/*
 * Scores and rates the fill-in gaps of the current training item, saves and restores their state
 * when moving between items, and handles the options, timers, pauses and status labels around
 * that. FillInFate turns a gap's answer into a percentage and a fate (right or wrong). MakeFate
 * applies a fate set by the user. CalcTMFate condenses all gaps into one character per text line
 * and a single overall fate. PreserveData and RestoreData store and reload each item's gaps by
 * item index. Much of this works on shared fields such as mHalfQU, mAbfCur, miUnSolved and
 * miMajFate, so the order of calls matters: counts and fates must be current before focus and
 * captions are decided.
 */
using System;
using System.Drawing;
using Vok.Core.Frame;
using Vok.Core.Med.Play;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VP;

namespace Vok.Core.Training
{
    /// <summary>
    /// i684
    /// GEDANKEN ZU: iSeeBoxLin und iSeeBoxChar
    /// Mit iSeeBoxLin = -1, alle bis auf die letzte Absch.Markierungszeile(n)
    /// blass. Wurden im QU nur Absch.Mark..zeilen angeboten, bleibt auch im AN
    /// nur die letzte deutlich.
    /// Mit iSeeBoxChar = x soll im QU x von den Absch.Markierungs-Zeilen blass
    /// angezeigt werden und im AN alle deutlich
    /// 
    /// Glieder siehe: jIVLin ==-1 enthält den ganzen Text
    /// 
    /// 
    /// SCROLLEN WÄHREND EINER AUSGABE ist verboten!!!
    /// Sonst stimmt die Bewertungszeile nicht mehr
    /// 
    /// 
    /// i629 Vokabeln im Text sollen Tipps liefern (Bisher in der Benutzung)
    /// </summary>
    public partial class uTraining : IuFrameChildTrainOrEdit, IuFrameChild
    {
        /// <summary>
        /// Sets miPerc and miFate for one gap. vbPercCanBeNegative keeps a negative spelling score
        /// as is; otherwise a negative score is stored as miNO_INPUT_CODE. Typed gaps always get a
        /// fate. Choice gaps get one only once mbSolved is set, so an unsolved choice keeps its
        /// earlier fate.
        /// </summary>
        private void FillInFate(cFillIns vFillIns, cFillIn vIFillIn, Boolean vbPercCanBeNegative)
        {
            try
            {
                switch (vIFillIn.meType)
                {
                    case cFillIn.nType.Input:
                    case cFillIn.nType.Translation:
                        // A negative miPerc means "not scored yet", so only then is the spelling
                        // check run. PreserveData sets miPerc to -1 first to force a fresh score.
                        if (vIFillIn.miPerc < 0)
                        {
                            // The text is scored with control styles ignored. The checker also
                            // gets the gap collection, language, main character set, styles and
                            // options.
                            cVBits vBits_Current = cVBits.FromVText(vIFillIn.msVTextCurrent);
                            // Copy: Auch bei 0 gibt es eine Bewertung
                            float sfScore = mSpelling.Check(vBits_Current.TextSum(cVBits.nControlStyle.Ignore), 
                                vFillIns, vIFillIn, 
                                mVF.Lang(vIFillIn.miLang).IsoLang, mVF.mhMainCS[vIFillIn.miLang], mVF.Stys, mTrainOpt).mfScore;
                            // With negatives allowed the raw rounded score is kept. Otherwise, for
                            // example, a score of -3 becomes miNO_INPUT_CODE and 87.6 becomes 88.
                            if (vbPercCanBeNegative) 
                                { vIFillIn.miPerc = Convert.ToInt32(sfScore); }
                            else
                                 { vIFillIn.miPerc = sfScore < 0 ? miNO_INPUT_CODE : Convert.ToInt32(sfScore); }
                            // HandHapi wurde ggf. schon gesetzt, und wird gleich angezeigt
                            vIFillIn.mbPercByHapi = false;
                        }
                        // The pass mark is the user's RateLimit when RateLimitUse is on, else
                        // miRESULT_GOOD_MIN. With a limit of 80, a score of 80 gives fate 1 and 79
                        // gives -1. Input that counts as missing always gives -1.
                        if (vIFillIn.miPerc != miNO_INPUT_CODE && vIFillIn.miPerc >= (mTrainOpt.RateLimitUse ? mTrainOpt.RateLimit : miRESULT_GOOD_MIN))
                            { vIFillIn.miFate = 1; }
                        else
                            { vIFillIn.miFate = -1; }
                        break;
                    case cFillIn.nType.MultipleChoice:
                    case cFillIn.nType.LargeChoice:
                        // mjCurChoice >= 0 means a choice was picked. The answer is right only if
                        // the trimmed chosen text equals the trimmed solution, and there is no
                        // partial credit: either miRESULT_PERFECT_MIN or 0.
                        if (vIFillIn.mjCurChoice >= 0)
                            { vIFillIn.miPerc = vIFillIn.msVTextCurrent.Trim() == vIFillIn.msVTextSolve.Trim() ?  miRESULT_PERFECT_MIN : 0;}
                        else
                            { vIFillIn.miPerc = vbPercCanBeNegative ? -1 : miNO_INPUT_CODE; }
                        vIFillIn.mbPercByHapi = false;
                        if (vIFillIn.mbSolved)
                        {
                            // A solved choice gap is wrong when nothing was picked or its score is
                            // 0 or less, and right otherwise.
                            vIFillIn.miFate = (vIFillIn.miPerc == miNO_INPUT_CODE || vIFillIn.miPerc <= 0) ? -1 : 1;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }

        /// <summary>
        /// Caches the unsolved and unfated gap counts in fields. MakeFate and NewSolveCaption read
        /// these fields, so this must run after any change to mbSolved or miFate.
        /// </summary>
        private void CountUnSolved()
        {
            try
            {
                miUnSolved = mHalfQU.mVP.FillIns.CountNotSolved;
                miUnFated = mHalfQU.mVP.FillIns.CountNotFated;
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }

        /// <summary>
        /// Turns a pointer position relative to display veCT into form coordinates by adding that
        /// display's offsets. It then turns it into coordinates relative to the QU display. For
        /// example, QU at offset (10,40) and a click at (5,5) on a display at offset (10,200) gives
        /// form (15,205) and QU (5,165).
        /// </summary>
        private void CalcMousePos(gM.nCT veCT, Int32 viXPos_Px, Int32 viYPos_Px)
        {
            try
            {
                mpntDragForm.X = VDisp(veCT).OffsetX + viXPos_Px;
                mpntDragForm.Y = VDisp(veCT).OffsetY + viYPos_Px;
                mpntDragPicQU.X = mpntDragForm.X - VDisp(gM.nCT.QU).OffsetX;
                mpntDragPicQU.Y = mpntDragForm.Y - VDisp(gM.nCT.QU).OffsetY;
                //
                for (int vi = 0; vi <= 3; vi++)
                {
                    gM.nCT vCT = (gM.nCT)vi;
                    VDisp(vCT).ContainsCursor = VDisp(vCT).Contains(mpntDragForm.X, mpntDragForm.Y);
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }

        /// <summary>
        /// Records a user-given fate. With vbForAll every gap is marked solved with that fate.
        /// Otherwise the given gap is solved and the fate is applied to every solved gap on its
        /// line, and focus moves to the next open gap or to the commands.
        /// </summary>
        private void MakeFate(Int32 viFate, Boolean vbForAll, cFillIn vForFillIn)
        {
            try
            {
                if (vbForAll)
                {
                    foreach (cFillIn vIFillIn in mHalfQU.mVP.FillIns.mFillIns)
                    {
                        vIFillIn.mbSolved = true;
                        vIFillIn.miFate = viFate;
                        // In oral training there is no typed score, so fate -1 sets miPerc to 0
                        // and fate 1 sets it to miRESULT_PERFECT_MIN. Fate 0 leaves miPerc
                        // unchanged. Outside translation tasks the solution is also copied in as
                        // the current text so that it gets displayed.
                        if (IsTrainTypeOral)
                        {
                            if (viFate < 0) { vIFillIn.miPerc = 0; };
                            if (viFate > 0) { vIFillIn.miPerc = miRESULT_PERFECT_MIN; };
                            if (!mbTransTask) { vIFillIn.msVTextCurrent = vIFillIn.msVTextSolve; };
                        }
                    }        
                    CountUnSolved();
                    // Only oral non-translation training changes the displayed text above, so only
                    // then is the layout recalculated and reprinted.
                    if (IsTrainTypeOral && !mbTransTask) { CalcVP(mHalfQU, true, -1, false); }
                    FillInFocus(null);
                    VDisp(gM.nCT.QU).Invalidate();
                }
                else
                  // Nicht vbForAll
                {
                    // With no gap given nothing is solved; only the counts are refreshed.
                    if (vForFillIn == null)
                    {
                        CountUnSolved();
                    }
                    else
                    {
                        vForFillIn.mbSolved = true;
                        // At Oral there was no RtfInput
                        if (IsTrainTypeOral && !mbTransTask) { vForFillIn.msVTextCurrent = vForFillIn.msVTextSolve; };
                        foreach (cFillIn vIFillIn in mHalfQU.mVP.FillIns.mFillIns)
                        {
                            // SameSentVoc
                            if (vIFillIn.mbSolved && (vIFillIn.mjIVLin == vForFillIn.mjIVLin))
                            {
                                vIFillIn.miFate = viFate;
                                if (IsTrainTypeOral)
                                {
                                    if (viFate < 0) { vIFillIn.miPerc = 0; };
                                    if (viFate > 0) { vIFillIn.miPerc = miRESULT_PERFECT_MIN; };
                                }
                            }
                        }
                        if (IsTrainTypeOral && !mbTransTask) { CalcVP(mHalfQU, true, -1, false); }
                        CountUnSolved();
                        // Auswerten und Focus neu setzen
                        if (miUnSolved > 0 || miUnFated > 0)
                        {
                            FillInFocus(mHalfQU.mVP.FillIns.NextFillIn(vForFillIn, mVF));
                        }
                        else
                        {
                            SetCmdFocus(false);
                            FillInFocus(null);
                        }
                        // auch wenn dies SameSentVoc wäre,
                        // iFate kann ja inzwischen woanders geändert worden sein.
                        if (IsTrainTypeOral  && !mbTransTask) 
                        { 
                            CalcVP(mHalfQU, true, -1, false); 
                        }
                        VDisp(gM.nCT.QU).Invalidate();
                    }
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }


        /// <summary>
        /// Builds msTMFate with one character per line of the entry and works out the overall fate
        /// in miMajFate: -1 wrong, 1 right, 2 right with learned lines. vbPostPone leaves lines
        /// with fate 0 blank so they are not counted.
        /// </summary>
        private void CalcTMFate(Boolean vbPostPone)
        {
            // Indexed by fate+1. Fate -1 and fate 0 map to 'w', fate 1 to 'r', fate 2 to 'l'. The
            // vi constants are these indexes.
            char[] vcFateChars = new char[4];
            const Int32 viGW = 0;
            const Int32 viG_ = 1;
            const Int32 viR_ = 2;
            const Int32 viRL = 3;
            //
            cVP VP = mHalfQU.mVP;
            try
            {
                // Without an entry or gaps the result is an empty line string and fate 1.
                if (VP.VEntry == null || VP.FillIns == null)
                {
                    gM.UnexpectedCase("");
                    msTMFate = "";
                    miMajFate = viG_;
                    return;
                }
                //
                vcFateChars[viGW] = 'w';
                vcFateChars[viG_] = 'w';
                vcFateChars[viR_] = 'r';
                vcFateChars[viRL] = 'l';
                if (vbPostPone) { vcFateChars[viG_] = ' '; };
                // Bei funktionaler Korrektur ist jede Zeile sinnvoll,
                // auch wenn sie ohne Voks ist, aber leer, dann zu behandeln
                // Synonyme-Aufbau: Immer irgendeine Zeile zuweisen.
                msTMFate = new String(' ', VP.VEntry.LinCount);
                Int32 viW = 0;
                Int32 viR = 0;
                Int32 viL = 0;
                Int32 viPointSum = 0;
                Int32 viFillInCount = 0;
                foreach (cFillIn vIFillIn in VP.FillIns.mFillIns)
                {
                    if (vIFillIn != null && !vIFillIn.IsTypeView)
                    {
                        // miMajFate is used here as a per-gap scratch value, clamped to -1..2 so
                        // that fate+1 always indexes the four-character array. It is overwritten
                        // with the overall result after the loop.
                        miMajFate = gV.MinMaxInt(vIFillIn.miFate, -1, 2);
                        if (IsTrainTypeOral)
                        {
                            // Bei mündlichem Training gibt es nur 2 echte Stati 
                            if (miMajFate == viGW) { miMajFate = viG_; }
                            if (miMajFate > viGW) { viPointSum += miRESULT_PERFECT_MIN; }
                        }
                        else
                        {
                            // Written gaps add their percentage. Missing input adds 0 but still
                            // counts toward the divisor.
                            viPointSum += vIFillIn.miPerc == miNO_INPUT_CODE ? 0 : vIFillIn.miPerc;
                        }
                        viFillInCount++;
                        if (vIFillIn.mjIVLin >= 0)
                        {
                            // Maps the gap's line index to a valid line position and writes that
                            // gap's fate character there. A later gap on the same line overwrites
                            // an earlier one.
                            Int32 viISent = VP.VEntry.ValidLinIndex(vIFillIn.mjIVLin);
                            msTMFate = gV.StrReplaceMid(msTMFate, viISent, vcFateChars[miMajFate + 1]);
                        }
                        else
                        // FillIn enthält ganzen Text
                        {
                            // A gap covering the whole text fills every line with its fate
                            // character and ends the scan, so later gaps are ignored.
                            msTMFate = new String(vcFateChars[miMajFate + 1], VP.VEntry.LinCount);
                            break;
                        }
                    }
                }
                // Wortliste je Gesamttask
                for (int vi = 0; vi < msTMFate.Length; vi++)
                {
                    switch (msTMFate[vi])
                    {
                        case 'r':
                            viR++;
                            break;
                        case 'l':
                            viL++;
                            break;
                        case 'w':
                            viW++;
                            break;
                        default:
                            break;
                    }
                }
                // Average points per scored gap. With no gaps it is 100.0. For example, 3 gaps
                // scoring 90, 70 and 0 give 160/3, about 53.3.
                double sdPerCent = viFillInCount <= 0 ? 100.0 : viPointSum / (double)viFillInCount;
                // Majority vote by lines. With 'r','r','w' there are 2 right lines against 1
                // wrong, so the fate is 1. With 'r','w' there is a tie, which is decided by
                // whether the average reaches the pass mark.
                if (viR + viL < viW)
                {
                    miMajFate = -1;
                }
                else if (viR + viL > viW)
                {
                    miMajFate = 1;
                }
                else if (viR + viL == viW)
                {
                    Int32 viRateLimitBase = mTrainOpt.RateLimitUse ? mTrainOpt.RateLimit : miRESULT_GOOD_MIN;
                    miMajFate = sdPerCent >= viRateLimitBase ? 1 : -1;
                }
                // A right result with more learned lines than plain right lines becomes 2. For
                // example 'l','l','r' gives 2.
                if (miMajFate == 1 && viL > viR)
                {
                    miMajFate = 2;
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }

        /// <summary>
        /// Oral training always keeps focus on the text display and commands, whatever is passed
        /// in. Otherwise the argument chooses between the text display and the input box.
        /// </summary>
        public void SetCmdFocus(Boolean vbBool)
        {
            mbFocusOnCmds = vbBool;
            if (IsTrainTypeOral) { mbFocusOnCmds = true; } // i642
            if (mbFocusOnCmds)
            {
                mW.FocusPicTextQU();
            }
            else
            {
                mW.FocusRtfInput();
            }
        }

        /// <summary>
        /// Reads the style index at the cursor of the input box into miCurStyleAbf, clamped to
        /// -1..miStyAdd1.
        /// </summary>
        public void ShowStyle()
        {
            try
            {
                if (mRtfInput == null)
                {
                    gM.UnexpectedCase("");
                    return;
                }
                // i366 Weg damit
                if (mRtfInput.Text == " ") { mRtfInput.Select(0, 1); }
                // CharInfos sind evtl. schon geplündert.
                Int32 viCurPos = mRtfInput.SelectionStart;
                // Shrinks a selection that runs past the text end. For example, start 10 and
                // length 5 in 12 characters becomes start 10 and length 2.
                if (viCurPos + mRtfInput.SelectionLength > mRtfInput.TextLength)
                { mRtfInput.Select(viCurPos, Math.Max(mRtfInput.TextLength - viCurPos, 0)); }
                //
                cRtfControl vRtf = mRtfInput.TempControl;
                // The style is read from a copy in a temporary control rather than from the input
                // box itself.
                vRtf.CopyFrom(this.mRtfInput, false);
                Int32 viCurFactor = vRtf.GetCharInfo(this.mRtfInput.SelectionStart).mjSty;
                this.miCurStyleAbf = gV.MinMaxInt(viCurFactor, -1, mVF.Stys.miStyAdd1);
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }

        /// <summary>
        /// Maps a key press to a choice when the active gap is a choice gap. The key's position in
        /// msKEY_CHOICE is the choice index, and keys beyond ChoiceCount are ignored. Returns true
        /// only when the key picked a choice.
        /// </summary>
        private Boolean KeyPressed(char vaKeyChar)
        {
            if (mActiveFillIn == null)
                return false;
            cFillIn.nType vnType = mActiveFillIn.meType;
            if (vnType == cFillIn.nType.MultipleChoice
                || vnType == cFillIn.nType.LargeChoice)
            {
                Int32 viOffs = msKEY_CHOICE.IndexOf(vaKeyChar);
                if (viOffs >= 0 && viOffs < mActiveFillIn.ChoiceCount)
                {
                    mjActiveMChoice = viOffs;
                    PrintVoc(gM.nCT.MC, false, false);
                    VDisp(gM.nCT.MC).Invalidate();
                    // Resets the marker of the choice activated by mouse-down, then runs the
                    // mouse-up handler so that the key commits the choice exactly as a click
                    // would.
                    miPicTextMCMouseDownActivatedMChoice = -1;
                    PicTextMC_MouseUp(0, 0);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the current item's results and view state under viAbfIndex before moving to
        /// another item. It rescores every non-view gap, stores averages in mAbfCur, and keeps a
        /// separate copy of the gaps that RestoreData reads back.
        /// </summary>
        private void PreserveData(Int32 viAbfIndex)
        {
            try
            {
                cFillIns vFillIns = mHalfQU.mVP.FillIns;
                //
                // Status sichern
                Int32 viSolvedSolved = 0;
                Int32 viSolvedPointSum = 0;
                Int32 viActPointSum = 0;
                //
                if (vFillIns.Count > 0)
                {
                    // The box text of the active gap is written back first, so the rescoring below
                    // sees what was last typed.
                    if (this.mActiveFillIn != null && IsRtfInputVisible)
                    {
                        mRtf.FromControl(mRtfInput, mVF.Stys);
                        String vsVText = mRtf.ToVText(mVF.Stys, false, false);
                        this.mActiveFillIn.msVTextCurrent = vsVText;
                    }
                    viSolvedPointSum = 0;
                    viSolvedSolved = 0;
                    foreach (cFillIn vIFillIn in vFillIns.mFillIns)
                    {
                        if (!vIFillIn.IsTypeView)
                        {
                            // This counts non-view gaps and serves as the divisor, not as a point
                            // sum.
                            viActPointSum++;
                            // Clearing miPerc to -1 forces FillInFate to rescore typed gaps.
                            // Negative scores are allowed here, so unscored gaps stay below 0 and
                            // are left out of both sums.
                            vIFillIn.miPerc = -1;
                            FillInFate(vFillIns, vIFillIn, true);
                            if (vIFillIn.miPerc >= 0)
                            {
                                viSolvedSolved++;
                                viSolvedPointSum += (vIFillIn.miPerc == miNO_INPUT_CODE ? 0 : vIFillIn.miPerc);
                            }
                        }
                    }
                    vFillIns.PreserveHalfMx(mbTransTask, mHalfQU.msTransMx, mHalfAN.msTransMx);
                }
                if (viActPointSum > 0)
                {
                    // miMis_100 is the average score over all non-view gaps. miBox is the share of
                    // them that got a score, scaled to miRESULT_PERFECT_MIN. For example, 4 gaps
                    // of which 3 scored 80, 100 and 60 give 240 divided by 4 and three quarters of
                    // miRESULT_PERFECT_MIN, both via gV.DivRound and clamped to
                    // 0..miRESULT_PERFECT_MIN.
                    mAbfCur.miMis_100 = gV.MinMaxInt(gV.DivRound(viSolvedPointSum, viActPointSum), 0, miRESULT_PERFECT_MIN);
                    mAbfCur.miBox = gV.MinMaxInt(gV.DivRound(viSolvedSolved * miRESULT_PERFECT_MIN, viActPointSum), 0, miRESULT_PERFECT_MIN);
                }
                else
                {
                    // An item without countable gaps counts as fully done.
                    mAbfCur.miMis_100 = miRESULT_PERFECT_MIN;
                    mAbfCur.miBox = miRESULT_PERFECT_MIN;
                }
                // A fresh collection is filled with a copy, so later edits to the live gaps do not
                // change the saved state.
                mFillInsOfAbfs.mFillInsOfAbf[viAbfIndex] = new cFillIns(null);
                mFillInsOfAbfs.mFillInsOfAbf[viAbfIndex].CopyFrom(vFillIns);
                mAbfCur.miFillInCount = vFillIns.Count;
                mAbfCur.miActiveFillIn = vFillIns.IndexOf(this.mActiveFillIn);
                // Each save counts as one more try at this item.
                mAbfCur.miTry++;
                // Vsc-Position hat sich in der NextAbf geändert;
                // die erste hat am Anfang bzw. am Ende gestanden
                PreserveDataVscValue(gM.nCT.QU);
                PreserveDataVscValue(gM.nCT.AN);
                PreserveDataVscValue(gM.nCT.TR);
                // Sichern für nochmaligen Aufruf
                mAbfCur.CT(gM.nCT.QU).miVisiblePhrCount = mHalfQU.miVisiblePhrCount;
                mAbfCur.CT(gM.nCT.AN).miVisiblePhrCount = mHalfAN.miVisiblePhrCount;
                mAbfCur.CT(gM.nCT.TR).miVisiblePhrCount = mHalfTR.miVisiblePhrCount;
                // A scroll value of -1 marks the answer or translation display as not shown at
                // save time.
                if (!mbAnswerVisible)
                { mAbfCur.CT(gM.nCT.AN).miVscValue = -1; }
                if (!VDisp(gM.nCT.TR).Visible)
                { mAbfCur.CT(gM.nCT.TR).miVscValue = -1; }
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }

        private void PreserveDataVscValue(gM.nCT veCT)
        {
            // Stores the scroll position as an integer from 0 to 32000. A position of 0.5 becomes
            // 16000, and values outside the range are clamped.
            mAbfCur.CT(veCT).miVscValue = gV.MinMaxInt(Convert.ToInt32(VDisp(veCT).ScrollBarPosition * 32000.0), 0, 32000);
        }


        /// <summary>
        /// Reloads the gaps saved for miAbfIndex into a new collection and rebuilds all displays.
        /// Layout runs first, then scroll values from mAbfCur, then printing and focus.
        /// </summary>
        private void RestoreData()
        {
            try
            {
                mHalfQU.mVP.CreateNewFillIns();
                if (mFillInsOfAbfs.mFillInsOfAbf[miAbfIndex] == null)
                {
                    gM.UnexpectedCase("");
                }
                else
                {
                    mHalfQU.mVP.FillIns.CopyFrom(mFillInsOfAbfs.mFillInsOfAbf[miAbfIndex]);
                }
                // The answer half uses the very same gap collection as the question half, so
                // changes through one show in the other.
                mHalfAN.mVP.FillIns = mHalfQU.mVP.FillIns;
                //
                if (mHalfQU.mVP.FillIns.Count > 0)
                {
                    cBoxedBoolean vbTransTask = new cBoxedBoolean();
                    // The boxed flag lets RestoreHalfMx report whether the saved item was a
                    // translation task.
                    mHalfQU.mVP.FillIns.RestoreHalfMx(vbTransTask, mHalfQU, mHalfAN);
                    mbTransTask = vbTransTask.mbValue;
                }
                else
                {
                    gM.UnexpectedCase("");
                }
                //
                mbAnswerVisible = mUnitOpt.IsFinishedExam;
                // mHalf.QU.mVP bleibt erhalten
                mHalfQU.miVisiblePhrCount = mAbfCur.CT(gM.nCT.QU).miVisiblePhrCount;
                mHalfAN.miVisiblePhrCount = mAbfCur.CT(gM.nCT.AN).miVisiblePhrCount;
                mHalfTR.miVisiblePhrCount = mAbfCur.CT(gM.nCT.TR).miVisiblePhrCount;
                //
                CallPPP(mHalfQU, false);
                if (!mUnitOpt.IsRunningExam)
                { CallPPP(mHalfAN, false); }
                if (mbMayShowTranslation)
                { CallPPP(mHalfTR, false); }
                //
                EqualizeScale();
                // Layout is calculated at scroll 0 without printing. MakeVsc below then applies
                // the saved scroll values from mAbfCur before each print.
                CalcVP(mHalfQU, false, 0, false);
                if (!mUnitOpt.IsRunningExam)
                { CalcVP(mHalfAN, false, 0, false); }
                if (mbMayShowTranslation)
                { CalcVP(mHalfTR, false, 0, false); }
                //
                MakeVsc(gM.nCT.QU, mAbfCur);
                PrintVoc(gM.nCT.QU, false, false);
                if (mbAnswerVisible && VDisp(gM.nCT.AN).Visible)
                {
                    MakeVsc(gM.nCT.AN, mAbfCur);
                    PrintVoc(gM.nCT.AN, false, false);
                }
                mbTranslationVisible = TranslationActive();
                if (mbTranslationVisible)
                {   // Darf auch andersrum nicht vorkommen, aber ist ein besserer Schutz sinnvoll
                    MakeVsc(gM.nCT.TR, mAbfCur);
                    PrintVoc(gM.nCT.TR, false, false);
                }
                //
                if (mAbfCur.miActiveFillIn >= 0)
                {
                    FillInFocus(mHalfQU.mVP.FillIns.FillIn(mAbfCur.miActiveFillIn));
                }
                else
                {
                    mW.FocusPicTextQU();
                }
                SetCmdFocus(false);
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
            }
        }

        /// <summary>
        /// Moves to item viNextAbf. It saves the current item, optionally ends a running exam and
        /// shows its result, clears all per-item state, and asks the next item.
        /// </summary>
        private void ToDoExam(Int32 viNextAbf, Boolean vbStopRunning)
        {
            try
            {
                cMedia.ClearReplayStacks();
                //
                ClearRecording();
                ClearWavFileUser();
                //
                if (mUnitOpt.IsRunningExam) { TimeAdd(); }
                //
                if (!mAbfs.IsValidIndex(viNextAbf))
                {
                    // Stapel sind leer und wir sind fertig
                    gM.AudioVideo.PlayErrorSound(mSession);
                    mW.FocusRtfInput();
                    return;
                }
                //
                PreserveData(miAbfIndex);
                ShowProgress(); 
                if (vbStopRunning)
                    {
                    mUnitOpt.mbExamRunning = false;
                    mExam.ExamFinished();
                    // The current task is set to the last asked item minus one.
                    mExam.CurTask = mUnitOpt.miLastAsked - 1;
                    mExam.PicInvalidate();
                    ShowProgress();
                    mW.CmdExamEvalVisible = false;
                    // Ist eine direkt Anzeige (und nicht in ShowAgain aufgelaufen),
                    // und muss aus dem AbfStapel-Opt.Indizierung holen.
                    miExamMark = mUnitOpt.CalcExamMark(miNO_INPUT_CODE);
                    ShowProgress();
                    mSession.W.ShowWExamResult(new uExamResult.cShowArgs(mAct, mUnitOpt, miExamMark, mUnitOpt.mAbfs));
                    // Sonst rutscht das sichtbare Fenster an die Seite
                    Positions();
                    MakeLblInfoCapts(true);
                }
                SetTheFocus(true);
                ClearText(gM.nCT.AN, true);
                ClearText(gM.nCT.TR, true);
                ClearText(gM.nCT.MC, true);
                ClearHapiGiven();
                ClearHapiUser();
                DisposeSpeech();
                // Both fate fields are reset so the next item starts undecided.
                miMajFate = 0;
                miFate = 0;
                if (mW.RtfInputWasMoved) {IsRtfInputVisible = false;}
                mRtfInput.ClearText();
                mRtfInput.Refresh();
                mW.HideMediaControls();
                mSession.Forms.MedShow.Clear();
                //
                ClearPercent();
                // The next item index must be set before AskNextVoc runs.
                mUnitOpt.miAskNext = viNextAbf;
                AskNextVoc(false);
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
                return;
            }
        }

        /// <summary>
        /// Rebuilds the list of status lines for the current mode. A running exam shows progress,
        /// plus speed and time when timing is on. An evaluated exam shows progress, points, percent
        /// (V4To6 skin only) and mark. Normal training shows progress, points (except Super), and
        /// mode-dependent percent and time lines.
        /// </summary>
        private void MakeLblInfoCapts(Boolean vbRefreshLabels)
        {
            mUnitStat.InitInfoStyle(mTrainOpt.StatBackColor(mSession.mColors), mSession.mColors.Col(cColors.nType.SystemControlText));
            // Reset clears the lines, so whether the time-copy line was shown is read first and
            // restored after InitTypes.
            var vbCopyWasVisible = mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.TimeCopy);
            mUnitStat.Reset();
            //
            if (mUnitOpt.IsExam)
            {
                if (mUnitOpt.IsRunningExam)
                {
                    mUnitStat.AddType(cUnitStatLineUI.nType.Progress);
                    if (mUnitOpt.mbTimeUse)
                    {
                        mUnitStat.AddType(cUnitStatLineUI.nType.Speed);
                        mUnitStat.AddType(cUnitStatLineUI.nType.Time);
                    }
                    mControlBlock.ToolTipExamRunning(mUI);
                }
                else
                {
                    mUnitStat.AddType(cUnitStatLineUI.nType.Progress);
                    mUnitStat.AddType(cUnitStatLineUI.nType.Points);
                    if (gM.Skin.V4To6)
                    {
                        mUnitStat.AddType(cUnitStatLineUI.nType.PerCent);
                    }
                    mUnitStat.AddType(cUnitStatLineUI.nType.Mark);
                    mControlBlock.ToolTipExamEvaluated(mUI);
                }
                // After Exam
                mControlBlock.EnableRightWrongLearned(true);
                mControlBlock.EnableSolve(true);
            }
            else
            {
                // Ab jetzt: Normal  
                mUnitStat.AddType(cUnitStatLineUI.nType.Progress);
                if (!IsTrainTypeSuper) { mUnitStat.AddType(cUnitStatLineUI.nType.Points); }
                // i716 Nicht mehr bei Super: git Verwirrung aber kaum Information.
                if (gM.Skin.V4To6)
                {
                    // In normal training, percent is shown on the V4To6 skin for written,
                    // non-Super training, or whenever handwriting scoring is used.
                    if (
                        (!IsTrainTypeOral && !IsTrainTypeSuper)
                        || mUnitOpt.IsUsingHapi) { mUnitStat.AddType(cUnitStatLineUI.nType.PerCent); }
                }
                if (mUnitOpt.mbTimeUse && mUnitOpt.mbExamRunning) // ArbeitstempiActive i582 (Sonst BereinigtZeit=0)
                {
                    mUnitStat.AddType(cUnitStatLineUI.nType.Time);
                    mUnitStat.AddType(cUnitStatLineUI.nType.Speed);
                }
                if (IsTrainTypeSuper) { mUnitStat.AddType(cUnitStatLineUI.nType.Time); }
                mControlBlock.ToolTipNormal(mTrainOpt, mUI);
                msSolveText = cControlBlock.ToolTipNormalSolveText(mUI);
            }
            if (gM.Skin.V7) {mControlBlock.Layout(mUnitOpt, mTrainOpt);}
            mUnitStat.InitTypes(
                mUI.Res(3540, "Bearbeitet"),
                mUI.Res(3541, "Punkte{{score}}"),
                mUI.Res(3542, "Bewertung"),
                mUI.Res(3543, "Restzeit"),
                mUI.Res(3544, "Arbeitstempo"),
                mUI.Res(3545, "Gesamtwertung"),
                mTrainOpt);
            if (vbCopyWasVisible) {mUnitStat.TimeCopySet();}
            // When refreshing, each label is redrawn only if its line type is present. Points are
            // always refreshed.
            if (vbRefreshLabels)
            {
                if (mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Progress)){ShowProgress();}
                ShowPoints();
                if (mUnitOpt.PerCentVisible){RefreshPercent();}
                if (mUnitStat.LineTypeVisible(cUnitStatLineUI.nType.Mark)) {mUnitStat.ShowMark(miExamMark, mSession.mColors);}
            }
        }

        /// <summary>
        /// Recalculates layout and scroll for one display and optionally reprints it. vhVscPosition
        /// 0 scrolls to the top, 1 to the bottom, and any other value keeps the current position
        /// when the display uses a scrollbar, else the top.
        /// </summary>
        private void CalcVP(cHalfTraining vHalf, Boolean vbCallPrintVoc, Int16 vhVscPosition = -1, Boolean vbDisallowFade = false)
        {
            // mPPP nach SkinChange neu notwendig
            try
            {
                float vfVscValue = 0.0f;
                switch (vhVscPosition)
                {
                    case 0:
                        vfVscValue = 0.0f;
                        break;
                    case 1:
                        vfVscValue = 1.0f;
                        break;
                    default:
                        vfVscValue = 0.0f;
                        if (vHalf.mVP.mbUseVsc)
                        { vfVscValue = (float)VDisp(vHalf.meCT).ScrollBarPosition; }
                        break;
                }
                CallPPP(vHalf, false);
                CallLayout(vHalf.meCT);
                // Eingabegrenzen festlegen. Um Vsc-Wechsel nur einmal ausführen zu müssen.
                Boolean vbAbsZgRemovedAtLeastOneLine = this.AdjustPhrYPos();
                MakeVsc(vHalf.meCT, vfVscValue);
                if (vbCallPrintVoc)
                {
                    // 290405 Darf bei dispAN nur aufgerufen werden, wenn AN bereits angezeigt!!
                    // branchDBA AbfPreviewUnteroptimiert
                    // Notwendig, da beim Skin-Change Anzeige an QU, AN,
                    // TR wiederhergestellt werden muss.
                    if (vbAbsZgRemovedAtLeastOneLine)
                    {    // Erst QU, jeweils TR und AN müssen Yoffset von QU haben
                        PrintVoc(gM.nCT.QU, vbDisallowFade || vHalf.meCT == gM.nCT.AN, false);
                        if (vHalf.meCT == gM.nCT.AN || this.mbAnswerVisible)
                        { PrintVoc(gM.nCT.AN, vbDisallowFade, false); }
                        if (vHalf.meCT == gM.nCT.TR || this.mbTranslationVisible)
                        { PrintVoc(gM.nCT.TR, vbDisallowFade, false); }
                    }
                    else
                    {
                        PrintVoc(vHalf.meCT, vbDisallowFade, false);
                    }
                    // Printing may replace the active gap's display, so focus is set on it again.
                    if (mActiveFillIn != null)
                    {
                        FillInFocus(mActiveFillIn);
                    }
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
                return;
            }
        }

        /// <summary>
        /// Relabels the Solve button once every gap is solved outside an exam and all are fated
        /// (oral training does not need fates). In order of preference the label is example
        /// sentence, learning help, disabled button in oral training, or OK. In any other state the
        /// button is left unchanged.
        /// </summary>
        private void NewSolveCaption()
        {
            if (!mUnitOpt.IsExam && miUnSolved == 0)
            {
                if (miUnFated == 0 || IsTrainTypeOral)
                {
                    if (mTrainOpt.mbSolveShowsSent && mControlBlock.CanAddSent)
                    {
                        mControlBlock.Button(cControlBlock.nButton.Solve).Text =
                            mUI.Res(3546, "&Beispielsatz");
                    }
                    else if (mTrainOpt.mbSolveShowsInfo && mControlBlock.CanAddInfo)
                    {
                        mControlBlock.Button(cControlBlock.nButton.Solve).Text =
                        mUI.Res(3547, "&Lernhilfe");
                    }
                    else if (IsTrainTypeOral)
                    {
                        mControlBlock.EnableSolve(false);
                    }
                    else
                    {
                        mControlBlock.Button(cControlBlock.nButton.Solve).Text = mUI.Res(3548, "&OK");
                    }
                }
            }
        }

        /// Die Hintergrundfarbe des EingabeRTF-Controls ist abhängig
        /// vom Gesamt-Training-Status
        public Color RtfInputBackColor
        {
         // Style 0 gives the system control color, 1 the training input color, and any other value
         // the current-gap color.
         get {
             switch (mTrainOpt.mhStyleRtf)
             {
                 case 0: return mSession.mColors.Col(cColors.nType.SystemControl);
                 case 1: return mSession.mColors.Col(cColors.nType.TrainRtfInput);
                 default : return mSession.mColors.Col(cColors.nType.GapCurRtf);
             }
            }
        }

        /// <summary>
        /// Applies the current options to the screen. Order: command buttons, layout scale,
        /// per-display alignment, exact train type, VP initialisation, game options, chapter
        /// display, labels, shortcuts, control visibility.
        /// </summary>
        private void OptionsSet()
        {
            mW.PrepareOptionsSet();
            if (mUnitOpt.meTrainType == gM.nTT.Train) { mShowArgs.muFrame.ShowCmdGenTrain(true, mTrainOpt.InputOn && mTrainOpt.AllowTipps, mbMayShowTranslation); } else { mShowArgs.muFrame.ShowCmdGenTrain(false, false, mbMayShowTranslation); }
            // Units with mbHasCont1 use gap layout, others use item layout. The same choice sets
            // the alignment in the loop below.
            if (mUnitOpt.mbHasCont1) { this.mVPLayoutScale.CalcExpGap(this.mVF, this.mTrainOpt); } else { mVPLayoutScale.CalcExpAbf(this.mVF, this.mTrainOpt); }
            float vfParaFact = this.mVF.Stys.GetParaFact(cStys.nParaFactType.Training);
            for (int vi = 0; vi < 4; vi++)
            {
                gM.nCT vCT = (gM.nCT)vi;
                // The choice display keeps a factor of 1.0, while the other three use the training
                // paragraph factor.
                var vfFact = (vCT == gM.nCT.MC) ? 1.0f : vfParaFact;
                if (this.mUnitOpt.mbHasCont1) 
                    { VDisp(vCT).LayoutArgs.SetAlignmentGap(this.mTrainOpt, vfFact); }
                else 
                    { VDisp(vCT).LayoutArgs.SetAlignmentAbf(mTrainOpt, vfFact);}
            }
            switch (this.mUnitOpt.meTrainType)
            {
                case gM.nTT.Train:

                    if (gM.Skin.V7)
                    {
                        // On the V7 skin the stored variant decides: written casts 3, otherwise 2.
                        // On other skins InputOn decides, and it also overwrites the stored
                        // variant to match.
                        this.meExactTrainType = (nExactTrainType)(mUnitOpt.meTrainTypeVariant == gM.nTTVariant.Train_Written ? 3 : 2);
                    }
                    else
                    // SkinUse7Bis5 Erstmal nur für 5.
                    {
                        this.meExactTrainType = (nExactTrainType)(mTrainOpt.InputOn ? 3 : 2);
                        mUnitOpt.meTrainTypeVariant = mTrainOpt.InputOn ? gM.nTTVariant.Train_Written : gM.nTTVariant.Train_Oral;
                    }
                    break;
                case gM.nTT.Super:
                    meExactTrainType = nExactTrainType.Super;
                    break;
                case gM.nTT.Dictation:
                    meExactTrainType = nExactTrainType.Dictation;
                    break;
                case gM.nTT.Speak:
                    meExactTrainType = nExactTrainType.Speak;
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            InitializeVP();
            // i366
            if (mGame != null) { mGame.SetOptions(mTrainOpt); }
            //
            this.mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
            MakeLblInfoCapts(false);
            mControlBlock.ShowKeyShortcutsInMenu(mTrainOpt, mUI);
            ControlVis();
        }


        /// <summary>
        /// Adds the time spent on the current item to mAbfCur and the question-and-answer time to
        /// the unit total. Both are capped at 60 per call and stored times 100. For example, a
        /// reading of 2.5 adds 250.
        /// </summary>
        private void TimeAdd()
        {
            try
            {
                Double vdTimeQ = mStopWatchQ.SWTime(0);
                // Durchhaltevermögen simulieren
                if (vdTimeQ > mdKeyTimeSub) { vdTimeQ = vdTimeQ - mdKeyTimeSub; };
                vdTimeQ = gV.MinMaxDbl(vdTimeQ, 0, 60);
                mAbfCur.miTime_cs += Convert.ToInt32(vdTimeQ * 100.0);
                Double vdTimeQA = mStopWatchQA.SWTime(0);
                vdTimeQA = gV.MinMaxDbl(vdTimeQA, 0, 60);
                mUnitOpt.miTimeSum_cs += Convert.ToInt32(vdTimeQA * 100.0);
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e);
                return;
            }
        }


        /// <summary>
        /// Toggles typed input, saves the options for the user, and reapplies them, since
        /// OptionsSet derives the exact train type from InputOn.
        /// </summary>
        internal void SwitchInputOn()
        {
            mTrainOpt.InputOn = !mTrainOpt.InputOn;
            mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
            OptionsSet();
            RestorePictures();
        }

        internal void SwitchTranslation()
        {
            if (!mbMayShowTranslation)
            {
                gM.UnexpectedCase("");
                return;
            }
            mTrainOpt.mbTranslationActive = !mTrainOpt.mbTranslationActive;
            mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
            // Translation shows only when active and also when Speak training is used, in an exam,
            // when the answer is visible, or when it is not limited to solved items.
            mbTranslationVisible =
                TranslationActive() && (IsTrainTypeSpeak || mUnitOpt.IsExam || mbAnswerVisible || !mTrainOpt.mbTranslationIfSolved);
            RestorePictures();
        }

        internal void SwitchBoxStat()
        {
            // Box and statistics are switched together. Both turn on only if both were off; if
            // either was on, both turn off.
            Boolean vbShowBoxNew = !mTrainOpt.mbShowBox && !mTrainOpt.mbShowStat;
            mTrainOpt.mbShowBox = vbShowBoxNew;
            mTrainOpt.mbShowStat = vbShowBoxNew;
            mTrainOpt.Save(gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser, mUI);
            RestorePictures();
        }

        private void ControlVis()
        {
            mControlBlock.ShowMainAndRecord(mTrainOpt, mUnitOpt);
            mControlBlock.ShowInfoAndSent(mTrainOpt, 2, false);
        }

        /// <summary>
        /// PauseBegin stops timers and records the pause; PauseEnd runs once ShowWPause returns.
        /// </summary>
        internal void Pause()
        {
            PauseBegin();
            mSession.W.ShowWPause(new uPause.cShowArgs());
            PauseEnd();
        }

        private void PauseBegin()
        {
            ClearRecording();
            // The timer states are captured before being disabled, so cPause can turn back on only
            // those that were running.
            Boolean vbExamEnabled = mW.TmrExamEnabled;
            Boolean vbSuperEnabled = mW.TmrSuperEnabled;
            mW.TmrExamEnabled = false;
            mW.TmrSuperEnabled = false;
            mPause = new cPause(mStopWatchQ, mStopWatchQA, mGame, mUnitOpt, vbExamEnabled, vbSuperEnabled);
        }

        /// <summary>
        /// Shifts every time reference forward by the pause length, so the pause counts neither as
        /// work time nor as time since the last key. It then lets cPause finish the stopwatches,
        /// game and timers through the two enable delegates. It needs PauseBegin to have created
        /// mPause.
        /// </summary>
        public void PauseEnd()
        {
            if (mPause == null) { gM.UnexpectedCase(""); return; }
            TimeSpan vTimeElapsed = mPause.TimeElapsed;
            mtLastBreakDate = mtLastBreakDate.Add(vTimeElapsed);
            mtLastKeyDate = mtLastKeyDate.Add(vTimeElapsed);
            mUnitOpt.ExamOffsetAdd(Convert.ToInt32(vTimeElapsed.TotalSeconds));
            if (mUnitOpt.meTrainType == gM.nTT.Super)
            {
                // All four Super due dates are pushed back by the pause length.
                for (int vi = 0; vi <= 3; vi++)
                {
                    // 40 Minuten: Müssen eben später ablaufen. Sonst denkt man das mit
                    // Pause wird besser und drückt sich davor
                    mtNextSuperDate[vi] = mtNextSuperDate[vi].Add(vTimeElapsed);
                }
            }
            mPause.Finish(mStopWatchQ, mStopWatchQA, mGame, mUnitOpt, 
                new cPause.EnableTimer(TmrExamSetEnabled), 
                new cPause.EnableTimer(TmrSuperSetEnabled));
        }

        private void TmrExamSetEnabled(Boolean vbEnabled)
        {
            mW.TmrExamEnabled = vbEnabled;
        }

        private void TmrSuperSetEnabled(Boolean vbEnabled)
        {
            mW.TmrSuperEnabled = vbEnabled;
        }

        /// <summary>
        /// Saves only when the session reports an autosave as due.
        /// </summary>
        private void AutoSaveCheck()
        {
            if (mSession.IsAutoSaveDue)
            {
                SaveUnitLocal();
            }
        }

        private void SaveUnitLocal()
        {
            // On V4To6 skins the stored variant is recomputed from the train type and InputOn
            // before saving.
            if (gM.Skin.V4To6)
            {
                // Weil AngezBruchM3 gelöscht werden könnte, und im LernE2-Modus
                // die Beispielsatz-eingaben nicht in LmS geändert werden können
                mUnitOpt.meTrainTypeVariant = gM.ValidTrainTypeVariant(mUnitOpt.meTrainType, mTrainOpt.InputOn);
            }

            mSession.SaveUnit();
        }
    }
}
