/*
 * Holds an image as a flat, row-major array of colors and searches it for smaller pattern images.
 * The pixels are copied once, at construction, from a file, from a Bitmap or from a rectangle of
 * another analyzer, or they are all set to white. After that, every read and match goes through
 * the array, and the Bitmap is rebuilt only when CreateBitmap is called. Find slides the pattern
 * over every offset where it fits and calls ContainsAt there. ContainsAt may first test the
 * pattern's cached first non-white pixel, then compares all pixels with PixelMatch's tolerance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Vok.Core.Course
{
  internal class cZBitmapAnalyzer
  {
    private Bitmap mbmpBitmap; // multidimensional arrays are slow
    private int miWidth;
    private int miHeight;
    /// <summary>
    /// Row-major layout: pixel (x, y) sits at x + miWidth * y, so in a 10-wide image (3, 2) is
    /// index 23.
    /// </summary>
    private System.Drawing.Color [] moPixel;
    /// <summary>
    /// Position of the first non-white pixel in row-major order, or -1, -1 when the image is all
    /// white; CalcFirstDefinedPixel fills it, and it is reused while mbFirstDefinedPixelValid is
    /// set.
    /// </summary>
    private int mjFirstDefinedPixelX;
    private int mjFirstDefinedPixelY;
    private bool mbFirstDefinedPixelValid;

    /// <summary>
    /// Blank white canvas with no Bitmap; Find returns null for it until CreateBitmap has built
    /// one.
    /// </summary>
    internal cZBitmapAnalyzer(int viWidth, int viHeight)
    {
      miWidth = viWidth;
      miHeight = viHeight;
      moPixel = new Color[miWidth * miHeight];
      // initialize as white
      for (int lj = 0; lj < miHeight; lj++)
      {
        int offs = miWidth * lj;
        for (int li = 0; li < miWidth; li++)
        {
          moPixel[offs + li] = Color.White;
        } // for
      } // for

    } // New

    /// <summary>
    /// Loads the image file and copies every pixel once, so later lookups avoid calling GetPixel
    /// again.
    /// </summary>
    internal cZBitmapAnalyzer(string vsPth)
    {
      mbmpBitmap = new Bitmap(vsPth);
      miWidth = mbmpBitmap.Width;
      miHeight = mbmpBitmap.Height;
      moPixel = new Color[miWidth * miHeight];
      // ACCESS IS SLOW
      for (int lj = 0; lj < miHeight; lj++)
      {
        int offs = miWidth * lj;
        for (int li = 0; li < miWidth; li++)
        {
          moPixel[offs + li] = mbmpBitmap.GetPixel(li, lj);
        } // for
      } // for
    } // New

    /// <summary>
    /// Keeps a reference to the caller's Bitmap rather than a copy, but the color array is a
    /// snapshot: drawing on the Bitmap afterwards is not seen by matching.
    /// </summary>
    internal cZBitmapAnalyzer(Bitmap vBitmap)
    {
      mbmpBitmap = vBitmap;
      miWidth = mbmpBitmap.Width;
      miHeight = mbmpBitmap.Height;
      moPixel = new Color[miWidth * miHeight];
      // ACCESS IS SLOW
      for (int lj = 0; lj < miHeight; lj++)
      {
        int offs = miWidth * lj;
        for (int li = 0; li < miWidth; li++)
        {
          moPixel[offs + li] = mbmpBitmap.GetPixel(li, lj);
        } // for
      } // for
    } // New

    /// <summary>
    /// Full-height vertical strip of vModel that starts at column vjXMin.
    /// </summary>
    internal cZBitmapAnalyzer(cZBitmapAnalyzer vModel, int vjXMin, int viWidth)
      : this(vModel, vjXMin, 0, viWidth, vModel.miHeight)
    {
    } // New

    internal cZBitmapAnalyzer(cZBitmapAnalyzer vModel, int vjXMin, int vjYMin, int viWidth, int viHeight)
    {
      // create sub-bitmap ana as rectangle in  vModel
      int lXMin = gV.MinMaxInt(vjXMin, 0, vModel.miWidth - 1);
      int lYMin = gV.MinMaxInt(vjYMin, 0, vModel.miHeight - 1);
      int lXMax = gV.MinMaxInt(lXMin + viWidth - 1, 0, vModel.miWidth - 1);
      int lYMax = gV.MinMaxInt(lYMin + viHeight - 1, 0, vModel.miHeight - 1);
      // Bounds are inclusive, hence the +1: columns 10 to 19 give a width of 10.
      miWidth = lXMax - lXMin + 1;
      miHeight = lYMax - lYMin + 1;
      // With no area left, the pixel array and the Bitmap stay unset.
      if (miWidth < 1 || miHeight < 1) return;

      mbmpBitmap = new Bitmap(miWidth, miHeight);
      moPixel = new Color[miWidth * miHeight];
      for (int j = 0; j < miHeight; j++)
      {
        int joffs = miWidth * j;
        // Row offset in the model, shifted by the rectangle's top; the column shift lXMin is added
        // per pixel below.
        int jModeloffs = vModel.miWidth * (j + lYMin);
        for (int i = 0; i < miWidth; i++)
        {
          Color lColor = vModel.moPixel[jModeloffs + i + lXMin];
          moPixel[joffs + i] = lColor;
          mbmpBitmap.SetPixel(i, j, lColor);
        } // for i
      } // for j

    } // New

    /// <summary>
    /// Rebuilds the Bitmap from the color array, which is needed after the blank constructor or
    /// after SetPixel, since SetPixel changes only the array. Pass false when the old Bitmap may
    /// still be used elsewhere, such as one handed to the constructor or read through Bitmap_.
    /// </summary>
    internal void CreateBitmap(bool vbMayDisposeOldBitmap)
    {
      if (vbMayDisposeOldBitmap && mbmpBitmap != null) mbmpBitmap.Dispose();
      mbmpBitmap = new Bitmap(miWidth, miHeight);
      for (int lj = 0; lj < miHeight; lj++)
      {
        int offs = miWidth * lj;
        for (int li = 0; li < miWidth; li++)
        {
          mbmpBitmap.SetPixel(li, lj, moPixel[offs + li]);
        } // for
      } // for
    } // CreateBitmap

    internal void Dispose()
    {
      mbmpBitmap.Dispose();
      moPixel = null;
    } // Dispose

    /// <summary>
    /// Scans the rows top to bottom, each one left to right, and stops at the first pixel that is
    /// not exactly opaque white. The valid flag caches the result, and SetPixel does not clear it.
    /// </summary>
    internal void CalcFirstDefinedPixel()
    {
      mbFirstDefinedPixelValid = true;
      for (int lj = 0; lj < miHeight; lj++)
      {
        for (int li = 0; li < miWidth; li++)
        {
          if (!PixelIsWhite(li, lj))
          {
            mjFirstDefinedPixelX = li;
            mjFirstDefinedPixelY = lj;
            return;
          } // if not white
        } // for
      } // for lj
      mjFirstDefinedPixelX = -1;
      mjFirstDefinedPixelY = -1;
    } // CalcFirstDefinedPixel

    internal bool PixelIsWhite(int vjX, int vjY)
    {
      // Compares all four ARGB components, so only fully opaque white counts; a white pixel with
      // lower alpha is treated as defined.
      Color lPixel = moPixel[vjX + miWidth * vjY];
      return ExactPixelMatch(lPixel, Color.White);
    } // PixelIsWhite

    internal Color GetPixel(int vjX, int vjY)
    {
      return moPixel[vjX + miWidth * vjY];
    } // GetPixel

    internal void SetPixel(int vjX, int vjY, Color voColor)
    {
      moPixel[vjX + miWidth * vjY] = voColor;
    } // SetPixel

    internal int Width { get { return miWidth; } }
    internal int Height { get { return miHeight; } }
    internal Bitmap Bitmap_ { get { return mbmpBitmap; } }

    internal Point[] Find(string vsBitmapPth)
    {
      cZBitmapAnalyzer lWinPattern = new cZBitmapAnalyzer(vsBitmapPth);
      Point[] ret = Find(lWinPattern);
      lWinPattern.Dispose();
      return ret;
    } // Find

    /// <summary>
    /// Returns null, not an empty array, when no position matches, when the pattern is larger than
    /// this image (the loops then do not run), or when either side has no Bitmap. Positions are
    /// top-left corners in row-major order, and overlapping matches are all reported.
    /// </summary>
    internal Point[] Find(cZBitmapAnalyzer vBitmap)
    {
      if (mbmpBitmap == null || vBitmap.mbmpBitmap == null) return null;

      List<Point> lPositions = null;

      // Upper bounds are inclusive, so the pattern may touch the right and bottom edges: a 5-wide
      // pattern in a 12-wide image is tried at x = 0 through 7.
      for (int j = 0; j <= miHeight - vBitmap.miHeight; j++)
      {
        for (int i = 0; i <= miWidth - vBitmap.miWidth; i++)
        {
          if (this.ContainsAt(i, j, vBitmap))
          {
            if (lPositions == null) lPositions = new List<Point>();
            lPositions.Add(new Point(i, j));
          } // if ContainsAtAll
        } // for i
      } // for j
      if (lPositions == null) return null;
      return lPositions.ToArray();

    } // Find

    /// <summary>
    /// The caller must keep the pattern inside this image at (vjX1, vjY1); the indexes are not
    /// range-checked here.
    /// </summary>
    internal bool ContainsAt(int vjX1, int vjY1, cZBitmapAnalyzer vBitmap)
    {
      if (!vBitmap.mbFirstDefinedPixelValid) vBitmap.CalcFirstDefinedPixel();
      // The pattern's first non-white pixel is compared before the full scan; when its column is
      // 0, or no such pixel exists (-1), this step is skipped and the full loop alone decides.
      if (vBitmap.mjFirstDefinedPixelX > 0)
      {
        int joffs = miWidth * (vjY1 + vBitmap.mjFirstDefinedPixelY);
        int jModeloffs = vBitmap.miWidth * vBitmap.mjFirstDefinedPixelY;
        if (!PixelMatch(moPixel[vjX1 + vBitmap.mjFirstDefinedPixelX + joffs],
          vBitmap.moPixel[vBitmap.mjFirstDefinedPixelX + jModeloffs])) return false;
      } // if mjFirstDefinedPixelX

      for (int j = 0; j < vBitmap.Height; j++)
      {
        int joffs = miWidth * (vjY1 + j);
        int jModeloffs = vBitmap.miWidth * j;
        for (int i = 0; i <= vBitmap.Width - 1; i++)
        {
          if (!PixelMatch(moPixel[vjX1 + i + joffs], vBitmap.moPixel[i + jModeloffs])) return false;
        } // for i
      } // for j
      return true;
    } // ContainsAt

    /// <summary>
    /// A transparent reference pixel is a wildcard that accepts any light pixel, with each channel
    /// at least 128. Otherwise each of R, G and B may differ by at most 24, and alpha is ignored:
    /// (200,100,50) matches (220,120,74), but a blue of 75 would not.
    /// </summary>
    internal static bool PixelMatch(Color vo1, Color vo2)
    {
      if (vo2.A == 0) // Pixel in reference bitmap is transparent; treat as wildcard
        return vo1.R >= 128 && vo1.G >= 128 && vo1.B >= 128;
      if (Math.Abs(vo1.R - vo2.R) > 24) return false;
      if (Math.Abs(vo1.G - vo2.G) > 24) return false;
      if (Math.Abs(vo1.B - vo2.B) > 24) return false;
      return true;
    } // PixelMatch

    internal static bool ExactPixelMatch(Color vo1, Color vo2)
    {
      return vo1.A == vo2.A && vo1.R == vo2.R && vo1.G == vo2.G && vo1.B == vo2.B;
    } // ExactPixelMatch

    // ======================================================================
    #region Paint

    // *****************************************************
    internal void Paint(Graphics g, int vjX, int vjY)
    // *****************************************************
    {
      // Draws only a light green rectangle of the image's size, not its pixels.
      g.FillRectangle(Brushes.LightGreen, vjX, vjY, miWidth, miHeight);
    } // Paint

    #endregion Paint

  } // cZBitmapAnalyzer

  internal class cZTagStat
  {
    internal cZTagStat()
    {
    } // New

  } // cZTagStat

} // namespace Vok.Core.Course
