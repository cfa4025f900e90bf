using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vok.Core.Training;
using Vok.Core.UI;

namespace Vok.Core.Med.Wav {
  /// <summary>
  /// One pitch measurement covering the inclusive sample range miSampleMin..miSampleMax.
  /// </summary>
  class cWavPitchFreq {
    internal int  miSampleMin, miSampleMax;
    internal float mfFreq;
    //-------------------------
    internal cWavPitchFreq(int viSampleMin, int viSampleMax, float vfFreq) {
      this.miSampleMin = viSampleMin;
      this.miSampleMax = viSampleMax;
      this.mfFreq = vfFreq;
    }
    //----
    internal cWavPitchFreq(cWavPitchFreq vSource) {
      this.miSampleMin = vSource.miSampleMin;
      this.miSampleMax = vSource.miSampleMax;
      this.mfFreq = vSource.mfFreq;
    }

    /// <summary>
    /// Both ends are inclusive, e.g. 100..100 is one sample and 100..149 is 50.
    /// </summary>
    internal int SampleCount {    // +1 weil zwei gleiche indizes bedeuten dass das eine sample betroffen ist
      get { return this.miSampleMax - this.miSampleMin + 1; }
    }
    //-------------------------
    internal static double RelativeFreq(double vdFreq, double vdPaintFreqMinLog, double vdPaintFreqMaxLog) {
      // Gives 0 at the maximum frequency and 1 at the minimum on a log scale. Added to the top Y,
      // higher pitch is therefore drawn higher. It divides by zero if both logs are equal.
      return (Math.Log(vdFreq) - vdPaintFreqMaxLog) / (vdPaintFreqMinLog - vdPaintFreqMaxLog);
    }
    //-------------------------
    internal double RelativeFreq(double vdPaintFreqMinLog, double vdPaintFreqMaxLog) {
      return (Math.Log(this.mfFreq) - vdPaintFreqMaxLog) / (vdPaintFreqMinLog - vdPaintFreqMaxLog);
    }
  } // cWavPitchFreq

  //-----------------------------------------------------------

  class cWavPitch {
    /// <summary>
    /// Add drops frequencies outside this inclusive range.
    /// </summary>
    private double mdEnterFreqMin, mdEnterFreqMax; // only freqs between this values will be entered

    private List<cWavPitchFreq> mFreqs = new List<cWavPitchFreq>();

    /// <summary>
    /// Indexes into mFreqs ordered by frequency, rebuilt on each FreqMid call.
    /// </summary>
    int[] mjFreqInd;                 // not sorted by time but by freq lowest to highest
    //-------------------------

    private int  miNSample;
    private int  miSamplesPerSec;
    bool mbInitialized;
    //-------------------------

    internal cWavPitch() { } // empty contructor for streaming

    /// <summary>
    /// Deep copy: entries and the index array are duplicated, so changing the copy leaves the
    /// source untouched.
    /// </summary>
    internal cWavPitch(cWavPitch vSource) {
      this.mdEnterFreqMin = vSource.mdEnterFreqMin;
      this.mdEnterFreqMax = vSource.mdEnterFreqMax;
      this.mFreqs.Clear();
      if (vSource.mFreqs.Count > 0) {
        foreach (cWavPitchFreq Freq in vSource.mFreqs) {
          if (Freq == null) {
            this.mFreqs.Add(null);
          } else {
            this.mFreqs.Add(new cWavPitchFreq(Freq));
          }
        }
      }
      if (vSource.mjFreqInd != null) {
        this.mjFreqInd = new int[vSource.mjFreqInd.Length];
        for (int ip = 0; ip < vSource.mjFreqInd.Length; ip++)
          this.mjFreqInd[ip] = vSource.mjFreqInd[ip];
      }
      this.miNSample = vSource.miNSample;
      this.miSamplesPerSec = vSource.miSamplesPerSec;
      this.mbInitialized = vSource.mbInitialized;
    } // constructor

    internal void Initialize(int viNSample, int viSamplesPerSec,
      double vdEnterFreqMin = 55,
      double vdEnterFreqMax = 880) {    // should both be smaller than 1/200 of samples per second ... Different Testfiles showed different results, so this is an intention of what it should have
      this.mFreqs.Clear();
      this.miNSample = viNSample;
      this.miSamplesPerSec = viSamplesPerSec;
      this.mdEnterFreqMin = Math.Max(vdEnterFreqMin, 1);
      this.mdEnterFreqMax = Math.Max(vdEnterFreqMax, 1);
      mbInitialized = true;
    } // Initialize

