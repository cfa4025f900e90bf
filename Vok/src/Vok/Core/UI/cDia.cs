/*
 * Draws a chart whose data are binned into one slot per horizontal pixel column of a data area
 * inside the canvas. Three parallel arrays hold, per column, the raw X value, the Y value used for
 * hit testing and the curve value that is transformed and drawn; mfNULL marks an empty slot.
 * SetCanvasSize must run before data are added, because until then the data width is 0 and every
 * SetData call is rejected. A typical sequence is SetCanvasSize, ClearValues, SetData or
 * SetDataAdd, optional curve transforms (MoveCurveYBy, MergeData, DeriveValues, BlurCurve),
 * SelectSkalY, and then one Paint method, which draws both axes and the curve.
 */
using System;
using System.Drawing;

namespace Vok.Core.UI
{
  internal class cDia
  {
    internal enum nSkalXType
    {
      Perc,
      Num,
      Date
    }

    /// <summary>
    /// Sentinel for an empty column in all three arrays; every reader compares against it before
    /// using a value.
    /// </summary>
    const float mfNULL = -3.402823E+38f;
    private cDia.nSkalXType meSkalXType;
    private double mdOriginX_1;
    private double mdOriginY_1;
    private double mdDataWidth_1;
    private double mdDataHeight_1;
    private double mdBlurFac_1;
    /// <summary>
    /// mfDataX keeps the X value that landed in each column; mfDataY keeps the Y used by
    /// FindClosestDataEntry and MergeData.
    /// </summary>
    private float[] mfDataX;
    private float[] mfDataY;
    /// <summary>
    /// mfCurve starts equal to mfDataY, but the transforms change it and it is what the Paint
    /// methods draw.
    /// </summary>
    private float[] mfCurve;

    private float mfYSkalFrom;

    /// <summary>
    /// All pixel geometry below is derived by SetCanvasSize from the canvas size and the fractional
    /// constructor arguments.
    /// </summary>
    private int miCanvasWidth_px;
    private int miCanvasHeight_px;
    private int miDataWidth_px;
    private int miDataHeight_px;
    private int miOffsetX_px;
    private int miOffsetY_px;
    /// <summary>
    /// Blur offsets are in columns relative to a data column and may be negative; RefreshBlurRange
    /// sets them.
    /// </summary>
    private int miBlurMin_px;
    private int miBlurMax_px;

    private cDiaSkalX mSkalX = new cDiaSkalX(-0.5f, 95.5f, 5f, 20f, 1d);
    private cDiaSkalY mSkalY = new cDiaSkalY(120, 5, 25);
    private cTextRenderer mTextRenderer = new cTextRenderer(1f, 1f);

    internal int BlurRange_px
    {
      get { return miBlurMax_px - miBlurMin_px; }
    }

    /// <summary>
    /// Valid columns run from 0 to miDataWidth_px - 1.
    /// </summary>
    internal bool ContainsPix(int vjPix)
    {
      return (vjPix >= 0) && (vjPix < miDataWidth_px);
    }
    private int ValidPix(int vjPix)
    {
      return gV.MinMaxInt(vjPix, 0, miDataWidth_px - 1);
    }
    /// <summary>
    /// Converts a client X coordinate into a data-column index, which may lie outside the data
    /// area.
    /// </summary>
    internal int PixOfClientX(int vjX)
    {
      return vjX - miOffsetX_px;
    }
    private int PixOfDataX(float vfData)
    {
      // Convert.ToInt32 rounds to the nearest column, e.g. a value 2.4 units above the scale
      // minimum at 0.24 units per column lands in column 10; a null value maps to column 0.
      return (vfData == mfNULL) ? 0 : Convert.ToInt32((vfData - mSkalX.Min) / DataXPerPix);
    }
    private int PixOfDataY(float vfData)
    {
      // The result is the height in pixels above the baseline; the drawing code subtracts it from
      // miOffsetY_px because screen Y grows downward.
      return (vfData == mfNULL) ? 0 : Convert.ToInt32((vfData - mSkalY.Min) / DataYPerPix);
    }

