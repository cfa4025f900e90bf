/*
 * Works out where a fill-in display must scroll to show the active gap, and where to place the
 * text input over it. CalcRange fills three vertical pixel ranges: 0 is the focused gap, 1 is all
 * relevant gaps, 2 is the paragraph (for MC, all gaps). Empty ranges fall back to range 2. From
 * these it picks a new top and a target scroll bar value. Call order is Initialize, then
 * CalcRange, then MoveVsc with VscMoveValue for the animation and CalcRtfInputBounds for the input
 * box.
 */
using System;
using System.Drawing;
using System.Linq;
using Vp = Vok.Core.VP;
using Vok.Core.UI;

namespace Vok.Core.Training
{
  internal class cFillInFocus
  {
    /// <summary>
    /// Picture pixel ranges; -1 means not yet found.
    /// </summary>
    private int[] miRangeYMin_px = new int[3];
    private int[] miRangeYMax_px = new int[3];
    private int miWidestGapPos_px;  // Erste Ziffer vom breitsten Abschnitt (soll angesprungen werden).
    private int miWidestGapLen_px;  // Breite des breitsten Abschnitts auf dem Bildschirm
    private int miPicHeight_px, miCurVscValue, miCurVscMax, miNewVscValue, miNewTop_px;
    private bool mbMoveVsc;
    private gM.nCT meCT;
    private Vp.cVDispUI mVDisp;

