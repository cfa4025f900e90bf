/*
 * Tracks the earliest collision found so far for one moving ball, bonus or bullet, identified by
 * object type and index, among candidates reported per fixed object. Each constructor only tags
 * the kind of object and starts with no collision and the given time limit. Check then keeps the
 * earliest candidate.
 */
namespace Vok.Core.Training.BreakOut
{
    using System;

    internal class cFirstCollision2OfMovingObj
    {
        internal int mjMovingObjIndex;
        internal cScreen.nMovingObjType meMovingObjType;

        internal cCollision mCollision;
        /// <summary>
        /// Only meaningful once mCollision is set.
        /// </summary>
        internal int mjFixObjIndex;
        internal cScreen.nFixObjType meFixObjType;

        internal double mdTestUntil_s;

        internal cFirstCollision2OfMovingObj(cBall vBall, int vjBallIndex, double vdTestUntil_s)
        {
            meMovingObjType = cScreen.nMovingObjType.Ball;
            mjMovingObjIndex = vjBallIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        internal cFirstCollision2OfMovingObj(cBonus vBonus, int vjBonusIndex, double vdTestUntil_s)
        {
            meMovingObjType = cScreen.nMovingObjType.Bonus;
            mjMovingObjIndex = vjBonusIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        internal cFirstCollision2OfMovingObj(cBullet vBullet, int vjBulletIndex, double vdTestUntil_s)
        {
            meMovingObjType = cScreen.nMovingObjType.Bullet;
            mjMovingObjIndex = vjBulletIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        internal void Check(cFirstCollision1OfFixObj vFirstCollision1OfFixObj)
        {
            if (vFirstCollision1OfFixObj == null || vFirstCollision1OfFixObj.mCollision == null) return;
            // Only a strictly earlier candidate replaces the current one, so ties keep the first.
            // The test limit shrinks to that time; example: a limit of 0.05 s and a hit at 0.02 s
            // leave 0.02 s, so later searches can stop there.
            if (mCollision == null || (vFirstCollision1OfFixObj.mCollision.mdTime_s < mCollision.mdTime_s))
            {
                mCollision = vFirstCollision1OfFixObj.mCollision;
                mjFixObjIndex = vFirstCollision1OfFixObj.mjFixObjIndex;
                meFixObjType = vFirstCollision1OfFixObj.meFixObjType;
                mdTestUntil_s = Math.Min(mdTestUntil_s, mCollision.mdTime_s);
            }
        }
    }
}