    internal float DataXPerPix
    {
      // With the default scale range of 96 and a data width of 401 px, one column covers 0.24 data
      // units.
      get { return mSkalX.Range / (float)Math.Max(miDataWidth_px - 1, 1); }
    }
    private float DataYPerPix
    {
      // A value a full Range above Min reaches miDataHeight_px, the top of the data area.
      get { return mSkalY.Range / (float)miDataHeight_px; }
    }

    internal bool IsDataDefinedAtPix(int vjPix)
    {
      // These accessors do not check bounds, so callers pass only columns for which ContainsPix is
      // true.
      return (mfDataX[vjPix] != mfNULL);
    }

    internal float DataXAtPix(int vjPix)
    {
      return mfDataX[vjPix];
    }
    internal float DataYAtPix(int vjPix)
    {
      return mfDataY[vjPix];
    }

    private cDia()
    {
    }
    internal cDia(
      nSkalXType veSkalXType,
      double vdOriginX_1 = 0.15, double vdOriginY_1 = 0.82, double vdDataWidth_1 = 0.83, double vdDataHeight_1 = 0.80,
      double vdBlurFac_1 = 1.0)
    {
      // The fractions give the data area's left edge, baseline, width and height relative to the
      // canvas, and a factor that scales the blur range.
      meSkalXType = veSkalXType;

      mdOriginX_1 = vdOriginX_1;
      mdOriginY_1 = vdOriginY_1;
      mdDataWidth_1 = vdDataWidth_1;
      mdDataHeight_1 = vdDataHeight_1;
      mdBlurFac_1 = vdBlurFac_1;

      // One-element placeholders that hold mfNULL until SetCanvasSize allocates one slot per
      // column.
      mfDataX = new float[] { mfNULL };
      mfDataY = new float[] { mfNULL };
      mfCurve = new float[] { mfNULL };

      mTextRenderer.Font = gV.NewSecureFont("Arial", 8.25f);
    }
    internal void Dispose_UNUSED()
    {
      mTextRenderer.Dispose();
    }

    /// <summary>
    /// Example: a 500 x 300 canvas with the default fractions gives offset X 75, baseline Y 246,
    /// data width 415 + 1 = 416 columns and data height 240.
    /// </summary>
    internal void SetCanvasSize(Size vsizPicClientSize)
    {
      miCanvasWidth_px = vsizPicClientSize.Width;
      miCanvasHeight_px = vsizPicClientSize.Height;

      miOffsetX_px = Convert.ToInt32(mdOriginX_1 * miCanvasWidth_px);
      miOffsetY_px = Convert.ToInt32(mdOriginY_1 * miCanvasHeight_px);
      miDataWidth_px = Convert.ToInt32(mdDataWidth_1 * miCanvasWidth_px) + 1;
      miDataHeight_px = Convert.ToInt32(mdDataHeight_1 * miCanvasHeight_px);
      // The arrays only grow, and only growing clears them; after a shrink, the old values stay
      // and every loop stops at miDataWidth_px.
      if (mfDataX.Length < miDataWidth_px)
      {
        mfDataX = new float[miDataWidth_px];
        mfDataY = new float[miDataWidth_px];
        mfCurve = new float[miDataWidth_px];
        ClearValues();
      }

      // The blur range depends on the data width, so it has to be recomputed after every resize.
      RefreshBlurRange();
    }

    internal cDiaSkalX SkalX
    {
      set
      {
        // Only the X scale affects blur, so the SkalY setter has no refresh.
        mSkalX = value;
        RefreshBlurRange();
      }
      get { return mSkalX; }
    }
    internal cDiaSkalY SkalY
    {
      set { mSkalY = value; }
      get { return mSkalY; }
    }

    /// <summary>
    /// Returns a rounded-down start value for the Y axis: it keeps the first jShortenBy characters
    /// of the start's string form and pads with zeros back to the original length.
    /// </summary>
    internal float SuggestedYSkalStart(float vfDataYStart, float vfDataYMax)
    {
      // A zero start needs no rounding.
      if (vfDataYStart == 0)
      {
        return 0;
      }

      int jStart = (int)vfDataYStart;
      string sStart = gV.DataStr(jStart);
      int jMax = (int)vfDataYMax;
      int jLenStart = sStart.Length;
      int jShortenBy = 1;
      // Only when start and max have equally long string forms does the kept prefix depend on the
      // spread max - start; otherwise only the first character is kept.
      if (sStart.Length == gV.DataStr(jMax).Length)
      {
        jShortenBy = jLenStart - gV.DataStr(gV.DivFloor(jMax - jStart, 10)).Length;
      }
      int jZeros = jLenStart - jShortenBy;

      return gV.DataInt(gV.SecureLeft(sStart, jShortenBy) + new string('0', jZeros), 0);
    }

