/*
 * Assembles one two-sided vocabulary entry and hands it to a cDictNewEntry writer. After
 * CreateNewEntry sets up fresh cVEntry objects for languages 1 and 2, callers add lines to the
 * word or phrase block of a side with AddLin, extend the last line with AppendToLastLinN, or
 * attach info with AddInfToLastLin. msPOS, mePOS and mssaSubjArea are internal fields that nothing
 * here sets except the reset. WriteEntry passes the builder itself to the writer, enters the entry
 * with a part-of-speech abbreviation and joined subject areas, then resets part of speech and
 * subject areas but not the two cVEntry objects.
 */
using System;
using Vok.Core.VEntry;
using Vok.Core.VF;
using Vok.Core.User;

namespace Vok.Core.Dictionary
{
    internal class cEntryBuilder
    {
        internal cDictNewEntry mEntryWriter;
        internal cVF mVFDest;
        internal cAct mAct;
        internal cUser mUser;

        // current entry:
        internal cVEntry[] mVEntry = new cVEntry[3];
        internal string msPOS;
        internal cDictEntryXmlLin.nPOS mePOS;
        internal cSortedStringArray mssaSubjArea;


        internal cEntryBuilder(cDictNewEntry vEntryWriter, cVF vVFDest, cAct vAct, cUser vUser)
        {
            this.mEntryWriter = vEntryWriter;
            this.mVFDest = vVFDest;
            this.mAct = vAct;
            this.mUser = vUser;
            this.ResetSubjAreaAndPOS();
        }

        private void ResetSubjAreaAndPOS()
        {
            this.msPOS = "";
            this.mePOS = cDictEntryXmlLin.nPOS.Unknown;
            this.mssaSubjArea = new cSortedStringArray(false);
        }

        internal void CreateNewEntry()
        {
            this.mVEntry[1] = new cVEntry(1);
            this.mVEntry[2] = new cVEntry(2);
        }

        /// <summary>
        /// Adds a Normal line with a paragraph separator and content bits built from "??" and "0",
        /// going through the same checks as AddLin.
        /// </summary>
        internal void AddErrorLin(int viLangInDict, gM.nBlock veBlock)
        {
            cVBits vSep = new cVBits(cVBit.nSpecial.Par);
            cVBits vCont = new cVBits("??", "0");
            this.AddLin(viLangInDict, veBlock, cVLin.nType.Normal, vSep, vCont);
        }

        internal void AddLin(int viLangInDict, gM.nBlock veBlock, cVLin.nType veType, cVBits vSep, cVBits vCont)
        {
            // Only 1 and 2 are valid language indexes; anything else is reported and ignored.
            if (viLangInDict < 1 || viLangInDict > 2)
            {
                gM.UnexpectedCase();
                return;
            }
            vCont.RemoveDoubleSpaces();
            switch (veBlock)
            {
                case gM.nBlock.Wrd:
                    // For the first word line of a side, a separator without paragraph, line feed
                    // or tab is disposed and replaced by an empty one, so the word block does not
                    // open with an inline separator; later lines keep theirs.
                    if (!this.mVEntry[viLangInDict].HasWrd && !vSep.Contains(cVBit.nSpecial.Par) && !vSep.Contains(cVBit.nSpecial.Lf) && !vSep.Contains(cVBit.nSpecial.Tab))
                    {
                        vSep.Dispose();
                        vSep = new cVBits();
                    }
                    this.mVEntry[viLangInDict].BuildAddWrd(veType, vSep, vCont);
                    break;
                case gM.nBlock.Phr:
                    this.mVEntry[viLangInDict].BuildAddPhr(veType, vSep, vCont);
                    break;
                default:
                    gM.UnexpectedCase();
                    return;
            }
        }

