/*
 * Sorts arrays, lists or index arrays with a stable bottom-up merge sort, and can report progress
 * to a cBackgroundWorkerStatusUI and stop when it asks for cancellation. Each pass doubles the run
 * length n and merges neighbouring runs of n/2 from a source buffer into a destination buffer; the
 * two buffers then swap roles. The caller's array is one buffer and a scratch array is the other.
 * The list overloads either hand off to List.Sort or copy the range into an array and use the
 * array sort. The index overloads reorder positions into an element array instead of moving the
 * elements.
 */
using System;
using System.Collections.Generic;
using Vok.Core.UI;

namespace Vok.Core
{
  /// <summary>
  ///   Merge-Sort
  /// </summary>
  /// <typeparam name="cType"></typeparam>
  internal class cSort<cType>
  {
    private cSort()
    {
    }

    /// <summary>
    /// Sorts vArray[viItemMin .. viItemMin+viItemCount-1] in place by vComparer, and moves progress
    /// from vdStatusOffset to vdStatusOffset+vdStatusRange over the passes.
    /// </summary>
    internal static void Sort(cType[] vArray,
                              int     viItemMin,
                              int     viItemCount,
                              IComparer<cType> vComparer, cBackgroundWorkerStatusUI vStatus = null,
                              double vdStatusOffset = 0, double vdStatusRange = 100)
    {
      // A null array, or a range of zero or one item, is left as it is and the status is not
      // touched.
      if (vArray == null || viItemCount <= 1)
      {
        return;
      }

      if (vStatus != null)
      {
        vStatus.Progress_100 = vdStatusOffset;
      }

      // k is the last index of the range, clipped to the end of the array; the scratch array
      // reaches up to k so that both buffers use the same indices.
      int   k     = Math.Min(viItemMin + viItemCount - 1, vArray.Length - 1);
      var   sSrc  = vArray;
      var   sDst  = new cType[1 + k];
      int   i;

      // i counts the passes: the number of doublings from 1 needed to reach viItemCount, at least
      // one; for 5 items n runs 2, 4, 8 and i is 3.
      i = 0;
      {
        int n = 1;
        do
        {
          n *= 2;
          i++;
        } while (n < viItemCount);
      }

      int   p;

      p = 0;
      {
        int n = 1;
        while (true)
        {
          n *= 2;
          // Each pass walks the range in steps of n and merges the left run [i0, j0) with the
          // right run [i1, j1); both ends are clipped to k+1, so the last runs may be short.
          int j = viItemMin;
          while (j <= k)
          {
            int i0 = j;
            int j0 = Math.Min(i0 + n / 2, k + 1);
            int i1 = i0 + n / 2;
            int j1 = Math.Min(i1 + n / 2, k + 1);
            int i2 = i0;
            // No right run is left at the tail, so the left run is copied as it is, which keeps
            // the destination complete for the next pass.
            if (i1 >= j1)
            {
              Array.Copy(sSrc, i0, sDst, i2, j0 - i0);
              j += n;
            }
            else
            {
              cType  e0 = sSrc[i0];
              cType  e1 = sSrc[i1];
              while (true)
              {
                // Taking the left item on ties keeps equal items in their original order, which
                // makes the sort stable.
                if (vComparer.Compare(e0, e1) <= 0)
                {
                  // A
                  sDst[i2] = e0;
                  i2++;
                  i0 += 1;
                  if (i0 == j0)
                  {
                    // The left run is used up; the rest of the right run is already in order and
                    // is copied in one block.
                    Array.Copy(sSrc, i1, sDst, i2, j1 - i1);
                    break;
                  }
                  else
                  {
                    e0 = sSrc[i0];
                  }
                }
                else
                {
                  // B
                  sDst[i2] = e1;
                  i2++;
                  i1 += 1;
                  if (i1 == j1)
                  {
                    Array.Copy(sSrc, i0, sDst, i2, j0 - i0);
                    break;
                  }
                  else
                  {
                    e1 = sSrc[i1];
                  }
                }
              }
              j += n;
            }
          }
          p++;
          if (vStatus != null)
          {
            // After the last pass p equals i, so progress ends at vdStatusOffset + vdStatusRange.
            vStatus.Progress_100 = vdStatusOffset + (p / (double)i) * vdStatusRange;
            // On cancellation the range of vArray still holds every element, ordered only within
            // the runs of the pass just finished or of the one before it.
            if (vStatus.CancellationPending)
            {
              // array is still unsorted, but in memory
              return;
            }
          }
          // Once n reaches viItemCount the whole range is one run in sDst; otherwise the buffers
          // swap, so this pass's output becomes the next pass's input.
          if (n >= viItemCount)
          {
            break;
          }
          else
          {
            // swapping
            var t = sSrc;
            sSrc = sDst;
            sDst = t;
          }
        }
      }
      // Copy the temp back
      if (vArray != sDst)
      {
        // After an odd number of passes the final pass wrote to the scratch array, so its range is
        // copied back; after an even number the result is already in vArray.
        Array.Copy(sDst, viItemMin, vArray, viItemMin, viItemCount);
      }

      #region  Confirm

      // When gV.Confirm(false) is true, every adjacent pair in the range is checked again, and a
      // descending pair calls gM.UnexpectedCase.
      if (gV.Confirm(false))
      {
        for (int i0 = viItemMin; i0 < k; i0++)
        {
          if (vComparer.Compare(vArray[i0], vArray[i0 + 1]) > 0)
          {
            gM.UnexpectedCase();
          }
        }
      }
      #endregion
    }

