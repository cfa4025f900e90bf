/*
 * Shifts the phrases of a virtual paper vertically so each phrase can be given a height chosen by
 * the caller. Init scans all cPrin entries once to find the top and bottom of each phrase number,
 * with 0 collecting every entry that is not a phrase, and derives each phrase's height. SetTopPos
 * and then SetMaxHeight, called for each phrase in ascending order, build the cumulative shift per
 * phrase in miYDiff. MoveIndividual finally applies those shifts to prins, lines, paragraphs and
 * gaps and updates the paper's totals; when no entry has a line, mbIgnoreMe is set and these steps
 * return at once.
 */
using System;
using System.Linq;
using Vok.Core.VEntry;

namespace Vok.Core.VP {
  internal class cVPAdjust {

    internal cVP mVP;

    internal int miNPhrMax;
    internal int miFirstYPos;
    internal int miLastYEnd;
    internal int[] miYPosMin;
    internal int[] miYPosMax;
    internal cPrinLin[] mLowestPrinLin;
    internal bool mbIgnoreMe;

    internal int[] miHeight;
    internal int[] miYDiff;

    internal cVPAdjust(cVP vVP) {
      mVP = vVP;
    }

    /// <summary>
    /// Highest phrase number among all prins, or 0 if none belongs to a phrase; the arrays Init
    /// allocates are indexed from 0 up to such a number.
    /// </summary>
    internal int MaxLinNum() {
      int liNumMax = 0;
      foreach (cPrin lPrin in mVP.mPrins) {
        cVLin lVLin = lPrin.mVLin;
        if (lVLin != null && lVLin.IsPhr) {
          liNumMax = Math.Max(liNumMax, lVLin.Num);
        }
      }
      return liNumMax;
    }

    internal void Init(int viNPhrMax) {
      miNPhrMax = viNPhrMax;

      miYPosMin = new int[miNPhrMax + 1];
      miYPosMax = new int[miNPhrMax + 1];
      mLowestPrinLin = new cPrinLin[miNPhrMax + 1];
      miHeight = new int[miNPhrMax + 1];
      miYDiff = new int[miNPhrMax + 1];

      for (int i = 0; i <= miNPhrMax; i++) {
        miYPosMin[i] = int.MaxValue;
        miYPosMax[i] = int.MinValue;
      }
      miFirstYPos = int.MaxValue;
      miLastYEnd = int.MinValue;

      foreach (cPrin lPrin in mVP.mPrins) {
        cVLin lVLin = lPrin.mVLin;
        if (lVLin != null) {
          int liNum = 0;
          if (lVLin.IsPhr) {
            liNum = lVLin.Num;
          } else {
            liNum = 0;
          }
          miYPosMin[liNum] = Math.Min(lPrin.miYPos, miYPosMin[liNum]);
          miYPosMax[liNum] = Math.Max(lPrin.miYEnd, miYPosMax[liNum]);
          miFirstYPos = Math.Min(lPrin.miYPos, miFirstYPos);
          miLastYEnd = Math.Max(lPrin.miYEnd, miLastYEnd);
          // Records the line whenever this prin reaches the overall lowest end seen so far, filed
          // under the current phrase number.
          if (miLastYEnd == lPrin.miYEnd) {
            mLowestPrinLin[liNum] = lPrin.mLin;
          }
        }
      }
      mbIgnoreMe = (miFirstYPos == int.MaxValue);

      if (mbIgnoreMe) {
        return;
      }

      // A phrase's height is the distance from its top to the top of the next phrase that has
      // entries, so it includes the space between them. Example: phrase 1 spans 100..150 and
      // phrase 2 starts at 180, giving height 80. The last phrase keeps its own span.
      for (int liNum = 0; liNum <= miNPhrMax; liNum++) {

        if (miYPosMin[liNum] == int.MaxValue || miYPosMax[liNum] == int.MinValue) {
          miHeight[liNum] = 0;
        } else {

          miHeight[liNum] = miYPosMax[liNum] - miYPosMin[liNum];

          if (liNum != miNPhrMax) {
            // Search next phrase with valid start position
            bool lbFound = false;
            for (int liNum2 = liNum + 1; liNum2 <= miNPhrMax; liNum2++) {
              if (miYPosMin[liNum2] < int.MaxValue) {
                miHeight[liNum] = miYPosMin[liNum2] - miYPosMin[liNum];
                lbFound = true;
                break; // for
              }
            }
            // With no later phrase, the span grows by the text height of the recorded lowest line
            // times (mfParaFact - 1): 20 px with a factor of 1.5 adds 10.
            if (!lbFound && mLowestPrinLin[liNum] != null) {
              cPrinLin lLin = mLowestPrinLin[liNum];
              miHeight[liNum] += Convert.ToInt32((lLin.miYEndText - lLin.miYPos) * (mVP.mfParaFact - 1f));
            }
          } // if (liNum != miNPhrMax) {
        }
      }
    }

