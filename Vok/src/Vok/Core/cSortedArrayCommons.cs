/*
 * Holds the state shared by every level of one cSortedArray chain: the top level, both comparers,
 * and the sorted and unflushed flags.
 */
using System.Collections.Generic;

namespace Vok.Core
{
  internal class cSortedArrayCommons<cSortType, cItem> where cItem : class, ISortedArrayItem<cSortType>, new()
  {
    internal cSortedArray<cSortType, cItem> mTopItems;
    internal IComparer<cSortType> mSortTypeComparer;
    internal IComparer<cItem> mItemComparer; // the default comparer wont work for cITems

    internal bool mbHasUnflushedItems;
    internal bool mbIsSorted; // let true after Clear

    internal cSortedArrayCommons(cSortedArray<cSortType, cItem> vTopItems)
    {
      this.mTopItems = vTopItems;
      // A new, empty chain counts as sorted.
      mbIsSorted = true;
    }
  }
}
