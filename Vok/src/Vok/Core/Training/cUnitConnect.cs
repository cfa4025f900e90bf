/*
 * Stores and restores a learning unit that adds connection screens, half-entry data and, for the
 * Connect train type, a view state. The older VT2 loader builds a single learning system from the
 * input and fills the per-box counts from it. The current format writes the system group, box
 * counts and ask queue, then screens and half data for exam or view units only, then the view
 * state. SaveSpecific and LoadSpecific must keep this order in step. Reset either continues the
 * unit or clears it for a new run.
 */
using Vok.Core.Training.Sys;

namespace Vok.Core.Training {
    internal class cUnitConnect : cUnitOptLearn {
        internal cUnitOpt.nView meViewState;

        internal cConnScreens mScreens = new cConnScreens();
        internal cHalfExts mHalfExts = new cHalfExts();

        internal override void CalcProgress() {
            gM.UnexpectedCase("");
        }

        protected override void LoadVT2Specific(Upgrade.cInput vInput, int viDataVersionDummy, Tutorial.cTutorial vTutorial) {
            if (!gM.AssertTrue(true)) {
                return;
            }

            cSys sys = new cSys(gM.nSysType.Learn);
            sys.LoadVT2Unit(gM.nSysType.Learn, vInput);
            mSysGroup.FromSingleSys(sys, mhISysLearn_OLD);
            // Reads two integers per box from 1 to miNBox + 1. The second one is thrown away but
            // must still be read to keep the stream position.
            for (int i = 1; i <= sys.miNBox + 1; i++) {
                mGraphStateLearn.miVocCount[i] = vInput.ReadInt();
                vInput.ReadInt(); // mhPopulatedPoints - no longer needed.
            }
            // Box 0 holds the records not asked yet.
            mGraphStateLearn.miVocCount[0] = mAbfs.Count - miAsked;
            mToAsk.LoadVT2(vInput);
            if (IsExamOrView) {
                mScreens.LoadVT2(vInput, viDataVersionDummy);
                mHalfExts.LoadVT2(vInput);
            }
            if (mbIsTutUnit) {
                vTutorial.LoadVT2Unit(vInput);
            }
            // Data from version 20030 on carries a system string. It replaces the system, so the
            // group is rebuilt from it.
            if (viDataVersionDummy >= 20030) {
                sys.FromStringVT2(vInput.ReadStrAndRestore());
                mSysGroup.FromSingleSys(sys, mhISysLearn_OLD);
            }
            if (meTrainType == gM.nTT.Connect) {
                // Left is the default for Connect units whose data is older than 20031 and carries
                // no stored view state.
                meViewState = cUnitOpt.nView.Left;
                if (viDataVersionDummy >= 20031) {
                    SetViewState(vInput.ReadSho());
                }
            }
        }

        protected override void SaveSpecific(cDataWriter vDwr) {
            mSysGroup.Save(vDwr);
            mGraphStateLearn.SaveVocCount(vDwr, mSysGroup.BoxLearned);
            mToAsk.Save(vDwr);
            if (IsExamOrView) {
                mScreens.Save(vDwr);
                mHalfExts.Save(vDwr);
            }
            if (meTrainType == gM.nTT.Connect) {
                // Written as an int to match the ReadInt32 in LoadSpecific.
                vDwr.Write((int)meViewState);
            }
        }

        protected override void LoadSpecific(cDataReader vDrd) {
            mSysGroup.Load(vDrd, mhISysLearn_OLD);
            mGraphStateLearn.LoadVocCount(vDrd, mSysGroup.BoxLearned);
            mToAsk.Load(vDrd);
            if (IsExamOrView) {
                mScreens.Load(vDrd);
                // The half data is rebuilt from the reader, while the screens are loaded into the
                // existing object.
                mHalfExts = new cHalfExts(vDrd);
            }
            if (meTrainType == gM.nTT.Connect) {
                SetViewState(vDrd.ReadInt32());
            }
        }

        private void SetViewState(int viReadValue) {
            try {
                meViewState = (cUnitOpt.nView)viReadValue;
            }
            catch {
                meViewState = cUnitOpt.nView.Left;
            }
        }

        internal override void Reset(bool vbContinueUnit) {
            if (vbContinueUnit) {
                mhActive_OLD = 0;
                // A continued unit keeps its screens but brings the next-screen index back into
                // range through ValidScreenIndex.
                mScreens.mjNextScreen = mScreens.ValidScreenIndex(mScreens.mjNextScreen);
            }
            else {
                ResetForNewUnit();
                mScreens.Clear();
                mHalfExts.Clear();
                if (IsExamOrView) {
                    // An exam or view unit restarts at screen 0.
                    mScreens.mjNextScreen = 0;
                }
                if (meTrainType == gM.nTT.Connect) {
                    meViewState = cUnitOpt.nView.Left;
                }
            }
        }
    }
}