    internal cFillInFocus (gM.nCT veCT, Vp.cVDispUI vVDisp) {
      meCT = veCT;
      mVDisp = vVDisp;
    }
    /// <summary>
    /// The target starts equal to the current value, so VscMoveValue returns the current value
    /// until CalcRange sets a new target.
    /// </summary>
    internal void Initialize() {
      miNewTop_px = -1;
      mbMoveVsc = false;
      miCurVscValue = mVDisp.ScrollBarValue;
      miCurVscMax   = mVDisp.ScrollBarValueMax;
      miNewVscValue = miCurVscValue;
    }
    internal bool MoveVsc {get {return mbMoveVsc;}}
    /// <summary>
    /// A changed maximum means the stored value belongs to another scale, so the animation starts
    /// from 0.
    /// </summary>
    internal void ResetCurVscIfMaxChanged()
    {
      if (miCurVscMax != mVDisp.ScrollBarValueMax)  miCurVscValue = 0;
    }
    /// <summary>
    /// Linear step from current to target: current 100, target 300 and quotient 0.25 give 150,
    /// clamped to the scroll bar range.
    /// </summary>
    internal int VscMoveValue (float vfQuot) {
      return gV.MinMaxInt (   Convert.ToInt32(   miCurVscValue + vfQuot*(miNewVscValue - miCurVscValue)   ), mVDisp.ScrollBarValueMin, mVDisp.ScrollBarValueMax);
    }
    internal void CalcRange (Vp.cVP vVP, Vp.cFillIn vIFillIn, int viActiveMChoice0)
    {
      miRangeYMin_px[0] = miRangeYMin_px[1] = miRangeYMin_px[2] = -1;
      miRangeYMax_px[0] = miRangeYMax_px[1] = miRangeYMax_px[2] = -1;
      miWidestGapLen_px = 0;
      Vp.cPrinGap gap = null;
      // Walks the gap indices of this content type, keeping the widest gap and growing range 1 to
      // cover every gap.
      if (meCT != gM.nCT.MC)
      {
        Vp.cFillIn.cCT ct = vIFillIn.CT(meCT);
        if (vVP.mPrinGaps.Count > 0)
        {
          for (int jGap = ct.mjPrinGapMin; jGap <= ct.mjPrinGapMax; jGap++)
          {
            // An out-of-range index is reported and ends the loop; ranges found so far stay.
            if (jGap < 0 || jGap >= vVP.mPrinGaps.Count)  {gM.UnexpectedCase(); break;}
            Vp.cPrinGap vGap = vVP.mPrinGaps[jGap];
            // The first gap is always taken; the stored width adds 1, so x 10..49 gives 40.
            if (gap == null  ||  miWidestGapLen_px < vGap.miXEndText - vGap.miXPosText)
            {
              gap = vGap;
              miWidestGapPos_px = vGap.miXPosText;
              miWidestGapLen_px = vGap.miXEndText - vGap.miXPosText + 1;
            }
            if (miRangeYMin_px[1] < 0 ||  vGap.miYPos < miRangeYMin_px[1])  miRangeYMin_px[1] = vGap.miYPos;
            if (miRangeYMax_px[1] < 0 ||  vGap.miYEnd > miRangeYMax_px[1])  miRangeYMax_px[1] = vGap.miYEnd;
          }
          if (gap != null)
          {
            miRangeYMin_px[0] = gap.miYPos;
            miRangeYMax_px[0] = gap.miYEnd;
          }
        }
        // Range 2 is the paragraph's extent; a bad paragraph index is reported and leaves it at
        // -1.
        if (ct.mjPar >= 0 && ct.mjPar < vVP.mPrinPars.Count)
        {
          miRangeYMin_px[2] = vVP.mPrinPars[ct.mjPar].miYPos;
          miRangeYMax_px[2] = vVP.mPrinPars[ct.mjPar].miYEnd;
        }
        else gM.UnexpectedCase();
      }
      else  // MC
      {
        // MC: range 2 covers all gaps, range 1 the gaps of the active choice, and range 0 the
        // first gap of that choice.
        foreach (Vp.cPrinGap vGap in vVP.mPrinGaps)
        {
          if (miRangeYMin_px[2] < 0 ||  vGap.miYPos < miRangeYMin_px[2])  miRangeYMin_px[2] = vGap.miYPos;
          if (miRangeYMax_px[2] < 0 ||  vGap.miYEnd > miRangeYMax_px[2])  miRangeYMax_px[2] = vGap.miYEnd;
          if (vGap.mjFillIn == viActiveMChoice0)
          {
            if (miRangeYMin_px[1] < 0 ||  vGap.miYPos < miRangeYMin_px[1])  miRangeYMin_px[1] = vGap.miYPos;
            if (miRangeYMax_px[1] < 0 ||  vGap.miYEnd > miRangeYMax_px[1])  miRangeYMax_px[1] = vGap.miYEnd;
            if (gap == null)
            {
              gap = vGap;
              miRangeYMin_px[0] = gap.miYPos;
              miRangeYMax_px[0] = gap.miYEnd;
            }
          }
        }
      }
      for (int i = 0; i <= 1; i++)  // i==0: Range for active gap or complete parent text,  i==1: Range für alle Gaps / Range for all gaps in parent text
        if (miRangeYMin_px[i] < 0)
        {
          miRangeYMin_px[i] = miRangeYMin_px[2];
          miRangeYMax_px[i] = miRangeYMax_px[2];
        }

      // Without a vertical scroll bar the top is 0 and nothing moves.
      if (!vVP.mbUseVsc)
      {
        miNewTop_px = 0;
        mbMoveVsc = false;
        return;
      }
      miNewTop_px = vVP.miCurTop;
      miPicHeight_px = mVDisp.ClientSize.Height - 2 * mVDisp.LayoutArgs.miInsetY_Px;
      // Goes from the broad range 2 to the narrow range 0 and stops once a range is fully visible.
      // A range that fits is shifted minimally, for example with height 400 and top 0, a range
      // 500..600 gives top 200. A taller range is aligned at its top.
      for (int i=2; i>=0; i--)  // MC: vom allgemeinen Bereich zum präzisen (fürs Scrollen)  / SB: speziellen Bereich zum allgemeinen?!
      {
        if (miNewTop_px <= miRangeYMin_px[i]  &&  miNewTop_px + miPicHeight_px >= miRangeYMax_px[i])  break;
        if (miPicHeight_px >= (miRangeYMax_px[i] - miRangeYMin_px[i]))
        {
          if (miRangeYMin_px[i] < miNewTop_px)  miNewTop_px = miRangeYMin_px[i];
          else                                  miNewTop_px = miRangeYMax_px[i] - miPicHeight_px;
        }
        else
        {
          miNewTop_px = miRangeYMin_px[i];
        }
      }
      // The top becomes a fraction of the scrollable height; top 200, total 1200 and visible 400
      // give 0.25 of the maximum.
      miNewVscValue = Convert.ToInt32(   mVDisp.ScrollBarValueMax * gV.MinMaxDbl(miNewTop_px/(double)(vVP.miTotalHeight - vVP.miPicHeight), 0,1)   );
      // Differences of 10 scroll units or less do not count as a move.
      mbMoveVsc = Math.Abs(miNewVscValue - miCurVscValue) > 10;
    }
    /// <summary>
    /// The box sits at the widest gap's x and at range 0 relative to the new top, plus insets and
    /// offsets; width and height are at least 4 scaled pixels.
    /// </summary>
    internal Rectangle CalcRtfInputBounds() {
      int x = miWidestGapPos_px + mVDisp.LayoutArgs.miInsetX_Px + mVDisp.OffsetX;
      int y = miRangeYMin_px[0] - miNewTop_px + mVDisp.LayoutArgs.miInsetY_Px + mVDisp.OffsetY;
      return new Rectangle (x, y, cOS.Pix(Math.Max(miWidestGapLen_px-1, 4)), Math.Max(miRangeYMax_px[0] - miRangeYMin_px[0] - cOS.Pix(1), cOS.Pix(4)));
    }
  }
}
