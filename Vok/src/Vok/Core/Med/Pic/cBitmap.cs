/*
 * Holds a picture as a row-major array of colors plus the BMP header fields, and converts it to
 * and from uncompressed BMP bytes. Pixels come from a blank fill, from a System.Drawing image
 * saved as BMP into memory, or from a reader over BMP data. FromBinaryReader parses the header and
 * the bottom-up rows, and Save writes them back behind a 54-byte header. ToImage and ToBitmap pass
 * through Save and an in-memory stream. The drawing, row/column and border methods edit moPixels
 * in place and update width and height with it, so the sizes Save writes are derived from the
 * current fields rather than the loaded ones.
 */
using System;
using System.Drawing;
using Vok.Core.UI;

namespace Vok.Core.Med.Pic {
   // formats BMP picures and also contains or manipulates BMP data
   public class cBitmap {

      /// <summary>
      /// Target border thickness in pixels for each side of NormalizeBorders when the caller passes
      /// no value.
      /// </summary>
      private const int miNORMALIZE_BORDERS_DEFAULT = 8;
      public static Color moDEFAULT_TRANSPARENT = Color.FromArgb(1, 2, 3);

      /// <summary>
      /// Depth used by the blank constructor and the depth a successful load converts to; at 24
      /// Save writes three bytes per pixel with no alpha.
      /// </summary>
      const int mhBITS_PER_PIXEL_SAVE = 24;

      /// <summary>
      /// 'B' (0x42) is the low byte and 'M' (0x4D) the high byte of a little-endian Int16, giving
      /// 0x4D42 = 19778.
      /// </summary>
      const short mhTYPE_BMP = 19778; // 'BM'
      const short mhRESERVED_1 = 0;
      const short mhRESERVED_2 = 0;
      const int miNO_COMPRESSION = 0;

      /// <summary>
      /// Offset of the pixel rows from the start of the file; a load seeks to the stored value and
      /// then resets it to 54, which is the 14-byte file header plus the 40-byte info header.
      /// </summary>
      int miDataOffset;
      int miInfoHeaderSize;
      int miImageWidth_px;
      int miImageHeight_px;
      short mhPlanes;
      short mhBitsPerPixel;
      int miPixelsPerMeterX;
      int miPixelsPerMeterY;
      int miColorsUsed;
      int miColorsImportant;
      /// <summary>
      /// Top-down, row-major: pixel (x, y) is at x + width * y, while the file stores rows
      /// bottom-up, so load and save flip the row order.
      /// </summary>
      Color[] moPixels;
      /// <summary>
      /// Bytes found after the last pixel row on load, appended again by Save; null when there were
      /// none.
      /// </summary>
      byte[] myEnd;

      bool mbLoadSuccess;
      /// <summary>
      /// Set only by the size constructor; ToBitmap makes this color transparent when
      /// mbUseTransparentColor is true.
      /// </summary>
      Color moTransparent;
      bool mbUseTransparentColor;

      internal int Width => miImageWidth_px;
      internal int Height => miImageHeight_px;
      internal int PixelCount => miImageWidth_px * miImageHeight_px;
      internal bool IsValidX(int vjX) => vjX >= 0 && vjX < miImageWidth_px;
      internal bool IsValidY(int vjY) => vjY >= 0 && vjY < miImageHeight_px;
      internal bool IsValidPixel(int vjX, int vjY) => vjX >= 0 && vjX < miImageWidth_px && vjY >= 0 && vjY < miImageHeight_px;

      /// <summary>
      /// Padding and sizes are computed from the current fields on every access, so they follow
      /// resizes and the depth change made on load.
      /// </summary>
      int ExtraBytesAtEndOfRow => CalcExtraBytesAtEndOfRow(mhBitsPerPixel, miImageWidth_px);
      int ImageDataSize => CalcImageDataSize(mhBitsPerPixel, miImageWidth_px, miImageHeight_px);
      /// <summary>
      /// For a 24-bit 5 x 2 image: each row is 15 bytes plus 1 filler byte, so the data is 32 bytes
      /// and the file 54 + 32 = 86 bytes.
      /// </summary>
      int FileSize => miDataOffset + ImageDataSize;

      public bool LoadSuccess_UNUSED => mbLoadSuccess;

      /// <summary>
      /// Creates a 24-bit image of the given size with every pixel set to voBackColor; that color
      /// is also kept as the color ToBitmap makes transparent when vbUseAsTransparentColor is true.
      /// </summary>
      public cBitmap(int viWidth_px, int viHeight_px, Color voBackColor, bool vbUseAsTransparentColor) {
         miDataOffset = 54;
         miInfoHeaderSize = 40;
         miImageWidth_px = viWidth_px;
         miImageHeight_px = viHeight_px;
         mhPlanes = 1;
         mhBitsPerPixel = mhBITS_PER_PIXEL_SAVE;
         miPixelsPerMeterX = 0;
         miPixelsPerMeterY = 0;
         miColorsUsed = 0;
         miColorsImportant = 0;
         myEnd = null;

         moPixels = new Color[PixelCount];
         for (int rj = 0; rj < moPixels.Length; rj++) {
            moPixels[rj] = voBackColor;
         }

         moTransparent = voBackColor;
         mbUseTransparentColor = vbUseAsTransparentColor;
         mbLoadSuccess = true;
      }

