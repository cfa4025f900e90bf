/*
 * Precomputes the speed length and the two matrices that rotate vectors between movement direction
 * and screen axes.
 */
namespace Vok.Core.Training.BreakOut
{
    internal class cMovement
    {
        internal double mdSpeedLength;
        internal cMatrix mInvMatrix;
        internal cMatrix mMatrix;

        internal cMovement(cVector vSpeed)
        {
            // A zero speed leaves both matrices null, because cMatrix divides by the length.
            if (vSpeed.IsZero) {
                mdSpeedLength = 0;
            }
            else {
                mdSpeedLength = vSpeed.Length;

                mInvMatrix = new cMatrix(vSpeed, mdSpeedLength, true);
                mMatrix = new cMatrix(vSpeed, mdSpeedLength, false);
            }
        }
    }
}
