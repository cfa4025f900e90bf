namespace Vok.Core.VEntry {
  /// <summary>
  /// Which kinds of data the entries hold, split into the word block (Wrd) and the phrase block
  /// (Phr): normal lines (N), form lines (F), gaps, phonetic media, and the infinitive addition.
  /// cVData.CalcDataTypes only ever sets a flag, so one instance can collect over many entries.
  /// </summary>
  public partial class cVDataTypes {
    internal bool mbHasWrdN;
    internal bool mbHasWrdF;
    internal bool mbHasWrdGap;
    internal bool mbHasWrdMedPho;
    internal bool mbHasPhrN;
    internal bool mbHasPhrF;
    internal bool mbHasPhrGap;
    internal bool mbHasPhrMedPho;
    internal bool mbHasAddInf;

    internal bool mbHasWrdNF { get { return mbHasWrdN || mbHasWrdF; } }
    internal bool mbHasPhrNF { get { return mbHasPhrN || mbHasPhrF; } }
  }
}
