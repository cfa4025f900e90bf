using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Vok.Core.Export.Video.Avi
{
    /// <summary>
    /// The video stream of an AVI file: 24-bit frames of the size of the first bitmap, each
    /// written as a key frame, compressed with Microsoft Video 1 when asked and available.
    /// </summary>
    internal class cAviStreamVideo : cAviStream
    {
        private int miWidth;
        private int miHeight;
        private int miStride;
        private int miFramePos;

        internal cAviStreamVideo(nint vptrAviFile, bool vbWriteCompressed, double vdFrameRate, Bitmap vbmpFirstFrame)
        {
            miWidth = vbmpFirstFrame.Width;
            miHeight = vbmpFirstFrame.Height;
            miStride = (miWidth * 3 + 3) & ~3;

            cAvi.AVISTREAMINFO xInfo = new cAvi.AVISTREAMINFO();
            xInfo.fccType = cAvi.streamtypeVIDEO;
            xInfo.dwScale = 1000;
            xInfo.dwRate = (int)Math.Round(vdFrameRate * 1000);
            xInfo.dwSuggestedBufferSize = miStride * miHeight;
            xInfo.rcFrame.right = miWidth;
            xInfo.rcFrame.bottom = miHeight;
            xInfo.szName = "Video";
            Check(cAvi.AVIFileCreateStream(vptrAviFile, out mptrAviStream, ref xInfo));

            cAvi.BITMAPINFOHEADER xFormat = new cAvi.BITMAPINFOHEADER();
            xFormat.biSize = Marshal.SizeOf(typeof(cAvi.BITMAPINFOHEADER));
            xFormat.biWidth = miWidth;
            xFormat.biHeight = miHeight;
            xFormat.biPlanes = 1;
            xFormat.biBitCount = 24;
            xFormat.biCompression = cAvi.BI_RGB;
            xFormat.biSizeImage = miStride * miHeight;

            mbWriteCompressed = false;
            if (vbWriteCompressed)
            {
                cAvi.AVICOMPRESSOPTIONS xOptions = new cAvi.AVICOMPRESSOPTIONS();
                xOptions.fccType = cAvi.streamtypeVIDEO;
                xOptions.fccHandler = cAvi.mmioFOURCC('M', 'S', 'V', 'C');
                xOptions.dwQuality = 7500;
                // Without the codec the frames are written uncompressed.
                mbWriteCompressed = cAvi.AVIMakeCompressedStream(out mptrCompressedStream, mptrAviStream, ref xOptions, IntPtr.Zero) == 0;
            }
            Check(cAvi.AVIStreamSetFormat(WriteStream, 0, ref xFormat, xFormat.biSize));
        }

        private nint WriteStream
        {
            get { return mbWriteCompressed ? mptrCompressedStream : mptrAviStream; }
        }

        private static void Check(int viResult)
        {
            if (viResult != 0)
                throw new Exception("AVI error 0x" + viResult.ToString("X8"));
        }

        /// <summary>
        /// Writes the bitmap viCount times, for as many frames as it is to be shown.
        /// </summary>
        internal void AddFrame(Bitmap vbmp, int viCount)
        {
            byte[] yDib = new byte[miStride * miHeight];
            using (Bitmap bmp24 = new Bitmap(miWidth, miHeight, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp24))
                    g.DrawImage(vbmp, 0, 0, miWidth, miHeight);
                BitmapData xData = bmp24.LockBits(new Rectangle(0, 0, miWidth, miHeight), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try
                {
                    // A DIB lists its rows from the bottom up.
                    for (int y = 0; y < miHeight; y++)
                        Marshal.Copy(xData.Scan0 + y * xData.Stride, yDib, (miHeight - 1 - y) * miStride, miWidth * 3);
                }
                finally
                {
                    bmp24.UnlockBits(xData);
                }
            }
            GCHandle hDib = GCHandle.Alloc(yDib, GCHandleType.Pinned);
            try
            {
                for (int i = 0; i < viCount; i++)
                    Check(cAvi.AVIStreamWrite(WriteStream, miFramePos++, 1, hDib.AddrOfPinnedObject(), yDib.Length, cAvi.AVIIF_KEYFRAME, IntPtr.Zero, IntPtr.Zero));
            }
            finally
            {
                hDib.Free();
            }
        }

        /// <summary>
        /// Saves this stream alone as an AVI file.
        /// </summary>
        internal override void ExportStream(string vsFileName)
        {
            cAvi.AVICOMPRESSOPTIONS xOptions = new cAvi.AVICOMPRESSOPTIONS();
            xOptions.fccType = cAvi.streamtypeVIDEO;
            IntPtr ptrOptions = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(cAvi.AVICOMPRESSOPTIONS)));
            try
            {
                Marshal.StructureToPtr(xOptions, ptrOptions, false);
                Check(cAvi.AVISaveV(vsFileName, IntPtr.Zero, IntPtr.Zero, 1, new IntPtr[] { WriteStream }, new IntPtr[] { ptrOptions }));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrOptions);
            }
        }
    }
}
