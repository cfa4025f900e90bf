/*
 * Splits a WAV recording into sound segments with a noise gate and draws them as an overview bar.
 * GetFromWavFile streams the sample data in blocks and tracks each segment through three gate
 * states: idle, sound, and quiet after sound. It appends a cWavBit with sample and time bounds,
 * RMS and gate markers for every segment that was long enough and then stayed quiet long enough.
 * The stored file length scales the bits in Paint, BitRange merges a run of bits into one, and
 * ResultCaption reports the count and mean length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Vok.Core.Med.Wav;
using Vok.Core.UI;

namespace Vok.Core.Tools.Audio
{
    /// <summary>Eine eng begrenzte Bitrange</summary>
    public class cWavBitRange
    {
        public int WavBitMin { get; private set; }
        public int WavBitMax { get; private set; }
        public cWavBitRange(int vjWavBitMin, int vjWavBitMax)
        {
            WavBitMin = vjWavBitMin;
            WavBitMax = vjWavBitMax;
        }
    }
    /// <summary>Eine Liste von Wavbits. Da das bei Aktualisierung öfter gemacht werden muss, erzeugt man die Bits nicht im Konstruktor</summary>
    internal class cWavBits
    {
        internal List<cWavBit> mBits = new List<cWavBit>();
        /// <summary>
        /// Recording length in seconds. It is 0 for a file with no samples, and then Paint draws
        /// only the background.
        /// </summary>
        double mdWavFileLength_sec;

        internal void Clear()
        {
            mBits.Clear();
            mdWavFileLength_sec = 0;
        }
        internal int Count { get { return mBits.Count; } }
        internal void GetFromWavFile(cWavFile vWavFile, cWavNoiseGate vGate, cUI vUI,
            gM.ShowStatus vdelShowStatus, gM.InvalidatePic vdelInvalidatePic)
        {
            // Buffers reused for each block; each pass of the read loop fills at most 32768 frames
            // per channel.
            short[] wChannel1 = new short[32768];
            short[] wChannel2 = new short[32768];
            int[] iSampleMinMax = new int[2];
            if (vdelShowStatus != null)
            {
                vdelShowStatus(gV.Tx(vUI.Res(4234, "Schneiden: ~1%"), new string[] { gV.CultStr(0) }), true);
            }
            Clear();
            // iSampleMinMax[0] is the absolute sample where the gate opened. iSampleMinMax[1] is
            // the tentative end, where sound first fell below the close height. -1 marks either
            // one as unset.
            iSampleMinMax[0] = -1;
            iSampleMinMax[1] = -1;
            if (vWavFile.miNSample > 0)
                mdWavFileLength_sec = ((double)vWavFile.miNSample) / vWavFile.miSamplesPerSec;
            else
                mdWavFileLength_sec = 0;
            // Both sums hold squared normalised amplitudes. The main sum covers the open segment;
            // at the tentative end the surplus sum starts as a copy of it and then adds the quiet
            // samples that follow.
            double dSumL_MainActive = 0;
            double dSumL_SurplusActive = 0;
            int iSample = 0;
            // Reading starts at the first data byte. iSample is the absolute index of the first
            // frame in the current block.
            vWavFile.mBrd.BaseStreamPosition = vWavFile.mlDataStart + iSample * vWavFile.mhBytesPerSample;
            while (true)
            {
                // Counts the frames left before mlDataEnd, rounding down, so a partial trailing
                // frame ends the loop.
                int wNSampleRead = gV.DivFloorToInt(vWavFile.mlDataEnd - vWavFile.mBrd.BaseStreamPosition, vWavFile.mhBytesPerSample);
                if (wNSampleRead <= 0)
                { //EOF
                    break;
                }
                int iSampleMax = 0;
                // Decodes 8-bit and 16-bit data, reading stereo frames interleaved: first channel,
                // then second.
                switch (vWavFile.mhBitsPerSample)
                {
                    case 8:
                        iSampleMax = Math.Min(wNSampleRead, 32768) - 1;
                        for (int i = 0; i <= iSampleMax; i++)
                        {
                            wChannel1[i] = cWavFile.SampleOfByte(vWavFile.mBrd.ReadByte());
                            if (vWavFile.mbStereo)
                            {
                                wChannel2[i] = cWavFile.SampleOfByte(vWavFile.mBrd.ReadByte());
                            }
                        }
                        break;
                    case 16:
                        iSampleMax = Math.Min(wNSampleRead, 32768) - 1;
                        for (int i = 0; i <= iSampleMax; i++)
                        {
                            wChannel1[i] = vWavFile.mBrd.ReadInt16();
                            if (vWavFile.mbStereo)
                            {
                                wChannel2[i] = vWavFile.mBrd.ReadInt16();
                            }
                        }
                        break;
                }
                for (int i = 0; i <= iSampleMax; i++)
                {
                    double weight;
                    short sMax;
                    if (vWavFile.mbStereo)
                        sMax = cWavFile.DominantSample(wChannel1[i], wChannel2[i]);
                    else
                        sMax = wChannel1[i];
                    // Normalised energy of the sample; for example, 16384 gives 0.5 squared, which
                    // is 0.25.
                    weight = Math.Abs((double)sMax) / 32768.0;
                    weight = weight * weight;
                    if (iSampleMinMax[0] == -1)
                    { //Main not active
                        // The gate opens on the first sample at or above mhOpenHeight, and that
                        // sample starts the main sum.
                        if (Math.Abs((int)sMax) >= vGate.mhOpenHeight)
                        {
                            iSampleMinMax[0] = iSample + i;
                            dSumL_MainActive = weight;
                        }
                    }
                    else if (iSampleMinMax[1] == -1)
                    { //Main active, surplus not active
                        // A sample at full negative scale counts as loud, the same as any sample
                        // reaching mhCloseHeight.
                        if (sMax == -32768)
                        {
                            dSumL_MainActive += weight;
                        }
                        else if (Math.Abs((int)sMax) >= vGate.mhCloseHeight)
                        {
                            dSumL_MainActive += weight;
                        }
                        else
                        {
                            // The first quiet sample marks the tentative end and is not added to
                            // the main sum. The sum therefore covers exactly end minus start
                            // samples when the segment closes at this point.
                            iSampleMinMax[1] = iSample + i;
                            dSumL_SurplusActive = dSumL_MainActive;
                        }
                    }
                    else
                    { //Main AND Surplus active
                        // Sound that returns before the close width elapses cancels the tentative
                        // end. Taking the surplus sum as the new main sum keeps the energy of the
                        // quiet samples in between.
                        if (sMax == -32768)
                        {
                            iSampleMinMax[1] = -1;
                            dSumL_MainActive = dSumL_SurplusActive;
                        }
                        else if (Math.Abs((int)sMax) >= vGate.mhCloseHeight)
                        {
                            iSampleMinMax[1] = -1;
                            dSumL_MainActive = dSumL_SurplusActive;
                        }
                        else
                        {
                            dSumL_SurplusActive += weight;
                            //Sind Sound und Surplus beide überschritten ?
                            if (iSample + i >= iSampleMinMax[1] + vGate.miCloseWidth_smp)
                            {
                                // Sound ist wirklich zu Ende, denn lang genug ruhig
                                if (iSampleMinMax[1] - iSampleMinMax[0] >= vGate.miOpenWidth_smp)
                                { //Segmentlänge ok
                                    cWavBit Bit = new cWavBit();
                                    // The bounds are shifted by the gate's begin and end offsets
                                    // and clamped to the file. For example, offsets of -100 and
                                    // 300 turn a main part from 1000 to 5000 into 900 to 5300,
                                    // which is 4401 samples.
                                    Bit.miSampleMin = gV.MinMaxInt(iSampleMinMax[0] + vGate.miOpenBegin_smp,
                                                               0, vWavFile.miSampleMax);
                                    Bit.miSampleMax = gV.MinMaxInt(iSampleMinMax[1] + vGate.miCloseEnd_smp,
                                                               0, vWavFile.miSampleMax);
                                    Bit.miNSample = Bit.miSampleMax - Bit.miSampleMin + 1;
                                    Bit.miNMainSample = iSampleMinMax[1] - iSampleMinMax[0];

                                    Bit.mfSecMin = (float)Bit.miSampleMin / (float)vWavFile.miSamplesPerSec;
                                    Bit.mfSecMax = (float)Bit.miSampleMax / (float)vWavFile.miSamplesPerSec;
                                    Bit.mfSecLen = Bit.mfSecMax - Bit.mfSecMin;

                                    // RMS of the main part from its energy sum; for example, a sum
                                    // of 40 over 1000 samples gives sqrt(0.04) = 0.2.
                                    Bit.mdMainRMS = Math.Sqrt(dSumL_MainActive / Bit.miNMainSample);

                                    // The gate markers are clamped into the bit's own bounds, so
                                    // they never lie outside it.
                                    Bit.miGateOpenBegin_smp = gV.MinMaxInt(iSampleMinMax[0] + vGate.miOpenBegin_smp, Bit.miSampleMin, Bit.miSampleMax);
                                    Bit.miGateOpenEnd_smp = gV.MinMaxInt(iSampleMinMax[0] + vGate.miOpenEnd_smp, Bit.miSampleMin, Bit.miSampleMax);
                                    Bit.miGateCloseBegin_smp = gV.MinMaxInt(iSampleMinMax[1] + vGate.miCloseBegin_smp, Bit.miSampleMin, Bit.miSampleMax);
                                    Bit.miGateCloseEnd_smp = gV.MinMaxInt(iSampleMinMax[1] + vGate.miCloseEnd_smp, Bit.miSampleMin, Bit.miSampleMax);

                                    mBits.Add(Bit);
                                }
                                // Progress, repaint and message pumping happen only when a segment
                                // ends, not once per block. The percentage uses the absolute
                                // sample index; for example, sample 22049 of 44100 shows 50%.
                                if (vdelShowStatus != null)
                                {
                                    vdelShowStatus(gV.Tx(vUI.Res(4235, "Schneiden: ~1%"),
                                                new string[] { gV.CultStr((iSample + i + 1) / (double)vWavFile.miNSample * 100, 0, false, false) }), true);
                                }
                                if (vdelInvalidatePic != null)
                                {
                                    vdelInvalidatePic();
                                }
                                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopInCDev);
                                // Returns to the idle state so that the next loud sample opens a
                                // new segment.
                                iSampleMinMax[0] = -1;
                                iSampleMinMax[1] = -1;
                                dSumL_MainActive = 0;
                                dSumL_SurplusActive = 0;
                            }
                        }
                    }
                }
                // Advances the absolute index by the number of frames processed in this block.
                iSample += iSampleMax + 1;
            }
            // A segment still open when the data ends adds no bit. The status line is cleared
            // here.
            if (vdelShowStatus != null)
            {
                vdelShowStatus("", true);
            }
        }
        internal void ClearItemIDs()
        {
            foreach (cWavBit B in mBits)
            {
                B.mjItemID = -1;
            }
        }
        internal cWavBit BitRange(int vjWavBitMin, int vjWavBitMax)
        {
            // A single index returns the stored bit itself, not a copy. A range builds a new bit
            // from its first and last bits, swapping the indices if they are given in reverse.
            // Indices outside the list throw from the List indexer.
            if (vjWavBitMin == vjWavBitMax)
            {
                return mBits[vjWavBitMin];
            }
            else
            {
                if (vjWavBitMin > vjWavBitMax)
                {
                    int jHelp = vjWavBitMin;
                    vjWavBitMin = vjWavBitMax;
                    vjWavBitMax = jHelp;
                }
                cWavBit result = new cWavBit();
                result.CombineFromMinMax(mBits[vjWavBitMin], mBits[vjWavBitMax]);
                return result;
            }
        }
        internal string ResultCaption(cUI vUI)
        {
            double dTotalLen = 0;
            foreach (cWavBit Bit in mBits)
            {
                dTotalLen += Bit.mfSecLen;
            }
            // The empty case is checked before dividing, so it returns its own message. For
            // example, 4 bits totalling 6 s report an average of 1.500 s.
            if (mBits.Count == 0)
            {
                return vUI.Res(4236, "Grafische Übersicht über die per Noise Gate geschnittene Sprachaufnahme: Keine Vertonungen identifiziert");
            }
            else
            {
                return gV.Tx(vUI.Res(4237, "Grafische Übersicht über die per Noise Gate geschnittene Sprachaufnahme: ~1 Vertonungen mit durchschnittlich ~2 Sek. Länge identifiziert"),
                    new string[] { gV.CultStr(mBits.Count), gV.CultStr(dTotalLen / mBits.Count, 3, false, false) });
            }
        }
        internal void Paint(Graphics g, cColors vColors,
                            Size vsizClient, Color voBackColor,
                            int vjSelBitMin, int vjSelBitMax)
        {
            int wX;
            int wWidth = vsizClient.Width;
            int wHeight = vsizClient.Height;
            // Unselected bars are drawn from y = 2 with the height minus 5, selected bars from y =
            // 0 with the height minus 1, so selected bars are taller. Both heights are at least 1
            // px.
            int wHeightNormal = Math.Max(wHeight - 5, 1);
            int wHeightBright = Math.Max(wHeight - 1, 1);
            SolidBrush BruSpielErhalten = new SolidBrush(vColors.Col(cColors.nType.SystemControlText));
            SolidBrush BruSpielOff = new SolidBrush(vColors.Col(cColors.nType.ResultBad));
            g.Clear(voBackColor);
            if (mdWavFileLength_sec > 0)
            {
                for (int jBit = 0; jBit < mBits.Count; jBit++)
                {
                    cWavBit Bit = mBits[jBit];
                    // Maps time to pixels by its share of the file length. For example, a 10 s
                    // file at width 500 with a bit from 2.0 to 2.5 s gives x = 100 and span 125 -
                    // 100 - 1 = 24, leaving a 1 px gap before the next bar.
                    wX = Convert.ToInt32(Bit.mfSecMin / mdWavFileLength_sec * wWidth);
                    int wSpan = Math.Max(Convert.ToInt32(Bit.mfSecMax / mdWavFileLength_sec * wWidth) - wX - 1, 1);
                    // The selection includes both bounds. A minimum above the maximum selects
                    // nothing.
                    if (jBit >= vjSelBitMin && jBit <= vjSelBitMax)
                    {
                        g.FillRectangle(BruSpielOff, wX, 0, wSpan, wHeightBright);
                    }
                    else
                    {
                        g.FillRectangle(BruSpielErhalten, wX, 2, wSpan, wHeightNormal);
                    }
                }
            }
            // Both brushes are created on every call and disposed here.
            BruSpielOff.Dispose();
            BruSpielErhalten.Dispose();
        }
    }
}
