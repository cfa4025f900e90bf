/*
 * Records one predicted collision: the time until it, the moving object's centre built from its
 * centre, speed and that time, its speed after impact, and whether it rotates.
 */
namespace Vok.Core.Training.BreakOut
{
    internal class cCollision
    {
        internal double mdTime_s;
        internal cVector mMovingObjectPos;
        internal cVector mNewSpeed;
        internal bool mbMovingObjectIsRotating;

        internal cCollision(double vdTime_s, cMovingObject vMovingObject, cVector vNewSpeed)
        {
            mdTime_s = vdTime_s;
            mMovingObjectPos = new cVector(vMovingObject.mCentre, vMovingObject.mSpeed, vdTime_s);
            mNewSpeed = vNewSpeed;
        
            mbMovingObjectIsRotating = vMovingObject.mdRotateAnglePerSec != 0.0;
        }
    }
}
