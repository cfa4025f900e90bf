/*
 * Keeps a lemma language, its number and a category together, and collects an ordered list of
 * steps, each pairing a short name with a full name.
 */
using Vok.Core.Lang;

namespace Vok.Core.VF
{
    /// <summary> Create freq columns, FOR DEVELOPER ONLY </summary>
    internal class cVFFreqColumnCreator_DEV
    {

        // lookup variables

        internal cIsoLang mIsoLemmaLang = null;
        internal int miLemmaLang = -1;
        internal cCat mCatLemmaRefs = null;

        /// <summary>
        /// Steps stay in the order AddStep was called; the list starts empty and nothing here
        /// removes entries.
        /// </summary>
        internal System.Collections.Generic.List<cStep> mSteps = new System.Collections.Generic.List<cStep>();

        internal cVFFreqColumnCreator_DEV(cIsoLang vIsoLemmaLang, int viLemmaLang, cCat vCatLemmaRefs)
        {
            mIsoLemmaLang = vIsoLemmaLang;
            miLemmaLang = viLemmaLang;
            mCatLemmaRefs = vCatLemmaRefs;
        }

        internal void AddStep(string vsShortName, string vsFullName)
        {
            // The short name is stored wrapped in literal double quotes, so abc becomes "abc"; the
            // full name is kept unchanged.
            mSteps.Add(new cStep("\"" + vsShortName + "\"", vsFullName)); //additional quotes inside string
        }

        internal class cStep
        {
            internal string msShortName = "";
            internal string msFullName = "";
            internal cStep(string vsShortName, string vsFullName)
            {
                msShortName = vsShortName;
                msFullName = vsFullName;
            }
        }

    } //class
} //ns
