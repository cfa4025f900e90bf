using System.Collections.Generic;
using System.Drawing.Printing;

namespace Vok.Core.Export.Printing
{
    /// <summary>
    /// One row of a printed table; it is as high as its highest cell, with the given space
    /// before and after it.
    /// </summary>
    internal class cPrintDocRow
    {
        internal cPrintDocTable mParentTable;
        internal cPrintDoc mParentDoc;
        internal List<cPrintDocCell> mCells = new List<cPrintDocCell>();
        internal float mfPrecedingSpaceY_cm;
        internal float mfFollowingSpaceY_cm;
        internal int miHeight_px;

        internal cPrintDocRow(cPrintDocTable vAddToTable)
        {
            mParentTable = vAddToTable;
            mParentDoc = vAddToTable.mParentDoc;
            vAddToTable.mRows.Add(this);
        }

        internal void AddCell(cPrintDocCell vCell)
        {
            mCells.Add(vCell);
        }

        internal void CalcHeight(PrintPageEventArgs e, int viCanvasWidth_px, Vok.Core.UI.cProgressUI vProgress = null)
        {
            miHeight_px = 0;
            foreach (cPrintDocCell xCell in mCells)
            {
                xCell.CalcHeight(e, viCanvasWidth_px, vProgress);
                miHeight_px = System.Math.Max(miHeight_px, xCell.miHeight_px);
            }
        }
    }
}