    internal float YSkalFrom
    {
      get { return mfYSkalFrom; }
      set { mfYSkalFrom = value; }
    }

    /// <summary>
    /// Turns the scale's fractional blur bounds into column offsets. Example: 416 columns with
    /// bounds -0.01 and 0.01 and factor 1 give -4 and 4; sorting keeps min &lt;= max.
    /// </summary>
    private void RefreshBlurRange()
    {
      int jMin0 = Convert.ToInt32(miDataWidth_px * mSkalX.BlurMin_1 * mdBlurFac_1);
      int jMax0 = Convert.ToInt32(miDataWidth_px * mSkalX.BlurMax_1 * mdBlurFac_1);
      miBlurMin_px = Math.Min(jMin0, jMax0);
      miBlurMax_px = Math.Max(jMin0, jMax0);
    }
    /// <summary>
    /// Clears the whole allocated length, which can be larger than the current data width.
    /// </summary>
    internal void ClearValues()
    {
      for (int i = 0; i <= mfDataX.GetUpperBound(0); i++)
      {
        mfDataX[i] = mfNULL;
        mfDataY[i] = mfNULL;
        mfCurve[i] = mfNULL;
      }
    }
    /// <summary>
    /// A later value in the same column overwrites the earlier one; false means the X value lies
    /// outside the data area.
    /// </summary>
    internal bool SetData(float vfDataX, float vfDataY)
    {
      int jPix = PixOfDataX(vfDataX);
      if (!ContainsPix(jPix))
      {
        return false;
      }

      mfDataX[jPix] = vfDataX;
      mfDataY[jPix] = vfDataY;
      mfCurve[jPix] = vfDataY;

      return true;
    }
    /// <summary>
    /// Sums the Y of every value falling into one column; the column keeps the X of the last value
    /// added.
    /// </summary>
    internal bool SetDataAdd(float vfDataX, float vfDataYAdd)
    {
      int jPix = PixOfDataX(vfDataX);
      if (!ContainsPix(jPix))
      {
        return false;
      }

      if (mfDataX[jPix] == mfNULL)
      {
        mfDataX[jPix] = vfDataX;
        mfDataY[jPix] = vfDataYAdd;
        mfCurve[jPix] = vfDataYAdd;
      }
      else
      {
        mfDataX[jPix] = vfDataX;
        mfDataY[jPix] += vfDataYAdd;
        mfCurve[jPix] += vfDataYAdd;
      }

      return true;
    }
    /// <summary>
    /// Shifts only the drawn curve, not mfDataY. An empty column 0 is seeded first, so with start 0
    /// and a shift of 5 it becomes 5.
    /// </summary>
    internal void MoveCurveYBy(float vfDataAddY, float vfStartValueAtPix0 = 0)
    {
      if (mfCurve[0] == mfNULL)
      {
        mfCurve[0] = vfStartValueAtPix0;
      }

      for (int jPix = 0; jPix < miDataWidth_px; jPix++)
      {
        if (mfCurve[jPix] != mfNULL)
        {
          mfCurve[jPix] += vfDataAddY;
        }
      }
    }
    /// <summary>
    /// Walks whole X units down from viDataXMax to viDataXMin, or to the scale minimum, copying the
    /// curve value at the max column into each column visited. It then gives every column of the
    /// run the same mfDataX and the same Y, so PaintMergedBars can draw the run as one bar.
    /// </summary>
    internal void MergeData(int viDataXMin, int viDataXMax, float vfNewDataXValue)
    {
      if (!mSkalX.IsDataXVisible(viDataXMax))
      {
        return;
      }

      int jPixMax = PixOfDataX(viDataXMax);
      if (!ContainsPix(jPixMax))
      {
        return;
      }

      // If several columns fall within one X unit, the walk writes the curve of only one column
      // per unit, but the second loop writes data to every column between jPixMin and jPixMax.
      float fSum = mfCurve[jPixMax];
      int j = viDataXMax;
      int jPixMin = jPixMax;
      while (true)
      {
        int jPix = PixOfDataX(j);
        // A negative column means the walk has gone below the data area.
        if (jPix < 0)
        {
          break;
        }

        jPixMin = jPix;
        mfCurve[jPix] = fSum;
        j = j - 1;
        if ((j < viDataXMin) || (j < mSkalX.Min))
        {
          break;
        }
      }

      for (int jPix = jPixMin; jPix <= jPixMax; jPix++)
      {
        // An empty max column leaves nothing to merge, so the run's data are cleared and the case
        // is reported.
        if (fSum == mfNULL)
        {
          gM.UnexpectedCase();

          mfDataX[jPix] = mfNULL;
          mfDataY[jPix] = mfNULL;
        }
        else
        {
          mfDataX[jPix] = vfNewDataXValue;
          mfDataY[jPix] = fSum;
        }
      }

    }
    /// <summary>
    /// Turns a running total into per-column differences. Example: start 10 with curve 12, empty,
    /// 15 gives 2, empty, 3; empty columns neither reset the previous value nor receive a
    /// difference.
    /// </summary>
    internal void DeriveValues(float vfStartValue)
    {
      float fPrevValue = vfStartValue;
      for (int jPix = 0; jPix < miDataWidth_px; jPix++)
      {
        if (mfCurve[jPix] != mfNULL)
        {
          float fDif = mfCurve[jPix] - fPrevValue;
          fPrevValue = mfCurve[jPix];
          mfCurve[jPix] = fDif;
          mfDataY[jPix] = fDif;
        }
      }

    }

