/*
 * Describes one stretch of a sample stream: its inclusive sample range, its times in seconds, the
 * detected gate positions, a hidden flag, and an index into an audio list that supplies its
 * caption.
 */
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.Core.Lang;

namespace Vok.Core.Med.Wav
{
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    class cWavBit
    {
        /// <summary>
        /// miSampleMin and miSampleMax are both inclusive, as the count in CombineFromMinMax shows.
        /// </summary>
        internal int miSampleMin = 0;
        internal int miSampleMax = 0;
        internal int miNSample = 0;
        internal int miNMainSample = 0;
        internal float mfSecMin = 0;
        internal float mfSecMax = 0;
        internal float mfSecLen = 0;

        internal int miGateOpenBegin_smp = 0; // Detected start of the first valid signal, the open gate.
        internal int miGateOpenEnd_smp = 0; // Detected end of the first valid signal, the open gate.
        internal int miGateCloseBegin_smp = 0; // Detected start of the last valid signal, the close gate.
        internal int miGateCloseEnd_smp = 0; // Detected end of the last valid signal, the close gate.

        internal bool mbHidden = false;
        internal int mjItemID = -1;
        internal double mdMainRMS = 0;
        
        // ------------------------------------------------------------------------------------------------
        internal string Caption(cAudioList vAudioList)
        {
            // Hidden bits and bits with no item (index −1) get an empty caption. Otherwise the
            // index must be valid for vAudioList.mItems.
            if (mbHidden == false && mjItemID >= 0)
            { return vAudioList.mItems[mjItemID].msText; }
            return "";
        }

        /// <summary>
        /// Makes this bit span from vBitMin's first sample to vBitMax's last, taking the opening
        /// gate from vBitMin and the closing gate from vBitMax; samples 100..299 give a count of
        /// 200. Seconds, main-sample count, RMS, hidden flag and item ID are left as they were.
        /// </summary>
        internal void CombineFromMinMax(cWavBit vBitMin, cWavBit vBitMax)
        {
            miSampleMin = vBitMin.miSampleMin;
            miSampleMax = vBitMax.miSampleMax;
            miGateOpenBegin_smp = vBitMin.miGateOpenBegin_smp;
            miGateOpenEnd_smp = vBitMin.miGateOpenEnd_smp;
            miGateCloseBegin_smp = vBitMax.miGateCloseBegin_smp;
            miGateCloseEnd_smp = vBitMax.miGateCloseEnd_smp;
            miNSample = miSampleMax - miSampleMin + 1;
        }
    }
}
