/*
 * Draws an exam's tasks as coloured rectangles, grouped into pages on a PictureBox, with an
 * optional legend, and maps mouse positions back to task indices. Paint measures the client area,
 * asks the subclass for the desk and content layout, paints the legend (which may shrink the
 * desk), aligns the content, then draws each page and its tasks, and finally draws the current
 * task again. The subclass supplies the geometry: LayoutDesk, LayoutContent, CalcTaskPos and
 * TaskOfPosOnPage, plus the protected page and task size fields. Initialize must run before
 * painting because it creates the brushes, pens, fonts and text renderer that the paint methods
 * share. Dispose releases these objects.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training;
using Vok.Core.UI;

namespace Vok.GUI.Win.Training
{
    internal abstract class cExamWinBase : cExamUI
    {
        /// <summary>
        /// Fraction of the client size kept free between the legend and the tasks; an 800 px wide
        /// client gives a 20 px gap.
        /// </summary>
        private const float mfLegendGapFac = 0.025f;

        #region Control

        private readonly PictureBox mpic;

        private readonly ToolTip mToolTip;

        /// <summary>
        /// The alignment values are fixed for the object's lifetime. Mouse tracking is wired up
        /// only when hover highlighting is requested and gM.Skin.V7 is set, so otherwise
        /// mjMouseOverTask stays -1.
        /// </summary>
        internal cExamWinBase(PictureBox vpic, ToolTip vToolTip, bool vbHighlightMouseOverTask = true, nContentAlignX veContentAlignX = cExamWinBase.nContentAlignX.Center, nContentAlignY veContentAlignY = cExamWinBase.nContentAlignY.Center)
        {
            mpic = vpic;
            mToolTip = vToolTip;
            meContentAlignX = veContentAlignX;
            meContentAlignY = veContentAlignY;
            if (vbHighlightMouseOverTask && gM.Skin.V7)
            {
                mpic.MouseMove += mpic_MouseMove;
                mpic.MouseLeave += mpic_MouseLeave;
            }
        }

        /// <summary>
        /// Index of the task under the mouse, or -1 for none. PaintTask and the tooltip in
        /// PaintLegend read it.
        /// </summary>
        private int mjMouseOverTask = -1;

        /// <summary>
        /// Index of the current task as of the last full paint or invalidation.
        /// </summary>
        private int mjLastTask = -1;

        private void mpic_MouseMove(object sender, MouseEventArgs e)
        {
            int jOldMouseOverTask = mjMouseOverTask;
            mjMouseOverTask = (mbVisible ? TaskOfPos(e.X, e.Y) : -1);

            // Repaints only when the hovered task changes, not on every mouse move inside the same
            // task.
            if (jOldMouseOverTask != mjMouseOverTask)
            {
                PicInvalidate();
            }
        }

        private void mpic_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control clears the hover outline.
            mjMouseOverTask = -1;
            PicInvalidate();
        }

        internal enum nContentAlignX
        {
            Left,
            Center,
            Right
        }

        internal enum nContentAlignY
        {
            Top,
            Center,
            Bottom
        }

        #endregion

        #region Configure for exam, training, adapt presentation (until next view)


        private readonly nContentAlignX meContentAlignX;
        private readonly nContentAlignY meContentAlignY;

        protected int miTasksPerPage;

        private SolidBrush mbruPaper;
        private Pen mpenPaper;
        private Pen mpenPaperBorder;
        private bool mbDrawPaper, mbDrawPaperBorder;
        private SolidBrush mbruTaskNew, mbruTaskCur, mbruTaskStarted, mbruTaskDone;
        private Pen mpenTaskBorder, mpenTaskBorderCur;
        private SolidBrush mbruResultPerfect, mbruResultGood, mbruResultMedium, mbruResultBad;
        private Brush mbruHighlight;
        private Font mfntRegular;
        private Font mfntBold;
        private cTextRenderer mTextRenderer;
        private Rectangle mrecLegend;

        /// <summary>
        /// Creates the drawing objects from the colour fields. The paper brush and pens exist only
        /// when vbDrawPaper is true, so they stay null otherwise.
        /// </summary>
        protected void Initialize(bool vbDrawPaper, int viTasksPerPage)
        {
            mbDrawPaper = vbDrawPaper;
            if (vbDrawPaper)
            {
                mbruPaper = new SolidBrush(moPaper);
                mpenPaper = new Pen(moPaper);
                mpenPaperBorder = new Pen(moPaperBorder);
                // A border is drawn only when it would be visible against the paper, that is, when
                // its colour differs from the paper colour.
                mbDrawPaperBorder = !moPaper.Equals(moPaperBorder);
            }
            else
            {
                mbDrawPaperBorder = false;
            }
            mbruTaskNew = new SolidBrush(moTaskNew);
            mbruTaskCur = new SolidBrush(moTaskCur);
            mbruTaskStarted = new SolidBrush(moTaskStarted);
            mbruTaskDone = new SolidBrush(moTaskDone);
            mpenTaskBorder = new Pen(moTaskBorder);
            mpenTaskBorderCur = new Pen(moTaskBorderCur);
            mbruResultPerfect = new SolidBrush(moResultPerfect);
            mbruResultGood = new SolidBrush(moResultGood);
            mbruResultMedium = new SolidBrush(moResultMedium);
            mbruResultBad = new SolidBrush(moResultBad);
            mbruHighlight = new SolidBrush(moHighlight);
            mfntRegular = gV.NewSecureFont("Arial", 8f, FontStyle.Regular);
            mfntBold = gV.NewSecureFont("Arial", 8f, FontStyle.Bold);
            mTextRenderer = new cTextRenderer(mfntRegular, 1, 1);
            miTasksPerPage = viTasksPerPage;
            // Resets the hover state so an outline from an earlier view does not carry over.
            mjMouseOverTask = -1;
        }

        /// <summary>
        /// Each object is checked for null because the paper objects exist only when paper is
        /// drawn, and none exist before Initialize has run.
        /// </summary>
        protected override void Dispose()
        {
            if (mbruPaper != null)
                mbruPaper.Dispose();
            if (mpenPaper != null)
                mpenPaper.Dispose();
            if (mpenPaperBorder != null)
                mpenPaperBorder.Dispose();
            if (mbruTaskNew != null)
                mbruTaskNew.Dispose();
            if (mbruTaskCur != null)
                mbruTaskCur.Dispose();
            if (mbruTaskStarted != null)
                mbruTaskStarted.Dispose();
            if (mbruTaskDone != null)
                mbruTaskDone.Dispose();
            if (mpenTaskBorder != null)
                mpenTaskBorder.Dispose();
            if (mpenTaskBorderCur != null)
                mpenTaskBorderCur.Dispose();
            if (mbruResultPerfect != null)
                mbruResultPerfect.Dispose();
            if (mbruResultGood != null)
                mbruResultGood.Dispose();
            if (mbruResultMedium != null)
                mbruResultMedium.Dispose();
            if (mbruResultBad != null)
                mbruResultBad.Dispose();
            if (mbruHighlight != null)
                mbruHighlight.Dispose();
            if (mfntRegular != null)
                mfntRegular.Dispose();
            if (mfntBold != null)
                mfntBold.Dispose();
            if (mTextRenderer != null)
                mTextRenderer.Dispose();
        }
        #endregion

        #region Paint

        protected override void PicInvalidate()
        {
            mpic.Invalidate();
        }

        /// <summary>
        /// The desk and offset fields set here are also read by TaskOfPos and CalcPagePos between
        /// paints, so hit-testing uses the geometry of the last paint.
        /// </summary>
        protected override void Paint(cUI vUI, Graphics g)
        {
            if (!mbVisible)
                return;
            miClientWidth = mpic.ClientSize.Width;
            miClientHeight = mpic.ClientSize.Height;
            Rectangle recDesk = LayoutDesk(g, miClientWidth, miClientHeight);
            miDeskInsetX = recDesk.Left;
            miDeskInsetY = recDesk.Top;
            miDeskWidth = recDesk.Width;
            miDeskHeight = recDesk.Height;
            try
            {
				if (gM.Skin.V7)
				{
                    g.Clear(mpic.BackColor);
				}
				else
				{
                    g.Clear(moBackColor);
                }

                // With no tasks the control is just cleared. miPageCount then keeps its earlier
                // value.
                if (TaskCount == 0)
                    return;
                // Painted before the content is laid out, because PaintLegend can reduce
                // miDeskWidth or miDeskHeight.
                int legendWidth = PaintLegend(g, vUI);

                // This is the page count rounded up. For 25 tasks at 10 per page, a quotient of 2
                // gives 3 pages.
                miPageCount = gV.DivFloor(TaskCount - 1, miTasksPerPage) + 1;
                Size sizTotal = LayoutContent(g, miDeskWidth, miDeskHeight, miPageCount);

                miDeskOffsetX = miDeskInsetX;
                // The horizontal offset starts after the legend. Any width the content leaves free
                // is split for Center or put before the content for Right.
                switch (meContentAlignX)
                {
                    case nContentAlignX.Left:
                        {
                            miDeskOffsetX += legendWidth;
                            break;
                        }
                    case nContentAlignX.Center:
                        {
                            miDeskOffsetX += legendWidth + gV.HalfRound(miDeskWidth - sizTotal.Width);
                            break;
                        }
                    case nContentAlignX.Right:
                        {
                            miDeskOffsetX += legendWidth + miDeskWidth - sizTotal.Width;
                            break;
                        }
                }

                miDeskOffsetY = miDeskInsetY;
                // The vertical offset starts at the desk inset and is then shifted by the
                // alignment. Center adds half of the unused desk height.
                switch (meContentAlignY)
                {
                    case nContentAlignY.Top:
                        {
                            miDeskOffsetY += miDeskInsetY;
                            break;
                        }
                    case nContentAlignY.Center:
                        {
                            miDeskOffsetY += miDeskInsetY + gV.HalfRound(miDeskHeight - sizTotal.Height);
                            break;
                        }
                    case nContentAlignY.Bottom:
                        {
                            miDeskOffsetY += miDeskHeight - sizTotal.Height;
                            break;
                        }
                }

                for (int jPage = 0; jPage < miPageCount; jPage++)
                {
                    cPagePos PagePos = CalcPagePos(jPage);
                    if (mbDrawPaper)
                    {
                        g.FillRectangle(mbruPaper, PagePos.miX, PagePos.miY, miPageWidth, miPageHeight);
                    }

                    if (mbDrawPaperBorder)
                    {
                        g.DrawRectangle(mpenPaperBorder, PagePos.miX, PagePos.miY, miPageWidth, miPageHeight);
                    }

                    // The last page may be partial. With 25 tasks at 10 per page, page 2 starts at
                    // task 20 and draws min(10, 5) = 5 tasks.
                    for (int jTask = 0, loopTo = Math.Min(miTasksPerPage, TaskCount - PagePos.mjFirstTask) - 1; jTask <= loopTo; jTask++)
                    {
                        PaintTask(g, PagePos, PagePos.mjFirstTask + jTask);
                    }
                }

                // The current task is drawn once more after all others so its one-pixel outline
                // lies on top of the neighbouring tasks.
                if (mjCurTask >= 0)
                {
                    cPagePos PagePos = CalcPagePos(gV.DivFloor(mjCurTask, miTasksPerPage));
                    PaintTask(g, PagePos, mjCurTask);
                }
                mjLastTask = mjCurTask;
            }
            catch (Exception ex)
            {
                // After an error the whole control is cleared so no half-drawn layout remains on
                // screen.
                gM.ErrorMsgDev(ex);
                if (gM.Skin.V7)
                {
                    g.Clear(mpic.BackColor);
                }
                else
                {
                    g.Clear(moBackColor);
                }
            }
        }

        /// <summary>
        /// Returns the horizontal space the legend takes, which Paint adds to the content offset.
        /// When gV.Confirm() returns false, no legend is drawn and only the tooltip for the hovered
        /// task is set.
        /// </summary>
        protected int PaintLegend(Graphics g, cUI vUI)
        {
            int legendWidth = 0;
            if (!gV.Confirm())
            {
                mToolTip.SetToolTip(mpic, ToolTip(vUI,mjMouseOverTask));
                return legendWidth;
            }
            string sLegend = vUI.Res(4363, "Legende");
            string sHide = vUI.Res(4364, "ausblenden");
            int legendItemHeight = mTextRenderer.Height("M");
            int legendHeaderWidth = mTextRenderer.Width(sLegend);
            int legendItemWidth = mTextRenderer.Width(sHide);
            if (mbShowExamLegend)
            {
                int legendInnerWidth = Math.Max(legendHeaderWidth, legendItemWidth);
                // The progress legend is used while an exam runs or when there is no training
                // type; otherwise the result legend is used.
                if (mbExamRunning || meTrainType == gM.nTT.None)
                {
                    legendWidth = PaintLegendExamOrView(vUI, g, miDeskInsetX, miClientHeight, legendItemHeight, sLegend, sHide, legendInnerWidth);
                }
                else
                {
                    legendWidth = PaintLegendExamDone(vUI, g, miDeskInsetX, miClientHeight, legendItemHeight, sLegend, sHide, legendInnerWidth);
                }
                // The returned width is the legend's right edge plus the gap, so the remaining
                // desk width is measured from there to the client's right edge.
                legendWidth += Convert.ToInt32(miClientWidth * mfLegendGapFac);
                miDeskWidth = miClientWidth - miDeskInsetX - legendWidth;
            }
            else
            {
                int legendInnerWidth = mTextRenderer.Width(sLegend);
                // When the legend is hidden, only its caption is drawn, as a highlighted box
                // centred at the bottom of the client area. The desk height shrinks by that box
                // plus a gap instead.
                mrecLegend = new Rectangle(gV.HalfRound(miClientWidth - legendInnerWidth), Convert.ToInt32(miClientHeight - miDeskInsetY - legendItemHeight), legendInnerWidth, legendItemHeight);
                g.FillRectangle(mbruHighlight, mrecLegend);
                mTextRenderer.DrawText(g, sLegend, mrecLegend.Left, mrecLegend.Top, moHighlightText);
                legendWidth = miDeskInsetX;
                miDeskHeight -= legendItemHeight + Convert.ToInt32(miClientHeight * mfLegendGapFac);
            }
            return legendWidth;
        }

        private int PaintLegendExamOrView(cUI vUI, Graphics g, int viLeft, int viClientHeight, int viTextHeight, string vsLegend, string vsHide, int viHideButtonWidth)
        {
            // Centres the eight text lines vertically: a header, a blank line, three samples,
            // another blank line, and the two button lines.
            int top = gV.DivFloor(viClientHeight - 8 * viTextHeight, 2);
            // The width is boxed so each PaintLegendLine call can raise it to its own right edge.
            // It starts at the button width.
            var MaxLegendWidth = new cBoxedInteger(viHideButtonWidth);

            PaintLegendLine(g, viLeft, top, 0, viTextHeight, MaxLegendWidth, true, vUI.Res(4365, "Bearbeitet:"));
            PaintLegendLine(g, viLeft, top, 2, viTextHeight, MaxLegendWidth, false, " = " + vUI.Res(4366, "noch nicht"), nTaskColor.TaskNew, 0);
            PaintLegendLine(g, viLeft, top, 3, viTextHeight, MaxLegendWidth, false, " = " + vUI.Res(4367, "teilweise"), nTaskColor.TaskStarted, 50);
            PaintLegendLine(g, viLeft, top, 4, viTextHeight, MaxLegendWidth, false, " = " + vUI.Res(4368, "vollständig"), nTaskColor.TaskDone, 100);

            PaintLegendLine(g, viLeft, top, 6, viTextHeight, MaxLegendWidth, false, vsLegend, viHighlightWidth: viHideButtonWidth);
            PaintLegendLine(g, viLeft, top, 7, viTextHeight, MaxLegendWidth, false, vsHide, viHighlightWidth: viHideButtonWidth);
            mrecLegend = new Rectangle(viLeft, top + 6 * viTextHeight, viHideButtonWidth, 2 * viTextHeight);

            return MaxLegendWidth.miValue;
        }

        private int PaintLegendExamDone(cUI vUI, Graphics g, int viLeft, int viClientHeight, int viTextHeight, string vsLegend, string vsHide, int viHideButtonWidth)
        {
            // Nine lines here, because there are four result samples instead of three progress
            // samples.
            int top = gV.DivFloor(viClientHeight - 9 * viTextHeight, 2);
            var MaxLegendWidth = new cBoxedInteger(viHideButtonWidth);

            PaintLegendLine(g, viLeft, top, 0, viTextHeight, MaxLegendWidth, true, vUI.Res(4371, "Bewertung:"));
            PaintLegendLine(g, viLeft, top, 2, viTextHeight, MaxLegendWidth, false, " = " + vUI.Res(4372, "100% richtig"), nTaskColor.ResultPerfect, 100);
            // Each sample mark lies inside its band (85 in 80–99, 65 in 50–79) so that a V7
            // progress colour matches the tasks in that band.
            PaintLegendLine(g, viLeft, top, 3, viTextHeight, MaxLegendWidth, false, " = " + vUI.Res(4373, "80% bis 99%"), nTaskColor.ResultGood, 85);
            PaintLegendLine(g, viLeft, top, 4, viTextHeight, MaxLegendWidth, false, " = " + vUI.Res(4374, "50% bis 79%"), nTaskColor.ResultMedium, 65);
            PaintLegendLine(g, viLeft, top, 5, viTextHeight, MaxLegendWidth, false, " = " + vUI.Res(4375, "unter 50%"), nTaskColor.ResultBad, 25);

            PaintLegendLine(g, viLeft, top, 7, viTextHeight, MaxLegendWidth, false, vsLegend, viHighlightWidth: viHideButtonWidth);
            PaintLegendLine(g, viLeft, top, 8, viTextHeight, MaxLegendWidth, false, vsHide, viHighlightWidth: viHideButtonWidth);
            mrecLegend = new Rectangle(viLeft, top + 7 * viTextHeight, viHideButtonWidth, 2 * viTextHeight);

            return MaxLegendWidth.miValue;
        }

        /// <summary>
        /// Draws legend line viILine at viTop + viILine * viTextHeight. A colour value of -1 means
        /// no sample square, and a highlight width of -1 means plain text.
        /// </summary>
        private void PaintLegendLine(Graphics g, int viLeft, int viTop, int viILine, int viTextHeight, cBoxedInteger vMaxLegendWidth, bool vbBold, string vsText,
            nTaskColor veColorSample = (nTaskColor)(-1), int viProgressOrMark_100 = -1, int viHighlightWidth = -1)
        {
            int left = viLeft;
            int top = viTop + viILine * viTextHeight;
            // The sample is a square one text line high with a task border, and the text starts
            // right after it.
            if (veColorSample != (nTaskColor)(-1))
            {
                bool bIsOwner;
                SolidBrush s = BrushOfTaskColor(veColorSample, viProgressOrMark_100, out bIsOwner);
                g.FillRectangle(s, left, top, viTextHeight, viTextHeight);
                if (bIsOwner)
                {
                    s.Dispose();
                }
                g.DrawRectangle(mpenTaskBorder, left, top, viTextHeight, viTextHeight);
                left += viTextHeight;
            }

            Font fnt = vbBold ? mfntBold : mfntRegular;
            // Text on a highlight bar uses the highlight text colour; every other line uses the
            // normal colour.
            Color foreColor = viHighlightWidth < 0 ? moNormal : moHighlightText;

            // The shared renderer is stateful, so the font and text must be set before measuring
            // and drawing.
            mTextRenderer.Font = fnt;
            mTextRenderer.Text = vsText;
            int width = mTextRenderer.Width();
            if (viHighlightWidth > 0)
            {
                g.FillRectangle(mbruHighlight, left, top, viHighlightWidth, viTextHeight);
                // Centres the text in the bar; a 60 px bar with 40 px of text moves it 10 px
                // right.
                left += gV.HalfRound(viHighlightWidth - width);
            }

            mTextRenderer.DrawText(g, left, top, foreColor);
            // Stores an absolute x coordinate, so the legend width returned includes viLeft.
            vMaxLegendWidth.miValue = Math.Max(vMaxLegendWidth.miValue, left + width);
        }

        /// <summary>
        /// The legend is never reported as hit, whatever the coordinates.
        /// </summary>
        protected override bool LegendContains(int vjX, int vjY)
        {
            return false;
        }

        /// <summary>
        /// Fills the task with its state colour, then draws an outline one pixel outside the filled
        /// area.
        /// </summary>
        private void PaintTask(Graphics g, cPagePos vPagePos, int vjTask)
        {
            int iProgressOrMark_100 = 0;

            cTaskPos TaskPos = CalcTaskPos(vjTask - vPagePos.mjFirstTask, vPagePos);

            nTaskColor eTaskColor = TaskColor(vjTask, out iProgressOrMark_100);
            bool bIsOwner;
            SolidBrush brush = BrushOfTaskColor(eTaskColor, iProgressOrMark_100, out bIsOwner);
            g.FillRectangle(brush, TaskPos.miX, TaskPos.miY, miTaskWidth, miTaskHeight);
            if (bIsOwner)
            {
                brush.Dispose();
            }

            // The hovered task always gets the current-task outline. While an exam runs, no other
            // task gets an outline. Otherwise the current task is highlighted and the rest get the
            // paper pen, which is null, and so skipped, when no paper is drawn.
            Pen pen = null;
            if (vjTask == mjMouseOverTask)
            {
                pen = mpenTaskBorderCur;
            }
            else if (!mbExamRunning)
            {
                pen = vjTask == mjCurTask ? mpenTaskBorderCur : mpenPaper;
            }
            if (pen != null)
            {
                // With GDI+, a width of miTaskWidth + 1 from x - 1 ends at x + miTaskWidth, one
                // pixel right of the last filled column.
                g.DrawRectangle(pen, TaskPos.miX - 1, TaskPos.miY - 1, miTaskWidth + 1, miTaskHeight + 1);
            }
        }

        /// <summary>
        /// Top-left pixel of a page and the index of its first task.
        /// </summary>
        protected class cPagePos
        {
            internal int miX;

            internal int miY;

            internal int mjFirstTask;
        }

        protected class cTaskPos
        {
            internal int miX, miY;
        }

        protected abstract cTaskPos CalcTaskPos(int vjTaskOnPage, cPagePos vPagePos);

        /// <summary>
        /// Pages fill rows of miPagesX. With 3 per row, page 4 is in row 1, column 1, at
        /// miDeskOffsetX + (miPageWidth + miPageGapX), and starts at task 4 * miTasksPerPage.
        /// </summary>
        protected cPagePos CalcPagePos(int vjPage)
        {
            int jRow = gV.DivFloor(vjPage, miPagesX);
            int jColumn = vjPage - jRow * miPagesX;
            return new cPagePos()
            {
                miX = miDeskOffsetX + jColumn * (miPageWidth + miPageGapX),
                miY = miDeskOffsetY + jRow * (miPageHeight + miPageGapY),
                mjFirstTask = vjPage * miTasksPerPage
            };
        }

        #endregion

        /// <summary>
        /// Returns the desk rectangle inside the client area. Its left and top become the insets
        /// used for the legend and content offsets.
        /// </summary>
        protected abstract Rectangle LayoutDesk(Graphics g, int viClientWidth, int viClientHeight);

        /// <summary>
        /// Returns the total size of all pages, which Paint uses for alignment.
        /// </summary>
        protected abstract Size LayoutContent(Graphics g, int viDeskWidth, int viDeskHeight, int viPageCount);

        /// <summary>
        /// This class only reads these fields, so the subclass layout methods must set them before
        /// pages are placed or positions are hit-tested.
        /// </summary>
        protected int miPagesX, miPagesY, miPageGapX, miPageGapY, miPageWidth, miPageHeight, miPageBrdL, miPageBrdR, miPageBrdT, miPageBrdB, miTaskWidth, miTaskHeight;
        private int miClientWidth, miClientHeight, miDeskInsetX, miDeskInsetY, miDeskWidth, miDeskHeight, miDeskOffsetX, miDeskOffsetY;
        private int miPageCount;

        #region Paint

        /// <summary>
        /// When rbDisposeBrush comes back true, the brush was created for this call and the caller
        /// must dispose it. The shared brushes must never be disposed by callers.
        /// </summary>
        protected SolidBrush BrushOfTaskColor(nTaskColor veTaskColor, int viProgressOrMark_100, out bool rbDisposeBrush)
        {
            rbDisposeBrush = false;
			if (gM.Skin.V7)
			{
                switch (veTaskColor)
				{
                    case nTaskColor.TaskCur: {
                            return mbruTaskCur;
                        }

                    case nTaskColor.TaskNew: {
                            return mbruTaskNew;
                        }

                    case nTaskColor.TaskDone: {
                            return mbruTaskDone;
                        }

                    case nTaskColor.TaskStarted:
                    case nTaskColor.ResultPerfect:
                    case nTaskColor.ResultGood:
                    case nTaskColor.ResultMedium:
                    // With V7, partial progress and results are coloured on a scale; a mark of 85
                    // is passed as 0.85.
                    case nTaskColor.ResultBad: {
                            rbDisposeBrush = true;
                            return new SolidBrush(cSkin.ProgressColor(viProgressOrMark_100 / (double)(100)));
                        }
                }
			}
			else
			{
                switch (veTaskColor)
				{
                    case nTaskColor.TaskCur: {
                            return mbruTaskCur;
                        }

                    case nTaskColor.TaskNew: {
                            return mbruTaskNew;
                        }

                    case nTaskColor.TaskDone: {
                            return mbruTaskDone;
                        }

                    case nTaskColor.TaskStarted: {
                            return mbruTaskStarted;
                        }

                    case nTaskColor.ResultPerfect: {
                            return mbruResultPerfect;
                        }

                    case nTaskColor.ResultGood: {
                            return mbruResultGood;
                        }

                    case nTaskColor.ResultMedium: {
                            return mbruResultMedium;
                        }

                    case nTaskColor.ResultBad: {
                            return mbruResultBad;
                        }
                }
            }
            // An enum value not handled above is reported and drawn like a new task.
            gM.UnexpectedCase();
            return mbruTaskNew;
        }

        /// <summary>
        /// Both branches invalidate the whole control. mjLastTask is updated only once pages have
        /// been laid out.
        /// </summary>
        protected override void PaintOrInvalidateCurTask()
        {
            if (!mbVisible)
                return;
            if (miPageCount <= 0)
            {
                PicInvalidate();
            }
            else
            {
                PicInvalidate();
                mjLastTask = mjCurTask;
            }
        }
        /// <summary>
        /// Repaints one task: by invalidating its rectangle when cMonoProblem.CreateGraphicsProblem
        /// is set, or otherwise by drawing it directly into g. A negative index does nothing.
        /// </summary>
        private void PaintOrInvalidateCurTask(int vjTask, Graphics g)
        {
            if (vjTask < 0)
            {
                return;
            }
            int jPage = gV.DivFloor(vjTask, miTasksPerPage);
            cPagePos PagePos = CalcPagePos(jPage);
            if (cMonoProblem.CreateGraphicsProblem)
            {
                cTaskPos TaskPos = CalcTaskPos(vjTask - PagePos.mjFirstTask, PagePos);
                if (mbExamRunning)
                {
                    mpic.Invalidate(new Rectangle(TaskPos.miX, TaskPos.miY, miTaskWidth, miTaskHeight));
                }
                else
                {
                    // When no exam is running, the area grows by one pixel on each side to include
                    // the outline that PaintTask draws around the task.
                    mpic.Invalidate(new Rectangle(TaskPos.miX - 1, TaskPos.miY - 1, miTaskWidth + 2, miTaskHeight + 2));
                }
            }
            else
            {
                PaintTask(g, PagePos, vjTask);
            }
        }
        /// <summary>
        /// Converts a control position into a task index, or -1 when the position is on no page.
        /// </summary>
        protected override int TaskOfPos(int viX, int viY)
        {
            // Zero sizes mean no layout has been computed yet; this also keeps the divisions below
            // from using an empty pitch.
            if (miPageWidth == 0 || miPageHeight == 0 || miTaskWidth == 0 || miTaskHeight == 0)
            {
                return -1;
            }

            // The pitch is page size plus gap. With offset 10, width 100 and gap 20, x = 135 gives
            // column 1, whose page starts at 130.
            int jPageX = gV.DivFloor(viX - miDeskOffsetX, miPageWidth + miPageGapX);
            int jPageY = gV.DivFloor(viY - miDeskOffsetY, miPageHeight + miPageGapY);
            if (jPageX < 0 || jPageX >= miPagesX || jPageY < 0 || jPageY >= miPagesY)
            {
                return -1;
            }

            int xPage0 = miDeskOffsetX + jPageX * (miPageWidth + miPageGapX);
            int yPage0 = miDeskOffsetY + jPageY * (miPageHeight + miPageGapY);
            // Points in the gap to the right of or below a page hit no task.
            if (viX > xPage0 + miPageWidth || viY > yPage0 + miPageHeight)
            {
                return -1;
            }

            int jPage = jPageY * miPagesX + jPageX;
            // Passes coordinates relative to the page and the page's first task index to the
            // subclass.
            return TaskOfPosOnPage(viX - xPage0, viY - yPage0, jPage * miTasksPerPage);
        }

        protected abstract int TaskOfPosOnPage(int viX, int viY, int vjFirstTaskOnPage);
        #endregion
    }
}
