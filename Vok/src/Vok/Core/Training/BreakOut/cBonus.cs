/*
 * Represents a falling bonus item spawned by a ball and picks which bonus type to create. The type
 * enum, mdProbability and meEffect are parallel by index: entry i holds the weight and effect
 * class of enum value i, across 30 types. RandomType scales each weight by the factor given for
 * its effect class and draws one type in proportion. Paint draws the item as two spinning
 * ellipses.
 */
namespace Vok.Core.Training.BreakOut
{
    using System;
    using System.Drawing;

    internal class cBonus : cMovingObject
    {
        internal const double mdSTART_RADIUS = 0.5;
        internal const double mdSPEED = 5.0;
        internal cBall mCreatedByBall;

        internal enum nEffect { Positive, Neutral, Negative }

        internal enum nType
        {
            None = -1, 
            BallsSlower,
            BallX2,
            BallX3,
            BallX5,
            BallBreaksBricks,
            BallsBreakBricks,
            BatLarger,
            BallsLarger,
            TrapsToWalls,
            BatFiresBullets,
            BatFiresMissiles,
            BatFiresSuperMissiles,
            ScreenFinish,
            BatGlues,
            PlayersExtraLife,
            PlayerDoubleScore,
            BallRotate,
            BallsRotate,
            BallsRadiusPulse,
            BallsFaster,
            BallsInvisible,
            BatParalyze,
            BatSmaller,
            BallsSmaller,
            BallSerpents,
            BallsSerpents,
            BatLengthPulse,
            BatDirectionInverted,
            BatWeakensBalls,
            BatSlower
        }
        /// <summary>
        /// Must equal the number of enum values after None and the length of both tables, since
        /// RandomType indexes them by 0..miN_TYPE-1.
        /// </summary>
        internal const int miN_TYPE = 30;
        internal static double[] mdProbability = InitProbability();
        internal static nEffect[] meEffect = InitEffect();

        private static double[] InitProbability()
        {
            double[] dProb = { 2, 10, 5, 3, 10, 5, 10, 2, 5, 10, 5, 3, 2, 2, 2, 3, 3, 5, 2, 3, 3, 2, 5, 2, 2, 3, 3, 3, 3, 3 };
            return dProb;
        }

        private static nEffect[] InitEffect()
        {
            // The first 16 entries, through PlayerDoubleScore, are positive, the next 3 (rotation
            // and pulse) neutral, and the last 11 negative.
            nEffect[] eEffect = {
                nEffect.Positive, nEffect.Positive, nEffect.Positive, nEffect.Positive, nEffect.Positive, nEffect.Positive, 
                nEffect.Positive, nEffect.Positive, nEffect.Positive, nEffect.Positive, nEffect.Positive, nEffect.Positive, 
                nEffect.Positive, nEffect.Positive, nEffect.Positive, nEffect.Positive, 
                nEffect.Neutral, nEffect.Neutral, nEffect.Neutral,
                nEffect.Negative, nEffect.Negative, nEffect.Negative, nEffect.Negative, nEffect.Negative, nEffect.Negative, nEffect.Negative, nEffect.Negative, 
                nEffect.Negative, nEffect.Negative, nEffect.Negative 
                };
            return eEffect;
        }

        internal cBonus(cVector vCentre, cVector vSpeed, cBall vCreatedByBall)
        {
            mCentre = new cVector(vCentre);
            mSpeed = new cVector(vSpeed);
            mdRadius = mdSTART_RADIUS;
            mCreatedByBall = vCreatedByBall;
        }

        internal void Paint(Graphics g, cPaintArgs vArgs, bool vbHitByBat)
        {
            Pen pen = null;
            double dC = 0.0;
            if (vbHitByBat)
            {
                // Time of day in seconds, taken modulo 2π as an angle; the hit animation turns
                // three times as fast.
                dC = 3.0 * DateTime.Now.TimeOfDay.TotalSeconds % (Math.PI * 2.0);
                pen = vArgs.mpenBonusHit;
            }
            else
            {
                dC = DateTime.Now.TimeOfDay.TotalSeconds % (Math.PI * 2.0);
                pen = vArgs.mpenBonus;
            }
            // Sin and cos give complementary axis factors, and a second ellipse with them swapped
            // makes a pair that appears to rotate. Example: angle π/6 gives factors 0.495 and
            // 0.857.
            double dRadiusX = Math.Abs(Math.Sin(dC)) * 0.99;
            double dRadiusY = Math.Abs(Math.Cos(dC)) * 0.99;
            g.DrawEllipse(pen, vArgs.RectangleOfCircle(mCentre, mdRadius, false, dRadiusX, dRadiusY));
            g.DrawEllipse(pen, vArgs.RectangleOfCircle(mCentre, mdRadius, false, dRadiusY, dRadiusX));
        }

        /// <summary>
        /// Roulette-wheel choice. Pass 1 sums weight times effect factor over types whose factor is
        /// positive and draws a number in [0, sum]. Pass 2 repeats the sum and takes the first type
        /// whose running total reaches the draw. Example: factors 1, 0, 0 leave the 16 positive
        /// types with sum 79; a draw of 15 passes totals 2 and 12 and stops at 17, BallX3. With no
        /// positive factor nothing is chosen and None goes through gM.UnexpectedCase.
        /// </summary>
        internal static cBonus.nType RandomType(double vdFacPositive, double vdFacNeutral, double vdFacNegative)
        {
            cBonus.nType eType = nType.None;
            double dFacRnd = 0.0;
            for (int pass = 1; pass <= 2; pass++)
            {
                double dSum = 0.0;
                for (int i = 0; i < miN_TYPE; i++)
                {
                    double dFac = 0.0;
                    switch (meEffect[i])
                    {
                        case cBonus.nEffect.Positive: dFac = vdFacPositive; break;
                        case cBonus.nEffect.Neutral: dFac = vdFacNeutral; break;
                        case cBonus.nEffect.Negative: dFac = vdFacNegative; break;
                        default: gM.UnexpectedCase(""); break;
                    }
                    if (dFac > 0)
                    {
                        dSum += mdProbability[i] * dFac;
                        if (pass == 2 && dSum >= dFacRnd)
                        {
                            eType = (nType)i;
                            break;
                        }
                    }
                }
                if (pass == 1) dFacRnd = gV.RndDbl(0.0, dSum);
            }
            if (eType == nType.None) gM.UnexpectedCase("");
            return eType;
        }
    }
}
