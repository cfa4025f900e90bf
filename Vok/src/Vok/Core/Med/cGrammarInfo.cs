/*
 * Describes one spoken grammar hint and finds its abbreviations in an entry's text. The binary
 * constructor and Save read and write the same fields in the same order; the captions API lets the
 * editor show and set languages by their names in the UI language, while storage and Hash use
 * language codes. CalcMatchText filters by language and then asks MatchAt about each abbreviation,
 * keeping the best score. The _DEV members write and read one tab-separated line per info and
 * merge infos. msSort is filled only by CalcSort and cleared by DisposeSort, so it must be
 * calculated before infos are sorted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;

namespace Vok.Core.Med {
    /// <summary>
    /// One grammar info: a text to speak (SpeakText, in the speak language) for the abbreviations
    /// that may stand around an entry's main text, e.g. "Femininum" for "f.". The abbreviations
    /// count in entries of the abbreviation languages (all, when none is given) whose other
    /// language is one of the context languages (all, when none is given). meAbbrevType tells
    /// where in the text an abbreviation is recognised.
    /// </summary>
    public class cGrammarInfo {

        /// <summary>
        /// WholeWord: between separators; Abbreviation: a whole word, a following "." is taken
        /// along; Prefix: at the beginning of a word; Suffix: at the end of a word; Arbitrary:
        /// anywhere.
        /// </summary>
        public enum nAbbrevType {
            /// <summary>
            /// Stored as an int by Save and used as an index into the caption array of the text
            /// form, so reordering or inserting members changes how saved infos and captions are
            /// read. MatchAt handles Arbitrary in its default branch.
            /// </summary>
            WholeWord,
            Abbreviation,
            Prefix,
            Suffix,
            Arbitrary
        }

        /// <summary>
        /// Stored as an int; the text form accepts only values that are defined here.
        /// </summary>
        public enum nSpeakPosition {
            Normal,
            BeforeMainText,
            AfterMainText
        }

        /// <summary>
        /// Empty text with score 0 means nothing was found.
        /// </summary>
        internal class cMatchResult {
            internal string msText;
            internal int miScore;

            internal cMatchResult(string vsText, int viScore) {
                msText = vsText;
                miScore = viScore;
            }
        }

        internal static int miREQ_VERSION = 40047;

        /// <summary>
        /// ListOfText splits on the trimmed separator "," and trims each item, so "f.,m." and "f. ,
        /// m." both read as two items and are written back as "f., m.".
        /// </summary>
        private const string msLIST_SEP = ", ";
        private const char maTEXT_SEP = '\t';

        /// <summary>
        /// Save does not write the location; each constructor takes it from its caller.
        /// </summary>
        public cFile.nLocation meLocation;
        private string msSpeakText = "";
        private cIsoLang mSpeakLang = cIsoLang.German;
        public nAbbrevType meAbbrevType = nAbbrevType.Abbreviation;
        public nSpeakPosition meSpeakPosition = nSpeakPosition.Normal;
        private List<string> msAbbrevs = new List<string>();
        private List<cIsoLang> mAbbrevLangs = new List<cIsoLang>();
        private List<cIsoLang> mAbbrevLangContexts = new List<cIsoLang>();
        public bool mbOnlyIfTextInvisible;
        public string msComment = "";
        internal string msSort;

        internal cGrammarInfo(cFile.nLocation veLocation) {
            meLocation = veLocation;
        }

        /// <summary>
        /// The lists are copied into this info's own lists, so editing the copy leaves the model
        /// unchanged; msSort is not copied.
        /// </summary>
        internal cGrammarInfo(cGrammarInfo vModel, cFile.nLocation veLocation) {
            meLocation = veLocation;
            msSpeakText = vModel.msSpeakText;
            mSpeakLang = vModel.mSpeakLang;
            meAbbrevType = vModel.meAbbrevType;
            meSpeakPosition = vModel.meSpeakPosition;
            msAbbrevs.AddRange(vModel.msAbbrevs);
            mAbbrevLangs.AddRange(vModel.mAbbrevLangs);
            mAbbrevLangContexts.AddRange(vModel.mAbbrevLangContexts);
            mbOnlyIfTextInvisible = vModel.mbOnlyIfTextInvisible;
            msComment = vModel.msComment;
        }

        /// <summary>
        /// Reads the fields in exactly the order Save writes them; the list fields go through
        /// ListOfText again, which drops empty and repeated items.
        /// </summary>
        internal cGrammarInfo(cDataReader vDrd, cFile.nLocation veLocation) {
            meLocation = veLocation;
            msSpeakText = vDrd.ReadString();
            mSpeakLang = new cIsoLang(vDrd.ReadString());
            meAbbrevType = (nAbbrevType)vDrd.ReadInt32();
            meSpeakPosition = (nSpeakPosition)vDrd.ReadInt32();
            msAbbrevs = ListOfText(vDrd.ReadString());
            mAbbrevLangs = LangsOfCodes(vDrd.ReadString());
            mAbbrevLangContexts = LangsOfCodes(vDrd.ReadString());
            mbOnlyIfTextInvisible = vDrd.ReadBool();
            msComment = vDrd.ReadString();
        }

        internal void Save(cDataWriter vDwr) {
            vDwr.Write(msSpeakText);
            vDwr.Write(mSpeakLang.Code(true));
            vDwr.Write((int)meAbbrevType);
            vDwr.Write((int)meSpeakPosition);
            vDwr.Write(AbbrevList);
            vDwr.Write(CodesOfLangs(mAbbrevLangs));
            vDwr.Write(CodesOfLangs(mAbbrevLangContexts));
            vDwr.Write(mbOnlyIfTextInvisible);
            vDwr.Write(msComment);
        }

        public string SpeakText {
            get { return msSpeakText; }
            // Null becomes "", so Hash, CalcSort and the text form never meet a null speak text.
            set { msSpeakText = value ?? ""; }
        }

        public string SpeakLangTranslated(cUI vUI) {
            return CaptionOfLang(mSpeakLang, vUI);
        }

        /// <summary>
        /// An unknown language name leaves the speak language as it is.
        /// </summary>
        public void SetSpeakLangTranslated(string vsLang, cUI vUI) {
            cIsoLang xLang = gM.mLangInfos.IsoLang(vsLang, vUI);
            if (xLang != null) {
                mSpeakLang = xLang;
            }
        }

        /// <summary>
        /// The abbreviations, separated by ", ".
        /// </summary>
        public string AbbrevList {
            // Example: setting "f., m.,, f." keeps "f." and "m." once each, and the getter then
            // returns "f., m.".
            get { return string.Join(msLIST_SEP, msAbbrevs); }
            set { msAbbrevs = ListOfText(value); }
        }

        public string AbbrevLangList(cUI vUI) {
            return CaptionsOfLangs(mAbbrevLangs, vUI);
        }

        public void SetAbbrevLangList(string vsList, cUI vUI) {
            mAbbrevLangs = LangsOfCaptions(vsList, vUI);
        }

        public string AbbrevLangContextList(cUI vUI) {
            return CaptionsOfLangs(mAbbrevLangContexts, vUI);
        }

        public void SetAbbrevLangContextList(string vsList, cUI vUI) {
            mAbbrevLangContexts = LangsOfCaptions(vsList, vUI);
        }

        /// <summary>
        /// Identifies the info for switching it off; it does not change with the comment or the
        /// location.
        /// </summary>
        internal long Hash {
            get {
                // Built from codes, not captions, so changing the UI language keeps the hash.
                // Besides the comment and location, the abbreviation type, speak position and
                // mbOnlyIfTextInvisible are also not part of it.
                return gV.GetInt64HashFromString(msSpeakText + maTEXT_SEP + mSpeakLang.Code(true) + maTEXT_SEP + AbbrevList
                    + maTEXT_SEP + CodesOfLangs(mAbbrevLangs) + maTEXT_SEP + CodesOfLangs(mAbbrevLangContexts));
            }
        }

        /// <summary>
        /// Sorted by location (installed ones first), abbreviation languages, type and speak text.
        /// </summary>
        internal void CalcSort(cUI vUI) {
            // The location number leads so that infos group by location. The abbreviation
            // languages appear as lower-cased captions in the UI language, so the order can change
            // with that language.
            msSort = ((int)meLocation).ToString() + maTEXT_SEP + AbbrevLangList(vUI).ToLower() + maTEXT_SEP
                + ((int)meAbbrevType).ToString() + maTEXT_SEP + msSpeakText.ToLower();
        }

        internal void DisposeSort() {
            msSort = null;
        }

        /// <summary>
        /// The longest abbreviation found at vkPos. The score is the length of the text found,
        /// raised when the info is restricted to the entry's language or context, so a specific
        /// info wins over a general one of the same length. An info for other languages finds
        /// nothing.
        /// </summary>
        internal cMatchResult CalcMatchText(string vsText, int vkPos, cIsoLang vIsoLangOfVLin, cIsoLang vOtherIsoLang, cIsoLang vVFTargetIsoLang) {
            cMatchResult xNone = new cMatchResult("", 0);
            // A restricted info needs the entry's language in its list; a null language never
            // counts as contained.
            if (mAbbrevLangs.Count > 0 && !ContainsLang(mAbbrevLangs, vIsoLangOfVLin)) {
                return xNone;
            }
            // The context matches when either the other language or the target language is among
            // the context languages.
            if (mAbbrevLangContexts.Count > 0 && !ContainsLang(mAbbrevLangContexts, vOtherIsoLang)
                && !ContainsLang(mAbbrevLangContexts, vVFTargetIsoLang)) {
                return xNone;
            }
            // Length is weighted by 4 and the bonus is at most 3, so a longer text found always
            // wins. Example: "f" found as "f." scores 2*4 = 8; with abbreviation languages it
            // scores 10, and with context languages as well, 11.
            int iBonus = (mAbbrevLangs.Count > 0 ? 2 : 0) + (mAbbrevLangContexts.Count > 0 ? 1 : 0);
            cMatchResult xBest = xNone;
            foreach (string sAbbrev in msAbbrevs) {
                string sFound = MatchAt(vsText, vkPos, sAbbrev);
                // Only a strictly higher score replaces the best, so on a tie the earlier
                // abbreviation in the list stays.
                if (sFound.Length > 0 && sFound.Length * 4 + iBonus > xBest.miScore) {
                    xBest = new cMatchResult(sFound, sFound.Length * 4 + iBonus);
                }
            }
            return xBest;
        }

        private string MatchAt(string vsText, int vkPos, string vsAbbrev) {
            // Ordinal, case-sensitive comparison; an empty abbreviation never matches.
            if (string.IsNullOrEmpty(vsAbbrev) || string.CompareOrdinal(vsText, vkPos, vsAbbrev, 0, vsAbbrev.Length) != 0) {
                return "";
            }
            int kEnd = vkPos + vsAbbrev.Length;
            // Letters and digits count as word characters; anything else, such as a space, "." or
            // "(", or the text's start or end, is a boundary.
            bool bWordStart = vkPos == 0 || !char.IsLetterOrDigit(vsText[vkPos - 1]);
            bool bWordEnd = kEnd >= vsText.Length || !char.IsLetterOrDigit(vsText[kEnd]);
            switch (meAbbrevType) {
                case nAbbrevType.WholeWord:
                    return bWordStart && bWordEnd ? vsAbbrev : "";
                case nAbbrevType.Abbreviation:
                    if (!bWordStart || !bWordEnd) {
                        return "";
                    }
                    // Example: in "m. Sg." the abbreviation "m" at 0 returns "m.", so the dot
                    // counts in the score; an abbreviation that already ends in "." is returned as
                    // it is.
                    return (kEnd < vsText.Length && vsText[kEnd] == '.' && !vsAbbrev.EndsWith(".")) ? vsAbbrev + "." : vsAbbrev;
                case nAbbrevType.Prefix:
                    return bWordStart ? vsAbbrev : "";
                case nAbbrevType.Suffix:
                    return bWordEnd ? vsAbbrev : "";
                default:
                    // Arbitrary: found anywhere, no boundary needed.
                    return vsAbbrev;
            }
        }

        // ----------------------------------------------------------------- text form (DEV)

        /// <summary>
        /// One line: speak text, speak language, abbreviation type, speak position,
        /// abbreviations, abbreviation languages, context languages, comment; separated by tabs.
        /// </summary>
        internal string ToText_DEV(cLangInfo.nDisplayLang veDisplayLang, string[] vsAbbrevTypeCaption, bool vbIncludeComment) {
            StringBuilder b = new StringBuilder();
            b.Append(msSpeakText).Append(maTEXT_SEP);
            b.Append(gM.mLangInfos.FirstName(mSpeakLang, veDisplayLang, true, null)).Append(maTEXT_SEP);
            // vsAbbrevTypeCaption needs one caption per nAbbrevType, in enum order.
            b.Append(vsAbbrevTypeCaption[(int)meAbbrevType]).Append(maTEXT_SEP);
            b.Append(((int)meSpeakPosition).ToString()).Append(maTEXT_SEP);
            b.Append(AbbrevList).Append(maTEXT_SEP);
            b.Append(NamesOfLangs(mAbbrevLangs, veDisplayLang)).Append(maTEXT_SEP);
            b.Append(NamesOfLangs(mAbbrevLangContexts, veDisplayLang));
            if (vbIncludeComment) {
                b.Append(maTEXT_SEP).Append(msComment);
            }
            return b.ToString();
        }

        /// <summary>
        /// Reads a line that ToText_DEV wrote, as a personal info. vbAnyDescription tells whether
        /// it has a speak text or abbreviations.
        /// </summary>
        internal cGrammarInfo(string vsLine, cLangInfo.nDisplayLang veDisplayLang, cUI vUI, string[] vsAbbrevTypeCaption, cBoxedBoolean vbAnyDescription) {
            // Text lines always become personal infos.
            meLocation = cFile.nLocation.Personal;
            string[] ls = vsLine.Split(maTEXT_SEP);
            // Missing trailing fields read as "", so a short line still loads with defaults.
            string Part(int j) { return j < ls.Length ? ls[j].Trim() : ""; }
            msSpeakText = Part(0);
            cIsoLang xLang = gM.mLangInfos.IsoLang(Part(1), vUI);
            if (xLang != null) {
                mSpeakLang = xLang;
            }
            // An unknown caption keeps the default type, Abbreviation.
            int jType = Array.IndexOf(vsAbbrevTypeCaption, Part(2));
            if (jType >= 0) {
                meAbbrevType = (nAbbrevType)jType;
            }
            int iPosition;
            // A non-number or undefined value keeps the default position, Normal.
            if (int.TryParse(Part(3), out iPosition) && Enum.IsDefined(typeof(nSpeakPosition), iPosition)) {
                meSpeakPosition = (nSpeakPosition)iPosition;
            }
            AbbrevList = Part(4);
            // Language names that are not found are dropped without notice.
            mAbbrevLangs = LangsOfCaptions(Part(5), vUI);
            mAbbrevLangContexts = LangsOfCaptions(Part(6), vUI);
            msComment = Part(7);
            // The flag goes back through the boxed boolean because a constructor returns nothing
            // else.
            vbAnyDescription.mbValue = msSpeakText.Length > 0 || msAbbrevs.Count > 0;
        }

        /// <summary>
        /// The same speak text, language and type; with vbAlsoAbbrevLangs also the same
        /// abbreviation languages.
        /// </summary>
        internal bool Matches_DEV(cGrammarInfo vInfo, bool vbAlsoAbbrevLangs) {
            // The speak text is compared case-sensitively.
            if (msSpeakText != vInfo.msSpeakText || !mSpeakLang.IsEqual(vInfo.mSpeakLang) || meAbbrevType != vInfo.meAbbrevType) {
                return false;
            }
            // Compared as joined code lists, so the same languages in another order, e.g. "de, en"
            // and "en, de", do not match.
            return !vbAlsoAbbrevLangs || CodesOfLangs(mAbbrevLangs) == CodesOfLangs(vInfo.mAbbrevLangs);
        }

        internal void AddAbbrevs_DEV(cGrammarInfo vInfo) {
            // Missing abbreviations are appended in vInfo's order; those already here keep their
            // place.
            foreach (string sAbbrev in vInfo.msAbbrevs) {
                if (!msAbbrevs.Contains(sAbbrev)) {
                    msAbbrevs.Add(sAbbrev);
                }
            }
        }

        // ----------------------------------------------------------------- lists

        private static List<string> ListOfText(string vsList) {
            List<string> ls = new List<string>();
            // Null or empty input gives an empty list.
            if (string.IsNullOrEmpty(vsList)) {
                return ls;
            }
            foreach (string s in vsList.Split(new[] { msLIST_SEP.Trim() }, StringSplitOptions.None)) {
                string sItem = s.Trim();
                if (sItem.Length > 0 && !ls.Contains(sItem)) {
                    ls.Add(sItem);
                }
            }
            return ls;
        }

        private static bool ContainsLang(List<cIsoLang> vLangs, cIsoLang vIsoLang) {
            // Lets CalcMatchText reject entries without a language when the info is restricted.
            if (vIsoLang == null) {
                return false;
            }
            foreach (cIsoLang xLang in vLangs) {
                if (xLang.IsEqual(vIsoLang, false)) {
                    return true;
                }
            }
            return false;
        }

        private static string CodesOfLangs(List<cIsoLang> vLangs) {
            List<string> ls = new List<string>();
            foreach (cIsoLang xLang in vLangs) {
                ls.Add(xLang.Code(true));
            }
            return string.Join(msLIST_SEP, ls);
        }

        private static List<cIsoLang> LangsOfCodes(string vsCodes) {
            List<cIsoLang> l = new List<cIsoLang>();
            foreach (string sCode in ListOfText(vsCodes)) {
                l.Add(new cIsoLang(sCode));
            }
            return l;
        }

        private static string CaptionOfLang(cIsoLang vIsoLang, cUI vUI) {
            string s = gM.mLangInfos.FirstName(vIsoLang, cLangInfo.nDisplayLang.Current, true, vUI);
            // Falls back to the code when no name is known, so every language gets a caption.
            return string.IsNullOrEmpty(s) ? vIsoLang.Code(true) : s;
        }

        private static string CaptionsOfLangs(List<cIsoLang> vLangs, cUI vUI) {
            List<string> ls = new List<string>();
            foreach (cIsoLang xLang in vLangs) {
                ls.Add(CaptionOfLang(xLang, vUI));
            }
            return string.Join(msLIST_SEP, ls);
        }

        private static string NamesOfLangs(List<cIsoLang> vLangs, cLangInfo.nDisplayLang veDisplayLang) {
            List<string> ls = new List<string>();
            foreach (cIsoLang xLang in vLangs) {
                // Passes no UI, so names do not depend on a UI object.
                ls.Add(gM.mLangInfos.FirstName(xLang, veDisplayLang, true, null));
            }
            return string.Join(msLIST_SEP, ls);
        }

        /// <summary>
        /// Names that are no known language are left out.
        /// </summary>
        private static List<cIsoLang> LangsOfCaptions(string vsList, cUI vUI) {
            List<cIsoLang> l = new List<cIsoLang>();
            foreach (string sName in ListOfText(vsList)) {
                cIsoLang xLang = gM.mLangInfos.IsoLang(sName, vUI);
                if (xLang != null) {
                    l.Add(xLang);
                }
            }
            return l;
        }
    }
}
