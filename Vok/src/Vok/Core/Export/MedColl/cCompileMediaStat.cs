using System;

namespace Vok.Core.Export.MedColl {

  /// <summary>
  /// Progress of compiling a media collection: the position within the selected entries and the
  /// time since the start, handed to the status display on each Refresh.
  /// </summary>
  public class cCompileMediaStat {

    public delegate void ShowStat(cCompileMediaStat vStat);

    private ShowStat mdelShowStat;
    private DateTime mtStart;

    internal int miSelectionCount;
    internal int miSelectionPos;

    internal cCompileMediaStat(ShowStat vdelShowStat) {
      mdelShowStat = vdelShowStat;
      Clear();
    }

    internal void Clear() {
      miSelectionCount = 0;
      miSelectionPos = 0;
      mtStart = DateTime.Now;
    }

    internal void StartNow() {
      mtStart = DateTime.Now;
    }

    internal void Refresh() {
      if (mdelShowStat != null) {
        mdelShowStat.Invoke(this);
      }
    }

    /// <summary>
    /// The progress for the status display: position / count (when counted) and the time since
    /// the start, e.g. "120 / 800   0:42".
    /// </summary>
    public string Caption(cUI vUI) {
      TimeSpan tElapsed = DateTime.Now - mtStart;
      string sTime = gV.CultStr((int)tElapsed.TotalMinutes) + ":" + gV.DataStrDigits(tElapsed.Seconds, 2, true);
      if (miSelectionCount <= 0) {
        return sTime;
      }
      return gV.CultStr(miSelectionPos) + " / " + gV.CultStr(miSelectionCount) + "   " + sTime;
    }

    internal void Dispose() {
      mdelShowStat = null;
    }
  }
}
