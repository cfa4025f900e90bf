/*
 * Draws a row of training boxes, flanked by an appendix column on the left and a finished column
 * on the right. Each box shows two delay captions, and curved arrows show where right and wrong
 * answers send an item. The class also turns mouse presses and drags on that drawing into box
 * choices. Paint computes the whole layout into fields first; MouseDown, MouseUp, BoxOfMouseX and
 * the caption position properties read those fields, so they match the screen only after a Paint
 * at the current size. A drag starts in MouseDown, which sets a draw flag; MouseMove stores the
 * pointer and marks the drag as moved; Paint draws the rubber-band arrow; MouseUp reads the target
 * and clears the flags, while mbMouseMove stays set until Refresh.
 */
using System;
using System.Drawing;

namespace Vok.Core.Training.Sys
{
  public class cSysEdit
  {
    /// <summary>
    /// Box count copied from the system at each Paint; columns run from 0 (appendix) to miNBox + 1
    /// (finished column).
    /// </summary>
    private int miNBox;

    private int miPicW_Px;
    private int miPicH_Px;

    private int miBrdL_Px;
    private int miBrdR_Px;
    private int miBrdT_Px;
    private int miBrdB_Px;

    private int miCanvasW_Px;
    private int miCanvasH_Px;
    private int miCanvasHHalf_Px;

    private int miBoxW_Px;
    private int miBoxH_Px;
    private int miBoxHHalf_Px;

    private int miGapW_Px;
    private int miGapH_Px;

    /// <summary>
    /// Horizontal pitch from one column's left edge to the next; the hit test and every arrow end
    /// are computed from it.
    /// </summary>
    private int miBoxAndGapW_Px;

    private int miNumW_Px;
    /// <summary>
    /// Height of the delay caption text; with miGapH_Px it holds the last values measured in Paint,
    /// which MouseDown uses to separate clicks on the caption bands from clicks above or below
    /// them.
    /// </summary>
    private int miNumH_Px;

    private Vok.Core.UI.cTextRenderer mTextRenderer = new Vok.Core.UI.cTextRenderer(1f, 1f);

    /// <summary>
    /// Set by MouseDown when the press lies above the upper captions (right arrow) or below the
    /// lower captions (wrong arrow); at most one is true, and MouseUp clears both.
    /// </summary>
    private bool mbMouseDrawRight;
    private bool mbMouseDrawWrong;
    /// <summary>
    /// Last pointer position during a drag; an X of zero is taken by MouseUp to mean no move was
    /// recorded.
    /// </summary>
    private int miMouseX_Px;
    private int miMouseY_Px;
    /// <summary>
    /// Set by a drag move and cleared only by Refresh, so Paint keeps drawing the rubber-band arrow
    /// until then.
    /// </summary>
    private bool mbMouseMove;