    /// <summary>
    /// Sorts vList[viItemMin .. viItemMin+viItemCount-1].
    /// </summary>
    internal static void Sort(List<cType> vList,
                              int         viItemMin,
                              int         viItemCount,
                              IComparer<cType> vComparer, cBackgroundWorkerStatusUI vStatus = null,
                              double vdStatusOffset = 0, double vdStatusRange = 100)
    {
      if (vList == null || viItemCount <= 1)
      {
        return;
      }
      // A whole list without a status object goes to List.Sort, which is not stable, so equal
      // items may end up in a different order than on the merge path.
      if (vStatus == null && viItemMin == 0 && viItemCount == vList.Count)
      {
        vList.Sort(vComparer);
      }
      else
      {
        // Otherwise the range is copied into a zero-based array, merge-sorted there with progress,
        // and written back item by item at the same offset; for viItemMin 3 and count 4,
        // sArray[0..3] goes back to vList[3..6].
        var sArray = new cType[viItemCount];
        vList.CopyTo(viItemMin, sArray, 0, viItemCount);
        cSort<cType>.Sort(sArray, 0, viItemCount, vComparer, vStatus, vdStatusOffset, vdStatusRange);
        for (int i = 0; i < viItemCount; i++)
        {
          vList[viItemMin + i] = sArray[i];
        }
      }
    }

    internal static void Sort(List<cType> vList, IComparer<cType> vComparer, cBackgroundWorkerStatusUI vStatus = null,
      double vdStatusOffset = 0, double vdStatusRange = 100)
    {
      if (vList == null || vList.Count <= 1)
      {
        return;
      }
      // With a status object a full copy is merge-sorted so that progress and cancellation work; a
      // cancelled sort still writes the partly merged copy back.
      if (vStatus == null)
      {
        vList.Sort(vComparer);
      }
      else
      {
        var sArray = vList.ToArray();
        cSort<cType>.Sort(sArray, 0, vList.Count, vComparer, vStatus, vdStatusOffset, vdStatusRange);
        for (int i = 0; i < vList.Count; i++)
        {
          vList[i] = sArray[i];
        }
      }
    }

    /// <summary>
    /// Index sort over a snapshot of the whole list; the returned indices refer to list positions.
    /// </summary>
    internal static int[] Sort(int[] viRef, int viRefMin, List<cType> vList, IComparer<cType> vComparer,
                               bool vbInitializeRef = true, cBackgroundWorkerStatusUI vStatus = null,
                               double vdStatusOffset = 0, double vdStatusRange = 100)
    {
      return Sort(viRef, viRefMin, vList.ToArray(), 0, vList.Count, vComparer, vbInitializeRef, vStatus, vdStatusOffset,
                  vdStatusRange);
    }

    /// <summary>
    /// Index sort over a snapshot of the list, limited to viArrayItemCount items starting at
    /// viArrayItemMin.
    /// </summary>
    internal static int[] Sort(int[] viRef, int viRefMin, List<cType> vList, int viArrayItemMin, int viArrayItemCount,
                               IComparer<cType>            vComparer, bool             vbInitializeRef = true,
                               cBackgroundWorkerStatusUI vStatus         = null, double vdStatusOffset = 0,
                               double                          vdStatusRange    = 100)
    {
      return Sort(viRef, viRefMin, vList.ToArray(), viArrayItemMin, viArrayItemCount, vComparer, vbInitializeRef,
                  vStatus, vdStatusOffset, vdStatusRange);
    }

