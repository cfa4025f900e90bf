/*
 * Lays out an exam as pages that each hold one horizontal row of ten tasks with no page borders,
 * and maps between task indexes and pixel positions. LayoutContent picks the widest task size,
 * from miTASK_WIDTH_MAX_cx down to miTASK_WIDTH_MIN_cx, at which every page fits in a single row
 * across the desk, and falls back to several rows at the narrowest size. The task height fills the
 * desk height shared among the page rows. LayoutContent stores the task pitch in fields that
 * CalcTaskPos and TaskOfPosOnPage read, so layout has to run before either is used.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Data.Win;

namespace Vok.GUI.Win.Training
{
    internal class cExamV7Win : cExamWinBase
    {
        const int miTASKS_PER_PAGE = 10;
        const int miTASK_WIDTH_MAX_cx = 4;
        const int miTASK_WIDTH_MIN_cx = 2;
        const int miTASK_HEIGHT_MIN_cy = 2;
        /// <summary>
        /// The upper bound handed on for the task height is this many task widths.
        /// </summary>
        const int miTASK_HEIGHT_MAX_FAC = 6;
        const float mfPageGapXFac = 0;
        /// <summary>
        /// The horizontal page factor is 0, so the gap between pages equals the gap between tasks;
        /// the vertical page gap is 15% of page height, at least 1.
        /// </summary>
        const float mfPageGapYFac = 0.15f;
        /// <summary>
        /// The gap between tasks is a quarter of the task width, at least 1: a 40-wide task gets a
        /// 10 gap and a 50 pitch.
        /// </summary>
        const float mfTaskGapXFac = 0.25f;

        /// <summary>
        /// These are set by LayoutContent and read by CalcTaskPos and TaskOfPosOnPage; the pitch is
        /// the distance from one task's left edge to the next.
        /// </summary>
        int miTaskGapX_rx;
        int miTaskAndGapWidth_rx;

        internal cExamV7Win(PictureBox vpic, ToolTip vToolTip, bool vbHighlightMouseOverTask = true, nContentAlignX veContentAlignX = nContentAlignX.Center, nContentAlignY veContentAlignY = nContentAlignY.Center)
            : base(vpic, vToolTip, vbHighlightMouseOverTask, veContentAlignX, veContentAlignY)
        {
        }

        protected override void Initialize()
        {
            Initialize(false, miTASKS_PER_PAGE);
        }

        protected override Rectangle LayoutDesk(Graphics g, int viClientWidth, int viClientHeight)
        {
            // The same inset is used on all four sides and subtracted twice from each client
            // dimension; the Rx value becomes the left offset and the Ry value the top offset.
            int mi_ry_brd = gM.Rx(1);
            int mi_rx_brd = gM.Ry(1);
            return new Rectangle(mi_ry_brd, mi_rx_brd, viClientWidth - 2 * mi_ry_brd, viClientHeight - 2 * mi_rx_brd);
        }

        protected override Size LayoutContent(System.Drawing.Graphics g, int viDeskWidth_rx, int viDeskHeight_ry, int viPageCount)
        {
            // Layout the pages:
            int miPageAndGapWidth_rx, miPageAndGapHeight_ry;
            // The widest task is tried first and the loop stops at the first width where all pages
            // fit in one row; if none does, it ends with the multi-row values computed for the
            // narrowest width.
            for(int miTaskWidth_cx = miTASK_WIDTH_MAX_cx; miTaskWidth_cx>= miTASK_WIDTH_MIN_cx; miTaskWidth_cx--) {
                miTaskWidth = gM.Rx(miTaskWidth_cx);
                miTaskGapX_rx = Math.Max((int)(miTaskWidth * mfTaskGapXFac), 1);
                miTaskAndGapWidth_rx = miTaskWidth + miTaskGapX_rx;

                miPageBrdL = 0;
                miPageBrdR = 0;
                miPageBrdT = 0;
                miPageBrdB = 0;
                // With zero borders a page is just its tasks and inner gaps: 10×40 + 9×10 = 490.
                miPageWidth = miPageBrdL + miTasksPerPage * miTaskWidth + (miTasksPerPage - 1) * miTaskGapX_rx + miPageBrdR;
                miPageGapX = miTaskGapX_rx + (int)(miPageWidth * mfPageGapXFac);
                // Each page needs its width plus one page gap, so a 1200-wide desk holds 1200/500
                // = 2 pages per row by integer division.
                int miPagesXOneRow = viDeskWidth_rx / (miPageWidth + miPageGapX);
                if(viPageCount <= miPagesXOneRow) {
                    // One row of pages is enough to display all the tasks:
                    miPagesX = viPageCount;
                    miPagesY = 1;
                    break;
                }else {
                    // More than one row of pages is needed:
                    miPagesX = Math.Max(miPagesXOneRow, 1);
                    // Rows are rounded up, so 3 pages at 2 per row need 2 rows; keeping at least
                    // one page per row avoids a division by zero.
                    miPagesY = (int)Math.Ceiling((double)viPageCount / (double)(miPagesX));
                }
            }
            // The desk height is shared by the rows plus 15% for each gap between rows: 2 rows
            // give 2.15 parts, so a 430-high desk allows 200 per row.
            double mdY_FacSum = miPagesY + (miPagesY - 1) * mfPageGapYFac;
            int miTaskHeight_ry_Max = (int)Math.Floor(viDeskHeight_ry / mdY_FacSum) - miPageBrdT - miPageBrdB;
            // The candidate height goes to gV.MinMaxInt together with a lower value from gM.Rx and
            // an upper value of six task widths.
            miTaskHeight = gV.MinMaxInt(miTaskHeight_ry_Max, gM.Rx(miTASK_HEIGHT_MIN_cy), miTASK_HEIGHT_MAX_FAC * miTaskWidth);
            miPageHeight = miPageBrdT + miTaskHeight + miPageBrdB;
            miPageGapY = (int)Math.Max(Math.Floor(miPageHeight * mfPageGapYFac), 1);
            miPageAndGapWidth_rx = miPagesX * miPageWidth + (miPagesX - 1) * miPageGapX;
            if(miPagesY == 1) {
                // In a single row, the empty slots of a partly filled last page are cut from the
                // width: 23 tasks leave 3 on the last page, so 7 pitches of 50, or 350, are
                // removed.
                int miTasksOnLastPage = TaskCount % miTasksPerPage;
                if(miTasksOnLastPage > 0) {
                    miPageAndGapWidth_rx -= ((miTasksPerPage - miTasksOnLastPage) * miTaskAndGapWidth_rx - miPageBrdR);
                }
            }
            miPageAndGapHeight_ry = miPagesY * miPageHeight + (miPagesY - 1) * miPageGapY;
            return new Size(miPageAndGapWidth_rx, miPageAndGapHeight_ry);
        }

        /// <summary>
        /// Tasks sit side by side one pitch apart, all at the page top; task 3 on a page that
        /// starts at x lands at x + 3×50.
        /// </summary>
        protected override cTaskPos CalcTaskPos(int vjTaskOnPage, cPagePos vPagePos)
        {
            return new cTaskPos {
                miX = vPagePos.miX + (miPageBrdL) + (vjTaskOnPage ) * miTaskAndGapWidth_rx,
                miY = vPagePos.miY + miPageBrdT
            };
        }

        override protected int TaskOfPosOnPage(int viX, int viY, int vjFirstTaskOnPage)
        {
            // viX and viY are relative to the page, since only the page borders are subtracted; a
            // slot outside 0 to miTasksPerPage − 1 returns -1.
            int jTaskOnPage = gV.DivFloor((viX - miPageBrdL), miTaskAndGapWidth_rx);
            if((jTaskOnPage < 0) || (jTaskOnPage >= miTasksPerPage)) {
                return -1;
            }
            int viTaskX = miPageBrdL + (jTaskOnPage ) * miTaskAndGapWidth_rx;
            int viTaskY = miPageBrdT;
            // Points in the gap right of a task, or below the task height, miss; one extra pixel
            // past the edge still counts as a hit.
            if((viX > (viTaskX + miTaskWidth+ 1)) || (viY > (viTaskY + miTaskHeight+ 1))) {
                return -1;
            }
            int jTask = vjFirstTaskOnPage + jTaskOnPage ;
            // Slots past the last task on a partly filled page return -1.
            if(jTask < TaskCount) {
                return jTask;
            }
            return -1;
        }
    }
}
