/*
 * Maps system numbers, counted from 1, to positions in a list where a separator row follows
 * systems 3, 6 and 9, with the same layout for both system types. ListIndexOfSys and
 * SysOfListIndex convert in either direction by counting the separators before a position, and
 * ListIndexIsSep finds the separator rows themselves. Types other than Learn and Tut get no
 * separators.
 */
namespace Vok.Core.Training.Sys
{
  public class cSysList
  {
    private cSysList()
    {
    }

    private static int[] miSepPosLearn = new int[] { 3, 6, 9 };

    private static int[] miSepPosTut = new int[] { 3, 6, 9 };

    /// <summary>
    /// True when a separator row follows this system number.
    /// </summary>
    internal static bool SysIsFollowedBySep(gM.nSysType veSysType, int viISys)
    {
      bool result = false;

      switch (veSysType)
      {
        case gM.nSysType.Learn:
          for (int k = 0; k < miSepPosLearn.Length; k++)
          {
            if (viISys == miSepPosLearn[k])
            {
              result = true;
              break;
            }
          }
          break;
        case gM.nSysType.Tut:
          for (int k = 0; k < miSepPosTut.Length; k++)
          {
            if (viISys == miSepPosTut[k])
            {
              result = true;
              break;
            }
          }
          break;
      }

      return result;
    }

    /// <summary>
    /// Walks the separator positions, subtracting one for each separator already passed, so list
    /// indexes 3, 7 and 11 are separators; index 8 becomes 7, then 6, and is not one.
    /// </summary>
    public static bool ListIndexIsSep(gM.nSysType veSysType, int viILI)
    {
      bool pListIndexIsSep = false;

      int iSys = viILI;

      switch (veSysType)
      {
        case gM.nSysType.Learn:
          for (int jSep = 0; jSep < miSepPosLearn.Length; jSep++)
          {
            if (iSys == miSepPosLearn[jSep])
            {
              pListIndexIsSep = true;
              break;
            }
            else if (iSys > miSepPosLearn[jSep])
            {
              iSys -= 1;
            }
          }
          break;
        case gM.nSysType.Tut:
          for (int jSep = 0; jSep < miSepPosTut.Length; jSep++)
          {
            if (iSys == miSepPosTut[jSep])
            {
              pListIndexIsSep = true;
              break;
            }
            else if (iSys > miSepPosTut[jSep])
            {
              iSys -= 1;
            }
          }
          break;
      }

      return pListIndexIsSep;
    }

    /// <summary>
    /// Returns -1 for system 1 and below.
    /// </summary>
    public static int PreviousListIndex(gM.nSysType veSysType, int vjLI)
    {
      int iSys = SysOfListIndex(veSysType, vjLI);

      if (iSys > 1) return ListIndexOfSys(veSysType, iSys - 1);
      return -1;
    }

    /// <summary>
    /// Index 8 passes the separators at 3 and 6 and gives system 7; a separator index gives the
    /// system after it, e.g. 3 gives 4.
    /// </summary>
    public static int SysOfListIndex(gM.nSysType veType, int viILI)
    {
      int iSys = viILI;

      switch (veType)
      {
        case gM.nSysType.Learn:
          for (int jSepTmp = 0; jSepTmp < miSepPosLearn.Length; jSepTmp++)
          {
            if (iSys > miSepPosLearn[jSepTmp]) iSys -= 1;
          }
          break;
        case gM.nSysType.Tut:
          for (int jSepTmp = 0; jSepTmp < miSepPosTut.Length; jSepTmp++)
          {
            if (iSys > miSepPosTut[jSepTmp]) iSys -= 1;
          }
          break;
      }

      return iSys + 1;
    }

    /// <summary>
    /// Adds one row per separator before the system: system 7 gives 6 + 2 = list index 8.
    /// </summary>
    public static int ListIndexOfSys(gM.nSysType veSysType, int viISys)
    {
      int pListIndexOfSys = viISys - 1;

      switch (veSysType)
      {
        case gM.nSysType.Learn:
          for (int jSepTmp = 0; jSepTmp < miSepPosLearn.Length; jSepTmp++)
          {
            if (viISys > miSepPosLearn[jSepTmp]) pListIndexOfSys += 1;
          }
          break;
        case gM.nSysType.Tut:
          for (int jSepTmp = 0; jSepTmp < miSepPosTut.Length; jSepTmp++)
          {
            if (viISys > miSepPosTut[jSepTmp]) pListIndexOfSys += 1;
          }
          break;
      }

      return pListIndexOfSys;
    }
  }
}
