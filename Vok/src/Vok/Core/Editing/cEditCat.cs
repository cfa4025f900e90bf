/*
 * Builds an editable copy of a category and exposes its items as IList<cEditCatItem> over the base
 * class's mItems list. The constructor wraps each model item, and it adds an example entry if the
 * result is empty. Add gives each item its parent, its position and a free scope before it hands
 * the item to the base list. Each cEditCatItem keeps its own reference count (-1 while unknown)
 * and a list of source items. When its own count is unknown, it builds its caption from the counts
 * of those sources.
 */
using System.Collections;
using System.Collections.Generic;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Editing
{
    public class cEditCat : cCat, IList<cEditCatItem>
    {
        // Um einzelne Elemente nachträglich umzuschreiben...
        public List<cCatItem> ItemList { get { return mItems; } }

        // Um ein Model des Typs cCat zu übernehmen...
        internal cEditCat(cCat vModel, cUI vUI)
            : base(vModel.TableName)
        {
            // Items are copied in model order, and ItemCount serves as the index, so the wrapped
            // items get positions 0, 1, 2 and so on.
            foreach (cCatItem vCatItem in vModel.Items)
            { Add(new cEditCatItem(this, ItemCount, vCatItem)); }
            AddExampleEntryIfEmpty(vUI);
        }
        /// <summary>
        /// Runs only when the category has no items, so an edited category never starts empty.
        /// </summary>
        internal void AddExampleEntryIfEmpty(cUI vUI)
        { if (ItemCount == 0) { Add(new cEditCatItem(this, ItemCount, GetFreeScope(), vUI.Res(10251, "Beispieleintrag"))); } }

        #region IList implementation
        public int IndexOf(cEditCatItem vItem)
        { return mItems.IndexOf(vItem); }
        /// <summary>
        /// Unlike Add, this sets neither parent nor scope. RefreshItemIndices then renumbers the
        /// items, because every item after vjIndex has moved up one place.
        /// </summary>
        public void Insert(int vjIndex, cEditCatItem vItem)
        {
            mItems.Insert(vjIndex, vItem);
            if (mIndex != null) { mIndex.Add(vItem); }
            RefreshItemIndices();
        }

        public cEditCatItem this[int vjIndex]
        {
            // An out-of-range index returns null instead of throwing, so callers must check for
            // null.
            get { if (vjIndex < 0 || vjIndex >= mItems.Count) { return null; } return (cEditCatItem)mItems[vjIndex]; }
            // The value is never stored; items are replaced through ItemList or Insert/Remove.
            set
            { gM.UnexpectedCase(""); }
        }

        public int Count { get { return ItemCount; } }
        public bool IsReadOnly { get { return false; } }

        /// <summary>
        /// IndexInCat is taken before base.Add, so an item appended to 4 items gets index 4. A null
        /// or empty scope is replaced with GetFreeScope.
        /// </summary>
        public void Add(cEditCatItem vItem)
        {
            vItem.Parent = this; vItem.IndexInCat = mItems.Count;
            if (string.IsNullOrEmpty(vItem.ScopeInternal)) { vItem.ScopeInternal = GetFreeScope(); }
            base.Add(vItem);
        }
        public bool Contains(cEditCatItem vItem) { return mItems.Contains(vItem); }
        public void CopyTo(cEditCatItem[] vItems, int vjArrayIndex)
        { mItems.CopyTo(vItems, vjArrayIndex); }
        public bool Remove(cEditCatItem vItem)
        { return base.Remove(vItem); }
        /// <summary>
        /// The typed enumerator reads mItems by index, while the non-generic one uses the list's
        /// own enumerator.
        /// </summary>
        public IEnumerator<cEditCatItem> GetEnumerator()
        { return new cEnumerator(mItems); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        { return mItems.GetEnumerator(); }

        private class cEnumerator : IEnumerator<cEditCatItem>
        {
            private List<cCatItem> mItems;
            private int mjIndex = -1;
            public cEnumerator(List<cCatItem> vItems) { mItems = vItems; }
            public void Reset()
            { mjIndex = -1; }

            /// <summary>
            /// Count is read on each step, so items appended during the loop are still visited.
            /// </summary>
            public bool MoveNext()
            { mjIndex++; return (mjIndex < mItems.Count); }

            object System.Collections.IEnumerator.Current { get { return this.Current; } }
            /// <summary>
            /// Each stored cCatItem is cast to cEditCatItem.
            /// </summary>
            public cEditCatItem Current { get { try { return (cEditCatItem)mItems[mjIndex]; } catch (System.IndexOutOfRangeException) { throw new System.InvalidOperationException(); } } }
            public void Dispose()
            { mItems = null; }
        }
        #endregion
    }

    public class cEditCatItem : cCatItem
    {
        /// <summary>
        /// Marks a count that is not yet known; RefCountCaption then falls back to the sources.
        /// </summary>
        private const int miREF_COUNT_UNKNOWN = -1;
        private int miRefCount; internal List<cSource> mSources = new List<cSource>();

        public cEditCatItem()
        { miRefCount = miREF_COUNT_UNKNOWN; }

        internal cEditCatItem(cEditCat vParentCat, int vjIndexInCat, string vsScope, string vsName, string vsMed = "")
            : base(vParentCat, vjIndexInCat, vsScope, vsName, vsMed)
        {
            miRefCount = miREF_COUNT_UNKNOWN;
        }

        /// <summary>
        /// Wrapping a plain model records that model as the only source, with an unknown count.
        /// </summary>
        public cEditCatItem(cEditCat vParentCat, int vjIndexInCat, cCatItem vModel)
            : base(vParentCat, vjIndexInCat, vModel)
        {
            miRefCount = miREF_COUNT_UNKNOWN;
            mSources.Add(new cSource(vModel, miREF_COUNT_UNKNOWN));
        }

        /// <summary>
        /// Each cSource is copied, so later changes to the copy's source list or counts do not
        /// affect the model.
        /// </summary>
        public cEditCatItem(cEditCat vParentCat, int vjIndexInCat, cEditCatItem vModel)
            : base(vParentCat, vjIndexInCat, vModel)
        {
            miRefCount = vModel.miRefCount;
            foreach (cSource vSource in vModel.mSources) { mSources.Add(new cSource(vSource)); }
        }

        /// <summary>
        /// Unlike the public copy constructor, this one shares the model's mSources list, so
        /// changes through either item show in both.
        /// </summary>
        internal cEditCatItem(cEditCatItem vModel)
            : base(vModel.mParentCat, vModel.IndexInCat, vModel)
        {
            miRefCount = vModel.miRefCount;
            mSources = vModel.mSources;
        }

        public int LineNum { get { return base.LineNum; } }
        /// <summary>
        /// A known count is shown directly. Otherwise the source counts are summed and passed with
        /// the "(~1)" pattern; for example, sources with 2 and 5 give 7. With no sources, the
        /// caption is empty.
        /// </summary>
        public string RefCountCaption
        {
            get
            {
                if (miRefCount != miREF_COUNT_UNKNOWN) { return gV.CultStr(miRefCount); }
                if (mSources.Count == 0) { return ""; }
                int viSum = 0; foreach (cSource vSource in mSources) { viSum += vSource.miRefCount; }
                return gV.Tx("(~1)", gV.CultStr(viSum));
            }
        }
        internal int RefCount { get { return miRefCount; } } //kann auch -1 sein (UNKOWN)
        internal cCat Parent { set { mParentCat = value; } }

        internal string ScopeInternal { get { return base.ScopeInternal; } set { msScope = value; } }
        /// <summary>
        /// Once set to something other than -1, the caption uses this value and ignores the
        /// sources.
        /// </summary>
        internal void UpdateRefCount(int viNewValue) { miRefCount = viNewValue; }

        internal class cSource
        {
            internal cCatItem mCatItem;
            internal int miRefCount;
            internal cSource(cCatItem vCatItem, int viRefCount) { mCatItem = vCatItem; miRefCount = viRefCount; }
            internal cSource(cSource vModel)
            { mCatItem = vModel.mCatItem; miRefCount = vModel.miRefCount; }
        }
    }
}
