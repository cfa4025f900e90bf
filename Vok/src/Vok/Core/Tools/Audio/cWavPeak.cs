/*
 * Counts values between 0 and 1 into one bucket per pixel row of a client area and paints the
 * counts as horizontal bars. Initialize must run before AddValue or Paint, since it sizes the
 * buckets from the client height and resets them. Paint draws bucket i at row i-1 and marks the
 * lowest and highest filled buckets with full-width lines. It also overlays a 21-step scale.
 */
using System;
using System.Drawing;
using Vok.Core.UI;

namespace Vok.Core.Tools.Audio
{
    internal class cWavPeak
    {

        private int[] miPeak;
        private int miNPeak;
        private int miPeakMax; // an element of mPeak
        private int miPeakMin; // an element of mPeak

        /// <summary>
        /// Reuses the array when it is already long enough. Every bucket is then set to zero. Min
        /// starts at the top value and max at zero, so the first AddValue sets both.
        /// </summary>
        internal void Initialize(Size vsizClientSize)
        {
            miNPeak = vsizClientSize.Height;
            if (miPeak == null || miPeak.Length < miNPeak + 1)
            {
                miPeak = new int[miNPeak + 1];
            }
            for (int i = 0; i <= miNPeak; i++)
            {
                miPeak[i] = 0;
            }
            miPeakMin = miNPeak;
            miPeakMax = 0;
        }

        internal void AddValue(double vdValue)
        {
            // Convert.ToInt32 rounds half to even. With a height of 100, the value 0.5 gives 50
            // and lands in bucket 51. The value 0 goes to bucket 1, and 1.0 gives 101, which is
            // clamped to 100.
            int i = Convert.ToInt32(miNPeak * vdValue);
            i = gV.MinMaxInt(i + 1, 1, miNPeak);
            miPeak[i] += 1;
            miPeakMin = System.Math.Min(miPeakMin, i);
            miPeakMax = System.Math.Max(miPeakMax, i);
        }

        internal void Paint(Graphics g, cColors vColors, Size vsizClientSize)
        {
            // Pens
            Pen penMinMax = new Pen(vColors.Col(cColors.nType.WavPeakMinMax));
            Pen penSkal = new Pen(vColors.Col(cColors.nType.WavPeakSkal));
            Pen penCurve = new Pen(vColors.Col(cColors.nType.WavPeakCurve));
            // Max
            int iPeakMax = 0;
            // Bucket 0 is never filled by AddValue, so the search for the largest count starts at
            // 1.
            for (int i = 1; i <= miNPeak; i++)
            {
                iPeakMax = System.Math.Max(iPeakMax, miPeak[i]);
            }
            // Hintergrund
            g.Clear(vColors.Col(cColors.nType.WavPeakDesk));
            // Kurve
            for (int i = 1; i <= miNPeak; i++)
            {
                if (i == miPeakMin | i == miPeakMax)
                {
                    g.DrawLine(penMinMax, 0, i - 1, vsizClientSize.Width, i - 1);
                }
                else
                {
                    // Bar length is count / largest count × width × 20, clamped to the width. A
                    // bucket holding a twentieth of the peak count or more therefore spans the
                    // full width.
                    g.DrawLine(penCurve, 0f, i - 1, gV.MinMaxSng(miPeak[i] / (float)iPeakMax * vsizClientSize.Width * 20f, 0f, vsizClientSize.Width), i - 1);
                }
            }
            // Skala
            for (int i = 0; i <= 20; i++)
            {
                // With a height of 101, the ticks fall at y = 0, 5, … 100. Every fifth tick is
                // drawn at an eighth of the width and the others at a twenty-fifth.
                int y = gV.DivRound((vsizClientSize.Height - 1) * i, 20);
                g.DrawLine(penSkal, 0, y, i % 5 == 0 ? gV.DivFloor(vsizClientSize.Width, 8) : gV.DivFloor(vsizClientSize.Width, 25), y);
            }
            // Penne freigeben
            penMinMax.Dispose();
            penSkal.Dispose();
            penCurve.Dispose();
        }
    }
}