    internal int Count_UNUSED { get { return this.mFreqs.Count; } }
    //-------------------------            

    internal void Add(int viSampleMin, int viSampleMax, float vfFreq) {
      // Measurements are ignored until Initialize has been called.
      if (!mbInitialized) {
        return;
      }     
      // Out-of-range frequencies are dropped without notice.
      if (vfFreq >= this.mdEnterFreqMin && vfFreq <= this.mdEnterFreqMax)
        this.mFreqs.Add(new cWavPitchFreq(viSampleMin, viSampleMax, vfFreq));
    } //end Add
    //-------------------------

    internal void Dispose() {
      this.mFreqs.Clear();
      this.mjFreqInd = null;
    }

    //-------------------------

    internal float FreqMin {
      get {
        if (this.mFreqs.Count == 0) return 0;
        float fRet = float.MaxValue;
        foreach (cWavPitchFreq Freq in this.mFreqs)
          fRet = Math.Min(fRet, Freq.mfFreq);
        return fRet;
      }
    }

    internal float FreqMax {
      get {
        if (this.mFreqs.Count == 0) return 0;
        float fRet = float.MinValue;
        foreach (cWavPitchFreq Freq in this.mFreqs)
          fRet = Math.Max(fRet, Freq.mfFreq);
        return fRet;
      }
    }

    /// <summary>
    /// Returns the frequency found at fraction vfPos of the sample-weighted frequency distribution,
    /// interpolated on a log scale. Returns 0 if uninitialized or empty, and negative bounds mean
    /// the whole list.
    /// </summary>
    internal float FreqMid(float vfPos = 0.5f, int vjElemMin = -1, int vjElemMax = -1) {
      if (!mbInitialized || this.mFreqs.Count == 0) { return 0f; }
      // returns the freq value of specified height (vfPos) in the histogram
      if (vjElemMin < 0) vjElemMin = 0;
      if (vjElemMax < 0 || vjElemMax >= this.mFreqs.Count) vjElemMax = this.mFreqs.Count - 1;
      int jElemCount = vjElemMax - vjElemMin + 1;

      this.mjFreqInd = cSort<cWavPitchFreq>.Sort(this.mjFreqInd, 0, mFreqs, vjElemMin, jElemCount, new cCompareByFreq());
      double SampleTotal = 0;

      for (int ip = vjElemMin; ip <= vjElemMax; ip++)
        SampleTotal += this.mFreqs[ip].SampleCount;
      double SampleToSeek = Convert.ToInt32(vfPos * SampleTotal);
      int dominance = -1;
      int submissiveness = -1;
      // Each element contributes half its samples before its center and half after, so the running
      // sum reaches an element's center exactly at that element.
      double temp = this.mFreqs[this.mjFreqInd[0]].SampleCount;      // firstmost element has no other elements before, so it will be counted only half
      double SampleCount = temp / 2;
      for (int ip = 0; ip < jElemCount; ip++) {
        if (SampleCount > SampleToSeek) {
          dominance = ip - 1;
          submissiveness = ip;
          break;
        }
        temp = this.mFreqs[this.mjFreqInd[ip]].SampleCount / 2.0;
        if (ip + 1 < jElemCount) temp += this.mFreqs[this.mjFreqInd[ip + 1]].SampleCount / 2.0;   // lastmost element has no elements after, so it will be counted only half
        SampleCount += temp;
      }

      // The target lies before the first center, so the lowest frequency is returned.
      if (dominance < 0) return this.mFreqs[this.mjFreqInd[0]].mfFreq;
      // The target was never passed, so the highest frequency is returned.
      if (submissiveness < 0) return this.mFreqs[this.mjFreqInd[jElemCount - 1]].mfFreq;

      //interpolate: value+((factor/quot)*difference)
      double dl_f = Math.Log(this.mFreqs[this.mjFreqInd[dominance]].mfFreq);
      double sl_f = Math.Log(this.mFreqs[this.mjFreqInd[submissiveness]].mfFreq);
      // Fraction of the last step covered up to the target; 0 gives the lower frequency and 1 the
      // higher.
      double factor = (SampleToSeek - (SampleCount - temp)) / temp;

      return (float)Math.Exp(dl_f + (factor * (sl_f - dl_f)));
    } //GetFreqMid
    //-------------------------

