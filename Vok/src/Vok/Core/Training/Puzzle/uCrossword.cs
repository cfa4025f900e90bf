/*
 * Runs one crossword or word-search training unit. It takes keyboard, mouse and special-character
 * input from a hosting form, moves the cursor and selection through the unit's state and field
 * objects, and repaints changed cells through graphics and invalidate delegates the form passes
 * in. The constructor and New2 bind four cHalf slots to four text displays, one per word
 * direction. PrepareShow copies the session's current unit and its entries, field and state into
 * fields, and EndShow drops them again, so most members need PrepareShow first. Moves end by
 * invoking the ShowPosition delegate; ShowPosition2 recomputes highlighted cells, refills the
 * per-direction question panels and counts the remaining words. Cancel3 decides whether the unit
 * is saved, scored with EvaluateCrossword or EvaluateSearchPuzzle, or simply hidden, while a
 * stopwatch flushed by AddSomeTime accumulates answering time.
 */
using System;
using System.Drawing;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.Info;
using Vok.Core.Med.Play;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.Training.Puzzle
{
    /// <summary>
    /// Implements the train-or-edit frame child for both puzzle types, switching on
    /// mUnitOpt.meTrainType (Search or Cross) wherever their behaviour differs. The unit references
    /// it works on are valid only between PrepareShow and EndShow.
    /// </summary>
    public class uCrossword : IuFrameChildTrainOrEdit
    {
        /// <summary>
        /// Supplied by the host to insert a chosen special character into its input.
        /// SpecialCharClicked invokes it only for a non-zero character.
        /// </summary>
        public delegate void InsertSpecialChar(char vaChar);
        /// <summary>
        /// Host callback invoked after cursor or direction changes. The flag is false when a
        /// speaker click has already played media, so the host should not start another playback.
        /// </summary>
        public delegate void ShowPosition(bool vbAllowMediaPlay);


        /// <summary>
        /// Number of word directions. Indices 0 to 3 equal the integer values of cCrossAbf.nDirec,
        /// as used to index miDispText and iShowWDirec.
        /// </summary>
        private const int miDIREC_COUNT = 4;
        /// <summary>
        /// One half and one display per direction. ShowPosition2 uses the loop index both as half
        /// index and as direction, comparing it with (int)mState.meCurDirec.
        /// </summary>
        private const int miHALF_COUNT = 4;

        #region enum

        /// <summary>
        /// Outcome of Cancel3. ReturnFormUnit turns SaveAndHide and EvaluateAndHide into the two
        /// flags for ReturnFromUnit. Abort leaves the unit open, and Hide closes it without saving
        /// or evaluating.
        /// </summary>
        public enum nCancelResult
        {
            Abort, SaveAndHide, EvaluateAndHide, Hide
        }
        /// <summary>
        /// Result kinds for key-press handling as declared for this frame child.
        /// </summary>
        public enum nKeyPressResult
        {
            ShowPositionWithMedia, ShowPosition, Handled, NotHandled
        }
        /// <summary>
        /// Crossword-mode keys. The four NextWord keys switch to their direction or step to its
        /// next word, and they are the only ones MustFocusPicCrossword reports as needing grid
        /// focus.
        /// </summary>
        public enum nCrossKeys
        {
            None,
            MoveLeft, MoveUp, MoveRight, MoveDown, MoveBack, MoveHome, MoveEnd,
            NextWordHorizontal, NextWordVertical, NextWordDiagonalDown, NextWordDiagonalUp
        }
        /// <summary>
        /// Search-puzzle keys. The Move keys clear the anchor before moving the cursor, while the
        /// Select keys move the selection end through MoveSelectionBy.
        /// </summary>
        public enum nSearchKeys
        {
            None, 
            MoveLeft, MoveUp, MoveRight, MoveDown, 
            SelectLeft, SelectUp, SelectRight, SelectDown
        }

        #endregion

        private ShowPosition mdelShowPosition;
        private cSession mSession;
        private cUI mUI;
        private cShowArgs mShowArgs;
        /// <summary>
        /// Holds grid geometry and paints cells. It is recalculated for the client size in
        /// PrepareDisplay and PicCrossword_Layout.
        /// </summary>
        private cCrossDisplay mDisplay = new cCrossDisplay();
        private cAct mAct;
        private cVF mVF;
        /// <summary>
        /// The session unit cast to cUnitCross in PrepareShow. mAbfs, mCAbfs, mField and mState are
        /// shortcuts taken from it at the same time.
        /// </summary>
        private cUnitCross mUnitOpt;
        private cAbfs mAbfs;
        private cCrossAbfs mCAbfs;
        private cCrossField mField;
        private cCrossState mState;
        /// <summary>
        /// Question halves, one per direction, each owning the VP object that the display with the
        /// same index paints.
        /// </summary>
        private cHalf[] mHalfs = new cHalf[miHALF_COUNT];
        private cVDispUI[] mVDisps = new cVDispUI[miHALF_COUNT];
        /// <summary>
        /// Times answering between flushes. AddSomeTime adds its reading to the unit's time sum and
        /// restarts it, and PauseBegin and PauseEnd suspend and resume it.
        /// </summary>
        private cStopWatch mStopWatchQA = new cStopWatch();
        private cVPLayoutScale mVPLayoutScale = new cVPLayoutScale();
        /// <summary>
        /// One-pixel border in the control-text colour. ShowPosition2 assigns it to the display of
        /// the current direction to mark that panel.
        /// </summary>
        private cVPPaintBorderArgs mCommonPaintBorderArgs;

        /// <summary>
        /// Separate slot used by the private PlayCrossAn for answer-side playback, so the four
        /// visible question halves keep their content.
        /// </summary>
        private cHalf mHalfAnswer;

        private cSpecialCharBarUI mSpecialChar;

        /// <summary>
        /// Falls back to None when no unit is bound, that is before PrepareShow or after EndShow.
        /// </summary>
        public gM.nTT TrainType
        {
            get
            {
                if (mUnitOpt != null)
                {
                    return mUnitOpt.meTrainType;
                }
                else
                {
                    return gM.nTT.None;
                }
            }
        }

        public cAbfs Abfs
        { get { return this.mAbfs; } }

        public cCrossAbfs CAbfs
        { get { return this.mCAbfs; } }

        public cCrossField Field
        { get { return this.mField; } }

        /// <summary>
        /// Creates the halves eagerly with placeholder content so that New2 can bind their VP
        /// objects to the displays before any unit is shown.
        /// </summary>
        public uCrossword(cSession vSession, ShowPosition vdelShowPosition)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mdelShowPosition = vdelShowPosition;
            for (int i = 0; i < miHALF_COUNT; i++)
            {
                mHalfs[i] = new cHalf(gM.nCT.Irrelevant, cHalf.nControls.None);
            }
            mHalfAnswer = new cHalf(gM.nCT.Irrelevant, cHalf.nControls.None);
        }

        /// <summary>
        /// Wires the four displays to the halves' VP objects with crossword insets. Painting stays
        /// disabled until CalcVP has laid out content for a display.
        /// </summary>
        public void New2(cSpecialCharBarUI vNewSpecialChar, cVDispUI vVDisp0, cVDispUI vVDisp1, cVDispUI vVDisp2, cVDispUI vVDisp3)
        {
            mSpecialChar = vNewSpecialChar;
            cVPLayoutArgs LayoutArgs = new cVPLayoutArgs(gM.nCT.QU);
            LayoutArgs.SetInsetCrossword();
            mVDisps[0] = vVDisp0;
            mVDisps[1] = vVDisp1;
            mVDisps[2] = vVDisp2;
            mVDisps[3] = vVDisp3;
            for (int i = 0; i < miHALF_COUNT; i++)
            {
                cVDispUI VShow = mVDisps[i];
                VShow.VP = mHalfs[i].mVP;
                VShow.LayoutArgs = LayoutArgs;
                VShow.AllowPaint = false;
            }
        }

        /// <summary>
        /// Must run before any member that touches the unit. UnitOpt is cast to cUnitCross, so a
        /// session unit of another type throws InvalidCastException here.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mAct = mSession.Act;
            mVF = mAct.mVF;
            mUnitOpt = (cUnitCross)mSession.UnitOpt;
            mAbfs = mUnitOpt.mAbfs;
            mCAbfs = mUnitOpt.mCAbfs;
            mField = mUnitOpt.mField;
            mState = mUnitOpt.mState;
            mUnitOpt.Init(mVF.Stys);
            for (int i = 0; i < miHALF_COUNT; i++)
            {
                mVDisps[i].AllowPaint = false;
            }
            // The border args are rebuilt on each show because they depend on the session's
            // current colours and pixel scale.
            mCommonPaintBorderArgs = new cVPPaintBorderArgs(
                cOS.Pix(1), mSession.mColors.Col(cColors.nType.SystemControlText));
        }

        /// <summary>
        /// Drops the per-unit references. Afterwards TrainType and Title return None and an empty
        /// string, and other members need a new PrepareShow.
        /// </summary>
        public void EndShow()
        {
            mShowArgs = null;
            mAct = null;
            mVF = null;
            mUnitOpt = null;
            mAbfs = null;
            mCAbfs = null;
            mField = null;
            mState = null;
        }

        /// <summary>
        /// When a unit is continued, the grid is refreshed and its preview cleared first.
        /// </summary>
        public void ClearDisplay(cShowArgs vArgs)
        {
            mSession.RefreshHelpOnVF();
            if (vArgs.IsContinueUnit)
            {
                mDisplay.Refresh();
                mField.ClearPreview();
            }

            // Resetting miDispText to 0 means every direction that has a word at the cursor
            // differs from the stored value and is rebuilt on the next ShowPosition2.
            for (int i = 0; i < miHALF_COUNT; i++)
            {
                mVDisps[i].AllowPaint = false;
                mState.miDispText[i] = 0;
            }

            // Search puzzles additionally have ModifyTwins applied to their entries on every
            // clear.
            if (mUnitOpt.meTrainType == gM.nTT.Search)
            {
                mUnitOpt.ModifyTwins();
            }
        }

        /// <summary>
        /// Recalculates geometry, then starts timing. For a fresh unit it also clears the
        /// highlights, zeroes the time sum, stamps the begin time and resets the unit state. The
        /// exam offset time is restamped in both cases, and the stopwatch always restarts at 0.
        /// </summary>
        public void PrepareDisplay(Size vsizClient)
        {
            mDisplay.Calc(mSession.mColors, mVF.Stys, mField, vsizClient);
            if (!mShowArgs.IsContinueUnit) { mState.mLights.Clear(); }
            mStopWatchQA.SWSet(0);

            if (!mShowArgs.IsContinueUnit) { mUnitOpt.miTimeSum_cs = 0; mUnitOpt.mtBeginDateTime = DateTime.Now; }
            mUnitOpt.mtExamOffsetDateTime = DateTime.Now;
            if (!mShowArgs.IsContinueUnit) { mUnitOpt.ResetState(); }
        }

        /// <summary>
        /// Reinitialises all four question halves and the answer half with the MemoCross picture
        /// style. OptionsSet2 calls it after options change.
        /// </summary>
        private void InitializeVP()
        {
            for (int i = 0; i < miHALF_COUNT; i++)
            { mHalfs[i].mVP.Initialize(mSession, mVF, (cUnitOpt)mUnitOpt, gM.mSpellWrong, Vok.Core.VEntry.Sty.cPicStyle.nType.MemoCross); }
            mHalfAnswer.mVP.Initialize(mSession, mVF, (cUnitOpt)mUnitOpt, gM.mSpellWrong, Vok.Core.VEntry.Sty.cPicStyle.nType.MemoCross);
        }

        /// <summary>
        /// Shows the half's info for its current visible phrase count, then recalculates it
        /// scrolled to the end (position 1).
        /// </summary>
        private void DisplayInfo(int vjHalf, bool vbDisplayAll)
        {
            cHalf Half = mHalfs[vjHalf];
            Half.mVP.VEntry.DisplayInfo(vbDisplayAll, Half.miVisiblePhrCount);
            CalcVP(vjHalf, 1, false);
        }

        /// <summary>
        /// Stores the visible sentence count before AddSentInMx so that playback covers only the
        /// newly revealed sentences. With 2 visible before and 3 after, PlayMxPos receives the
        /// range 2 to 2.
        /// </summary>
        public void CmdAddSent(int vjHalf, cControlBlock.nRange veRange)
        {
            cHalf Half = mHalfs[vjHalf];
            int iOldVisiblePhrCount = Half.miVisiblePhrCount;
            Half.AddSentInMx(cControlBlock.Range2(veRange));
            CalcVP(vjHalf, 1, false);
            cMedia.PlayMxPos(mSession, mAct, mVF,
                Half.mVP, Half.miLang, gM.nCT.QU, false, true,
                iOldVisiblePhrCount, Half.miVisiblePhrCount - 1, false, false, true, true,
                mUnitOpt);
        }

        /// <summary>
        /// Returns true when the key was consumed, so the host can handle the others. A
        /// special-character hit for the given index takes priority over navigation and ends
        /// processing.
        /// </summary>
        public bool Form_KeyDown(nCrossKeys veKeys, int viSpecialCharIndex, bool vbSpecialCharToUpper, InsertSpecialChar vdelInsertSpecialChar)
        {
            AddSomeTime();

            if (mSpecialChar != null)
            {
                cSpecialChar PressedSpecialChar = mSpecialChar.CharOfIndex(viSpecialCharIndex, vbSpecialCharToUpper);
                if (PressedSpecialChar != null)
                { SpecialCharClicked(PressedSpecialChar, vdelInsertSpecialChar); return true; }
            }

            switch (veKeys)
            {
                case nCrossKeys.MoveLeft: MoveBy(-1, 0); return true;
                case nCrossKeys.MoveUp: MoveBy(0, -1); return true;
                case nCrossKeys.MoveRight: MoveBy(1, 0); return true;
                case nCrossKeys.MoveDown: MoveBy(0, 1); return true;
                case nCrossKeys.MoveBack:
                    // When MoveBackward reports that the current word is entered backwards, the
                    // cursor steps along the current delta, otherwise against it. In both cases
                    // MoveBy is told it is a backward move.
                    if (mUnitOpt.MoveBackward(mState)) { MoveBy(mState.miCurDx, mState.miCurDy, true); } else { MoveBy(-mState.miCurDx, -mState.miCurDy, true); }
                    return true;
                case nCrossKeys.MoveHome:
                case nCrossKeys.MoveEnd:
                    // Home and End need a word shown in the current direction. 0 means none, and
                    // the key is then left unhandled.
                    int iCurWNr = mState.DispTextOfCurDirec();
                    if (iCurWNr == 0) { return false; }
                    bool MovingBackward = mUnitOpt.MoveBackward(mCAbfs.mCAbf[iCurWNr]);
                    // For a word entered backwards the two keys swap meaning, so Home jumps to the
                    // word's end and End to its beginning.
                    if ((veKeys == nCrossKeys.MoveHome && !MovingBackward) || (veKeys == nCrossKeys.MoveEnd & MovingBackward))
                    {
                        mState.mCurPos.MoveToBeginning(mCAbfs.mCAbf[iCurWNr]);
                    }
                    else
                    {
                        mState.mCurPos.MoveToEnd(mCAbfs.mCAbf[iCurWNr]);
                    }
                    mdelShowPosition(true);
                    return true;
                case nCrossKeys.NextWordHorizontal: ChangeToDirectionOrShowNextWord(cCrossAbf.nDirec.Right); return true;
                case nCrossKeys.NextWordVertical: ChangeToDirectionOrShowNextWord(cCrossAbf.nDirec.Down); return true;
                case nCrossKeys.NextWordDiagonalDown: ChangeToDirectionOrShowNextWord(cCrossAbf.nDirec.RightDown); return true;
                case nCrossKeys.NextWordDiagonalUp: ChangeToDirectionOrShowNextWord(cCrossAbf.nDirec.RightUp); return true;
                default: return false;
            }
        }

        /// <summary>
        /// Booking keys are forwarded to the frame. Every other training key is reported as
        /// unhandled.
        /// </summary>
        public bool Form_KeyDown(cTrainOpt.nKey veKey)
        {
            switch (veKey)
            {
                case cTrainOpt.nKey.BookOn: mShowArgs.muFrame.CmdBook(uFrame.nBookAction.BookOn); return true;
                case cTrainOpt.nKey.BookOff: mShowArgs.muFrame.CmdBook(uFrame.nBookAction.BookOff); return true;
                default: return false;
            }
        }

        /// <summary>
        /// Lets the host move focus to the grid before handling a direction key, since those keys
        /// act on the grid's current word.
        /// </summary>
        public bool MustFocusPicCrossword(nCrossKeys veKey)
        {
            switch (veKey)
            {
                case nCrossKeys.NextWordHorizontal:
                case nCrossKeys.NextWordVertical:
                case nCrossKeys.NextWordDiagonalDown:
                case nCrossKeys.NextWordDiagonalUp:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Pressing a direction key first switches to that direction when a word is displayed
        /// there. Pressing it again while already in that direction, or when that direction shows
        /// no word, jumps to the next word.
        /// </summary>
        private void ChangeToDirectionOrShowNextWord(cCrossAbf.nDirec veDirec)
        {
            if (mState.meCurDirec != veDirec && mState.miDispText[(int)veDirec] > 0)
            {
                PicText_Click(veDirec);
            }
            else
            {
                ShowNextWord(veDirec);
            }
        }

        /// <summary>
        /// None is rejected before AddSomeTime, so an unmapped key does not flush the stopwatch.
        /// </summary>
        public bool Form_KeyDown(nSearchKeys veKeys)
        {
            if (veKeys == nSearchKeys.None) { return false; }
            AddSomeTime();

            switch (veKeys)
            {
                // Plain moves drop the anchor, so the selection collapses to the new cursor cell.
                case nSearchKeys.MoveLeft: mState.ClearFix(); MoveBy(-1, 0); return true;
                case nSearchKeys.MoveUp: mState.ClearFix(); MoveBy(0, -1); return true;
                case nSearchKeys.MoveRight: mState.ClearFix(); MoveBy(1, 0); return true;
                case nSearchKeys.MoveDown: mState.ClearFix(); MoveBy(0, 1); return true;
                case nSearchKeys.SelectLeft: MoveSelectionBy(-1, 0); return true;
                case nSearchKeys.SelectUp: MoveSelectionBy(0, -1); return true;
                case nSearchKeys.SelectRight: MoveSelectionBy(1, 0); return true;
                case nSearchKeys.SelectDown: MoveSelectionBy(0, 1); return true;
                default: return false;
            }
        }

        /// <summary>
        /// Plays the error sound without moving when the unit says the step is not allowed.
        /// Otherwise the host is notified only if the unit's MoveBy reports that the position
        /// changed.
        /// </summary>
        private void MoveBy(int viAddX, int viAddY, bool vbIsMoveBack = false)
        {
            if (!mUnitOpt.CurPosCanMoveBy(viAddX, viAddY))
            { gM.AudioVideo.PlayErrorSound(mSession); return; }
            if (mUnitOpt.MoveBy(viAddX, viAddY, vbIsMoveBack))
            {
                mdelShowPosition(true);
            }
        }

        /// <summary>
        /// Extends or shrinks the search selection. The error sound plays when the unit refuses the
        /// step.
        /// </summary>
        private void MoveSelectionBy(int viAddX, int viAddY)
        {
            if (mUnitOpt.MoveSelectionBy(viAddX, viAddY))
            { mdelShowPosition(true); }
            else
            { gM.AudioVideo.PlayErrorSound(mSession); }
        }

        /// <summary>
        /// Mirrors the special-character branch of Form_KeyDown for keys resolved on release. It
        /// returns false when no special character matches.
        /// </summary>
        public bool Form_KeyUp(int viSpecialCharIndex, bool vbSpecialCharToUpper, InsertSpecialChar vdelInsertSpecialChar)
        {
            if (mSpecialChar != null)
            {
                cSpecialChar PressedSpecialChar = mSpecialChar.CharOfIndex(viSpecialCharIndex, vbSpecialCharToUpper);
                if (PressedSpecialChar != null)
                { SpecialCharClicked(PressedSpecialChar, vdelInsertSpecialChar); return true; }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds one half's display: composes its content, lays it out, sets up the scroll bar,
        /// then enables painting and invalidates. The chapter view follows only the half of the
        /// current direction.
        /// </summary>
        private void CalcVP(int vjHalf, int viVscPosition, bool vbFirstTime)
            //viVscPosition = -1 Invalidate soll aufgerufen werden: nun anhand der vorhandenen internen Positionsvariablen,
            //                = 0 Invldt soll am Anfang aufgerufen werden: Position=0,
            //                =1 Invldt soll am Ende aufgerufen werden: Position=1
        {
            cHalf Half = mHalfs[vjHalf];
            cVDispUI VDisp = mVDisps[vjHalf];
            // Without a VEntry there is nothing to compose, so the method stops after reporting
            // the unexpected case.
            if (Half.mVP.VEntry == null) { gM.UnexpectedCase(""); return; }

            if (gV.Confirm(false) && Half.miAbfNum <= 0) { gM.UnexpectedCase(""); }
            bool bIsTrans = (Half.meCont == gM.nAbfCont.Translation);

            //#### PPP Erste Zeile im Bereich sichtbar
            float TopMostLine = (float)0;
            // With -1 the current scroll-bar position is kept only when the VP uses a vertical
            // scroll bar; otherwise the view starts at the top.
            switch (viVscPosition)
            {
                case 0: TopMostLine = (float)0; break;
                case 1: TopMostLine = (float)1; break;
                default: TopMostLine = (float)0; if (Half.mVP.mbUseVsc) { TopMostLine = (float)VDisp.ScrollBarPosition; } break;
            }

            //#### Anforderungen zusammenfassen
            CallPPP(Half, vbFirstTime);
            mVPLayoutScale.CalcExpAbf(mVF, mSession.mTrainOpt);

            // The third argument is false for translation halves and true for question halves.
            VDisp.Layout(Half.meCT, mVPLayoutScale, !bIsTrans);

            //#### Scrollbarauslegung
            VDisp.InitScrollBar(TopMostLine, true, true);

            //#### Paint
            VDisp.AllowPaint = true;
            VDisp.Invalidate();

            // miAbfNum indexes mAbfs.mAbf here; MakeHalf set it from the crossword entry's miIAbf.
            if (vjHalf == (int)mState.meCurDirec)
            {
                mVF.ShowChapter(mSession, mAct, mAbfs.mAbf[Half.miAbfNum].miVocID, mUnitOpt.meTrainType, mUI);
            }
        }

        /// <summary>
        /// Composes the half's VP from the training options and the sentence limits from
        /// EnableSent. Translation halves get empty block gaps and translation fill-ins. Question
        /// halves get current-content gaps and newly created fill-ins. msTransMx is recomputed from
        /// the word and phrase matrices in both branches.
        /// </summary>
        private void CallPPP(cHalf vHalf, bool vbFirstTime)
        {
            cVP VP = vHalf.mVP;
            if (VP.VEntry == null) { gM.UnexpectedCase(""); return; }

            cEnableSentResult Enable = EnableSent(vHalf);

            cVPComposeFormat CompFormat = new cVPComposeFormat();
            CompFormat.Clear();
            CompFormat.SetLinMainForTrain(VP.VEntry, Enable.msWrdMx, Enable.msPhrMx);
            CompFormat.SetLinAddForTrain(mVF.Stys);
            CompFormat.SetLinMediaForTrain(mUnitOpt.mbHapiUse, mUnitOpt.mbShowIpaQU, mSession.mTrainOpt.mbHideIpaPhr, mSession.mTrainOpt.mbShowMedSymbolAud || mUnitOpt.mbHideTextQU, mVF.Stys);
            CompFormat.SetMedStyle(true, false, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");

            if (vHalf.meCont == gM.nAbfCont.Translation) //Lösung
            {
                CompFormat.SetGapStyle(false, true, cVP.nGapCont.Empty, cVP.nGapStyle.Block, "", "");
                VP.Compose(gM.nCT.Irrelevant, CompFormat, cVP.nGapWizard.DontUse, Enable.miEnableSentCount, vHalf.meCont, mUnitOpt.mbHideTextQU, mUI);
                vHalf.msTransMx = VP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
                VP.FillInForTranslation(vHalf.miLang, vHalf.meBlock, vHalf.msTransMx, mVF, mSession.mTrainOpt, 0, 0);
            }
            else //Aufgabe
            {
                CompFormat.SetGapStyle(true, true, cVP.nGapCont.Current, cVP.nGapStyle.Block, "", "");
                VP.Compose(gM.nCT.QU, CompFormat, cVP.nGapWizard.CreateFillIns, Enable.miEnableSentCount, vHalf.meCont, mUnitOpt.mbHideTextQU, mUI);
                vHalf.msTransMx = VP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
            }
            EnableInfo(VP);
        }

        /// <summary>
        /// Returns the sentence count and the phrase matrix to use for composing. Halves that are
        /// not word blocks are returned unchanged with count 0.
        /// </summary>
        private cEnableSentResult EnableSent(cHalf vHalf)
        {
            int iEnableSentCount = 0;
            string sPhrMx = vHalf.msPhrMx;
            if (vHalf.meBlock != gM.nBlock.Wrd)
            {
                return new cEnableSentResult(0, vHalf.msWrdMx, vHalf.msPhrMx);
            }
            // A negative visible count (MakeHalf sets -1 when sentences are not limited) or one
            // past the matrix end skips counting.
            if (vHalf.miVisiblePhrCount >= 0 && vHalf.miVisiblePhrCount < sPhrMx.Length)
            {
                for (int i = vHalf.miVisiblePhrCount; i < sPhrMx.Length; i++)
                {
                    if (!gV.StrContainsAtB(sPhrMx, i, '0'))
                    {
                        iEnableSentCount++;
                        // In display mode 2 each counted sentence position is rewritten to '4' in
                        // the local copy only. The half's stored msPhrMx is never changed.
                        if (mSession.mTrainOpt.mhDispSentAbf == 2) { sPhrMx = gV.StrReplaceMid(sPhrMx, i, '4'); }
                    }
                }
            }
            // Mode 0 disables every sentence, and mode 1 disables those from the visible count
            // onwards. For example, in mode 1 "1111" with one visible sentence becomes "1000".
            switch (mSession.mTrainOpt.mhDispSentAbf)
            {
                case 0:
                    sPhrMx = string.IsNullOrEmpty(sPhrMx) ? "" : new string('0', sPhrMx.Length);
                    break;
                case 1:
                //nur 1. Satz anzeigen
                // Disable all sentences starting at position visiblePhrCount
                    int iLbound = vHalf.miVisiblePhrCount;
                    if (iLbound >= 0 && iLbound < sPhrMx.Length)
                    {
                        sPhrMx = sPhrMx.Substring(0, iLbound) + new string('0', sPhrMx.Length - iLbound);
                    }
                    break;
            }

            return new cEnableSentResult(iEnableSentCount, vHalf.msWrdMx, sPhrMx);
        }

        /// <summary>
        /// Counts the pre-print entries whose content is an info symbol. It scans indices 1 to
        /// miNPrePrin inclusive.
        /// </summary>
        private static int EnableInfo(cVP vVP)
        {
            int iEnableInfoCount = 0;
            for (int i = 1; i <= vVP.miNPrePrin; i++)
            {
                if (vVP.mPrePrin[i].meCont == cVP.nCont.SymbolInf) { iEnableInfoCount++; }
            }
            return iEnableInfoCount;
        }

        /// <summary>
        /// Reveals the solution letter at the cursor, and a block cell just sounds the error tone.
        /// AutoSaveCheck runs in every case.
        /// </summary>
        public void SolveChar(cCrossDisplay.PicCreateGraphics vdelPicCreateGraphics, cCrossDisplay.InvalidatePicRect vdelInvalidatePicRect, bool vbShowMistakes)
        {
            char chSolution = mField.GetFieldSolution(mState.mCurPos);
            if (chSolution == cCrossField.FieldCharBlock) { gM.AudioVideo.PlayErrorSound(mSession); }
            else
            {
                mState.mLastCharHelpPos.MoveTo(mState.mCurPos);
                // A cell that already holds its solution counts no mistake. It beeps unless the
                // cell is a space, and the cursor still advances below.
                if (chSolution == mField.GetFieldText(mState.mCurPos))
                {
                    if (chSolution != cCrossField.FieldCharSpace) { gM.AudioVideo.PlayErrorSound(mSession); }
                }
                else
                {
                    // The letter is written, the cell is repainted as cursor, and each word
                    // currently displayed in any direction gets one mistake. A cell where a
                    // horizontal and a vertical word are shown charges both.
                    mField.SetFieldText(mState.mCurPos, chSolution);
                    mField.SetFieldStatus(mState.mCurPos, cCrossField.nStatus.Cursor);
                    mDisplay.PaintOrInvalidateField(vdelPicCreateGraphics, vdelInvalidatePicRect, mSession.mColors, mVF.Stys, mField, mState.mCurPos.X, mState.mCurPos.Y, vbShowMistakes, mState.mbDeleteBridge, (cUnitOpt)mUnitOpt);

                    for (int iDir = 0; iDir < miDIREC_COUNT; iDir++)
                    {
                        int iAbf = mState.miDispText[iDir];
                        if (iAbf > 0)
                        { mCAbfs.mCAbf[iAbf].miMis += 1; }
                    }
                }

                // Advancing and checking words also run when nothing was written, so helping on a
                // correct cell still moves on.
                mUnitOpt.AdvanceCursor();
                mUnitOpt.CheckWords();
                mdelShowPosition(true);
                PlayCrossAn(vdelPicCreateGraphics, vdelInvalidatePicRect);
            }
            AutoSaveCheck();
        }

        /// <summary>
        /// Pausing first keeps the time spent in the output frame out of the unit's time sum.
        /// </summary>
        public void PreOutputFrame2(cSelection vSelection)
        {
            PauseBegin();
            vSelection.GetFromCAbfs(mVF, mCAbfs);
            vSelection.msCaption = mUnitOpt.msTopic;
        }

        /// <summary>
        /// Asks before revealing the whole puzzle, with a text that depends on the puzzle type.
        /// Only Yes returns true; No and Cancel both return false, and the second button is the
        /// default.
        /// </summary>
        public bool ConfirmSolveAll()
        {
            switch (mUnitOpt.meTrainType)
            {
                case gM.nTT.Search:
                    string STx = mUI.Res(451, "Diese Funktion löst alle noch gesuchten Begriffe.") + "\r\n\r\n";
                    STx += mUI.Res(452, "Möchten Sie das gesamte Rätsel jetzt auflösen lassen?");
                    return (gM.OS.MsgBox(STx, mUI.Res(453, "Suchrätsel auflösen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes);
                case gM.nTT.Cross:
                    string sTx = mUI.Res(447, "Diese Funktion zeigt die Auflösung des Kreuzworträtsels an; Ihre eigenen Eingaben werden dabei vollständig überschrieben.") + " ";
                    sTx += mUI.Res(448, "(Verwenden Sie dagegen das Menü 'Fehler / Anzeigen', um Fehler in Ihren Eingaben rot markieren zu lassen bzw. diese Markierung auszuschalten.)") + "\r\n\r\n";
                    sTx += mUI.Res(449, "Möchten Sie das gesamte Rätsel jetzt auflösen lassen?");
                    return (gM.OS.MsgBox(sTx, mUI.Res(450, "Kreuzworträtsel auflösen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes);
                default:
                    gM.UnexpectedCase("");
                    return false;
            }
        }

        /// <summary>
        /// Solves entries 1 to Count, including those up to miToEnter. Speakers are marked visible
        /// without painting for words whose answer has first audio, which is only tested and not
        /// played. One refresh then repaints everything.
        /// </summary>
        public void SolveAllCross()
        {
            for (int iAbf = 1; iAbf <= mAbfs.Count; iAbf++)
            {
                SolveWord(iAbf);
                if (PlayCrossAn(iAbf, false, true))
                { ShowSpeaker(iAbf, false); }
            }
            mDisplay.Refresh();
        }

        /// <summary>
        /// Solves the word of the current direction. Lights are trimmed to the first entry, so the
        /// following ShowPosition2 compares its new highlights against that single old light.
        /// </summary>
        public void SolveWord2(cCrossDisplay.PicCreateGraphics vdelPicCreateGraphics, cCrossDisplay.InvalidatePicRect vdelInvalidatePicRect)
        {
            SolveWord(mState.DispTextOfCurDirec());
            if (mState.LightCount > 1)
            { mState.mLights.RemoveRange(1, mState.LightCount - 1); }
            mdelShowPosition(true);
            PlayCrossAn(vdelPicCreateGraphics, vdelInvalidatePicRect);
            AutoSaveCheck();
        }

        /// <summary>
        /// Decides how a unit ends. Units that were never started are marked as having nothing
        /// learned. Started units are saved when the next action is a correct entry, or when the
        /// user agrees to save while cells or items remain; otherwise they are scored.
        /// </summary>
        public nCancelResult Cancel3(bool vbWasStarted, bool vbSearchItemsLeft, string[] vsFoundSearchItems, bool vbEndProgram = false, cFrameAction vNextAction = null)
        {
            AddSomeTime();

            bool bSaveUnit = false;
            if (!vbWasStarted)
            {
                mUnitOpt.miLearned = 0;
            }
            else
            {
                bool bGoOnSolving = false;
                switch (mUnitOpt.meTrainType)
                {
                    // Remaining work means search items left for search puzzles and unanswered
                    // cells for crosswords. For any other type nothing remains, so no save prompt
                    // appears.
                    case gM.nTT.Search: bGoOnSolving = vbSearchItemsLeft; break;
                    case gM.nTT.Cross: bGoOnSolving = mField.HasUnansweredCells(); break;
                }

                // An entry correction always saves and interrupts the unit, without asking.
                if (vNextAction != null && vNextAction.IsTypeCorrectEntry)
                {
                    bSaveUnit = true;
                    mSession.InterruptUnit(vNextAction);
                }
                else if (bGoOnSolving)
                {
                    switch (mUnitOpt.SaveUnitMsg(mSession, vbEndProgram))
                    {
                        // Cancel clears the pending next action and keeps the unit open.
                        case cOS.DialogResult.Cancel:
                            if (vNextAction != null) { vNextAction.Clear(); }
                            vbEndProgram = false;
                            return nCancelResult.Abort;
                        case cOS.DialogResult.Yes: bSaveUnit = true; break;
                        default: bSaveUnit = false; break;
                    }
                }

                // Scoring happens only for started units that are not saved. The hourglass cursor
                // covers the evaluation loops.
                if (!bSaveUnit)
                {
                    gM.OS.CursorSetHourglass();
                    if (mUnitOpt.meTrainType == gM.nTT.Search) { EvaluateSearchPuzzle(vsFoundSearchItems); }
                    else { EvaluateCrossword(); }
                }
            }
            // Read after evaluation, so miLearned reflects the new score. Unstarted units have it
            // forced to 0 and therefore never evaluate.
            bool bEvaluatePuzzle = mUnitOpt.miLearned > 0 && !bSaveUnit;

            // Media shutdown errors are reported to the developer message and do not stop the
            // cancel.
            try
            {
                cMedia.StopAudio();
                cMediaForm.StopVideo();
                mSession.Forms.MedShow.HideFormIfVisible();

                mSession.mMusic.Play(mSession, cMusic.nEvent.Session);
            }
            catch (Exception ex) { gM.ErrorMsgDev(ex); }

            if (bSaveUnit)
            {
                // A saved unit returns to the filter selection form when it is resumed later.
                mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
                return nCancelResult.SaveAndHide;
            }
            else
            {
                // Any unsaved ending discards the stored unit. Unless the program is ending, a
                // scored unit asks for evaluation, and otherwise the time sum is zeroed.
                mSession.KillSavedUnit();
                if (!vbEndProgram && !bSaveUnit)
                {
                    if (bEvaluatePuzzle) { return nCancelResult.EvaluateAndHide; }
                    mUnitOpt.miTimeSum_cs = 0;
                }
                return nCancelResult.Hide;
            }
        }

        /// <summary>
        /// Hides the grid, clears the four question VPs and resets the chapter view with vocabulary
        /// ID 0.
        /// </summary>
        public void HideDisplay()
        {
            mDisplay.Hide();
            ClearVP();
            mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
        }

        /// <summary>
        /// Translates the cancel result into ReturnFromUnit's save and evaluate flags. Abort and
        /// Hide both pass false for both flags.
        /// </summary>
        public void ReturnFormUnit(nCancelResult veCancelResult, bool vbEndProgram)
        {
            mShowArgs.muFrame.ReturnFromUnit(mUnitOpt, (veCancelResult == nCancelResult.SaveAndHide), (veCancelResult == nCancelResult.EvaluateAndHide), mAct, vbEndProgram);
        }

        public uEvaluate.cShowArgs WEvaluateShowArgs()
        {
            return new uEvaluate.cShowArgs(mUnitOpt, null);
        }

        public uOptions.cShowArgs PrepareOptions()
        {
            PauseBegin();
            gM.OS.CursorSetHourglass();
            cMedia.StopAudio();
            cMediaForm.StopVideo();
            return new uOptions.cShowArgs(false);
        }

        /// <summary>
        /// -1 never equals an entry index or 0, so on the next ShowPosition2 every direction panel
        /// is either rebuilt or cleared.
        /// </summary>
        public void ClearDispTexts()
        {
            for (int i = 0; i < miDIREC_COUNT; i++) { mState.miDispText[i] = -1; }
        }

        public void RefreshDisplay()
        {
            mDisplay.Refresh();
        }

        /// <summary>
        /// The finder starts at the first entry after miToEnter; entries 1 to miToEnter are skipped
        /// by every entry loop here.
        /// </summary>
        public cBoxedInteger CreateWrongEntryFinder()
        { return new cBoxedInteger(mCAbfs.miToEnter + 1); }

        /// <summary>
        /// Advances past each examined entry before returning, so repeated calls with the same
        /// finder continue the scan. Only entries with positive miCPosX and miCPosY are checked.
        /// The result is null once Count has been passed.
        /// </summary>
        public string FindNextWrongEntry(cBoxedInteger vWrongEntryFinder)
        {
            while (vWrongEntryFinder.miValue <= mAbfs.Count)
            {
                cCrossAbf cwAbf = mCAbfs.mCAbf[vWrongEntryFinder.miValue];
                vWrongEntryFinder.miValue++;
                if (cwAbf.miCPosX > 0 && cwAbf.miCPosY > 0)
                {
                    if (!cwAbf.WordIsCorrect(mField, mUnitOpt.meTrainType))
                    { return cwAbf.msQuestion; }
                }
            }
            return null;
        }

        /// <summary>
        /// In a search puzzle a typed character only jumps to a matching cell. Its result says
        /// whether the jump happened.
        /// </summary>
        public bool Form_KeyPress2(char vaChar, bool vbFromImeField, bool vbShowMistakes, cCrossDisplay.PicCreateGraphics vdelPicCreateGraphics, cCrossDisplay.InvalidatePicRect vdelInvalidatePicRect)
        {
            if (mUnitOpt.meTrainType == gM.nTT.Search)
            {
                if (mUnitOpt.FindNextChar(vaChar))
                {
                    mdelShowPosition(true);
                    return true;
                }
                return false;
            }
            // Control characters are left to the host.
            if (vaChar < ' ') { return false; }
            // A space over a visible speaker plays that word's answer instead of being typed. The
            // host is then told not to start further media.
            if (vaChar == ' ' && SpeakerClicked(mState.mCurPos, false, vdelPicCreateGraphics, vdelInvalidatePicRect))
            {
                mdelShowPosition(false);
                return true;
            }

            // In style-sensitive grids a character the cell's style does not allow is swallowed:
            // true is returned without entering anything.
            if (mField.mbStyleSens)
            {
                int iStyle = mVF.Stys.ValidStyInd(mField.GetFieldStyle(mState.mCurPos));
                if (!mSession.mPuzzleChars.AllowChar(mVF.Stys, vaChar, iStyle)) { return true; }
            }

            // Whether to skip filled cells comes from the training option. Words are checked and
            // the host notified after every accepted character.
            mUnitOpt.EnterTextAndMoveCursor(vaChar, mSession.mTrainOpt.mbCrossSkipChars, vbFromImeField, vbShowMistakes);
            mUnitOpt.CheckWords();
            mdelShowPosition(true);
            return true;
        }

        /// <summary>
        /// Converts the stopwatch reading to hundredths of a second, so 12.34 becomes 1234, and
        /// restarts it so the same span is never added twice.
        /// </summary>
        public void AddSomeTime()
        {
            mUnitOpt.miTimeSum_cs += Convert.ToInt32(mStopWatchQA.SWTime(60) * 100);
            mStopWatchQA.SWSet(0);
        }

        /// <summary>
        /// Recomputes the grid geometry when the grid control's client size changes.
        /// </summary>
        public void PicCrossword_Layout(Size vsizClient)
        {
            mDisplay.Calc(mSession.mColors, mVF.Stys, mField, vsizClient);
        }


        /// <summary>
        /// Same as LblWordsLeft_Click, but flushes the stopwatch first.
        /// </summary>
        public void CmdDirec(cCrossAbf.nDirec veDirec)
        {
            AddSomeTime();
            ShowNextWord(veDirec);
        }

        public void LblWordsLeft_Click(cCrossAbf.nDirec veDirec)
        {
            ShowNextWord(veDirec);
        }

        /// <summary>
        /// Clears the booking and correction targets when no word is selected.
        /// </summary>
        public void VocLost()
        {
            mSession.BookVocID = 0;
            mSession.CorrectVocID = 0;
        }

        /// <summary>
        /// Selects a found search word from its C beginning to its C end, and makes it the booking
        /// and correction target. It returns false for an empty or unknown question.
        /// </summary>
        public bool LstFound_SelectedIndexChanged(string vsCurItem)
        {
            if (string.IsNullOrEmpty(vsCurItem)) { return false; }
            cCrossAbf Abf = mUnitOpt.CAbfOfQuestion(vsCurItem);
            if (Abf == null) { return false; }
            mState.mCurPos.MoveToCBeginning(Abf);
            mState.mFixPos.MoveToCEnd(Abf);
            mSession.BookVocID = Abf.miVocID;
            mSession.CorrectVocID = Abf.miVocID;
            return true;
        }

        /// <summary>
        /// Borrows half 0 to build the question side of the given entry and play its first media.
        /// It replaces whatever half 0 held.
        /// </summary>
        public void PlayCAbf(int viPlayCAbf)
        {
            int jHalf = 0;
            cHalf Half = mHalfs[jHalf];
            MakeHalf(Half, viPlayCAbf, false);
            Half.mVP.VEntry = new cVEntry(Half.miLang, Half.msVText, true, true, true, true, mVF, (int)mSession.mTrainOpt.mhDispInfoAbf, false, "");
            Half.mVP.CreateNewFillIns();
            CallPPP(Half, true);
            mSession.Forms.MedShow.Clear();
            PlayFirstMx3(Half, gM.nCT.QU, true, false);
        }

        /// <summary>
        /// Plays the first media of the half's matrices through cMedia.PlayFirstMx3 and returns its
        /// result.
        /// </summary>
        public bool PlayFirstMx3(cHalf vHalf, gM.nCT veCT, bool vbClickedByUser, bool vbMedSymbolClicked)
        {
            return cMedia.PlayFirstMx3(mSession, mAct, mVF, vHalf.mVP, vHalf.miLang, veCT, vHalf.msWrdMx, vHalf.msPhrMx, vbClickedByUser, vbMedSymbolClicked, true, vHalf.meCont, true, mUnitOpt);
        }

        /// <summary>
        /// Handles picking a question in the to-find list of a search puzzle. With an anchor
        /// different from the cursor, the selection is checked and assigned to that question;
        /// otherwise the question only becomes the hint target.
        /// </summary>
        public cFindClickedResult LstToFindSelectedIndexChanged2(string vsLstToFindText, bool vbShowMistakes)
        {
            if (mState.mFixPos.X > 0 && mState.mFixPos.Y > 0 && !mState.mFixPos.IsEqualTo(mState.mCurPos))
            {
                VocLost();
                // The selection must be a straight horizontal, vertical or diagonal line. For
                // cursor (2,3) and anchor (5,6): dx=3, dy=3, length 3, steps (1,1), end (5,6)
                // matches, giving a word of 4 cells. Anchor (5,4) gives end (5,6), which is not
                // (5,4), so an empty result is returned.
                int iDx = mState.mFixPos.X - mState.mCurPos.X;
                int iDy = mState.mFixPos.Y - mState.mCurPos.Y;
                int iAbs = (iDx != 0) ? System.Math.Abs(iDx) : System.Math.Abs(iDy);
                int iEinsX;
                if (iDx != 0) { iEinsX = (iDx < 0) ? -1 : 1; } else { iEinsX = 0; }
                int iEinsY;
                if (iDy != 0) { iEinsY = (iDy < 0) ? -1 : 1; } else { iEinsY = 0; }
                if (mState.mFixPos.X != (mState.mCurPos.X + iAbs * iEinsX) || mState.mFixPos.Y != (mState.mCurPos.Y + iAbs * iEinsY)) { return new cFindClickedResult(); }

                int iAbfFound = -1;
                cCrossAbf cwAbf = null;
                for (int iAbf = mCAbfs.miToEnter + 1; iAbf <= mAbfs.Count; iAbf++)
                {
                    cwAbf = mCAbfs.mCAbf[iAbf];
                    if (cwAbf.msQuestion == vsLstToFindText) { iAbfFound = iAbf; break; }
                }

                // With mistakes shown, a selection that differs from the entry's real position
                // beeps and is rejected.
                if (vbShowMistakes && !cwAbf.PosEquals(mState.mCurPos.X, mState.mCurPos.Y, iEinsX, iEinsY, iAbs + 1))
                { gM.AudioVideo.PlayErrorSound(mSession); iAbfFound = -1; }

                if (iAbfFound < 0) { return new cFindClickedResult(); }
                // The selection becomes the entry's C position, and a bridge is drawn over it in
                // the field.
                cwAbf.SetCPos(mState.mCurPos.X, mState.mCurPos.Y, iEinsX, iEinsY, iAbs + 1);
                mField.mSys[3].WriteBridge(mState.mCurPos.X, mState.mCurPos.Y, iEinsX, iEinsY, iAbs + 1);
                mState.mLights.Clear(); //Helligkeit entfernen
                // Audio play mode 8 decides playback: 1 always returns the entry to play, 2 only
                // when the word is correct, and any other value returns 0.
                if (mSession.mTrainOpt.mhAudioPlayMode[8] == 1 ||
                    (mSession.mTrainOpt.mhAudioPlayMode[8] == 2 && cwAbf.WordIsCorrect(mField, mUnitOpt.meTrainType)))
                {
                    return new cFindClickedResult(false, iAbfFound, cwAbf.msQuestion);
                }
                return new cFindClickedResult(false, 0, cwAbf.msQuestion);
            }
            else
            {
                // Without a selection, the question picked in the list becomes the booking and
                // correction target, and a hint is enabled. Returning index 0 means nothing is
                // played.
                for (int iAbf = mCAbfs.miToEnter + 1; iAbf <= mAbfs.Count; iAbf++)
                {
                    cCrossAbf cwAbf = mCAbfs.mCAbf[iAbf];
                    if (cwAbf.msQuestion == vsLstToFindText)
                    {
                        mSession.BookVocID = cwAbf.miVocID;
                        mSession.CorrectVocID = cwAbf.miVocID;
                        return new cFindClickedResult(true, iAbf, ""); //Hint On
                    }
                }
                VocLost();
                return new cFindClickedResult(true, 0, ""); //Hint On
            }
        }

        /// <summary>
        /// Result of a to-find list click: whether to enable the hint, which entry to play (0 for
        /// none), and the question that was assigned.
        /// </summary>
        public class cFindClickedResult
        {
            public bool EnableHint { get; private set; }
            public int PlayCAbf { get; private set; }
            public string QuestionFound { get; private set; }
            internal cFindClickedResult(bool vbEnableHint = false, int viPlayCAbf = 0, string vsQuestionFound = "")
            {
                EnableHint = vbEnableHint;
                PlayCAbf = viPlayCAbf;
                QuestionFound = vsQuestionFound;
            }
        }

        /// <summary>
        /// Clicks outside the field beep and still trigger AutoSaveCheck.
        /// </summary>
        public void PicCrossword_MouseDown(int viX, int viY, bool vbShiftPressed, cCrossDisplay.PicCreateGraphics vdelPicCreateGraphics, cCrossDisplay.InvalidatePicRect vdelInvalidatePicRect)
        {
            AddSomeTime();

            cCrossPos Pos = mDisplay.GetFieldPosition(mField, viX, viY);
            if (!mField.PositionIsValid(Pos)) { gM.AudioVideo.PlayErrorSound(mSession); AutoSaveCheck(); return; }
            bool bMoreMediaToPlay = true;

            // In search mode Shift moves only the anchor and so extends the selection; a plain
            // click collapses it to the clicked cell.
            if (mUnitOpt.meTrainType == gM.nTT.Search)
            {
                if (vbShiftPressed) { mState.mFixPos.MoveTo(Pos); }
                else { mState.ClearFix(); mState.mCurPos.MoveTo(Pos); }
            }
            else
            {
                // In a crossword a click on a visible speaker plays its answer. The host is then
                // told not to start more media.
                if (SpeakerClicked(Pos, vbShiftPressed, vdelPicCreateGraphics, vdelInvalidatePicRect))
                {
                    bMoreMediaToPlay = false;
                }
                else { mState.mCurPos.MoveTo(Pos); }
            }

            mdelShowPosition(bMoreMediaToPlay);
            AutoSaveCheck();
        }

        /// <summary>
        /// Two passes try first the words of the current direction and then the others, so the
        /// current direction wins when speakers share a cell. Only written, correct words with
        /// their speaker at the clicked cell qualify. Shift-clicks never count as speaker clicks.
        /// </summary>
        private bool SpeakerClicked(cCrossPos vPos, bool vbShiftPressed, cCrossDisplay.PicCreateGraphics vdelPicCreateGraphics, cCrossDisplay.InvalidatePicRect vdelInvalidatePicRect)
        {
            if (vbShiftPressed) { return false; }

            cCrossPos PosSpeaker = new cCrossPos(vPos.X, vPos.Y);
            cCrossFieldSpeaker Speaker = mField.Speaker(PosSpeaker);
            if (Speaker == null) { return false; }
            if (!Speaker.mbSpeakerVisible) { return false; }
            for (int iDirNr = 1; iDirNr <= 2; iDirNr++)
            {
                for (int iAbf = mCAbfs.miToEnter + 1; iAbf <= mAbfs.Count; iAbf++)
                {
                    cCrossAbf Abf = mCAbfs.mCAbf[iAbf];
                    if (Abf.mbWritten && (iDirNr == 1) == (Abf.meDirec == mState.meCurDirec))
                    {
                        cCrossPos PosHead = new cCrossPos();
                        PosHead.MoveToSpeaker(Abf);
                        if (PosHead.IsEqualTo(PosSpeaker) && Abf.WordIsCorrect(mField, mUnitOpt.meTrainType))
                        {
                            // When playback returns false the speaker is hidden and repainted. The
                            // cursor still moves to the word's beginning and the direction
                            // switches to the word's.
                            if (!PlayCrossAn(iAbf, true))
                            {
                                Speaker = mField.Speaker(PosHead);
                                if (Speaker != null)
                                {
                                    Speaker.mbSpeakerVisible = false;
                                    mDisplay.PaintOrInvalidateField(vdelPicCreateGraphics, vdelInvalidatePicRect, mSession.mColors, mVF.Stys, mField, PosHead.X, PosHead.Y, false, false, (cUnitOpt)mUnitOpt);
                                }
                            }
                            PosSpeaker.MoveToBeginning(Abf);
                            mState.mCurPos.MoveTo(PosSpeaker);
                            mState.meCurDirec = Abf.meDirec;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes highlighting after a move. In a crossword it also chooses the direction,
        /// loads the question panels, and counts unwritten words per direction. Search puzzles
        /// return null after highlighting.
        /// </summary>
        public cShowPositionResult ShowPosition2(Graphics g, cCrossDisplay.InvalidatePicRect vdelInvalidateDisplayRect, bool vbShowMistakes, bool vbAllowMediaPlay)
        {
            // Lights added in this call are appended after the old ones, starting with the cursor
            // at index OldLightCount. The old ones are removed at the end.
            int OldLightCount = mState.LightCount;

            mState.miNWords = 0;
            mState.AddLight(mState.mCurPos);
            int[] iShowWDirec = new int[4];
            int[] iRemainingInDirecs = new int[4];
            bool bChangeDirecWhileMoving = false;
            gV.nTriState[] iRevDirec = new gV.nTriState[miHALF_COUNT];
            if (mUnitOpt.meTrainType == gM.nTT.Search)
            {
                mState.AddLights();
            }
            else
            {
                mState.miNWords = 0;
                // Finds every word running through the cursor. For a word at (3,5) with Dx=1, Dy=0
                // and length 4, cursor (5,5) gives factor 2 with 2*1=2 and 2*0=0, so it matches.
                // Cursor (5,6) gives factor 1 from dY, and 1*1≠2, so it does not.
                for (int iAbf = mCAbfs.miToEnter + 1; iAbf <= mAbfs.Count; iAbf++)
                {
                    cCrossAbf Abf = mCAbfs.mCAbf[iAbf];
                    int iDX = mState.mCurPos.X - Abf.miPosX;
                    int iDY = mState.mCurPos.Y - Abf.miPosY;
                    int iFactor = 0;
                    if (iDX != 0) { iFactor = Math.Abs(iDX); }
                    if (iDY != 0) { iFactor = Math.Abs(iDY); }
                    bool bCurSelected = false;
                    if (iFactor == 0)
                    {
                        bCurSelected = true;
                    }
                    else if (iFactor < Abf.miLen)
                    {
                        if (iFactor * Abf.miDx == iDX && iFactor * Abf.miDy == iDY)
                        { bCurSelected = true; }
                    }
                    if (bCurSelected) { mState.AddWord(iAbf); }
                }

                for (int Direc = 0; Direc < 4; Direc++)
                {
                    iShowWDirec[Direc] = 0;
                    iRemainingInDirecs[Direc] = 0;
                    iRevDirec[Direc] = gV.nTriState.UseDefault;
                }

                // Records per direction the last word found there; 0 means no word in that
                // direction at the cursor.
                if (mState.miNWords > 0)
                {
                    for (int i = 1; i <= mState.miNWords; i++)
                    {
                        int iAbf = mState.miWord[i];
                        int iDirNr = (int)mCAbfs.mCAbf[iAbf].meDirec;
                        iShowWDirec[iDirNr] = iAbf;
                    }
                }

                bChangeDirecWhileMoving = false;
                // If the current direction has no word at the cursor, it switches to the lowest
                // direction that has one. This switch later allows media playback.
                if (iShowWDirec[(int)mState.meCurDirec] == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (iShowWDirec[i] != 0)
                        {
                            mState.meCurDirec = (cCrossAbf.nDirec)i;
                            bChangeDirecWhileMoving = true;
                            break;
                        }
                    }
                }

                // Every cell of the current-direction word is lit, and that word becomes the
                // booking and correction target. Without such a word the target is cleared.
                bool bLoadedCorrectAbf = false;
                if (mState.miNWords > 0)
                {
                    for (int i = 1; i <= mState.miNWords; i++)
                    {
                        int iAbf = mState.miWord[i];
                        cCrossAbf Abf = mCAbfs.mCAbf[iAbf];
                        if (Abf.meDirec == mState.meCurDirec)
                        {
                            cCrossPos CurPos = new cCrossPos(Abf);
                            for (int iLetter = 1; iLetter <= Abf.miLen; iLetter++)
                            {
                                mState.AddLight(CurPos);
                                CurPos.MoveToNextPos(Abf);
                            }
                            mSession.BookVocID = Abf.miVocID;
                            mSession.CorrectVocID = Abf.miVocID;
                            bLoadedCorrectAbf = true;
                        }
                    }
                }
                if (!bLoadedCorrectAbf) { VocLost(); }
            }

            // The cursor cell is always repainted as cursor before the highlight differences are
            // applied.
            mField.SetFieldStatus(mState.mCurPos, cCrossField.nStatus.Cursor);
            mDisplay.PaintOrInvalidateField(mSession.mColors, g, vdelInvalidateDisplayRect, mVF.Stys, mField, mState.mCurPos.X, mState.mCurPos.Y, vbShowMistakes, mState.mbDeleteBridge, (cUnitOpt)mUnitOpt);

            cCrossPos Pos = new cCrossPos();
            // Paints new lights that were not lit before. A match with old index 0 (the previous
            // cursor) still repaints it, since its status changes from cursor to highlight. The
            // current cursor cell is never repainted as highlight.
            for (int i = OldLightCount + 1; i < mState.LightCount; i++)
            {
                Pos.MoveTo(mState.mLights[i]);
                bool bFound = false;
                if (OldLightCount > 1)
                {
                    for (int iOld = 1; iOld < OldLightCount + 1; iOld++)
                    {
                        if (Pos.IsEqualTo(mState.mLights[iOld])) { bFound = true; break; }
                    }
                }
                if (Pos.IsEqualTo(mState.mLights[0]))
                { bFound = false; }
                if (Pos.IsEqualTo(mState.mCurPos)) { bFound = true; }
                if (!bFound)
                {
                    mField.SetFieldStatus(Pos, cCrossField.nStatus.Highlight);
                    mDisplay.PaintOrInvalidateField(mSession.mColors, g, vdelInvalidateDisplayRect, mVF.Stys, mField, Pos.X, Pos.Y, vbShowMistakes, mState.mbDeleteBridge, (cUnitOpt)mUnitOpt);
                }
            }
            // Old lights missing from the new set revert to normal status.
            for (int i = 0; i < OldLightCount; i++)
            {
                Pos.MoveTo(mState.mLights[i]);
                bool bFound = false;
                for (int iNew = OldLightCount; iNew < mState.LightCount; iNew++)
                {
                    if (Pos.IsEqualTo(mState.mLights[iNew])) { bFound = true; break; }
                }
                if (!bFound)
                {
                    mField.SetFieldStatus(Pos, cCrossField.nStatus.Normal);
                    mDisplay.PaintOrInvalidateField(mSession.mColors, g, vdelInvalidateDisplayRect, mVF.Stys, mField, Pos.X, Pos.Y, vbShowMistakes, mState.mbDeleteBridge, (cUnitOpt)mUnitOpt);
                }
            }
            // Leaves only the new lights, so the next call sees the cursor at index 0.
            mState.RemoveFirstLights(OldLightCount);

            if (mUnitOpt.meTrainType == gM.nTT.Search) { return null; }

            Color col = mSession.mColors.Col(cColors.nType.TrainTextQU);
            // When bit 2 of StyleAbfQ is clear, the panels use the plain control colour instead of
            // the question colour.
            if ((mSession.mTrainOpt.StyleAbfQ(mVF) & 2) == 0) { col = mSession.mColors.Col(cColors.nType.SystemControl); }

            bool bMedisToPlay = false;

            for (int j = 0; j < miHALF_COUNT; j++)
            {
                iRevDirec[j] = gV.nTriState.UseDefault;
                int jHalf = j;
                cHalf Half = mHalfs[jHalf];
                cVDispUI VDisp = mVDisps[jHalf];
                // Only the panel of the current direction, and only when it shows a word, gets the
                // border. Panels are invalidated only when their border changes.
                if (j == (int)mState.meCurDirec && iShowWDirec[j] > 0)
                {
                    if (VDisp.PaintBorderArgs == null)
                    {
                        VDisp.PaintBorderArgs = mCommonPaintBorderArgs;
                        VDisp.Invalidate();
                    }
                }
                else if (VDisp.PaintBorderArgs != null)
                {
                    VDisp.PaintBorderArgs = null;
                    VDisp.Invalidate();
                }
                // A changed background colour forces a reload by setting the stored entry to -1.
                if (!col.Equals(VDisp.BackColor))
                {
                    VDisp.BackColor = col;
                    VDisp.HideAndResetScrollBar(true);
                    mState.miDispText[j] = -1;
                }
                // A panel is rebuilt only when its word changed. A direction without a word is
                // blanked and its half cleared.
                if (iShowWDirec[j] != mState.miDispText[j])
                {
                    if (iShowWDirec[j] == 0)
                    {
                        VDisp.AllowPaint = false;
                        VDisp.Invalidate();
                        VDisp.HideAndResetScrollBar(true);
                        Half.Clear();
                        Half.mVP.ClearPrin();
                    }
                    else
                    {
                        // Media becomes due only when the current direction's panel gets a new
                        // word.
                        if (j == (int)mState.meCurDirec) { bMedisToPlay = true; }
                        MakeHalf(Half, iShowWDirec[j], false);
                        Half.mVP.VEntry = new cVEntry(Half.miLang, Half.msVText, true, true, true, true, mVF, (int)mSession.mTrainOpt.mhDispInfoAbf, false, "");
                        Half.mVP.CreateNewFillIns();
                        CalcVP(jHalf, -1, true);
                        // iRevDirec is set only for rebuilt panels; the others stay UseDefault.
                        iRevDirec[j] = gV.TriOfBln(mCAbfs.mCAbf[iShowWDirec[j]].mbRev);
                    }
                    mState.miDispText[j] = iShowWDirec[j];
                }
            }

            cHalf PlayHalf = null;
            // A half to play is returned only when the direction changed or a new current word was
            // loaded. Playback must also be allowed by the caller, and audio play mode 10 must be
            // non-zero.
            if (bChangeDirecWhileMoving || bMedisToPlay)
            {
                mSession.Forms.MedShow.Clear();
                if (vbAllowMediaPlay && mSession.mTrainOpt.mhAudioPlayMode[10] != 0)
                { PlayHalf = mHalfs[(int)mState.meCurDirec]; }
            }

            mUnitOpt.CalcDxDy();

            // Counts unwritten entries after miToEnter per direction, for the words-left captions.
            for (int iAbf = mCAbfs.miToEnter + 1; iAbf <= mAbfs.Count; iAbf++)
            {
                if (!mCAbfs.mCAbf[iAbf].mbWritten) { iRemainingInDirecs[(int)mCAbfs.mCAbf[iAbf].meDirec] += 1; }
            }

            return new cShowPositionResult(iRemainingInDirecs, iRevDirec, PlayHalf);
        }

        /// <summary>
        /// Result of ShowPosition2: remaining words per direction, which panels show a reversed
        /// entry, and the half to play (null for none).
        /// </summary>
        public class cShowPositionResult
        {
            public int[] RemainingEntriesInDirecs { get; private set; }
            public gV.nTriState[] AreDirectionsReverted { get; private set; }
            public cHalf PlayHalf { get; private set; }

            internal cShowPositionResult(
                int[] viRemainingInDirecs, gV.nTriState[] vtriAreDirectionsReverted, cHalf vPlayHalf)
            {
                RemainingEntriesInDirecs = viRemainingInDirecs;
                AreDirectionsReverted = vtriAreDirectionsReverted;
                PlayHalf = vPlayHalf;
            }

            /// <summary>
            /// Count 1 uses the singular resource. The key placeholder gets vjDirec + 2, so
            /// direction 0 shows 2 and direction 3 shows 5.
            /// </summary>
            public string RemainingWordCountCaption(int vjDirec, cUI vUI) //vjDirec: 0 to 3
            {
                if (RemainingEntriesInDirecs == null) { gM.UnexpectedCase(""); return ""; }
                int iCount = RemainingEntriesInDirecs[vjDirec];
                if (iCount == 1)
                { return gV.Tx(vUI.Res(454, "1 Wort (F~1)"), new string[] { gV.CultStr(vjDirec + 2, false) }); }
                else
                { return gV.Tx(vUI.Res(455, "~1 Wörter (F~2)"), new string[] { gV.CultStr(iCount, true), gV.CultStr(vjDirec + 2, false) }); }
            }
        }

        private void MakeHalf(
            cHalf vHalf, int viAbfIndex, bool vbMakeAnswer)
        {
            MakeHalf(mSession, vHalf, viAbfIndex, vbMakeAnswer, mVF, mAbfs, mCAbfs);
        }

        /// <summary>
        /// Fills a half from a crossword entry by way of its plain entry miIAbf. For Lang1ToLang2,
        /// a translation question uses language 1 and its answer language 2; the other direction
        /// swaps these. Non-translation content keeps the question language regardless of
        /// vbMakeAnswer.
        /// </summary>
        internal static void MakeHalf(cSession vSession,
            cHalf vHalf, int viAbfIndex, bool vbMakeAnswer, cVF vVF, cAbfs vAbfs, cCrossAbfs vCAbfs)
        {
            cAbf AbfPlain = vAbfs.mAbf[vCAbfs.mCAbf[viAbfIndex].miIAbf];
            cVoc Voc = vVF.VocOfID(AbfPlain.miVocID);
            vHalf.Clear();

            vHalf.miAbfNum = vCAbfs.mCAbf[viAbfIndex].miIAbf;
            vHalf.meBlock = AbfPlain.meBlock;
            vHalf.meCont = AbfPlain.meCont;
            if (AbfPlain.meDirec == cAbf.nDirec.Lang1ToLang2)
            { //Wort->Übersetzung
                if (vHalf.meCont == gM.nAbfCont.Translation)
                { vHalf.miLang = vbMakeAnswer ? 2 : 1; } else { vHalf.miLang = 1; }
            }
            else
            { //Übersetzung->Wort
                if (vHalf.meCont == gM.nAbfCont.Translation)
                { vHalf.miLang = vbMakeAnswer ? 1 : 2; } else { vHalf.miLang = 2; }
            }
            // A missing vocabulary entry yields the placeholder text from NoMatchVText instead of
            // failing.
            vHalf.msVText = (Voc == null ? cVEntry.NoMatchVText(vSession.mUI) : Voc.VEntry(vHalf.miLang));
            // Only translation answers use the answer matrices and content type AN. Everything
            // else uses the question matrices.
            if (vbMakeAnswer && vHalf.meCont == gM.nAbfCont.Translation)
            {
                vHalf.meCT = gM.nCT.AN;
                vHalf.msWrdMx = AbfPlain.msAWrdMx;
                vHalf.msPhrMx = AbfPlain.msAPhrMx;
            }
            else
            {
                vHalf.meCT = gM.nCT.QU;
                vHalf.msWrdMx = AbfPlain.msQWrdMx;
                vHalf.msPhrMx = AbfPlain.msQPhrMx;
            }
            // -1 means no sentence limit. Word blocks in sentence mode 1 or 2 start with 0 visible
            // sentences, which EnableSent then applies.
            vHalf.miVisiblePhrCount = -1;
            if (vHalf.meBlock == gM.nBlock.Wrd)
            {
                if (vSession.mTrainOpt.mhDispSentAbf == 1 || vSession.mTrainOpt.mhDispSentAbf == 2)
                {
                    vHalf.miVisiblePhrCount = 0;
                }
            }
        }

        /// <summary>
        /// Only search puzzles react: dragging with the left button moves the anchor over valid
        /// cells. Errors are reported to the developer message and not rethrown.
        /// </summary>
        public void PicCrossword_MouseMove(int viX, int viY, bool vbButtonLeft)
        {
            try
            {
                if (mUnitOpt.meTrainType == gM.nTT.Cross) { return; }

                if (vbButtonLeft)
                {
                    cCrossPos Pos = mDisplay.GetFieldPosition(mField, viX, viY);
                    if (mField.PositionIsValid(Pos))
                    {
                        mState.mFixPos.MoveTo(Pos);
                        mdelShowPosition(true);
                    }
                }
            }
            catch (Exception ex) { gM.ErrorMsgDev(ex); }
        }

        //Special chars

        private void SpecialCharClicked(cSpecialChar vChar, InsertSpecialChar vdelInsertSpecialChar)
        {
            // Character 0 means no character to insert.
            if (vChar != null && vChar.maChar != (char)0 && vdelInsertSpecialChar != null)
            { vdelInsertSpecialChar(vChar.maChar); }
        }

        /// <summary>
        /// Resolves the clicked cell of the special-character bar, with Shift passed on, and
        /// inserts the character it yields.
        /// </summary>
        public void PicSpecialChar_MouseDown(int viX, int viY, bool vbShiftPressed, InsertSpecialChar vdelInsertSpecialChar)
        {
            if (mSpecialChar != null)
            {
                cSpecialChar PressedSpecialChar = mSpecialChar.CharOfMouseDown(viX, viY, vbShiftPressed);
                if (PressedSpecialChar != null)
                { SpecialCharClicked(PressedSpecialChar, vdelInsertSpecialChar); }
            }
        }

        /// <summary>
        /// Switches the current direction and recomputes the unit's deltas before notifying the
        /// host.
        /// </summary>
        public void PicText_Click(cCrossAbf.nDirec veDirec)
        {
            mState.meCurDirec = veDirec;
            mUnitOpt.CalcDxDy();
            mdelShowPosition(true);
        }

        /// <summary>
        /// Show arguments for this child, carrying the frame and whether an interrupted unit is
        /// continued.
        /// </summary>
        public class cShowArgs : cShowArgsFrameChildTrain
        {
            internal cShowArgs(IuTrainFrame vuFrame, bool vbContinueUnit)
                : base(vuFrame, vbContinueUnit)
            {
            }
        }

        /// <summary>
        /// Deltas are recomputed after the host is notified, because ShowPosition2 may change the
        /// direction.
        /// </summary>
        private void ShowNextWord(cCrossAbf.nDirec veIDirec)
        {
            if (mUnitOpt.ShowNextWord(veIDirec))
            {
                mdelShowPosition(true);
                mUnitOpt.CalcDxDy();
            }
        }

        /// <summary>
        /// Scores a search puzzle. Asked counts the entries after miToEnter, and each found item is
        /// scored from the solution letters along its C position, compared with its text.
        /// </summary>
        private void EvaluateSearchPuzzle(string[] vsFoundItems)
        {
            mUnitOpt.miAsked = mAbfs.Count - mCAbfs.miToEnter;
            mUnitOpt.miLearned = 0;
            mUnitOpt.miPoints = 0;
            if (vsFoundItems == null || vsFoundItems.Length == 0) { return; }
            foreach (string sFoundItem in vsFoundItems)
            {
                //Item laden
                bool bFound = false; cCrossAbf cwAbf = null;
                for (int iAbf = mCAbfs.miToEnter + 1; iAbf <= mAbfs.Count; iAbf++)
                {
                    cwAbf = mCAbfs.mCAbf[iAbf];
                    if (cwAbf.msQuestion == sFoundItem) { bFound = true; break; }
                }

                //Item in Gesamtpunktzahl einrechnen
                if (!bFound) { gM.UnexpectedCase(""); }
                else
                {
                    string sText = cwAbf.msText;
                    string sState = "";
                    cCrossPos Pos = new cCrossPos();
                    Pos.MoveToCBeginning(cwAbf);
                    for (int iLetter = 1; iLetter <= cwAbf.miCLen; iLetter++)
                    {
                        sState += mField.GetFieldSolution(Pos).ToString();
                        Pos.MoveToNextCPos(cwAbf);
                    }
                    int iMistakes = cwAbf.miMis;
                    // Mistakes count missing or extra letters. For "HOUSE", state "HOUS" is
                    // contained, giving +1. "HORSE" is neither contained nor containing, so it
                    // gives 0 for length plus 1 for the mismatched position.
                    if (sState != sText) //Worterkennung nicht exakt: Fehler zählen
                    {
                        if (sText.Contains(sState))
                        { iMistakes += (sText.Length - sState.Length); }
                        else if (sState.Contains(sText))
                        { iMistakes += (sState.Length - sText.Length); }
                        else
                        {
                            iMistakes += System.Math.Abs(sState.Length - sText.Length);
                            int iLen = Math.Min(sState.Length, sText.Length);

                            for (int iLetter = 0; iLetter < iLen; iLetter++)
                            {
                                if (sState[iLetter] != sText[iLetter])
                                { iMistakes += 1; }
                            }
                        }
                    }
                    // Points scale to 25 per word after clamping mistakes to the word length. Five
                    // letters with one mistake give gV.DivRound(25*4, 5), which is 20.
                    mUnitOpt.miPoints += gV.DivRound(25 * (cwAbf.msText.Length - gV.MinMaxInt(iMistakes, 0, cwAbf.msText.Length)), cwAbf.msText.Length);
                    mAbfs.mAbf[cwAbf.miIAbf].EvaluateMemoOrCrossword(cwAbf.miLen, Math.Min(iMistakes, cwAbf.miLen) * 100, 0, true);
                    mUnitOpt.miLearned += 1;
                }
            }
        }

        /// <summary>
        /// Scores a crossword from the field. Learned words are those whose every non-space
        /// solution cell was filled. Help mistakes stored in miMis lower the points, and points are
        /// floored at 0, then tripled.
        /// </summary>
        private void EvaluateCrossword()
        {
            //Statistik: Lernstationen + Punkte
            mUnitOpt.miAsked = mAbfs.Count - mCAbfs.miToEnter;
            mUnitOpt.miLearned = 0;
            mUnitOpt.miPoints = 0;
            for (int iAbf = mCAbfs.miToEnter + 1; iAbf <= mAbfs.Count; iAbf++)
            {
                cCrossAbf cwAbf = mCAbfs.mCAbf[iAbf];
                cCrossPos CurPos = new cCrossPos(cwAbf);
                int iMistakes = cwAbf.miMis;
                mUnitOpt.miPoints -= iMistakes;
                bool bIsLearned = true;
                // A blank cell stops the word as not learned, but points from earlier letters
                // stay. For a word of 4 with miMis 1 and cells 3 right and 1 wrong, points are
                // -1+3=2 and the word is evaluated with 200.
                for (int iLetter = 1; iLetter <= cwAbf.miLen; iLetter++)
                {
                    char chField = mField.GetFieldText(CurPos);
                    char chWord = mField.GetFieldSolution(CurPos);
                    if (chField == cCrossField.FieldCharSpace && chWord != cCrossField.FieldCharSpace)
                    { bIsLearned = false; break; }
                    else if (chField != chWord)
                    { iMistakes += 1; }
                    else
                    { mUnitOpt.miPoints += 1; }
                    CurPos.MoveToNextPos(cwAbf);
                }
                // Unlearned entries are reset to box 0 instead of being evaluated.
                if (!bIsLearned) { mAbfs.mAbf[cwAbf.miIAbf].miBox = 0; }
                else
                {
                    mAbfs.mAbf[cwAbf.miIAbf].EvaluateMemoOrCrossword(cwAbf.miLen, iMistakes * 100, 0, true);
                    mUnitOpt.miLearned += 1;
                }
            }
            mUnitOpt.miPoints = Math.Max(mUnitOpt.miPoints, 0);
            mUnitOpt.miPoints *= 3;
        }

        /// <summary>
        /// Relays out a panel only when it has content to paint, keeping its scroll position.
        /// </summary>
        public void PicText_Layout(int vjHalf)
        {
            if (!mVDisps[vjHalf].AllowPaint) { return; }
            CalcVP(vjHalf, -1, false);
        }

        /// <summary>
        /// Converts the click to VP coordinates by removing the insets and adding the scrolled top.
        /// Two check kinds are tried in order, and the first handled result ends the click.
        /// </summary>
        public void PicText_MouseDown(int vjHalf, int viX, int viY, bool vbIsMedShowButton, bool vbShiftPressed)
        {
            cHalf Half = mHalfs[vjHalf];
            cVDispUI VDisp = mVDisps[vjHalf];
            int iX = viX - VDisp.LayoutArgs.miInsetX_Px;
            int iY = viY + Half.mVP.miCurTop - VDisp.LayoutArgs.miInsetY_Px;
            if (Half.mVP.IsEmpty) { return; }

            for (int iCheckFor = 1; iCheckFor <= 2; iCheckFor++)
            {
                cMedia.nCheckFor CheckFor = (cMedia.nCheckFor)(iCheckFor == 1 ? 34 : 12);
                switch (cMedia.PlayMediaOrInfo(mSession, mAct, mVF,
                    Half.mVP, Half.miLang, iX, iY, vbIsMedShowButton, vbShiftPressed,
                    CheckFor, null, mUnitOpt))
                {
                    case cMedia.nResult.MediaPlayed: return;
                    // Shift-click on an info symbol shows all info; a plain click only relays out
                    // the panel.
                    case cMedia.nResult.SymbolInf:
                        if (vbShiftPressed)
                        { DisplayInfo(vjHalf, true); return; }
                        else
                        { CalcVP(vjHalf, -1, false); return; }
                    // Shift-click on a sentence symbol adds the Q2 range, and a plain click adds
                    // Q1.
                    case cMedia.nResult.SymbolPhr: CmdAddSent(vjHalf, vbShiftPressed ? cControlBlock.nRange.Q2 : cControlBlock.nRange.Q1); return;
                    case cMedia.nResult.AudioAll: PlayFirstMx3(Half, gM.nCT.QU, true, false); return;
                }
            }
        }

        public void PicText_MouseMove(int vjHalf, int viX, int viY)
        {
            mVDisps[vjHalf].SetCursor(viX, viY, true, mUnitOpt.mbHapiUse);
        }

        /// <summary>
        /// Applies new alignment options to each display, reinitialises the VPs and resets the
        /// chapter view.
        /// </summary>
        public void OptionsSet2()
        {
            for (int jHalf = 0; jHalf < miHALF_COUNT; jHalf++)
            { mVDisps[jHalf].LayoutArgs.SetAlignmentAbf(mSession.mTrainOpt, mVF.Stys.GetParaFact(Vok.Core.VEntry.Sty.cStys.nParaFactType.MemoCross)); }
            InitializeVP();
            mVF.ShowChapter(mSession, mAct, 0, mUnitOpt.meTrainType, mUI);
        }

        /// <summary>
        /// Index 0 means no word. An entry without a grid position is only marked written.
        /// </summary>
        private void SolveWord(int viAbf)
        {
            if (viAbf == 0) { return; }
            cCrossAbf cwAbf = mCAbfs.mCAbf[viAbf];
            int PosX = cwAbf.miPosX;
            int PosY = cwAbf.miPosY;
            if (PosX <= 0 || PosY <= 0) { cwAbf.mbWritten = true; return; }
            for (int i = 0; i < cwAbf.miLen; i++)
            {
                char Letter = mField.GetFieldSolution(PosX, PosY);
                // Each cell differing from its solution is written, and every placed entry
                // crossing that cell, including this one, gets a mistake. A cell shared by two
                // words charges both.
                if (Letter != mField.GetFieldText(PosX, PosY))
                {
                    mField.SetFieldText(PosX, PosY, Letter);
                    for (int iAbf = 1; iAbf <= mAbfs.Count; iAbf++)
                    {
                        cCrossAbf cwAbf1 = mCAbfs.mCAbf[iAbf];
                        int iX = cwAbf1.miPosX;
                        int iY = cwAbf1.miPosY;
                        if (iX > 0 && iY > 0)
                        {
                            for (int j = 0; j < cwAbf1.miLen; j++)
                            {
                                if (iX == PosX && iY == PosY) { cwAbf1.miMis += 1; }
                                iX += cwAbf1.miDx;
                                iY += cwAbf1.miDy;
                            }
                        }
                    }
                }
                PosX += cwAbf.miDx;
                PosY += cwAbf.miDy;
            }
            cwAbf.mbWritten = true;
        }

        /// <summary>
        /// Marks the named entry as fully mistaken (miMis equals miLen) and selects it from its
        /// beginning to its end. It returns false for an empty or unknown question.
        /// </summary>
        public bool AutoFindCurWord2(string vsCurItemText, bool vbPlayAnswer)
        {
            if (string.IsNullOrEmpty(vsCurItemText)) { return false; }
            cCrossAbf Abf = mUnitOpt.CAbfOfQuestion(vsCurItemText);
            if (Abf == null) { return false; }

            Abf.miMis = Abf.miLen;
            mState.mCurPos.MoveToBeginning(Abf);
            mState.mFixPos.MoveToEnd(Abf);
            return true;
        }

        public void AutoSaveCheck()
        {
            if (mSession.IsAutoSaveDue)
            { SaveUnitLocal(); }
        }

        /// <summary>
        /// The pause window is modal; PauseBegin and PauseEnd bracket it so the paused time stays
        /// out of the stopwatch and shifts the exam offset instead.
        /// </summary>
        public void Pause()
        {
            PauseBegin();
            mSession.W.ShowWPause(new uPause.cShowArgs());
            PauseEnd();
        }

        /// <summary>
        /// Set by PauseBegin and read by PauseEnd, so the two must be called as a pair in that
        /// order.
        /// </summary>
        DateTime mtPauseBeginDate;

        private void PauseBegin()
        {
            mStopWatchQA.SWPause();
            mtPauseBeginDate = DateTime.Now;
        }

        public void PauseEnd()
        {
            // Convert.ToInt32 rounds the seconds to the nearest whole number, so 90.6 s adds 91.
            TimeSpan Span = DateTime.Now.Subtract(mtPauseBeginDate);
            mUnitOpt.ExamOffsetAdd(Convert.ToInt32(Span.TotalSeconds));
            mStopWatchQA.SWResume();
        }

        /// <summary>
        /// Updates the unit's progress before the session stores it.
        /// </summary>
        public void SaveUnitLocal()
        {
            mUnitOpt.CalcProgress();
            mSession.SaveUnit();
        }

        /// <summary>
        /// Gives acoustic feedback for words at the cursor in the current direction once they are
        /// written, and only when they are correct unless audio play mode 11 is 1. It plays the
        /// current direction's displayed word and shows the speaker when that played.
        /// </summary>
        public void PlayCrossAn(cCrossDisplay.PicCreateGraphics vdelPicCreateGraphics, cCrossDisplay.InvalidatePicRect vdelInvalidatePicRect)
        {
            //Akustische Rückmeldung Kreuzworträtsel
            if (mState.miNWords != 0)
            {
                for (int i = 1; i <= mState.miNWords; i++)
                {
                    int iAbf = mState.miWord[i];
                    cCrossAbf Abf = mCAbfs.mCAbf[iAbf];
                    if (Abf.mbWritten && Abf.meDirec == mState.meCurDirec)
                    {
                        if (mSession.mTrainOpt.mhAudioPlayMode[11] == 1 ||
                            Abf.WordIsCorrect(mField, mUnitOpt.meTrainType))
                        {
                            if (PlayCrossAn(mState.DispTextOfCurDirec(), false))
                            { ShowSpeaker(iAbf, true, vdelPicCreateGraphics, vdelInvalidatePicRect); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the answer half for the entry and clears the media view. With vbTestOnly it only
        /// reports whether first audio exists; otherwise it plays and returns the playback result.
        /// </summary>
        private bool PlayCrossAn(int viAbfIndex, bool vbSpeakerClicked, bool vbTestOnly = false)
        {
            MakeHalf(mHalfAnswer, viAbfIndex, true);
            mHalfAnswer.mVP.VEntry = new cVEntry(mHalfAnswer.miLang, mHalfAnswer.msVText, true, true, true, true, mVF, (int)mSession.mTrainOpt.mhDispInfoAbf, false, "");
            mHalfAnswer.mVP.CreateNewFillIns();
            CallPPP(mHalfAnswer, true);
            mSession.Forms.MedShow.Clear();
            if (vbTestOnly)
            {
                return cMedia.HasFirstMx3Audio(mSession, mAct, mVF, mHalfAnswer.mVP, mHalfAnswer.miLang, gM.nCT.AN, mHalfAnswer.msWrdMx, mHalfAnswer.msPhrMx, mHalfAnswer.meCont, mUnitOpt);
            }
            return PlayFirstMx3(mHalfAnswer, gM.nCT.AN, true, vbSpeakerClicked);
        }

        /// <summary>
        /// Paints at once only when the graphics delegates are given. SolveAllCross passes false
        /// and relies on a later full refresh.
        /// </summary>
        private void ShowSpeaker(int viAbfIndex, bool vbPaintImmediately = true,
            cCrossDisplay.PicCreateGraphics vdelPicCreateGraphics = null, cCrossDisplay.InvalidatePicRect vdelInvalidatePicRect = null)
        {
            cCrossPos Pos = new cCrossPos();
            Pos.MoveToSpeaker(mCAbfs.mCAbf[viAbfIndex]);
            cCrossFieldSpeaker Speaker = mField.Speaker(Pos);
            if (Speaker != null) { Speaker.mbSpeakerVisible = true; }
            if (vbPaintImmediately)
            { mDisplay.PaintOrInvalidateField(vdelPicCreateGraphics, vdelInvalidatePicRect, mSession.mColors, mVF.Stys, mField, Pos.X, Pos.Y, false, false, (cUnitOpt)mUnitOpt); }
        }

        /// <summary>
        /// Undoes a found search word: its C position is cleared, bridges are rebuilt, and the host
        /// repaints while mbDeleteBridge is true. The flag is reset right after the callback, so
        /// the order of these lines matters.
        /// </summary>
        public string SearchBackToSearch2(string vsFoundItem)
        {
            if (string.IsNullOrEmpty(vsFoundItem)) { return null; }
            cCrossAbf cwAbf = mUnitOpt.CAbfOfQuestion(vsFoundItem);
            if (cwAbf == null) { return null; }

            mState.mCurPos.MoveToCBeginning(cwAbf);
            mState.mFixPos.MoveToCEnd(cwAbf);
            cwAbf.miCPosX = 0;
            cwAbf.miCPosY = 0;
            mUnitOpt.RefreshBridges();
            mState.mbDeleteBridge = true;
            mState.mLights.Clear();
            mdelShowPosition(true);
            mState.mbDeleteBridge = false;
            mState.ClearFix();
            return cwAbf.msQuestion;
        }

        /// <summary>
        /// Plays the question-side media of the search word under the cursor, but only when audio
        /// play mode 9 is 1. Errors go to the developer message.
        /// </summary>
        public void SearchPlayAnswer2()
        {
            try
            {
                if (mSession.mTrainOpt.mhAudioPlayMode[9] != 1) { return; }
                int iAbf = mUnitOpt.CAbfOfState();
                if (iAbf == 0) { return; }

                int jHalf = 0;
                cHalf Half = mHalfs[jHalf];
                MakeHalf(Half, iAbf, true);
                Half.mVP.VEntry = new cVEntry(Half.miLang, Half.msVText, true, true, true, true, mVF, (int)mSession.mTrainOpt.mhDispInfoAbf, false, "");
                Half.mVP.CreateNewFillIns();
                CallPPP(Half, true);
                mSession.Forms.MedShow.Clear();
                PlayFirstMx3(Half, gM.nCT.QU, true, false);
            }
            catch (Exception ex) { gM.ErrorMsgDev(ex); }
        }

        public void PicCrossword_Paint(System.Drawing.Graphics g, bool vbShowMistakes)
        {
            mDisplay.PaintAll(mSession.mColors, g, mVF.Stys, mField, mState.mbDeleteBridge, vbShowMistakes, mUnitOpt);
        }

        /// <summary>
        /// A disabled panel is cleared to its background, and a panel with no selected question
        /// paints nothing.
        /// </summary>
        public void PicText_Paint(cGraphicsUI vGraphics, int vjHalf)
        {
            cVDispUI VShow = mVDisps[vjHalf];
            if (!VShow.AllowPaint) { vGraphics.Clear(VShow.BackColor); return; }
            if (mState.miDispText[vjHalf] <= 0) { return; } //No question selected

            cHalf Half = mHalfs[vjHalf];
            gM.nCT eCT = Half.meCT;
            bool bIsTrans = (Half.meCont == gM.nAbfCont.Translation);

            cVPPaintArgs Args = new cVPPaintArgs(Half.mVP, eCT, false, vGraphics, 0, 0, VShow.LayoutArgs, cVPPaintArgs.nOutOfCanvasAction.PrintIfPartlyVisible, VShow.ClientSize.Width, VShow.ClientSize.Height, bIsTrans, Half.msTransMx, "", false, false, true, true, 1, VShow.BackColor, null, -1);
            VShow.Paint(Args);
        }

        public void PicSpecialChar_Paint(Graphics g)
        {
            if (mSpecialChar != null) { mSpecialChar.Paint(g, mVF.Stys, mSession.mColors); }
        }

        /// <summary>
        /// Scroll events raised while the display is setting up its scroll bar are ignored.
        /// </summary>
        public void VscText_ValueChanged(int vjPic)
        {
            if (!mVDisps[vjPic].IgnoreScrollBarValueChanged) { mVDisps[vjPic].Invalidate(); }
        }

        private void ClearVP()
        {
            for (int j = 0; j < miHALF_COUNT; j++) { mHalfs[j].mVP.Clear(); }
        }

        /// <summary>
        /// Chooses the list font from the entries' directions. With only Lang1ToLang2 entries index
        /// 1 is used, with none of them index 2, and with a mix index 0.
        /// </summary>
        public string SetLstStyle()
        {
            int CntWrd = 0;
            int CntAll = 0;
            for (int i = 1; i <= mAbfs.Count; i++)
            {
                if (mAbfs.mAbf[i].meDirec == cAbf.nDirec.Lang1ToLang2) { CntWrd += 1; }
                else { CntAll += 1; }
            }
            int iWhich = 0;
            if (CntAll == 0) { iWhich = 1; }
            else if (CntWrd == 0) { iWhich = 2; }
            else { iWhich = 0; }
            return mVF.Stys.ValidStyMain(mVF.miDefStyWrd[iWhich]).msFontName;
        }

        /// <summary>
        /// Special characters are needed when either language's special-character string has
        /// content.
        /// </summary>
        public bool SpecialCharRequired
        {
            get
            { return gV.StrHasContent(mVF.msSpecialChar[1]) || gV.StrHasContent(mVF.msSpecialChar[2]); }
        }

        public void SpecialCharInit()
        {
            if (mSpecialChar != null) { mSpecialChar.Initialize(mVF); }
        }

        public bool ImeFieldRequired
        {
            get
            { return mField.ContainsEastAsianChars; }
        }

        public int PolygonsCount
        {
            get
            { return mField.miPolygons; }
        }
        /// <summary>
        /// Derives the direction count from the cell polygon: 4 gives 2, 6 gives 3, and 8 gives 4.
        /// Any other value reports an unexpected case and falls back to 2.
        /// </summary>
        public int DirecCount
        {
            get
            {
                switch (mField.miPolygons)
                {
                    case 4: return 2;
                    case 6: return 3;
                    case 8: return 4;
                    default: gM.UnexpectedCase(""); return 2;
                }
            }
        }

        /// <summary>
        /// Unit types other than Search and Cross map to the overview topic.
        /// </summary>
        public cHelp.nTopic HelpTopic
        {
            get
            {
                switch (mUnitOpt.meTrainType)
                {
                    case gM.nTT.Search: return cHelp.nTopic.SearchPuzzle;
                    case gM.nTT.Cross: return cHelp.nTopic.Crossword;
                    default: return cHelp.nTopic.Crossword_Overview_OLD;
                }
            }
        }

        public string Title
        {
            get
            {
                if (mUnitOpt != null)
                { return mUnitOpt.NameOfTrainType(mUI); }
                else
                { return ""; }
            }
        }

        /// <summary>
        /// Drops the search anchor, so the selection collapses to the cursor.
        /// </summary>
        public void ClearFixState()
        {
            mState.ClearFix();
        }

    }
}
