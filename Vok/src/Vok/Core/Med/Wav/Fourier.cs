/*
 * Splits a WAV file's samples into consecutive blocks of 2048 and runs a forward FFT on each block
 * when cFouriers is constructed. Each block's spectrum is kept as 16-bit magnitudes. cFouriers
 * owns the block array and the bin width in hertz. Each cFourier reads its own slice from the
 * shared cWavFile, mixing stereo channels and zero-padding past the last sample. It then folds the
 * complex spectrum into one magnitude per bin. All the work happens in the constructors, so the
 * results are fixed once built.
 */
using System;
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.Tools;
using System.Drawing;

namespace Vok.Core.Med.Wav
{
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    class cFouriers
    {
        /// <summary>
        /// Block length in samples. FFTComplex's bit reversal and stage loop rely on it being a
        /// power of two.
        /// </summary>
        internal int miSampleStep = 2048;
        internal int miSamplesPerSec = 0;
        /// <summary>
        /// Width of one frequency bin in hertz: the sample rate divided by the block length. At
        /// 44100 samples per second it is 44100 / 2048 ≈ 21.53 Hz.
        /// </summary>
        internal double mdFreqStep = 0;

        internal cFourier[] mFourier = null;
        internal int miFourierCount = 0;

        // ------------------------------------------------------------------------------------------------
        internal cFouriers(cWavFile vWavFile)
        {
            miSampleStep = 2048;
            miSamplesPerSec = vWavFile.miSamplesPerSec;
            mdFreqStep = (double)vWavFile.miSamplesPerSec / (double)miSampleStep;

            // Rounds the block count up so a partial tail still gets a block. For example, 5000
            // samples give (5000 + 2047) / 2048 = 3 blocks, starting at samples 0, 2048 and 4096.
            miFourierCount = gV.DivFloor((vWavFile.miNSample + miSampleStep - 1), miSampleStep);
            mFourier = new cFourier[miFourierCount];
            int iSample = 0;
            for (int iFourier = 0; iFourier < miFourierCount; iFourier++)
            {
                // Every block gets the full 2048 length, even at the end of the file; cFourier
                // leaves samples past the file's last sample at zero.
                mFourier[iFourier] = new cFourier(vWavFile, iSample, miSampleStep);
                iSample = iSample + miSampleStep;
            }
        }

        internal void Paint_UNUSED(System.Drawing.Graphics g, System.Drawing.Pen penFourier, int viISample, int viX_px, int viBrdT_px, int viHeight_px)
        {
            int iF = gV.DivFloor(viISample, miSampleStep);
            if (iF >= miFourierCount)
            { return; }

            mFourier[iF].Paint_UNUSED(g, penFourier, viX_px, viBrdT_px, viHeight_px, 0F, (float)880, this);
        }
    }

    class cFourier
    {
        internal int mjSampleMin = 0;
        internal int miSampleCount = 0;

        /// <summary>
        /// One magnitude per bin, from 0 to N/2 − 1, where 32767 stands for a normalised amplitude
        /// of 1 or more.
        /// </summary>
        internal short[] mhResult = null;
        internal int miResultCount = 0;

        // ------------------------------------------------------------------------------------------------
        internal cFourier(cWavFile vWavFile, int viSampleMin, int viNSample)
        {
            mjSampleMin = viSampleMin;
            miSampleCount = viNSample;
            // Only the lower half of the bins is stored; for real input the upper half mirrors it
            // and is folded in below.
            miResultCount = gV.HalfFloor(viNSample);

            // Both arrays start at zero, so the imaginary input is zero and any samples beyond the
            // file stay as silence.
            double[] dReal = new double[viNSample];
            double[] dImag = new double[viNSample];

            // A block that starts after the last sample skips filling and gives an all-zero
            // spectrum.
            if (viSampleMin <= vWavFile.miSampleMax)
            {
                int iSampleMax = Math.Min(viSampleMin + viNSample - 1, vWavFile.miSampleMax);

                int iSample = 0;

                int iAmp = 0;

                // Stereo sums left and right before dividing, so its divisor is MaxChannelSumAmp
                // rather than the MaxPossibleAmp used for a single channel.
                if (vWavFile.mbStereo == true)
                {
                    iAmp = vWavFile.MaxChannelSumAmp;
                    for (iSample = viSampleMin; iSample <= iSampleMax; iSample++)
                    {
                        dReal[iSample - viSampleMin] = ((double)(vWavFile.mhSampleL[iSample] + vWavFile.mhSampleR[iSample])) / ((double)iAmp);
                    }
                }
                else
                {
                    iAmp = vWavFile.MaxPossibleAmp;
                    for (iSample = viSampleMin; iSample <= iSampleMax; iSample++)
                    {
                        dReal[iSample - viSampleMin] = ((double)vWavFile.mhSampleL[iSample]) / ((double)iAmp);
                    }
                }
            }

            // Transforms in place; afterwards dReal and dImag hold the spectrum already divided by
            // the block length.
            FFTComplex(true, dReal, dImag);

            mhResult = new short[miResultCount];
            for (int iF = 0; iF < miResultCount; iF++)
            {
                double dRealF = dReal[iF];
                double dImagF = dImag[iF];

                double dRealR = 0;
                double dImagR = 0;
                // Bin 0 has no mirror partner, so only its own magnitude counts; any other bin k
                // adds bin N − k, its negative-frequency twin.
                if (iF == 0)
                { dRealR = 0; dImagR = 0; }
                else
                {
                    dRealR = dReal[viNSample - iF];
                    dImagR = dImag[viNSample - iF];
                }

                // Adding both halves recovers the full amplitude of a real sine, and sums above 1
                // clip to 32767. Example: a sine of amplitude 0.5 exactly on bin 10 gives 0.25 in
                // bins 10 and 2038. They sum to 0.5, and 0.5 × 32767 = 16383.5, which rounds to
                // 16384.
                mhResult[iF] = Convert.ToInt16(Math.Min(Math.Sqrt(dRealF * dRealF + dImagF * dImagF) + Math.Sqrt(dRealR * dRealR + dImagR * dImagR), (double)1) * 32767);
            }
        }