    private bool FreqHasLeftNeighbour(int vjFreq) {
      // Entries count as neighbours only when they share a boundary sample, i.e. the previous
      // maximum equals this minimum.
      return (vjFreq > 0 && vjFreq < mFreqs.Count && mFreqs[vjFreq].miSampleMin == mFreqs[vjFreq - 1].miSampleMax);
    }
    private bool FreqHasRightNeighbour(int vjFreq) {
      return (vjFreq >= 0 && vjFreq + 1 < mFreqs.Count && mFreqs[vjFreq].miSampleMax == mFreqs[vjFreq + 1].miSampleMin);
    }

    /// <summary>
    /// Replaces each entry by the weighted geometric mean of itself and up to viRange contiguous
    /// entries on each side. The walk in a direction stops at a gap or at a neighbour ratio below
    /// vdBridgeQuotMin.
    /// </summary>
    internal void SmoothenCurve(double vdBridgeQuotMin = 0.7, int viRange = 7, bool vbUseWeight = true) {
      // Bridges a single missing tone in order to get a smoother function.
      // In nearly every vowel, there are 2 tones per period, one normal and the subordinate
      // which unfortunately often is not recognized by the algorithm.
      // The result is: One of 2 frequencies is missing at nearly every point of the curve.
      // The only remedy I could find is just bridging over the missing tone, with geometrical
      // linear logarithmic interpolation.

      /* e.g. the freq curve can have the following values:

        time          no1   no2   no3   no4   no5   no6   no7   no8   no9
        frequency     3     3     9     9     9     3     3     3     3   
         
         The '9 tones' after that will be overwritten with value 3 which is the mean of the
         log tones around this position.   */

      float[] fNewFreq = new float[this.mFreqs.Count];
      for (int ip = 0; ip < this.mFreqs.Count; ip++) {
        fNewFreq[ip] = this.mFreqs[ip].mfFreq;
        double dSumLog = Math.Log(this.mFreqs[ip].mfFreq);
        double dWeight = 1.0;   // central test. Weight is 1.0, more factor of distance decreases it: 1.0 - j / fRange;

        for (int Range = 1; Range <= viRange; Range++) {                      // test previous pitches
          int j = ip - Range;
          int jMid = j + 1;
          if (j < 0 || !FreqHasLeftNeighbour(jMid) || FreqQuot(mFreqs[jMid].mfFreq, mFreqs[j].mfFreq) < vdBridgeQuotMin) { break; }
          double dCurWeight = 0;

          if (vbUseWeight) {
            // The weight falls with distance, e.g. viRange 7: distance 1 gives 1 - 1/8 = 0.875 and
            // distance 7 gives 0.125.
            dCurWeight = 1.0 - ((ip - j) / (double)(viRange + 1));
          } else {
            dCurWeight = 1;
          }

          dSumLog += dCurWeight * Math.Log(this.mFreqs[j].mfFreq);
          dWeight += dCurWeight;            
        } // j

        for (int Range = 1; Range <= viRange; Range++) {                      // and subsequent
          int j = ip + Range;
          int jMid = j - 1;
          if (j >= this.mFreqs.Count || !FreqHasRightNeighbour(jMid) || FreqQuot(mFreqs[jMid].mfFreq, mFreqs[j].mfFreq) < vdBridgeQuotMin) { break; }
          double dCurWeight = 0;

          if (vbUseWeight) {
            dCurWeight = 1.0 - ((j - ip) / (double)(viRange + 1));
          } else {
            dCurWeight = 1;
          }

          dSumLog += dCurWeight * Math.Log(this.mFreqs[j].mfFreq);
          dWeight += dCurWeight;
        } // j
        // With no neighbour taken, the frequency stays unchanged.
        if (dWeight != 1) {   // else overwrite with old freq all the time // quick and dirty exactness
          dSumLog /= dWeight;
          fNewFreq[ip] = (float)Math.Exp(dSumLog);
        }
      } // ip  for
      // Written back only afterwards, so every average is built from the unsmoothed values.
      for (int ip = 0; ip < this.mFreqs.Count; ip++) {
        this.mFreqs[ip].mfFreq = fNewFreq[ip];
      } // ip
    } // SmoothenCurve