      /// <summary>
      /// Loads a System.Drawing image by saving it as BMP into a memory stream and parsing those
      /// bytes; read pixels matching voTransparentRead are stored as voTransparentWrite.
      /// </summary>
      public cBitmap(Image vimg, Color voTransparentRead, Color voTransparentWrite) {
         System.IO.MemoryStream oStr = null;
         cBinaryReader oBrd = null;

         try {
            oStr = new System.IO.MemoryStream();
            // The reader is created after the save, when the stream position is at its end;
            // FromBinaryReader seeks back to zero itself.
            vimg.Save(oStr, System.Drawing.Imaging.ImageFormat.Bmp);
            oBrd = gM.Data.CreateBinaryReader(oStr, gM.mencIO);
            FromBinaryReader(oBrd, voTransparentRead, voTransparentWrite);
            // The resolution copied from the saved BMP is cleared, so a later Save writes zero
            // pixels-per-meter.
            miPixelsPerMeterX = 0;
            miPixelsPerMeterY = 0;
         } catch {
            mbLoadSuccess = false;
         } finally {
            cData.SecureClose(oBrd);
            gIO.SecureClose(oStr);
         }
      }

      /// <summary>
      /// Parses BMP data from a reader the caller owns; the reader is not closed here.
      /// </summary>
      public cBitmap(cBinaryReader vBrd, Color voTransparentRead, Color voTransparentWrite) {
         FromBinaryReader(vBrd, voTransparentRead, voTransparentWrite);
      }

      /// <summary>Dispose of resources</summary>
      internal void Dispose() {
         // Replaces the pixel array with a one-element array so the large array can be collected;
         // width and height are not changed.
         moPixels = new Color[1];
      }

      /// <summary>
      /// Parses a BMP header and its uncompressed 16-, 24- or 32-bit rows into moPixels.
      /// mbLoadSuccess is cleared first and set to true only after all rows are read, so a wrong
      /// signature, reserved fields, depth or compression returns with it false.
      /// </summary>
      internal void FromBinaryReader(cBinaryReader vBrd, Color voTransparentRead, Color voTransparentWrite) {
         mbLoadSuccess = false;
         // Replacement is skipped when both colors are equal, since writing the same color back
         // would change nothing.
         bool bReplaceColor = voTransparentRead != voTransparentWrite;

         try {
            // Rewinding makes the parse independent of where the reader was left.
            vBrd.BaseStreamPosition = 0;
            if (vBrd.ReadInt16() != mhTYPE_BMP) return;
            int iBmpSize = vBrd.ReadInt32();
            short hReserved1 = vBrd.ReadInt16();
            short hReserved2 = vBrd.ReadInt16();
            if ((hReserved1 != mhRESERVED_1) || (hReserved2 != mhRESERVED_2)) return;
            miDataOffset = vBrd.ReadInt32();
            miInfoHeaderSize = vBrd.ReadInt32();
            miImageWidth_px = vBrd.ReadInt32();
            miImageHeight_px = vBrd.ReadInt32();
            mhPlanes = vBrd.ReadInt16();
            mhBitsPerPixel = vBrd.ReadInt16();

            // Depths other than these three match no case, so nothing more is read and the load
            // stays unsuccessful.
            switch (mhBitsPerPixel) {
               case 16: //5 bits per RGB-channel 1b reseverved
               case 24: //8 bits per RGB-channel
               case 32: //8 bits per RGB-channel + 8 bits for alpha channel
                  if (vBrd.ReadInt32() != miNO_COMPRESSION) return;
                  int iImageDataSize = vBrd.ReadInt32();
                  // A stored data size of 0 is accepted because the header may leave that field
                  // empty for uncompressed data.
                  gM.AssertTrue((iImageDataSize == 0) || (iImageDataSize == ImageDataSize));
                  gM.AssertTrue(iBmpSize == FileSize);
                  miPixelsPerMeterX = vBrd.ReadInt32();
                  miPixelsPerMeterY = vBrd.ReadInt32();
                  miColorsUsed = vBrd.ReadInt32();
                  miColorsImportant = vBrd.ReadInt32();

                  // The pixel data starts at the stored offset, which may lie beyond a larger info
                  // header or a gap.
                  vBrd.BaseStreamPosition = miDataOffset;
                  // Save writes only the 40-byte info header, so the layout is set to match it.
                  miDataOffset = 54;
                  miInfoHeaderSize = 40;

                  // The array is sized from the width and height just read, before any pixel is
                  // decoded.
                  moPixels = new Color[PixelCount];
                  int iRowFillerByteCount = ExtraBytesAtEndOfRow;
                  // Rows are read from the last image row up to the first because the file stores
                  // them bottom-up; within a row, x runs left to right.
                  for (int viY1 = miImageHeight_px - 1; viY1 >= 0; viY1--) {
                     int viPixelIdx = miImageWidth_px * viY1;
                     for (int viX = 0; viX < miImageWidth_px; viX++) {
                        int viBlue = 0, viGreen = 0, viRed = 0, viAlpha = 0;
                        switch (mhBitsPerPixel) {
                           case 16:
                              short hValue = vBrd.ReadInt16();
                              // The low five bits hold blue; shifting left by 3 spreads them over
                              // 0 to 248, so 0x1F becomes 248.
                              viBlue = (hValue & 0x1F) << 3;
                              viGreen = (gV.DivFloor(hValue, 0x4) & 0xF8);
                              viRed = (gV.DivFloor(hValue, 0x80) & 0xF8);
                              // 16- and 24-bit pixels carry no alpha and are read as fully opaque.
                              viAlpha = 255;
                              break;
                           case 24:
                              viBlue = vBrd.ReadByte();
                              viGreen = vBrd.ReadByte();
                              viRed = vBrd.ReadByte();
                              viAlpha = 0xFF;
                              break;
                           case 32:
                              viBlue = vBrd.ReadByte();
                              viGreen = vBrd.ReadByte();
                              viRed = vBrd.ReadByte();
                              viAlpha = vBrd.ReadByte();
                              break;
                           default:
                              gM.UnexpectedCase("");
                              break;
                        }

                        // Matching looks at red, green and blue only, so a 32-bit pixel matches
                        // whatever its alpha is.
                        if (bReplaceColor && (viRed == voTransparentRead.R) && (viGreen == voTransparentRead.G) && (viBlue == voTransparentRead.B)) {
                           moPixels[viPixelIdx] = voTransparentWrite;
                        } else {
                           moPixels[viPixelIdx] = Color.FromArgb(viAlpha, viRed, viGreen, viBlue);
                        }
                        viPixelIdx++;
                     } //for viX...

                     // Each row in the file is padded to a multiple of four bytes; the filler is
                     // read and discarded so the next row starts aligned.
                     if (iRowFillerByteCount > 0) vBrd.ReadBytes(iRowFillerByteCount);

                  } //for viY1...

                  // Whatever follows the rows up to the end of the stream is kept in myEnd so Save
                  // can write it back.
                  long iRemainingByteCount = vBrd.BaseStreamLength - vBrd.BaseStreamPosition;
                  myEnd = iRemainingByteCount > 0 ? vBrd.ReadBytes((int)iRemainingByteCount) : null;

                  mbLoadSuccess = true;

                  //force default/known format
                  if (mhBitsPerPixel != mhBITS_PER_PIXEL_SAVE) {
                     // The pixels are already decoded into Color values, so switching to 24 bits
                     // only changes how Save writes them; the trailing bytes are dropped as well,
                     // so a converted image saves without them.
                     mhBitsPerPixel = mhBITS_PER_PIXEL_SAVE;
                     myEnd = null;
                  }

                  break;

            } //switch mhBitsPerPixel
         } catch {
            // A stream that ends early or any other read error lands here and reports the load as
            // failed.
            mbLoadSuccess = false;
         }
      } //FromBinaryReader

