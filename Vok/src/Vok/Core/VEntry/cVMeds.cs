/*
 * Groups the media of one owner, which is a lin, a gap or an addelem, into five cVMedType slots,
 * one per media type. The constructors first record the owner through SetParent, which also stores
 * the enclosing lin (and, for addelems, the gap the addelem reports), and then either create empty
 * slots with Init or make deep copies with CopyFrom. ToStringV wraps the output of all slots in
 * "{M" ... "{m". Caption and Signature walk the parent chain to describe or locate this object
 * inside its entry. AutoTextForMed passes the request to whichever owner meType names.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Text;

using Vok.Core.Med;
using Vok.Core.VF;

#endregion Using

namespace Vok.Core.VEntry
{

    /// <summary>
    /// All media entries for lin, gap, or addelem.
    /// </summary>
    public class cVMeds
    {
        /// <summary>
        /// Records which kind of owner holds this object. The parameterless constructor never sets
        /// it, so it keeps the default BelongsToLin while all parent fields stay null.
        /// </summary>
        private enum nType { BelongsToLin, BelongsToGap, BelongsToAddElem };
        private cVLin mParentLin = null;
        private cVGap mParentGap = null;
        private cVAddElem mParentAddElem = null;
        private nType meType;
        /// <summary>
        /// Slot i holds the cVMedType created for (gM.nMT)i. Dispose sets the array to null, and
        /// the Has* properties check for that null.
        /// </summary>
        internal cVMedType[] mType = new cVMedType[5];

        #region Constructors

        internal cVMeds()
        {
            Init();
        }

        internal cVMeds(cVLin vParentLin)
        {
            SetParent(vParentLin);
            Init();
        }

        /// <summary>
        /// SetParent runs before CopyFrom so that the copied cVMedType objects are attached to a
        /// cVMeds whose owner is already recorded. The source must have all five slots filled.
        /// </summary>
        internal cVMeds(cVLin vParentLin, cVMeds vSourceVMeds)
        {
            SetParent(vParentLin);
            CopyFrom(vSourceVMeds);
        }

        internal cVMeds(cVGap vParentGap)
        {
            SetParent(vParentGap);
            Init();
        }
        internal cVMeds(cVGap vParentGap, cVMeds vSourceVMeds)
        {
            SetParent(vParentGap);
            CopyFrom(vSourceVMeds);
        }

        internal cVMeds(cVAddElem vParentAddElem)
        {
            SetParent(vParentAddElem);
            Init();
        }

        internal cVMeds(cVAddElem vParentAddElem, cVMeds vSourceVMeds)
        {
            SetParent(vParentAddElem);
            CopyFrom(vSourceVMeds);
        }

        #endregion Constructors

        /// <summary>
        /// Replaces all five slots with new deep copies whose parent is this object; no slot is
        /// shared with the model.
        /// </summary>
        internal void CopyFrom(cVMeds vModel)
        {
            // copy constructor
            for (int viMediaTypeIndex = 0; viMediaTypeIndex < 5; viMediaTypeIndex++)
            {
                mType[viMediaTypeIndex] = new cVMedType(this, vModel.mType[viMediaTypeIndex]);
            }
        }

        /// <summary>
        /// Internal, unlike the gap and addelem overloads, so a lin owner can be reassigned later;
        /// doing so also clears any gap or addelem link.
        /// </summary>
        internal void SetParent(cVLin vParentLin)
        {
            mParentLin = vParentLin;
            mParentGap = null;
            mParentAddElem = null;
            meType = nType.BelongsToLin;
        }

        private void SetParent(cVGap vParentGap)
        {
            // The lin is taken from the gap, so ParentLin, ParentEntry, Caption and Signature also
            // work for gap owners.
            mParentLin = vParentGap.ParentLin;
            mParentGap = vParentGap;
            mParentAddElem = null;
            meType = nType.BelongsToGap;
        }
        private void SetParent(cVAddElem vParentAddElem)
        {
            mParentLin = vParentAddElem.ParentLin;
            // Copied from the addelem; Signature treats a null gap here as gap index -1.
            mParentGap = vParentAddElem.ParentGap;
            mParentAddElem = vParentAddElem;
            meType = nType.BelongsToAddElem;
        }

        private void Init()
        {
            for (int viMedTypeIndex = 0; viMedTypeIndex < 5; viMedTypeIndex++)
            {
                // Each slot's media type equals its index, and Type() together with the
                // TypeAud..TypePho accessors depend on this.
                mType[viMedTypeIndex] = new cVMedType(this, (gM.nMT)viMedTypeIndex);
            }
        }

        internal cVMedType Type(gM.nMT veMedType)
        {
            return mType[(int)veMedType];
        }

        internal cVMedType TypeAud { get { return mType[0]; } }
        internal cVMedType TypePic { get { return mType[1]; } }
        internal cVMedType TypeVid { get { return mType[2]; } }
        internal cVMedType TypeTxt { get { return mType[3]; } }
        internal cVMedType TypePho { get { return mType[4]; } }

        /// <summary>
        /// Without a map, the slot gets a new empty cVMedType of the same type and the old one is
        /// disposed. With a map, each element text is upper-cased and looked up as a key: a match
        /// replaces the text with the mapped value, and no match deletes the element. The loop runs
        /// from the last element to the first so that DelElem never shifts an element that has not
        /// been visited yet. Example: texts "rot" and "Tag" with a map holding only "ROT" to
        /// "rot_2" leave the single element "rot_2".
        /// </summary>
        internal void DelMedType(gM.nMT veMedType, Dictionary<string, string> vTransformHomographs = null)
        {
            if (vTransformHomographs == null)
            {
                mType[(int)veMedType].Dispose();
                mType[(int)veMedType] = new cVMedType(this, veMedType);
                return;
            }

            cVMedType oType = mType[(int)veMedType];
            for (int e = oType.ElemCount - 1; e >= 0; e--)
            {
                cVMedElem oElem = oType.mElems[e];
                string szOrg = oElem.msText.ToUpper();
                if (vTransformHomographs.ContainsKey(szOrg))
                {
                    oElem.msText = vTransformHomographs[szOrg];
                }
                else
                {
                    oType.DelElem(e);
                }
            }
        }

        /// <summary>
        /// After this call mType is null; HasAud..HasPho then return false, but other members that
        /// index mType must not be used.
        /// </summary>
        internal void Dispose()
        {
            mParentLin = null;
            mParentGap = null;
            mParentAddElem = null;
            for (int viMedTypeIndex = 0; viMedTypeIndex < 5; viMedTypeIndex++)
            {
                mType[viMedTypeIndex].Dispose();
                mType[viMedTypeIndex] = null;
            }
            mType = null;
        }

        /// <summary>
        /// Keeps all five cVMedType objects and only empties them, so the Type accessors stay
        /// valid.
        /// </summary>
        internal void Clear()
        {
            for (int viMedTypeIndex = 0; viMedTypeIndex < 5; viMedTypeIndex++)
            {
                mType[viMedTypeIndex].Clear();
            }
        }

        /// <summary>
        /// Counts auto-text elements, so IsEmpty can be false while ToStringV still returns "", for
        /// example when every element is auto-text.
        /// </summary>
        internal bool IsEmpty
        {
            get
            {
                bool bIsEmpty = true;
                for (int viMedTypeIndex = 0; viMedTypeIndex < 5; viMedTypeIndex++)
                {
                    if (mType[viMedTypeIndex].IsEmpty == false)
                    {
                        bIsEmpty = false;
                        break;
                    }
                }
                return bIsEmpty;
            }
        }
        
        // Producing V+ strings

        internal string ToStringV()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{M");

            for (int viMedIndex = 0; viMedIndex < 5; viMedIndex++)
            {
                sb.Append(mType[viMedIndex].ToStringV());
            }

            // If no slot wrote anything, the builder still holds only "{M", and "" is returned
            // instead of an empty pair. Example: a single manual text "x" in slot 3 gives "{M"
            // followed by the slot-3 tag, "x" and "{m".
            if (sb.Length <= "{M".Length)
            {
                return "";
            }

            sb.Append("{m");
            return sb.ToString();
        }

        public bool BelongsToLin { get { return (meType == nType.BelongsToLin); } }
        public bool BelongsToGap { get { return (meType == nType.BelongsToGap); } }
        public bool BelongsToAddElem { get { return (meType == nType.BelongsToAddElem); } }

        internal bool HasAud { get { return mType != null && mType[0].HasElem; } }
        internal bool HasPic { get { return mType != null && mType[1].HasElem; } }
        internal bool HasVid { get { return mType != null && mType[2].HasElem; } }
        internal bool HasTxt { get { return mType != null && mType[3].HasElem; } }
        internal bool HasPho { get { return mType != null && mType[4].HasElem; } }
        /// <summary>
        /// Checks every slot except index 4, the one TypePho returns.
        /// </summary>
        internal bool HasAnythingButPho
        {
            get
            {
                bool bHasAnythingButPho = false;
                for (int e = 0; e < 5; e++)
                {
                    if ((e != 4) && (mType[e].HasElem))
                    {
                        bHasAnythingButPho = true;
                        break;
                    }
                }
                return bHasAnythingButPho;
            }
        }

        internal cVEntry ParentEntry { get { return mParentLin.ParentEntry; } }

        public cVLin ParentLin { get { return mParentLin; } }

        public cVGap ParentGap { get { return mParentGap; } }

        public cVAddElem ParentAddElem { get { return mParentAddElem; } }

        /// <summary>
        /// ParentAddType and ParentAdds read mParentAddElem, which is set only for addelem owners.
        /// </summary>
        internal cVAddType ParentAddType { get { return mParentAddElem.ParentAddType; } }

        public cVAdds ParentAdds { get { return mParentAddElem.ParentAddType.ParentAdds; } }

        // Returns a caption for this cVMeds, e.g. to use as caption of media dialog tab pages
        // vsLang = caption language code
        public string Caption(string vsLang, cUI vUI)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(vUI.Res(5778, "Media:") + " "); // Media
                sb.Append(mParentLin.Description(vUI, vsLang));
                if (BelongsToGap == true)
                {
                    sb.Append(", " + vUI.Res(5779, "Lücke") + " " + gV.CultStr(mParentGap.IndexInLin + 1)); // gap 1, gap 2 etc.
                }
                if (BelongsToAddElem == true)
                {
                    if (mParentAddElem.ParentAddType.ParentAdds.BelongsToGap == true)
                    {
                        sb.Append(", " + vUI.Res(5780, "Lücke") + " " + gV.CultStr(mParentAddElem.ParentAddType.ParentAdds.ParentGap.IndexInLin + 1)); // gap 1, gap 2 etc.
                    }
                    sb.Append(": " + vUI.AddTypeCaption(mParentAddElem.ParentAddType.Type));
                    if (mParentAddElem.ParentAddType.Type != gM.nAddType.Giv)
                    {
                        sb.Append(" " + gV.CultStr(mParentAddElem.IndexInType + 1)); // elem 1, elem 2 etc.
                    }
                }
                return sb.ToString();
            }
            catch
            {
                return vUI.Res(5781, "Media"); //Media
            }
        }

        /// <summary>
        /// Indices are read from the current tree each time this is called, so the signature shows
        /// where this object sits now and changes when lins, gaps or addelems move. A missing gap
        /// becomes -1, and a missing addelem becomes None with index -1.
        /// </summary>
        public cVMedsSignature Signature
        {
            get
            {
                int viIVLin = mParentLin.IndexInEntry;
                int viIVGap = 0;
                if (mParentGap != null)
                {
                    viIVGap = mParentGap.IndexInLin;
                }
                else
                {
                    viIVGap = -1;
                }

                gM.nAddType veIVAddType = gM.nAddType.Giv;
                int viIVAddElem = 0;
                if (mParentAddElem != null)
                {
                    veIVAddType = mParentAddElem.ParentAddType.Type;
                    viIVAddElem = mParentAddElem.IndexInType;
                }
                else
                {
                    veIVAddType = gM.nAddType.None;
                    viIVAddElem = -1;
                }

                return new cVMedsSignature(viIVLin, viIVGap, veIVAddType, viIVAddElem);
            }
        }

        internal string AutoTextForMed(cVF vVF, gM.nMT veMT)
        {
            if (BelongsToLin == true)
            {
                return mParentLin.AutoTextForMed(vVF, veMT);
            }
            else if (BelongsToAddElem == true)
            {
                return mParentAddElem.AutoTextForMed(vVF, veMT);
            }
            else if (BelongsToGap == true)
            {
                return mParentGap.AutoTextForMed(vVF, veMT);
            }
            else
            {
                gM.UnexpectedCase("");
                return "";
            }
        }

        /// <summary>
        /// Appends copies of the source elements slot by slot, leaving existing elements and the
        /// source unchanged.
        /// </summary>
        internal void Add(cVMeds vSource)
        {
            for (int e = 0; e < 5; e++) // all media types
            {
                mType[e].Add(vSource.mType[e]);
            }
        }
    }
}