    /// <summary>
    /// Takes the first candidate scale, in the order SkalsY yields them, that no curve value
    /// exceeds; if none fits, the last scale is used.
    /// </summary>
    internal void SelectSkalY(cDiaSkals vDiaSkals, bool vbSkipFirstSkal = true)
    {
      cDiaSkalY oSkalBest = vDiaSkals.LastSkalY;
      foreach (cDiaSkalY oSkal in vDiaSkals.SkalsY)
      {
        if (vbSkipFirstSkal && (oSkal == vDiaSkals.ValidSkalY(0))) // erster Wert ist immer Null
        {
          continue;
        }

        int jCount = 0;
        for (int jPix = 0; jPix < miDataWidth_px; jPix++)
        {
          float fVal = mfCurve[jPix];
          if ((fVal != mfNULL) && (fVal > oSkal.Max))
          {
            jCount++;
          }
        }

        // With a share of 0, a scale fits only if not even one column lies above its Max.
        const float MAX_PERC = 0.00f;
        if (jCount <= (miDataWidth_px * MAX_PERC))
        {
          oSkalBest = oSkal;
          break;
        }
      }
      SkalY = oSkalBest;
    }

    /// <summary>
    /// Spreads each non-zero column over the columns from jPix + miBlurMin_px to jPix +
    /// miBlurMax_px, weighted by a raised cosine that is 0 at both ends and 1 in the middle, and
    /// sums overlapping contributions.
    /// </summary>
    internal void BlurCurve()
    {
      if (miBlurMax_px <= miBlurMin_px)
      {
        return;
      }

      // Example: offsets -4 and 4 give 9 weights, 0, 0.146, 0.5, 0.854, 1, 0.854, 0.5, 0.146, 0;
      // these sum to 4 and are not normalised.
      int jDim = miBlurMax_px - miBlurMin_px + 1;

      double dRange = (double)(miBlurMax_px - miBlurMin_px);
      double[] aBlurData = new double[jDim];
      for (int j = 0; j < jDim; j++)
      {
        double dX = (double)j / dRange;
        double dBlurVal = (1.0 - Math.Cos(2.0 * Math.PI * dX)) / 2.0; // Kosinusfunktion von 0 bis 1
        aBlurData[j] = dBlurVal;
      }

      float[] fBlurCurve = new float[miDataWidth_px];
      for (int jPix = 0; jPix < miDataWidth_px; jPix++)
      {
        fBlurCurve[jPix] = mfNULL;
      }

      for (int jPix = 0; jPix < miDataWidth_px; jPix++)
      {
        float fValue = mfCurve[jPix];
        // Zero and empty columns contribute nothing; columns that nothing reaches stay mfNULL.
        if ((fValue == mfNULL) || (fValue == 0))
        {
          continue;
        }

        // Near the edges the spread is cut off at the data area, not folded back.
        int jMin = ValidPix(jPix + miBlurMin_px);
        int jMax = ValidPix(jPix + miBlurMax_px);
        for (int jPix2 = jMin; jPix2 <= jMax; jPix2++)
        {
          // jPix2 - jPix - miBlurMin_px runs from 0 to jDim - 1 over the unclipped range, so the
          // cut-off range stays inside aBlurData.
          double dValue = aBlurData[jPix2 - jPix - miBlurMin_px];
          fBlurCurve[jPix2] = (fBlurCurve[jPix2] == mfNULL ? 0 : fBlurCurve[jPix2]) + (float)(dValue * fValue);
        }
      }

      // Copies only the data width, so slots beyond it keep their old values.
      Array.Copy(fBlurCurve, mfCurve, miDataWidth_px);
    }

