/*
 * Keeps a set of strings in comparer order as a chain of levels: the top object holds most items
 * in one sorted list, and each child level below it holds fewer, more recent ones. A single insert
 * binary-searches each level on the way down and lands in the deepest level. When a level's list
 * reaches its limit it is merged into its parent, and when the top reaches its limit the limits
 * grow by miFLUSH_FAC and a new deepest level may be added. Reads that need positions or full
 * output first call FlushAndSort, which merges every level into the top and sorts if a bulk build
 * left the list unsorted. All levels share one cSortedStringArrayCommons holding the comparer and
 * the sorted and unflushed flags, and the matching methods at the end use Contains to find the
 * longest known prefix or suffix of a text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core
{
    // Sorted string list. New items are inserted into a chain of child arrays of decreasing size,
    // which are merged (flushed) into their parents when they reach their flush limit.
    // For many items use BuildAddUnsorted() followed by BuildFinish(), so that only one sort is run.
    internal class cSortedStringArray
    {
        /// <summary>
        /// Version number handed to CreateDataWriter when saving through Save_UNUSED(string, cUI).
        /// </summary>
        internal const int miREQ_VERSION = 40048;
        /// <summary>
        /// Ratio between the flush limits of neighbouring levels, and the starting limit of each
        /// new level; e.g. a top limit of 256 gives its child 16.
        /// </summary>
        private const int miFLUSH_FAC = 16;
        private const double mdREDIM_FAC = 1.5;

        #region List Definition and instance variables

        /// <summary>
        /// Shared with every level of the chain, so the comparer and the flags are set once for the
        /// whole structure.
        /// </summary>
        private cSortedStringArrayCommons mCommons;
        /// <summary>
        /// Null only for the top level; IsTopParentItems tests this.
        /// </summary>
        private cSortedStringArray mssaParentItems;
        /// <summary>
        /// Item count at which CheckFlush reacts: the top raises its limits, while a child merges
        /// into its parent.
        /// </summary>
        private int miFlushAt;
        /// <summary>
        /// Next smaller level, created by RefreshFlushLimits once a level's limit is above
        /// miFLUSH_FAC.
        /// </summary>
        private cSortedStringArray mssaChildItems;

        /// <summary>
        /// Sorted items of this level only; after a full flush the top holds every item and the
        /// children are empty.
        /// </summary>
        private List<string> mItems = new List<string>();

        #endregion

        internal cSortedStringArray(bool vbCompareBinary)
        {
            // The shared state must exist before Comparer is set, because the property stores the
            // comparer there.
            mCommons = new cSortedStringArrayCommons(this);
            if (vbCompareBinary)
            {
                // string comparison
                Comparer = cSortedArrayComparer.Binary;
            }
            else
            {
                Comparer = cSortedArrayComparer.Text;
            }

            mssaParentItems = null;
            miFlushAt = miFLUSH_FAC;
            mssaChildItems = null;

            return;
        }

        /// <summary>
        /// Fills the top list with the given items unsorted and sorts them once through
        /// BuildFinish, dropping items the comparer rates equal if vbRemoveTwins is set.
        /// </summary>
        internal cSortedStringArray(bool vbCompareBinary, string[] vsInitialItems, bool vbRemoveTwins)
        {
            mCommons = new cSortedStringArrayCommons(this);
            if (vbCompareBinary)
            {
                // string comparison
                Comparer = cSortedArrayComparer.Binary;
            }
            else
            {
                Comparer = cSortedArrayComparer.Text;
            }

            mssaParentItems = null;
            miFlushAt = miFLUSH_FAC;
            mssaChildItems = null;

            mItems = new List<string>(vsInitialItems);
            mCommons.mbIsSorted = false;
            BuildFinish(vbRemoveTwins, false);

            return;
        }

        /// <summary>
        /// Builds a child level that shares the parent's commons, so it needs no comparer of its
        /// own; its real limit is set by the RefreshFlushLimits call that follows its creation.
        /// </summary>
        private cSortedStringArray(cSortedStringArrayCommons vCommons, cSortedStringArray vParentItems)
        {
            mCommons = vCommons;
            mssaParentItems = vParentItems;
            miFlushAt = miFLUSH_FAC;
            mssaChildItems = null;

            return;
        }



        #region Preliminary procedures

        /// <summary>
        /// Setting a comparer on a non-empty array marks it unsorted, so the next read or insert
        /// sorts again in the new order.
        /// </summary>
        internal IComparer<string> Comparer
        {
            get { return mCommons.mComparer; }
            set
            {
                mCommons.mComparer = value;
                if (ItemCount > 0)
                {
                    mCommons.mbIsSorted = false;
                }
            }
        }

        /// <summary>
        /// Disposing the child also clears it, so the whole chain below is emptied; the flags are
        /// reset because an empty list counts as sorted and fully flushed.
        /// </summary>
        private void Clear()
        {
            mItems.Clear();

            if (mssaChildItems != null)
            {
                mssaChildItems.Dispose();
                mssaChildItems = null;
            }

            miFlushAt = miFLUSH_FAC;
            mCommons.mbHasUnflushedItems = false;
            mCommons.mbIsSorted = true;

            return;
        }

        internal void Dispose()
        {
            Clear();

            mItems.Clear();
            mssaChildItems = null;
            mssaParentItems = null;

            return;
        }

        /// <summary>
        /// Sums this level and every level below it, e.g. top 300, child 40 and grandchild 5 give
        /// 345.
        /// </summary>
        internal int ItemCount
        {
            get
            {
                if (mssaChildItems != null)
                {
                    return mItems.Count + mssaChildItems.ItemCount;
                }

                return mItems.Count;
            }
        }

        protected int ItemCountShallow
        {
            get { return mItems.Count; }
        }

        private bool IsTopParentItems
        {
            get { return mssaParentItems == null; }
        }

        #endregion

        #region Item Access

        /// <summary>
        /// Index into the sorted whole: FlushAndSort moves all items into the top list first, so
        /// the child branch is only reached if items stayed below, which is reported as an
        /// unexpected case. Negative or too large indexes give null.
        /// </summary>
        internal string ItemAtPosSorted(int vjIItem)
        {
            FlushAndSort();
            if (vjIItem < 0)
            {
                return null;
            }

            if (vjIItem < mItems.Count)
            {
                return mItems[vjIItem];
            }

            if (mssaChildItems != null)
            {
                gM.UnexpectedCase("");
                return mssaChildItems.ItemAtPosSorted(vjIItem - mItems.Count);
            }

            return null;
        }

        /// <summary>
        /// Index into the levels in chain order, this level's items first, without flushing or
        /// sorting.
        /// </summary>
        internal string ItemAtPosUnsorted_UNUSED(int vjIItem)
        {
            if (vjIItem < 0)
            {
                return null;
            }

            if (vjIItem < mItems.Count)
            {
                return mItems[vjIItem];
            }

            if (mssaChildItems != null)
            {
                return mssaChildItems.ItemAtPosUnsorted_UNUSED(vjIItem - mItems.Count);
            }

            return null;
        }

        /// <summary>
        /// Chooses bulk or per-item merging: bulk when this array is empty or the source has more
        /// than twice the rounded square root of ItemCount items, e.g. with 100 items the threshold
        /// is 20, so 21 source items are appended and sorted once. Both paths keep items that
        /// already exist.
        /// </summary>
        internal void Add(cSortedStringArray vssaSource)
        {
            if (ItemCount == 0 || vssaSource.ItemCount > 2 * Convert.ToInt32(Math.Sqrt(ItemCount)))
            {
                BuildAddUnsorted(vssaSource);
                BuildFinish(false, false);
            }
            else
            {
                // Walks the source chain level by level; Add with vbEvenIfExists set keeps items
                // equal to existing ones.
                do
                {
                    if (vssaSource.ItemCountShallow > 0)
                    {
                        // Inserts the items of each source level one at a time, keeping this
                        // array sorted.
                        foreach (string nmItemNow in vssaSource.mItems)
                        {
                            Add(nmItemNow, true);
                        }
                    }

                    // Moves to the next smaller level of the source; the loop ends after its
                    // deepest level.
                    vssaSource = vssaSource.mssaChildItems;
                } while (vssaSource != null);
            }

            return;
        }

        /// <summary>
        /// Returns true if inserted and false if an equal item exists while vbEvenIfExists is
        /// false. An unsorted array is reported as an unexpected case and sorted first. New items
        /// always end in the deepest level, where InsertItem may start a merge upward.
        /// </summary>
        internal bool Add(string vsNewItem, bool vbEvenIfExists = false)
        {
            if (!mCommons.mbIsSorted)
            {
                gM.UnexpectedCase("");
                Sort();
            }

            // With duplicates allowed the upper levels need no search, so the call goes straight
            // down to the deepest level.
            if (vbEvenIfExists && mssaChildItems != null)
            {
                return mssaChildItems.Add(vsNewItem, vbEvenIfExists);
            }

            IComparer<string> nmCompArray = mCommons.mComparer;
            // Bounds start outside the list at -1 and Count; items at or below nmLower sort before
            // the value and items at or above nmUpper after it, so nmUpper ends as the insert
            // position. E.g. items "b","d" and value "c" end with nmLower 0 and nmUpper 1.
            int nmLower = -1;
            int nmUpper = mItems.Count;
            while (nmLower + 1 < nmUpper)
            {
                int nmIndex = gV.HalfFloor(nmLower + nmUpper);
                // The switch handles only the comparer results -1, 1 and 0.
                switch (nmCompArray.Compare(mItems[nmIndex], vsNewItem))
                {
                    case -1:
                        nmLower = nmIndex;
                        break;
                    case 1:
                        nmUpper = nmIndex;
                        break;
                    case 0:
                        if (vbEvenIfExists)
                        {
                            // Ends the search: insert after the equal item.
                            nmLower = nmIndex;
                            nmUpper = nmIndex + 1;
                            break;
                        }
                        // Items already exists.
                        return false;
                }
            }

            // Not found at this level: the value may still be in a smaller level, so the lower
            // levels are searched and only the deepest level inserts.
            if (mssaChildItems != null)
            {
                return mssaChildItems.Add(vsNewItem, vbEvenIfExists);
            }
            else
            {
                InsertItem(vsNewItem, nmUpper);
                return true;
            }
        }

        /// <summary>
        /// Returns the stored item the comparer rates equal to vsSortValue, searching each level
        /// from the top down, or null if none; with vbCreateIfNotExists the value is inserted into
        /// the deepest level at its sorted position and returned.
        /// </summary>
        internal string ItemOfSortValue(string vsSortValue, bool vbCreateIfNotExists = false)
        {
            if (!mCommons.mbIsSorted)
            {
                gM.UnexpectedCase("");
                Sort();
            }

            IComparer<string> nmCompArray = mCommons.mComparer;
            int nmLower = -1;
            int nmUpper = mItems.Count;
            while (nmLower + 1 < nmUpper)
            {
                int nmIndex = gV.HalfFloor(nmLower + nmUpper);
                switch (nmCompArray.Compare(mItems[nmIndex], vsSortValue))
                {
                    case -1:
                        nmLower = nmIndex;
                        break;
                    case 1:
                        nmUpper = nmIndex;
                        break;
                    case 0:
                        return mItems[nmIndex];
                }
            }

            if (mssaChildItems != null)
            {
                return mssaChildItems.ItemOfSortValue(vsSortValue, vbCreateIfNotExists);
            }
            else
            {
                if (!vbCreateIfNotExists)
                {
                    return null;
                }

                InsertItem(vsSortValue, nmUpper);
                return vsSortValue;
            }
        }

        /// <summary>
        /// An insert below the top sets the shared unflushed flag, so readers of the top list merge
        /// first; CheckFlush then deals with a level that reached its limit.
        /// </summary>
        private void InsertItem(string vNewItem, int vjInsertAt)
        {
            mItems.Insert(vjInsertAt, vNewItem);
            if (!IsTopParentItems)
            {
                mCommons.mbHasUnflushedItems = true;
            }

            CheckFlush();
        }

        internal bool HasItem_UNUSED(string vsSortValue)
        {
            // Is the item in the array?
            return ItemOfSortValue(vsSortValue, false) != null;
        }

        /// <summary>
        /// Removes the first equal item found, searching level by level like ItemOfSortValue;
        /// returns false if there is none.
        /// </summary>
        internal bool RemoveItem_UNUSED(string vsSortValue)
        {
            if (!mCommons.mbIsSorted)
            {
                gM.UnexpectedCase("");
                Sort();
            }

            IComparer<string> nmCompArr = mCommons.mComparer;

            int nmLower = -1;
            int nmUpper = mItems.Count;
            while (nmLower + 1 < nmUpper)
            {
                int nmNow = gV.HalfFloor(nmLower + nmUpper);
                switch (nmCompArr.Compare(mItems[nmNow], vsSortValue))
                {
                    case -1:
                        nmLower = nmNow;
                        break;
                    case 1:
                        nmUpper = nmNow;
                        break;
                    case 0:
                        mItems.RemoveAt(nmNow);
                        return true;
                }
            }

            if (mssaChildItems != null)
            {
                return mssaChildItems.RemoveItem_UNUSED(vsSortValue);
            }

            return false;
        }

        #endregion

        #region Array Operations

        /// <summary>
        /// Appends without keeping order and marks the whole structure unsorted; BuildFinish should
        /// follow before searches, or Add and ItemOfSortValue sort first and report an unexpected
        /// case.
        /// </summary>
        internal void BuildAddUnsorted(string vsItem)
        {
            mItems.Add(vsItem);
            mCommons.mbIsSorted = false;
        }

        /// <summary>
        /// Copies the items of every level of the source chain into this list; their order does not
        /// matter because a sort must follow.
        /// </summary>
        internal void BuildAddUnsorted(cSortedStringArray vssaArraySource)
        {
            do
            {
                if (vssaArraySource.ItemCountShallow > 0)
                {
                    mItems.AddRange(vssaArraySource.mItems);
                }

                vssaArraySource = vssaArraySource.mssaChildItems;
            } while (vssaArraySource != null);

            mCommons.mbIsSorted = false;
        }

        // Sorts the items added with BuildAddUnsorted() in one run, optionally removing twins.
        // If you need to add and maintain array order on a per-item basis, use the "Add" procedure.
        internal void BuildFinish(bool vbRemoveTwins, bool vbMinimizeArray = true)
        {
            // Sort merges all levels into this list first, so twin removal sees every item.
            Sort();
            var nmSourceArray = new List<string>(mItems.Count);

            // After sorting, equal items are adjacent, so comparing each item with the last kept
            // one keeps the first of each run, e.g. "a","a","b" becomes "a","b".
            if (vbRemoveTwins)
            {
                string nmItemLast = null;
                IComparer<string> nmCompArr = mCommons.mComparer;
                foreach (string nmItemNow in mItems)
                {
                    if (nmItemLast == null || nmCompArr.Compare(nmItemNow, nmItemLast) != 0)
                    {
                        nmSourceArray.Add(nmItemNow);
                        nmItemLast = nmItemNow;
                    }
                }

                mItems = nmSourceArray;
            }
        }

        /// <summary>
        /// Merging all levels before sorting puts every item into this list; the sorted flag then
        /// lets Add and the searches use binary search again.
        /// </summary>
        private void Sort()
        {
            FlushAll();
            cSort<string>.Sort(mItems, mCommons.mComparer);
            mCommons.mbIsSorted = true;
        }

        internal bool Contains(string vsSortValue)
        {
            // Check if item exists in sorted order.

            return ItemOfSortValue(vsSortValue) != null;
        }

        /// <summary>
        /// Below the limit nothing happens. At the limit the top raises its limits and may grow a
        /// new level, while a child merges its items into the parent, which can cascade upward.
        /// </summary>
        private void CheckFlush()
        {
            if (mItems.Count < miFlushAt)
            {
                return;
            }

            if (IsTopParentItems)
            {
                RefreshFlushLimits();
            }
            else
            {
                FlushToParent(false);
            }
        }

        /// <summary>
        /// At the top, multiplies the limit by miFLUSH_FAC until it exceeds ItemCount, e.g. 16
        /// items raise 16 to 256. Each child gets its parent's limit divided by miFLUSH_FAC, and a
        /// new deepest level is added while that limit is still above miFLUSH_FAC: a top at 256
        /// gives one child at 16, a top at 4096 gives children at 256 and 16.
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
                miFlushAt = gV.DivFloor(mssaParentItems.miFlushAt, miFLUSH_FAC);
            }

            if (mssaChildItems != null)
            {
                mssaChildItems.RefreshFlushLimits();
            }
            else
            {
                if (miFlushAt > miFLUSH_FAC)
                {
                    mssaChildItems = new cSortedStringArray(mCommons, this);
                    mssaChildItems.RefreshFlushLimits();
                }
            }
        }

        /// <summary>
        /// Merges from the deepest level upward with forced cascading, so every item ends in the
        /// top list, then clears the shared unflushed flag.
        /// </summary>
        private void FlushAll()
        {
            // Find the terminal array and flush from there up to the top.
            var vmssaTerminalArr = this;
            while (vmssaTerminalArr.mssaChildItems != null)
            {
                vmssaTerminalArr = vmssaTerminalArr.mssaChildItems;
            }

            vmssaTerminalArr.FlushToParent(true);
            mCommons.mbHasUnflushedItems = false;
        }

        /// <summary>
        /// Merges this level's sorted items into the parent's sorted list and empties this level;
        /// at the top there is no parent and nothing happens.
        /// </summary>
        private void FlushToParent(bool vbForceCascade)
        {
            if (mssaParentItems == null)
            {
                return;
            }

            if (mItems.Count > 0)
            {
                IComparer<string> nmCompArray = mCommons.mComparer;

                // flush into parent
                var vPa1 = new string[mssaParentItems.ItemCountShallow + mItems.Count];
                // Three indexes run backwards: the parent's last item, this level's last item and
                // the last slot of the merged array.
                int nmIa = mssaParentItems.ItemCountShallow - 1;
                int nmIt2 = mItems.Count - 1;
                int nmIt = mssaParentItems.ItemCountShallow + mItems.Count - 1;

                // merge from the end
                while (nmIt >= 0)
                {
                    // Each step puts the larger remaining item into the slot; on equal items this
                    // level's item goes later, so newer twins follow older ones. E.g. parent
                    // "a","c" and child "b","d" fill slots 3 to 0 with "d","c","b","a", giving
                    // "a","b","c","d".
                    if (nmIt2 < 0)
                    {
                        vPa1[nmIt] = mssaParentItems.mItems[nmIa];
                        nmIa -= 1;
                    }
                    else if (nmIa < 0)
                    {
                        vPa1[nmIt] = mItems[nmIt2];
                        nmIt2 -= 1;
                    }
                    else if (nmCompArray.Compare(mssaParentItems.mItems[nmIa], mItems[nmIt2]) == 1)
                    {
                        vPa1[nmIt] = mssaParentItems.mItems[nmIa];
                        nmIa -= 1;
                    }
                    else
                    {
                        vPa1[nmIt] = mItems[nmIt2];
                        nmIt2 -= 1;
                    }

                    nmIt -= 1;
                    // Consistency checks: the output index must stay at or above the parent index,
                    // and both inputs must be used up at the end; otherwise an unexpected case is
                    // reported.
                    if (nmIt < nmIa)
                    {
                        gM.UnexpectedCase("");
                    }
                }

                if (nmIa != -1 || nmIt2 != -1)
                {
                    gM.UnexpectedCase("");
                }

                mssaParentItems.mItems = new List<string>(vPa1);
                mItems.Clear();
            }

            // cascade
            if (vbForceCascade)
            {
                // Forced flushing goes on to the top whatever the limits; otherwise the parent
                // only merges further if its own limit is reached.
                mssaParentItems.FlushToParent(vbForceCascade);
            }
            else
            {
                mssaParentItems.CheckFlush();
            }
        }

        #endregion

        #region Array Output

        /// <summary>
        /// Returns a copy of all items in sorted order, after moving them into the top list.
        /// </summary>
        internal string[] ToStringArray()
        {
            FlushAndSort();
            return mItems.ToArray();
        }

        internal string ToText(string vsDelimiter, bool vbDelimiterAfterLastItem)
        {
            // Joins the items in sorted order.
            // Parameters:
            // vsDelimiter: The text to put between the items.
            // vbDelimiterAfterLastItem: If set to True will add the delimiter after the last item.
            FlushAndSort();
            var rsbBuilder = new StringBuilder();
            for (int i = 0; i < mItems.Count; i++)
            {
                rsbBuilder.Append(mItems[i]);
                // The delimiter follows every item but the last, and the last one too if
                // vbDelimiterAfterLastItem is set, e.g. "a","b" with "," give "a,b" or "a,b,"; an
                // empty array gives an empty string.
                if (i < mItems.Count - 1 | vbDelimiterAfterLastItem)
                {
                    rsbBuilder.Append(vsDelimiter);
                }
            }

            return rsbBuilder.ToString();
        }

        #endregion

        /// <summary>
        /// Sorting already flushes, so at most one of the two steps runs; a sorted and fully
        /// flushed array is left as it is.
        /// </summary>
        private void FlushAndSort()
        {
            if (!mCommons.mbIsSorted)
            {
                Sort();
                return;
            }

            if (mCommons.mbHasUnflushedItems)
            {
                FlushAll();
                return;
            }
        }


        #region Saving And Loading

        /// <summary>
        /// Returns 0 after writing, or -1 for an empty path or an exception; the data goes to
        /// cSecureSave's SavePth, exceptions are handed to cSecureSave, and FinishAndDispose runs
        /// in both cases.
        /// </summary>
        internal int Save_UNUSED(string vsPth, cUI vUI)
        {
            int rnRetVal = -1;

            if (string.IsNullOrEmpty(vsPth))
            {
                return rnRetVal;
            }

            var nmSecSave = new cSecureSave(vsPth);

            cDataWriter nmDw = null;
            try
            {
                nmDw = gM.Data.CreateDataWriter(nmSecSave.SavePth, miREQ_VERSION, cData.nFormat.InferFromVersion,
                    gM.nVersion.V6);
                Save_UNUSED(nmDw);
                rnRetVal = 0;
            }
            catch (Exception nmExc)
            {
                nmSecSave.Exception(nmExc);
            }
            finally
            {
                cData.SecureClose(nmDw);
            }

            nmSecSave.FinishAndDispose(vUI, false);
            return rnRetVal;
        }

        /// <summary>
        /// Returns 0 after reading, or -1 on a version error, which also clears the array, or on an
        /// exception, which is reported as a high level error with the path; a call on a child
        /// level is reported as an unexpected case.
        /// </summary>
        internal int Load_UNUSED(gM.nVersion veVersion, string vsPth, cUI vUI)
        {
            if (!IsTopParentItems)
            {
                gM.UnexpectedCase("");
            }

            int rnRetVal = -1;

            cDataReader nmDr = null;
            try
            {
                nmDr = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                if (nmDr.VersionError(true, vUI))
                {
                    Clear();
                    return rnRetVal;
                }
                Load_UNUSED(nmDr);
                rnRetVal = 0;
            }
            catch (Exception nmExc)
            {
                // File reading not successfull.
                gM.ErrorMsg(gM.nErrorLevel.High, nmExc, vsPth);
            }
            finally
            {
                cData.SecureClose(nmDr);
            }

            return rnRetVal;
        }

        /// <summary>
        /// Layout: the item count, then each item in sorted order; Load_UNUSED(cDataReader) reads
        /// the same layout.
        /// </summary>
        internal void Save_UNUSED(cDataWriter vDwr)
        {
            gM.AssertTrue(IsTopParentItems);
            FlushAndSort();

            vDwr.Write(mItems.Count);
            foreach (string vForEachItemNow in mItems)
            {
                vDwr.Write(vForEachItemNow);
            }
        }

        /// <summary>
        /// Replaces all items with the ones read and marks them unsorted, so the next read or
        /// insert sorts; CheckFlush then raises the top limits to the new count.
        /// </summary>
        internal void Load_UNUSED(cDataReader vDrd)
        {
            gM.AssertTrue(IsTopParentItems);
            int newCount = vDrd.ReadInt32();

            Clear();
            mItems = new List<string>(newCount);
            for (int i = 0; i < newCount; i++)
            {
                mItems.Add(vDrd.ReadString());
            }

            mCommons.mbIsSorted = false;
            CheckFlush();
        }

        /// <summary>
        /// Writes one line per item in sorted order, using the gM.mencIO encoding.
        /// </summary>
        internal void SaveStringsOnlyFile(string vsDestPth)
        {
            FlushAndSort();

            cPlainTextWriter nmPw = gM.Data.CreatePlainTextWriter(vsDestPth, gM.mencIO);
            foreach (string vForEachItemNow in mItems)
            {
                nmPw.WriteLinePlain(vForEachItemNow);
            }

            cData.SecureClose(nmPw);
        }

        /// <summary>
        /// A missing file leaves the array unchanged. Each line goes through Add, so lines equal to
        /// an existing item are skipped and the order of lines in the file does not matter.
        /// </summary>
        internal void LoadStringsOnlyFile(string vsDestPth)
        {
            if (!gIO.FileExists(vsDestPth))
            {
                return;
            }


            cPlainTextReader nmPr = gM.Data.CreatePlainTextReader(vsDestPth, gM.mencIO);
            while (!nmPr.EndOfStream)
            {
                Add(nmPr.ReadLinePlain(), false);
            }

            cData.SecureClose(nmPr);
        }

        #endregion

        // Returns the length of the longest start of vsItem (from its first non separator) that is an item.
        // If vbWholeWord is true the match must end at the end of a word.
        // prm vbIgnoreSepsAtBeginning If True the search starts at the character after leading separators.
        // prm vbRecursive If True the rest of vsItem after a match is matched again and the lengths are added.
        // prm vbCountBracketMinus If True a leading "(-...)" counts as a match.
        internal int MaxMatchPrefixLen(string vsItem, bool vbWholeWord, bool vbIgnoreSepsAtBeginning, bool vbRecursive,
            bool vbCountBracketMinus = false, System.Text.StringBuilder vsbFoundText = null, cBoxedInteger vFirstPos = null)
        {
            // For performance use optional params which only need be passed for recursion.
            if (vFirstPos == null)
            {
                // vFirstPos receives the 1-based position of the first non separator in the string
                // handed to this call; recursive calls get the same box and overwrite it with
                // their own value.
                vFirstPos = new cBoxedInteger();
            }

            int rjIRetVal = 0;

            if (string.IsNullOrEmpty(vsItem))
            {
                return rjIRetVal;
            }

            // Index of the first character a match may start at; stays 0 unless leading separators
            // are skipped.
            int jIFirstNonSepForCalcOnly = 0;
            if (vbIgnoreSepsAtBeginning)
            {
                for (; jIFirstNonSepForCalcOnly < vsItem.Length; jIFirstNonSepForCalcOnly++)
                {
                    if (!MaxMatchLenCharIsSep(vsItem[jIFirstNonSepForCalcOnly]))
                    {
                        break;
                    }
                }

                // Only separators: the whole length counts as matched, e.g. two spaces give 2.
                if (jIFirstNonSepForCalcOnly == vsItem.Length)
                {
                    // vsItem contains only seps
                    vFirstPos.miValue = jIFirstNonSepForCalcOnly + 1;
                    return vsItem.Length;
                }
            }

            vFirstPos.miValue = jIFirstNonSepForCalcOnly + 1;

            int rjIMatchLen;

            const string mccsBRACKET_MINUS = "(-";
            if (vbCountBracketMinus && gV.StrContainsAtB(vsItem, jIFirstNonSepForCalcOnly, mccsBRACKET_MINUS))
            {
                // The match runs through the first ')' at or after the start; IndexOf gives -1
                // when there is none, so the sum is 0 and the normal search below runs instead.
                // E.g. "(-x) y" gives 4 before recursion.
                int nmILastDbBrack = vsItem.IndexOf(')', jIFirstNonSepForCalcOnly) + ")".Length;
                if (nmILastDbBrack > 0)
                {
                    if (vsbFoundText != null)
                    {
                        vsbFoundText.Append(vsItem.Substring(jIFirstNonSepForCalcOnly,
                            nmILastDbBrack - jIFirstNonSepForCalcOnly));
                    }

                    if (vbRecursive && nmILastDbBrack < vsItem.Length)
                    {
                        nmILastDbBrack += MaxMatchPrefixLen(vsItem.Substring(nmILastDbBrack), vbWholeWord, true,
                            vbRecursive, vbCountBracketMinus, vsbFoundText, vFirstPos);
                    }

                    return nmILastDbBrack;
                }
            }

            rjIMatchLen = 0;
            if (vbWholeWord)
            {
                // Whether the char after the current one is a sep; the end counts as one.
                bool vbCurrCharIsSep = true;
                // Scans end positions from the back, so the first hit is the longest prefix; a
                // candidate must end at a non separator followed by a separator or by the end.
                // E.g. "big dog" tries "big dog" and then "big".
                for (int nmINow = vsItem.Length - 1; nmINow >= jIFirstNonSepForCalcOnly; nmINow--)
                {
                    bool vCurrCharIsSep = MaxMatchLenCharIsSep(vsItem[nmINow]);

                    // Search for the match only if current char is not sep and is followed by a sep.
                    if (vbCurrCharIsSep && !vCurrCharIsSep && Contains(vsItem.Substring(jIFirstNonSepForCalcOnly,
                        nmINow - jIFirstNonSepForCalcOnly + 1)))
                    {
                        if (vsbFoundText != null)
                        {
                            vsbFoundText.Append(vsItem.Substring(jIFirstNonSepForCalcOnly,
                                nmINow - jIFirstNonSepForCalcOnly + 1));
                        }

                        // The length counts from the start of vsItem, so skipped leading
                        // separators are included.
                        rjIMatchLen = nmINow + 1;
                        break;
                    }

                    vbCurrCharIsSep = vCurrCharIsSep;
                }
            }
            else
            {
                // Just find match anywhere.
                for (int nmINow = vsItem.Length - 1; nmINow >= jIFirstNonSepForCalcOnly; nmINow--)
                {
                    // Tries every prefix from the first non separator, longest first, with one
                    // Contains lookup each.
                    if (Contains(vsItem.Substring(jIFirstNonSepForCalcOnly,
                        nmINow - jIFirstNonSepForCalcOnly + 1)))
                    {
                        if (vsbFoundText != null)
                        {
                            vsbFoundText.Append(vsItem.Substring(jIFirstNonSepForCalcOnly,
                                nmINow - jIFirstNonSepForCalcOnly + 1));
                        }

                        rjIMatchLen = nmINow + 1;
                        break;
                    }
                }
            }

            if (vbRecursive)
            {
                // A match shorter than the text lets the rest, with its leading separators
                // skipped, be matched too and its length added; a miss stops the chain. E.g. with
                // items "big" and "dog" but not "big dog", the text "big dog" gives 3 + 4 = 7.
                if (rjIMatchLen > 0 && rjIMatchLen < vsItem.Length)
                {
                    rjIMatchLen += MaxMatchPrefixLen(vsItem.Substring(rjIMatchLen),
                        vbWholeWord, true, true, vbCountBracketMinus, vsbFoundText, vFirstPos);
                }
            }

            return rjIMatchLen;
        }

        // Returns the length of the longest end of vsItem (up to its last non separator) that is an item.
        // If vbWholeWord is true the match must begin at the start of a word.
        // prm vbIgnoreSepsAtEnd If True the search ends at the character before ending separators.
        // prm vbRecursive If True the rest of vsItem before a match is matched again and the lengths are added.
        internal int MaxMatchSuffixLen_UNUSED(string vsItem, bool vbWholeWord, bool vbIgnoreSepsAtEnd, bool vbRecursive)
        {
            if (string.IsNullOrEmpty(vsItem))
            {
                return 0;
            }

            // Index of the last character a match may end at.
            int jILastNonSepForCalcOnly = vsItem.Length - 1;
            if (vbIgnoreSepsAtEnd)
            {
                for (; jILastNonSepForCalcOnly >= 0; jILastNonSepForCalcOnly--)
                {
                    if (!MaxMatchLenCharIsSep(vsItem[jILastNonSepForCalcOnly]))
                    {
                        break;
                    }
                }

                if (jILastNonSepForCalcOnly < 0)
                {
                    // vsItem contains only seps
                    return vsItem.Length;
                }
            }

            int rjIMatchLen = 0;
            if (vbWholeWord)
            {
                // Whether the char before the current one is a sep; the start counts as one.
                bool vbCurrCharIsSep = true;
                // Scans start positions from the front, so the first hit is the longest suffix; a
                // candidate must start at a non separator preceded by a separator or by the start.
                for (int nmINow = 0; nmINow <= jILastNonSepForCalcOnly; nmINow++)
                {
                    bool vCurrCharIsSep = MaxMatchLenCharIsSep(vsItem[nmINow]);
                    if (vbCurrCharIsSep && !vCurrCharIsSep && Contains(vsItem.Substring(nmINow,
                        jILastNonSepForCalcOnly - nmINow + 1)))
                    {
                        // The length counts to the end of vsItem, so trailing separators skipped
                        // above are included.
                        rjIMatchLen = vsItem.Length - nmINow;
                        break;
                    }

                    vbCurrCharIsSep = vCurrCharIsSep;
                }
            }
            else
            {
                for (int nmINow = 0; nmINow <= jILastNonSepForCalcOnly; nmINow++)
                {
                    if (Contains(vsItem.Substring(nmINow, jILastNonSepForCalcOnly - nmINow + 1)))
                    {
                        rjIMatchLen = vsItem.Length - nmINow;
                        break;
                    }
                }
            }

            // The part before the match is matched again in the same way, and its length is added.
            if (vbRecursive && rjIMatchLen > 0 && rjIMatchLen < vsItem.Length)
            {
                rjIMatchLen += MaxMatchSuffixLen_UNUSED(vsItem.Substring(0, vsItem.Length - rjIMatchLen),
                    vbWholeWord, true, true);
            }

            return rjIMatchLen;
        }


        /// <summary>
        /// Letters, digits and the listed punctuation count as word characters, so "x-ray" or
        /// "o'clock" is one word; spaces and every other character are separators.
        /// </summary>
        private static bool MaxMatchLenCharIsSep(char vaChar)
        {
            if (char.IsLetterOrDigit(vaChar))
            {
                return false;
            }

            switch (vaChar)
            {
                case '"':
                case '\'':
                case '(':
                case ')':
                case '+':
                case '-':
                case '.':
                case '/':
                    // vaChar is not a sep
                    return false;
                default:
                    // not in list
                    return true;
            }
        }
    }
}
