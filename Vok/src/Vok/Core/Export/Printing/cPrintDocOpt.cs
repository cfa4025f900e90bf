/*
 * Holds the settings for printing a document, such as the results table, and sketches the
 * resulting page layout. The plain fields and the fonts are copied to and from the base class
 * arrays in WriteToArrays and ReadFromArrays, always at the same indices starting at 1. Font slots
 * that are missing after a read fall back to DefaultFont. PaintDraft first calls
 * OrientationChanged to get the A4 size for mbLandscape. It then converts the margins, the row
 * distance and the column gap from cm into client pixels in proportion to that size.
 */
using System.Drawing;

namespace Vok.Core.Export.Printing
{
    /// <summary>
    /// Options for printing a document such as the results table: title and footer, frame, how
    /// the table of contents is grouped and coloured, columns, margins, row distance, orientation,
    /// and the fonts of the document parts (mfntTable, indexed by cPrintDocFont.nType, slots 1 to
    /// cPrintDocFont.miM_TYPE).
    /// </summary>
    public class cPrintDocOpt : cOpt
    {
        public bool mbShowTitle;
        public bool mbShowFooter;
        public bool mbFrame;
        public bool mbTocResultsInColor;
        public bool mbTocGroupByTutor;
        public bool mbTocGroupByChapters;
        public bool mbLandscape;
        public bool mbLineBetweenColumns;
        public int miTocOpen;
        public int miColumns;
        public float mfBrdLeft_cm;
        public float mfBrdRight_cm;
        public float mfBrdTop_cm;
        public float mfBrdBottom_cm;
        public float mfRowDist_cm;
        public string msFileDescription;
        /// <summary>
        /// Sized miM_TYPE + 1 so that each font type indexes its slot directly and slot 0 stays
        /// unused.
        /// </summary>
        public Font[] mfntTable = new Font[cPrintDocFont.miM_TYPE + 1];

        public cPrintDocOpt() : base(nSepLevel_OLD.L2, 8, 0, 0, 2, 0, 0, 5, 0, 0, 0, 0, 1, cPrintDocFont.miM_TYPE, 0, nLoadPreparation.SetPrefs, gM.nVersion.V3, true)
        {
            SetPrefs();
        }

        protected override void SetObjects()
        {
        }

        public override void SetPrefs()
        {
            mbShowTitle = true;
            mbShowFooter = true;
            mbFrame = true;
            mbTocResultsInColor = true;
            mbTocGroupByTutor = false;
            mbTocGroupByChapters = true;
            mbLandscape = false;
            mbLineBetweenColumns = false;
            miTocOpen = 0;
            miColumns = 1;
            mfBrdLeft_cm = 2.5f;
            mfBrdRight_cm = 2.5f;
            mfBrdTop_cm = 2.5f;
            mfBrdBottom_cm = 2f;
            mfRowDist_cm = 0.1f;
            msFileDescription = "";
            for (int i = 1; i <= cPrintDocFont.miM_TYPE; i++)
                mfntTable[i] = DefaultFont(i);
        }

