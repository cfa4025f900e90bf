/*
 * Adapts a System.Drawing Graphics surface to the cGraphicsUI drawing calls, passing clears,
 * rectangles, images and text straight to the wrapped surface. Pens and solid brushes are cached
 * per colour in two lists and reused by later calls until DisposePensAndBrushes disposes and
 * empties both lists. A caller asking for immediate disposal gets a new object that never enters
 * the cache and is disposed right after its one draw.
 */
using Vok.Core;
using Vok.Core.UI;
using System.Collections.Generic;
using System.Drawing;

namespace Vok.GUI.Win
{
  class cGraphicsWin : cGraphicsUI
  {
    internal Graphics mGraphics;
    /// <summary>
    /// Cache of pens handed out so far, searched by colour in GetPen; the same pattern holds for
    /// the brushes below.
    /// </summary>
    List<Pen> mPens = new List<Pen>();
    List<SolidBrush> mSolidBrushes = new List<SolidBrush>();

    internal cGraphicsWin(Graphics vGraphics)
    {
      mGraphics = vGraphics;
    }

    protected override void Clear(Color voColor)
    {
      mGraphics.Clear(voColor);
    }

    protected override void DrawRectangle(Color voColor, float vfX, float vfY, float vfWidth, float vfHeight,
      bool vbDisposePenImmediately = false)
    {
      Pen oPen = GetPen(voColor, vbDisposePenImmediately);
      mGraphics.DrawRectangle(oPen, vfX, vfY, vfWidth, vfHeight);
      if (vbDisposePenImmediately)
      {
        oPen.Dispose();
      }
    }

    protected override void FillRectangle(Color voColor, float vfX, float vfY, float vfWidth, float vfHeight,
      bool vbDisposeBrushImmediately = false)
    {
      SolidBrush oBrush = GetSolidBrush(voColor, vbDisposeBrushImmediately);
      mGraphics.FillRectangle(oBrush, vfX, vfY, vfWidth, vfHeight);
      if (vbDisposeBrushImmediately)
      {
        oBrush.Dispose();
      }
    }

    protected override void DrawImage(Image vimg, float vfX, float vfY, float vfWidth, float vfHeight)
    {
      // The interpolation mode is set before every image draw, so the global setting holds
      // whatever mode the surface had before.
      mGraphics.InterpolationMode = gM.meDRAW_IMAGE_INTERPOLATION_MODE;
      mGraphics.DrawImage(vimg, vfX, vfY, vfWidth, vfHeight);
    }

    protected override void DrawText(cTextRenderer vTextRenderer, int viX, int viY, Color voText)
    {
      vTextRenderer.DrawText(mGraphics, viX, viY, voText);
    }

    protected override void DrawText(cTextRenderer vTextRenderer, string vsText, int viX, int viY, Color voText)
    {
      vTextRenderer.DrawText(mGraphics, vsText, viX, viY, voText);
    }

    /// <summary>
    /// Disposes every cached pen and brush and empties both lists, so a pen or brush returned
    /// earlier must not be used after this call.
    /// </summary>
    protected override void DisposePensAndBrushes()
    {
      if (mPens != null)
      {
        foreach (Pen open in mPens)
        {
          open.Dispose();
        }
        mPens.Clear();
      }
      if (mSolidBrushes != null)
      {
        foreach (SolidBrush osolidBrush in mSolidBrushes)
        {
          osolidBrush.Dispose();
        }
        mSolidBrushes.Clear();
      }
    }

    Pen GetPen(Color voColor, bool vbDisposeImmediately)
    {
      // Not cached: the caller disposes it right after drawing.
      if (vbDisposeImmediately) return new Pen(voColor);
      if (mPens == null)
      {
        mPens = new List<Pen>();
      }
      else
      {
        // Searches newest first and matches with Color equality, which also compares how the
        // colour was made, so Color.Red and Color.FromArgb(255, 0, 0) get two separate cached
        // pens.
        for (int i = mPens.Count - 1; i >= 0; i--)
        {
          if (mPens[i].Color == voColor) return mPens[i];
        }
      }
      Pen oPen = new Pen(voColor);
      mPens.Add(oPen);
      return oPen;
    }

    SolidBrush GetSolidBrush(Color voColor, bool vbDisposeImmediately)
    {
      if (vbDisposeImmediately) return new SolidBrush(voColor);
      if (mSolidBrushes == null)
      {
        mSolidBrushes = new List<SolidBrush>();
      }
      else
      {
        for (int i = mSolidBrushes.Count - 1; i >= 0; i--)
        {
          if (mSolidBrushes[i].Color == voColor) return mSolidBrushes[i];
        }
      }
      SolidBrush oBrush = new SolidBrush(voColor);
      mSolidBrushes.Add(oBrush);
      return oBrush;
    }
  }
}