    /// <summary>
    /// Returns the column itself if it has a Y value; otherwise it searches outward one step at a
    /// time, trying the lower side first at each distance. It returns -1 if nothing is found.
    /// </summary>
    internal int FindClosestDataEntry(int vjPix, bool vbBarStyle = false, int viBarWidth = 0)
    {
      if (!ContainsPix(vjPix))
      {
        return -1;
      }

      if (mfDataY[vjPix] != mfNULL)
      {
        return vjPix;
      }

      int jPixDown = 0;
      int jPixUp = 0;

      // In bar style the search window extends as far as the bar's blur width reaches; for narrow
      // bars it is widened to a minimum.
      if (vbBarStyle)
      {
        int jBlurDown = Math.Abs(miBlurMin_px);
        int jBlurUp = Math.Abs(miBlurMax_px);
        if (viBarWidth < 16)
        {
          // Stellen zwischen 0 und 16 sind für den Abstand des Maus-Events nicht relevant
          int jMin = gV.HalfFloor(16);
          jBlurDown = Math.Max(jBlurDown, jMin);
          jBlurUp = Math.Max(jBlurUp, jMin);
        }
        jPixDown = ValidPix(vjPix - jBlurDown);
        jPixUp = ValidPix(vjPix + jBlurUp);
      }
      else
      {
        // Without bar style the whole data width is searched.
        jPixDown = 0;
        jPixUp = miDataWidth_px - 1;
      }

      // The loop goes on while either side is still inside its window; each side checks its own
      // bounds before reading the array.
      for (int j1 = vjPix - 1, j2 = vjPix + 1; (j1 >= jPixDown) || (j2 <= jPixUp); j1--, j2++)
      {
        if ((j1 >= jPixDown) && (j1 < miDataWidth_px) && (mfDataY[j1] != mfNULL))
        {
          return j1;
        }
        if ((j2 >= 0) && (j2 <= jPixUp) && (mfDataY[j2] != mfNULL))
        {
          return j2;
        }
      }

      return -1;
    }

    /// <summary>
    /// Draws the X axis one pixel below the baseline, then short ticks from Skal1 every SkalDif and
    /// long labelled ticks from Num1 every NumDif. Each loop stops at the first position past the
    /// data width, so both steps must be positive for the loops to end.
    /// </summary>
    private void DrawSkalX( Graphics g, cColors vColors)
    {
      Pen penDiaSkal = new Pen(vColors.Col(cColors.nType.DiaCoor));
      Color oColText = vColors.Col(cColors.nType.DiaText);
      g.DrawLine(penDiaSkal, miOffsetX_px, miOffsetY_px + 1, miOffsetX_px + miDataWidth_px, miOffsetY_px + 1);

      float fSkalLin = mSkalX.Skal1;
      int jPixDia = 0;
      do
      {
        jPixDia = PixOfDataX(fSkalLin);
        if (jPixDia < miDataWidth_px)
        {
          g.DrawLine(penDiaSkal, miOffsetX_px + jPixDia, miOffsetY_px + 1, miOffsetX_px + jPixDia, miOffsetY_px + 1 + 4);
        }
        fSkalLin = fSkalLin + mSkalX.SkalDif;
      } while (jPixDia < miDataWidth_px);
      
      fSkalLin = mSkalX.Num1;
      do
      {
        jPixDia = PixOfDataX(fSkalLin);
        if (jPixDia < miDataWidth_px)
        {
          g.DrawLine(penDiaSkal, miOffsetX_px + jPixDia, miOffsetY_px + 1, miOffsetX_px + jPixDia, miOffsetY_px + 1 + 8);

          mTextRenderer.Text = SkalXText(fSkalLin);
          // The label is centred on its tick.
          mTextRenderer.DrawText(g, miOffsetX_px + jPixDia + 1 - gV.HalfFloor(mTextRenderer.Width()), miOffsetY_px + 12, oColText);
        }
        fSkalLin = fSkalLin + mSkalX.NumDif;
      } while (jPixDia < miDataWidth_px);

      penDiaSkal.Dispose();
    }

