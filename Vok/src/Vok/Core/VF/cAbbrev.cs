/*
 * Holds one abbreviation and its meaning as an entry of a cAbbrevs list. It keeps a reference to
 * that list so that each change through the Abbrev or Meaning setters clears the list's cached
 * lookup dictionary. An entry is built from two strings, copied from another entry under a new
 * parent, or read from a cBinaryReader.
 */
namespace Vok.Core.VF
{
	// --------------------------
	public class cAbbrev
    {
        // ----------------------------------
        private cAbbrevs mParentAbbrevs;
        private string msAbbrev;
        private string msMeaning;

        // ---------------------------
        internal cAbbrev(cAbbrevs vParentAbbrevs, string vsAbbrev, string vsMeaning) {
            mParentAbbrevs = vParentAbbrevs;
            msAbbrev = vsAbbrev;
            msMeaning = vsMeaning;
        }

        // ---------------------------
        internal cAbbrev(cAbbrevs vParentAbbrevs, cAbbrev vModel) {
            mParentAbbrevs = vParentAbbrevs;
            msAbbrev = vModel.msAbbrev;
            msMeaning = vModel.msMeaning;
        }

        // ---------------------------
        internal cAbbrev(cAbbrevs vParentAbbrevs, cBinaryReader vBrd) {
            mParentAbbrevs = vParentAbbrevs;
            Load(vBrd);
        }
        
        // ---------------------------
        internal string Abbrev {
            get {
                return msAbbrev;
            }
            set {
                // The cache is cleared before the value changes, so the parent's next lookup
                // rebuilds it from the current strings.
                mParentAbbrevs.InvalidateDictionary();
                msAbbrev = value;
            }
        }
        
        // ---------------------------
        internal string Meaning {
            get {
                return msMeaning;
            }
            set {
                mParentAbbrevs.InvalidateDictionary();
                msMeaning = value;
            }
        }
        
        // ---------------------------
        internal bool IsEmpty {
            get {
                // True only when both strings are blank after trimming, for example " " and "".
                // cAbbrevs.TrimEnd uses this to drop trailing blank rows.
                return string.IsNullOrEmpty(msAbbrev.Trim()) && string.IsNullOrEmpty(msMeaning.Trim());
            }
        }

        // ------------------------------
        internal void Save(cBinaryWriter vBwr) {
            vBwr.Write(msAbbrev);
            vBwr.Write(msMeaning);
        }
        /// <summary>
        /// Reads in the order Save writes: abbreviation first, then meaning.
        /// </summary>
        private void Load(cBinaryReader vBrd) {
            msAbbrev = vBrd.ReadString();
            msMeaning = vBrd.ReadString();
        }
        
        // ---------------------------
        public string[] ToArray() {
            return new string[] { msAbbrev, msMeaning };
        }
	}
}
