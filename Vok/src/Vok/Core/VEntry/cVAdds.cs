/*
 * Groups the five add kinds of one line, or of one gap of a line, keeping the kind with index v in
 * slot v of mType. Emptiness, character count, med deletion and appending another cVAdds each loop
 * over all five slots in order. Serialization wraps the slots' output in "{D" and "{d". A cVAdds
 * attached to a gap also records the gap's line, so ParentLin is set for both kinds of parent.
 */
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.VEntry
{
    /// <summary>
    /// Holds the five add kinds of one line or one gap. Slot v is always the cVAddType of kind
    /// (gM.nAddType)v.
    /// </summary>
    public class cVAdds
    {
        private cVLin mParentLin;
        private cVGap mParentGap;
        private bool mbBelongsToLin;
        private bool mbBelongsToGap;
        /// <summary>für MXWIN: Vor/Gegenüberstellung</summary>
        internal string msInfoMx;

        /// <summary>
        /// this array contains Add-Types, but not Add-Items
        /// </summary>
        public cVAddType[] mType = new cVAddType[5];

        internal cVAdds()
        {
            Init(false, false);
        }

        internal cVAdds(cVLin vParentLin, bool vbBlankLines, bool vbForPhr)
        {
            // The parent is set before Init because creating blank placeholder elements looks up
            // the default style through the parent line's entry.
            SetParent(vParentLin);
            Init(vbBlankLines, vbForPhr);
        }

        internal cVAdds(cVGap vParentGap, bool vbBlankLines, bool vbForPhr)
        {
            SetParent(vParentGap);
            Init(vbBlankLines, vbForPhr);
        }

        // copy constructor
        internal cVAdds(cVLin vParentLin, cVAdds vModel)
        {
            SetParent(vParentLin);
            CopyFrom(vModel);
        }

        // copy constructor
        internal cVAdds(cVGap vParentGap, cVAdds vModel)
        {
            SetParent(vParentGap);
            CopyFrom(vModel);
        }

        private void Init(bool vbBlankLines, bool vbForPhr)
        {
            for (int v = 0; v < 5; v++)
            {
                mType[v] = new cVAddType(this, (gM.nAddType)v);
                // With vbBlankLines, every kind starts with one empty element, which
                // cVAddType.IsEmpty treats as empty while the entry shows blank lines.
                if (vbBlankLines)
                    mType[v].AddEmptyElem(vbForPhr);
            }
        }

        internal void CopyFrom(cVAdds vModel)
        {
            for (int v = 0; v < 5; v++)
            {
                // Each slot gets a deep copy owned by this object.
                mType[v] = new cVAddType(this, vModel.mType[v]);
            }
            msInfoMx = vModel.msInfoMx;
        }

        internal void SetParent(cVLin vParentLin)
        {
            mParentLin = vParentLin;
            mParentGap = null;
            mbBelongsToLin = true;
        }

        private void SetParent(cVGap vParentGap)
        {
            // ParentLin is taken from the gap, so line-based lookups also work for gap adds.
            mParentLin = vParentGap.ParentLin;
            mParentGap = vParentGap;
            mbBelongsToGap = true;
        }

        internal void Dispose()
        {
            mParentLin = null;
            mParentGap = null;
            for (int v = 0; v < 5; v++)
            {
                mType[v].Dispose();
                // The slots are null after Dispose.
                mType[v] = null;
            }
        }

        /// <summary>just deletes vAddElems, but not append</summary>
        internal void Clear()
        {
            for (int v = 0; v < 5; v++)
            {
                // Only elements are removed; the five cVAddType objects stay in place.
                mType[v].Clear();
            }
        }

        public bool IsEmpty
        {
            get
            {
                for (int v = 0; v < 5; v++)
                {
                    // True only if every kind is empty under the blank-line rule of
                    // cVAddType.IsEmpty.
                    if (!mType[v].IsEmpty)
                        return false;
                }
                return true;
            }
        }

        internal cVAddType Type(gM.nAddType veAddType)
        {
            return mType[(int)veAddType];
        }

        internal cVAddType TypeGiv => mType[(int)gM.nAddType.Giv];

        internal cVAddType TypeRig => mType[(int)gM.nAddType.Rig];

        internal cVAddType TypeWro => mType[(int)gM.nAddType.Wro];

        internal cVAddType TypeInf => mType[(int)gM.nAddType.Inf];

        internal cVAddType TypePuz => mType[(int)gM.nAddType.Puz];

        internal bool HasGiv => mType[(int)gM.nAddType.Giv].HasElem;

        internal bool HasInf => mType[(int)gM.nAddType.Inf].HasElem;
        
        internal bool HasPuz => mType[(int)gM.nAddType.Puz].HasElem;

        internal bool HasRig => mType[(int)gM.nAddType.Rig].HasElem;

        internal bool HasWro => mType[(int)gM.nAddType.Wro].HasElem;

        /// <summary>
        /// Unlike IsEmpty, this counts a single placeholder element as content.
        /// </summary>
        internal bool HasAnything => HasGiv || HasRig || HasWro || HasInf || HasPuz;

        public string Caption(string vsLang, cUI vUI)
        {
            string result = null;
            // For a gap, the caption names the line and the 1-based gap number, so gap index 0
            // shows 1; otherwise it names only the line.
            if (BelongsToGap)
            {
                result = gV.Tx(vUI.Res(5776, "Zusatz zu ~1, Lücke ~2"), new string[] { mParentLin.Description(vUI, vsLang), gV.CultStr(mParentGap.IndexInLin + 1) });
            }
            else
            {  // BelongsToLin -> Zusatz zu Eigenschafte X
                result = gV.Tx(vUI.Res(5777, "Zusatz zu ~1"), new string[] { mParentLin.Description(vUI, vsLang) });
            }

            return result;
        }

        internal int IndexOf(cVAddType vAddType)
        {
            int result = -1;
            for (int v = 0; v < 5; v++)
            {
                // Matched by reference; the result is -1 when the object sits in no slot.
                if (ReferenceEquals(mType[v], vAddType))
                {
                    result = v;
                    break;
                }
            }
            return result;
        }

        internal string ToStringV()
        {
            StringBuilder sb = new();
            sb.Append("{D");
            for (int v = 0; v < 5; v++)
            {
                sb.Append(mType[v].ToStringV());
            }
            // If no kind wrote anything, only "{D" is present, and an empty string is returned
            // instead of an empty "{D{d" pair.
            if (sb.Length <= "{D".Length)
            {
                return "";
            }
            sb.Append("{d");

            return sb.ToString();
        }

        internal bool BelongsToLin => mbBelongsToLin;

        public bool BelongsToGap => mbBelongsToGap;

        internal cVLin ParentLin => mParentLin;

        public cVGap ParentGap => mParentGap;

        internal void DelMeds()
        {
            for (int v = 0; v < 5; v++)
            {
                mType[v].DelMeds();
            }
        }

        /// <param name="vTransformHomographs">in case the first hyphon-item was deleted</param>
        internal void DelMedType(gM.nMT veMedType, Dictionary<string, string> vTransformHomographs=null)
        {
            for (int v = 0; v < 5; v++)
            {
                mType[v].DelMedType(veMedType, vTransformHomographs);
            }
        }

        internal int CharCount
        {
            get
            {
                int result = 0;
                for (int v = 0; v < 5; v++)
                {
                    result += mType[v].CharCount;
                }
                return result;
            }
        }

        internal void Add(cVAdds vSource)
        {
            for (int v = 0; v < 5; v++)
            {
                // Appends copies of the source's elements kind by kind and keeps the existing
                // elements.
                mType[v].Add(vSource.mType[v]);
            }
        }

        internal void AddBlankLines(bool vbForPhr)
        {
            foreach (cVAddType mkAddType in mType)
            {
                // Every kind gets one more empty element, except given, which gets one only while
                // it has none. For example, given with two elements stays at two.
                if (mkAddType.Type == gM.nAddType.Giv && mkAddType.ElemCount > 0)
                    continue;  // give: only with option "give: multiple elements"
                mkAddType.AddEmptyElem(vbForPhr);
            }
        }
    }
}