        /// <summary>
        /// Prefers the last Normal line of the block and falls back to the last line of any type;
        /// other blocks give null.
        /// </summary>
        internal cVLin LastLinN(int viLangInDict, gM.nBlock veBlock)
        {
            switch (veBlock)
            {
                case gM.nBlock.Wrd:
                    return (this.mVEntry[viLangInDict].LastVLinOfWrd(cVLin.nType.Normal) ?? this.mVEntry[viLangInDict].LastVLinOfWrd());
                case gM.nBlock.Phr:
                    return (this.mVEntry[viLangInDict].LastVLinOfPhr(cVLin.nType.Normal) ?? this.mVEntry[viLangInDict].LastVLinOfPhr());
                default:
                    gM.UnexpectedCase();
                    return null;
            }
        }

        internal void AppendToLastLinN(int viLangInDict, gM.nBlock veBlock, cVLin.nType veType, cVBits vSep, cVBits vCont)
        {
            // Changes that line's content in place: separator, then content, then removal of empty
            // bits and double spaces.
            cVBits vba = this.LastLinN(viLangInDict, veBlock).mCont;
            vba.Append(vSep);
            vba.Append(vCont);
            vba.RemoveEmptyBits();
            vba.RemoveDoubleSpaces();
        }

        /// <summary>
        /// Takes the last line of any type, unlike LastLinN, which prefers Normal lines, and adds
        /// vCont to its TypeInf list.
        /// </summary>
        internal void AddInfToLastLin(int viLang, gM.nBlock veBlock, cVBits vCont)
        {
            cVLin vLin = null;
            switch (veBlock)
            {
                case gM.nBlock.Wrd:
                    vLin = this.mVEntry[viLang].LastVLinOfWrd();
                    break;
                case gM.nBlock.Phr:
                    vLin = this.mVEntry[viLang].LastVLinOfPhr();
                    break;
                default:
                    gM.UnexpectedCase();
                    return;
            }
            vLin.mVAdds.TypeInf.AddElem(vCont, true);
        }

        internal void WriteEntry(cSession vSession, cDictOpt vDictOpt)
        {
            string vsPOSAbbrevDE = "";
            // An abbreviation is produced only when the option asks for it and the part of speech
            // is known; for example Verb gives "v" and Phrase gives "phr".
            if (vDictOpt.mbEnterPOS && this.mePOS != cDictEntryXmlLin.nPOS.Unknown)
            {
                switch (this.mePOS)
                {
                    case cDictEntryXmlLin.nPOS.Noun:
                        vsPOSAbbrevDE = "s";
                        break;
                    case cDictEntryXmlLin.nPOS.Verb:
                        vsPOSAbbrevDE = "v";
                        break;
                    case cDictEntryXmlLin.nPOS.AdjOrAdv:
                        vsPOSAbbrevDE = "ad";
                        break;
                    case cDictEntryXmlLin.nPOS.Other:
                        vsPOSAbbrevDE = "al";
                        break;
                    case cDictEntryXmlLin.nPOS.Phrase:
                        vsPOSAbbrevDE = "phr";
                        break;
                    case cDictEntryXmlLin.nPOS.Unknown:
                        vsPOSAbbrevDE = "";
                        break;
                    default:
                        gM.UnexpectedCase();
                        break;
                }
            }
            // The writer reads this builder through SetAll before EnterToVoc, and the reset comes
            // only afterwards, so both calls still see this entry's part of speech and subject
            // areas, the latter joined with "; ".
            this.mEntryWriter.SetAll(this);
            this.mEntryWriter.EnterToVoc(vSession, this.mAct, vDictOpt, vsPOSAbbrevDE, this.mssaSubjArea.ToText("; ", false));
            this.ResetSubjAreaAndPOS();
        }

        /// <summary>
        /// Only drops the four references; the cVEntry objects and mssaSubjArea are left as they
        /// are.
        /// </summary>
        internal void Dispose()
        {
            this.mEntryWriter = null;
            this.mVFDest = null;
            this.mAct = null;
            this.mUser = null;
        }
    }
}
