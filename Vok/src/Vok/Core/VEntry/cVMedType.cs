/*
 * Holds one typed list of media elements for a single cVMeds owner, where phonetic entries are
 * cVPhon objects and all others are plain cVMedElem objects. Copying and merging rebuild each
 * element with this type as its parent and keep the cVPhon subtype. ToStringV writes only elements
 * that are not auto-text, each prefixed by the tag for this media type. AddAutoText creates an
 * auto-text element only while the list is empty. Clear drops the elements but keeps the type
 * attached to its owner, whereas Dispose also drops the link to the owning cVMeds.
 */
#region Using

using System;
using System.Collections.Generic;
using Vok.Core.VF;
using System.Text;

using Vok.Core.Med;

#endregion Using

namespace Vok.Core.VEntry
{
    /// <summary>
    /// Model object for media type, i.e. typed collection of media of the same type
    /// </summary>
    public class cVMedType
    {
        #region Properties

        /// <summary>
        /// Back-reference to the owning cVMeds; it is set by both constructors and set to null by
        /// Dispose.
        /// </summary>
        private cVMeds mParentMeds;
        private gM.nMT meType;

        internal cVMeds ParentMeds
        {
            get { return mParentMeds; }
        }

        internal gM.nMT Type
        {
            get { return meType; }
        }

        #endregion Properties

        #region Content management, incl. iterator

        /// <summary>
        /// IsEmpty and HasElem are exact opposites; both count auto-text elements as content.
        /// </summary>
        internal bool IsEmpty
        {
            get { return (mElems.Count == 0); }
        }

        public bool HasElem
        {
            get { return (mElems.Count > 0); }
        }

        public int ElemCount
        {
            get { return mElems.Count; }
        }

        /// <summary>
        /// There is no range check here, so an index outside 0..ElemCount-1 makes the List indexer
        /// throw; IsValidElemIndex can be used to test the index first.
        /// </summary>
        public cVMedElem Elem(int vjIndex) { return mElems[vjIndex]; }

        // return null, if none
        public cVMedElem FirstElem
        {
            get
            {
                if (mElems.Count == 0)
                {
                    return null;
                }
                else
                {
                    return (mElems[0]);
                }
            }
        }
        /// <summary>
        /// cVMedElem does not override Equals, so the lookup is by reference; a copy made by
        /// CopyFrom or Add is not found by passing the original.
        /// </summary>
        internal int IndexOfElem(cVMedElem vMedElem)
        {
            if (mElems.Count == 0) return -1;
            return mElems.IndexOf(vMedElem);
        }

        internal bool IsValidElemIndex(int vjElem)
        {
            return vjElem >= 0 && vjElem < mElems.Count;
        }

        /// <summary>
        /// Internal so that cVMeds.DelMedType can read and edit elements in place.
        /// </summary>
        internal List<cVMedElem> mElems = new List<cVMedElem>();

        #endregion Content management

        #region Constructors
        
        private cVMedType()
        {
            // do not allow default constructor (by making it private)
        }

        internal cVMedType(cVMeds vParentMeds, gM.nMT veType)
        {
            mParentMeds = vParentMeds;
            meType = veType;
        }

        internal cVMedType(cVMeds vParentMeds, cVMedType vSourceVMedType)
        {
            // copy constructor
            mParentMeds = vParentMeds;
            CopyFrom(vSourceVMedType);
        }
        #endregion Constructors

        /// <summary>
        /// Makes a deep copy, so later edits to the model do not affect this list. It also takes
        /// the model's media type, so copying from another type changes what meType this list
        /// reports and which tag ToStringV writes.
        /// </summary>
        internal void CopyFrom(cVMedType vModel)
        {
            meType = vModel.meType;
            mElems.Clear();
            mElems = new List<cVMedElem>(vModel.ElemCount);
            foreach (cVMedElem oElem in vModel.mElems)
            {
                mElems.Add(oElem is cVPhon oPhon ? new cVPhon(this, oPhon) : new cVMedElem(this, oElem));
            }
        }

        /// <summary>
        /// Each element's parent link is dropped before the list is emptied; this type keeps its
        /// own link to the owning cVMeds.
        /// </summary>
        internal void Clear()
        {
            foreach (cVMedElem o in mElems) { o.Dispose(); }
            mElems.Clear();
        }

