/*
 * Holds a styled text as four parallel strings of equal length, where position i in msText, msSty,
 * msGap and msMeta together describes one character: its text, its style index, its gap code and
 * its meta marker. FromVocFormat builds this form from a cVBits sequence through two cRtfBuilder
 * instances. ToVBits turns it back into bits; when any style is reversed it calls Turn before and
 * after reading, and it calls Correct to clear stray gap markers and, on request, insert missing
 * brackets. The editing methods keep the four strings aligned, except SetStyle, which changes only
 * msSty. Standardize chains whitespace cleanup, special-character replacement and bracket styling,
 * and every replacement leaves characters that carry a meta marker untouched.
 */
using System;
using System.Collections.Generic;
using Vok.Core.VF;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VEntry
{
    public class cRtf
    {
        //------------------------------------------------------------------------------------------------------------------------------------
        public const string msDISP_SORT = "°";
        /// <summary>
        /// Plain bracket pair used for gap markers in stored form and in display form for most
        /// styles; GapChar falls back to these whenever no script-specific glyph applies.
        /// </summary>
        public const string msDISP_GAP_1 = "[";
        public const string msDISP_GAP_2 = "]";

        // Grkl
        private const string msDISP_GAP_1_BWGRKL = "Î";
        /// <summary>
        /// Display-only gap glyphs for styles whose IsBwGrk_ is set; GapChar returns them only when
        /// vbOnlyForDisplay is true.
        /// </summary>
        private const string msDISP_GAP_2_BWGRKL = "Ð";

        // Hebr
        private const string msDISP_GAP_1_BWHEBB = "Î";
        /// <summary>
        /// Display-only gap glyphs for styles whose IsBwHeb_ is set; GapChar checks this style
        /// family before the one above.
        /// </summary>
        private const string msDISP_GAP_2_BWHEBB = "Ð";

        /// <summary>
        /// All marker glyphs joined into one string so Correct can test with a single membership
        /// check whether a character that carries gap meta really is a marker glyph; order and
        /// duplicates do not matter for that test.
        /// </summary>
        private const string msDISP_SUM = msDISP_GAP_1 + msDISP_GAP_2 + msDISP_SORT + msDISP_GAP_1_BWGRKL + msDISP_GAP_2_BWGRKL + msDISP_GAP_1_BWHEBB + msDISP_GAP_2_BWHEBB;

        /// <summary>
        /// Gap code meaning that a character lies in no gap; Trim and GapNumOfSelection compare
        /// msGap entries against it.
        /// </summary>
        protected const char maNO_GAP = (char)0;



        // Die gesamte Liste baut sich aus diesen Elementen auf. Primäres Element der Datenhaltung, aus welchem alle Anzeigen und Dokumente abgeleitet werden.
        internal string msText;

        // entspricht der Zeichenliste "msText"; Jedes Zeichen darin gibt an, welche Schrift und Farbe der im Text übereinstimmende Buchstabe haben soll
        internal string msSty;

        /// <summary>
        /// Each char is a gap code, that is the gap number plus one, so zero (maNO_GAP) stays free
        /// for "no gap"; for example gap 0 is stored as (char)1.
        /// </summary>
        public string msGap;

        // Wert 0 bedeutet keine Markierung
        // Wert 1 bedeutet GapStart
        // Wert 2 bedeutet GapEnd
        // Wert 3 bedeutet Sortiermarkierung
        public string msMeta;


        //------------------------------------------------------------------------------------------------------------------------------------
        internal cRtf()
        {
            // Starts with four empty strings rather than nulls, so Length, IsEmpty and the Append
            // paths work at once.
            Clear();
        }

        /// <summary>
        /// Takes the four strings as given; callers must pass strings of equal length, because
        /// every other method indexes them in step.
        /// </summary>
        internal cRtf(string vsText, string vsSty, string vsGap, string vsMeta)
        {
            msText = vsText;
            msSty = vsSty;
            msGap = vsGap;
            msMeta = vsMeta;
        }

        internal cRtf(cRtfBuilder vRtfBuilder)
        {
            // The builder writes its collected text, style, gap and meta into this instance's
            // fields.
            vRtfBuilder.ToRtf(this);
        }

        internal cRtf(cRtf vRtf)
        {
            msText = vRtf.msText;
            msSty = vRtf.msSty;
            msGap = vRtf.msGap;
            msMeta = vRtf.msMeta;
        }

        /// <summary>
        /// Copies the same slice of all four strings; a range past the end makes String.Substring
        /// throw ArgumentOutOfRangeException. SubString and Split rely on this constructor.
        /// </summary>
        internal cRtf(cRtf vRtf, int vkStart, int viSLen)
        {
            msText = vRtf.msText.Substring(vkStart, viSLen);
            msSty = vRtf.msSty.Substring(vkStart, viSLen);
            msGap = vRtf.msGap.Substring(vkStart, viSLen);
            msMeta = vRtf.msMeta.Substring(vkStart, viSLen);
        }

        internal void Clear()
        {
            msText = "";
            msSty = "";
            msGap = "";
            msMeta = "";
        }

        /// <summary>
        /// Judged from msText alone; the other three strings are assumed to match its length.
        /// </summary>
        internal bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(msText);
            }
        }

        internal int Length
        {
            get
            {
                if (!string.IsNullOrEmpty(msText))
                {
                    return msText.Length;
                }
                return 0;
            }
        }

        /// <summary>
        /// Clears this instance and rebuilds it from the bits. With vbGapBracks, bracket characters
        /// are added at each gap's start and end. With vbOnlyForDisplay, gap codes are written as
        /// zero, bracket meta becomes None and the script-specific glyphs may be used. If nothing
        /// is produced, a single space in the style chosen from viDefaultSty is written.
        /// </summary>
        public void FromVocFormat(cVBits vVBits, int viDefaultSty, bool vbSortMark, bool vbGapBracks, bool vbOnlyForDisplay, cStys vStys)
        {
            try
            {
                Clear();

                // Pieces in a reversed style collect in revBuilder and are handed to
                // retBuilder.AppendRev as one run once a non-reversed piece arrives or the loop
                // ends. This keeps a reversed run together in retBuilder.
                cRtfBuilder retBuilder = new cRtfBuilder();
                cRtfBuilder revBuilder = new cRtfBuilder();
                for (int i = 0; i < vVBits.BitCount; i++)
                {
                    cVBit CurVBit = vVBits.mVBits[i];

                    // The bit's style shortcut is resolved to an index into vStys.mSty; that index
                    // is what ends up in msSty.
                    int jSty = vStys.StyIndOfShortcut(CurVBit.msStySC);
                    cSty CurSty = vStys.mSty[jSty];
                    bool CurStyReverse = CurSty.mbReverse;
                    int jGap = 0;
                    if (vbOnlyForDisplay)
                    {
                        // dann brauchen wir auch die Zeichen nicht für die Speicherung mitzuführen
                        jGap = 0;
                    }
                    else
                    {
                        // Stores gap number plus one; a bit gap of -1, as ToVBits passes for text
                        // outside any gap, becomes 0, and gap 2 becomes 3.
                        jGap = CurVBit.mjGap + 1;
                    }

                    // The opening bracket is appended before the bit's own content so it precedes
                    // the gap text; in display mode its meta is None, so it is plain visible text
                    // afterwards.
                    if ((vbGapBracks) && (vVBits.GapBeginsAt(i)))
                    {
                        // es ist eine öffnende Gap-Markierung
                        string GapCharStr = GapChar(true, CurSty, CurStyReverse, vbOnlyForDisplay);
                        nMeta meta = nMeta.GapBegin;
                        if (vbOnlyForDisplay)
                        {
                            meta = nMeta.None;
                        }
                        FromVocFormatAppend(retBuilder, revBuilder, CurStyReverse, GapCharStr, jSty, jGap, meta);
                    }

                    // Only Sort and None bits add content. Par, Lf, Tab and Unknown add nothing to
                    // the text and only call gM.UnexpectedCase.
                    switch (CurVBit.meSpecial)
                    {
                        case cVBit.nSpecial.Sort:
                            FromVocFormatAppend(retBuilder, revBuilder, CurStyReverse, msDISP_SORT, jSty, jGap, nMeta.Sort);
                            break;

                        case cVBit.nSpecial.None:
                            FromVocFormatAppend(retBuilder, revBuilder, CurStyReverse, CurVBit.msText, jSty, jGap);
                            break;

                        case cVBit.nSpecial.Par:
                        case cVBit.nSpecial.Lf:
                        case cVBit.nSpecial.Tab:
                            // müssten einmal NewLine sein bzw tab, also die angefangene Zeile abgeschlossen werden und mit der neuen begonnen werden
                            gM.UnexpectedCase("");
                            break;

                        case cVBit.nSpecial.Unknown:
                            gM.UnexpectedCase("");
                            break;
                    }

                    // The closing bracket is appended after the bit's content, with the same style
                    // and gap code as that bit.
                    if ((vbGapBracks) && (vVBits.GapEndsAt(i)))
                    {
                        // es ist eine schliessende Gap-Markierung
                        string GapCharStr = GapChar(false, CurSty, CurStyReverse, vbOnlyForDisplay);
                        nMeta meta = nMeta.GapEnd;
                        if (vbOnlyForDisplay)
                        {
                            meta = nMeta.None;
                        }
                        FromVocFormatAppend(retBuilder, revBuilder, CurStyReverse, GapCharStr, jSty, jGap, meta);
                    }
                }
                // An empty result gets a single space so the instance is never empty after a
                // successful call; ToVBits can drop exactly this space again through
                // vbDeleteSpace.
                if (retBuilder.IsEmpty && revBuilder.IsEmpty)
                {
                    int jSty = vStys.ValidStyInd(viDefaultSty);
                    bool CurStyReverse = vStys.mSty[jSty].mbReverse;
                    FromVocFormatAppend(retBuilder, revBuilder, CurStyReverse, " ", jSty);
                }
                // Flushes a reversed run still pending at the end; without this, trailing reversed
                // text would be lost before ToRtf writes the fields.
                retBuilder.AppendRev(revBuilder);
                retBuilder.ToRtf(this);
            }
            catch (Exception e)
            {
                // Because Clear ran first, an exception before ToRtf leaves this instance empty.
                gM.ErrorMsgDev(e, "");
                gM.UnexpectedCase("");
            }
        }

        // Hilfsroutine
        private string GapChar(bool vbOpenGap, cSty vCurSty, bool vbStyReverse, bool vbOnlyForDisplay)
        {
            // Inside a reversed style the roles swap, so an opening gap receives the closing
            // glyph. For example, vbOpenGap true with a reversed style and no display mode returns
            // msDISP_GAP_2.
            if (vbStyReverse)
            {
                vbOpenGap = !vbOpenGap;
            }
            // Script-specific glyphs apply only in display mode. The Hebrew check comes first, so
            // a style reporting both families gets the Hebrew pair.
            if (vbOnlyForDisplay)
            {
                if (vCurSty.IsBwHeb_)
                {
                    if (!vbOpenGap)
                    {
                        return (msDISP_GAP_2_BWHEBB);
                    }
                    else
                    {
                        return (msDISP_GAP_1_BWHEBB);
                    }
                }
                else if (vCurSty.IsBwGrk_)
                {
                    if (!vbOpenGap)
                    {
                        return (msDISP_GAP_2_BWGRKL);
                    }
                    else
                    {
                        return (msDISP_GAP_1_BWGRKL);
                    }
                }
            }
            // Reached for stored form and for styles of neither script family.
            if (!vbOpenGap)
            {
                return (msDISP_GAP_2);
            }
            else
            {
                return (msDISP_GAP_1);
            }
        }

        // Hilfsroutine
        private static void FromVocFormatAppend(cRtfBuilder vBuilder, cRtfBuilder vRevBuilder, bool vbCurStyReverse, string vsText, int viSty, int viGap = 0, nMeta veMeta = nMeta.None)
        {
            // Reversed pieces only accumulate. A non-reversed piece first flushes the pending
            // reversed run into the main builder and clears it, then appends itself. For example,
            // A (normal), B and C (reversed), D (normal) gives A, then the B-C run, then D.
            if (vbCurStyReverse)
            {
                vRevBuilder.Append(vsText, viSty, viGap, veMeta);
            }
            else
            {
                vBuilder.AppendRev(vRevBuilder);
                vRevBuilder.Clear();
                vBuilder.Append(vsText, viSty, viGap, veMeta);
            }
        }

        /// <summary>
        /// Walks the text in alternating runs: a run of non-reversed styles is copied unchanged,
        /// and a run of reversed styles has its slices of all four strings passed through
        /// gV.StrRevers before appending. The result replaces this instance through ToRtf. ToVBits
        /// calls it before and after reading bits.
        /// </summary>
        public void Turn(cStys vStys)
        {
            if (IsEmpty)
            {
                return;
            }
            int i = 0;
            cRtfBuilder retBuilder = new cRtfBuilder(msText.Length);
            // Turn reverse words in Text, Style, Gap, and Meta.
            while (i < msText.Length)
            {
                // Extends k over non-reversed characters until it reaches a reversed one or the
                // last index. The extra check below moves k one past the end when the last
                // character is also non-reversed, so that character joins the copied slice.
                int k = i;
                // search until last char is reverse sty; checking the beginns can not give clue because while looping backwards if sty at at end of string,
                // loop will be stopped in the middle if sty is the same
                while ((k + 1 < msText.Length) && !vStys.mSty[Convert.ToInt32(gV.SecureAscW(msSty[k]))].mbReverse)
                {
                    k++;
                }
                if ((k == msText.Length - 1) && !vStys.mSty[Convert.ToInt32(gV.SecureAscW(msSty[k]))].mbReverse)
                {
                    k += 1;
                }
                if (k > i)
                {
                    // Copies the non-reversed slice [i, k) in all four strings unchanged.
                    retBuilder.Append(msText.Substring(i, k - i), msSty.Substring(i, k - i), msGap.Substring(i, k - i), msMeta.Substring(i, k - i));
                }
                if (k >= msText.Length)
                {
                    break;
                }
                // i now points at the first reversed character; the next loop extends k over the
                // reversed run in the same way. Example with styles N N R R N: the first slice is
                // [0,2), the reversed slice is [2,4) and the final slice is [4,5).
                i = k;
                while ((k + 1 < msText.Length) && vStys.mSty[Convert.ToInt32(gV.SecureAscW(msSty[k]))].mbReverse)
                {
                    k += 1;
                }
                if ((k == msText.Length - 1) && vStys.mSty[Convert.ToInt32(gV.SecureAscW(msSty[k]))].mbReverse)
                {
                    k += 1;
                }
                if (k > i)
                {
                    // Zeichen müssen innerhalb vom Wort gedreht werden
                    retBuilder.Append(gV.StrRevers(msText.Substring(i, k - i)), gV.StrRevers(msSty.Substring(i, k - i)), gV.StrRevers(msGap.Substring(i, k - i)), gV.StrRevers(msMeta.Substring(i, k - i)));
                }
                // Continues from the first character after the reversed run; the outer loop ends
                // once k reaches the text length.
                i = k;
            }
            retBuilder.ToRtf(this);
        }

        /// <summary>
        /// Inserts the sort glyph with gap -1, which the public Insert stores as gap code 0.
        /// </summary>
        internal void InsertSort(int vkInsertAt, int viSty)
        {
            Insert(vkInsertAt, msDISP_SORT, viSty, -1, nMeta.Sort);
        }

        /// <summary>
        /// Wraps viSLen characters starting at vkStart in gap brackets that both carry gap code
        /// vjGap + 1. For example, "abc" with vkStart 1, viSLen 1 first becomes "a[bc", then
        /// "a[b]c".
        /// </summary>
        public void InsertGap(int vkStart, int viSLen, int vjSty, int vjGap)
        {
            gM.AssertTrue(vjGap >= 0);
            Insert(vkStart, msDISP_GAP_1, vjSty, vjGap, nMeta.GapBegin);

            //auf Grund dieser Verschiebung wird InsertAt(viSLen+1) verwendet und nicht InsertAt(viSLen) 
            Insert(vkStart + 1 + viSLen, msDISP_GAP_2, vjSty, vjGap, nMeta.GapEnd);
        }

        /// <summary>
        /// Converts the gap number to its stored code by adding one, so the default -1 becomes 0,
        /// meaning no gap; the style index is cast straight to a char.
        /// </summary>
        public void Insert(int vkStart, string vsText, int vjSty, int vjGap = -1, nMeta veMeta = nMeta.None)
        {
            Insert(vkStart, vsText, (char)vjSty, (char)(vjGap + 1), veMeta);
        }

        /// <summary>
        /// Inserts vsText and matching runs of the same style, gap and meta chars into all four
        /// strings at vkStart.
        /// </summary>
        protected void Insert(int vkStart, string vsText, char vaSty, char vaGap, nMeta veMeta)
        {
            // When the target is empty, the inserted text becomes the whole content and vkStart is
            // ignored; this check comes before the empty-text check.
            if (string.IsNullOrEmpty(msText))
            {
                msText = vsText;
                msSty = new string(vaSty, vsText.Length);
                msGap = new string(vaGap, vsText.Length);
                msMeta = new string((char)(Int32)veMeta, vsText.Length);
                return;
            }
            else if (string.IsNullOrEmpty(vsText))
            {
                return;
            }
            // All four strings get the same number of characters at the same index, which keeps
            // them aligned.
            msText = msText.Insert(vkStart, vsText);
            msSty = msSty.Insert(vkStart, new string(vaSty, vsText.Length));
            msGap = msGap.Insert(vkStart, new string(vaGap, vsText.Length));
            msMeta = msMeta.Insert(vkStart, new string((char)(Int32)veMeta, vsText.Length));
        }

        /// <summary>
        /// Casts style and gap straight to chars without adding one, so callers pass the stored gap
        /// code here, not the gap number.
        /// </summary>
        internal void Append(string vsIText, int viISty, int viIGap = 0, nMeta veMeta = nMeta.None)
        {
            Append(vsIText, (char)viISty, (char)viIGap, veMeta);
        }

        internal void Append(string vsIText, char vaISty, char vaIGap, nMeta veMeta)
        {
            // An empty target takes the appended text as its whole content; appending an empty
            // string to non-empty content changes nothing.
            if (string.IsNullOrEmpty(msText))
            {
                msText = vsIText;
                msSty = new string(vaISty, vsIText.Length);
                msGap = new string(vaIGap, vsIText.Length);
                msMeta = new string((char)(Int32)veMeta, vsIText.Length);
                return;
            }
            else if (string.IsNullOrEmpty(vsIText))
            {
                return;
            }
            msText += vsIText;
            msSty += new string(vaISty, vsIText.Length);
            msGap += new string(vaIGap, vsIText.Length);
            msMeta += new string((char)(Int32)veMeta, vsIText.Length);
        }

        /// <summary>
        /// Deletes the range from all four strings. A start at or past the end changes nothing. A
        /// range running past the end is shortened to the end; for example, on length 5, Remove(3,
        /// 4) removes 2 characters.
        /// </summary>
        public void Remove(int vkStart, int viSLen)
        {
            if (string.IsNullOrEmpty(msText))
            {
                return;
            }
            if (vkStart >= msText.Length)
            {
                gM.UnexpectedCase("");
                return;
            }
            if (vkStart + viSLen > msText.Length)
            {
                gM.UnexpectedCase("");
                viSLen = msText.Length - vkStart;
            }
            msText = msText.Remove(vkStart, viSLen);
            msSty = msSty.Remove(vkStart, viSLen);
            msGap = msGap.Remove(vkStart, viSLen);
            msMeta = msMeta.Remove(vkStart, viSLen);
        }

        internal void ReplaceInRtf(int vkStart, int viSLen, string vsIText, int viISty, int viIGap = 0, nMeta veMeta = nMeta.None)
        {
            ReplaceInRtf(vkStart, viSLen, vsIText, (char)viISty, (char)viIGap, veMeta);
        }

        /// <summary>
        /// Replaces viSLen characters at vkStart with vsIText, all in one style, gap code and meta.
        /// For example, "abcde" with (1, 2, "XYZ") becomes "aXYZde".
        /// </summary>
        internal void ReplaceInRtf(int vkStart, int viSLen, string vsIText, char vaISty, char vaIGap = (char)0, nMeta veMeta = nMeta.None)
        {
            // An empty target simply becomes the new text, and the start and length are ignored.
            if (string.IsNullOrEmpty(msText))
            {
                msText = vsIText;
                msSty = new string(vaISty, vsIText.Length);
                msGap = new string(vaIGap, vsIText.Length);
                msMeta = new string((char)(Int32)veMeta, vsIText.Length);
                return;
            }
            else if (string.IsNullOrEmpty(vsIText))
            {
                // Replacing with an empty string is a plain removal of the range.
                Remove(vkStart, viSLen);
                return;
            }
            int kEnd = vkStart + viSLen;
            // Splices all four strings around the same boundaries vkStart and kEnd, so their
            // lengths stay equal.
            msText = msText.Substring(0, vkStart) + vsIText + msText.Substring(kEnd);
            msSty = msSty.Substring(0, vkStart) + new string(vaISty, vsIText.Length) + msSty.Substring(kEnd);
            msGap = msGap.Substring(0, vkStart) + new string(vaIGap, vsIText.Length) + msGap.Substring(kEnd);
            msMeta = msMeta.Substring(0, vkStart) + new string((char)(Int32)veMeta, vsIText.Length) + msMeta.Substring(kEnd);
        }

        internal void ReplaceInRtf_UNUSED(int vkStart, int viSLen, cRtf vInsertRtf)
        {
            if (this.IsEmpty)
            {
                msText = vInsertRtf.msText;
                msSty = vInsertRtf.msSty;
                msGap = vInsertRtf.msGap;
                msMeta = vInsertRtf.msMeta;
                return;
            }
            else if (vInsertRtf.IsEmpty)
            {
                Remove(vkStart, viSLen);
                return;
            }
            int kEnd = vkStart + viSLen;
            msText = msText.Substring(0, vkStart) + vInsertRtf.msText + msText.Substring(kEnd);
            msSty = msSty.Substring(0, vkStart) + vInsertRtf.msSty + msSty.Substring(kEnd);
            msGap = msGap.Substring(0, vkStart) + vInsertRtf.msGap + msGap.Substring(kEnd);
            msMeta = msMeta.Substring(0, vkStart) + vInsertRtf.msMeta + msMeta.Substring(kEnd);
        }

        internal cRtf SubString(int vkStart, int viSLen)
        {
            // Returns an independent instance holding the same slice of all four strings.
            return (new cRtf(this, vkStart, viSLen));
        }

        internal void RemovePrefixB(string vsPrefix)
        {
            if (string.IsNullOrEmpty(vsPrefix))
            {
                return;
            }
            // Only when gV.StrBeginsWithB returns true is the prefix length cut from position 0 of
            // all four strings.
            if (gV.StrBeginsWithB(msText, vsPrefix))
            {
                Remove(0, vsPrefix.Length);
            }
        }

        internal void RemoveSuffixB(string vsSuffix)
        {
            if (string.IsNullOrEmpty(vsSuffix))
            {
                return;
            }
            // Only when gV.StrEndsWithB returns true is the suffix length cut from the end of all
            // four strings.
            if (gV.StrEndsWithB(msText, vsSuffix))
            {
                Remove(msText.Length - vsSuffix.Length, vsSuffix.Length);
            }
        }

        /// <summary>
        /// Changes only msSty. A start at or past the end does nothing, and the length is shortened
        /// to the end; for example, length 4 with SetStyle(2, 5, s) restyles positions 2 and 3.
        /// </summary>
        internal void SetStyle(int vkStart, int viSLen, int viISty)
        {
            if (vkStart >= this.Length)
            {
                return;
            }
            if (vkStart + viSLen > this.Length)
            {
                viSLen = this.Length - vkStart;
            }
            msSty = ((msSty.Substring(0, vkStart) + new string((char)viISty, viSLen)) + msSty.Substring(vkStart + viSLen));
        }

        /// <summary>
        /// Returns the style index stored at one position, or -1 when the position lies outside the
        /// text.
        /// </summary>
        internal int GetStyle(int vkChar)
        {
            if (vkChar < 0 || vkChar >= this.Length)
            {
                return -1;
            }
            return msSty[vkChar];
        }

        // ergibt die Styindex der Zeichen im Intervall;
        //   falls im gesamten Intervall nur ein einziger Sty vorkommt, wird dessen Index übermittelt, 
        //   ansonsten -1
        internal int GetStyle(int vkStart, int viSLen)
        {
            // The end is inclusive and is clamped to the last character. With viSLen 0, vkEnd
            // falls below vkStart, the loop is skipped and the style at vkStart is returned. For
            // example, styles "AAB" give A for (0,2) and -1 for (0,3).
            int vkEnd = vkStart + viSLen - 1;

            if (vkStart >= this.Length)
            {
                return -1;
            }
            if (vkEnd >= this.Length)
            {
                vkEnd = this.Length - 1;
            }
            int nStyle = msSty[vkStart];
            for (int k = vkStart + 1; k <= vkEnd; k++)
            {
                if (msSty[k] != nStyle)
                {
                    nStyle = -1;
                    break;
                }
            }
            return nStyle;
        }

        /// <summary>
        /// Converts through ToVBits with no modification tracking and gap marks off by default,
        /// then turns the bits into a string and disposes them.
        /// </summary>
        internal string ToVText(cStys vStys, bool vbWithGapMarksForTextMain = false, bool vbDeleteSpace = false)
        {
            cVBits vBits = ToVBits(vStys, vbWithGapMarksForTextMain, vbDeleteSpace, null);
            string retS = vBits.ToStringV((List<cVGap>)null);
            vBits.Dispose();
            return retS;
        }


        /// <summary>
        /// Produces bits by walking the characters. Runs of unmarked characters in the same style
        /// become one text piece. Sort markers become Sort bits in the current gap. Bracket
        /// characters are consumed and only change the gap that later pieces carry, so they never
        /// appear as text.
        /// </summary>
        public cVBits ToVBits(cStys vStys, bool vbWithGapMarksForTextMain = true, bool vbDeleteSpace = false, cBoxedBoolean vModified = null)
        {
            // Reversed runs are turned before reading and turned again after the loop, so bits are
            // read from the layout Turn produces.
            if (vStys.HasReverse)
            {
                Turn(vStys);
            }

            // verwaiste Gaps entfernen bzw fehlende Gap-Markierungen ergänzen
            Correct(vModified, vbWithGapMarksForTextMain);
            
            int jCurGap = -1;
            cVBits retVBits = new cVBits();
            char CurSty = (char)0;
            string CurStyChar = "0";
            int i = 0;
            // A text that is exactly one space, as FromVocFormat writes for empty input, yields no
            // bits when vbDeleteSpace is set.
            if (msText == " " && vbDeleteSpace)
            {
                // Leerzeichen entfernen
                i = 1;
            }
            while (i < msText.Length)
            {
                if (msSty[i] != CurSty)
                {
                    // Styles werden prinzipiell an beliebiger Stelle geändert
                    CurSty = msSty[i];
                    // The style shortcut is looked up only when the style char changes, not once
                    // per character.
                    CurStyChar = vStys.ValidSty(gV.SecureAscW(CurSty)).msShortcut;
                }
                char nMetaInt = msMeta[i];
                if (nMetaInt == (int)nMeta.Sort)
                {
                    // in der Datei müsste das Zeichen immer als separates Element behandelt werden
                    retVBits.AddSpecial(cVBit.nSpecial.Sort, CurStyChar, jCurGap);
                }
                else if (nMetaInt == (int)nMeta.GapBegin)
                {
                    if (vbWithGapMarksForTextMain)
                    {
                        // The current gap comes from the stored gap code minus one; for example,
                        // code 3 gives gap 2. Without gap marks the gap stays -1.
                        jCurGap = gV.SecureAscW(msGap[i]) - 1;
                    }
                }
                else if (nMetaInt == (int)nMeta.GapEnd)
                {
                    jCurGap = -1;
                }
                else if (nMetaInt == (int)nMeta.None)
                {
                    // Extends kTo while characters stay unmarked and keep the same style, so one
                    // AddOrAppendText call covers the whole run. For example, "ab[c" in one style
                    // yields the piece "ab" before the bracket.
                    int kTo = i + 1;
                    while (kTo < msText.Length)
                    {
                        if (msMeta[kTo] != (int)nMeta.None)
                        {
                            break;
                        }
                        else if (msSty[kTo] != CurSty)
                        {
                            break;
                        }

                        kTo = kTo + 1;
                    }
                    string piece = msText.Substring(i, kTo - i);

                    retVBits.AddOrAppendText(piece, CurStyChar, jCurGap);
                    // Set to the last character of the run so that the increment below moves to
                    // the first unprocessed character.
                    i = kTo - 1;
                }
                i = i + 1;
            }
            if (vStys.HasReverse)
            {
                Turn(vStys);
            }
            return (retVBits);
        }

        /// <summary>
        /// First clears gap meta, and the gap code, from characters that are not marker glyphs.
        /// Then, only with vbWithGapMarksForTextMain, it pairs brackets: each GapBegin must be
        /// followed by a GapEnd with the same gap code before the next GapBegin, and missing
        /// brackets are inserted.
        /// </summary>
        private void Correct(cBoxedBoolean vModified, bool vbWithGapMarksForTextMain)
        {
            if (vModified != null)
            {
                // Reset first so that vModified reflects only this call; the first two passes
                // never set it, and only inserted brackets do.
                vModified.mbValue = false;
            }
            int iMetaPos = -1;
            do
            {
                // Gap-Marker ohne passende andere Elemente werden entfernt
                iMetaPos = msMeta.IndexOf((char)1, iMetaPos + 1);
                // The first two passes look for meta values 1 and 2, which are nMeta.GapBegin and
                // nMeta.GapEnd as raw chars.
                if (iMetaPos < 0)
                {
                    // loop
                    break;

                }
                else
                {
                    // Sicherstellen dass das gefundene Zeichen nicht einem der Sortier- oder Gap-Zeichen enstpricht
                    if (!gV.StrContains(msDISP_SUM, msText[iMetaPos]))
                    {
                        // Delete Gap Mark
                        msGap = gV.StrReplaceMid(msGap, iMetaPos, maNO_GAP);
                        msMeta = gV.StrReplaceMid(msMeta, iMetaPos, (char)0);
                    }
                }
            } while (iMetaPos >= 0);
            iMetaPos = -1;
            do
            {
                // Gap-Marker ohne passende andere Elemente werden entfernt
                iMetaPos = msMeta.IndexOf((char)2, iMetaPos + 1);
                if (iMetaPos < 0)
                {
                    // loop
                    break;

                }
                else
                {
                    // Sicherstellen dass das gefundene Zeichen nicht einem der Sortier- oder Gap-Zeichen enstpricht
                    if (!gV.StrContains(msDISP_SUM, msText[iMetaPos]))
                    {
                        // Delete Gap Mark
                        msGap = gV.StrReplaceMid(msGap, iMetaPos, maNO_GAP);
                        msMeta = gV.StrReplaceMid(msMeta, iMetaPos, (char)0);
                    }
                }
            } while (iMetaPos >= 0);

            // Without gap marks only the clearing passes run, and no brackets are inserted.
            if (!vbWithGapMarksForTextMain)
            {
                return;
            }

            bool sbModified = false;
            int iMetaPos2 = -1;
            iMetaPos = -1;
            do
            {
                // Finds the next GapBegin and the next GapEnd after iMetaPos; a missing one counts
                // as the string length, so the comparison below still works.
                iMetaPos2 = msMeta.IndexOf((char)1, iMetaPos + 1);
                if (iMetaPos2 < 0)
                {
                    iMetaPos2 = msMeta.Length;
                }
                int iMetaPos3 = msMeta.IndexOf((char)2, iMetaPos + 1);
                if (iMetaPos3 < 0)
                {
                    iMetaPos3 = msMeta.Length;
                }

                // A GapEnd that comes before any further GapBegin lacks its opener. An opening
                // bracket copying that end's style and gap code is inserted in front of it. For
                // example, "a]bc" becomes "a[]bc", and the scan resumes after the end bracket.
                if (iMetaPos3 < iMetaPos2)
                {
                    // Gap-End gefunden aber Gap-Begin fehlt
                    char cGapCopyFromPrev = msGap[iMetaPos3];
                    Insert(iMetaPos3, "[", msSty[iMetaPos3], cGapCopyFromPrev, nMeta.GapBegin);
                    iMetaPos = iMetaPos3 + 1;
                    sbModified = true;
                }
                else
                {
                    // No further GapBegin and no unmatched GapEnd means every gap is closed, so
                    // the scan stops.
                    if (iMetaPos2 >= msMeta.Length)
                    {
                        // Fertig, da kein weiteres Gap-Begin gefunden werden konnte, dass abgeschlossen werden müsste
                        break;
                    }

                    // Style and gap code of this GapBegin are kept, because the closing bracket
                    // inserted for it must carry the same gap code.
                    char cStyleCopyFromPrev = msSty[iMetaPos2];
                    char cGapCopyFromPrev = msGap[iMetaPos2];

                    // Gap-Begin gefunden aber Gap-End fehlt

                    iMetaPos3 = msMeta.IndexOf((char)1, iMetaPos2 + 1);
                    // Looks ahead from the GapBegin for the next GapBegin and the next GapEnd to
                    // decide where its closing bracket belongs.
                    iMetaPos = msMeta.IndexOf((char)2, iMetaPos2 + 1);
                    if ((iMetaPos < 0) && (iMetaPos3 < 0))
                    {
                        // Am ende vom Wort wurde ein GapBegin gefunden, aber kein gültiger GapEnd-Marker
                        Insert(iMetaPos2 + 1, "]", cStyleCopyFromPrev, cGapCopyFromPrev, nMeta.GapEnd);
                        // With no later marker of either kind, the closing bracket is placed right
                        // after the GapBegin, leaving an empty gap.
                        iMetaPos = iMetaPos2 + 1;
                        sbModified = true;
                    }
                    else if (iMetaPos < 0)
                    {
                        // Kein gültiges Gap-End vorhanden, vor dem nächsten Gap-Begin einfügen
                        char cStyleBeforeInsert = msSty[iMetaPos3 - 1];
                        // No GapEnd follows, but another GapBegin does, so the closing bracket
                        // goes directly before that GapBegin, using the style of the character in
                        // front of it.
                        Insert(iMetaPos3, "]", cStyleBeforeInsert, cGapCopyFromPrev, nMeta.GapEnd);
                        iMetaPos = iMetaPos3;
                        sbModified = true;
                    }
                    else if ((iMetaPos3 >= 0) && (iMetaPos3 < iMetaPos))
                    {
                        // Fehlenden End-Marker vor dem nächsten Gap-Begin einfügen
                        char cStyleBeforeInsert = msSty[iMetaPos3 - 1];
                        // The next GapBegin comes before the next GapEnd, so this gap is closed in
                        // front of that GapBegin.
                        Insert(iMetaPos3, "]", cStyleBeforeInsert, cGapCopyFromPrev, nMeta.GapEnd);
                        sbModified = true;
                        iMetaPos = iMetaPos3;
                    }
                    else if (msGap[iMetaPos] == cGapCopyFromPrev)
                    {
                        // Gap-End passt bereits zum Gap-Begin
                        iMetaPos = iMetaPos;
                    }
                    else
                    {
                        // Gap-End gehört zu einem anderen Gap: Endmarkierung an der richtigen Stelle einfügen
                        Insert(iMetaPos, "]", msSty[iMetaPos - 1], cGapCopyFromPrev, nMeta.GapEnd);
                        // The following GapEnd carries a different gap code, so a GapEnd with this
                        // gap's code is inserted in front of it.
                        iMetaPos = iMetaPos;
                        sbModified = true;
                    }
                }
            } while (iMetaPos + 1 < msMeta.Length);

            // Nur wenn es zu Korrekturen kam MODIFIED auf TRUE setzen
            if (sbModified && vModified != null)
            {
                vModified.mbValue = true;
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Appends a slice of another instance, including its style, gap and meta chars. An invalid
        /// range or an empty slice appends nothing. The optional spaces take the style of the first
        /// or last copied character, with gap code 0 and meta None.
        /// </summary>
        internal void Append(cRtf vRtfSource, int vkBitStart, int viBitLength, bool vbAddSpaceLeft = false, bool vbAddSpaceRight = false)
        {
            if (vkBitStart < 0 || viBitLength < 1 || vkBitStart + viBitLength > vRtfSource.msText.Length)
            {
                gM.UnexpectedCase("");
                return;
            }
            if (vbAddSpaceLeft)
            {
                Append(" ", vRtfSource.msSty[vkBitStart]);
            }
            Append(vRtfSource.msText.Substring(vkBitStart, viBitLength), vRtfSource.msSty.Substring(vkBitStart, viBitLength), vRtfSource.msGap.Substring(vkBitStart, viBitLength), vRtfSource.msMeta.Substring(vkBitStart, viBitLength));
            if (vbAddSpaceRight)
            {
                Append(" ", vRtfSource.msSty[vkBitStart + viBitLength - 1]);
            }
        }

        /// <summary>
        /// Appends four strings without length checks; callers must pass slices of equal length.
        /// </summary>
        private void Append(string vsText, string vsSty, string vsGap, string vsMeta)
        {
            msText += vsText;
            msSty += vsSty;
            msGap += vsGap;
            msMeta += vsMeta;
        }

        /// <summary>
        /// Runs in a fixed order: double spaces are collapsed first, then the ends are trimmed,
        /// then special characters are replaced, and finally brackets around grammar-styled text
        /// get that style.
        /// </summary>
        internal void Standardize(int viStyGrammar)
        {
            RemoveDoubleSpaces();
            Trim();
            ReplaceSpecialChars();
            AdjustBracketsToItalicContent(viStyGrammar);
        }

        internal void RemoveDoubleSpaces()
        {
            if (string.IsNullOrEmpty(msText))
            {
                return;
            }
            // Each found pair loses its first space only when both spaces have meta None. i is
            // then lowered so the search restarts at the same index and catches longer runs; for
            // example, "a   b" becomes "a b" after two removals.
            int i = -1;
            do
            {
                //Sty und Meta müssen an der gleichen Stelle sein, nach [° muss z.B. auch ein Leerschlag übrigbleiben
                i = msText.IndexOf("  ", i + 1, StringComparison.Ordinal);
                if (i < 0)
                {
                    // loop
                    break;
                }
                if ((int)msMeta[i] == (int)nMeta.None)
                {
                    if ((int)msMeta[i + 1] == (int)nMeta.None)
                    {
                        Remove(i, 1);
                        i--;
                    }
                }
            } while (true);
        }

        public void Trim()
        {
            if (string.IsNullOrEmpty(msText))
            {
                return;
            }
            int kStart = 0;
            // Skips only spaces with no gap code and no meta, so spaces that belong to a gap or
            // marker stay. A text made only of such spaces is cleared completely.
            while ((kStart < msText.Length) && (msText[kStart] == ' ' && msGap[kStart] == maNO_GAP && msMeta[kStart] == (int)nMeta.None))
            {
                kStart = kStart + 1;
            }
            if (kStart >= msText.Length)
            {
                this.Clear();
                return;
            }
            // kEnd stops on the last character to keep and is then moved one past it, so the
            // Substring length is kEnd - kStart.
            int kEnd = msText.Length - 1;
            while ((kEnd >= 0) && (msText[kEnd] == ' ' && msGap[kEnd] == maNO_GAP && msMeta[kEnd] == (int)nMeta.None))
            {
                kEnd = kEnd - 1;
            }
            kEnd = kEnd + 1;
            msText = msText.Substring(kStart, kEnd - kStart);
            msSty = msSty.Substring(kStart, kEnd - kStart);
            msGap = msGap.Substring(kStart, kEnd - kStart);
            msMeta = msMeta.Substring(kStart, kEnd - kStart);
        }

        internal cRtf[] Split(string vsDelimiter)
        {
            // Empty content or an empty delimiter returns a single copy of the whole instance.
            if (IsEmpty || string.IsNullOrEmpty(vsDelimiter))
            {
                return (new cRtf[] { new cRtf(this) });
            }
            else
            {
                List<cRtf> retList = new List<cRtf>(gV.InstrCount(msText, vsDelimiter) + 2);
                // Delimiters are dropped and each piece keeps its style, gap and meta slices. The
                // loop runs while iPos <= Length, so a trailing delimiter yields an empty last
                // piece; for example, "a,b," gives "a", "b" and "".
                int iPos = 0;
                do
                {
                    int iLocalPos = msText.IndexOf(vsDelimiter, iPos, StringComparison.Ordinal);
                    if (iLocalPos < 0)
                    {
                        // Wenn kein weiteres Trennzeichen folgt, geht das letzte Stück bis zum Ende
                        iLocalPos = Length;
                    }

                    retList.Add(new cRtf(this, iPos, iLocalPos - iPos));
                    iPos = iLocalPos + vsDelimiter.Length;
                } while (iPos < (Length) + 1);

                return (retList.ToArray());
            }
        }

        /// <summary>
        /// Normalises typography: the ellipsis becomes three dots, both dashes become hyphens, the
        /// no-break space becomes a space, and curly and angled quotation marks become straight
        /// ones. Each replacement goes through Replace, which skips characters that carry meta.
        /// </summary>
        internal void ReplaceSpecialChars()
        {
            if (msText.Contains("…"))
            {
                this.Replace("…", "...");
            }
            if (gV.StrContains(msText, '–') || gV.StrContains(msText, '—'))
            {
                this.Replace('–', '-');
                this.Replace('—', '-');
            }
            if (gV.StrContains(msText, '\u00A0'))
            {
                this.Replace('\u00A0', ' ');
            }

            ReplaceQuotMarks('‘', '’', '\'');
            ReplaceQuotMarks('‚', '‛', '\'');
            ReplaceQuotMarks('“', '”', '"');
            ReplaceQuotMarks('„', '‟', '"');
            // The cVF quotation-mark strings are replaced only when the left one occurs and comes
            // before the first right one; the single-character guillemets on the next line are
            // replaced unconditionally.
            ReplaceQuotMarks(cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_LEFT_SPACED, cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_RIGHT_SPACED, cVF.msQUOT_MARK_DOUBLE_CORRECT, vbOnlyIfLeftBeforeRight: true);
            ReplaceQuotMarks('«', '»', '"');
        }

        /// <summary>
        /// With vbOnlyIfLeftBeforeRight, nothing is replaced unless both marks occur and the first
        /// left mark precedes the first right mark. Otherwise left and right marks are replaced
        /// independently, even if only one of them occurs.
        /// </summary>
        private void ReplaceQuotMarks(string vsQUOT_MARK_LEFT, string vsQUOT_MARK_RIGHT, string vsQUOT_MARK_CORRECT, bool vbOnlyIfLeftBeforeRight = false)
        {
            if (vbOnlyIfLeftBeforeRight)
            {
                int kLeft = msText.IndexOf(vsQUOT_MARK_LEFT, StringComparison.Ordinal);
                int kRight = msText.IndexOf(vsQUOT_MARK_RIGHT, StringComparison.Ordinal);
                if ((kLeft < 0) || (kRight < 0) || (kLeft > kRight))
                {
                    return;
                }
            }
            if (msText.Contains(vsQUOT_MARK_LEFT))
            {
                this.Replace(vsQUOT_MARK_LEFT, vsQUOT_MARK_CORRECT);
            }
            if (msText.Contains(vsQUOT_MARK_RIGHT))
            {
                this.Replace(vsQUOT_MARK_RIGHT, vsQUOT_MARK_CORRECT);
            }
        }

        /// <summary>
        /// Same rule as the string overload, for single characters; replacement keeps the text
        /// length unchanged.
        /// </summary>
        private void ReplaceQuotMarks(char vaQUOT_MARK_LEFT, char vaQUOT_MARK_RIGHT, char vaQUOT_MARK_CORRECT, bool vbOnlyIfLeftBeforeRight = false)
        {
            if (vbOnlyIfLeftBeforeRight)
            {
                int kLeft = msText.IndexOf(vaQUOT_MARK_LEFT);
                int kRight = msText.IndexOf(vaQUOT_MARK_RIGHT);
                if ((kLeft < 0) || (kRight < 0) || (kLeft > kRight))
                {
                    return;
                }
            }
            if (gV.StrContains(msText, vaQUOT_MARK_LEFT))
            {
                this.Replace(vaQUOT_MARK_LEFT, vaQUOT_MARK_CORRECT);
            }
            if (gV.StrContains(msText, vaQUOT_MARK_RIGHT))
            {
                this.Replace(vaQUOT_MARK_RIGHT, vaQUOT_MARK_CORRECT);
            }
        }

        /// <summary>
        /// For each "(" with a later ")", the pair is given the grammar style when every character
        /// between them already has it. For example, "(m)" with "m" in that style gets both
        /// brackets restyled. A negative style index disables the method.
        /// </summary>
        internal void AdjustBracketsToItalicContent(int viStyGrammar)
        {
            if (viStyGrammar < 0)
            {
                return;
            }
            char cGrammarSty = (char)viStyGrammar;
            int k = -1;
            while (true)
            {
                //Find BracketStart
                k = msText.IndexOf('(', k + 1);
                if (k < 0)
                {
                    break;
                }
                //Check if character in bracket are only Grammar-Formats
                int kI = k + 1;
                // The first ")" after the opening bracket closes it. With no ")" left, the scan
                // stops, and an empty pair "()" is skipped.
                int kIEnd = msText.IndexOf(')', kI);
                if (kIEnd < 0)
                {
                    break;
                }
                else if (kIEnd == kI)
                {
                    // Empty Bracket don't need change..continue at next char
                    k = kIEnd;
                    continue;
                }
                bool bChangeStyNecessary = true;
                for (int kChar = kI; kChar < kIEnd; kChar++)
                {
                    if (msSty[kChar] != cGrammarSty)
                    {
                        bChangeStyNecessary = false;
                        break;
                    }
                }
                if (bChangeStyNecessary)
                {
                    // Change Sty of the Brackets to Grammar
                    this.SetStyle(k, 1, viStyGrammar);
                    this.SetStyle(kIEnd, 1, viStyGrammar);
                }
            }
        }

        /// <summary>
        /// Returns the stored gap code, that is gap number plus one, when the selection lies inside
        /// one gap, and -1 otherwise.
        /// </summary>
        public int GapNumOfSelection(int vkSelStart, int viSelLength)
        {
            if (string.IsNullOrEmpty(msGap))
            {
                return (-1);
            }
            // Ermittelt anhand der Parameter ob die gemarkierten Zeichen innerhalb eines Gaps stehen.
            //  gefunden: Gap-Zeichen des Gaps
            //  sonst: -1
            var kStart = vkSelStart;
            var kEnd = vkSelStart + viSelLength - 1;
            // An empty selection is widened by one character on each side so that a caret between
            // two characters is tested against its neighbours; a caret at position 0 falls outside
            // the range and gives -1.
            if (viSelLength == 0)
            {
                kStart = kStart - 1;
                kEnd = kEnd + 1;
            }
            if (kStart < 0 || kStart >= msGap.Length || kEnd < 0 || kEnd >= msGap.Length)
            {
                return (-1);
            }
            // Searches backward from kStart for the nearest character with a gap code, then
            // forward from kEnd. The code is returned only if the forward one matches; for
            // example, gap codes "0110" with selection (1,1) return 1.
            int jRetGap = -1;
            int jFound = -1;
            do
            {
                if (msGap[kStart] != maNO_GAP)
                {
                    jFound = msGap[kStart];
                    break;
                }

                // loop until gap is found //
                kStart = kStart - 1;
            } while (kStart >= 0);
            if (jFound >= 0)
            {
                do
                {
                    //Zuerst mit Nachfolgendem Char;
                    if (msGap[kEnd] != maNO_GAP)
                    {
                        if (msGap[kEnd] != jFound)
                        {
                            break;
                        }
                        jRetGap = jFound;
                        break;
                    }

                    kEnd = kEnd + 1;
                    //Und falls noch noch weiterer Char kommt, muss das mit in die Prüfung rein
                } while (kEnd < msGap.Length);
            }
            return (jRetGap);
        }

        // ergibt die Position unter Berücksichtigung gedrehter (rückwärts laufender) Styles
        public int TurnedPos(int vkChar, cStys vStys)
        {
            // Maps a caret position to its place in the turned layout. Empty styles give 0, a
            // position past the end is returned unchanged, and any exception leaves the value
            // computed so far.
            if (string.IsNullOrEmpty(msSty))
            {
                return 0;
            }

            if (vkChar > msSty.Length)
            {
                return (vkChar);
            }
            int retPos = 0;
            bool prevStyIsLeftToRight = false;
            try
            {
                if (vkChar <= 0)
                {
                    retPos = 1;
                    prevStyIsLeftToRight = TurnedPosStyIsReverse(0, vStys);
                }
                else
                {
                    retPos = vkChar;
                    prevStyIsLeftToRight = !TurnedPosStyIsReverse(vkChar - 1, vStys);
                }
                // When the character before the position has a reversed style, st is moved left to
                // the start of that reversed run before the new position is derived.
                if (TurnedPosStyIsReverse(retPos - 1, vStys))
                {
                    // find length & start of same sty and reverse
                    int st = retPos;
                    int en = 0;
                    bool changed = false;
                    do
                    {
                        changed = false;
                        if ((st > 1) && TurnedPosStyIsReverse(st - 2, vStys))
                        {
                            st--;
                            changed = true;
                        }
                    } while (changed);
                    do
                    {
                        changed = false;
                        if ((en < (msSty == null ? 0 : msSty.Length) && TurnedPosStyIsReverse(en - 1, vStys)))
                        {
                            en++;
                            changed = true;
                        }
                    } while (changed);
                    retPos = st + en - retPos;
                }
                if (!prevStyIsLeftToRight)
                {
                    retPos--;
                }
            }
            catch (Exception e)
            {
                gM.ErrorMsgDev(e, "");
            }
            return (retPos);
        }

        /// <summary>
        /// Tells whether the style at a position is reversed.
        /// </summary>
        private bool TurnedPosStyIsReverse(int vkChar, cStys vStys)
        {
            if (string.IsNullOrEmpty(msSty))
            {
                return (false);
            }
            // The index is clamped into range, so -1 reads the first character and an index past
            // the end reads the last. The style is passed through ValidStyInd before it indexes
            // mSty.
            int jSty = gV.SecureAscW(msSty[gV.MinMaxInt(vkChar, 0, msSty.Length - 1)]);
            jSty = vStys.ValidStyInd(jSty);
            return (vStys.mSty[jSty].mbReverse);
        }

        /// <summary>
        /// Applies the pairs in list order, so later pairs see the output of earlier ones; returns
        /// true if any pair changed the text.
        /// </summary>
        internal bool Replace(List<cAutoText.cReplace> vReplaces)
        {
            if (vReplaces == null)
            {
                gM.UnexpectedCase("");
                return false;
            }
            if (string.IsNullOrEmpty(msText))
            {
                return false;
            }
            bool changed = false;
            foreach (cAutoText.cReplace replace in vReplaces)
            {
                if (Replace(replace.msSearch, replace.msReplaceBy))
                {
                    changed = true;
                }
            }
            return (changed);
        }

        /// <summary>
        /// Replaces every match whose characters all have meta None. A match touching a marker is
        /// skipped by moving one position on. The replacement takes the style and gap code of the
        /// first matched character.
        /// </summary>
        internal bool Replace(string vsISearch, string vsIReplace)
        {
            bool changed = false;
            if (string.IsNullOrEmpty(vsISearch))
            {
                gM.UnexpectedCase("");
                return false;
            }
            int iPos = 0;
            do
            {
                iPos = msText.IndexOf(vsISearch, iPos, StringComparison.Ordinal);
                if (iPos < 0)
                {
                    break;
                }
                // Check if they contain Gap/Sort or any other meta data that should be preserved
                bool bSkip = false;
                for (int iCheckPos = iPos; iCheckPos < iPos + vsISearch.Length; iCheckPos++)
                {
                    if (msMeta[iCheckPos] != (int)nMeta.None)
                    {
                        ++iPos;
                        bSkip = true;
                        break;
                    }
                }
                if (!bSkip)
                {
                    char jCurSty = msSty[iPos];
                    char jCurGap = msGap[iPos];
                    this.ReplaceInRtf(iPos, vsISearch.Length, vsIReplace, jCurSty, jCurGap, nMeta.None);
                    changed = true;
                    // The search resumes after the inserted text, so a replacement that contains
                    // the search string, such as "a" with "aa", is not matched again.
                    iPos = iPos + vsIReplace.Length;
                }
            } while (iPos < msText.Length);
            return (changed);
        }
        /// <summary>
        /// One-for-one character replacement, so positions do not shift. Characters carrying meta,
        /// such as bracket and sort markers, keep their glyph.
        /// </summary>
        internal bool Replace(char vaISearch, char vaIReplace)
        {
            bool changed = false;
            for (int iPos = 0; iPos < msText.Length; iPos++)
            {
                iPos = msText.IndexOf(vaISearch, iPos);
                if (iPos < 0)
                {
                    break;
                }
                // only replace chars without meta information (such as: Sorting, Gap)
                if (msMeta[iPos] == (int)nMeta.None)
                {
                    // Style and gap code of the replaced character are kept, and its meta stays
                    // None.
                    this.ReplaceInRtf(iPos, 1, vaIReplace.ToString(), msSty[iPos], msGap[iPos], nMeta.None);
                    changed = true;
                }
            }
            return changed;

        }

        protected delegate string GetCharAtCursor();

        /// <summary>
        /// Values are stored as raw chars in msMeta, and Correct searches for (char)1 and (char)2
        /// directly, so these numbers must not change.
        /// </summary>
        public enum nMeta : int
        {
            None = 0,
            GapBegin = 1,
            GapEnd = 2,
            Sort = 3,
        }
    }
}
