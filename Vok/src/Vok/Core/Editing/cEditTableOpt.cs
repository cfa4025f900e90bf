/*
 * Holds the options for inserting a table into a vocabulary entry: header flags, row and column
 * counts, and header texts separated by semicolons. It saves and loads them through the base
 * class's option arrays. ToVEntry turns the options into empty lines inserted one after another at
 * the given position. With mbVLinForHeaders, headers get their own Comment lines. Without it,
 * headers go into the separators of the data lines. The private VText* helpers produce the text
 * for each cell and header.
 */
using System;

using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Editing
{
    public class cEditTableOpt : cOpt
    {
        public bool mbRowHeaders; public bool mbColHeaders; public bool mbVLinTypeForm; public bool mbVLinForHeaders;
        public int miRows; public int miCols;
        public string msRowHeaders; public string msColHeaders; public string msFileDescription;
        public cEditTableOpt()
            : base(cOpt.nSepLevel_OLD.L2, 4, 0, 0, 2, 0, 0, 0, 0, 0, 0, 0, 3, 0, 0, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V4, true)
        { }

        protected override void SetObjects()
        { }
        /// <summary>
        /// Slot 0 of each array is unused here. This method and WriteToArrays must keep the same
        /// slot for each field.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            mbRowHeaders = mbX[1]; mbColHeaders = mbX[2]; mbVLinTypeForm = mbX[3]; mbVLinForHeaders = mbX[4];
            miRows = miX[1]; miCols = miX[2]; msRowHeaders = msX[1]; msColHeaders = msX[2]; msFileDescription = msX[3];
        }
        protected override void WriteToArrays()
        {
            mbX[1] = mbRowHeaders; mbX[2] = mbColHeaders; mbX[3] = mbVLinTypeForm; mbX[4] = mbVLinForHeaders;
            miX[1] = miRows; miX[2] = miCols; msX[1] = msRowHeaders; msX[2] = msColHeaders; msX[3] = msFileDescription;
        }

        /// <summary>
        /// Defaults give a 3-row, 1-column table without headers, made of Form-type lines.
        /// </summary>
        public override void SetPrefs()
        {
            mbRowHeaders = false; mbColHeaders = false;
            mbVLinTypeForm = true; mbVLinForHeaders = false;
            miRows = 3; miCols = 1; msRowHeaders = "";
            msColHeaders = ""; msFileDescription = "";
        }
        protected override void UpgradeFrom(int viFileVersion)
        { }

        internal void ToVEntry(cUI vUI, cVEntry vVEntry, int vjInsertAt, string vsDefStySC)
        {
            // A position past the last line is rejected and nothing is inserted; a position equal
            // to miWrdCount appends.
            if (vjInsertAt > vVEntry.miWrdCount) { gM.UnexpectedCase(""); return; }
            int vjMinCol; int vjMinRow;
            // Index 0 stands for a header row or column, so turning headers on starts the loops at
            // 0. For example, with column headers on and row headers off, a 3×1 table gives rows 0
            // to 3 of column 1, which is 4 lines.
            if (mbColHeaders) { vjMinRow = 0; } else { vjMinRow = 1; }
            if (mbRowHeaders) { vjMinCol = 0; } else { vjMinCol = 1; }
            // Headers are given as one string split on ';'. Missing entries fall back to generated
            // text in VTextRowHeader and VTextColHeader.
            string[] vsRowHeader = null; if (mbRowHeaders && gV.StrHasContent(msRowHeaders)) { vsRowHeader = msRowHeaders.Split(';'); }
            string[] vsColHeader = null; if (mbColHeaders && gV.StrHasContent(msColHeaders)) { vsColHeader = msColHeaders.Split(';'); }
            if (mbVLinForHeaders)
            {
                // Row-major order. Each line is inserted at the next position, so the cells end up
                // in reading order.
                for (int vjIRow = vjMinRow; vjIRow <= miRows; vjIRow++)
                {
                    for (int vjICol = vjMinCol; vjICol <= miCols; vjICol++)
                    {
                        cVLin.nType vaType = cVLin.nType.Normal;
                        // Any line in row 0 or column 0 is a header and becomes a Comment line,
                        // whatever mbVLinTypeForm says.
                        if (vjIRow == 0 || vjICol == 0) { vaType = cVLin.nType.Comment; } else
                        {
                            if (mbVLinTypeForm) { vaType = cVLin.nType.Form; } else { vaType = cVLin.nType.Normal; }
                        }
                        cVLin vVLin = vVEntry.InsertEmptyLin(false, vjInsertAt, vaType); vjInsertAt++;
                        // The separator is rebuilt: a paragraph break before the first column of
                        // each row (unless the line has no previous line), then a tab before every
                        // cell.
                        vVLin.mSep.Clear();
                        if (vjICol == vjMinCol && vVLin.PreviousVLin != null) { vVLin.mSep.AddSpecial(cVBit.nSpecial.Par, "0"); }
                        vVLin.mSep.AddSpecial(cVBit.nSpecial.Tab, "0");
                        string sAddText = null;
                        if (vjIRow == 0 && vjICol == 0)
                        { sAddText = VTextTableHeader(false, vUI); }
                        else if (vjIRow == 0)
                        { sAddText = VTextColHeader(vjICol, vsColHeader, false, vUI); }
                        else if (vjICol == 0)
                        { sAddText = VTextRowHeader(vjIRow, vsRowHeader, false, vUI); }
                        else
                        { sAddText = VTextCell(vjIRow, vjICol, false, vUI); } //In inner cell
                        // If the text is empty, the line content stays empty.
                        if (gV.StrHasContent(sAddText)) { vVLin.mCont.AddOrAppendText(sAddText, vsDefStySC); }
                    }
                }
            }
            else
            {
                // Only data cells become lines here. The headers are written as text into the
                // separators of those lines.
                for (int vjIRow = 1; vjIRow <= miRows; vjIRow++)
                {
                    for (int vjICol = 1; vjICol <= miCols; vjICol++)
                    {
                        cVLin.nType vaType = cVLin.nType.Normal;
                        if (mbVLinTypeForm) { vaType = cVLin.nType.Form; } else { vaType = cVLin.nType.Normal; }
                        cVLin vVLin = vVEntry.InsertEmptyLin(false, vjInsertAt, vaType); vjInsertAt++;
                        cVBits vLST = vVLin.mSep;
                        vLST.Clear();
                        if (vjICol == 1 && vVLin.PreviousVLin != null) { vLST.AddSpecial(cVBit.nSpecial.Par, vsDefStySC); }
                        // Before the first cell, a whole header row is built: a tab and the
                        // table-header text when row headers are on, then a tab and a header for
                        // each column, then a paragraph break.
                        if (mbColHeaders && vjIRow == 1 && vjICol == 1) //on the first row:  AddRow of col-headers, considering that we have (or not have) row-haeders in the first column
                        {
                            // VTextTableHeader returns text only when mbVLinForHeaders is set, so
                            // in this branch the corner text is empty.
                            if (mbRowHeaders) { vLST.AddSpecial(cVBit.nSpecial.Tab, vsDefStySC); vLST.AddOrAppendText(VTextTableHeader(false, vUI), vsDefStySC); }
                            for (int vj1 = 1; vj1 <= miCols; vj1++)
                            {
                                vLST.AddSpecial(cVBit.nSpecial.Tab, vsDefStySC); vLST.AddOrAppendText(VTextColHeader(vj1, vsColHeader, false, vUI), vsDefStySC);
                            }
                            vLST.AddSpecial(cVBit.nSpecial.Par, vsDefStySC);
                        }
                        // The row header sits in the separator before the first cell of its row,
                        // followed by the cell's own tab.
                        if (mbRowHeaders && vjICol == 1) { vLST.AddSpecial(cVBit.nSpecial.Tab, vsDefStySC); vLST.AddOrAppendText(VTextRowHeader(vjIRow, vsRowHeader, false, vUI), vsDefStySC); }
                        vLST.AddSpecial(cVBit.nSpecial.Tab, vsDefStySC);
                        string vsOut = VTextCell(vjIRow, vjICol, false, vUI);
                        if (gV.StrHasContent(vsOut)) { vVLin.mCont.AddOrAppendText(vsOut, vsDefStySC); }
                    }
                }
            }
            // vjInsertAt now points just past the inserted block. If the line there is the entry's
            // last line and blank lines are on, its separator is reset to a single paragraph
            // break.
            if (vVEntry.mbBlankLines && (vjInsertAt == vVEntry.miWrdCount - 1))
            { vVEntry.mVLins[vjInsertAt].mSep.Clear(); vVEntry.mVLins[vjInsertAt].mSep.AddSpecial(cVBit.nSpecial.Par, vsDefStySC); }
            vVEntry.RefreshLinNum();
        }
        private string VTextTableHeader(bool vbForPreview, cUI vUI)
        {
            if (vbForPreview) { return ""; } if (mbVLinForHeaders) { return vUI.Res(8326, "T{{itel}}"); }
            return "";
        }
        private string VTextRowHeader(int viIRow, string[] vsRowHeader, bool vbForPreview, cUI vUI)
        {
            // Header n comes from list entry n-1, so with "A; B" row 2 gives "B". A row beyond the
            // list falls back to the text below.
            if (vsRowHeader != null && vsRowHeader.Length >= viIRow) { return vsRowHeader[viIRow - 1].Trim(); }
            if (vbForPreview) { return gV.Tx(vUI.Res(8328, "Zeile ~1"), gV.CultStr(viIRow)); }
            if (mbVLinForHeaders) { return gV.CultStr(viIRow); }
            return "";
        }
        private string VTextColHeader(int viICol, string[] vsColHeader, bool vbForPreview, cUI vUI)
        {
            if (vsColHeader != null && vsColHeader.Length >= viICol) { return vsColHeader[viICol - 1].Trim(); }
            // 64 plus the column number gives the capital letter, so columns 1 to 26 become 'A' to
            // 'Z'.
            if (vbForPreview) { string s = ((char)(64 + viICol)).ToString(); return gV.Tx(vUI.Res(8327, "Spalte ~1"), s); }
            if (mbVLinForHeaders) { return ((char)(64 + viICol)).ToString(); }
            return "";
        }
        /// <summary>
        /// The cell text is the row number passed through gV.CultStr followed by the column letter;
        /// for example, row 2, column 3 ends in 'C'.
        /// </summary>
        private static string VTextCell(int viIRow, int viICol, bool vbForPreview, cUI vUI)
        {
            char vc = (char)(64 + viICol);
            if (vbForPreview) { return gV.Tx(vUI.Res(8329, "Zelle ~1~2"), gV.CultStr(viIRow), vc.ToString()); }
            return string.Concat(gV.CultStr(viIRow), vc.ToString());
        }

    }
}
