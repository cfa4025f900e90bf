/*
 * Describes which media elements a search should find. The choices are the language(s), the entry
 * parts (words, phrases, gaps, and add elements of type Rig, Wro or Inf), the media type, and
 * whether the element must be present or absent. The constructor fills in defaults: no language
 * means both, and no part means words only. Matches checks language, then part, then media
 * presence. For a media element that is not auto-text, it also requires the referenced file or
 * string to exist in the file's media sources. GetAutoText supplies the text to show for a match.
 */
using System;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Editing
{
    public class cMediaFilter
    {
        bool mbLang1; bool mbLang2;
        bool mbWrd; bool mbPhr; bool mbGap; bool mbRig; bool mbWro; bool mbInf;
        gM.nMT meMedType; bool mbMustHaveElem; bool mbRequiresAutoText;

        internal bool Lang1 { get { return mbLang1; } } internal bool Lang2 { get { return mbLang2; } }
        internal bool RequiresAutoText { get { return mbRequiresAutoText; } }

        public cMediaFilter(bool vbLang1, bool vbLang2, bool vbWrd, bool vbPhr, bool vbGap, bool vbRig, bool vbWro, bool vbInf, gM.nMT veMedType, gV.nTriState vtriMedMode)
        {
            mbLang1 = vbLang1; mbLang2 = vbLang2;  //ob in der ersten und/oder zweiten Sprache gesucht wird
            if (!mbLang1 && !mbLang2) { mbLang1 = true; mbLang2 = true; }
            mbWrd = vbWrd; mbPhr = vbPhr; mbGap = vbGap;  //in welchen Vokabelteilen gesucht wird
            mbRig = vbRig; mbWro = vbWro; mbInf = vbInf;
            if (!mbWrd && !mbPhr && !mbGap && !mbRig && !mbWro && !mbInf) { mbWrd = true; } //Wenn nichts gesetzt, dann wird nach Wörtern gesucht.
            // Only nTriState.True means the element must exist. Any other value makes the filter
            // look for entries where it is missing.
            meMedType = veMedType; mbMustHaveElem = vtriMedMode == gV.nTriState.True;
            mbRequiresAutoText = false;
            // Audio, picture, video, text and phonetic types set RequiresAutoText; other types
            // leave it false.
            switch (meMedType)
            {
                case gM.nMT.Aud: case gM.nMT.Pic: case gM.nMT.Vid: case gM.nMT.Txt: case gM.nMT.Pho:
                    mbRequiresAutoText = true; break;
                default:
                    mbRequiresAutoText = false; break;
            }
        }

        /// <summary>
        /// Descending starts at language 2 unless it is off, ascending at language 1 unless it is
        /// off. The constructor keeps at least one language on.
        /// </summary>
        internal int StartLang(bool vbDescending)
        {
            if (vbDescending)
            {
                if (!mbLang2) { return 1; }
                return 2;
            }
            else
            {
                if (!mbLang1) { return 2; }
                return 1;
            }
        }

        internal bool Matches(int viLang, cVMeds vVMeds, cVF vVF)
        {
            if (viLang == 1 && !mbLang1) { return false; }
            if (viLang == 2 && !mbLang2) { return false; }
            if (!MatchesLinGapOrAdd(vVMeds)) { return false; }
            // With no media type chosen, language and part alone decide, whatever the presence
            // mode is.
            if (meMedType == gM.nMT.Unknown) { return true; }
            bool vbMatches = vVMeds.Type(meMedType).HasElem;
            if (vbMatches)
            {
                cVMedElem vVMedElem = vVMeds.Type(meMedType).FirstElem;
                // Only the first element is checked. Auto-text, and phonetic text that cPhon
                // accepts as independent, count as present without a source lookup.
                if (!vVMedElem.mbIsAutoText && !(meMedType == gM.nMT.Pho && cVPhon.PhonIsIndependent(vVMedElem.msText)))
                {
                    if (!vVF.mMediaSources[viLang].SourcesOfType(meMedType).HasFileOrString(vVMedElem.msText))
                    { vbMatches = false; }
                }
            }
            // For example, when the filter looks for missing media and an element exists, this
            // yields false.
            return vbMatches == mbMustHaveElem;
        }

        /// <summary>
        /// Line media match by word or phrase depending on the line, and gap media by the gap flag.
        /// Add-element media match by add type, and any other add type never matches.
        /// </summary>
        private bool MatchesLinGapOrAdd(cVMeds vVMeds)
        {
            if (vVMeds.BelongsToLin)
            {
                if (vVMeds.ParentLin.IsWrd) { return mbWrd; }
                return mbPhr;
            }
            else if (vVMeds.BelongsToGap)
            { return mbGap; }
            else
            {
                gM.AssertTrue(vVMeds.BelongsToAddElem);
                switch (vVMeds.ParentAddType.Type)
                { case gM.nAddType.Rig: return mbRig; case gM.nAddType.Wro: return mbWro; case gM.nAddType.Inf: return mbInf; }
                return false;
            }
        }

        /// <summary>
        /// Returns the first element's text of the filtered type. Without one, it falls back to the
        /// audio auto-text.
        /// </summary>
        internal string GetAutoText(cVMeds vVMeds, cVF vVF)
        {
            if (meMedType != gM.nMT.Unknown && vVMeds.Type(meMedType).HasElem)
            { return vVMeds.Type(meMedType).FirstElem.msText; }
            return vVMeds.AutoTextForMed(vVF, gM.nMT.Aud);
        }
    }
}
