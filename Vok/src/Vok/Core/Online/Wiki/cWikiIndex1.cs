/*
 * Top level of a three-level wiki index. cWikiIndex1 lists cWikiIndex1Item entries; each entry can
 * own a cWikiIndex2 for its target group, which in turn holds cWikiIndex3 lists of files. Items
 * are found or created by their index-2 link, compared case-insensitively, or found by target
 * group language, and are sorted by native caption. Dispose runs down the tree, disposing each
 * item's sub-index before clearing the list.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Lang;

namespace Vok.Core.Online.Wiki {
  public class cWikiIndex1 {
    internal bool mbAllowWrite;
    internal List<cWikiIndex1Item> mItems = new List<cWikiIndex1Item>();


    internal cWikiIndex1() {
      mbAllowWrite = true;
    } // new


    internal void Add(cWikiIndex1Item vNewEntry) {
      mItems.Add(vNewEntry);
    } // Add


    internal void Dispose() {
      foreach (cWikiIndex1Item tItem in mItems)
        tItem.Dispose();
      mItems.Clear();
    } // Dispose


    internal List<cWikiIndex1Item> Items { get { return mItems; } }


    /// <summary>
    /// Linear search, case-insensitive. When nothing matches, a new item with this link is appended
    /// and returned, so the result is never null. vItemIsNew, when given, reports whether that
    /// creation happened.
    /// </summary>
    internal cWikiIndex1Item Item(string vsIndex2Link, cBoxedBoolean vItemIsNew) {
      cWikiIndex1Item tResult = null;
      foreach (cWikiIndex1Item tItem in mItems)
        if (tItem.msIndex2Link.ToUpper() == vsIndex2Link.ToUpper()) {
          tResult = tItem;
          break; // for
        }

      if (vItemIsNew != null)
        vItemIsNew.mbValue = tResult == null;

      if (tResult == null) {
        tResult = new cWikiIndex1Item();
        Add(tResult);
        tResult.msIndex2Link = vsIndex2Link;
      }

      return tResult;
    } // Item


    /// <summary>
    /// Returns the first item whose lazily computed target group has an equal ISO language, or null
    /// when none matches.
    /// </summary>
    internal cWikiIndex1Item Item(cLanguage vTargetGroup) {
      foreach (cWikiIndex1Item tItem in mItems)
        if (tItem.TargetGroup.IsoLang.IsEqual(vTargetGroup.IsoLang, true))
          return tItem;
      return null;
    } // Item


    internal int PageSum_UNUSED {
      get {
        int iResult = 0;
        foreach (cWikiIndex1Item tItem in mItems)
          iResult += tItem.miPageCount;

        return iResult;
      }
    } // PageSum


    internal int EntrySum_UNUSED {
      get {
        int iResult = 0;
        foreach (cWikiIndex1Item tItem in mItems)
          iResult += tItem.miEntryCount;

        return iResult;
      }
    } // EntrySum


    internal DateTime LastUpdated_UNUSED {
      get {
        DateTime tResult = gV.DtmMinValue;
        foreach (cWikiIndex1Item tItem in mItems)
          tResult = gV.MaxDtm(tResult, tItem.mtLastUpdated);

        return tResult;
      }
    } // LastUpdated


    internal void Sort() {
      cSort<cWikiIndex1Item>.Sort(mItems,
                                  new cCompareByNativeCaption(),
                                  null,
                                  0,
                                  100);
    } // Sort


    internal float CpMSum_UNUSED {
      get {
        float r = 0;
        foreach (cWikiIndex1Item tItem in mItems)
          if (tItem.mfCpM > 0) {
            r += tItem.mfCpM;
          }
        return r;
      }
    } // CpM


    private class cCompareByNativeCaption : IComparer<cWikiIndex1Item> {
      private cCompareInfo mCompareInfo;

      internal cCompareByNativeCaption() {
        mCompareInfo = cCompareInfo.FromInvariantCulture();
      } // new

      public int Compare(cWikiIndex1Item x,
                         cWikiIndex1Item y) {
        return mCompareInfo.Compare(x.msNativeCaption, y.msNativeCaption);
      } // Compare
    } // cCompareByNativeCaption

  } // cWikiIndex1



  /// <summary>
  /// Entry of the top index. mIndex2 stays null until CreateIndex2 is called; Dispose resets it
  /// together with the cached target group and the download-manager flag.
  /// </summary>
  internal class cWikiIndex1Item {
    internal float mfCpM;
    internal int miNForeign;
    internal string msNativeCaption;
    internal string msIndex2Link;
    internal int miPageCount;
    internal int miEntryCount;
    internal DateTime mtLastUpdated;
    internal bool mbAddedToDownloadManager;
    internal cWikiIndex2 mIndex2;
    private cLanguage mTargetGroup;


    internal void CreateIndex2() {
      mIndex2 = new cWikiIndex2(TargetGroup);
    } // CreateIndex2


    /// <summary>
    /// Computed by cWikiPageNames on first use and cached; Dispose clears the cache, so it is
    /// recomputed on later use.
    /// </summary>
    internal cLanguage TargetGroup {
      get {
        if (mTargetGroup == null)
          mTargetGroup = cWikiPageNames.TargetGroup(this);
        return mTargetGroup;
      }
    } // TargetGroup


    internal void Dispose() {
      if (mIndex2 != null)
        mIndex2.Dispose();
      mbAddedToDownloadManager = false;
      mIndex2 = null;
      mTargetGroup = null;
    } // Dispose

  } // cWikiIndex1Item
} // ns