        // ------------------------------------------------------------------------------------------------

        internal static void FFTComplex(bool vbForward, double[] vdX, double[] vdY)
        {
            // In-place radix-2 transform. The length of vdX sets N and must be a power of two, and
            // vdY must have the same length and holds the imaginary parts.
            int iNSample = vdX.Length;
            int iHalfN = gV.HalfFloor(iNSample);

            int m = 0;

            double dTheta = 0;
            double x = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            int n = 0;
            // Bit-reversal permutation: j tracks the bit-reversed index of i by a reversed-carry
            // add, and swapping only when i < j exchanges each pair once. For N = 8, i = 1 pairs
            // with 4 and i = 3 with 6. The last index reverses to itself, so the loop stops at N −
            // 2.
            for (i = 0; i <= iNSample - 2; i += 1)
            {
                if (i < j)
                {
                    double dBgn_x = vdX[i];
                    double dBgn_y = vdY[i];
                    vdX[i] = vdX[j];
                    vdY[i] = vdY[j];
                    vdX[j] = dBgn_x;
                    vdY[j] = dBgn_y;
                }
                m = iHalfN;

                while (m <= j)
                {
                    j = j - m;
                    m = m / 2;
                }
                j = j + m;
            }
            // dTheta and x hold the real and imaginary parts of the twiddle step for the current
            // stage. The first stage has only one j, so its starting step of −1 + 0i is never
            // applied.
            dTheta = -1;
            x = 0;
            m = 1;
            // Each pass doubles the butterfly span: n is the half-size and m the group size,
            // running 1/2, 2/4 and so on up to N/2 and N.
            while (m < iNSample)
            {
                n = m;
                m = m + m;
                double u_r = 1d;
                double u_i = 0d;
                j = 0;
                while (j < n)
                {
                    i = j;
                    while (i < iNSample)
                    {
                        // One butterfly: t is the partner element rotated by the current twiddle
                        // u, and the pair becomes (element + t, element − t).
                        k = i + n;
                        double t_r = u_r * vdX[k] - u_i * vdY[k];
                        double t_i = u_r * vdY[k] + u_i * vdX[k];
                        vdX[k] = vdX[i] - t_r;
                        vdY[k] = vdY[i] - t_i;
                        vdX[i] = vdX[i] + t_r;
                        vdY[i] = vdY[i] + t_i;
                        i = i + m;
                    }
                    // Advances u by one twiddle step through the complex product u × (dTheta +
                    // x·i).
                    double dTmp_r = u_r * dTheta - u_i * x;
                    u_i = u_r * x + u_i * dTheta;
                    u_r = dTmp_r;
                    j = j + 1;
                }
                // Half-angle update for the next stage: the sine is sqrt((1 − cos) / 2) taken from
                // the old cosine, so this must run before dTheta is replaced. In forward mode the
                // sine is negated, giving steps of −i, then cos 45° − i·sin 45°, and so on.
                x = Math.Sqrt((1 - dTheta) / 2);
                if (vbForward)
                {
                    x = -x;
                    dTheta = Math.Sqrt((1 + dTheta) / 2);
                }
            }
            // Forward results are divided by N, so a constant input of 1 yields 1 in bin 0 and 0
            // everywhere else.
            if (vbForward)
            {
                for (i = 0; i < iNSample; i++)
                {
                    vdX[i] /= iNSample;
                    vdY[i] /= iNSample;
                }
            }
        }

        // ------------------------------------------------------------------------------------------------
        internal void Paint_UNUSED(System.Drawing.Graphics g, System.Drawing.Pen penFourier, int viX_px, int viBrdT_px, int viHeight_px, float vfFreqMin, float vfFreqMax, cFouriers vFouriers)
        {
            int jFreqMin = Math.Min(Convert.ToInt32(vfFreqMin / vFouriers.mdFreqStep), miResultCount - 1);
            int jFreqMax = Math.Min(Convert.ToInt32(vfFreqMax / vFouriers.mdFreqStep), miResultCount - 1);

            if (jFreqMax <= jFreqMin)
            { return; }

            for (int jFreq = jFreqMin; jFreq <= jFreqMax; jFreq++)
            {
                int jY_px = viBrdT_px + Convert.ToInt32((double)viHeight_px * (1 - (double)(jFreq - jFreqMin) / (double)(jFreqMax - jFreqMin)));

                int iAmp_px = Convert.ToInt32(Math.Sqrt((double)(mhResult[jFreq])) / ((double)15));
                if (iAmp_px <= 0)
                { continue; }

                g.DrawLine(penFourier, viX_px, jY_px - gV.HalfFloor(iAmp_px), viX_px, jY_px + gV.HalfFloor(iAmp_px));
            }
        }
    }
}