    /// <summary>
    /// Sorts integer positions into vArray instead of the elements: viRef[viRefMin .. k] ends up
    /// holding array indices in an order that makes vArray ascending, and vArray itself is not
    /// changed. The caller must use the returned array, because it may be a new one.
    /// </summary>
    internal static int[] Sort(int[] viRef, int viRefMin, cType[] vArray, int viArrayItemMin, int viArrayItemCount,
                               IComparer<cType> vComparer, bool vbInitializeRef = true,
                               cBackgroundWorkerStatusUI vStatus = null, double vdStatusOffset = 0,
                               double                          vdStatusRange = 100)
    {
      // References are returned in viRef

      if (vArray == null)
      {
        return viRef;
      }
      if (vStatus != null)
      {
        vStatus.Progress_100 = vdStatusOffset;
      }

      // k is the last ref slot, limited both by viArrayItemCount and by the number of elements
      // left in vArray after viArrayItemMin.
      int   k     =  Math.Min(viRefMin + viArrayItemCount - 1, viRefMin + vArray.Length - viArrayItemMin - 1);

      // A missing or too short viRef is replaced by a new array of 1+k slots.
      if (viRef == null || viRef.Length - 1 < k)
      {
        viRef = new int[1 + k];
      }
      if (vbInitializeRef)
      {
        // The 1:1 ref-array is not yet sorted
        for (int i = viRefMin; i <= k; i++)
        {
          // Slot i gets array index i - viRefMin + viArrayItemMin; for viRefMin 2 and
          // viArrayItemMin 5, slots 2, 3 and 4 receive 5, 6 and 7.
          viRef[i] = i - viRefMin + viArrayItemMin;
        }
      }

      int[]   sSrc = viRef;
      int[]   sDst = new int[1 + k];

      var iPasses = 0;
      int n0 = 1;
      do
      {
        n0 *= 2;
        iPasses += 1;
      } while (n0 < viArrayItemCount);

      int   p0;

      p0 = 0;
      {
        int n  = 1;
        while (true)
        {
          n *= 2;

          int j = viRefMin;
          while (j <= k)
          // iX  is current position in the (part of an) A, B or C array
          {
            int i0 = j;
            int j0 = Math.Min(i0 + n / 2, k + 1);
            int i1 = i0 + n / 2;
            int j1 = Math.Min(i1 + n / 2, k + 1);
            int i2 = i0;
            if (i1 >= j1)
            {
              // move A->C
              Array.Copy(sSrc, i0, sDst, i2, j0 - i0);
              j += n;
            }
            else
            {
              int e0  = sSrc[i0];
              int e1  = sSrc[i1];
              while (true)
              {
                // The runs hold indices, so items are compared through vArray; on ties the left
                // index is taken, which keeps the sort stable.
                if (vComparer.Compare(vArray[e0], vArray[e1]) <= 0)
                {
                  // A
                  sDst[i2] = e0;
                  i2 += 1;
                  i0 += 1;
                  if (i0 == j0)
                  {
                    Array.Copy(sSrc, i1, sDst, i2, j1 - i1);
                    break;
                  }
                  else
                  {
                    e0 =  sSrc[i0];
                  }
                }
                else
                {
                  // B
                  sDst[i2] = e1;
                  i2 += 1;
                  i1 += 1;
                  if (i1 == j1)
                  {
                    Array.Copy(sSrc, i0, sDst, i2, j0 - i0);
                    break;
                  }
                  else
                  {
                    e1 =  sSrc[i1];
                  }
                }
              }
              j += n;
            }
          }
          p0 += 1;
          if (vStatus != null)
          {
            vStatus.Progress_100 = vdStatusOffset + (p0 / (double)iPasses) * vdStatusRange;
            if (vStatus.CancellationPending)
            {
              // array is still unsorted, but in memory
              return viRef;
            }
          }
          if (n >= viArrayItemCount)
          {
            break;
          }
          else
          {
            // swapping
            var t = sSrc;
            sSrc = sDst;
            sDst = t;
          }
        }
      }
      // copy the temp-Array back
      if (viRef != sDst)
      {
        // As in the array sort, an odd number of passes leaves the result in the scratch array,
        // which is copied back into viRef.
        Array.Copy(sDst, viRefMin, viRef, viRefMin, viArrayItemCount);
      }
      #region  Confirm

      if (gV.Confirm(false))
      {
        for (int i = viRefMin; i < k; i++)
        {
          if (vComparer.Compare(vArray[viRef[i]], vArray[viRef[i + 1]]) > 0)
          {
            gM.UnexpectedCase();
          }
        }
      }
      #endregion
      return viRef;
    }
  }
}
