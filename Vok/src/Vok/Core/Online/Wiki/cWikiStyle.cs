/*
 * Tracks which inline wiki style tags are open while wikitext is read, maps the current state to a
 * one-letter style code, and strips quote markup and the known style tags from text. TreatStyleTag
 * updates the flags per tag and CurVocStySC reads them; NoStyRefs is static and uses no state.
 */
using System;

using Vok.Core.Online;

namespace Vok.Core.Online.Wiki
{

    internal class cWikiStyle
    {
        internal bool mbBold;
        internal bool mbItalic;
        internal bool mbUnderline;
        internal bool mbStrikeout;
        internal bool mbSub;
        internal bool mbSup;
        /// <summary>
        /// One flag per entry of msIGNORE_TAG at the same index, set while that tag is open.
        /// </summary>
        internal bool[] mbIgnore = new bool[msIGNORE_TAG.Length + 1];

        const string msTAG_BOLD = "b";
        const string msTAG_ITALIC = "i";
        const string msTAG_UNDERLINE = "u";
        const string msTAG_STRIKEOUT = "s";
        const string msTAG_SUBSCRIPT = "sub";
        const string msTAG_SUPERSCRIPT = "sup";

        internal cWikiStyle()
        {
        } // standard constructor

        /// <summary>
        /// Takes the text inside the angle brackets; a leading '/' marks a closing tag, and
        /// matching ignores case. Returns True for handled style or ignore tags, False for lt, gt
        /// and br forms, and UseDefault for anything else. For example, "/B" clears mbBold and
        /// returns True.
        /// </summary>
        internal gV.nTriState TreatStyleTag(string vsWTTagCont)
        {
            bool bEnd = gV.StrBeginsWithB(vsWTTagCont, '/');
            if (bEnd) vsWTTagCont = vsWTTagCont.Substring("/".Length);
            vsWTTagCont = vsWTTagCont.ToLower();
            gV.nTriState nTS = gV.nTriState.UseDefault;
            switch (vsWTTagCont)
            {
                case "lt":
                case "gt":
                case "br": case "br/": case "br /":
                    nTS = gV.nTriState.False;
                    break;
                case msTAG_BOLD: mbBold = !bEnd; nTS = gV.nTriState.True; break;
                case msTAG_ITALIC: mbItalic = !bEnd; nTS = gV.nTriState.True; break;
                case msTAG_UNDERLINE: mbUnderline = !bEnd; nTS = gV.nTriState.True; break;
                case msTAG_STRIKEOUT: mbStrikeout = !bEnd; nTS = gV.nTriState.True; break;
                case msTAG_SUBSCRIPT: mbSub = !bEnd; nTS = gV.nTriState.True; break;
                case msTAG_SUPERSCRIPT: mbSup = !bEnd; nTS = gV.nTriState.True; break;
                default:
                    for (int i = 0; i < msIGNORE_TAG.Length; i++)
                        if (vsWTTagCont == msIGNORE_TAG[i]) { mbIgnore[i] = !bEnd; nTS = gV.nTriState.True; break; };
                    break;
            } // switch Tag
            return nTS;
        } // TreatStyleTag

        /// <summary>
        /// Only one code is returned, with italic first, then bold, then underline: bold plus
        /// italic gives "k". Strikeout, subscript and superscript do not affect the code, and "0"
        /// means none of the three is set.
        /// </summary>
        internal string CurVocStySC()
        {
            if (mbItalic) return "k";
            if (mbBold) return "f";
            if (mbUnderline) return "u";
            return "0";
        } // CurVocStySC
        private static string[] msTREAT_TAG = new string[] {
            msTAG_BOLD, msTAG_ITALIC, msTAG_UNDERLINE, msTAG_STRIKEOUT, msTAG_SUBSCRIPT, msTAG_SUPERSCRIPT };
        internal static string[] msIGNORE_TAG = new string[] {"big", "small", "tt", "code", "math", "poem", "nowiki", "blockquote" };

        internal static string NoStyRefs(string vsWT)
        {
            string sRes = vsWT;
            // all remaining markup tags:
            sRes = gV.SReplace(sRes, "'''", "");
            sRes = gV.SReplace(sRes, "''", "");
            // Opening and closing tags are removed here.
            foreach (string s in msTREAT_TAG) sRes = gV.SReplace(gV.SReplace(sRes, "<" + s + ">", ""), "</" + s + ">", "");
            foreach (string s in msIGNORE_TAG) sRes = gV.SReplace(gV.SReplace(sRes, "<" + s + ">", ""), "</" + s + ">", "");
            // Return cleaned and stripped text
            return sRes;
        } // NoStyRefs
    } // cWikiStyle
} // ns
