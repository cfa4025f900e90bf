/*
 * Loads a picture from disk and works out its on-screen or printed size from the picture style
 * options. The constructor records the physical size, CalcSize turns it into a display size,
 * ToPrePrin hands that size to layout, ReduceDisplaySize can shrink it afterwards, and Dispose
 * releases the bitmap.
 */
using System;
using System.Linq;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VP {
  internal class cVPImage {
    internal string msKey;
    internal System.Drawing.Image mimgImage;
    internal int miPhysicalWidth_px;
    internal int miPhysicalHeight_px;
    internal int miDisplayWidth_px;
    internal int miDisplayHeight_px;
    /// <summary>
    /// Any failure to load leaves the image null and both physical sizes zero, which IsValid and
    /// CalcSize treat as no picture.
    /// </summary>
    internal cVPImage(string vsKey, string vsImagePth) {
      msKey = vsKey;
      try {
        mimgImage = System.Drawing.Image.FromFile(vsImagePth);
        miPhysicalWidth_px = mimgImage.Width;
        miPhysicalHeight_px = mimgImage.Height;
      } catch {
        mimgImage = null;
        miPhysicalWidth_px = 0;
        miPhysicalHeight_px = 0;
      }
    }
    internal void CalcSize(cPicStyle vOpt, int viCanvasWidth, int viCanvasHeight, float vfDpiFacX = 1, float vfDpiFacY = 1) {
      if (miPhysicalWidth_px == 0 || miPhysicalHeight_px == 0) {
        miDisplayWidth_px = 0;
        miDisplayHeight_px = 0;
        return;
      }
      // The scale is refined in order: raised to the minimum size, lowered to the maximum, lowered
      // to fit the canvas, then raised again if both sides ended below their minimums. A border
      // adds 2 * miPicBorder_px to each side and is not scaled. Example: 200 x 100 with border 2
      // and maximum width 104 gives scale (104 - 4) / 200 = 0.5 and width 104.
      double lfScale = vOpt.mfPicZoom_1;
      int lDiff = 0;
      if (vOpt.mbPicBorder) {
        lDiff = 2 * vOpt.miPicBorder_px;
      } else {
        lDiff = 0;
      }
      if (vOpt.mbPicSizeMin) {
        if (Convert.ToInt32(miPhysicalWidth_px * lfScale) + lDiff < vOpt.miPicWidthMin_px) {
          lfScale = Math.Max(lfScale, (double)(vOpt.miPicWidthMin_px - lDiff) / miPhysicalWidth_px);
        }
        if (Convert.ToInt32(miPhysicalHeight_px * lfScale) + lDiff < vOpt.miPicHeightMin_px) {
          lfScale = Math.Max(lfScale, (double)(vOpt.miPicHeightMin_px - lDiff) / miPhysicalHeight_px);
        }
      }
      if (vOpt.mbPicSizeMax) {
        if (Convert.ToInt32(miPhysicalWidth_px * lfScale) + lDiff > vOpt.miPicWidthMax_px) {
          lfScale = Math.Min(lfScale, (double)(vOpt.miPicWidthMax_px - lDiff) / miPhysicalWidth_px);
        }
        if (Convert.ToInt32(miPhysicalHeight_px * lfScale) + lDiff > vOpt.miPicHeightMax_px) {
          lfScale = Math.Min(lfScale, (double)(vOpt.miPicHeightMax_px - lDiff) / miPhysicalHeight_px);
        }
      }
      // Canvas sizes are divided by the DPI factors so the comparison uses the same units as the
      // physical pixels before the final multiplication.
      if (vOpt.mbPicAdaptToCanvasWidth
          && Convert.ToInt32(miPhysicalWidth_px * lfScale) + lDiff > viCanvasWidth / vfDpiFacX) {
        lfScale = Math.Min(lfScale, (double)((viCanvasWidth / vfDpiFacX - lDiff) / miPhysicalWidth_px));
      }
      if (vOpt.mbPicAdaptToCanvasHeight
          && Convert.ToInt32(miPhysicalHeight_px * lfScale) + lDiff > viCanvasHeight / vfDpiFacY) {
        lfScale = Math.Min(lfScale, (double)((viCanvasHeight / vfDpiFacY - lDiff) / miPhysicalHeight_px));
      }

      // Runs only when both sides are below their minimums; it raises the scale to the smaller of
      // the two required factors, so at least one side reaches its minimum, even past a canvas
      // limit applied above.
      if (vOpt.mbPicSizeMin
          && Convert.ToInt32(miPhysicalWidth_px * lfScale) + lDiff < vOpt.miPicWidthMin_px
          && Convert.ToInt32(miPhysicalHeight_px * lfScale) + lDiff < vOpt.miPicHeightMin_px) {
        lfScale = Math.Max(lfScale, Math.Min((double)(vOpt.miPicWidthMin_px - lDiff) / miPhysicalWidth_px, (double)(vOpt.miPicHeightMin_px - lDiff) / miPhysicalHeight_px));
      }

      // Floor truncates the result, and the border is multiplied by the DPI factor together with
      // the picture.
      miDisplayWidth_px = (int)Math.Floor(((((double)miPhysicalWidth_px * lfScale) + (double)lDiff)) * vfDpiFacX);
      miDisplayHeight_px = (int)Math.Floor(((((double)miPhysicalHeight_px * lfScale) + (double)lDiff)) * vfDpiFacY);
    }
    internal bool IsValid() {
      return mimgImage != null && miPhysicalWidth_px > 0 && miPhysicalHeight_px > 0;
    }
    internal void ToPrePrin(cPrePrin vPrePrin) {
      vPrePrin.miLayoutWidth_px = miDisplayWidth_px;
      vPrePrin.miLayoutHeight_px = miDisplayHeight_px;
      // The whole height counts as ascent, so the picture stands on the baseline with nothing
      // below it.
      vPrePrin.miLayoutAscent_px = miDisplayHeight_px;
      vPrePrin.miLayoutDescent_px = 0;
    }
    /// <summary>
    /// Keeps the aspect ratio: a 400 x 300 display with a limit of 200 becomes 200 x 150. A limit
    /// of zero or less is ignored.
    /// </summary>
    internal void ReduceDisplaySize(int viMaxWidth_px) {
      if (viMaxWidth_px <= 0) {
        return;
      }
      if (miDisplayWidth_px <= viMaxWidth_px) {
        return;
      }
      var lfFactor = (double)viMaxWidth_px / miDisplayWidth_px;
      miDisplayWidth_px = viMaxWidth_px;
      miDisplayHeight_px = Convert.ToInt32(miDisplayHeight_px * lfFactor);
    }
    internal void Dispose() {
      if (mimgImage != null) {
        mimgImage.Dispose();
        mimgImage = null;
      }
    }
  } // cVPImage
}
