using System.Collections.Generic;

namespace Vok.Core
{
    // State shared by a top cSortedStringArray and all its child arrays.
    internal class cSortedStringArrayCommons
    {
        /// <summary>
        /// The top array of the chain that owns this state.
        /// </summary>
        internal cSortedStringArray mTopItems;
        internal IComparer<string> mComparer;
        /// <summary>
        /// True when items have been inserted into a child level and not yet merged up.
        /// </summary>
        internal bool mbHasUnflushedItems;
        internal bool mbIsSorted;

        internal cSortedStringArrayCommons(cSortedStringArray vTopItems)
        {
            mTopItems = vTopItems;
            // An empty array counts as sorted.
            mbIsSorted = true;
        }
    }
}
