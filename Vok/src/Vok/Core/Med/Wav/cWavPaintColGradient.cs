using System.Drawing;

namespace Vok.Core.Med.Wav
{
    /// <summary>
    /// A band of colour columns behind a waveform: one colour per paint X, starting as the
    /// background colour. Skipped columns are left unpainted.
    /// </summary>
    internal class cWavPaintColGradient
    {
        private Color[] moCol;
        private bool[] mbSkip;
        private int miXMin_px;
        private int miYMin_px;
        private int miHeight_px;

        internal cWavPaintColGradient(Color voBack, int viWidth_px, int viXMin_px, int viYMin_px, int viHeight_px)
        {
            miXMin_px = viXMin_px;
            miYMin_px = viYMin_px;
            miHeight_px = viHeight_px;
            moCol = new Color[System.Math.Max(viWidth_px, 0)];
            mbSkip = new bool[moCol.Length];
            for (int j = 0; j < moCol.Length; j++)
                moCol[j] = voBack;
        }

        /// <summary>
        /// Columns outside the band are ignored.
        /// </summary>
        internal void SetColor(Color voCol, int viX_px, int viWidth_px = 1)
        {
            for (int x = viX_px; x < viX_px + viWidth_px; x++)
            {
                int j = x - miXMin_px;
                if (j >= 0 && j < moCol.Length)
                    moCol[j] = voCol;
            }
        }

        internal void SetSkip(int viX_px)
        {
            int j = viX_px - miXMin_px;
            if (j >= 0 && j < mbSkip.Length)
                mbSkip[j] = true;
        }

        /// <summary>
        /// Neighbouring columns of the same colour are filled as one rectangle.
        /// </summary>
        internal void Paint(Graphics g)
        {
            if (miHeight_px <= 0)
                return;
            int j = 0;
            while (j < moCol.Length)
            {
                if (mbSkip[j])
                {
                    j++;
                    continue;
                }
                int jEnd = j + 1;
                while (jEnd < moCol.Length && !mbSkip[jEnd] && moCol[jEnd] == moCol[j])
                    jEnd++;
                using (SolidBrush bru = new SolidBrush(moCol[j]))
                    g.FillRectangle(bru, miXMin_px + j, miYMin_px, jEnd - j, miHeight_px);
                j = jEnd;
            }
        }
    }
}
