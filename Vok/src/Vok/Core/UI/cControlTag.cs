/*
 * Stores per-control values keyed by two small enums: integers by nKeyInt and colors by nKeyCol,
 * each kept in its own list of key/value pairs. SetValue overwrites the entry whose key matches or
 * appends a new one, so each key occurs at most once per list. GetValue scans its list in order
 * and returns 0, or an empty Color, for a key that was never set.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Vok.Core.UI
{
  public class cControlTag
  {
    public enum nKeyInt
    {
      Text,
      ToolTipText
    }
    public enum nKeyCol
    {
      BackColor,
      DgvBackgroundColor,
      ForeColor,
      CmdMouseDownBackColor,
      CmdMouseOverBackColor
    }
    internal const string msKEY_TEXT = "Text";
    internal const string msKEY_TOOL_TIP_TEXT = "ToolTipText";

    private class cInt
    {
      public nKeyInt meKey;
      public int miValue;

      public cInt(nKeyInt veKey, int viValue)
      {
        meKey = veKey;
        miValue = viValue;
      }
    }
    private class cCol
    {
      public nKeyCol meKey;
      public Color moValue;

      public cCol(nKeyCol veKey, Color voValue)
      {
        meKey = veKey;
        moValue = voValue;
      }
    }

    /// <summary>
    /// Lookups are linear scans, which is cheap because each list can hold at most one entry per
    /// enum member.
    /// </summary>
    private List<cInt> mInts = new List<cInt>();
    private List<cCol> mCols = new List<cCol>();

    public int GetValue(nKeyInt veKeyInt)
    {
      // This early return gives the same result as falling through the loop.
      if (mInts.Count == 0)
      {
        return 0;
      }

      foreach (cInt z in mInts)
      {
        if (z.meKey == veKeyInt)
        {
          return z.miValue;
        }
      }

      return 0;
    }
    public void SetValue(nKeyInt veKeyInt, int viValue)
    {
      foreach (cInt z in mInts)
      {
        if (z.meKey == veKeyInt)
        {
          z.miValue = viValue;
          return;
        }
      }
      mInts.Add(new cInt(veKeyInt, viValue));
    }
    public Color GetValue(nKeyCol veKeyCol)
    {
      if (mCols.Count == 0)
      {
        // new Color() is the empty color, so a caller cannot tell an unset color from one
        // explicitly set to empty.
        return new Color();
      }

      foreach (cCol z in mCols)
      {
        if (z.meKey == veKeyCol)
        {
          return z.moValue;
        }
      }

      return new Color();
    }
    public void SetValue(nKeyCol veKeyCol, Color voValue)
    {
      foreach (cCol z in mCols)
      {
        if (z.meKey == veKeyCol)
        {
          z.moValue = voValue;
          return;
        }
      }
      mCols.Add(new cCol(veKeyCol, voValue));
    }



  }
}
