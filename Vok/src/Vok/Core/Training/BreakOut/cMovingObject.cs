/*
 * Models a circular object that moves with a velocity and predicts when it will next hit bats,
 * bricks, walls, glass panes and transmitters. Each internal CollisionWith overload first applies
 * its guards: the last object hit, simultaneous hits and zero speed. It then builds the movement
 * frame via CalcMovement, at most once per screen refresh, and rejects distant targets with a
 * bounding-distance test. After that it breaks the target into line segments and corner circles
 * and passes each candidate hit to a cFirstCollision1OfFixObj. Line and circle tests work in a
 * frame where the object starts at the origin and travels along +X, so the time of a hit is the
 * touch X divided by the speed. SetLastCollision records the hit that later checks read to
 * suppress immediate re-hits, and the Move, Transmit and InvalidateRegion methods update the
 * position and request repaints.
 */
using System;

namespace Vok.Core.Training.BreakOut {
    internal class cMovingObject {
        /// <summary>
        /// Window in seconds within which a rotating object may not hit the same object again; the
        /// time since the last hit plus the new hit time must reach it.
        /// </summary>
        internal const double mdROTATING_COLLISION_GAP_S = 0.0001;
        /// <summary>
        /// Factor passed with a moving bat's speed when bending the deflected speed; it is also
        /// added as a margin in the bat's bounding-distance test.
        /// </summary>
        internal const double mdSPIN = 0.5;

        /// <summary>
        /// Static counters shared by all instances: mlCollTotal counts the bounding-distance tests
        /// run in the bat and rectangle checks, and mlCollShort counts how many of them rejected
        /// the target early.
        /// </summary>
        internal static long mlCollTotal;
        internal static long mlCollShort;

        internal cVector mCentre;    // pixels
        internal cVector mSpeed;     // pixels/s

        internal double mdRadius;
        /// <summary>
        /// Non-zero when the object rotates; collision checks then allow the same object as last
        /// time, subject to mdROTATING_COLLISION_GAP_S.
        /// </summary>
        internal double mdRotateAnglePerSec;

        /// <summary>
        /// Refresh ID for which mMovement was last built; see CalcMovement.
        /// </summary>
        private int miLastRefreshID;
        /// <summary>
        /// Object hit most recently, with the time given for that hit in mtLastCollision, both set
        /// by SetLastCollision.
        /// </summary>
        internal object mobjLastCollision;
        private DateTime mtLastCollision;
        /// <summary>
        /// Count of collisions that followed the previous one with practically no time in between;
        /// above 5, the bat and wall checks return no hit.
        /// </summary>
        private int miSimultaneousCollisions;

        /// <summary>
        /// Movement frame built from mSpeed: its inverse matrix maps world offsets into a frame
        /// where the path is the positive X axis, and its matrix maps results back.
        /// </summary>
        private cMovement mMovement;

        /// <summary>
        /// Tests against the object's own radius.
        /// </summary>
        internal bool Touches(cRectangle vRectangle) {
            return Touches(vRectangle, mdRadius);
        }

        /// <summary>
        /// Returns true when the circle overlaps the rectangle, whose corners may be given in
        /// either order. The corner coordinates are sorted first. A centre inside the rectangle is
        /// accepted, and a centre outside the rectangle grown by vdMyRadius is rejected. A centre
        /// within the rectangle's span on one axis is accepted; otherwise the four corner points
        /// are tested.
        /// </summary>
        internal bool Touches(cRectangle vRectangle, double vdMyRadius) {
            double sduX;
            double duX;
            if (vRectangle.mEdgeTL.mdX < vRectangle.mEdgeBR.mdX) {
                sduX = vRectangle.mEdgeTL.mdX;
                duX = vRectangle.mEdgeBR.mdX;
            } else {
                sduX = vRectangle.mEdgeBR.mdX;
                duX = vRectangle.mEdgeTL.mdX;
            }

            double sduY;
            double duY;

            if (vRectangle.mEdgeTL.mdY < vRectangle.mEdgeBR.mdY) {
                sduY = vRectangle.mEdgeTL.mdY;
                duY = vRectangle.mEdgeBR.mdY;
            } else {
                sduY = vRectangle.mEdgeBR.mdY;
                duY = vRectangle.mEdgeTL.mdY;
            }

            bool bInMiddleX = gV.IntervalContains(mCentre.mdX, sduX, duX, true);
            bool bInMiddleY = gV.IntervalContains(mCentre.mdY, sduY, duY, true);

            if (bInMiddleX && bInMiddleY) {
                return true;
            }

            if (!(gV.IntervalContains(mCentre.mdX, sduX - vdMyRadius, duX + vdMyRadius, true))) {
                return false;
            }

            if (!(gV.IntervalContains(mCentre.mdY, sduY - vdMyRadius, duY + vdMyRadius, true))) {
                return false;
            }

            // The centre lies in the grown rectangle; if it is also within the span on one axis,
            // it sits beside an edge within reach. Example: rectangle x 0..10, y 0..10, radius 2,
            // centre (5, 11): inside in X and within 8..12 in Y, so true.
            if (bInMiddleX || bInMiddleY) {
                return true;
            }

            // Only the corner regions remain, where the grown rectangle's square corners overhang
            // the rounded shape. Example: corner (10,10), radius 2, centre (11.5,11.5): distance
            // squared 4.5 > 4, so false.
            if (Touches(sduX, sduY) || Touches(duX, sduY)) {
                return true;
            }

            if (Touches(sduX, duY) || Touches(duX, duY)) {
                return true;
            }

            return false;
        }

