/*
 * Builds the fixed set of pens, brushes and colours that the breakout painter reuses for bats,
 * balls, shots, bonuses, walls and the map. C# runs the field initialisers before the constructor
 * body, so the two-slot arrays and the colour fields below already exist when the constructor
 * derives pens and brushes from them. The paint factors set here are the same ones SetPaintFac
 * later changes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vok.Core.Training.BreakOut
{
  public partial class cPaintArgs
  {
    internal cPaintArgs(cGame vParentGame, double vdFacX = 1, double vdFacY = 1)
    {
      mParentGame = vParentGame;
      mdFacX = vdFacX;
      mdFacY = vdFacY;

      // Slot 0 gets the blue set and slot 1 the red set. Each slot's ball colour copies its bat
      // middle, so a ball matches the bat with the same index.
      for (int i = 0, loopTo = moBatMid.Length - 1; i <= loopTo; i++)
      {
        if (i % 2 == 0)
        {
          moBatMid[i] = moSPECTRUM_LBLUE_WW;
          moBatEnds[i] = moSPECTRUM_LBLUE_B;
        }
        else
        {
          moBatMid[i] = moSPECTRUM_RED_WW;
          moBatEnds[i] = moSPECTRUM_RED_B;
        }
        mbruBatMid[i] = new SolidBrush(moBatMid[i]);
        mpenBatEnds[i] = new Pen(moBatEnds[i]);
        mbruBatEnds[i] = new SolidBrush(moBatEnds[i]);

        moBall[i] = moBatMid[i];
        mpenBall[i] = new Pen(moBall[i]);
        mbruBall[i] = new SolidBrush(moBall[i]);
      }

      mpenBallNeutral = new Pen(moBallNeutral);
      mbruBallNeutral = new SolidBrush(moBallNeutral);

      mpenBullet = new Pen(moBullet);
      mpenMissile = new Pen(moMissile);
      mpenSuperMissile = new Pen(moSuperMissile);

      mbruBullet = new SolidBrush(moBullet);
      mbruMissile = new SolidBrush(moMissile);
      mbruSuperMissile = new SolidBrush(moSuperMissile);

      // The test-field brushes are created only when this condition holds; otherwise every slot of
      // mbruTestField stays null.
      if (gV.Confirm(false))
      {
        Color oColA = Color.Salmon;
        Color oColB = Color.Transparent;

        // Slots 1 to 9 use increasing hatch densities; slot 0 is never set.
        mbruTestField[1] = new HatchBrush(HatchStyle.Percent10, oColA, oColB);
        mbruTestField[2] = new HatchBrush(HatchStyle.Percent20, oColA, oColB);
        mbruTestField[3] = new HatchBrush(HatchStyle.Percent30, oColA, oColB);
        mbruTestField[4] = new HatchBrush(HatchStyle.Percent40, oColA, oColB);
        mbruTestField[5] = new HatchBrush(HatchStyle.Percent50, oColA, oColB);
        mbruTestField[6] = new HatchBrush(HatchStyle.Percent60, oColA, oColB);
        mbruTestField[7] = new HatchBrush(HatchStyle.Percent70, oColA, oColB);
        mbruTestField[8] = new HatchBrush(HatchStyle.Percent80, oColA, oColB);
        mbruTestField[9] = new HatchBrush(HatchStyle.Percent90, oColA, oColB);
      }
    }

    internal Color[] moBatMid = new Color[2];
    internal Brush[] mbruBatMid = new Brush[2];
    internal Color[] moBatEnds = new Color[2];
    internal Pen[] mpenBatEnds = new Pen[2];
    internal Brush[] mbruBatEnds = new Brush[2];

    internal Pen mpenBatGlue = new Pen(Color.Yellow);
    internal Pen mpenBatInvertDirection = new Pen(Color.Black);

    /// <summary>
    /// Read by the constructor to build the neutral ball pen and brush.
    /// </summary>
    private Color moBallNeutral = moGRAY_211_LIGHT;

    internal Pen mpenBallNeutral;
    internal SolidBrush mbruBallNeutral;

    private Color[] moBall = new Color[2];
    internal Pen[] mpenBall = new Pen[2];
    internal SolidBrush[] mbruBall = new SolidBrush[2];

    internal Pen mpenBallBreakBrick = new Pen(moSPECTRUM_ORANGE_WW);

    private Color moBullet = Color.LightGray;
    private Color moMissile = Color.Gold;
    private Color moSuperMissile = Color.DarkOrange;

    internal Pen mpenBullet;
    internal Pen mpenMissile;
    internal Pen mpenSuperMissile;

    internal SolidBrush mbruBullet;
    internal SolidBrush mbruMissile;
    internal SolidBrush mbruSuperMissile;

    internal Pen mpenBonus = new Pen(Color.Goldenrod);
    internal Pen mpenBonusHit = new Pen(Color.Gold);

    /// <summary>
    /// moWall and moTrap are the base colours for MainCol(cWall) and BruWall.
    /// </summary>
    private Color moWall = Color.LightGray;

    private Color moTrap = moSPECTRUM_LBLUE;

    internal HatchBrush mbruMapBackground = new HatchBrush(HatchStyle.Percent60, Color.Gray, Color.Transparent);

    internal Color moMapLink = Color.LightGray;

    internal SolidBrush mbruMapScreenCur = new SolidBrush(Color.FromArgb(230, 114, 0)); // SPECTRUM_ORANGE
    internal SolidBrush mbruMapScreenCompleted = new SolidBrush(Color.White); // already played
    internal HatchBrush mbruMapScreenUnknown = new HatchBrush(HatchStyle.Percent60, Color.Gray, Color.Black);
    internal Pen mpenMapScreenUnknown = new Pen(Color.White);

    internal const int miN_TEST_FIELD = 9;
    /// <summary>
    /// Sized miN_TEST_FIELD + 1 so that indexes 1 to 9 can be used directly.
    /// </summary>
    internal Brush[] mbruTestField = new Brush[miN_TEST_FIELD + 1];
  }
}
