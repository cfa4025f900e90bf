/*
 * Supplies comparers for int, float, double and strings; each property creates a new comparer
 * object on every access, and each comparer returns exactly -1, 0 or 1, the only results that the
 * bisection switches in cSortedArray handle.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core
{
  internal class cSortedArrayComparer
  {
    internal static IComparer<int> Int
    {
      get
      {
        return new cCompareByInt();
      }
    }

    private class cCompareByInt : IComparer<int>
    {
      public int Compare(int x, int y)
      {
        if (x < y)
        {
          return -1;
        }
        else if (x > y)
        {
          return 1;
        }
        else
        {
          return 0;
        }
      }
    }

    internal static IComparer<float> Sng_UNUSED
    {
      get
      {
        return new cCompareBySng();
      }
    }

    private class cCompareBySng : IComparer<float>
    {
      /// <summary>
      /// A NaN operand fails both tests, so it compares equal to any value.
      /// </summary>
      public int Compare(float x, float y)
      {
        if (x < y)
        {
          return -1;
        }
        else if (x > y)
        {
          return 1;
        }
        else
        {
          return 0;
        }
      }
    }

    internal static IComparer<double> Dbl_UNUSED
    {
      get
      {
        return new cCompareByDbl();
      }
    }

    private class cCompareByDbl : IComparer<double>
    {
      /// <summary>
      /// As with float, a NaN operand compares equal to any value.
      /// </summary>
      public int Compare(double x, double y)
      {
        if (x < y)
        {
          return -1;
        }
        else if (x > y)
        {
          return 1;
        }
        else
        {
          return 0;
        }
      }
    }

    internal static IComparer<string> Binary
    {
      get
      {
        return new cCompareByStrBinary();
      }
    }

    private class cCompareByStrBinary : IComparer<string>
    {
      public int Compare(string x, string y)
      {
        // Compares UTF-16 code units ordinally, so case matters; Math.Sign reduces the result to
        // -1, 0 or 1.
        return Math.Sign(string.CompareOrdinal(x, y));
      }
    }

    internal static IComparer<string> Text
    {
      get
      {
        return new cCompareByStrText();
      }
    }
    private class cCompareByStrText : IComparer<string>
    {
      public int Compare(string x, string y)
      {
        // Uses invariant-culture rules and ignores case, so "a" and "A" compare equal.
        return Math.Sign(string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase));
      }
    }
  }
}
