/*
 * Copies the unit options between the training dialog's controls and the two option objects held
 * by mU: cUnitOptOnce for settings per train type and cUnitOptEach for settings per learn mode and
 * content block. OptionsGet2 writes the controls into mU.CurUnitOptOnce and then
 * mU.CurUnitOptEach. OptionsGet does the same only while miChanging is zero. StartUnit always
 * writes first and then passes both writer methods on to mU.StartUnit2. FromUnitOptEach goes the
 * other way for the per-learn-mode part. The text direction of each block is cached in
 * meDirecType, so reading and writing it does not have to go through the direction combos.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Vok.AudioVideo.Win;
using Vok.Core;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.GUI.Win.UI;
using Puzzle = Vok.Core.Training.Puzzle;
using VEntry = Vok.Core.VEntry;

namespace Vok.GUI.Win.Training
{
    internal partial class wUnit : Form
    {
        /// <summary>
        /// Fills a cUnitOptEach from the controls, using the learn mode that mU currently holds
        /// rather than the one shown in cboLearnMode.
        /// </summary>
        private void ToUnitOptEach(cUnitOptEach vOpt)
        {
            ToUnitOpt2(vOpt, mShowArgs.IsTutUnit, mU.CurLearnMode);
        }

        /// <summary>
        /// Writes the shared settings, then the settings for veTrainType only. Any exception thrown
        /// on the way resets the object with SetPrefsPublic, and the object is still marked active.
        /// A failed read therefore yields public defaults, never a half-filled object.
        /// </summary>
        private void ToUnitOpt2(cUnitOptOnce vOpt, gM.nTT veTrainType, gM.nAbfCont veCont, Vok.Core.VEntry.cVDataTypes vDataTypes)
        {
            try
            {
                // The content type is stored in the slot for the train type only when
                // gM.IsValidTrainType accepts it. The other settings are written either way.
                if (gM.IsValidTrainType(veTrainType))
                {
                    vOpt.meCont[(int) veTrainType] = veCont;
                }

                // Only index 0 maps to 0. Every other index, including -1 when nothing is
                // selected, maps to 1.
                vOpt.mhUkus = cboDialect.SelectedIndex == 0 ? (short) 0 : (short) 1;
                vOpt.mbMixAbfLearn = chkMixAbfLearn.Checked;
                vOpt.mbMixAbfExam = chkMixAbfExam.Checked;

                switch (veTrainType)
                {
                    case gM.nTT.View:
                        vOpt.mhViewPairs = mNudViewPairs.ShoValue;
                        // A zero pair count is reported, but it is still stored.
                        if (vOpt.mhViewPairs == 0) gM.UnexpectedCase();
                        break;

                    case gM.nTT.Super:
                        vOpt.mbSuperKeepQu = chkSuperKeepQu.Checked;
                        for (var vi = 0; vi < 5 + 1; vi++)
                            vOpt.mhSuperTime[vi] = Convert.ToInt16(mTxtSuperTime[vi].SngValue*100);
                        break;

                    case gM.nTT.Train:
                        //  1. cUnit: GetDataPack
                        for (var viIndex = 0; viIndex < 3; viIndex++)
                            vOpt.mhGapPerc[viIndex] = (short) hscGapPerc[viIndex].Value;
                        //  2. cTrainingsManager: Constructor (adding wrong values) 
                        vOpt.mbGapFixAltNumUse = chkGapFixAltNumUse.Checked;
                        // Whether the fixed alternative count and the added-wrong count below are
                        // applied depends on these flags.
                        vOpt.mbGapAddWrongUse = chkGapAddWrongUse.Checked;
                        // The "if necessary" flag is stored on its own, separately from the flag
                        // above.
                        vOpt.mbGapMisGenUse = chkGapMisGenUse.Checked;
                        vOpt.mbGapMisGenIfNec = chkGapMisGenIfNec.Checked;
                        vOpt.mhGapFixAltNum = mTxtGapFixAltNum.ShoValue;
                        vOpt.mhGapAddWrong = mTxtGapAddWrong.ShoValue;
                        break;

                    case gM.nTT.Connect:
                        // The connect pair counts, wrong counts and only-one flag are kept per
                        // content type, indexed by veCont. The alternative flags are single
                        // values.
                        vOpt.mbConOnlyOne[(int) veCont] = chkConOnlyOne.Checked;
                        // chkAltWrong and the two radio buttons are shared with the
                        // multiple-choice case. Whichever train type is written last takes their
                        // current state.
                        vOpt.mbConAltWrong = chkAltWrong.Checked;
                        vOpt.mbConAltMisGen = optAltMisGen.Checked;
                        vOpt.mbConAltOtherEntries = optAltOtherEntries.Checked;

                        vOpt.mhConPairs[(int) veCont] = mNudConPairs.ShoValue;
                        // As with view pairs, a zero count is only reported and is still stored.
                        if (vOpt.mhConPairs[(int) veCont] == 0) gM.UnexpectedCase();

                        vOpt.mhConWrongL[(int) veCont] = mTxtConWrongL.ShoValue;
                        vOpt.mhConWrongR[(int) veCont] = mTxtConWrongR.ShoValue;
                        break;

                    case gM.nTT.MChoice:
                        vOpt.mbMcAltWrong = chkAltWrong.Checked;
                        vOpt.mbMcAltMisGen = optAltMisGen.Checked;
                        vOpt.mbMcAltOtherEntries = optAltOtherEntries.Checked;

                        vOpt.mhMCnAlt[(int) veCont] = mTxtMcnAlt.ShoValue;

                        // Checked categories are added and unchecked ones removed. A category in
                        // mMcCatMatch that is not listed in lstCatMatch is left as it is. An empty
                        // list changes nothing.
                        if (lstCatMatch.Items.Count > 0)
                        {
                            for (var vi = 0; vi < lstCatMatch.Items.Count; vi++)
                            {
                                var vs = gV.ObjStr(lstCatMatch.Items[vi]);
                                if (lstCatMatch.GetItemChecked(vi))
                                    vOpt.mMcCatMatch.Add(vs);
                                else
                                    vOpt.mMcCatMatch.Remove(vs);
                            }
                        }

                        break;

                    case gM.nTT.Search:
                    case gM.nTT.Cross:
                        // Cross uses slot 0 and Search uses slot 1.
                        var viFieldTrain = veTrainType == gM.nTT.Cross ? 0 : 1;

                        // Combo index 0, 1 or 2 selects the field shape. Any other index is
                        // reported, and the stored shape for this slot stays unchanged.
                        switch (cboPuzzleFieldForm.SelectedIndex)
                        {
                            case 0:
                                vOpt.mePuzzleFieldForm[viFieldTrain] = Vok.Core.Training.Puzzle.cCrossField.nType.Square;
                                break;
                            case 1:
                                vOpt.mePuzzleFieldForm[viFieldTrain] = Vok.Core.Training.Puzzle.cCrossField.nType.Hexagon;
                                break;
                            case 2:
                                vOpt.mePuzzleFieldForm[viFieldTrain] = Vok.Core.Training.Puzzle.cCrossField.nType.Octagon;
                                break;
                            default:
                                gM.UnexpectedCase();
                                break;
                        }

                        // All puzzle settings below go to the same slot, so Cross and Search keep
                        // independent values.
                        vOpt.miPuzzleFieldSizeX[viFieldTrain] = mTxtPuzzleFieldSizeX.ShoValue;
                        vOpt.miPuzzleFieldSizeY[viFieldTrain] = mTxtPuzzleFieldSizeY.ShoValue;
                        vOpt.mbPuzzleUseAll[viFieldTrain] = chkPuzzleUseAll.Checked;
                        vOpt.mbPuzzleReverse[viFieldTrain] = chkPuzzleReverse.Checked;
                        vOpt.mbPuzzleCapitals[viFieldTrain] = chkPuzzleCapitals.Checked;
                        vOpt.mbPuzzleStyleSens[viFieldTrain] = chkPuzzleStyleSens.Checked;
                        vOpt.mbPuzzleAllowTwins[viFieldTrain] = chkPuzzleAllowTwins.Checked;
                        vOpt.mbPuzzleCutComma[viFieldTrain] = chkPuzzleCutComma.Checked;
                        break;
                    // Memo has no settings of its own, so only the shared settings above are
                    // written.
                    case gM.nTT.Memo:
                        break;
                }

                // Marked active only after every value was read without an exception.
                vOpt.IsActive = true;
            }
            catch
            {
                vOpt.SetPrefsPublic();
                vOpt.IsActive = true;
            }
        }

        /// <summary>
        /// Loads the controls from a cUnitOptEach. The learn mode shown is taken from mU, and the
        /// options are read for that mode.
        /// </summary>
        private void FromUnitOptEach(cUnitOptEach vOpt)
        {
            CurLearnMode = mU.CurLearnMode;

            var viLearnSysIndex = mU.LearnSysIndex(vOpt);
            // The learn-system combo is set only when its index differs from the one derived by
            // mU.LearnSysIndex.
            if (cboLearnSys.SelectedIndex != viLearnSysIndex)
                gF.SetCbo(cboLearnSys, viLearnSysIndex);
            chkUseHapi.Checked = vOpt.mbUseHapi;

            for (var viBlock = 0; viBlock <= 1; viBlock++)
            {
                // Passing false stores the direction in meDirecType without selecting it in the
                // combo.
                CboDirecSetValue(viBlock, vOpt.UnitDirecType(viBlock), false);
                chkLimitUse[viBlock].Checked = vOpt.mbLimitUse[viBlock];
                chkLimitFirst[viBlock].Checked = vOpt.mbLimitFirst[viBlock];
                chkAskSeply[viBlock].Checked = vOpt.mbAskSeply[viBlock];
                chkShowRest[viBlock].Checked = vOpt.mbShowRest[viBlock];
                chkShowForms[viBlock].Checked = vOpt.mbShowForms[viBlock];
                chkShowOtherBlock[viBlock].Checked = vOpt.mbShowOther[viBlock];
                chkShowOtherBlockF[viBlock].Checked = vOpt.mbShowOtherF[viBlock];
            }

            // Index 0 holds the word limit and index 1 the phrase limit. The same order is used
            // when the values are written back.
            mTxtLimitWrd.ShoValue = vOpt.mhLimit[0];
            mTxtLimitPhr.ShoValue = vOpt.mhLimit[1];

            //  Lernzeiten
            for (var vi = 0; vi < (int) gM.nLearnMode.Traz + 1; vi++)
            {
                // The loop covers every learn mode from 0 through Traz. The control arrays are
                // indexed by number, while the checkbox and radio-button accessors take the enum
                // value.
                var veLearnMode = (gM.nLearnMode) vi;

                chkTimeUse(veLearnMode).Checked = vOpt.mbTimeUse[vi];
                optTimeAllUse(veLearnMode).Checked = vOpt.mbTimeAllUse[vi];
                mTxtTimeAll[vi].ShoValue = vOpt.mhTimeAll[vi];
                optTimePartUse(veLearnMode).Checked = vOpt.mbTimePartUse[vi];
                mTxtTimeVoc[vi].ShoValue = vOpt.mhTimeVoc[vi];
                mTxtTimeSent[vi].ShoValue = vOpt.mhTimeSent[vi];
            }
        }

        /// <summary>
        /// Writes the per-learn-mode settings. On any exception it falls back to SetPrefsPublic and
        /// still marks the object active, the same way the per-train-type writer does.
        /// </summary>
        private void ToUnitOpt2(cUnitOptEach vOpt, bool vbTutUnit, gM.nLearnMode veLearnMode)
        {
            try
            {
                vOpt.mbUseHapi = chkUseHapi.Checked;

                // Only Learn and Exam are stored as the current mode. Any other mode leaves
                // meLearnMode as it was, but its learn system and times are still written below.
                if (veLearnMode == gM.nLearnMode.Learn || veLearnMode == gM.nLearnMode.Exam)
                    vOpt.meLearnMode = veLearnMode;

                // A tutorial unit keeps its stored learn system whatever the combo shows.
                if (!vbTutUnit)
                    vOpt.mhLearnSys[(int) veLearnMode] = (short) cboLearnSys.SelectedIndex;

                var veBlock = CurContBlock;
                // Block 0 holds words (or forms) and block 1 sentences (or gaps). With no
                // selection, CurContBlock is -1, which lands in default and leaves mbBlockUse
                // unchanged.
                switch (veBlock)
                {
                    case gM.nContBlock.Wrd:
                    case gM.nContBlock.Form:
                        vOpt.mbBlockUse[0] = true;
                        vOpt.mbBlockUse[1] = false;
                        break;
                    case gM.nContBlock.Phr:
                    case gM.nContBlock.Gap:
                        vOpt.mbBlockUse[0] = false;
                        vOpt.mbBlockUse[1] = true;
                        break;
                    case gM.nContBlock.WrdAndPhr:
                    case gM.nContBlock.FormAndGap:
                        vOpt.mbBlockUse[0] = true;
                        vOpt.mbBlockUse[1] = true;
                        break;
                    default:
                        gM.UnexpectedCase();
                        break;
                }

                for (var vi = 0; vi <= 1; vi++)
                {
                    vOpt.mbLimitUse[vi] = chkLimitUse[vi].Checked;
                    vOpt.mbLimitFirst[vi] = chkLimitFirst[vi].Checked;
                    vOpt.mbAskSeply[vi] = chkAskSeply[vi].Checked;
                    vOpt.mbShowRest[vi] = chkShowRest[vi].Checked;
                    vOpt.mbShowForms[vi] = chkShowForms[vi].Checked;
                    vOpt.mbShowOther[vi] = chkShowOtherBlock[vi].Checked;
                    vOpt.mbShowOtherF[vi] = chkShowOtherBlockF[vi].Checked;
                    // The direction comes from the cache in meDirecType, not from reading the
                    // combo.
                    vOpt.mhDirec[vi] = (short) CboDirecValue(vi);
                }

                vOpt.mhLimit[0] = mTxtLimitWrd.ShoValue;
                vOpt.mhLimit[1] = mTxtLimitPhr.ShoValue;

                //  Lernzeiten
                for (var vi = 0; vi < (int) gM.nLearnMode.Traz + 1; vi++)
                {
                    var eLearnMode = (gM.nLearnMode) vi;

                    vOpt.mbTimeUse[vi] = chkTimeUse(eLearnMode).Checked;
                    vOpt.mbTimeAllUse[vi] = optTimeAllUse(eLearnMode).Checked;
                    vOpt.mbTimePartUse[vi] = optTimePartUse(eLearnMode).Checked;
                    vOpt.mhTimeAll[vi] = mTxtTimeAll[vi].ShoValue;
                    vOpt.mhTimeVoc[vi] = mTxtTimeVoc[vi].ShoValue;
                    vOpt.mhTimeSent[vi] = mTxtTimeSent[vi].ShoValue;
                }

                vOpt.IsActive = true;
            }
            catch
            {
                vOpt.SetPrefsPublic();
                vOpt.IsActive = true;
            }
        }

        /// <summary>
        /// With vbAll true, only the total-time box is enabled. With false, only the word-time and
        /// sentence-time boxes are enabled. A mode other than Learn, Exam or Traz gets null from
        /// the accessors and throws.
        /// </summary>
        private void TxtTimeEnable(gM.nLearnMode veLearnMode, bool vbAll)
        {
            txtTimeAll(veLearnMode).Enabled = vbAll;
            txtTimeVoc(veLearnMode).Enabled = !vbAll;
            txtTimeSent(veLearnMode).Enabled = !vbAll;
        }

        private void OptionsGet()
        {
            // While miChanging is nonzero, nothing is written to the option objects.
            if (miChanging == 0)
            {
                OptionsGet2();
            }
        }

        /// <summary>
        /// Each of the accessors below maps Learn, Exam and Traz to their own control and returns
        /// null for any other mode.
        /// </summary>
        private TextBox txtTimeAll(gM.nLearnMode veLearnMode)
        {
            switch (veLearnMode)
            {
                case gM.nLearnMode.Learn:
                    return txtTimeAllLearn;
                case gM.nLearnMode.Exam:
                    return txtTimeAllExam;
                case gM.nLearnMode.Traz:
                    return txtTimeAllTraz;
                default:
                    return null;
            }
        }

        private TextBox txtTimeVoc(gM.nLearnMode veLearnMode)
        {
            switch (veLearnMode)
            {
                case gM.nLearnMode.Learn:
                    return txtTimeVocLearn;
                case gM.nLearnMode.Exam:
                    return txtTimeVocExam;
                case gM.nLearnMode.Traz:
                    return txtTimeVocTraz;
                default:
                    return null;
            }
        }

        private TextBox txtTimeSent(gM.nLearnMode veLearnMode)
        {
            switch (veLearnMode)
            {
                case gM.nLearnMode.Learn:
                    return txtTimeSentLearn;
                case gM.nLearnMode.Exam:
                    return txtTimeSentExam;
                case gM.nLearnMode.Traz:
                    return txtTimeSentTraz;
                default:
                    return null;
            }
        }

        private CheckBox chkTimeUse(gM.nLearnMode veLearnMode)
        {
            switch (veLearnMode)
            {
                case gM.nLearnMode.Learn:
                    return chkTimeUseLearn;
                case gM.nLearnMode.Exam:
                    return chkTimeUseExam;
                case gM.nLearnMode.Traz:
                    return chkTimeUseTraz;
                default:
                    return null;
            }
        }

        private RadioButton optTimeAllUse(gM.nLearnMode veLearnMode)
        {
            switch (veLearnMode)
            {
                case gM.nLearnMode.Learn:
                    return optTimeAllUseLearn;
                case gM.nLearnMode.Exam:
                    return optTimeAllUseExam;
                case gM.nLearnMode.Traz:
                    return optTimeAllUseTraz;
                default:
                    return null;
            }
        }

        private RadioButton optTimePartUse(gM.nLearnMode veLearnMode)
        {
            switch (veLearnMode)
            {
                case gM.nLearnMode.Learn:
                    return optTimePartUseLearn;
                case gM.nLearnMode.Exam:
                    return optTimePartUseExam;
                case gM.nLearnMode.Traz:
                    return optTimePartUseTraz;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reading gives -1 when nothing is selected. Setting selects the first item with a
        /// matching block. If no item matches, the current selection stays.
        /// </summary>
        private gM.nContBlock CurContBlock
        {
            get
            {
                if (cboContBlock.SelectedItem == null)
                    return (gM.nContBlock) (-1);
                else
                    return ((cUnitContBlockElement) cboContBlock.SelectedItem).meContBlock;
            }
            set
            {
                for (var vi = 0; vi < cboContBlock.Items.Count; vi++)
                {
                    if (((cUnitContBlockElement) cboContBlock.Items[vi]).meContBlock == value)
                    {
                        gF.SetCbo(cboContBlock, vi);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached direction, which can differ from the combo if it was stored without
        /// setting the control.
        /// </summary>
        private cUnitDirec.nType CboDirecValue(int viBlock)
        {
            return meDirecType[viBlock];
        }

        /// <summary>
        /// The cache is always updated first. An empty combo or an unmatched type is reported, and
        /// the control is left alone, but the cache keeps the new value.
        /// </summary>
        private void CboDirecSetValue(int viBlock, cUnitDirec.nType veType, bool vbSetControl)
        {
            meDirecType[viBlock] = veType;
            if (!vbSetControl) return;
            if (cboDirec[viBlock].Items.Count == 0)
            {
                gM.UnexpectedCase();
                return;
            }

            for (var vi = 0; vi < cboDirec[viBlock].Items.Count; vi++)
            {
                if (((cUnitDirec) cboDirec[viBlock].Items[vi]).meType == veType)
                {
                    gF.SetCbo(cboDirec[viBlock], vi);
                    return;
                }
            }

            gM.UnexpectedCase();
        }

        private gM.nLearnMode CurLearnMode
        {
            get
            {
                // Index 0 is Learn and 1 is Exam. Any other index, including no selection, is
                // reported and treated as Learn.
                switch (cboLearnMode.SelectedIndex)
                {
                    case 0:
                        return gM.nLearnMode.Learn;
                    case 1:
                        return gM.nLearnMode.Exam;
                    default:
                        gM.UnexpectedCase();
                        return gM.nLearnMode.Learn;
                }
            }
            set
            {
                // Every value except Exam, Traz included, selects index 0.
                switch (value)
                {
                    case gM.nLearnMode.Learn:
                        gF.SetCbo(cboLearnMode, 0);
                        break;
                    case gM.nLearnMode.Exam:
                        gF.SetCbo(cboLearnMode, 1);
                        break;
                    default:
                        gF.SetCbo(cboLearnMode, 0);
                        break;
                }
            }
        }

        private void Cancel()
        {
            // Cancels in mU first, then shows the hourglass cursor and hides the form.
            mU.Cancel2();
            gM.OS.CursorSetHourglass();
            HideForm();
        }

        private bool StartUnit()
        {
            // Writes both option objects even while miChanging is nonzero, so the unit starts with
            // what the controls show.
            OptionsGet2();

            // The checked categories are passed as an array of their own. ToUnitOptOnce and
            // ToUnitOptEach are handed over as delegates, along with the haptic parameters and the
            // calibration method of the frame's unit.
            var eStartResult = mU.StartUnit2(CurContBlock, gF.LstCheckedArray(lstCatMatch), ToUnitOptOnce, ToUnitOptEach,
                mbMayUseHapi, msHapiInitSum_HAPI, mSession.W.WFrame.mU.HapiIInitAndCalibrate);

            // This result also returns false, but first it moves to the content page, if that page
            // is present in tabUnit.
            if (eStartResult == uUnit.nStartUnitResult.CancelShowTpgContent)
            {
                if (tabUnit.TabPages.Contains(tpgContent))
                    tabUnit.SelectedTab = tpgContent;
            }

            // Only OK counts as a successful start.
            return eStartResult == uUnit.nStartUnitResult.OK;
        }

        /// <summary>
        /// The per-train-type options are written before the per-learn-mode options.
        /// </summary>
        private void OptionsGet2()
        {
            ToUnitOptOnce(mU.CurUnitOptOnce);
            ToUnitOptEach(mU.CurUnitOptEach);
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose, then always lets the
            // base form clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