        /// <summary>
        /// Arial: the title 14 point bold, the first table level 12 point bold, the second 11
        /// point, header, footer 8 point, all others 10 point.
        /// </summary>
        private static Font DefaultFont(int viType)
        {
            // The int is cast to nType, so any index without its own case gets 10 point regular
            // Arial.
            switch ((cPrintDocFont.nType)viType)
            {
                case cPrintDocFont.nType.Title:
                    return gV.NewSecureFont("Arial", 14f, FontStyle.Bold, GraphicsUnit.Point);
                case cPrintDocFont.nType.HeaderAndFooter:
                    return gV.NewSecureFont("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point);
                case cPrintDocFont.nType.TableLevel1:
                    return gV.NewSecureFont("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
                case cPrintDocFont.nType.TableLevel2:
                    return gV.NewSecureFont("Arial", 11f, FontStyle.Regular, GraphicsUnit.Point);
                default:
                    return gV.NewSecureFont("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point);
            }
        }

        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            mbShowTitle = mbX[1];
            mbShowFooter = mbX[2];
            mbFrame = mbX[3];
            mbTocResultsInColor = mbX[4];
            mbTocGroupByTutor = mbX[5];
            mbTocGroupByChapters = mbX[6];
            mbLandscape = mbX[7];
            mbLineBetweenColumns = mbX[8];
            miTocOpen = miX[1];
            miColumns = miX[2];
            mfBrdLeft_cm = mfX[1];
            mfBrdRight_cm = mfX[2];
            mfBrdTop_cm = mfX[3];
            mfBrdBottom_cm = mfX[4];
            mfRowDist_cm = mfX[5];
            msFileDescription = msX[1];
            // A null stored font is replaced by its default, so slots 1 to miM_TYPE hold a font
            // after every read.
            for (int i = 1; i <= cPrintDocFont.miM_TYPE; i++)
                mfntTable[i] = mfntX[i] ?? DefaultFont(i);
        }

        protected override void WriteToArrays()
        {
            mbX[1] = mbShowTitle;
            mbX[2] = mbShowFooter;
            mbX[3] = mbFrame;
            mbX[4] = mbTocResultsInColor;
            mbX[5] = mbTocGroupByTutor;
            mbX[6] = mbTocGroupByChapters;
            mbX[7] = mbLandscape;
            mbX[8] = mbLineBetweenColumns;
            miX[1] = miTocOpen;
            miX[2] = miColumns;
            mfX[1] = mfBrdLeft_cm;
            mfX[2] = mfBrdRight_cm;
            mfX[3] = mfBrdTop_cm;
            mfX[4] = mfBrdBottom_cm;
            mfX[5] = mfRowDist_cm;
            msX[1] = msFileDescription;
            // The Font references themselves are assigned, so mfntX and mfntTable share the same
            // objects.
            for (int i = 1; i <= cPrintDocFont.miM_TYPE; i++)
                mfntX[i] = mfntTable[i];
        }

        protected override void UpgradeFrom(int viFileVersion)
        {
        }

        /// <summary>
        /// The page size is not in the persisted arrays; it starts as portrait A4 and changes only
        /// in OrientationChanged.
        /// </summary>
        private float mfPageWidth_cm = 21f;
        private float mfPageHeight_cm = 29.7f;

        /// <summary>
        /// Sets the page size (A4) for the orientation.
        /// </summary>
        public void OrientationChanged()
        {
            mfPageWidth_cm = mbLandscape ? 29.7f : 21f;
            mfPageHeight_cm = mbLandscape ? 21f : 29.7f;
        }

        /// <summary>
        /// Sketches the page: the paper within the margins, the title and footer bars when shown,
        /// the columns with their rows of text, and the lines between the columns.
        /// </summary>
        public void PaintDraft(Graphics g, int viClientWidth, int viClientHeight, Vok.Core.UI.cColors vColors)
        {
            // This call keeps the sketch in step with mbLandscape even when the caller has not
            // recomputed the page size.
            OrientationChanged();
            using (SolidBrush bruBack = new SolidBrush(vColors.Col(Vok.Core.UI.cColors.nType.PrintListDraftBorder)))
            using (SolidBrush bruPaper = new SolidBrush(vColors.Col(Vok.Core.UI.cColors.nType.PrintListDraftPaper)))
            using (SolidBrush bruText = new SolidBrush(vColors.Col(Vok.Core.UI.cColors.nType.PrintListDraftText)))
            using (Pen penLine = new Pen(vColors.Col(Vok.Core.UI.cColors.nType.PrintListDraftLines)))
            {
                g.FillRectangle(bruBack, 0, 0, viClientWidth - 1, viClientHeight - 1);
                // Each margin in pixels is the client size times the margin over the page size.
                // For example, a 210 px wide client in portrait with 2.5 cm margins gives iXMin 25
                // and iXMax 185.
                int iXMin = (int)(viClientWidth * mfBrdLeft_cm / mfPageWidth_cm);
                int iXMax = viClientWidth - (int)(viClientWidth * mfBrdRight_cm / mfPageWidth_cm);
                int iYMin = (int)(viClientHeight * mfBrdTop_cm / mfPageHeight_cm);
                int iYMax = viClientHeight - (int)(viClientHeight * mfBrdBottom_cm / mfPageHeight_cm);
                // If the margins leave no area, only the background is drawn.
                if (iXMax <= iXMin || iYMax <= iYMin)
                    return;
                g.FillRectangle(bruPaper, iXMin, iYMin, iXMax - iXMin, iYMax - iYMin);
                // The bar height is 1/40 of the client height, at least 2 px. The title bar is
                // half the area wide and pushes the columns down by two bars, and the footer bar
                // is a third wide and lifts the bottom by two bars.
                int iBar = System.Math.Max(viClientHeight / 40, 2);
                if (mbShowTitle)
                {
                    g.FillRectangle(bruText, iXMin, iYMin, (iXMax - iXMin) / 2, iBar);
                    iYMin += 2 * iBar;
                }
                if (mbShowFooter)
                {
                    g.FillRectangle(bruText, iXMin, iYMax - iBar, (iXMax - iXMin) / 3, iBar / 2 + 1);
                    iYMax -= 2 * iBar;
                }
                // A column count below 1 is drawn as one column.
                int iCols = System.Math.Max(miColumns, 1);
                // The gap between columns is 0.8 cm in pixels. For example, a 160 px area with two
                // columns and an 8 px gap gives (160 - 8) / 2 = 76 px per column.
                float fGap = viClientWidth * 0.8f / mfPageWidth_cm;
                float fColWidth = (iXMax - iXMin - (iCols - 1) * fGap) / iCols;
                // The row gap and the text height are each at least 1 px, so the row loop always
                // advances.
                int iRowGap = System.Math.Max((int)(viClientHeight * mfRowDist_cm / mfPageHeight_cm), 1);
                int iTextHeight = System.Math.Max(iBar / 2, 1);
                for (int iCol = 0; iCol < iCols; iCol++)
                {
                    int iX0 = iXMin + (int)(iCol * (fColWidth + fGap));
                    if (mbLineBetweenColumns && iCol > 0)
                        g.DrawLine(penLine, iX0 - fGap / 2, iYMin, iX0 - fGap / 2, iYMax);
                    // Each step skips one text height in addition to the gap, leaving a blank line
                    // between sketched rows. A row is drawn only if it fits completely above
                    // iYMax.
                    for (int iY = iYMin; iY + iTextHeight <= iYMax; iY += iTextHeight + iRowGap + iTextHeight)
                        g.FillRectangle(bruText, iX0, iY, fColWidth * 0.8f, iTextHeight);
                }
                // The frame uses iYMin and iYMax after the title and footer shifts, so it
                // surrounds only the column area and not the bars.
                if (mbFrame)
                    g.DrawRectangle(penLine, iXMin, iYMin, iXMax - iXMin - 1, iYMax - iYMin - 1);
            }
        }
    }
}
