namespace Vok.Core.Training.BreakOut
{
    internal class cMatrix {

        internal double mdX1;
        internal double mdX2;
        internal double mdY1;
        internal double mdY2;

        /**
         * Matrix to spin a Vector in Movement Direction
         * @param vSpeed: Direction and Length of Speed
         * @param vdSpeedLength: Speed Vector Length (can be negative!)
         * @param vbInvert: false for Matrix MD to Screen, true for Screen to MD
         */
        internal cMatrix(cVector vSpeed, double vdSpeedLength, bool vbInvert)
        {
            // Both forms are rotations by the speed angle, inverse to each other; for speed (3,
            // 4), length 5, the forward form is [[0.6, -0.8], [0.8, 0.6]] and maps (1, 0) to (0.6,
            // 0.8). A negative length adds a 180-degree turn.
            if (vbInvert) {
                mdX1 = vSpeed.mdX / vdSpeedLength;
                mdX2 = vSpeed.mdY / vdSpeedLength;
                mdY1 = -vSpeed.mdY / vdSpeedLength;
                mdY2 = vSpeed.mdX / vdSpeedLength;
            } else {
                mdX1 = vSpeed.mdX / vdSpeedLength;
                mdX2 = -vSpeed.mdY / vdSpeedLength;
                mdY1 = vSpeed.mdY / vdSpeedLength;
                mdY2 = vSpeed.mdX / vdSpeedLength;
            }
        }

        internal cMatrix(double vdX1, double vdX2, double vdY1, double vdY2)
        {
            mdX1 = vdX1;
            mdX2 = vdX2;
            mdY1 = vdY1;
            mdY2 = vdY2;
        }

        /// <summary>
        /// Plain 2x2 product: rows (mdX1, mdX2) and (mdY1, mdY2).
        /// </summary>
        internal cVector Transform(cVector vVector)
        {
            return new cVector(mdX1 * vVector.mdX + mdX2 * vVector.mdY, mdY1 * vVector.mdX + mdY2 * vVector.mdY);
        }

    }
}
