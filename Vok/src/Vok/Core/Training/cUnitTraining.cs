/*
 * Learning unit for train types other than Connect. It saves and loads the system group, the box
 * counts and the ask queue, plus fill-in data for Train or Dictation exams. SaveSpecific and
 * LoadSpecific must use the same order. It also resets units, computes an exam mark and points,
 * reports progress as a percentage, and gives Super training timings read from mfSuperTime.
 */
using System;

using Vok.Core.Training.Sys;
using Vok.Core.VP;

namespace Vok.Core.Training {
    internal class cUnitTraining : cUnitOptLearn {
        internal cFillInsOfAbfs mFillInsOfAbfs = new cFillInsOfAbfs();

        protected override void LoadVT2Specific(Upgrade.cInput vInput, int viDataVersionDummy, Tutorial.cTutorial vTutorial) {
            if (!gM.AssertTrue(true)) {
                return;
            }
            cSys sys = new cSys(gM.nSysType.Learn);
            sys.LoadVT2Unit(gM.nSysType.Learn, vInput);
            mSysGroup.FromSingleSys(sys, mhISysLearn_OLD);
            // Two integers are read per box; the second is discarded only to advance the stream.
            for (int i = 1; i <= sys.miNBox + 1; i++) {
                mGraphStateLearn.miVocCount[i] = vInput.ReadInt();
                vInput.ReadInt(); // mhPopulatedPoints - no longer needed.
            }
            // Box 0 gets the supply count: records plus postponed, minus asked and split ones.
            mGraphStateLearn.miVocCount[0] = ((mAbfs.Count + miNPostPoned) - miAsked) - miNAbfSplit;
            mToAsk.LoadVT2(vInput);
            // Only Train and Dictation exams carry fill-in data, here and in SaveSpecific and
            // LoadSpecific alike.
            if (IsExam) {
                switch (meTrainType) {
                    case gM.nTT.Train:
                    case gM.nTT.Dictation:
                        mFillInsOfAbfs.LoadVT2(vInput, mAbfs);
                        break;
                }
            }
            if (mbIsTutUnit) {
                vTutorial.LoadVT2Unit(vInput);
            }
            if (viDataVersionDummy >= 20030) {
                sys.FromStringVT2(vInput.ReadStrAndRestore());
                mSysGroup.FromSingleSys(sys, mhISysLearn_OLD);
            }
        }

        internal override void CalcProgress() {
            gM.UnexpectedCase("");
        }

        protected override void SaveSpecific(cDataWriter vDwr) {
            mSysGroup.Save(vDwr);
            mGraphStateLearn.SaveVocCount(vDwr, mSysGroup.BoxLearned);
            mToAsk.Save(vDwr);
            if (IsExam) {
                switch (meTrainType) {
                    case gM.nTT.Train:
                    case gM.nTT.Dictation:
                        mFillInsOfAbfs.Save(vDwr, mAbfs.Count);
                        break;
                }
            }
        }

        protected override void LoadSpecific(cDataReader vDrd) {
            mSysGroup.Load(vDrd, mhISysLearn_OLD);
            // The counts are cleared before loading, unlike cUnitConnect.LoadSpecific.
            mGraphStateLearn.ClearVocCount();
            mGraphStateLearn.LoadVocCount(vDrd, mSysGroup.BoxLearned);
            mToAsk.Load(vDrd);
            if (IsExam) {
                switch (meTrainType) {
                    case gM.nTT.Train:
                    case gM.nTT.Dictation:
                        mFillInsOfAbfs.Load(vDrd, mAbfs.Count);
                        break;
                }
            }
        }

        internal override void Reset(bool vbContinueUnit) {
            if (vbContinueUnit) {
                mhActive_OLD = 0;
                miLastAsked = 0;
                // A continued unit brings miAskNext back into range through ValidIndex.
                miAskNext = mAbfs.ValidIndex(miAskNext);
            }
            else {
                ResetForNewUnit();
                if (IsExam) {
                    // A new exam sizes the fill-ins to the record count and starts asking at
                    // record 1.
                    mFillInsOfAbfs.Init(mAbfs.Count);
                    miAskNext = 1;
                }
            }
        }

        /// <summary>
        /// Goes through the fill-ins of each record. Every non-view fill-in of a record in a box
        /// above 0 adds 5 + percent * 10 / 100 points and adds its percent to timeSum_cs. A
        /// negative percent, or one equal to viNO_INPUT_CODE, counts as 0 and earns 5. Every
        /// non-view fill-in is marked solved. Records without fill-ins get miExamResTry = 0.
        /// </summary>
        internal int CalcExamMark(int viNO_INPUT_CODE) {
            int timeSum_cs = 0;
            int pointSum_100M = 0;
            int asked = 0;
            int learnActual = 0;
            mAbfs.StoreExamResult();
            for (int abfPtr = 1; abfPtr <= mAbfs.Count; abfPtr++) {
                cAbf abf = mAbfs.mAbf[abfPtr];
                if (abf.miFillInCount > 0 && mFillInsOfAbfs.mFillInsOfAbf[abfPtr] != null) {
                    for (int fillInPtr = 0; fillInPtr < abf.miFillInCount; fillInPtr++) {
                        cFillIn fillIn = mFillInsOfAbfs.mFillInsOfAbf[abfPtr].mFillIns[fillInPtr];
                        if (!fillIn.IsTypeView) {
                            if (abf.miBox > 0) {
                                // points from 5 to 15
                                int result_100 = fillIn.miPerc < 0 ? viNO_INPUT_CODE : fillIn.miPerc;
                                pointSum_100M += 5 + gV.DivRound((result_100 == viNO_INPUT_CODE ? 0 : result_100) * 10, 100);
                                timeSum_cs += result_100 == viNO_INPUT_CODE ? 0 : result_100;
                                asked++;
                            }
                            fillIn.mbSolved = true;
                        }
                    }
                    if (abf.miBox > 0) {
                        learnActual++;
                    }
                }
                else {
                    abf.miExamResTry = 0;
                }
            }
            miPoints = pointSum_100M;
            if ((asked == 0) || (mAbfs.Count == 0)) {
                return 0;
            }
            // The mark is the average percent per asked fill-in, scaled by the share of records
            // with fill-ins in a box above 0. Example: 4 records, two of them with one fill-in
            // each at 80 and 60, give 140 * 2 / (2 * 4) = 35.
            return gV.MinMaxInt(gV.DivRound(timeSum_cs * learnActual, asked * mAbfs.Count), 0, 100);
        }

