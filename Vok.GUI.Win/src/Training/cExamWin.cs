/*
 * Lays out an exam as portrait pages, each holding two columns of ten tasks, and maps between task
 * indexes and pixel positions. LayoutContent tries growing numbers of page rows through
 * LayoutCalcPageSize and keeps the count that gives the largest page. It then shrinks gaps and
 * pages until the grid fits the desk, and finally splits each page into borders, task cells and
 * gaps. LayoutCalcPageSize writes the shared page fields as a side effect, and CalcTaskPos and
 * TaskOfPosOnPage read the task sizes that layout leaves behind, so layout must run before them.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Data.Win;

namespace Vok.GUI.Win.Training
{
    internal class cExamWin : cExamWinBase
    {
        /// <summary>
        /// Tasks fill a page column by column: indexes 0–9 go in the first column and 10–19 in the
        /// second.
        /// </summary>
        const int miTASK_COLUMNS = 2;
        const int miTASKS_PER_COLUMN = 10;

        const float mfPageGapXFac = 0.15f;
        const float mfPageGapYFac = 0.15f;
        /// <summary>
        /// This is page width over height, about 0.707, so pages are portrait.
        /// </summary>
        const float mfPageXYRatio = 0.7070707f;
        /// <summary>
        /// The left and right borders are about 10.1% of page width; the top and bottom borders are
        /// about 5.05% of page height.
        /// </summary>
        const float mfPageBrdLFac = 0.1010101f;
        const float mfPageBrdRFac = 0.1010101f;
        const float mfPageBrdTFac = 0.05050505f;
        const float mfPageBrdBFac = 0.05050505f;
        /// <summary>
        /// The gap between the two columns is 15% of a task width, and the gap between rows is 50%
        /// of a task height.
        /// </summary>
        const float mfTaskGapXFac = 0.15f, mfTaskGapYFac = 0.5f;

        int miTaskColumnGapX;
        int miTaskGapY;
        /// <summary>
        /// These task-plus-gap pitches come from the first split; CalcTaskPos steps by task size
        /// plus the separately floored gap instead.
        /// </summary>
        int miTaskAndGapWidth;
        int miTaskAndGapHeight;

        internal cExamWin(PictureBox vpic, ToolTip vToolTip, bool vbHighlightMouseOverTask = true, nContentAlignX veContentAlignX = nContentAlignX.Center, nContentAlignY veContentAlignY = nContentAlignY.Center)
            : base(vpic, vToolTip, vbHighlightMouseOverTask, veContentAlignX, veContentAlignY)
        {
        }

        protected override void Initialize()
        {
            Initialize(true, miTASK_COLUMNS * miTASKS_PER_COLUMN);
        }

        protected override Rectangle LayoutDesk(Graphics g, int viClientWidth, int viClientHeight)
        {
            // The desk is inset by 2.5% of the client size on every side.
            int viDeskL = (int)(viClientWidth * 0.025f);
            int viDeskT = (int)(viClientHeight * 0.025f);
            return new Rectangle(viDeskL, viDeskT, viClientWidth - 2 * viDeskL, viClientHeight - 2 * viDeskT);
        }

        protected override Size LayoutContent(System.Drawing.Graphics g, int viDeskWidth, int viDeskHeight, int viPageCount)
        {
            // Layout the pages:
            int viPageAndGapWidth, viPageAndGapHeight;
            int viPageAreaMax = 0, viPageAreaPrev = 0;
            int viPagesYMax = 0;
            // One page row is added per pass while the page area does not shrink; an equal area
            // keeps going, so a tie favours more rows.
            do {
                viPageAreaPrev = viPageAreaMax;
                viPagesYMax = viPagesYMax + 1;
                viPageAreaMax = LayoutCalcPageSize(viDeskWidth, viDeskHeight, viPageCount, viPagesYMax);
            }
            while (viPageAreaMax >= viPageAreaPrev);
            // The last count tried made the pages smaller, so step back one and recompute, because
            // LayoutCalcPageSize overwrote the page fields with the rejected layout.
            miPagesY = viPagesYMax - 1;
            viPageAreaMax = LayoutCalcPageSize(viDeskWidth, viDeskHeight, viPageCount, miPagesY);
            // Figure out gaps:
            miPageGapX = System.Convert.ToInt32(miPageWidth * mfPageGapXFac);
            // Both page gaps are derived from the page width.
            miPageGapY = System.Convert.ToInt32(miPageWidth * mfPageGapYFac);
            // Make sure, that the content doesn't extend the client:
            bool mbLayoutOk = false;
            // Each pass shrinks by one pixel until the grid fits: first the gap while it is still
            // at least its nominal share of the page, then the page itself. Width and height
            // shrink independently, so the ratio may drift.
            do {
                mbLayoutOk = true;
                viPageAndGapWidth = miPagesX * miPageWidth + (miPagesX - 1) * miPageGapX;
                viPageAndGapHeight = miPagesY * miPageHeight + (miPagesY - 1) * miPageGapY;
                if (viPageAndGapWidth > viDeskWidth) {
                    mbLayoutOk = false;
                    if (miPageGapX >= miPageWidth * mfPageGapXFac)
                        miPageGapX -= 1;
                    else
                        miPageWidth -= 1;
                }
                if (viPageAndGapHeight > viDeskHeight) {
                    mbLayoutOk = false;
                    if (miPageGapY >= miPageHeight * mfPageGapYFac)
                        miPageGapY -= 1;
                    else
                        miPageHeight -= 1;
                }
            }
            while (!mbLayoutOk);

            miPageBrdL = System.Convert.ToInt32(miPageWidth * mfPageBrdLFac);
            miPageBrdR = System.Convert.ToInt32(miPageWidth * mfPageBrdRFac);
            miPageBrdT = System.Convert.ToInt32(miPageHeight * mfPageBrdTFac);
            miPageBrdB = System.Convert.ToInt32(miPageHeight * mfPageBrdBFac);
            // The inner width is split into 2 + 0.15 = 2.15 units and one unit plus its gap is
            // kept: a 225-wide page has 23-pixel borders and 179 inside, and 179/2.15×1.15 ≈ 95.7
            // floors to 95.
            miTaskAndGapWidth = (int)Math.Floor((double)(((miPageWidth) - (miPageBrdL + miPageBrdR)) / (miTASK_COLUMNS + mfTaskGapXFac * (miTASK_COLUMNS - 1))  * (1 + mfTaskGapXFac)));
            // Rows use 10 + 0.5×9 = 14.5 units: a 318-high page has 16-pixel borders and 286
            // inside, and 286/14.5×1.5 ≈ 29.6 floors to 29.
            miTaskAndGapHeight = (int)Math.Floor((double)(((miPageHeight) - (miPageBrdT + miPageBrdB)) / (miTASKS_PER_COLUMN + mfTaskGapYFac * (miTASKS_PER_COLUMN - 1))  * (1 + mfTaskGapYFac)));
            // The pitch is split back into gap and task: 95/1.15×0.15 ≈ 12.4 gives a 12 gap and an
            // 83-wide task; the gap and the task are each at least 1.
            miTaskColumnGapX = Math.Max(1, (int)Math.Floor((double)(miTaskAndGapWidth / (1 + mfTaskGapXFac) * mfTaskGapXFac)));
            miTaskWidth = Math.Max(1, (miTaskAndGapWidth - miTaskColumnGapX));
            // A pitch of 1 leaves no room for a gap, so the gap becomes 0 and the task keeps the
            // single pixel.
            if (miTaskAndGapWidth == 1)
                miTaskColumnGapX = 0;
            miTaskGapY = Math.Max(1, (int)Math.Floor((double)(miTaskAndGapHeight / (1 + mfTaskGapYFac) * mfTaskGapYFac)));
            miTaskHeight = Math.Max(1, (miTaskAndGapHeight - miTaskGapY));
            if (miTaskAndGapHeight == 1)
                miTaskGapY = 0;
            // if gaps were reduced, equally distribute the surplus to outer borders:
            miPageBrdL += gV.HalfFloor(miPageWidth - (miPageBrdL + miPageBrdR) - (miTaskWidth + (miTASK_COLUMNS - 1) * miTaskAndGapWidth));
            miPageBrdT += gV.HalfFloor(miPageHeight - (miPageBrdT + miPageBrdB) - (miTaskHeight + (miTASKS_PER_COLUMN - 1) * miTaskAndGapHeight));
            // return
            return new Size(viPageAndGapWidth, viPageAndGapHeight);
        }

        private int LayoutCalcPageSize(int viDeskWidth, int viDeskHeight, int viPageCount, int viPagesY)
        {
            // The column count follows from the page count and row count via gV.DivFloor.
            miPagesX = gV.DivFloor(viPageCount - 1, viPagesY) + 1;
            // The desk width is shared among the page columns plus 15% per gap. The divisor is a
            // float and Convert.ToInt32 rounds to nearest, so 4 columns on a 1000-wide desk give
            // 1000/4.45 ≈ 224.7, which becomes 225.
            miPageWidth = System.Convert.ToInt32(viDeskWidth / ((miPagesX - 1) * (1 + mfPageGapXFac) + 1));
            miPageHeight = System.Convert.ToInt32(viDeskHeight / ((viPagesY - 1) * (1 + mfPageGapYFac) + 1));
            // if page is too big for desk, make it smaller and maintain x/y-ratio:
            if (miPageWidth > miPageHeight * mfPageXYRatio) {
                miPageWidth = System.Convert.ToInt32(miPageHeight * mfPageXYRatio);
            } else {
                miPageHeight = System.Convert.ToInt32(miPageWidth / mfPageXYRatio);
            }
            // LayoutContent compares this area between row counts.
            return miPageWidth * miPageHeight;
        }

        protected override cTaskPos CalcTaskPos(int vjTaskOnPage, cPagePos vPagePos)
        {
            int jColumn = gV.DivFloor(vjTaskOnPage, miTASKS_PER_COLUMN);
            // The row is the index minus the tasks of earlier columns, which matches the
            // column-major fill.
            int jRow = vjTaskOnPage - jColumn * miTASKS_PER_COLUMN;
            return new cTaskPos {
                miX = vPagePos.miX + (miPageBrdL) + (jColumn) * (miTaskWidth + miTaskColumnGapX),
                miY = vPagePos.miY + (miPageBrdT) + (jRow) * (miTaskHeight + miTaskGapY)
            };
        }

        protected override int TaskOfPosOnPage(int viX, int viY, int vjFirstTaskOnPage)
        {
            // This is the inverse of CalcTaskPos with page-relative coordinates; anything outside
            // the 2×10 grid returns -1.
            int jColumn = gV.DivFloor((viX - miPageBrdL), (miTaskWidth + miTaskColumnGapX));
            int jRow = gV.DivFloor((viY - miPageBrdT), (miTaskHeight + miTaskGapY));
            if((jColumn < 0) || (jColumn >= miTASK_COLUMNS) ||
                (jRow < 0) || (jRow >= miTASKS_PER_COLUMN)) {
                return -1;
            }
            int viTaskX = miPageBrdL + (jColumn) * (miTaskWidth + miTaskColumnGapX);
            int viTaskY = miPageBrdT + (jRow) * (miTaskHeight + miTaskGapY);
            // Points in a gap miss, with one pixel of slack past the right and bottom edges.
            if((viX > (viTaskX + miTaskWidth+ 1)) || (viY > (viTaskY + miTaskHeight+ 1))) {
                return -1;
            }
            // The index is column-major as in CalcTaskPos; slots beyond TaskCount on the last page
            // return -1.
            int jTask = vjFirstTaskOnPage + jColumn * miTASKS_PER_COLUMN + jRow;
            if(jTask < TaskCount) {
                return jTask;
            }
            return -1;
        }
    }
}