    /// <summary>
    /// Recomputes all layout fields from the client size before drawing, so hit tests afterwards
    /// match what was drawn; viCurBox is the column painted as current and the one a drag starts
    /// from.
    /// </summary>
    public void Paint(cSession vSession, Graphics g, int viPicClientWidth, int viPicClientHeight, cSys vSys, int viCurBox, Font vfntDelay)
    {
      Vok.Core.UI.cColors e = vSession.mColors;
      cUI s = vSession.mUI;
      cGraphStyle y;

      miPicW_Px = viPicClientWidth;
      miPicH_Px = viPicClientHeight;

      // Each border is a hundredth of its side, rounded by gV.DivRound.
      miBrdL_Px = gV.DivRound(miPicW_Px, 100);
      miBrdR_Px = miBrdL_Px;
      miBrdT_Px = gV.DivRound(miPicH_Px, 100);
      miBrdB_Px = miBrdT_Px;

      miCanvasW_Px = miPicW_Px - miBrdL_Px - miBrdR_Px;
      miCanvasH_Px = miPicH_Px - miBrdT_Px - miBrdB_Px;
      miCanvasHHalf_Px = gV.HalfRound(miCanvasH_Px);

      miNBox = vSys.miNBox;
      // The boxes plus the two end columns give x columns, with gaps of a third of a box between
      // them, so the canvas holds x + (x - 1)/3 box widths. For 5 boxes x is 7 and the divisor 9,
      // so an 887-pixel canvas gives 98.6 → 99-pixel boxes and 33-pixel gaps.
      int x = miNBox + 2;
      miBoxW_Px = System.Convert.ToInt32(miCanvasW_Px / (x + (x - 1) / 3.0F));
      miGapW_Px = System.Convert.ToInt32(miBoxW_Px / 3.0F);
      miBoxAndGapW_Px = miBoxW_Px + miGapW_Px;

      // Boxes are square and are centered vertically on the canvas.
      miBoxH_Px = System.Convert.ToInt32(miBoxW_Px / 1.0F);

      miBoxHHalf_Px = gV.HalfRound(miBoxH_Px);

      // Background
      g.Clear(e.Col(Vok.Core.UI.cColors.nType.SystemHighlight));

      // With no boxes only the background is drawn, but the layout fields above have still been
      // updated.
      if (miNBox == 0) return;

      y = (vSys.Type == gM.nSysType.Learn) ? vSession.mGraphStyleLearn : vSession.mGraphStyleTut;

      int jUpperCaptionsYPos = 0;

      int jLowerCaptionsYPos = 0;

      for (int jColumn = 0; jColumn <= miNBox + 1; jColumn++)
      {
        int xcoordOfRectangle = miBrdL_Px + jColumn * miBoxAndGapW_Px;
        int ycoordOfRectangle = miBrdT_Px + miCanvasHHalf_Px - miBoxHHalf_Px;

        Color backgroundColor;
        backgroundColor = new Color();
        Brush backgroundBrush = null;
        // In the V7 skin a column's color follows its position across the row (0 for the appendix
        // up to 1 for the finished column). The current column is hatched with a mix of that color
        // and the content background.
        if (gM.Skin.V7)
        {
          backgroundColor = Vok.Core.UI.cSkin.ProgressColor((double)jColumn / (double)(miNBox + 1));

          if (jColumn == viCurBox)
          {
            Color backgroundColorTransitioned = Vok.Core.UI.cColors.ColTransition(backgroundColor, Vok.Core.UI.cSkin.moCONTENT_BACK, 0.6);

            backgroundBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightUpwardDiagonal, backgroundColorTransitioned, backgroundColor);
          }
          else
          {
            backgroundBrush = new SolidBrush(backgroundColor);
          }
        }
        else
        {
          // Otherwise the graph style gives one shade to both end columns, one to the current box
          // and one to all other boxes.
          if (jColumn == 0 || jColumn == miNBox + 1)
            backgroundColor = y.ColBaseFront(jColumn, miNBox, e);
          else if (jColumn == viCurBox)
            backgroundColor = y.ColBaseTop(jColumn, miNBox, e);
          else
            backgroundColor = y.ColBaseSide(jColumn, miNBox, e);

          backgroundBrush = new SolidBrush(backgroundColor);
        }

        g.FillRectangle(backgroundBrush, xcoordOfRectangle, ycoordOfRectangle, miBoxW_Px, miBoxH_Px);

        backgroundBrush.Dispose();

        // A smaller font is used from ten boxes on; the font is created per column and disposed
        // after its caption is drawn.
        Font fntCaption = gV.NewSecureFont("Arial", miNBox >= 10 ? 12f : 16f, FontStyle.Regular);

        mTextRenderer.Font = fntCaption;

        Color textColor = y.ColTextOnBase(e);

        // Box text
        string strText = null;

        if (jColumn == 0)
        {
          // First column: Appendix
          strText = s.Res(3350, "Vorrat");

          // End column captions fall back to a shorter resource text when wider than 90% of a box.
          if (mTextRenderer.Width(strText) > 0.9 * miBoxW_Px) strText = s.Res(3351, "V{{orrat}}");
        }
        else if (jColumn == miNBox + 1)
        {
          // Last column: Training/lesson progress
          if (vSys.Type == gM.nSysType.Learn)
          {
            strText = s.Res(8831, "Trainiert");

            if (mTextRenderer.Width(strText) > 0.9 * miBoxW_Px) strText = s.Res(8832, "T{{rainiert}}");
          }
          else
          {
            strText = s.Res(3352, "Gelernt");

            if (mTextRenderer.Width(strText) > 0.9 * miBoxW_Px) strText = s.Res(3353, "G{{elernt}}");
          }
        }
        else
        {
          // Box 1 .. miNBox: Box numbers
          strText = gV.CultStr(jColumn);
        }

        // Draw text
        int numWidth = mTextRenderer.Width(strText);
        int numHeight = mTextRenderer.Height();

        // Centers the caption in the box on both axes.
        mTextRenderer.DrawText(g, xcoordOfRectangle + gV.HalfRound(miBoxW_Px - numWidth), ycoordOfRectangle + gV.HalfRound(miBoxH_Px - numHeight), textColor);

        fntCaption.Dispose();

        // FractionUpperDelayText
        if (jColumn >= 1 && jColumn <= miNBox)
        {
          mTextRenderer.Font = vfntDelay;
          textColor = y.ColTextVocCount(e);

          strText = vSys.RDelayCaption(jColumn);
          miNumW_Px = mTextRenderer.Width(strText);
          miNumH_Px = mTextRenderer.Height();
          miGapH_Px = System.Convert.ToInt32(0.2F * miNumH_Px);

          mTextRenderer.DrawText(g, xcoordOfRectangle + gV.HalfRound(miBoxW_Px - miNumW_Px), ycoordOfRectangle - miGapH_Px - miNumH_Px, textColor);

          // Column 1 fixes the y line for all upper arrows, one more gap above the upper caption;
          // every box shares the same top, so one column suffices.
          if (jColumn == 1) jUpperCaptionsYPos = ycoordOfRectangle - 2 * miGapH_Px - miNumH_Px;

          // FractionLowerDelayText
          strText = vSys.WDelayCaption(jColumn);
          miNumW_Px = mTextRenderer.Width(strText);

          mTextRenderer.DrawText(g, xcoordOfRectangle + gV.HalfRound(miBoxW_Px - miNumW_Px), ycoordOfRectangle + miBoxH_Px + miGapH_Px, textColor);

          // Likewise, the lower arrows run one gap below the lower caption.
          if (jColumn == 1) jLowerCaptionsYPos = ycoordOfRectangle + miBoxH_Px + 2 * miGapH_Px + miNumH_Px;
        }
      }

