/*
 * Divides a WAV file's samples into an ordered list of inclusive sample ranges, each flagged for
 * overlap with the next range and for subtracting a sharpened curve. The list starts as one range
 * covering the whole file or a bounded part of it. Remove cuts a sample span out of the ranges,
 * splitting a range that contains it, and SubtractSharpenedCurve splits ranges so the span gets
 * its own ranges carrying the requested flag. Both walk the list from the end backwards, so
 * inserts at or after the current index never shift ranges not yet visited, and both have
 * overloads taking seconds.
 */
namespace Vok.Core.Med.Wav {
using System.Collections.Generic;
using System;

internal class cWavSects {
    private int miSamplesPerSec;
    
    internal System.Collections.Generic.List<cWavSect> mSects = new System.Collections.Generic.List<cWavSect>();
    
    /// <summary>
    /// A negative minimum selects the whole file; otherwise both ends are passed through
    /// gV.MinMaxInt with bounds 0 and the file's last sample.
    /// </summary>
    internal cWavSects(cWavFile vWavFile, int viSampleMin = - 1, int viSampleMax = -1) {
      miSamplesPerSec = vWavFile.miSamplesPerSec;
      if (viSampleMin < 0) {
        Add(new cWavSect(0, vWavFile.miSampleMax, false, false));
        }
      else {
        Add(new cWavSect(gV.MinMaxInt(viSampleMin, 0, vWavFile.miSampleMax), gV.MinMaxInt(viSampleMax, 0, vWavFile.miSampleMax), false, false));
        }
      }
    
    private void Add(cWavSect vSect) {
      mSects.Add(vSect); 
      }
  
    private void InsertSect(int vjInsertAt, cWavSect vNewSect) {
      mSects.Insert(vjInsertAt, vNewSect);
      }
  
    internal bool SubtractSharpenedCurve(double vdPosMin_s, double vdPosMax_s, bool vbSubtractSharpenedCurve) {
      // Seconds become sample indices by multiplying by the file's rate and rounding with
      // Convert.ToInt32; 0.5 s at 22050 gives 11025.
      return SubtractSharpenedCurve(Convert.ToInt32(vdPosMin_s * miSamplesPerSec), Convert.ToInt32(vdPosMax_s * miSamplesPerSec), vbSubtractSharpenedCurve);
      }
    
    internal bool SubtractSharpenedCurve(int viSampleMin, int viSampleMax, bool vbSubtractSharpenedCurve) {
      // Spans lying wholly before the first range or after the last leave the list unchanged and
      // return false.
      if (viSampleMax < mSects[0].miSampleMin) return false;
      if (viSampleMin > mSects[mSects.Count - 1].miSampleMax) return false;
      int j = mSects.Count - 1;
      bool bSubtractSharpenedCurve = false;
      while (j >= 0) {
        cWavSect S = mSects[j];
        if (S.miSampleMin <= viSampleMax) {
          // Ranges are in ascending order, so once a range ends before the span no earlier range
          // can overlap it.
          if (S.miSampleMax < viSampleMin) break;
          if ((S.miSampleMin >= viSampleMin) && (S.miSampleMax <= viSampleMax)) { // complete overlapping
            S.mbSubtractSharpenedCurve = vbSubtractSharpenedCurve;
            bSubtractSharpenedCurve = true;
            }
          else if (viSampleMin <= S.miSampleMin) { // insert ahead and delete that part of the existing
            // Span covers the start of S: the covered part becomes a new flagged range before S
            // and S keeps the rest; S 100..200 with span 50..150 gives 100..150 and 151..200.
            InsertSect(j, new cWavSect(S.miSampleMin, viSampleMax, false, vbSubtractSharpenedCurve));
            S.miSampleMin = Math.Max(S.miSampleMin, viSampleMax + 1);
            bSubtractSharpenedCurve = true;
            }
          else if (viSampleMax >= S.miSampleMax) { // insert after and delete that part of the existing
            // Span covers the end of S: the tail becomes a new flagged range after S that inherits
            // S's overlap flag, which S then loses.
            InsertSect(j + 1, new cWavSect(viSampleMin, S.miSampleMax, S.mbOverlapWithNext, vbSubtractSharpenedCurve));
            S.miSampleMax = Math.Min(S.miSampleMax, viSampleMin - 1);
            S.mbOverlapWithNext = false;
            bSubtractSharpenedCurve = true;
            }
          else { // viSampleMin > S.iSampleMin, viSampleMax < S.iSampleMax
            // Span lies inside S, so S splits into three with the middle flagged and the last
            // keeping S's flags; S 0..999 with span 200..299 gives 0..199, 200..299 and 300..999.
            InsertSect(j + 1, new cWavSect(viSampleMin, viSampleMax, false, vbSubtractSharpenedCurve));
            InsertSect(j + 2, new cWavSect(viSampleMax + 1, S.miSampleMax, S.mbOverlapWithNext, S.mbSubtractSharpenedCurve));
            S.miSampleMax = viSampleMin - 1;
            S.mbOverlapWithNext = false;
            bSubtractSharpenedCurve = true;
            } // else 
          } // if (S.miSampleMin <= viSampleMax)
        j--;
        } // while >= 0
      // True if any range was touched.
      return bSubtractSharpenedCurve;
      } // SubtractSharpenedCurve

