/*
 * Turns playfield shapes into GDI+ pixel geometry and drawing tools for the breakout screen. Every
 * scaled conversion multiplies game coordinates by mdFacX and mdFacY and rounds with
 * Convert.ToInt32, which rounds halves to even; the NoFac variants take coordinates that are
 * already pixels. The MainCol overloads pick a base colour per palette index or per object, and
 * the Bru and Pen factories derive fills, hatches and 3D border shades from it. Each factory
 * returns a new GDI+ object that the caller owns and must dispose, for example through DisposeObj.
 * The Invalidate methods widen a shape's rectangle to cover where it will shortly be, then pass it
 * to the parent game's screen for repainting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vok.Core.UI;

namespace Vok.Core.Training.BreakOut
{
  public partial class cPaintArgs
  {
    /// <summary>
    /// Divisor for the colour weight of Multiple bricks in MainCol(cBrick).
    /// </summary>
    private const int miN_MULTIPLE = 8;
    /// <summary>
    /// Look-ahead time in seconds for invalidation: a moving shape's region also covers the
    /// position Add gives from its speed and this time.
    /// </summary>
    private const double mdEXTRA_INVALIDATE_TIME_S = 0.04;
    /// <summary>
    /// Weights passed to ColTransition when deriving glass, transmitter, light and shadow shades
    /// from a base colour.
    /// </summary>
    private const float mfGLASS = 0.5f;
    private const float mfTRANSMITTER = 0.7f;
    private const float mfLIGHT = 0.6f;
    private const float mfLIGHT_GLASS = 0.2f;
    private const float mfLIGHT_TRANSMITTER = 0.1f;
    private const float mfSHADOW = 0.6f;
    private const float mfSHADOW_HARD_MID = 0f;

#region MyRegion colours
    private static HatchStyle meHatchBrickHard = HatchStyle.DarkUpwardDiagonal;
    private static HatchStyle meHatchBrickHardMid = HatchStyle.LightDownwardDiagonal;

    private static HatchStyle meHatchGlassTurn = HatchStyle.Shingle;
    private static HatchStyle meHatchGlassSlowDown = HatchStyle.LargeConfetti;
    private static HatchStyle meHatchGlassAccelerate = HatchStyle.SmallConfetti;
    private static HatchStyle meHatchTransmitter = HatchStyle.Sphere;

    private static Color moGRAY_211_LIGHT = Color.LightGray;
    private static Color moGRAY_169_DARK = Color.DarkGray;
    private static Color moGRAY_128 = Color.FromArgb(0x80, 0x80, 0x80);
    private static Color moGRAY_64 = Color.FromArgb(0x40, 0x40, 0x40);
    private static Color moSPECTRUM_ORANGE_WW = Color.FromArgb(0xE6, 0x8F, 0x39); // contains a lot of white
    private static Color moSPECTRUM_ORANGE_W = Color.FromArgb(0xE6, 0x7E, 0x17); // mid-pale orange
    private static Color moSPECTRUM_ORANGE = Color.FromArgb(0xE6, 0x72, 0x00);
    private static Color moSPECTRUM_ORANGE_B = Color.FromArgb(0xCF, 0x66, 0x00); // most boldest
    private static Color moSPECTRUM_YELLOW = Color.FromArgb(0xFA, 0xE7, 0x00);
    private static Color moSPECTRUM_LGREEN = Color.FromArgb(0x8F, 0xDA, 0x18); // soft green
    private static Color moSPECTRUM_DGREEN = Color.FromArgb(0x1B, 0xB6, 0x2B);
    private static Color moSPECTRUM_CYAN = Color.FromArgb(0x00, 0xC6, 0xA9); // turquoise
    private static Color moSPECTRUM_LBLUE_WW = Color.FromArgb(0x30, 0x87, 0xc3);
    private static Color moSPECTRUM_LBLUE_W = Color.FromArgb(0x13, 0x7b, 0xc3);
    private static Color moSPECTRUM_LBLUE = Color.FromArgb(0x00, 0x76, 0xc3); // lightblue saphir blue
    private static Color moSPECTRUM_LBLUE_B = Color.FromArgb(0x00, 0x66, 0xAF); // saphir blue
    private static Color moSPECTRUM_DBLUE_WW = Color.FromArgb(0x23, 0x28, 0x8F);
    private static Color moSPECTRUM_DBLUE_W = Color.FromArgb(0x0E, 0x14, 0x8F);
    private static Color moSPECTRUM_DBLUE = Color.FromArgb(0x00, 0x0A, 0x8F);
    private static Color moSPECTRUM_RED_WW = Color.FromArgb(0x9A, 0x38, 0x3C);
    private static Color moSPECTRUM_RED_W = Color.FromArgb(0x9A, 0x24, 0x2A);
    private static Color moSPECTRUM_RED = Color.FromArgb(0x9A, 0x17, 0x20);
    private static Color moSPECTRUM_RED_B = Color.FromArgb(0x8A, 0x15, 0x1B);
#endregion

    /// <summary>
    /// Supplies the screen back colour and the invalidation calls, so it must be set before
    /// Multiple bricks, trap walls or any Invalidate method is painted or called.
    /// </summary>
    internal cGame mParentGame;
    internal double mdFacX;
    internal double mdFacY;

    /// <summary>
    /// Also used for the editor
    /// </summary>
    public void SetPaintFac(double vdFacX, double vdFacY)
    {
      mdFacX = vdFacX;
      mdFacY = vdFacY;
    }

    /// <summary>
    /// Draws the top and left edges with the light pen and the bottom and right edges with the
    /// shadow pen. The corner helpers pull the far edges in by one pixel, so the lines land on the
    /// same pixels as an outline from RectangleOfEdges(..., false).
    /// </summary>
    internal void Draw3dBorder(Graphics g, cVector vEdgeTL, cVector vEdgeBR, Pen vpenLight, Pen vpenShadow)
    {
      g.DrawLine(vpenLight, TopLeftPoint(vEdgeTL, vEdgeBR), TopRightPoint(vEdgeTL, vEdgeBR));
      g.DrawLine(vpenLight, TopLeftPoint(vEdgeTL, vEdgeBR), BottomLeftPoint(vEdgeTL, vEdgeBR));
      g.DrawLine(vpenShadow, BottomLeftPoint(vEdgeTL, vEdgeBR), BottomRightPoint(vEdgeTL, vEdgeBR));
      g.DrawLine(vpenShadow, TopRightPoint(vEdgeTL, vEdgeBR), BottomRightPoint(vEdgeTL, vEdgeBR));
    }

    #region MyRegion  mini object helpers
    /// <summary>
    /// Null is ignored, so the null brush that BruWall returns for an unknown wall type can be
    /// passed here.
    /// </summary>
    internal static void DisposeObj(Brush vbru)
    {
      if (vbru != null)
        vbru.Dispose();
    }

    internal static void DisposeObj(Pen vpen)
    {
      if (vpen != null)
        vpen.Dispose();
    }

    /// <summary>
    /// Palette indexes 1 to 8 map to fixed colours; any other value, including 0 and negatives,
    /// gives black.
    /// </summary>
    internal static Color MainCol(int viPalette)
    {
      switch (viPalette)
      {
        case 1:
          {
            return moGRAY_169_DARK;
          }

        case 2:
          {
            return moGRAY_211_LIGHT;
          }

        case 3:
          {
            return moSPECTRUM_RED;
          }

        case 4:
          {
            return moSPECTRUM_CYAN;
          }

        case 5:
          {
            return moSPECTRUM_ORANGE;
          }

        case 6:
          {
            return moSPECTRUM_LGREEN;
          }

        case 7:
          {
            return moSPECTRUM_LBLUE;
          }

        case 8:
          {
            return moSPECTRUM_YELLOW;
          }

        default:
          {
            return Color.Black;
          }
      }
    }

    private Color MainCol(cBrick vBrick)
    {
      // Multiple bricks get a weight of (miMaxTouches - miTouches) / 8 from the screen back colour
      // toward white. For example, max 6 and touches 2 give 4 / 8 = 0.5, and touches equal to max
      // give 0. Every other brick type uses its own moColor.
      if (vBrick.meType == cBrick.nType.Multiple)
        return cColors.ColTransition(mParentGame.PicScreenBackColor, Color.White, (vBrick.miMaxTouches - vBrick.miTouches) / (double)miN_MULTIPLE);
      else
        return vBrick.moColor;
    }

    private static Color MainCol(cGlass vGlass)
    {
      return cColors.ColTransition(vGlass.moColor, Color.Black, mfGLASS);
    }

    private static Color MainCol(cTransmitter vTransmitter)
    {
      return cColors.ColTransition(vTransmitter.moColor, Color.Black, mfTRANSMITTER);
    }

    /// <summary>
    /// Wall and Trap read the instance colours moWall and moTrap set in the other part of this
    /// class; any other type goes to gM.UnexpectedCase and returns default(Color), which is
    /// Color.Empty.
    /// </summary>
    private Color MainCol(cWall vWall)
    {
      switch (vWall.meType)
      {
        case cWall.nType.Wall:
          {
            return moWall;
          }

        case cWall.nType.Trap:
          {
            return moTrap;
          }

        default:
          {
            gM.UnexpectedCase("");
            return default(Color);
          }
      }
    }

    /// <summary>
    /// Each call allocates a fresh brush, so painting code must dispose it after use.
    /// </summary>
    internal Brush BruBrickSoft(cBrick vBrick)
    {
      return new SolidBrush(MainCol(vBrick));
    }

    internal Brush BruBrickHard(cBrick vBrick)
    {
      return new HatchBrush(meHatchBrickHard, MainCol(vBrick));
    }

    internal Brush BruBrickHardMid(cBrick vBrick)
    {
      return new HatchBrush(meHatchBrickHardMid, cColors.ColTransition(MainCol(vBrick), System.Drawing.Color.Black, mfSHADOW_HARD_MID));
    }

    internal Brush BruBrickMultiple(cBrick vBrick)
    {
      return new SolidBrush(MainCol(vBrick));
    }

    internal Pen PenBrickSoftBorderLight(cBrick vBrick)
    {
      return new Pen(cColors.ColTransition(MainCol(vBrick), Color.White, mfLIGHT));
    }

    internal Pen PenBrickSoftBorderShadow(cBrick vBrick)
    {
      return new Pen(cColors.ColTransition(MainCol(vBrick), Color.Black, mfSHADOW));
    }

    /// <summary>
    /// Photo bricks get fixed grey borders that do not depend on the brick's colour.
    /// </summary>
    internal static Pen PenBrickSoftPhotoBorderLight(cBrick vBrick)
    {
      return new Pen(moGRAY_128);
    }

    internal static Pen PenBrickSoftPhotoBorderShadow(cBrick vBrick)
    {
      return new Pen(moGRAY_64);
    }

    internal Pen PenBrickHardBorderLight(cBrick vBrick)
    {
      return new Pen(cColors.ColTransition(MainCol(vBrick), Color.White, mfLIGHT));
    }

    internal Pen PenBrickHardBorderShadow(cBrick vBrick)
    {
      return new Pen(cColors.ColTransition(MainCol(vBrick), Color.Black, mfSHADOW));
    }

    internal Pen PenBrickMultipleBorderLight(cBrick vBrick)
    {
      return new Pen(cColors.ColTransition(MainCol(vBrick), Color.White, mfLIGHT));
    }

    internal Pen PenBrickMultipleBorderShadow(cBrick vBrick)
    {
      return new Pen(cColors.ColTransition(MainCol(vBrick), Color.Black, mfSHADOW));
    }

    internal Brush BruGlassTurn(cGlass vGlass)
    {
      return new HatchBrush(meHatchGlassTurn, MainCol(vGlass));
    }

    internal Brush BruGlassSlowDown(cGlass vGlass)
    {
      return new HatchBrush(meHatchGlassSlowDown, MainCol(vGlass));
    }

    internal Brush BruGlassAccelerate(cGlass vGlass)
    {
      return new HatchBrush(meHatchGlassAccelerate, MainCol(vGlass));
    }

    internal Pen PenGlassLight(cGlass vGlass)
    {
      // Both glass pens go toward black, with mfLIGHT_GLASS for the light edge and mfSHADOW for
      // the shadow edge. Brick pens, by contrast, take their light edge toward white.
      return new Pen(cColors.ColTransition(MainCol(vGlass), Color.Black, mfLIGHT_GLASS));
    }

    internal Pen PenGlassShadow(cGlass vGlass)
    {
      return new Pen(cColors.ColTransition(MainCol(vGlass), Color.Black, mfSHADOW));
    }

    internal Brush BruTransmitter(cTransmitter vTransmitter)
    {
      return new HatchBrush(meHatchTransmitter, MainCol(vTransmitter));
    }

    internal Pen PenTransmitterLight(cTransmitter vTransmitter)
    {
      return new Pen(cColors.ColTransition(MainCol(vTransmitter), Color.Black, mfLIGHT_TRANSMITTER));
    }

    internal Pen PenTransmitterShadow(cTransmitter vTransmitter)
    {
      return new Pen(cColors.ColTransition(MainCol(vTransmitter), Color.Black, mfSHADOW));
    }

    internal Brush BruWall(cWall vWall)
    {
      switch (vWall.meType)
      {
        case cWall.nType.Wall:
          {
            return new SolidBrush(MainCol(vWall));
          }

        case cWall.nType.Trap:
          {
            // While mdTrapToWall is positive, both hatch colours are weighted toward the wall
            // colour by that value: the foreground from the trap colour and the background from
            // the screen back colour. Otherwise a plain trap-coloured wave over a transparent
            // background is drawn.
            if (cWall.mdTrapToWall > 0)
              return new HatchBrush(HatchStyle.Wave, cColors.ColTransition(moTrap,
                                                                                 moWall, cWall.mdTrapToWall), cColors.ColTransition(mParentGame.PicScreenBackColor, moWall, cWall.mdTrapToWall));
            else
              return new HatchBrush(HatchStyle.Wave, MainCol(vWall), Color.Transparent);
          }

        default:
          {
            gM.UnexpectedCase("");
            return null;
          }
      }
    }

    #endregion

    #region MyRegion  coordinate conversions for normalisation of pixel coordinates to painting coordinates 
    internal System.Drawing.Point PointOfVector(cVector vVector)
    {
      // Example with both factors 2: vector (3.25, 4) gives (6.5, 8), and 6.5 rounds to even,
      // giving the point (6, 8).
      return new Point(Convert.ToInt32(vVector.mdX * mdFacX), Convert.ToInt32(vVector.mdY * mdFacY));
    }
    #endregion

    internal int PaintX_UNUSED(double vdValueX)
    {
      return Convert.ToInt32(vdValueX * mdFacX);
    }

    internal int PaintY_UNUSED(double vdValueY)
    {
      return Convert.ToInt32(vdValueY * mdFacY);
    }

    /// <summary>
    /// vdFacX and vdFacY stretch the radius on top of the paint factors, which lets the circle
    /// become an ellipse. Example with paint factors 2, centre (10, 20), radius 5 and default
    /// stretch: the centre becomes (20, 40) and both radii 10, giving (10, 30, 20, 20) for a fill
    /// or (10, 30, 19, 19) for an outline.
    /// </summary>
    internal Rectangle RectangleOfCircle(cVector vCentre, double vdRadius, bool vbForFill, double vdFacX = 1, double vdFacY = 1)
    {
      double x = vCentre.mdX * mdFacX;
      double y = vCentre.mdY * mdFacY;
      double vdRadiusX = vdFacX * vdRadius * mdFacX;
      double vdRadiusY = vdFacY * vdRadius * mdFacY;

      // Outlines are one pixel smaller because a GDI+ outline with a 1-pixel pen covers width + 1
      // pixels; a fill with the full size covers the same area.
      int iClipper = vbForFill ? 0 : 1;
      return new Rectangle(Convert.ToInt32(x - vdRadiusX), Convert.ToInt32(y - vdRadiusY), Convert.ToInt32(2.0d * vdRadiusX) - iClipper, Convert.ToInt32(2.0d * vdRadiusY) - iClipper);
    }

    /// <summary>
    /// Width and height come from the scaled difference of the two edges, so vEdge2 must lie right
    /// of and below vEdge1 for a positive size. Example with factors 1, edges (2, 3) and (12, 8), a
    /// fill and the extra pixel: the result is (1, 2, 12, 7).
    /// </summary>
    internal Rectangle RectangleOfEdges(cVector vEdge1, cVector vEdge2, bool vbForFill, bool vbAddOnePixelToEachDirection = false)
    {
      int iOnePixelToEachDirection = 1;
      int iClipper = vbForFill ? 0 : 1;
      if (vbAddOnePixelToEachDirection)
        return new Rectangle(Convert.ToInt32(vEdge1.mdX * mdFacX) - iOnePixelToEachDirection, Convert.ToInt32(vEdge1.mdY * mdFacY) - iOnePixelToEachDirection, Convert.ToInt32((vEdge2.mdX - vEdge1.mdX) * mdFacX) + 2 * iOnePixelToEachDirection - iClipper, Convert.ToInt32((vEdge2.mdY - vEdge1.mdY) * mdFacY) + 2 * iOnePixelToEachDirection - iClipper);
      else
        return new Rectangle(Convert.ToInt32(vEdge1.mdX * mdFacX), Convert.ToInt32(vEdge1.mdY * mdFacY), Convert.ToInt32((vEdge2.mdX - vEdge1.mdX) * mdFacX) - iClipper, Convert.ToInt32((vEdge2.mdY - vEdge1.mdY) * mdFacY) - iClipper);
    }

    /// <summary>
    /// Same shape as RectangleOfCircle but without mdFacX and mdFacY, for coordinates that are
    /// already pixels.
    /// </summary>
    internal static Rectangle RectangleOfCircleNoFac(cVector vCentre, double vdRadius, bool vbForFill)
    {
      int iClipper = vbForFill ? 0 : 1;
      return new Rectangle(Convert.ToInt32(vCentre.mdX - vdRadius), Convert.ToInt32(vCentre.mdY - vdRadius), Convert.ToInt32(2.0d * vdRadius) - iClipper, Convert.ToInt32(2.0d * vdRadius) - iClipper);
    }

    internal static Rectangle RectangleOfEdgesNoFac(cVector vEdge1, cVector vEdge2, bool vbForFill)
    {
      int iClipper = vbForFill ? 0 : 1;
      return new Rectangle(Convert.ToInt32(vEdge1.mdX), Convert.ToInt32(vEdge1.mdY), Convert.ToInt32(vEdge2.mdX - vEdge1.mdX) - iClipper, Convert.ToInt32(vEdge2.mdY - vEdge1.mdY) - iClipper);
    }

    internal Point TopLeftPoint(cVector vEdge1, cVector vEdge2)
    {
      return new Point(Convert.ToInt32(vEdge1.mdX * mdFacX), Convert.ToInt32(vEdge1.mdY * mdFacY));
    }

    /// <summary>
    /// The right and bottom corners sit one pixel inside vEdge2. For edges 0 to 10 at factor 1, the
    /// right line lies at x = 9, the last pixel column of a fill of width 10.
    /// </summary>
    internal Point TopRightPoint(cVector vEdge1, cVector vEdge2)
    {
      return new Point(Convert.ToInt32(vEdge2.mdX * mdFacX) - 1, Convert.ToInt32(vEdge1.mdY * mdFacY));
    }

    internal Point BottomLeftPoint(cVector vEdge1, cVector vEdge2)
    {
      return new Point(Convert.ToInt32(vEdge1.mdX * mdFacX), Convert.ToInt32(vEdge2.mdY * mdFacY) - 1);
    }

    internal Point BottomRightPoint(cVector vEdge1, cVector vEdge2)
    {
      return new Point(Convert.ToInt32(vEdge2.mdX * mdFacX) - 1, Convert.ToInt32(vEdge2.mdY * mdFacY) - 1);
    }

    internal void InvalidateRegion(Rectangle vRectangle)
    {
      mParentGame.PicScreenInvalidate(vRectangle);
    }

    internal void InvalidateRegion(cVector vCentre, double vdRadius, cVector vSpeed)
    {
      InvalidateRegion(InvalidationRectangle(vCentre, vdRadius, vSpeed));
    }

    internal void InvalidateRegion(cVector vEdgeTL, cVector vEdgeBR, cVector vSpeed, bool vbAddOnePixelToEachDirection)
    {
      InvalidateRegion(InvalidationRectangle(vEdgeTL, vEdgeBR, vSpeed, vbAddOnePixelToEachDirection));
    }

    /// <summary>
    /// Example with factors 1, centre (10, 10), radius 2 and no speed: the fill rectangle (8, 8, 4,
    /// 4) grows by one pixel on every side to (7, 7, 6, 6). With a non-zero speed, the circle at
    /// the look-ahead position is united in first. A null or zero speed skips that step.
    /// </summary>
    internal Rectangle InvalidationRectangle(cVector vCentre, double vdRadius, cVector vSpeed)
    {
      Rectangle oReg;

      oReg = RectangleOfCircle(vCentre, vdRadius, true);
      if (vSpeed != null && !vSpeed.IsZero)
        oReg = Rectangle.Union(oReg, RectangleOfCircle(vCentre.Add(vSpeed, mdEXTRA_INVALIDATE_TIME_S), vdRadius, true));
      oReg = new Rectangle(oReg.X - 1, oReg.Y - 1, oReg.Width + 2, oReg.Height + 2);

      return oReg;
    }

    /// <summary>
    /// Unlike the circle version, no extra pixel margin is added here unless
    /// vbAddOnePixelToEachDirection asks for one.
    /// </summary>
    internal Rectangle InvalidationRectangle(cVector vEdgeTL, cVector vEdgeBR, cVector vSpeed, bool vbAddOnePixelToEachDirection)
    {
      Rectangle oReg;

      oReg = RectangleOfEdges(vEdgeTL, vEdgeBR, true, vbAddOnePixelToEachDirection);
      if (vSpeed != null && !vSpeed.IsZero)
        oReg = Rectangle.Union(oReg, RectangleOfEdges(vEdgeTL.Add(vSpeed, mdEXTRA_INVALIDATE_TIME_S), vEdgeBR.Add(vSpeed, mdEXTRA_INVALIDATE_TIME_S), true, vbAddOnePixelToEachDirection));
      return oReg;
    }

    /// <summary>
    /// Asks the parent game to repaint the whole screen instead of a region.
    /// </summary>
    internal void InvalidateAll()
    {
      mParentGame.PicScreenInvalidate();
    }
  }
}
