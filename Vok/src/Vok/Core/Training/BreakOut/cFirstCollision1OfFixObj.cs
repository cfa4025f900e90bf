/*
 * Tracks the earliest collision of one moving object with a single fixed object, which is a bat,
 * brick, wall, glass or transmitter. Each constructor records the object's kind, its index and a
 * time limit, and starts with no collision. Check is then fed candidate collisions and keeps the
 * one with the smallest time. cFirstCollision2OfMovingObj.Check reads the stored kind and index to
 * report which fixed object was hit.
 */
namespace Vok.Core.Training.BreakOut
{
    using System;

    /// <summary>
    /// Earliest collision of one moving object with a single fixed object.
    /// </summary>
    internal class cFirstCollision1OfFixObj
    {
        /// <summary>
        /// Stays null until Check receives a non-null collision. cFirstCollision2OfMovingObj.Check
        /// skips this object while it is null.
        /// </summary>
        internal cCollision mCollision;
        internal int mjFixObjIndex;
        internal cScreen.nFixObjType meFixObjType;
        /// <summary>
        /// Check lowers this limit only when a strictly earlier collision replaces a stored one.
        /// For example, with limit 1.0, stored 0.6 and new 0.4, the limit becomes 0.4.
        /// </summary>
        internal double mdTestUntil_s;

        internal cFirstCollision1OfFixObj(cBat vBat, int vjBatIndex, double vdTestUntil_s)
        {
            meFixObjType = cScreen.nFixObjType.Bat;
            mjFixObjIndex = vjBatIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        internal cFirstCollision1OfFixObj(cBrick vBrick, int vjBrickIndex, double vdTestUntil_s)
        {
            meFixObjType = cScreen.nFixObjType.Brick;
            mjFixObjIndex = vjBrickIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        internal cFirstCollision1OfFixObj(cWall vWall, int vjWallIndex, double vdTestUntil_s)
        {
            meFixObjType = cScreen.nFixObjType.Wall;
            mjFixObjIndex = vjWallIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        internal cFirstCollision1OfFixObj(cGlass vGlass, int vjGlassIndex, double vdTestUntil_s)
        {
            meFixObjType = cScreen.nFixObjType.Glass;
            mjFixObjIndex = vjGlassIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        internal cFirstCollision1OfFixObj(cTransmitter vTransmitter, int vjTransmitterIndex, double vdTestUntil_s)
        {
            meFixObjType = cScreen.nFixObjType.Transmitter;
            mjFixObjIndex = vjTransmitterIndex;
            mCollision = null;
            mdTestUntil_s = vdTestUntil_s;
        }

        /// <summary>
        /// Keeps the earliest collision and ignores null. The first collision taken does not
        /// shorten mdTestUntil_s; only a later, earlier one does.
        /// </summary>
        internal void Check(cCollision vCollision)
        {
            if (vCollision == null) return;
            if (mCollision == null)
            {
                mCollision = vCollision;
                return;
            }
            // The comparison is strict, so on equal times the collision checked first is kept.
            if (vCollision.mdTime_s < mCollision.mdTime_s)
            {
                mCollision = vCollision;
                mdTestUntil_s = Math.Min(mdTestUntil_s, mCollision.mdTime_s);
            }
        }
    }
}