        /// <summary>
        /// 0..100%; -1 = unknown
        /// </summary>
        internal float CurProgress(cGraphState vOverrideGraphState = null) {
            if (IsExam) {
                return mAbfs.Progress();
            }

            // Each record adds its system's box count to the total and its remaining queries to
            // the open part. Example: two 5-box records with 5 and 0 remaining give 50%. With no
            // boxes at all the result is -1.
            int nVocs = 0;
            int nVocsOrAdditionalBoxesWithoutLastBox = 0;
            for (int i = 1; i <= mAbfs.Count; i++) {
                cAbf abf = mAbfs.mAbf[i];
                cSys sys = mSysGroup.Sys(abf.mjSys);
                nVocs += sys.miNBox;
                nVocsOrAdditionalBoxesWithoutLastBox += sys.RemainingQueries(abf.miBox);
            }
            if (nVocs <= 0) {
                return -1;
            }

            // Only when gV.Confirm(false) returns true and a graph state is passed is the open
            // part rebuilt from that state's box counts.
            bool overrideProgressSumWithDialogResult = gV.Confirm(false);
            if (overrideProgressSumWithDialogResult) {
                int learnBoxCount = mSysGroup.BoxCount;
                if (vOverrideGraphState != null) {
                    // Records past the last box are counted as fully done. Each record in box b
                    // from 2 up is credited with b - 1 steps.
                    nVocsOrAdditionalBoxesWithoutLastBox = nVocs - vOverrideGraphState.miVocCount[learnBoxCount + 1] * learnBoxCount;
                    if (mSysGroup.DisplaySys.miNBox >= 2) {
                        for (int learnTutorialBoxIndex = 2; learnTutorialBoxIndex <= mSysGroup.DisplaySys.miNBox; learnTutorialBoxIndex++) {
                            nVocsOrAdditionalBoxesWithoutLastBox -= vOverrideGraphState.miVocCount[learnTutorialBoxIndex] * (learnTutorialBoxIndex - 1);
                        }
                    }
                }
            }
            return gV.MinMaxSng(100.0f - nVocsOrAdditionalBoxesWithoutLastBox / (float)nVocs * 100.0f, 0.0f, 100.0f);
        }

        internal bool Evaluate(bool vbUnitToBeSaved) {
            // A finished exam first restores its stored results and recounts its learned records.
            if (IsFinishedExam) {
                mAbfs.RestoreExamResult();
                miLearned = mAbfs.PrepareEvalForTrainingExam();
            }
            bool result = (miLearned > 0) && !vbUnitToBeSaved;
            if (result) {
                if (meTrainType == gM.nTT.Super) {
                    // Super units earn the time sum divided by 100, capped at 15 per learned
                    // record. Example: 3 learned and 6000 give 60, capped to 45.
                    miPoints = gV.MinMaxInt(gV.DivRound(miTimeSum_cs, 100), 0, 15 * miLearned);
                    return result;
                }
            }
            else {
                // The time sum is reset when nothing was learned or the unit is about to be saved.
                miTimeSum_cs = 0;
            }
            return result;
        }

        internal float SuperTimeQU() {
            return mfSuperTime[0];
        }
        internal float SuperTimeAN() {
            return mfSuperTime[1];
        }
        internal float SuperTimePause() {
            return mfSuperTime[2];
        }
        internal float SuperTimeFade() {
            return mfSuperTime[3];
        }
        private float SuperTimeExtraOfLang(int viLang) {
            // Language 1 uses slot 4; any other language uses slot 5.
            return viLang == 1 ? mfSuperTime[4] : mfSuperTime[5];
        }
        internal float SuperTimeExtraQU(cAbf vAbf) {
            // The language's extra time is scaled by the record's length value divided by 100.
            // Example: an extra of 2.0 with length 150 gives 3.0.
            return SuperTimeExtraOfLang(vAbf.LangOfQU) * (vAbf.miSuperLenQ / 100f);
        }
        internal float SuperTimeExtraAN(cAbf vAbf) {
            return SuperTimeExtraOfLang(vAbf.LangOfAN) * (vAbf.miSuperLenA / 100f);
        }
        internal float SuperTimeTotal(cAbf vAbf) {
            // The fade time is not part of the total.
            return SuperTimeQU() + SuperTimeAN() + SuperTimePause() + SuperTimeExtraQU(vAbf) + SuperTimeExtraAN(vAbf);
        }
    }
}