      /// <summary>
      /// Bytes per pixel times pixel count, plus one row's filler for each row; for 16-bit 3 x 2: 2
      /// * 6 + 2 * 2 = 16.
      /// </summary>
      private static int CalcImageDataSize(short vhBitsPerPixel, int viImageWidth_px, int viImageHeight_px) {
         return (gV.DivFloor(vhBitsPerPixel, 8) * (viImageWidth_px * viImageHeight_px)) + (viImageHeight_px * CalcExtraBytesAtEndOfRow(vhBitsPerPixel, viImageWidth_px));
      }

      private static int CalcExtraBytesAtEndOfRow(short vhBitsPerPixel, int viImageWidth_px) {
         // With three bytes per pixel and width 5 a row holds 15 bytes, so (4 - 15 % 4) % 4 = 1
         // filler byte; the outer % 4 turns a result of 4 into 0 when the row is already aligned.
         int iByteCount = gV.DivFloor(vhBitsPerPixel, 8) * viImageWidth_px;
         return (4 - (iByteCount % 4)) % 4; //to make the row width a multiple of 4 butes
      }

      /// <summary>
      /// Creates the target directory, writes the BMP to the path and returns 0 on success or -1 on
      /// any exception; the writer is closed in every case.
      /// </summary>
      internal int Save_UNUSED(string vsPth) {
         cBinaryWriter oBwr = null;
         int viSaveRetVal = 0;

         try {
            gIO.CreateDiryForPth(vsPth);
            oBwr = gM.Data.CreateBinaryWriter(vsPth, gM.mencIO, false);
            viSaveRetVal = Save(oBwr);
         } catch {
            viSaveRetVal = -1;
         } finally {
            cData.SecureClose(oBwr);
         }
         return viSaveRetVal;
      }

      /// <summary>
      /// Writes the 54-byte header and the pixel rows, then any trailing bytes, to a writer the
      /// caller owns. Returns 0 on success and -1 when a write throws; bytes written before the
      /// failure stay in the output.
      /// </summary>
      public int Save(cBinaryWriter vBwr) {
         int viSaveRetVal = -1;

         try {
            // The file size and data size are recomputed from the current dimensions, so edits
            // made after loading are reflected in the header.
            vBwr.Write(mhTYPE_BMP);  //force BMP format
            vBwr.Write(FileSize); //don't save original value
            vBwr.Write(mhRESERVED_1);
            vBwr.Write(mhRESERVED_2);
            vBwr.Write(miDataOffset);
            vBwr.Write(miInfoHeaderSize);
            vBwr.Write(miImageWidth_px);
            vBwr.Write(miImageHeight_px);
            vBwr.Write(mhPlanes);
            vBwr.Write(mhBitsPerPixel);
            vBwr.Write(miNO_COMPRESSION);
            int iImageDataSize = ImageDataSize;
            vBwr.Write(iImageDataSize); //don't save original value
            vBwr.Write(miPixelsPerMeterX);
            vBwr.Write(miPixelsPerMeterY);
            vBwr.Write(miColorsUsed);
            vBwr.Write(miColorsImportant);

            int iRowFillerByteCount = ExtraBytesAtEndOfRow;
            // new byte[] is zero-filled, so each row's padding is written as zeros.
            byte[] bRowFiller = iRowFillerByteCount > 0 ? new byte[iRowFillerByteCount] : null;

            // Rows go out bottom-up and pixels as blue, green, red, mirroring the read loop.
            for (int viY1 = miImageHeight_px - 1; viY1 >= 0; viY1--) {
               int viPixelIdx = miImageWidth_px * viY1;
               for (int viX = 0; viX < miImageWidth_px; viX++) {
                  Color oColor = moPixels[viPixelIdx];
                  vBwr.Write(oColor.B);
                  vBwr.Write(oColor.G);
                  vBwr.Write(oColor.R);
                  // Alpha is written only at 32 bits; at 24 bits it is dropped.
                  if (mhBitsPerPixel == 32) vBwr.Write(oColor.A);
                  viPixelIdx++;
               } //for viX...
               if (iRowFillerByteCount > 0) vBwr.Write(bRowFiller);
            } //for viY1...

            viSaveRetVal = 0;

            if (myEnd != null) vBwr.Write(myEnd);
         } catch {
            viSaveRetVal = -1;
         }
         return viSaveRetVal;
      } //Save

