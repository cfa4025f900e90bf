/*
 * Scans a time range of a WAV file in fixed steps and builds one cWavClick test per step: RMS
 * comes from the original samples, while amplitude span and a count of direction turns come from
 * the sharpened samples. A second pass gives each test the RMS and sample span averaged over its
 * non-overlapping neighbours inside a surround window, then calls CalcFilter. ClicksToCut gathers
 * the tests with CutSuggested set into cWavClicks groups of nearby starts. cWavClickView walks
 * those groups, keeps a zoom window centred on the current one, toggles each group's confirmation,
 * paints an overview and finally applies confirmed groups to a cWavSects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Vok.Core.Med.Wav;
using Vok.Core.UI;



namespace Vok.Core.Tools.Audio {
  /// <summary>
  /// Holds one test per step over a time range, plus the parameters needed later to paint them and
  /// to size cut ranges.
  /// </summary>
  internal class cWavClickGraph {
    /// <summary>
    /// Range the tests cover, in file seconds; the test at index i starts at mdFileTimeMin_sec + i
    /// * mdTestInterval_s.
    /// </summary>
    private double mdFileTimeMin_sec;
    private double mdFileTimeMax_sec;
    double mdTestInterval_s;
    double mdTestWidth_s;
    /// <summary>
    /// Test width rounded to whole samples, e.g. 0.001 s at 48000 samples per second gives 48.
    /// </summary>
    int miTestWidth_smp;
    /// <summary>
    /// Margins added before and after each click when a cut range is built, both here and in
    /// cWavClickView.Cut.
    /// </summary>
    internal double mdCutBefore_s;
    internal double mdCutAfter_s;
    /// <summary>
    /// Window around each test whose neighbours form its surrounding RMS and sample span.
    /// </summary>
    double mdSurroundBefore_s;
    double mdSurroundAfter_s;

    /// <summary>
    /// RMS of the whole file, used to turn the per-test factors into absolute amplitudes and back.
    /// </summary>
    double mdTotalRMS;

    /// <summary>
    /// One entry per step, in ascending start time.
    /// </summary>
    cWavClick[] mClickTest;
    int miClickTestCount;

    /// <summary>
    /// Set by Dispose so that the guarded methods report an unexpected case instead of reading the
    /// released tests.
    /// </summary>
    bool mbDisposed;

    /// <summary>
    /// Takes the range currently shown by the paint arguments.
    /// </summary>
    internal cWavClickGraph(cWavFile vWavFile, cWavPaintArgs vArgs, cWavFile vWavFileSharpened, double vdTestInterval_s = 0.0003628118, double vdTestWidth_s = 0.0007256236, double vdSURROUND_BEFORE_ms = 10, double vdSURROUND_AFTER_ms = 10, double vdCutBefore_ms = 1, double vdCutAfter_ms = 5, cProgressUI vProgress = null)
      : this(vWavFile, vArgs.FileTimeMin_sec, vArgs.FileTimeMax_sec, vWavFileSharpened, vdTestInterval_s, vdTestWidth_s, vdSURROUND_BEFORE_ms, vdSURROUND_AFTER_ms, vdCutBefore_ms, vdCutAfter_ms, vProgress) { }
    /// <summary>
    /// Covers the whole file, from 0 to its duration.
    /// </summary>
    internal cWavClickGraph(cWavFile vWavFile, cWavFile vWavFileSharpened, double vdTestInterval_s = 0.0003628118, double vdTestWidth_s = 0.0007256236, double vdSURROUND_BEFORE_ms = 10, double vdSURROUND_AFTER_ms = 10, double vdCutBefore_ms = 1, double vdCutAfter_ms = 5, cProgressUI vProgress = null)
      : this(vWavFile, 0.0, vWavFile.Duration, vWavFileSharpened, vdTestInterval_s, vdTestWidth_s, vdSURROUND_BEFORE_ms, vdSURROUND_AFTER_ms, vdCutBefore_ms, vdCutAfter_ms, vProgress) { }
    internal cWavClickGraph(cWavFile vWavFile, double vdFileTimeMin_sec, double vdFileTimeMax_sec, cWavFile vWavFileSharpened, double vdTestInterval_s = 0.0003628118, double vdTestWidth_s = 0.0007256236, double vdSURROUND_BEFORE_ms = 10, double vdSURROUND_AFTER_ms = 10, double vdCutBefore_ms = 1, double vdCutAfter_ms = 5, cProgressUI vProgress = null) {
      mdFileTimeMin_sec = vdFileTimeMin_sec;
      mdFileTimeMax_sec = vdFileTimeMax_sec;

      mdTestInterval_s = vdTestInterval_s;
      mdTestWidth_s = vdTestWidth_s;
      // Convert.ToInt32 rounds to the nearest integer, so the width in samples can differ slightly
      // from the width in seconds.
      miTestWidth_smp = Convert.ToInt32(vWavFile.miSamplesPerSec * vdTestWidth_s);

      // Millisecond arguments are stored as seconds so they can be compared with the test interval
      // and start times.
      mdSurroundBefore_s = vdSURROUND_BEFORE_ms / 1000;
      mdSurroundAfter_s = vdSURROUND_AFTER_ms / 1000;
      mdCutBefore_s = vdCutBefore_ms / 1000;
      mdCutAfter_s = vdCutAfter_ms / 1000;

      mdTotalRMS = vWavFile.RMS;

      // The range end is included, e.g. a range of 0 to 1 s with an interval of 0.25 s gives
      // floor(4) + 1 = 5 tests, starting at 0, 0.25, 0.5, 0.75 and 1.0.
      miClickTestCount = (int)Math.Floor((mdFileTimeMax_sec - mdFileTimeMin_sec) / mdTestInterval_s) + 1;
      // Time of the last progress update; the progress value is refreshed at most about every 100
      // ms, so the UI is not updated once per test.
      DateTime dZeitBisZumNaechstenFortschritt = DateTime.Now;
      mClickTest = new cWavClick[miClickTestCount];
      for (int i = 0; i < miClickTestCount; i++) {
        double dPos_s = mdFileTimeMin_sec + i * mdTestInterval_s;
        mClickTest[i] = CreateClickTest(vWavFile, dPos_s, vWavFileSharpened);
        if (vProgress != null) {
          if (DateTime.Now.Subtract(dZeitBisZumNaechstenFortschritt).TotalMilliseconds>100) {
            // Reported as a percentage of the tests built so far.
            vProgress.Value = i / (double)miClickTestCount * 100;
            dZeitBisZumNaechstenFortschritt = DateTime.Now;
          }
        }
      }

      // Runs only after every test exists, because each test reads neighbours that lie both before
      // and after it.
      for (int i = 0; i < miClickTestCount; i++) {
        cWavClick clk = mClickTest[i];
        // Surround window converted to steps, e.g. 10 ms with a 0.5 ms interval gives 20 steps on
        // each side.
        int jSurround_BEFORE = Convert.ToInt32(mdSurroundBefore_s / mdTestInterval_s);
        int jSurround_AFTER = Convert.ToInt32(mdSurroundAfter_s / mdTestInterval_s);
        double dSurrounding_RMS_ampMax = 0;
        double dSurrounding_SampleSpanSum_1 = 0;
        int jcSurrounding = 0;
        // The window is clamped to the array, so tests near either end have fewer neighbours on
        // that side.
        for (int j = Math.Max(i - jSurround_BEFORE, 0); j <= Math.Min(i + jSurround_AFTER, miClickTestCount - 1); j++) {
          cWavClick clkSurround = mClickTest[j];
          // Tests that overlap the current one, including the test itself, are skipped, so a click
          // does not raise its own surroundings.
          if (!clk.Overlaps(clkSurround, mdTestWidth_s)) {
            // mdBitRMSFac is relative to the file RMS; multiplying gives an absolute amplitude,
            // whose square is added up to form a mean square.
            double dAmp = clkSurround.mdBitRMSFac * mdTotalRMS;
            dSurrounding_RMS_ampMax += dAmp * dAmp;
            dSurrounding_SampleSpanSum_1 += clkSurround.mdSampleSpan_1;
            jcSurrounding++;
          }
        }

        // Root mean square of the neighbours, expressed again as a fraction of the file RMS.
        clk.mdSurroundingRMSFac = Math.Sqrt(dSurrounding_RMS_ampMax / jcSurrounding) / mdTotalRMS;
        clk.mdSurroundingSampleSpan = dSurrounding_SampleSpanSum_1 / jcSurrounding;

        // Called only after both surrounding values are set, since the filter is computed after
        // them.
        clk.CalcFilter();

      }
    }

    /// <summary>
    /// Releases the tests. ClickTestOfPosition then returns null, and the paint and create methods
    /// report an unexpected case.
    /// </summary>
    internal void Dispose() {
      mbDisposed = true;
      mClickTest = null;
    }

    /// <summary>
    /// Pixel width of one test interval at the current scale, never less than 1.
    /// </summary>
    int IntervalWidth_px(cWavPaintArgs vArgs) {
      return Math.Max(vArgs.PaintXOfFileTime(mdTestInterval_s) - vArgs.PaintXOfFileTime(0) + 1, 1);
    }

    private class cIntervalRange {
      internal int mjIntervalMin;
      internal int mjIntervalMax;

      internal cIntervalRange(int vjIntervalMin, int vjIntervalMax) {
        mjIntervalMin = vjIntervalMin;
        mjIntervalMax = vjIntervalMax;
      }
    }

    /// <summary>
    /// Converts the painted time range into test indices, clamped to the array. The maximum gets
    /// one extra step so that a test only partly in view is still painted, e.g. a view from 1.0 to
    /// 2.0 s with a 0.25 s interval gives indices 4 to 9.
    /// </summary>
    cIntervalRange PaintCalcIntervalRange(cWavPaintArgs vArgs) {
      int fMin = gV.MinMaxInt((int)Math.Floor((vArgs.FileTimeMin_sec - mdFileTimeMin_sec) / mdTestInterval_s), 0, miClickTestCount - 1);
      int fMax = (int)Math.Floor((vArgs.FileTimeMax_sec - mdFileTimeMin_sec) / mdTestInterval_s) + 1;

      fMax = gV.MinMaxInt(fMax, 0, miClickTestCount - 1);
      return new cIntervalRange(fMin, fMax);
    }

    /// <summary>
    /// Paints the highlighted group straight onto the graphics surface: a shaded cut area when the
    /// group is confirmed, then one bar per click.
    /// </summary>
    internal void PaintHighlight_UNUSED(Graphics g, cWavFile vWavFile , cWavPaintArgs vArgs, cWavClicks vHighlightClicks) {
      if (mbDisposed) {
        gM.UnexpectedCase("");
        return;
      }

      if (vHighlightClicks == null || vHighlightClicks.IsEmpty) return;

      Brush bru = null;
      if (vHighlightClicks.FirstItem.CutConfirmed) {
        int x1 = vArgs.PaintXOfFileTime(vHighlightClicks.FirstItem.mdStart_s - mdCutBefore_s);
        // The shaded area ends at the last click's start plus the test width plus the cut margin,
        // which matches the range that Cut removes.
        int x2 = vArgs.PaintXOfFileTime(vHighlightClicks.LastItem.mdStart_s + miTestWidth_smp / (double)vWavFile.miSamplesPerSec + mdCutAfter_s);

        g.FillRectangle(cWavClickView.mbruCutSuggestedOrConfirmedArea, x1, vArgs.PaintYMin_px, x2 - x1, vArgs.PaintHeight_px);

        bru = cWavClickView.mbruCutSuggestedOrConfirmedGroup;
      } else {
        bru = cWavClickView.mbruCutDeclinedGroup;
      }

      foreach (cWavClick clk in vHighlightClicks.mClicks) {
        int x1 = vArgs.PaintXOfFileTime(clk.mdStart_s);
        int x2 = vArgs.PaintXOfFileTime(clk.mdStart_s + miTestWidth_smp / (double)vWavFile.miSamplesPerSec);
        g.FillRectangle(bru, x1, vArgs.PaintYMin_px, x2 - x1, vArgs.PaintHeight_px);
      }
    }

    static cTextRenderer mTextRenderer = new cTextRenderer(gV.NewSecureFont("Arial", 8, FontStyle.Regular, GraphicsUnit.Point), 1, 1);

    /// <summary>
    /// Gives the same colours as the direct painting, but writes them into a per-column colour
    /// gradient. Returns null when disposed or when there is no highlight group.
    /// </summary>
    internal cWavPaintColGradient ToColGradient(Graphics g, cWavFile vWavFile, cWavPaintArgs vArgs, cWavClicks vHighlightClicks, Color voBack) {
      if (mbDisposed) {
        gM.UnexpectedCase("");
        return null;
      }
      
      if (vHighlightClicks == null || vHighlightClicks.IsEmpty) return null;

      cWavPaintColGradient cg = new cWavPaintColGradient(voBack, vArgs.PaintWidth_px + 1, vArgs.PaintXMin_px, vArgs.PaintYMin_px, vArgs.PaintHeight_px);

      // Despite its name, this holds the first item's CutConfirmed value; that item stands for the
      // whole group.
      bool bSuggested = vHighlightClicks.FirstItem.CutConfirmed;
      if (bSuggested) {
        int x1 = vArgs.PaintXOfFileTime(vHighlightClicks.FirstItem.mdStart_s - mdCutBefore_s);
        int x2 = vArgs.PaintXOfFileTime(vHighlightClicks.LastItem.mdStart_s + miTestWidth_smp / (double)vWavFile.miSamplesPerSec + mdCutAfter_s);
        cg.SetColor(cWavClickView.moCutSuggestedOrConfirmedArea, x1, x2 - x1);
      }

      Color bru = bSuggested ? cWavClickView.moCutSuggestedOrConfirmedGroup : cWavClickView.moCutDeclinedGroup;
      foreach (cWavClick clk in vHighlightClicks.mClicks) {
        int x1 = vArgs.PaintXOfFileTime(clk.mdStart_s);
        int x2 = vArgs.PaintXOfFileTime(clk.mdStart_s + miTestWidth_smp / (double)vWavFile.miSamplesPerSec);
        cg.SetColor(bru, x1, x2 - x1);
      }

      return cg;
    }

    /// <summary>
    /// Lets each visible test paint its own filter status, one interval wide.
    /// </summary>
    internal void PaintFilterStatus(Graphics g, cWavFile vWavFile, cWavPaintArgs vArgs, cWavClicks vHighlightClicks) {
      if (mbDisposed) {
        gM.UnexpectedCase("");
        return;
      }

      cIntervalRange intv = PaintCalcIntervalRange(vArgs);
      int jwIntervall = IntervalWidth_px(vArgs);
      for (int i = intv.mjIntervalMin; i <= intv.mjIntervalMax; i++) {
        cWavClick clk = mClickTest[i];
        clk.PaintFilterStatus(g, vArgs, jwIntervall);
      }
    }

    /// <summary>
    /// Builds one test starting at vdStart_sec. Samples from both files are normalised by the
    /// largest possible amplitude. RMS is taken from the original samples, while min, max and turns
    /// are taken from the sharpened ones.
    /// </summary>
    internal cWavClick CreateClickTest(cWavFile vWavFile, double vdStart_sec, cWavFile vWavFileSharpened) {
      if (mbDisposed) {
        gM.UnexpectedCase("");
        return null;
      }

      // Start sample, rounded from seconds.
      int jz = Convert.ToInt32(vdStart_sec * vWavFile.miSamplesPerSec);
      // jcTest is the last offset read, so at most miTestWidth_smp samples are read, and fewer
      // near the end of the file.
      int jcTest = Math.Min(miTestWidth_smp - 1, vWavFile.miSampleMax - jz);

      int ampMax = vWavFile.MaxPossibleAmp;
      double[] ampOrg = new double[jcTest + 1];
      double[] amp = new double[jcTest + 1];
      for (int i = 0; i <= jcTest; i++) {
        ampOrg[i] = vWavFile.GetSample(jz + i) / (double)ampMax;
        amp[i] = vWavFileSharpened.GetSample(jz + i) / (double)ampMax;
      }

      double dSum = 0;
      double dAmpMin = double.MaxValue;
      double dAmpMax = double.MinValue;

      double dAmpSmooth = 0;

      for (int i = 0; i <= jcTest; i++) {
        double dAmp = ampOrg[i];

        dSum += dAmp * dAmp;

        dAmpSmooth = amp[i];

        dAmpMin = Math.Min(dAmpMin, dAmpSmooth);
        dAmpMax = Math.Max(dAmpMax, dAmpSmooth);
      }

      double dAmpSpan = 0;
      // When no sample was read, min keeps its start value and the span stays 0.
      if (dAmpMin < double.MaxValue) dAmpSpan = dAmpMax - dAmpMin;


      // Divides by the full test width, not by the number of samples read, so a window cut short
      // at the file end gets a lower RMS.
      dSum /= miTestWidth_smp;

      if (dSum > 0) dSum = Math.Sqrt(dSum);

      // Turn counting follows the sharpened curve. UseDefault lasts until the first change of
      // direction, True is set while the curve rises, and False while it falls.
      double dTurnThreshold = 0.0008;
      int jcTurns = 0;
      gV.nTriState bAmpSmallerThenBefore = gV.nTriState.UseDefault;
      double dAmpBefore = amp.Length > 0 ? amp[0] : 0;
      double dAmpTurnOfLastTurn = 0;
      double dAmpTurnOfMinLastTurn = 0;

      for (int i = 1; i <= jcTest; i++) {
        dAmpSmooth = amp[i];

        switch (bAmpSmallerThenBefore) {
          case gV.nTriState.UseDefault:
            if (dAmpSmooth > dAmpBefore) {
              dAmpTurnOfMinLastTurn = dAmpBefore;
              bAmpSmallerThenBefore = gV.nTriState.True;
            } else if (dAmpSmooth < dAmpBefore) {
              dAmpTurnOfLastTurn = dAmpBefore;
              bAmpSmallerThenBefore = gV.nTriState.False;
            }
            break;
          case gV.nTriState.True:
            if (!(dAmpSmooth >= dAmpBefore)) {
              // A peak counts as a turn only if it lies more than the threshold above the last
              // counted trough. Otherwise the count drops by one, never below zero. For example, a
              // trough at 0.0100 with a peak at 0.0105 lowers the count, while a peak at 0.0110
              // raises it and becomes the new reference.
              if (dAmpBefore - dAmpTurnOfMinLastTurn > dTurnThreshold) {
                dAmpTurnOfLastTurn = dAmpBefore;
                jcTurns++;
              } else if (jcTurns > 0) {
                jcTurns--;
              }
              bAmpSmallerThenBefore = gV.nTriState.False;
            }
            break;
          case gV.nTriState.False:
            // Mirror of the peak case: a trough counts only if it lies more than the threshold
            // below the last counted peak. The reference is left unchanged when the trough is too
            // shallow.
            if (!(dAmpSmooth <= dAmpBefore)) {
              if (dAmpTurnOfLastTurn - dAmpBefore > dTurnThreshold) {
                dAmpTurnOfMinLastTurn = dAmpBefore;
                jcTurns++;
              } else if (jcTurns > 0) {
                jcTurns--;
              }
              bAmpSmallerThenBefore = gV.nTriState.True;
            }
            break;
        }
        dAmpBefore = dAmpSmooth;
      }

      // Passes the raw RMS and the file RMS; cWavClick derives its factor from them.
      return new cWavClick(vdStart_sec, dSum, mdTotalRMS, dAmpSpan, jcTurns);

    }

    /// <summary>
    /// Finds the test whose step contains the position, relative to the first test's start. For
    /// example, with the first start at 2.0 s and a 0.25 s interval, position 2.6 gives index 2.
    /// Returns null when disposed or out of range.
    /// </summary>
    internal cWavClick ClickTestOfPosition(double vdPosition_s) {
      if (mClickTest == null) {
        return null;
      }
      int i = (int)Math.Floor((vdPosition_s - mClickTest[0].mdStart_s) / mdTestInterval_s);
      if (i < 0 || i >= mClickTest.Length) {
        return null;
      }
      return mClickTest[i];
    }

    /// <summary>
    /// Groups the tests with CutSuggested set, in time order. A new group starts when a start lies
    /// more than 5.1 test widths after the previous suggested start. For example, with a 1 ms
    /// width, starts at 10.000, 10.004 and 10.020 s form two groups. Returns null instead of an
    /// empty array.
    /// </summary>
    internal cWavClicks[] ClicksToCut() {
      double dGroupThreshold_s = 5.1 * mdTestWidth_s;
      List<cWavClicks> lsClixLists = new List<cWavClicks>();
      int i = 0;
      cWavClicks clxLastList = null;
      while (i < mClickTest.Length) {
        cWavClick clk = mClickTest[i];
        if (!clk.CutSuggested) {
          i++;
          continue;
        }
        if (clxLastList == null || clk.mdStart_s - clxLastList.LastItem.mdStart_s > dGroupThreshold_s) {
          clxLastList = new cWavClicks();
          lsClixLists.Add(clxLastList);
        }
        clxLastList.Add(clk);
        i++;
      }

      return (lsClixLists.Count != 0) ? lsClixLists.ToArray() : null; 
    }

    internal double TestWidth_s {
      get { return mdTestWidth_s; }
    }

    internal double TotalRMS_UNUSED {
      get { return mdTotalRMS; }
    }
  }

  /// <summary>
  /// Time-ordered group of clicks that are cut or declined together. Add ignores null. FirstItem
  /// and LastItem return null when the group is empty, and the position properties return -1.
  /// </summary>
  public class cWavClicks {
    public List<cWavClick> mClicks = new List<cWavClick>();

    public bool IsEmpty { get { return (mClicks.Count == 0); } }

    internal void Add(cWavClick vClick) {
      if (vClick == null) return;

      mClicks.Add(vClick);
    }

    internal cWavClick FirstItem {
      get {
        return (mClicks.Count != 0) ? mClicks[0] : null;
      }
    }

    internal cWavClick LastItem {
      get {
        return (mClicks.Count != 0) ? mClicks[mClicks.Count - 1] : null;
      }
    }

    internal bool Contains_UNUSED(cWavClick vClick) {
      if (mClicks.Count == 0) return false;

      return mClicks.Contains(vClick);
    }

    internal double FirstItemPosition_s {
      get {
        return (mClicks.Count != 0) ? mClicks[0].mdStart_s: -1;
      }
    }

    internal double LastItemPosition_s {
      get {
        return (mClicks.Count != 0) ? mClicks[mClicks.Count - 1].mdStart_s : -1;
      }
    }
  }


  /// <summary>
  /// Navigation and cut state for the groups from a cWavClickGraph. It keeps a current group index,
  /// an X window picked from a fixed table of widths, and a Y enlargement step.
  /// </summary>
  public class cWavClickView {
    internal class cXRange {
      internal double mdXFrom_s;
      internal double mdXTo_s;

      internal cXRange(double vdXFrom_s, double vdXTo_s) {
        mdXFrom_s = vdXFrom_s;
        mdXTo_s = vdXTo_s;
      }

      /// <summary>
      /// Linear mapping from a relative position to file time: 0 gives the start, 1 gives the end,
      /// e.g. 0.5 on 2.0–2.4 s gives 2.2 s.
      /// </summary>
      internal double ZoomPos(double vdRelativePos_1) {
        return mdXFrom_s + (mdXTo_s - mdXFrom_s) * vdRelativePos_1;
      }
    }

    internal cWavClicks[] mClicks;
    internal double mdTestWidth_s;
    internal double mdDuration_s;

    /// <summary>
    /// Index into mClicks; CurClicks returns null when it is out of range.
    /// </summary>
    internal int mjCurItem;

    /// <summary>
    /// Window widths in seconds, chosen by miCurIXRange.
    /// </summary>
    internal static double[] mdXRange_sec = new double[] { 0.025, 0.05, 0.1, 0.2, 0.3, 0.4, 0.6, 0.8, 1, 1.2, 1.6, 2.0, 2.4, 2.8, 3.2, 4.0, 4.8 };
    internal int miCurIXRange;

    internal static double[] mdYEnlargement = new double[] { 1, 2, 4, 8, 12, 16, 24, 32, 40, 48 };
    internal int miCurIYEnlargement;
    internal double mdCurYEnlargement;

    cXRange mXRange = new cXRange(0, 0);


    /// <summary>
    /// mjCurItem must be set before SetXRange, because the window is centred on CurClicks.
    /// SetXRange(0.4) picks index round(6.4) = 6, which is 0.6 s, and SetYEnlargement(0.6) picks
    /// round(5.4) = 5, which is 16. Every group starts out declined.
    /// </summary>
    internal cWavClickView(cWavClickGraph vGraph, cWavFile vWavFile, bool vbMoveToLastItem) {
      mClicks = vGraph.ClicksToCut();
      mdTestWidth_s = vGraph.TestWidth_s;
      mdDuration_s = vWavFile.Duration;
      mjCurItem = 0;
      SetXRange(0.4);
      SetYEnlargement(0.6);
      SetConfirmationToAll(gV.nTriState.False);
      if (vbMoveToLastItem) MoveToLastItem();
    }

    public cWavClicks CurClicks {
      get {
        return (mClicks == null || mjCurItem < 0 || mjCurItem >= mClicks.Length) ? null : mClicks[mjCurItem];
      }
    }

    /// <summary>
    /// Numbering is one-based for display. The position shown is that of the current group's first
    /// click.
    /// </summary>
    public string CurClicksInfo {
      get {
        return (mClicks == null) ? gV.Tx("Keine Vorschläge verfügbar.") : gV.Tx("Vorschlag ~1 von ~2 an Position ~3", gV.CultStr(mjCurItem + 1, true), gV.CultStr(mClicks.Length), CultStrOfPosition(CurClicks.FirstItem.mdStart_s));
      }
    }

    internal int ClicksCounts {
      get {
        return (mClicks == null) ? 0 :  mClicks.Length;
      }
    }

    /// <summary>
    /// A group counts as confirmed by its first item; ChangeConfirmation and SetConfirmationToAll
    /// always set every item of a group alike.
    /// </summary>
    internal int CutConfirmedCount {
      get {
        if (mClicks == null) return 0;
        int jcConfirmed = 0;
        for (int i = 0; i < mClicks.Length; i++) {
          if (mClicks[i].FirstItem.CutConfirmed) jcConfirmed++;
        }
        return jcConfirmed;
      }
    }

    /// <summary>
    /// Formats seconds as [h:]mm:ss,mmm, with the hours shown only when non-zero. For example,
    /// 3725.5 gives 1 hour, 2 minutes, 5 seconds and 500 ms, written "1:02:05,500". Milliseconds
    /// are floored, not rounded.
    /// </summary>
    public static string CultStrOfPosition(double vdPosition_s) {
      int iSecs = (int)Math.Floor(vdPosition_s);
      vdPosition_s -= iSecs;
      int iMin = gV.DivFloor(iSecs, 60);
      iSecs = iSecs - iMin * 60;
      int iHour = gV.DivFloor(iMin, 60);
      iMin = iMin - iHour * 60;

      string sPos = "";
      if (iHour > 0) sPos = gV.DataStr(iHour) + ":";
      sPos += gV.DataStrDigits(iMin, 2) + ":" + gV.DataStrDigits(iSecs, 2) + "," + gV.DataStrDigits((int)Math.Floor(vdPosition_s * 1000), 3);
      return sPos;
    }

    /// <summary>
    /// Steps through the width table; returns false without a change at either end.
    /// </summary>
    internal bool IncreaseXRange() {
      if (miCurIXRange >= mdXRange_sec.Length-1) return false;
      miCurIXRange++;
      RefreshXRange();
      return true;
    }

    internal bool DecreaseXRange() {
      if (miCurIXRange <= 0) return false;
      miCurIXRange--;
      RefreshXRange();
      return true;
    }

    /// <summary>
    /// Maps 0..1 onto the table index, rounded to the nearest entry.
    /// </summary>
    internal void SetXRange(double vdXRange_1) {
      miCurIXRange = Convert.ToInt32(vdXRange_1 * (mdXRange_sec.Length - 1));
      RefreshXRange();
    }

    internal void RefreshXRange() {
      mXRange = CalcXRange(mdXRange_sec[miCurIXRange]);
    }

    /// <summary>
    /// Centres a window of the given width on the current group, measured from its first start to
    /// the last start plus the test width. The window is then clamped to the file. For example,
    /// starts at 1.000 and 1.010 with a 1 ms width give a midpoint of 1.0055, so 0.6 s spans 0.7055
    /// to 1.3055. Without a current group, the whole file is used.
    /// </summary>
    private cXRange CalcXRange(double vdXRange_sec) {
      cWavClicks curclks = CurClicks;
      if (curclks == null) {
        return new cXRange(0, mdDuration_s);
      }
      double dLen = curclks.LastItem.mdStart_s + mdTestWidth_s - curclks.FirstItem.mdStart_s;
      double dMid = curclks.FirstItem.mdStart_s + dLen / 2;

      double dRange = vdXRange_sec;
      double dFrom = Math.Max(dMid - dRange / 2, 0);
      double dTo = dFrom + dRange;
      // A window that runs past the end is shifted left, but not below 0, so it can be shorter
      // than asked for in a short file.
      if (dTo > mdDuration_s) {
        dTo = mdDuration_s;
        dFrom = Math.Max(dTo - dRange, 0);
      }
      return new cXRange(dFrom, dTo);
    }

    internal bool IncreaseYEnlargement() {
      if (miCurIYEnlargement >= mdYEnlargement.Length - 1) return false;
      miCurIYEnlargement++;
      RefreshYEnlargement();
      return true;
    }

    internal bool DecreaseYEnlargement() {
      if (miCurIYEnlargement <= 0) return false;
      miCurIYEnlargement--;
      RefreshYEnlargement();
      return true;
    }

    /// <summary>
    /// Like SetXRange, but for the enlargement table.
    /// </summary>
    internal void SetYEnlargement(double vdYEnlargement_1) {
      miCurIYEnlargement = Convert.ToInt32(vdYEnlargement_1 * (mdYEnlargement.Length - 1));
      RefreshYEnlargement();
    }

    void RefreshYEnlargement() {
      mdCurYEnlargement = mdYEnlargement[miCurIYEnlargement];
    }

    internal double CurYEnlargement { get { return mdCurYEnlargement; } }

    internal static double MaxYEnlargement { get { return (mdYEnlargement != null) ? mdYEnlargement[mdYEnlargement.Length-1] : 1; } }

    internal static Brush mbruOVERVIEW_CUR_POSITION = new SolidBrush(Color.DarkGray);

    internal static Color moCutSuggestedOrConfirmedGroup = Color.Pink;
    internal static Color moCutSuggestedOrConfirmedArea = cColors.ColTransition(Color.Pink, Color.White, 0.5f);
    internal static Color moCutDeclinedGroup = Color.LightGreen;

    internal static Pen mpenCutSuggested = new Pen(Color.Red);
    internal static Brush mbruCutSuggestedOrConfirmed = new SolidBrush(Color.Red);
    internal static Brush mbruCutSuggestedOrConfirmedGroup = new SolidBrush(moCutSuggestedOrConfirmedGroup);
    internal static Brush mbruCutSuggestedOrConfirmedArea = new SolidBrush(moCutSuggestedOrConfirmedArea);
    internal static Pen mpenCutDeclined = new Pen(Color.Green);
    internal static Brush mbruCutDeclined = new SolidBrush(Color.Green);
    internal static Brush mbruCutDeclinedGroup = new SolidBrush(moCutDeclinedGroup);

    internal static Brush mbruBitRMSTooLow = new SolidBrush(Color.LightGray);
    internal static Brush mbruBitRMSTooHigh = new SolidBrush(Color.LightBlue);
    internal static Brush mbruSurroundingRMSTooHigh = new SolidBrush(Color.Blue);
    internal static Brush mbruSurroundingSampleSpanTooHigh = new SolidBrush(Color.Blue);
    internal static Brush mbruSurroundingQuotaTooLow = new SolidBrush(Color.DarkGray);
    internal static Brush mbruNotEnoughTurns = new SolidBrush(Color.Gray);



    /// <summary>
    /// Each move re-centres the X window on the new group, which also drops any ZoomIn.
    /// </summary>
    internal bool MoveToNextItem() {
      if (mClicks == null) return false;
      if (mjCurItem + 1 >= mClicks.Length) return false;
      mjCurItem++;
      RefreshXRange();
      return true;
    }

    internal bool MoveToPreviousItem() {
      if (mClicks == null) return false;
      if (mjCurItem <= 0) return false;
      mjCurItem--;
      RefreshXRange();
      return true;
    }

    internal bool MoveToFirstItem() {
      if (mClicks == null) return false;

      mjCurItem = 0;
      RefreshXRange();
      return true;
    }

    internal bool MoveToLastItem() {
      if (mClicks == null) return false;

      mjCurItem = mClicks.Length - 1;
      RefreshXRange();
      return true;
    }

    /// <summary>
    /// Flips the whole group based on its first item. False becomes True, while True and UseDefault
    /// both become False.
    /// </summary>
    internal bool ChangeConfirmation() {
      cWavClicks curclks = CurClicks;
      if (curclks == null) return false;
      gV.nTriState triSet = gV.nTriState.False;
      gV.nTriState triMin = curclks.FirstItem.mtriCutConfirmed;

      switch (triMin) {
        case gV.nTriState.UseDefault:
        case gV.nTriState.True:
          triSet = gV.nTriState.False;
          break;
        case gV.nTriState.False:
          triSet = gV.nTriState.True;
          break;
      }

      foreach (cWavClick clk in curclks.mClicks) {
        clk.mtriCutConfirmed = triSet;
      }

      return true;
    }

    internal void SetConfirmationToAll(gV.nTriState vtriCutConfirmed) {
      if (mClicks == null) return;

      for (int jGroup = 0; jGroup < mClicks.Length; jGroup++) {
        cWavClicks clks = mClicks[jGroup];
        foreach (cWavClick clk in clks.mClicks) {
          clk.mtriCutConfirmed = vtriCutConfirmed;
        }
      }
    }

    /// <summary>
    /// Narrows the current window by relative positions, e.g. 0.25–0.5 of 2.0–2.4 s gives 2.1–2.2
    /// s. It stays in effect until the next RefreshXRange.
    /// </summary>
    internal void ZoomIn(double vdStart_1, double vdEnd_1) {
      mXRange = new cXRange(mXRange.ZoomPos(vdStart_1), mXRange.ZoomPos(vdEnd_1));
    }

    internal double FileTimeAt(double vdPosition_1) {
      return mXRange.ZoomPos(vdPosition_1);
    }

    internal cWavPaintArgs.cFileTimeRange CurRange { get { return new cWavPaintArgs.cFileTimeRange(mXRange.mdXFrom_s, mXRange.mdXTo_s); } }

    /// <summary>
    /// The narrowest table window around the current group, computed without changing the view.
    /// </summary>
    internal cWavPaintArgs.cFileTimeRange MaxZoomRange { 
      get {
        cXRange xmax = CalcXRange(mdXRange_sec[0]);
        return new cWavPaintArgs.cFileTimeRange(xmax.mdXFrom_s, xmax.mdXTo_s);
      }
    }

    /// <summary>
    /// Draws the whole file scaled to the client width. The current window is filled in grey. Each
    /// group draws a vertical line per click, plus a filled bar when it holds more than one click.
    /// The current group is drawn at 80% of the height, the others at 40%.
    /// </summary>
    internal void PaintOverview(Graphics g, Size vsizClient, Color voBackColor) {
      int nWidth = vsizClient.Width;
      int nHeight = vsizClient.Height;

      int nHeight_Curvy_Suggested = Convert.ToInt32(nHeight * 0.80);
      int nHeight_Curvy_Others = Convert.ToInt32(nHeight * 0.40);

      double dPixelsPerSecond = nWidth / mdDuration_s;

      g.Clear(voBackColor);

      g.FillRectangle(mbruOVERVIEW_CUR_POSITION, Convert.ToInt32(mXRange.mdXFrom_s / mdDuration_s * (nWidth - 1)), 0
        , Convert.ToInt32((mXRange.mdXTo_s - mXRange.mdXFrom_s) / mdDuration_s * (nWidth - 1)), nHeight);

      if (mClicks == null) return;

      Brush bruFill = null;
      Pen penDraw = null;
      for (int i = 0; i < mClicks.Length; i++) {
        cWavClicks clks = mClicks[i];

        if (clks.FirstItem.CutConfirmed) {
          penDraw = mpenCutSuggested;
          bruFill = mbruCutSuggestedOrConfirmedGroup;
        } else {
          penDraw = mpenCutDeclined;
          bruFill = mbruCutDeclinedGroup;
        }

        int jHeight = 0;
        if (clks == CurClicks) {
          jHeight = nHeight_Curvy_Suggested;
        } else {
          jHeight = nHeight_Curvy_Others;
        }
        if (clks.mClicks.Count > 1) {
          int x1 = Convert.ToInt32((clks.FirstItem.mdStart_s + mdTestWidth_s / 2) * dPixelsPerSecond);
          // Holds the group's length as a pixel width rather than an end position, and is passed
          // as the rectangle width.
          int x2 = Convert.ToInt32((clks.LastItem.mdStart_s - clks.FirstItem.mdStart_s) * dPixelsPerSecond);
          int ys = gV.HalfFloor(nHeight - jHeight);

          g.FillRectangle(bruFill, x1, ys, x2 - 1, jHeight - 1);
        }
        foreach (cWavClick clk in clks.mClicks) {
          int x = Convert.ToInt32((clk.mdStart_s + mdTestWidth_s / 2) * dPixelsPerSecond);

          g.DrawLine(penDraw, x, gV.HalfFloor(nHeight - jHeight), x, jHeight);
        }
      }

    }

    /// <summary>
    /// Sample section covering the current X window, rounded from seconds.
    /// </summary>
    internal cWavSects CreateWavSects(cWavFile vWavFile) {
      return new cWavSects(vWavFile, Convert.ToInt32(mXRange.mdXFrom_s * vWavFile.miSamplesPerSec), Convert.ToInt32(mXRange.mdXTo_s * vWavFile.miSamplesPerSec));
    }

    /// <summary>
    /// Applies every confirmed group. Each click covers the range from its start minus the graph's
    /// cut-before margin to its start plus the test width plus the cut-after margin. That range is
    /// either reduced by the sharpened curve or removed, depending on the click. Returns the number
    /// of groups where at least one operation reported a change.
    /// </summary>
    internal int Cut(cWavSects vWavSects, cWavClickGraph vGraph) {
      if (mClicks == null) return 0;

      int jcCut = 0;

      for (int jGroup = 0; jGroup < mClicks.Length; jGroup++) {
        cWavClicks clks = mClicks[jGroup];
        if (clks.FirstItem.CutConfirmed) {
          bool bCutMade = false;
          foreach (cWavClick clk in clks.mClicks) {
            double dPos_s = clk.mdStart_s;
            double dStart_s = dPos_s - vGraph.mdCutBefore_s;
            double dEnd_s = dPos_s + mdTestWidth_s + vGraph.mdCutAfter_s;
            if (clk.CutBySubtractingSharpenedCurve) {
              if (vWavSects.SubtractSharpenedCurve(dStart_s, dEnd_s, true)) bCutMade = true;
            } else {
              if (vWavSects.Remove(dStart_s, dEnd_s)) bCutMade = true;
            }
          }
          if (bCutMade) jcCut++;
        }
      }
      return jcCut;
    }

    /// <summary>
    /// Start of the first and of the last group, or -1 when there are no groups.
    /// </summary>
    internal double FirstItemPosition_s {
      get {
        return (mClicks != null) ? mClicks[0].FirstItemPosition_s : -1;
      }
    }

    internal double LastItemPosition_s {
      get {
        return (mClicks != null) ? mClicks[mClicks.Length-1].LastItemPosition_s : -1;
      }
    }


  }
}
