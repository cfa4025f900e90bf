/*
 * Flattens the cVAdds of an entry or of a single line into one indexable list. For each line, the
 * list holds the line's own adds followed by the adds of each of its gaps in order.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.VEntry
{
    /// <summary>
    /// just a list of cVAdds to be accessed by index
    /// </summary>
    internal class cVAddsList
    {
        private readonly List<cVAdds> mVAddss = new();

        internal cVAddsList(cVEntry vVEntry)
        {
            // A null entry or line leaves the list empty.
            if (vVEntry == null)
                return;
            foreach (cVLin mkVLin in vVEntry.mVLins)
                TreatVLin(mkVLin);
        }

        internal cVAddsList(cVLin vVLin)
        {
            if (vVLin == null)
                return;
            TreatVLin(vVLin);
        }

        private void TreatVLin(cVLin vVLin)
        {
            Add(vVLin.mVAdds);
            foreach (cVGap mkGap in vVLin.mVGaps)
                Add(mkGap.mVAdds);
        }

        internal void Dispose()
        {
            // Only drops the references; the cVAdds objects themselves are not disposed.
            mVAddss.Clear();
        }

        private void Add(cVAdds vVAdds)
        {
            mVAddss.Add(vVAdds);
        }

        internal int Count => mVAddss.Count;

        internal cVAdds Item(int vjItem)
        {
            if (vjItem < 0 || vjItem >= mVAddss.Count)
            {
                // Out-of-range indexes are reported and give null.
                gM.UnexpectedCase("");
                return null;
            }
            return mVAddss[vjItem];
        }

        internal int IndexOf(cVAdds vVAdds)
        {
            return mVAddss.IndexOf(vVAdds);
        }
    }    // class cVAddsList
}
