using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Vok.Core.Med.Wav;

namespace Vok.Core.Export.Video.Avi
{
    /// <summary>
    /// An AVI file being written: its video stream and, added at the end, its sound track.
    /// </summary>
    internal class cAviManager
    {
        private nint mptrAviFile;
        private List<cAviStream> mStreams = new List<cAviStream>();

        /// <summary>
        /// A new file is created, or with vbOpen an existing one is written to.
        /// </summary>
        internal cAviManager(string vsFileName, bool vbOpen)
        {
            cAvi.AVIFileInit();
            int iMode = vbOpen ? cAvi.OF_WRITE : cAvi.OF_WRITE | cAvi.OF_CREATE;
            int iResult = cAvi.AVIFileOpen(out mptrAviFile, vsFileName, iMode, IntPtr.Zero);
            if (iResult != 0)
            {
                cAvi.AVIFileExit();
                throw new Exception("AVIFileOpen 0x" + iResult.ToString("X8") + ": " + vsFileName);
            }
        }

        /// <summary>
        /// The video stream takes the size of the first frame, which it shows viFrameCount times.
        /// </summary>
        internal cAviStreamVideo AddVideoStream(bool vbCompress, double vdFrameRate, Bitmap vbmpFirstFrame, int viFrameCount)
        {
            cAviStreamVideo xStream = new cAviStreamVideo(mptrAviFile, vbCompress, vdFrameRate, vbmpFirstFrame);
            mStreams.Add(xStream);
            xStream.AddFrame(vbmpFirstFrame, viFrameCount);
            return xStream;
        }

        /// <summary>
        /// Adds the PCM sound of the WAV file as the sound track, starting at sample viStartSample.
        /// </summary>
        internal void AddAudioStream(string vsWavPth, int viStartSample)
        {
            cWavFile xWav = new cWavFile(vsWavPth, false, null, true);
            try
            {
                if (!xWav.HasSupportedFormat)
                    return;
                short hBlockAlign = xWav.mhBytesPerSample;
                byte[] yData = new byte[xWav.miNSample * hBlockAlign];
                int k = 0;
                for (int i = 0; i < xWav.miNSample; i++)
                {
                    k = PutSample(yData, k, xWav.mhSampleL[i], xWav.mhBitsPerSample);
                    if (xWav.mbStereo)
                        k = PutSample(yData, k, xWav.mhSampleR[i], xWav.mhBitsPerSample);
                }

                cAvi.AVISTREAMINFO xInfo = new cAvi.AVISTREAMINFO();
                xInfo.fccType = cAvi.streamtypeAUDIO;
                xInfo.dwScale = hBlockAlign;
                xInfo.dwRate = xWav.miSamplesPerSec * hBlockAlign;
                xInfo.dwStart = viStartSample;
                xInfo.dwSampleSize = hBlockAlign;
                xInfo.dwSuggestedBufferSize = yData.Length;
                xInfo.szName = "Audio";
                IntPtr ptrStream;
                if (cAvi.AVIFileCreateStream(mptrAviFile, out ptrStream, ref xInfo) != 0)
                    return;
                try
                {
                    // WAVEFORMATEX of PCM: tag, channels, rate, bytes per second, block align,
                    // bits per sample, extra size 0.
                    byte[] yFormat = new byte[18];
                    BitConverter.GetBytes((short)1).CopyTo(yFormat, 0);
                    BitConverter.GetBytes(xWav.mhChannels).CopyTo(yFormat, 2);
                    BitConverter.GetBytes(xWav.miSamplesPerSec).CopyTo(yFormat, 4);
                    BitConverter.GetBytes(xWav.miSamplesPerSec * hBlockAlign).CopyTo(yFormat, 8);
                    BitConverter.GetBytes(hBlockAlign).CopyTo(yFormat, 12);
                    BitConverter.GetBytes(xWav.mhBitsPerSample).CopyTo(yFormat, 14);
                    cAvi.AVIStreamSetFormat(ptrStream, 0, yFormat, yFormat.Length);
                    GCHandle hData = GCHandle.Alloc(yData, GCHandleType.Pinned);
                    try
                    {
                        cAvi.AVIStreamWrite(ptrStream, 0, xWav.miNSample, hData.AddrOfPinnedObject(), yData.Length, 0, IntPtr.Zero, IntPtr.Zero);
                    }
                    finally
                    {
                        hData.Free();
                    }
                }
                finally
                {
                    cAvi.AVIStreamRelease(ptrStream);
                }
            }
            finally
            {
                xWav.Dispose();
            }
        }

        private static int PutSample(byte[] vyData, int vk, short vhSample, short vhBitsPerSample)
        {
            if (vhBitsPerSample == 8)
            {
                vyData[vk] = cWavFile.ByteOfSample(vhSample);
                return vk + 1;
            }
            vyData[vk] = (byte)(vhSample & 0xFF);
            vyData[vk + 1] = (byte)((vhSample >> 8) & 0xFF);
            return vk + 2;
        }

        internal void Close()
        {
            foreach (cAviStream xStream in mStreams)
                xStream.Close();
            mStreams.Clear();
            if (mptrAviFile != IntPtr.Zero)
            {
                cAvi.AVIFileRelease(mptrAviFile);
                mptrAviFile = IntPtr.Zero;
                cAvi.AVIFileExit();
            }
        }
    }
}
