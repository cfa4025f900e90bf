using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using Vok.Core.UI;

namespace Vok.Core.Export.Printing
{
    /// <summary>
    /// A table of a printed document: its header, its footer, or one of its body tables, which
    /// the page shows in miNPageColumns columns. A new table registers itself with the document.
    /// The cells of a row lie side by side; each column is as wide as its widest cell, and the
    /// columns are stretched or shrunk together to the width of the canvas.
    /// </summary>
    internal class cPrintDocTable
    {
        internal enum nType { Header, Footer, Body }

        internal cPrintDoc mParentDoc;
        internal nType meType;
        internal List<cPrintDocRow> mRows = new List<cPrintDocRow>();
        internal int miNPageColumns;
        internal bool mbNewPageColumns;
        internal bool mbLineBetweenColumns;
        internal float mfPrecedingSpaceY_cm;
        internal float mfFollowingSpaceY_cm;
        internal int miHeightSum_px;

        internal cPrintDocTable(cPrintDoc vDoc, nType veType, int viNPageColumns)
        {
            mParentDoc = vDoc;
            meType = veType;
            miNPageColumns = Math.Max(viNPageColumns, 1);
            switch (veType)
            {
                case nType.Header:
                    vDoc.mHeader = this;
                    break;
                case nType.Footer:
                    vDoc.mFooter = this;
                    break;
                default:
                    vDoc.AddTable(this);
                    break;
            }
        }

        internal void BeginPrint(PrintEventArgs e)
        {
            foreach (cPrintDocRow xRow in mRows)
                foreach (cPrintDocCell xCell in xRow.mCells)
                    xCell.BeginPrint(e);
        }

        internal void Dispose()
        {
            foreach (cPrintDocRow xRow in mRows)
                foreach (cPrintDocCell xCell in xRow.mCells)
                    xCell.Dispose();
            mRows.Clear();
        }

        /// <summary>
        /// Sets each cell's share of the canvas width (mdXMin_1 to mdXMax_1). A cell spanning
        /// several columns widens the last of them when the columns are too narrow for it.
        /// </summary>
        internal void CalcCellWidths(PrintPageEventArgs e, int viCanvasWidth_px, cProgressUI vProgress = null)
        {
            List<int> liColWidth = new List<int>();
            for (int iPass = 0; iPass < 2; iPass++)
            {
                // Pass 0 measures single cells, pass 1 the spanning ones.
                foreach (cPrintDocRow xRow in mRows)
                {
                    int jCol = 0;
                    foreach (cPrintDocCell xCell in xRow.mCells)
                    {
                        int jColEnd = jCol + xCell.miJoinCellsX;
                        while (liColWidth.Count < jColEnd)
                            liColWidth.Add(0);
                        if ((iPass == 0) == (xCell.miJoinCellsX == 1))
                        {
                            xCell.CalcCellWidth(e, viCanvasWidth_px, vProgress);
                            int iSum = 0;
                            for (int j = jCol; j < jColEnd; j++)
                                iSum += liColWidth[j];
                            if (xCell.miWidthSum_px > iSum)
                                liColWidth[jColEnd - 1] += xCell.miWidthSum_px - iSum;
                        }
                        jCol = jColEnd;
                    }
                }
            }
            int iTotal = 0;
            foreach (int i in liColWidth)
                iTotal += i;
            foreach (cPrintDocRow xRow in mRows)
            {
                int jCol = 0;
                int iLeft = 0;
                foreach (cPrintDocCell xCell in xRow.mCells)
                {
                    int iWidth = 0;
                    for (int j = jCol; j < jCol + xCell.miJoinCellsX; j++)
                        iWidth += liColWidth[j];
                    if (iTotal > 0)
                    {
                        xCell.mdXMin_1 = iLeft / (double)iTotal;
                        xCell.mdXMax_1 = (iLeft + iWidth) / (double)iTotal;
                    }
                    else
                    {
                        xCell.mdXMin_1 = jCol / (double)liColWidth.Count;
                        xCell.mdXMax_1 = (jCol + xCell.miJoinCellsX) / (double)liColWidth.Count;
                    }
                    iLeft += iWidth;
                    jCol += xCell.miJoinCellsX;
                }
            }
        }

        /// <summary>
        /// miHeightSum_px: all rows with the space before and after each.
        /// </summary>
        internal void CalcHeight(PrintPageEventArgs e, int viCanvasWidth_px, cProgressUI vProgress = null)
        {
            miHeightSum_px = 0;
            foreach (cPrintDocRow xRow in mRows)
            {
                xRow.CalcHeight(e, viCanvasWidth_px, vProgress);
                miHeightSum_px += mParentDoc.mPageInfo.PixOfCmY(xRow.mfPrecedingSpaceY_cm) + xRow.miHeight_px
                    + mParentDoc.mPageInfo.PixOfCmY(xRow.mfFollowingSpaceY_cm);
            }
        }

        /// <summary>
        /// Places the rows from vjFirstRow on the canvas as long as they fit; the space before a
        /// row is left out at the top of a canvas. A body table records in the document the row
        /// to go on with; CanvasTooSmall when not even one row fits on the empty canvas.
        /// </summary>
        internal cPrintDoc.nPrintPageResult PrintPage(PrintPageEventArgs e, cPrintDocCanvas vCanvas, bool vbPrintCurPage, int vjFirstRow, cProgressUI vProgress = null)
        {
            for (int j = vjFirstRow; j < mRows.Count; j++)
            {
                if (mParentDoc.Cancelling)
                    return cPrintDoc.nPrintPageResult.Cancelled;
                cPrintDocRow xRow = mRows[j];
                xRow.CalcHeight(e, vCanvas.miWidth_px, vProgress);
                bool bCanvasEmpty = vCanvas.CurY_px <= vCanvas.miBorderT_px;
                int iPreceding_px = bCanvasEmpty ? 0 : mParentDoc.mPageInfo.PixOfCmY(xRow.mfPrecedingSpaceY_cm);
                if (vCanvas.CurY_px + iPreceding_px + xRow.miHeight_px > vCanvas.miBorderT_px + vCanvas.miHeight_px)
                {
                    if (meType == nType.Body)
                        mParentDoc.mjCurTableRow = j;
                    return bCanvasEmpty ? cPrintDoc.nPrintPageResult.CanvasTooSmall : cPrintDoc.nPrintPageResult.CanvasInadequate;
                }
                vCanvas.AddToCurY(iPreceding_px, mParentDoc, meType);
                foreach (cPrintDocCell xCell in xRow.mCells)
                {
                    cPrintDoc.nPrintPageResult eResult = xCell.PrintPage(e, vCanvas, vbPrintCurPage, vProgress);
                    if (eResult != cPrintDoc.nPrintPageResult.Completed)
                        return eResult;
                }
                vCanvas.AddToCurY(xRow.miHeight_px + mParentDoc.mPageInfo.PixOfCmY(xRow.mfFollowingSpaceY_cm), mParentDoc, meType);
                if (meType == nType.Body)
                {
                    mParentDoc.mjCurTableRow = j + 1;
                    mParentDoc.miTotalRowCount++;
                }
            }
            return cPrintDoc.nPrintPageResult.Completed;
        }
    }
}
