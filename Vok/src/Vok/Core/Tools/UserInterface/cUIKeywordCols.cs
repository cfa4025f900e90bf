/*
 * Reads the tab-separated title row of a keyword table. It locates the LANGUAGE and KEYWORD
 * columns and up to four product-group columns, each titled PRODUCT_ plus the group title. Each
 * recognised product-group column becomes a cUIKeywordCol holding its row position and its slot in
 * mUICol; cUIKeywordRow later uses those slots to store and look up values. Problems are only
 * logged, and Valid requires LANGUAGE, KEYWORD and the Vokabeltrainer column.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using Vok.Core.Lang;
using Vok.Core.Tools.UserInterface;

namespace Vok.Core.Tools.UserInterface
{
    internal class cUIKeywordCols
    {
        #region Private Fields
        internal const string msCOL_LANGUAGE = "LANGUAGE";
        internal const string msCOL_KEYWORD = "KEYWORD";
        internal const string msCOL_PRODUCT_GROUP_ = "PRODUCT_";
        internal const string msCOL_COMMENT = "COMMENT";

        /// <summary>
        /// Number of fields in the title row; cUIKeywordRow rejects data rows with fewer fields.
        /// </summary>
        internal int miCount;
        internal int miIndexLanguage;
        internal int miIndexKeyword;
        /// <summary>
        /// Row position of each of the four product-group columns, indexed by the group's numeric
        /// value, or -1 if absent. On a duplicate title this holds the later column, while mUICol
        /// keeps the first.
        /// </summary>
        int[] miIndexProductGroup = new int[4];
        internal cUIKeywordCol[] mUICol;
        internal int miUIColCount;
        #endregion

        #region New
        internal cUIKeywordCols(string vsTitleRow, cUI vUI, cToolsLog vLog)
        {
            miIndexLanguage = -1;
            miIndexKeyword = -1;
            for (int i = 0; i < 4; i++)
            {
                miIndexProductGroup[i] = -1;
            }
            miUIColCount = 0;
            string[] sCols = vsTitleRow.Split('\t');
            if (sCols != null && sCols.Length >= 1)
            {
                miCount = sCols.Length;
                for (int i = 0; i <= sCols.Length - 1; i++)
                {
                    // Titles are compared upper-cased.
                    string sCol = sCols[i].ToUpper();
                    switch (sCol)
                    {
                        case msCOL_LANGUAGE:
                            miIndexLanguage = i;
                            break;
                        case msCOL_KEYWORD:
                            miIndexKeyword = i;
                            break;
                        default:
                            // Titles beginning with COMMENT are skipped without a message.
                            if (gV.StrBeginsWithB(sCol, msCOL_COMMENT))
                            { }
                            else if (!gV.StrBeginsWithB(sCol, msCOL_PRODUCT_GROUP_))
                            {
                                vLog.AppendLineUI(cToolsLog.nType.Warning, 0, sCols[i], vUI.Res(8347, "Spaltentitel unbekannt!"), false);
                            }
                            else
                            {
                                // The title is compared exactly against ColTitle of the enum
                                // values 0 to 3. A PRODUCT_ title that matches none of them is
                                // dropped with no message.
                                for (int j = 0; j < 4; j++)
                                {
                                    cUI.nProductGroup eProductGroup = (cUI.nProductGroup)j;
                                    if (sCol == cUIKeywordCols.ColTitle(eProductGroup))
                                    {
                                        miIndexProductGroup[j] = i;
                                        // A group already present is reported and its later column
                                        // is not added.
                                        if (!ContainsProductGroup(eProductGroup))
                                        {
                                            Add(i, eProductGroup, sCol);
                                        }
                                        else
                                        {
                                            vLog.AppendLineUI(cToolsLog.nType.Warning, 0, sCols[i], gV.Tx(vUI.Res(8348, "Produktgruppe ~1 mehrfach! Jede Produktgruppe darf nur in einer Spalte verzeichnet sein."), new string[] { sCol }), false);
                                        }
                                        break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            // These checks only log; Valid decides whether the layout is usable.
            if (miIndexLanguage < 0)
            {
                vLog.AppendLineUI(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(8349, "Die Spalte '~1' konnte nicht identifiziert werden! Ohne diese Spalte kann die Tabelle nicht eingelesen werden."), new string[] { cUIKeywordCols.msCOL_LANGUAGE }), false);
            }
            if (miIndexKeyword < 0)
            {
                vLog.AppendLineUI(cToolsLog.nType.Err, 0, gV.Tx(vUI.Res(8350, "Die Spalte '~1' konnte nicht identifiziert werden! Ohne diese Spalte kann die Tabelle nicht eingelesen werden."), new string[] { cUIKeywordCols.msCOL_KEYWORD }), false);
            }
            if (ProductGroupCount == 0)
            {
                vLog.AppendLineUI(cToolsLog.nType.Info, 0, vUI.Res(8351, "Es wurden keine Produktgruppen-Spalten identifiziert."), false);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Grows the array by one per column and records both the row position and the array slot,
        /// which rows use as mjArrayIndex.
        /// </summary>
        private void Add(int viTableIndex, cUI.nProductGroup veProductGroup, string vsTitle)
        {
            Array.Resize(ref mUICol, miUIColCount + 1);
            mUICol[miUIColCount] = new cUIKeywordCol(this, viTableIndex, miUIColCount, veProductGroup, vsTitle);
            miUIColCount++;
        }

        internal bool ContainsProductGroup(cUI.nProductGroup veProductGroup)
        {
            bool bContains = false;
            for (int i = 0; i < miUIColCount; i++)
            {
                if (mUICol[i].meProductGroup == veProductGroup)
                {
                    bContains = true;
                    break;
                }
            }
            return bContains;
        }

        internal cUIKeywordCol UICol(cUI.nProductGroup veProductGroup)
        {
            for (int i = 0; i < miUIColCount; i++)
            {
                if (mUICol[i].meProductGroup == veProductGroup)
                {
                    return mUICol[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The constructor compares this title with an upper-cased title using ==, so a match
        /// requires cUI.ProductGroupTitle to return upper-case text.
        /// </summary>
        internal static string ColTitle(cUI.nProductGroup veProductGroup)
        {
            return msCOL_PRODUCT_GROUP_ + cUI.ProductGroupTitle(veProductGroup);
        }

        /// <summary>
        /// Counts columns whose group is not Unknown; the constructor logs an info message when
        /// this is zero.
        /// </summary>
        internal int ProductGroupCount
        {
            get
            {
                int iCount = 0;
                for (int i = 0; i < miUIColCount; i++)
                {
                    if (mUICol[i].meProductGroup != cUI.nProductGroup.Unknown)
                    {
                        iCount++;
                    }
                }
                return iCount;
            }
        }
        /// <summary>
        /// Of the product groups, only the Vokabeltrainer column is required.
        /// </summary>
        internal bool Valid
        {
            get
            {
                return (miIndexLanguage >= 0 && miIndexKeyword >= 0
                    && ContainsProductGroup(cUI.nProductGroup.Vokabeltrainer));
            }
        }
        #endregion
    }

    // Spalte einer Tabelle
    internal class cUIKeywordCol
    {
        #region Life Cycle

        /// <summary>
        /// Position of the column among the tab-separated fields of each row.
        /// </summary>
        internal int miTableIndex;
        internal int mjArrayIndex;
        internal cUI.nProductGroup meProductGroup;
        internal string msTitle;

        #endregion

        #region Private Fields

        internal cUIKeywordCol(cUIKeywordCols vParentCols, int viTableIndex, int vjParentIndex, cUI.nProductGroup veProductGroup, string vsTitle)
        {
            miTableIndex = viTableIndex;
            mjArrayIndex = vjParentIndex;
            meProductGroup = veProductGroup;
            msTitle = vsTitle;
        }

        #endregion

        #region Properties

        internal string Title
        {
            get
            {
                return msTitle;
            }
        }
        #endregion
    }
}