    /// <summary>
    /// For Date, X counts days back from today, with the floored scale Max as today; with Max 95.5,
    /// a value of 90 is five days ago.
    /// </summary>
    private string SkalXText(float vfSkalLin)
    {
      switch (meSkalXType)
      {
        case cDia.nSkalXType.Perc:
        {
          return gV.CultStr(Math.Floor(vfSkalLin)) + "%";
        }
        case cDia.nSkalXType.Num:
        {
          return gV.CultStr(Math.Floor(vfSkalLin));
        }
        case cDia.nSkalXType.Date:
        {
          DateTime oDat = DateTime.Now.AddDays(vfSkalLin - Math.Floor(mSkalX.Max));
          string sDat = gV.CultStr(oDat.Day) + "." + gV.CultStr(oDat.Month) + ".";
          // The year is added only when the scale spans more than 730 days.
          return (mSkalX.Range <= 730 ? sDat : sDat + gV.DataStrDigits(oDat.Year, 2));
        }
        default:
        {
          gM.UnexpectedCase();
          return "";
        }
      }
    }

    /// <summary>
    /// Draws the Y axis with short ticks, then long ticks, grid lines and labels. When mfYSkalFrom
    /// is set, labels start at the next multiple of NumDif and are placed relative to mfYSkalFrom;
    /// for example, 1230 with a step of 100 puts the first label, 1300, 70 units above the
    /// baseline.
    /// </summary>
    private void DrawSkalY( Graphics g, cColors vColors)
    {
      // y-Skala
      Pen penDiaSkal = new Pen(vColors.Col(cColors.nType.DiaCoor));
      Color oColText = vColors.Col(cColors.nType.DiaText);
      g.DrawLine(penDiaSkal, miOffsetX_px - 1, miOffsetY_px + 1, miOffsetX_px - 1, miOffsetY_px - miDataHeight_px);

      float fSkalLin = mSkalY.Skal1;
      int jPixDia = 0;
      do
      {
        jPixDia = PixOfDataY(fSkalLin);
        if (jPixDia <= miDataHeight_px)
        {
          g.DrawLine(penDiaSkal, miOffsetX_px - 1, miOffsetY_px - jPixDia, miOffsetX_px - 1 - 3, miOffsetY_px - jPixDia);
        }
        fSkalLin = fSkalLin + mSkalY.SkalDif;
      } while (jPixDia <= miDataHeight_px);
      
      if (mfYSkalFrom > 0)
      { // Werte fangen nicht bei Null an. Beschriftung erst ab vollstem Hundert etc.
        fSkalLin = mSkalY.NumDif * (float)System.Math.Ceiling((double)(mfYSkalFrom / mSkalY.NumDif));
      }
      else
      {
        fSkalLin = mSkalY.Num1;
      }

      do
      {
        jPixDia = PixOfDataY(fSkalLin-mfYSkalFrom);         // ---> Anzahl Pixel von NULL wegen Skalenbeschriftung
        if (jPixDia > miDataHeight_px)
        {
          break;
        }

        g.DrawLine(penDiaSkal, miOffsetX_px - 1, miOffsetY_px - jPixDia, miOffsetX_px - 1 - 7, miOffsetY_px - jPixDia);

        // Grid
        g.DrawLine(penDiaSkal, miOffsetX_px, miOffsetY_px - jPixDia, miOffsetX_px + miDataWidth_px, miOffsetY_px - jPixDia);

        double dSkalLin = fSkalLin;
        string sSkalText = null;
        // Multiples of a million are shown divided by a million with " M", and multiples of 1000
        // from 10000 up divided by 1000 with " T", so 25000 becomes 25 with " T" while 5000 stays
        // as it is.
        if ((dSkalLin > 0) && (dSkalLin % 1000000.0 == 0))
        {
          sSkalText = gV.CultStr(dSkalLin / 1000000.0) + " M";
        }
        else if ((dSkalLin >= 10000.0) && (dSkalLin % 1000.0 == 0))
        {
          sSkalText = gV.CultStr(dSkalLin / 1000.0) + " T";
        }
        else
        {
          sSkalText = gV.CultStr(dSkalLin);
        }
        mTextRenderer.Text = sSkalText;

        mTextRenderer.DrawText(g,
          miOffsetX_px - mTextRenderer.Width() - 12, 
          miOffsetY_px - jPixDia - gV.HalfFloor(mTextRenderer.Height()), 
          oColText);

        fSkalLin = fSkalLin + mSkalY.NumDif;
      } while (true);

      penDiaSkal.Dispose();
    }

