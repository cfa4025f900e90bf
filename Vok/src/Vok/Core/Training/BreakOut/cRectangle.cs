/*
 * Models an axis-aligned rectangle of the breakout field by its top-left and bottom-right corners,
 * together with a palette index and a colour. All three constructors, including loading from a
 * cDataReader, end in Init. Init derives the inclusive integer field bounds, the centre and half
 * the diagonal, and, for oriented rectangles, a median segment along the longer side. The size,
 * overlap and point tests read the two corner vectors directly.
 */
namespace Vok.Core.Training.BreakOut {
    using System.Drawing;

    internal class cRectangle {

        internal enum nOrientation {
            Irrelevant = -1,
            Horizontal = 0,
            Vertical = 1
        }

        internal cVector mEdgeTL;
        internal cVector mEdgeBR;
        internal cVector mCentre;
        internal cVector mMerian1;
        internal cVector mMerian2;

        internal int miFieldXMin;
        internal int miFieldXMax;
        internal int miFieldYMin;
        internal int miFieldYMax;

        internal nOrientation meOrientation;
        internal double mdCentreToEdgeLength;
        internal double mdCentreToMerianEnd;
        internal int miPalette;
        internal Color moColor;

        internal cRectangle(int viFieldXMin, int viFieldXMax, int viFieldYMin, int viFieldYMax, int viPalette = 0, nOrientation veOrientation = nOrientation.Irrelevant) {
            mEdgeTL = new cVector(viFieldXMin, viFieldYMin);
            // Field bounds are inclusive, so the bottom-right corner is stored one past them: xMin
            // 2 and xMax 5 give x from 2 to 6, a Width of 4.
            mEdgeBR = new cVector(viFieldXMax + 1, viFieldYMax + 1);
            meOrientation = veOrientation;
            miPalette = viPalette;
            Init();
        }

        internal cRectangle(cVector vEdgeTL, cVector vEdgeBR, int viPalette = 0, nOrientation veOrientation = nOrientation.Irrelevant) {
            mEdgeTL = vEdgeTL;
            mEdgeBR = vEdgeBR;
            meOrientation = veOrientation;
            miPalette = viPalette;
            Init();
        }

        /// <summary>
        /// Load sets every persisted field and calls Init, so no other setup is needed.
        /// </summary>
        internal cRectangle(cDataReader vDrd) {
            Load(vDrd);
        }

        internal virtual void Save(cDataWriter vDwr) {
            mEdgeTL.Save(vDwr);
            mEdgeBR.Save(vDwr);
            vDwr.Write((int)meOrientation);
            vDwr.Write(miPalette);
            // moColor is written after Init may have filled it from the palette, so a loaded
            // rectangle keeps that colour.
            vDwr.Write(moColor);
        }

        private void Load(cDataReader vDrd) {
            mEdgeTL = new cVector(vDrd);
            mEdgeBR = new cVector(vDrd);
            meOrientation = (nOrientation)vDrd.ReadInt32();
            miPalette = vDrd.ReadInt32();
            moColor = vDrd.ReadColor();
            Init();
        }

        private void Init() {
            // A default colour means none was given, so the palette's main colour is used.
            if (moColor == default(Color)) {
                moColor = cPaintArgs.MainCol(miPalette);
            }
            miFieldXMin = System.Convert.ToInt32(mEdgeTL.mdX);
            // Subtracting 1 turns the stored corner back into an inclusive bound. Convert.ToInt32
            // rounds non-integer corners to the nearest integer, with ties going to even.
            miFieldXMax = System.Convert.ToInt32(mEdgeBR.mdX - 1);
            miFieldYMin = System.Convert.ToInt32(mEdgeTL.mdY);
            miFieldYMax = System.Convert.ToInt32(mEdgeBR.mdY - 1);
            mCentre = new cVector((mEdgeTL.mdX + mEdgeBR.mdX) / 2, (mEdgeTL.mdY + mEdgeBR.mdY) / 2);
            // This is half the diagonal: width 4 and height 3 give 2.5.
            mdCentreToEdgeLength = System.Math.Sqrt(Width * Width + Height * Height) / 2.0;
            // The median runs along the longer side whichever orientation is set, and equal sides
            // take the vertical branch. With Irrelevant, Init leaves mMerian1, mMerian2 and
            // mdCentreToMerianEnd unset.
            if (meOrientation != nOrientation.Irrelevant) {
                if (System.Math.Abs(Width) > System.Math.Abs(Height)) {
                    mMerian1 = new cVector(mEdgeTL.mdX, mCentre.mdY);
                    mMerian2 = new cVector(mEdgeBR.mdX, mCentre.mdY);
                    // For width 4 and height 2, the ends lie on the left and right edges at centre
                    // height, and mdCentreToMerianEnd is 2.
                    mdCentreToMerianEnd = System.Math.Abs((mEdgeBR.mdX - mEdgeTL.mdX) / 2);
                } else {
                    mMerian1 = new cVector(mCentre.mdX, mEdgeTL.mdY);
                    mMerian2 = new cVector(mCentre.mdX, mEdgeBR.mdY);
                    mdCentreToMerianEnd = System.Math.Abs((mEdgeBR.mdY - mEdgeTL.mdY) / 2);
                }
            }
        }

        internal double Width {
            get { return mEdgeBR.mdX - mEdgeTL.mdX; }
        }

        internal double Height {
            get { return mEdgeBR.mdY - mEdgeTL.mdY; }
        }

        internal double AreaCovered {
            get { return Width * Height; }
        }

        internal void InvalidateRegion(cPaintArgs vArgs) {
            vArgs.InvalidateRegion(mEdgeTL, mEdgeBR, null, false);
        }

        internal RectangleF ToRectangleF {
            get { return new RectangleF((float)mEdgeTL.mdX, (float)mEdgeTL.mdY, (float)(mEdgeBR.mdX - mEdgeTL.mdX), (float)(mEdgeBR.mdY - mEdgeTL.mdY)); }
        }

        /// <summary>
        /// Overlap must have positive area, so rectangles that only share an edge, such as x 0 to 4
        /// and x 4 to 8, do not touch.
        /// </summary>
        internal bool Touches(cRectangle vRectangle) {
            if (mEdgeTL.mdX >= vRectangle.mEdgeBR.mdX) {
                return false;
            } else if (mEdgeBR.mdX <= vRectangle.mEdgeTL.mdX) {
                return false;
            } else if (mEdgeTL.mdY >= vRectangle.mEdgeBR.mdY) {
                return false;
            } else if (mEdgeBR.mdY <= vRectangle.mEdgeTL.mdY) {
                return false;
            }
            return true;
        }

        internal bool Contains_UNUSED(cRectangle vRectangle) {
            if (mEdgeTL.mdX > vRectangle.mEdgeTL.mdX) {
                return false;
            } else if (mEdgeBR.mdX < vRectangle.mEdgeBR.mdX) {
                return false;
            } else if (mEdgeTL.mdY > vRectangle.mEdgeTL.mdY) {
                return false;
            } else if (mEdgeBR.mdY < vRectangle.mEdgeBR.mdY) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The test includes all four edges. So for a rectangle built from field bounds 0 to 3
        /// (stored corner x 4), the point x = 4 counts as inside.
        /// </summary>
        internal bool Contains(double vdX, double vdY) {
            if (mEdgeTL.mdX > vdX || mEdgeBR.mdX < vdX) {
                return false;
            } else if (mEdgeTL.mdY > vdY || mEdgeBR.mdY < vdY) {
                return false;
            }
            return true;
        }

    }

}
