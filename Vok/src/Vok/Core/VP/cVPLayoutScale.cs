/*
 * Holds the range of font expansion steps a virtual paper may use, as offsets in gM.mFontSizes
 * relative to the size of the first style. The CalcExp variants set minimum, maximum and normal
 * from a pair of font sizes, and ReduceTo and SetMaximum then narrow or pin that range.
 */
using System;
using System.Linq;
using Vok.Core.VF;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VP {
  public class cVPLayoutScale { // cVPLayoutScale

    internal int miExpMax; // Maximum font expansion indes
    internal int miExpMin; // Minimum font expansion index
    internal int miExpNorm; // Normal font expansion index

    internal void CopyFrom(cVPLayoutScale vSource) {
      miExpMax = vSource.miExpMax;
      miExpMin = vSource.miExpMin;
      miExpNorm = vSource.miExpNorm;
    }

    /// <summary>
    /// Does nothing for a null or empty paper.
    /// </summary>
    internal void ReduceTo(cVP vVP) {
      if (vVP != null && !vVP.IsEmpty) {
        ReduceTo(vVP.miScaleAdd);
      }
    }

    /// <summary>
    /// Lowers the maximum to viScaleAdd and keeps the normal step within it; the minimum is not
    /// touched. Example: max 4, norm 2 and add 1 give max 1 and norm 1.
    /// </summary>
    internal void ReduceTo(int viScaleAdd) {
      miExpMax = Math.Min(miExpMax, viScaleAdd);
      miExpNorm = Math.Min(miExpNorm, miExpMax);
    }

    /// <summary>
    /// Pins the normal step to the maximum; with mhEqualizeScale 2 the minimum follows, leaving a
    /// single step.
    /// </summary>
    internal void SetMaximum(Vok.Core.Training.cTrainOpt vTrainOpt) {
      miExpNorm = miExpMax;
      if (vTrainOpt.mhEqualizeScale == 2) {
        miExpMin = miExpNorm; // Equalize2: Complanation of different Font Sizes
      }
    }

    /// <summary>
    /// Offsets are relative to the index of style 0's size. Example: if that size has index 5 and
    /// the bounds have indexes 3 and 9, min is -2 and max 4; norm comes from gV.HalfRound of their
    /// sum.
    /// </summary>
    private void CalcExp(cStys vStys, float vfFontSizeMin, float vfFontSizeMax) {
      var liNormalSizeExp = gM.mFontSizes.IndexOfSize(vStys.mSty[0].mfSize);
      miExpMin = gM.mFontSizes.IndexOfSize(vfFontSizeMin) - liNormalSizeExp;
      miExpMax = gM.mFontSizes.IndexOfSize(vfFontSizeMax) - liNormalSizeExp;
      miExpNorm = gV.HalfRound(miExpMin + miExpMax);
    }

    internal void CalcExpSmartMobile(cVF vVF, float vfFontSizeMin, float vfFontSizeMax) {
      CalcExp(vVF.Stys, vfFontSizeMin, vfFontSizeMax);
    }

    internal void CalcExpSmartMobileTitle(cStys vStys, float vfFontSizeMin, float vfFontSizeMax) {
      CalcExp(vStys, vfFontSizeMin, vfFontSizeMax);
    }

    public void CalcExpEdit(cVF vVF, Settings.cWinOptEditOpt vOpt) {
      CalcExp(vVF.Stys, vOpt.mfExpMin, vOpt.mfExpMax);
    }

    internal void CalcExpAbf(cVF vVF, Training.cTrainOpt vTrainOpt) {
      CalcExp(vVF.Stys, vTrainOpt.ExpMinAbf(vVF), vTrainOpt.ExpMaxAbf(vVF));
    }

    internal void CalcExpCon(cVF vVF, Training.cTrainOpt vTrainOpt) {
      CalcExp(vVF.Stys, vTrainOpt.ExpMinCon(vVF), vTrainOpt.ExpMaxCon(vVF));
    }

    internal void CalcExpGap(cVF vVF, Training.cTrainOpt vTrainOpt) {
      CalcExp(vVF.Stys, vTrainOpt.ExpMinGap(vVF), vTrainOpt.ExpMaxGap(vVF));
    }

    internal void CalcExpMemoSmall(cVF vVF) {
      // Fixed bounds of sizes 8 and 10, independent of the training options.
      CalcExp(vVF.Stys, 8, 10);
    }

    internal void CalcExpEntryViewer() {
      var liNormalSizeExp = gM.mFontSizes.IndexOfSize(12);
      miExpMin = gM.mFontSizes.IndexOfSize(10) - liNormalSizeExp; // Range: min = 10, norm = 12, max = 24
      miExpMax = gM.mFontSizes.IndexOfSize(24) - liNormalSizeExp;
      miExpNorm = gV.HalfRound(miExpMin + miExpMax);
    }
  }
}
