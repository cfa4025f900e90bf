/*
 * Models a breakout ball: its position, radius, velocity, and the bat, player and brick-breaking
 * state that last affected it, plus how it is drawn. The speed values are static and shared by all
 * balls, and SetSpeed derives the fast and slow speeds from the normal one. A ball either starts
 * at a field cell centre with a random direction through NewBall, or is cloned from another ball
 * with its velocity passed through a matrix. Paint picks a brush or pen by player index and weak
 * state, and SetRadius refuses to grow the ball into walls or bricks.
 */
namespace Vok.Core.Training.BreakOut {
  internal class cBall : cMovingObject {
    internal const double mdRADIUS_NORMAL = 0.35;
    internal const double mdRADIUS_LARGE = 0.49;
    internal const double mdRADIUS_SMALL = 0.2;

    /// <summary>
    /// These are static and reassigned by SetSpeed, so a change affects every ball; for example,
    /// SetSpeed (20) yields 40 for high and 10 for slow.
    /// </summary>
    internal static double mdSPEED_NORMAL = 16;
    internal static double mdSPEED_HIGH = 32;
    internal static double mdSPEED_SLOW = 8;
    
    internal cBat mHitByBat;
    internal int miHitByPlayer;
    internal int miBreakBricks;
    internal cBat mGluedToBat;
    internal bool mbWeak;

    #region mbIgnoreGlass
    internal bool mbIgnoreGlass;
    #endregion
    #region mbIgnoreTransmitter
    internal bool mbIgnoreTransmitter;
    #endregion    
    internal double mdSpeedNormalOfField;

    /// <summary>
    /// This is static, so one flag hides or shows every ball at once; NewBall sets it back to true.
    /// </summary>
    internal static bool mbVisible = true;

    internal static void SetSpeed (double vdSpeedNormal) {
      mdSPEED_NORMAL = vdSpeedNormal;
      mdSPEED_HIGH = mdSPEED_NORMAL * 2;
      mdSPEED_SLOW = mdSPEED_NORMAL / 2;
    }

    #region Constructor / NewBall
    internal cBall (int viFieldX, int viFieldY, double vdSpeedNormalOfField) {
      // Places the ball at the centre of the given field cell; for example, cell (3, 5) gives
      // (3.5, 5.5).
      mCentre = new cVector (viFieldX + 0.5, viFieldY + 0.5);
      mdRadius = mdRADIUS_NORMAL;      
      NewBall (vdSpeedNormalOfField);
    }

    /// <summary>
    /// Copies all ball state from vSplitBall but passes its velocity through vMatrix, so the new
    /// ball moves in a different direction; rotation is reset to 0.
    /// </summary>
    internal cBall (cBall vSplitBall, cMatrix vMatrix) {
      mCentre = new cVector (vSplitBall.mCentre);
      mSpeed = vMatrix.Transform (vSplitBall.mSpeed);
      mdRadius = vSplitBall.mdRadius;
      mHitByBat = vSplitBall.mHitByBat;
      miHitByPlayer = vSplitBall.miHitByPlayer;
      miBreakBricks = vSplitBall.miBreakBricks;
      mGluedToBat = vSplitBall.mGluedToBat;
      mbWeak = vSplitBall.mbWeak;
      mdRotateAnglePerSec = 0;
      mbIgnoreGlass = vSplitBall.mbIgnoreGlass;
      mbIgnoreTransmitter = vSplitBall.mbIgnoreTransmitter;
      mdSpeedNormalOfField = vSplitBall.mdSpeedNormalOfField;
    }

    internal void NewBall (double vdSpeedNormalOfField) {
      mdSpeedNormalOfField = vdSpeedNormalOfField;
      // Retries until both velocity components exceed 0.05 in magnitude, so the ball never starts
      // along an axis. At speed 16 this rejects angles within about 0.003 radians of an axis. The
      // speed vector's length always equals vdSpeedNormalOfField.
      do {
        double dRandom = gV.RndDbl (0, 2 * System.Math.PI);
        mSpeed = new cVector (mdSpeedNormalOfField * System.Math.Cos (dRandom), mdSpeedNormalOfField * System.Math.Sin (dRandom));         
      } while (System.Math.Abs (mSpeed.mdX) <= 0.05 || System.Math.Abs (mSpeed.mdY) <= 0.05); 

      mdRadius = mdRADIUS_NORMAL;
      mbVisible = true;

      mHitByBat       = null; 
      // -1 marks no player; Paint then uses the neutral brush or pen.
      miHitByPlayer   = -1;
      miBreakBricks   = 0;     
      mGluedToBat     = null;
      mbWeak          = false;
      mdRotateAnglePerSec = 0;
      mbIgnoreGlass = false;
      mbIgnoreTransmitter = false;
    }
    #endregion


    internal void Paint (System.Drawing.Graphics g, cPaintArgs vArgs) {
      if (mbVisible) {
        // Weak balls are drawn as an outline only. Other balls are filled, with an extra outline
        // while miBreakBricks is positive.
        if (mbWeak) {
          System.Drawing.Pen oPen = null;
          if (miHitByPlayer < 0) {
            oPen = vArgs.mpenBallNeutral;
          }
          else {
            oPen = vArgs.mpenBall [miHitByPlayer];
          }
          g.DrawEllipse (oPen, vArgs.RectangleOfCircle (mCentre, mdRadius, false));        
        }
        else {
          System.Drawing.Brush oBrush = null;
          if (miHitByPlayer < 0) {
            oBrush = vArgs.mbruBallNeutral;
          }
          else {
            oBrush = vArgs.mbruBall [miHitByPlayer];
          }
          g.FillEllipse (oBrush, vArgs.RectangleOfCircle (mCentre, mdRadius, true));      
          if (miBreakBricks > 0) {
            g.DrawEllipse (vArgs.mpenBallBreakBrick, vArgs.RectangleOfCircle (mCentre, mdRadius, false));      
          }          
        }
      }
    }

    /// <summary>
    /// Each call while miBreakBricks is positive uses up one count and returns false; for example,
    /// a count of 2 yields false, false, then true.
    /// </summary>
    internal bool UseNewSpeed () {
			if (miBreakBricks > 0) {
				miBreakBricks -= 1; 
				return false;
			}
			else return true;
		}

    internal void SetRadius (double vdRadius, cPaintArgs vArgs, cScreen vScreen) {
      // Only growth is checked: if the larger radius would touch any wall or brick, the call
      // returns with the radius unchanged. Shrinking is always applied.
      if (vdRadius > mdRadius) {
        foreach (cWall W in vScreen.mWalls) {          
          if (Touches (W, vdRadius)) return;
        }
        foreach (cBrick B in vScreen.mBricks) {
          if (Touches (B, vdRadius)) return;
        }
      }

      // The region is invalidated once with the old radius and once with the new one.
      InvalidateRegion (vArgs);
      mdRadius = vdRadius;
      InvalidateRegion (vArgs);
    }
  }
}