      int jMouseMoveBox = 0;

      // Column under the dragged pointer, rounded to the nearest pitch after shifting by half a
      // gap; it only decides the rubber-band arrow's color.
      if (mbMouseMove) if (mbMouseDrawRight || mbMouseDrawWrong) jMouseMoveBox = System.Convert.ToInt32((miMouseX_Px - miBrdL_Px + miGapW_Px / 2.0) / miBoxAndGapW_Px);

      Color lineColor = y.ColTextVocCount(e);

      // ========== (Arrows on top of boxes)

      // Draw overlap box line
      int xstart = miBrdL_Px + System.Convert.ToInt32(0.6F * miBoxW_Px);
      // Fixed arrow from the appendix column to box 1, leaving at 60% of column 0 and landing at
      // 10% of column 1, arched upward by the start slope -1.
      int xend = miBrdL_Px + miBoxAndGapW_Px + System.Convert.ToInt32(0.1F * miBoxW_Px);

      // DrawCurve divides by the x distance between its ends, so equal ends are skipped.
      if (xstart != xend) DrawCurve(g, xstart, jUpperCaptionsYPos, xend, jUpperCaptionsYPos, -1.0F, 1, lineColor);

      for (int jBox = 1; jBox <= miNBox; jBox++)
      {
        lineColor = y.ColArrow(e);

        // While a right arrow is dragged from the current box, that box's stored arrow is replaced
        // by a curve to the pointer. The curve is colored as wrong when the pointer is not past
        // this box or is beyond the finished column.
        if (mbMouseMove && mbMouseDrawRight && jBox == viCurBox)
        {
          xstart = System.Convert.ToInt32(miBrdL_Px + jBox * miBoxAndGapW_Px + 0.6F * miBoxW_Px);

          if (xstart != miMouseX_Px)
          {
            if (jMouseMoveBox <= jBox || jMouseMoveBox > miNBox + 1) lineColor = y.ColWrongArrow(e);

            // The start slope's sign follows the side the pointer is on, so the curve bows upward
            // in both directions, since screen y grows downward.
            float slopeAngle = (xstart < miMouseX_Px) ? -1.0F : 1.0F;

            // Draw overlap up line
            DrawCurve(g, xstart, jUpperCaptionsYPos, miMouseX_Px, miMouseY_Px, slopeAngle, 1, lineColor);
          }
        }
        else
        {
          // miRBox[jBox] is the column a right answer in this box leads to; the arrow runs along
          // the upper line from 60% of this box to 10% of that one.
          int nextRBox = vSys.miRBox[jBox];

          xstart = miBrdL_Px + jBox * miBoxAndGapW_Px + System.Convert.ToInt32(0.6F * miBoxW_Px);
          xend = miBrdL_Px + nextRBox * miBoxAndGapW_Px + System.Convert.ToInt32(0.1F * miBoxW_Px);

          // Draw up line
          if (xstart != xend) DrawCurve(g, xstart, jUpperCaptionsYPos, xend, jUpperCaptionsYPos, -1.0F, 1, lineColor);
        }

        lineColor = y.ColArrow(e);

        if (mbMouseMove && mbMouseDrawWrong && jBox == viCurBox)
        {
          // A wrong-answer drag starts at the box center on the lower line; pointer columns from 1
          // to the finished column keep the normal color.
          xstart = miBrdL_Px + jBox * miBoxAndGapW_Px + gV.HalfFloor(miBoxW_Px);

          if (xstart != miMouseX_Px)
          {
            if (jMouseMoveBox < 1 || jMouseMoveBox > miNBox + 1) lineColor = y.ColWrongArrow(e);

            // The signs are the reverse of the upper case, so this curve bows downward.
            float slopeAngle = (xstart < miMouseX_Px) ? 1.0F : -1.0F;

            // Draw overlap down line
            DrawCurve(g, xstart, jLowerCaptionsYPos, miMouseX_Px, miMouseY_Px, slopeAngle, 1, lineColor);
          }
        }
        else
        {
          // miWBox[jBox] is the column a wrong answer leads to. The offsets keep arrows apart:
          // backward runs from 40% to 90% of the target, forward from 60% to 10%. A same-box arrow
          // goes from 70% to 30% of its own box with a steep start slope, forming a small loop
          // below it.
          int jPrevWBox = vSys.miWBox[jBox];
          float xstartOffsetFactor = 0;
          float xendOffsetFactor = 0;
          float xendAngle = 0;

          if (jPrevWBox < jBox)
          {
            xstartOffsetFactor = 0.4F;
            xendOffsetFactor = 0.9F;
            xendAngle = -1;
          }
          else if (jPrevWBox > jBox)
          {
            xstartOffsetFactor = 0.6F;
            xendOffsetFactor = 0.1F;
            xendAngle = 1;
          }
          else
          {
            xstartOffsetFactor = 0.7F;
            xendOffsetFactor = 0.3F;
            xendAngle = -2.5F;
          }

          xstart = miBrdL_Px + jBox * miBoxAndGapW_Px + System.Convert.ToInt32(xstartOffsetFactor * miBoxW_Px);
          xend = miBrdL_Px + jPrevWBox * miBoxAndGapW_Px + System.Convert.ToInt32(xendOffsetFactor * miBoxW_Px);

          // Draw down line
          if (xstart != xend) DrawCurve(g, xstart, jLowerCaptionsYPos, xend, jLowerCaptionsYPos, xendAngle, 1, lineColor);
        }
      }
    }

