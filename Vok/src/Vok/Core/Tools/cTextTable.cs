/*
 * Parses tab-separated text into rows of cells and writes the table back as tab-separated lines
 * ending in CR LF. The first line can be treated as a header, and the header's cell count then
 * fixes the width of every later row. Column insertions and moves are applied to the header and to
 * each row, so all of them stay aligned. Each cTextTableRow keeps its cells in a list and exposes
 * one chosen cell through ToString and SortValue, which lets rows be sorted by that column through
 * ISortedArrayItem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Upgrade;

namespace Vok.Core.Tools
{
    internal class cTextTable
    {
        internal cTextTableRow mHeader = null;
        internal List<cTextTableRow> mRows = new List<cTextTableRow>();
        private bool mbValid;

        internal cTextTable()
        {
            mbValid = true;
        }

        /// <summary>
        /// When the header line can't be parsed, the table keeps no header and no rows, and mbValid
        /// stays false.
        /// </summary>
        internal cTextTable(string vsText, bool vbContainsHeader, cUI vUI)
        {
            string[] vsaRowRaw = vsText.Split(gM.msCR1_ARRAY, StringSplitOptions.None);
            if (vsaRowRaw == null || vsaRowRaw.Length == 0)
            {
                vUI.MsgBoxWithProgramTitle(vUI.Res(9692, "Die Tabelle ist leer!"), cOS.MessageBoxButtons.OK);
                return;
            }

            int jRow = 0;
            if (vbContainsHeader)
            {
                mHeader = new cTextTableRow(vsaRowRaw[0]);
                jRow = 1;
                mbValid = mHeader.IsValid;
                if (!mbValid)
                {
                    gM.UnexpectedCase("OpenTextTable: can't create valid header row from '" + vsaRowRaw[0] + "'!");
                    mHeader = null;
                    return;
                }
            }
            else
            {
                mHeader = null;
                jRow = 0;
                mbValid = true;
            }

            for (int j = jRow; j < vsaRowRaw.Length; j++)
            {
                // Lines that don't form a valid row are reported unless gV.StrHasContent finds
                // them blank, so empty lines, including a trailing one, are skipped without a
                // message.
                if (!Add(vsaRowRaw[j]))
                {
                    if (gV.StrHasContent(vsaRowRaw[j]))
                        vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(9693, "Fehler{{error}}: die Zeile '~1' entspricht nicht dem erwarteten Aufbau!"), vsaRowRaw[j]), cOS.MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// With a header, each row is padded with empty strings or cut to the header's cell count;
        /// without a header, each row keeps its own width. Example: header a, b, c and row x, y
        /// (tab-separated) give the cells x, y and an empty string. Returns false only for an
        /// invalid row, that is, empty text.
        /// </summary>
        internal bool Add(string vsRow)
        {
            cTextTableRow Row = null;
            int CellCount;

            CellCount = mHeader == null ? -1 : mHeader.CellCount;
            Row = new cTextTableRow(vsRow, CellCount);

            if (!Row.IsValid)
                return false;
            mRows.Add(Row);
            return true;
        }

        internal bool IsValid_UNUSED
        {
            get
            {
                return mbValid;
            }
        }

        /// <summary>
        /// Writes the header first, then the rows in insertion order; every line ends with CR LF,
        /// so the output ends with a line break.
        /// </summary>
        internal string ToText()
        {
            StringBuilder sbRet = new StringBuilder();
            if (mHeader != null)
                sbRet.Append(mHeader.ToText(true));
            foreach (cTextTableRow Row in mRows)
                sbRet.Append(Row.ToText(false));
            return sbRet.ToString();
        }

        internal int CellCount_UNUSED
        {
            get
            {
                if (mHeader != null)
                    return mHeader.CellCount;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Applies the same insert to the header and to each row; vjNewColumn must lie between 0
        /// and each row's cell count, or List.Insert throws ArgumentOutOfRangeException.
        /// </summary>
        internal void InsertColumn(int vjNewColumn, string vsDefaultValue = "")
        {
            if (mHeader != null)
                mHeader.InsertColumn(vjNewColumn, vsDefaultValue);
            foreach (cTextTableRow Row in mRows)
            {
                Row.InsertColumn(vjNewColumn, vsDefaultValue);
            }
        }

        internal void MoveColumn(int vjSourceColumn, int vjDestColumn, string vsNewSourceValue)
        {
            if (mHeader != null)
                mHeader.MoveCell(vjSourceColumn, vjDestColumn, vsNewSourceValue);
            foreach (cTextTableRow Row in mRows)
            {
                Row.MoveCell(vjSourceColumn, vjDestColumn, vsNewSourceValue);
            }
        }

        /// <summary>
        /// Counts only data rows, not the header, and returns 0 for a table without rows.
        /// </summary>
        internal int ColumnCountMax
        {
            get
            {
                int iMax = 0;
                foreach (cTextTableRow Row in mRows)
                {
                    iMax = Math.Max(iMax, Row.CellCount);
                }
                return iMax;
            }
        }
    }

    /// <summary>
    /// mjToStringCell selects the cell that ToString returns, and therefore the cell used as the
    /// sort key.
    /// </summary>
    internal class cTextTableRow : ISortedArrayItem<string>
    {
        internal List<string> mCells;
        internal int mjToStringCell = 0;
        private bool mbIsValid = false;

        /// <summary>
        /// Leaves mCells null, so CellCount is 0 and IsValid is false.
        /// </summary>
        public cTextTableRow()
        {

        }

        internal cTextTableRow(string vsRow, int viHeaderCellCount = -1)
        {
            // A null or empty line gives an invalid row; any other text is split on tabs, so a
            // line without tabs becomes one cell.
            if (string.IsNullOrEmpty(vsRow))
            {
                this.mbIsValid = false;
                return;
            }

            string[] vsaRowRaw = vsRow.Split(new[] { (char)gM.nAsciiCode.Tab });
            if (vsaRowRaw == null || vsaRowRaw.Length == 0)
            {
                this.mbIsValid = false;
                return;
            }

            // A negative count means there is no header, and the row takes its own split width.
            if (viHeaderCellCount < 0)
                viHeaderCellCount = vsaRowRaw.Length;
            mCells = new List<string>(viHeaderCellCount);

            for (int j = 0; j < viHeaderCellCount; j++)
                mCells.Add(j < vsaRowRaw.Length ? vsaRowRaw[j] : "");

            mbIsValid = true;
        }

        public string SortValue
        {
            get
            {
                // Returns null and reports an unexpected case when mjToStringCell is out of range,
                // for example on a row without cells.
                return ToString();
            }
            set
            {
                // The sort value is derived from a cell, so an assignment is only reported and
                // never stored.
                gM.UnexpectedCase("SortValue.set: can't write " + value + "!");
            }
        }

        public override string ToString()
        {
            return Cell(mjToStringCell);
        }

        internal bool IsValid
        {
            get
            {
                return mbIsValid;
            }
        }
        internal string ToText(bool vbIsHeader)
        {
            // vbIsHeader:  Not yet needed, but will matter if cells are enhanced by formatting tags

            StringBuilder sbRet = new StringBuilder();
            // Cells are joined by tabs without escaping, so a cell that contains a tab or a line
            // break would not parse back to the same row.
            for (int j = 0; j < mCells.Count; j++)
            {
                if (j > 0)
                    sbRet.Append((char)gM.nAsciiCode.Tab);
                sbRet.Append(mCells[j]);
            }
            sbRet.Append((char)gM.nAsciiCode.CR);
            sbRet.Append((char)gM.nAsciiCode.LF);
            return sbRet.ToString();
        }

        internal int CellCount
        {
            get
            {
                if (mCells != null)
                    return mCells.Count;
                else
                    return 0;
            }
        }

        internal string Cell(int vjIndex)
        {
            // Out-of-range indexes are reported through gM.UnexpectedCase and yield null instead
            // of throwing.
            if (vjIndex < 0 || vjIndex >= CellCount)
            {
                gM.UnexpectedCase("Cell.get(" + gV.CultStr(vjIndex) + "): index invalid!");
                return null;
            }
            return mCells[vjIndex];
        }

        /// <summary>
        /// Returns the index of the first matching cell, or -1 if none matches; vbCompareBinary
        /// selects ordinal matching, and otherwise the match is ordinal and ignores case.
        /// </summary>
        internal int CellIndex_UNUSED(string vsText, bool vbCompareBinary = false)
        {
            int jCell = -1;
            for (int j = 0; j < CellCount; j++)
            {
                if (vbCompareBinary)
                {
                    if (string.CompareOrdinal(this.mCells[j], vsText) == 0)
                    {
                        jCell = j;
                        break;
                    }
                }
                else if (string.Compare(this.mCells[j], vsText, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    jCell = j;
                    break;
                }
            }
            return jCell;
        }

        internal void InsertColumn(int vjNewColumn, string vsDefaultValue = "")
        {
            mCells.Insert(vjNewColumn, vsDefaultValue);

            // Keeps ToString on the same logical cell: with mjToStringCell at 1, inserting at 0 or
            // 1 moves it to 2, while inserting at 2 leaves it at 1.
            if (mjToStringCell >= vjNewColumn)
                mjToStringCell++;
        }

        internal void MoveCell(int vjSourceColumn, int vjDestColumn, string vsNewSourceValue = "")
        {
            // Appends at most one empty cell, so each index may go at most one past the last
            // index. Example: with three cells, moving 0 to 3 first grows the row to four, then
            // copies cell 0 into cell 3 and sets cell 0 to vsNewSourceValue.
            if (vjSourceColumn >= mCells.Count || vjDestColumn >= mCells.Count)
                mCells.Add("");

            mCells[vjDestColumn] = mCells[vjSourceColumn];
            mCells[vjSourceColumn] = vsNewSourceValue;
        }


        // necessary to implement interface:

        public void Save(cDataWriter vDwr)
        {
            // Rows are never persisted through this interface; each call only reports an
            // unexpected case.
            gM.UnexpectedCase("Save()");
        }

        public void Load(cDataReader vDrd)
        {
            gM.UnexpectedCase("Load()");
        }
    }
}
