using System;
using System.Runtime.InteropServices;

namespace Vok.Core.Export.Video.Avi
{
    /// <summary>
    /// The Video for Windows file functions of avifil32.dll that the AVI classes call. They exist
    /// on Windows only; elsewhere the first call throws DllNotFoundException.
    /// </summary>
    internal static class cAvi
    {
        internal const int OF_WRITE = 0x0001;
        internal const int OF_CREATE = 0x1000;
        internal const int AVIIF_KEYFRAME = 0x0010;
        internal const int BI_RGB = 0;

        internal static readonly int streamtypeVIDEO = mmioFOURCC('v', 'i', 'd', 's');
        internal static readonly int streamtypeAUDIO = mmioFOURCC('a', 'u', 'd', 's');

        internal static int mmioFOURCC(char vaCh0, char vaCh1, char vaCh2, char vaCh3)
        {
            return (byte)vaCh0 | ((byte)vaCh1 << 8) | ((byte)vaCh2 << 16) | ((byte)vaCh3 << 24);
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct RECT
        {
            public int left, top, right, bottom;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        internal struct AVISTREAMINFO
        {
            public int fccType;
            public int fccHandler;
            public int dwFlags;
            public int dwCaps;
            public short wPriority;
            public short wLanguage;
            public int dwScale;
            public int dwRate;
            public int dwStart;
            public int dwLength;
            public int dwInitialFrames;
            public int dwSuggestedBufferSize;
            public int dwQuality;
            public int dwSampleSize;
            public RECT rcFrame;
            public int dwEditCount;
            public int dwFormatChangeCount;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szName;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct BITMAPINFOHEADER
        {
            public int biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct AVICOMPRESSOPTIONS
        {
            public int fccType;
            public int fccHandler;
            public int dwKeyFrameEvery;
            public int dwQuality;
            public int dwBytesPerSecond;
            public int dwFlags;
            public IntPtr lpFormat;
            public int cbFormat;
            public IntPtr lpParms;
            public int cbParms;
            public int dwInterleaveEvery;
        }

        [DllImport("avifil32.dll")]
        internal static extern void AVIFileInit();

        [DllImport("avifil32.dll")]
        internal static extern void AVIFileExit();

        [DllImport("avifil32.dll", CharSet = CharSet.Ansi)]
        internal static extern int AVIFileOpen(out IntPtr ppfile, string szFile, int uMode, IntPtr pclsidHandler);

        [DllImport("avifil32.dll")]
        internal static extern int AVIFileRelease(IntPtr pfile);

        [DllImport("avifil32.dll")]
        internal static extern int AVIFileCreateStream(IntPtr pfile, out IntPtr ppavi, ref AVISTREAMINFO psi);

        [DllImport("avifil32.dll")]
        internal static extern int AVIStreamSetFormat(IntPtr pavi, int lPos, ref BITMAPINFOHEADER lpFormat, int cbFormat);

        [DllImport("avifil32.dll")]
        internal static extern int AVIStreamSetFormat(IntPtr pavi, int lPos, byte[] lpFormat, int cbFormat);

        [DllImport("avifil32.dll")]
        internal static extern int AVIStreamWrite(IntPtr pavi, int lStart, int lSamples, IntPtr lpBuffer, int cbBuffer, int dwFlags, IntPtr plSampWritten, IntPtr plBytesWritten);

        [DllImport("avifil32.dll")]
        internal static extern int AVIStreamRelease(IntPtr pavi);

        [DllImport("avifil32.dll")]
        internal static extern int AVIMakeCompressedStream(out IntPtr ppsCompressed, IntPtr psSource, ref AVICOMPRESSOPTIONS lpOptions, IntPtr pclsidHandler);

        [DllImport("avifil32.dll", CharSet = CharSet.Ansi)]
        internal static extern int AVISaveV(string szFile, IntPtr pclsidHandler, IntPtr lpfnCallback, int nStreams, IntPtr[] ppavi, IntPtr[] plpOptions);
    }
}