    /// <summary>
    /// Draws a parabola p(x) = s·x² + b·x + c from P to Q whose slope at P is vfTanAlpha, in
    /// one-pixel x steps, then adds a filled arrowhead at Q; the locals x and y hold b and c.
    /// Example: P = (100, 50), Q = (200, 50) and slope -1 give s = 0.01, b = -3, c = 250, so at x =
    /// 150 the curve reaches y = 25, 25 pixels above both ends. Px and Qx must differ.
    /// </summary>
    private static void DrawCurve(Graphics g, int viPx, int viPy, int viQx, int viQy, float vfTanAlpha, int viDrawWidth, Color voCurve)
    {
      Pen penCurve = new Pen(voCurve, (float)viDrawWidth);

      // Calculate s, b, c of p(x) = sx²+bx+c
      float s = (vfTanAlpha - (float)(viQy - viPy) / (float)(viQx - viPx)) / (2 * viPx - (float)(viQx * viQx - viPx * viPx) / (float)(viQx - viPx));

      // p'(x=viPx) = TanAlpha.
      // p'(x) = 2sx+b
      // p'(x=viPx) = 2sviPx+b
      float x = vfTanAlpha - 2 * s * viPx;

      // Since p starts at [viPx, viPy] we have
      // y = sviPx² + bviPx + c
      // c = y - sviPx² - bviPx
      float y = viPy - s * viPx * viPx - x * viPx;

      // Draw p from P = [viPx, viPy] towards Q
      int lineXOld = viPx;

      int lineYOld = viPy;

      int lineXIncrement = (viPx < viQx) ? 1 : -1;

      // Starting one step before P makes the first pass end on P and lets the loop stop exactly at
      // Qx in either direction.
      int lineXNew = viPx - lineXIncrement;

      do
      {
        lineXNew += lineXIncrement;

        int lineYNew = System.Convert.ToInt32(s * lineXNew * lineXNew + x * lineXNew + y);

        g.DrawLine(penCurve, lineXOld, lineYOld, lineXNew, lineYNew);

        lineXOld = lineXNew;
        lineYOld = lineYNew;
      } while (lineXNew != viQx);

      // Atan only returns right-pointing angles; adding π for left-to-right curves turns the
      // direction back along the curve, so both wing points, 10 pixels long at ±theta (0.349 rad,
      // about 20°), lie behind Q.
      const float alpha = (float)Math.PI;
      const float theta = 0.34906587F;

      // Arrow head: direction is the derivative at Q
      float triangleDirection = (float)Math.Atan(2 * s * viQx + x) + (viPx < viQx ? alpha : 0);

      DrawTriangle(g, viQx, viQy, viQx + System.Convert.ToInt32(10 * Math.Cos(triangleDirection + theta)), viQy + System.Convert.ToInt32(10 * Math.Sin(triangleDirection + theta)), viQx + System.Convert.ToInt32(10 * Math.Cos(triangleDirection - theta)), viQy + System.Convert.ToInt32(10 * Math.Sin(triangleDirection - theta)), voCurve);

      penCurve.Dispose();
    }

