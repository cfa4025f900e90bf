/*
 * Lays out and paints a selection of vocabulary entries as a multi-column list, one page per call,
 * with each row built from a configurable sequence of elements. CalcLayout turns the page size,
 * the printer offsets and the option values into device-pixel geometry held in fields. PrintPage
 * recalculates that geometry and then walks the pages from page 1 up to the requested one, calling
 * PrintPage2 to fill the columns row by row until a row no longer fits. It records in
 * mFirstEntryOfPage which selection item starts each page, so later calls can skip pages already
 * measured. PrintPageChooseText loads each element's content into one of three shared cVP
 * instances, which PrintPage2 composes, lays out and paints. BeginPrint resets the cancel flag and
 * the page total before a print run, and EndPrint clears the printing flag.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using Vok.Core.VF;
using Vok.Core.VEntry;
using Vok.Core.VP;
using Vok.Core.UI;
using Vok.Core.Training;
using Vok.Core.VEntry.Sty;
using System.Drawing.Printing;

namespace Vok.Core.Export.Printing
{
  public class cPrintList
  {

    internal const cVFFieldUI.nContext meVF_FIELD_UI_CONTEXT = cVFFieldUI.nContext.PrintList;


    /// <summary>
    /// Page size in device pixels, and the printer offsets that are subtracted from every position
    /// so that coordinates are relative to the printable origin.
    /// </summary>
    private int miWide_Px; private int miHigh_Px;
    private int miXSub_Px; private int miYSub_Px;
    /// <summary>
    /// Usable area after the borders. Rows stop once their top reaches miYMax_Px, and column
    /// separators run from miYMin_Px to miYMax_Px.
    /// </summary>
    private int miXMin_Px; private int miXMax_Px;
    private int miYMin_Px; private int miYMax_Px;
    /// <summary>
    /// Column width and gap are kept as floats, so the offset of column j is rounded only once
    /// rather than accumulating a rounding error per column.
    /// </summary>
    private float mfColWidth_Px; private float mfColGapWidth_Px;
    private int miElemGapWidth_Px;
    private int miNEntry;
    /// <summary>
    /// Left edge of each element relative to the column start. The extra slot at index miNEntry
    /// holds the column end plus one element gap, so that width[i] = left[i+1] - left[i] - gap
    /// works for the last element too.
    /// </summary>
    int[] miLeft_Px;
    int[] miWidth_Px;
    /// <summary>
    /// Difference between the font size index of the list font and that of the file's first style.
    /// It is passed to every Layout call as the size exponent.
    /// </summary>
    short mhExpNorm;
    private int miRowDist_Px;
    /// <summary>
    /// Start value for the export number field. With miFirstNum 10, the first selected item prints
    /// as 10.
    /// </summary>
    private int miFirstNum;

    private cStys mStys;

    /// <summary>
    /// Slots 1 and 2 of mVP hold the two language entries and slot 3 holds every other element.
    /// Slot 0 is never created.
    /// </summary>
    public cPrintList(cSession vSession, cVF vVF)
    {
      miLeft_Px = new int[6];
      miWidth_Px = new int[6];
      mStys = vVF.Stys;
      mVPLayoutArgs.SetInsetPrint();
      for (int i = 1; i <= 3; i++)
      {
        mVP[i] = new cVP();
        mVP[i].Initialize(vSession, vVF, null, null, cPicStyle.nType.PrintList);
      }
    }
    public void Dispose()
    {
      for (int i = 1; i <= 3; i++)
      { if (mVP[i] != null) { mVP[i].Dispose(true); }; mVP[i] = null; }
      mStys = null;
    }

    /// <summary>
    /// Set by BeginPrint and cleared by EndPrint.
    /// </summary>
    private bool mbPrinting;

    internal bool Printing { get { return mbPrinting; } }

    /// <summary>
    /// Checked after each column in PrintPage2. CancelPrint can set it while DoEvents runs there.
    /// </summary>
    private bool mbCancel;

    internal void CancelPrint()
    {
      mbCancel = true;
    }

    /// <summary>
    /// Counts the columns on the current PrintPage call in which any element reported print error 2
    /// while painting. It is reset at the start of each call.
    /// </summary>
    internal int miNSwallowed;
    /// <summary>
    /// Progress marker that PrintPage and PrintPageChooseText advance. It is shown in PrintPage's
    /// error message to locate the failing step.
    /// </summary>
    private int miErrorPos;

    private cVP[] mVP = new cVP[4];

    private cVPLayoutArgs mVPLayoutArgs = new cVPLayoutArgs(gM.nCT.Irrelevant);


    /// <summary>
    /// Sizes are in hundredths of an inch (cin), and the DPI factors convert them to device pixels.
    /// For example, a page width of 827 with a factor of 6 gives miWide_Px 4962.
    /// </summary>
    internal cLayoutResult CalcLayout(
          cPrintListOpt vOpt,
          cVF vVF,
          cPrinter vPrinter,
          float vfPageWidth_cin, float vfPageHeight_cin,
          float vfDpiFacX, float vfDpiFacY,
          float vfPrintableWidth_cin, float vfPrintableHeight_cin,
          bool vbForPreview,
          cUI vUI
          )
    {
      try
      {
        bool bLayoutValid = true;
        string sInvalidElements = "";
        string sError = "";
        // Layout berechnen
        miWide_Px = System.Convert.ToInt32(vfPageWidth_cin * vfDpiFacX);
        miHigh_Px = System.Convert.ToInt32(vfPageHeight_cin * vfDpiFacY);
        miXSub_Px = vPrinter.XSub_px(vbForPreview, false, System.Convert.ToInt32(vfPageWidth_cin), vfPrintableWidth_cin, vfDpiFacX);
        miYSub_Px = vPrinter.YSub_px(vbForPreview, false, System.Convert.ToInt32(vfPageHeight_cin), vfPrintableHeight_cin, vfDpiFacY);
        miXMin_Px = System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdLeft_cm) * vfDpiFacX) - cOS.Pix(1) - miXSub_Px;
        miXMax_Px = miWide_Px - System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdRight_cm) * vfDpiFacX) - cOS.Pix(1) - miXSub_Px;
        miYMin_Px = System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdTop_cm) * vfDpiFacY) - cOS.Pix(1) - miYSub_Px;
        miYMax_Px = miHigh_Px - System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfBrdBottom_cm) * vfDpiFacY) - cOS.Pix(1) - miYSub_Px;
        mfColGapWidth_Px = cOS.CinOfCm(vOpt.mfColGapWidth_cm) * vfDpiFacX;
        // Splits the usable width into equal columns after removing the gaps between them. For
        // example, a width of 4000 px with 2 columns and a 200 px gap gives (4000 - 200) / 2 =
        // 1900 px per column.
        mfColWidth_Px = (miXMax_Px - miXMin_Px - (vOpt.miCols - 1) * mfColGapWidth_Px) / vOpt.miCols;
        miElemGapWidth_Px = System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfElemGapWidth_cm) * vfDpiFacX);
        this.miNEntry = vOpt.miNElem;

        this.miLeft_Px = new int[this.miNEntry + 1];
        this.miWidth_Px = new int[this.miNEntry + 1];
        if (this.miNEntry > 0)
        {
          for (int i = 0; i < this.miNEntry; i++)
          {
            // The tab position scales with the column width. Every element after the first is
            // shifted right by half an element gap.
            miLeft_Px[i] = System.Convert.ToInt32(vOpt.mElem[i].mfTabPos * mfColWidth_Px);
            if (i > 0) { this.miLeft_Px[i] += gV.HalfRound(miElemGapWidth_Px); }
          }
        }
        // For example, with a column of 1900 px, a gap of 60 px and the last element at 1000 px,
        // this slot becomes 1960, so the last element's width is 1960 - 1000 - 60 = 900 px.
        this.miLeft_Px[this.miNEntry] = System.Convert.ToInt32(mfColWidth_Px) + this.miElemGapWidth_Px;
        // One character per element. A space means the element is fine, and 'x' marks an element
        // narrower than the minimum.
        sInvalidElements = new string(' ', this.miNEntry);
        for (int i = 0; i < this.miNEntry; i++)
        {
          this.miWidth_Px[i] = this.miLeft_Px[i + 1] - this.miLeft_Px[i] - this.miElemGapWidth_Px;
          // Elements narrower than 0.395 cm, converted to device pixels, make the layout invalid.
          // The message states 0.4 cm.
          if (this.miWidth_Px[i] < cOS.CinOfCm(0.395f) * vfDpiFacX)
          {
            // Breite der Elemente < 4 mm? Dann wird's problematisch -> Fehler
            bLayoutValid = false;
            sInvalidElements = gV.StrReplaceMid(sInvalidElements, i, 'x');
            // Only the first narrow element builds the explanatory message. Later ones are only
            // marked in sInvalidElements.
            if (!gV.StrHasContent(sError))
            {
              string sElem = "\"" + vOpt.mElem[i + 1].ContentCaption(vUI, vVF) + "\"";
              sError = gV.Tx(vUI.Res(5443, "Im gegenwärtig eingestellten Aufbau der Zeile ist Element ~1 zu schmal!"), (gV.CultStr(i + 1) + " " + sElem).Trim()) + " ";
              sError += gV.Tx(vUI.Res(5444, "Es muss mindestens ~1 cm breit sein."), gV.CultStr(0.4, 1, false, false)) + "\r\n\r\n";
              if (vOpt.miCols > 1)
              {
                sError += gV.Tx(vUI.Res(5445, "Bitte beachten Sie, dass bei der gegenwärtigen Einstellung von ~1 Kolumnen nur ~2 cm Breite für eine komplette Zeile zur Verfügung stehen."), gV.CultStr(vOpt.miCols), gV.CultStr(cOS.CmOfCin(this.mfColWidth_Px / vfDpiFacX), 1, false, false)) + " ";
                sError += gV.Tx(vUI.Res(5446, "Für Element ~1 bleiben davon nur ~2 cm."), gV.CultStr(i + 1) + " " + sElem, gV.CultStr(cOS.CmOfCin(this.miWidth_Px[i] / vfDpiFacX), 1, false, false)) + "\r\n\r\n";
              }
              sError += vUI.Res(5447, "Bitte ergreifen Sie eine der folgenden Maßnahmen:") + " \r\n";
              if (vOpt.miCols > 1) { sError += "  - " + gV.Tx(vUI.Res(5448, "Verringern Sie die Anzahl der Kolumnen (gegenwärtig ~1)"), gV.CultStr(vOpt.miCols)) + "\r\n"; }
              sError += "  - " + gV.Tx(vUI.Res(5449, "Verringern Sie die Abstände zwischen den Elementen (gegenwärtig ~1)"), gV.CultStr(vOpt.mfElemGapWidth_cm, 1, false, false).Trim()) + "\r\n";
              sError += "  - " + gV.Tx(vUI.Res(5450, "Erhöhen Sie die Breite des Elements ~1 (gegenwärtig ~2 cm)."), gV.CultStr(i + 1) + " " + sElem, gV.CultStr(cOS.CmOfCin(this.miWidth_Px[i] / vfDpiFacX), 1, false, false));
            }
          }
        }
        mhExpNorm = (short)(gM.mFontSizes.IndexOfSize(vOpt.mfFontSize) - gM.mFontSizes.IndexOfSize(vVF.Stys.mSty[0].mfSize));
        miRowDist_Px = System.Convert.ToInt32(cOS.CinOfCm(vOpt.mfRowDist_cm) * vfDpiFacY);
        miFirstNum = vOpt.miFirstNum;

        return new cLayoutResult(bLayoutValid, sInvalidElements, sError);
      }
      catch (System.Exception exc)
      {
        // Any exception is reported, and an invalid result with empty element marks and an empty
        // message is returned.
        gM.ErrorMsg(gM.nErrorLevel.High, exc, "", vUI.Res(5452, "Fehler{{error}} beim Vorbereiten des Druckens"));
        return new cLayoutResult(false);
      }
    }

    /// <summary>
    /// Clears the cached page starts, so the next PrintPage call rebuilds them from page 1.
    /// </summary>
    internal void ResetFirstEntryOfPage()
    {
      mFirstEntryOfPage.Clear();
    }

    /// <summary>
    /// Chooses the singular resource when the selection holds exactly one entry, and the count form
    /// otherwise.
    /// </summary>
    internal static string DocumentName(cAct vAct, cSelection vSelection, cUI vUI)
    {
      int ic = vSelection.Count;
      if (ic == 1)
      {
        return gV.Tx(vUI.Res(5453, "~1-V+liste (1 V+eintrag)"), vAct.FileWithoutSuffix(false));
      }
      else
      {
        return gV.Tx(vUI.Res(5454, "~1-V+liste (~2 V+einträge)"), vAct.FileWithoutSuffix(false), gV.CultStr(ic));
      }
    }

    /// <summary>
    /// Indexed by page number, starting at 1. Each value is the 1-based selection item that starts
    /// that page, and 0 means not yet known. Slot 0 only pads the list.
    /// </summary>
    private List<int> mFirstEntryOfPage = new List<int>();
    /// <summary>
    /// Stays -1 until a PrintPage walk runs past the last selected item.
    /// </summary>
    private int miPageCountTotal = -1;

    internal void BeginPrint(PrintEventArgs e, cPrintListOpt vOpt)
    {
      miPageCountTotal = -1;
      mbCancel = false;
      mbPrinting = true;
    }

    /// <summary>
    /// Every page is forced to portrait orientation.
    /// </summary>
    internal void QueryPageSettings(QueryPageSettingsEventArgs e, cPrintListOpt vOpt)
    {
      e.PageSettings.Landscape = false;
    }

    /// <summary>
    /// Returns 0 when the page is done, -1 when the user cancelled and -2 when an error occurred.
    /// viPage is 1-based. Every call replays the walk from page 1 but lays out only those pages
    /// whose following start is not yet cached, plus the target page. With nTask.Count, nothing is
    /// painted.
    /// </summary>
    internal int PrintPage(cSession vSession, PrintPageEventArgs e, cPrintListOpt vOpt, cVF vVF, cSelection vSelection, int viPage, nTask veTask, cBoxedInteger vVocsPrinted, gM.ShowStatus vdelShowStatusCurPage = null, gM.ShowStatus vdelShowStatusPagesPrinted = null, gM.ShowStatus vdelShowStatusVocsPrinted = null, gM.ShowStatus vdelShowStatusCalcPages = null)
    {
      cPrintPos PrintPos = new cPrintPos();

      try
      {
        PrintPos.miVocsPrinted = vVocsPrinted.miValue;
        // PageBounds is given in hundredths of an inch, so dividing the DPI by 100 gives device
        // pixels per unit.
        float fDpiFacX = e.Graphics.DpiX / 100f;
        float fDpiFacY = e.Graphics.DpiY / 100f;
        RectangleF rPrintable = cPrinter.PrintableArea(e.PageSettings);
        float fPrintableWidth = rPrintable.Width;
        float fPrintableHeight = rPrintable.Height;
        if (e.PageSettings.Landscape) { float fI = fPrintableWidth; fPrintableWidth = fPrintableHeight; fPrintableHeight = fI; }
        CalcLayout(vOpt, vVF, vSession.mPrinter, e.PageBounds.Width, e.PageBounds.Height, fDpiFacX, fDpiFacY, fPrintableWidth, fPrintableHeight, veTask == nTask.Preview, vSession.mUI);
        miErrorPos = 1;

        // Page 0 only gets the layout computed and nothing printed, unless the task is a page
        // count.
        if (viPage == 0 && veTask != nTask.Count) { return 0; }

        if (veTask == nTask.Preview)
        {
          e.Graphics.Clear(vSession.mColors.Col(cColors.nType.PreviewBg));
        }
        miErrorPos = 2;

        miNSwallowed = 0;

        // Page 1 always starts at the first selected item.
        if (mFirstEntryOfPage.Count < 1) { mFirstEntryOfPage.Add(0); mFirstEntryOfPage.Add(0); }
        this.mFirstEntryOfPage[1] = 1;

        do
        {
          miErrorPos = 3;
          PrintPos.miIPage += 1;
          bool bPrintThisPage = PrintPos.miIPage == viPage;

          // Jumps the cursor to the cached start of this page. miISelItem holds the last item
          // consumed, so it is set to one less than the start.
          if (PrintPos.miIPage < mFirstEntryOfPage.Count) { PrintPos.miISelItem = mFirstEntryOfPage[PrintPos.miIPage] - 1; }
          // A page is laid out only when it is the target page or when the start of the next page
          // is still unknown. Otherwise the walk moves on to the next page straight from the
          // cache.
          if ((PrintPos.miIPage + 1 >= mFirstEntryOfPage.Count) || bPrintThisPage)
          {
            if (bPrintThisPage && veTask == nTask.Print) { if (vdelShowStatusCurPage != null) { vdelShowStatusCurPage(gV.Tx(vSession.mUI.Res(5455, "Drucke Seite ~1... {{Statusanzeige}}"), gV.CultStr(PrintPos.miIPage)), true); } }
            if (vdelShowStatusPagesPrinted != null) { vdelShowStatusPagesPrinted(gV.CultStr(PrintPos.miIPage, true), true); }
            int iResult = PrintPage2(vSession, e, vOpt, vVF, vSelection, veTask, vVocsPrinted, vdelShowStatusVocsPrinted, fDpiFacX, fDpiFacY, bPrintThisPage, PrintPos);
            // Passes a cancel (-1) or an error (-2) from PrintPage2 straight up to the caller.
            if (iResult < 0) { return iResult; }
            miErrorPos = 7;
            if (bPrintThisPage)
            {
              PrintPos.miPageCount++;
              if (veTask == nTask.Count) { if (vdelShowStatusCalcPages != null) { vdelShowStatusCalcPages(PrintPos.CalcPagesText(vSession.mUI), true); } }
            }
            miErrorPos = 8;
            // After a page, miISelItem is the last item that fitted, so the next page starts one
            // item later. The list grows as needed to hold that page's slot.
            if (PrintPos.miISelItem < vSelection.Count)
            {
              int iNextPage = PrintPos.miIPage + 1;
              while (this.mFirstEntryOfPage.Count <= iNextPage)
              { this.mFirstEntryOfPage.Add(0); }
              this.mFirstEntryOfPage[iNextPage] = PrintPos.miISelItem + 1;
            }
          }
        }
        while (PrintPos.miISelItem <= vSelection.Count && PrintPos.miIPage < viPage && (PrintPos.miISelItem != 0 || PrintPos.miIPage <= 1));
        // PrintPage2 leaves miISelItem at Count + 1 once it reads past the end, and only then is
        // the total page count known.
        if (PrintPos.miISelItem > vSelection.Count)
        {
          miPageCountTotal = PrintPos.miIPage;
        }

        miErrorPos = 9;
        return 0;
      }
      catch (System.Exception exc)
      {
        gM.ErrorMsg(vSession, gM.nErrorLevel.Medium, exc, "", gV.Tx(vSession.mUI.Res(5460, "Fehler{{error}} beim Drucken (Abschnitt ~1)"), gV.CultStr(miErrorPos)));
        return -2;
      }
    }

    /// <summary>
    /// Fills the columns of one page. Each row is first laid out to measure its height and, when
    /// this page is printed, then painted. Returns 0 when done or past the end, -1 when cancelled
    /// and -2 on error.
    /// </summary>
    private int PrintPage2(cSession vSession, PrintPageEventArgs e, cPrintListOpt vOpt, cVF vVF, cSelection vSelection, nTask veTask, cBoxedInteger vVocsPrinted, gM.ShowStatus vdelShowStatusVocsPrinted, float vfDpiFacX, float vfDpiFacY, bool vbPrintThisPage, cPrintPos vPrintPos)
    {

      int iN_VocEntries = 0;
      int iN_CatEntries = 0;
      bool bMultiRow;
      int i;
      for (int iI = 0; iI < miNEntry; iI++)
      {
        if (vOpt.mElem[iI + 1].IsVocEntry(1))
        {
          iN_VocEntries += 1;
        }
        else
        {
          if (vOpt.mElem[iI + 1].IsVocEntry(2))
          {
            iN_CatEntries += 1;
          }
        }
      }
      // The language entries can be painted straight from their first-pass layout only when at
      // most one element uses language 1 and at most one uses language 2. Each language has just
      // one shared cVP, so a second element of the same language would overwrite the first.
      bMultiRow = iN_VocEntries <= 1 && !(iN_CatEntries > 1);

      i = 0;
      try
      {
        for (int j = 1; j <= vOpt.miCols; j++)
        {
          i = 4;
          // Holds the horizontal offset of column j. For example, with XMin 100, a gap of 200 px
          // and a width of 1900 px, column 2 starts at 100 + 2100 = 2200.
          int iTop_px = miXMin_Px + System.Convert.ToInt32((j - 1) * (mfColGapWidth_Px + mfColWidth_Px));
          int iRowTop_px = miYMin_Px;
          bool bSwallowed = false;
          do
          {
            i = 10;
            vPrintPos.miISelItem += 1;
            // Running past the end returns at once. This leaves miISelItem at Count + 1 and skips
            // the separator line and the cancel check for this column.
            if (vPrintPos.miISelItem > vSelection.Count) { return 0; }
            cVoc vVoc = vVF.VocOfID(vSelection.mItems[vPrintPos.miISelItem - 1].miVocID);
            // Items whose vocabulary entry is not found are skipped without using any vertical
            // space.
            if (vVoc != null)
            {
              mVP[1].Clear(); mVP[2].Clear(); mVP[3].Clear();
              int iRowBottom_px = 0;
              // Zeile komponieren
              int k;
              // First pass: lays out every element with the height left down to miYMax_Px, and
              // takes the tallest bottom as the row bottom.
              for (k = 0; k < miNEntry; k++)
              {
                i = 11;
                cText text = this.PrintPageChooseText(vSession, vOpt, vVF, vVoc, vPrintPos.miISelItem, k, vSession.mUI);
                i = 12;
                text.mVP.Compose(gM.nCT.QU, text.mOutSimpleOpt.CalcComposeMask(text.miILang, text.mVP.PicStyleEmbedded, mStys, vSession.mUI), cVP.nGapWizard.CreateFillIns, 0, gM.nAbfCont.Translation, false, vSession.mUI);
                text.mVP.Layout(vSession, gM.nCT.QU, miWidth_Px[k], miYMax_Px - iRowTop_px, vOpt.mElem[k + 1].XAlign, cVP.nYAlign.Top, mhExpNorm, mhExpNorm, mhExpNorm, veTask != nTask.Preview, vOpt.mfParaFact, false, text.mbExpand, vfDpiFacX, vfDpiFacY);

                // If an element does not fit, the item is handed back to the next column or page,
                // and the goto leaves the row loop without testing its condition.
                if (text.mVP.mbTooSmall) { vPrintPos.miISelItem -= 1; goto dLoopDone; }

                iRowBottom_px = System.Math.Max(iRowBottom_px, text.mVP.miYEnd_Px);
              }
              // Aligns the phrase positions of the two language entries. Adjusting can make them
              // taller, so the row bottom is measured again.
              if (bMultiRow && vOpt.mbAdjustPhrYPos && !mVP[1].IsEmpty && !mVP[2].IsEmpty)
              {
                cVP.AdjustPhrYPos(mVP[1], mVP[2], null);
                if (mVP[1].mbTooSmall || mVP[2].mbTooSmall) { break; }
                iRowBottom_px = System.Math.Max(iRowBottom_px, mVP[1].miYEnd_Px);
                iRowBottom_px = System.Math.Max(iRowBottom_px, mVP[2].miYEnd_Px);
              }

              // Second pass, only on the target page: paints every element of the row.
              if (vbPrintThisPage && veTask != nTask.Count)
              {
                vPrintPos.miVocsPrinted += 1;
                for (k = 0; k < miNEntry; k++)
                {
                  i = 13;
                  int iILang = -1;
                  if (bMultiRow)
                  {
                    if (vOpt.mElem[k + 1].IsVocEntry(1))
                    {
                      iILang = 1;
                    }
                    else
                    {
                      if (vOpt.mElem[k + 1].IsVocEntry(2))
                      {
                        iILang = 2;
                      }
                    }
                  }
                  cPrintList.cText text;
                  // Language elements reuse the cVP already laid out and adjusted in the first
                  // pass. All other elements share mVP[3], which later elements overwrote, so they
                  // are composed and laid out again.
                  if (iILang > 0)
                  {
                    text = new cText(mVP[iILang], iILang, false, vOpt.mElem[k + 1].mOutSimple);
                  }
                  else
                  {
                    text = this.PrintPageChooseText(vSession, vOpt, vVF, vVoc, vPrintPos.miISelItem, k, vSession.mUI);
                    i = 14;
                    text.mVP.Compose(gM.nCT.QU, text.mOutSimpleOpt.CalcComposeMask(text.miILang, text.mVP.PicStyleEmbedded, mStys, vSession.mUI), cVP.nGapWizard.CreateFillIns, 0, gM.nAbfCont.Translation, false, vSession.mUI);
                    text.mVP.Layout(vSession, gM.nCT.QU, miWidth_Px[k], miYMax_Px - iRowTop_px, vOpt.mElem[k + 1].XAlign, cVP.nYAlign.Top, mhExpNorm, mhExpNorm, mhExpNorm, veTask != nTask.Preview, vOpt.mfParaFact, false, text.mbExpand, vfDpiFacX, vfDpiFacY);
                  }

                  i = 16;
                  cVPPaintArgs vpPaintArgs = new cVPPaintArgs(text.mVP, gM.nCT.QU, true, gM.OS.WrapGraphics(e.Graphics), iTop_px + this.miLeft_Px[k], iRowTop_px, this.mVPLayoutArgs, cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable,
                      miWidth_Px[k], miYMax_Px - iRowTop_px, true, "", "", text.mOutSimpleOpt.GapContEmpty, false, false, true, 1f, cColors.PrintColorWhite(), null, -1, vfDpiFacX, vfDpiFacY, null);
                  text.mVP.Paint(vSession, vpPaintArgs, this.mVPLayoutArgs, null, 0);
                  if (text.mVP.miPrintError == 2) { bSwallowed = true; }
                }
                // Clears the shared cVPs so that the next row starts from empty content.
                mVP[1].Clear(); mVP[2].Clear(); mVP[3].Clear();
                vVocsPrinted.miValue = vPrintPos.miVocsPrinted;
                if (veTask == nTask.Print) { if (vdelShowStatusVocsPrinted != null) { vdelShowStatusVocsPrinted(gV.CultStr(vPrintPos.miVocsPrinted, true), true); } }
              }

              // Moves down by the row height plus the row distance. If that sum is not positive,
              // the row top stays where it is.
              if (iRowBottom_px + this.miRowDist_Px > 0) { iRowTop_px += iRowBottom_px + this.miRowDist_Px; }
            }
          }
          while (iRowTop_px < miYMax_Px);
          dLoopDone:
          {

          }
          i = 5;
          if (vbPrintThisPage && veTask != nTask.Count)
          {
            if (vOpt.miCols > 1 && vOpt.mbLine)
            {
              if (j > 1)
              {
                // The separator sits half a gap to the left of the column. It is divided by the
                // DPI factors to turn device pixels back into the graphics units of hundredths of
                // an inch.
                int l = iTop_px - System.Convert.ToInt32(mfColGapWidth_Px / 2f);
                e.Graphics.DrawLine(cColors.PrintPenBlack(), l / vfDpiFacX, miYMin_Px / vfDpiFacY, l / vfDpiFacX, miYMax_Px / vfDpiFacY);
              }
            }
          }
          if (bSwallowed) { miNSwallowed++; }
          i = 6;
          if (veTask == nTask.Print || veTask == nTask.Count)
          {
            // Lets pending UI events run during a print or count, so that a CancelPrint call can
            // set mbCancel before the check below.
            gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
          }
          if (mbCancel) { return -1; }
        }
        return 0;

      }
      catch (System.Exception exc)
      {
        gM.ErrorMsg(vSession, gM.nErrorLevel.Medium, exc, "", gV.Tx(vSession.mUI.Res(5461, "Fehler{{error}} beim Drucken (Abschnitt ~1)"), gV.CultStr(i)));
        return -2;
      }
    }

    /// <summary>
    /// Language elements get their language's cVP loaded with that language's entry of the
    /// vocabulary item. Every other element gets its text wrapped as a single word in mVP[3], so
    /// each such call replaces the previous element's content.
    /// </summary>
    private cText PrintPageChooseText(cSession vSession, cPrintListOpt vOpt, cVF vVF, cVoc vVoc, int viISelItem, int viIList, cUI vUI)
    {
      string sText;
      bool bUnderscore;

      miErrorPos = 17;
      cVP vVP = null;
      int iILang = 0;
      bool bExpand;

      if (vOpt.mElem[viIList + 1].IsVocEntry(1))
      {
        iILang = 1;
      } else if (vOpt.mElem[viIList + 1].IsVocEntry(2)) {
        iILang = 2;
      }


      if (iILang > 0)
      {
        miErrorPos = 18;
        iILang = vOpt.mElem[viIList + 1].IsVocEntry(1) ? 1 : 2;
        bExpand = false;
        cOutSimpleOpt vSimpleOpt = vOpt.mElem[viIList + 1].mOutSimple;

        vVP = mVP[iILang];
        vVP.VEntry = new cVEntry(iILang, vVoc.VEntry(iILang), true, true, true, true, vVF);
        vVP.CreateNewFillIns();
        return new cText(vVP, iILang, bExpand, vSimpleOpt);
      }

      sText = "";
      bUnderscore = false;
      // An underscore element prints "_", and its underscore flag is passed on as the cText expand
      // flag.
      if (vOpt.mElem[viIList + 1].IsUnderscore)
      {
        vVP = mVP[3];
        sText = "_";
        bUnderscore = true;
      }
      else
      {
        vVP = mVP[3];
        // The converter hands out the element's fields one at a time and collects their texts.
        // GetNextField returns null when no fields are left.
        cPrintListElement.cContentConverter ContentConverter = vOpt.mElem[viIList + 1].CreateContentConverter();
        while (true)
        {
          cVFField Field = ContentConverter.GetNextField();
          if (Field == null) { break; }
          ContentConverter.Append(this.PrintPageChooseTextOfField(vSession, Field, vVF, vVoc, vUI, viISelItem));
        }

        sText = ContentConverter.Result;
        bUnderscore = false;
      }
      // The plain text becomes one word on one normal line of a language-1 entry. It uses the
      // options of mElem[0].
      iILang = 1;
      cVEntry VEntry = new cVEntry(iILang);
      cVBits VLine = new cVBits();
      cVBits VWord = new cVBits(sText, "0");
      VEntry.BuildAddWrd(cVLin.nType.Normal, VLine, VWord);
      vVP.VEntry = VEntry;
      vVP.CreateNewFillIns();

      return new cText(vVP, iILang, bUnderscore, vOpt.mElem[0].mOutSimple);

    }

    /// <summary>
    /// Training results are looked up by the vocabulary item's hash, and only for result fields.
    /// For other fields Result stays null.
    /// </summary>
    private string PrintPageChooseTextOfField(cSession vSession, cVFField vField, cVF vVF, cVoc vVoc, cUI vUI, int viISelItem)
    {
      cTrainResult Result = vField.IsResult ? vSession.User.mTrainResults.ItemOfHashOrEmptyItem(vVoc.Hash) : null;
      miErrorPos = 21;
      switch (vField.FieldType)
      {
        case gM.nFT.ExportNum:
          // The running number is the selection position shifted by miFirstNum. For example, item
          // 3 with miFirstNum 10 gives 12.
          return gV.CultStr(viISelItem + miFirstNum - 1);

        case gM.nFT.CatRef:
          // If the file has no such category table, the field's caption is printed instead of any
          // content.
          if (!vVF.ContainsCat(vField.CatTableName)) { return cVFFieldUI.GetCaption(vField, cVFFieldUI.nContext.PrintList, vUI, vVF); }
          string sText = vVoc.RefTextForDisplayEditAndExport(vField.CatTableName);
          // The media file list gets its special wav formatting only when gV.Confirm() is true and
          // the table is named "Media".
          if (gV.Confirm() && vField.CatTableName == "Media")
          {
            sText = PrintPageChooseMediaListText(vVoc, sText);
          }
          return sText;

        case gM.nFT.CatName:
          if (!vVF.ContainsCat(vField.CatTableName)) { return cVFFieldUI.GetCaption(vField, cVFFieldUI.nContext.PrintList, vUI, vVF); }
          return vVoc.CatItemNameList(vField.CatTableName, true);

        case gM.nFT.VocID:
          return gV.CultStr(vVoc.ID);

        case gM.nFT.VocBaseSort:
          return gV.CultStr(vVoc.BaseSort1);

        case gM.nFT.VocCreated:
          return gV.CultStr(vVoc.mtCreated, false);

        case gM.nFT.VocChanged:
          return gV.CultStr(vVoc.mtChanged, false);

        case gM.nFT.ResultsValue:
          return Result.ValueCaption;

        case gM.nFT.ResultsAge:
          return Result.AgeCaption;

        case gM.nFT.ResultsFirstLearned:
          return Result.FirstLearnedCaption;

        case gM.nFT.ResultsLastLearned:
          return Result.LastLearnedCaption;

        case gM.nFT.ResultsUnits:
          return Result.UnitCountCaption;

        default:
          // Any unhandled field type is reported, and an empty string is returned.
          gM.UnexpectedCase("");
          break;
      }

      return "";
    }

    /// <summary>
    /// Puts each media entry on its own line and prefixes it with a wav name built from the
    /// vocabulary ID. When there are several entries, the letters a, b, c and so on are added, for
    /// example 42a.wav and 42b.wav. A single entry gets just 42.wav. Null or empty text is returned
    /// unchanged.
    /// </summary>
    private static string PrintPageChooseMediaListText(cVoc vVoc, string vsText)
    {
      if (string.IsNullOrEmpty(vsText))
      {
        return vsText;
      }

      // One file per line
      vsText = gV.SReplace(vsText, " / ", "\r\n", false);

      // wav filename = "vocid", etc.
      string sVocID = gV.CultStr(vVoc.ID);
      string[] asCaptions = vsText.Split(gM.msCR1_ARRAY,StringSplitOptions.None);
      int iILetter = 'a';
      for (int i = 0; i < asCaptions.Length; i++)
      {
        string sLetter = "";
        if (asCaptions.Length > 1)
        {
          sLetter = ((char)iILetter).ToString();
        }
        asCaptions[i] = sVocID + sLetter + ".wav = " + asCaptions[i];
        iILetter++;
      }

      return string.Join("\r\n", asCaptions);
    }

    internal void EndPrint(PrintEventArgs e, cPrintListOpt vOpt)
    {
      mbPrinting = false;
    }

    /// <summary>
    /// Stays -1 until a walk has reached the end of the selection. After that it holds the number
    /// of pages the selection needs.
    /// </summary>
    internal int PageCountTotal
    {
      get
      {
        return miPageCountTotal;
      }
    }

    /// <summary>
    /// Cursor for one PrintPage walk. miIPage is the current page and miISelItem the 1-based index
    /// of the last item consumed.
    /// </summary>
    private class cPrintPos
    {
      internal int miPageCount;
      internal int miIPage;
      internal int miISelItem;
      internal int miVocsPrinted;

      /// <summary>
      /// Uses miISelItem as the entry count, so during a walk it shows the entries consumed so far.
      /// The singular wording is used only when a count is exactly 1.
      /// </summary>
      internal string CalcPagesText(cUI vUI)
      {
        if (miISelItem == 1)
        {
          if (miIPage == 1)
          {
            return vUI.Res(5456, "(1 Eintrag auf 1 Seite)");
          }
          else
          {
            return gV.Tx(vUI.Res(5457, "(1 Eintrag auf ~1 Seiten)"), gV.CultStr(miIPage, true));
          }
        }
        else
        {
          if (miIPage == 1)
          {
            return gV.Tx(vUI.Res(5458, "(~1 Einträge auf 1 Seite)"), gV.CultStr(miISelItem, true));
          }
          else
          {
            return gV.Tx(vUI.Res(5459, "(~1 Einträge auf ~2 Seiten)"), gV.CultStr(miISelItem, true), gV.CultStr(miIPage, true)); ;
          }
        }
      }
    }

    /// <summary>
    /// Pairs the cVP to paint with its language number, its expand flag for Layout and the output
    /// options used to build its compose mask.
    /// </summary>
    private class cText
    {
      internal cVP mVP;
      internal int miILang;
      internal bool mbExpand;
      internal cOutSimpleOpt mOutSimpleOpt;

      internal cText(cVP vVP, int viILang, bool vbExpand, cOutSimpleOpt vOutSimpleOpt)
      {
        mVP = vVP;
        miILang = viILang;
        mbExpand = vbExpand;
        mOutSimpleOpt = vOutSimpleOpt;
      }
    }

    /// <summary>
    /// InvalidElements holds one character per element, with 'x' marking an element that is too
    /// narrow.
    /// </summary>
    public class cLayoutResult
    {
      public bool IsLayoutValid { get; private set; }
      public string ErrorMessage { get; private set; }
      internal string InvalidElements { get; private set; }

      internal cLayoutResult(bool vbLayoutValid, string vsInvalidElements = "", string vsErrorMsg = "")
      {
        IsLayoutValid = vbLayoutValid;
        InvalidElements = vsInvalidElements;
        ErrorMessage = vsErrorMsg;
      }
    }

    /// <summary>
    /// Print and Preview paint the target page. Preview also clears the background first and passes
    /// false to Layout's print flag. Count only lays out pages to work out where they start and how
    /// many there are.
    /// </summary>
    internal enum nTask
    {
      Print = 0,
      Preview = 1,
      Count = 2,
    }

  }
}
