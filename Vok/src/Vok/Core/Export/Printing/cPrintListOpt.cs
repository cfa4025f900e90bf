/*
 * Holds the page layout settings of a print list together with an element array that splits each
 * column into cells, and draws two previews of it. Elements used are mElem[1..miNElem]; mElem[0]
 * is the left tab boundary and the source of output options that SetPrefs copies into the others,
 * and the array only grows through ReDimElem. Settings pass through the cOpt slot arrays, with
 * elements exposed as child options, or are read from an older binary format by LoadVT2.
 * RefreshRow turns the relative tab positions into pixel limits that PaintRow draws, while
 * PaintDraft sketches a whole page, and the add, delete and alignment methods act on miElemSel.
 */
using System;
using System.Drawing;
using Vok.Core.Upgrade;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.Export.Printing
{
    /// <summary> Printlist options. Print lists are saved with the extension .sli. </summary>
    public class cPrintListOpt : cOpt
    {
        /// <summary> Size of left brd </summary>
        internal const int miPIC_ROW_BRD_L_PX = 0;
        /// <summary> Size of right brd </summary>
        internal const int miPIC_ROW_BRD_R_PX = 1;

        /// <summary>
        /// Upper bound for miNElem and the number of child option slots filled in SetObjects;
        /// CanAddElement checks it.
        /// </summary>
        internal const int miELEMENT_COUNT_MAX = 20;


        /// <summary> Number of columns </summary>
        internal int miCols;
        /// <summary> Line between columns </summary>
        public bool mbLine = false;
        /// <summary> Width of a gap between all elements in a column </summary>
        public float mfElemGapWidth_cm;
        /// <summary> Width of a gap between all columns </summary>
        public float mfColGapWidth_cm;
        /// <summary> Font size </summary>
        public float mfFontSize;
        /// <summary> Left border </summary>
        public float mfBrdLeft_cm;
        /// <summary> Right border </summary>
        public float mfBrdRight_cm;
        /// <summary> Top border </summary>
        public float mfBrdTop_cm;
        /// <summary> Bottom border </summary>
        public float mfBrdBottom_cm;
        /// <summary> Distance between lines </summary>
        public float mfRowDist_cm; // row distance
        /// <summary> Width of page </summary>
        public float mfPageWidth_cm = 21.0f;
        /// <summary> Height of page </summary>
        public float mfPageHeight_cm = 29.7f;
        /// <summary> Factor for paragraph with </summary>
        public float mfParaFact;

        /// <summary> Lower number at print </summary>
        public int miFirstNum;
        /// <summary> Description of file </summary>
        public string msFileDescription;
        /// <summary> True: In case of PhR or PhL's in the phrase data, the voc entry will move up or down according to the report's phrase translation position </summary>
        public bool mbAdjustPhrYPos;

        /// <summary> Number of cells </summary>
        internal int miNElem;
        /// <summary> Currently selected cell </summary>
        internal int miElemSel;
        /// <summary> Table with states of all cells </summary>
        internal cPrintListElement[] mElem;
        /// <summary> Highest index of allocated cells </summary>
        private int miMElem = -1;

        /// <summary> Width of a print list column </summary>
        internal int miPicRowWidth_cin;
        /// <summary>
        /// Element gap in pixels of the row preview, computed by RefreshRow.
        /// </summary>
        internal int miPicGapWidth_Px;

        /// <summary>
        /// Null when miElemSel is 0 or beyond miNElem.
        /// </summary>
        internal cPrintListElement CurElem
        {
            get
            {
                return miElemSel > 0 && miElemSel <= miNElem ? mElem[miElemSel] : null;
            }
        }

        /// <summary>
        /// SetPrefs runs right away, so a new instance starts with three elements and default
        /// margins.
        /// </summary>
        public cPrintListOpt()
            : base(nSepLevel_OLD.L1, 2, 0, 0, 4, 0, 0, 9, 0, 0, 0, 0, 2, 0, miELEMENT_COUNT_MAX, cOpt.nLoadPreparation.SetPrefs, gM.nVersion.V3, true)
        {
            SetPrefs();
        }


        /// <summary>
        /// Slots up to miNElem get elements and the rest get null, so allocated elements above
        /// miNElem are not written.
        /// </summary>
        protected override void SetObjects()
        {
            for (int k = 1; k <= miELEMENT_COUNT_MAX; k++)
            {
                mOpt[k] = k <= miNElem ? mElem[k] : null;
            }
        }

        /// <summary>
        /// Slot numbers must match WriteToArrays. Old files store the elements in msX[1] as a
        /// '/'-separated list of two entries per element, the second being the element's string;
        /// element 0 is included, so there are miNElem + 1 pairs.
        /// </summary>
        protected override void ReadFromArrays(gM.nVersion veVersion, int viFileVersion)
        {
            mbLine = mbX[1];
            mbAdjustPhrYPos = mbX[2];

            miCols = miX[1];
            miFirstNum = miX[2];

            miNElem = miX[3];
            miElemSel = miX[4];

            mfElemGapWidth_cm = mfX[1];
            mfColGapWidth_cm = mfX[2];
            mfFontSize = mfX[3];
            mfBrdLeft_cm = mfX[4];
            mfBrdRight_cm = mfX[5];
            mfBrdTop_cm = mfX[6];
            mfBrdBottom_cm = mfX[7];
            mfRowDist_cm = mfX[8];
            mfParaFact = mfX[9];


            // Obsolete since viFileVersion 0 < miREQ_VERSION_OBJECTS
            if (viFileVersion < miREQ_VERSION_OBJECTS)
            {
                // Ensures mElem[0..miNElem] exist before the loop fills them.
                ReDimElem(miNElem);

                var sp = new gV.cSplit(msX[1], '/');

                for (int k = 0; k <= miNElem; k++)
                {
                    string sData = sp.NextStr();
                    if (!string.IsNullOrEmpty(sData))
                    {
                        gV.DataInt(sData);
                    }

                    mElem[k].FromStringV(veVersion, sp.NextStr(), null);
                }

            }


            msFileDescription = msX[2];
        }


        /// <summary>
        /// Elements are not written to these slots; they travel as child options set up in
        /// SetObjects.
        /// </summary>
        protected override void WriteToArrays()
        {
            mbX[1] = mbLine;
            mbX[2] = mbAdjustPhrYPos;

            miX[1] = miCols;
            miX[2] = miFirstNum;

            miX[3] = miNElem;
            miX[4] = miElemSel;

            mfX[1] = mfElemGapWidth_cm;
            mfX[2] = mfColGapWidth_cm;
            mfX[3] = mfFontSize;
            mfX[4] = mfBrdLeft_cm;
            mfX[5] = mfBrdRight_cm;
            mfX[6] = mfBrdTop_cm;
            mfX[7] = mfBrdBottom_cm;
            mfX[8] = mfRowDist_cm;
            mfX[9] = mfParaFact;

            // Obsolete
            msX[1] = "";
            msX[2] = msFileDescription;
        }


        /// <summary>
        /// Disposes every allocated element up to miMElem, including element 0 and those beyond
        /// miNElem.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();

            for (int k = 0; k <= miMElem; k++)
            {
                mElem[k].Dispose();
                mElem[k] = null;
            }

        }

        /// <summary>
        /// Only grows: a smaller or equal viNewDim does nothing, so existing elements keep their
        /// settings. Example: with miMElem 3, ReDimElem(5) creates mElem[4] and mElem[5].
        /// </summary>
        internal void ReDimElem(int viNewDim)
        {
            if (viNewDim > miMElem)
            {
                Array.Resize(ref mElem, viNewDim + 1);
                for (int k = miMElem + 1; k <= viNewDim; k++)
                {
                    mElem[k] = new cPrintListElement();
                }

                miMElem = viNewDim;
            }
        }


        /// <summary>
        /// Ensures element 0 exists and resets its output options; miNElem and the other elements
        /// are left as they are.
        /// </summary>
        public void Reset()
        {
            ReDimElem(0);
            miCols = 1;
            mElem[0].mOutSimple.SetPrefs();
        }

        public int ElemCount
        {
            get
            {
                return miNElem;
            }
        }

        public int ColCount
        {
            get
            {
                return miCols;
            }

            set
            {
                miCols = value;
            }
        }

        public override void SetPrefs()
        {
            SetPrefs(null);
        }

        /// <summary>
        /// Without vVF the paragraph factor is 1. Tab positions are right edges as fractions of the
        /// column width, so the defaults give one column with a right-aligned number cell from 0 to
        /// 0.1, VocEntry1 to 0.55 and VocEntry2 to 1.
        /// </summary>
        public void SetPrefs(cVF vVF)
        {

            miCols = 1;
            mbLine = false;
            mfColGapWidth_cm = 1.0f;
            mfElemGapWidth_cm = 0.5f;
            mfFontSize = 12.0f;
            mfBrdLeft_cm = 3;
            mfBrdRight_cm = 2;
            mfBrdTop_cm = 2;
            mfBrdBottom_cm = 2;
            mfRowDist_cm = 0.2f;
            mfParaFact = vVF == null ? 1 : vVF.Stys.GetParaFact(cStys.nParaFactType.PrintList);
            miFirstNum = 1;
            mbAdjustPhrYPos = true;
            miNElem = 3;
            ReDimElem(miNElem);
            mElem[1].SetValues(0.1f, cPrintListElement.Tag(gM.nFT.ExportNum), 1, true);
            mElem[2].SetValues(0.55f, cPrintListElement.Tag(gM.nFT.VocEntry1), 0, false);
            mElem[3].SetValues(1, cPrintListElement.Tag(gM.nFT.VocEntry2), 0, false);
            miElemSel = 1;
            for (int k = 1; k <= miNElem; k++)
            {
                // Every element, including element 1 whose options were just reset, takes element
                // 0's output options.
                mElem[k].mOutSimple.CopyFrom(mElem[0].mOutSimple);
            }
            msFileDescription = "";
        }

        protected override void UpgradeFrom(int viFileVersion)
        {

        }

        /// <summary>
        /// Reads the older binary format and returns 0 on success and -1 when the file is missing,
        /// its version is below 44 or reading fails; a failed read restores defaults through
        /// SetPrefs. Text values fall back to defaults when unreadable, e.g. font size 12. The read
        /// order must match the file layout.
        /// </summary>
        internal override int LoadVT2(string vsPth, cUI vUI)
        {
            if (!gM.AssertTrue(true)) return 0;

            int hRes;

            cInput oFile = null;

            try
            {
                if (!gIO.FileExists(vsPth))
                {
                    // Print list was never saved
                    return -1;
                }

                oFile = gM.OS.CreateInput(vsPth);
                int iVersion = oFile.ReadInt();
                // The second integer is read only to move past it.
                oFile.ReadInt();

                if (iVersion < 44)
                {
                    vUI.MsgBoxWithProgramTitle(vUI.Res(5464, "Diese Einstellungen wurden in einem alten Dateiformat gespeichert und können leider nicht geladen werden!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    cInput.Close(oFile);
                    return -1;
                }

                msFileDescription = oFile.ReadStrAndRestore();
                miCols = oFile.ReadInt();
                mbLine = oFile.ReadBlnOfSho();
                mfColGapWidth_cm = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 1f);
                mfFontSize = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 12f);
                mfElemGapWidth_cm = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 0.5f);
                mfBrdLeft_cm = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 3f);
                mfBrdRight_cm = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 3f);
                mfBrdTop_cm = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 3f);
                mfBrdBottom_cm = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 3f);
                mfRowDist_cm = gV2.ValSngVT2(oFile.ReadStrAndRestore());
                miFirstNum = gV2.ValIntVT2(oFile.ReadStrAndRestore(), 1);
                mfParaFact = gV2.ValSngVT2(oFile.ReadStrAndRestore(), 1);
                miNElem = oFile.ReadInt();
                miElemSel = oFile.ReadInt();
                // With a count of 0 no elements are read and the array is left as it was.
                if (miNElem > 0)
                {
                    ReDimElem(miNElem);
                    for (int k = 1; k <= miNElem; k++)
                    {
                        mElem[k].LoadVT2FromInput(oFile, vUI);
                    }
                }

                hRes = 0;
            }
            catch (Exception excep)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, excep, vsPth, "");
                SetPrefs();
                hRes = -1;
            }
            finally
            {
                cInput.Close(oFile);
            }

            return hRes;
        }


        /// <summary>
        /// Draws the page background, the printable area of each column, optional separator lines
        /// and rows of cell blocks repeated down to the bottom margin. mbPaintDraftEngaged returns
        /// early from a call made while drawing is already in progress. An 'x' in vsElemTooSmall at
        /// a cell's index draws that cell in the warning colour.
        /// </summary>
        internal void PaintDraft(Graphics g, cStys vStys, int viClientWidth, int viClientHeight, string vsElemTooSmall, cColors vColors)
        {
            if (mbPaintDraftEngaged)
            {
                return;
            }

            mbPaintDraftEngaged = true;
            var solidBrushBack = new SolidBrush(vColors.Col(cColors.nType.PrintListDraftBorder));
            var solidBrushPrintArea = new SolidBrush(vColors.Col(cColors.nType.PrintListDraftPaper));
            var solidBrushText = new SolidBrush(vColors.Col(cColors.nType.PrintListDraftText));
            var solidBrushTextTooSmall = new SolidBrush(vColors.Col(cColors.nType.PrintListDraftTextTooSmall));
            var penElemGap = new Pen(vColors.Col(cColors.nType.PrintListDraftLines));

            int iClientWidth = viClientWidth;
            int iClientHeight = viClientHeight;

            g.FillRectangle(solidBrushBack, (float)cOS.Pix(0), (float)cOS.Pix(0), (float)(iClientWidth - cOS.Pix(1)), (float)(iClientHeight - cOS.Pix(1)));

            // Margins are scaled by client size over page size. Example: client width 420 px, page
            // width 21 cm and left border 3 cm give 60 px, less cOS.Pix(1).
            int iXMin = Convert.ToInt32(iClientWidth * (mfBrdLeft_cm / mfPageWidth_cm)) - cOS.Pix(1);
            int iXMax = iClientWidth - Convert.ToInt32(iClientWidth * (mfBrdRight_cm / mfPageWidth_cm)) - cOS.Pix(1);
            int iYMin = Convert.ToInt32(iClientHeight * (mfBrdTop_cm / mfPageHeight_cm)) - cOS.Pix(1);
            int iYMax = iClientHeight - Convert.ToInt32(iClientHeight * (mfBrdBottom_cm / mfPageHeight_cm)) - cOS.Pix(1);

            float sngCols = miCols;
            // The column gap is at least 2 px, and the columns share the remaining width: 360 px,
            // 2 columns and a 20 px gap give 170 px each.
            float fltColGap = Math.Max(iClientWidth * (mfColGapWidth_cm / mfPageWidth_cm), 2);
            float fltColWidth = (iXMax - iXMin - (sngCols - 1) * fltColGap) / sngCols;

            int iElemGap = Math.Max(Convert.ToInt32(iClientWidth * (mfElemGapWidth_cm / mfPageWidth_cm) - 1), 2);

            int iElems = miNElem;
            int[] ia0Elem = new int[iElems + 1];
            int[] iaElemWidth = new int[iElems + 1];
            if (iElems > 0)
            {
                for (int iElem = 0; iElem < iElems; iElem++)
                {
                    // ia0Elem holds each cell's left x within the column, shifted by half an
                    // element gap after the first. The extra last entry marks the column end, so
                    // each width is the distance to the next start less one gap and never below 0.
                    ia0Elem[iElem] = Convert.ToInt32(mElem[iElem].mfTabPos * fltColWidth);
                    if (iElem > 0)
                    {
                        ia0Elem[iElem] = ia0Elem[iElem] + gV.HalfRound(iElemGap);
                    }
                }
            }

            ia0Elem[iElems] = Convert.ToInt32(fltColWidth) + iElemGap; // Gives the minimum width of a print column
            for (int iElem = 0; iElem < iElems; iElem++)
            {
                iaElemWidth[iElem] = Math.Max(ia0Elem[iElem + 1] - ia0Elem[iElem] - iElemGap, 0);
            }

            // Text height is the font height in page units scaled to the client height. 70% of it
            // is drawn as a block, and 30% plus the row distance forms the gap; both are at least
            // 1 px, so the do-while loop always moves down.
            float fltTxtHeight = vStys.mSty[0].ToFont(mfFontSize).Height / cOS.CinOfCm(mfPageHeight_cm) * iClientHeight;
            int iTxtGap = Math.Max(Convert.ToInt32(mfRowDist_cm / mfPageHeight_cm * iClientHeight + fltTxtHeight * 0.3f), 1);
            int iTxtHeight = Math.Max(Convert.ToInt32(fltTxtHeight * 0.7f), 1);

            for (int iCol = 1; iCol <= miCols; ++iCol)
            {
                int iXElem0 = iXMin + Convert.ToInt32((iCol - 1) * (fltColGap + fltColWidth));
                int iXElemMax = iXElem0 + Convert.ToInt32(fltColWidth);

                g.FillRectangle(solidBrushPrintArea, iXElem0, iYMin, iXElemMax - iXElem0 + 1, iYMax - iYMin + 1);

                // A separator needs more than one column and mbLine, and sits midway in the gap
                // left of each column after the first.
                if (miCols > 1 & mbLine & iCol > 1)
                {
                    int iXElemLine = iXElem0 - Convert.ToInt32(fltColGap / 2);
                    g.DrawLine(penElemGap, iXElemLine, iYMin, iXElemLine, iYMax);
                }

                int iElemY = iYMin;
                do
                {
                    for (int iIdxElem = 0; iIdxElem < iElems; iIdxElem++)
                    {
                        SolidBrush sb = solidBrushText;
                        if (gV.StrContainsAtB(vsElemTooSmall, iIdxElem, 'x'))
                        {
                            sb = solidBrushTextTooSmall;
                        }

                        g.FillRectangle(sb, iXElem0 + (float)ia0Elem[iIdxElem], iElemY, (float)iaElemWidth[iIdxElem], (float)iTxtHeight);
                    }
                    iElemY = iElemY + iTxtHeight + iTxtGap;
                }
                while (iElemY <= iYMax);
            }

            solidBrushBack.Dispose();
            solidBrushPrintArea.Dispose();
            solidBrushText.Dispose();
            solidBrushTextTooSmall.Dispose();
            penElemGap.Dispose();

            // Cleared so that the next paint can run.
            mbPaintDraftEngaged = false;


        }


        /// <summary>
        /// Maps tab positions from 0 to 1 onto a preview as wide as one column. Element k spans
        /// from mElem[k-1].mfTabPos to mElem[k].mfTabPos, with element 0 fixed at 0, and inner
        /// edges are pulled in by half the gap. Example: tab 0.5 on a 201 px preview lands at pixel
        /// 100.
        /// </summary>
        internal void RefreshRow(int viPicClientWidth)
        {
            // Row is as wide in pixel as the page, minus left and right border (in cm), minus the space needed by the columns (in cm)

            int pic0 = viPicClientWidth - 1;

            // Page width rounded to whole cm, less borders and gaps, divided by the column count,
            // then converted by cOS.CinOfCm. Example: a 21 cm page, 3 + 2 cm borders and one
            // column give 16 cm before conversion.
            int col1 = Convert.ToInt32(cOS.CinOfCm((Convert.ToInt32(mfPageWidth_cm) - mfBrdLeft_cm - mfBrdRight_cm - (miCols - 1) * mfColGapWidth_cm) / miCols));
            miPicRowWidth_cin = col1;

            // The element gap as a share of the column width, scaled to preview pixels.
            int pic = Convert.ToInt32(cOS.CinOfCm(mfElemGapWidth_cm) / col1 * pic0);
            miPicGapWidth_Px = pic;

            // Element 0 serves as the left boundary of element 1.
            mElem[0].mfTabPos = 0f;
            // picture field on this form represents the width of a single column. 
            // Its grey areas define the margins in the printed print list

            for (int iElem = 1; iElem <= miNElem; iElem++)
            {
                int pic1 = Convert.ToInt32(mElem[iElem - 1].mfTabPos * pic0);
                if (iElem > 1)
                {
                    pic1 = pic1 + gV.HalfFloor(pic);
                }

                int pic2 = Convert.ToInt32(mElem[iElem].mfTabPos * pic0);
                if (iElem < miNElem)
                {
                    pic2 = pic2 - gV.HalfFloor(pic);
                }

                mElem[iElem].miPicXMin = pic1;
                mElem[iElem].miPicXMax = pic2;
            }


            // Divider x positions, one for each boundary between neighbouring elements.
            if (miNElem > 1)
            {
                for (int k = 1; k < miNElem; k++)
                {
                    int pic1 = Convert.ToInt32(mElem[k].mfTabPos * pic0);
                    mElem[k].miPicXTab = pic1;
                }
            }
        }


        bool mbPaintDraftEngaged = false;
        /// <summary>
        /// Recomputes the layout, reports the column width through vdelShowStatusRowWidth and fills
        /// each element's area, highlighting the selected one. It then draws each caption cut to
        /// fit and aligned, followed by the dividers. Returns true when any element has miPicXMin
        /// above miPicXMax, i.e. the gaps leave it no room.
        /// </summary>
        public bool PaintRow(int viPicClientWidth, int viPicClientHeight, Graphics g, cUI vUI, cColors vColors, gM.ShowStatus vdelShowStatusRowWidth, VF.cVF vVF, string vsLang1 = "", string vsLang2 = "", bool vbAllowClear = true)
        {

            // Draw print row on picture
            RefreshRow(viPicClientWidth);

            var oFont = gV.NewSecureFont("Arial", 8);
            var tr = new cTextRenderer(oFont, 1, 1);


            var solidBrushElement = new SolidBrush(vColors.Col(cColors.nType.PrintListRowElem));
            var solidBrushSelElement = new SolidBrush(vColors.Col(cColors.nType.PrintListRowSelElem));

            int iYMin = cOS.Pix(0);
            int iYMax = viPicClientHeight - cOS.Pix(1);

            int iHeight = iYMax - iYMin;


            // Same width formula as RefreshRow, kept in cm for the status text with 2 decimals
            // below 1 cm and 1 otherwise; a 21 cm page with 3 + 2 cm borders and one column shows
            // 16.0.
            float fltColWidth = (Convert.ToInt32(mfPageWidth_cm) - mfBrdLeft_cm - mfBrdRight_cm - (miCols - 1) * mfColGapWidth_cm) / miCols;
            var sCaption = gV.Tx(vUI.Res(5465, "Breite: ~1 cm"), new[] { gV.CultStr(fltColWidth, fltColWidth < 1 ? 2 : 1) });
            if (vdelShowStatusRowWidth != null)
            {
                vdelShowStatusRowWidth(sCaption, false);
            }

            bool bElementTooLarge = false;

            Color colBackground = vColors.Col(cColors.nType.PrintListRow);
            // When clearing is not allowed, the background is painted as a rectangle instead.
            if (vbAllowClear)
            {
                g.Clear(colBackground);
            }
            else
            {
                g.FillRectangle(new SolidBrush(colBackground), 0, 0, viPicClientWidth - 1, viPicClientHeight - 1);
            }

            mElem[0].mfTabPos = 0f;


            for (int iElem = 1; iElem <= miNElem; iElem++)
            {
                int iXMin = mElem[iElem].miPicXMin;
                int iXMax = mElem[iElem].miPicXMax;

                // An inverted span gets no background and sets the return flag; its caption is
                // skipped too, since the width after the one-pixel inset is not positive.
                if (iXMin <= iXMax)
                {
                    SolidBrush sb = iElem == miElemSel ? solidBrushSelElement : solidBrushElement;
                    g.FillRectangle(sb, iXMin, iYMin, iXMax - iXMin + 1, iYMax - iYMin + 1);
                }
                else
                {
                    bElementTooLarge = true;
                }

                string sElementCaption = mElem[iElem].ContentCaption(vUI, vVF);

                iXMin = iXMin + cOS.Pix(1);
                iXMax = iXMax - cOS.Pix(1);

                int iPicWidth = iXMax - iXMin;
                if (iPicWidth > 0)
                {
                    tr.Text = sElementCaption;
                    tr.CutText(iPicWidth);

                    int iXPix = 0; // horizontal pix pos

                    // Right alignment puts the cut text flush with the inner right edge, and
                    // center adds half the spare width.
                    switch (mElem[iElem].XAlign)
                    {
                        case cVP.nXAlign.Left:
                            iXPix = iXMin;
                            break;

                        case cVP.nXAlign.Right:
                            iXPix = iXMin + (iPicWidth - tr.Width());
                            break;

                        case cVP.nXAlign.Center:
                            iXPix = iXMin + gV.HalfFloor(iPicWidth - tr.Width());
                            break;
                    }

                    // The caption is centred vertically in the client height.
                    int iYPix = gV.HalfFloor(viPicClientHeight - tr.Height()); // vertical pix pos
                    tr.DrawText(g, iXPix, iYPix, iElem == miElemSel ? vColors.Col(cColors.nType.PrintListRowSelElemText) : vColors.Col(cColors.nType.PrintListRowElemText));
                }
            }

            // separate elements by (dashed) lines
            if (miNElem > 1)
            {
                var penRowLine = new Pen(vColors.Col(cColors.nType.PrintListRowLine));
                for (int iElem = 1; iElem < miNElem; iElem++)
                {
                    int iXPix = mElem[iElem].miPicXTab;
                    g.DrawLine(penRowLine, iXPix, iYMin, iXPix, iYMin + iHeight);
                }

                penRowLine.Dispose();
            }

            solidBrushSelElement.Dispose();
            solidBrushElement.Dispose();
            tr.Dispose();
            oFont.Dispose();

            return bElementTooLarge;
        }

        /// <summary>
        /// Shifts later elements down with CopyFrom; nothing happens if the selection is out of
        /// range or only one element is left. If the last element was removed, the selection moves
        /// to the new last one, whose tab is set to 1 so the row reaches the right edge. Example: 3
        /// elements with selection 2 leave 2 elements with selection 2.
        /// </summary>
        public void DeleteSelectedElement(cUI vUI)
        {
            int iElem = miElemSel;
            if (iElem < 1 || iElem > miNElem || miNElem <= 1)
            {
                return;
            }

            if (iElem < miNElem)
            {
                for (int iIdx = iElem; iIdx < miNElem; ++iIdx)
                {
                    mElem[iIdx].CopyFrom(mElem[iIdx + 1], vUI);
                }
            }

            miNElem = miNElem - 1;
            if (iElem > miNElem)
            {
                miElemSel = miNElem;
            }

            mElem[miNElem].mfTabPos = 1;
        }

        public bool CanAddElement
        {
            get
            {
                return miNElem < miELEMENT_COUNT_MAX;
            }
        }

        /// <summary>
        /// Inserts before the selected element, or before the last one when nothing or a position
        /// past the end is selected. The inserted slot keeps a copy of the element that was there
        /// and gets a tab midway between its neighbours. Example: tabs 0.1, 0.55, 1 with selection
        /// 2 give a new element 2 at 0.325, which becomes selected.
        /// </summary>
        public void AddElement(cUI vUI)
        {
            // Do not check for max cells here! Must be taken care of before

            ReDimElem(miNElem + 1);

            int iElemSel = miElemSel;
            if (iElemSel == 0)
            {
                iElemSel = miNElem + 1;
            }

            int iElemInserted = iElemSel;
            if (iElemSel > miNElem)
            {
                iElemInserted = miNElem;
            }

            for (int iIdx = miNElem; iIdx >= iElemInserted; iIdx--)
            {
                mElem[iIdx + 1].CopyFrom(mElem[iIdx], vUI);
            }

            miNElem = miNElem + 1;

            float fltLeft = iElemInserted - 1 <= 0 ? 0 : mElem[iElemInserted - 1].mfTabPos;
            float fltRigth = iElemInserted + 1 > miNElem ? 1 : mElem[iElemInserted + 1].mfTabPos;
            mElem[iElemInserted].mfTabPos = (fltRigth + fltLeft) / 2;

            miElemSel = iElemInserted;
        }

        #region Optimizing

        /// <summary>
        /// Largest whole-cm column gap that leaves 0.5 cm per column; e.g. 21 cm page, 3 + 2 cm
        /// borders and 2 columns give floor(15 / 1) = 15. With fewer than two columns it returns
        /// -1.
        /// </summary>
        public float CalcColGapWidthMax(float vfBrdLeft_cm, float vfBrdRight_cm, float vfPageWidth_cm)
        {
            if (miCols <= 1)
            {
                gM.UnexpectedCase("");
                return -1;
            }
            return (float)Math.Floor((vfPageWidth_cm - vfBrdLeft_cm - vfBrdRight_cm - 0.5 * miCols) / (miCols - 1));
        }

        public float CalcElemGapWidthMax(float vfBrdLeft_cm, float vfBrdRight_cm, float vfColGapWidth, float vfPageWidth_cm)
        {
            // Column width rounded to one decimal and at least 0.1, less 0.5 cm per column, with a
            // floor of 0.1; e.g. 16 cm with one column gives 15.5.
            return (float)Math.Max(Math.Round(Math.Max((vfPageWidth_cm - vfBrdLeft_cm - vfBrdRight_cm - (miCols - 1) * vfColGapWidth) / miCols, 0.1f), 1) - 0.5 * miCols, 0.1f);
        }

        public static float Cm(float vfCm)
        {
            return vfCm;
        }
        #endregion
        #region Alignment

        public bool SetAlignmentForSelectedElement(int viSelIndex)
        {
            if (miElemSel <= 0 || miElemSel > miNElem)
            {
                return false;
            }

            // Stores viSelIndex as the alignment number, which XAlign reads as 0 left, 1 right and
            // anything else center.
            mElem[miElemSel].XAlignValue = viSelIndex;
            return true;
        }

        #endregion

        #region Locating

        /// <summary> Returns position of print list row in centimeters </summary>
        public float PicRowPos_cm(int viPicRowX, int viClientWidth)
        {
            // Uses the column width from the last RefreshRow call, so it is only current after
            // RefreshRow has run.
            return cOS.CmOfCin(miPicRowWidth_cin) * PicRowPos(viPicRowX, viClientWidth);
        }

        /// <summary> Returns position of print list row in coefficients from 0 to 1 (used as Tab position) </summary> 
        public float PicRowPos(int viPicRowX, int viClientWidth)
        {
            // The last pixel, at width - 1, maps to 1; e.g. x 100 on width 201 gives 0.5.
            return (float)viPicRowX / ((float)(viClientWidth - 1));
        }
        #endregion

        #region CalcPrn conversion

        internal float PageWidth_cin
        {
            get
            {
                return cOS.CinOfCm(mfPageWidth_cm);
            }
        }

        internal float PageHeight_cin
        {
            get
            {
                return cOS.CinOfCm(mfPageHeight_cm);
            }
        }

        #endregion

    }
}