        internal bool IsInside_UNUSED(cRectangle vRectangle) {
            double sduX = Math.Min(vRectangle.mEdgeTL.mdX, vRectangle.mEdgeBR.mdX);
            double duX = Math.Max(vRectangle.mEdgeTL.mdX, vRectangle.mEdgeBR.mdX);

            if (!(gV.IntervalContains(mCentre .mdX, sduX + mdRadius, duX - mdRadius, true))) {
                return false;
            }

            double sduY = Math.Min(vRectangle.mEdgeTL.mdY, vRectangle.mEdgeBR.mdY);
            double duY = Math.Max(vRectangle.mEdgeTL.mdY, vRectangle.mEdgeBR.mdY);

            return gV.IntervalContains(mCentre .mdY, sduY + mdRadius, duY - mdRadius, true);
        }

        /// <summary>
        /// True when the point lies in or on the circle; squared distances are compared, so no
        /// square root is needed.
        /// </summary>
        internal bool Touches(double vdX, double vdY) {
            double dX = vdX - mCentre.mdX;
            double dY = vdY - mCentre.mdY;

            return (dX * dX + dY * dY <= mdRadius * mdRadius);
        }

        internal bool Touches_UNUSED(cCircle vCircle) {
            double dX = vCircle.mCentre.mdX - mCentre.mdX;
            double dY = vCircle.mCentre.mdY - mCentre.mdY;

            return (dX * dX + dY * dY <= (mdRadius + vCircle.mdRadius) * (mdRadius + vCircle.mdRadius));
        }

