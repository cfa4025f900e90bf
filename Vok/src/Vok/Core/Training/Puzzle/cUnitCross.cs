/*
 * Runs a crossword or word-search training unit over three parts: the per-word answer records in
 * mCAbfs, the letter grid in mField and the cursor and selection in mState. It saves and loads all
 * three in that fixed order. It also moves the cursor, enters letters, counts progress and draws
 * bridges. Answer records are read only at indices miToEnter + 1 through mAbfs.Count. Writing
 * direction comes from MoveBackward, which the cursor methods call before each step. Init must
 * supply the styles before MoveBackward runs on a style-sensitive field.
 */
using System;
using Vok.Core.Tutorial;
using Vok.Core.Upgrade;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Training.Puzzle
{
    public class cUnitCross : cUnitOpt
    {
        /// <summary>
        /// Stores the style collection that MoveBackward reads when the field is style-sensitive,
        /// so it must be called before any cursor work on such a field.
        /// </summary>
        internal void Init(cStys vStys)
        {
            mStys = vStys;
        }

        /// <summary>
        /// Reads the VT2 format in the same order as SaveSpecific: answers, then field, then state.
        /// Tutorial units then read their tutorial data as well. The data version argument is not
        /// used.
        /// </summary>
        protected override void LoadVT2Specific(cInput vInput, int viDataVersionDummy, cTutorial vTutorial)
        {
            if (!gM.AssertTrue(true)) return;
            mCAbfs.LoadVT2(vInput);
            mField.LoadVT2(vInput);
            mState.LoadVT2(vInput);
            if (mbIsTutUnit) vTutorial.LoadVT2Unit(vInput);
        }

        /// <summary>
        /// The order answers, field, state must match LoadSpecific, because the reader takes the
        /// stream in sequence.
        /// </summary>
        protected override void SaveSpecific(cDataWriter vDwr)
        {
            mCAbfs.Save(vDwr);
            mField.Save(vDwr);
            mState.Save(vDwr);
        }

        protected override void LoadSpecific(cDataReader vDrd)
        {
            mCAbfs.Load(vDrd);
            // The field load is given the answers that were just loaded and the train type, so
            // mCAbfs has to be read before mField.
            mField.Load(vDrd, mCAbfs, meTrainType);
            mState.Load(vDrd);
        }

        internal void ResetState()
        {
            // Search mode puts the cursor at the top-left and clears the selection anchor. Other
            // modes start on the last answer record and take its step and direction.
            if (meTrainType == gM.nTT.Search)
            {
                mField.PositionTopLeft(mState.mCurPos);
                mState.ClearFix();
                mState.mbDeleteBridge = false;
            }
            else
            {
                cCrossAbf tAbf = mCAbfs.mCAbf[mAbfs.Count];
                // A backward-written word starts the cursor on its end cell, so typing runs toward
                // the start.
                if (MoveBackward(tAbf))
                    mState.mCurPos.MoveToEnd(tAbf);
                else
                    mState.mCurPos.MoveToBeginning(tAbf);
                mState.SetDiff(tAbf.miDx, tAbf.miDy);
                mState.meCurDirec = tAbf.meDirec;
                mState.mbDeleteBridge = false;
            }
        }

        // I now use the hash code of questions to identify the identity abfs. 
        // The questions should be unique for each abf, but due to a bug it was not always like that
        // Repair: Add blanks to non-unique questions.

        internal void ModifyTwins()
        {
            // Indexed like mCAbf, so it needs Count + 1 slots to hold index Count. Slots up to
            // miToEnter stay unused.
            var tQuestionHash = new long[mAbfs.Count + 1];
            for (var i = mCAbfs.miToEnter + 1; i <= mAbfs.Count; i++)
                tQuestionHash[i] = gV.GetInt64HashFromString(mCAbfs.mCAbf[i].msQuestion);
            // Each question is compared with all earlier ones. On a match a blank is appended and
            // the scan restarts. For example, three questions "a" become "a", "a " and "a  ": the
            // third gains one blank against the first, then a second blank against "a ".
            for (var i1 = mCAbfs.miToEnter + 2; i1 <= mAbfs.Count; i1++)
            {
                var tAbf1 = mCAbfs.mCAbf[i1];
                var tIsNotUnique = false;
                do
                {
                    // The do-loop ends only after a full pass over the earlier questions finds no
                    // equal one.
                    tIsNotUnique = true;
                    // The hash comparison is a cheap filter, and the string comparison confirms
                    // the match, so a hash collision alone never adds a blank.
                    for (var i2 = mCAbfs.miToEnter + 1; i2 < i1; i2++)
                        if (tQuestionHash[i2] == tQuestionHash[i1] && mCAbfs.mCAbf[i2].msQuestion == tAbf1.msQuestion)
                        {
                            tAbf1.msQuestion = tAbf1.msQuestion + " ";
                            tQuestionHash[i1] = gV.GetInt64HashFromString(tAbf1.msQuestion);
                            tIsNotUnique = false;
                            break;
                        }
                }
                while (!tIsNotUnique);
            }
        }

        internal override void CalcProgress()
        {
            // Search mode gives completed over total times 100, or 0 when there are no tasks; for
            // example, 3 of 12 gives 25. Cross mode scales the field's Progress1 and clamps it to
            // 0 to 100. Other train types leave mfProgress unchanged.
            switch (meTrainType)
            {
                case gM.nTT.Search:
                    {
                        int tComplWords = TasksCompletedCount, tTotWords = TaskCount;
                        mfProgress = tTotWords <= 0 ? 0F : (float)tComplWords / tTotWords * 100F;
                    }

                    break;

                case gM.nTT.Cross:
                    mfProgress = gV.MinMaxSng((float)(mField.Progress1() * 100F), 0F, 100F);

                    break;
            }
        }

        /// <summary>
        /// Counts the answer indices miToEnter + 1 through Count, the same range every loop here
        /// uses.
        /// </summary>
        internal int TaskCount => mAbfs.Count - mCAbfs.miToEnter;

        internal int TasksCompletedCount
        {
            get
            {
                var tiCount = 0;
                // Search mode counts answers with a positive miCPosX. Cross mode counts answers
                // the field reports as fully entered. Any other type is reported through
                // UnexpectedCase and yields -1.
                switch (meTrainType)
                {
                    case gM.nTT.Search:
                        {
                            for (int i3 = mCAbfs.miToEnter + 1, loopTo = mAbfs.Count; i3 <= loopTo; i3++)
                                if (mCAbfs.mCAbf[i3].miCPosX > 0)
                                    tiCount += 1;
                            break;
                        }
                    case gM.nTT.Cross:
                        {
                            for (int i31 = mCAbfs.miToEnter + 1, loopTo1 = mAbfs.Count; i31 <= loopTo1; i31++)
                                if (mCAbfs.mCAbf[i31].WordIsFullyEntered(mField, meTrainType))
                                    tiCount += 1;
                            break;
                        }

                    default:
                        {
                            gM.UnexpectedCase("");
                            tiCount = -1;
                            break;
                        }
                }

                return tiCount;
            }
        }

        /// <summary>
        ///     Returns the abf of the beginning and end of the selection
        /// </summary>
        internal int CAbfOfState()
        {
            // Returns the first index where the answer begins at the cursor and ends at the fix
            // position, so a selection matches only when it is dragged from the word's first cell
            // to its last. Returns 0 when none match.
            for (int i = mCAbfs.miToEnter + 1, loopTo = mAbfs.Count; i <= loopTo; i++)
            {
                var tAbf = mCAbfs.mCAbf[i];
                if (tAbf.IsFirstPos(mState.mCurPos) && tAbf.IsLastPos(mState.mFixPos))
                    return i;
            }

            return 0;
        }

        internal cCrossAbf CAbfOfQuestion(string vsQuestion)
        {
            // Matches on the exact question text and returns the first hit, or null. ModifyTwins
            // keeps these texts distinct.
            for (int i = mCAbfs.miToEnter + 1, loopTo = mAbfs.Count; i <= loopTo; i++)
            {
                var tAbf = mCAbfs.mCAbf[i];
                if (tAbf.msQuestion == vsQuestion)
                    return tAbf;
            }

            return null;
        }

        internal bool MoveBackward(cCrossState vState)
        {
            // Applies the direction test at the cursor position, using the state's current step.
            return MoveBackward(vState.mCurPos.X, vState.mCurPos.Y, vState.miCurDx, vState.miCurDy);
        }

        internal bool MoveBackward(cCrossAbf vCAbf)
        {
            // Applies the direction test at the answer's stored position and step.
            return MoveBackward(vCAbf.miPosX, vCAbf.miPosY, vCAbf.miDx, vCAbf.miDy);
        }

        internal bool MoveBackward(int viX, int viY, int viDx, int viDy)
        {
            // Starts as true when the cell's style is right-to-left on a style-sensitive field. It
            // is then flipped if the word's first solution letter is right-to-left, so a
            // right-to-left style with right-to-left letters gives false.
            var tbBackwards = false;
            if (mField.mbStyleSens)
            {
                int tiStyle = mField.GetFieldStyle(viX, viY);
                if (mStys.mSty[tiStyle].mbRightToLeft)
                    tbBackwards = true;
            }

            try
            {
                // Walks back by the step until it reaches a block cell, then steps forward once
                // onto the word's first cell.
                while (mField.GetFieldText(viX, viY) != cCrossField.FieldCharBlock)
                {
                    viX -= viDx;
                    viY -= viDy;
                }

                viX += viDx;
                viY += viDy;
                if (gV.CharIsRightToLeft(mField.GetFieldSolution(viX, viY)))
                    tbBackwards = !tbBackwards;
            }
            catch
            {
            }

            return tbBackwards;
        }

        internal void AdvanceCursor()
        {
            // Moves one cell along the current step, or against it for backward words, and only
            // onto a cell that is not a block.
            int tiAddX = mState.miCurDx, tiAddY = mState.miCurDy;
            if (MoveBackward(mState))
            {
                tiAddX = -tiAddX;
                tiAddY = -tiAddY;
            }

            if (mField.GetFieldText(mState.mCurPos.X + tiAddX, mState.mCurPos.Y + tiAddY) != cCrossField.FieldCharBlock)
                mState.mCurPos.Add(tiAddX, tiAddY);
        }

        internal void EnterTextAndMoveCursor(char vaChar, bool vbSkipChars, bool vbFromImeField, bool vbShowMistakes)
        {
            // Capital-only fields store the uppercased letter. Block cells are never overwritten,
            // but the cursor still advances.
            var taChar = mField.mbCapitals ? char.ToUpper(vaChar) : vaChar;
            // write only if the field is not a block
            if (mField.GetFieldText(mState.mCurPos) != cCrossField.FieldCharBlock)
                mField.SetFieldText(mState.mCurPos, taChar);
            var tbBackwards = MoveBackward(mState);
            // find direction
            var tiAddX = tbBackwards ? -mState.miCurDx : mState.miCurDx;
            var tiAddY = tbBackwards ? -mState.miCurDy : mState.miCurDy;
            // if skip chars: advance cursor until we hit empty field
            if (vbSkipChars && !vbFromImeField)
            {
                while (true)
                {
                    // check if we can move
                    if (!(mField.PositionIsValid(mState.mCurPos.X + tiAddX, mState.mCurPos.Y + tiAddY) && mField.GetFieldText(mState.mCurPos.X + tiAddX, mState.mCurPos.Y + tiAddY) != cCrossField.FieldCharBlock))
                        break;

                    mState.mCurPos.Add(tiAddX, tiAddY);
                    if (vbShowMistakes)
                    {
                        if (mField.GetFieldText(mState.mCurPos) != mField.GetFieldSolution(mState.mCurPos))
                            break;
                    }

                    // An empty cell is where the next letter belongs, so the cursor stops there.
                    if (mField.GetFieldText(mState.mCurPos) == cCrossField.FieldCharSpace)
                        return;
                }
            }
            // else: just advance cursor once
            else
            {
                if (mField.PositionIsValid(mState.mCurPos.X + tiAddX, mState.mCurPos.Y + tiAddY))
                {
                    if (mField.GetFieldText(mState.mCurPos.X + tiAddX, mState.mCurPos.Y + tiAddY) != cCrossField.FieldCharBlock)
                        mState.mCurPos.Add(tiAddX, tiAddY);
                }
            }
        }

        internal bool ShowNextWord(cCrossAbf.nDirec veIDirec)
        {
            var tFirstPos = new cCrossPos();
            // Starts after the word currently shown for this direction and wraps from Count back
            // to miToEnter + 1. When nothing is shown yet, the first candidate checked is
            // miToEnter + 2 and miToEnter + 1 is checked last. Returns false after one full cycle
            // with no unwritten word in that direction.
            int tInitI = mState.miDispText[(int)veIDirec];
            if (tInitI == 0)
                tInitI = mCAbfs.miToEnter + 1;

            var tiI = tInitI;
            do
            {
                tiI += 1;
                if (tiI > mAbfs.Count)
                    tiI = mCAbfs.miToEnter + 1;
                var tAbf = mCAbfs.mCAbf[tiI];
                if (tAbf.meDirec == veIDirec && !tAbf.mbWritten)
                {
                    mState.meCurDirec = veIDirec;
                    mState.mCurPos.MoveToBeginning(tAbf);
                    tFirstPos.MoveToEnd(tAbf);
                    // The direction test uses the state after the move, so a backward word moves
                    // the cursor to its end cell.
                    if (MoveBackward(mState))
                        mState.mCurPos.MoveTo(tFirstPos);
                    return true;
                }
            }
            while (tiI != tInitI);

            return false;
        }

        internal void RefreshBridges()
        {
            // Uses mode 2, which marks answers with both search coordinates entered.
            RefreshBridges(2);
        }

        internal void RefreshBridges(int viSearchMarks)
        {
            // Bridges are always cleared first, so mode 0 leaves none. Mode 1 marks answers whose
            // searched position equals their true position, mode 2 marks answers with both search
            // coordinates nonzero, and mode 3 marks all. Only mode 3 draws non-full bridges. An
            // unknown mode is reported once per answer and draws nothing.
            mField.ClearBridges();
            // Don't write bridges
            if (viSearchMarks == 0)
                return;

            // Write bridges
            // writes full / x bridge depending on search from settings
            bool tbFull = viSearchMarks != 3;
            for (var i = mCAbfs.miToEnter + 1; i <= mAbfs.Count; i++)
            {
                var tAbf = mCAbfs.mCAbf[i];
                var tbWriteBridge = false;
                switch (viSearchMarks)
                {
                    case 1: // mark when search equals input
                        {
                            tbWriteBridge = tAbf.PosEqualsCPos();
                            break;
                        }

                    case 2: // mark when entered search start or end
                        {
                            tbWriteBridge = tAbf.miCPosX != 0 & tAbf.miCPosY != 0;
                            break;
                        }

                    case 3: // mark all
                        {
                            tbWriteBridge = true;
                            break;
                        }

                    default:
                        {
                            gM.UnexpectedCase("");
                            continue;
                        }
                }

                if (tbWriteBridge)
                    mField.WriteBridge(tAbf, tbFull);
            }
        }

        internal bool CurPosCanMoveBy(int viAddX, int viAddY)
        {
            // True when the target cell's text is not empty or the position is valid. Either
            // condition is enough.
            return mField.GetFieldText(mState.mCurPos.X + viAddX, mState.mCurPos.Y + viAddY) != cCrossField.FieldCharEmpty || mField.PositionIsValid(mState.mCurPos.X + viAddX, mState.mCurPos.Y + viAddY);
        }

        internal bool MoveBy(int viAddX, int viAddY, bool vbIsMoveBack = false)
        {
            // Ordinary moves always step. Back moves step only when the target is not a block, and
            // they report whether they stepped.
            if (!vbIsMoveBack || mField.GetFieldText(mState.mCurPos.X + viAddX, mState.mCurPos.Y + viAddY) != cCrossField.FieldCharBlock)
            {
                mState.mCurPos.Add(viAddX, viAddY);
                return true;
            }

            return false;
        }

        internal bool MoveSelectionBy(int viAddX, int viAddY)
        {
            // A fix position at (0,0) counts as unset, so it is first anchored to the cursor
            // before the selection is extended.
            if (mState.mFixPos.IsAtZeroZero)
                mState.mFixPos.MoveTo(mState.mCurPos);
            if (mField.GetFieldText(mState.mFixPos.X + viAddX, mState.mFixPos.Y + viAddY) != cCrossField.FieldCharEmpty || mField.PositionIsValid(mState.mFixPos.X + viAddX, mState.mFixPos.Y + viAddY))
            {
                mState.mFixPos.Add(viAddX, viAddY);
                return true;
            }

            return false;
        }

        internal bool FindNextChar(char vaChar)
        {
            var tPos = mField.FindNextChar(vaChar, mState.mCurPos.X, mState.mCurPos.Y);
            // The field returning the cursor's own position means no other occurrence was found,
            // so nothing changes and false is returned. A found position also clears the
            // selection.
            if (mState.mCurPos.IsEqualTo(tPos))
                return false;

            mState.mCurPos.MoveTo(tPos);
            mState.ClearFix();
            return true;
        }

        internal void CalcDxDy()
        {
            // Right gives (1,0), Down gives (0,1), RightDown gives (1,1) and RightUp gives (1,-1).
            // Other directions keep the old step.
            switch (mState.meCurDirec)
            {
                case cCrossAbf.nDirec.Right:
                    {
                        mState.SetDiff(1, 0);
                        break;
                    }

                case cCrossAbf.nDirec.Down:
                    {
                        mState.SetDiff(0, 1);
                        break;
                    }

                case cCrossAbf.nDirec.RightDown:
                    {
                        mState.SetDiff(1, 1);
                        break;
                    }

                case cCrossAbf.nDirec.RightUp:
                    {
                        mState.SetDiff(1, -1);
                        break;
                    }
            }

            // Index 0 means no word is shown for this direction. A shown reversed word negates the
            // step, so (1,0) becomes (-1,0).
            if (mState.DispTextOfCurDirec() != 0)
            {
                // You wouldn't expect this:
                // When in rev and move the mouse back, the dxdy need to be reversed again, 
                // because writing in rev is the default!
                if (mCAbfs.mCAbf[mState.DispTextOfCurDirec()].mbRev)
                    mState.SetDiff(-mState.miCurDx, -mState.miCurDy);
            }
        }

        internal void CheckWords()
        {
            // For each listed word index in miWord[1..miNWords], walks its miLen cells from the
            // start.
            if (mState.miNWords == 0)
                return;
            var tPos = new cCrossPos();
            for (var tWordI = 1; tWordI <= mState.miNWords; tWordI++)
            {
                var tWordIsCorrect = true;
                var tAbfI = mState.miWord[tWordI];
                var tAbf = mCAbfs.mCAbf[tAbfI];
                tPos.MoveToBeginning(tAbf);
                for (var tLetI = 1; tLetI <= tAbf.miLen; tLetI++)
                {
                    // Only a cell left empty where the solution is not a space clears the flag.
                    // Wrong letters still count as written, and ShowNextWord skips written words.
                    if (mField.GetFieldText(tPos) == cCrossField.FieldCharSpace && mField.GetFieldSolution(tPos) != cCrossField.FieldCharSpace)
                    {
                        tWordIsCorrect = false;
                        break;
                    }

                    tPos.MoveToNextPos(tAbf);
                }

                tAbf.mbWritten = tWordIsCorrect;
            }
        }

        /// <summary>
        ///     Answers for crosses.
        /// </summary>
        internal cCrossAbfs mCAbfs = new cCrossAbfs();
        /// <summary>
        /// Grid holding entered text, solution letters, styles and bridge marks, addressed by X and
        /// Y.
        /// </summary>
        internal cCrossField mField = new cCrossField();
        /// <summary>
        /// Cursor and fix positions, step, current direction, shown word per direction and the list
        /// of words to check.
        /// </summary>
        internal cCrossState mState = new cCrossState();

        /// <summary>
        ///     Styles
        /// </summary>
        private cStys mStys;
    }
}
