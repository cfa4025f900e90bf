/*
 * Two string comparers: B orders by ordinal character codes with the result clamped to -1, 0 or 1,
 * and T uses the invariant culture, ignoring case.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core {

  internal class cSortCompareStringB : IComparer<string> {
    public int Compare(string x, string y) {
      return Math.Sign(string.CompareOrdinal(x, y));
    }
  }

  internal class cSortCompareStringT : IComparer<string> {
    public int Compare(string x, string y) {
      return string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase);
    }
  }

}
