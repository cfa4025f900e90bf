/*
 * Holds one entry as a single list of lines, in which the first miWrdCount lines form the word
 * half and every later line belongs to the phrase half. Construction parses a text through
 * cVData.ToVEntry. It can then fill the InfoMx markers and add automatic texts (Rig, Puz, Aud,
 * Pho, Pic, Vid, Txt) to each line. Inserts and deletes move miWrdCount so the split stays
 * correct. Most inserts also choose a default separator from the neighbouring lines, raising any
 * number or single letter in it, and call RefreshLinNum so each half numbers its lines from one.
 * The other members serialize the entry, step through InfoMx markers for display, build per-line
 * matrices, hashes and lemma keys, and trim whitespace.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Training;
using Vok.Core.Training.Hapi;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;
using cStys = Vok.Core.VEntry.Sty.cStys;

namespace Vok.Core.VEntry
{
    // main component is the List(Of VLin)
    internal class cVEntry : System.IDisposable
    {


        /// <summary>
        /// Appends a line at the end of its half: a phrase goes to the very end of the list, and a
        /// word goes to index miWrdCount, just before the first phrase. The given separator and
        /// content are used as they are and no default separator is computed; a null separator or
        /// content becomes an empty cVBits.
        /// </summary>
        internal cVLin BuildAddLin(bool vbPhr, cVLin.nType veType, cVBits vNewSep, cVBits vNewCont)
        {
            // Example: with 3 words and 2 phrases, a new word is inserted at index 3 and a new
            // phrase at index 5.
            return InsertVLin(vbPhr, vbPhr ? mVLins.Count : miWrdCount, veType, vNewSep, vNewCont);
        }

        /// <summary>
        /// Word-only form of BuildAddLin. It inserts at miWrdCount, so the new word follows every
        /// existing word and precedes all phrases.
        /// </summary>
        internal cVLin BuildAddWrd(cVLin.nType veType, cVBits vNewSep, cVBits vNewCont)
        {
            return InsertVLin(false, miWrdCount, veType, vNewSep, vNewCont);
        }

        /// <summary>
        /// Phrase-only form of BuildAddLin. It always appends at the end of the list.
        /// </summary>
        internal cVLin BuildAddPhr(cVLin.nType veType, cVBits vNewSep, cVBits vNewCont)
        {
            return InsertVLin(true, mVLins.Count, veType, vNewSep, vNewCont);
        }

        // --- fields ---

        internal int miWrdCount;

        /// <summary>
        /// Language index of the entry. It selects per-language settings from cVF, and
        /// CorrectGruWo2009 applies extra rules when it is 1 or 2.
        /// </summary>
        internal int miILang;

        /// <summary>
        /// Words first (indices 0 to miWrdCount-1), then phrases. Line numbers and the separator
        /// rules depend on this order.
        /// </summary>
        internal System.Collections.Generic.List<cVLin> mVLins = new List<cVLin>();

        /// <summary>
        /// When set, each half is treated as ending in one trailing blank line. ToStringV skips
        /// that line, and HasWrd, HasPhr, WrdNumMax, PhrNumMax and DeleteWrds all discount it.
        /// </summary>
        internal bool mbBlankLines;

        /// <summary>
        /// Media sources of the entry's language, as passed to FromString. They can be null when
        /// the entry was built without a cVF.
        /// </summary>
        internal cMediaSources mMediaSources;

        /// <summary>
        /// Language used when adding the Pho automatic text. It stays None unless the cVF
        /// constructor supplied one.
        /// </summary>
        internal gM.nHapiLang meHapiLang;
        /// <summary>
        /// Default style codes for words, phrases and additional info, returned by DefStySC. They
        /// stay "0" unless the constructor that takes a cVF overrides them.
        /// </summary>
        internal string msDefStySCWrd = "0";
        internal string msDefStySCPhr = "0";
        internal string msDefStySCAddInf = "0";

        // --- Construction ---

        internal cVEntry(int viILang)
        {
            // Creates an empty entry. Lines are then added with the Build methods, as NoMatchVText
            // does.
            miILang = viILang;
        }

        /// <summary>
        /// Parses vsVText into lines. When vVF is given, it also pulls default styles, the HAPI
        /// language, automatic texts and media sources from it, so the vbCreate flags can take
        /// effect.
        /// </summary>
        internal cVEntry(int viILang, string vsVText, bool vbCreateAutoTextRigPuz = false, bool vbCreateAutoTextAudPho = false, bool vbCreateAutoTextPicVidTxt = false, bool vbOnlyIfExisting = false, cVF vVF = null,
                         int viInfoMx = -1, bool vbBlankLines = false, string vsHapiInitSum = "")
        {
            // viInfoMx: -1   look up in vsVText for the "<" symbols
            // ... otherwise  number of the InfoMx to be used
            mbBlankLines = vbBlankLines;
            // Without a cVF, or for language 0, the text is only parsed: default styles stay "0",
            // the HAPI language stays None, and the automatic-text flags and vbOnlyIfExisting are
            // ignored.
            if ((vVF == null || viILang == 0))
            {
                this.FromString(viILang, vsVText, false, false, false, null, null, false, null, viInfoMx, vbBlankLines);
                return;
            }

            // Style codes must be set before FromString, because the lines created while parsing
            // and the default separators built later read them through DefStySC.
            msDefStySCWrd = vVF.DefStySC(viILang, gM.nDefStyContext.Wrd);
            msDefStySCPhr = vVF.DefStySC(viILang, gM.nDefStyContext.Phr);
            msDefStySCAddInf = vVF.DefStySC(viILang, gM.nDefStyContext.AddInf);

            // The file's HAPI language for this language index is narrowed to a dialect based on
            // vsHapiInitSum. Only the Pho automatic text receives it.
            var eHapiLang = vVF.meHapiLangs[viILang];
            eHapiLang = cHapi.HapiLangDialect(eHapiLang, vsHapiInitSum);

            FromString(viILang, vsVText, vbCreateAutoTextRigPuz, vbCreateAutoTextAudPho, vbCreateAutoTextPicVidTxt,
                       vVF.AutoTexts(viILang), vVF.Stys, vbOnlyIfExisting, vVF.mMediaSources[viILang], viInfoMx, vbBlankLines, eHapiLang);
        }

        /// <summary>
        /// Parses a text written in the given version, with no styles, media or automatic texts.
        /// mbBlankLines keeps its default of false.
        /// </summary>
        internal cVEntry(int viLang, string vsVText, gM.nVersion veVersion)
        {
            FromString(viLang, vsVText, false, false, false, null, null, false, null, -1, false, gM.nHapiLang.None, veVersion);
        }

        /// <summary>
        /// Shared parser. It stores language, media and HAPI language, fills mVLins through
        /// cVData.ToVEntry, and only then applies InfoMx and automatic texts, because those steps
        /// iterate over the parsed lines.
        /// </summary>
        void FromString(int viILang, string vsVText, bool vbCreateAutoTextRigPuz = false, bool vbCreateAutoTextAudPho = false, bool vbCreateAutoTextPicVidTxt = false,
                        cAutoTexts vAutoTexts = null, cStys vStys = null, bool vbOnlyIfExisting = false, cMediaSources vMediaSources = null, int viInfoMx = -1,bool vbBlankLines = false,
			gM.nHapiLang veHapiLang = gM.nHapiLang.None, gM.nVersion veVersion = gM.nVersion.V6)
        {
            miILang = viILang;
            mMediaSources = vMediaSources;
            meHapiLang = veHapiLang;
            cVData.ToVEntry(this, vsVText);
            // A negative viInfoMx leaves the InfoMx strings exactly as parsed from the text.
            if ((viInfoMx >= 0))
            {
                // One marker character for the chosen InfoMx index. It is written once for each
                // info element of every gap and every line.
                char c_1 = cVP.InfoMxOfIndex(viInfoMx);
                // substitute InfoMx separator symbol with actual characters
                foreach (cVLin vLin in this.mVLins)
                {
                    foreach (cVGap vGap in vLin.mVGaps)
                        vGap.mVAdds.msInfoMx = new string(c_1,vGap.mVAdds.TypeInf.ElemCount);
                    // Example: a line with 3 info elements gets a line InfoMx of three copies of
                    // the marker character, so string length matches element count.
                    vLin.mVAdds.msInfoMx = new string(c_1,vLin.mVAdds.TypeInf.ElemCount);
                }
            }

            // Rig and Puz are always added as a pair. Neither receives media sources or the
            // only-if-existing flag.
            if ((vbCreateAutoTextRigPuz))
            {
                AddAutoText(vAutoTexts, cAutoText.nAutoType.Rig, vStys);
                AddAutoText(vAutoTexts, cAutoText.nAutoType.Puz, vStys);
            }

            // Aud and Pho are added together, and only Pho receives the HAPI language.
            if ((vbCreateAutoTextAudPho))
            {
                AddAutoText(vAutoTexts, cAutoText.nAutoType.Aud, vStys, vbOnlyIfExisting, vMediaSources);
                AddAutoText(vAutoTexts, cAutoText.nAutoType.Pho, vStys, vbOnlyIfExisting, vMediaSources, veHapiLang);
            }

            // Pic, Vid and Txt are each added only when the media sources for that type include a
            // media collection. This step needs vMediaSources to be non-null whenever the flag is
            // set.
            if ((vbCreateAutoTextPicVidTxt))
            {
                var ms = vMediaSources.SourcesOfType(gM.nMT.Pic);
                if (ms.HasSource(cMediaTypeSource.nType.MediaColl))
                    AddAutoText(vAutoTexts, cAutoText.nAutoType.Pic, vStys, vbOnlyIfExisting, vMediaSources);

                ms = vMediaSources.SourcesOfType(gM.nMT.Vid);
                if (ms.HasSource(cMediaTypeSource.nType.MediaColl))
                    AddAutoText(vAutoTexts, cAutoText.nAutoType.Vid, vStys, vbOnlyIfExisting, vMediaSources);

                ms = vMediaSources.SourcesOfType(gM.nMT.Txt);
                if (ms.HasSource(cMediaTypeSource.nType.MediaColl))
                    AddAutoText(vAutoTexts, cAutoText.nAutoType.Txt, vStys, vbOnlyIfExisting, vMediaSources);
            }
        }

        /// <summary>
        /// Disposes every line and then empties the list, so the lines must not be used through
        /// this entry afterwards.
        /// </summary>
        public void Dispose()
        {
            foreach (cVLin vVj in mVLins)
                vVj.Dispose();
            mVLins.Clear();
        }

        internal int LinCount
        {
            get { return mVLins.Count; }
        }
        /// <summary>
        /// Clamps an index into the range of existing lines. Example: with 5 lines, 7 becomes 4 and
        /// -2 becomes 0.
        /// </summary>
        internal int ValidLinIndex(int vjLin)
        {
            return gV.MinMaxInt(vjLin, 0, (mVLins.Count - 1));
        }

        /// <summary>
        /// Number of phrase lines, derived from the word/phrase split rather than counted.
        /// </summary>
        internal int PhrCount
        {
            get { return (mVLins.Count - miWrdCount); }
        }

        internal bool IsEmpty
        {
            get { return (mVLins.Count == 0); }
        }

        internal int IndexOf(cVLin vVLin)
        {
            return mVLins.IndexOf(vVLin);
        }

        internal bool IsLinIndexValid(int vjVLin)
        {
            return (vjVLin >= 0 && vjVLin < mVLins.Count);
        }

        /// <summary>
        /// Index-based test against the split only; it does not check that the index is within the
        /// list.
        /// </summary>
        internal bool LinIsWrd(int viIVLin)
        {
            bool result = false;
            result = (viIVLin < miWrdCount);
            return result;
        }
        /// <summary>
        /// A line that is not in this entry gives IndexOf -1, which is below any non-negative
        /// miWrdCount, so such a line is reported as a word.
        /// </summary>
        internal bool LinIsWrd(cVLin vVLin)
        {
            bool result = false;
            result = (this.IndexOf(vVLin) < miWrdCount);
            return result;
        }

        internal bool LinIsPhr(int viIVLin)
        {
            bool result = false;
            result = (viIVLin >= miWrdCount);
            return result;
        }
        /// <summary>
        /// A line that is not in this entry gives -1 and is therefore never reported as a phrase.
        /// </summary>
        internal bool LinIsPhr(cVLin vVLin)
        {
            bool result = false;
            result = (IndexOf(vVLin) >= miWrdCount);
            return result;
        }

        // V entry string without annotations
        internal string ToStringV(bool vbAllowSplit)
        {
            // With blank lines, the last line of each half is left out. Example: with 3 words and
            // 2 phrases, words 0 to 1 and phrase index 3 are written, and indices 2 and 4 are
            // skipped.
            int iExcessLinsAtEnd = mbBlankLines ? 1 : 0;
            var result = new System.Text.StringBuilder();

            if (miWrdCount > iExcessLinsAtEnd)
            {
                for (int j = 0; j <= miWrdCount - 1 - iExcessLinsAtEnd; j++)
                {
                    cVLin vVLin = mVLins[j];
                    // Empty lines contribute nothing to the output, so they do not survive a round
                    // trip through this string.
                    if (!vVLin.IsEmpty)
                    {
                        result.Append(vVLin.ToStringV(vbAllowSplit, false));
                    }
                }
            }
            // "{S" marks where phrases begin and is written just before the first non-empty
            // phrase. If every phrase line is empty, the output holds words only.
            if ((miWrdCount < mVLins.Count - iExcessLinsAtEnd))
            {
                // {S start symbol is only inserted if there is at least one non-empty Line after
                int jNonEmpty = 0;
                for (int j = miWrdCount; j <= mVLins.Count - 1 - iExcessLinsAtEnd; j++)
                {
                    var vVLin = this.mVLins[j];
                    if (!(vVLin.IsEmpty))
                    {
                        jNonEmpty++;
                        if (jNonEmpty == 1)
                            result.Append("{S");
                        result.Append(vVLin.ToStringV(vbAllowSplit, false));
                    }
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Adds a blank line to the end of its half. Unlike InsertEmptyLin, it sets no default
        /// separator and does not call RefreshLinNum, so the new line's number is stale until
        /// something renumbers.
        /// </summary>
        internal cVLin AddEmptyLin(bool vbPhr, cVLin.nType veType)
        {
            var result = new cVLin(this, veType, false, vbPhr);
            if (vbPhr)
            {
                mVLins.Add(result);
            } else
            {
                mVLins.Insert(miWrdCount, result);
                ++miWrdCount;
            }
            return result;
        }

        /// <summary>
        /// Appends a line to the end of its half and gives it a separator that follows the
        /// preceding lines.
        /// </summary>
        internal void AddEmptyLinWithDefaultSep(bool vbForPhr)
	{
            var eDefStyContext = vbForPhr ? gM.nDefStyContext.Phr : gM.nDefStyContext.Wrd;
            // i.e. next Wrd Sep is set to the active default Style (the one that the cursor is in)

            var sDefStySC = this.DefStySC(eDefStyContext, true); 

            // Phrases are appended at the very end and words at the end of the word half. miWrdCount is increased afterwards so that the separator logic
            // still sees the line as a word, because SetDefaultSepForVLin tests against
            // miWrdCount.
            int jInsertAt = vbForPhr ? mVLins.Count : miWrdCount;
            mVLins.Insert(jInsertAt, new cVLin(this, cVLin.nType.Normal, mbBlankLines, vbForPhr));
            SetDefaultSepForVLin(vbForPhr, jInsertAt, sDefStySC);

            if (!(vbForPhr))
                ++miWrdCount;

            // Renumbering happens only after miWrdCount includes the new word, so the word and
            // phrase counters restart at the correct index.
            RefreshLinNum();
        }

        /// <summary>
        /// Builds the separator for the line at vjIVLin from its predecessor. A phrase's rule
        /// depends on its offset from the first phrase, and a word's rule depends on its absolute
        /// index. After that, the first number found in the separator's text is raised by one; if
        /// there is no number and the previous word's separator creates a hanging indent, a lone
        /// letter is advanced instead.
        /// </summary>
        void SetDefaultSepForVLin(bool vbForPhr, int vjIVLin, string vsDefStySC)
        {
            cVBits vSepOfPrevLine = null;
            string sSepControlSumOfPrevLine = "";
            // This is the new line's own separator object, so every change below is made in place
            // on that line.
            cVBits vSep = this.mVLins[vjIVLin].mSep;
            // clear the to-be-inserted Sep just in case it is not empty, but should be according to the automatisms
            vSep.Clear();
            // Only the word branch can set this, copying it from the previous word. For phrases it
            // stays false, so phrase separators never get letter incrementing.
            bool bSepCreatesHangingIndent = false;

            if (vbForPhr)
            {
                // For the first phrase there is no previous phrase, so vSepOfPrevLine stays null.
                // Case 0 below is the only case that can happen then, and it does not read it.
                if ((vjIVLin > miWrdCount))
                {
                    vSepOfPrevLine = this.mVLins[vjIVLin - 1].mSep;
                    sSepControlSumOfPrevLine = vSepOfPrevLine.TextSum(cVBits.nControlStyle.ChrW);
                }
                switch (vjIVLin - miWrdCount)
                {
                    case 0:
                        {
                            // first new Phr
                            vSep.AddSpecial(cVBit.nSpecial.Par, vsDefStySC);
                            break;
                        }

                    case 1:
                        {
                            // Linefeed as previous Sep
                            if ((sSepControlSumOfPrevLine == "\r\n"))
                            {
                                vSep.AddSpecial(cVBit.nSpecial.Par, vsDefStySC);
                            } else
                            {
                                vSep.CopyFrom(vSepOfPrevLine);
                            }
                            break;
                        }

                    default:
                        {
                            // Copy ActualVLine from previous ActualVLine
                            vSep.CopyFrom(vSepOfPrevLine);
                            break;
                        }
                }
                
            } else
            {
                // forWrd
                bool bNeedsParForSecondLine = false;
                // The first word has no predecessor, so neither the numbered-list nor the
                // hanging-indent detection applies to it.
                if (vjIVLin > 0)
                {
                    cVLin vPrevLin = this.mVLins[vjIVLin - 1];
                    vSepOfPrevLine = vPrevLin.mSep;
                    sSepControlSumOfPrevLine = vSepOfPrevLine.TextSum(cVBits.nControlStyle.ChrW);
                    // A previous separator whose control text starts with a digit, such as "1) ",
                    // is treated as a numbered list.
                    bool bSepOfPrevLineBeginsWithListNum = gV.StrHasContent(sSepControlSumOfPrevLine) && char.IsDigit(sSepControlSumOfPrevLine[0]);
                    bool bSepOfPrevLineCreatesHangingIndent = vPrevLin.SepCreatesHangingIndent;
                    // A numbered or indented first separator that has no paragraph yet needs one
                    // in front of it on the second word. Example: first separator "1. " without
                    // Par gives the second word Par followed by a copy of "1. ", whose numeral the
                    // step below raises to 2.
                    bNeedsParForSecondLine = !vSepOfPrevLine.Contains(cVBit.nSpecial.Par) && (bSepOfPrevLineBeginsWithListNum || bSepOfPrevLineCreatesHangingIndent);
                    bSepCreatesHangingIndent = bSepOfPrevLineCreatesHangingIndent;
                }

                switch (vjIVLin)
                {
                    case 0:
                        {
                            // first new Wrd in this VEntry
                            break;
                        }

                    case 1:
                        {
                            // second new Wrd in this VEntry: take over the Separator that the first Wrd has ---
                            // IF 1st sep is empty  THEN - add ", " to the first Wrd
                            // IF 1st sep = Par     THEN - copy over
                            // IF 1st sep = "; "    THEN - copy over
                            // IF 1st sep = ", "    THEN - add ", " to the first Wrd
                            // IF 1st sep = " /"    THEN - copy over
                            // IF 1st sep starts a numbered or indented list without Par THEN - add Par and the 1st sep
                            if ((sSepControlSumOfPrevLine == ""))
                            {
                                vSep.AddOrAppendText(", ", vsDefStySC);
                            } else if ((!bNeedsParForSecondLine || string.IsNullOrEmpty(sSepControlSumOfPrevLine)))
                            {
                                vSep.CopyFrom(vSepOfPrevLine);
                            } else
                            {
                                vSep.AddSpecial(cVBit.nSpecial.Par, vsDefStySC);
                                vSep.Append(vSepOfPrevLine);
                            }
                            break;
                        }

                    default:
                        {
                            // Copy this.Form from previous Wrd
                            vSep.CopyFrom(vSepOfPrevLine);
                            break;
                        }
                }
            }

            // Reached for the first word (index 0), which keeps an empty separator.
            if ((vSep.IsEmpty)) return;

            // Only the first text bit that contains a digit is changed. Bits without digits are
            // passed over unless the letter rule below applies to them.
            foreach (cVBit vBit in vSep.mVBits)
            {
                if (vBit.IsText)
                {
                    var sText = vBit.msText;
                    for (int j = 0; j < sText.Length; j++)
                    {
                        if ((char.IsDigit(sText[j])))
                        {
                            // found a number sequence, e.g. "; 15)" - find its bounds and increase it
                            int jEndNum = j;
                            do
                            {
                                ++jEndNum;
                            } while (!((jEndNum >= sText.Length) || !char.IsDigit(sText[jEndNum])));
                            // If the digit run cannot be read as an int, which gives the
                            // int.MinValue default here, the text is left unchanged, but the
                            // method still returns.
                            int iNum = gV.DataInt(sText.Substring(j, jEndNum - j), int.MinValue);
                            if ((iNum != int.MinValue))
                                vBit.msText = sText.Substring(0, j) + gV.DataStr((iNum + 1)) + sText.Substring(jEndNum);
                            // Returns after the first run, so only one number is raised. Example:
                            // "2.3)" becomes "3.3)".
                            return;
                        }
                    }
                    // no number found
                    if ((bSepCreatesHangingIndent))
                    {
                        // do autoincrementation of letters
                        // find a letter that is a single letter, i.e. preceded and followed by a non-letter
                        for (int j = 0; j < sText.Length; j++)
                        {
                            if (char.IsLetter(sText[j]))
                            {
                                // A letter followed by another letter or a digit is part of a
                                // word. The search in this bit stops there, and the loop moves on
                                // to the next bit.
                                if (j + 1 < sText.Length && char.IsLetterOrDigit(sText[j + 1]))
                                    break;
                                char c = sText[j];
                                // 'z' and 'Z', and letters outside the ASCII ranges, are left as
                                // they are, and the method still returns. Example: " b) " becomes
                                // " c) ".
                                if ((c >= 'a' && c < 'z') || (c >= 'A' && c < 'Z'))
                                    vBit.msText = gV.StrReplaceMid(sText,j,(char)(c + 1));
                                return;
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Removes and disposes one line. If it was a word, miWrdCount is lowered, and line numbers
        /// are refreshed. An out-of-range index is reported through gM.UnexpectedCase before the
        /// removal is attempted.
        /// </summary>
        internal void DeleteVLin(int vjDeleteAt)
        {
            if (!IsLinIndexValid(vjDeleteAt))
                gM.UnexpectedCase();
            this.mVLins[vjDeleteAt].Dispose();
            this.mVLins.RemoveAt(vjDeleteAt);
            if ((vjDeleteAt < miWrdCount))
                --miWrdCount;

            // When the first word is deleted, the word that moves to index 0 loses a separator
            // that is only ", ", "; " or " / ". This matches the empty separator that
            // SetDefaultSepForVLin gives to a first word.
            if ((vjDeleteAt == 0 && miWrdCount > 0))
            {
                // remove the separator from the new Wrd
                var sPunc = this.mVLins[0].mSep.TextSum(cVBits.nControlStyle.DispReplacements);
                if ((sPunc == ", " || sPunc == "; " || sPunc == " / "))
                    this.mVLins[0].mSep.Clear();
            }

            RefreshLinNum();
        }

        /// <summary>
        /// Deletes words from the end of the word half, one by one through DeleteVLin, so numbering
        /// and the first-word separator rule are applied on each step.
        /// </summary>
        internal void DeleteWrds()
        {
            if ((mbBlankLines))
            {
                // With blank lines, the trailing blank word line is kept: the line just before it
                // is removed repeatedly until only that line remains.
                while ((miWrdCount > 1))
                    DeleteVLin((miWrdCount - 2));
            }
            else
            {
                // no blank lines
                while ((miWrdCount > 0))
                {
                    DeleteVLin((miWrdCount - 1));
                }
            }
        }

        /// <summary>
        /// Removes phrases from the end of the list. Unlike DeleteWrds, it does not keep a trailing
        /// blank line and does not renumber; miWrdCount needs no change.
        /// </summary>
        internal void DeletePhrs()
        {
            while ((mVLins.Count > miWrdCount))
            {
                this.mVLins[(mVLins.Count - 1)].Dispose();
                this.mVLins.RemoveAt((mVLins.Count - 1));
            }
        }

        /// <summary>
        /// Inserts a new empty line at a given position in its half, then derives its separator
        /// from the preceding lines.
        /// </summary>
        internal cVLin InsertEmptyLin(bool vbForPhr, int vjInsertAt, cVLin.nType veType = cVLin.nType.Normal)
        {
            // this InsertEmptyLine has the purpose of inserting a new VLin in a normal way,
            // i.e. by automatically setting the Separator according to the preceding Lins

            cVLin result = new cVLin(this, veType, mbBlankLines, vbForPhr);
            // The line must already be in place before SetDefaultSepForVLin runs, because that
            // method reads mVLins at vjInsertAt and the line before it.
            this.InsertVLin(vbForPhr, vjInsertAt, result);

            var eDefStyContext = vbForPhr ? gM.nDefStyContext.Phr : gM.nDefStyContext.Wrd;
            // i.e. next Wrd Sep is set to the active default Style (the one that the cursor is in)

            var sDefStySC = this.DefStySC(eDefStyContext, true);

            // finally set the appropriate default separator
            this.SetDefaultSepForVLin(vbForPhr, vjInsertAt, sDefStySC);

            return result;
        }

    /// <summary>
    /// Wraps the given separator and content, or empty ones when null, in a new line and inserts it
    /// with the split checks below.
    /// </summary>
    private cVLin InsertVLin(bool vbForPhr, int viInsertAt, cVLin.nType veType, cVBits vSep, cVBits vCont)
    {
        if (vSep == null) vSep = new cVBits();

        if (vCont == null) vCont = new cVBits();

        var vNewVLin = new cVLin(this, veType, vSep, vCont, mbBlankLines, vbForPhr);
        this.InsertVLin(vbForPhr, viInsertAt, vNewVLin);
        return vNewVLin;
    }
    /// <summary>
    /// Low-level insert: it asserts the position, adjusts the word count and renumbers, but sets no
    /// separator.
    /// </summary>
    private void InsertVLin(bool vbForPhr, int vjInsertAt, cVLin vNewVLin)
    {
        gM.AssertTrue(vjInsertAt <= mVLins.Count);
        // Words may go anywhere from 0 to miWrdCount, and phrases anywhere from miWrdCount to the
        // end. Index miWrdCount is valid for both, and vbForPhr decides the half. Example: with 2
        // words and 1 phrase, inserting at 2 as a word makes it the third word, and as a phrase it
        // becomes the first phrase.
        gM.AssertTrue(vbForPhr ? vjInsertAt >= miWrdCount : vjInsertAt <= miWrdCount);

        mVLins.Insert(vjInsertAt, vNewVLin);

        if (!(vbForPhr))
            ++miWrdCount;

        RefreshLinNum();
    }

        /// <summary>
        /// Serializes every InfoMx string in a fixed order: for each line, each gap's string
        /// followed by "$", then the line's own string followed by "$". Example: a line with two
        /// gaps contributes "a$b$c$".
        /// </summary>
        internal string InfoMx
        {
            get
            {
                var result = new System.Text.StringBuilder();
                foreach (cVLin vVt in this.mVLins)
                {
                    foreach (cVGap vGap in vVt.mVGaps)
                        result.Append(vGap.mVAdds.msInfoMx).Append("$");
                    result.Append(vVt.mVAdds.msInfoMx).Append("$");
                }
                return result.ToString();
            }
            
            // Reads the "$"-separated parts back in the same gap-then-line order as the getter.
            // The value must therefore come from an entry with the same lines and gaps.
            set
            {
                var TSs = new gV.cSplit(value, '$');
                foreach (cVLin vVt in this.mVLins)
                {
                    foreach (cVGap vGap in vVt.mVGaps)
                        vGap.mVAdds.msInfoMx = TSs.NextStr();
                    vVt.mVAdds.msInfoMx = TSs.NextStr();
                }
            }
        }

        /// <summary>
        /// Turns pending info markers ('1' or '2') in InfoMx strings into '3'. In display-all mode
        /// every marker is changed. Otherwise only the first marker is changed, searching first the
        /// phrase line numbered viVisiblePhrCount (when it is above zero), then the word lines,
        /// then the phrase lines.
        /// </summary>
        internal void DisplayInfo(bool vbDisplayAll, int viVisiblePhrCount)
	    {
            if (mVLins.Count == 0)
                return;

            int iDisplayLinNum = 0;

            // > 0: display this line only, if visible
            // = -1: display WrdLines
            // = -2: display PhrLines

            if ((!vbDisplayAll))
            {
                if ((viVisiblePhrCount > 0))
                {
                    iDisplayLinNum = viVisiblePhrCount;
                }  
                else
                {
                    iDisplayLinNum = -1;
                }
            }

            // we start with the highest line that should be displayed
            // if no markers were found, for example because the selected line was empty, already show the next line
            cBoxedBoolean vFound = new cBoxedBoolean();
            vFound.mbValue = false;

            // Each pass scans the lines in the current mode. If nothing was found, the mode falls
            // back from a single phrase (a positive number) to words (-1) to phrases (-2), and the
            // loop stops after the phrase pass.
            while (true)
            {
                // loop over all lines
                for (int j = 0; j < mVLins.Count; j++)
                {
                    var vVLin = mVLins[j];

                    // infocontainer with line is visible
                    if ((viVisiblePhrCount >= 0 && j >= miWrdCount && viVisiblePhrCount < vVLin.Num))
                        continue;

                    // wrd line, phr line or the line with the number iDisplayLinNum
                    if ((!vbDisplayAll && (iDisplayLinNum != -2) && !((iDisplayLinNum == -1 && j < miWrdCount) || (iDisplayLinNum > 0 && j >= miWrdCount && iDisplayLinNum == vVLin.Num))))
                        continue;

                    foreach (cVGap vGap in vVLin.mVGaps)
                    {
                        // pass-by with infocontainer, if not vbDisplayAll and something has already been submitted
                        if ((!(vbDisplayAll || !vFound.mbValue)))
                            continue;

                        // handle container at the beginning of each Gap
                        vGap.mVAdds.msInfoMx = DisplayInfoSReplace(vGap.mVAdds.msInfoMx, vbDisplayAll, vFound);
                    }

                    // pass-by with infocontainer, if not vbDisplayAll and something has already been submitted
                    if ((!(vbDisplayAll || !vFound.mbValue)))
                        continue;

                    // handle the container at the end of this line
                    vVLin.mVAdds.msInfoMx = DisplayInfoSReplace(vVLin.mVAdds.msInfoMx, vbDisplayAll, vFound);

                    // exit at first match in all line except for the Dis = All mode
                    if (!vbDisplayAll && vFound.mbValue)
                        break;
                }

                // Display-all mode always needs a single pass, and a successful find ends the
                // search.
                if (vbDisplayAll || vFound.mbValue)
                    break;

                // nothing found - continue to look for others
                if (iDisplayLinNum > 0)
                {
                    iDisplayLinNum = -1;
                    // wrd mode
                }  
                else
                {
                    // Mode -2 has already scanned the phrases, so there is nothing left to fall
                    // back to.
                    if (iDisplayLinNum != -1)
                        break;
                    iDisplayLinNum = -2;
                    // phr mode
                }
            }
        }

        /// <summary>
        /// Replaces the earliest '1' or '2' in vsInfoMx with '3'. In display-all mode it repeats
        /// until no '1' or '2' remains. Example: "0213" becomes "0313", or "0333" in display-all
        /// mode.
        /// </summary>
        static string DisplayInfoSReplace(string vsInfoMx, bool vbDisplayAll, cBoxedBoolean vFound)
        {
            // look for everything from the beginning for 1/2
            int j = -1;
            do 
            {
                int k1 = vsInfoMx.IndexOf('1', j + 1);
                // look for 1
                j = vsInfoMx.IndexOf('2', j + 1);
                // look for 2
                if ((j < 0 || (k1 >= 0 && k1 < j)))
                        // look for the nearest in the new line / Gap
                        j = k1;

                if ((j >= 0))
                {
                    // found an InfoMx
                    vsInfoMx = gV.StrReplaceMid(vsInfoMx, j, '3');
                    // this InfoMx contains emphasized or normal Info, so remember this
                    vFound.mbValue = true;
                    if ((!vbDisplayAll))
                        break;
                }
            } while (j >= 0);

            return vsInfoMx;

        }

        /// <summary>
        /// Builds one matrix character per line. Normal and Form lines take the next character of
        /// vsWrdMx (for words) or vsPhrMx (for phrases), and every other line gets '0'. The result
        /// length always equals the line count.
        /// </summary>
        internal string TransMatrix(string vsWrdMx, string vsPhrMx)
        {
            // Normal / Form lines take the next matrix character, all others get '0'
            var result = new System.Text.StringBuilder(mVLins.Count);
            int jWrdMx = 0;
            for (int j = 0; j < miWrdCount; j++)
            {
                // When the matrix is shorter than the numbered lines, the copying stops here and
                // the remaining word positions are filled with '0' below. Example: word types
                // Normal, Comment, Normal with "12" give "102", and with "1" give "100".
                if (jWrdMx >= vsWrdMx.Length)
                {
                    break;
                }
                var eType = mVLins[j].meType;
                if (eType == cVLin.nType.Normal || (eType == cVLin.nType.Form))
                {
                    result.Append(vsWrdMx[jWrdMx]);
                    jWrdMx++;
                } 
                else
                {
                    result.Append('0');
                }
            }

            // if the Wrds changed, fill emptiness with '0'
            if (result.Length < miWrdCount)
                result.Append('0', (miWrdCount - result.Length));

            jWrdMx = 0;
            // The phrase half uses its own matrix, indexed from 0 again.
            for (int j = miWrdCount; j < mVLins.Count; j++)
            {
                if (jWrdMx >= vsPhrMx.Length)
                {
                    break;
                }
                var eType = mVLins[j].meType;
                if (eType == cVLin.nType.Normal || (eType == cVLin.nType.Form))
                {
                    result.Append(vsPhrMx[jWrdMx]);
                    jWrdMx++;
                } 
                else
                {
                    result.Append('0');
                }
            }

            // if the Phrs changed, fill emptiness with '0'
            if (result.Length < mVLins.Count)
                result.Append('0', (mVLins.Count - result.Length));

            return result.ToString();
        }

        /// <summary>
        /// Numbers Normal and Form lines from 1 within each half. Every other line takes the number
        /// of the nearest numbered line above it in the same half, or 0. Example: words Comment,
        /// Normal, Comment, Normal get 0, 1, 1, 2.
        /// </summary>
        internal void RefreshLinNum()
        {
            int jNumCount = 0;

            for (int j = 0; j < mVLins.Count; j++)
            {
                var vVLin = this.mVLins[j];
                // The counter restarts at the first phrase, so phrase numbers are independent of
                // the word count.
                if ((j == miWrdCount))
                    // restart counting, i.e. for the second half of the phrases
                    jNumCount = 0;
                switch (vVLin.meType)
                {
                    case cVLin.nType.Normal:
                    case cVLin.nType.Form:
                        {
                            jNumCount++;
                            break;
                        }

                    case cVLin.nType.Comment:
                        {
                            // The type change is permanent. A Comment before the first numbered
                            // line of its half becomes a GeneralComment, and later renumbering
                            // does not turn it back.
                            if ((jNumCount == 0))
                            {
                                // a comment before any numbered line becomes a general comment
                                vVLin.meType = cVLin.nType.GeneralComment;
                            }
                            break;
                        }
                }
                vVLin.miNum = jNumCount;
            }
        }


        /// <summary>
        /// Forwards to every line, words and phrases alike. vMediaSources and veHapiLang are used
        /// only by the automatic types that need them.
        /// </summary>
        internal void AddAutoText(cAutoTexts vAutoTexts, cAutoText.nAutoType veAutoTextType, cStys vStys, bool vbOnlyIfExisting = false, cMediaSources vMediaSources = null, gM.nHapiLang veHapiLang = gM.nHapiLang.None)
        {
            foreach (var vVLin in this.mVLins)
                vVLin.AddAutoText(vAutoTexts, veAutoTextType, vStys, vbOnlyIfExisting, vMediaSources, veHapiLang);
        }

        internal void DelAutoText(cAutoTexts vAutoTexts, cAutoText.nAutoType veAutoTextType, cStys vStys)
        {
            foreach (var vVLin in this.mVLins)
                vVLin.DelAutoText(vAutoTexts, veAutoTextType, vStys);
        }

        internal void DelAdds()
        {
            foreach (var vVLin in this.mVLins)
                vVLin.DelAdds();
        }

        internal void DelMeds()
        {
            foreach (var vVLin in this.mVLins)
                vVLin.DelMeds();
        }
        internal void DelMedType(gM.nMT veMedType, Dictionary<string,string> vTransformHomographs = null)
        {
            foreach (var vVLin in this.mVLins)
                vVLin.DelMedType(veMedType, vTransformHomographs);
        }


        /// <summary>
        /// Resolves a signature to a media list by walking line, then gap, then additional-info
        /// type, then element. It returns null for a null signature, an invalid line, or an invalid
        /// element index.
        /// </summary>
        internal cVMeds VMedsOfSignature(cVMedsSignature vSignature)
        {
            cVLin vVLin_1 = null;
            cVAddType vVAddType_1 = null;
            cVMeds result = null;

            if ((vSignature == null))
                return null;
	
            if (!(this.IsLinIndexValid(vSignature.mjIVLin)))
                return null;

            vVLin_1 = this.mVLins[vSignature.mjIVLin];

            // An invalid gap index does not fail: the lookup falls back to the line itself.
            if (vVLin_1.IsGapIndexValid(vSignature.mjIVGap))
            {
                var vVGap_1 = vVLin_1.mVGaps[vSignature.mjIVGap];
                // Add type None selects the media attached directly to the gap, or to the line.
                if (vSignature.meIVAddType == gM.nAddType.None)
                {
                    result = vVGap_1.mVMeds;
                }
                else
                {
                    vVAddType_1 = vVGap_1.mVAdds.Type(vSignature.meIVAddType);
                }
            }
            else if (vSignature.meIVAddType == gM.nAddType.None)
            {
                result = vVLin_1.mVMeds;
            }
            else
            {
                vVAddType_1 = vVLin_1.mVAdds.Type(vSignature.meIVAddType);
            }

            // When a type was selected, its element's media is returned only if the element index
            // is valid; otherwise result stays null.
            if ((vVAddType_1 != null) && vVAddType_1.IsValidElemIndex(vSignature.mjIVAddElem))
            {
                result = vVAddType_1.mElems[vSignature.mjIVAddElem].mVMeds;
            }
            return result;
        }

        /// <summary>
        /// Returns the line referred to by the fill-in, or null when its index is outside the list.
        /// </summary>
        internal cVLin VLinOfFillIn(cFillIn vFillIn)
        {
            if (!this.IsLinIndexValid(vFillIn.mjIVLin))
                return null;
            return this.mVLins[vFillIn.mjIVLin];
        }

        internal cVLin FirstVLin
        {
            get
            {
                if ((mVLins.Count > 0))
                {
                    return mVLins[0];
                } else
                {
                    return null;
                }
            }
        }

        internal cVLin FirstVLinOfWrd
        {
            get
            {
                if (miWrdCount > 0)
                {
                    return mVLins[0];
                } else
                {
                    return null;
                }
            }
        }

        internal cVLin FirstVLinOfPhr
        {
            get
            {
                if (mVLins.Count > miWrdCount)
                {
                    return mVLins[miWrdCount];
                } else
                {
                    return null;
                }
            }
        }

        internal cVLin LastVLin
        {
            get
            {
                if (mVLins.Count > 0)
                {
                    return mVLins[mVLins.Count - 1];
                }  
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Walks back from the last word over lines that are empty or hold only spaces, and returns
        /// the first line of that trailing run. Example: words A, "", " " return the "" line, while
        /// A, B return B.
        /// </summary>
        internal cVLin LastEmptyVLinOfWrd
        {
            get
            {
                cVLin result = null;
                if (miWrdCount <= 0)
                {
                    result = null;
                    return result;
                }

                // A single word line is returned whether or not it is empty.
                if ((miWrdCount == 1))
                {
                    result = mVLins[0];
                    return result;
                }
                result = mVLins[miWrdCount - 1];
                for (int j = miWrdCount - 1; j >= 0; j--)
                {
                    var vLin = this.mVLins[j];
                    if ((!(vLin.IsEmptyOrSpaceOnly)))
                        break;

                    result = mVLins[j];
                }
                return result;
            }
        }

        internal cVLin LastVLinOfWrd()
        {
            if (miWrdCount <= 0)
            {
                return null;
            }
            else
            {
                return mVLins[miWrdCount - 1];
            }
        }
        /// <summary>
        /// Searches the word half from its end and returns the last line of the given type, or null
        /// when there is none.
        /// </summary>
        internal cVLin LastVLinOfWrd(cVLin.nType veType)
        {
            if (miWrdCount <= 0)
            {
                return null;
            }

            for (int j = miWrdCount - 1; j >= 0; j--)
            {
                if (mVLins[j].meType == veType)
                {
                    return mVLins[j];
                }
            }
            return null;
        }

        internal cVLin LastVLinOfPhr()
        {
            if (mVLins.Count <= miWrdCount)
            {
                return null;
            }
            else
            {
                return mVLins[mVLins.Count - 1];
            }
        }

        /// <summary>
        /// Searches the phrase half from its end and returns the last line of the given type, or
        /// null when there is none.
        /// </summary>
        internal cVLin LastVLinOfPhr(cVLin.nType veType)
        {
            if (miWrdCount >= mVLins.Count)
                return null;

            for (int j = mVLins.Count - 1; j >= miWrdCount; j--)
            {
                if ((mVLins[j].meType == veType))
                    return mVLins[j];
            }
            return null;
        }

        /// <summary>
        /// Highest word number, read from the last word line, which RefreshLinNum has numbered.
        /// With blank lines, the trailing blank line is discounted by subtracting one. Example: 3
        /// words plus the blank line, numbered 4, give 3.
        /// </summary>
        internal int WrdNumMax
        {
            get
            {
                if (miWrdCount == 0)
                    return 0;

                if ((mbBlankLines))
                {
                    return mVLins[(miWrdCount - 1)].Num - 1;
                } else
                {
                    return mVLins[(miWrdCount - 1)].Num;
                }
            }
        }

        /// <summary>
        /// Same as WrdNumMax for the phrase half, which is numbered separately from 1.
        /// </summary>
        internal int PhrNumMax
        {
            get
            {
                if ((mVLins.Count == miWrdCount))
                    return 0;

                if ((mbBlankLines))
                {
                    return mVLins[mVLins.Count - 1].Num - 1;
                } else
                {
                    return mVLins[mVLins.Count - 1].Num;
                }
            }
        }

        /// <summary>
        /// Hashes two entries together: all word texts of the first entry, then all word texts of
        /// the second, then the phrases interleaved pair by pair. The argument order is part of the
        /// hashed string.
        /// </summary>
        internal static long Hash(cVEntry vVEntry1, cVEntry vVEntry2)
        {
            // Slot 0 is unused, so the loops can address the entries as 1 and 2.
            cVEntry[] VEntrys = new cVEntry[3];

            VEntrys[1] = vVEntry1;
            VEntrys[2] = vVEntry2;

            var result = new StringBuilder();

            for (int j = 1; j <= 2; j++)
            {
                var VEntry = VEntrys[j];
                for (int k = 0; k < VEntry.miWrdCount; k++)
                    result.Append(VEntry.mVLins[k].HashText);
            }

            int k2;
            // Runs until both phrase halves are exhausted, and the shorter one simply stops
            // contributing. Example: phrases P, Q and R give "PRQ".
            for (k2 = 0; vVEntry1.miWrdCount + k2 < vVEntry1.LinCount || vVEntry2.miWrdCount + k2 < vVEntry2.LinCount; k2++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    var VEntry = VEntrys[j];
                    if (VEntry.miWrdCount + k2 < VEntry.LinCount)
                        result.Append(VEntry.mVLins[VEntry.miWrdCount + k2].HashText);
                }
            }

            return gV.GetInt64HashFromString(result.ToString());
        }

        /// <summary>
        /// Returns the stored style code for a context. An unknown context is reported and falls
        /// back to the word code.
        /// </summary>
        internal string DefStySC(gM.nDefStyContext veContext, bool vbForMain)
        {
            switch (veContext)
            {
                case gM.nDefStyContext.Wrd:
                    return msDefStySCWrd;

                case gM.nDefStyContext.Phr:
                    return msDefStySCPhr;

                case gM.nDefStyContext.AddInf:
                    return msDefStySCAddInf;

                default:
                    gM.UnexpectedCase();
                    return msDefStySCWrd;
            }
        }

        // extract phrases from this
        internal string[] ToLemmaList_DEV(cAutoTexts vAutoTexts, cStys vStys)
        {
            List<string> result = new List<string>();

            // build the Vok lemma keywords from the actual data
            for (int j = 0; j < miWrdCount; j++)
            {
                cVLin vVLin = mVLins[j];
                switch (vVLin.meType)
                {
                    case cVLin.nType.Normal:
                    case cVLin.nType.Form:
                        break;
                    case cVLin.nType.Comment:
                        continue;
                    case cVLin.nType.GeneralComment:
                        continue;
                    // Line types other than the four listed are reported but still processed as if
                    // they were normal lines.
                    default:
                        gM.UnexpectedCase();
                        break;
                }

                string sFullText = vAutoTexts.AutoText(vVLin.IsPhr, gM.nMT.Aud).ResultMed(vVLin, vStys);

                if ((!string.IsNullOrEmpty(sFullText)))
                {
                    result.Add(sFullText);

                    var sfullText2 = sFullText;
			        // The Aud text is wrapped into a one-bit separator in the line's default style
			        // so the Puz automatic text can be computed from it.
			        var vSep = new VEntry.cVBits();
			        vSep.AddOrAppendText(sfullText2, DefStySC(vVLin.DefStyContext, true));
			        VEntry.cVBits[] vsPuz = vAutoTexts.AutoText(vVLin.IsPhr, cAutoText.nAutoType.Puz).ResultsRigOrPuz(vSep, vStys);
			        if (vsPuz != null && vsPuz.Length > 0)
			        {
				        sFullText = vsPuz[0].TextSum(VEntry.cVBits.nControlStyle.Ignore);
				        if (sFullText != sfullText2)
					        result.Add(sFullText);
			        }

                }
            }

            return result.ToArray();
	    }

        // return whether anything at all has been bolded
        internal bool StyBoldForKeywords(cStys vStys, string[] vsAutoTextRigPrefix, cStys.cStyIndInfo vStyIndInfo, bool vbMayInsertSort = true)
        {
            bool bResult = false;
            for (int j = 0; j < miWrdCount; j++)
            {
                var vVLin = this.mVLins[j];
                if ((vVLin.StyBoldForKeyword(vStys, vsAutoTextRigPrefix, vStyIndInfo, vbMayInsertSort)))
                    bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Builds lemma keys from word lines that are not comments: each line's LemmaCore, plus the
        /// plural form from the first info element. Any extra keys are appended at the end.
        /// </summary>
        internal string[] ExtractLemmaCore(cVF vVF, string[] vsExtraKeys = null)
        {
            var vLang = vVF.Lang(miILang);
            var cLearning = vLang.IsoLang;
            var sresult = new System.Collections.Generic.List<string>();
            // build the Vok lemma keywords from the actual data
            for (int j = 0; j < miWrdCount; j++)
            {
                var vVLin = this.mVLins[j];
                if (!(vVLin.meType == cVLin.nType.Comment || vVLin.meType == cVLin.nType.GeneralComment))
                {
                    string Std = vVLin.LemmaCore(vVF);
                    if (gV.StrHasContent(Std))
                        sresult.Add(Std);

                    if (vVLin.mVAdds.HasInf)
                    {
                        Std = vVLin.mVAdds.TypeInf.FirstElem.mCont.TextSum(cVBits.nControlStyle.Ignore);
                        // Non-breaking spaces are normalized first, so "Plural:" followed by a
                        // non-breaking space still matches the prefix.
                        Std = gV.SReplace(Std,'\u00A0', ' ');
                        if ((gV.StrBeginsWithT(Std, "Plural: ")))
                        {
                            // allow learning words via the plural form
                            Std = gV.NoPrefixT(Std, "Plural: ");
                            Std = cVLin.LemmaCoreRemoveWords(Std, cLearning);
                            if (gV.StrHasContent(Std))
                                sresult.Add(Std);
                        }
                    }
                }
            }
            if (vsExtraKeys != null && vsExtraKeys.Length > 0)
            {
                foreach (string s in vsExtraKeys)
                {
                    if (gV.StrHasContent(s))
                        sresult.Add(s);
                }
            }
            return sresult.ToArray();
        }

        /// <summary>
        /// Tries to guess gaps in the phrase lines only, using the minimum certainty mapped from
        /// veRequiredCertainty. It returns true if any line reported a guess.
        /// </summary>
        internal bool GuessGaps(cVF vVF, string[] vsKeys,cGapGuessing.nCertainty veRequiredCertainty, cSpelling vSpelling = null,
            cGapGuessingLine[] vResultLine = null, cGapGuessingStats vStats = null)
        {
            double dblCerMin = 0;

            switch (veRequiredCertainty)
            {
                case cGapGuessing.nCertainty.Low:
                    // Thresholds: Low 45, Medium 60, High 80. An unknown value is reported and
                    // leaves the threshold at 0.
                    dblCerMin = 45;
                    break;
                case cGapGuessing.nCertainty.Medium:
                    dblCerMin = 60;
                    break;
                case cGapGuessing.nCertainty.High:
                    dblCerMin = 80;
                    break;
                default:
                    gM.UnexpectedCase();
                    break;
            }

            // Without keys there is nothing to match, so the method returns before touching vVF.
            if ((vsKeys == null || vsKeys.Length == 0))
                return false;

            var vLang = vVF.Lang(miILang);
            var cLearning = vLang.IsoLang;

            // One spelling object is created here when none is given, and every phrase line shares
            // it.
            if ((vSpelling == null))
                vSpelling = new cSpelling();

            bool bResult = false;

            for (int j = miWrdCount; j < mVLins.Count; j++)
            {
                if ((mVLins[j].GuessGaps(vVF, cLearning, vSpelling, dblCerMin, vsKeys, vStats, vResultLine)))
                    bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Converts data read from the older format. Form words become Normal, and for two
        /// languages their content or info elements are cleaned up.
        /// </summary>
        internal void CorrectGruWo2009()
        {
            bool bFrom2008to2009ChangeEncountered = false;
            for (int jWo = 0; jWo < miWrdCount; jWo++)
            {
                var vWo = this.mVLins[jWo];
                if ((vWo.meType == cVLin.nType.Form))
                {
                    bFrom2008to2009ChangeEncountered = true;
                    vWo.meType = cVLin.nType.Normal;
                }
            }

            // the conversion 2008.01 -> 2009.01 tried to concatenate multiple <pr> elements
            // into one <pr> element; one resulting one gets converted to an InfoContainer above
            // with several syb=lpict elements; however, they have not been summed up
            // fix that here
            if ((bFrom2008to2009ChangeEncountered && (miILang == 1)) && miWrdCount > 1)
            {
                var vDestType = this.mVLins[miWrdCount - 1].mVAdds.TypeInf;
                for (int jWo = 0; jWo <= miWrdCount - 2; jWo++)
                {
                    var vSrcLin = this.mVLins[jWo];
                    if (vSrcLin.mVAdds.HasInf)
                    {
                        var vSrcType = vSrcLin.mVAdds.TypeInf;
                        // Taking the first element and deleting it on each pass keeps the original
                        // order. Example: source elements A, B are appended as A, then B.
                        while ((vSrcType.HasElem))
                        {
                            var vSrcElem = vSrcType.FirstElem;
                            vDestType.AddElem(new cVBits(vSrcElem.mSep), new cVBits(vSrcElem.mCont));
                            vSrcType.DeleteVElem(0);
                        }
                    }
                }
            }

            // For language 2, each word's content drops a trailing " n pl" bit and then a trailing
            // " n" bit. Any bit that starts with " n " is shortened to start with a single space.
            if ((miILang == 2))
            {
                for (int jWo = 0; jWo < miWrdCount; jWo++)
                {
                    var vWoCont = this.mVLins[jWo].mCont;
                    // first delete " n pl" at the end
                    var vLastBit = vWoCont.LastBit;
                    if (vLastBit != null && vLastBit.TextMatches(" n pl","k"))
                    {
                        vWoCont.RemoveLastBit();
                    }

                    // delete " n" at the end
                    vLastBit = vWoCont.LastBit;
                    if ((vLastBit != null && vLastBit.TextMatches(" n","k")))
                    {
                        vWoCont.RemoveLastBit();
                    }

                    // replace " n " at the start with a space
                    foreach (var vWoBit in vWoCont.mVBits)
                    {
                        if (vWoBit.TextBeginsWithB(" n ","k"))
                        {
                            vWoBit.msText = " " + vWoBit.msText.Substring(" n ".Length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trims leading and trailing whitespace from each line's content and from each info
        /// element of that line. The result records whether anything was trimmed and whether a
        /// trimmed space had no separator to take its place.
        /// </summary>
        internal cTrimResult Trim()
        {
            cTrimResult result = new cTrimResult(false, false);
            for (int j = 0; j < mVLins.Count; j++)
            {
                var vLin = mVLins[j];
                bool bIsLast = (j == mVLins.Count - 1);
                // The last line overall has no following separator, so its right trim is never
                // checked for a collision.
                var vNextLinSep = bIsLast ? null : mVLins[j + 1].mSep;
                TrimLine(vLin.mCont, (j == 0), bIsLast, vLin.mSep, vNextLinSep, result);

                // check all addinf elements
                var vAdd = vLin.mVAdds.TypeInf;
                for (int jGap = 0; jGap < vAdd.ElemCount; jGap++)
                {
                    var vGap = vAdd.mElems[jGap];
                    bool bIsLastGap = (jGap == vAdd.ElemCount - 1);
                    var vNextGapSep = bIsLastGap ? null : vAdd.mElems[jGap + 1].mSep;
                    // Info elements form their own sequence: the first element and the last
                    // element are judged within the element list, not by the line's position.
                    TrimLine(vGap.mCont, (jGap == 0), bIsLastGap, vGap.mSep, vNextGapSep, result);
                }
            }
            return result;
        }

        void TrimLine(cVBits vCont, bool vbIsFirst, bool vbIsLast, cVBits vSep, cVBits vNextSep, cTrimResult vTrimResult)
        {
            // The first separator's leading whitespace is trimmed with no collision check, because
            // nothing comes before it.
            if (vbIsFirst && !vSep.IsEmpty && vSep.FirstBit.TextLTrim() > 0)
            {
                vTrimResult.mbChanged = true; // ignore collisions here
            }

            if (!vCont.IsEmpty)
            {
                if (vCont.FirstBit.TextLTrim() > 0)
                {
                    vTrimResult.mbChanged = true;
                    // A trimmed leading space of a later item collides when the separator in front
                    // of it does not itself provide a break.
                    if (!vbIsFirst && TrimLeftCollision(vSep))
                        vTrimResult.mbCollision = true;
                }

                if (vCont.LastBit.TextRTrim() > 0)
                {
                    vTrimResult.mbChanged = true;
                    // A trimmed trailing space collides when the next separator does not start
                    // with a suitable character.
                    if (!vbIsLast && TrimRightCollision(vNextSep))
                        vTrimResult.mbCollision = true;
                }
            }
        }

        /// <summary>
        /// Decides whether removing whitespace at the start of a content collides with the
        /// separator before it. An empty separator gives a collision. Par, Lf and Tab, or a
        /// separator ending in a space or "(", give none. Example: "; " is fine, while "-"
        /// collides.
        /// </summary>
        static bool TrimLeftCollision(cVBits vSep)
        {
            // don't cut spaces that have an important function in the V entry context
            if (vSep.IsEmpty)
                return true;

            else if (vSep.Contains(cVBit.nSpecial.Par))
                return false;

            else if (vSep.Contains(cVBit.nSpecial.Lf))
                return false;

            else if (vSep.Contains(cVBit.nSpecial.Tab))
                return false;

            var sSepChrW = vSep.TextSum(cVBits.nControlStyle.DispReplacements);
            if (gV.StrEndsWithB(sSepChrW, ' ') || gV.StrEndsWithB(sSepChrW, '('))
                return false;

            return true;
        }

        /// <summary>
        /// Decides whether removing whitespace at the end of a content collides with the separator
        /// after it. Empty separators collide. Par, Lf and Tab are fine, as is a separator starting
        /// with a space or one of ) , / : ;. Example: ", " is fine, while "-" collides.
        /// </summary>
        static bool TrimRightCollision(cVBits vSep)
        {
            // don't cut spaces that have an important function in the V entry context
            if (vSep.IsEmpty)
                return true;

            else if (vSep.Contains(cVBit.nSpecial.Par))
                return false;

            else if (vSep.Contains(cVBit.nSpecial.Lf))
                return false;

            else if (vSep.Contains(cVBit.nSpecial.Tab))
                return false;

            var sSepChrW = vSep.TextSum(cVBits.nControlStyle.DispReplacements);
            if (string.IsNullOrEmpty(sSepChrW))
                return true;

            switch (sSepChrW[0])
            {
                case ' ':
                case ')':
                case ',':
                case '/':
                case ':':
                case ';':
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Outcome of Trim: mbChanged is set when any whitespace was removed, and mbCollision when
        /// a removal was not covered by a neighbouring separator. Trim starts both as false.
        /// </summary>
        internal class cTrimResult
        {
            internal bool mbChanged;
            internal bool mbCollision;

            internal cTrimResult(bool vbChanged, bool vbCollision)
            {
                mbChanged = vbChanged;
                mbCollision = vbCollision;
            }
        }

        /// <summary>
        /// Total character count, summed over the counts reported by each line.
        /// </summary>
        internal int CharCount
        {
            get
            {
                int result = 0;
                foreach (var vLin in this.mVLins)
                    result += vLin.CharCount;

                return result;
            }
        }

        /// <summary>
        /// With blank lines, the trailing blank word line does not count as a word, so more than
        /// one word line is needed.
        /// </summary>
        internal bool HasWrd
        {
            get
            {
                return mbBlankLines ? (miWrdCount > 1) : (miWrdCount > 0);
            }
        }

        /// <summary>
        /// With blank lines, the trailing blank phrase line does not count, so at least two phrase
        /// lines are needed.
        /// </summary>
        internal bool HasPhr
        {
            get
            {
                return mbBlankLines ? (mVLins.Count > miWrdCount + 1) : (mVLins.Count > miWrdCount);
            }
        }

        internal bool HasWrdOrPhr
        {
            get
            {
                return HasWrd || HasPhr;
            }
        }

        // a V entry text that signifies that the VEntry has been deleted
        internal static string NoMatchVText(cUI vUI)
        {
            // Builds a temporary entry with one word and one phrase holding localized resource
            // texts. It serializes them as word text, "{S", phrase text, and disposes the entry
            // before returning the string.
            var VEntry = new cVEntry(1);
            VEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(), new cVBits(vUI.Res(5876, "(V+eintrag wurde gelöscht)"), "0"));
            VEntry.BuildAddPhr(cVLin.nType.Normal, new cVBits(), new cVBits(vUI.Res(5877, "(V+eintrag wurde gelöscht)"), "0"));
            string result = VEntry.ToStringV(false);
            VEntry.Dispose();
            return result;
        }

        /// <summary>
        /// Simple holder pairing a text with its separator text.
        /// </summary>
        internal class cTextAndSep
        {
            internal string msText;
            internal string msSepText;
            internal cTextAndSep(string vsText, string vsSepText)
            {
                msText = vsText;
                msSepText = vsSepText;
            }
        }

    }
}
