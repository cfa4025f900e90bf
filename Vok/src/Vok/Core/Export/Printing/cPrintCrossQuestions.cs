/*
 * Prints the question list for a crossword or a word-search puzzle through the System.Drawing
 * printing events, and draws a scaled schematic preview of the page layout. Initialize creates the
 * shared cVP renderer, BeginPrint builds the ordered list of entries, and each PrintPage call
 * fills the page's columns top to bottom. The position counters persist between PrintPage calls,
 * so the next page resumes at the entry where the previous one stopped. EndPrint warns about
 * content that did not fit, and Dispose releases the renderer. For crosswords, entries are grouped
 * by direction, and each group gets a heading before its first question.
 */
using gVb = Vok.Core.gV;

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Collections;
using Vok.Core.UI;
using Vok.Core.Training.Puzzle;
using Vok.Core.Training;
using Vok.Core.VF;
using Vok.Core.VEntry;
using Vok.Core.VP;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Export.Printing {
    internal class cPrintCrossQuestions {
        /// <summary>
        /// Fills vHalf for the crossword entry at viAbfIndex; PrintPageChooseText calls it with the
        /// entry index stored in a direction list to get the question text.
        /// </summary>
        internal delegate void MakeHalf(cSession vSession, cHalf vHalf, Int32 viAbfIndex, Boolean vbMakeAnswer, cVF vVF, cAbfs vAbfs, cCrossAbfs vCAbfs);
        
        /// <summary>
        /// Gap in cm between the number item and the question item of one entry, and after the last
        /// item of a column.
        /// </summary>
        internal const System.Single mfELEM_GAP_WIDTH_cm = 0.5f;
        /// <summary>
        /// Gap in cm between adjacent page columns; the separator line is drawn in its middle.
        /// </summary>
        internal const System.Single mfCOL_GAP_WIDTH_cm = 0.8f;

        /// <summary>
        /// Static re-entrancy guard for PaintDraft, shared by all instances; set while a draft is
        /// painting and cleared in its finally block.
        /// </summary>
        private static System.Boolean mbPaintDraftEngaged = false;
        private cVP mVP;
        private cTextRenderer mTextRenderer;
        /// <summary>
        /// Layout arguments shared by every Layout and Paint call of the renderer; Initialize
        /// switches them to print insets.
        /// </summary>
        private cVPLayoutArgs mVPLayoutArgs = new cVPLayoutArgs(gM.nCT.Irrelevant);

        /// <summary>
        /// Cleared at the start of BeginPrint and PrintPage and checked after each column; when
        /// set, the print job is cancelled.
        /// </summary>
        internal System.Boolean mbCancel = false;
        /// <summary>
        /// One list per direction index 0..3 (the meDirec value of an entry); CalcQuestSort fills
        /// them and the crossword page loop walks them in index order.
        /// </summary>
        private cPrintCrossQuestionsDirec[] mQuestDirec = new cPrintCrossQuestionsDirec[4];
        /// <summary>
        /// Word-search entries selected by the search-text option and sorted by question text;
        /// indexed by mjISearch.
        /// </summary>
        private List<cCrossAbf> mSearches = new List<cCrossAbf>();

        /// <summary>
        /// Orders entries by question text with an ordinal, case-insensitive compare, so the order
        /// does not depend on the current culture.
        /// </summary>
        private class cCompareByQuestions : IComparer<cCrossAbf> {
            public System.Int32 Compare(cCrossAbf x, cCrossAbf y) {
                return string.Compare(x.msQuestion, y.msQuestion, StringComparison.OrdinalIgnoreCase);
            }
        }

        private cPrintCrossQuestions.MakeHalf mdelMakeHalf;
        /// <summary>
        /// Number of pages already printed; shown 1-based in the status text.
        /// </summary>
        private Int32 miIPage; // 0, 1, ...
        /// <summary>
        /// Index of the last printed entry, starting at -1 so the first increment gives 0; it also
        /// drives progress and HasMorePages.
        /// </summary>
        private Int32 mjISearch; // 0, 1, ...
        private Int32 miPrintVocs; // 1, 2, ...
        private Int32 mjIQuestDirec; // 0 .. 3
        /// <summary>
        /// Position within the current direction list; reset to -1 whenever the loop moves on to
        /// the next direction.
        /// </summary>
        private Int32 mjIQuestSort; // -1, 0, 1, ...
        private Int32 miIQuestDirecPrinted; // dito for printing of direction headers
        private Int32 miNSwallowed = 0; // wieviel Vokabeln nicht gedruckt werden konnten
        
        /// <summary>
        /// Creates all four direction lists up front, so CalcQuestSort can clear them without null
        /// checks.
        /// </summary>
        internal cPrintCrossQuestions() {
            Int32 i;
            for(i = 0; i <= 3; i++)
                mQuestDirec[i] = new cPrintCrossQuestionsDirec();
        }

        /// <summary>
        /// Must run before BeginPrint and PrintPage, because both paths use mVP and the stored
        /// delegate.
        /// </summary>
        internal void Initialize(cSession vSession, cVF vVF, MakeHalf vdelMakeHalf) {
            mVPLayoutArgs.SetInsetPrint();
            mVP = new cVP();
            mVP.Initialize(vSession, vVF, (cUnitOpt)null, (cSpellWrong)null, cPicStyle.nType.PrintCross);
            mdelMakeHalf = vdelMakeHalf;
        }

        /// <summary>
        /// Releases the renderer and drops the delegate; the instance cannot print again until
        /// Initialize runs again.
        /// </summary>
        internal void Dispose() {
            mVP.Dispose(true);
            mdelMakeHalf = null;
        }

        /// <summary>
        /// N counts the entries beyond vCAbfs.miToEnter, the same range the printer walks. The
        /// title is built from the file name without its suffix and the puzzle type, with a
        /// singular or plural resource chosen when N is 1.
        /// </summary>
        internal static System.String DocumentName(cAct vAct, gM.nTT veTrainType, cCrossAbfs vCAbfs, cAbfs vAbfs, cUI vUI) {
            Int32 N = vAbfs.Count - vCAbfs.miToEnter;
            System.String sType = null;
            
            if (veTrainType == gM.nTT.Cross) {
                sType = vUI.Res(5428, "Kreuzworträtsel");
            }
            else {
                sType = vUI.Res(5429, "Suchrätsel");
            }
            
            if (N == 1) {
                return gVb.Tx(vUI.Res(5430, "~1-~2-Fragen (1 V+eintrag)"), vAct.FileWithoutSuffix(false), sType);
            }
            else {
                return gVb.Tx(vUI.Res(5431, "~1-~2-Fragen (~3 V+einträge)"), vAct.FileWithoutSuffix(false), sType, gVb.CultStr(N));
            }
        }
        
        /// <summary>
        /// Runs once per print job. It builds the ordered entry list for the puzzle type and then
        /// resets every page counter, so a job always starts at the first entry.
        /// </summary>
        internal void BeginPrint(PrintEventArgs e, cPrintCrossOpt vOpt, gM.nTT veTrainType, cCrossField vField, cCrossAbfs vCAbfs, cAbfs vAbfs, cUI vUI) {
            mbCancel = false;
            
            if (veTrainType == gM.nTT.Search) {
                // Suchrätsel
                CalcSearchSort(vOpt, vCAbfs, vAbfs);
                // Nothing to print when no word-search entry matches the option, so the user is
                // told and the method returns at once.
                if (mSearches.Count == 0) {
                    vUI.MsgBoxWithProgramTitle(vUI.Res(5432, "Es werden keine Begriffe mehr gesucht!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else {
                // Kreuzworträtsel
                CalcQuestSort(vField, vCAbfs, vAbfs);
            }

            miIPage = 0;
            // -1 and the other negative starts mean "nothing printed yet"; each first increment
            // lands on index 0.
            mjISearch = -1;
            miPrintVocs = 0;
            mjIQuestDirec = 0;
            mjIQuestSort = -1;
            // Differs from mjIQuestDirec on a new job, so the first direction heading is printed
            // before any question.
            miIQuestDirecPrinted = -1;
            miNSwallowed = 0;
        }
        
        /// <summary>
        /// Applies the user's orientation to every page before it is printed.
        /// </summary>
        internal void QueryPageSettings(QueryPageSettingsEventArgs e, cPrintCrossOpt vOpt) {
            e.PageSettings.Landscape = vOpt.mbLandscape;
        }
        
        /// <summary>
        /// Prints one page. The printable size and margins are converted to device pixels, the item
        /// positions inside a column are computed, and then each column is filled until its bottom
        /// is reached or the entries run out. Each entry is laid out twice: first to test whether
        /// it fits and to measure its height, then again to paint it. Counters are rolled back when
        /// an entry does not fit. After the page, HasMorePages is set from the remaining entry
        /// count.
        /// </summary>
        internal void PrintPage(cSession vSession, PrintPageEventArgs e, cPrintCrossOpt vOpt, gM.nTT veTrainType, cVF vVF, cCrossField vField, cCrossAbfs vCAbfs, cAbfs vAbfs, System.Boolean vbForPreview, gM.ShowStatus vdelShowPagesVocsPrinted = null, cProgressUI vProgress = null) {
            Int32[] iX = new Int32[3];
            Int32[] iWidth = new Int32[3];
            cVP.nXAlign[] meXAlign = new cVP.nXAlign[3];
            System.Boolean RTFSwallowed = false;
            cVPComposeFormat ComposeFormat = new cVPComposeFormat();
            cUI UI = vSession.mUI;

            try {
                System.Int32 iPageH, iPageV; //Seitengröße intern
                float dblpxInchH; // hor. Auflösung
                Single sngpxInchV; // vert.
                System.Int32 iClippH; // horiz. Clipping außerhalb des PrintablePage-Bereiches
                System.Int32 iClippV; // vert.
                
                System.Int32 iPageLeft;
                System.Int32 iPageRight;
                System.Int32 iPageTop;
                System.Int32 iPageBottom; // intern
                Single sngGap; // Spaltenabstand
                Single sngElemWidth; // Spaltenbreite

                System.Int32 iElemGap;
                System.Int32 iSizeOffset;
                mbCancel = false;

                // PageBounds are in hundredths of an inch, so DPI / 100 gives device pixels per
                // page unit; for example, 600 DPI gives 6 px per unit.
                dblpxInchH = e.Graphics.DpiX / 100.0f;
                sngpxInchV = e.Graphics.DpiY / 100.0f;

                // Seitenformat setzen
                RectangleF rPrintable = cPrinter.PrintableArea(e.PageSettings);
                System.Single sngPageWidth = rPrintable.Width;
                System.Single sngPageHeight = rPrintable.Height;

                // Seitenformat im Querformat interpretieren
                if (e.PageSettings.Landscape) {
                    System.Single x = sngPageWidth;
                    sngPageWidth = sngPageHeight;
                    sngPageHeight = x;
                }
                
                // A new text renderer is created for every page so it measures with the current
                // device resolution.
                mTextRenderer = new cTextRenderer(dblpxInchH, sngpxInchV);
                
                Single colCount = vOpt.miCols;
                
                // pages
                iPageH = System.Convert.ToInt32(e.PageBounds.Width * dblpxInchH);
                iPageV = System.Convert.ToInt32(e.PageBounds.Height * sngpxInchV);
                // Offsets for the unprintable border; they are subtracted from each margin so
                // positions are relative to the printable origin.
                iClippH = vSession.mPrinter.XSub_px(false, false, e.PageBounds.Width, sngPageWidth, dblpxInchH);
                iClippV = vSession.mPrinter.YSub_px(false, false, e.PageBounds.Height, sngPageHeight, sngpxInchV);
                
                // margins
                iPageLeft = System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdLeft_cm) * dblpxInchH) - 1 - iClippH;
                iPageRight = iPageH - System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdRight_cm) * dblpxInchH) - 1 - iClippH;
                iPageTop = System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdTop_cm) * sngpxInchV) - 1 - iClippV;
                iPageBottom = iPageV - System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdBottom_cm) * sngpxInchV) - 1 - iClippV;
                
                sngGap = cOS.CinOfCm(mfCOL_GAP_WIDTH_cm) * dblpxInchH;
                // Width of one page column: the text width minus the gaps between columns, split
                // evenly. For example, 1000 px with 2 columns and a 40 px gap gives (1000 - 40) /
                // 2 = 480 px.
                sngElemWidth = (iPageRight - iPageLeft - (colCount - 1f) * sngGap) / colCount;
                
                iElemGap = System.Convert.ToInt32(cOS.CinOfCm(mfELEM_GAP_WIDTH_cm) * dblpxInchH);
                Int32 iItemCount = 0;
                
                // ------------------------
                // calculate column positions in px, for print page
                // ------------------------
                if (veTrainType == gM.nTT.Search) {
                    // Suchrätsel
                    iItemCount = 1;
                    iX[0] = 0;
                    meXAlign[0] = cVP.nXAlign.Left;
                    iX[iItemCount] = System.Convert.ToInt32(sngElemWidth) + iElemGap;
                }
                else {
                    // Kreuzworträtsel
                    iItemCount = 2;
                    iX[0] = 0;
                    meXAlign[0] = cVP.nXAlign.Right;
                    mTextRenderer.Font = PrintPageTextFont(vVF, 0, gM.mFontSizes.IndexOfSize(vOpt.mfFontSize), true);
                    iX[1] = System.Convert.ToInt32(mTextRenderer.Width(gVb.CultStr(vField.SpeakerCount)) * 1.1) + iElemGap;
                    meXAlign[1] = cVP.nXAlign.Left;
                    // Keeps the number item from becoming narrower than the minimum gap width.
                    if (iX[1] - iElemGap < cOS.CinOfCm(mfELEM_GAP_WIDTH_cm)) {
                        iX[1] = System.Convert.ToInt32(cOS.CinOfCm(mfELEM_GAP_WIDTH_cm)) + iElemGap;
                    }
                    iX[iItemCount] = System.Convert.ToInt32(sngElemWidth) + iElemGap;
                }
                
                // Each item's width is the distance to the next item's start minus the gap. For
                // example, with iX = {0, 50, 500} and a 20 px gap, the widths are 30 and 430.
                for(Int32 iItem = 0; iItem < iItemCount; iItem++) {
                    iWidth[iItem] = iX[iItem + 1] - iX[iItem] - iElemGap;
                    //Bem.: letztes Element eines Abschnitts erhält keine iElemGap
                }
                
                Int32 iSizeIndexEx = gM.mFontSizes.IndexOfSize(vOpt.mfFontSize);
                
                // Step difference between the chosen print size and the size of style 0. Layout
                // uses it to scale all text by that many size steps.
                iSizeOffset = iSizeIndexEx - gM.mFontSizes.IndexOfSize(vVF.Stys.mSty[0].mfSize);
                // Vertical space added after each entry or heading.
                Int32 rowGap = System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfRowDist_cm) * dblpxInchH);
                
                // Textformat bestimmen
                ComposeFormat.Clear();
                ComposeFormat.mLinMain.SetValues(false, "", "", "");
                ComposeFormat.mLinMain.AddType(false, false, true, "", true, "", true, "", 1, 1000000);
                ComposeFormat.SetMedStyle(false, true, cVP.nMedStyle.File, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");
                ComposeFormat.SetGapStyle(true, true, cVP.nGapCont.Solution, cVP.nGapStyle.NoMark, "", "");

                // The preview surface is cleared with the preview background colour, while a real
                // page keeps the paper colour.
                if (vbForPreview == true) {
                    e.Graphics.Clear(vSession.mColors.Col(cColors.nType.PreviewBg));
                }
                
                // Vokabeln an Seite in jeder Spalte drucken
                Int32 maxCurVOffsY=0;
                // Each column starts at the top margin. The entry counters carry over from the
                // previous column and page.
                for(Int32 iCol = 1; iCol <= vOpt.miCols; iCol++) {
                    Int32 iX0 = iPageLeft + System.Convert.ToInt32((iCol - 1) * (sngGap + sngElemWidth));
                    
                    // Set when Paint reports print error 2 for anything in this column; the column
                    // is then counted once in miNSwallowed.
                    Boolean PageSwallow = false; // page finished, but not all information was shown
                    Int32 currentPageOffsY = iPageTop;
                    System.Boolean columnEnd = false;
                    do {
                        if (veTrainType == gM.nTT.Cross) {
                            // Kreuzworträtsel-Fragenkatalog
                            if (mjIQuestDirec == 4) {
                                mjISearch = vAbfs.Count - vCAbfs.miToEnter - 1;
                                break; // done
                            }
                            
                            // Skips directions whose list is exhausted or empty. This can cross
                            // several directions in one pass; past the last direction it ends the
                            // column.
                            while (mjIQuestSort + 1 >= mQuestDirec[mjIQuestDirec].mSorts.Count) {
                                mjIQuestDirec++;
                                if (mjIQuestDirec == 4) {
                                    mjISearch = vAbfs.Count - vCAbfs.miToEnter - 1;
                                    columnEnd = true;
                                    break;
                                }
                                else {
                                    mjIQuestSort = -1;
                                }
                            }
                            
                            if (columnEnd == true) {
                                break;
                            }
                        }
                        
                        // On the first step inside a new direction a heading is printed instead of
                        // an entry. The heading branch does not advance the entry counters, so the
                        // next iteration prints the direction's first question.
                        if (mjIQuestDirec != miIQuestDirecPrinted && veTrainType == gM.nTT.Cross) {
                            // Kreuzworträtsel zum ersten Mal Überschrift einer Richtung
                            System.String sDirection = "";
                            switch (mjIQuestDirec) {
                                case 0:
                                    sDirection = UI.Res(5433, "Waagerecht");
                                    break;
                                case 1:
                                    sDirection = UI.Res(5434, "Senkrecht");
                                    // On a six-sided grid (miPolygons == 6) direction 1 is the
                                    // diagonal, so it gets the diagonal label instead of
                                    // "vertical".
                                    if (vField.miPolygons == 6) {
                                        sDirection = UI.Res(5435, "Links unten - rechts oben");
                                    }
                                    break;
                                case 2:
                                    sDirection = UI.Res(5436, "Links oben - rechts unten");
                                    break;
                                case 3:
                                    sDirection = UI.Res(5437, "Links unten - rechts oben");
                                    break;
                            }
                            
                            mTextRenderer.Font = PrintPageTextFont(vVF, 0, gM.mFontSizes.IndexOfSize(vOpt.mfFontSize), true);
                            iX[1] = System.Convert.ToInt32(mTextRenderer.Width(gVb.CultStr(vField.SpeakerCount)) * 1.1) + iElemGap;
                            
                            System.String sUnderLine = " ";
                            if(mTextRenderer.Width("-") > 0) {
                                // The underline is a run of dashes as wide as the heading but at
                                // most one column wide; for example, a 200 px heading with an 8 px
                                // dash gives 25 dashes. A zero dash width falls back to a single
                                // space so there is no division by zero.
                                sUnderLine = new string('-', gVb.DivFloor(System.Convert.ToInt32(Math.Min((Single)mTextRenderer.Width(sDirection), sngElemWidth)), mTextRenderer.Width("-")));
                            }
                            
                            // The heading is built as three paragraphs: dashes, direction name,
                            // dashes.
                            mVP.VEntry = new cVEntry(1, "", false, false, false, false, null, -1/* vHit0 = -1 */, false, "");
                        
                            mVP.VEntry.BuildAddWrd(cVLin.nType.Normal, null, new cVBits(sUnderLine, "0"));
                            mVP.VEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(cVBit.nSpecial.Par), new cVBits(sDirection, "0"));
                            mVP.VEntry.BuildAddWrd(cVLin.nType.Normal, new cVBits(cVBit.nSpecial.Par), new cVBits(sUnderLine, "0"));
                            mVP.CreateNewFillIns();
                            mVP.Compose(gM.nCT.Irrelevant, ComposeFormat, cVP.nGapWizard.DontUse, 0, gM.nAbfCont.Translation, false, UI);
                            // Headings are laid out one size step larger than entries (iSizeOffset
                            // + 1) and use the full column width.
                            mVP.Layout(vSession, gM.nCT.QU, System.Convert.ToInt32(sngElemWidth), iPageBottom - currentPageOffsY, cVP.nXAlign.Left, cVP.nYAlign.Top, iSizeOffset + 1, iSizeOffset + 1, iSizeOffset + 1, ! vbForPreview, vVF.Stys.GetParaFact(cStys.nParaFactType.PrintCross), false, false, dblpxInchH, sngpxInchV);
                            
                            // The heading does not fit in the rest of the column, so the column
                            // ends. miIQuestDirecPrinted is left unchanged, so the heading is
                            // retried in the next column.
                            if (mVP.mbTooSmall == true) {
                                break; // done
                            }
                            
                            // Recorded only after a successful layout, so the heading is printed
                            // exactly once per direction.
                            miIQuestDirecPrinted = mjIQuestDirec;
                            
                            maxCurVOffsY = Math.Max(maxCurVOffsY, mVP.miYEnd_Px);
                            
                            cVPPaintArgs vpPaintArgs = new cVPPaintArgs(mVP, gM.nCT.QU, true, gM.OS.WrapGraphics(e.Graphics), iX0 + iX[0], currentPageOffsY, mVPLayoutArgs, cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable, System.Convert.ToInt32(sngElemWidth), iPageBottom - currentPageOffsY, true, "", "", false, false, false, false, 1.0f, cColors.PrintColorWhite(), null, -1, dblpxInchH, sngpxInchV, null);
                            mVP.Paint(vSession, vpPaintArgs, mVPLayoutArgs, null, 0);
                            if (mVP.miPrintError == 2) {
                                PageSwallow = true;
                            }
                            // The renderer is reused for every item, so it is cleared after each
                            // paint before the next text is built.
                            mVP.Clear();
                        }
                        else {
                            // Die eigentliche Vokabel
                            mjIQuestSort = mjIQuestSort + 1;
                            mjISearch = mjISearch + 1;
                            miPrintVocs = miPrintVocs + 1;
                            
                            // Word search ends once every selected entry is printed. mjISearch is
                            // set to the last overall index so HasMorePages ends the job.
                            if (veTrainType == gM.nTT.Search && mjISearch >= mSearches.Count) {
                                mjISearch = vAbfs.Count - vCAbfs.miToEnter - 1;
                                break; // done
                            }
                            
                            if (mjISearch >= vAbfs.Count) {
                                break; // done
                            }
                            
                            // Row height is the tallest item of this entry; it is measured fresh
                            // for each entry.
                            maxCurVOffsY = 0;
                            
                            // First pass: only lays out each item to check that it fits in the
                            // remaining column height and to record its bottom.
                            for(Int32 iItem = 0; iItem < iItemCount; iItem++) {
                                Int32 iPart = 3;
                                
                                // print out the question content depending on specified train type
                                PrintPageChooseText(vSession, vVF, veTrainType, vCAbfs, vAbfs, mjISearch, iPart, iItem, mjIQuestDirec, mjIQuestSort, UI);
                                
                                mVP.Layout(vSession, gM.nCT.QU, iWidth[iItem], iPageBottom - currentPageOffsY, meXAlign[iItem], cVP.nYAlign.Top, iSizeOffset, iSizeOffset, iSizeOffset, ! vbForPreview, vVF.Stys.GetParaFact(cStys.nParaFactType.PrintCross), false, RTFSwallowed, dblpxInchH, sngpxInchV);
                                
                                // The entry does not fit, so the counters are rolled back and the
                                // same entry is retried at the top of the next column or page.
                                if (mVP.mbTooSmall == true) {
                                    mjISearch = mjISearch - 1;
                                    miPrintVocs = miPrintVocs - 1;
                                    mjIQuestSort = mjIQuestSort - 1;
                                    columnEnd = true;
                                    break; // done
                                }
                                
                                maxCurVOffsY = Math.Max(maxCurVOffsY, mVP.miYEnd_Px);
                            }
                            
                            if (columnEnd == true) {
                                break; // done
                            }
                            
                            // Second pass: the text is rebuilt, because each PrintPageChooseText
                            // call replaces mVP.VEntry and the first pass left only the last item.
                            // It is then laid out again and painted at the item's x offset.
                            for(Int32 iItem = 0; iItem < iItemCount; iItem++) {
                                Int32 iPart = 3;
                                
                                // print out the question content depending on specified train type
                                PrintPageChooseText(vSession, vVF, veTrainType, vCAbfs, vAbfs, mjISearch, iPart, iItem, mjIQuestDirec, mjIQuestSort, UI);
                                
                                mVP.Layout(vSession, gM.nCT.QU, iWidth[iItem], iPageBottom - currentPageOffsY, meXAlign[iItem], cVP.nYAlign.Top, iSizeOffset, iSizeOffset, iSizeOffset, ! vbForPreview, vVF.Stys.GetParaFact(cStys.nParaFactType.PrintCross), false, RTFSwallowed, dblpxInchH, sngpxInchV);
                                
                                cVPPaintArgs vpPaintArgs = new cVPPaintArgs(mVP, gM.nCT.QU, true, gM.OS.WrapGraphics(e.Graphics), iX0 + iX[iItem], currentPageOffsY, mVPLayoutArgs, cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable, iWidth[iItem], iPageBottom - currentPageOffsY, false, "", "", false, false, false, false, 1.0f, cColors.PrintColorWhite(), null, -1, dblpxInchH, sngpxInchV, null);
                                mVP.Paint(vSession, vpPaintArgs, mVPLayoutArgs, null, 0);
                                
                                // Print error 2 from Paint means the item was not printed fully;
                                // it flags the column for the warning in EndPrint.
                                if (mVP.miPrintError == 2) {
                                    PageSwallow = true;
                                }
                                mVP.Clear();
                            }
                            
                            if (vProgress != null) {
                                // Percentage of entries done; for example, entry index 2 of 12
                                // gives 3 / 12 * 100 = 25.
                                vProgress.Value = ((double) (mjISearch + 1) / (double) (vAbfs.Count - vCAbfs.miToEnter)) * 100.0;
                            }
                            
                            if (vdelShowPagesVocsPrinted != null) {
                                vdelShowPagesVocsPrinted(gVb.Tx(UI.Res(5438, "Seite ~1 / Frage ~2"), gVb.CultStr(this.miIPage + 1), gVb.CultStr(mjISearch + 1)), true);
                            }
                        }
                        
                        // Moves down by the row height plus the row gap, but only when the sum is
                        // positive, so the position never moves upward.
                        if (maxCurVOffsY + rowGap > 0) {
                            currentPageOffsY += maxCurVOffsY + rowGap;
                        }
                    }
                    while (currentPageOffsY < iPageBottom);

                    // maybe draw a line, for multiple columns
                    if (vOpt.miCols > 1 && vOpt.mbLine && iCol > 1) {
                        Int32 XMiddle = iX0 - System.Convert.ToInt32(sngGap / (Single) 2.0f);
                        e.Graphics.DrawLine(cColors.PrintPenBlack(), XMiddle, iPageTop, XMiddle, iPageBottom);
                    }
                    
                    if (PageSwallow) {
                        miNSwallowed++;
                    }
                    
                    // Cancellation takes effect only between columns. The rest of the page and the
                    // page counter are skipped.
                    if (mbCancel == true) {
                        gM.OS.CursorSetHourglass();
                        e.Cancel = true;
                        return;
                    }
                }

                if (vdelShowPagesVocsPrinted != null) {
                    vdelShowPagesVocsPrinted(gVb.Tx(UI.Res(5439, "Seite ~1 / Frage ~2"), gVb.CultStr(miIPage + 1), gVb.CultStr(mjISearch + 1)), true);
                }
                
                // A preview renders a single page. Otherwise more pages follow while printed
                // entries (mjISearch + 1) are fewer than the entries beyond miToEnter.
                miIPage += 1;
                e.HasMorePages = ! vbForPreview && ! (mjISearch + 1 >= vAbfs.Count - vCAbfs.miToEnter);
            }
            catch (System.Exception Error) {
                gM.OS.CursorSetDefault();
                gM.ErrorMsg(vSession, gM.nErrorLevel.Medium, Error, "", UI.Res(5440, "Fehler{{error}} beim Drucken"));
            }
        }

        /// <summary>
        /// Restores the cursor and, if any column lost content, warns once with a singular or
        /// plural message.
        /// </summary>
        internal void EndPrint(PrintEventArgs e, cPrintCrossOpt vOpt, cUI vUI) {
            gM.OS.CursorSetDefault();
            
            if (miNSwallowed > 0) {
                System.String sMessage = null;

                if (miNSwallowed == 1) {
                    sMessage = gVb.Tx(vUI.Res(5441, "Achtung: 1 V+eintrag konnte nicht oder nur unvollständig gedruckt werden!"));
                }
                else {
                    sMessage = gVb.Tx(vUI.Res(5442, "Achtung: ~1 V+einträge konnten nicht oder nur unvollständig gedruckt werden!"), gVb.CultStr(miNSwallowed));
                }

                vUI.MsgBoxWithProgramTitle(sMessage, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.Warning, cOS.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Fills the four direction lists for the crossword. Entries are read 1-based from
        /// miToEnter + 1 through vAbfs.Count. Each entry's start cell is its position minus its
        /// delta (miPosX - miDx). The field's speaker index at that cell, plus one, is the printed
        /// number. Entries whose start cell has no speaker (negative index) are left out of the
        /// question list.
        /// </summary>
        private void CalcQuestSort(cCrossField vField, cCrossAbfs vCAbfs, cAbfs vAbfs) {
            Int32 i;
            for (i = 0; i <= 3; i++) {
                mQuestDirec[i].mSorts.Clear();    
            }
            
            Int32 iCAbf; // 1, 2, ...
            for (iCAbf = vCAbfs.miToEnter + 1; iCAbf <= vAbfs.Count; iCAbf++) {
                cCrossAbf cAbf = vCAbfs.mCAbf[iCAbf];
                Int32 iPosX = cAbf.miPosX - cAbf.miDx;
                Int32 iPosY = cAbf.miPosY - cAbf.miDy;
                Int32 iCSpeaker = vField.SpeakerIndex(iPosX, iPosY);
                if (iCSpeaker >= 0) {
                    mQuestDirec[(int)cAbf.meDirec].Add(iCAbf, iCSpeaker + 1);
                }
            }
        }

        /// <summary>
        /// Selects word-search entries by miSearchText and then sorts them by question text. Values
        /// other than 0, 1 and 2 select nothing.
        /// </summary>
        private void CalcSearchSort(cPrintCrossOpt vOpt, cCrossAbfs vCAbfs, cAbfs vAbfs) {
            mSearches = new List<cCrossAbf>(vAbfs.Count);
            
            Int32 iCAbf; // 1, 2, ...
            for (iCAbf = vCAbfs.miToEnter + 1; iCAbf <= vAbfs.Count; iCAbf++) {
                cCrossAbf cAbf = vCAbfs.mCAbf[iCAbf];
                Boolean bPrint = false;
                switch (vOpt.miSearchText) {
                    case 0: // Alle 
                        bPrint = true;
                        break;
                    case 1: // Antwort fehlt
                        // An entry counts as missing its answer when either found coordinate is 0.
                        bPrint = cAbf.miCPosX == 0 || cAbf.miCPosY == 0;
                        break;
                    case 2:
                        // Option 2 keeps entries whose found position differs from the solution
                        // position.
                        bPrint = ! cAbf.PosEqualsCPos();
                        break;
                }
                if (bPrint) {
                    mSearches.Add(cAbf);
                }
            }
            
            cSort<cCrossAbf>.Sort(mSearches, new cCompareByQuestions(), null, 0, 100);
        }

        /// <summary>
        /// Composes a crossword question half into mVP using the half's word and phrase matrices.
        /// Pictures are shown as small symbols only when the picture style is embedded. A
        /// translation half is composed with empty gaps and then filled in, while a question half
        /// creates fill-ins at the current gaps. Either way the resulting translation matrix is
        /// stored back into vHalf.msTransMx.
        /// </summary>
        private void CallPPP(cVF vVF, cHalf vHalf, cTrainOpt vTrainOpt, cUI vUI) {
            cVPComposeFormat ComposeFormat = new cVPComposeFormat();
            ComposeFormat.Clear();
            ComposeFormat.mLinMain.SetValues(false, "", "", "");
            ComposeFormat.mLinMain.AddType(false, false, true, "", true, "", true, "", vHalf.msWrdMx, mVP.VEntry);
            ComposeFormat.mLinMain.AddType(true, false, true, "", true, "", true, "", vHalf.msPhrMx, mVP.VEntry);
            
            if (mVP.PicStyleEmbedded) {
                ComposeFormat.mLinMediaOfWrd.SetValues(false, " ", "", " ");
                ComposeFormat.mLinMediaOfWrd.AddType(gM.nMTView.Pic, false, true, "", "", "", false, 1, 1000000);
                ComposeFormat.mLinMediaOfPhr.CopyFrom(ComposeFormat.mLinMediaOfWrd );
                ComposeFormat.SetMedStyle(mVP.PicStyleEmbedded, true, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");
            }
            else {
                ComposeFormat.SetMedStyle(false, true, cVP.nMedStyle.File, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");
            }
            
            if (vHalf.meCont == gM.nAbfCont.Translation) {
                // translation
                ComposeFormat.SetGapStyle(false, true, cVP.nGapCont.Empty, cVP.nGapStyle.Block, "", "");
                mVP.Compose(gM.nCT.Irrelevant, ComposeFormat, cVP.nGapWizard.DontUse, 0, vHalf.meCont, false, vUI);
                vHalf.msTransMx = mVP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
                mVP.FillInForTranslation(vHalf.miLang, vHalf.meBlock, vHalf.msTransMx, vVF, vTrainOpt, 0, 0, null, "", null, "");
            }
            else {
                // question
                ComposeFormat.SetGapStyle(true, true, cVP.nGapCont.Current, cVP.nGapStyle.Block, "", "");
                mVP.Compose(gM.nCT.QU, ComposeFormat, cVP.nGapWizard.CreateFillIns, 0, vHalf.meCont, false, vUI);
                vHalf.msTransMx = mVP.VEntry.TransMatrix(vHalf.msWrdMx, vHalf.msPhrMx);
            }
            
        }

        /// <summary>
        /// Loads mVP with the text for one item of the entry at the current position. For word
        /// search this is the entry's vocabulary text in the asked language. For crosswords, item 0
        /// is the field number and item 1 is the question built through mdelMakeHalf. The caller
        /// lays the result out and paints it.
        /// </summary>
        private void PrintPageChooseText(cSession vSession, cVF vVF, gM.nTT veTrainType, cCrossAbfs vCAbfs, cAbfs vAbfs, Int32 vjISearch, Int32 viIPart, Int32 viIList, Int32 vjIQuestDirec, Int32 vjIQuestSort, cUI vUI) {
            cVPComposeFormat ComposeFormat = new cVPComposeFormat();
            
            // common
            System.String TransIfSearchingVoc = "";
            
            if (veTrainType == gM.nTT.Search) {
                // Suchrätsel
                System.Int32 iAbf = mSearches[vjISearch].miIAbf;
                // Language 1 when the query runs from language 1 to language 2, otherwise language
                // 2.
                System.Int32 iLang = (vAbfs.mAbf[iAbf].meDirec == cAbf.nDirec.Lang1ToLang2) ? 1 : 2;
                cVoc vb = vVF.VocOfID(vAbfs.mAbf[iAbf].miVocID);
                if (vb != null) {
                    TransIfSearchingVoc = vb.VEntry(iLang);
                }
                else { // Der Vokabelsatz kann ja inzwischen gelöscht sein.
                    TransIfSearchingVoc = cVEntry.NoMatchVText(vUI);
                }
                mVP.VEntry = new cVEntry(iLang, TransIfSearchingVoc, false, false, false, false, null, -1/* vHit0 = -1 */, false, "");
                mVP.CreateNewFillIns();
                
                ComposeFormat.Clear();
                ComposeFormat.mLinMain.SetValues(false, "", "", "");
                ComposeFormat.mLinMain.AddType(false, false, true, "", true, "", true, "", vAbfs.mAbf[iAbf].msQWrdMx, mVP.VEntry);
                ComposeFormat.mLinMain.AddType(true, false, true, "", true, "", true, "", vAbfs.mAbf[iAbf].msQPhrMx, mVP.VEntry);

                ComposeFormat.SetMedStyle(true, false, cVP.nMedStyle.SmallSymbol, cVP.nIpaStyle.Text, true, cVP.nSortStyle.Delete, "");

                // Translation queries are shown with empty gap blocks; question queries create
                // fill-ins at the current gaps.
                if (vAbfs.mAbf[iAbf].meCont == gM.nAbfCont.Translation) {
                    // antwort
                    ComposeFormat.SetGapStyle(false, true, cVP.nGapCont.Empty, cVP.nGapStyle.Block, "", "");
                    mVP.Compose(gM.nCT.Irrelevant, ComposeFormat, cVP.nGapWizard.DontUse, 0, vAbfs.mAbf[iAbf].meCont, false, vUI);
                }
                else {
                    // frage
                    ComposeFormat.SetGapStyle(true, true, cVP.nGapCont.Current, cVP.nGapStyle.Block, "", "");
                    mVP.Compose(gM.nCT.QU, ComposeFormat, cVP.nGapWizard.CreateFillIns, 0, vAbfs.mAbf[iAbf].meCont, false, vUI);
                }
            }
            else {
                // Kreuzworträtsel
                switch (viIList) {
                    case 0:
                        // Fragenkatalog
                        ComposeFormat.Clear();
                        ComposeFormat.mLinMain.SetValues(false, "", "", "");
                        ComposeFormat.mLinMain.AddType(false, false, true, "", true, "", true, "", 1, 1000000);
                        mVP.VEntry = new cVEntry(1, "", false, false, false, false, null, -1 /*vHit0*/, false, "");
                        // The printed number is the 1-based speaker number stored by CalcQuestSort
                        // for this direction and position.
                        cVBits NumBits = new cVBits(gVb.CultStr(mQuestDirec[vjIQuestDirec].mSorts[vjIQuestSort].miNum), "0");
                        mVP.VEntry.BuildAddWrd(cVLin.nType.Normal, null, NumBits);
                        mVP.CreateNewFillIns();
                        mVP.Compose(gM.nCT.Irrelevant, ComposeFormat, cVP.nGapWizard.DontUse, 0, gM.nAbfCont.Translation, false, vUI);
                        break;
                    case 1:
                        // abf
                        cHalf hHalf = new cHalf(gM.nCT.Irrelevant, cHalf.nControls.None);
                        // The delegate builds the question half for the stored entry index with
                        // vbMakeAnswer false; the half is disposed once CallPPP has composed it.
                        mdelMakeHalf(vSession, hHalf, mQuestDirec[vjIQuestDirec].mSorts[vjIQuestSort].miCAbf, false, vVF, vAbfs, vCAbfs);
                        mVP.VEntry = new cVEntry(hHalf.miLang, hHalf.msVText, true, true, true, true, vVF, (int)vSession.mTrainOpt.mhDispInfoAbf, false, "");
                        mVP.CreateNewFillIns();
                        CallPPP(vVF, hHalf, vSession.mTrainOpt, vUI);
                        hHalf.Dispose();
                        break;
                }
            }
            
        }

        /// <summary>
        /// Uses the style's font at the given size step when the call is style-sensitive and the
        /// style index is not negative; otherwise uses bold Arial at that size. Both calls in this
        /// class pass style 0 with vbStyleSens true.
        /// </summary>
        private static Font PrintPageTextFont(cVF vVF, Int32 viISty, Int32 viBasicSize, Boolean vbStyleSens) {
            Font fontTextFont;
            if (vbStyleSens == true && viISty >= 0) {
                Int32 iSty = vVF.Stys.ValidStyInd(viISty);
                fontTextFont = vVF.Stys.StyToFontForPaint(iSty, gM.mFontSizes.Size(viBasicSize));
            }
            else {
                fontTextFont = gVb.NewSecureFont("Arial", gM.mFontSizes.Size(viBasicSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            }
            return fontTextFont;
        }
        
        

        /// <summary>
        /// Draws a scaled schematic of the printed page in a client area: border, paper strip per
        /// column, optional separator lines, and two bars per row standing for number and question.
        /// Centimetre settings are converted to pixels by their share of the page width or height.
        /// Re-entrant calls return at once while a draft is being painted.
        /// </summary>
        internal static void PaintDraft(Graphics g, cPrintCrossOpt vOpt, cVF vVF, Int32 viClientWidth, Int32 viClientHeight, cColors vColors) {
            if (mbPaintDraftEngaged) {
                return;
            }
            mbPaintDraftEngaged = true;
            try {
                SolidBrush bshBorder = new SolidBrush(vColors.Col(cColors.nType.PrintListDraftBorder));
                SolidBrush bshPaper = new SolidBrush(vColors.Col(cColors.nType.PrintListDraftPaper));
                SolidBrush bshText = new SolidBrush(vColors.Col(cColors.nType.PrintListDraftText));
                Pen penLine = new Pen(vColors.Col(cColors.nType.PrintListDraftLines));
                Int32 xRight = viClientWidth;
                Int32 yBottom = viClientHeight;
                

                // Papier
                g.FillRectangle(bshBorder, cOS.Pix(0), cOS.Pix(0), xRight - cOS.Pix(1), yBottom - cOS.Pix(1));
                
                // Textbereich
                Int32 xLeft = System.Convert.ToInt32(xRight * (vOpt.mfBrdLeft_cm / vOpt.mfPageWidth_cm)) - cOS.Pix(1);
                Int32 xRightText = xRight - System.Convert.ToInt32(xRight * (vOpt.mfBrdRight_cm / vOpt.mfPageWidth_cm)) - cOS.Pix(1);
                Int32 iP_Top = System.Convert.ToInt32(yBottom * (vOpt.mfBrdTop_cm / vOpt.mfPageHeight_cm)) - cOS.Pix(1);
                Int32 iP_Bottom = yBottom - System.Convert.ToInt32(yBottom * (vOpt.mfBrdBottom_cm / vOpt.mfPageHeight_cm)) - cOS.Pix(1);

                // Abstände
                Single colCount = vOpt.miCols;
                // The column gap is at least 2 px so columns stay apart in small previews.
                Single colGap = Math.Max(xRight * (mfCOL_GAP_WIDTH_cm / vOpt.mfPageWidth_cm), 2);
                Single colItemWidthSum = xRightText - xLeft - (colCount - 1) * colGap;
                Single colItemWidth = colItemWidthSum / colCount;


                // Textbereich horizontal:
                Int32[] iX = new Int32[3];
                Int32[] iWidth = new Int32[3];
                
                // Einrückung links Pix
                // elemgap ist leer, dahinter kommt Antwort
                Int32 iElemGap = Math.Max(System.Convert.ToInt32(xRight * (cPrintCrossQuestions.mfELEM_GAP_WIDTH_cm / vOpt.mfPageWidth_cm) - 1), 2);

                // Spaltenposition der beiden Textblöcke
                Int32 iSections = 2;
                iX[0] = 0; // inkl. Einrückung
                // The number bar takes the first 15% of the column; the question bar fills the
                // rest up to the element gap.
                iX[1] = System.Convert.ToInt32(0.15f * colItemWidth);
                iX[2] = System.Convert.ToInt32(colItemWidth) + iElemGap; // nächster Elem. beginnt iElemGap hinter letztem Elem
                for (Int32 iSection = 0; iSection < iSections; iSection++) {
                    iWidth[iSection] = Math.Max(iX[iSection + 1] - iX[iSection] - iElemGap, 0);
                    // Bem.: letztes SElement erhält keinen iElemGap
                }

                
                // d1 is the font height scaled from the page height to the client height; each row
                // gets a 70% bar and a gap of the row distance plus 30%, and both are at least 1
                // px so the loop below always advances.
                Single d1 = (vVF.Stys.mSty[0].ToFont(vOpt.mfFontSize).Height) / cOS.CinOfCm(vOpt.mfPageHeight_cm) * yBottom;
                Int32 iTh = Math.Max(Convert.ToInt32(vOpt.mfRowDist_cm / vOpt.mfPageHeight_cm * yBottom + d1 * 0.3f), 1); // Trennzeilenhöhe
                Int32 iDh = Math.Max(Convert.ToInt32(d1 * 0.7f), 1); // Zeilenhoehe
                // Spalten
                for (Int32 iCol = 1; iCol <= vOpt.miCols; iCol++) {
                    Int32 x0 = xLeft + Convert.ToInt32((iCol-1) * (colGap + colItemWidth)); // linker Pix-Index der Spalte
                    Int32 x1 = x0 + Convert.ToInt32(colItemWidth); // rechter Pix-Index der Spalte

                    // Zeilenbereich
                    g.FillRectangle(bshPaper, x0, iP_Top, x1 - x0 + 1, iP_Bottom - iP_Top + 1);

                    // Trennlinie
                    if (vOpt.miCols > 1 && vOpt.mbLine == true && iCol > 1) {
                        Int32 xMiddle = x0 - Convert.ToInt32(colGap / (Single) 2.0);
                        g.DrawLine(penLine, xMiddle, iP_Top, xMiddle, iP_Bottom);
                    }

                    // horiz. Zeilen
                    Int32 y = iP_Top;
                    // At least one row is drawn per column; rows stop once the next row start is
                    // below the text bottom.
                    do {
                        for (Int32 iSection = 0; iSection < iSections; iSection++) {// 2 Abschnitte
                            SolidBrush hs = bshText;
                            g.FillRectangle(hs, x0 + iX[iSection], y, iWidth[iSection], iDh);
                        }
                        y = y + iDh + iTh;
                    } 
                    while (! (y > iP_Bottom));
                }

                bshBorder.Dispose();
                bshPaper.Dispose();
                bshText.Dispose();
                penLine.Dispose();
            }
            catch (System.Exception Error) {
                // Drawing errors are reported only as developer messages, and the finally block
                // always releases the guard.
                gM.ErrorMsgDev(Error, "", "");
                
            }
            finally {
                mbPaintDraftEngaged = false;
            }
        }
    
    }
}
