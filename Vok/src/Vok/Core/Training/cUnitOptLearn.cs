/*
 * Base class for learning units. It owns the learning system group, the per-box graph counts and
 * the queue of vocabularies to ask. It provides the counter reset shared by subclasses, supply
 * checks for how many records are left, and Cheat, which fills every record with random results.
 */
using Vok.Core.Training.Sys;

namespace Vok.Core.Training {
    internal abstract class cUnitOptLearn : cUnitOpt {
        internal cSysGroup mSysGroup = new cSysGroup();
        internal cGraphState mGraphStateLearn = new cGraphState();
        internal cToAsk mToAsk = new cToAsk();

        internal abstract void Reset(bool vbContinueUnit);

        internal void ResetForNewUnit() {
            miAsked = 0;
            miLearned = 0;
            miPoints = 0;
            miTimeSum_cs = 0;
            miLastAsked = 0;
            miNPostPoned = 0;
            msPostPone = "";
            mfProgress = 0.0f;
            mToAsk.Clear();
            // Exam and view units keep their graph counts when a new unit starts.
            if (!IsExamOrView) {
                mGraphStateLearn.Clear();
            }
        }

        internal bool HasAbfsOnSupply {
            get {
                return ((miAsked < miNAbfStart) || (miNPostPoned > 0));
            }
        }

        internal int AbfsOnSupply {
            get {
                // Example: 20 records, 2 postponed, 15 asked and 1 split leave 6 on supply.
                return mAbfs.Count + miNPostPoned - miAsked - miNAbfSplit;
            }
        }

        internal bool AllowBreak {
            get {
                if (IsTraz) {
                    return false; // otherwise it cannot switch YBox/XBox
                }
                // A break is allowed while records remain on supply or while more than five
                // entries are queued.
                return ((AbfsOnSupply > 0 || mToAsk.CountWithoutGaps > 5));
            }
        }

        internal void Cheat() {
            // Marks every record as asked. The loop then decides at random, one record at a time,
            // whether it counts as learned.
            miAsked = mAbfs.Count;
            int lenFactorMax = 2 + gV.RndInt(0, 10);
            int timeFactorMax = 120 + gV.RndInt(0, 400);
            for (int i = 1; i <= miAsked; i++) {
                cAbf abf = mAbfs.mAbf[i];
                if (gV.RndBool(0.8D)) {
                    miLearned++;
                    abf.miBox = mSysGroup.BoxLearned;

                    // Learned records get random mistake values in steps of 75, tries derived from
                    // them, and a time per try.
                    abf.miMis_100 = 75 * gV.RndInt(0, lenFactorMax);
                    abf.miTry = System.Convert.ToInt32(abf.miMis_100 / 100.0D + 3 * gV.RndInt(0, lenFactorMax));
                    abf.miTime_cs = abf.miTry * gV.RndInt(0, timeFactorMax);
                    miTimeSum_cs += abf.miTime_cs;
                }
                else {
                    // Records not learned are set back to box 1.
                    abf.miBox = 1;
                }
            }
            miPoints = miLearned * 7;
        }
    }
}
