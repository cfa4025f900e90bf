/*
 * Snapshots of option values for composing, laying out and painting a virtual paper, copied into
 * flat fields so that later steps need not consult the source objects. Each Initialize first
 * resets its fields through Clear and then copies only from the sources that are non-null, so a
 * missing source leaves zeros, false, null or nTT.None in its group. Languages and
 * mirror-alignment flags are held in three-slot arrays whose slots 1 and 2 stand for the two
 * sides.
 */
using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VF;

namespace Vok.Core.VP {
  internal class cVPComposeOptions {// cVPComposeOptions

    /// <summary>
    /// Train type taken from the unit options; it stays nTT.None when Initialize gets no unit
    /// options.
    /// </summary>
    internal gM.nTT meTrainType;

    // Gaps
    internal short mhUnGapPercKeyb;
    internal short mhUnGapPercSc;
    internal short mhUnGapPercLc;
    internal short mhUnGapAddWrong;
    internal bool mbUnGapAddWrongUse;
    internal short mhUnGapFixAltNum;
    internal bool mbUnGapFixAltNumUse;

    internal bool mbUnAltWrong;

    // Alternatives
    internal bool mbUnAltMisGen;
    internal bool mbUnAltMisGenIfNec;

    // Option
    internal bool mbOpMcSort;

    // Option: Spell Misses
    internal short mhOpSpellMisMin;
    internal short mhOpSpellMisMax;

    /// <summary>
    /// Reference handed in by the caller and kept as given; Clear sets it to null.
    /// </summary>
    internal cSpellWrong mSpellWrong;

    private void Clear() {
      meTrainType = gM.nTT.None;

      // Gaps
      mhUnGapPercKeyb = 0;
      mhUnGapPercSc = 0;
      mhUnGapPercLc = 0;
      mhUnGapAddWrong = 0;
      mbUnGapAddWrongUse = false;
      mhUnGapFixAltNum = 0;
      mbUnGapFixAltNumUse = false;

      // Alternatives
      mbUnAltMisGen = false;
      mbUnAltMisGenIfNec = false;

      // Option
      mbOpMcSort = false;

      // Option: Spell Misses
      mhOpSpellMisMin = 0;
      mhOpSpellMisMax = 0;

      // VF Languages
      mVFLang[1] = null;
      mVFLang[2] = null;

      // mSpellWrong
      mSpellWrong = null;
    } // Clear

    /// <summary>
    /// Must run before the fields are read. Any of the four arguments may be null, in which case
    /// the matching group keeps the values Clear set.
    /// </summary>
    internal void Initialize(cVF vVF, cUnitOpt vUnitOpt, cTrainOpt vTrainOpt, cSpellWrong vSpellWrong) {
      Clear();

      if (vUnitOpt != null) {
        meTrainType = vUnitOpt.meTrainType;

        // Gaps
        mhUnGapPercKeyb = vUnitOpt.mhGapPercKeyb;
        mhUnGapPercSc = vUnitOpt.mhGapPercSc;
        mhUnGapPercLc = vUnitOpt.mhGapPercLc;
        mhUnGapAddWrong = vUnitOpt.mhGapAddWrong;
        mbUnGapAddWrongUse = vUnitOpt.mbGapAddWrongUse;
        mhUnGapFixAltNum = vUnitOpt.mhGapFixAltNum;
        mbUnGapFixAltNumUse = vUnitOpt.mbGapFixAltNumUse;

        mbUnAltWrong = vUnitOpt.mbAltWrong;

        // Alternatives
        mbUnAltMisGen = vUnitOpt.mbAltMisGen;
        mbUnAltMisGenIfNec = vUnitOpt.mbAltMisGenIfNec;
      }

      if (vTrainOpt != null) {
        mbOpMcSort = vTrainOpt.mbMcSort;

        // Option: Spell Misses
        mhOpSpellMisMin = vTrainOpt.mhSpellMisMin;
        mhOpSpellMisMax = vTrainOpt.mhSpellMisMax;
      }

      if (vVF != null) {
        // Slot 0 of the array is not written here; languages 1 and 2 go to the slots of the same
        // number.
        mVFLang[1] = vVF.Lang(1);
        mVFLang[2] = vVF.Lang(2);
      }

      // mSpellWrong
      mSpellWrong = vSpellWrong;
    } // Initialize

    /// <summary>
    /// Allocated by the field initializer, which runs before any method, so Clear can index it on
    /// the first Initialize.
    /// </summary>
    internal cLanguage[] mVFLang = new cLanguage[2 + 1];

  } // cVPComposeOptions

  internal class cVPLayoutOptions {// cVPLayoutOptions

    // Alignment
    internal bool mbOpAlignSent; // Option: Align Each Sentence (Layout; Compose)
    internal bool mbAvoidLineBreaksInVLin;

    private void Clear() {
      // Alignment
      mbOpAlignSent = false;
      mbVFAlignMirror[1] = false;
      mbVFAlignMirror[2] = false;
    } // Clear

    /// <summary>
    /// Resets through Clear, then copies the sentence alignment flags from the training options and
    /// the per-language mirror flags from vVF, each only when its source is non-null.
    /// </summary>
    internal void Initialize(cVF vVF, cTrainOpt vTrainOpt) {
      Clear();

      if (vTrainOpt != null) {
        // Alignment
        mbOpAlignSent = vTrainOpt.mbAlignSent;
        mbAvoidLineBreaksInVLin = vTrainOpt.mbAvoidLineBreaksInVLin;
      }

      if (vVF != null) {
        // Alignment
        mbVFAlignMirror[1] = vVF.mbAlignMirror[1];
        mbVFAlignMirror[2] = vVF.mbAlignMirror[2];
      }
    }

    /// <summary>
    /// Indexed like mVFLang: slots 1 and 2 hold the flags of the two languages.
    /// </summary>
    internal bool[] mbVFAlignMirror = new bool[2 + 1];
  } // cVPLayoutOptions

  internal class cVPPaintOptions { // cVPPaintOptions

    // Rate Limit
    internal short mhOpRateLimit;
    internal bool mbOpRateLimitUse;

    // UnitOptions
    internal gM.nTT meUnTrainType;

    internal void Clear() {
      // Rate Limit
      mhOpRateLimit = 0;
      mbOpRateLimitUse = false;

      // UnitOptions
      meUnTrainType = gM.nTT.None;
    }

    /// <summary>
    /// Copies the rate limit from the training options and the train type from the unit options,
    /// each only when its source is non-null.
    /// </summary>
    internal void Initialize(cUnitOpt vUnitOpt, cTrainOpt vTrainOpt, UI.cColors vColors) {
      Clear();

      if (vTrainOpt != null) {
        // Rate Limit
        mhOpRateLimit = vTrainOpt.RateLimit;
        mbOpRateLimitUse = vTrainOpt.RateLimitUse;
      }

      if (vUnitOpt != null) {
        // UnitOptions
        meUnTrainType = vUnitOpt.meTrainType;
      }
    }
  } // cVPPaintOptions
}
