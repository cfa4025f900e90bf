/*
 * Paints a compact progress indicator built from dots. It draws a faint dotted track, filled dot
 * columns for completed progress and the progress text just right of them. It can also draw a
 * triangle marker and dotted line at an expected position, with an optional caption. The three
 * internal overloads format the text and forward everything to one private Paint. The two text
 * renderers are static and shared, so each call overwrites their Text before drawing.
 */
using System;
using System.Drawing;
using Vok.Core;
using Vok.Core.UI;
using Vok.GUI.Win.UI;
using static Vok.Core.UI.cColors;
using static Vok.Core.gV;
using static Vok.GUI.Win.UI.cSkinWin;

namespace Vok.GUI.Win.User {
  internal class cEditProgressWin {
    private static cTextRenderer mTextRendererEdited;
    private static cTextRenderer mTextRendererExpected;

  //*******************************************************************
    static cEditProgressWin() {
      const float fFACTOR = 1f;
      mTextRendererEdited = new cTextRenderer (fFACTOR, fFACTOR);
      mTextRendererExpected = new cTextRenderer (fFACTOR, fFACTOR);
      mTextRendererEdited.Font = NewSecureFont ("Arial", 12, FontStyle.Bold);
      mTextRendererExpected.Font = NewSecureFont ("Arial", 8, FontStyle.Regular); }

    internal static void Paint (
    Graphics g, Size vsizClient, float vfProgress_100, float vfExpectedProgress_100 = -1) {
      // Percentages become integers out of 10000, e.g. 37.5 becomes 3750. The default expected
      // value of -1 becomes -100, which leaves the marker off because it needs a count above zero.
      // "100%" reserves the widest text width.
      Paint (g, vsizClient, CultStr (vfProgress_100, 0, false, false) + "%", "100%",
      (int)(vfProgress_100 * 100), 10000, (int)(vfExpectedProgress_100 * 100), "", true); }

    internal static void Paint (Graphics g, Size vsizClient, int viCount, int viCountMax) {
      // A total of -1 and no maximizing means the count is used directly as the number of dot
      // columns. It is later capped to the space available.
      Paint (g, vsizClient, CultStr (viCount, true), CultStr (viCountMax, true), viCount, -1, -1, "", false); }

    internal static void Paint (
    Graphics g, Size vsizClient, int viCount, int viCountMax, int viExpectedCount, string vsExpectedText) {
      // vbMaximize is false, so counts are not scaled to the width even though a total is given.
      Paint (g, vsizClient, CultStr (viCount, true), CultStr (viCountMax, true), viCount, viCountMax, viExpectedCount,
      vsExpectedText, false); }

