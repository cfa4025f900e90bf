/*
 * Represents one element of an add kind: a separator and a content, each a cVBits, plus the meds
 * attached to the element. It reaches upward through its cVAddType to the owning cVAdds, line and
 * gap. It serializes itself as separator, a "{|" marker, content and meds, names itself by kind
 * and position, and asks the entry language's auto texts for a med text. Separator and content are
 * owned by the element: replacing them or disposing the element disposes them.
 */
using System.Collections.Generic;
using System.Text;
using Vok.Core.VF;

namespace Vok.Core.VEntry
{
    public class cVAddElem
    {
        internal const string msEMPTY_ELEM_TEXT = "";
        private cVAddType mParentAddType;
        internal cVBits mSep;
        internal cVBits mCont;
        internal cVMeds mVMeds;

        public cVAddType ParentAddType => mParentAddType;
        internal cVAdds ParentAdds => mParentAddType.ParentAdds;
        internal cVLin ParentLin => mParentAddType.ParentAdds.ParentLin;
        internal cVGap ParentGap => mParentAddType.ParentAdds.ParentGap;
        /// <summary>
        /// True only when meds exist and are not empty; after Dispose mVMeds is null and this gives
        /// false.
        /// </summary>
        public bool HasVMeds => mVMeds is {IsEmpty: false};
        internal int CharCount => mSep.CharCount + mCont.CharCount;
        public cVBits Sep => mSep;
        public cVBits Cont => mCont;

        private cVAddElem()
        {
        }

        internal cVAddElem(cVAddType vParentAddType, cVBits vSep, cVBits vCont)
        {
            mParentAddType = vParentAddType;
            mVMeds = new cVMeds(this);
            mSep = vSep;
            mCont = vCont;
        }

        /// <summary>
        /// Deep copy: separator and content are copied into new cVBits, and the meds are copied
        /// with this element as their owner.
        /// </summary>
        internal cVAddElem(cVAddType vParentAddType, cVAddElem vModel)
        {
            mParentAddType = vParentAddType;
            mSep = new cVBits(vModel.mSep);
            mCont = new cVBits(vModel.mCont);
            mVMeds = new cVMeds(this, vModel.mVMeds);
        }

        internal void Dispose()
        {
            mParentAddType = null;
            mSep.Dispose();
            mCont.Dispose();
            mVMeds.Dispose();
            mVMeds = null;
        }

        internal bool IsLastInType => ReferenceEquals(this, mParentAddType.LastElem);
        /// <summary>
        /// Zero-based position in the parent's list, or -1 when the element is not in it.
        /// </summary>
        public int IndexInType => mParentAddType.IndexOfElem(this);

        internal string ToStringV()
        {
            StringBuilder sb = new();
            // The "{|" marker follows a separator only when one exists, so an element without a
            // separator serializes as content and meds alone.
            if (!mSep.IsEmpty)
            {
                sb.Append(mSep.ToStringV());
                sb.Append("{|");
            }
            sb.Append(mCont.ToStringV());
            sb.Append(mVMeds.ToStringV());
            return sb.ToString();
        }

        internal string SepTextAndText()
        {
            StringBuilder sb = new();
            if (!mSep.IsEmpty)
            {
                sb.Append(mSep.ToStringV());
                sb.Append("{|");
            }
            sb.Append(mCont.ToStringV());
            return sb.ToString();
        }

        public string Description(cUI vUI)
        {
            // Given elements carry no number. Other kinds append the 1-based position, so the
            // third element shows its kind name followed by the culture-formatted 3.
            if (mParentAddType.Type == gM.nAddType.Giv)
                return gM.mAddType[(int)mParentAddType.Type].Name(vUI);
            else
                return gM.mAddType[(int)mParentAddType.Type].Name(vUI) + " " +  gV.CultStr(IndexInType + 1);
        }

        internal void DelMeds()
        {
            mVMeds.Clear();
        }

        /// <param name="vTransformHomographs">in case the first hyphon-item was deleted</param>
        internal void DelMedType(gM.nMT veMedType, Dictionary<string, string> vTransformHomographs=null)
        {
            mVMeds.DelMedType(veMedType, vTransformHomographs);
        }

        public void SetNewSep(cVBits vNewSep)
        {
            // The old separator is disposed before it is replaced, so callers must not keep using
            // it.
            mSep.Dispose();
            mSep = vNewSep;
        }

        public void SetNewCont(cVBits vNewCont)
        {
            mCont.Dispose();
            mCont = vNewCont;
        }

        public gM.nDefStyContext DefStyContext
        {
            get
            {
                if (ParentAddType == null)
                    return gM.nDefStyContext.Wrd;

                return ParentAddType.DefStyContext();
            }
        }

        /// <param name="veMT">med containing an add type: this can be inverted</param>
        internal string AutoTextForMed(cVF vVF, gM.nMT veMT)
        {
            try
            {
                cVLin mkLin = ParentLin;
                bool mbForPhr;
                // Info elements always use phrase auto texts; other kinds follow whether the
                // parent line is a phrase.
                if (mParentAddType.Type == gM.nAddType.Inf)
                    mbForPhr = true;
                else
                    mbForPhr = mkLin.IsPhr;

                return vVF.AutoTexts(mkLin.ParentEntry.miILang).AutoText(mbForPhr, veMT).ResultMed(mCont, mVMeds, vVF.Stys);
            }
            catch
            {
                // Any failure along the chain, such as a missing parent or auto text, yields the
                // empty element text instead of an exception.
                return msEMPTY_ELEM_TEXT;
            }
        }
    }
}
