/*
 * Holds one dictionary entry as four blocks, words and phrases for language 1 and language 2. It
 * lists them in a checked list for the user to choose from, then writes the chosen lines into the
 * vocabulary through an entry builder. ToCheckedList lays out language 1 words, language 2 words
 * and then phrases, with separators between groups. EnterToVoc can first add another entry's word
 * blocks. It then writes either one combined entry or one entry per phrase, guessing gaps from
 * lemma cores taken before any phrase is added.
 */
#region Using directives.

using System;

using Vok.Core.UI;
using Vok.Core.VEntry;

#endregion

namespace Vok.Core.Dictionary
{
    class cDictEntryXmlEntry
    {
        internal cDictEntryXml mParentDictEntry;
        internal bool mbIsEntry0_UNUSED;
        internal cDictEntryXmlBlock mL1Wrd, mL2Wrd, mL1Phr, mL2Phr;
        /// <summary>
        /// Lowest and highest phrase numbers across both phrase blocks, set only by RefreshCount.
        /// </summary>
        int miMinPhrNum, miMaxPhrNum;

        internal cDictEntryXmlEntry(bool vbIsEntry0, cDictEntryXml vParentDictEntry)
        {
            mParentDictEntry = vParentDictEntry;
            mbIsEntry0_UNUSED = vbIsEntry0;
            mL1Wrd = new cDictEntryXmlBlock(this, 1, gM.nBlock.Wrd);
            mL2Wrd = new cDictEntryXmlBlock(this, 2, gM.nBlock.Wrd);
            mL1Phr = new cDictEntryXmlBlock(this, 1, gM.nBlock.Phr);
            mL2Phr = new cDictEntryXmlBlock(this, 2, gM.nBlock.Phr);
        }

        /// <summary>
        /// Returns null for any language other than 1 or 2, or for a block kind other than Wrd or
        /// Phr.
        /// </summary>
        internal cDictEntryXmlBlock Block(int viLang, gM.nBlock veBlock)
        {
            switch (viLang)
            {
                case 1:
                    switch (veBlock)
                    {
                        case gM.nBlock.Wrd: return mL1Wrd;
                        case gM.nBlock.Phr: return mL1Phr;
                        default: return null;
                    }
                case 2:
                    switch (veBlock)
                    {
                        case gM.nBlock.Wrd: return mL2Wrd;
                        case gM.nBlock.Phr: return mL2Phr;
                        default: return null;
                    }
                default: return null;
            }
        }

        internal void RefreshCount()
        {
            miMinPhrNum = Math.Min(mL1Phr.MinPhrNum, mL2Phr.MinPhrNum);
            miMaxPhrNum = Math.Max(mL1Phr.MaxPhrNum, mL2Phr.MaxPhrNum);
        }

        internal void ToCheckedList(cCheckedList<string> vCheckedList, cDictOpt vDictOpt)
        {
            mL1Wrd.ToCheckedLst(vCheckedList, vDictOpt, null);

            // The separator between the two word groups is added only when both have lines, so an
            // empty side leaves no stray separator.
            if (mL1Wrd.LinCount > 0 && mL2Wrd.LinCount > 0)
                vCheckedList.AddItem(cDictEntry.msCHOICE_WRD_SEP, false);

            mL2Wrd.ToCheckedLst(vCheckedList, vDictOpt, null);

            if (mL1Wrd.LinCount > 0 || mL2Wrd.LinCount > 0)
                if (mL1Phr.LinCount > 0 && mL1Phr.LinCount > 0)
                    vCheckedList.AddItem(cDictEntry.msCHOICE_WRD_SEP, false);

            // mL2Phr is passed to the language 1 phrase block, and language 2 phrases are not
            // listed on their own here.
            mL1Phr.ToCheckedLst(vCheckedList, vDictOpt, mL2Phr);
        }

