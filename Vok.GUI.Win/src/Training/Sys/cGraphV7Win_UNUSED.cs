/*
 * Draws a horizontal row of training boxes (a supply box, the active boxes and a learned box) as
 * filled circles or squares on a picture-box canvas. Each box is coloured by its position along
 * the row and shows its vocabulary count, with an optional delay caption beneath it. Layout works
 * out the box size, the alignment offsets and each box's left edge into instance fields. BoxLeft,
 * BoxTop and the midpoint helpers read those fields for Paint and BoxOfMousePos, so Layout must
 * run before either of them. The static settings fix circles, numeric counts, horizontal centring
 * and top alignment.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Vok.Core;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Training.Sys
{
    // ################################################################################
    internal class cGraphV7Win_UNUSED : cGraphWinBase
    {

        // ################################################################################
        private enum nBoxStyle
        {
            Square = 0,
            Circle = 1
        }

        private enum nVocCountStyle
        {
            VocCountNumbers = 0,
            VocCountCircles = 1
        }

        /// <summary>
        /// Static style switches shared by every instance; Paint and Layout branch on them, and
        /// changing one changes all graphs.
        /// </summary>
        private static nBoxStyle meBOX_STYLE = nBoxStyle.Circle;
        private static nVocCountStyle meVOC_COUNT_STYLE = nVocCountStyle.VocCountNumbers;
        private static nContentAlignX meCONTENT_ALIGN_X = nContentAlignX.Center;
        private static nContentAlignY meCONTENT_ALIGN_Y = nContentAlignY.Top;
        private static Color moTEXT_ON_BOXES = cSkinWin.moWHITE_TEXT;
        private static Color moTEXT_ABOVE = cSkinWin.moGRAY_TEXT;
        private static Color moTEXT_BELOW = cSkinWin.moGRAY_TEXT;
        private static Color moLINE = cSkinWin.moACTION_LINE;
        private const int miINSET_X_px = 5;
        private const int miINSET_Y_px = 5;
        /// <summary>
        /// Gap widths given as fractions of one box width: after the supply box, between active
        /// boxes, and after the last active box.
        /// </summary>
        private const double mdGAP_FAC_SUPPLY = 0.6d;
        private const double mdGAP_FAC_ACTIVE_BOXES = 0.3d;
        private const double mdGAP_FAC_LEARNED = 0.6d;
        private const double mdGAP_FAC_TEXT = 0.5d;

        /// <summary>
        /// The caption renderers are static, so their fonts are set once in the static constructor,
        /// while the count renderer's font is per instance because it follows this graph's box
        /// size.
        /// </summary>
        private static cTextRenderer mTextRendererAbove = new cTextRenderer(1f, 1f);
        private static cTextRenderer mTextRendererBelow = new cTextRenderer(1f, 1f);

        // Layout variables -----
        private int miBoxWidth_px = 0;
        private int miBoxHeight_px = 0;
        private int miOffsetX_px = 0;
        private int miOffsetY_px = 0;
        /// <summary>
        /// Null until Layout runs; BoxLeft checks for this.
        /// </summary>
        private int[] miBoxLeft_px;
        private int miBoxTop_px = 0;
        private int miTextAboveTop_px = 0;
        private int miTextBelowTop_px = 0;

        private cTextRenderer mTextRendererVocCount = new cTextRenderer(1f, 1f);

        // Constructors -----
        static cGraphV7Win_UNUSED()
        {
            mTextRendererAbove.Font = gV.NewSecureFont("Arial", 8f, FontStyle.Regular);
            mTextRendererBelow.Font = gV.NewSecureFont("Arial", 8f, FontStyle.Regular);
        }
        internal cGraphV7Win_UNUSED(System.Windows.Forms.PictureBox vpicCanvas, System.Windows.Forms.ToolTip vToolTip, System.Drawing.Color voBack) : base(vpicCanvas, vToolTip, voBack)
        {
        }


        // ################################################################################

        // Computed properties -----
        private bool HasTextAbove
        {
            get
            {
                // Always false, so Layout reserves no height above the boxes and Paint skips those
                // captions.
                return false;
            }
        }

        private bool HasTextBelow
        {
            get
            {
                // Delay captions under the boxes appear only while mbShowDelay is set.
                return mbShowDelay;
            }
        }

        // ################################################################################

        // Calculation of display style -----

        protected override void CalcStyle(Vok.Core.cSession vSession)
        {
            base.CalcStyle(vSession);
        }

        // Layout -----

        protected override void Layout()
        {
            int iColorStepsTotal;
            int iCutMin;
            miClientWidth_px = PicClientWidth;
            miClientHeight_px = PicClientHeight;


            // calculate size of canvas for supply area
            int iSupplyWidth_px = miClientWidth_px - 10; // maximal available width for box supply area
            int iSupplyHeight_px = miClientHeight_px - 10; // maximal available height for box supply area
            int iHeightInsertForTexts_px = 0;
            if (HasTextAbove)
            {
                // Each caption row reserves 1.5 font heights, and this is taken from the height
                // the square boxes may use.
                iHeightInsertForTexts_px += (int)(mTextRendererAbove.FontHeight * 1.5d);
            }
            if (HasTextBelow)
            {
                iHeightInsertForTexts_px += (int)(mTextRendererBelow.FontHeight * 1.5d);
            }

            // calculate box width such that the supply area fits into it
            int iActBoxCount = Math.Max(ActiveBoxCount, miActiveBoxCountForFullWidth);
            // Row width in box widths: all boxes plus their gaps. With 5 boxes this gives
            // 5+2+0.6+4·0.3+0.6 = 9.4. A 400×100 canvas gives min(390/9.4, 90) = 41 px.
            double dXWidthOfSupplyArea = iActBoxCount + 2 + mdGAP_FAC_SUPPLY + (iActBoxCount - 1) * mdGAP_FAC_ACTIVE_BOXES + mdGAP_FAC_LEARNED;
            miBoxWidth_px = (int)(Math.Min(iSupplyWidth_px / dXWidthOfSupplyArea, iSupplyHeight_px - iHeightInsertForTexts_px));
            // Keeps the size positive when the canvas is too small for the row.
            miBoxWidth_px = Math.Max(miBoxWidth_px, 1);
            miBoxHeight_px = miBoxWidth_px;

            // calculate offsets in x
            int iActBoxes = ActiveBoxCount;
            // The same formula, but using the real active count, measures the row actually drawn
            // so it can be aligned. With 41 px boxes and 9.4 widths, the centred offset is
            // (400−385)/2 = 7.
            double dXWidthOfSupplyAreaForOffsets = iActBoxes + 2 + mdGAP_FAC_SUPPLY + (iActBoxes - 1) * mdGAP_FAC_ACTIVE_BOXES + mdGAP_FAC_LEARNED;
            int iXWidthOfSupplyArea_px = (int)(miBoxWidth_px * dXWidthOfSupplyAreaForOffsets);
            switch (meCONTENT_ALIGN_X)
            {
                case nContentAlignX.Left:
                    miOffsetX_px = miINSET_X_px;
                    break;
                case nContentAlignX.Center:
                    miOffsetX_px = (miClientWidth_px - iXWidthOfSupplyArea_px) / 2;
                    break;
                case nContentAlignX.Right:
                    miOffsetX_px = miClientWidth_px - miINSET_X_px - iXWidthOfSupplyArea_px;
                    break;
            }

            // calculate offsets in y
            int iYHeightOfLayout_px = miBoxHeight_px + iHeightInsertForTexts_px;
            switch (meCONTENT_ALIGN_Y)
            {
                case nContentAlignY.Top:
                    miOffsetY_px = miINSET_Y_px;
                    break;
                case nContentAlignY.Center:
                    miOffsetY_px = (miClientHeight_px - iYHeightOfLayout_px) / 2;
                    break;
                case nContentAlignY.Bottom:
                    miOffsetY_px = miClientHeight_px - miINSET_Y_px - iYHeightOfLayout_px;
                    break;
            }

            // calculate left positions of the boxes
            miBoxLeft_px = new int[TotalBoxCount];
            double dX = 0d; // distance from left side
            for (int jBox = 0; jBox < TotalBoxCount; jBox++)
            {
                miBoxLeft_px[jBox] = miOffsetX_px + (int)(miBoxWidth_px * dX);
                dX += 1d; // width of box
                if (jBox == 0)
                {
                    dX += mdGAP_FAC_SUPPLY; // gap after supply area
                }
                else if (jBox < ActiveBoxCount)
                {
                    dX += mdGAP_FAC_ACTIVE_BOXES; // gap between active boxes
                }
                else
                {
                    dX += mdGAP_FAC_LEARNED; // gap after learned boxes
                }
            }

            // calculate tops of the boxes
            miTextAboveTop_px = miOffsetY_px;
            // Every box shares one top; it moves down by the caption row only when text above is
            // shown.
            miBoxTop_px = miOffsetY_px;
            if (HasTextAbove)
            {
                miBoxTop_px += (int)(mTextRendererAbove.FontHeight * 1.5d);
            }
            // Places the caption row under the boxes, with a gap of half a font height.
            miTextBelowTop_px = miBoxTop_px + miBoxHeight_px + (int)(mTextRendererBelow.FontHeight * mdGAP_FAC_TEXT);

            // calc font size for vocabulary count in the shown boxes
            iColorStepsTotal = miBoxHeight_px / 4;
            iCutMin = 6;
            iColorStepsTotal = gV.MinMaxInt(iColorStepsTotal, iCutMin, 48);
            mTextRendererVocCount.Font = gV.NewSecureFont("Arial", iColorStepsTotal, FontStyle.Bold);
        }

        private int BoxLeft(int vjBox)
        {
            // Returns −1 and calls gM.UnexpectedCase when Layout has not run or the index is
            // outside TotalBoxCount.
            if (miBoxLeft_px == null || vjBox < 0 || vjBox >= TotalBoxCount)
            {
                gM.UnexpectedCase("");
                return -1;
            }
            return miBoxLeft_px[vjBox];
        }

        private int BoxTop(int vjBox)
        {
            // The box index is ignored because Layout puts all boxes on one line.
            return miBoxTop_px; // all are at the same hight
        }

        private int BoxMidX(int vjBox)
        {
            return BoxLeft(vjBox) + miBoxWidth_px / 2;
        }

        private int BoxMidY(int vjBox)
        {
            return BoxTop(vjBox) + miBoxHeight_px / 2;
        }

        // Check box under mouse position -----

        protected override int BoxOfMousePos(int viX, int viY)
        {
            // checks x-position only -> works only, when all boxes are at the same high
            int BoxOfMousePosRet = -1;
            // Picks the box whose midpoint is nearest in x, ignoring viY. With midpoints 27 and
            // 92, x = 70 picks the second box. On a tie the lower index wins, because the test is
            // strict; with no boxes the result is −1.
            int iDifXMin = int.MaxValue;
            for (int jBox = 0; jBox < TotalBoxCount; jBox++)
            {
                int iDifX = Math.Abs(viX - BoxMidX(jBox));
                if (iDifX < iDifXMin)
                {
                    BoxOfMousePosRet = jBox;
                    iDifXMin = iDifX;
                }
            }
            return BoxOfMousePosRet;
        }

        // Paint -----

        protected override void Paint(cSession vSession, Graphics g, cGraphState vGraphState, cSys vSys)
        {
            int iShadowCntMax = 5;
            float fShadowStep = 1;
            // The canvas is cleared before the visibility check, so a hidden graph shows only the
            // background colour.
            g.Clear(moBackColor);
            if (!vGraphState.Visible)
            {
                return;
            }

            // draw long line in background
            var line = new Pen(moLINE, 3);
            // The connecting line runs from the first box centre to the centre of box
            // miActiveBoxCount+1. It is drawn first, so the boxes cover it.
            g.DrawLine(line, BoxMidX(0), BoxMidY(0), BoxMidX(miActiveBoxCount + 1), BoxMidY(miActiveBoxCount + 1));
            line.Dispose();

            // draw colored boxes
            for (int jBox = 0; jBox <= miActiveBoxCount + 1; jBox++)
            {
                Color ColStart;
                int iboxWidth, iboxHeight;
                int ix, iy;
                ix = BoxLeft(jBox);
                iy = BoxTop(jBox);
                iboxWidth = miBoxWidth_px;
                iboxHeight = miBoxHeight_px;
                // The colour position runs from 0 for the first box to 1 for the last. With 5
                // active boxes, box 3 gets 3/6 = 0.5.
                ColStart = cSkin.ProgressColor((double)jBox / (miActiveBoxCount + 1)); // color of most intense nuance (in the middle)
                switch (meBOX_STYLE)
                {
                    case nBoxStyle.Square:
                        {
                            var bb = new System.Drawing.SolidBrush(ColStart);
                            g.FillRectangle(bb, ix, iy, iboxWidth, iboxHeight);
                            bb.Dispose();
                            break;
                        }

                    case nBoxStyle.Circle:
                        {

                            // draw shaddow
                            if (gV.Confirm(iShadowCntMax > 1))
                            {
                                // With iShadowCntMax 5 this draws three rings, for counts 4, 3 and
                                // 2, with quotients 0.8, 0.6 and 0.4 and outward offsets of 0.8,
                                // 0.6 and 0.4 px. The widest ring goes first so the smaller ones
                                // overlay it, and the solid circle is drawn last on top.
                                for (int iShadowCnt = iShadowCntMax - 1; iShadowCnt > 1; iShadowCnt -= 1)
                                {
                                    float fQuot;
                                    float fOffset_px;
                                    fQuot = (float)iShadowCnt / (float)iShadowCntMax; // 1 -> outmost circle
                                    fOffset_px = fShadowStep * fQuot;
                                    var bb = new System.Drawing.SolidBrush(cColors.ColTransition(ColStart, moBackColor, fQuot));
                                    g.FillEllipse(bb, ix - fOffset_px, iy - fOffset_px, iboxWidth + 2 * fOffset_px, iboxHeight + 2 * fOffset_px);
                                    bb.Dispose();
                                }
                            }

                            // draw x'th circle
                            var brush = new SolidBrush(ColStart);
                            g.FillEllipse(brush, ix, iy, iboxWidth, iboxHeight);
                            brush.Dispose();
                            break;
                        }
                } // boxtyp
            }

            // draw vocabulary count
            for (int jBox = 0; jBox <= miActiveBoxCount + 1; jBox++)
            {
                int ix, iy, iCnt;
                ix = BoxLeft(jBox);
                iy = BoxTop(jBox);
                // Counts are read by box index, so miVocCount must hold at least
                // miActiveBoxCount+2 entries.
                iCnt = vGraphState.miVocCount[jBox];
                // Boxes with a zero count get no marker or number.
                if (iCnt == 0)
                    continue;
                switch (meVOC_COUNT_STYLE)
                {
                    case nVocCountStyle.VocCountCircles:
                        {
                            // The value serves as a radius, since the ellipse spans twice it
                            // around the box centre. It grows with the cube root of the count and
                            // is capped at 0.4 of the box width. A count of 27 gives about
                            // 2.97/7·41/2 ≈ 8 px.
                            int iCircleDia_px = (int)(Math.Min((iCnt <= 0 ? 0d : Math.Pow(iCnt, 0.33d)) / 7d, 0.8d) * miBoxWidth_px / 2d);
                            g.FillEllipse(Brushes.White, BoxMidX(jBox) - iCircleDia_px, BoxMidY(jBox) - iCircleDia_px, 2 * iCircleDia_px, 2 * iCircleDia_px);
                            break;
                        }

                    case nVocCountStyle.VocCountNumbers:
                        {
                            mTextRendererVocCount.Text = cGraphUI.VocCountCaption(iCnt);
                            // The number sits horizontally at gV.HalfRound of the spare width from
                            // the box's left edge, and vertically at half the spare height from
                            // its top.
                            int iCntX = ix + gV.HalfRound(miBoxWidth_px - mTextRendererVocCount.Width());
                            int iCntY = iy + (miBoxHeight_px - mTextRendererVocCount.FontHeight) / 2;
                            mTextRendererVocCount.DrawText(g, iCntX, iCntY, cSkinWin.moWHITE_TEXT);
                            break;
                        }
                } // vokcount
            } // boxcount

            // render text above/under
            for (int jBox = 0; jBox <= miActiveBoxCount + 1; jBox++)
            {
                int ix = BoxLeft(jBox);
                if (HasTextAbove)
                {
                    // Each caption is cut to the box width with "." before its width is measured,
                    // so the measured width used for positioning is that of the shortened text.
                    mTextRendererAbove.Text = BoxCaption(jBox, vSession.mUI);
                    mTextRendererAbove.CutText(miBoxWidth_px, ".");
                    int iTextX = ix + gV.HalfRound(miBoxWidth_px - mTextRendererAbove.Width());
                    int iy = miTextAboveTop_px;
                    mTextRendererAbove.DrawText(g, iTextX, iy, moTEXT_ABOVE);
                }
                if (HasTextBelow)
                {
                    // The delay caption depends on the box index and on vSys.
                    mTextRendererBelow.Text = cGraphUI.DelayCaption(jBox, vSys, vSession.mUI);
                    mTextRendererBelow.CutText(miBoxWidth_px, ".");
                    int iTextX = ix + gV.HalfRound(miBoxWidth_px - mTextRendererBelow.Width());
                    int iy = miTextBelowTop_px;
                    mTextRendererBelow.DrawText(g, iTextX, iy, moTEXT_BELOW);
                }
            }
        }

        /// <summary>
        /// The body is empty, so a call draws nothing and changes no state.
        /// </summary>
        protected override void Jump(cSession vSession, cGraphState vGraphState, int viBoxFrom, int viBoxTo, float vfQuotFact, bool vbDoubleCard, float vfDuration_s, bool vbRefreshFirst)
        {
        }

        protected override string VocMarkToolTip(cUI vUI)
        {
            // The same empty text is returned for any UI.
            return "";
        }

    }
}
