using gVb = Vok.Core.gV;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Vok.Core.UI;
using Vok.Core.Training.Puzzle;
using Vok.Core.Training;
using Vok.Core.VF;

namespace Vok.Core.Export.Printing {
    /// <summary>
    /// Prints the grid of a crossword or word-search puzzle on one page, and draws the sketch of
    /// that page in the print wizard. The cell shapes follow the field's polygon count (4, 6 or 8)
    /// as in the training display; what each cell shows follows the print options.
    /// Lengths are in 1/100 inch, the page unit of the print graphics; line widths of the options
    /// are in the same unit.
    /// </summary>
    internal class cPrintCrossField {

        /// <summary>
        /// Distance of the hatching lines in 1/100 inch, by cPrintCrossOpt.miHatchLines: very wide,
        /// wide, dense, very dense.
        /// </summary>
        private static readonly float[] mfHATCH_DIST = { 16f, 10f, 6f, 3f };

        /// <summary>
        /// Grid step for each bridge bit: bit 0 is right, then clockwise (see
        /// cCrossFieldSys.WriteBridge).
        /// </summary>
        private static readonly int[] miBRIDGE_DX = { 1, 1, 0, -1, -1, -1, 0, 1 };
        private static readonly int[] miBRIDGE_DY = { 0, 1, 1, 1, 0, -1, -1, -1 };

        internal System.Boolean mbCancel = false;

        // cell geometry in units of the field, set by CalcShape
        private PointF[] maShape;
        private PointF mStepHor;
        private PointF mStepVer;
        private PointF mMid;
        private float mfTextHeight;

        /// <summary>
        /// One cell of the field and how it is printed.
        /// </summary>
        private class cCell {
            internal int miX;
            internal int miY;
            internal PointF[] maPoly;
            internal PointF mMid;
            internal bool mbFrame;
            internal bool mbHatch;
            internal char maLetter;
            internal int miStyle;
            internal int miNum;
            internal int miBridges;
        }

        internal static System.String DocumentName(cAct vAct, gM.nTT veTrainType, cCrossAbfs vCAbfs, cAbfs vAbfs, cUI vUI) {
            System.String sType = null;
            if (veTrainType == gM.nTT.Cross) {
                sType = vUI.Res(5428, "Kreuzworträtsel");
            }
            else {
                sType = vUI.Res(5429, "Suchrätsel");
            }
            return vAct.FileWithoutSuffix(false) + "-" + sType;
        }

        internal void BeginPrint(PrintEventArgs e, cPrintCrossOpt vOpt) {
            mbCancel = false;
        }

        internal void QueryPageSettings(QueryPageSettingsEventArgs e, cPrintCrossOpt vOpt) {
            e.PageSettings.Landscape = vOpt.mbLandscape;
        }

        internal void EndPrint(PrintEventArgs e, cPrintCrossOpt vOpt) {
            mbCancel = false;
        }

        /// <summary>
        /// The field always fits on one page: it is placed into the field size of the options
        /// (mfWidth_cm x mfHeight_cm) below and right of the top and left margins.
        /// </summary>
        internal void PrintPage(cSession vSession, PrintPageEventArgs e, cPrintCrossOpt vOpt, gM.nTT veTrainType, cVF vVF, cCrossField vField, cCrossAbfs vCAbfs, cAbfs vAbfs, System.Boolean vbForPreview, cProgressUI vProgress) {
            e.HasMorePages = false;
            if (mbCancel) {
                e.Cancel = true;
                return;
            }
            try {
                RectangleF rPrintable = cPrinter.PrintableArea(e.PageSettings);
                System.Single sngPrintableWidth = rPrintable.Width;
                System.Single sngPrintableHeight = rPrintable.Height;
                // The printable area is not turned with the page.
                if (e.PageSettings.Landscape) {
                    System.Single x = sngPrintableWidth;
                    sngPrintableWidth = sngPrintableHeight;
                    sngPrintableHeight = x;
                }
                // The graphics origin lies at the printer's hard margin.
                System.Int32 iClippH = vSession.mPrinter.XSub_px(false, false, e.PageBounds.Width, sngPrintableWidth, 1.0);
                System.Int32 iClippV = vSession.mPrinter.YSub_px(false, false, e.PageBounds.Height, sngPrintableHeight, 1.0);

                if (vbForPreview) {
                    e.Graphics.Clear(vSession.mColors.Col(cColors.nType.PreviewBg));
                }

                // Mono's printer page has no visible bounds and places text in points whatever its
                // page unit; there points scaled to hundredths of an inch put letters and numbers
                // into their cells.
                if (e.Graphics.VisibleClipBounds.IsEmpty) {
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                }
                RectangleF recArea = new RectangleF(cOS.CinOfCm(vOpt.mfBrdLeft_cm) - iClippH, cOS.CinOfCm(vOpt.mfBrdTop_cm) - iClippV, cOS.CinOfCm(vOpt.mfWidth_cm), cOS.CinOfCm(vOpt.mfHeight_cm));
                PaintField(e.Graphics, recArea, 1f, vOpt, veTrainType, vVF, vField);

                if (vProgress != null) {
                    vProgress.Value = 100.0;
                }
            }
            catch (System.Exception Error) {
                gM.ErrorMsgDev(Error, "", "");
            }
        }

