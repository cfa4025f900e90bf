/*
 * Applies the read-only flags and widths described by a cVirtualDgvCat to the matching columns of
 * a DataGridView, each column looked up by GridColumnName.
 */
using Vok.Core.Editing;
using System.Windows.Forms;
using Vok.Core;
using System;

namespace Vok.GUI.Win.Editing
{
    static class cVirtualDgvCatWin
    {
        internal static void SetReadOnly(cVirtualDgvCat vVirtualDgvCat,
                    DataGridView dgv)
        {
            // Each GridColumnName must name a column of dgv.
            foreach (cVirtualDgvCatColumn Column in vVirtualDgvCat.Columns)
            {
                dgv.Columns[Column.GridColumnName].ReadOnly = Column.IsReadOnly;
            }
        }//SetReadOnly

        internal static void SetColWidth(cVirtualDgvCat vVirtualDgvCat,
                   DataGridView dgv, int viRowHeadersWidth_px,
                   int viVscWidth_px, int viIDColumnWidth_px)
        {
            int Result;
            int iWidthIDColumn;
            int iWidthNameColumn;
            int iWidthDescriptionColumn;
            bool bHasIDColumn;

            dgv.RowHeadersWidth = cOS.Pix(viRowHeadersWidth_px);


            // The ID width is reserved only when some column has type LineNum.
            bHasIDColumn = false;
            foreach(cVirtualDgvCatColumn Column in vVirtualDgvCat.Columns)
            {
                if (Column.Type == cVirtualDgvCatColumn.nType.LineNum)
                {
                    bHasIDColumn = true;
                }
            }

            iWidthIDColumn = bHasIDColumn
                    ? viIDColumnWidth_px
                    : 0;

            // Result is the width left for the name and scope columns after row headers, ID column
            // and vertical scrollbar; nothing is resized when it is zero or less.
            Result = dgv.Width - (
                    viRowHeadersWidth_px + iWidthIDColumn + viVscWidth_px);
            if (Result <= 0) { return; }

            // The name column takes 30% of the rest, capped at 100. Example: Result 200 gives 60
            // and scope 140; Result 500 gives 150, capped to 100, leaving scope 400.
            iWidthNameColumn = Convert.ToInt32(
                Math.Min(Result * 0.3, 100));//No wider than 100

            iWidthDescriptionColumn = Math.Max(
                Result - iWidthNameColumn, 0);

            foreach (cVirtualDgvCatColumn Column in vVirtualDgvCat.Columns)
            {
                // Any other column type reaches UnexpectedCase and keeps width 0.
                int iWidth = 0;
                switch (Column.Type)
                {
                    case cVirtualDgvCatColumn.nType.LineNum:
                        iWidth = iWidthIDColumn;
                        break;
                    case cVirtualDgvCatColumn.nType.Name:
                        iWidth = iWidthNameColumn;
                        break;
                    case cVirtualDgvCatColumn.nType.Scope:
                        iWidth = iWidthDescriptionColumn;
                        break;
                    default:
                        gM.UnexpectedCase();
                        break;
                }
                dgv.Columns[Column.GridColumnName].Width = iWidth;
            }
            
        }//SetColWidth


    }//cVirtualDgvCatWin
}//Vok.GUI.Win.Editing
