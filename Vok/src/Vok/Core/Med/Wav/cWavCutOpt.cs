/*
 * Holds the noise gate settings for cutting WAV audio. There is an open threshold with a timing
 * window and a close threshold with a timing window, given as amplitude heights and millisecond
 * offsets. The fields are persisted through the base class arrays, and ReadFromArrays and
 * WriteToArrays use the same slots. SetPrefs fills them with defaults by way of SetPrefsNoiseGate.
 */
using System;
using System.Media;

namespace Vok.Core.Med.Wav {
    public class cWavCutOpt : cOpt {
        internal const float mfGATE_HEIGHT_FOR_PUBLISHER = 0.005f;
        internal const int miGATE_CLOSE_WIDTH_FOR_PUBLISHER_ms = 200;

        // Noise gate is open for 150 ms when a click or a begin sound will follow,
        // is closed when none is followed.
        internal const int miGATE_OPEN_WIDTH_FOR_PUBLISHER_ms = 150;
        #region AudioProperties

        #region Noise gate open

        // Noise gates pamaters
        public float mfGateOpenHeight;
        public int miGateOpenWidth_ms;
        public int miGateOpenBegin_ms;
        public int miGateOpenEnd_ms;

        #endregion Noise gate open

        #region Noise gate close

        public float mfGateCloseHeight;
        public int miGateCloseWidth_ms;
        public int miGateCloseBegin_ms;
        public int miGateCloseEnd_ms;

        #endregion Noise gate close

        #endregion AudioProperties


        public cWavCutOpt() :
            base(cOpt.nSepLevel_OLD.L1, 0, 0, 0, 6, 0, 0, 2, 0,
                0, 0, 0, 0, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true) {
        }
        protected override void SetObjects() {
        }


        /// <summary>
        /// Slots miX[1..6] and mfX[1..2] must match WriteToArrays exactly; slot 0 is not used by
        /// this class.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion) {
            // WavCutters
            miGateOpenWidth_ms = miX[1];
            miGateOpenBegin_ms = miX[2];
            miGateOpenEnd_ms = miX[3];
            miGateCloseWidth_ms = miX[4];
            miGateCloseBegin_ms = miX[5];
            miGateCloseEnd_ms = miX[6];
            mfGateOpenHeight = mfX[1];
            mfGateCloseHeight = mfX[2];
        }
        /// <summary>
        /// Mirror of ReadFromArrays; changing a slot here without changing it there would swap
        /// settings on the next load.
        /// </summary>
        protected override void WriteToArrays() {
            // WavCutters
            miX[1] = miGateOpenWidth_ms;
            miX[2] = miGateOpenBegin_ms;
            miX[3] = miGateOpenEnd_ms;
            miX[4] = miGateCloseWidth_ms;
            miX[5] = miGateCloseBegin_ms;
            miX[6] = miGateCloseEnd_ms;
            mfX[1] = mfGateOpenHeight;
            mfX[2] = mfGateCloseHeight;
        }
        internal override void Dispose() {
            base.Dispose();
        }

        public override void SetPrefs() {
            SetPrefsNoiseGate(mfGATE_HEIGHT_FOR_PUBLISHER);
        }
        /// <summary>
        /// Both gates share one height, and a height above 1 is reported and clamped to 1. With the
        /// 150 ms open width, the open window begins at -75 ms and ends at -50 ms.
        /// </summary>
        public void SetPrefsNoiseGate(
            float vfGateHeight = mfGATE_HEIGHT_FOR_PUBLISHER, int viGateCloseWidth_ms = miGATE_CLOSE_WIDTH_FOR_PUBLISHER_ms) {
            if (vfGateHeight > 1) {
                gM.UnexpectedCase("");
                vfGateHeight = 1;
            }
            mfGateOpenHeight = vfGateHeight;
            miGateOpenWidth_ms = miGATE_OPEN_WIDTH_FOR_PUBLISHER_ms;
            miGateOpenBegin_ms = -miGATE_OPEN_WIDTH_FOR_PUBLISHER_ms / 2;
            miGateOpenEnd_ms = -miGATE_OPEN_WIDTH_FOR_PUBLISHER_ms / 3;

            mfGateCloseHeight = vfGateHeight;
            miGateCloseWidth_ms = viGateCloseWidth_ms;
            miGateCloseBegin_ms = 100;
            miGateCloseEnd_ms = miGATE_OPEN_WIDTH_FOR_PUBLISHER_ms;
            // Close begin defaults to 100 ms and end to 150 ms, which the default 200 ms width
            // keeps. A width of at most 120 ms (100 * 1.2) sets begin to gV.HalfFloor of the width
            // and end to the width, so 100 ms gives end 100. A width of 121 to 149 ms, such as
            // 130, only pulls end down to 130.
            if (viGateCloseWidth_ms <= Convert.ToInt32(miGateCloseBegin_ms * 1.2)) {
                miGateCloseBegin_ms = gV.HalfFloor(viGateCloseWidth_ms);
                miGateCloseEnd_ms = viGateCloseWidth_ms;
            } else if (viGateCloseWidth_ms < miGateCloseEnd_ms) {
                miGateCloseEnd_ms = viGateCloseWidth_ms;
            }
        }
        protected override void UpgradeFrom(int viFileVersion) {
        }

    }
}