        internal bool Touches_UNUSED(cBat vBat) {
            if (Touches(vBat.MiddleRectangle_UNUSED)) {
                return true;
            }

            if (Touches_UNUSED(vBat.Circle1)) {
                return true;
            }

            if (Touches_UNUSED(vBat.Circle2)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rebuilds mMovement from mSpeed only once per screen refresh ID, so a speed change within
        /// the same refresh is not seen by later collision checks until the ID changes.
        /// </summary>
        private void CalcMovement(cScreen vScreen) {
            if (vScreen.miRefreshID == miLastRefreshID) {
                return;
            }

            mMovement = new cMovement(mSpeed);
            miLastRefreshID = vScreen.miRefreshID;
        }
        /// <summary>
        /// Predicts the object's hit with a bat within vdTestUntil_s seconds, collected in a
        /// cFirstCollision1OfFixObj; when a guard applies, the collector is returned without any
        /// candidate passed to it.
        /// </summary>
        internal cFirstCollision1OfFixObj CollisionWith(cBat vBat, int viBatIndex, cScreen vScreen, double vdTestUntil_s, DateTime vtLastRefresh) {
            cFirstCollision1OfFixObj CollisionWithBat = new cFirstCollision1OfFixObj(vBat, viBatIndex, vdTestUntil_s);
            if (mSpeed.IsZero) {
                return CollisionWithBat;
            }

            // A non-rotating object never hits the bat it hit last twice in a row; a rotating one
            // is filtered by time further down.
            if (vBat == mobjLastCollision && mdRotateAnglePerSec == 0) {
                return CollisionWithBat;
            }

            if (miSimultaneousCollisions > 5) {
                return CollisionWithBat;
            }
            CalcMovement(vScreen);
            cMovement bm = null;
            // For a still bat the cached mMovement is reused; for a moving bat the relative
            // velocity is used, so the bat can be treated as fixed.
            if (vBat.mSpeed.IsZero) {
                bm = mMovement;
            } else {
                bm = new cMovement(mSpeed.Subtract(vBat.mSpeed));
            }

            // The bat can only be reached if its centre lies within the radius, plus the relative
            // distance travelled in the window, the spin margin and the half length. Example:
            // radius 5, relative speed 200 px/s, window 0.1 s and half length 40 give 5+20+0.5+40
            // = 65.5 px.
            double dBatTest = mdRadius + bm.mdSpeedLength * vdTestUntil_s + mdSPIN + vBat.mdHalfLength;

            mlCollTotal++;

            if (vBat.mCentre.DistanceSquare(mCentre) > dBatTest * dBatTest) {
                mlCollShort++;
                return CollisionWithBat;
            }

            // Bat corners relative to the object's centre, so the object starts at the origin as
            // the line test expects.
            cVector BatTL = vBat.EdgeTL().Subtract(mCentre);
            cVector BatBR = vBat.EdgeBR().Subtract(mCentre);

            // The sides parallel to the bat are moved outward by the radius, giving two lines that
            // the centre would cross; the end circles below cover the rounded ends.
            if (vBat.meOrientation == cBat.nOrientation.Horizontal) {
                double dTop = Math.Min(BatTL.mdY - mdRadius, BatBR.mdY - mdRadius);
                double dBottom = Math.Max(BatTL.mdY + mdRadius, BatBR.mdY + mdRadius);

                CollisionWithBat.Check(CollisionWith( new cLine(BatTL.mdX, dTop, BatBR.mdX, dTop),  bm, cScreen.nFixObjType.Bat));
                CollisionWithBat.Check(CollisionWith( new cLine(BatTL.mdX, dBottom, BatBR.mdX, dBottom),  bm, cScreen.nFixObjType.Bat));
            } else {
                double dLeft = Math.Min(BatTL.mdX - mdRadius, BatBR.mdX - mdRadius);
                double dRight = Math.Max(BatTL.mdX + mdRadius, BatBR.mdX + mdRadius);

                CollisionWithBat.Check(CollisionWith( new cLine(dLeft, BatTL.mdY, dLeft, BatBR.mdY),  bm, cScreen.nFixObjType.Bat));
                CollisionWithBat.Check(CollisionWith( new cLine(dRight, BatTL.mdY, dRight, BatBR.mdY),  bm, cScreen.nFixObjType.Bat));
            }

            // The bat's end circles are tested with the object's radius added to theirs.
            CollisionWithBat.Check(CollisionWith(vBat.Circle1,  bm, mdRadius));
            CollisionWithBat.Check(CollisionWith(vBat.Circle2,  bm, mdRadius));
            if (CollisionWithBat.mCollision != null) {
                // A moving bat bends the outgoing direction by its own speed, passed with mdSPIN
                // to Add; SetLength then restores the object's original speed, so only the
                // direction changes.
                if (!(vBat.mSpeed.IsZero)) {
                    CollisionWithBat.mCollision.mNewSpeed = CollisionWithBat.mCollision.mNewSpeed.Add(vBat.mSpeed, mdSPIN);
                    CollisionWithBat.mCollision.mNewSpeed.SetLength(mSpeed.Length);
                }
            }

            // A rotating object may hit the same bat again, but not within
            // mdROTATING_COLLISION_GAP_S of the last hit. Example: a last hit 0.00003 s before the
            // last refresh and a new hit at 0.00005 s give 0.00008 < 0.0001, so the hit is
            // dropped.
            if (vBat == mobjLastCollision && mdRotateAnglePerSec != 0 && CollisionWithBat.mCollision != null) {
                if (vtLastRefresh.Subtract (mtLastCollision).TotalSeconds + CollisionWithBat.mCollision.mdTime_s < mdROTATING_COLLISION_GAP_S) {
                    CollisionWithBat.mCollision = null;
                }
            }

            return CollisionWithBat;
        }

        /// <summary>
        /// Same pattern as the bat overload for a fixed brick: last-hit filter, cached movement,
        /// the shared rectangle test with the object's radius, then the rotating gap filter. Zero
        /// speed is handled inside the rectangle test.
        /// </summary>
        internal cFirstCollision1OfFixObj CollisionWith(cBrick vBrick, int viBrickIndex, cScreen vScreen, double vdTestUntil_s, DateTime vtLastRefresh) {
            cFirstCollision1OfFixObj CollisionWithBrick = new cFirstCollision1OfFixObj(vBrick, viBrickIndex, vdTestUntil_s);
            if (vBrick == mobjLastCollision && mdRotateAnglePerSec == 0) {
                return CollisionWithBrick;
            }

            CalcMovement(vScreen);

            CollisionWith( vBrick,  mMovement, vdTestUntil_s, CollisionWithBrick, mdRadius, cScreen.nFixObjType.Brick);

            if (vBrick == mobjLastCollision && mdRotateAnglePerSec != 0 && CollisionWithBrick.mCollision != null) {
                if (vtLastRefresh.Subtract (mtLastCollision).TotalSeconds + CollisionWithBrick.mCollision.mdTime_s < mdROTATING_COLLISION_GAP_S) {
                    CollisionWithBrick.mCollision = null;
                }
            }
            return CollisionWithBrick;
        }

        /// <summary>
        /// Wall version of the same pattern; it also gives up after more than 5 simultaneous
        /// collisions.
        /// </summary>
        internal cFirstCollision1OfFixObj CollisionWith(cWall vWall, int viWallIndex, cScreen vScreen, double vdTestUntil_s, DateTime vtLastRefresh) {
            cFirstCollision1OfFixObj CollisionWithWall = new cFirstCollision1OfFixObj(vWall, viWallIndex, vdTestUntil_s);

            if (vWall == mobjLastCollision && mdRotateAnglePerSec == 0) {
                return CollisionWithWall;
            }

            if (miSimultaneousCollisions > 5) {
                return CollisionWithWall;
            }
            CalcMovement(vScreen);

            // A trap wall with mdTrapToWall of 0 is tested as its middle line with radius 0, so
            // only the centre crossing that line counts.
            if (vWall.meType == cWall.nType.Trap && cWall.mdTrapToWall == 0.0) {
                CollisionWith( vWall ,  mMovement, vdTestUntil_s, CollisionWithWall, 0.0, cScreen.nFixObjType.Wall, cGlass.nType.None, true);
            } else {
                CollisionWith( vWall,  mMovement, vdTestUntil_s, CollisionWithWall, mdRadius, cScreen.nFixObjType.Wall);
            }

            if (vWall == mobjLastCollision && mdRotateAnglePerSec != 0 && CollisionWithWall.mCollision != null) {
                if (vtLastRefresh.Subtract(mtLastCollision).TotalSeconds + CollisionWithWall.mCollision.mdTime_s < mdROTATING_COLLISION_GAP_S) {
                    CollisionWithWall.mCollision = null;
                }
            }

            return CollisionWithWall;
        }

        /// <summary>
        /// Glass is skipped whenever it was the last object hit, whether rotating or not. It uses
        /// radius 0, so the centre must cross it, and the glass type decides the new speed in the
        /// line test.
        /// </summary>
        internal cFirstCollision1OfFixObj CollisionWith( cGlass vGlass, int viGlassIndex, cScreen vScreen, double vdTestUntil_s) {
            cFirstCollision1OfFixObj CollisionWithGlass = new cFirstCollision1OfFixObj(vGlass, viGlassIndex, vdTestUntil_s);

            if (vGlass == mobjLastCollision) {
                return CollisionWithGlass;
            }

            CalcMovement(vScreen);

            CollisionWith( vGlass,  mMovement, vdTestUntil_s, CollisionWithGlass, 0.0, cScreen.nFixObjType.Glass, vGlass.meType);

            return CollisionWithGlass;
        }

        /// <summary>
        /// A transmitter is skipped when it was the last object hit; the rectangle test uses the
        /// transmitter box shrunk by the radius.
        /// </summary>
        internal cFirstCollision1OfFixObj CollisionWith( cTransmitter vTransmitter, int viTransmitterIndex, cScreen vScreen, double vdTestUntil_s) {
            cFirstCollision1OfFixObj CollisionWithTransmitter = new cFirstCollision1OfFixObj(vTransmitter, viTransmitterIndex, vdTestUntil_s);

            if (vTransmitter == mobjLastCollision) {
                return CollisionWithTransmitter;
            }
            CalcMovement(vScreen);

            CollisionWith( vTransmitter, mMovement, vdTestUntil_s, CollisionWithTransmitter, mdRadius, cScreen.nFixObjType.Transmitter);

            return CollisionWithTransmitter;
        }

        /// <summary>
        /// Shared rectangle test: after the bounding-distance rejection, it turns the rectangle,
        /// grown by vdMyRadius (or shrunk for a transmitter), into edge lines and corner circles
        /// relative to the object's centre, and passes each candidate to vFirstCollision.Check.
        /// </summary>
        private void CollisionWith(cRectangle vRectangle, cMovement vMovement, double vdTestUntil_s, 
                                   cFirstCollision1OfFixObj vFirstCollision, double vdMyRadius, cScreen.nFixObjType veFixObjectType, 
                                   cGlass.nType veGlassType = cGlass.nType.None, bool vbUseMerian = false) {
            if (vMovement .mdSpeedLength == 0) {
                return;
            }
            // The reach limit adds the distance travelled in the window to the centre-to-edge
            // length (or to the middle-line end) and the radius; for a transmitter the radius is
            // subtracted, since the object must get inside.
            double dBatTest = 0.0;
            if (veFixObjectType == cScreen.nFixObjType.Transmitter) {
                dBatTest = mMovement .mdSpeedLength * vdTestUntil_s + vRectangle. mdCentreToEdgeLength - vdMyRadius;
            } else if (vbUseMerian) {
                dBatTest = vdMyRadius + mMovement .mdSpeedLength * vdTestUntil_s + vRectangle.mdCentreToMerianEnd;
            } else {
                dBatTest = vdMyRadius + mMovement .mdSpeedLength * vdTestUntil_s + vRectangle.mdCentreToEdgeLength;
            }

            mlCollTotal++;

            // Squared distances are compared, so no square root is needed; mlCollShort counts the
            // early rejections.
            if (vRectangle.mCentre .DistanceSquare(mCentre) > dBatTest * dBatTest) {
                mlCollShort++;
                return;
            }

            // Corners (or middle-line ends) relative to the object's centre, so the object sits at
            // the origin.
            cVector BrickTL = null;
            cVector BrickBR = null;
            if (vbUseMerian) {
                BrickTL = vRectangle.mMerian1 .Subtract(mCentre);
                BrickBR = vRectangle.mMerian2 .Subtract(mCentre);
            } else {
                BrickTL = vRectangle.mEdgeTL .Subtract(mCentre);
                BrickBR = vRectangle.mEdgeBR .Subtract(mCentre);
            }

            double dTop = 0.0;
            double dBottom = 0.0;
            double dLeft = 0.0;
            double dRight = 0.0;

            // For a transmitter the box shrinks by the radius on every side, so a hit means the
            // whole object has entered. Example: edges at x 0..20 with radius 5 give lines at 5
            // and 15; with radius 12, left 12 passes right 8 and the method returns.
            if (veFixObjectType == cScreen.nFixObjType.Transmitter) {
                dLeft = Math.Min(BrickTL.mdX + vdMyRadius, BrickBR.mdX + vdMyRadius);
                dRight = Math.Max(BrickTL.mdX - vdMyRadius, BrickBR.mdX - vdMyRadius);

                dTop = Math.Min(BrickTL.mdY + vdMyRadius, BrickBR.mdY + vdMyRadius);
                dBottom = Math.Max(BrickTL.mdY - vdMyRadius, BrickBR.mdY - vdMyRadius);

                if (dLeft > dRight || dTop > dBottom) {
                    return;
                }
            } else {
                // Otherwise the box grows by the radius; the grown sides span only the original
                // edge lengths, and the corner circles below fill the rounded corners.
                dLeft = Math.Min(BrickTL.mdX - vdMyRadius, BrickBR.mdX - vdMyRadius);
                dRight = Math.Max(BrickTL.mdX + vdMyRadius, BrickBR.mdX + vdMyRadius);

                dTop = Math.Min(BrickTL.mdY - vdMyRadius, BrickBR.mdY - vdMyRadius);
                dBottom = Math.Max(BrickTL.mdY + vdMyRadius, BrickBR.mdY + vdMyRadius);
            }

            if (veFixObjectType == cScreen.nFixObjType.Transmitter) {
                vFirstCollision.Check(CollisionWith( new cLine(dLeft, dTop, dLeft, dBottom),  vMovement, veFixObjectType, veGlassType));
                vFirstCollision.Check(CollisionWith( new cLine(dRight, dTop, dRight, dBottom),  vMovement, veFixObjectType, veGlassType));
                vFirstCollision.Check(CollisionWith( new cLine(dLeft, dTop, dRight, dTop),  vMovement, veFixObjectType, veGlassType));
                vFirstCollision.Check(CollisionWith( new cLine(dLeft, dBottom, dRight, dBottom),  vMovement, veFixObjectType, veGlassType));

            } else {
                // A middle line gives one line on each side of it; with radius 0 both coincide, so
                // the second is skipped. This branch returns before the corner checks.
                if (vbUseMerian) {
                    switch (vRectangle.meOrientation) {
                    case cRectangle.nOrientation.Horizontal:
                        vFirstCollision.Check(CollisionWith( new cLine(BrickTL.mdX, dTop, BrickBR.mdX, dTop),  vMovement, veFixObjectType, veGlassType));
                        if (vdMyRadius != 0) {
                            vFirstCollision.Check(CollisionWith( new cLine(BrickTL.mdX, dBottom, BrickBR.mdX, dBottom),  vMovement, veFixObjectType, veGlassType));
                        }
                        break;
                    case cRectangle.nOrientation.Vertical:
                        vFirstCollision.Check(CollisionWith( new cLine(dLeft, BrickTL.mdY, dLeft, BrickBR.mdY),  vMovement, veFixObjectType, veGlassType));
                        if (vdMyRadius != 0) {
                            vFirstCollision.Check(CollisionWith( new cLine(dRight, BrickTL.mdY, dRight, BrickBR.mdY),  vMovement, veFixObjectType, veGlassType));
                        }
                        break;
                    default:
                        gM.UnexpectedCase("");
                        break;
                    }
                    return;
                } else {
                    // Left and right sides span the original Y range, top and bottom the original
                    // X range; with radius 0 the opposite side would repeat the first and is
                    // skipped.
                    vFirstCollision.Check(CollisionWith( new cLine(dLeft, BrickTL.mdY, dLeft, BrickBR.mdY),  vMovement, veFixObjectType, veGlassType));
                    if (vdMyRadius != 0) {
                        vFirstCollision.Check(CollisionWith( new cLine(dRight, BrickTL.mdY, dRight, BrickBR.mdY),  vMovement, veFixObjectType, veGlassType));
                    }
                    vFirstCollision.Check(CollisionWith( new cLine(BrickTL.mdX, dTop, BrickBR.mdX, dTop),  vMovement, veFixObjectType, veGlassType));
                    if (vdMyRadius != 0) {
                        vFirstCollision.Check(CollisionWith( new cLine(BrickTL.mdX, dBottom, BrickBR.mdX, dBottom),  vMovement, veFixObjectType, veGlassType));
                    }
                }
            }

            // Corners are points of radius 0 tested with the object's radius; glass and
            // transmitters get no corner test. With vdMyRadius also 0 the circle test always
            // returns null.
            if (veFixObjectType != cScreen.nFixObjType.Glass && veFixObjectType != cScreen.nFixObjType.Transmitter) {
                vFirstCollision.Check(CollisionWith( new cCircle(new cVector(vRectangle.mEdgeTL), 0),  vMovement, vdMyRadius));
                vFirstCollision.Check(CollisionWith( new cCircle(new cVector(vRectangle.mEdgeBR), 0),  vMovement, vdMyRadius));
                if (!(vbUseMerian)) {
                    vFirstCollision.Check(CollisionWith( new cCircle(new cVector(vRectangle.mEdgeTL.mdX, vRectangle.mEdgeBR.mdY), 0),  vMovement, vdMyRadius));
                    vFirstCollision.Check(CollisionWith( new cCircle(new cVector(vRectangle.mEdgeBR.mdX, vRectangle.mEdgeTL.mdY), 0),  vMovement, vdMyRadius));
                }
            }
        }

        /// <summary>
        /// Finds when the centre, moving from the origin, crosses the segment, and the speed
        /// afterwards. Endpoints are mapped into the movement frame, where the path is the positive
        /// X axis; the segment is hit if it reaches Y = 0 at a non-negative X.
        /// </summary>
        private cCollision CollisionWith(cLine vLine, cMovement vMovement, cScreen.nFixObjType veFixObjectType, cGlass.nType veGlassType = cGlass.nType.None) {
            cVector NewP1 = vMovement.mInvMatrix.Transform( vLine.mPoint1);
            cVector NewP2 = vMovement.mInvMatrix.Transform( vLine.mPoint2);

            if (NewP1.mdY > 0 && NewP2.mdY > 0) {
                return null;
            }

            if (NewP1.mdY < 0 && NewP2.mdY < 0) {
                return null;
            }

            if (NewP1.mdX < 0 && NewP2.mdX < 0) {
                return null;
            }

            cVector NewD12 = NewP2.Subtract(NewP1);

            double dTouchXCoord = 0;

            // An endpoint on the path gives the touch point directly, with no division; otherwise
            // the code interpolates where the segment meets Y = 0. Example: P1 (10,-2) and P2
            // (10,6) give 10 + 0 * (2/8) = 10.
            if (NewP1.mdY == 0) {
                dTouchXCoord = NewP1.mdX;
            } else if (NewP2.mdY == 0) {
                dTouchXCoord = NewP2.mdX;
            } else {
                dTouchXCoord = NewP1.mdX + (NewD12.mdX) * (-NewP1.mdY / NewD12.mdY);
            }

            if (dTouchXCoord < 0) {
                return null;
            }
            // Normal of the segment, chosen so its X is never positive, meaning it points back
            // along the path whichever way the segment runs.
            cVector NewDeflectionUnit = null;
            if (NewD12.mdY < 0) {
                NewDeflectionUnit = new cVector(NewD12.mdY, -NewD12.mdX);
            } else {
                NewDeflectionUnit = new cVector(-NewD12.mdY, NewD12.mdX);
            }

            double ddSpeedLength = vMovement.mdSpeedLength;
            cVector NewD2 = null;

            // Glass changes the speed instead of mirroring it. Turn bends the direction by a
            // half-length normal added to the forward unit (1,0); SlowDown and Accelerate keep the
            // direction and scale the speed by 0.97 or 1.03. The speed is then kept within
            // cBall.mdSPEED_SLOW and cBall.mdSPEED_HIGH; for example, 100 px/s through SlowDown
            // becomes 97 before clamping.
            if (veFixObjectType == cScreen.nFixObjType.Glass) {
                switch (veGlassType) {
                case cGlass.nType .Turn:
                    NewDeflectionUnit.SetLength(0.5);
                    NewD2 = NewDeflectionUnit.Add(1, 0);
                    break;
                case cGlass.nType .SlowDown:
                    NewD2 = new cVector(1, 0);
                    ddSpeedLength *= 0.97;
                    break;
                case cGlass.nType .Accelerate:
                    NewD2 = new cVector(1, 0);
                    ddSpeedLength *= 1.03;
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
                }

                ddSpeedLength = gV.MinMaxDbl(ddSpeedLength, cBall.mdSPEED_SLOW, cBall.mdSPEED_HIGH);
            } else {
                NewDeflectionUnit.SetLength(1);

                // Mirror reflection of the forward direction (1,0) about the unit normal n:
                // ((nx²−ny²)/(2nx), ny) is the reflected direction scaled by −1/(2nx), which is
                // positive since nx is negative. Example: n = (−1,0) gives (−0.5,0), a straight
                // bounce back.
                NewD2 = new cVector((NewDeflectionUnit.mdX * NewDeflectionUnit.mdX - NewDeflectionUnit.mdY * NewDeflectionUnit.mdY) / (2 * NewDeflectionUnit.mdX), NewDeflectionUnit.mdY);
            }

            NewD2.SetLength(ddSpeedLength);

            // Time to the hit is the touch distance over the speed, clamped at 0; the new speed is
            // mapped back to world axes.
            return new cCollision(Math.Max(dTouchXCoord / vMovement.mdSpeedLength, 0), this, vMovement.mMatrix.Transform(NewD2));
        }

        /// <summary>
        /// Finds when the object of radius vdMyRadius first touches the circle while moving along
        /// +X of the movement frame, and mirrors the speed about the line joining the centres at
        /// that moment.
        /// </summary>
        private cCollision CollisionWith(cCircle vCircle, cMovement vMovement, double vdMyRadius) {
            if (vMovement.mdSpeedLength == 0) {
                return null;
            }

            cVector NewD = vCircle.mCentre.Subtract(mCentre);
            NewD = vMovement.mInvMatrix.Transform(NewD);

            double dR2 = vdMyRadius + vCircle.mdRadius;

            // A circle centre at least the radius sum off the path is never touched, and a grazing
            // touch counts as a miss; with both radii 0 this always returns null.
            if (Math.Abs(NewD.mdY) >= dR2) {
                return null;
            }

            if (NewD.mdX < -dR2) {
                // not there yet
                return null;
            }

            // NewD.mdY * NewD.mdY needs to be < dR2 * dR2
            double e = Math.Sqrt(dR2 * dR2 - NewD.mdY * NewD.mdY);
            // e is half the chord the path cuts through the radius-sum circle, so the touch comes
            // e before the circle's X. Example: circle at (10,3) with radius sum 5 gives e = 4 and
            // a touch at X 6. A negative value means the two already overlap or have passed.
            double dTouchXCoord = NewD.mdX - e;
            if (dTouchXCoord < 0) {
                return null;
            }

            // The normal at contact points from the circle's centre to the object's centre, (−e,
            // −Y); the reflection formula is the same as for lines.
            cVector NewDReflect = new cVector(-e, -NewD.mdY);
            NewDReflect.SetLength(1);
            cVector NewD2 = new cVector((NewDReflect.mdX * NewDReflect.mdX - NewDReflect.mdY * NewDReflect.mdY) / (2 * NewDReflect.mdX), NewDReflect.mdY);
            NewD2.SetLength(vMovement.mdSpeedLength);

            return new cCollision(Math.Max(dTouchXCoord / vMovement.mdSpeedLength, 0), this, vMovement.mMatrix.Transform(NewD2));
        }
        
        /// <summary>
        /// Moves the centre by speed times elapsed time, invalidating the area before and after so
        /// the old and new positions are repainted. A non-zero rate then turns the speed by rate
        /// times time, so this step still used the old direction.
        /// </summary>
        internal void Move(double vdTimeElapsed_s, cPaintArgs vArgs, double vdRotateAnglePerSec = 0.0) {
            InvalidateRegion( vArgs);

            mCentre.Move(mSpeed, vdTimeElapsed_s);

            InvalidateRegion( vArgs);
            if (vdRotateAnglePerSec != 0.0) {
                double dAngle = vdTimeElapsed_s * vdRotateAnglePerSec;

                cMatrix MatRotate = new cMatrix(new cVector(Math.Cos(dAngle), Math.Sin(dAngle)), 1, false);

                mSpeed = MatRotate .Transform(mSpeed);
            }
        }

        /// <summary>
        /// Shifts the centre by a given offset, repainting the old and new areas.
        /// </summary>
        internal void Move(cVector vDiff, cPaintArgs vArgs) {
            InvalidateRegion( vArgs);

            mCentre.Move(vDiff);

            InvalidateRegion( vArgs);
        }

        /// <summary>
        /// Puts the centre at a new position, repainting the old and new areas; the given vector
        /// object becomes mCentre itself.
        /// </summary>
        internal void Transmit(cVector vNewCentre, cPaintArgs vArgs) {
            InvalidateRegion( vArgs);

            mCentre = vNewCentre;

            InvalidateRegion( vArgs);
        }

        internal void InvalidateRegion(cPaintArgs vArgs) {
            vArgs. InvalidateRegion(mCentre, mdRadius, mSpeed);
        }

        /// <summary>
        /// Records the hit object and time. A hit within 1e-13 s of the previous one counts as
        /// simultaneous, and any longer gap resets the count. Example: six hits with no gap raise
        /// it to 6, after which the bat and wall checks return no hit until
        /// ClearSimultaneousCollisions or a hit with a gap.
        /// </summary>
        internal void SetLastCollision(object vobjLastCollision, DateTime vtCollisionTime, double vdTimeSinceLastCollision) {
            mobjLastCollision = vobjLastCollision;
            mtLastCollision = vtCollisionTime;
            if (vdTimeSinceLastCollision < 0.0000000000001) {
                miSimultaneousCollisions++;
            } else {
                miSimultaneousCollisions = 0;
            }
        }

        internal void ClearSimultaneousCollisions() {
            miSimultaneousCollisions = 0;
        }
    }
}
