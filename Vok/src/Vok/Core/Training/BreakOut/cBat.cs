/*
 * Models one player-controlled bat as a capsule: a rectangle between two end circles of radius
 * mdRADIUS, lying along a horizontal or vertical axis. Both constructors end in Init. Init derives
 * the start centre from the field cell, asks the parent cScreen to fill mBorderMin/mBorderMax,
 * then resets power-up state through NewBall. Move advances the centre by mSpeed, CorrectCentre
 * clamps it between the borders, and the region is invalidated before and after so old and new
 * positions repaint. ActivateArms arms the bat and MayFire gates each shot. The static speed limit
 * and player swap are shared by every bat.
 */
namespace Vok.Core.Training.BreakOut
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Represents a pair of bats
    /// </summary>
    class cBat
    {
        /// <summary>
        /// Half lengths run from the centre to the tip of an end cap; the normal 2.0 gives a bat
        /// 4.0 long and, with radius 0.5, end-circle centres at ±1.5 from the centre.
        /// </summary>
        internal const double mdHALF_LENGTH_NORMAL = 2.0;
        internal const double mdHALF_LENGTH_LARGE = 3.0;
        internal const double mdHALF_LENGTH_SMALL = 1.3;
        internal const double mdRADIUS = 0.5;
        internal const double mdSPEED_HIGH_FAC = 2.2;
        /// <summary>
        /// Static rather than const so SetSpeed can change it at run time; the new value then holds
        /// for every bat.
        /// </summary>
        internal static double mdSPEED_NORMAL_MAX = 12.0;
        internal const double mdFIRE_DELAY_BULLET_S = 0.2;
        internal const double mdFIRE_DELAY_MISSILE_S = 0.5;
        internal const double mdFIRE_DELAY_SUPER_MISSILE_S = 0.5;

        /// <summary>
        /// Shared offset added to each bat's miPlayerStart in SetPlayer, so changing it reassigns
        /// the owner of every bat at once.
        /// </summary>
        internal static int miPlayerSwap = 0;

        internal cScreen mParentScreen;
        internal int miFieldX, miFieldY;             // viewed from right

        internal enum nOrientation { Horizontal, Vertical }

        internal nOrientation meOrientation;
        internal int miPlayerStart;

        /// <summary>
        /// Centre of the bat's field cell, used when NewBall finds no current centre.
        /// </summary>
        internal cVector mStartCentre;
        internal cVector mCentre;
        /// <summary>
        /// Offset from the centre to the centre of the second end circle; its negation reaches the
        /// first.
        /// </summary>
        internal cVector mCenterToCircle;
        /// <summary>
        /// Offset from the centre to the outer tip, of length mdHalfLength along the axis.
        /// </summary>
        internal cVector mCenterToEnd;
        /// <summary>
        /// Offset of length mdRADIUS across the axis, giving half the bat's thickness.
        /// </summary>
        internal cVector mCenterToTop;
        internal cVector mSpeed;
        internal double mdHalfLength;

        /// <summary>
        /// bat cannot be located outside of mBorderMin and mBorderMax
        /// </summary>
        internal cVector mBorderMin;
        internal cVector mBorderMax;

        internal enum nBulletDirection { Left = 0, Right, Up, Down, Unknown = -1 }
        internal nBulletDirection meBulletDirection;

        internal int miPlayer;
        internal bool mbParalysed;
        internal bool mbInvertDirection;
        internal bool mbGlue;
        internal bool mbWeakenBalls;
        internal cBullet.nType meBulletType;
        /// <summary>
        /// Shots left; painting and MayFire treat zero as unarmed.
        /// </summary>
        internal int miNBullet;
        internal DateTime mtLastBullet;

        internal double mdSpeedFac;

        internal static void SetSpeed(double vdSpeedNormal)
        {
            mdSPEED_NORMAL_MAX = vdSpeedNormal;
        }

        internal cBat(cScreen vParentScreen, int viFieldX, int viFieldY, nOrientation veOrientation, int viPlayerStart)
        {
            mParentScreen = vParentScreen;
            miFieldX = viFieldX;
            miFieldY = viFieldY;
            meOrientation = veOrientation;
            miPlayerStart = viPlayerStart;

            Init();
        }

        internal cBat(cScreen vParentScreen, cDataReader vDrd)
        {
            mParentScreen = vParentScreen;
            Load(vDrd);
        }

        private void Init()
        {
            // The +0.5 puts the start centre in the middle of the integer field cell, e.g. cell
            // (4, 10) gives (4.5, 10.5).
            mStartCentre = new cVector(miFieldX + 0.5, miFieldY + 0.5);

            meBulletDirection = nBulletDirection.Unknown;

            // Must run before NewBall so SetHalfLength and CorrectCentre can limit the bat; while
            // the borders are null both skip clamping.
            mParentScreen.CalcBatBorders(this);

            // NewBall must be called with mBorderMin and mBorderMax initialized, so hier NewBall not NewBall(vPlayers)
            NewBall(null);
        }

        internal void NewBall(cPlayers vPlayers)
        {
            // A bat keeps its position across balls; only the first call, with mCentre still null,
            // or a zero centre falls back to the start centre. This assignment must come before
            // SetHalfLength, which calls CorrectCentre and reads mCentre.
            if (mCentre == null || mCentre.IsZero) mCentre = new cVector(mStartCentre);
            // Null paint arguments skip invalidation, which lets this run during construction
            // before anything is drawn.
            SetHalfLength(mdHALF_LENGTH_NORMAL, null);
            CorrectCentre();
            mSpeed = new cVector(0, 0);
            SetPlayer(vPlayers);
            mbParalysed = false;
            mbInvertDirection = false;
            mbGlue = false;
            mbWeakenBalls = false;
            miNBullet = 0;
            // MinValue marks "never fired", which MayFire treats as ready.
            mtLastBullet = DateTime.MinValue;
            mdSpeedFac = 1.0;
        }

        /// <summary>
        /// Only the layout is written; Load reads the same four integers in the same order and
        /// rebuilds the rest through Init, so position and power-ups are not stored.
        /// </summary>
        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(miFieldX);
            vDwr.Write(miFieldY);
            vDwr.Write((int)meOrientation);
            vDwr.Write(miPlayerStart);
        }

        private void Load(cDataReader vDrd)
        {
            miFieldX = vDrd.ReadInt32();
            miFieldY = vDrd.ReadInt32();
            meOrientation = (nOrientation)vDrd.ReadInt32();
            miPlayerStart = vDrd.ReadInt32();
            Init();
        }

        internal void SetPlayer(cPlayers vPlayers)
        {
            // Example: start 1, swap 1 and two players give (1 + 1) % 2 = 0. Null players give 0;
            // a zero miNPlayer throws DivideByZeroException.
            miPlayer = (vPlayers == null) ? 0 : (miPlayerStart + miPlayerSwap) % vPlayers.miNPlayer;
        }

        internal void SetHalfLength(double vdHalfLength, cPaintArgs vArgs)
        {
            // Invalidating both before and after the change repaints the area of the old length as
            // well as the new one.
            if (vArgs != null) InvalidateRegion(vArgs);

            // Without borders the length is unlimited; with them it is capped at the full border
            // span along the axis, e.g. a span of 5 and a request of 6 give 5.
            double dMaxLength = double.MaxValue;
            if (mBorderMin != null && mBorderMax != null) 
            {
                if (meOrientation == cBat.nOrientation.Horizontal) 
                {
                    dMaxLength = Math.Abs(mBorderMax.mdX - mBorderMin.mdX);
                }
                else
                {
                    dMaxLength = Math.Abs(mBorderMax.mdY - mBorderMin.mdY);
                }
            }
            mdHalfLength = Math.Min(vdHalfLength, dMaxLength);

            // Rebuild the three offsets from the new half length, e.g. 3.0 gives circle centres at
            // ±2.5 and tips at ±3.0.
            if (meOrientation == cBat.nOrientation.Horizontal)
            {
                mCenterToCircle = new cVector(mdHalfLength - mdRADIUS, 0.0);
                mCenterToEnd = new cVector(mdHalfLength, 0.0);
                mCenterToTop = new cVector(0.0, mdRADIUS);
            }
            else
            {
                mCenterToCircle = new cVector(0.0, mdHalfLength - mdRADIUS);
                mCenterToEnd = new cVector(0.0, mdHalfLength);
                mCenterToTop = new cVector(mdRADIUS, 0.0);
            }

            // Re-clamp, since a longer bat may now reach past a border.
            CorrectCentre();

            if (vArgs != null) InvalidateRegion(vArgs);
        }

        internal void Paint(Graphics g, cPaintArgs vArgs)
        {
            // Centres of the two end circles; the middle rectangle spans between them, widened by
            // mCenterToTop on both sides.
            cVector vBatCircleTL = mCentre.Subtract(mCenterToCircle);
            cVector vBatCircleBR = mCentre.Add(mCenterToCircle);

            // Weakening balls shows hollow end caps instead of filled ones.
            if (mbWeakenBalls)
            {
                g.DrawEllipse(vArgs.mpenBatEnds[miPlayer], vArgs.RectangleOfCircle(vBatCircleTL, mdRADIUS, false, 1.0, 1.0));
                g.DrawEllipse(vArgs.mpenBatEnds[miPlayer], vArgs.RectangleOfCircle(vBatCircleBR, mdRADIUS, false, 1.0, 1.0));
            }
            else
            {
                g.FillEllipse(vArgs.mbruBatEnds[miPlayer], vArgs.RectangleOfCircle(vBatCircleTL, mdRADIUS, true, 1.0, 1.0));
                g.FillEllipse(vArgs.mbruBatEnds[miPlayer], vArgs.RectangleOfCircle(vBatCircleBR, mdRADIUS, true, 1.0, 1.0));
            }
            // Glue adds outline rings on the caps and, further down, lines along both long edges.
            if (mbGlue)
            {
                g.DrawEllipse(vArgs.mpenBatGlue, vArgs.RectangleOfCircle(vBatCircleTL, mdRADIUS, false, 1.0, 1.0));
                g.DrawEllipse(vArgs.mpenBatGlue, vArgs.RectangleOfCircle(vBatCircleBR, mdRADIUS, false, 1.0, 1.0));
            }

            g.FillRectangle(vArgs.mbruBatMid[miPlayer],
                            vArgs.RectangleOfEdges(vBatCircleTL.Subtract(mCenterToTop), vBatCircleBR.Add(mCenterToTop), true, false)
                           );
            if (mbGlue)
            {
                g.DrawLine(vArgs.mpenBatGlue, vArgs.PointOfVector(vBatCircleTL.Subtract(mCenterToTop)), vArgs.PointOfVector(vBatCircleBR.Subtract(mCenterToTop)));
                g.DrawLine(vArgs.mpenBatGlue, vArgs.PointOfVector(vBatCircleTL.Add(mCenterToTop)), vArgs.PointOfVector(vBatCircleBR.Add(mCenterToTop)));
            }

            // An armed bat shows an ammunition dot at its centre: filled when MayFire allows a
            // shot now, outlined while the delay runs. The radius is capped at 0.45 to stay inside
            // the bat's 0.5 half thickness.
            if (miNBullet > 0)
            {
                Brush bruBullet = null;
                Pen penBullet = null;
                double dRadius = 0.0;
                switch (meBulletType)
                {
                    case cBullet.nType.Bullet:
                        bruBullet = vArgs.mbruBullet;
                        penBullet = vArgs.mpenBullet;
                        dRadius = cBat.mdFIRE_DELAY_BULLET_S;
                        break;
                    case cBullet.nType.Missile:
                        bruBullet = vArgs.mbruMissile;
                        penBullet = vArgs.mpenMissile;
                        dRadius = cBullet.mdRADIUS_MISSILE;
                        break;
                    case cBullet.nType.SuperMissile:
                        bruBullet = vArgs.mbruSuperMissile;
                        penBullet = vArgs.mpenSuperMissile;
                        dRadius = cBullet.mdRADIUS_SUPER_MISSILE;
                        break;
                    default: gM.UnexpectedCase(""); break;
                }
                if (MayFire(DateTime.Now))
                {
                    g.FillEllipse(bruBullet, vArgs.RectangleOfCircle(mCentre, Math.Min(dRadius, 0.45), true, 1.0, 1.0));
                }
                else
                {
                    g.DrawEllipse(penBullet, vArgs.RectangleOfCircle(mCentre, Math.Min(dRadius, 0.45), true, 1.0, 1.0));
                }
            }

            // Two arrows point inward: each shaft runs from 0.9 to 0.3 of the centre-to-circle
            // offset, and the head's wings reach back to 0.44 and out by 30% of the half
            // thickness.
            if (mbInvertDirection)
            {
                cVector vTopOffset = mCenterToTop.Multiply(0.3);
                cVector v1Start = mCentre.Subtract(mCenterToCircle.Multiply(0.44));
                cVector v1Control = mCentre.Subtract(mCenterToCircle.Multiply(0.3));
                g.DrawLine(vArgs.mpenBatInvertDirection, 
                           vArgs.PointOfVector(mCentre.Subtract(mCenterToCircle.Multiply(0.9))),
                           vArgs.PointOfVector(v1Control)
                          );
                g.DrawLine(vArgs.mpenBatInvertDirection, 
                           vArgs.PointOfVector(v1Control),
                           vArgs.PointOfVector(v1Start.Add(vTopOffset))
                          );
                g.DrawLine(vArgs.mpenBatInvertDirection, 
                           vArgs.PointOfVector(v1Control),
                           vArgs.PointOfVector(v1Start.Subtract(vTopOffset))
                          );

                cVector v2Start = mCentre.Add(mCenterToCircle.Multiply(0.44));
                cVector v2Control = mCentre.Add(mCenterToCircle.Multiply(0.3));
                g.DrawLine(vArgs.mpenBatInvertDirection, 
                           vArgs.PointOfVector(mCentre.Add(mCenterToCircle.Multiply(0.9))),
                           vArgs.PointOfVector(v2Control)
                          );
                g.DrawLine(vArgs.mpenBatInvertDirection, 
                           vArgs.PointOfVector(v2Control),
                           vArgs.PointOfVector(v2Start.Add(vTopOffset))
                          );
                g.DrawLine(vArgs.mpenBatInvertDirection, 
                           vArgs.PointOfVector(v2Control),
                           vArgs.PointOfVector(v2Start.Subtract(vTopOffset))
                          );
            }
        }

        /// <summary>
        /// Returns the displacement actually made after clamping, so a bat pressed against a border
        /// reports a shorter or zero move even with nonzero speed.
        /// </summary>
        internal cVector Move(double vdTimeElapsed_s, cPaintArgs vArgs)
        {
            // Invalidated before the paralysis check so the current position is still repainted
            // when the bat does not move.
            InvalidateRegion(vArgs);
            if (mbParalysed) return new cVector(0.0, 0.0);

            cVector vCentreOld = new cVector(mCentre);
            mCentre.Move(mSpeed, vdTimeElapsed_s);

            CorrectCentre();
            InvalidateRegion(vArgs);

            return mCentre.Subtract(vCentreOld);
        }

        /// <summary>
        /// Keeps both tips inside the borders along the bat's axis. Example: horizontal, borders x
        /// 1..20, tip offset 2, centre x 1.5: the tip at -0.5 is below 1, so the centre becomes
        /// 3.0. The minimum is checked first, so a bat longer than the span ends flush with the
        /// maximum.
        /// </summary>
        private void CorrectCentre()
        {
            if (mBorderMin == null || mBorderMax == null) return;
            switch (meOrientation)
            {
                case cBat.nOrientation.Horizontal:
                    if (mCentre.Subtract(mCenterToEnd).mdX < mBorderMin.mdX) mCentre.mdX = mBorderMin.mdX + mCenterToEnd.mdX;
                    if (mCentre.Add(mCenterToEnd).mdX > mBorderMax.mdX) mCentre.mdX = mBorderMax.mdX - mCenterToEnd.mdX;
                    break;
                case cBat.nOrientation.Vertical:
                    if (mCentre.Subtract(mCenterToEnd).mdY < mBorderMin.mdY) mCentre.mdY = mBorderMin.mdY + mCenterToEnd.mdY;
                    if (mCentre.Add(mCenterToEnd).mdY > mBorderMax.mdY) mCentre.mdY = mBorderMax.mdY - mCenterToEnd.mdY;
                    break;
            }
        }

        internal void InvalidateRegion(cPaintArgs vArgs)
        {
            // The box covers the whole capsule from tip to tip and across its thickness; the speed
            // and border flag are handed to cPaintArgs as well.
            vArgs.InvalidateRegion(
                mCentre.Subtract(mCenterToEnd, mCenterToTop), 
                mCentre.Add(mCenterToEnd, mCenterToTop), 
                mSpeed, 
                true // add border
            );
        }

        /// <summary>
        /// top left edge of the bat
        /// </summary>
        /// <returns></returns>
        internal cVector EdgeTL()
        {
            // Uses the circle offset, not the tip offset, so this corner bounds only the middle
            // section between the cap centres.
            return mCentre.Subtract(mCenterToCircle, mCenterToTop);
        }

        /// <summary>
        /// bottom right edge of the bat
        /// </summary>
        /// <returns></returns>
        internal cVector EdgeBR()
        {
            return mCentre.Add(mCenterToCircle, mCenterToTop);
        }

        internal cRectangle MiddleRectangle_UNUSED
        {
            get
            {
                return new cRectangle(EdgeTL(), EdgeBR(), 0, cRectangle.nOrientation.Irrelevant);
            }
        }

        /// <summary>
        /// Circle around the first end cap, computed from the current centre on each access.
        /// </summary>
        internal cCircle Circle1
        {
            get
            {
                return new cCircle(mCentre.Subtract(mCenterToCircle), mdRADIUS);
            }
        }

        internal cCircle Circle2
        {
            get
            {
                return new cCircle(mCentre.Add(mCenterToCircle), mdRADIUS);
            }
        }

        /// <summary>
        /// Example: a missile with a 0.5 s delay fired 0.3 s ago gives false, and fired 0.5 s ago
        /// or more gives true. Every type gives false when no shots are left.
        /// </summary>
        internal bool MayFire(DateTime vtNow)
        {
            double dFire_Delay_s = 0.0;
            switch (meBulletType)
            {
                case cBullet.nType.Bullet: dFire_Delay_s = mdFIRE_DELAY_BULLET_S; break;
                case cBullet.nType.Missile: dFire_Delay_s = mdFIRE_DELAY_MISSILE_S; break;
                case cBullet.nType.SuperMissile: dFire_Delay_s = mdFIRE_DELAY_SUPER_MISSILE_S; break;
                default: gM.UnexpectedCase(""); break;
            }
            return (miNBullet > 0)
                && (mtLastBullet == DateTime.MinValue || vtNow.Subtract(mtLastBullet).TotalSeconds >= dFire_Delay_s);
        }

        /// <summary>
        /// Unit step for the current direction with y growing downward, so Up is (0, -1). Unknown,
        /// the value Init sets, falls to the default branch and yields Right.
        /// </summary>
        internal cVector BulletDirectionVector
        {
            get
            {
                switch (meBulletDirection)
                {
                    case nBulletDirection.Left: return new cVector(-1, 0);
                    case nBulletDirection.Right: return new cVector(1, 0);
                    case nBulletDirection.Up: return new cVector(0, -1);
                    case nBulletDirection.Down: return new cVector(0, 1);
                    default: gM.UnexpectedCase(""); return new cVector(1, 0);
                }
            }
        }

        /// <summary>
        /// Setting the last shot time to now makes the first shot wait a full fire delay after
        /// arming; invalidating lets the ammunition dot appear.
        /// </summary>
        internal void ActivateArms(cBullet.nType veBulletType, int viNumber, cPaintArgs vArgs, DateTime vtCurrent)
        {
            meBulletType = veBulletType;
            miNBullet = viNumber;
            mtLastBullet = vtCurrent;
            InvalidateRegion(vArgs);
        }
    }
}
