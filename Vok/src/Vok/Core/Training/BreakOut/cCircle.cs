/*
 * Holds a circle as a centre vector and radius, keeping the given vector object itself.
 */
namespace Vok.Core.Training.BreakOut
{
    internal class cCircle
    {
        internal cVector mCentre;
        internal double mdRadius;

        internal cCircle(cVector vCentre, double vdRadius)
        {
            mCentre = vCentre;
            mdRadius = vdRadius;
        }
    }
}