      /// <summary>Transform color spaces</summary>
      public void Transform_UNUSED(cColors vColors) {
         // Maps the two fixed frame-symbol colors to the colors vColors gives for the same roles,
         // leaving cColors.moIML_GEN_TRANSPARENT pixels untouched.
         Color[] oSource = { cColors.moFRAME_SYMBOL_BLUE, cColors.moFRAME_SYMBOL_YELLOW };
         Color[] oDest = { vColors.Col(cColors.nType.FrameSymbolBlue), vColors.Col(cColors.nType.FrameSymbolYellow) };
         Transform_UNUSED(cColors.moIML_GEN_TRANSPARENT, oSource, oDest);
      }

      /// <summary>Tranform based on hue and saturation</summary>
      public void Transform_UNUSED(Color voNoChange, Color[] voSource, Color[] voDest) {
         // Recolors every pixel by finding its nearest source color in hue/saturation/brightness
         // space and shifting it by the difference between that source and its destination. Null
         // or empty lists leave the image unchanged, and lists of different length are reported
         // and ignored.
         if ((voSource == null) || (voDest == null)) return;
         if (voSource.Length != voDest.Length) { gM.UnexpectedCase(""); return; }
         if (voSource.Length == 0) return;

         //convert source colors into neccessary pre-format
         cHSB[] oaSourceHSB = new cHSB[voSource.Length];
         // Source and destination colors are converted once, up front, rather than once per pixel.
         cHSB[] oaDestHSB = new cHSB[voDest.Length];
         for (int viIdx = 0; viIdx < voSource.Length; viIdx++) {
            Color oSource = voSource[viIdx];
            Color oDest = voDest[viIdx];
            oaSourceHSB[viIdx] = RGB2HSB_UNUSED(oSource.R, oSource.G, oSource.B);
            oaDestHSB[viIdx] = RGB2HSB_UNUSED(oDest.R, oDest.G, oDest.B);
         }

         //look for all the source colors
         for (int viPixelIdx = 0; viPixelIdx < PixelCount; viPixelIdx++) {
            Color oColor = moPixels[viPixelIdx];
            // Pixels whose red, green and blue equal voNoChange are skipped; alpha is not
            // compared.
            if ((oColor.R != voNoChange.R) || (oColor.G != voNoChange.G) || (oColor.B != voNoChange.B)) {
               cHSB oFrom = RGB2HSB_UNUSED(oColor.R, oColor.G, oColor.B);
               //determine the distance to all the deltas
               int viIdx = 0;
               float fBestDistance = float.MaxValue;
               for (int viIdx1 = 0; viIdx1 < voSource.Length; viIdx1++) {
                  cHSB oSource = oaSourceHSB[viIdx1];
                  float fDx = oFrom.mfHue - oSource.mfHue;
                  float fDy = oFrom.mfSaturation - oSource.mfSaturation;
                  float fDz = oFrom.mfBrightness - oSource.mfBrightness;
                  // Squared Euclidean distance across the three components. Hue is not wrapped
                  // here, so hues 0.95 and 0.05 count as 0.9 apart, not 0.1.
                  float fDistance = (fDx * fDx) + (fDy * fDy) + (fDz * fDz);
                  if (fDistance < fBestDistance) {
                     viIdx = viIdx1;
                     fBestDistance = fDistance;
                  }
               }

               //use the deltas for the nearest mathing index
               cHSB oBestDelta = oaSourceHSB[viIdx];
               cHSB oNewDelta = oaDestHSB[viIdx];

               // The pixel keeps its offset from the matched source: a pixel at hue 0.30 matched
               // to a source at 0.25 whose destination is 0.60 gets 0.30 + 0.60 - 0.25 = 0.65.
               float fHue = (oFrom.mfHue + oNewDelta.mfHue) - oBestDelta.mfHue;
               // Subtracting the floor wraps hue into [0, 1): 1.1 becomes 0.1 and -0.2 becomes
               // 0.8.
               fHue -= (float)Math.Floor(fHue);
               float fSaturation = gV.MinMaxSng((oFrom.mfSaturation + oNewDelta.mfSaturation) - oBestDelta.mfSaturation, 0, 1);
               float fBrightness = gV.MinMaxSng((oFrom.mfBrightness + oNewDelta.mfBrightness) - oBestDelta.mfBrightness, 0, 1);

               // HSB2RGB_UNUSED builds the color from three components, so the new pixel is opaque
               // whatever the old alpha was.
               moPixels[viPixelIdx] = HSB2RGB_UNUSED(fHue, fSaturation, fBrightness);
            }
         }
      } //Transform_UNUSED

      /// <summary>
      /// Plain holder for hue, saturation and brightness, each as a float.
      /// </summary>
      internal class cHSB {
         internal float mfHue, mfSaturation, mfBrightness;

         internal cHSB(float vfHue, float vfSaturation, float vfBrightness) {
            mfHue = vfHue; mfSaturation = vfSaturation; mfBrightness = vfBrightness;
         }
      }

