/*
 * Third index level for one target group and folder: a list of cWebDirFile entries found or
 * created by download URL, ignoring case. It offers totals for vocabulary count and for positive
 * mfDpM values, plus the newest change date. The static CpM turns an item count and a creation
 * date into a count per month, falling back to a given old value when the inputs cannot yield one.
 * Sorting goes through cCompareByFileOrCPM, built from the target group's culture or the invariant
 * one.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.UI;

namespace Vok.Core.Online.Wiki {
  public class cWikiIndex3 {
    internal bool mbAllowWrite;
    internal cLanguage mTargetGroup;
    internal string msFolder;
    internal List<cWebDirFile> mItems = new List<cWebDirFile>();


    internal cWikiIndex3(cLanguage vTargetGroup,
                         string vsFolder) {
      mTargetGroup = vTargetGroup;
      msFolder = vsFolder;
      mbAllowWrite = true;
    } // new


    internal void Add(cWebDirFile vNewEntry) {
      mItems.Add(vNewEntry);
    } // Add


    internal void Dispose() {
      foreach (cWebDirFile tItem in mItems)
        tItem.Dispose();
      mItems.Clear();
    } // Dispose


    internal List<cWebDirFile> Items { get { return mItems; } }


    internal int ItemCount { get { return mItems.Count; } }


    /// <summary>
    /// Find-or-create by msUrlDownload, compared case-insensitively; it never returns null, and
    /// vItemIsNew reports whether a new entry was appended.
    /// </summary>
    internal cWebDirFile Item(string vsVFLink, cBoxedBoolean vItemIsNew = null) {
      cWebDirFile tResult = null;
      foreach (cWebDirFile tItem in mItems)
        if (tItem.msUrlDownload.ToUpper() == vsVFLink.ToUpper()) {
          tResult = tItem;
          break; // for
        }

      if (vItemIsNew != null)
        vItemIsNew.mbValue = tResult == null;

      if (tResult == null) {
        tResult = new cWebDirFile();
        Add(tResult);
        tResult.msUrlDownload = vsVFLink;
      }

      return tResult;
    } // Item


    internal int EntrySum {
      get {
        int iResult = 0;
        foreach (cWebDirFile tItem in mItems)
          iResult += tItem.miVocCount;

        return iResult;
      }
    } // EntrySum


    /// <summary>
    /// An empty list yields gV.DtmMinValue, the seed of the maximum.
    /// </summary>
    internal DateTime LastUpdated {
      get {
        DateTime tResult = gV.DtmMinValue;
        foreach (cWebDirFile tItem in mItems)
          tResult = gV.MaxDtm(tResult, tItem.mtDateChanged);

        return tResult;
      }
    } // LastUpdated


    internal void Sort() {
      cSort<cWebDirFile>.Sort(mItems,
                              new cCompareByFileOrCPM(mTargetGroup),
                              null,
                              0,
                              100);
    } // Sort


    /// <summary>
    /// Returns vfOldDpMValue unchanged in four cases: the count is not positive, the creation date
    /// is the minimum value or not in the past, the ref's miStatMinDays is negative, or the age in
    /// rounded days is below miStatMinDays. Otherwise months = days × 12 / 365.25. For example, 30
    /// items created 365.25 days ago give 12 months and 2.5 per month.
    /// </summary>
    internal static float CpM(int viCount,
                              DateTime vtDateTimeCreated,
                              cWikiRef vWikiRef,
                              float vfOldDpMValue) {
      if (viCount <= 0) {
        return vfOldDpMValue;
      }

      if (vtDateTimeCreated <= gV.DtmMinValue || vtDateTimeCreated >= DateTime.Now) {
        return vfOldDpMValue;
      }

      if (vWikiRef.miStatMinDays < 0) {
        return vfOldDpMValue;
      }

      TimeSpan tTimeSpan = DateTime.Now.Subtract(vtDateTimeCreated);
      double dTotalDays = tTimeSpan.TotalDays;
      // Convert.ToInt32 rounds to the nearest whole day, with halves going to even, so an age of
      // 6.6 days counts as 7.
      if (System.Convert.ToInt32(dTotalDays) < vWikiRef.miStatMinDays) {
        return vfOldDpMValue;
      }

      double dMonths = dTotalDays * (12 / 365.25);

      try {
        return (float)(viCount / dMonths);
      } catch {
        return vfOldDpMValue;
      }
    } // CpM CPM



    /// <summary>
    /// Sums mfDpM, skipping values at or below zero.
    /// </summary>
    internal float CpMSum {
      get {
        float r = 0;
        foreach (cWebDirFile tItem in mItems)
          if (tItem.mfDpM > 0) {
            r += tItem.mfDpM;
          }
        return r;
      }
    } // DpM


    private class cCompareByFileOrCPM : IComparer<cWebDirFile> {
      internal const bool mbSORT_BY_CPM = false; // use localized file names

      private cCompareInfo mCompareInfo;

      internal cCompareByFileOrCPM(cLanguage vTargetGroup) {
        if (vTargetGroup == null) {
          mCompareInfo = cCompareInfo.FromInvariantCulture();
        } else {
          mCompareInfo = new cCompareInfo(vTargetGroup.IsoLang);
        }
      } // new

      public int Compare(cWebDirFile x, cWebDirFile y) {
        if (gV.Confirm(mbSORT_BY_CPM) && x.mfDpM != y.mfDpM) {
          // sort from high to low, empty values moved to the end
          if (y.mfDpM == 0) {
            return 1;
          } else if (x.mfDpM == 0) {
            return -1;
          } else {
            if (x.mfDpM < y.mfDpM) {
              return 1;
            } else if (x.mfDpM > y.mfDpM) {
              return -1;
            } else {
              return 0;
            }
          }
        } else {
          return mCompareInfo.Compare(x.msFile, y.msFile);
        }
      } // Compare
    } // cCompareByFileOrCPM

  } // cWikiIndex3
} // ns
