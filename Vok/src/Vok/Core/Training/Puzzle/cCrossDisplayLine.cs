/*
 * Holds one line segment from (miX1, miY1) to (miX2, miY2) together with a fill code and a colour
 * code, set either from given values or copied from another line.
 */
namespace Vok.Core.Training.Puzzle {
    internal class cCrossDisplayLine {
        internal int miX1;
        internal int miY1;
        internal int miX2;
        internal int miY2;

        internal short mhFill;
        internal short mhCol;

        /// <summary>
        /// vSource must not be null, as CopyFrom reads its fields directly; since every field is a
        /// value type, later changes to vSource leave this copy unchanged.
        /// </summary>
        internal cCrossDisplayLine(cCrossDisplayLine vSource) {
            CopyFrom(vSource);
        }

        /// <summary>
        /// mhCol is not set here, so it keeps the short default of zero.
        /// </summary>
        internal cCrossDisplayLine(int viX1, int viY1, int viX2, int viY2, short vhFill) {
            miX1 = viX1;
            miY1 = viY1;
            miX2 = viX2;
            miY2 = viY2;
            mhFill = vhFill;
        }

        internal cCrossDisplayLine(int viX1, int viY1, int viX2, int viY2, short vhFill, short vhCol) {
            miX1 = viX1;
            miY1 = viY1;
            miX2 = viX2;
            miY2 = viY2;
            mhFill = vhFill;
            mhCol = vhCol;
        }

        private void CopyFrom(cCrossDisplayLine vSource) {
            miX1 = vSource.miX1;
            miY1 = vSource.miY1;
            miX2 = vSource.miX2;
            miY2 = vSource.miY2;
            mhFill = vSource.mhFill;
            mhCol = vSource.mhCol;
        }
    }
}