    internal bool Remove(double vdPosMin_s, double vdPosMax_s) {
      return Remove(Convert.ToInt32(vdPosMin_s * miSamplesPerSec), Convert.ToInt32(vdPosMax_s * miSamplesPerSec));
      }
    
    internal bool Remove(int viSampleMin, int viSampleMax) {
      if (viSampleMax < mSects[0].miSampleMin) return false;
      if (viSampleMin > mSects[mSects.Count - 1].miSampleMax) return false;
      int j = mSects.Count - 1;
      bool bRemove = false;
      while (j >= 0) {
        cWavSect S = mSects[j];
        if (S.miSampleMin <= viSampleMax) {
          if (S.miSampleMax < viSampleMin) break;
          if ((S.miSampleMin >= viSampleMin) && (S.miSampleMax <= viSampleMax)) { // complete overlapping
            // A range wholly inside the span is dropped.
            mSects.RemoveAt(j);
            bRemove = true;
            }
          else if (viSampleMin <= S.miSampleMin) { // delete that part of the existing
            S.miSampleMin = Math.Max(S.miSampleMin, viSampleMax + 1);
            bRemove = true;
            }
          else if (viSampleMax >= S.miSampleMax) { // delete that part of the existing
            S.miSampleMax = Math.Min(S.miSampleMax, viSampleMin - 1);
            bRemove = true;
            }
          else { // viSampleMin > S.iSampleMin, viSampleMax < S.iSampleMax
            // Span lies inside S: the part before it becomes a new range marked as overlapping the
            // next, and S shrinks to the part after; removing 200..299 from 0..999 leaves 0..199
            // and 300..999.
            InsertSect(j, new cWavSect(S.miSampleMin, viSampleMin - 1, true, S.mbSubtractSharpenedCurve));
            S.miSampleMin = viSampleMax + 1;
            bRemove = true;
            } // else 
          } // if (S.miSampleMin <= viSampleMax)
        j--;
        } // while >= 0
      return bRemove;
      } // cWavSects.Remove()
    
    } // end class
  
  internal class cWavSect {
    internal int miSampleMin, miSampleMax;
    internal bool mbOverlapWithNext;
    internal bool mbSubtractSharpenedCurve;
    internal cWavSect(int viSampleMin, int viSampleMax, bool vbOverlapWithNext, bool vbSubtractSharpenedCurve) {
      miSampleMin = viSampleMin;
      miSampleMax = viSampleMax;
      mbOverlapWithNext = vbOverlapWithNext;
      mbSubtractSharpenedCurve = vbSubtractSharpenedCurve;
      }
    /// <summary>
    /// Ranges are inclusive, so 100..199 holds 100 samples.
    /// </summary>
    internal int SampleCount { get { return miSampleMax - miSampleMin + 1; } }
    } // end class
  
  } // end namespace
