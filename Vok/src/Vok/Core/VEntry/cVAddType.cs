/*
 * Holds the ordered elements of one add kind within a cVAdds, and creates, copies, removes and
 * serializes them. A new element gets a separator chosen by its position: none before the first, a
 * kind-specific one before the second, and a copy of the preceding element's separator after that.
 * The separator is styled with the entry's default style for the context. That context is the info
 * context for the info kind, and otherwise word or phrase, taken from a flag or from the parent
 * line. Lookups of the line and entry go through the parent cVAdds, so that parent must be set
 * before elements with default styles are created.
 */
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.VEntry
{
    public class cVAddType
    {
        private cVAdds mParentAdds;
        private gM.nAddType meType;
        /// <summary>substantial (important)  additional_information</summary>
        public List<cVAddElem> mElems = new();

        private cVAddType()
        {
        }

        internal cVAddType(cVAdds vAdds, gM.nAddType veType)
        {
            mParentAdds = vAdds;
            meType = veType;
        }

        internal cVAddType(cVAdds vAdds, cVAddType vModel)
        {
            mParentAdds = vAdds;
            CopyFrom(vModel);
        }

        /// <summary>
        /// Rebuilds the list with deep copies of the model's elements, each owned by this object.
        /// </summary>
        internal void CopyFrom(cVAddType vModel)
        {
            meType = vModel.meType;
            mElems.Clear();
            mElems = new List<cVAddElem>(vModel.ElemCount);
            foreach (cVAddElem mkAddElem in vModel.mElems)
            {
                mElems.Add(new cVAddElem(this, mkAddElem));
            }
        }

        internal void Clear()
        {
            foreach (cVAddElem mkAddElem in mElems)
            {
                mkAddElem.Dispose();
            }
            mElems.Clear();
        }

        /// <returns>gM.nAddType (rather than a byte)</returns>
        public gM.nAddType Type
        {
            get
            {
                // The kind comes from this object's slot in the parent cVAdds, not from meType.
                var typeIndex = mParentAdds.IndexOf(this);
                try
                {
                    return (gM.nAddType)typeIndex;
                }
                catch
                {
                    return gM.nAddType.Giv;
                }
            }
        }
        
        /// <summary>this is the number of substantial add items
        /// i.e. in which mcText is not empty</summary>
        public int ElemCount => mElems.Count;

        internal bool HasElem => mElems.Count > 0;

        internal cVAddElem LastElem => mElems.Count != 0 ? mElems[mElems.Count - 1] : null;

        internal bool IsEmpty
        {
            get
            {
                // zusätzlich mbBlankLines grammaticals/Syntax
                cVLin mkLin = ParentLin;
                // When blank lines are shown, each kind carries one empty placeholder element (see
                // cVAdds.Init), so up to one element still counts as empty. For example, one
                // element gives true and two give false.
                if (mkLin != null && mkLin.ParentEntry.mbBlankLines)
                    return mElems.Count <= 1; // when blank lines are displayed, they are stored in in vAdds for technical reasons
                else
                    return mElems.Count == 0;
            }
        }

        internal cVAddElem FirstElem => mElems.Count != 0 ? mElems[0] : null;

        internal int IndexInAdds_UNUSED => mParentAdds.IndexOf(this);

        internal int IndexOfElem(cVAddElem vAddElem)
        {
            return mElems.Count != 0 ? mElems.IndexOf(vAddElem) : -1;
        }

        /// <summary>vsElexmText is without separator</summary>
        internal int IndexOfElem(string vsElemText)
        {
            if (mElems.Count == 0)
                return -1;

            for (int j = 0; j < mElems.Count; j++)
            {
                // Compares the content text with control styles ignored; the separator is not
                // compared, and the first match wins.
                if (mElems[j].mCont.TextSum(cVBits.nControlStyle.Ignore) == vsElemText)
                    return j;
            }
            return -1;
        }

        /// <summary>returns new elem
        /// </summary>
        internal cVAddElem AddElem(cVAddElem vNewVAddElem)
        {
            mElems.Add(vNewVAddElem);
            return vNewVAddElem;
        }

        /// <summary>adds normal separator</summary>
        internal cVAddElem AddElem(cVBits vNewCont, bool vbAddDefaultSepText)
        {
            // With vbAddDefaultSepText true, the empty separator passed on here is replaced by the
            // positional default.
            return AddElem(new cVBits(), vNewCont, vbAddDefaultSepText);
        }

        internal cVAddElem AddElem(cVBits vNewSep, cVBits vNewCont)
        {
            return AddElem(new cVAddElem(this, vNewSep, vNewCont));
        }

        internal cVAddElem AddElem(cVBits vNewSep, cVBits vNewCont, bool vbAddDefaultSepText)
        {
            // The default separator is computed for the position at the end of the list, which is
            // the current count.
            cVBits SepUsed = vbAddDefaultSepText ? SepTextForVAddElem(mElems.Count) : vNewSep;
            return AddElem(new cVAddElem(this, SepUsed, vNewCont));
        }

        internal cVAddElem AddEmptyElem(bool vbForPhr)
        {
            cVBits NewSep = SepTextForVAddElem(mElems.Count);
            // The content is empty text in the default style for the word or phrase context, or
            // the info context for the info kind.
            cVBits NewCont = new(cVAddElem.msEMPTY_ELEM_TEXT, DefStySC(vbForPhr));
            return AddElem(new cVAddElem(this, NewSep, NewCont));
        }

        /// <summary>
        /// just appends
        /// </summary>
        internal void Add(cVAddType vSource)
        {
            foreach (cVAddElem mkElem in vSource.mElems)
            {
                // Separator and content are copied. The meds created by the constructor are then
                // replaced by a copy of the source meds owned by the new element.
                cVAddElem mkNewElem = AddElem(new cVBits(mkElem.mSep), new cVBits(mkElem.mCont));
                mkNewElem.mVMeds = new cVMeds(mkNewElem, mkElem.mVMeds);
            }
        }

        internal void DelElem(int vjElem)
        {
            // Out-of-range indexes are ignored silently, whereas DeleteVElem reports them.
            if (vjElem < 0 || vjElem >= mElems.Count)
                return;
            mElems[vjElem].Dispose();
            mElems.RemoveAt(vjElem);
        }

        internal void DelMeds()
        {
            foreach (cVAddElem mkAddElem in mElems)
            {
                mkAddElem.DelMeds();
            }
        }

        /// <param name="vTransformHomographs">in case the first hyphon-item was deleted</param>
        internal void DelMedType(gM.nMT veMedType, Dictionary<string, string> vTransformHomographs=null)
        {
            foreach (cVAddElem mkAddElem in mElems)
            {
                mkAddElem.DelMedType(veMedType, vTransformHomographs);
            }
        }

        // GuiAddElems

        public void InsertEmptyElem(int vjInsertAt)
        {
            // An index past the end is reported and clamped so that the element is appended.
            if (vjInsertAt > mElems.Count)
            {
                gM.UnexpectedCase("");
                vjInsertAt = mElems.Count;
            }
            // The separator is computed before insertion, so it follows from the element currently
            // at vjInsertAt - 1.
            cVBits newSep = SepTextForVAddElem(vjInsertAt);
            cVBits newCont = new(cVAddElem.msEMPTY_ELEM_TEXT, DefStySC());
            cVAddElem mkNewElem = new(this, newSep, newCont);
            mElems.Insert(vjInsertAt, mkNewElem);
        }

        public void DeleteVElem(int vjDeleteAt)
        {
            if (vjDeleteAt < 0 || vjDeleteAt >= mElems.Count)
            {
                gM.UnexpectedCase("");
                return;
            }
            mElems[vjDeleteAt].Dispose();
            mElems.RemoveAt(vjDeleteAt);
        }

        private cVBits SepTextForVAddElem(int vjElem)
        {
            var vsSepAdd = "";
            // A negative index means the position after the last element, and larger indexes are
            // clamped to the count. For example, index 7 in a list of 3 becomes 3.
            if (vjElem < 0)
                vjElem = mElems.Count;
            else
                vjElem = System.Math.Min(vjElem, mElems.Count);

            bool mbCan = true;
            switch (vjElem)
            {
                // Before the first element, none of the five listed kinds uses a separator.
                case 0 :
                    switch (meType)
                    {
                        case gM.nAddType.Giv :       vsSepAdd = "";  break;
                        case gM.nAddType.Rig :
                        case gM.nAddType.Wro :       vsSepAdd = ""; break;
                        case gM.nAddType.Inf :       vsSepAdd = "";  break;
                        case gM.nAddType.Puz :       vsSepAdd = "";  break;
                        default :               mbCan = false;  break;
                    }
                    break;
                // Before the second element: none for given, ", " for right, wrong and puzzle, and
                // "; " for info.
                case 1 :
                    switch (meType)
                    {
                        case gM.nAddType.Giv :       vsSepAdd = "";  break;
                        case gM.nAddType.Rig :       vsSepAdd = ", "; break;
                        case gM.nAddType.Wro :       vsSepAdd = ", "; break;
                        case gM.nAddType.Inf :       vsSepAdd = "; ";  break;
                        case gM.nAddType.Puz :       vsSepAdd = ", ";  break;
                        default :               mbCan = false;  break;
                    }
                    break;
                // From the third element on, the separator of the element just before is copied.
                // For example, for index 3 the separator of element 2 is reused.
                default :
                    return new cVBits(mElems[vjElem - 1].mSep);
            }

            var result = new cVBits();
            // Unlisted kinds and empty separator texts yield an empty cVBits; otherwise the text
            // is added in the default style.
            if (mbCan && gV.StrHasContent(vsSepAdd))
            {
                result.AddOrAppendText(vsSepAdd, DefStySC());
            }
            return result;
        }
        
        internal void Dispose()
        {
            mParentAdds = null;
            foreach (cVAddElem mkAddElem in mElems)
            {
                mkAddElem.Dispose();
            }
            mElems.Clear();
        }

        internal string ToStringV()
        {
            StringBuilder sb = new();
            for (int j = 0; j < mElems.Count; j++)
            {
                cVAddElem mkAddElem = mElems[j];
                // Elements with neither content nor meds are skipped, which drops blank
                // placeholders. Each element that is written is prefixed with the tag of this
                // kind.
                if (!(mkAddElem.mCont.IsEmpty && mkAddElem.mVMeds.IsEmpty))
                {
                    sb.Append(cVData.msTAG_ADD[(int)meType]);
                    sb.Append(mkAddElem.ToStringV());
                }
            }

            return sb.ToString();
        }

        internal cVAdds ParentAdds => mParentAdds;

        internal cVLin ParentLin => mParentAdds.ParentLin;

        private gM.nDefStyContext DefStyContext(bool vbForPhr)
        {
            if (meType == gM.nAddType.Inf)
                return gM.nDefStyContext.AddInf;
            return vbForPhr ? gM.nDefStyContext.Phr : gM.nDefStyContext.Wrd;
        }

        internal gM.nDefStyContext DefStyContext()
        {
            if (meType == gM.nAddType.Inf)
                return gM.nDefStyContext.AddInf;

            // Without a parent line the word context is used.
            return ParentLin == null ? gM.nDefStyContext.Wrd : ParentLin.DefStyContext;
        }

        internal string DefStySC(bool vbForPhr)
        {
            // Requires the parent cVAdds to have a line with an entry.
            return mParentAdds.ParentLin.ParentEntry.DefStySC(DefStyContext(vbForPhr), false);
        }

        internal string DefStySC()
        {
            return mParentAdds.ParentLin.ParentEntry.DefStySC(DefStyContext(), false);
        }

        internal int CharCount
        {
            get
            {
                int result = 0;
                foreach (cVAddElem mkAddElem in mElems)
                {
                    result += mkAddElem.CharCount;
                }
                return result;
            }
        }

        internal bool IsValidElemIndex(int vjElem)
        {
            return vjElem >= 0 && vjElem < mElems.Count;
        }
    }
}
