/*
 * Collects text together with three parallel strings that hold one style, gap and meta code
 * character for each text character, then hands all four strings to a cRtf through ToRtf. Every
 * Append adds to all four builders, so position k in each describes the same text character as
 * long as callers keep the lengths equal.
 */
using System.Text;

namespace Vok.Core.VEntry
{
    internal class cRtfBuilder
    {
        private StringBuilder msbText;
        private StringBuilder msbSty;
        private StringBuilder msbGap;
        private StringBuilder msbMeta;

        internal cRtfBuilder()
        {
            Clear();
        }

        internal cRtfBuilder(int viCapacity)
        {
            Clear(viCapacity);
        }

        internal void Clear()
        {
            msbText = new StringBuilder();
            msbSty = new StringBuilder();
            msbGap = new StringBuilder();
            msbMeta = new StringBuilder();
        }

        internal void Clear(int viCapacity)
        {
            msbText = new StringBuilder(viCapacity);
            msbSty = new StringBuilder(viCapacity);
            msbGap = new StringBuilder(viCapacity);
            msbMeta = new StringBuilder(viCapacity);
        }

        internal bool IsEmpty => msbText.Length == 0;
        
        internal int Length => msbText != null ? msbText.Length : 0;

        internal void Append(string vsText, int viSty, int viGap=0, cRtf.nMeta veMeta=cRtf.nMeta.None)
        {
            msbText.Append(vsText);
            // Each code is stored as the character with that number, repeated once per text
            // character. For example, Append("ab", 3) adds two characters of code 3 to the style
            // string and two of code 0, the default gap, to the gap string.
            msbSty.Append(new string((char)viSty,vsText.Length));
            msbGap.Append(new string((char)viGap, vsText.Length));
            msbMeta.Append(new string((char)veMeta, vsText.Length));
        }

        /// <summary>
        /// Takes code strings that are already encoded; they must be exactly as long as vsText or
        /// the four strings fall out of step.
        /// </summary>
        internal void Append(string vsText, string vsSty, string vsGap, string vsMeta)
        {
            msbText.Append(vsText);
            msbSty.Append(vsSty);
            msbGap.Append(vsGap);
            msbMeta.Append(vsMeta);
        }

        internal void Append(cRtf vRtf)
        {
            msbText.Append(vRtf.msText);
            msbSty.Append(vRtf.msSty);
            msbGap.Append(vRtf.msGap);
            msbMeta.Append(vRtf.msMeta);
        }

        internal void AppendRev(cRtfBuilder vSource)
        {
            if (vSource.msbText.Length <= 0)
                return;

            // All four source strings pass through the same gV.StrRevers call, so the style, gap
            // and meta codes are treated exactly like the text.
            msbText.Append(gV.StrRevers(vSource.msbText.ToString()));
            msbSty.Append(gV.StrRevers(vSource.msbSty.ToString()));
            msbGap.Append(gV.StrRevers(vSource.msbGap.ToString()));
            msbMeta.Append(gV.StrRevers(vSource.msbMeta.ToString()));
        }

        internal void ToRtf(cRtf vRtf)
        {
            vRtf.msText = msbText.ToString();
            vRtf.msSty = msbSty.ToString();
            vRtf.msGap = msbGap.ToString();
            vRtf.msMeta = msbMeta.ToString();
        }
    }
}
