/*
 * Holds one column of intensity values, indexed 0 through miNIntensity, for a graph position
 * starting at Start_s. Values are accumulated with AddToIntensity, then FinishInit blurs them and
 * records their maximum and sum. Add instead mixes in another column and recomputes the same
 * totals. IntensityAt reads a value scaled to the maximum and the RMS factor. TestAgainst scores
 * two columns by the distance between their sum-normalised shapes, where 0 means identical and
 * more negative means more different.
 */
using System;

using Vok.Core.UI;
using Vok.Core.Tools;

namespace Vok.Core.Med.Wav
{
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    class cFourierGraphIntensity
    {
        // -----------------------------------------------------------
        cFourierGraph mParentGraph = null;

        double mdStart_s = Double.NaN;   // Start of averaged zone
        internal double Start_s { get { return mdStart_s; } }

        double mdBitRMS = 0; // RMS of sample used to calc this intensity alone; caller could sum these RMSs and pass sum in when creating every intensity, to correct for RMS of zero.
        /// <summary>
        /// Example: a bit RMS of 0.02 against a total of 0.08 gives sqrt(0.25) = 0.5. It stays 0
        /// when the total RMS is not positive, which makes every IntensityAt result 0.
        /// </summary>
        double mdBitRMSFac = 0; // RMS correction factor.

        bool mbPitchAdjusted = false; // True for pitch-adjusted estimate. Used for checking.

        double mdFreqLogAdded = 0; // For checking: log of frequency log range of FFTs used in this intensity.

        double[] mdIntensity = null; // Y values (below this level)
        int miNIntensity = 0; // Number of elements uses, count from 0
        double mdMaxIntensity = 0; // Maximum of mdIntensity
        double mdSumIntensity = 0; // Sum of mdIntensity
        
        // -----------------------------------------------------------
        internal bool IsEmpty { get { return mdMaxIntensity <= 0; } }

        /// <summary>
        /// Returns the value relative to the column's maximum, times mdBitRMSFac, so with
        /// non-negative values the peak reads as mdBitRMSFac itself. viY_px must lie in
        /// 0..miNIntensity. A zero maximum, as before FinishInit, returns 0 instead of dividing by
        /// zero.
        /// </summary>
        internal double IntensityAt(int viY_px)
        {
            if (mdMaxIntensity == 0)
            { return 0; }
            return mdBitRMSFac * mdIntensity[viY_px] / mdMaxIntensity;
        }

        // ------------------------------------------------------------------------------------------------
        // Construction
        // ------------------------------------------------------------------------------------------------

        internal cFourierGraphIntensity(cFourierGraph vParentGraph, double vdStart_s, int viNIntensity, double vdBitRMS, double vdTotalRMS, bool vbPitchAdjusted, double vdFreqLogAdded)
        {
            mParentGraph = vParentGraph;
            mdStart_s = vdStart_s;

            // --
            mdBitRMS = vdBitRMS;
            if (vdTotalRMS > 0) // Note that we take the square root of this element's proportion of the total RMS, so as not to over-correct.
            { mdBitRMSFac = Math.Sqrt(mdBitRMS / vdTotalRMS); }
            mbPitchAdjusted = vbPitchAdjusted;
            mdFreqLogAdded = vdFreqLogAdded;

            // --
            miNIntensity = viNIntensity;
            // Allocates miNIntensity + 1 slots because every loop runs to miNIntensity inclusive.
            // Maximum and sum stay 0 until FinishInit or Add.
            mdIntensity = new double[miNIntensity + 1];
        }
        /// <summary>
        /// Copies the intensity array element by element, so later changes to either column leave
        /// the other untouched; the parent graph reference is shared.
        /// </summary>
        internal cFourierGraphIntensity(cFourierGraphIntensity vModel)
        {
            mParentGraph = vModel.mParentGraph;
            mdStart_s = vModel.mdStart_s;

            mdBitRMS = vModel.mdBitRMS;
            mdBitRMSFac = vModel.mdBitRMSFac;
            mbPitchAdjusted = vModel.mbPitchAdjusted;
            mdFreqLogAdded = vModel.mdFreqLogAdded;

            // --
            miNIntensity = vModel.miNIntensity;

            mdIntensity = new double[miNIntensity + 1];
            for (int jY = 0; jY <= miNIntensity; jY++)
            {
                mdIntensity[jY] = vModel.mdIntensity[jY];
            }

            mdMaxIntensity = vModel.mdMaxIntensity;
            mdSumIntensity = vModel.mdSumIntensity;
        }

        /// <summary>
        /// Accumulates raw values without touching the maximum or sum, so FinishInit or Add must
        /// follow before IntensityAt, IsEmpty or TestAgainst give current answers.
        /// </summary>
        internal void AddToIntensity(int vjIndex, double vdValue)
        {
            mdIntensity[vjIndex] += vdValue;
        }

        /// <summary>
        /// Adds vdFac times the model's values into this column and recomputes maximum and sum in
        /// the same pass. The model needs at least miNIntensity + 1 values. The maximum starts from
        /// 0, so an all-negative column reports 0.
        /// </summary>
        internal void Add(cFourierGraphIntensity vModel, double vdFac)
        {
            mdMaxIntensity = 0;
            mdSumIntensity = 0;
            for (int jY = 0; jY <= miNIntensity; jY++)
            {
                mdIntensity[jY] += vdFac * vModel.mdIntensity[jY];
                mdMaxIntensity = Math.Max(mdMaxIntensity, mdIntensity[jY]);
                mdSumIntensity += mdIntensity[jY];
            }
        }

        /// <summary>
        /// Drops the array; any later call that reads intensities will then fail with a null
        /// reference.
        /// </summary>
        internal void Dispose()
        {
            mdIntensity = null;
        }

        /// <summary>
        /// Blur must come first so that the maximum and sum describe the blurred values that
        /// IntensityAt and TestAgainst use.
        /// </summary>
        internal void FinishInit(double[] vdBlurYFac)
        {
            //--
            Blur(vdBlurYFac);

            //--
            mdMaxIntensity = 0;
            mdSumIntensity = 0;
            for (int jY = 0; jY <= miNIntensity; jY++)
            {
                mdMaxIntensity = Math.Max(mdMaxIntensity, mdIntensity[jY]);
                mdSumIntensity += mdIntensity[jY];
            }
        }

        /// <summary>
        /// Convolves the column with the kernel, centred by reading back at an offset of half the
        /// kernel length rounded down; values beyond either end count as zero. Example with kernel
        /// 0.25, 0.5, 0.25: new[i] = 0.25·old[i−1] + 0.5·old[i] + 0.25·old[i+1]. A null or empty
        /// kernel leaves the column unchanged.
        /// </summary>
        internal void Blur(double[] vdBlurYFac)
        {
            if (vdBlurYFac == null || vdBlurYFac.Length == 0)
            { return; }

            // Sized so that the last write, at index miNIntensity + kernel length − 1, still fits.
            double[] dOld = new double[miNIntensity + vdBlurYFac.Length];
            for (int i = 0; i <= miNIntensity; i++)
            {
                double d = mdIntensity[i];
                for (int j = 0; j < vdBlurYFac.Length; j++)
                {
                    dOld[i + j] += vdBlurYFac[j] * d;
                }
            }
            for (int i = 0; i <= miNIntensity; i++)
            {
                mdIntensity[i] = dOld[i + gV.HalfFloor(vdBlurYFac.Length)];
            }
        }

        /// <summary>
        /// Returns minus the Euclidean distance between the two columns after each is divided by
        /// its own sum. Example: 1, 1 against 2, 0 normalises to 0.5, 0.5 and 1, 0. The squared
        /// differences are 0.25 + 0.25, so the result is −sqrt(0.5) ≈ −0.707.
        /// </summary>
        internal double TestAgainst(cFourierGraphIntensity vIntensity)
        {
            // Columns of different length are reported and scored 0, the same score as a perfect
            // match.
            if (miNIntensity != vIntensity.miNIntensity)
            {
                gM.UnexpectedCase("");
                return 0;
            }
            // When both columns are pitch-adjusted, an all-zero sum on either side is scored
            // against zero instead of being divided by. Other combinations are reported but still
            // scored below.
            if (mbPitchAdjusted && vIntensity.mbPitchAdjusted)
            {
                if (mdSumIntensity == 0)
                { return vIntensity.TestAgainstZero(); }
                if (vIntensity.mdSumIntensity == 0)
                { return TestAgainstZero(); }
            }
            else
            {
                gM.UnexpectedCase("");
            }
            double dTest = 0;
            for (int i = 0; i <= miNIntensity; i++)
            {
                double d = Math.Abs(mdIntensity[i] / mdSumIntensity - vIntensity.mdIntensity[i] / vIntensity.mdSumIntensity);
                dTest = dTest + d * d;
            }
            if (dTest > 0)
            { dTest = Math.Sqrt(dTest); }
            return -dTest;
        }
        /// <summary>
        /// Scores this column against an empty one as the length of its sum-normalised values,
        /// negated, so 1, 1 gives −0.707. A zero sum gives 0, so two empty columns match perfectly.
        /// </summary>
        private double TestAgainstZero()
        {
            if (mdSumIntensity == 0)
            { return 0; }

            double dTest = 0;
            for (int i = 0; i <= miNIntensity; i++)
            {
                double d = Math.Abs(mdIntensity[i] / mdSumIntensity);
                dTest = dTest + d * d;
            }
            if (dTest > 0)
            { dTest = Math.Sqrt(dTest); }
            return -dTest;
        }
    }
}