      /// <summary>
      /// Converts 0-255 RGB to hue, saturation and brightness in [0, 1]. Brightness is max/255 and
      /// saturation is (max - min)/max. Hue comes from the sector of the largest channel plus the
      /// normalized distances of the other two, divided by 6.
      /// </summary>
      internal static cHSB RGB2HSB_UNUSED(int viRed, int viGreen, int viBlue) {
         int viMax = Math.Max(Math.Max(viRed, viGreen), viBlue);
         int viMin = Math.Min(Math.Min(viRed, viGreen), viBlue);
         float fBrightness = viMax / 255.0f;
         // Black has no defined hue or saturation, and the saturation formula would divide by
         // zero, so it returns zero for both.
         if (viMax == 0) return new cHSB(0, 0, fBrightness);

         float fSaturation = (float)(viMax - viMin) / (float)viMax;
         // Grays also have no hue; stopping here avoids dividing by max - min = 0 below.
         if (fSaturation == 0) return new cHSB(0, 0, fBrightness);

         float fDistR = (float)(viMax - viRed) / (float)(viMax - viMin);
         float fDistG = (float)(viMax - viGreen) / (float)(viMax - viMin);
         float fDistB = (float)(viMax - viBlue) / (float)(viMax - viMin);
         float fHue = 0;
         if (viMax == viRed) {
            // Pure red (255, 0, 0) has distB = distG = 1, so hue is 0; pure green gets 2 + 1 - 1 =
            // 2, which becomes 1/3 after dividing by 6.
            fHue = fDistB - fDistG;
         } else if (viMax == viGreen) {
            fHue = 2 + fDistR - fDistB;
         } else {
            fHue = 4 + fDistG - fDistR;
         }
         fHue /= 6;
         // Hues left of red come out negative and are moved up by 1: (255, 0, 128) gives about
         // -0.084, which becomes about 0.916.
         if (fHue < 0) fHue = fHue + 1;

         return new cHSB(fHue, fSaturation, fBrightness);
      } //RBG2HSB

      /// <summary>
      /// Converts hue, saturation and brightness in [0, 1] back to an opaque RGB color. fHue1,
      /// fHue2 and fHue3 hold red, green and blue, each scaled by 255 and rounded.
      /// </summary>
      internal static Color HSB2RGB_UNUSED(float vfHue, float vfSaturation, float vfBrightness) {
         if (vfBrightness == 0) return Color.FromArgb(0, 0, 0);
         if (vfSaturation == 0) {
            int r = Convert.ToInt32(vfBrightness * 255.0f);
            return Color.FromArgb(r, r, r);
         }
         float fHue1 = 0, fHue2 = 0, fHue3 = 0;
         // hue * 6 selects one of six 60-degree sectors. Transform_UNUSED wraps hue into [0, 1)
         // before calling, which keeps the sector in 0 to 5.
         switch ((int)Math.Floor(vfHue * 6.0)) {
            case 0:
               fHue1 = vfBrightness;
               fHue3 = vfBrightness * (1.0f - vfSaturation);
               // In each sector one channel is at brightness and one at brightness * (1 -
               // saturation), and the third moves linearly between them. For example, hue 0.25,
               // saturation 1, brightness 1 falls in sector 1 and gives red 1 - 1 * 0.5 = 0.5, so
               // about (128, 255, 0).
               fHue2 = fHue3 + ((vfBrightness - fHue3) * ((vfHue * 6.0f) - 0.0f));
               break;
            case 1:
               fHue2 = vfBrightness;
               fHue3 = vfBrightness * (1.0f - vfSaturation);
               fHue1 = fHue2 - ((vfBrightness - fHue3) * ((vfHue * 6.0f) - 1.0f));
               break;
            case 2:
               fHue2 = vfBrightness;
               fHue1 = vfBrightness * (1.0f - vfSaturation);
               fHue3 = fHue1 + ((vfBrightness - fHue1) * ((vfHue * 6.0f) - 2.0f));
               break;
            case 3:
               fHue3 = vfBrightness;
               fHue1 = vfBrightness * (1.0f - vfSaturation);
               fHue2 = fHue3 - ((vfBrightness - fHue1) * ((vfHue * 6.0f) - 3.0f));
               break;
            case 4:
               fHue3 = vfBrightness;
               fHue2 = vfBrightness * (1.0f - vfSaturation);
               fHue1 = fHue2 + ((vfBrightness - fHue2) * ((vfHue * 6.0f) - 4.0f));
               break;
            case 5:
               fHue1 = vfBrightness;
               fHue2 = vfBrightness * (1.0f - vfSaturation);
               fHue3 = fHue1 - ((vfBrightness - fHue2) * ((vfHue * 6.0f) - 5.0f));
               break;
            default:
               gM.UnexpectedCase("");
               break;
         }
         return Color.FromArgb(Convert.ToInt32(fHue1 * 255.0f), Convert.ToInt32(fHue2 * 255.0f), Convert.ToInt32(fHue3 * 255.0f));
      } //HSB2RGB

      /// <summary>
      /// Encodes the pixels through Save into memory and decodes them with Image.FromStream;
      /// returns null if either step throws.
      /// </summary>
      internal Image ToImage() {
         System.IO.MemoryStream oms = null;
         cBinaryWriter cbw = null;
         Image oRetVal = null;

         try {
            oms = new System.IO.MemoryStream();
            cbw = gM.Data.CreateBinaryWriter(oms, gM.mencIO);
            Save(cbw);
            oms.Position = 0;
            // The position must be reset to 0 after writing, or FromStream would start reading at
            // the end of the data.
            oRetVal = Image.FromStream(oms);
         } catch {
            oRetVal = null;
         }
         return oRetVal;
      }

      /// <summary>Convert to bitmap</summary>
      public Bitmap ToBitmap() {
         // Same round trip as ToImage, but copies the decoded image into a new Bitmap and then
         // applies the transparent color when mbUseTransparentColor is set.
         System.IO.MemoryStream oms = null;
         cBinaryWriter cbw = null;
         Bitmap oRetVal = null;

         try {
            oms = new System.IO.MemoryStream();
            cbw = gM.Data.CreateBinaryWriter(oms, gM.mencIO);
            Save(cbw);
            oms.Position = 0;
            // Copying into a new Bitmap gives a bitmap that MakeTransparent can modify.
            oRetVal = new Bitmap(Image.FromStream(oms));
            if (mbUseTransparentColor) oRetVal.MakeTransparent(moTransparent);
         } catch {
            oRetVal = null;
         } finally {
            cData.SecureClose(cbw);
         }
         return oRetVal;
      } //ToBitmap

