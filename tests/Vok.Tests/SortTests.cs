/*
 * Checks two string comparers: one sorts regardless of case, the other by character code, putting
 * capitals before small letters.
 */
using System.Collections.Generic;
using Vok.Core;
using Xunit;

namespace Vok.Tests
{
  public class SortTests
  {
    [Fact]
    public void StringOrderIgnoresCaseButOrdinalDoesNot()
    {
      var l = new List<string> { "beta", "Alpha", "Beta2" };
      l.Sort(new cSortCompareStringT());
      Assert.Equal(new[] { "Alpha", "beta", "Beta2" }, l);
      l.Sort(new cSortCompareStringB());
      Assert.Equal(new[] { "Alpha", "Beta2", "beta" }, l);
      // 'B' is code 66 and 'a' is 97, so "B" sorts first.
      Assert.Equal(-1, new cSortCompareStringB().Compare("B", "a"));
    }
  }
}
