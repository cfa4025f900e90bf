using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Vok.Core.Training;
using Vok.Core.UI;

namespace Vok.Core.Med.Wav
{
    /// <summary>
    /// Spectrogram of the file range that the paint arguments show. Every time step gets one
    /// Fourier intensity over the frequency steps. Painting maps each paint X to the nearest
    /// intensity and each paint Y to a frequency on a logarithmic axis, low frequencies at the
    /// bottom, and lays the curve colour over the background with the intensity as its opacity.
    /// </summary>
    class cFourierGraph
    {
        private static readonly double[] mdBLUR_Y_FAC = { 0.25, 0.5, 0.25 };

        private cColors mColors;
        private int miSamplesPerSec;
        private int miNSample;      // FFT window in file samples, a power of two
        private int miStep_smp;     // samples between two intensities
        private int miSampleMin;    // sample of the first intensity
        private int miNIntensity;
        private double mdFreqMin_Hz;
        private double mdFreqMax_Hz;
        private List<cFourierGraphIntensity> mIntensities = new List<cFourierGraphIntensity>();

        /// <summary>
        /// vfStep_s is the time between two intensities, viNSample the FFT window at the reference
        /// rate viRefSamplesPerSec (at half that rate the window gets half the samples, so it keeps
        /// its length in time), viNIntensity the number of frequency steps kept, and viFreqMin_Hz
        /// to viFreqMax_Hz the painted frequencies; the top is limited to half the sample rate.
        /// </summary>
        internal cFourierGraph(cWavFile vWavFile, cColors vColors, cWavPaintArgs vArgs, cSpeechMatch_HAPI vSpeechMatch, float vfStep_s, int viNSample, int viNIntensity, int viRefSamplesPerSec, int viFreqMin_Hz, int viFreqMax_Hz)
        {
            mColors = vColors;
            miSamplesPerSec = Math.Max(vWavFile.miSamplesPerSec, 1);
            miNIntensity = viNIntensity;
            double dNSample = viNSample * (double)miSamplesPerSec / viRefSamplesPerSec;
            miNSample = 2;
            while (miNSample * 2 <= dNSample)
                miNSample *= 2;
            miStep_smp = Math.Max(1, (int)Math.Round(vfStep_s * miSamplesPerSec));
            mdFreqMax_Hz = Math.Min(viFreqMax_Hz, miSamplesPerSec / 2.0);
            mdFreqMin_Hz = Math.Min(Math.Max(viFreqMin_Hz, 1), mdFreqMax_Hz);

            miSampleMin = Math.Max(vArgs.FileSampleMin, 0);
            int iSampleMax = Math.Min(vArgs.FileSampleMax, vWavFile.miSampleMax);
            if (iSampleMax < miSampleMin)
                return;
            double dTotalRMS = RMS(vWavFile, miSampleMin, iSampleMax - miSampleMin + 1);
            for (int iSample = miSampleMin; iSample <= iSampleMax; iSample += miStep_smp)
            {
                // The window is centred on the sample of the intensity.
                int iStart = Math.Max(iSample - miNSample / 2, 0);
                cFourier xFourier = new cFourier(vWavFile, iStart, miNSample);
                cFourierGraphIntensity xIntensity = new cFourierGraphIntensity(this, iSample / (double)miSamplesPerSec, miNIntensity,
                    RMS(vWavFile, iStart, miNSample), dTotalRMS, false, 0);
                for (int iF = 0; iF < xFourier.miResultCount; iF++)
                    xIntensity.AddToIntensity(IntensityIndexOfBin(iF), xFourier.mhResult[iF]);
                xIntensity.FinishInit(mdBLUR_Y_FAC);
                mIntensities.Add(xIntensity);
            }
        }

        private int IntensityIndexOfBin(int viBin)
        {
            return (int)Math.Min(miNIntensity, Math.Max(0, (long)viBin * miNIntensity / (miNSample / 2)));
        }

        /// <summary>
        /// RMS of the samples from viSampleMin on, as a share of the largest possible amplitude;
        /// samples past the end of the file count as silence.
        /// </summary>
        private static double RMS(cWavFile vWavFile, int viSampleMin, int viNSample)
        {
            if (viNSample <= 0)
                return 0;
            double dSum = 0;
            int iSampleMax = Math.Min(viSampleMin + viNSample - 1, vWavFile.miSampleMax);
            for (int i = Math.Max(viSampleMin, 0); i <= iSampleMax; i++)
            {
                double d = vWavFile.mbStereo
                    ? (vWavFile.mhSampleL[i] + vWavFile.mhSampleR[i]) / (double)vWavFile.MaxChannelSumAmp
                    : vWavFile.mhSampleL[i] / (double)vWavFile.MaxPossibleAmp;
                dSum += d * d;
            }
            return Math.Sqrt(dSum / viNSample);
        }

        /// <summary>
        /// Paints the column gradient, if any, and the spectrogram over it. Columns between
        /// viInvertXMin_px and viInvertXMax_px take the inverted curve colour.
        /// </summary>
        internal void PaintAll(Graphics g, cWavFile vWavFile, cWavPaintArgs vArgs, cSpeechMatch_HAPI vSpeechMatch, cWavPaintColGradient vColGradient, int viInvertXMin_px, int viInvertXMax_px)
        {
            if (vColGradient != null)
                vColGradient.Paint(g);
            int iWidth = vArgs.PaintWidth_px + 1;
            int iHeight = vArgs.PaintHeight_px + 1;
            if (mIntensities.Count == 0 || iWidth <= 1 || iHeight <= 1)
                return;

            int[] jIntensityOfY = new int[iHeight];
            for (int y = 0; y < iHeight; y++)
            {
                double dFreq_Hz = mdFreqMin_Hz * Math.Pow(mdFreqMax_Hz / mdFreqMin_Hz, (iHeight - 1 - y) / (double)(iHeight - 1));
                jIntensityOfY[y] = IntensityIndexOfBin((int)Math.Round(dFreq_Hz * miNSample / miSamplesPerSec));
            }

            Color colCurve = mColors.Col(cColors.nType.WavCurve);
            Color colInvert = mColors.Col(cColors.nType.WavCurveInvert);
            using (Bitmap bmp = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb))
            {
                for (int x = 0; x < iWidth; x++)
                {
                    int iX_px = vArgs.PaintXMin_px + x;
                    int iSample = vArgs.SampleOfPaintX(iX_px, vSpeechMatch, vSpeechMatch == null ? 0 : miSamplesPerSec);
                    int k = (int)Math.Round((iSample - miSampleMin) / (double)miStep_smp);
                    if (k < 0 || k >= mIntensities.Count || mIntensities[k].IsEmpty)
                        continue;
                    bool bInvert = viInvertXMin_px >= 0 && iX_px >= viInvertXMin_px && iX_px <= viInvertXMax_px;
                    Color col = bInvert ? colInvert : colCurve;
                    for (int y = 0; y < iHeight; y++)
                    {
                        double d = Math.Min(mIntensities[k].IntensityAt(jIntensityOfY[y]), 1);
                        if (d > 0)
                            bmp.SetPixel(x, y, Color.FromArgb((int)(d * 255), col));
                    }
                }
                g.DrawImageUnscaled(bmp, vArgs.PaintXMin_px, vArgs.PaintYMin_px);
            }
        }
    }
}
