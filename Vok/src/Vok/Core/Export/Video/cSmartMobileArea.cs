/*
 * Tracks one rectangle of the output image together with the cVP that lays out its content, and
 * scrolls the painting of that content down in steps when it does not fit. SetSizeAndOffset stores
 * the rectangle, IncreaseOffset advances miPaintOffsetY_px by 90 % of the height, and
 * FurtherOffsetRequired tells the caller whether another step is still needed. OffsetCount
 * predicts the number of steps by replaying them from offset zero.
 */
#region ========== Using ========================================================

using Vok.Core.VP;

#endregion

namespace Vok.Core.Export.Video {
  /// <summary>Projector rectangle, incl. movement and alignment.</summary>
    internal class cSmartMobileArea {

      // ---------- Fields ---------------------------------------------------------------

        internal cVP mVP;
        internal int miPaintOffsetY_px,
                     miSizeX,
                     miSizeY,
                     miOffsetX,
                     miOffsetY;
        internal bool mbVisible;


      // ---------- Constructor ----------------------------------------------------------

        internal cSmartMobileArea () {
            mVP = new cVP();
        }


      // ---------- Dispose --------------------------------------------------------------

        internal void Dispose () {
            if (mVP != null) {
                mVP.Dispose(true);
            }
        }
    
      
      // ---------- Methods --------------------------------------------------------------

        internal void SetSizeAndOffset (int viSizeX, int viSizeY, int viOffsetX, int viOffsetY) {
            miSizeX = viSizeX;
            miSizeY = viSizeY;
            miOffsetX = viOffsetX;
            miOffsetY = viOffsetY;
        }

        /// <summary>
        /// Returns 1 when mVP.mbTooSmall is false; otherwise counts one frame per offset, capped at
        /// 9. Example: height 100, miYEnd_Px 300, margin under 20 px: offsets 0, 90 and 180 still
        /// need a step and 270 does not, giving 4.
        /// </summary>
        internal int OffsetCount () {
            int vj = 0;
            int viOffset_px = 0;

            if (!mVP.mbTooSmall) {
                return 1;
            }

            vj++;
            while (FurtherOffsetRequired(viOffset_px) && vj < 9) {
                viOffset_px += OffsetStepY;
                vj++;
            }
            return vj;
        }

        internal bool FurtherOffsetRequired () {
            return FurtherOffsetRequired(miPaintOffsetY_px);
        }

        /// <summary>
        /// True while the bottom of the rectangle painted at this offset, plus a cOS.Pix(4) margin,
        /// lies above the content end mVP.miYEnd_Px.
        /// </summary>
        private bool FurtherOffsetRequired (int viPaintOffsetY_px) {
            return viPaintOffsetY_px + miSizeY + cOS.Pix(4) < mVP.miYEnd_Px;
        }

        internal void IncreaseOffset () {
            miPaintOffsetY_px = miPaintOffsetY_px + OffsetStepY;
        }

        /// <summary>
        /// Consecutive frames overlap by a tenth of the height, e.g. 240 gives steps of 216;
        /// Convert.ToInt32 rounds a tie to the even integer.
        /// </summary>
        private int OffsetStepY {
            get {
                return System.Convert.ToInt32(miSizeY * 0.9);
            }
        }
    }
}
