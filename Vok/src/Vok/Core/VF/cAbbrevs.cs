/*
 * Keeps an ordered list of abbreviation entries and answers meaning lookups through a dictionary
 * that is built lazily and discarded on change. The mutating methods shown, and the setters of
 * each cAbbrev, call InvalidateDictionary, so the next indexer or Contains call rebuilds the
 * dictionary from the list. The list can be filled by parsing tab-separated text taken from RTF,
 * by merging entries one at a time, by copying another list, or by reading a binary stream. It can
 * be sorted by abbreviation and written out as a binary stream or as a tab-separated table.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.VF {
    
    public class cAbbrevs {
        /// <summary>
        /// Each line becomes one entry: text before the first tab is the abbreviation, and the rest
        /// is the meaning, with gV.SReplace called to put " - " in place of further tabs. For
        /// "adj\tadjective\tform" that gives ("adj", "adjective - form"), while a line with no tab
        /// becomes ("", whole line). Null or empty input returns an empty list.
        /// </summary>
        internal static cAbbrevs FromRtf(string vsAbbrevsRtf) {
            cAbbrevs lRet = new cAbbrevs();
            if (string.IsNullOrEmpty(vsAbbrevsRtf)) {
                return lRet;
            }
            string lsPlainText = gM.OS.PlainTextFromRichText(vsAbbrevsRtf);
            // CRLF pairs are first swapped for \0 so the following CR and LF replacements leave
            // them alone. The marker is then turned back into CRLF before the text is split with
            // gM.msCR1_ARRAY.
            string[] lArr = gV.SReplace(gV.SReplace(gV.SReplace(gV.SReplace(lsPlainText, "\r\n", "\0", false), "\r", "\r\n", false), "\n", "\r\n", false), "\0", "\r\n", false).Split(gM.msCR1_ARRAY, StringSplitOptions.None);
            if (lArr != null && lArr.Length > 0) {
                foreach (string lsLine in lArr) {
                    int lp=lsLine.IndexOf('\t');
                    string lsAbbrev = lp < 0 ? "" : lsLine.Substring(0, lp);
                    string lsMeaning = lp < 0 ? lsLine : gV.SReplace(lsLine.Substring(lp + 1), "\t", " - ", false);
                    lRet.Add(lsAbbrev, lsMeaning);
                }
                // Drops trailing entries whose abbreviation and meaning are both blank, such as
                // those produced by empty final lines.
                lRet.TrimEnd();
            }
            return lRet;
        }
        
        // ---------------------------------
        private List<cAbbrev> mAbbrevs = new List<cAbbrev>();
        /// <summary>
        /// Cache from abbreviation to meaning; null means it must be rebuilt from mAbbrevs before
        /// use.
        /// </summary>
        private Dictionary<string, string> mdicMeaningOfAbbrev;

        // -------------------------
        public cAbbrevs() {
        }

        // ---------------------------
        internal cAbbrevs(cBinaryReader vBrd) {
            Load(vBrd);
        }

        // ---------------------------
        internal cAbbrevs(cAbbrevs vModel) {
            CopyFrom(vModel);
        }
        
        // ---------------------------
        public void Clear() {
            InvalidateDictionary();
            mAbbrevs.Clear();
        }
        
        // ---------------------------
        public int Count {
            get {
                return mAbbrevs.Count;
            }
        }

        // ------------------------------
        public System.Collections.Generic.IEnumerable<cAbbrev> Items {
            get {
                return mAbbrevs;
            }
        }
        
        // ---------------------------
        internal cAbbrev this[int vjIndex] {
            get {
                return mAbbrevs[vjIndex];
            }
        }
        
        // ------------------------------
        internal void CopyFrom(cAbbrevs vSource) {
            InvalidateDictionary();
            // Each entry is recreated with this list as parent, so edits to the copies invalidate
            // only this list's cache.
            mAbbrevs = new List<cAbbrev>(vSource.Count);
            foreach (cAbbrev lSourceAbbrev in vSource.Items) {
                mAbbrevs.Add(new cAbbrev(this, lSourceAbbrev));
            }
        }
        
        // ------------------------------
        internal void InvalidateDictionary() {
            mdicMeaningOfAbbrev = null;
        }

        // -------------------------
        private void CreateDictionaryIfInvalid() {
            if (mdicMeaningOfAbbrev != null) {
                return;
            }
            // Keys use the default string comparer, so lookups are exact and case-sensitive.
            // Entries with an empty abbreviation are skipped. Repeated abbreviations share one key
            // whose meanings are joined in list order, so ("v","verb") and ("v","vowel") give
            // "verb; vowel".
            mdicMeaningOfAbbrev = new Dictionary<string, string>();
            foreach (cAbbrev lAbbrev in mAbbrevs) {
                string lsUpperKey = lAbbrev.Abbrev;
                if (!string.IsNullOrEmpty(lsUpperKey)) {
                    if (mdicMeaningOfAbbrev.ContainsKey(lsUpperKey)) {
                        mdicMeaningOfAbbrev[lsUpperKey] = mdicMeaningOfAbbrev[lsUpperKey] + "; " + lAbbrev.Meaning;
                    } else {
                        mdicMeaningOfAbbrev.Add(lsUpperKey, lAbbrev.Meaning);
                    }
                }
            }
        }
        
        // ---------------------------
        internal string this[string vsAbbrev] {
            get {
                CreateDictionaryIfInvalid();
                string lsMeaning = "";
                // An abbreviation with no entry yields an empty string rather than an exception.
                if (mdicMeaningOfAbbrev.TryGetValue(vsAbbrev, out lsMeaning)) {
                    return lsMeaning;
                } else {
                    return "";
                }
            }
        }
        
        // ------------------------------
        internal bool Contains(string vsAbbrev) {
            CreateDictionaryIfInvalid();
            return mdicMeaningOfAbbrev.ContainsKey(vsAbbrev);
        }
        
        // --------------------------
        public void Add(string vsAbbrev, string vsMeaning) {
            InvalidateDictionary();
            mAbbrevs.Add(new cAbbrev(this, vsAbbrev, vsMeaning));
        }

        // --------------------------
        internal void AddMerge(string vsAbbrev, string vsMeaning) {
            InvalidateDictionary();
            // Only the first entry with an equal abbreviation is changed. An empty meaning there
            // is replaced; otherwise the new meaning is appended after "; ", unless
            // gV.StrHasContent rejects it or it equals the whole existing meaning. With
            // ("adj","adjective"), AddMerge("adj","adjectival") gives "adjective; adjectival". An
            // abbreviation that fails StrHasContent, or one not found, is appended as a new entry.
            if (gV.StrHasContent(vsAbbrev)) {
                foreach (cAbbrev lAbbrev in mAbbrevs) {
                    if (lAbbrev.Abbrev == vsAbbrev) {
                        if (string.IsNullOrEmpty(lAbbrev.Meaning)) {
                            lAbbrev.Meaning = vsMeaning;
                        }
                        else {
                            if (gV.StrHasContent( vsMeaning) && lAbbrev.Meaning != vsMeaning) {
                                lAbbrev.Meaning += "; " + vsMeaning;
                            }
                        }
                        return;
                    }
                }
            }
            mAbbrevs.Add(new cAbbrev(this, vsAbbrev, vsMeaning));
        }
        
        // --------------------------
        internal void AddEmptyLine() {
            InvalidateDictionary();
            mAbbrevs.Add(new cAbbrev(this, "", ""));
        }
        
        // --------------------------
        internal bool InsertAt(int vjIndex, string vsAbbrev, string vsMeaning) {
            InvalidateDictionary();
            // An index outside the list, whether negative or at or beyond Count, appends instead.
            // The method always returns true.
            if (vjIndex >= 0 && vjIndex < mAbbrevs.Count) {
                mAbbrevs.Insert(vjIndex, new cAbbrev(this, vsAbbrev, vsMeaning));
            } else {
                mAbbrevs.Add(new cAbbrev(this, vsAbbrev, vsMeaning));
            }
            return true;
        }

        // --------------------------
        internal void RemoveAt(int vjIndex) {
            // Out-of-range indexes are ignored, and the cache is kept in that case.
            if (vjIndex < 0 || vjIndex >= mAbbrevs.Count) {
                return;
            }
            InvalidateDictionary();
            mAbbrevs.RemoveAt(vjIndex);
        }
        
        // --------------------------
        public void TrimEnd() {
            // Removes entries from the end only, stopping at the first entry that is not blank, so
            // blank entries in the middle stay.
            while (mAbbrevs.Count > 0 && mAbbrevs[mAbbrevs.Count-1].IsEmpty) {
                mAbbrevs.RemoveAt(mAbbrevs.Count - 1);
            }
        }
        
        // --------------------------
        internal void Save(cBinaryWriter vBwr) {
            // Binary layout is an Int32 count followed by each entry's two strings; Load reads the
            // same layout.
            vBwr.Write(mAbbrevs.Count);
            foreach (cAbbrev lAbbrev in mAbbrevs) {
                lAbbrev.Save(vBwr);
            }
        }
        
        // --------------------------
        internal void Load(cBinaryReader vBrd) {
            InvalidateDictionary();
            int ljUpperBound = vBrd.ReadInt32();
            // Replaces the list rather than adding to it. Each new entry reads its own two strings
            // from the stream in turn.
            mAbbrevs = new List<cAbbrev>(ljUpperBound);
            for (int ljIndex = 0; ljIndex < ljUpperBound; ljIndex++) {
                mAbbrevs.Add(new cAbbrev(this, vBrd));
            }
        }

        private class cAbbrevComparer : IComparer<cAbbrev> {
            public int Compare(cAbbrev x, cAbbrev y) {
                // Orders by abbreviation only, using the current culture and ignoring case, so
                // "ABC" and "abc" compare equal.
                return string.Compare(x.Abbrev, y.Abbrev, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        public void Sort() {
            // Uses the same comparer as IsSorted, so the two agree on what sorted means.
            cSort<cAbbrev>.Sort(mAbbrevs, new cAbbrevComparer(), null, 0d, 100d);
        }
        
        // --------------------------
        internal bool IsSorted {
            get {
                if (mAbbrevs.Count < 2) {
                    return true;
                }
                cAbbrevComparer cac = new cAbbrevComparer();
                for (int J = 0; J < mAbbrevs.Count - 1; J++) {
                    // Only a pair that compares greater counts as out of order, so neighbours that
                    // differ only in case are accepted.
                    if (cac.Compare(mAbbrevs[J], mAbbrevs[J + 1]) > 0) {
                        return false;
                    }
                }
                return true;
            }
        }
        
        // --------------------------
        internal string ToTable() {
            StringBuilder lSBuilder = new StringBuilder();
            foreach (cAbbrev lAbbrev in mAbbrevs) {
                // One line per entry, with abbreviation and meaning separated by a tab: the same
                // layout FromRtf parses per line.
                lSBuilder.Append(lAbbrev.Abbrev).Append('\t').Append(lAbbrev.Meaning).AppendLine();
            }
            return lSBuilder.ToString();
        }
    }
}