        /// <summary>
        /// Adds a plain element, even when this list holds phonetics, and returns it so the caller
        /// can edit it.
        /// </summary>
        public cVMedElem AddElem(string vsText, bool vbIsAutoText)
        {
            cVMedElem oElem = new cVMedElem(this, vsText, vbIsAutoText);
            mElems.Add(oElem);
            return oElem;
        }
        /// <summary>
        /// Phonetic overload. vsText is passed both as the element text and as a further argument
        /// to cVPhon. With vbOnlyIfExisting, a cVPhon that ends up with no entries in mWords is
        /// disposed and not stored, so the call can add nothing.
        /// </summary>
        internal void AddElem(string vsText, bool vbIsAutoText, gM.nHapiLang veHapiLang, cMediaTypeSources vPhonSources, bool vbOnlyIfExisting = false)
        {
            cVPhon oPh = new cVPhon(this, vsText, vbIsAutoText, veHapiLang, vsText, vPhonSources);
            if (vbOnlyIfExisting)
            {
                if (oPh.mWords.Count == 0)
                {
                    oPh.Dispose();
                    return;
                }
            }
            mElems.Add(oPh);
        }

        /// <summary>
        /// Appends copies after the existing elements; nothing already in the list is removed or
        /// merged, so equal texts can appear twice.
        /// </summary>
        internal void Add(cVMedType vSource)
        {
            foreach (cVMedElem oElem in vSource.mElems)
            {
                // The copies keep the auto-text flag; a source cVPhon stays a cVPhon.
                mElems.Add(oElem is cVPhon oPhon ? new cVPhon(this, oPhon) : new cVMedElem(this, oElem));
            }
        }

        /// <summary>
        /// An index out of range is ignored without an error. The element is disposed before it is
        /// removed from the list.
        /// </summary>
        internal void DelElem(int vjElem)
        {
            if (vjElem < 0 || vjElem >= mElems.Count) return;
            mElems[vjElem].Dispose();
            mElems.RemoveAt(vjElem);
        }

        internal void Dispose()
        {
            mParentMeds = null;
            foreach (cVMedElem o in mElems) { o.Dispose(); }
            mElems.Clear();
        }

        // Producing V+ strings

        internal string ToStringV()
        {
            // Example: elements "a" (manual), "b" (auto-text) and "" (manual) give the tag for
            // this type followed by "a". The auto-text element and the element without content are
            // left out.
            if (mElems.Count <= 0) { return ""; }

            StringBuilder oSBuilder = new StringBuilder();
            foreach (cVMedElem oElem in mElems)
            {
                if (oElem.mbIsAutoText == false)
                {
                    string szElemText = oElem.ToStringV();
                    if (gV.StrHasContent(szElemText))
                    {
                        oSBuilder.Append(cVData.msTAG_MED[(int)meType]);
                        oSBuilder.Append(szElemText);
                    }
                }
            }
            return (oSBuilder.ToString());
        }

        /// <summary>
        /// Compares the text with ==, which is exact and case-sensitive, and returns the first
        /// match or -1.
        /// </summary>
        internal int IndexOfElem(string vsElemText)
        {
            for (int ve = 0; ve < mElems.Count; ve++)
            {
                if (mElems[ve].msText == vsElemText) return ve;
            }
            return -1;
        }

        /// <summary>
        /// Returns null both for an empty list and for a list that holds only auto-text elements.
        /// </summary>
        public cVMedElem FirstElemNonAutoText
        {
            get
            {
                if (mElems.Count <= 0) { return null; }
                for (int ve = 0; ve < mElems.Count; ve++)
                {
                    if (mElems[ve].mbIsAutoText == false) { return mElems[ve]; }
                }
                return null;
            }
        }

        internal void AddAutoText(string sIAuto, bool vbOnlyIfExisting, cMediaSources vMediaSources, gM.nHapiLang veHapiLang)
        {
            if (string.IsNullOrEmpty(sIAuto)) { return; }
            // Any existing element, manual or auto-text, blocks the call, so auto-text only fills
            // a type that is empty.
            if (this.HasElem) { return; }
            if (this.IndexOfElem(sIAuto) >= 0) { return; }

            // Phonetics use the cVPhon overload, which applies vbOnlyIfExisting by checking for
            // found words. Other types apply it by asking the media sources of this type whether
            // they hold a file or string with this name.
            if (this.meType == gM.nMT.Pho)
            {
                this.AddElem(sIAuto, true, veHapiLang, vMediaSources.SourcesOfType(this.meType), vbOnlyIfExisting);
            }
            else
            {
                if ((vbOnlyIfExisting == false) || (vMediaSources.SourcesOfType(this.meType).HasFileOrString(sIAuto, false)))
                {
                    this.AddElem(sIAuto, true);
                }
            }
        }
    }
}