    /// <summary>
    /// Fills a triangle with horizontal scan lines. The vertices are sorted by y into top, second
    /// and third, and per row x is interpolated along the long top–third edge and the two short
    /// edges. A line is drawn between the two x values; when all three y values are equal, the
    /// result is one horizontal line from the smallest to the largest x.
    /// </summary>
    private static void DrawTriangle(Graphics g, int viTriAx, int viTriAy, int viTriBx, int viTriBy, int viTriCx, int viTriCy, Color voTriangle)
    {
      int topVerticeX = 0;
      int topVerticeY = 0;
      int cornerVerticeX = 0;
      int cornerVerticeY = 0;
      int bottomVerticeX = 0;
      int bottomVerticeY = 0;

      // topVerticeY is minimum
      if (viTriAy <= viTriBy && viTriAy <= viTriCy)
      {
        topVerticeX = viTriAx;
        topVerticeY = viTriAy;
        cornerVerticeX = viTriBx;
        cornerVerticeY = viTriBy;
        bottomVerticeX = viTriCx;
        bottomVerticeY = viTriCy;
      }
      else if (viTriBy <= viTriCy && viTriBy <= viTriAy) // topVerticeY is minimum
      {
        topVerticeX = viTriBx;
        topVerticeY = viTriBy;
        cornerVerticeX = viTriAx;
        cornerVerticeY = viTriAy;
        bottomVerticeX = viTriCx;
        bottomVerticeY = viTriCy;
      }
      else // topVerticeY is minimum
      {
        topVerticeX = viTriCx;
        topVerticeY = viTriCy;
        cornerVerticeX = viTriAx;
        cornerVerticeY = viTriAy;
        bottomVerticeX = viTriBx;
        bottomVerticeY = viTriBy;
      }

      int secondVerticeX = 0;
      int secondVerticeY = 0;
      int thirdVerticeX = 0;
      int thirdVerticeY = 0;

      // Of the two remaining vertices the one with the larger y becomes third, so rows run from
      // topVerticeY down to thirdVerticeY.
      if (cornerVerticeY > bottomVerticeY)
      {
        thirdVerticeX = cornerVerticeX;
        thirdVerticeY = cornerVerticeY;
        secondVerticeX = bottomVerticeX;
        secondVerticeY = bottomVerticeY;
      }
      else
      {
        thirdVerticeX = bottomVerticeX;
        thirdVerticeY = bottomVerticeY;
        secondVerticeX = cornerVerticeX;
        secondVerticeY = cornerVerticeY;
      }

      Pen penColor = new Pen(voTriangle);
      // 1. Case: All vertices at y
      if (topVerticeY == thirdVerticeY)
      {
        int xUpper = (topVerticeX < thirdVerticeX) ? topVerticeX : thirdVerticeX;
        xUpper = (secondVerticeX < xUpper) ? secondVerticeX : xUpper;

        int xBottom = (topVerticeX > thirdVerticeX) ? topVerticeX : thirdVerticeX;
        xBottom = (secondVerticeX > xBottom) ? secondVerticeX : xBottom;

        g.DrawLine(penColor, xUpper, topVerticeY, xBottom, topVerticeY);

        penColor.Dispose();
      }
      else
      {
        // 2. Case: Draw two triangles at the same time, moving from topVertice to thirdVertice
        float line1slope = (float)(thirdVerticeX - topVerticeX) / (float)(thirdVerticeY - topVerticeY);
        float line1YSection = topVerticeX - line1slope * topVerticeY;

        float line2slope = 0;
        float line2YSection = 0;
        // A flat top or bottom edge gets no slope; the row loop then takes secondVerticeX on that
        // row instead of these zero values.
        if (topVerticeY != secondVerticeY)
        {
          line2slope = (float)(secondVerticeX - topVerticeX) / (float)(secondVerticeY - topVerticeY);
          line2YSection = topVerticeX - line2slope * topVerticeY;
        }

        float line3slope = 0;
        float line3YSection = 0;
        if (secondVerticeY != thirdVerticeY)
        {
          line3slope = (float)(thirdVerticeX - secondVerticeX) / (float)(thirdVerticeY - secondVerticeY);
          line3YSection = secondVerticeX - line3slope * secondVerticeY;
        }

        for (int yStep = topVerticeY; yStep <= thirdVerticeY; yStep++)
        {
          int leftLineX = 0;

          // Row ends use the exact vertex x, avoiding rounding at the tips.
          if (yStep == topVerticeY)
            leftLineX = topVerticeX;
          else if (yStep == thirdVerticeY)
            leftLineX = thirdVerticeX;
          else
            leftLineX = System.Convert.ToInt32(line1slope * yStep + line1YSection);

          int rightLineX = 0;

          if (yStep < secondVerticeY)
            rightLineX = System.Convert.ToInt32(line2slope * yStep + line2YSection);
          else if (yStep > secondVerticeY)
            rightLineX = System.Convert.ToInt32(line3slope * yStep + line3YSection);
          else
            rightLineX = secondVerticeX;

          // Draw horizontal line
          if (leftLineX < rightLineX)
            g.DrawLine(penColor, leftLineX, yStep, rightLineX + 1, yStep);
          else
            g.DrawLine(penColor, rightLineX, yStep, leftLineX + 1, yStep);
        }

        penColor.Dispose();
      }
    }