        /// <summary>
        /// Draws the page scaled to the sketch: the paper, the field area within the margins, and
        /// the field in it as it will be printed.
        /// </summary>
        internal void PaintDraft(cSession vSession, Graphics g, cPrintCrossOpt vOpt, gM.nTT veTrainType, cVF vVF, cCrossField vField, cCrossAbfs vCAbfs, Int32 viClientWidth, Int32 viClientHeight) {
            try {
                cColors colors = vSession.mColors;
                float fPxOfCmX = viClientWidth / vOpt.mfPageWidth_cm;
                float fPxOfCmY = viClientHeight / vOpt.mfPageHeight_cm;
                using (SolidBrush bshBorder = new SolidBrush(colors.Col(cColors.nType.PrintListDraftBorder))) {
                    g.FillRectangle(bshBorder, 0, 0, viClientWidth, viClientHeight);
                }
                RectangleF recArea = new RectangleF(vOpt.mfBrdLeft_cm * fPxOfCmX, vOpt.mfBrdTop_cm * fPxOfCmY, vOpt.mfWidth_cm * fPxOfCmX, vOpt.mfHeight_cm * fPxOfCmY);
                using (SolidBrush bshPaper = new SolidBrush(colors.Col(cColors.nType.PrintListDraftPaper))) {
                    g.FillRectangle(bshPaper, recArea);
                }
                // 1/100 inch in sketch pixels
                PaintField(g, recArea, cOS.CmOfCin(1f) * fPxOfCmX, vOpt, veTrainType, vVF, vField);
            }
            catch (System.Exception Error) {
                gM.ErrorMsgDev(Error, "", "");
            }
        }

        /// <summary>
        /// Cell shape, steps between neighbours, centre and letter height for 4, 6 or 8 polygons,
        /// with the proportions of cCrossDisplay: hexagon rows are shifted half a cell to the left,
        /// octagons touch with their straight sides.
        /// </summary>
        private void CalcShape(int viPolygons) {
            switch (viPolygons) {
                case 6: {
                    float a = 1f;
                    float b = 2.236f;
                    maShape = new PointF[] { new PointF(0, a), new PointF(2 * a, 0), new PointF(4 * a, a), new PointF(4 * a, a + b), new PointF(2 * a, 2 * a + b), new PointF(0, a + b) };
                    mStepHor = new PointF(4 * a, 0);
                    mStepVer = new PointF(-2 * a, a + b);
                    mMid = new PointF(2 * a, a + b / 2f);
                    mfTextHeight = b;
                    break;
                }
                case 8: {
                    float a = 1f;
                    float b = 1.414f;
                    float w = 2 * a + b;
                    maShape = new PointF[] { new PointF(a, 0), new PointF(a + b, 0), new PointF(w, a), new PointF(w, a + b), new PointF(a + b, w), new PointF(a, w), new PointF(0, a + b), new PointF(0, a) };
                    mStepHor = new PointF(w, 0);
                    mStepVer = new PointF(0, w);
                    mMid = new PointF(w / 2f, w / 2f);
                    mfTextHeight = w * 0.6f;
                    break;
                }
                default:
                    maShape = new PointF[] { new PointF(0, 0), new PointF(1, 0), new PointF(1, 1), new PointF(0, 1) };
                    mStepHor = new PointF(1, 0);
                    mStepVer = new PointF(0, 1);
                    mMid = new PointF(0.5f, 0.5f);
                    mfTextHeight = 0.7f;
                    break;
            }
        }