    /// <summary>
    /// An average beyond the scale is pinned to Max, and the pen is disposed even if drawing
    /// throws.
    /// </summary>
    private void DrawAvg( Graphics g, float vfAvVal, cColors vColors)
    {
      Pen penDiaAvLine = new Pen(vColors.Col(cColors.nType.DiaLineAvg));
      try
      {
        vfAvVal = Math.Min(vfAvVal, mSkalX.Max);
        int jPixDia = PixOfDataX(vfAvVal);
        if (jPixDia < miDataWidth_px)
        {
          g.DrawLine(penDiaAvLine, miOffsetX_px + jPixDia, miOffsetY_px, miOffsetX_px + jPixDia, miOffsetY_px - miDataHeight_px);
        }
      }
      finally
      {
        penDiaAvLine.Dispose();
      }
    }

    /// <summary>
    /// Draws one vertical line per non-empty column, from the zero line to the curve value; the
    /// average line appears only for a non-zero average.
    /// </summary>
    internal void PaintMountain(Graphics g, cColors vColors, float vfAvVal = 0)
    {
      DrawSkalX( g, vColors);
      DrawSkalY( g, vColors);

      // Mountain
      Pen penDiaCurve = new Pen(vColors.Col(cColors.nType.DiaGraphEval));
      int jPixDia = PixOfDataY(0);
      for (int j = 0; j < miDataWidth_px; j++)
      {
        if (mfCurve[j] == mfNULL)
        {
          continue;
        }

        int jPixDiaY = PixOfDataY(mfCurve[j]);
        g.DrawLine(penDiaCurve, miOffsetX_px + j, miOffsetY_px - jPixDia, miOffsetX_px + j, miOffsetY_px - jPixDiaY);
      }
      penDiaCurve.Dispose();

      if (vfAvVal != 0)
      {
        DrawAvg( g, vfAvVal, vColors);
      }
    }

    /// <summary>
    /// Joins non-empty, non-zero columns with straight 3-pixel segments. Before the first value,
    /// the start X follows the skipped columns, so the first segment rises from the preceding
    /// column at column 0's level, which is the baseline when that column is empty. After it, gaps
    /// are bridged to the next value, and at the last column a level segment reaches the right
    /// edge.
    /// </summary>
    public void PaintCurve(Graphics g, cColors vColors)
    {
      DrawSkalX( g, vColors);
      DrawSkalY( g, vColors);

      // absolute curve
      Pen penDiaCurve = new Pen(vColors.Col(cColors.nType.DiaGraphUser), 3);

      int jPixDiaXOld_px = 0;
      int jPixDiaYOld_px = PixOfDataY(mfCurve[0]);

      bool bExtendOld1 = true;
      for (int jPix = 0; jPix < miDataWidth_px; jPix++)
      {
        int jPixDiaY_px = 0;
        float fCurveVal = mfCurve[jPix];
        bool b1 = fCurveVal == mfNULL;
        bool b2 = jPix == (miDataWidth_px - 1);
        // 0 -> 4.4.2013: Nullen sollten nicht gezeichnet werden. Ist besser gleich Pause bzw Unterbrechung   
        if (b1 || fCurveVal == 0.0f)
        {
          bool bExtendOld = bExtendOld1;
          if (bExtendOld)
          {
            jPixDiaXOld_px = jPix;
          }
          if (bExtendOld || !b2)
          {
            continue;
          }

          jPixDiaY_px = jPixDiaYOld_px;
        }
        else
        {
          jPixDiaY_px = PixOfDataY(fCurveVal);
        }

        g.DrawLine(penDiaCurve, miOffsetX_px + jPixDiaXOld_px, miOffsetY_px - jPixDiaYOld_px, miOffsetX_px + jPix, miOffsetY_px - jPixDiaY_px);

        jPixDiaXOld_px = jPix;
        jPixDiaYOld_px = jPixDiaY_px;

        bExtendOld1 = false;
      }

      penDiaCurve.Dispose();
    }