        /// <summary>
        /// vbChoice holds the user's selections from the checked list; vEntry0, when given,
        /// contributes its word blocks to this entry and, in single-phrase mode, to the word-only
        /// entry written first.
        /// </summary>
        internal void EnterToVoc(cSession vSession, cEntryBuilder vEntryBuilder, bool[] vbChoice, cDictOpt vDictOpt, cDictEntryXmlEntry vEntry0=null)
        {
            vEntryBuilder.CreateNewEntry();
            if (vEntry0 != null)
            {
                vEntry0.Block(1, gM.nBlock.Wrd).EnterToVoc(vEntryBuilder, vbChoice, vDictOpt, null, false);
                vEntry0.Block(2, gM.nBlock.Wrd).EnterToVoc(vEntryBuilder, vbChoice, vDictOpt, null, false);
            }

            // The last argument is true only when vEntry0's words were entered just before.
            mL1Wrd.EnterToVoc(vEntryBuilder, vbChoice, vDictOpt, null, vEntry0 != null);
            mL2Wrd.EnterToVoc(vEntryBuilder, vbChoice, vDictOpt, null, false);

            string[] StringsSum1 = null;
            string[] StringsSum2 = null;

            // Lemma cores are taken here, before any phrase line is added, so they reflect only
            // word lines; with no language 1 phrases both arrays stay null.
            if (mL1Phr.LinCount > 0)
            {
                if (vDictOpt.mbGuessGapsLang1)
                    StringsSum1 = vEntryBuilder.mVEntry[1].ExtractLemmaCore(vEntryBuilder.mVFDest, null);
                if (vDictOpt.mbGuessGapsLang2)
                    StringsSum2 = vEntryBuilder.mVEntry[2].ExtractLemmaCore(vEntryBuilder.mVFDest, null);
            }


            // In single-phrase mode the word entry is written alone, then each language 1 phrase
            // becomes its own entry paired with the language 2 lines that share its miPhrNum.
            if (vDictOpt.mbPhraseSingle)
            {
                vEntryBuilder.WriteEntry(vSession, vDictOpt);

                foreach (cDictEntryXmlLin cL1 in mL1Phr.Lins)
                {
                    vEntryBuilder.CreateNewEntry();
                    bool lAdded1 = cL1.EnterToVoc(vEntryBuilder, vDictOpt, false, vbChoice);

                    bool lAdded2 = false;
                    foreach (cDictEntryXmlLin cL2 in mL2Phr.Lins)
                        if (cL2.miPhrNum == cL1.miPhrNum)
                        {
                            // The first matching line gets false and later ones true, because
                            // lAdded2 is set after each call whatever the call returns.
                            cL2.EnterToVoc(vEntryBuilder, vDictOpt, lAdded2, vbChoice);
                            lAdded2 = true;
                        }

                    // When only one side produced a line, an error line is added for the missing
                    // side's language and block.
                    if (lAdded1 && !lAdded2)
                        vEntryBuilder.AddErrorLin(mL2Phr.LangInDict, mL2Phr.Block);
                    else if (!lAdded1 & lAdded2)
                        vEntryBuilder.AddErrorLin(mL1Phr.LangInDict, mL1Phr.Block);

                    if (vEntryBuilder.mePOS == cDictEntryXmlLin.nPOS.Unknown)
                        vEntryBuilder.mePOS = cDictEntryXmlLin.nPOS.Phrase;

                    // Language 1 gaps are guessed with Medium certainty, language 2 with High.
                    if (vDictOpt.mbGuessGapsLang1)
                        vEntryBuilder.mVEntry[1].GuessGaps(vEntryBuilder.mVFDest, StringsSum1, cGapGuessing.nCertainty.Medium, null, null, null);
                    if (vDictOpt.mbGuessGapsLang2)
                        vEntryBuilder.mVEntry[2].GuessGaps(vEntryBuilder.mVFDest, StringsSum2, cGapGuessing.nCertainty.High, null, null, null);

                    vEntryBuilder.WriteEntry(vSession, vDictOpt);
                }
            }
            else
            {
                // Otherwise all phrases share the word entry; POS and gap guessing apply only when
                // phrase lines were entered, but the entry is written either way.
                if (mL1Phr.EnterToVoc(vEntryBuilder, vbChoice, vDictOpt, mL2Phr, false))
                {
                    if (vEntryBuilder.mePOS == cDictEntryXmlLin.nPOS.Unknown)
                        vEntryBuilder.mePOS = cDictEntryXmlLin.nPOS.Phrase;
                    if (vDictOpt.mbGuessGapsLang1)
                        vEntryBuilder.mVEntry[1].GuessGaps(vEntryBuilder.mVFDest, StringsSum1, cGapGuessing.nCertainty.Medium, null, null, null);
                    if (vDictOpt.mbGuessGapsLang2)
                        vEntryBuilder.mVEntry[2].GuessGaps(vEntryBuilder.mVFDest, StringsSum2, cGapGuessing.nCertainty.High, null, null, null);
                }

                vEntryBuilder.WriteEntry(vSession, vDictOpt);
            }

        }

    }
}