      /// <summary>
      /// Draws a line by stepping one pixel at a time along the longer axis and computing the other
      /// coordinate from the slope. The arguments are ordered x1, x2, y1, y2, not point by point.
      /// </summary>
      internal void DrawLine(int vjX1, int vjX2, int vjY1, int vjY2, Color voColor) {
         if (Math.Abs(vjX2 - vjX1) > Math.Abs(vjY2 - vjY1)) {
            int viSgnX = vjX1 <= vjX2 ? +1 : -1;
            double f = (double)(vjY2 - vjY1) / (double)(vjX2 - vjX1);
            for (int j = vjX1; j != vjX2; j += viSgnX) {
               // For (0,0) to (4,2) the slope is 0.5, so x runs 0 to 3 and y = floor(x * 0.5)
               // gives 0, 0, 1, 1.
               int i = vjY1 + (int)Math.Floor((j - vjX1) * f);
               SetPixel(j, i, voColor);
            }
         } else {
            int viSgnY = vjY1 <= vjY2 ? +1 : -1;
            double f = (double)(vjX2 - vjX1) / (double)(vjY2 - vjY1);
            for (int j = vjY1; j != vjY2; j += viSgnY) {
               int i = vjX1 + (int)Math.Floor((j - vjY1) * f);
               SetPixel(i, j, voColor);
            }
         }
      } //DrawLine

      /// <summary>
      /// Both ends are inclusive, so 2 to 5 fills four pixels on row vjY.
      /// </summary>
      public void DrawHorizontalLine(int vjXMin, int vjXMax, int vjY, Color voColor) {
         FillRectangle(vjXMin, vjXMax, vjY, vjY, voColor);
      }

      internal void DrawVerticalLine(int vjX, int vjYMin, int vjYMax, Color voColor) {
         FillRectangle(vjX, vjX, vjYMin, vjYMax, voColor);
      }

      /// <summary>
      /// Draws a one-pixel outline as four inclusive fills, so the corners are painted twice.
      /// </summary>
      internal void DrawRectangle(int vjXMin, int vjXMax, int vjYMin, int vjYMax, Color voColor) {
         FillRectangle(vjXMin, vjXMax, vjYMin, vjYMin, voColor);
         FillRectangle(vjXMin, vjXMax, vjYMax, vjYMax, voColor);
         FillRectangle(vjXMin, vjXMin, vjYMin, vjYMax, voColor);
         FillRectangle(vjXMax, vjXMax, vjYMin, vjYMax, voColor);
      }

      /// <summary>
      /// Fills the inclusive rectangle with voColor. Inverted bounds, or a rectangle lying wholly
      /// outside the image, are reported and return without drawing. Otherwise the bounds are kept
      /// within 0 to width-1 and 0 to height-1 before the loops index moPixels directly.
      /// </summary>
      public void FillRectangle(int vjXMin, int vjXMax, int vjYMin, int vjYMax, Color voColor) {
         if (vjXMin > vjXMax || vjYMin > vjYMax) { gM.UnexpectedCase(""); return; }

         if (vjXMax < 0 || vjXMin >= miImageWidth_px || vjYMax < 0 || vjYMin >= miImageHeight_px) { gM.UnexpectedCase(""); return; }
         vjXMin = gV.MinMaxInt(vjXMin, 0, miImageWidth_px - 1);
         vjXMax = gV.MinMaxInt(vjXMax, 0, miImageWidth_px - 1);
         vjYMin = gV.MinMaxInt(vjYMin, 0, miImageHeight_px - 1);
         vjYMax = gV.MinMaxInt(vjYMax, 0, miImageHeight_px - 1);
         for (int viY = vjYMin; viY <= vjYMax; viY++) {
            int viPixelIdx = miImageWidth_px * viY;
            for (int viX = vjXMin; viX <= vjXMax; viX++) {
               moPixels[viPixelIdx + viX] = voColor;
            }
         }
      } //FillRectangle

      internal void SetPixel(int vjX, int vjY, Color voColor) {
         // Out-of-range coordinates are reported and ignored instead of throwing.
         if (!IsValidPixel(vjX, vjY)) { gM.UnexpectedCase(""); return; }
         moPixels[vjX + (miImageWidth_px * vjY)] = voColor;
      }

      internal Color GetPixel(int vjX, int vjY) {
         // Out-of-range coordinates are reported, and Color.Black is returned in their place.
         if (!IsValidPixel(vjX, vjY)) { gM.UnexpectedCase(""); return Color.Black; }
         return moPixels[vjX + (miImageWidth_px * vjY)];
      }

      internal void AddRows(int viCount, Color voColor) {
         // Inserting at the current height appends the new rows below the last one.
         InsertRows(miImageHeight_px, viCount, voColor);
      }

      /// <summary>
      /// Inserts viCount rows filled with voColor before row vjInsertAtY; the position is limited
      /// to 0 to height. The image is rebuilt in a new array, and the field is swapped and the
      /// height updated only at the end.
      /// </summary>
      internal void InsertRows(int vjInsertAtY, int viCount, Color voColor) {
         vjInsertAtY = gV.MinMaxInt(vjInsertAtY, 0, miImageHeight_px);
         int iImageHeightNEW = miImageHeight_px + viCount;
         Color[] oPixels = new Color[miImageWidth_px * iImageHeightNEW];

         for (int viY = 0; viY < miImageHeight_px; viY++) {
            // Rows before the insertion point keep their index and rows from it onward move down
            // by viCount: inserting 2 at y = 1 moves old row 1 to row 3.
            int viY1 = viY < vjInsertAtY ? viY : viY + viCount;
            Array.Copy(moPixels, viY * miImageWidth_px, oPixels, viY1 * miImageWidth_px, miImageWidth_px);
         }

         // The gap left between the copied parts is filled with the given color.
         for (int viY = vjInsertAtY; viY < vjInsertAtY + viCount; viY++) {
            int viPixelIdx = viY * miImageWidth_px;
            for (int viX = 0; viX < miImageWidth_px; viX++) {
               oPixels[viPixelIdx + viX] = voColor;
            }
         }

         //use the newly created pixel array
         moPixels = oPixels;
         miImageHeight_px = iImageHeightNEW;

      } //InsertRow