    //-------------------------
    internal void SmoothenPeaks(double vdSensitivity1 = 0.85,           // 0..1, strongest at 0
      int viRange1 = 8,
      double vdSensitivity2 = 0.85,           // 0..1, strongest at 0
      int viRange2 = 8) {           // will take effect below some peaks of arbitrary size, recognition is enhanced when 2 passes are done

      float[] fNewFreq = new float[this.mFreqs.Count];
      // The second pass works on the output of the first.
      for (int i = 1; i <= 2; i++) {  // run twice
        double dSensitivity = 0;
        int jRange = 0;
        switch (i) {
        case 1: dSensitivity = gV.MinMaxDbl(vdSensitivity1, 0, 1); jRange = viRange1; break;
        case 2: dSensitivity = gV.MinMaxDbl(vdSensitivity2, 0, 1); jRange = viRange2; break;
        }
        // A sensitivity or range of 0 skips that pass.
        if (dSensitivity <= 0 || jRange <= 0) { continue; }
        for (int ip = 0; ip < this.mFreqs.Count; ip++) {
          fNewFreq[ip] = this.mFreqs[ip].mfFreq;
          // Only entries whose ratio to their worse neighbour is below the sensitivity are
          // replaced, by the median of the window ±range around them.
          if (FreqQuotWorse(ip, 1) >= dSensitivity) { continue; }
          fNewFreq[ip] = FreqMid(0.5f, ip - jRange, ip + jRange);
        }
        for (int ip = 0; ip < this.mFreqs.Count; ip++) {
          this.mFreqs[ip].mfFreq = fNewFreq[ip];
        }
      } // i
    } // Smoothen

    //-------------------------
    private double FreqQuotWorse(int vjFreqInd, float vfCurFreqFac = 1) {
      // Returns 1 for a missing neighbour, so an entry without touching neighbours is never
      // treated as a peak.
      double
          dLeft = 1,
          dRight = 1;
      if (FreqHasLeftNeighbour(vjFreqInd)) dLeft = FreqQuot(this.mFreqs[vjFreqInd].mfFreq * vfCurFreqFac, this.mFreqs[vjFreqInd - 1].mfFreq);
      if (FreqHasRightNeighbour(vjFreqInd)) dRight = FreqQuot(this.mFreqs[vjFreqInd].mfFreq * vfCurFreqFac, this.mFreqs[vjFreqInd + 1].mfFreq);
      return Math.Min(dLeft, dRight);
    } //FreqQuotWorse

    //-------------------------
    private static double FreqQuot(float vfFreq1, float vfFreq2) {
      if (vfFreq1 < vfFreq2)
        return vfFreq1 / vfFreq2;
      else
        return vfFreq2 / vfFreq1;
    }

    //-------------------------
    internal float FreqAtSample(int viSample) {
      if (this.mFreqs == null || this.mFreqs.Count == 0) return 0;
      // Past the last entry the last frequency holds.
      if (viSample > mFreqs[this.mFreqs.Count - 1].miSampleMax) return this.mFreqs[this.mFreqs.Count - 1].mfFreq;
      for (int ip = 0; ip < this.mFreqs.Count; ip++) {
        cWavPitchFreq Freq = this.mFreqs[ip];
        if (Freq.miSampleMax < viSample) continue;
        // The sample falls in a gap between entries, so frequency is interpolated linearly from
        // the previous end to this start.
        if (Freq.miSampleMin > viSample) {    // nothing recognized between mid points, just interpolate
          if (ip == 0) return Freq.mfFreq;
          cWavPitchFreq PrevFreq = this.mFreqs[ip - 1];
          double dRelPos = 0;
          if (Freq.miSampleMin > PrevFreq.miSampleMax) dRelPos = (viSample - PrevFreq.miSampleMax)
                                                                  / (double)(Freq.miSampleMin - PrevFreq.miSampleMax);
          return PrevFreq.mfFreq + (float)(dRelPos * (Freq.mfFreq - PrevFreq.mfFreq));
        }
        return Freq.mfFreq;
      } // for
      return 0;
    } // FreqAtSample

