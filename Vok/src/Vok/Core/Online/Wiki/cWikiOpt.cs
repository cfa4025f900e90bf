/*
 * Holds two wiki output switches and converts the yes/no text of wiki table cells to bool and
 * back.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.Online.Wiki {
  internal class
cWikiOpt {
    internal bool
  mbUseDefaultStyFInWrd, mbSeparateWrdByPar;
    
    internal
cWikiOpt(bool vbUseDefaultStyFInWrd, bool
  vbSeparateWrdByPar, System.Collections.Generic.Dictionary<string, string> vdicTemplate = null) {
      mbUseDefaultStyFInWrd = vbUseDefaultStyFInWrd;
      mbSeparateWrdByPar = vbSeparateWrdByPar;
    }
    /// <summary>
    /// Trims and upper-cases the cell, then accepts German or English words. ja, wahr, yes, true, 1
    /// and on give true; nein, falsch, no, false, 0 and off give false. Anything else logs an error
    /// for that row and column asking for YES or NO and returns false, e.g. " Wahr " gives true and
    /// "maybe" gives false plus a log line.
    /// </summary>
    internal static bool BlnOfValue(string
  vsValue, cWikiTableRow vRow, cWikiTableCol vCol, cWikiLog vLog, cUI vUI) {
      string
        sUpper = vsValue.Trim().ToUpper()
      ;
      if (sUpper == "YES".ToUpper()) { return true;
      } else if (sUpper == "NO".ToUpper()) { return false;
      } else if (sUpper == "ja".ToUpper() || sUpper ==
        "wahr".ToUpper() || sUpper == "yes".ToUpper() || sUpper ==
        "true".ToUpper() || sUpper == "1" || sUpper == "on".ToUpper()) {
        return true;
      } else if (sUpper == "nein".ToUpper() || sUpper ==
        "falsch".ToUpper() || sUpper == "no".ToUpper() || sUpper ==
        "false".ToUpper() || sUpper == "0" || sUpper == "off".ToUpper()) {
        return false;
      } else {
        vLog.AppendLineInfo(
          cWikiLog.nType.Err, vRow, vCol, gV.Tx(
          vUI.Res(7270, "Unbekannter Wert! Bitte verwenden Sie als Wert entweder '~1'"
          + " oder '~2'.")
        , "YES", "NO"));
        return false;
      }
    }
    /// <summary>
    /// Writes the canonical YES or NO, both of which BlnOfValue reads back unchanged.
    /// </summary>
    internal static string ValueOfBln(bool
  vbBool) { if (vbBool) { return "YES";
      } else { return "NO"; } }
  }
}
