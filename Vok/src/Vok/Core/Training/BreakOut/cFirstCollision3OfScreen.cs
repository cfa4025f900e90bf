/*
 * Keeps the earliest collision among the candidates reported for one screen. Each call to Check
 * compares one moving object's first collision with the best one so far and keeps the earlier of
 * the two. When it keeps a candidate, it lowers the time limit to that collision's time. Time
 * reports the kept collision's time, or double.MaxValue when there is none.
 */
using System;

namespace Vok.Core.Training.BreakOut
{
    internal class cFirstCollision3OfScreen
    {
        internal int mjMovingObjIndex;
        internal cScreen.nMovingObjType meMovingObjType;
        internal cCollision mCollision;
        internal int mjFixObjIndex;
        internal cScreen.nFixObjType meFixObjType;
        internal double mdTestUntil_s;

        /// <summary>
        /// vdTestUntil_s is the starting time limit. Check only ever lowers it.
        /// </summary>
        internal cFirstCollision3OfScreen(double vdTestUntil_s)
        {
            this.mdTestUntil_s = vdTestUntil_s;
        }

        internal void Check(cFirstCollision2OfMovingObj vFirstCollision2OfMovingObj)
        {
            // A missing candidate, or one without a collision, leaves the stored result as it is.
            if (vFirstCollision2OfMovingObj == null || vFirstCollision2OfMovingObj.mCollision == null) return;
            // The comparison is strict, so on equal times the candidate seen first is kept.
            // Example: with a limit of 0.5, a candidate at 0.3 and then one at 0.4 leave the
            // collision at 0.3 and the limit at 0.3.
            if (this.mCollision == null || vFirstCollision2OfMovingObj.mCollision.mdTime_s < this.mCollision.mdTime_s)
            {
                this.mjMovingObjIndex = vFirstCollision2OfMovingObj.mjMovingObjIndex;
                this.meMovingObjType = vFirstCollision2OfMovingObj.meMovingObjType;
                this.mCollision = vFirstCollision2OfMovingObj.mCollision;
                this.mjFixObjIndex = vFirstCollision2OfMovingObj.mjFixObjIndex;
                this.meFixObjType = vFirstCollision2OfMovingObj.meFixObjType;
                this.mdTestUntil_s = Math.Min(this.mdTestUntil_s, this.mCollision.mdTime_s);
            }
        }

        internal double Time
        {
            get
            {
                // double.MaxValue means "no collision", so it sorts after any real collision time.
                if (this.mCollision != null) return this.mCollision.mdTime_s;
                return double.MaxValue;
            }
        }
    }
}