  private static void Paint (
  Graphics g, Size vsizClient, string vsText, string vsLongestPossibleText, int viHighlightCount,
  int viTotalCount, int viExpectedCount, string vsExpectedText, bool vbMaximize) {
    const int iBORDER = 1;
    const int iSPACE = 2, iGAP = 2;
    const int iDOT = 1;
    const int iDOT_PITCH = 2;
    const int iFRACTION_SIZE = 5;
    // Space is reserved for the longest possible text, so the bar's length does not change as the
    // text changes.
    int iProgressTextWidth = mTextRendererEdited.Width (vsLongestPossibleText);
    mTextRendererEdited.Text = vsText;
    mTextRendererExpected.Text = vsExpectedText;
    bool bExpProgress = viExpectedCount > 0;
    bool bWithExpectedText = bExpProgress && gV.StrHasContent (vsExpectedText);
    // iLeft counts dot columns, not pixels, because each column uses two pixels. For example,
    // width 200 and text width 40 give (200-40-4)/2 = 78 columns.
    int iLeft = (vsizClient.Width - iProgressTextWidth - iGAP * 2) / 2;
    // Below the bar, 7 pixels are reserved for the marker, plus a gap and the caption height when
    // there is a caption.
    int iTempTop = bExpProgress ? iSPACE + 5 : 0;
    int iExpProgressTextHeight = bWithExpectedText ? iGAP + mTextRendererExpected.Height () : 0;
    int iOffset = iTempTop + iExpProgressTextHeight;
    int iTop = 0;
    int iProgressBarHeight = vsizClient.Height - iOffset;
    int iProgressBarBottom = iTop + iProgressBarHeight;

    Brush oBrushProgressBack = new SolidBrush (moGRAY_TEXT);
    int iProgressBarMid = (iProgressBarHeight - iDOT) / 2;
    // One track dot is drawn every 10 columns (20 pixels), centred vertically in the bar.
    for (int i = 10; i < iLeft; i += 10) {
      int iX = i * iDOT_PITCH;
      g.FillRectangle (oBrushProgressBack, iX, iTop + iProgressBarMid, iDOT, iDOT); }
    oBrushProgressBack.Dispose ();

    int iXFinished = viHighlightCount, iTimeFinished = viExpectedCount;
    // Scales counts to columns. With 78 columns, a total of 10000 and a count of 3750, that gives
    // 0.0078 × 3750 = 29.25, which rounds to 29 columns.
    if (vbMaximize && viTotalCount > 0) {
      double fFraction = (double)iLeft / viTotalCount;
      iXFinished = Convert.ToInt32 (fFraction * viHighlightCount);
      iTimeFinished = Convert.ToInt32 (fFraction * viExpectedCount); }

    // Unscaled counts can be larger than the space, so the filled part is kept out of the text
    // area.
    iXFinished = Math.Min (iXFinished, iLeft);
    // Filled columns span the bar height minus a 1-pixel border at top and bottom.
    int iProgressBarSize = iProgressBarHeight - iBORDER * 2 + 0;
    Color oCol = cSkin.ProgressColor (100);
    Brush oBrushProgress = new SolidBrush (oCol);
    for (int i = 0; i < iXFinished; i++) {
      int iX = i * iDOT_PITCH;
      g.FillRectangle (oBrushProgress, iX, iTop + iBORDER, iDOT, iProgressBarSize); }
    oBrushProgress.Dispose ();

    if (bExpProgress) {
      int iExpectedX = iTimeFinished * iDOT_PITCH;
      Color oBackCol = cSkin.ProgressColor ((double)iXFinished / iTimeFinished);

      Brush oBrushExp = new SolidBrush (oBackCol);
      // Rows are stacked upward from just below the bar, narrowing from 9 pixels to 1, so the
      // triangle points up at the expected column.
      int iBarY = iProgressBarBottom + iGAP + iFRACTION_SIZE;
      for (int i = iFRACTION_SIZE, j = 0; j < i; j++) {
        int iH = iFRACTION_SIZE - j;
        int iX = iExpectedX - iH * iDOT;
        int iY = iBarY - 1 - j * iDOT;
        g.FillRectangle (oBrushExp, iX, iY, 2 * iH * iDOT - iDOT, iDOT); }

      // A dotted line runs from the left edge to the expected position, one dot every two pixels.
      for (int i = 0, ii = iTimeFinished; i < ii; i += iDOT) {
        int iX = i * iDOT_PITCH;
        int iY = iBarY - 1;
        g.FillRectangle (oBrushExp, iX, iY, iDOT, iDOT); }

      oBrushExp.Dispose ();
      if (bWithExpectedText) {
        // The caption is centred under the marker but kept inside the client width.
        int iExpectedTextX = MinMaxInt (iExpectedX - mTextRendererExpected.Width () / 2, 0,
        vsizClient.Width - mTextRendererExpected.Width ());
        int iExpectedTextY = iProgressBarBottom + iTempTop + iGAP;
        mTextRendererExpected.DrawText (g, iExpectedTextX, iExpectedTextY, moBLACK_TEXT); } }

    // The text starts 4 pixels after the last filled column, or at 0 when nothing is filled. It is
    // centred vertically in the bar using the font height.
    int iXProgressText = iXFinished * iDOT_PITCH + (iXFinished > 0 ? 2 * iSPACE : 0);
    int iYProgressText = iTop + (iProgressBarHeight - mTextRendererEdited.FontHeight) / 2;
    mTextRendererEdited.DrawText (g, iXProgressText, iYProgressText, oCol); } }}
