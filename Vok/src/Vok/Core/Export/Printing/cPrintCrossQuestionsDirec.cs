/*
 * Lays out and draws a printout of several tables page by page for the System.Drawing.Printing
 * events. Each page is split into a header, a footer and one or more side-by-side columns that the
 * tables flow through. PrintPage replays layout from page 1 up to the requested page, skipping
 * ahead by cached per-page start positions (table index and row), while PrintPage2 places header,
 * footer and tables on canvases supplied by NextCanvas. Each canvas holds a pixel rectangle plus a
 * running Y, and body canvases push the document's miColumnYEnd_px down to their lowest point so
 * later blocks and column separator lines start below the tallest column. Cells measure and draw
 * themselves inside a canvas using the page info that PrintPage sets, so BeginPrint and then
 * PrintPage must run before any cell is measured.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Vok.Core.Export.Printing {
	
	
	
	internal class cPrintCrossQuestionsDirec {
		
		
		
		/// <summary>
		/// Kept in ascending order of miNum by Add; the list is never re-sorted elsewhere in this
		/// class.
		/// </summary>
		internal List<cSort> mSorts = new List<cPrintCrossQuestionsDirec.cSort>();
		
		
		
		internal cPrintCrossQuestionsDirec() {
		}
		
		
		
		/// <summary>
		/// Inserts before the first entry whose number is strictly greater, so entries with equal
		/// numbers stay in the order they were added. Example: numbers 1,3,3,5 plus a new 3 gives
		/// index 3, just before the 5. If no entry is greater, or the list is empty, the new entry
		/// is appended.
		/// </summary>
		internal void Add(int viICAbf, int viINum) {
			cSort lAdd = new cSort(viICAbf, viINum);
			for (int i = 0; (i < mSorts.Count); i++) {
				if ((mSorts[i].miNum > viINum)) {
					mSorts.Insert(i, lAdd);
					return;
				}
			}
			mSorts.Add(lAdd);
		}
		
		
		
		internal class cSort {
			
			
			
			internal int miCAbf;
			
			
			
			internal int miNum;
			
			
			
			internal cSort(int viCAbf, int viNum) {
				this.miCAbf = viCAbf;
				this.miNum = viNum;
			}
		}
	}
	
}

namespace Vok.Core.Export.Printing {
	
	
	
	/// <summary>
	/// Holds the layout state that PrintPage carries from page to page: the current page, table,
	/// table row and column, and the pixel Y range of the current column block.
	/// </summary>
	public class cPrintDoc : System.IDisposable {
		
		
		
		// Position des Seitenrandes (von dort außen bleibt der Bereich leer)
		// Zur internen Verwendung in Zentimetern
		// Beim Druck werden die Werte in "Hundert Inch" umgerechnet 1/100 Inch
		// 2.54 Zentimeter = 1 Inch = 100
		internal float mfBorderL_cm;
		
		
		
		internal float mfBorderR_cm;
		
		
		
		internal float mfBorderT_cm;
		
		
		
		internal float mfBorderB_cm;
		
		
		
		internal float mfColumnGapX_cm;
		
		
		
		internal bool mbLandscape;
		
		
		
		// top level tables
		internal cPrintDocTable mHeader;
		
		
		
		internal cPrintDocTable mFooter;
		
		
		
		internal cPrintDocPageInfo mPageInfo;
		
		
		
		// total canvas for header and footer
		internal cPrintDocCanvas mTotalCanvas;
		
		
		
		/// <summary>
		/// One-based page currently being laid out; zero before the first page. Cells substitute it
		/// for the page-number placeholder.
		/// </summary>
		internal int miCurPage;
		
		
		
		/// <summary>
		/// Index into mTables of the table being laid out; reaching mTables.Count means the
		/// document is finished.
		/// </summary>
		internal int mjCurTable;
		
		
		
		/// <summary>
		/// Row within the current table where layout resumes; reset to 0 whenever a table
		/// completes.
		/// </summary>
		internal int mjCurTableRow;
		
		
		
		internal cPrintDocCanvas mCurCanvas;
		
		
		
		internal cPrintDocTable mCurCanvasTable;
		
		
		
		/// <summary>
		/// Number of side-by-side columns in the current column block, taken from the table that
		/// opened the block.
		/// </summary>
		internal int miCurNColumns;
		
		
		
		/// <summary>
		/// Zero-based column in use within the block; -1 means no column has been opened yet, so
		/// NextCanvas's increment yields column 0.
		/// </summary>
		internal int mjCurIColumn;
		
		
		
		// abs coordinates in px
		internal int miColumnYStart_px;
		
		
		
		/// <summary>
		/// Lowest Y reached by any body column in the block so far. It grows through
		/// cPrintDocCanvas.AddToCurY and becomes the start of the next block.
		/// </summary>
		internal int miColumnYEnd_px;
		
		
		
		/// <summary>
		/// Bottom limit for columns: page height minus the bottom border, further reduced by the
		/// footer height once the footer is printed.
		/// </summary>
		internal int miPageYEnd_px;
		
		
		
		private bool mbPrinting;
		
		
		
		private bool mbCancel;
		
		
		
		internal int miTotalRowCount;
		
		
		
		internal List<cPrintDocTable> mTables = new List<cPrintDocTable>();
		
		
		
		/// <summary>
		/// Start position for each page, indexed by page number. Index 0 is a (-1,-1) placeholder
		/// and page 1 sits at index 1. BeginPrint does not clear it, so starts found in one run
		/// stay in use until ResetPageStart.
		/// </summary>
		private List<cPageStart> mPageStarts = new List<cPrintDoc.cPageStart>();
		
		
		
		/// <summary>
		/// -1 until a PrintPage call reaches Completed; then it holds the number of the last page.
		/// </summary>
		private int miPageCountTotal = -1;
		
		
		
		internal cPrintDoc(cPrintDocOpt vOpt) {
			this.mfBorderL_cm = vOpt.mfBrdLeft_cm;
			this.mfBorderR_cm = vOpt.mfBrdRight_cm;
			this.mfBorderT_cm = vOpt.mfBrdTop_cm;
			this.mfBorderB_cm = vOpt.mfBrdBottom_cm;
			// This constructor always uses a 0.8 cm column gap, while the parameter constructor
			// defaults to 0.5 cm.
			this.mfColumnGapX_cm = 0.8f;
			this.mbLandscape = vOpt.mbLandscape;
		}
		
		
		
		internal cPrintDoc(float vfBorderL_cm=2.5f, float vfBorderR_cm=2.5f, float vfBorderT_cm=2.5f, float vfBorderB_cm=2f, float vfColumnGapX_cm=0.5f) {
			this.mfBorderL_cm = vfBorderL_cm;
			this.mfBorderR_cm = vfBorderR_cm;
			this.mfBorderT_cm = vfBorderT_cm;
			this.mfBorderB_cm = vfBorderB_cm;
			this.mfColumnGapX_cm = vfColumnGapX_cm;
			this.mbLandscape = false;
		}
		
		
		
		/// <summary>
		/// Discards the cached page starts so the next PrintPage recalculates every page break, for
		/// example after a setting that changes the layout.
		/// </summary>
		internal void ResetPageStart() {
			this.mPageStarts.Clear();
		}
		
		
		
		public void Dispose() {
			if ((this.mHeader != null)) {
				this.mHeader.Dispose();
			}
			if ((this.mFooter != null)) {
				this.mFooter.Dispose();
			}
			foreach (cPrintDocTable oTable in this.mTables) {
				oTable.Dispose();
			}
			this.mTables.Clear();
		}
		
		
		
		internal void AddTable(cPrintDocTable vNewTable) {
			this.mTables.Add(vNewTable);
		}
		
		
		
		/// <summary>
		/// Builds the name from the "~1-~2-~3" template: act folder, file name without suffix, and
		/// the localized results label. vSelection is not read.
		/// </summary>
		internal static string DocumentName(Vok.Core.VF.cAct vAct, Vok.Core.VF.cSelection vSelection, cUI vUI) {
			return gV.Tx("~1-~2-~3", vAct.msFolder, vAct.FileWithoutSuffix(false), vUI.Res(9239, "Lernergebnisse"));
		}
		
		
		
		/// <summary>
		/// Resets the page counters, the cancel flag and the page count for a new job, then
		/// forwards to header, footer and every table so each can reset its own state.
		/// </summary>
		internal void BeginPrint(System.Drawing.Printing.PrintEventArgs e) {
			this.miPageCountTotal = -1;
			this.mbCancel = false;
			this.mbPrinting = true;
			this.miCurPage = 0;
			this.mjCurTable = 0;
			this.mCurCanvas = null;
			if ((this.mHeader != null)) {
				this.mHeader.BeginPrint(e);
			}
			if ((this.mFooter != null)) {
				this.mFooter.BeginPrint(e);
			}
			foreach (cPrintDocTable oTable in this.mTables) {
				oTable.BeginPrint(e);
			}
		}
		
		
		
		internal void QueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs e) {
			e.PageSettings.Landscape = this.mbLandscape;
		}
		
		
		
		/// <summary>
		/// Each call re-lays pages from 1 up to viPage, drawing only when miCurPage equals viPage.
		/// Pages before it are measured or skipped via cached starts. For example, to print page 3
		/// when starts for pages 1 to 3 are already known, pages 1 and 2 are skipped by "continue"
		/// and only page 3 runs PrintPage2. Returns at once on Err, CanvasTooSmall or Cancelled.
		/// </summary>
		internal nPrintDocResult PrintPage(System.Drawing.Printing.PrintPageEventArgs e, int viPage, nTask veTask, Vok.Core.UI.cColors vColors, cUI vUI, gM.ShowStatus vdelShowStatusCurPage, gM.ShowStatus vdelShowStatusPagesPrinted, gM.ShowStatus vdelShowStatusCalcPages, Vok.Core.UI.cProgressUI vProgress=null, cPrintDocPageInfo vPageInfo=null) {
			if ((vPageInfo != null)) {
				this.mPageInfo = vPageInfo;
			}
			else {
				this.mPageInfo = new cPrintDocPageInfo(e);
			}
			// The total canvas covers the page inside all four borders; header and footer canvases
			// are derived from it.
			this.mTotalCanvas = new cPrintDocCanvas(this.mPageInfo, this.mfBorderL_cm, this.mfBorderR_cm, this.mfBorderT_cm, this.mfBorderB_cm);
			// Page 1 always starts at table 0, row 0; SetPageStart ignores this if page 1 is
			// already recorded.
			this.SetPageStart(1, 0, 0);
			if ((veTask == nTask.Preview)) {
				e.Graphics.Clear(vColors.Col(Vok.Core.UI.cColors.nType.PreviewBg));
			}
			this.miCurPage = 0;
			this.mjCurTable = 0;
			this.mjCurTableRow = 0;
			this.miTotalRowCount = 0;
			// Initial value is only returned if the loop never reaches PrintPage2, which cannot
			// happen because the first pass has no later start to skip to.
			cPrintDoc.nPrintDocResult lrResult = nPrintDocResult.CanvasTooSmall;
			do {
				this.miCurPage += 1;
				bool lbPrintCurPage = (this.miCurPage == viPage);
				// Restores table and row from the cached start of this page. Pages whose following
				// start is also known, and which are not being printed, are skipped without
				// layout. In a do-while, "continue" jumps to the loop condition.
				if (((this.miCurPage < this.mPageStarts.Count)
							&& (this.mPageStarts.Count > 0))) {
					cPageStart lPageStart = this.mPageStarts[this.miCurPage];
					this.mjCurTable = lPageStart.miTable;
					if (((this.mjCurTable >= 0)
								&& (this.mjCurTable < this.mTables.Count))) {
						this.mjCurTableRow = lPageStart.miRow;
					}
					if (((this.miCurPage + 1) < this.mPageStarts.Count)
								&& !lbPrintCurPage) {
						continue ;
					}
				}
				if ((lbPrintCurPage
							&& ((veTask == nTask.Print)
							&& (vdelShowStatusCurPage != null)))) {
					vdelShowStatusCurPage(gV.Tx(vUI.Res(9240, "Drucke Seite ~1... {{Statusanzeige}}"), gV.CultStr(this.miCurPage)), true);
				}
				if ((vdelShowStatusPagesPrinted != null)) {
					vdelShowStatusPagesPrinted(gV.CultStr(this.miCurPage, true), true);
				}
				// Lays out this page and draws it only when lbPrintCurPage is true; layout still
				// advances mjCurTable and mjCurTableRow for the following page.
				lrResult = this.PrintPage2(e, veTask, lbPrintCurPage, vProgress);
				switch (lrResult) {
					case cPrintDoc.nPrintDocResult.Err:
					case cPrintDoc.nPrintDocResult.CanvasTooSmall:
					case cPrintDoc.nPrintDocResult.Cancelled:
						return lrResult;
					case cPrintDoc.nPrintDocResult.Incomplete:
						// Records where the next page begins so later calls can skip ahead; an
						// already-recorded start is kept.
						this.SetPageStart((this.miCurPage + 1), this.mjCurTable, this.mjCurTableRow);
						break;
				}
				// In a Count run, reports rows and pages so far, choosing singular or plural text.
				// Example: 1 row on page 1 shows the "1 line on 1 page" text.
				if ((lbPrintCurPage
							&& ((veTask == nTask.Count)
							&& (vdelShowStatusCalcPages != null)))) {
					if ((this.miTotalRowCount == 1)) {
						if ((this.miCurPage == 1)) {
							vdelShowStatusCalcPages(vUI.Res(9241, "(1 Zeile auf 1 Seite)"), true);
						}
						else {
							vdelShowStatusCalcPages(gV.Tx(vUI.Res(9242, "(1 Zeile auf ~1 Seiten)"), gV.CultStr(this.miCurPage, true)), true);
						}
					}
					else if ((this.miCurPage == 1)) {
						vdelShowStatusCalcPages(gV.Tx(vUI.Res(9243, "(~1 Zeilen auf 1 Seite)"), gV.CultStr(this.miTotalRowCount, true)), true);
					}
					else {
						vdelShowStatusCalcPages(gV.Tx(vUI.Res(9244, "(~1 Zeilen auf ~2 Seiten)"), gV.CultStr(this.miTotalRowCount, true), gV.CultStr(this.miCurPage, true)), true);
					}
				}
			}
			// Stops once the requested page is handled or the document ends early; a viPage beyond
			// the last page thus ends on Completed.
			while (((this.miCurPage < viPage) 
						&& (lrResult != nPrintDocResult.Completed)));
			if ((lrResult == nPrintDocResult.Completed)) {
				this.miPageCountTotal = this.miCurPage;
			}
			return lrResult;
		}
		
		
		
		/// <summary>
		/// Lays out one page in order: header, footer, then tables. The cancel flag is checked
		/// between stages so CancelPrint takes effect within the current page.
		/// </summary>
		private nPrintDocResult PrintPage2(System.Drawing.Printing.PrintPageEventArgs e, nTask veTask, bool vbPrintCurPage, Vok.Core.UI.cProgressUI vProgress=null) {
			// HEADER
			this.mjCurIColumn = -1;
			// The column block starts at the top border; miColumnYEnd_px starts equal and is
			// pushed down by the header.
			this.miColumnYStart_px = this.mPageInfo.PixOfCmY(this.mfBorderT_cm);
			this.miColumnYEnd_px = this.miColumnYStart_px;
			this.miPageYEnd_px = (this.mPageInfo.miPageHeight_px - this.mPageInfo.PixOfCmY(this.mfBorderB_cm));
			this.mCurCanvas = null;
			this.mCurCanvasTable = null;
			// No tables remain, so the page is empty and the document is done.
			if ((this.mjCurTable >= this.mTables.Count)) {
				return cPrintDoc.nPrintDocResult.Completed;
			}
			if (this.mbCancel) {
				return cPrintDoc.nPrintDocResult.Cancelled;
			}
			if ((this.mHeader != null)) {
				this.mHeader.CalcCellWidths(e, this.mTotalCanvas.miWidth_px, vProgress);
				this.mHeader.CalcHeight(e, this.mTotalCanvas.miWidth_px, vProgress);
				// A header taller than the whole bordered area can never fit on any page, so the
				// whole job fails instead of looping forever.
				if ((this.mHeader.miHeightSum_px > this.mTotalCanvas.miHeight_px)) {
					return cPrintDoc.nPrintDocResult.CanvasTooSmall;
				}
				// The header canvas is the total canvas shifted down by the header's preceding
				// space.
				cPrintDocCanvas lHeaderCanvas = new cPrintDocCanvas(this.mTotalCanvas, this.mPageInfo.PixOfCmY(this.mHeader.mfPrecedingSpaceY_cm));
				switch (this.mHeader.PrintPage(e, lHeaderCanvas, vbPrintCurPage, 0, vProgress)) {
					case cPrintDoc.nPrintPageResult.Completed:
						this.miColumnYEnd_px += this.mHeader.miHeightSum_px;
						break;
					case cPrintDoc.nPrintPageResult.Cancelled:
						return cPrintDoc.nPrintDocResult.Cancelled;
					default:
						return cPrintDoc.nPrintDocResult.Err;
				}
			}
			if (this.mbCancel) {
				return cPrintDoc.nPrintDocResult.Cancelled;
			}
			// FOOTER
			if ((this.mFooter != null)) {
				this.mFooter.CalcCellWidths(e, this.mTotalCanvas.miWidth_px, vProgress);
				this.mFooter.CalcHeight(e, this.mTotalCanvas.miWidth_px, vProgress);
				// The footer must fit below whatever the header already used, measured against the
				// page bottom minus the bottom border.
				if (((this.miColumnYEnd_px + this.mFooter.miHeightSum_px) 
							> (this.mPageInfo.miPageHeight_px 
							- this.mPageInfo.PixOfCmY(this.mfBorderB_cm)))) {
					return cPrintDoc.nPrintDocResult.CanvasTooSmall;
				}
				// Puts the footer canvas at the bottom of the total canvas. Its top offset is the
				// total height minus the footer height plus its preceding space. Example: height
				// 2400, footer 120, preceding space 20 gives an offset of 2300.
				cPrintDocCanvas lFooterCanvas = new cPrintDocCanvas(this.mTotalCanvas, ((this.mTotalCanvas.miHeight_px 
								- this.mFooter.miHeightSum_px) 
								+ this.mPageInfo.PixOfCmY(this.mFooter.mfPrecedingSpaceY_cm)));
				switch (this.mFooter.PrintPage(e, lFooterCanvas, vbPrintCurPage, 0, vProgress)) {
					case cPrintDoc.nPrintPageResult.Completed:
						// Columns must end above the footer.
						this.miPageYEnd_px -= this.mFooter.miHeightSum_px;
						break;
					case cPrintDoc.nPrintPageResult.Cancelled:
						return cPrintDoc.nPrintDocResult.Cancelled;
					default:
						gM.UnexpectedCase("");
						return cPrintDoc.nPrintDocResult.Err;
				}
			}
			if (this.mbCancel) {
				return cPrintDoc.nPrintDocResult.Cancelled;
			}
			// TABLES
			cPrintDoc.nPrintDocResult lrResult = nPrintDocResult.Incomplete;
			// Loops until the last table completes (Completed) or NextCanvas has no column left on
			// this page (Incomplete).
			for (; ; ) {
				cPrintDocTable lTable = this.mTables[this.mjCurTable];
				if ((this.mCurCanvas == null)) {
					// No further column on this page, so the page ends Incomplete and the current
					// table and row become the next page's start.
					if (!this.NextCanvas(lTable)) {
						break;
					}
				}
				lTable.CalcCellWidths(e, this.mCurCanvas.miWidth_px, vProgress);
				if (this.mbCancel) {
					return cPrintDoc.nPrintDocResult.Cancelled;
				}
				switch (lTable.PrintPage(e, this.mCurCanvas, vbPrintCurPage, this.mjCurTableRow, vProgress)) {
					case cPrintDoc.nPrintPageResult.Err:
						return cPrintDoc.nPrintDocResult.Err;
					case cPrintDoc.nPrintPageResult.Cancelled:
						return cPrintDoc.nPrintDocResult.Cancelled;
					case cPrintDoc.nPrintPageResult.Completed:
						break;
					// The table did not fit in this column: separator lines are drawn for the
					// block so far, and the canvas is dropped so the next pass asks NextCanvas for
					// the next column or ends the page.
					case cPrintDoc.nPrintPageResult.CanvasTooSmall:
					case cPrintDoc.nPrintPageResult.CanvasInadequate:
						this.DrawLinesBetweenColumns(e);
						this.mCurCanvas = null;
						continue ;
					default:
						gM.UnexpectedCase("");
						return cPrintDoc.nPrintDocResult.Err;
				}
				// Adds the table's following space; for a body table this also lowers
				// miColumnYEnd_px if needed.
				this.mCurCanvas.AddToCurY(this.mPageInfo.PixOfCmY(lTable.mfFollowingSpaceY_cm), this, cPrintDocTable.nType.Body);
				this.mjCurTable += 1;
				this.mjCurTableRow = 0;
				if ((this.mjCurTable >= this.mTables.Count)) {
					lrResult = cPrintDoc.nPrintDocResult.Completed;
					this.DrawLinesBetweenColumns(e);
					break;
				}
				lTable = this.mTables[this.mjCurTable];
				// nächste Tabelle wird in eine neue Spalte gedruckt
				if (((lTable.mbNewPageColumns == true) 
							|| (lTable.miNPageColumns != this.miCurNColumns))) {
					this.DrawLinesBetweenColumns(e);
					this.miColumnYEnd_px += this.mPageInfo.PixOfCmY(lTable.mfPrecedingSpaceY_cm);
					this.mCurCanvas = null;
				}
				// nächste Tabelle wird in dieselbe Spalte gedruckt
				else {
					this.mCurCanvas.AddToCurY(this.mPageInfo.PixOfCmY(lTable.mfPrecedingSpaceY_cm), this, cPrintDocTable.nType.Body);
				}
			}
			return lrResult;
		}
		
		
		
		/// <summary>
		/// Only extends the list, never overwrites: if page viPage already has an entry the call is
		/// ignored. Gaps are padded with (-1,-1). Example: with 2 entries, SetPageStart(3,...) adds
		/// index 2 as (-1,-1) and index 3 with the given start.
		/// </summary>
		internal void SetPageStart(int viPage, int viTable, int viRow) {
			if ((this.mPageStarts.Count > viPage)) {
				return ;
			}
			while ((this.mPageStarts.Count <= viPage)) {
				this.mPageStarts.Add(new cPageStart(-1, -1));
			}
			this.mPageStarts[viPage] = new cPrintDoc.cPageStart(viTable, viRow);
		}
		
		
		
		internal bool Printing {
			get {
				return this.mbPrinting;
			}
		}
		
		
		
		/// <summary>
		/// Only sets a flag; layout stops at the next check in PrintPage2 and returns Cancelled.
		/// </summary>
		internal void CancelPrint() {
			this.mbCancel = true;
		}
		
		
		
		internal bool Cancelling {
			get {
				return this.mbCancel;
			}
		}
		
		
		
		internal void EndPrint(System.Drawing.Printing.PrintEventArgs e) {
			this.mbPrinting = false;
		}
		
		
		
		/// <summary>
		/// Returns the canvas for the next column, or false when the block has no column left on
		/// this page. A new table with the same column count, and without a request for new
		/// columns, keeps the current canvas. Otherwise a new block starts at miColumnYEnd_px with
		/// the column index reset.
		/// </summary>
		internal bool NextCanvas(cPrintDocTable vForTable) {
			if ((vForTable != this.mCurCanvasTable)) {
				this.mCurCanvasTable = vForTable;
				if (((vForTable.mbNewPageColumns == true) 
							|| (this.miCurNColumns != vForTable.miNPageColumns))) {
					this.miCurNColumns = vForTable.miNPageColumns;
					this.mjCurIColumn = -1;
					this.miColumnYStart_px = this.miColumnYEnd_px;
				}
				else if ((this.mCurCanvas != null)) {
					return true;
				}
			}
			this.mjCurIColumn += 1;
			if ((this.mjCurIColumn >= this.miCurNColumns)) {
				return false;
			}
			int lSpaceBetwX_px = this.mPageInfo.PixOfCmX(this.mfColumnGapX_cm);
			int lCanvasWidth_px = this.ColumnWidth(this.miCurNColumns, lSpaceBetwX_px);
			// Left edge of column i equals the left border plus i times (column width + gap).
			// Example: width 770 and gap 60 put column 1 at border+830.
			int lCanvasBorderL_px = (this.mPageInfo.PixOfCmX(this.mfBorderL_cm) + (this.mjCurIColumn * (lCanvasWidth_px + lSpaceBetwX_px)));
			// Coordinates are stored minus the hard margins of the page info. The height runs from
			// the block start down to miPageYEnd_px.
			this.mCurCanvas = new cPrintDocCanvas(this.miCurPage, this.mjCurIColumn, (lCanvasBorderL_px - this.mPageInfo.miHardMarginL_px), (this.miColumnYStart_px - this.mPageInfo.miHardMarginT_px), lCanvasWidth_px, (this.miPageYEnd_px - this.miColumnYStart_px));
			return true;
		}
		
		
		
		/// <summary>
		/// Shares the width inside the side borders among the columns after subtracting the gaps
		/// between them. Example: 2000 px page, 400 px borders, 2 columns, 60 px gap gives
		/// (2000-400-60)/2 = 770.
		/// </summary>
		private int ColumnWidth(int viNColumns, int viGapWidth_px) {
			return gV.DivRound((this.mPageInfo.miPageWidth_px 
						- this.mPageInfo.PixOfCmX((this.mfBorderL_cm + this.mfBorderR_cm)) 
						- ((viNColumns - 1) * viGapWidth_px)), viNColumns);
		}
		
		
		
		/// <summary>
		/// Draws a vertical line in the middle of each gap between columns, from the block start to
		/// the lowest column end. It draws only if the canvas table asks for lines and the block
		/// has at least two columns.
		/// </summary>
		private void DrawLinesBetweenColumns(System.Drawing.Printing.PrintPageEventArgs e) {
			if ((this.mCurCanvas == null)) {
				return ;
			}
			if (((this.mCurCanvasTable == null) 
						|| (this.mCurCanvasTable.mbLineBetweenColumns == false))) {
				return ;
			}
			if ((this.miCurNColumns <= 1)) {
				return ;
			}
			// Pixel values are turned into graphics units by multiplying by 100/DPI. Example: at
			// 600 DPI, 600 px becomes 100.
			float lfSystemUnitFactorX = (100 / (float)(e.Graphics.DpiX));
			float lfSystemUnitFactorY = (100 / (float)(e.Graphics.DpiY));
			int lSpaceBetwX_px = this.mPageInfo.PixOfCmX(this.mfColumnGapX_cm);
			int lCanvasWidth_px = this.ColumnWidth(this.miCurNColumns, lSpaceBetwX_px);
			for (int i = 1; (i < this.miCurNColumns); i++) {
				// Centre of gap i is the left edge of column i minus half a gap. Example: width
				// 770, gap 60, i=1 gives border+830-30 = border+800.
				int x0px = (this.mPageInfo.PixOfCmX(this.mfBorderL_cm) 
							+ (i * (lCanvasWidth_px + lSpaceBetwX_px)) 
							- gV.HalfFloor(lSpaceBetwX_px) - this.mPageInfo.miHardMarginL_px);
				int lY0px = (this.miColumnYStart_px - this.mPageInfo.miHardMarginT_px);
				int lY1px = (this.miColumnYEnd_px - this.mPageInfo.miHardMarginT_px);
				e.Graphics.DrawLine(Pens.Black, System.Convert.ToInt32((x0px * lfSystemUnitFactorX)), System.Convert.ToInt32((lY0px * lfSystemUnitFactorY)), System.Convert.ToInt32((x0px * lfSystemUnitFactorX)), System.Convert.ToInt32((lY1px * lfSystemUnitFactorY)));
			}
		}
		
		
		
		internal int PageCountTotal {
			get {
				return this.miPageCountTotal;
			}
		}
		
		
		
		/// <summary>
		/// True for results that end the whole job (Err, CanvasTooSmall, Cancelled); Completed and
		/// Incomplete let printing go on.
		/// </summary>
		internal static bool MustCancel(cPrintDoc.nPrintDocResult veResult) {
			switch (veResult) {
				case cPrintDoc.nPrintDocResult.Err:
				case cPrintDoc.nPrintDocResult.CanvasTooSmall:
				case cPrintDoc.nPrintDocResult.Cancelled:
					return true;
			}
			return false;
		}
		
		
		
		//   This class is used to hold a reference to a page.
		internal class cPageStart {
			
			
			
			internal int miTable;
			
			
			
			internal int miRow;
			
			
			
			internal cPageStart(int viTable, int viRow) {
				this.miTable = viTable;
				this.miRow = viRow;
			}
		}
		
		
		
		internal enum nPrintDocResult {
			
						Err = -1,
			
						CanvasTooSmall = 0,
			
						Completed = 1,
			
						Incomplete = 2,
			
						Cancelled = 3,
		}
		
		
		
		internal enum nPrintPageResult {
			
						Err = -1,
			
						Completed = 0,
			
						CanvasInadequate = 1,
			
						CanvasTooSmall = 2,
			
						Cancelled = 3,
		}
		
		
		
		internal enum nTask {
			
						Print = 0,
			
						Preview = 1,
			
						Count = 2,
		}
	}
}



namespace Vok.Core.Export.Printing {
	
	
	
	/// <summary>
	/// Draws a cell border as up to four black lines; a positive width only switches its side on
	/// and does not set the line thickness.
	/// </summary>
	internal class cPrintDocFrame {
		
		
		
		internal int miWidthL;
		
		
		
		internal int miWidthR;
		
		
		
		internal int miWidthT;
		
		
		
		internal int miWidthB;
		
		
		
		internal cPrintDocFrame(int viWidthL, int viWidthR, int viWidthT, int viWidthB) {
			this.miWidthL = viWidthL;
			this.miWidthR = viWidthR;
			this.miWidthT = viWidthT;
			this.miWidthB = viWidthB;
		}
		
		
		
		/// <summary>
		/// Coordinates are in graphics units: vfL and vfT are the top-left corner, vfWidth and
		/// vfHeight the extent.
		/// </summary>
		internal void Draw(System.Drawing.Graphics g, float vfL, float vfT, float vfWidth, float vfHeight) {
			if ((this.miWidthL > 0)) {
				g.DrawLine(System.Drawing.Pens.Black, vfL, vfT, vfL, (vfT + vfHeight));
			}
			if ((this.miWidthR > 0)) {
				g.DrawLine(System.Drawing.Pens.Black, (vfL + vfWidth), vfT, (vfL + vfWidth), (vfT + vfHeight));
			}
			if ((this.miWidthT > 0)) {
				g.DrawLine(System.Drawing.Pens.Black, vfL, vfT, (vfL + vfWidth), vfT);
			}
			if ((this.miWidthB > 0)) {
				g.DrawLine(System.Drawing.Pens.Black, vfL, (vfT + vfHeight), (vfL + vfWidth), (vfT + vfHeight));
			}
		}
	}
	
}



namespace Vok.Core.Export.Printing {
	
	
	
	/// <summary>
	/// A rectangle in pixels, stored minus the page's hard margins, with a running Y that tables
	/// and cells advance as they fill it.
	/// </summary>
	internal class cPrintDocCanvas {
		
		
		
		internal int miPage;
		
		
		
		internal int miColumn;
		
		
		
		internal int miBorderL_px;
		
		
		
		internal int miBorderT_px;
		
		
		
		internal int miWidth_px;
		
		
		
		internal int miHeight_px;
		
		
		
		private int miCurY_px;
		
		
		
		/// <summary>
		/// Builds the canvas inside all four borders, used as the model for header and footer
		/// canvases.
		/// </summary>
		internal cPrintDocCanvas(cPrintDocPageInfo vPageInfo, float vfBorderL_cm, float vfBorderR_cm, float vfBorderT_cm, float vfBorderB_cm) {
			this.miPage = 0;
			this.miColumn = 0;
			this.miBorderL_px = vPageInfo.PixOfCmX(vfBorderL_cm) - vPageInfo.miHardMarginL_px;
			this.miBorderT_px = vPageInfo.PixOfCmY(vfBorderT_cm) - vPageInfo.miHardMarginT_px;
			this.miWidth_px = vPageInfo.miPageWidth_px - vPageInfo.PixOfCmX(vfBorderL_cm + vfBorderR_cm);
			this.miHeight_px = vPageInfo.miPageHeight_px - vPageInfo.PixOfCmY(vfBorderT_cm + vfBorderB_cm);
			this.miCurY_px = this.miBorderT_px;
		}
		
		
		
		internal cPrintDocCanvas(int viCurPage, int viCurColumn, int viBorderL_px, int viBorderT_px, int viWidth_px, int viHeight_px) {
			this.miPage = viCurPage;
			this.miColumn = viCurColumn;
			this.miBorderL_px = viBorderL_px;
			this.miBorderT_px = viBorderT_px;
			this.miWidth_px = viWidth_px;
			this.miHeight_px = viHeight_px;
			this.miCurY_px = this.miBorderT_px;
		}
		
		
		
		/// <summary>
		/// Copies a canvas but moves its top down and shrinks its height by the same amount, so its
		/// bottom edge stays put.
		/// </summary>
		internal cPrintDocCanvas(cPrintDocCanvas vModel, int viReduceHeightBy_px) {
			this.miPage = vModel.miPage;
			this.miColumn = vModel.miColumn;
			this.miBorderL_px = vModel.miBorderL_px;
			this.miBorderT_px = (vModel.miBorderT_px + viReduceHeightBy_px);
			this.miWidth_px = vModel.miWidth_px;
			this.miHeight_px = (vModel.miHeight_px - viReduceHeightBy_px);
			this.miCurY_px = this.miBorderT_px;
		}
		
		
		
		internal int CurY_px {
			get {
				return this.miCurY_px;
			}
		}
		
		
		
		/// <summary>
		/// Advances the running Y. Only body tables push the document's miColumnYEnd_px, so header
		/// and footer space never counts toward column height.
		/// </summary>
		internal void AddToCurY(int viAdd_px, cPrintDoc vDoc, cPrintDocTable.nType veTableType) {
			this.miCurY_px += viAdd_px;
			if ((veTableType == cPrintDocTable.nType.Body)) {
				vDoc.miColumnYEnd_px = System.Math.Max(vDoc.miColumnYEnd_px, this.miCurY_px);
			}
		}
	}
	
}



namespace Vok.Core.Export.Printing {
	
	
	
	public class cPrintDocCell {
		
		
		
		/// <summary>
		/// Default left and right inset in centimetres; the Y constant is the top and bottom
		/// default.
		/// </summary>
		internal const float mfPREF_INSET_X = 0.15f;
		
		
		
		internal const float mfPREF_INSET_Y = 0.05f;
		
		
		
		/// <summary>
		/// Only declared here; neither cell-width constant is read in this class.
		/// </summary>
		internal const double mdCELL_WIDTH_MIN = 0.2;
		
		
		
		internal const double mdUSE_MAX_CELL_WIDTH_LIMIT = 0.7;
		
		
		// replaced by the page number when printing; for use as 'cell text'
		internal const string msREPLACE_PAGE_NUM = "[[Page]]";
		
		
		
		internal cPrintDoc mParentDoc;
		
		
		
		internal cPrintDocRow mParentRow;
		
		
		
		// spanned over several columns? (default: 1)
		internal int miJoinCellsX;
		
		
		
		internal float mfInsetL_cm;
		
		
		
		internal float mfInsetR_cm;
		
		
		
		internal float mfInsetT_cm;
		
		
		
		internal float mfInsetB_cm;
		
		
		
		internal cPrintDocFrame mFrame;
		
		
		
		public System.Drawing.Image mimgIcon;
		
		
		
		public float mfIconGap_cm;
		
		
		
		internal string msText;
		
		
		
		internal cPrintDocStyle mStyle;
		
		
		
		internal Vok.Core.UI.cTextRendererMultiLine.nAlignX meAlignX;
		
		
		
		internal bool mbOnlyFirstLine;
		
		
		
		internal System.Drawing.Color moForeColor;
		
		
		
		internal System.Drawing.Color moBackColor;
		
		
		
		/// <summary>
		/// Left and right edges of the cell as fractions of the canvas width. Example: 0.25 and
		/// 0.75 on a 1600 px canvas give a left offset of 400 and width 800.
		/// </summary>
		internal double mdXMin_1;
		
		
		
		internal double mdXMax_1;
		
		
		
		internal int miHeight_px;
		
		
		
		internal int miWidthSum_px;
		
		
		
		/// <summary>
		/// Join count is clamped to at least 1. The cell adds itself to the given row, but
		/// mParentDoc is read from vAddToRow before the null check, so the row must not be null.
		/// </summary>
		internal cPrintDocCell(cPrintDocRow vAddToRow, string vsText, cPrintDocStyle vStyle, int viJoinCellsX=1) {
			this.mParentRow = vAddToRow;
			this.mParentDoc = vAddToRow.mParentDoc;
			this.miJoinCellsX = System.Math.Max(viJoinCellsX, 1);
			this.mfInsetL_cm = cPrintDocCell.mfPREF_INSET_X;
			this.mfInsetR_cm = cPrintDocCell.mfPREF_INSET_X;
			this.mfInsetT_cm = cPrintDocCell.mfPREF_INSET_Y;
			this.mfInsetB_cm = cPrintDocCell.mfPREF_INSET_Y;
			this.mFrame = null;
			this.mimgIcon = null;
			this.mfIconGap_cm = 0;
			this.msText = vsText;
			this.mStyle = vStyle;
			this.meAlignX = Vok.Core.UI.cTextRendererMultiLine.nAlignX.Left;
			this.mbOnlyFirstLine = true;
			this.moForeColor = System.Drawing.Color.Black;
			this.moBackColor = new System.Drawing.Color();
			if ((vAddToRow != null)) {
				vAddToRow.AddCell(this);
			}
		}
		
		
		
		internal void BeginPrint(System.Drawing.Printing.PrintEventArgs e) {
			this.miHeight_px = 0;
			this.miWidthSum_px = 0;
			this.mStyle.BeginPrint(e);
		}
		
		
		
		internal void Dispose() {
		}
		
		
		
		/// <summary>
		/// Natural single-line width: left inset, icon and gap, unwrapped text width, right inset.
		/// The canvas width is not used here.
		/// </summary>
		internal void CalcCellWidth(System.Drawing.Printing.PrintPageEventArgs e, int viCanvasWidth_px, Vok.Core.UI.cProgressUI vProgress=null) {
			this.mStyle.Init(e);
			this.miWidthSum_px = 0;
			this.miWidthSum_px += this.mParentDoc.mPageInfo.PixOfCmX(this.mfInsetL_cm);
			this.miWidthSum_px += this.IconAndGapWidth();
			this.miWidthSum_px += this.mStyle.mTextRendererML.RealWidthSingleLine(this.msText);
			this.miWidthSum_px += this.mParentDoc.mPageInfo.PixOfCmX(this.mfInsetR_cm);
		}
		
		
		
		/// <summary>
		/// Height is top inset plus either one font height or the wrapped text height, plus bottom
		/// inset. The wrap width is the cell's share of the canvas minus insets and icon.
		/// </summary>
		internal void CalcHeight(System.Drawing.Printing.PrintPageEventArgs e, int viCanvasWidth_px, Vok.Core.UI.cProgressUI vProgress=null) {
			this.mStyle.Init(e);
			this.miHeight_px = 0;
			this.miHeight_px += this.mParentDoc.mPageInfo.PixOfCmY(this.mfInsetT_cm);
			if (this.mbOnlyFirstLine) {
				this.miHeight_px += this.mStyle.miFontHeight_px;
			}
			else {
				int lMaxW_px = System.Convert.ToInt32((viCanvasWidth_px * (this.mdXMax_1 - this.mdXMin_1)));
				lMaxW_px -= this.mParentDoc.mPageInfo.PixOfCmX((this.mfInsetL_cm + this.mfInsetR_cm));
				lMaxW_px -= this.IconAndGapWidth();
				this.miHeight_px += this.mStyle.mTextRendererML.RealYMaxExtent(this.msText, lMaxW_px);
			}
			this.miHeight_px += this.mParentDoc.mPageInfo.PixOfCmY(this.mfInsetB_cm);
		}
		
		
		
		/// <summary>
		/// Initializes the style even when not drawing, then returns Completed for pages that are
		/// only measured. Fails with CanvasTooSmall if the cell would pass the canvas bottom.
		/// </summary>
		internal cPrintDoc.nPrintPageResult PrintPage(System.Drawing.Printing.PrintPageEventArgs e, cPrintDocCanvas vCanvas, bool vbPrintCurPage, Vok.Core.UI.cProgressUI vProgress=null) {
			this.mStyle.Init(e);
			if (!vbPrintCurPage) {
				return cPrintDoc.nPrintPageResult.Completed;
			}
			int lFrameL_px = (vCanvas.miBorderL_px + System.Convert.ToInt32((this.mdXMin_1 * vCanvas.miWidth_px)));
			int lFrameWidth_px = System.Convert.ToInt32((vCanvas.miWidth_px * (this.mdXMax_1 - this.mdXMin_1)));
			int lMaxW_px = (lFrameWidth_px - this.mParentDoc.mPageInfo.PixOfCmX((this.mfInsetL_cm + this.mfInsetR_cm)));
			int lInsetT_px = this.mParentDoc.mPageInfo.PixOfCmY(this.mfInsetT_cm);
			int lInsetB_px = this.mParentDoc.mPageInfo.PixOfCmY(this.mfInsetB_cm);
			string lText = this.msText;
			// Replaces the page placeholder with the current page number before measuring, so the
			// real number sets the wrapped height.
			lText = gV.SReplace(lText, cPrintDocCell.msREPLACE_PAGE_NUM, gV.CultStr(this.mParentDoc.miCurPage, true));
			int lTextX_px = (lFrameL_px + this.mParentDoc.mPageInfo.PixOfCmX(this.mfInsetL_cm));
			int lY_px = (vCanvas.CurY_px + lInsetT_px);
			int lAvailableWidthX_px = lMaxW_px;
			int lImgX_px = lTextX_px;
			int lImgReserveWidth_px = this.IconAndGapWidth();
			// An icon with zero height is ignored here as in IconAndGapWidth, so text is not
			// shifted for it.
			if (((this.mimgIcon != null) 
						&& (this.mimgIcon.Height > 0))) {
				lTextX_px += lImgReserveWidth_px;
				lAvailableWidthX_px -= lImgReserveWidth_px;
			}
			int lTextYMaxExtent_px = 0;
			if (this.mbOnlyFirstLine) {
				lTextYMaxExtent_px = this.mStyle.mTextRendererML.FontHeight;
				this.mStyle.mTextRendererML.WidthMax = lAvailableWidthX_px;
			}
			else {
				lTextYMaxExtent_px = this.mStyle.mTextRendererML.RealYMaxExtent(lText, lAvailableWidthX_px);
			}
			int lHeightNeeded_px = ((lInsetT_px 
						+ (lTextYMaxExtent_px + lInsetB_px)));
			if (((vCanvas.CurY_px + lHeightNeeded_px) 
						> (vCanvas.miBorderT_px + vCanvas.miHeight_px))) {
				gM.UnexpectedCase("");
				return cPrintDoc.nPrintPageResult.CanvasTooSmall;
			}
			// Dividing by DPI/100 converts pixels to graphics units, matching
			// DrawLinesBetweenColumns.
			float lfSystemUnitFactorX = ((float)(e.Graphics.DpiX) / 100);
			float lfSystemUnitFactorY = ((float)(e.Graphics.DpiY) / 100);
			System.Drawing.Color lBackC = this.moBackColor;
			System.Drawing.SolidBrush oBrush = new System.Drawing.SolidBrush(lBackC);
			// Fills the background one unit inside the cell on each side so the frame lines stay
			// visible.
			e.Graphics.FillRectangle(oBrush, (System.Convert.ToInt32((lFrameL_px / lfSystemUnitFactorX)) + 1), (System.Convert.ToInt32((vCanvas.CurY_px / lfSystemUnitFactorY)) + 1), (System.Convert.ToInt32((lFrameWidth_px / lfSystemUnitFactorX)) - 2), (System.Convert.ToInt32((lHeightNeeded_px / lfSystemUnitFactorY)) - 2));
			oBrush.Dispose();
			if ((this.mFrame != null)) {
				// Frame height comes from the parent row, not this cell, so all frames in a row
				// line up at the tallest cell.
				this.mFrame.Draw(e.Graphics, (lFrameL_px / lfSystemUnitFactorX), (vCanvas.CurY_px / lfSystemUnitFactorY), ((lFrameWidth_px + 1) / lfSystemUnitFactorX), ((this.mParentRow.miHeight_px + 1) / lfSystemUnitFactorY));
			}
			if (((this.mimgIcon != null) 
						&& (this.mimgIcon.Height > 0))) {
				e.Graphics.InterpolationMode = gM.meDRAW_IMAGE_INTERPOLATION_MODE;
				// Icon height matches the font ascent and its width keeps the image's aspect
				// ratio.
				e.Graphics.DrawImage(this.mimgIcon, ((float)(lImgX_px / lfSystemUnitFactorX)), ((float)(lY_px / lfSystemUnitFactorY)), ((float)(((this.mimgIcon.Width / (double)(this.mimgIcon.Height)) 
								* (this.mStyle.miFontAscent_px / lfSystemUnitFactorX)))), ((float)(this.mStyle.miFontAscent_px / lfSystemUnitFactorY)));
			}
			this.mStyle.mTextRendererML.DrawText(e.Graphics, lText, lTextX_px, lY_px, this.moForeColor, this.meAlignX, this.mbOnlyFirstLine);
			return cPrintDoc.nPrintPageResult.Completed;
		}
		
		
		
		/// <summary>
		/// Icon width is the font ascent scaled by the image's aspect ratio, plus the gap. Example:
		/// ascent 40 px and a 32x16 icon give 80 px plus the gap.
		/// </summary>
		private int IconAndGapWidth() {
			if (((this.mimgIcon != null) 
						&& (this.mimgIcon.Height > 0))) {
				return (gV.DivRound((this.mStyle.miFontAscent_px * this.mimgIcon.Width), this.mimgIcon.Height) + this.mParentDoc.mPageInfo.PixOfCmY(this.mfIconGap_cm));
			}
			return 0;
		}
	}
	
}