    //-------------------------
    internal void Paint(Graphics g, cWavPaintArgs vArgs,
      bool vbDrawTerraces = false, bool vbShowMidFreq = false, cSpeechMatch_HAPI vSpeechMatch = null,
      double vdBridgeQuotMin = 0.7,    // between 0 and 1, prevent enbridging period ends or stop entire bridge search as soon as first crititcal amount is exceeded
      double vdBridgeLenMax_sec = 0.3) {   // found this a mortal problem: As soon as a line is thought drawable (has bridge next), it is, no matter how long it is
      // it then makes no sense to bridge over more than a small length [this.SampleCount is one period]
      if (!mbInitialized) { return; }
      double dFreqMin = Math.Max(this.FreqMin, 1);
      double dFreqMax = Math.Max(this.FreqMax, 1);
      double dFreqMinLog = Math.Log(dFreqMin);
      double dFreqMaxLog = Math.Log(dFreqMax);
      // Ensures at least a 3:1 frequency span so nearly flat curves are not blown up. A narrower
      // span is widened equally on both sides in log terms.
      double dFreqRangeLog = Math.Log(3);             // a frequency ratio of 3 is the minimum freq range which will be painted
      if (dFreqMaxLog - dFreqMinLog < dFreqRangeLog) {
        double dCorrection = dFreqRangeLog - (dFreqMaxLog - dFreqMinLog);
        dFreqMinLog -= dCorrection / 2;   // widen at both sides
        dFreqMaxLog += dCorrection / 2;
      }
      Pen PenTerrace = new Pen(Color.GreenYellow, 5);
      Pen PenBridge = new Pen(Color.GreenYellow, 3);
      Pen PenMidFreq = new Pen(Color.Blue, 1);

      // The maximum gap bridged, in samples, e.g. 0.3 s at 44100 gives 13230.
      int BridgeLen = Convert.ToInt32(vdBridgeLenMax_sec * this.miSamplesPerSec);
      int iXPrev = 0, iYPrev = 0;    // only for exact line sequence drawing
      for (int ip = 0; ip < mFreqs.Count; ip++) {
        cWavPitchFreq Freq = mFreqs[ip];
        int iXMin = vArgs.PaintXOfSample(Freq.miSampleMin, vSpeechMatch, miSamplesPerSec);
        int iXMax = vArgs.PaintXOfSample(Freq.miSampleMax, vSpeechMatch, miSamplesPerSec);
        int iY = vArgs.PaintYMin_px +
                 Convert.ToInt32(Freq.RelativeFreq(dFreqMinLog, dFreqMaxLog) * vArgs.PaintHeight_px);
        if (vbDrawTerraces) {
          g.DrawLine(PenTerrace, iXMin, iY, iXMax, iY);
        } else {  // lines with step to next
          int MidX = gV.HalfFloor(iXMin + iXMax);    // mid X
          // Connects to the previous point only if the frequency ratio is at least
          // vdBridgeQuotMin. Touching entries get the thick pen; gaps up to BridgeLen get the
          // thinner bridge pen.
          if (ip > 0 && FreqQuot(mFreqs[ip - 1].mfFreq, Freq.mfFreq) >= vdBridgeQuotMin) {
            if (FreqHasLeftNeighbour(ip)) {
              g.DrawLine(PenTerrace, iXPrev, iYPrev, MidX, iY);
              iXMin = MidX;
            } else if (Freq.miSampleMin - mFreqs[ip - 1].miSampleMax <= BridgeLen) { // else: not recognized which goes before, make a bridge
              g.DrawLine(PenBridge, iXPrev, iYPrev, MidX, iY);
              iXMin = MidX;
            }
          } // if Bridge
          // The previous point advances even when nothing was drawn, so a later line never reaches
          // back across a skipped step.
          iXPrev = MidX; iYPrev = iY;
        }
      } // ip
      if (vbShowMidFreq && mFreqs.Count > 0) {
        int iMidFreqY = vArgs.PaintYMin_px +
              Convert.ToInt32(cWavPitchFreq.RelativeFreq((double)FreqMid(0.333f),
                dFreqMinLog, dFreqMaxLog) * vArgs.PaintHeight_px);
        g.DrawLine(PenMidFreq, vArgs.PaintXMin_px, iMidFreqY, vArgs.PaintXMax_px, iMidFreqY);
      }
      PenTerrace.Dispose(); PenBridge.Dispose(); PenMidFreq.Dispose();
    } //Paint

    //----------------------- sort function for sorting by freqs

    class cCompareByFreq : IComparer<cWavPitchFreq> {
      /// <summary>
      /// Orders by ascending frequency; equal frequencies compare as 0.
      /// </summary>
      public int Compare(cWavPitchFreq x, cWavPitchFreq y) {   // sortier vergl. Methode
        if (x.mfFreq < y.mfFreq) return -1;
        if (x.mfFreq > y.mfFreq) return 1;
        return 0;
      } // Compare
    } //CompareByFreq_
    //-----------------------
  } //class cWavPitch
} //namespace
