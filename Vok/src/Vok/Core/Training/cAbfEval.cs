/*
 * Collects evaluation figures for one vocabulary ID from cAbf records and turns them into a score.
 * Add sums tries, mistake values and times, and it recomputes the average mistake per try on every
 * call. Add does not touch the average time, so CalcAvgTime must run after the last Add and before
 * GetDiaDataX or CalcResult read it. CalcResult blends the average mistakes with a time percentile
 * into mhResult, and cCompareByResult sorts evaluations by that value.
 */
using System;
using System.Collections.Generic;

using gV = Vok.Core.gV;
using static Vok.Core.Training.uEvaluate;

namespace Vok.Core.Training {
    internal class cAbfEval {
        

        private int miVocID;
        private int miAbfCount; // number of unit(!) abfs for THIS voc
        private bool mbLearned;
        private int miTrySum;
        private int miMisSum_100;
        private int miAvgMis_100;
        private float mfTimeSum_s;
        private float mfAvgTime_s;
        internal short mhResult;
        internal short mhNewTutBox;

        internal int VocID {
            get {
                return miVocID;
            }
        }

        internal bool IsLearned {
            get {
                return mbLearned;
            }
        }

        internal bool NoMistakesMade {
            get {
                return (miMisSum_100 == 0);
            }
        }

        internal int AvgMis_100 {
            get {
                return miAvgMis_100;
            }
        }

        internal float AvgTime_s {
            get {
                return mfAvgTime_s;
            }
        }

        internal cAbfEval(int viVocID) {
            miVocID = viVocID;
            gM.AssertTrue(miVocID > 0);
        }

        internal void Add(cAbf vAbf) {
            miAbfCount++;
            mbLearned = true;
            miTrySum = (miTrySum + vAbf.miTry);
            miMisSum_100 = (miMisSum_100 + vAbf.miMis_100);
            // The average is the mistake sum over the try sum, and 0 while no tries are counted.
            // Example: records with 2 and 3 tries and mistake values 100 and 50 give 150 over 5,
            // which is 30.
            miAvgMis_100 = ((miTrySum <= 0) ? (0) : gV.DivRound(miMisSum_100, miTrySum));
            // The record's time is divided by 100 before it is added, so mfTimeSum_s is kept in
            // the unit of seconds.
            mfTimeSum_s = (mfTimeSum_s + (vAbf.miTime_cs / (float)(100)));
        }

        /// <summary>
        /// With true the time sum is divided by the total tries; with false it is divided by the
        /// number of added records. Either way a zero divisor gives 0.
        /// </summary>
        internal void CalcAvgTime(bool vbAvgOfEveryTry) {
            if (vbAvgOfEveryTry) {
                mfAvgTime_s = ((miTrySum <= 0) ? (0) : (mfTimeSum_s / (float)(miTrySum)));
            }
            else
                mfAvgTime_s = ((miAbfCount <= 0) ? (0) : (mfTimeSum_s / (float)(miAbfCount)));
        }

        internal float GetDiaDataX(nDiaType veDiaType, float vfSkalXMax) {
            switch (veDiaType) {
                case nDiaType.Mis:
                    // Mistakes are capped at vfSkalXMax and then snapped to a multiple of 10.
                    // Example: 44 gives 40 and 47 gives 50. 45 gives 40, because Math.Round rounds
                    // 4.5 to the even 4.
                    float x = Math.Min((float)(AvgMis_100), vfSkalXMax);
                    return ((float)(10 * Math.Round((double)((x / (float)(10))))));
                case nDiaType.Time:
                    return Math.Min(mfAvgTime_s, vfSkalXMax);
                default:
                    gM.UnexpectedCase("");
                    return 0;
            }
        }

        internal void CalcResult(float vfMisWeight_1, float vfTimeWeight_1, double vdTimeStandardError_s, float vfAverageTime_s) {
            if (! mbLearned) {
                mhResult = -1;
                return;
            }
            // 50 is the neutral time percentile. It is kept when time has no weight or the
            // standard error is 0, which also avoids dividing by zero. Example: an average of 12 s
            // against a mean of 10 s with error 4 gives 50 + 0.5 * 50 = 75, clamped to 0..100.
            double timePercent = 50.0D;
            if ((vfTimeWeight_1 != (float)(0.0D)) && (vdTimeStandardError_s != (double)(0.0D))) {
                timePercent = gV.MinMaxDbl((50.0D + (((mfAvgTime_s - vfAverageTime_s) / vdTimeStandardError_s) * 50.0D)), 0.0D, 100.0D);
            }
            // A higher weighted sum means a worse result, so it is clamped to 0..100 and
            // subtracted from 100. Example: weights 0.5/0.5, average mistakes 30 and time
            // percentile 75 give 52.5. Then 100 - 52.5 = 47.5, and Convert.ToInt16 rounds that to
            // the even 48.
            double result = (vfMisWeight_1 * miAvgMis_100) + ((double)(vfTimeWeight_1) * timePercent);
            mhResult = Convert.ToInt16(100.0D - gV.MinMaxDbl(result, 0.0D, 100.0D));
        }

        // Since: 29.02.08
        internal class cCompareByResult : IComparer<cAbfEval> {

            /// <summary>
            /// Sorts in ascending order of mhResult, so the worst-scored evaluations come first,
            /// and records never learned (-1) come before all others.
            /// </summary>
            public int Compare(cAbfEval x, cAbfEval y) {
                //implements IComparer.Compare
                if (x.mhResult < y.mhResult) {
                    return -1;
                }
                if (x.mhResult > y.mhResult) {
                    return 1;
                }
                return 0;
            }
        }
    }
}