    /// <summary>
    /// Each non-zero column becomes its own bar, widened by the blur offsets.
    /// </summary>
    internal void PaintBars( Graphics g, cColors vColors, float vfAvVal = 0)
    {
      DrawSkalX( g, vColors);
      DrawSkalY( g, vColors);

      SolidBrush brDia = new SolidBrush(vColors.Col(cColors.nType.DiaGraphEval));

      for (int j = 0; j < miDataWidth_px; j++)
      {
        float fCurveVal = mfCurve[j];
        if ((fCurveVal == mfNULL) || (fCurveVal == 0))
        {
          continue;
        }

        PaintBar(g, brDia, j, j);
      }

      brDia.Dispose();

      if (vfAvVal != 0)
      {
        DrawAvg( g, vfAvVal, vColors);
      }
    }

    /// <summary>
    /// With vbMergedBars, consecutive non-zero columns sharing one mfDataX (as MergeData writes
    /// them) repaint a single bar from the run's first column, so the last column's height wins;
    /// otherwise each column is its own bar.
    /// </summary>
    public void PaintMergedBars( Graphics g, cColors vColors, bool vbMergedBars)
    {
      DrawSkalX( g, vColors);
      DrawSkalY( g, vColors);

      SolidBrush brDia = new SolidBrush(vColors.Col(cColors.nType.DiaGraphUser));

      bool bFirst = true;
      float fPrevDataX = mfNULL;
      int jPixStart = 0;
      for (int jPix = 0; jPix < miDataWidth_px; jPix++)
      {
        float fCurveVal = mfCurve[jPix];
        if (fCurveVal == mfNULL)
        {
          continue;  // filled with null in de/serialization at tipp log
        }
        float fDataX = mfDataX[jPix];
        if (fCurveVal != 0)
        {
          if (bFirst || (fDataX != fPrevDataX) || !vbMergedBars)
          {
            jPixStart = jPix;
            bFirst = false;
          }
          PaintBar(g, brDia, jPixStart, jPix);
        }

        // Zero columns still update fPrevDataX, so a zero inside a run does not split it.
        if (fDataX > mfNULL)
        {
          fPrevDataX = fDataX;
        }

      }

      brDia.Dispose();
    }

    /// <summary>
    /// Fills from the start column plus miBlurMin_px to the end column plus miBlurMax_px, with each
    /// edge passed through ValidPix, and from the zero line to the end column's curve value; +1
    /// includes both edge pixels.
    /// </summary>
    private void PaintBar(Graphics g, SolidBrush vbruDia, int vjBarStartPix, int vjBarEndPix)
    {
      int jPixXMin = ValidPix(vjBarStartPix + miBlurMin_px);
      int jPixXMax = ValidPix(vjBarEndPix + miBlurMax_px);

      int jPixYMin = PixOfDataY(0);
      int jPixYMax = PixOfDataY(mfCurve[vjBarEndPix]);

      // Negative values put the bar below the zero line; swapping keeps the rectangle's height
      // positive.
      if (jPixYMin > jPixYMax)
      {
        int jPixTemp = jPixYMin;
        jPixYMin = jPixYMax;
        jPixYMax = jPixTemp;
      }

      g.FillRectangle(vbruDia, miOffsetX_px + jPixXMin, miOffsetY_px - jPixYMax, jPixXMax - jPixXMin + 1, jPixYMax - jPixYMin + 1);
    }



  }
}
