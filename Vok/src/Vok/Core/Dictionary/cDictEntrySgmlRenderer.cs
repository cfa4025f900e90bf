/*
 * Turns a raw dictionary entry in one of two markup formats into text carrying three-character
 * curly style tags, then draws that text either into a display control or as an RTF string. The
 * constructor picks CalcTagsSgml or CalcTagsLfg by data type and stores the result in msText. Both
 * methods replace angle-bracket elements with curly tags, numbering and separators, then strip the
 * remaining angle tags and pass entities to cIso.SReplace. ToControl and ToRtf_OLD walk msText
 * with a stack of open style letters and map each letter to a font or to RTF control words.
 * cRtfFontSize supplies the sizes both of them use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace Vok.Core.Dictionary
{
    internal class cDictEntrySgmlRenderer : cDictEntryRenderer
    {

        /// <summary>
        /// Style letters used in the curly tags. Each tag is '{', one of these letters and '}'.
        /// </summary>
        private const char maSTY_NONE = '\0';  // none/default
        private const char maSTY_NORMAL = 'n';  // {n}
        private const char maSTY_LEMMA = 'a';  // {a}
        private const char maSTY_LEMMA_SUPERSCRIPT = 'u';  // {u}
        private const char maSTY_PHRASE = 'g';  // {g}
        private const char maSTY_ITALIC = 'k';  // {k}
        private const char maSTY_BOLD = 'f';  // {f}
        private const char maSTY_PHONETICS = 'p';  // {p}

        /// <summary>
        /// Not a style: it closes the latest open style, so the one below it applies again.
        /// </summary>
        private const char maSTY_END = '-'; // {-}

        /// <summary>
        /// Curly-tag text built once by the constructor and read by ToControl and ToRtf_OLD.
        /// </summary>
        private string msText;

        private cDicts.nDataType meDataType;
        private cRtfFontSize mRtfFontSize;


        internal cDictEntrySgmlRenderer(
            string vsText,
            cDicts.nDataType veTextDataType,
            cRtfFontSize vRtfFontSize)
        {
            meDataType = veTextDataType;
            mRtfFontSize = vRtfFontSize;
            // Any other data type is reported, and the text is kept unconverted.
            switch (meDataType)
            {
                case cDicts.nDataType.Sgml:
                    msText = CalcTagsSgml(vsText);
                    break;
                case cDicts.nDataType.Lfg:
                    msText = CalcTagsLfg(vsText);
                    break;
                default:
                    gM.UnexpectedCase("");
                    msText = vsText;
                    break;
            }
        }

        /// <summary>
        /// Order matters here. Lemma wrappers, separators and group numbers are placed while the
        /// angle tags still mark where they belong, and all angle tags are stripped only at the
        /// end.
        /// </summary>
        private static string CalcTagsSgml(string vsText)
        {
            if (string.IsNullOrEmpty(vsText))
                return "";
            string vsResult = vsText;
            vsResult = gV.SReplace(vsResult, "\r\n", "", false);
            // Each separator becomes normal-style text such as "{n}; {-}", so it is drawn plainly
            // even inside another style.
            vsResult = gV.SReplace(vsResult, "<sep.semicolon>", "{n}; {-}", false);
            vsResult = gV.SReplace(vsResult, "<sep.colon>", "{n}: {-}", false);
            vsResult = gV.SReplace(vsResult, "<sep.komma>", "{n}, {-}", false);
            vsResult = gV.SReplace(vsResult, "<lemma", "{a}<lemma", false);
            vsResult = gV.SReplace(vsResult, "</lemma", "{-}</lemma", false);

            // Only the first {f} in the incoming text becomes {a}, so that part is drawn in lemma
            // style.
            int iT1 = vsResult.IndexOf("{f}", StringComparison.Ordinal);
            if (iT1 >= 0)
                vsResult = gV.StrReplaceMids(vsResult, iT1, "{a}");
            vsResult = cDictEntrySgml.InsertStyle(vsResult);
            vsResult = gV.SReplace(vsResult, "|", "", false);

            // Numbers main groups and letters their subgroups. Each pass finds the next
            // <sense.1.grp after the last end and inserts "{f} N.{-}" before it. It then letters
            // every <sense.a.grp between the previous end and this group, restarting at 'a'. So a
            // group's subgroups get their letters in the pass that finds the following group, or
            // the end of the text. Example:
            // "<sense.1.grp>x<sense.a.grp>y<sense.a.grp>z<sense.1.grp>" gets "{f} 1.{-}" and "{f}
            // 2.{-}" before the groups, and "{n} a){-}" and "{n} b){-}" before the subgroups.
            int iGrpCount = 0;
            int iPos = -1, iPosSubGrpEnd = -1;
            do
            {
                int iSubGrpCount = 0;
                iPos = vsResult.IndexOf("<sense.1.grp", iPosSubGrpEnd + 1, StringComparison.Ordinal);
                if (iPos >= 0)
                {
                    iGrpCount++;
                    string vsT2 = "{f} " + gV.DataStr(iGrpCount) + ".{-}";
                    vsResult = vsResult.Insert(iPos, vsT2);
                    // iPos now points at the group tag itself, which becomes the lower bound for
                    // the next search.
                    iPos += vsT2.Length;
                }
                else
                    iPos = vsResult.Length;

                int iT3 = iPosSubGrpEnd;
                do
                {
                    iT3 = vsResult.IndexOf("<sense.a.grp", iT3 + 1, StringComparison.Ordinal);
                    if (iT3 >= 0 && iT3 < iPos)
                    {
                        iSubGrpCount++;
                        // A count of 1 gives 97, which is 'a'. The clamp keeps the character code
                        // within 96 to 255.
                        char cGreek = (char)gV.MinMaxInt(97 - 1 + iSubGrpCount, 96, 255);
                        string vsT2 = gV.Tx("{n} ~1){-}", new string[] { cGreek.ToString() });
                        vsResult = vsResult.Insert(iT3, vsT2);
                        iT3 += vsT2.Length;
                        // Each insertion shifts the following main group to the right, so iPos
                        // moves with it.
                        iPos += vsT2.Length;
                    }
                }
                while (iT3 >= 0 && iT3 <= iPos);

                iPosSubGrpEnd = iPos;
            }
            while (iPosSubGrpEnd >= 0 && iPosSubGrpEnd < vsResult.Length);

            // Angle tags are removed only after numbering, because the numbering searches for
            // them.
            vsResult = gV.RemoveTagCont(vsResult, '<', '>');
            vsResult = cIso.SReplace(vsResult, false, cDicts.nDataType.Sgml, true, true, false, null, null);
            return vsResult;
        }


        /// <summary>
        /// Builds curly-tag text from the LFG tag set. The head, up to and including the first
        /// &lt;/FG&gt;, has RemoveTagCont applied to LFT, or to RR when it holds no LFT. The rest
        /// has it applied to RR. After that, listed elements get parentheses, neighbouring elements
        /// get separators, sense ids get numbers, opening tags get a space, and tag pairs get curly
        /// styles. Only then is every angle tag stripped.
        /// </summary>
        private static string CalcTagsLfg(string vsText)
        {
            if (string.IsNullOrEmpty(vsText))
                return "";

            string vsResult = vsText;

            string vsT1 = "";

            int iT2 = vsResult.IndexOf("</FG>", StringComparison.Ordinal);

            if (iT2 >= 0)
            {
                iT2 += "</FG>".Length;
                string vsFG = vsResult.Substring(0, iT2);
                vsResult = vsResult.Substring(iT2);
                if (vsFG.Contains("<LFT>"))
                    vsFG = gV.RemoveTagCont(vsFG, "<LFT>", "</LFT>");
                else
                    vsFG = gV.RemoveTagCont(vsFG, "<RR>", "</RR>");

                vsT1 = vsT1 + vsFG;
            }


            vsResult = gV.RemoveTagCont(vsResult, "<RR>", "</RR>");

            vsResult = vsT1 + vsResult;



            // Wraps each run of NOTE, DOM, GEO, ETYM, ABBR or CONT elements in parentheses. "("
            // goes right after the opening tag, and ")" goes right before the closing tag of the
            // last element in a back-to-back run of the same tag. Example:
            // "<DOM>a</DOM><DOM>b</DOM>" becomes "<DOM>(a</DOM><DOM>b)</DOM>". A '<' without '>',
            // or a missing closing tag, sets vbTagError and ends the scan without adding the ")".
            int iPos = -1;
            bool vbTagError = false;
            do
            {
                if (iPos + 1 >= vsResult.Length)
                    break;
                iPos = vsResult.IndexOf('<', iPos + 1);
                if (iPos < 0)
                    break;
                iPos += "<".Length;
                int iE = vsResult.IndexOf('>', iPos);
                if (iE < 0)
                {
                    vbTagError = true;
                    break;
                }
                string vsT2 = vsResult.Substring(iPos, iE - iPos);
                iPos = iE + ">".Length;
                if (
                    vsT2 == "NOTE" ||
                    vsT2 == "DOM" ||
                    vsT2 == "GEO" ||
                    vsT2 == "ETYM" ||
                    vsT2 == "ABBR" ||
                    vsT2 == "CONT")
                {
                    vsResult = vsResult.Insert(iPos, "(");
                    iPos = iPos + "(".Length;
                    while (true)
                    {
                        string vsEnd = "</" + vsT2 + ">";
                        iE = vsResult.IndexOf(vsEnd, iPos, StringComparison.Ordinal);
                        if (iE < 0)
                        {
                            vbTagError = true;
                            break;
                        }
                        int iEnd = iE + vsEnd.Length;
                        // If no tag follows right after the closing tag, the run ends here.
                        if (!gV.StrContainsAtB(vsResult, iEnd, '<'))
                            break;
                        int iT4 = vsResult.IndexOf('>', iEnd);
                        if (iT4 < 0)
                        {
                            vbTagError = true;
                            break;
                        }
                        bool vbIsContinous = false;
                        iEnd += "<".Length;
                        string vsStart = vsResult.Substring(iEnd, iT4 - iEnd);
                        iEnd = iT4 + ">".Length;
                        // Only the very same tag name continues the run; any other tag ends it.
                        if (vsT2 == vsStart)
                            vbIsContinous = true;
                        if (!vbIsContinous)
                            break;
                        vsT2 = vsStart;
                        iPos = iEnd;
                    }

                    if (!vbTagError)
                    {
                        vsResult = vsResult.Insert(iE, ")");
                        // Resume just before the inserted ")", so the scan goes on from the
                        // closing tag onward.
                        iPos = iE - 1;
                    }

                }
            }
            while (iPos >= 0 && !vbTagError);

            // Adjacent elements get a separator between them while the tags still show where one
            // ends. For example, the run above becomes "<DOM>(a</DOM>,<DOM>b)</DOM>".
            vsResult = gV.SReplace(vsResult, "</DOM><DOM>", "</DOM>,<DOM>", false);
            vsResult = gV.SReplace(vsResult, "</TR><TR>", "</TR>,<TR>", false);
            vsResult = gV.SReplace(vsResult, "</GR><GR>", "</GR>,<GR>", false);

            vsResult = gV.SReplace(vsResult, "<TRSUB>", ";<TRSUB>", false);
            vsResult = gV.SReplace(vsResult, "</SG><MWG>", "</SG>;<MWG>", false);
            vsResult = gV.SReplace(vsResult, "</MWG><MWG>", "</MWG>;<MWG>", false);
            vsResult = gV.SReplace(vsResult, "</FG><MWG>", "</FG>:<MWG>", false);
            vsResult = gV.SReplace(vsResult, "</RR><RR>", "</RR>,<RR>", false);
            vsResult = gV.SReplace(vsResult, "</REFSNO><REFSNO>", "</REFSNO>,<REFSNO>", false);

            // Numbers sense ids 1, 2 and so on while "<S id=N>" exists; the closing '>' keeps id 1
            // from matching id 10. Id 1 gets " {f}1.{-}" after its tag. Later ids also get a "."
            // before their tag, ending the previous sense. The loop stops at the first missing id
            // or after id 101.
            int iGrpCount = 0;

            do
            {
                iGrpCount++;
                string vsS = gV.DataStr(iGrpCount);
                if (vsResult.Contains("<S id=" + vsS + ">"))
                {
                    if (iGrpCount == 1)
                        vsResult = gV.SReplace(vsResult, "<S id=" + vsS + ">", "<S id=" + vsS + "> {f}" + vsS + ".{-}", false);
                    else
                        vsResult = gV.SReplace(vsResult, "<S id=" + vsS + ">", ".<S id=" + vsS + "> {f}" + vsS + ".{-}", false);
                }
                else
                    iGrpCount = 0;
            } while (iGrpCount != 0 && iGrpCount <= 100);

            // A space after each opening tag keeps the element texts apart once the tags are
            // stripped.
            vsResult = gV.SReplace(vsResult, "<ST>", "<ST> ", false);
            vsResult = gV.SReplace(vsResult, "<ANTE>", "<ANTE> ", false);
            vsResult = gV.SReplace(vsResult, "<WORD>", "<WORD> ", false);
            vsResult = gV.SReplace(vsResult, "<BIT>", "<BIT> ", false);
            vsResult = gV.SReplace(vsResult, "<RR>", "<RR> ", false);
            vsResult = gV.SReplace(vsResult, "<NOTE>", "<NOTE> ", false);
            vsResult = gV.SReplace(vsResult, "<GEO>", "<GEO> ", false);
            vsResult = gV.SReplace(vsResult, "<DOM>", "<DOM> ", false);
            vsResult = gV.SReplace(vsResult, "<ETYM>", "<ETYM> ", false);
            vsResult = gV.SReplace(vsResult, "<GR>", "<GR> ", false);
            vsResult = gV.SReplace(vsResult, "<DEF>", "<DEF> ", false);
            vsResult = gV.SReplace(vsResult, "<CONT>", "<CONT> ", false);
            // &bull; is left for cIso.SReplace to turn into a character.
            vsResult = gV.SReplace(vsResult, "<MWG>", "<MWG> &bull;", false);
            vsResult = gV.SReplace(vsResult, "<REF>", "<REF> " + "s. ", false);
            vsResult = gV.SReplace(vsResult, "<REFSNO>", "<REFSNO> ", false);

            // Adds a space after each <MWLF> unless another tag follows it directly.
            iPos = -1;
            do
            {
                iPos = vsResult.IndexOf("<MWLF>", iPos + 1, StringComparison.Ordinal);
                if (iPos < 0)
                    break;
                iPos += "<MWLF>".Length;
                if (!gV.StrContainsAtB(vsResult, iPos, '<'))
                    vsResult = vsResult.Insert(iPos, " ");
                else
                    iPos -= 1;
            }
            while (true);


            // FG gets the lemma style, MWLF bold, SG and MWG normal, and the descriptive elements
            // italic. Each is closed by {-} before its end tag. With the steps above,
            // "<DOM>a</DOM><DOM>b</DOM>" ends as "{k} (a{-},{k} b){-}".
            vsResult = gV.SReplace(vsResult, "<FG>", "{a}<FG>", false);
            vsResult = gV.SReplace(vsResult, "</FG>", "{-}</FG>", false);
            vsResult = gV.SReplace(vsResult, "<MWLF>", "{f}<MWLF>", false);
            vsResult = gV.SReplace(vsResult, "</MWLF>", "{-}</MWLF>", false);
            vsResult = gV.SReplace(vsResult, "<SG>", "{n}<SG>", false);
            vsResult = gV.SReplace(vsResult, "</SG>", "{-}</SG>", false);
            vsResult = gV.SReplace(vsResult, "<MWG>", "{n}<MWG>", false);
            vsResult = gV.SReplace(vsResult, "</MWG>", "{-}</MWG>", false);
            vsResult = gV.SReplace(vsResult, "<DOM>", "{k}<DOM>", false);
            vsResult = gV.SReplace(vsResult, "</DOM>", "{-}</DOM>", false);
            vsResult = gV.SReplace(vsResult, "<ETYM>", "{k}<ETYM>", false);
            vsResult = gV.SReplace(vsResult, "</ETYM>", "{-}</ETYM>", false);
            vsResult = gV.SReplace(vsResult, "<GEO>", "{k}<GEO>", false);
            vsResult = gV.SReplace(vsResult, "</GEO>", "{-}</GEO>", false);
            vsResult = gV.SReplace(vsResult, "<GR>", "{k}<GR>", false);
            vsResult = gV.SReplace(vsResult, "</GR>", "{-}</GR>", false);
            vsResult = gV.SReplace(vsResult, "<NOTE>", "{k}<NOTE>", false);
            vsResult = gV.SReplace(vsResult, "</NOTE>", "{-}</NOTE>", false);
            vsResult = gV.SReplace(vsResult, "<CONT>", "{k}<CONT>", false);
            vsResult = gV.SReplace(vsResult, "</CONT>", "{-}</CONT>", false);
            vsResult = gV.SReplace(vsResult, "<ABBR>", "{k}<ABBR>", false);
            vsResult = gV.SReplace(vsResult, "</ABBR>", "{-}</ABBR>", false);
            vsResult = gV.SReplace(vsResult, "<DEF>", "{k}<DEF>", false);
            vsResult = gV.SReplace(vsResult, "</DEF>", "{-}</DEF>", false);
            vsResult = gV.SReplace(vsResult, "<LFREF>", " ~", false);
            vsResult = gV.RemoveTagCont(vsResult, '<', '>');

            vsResult = cIso.SReplace(vsResult, false, cDicts.nDataType.Lfg, true, true, false, null, null);

            // Removes one leading space, skipping any curly tags in front of it, so "{a} Haus"
            // becomes "{a}Haus". Any other first character stops the search.
            iPos = 0;
            while (iPos < vsResult.Length)
            {
                char cT3 = vsResult[iPos];
                if (cT3 == '{')
                {
                    iPos = vsResult.IndexOf('}', iPos + "{".Length);
                    if (iPos < 0)
                        break;
                    iPos += "}".Length;
                }
                else
                {
                    if (cT3 != ' ')
                        break;
                    vsResult = vsResult.Remove(iPos, 1);
                    break;
                }
            }

            return vsResult;
        }


        protected internal override void Dispose()
        {
        }



        /// <summary>
        /// Builds an RTF document from msText. It starts with a header holding four fonts and a
        /// colour table in which \cf0 is black and \cf1 is blue 0,0,192. Each text run follows the
        /// control words of the style open before it, and the document ends with \par }.
        /// </summary>
        internal string ToRtf_OLD()
        {
            char cSty = maSTY_NONE;

            if (string.IsNullOrEmpty(msText))
                return "";


            string vsResult = @"{\rtf1\ansi\ansicpg1252\deff0\deftab720{\fonttbl" +
                              @"{\f0\fswiss MS Sans Serif;}{\f1\froman\fcharset2 Symbol;}" +
                              @"{\f2\froman\fprq2 Times New Roman;}" + @"{\f3\fswiss\fprq2 Arial;}" + @"" +
                              @"}" + "\r\n" +
                              @"{\colortbl\red0\green0\blue0;\red0\green0\blue192;}" + "\r\n" +
                              @"\deflang1031\pard";

            string vsL = maSTY_NORMAL.ToString();
            string vsStyling = @"\plain\f2\fs" + mRtfFontSize.msSize_OLD + @"\cf0 ";
            int iPos = 0;
            do
            {
                // A '{' counts as a tag only when '}' sits two places later; otherwise it stays
                // part of the text.
                int iPos1 = iPos - 1;
                do
                {
                    iPos1 = msText.IndexOf('{', iPos1 + 1);
                    if (iPos1 < 0)
                    {
                        iPos1 = msText.Length;
                        break;
                    }
                } while (!gV.StrContainsAtB(msText, iPos1 + 2, '}'));

                if (iPos1 - iPos > 0)
                {
                    // Lemma runs turn backticks into apostrophes; phonetics runs are left out.
                    if (cSty == maSTY_LEMMA)
                    {
                        string vsT2 = msText.Substring(iPos, iPos1 - iPos);
                        vsT2 = gV.SReplace(vsT2, '`', '\'', false);
                        vsResult = vsResult + vsStyling + vsT2;
                    }
                    else if (cSty != maSTY_PHONETICS)
                    {
                        vsResult = vsResult + vsStyling + msText.Substring(iPos, iPos1 - iPos);
                    }
                }

                if (iPos1 > msText.Length - 3)
                    break;
                cSty = msText[iPos1 + 1];

                // vsL is the stack of open style letters. {-} pops it, and the new top, or no
                // style, sets the styling for the next run.
                if (cSty == maSTY_END)  // -
                {
                    if (gV.StrHasContent(vsL))
                        vsL = vsL.Substring(0, vsL.Length - 1);
                    if (gV.StrHasContent(vsL))
                        cSty = vsL[vsL.Length - 1];
                    else
                        cSty = maSTY_NONE;
                }
                else if (cSty != maSTY_NONE)
                {
                    vsL += cSty.ToString();
                }

                // \fs takes half-points, which is why cRtfFontSize doubles the sizes for these
                // strings.
                if (cSty == maSTY_NORMAL || cSty == maSTY_NONE)
                {
                    vsStyling = @"\plain\f2\fs" + mRtfFontSize.msSize_OLD + @" ";
                }
                else if (cSty == maSTY_LEMMA)
                {
                    vsStyling = @"\plain\f3\fs" + mRtfFontSize.msSizeLemma_OLD + @"\cf1\b ";
                }
                else if (cSty == maSTY_LEMMA_SUPERSCRIPT)
                {
                    vsStyling = @"\plain\f3\fs" + mRtfFontSize.msSizeLemmaSuperScript_OLD + @"\cf1\b ";
                }
                else if (cSty == maSTY_PHRASE)
                {
                    vsStyling = @"\plain\f3\fs" + mRtfFontSize.msSizeLemma_OLD + @"\b\i ";
                }
                else if (cSty == maSTY_ITALIC)
                {
                    vsStyling = @"\plain\f2\fs" + mRtfFontSize.msSize_OLD + @"\i ";
                }
                else if (cSty == maSTY_BOLD)
                {
                    vsStyling = @"\plain\f2\fs" + mRtfFontSize.msSize_OLD + @"\b ";
                }
                else if (cSty == maSTY_PHONETICS)
                {
                    vsStyling = @"\plain\f2\fs" + mRtfFontSize.msSize_OLD + @" ";
                }

                iPos = iPos1 + 3;
            }
            while (iPos < msText.Length);

            vsResult += @"\par }";
            return vsResult;

        }


        /// <summary>
        /// Clears vControl and appends each text run of msText with the font, colour and vertical
        /// offset of the style open before it. vcSty is the style stack and starts with 'n'. {-}
        /// pops it, and the new top applies, or no style once the stack is empty. Phonetics runs
        /// are skipped, and lemma runs have backticks replaced by apostrophes.
        /// </summary>
        public override void ToControl(cDictEntryRenderer.cControl vControl)
        {
            vControl.ClearText();

            if (string.IsNullOrEmpty(msText))
                return;

            Font vLemmaFont = gV.NewSecureFont("Arial", mRtfFontSize.mfSizeLemma, FontStyle.Bold);
            Font vLemmaSuperScriptFont = gV.NewSecureFont("Arial", mRtfFontSize.mfSizeLemmaSuperScript, FontStyle.Bold);
            Font vLineFont = gV.NewSecureFont("Times New Roman", mRtfFontSize.mfSize);
            Font vLineBoldFont = gV.NewSecureFont("Times New Roman", mRtfFontSize.mfSize, FontStyle.Bold);
            Font vLineItalicFont = gV.NewSecureFont("Times New Roman", mRtfFontSize.mfSize, FontStyle.Italic);
            Font vEnFont = gV.NewSecureFont("Arial", mRtfFontSize.mfSizeLemma, FontStyle.Bold | FontStyle.Italic);

            // Phonetics uses the same font object as plain line text.
            Font vPhoneticsFont = vLineFont;

            Color vRegularColor = Color.Black;
            Color vLemmaColor = Color.FromArgb(0, 0, 192);

            List<char> vcSty = new List<char>();
            vcSty.Add(maSTY_NORMAL);
            Font ST = vLineFont;
            Color ST_color = vRegularColor;
            int ST_SubScriptOffset = 0;
            char cSty = maSTY_NONE;
            int iPos = 0;
            do
            {
                // Look for the next '{' that has '}' two characters later. A '{' without that is
                // appended as ordinary text, and when no further tag exists the rest of msText is
                // one run.
                int iPos1 = iPos - 1;
                do
                {
                    iPos1 = msText.IndexOf('{', iPos1 + 1);
                    if (iPos1 < 0)
                    {
                        iPos1 = msText.Length;
                        break;
                    }
                } while (!gV.StrContainsAtB(msText, iPos1 + 2, '}'));


                if (iPos1 - iPos > 0)
                {
                    if (cSty != maSTY_PHONETICS)
                    {
                        string vsT2 = msText.Substring(iPos, iPos1 - iPos);
                        if (cSty == maSTY_LEMMA)
                            vsT2 = gV.SReplace(vsT2, '`', '\'', false);
                        vControl.AppendText(vsT2, ST, ST_color, ST_SubScriptOffset);
                    }
                }

                if (iPos1 > msText.Length - 3)
                    break;
                cSty = msText[iPos1 + 1];

                if (cSty == maSTY_END)  // -
                {
                    if (vcSty.Count > 0)
                        vcSty.RemoveAt(vcSty.Count - 1);
                    cSty = vcSty.Count > 0 ? vcSty[vcSty.Count - 1] : maSTY_NONE;
                }
                else if (cSty != maSTY_NONE)
                {
                    vcSty.Add(cSty);
                }

                // Offset and colour are reset on every tag, so only the superscript lemma style
                // gets an offset and only the two lemma styles are blue.
                ST_SubScriptOffset = 0;
                ST_color = vRegularColor;

                switch (cSty)
                {
                    case maSTY_NONE:
                    case maSTY_NORMAL:
                        ST = vLineFont;
                        break;
                    case maSTY_LEMMA:
                        ST = vLemmaFont;
                        ST_color = vLemmaColor;
                        break;
                    case maSTY_LEMMA_SUPERSCRIPT:
                        ST = vLemmaSuperScriptFont;
                        ST_color = vLemmaColor;
                        ST_SubScriptOffset = mRtfFontSize.miCharOffsetLemmaSuperScript;
                        break;
                    case maSTY_PHRASE:
                        ST = vEnFont;
                        break;
                    case maSTY_ITALIC:
                        ST = vLineItalicFont;
                        break;
                    case maSTY_BOLD:
                        ST = vLineBoldFont;
                        break;
                    case maSTY_PHONETICS:
                        ST = vPhoneticsFont;
                        break;
                    // An unknown style letter is reported, and drawing stops with only the text
                    // appended so far.
                    default:
                        gM.UnexpectedCase("");
                        return;
                }

                iPos = iPos1 + 3;
            }
            while (iPos < msText.Length);

            vLemmaFont.Dispose();
            vLemmaSuperScriptFont.Dispose();
            vLineFont.Dispose();
            vLineBoldFont.Dispose();
            vLineItalicFont.Dispose();
            vEnFont.Dispose();
            vPhoneticsFont.Dispose();
        }

        internal class cRtfFontSize
        {
            internal float mfSize;
            internal float mfSizeLemma;
            internal float mfSizeLemmaSuperScript;
            internal int miCharOffsetLemmaSuperScript;
            internal string msSize_OLD;
            internal string msSizeLemma_OLD;
            internal string msSizeLemmaSuperScript_OLD;
            internal cRtfFontSize(float vfSize, float vfSizeKey)
            {
                mfSize = vfSize;
                mfSizeLemma = vfSizeKey;
                mfSizeLemmaSuperScript = vfSizeKey * 2F / 3F;
                // Convert.ToInt32 rounds a float to the nearest integer, and a value exactly
                // halfway goes to the even one.
                miCharOffsetLemmaSuperScript = Convert.ToInt32(vfSizeKey / 2F);

                vfSize = vfSize * 2;
                vfSizeKey = vfSizeKey * 2;
                msSize_OLD = gV.DataStr(Convert.ToInt32(vfSize));
                msSizeLemma_OLD = gV.DataStr(Convert.ToInt32(vfSizeKey));
                msSizeLemmaSuperScript_OLD = gV.DataStr(Convert.ToInt32(vfSizeKey * 2F / 3F)) + @"\up" +
                                 gV.DataStr(Convert.ToInt32(vfSizeKey / 2F));
            }
        }


    }
}
