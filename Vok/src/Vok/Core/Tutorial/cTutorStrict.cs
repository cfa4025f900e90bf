/*
 * Stores a caption, an acceptance value and two min/max refusal ranges, which can be set directly,
 * read from a data reader or an upgrade input, and written back through Save. Save and Load handle
 * the same six fields in the same order: caption, accept, then min and max for slot 0, then min
 * and max for slot 1. The two must change together to keep saved data readable. Matches compares a
 * candidate against the accept value and slot 1 only.
 */
namespace Vok.Core.Tutorial
{
    public class cTutorStrict
    {
        internal const int miREQ_VERSION = 3 * 10000;
        internal string msCaption;
        public short mhAccept;
        /// <summary>
        /// Each index pairs with the same index in miRefuseMax, and both arrays have exactly two
        /// slots.
        /// </summary>
        public int[] miRefuseMin = new int[2];
        public int[] miRefuseMax = new int[2];
        internal cTutorStrict(gM.nVersion veVersion, cDataReader vDrd)
        {
            this.Load(veVersion, vDrd);
        }
        internal cTutorStrict(Vok.Core.Upgrade.cInput vInput)
        {
            if (!gM.AssertTrue(true))
                return;

            this.LoadVT2_UNUSED(vInput);
        }
        internal cTutorStrict(string vsCaption, short vhAccept, int viRefuseMin0, int viRefuseMax0,
                    int viRefuseMin1, int viRefuseMax1)
        {
            this.msCaption = vsCaption;
            this.mhAccept = vhAccept;
            this.miRefuseMin[0] = viRefuseMin0;
            this.miRefuseMax[0] = viRefuseMax0;
            this.miRefuseMin[1] = viRefuseMin1;
            this.miRefuseMax[1] = viRefuseMax1;
        }
        internal void LoadVT2_UNUSED(Vok.Core.Upgrade.cInput vInput)
        {
            if (!gM.AssertTrue(true))
                return;

            this.msCaption = vInput.ReadStrAndRestore();
            this.mhAccept = vInput.ReadSho();
            this.miRefuseMin[0] = vInput.ReadInt();
            this.miRefuseMax[0] = vInput.ReadInt();
            this.miRefuseMin[1] = vInput.ReadInt();
            this.miRefuseMax[1] = vInput.ReadInt();
        }
        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(this.msCaption);
            vDwr.Write(this.mhAccept);
            vDwr.Write(this.miRefuseMin[0]);
            vDwr.Write(this.miRefuseMax[0]);
            vDwr.Write(this.miRefuseMin[1]);
            vDwr.Write(this.miRefuseMax[1]);
        }
        /// <summary>
        /// veVersion is not consulted here, and the read order mirrors Save field for field.
        /// </summary>
        internal void Load(gM.nVersion veVersion, cDataReader vDrd)
        {
            this.msCaption = vDrd.ReadString();
            this.mhAccept = vDrd.ReadInt16();
            this.miRefuseMin[0] = vDrd.ReadInt32();
            this.miRefuseMax[0] = vDrd.ReadInt32();
            this.miRefuseMin[1] = vDrd.ReadInt32();
            this.miRefuseMax[1] = vDrd.ReadInt32();
        }
        /// <summary>
        /// Slot 0 of the refusal ranges is ignored. For example, a call with accept 2 and range 5
        /// to 9 matches only if mhAccept is 2 and slot 1 holds exactly 5 and 9, whatever slot 0
        /// contains.
        /// </summary>
        internal bool Matches(short vhAccept, int viRefuseMin, int viRefuseMax)
        {
            return (this.mhAccept == vhAccept
                    && this.miRefuseMin[1] == viRefuseMin && this.miRefuseMax[1] == viRefuseMax);
        }
    }
}