    internal void SetTopPos(int viTopYPos) {
      if (mbIgnoreMe) {
        return;
      }
      // Only moves content upward: if the first prin starts at or below viTopYPos, the shift is
      // zero.
      if (miFirstYPos > viTopYPos) {
        miYDiff[0] = viTopYPos - miFirstYPos;
      } else {
        miYDiff[0] = 0;
      }
    }

    /// <summary>
    /// Called after SetTopPos with viIPhr from 0 to miNPhrMax - 1, so each phrase's shift adds what
    /// the earlier ones grew. Example: miYDiff[0] = -10, height 80 and max height 100 give
    /// miYDiff[1] = 10.
    /// </summary>
    internal void SetMaxHeight(int viIPhr, int viIMaxHeight) {
      miYDiff[viIPhr + 1] = miYDiff[viIPhr] + viIMaxHeight - miHeight[viIPhr];
    }

    internal void SetMaxHeightDone() {
      if (mbIgnoreMe) {
        return;
      }
      miFirstYPos = miFirstYPos + miYDiff[0];
      miLastYEnd = miLastYEnd + miYDiff[miNPhrMax];
    }

    internal void MoveAll(int viDiff) {

      if (mbIgnoreMe) {
        return;
      }

      for (int liNum = 0; liNum <= miNPhrMax; liNum++) {
        miYDiff[liNum] += viDiff;
      }
      miLastYEnd += viDiff;
    }

    internal void MoveIndividual() {

      if (mbIgnoreMe) {
        return;
      }

      cPrinLin lLastLin = null;
      cPrinPar lLastPar = null;
      int liPhrNum = 0;

      foreach (cPrin lPrin in mVP.mPrins) {

        cVLin lVLin = lPrin.mVLin;
        if (lVLin != null) {
          if (lVLin.IsPhr) {
            liPhrNum = lVLin.Num;
          } else {
            liPhrNum = 0;
          }
        }
        // Prins without a line keep the phrase number of the prin before them.
        int liDiff = miYDiff[liPhrNum];

        lPrin.MoveY(liDiff);

        if (lPrin.mLin != null) {
          cPrinLin lLin = lPrin.mLin;
          // Consecutive prins share one line or paragraph; comparing references moves each shared
          // object only once per run of prins.
          if ((object)lLin != (object)lLastLin) {
            lLin.MoveY(liDiff);
            lLastLin = lLin;
          }
        }

        if (lPrin.mPar != null) {
          cPrinPar lPar = lPrin.mPar;
          if ((object)lPar != (object)lLastPar) {
            lPar.MoveY(liDiff);
            lLastPar = lPar;
          }
        }
      }

      liPhrNum = 0;
      foreach (var lPrinGap in mVP.mPrinGaps) {
        cVLin lVLin = lPrinGap.mFirstPrin.mVLin;
        if (lVLin != null) {
          liPhrNum = lVLin.IsPhr ? lVLin.Num : 0;
        }
        lPrinGap.MoveY(miYDiff[liPhrNum]);
      }

      // Total height grows by how much the last phrase moved relative to the first.
      mVP.miTotalHeight += miYDiff[miNPhrMax] - miYDiff[0];
      mVP.miYEnd_Px += miYDiff[miNPhrMax];
      mVP.mbUseVsc = (miLastYEnd > mVP.miPicHeight);
      mVP.mbTooSmall = (mVP.miYEnd_Px > mVP.miPicHeight);
    }
  } // cVPAdjust
}