      /// <summary>
      /// Removes viCount rows from vjDeleteAtY. A negative start shortens the count by the part
      /// above the image: start -2 with count 5 becomes start 0, count 3. A start at or below the
      /// bottom, or a count that drops to zero, changes nothing.
      /// </summary>
      internal void DeleteRows(int vjDeleteAtY, int viCount) {
         if (vjDeleteAtY >= miImageHeight_px) return;
         if (vjDeleteAtY < 0) {
            viCount -= Math.Abs(vjDeleteAtY);
            vjDeleteAtY = 0;
         }
         // The count is cut at the bottom edge: deleting 10 rows from row 7 of a 9-row image
         // removes only 2.
         viCount = Math.Min(viCount, miImageHeight_px - vjDeleteAtY);
         if (viCount <= 0) return;

         int iImageHeightNEW = miImageHeight_px - viCount;
         Color[] oPixels = new Color[miImageWidth_px * iImageHeightNEW];

         for (int viY = 0; viY < miImageHeight_px; viY++) {
            if (viY < vjDeleteAtY || viY >= vjDeleteAtY + viCount) {
               // Rows after the deleted block move up by viCount to close the gap.
               int viY1 = viY < vjDeleteAtY ? viY : viY - viCount;
               Array.Copy(moPixels, viY * miImageWidth_px, oPixels, viY1 * miImageWidth_px, miImageWidth_px);
            }
         }

         //use the newly created pixel array
         moPixels = oPixels;
         miImageHeight_px = iImageHeightNEW;
      } //DeleteRows

      internal void AddColumns(int viCount, Color voColor) {
         // Inserting at the current width appends the new columns to the right edge.
         InsertColumns(miImageWidth_px, viCount, voColor);
      }

      /// <summary>
      /// Inserts viCount columns filled with voColor before column vjInsertAtX (limited to 0 to
      /// width), rebuilding every row in a new array of the new width.
      /// </summary>
      internal void InsertColumns(int vjInsertAtX, int viCount, Color voColor) {
         vjInsertAtX = gV.MinMaxInt(vjInsertAtX, 0, miImageWidth_px);

         int iImageWidthNEW = miImageWidth_px + viCount;
         Color[] oPixels = new Color[iImageWidthNEW * miImageHeight_px];

         for (int viY = 0; viY < miImageHeight_px; viY++) {

            var viPixelIdx1 = viY * miImageWidth_px;
            var viPixelIdxNEW = viY * iImageWidthNEW;

            // Each row is copied in two parts: the columns left of the insertion point, and the
            // rest shifted right by viCount; either part is skipped when it is empty.
            if (vjInsertAtX > 0) Array.Copy(moPixels, viPixelIdx1, oPixels, viPixelIdxNEW, vjInsertAtX);
            if (vjInsertAtX < miImageWidth_px) Array.Copy(moPixels, viPixelIdx1 + vjInsertAtX, oPixels, viPixelIdxNEW + vjInsertAtX + viCount, miImageWidth_px - vjInsertAtX);

            //set default color
            for (int viX = vjInsertAtX; viX < vjInsertAtX + viCount; viX++) {
               oPixels[viPixelIdxNEW + viX] = voColor;
            }
         }

         //use the newly created pixel array
         moPixels = oPixels;
         miImageWidth_px = iImageWidthNEW;
      } //InsertColumns

      /// <summary>
      /// Removes viCount columns from vjDeleteAtX, adjusting a negative start and an overlong count
      /// the same way DeleteRows does.
      /// </summary>
      internal void DeleteColumns(int vjDeleteAtX, int viCount) {
         if (vjDeleteAtX >= miImageWidth_px) return;
         if (vjDeleteAtX < 0) {
            viCount -= Math.Abs(vjDeleteAtX);
            vjDeleteAtX = 0;
         }
         viCount = Math.Min(viCount, miImageWidth_px - vjDeleteAtX);
         if (viCount <= 0) return;

         int iImageWidthNEW = miImageWidth_px - viCount;
         Color[] oPixels = new Color[iImageWidthNEW * miImageHeight_px];

         // Columns to the right of the deleted block; for width 10, start 3, count 4 this is 3,
         // copied to column 3 of each new row.
         int viCount2 = miImageWidth_px - (vjDeleteAtX + viCount);
         for (int viY = 0; viY < miImageHeight_px; viY++) {
            var viPixelIdx1 = viY * miImageWidth_px;
            var viPixelIdxNEW = viY * iImageWidthNEW;
            if (vjDeleteAtX > 0) Array.Copy(moPixels, viPixelIdx1, oPixels, viPixelIdxNEW, vjDeleteAtX);
            if (viCount2 > 0) Array.Copy(moPixels, viPixelIdx1 + vjDeleteAtX + viCount, oPixels, viPixelIdxNEW + vjDeleteAtX, viCount2);
         }

         //use the newly created pixel array
         moPixels = oPixels;
         miImageWidth_px = iImageWidthNEW;

      } //DeleteColumns

