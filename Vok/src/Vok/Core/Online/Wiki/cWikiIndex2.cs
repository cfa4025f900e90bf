/*
 * Second index level for one target group: a list of cWikiIndex2Item folders, each able to own a
 * cWikiIndex3 for its folder. Items are found or created by index-3 link, or only found by folder,
 * both ignoring case. Aggregate properties sum page counts, entry counts and positive CpM values,
 * and take the newest update time across the items. Sorting by folder uses the target group's
 * culture, or the invariant culture when the group is null.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Lang;
using Vok.Core.UI;

namespace Vok.Core.Online.Wiki {
  public class cWikiIndex2 {
    internal bool mbAllowWrite;
    internal cLanguage mTargetGroup;
    internal List<cWikiIndex2Item> mItems = new List<cWikiIndex2Item>();


    internal cWikiIndex2(cLanguage vTargetGroup) {
      mTargetGroup = vTargetGroup;
      mbAllowWrite = true;
    } // new


    internal void Add(cWikiIndex2Item vNewEntry) {
      mItems.Add(vNewEntry);
    } // Add


    internal void Dispose() {
      foreach (cWikiIndex2Item tItem in mItems)
        tItem.Dispose();
      mItems.Clear();
    } // Dispose


    internal List<cWikiIndex2Item> Items { get { return mItems; } }


    /// <summary>
    /// Find-or-create: a case-insensitive match on msIndex3Link is returned, otherwise a new item
    /// with the link is appended. vItemIsNew, when passed, tells which of the two happened.
    /// </summary>
    internal cWikiIndex2Item Item(string vsIndex3Link, cBoxedBoolean vItemIsNew = null) {
      cWikiIndex2Item tResult = null;
      foreach (cWikiIndex2Item tItem in mItems)
        if (tItem.msIndex3Link.ToUpper() == vsIndex3Link.ToUpper()) {
          tResult = tItem;
          break; // for
        }

      if (vItemIsNew != null)
        vItemIsNew.mbValue = tResult == null;

      if (tResult == null) {
        tResult = new cWikiIndex2Item();
        Add(tResult);
        tResult.msIndex3Link = vsIndex3Link;
      }

      return tResult;
    } // Item


    /// <summary>
    /// Lookup only: unlike the other overload it never creates an item, and it returns null when no
    /// folder matches, ignoring case.
    /// </summary>
    internal cWikiIndex2Item Item(bool vbDummyBool,
                                  string vsFolder) {
      cWikiIndex2Item tResult = null;
      foreach (cWikiIndex2Item tItem in mItems)
        if (tItem.msFolder.ToUpper() == vsFolder.ToUpper()) {
          tResult = tItem;
          break; // for
        }

      return tResult;
    } // Item


    internal int PageSum {
      get {
        int iResult = 0;
        foreach (cWikiIndex2Item tItem in mItems)
          iResult += tItem.miPageCount;

        return iResult;
      }
    } // PageSum


    internal int EntrySum {
      get {
        int iResult = 0;
        foreach (cWikiIndex2Item tItem in mItems)
          iResult += tItem.miEntryCount;

        return iResult;
      }
    } // EntrySum


    /// <summary>
    /// Starts at gV.DtmMinValue, so an empty list returns that value.
    /// </summary>
    internal DateTime LastUpdated {
      get {
        DateTime tResult = gV.DtmMinValue;
        foreach (cWikiIndex2Item tItem in mItems)
          tResult = gV.MaxDtm(tResult, tItem.mtLastUpdated);

        return tResult;
      }
    } // LastUpdated


    /// <summary>
    /// Returns the first non-empty caption in list order, or an empty string when no item has one.
    /// </summary>
    internal string TargetGroupNativeCaption {
      get {
        foreach (cWikiIndex2Item tItem in mItems)
          if (gV.StrHasContent(tItem.msNativeCaption))
            return tItem.msNativeCaption;
        return "";
      }
    } // TargetGroupNativeCaption


    internal void Sort() {
      cSort<cWikiIndex2Item>.Sort(mItems,
                                  new cCompareByFolder(mTargetGroup),
                                  null,
                                  0,
                                  100);
    } // Sort


    /// <summary>
    /// Only values above zero are added, so zero or negative CpM entries do not lower the sum.
    /// </summary>
    internal float CpMSum {
      get {
        float r = 0;
        foreach (cWikiIndex2Item tItem in mItems)
          if (tItem.mfCpM > 0) {
            r += tItem.mfCpM;
          }
        return r;
      }
    } // CpM


    private class cCompareByFolder : IComparer<cWikiIndex2Item> {
      private cCompareInfo mCompareInfo;

      internal cCompareByFolder(cLanguage vTargetGroup) {
        if (vTargetGroup == null) {
          mCompareInfo = cCompareInfo.FromInvariantCulture();
        } else {
          mCompareInfo = new cCompareInfo(vTargetGroup.IsoLang);
        }
      } // new

      public int Compare(cWikiIndex2Item x, cWikiIndex2Item y) {
        return mCompareInfo.Compare(x.msFolder, y.msFolder);
      } // Compare

    } // cCompareByFolder

  } // cWikiIndex2



  /// <summary>
  /// mIndex3 is null until CreateIndex3, which passes this item's folder and its lazily computed
  /// target group; Dispose clears it along with the cached group.
  /// </summary>
  internal class cWikiIndex2Item {
    internal float mfCpM;
    internal string msFolder;
    internal string msNativeCaption;
    internal string msIndex3Link;
    internal int miPageCount;
    internal int miEntryCount;
    internal DateTime mtLastUpdated;
    internal bool mbAddedToDownloadManager;
    internal cWikiIndex3 mIndex3;
    private cLanguage mTargetGroup;


    internal void CreateIndex3() {
      mIndex3 = new cWikiIndex3(TargetGroup, msFolder);
    } // CreateIndex3


    internal cLanguage TargetGroup {
      get {
        if (mTargetGroup == null)
          mTargetGroup = cWikiPageNames.TargetGroup(this);
        return mTargetGroup;
      }
    } // TargetGroup


    internal void Dispose() {
      if (mIndex3 != null)
        mIndex3.Dispose();
      mbAddedToDownloadManager = false;
      mIndex3 = null;
      mTargetGroup = null;
    } // Dispose

  } // cWikiIndex2Item
} // ns