    /// <summary>
    /// Column index under x, floored so each column's hit zone reaches half a gap beyond both sides
    /// of it. With a 9-pixel border, 99-pixel boxes and 33-pixel gaps, x = 120 gives 0 and x = 130
    /// gives 1; points left of the first zone give negative results.
    /// </summary>
    private int BoxOfMouseX(int viX)
    {
      return (int)Math.Floor((viX - miBrdL_Px + miGapW_Px / 2.0) / miBoxAndGapW_Px);
    }

    /// <summary>
    /// Classifies a press using the layout of the last Paint; end columns are refused with the
    /// error sound, and null means no box column. In a box column, a press above the upper caption
    /// starts a right-arrow drag and one below the lower caption starts a wrong-arrow drag. A press
    /// between them focuses the upper or lower delay, depending on which half of the box it hits.
    /// </summary>
    public cMouseDownResult MouseDown(cSession vSession, int viX, int viY)
    {
      int jBoxAtMouse = BoxOfMouseX(viX);

      if (jBoxAtMouse < 0 || jBoxAtMouse > miNBox + 1) return null;

      if (jBoxAtMouse == 0 || jBoxAtMouse == miNBox + 1)
      {
        gM.AudioVideo.PlayErrorSound(vSession);

        return null;
      }

      bool bFocusRDelay = false;

      bool bFocusWDelay = false;

      int ycoordOfRectangle = miBrdT_Px + miCanvasHHalf_Px - miBoxHHalf_Px;

      mbMouseDrawRight = viY < ycoordOfRectangle - miGapH_Px - miNumH_Px;

      mbMouseDrawWrong = viY > ycoordOfRectangle + miBoxH_Px + miGapH_Px + miNumH_Px;

      if (!mbMouseDrawRight && !mbMouseDrawWrong)
      {
        if (viY < ycoordOfRectangle + miBoxHHalf_Px) bFocusRDelay = true; else bFocusWDelay = true;
      }
      return new cMouseDownResult(jBoxAtMouse, bFocusRDelay, bFocusWDelay);
    }

