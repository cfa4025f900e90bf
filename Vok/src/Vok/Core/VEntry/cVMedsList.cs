/*
 * Collects references to every cVMeds found under an entry, a single lin or a single cVAdds into
 * one flat, indexable list. The order is depth-first: a lin's own media, then the media of the
 * addelems on that lin, then for each gap its media followed by the media of its addelems. A null
 * argument gives an empty list. The objects are shared with the tree and not copied, and they can
 * be found again by reference or by positional signature.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;

using Vok.Core.Med;
using Vok.Core.VF;

#endregion Using

namespace Vok.Core.VEntry
{
    internal class cVMedsList
    {
        private List<cVMeds> mItems = new List<cVMeds>();

        /// <summary>
        /// Lins are visited in the order of mVLins, so each lin's media block follows the block of
        /// the lin before it.
        /// </summary>
        internal cVMedsList(cVEntry vVEntry)
        {
            if (vVEntry == null) { return; }

            foreach (cVLin oVLin in vVEntry.mVLins)
            {
                this.TreatVLin(oVLin);
            }
        }

        internal cVMedsList(cVLin vVLin)
        {
            if (vVLin == null) { return; }

            this.TreatVLin(vVLin);
        }

        internal cVMedsList(cVAdds vVAdds)
        {
            if (vVAdds == null) { return; }

            this.TreatVAdds(vVAdds);
        }

        /// <summary>
        /// Example: a lin with one addelem and one gap that has one addelem gives lin media, lin
        /// addelem media, gap media, gap addelem media.
        /// </summary>
        private void TreatVLin(cVLin vVLin)
        {
            this.Add(vVLin.mVMeds);
            this.TreatVAdds(vVLin.mVAdds);

            foreach (cVGap oVGap in vVLin.mVGaps)
            {
                this.TreatVGap(oVGap);
            }
        }

        private void TreatVGap(cVGap vVGap)
        {
            this.Add(vVGap.mVMeds);
            this.TreatVAdds(vVGap.mVAdds);
        }

        /// <summary>
        /// Visits the five add-type slots in index order and, within each slot, the addelems in
        /// list order; cVAdds that report IsEmpty add nothing.
        /// </summary>
        private void TreatVAdds(cVAdds vVAdds)
        {
            if (vVAdds.IsEmpty) { return; }

            for (int vjAddTypeIndex = 0; vjAddTypeIndex < 5; vjAddTypeIndex++)
            {
                cVAddType oType = vVAdds.mType[vjAddTypeIndex];
                if (oType.ElemCount != 0)
                {
                    foreach (cVAddElem oElem in oType.mElems)
                    {
                        this.Add(oElem.mVMeds);
                    }
                }
            }
        }

        /// <summary>
        /// Only empties the list; the cVMeds objects belong to their tree and are not disposed.
        /// </summary>
        internal void Dispose()
        {
            this.mItems.Clear();
        }

        private void Add(cVMeds vVMeds)
        {
            this.mItems.Add(vVMeds);
        }

        internal int Count { get { return this.mItems.Count; } }

        /// <summary>
        /// An index out of range is reported through gM.UnexpectedCase and returns null instead of
        /// throwing.
        /// </summary>
        internal cVMeds this[int vjItem]
        {
            get
            {
                if ((vjItem < 0) || (vjItem >= this.mItems.Count))
                {
                    gM.UnexpectedCase("");
                    return null;
                }
                else
                {
                    return this.mItems[vjItem];
                }
            }
        }

        internal IEnumerable<cVMeds> Items { get { return this.mItems; } }

        internal int IndexOf(cVMeds vVMeds, int viNotFoundValue = -1)
        {
            int viIndex = this.mItems.IndexOf(vVMeds);
            if (viIndex >= 0) return viIndex;
            return viNotFoundValue;
        }

        /// <summary>
        /// Recomputes each item's Signature and returns the first item whose lin, gap, add type and
        /// addelem index all match. This finds an item by its position even in a newly built list
        /// where the references are different.
        /// </summary>
        internal int IndexOf(cVMedsSignature vVMedSignature, int viNotFoundValue = -1)
        {
            for (int viItem = 0; viItem < this.mItems.Count; viItem++)
            {
                if (this.mItems[viItem].Signature.IsSimilarTo(vVMedSignature) == true)
                {
                    return viItem;
                }
            }
            return viNotFoundValue;
        }
    }
}
