/*
 * Keeps one set of limit objects for a single version in slots 1 to count, and resets, saves and
 * loads them in ascending index order.
 */
namespace Vok.Core.Access {
  class cLimitsOfVersion {
    #region internal

    internal int miVersion; // cols version in which these limits apply
    internal cLimit[] mLimit;
    internal int miNLimit;


    internal cLimitsOfVersion(cLimits vParentLimits, int viVersion, int viNLimit) {
      miVersion = viVersion;
      miNLimit = viNLimit;
      mLimit = new cLimit[viNLimit + 1]; // index 0 is unused
      for (int i = 1; i <= miNLimit; i++) {
        if (i <= 20) {
          // Slots 1 to 20 take their product from the index itself, e.g. i = 3 gives
          // (cLimits.nProduct)3; slots above 20 get None.
          mLimit[i] = new cLimit(vParentLimits, miVersion, (cLimits.nProduct)i);
        } else {
          mLimit[i] = new cLimit(vParentLimits, miVersion, cLimits.nProduct.None);
        }
      }
    }


    internal void Reset() {
      for (int i = 1; i <= miNLimit; i++) {
        mLimit[i].ResetToEmpty();
      } //i
    }


    internal void Save(cDataWriter vDwr) {
      for (int i = 1; i <= miNLimit; i++) {
        mLimit[i].Save(vDwr);
      } //i
    }


    /// <summary>
    /// Reads entries in the same index order Save writes them; viNLimitRead must not exceed
    /// miNLimit, and any slots beyond it keep their current values.
    /// </summary>
    internal void Load(cDataReader vDrd, int viNLimitRead) {
      for (int i = 1; i <= viNLimitRead; i++) {
        mLimit[i].Load(vDrd);
      }
    }


    internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30000, 30000 });

    #endregion
  }
}