    /// <summary>
    /// Records the pointer only while the left button is held during an arrow drag, returning true
    /// then; any other move clears the stored position, so a following MouseUp finds no target.
    /// </summary>
    public bool MouseMove(int viX, int viY, bool vbButtonLeft)
    {
      if (vbButtonLeft)
      {
        if (mbMouseDrawRight || mbMouseDrawWrong)
        {
          miMouseX_Px = viX;
          miMouseY_Px = viY;
          mbMouseMove = true;
          return true;
        }
      }

      miMouseX_Px = 0;
      miMouseY_Px = 0;

      return false;
    }

    /// <summary>
    /// Ends an arrow drag: a right arrow is accepted only onto a column after viCurBox, and a wrong
    /// arrow onto any column from 1 to the finished column. Other drops play the error sound; both
    /// draw flags are cleared every time, and the result holds -1 for the arrow that did not
    /// change.
    /// </summary>
    public cMouseUpResult MouseUp(cSession vSession, int viX, int viCurBox)
    {
      if (!mbMouseDrawRight && !mbMouseDrawWrong) return null;

      cMouseUpResult pMouseUpResult = null;

      // Zero here means the pointer was never recorded during this drag, so no target is chosen.
      if (miMouseX_Px != 0)
      {
        int jBoxAtMouse = BoxOfMouseX(viX);

        if (jBoxAtMouse >= 0 && jBoxAtMouse <= miNBox + 1)
        {
          if (mbMouseDrawRight && jBoxAtMouse > viCurBox)
            pMouseUpResult = new cMouseUpResult(jBoxAtMouse, -1);
          else if (mbMouseDrawWrong && jBoxAtMouse != 0)
            pMouseUpResult = new cMouseUpResult(-1, jBoxAtMouse);
          else
            gM.AudioVideo.PlayErrorSound(vSession);
        }
      }

      mbMouseDrawRight = false;

      mbMouseDrawWrong = false;

      return pMouseUpResult;
    }

    /// <summary>
    /// X of the center of box viBox in the layout of the last Paint.
    /// </summary>
    public int TxtDelayLeft_px(int viBox)
    {
      return miBrdL_Px + viBox * miBoxAndGapW_Px + gV.HalfFloor(miBoxW_Px);
    }

    /// <summary>
    /// Bottom edge of the upper delay caption band, one gap above the box top.
    /// </summary>
    public int TxtRDelayBotton_px
    {
      get
      {
        return miBrdT_Px + miCanvasHHalf_Px - miBoxHHalf_Px - miGapH_Px;
      }
    }

    /// <summary>
    /// Top edge of the lower delay caption band, one gap below the box bottom.
    /// </summary>
    public int TxtWDelayTop_px
    {
      get
      {
        return miBrdT_Px + miCanvasHHalf_Px + miBoxHHalf_Px + miGapH_Px;
      }
    }

    /// <summary>
    /// Ends rubber-band drawing; later Paint calls draw the stored miRBox and miWBox arrows again.
    /// </summary>
    public void Refresh()
    {
      mbMouseMove = false;
    }

    /// <summary>
    /// Box pressed in MouseDown and, when the press hit the box itself, which of its two delays to
    /// focus.
    /// </summary>
    public class cMouseDownResult
    {
      public int NewBox { get; private set; }

      public bool FocusRDelay { get; private set; }

      public bool FocusWDelay { get; private set; }

      internal cMouseDownResult(int viNewBox, bool vbFocusRDelay = false, bool vbFocusWDelay = false)
      {
        NewBox = viNewBox;
        FocusRDelay = vbFocusRDelay;
        FocusWDelay = vbFocusWDelay;
      }
    }

    /// <summary>
    /// Target columns from MouseUp; -1 means that arrow did not change, which the Has properties
    /// test.
    /// </summary>
    public class cMouseUpResult
    {
      public int NewRBox { get; private set; }

      public int NewWBox { get; private set; }

      public bool HasNewRBox
      {
        get { return NewRBox >= 0; }
      }

      public bool HasNewWBox
      {
        get { return NewWBox >= 0; }
      }

      internal cMouseUpResult(int viNewRBox = -1, int viNewWBox = -1)
      {
        NewRBox = viNewRBox;
        NewWBox = viNewWBox;
      }
    }
  }
}
