/*
 * Collects the hits of one dictionary lookup as cDictResult records and turns each hit into a
 * two-string display row. Callers add hits through one of two ToStringArray overloads. The first
 * serves dictionaries without a cDictIndex and fills vocabulary fields with neutral values. The
 * second copies vocabulary data, character sets and media sources from a cDictIndex. Each call
 * appends one record and returns the key caption plus a short dictionary tag built by DictShort
 * and LangShort. FirstItemIndex then chooses the hit to select, and cDictResult.SuggestedFont
 * derives a display font from a record's character sets and languages.
 */
using System.Collections.Generic;

using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Dictionary {
    // The cDictResults collection object holds the results of a single dictionary lookup

    internal class cDictResults {
        /// <summary>
        /// Grows by one entry per ToStringArray call, in call order, so positions here line up with
        /// the rows those calls returned.
        /// </summary>
        internal List<cDictResult> mDictResults = new List<cDictResult>();

        internal int Count {
            get {
                return mDictResults.Count;
            }
        }

        internal void Clear() {
            mDictResults.Clear();
        }

        // Returns the index of the first precise match, else of the first rough match, else -1
        internal int FirstItemIndex() {
            // An empty list skips both loops and returns -1. A precise match beats any earlier
            // rough one: for [rough, precise] the result is 1, not 0.
            if (mDictResults.Count > 0) {
                for (int i = 0; i < mDictResults.Count; i++) {
                    if (mDictResults[i].mbPreciseMatch) {
                        return i;
                    }
                }
                for (int i = 0; i < mDictResults.Count; i++) {
                    if (mDictResults[i].mbRoughMatch) {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Overload for hits that have no cDictIndex. The second string comes from DictShort with
        /// language and brackets: the caption "Eurowörterbuch Deutsch -&gt; Englisch" gives
        /// "(Euro-WB DEU -&gt; ENG)".
        /// </summary>
        internal string[] ToStringArray(cDictSearchResult vResult, string vsFile, string vsAbbrevFile, string vsDiry, cDicts.nDataType veDataType, string vsCaption, cEDict vEDict, cLanguage vLang1, cLanguage vLang2, cDict vDict) {
            cDictResult DictResult = new cDictResult();
            DictResult.mbPreciseMatch = vResult.mbPreciseMatch;
            DictResult.mbRoughMatch = vResult.mbRoughMatch;
            DictResult.msKEY = vResult.msKey;
            DictResult.msSgml = vResult.msSgml;
            DictResult.mEDict = vEDict;
            DictResult.msDiry = vsDiry;
            DictResult.msFile = vsFile;
            DictResult.msAbbrevFile = vsAbbrevFile;
            DictResult.meDataType = veDataType;
            DictResult.msCaption = vsCaption;
            DictResult.miIndexEntry = vResult.miIndexEntry;
            DictResult.mDict = vDict;
            DictResult.mlReadPos = vResult.mlReadPos;
            DictResult.miReadLength = vResult.miReadLength;

            // Null values for cDictIndex arguments:
            DictResult.meVocAuthorType = gM.nAuthorType.Publisher;
            DictResult.msIndexPth = "";
            // mhVocLang 0 makes SuggestedFont read mVocLang1, which still comes from the vLang1
            // argument, so a font language is available even without an index.
            DictResult.mhVocLang = 0;
            DictResult.mVocLang1 = vLang1;
            DictResult.mVocLang2 = vLang2;
            DictResult.mhVocCharSet[0] = 0;
            DictResult.mhVocCharSet[1] = 0;
            DictResult.mhVocCharSet[2] = 0;
            DictResult.miVocID = 0;
            DictResult.mbVocIsPrivate = false;
            DictResult.msVocFolder = "";
            // The media-source objects were created by the cDictResult constructor, so they only
            // need emptying; slot 0 is null and is left alone.
            for (int a = 1; a <= 2; a++) {
                DictResult.mMediaSources[a].Clear();
            }
            mDictResults.Add(DictResult);

            return new string[] { vResult.KeyCaption(), DictShort(vsCaption, true, true) };
        }

        /// <summary>
        /// Overload for hits from an indexed vocabulary: vocabulary fields come from vDictIndex,
        /// while the side (L1 or L2) and the vocabulary ID come from the search result itself.
        /// </summary>
        internal string[] ToStringArray(cDictSearchResult vResult, string vsFile, string vsAbbrevFile, string vsDiry, cDicts.nDataType veDataType, string vsCaption, cEDict vEDict, cDictIndex vDictIndex, cDict vDict) {
            cDictResult DictResult = new cDictResult();
            DictResult.mbPreciseMatch = vResult.mbPreciseMatch;
            DictResult.mbRoughMatch = vResult.mbRoughMatch;
            DictResult.msKEY = vResult.msKey;
            DictResult.msSgml = vResult.msSgml;
            DictResult.mEDict = vEDict;
            DictResult.msDiry = vsDiry;
            DictResult.msFile = vsFile;
            DictResult.msAbbrevFile = vsAbbrevFile;
            DictResult.meDataType = veDataType;
            DictResult.msCaption = vsCaption;
            DictResult.mDict = vDict;
            DictResult.miIndexEntry = vResult.miIndexEntry;
            DictResult.mlReadPos = vResult.mlReadPos;
            DictResult.miReadLength = vResult.miReadLength;

            // vocabulary-specific data from cDictIndex object:
            DictResult.meVocAuthorType = vDictIndex.meAuthorType;
            DictResult.msIndexPth = vDictIndex.msIndexPth;
            DictResult.mhVocLang = (short)vResult.miLang;  // 1..2 (cDictSearchResult can only return L1 or L2; not L3.)
            DictResult.mVocLang1 = vDictIndex.mLang[1];
            DictResult.mVocLang2 = vDictIndex.mLang[2];
            DictResult.mhVocCharSet[0] = vDictIndex.mhCS[0];
            DictResult.mhVocCharSet[1] = vDictIndex.mhCS[1];
            DictResult.mhVocCharSet[2] = vDictIndex.mhCS[2];
            DictResult.miVocID = vResult.miVocID;
            DictResult.mbVocIsPrivate = vDictIndex.mbIsPrivate;
            DictResult.msVocFolder = vDictIndex.msFolder;
            for (int a = 1; a <= 2; a++) {
                // Fills the result's own cMediaSources objects from the index's objects instead of
                // storing the index's objects in the result.
                DictResult.mMediaSources[a].CopyFrom(vDictIndex.mMediaSources[a], true);
            }

            mDictResults.Add(DictResult);

            // Any miLang other than 1 counts as side 2. The tag takes its direction from the index
            // languages rather than the caption. Example: caption "Fachwörterbuch Deutsch ->
            // Englisch", miLang 2, index languages "Deutsch" and "Englisch" give "(Fach-WB ENG ->
            // DEU)".
            int hLang = vResult.miLang == 1 ? 1 : 2;
            int hOtherLang = hLang == 1 ? 2 : 1;
            string TransDirTag = "(" + DictShort(vsCaption, false, false) + " " + LangShort(vDictIndex.mLang[hLang].Caption) + " -> " + LangShort(vDictIndex.mLang[hOtherLang].Caption) + ")";
            return new string[] { vResult.KeyCaption(), TransDirTag };
        }

        /// <summary>
        /// Replaces one of three known caption prefixes with a short name and treats the rest of
        /// the caption as the language part. Any other caption is kept whole with an empty language
        /// part. The two flags then decide whether LangShort's form of that part is appended and
        /// whether the result is bracketed.
        /// </summary>
        private static string DictShort(string vsCaption, bool vbIncludeLang, bool vbInBrackets) {
            // The caption is Eurowörterbuch XXX, Fachwörterbuch XXX, or Taschenwörterbuch XXX.

            string DicName = null;
            string LangNames = null;

            if (gV.StrBeginsWithB(vsCaption, "Eurowörterbuch ")) {
                DicName = "Euro-WB";
                LangNames = vsCaption.Substring("Eurowörterbuch ".Length);
            } else if (gV.StrBeginsWithB(vsCaption, "Fachwörterbuch ")) {
                DicName = "Fach-WB";
                LangNames = vsCaption.Substring("Fachwörterbuch ".Length);
            } else if (gV.StrBeginsWithB(vsCaption, "Taschenwörterbuch ")) {
                DicName = "Taschen-WB";
                LangNames = vsCaption.Substring("Taschenwörterbuch ".Length);
            } else {
                DicName = vsCaption;
                LangNames = "";
            }

            if (vbIncludeLang) {
                DicName += " " + LangShort(LangNames);
            }

            if (vbInBrackets) {
                return "(" + DicName + ")";
            } else {
                return DicName;
            }
        }

        // Shorten language names or translation direction captions.
        private static string LangShort(string vsText) {
            // Only exact matches are shortened; any other text, such as a direction not listed
            // here, comes back unchanged.
            switch (vsText) {
                case "Deutsch":
                    return "DEU";
                case "Englisch":
                    return "ENG";
                case "Französisch":
                    return "FRA";
                case "Italienisch":
                    return "ITA";
                case "Spanisch":
                    return "SPA";

                case "Deutsch -> Englisch":
                    return "DEU -> ENG";
                case "Deutsch -> Französisch":
                    return "DEU -> FRA";
                case "Deutsch -> Italienisch":
                    return "DEU -> ITA";
                case "Deutsch -> Spanisch":
                    return "DEU -> SPA";

                case "Englisch -> Deutsch":
                    return "ENG -> DEU";
                case "Französisch -> Deutsch":
                    return "FRA -> DEU";
                case "Italienisch -> Deutsch":
                    return "ITA -> DEU";
                case "Spanisch -> Deutsch":
                    return "SPA -> DEU";

                case "Wirtschaft: Englisch -> Deutsch":
                    return "Wirtschaft: ENG -> DEU";
                case "Wirtschaft: Deutsch -> Englisch":
                    return "Wirtschaft: DEU -> ENG";

                case "":
                    return "";
                default:
                    return vsText;
            }
        }
    }

    // The cDictResult object holds the data about a single dictionary result. Multiple ones may be held in a cDictResults
    // collection if multiple ones are found by a single lookup.
    public class cDictResult {
        internal bool mbPreciseMatch;
        internal bool mbRoughMatch;
        internal string msKEY;
        internal cEDict mEDict;
        internal string msDiry;
        internal string msFile;
        internal string msAbbrevFile;
        internal string msCaption;
        internal cDicts.nDataType meDataType;
        internal int miIndexEntry;
        internal cDict mDict;
        internal long mlReadPos;
        internal int miReadLength;
        internal string msSgml;

        internal gM.nAuthorType meVocAuthorType;
        internal string msIndexPth;
        internal short mhVocLang;  // 1..2 (cDictSearchResult can only return L1 or L2; not L3.)
        internal cLanguage mVocLang1;
        internal cLanguage mVocLang2;
        /// <summary>
        /// Slot 0 is used by SuggestedFont as an override whenever it differs from both
        /// per-language slots.
        /// </summary>
        internal short[] mhVocCharSet = new short[3];  // 1..2 as in mhVocLang
        internal int miVocID;
        internal bool mbVocIsPrivate;
        internal string msVocFolder;

        // Any pre-entered or new media
        internal cMediaSources[] mMediaSources = new cMediaSources[3];  // 1..2

        /// <summary>
        /// Creates only slots 1 and 2, so slot 0 of mMediaSources stays null and every loop over it
        /// runs from 1 to 2.
        /// </summary>
        internal cDictResult() {
            for (int a = 1; a <= 2; a++) {
                mMediaSources[a] = new cMediaSources();
            }
        }

        /// <summary>
        /// Resets to the same neutral state that the no-index ToStringArray overload uses, with
        /// meDataType set to Sgml; mDict is not among the reset fields and keeps its value.
        /// </summary>
        internal void Clear() {
            mbPreciseMatch = false;
            mbRoughMatch = false;
            msKEY = "";
            mEDict = null;
            msDiry = "";
            msFile = "";
            msAbbrevFile = "";
            msCaption = "";
            meDataType = cDicts.nDataType.Sgml;
            miIndexEntry = 0;
            mlReadPos = 0;
            miReadLength = 0;
            msSgml = "";
            meVocAuthorType = 0;
            msIndexPth = "";
            mhVocLang = 0;
            mVocLang1 = null;
            mVocLang2 = null;
            for (int i = 0; i < mhVocCharSet.Length; i++) {
                mhVocCharSet[i] = 0;
            }
            miVocID = 0;
            mbVocIsPrivate = false;
            msVocFolder = "";
            for (int a = 1; a <= 2; a++) {
                mMediaSources[a].Clear();
            }
        }

        /// <summary>
        /// Full path of the dictionary file, joined from the directory and file fields.
        /// </summary>
        internal string DictPth { get { return gIO.PthCombine(msDiry, msFile); } }

        internal cSuggestedFont SuggestedFont {
            get {
                short hCharSet = 0;
                // Example: char sets [0, 161, 0] share slot 0 with slot 2, so the per-language
                // slot is used, and mhVocLang 1 gives 161; with [204, 161, 0] slot 0 differs from
                // both, so 204 wins.
                if (mhVocCharSet[0] != mhVocCharSet[1] && mhVocCharSet[0] != mhVocCharSet[2]) {
                    hCharSet = mhVocCharSet[0];
                } else {
                    hCharSet = mhVocCharSet[gV.MinMaxSho(mhVocLang, 1, 2)];
                }

                string Name = "Arial";

                Lang.cIsoLang IsoLang = null;
                // mhVocLang 2 selects language 2; any other value, including 0, selects language
                // 1, and a null language leaves IsoLang null.
                if (mhVocLang == 2) {
                    if (mVocLang2 != null) IsoLang = mVocLang2.IsoLang;
                } else {
                    if (mVocLang1 != null) IsoLang = mVocLang1.IsoLang;
                }

                float Size = gM.mLangInfos.SuggestFontSize(IsoLang, 8.25f, 1.6f);
                // Right-to-left is set by either char set value 177 or 178, or by the ISO
                // language's own flag.
                bool bRightToLeft = hCharSet == 177 || hCharSet == 178 || (IsoLang != null && IsoLang.IsRightToLeft);

                return new cDictResult.cSuggestedFont(Name, Size, hCharSet, bRightToLeft);
            }
        }

        /// <summary>
        /// Plain holder for the font name, size, char set and direction that SuggestedFont
        /// computes.
        /// </summary>
        public class cSuggestedFont {
            public string msName;
            public float mfSize;
            public short mhCharSet;
            public bool mbRightToLeft;

            internal cSuggestedFont(string vsName, float vfSize, short vhCharSet, bool vbRightToLeft) {
                msName = vsName;
                mfSize = vfSize;
                mhCharSet = vhCharSet;
                mbRightToLeft = vbRightToLeft;
            }
        }

        /// <summary>
        /// msFile with its suffix removed, using the suffix that gIO.SuffixOfFile reports for it.
        /// </summary>
        internal string DictFileWithoutSuffix {
            get {
                return gIO.NoExtension(msFile, gIO.SuffixOfFile(msFile, true));
            }
        }

        internal cEDict EDict_UNUSED {  // Only used in Xp
            get {
                return mEDict;
            }
        }

        internal string KeyCaption_UNUSED { // Only used in Xp
            get {
                return cDictSearchResult.KeyCaption(msKEY, mbPreciseMatch);
            }
        }
    }
}
