/*
 * Creates a shot from a bat and paints it. The shot starts at the bat's centre, heading along the
 * bat's bullet direction, tilted slightly when the bat moves, then scaled to the fixed speed of
 * its type: bullets are fastest and super missiles slowest.
 */
namespace Vok.Core.Training.BreakOut
{
    using System.Drawing;

    internal class cBullet : cMovingObject
    {
        internal const double mdRADIUS_BULLET = 0.2;
        internal const double mdRADIUS_MISSILE = 0.3;
        internal const double mdRADIUS_SUPER_MISSILE = 0.25;
        internal const double mdSPEED_BULLET = 30;
        internal const double mdSPEED_MISSILE = 25;
        internal const double mdSPEED_SUPER_MISSILE = 15;
        internal cBullet.nType meType;
        internal enum nType { Bullet, Missile, SuperMissile }

        internal cBat mFiredByBat;
        internal int miFiredByPlayer; // the other bat of this player ignores this bullet
        internal bool mbIgnoreTransmitter;

        internal cBullet(cBat vBat, cBullet.nType veType)
        {
            mCentre = new cVector(vBat.mCentre);
            mSpeed = new cVector(vBat.BulletDirectionVector);
            // When the bat moves, its velocity is shortened to 0.2 and added, so a moving bat
            // angles its shots. Example: direction (0, -1) with the bat moving right gives (0.2,
            // -1), which a bullet scales to about (5.88, -29.42).
            cVector vBatNormal = new cVector(vBat.mSpeed);
            if (!vBatNormal.IsZero)
            {
                vBatNormal.SetLength(mdRADIUS_BULLET);
                mSpeed = mSpeed.Add(vBatNormal);
            }
            meType = veType;
            switch(meType)
            {
                case nType.Bullet:
                    mdRadius = mdRADIUS_BULLET;
                    mSpeed.SetLength(mdSPEED_BULLET);
                    break;
                case nType.Missile:
                    mdRadius = mdRADIUS_MISSILE;
                    mSpeed.SetLength(mdSPEED_MISSILE);
                    break;
                case nType.SuperMissile:
                    mdRadius = mdRADIUS_SUPER_MISSILE;
                    mSpeed.SetLength(mdSPEED_SUPER_MISSILE);
                    break;
                default: gM.UnexpectedCase(""); break;
            }
            mFiredByBat = vBat;
            // Player taken at firing time, so a later player swap leaves the shot's owner
            // unchanged.
            miFiredByPlayer = vBat.miPlayer;
            mbIgnoreTransmitter = false;
        }

        internal void Paint(Graphics g, cPaintArgs vArgs)
        {
            switch (meType)
            {
                case nType.Bullet:
                    g.FillEllipse(vArgs.mbruBullet, vArgs.RectangleOfCircle(mCentre, mdRadius, true, 1.0, 1.0));
                    break;
                case nType.Missile :
                    g.FillEllipse(vArgs.mbruMissile, vArgs.RectangleOfCircle(mCentre, mdRadius, true, 1.0, 1.0));
                    break;
                case nType.SuperMissile:
                    g.FillEllipse(vArgs.mbruSuperMissile, vArgs.RectangleOfCircle(mCentre, mdRadius, true, 1.0, 1.0));
                    break;
                default: gM.UnexpectedCase(""); break;
            }
        }
    }
}
