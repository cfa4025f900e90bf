/*
 * Loads one WAV file and paints its waveform into a client area, clearing the area to the
 * background colour when nothing is loaded. ReadFromWavFilePCM closes and disposes any earlier
 * file before opening the new one. Paint builds fresh paint arguments on each call and disposes
 * them afterwards.
 */
using Vok.Core.UI;
using System.Drawing;
using Vok.Core.Lang;
using Vok.Core.Tools;

namespace Vok.Core.Med.Wav
{
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    // ------------------------------------------------------------------------------------------------
    class cOscillation
    {
        /// <summary>
        /// Set by ReadFromWavFilePCM even when the format is unsupported, so Paint then still
        /// passes the file to cWavFile.Paint. Clear resets it.
        /// </summary>
        bool mbInitialized = false;

        cWavFile mWavFile = null;
        
        // ------------------------------------------------------------------------------------------------
        internal void Clear()
        {
            // Clear leaves mWavFile pointing at the closed file; setting mbInitialized to false is
            // what stops Paint from using it.
            if (mWavFile != null)
            {
                mWavFile.Close();
                mWavFile.Dispose(true);
            }
            mbInitialized = false;
        }
        internal bool ReadFromWavFilePCM(string vsPth, cUI vUI)
        {
            Clear();
            mbInitialized = true;
            mWavFile = new cWavFile(vsPth, false, vUI, false);
            return mWavFile.HasSupportedFormat;
        }

        internal void Paint(Graphics g, cColors vColors, cUI vUI, Size vsizClient, Color voBackColor, cWavFile.nPaintStyle veWavFilePaintStyle, bool vbShowXAxis, bool vbShowSoundLength = false)
        {
            if (mbInitialized == false || mWavFile == null)
            {
                g.Clear(voBackColor);
                return;
            }
            cWavPaintArgs Args = new cWavPaintArgs(vsizClient, false, 0, 0, mWavFile);

            mWavFile.Paint(g, vColors, vUI, Args, veWavFilePaintStyle, vbShowXAxis, false, vbShowSoundLength);

            Args.Dispose();
        }
    }
}
