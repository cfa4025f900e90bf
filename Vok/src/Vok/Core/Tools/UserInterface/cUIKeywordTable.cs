/*
 * Holds a keyword table: the column layout built from the title row, and the rows added one at a
 * time through Add, which parses each line with cUIKeywordRow and keeps only valid ones.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using Vok.Core.Lang;

namespace Vok.Core.Tools.UserInterface
{
    internal class cUIKeywordTable
    {
        #region Private Fields

        internal const string msTABLE_NAME = "Keywords";

        internal cUIKeywordCols mCols;
        internal int miNRow;
        bool mbValid;
        /// <summary>
        /// Rows are kept from index 1 on; index 0 stays empty.
        /// </summary>
        internal cUIKeywordRow[] mRow = new cUIKeywordRow[1];

        #endregion

        #region New

        internal cUIKeywordTable(string vsTitleRow, cUI vUI, cToolsLog vLog)
        {
            mCols = new cUIKeywordCols(vsTitleRow, vUI, vLog);
            mbValid = mCols.Valid;
            if (!mbValid) return;
            mRow = new cUIKeywordRow[1];
            miNRow = 0;
        }

        #endregion

        #region Properties

        internal cUIKeywordRow Add(string vsRow, int viRow, cUI vUI, cToolsLog vLog, cToolsLog vLogMissing)
        {
            cUIKeywordRow Row = new cUIKeywordRow(vsRow, viRow, mCols, vUI, vLog, vLogMissing);
            // Invalid rows are neither stored nor counted.
            if (!Row.IsValid) return null;
            // Growth example: the first row has iPos 1, which reaches the length 1, so the array
            // grows to Convert.ToInt32(1.5) + 1 = 3. The third row grows it to
            // Convert.ToInt32(4.5) + 1 = 5, since Convert rounds halves to even.
            int iPos = miNRow + 1;
            if (iPos >= mRow.Length)
            {
                Array.Resize(ref mRow, Convert.ToInt32(iPos * 1.5) + 1);
            }
            mRow[iPos] = Row;
            miNRow = Math.Max(miNRow, iPos);
            return Row;
        }

        /// <summary>
        /// Equals the highest used index, which is also the number of stored rows.
        /// </summary>
        internal int RowCount
        {
            get
            {
                return miNRow;
            }
        }
        #endregion
    }
}
