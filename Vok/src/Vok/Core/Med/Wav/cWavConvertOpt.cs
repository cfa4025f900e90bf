/*
 * Holds the compressor and normalizer settings for WAV conversion and maps them to the base cOpt
 * storage arrays. WriteToArrays and ReadFromArrays use the same slots: bool 1–2, int 1–2 and float
 * 1–5. Adding or moving a setting therefore means changing both methods together. SetPrefs fills
 * in the defaults by running the compressor and normalizer presets in turn.
 */
using Vok.Core.UI;
using Vok.Core.Lang;

namespace Vok.Core.Med.Wav
{
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    public class cWavConvertOpt : cOpt
    {
        /// <summary>
        /// Default target RMS that SetPrefsNormalizer copies into mfNormNewRMS.
        /// </summary>
        internal const float mfNORMALIZE_NEW_RMS = 0.10F;

        public bool mbUseCompressor;
        public int miCompIntervalMin_ms;
        public int miCompIntervalMax_ms;
        public float mfCompThreshold;
        public float mfCompRatio;

        public bool mbUseNormalizer;
        public float mfNormNewRMS;
        public float mfNormLimitTolerance;
        public float mfNormLimitMin;

        public cWavConvertOpt()
            : base(nSepLevel_OLD.L1, 2, 0, 0, 2, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, nLoadPreparation.SetPrefs, gM.nVersion.V3, true)
        { }

        protected override void SetObjects()
        { }

        /// <summary>
        /// Both version arguments are ignored, so the slots are read the same way for every
        /// version.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            mbUseCompressor = mbX[1];
            mbUseNormalizer = mbX[2];

            miCompIntervalMin_ms = miX[1];
            miCompIntervalMax_ms = miX[2];

            mfCompThreshold = mfX[1];
            mfCompRatio = mfX[2];

            mfNormNewRMS = mfX[3];
            mfNormLimitTolerance = mfX[4];
            mfNormLimitMin = mfX[5];
        }
        protected override void WriteToArrays()
        {
            mbX[1] = mbUseCompressor;
            mbX[2] = mbUseNormalizer;

            miX[1] = miCompIntervalMin_ms;
            miX[2] = miCompIntervalMax_ms;

            mfX[1] = mfCompThreshold;
            mfX[2] = mfCompRatio;

            mfX[3] = mfNormNewRMS;
            mfX[4] = mfNormLimitTolerance;
            mfX[5] = mfNormLimitMin;
        }

        internal override void Dispose()
        {
            base.Dispose();
        }

        public override void SetPrefs()
        {
            SetPrefsCompressor();
            SetPrefsNormalizer();
        }
        /// <summary>
        /// Resets only the compressor fields, so it can run alone without touching the normalizer
        /// settings.
        /// </summary>
        public void SetPrefsCompressor()
        {
            mbUseCompressor = true;
            miCompIntervalMin_ms = 150;
            miCompIntervalMax_ms = -150;
            mfCompThreshold = 0.025F;
            mfCompRatio = 4F;
        }
        /// <summary>
        /// Resets only the normalizer fields; the target RMS comes from mfNORMALIZE_NEW_RMS.
        /// </summary>
        public void SetPrefsNormalizer()
        {
            mbUseNormalizer = true;
            mfNormNewRMS = mfNORMALIZE_NEW_RMS;
            mfNormLimitTolerance = 1.000F;
            mfNormLimitMin = 0.500F;
        }

        /// <summary>
        /// Does nothing, so no conversion is applied here for older file versions.
        /// </summary>
        protected override void UpgradeFrom(int viFileVersion)
        { }
    }
}
