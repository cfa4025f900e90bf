/*
 * Filters, selects and bulk-edits the entries of the session's current vocabulary file. Row texts
 * live in mRows, parsed conditions in mConds and parsed edits in mChanges. PrepareShow captures
 * the session's Act and file, and every later call reads mAct, mVF and mShowArgs, so it must run
 * first. FilterRead2 turns row texts into conditions, and FilterApply2 tests each entry and writes
 * the hits into a selection and the Act's filter flags. The chapter-tree path (TocCallCreate2,
 * ApplyToc, MakeSelection2) selects by chapters instead. PrepareChange/ApplyChange and the
 * confirm-then-act pairs for delete and copy work on entries whose filter flag is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Runtime.InteropServices;
using Vok.Core.Frame;
using Vok.Core.Settings;
using Vok.Core.VEntry;
using Vok.Core.Access;

namespace Vok.Core.VF
{
    /// <summary>
    /// Holds no entries of its own: it works on the Act and file captured by the last PrepareShow.
    /// Proceed with vbClearRefs sets them to null, so calls that read mAct or mVF fail until
    /// PrepareShow runs again.
    /// </summary>
    public class uFilter : IuFrameChildChoice
    {
        private cSession mSession;
        private cUI mUI;
        private cShowArgs mShowArgs;
        private cAct mAct;
        private cVF mVF;
        public cTocUI Toc { get { return mToc; } }
        /// <summary>
        /// Client of the current showing, set at the end of PrepareShow. It decides which
        /// selection-mode field of the Act options VFUserOptSelectionMode reads and writes, whether
        /// InitToc keeps the tree and whether SaveSelectionMode records the selection form.
        /// </summary>
        nClient meCall_Client;
        cOS.DialogResult meResult;
        string msResultCaption;
        cTocUI mToc;
        private cSelection mSelection;
        /// <summary>
        /// Boole mode passed to the previous FilterRead2 call. It starts at 0, so the first read
        /// with any other mode reports a change even when the conditions are unchanged.
        /// </summary>
        private int miLastBooleMode;
        /// <summary>
        /// One row per filterable field, rebuilt by FilterPrepare2. FilterHelp and
        /// DgvFilter_ValueCellValidated take indexes into this list, and PrepareChange and
        /// FilterRead2 rely on its order, with last-learned added before age.
        /// </summary>
        List<cFilterRow> mRows = new List<cFilterRow>();
        /// <summary>
        /// Conditions parsed by FilterRead2, in row order, one per comma-separated part.
        /// FilterApply2 relies on conditions of the same field sitting next to each other in this
        /// list.
        /// </summary>
        List<cFilterCond> mConds = new List<cFilterCond>();
        /// <summary>
        /// Edits parsed by PrepareChange and applied by ApplyChange. ApplyChange reads whatever the
        /// last PrepareChange left here, so PrepareChange must run first.
        /// </summary>
        List<cFilterChange> mChanges = new List<cFilterChange>();
        /// <summary>
        /// Builds a new snapshot on every read, so a caller keeps the values from the moment of
        /// reading, even if a later showing resets them.
        /// </summary>
        public cResult Result { get { return new cResult(meResult, msResultCaption); } }
        public int SelectionCount { get { return mSelection.Count; } }
        public bool IsSelectionModeCrit { get { return meCurSelectionMode == nSelectionMode.Crit; } }

        // Initialize...
        public uFilter(cSession vSession)
        {
            mSession = vSession;
            // The UI object is cached here and replaced only by UIChanged2. Resource texts and
            // message boxes go through this copy.
            mUI = mSession.mUI;
            mSelection = new cSelection();
            mRows.Clear();
        }
        public void New2(cTocUI vToc)
        {
            mToc = vToc;
        }
        public void PrepareShow(cShowArgs vArgs)
        {
            // The Frame's chapter tree is rebuilt on each showing; for the same file its choice is kept first,
            // also when an evaluation has marked the tree out of date (it still holds its chapters)
            if (meCall_Client == nClient.Frame && mAct == mSession.Act && mToc.HasChaps)
                SetChapState();
            // The chapter-state check above must see the previous showing's client and Act, so
            // these fields are overwritten only after it. meCall_Client is updated last for the
            // same reason.
            mShowArgs = vArgs;
            mAct = mSession.Act;
            mVF = mAct.mVF;

            // The result starts each showing as None with an empty caption. If neither OK2 nor
            // Cancel2 is called, Result reports None.
            meResult = cOS.DialogResult.None;
            msResultCaption = "";

            meCall_Client = vArgs.Client;
        }
        public void InitToc()
        {
            // Resets the tree's calculation flag, hover item and multi-select each time it is
            // shown. The chapter tree is kept only for the Frame client, whose chapter state
            // PrepareShow saved; every other client starts from an empty tree.
            mToc.IsCalculating = false;
            mToc.ClearMouseOverTocItem();
            mToc.AllowMouseMoveMultiSelect = false;

            if (meCall_Client != nClient.Frame)
                mToc.Clear();
        }
        public void InitStatus()
        {
            // Shows zero selected entries in the status until MakeSelection2 stores the real
            // count.
            mSession.mStatus.miSelected = 0;
            mSession.ShowStatus();
        }
        public void UIChanged2()
        {
            mUI = mSession.mUI;
        }

        // Execute...
        public cPrepareChangeResult PrepareChange()
        {
            // Rebuilds mChanges from every row whose change text is not empty and skips read-only
            // fields. It writes each normalised text back into its row; InvalidateTable reports
            // that at least one row was rewritten. Example: a numeric row holding '=+5' becomes an
            // Add change, and its cell reads '+ ' followed by 5 as formatted by CultStr.
            mChanges.Clear();
            bool bInvalidateTable = false;
            bool bHasLastLearned = false;
            bool bHasAge = false;
            foreach (cFilterRow y in mRows)
            {
                if (!y.IsChangeValueEmpty)
                {
                    // The age and last-learned flags are set before the read-only test, so a
                    // non-empty text in either row counts toward the conflict check below, even if
                    // that field cannot be changed.
                    gM.nFT eField = y.FieldType;
                    if (eField == gM.nFT.ResultsAge)
                        bHasAge = true;
                    else if (eField == gM.nFT.ResultsLastLearned)
                        bHasLastLearned = true;

                    // Read-only fields are skipped here without a message. ApplyChange treats a
                    // read-only change as an unexpected case.
                    if (!cFilterRow.IsFieldReadOnly(eField))
                    {
                        cFilterChange oChange;
                        // Numeric and date rows share the numeric parser, which handles operators
                        // and date text. All other rows get a string change that replaces or
                        // appends text.
                        if (y.IsNumeric | y.IsDate)
                            oChange = PrepareChangeCreateNumericChange(y);
                        else
                            oChange = PrepareChangeCreateStringChange(y);
                        mChanges.Add(oChange);
                        if (y.ChangeValue != oChange.msCorrectedCell)
                        {
                            y.ChangeValue = oChange.msCorrectedCell;
                            bInvalidateTable = true;
                        }
                    }
                }
            }

            // No usable change was found. The caller gets the hint text, CanExecuteChange false
            // and no row to focus.
            if (mChanges.Count == 0)
            {
                string sMessage = mUI.Res(1538, "Bitte geben Sie an, wie die ausgewählten V+einträge geändert werden sollen!");
                return new cPrepareChangeResult(bInvalidateTable, false, sMessage, -1);
            }
            else
            {
                // Age and last learned are two views of one date, so changes to both cannot be
                // applied together. The change is refused and the caller is pointed at the first
                // row of either type.
                if (bHasAge & bHasLastLearned)
                {
                    string sMessage = mUI.Res(1539, "Bitte beachten Sie, dass 'Alter' und 'Letztes Lerndatum' eines V+eintrags immer direkt zusammenhängen (z.B. 'Letztes Lerndatum' vorgestern = 'Alter' 2 Tage).")
                                + " " + mUI.Res(1540, "Sie können daher nur in einer Zeile eine Änderung angeben.");
                    int iFocusChangeRow = -1;
                    // Stops at the first row whose field is age or last learned. FilterPrepare2
                    // adds last learned before age, so the last-learned row is the one normally
                    // focused.
                    for (int index = 0; index < mRows.Count; index++)
                    {
                        gM.nFT eRow = mRows[index].FieldType;
                        if (eRow == gM.nFT.ResultsLastLearned | eRow == gM.nFT.ResultsAge)
                            iFocusChangeRow = index;
                        if (iFocusChangeRow >= 0)
                            break;
                    }
                    return new cPrepareChangeResult(bInvalidateTable, false, sMessage, iFocusChangeRow);
                }
                else
                    return new cPrepareChangeResult(bInvalidateTable, true);
            }
        }
        /// <summary>
        /// Parses a numeric or date change text. An optional leading '=' is dropped. A leading '+',
        /// '*' or '/' picks Add, Multiply or Divide, and a leading '- ' with a space picks
        /// Subtract; otherwise the action stays SetNew. Example: '- 3' gives Subtract with operand
        /// text '- ' and value 3. '-3' without the space does not match the subtract test and stays
        /// a SetNew.
        /// </summary>
        private cFilterChange PrepareChangeCreateNumericChange(cFilterRow xIRow)
        {
            cFilterChange NewChange = new cFilterChange(xIRow.FieldType, xIRow.CatTableName);
            string sChange = xIRow.ChangeValueTrim;
            NewChange.meAction = cFilterChange.nChangeAction.SetNew;
            string sOperand = "";
            if (sChange.StrBeginsWithB('='))
            {
                sChange = sChange.Substring(1).Trim();
            }
            // Only the first character is tested for an operator. The operator is kept with one
            // trailing space in sOperand, so the corrected cell shows it in a uniform form such as
            // '* 2'.
            if (sChange.StrHasContent() && ("+*/").StrContains(sChange[0]))
            {
                switch (sChange[0])
                {
                    case '+':
                        NewChange.meAction = cFilterChange.nChangeAction.Add;
                        break;
                    case '*':
                        NewChange.meAction = cFilterChange.nChangeAction.Multiply;
                        break;
                    case '/':
                        NewChange.meAction = cFilterChange.nChangeAction.Divide;
                        break;
                }
                sOperand = sChange.Substring(0, 1) + " ";
                sChange = sChange.Substring(1).Trim();
            }
            // The space is part of the test, so a minus directly followed by digits is left for
            // the number parser as a negative value.
            if (sChange.StrBeginsWithB("- "))
            {
                NewChange.meAction = cFilterChange.nChangeAction.Subtract;
                sOperand = "- ";
                sChange = sChange.Substring("- ".Length);
            }

            double dbl = 0;
            sChange.Trim().ToLower();
            // Yes/no words count as 1 and 0, and the cell is rewritten to TRUE or FALSE behind any
            // operator. A bookmark can therefore be set with 'yes' as well as with 1.
            if (PrepareChangeTextHasValueTrue(sChange))
            {
                dbl = 1;
                sChange = sOperand + "TRUE";
            }
            else if (PrepareChangeTextHasValueFalse(sChange))
            {
                dbl = 0;
                sChange = sOperand + "FALSE";
            }
            else if (xIRow.IsDate)
            {
                // On a date row, only a plain set is read as a date. With an operator the text is
                // read as a plain number, so '+ 14' on a date row carries 14, not a date.
                if (NewChange.meAction == cFilterChange.nChangeAction.SetNew)
                {
                    dbl = sChange.CultDtm().DblOfDtm();
                    sChange = sOperand + sChange.CultDtm().CultStr(false);
                }
                else
                {
                    dbl = sChange.CultDbl();
                    sChange = sOperand + sChange.CultDbl().CultStr();
                }
            }
            else
            {
                dbl = sChange.CultDbl();
                sChange = sOperand + sChange.CultDbl().CultStr();
            }
            // The change's variable type decides which value field is filled. Int and date types
            // go through Convert.ToInt32, which rounds halves to even, so 2.5 becomes 2 and 3.5
            // becomes 4.
            switch (NewChange.meVarType)
            {
                case cFilterCond.nVarType.Int:
                case cFilterCond.nVarType.Dtm:
                    NewChange.miValInteger = Convert.ToInt32(dbl);
                    break;
                case cFilterCond.nVarType.Dbl:
                    NewChange.mdValDouble = dbl;
                    break;
            }

            // The corrected text goes back to PrepareChange, which puts it in the row if it
            // differs from what was typed.
            NewChange.msCorrectedCell = sChange;
            return NewChange;
        }
        /// <summary>
        /// Checks the trimmed, lower-cased text against English words and localised resource words.
        /// The resource texts are compared exactly as Res returns them, without lower-casing.
        /// </summary>
        bool PrepareChangeTextHasValueTrue(string vsText)
        {
            string sCompare = vsText.Trim().ToLower();
            return sCompare == "true" || sCompare == "yes" || sCompare == "y" || sCompare == "set" || sCompare == "with"
                    || sCompare == mUI.Res(1528, "wahr") || sCompare == mUI.Res(1529, "ja") || sCompare == mUI.Res(1530, "j{{a}}")
                    || sCompare == mUI.Res(1531, "gesetzt") || sCompare == mUI.Res(1532, "mit");
        }
        bool PrepareChangeTextHasValueFalse(string vsText)
        {
            string sCompare = vsText.Trim().ToLower();
            return sCompare == "false" || sCompare == "no" || sCompare == "not set" || sCompare == "without"
                    || sCompare == mUI.Res(1533, "falsch") || sCompare == mUI.Res(1534, "nein") || sCompare == mUI.Res(1535, "n{{ein}}")
                    || sCompare == mUI.Res(1536, "nicht gesetzt") || sCompare == mUI.Res(1537, "ohne");
        }
        /// <summary>
        /// Builds a string change. A leading '+' with one optional space means append (Add);
        /// anything else replaces the text. When the text holds two or more quotes, only what lies
        /// between the first and the last quote is kept. Example: "+ 'abc'" gives Add with value
        /// abc and cell "+ 'abc'", and a bare abc becomes "'abc'". A text with a single quote keeps
        /// it inside the value.
        /// </summary>
        private cFilterChange PrepareChangeCreateStringChange(cFilterRow xIRow)
        {
            cFilterChange NewChange = new cFilterChange(xIRow.FieldType, xIRow.CatTableName);
            string sChange = xIRow.ChangeValueTrim;
            string sOperand;
            if (!sChange.StrBeginsWithB('+'))
            {
                NewChange.meAction = cFilterChange.nChangeAction.SetNew;
                sOperand = "";
            }
            else
            {
                NewChange.meAction = cFilterChange.nChangeAction.Add;
                sChange = sChange.Substring(1);
                if (sChange.StrBeginsWithB(' '))
                    sChange = sChange.Substring(1);
                sOperand = "+ ";
            }

            int iLStart = sChange.IndexOf('\'');
            int iLEnd = sChange.LastIndexOf('\'');
            if (iLEnd > iLStart)
            {
                iLStart += "'".Length;
                sChange = sChange.Substring(iLStart, iLEnd - iLStart);
            }
            NewChange.msValStr = sChange;
            sChange = sOperand + "'" + sChange + "'";

            NewChange.msCorrectedCell = sChange;
            return NewChange;
        }
        /// <summary>
        /// Applies every prepared change to each entry whose filter flag is set, calls Update on
        /// the entry and returns how many entries were visited. An exception is shown through
        /// ErrorMsgDev and the count reached so far is returned. The cursor is restored in the
        /// finally block in every case.
        /// </summary>
        public int ApplyChange()
        {
            int iVEntries = 0;
            try
            {
                gM.OS.CursorSetHourglass();

                // possibly count from the start of today:
                DateTime dtmNow;
                if (gV.Confirm())
                    dtmNow = DateTime.Now.Date;
                else
                    dtmNow = DateTime.Now;
                // Reference point for age changes, as the numeric form of now or of today's start,
                // depending on the gV.Confirm() branch above.
                double dblMaxDays = dtmNow.DblOfDtm();

                // preparations for learning result changes
                bool bHasLearnResultChanges = false;
                bool bHasTutorChanges = false;
                // Pre-scan so that result and tutor records are looked up only when a change needs
                // them. Learning-result changes fetch the record by the entry's hash with true as
                // the second argument. The tutor lookup keeps no reference here.
                foreach (cFilterChange fc in mChanges)
                {
                    gM.nFT eFT = fc.meFT;
                    switch (eFT)
                    {
                        case gM.nFT.ResultsValue:
                        case gM.nFT.ResultsLastLearned:
                        case gM.nFT.ResultsFirstLearned:
                        case gM.nFT.ResultsAge:
                        case gM.nFT.ResultsUnits:
                            bHasLearnResultChanges = true;
                            break;
                        case gM.nFT.TutNextDate:
                        case gM.nFT.TutPos:
                        case gM.nFT.TutBox:
                            bHasTutorChanges = true;
                            break;
                    }
                }

                // apply all changes to the V+entries
                foreach (cVoc oV in mVF.Vocs)
                {
                    // Entries without a filter-sort item or with Filter false are left untouched
                    // and not counted.
                    cFilterSort oFS = mAct.mFilterSorts.ItemOfVocID(oV.ID);
                    if (oFS != null && oFS.Filter)
                    {
                        cTrainResult oRes = null;
                        if (bHasLearnResultChanges | bHasTutorChanges)
                        {
                            long lHash = oV.Hash;
                            if (bHasLearnResultChanges)
                                oRes = mSession.mUser.mTrainResults.ItemOfHash(lHash, true);

                            if (bHasTutorChanges)
                                mAct.mTutResults.ItemOfVocID(oV.ID, true);
                        }

                        // Counted before the changes run, so an entry that throws partway is
                        // already included in the returned count.
                        iVEntries++;
                        foreach (cFilterChange fc in mChanges)
                        {
                            // change only columns that are changeable
                            if (cFilterRow.IsFieldReadOnly(fc.meFT))
                            {
                                gM.UnexpectedCase();
                                continue;
                            }
                            gM.nFT eFT = fc.meFT;
                            switch (eFT)
                            {
                                case gM.nFT.UserBook:
                                    // The bookmark is treated as 0 or 1. The change result is
                                    // clamped to 0..1, and the bookmark ends up set exactly when
                                    // the clamped value is 1; an Add that pushes a set bookmark to
                                    // 2 leaves it set.
                                    int iNew = fc.ApplyToInteger(oFS.Bookmark ? 1 : 0);
                                    oFS.Bookmark = 1 == gV.MinMaxInt(iNew, 0, 1);
                                    break;
                                case gM.nFT.ResultsValue:
                                    int iResult = fc.ApplyToInteger(oRes.Value);
                                    // Learning values are clamped to 0..100 before the byte cast,
                                    // so the cast cannot wrap.
                                    oRes.Value = (byte)gV.MinMaxInt(iResult, 0, 100);
                                    break;
                                case gM.nFT.ResultsAge:
                                    {
                                        // Age is not stored. It is worked out as reference minus
                                        // last-learned, the change is applied to that age, and
                                        // last-learned is set back to reference minus the new age.
                                        // Example: age 10 changed to 15 moves last-learned five
                                        // days earlier. Negative results are clamped to 0, so
                                        // last-learned never lands after the reference point.
                                        double dblChange = 0;
                                        if (gV.Confirm()) // then age depends on date:
                                            dblChange = fc.ApplyToDouble(dblMaxDays - oRes.LastLearned.Date.DblOfDtm());
                                        else
                                            dblChange = fc.ApplyToDouble(dblMaxDays - oRes.LastLearned.DblOfDtm());
                                        if (gV.Confirm())
                                            dblChange = Math.Round(dblChange);
                                        oRes.LastLearned = gV.DtmOfDbl(dblMaxDays - Math.Max(0, dblChange));
                                        break;
                                    }
                                case gM.nFT.ResultsFirstLearned:
                                    {
                                        // Unlike age, the first-learned change works on the
                                        // numeric date itself, so an Add of 14 moves the date 14
                                        // days later. With gV.Confirm() true, the time of day is
                                        // dropped and the result rounded to whole days.
                                        double dblChange = 0;
                                        if (gV.Confirm()) // then age depends on date:
                                            dblChange = fc.ApplyToDouble(oRes.FirstLearned.Date.DblOfDtm());
                                        else
                                            dblChange = fc.ApplyToDouble(oRes.FirstLearned.DblOfDtm());
                                        if (gV.Confirm())
                                            dblChange = Math.Round(dblChange);
                                        oRes.FirstLearned = gV.DtmOfDbl(dblChange);
                                        break;
                                    }
                                case gM.nFT.ResultsLastLearned:
                                    {
                                        // Same scheme as first-learned: the change is applied to
                                        // the numeric date, and the result is rounded to a whole
                                        // day when gV.Confirm() is true.
                                        double dblChange = 0;
                                        if (gV.Confirm()) // then age depends on date:
                                            dblChange = fc.ApplyToDouble(oRes.LastLearned.Date.DblOfDtm());
                                        else
                                            dblChange = fc.ApplyToDouble(oRes.LastLearned.DblOfDtm());
                                        if (gV.Confirm())
                                            dblChange = Math.Round(dblChange);
                                        oRes.LastLearned = gV.DtmOfDbl(dblChange);
                                        break;
                                    }
                                case gM.nFT.ResultsUnits:
                                    {
                                        // Unit counts are clamped to 0..Int16.MaxValue, so the
                                        // short cast cannot wrap.
                                        int iChange = fc.ApplyToInteger(oRes.UnitCount);
                                        oRes.UnitCount = (short)gV.MinMaxInt(iChange, 0, Int16.MaxValue);
                                        break;
                                    }
                                // These fields are accepted as changes but nothing is written to
                                // the entry.
                                case gM.nFT.TutBox:
                                case gM.nFT.VocCreated:
                                case gM.nFT.VocChanged:
                                    break;
                                case gM.nFT.CatRef:
                                    // Only entries that already have a reference in this category
                                    // are edited; entries without one are left as they are.
                                    cCatRef oRef = oV.RefObj(fc.msCatTableName);
                                    if (oRef != null)
                                    {
                                        oRef.RefTextForDisplayEditAndExport = fc.ApplyToString(oRef.RefTextForDisplayEditAndExport);
                                    }
                                    break;
                                // not available in changes:
                                default:
                                    gM.UnexpectedCase();
                                    break;
                            }
                        }
                        // apply changes to the V+entry object
                        oV.Update();
                    }
                }

                // A non-zero count clears the chapter tree, so its counts and statistics are
                // rebuilt from the changed data.
                if (iVEntries > 0)
                    mToc.Clear();
                // The singular message is used for exactly one entry. Every other count, zero
                // included, uses the plural text with the number filled in by Tx.
                if (iVEntries == 1)
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1542, "Die Änderungen wurden an 1 V+eintrag durchgeführt."),
                                                cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                else
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1543, "Die Änderungen wurden an ~1 V+einträgen durchgeführt.").Tx(iVEntries.CultStr()),
                                                cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);
            }
            finally
            {
                gM.OS.CursorSetDefault();
            }
            return iVEntries;
        }

        /// <summary>
        /// Returns true only when the user answers Yes. A count of zero or less shows why there is
        /// nothing to delete and returns false without asking. A count at least as large as the
        /// file's asks about deleting all entries. The default button is Button3, so pressing Enter
        /// does not delete.
        /// </summary>
        public bool ConfirmDelete(int viFilterCount)
        {
            if (viFilterCount <= 0)
            {
                if (mVF.VocCount == 0)
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1548, "Diese V+datei enthält noch keine V+einträge!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                else
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1549, "Die aktuellen Auswahlkriterien treffen auf keinen V+eintrag in dieser V+datei zu!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return false;
            }

            string sMessage = null;
            if (viFilterCount >= mVF.VocCount)
                sMessage = mUI.Res(1544, "Sind Sie sicher, dass Sie alle V+einträge dieser V+datei unwiderruflich löschen möchten?");
            else if (viFilterCount == 1)
                sMessage = mUI.Res(1545, "Sind Sie sicher, dass Sie den ausgewählten V+eintrag unwiderruflich löschen möchten?");
            else
                sMessage = mUI.Res(1546, "Sind Sie sicher, dass Sie die ausgewählten ~1 V+einträge unwiderruflich löschen möchten?")
                                .Tx(viFilterCount.CultStr());
            return gM.OS.MsgBox(sMessage, mUI.Res(1547, "V+einträge löschen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) == cOS.DialogResult.Yes;
        }
        public int DeleteFilteredVocs()
        {
            int iVoc = 0;
            try
            {
                // Walks from the last index down to 0. If Delete removes the entry from the file's
                // list, the entries not yet visited keep their index.
                for (int index = mVF.VocCount - 1; index >= 0; index--)
                {
                    cVoc oVoc = mVF.VocOfIndex(index);
                    cFilterSort oFS = mAct.mFilterSorts.ItemOfVocID(oVoc.ID);
                    if (oFS != null && oFS.Filter)
                    {
                        oVoc.Delete();
                        iVoc++;
                    }
                }
                // Refreshes the status line before the result message. After an error, the count
                // of entries already deleted is still returned.
                mSession.ShowStatus();

                if (iVoc == 1)
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1550, "1 V+eintrag wurde gelöscht."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                else
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1551, "~1 V+einträge wurden gelöscht.").Tx(iVoc.CultStr()),
                                                cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", mUI.Res(1552, "Fehler{{error}} beim Löschen der V+einträge!"));
            }
            return iVoc;
        }
        /// <summary>
        /// Same checks and wording rules as ConfirmDelete, but for appending copies. Here the
        /// default button is Button1.
        /// </summary>
        public bool ConfirmDouble(int viFilterCount)
        {
            if (viFilterCount <= 0)
            {
                if (mVF.VocCount == 0)
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1557, "Diese V+datei enthält noch keine V+einträge!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                else
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1558, "Die aktuellen Auswahlkriterien treffen auf keinen V+eintrag in dieser V+datei zu!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return false;
            }

            string sMessage = null;
            if (viFilterCount >= mVF.VocCount)
                sMessage = mUI.Res(1553, "Sind Sie sicher, dass Sie Kopien aller V+einträge dieser V+datei am Ende der V+liste anfügen möchten?");
            else if (viFilterCount == 1)
                sMessage = mUI.Res(1554, "Sind Sie sicher, dass Sie eine Kopie des ausgewählten V+eintrags am Ende der V+liste anfügen möchten?");
            else
                sMessage = mUI.Res(1555, "Sind Sie sicher, dass Sie Kopien der ausgewählten ~1 V+einträge am Ende der V+liste anfügen möchten?")
                                .Tx(viFilterCount.CultStr());
            return gM.OS.MsgBox(sMessage, mUI.Res(1556, "V+einträge verdoppeln"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes;
        }
        public int DoubleFilteredVocs()
        {
            int iVoc = 0;
            try
            {
                // The count is taken before the loop, so copies appended during it are never
                // visited and copied again.
                int iCount = mVF.VocCount;
                for (int index = 0; index < iCount; index++)
                {
                    cVoc oVocOrg = mVF.VocOfIndex(index);
                    cFilterSort oFS = mAct.mFilterSorts.ItemOfVocID(oVocOrg.ID);
                    if (oFS != null && oFS.Filter)
                    {
                        // Checks the access rules before each copy using the growing entry count.
                        // The first refusal ends the loop, and earlier copies are kept.
                        if (!gM.mAccess.AllowsNewEntry(mVF.VocCount, true, mUI))
                            break;
                        // The copy gets fresh created and changed times. It also gets its own
                        // filter-sort item with Filter set, so it is part of the filtered set
                        // afterwards, and a Sort equal to its new ID.
                        cVoc oConcat = mVF.NewVoc();
                        oConcat.CopyFrom(oVocOrg);
                        oConcat.mtCreated = DateTime.Now;
                        oConcat.mtChanged = DateTime.Now;
                        cFilterSort oFSNew = mAct.mFilterSorts.ItemOfVocID(oConcat.ID, true);
                        oFSNew.Filter = true;
                        oFSNew.Sort = oConcat.ID;
                        mVF.AddVoc(oConcat, -1);
                        iVoc++;
                    }
                }
                mSession.ShowStatus();

                if (iVoc == 1)
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1559, "1 V+eintrag wurde verdoppelt."), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                else
                    mUI.MsgBoxWithProgramTitle(mUI.Res(1560, "~1 V+einträge wurden verdoppelt.").Tx(iVoc.CultStr()),
                                                cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }
            catch (Exception e)
            {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", mUI.Res(1561, "Fehler{{error}} beim Verdoppeln der V+einträge!"));
            }
            return iVoc;
        }

        public void CmdChangeReset()
        {
            // reset the change values of all rows:
            foreach (cFilterRow fr in mRows)
            {
                fr.ResetChangeValue();
            }
        }
        /// <summary>
        /// Replaces the learning results of the file with random ones. It first clears every
        /// existing result. It then picks a count of entries: the file's entry count times (one
        /// quarter plus a random factor between 0 and 0.7), clamped to 1..count. Example: 100
        /// entries and a factor of 0.3 give 25 + 30 = 55. Entries at or above that index keep their
        /// cleared results.
        /// </summary>
        public void CmdCheat()
        {
            try
            {
                gM.OS.CursorSetHourglass();

                // erase all previous results:
                foreach (cVoc oVoc in mVF.Vocs)
                {
                    // lock Results of the current V+voc:
                    long lHash = oVoc.Hash;
                    cTrainResult oRes = mSession.mUser.mTrainResults.ItemOfHash(lHash);
                    if (oRes != null)
                        oRes.Clear();
                }

                // determine number of V+voc which will be cheated:
                int vic = mVF.VocCount;
                vic = gV.MinMaxInt(Convert.ToInt32(((vic / 4.0) + (gV.RndSng(0, 0.7f) * vic))), 1, vic);

                // Drawn once per call. randomrisk scales every block's impact chance, and
                // lastpause caps the extra days added between blocks in the second pass.
                double randomrisk = gV.RndDbl(0.75, 1);
                double lastpause = gV.RndDbl(0, 15);

                // fix the recent learning performance at random
                int ix = vic;
                // First pass: walks indexes from the chosen count minus one down to 0, in blocks
                // of 10 to 50 entries. For each entry it draws a chance from impact, and on a hit
                // sets a value between vc2 - vc3 and vc2 + vc3, clamped to 0..100. Example: vc2 60
                // and vc3 10 give values of about 50 to 70.
                while (ix > 0)
                {
                    int vc1 = gV.RndInt(10, 50); // voc capacity in the mind at the same time
                    int vc2 = gV.RndInt(30, 100); // the amount of voc one has in mind now
                    int vc3 = gV.RndInt(5, 20); // negative randomisation of the performance
                    double impact = gV.MinMaxDbl((gV.RndDbl(0.6, 1) * randomrisk), 0, 1);

                    // e.g. 0.75 means approx. 75% or slightly less known results 
                    // (randomly picked among the recent vics)

                    while (ix > 0 && vc1 > 0)
                    {
                        ix--;
                        vc1--;

                        // if we need to make an impact of the last learning perfomance
                        if (gV.RndBool(impact))
                        {
                            cVoc oV = mVF.VocOfIndex(ix);
                            if (oV != null)
                            {
                                // lock Results of the current V+voc
                                long lHash = oV.Hash;
                                // Passing true as the second argument gets a result record even
                                // for an entry whose results were just cleared, so the value below
                                // has somewhere to go.
                                cTrainResult oRes = mSession.mUser.mTrainResults.ItemOfHash(lHash, true);

                                oRes.Value = (byte)gV.MinMaxInt(
                                        Convert.ToInt32((vc2 - vc3) + (vc3 * 2 * gV.RndDbl())), // value
                                        0, 100);
                            };
                        }
                    }
                }

                // fix the previous learning performance at random 
                ix = vic;
                // Second pass: walks the same indexes down in blocks. The first block is dated one
                // day back, and every further block another 1 plus up to lastpause days back.
                // Entries without a result record are skipped without using up block capacity.
                int pausereset = 1;
                while (ix > 0)
                {
                    int vc1 = gV.RndInt(10, 50); // voc capacity in the mind at the same time
                    while (ix > 0 && vc1 > 0)
                    {
                        ix--;
                        cVoc oV = mVF.VocOfIndex(ix);
                        cTrainResult oRes = mSession.mUser.mTrainResults.ItemOfHash(oV.Hash);
                        if (oRes == null)
                            continue;
                        vc1--;

                        // An entry left without a value by the first pass is cleared. Every other
                        // entry gets a last-learned date pausereset days before today, a unit
                        // count of pausereset divided by 7 to 20 (clamped to 1..12), and a
                        // first-learned date equal to last-learned.
                        if (oRes.Value <= 0)
                        {
                            // we fix: some of the recent results might not be known at all
                            oRes.Clear();
                        }
                        else
                        {
                            oRes.LastLearned = DateTime.Now.Date.Subtract(new TimeSpan(pausereset, 0, 0, 0));

                            // we fix: the unitcount is a fraction of the recent pause+ come in several units
                            oRes.UnitCount = (short)gV.MinMaxInt(gV.DivRound(pausereset, gV.RndInt(7, 20)), 1, 12);

                            // in this basic setting it does not matter, when first was learned
                            oRes.FirstLearned = oRes.LastLearned;
                        }
                    }
                    pausereset += 1 + Convert.ToInt32(gV.RndDbl(0, lastpause));
                }

                // Clears the tree so its statistics are rebuilt from the new results.
                mToc.Clear();

            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);
                gM.OS.CursorSetDefault();
            }
        }

        public void ResetRangeCaptions()
        {
            foreach (cFilterRow oRow in mRows)
                oRow.ResetRangeCaption();
        }
        /// <summary>
        /// Returns false when FilterPrepare2 has not yet built any rows; otherwise it recalculates
        /// all range captions.
        /// </summary>
        public bool CmdRangeRefresh2()
        {
            if (mRows.Count == 0)
                return false;
            FilterCalcRange();
            return true;
        }

        public void ResetFilter2()
        {
            foreach (cFilterRow oRow in mRows)
                oRow.ResetSearchValue();
        }
        /// <summary>
        /// Clears every search text except base sort, which is set to '0'. After FilterRead2 the
        /// only condition is base sort equal to 0: the text has no operator, so it is corrected to
        /// '=', Equal is set and the default branch stores 0 in miMin.
        /// </summary>
        public void ResetFilterToEmptySelection()
        {
            foreach (cFilterRow oRow in mRows)
            {
                if (oRow.FieldType == gM.nFT.VocBaseSort)
                    oRow.SearchValue = "0";
                else
                    oRow.ResetSearchValue();
            }
        }

        public void CmdTutor()
        {
            // Set chap state
            SetChapState();

            // Passes false, so the Act, file and show arguments stay available after handing
            // control to the tutor unit.
            Proceed(cFrame.nProceed.ToTutUnit, false);
        }
        /// <summary>
        /// Makes the final selection and returns the filtered count, or -1 after showing a message
        /// when nothing is selected and vbShowErrorIfEmpty is set. In criteria mode only the
        /// caption is built here, and the count comes from the filter flags the last FilterApply2
        /// wrote. In chapter mode the tree is applied, limited if the limit is visible, written to
        /// the filter flags, and the options are saved.
        /// </summary>
        public int MakeSelection2(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty, cSelection.nLimitMode veLimitMode, int viLimit)
        {
            try
            {
                gM.OS.CursorSetHourglass();
                if (IsSelectionModeCrit)
                {
                    msResultCaption = FilterCaption();
                    mSession.mStatus.msTopic = msResultCaption;
                }
                else
                {
                    // now make the actual selection and fill the listboxes, possibly execute restrictions
                    mToc.Apply(mVF, mSelection);
                    msResultCaption = mToc.SelectionCaption;
                    mSession.mStatus.msTopic = msResultCaption;

                    // Set chap state
                    SetChapState();
                    if (LimitVisible)
                        mSelection.Limit(mVF, veLimitMode, viLimit, mAct, mSession.mUser.mTrainResults);

                    // SetLevel selection and save options
                    mSelection.SetToFilter(mAct, false);
                    mAct.SaveVFOpt(mUI);
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
            gM.OS.CursorSetDefault();
            // Counts the filter flags for both modes. With vbSelectAllIfEmpty, an empty result
            // becomes a selection of the whole file written to the flags, and the status topic
            // becomes resource 10106.
            mAct.mOpt.miFiltered = cFilterSort.FilterCount(mAct.mFilterSorts);
            if (vbSelectAllIfEmpty && mAct.mOpt.miFiltered == 0)
            {
                mSession.mStatus.msTopic = mUI.Res(10106, "Komplett");
                cSelection oSel = new cSelection(mVF);
                oSel.SetToFilter(mAct, false);
                mAct.mOpt.miFiltered = oSel.Count;
            }

            if (vbShowErrorIfEmpty && mAct.mOpt.miFiltered <= 0)
            {
                string sMessage = null;
                if (IsSelectionModeCrit)
                {
                    sMessage = mUI.Res(1562, "Bitte wählen Sie zuerst V+einträge aus, indem Sie passende Filterkriterien eingeben!");
                }
                else
                {
                    // bSelect becomes true only in chapter mode, with the limit visible, a
                    // bookmark limit mode and something marked in the tree. The empty result is
                    // then blamed on the bookmark limit; otherwise the user is asked to mark
                    // chapters.
                    bool bSelect = false;
                    if (LimitVisible)
                    {
                        if (veLimitMode == cSelection.nLimitMode.BookmarkOn || veLimitMode == cSelection.nLimitMode.BookmarkOff)
                            bSelect = mToc.IsSomethingSelected;
                    }
                    if (!bSelect)
                    {
                        sMessage = mUI.Res(7429, "Bitte wählen Sie zuerst V+einträge aus, indem Sie mit der Maus in der Registerkarte 'Kapitelauswahl' ein oder mehrere Kapitel markieren!") + "\r\n\r\n";
                        sMessage += mUI.Res(1568, "Wenn die Kapitel Unterkapitel haben, können Sie diese anzeigen lassen, indem Sie auf die Buchsymbole klicken.");
                    }
                    else if (veLimitMode == cSelection.nLimitMode.BookmarkOn)
                    {
                        sMessage = mUI.Res(1563, "Diese Auswahl enthält keine V+einträge mit Lesezeichen.") + "\r\n\r\n";
                        sMessage += mUI.Res(1564, "Ändern Sie ggf. die Einstellung 'Alle mit Lesezeichen', um V+einträge auszuwählen.");
                    }
                    else
                    {
                        sMessage = mUI.Res(1565, "Diese Auswahl enthält keine V+einträge ohne Lesezeichen.") + "\r\n\r\n";
                        sMessage += mUI.Res(1566, "Ändern Sie ggf. die Einstellung 'Alle ohne Lesezeichen', um V+einträge auszuwählen.");
                    }
                }
                mUI.MsgBoxWithProgramTitle(sMessage, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                // The cursor was already reset after the try block; this early return shows the
                // message and gives -1 as the signal for an empty selection.
                gM.OS.CursorSetDefault();
                return -1;
            }

            mSession.mStatus.miSelected = mAct.mOpt.miFiltered;
            mSession.ShowStatus();
            return mAct.mOpt.miFiltered;
        }
        /// <summary>
        /// Does the chapter-mode part of MakeSelection2 for a selection passed in by the caller. It
        /// sets the caption, chapter state, limit and saved options, but it neither writes the
        /// filter flags nor shows a message.
        /// </summary>
        public void ApplyToc(cSelection vSelection, cSelection.nLimitMode veLimitMode, int viLimit)
        {
            mToc.Apply(mVF, vSelection);
            vSelection.msCaption = mToc.SelectionCaption;

            SetChapState();
            if (LimitVisible)
                vSelection.Limit(mVF, veLimitMode, viLimit, mAct, mSession.mUser.mTrainResults);

            mAct.SaveVFOpt(mUI);
        }

        // Proceeding...
        public void OK2()
        {
            meResult = cOS.DialogResult.OK;
        }
        public void Cancel2()
        {
            meResult = cOS.DialogResult.Cancel;
            msResultCaption = "";
        }
        public void Proceed(cFrame.nProceed veProceed, bool vbClearRefs)
        {
            // Hands the Act back to the frame. With vbClearRefs true the captured references are
            // dropped, and PrepareShow must run before any further call.
            mShowArgs.muFrame.ReturnFromChoice(veProceed, mAct);

            if (vbClearRefs)
            {
                mShowArgs = null;
                mAct = null;
                mVF = null;
            }
        }

        // ToC fields...
        public void CboTocField_SelectedIndexChanged(cVFTableList vTocFields)
        {
            // Stores the chosen table list directly in the Act options. Nothing is redrawn here.
            mAct.mOpt.mFieldListsSet.mToc = vTocFields;
        }

        #region TocDrawing
        public void RefreshToc2(bool vbWidthMayHaveChanged = false)
        {
            // Redraws the scrollable tree, recalculates widths only when asked, and marks it built
            // and visible. PicToc_Layout and PicToc_MouseDown refuse to act until IsMade is set.
            mToc.RefreshVscToc();
            if (vbWidthMayHaveChanged)
                mToc.WidthChanged();
            mToc.IsMade = true;
            mToc.Visible = true;
        }
        public void PicToc_Layout()
        {
            // In criteria mode the tree panel is not used, so layout events leave it hidden.
            if (!IsSelectionModeCrit)
            {
                if (mToc != null && mToc.IsMade)
                {
                    mToc.Visible = true;
                    mToc.RefreshVscToc();
                }
            }
        }
        public void PicToc_MouseDown(int viX, int viY)
        {
            // Clicks are ignored until the tree has chapters and has been built, because MouseDown
            // marks chapters in the Act's filter sorts.
            if (!mToc.HasChaps)
                return;

            if (!mToc.IsMade)
                return;

            mToc.MouseDown(viX, viY, mAct.mFilterSorts);
        }
        #endregion toc drawing

        #region Reading ucFilter Options

        /// <summary>
        /// For the Frame client it records that the selection form was the filter. The mode is
        /// stored only when the change column is hidden: SetSelectionMode2 forces Crit while
        /// changes are shown, and saving that forced mode would overwrite the user's choice. The
        /// options are saved either way.
        /// </summary>
        public void SaveSelectionMode()
        {
            if (meCall_Client == nClient.Frame)
                mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;

            if (!mShowArgs.ChangeVisible)
                VFUserOptSelectionMode = SelectionMode;
            mAct.SaveVFOpt(mUI);
        }
        public nSelectionMode VFUserOptSelectionMode
        {
            get
            {
                // Frame and FilterV7 share one stored mode. Any other client is reported as
                // unexpected, and the getter then falls back to TocSimple.
                switch (meCall_Client)
                {
                    case nClient.Frame:
                    case nClient.FilterV7:
                        return mAct.mOpt.meSelectionMode_Frame;
                    case nClient.OutputFrame:
                        return mAct.mOpt.meSelectionMode_OutputFrame;
                    case nClient.Edit:
                        return mAct.mOpt.meSelectionMode_Edit;
                    case nClient.TutStart:
                        return mAct.mOpt.meSelectionMode_TutStart;
                    default:
                        gM.UnexpectedCase();
                        return nSelectionMode.TocSimple;
                }
            }
            set
            {
                switch (meCall_Client)
                {
                    case nClient.Frame:
                    case nClient.FilterV7:
                        mAct.mOpt.meSelectionMode_Frame = value;
                        break;
                    case nClient.OutputFrame:
                        mAct.mOpt.meSelectionMode_OutputFrame = value;
                        break;
                    case nClient.Edit:
                        mAct.mOpt.meSelectionMode_Edit = value;
                        break;
                    case nClient.TutStart:
                        mAct.mOpt.meSelectionMode_TutStart = value;
                        break;
                    default:
                        gM.UnexpectedCase();
                        break;
                }
            }
        }
        /// <summary>
        /// Recomputes tree font sizes by stepping through the font size list. The new index is the
        /// base size's index plus twice the size setting; example: a base size at index 5 with a
        /// setting of 1 uses the size at index 7. The entry style and every level style are
        /// updated, heights are refreshed, and the tree is cleared so it is rebuilt with them.
        /// </summary>
        public void ExecOptions()
        {
            cTocStyle oTS0 = mSession.mTocStyles.mEntry;
            cWinOptFilterOpt oWOFO = mSession.mWinOpt.mFilterOpt;

            oTS0.mfSizeUse = gM.mFontSizes.Size(gM.mFontSizes.IndexOfSize(oTS0.mfSize) + 2 * oWOFO.mhTocStyleSizeAdd);
            foreach (cTocStyle oTS in mSession.mTocStyles.mLevels)
            {
                oTS.mfSizeUse = gM.mFontSizes.Size(gM.mFontSizes.IndexOfSize(oTS.mfSize) + 2 * oWOFO.mhTocStyleSizeAdd);
            }
            mSession.mTocStyles.RefreshFontsAndHeights();

            mToc.Clear();
        }
        #endregion read options

        #region Reading Filter Options

        /// <summary>
        /// Rebuilds the row list: 14 fixed fields in this order, then a reference row and a name
        /// row for each category of the file. The order is relied on elsewhere: last learned must
        /// come before age, and row indexes reach the grid. The caller must show the rows again,
        /// since the previous cFilterRow objects are discarded.
        /// </summary>
        public List<cFilterRow> FilterPrepare2()
        {
            mRows.Clear();
            FilterPrepareAddRow(gM.nFT.ResultsValue);
            FilterPrepareAddRow(gM.nFT.ResultsFirstLearned);
            FilterPrepareAddRow(gM.nFT.ResultsLastLearned);
            FilterPrepareAddRow(gM.nFT.ResultsAge);
            FilterPrepareAddRow(gM.nFT.ResultsUnits);
            FilterPrepareAddRow(gM.nFT.TutBox);
            FilterPrepareAddRow(gM.nFT.UserBook);
            FilterPrepareAddRow(gM.nFT.VocCapt1);
            FilterPrepareAddRow(gM.nFT.VocEntry1);
            FilterPrepareAddRow(gM.nFT.VocCapt2);
            FilterPrepareAddRow(gM.nFT.VocEntry2);
            FilterPrepareAddRow(gM.nFT.VocCreated);
            FilterPrepareAddRow(gM.nFT.VocChanged);
            FilterPrepareAddRow(gM.nFT.VocBaseSort);

            foreach (cCat oCat in mVF.Cats)
            {
                FilterPrepareAddRow(gM.nFT.CatRef, oCat.TableName);
                FilterPrepareAddRow(gM.nFT.CatName, oCat.TableName);
            }

            return mRows;
        }
        public void FilterPrepareAddRow(gM.nFT veFT, string vsCatTableName = "")
        {
            string sFieldCaption = "";
            // Category rows need the table name to build their caption; other fields are captioned
            // by type alone.
            if (veFT == gM.nFT.CatRef || veFT == gM.nFT.CatName)
                sFieldCaption = cVFFieldUI.GetCaption(veFT, vsCatTableName, cVFFieldUI.nContext.Filter, mUI, mVF);
            else
                sFieldCaption = cVFFieldUI.GetCaption(veFT, cVFFieldUI.nContext.Filter, mUI, mVF);
            mRows.Add(new cFilterRow(veFT, vsCatTableName, sFieldCaption));
        }

        /// <summary>
        /// If any condition refers to a category table the file no longer has, all conditions are
        /// dropped, not only the stale one. FilterRead2 then rebuilds them from the row texts.
        /// </summary>
        public void FilterRefreshConds()
        {
            if (mConds != null)
            {
                foreach (cFilterCond oCond in mConds)
                {
                    if (oCond.msCatTableName.StrHasContent() && !mVF.ContainsCat(oCond.msCatTableName))
                    {
                        mConds.Clear();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Joins every non-empty search row as caption plus condition, using resource 1588 as the
        /// connector. A text without a leading operator is shown as '= ' plus the text, quoted
        /// unless it already holds a quote. Example: 'abc' becomes Caption = 'abc' and '&gt; 50'
        /// stays Caption &gt; 50. Once the text passes 255 characters, '...' is appended after the
        /// connector and the rest is left out. With no conditions, resource 1589 is returned.
        /// </summary>
        public string FilterCaption()
        {
            StringBuilder oSB = new StringBuilder();
            foreach (cFilterRow oRow in mRows)
            {
                if (!oRow.IsSearchValueEmpty)
                {
                    string sCondition = oRow.SearchValueTrim;
                    if (oSB.Length > 0)
                        oSB.Append(" " + mUI.Res(1588, "UND") + " ");
                    if (oSB.Length > 255)
                    {
                        oSB.Append("...");
                        break;
                    }

                    string ssCondition;
                    oSB.Append(oRow.FieldCaption + " ");
                    if (!("<=>").StrContains(sCondition[0]))
                    {
                        oSB.Append("= ");
                        ssCondition = sCondition;
                        if (!ssCondition.StrContains('\''))
                            oSB.Append("'" + ssCondition + "'");
                        else
                            oSB.Append(ssCondition);
                    }
                    else
                        oSB.Append(sCondition);
                }
            }
            if (oSB.Length > 0)
                return oSB.ToString();
            else
                return mUI.Res(1589, "Datenbankauswahl");
        }
        public cFilterReadResult FilterRead2(int viBooleMode)
        {
            // HasFilterChanged tells the caller whether to rerun FilterApply2. InvalidateTable
            // tells it that row texts were rewritten to their corrected form.
            bool bHasChanged = false;
            bool bInvalidateTable = false;
            cBoxedBoolean bHasAge = new cBoxedBoolean(false);
            cBoxedBoolean bHasLastLearn = new cBoxedBoolean(false);

            try
            {
                // let us determine whether the conditions have changed by comparison with a temp set of the previous conditions:
                List<cFilterCond> oConds = mConds;
                // The previous list is kept in oConds only for the comparison at the end. mConds
                // starts empty, so rows that are skipped or fail leave no stale conditions.
                mConds = new List<cFilterCond>();
                foreach (cFilterRow y in mRows)
                {
                    gM.nFT eFT = y.FieldType;
                    // Age and last learned describe one condition. While reading one of them,
                    // FilterReadTreatNumber rewrites the other row's text and sets the boxed
                    // flags, and a later row of the paired type is then skipped so no duplicate
                    // condition is added.
                    if (eFT != gM.nFT.ResultsAge | !bHasAge.mbValue)
                    {
                        if (eFT != gM.nFT.ResultsLastLearned | !bHasLastLearn.mbValue)
                        {
                            if (!y.IsSearchValueEmpty)
                            {
                                string sFilt = y.SearchValueTrim;
                                string sCatTableName = y.CatTableName;
                                string sNewFilt = sFilt; // currently edited part of the total filter string
                                string sCorrectedFilt = ""; // the total filter string, once complete
                                switch (eFT)
                                {
                                    case gM.nFT.ResultsUnits:
                                    case gM.nFT.TutBox:
                                    case gM.nFT.UserBook:
                                    case gM.nFT.ResultsValue:
                                    case gM.nFT.ResultsLastLearned:
                                    case gM.nFT.ResultsFirstLearned:
                                    case gM.nFT.ResultsAge:
                                    case gM.nFT.VocID:
                                    case gM.nFT.UserFilter:
                                    case gM.nFT.UserSort:
                                    case gM.nFT.VocCreated:
                                    case gM.nFT.VocChanged:
                                    case gM.nFT.VocBaseSort:
                                        do
                                        {
                                            // Numeric fields split at every comma; each non-empty
                                            // part becomes its own condition. Example: '5,>10'
                                            // gives an equal-5 and a greater-than-10 condition,
                                            // and the row is rewritten to '5, > 10'. Empty parts
                                            // add nothing, but their separator still appears in
                                            // the corrected text.
                                            int iStart = sNewFilt.IndexOf(',');
                                            sFilt = iStart < 0 ? sNewFilt : sNewFilt.Substring(0, iStart);
                                            sNewFilt = iStart < 0 ? "" : sNewFilt.Substring(iStart + 1);
                                            if (sFilt.Trim().StrHasContent())
                                            {
                                                cFilterCond c = new cFilterCond(eFT, sCatTableName, mVF);
                                                sFilt = FilterReadTreatNumber(c, sFilt, eFT, bHasAge, bHasLastLearn);
                                                mConds.Add(c);
                                                c = null;
                                            }
                                            if (sCorrectedFilt.StrHasContent())
                                                sCorrectedFilt += ", ";
                                            sCorrectedFilt += sFilt.Trim();
                                        }
                                        while (sNewFilt.StrHasContent());
                                        if (y.SearchValue != sCorrectedFilt)
                                        {
                                            y.SearchValue = sCorrectedFilt;
                                            bInvalidateTable = true;
                                        }
                                        break;

                                    case gM.nFT.RandomFix:
                                    case gM.nFT.RandomVar:
                                    case gM.nFT.ImportEllipsis:
                                    case gM.nFT.OLD_RefCont:
                                    case gM.nFT.ExportNum:
                                    case gM.nFT.Group:
                                    case gM.nFT.OLD_SelNum:
                                    case gM.nFT.VocEntry1:
                                    case gM.nFT.OLD_VocEntry:
                                    case gM.nFT.OLD_VocEdited:
                                    case gM.nFT.OLD_VocCapt:
                                    case gM.nFT.VocEntry2:
                                    case gM.nFT.VocCapt1:
                                    case gM.nFT.VocCapt2:
                                    case gM.nFT.CatRef:
                                    case gM.nFT.CatName:
                                    default:
                                        do
                                        {
                                            // determine the length of this row of conditions
                                            int iStart = -1;
                                            bool bIsInCondition;
                                            do
                                            {
                                                // Text fields split only at commas outside quotes. A
                                                // comma counts as a separator when an even number of
                                                // quotes comes before it, because the inner loop
                                                // toggles the flag once per quote and once more for
                                                // the failed search. Example: "'a,b', c" gives the
                                                // parts "'a,b'" and ' c'.
                                                iStart = sNewFilt.IndexOf(',', iStart + 1);
                                                if (iStart >= 0)
                                                {
                                                    // The exact text '*,*' is taken as a single part
                                                    // instead of being split at its comma.
                                                    if (sNewFilt == "*,*")
                                                    {
                                                        iStart = sNewFilt.Length;
                                                        break;
                                                    }

                                                    bIsInCondition = false;
                                                    int iCounter = -1;
                                                    do
                                                    {
                                                        iCounter = sNewFilt.IndexOf('\'', iCounter + 1);
                                                        bIsInCondition = !bIsInCondition;
                                                    }
                                                    while (iCounter >= 0 && iCounter <= iStart);
                                                }
                                                else
                                                {
                                                    iStart = sNewFilt.Length;
                                                    break;
                                                }
                                            }
                                            while (!bIsInCondition);
                                            sFilt = sNewFilt.Substring(0, iStart);
                                            sNewFilt = iStart >= sNewFilt.Length ? "" : sNewFilt.Substring(iStart + 1);

                                            // treat current filter string piece:
                                            if (sFilt.Trim().StrHasContent())
                                            {
                                                cFilterCond c = new cFilterCond(eFT, sCatTableName, mVF);
                                                // Entry texts are not parsed: the trimmed part is
                                                // stored as an Equal match string. Other text fields
                                                // go through operator and quote parsing.
                                                if (eFT == gM.nFT.VocEntry1 || eFT == gM.nFT.VocEntry2)
                                                {
                                                    sFilt = sFilt.Trim();
                                                    c.MinStr = sFilt;
                                                    c.meCompTypeMin = cFilterCond.nCompTypeMin.Equal; // a rating
                                                }
                                                else
                                                {
                                                    sFilt = FilterReadTreatString(c, sFilt, y, mVF);
                                                }
                                                mConds.Add(c);
                                                c = null;
                                            }
                                            if (sCorrectedFilt.StrHasContent())
                                                sCorrectedFilt += ", ";
                                            sCorrectedFilt += sFilt.Trim();
                                        }
                                        while (sNewFilt.StrHasContent());
                                        if (y.SearchValue != sCorrectedFilt)
                                        {
                                            y.SearchValue = sCorrectedFilt;
                                            bInvalidateTable = true;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }

                // Do any conditions differ from the previous ones?
                if (mConds.Count != oConds.Count)
                    bHasChanged = true;
                else
                {
                    // Conditions are compared pairwise by position. The same conditions in a
                    // different order therefore count as a change.
                    for (int index = 0; index < mConds.Count; index++)
                    {
                        if (!oConds[index].IsEqualTo(mConds[index]))
                        {
                            bHasChanged = true;
                            break;
                        }
                    }
                }
                // A different boole mode changes the result without any change in conditions, so
                // it also forces a new filter run.
                if (viBooleMode != miLastBooleMode)
                {
                    miLastBooleMode = viBooleMode;
                    bHasChanged = true;
                }

            }
            catch (Exception e)
            {
                // After an error the result reflects the state reached so far, and mConds may hold
                // only part of the rows.
                gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, e, "", mUI.Res(1590, "Fehler{{error}} beim Lesen des Filters"));
            }
            return new cFilterReadResult(bHasChanged, bInvalidateTable);
        }
        /// <summary>
        /// Normalises an operator text by which characters it contains, not by their order or
        /// count. Both '&lt;' and '&gt;' give '&lt;&gt;'. '&gt;' with '=' gives '&gt;=', and '&lt;'
        /// with '=' gives '&lt;='. A lone '=' or an empty text gives '='. Example: '=&gt;' becomes
        /// '&gt;=' and '&gt;&gt;' becomes '&gt;'.
        /// </summary>
        string FilterReadCorrectCompStr(string vsCompStr)
        {
            string sCompStr = "";
            if (vsCompStr.StrContains('='))
                sCompStr = "=";
            if (vsCompStr.StrContains('>'))
            {
                if (vsCompStr.StrContains('<'))
                    vsCompStr = "<>";
                else
                    vsCompStr = ">" + sCompStr;
            }
            else if (vsCompStr.StrContains('<'))
                vsCompStr = "<" + sCompStr;
            else
                vsCompStr = sCompStr;
            if (string.IsNullOrEmpty(vsCompStr))
                vsCompStr = "=";
            return vsCompStr;
        }

        /// <summary>
        /// Parses one text condition. Leading spaces and '&lt;', '&gt;', '=' are taken as the
        /// operator. With an operator, the first quoted text (or the whole rest) is the value.
        /// Without one, a reference row reads 'a-b' as a range. A text not starting with a quote is
        /// an Equal match, and a quoted text is a single value or, with a second quoted text, a
        /// range. The returned text is the corrected form for the row.
        /// </summary>
        string FilterReadTreatString(cFilterCond vNewCond, string vsIFilt, cFilterRow vRow, cVF vVF)
        {
            string sFilt = vsIFilt;
            int iFi = 0;
            while (iFi < sFilt.Length && (" ><=").StrContains(sFilt[iFi]))
                iFi++;
            string sOp = iFi == 0 ? "" : sFilt.Substring(0, iFi).SReplace(" ", "");
            sFilt = sFilt.Substring(iFi).Trim();

            string sMin, sMax;
            if (sOp.StrHasContent())
            {
                // direct operator in front

                // correct operator:
                sOp = FilterReadCorrectCompStr(sOp);

                // extract str
                sMin = sFilt;
                // A missing closing quote is tolerated: everything after the opening quote is
                // taken, and the corrected text gets both quotes.
                int iStart = sFilt.IndexOf('\'');
                if (iStart >= 0)
                {
                    iStart += "'".Length;
                    int iEnd = sFilt.IndexOf('\'', iStart);
                    sMin = iEnd < 0 ? sFilt.Substring(iStart) : sFilt.Substring(iStart, iEnd - iStart);
                    sFilt = "'" + sMin + "'";
                }

                // adjust the comparison types
                cStrRange oResult = FilterReadSetCompType(vNewCond, sOp, sMin, "");
                vNewCond.MinStr = oResult.msMin;
                vNewCond.MaxStr = oResult.msMax;

                // An equality is shown without its operator, so '= abc' is written back as 'abc'.
                if (sOp == "=")
                    return sFilt;
                else
                    return sOp + " " + sFilt;
            }
            else if (string.IsNullOrEmpty(sFilt))
            {
                // nothing input
                return "";
            }
            else if (vRow.FieldType == gM.nFT.CatRef && sFilt.IndexOf('-') > 0 && !sFilt.StrBeginsWithB('\''))
            {
                // range as usual '2-4'
                int iStart = sFilt.IndexOf('-');
                // A dash at the very end does not form a range. Such text falls through and is
                // matched as a plain Equal string, for example '12-'.
                if (iStart > 0 && iStart + 1 < sFilt.Length)
                {
                    string sMinTrim = sFilt.Remove(iStart).Trim();
                    string sMaxTrim = sFilt.Substring(iStart + 1).Trim();
                    vNewCond.SetStrRange(sMinTrim, sMaxTrim);
                    return sMinTrim + " - " + sMaxTrim;
                }
            }

            // no operator: returns a string like min or min-max
            int imin = sFilt.IndexOf('\'');
            // Also taken when there is no quote at all (-1) or the first quote is not at the
            // start. The whole trimmed text is then the match value, and the row text is left as
            // typed.
            if (imin != 0)
            {
                vNewCond.MinStr = sFilt.Trim();
                vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.Equal;
                return sFilt;
            }

            imin += "'".Length;

            // close 1st
            int iQuote = sFilt.IndexOf('\'', imin);
            if (iQuote < 0)
            {
                sFilt += "'";
                iQuote = sFilt.Length - 1;
            }
            // Anything between the two quoted parts is ignored. Example: "'f' - 'gzz'" and "'f'
            // 'gzz'" both give the range f to gzz, written back as "'f' - 'gzz'".
            sMin = sFilt.Substring(imin, iQuote - imin);
            int imax = sFilt.IndexOf('\'', iQuote + 1);
            if (imax < 0)
            {
                vNewCond.MinStr = sMin;
                vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.Equal;
                return "'" + sMin + "'";
            }

            // close 2nd
            imax += "'".Length;
            int imaxend = sFilt.IndexOf('\'', imax);
            if (imaxend < 0)
            {
                sFilt += "'";
                imaxend = sFilt.Length - 1;
            }
            sMax = sFilt.Substring(imax, imaxend - imax);
            vNewCond.SetStrRange(sMin, sMax);
            return "'" + sMin + "' - '" + sMax + "'";
        }

        /// <summary>
        /// Parses one numeric, date or yes/no condition. TutBox captions are first replaced by
        /// their numbers. True words mean not equal to 0, and false words mean equal to 0.
        /// Otherwise the text is a dash range or an operator and a value. Date and age fields are
        /// then converted into each other and mirrored into the paired row.
        /// </summary>
        string FilterReadTreatNumber(cFilterCond vNewCond, string vsIFilt, gM.nFT veFT,
                                        cBoxedBoolean xHasLastLearn, cBoxedBoolean xHasAge)
        {
            // change all tutor captions to their int correspondents if needed
            if (veFT == gM.nFT.TutBox)
            {
                vsIFilt = cTutResult.SReplaceTutBoxCaption(vsIFilt.ToUpper(), mSession.mUI, mSession.mGraphStyleTut);
            }
            // Both sides are lower-cased before comparing, so resource words match in any case.
            // Matching is on the whole trimmed text only.
            if (vsIFilt.Trim().ToLower() == "true" || vsIFilt.Trim().ToLower() == mUI.Res(1591, "wahr").ToLower()
                || vsIFilt.Trim().ToLower() == "yes" || vsIFilt.Trim().ToLower() == "y"
                || vsIFilt.Trim().ToLower() == mUI.Res(1592, "ja").ToLower() || vsIFilt.Trim().ToLower() == mUI.Res(1593, "j{{a}}").ToLower()
                || vsIFilt.Trim().ToLower() == "set" || vsIFilt.Trim().ToLower() == mUI.Res(1594, "gesetzt").ToLower()
                || vsIFilt.Trim().ToLower() == "with" || vsIFilt.Trim().ToLower() == mUI.Res(1595, "mit").ToLower())
            {
                vsIFilt = "TRUE";
                vNewCond.miMin = 0;
                vNewCond.mdMin = 0;
                vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.NotEqual;
            }
            else if (vsIFilt.Trim().ToLower() == "false" || vsIFilt.Trim().ToLower() == mUI.Res(1596, "falsch").ToLower()
                || vsIFilt.Trim().ToLower() == "no" || vsIFilt.Trim().ToLower() == mUI.Res(1597, "nein").ToLower()
                || vsIFilt.Trim().ToLower() == mUI.Res(1598, "n{{ein}}").ToLower()
                || vsIFilt.Trim().ToLower() == "not set" || vsIFilt.Trim().ToLower() == mUI.Res(1599, "nicht gesetzt").ToLower()
                || vsIFilt.Trim().ToLower() == "without" || vsIFilt.Trim().ToLower() == mUI.Res(1600, "ohne").ToLower())
            {
                vsIFilt = "FALSE";
                vNewCond.miMin = 0;
                vNewCond.mdMin = 0;
                vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.Equal;
            }
            else
            {
                string sMin = null, sMax = null, sCompStr = null;

                // treats a string with '-' as a range (e.g. "100-199")
                if (vsIFilt.StrContains('-') && !vsIFilt.StrContains('=') && !vsIFilt.StrContains('>') && !vsIFilt.StrContains('<'))
                {
                    // With no comparison characters, a dash marks an inclusive range. Example:
                    // '100-199' gives min 100 and max 199, both inclusive, and the text is
                    // rewritten to '100 - 199'.
                    sCompStr = "-";
                    int iStart = vsIFilt.IndexOf('-');
                    vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.GreaterOrEqual;
                    vNewCond.meCompTypeMax = cFilterCond.nCompTypeMax.LessOrEqual;
                    sMin = vsIFilt.Substring(0, iStart).Trim();
                    sMax = vsIFilt.Substring(iStart + 1).Trim();
                    vsIFilt = sMin + " - " + sMax;
                }
                else
                {
                    sCompStr = "";
                    sMin = "";
                    sMax = "";
                    // Collects comparison characters until the first digit, sign, point or comma,
                    // which starts the value; other characters are skipped. Example: '>= 40' adds
                    // '>= 40' and then '= 40' to sCompStr, and the correction step reduces that
                    // mix to '>='.
                    for (int i = 0; i < vsIFilt.Length; i++)
                    {
                        // numerisches Vergleichssymbol
                        if (("<>=").StrContains(vsIFilt[i]))
                        {
                            sCompStr += vsIFilt.Substring(i);
                        }
                        // Wert 
                        else if (("0123456789-.,").StrContains(vsIFilt[i]))
                        {
                            sMin = vsIFilt.Substring(i);
                            break;
                        }
                    }

                    // correct the comparison string:
                    sCompStr = FilterReadCorrectCompStr(sCompStr);
                    // Equality is written back as the bare value. Other operators get one space
                    // before the value, as in '> 10'.
                    if (sCompStr == "=")
                        vsIFilt = string.IsNullOrEmpty(sMin) ? "" : sMin;
                    else
                        vsIFilt = sCompStr + " " + sMin;

                    // set the value range and the comparison types Min and Max
                    cStrRange oResult = FilterReadSetCompType(vNewCond, sCompStr, sMin, sMax);
                    sMin = oResult.msMin;
                    sMax = oResult.msMax;
                }

                System.DateTime dtmNow;
                TimeSpan tspan;
                #region treat intensive fields
                switch (veFT)
                {
                    // The date typed is stored as a number in mdMin/mdMax. sMin and sMax are then
                    // replaced by the number of days between that date and now, clamped to
                    // 0..100000. With gV.Confirm() true, both sides are taken as whole dates;
                    // example: a date 14 days before today gives '14'. These day counts feed the
                    // age row's text.
                    case gM.nFT.ResultsLastLearned:
                    case gM.nFT.ResultsFirstLearned:
                        {
                            // convert date to numAge and set Age
                            if (gV.Confirm())
                            {
                                if (sMin.StrHasContent())
                                {
                                    vNewCond.mdMin = sMin.CultDtm().IntOfDtm();
                                    {
                                        dtmNow = DateTime.Now;
                                        dtmNow = dtmNow.Date;
                                        tspan = dtmNow - sMin.CultDtm().Date;
                                        sMin = gV.MinMaxInt(Convert.ToInt32(tspan.TotalDays), 0, 100 * 100 * 10).CultStr();
                                    }
                                }
                                if (sMax.StrHasContent())
                                {
                                    vNewCond.mdMax = sMax.CultDtm().IntOfDtm();
                                    {
                                        dtmNow = DateTime.Now;
                                        dtmNow = dtmNow.Date;
                                        tspan = dtmNow - sMax.CultDtm().Date;
                                        sMax = gV.MinMaxInt(Convert.ToInt32(tspan.TotalDays), 0, 100 * 100 * 10).CultStr();
                                    }
                                }
                            }
                            else
                            {
                                if (sMin.StrHasContent())
                                {
                                    vNewCond.mdMin = sMin.CultDtm().DblOfDtm();
                                    {
                                        dtmNow = DateTime.Now;
                                        tspan = dtmNow - sMin.CultDtm();
                                        sMin = gV.MinMaxInt(Convert.ToInt32(tspan.TotalDays), 0, 100 * 100 * 10).CultStr();
                                    }
                                }
                                if (sMax.StrHasContent())
                                {
                                    vNewCond.mdMax = sMax.CultDtm().DblOfDtm();
                                    {
                                        dtmNow = DateTime.Now;
                                        tspan = dtmNow - sMax.CultDtm();
                                        sMax = gV.MinMaxInt(Convert.ToInt32(tspan.TotalDays), 0, 100 * 100 * 10).CultStr();
                                    }
                                }
                            }

                            // a last learned filter also sets the age filter
                            if (veFT == gM.nFT.ResultsLastLearned)
                            {
                                // Marks the boxed flag received as xHasLastLearn. FilterRead2 then
                                // skips its age row, whose text the loop below replaces with the
                                // matching age condition.
                                xHasLastLearn.mbValue = true;
                                foreach (cFilterRow y in mRows)
                                {
                                    if (y.FieldType == gM.nFT.ResultsAge)
                                    {
                                        y.SearchValue = OtherFilterDate(sCompStr, sMin, sMax);
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    // An age condition is stored as a date condition with the direction reversed.
                    // Example: age '> 30' becomes a max date of today minus 30 with Less, and the
                    // last-learned row receives '< ' and that date. A range '0 - 7' becomes dates
                    // from today minus 7 to today.
                    case gM.nFT.ResultsAge:
                        {
                            cFilterCond.nCompTypeMin eCompTypeMin = cFilterCond.nCompTypeMin.Unused;
                            cFilterCond.nCompTypeMax eCompTypeMax = cFilterCond.nCompTypeMax.Unused;
                            string sMinX = "";
                            string sMaxX = "";
                            // sMinX and sMaxX hold the day counts that bound the date. A greater
                            // age means an earlier date, so '>' and '>=' fill only the max date,
                            // '<' and '<=' fill only the min date, and a range swaps its ends.
                            switch (sCompStr)
                            {
                                case "=":
                                    eCompTypeMin = cFilterCond.nCompTypeMin.Equal;
                                    sMinX = sMin;
                                    break;
                                case "-":
                                    eCompTypeMin = cFilterCond.nCompTypeMin.GreaterOrEqual;
                                    eCompTypeMax = cFilterCond.nCompTypeMax.LessOrEqual;
                                    sMinX = sMax;
                                    sMaxX = sMin;
                                    break;
                                case ">":
                                    eCompTypeMax = cFilterCond.nCompTypeMax.Less;
                                    sMaxX = sMin;
                                    break;
                                case ">=":
                                    eCompTypeMax = cFilterCond.nCompTypeMax.LessOrEqual;
                                    sMaxX = sMin;
                                    break;
                                case "<":
                                    eCompTypeMin = cFilterCond.nCompTypeMin.Greater;
                                    sMinX = sMax;
                                    break;
                                case "<=":
                                    eCompTypeMin = cFilterCond.nCompTypeMin.GreaterOrEqual;
                                    sMinX = sMax;
                                    break;
                                case "<>":
                                    eCompTypeMin = cFilterCond.nCompTypeMin.NotEqual;
                                    sMinX = sMin;
                                    break;
                            }
                            vNewCond.meCompTypeMin = eCompTypeMin;
                            vNewCond.meCompTypeMax = eCompTypeMax;

                            // 1. Wechsel Age in LastLearned
                            if (gV.Confirm())
                            {
                                // With gV.Confirm() true, ages count from today's start and the
                                // displayed dates drop the time. In the other branch they count
                                // from now, with fractional days allowed.
                                if (sMinX.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    dtmNow = dtmNow.Date;
                                    vNewCond.mdMin = dtmNow.AddDays(-sMinX.CultInt()).DblOfDtm();
                                }
                                if (sMaxX.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    dtmNow = dtmNow.Date;
                                    vNewCond.mdMax = dtmNow.AddDays(-sMaxX.CultInt()).DblOfDtm();
                                }
                                if (sMin.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    dtmNow = dtmNow.Date;
                                    sMin = dtmNow.AddDays(-sMin.CultInt()).CultStr(false);
                                }
                                if (sMax.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    dtmNow = dtmNow.Date;
                                    sMax = dtmNow.AddDays(-sMax.CultInt()).CultStr(false);
                                }
                            }
                            else
                            {
                                if (sMinX.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    vNewCond.mdMin = dtmNow.AddDays(-sMinX.CultDbl()).DblOfDtm();
                                }
                                if (sMaxX.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    vNewCond.mdMax = dtmNow.AddDays(-sMaxX.CultDbl()).DblOfDtm();
                                }
                                if (sMin.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    sMin = dtmNow.AddDays(-sMin.CultDbl()).CultStr();
                                }
                                if (sMax.StrHasContent())
                                {
                                    dtmNow = DateTime.Now;
                                    sMax = dtmNow.AddDays(-sMax.CultDbl()).CultStr();
                                }
                            }

                            // an age filter also sets the last learned filter
                            xHasAge.mbValue = true;
                            // Both boxed flags are set, so FilterRead2 skips any later row of the
                            // pair. The last-learned row then gets the mirrored date text.
                            xHasLastLearn.mbValue = true;
                            foreach (cFilterRow y in mRows)
                            {
                                if (y.FieldType == gM.nFT.ResultsLastLearned)
                                {
                                    y.SearchValue = OtherFilterDate(sCompStr, sMin, sMax);
                                    break;
                                }
                            }
                            break;
                        }
                    case gM.nFT.VocChanged:
                    case gM.nFT.VocCreated:
                        {
                            if (gV.Confirm())
                            {
                                if (sMin.StrHasContent())
                                {
                                    // Created and changed dates go into the DateTime bounds. With
                                    // gV.Confirm() true, their time of day is dropped.
                                    vNewCond.mtMin = sMin.CultDtm().Date;
                                }
                                if (sMax.StrHasContent())
                                {
                                    vNewCond.mtMax = sMax.CultDtm().Date;
                                }
                            }
                            else
                            {
                                if (sMin.StrHasContent())
                                {
                                    vNewCond.mtMin = sMin.CultDtm();
                                }
                                if (sMax.StrHasContent())
                                {
                                    vNewCond.mtMax = sMax.CultDtm();
                                }
                            }
                            break;
                        }
                    case gM.nFT.OLD_SelNum:
                        {
                            if (sMin.StrHasContent())
                            {
                                // This field keeps fractional bounds; the default branch below
                                // stores whole numbers.
                                vNewCond.mdMin = sMin.CultDbl();
                            }
                            if (sMax.StrHasContent())
                            {
                                vNewCond.mdMax = sMax.CultDbl();
                            }
                            break;
                        }

                    default:
                        {
                            if (sMin.StrHasContent())
                            {
                                // All other numeric fields use integer bounds. An empty side
                                // leaves its bound as it was.
                                vNewCond.miMin = sMin.CultInt();
                            }
                            if (sMax.StrHasContent())
                            {
                                vNewCond.miMax = sMax.CultInt();
                            }
                            break;
                        }
                }
                #endregion treat Day and Dates


            } // Wert

            // finetuning of ranges
            switch (veFT)
            {
                case gM.nFT.UserBook:
                case gM.nFT.ResultsValue:
                    // Only bounds whose comparison type has a numeric value above zero are
                    // clamped. Values and bookmarks are held to 0..100, date-like fields to
                    // ±200000 with a double type, and units to the short range.
                    if ((int)vNewCond.meCompTypeMin > 0)
                        vNewCond.miMin = gV.MinMaxInt(vNewCond.miMin, 0, 100);
                    if ((int)vNewCond.meCompTypeMax > 0)
                        vNewCond.miMax = gV.MinMaxInt(vNewCond.miMax, 0, 100);
                    break;
                case gM.nFT.ResultsLastLearned:
                case gM.nFT.ResultsFirstLearned:
                case gM.nFT.ResultsAge:
                    if ((int)vNewCond.meCompTypeMin > 0)
                        vNewCond.mdMin = gV.MinMaxDbl(vNewCond.mdMin, -200000, 200000);
                    if ((int)vNewCond.meCompTypeMax > 0)
                        vNewCond.mdMax = gV.MinMaxDbl(vNewCond.mdMax, -200000, 200000);
                    vNewCond.meVarType = cFilterCond.nVarType.Dbl;
                    break;
                case gM.nFT.ResultsUnits:
                    if ((int)vNewCond.meCompTypeMin > 0)
                        vNewCond.miMin = gV.MinMaxInt(vNewCond.miMin, 0, Int16.MaxValue);
                    if ((int)vNewCond.meCompTypeMax > 0)
                        vNewCond.miMax = gV.MinMaxInt(vNewCond.miMax, 0, Int16.MaxValue);
                    break;
            }
            return vsIFilt;
        }
        /// <summary>
        /// Sets the comparison types from a normalised operator and returns the strings to use as
        /// min and max. '&gt;' forms keep the value as min and drop max. '&lt;' forms move the
        /// value to max and set min to the culture text of 0. '=' keeps the value as an Equal min.
        /// </summary>
        static cStrRange FilterReadSetCompType(cFilterCond vNewCond, string vsCompStr, string vsMinStr, string vsMaxStr)
        {
            if (vsCompStr.StrContains('>'))
            {
                vNewCond.meCompTypeMax = cFilterCond.nCompTypeMax.Unused;
                vsMaxStr = "";
                if (vsCompStr.StrContains('='))
                    vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.GreaterOrEqual; // >=
                else if (vsCompStr.StrContains('<'))
                    vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.NotEqual;// '<>
                else
                    vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.Greater;// '>
            }
            else if (vsCompStr.StrContains('<'))
            {
                vsMaxStr = vsMinStr;
                vsMinStr = gV.CultStr(0);
                vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.Unused;
                if (vsCompStr.StrContains('='))
                    vNewCond.meCompTypeMax = cFilterCond.nCompTypeMax.LessOrEqual; // '<=
                else
                    vNewCond.meCompTypeMax = cFilterCond.nCompTypeMax.Less;// '<
            }
            else // '=
            {
                vNewCond.meCompTypeMax = cFilterCond.nCompTypeMax.Unused;
                vNewCond.meCompTypeMin = cFilterCond.nCompTypeMin.Equal;
            }
            return new cStrRange(vsMinStr, vsMaxStr);
        }

        static string OtherFilterDate(string vsCompStr, string vsMinStr, string vsMaxStr)
        {
            // The twin of a range is the same range with its ends swapped. Example: a last-learned
            // range producing day counts 30 and 10 gives the age text '10 - 30'.
            if (vsCompStr == "-")
                return vsMaxStr + " - " + vsMinStr;
            // invert the comparison for the opposite field
            string sCompStr = vsCompStr;
            // Only the first two characters are used. The result is the operator that means the
            // same thing on the paired field, written with its trailing space; equality gets no
            // operator.
            if (sCompStr.Length > 2)
                sCompStr = sCompStr.Substring(0, 2);
            switch (sCompStr)
            {
                case "<>":
                case "><":
                    vsCompStr = "<> ";
                    break;
                case "<=":
                case "=<":
                    vsCompStr = ">= ";
                    break;
                case ">=":
                case "=>":
                    vsCompStr = "<= ";
                    break;
                case ">>":
                case ">":
                    vsCompStr = "< ";
                    break;
                case "<<":
                case "<":
                    vsCompStr = "> ";
                    break;
                case "==":
                case "=":
                    vsCompStr = "";
                    break;
            }
            // For '<' and '<=' inputs, FilterReadSetCompType moved the value into max, so the
            // reversed '>' forms must take vsMaxStr. Every other form takes the min string.
            if (vsCompStr == "> " || vsCompStr == ">= ")
                return vsCompStr + vsMaxStr;
            else
                // inklusive letzter tag age
                return vsCompStr + vsMinStr;
        }

        /// <summary>
        /// Tests each entry of the file against mConds, combines the outcome with the boole mode
        /// and returns how many were taken, before any limit. A null selection falls back to
        /// mSelection. When a selection exists, it is cleared and refilled, limited if the limit is
        /// visible and, with vbSetToFilter, written into the Act's filter flags. An empty file
        /// returns 0 without clearing anything.
        /// </summary>
        public int FilterApply2(cSelection vSelection, int viBooleMode, cSelection.nLimitMode veLimitMode, int viLimit, bool vbSetToFilter = true)
        {
            if (vSelection == null)
                vSelection = mSelection;
            gM.AssertFalse(vSelection == null && vbSetToFilter);
            if (mVF.VocCount == 0)
                return 0;

            cHashItems<cTrainResult> oTrainResults = mSession.mUser.mTrainResults;
            int iDone = 0;
            try
            {
                if (vSelection != null)
                    vSelection.Clear();

                // Prefetch: what sort of conditions do we have?
                bool bHasBookmark = false;
                bool bHasResult = false;
                bool bHasTutor = false;
                // Scans the conditions once so that filter-sort, learning-result and tutor records
                // are looked up per entry only when some condition needs them. Otherwise the null
                // references passed to Matches are never read.
                foreach (cFilterCond oCond in mConds)
                {
                    switch (oCond.meFT)
                    {
                        case gM.nFT.UserBook:
                        case gM.nFT.UserSort:
                        case gM.nFT.UserFilter:
                            bHasBookmark = true;
                            break;
                        case gM.nFT.ResultsUnits:
                        case gM.nFT.ResultsValue:
                        case gM.nFT.ResultsLastLearned:
                        case gM.nFT.ResultsFirstLearned:
                        case gM.nFT.ResultsAge:
                            bHasResult = true;
                            break;
                        case gM.nFT.TutNextDate:
                        case gM.nFT.TutPos:
                        case gM.nFT.TutBox:
                            if (mAct != null && mAct.mTutResults != null)
                                bHasTutor = true;
                            break;
                    }
                }

                foreach (cVoc oVOrg in mVF.Vocs)
                {
                    int iVId = oVOrg.ID;
                    bool bTakeIt = true;

                    // apply filter conditions to see whether we should take this V+voc
                    if (mConds.Count > 0)
                    {
                        cFilterSort oFS = null;
                        if (bHasBookmark)
                            oFS = mAct.mFilterSorts.ItemOfVocIDOrEmptyItem(iVId);

                        cTrainResult oResult = null;
                        if (bHasResult)
                            oResult = oTrainResults.ItemOfHashOrEmptyItem(oVOrg.Hash);

                        cTutResult oTR = null;
                        if (bHasTutor)
                        {
                            if (mAct.mTutResults != null)
                                oTR = mAct.mTutResults.ItemOfVocID(iVId);
                        }

                        int c = -1;
                        // Conditions of the same field are joined by OR and different fields by
                        // AND. A match skips the rest of its field's conditions. A miss moves on
                        // to the next condition of the same field, or ends the test when the next
                        // one belongs to another field. Example: [Value=0, Value>50, Units<3] with
                        // value 60 and units 5: the second condition matches, the third fails, and
                        // the entry is not taken.
                        while (c + 1 < mConds.Count)
                        {
                            c++;
                            cFilterCond oCond = mConds[c];
                            bTakeIt = oCond.Matches(mVF, oVOrg, oFS, oResult, oTR);
                            if (bTakeIt)
                            {
                                for (; c + 1 < mConds.Count && oCond.UsesSameFieldAs(mConds[c + 1]); c++)
                                {
                                    // ignore the further conditions of the same field
                                }
                            }
                            else if (c + 1 < mConds.Count && !oCond.UsesSameFieldAs(mConds[c + 1]))
                            {
                                break;
                            }
                        }
                    }

                    // calc and execute boolean:
                    if (viBooleMode != 0)
                    {
                        // bBookmarked is the entry's current Filter flag, the value the last
                        // SetToFilter wrote, which the case labels call BM. It is read before the
                        // new selection is written, so modes 1 to 15 combine the previous
                        // selection with the conditions.
                        cFilterSort oFS = mAct.mFilterSorts.ItemOfVocID(iVId, false);
                        bool bBookmarked = oFS != null && oFS.Filter;
                        bool bCalcFilter = bTakeIt;
                        switch (viBooleMode)
                        {
                            case 0:// On
                                bTakeIt = bCalcFilter; // this case was testet before
                                break;
                            case 1:// BM
                                bTakeIt = bBookmarked;
                                break;
                            case 2:// Not On
                                bTakeIt = !bCalcFilter;
                                break;
                            case 3:// Not BM
                                bTakeIt = !bBookmarked;
                                break;
                            case 4:// On or BM
                                bTakeIt = bBookmarked || bCalcFilter;
                                break;
                            case 5:// On and BM
                                bTakeIt = bBookmarked && bCalcFilter;
                                break;
                            case 6:// On xor BM
                                bTakeIt = bBookmarked ^ bCalcFilter;
                                break;
                            case 7:// Not BM or not On
                                bTakeIt = !bBookmarked || !bCalcFilter;
                                break;
                            case 8:// Not BM and not On
                                bTakeIt = !bBookmarked && !bCalcFilter;
                                break;
                            case 9:// Not BM xor not On
                                bTakeIt = !bBookmarked ^ !bCalcFilter;
                                break;
                            case 10:// BM or not On
                                bTakeIt = bBookmarked || !bCalcFilter;
                                break;
                            case 11:// BM and not On
                                bTakeIt = bBookmarked && !bCalcFilter;
                                break;
                            case 12:// BM xor not On
                                bTakeIt = bBookmarked ^ !bCalcFilter;
                                break;
                            case 13:// Not BM or On
                                bTakeIt = !bBookmarked | bCalcFilter;
                                break;
                            case 14:// Not BM and On
                                bTakeIt = !bBookmarked & bCalcFilter;
                                break;
                            case 15:// Not BM xor On
                                bTakeIt = !bBookmarked ^ bCalcFilter;
                                break;
                        }
                    }

                    // take or do not take
                    if (bTakeIt)
                    {
                        iDone++;
                        if (vSelection != null)
                            vSelection.Add(oVOrg);
                    }
                }

                // Sort selection acc limit/to filter
                if (vSelection != null)
                {
                    // Limiting runs on the complete selection before it is written to the filter
                    // flags, so the flags hold the limited set. The returned count does not
                    // include the limit.
                    if (LimitVisible)
                        vSelection.Limit(mVF, veLimitMode, viLimit, mAct, oTrainResults);
                    if (mAct != null && mAct.mFilterSorts != null && vbSetToFilter)
                        vSelection.SetToFilter(mAct, false);
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
            return iDone;
        }

        /// <summary>
        /// Returns null when the tree is not built (after marking its count stale) or when no count
        /// refresh is due. Otherwise it applies the tree to mSelection and writes the filter flags,
        /// returning the tree's selected count next to the count after limiting.
        /// </summary>
        public cTocCount TocShowCount2(cSelection.nLimitMode veLimitMode, int viLimit, bool vbEnforceRefresh)
        {

            // Show a count of results and vocs in the toc selected if someone sits in the Toc mode and has changed the selection 

            if (!mToc.IsMade)
            {
                mToc.InvalidateCount();
                return null;
            }

            if (!mToc.NeedsRefreshCount(vbEnforceRefresh))
                return null;

            mToc.Apply(mVF, mSelection);
            if (LimitVisible)
                mSelection.Limit(mVF, veLimitMode, viLimit, mAct, mSession.mUser.mTrainResults);
            mSelection.SetToFilter(mAct, false);

            // show
            return new cTocCount(mToc.SelectedVEntryCount, mSelection.Count);
        }
        public void TocCallCreate2(cIntRange vValueRange, cIntRange vAgeRange, cIntRange vUnitCountRange, bool vbMoveVscToTop, cSelection.nLimitMode veLimitMode)
        {
            cWinOptFilterOpt oWinOptFilterOpt = mSession.mWinOpt.mFilterOpt;

            // The bookmark row appears only when the limit is visible, and then either always by
            // option or when a bookmark limit mode is chosen.
            bool bShowBookmarkRow = LimitVisible && (oWinOptFilterOpt.mbShowBookmarksAlways || veLimitMode == cSelection.nLimitMode.BookmarkOn || veLimitMode == cSelection.nLimitMode.BookmarkOff);
            mToc.Init(mSession, mSession.mTocStyles,
                        oWinOptFilterOpt.mbStatsLeft, oWinOptFilterOpt.mbChapUnderline, bShowBookmarkRow);
            // The three ranges bound the statistics shown in the tree; the file, Act, results and
            // options supply its data.
            mToc.Create(mSession,
                vValueRange.miStart, vValueRange.miEnd,
                vAgeRange.miStart, vAgeRange.miEnd,
                vUnitCountRange.miStart, vUnitCountRange.miEnd,
                false, oWinOptFilterOpt.mbShowId,
                mVF, mAct, mSession.mUser.mTrainResults, oWinOptFilterOpt,
                cToc.nGroupByTut.None, true, mShowArgs.mePreSelect
            );
            mToc.CalcDirPos();

            if (vbMoveVscToTop)
                mToc.MoveVscTocToTop();
        }
        public void TocPreparationFinished()
        {
            // caption and count of manual selection
            mToc.RefreshVscToc();
            mToc.InvalidateCount();

            mToc.IsMade = true;
            mToc.Visible = true;
        }
        /// <summary>
        /// Recomputes the value ranges shown beside each row in three steps. It resets the ranges
        /// and seeds category names, then feeds each entry's values into its row's range and
        /// collects entry tag flags. Finally it writes every row's range caption. An exception is
        /// shown through ErrorMsgDev, and captions set before it remain.
        /// </summary>
        public void FilterCalcRange()
        {
            // Calc start and end values of all filter fields
            cHashItems<cTrainResult> oTrainResults = mSession.mUser.mTrainResults;
            try
            {
                // 1 Calc tag lists
                bool[] bTL1 = new bool[cVData.TagListLength];
                bool[] bTL2 = new bool[cVData.TagListLength];
                bool bHasTutor_stage = false;
                bool bHasTutor_LEARNED = false;
                bool bHasTutor_NEW = false;
                bool bHasTutor_OUT = false;
                foreach (cFilterRow oRow in mRows)
                {
                    if (oRow.UsesFilterRange)
                    {
                        cFilterRange oRange = oRow.mRange;
                        oRange.Reset();
                        if (oRange.meFT == gM.nFT.CatName)
                        {
                            cCat oCat = mAct.mVF.Cat(oRange.msCatTableName);
                            if (oCat != null)
                            {
                                foreach (cCatItem oItem in oCat.Items)
                                {
                                    oRange.CalcRange(oItem.Name, false);
                                }
                            }
                        }
                    }
                }

                // 2. Calc ranges through all vocs
                double dtmOfDbl = DateTime.Now.IntOfDtm();
                foreach (cVoc oVoc in mVF.Vocs)
                {
                    // entries
                    int ID = oVoc.ID;
                    cVData.TagListTreatEntry(oVoc.VEntry1, bTL1);
                    cVData.TagListTreatEntry(oVoc.VEntry2, bTL2);

                    // results and tutor
                    cTutResult oTutRes = null; // tutor time
                    cFilterSort oFS = mAct.mFilterSorts.ItemOfVocIDOrEmptyItem(ID);
                    cTrainResult oTR = oTrainResults.ItemOfHashOrEmptyItem(oVoc.Hash); // learning result
                    if (mAct.mTutResults != null)
                        oTutRes = mAct.mTutResults.ItemOfVocIDOrEmptyItem(ID);

                    double dbl;
                    // Computed once per entry from the date part of the last-learned time. Entries
                    // where it is 0 or less add nothing to the age and learned-date ranges.
                    dbl = oTR.LastLearned.Date.DblOfDtm();

                    // all fields:
                    foreach (cFilterRow oRow in mRows)
                    {
                        if (oRow.UsesFilterRange)
                        {
                            cFilterRange oRange = oRow.mRange;
                            gM.nFT eFT = oRange.meFT;
                            switch (eFT)
                            {
                                case gM.nFT.CatName:
                                    break;
                                case gM.nFT.VocID:
                                    oRange.CalcRange(oVoc.ID);
                                    break;
                                case gM.nFT.VocBaseSort:
                                    oRange.CalcRange(oVoc.BaseSort1);
                                    break;
                                case gM.nFT.VocCreated:
                                    oRange.CalcRange(oVoc.mtCreated);
                                    break;
                                case gM.nFT.VocChanged:
                                    oRange.CalcRange(oVoc.mtChanged);
                                    break;
                                case gM.nFT.VocEntry1:
                                case gM.nFT.VocEntry2:
                                case gM.nFT.VocCapt1:
                                case gM.nFT.VocCapt2:
                                    gM.UnexpectedCase();
                                    break;
                                case gM.nFT.CatRef:
                                    cCatRef oRef = oVoc.RefObj(oRange.msCatTableName);
                                    if (oRef != null && oRef.RefBits != null)
                                    {
                                        foreach (cCatRefBit oRb in oRef.RefBits)
                                        {
                                            oRange.CalcRange(oRb.msRef, true);
                                        }
                                    }
                                    break;
                                case gM.nFT.UserBook:
                                    oRange.CalcRange(oFS.Bookmark ? 1 : 0);
                                    break;
                                case gM.nFT.ResultsValue:
                                    oRange.CalcRange(oTR.Value);
                                    break;
                                case gM.nFT.ResultsAge:
                                    if (dbl > 0)
                                        oRange.CalcRange(dtmOfDbl - dbl);
                                    break;
                                case gM.nFT.ResultsLastLearned:
                                case gM.nFT.ResultsFirstLearned:
                                    if (dbl > 0)
                                        oRange.CalcRange(dbl);
                                    break;
                                case gM.nFT.ResultsUnits:
                                    oRange.CalcRange(oTR.UnitCount);
                                    break;
                                case gM.nFT.TutBox:
                                    // Entries without a tutor record count as new. New, out,
                                    // learned and supply states only set flags for the caption.
                                    // Only other entries add their box number to the numeric
                                    // range.
                                    if (oTutRes == null)
                                    {
                                        bHasTutor_NEW = true;
                                    }
                                    else
                                    {
                                        if (oTutRes.IsNew)
                                            bHasTutor_NEW = true;
                                        else if (oTutRes.IsOut)
                                            bHasTutor_OUT = true;
                                        else if (oTutRes.IsLearned)
                                            bHasTutor_LEARNED = true;
                                        else if (oTutRes.IsOnSupply)
                                            bHasTutor_stage = true;
                                        else
                                            oRange.CalcRange((int)oTutRes.TutBox);
                                    }
                                    break;
                                case gM.nFT.TutNextDate:
                                    if (oTutRes != null && !oTutRes.IsNewOutOnSupplyOrLearned)
                                        oRange.CalcRange((double)oTutRes.TutNextDate);
                                    break;
                                default:
                                    gM.UnexpectedCase();
                                    break;
                            }
                        }
                    }
                }

                // then 3) edit the captions
                foreach (cFilterRow oRow in mRows)
                {
                    string sCaptionNew = "";
                    gM.nFT eFT = oRow.FieldType;
                    switch (eFT)
                    {
                        case gM.nFT.VocCapt1:
                        case gM.nFT.VocCapt2:
                            sCaptionNew = mUI.Res(1601, "A ... Z");
                            break;
                        case gM.nFT.VocEntry1:
                            sCaptionNew = cVData.TagListResult(bTL1);
                            break;
                        case gM.nFT.VocEntry2:
                            sCaptionNew = cVData.TagListResult(bTL2);
                            break;
                        default:
                            gM.AssertTrue(oRow.UsesFilterRange);
                            cFilterRange oR = oRow.mRange;
                            sCaptionNew = oR.Caption(16, mUI);// 16: hardcoded numeric fuzziness
                            if (oR.meFT == gM.nFT.TutBox)
                            {
                                // The supply caption is put before the numeric range, and the
                                // learned, new and out captions after it, so the caption reads in
                                // box order.
                                if (bHasTutor_stage)
                                    sCaptionNew = cTutResult.TutBoxSupplyCaption(mSession.mGraphStyleTut, mUI) + ", " + sCaptionNew;
                                if (bHasTutor_LEARNED)
                                    sCaptionNew += ", " + cTutResult.TutBoxLearnedCaption(mSession.mGraphStyleTut, mUI);
                                if (bHasTutor_NEW)
                                    sCaptionNew += ", " + cTutResult.TutBoxNewCaption;
                                if (bHasTutor_OUT)
                                    sCaptionNew += ", " + cTutResult.TutBoxOutCaption;
                            }
                            break;
                    }

                    oRow.RangeCaption = sCaptionNew;
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
        }
        public void SetChapState()
        {
            // Stores the tree's open, selected and visible chapter sums in the Act options.
            // Callers run this before the tree is rebuilt or left, so the chapter choice is kept.
            mAct.mOpt.SetChap(mToc.SumOfOpen, mToc.SumOfSelection, mToc.SumOfVisible);
        }
        public void PicToc_Paint(System.Drawing.Graphics g)
        {
            mToc.Show(g, mVF, mSession.mUser.mTrainResults, mAct.mFilterSorts);
        }

        public bool PicToc_MouseEnter()
        {
            // False when no frame was passed in, as with the FilterV7 show arguments, so hover
            // handling is limited to a focused frame.
            return mShowArgs.muFrame != null && mShowArgs.muFrame.ContainsFocus;
        }
        public void VscToc_ValueChanged()
        {
            // Not during calculation of Toc
            if (mToc.IsCalculating)
                return;

            // Ready for manual paint....
            mToc.ClearMouseOverTocItem();
            mToc.Visible = true;
        }

        /// <summary>
        /// Returns the input hint for a grid cell, chosen by column name and the row's field.
        /// Out-of-range rows give an empty string. For date fields the example is filled via Tx
        /// with January 1 and December 31 of last year, the date 14 days ago and the field's
        /// empty-date text. Change hints for read-only rows give a fixed notice.
        /// </summary>
        public string FilterHelp(int vjRowIndex, string vsColumnName)
        {
            if (vjRowIndex < 0 || vjRowIndex >= mRows.Count)
                return "";

            cFilterRow oRow = mRows[vjRowIndex];
            switch (vsColumnName)
            {
                case "SearchValue":
                    switch (oRow.FieldType)
                    {
                        case gM.nFT.VocID:
                        case gM.nFT.VocBaseSort:
                            return mUI.Res(10459, "Mögliche Eingaben: z.B. 150 | > 400 | <= 40 | 100 - 199 (für den gewünschten Zahlenbereich)");
                        case gM.nFT.ResultsLastLearned:
                        case gM.nFT.ResultsFirstLearned:
                        case gM.nFT.VocCreated:
                        case gM.nFT.VocChanged:
                            {
                                string sMaxDate = gV.CultStr(new DateTime(DateTime.Now.Year - 1, 1, 1), false);
                                string sMinDate = gV.CultStr(new DateTime(DateTime.Now.Year - 1, 12, 31), false);
                                string sLastLearningDate = gV.CultStr(DateTime.Now.Date.Subtract(new TimeSpan(14, 0, 0, 0)), false);
                                string sEmpty = oRow.FieldType == gM.nFT.VocCreated || oRow.FieldType == gM.nFT.VocChanged
                                                ? mUI.Res(10460, "kein Datum eingetragen")
                                                : mUI.Res(10461, "noch nicht gelernt");
                                return mUI.Res(10462, "Mögliche Eingaben: z.B. ~1 - ~2 | < ~3 | leer (gewünschter Datumsbereich) | 0 (~4)")
                                        .Tx(sMaxDate, sMinDate, sLastLearningDate, sEmpty);
                            }
                        case gM.nFT.VocEntry1:
                        case gM.nFT.VocEntry2:
                            return mUI.Res(10463, "Mögliche Eingaben: z.B. S (Einträge mit Sätzen), + (Stichwörter), * (Formen), [ (Lücken), ~x (Text im Schriftstil x), D (Zusatzinfos), = (Richtige Alternativen), ! (Falsche Alternativen), ? (Lernhilfen), # (Rätseltexte), M (explizite Media-Verweise)");
                        case gM.nFT.VocCapt1:
                        case gM.nFT.VocCapt2:
                            return mUI.Res(10464, "Mögliche Eingaben: z.B. b* | *ver* | > e | 'f' - 'gzz' (Text soll mit 'b' beginnen | 'ver' enthalten | alphabetisch hinter 'e' stehen | zwischen 'f' und 'gzz' liegen) | ~1 (Einträge ohne Text)").Tx("%");
                        case gM.nFT.UserBook:
                            return mUI.Res(10465, "Mögliche Eingaben: 1 | 0 (gesetzt | nicht gesetzt)");
                        case gM.nFT.ResultsValue:
                            return mUI.Res(10466, "Mögliche Eingaben: z.B. 0 | > 50 | <= 80 | 20 - 60 (für den gewünschten Wertungsbereich)");
                        case gM.nFT.ResultsAge:
                            return mUI.Res(10467, "Mögliche Eingaben: z.B. 0 - 7 | > 30 | <= 14 | 31 - 365 (gewünschter Bereich von Tagen seit dem letzten Lernen)");
                        case gM.nFT.ResultsUnits:
                            return mUI.Res(10468, "Mögliche Eingaben: z.B. 5 | > 10 | <= 7 | 3 - 17 (für den gewünschten Zahlenbereich)");
                        case gM.nFT.TutBox:
                            return mUI.Res(10469, "Mögliche Eingaben: z.B. ~1 | 1 | 2 - 4 | ~2 (Vorrat | Fläche 1 | Fläche 2 bis 4 | Gelernt) oder ~3 | ~4 (neu eingegeben | ausgeschlossen). Alle Eingaben werden durch Zahlen ersetzt.")
                                    .Tx(cTutResult.TutBoxSupplyCaption(mSession.mGraphStyleTut, mUI), cTutResult.TutBoxLearnedCaption(mSession.mGraphStyleTut, mUI),
                                        cTutResult.TutBoxNewCaption, cTutResult.TutBoxOutCaption);
                        case gM.nFT.CatRef:
                            return mUI.Res(10470, "Mögliche Eingaben: z.B. adj (Verweis soll 'adj' lauten) | ad* (Verweis soll mit 'ad' beginnen) | > L12 (Verweis soll alphabetisch oder numerisch hinter 'L12' liegen) | 23 - 27 (Verweis soll zwischen '23' und '27' liegen) | ~1 (Einträge ohne Verweis)").Tx("%");
                        default:
                            return mUI.Res(10471, "Mögliche Eingaben: z.B. b* | *ver* | > e | 'f' - 'gzz' (Text soll mit 'b' beginnen | 'ver' enthalten | alphabetisch hinter 'e' stehen | zwischen 'f' und 'gzz' liegen)");
                    }
                case "ChangeValue":
                    if (oRow.IsReadOnly)
                        return mUI.Res(1613, "(Dieses Feld kann nicht geändert werden)");

                    switch (oRow.FieldType)
                    {
                        case gM.nFT.ResultsValue:
                        case gM.nFT.ResultsLastLearned:
                        case gM.nFT.ResultsFirstLearned:
                        case gM.nFT.ResultsAge:
                            return mUI.Res(10473, "Mögliche Eingaben: z.B. = 7 | + 14 | - 30 | * 3 | / 2 (auf 7 Tage setzen | um 14 Tage erhöhen | um 30 Tage vermindern | mit 3 multiplizieren | durch 2 teilen)");
                        case gM.nFT.VocChanged:
                        case gM.nFT.VocCreated:
                            return mUI.Res(10472, "Mögliche Eingaben: z.B. = ~1 | + 14 | - 30 (auf ~1 setzen | um 14 Tage erhöhen | um 30 Tage vermindern)")
                                    .Tx(DateTime.Now.Date.CultStr(false));
                        case gM.nFT.ResultsUnits:
                            return mUI.Res(10474, "Mögliche Eingaben: z.B. = 7 | + 2 | - 3 | * 3 | / 2 (auf 7 Lektionen setzen | um 2 erhöhen | um 3 vermindern | mit 3 multiplizieren | durch 2 teilen)");
                        case gM.nFT.UserBook:
                            return mUI.Res(1618, "Mögliche Eingaben: 1 | 0 (setzen | löschen)");
                        default:
                            return mUI.Res(1621, "Mögliche Eingaben: z.B. 'Abcde' | + 'Defgh' (gesamten Eintrag durch 'Abcde' ersetzen | 'Defgh' hinten anhängen)");
                    }
                case "FieldCaption":
                case "RangeCaption":
                    return mUI.Res(1622, "(In dieser Spalte sind keine Eingaben möglich!)");
                default:
                    gM.UnexpectedCase();
                    return "";
            }
        }

        /// <summary>
        /// After a search cell is edited, a non-empty age or last-learned value clears the other
        /// row of the pair, since they describe one date condition. Both flags come back true even
        /// if the cleared row was already empty; any other row gives false, false.
        /// </summary>
        public cFilterReadResult DgvFilter_ValueCellValidated(int vjRowIndex)
        {
            if (vjRowIndex < 0 || vjRowIndex >= mRows.Count)
                return new cFilterReadResult(false, false);

            cFilterRow oCurrentRow = mRows[vjRowIndex];
            bool bHasChanged = false;
            bool bInvalidateTable = false;
            try
            {
                // deal with age and last learned:
                gM.nFT eLinkedField = gM.nFT.Unknown;
                if (!oCurrentRow.IsSearchValueEmpty)
                {
                    switch (oCurrentRow.FieldType)
                    {
                        case gM.nFT.ResultsLastLearned:
                            // a value in the last learned field must cause a reset of the age field
                            eLinkedField = gM.nFT.ResultsAge;
                            break;
                        case gM.nFT.ResultsAge:
                            // a value in the age field must cause a reset of the last learned field
                            eLinkedField = gM.nFT.ResultsLastLearned;
                            break;
                    }
                }
                if (eLinkedField != gM.nFT.Unknown)
                {
                    bHasChanged = true;
                    // we reset the value in the complementary field
                    foreach (cFilterRow oRow in mRows)
                    {
                        if (oRow.FieldType == eLinkedField)
                        {
                            oRow.ResetSearchValue();
                            break;
                        }
                    }
                    bInvalidateTable = true;
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e);
            }
            return new cFilterReadResult(bHasChanged, bInvalidateTable);
        }

        /// <summary>
        /// Maps the value combo index to a learning-value range. The mapping must match the combo's
        /// item order, and index 0 or any unlisted index gives 0..100. Example: index 3 gives
        /// 1..60.
        /// </summary>
        public cIntRange DefaultValueRange(int viCboValIndex)
        {
            int iMin = 0, iMax = 100;
            switch (viCboValIndex) // must equal list box definition in frame designer
            {
                case 1:
                    iMin = 0;
                    iMax = 0;
                    break; // 0
                case 2:
                    iMin = 0;
                    iMax = 60;
                    break; // 0-60
                case 3:
                    iMin = 1;
                    iMax = 60;
                    break; // 1-60
                case 4:
                    iMin = 1;
                    iMax = 80;
                    break; // 1-80
                case 5:
                    iMin = 60;
                    iMax = 80;
                    break; // 60-80
                case 6:
                    iMin = 60;
                    iMax = 100;
                    break; // 60-100
                case 7:
                    iMin = 80;
                    iMax = 100;
                    break; // 80-100
            }
            return new cIntRange(iMin, iMax);
        }
        /// <summary>
        /// Maps the age combo index to a minimum age in days with a fixed maximum of 9999. Example:
        /// index 4 gives 14..9999, and unlisted indexes give 0..9999.
        /// </summary>
        public cIntRange DefaultAgeRange(int viCboAgeIndex)
        {
            int iMin = 0, iMax = 9999;
            switch (viCboAgeIndex)// must equal list box definition in frame designer
            {
                case 1:
                    iMin = 1;
                    break; // No day
                case 2:
                    iMin = 3;
                    break; // No 3 days
                case 3:
                    iMin = 7;
                    break; // No 7 days
                case 4:
                    iMin = 14;
                    break; // No 14 days
                case 5:
                    iMin = 28;
                    break; // No 28 days
                case 6:
                    iMin = 91;
                    break; // No 91 days
                case 7:
                    iMin = 182;
                    break; // No 182 days
                case 8:
                    iMin = 365;
                    break; // No 365 days
                case 9:
                    iMin = 730;
                    break; // No 2years
                case 10:
                    iMin = 1095;
                    break; // No 3years
            }
            return new cIntRange(iMin, iMax);
        }
        /// <summary>
        /// Maps the unit-count combo index to a maximum count with minimum 0. Example: index 1
        /// gives 0..0, index 11 gives 0..100, and unlisted indexes give 0..999.
        /// </summary>
        public cIntRange DefaultUnitCountRange(int viCboUnitCountIndex)
        {
            int iMin = 0, iMax = 999;
            // must equal list box definition in frame designer
            switch (viCboUnitCountIndex)
            {
                case 1:
                    iMax = 0;
                    break;
                case 2:
                    iMax = 1;
                    break;
                case 3:
                    iMax = 2;
                    break;
                case 4:
                    iMax = 3;
                    break;
                case 5:
                    iMax = 5;
                    break;
                case 6:
                    iMax = 10;
                    break;
                case 7:
                    iMax = 15;
                    break;
                case 8:
                    iMax = 20;
                    break;
                case 9:
                    iMax = 30;
                    break;
                case 10:
                    iMax = 50;
                    break;
                case 11:
                    iMax = 100;
                    break;
            }
            return new cIntRange(iMin, iMax);
        }

        #endregion read filter options

        #region ChangeVisible

        // VFUserOpt
        public nSelectionMode SelectionMode
        {
            get
            {
                return meCurSelectionMode;
            }
        }
        nSelectionMode meCurSelectionMode;
        public void SetSelectionMode2(nSelectionMode veNewSelectionMode)
        {
            // While the change column is shown, the mode is forced to Crit whatever the caller
            // asks for, because changes work on criteria rows.
            if (ChangeVisible)
                meCurSelectionMode = nSelectionMode.Crit;
            else
                meCurSelectionMode = veNewSelectionMode;

            if (gM.Skin.V7)
            {
                // With the V7 skin, the simple tree limits the level filter to L0, and every other
                // mode uses the highest level the access rules allow. The tree's chapter state is
                // saved if it was built, and ExecOptions clears it for a rebuild.
                cShow.nLevel eLevel = meCurSelectionMode == nSelectionMode.TocSimple ? cShow.nLevel.L0 : gM.mAccess.HighestAvailableUserLevel();
                mSession.mShow.SetLevelFilter(gM.mAccess, eLevel);
                if (mToc.IsMade)
                    SetChapState();
                mToc.IsCalculating = false;
                mToc.ClearMouseOverTocItem();
                mToc.AllowMouseMoveMultiSelect = false;
                ExecOptions();
            }
        }

        // Vis
        public bool ChangeVisible
        {
            get
            {
                // Reads the current show arguments, so it needs a prior PrepareShow.
                return mShowArgs.ChangeVisible;
            }
        }
        public nClient Client
        {
            get
            {
                return meCall_Client;
            }
        }
        public void HideForm2()
        {
            // Stores the filtered count in the Act options when the panel is hidden; a missing Act
            // or options object is skipped.
            if (mAct != null)
            {
                if (mAct.mOpt != null)
                    mAct.mOpt.miFiltered = cFilterSort.FilterCount(mAct.mFilterSorts);
            }
        }
        public string Title
        {
            get
            {
                if (IsSelectionModeCrit)
                    return mUI.Res(6395, "Datenbankauswahl");
                else
                    return mUI.Res(6396, "Kapitelauswahl");
            }
        }

        public bool LimitVisible
        {
            get
            {
                // Criteria mode always offers the limit; chapter mode offers it only when the
                // session's show settings allow a chapter limit.
                return IsSelectionModeCrit || mSession.mShow.Filter_LimitChapter;
            }
        }
        public uFilterOpt.cShowArgs WFilterOptShowArgs()
        {
            return new uFilterOpt.cShowArgs();
        }

        public bool PreFilter1Visible
        {
            get
            {
                // The two pre-filter variants exclusively share the session setting: 1 selects the
                // first and 0 the second, and only while the filter is shown.
                return mSession.mShow.Filter_Filter && mSession.mWinOpt.mFilterOpt.miPreFilter == 1;
            }
        }
        public bool PreFilter2Visible
        {
            get
            {
                return mSession.mShow.Filter_Filter && mSession.mWinOpt.mFilterOpt.miPreFilter == 0;
            }
        }

        #endregion


        #region Enums and Structures

        /// <summary>
        /// The stored selection mode; values are 0, 1 and 2 in declaration order.
        /// </summary>
        public enum nSelectionMode
        {
            TocSimple = 0,
            Crit,
            TocComplexV7,
        }
        /// <summary>
        /// Dialog outcome plus the caption of the selection made, as built by MakeSelection2 or
        /// cleared by Cancel2.
        /// </summary>
        public class cResult
        {
            public cOS.DialogResult meDialogResult;
            internal string msSelectionCaption;
            internal cResult(cOS.DialogResult veDialogResult, string vsSelectionCaption)
            {
                meDialogResult = veDialogResult;
                msSelectionCaption = vsSelectionCaption;
            }
        }
        public class cFilterReadResult
        {
            /// <summary>
            /// parts of the filter conditions have changed since the last filter run...
            /// </summary>
            public bool HasFilterChanged { get; private set; }
            /// <summary>
            /// parts of the table need to be redrawn...
            /// </summary>
            public bool InvalidateTable { get; private set; }
            internal cFilterReadResult(bool vbHasChanged, bool vbInvalidateTable)
            {
                HasFilterChanged = vbHasChanged;
                InvalidateTable = vbInvalidateTable;
            }
        }
        /// <summary>
        /// Outcome of PrepareChange: whether ApplyChange may run, a message to show otherwise, the
        /// row to focus (-1 for none) and whether row texts were rewritten.
        /// </summary>
        public class cPrepareChangeResult
        {
            public bool InvalidateTable { get; private set; }
            public string Message { get; private set; }
            public int FocusChangeRow { get; private set; }
            public bool CanExecuteChange { get; private set; }
            internal cPrepareChangeResult(bool vbInvalidateTable, bool vbCanExecuteChange, string vsMessage = "", int vjFocusChangeRow = -1)
            {
                InvalidateTable = vbInvalidateTable;
                CanExecuteChange = vbCanExecuteChange;
                Message = vsMessage;
                FocusChangeRow = vjFocusChangeRow;
            }
        }
        /// <summary>
        /// Pair returned by TocShowCount2: entries marked in the tree and entries left after the
        /// limit.
        /// </summary>
        public class cTocCount
        {
            public int SelectedVEntryCount { get; private set; }
            public int SelectionCount { get; private set; }
            internal cTocCount(int viSelectedVEntryCount, int viSelectionCount)
            {
                SelectedVEntryCount = viSelectedVEntryCount;
                SelectionCount = viSelectionCount;
            }
        }
        #endregion

        #region ShowArgs
        /// <summary>
        /// Show arguments for one showing. The first constructor is for a frame client and asserts
        /// that FilterV7 is not passed. The second always sets FilterV7 with no frame, so Proceed
        /// cannot be used with it.
        /// </summary>
        public class cShowArgs : cShowArgsFrameChildFilter
        {
            public nClient Client { get; private set; }
            public bool ChangeVisible { get; private set; }
            internal cToc.nPreSelect mePreSelect { get; private set; }
            internal cShowArgs(nClient veClient, bool vbShowChange, cToc.nPreSelect vePreSelect, IuFilterFrame vuFrame = null)
                        : base(vuFrame)
            {
                gM.AssertFalse(veClient == nClient.FilterV7);
                Client = veClient;
                ChangeVisible = vbShowChange;
                mePreSelect = vePreSelect;
            }
            internal cShowArgs(bool vbShowChange, cToc.nPreSelect vePreSelect)
                        : base(null)
            {
                Client = nClient.FilterV7;
                ChangeVisible = vbShowChange;
                mePreSelect = vePreSelect;
            }
        }
        /// <summary>
        /// Callers of the panel. Frame and FilterV7 share one stored selection mode in
        /// VFUserOptSelectionMode.
        /// </summary>
        public enum nClient
        {
            Frame,
            OutputFrame,
            Edit,
            TutStart,
            FilterV7,
        }
        #endregion
    }
}
