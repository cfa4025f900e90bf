#region Using

using System;
using System.Linq;
using System.Text;

using Vok.Core.Med;
using Vok.Core.VF;

#endregion Using

namespace Vok.Core.VEntry
{
    /// <summary>
    /// Identifies meds by position, so it stays valid across copies of the entry but becomes stale
    /// once lins, gaps or addelems are inserted or removed before it.
    /// </summary>
    public class cVMedsSignature
    {
        /// <summary>
        /// Signature of cVMeds objects.
        /// It identifies a cVMeds object within its entry and can thus be stored.
        /// To identify a cVMeds object, these members are used:
        /// - mjIVLin: Index of the lin in the entry.
        /// - mjIVGap: Index of the gap in the lin, if the cVMeds object belongs to a gap; -1 otherwise
        /// - meIVAddType: Type of the addtype, if the cVMeds object belongs to an addelem; None otherwise
        /// - mjIVAddElem: Index of the addelem in the addtype, if the cVMeds object belongs to an addelem; -1 otherwise
        /// </summary>
        public int mjIVLin; // -1 = no settings/not initialized
        internal int mjIVGap;
        internal gM.nAddType meIVAddType;
        internal int mjIVAddElem;

        #region Constructors

        internal cVMedsSignature(int viIVLin, int viIVGap, gM.nAddType veIVAddType, int viIVAddElem)
        {
            mjIVLin = viIVLin;
            mjIVGap = viIVGap;
            meIVAddType = veIVAddType;
            mjIVAddElem = viIVAddElem;
        }
        internal cVMedsSignature(cVMedsSignature vSource)
        {
            // copy constructor
            this.CopyFrom(vSource);
        }
        internal cVMedsSignature(string vsText)
        {
            this.FromStringV(vsText);
        }

        #endregion Constructors

        internal bool IsEmpty
        {
            // Only the lin index decides emptiness; a negative lin index means not set.
            get { return (mjIVLin < 0); }
        }

        /// <summary>
        /// Compares all four fields for equality.
        /// </summary>
        internal bool IsSimilarTo(cVMedsSignature vSignature)
        {
            if (this.mjIVLin != vSignature.mjIVLin) return false;
            if (this.mjIVGap != vSignature.mjIVGap) return false;
            if (this.meIVAddType != vSignature.meIVAddType) return false;
            if (this.mjIVAddElem != vSignature.mjIVAddElem) return false;
            return true;
        }

        internal void CopyFrom(cVMedsSignature vSource)
        {
            mjIVLin = vSource.mjIVLin;
            mjIVGap = vSource.mjIVGap;
            meIVAddType = vSource.meIVAddType;
            mjIVAddElem = vSource.mjIVAddElem;
        }
        
        // Conversion to/from strings

        internal string ToStringV()
        {
            StringBuilder sb = new StringBuilder();
            // Example: lin 0, gap -1, no addtype, addelem -1 gives "0/-1/<None as int>/-1/". The
            // trailing slash is part of the format.
            sb.Append(gV.DataStr(mjIVLin)).Append('/');
            sb.Append(gV.DataStr(mjIVGap)).Append('/');
            sb.Append(gV.DataStr((int)meIVAddType)).Append('/');
            sb.Append(gV.DataStr(mjIVAddElem)).Append('/');
            return sb.ToString();
        }

        /// <summary>
        /// Fields must be read in the same order ToStringV writes them.
        /// </summary>
        internal void FromStringV(string vsText)
        {
            gV.cSplit oSplit = new gV.cSplit(vsText, '/');
            mjIVLin = oSplit.NextDataInt();
            mjIVGap = oSplit.NextDataInt();
            meIVAddType = (gM.nAddType)oSplit.NextDataInt();
            mjIVAddElem = oSplit.NextDataInt();
        }
    }
}