        /// <summary>
        /// Decides for one cell what is printed. Crossword: letter cells are framed and show
        /// nothing, correct entries, all entries or the solution (miContent); blocks that start a
        /// word are number fields (miNumFields), the others black fields (miBlacks). Word search:
        /// miSearchLetters chooses between all letters and the solution letters, with or without
        /// frames, the other cells hatched, framed or left out. Returns false for a cell that is
        /// not part of the field.
        /// </summary>
        private static bool CellLook(cCell vCell, cPrintCrossOpt vOpt, gM.nTT veTrainType, cCrossField vField) {
            char aText = vField.GetFieldText(vCell.miX, vCell.miY);
            char aSolution = vField.GetFieldSolution(vCell.miX, vCell.miY);
            if (aText == cCrossField.FieldCharEmpty) {
                return false;
            }
            vCell.maLetter = cCrossField.FieldCharSpace;
            vCell.miNum = 0;
            vCell.miBridges = 0;
            vCell.miStyle = vField.mbStyleSens ? vField.GetFieldStyle(vCell.miX, vCell.miY) : -1;

            if (veTrainType == gM.nTT.Search) {
                bool bSolution = aSolution != cCrossField.FieldCharBlock && aSolution != cCrossField.FieldCharEmpty;
                vCell.miBridges = vField.GetFieldBridges(vCell.miX, vCell.miY);
                switch (vOpt.miSearchLetters) {
                    case 0: // all letters, free
                        vCell.maLetter = aText;
                        break;
                    case 1: // all letters, framed
                        vCell.maLetter = aText;
                        vCell.mbFrame = true;
                        break;
                    case 2: // solution, other cells hatched
                        vCell.mbFrame = true;
                        if (bSolution) {
                            vCell.maLetter = aText;
                        }
                        else {
                            vCell.mbHatch = true;
                        }
                        break;
                    case 3: // solution, other cells empty frames
                        vCell.mbFrame = true;
                        if (bSolution) {
                            vCell.maLetter = aText;
                        }
                        break;
                    default: // solution letters only
                        if (bSolution) {
                            vCell.maLetter = aText;
                        }
                        break;
                }
                return true;
            }

            if (aText == cCrossField.FieldCharBlock) {
                int iSpeaker = vField.SpeakerIndex(vCell.miX, vCell.miY);
                if (iSpeaker >= 0) {
                    // number field: hatched/framed/plain, with or without its number
                    switch (vOpt.miNumFields) {
                        case 0: vCell.mbHatch = true; vCell.mbFrame = true; vCell.miNum = iSpeaker + 1; break;
                        case 1: vCell.mbHatch = true; vCell.mbFrame = true; break;
                        case 2: vCell.mbFrame = true; vCell.miNum = iSpeaker + 1; break;
                        case 3: vCell.mbFrame = true; break;
                        case 4: vCell.miNum = iSpeaker + 1; break;
                    }
                }
                else {
                    switch (vOpt.miBlacks) {
                        case 0: vCell.mbHatch = true; vCell.mbFrame = true; break;
                        case 1: vCell.mbFrame = true; break;
                    }
                }
                return true;
            }

            vCell.mbFrame = true;
            switch (vOpt.miContent) {
                case 1: // correct entries only
                    if (aText == aSolution) {
                        vCell.maLetter = aText;
                    }
                    break;
                case 2: // all entries
                    vCell.maLetter = aText;
                    break;
                case 3: // solution
                    vCell.maLetter = aSolution;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Draws the field into vrecArea, as large as fits and centred. vfUnit is the length of
        /// 1/100 inch in the units of g; line widths and hatch distances are scaled with it. Order:
        /// the solid border (drawn twice as wide around every cell, then covered inside by the
        /// cells), the cells, search marks, hatching, frames, letters and numbers.
        /// </summary>
        private void PaintField(Graphics g, RectangleF vrecArea, float vfUnit, cPrintCrossOpt vOpt, gM.nTT veTrainType, cVF vVF, cCrossField vField) {
            if (vField == null || vrecArea.Width <= 0 || vrecArea.Height <= 0) {
                return;
            }
            CalcShape(vField.miPolygons);

            // collect the cells in field units
            List<cCell> cells = new List<cCell>();
            cCrossPos pos = new cCrossPos();
            vField.PositionTopLeft(pos);
            float fMinX = float.MaxValue, fMinY = float.MaxValue, fMaxX = float.MinValue, fMaxY = float.MinValue;
            while (vField.PositionIsValid(pos)) {
                cCell cell = new cCell();
                cell.miX = pos.X;
                cell.miY = pos.Y;
                if (CellLook(cell, vOpt, veTrainType, vField)) {
                    float x0 = (pos.X - vField.miBrdL) * mStepHor.X + (pos.Y - vField.miBrdT) * mStepVer.X;
                    float y0 = (pos.X - vField.miBrdL) * mStepHor.Y + (pos.Y - vField.miBrdT) * mStepVer.Y;
                    cell.maPoly = new PointF[maShape.Length];
                    for (int i = 0; i < maShape.Length; i++) {
                        cell.maPoly[i] = new PointF(x0 + maShape[i].X, y0 + maShape[i].Y);
                        fMinX = Math.Min(fMinX, cell.maPoly[i].X);
                        fMaxX = Math.Max(fMaxX, cell.maPoly[i].X);
                        fMinY = Math.Min(fMinY, cell.maPoly[i].Y);
                        fMaxY = Math.Max(fMaxY, cell.maPoly[i].Y);
                    }
                    cell.mMid = new PointF(x0 + mMid.X, y0 + mMid.Y);
                    cells.Add(cell);
                }
                if (vField.PositionAdvance(pos)) {
                    break;
                }
            }
            if (cells.Count == 0) {
                return;
            }

            // field units -> units of g
            float fScale = Math.Min(vrecArea.Width / (fMaxX - fMinX), vrecArea.Height / (fMaxY - fMinY));
            float fOffX = vrecArea.Left + (vrecArea.Width - (fMaxX - fMinX) * fScale) / 2f - fMinX * fScale;
            float fOffY = vrecArea.Top + (vrecArea.Height - (fMaxY - fMinY) * fScale) / 2f - fMinY * fScale;
            foreach (cCell cell in cells) {
                for (int i = 0; i < cell.maPoly.Length; i++) {
                    cell.maPoly[i] = new PointF(fOffX + cell.maPoly[i].X * fScale, fOffY + cell.maPoly[i].Y * fScale);
                }
                cell.mMid = new PointF(fOffX + cell.mMid.X * fScale, fOffY + cell.mMid.Y * fScale);
            }
            float fStepX = mStepHor.X * fScale;
            float fTextHeight = mfTextHeight * fScale;

            Color colBlack = cColors.PrintColorBlack();
            using (SolidBrush bshWhite = new SolidBrush(cColors.PrintColorWhite()))
            using (SolidBrush bshBlack = new SolidBrush(colBlack)) {
                // solid border around the field
                if (vOpt.mfBorderSolid > 0) {
                    using (Pen penSolid = new Pen(colBlack, 2f * vOpt.mfBorderSolid * vfUnit)) {
                        penSolid.LineJoin = LineJoin.Round;
                        foreach (cCell cell in cells) {
                            g.DrawPolygon(penSolid, cell.maPoly);
                        }
                    }
                }
                foreach (cCell cell in cells) {
                    g.FillPolygon(bshWhite, cell.maPoly);
                }

                // search marks along the bridges of the marked words
                using (Pen penMark = new Pen(Color.FromArgb(200, 200, 200), fStepX * 0.6f)) {
                    penMark.StartCap = LineCap.Round;
                    penMark.EndCap = LineCap.Round;
                    foreach (cCell cell in cells) {
                        for (int i = 0; i <= 7; i++) {
                            if ((cell.miBridges & (1 << i)) != 0) {
                                // half way to the neighbour; the neighbour draws the other half
                                float dx = (miBRIDGE_DX[i] * mStepHor.X + miBRIDGE_DY[i] * mStepVer.X) * fScale / 2f;
                                float dy = (miBRIDGE_DX[i] * mStepHor.Y + miBRIDGE_DY[i] * mStepVer.Y) * fScale / 2f;
                                g.DrawLine(penMark, cell.mMid.X, cell.mMid.Y, cell.mMid.X + dx, cell.mMid.Y + dy);
                            }
                        }
                    }
                }

                // hatching
                if (vOpt.mfHatch > 0) {
                    float fDist = Math.Max(mfHATCH_DIST[gVb.MinMaxInt(vOpt.miHatchLines, 0, mfHATCH_DIST.Length - 1)] * vfUnit, 2f);
                    using (Pen penHatch = new Pen(colBlack, vOpt.mfHatch * vfUnit)) {
                        foreach (cCell cell in cells) {
                            if (cell.mbHatch) {
                                Hatch(g, penHatch, cell.maPoly, fDist);
                            }
                        }
                    }
                }

                // frames
                if (vOpt.mfBorderSoft > 0) {
                    using (Pen penSoft = new Pen(colBlack, vOpt.mfBorderSoft * vfUnit)) {
                        foreach (cCell cell in cells) {
                            if (cell.mbFrame) {
                                g.DrawPolygon(penSoft, cell.maPoly);
                            }
                        }
                    }
                }

                // letters and numbers
                Dictionary<int, Font> fonts = new Dictionary<int, Font>();
                Font fntNum = null;
                StringFormat fmt = new StringFormat();
                fmt.Alignment = StringAlignment.Center;
                fmt.LineAlignment = StringAlignment.Center;
                try {
                    foreach (cCell cell in cells) {
                        RectangleF recText = new RectangleF(cell.mMid.X - fStepX / 2f, cell.mMid.Y - fTextHeight / 2f, fStepX, fTextHeight);
                        if (cell.maLetter != cCrossField.FieldCharSpace && cell.maLetter != cCrossField.FieldCharBlock && cell.maLetter != cCrossField.FieldCharEmpty) {
                            Font fnt;
                            if (!fonts.TryGetValue(cell.miStyle, out fnt)) {
                                fnt = FitFont(g, TextFont(vVF, cell.miStyle), "M", fStepX, fTextHeight);
                                fonts.Add(cell.miStyle, fnt);
                            }
                            g.DrawString(cell.maLetter.ToString(), fnt, bshBlack, recText, fmt);
                        }
                        if (cell.miNum > 0) {
                            if (fntNum == null) {
                                fntNum = FitFont(g, gVb.NewSecureFont("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0), gVb.CultStr(vField.SpeakerCount), fStepX * 0.9f, fTextHeight * 0.6f);
                            }
                            string sNum = gVb.CultStr(cell.miNum);
                            SizeF sizNum = g.MeasureString(sNum, fntNum);
                            // white ground, so the number stays readable on hatching
                            if (cell.mbHatch) {
                                g.FillRectangle(bshWhite, cell.mMid.X - sizNum.Width / 2f, cell.mMid.Y - sizNum.Height / 2f, sizNum.Width, sizNum.Height);
                            }
                            g.DrawString(sNum, fntNum, bshBlack, recText, fmt);
                        }
                    }
                }
                finally {
                    foreach (Font fnt in fonts.Values) {
                        fnt.Dispose();
                    }
                    if (fntNum != null) {
                        fntNum.Dispose();
                    }
                    fmt.Dispose();
                }
            }
        }

        /// <summary>
        /// Diagonal lines at vfDist apart, clipped to the cell.
        /// </summary>
        private static void Hatch(Graphics g, Pen vPen, PointF[] vaPoly, float vfDist) {
            float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
            foreach (PointF p in vaPoly) {
                x0 = Math.Min(x0, p.X);
                y0 = Math.Min(y0, p.Y);
                x1 = Math.Max(x1, p.X);
                y1 = Math.Max(y1, p.Y);
            }
            GraphicsState state = g.Save();
            using (GraphicsPath path = new GraphicsPath()) {
                path.AddPolygon(vaPoly);
                g.SetClip(path, CombineMode.Intersect);
                float fH = y1 - y0;
                for (float x = x0 - fH; x <= x1; x += vfDist) {
                    g.DrawLine(vPen, x, y1, x + fH, y0);
                }
            }
            g.Restore(state);
        }

        /// <summary>
        /// With style sensitivity (a style index >= 0) the style's font, else bold Arial, as in the
        /// training display.
        /// </summary>
        private static Font TextFont(cVF vVF, int viISty) {
            if (viISty >= 0) {
                return vVF.Stys.StyToFontForPaint(vVF.Stys.ValidStyInd(viISty), 10f);
            }
            return gVb.NewSecureFont("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
        }

        /// <summary>
        /// Scales vFont so that vsText measured in g fits vfWidth x vfHeight; vFont is disposed.
        /// </summary>
        private static Font FitFont(Graphics g, Font vFont, string vsText, float vfWidth, float vfHeight) {
            SizeF siz = g.MeasureString(vsText, vFont);
            if (siz.Width <= 0 || siz.Height <= 0) {
                return vFont;
            }
            float fFac = Math.Min(vfWidth / siz.Width, vfHeight / siz.Height);
            float fSize = Math.Max(vFont.SizeInPoints * fFac, 1f);
            Font fnt = new Font(vFont.FontFamily, fSize, vFont.Style, GraphicsUnit.Point);
            vFont.Dispose();
            return fnt;
        }
    }
}
