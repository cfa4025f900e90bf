/*
 * Keeps items ordered by SortValue in a chain of levels: the top level holds most items in sorted
 * order, and each lower level is a smaller sorted buffer that receives new insertions. Add and
 * ItemOfSortValue search each level by bisection on the way down and insert on the deepest level.
 * A lower level that reaches its flush limit is merged into its parent, while the top level raises
 * the limits and may lengthen the chain. All levels share one cSortedArrayCommons holding the
 * comparers and flags. Readers call FlushAndSort, which merges every level into the top or sorts
 * again after unsorted bulk input.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.UI;

namespace Vok.Core
{
  public class cSortedArray<cSortType, cItem> where cItem : class, ISortedArrayItem<cSortType>, new()
  {
    #region  Commons
    /// <summary>
    /// Version passed to the data writer in Save.
    /// </summary>
    internal const int miREQ_VERSION = 40048;
    /// <summary>
    /// The first flush limit of every level, and the factor by which the top level's limit grows.
    /// </summary>
    private const int miFLUSH_FAC = 16;
    /// <summary>
    /// Growth factor for mItems when an append or insert finds it full.
    /// </summary>
    private const double mdREDIM_FAC = 1.5;

    /// <summary>
    /// Shared by every level of the chain, so a flag set on any level applies to all of them.
    /// </summary>
    private cSortedArrayCommons<cSortType, cItem>     mCommons;
    private cSortedArray<cSortType, cItem>            mParentItems; // nothing for top-level

    /// <summary>
    /// Only the first miItemCount slots are in use; the rest is spare capacity.
    /// </summary>
    private cItem[]                                   mItems; // that's the actual array;
    private int                                       miItemCount;

    /// <summary>
    /// Item count at which this level merges into its parent or, at the top, raises the limits.
    /// </summary>
    private int                                       miFlushAt;
    private cSortedArray<cSortType, cItem>            mChildItems; // has always the same comparer as it's upper parent

    #region  Construction
    /// <summary>
    /// Creates a top level with its own commons; lower levels come from the private constructor and
    /// share the parent's commons.
    /// </summary>
    internal cSortedArray(IComparer<cSortType> vComparer)
    {
      mCommons     = new cSortedArrayCommons<cSortType, cItem>(this);
      Comparer     = vComparer;
      mParentItems = null;
      miFlushAt    = miFLUSH_FAC;
      mChildItems  = null;
    }

    private cSortedArray(cSortedArrayCommons<cSortType, cItem> vCommons, cSortedArray<cSortType, cItem> vParentItems)
    {
      mCommons     = vCommons;
      mParentItems = vParentItems;
      // mItems= nothing vorerst 
      miFlushAt    = miFLUSH_FAC;
      mChildItems  = null;
    }

    internal IComparer<cSortType> Comparer
    {
      get
      {
        return mCommons.mSortTypeComparer;
      }
      set
      {
        mCommons.mSortTypeComparer = value;
        mCommons.mItemComparer = new cCompareByItemSortValue(mCommons.mSortTypeComparer);
        // Existing items were ordered by the old comparer, so the next lookup or read has to sort
        // them again.
        if (ItemCount > 0)
        {
          mCommons.mbIsSorted = false;
        }
      }
    }

    private class cCompareByItemSortValue : IComparer<cItem>
    {
      private IComparer<cSortType>  mComparer;

      internal cCompareByItemSortValue(IComparer<cSortType> vComparer)
      {
        this.mComparer = vComparer;
      }

      /// <summary>
      /// Lets cSort and the flush merge order items by SortValue through the chosen comparer.
      /// </summary>
      public int Compare(cItem x, cItem y)
      {
        return mComparer.Compare(x.SortValue, y.SortValue);
      }
    }
    #endregion
    #region  Clearage
    /// <summary>
    /// Empties this level, disposes the lower levels, then resets the flush limit and the shared
    /// flags.
    /// </summary>
    private void Clear()
    {
      // clear this only
      if (miItemCount > 0)
      {
        for (int i = 0; i < miItemCount; i++)
        {
          // References are dropped so that spare slots do not keep removed items alive.
          mItems[i] = null;
        }

        miItemCount = 0;
      }

      // clear child
      if (mChildItems != null)
        // includes the removal of his childs
      {
        mChildItems.Dispose();
        mChildItems = null;
      }

      miFlushAt = miFLUSH_FAC;
      mCommons.mbHasUnflushedItems = false;
      mCommons.mbIsSorted          = true; // an empty array can never be incorrectly sorted
    }

    internal void Dispose()
    {
      Clear();
      mItems       = null;
      mChildItems  = null;
      mParentItems = null; // weil es uU. mehrere Kinder gibt
    }
    #endregion
    #endregion

    public int ItemCount
    {
      get
      {
        // The count covers this level and, recursively, every level below it.
        if (mChildItems != null)
        {
          return miItemCount + mChildItems.ItemCount;
        }
        else
        {
          return miItemCount;
        }
      }
    }

    private bool IsTopParentItems    {
      get
      {
        return mParentItems == null;
      }
    }

    /// <summary>
    /// Index into the merged and sorted top level; a negative or too large index gives null.
    /// </summary>
    internal cItem ItemAtPosSorted(int vjIItem)
    {
      FlushAndSort();
      if (vjIItem < 0)
      {
        return null;
      }

      if (vjIItem < miItemCount)
      {
        return mItems[vjIItem];
      }
      else if (mChildItems != null)
      {
        gM.UnexpectedCase();
        return mChildItems.ItemAtPosSorted(vjIItem - miItemCount);
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Treats the levels as one joined sequence without merging: with 3 items here and 2 below,
    /// index 4 is item 1 of the lower level. The result follows the levels, not the overall sort
    /// order.
    /// </summary>
    internal cItem ItemAtPosUnsorted(int vjIItem)
    {
      #region  Confirm

      if (vjIItem < 0)
      {
        return null;
      }
      #endregion

      if (vjIItem < miItemCount)
      {
        return mItems[vjIItem];
      }
      else if (mChildItems != null)
      {
        return mChildItems.ItemAtPosUnsorted(vjIItem - miItemCount);
      }
      else
      {
        return null;
      }
    }

    #region  Manipulations
    internal void Add(cSortedArray<cSortType, cItem> vsoaSource)
    {
      // The bulk path is taken when this array is empty or the source has more than twice the
      // rounded square root of ItemCount. For 100 items the threshold is 20, so 21 or more source
      // items are appended unsorted and sorted once, while fewer are inserted one by one.
      bool bBulkAdd = ItemCount == 0 || vsoaSource.ItemCount > 2 * Convert.ToInt32(Math.Sqrt(ItemCount));
      if (!bBulkAdd)
      {
        do
        {
          if (vsoaSource.miItemCount > 0)
          {
            for (int i = 0; i < vsoaSource.miItemCount; i++)
            {
              // Single inserts skip items whose SortValue already exists.
              Add(vsoaSource.mItems[i], false);
            }
          }

          vsoaSource = vsoaSource.mChildItems;
        } while (vsoaSource != null);
      }
      else
      {
        // BuildFinish keeps one item per SortValue and leaves the spare capacity in place.
        BuildAddUnsorted(vsoaSource);
        BuildFinish(true, false);
      }
    }

    /// <summary>
    /// Inserts vNewItem and returns true, or returns false when its SortValue already exists and
    /// vbEvenIfSortValueExists is false.
    /// </summary>
    internal bool Add(cItem vNewItem, bool vbEvenIfSortValueExists = false)
    {
      // Searching assumes sorted levels, so after bulk adds or a comparer change the whole chain
      // is sorted first.
      if (mCommons.mbIsSorted == false)
      {
        gM.UnexpectedCase();
        Sort();
      }

      // Duplicates are allowed, so this level needs no search and the item goes straight down to
      // the deepest level.
      if (vbEvenIfSortValueExists && mChildItems != null)
      {
        return mChildItems.Add(vNewItem, vbEvenIfSortValueExists);
      }

      // Determine the insert-position prior to adding
      cSortType                  newSortValue    = vNewItem.SortValue;
      IComparer<cSortType>        curComparer     = mCommons.mSortTypeComparer;
      // The bisection keeps items up to from below the new value and items from to onward above
      // it, so the loop ends with to as the insert position. The switch handles only -1, 0 and 1,
      // so the comparer must return exactly these values.
      int                 from            = -1, to = miItemCount;
      int                 curCompareResult;

      #region  Bisection
      while (from + 1 < to)
      {
        int middle = gV.HalfFloor(from + to);
        curCompareResult = curComparer.Compare(mItems[middle].SortValue, newSortValue);
        switch (curCompareResult)
        {
        case -1:
          from = middle;
          break;
        case 1:
          to = middle;
          break;
        case 0:
          // An equal value with duplicates allowed ends the search with the insert position just
          // after the equal item.
          if (vbEvenIfSortValueExists)
          {
            from = middle;
            to   = middle + 1;
            break;
          }
          else
          {
            // This item with this earlier position already exists
            return false;
          }
        }
      }
      #endregion

      // This level only checked for a duplicate; the insert happens on the lowest level, which
      // runs the same check on its own items.
      if (mChildItems != null)
      {
        // the new positon must be retrieved from lower level, but should be At(... + 1)
        // The position where the array is empty by now is then given by
        // return mChildItems.Add(vNewItem)
        // which will copy the item into this arrays postiion to and flush later if necessary
        return mChildItems.Add(vNewItem, vbEvenIfSortValueExists);
      }
      else
      {
        InsertItem(vNewItem, to);
        return true;
      }
    }

    /// <summary>
    /// Finds the item with vtypSortValue on any level; with vbCreateIfNotExists a missing item is
    /// created, inserted on the lowest level and returned.
    /// </summary>
    internal cItem ItemOfSortValue(cSortType vtypSortValue, bool vbCreateIfNotExists = false)
    {
      if (mCommons.mbIsSorted == false)
      {
        gM.UnexpectedCase();
        Sort();
      }

      IComparer<cSortType> curComparer     = mCommons.mSortTypeComparer;
      int                  from            = -1;
      int                  to              = miItemCount;
      while (from + 1 < to)
      {
        int     middle = gV.HalfFloor(from + to);
        int     curCompareResult = curComparer.Compare(mItems[middle].SortValue, vtypSortValue);
        switch (curCompareResult)
        {
        case -1:
          from = middle;
          break;
        case 1:
          to = middle;
          break;
        case 0:
          return mItems[middle];
        }
      }

      if (mChildItems == null)
      {
        if (vbCreateIfNotExists)
        {
          var r = new cItem();
          r.SortValue = vtypSortValue;
          InsertItem(r, to);

          // now we would have to repeat the search, but this wouldnt find an item, as it was inserted between from and to 
          // therefore at "to" !
          return r;
        }
        else
        {
          return null;
        }
      }
      else
      {
        return mChildItems.ItemOfSortValue(vtypSortValue, vbCreateIfNotExists);
        // will not check whether they exist. But the sorting will ensure, that they are above the "to"-value
      }
    }

    /// <summary>
    /// Inserts at vjInsertAt by shifting later items up one slot, growing mItems first when it is
    /// full. Capacity goes from 0 to 2, then from 2 to 4 because Convert.ToInt32 rounds 4.5 to the
    /// even 4, then from 4 to 8.
    /// </summary>
    private void InsertItem(cItem vNewItem, int vjInsertAt)
    {
      if (mItems == null || miItemCount >= mItems.Length)
      {
        int i = Convert.ToInt32((miItemCount + 1) * mdREDIM_FAC);
        Array.Resize(ref mItems, i);
      }

      if (vjInsertAt < miItemCount)
      {
        for (int i = miItemCount - 1; i >= vjInsertAt; i--)
        {
          mItems[i + 1] = mItems[i];
        }
      }

      mItems[vjInsertAt] = vNewItem;
      miItemCount += 1;

      // Items on lower levels are outside the top array, so the shared flag tells readers that a
      // flush is needed.
      if (!(IsTopParentItems))
      {
        mCommons.mbHasUnflushedItems = true;
      }

      // May merge this level into its parent, which moves the item just inserted.
      CheckFlush();
    }

    internal bool HasItemOfSortValue(cSortType vtypSortValue)
    {
      return ItemOfSortValue(vtypSortValue) != null;
    }

    /// <summary>
    /// Removes one item with this value, searching this level first and then the levels below;
    /// returns false if no item matches.
    /// </summary>
    internal bool RemoveItemOfSortValue(cSortType vtypSortValue)
    {
      if (mCommons.mbIsSorted == false)
      {
        gM.UnexpectedCase();
        Sort();
      }

      IComparer<cSortType> curComparer = mCommons.mSortTypeComparer;
      int from = -1;
      int to = miItemCount;

      while (from + 1 < to)
      {
        int middle = gV.HalfFloor(from + to);
        int curCompareResult = curComparer.Compare(mItems[middle].SortValue, vtypSortValue);
        switch (curCompareResult)
        {
        case -1:
          from = middle;
          break;
        case 1:
          to = middle;
          break;
        case 0:
          for (int i = middle; i + 1 < miItemCount; i++)
          {
            mItems[i] = mItems[i + 1];
          }

          miItemCount -= 1;
          return true;
        }
      }

      return mChildItems != null && mChildItems.RemoveItemOfSortValue(vtypSortValue);
    }

    /// <summary>
    /// The new item is not inserted; the caller gets a detached item that carries the value.
    /// </summary>
    internal cItem ItemOfSortValueOrEmptyItem(cSortType vtypSortValue)
    {
      cItem r = ItemOfSortValue(vtypSortValue);
      if (r == null)
      {
        r = new cItem();
        r.SortValue = vtypSortValue;
      }
      return r;
    }

    /// <summary>
    /// Grows mItems to exactly viNewDim and never shrinks it.
    /// </summary>
    private void RedimItem(int viNewDim)
    {
      if (mItems == null || viNewDim > mItems.Length)
      {
        Array.Resize(ref mItems, viNewDim);
      }
    }

    internal void BuildAddUnsorted(cItem vItem)
    {
      // No Comparing or searching whatsoever !!!
      // The doubles are filtered in BuildFinis !
      if (mItems == null || miItemCount >= mItems.Length)
      {
        int n = Convert.ToInt32((miItemCount + 1) * mdREDIM_FAC);
        Array.Resize(ref mItems, n);
      }

      mItems[miItemCount] = vItem;
      miItemCount += 1;
      // Until BuildFinish, mbIsSorted stays false, so any lookup sorts the chain first.
      mCommons.mbIsSorted = false;
    }

    internal void BuildAddUnsorted(cSortedArray<cSortType, cItem> vArraySource)
    {
      // No Comparing or searching whatsoever !!!
      // The doubles are filtered in BuildFinis !
      do
      {
        if (vArraySource.miItemCount <= 0)
        {
          vArraySource = vArraySource.mChildItems;
        }
        else
        {
          // Capacity grows once to 1.5 times the combined count instead of once per item.
          int n = miItemCount + vArraySource.miItemCount;

          if (mItems == null || n > mItems.Length)
          {
            int n0 = Convert.ToInt32(n * mdREDIM_FAC);
            Array.Resize(ref mItems, n0);
          }

          for (int i = 0; i < vArraySource.miItemCount; i++)
          {
            mItems[miItemCount] = vArraySource.mItems[i];
            miItemCount += 1;
          }

          vArraySource = vArraySource.mChildItems;
        }
      } while (vArraySource != null);

      mCommons.mbIsSorted = false;
    }

    /// <summary>
    /// Sorts the chain, optionally removes twins, and optionally trims mItems to the item count.
    /// </summary>
    internal void BuildFinish(bool vbRemoveTwins, bool vbMinimizeArray = true)
    {
      Sort();
      // Nur weil doppelte SortValues hier in den Arrays nicht gehen
      // Dafür gibt es ja eigentlich die normale Add-Methode, die vorher nachschaut
      // Since we can not test with all IDMs, IDSs we need this.
      if (vbRemoveTwins)
      {
        cSortType lastKeptSortValue = default(cSortType);

        IComparer<cSortType> curComparer = mCommons.mSortTypeComparer;
        var j = default(int);
        for (int i = 0; i < miItemCount; i++)
        {
          bool bTwin;
          // j counts the kept items, and an item is a twin when it equals the last kept value; the
          // j > 0 test stops the first item from being compared with the default value. Values 1,
          // 1, 2 become 1, 2 with miItemCount 2. Because the merge sort is stable, the earliest of
          // equal items is the one kept.
          bTwin = j > 0 && curComparer.Compare(mItems[i].SortValue, lastKeptSortValue) == 0;
          if (!bTwin)
          {
            mItems[j] = mItems[i];
            j += 1;
            lastKeptSortValue = mItems[i].SortValue;
          }
        }

        miItemCount = j;
      }

      // Minimize Arrays
      if (vbMinimizeArray && mItems != null && mItems.Length > miItemCount)
      {
        Array.Resize(ref mItems, miItemCount);
      }
    }

    /// <summary>
    /// Merges all lower levels into the top first, so one merge sort covers every item.
    /// </summary>
    private void Sort()
    {
      FlushAll();
      cSort<cItem>.Sort(mItems, 0, miItemCount, mCommons.mItemComparer);
      mCommons.mbIsSorted = true;
    }

    internal bool Contains(cSortType vtypSortValue)
    {
      return ItemOfSortValue(vtypSortValue) != null;
    }
    #endregion

    #region  Flushing
    /// <summary>
    /// A lower level that reaches its limit merges into its parent; the top level instead raises
    /// the limits, which may add levels.
    /// </summary>
    private void CheckFlush()
    {
      if (miItemCount >= miFlushAt)
      {
        if (IsTopParentItems)
        {
          RefreshFlushLimits();
        }
        else
        {
          FlushToParent(false); // will also check the parent
        }
      }
    }

    /// <summary>
    /// At the top the limit is multiplied by miFLUSH_FAC until it exceeds ItemCount: with 16 items
    /// and limit 16 it becomes 256, and with 300 items it becomes 4096. Lower levels derive their
    /// limit from the parent's limit and miFLUSH_FAC. The chain gets one more level for as long as
    /// its last level's limit is above miFLUSH_FAC.
    /// </summary>
    private void RefreshFlushLimits()
    {
      if (IsTopParentItems)
      {
        while (miFlushAt <= ItemCount)
        {
          miFlushAt *= miFLUSH_FAC;
        }
      }
      else
      {
        miFlushAt = gV.DivFloor(mParentItems.miFlushAt, miFLUSH_FAC);
      }
      if (mChildItems != null)
      {
        // it is not a for-each loop, because the cildrens children mParentItems will be changed
        mChildItems.RefreshFlushLimits();
      }
      else
      {
        if (miFlushAt > miFLUSH_FAC)
        {
          // have to create a child array
          mChildItems = new cSortedArray<cSortType, cItem>(mCommons, this);
          mChildItems.RefreshFlushLimits();
        }
        else
        {
          // this is the last child
        }
      }
    }

    /// <summary>
    /// Starts at the deepest level and cascades every merge up to the top, so all items end up in
    /// the top array.
    /// </summary>
    private void FlushAll()
    {
      cSortedArray<cSortType, cItem> soaWalk = this;
      while (soaWalk.mChildItems != null)
      {
        soaWalk = soaWalk.mChildItems;
      }
      soaWalk.FlushToParent(true);
      mCommons.mbHasUnflushedItems = false;
    }

    /// <summary>
    /// Merges this level's sorted items into its parent's sorted items in place, filling the parent
    /// from the back; with parent 1, 4 and child 2, 5, slots 3, 2, 1, 0 receive 5, 4, 2, 1. The
    /// parent's item is taken only when strictly greater, so on equal values it stays first. Both
    /// levels must already be sorted by mItemComparer.
    /// </summary>
    private void FlushToParent(bool vbForceCascade)
    {
      if (mParentItems == null)
      {
        return;
      }

      if (miItemCount > 0)
      {
        IComparer<cItem> soaComparer = mCommons.mItemComparer;
        mParentItems.RedimItem(mParentItems.miItemCount + miItemCount);

        int i = mParentItems.miItemCount - 1;
        int j = miItemCount - 1;

        for (int k = mParentItems.miItemCount + miItemCount - 1; k >= 0; k--)
        {
          if (j < 0)
          {
            mParentItems.mItems[k] = mParentItems.mItems[i];
            i--;
          }
          else if (i < 0)
          {
            mParentItems.mItems[k] = mItems[j];
            // Moved slots are cleared, so this level holds no references after the merge.
            mItems[j] = default(cItem);
            j--;
          }
          else if (soaComparer.Compare(mParentItems.mItems[i], mItems[j]) == 1)
          {
            // Read Left
            mParentItems.mItems[k] = mParentItems.mItems[i];
            i--;
          }
          else
          {
            // read right
            mParentItems.mItems[k] = mItems[j];
            mItems[j] = default(cItem);
            j--;
          }
          gM.AssertTrue(k - 1 >= i);
        }

        gM.AssertTrue(i == -1 && j == -1);
        mParentItems.miItemCount += miItemCount;
        miItemCount = 0;
      }
      // A forced cascade flushes every ancestor; otherwise a parent flushes further only when it
      // has reached its own limit.
      if (vbForceCascade)
      {
        mParentItems.FlushToParent(vbForceCascade);
      }
      else
      {
        mParentItems.CheckFlush();
      }
    }
    #endregion

    /// <summary>
    /// Joins the ToString of the top level's items after flushing; with a, b and ";" the result is
    /// "a;b", or "a;b;" when vbDelimiterAfterLastItem is true.
    /// </summary>
    internal string ToText(string vsDelimiter, bool vbDelimiterAfterLastItem)
    {
      FlushAndSort();
      var sb = new StringBuilder();
      for (int i = 0; i < miItemCount; i++)
      {
        sb.Append(mItems[i].ToString());
        if (i + 1 < miItemCount | vbDelimiterAfterLastItem)
        {
          sb.Append(vsDelimiter);
        }
      }
      return sb.ToString();
    }

    public cItem[] ToItemArray()
    {
      // We also do this flushing here, because then several in-memory edits in a row are possible
      FlushAndSort();
      // Returns a new array holding the top level's items, which is empty when there are none.
      var  r =  new cItem[miItemCount];
      if (miItemCount > 0)
      {
        Array.Copy(mItems, 0, r, 0, miItemCount);
      }
      return r;
    }

    private void FlushAndSort()
    {
      // Ermöglichen ebenso das Sortieren, um im Falle einer IDS zum Seitenausfüllen die Adr-Werte richtig addieren zu können.
      if (!(mCommons.mbIsSorted))
      {
        // Sort already flushes, so returning here avoids a second flush.
        Sort();
        return;
      }
      if (mCommons.mbHasUnflushedItems)
      {
        FlushAll();
      }
    }

    /// <summary>
    /// Writes the whole array to vsPth through cSecureSave; returns 0 on success, and -1 for an
    /// empty path or a failed write, whose exception is handed to cSecureSave.
    /// </summary>
    internal int Save(string vsPth, cUI vUI)
    {
      int r = -1;
      if (string.IsNullOrEmpty(vsPth))
      {
        return r;
      }

      var sSec = new cSecureSave(vsPth);
      cDataWriter drw = null;
      try
      {
        drw = gM.Data.CreateDataWriter(sSec.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);
        Save(drw);
        r = 0;
      }
      catch (Exception ex)
      {
        sSec.Exception(ex);
      }
      finally
      {
        // The writer is closed before FinishAndDispose runs.
        cData.SecureClose(drw);
      }

      sSec.FinishAndDispose(vUI, false); 
      return r;
    }

    /// <summary>
    ///  liest ein array 
    /// </summary>
    /// <returns>fehlerfrei ? 0 : -1</returns>
    internal int Load(gM.nVersion veVersion, string vsPth, cUI vUI)
    {
      gM.AssertTrue(IsTopParentItems);
      int r = -1;
      cDataReader drd = null;
      try
      {
        drd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
        // A version error clears this array and returns -1; the return inside try still closes the
        // reader in finally.
        if (drd.VersionError(true, vUI))
        {
          Clear();
          return r;
        }
        else
        {
          Load(drd);
          r = 0;
        }
        
      }
      catch (Exception ex)
      {
        // Exceptions are reported and turned into -1 instead of being thrown.
        gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth);
      }
      finally
      {
        cData.SecureClose(drd);
      }
      return r;
    }

    /// <summary>
    /// Layout: the item count as an int, then each item's own Save in sorted order; Load reads the
    /// same layout.
    /// </summary>
    internal void Save(cDataWriter vDwr)
    {
      if (!IsTopParentItems)
      {
        gM.UnexpectedCase();
      }

      FlushAndSort();
      vDwr.Write(miItemCount);
      for (int i = 0; i < miItemCount; i++)
      {
        mItems[i].Save(vDwr);
      }
    }

    internal void Load(cDataReader vDrd)
    {
      if (!IsTopParentItems)
      {
        gM.UnexpectedCase();
      }

      int dblCount;
      dblCount = vDrd.ReadInt32();

      Clear(); // also clears child.
      RedimItem(dblCount);
      miItemCount = 0;
      for (int i = 0; i < dblCount; i++)
      {
        mItems[i] = new cItem();
        mItems[i].Load(vDrd);
        miItemCount += 1;
      }

      // Items arrive in stored order, so the next lookup sorts them; CheckFlush then lets the top
      // level raise its limits and build lower levels for the loaded count.
      mCommons.mbIsSorted = false;
      CheckFlush();
    }
    #region  Public Methods
    /// <summary>
    /// Unlike ToItemArray, returns null for an empty array.
    /// </summary>
    internal cItem[] CopyOfItemArray()
    {
      if (ItemCount == 0)
      {
        return null;
      }
      FlushAndSort();
      var r = new cItem[ItemCount];
      Array.Copy(mItems, 0, r, 0, ItemCount);
      return r;
    }

    /// <summary>
    /// Finds the item by reference, not by value, with a linear scan after flushing; -1 when it is
    /// absent.
    /// </summary>
    internal int CurrentSortPos(cItem vItem)
    {
      FlushAndSort();
      for (int i = 0; i < miItemCount; i++)
      {
        if (ReferenceEquals(mItems[i], vItem))
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Bisection over the flushed top level; -1 when no item has this value.
    /// </summary>
    internal int CurrentSortPos(cSortType vtypSortValue)
    {
      FlushAndSort();
      int jSortPos = -1;
      IComparer<cSortType> curComparer = mCommons.mSortTypeComparer;
      int from = -1, to = miItemCount;
      while (from + 1 < to)
      {
        int middle = gV.HalfFloor(from + to);
        int curCompareResult = curComparer.Compare(mItems[middle].SortValue, vtypSortValue);
        switch (curCompareResult)
        {
        case -1:
          from = middle;
          break;
        case 1:
          to = middle;
          break;
        case 0:
          return middle;
        }
      }
      return jSortPos;
    }
    #endregion
  }
}