      /// <summary>
      /// True when every pixel of row vjY equals voTest; an invalid row is reported and gives
      /// false.
      /// </summary>
      internal bool IsRowUnicolor(int vjY, Color voTest) {
         if (!IsValidY(vjY)) { gM.UnexpectedCase(""); return false; }
         int viPixelIdx = vjY * miImageWidth_px;
         for (int viX = 0; viX < miImageWidth_px; viX++) {
            if (moPixels[viPixelIdx + viX] != voTest) return false;
         }
         return true;
      }

      /// <summary>
      /// Column version of IsRowUnicolor, stepping down the rows by the width.
      /// </summary>
      internal bool IsColumnUnicolor(int vjX, Color voTest) {
         if (!IsValidX(vjX)) { gM.UnexpectedCase(""); return false; }
         for (int viY = 0; viY < miImageHeight_px; viY++) {
            if (moPixels[(viY * miImageWidth_px) + vjX] != voTest) return false;
         }
         return true;
      }

      /// <summary>
      /// Grows or shrinks each side's uniform margin to the requested thickness, treating a side's
      /// color as that of its corner pixel. A negative argument skips that side. At least one of
      /// delete or enlarge must be allowed. Returns true if any side changed.
      /// </summary>
      internal bool NormalizeBorders(int viLeft = miNORMALIZE_BORDERS_DEFAULT, int viTop = miNORMALIZE_BORDERS_DEFAULT, int viRight = miNORMALIZE_BORDERS_DEFAULT, int viBottom = miNORMALIZE_BORDERS_DEFAULT, bool vbAllowDelete = true, bool vbAllowEnlarge = true) {
         if (!vbAllowDelete && !vbAllowEnlarge) { gM.UnexpectedCase(""); return false; }

         bool bChanged = false;

         //=== NORMALIZE LEFT BORDER ===
         if (viLeft >= 0) {
            // The left and top edges use the top-left pixel's color; each side re-reads its corner
            // after the previous sides' edits.
            Color oColor = moPixels[0];
            int viX = 0;
            while (viX < miImageWidth_px && IsColumnUnicolor(viX, oColor)) {
               viX++;
            }
            // Number of leading columns that consist entirely of the corner color.
            int viWidth = viX;
            if (viWidth != 0) {
               // When every column has the corner color, the image is one uniform color with no
               // content to frame, so the method stops and returns what earlier sides changed.
               if (viWidth == miImageWidth_px) return bChanged; //abort it complete image is empty                  
               // With a 3-column margin and viLeft = 8, 5 columns are inserted; with a 12-column
               // margin and viLeft = 8, 4 are deleted.
               if (vbAllowEnlarge && viWidth < viLeft) {
                  InsertColumns(0, viLeft - viWidth, oColor);
                  bChanged = true;
               } else if (vbAllowDelete && viWidth > viLeft) {
                  DeleteColumns(0, viWidth - viLeft);
                  bChanged = true;
               }
            }
         }

         //=== NORMALIZE TOP BORDER ===
         if (viTop >= 0) {
            Color oColor = moPixels[0];
            int viY = 0;
            while (viY < miImageHeight_px && IsRowUnicolor(viY, oColor)) {
               viY++;
            }
            int viHeight = viY;
            if (viHeight != 0) {
               if (viHeight == miImageHeight_px) return bChanged; //abort it complete image is empty                  
               if (vbAllowEnlarge && viHeight < viTop) {
                  InsertRows(0, viTop - viHeight, oColor);
                  bChanged = true;
               } else if (vbAllowDelete && viHeight > viTop) {
                  DeleteRows(0, viHeight - viTop);
                  bChanged = true;
               }
            }
         }

         //=== NORMALIZE RIGHT BORDER ===
         if (viRight >= 0) {
            // The right and bottom edges use the bottom-right pixel's color.
            Color oColor = moPixels[PixelCount - 1];
            int viX = miImageWidth_px - 1;
            while (viX >= 0 && IsColumnUnicolor(viX, oColor)) {
               viX--;
            }
            // Scanning stops at the first column from the right that is not uniform: in a width-10
            // image where it stops at x = 6, the margin is 9 - 6 = 3.
            int viWidth = (miImageWidth_px - 1) - viX;
            if (viWidth != 0) {
               if (viWidth == miImageWidth_px) return bChanged; //abort it complete image is empty                  
               if (vbAllowEnlarge && viWidth < viRight) {
                  InsertColumns(miImageWidth_px, viRight - viWidth, oColor);
                  bChanged = true;
               } else if (vbAllowDelete && viWidth > viRight) {
                  int viWidth2 = viWidth - viRight;
                  // The surplus columns are deleted from the right edge inward: a 5-column margin
                  // with viRight = 2 removes the last 3 columns.
                  DeleteColumns(miImageWidth_px - viWidth2, viWidth2);
                  bChanged = true;
               }
            }
         }

         //=== NORMALIZE BOTTOM BORDER ===
         if (viBottom >= 0) {
            Color oColor = moPixels[PixelCount - 1];
            int viY = miImageHeight_px - 1;
            while (viY >= 0 && IsRowUnicolor(viY, oColor)) {
               viY--;
            }
            int viHeight = (miImageHeight_px - 1) - viY;
            if (viHeight != 0) {
               if (viHeight == miImageHeight_px) return bChanged; //abort it complete image is empty                  
               if (vbAllowEnlarge && viHeight < viBottom) {
                  InsertRows(miImageHeight_px, viBottom - viHeight, oColor);
                  bChanged = true;
               } else if (vbAllowDelete && viHeight > viBottom) {
                  int viHeight2 = viHeight - viBottom;
                  // The surplus rows are removed from the bottom, as on the right side.
                  DeleteRows(miImageHeight_px - viHeight2, viHeight2);
                  bChanged = true;
               }
            }
         }

         // True when any side inserted or deleted rows or columns.
         return bChanged;
      } //NormalizeBorders

   } //cBitmap
} //namespace
