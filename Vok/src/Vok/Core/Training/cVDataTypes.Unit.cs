using Vok.Core.VF;
using Vok.Core.Access;

namespace Vok.Core.VEntry {
  /// <summary>
  /// The unit dialog's part of cVDataTypes: the data kinds of the selected entries and the content
  /// blocks (gM.nContBlock) that they allow.
  /// </summary>
  public partial class cVDataTypes {
    /// <summary>
    /// Indexed by gM.nContBlock: true where the selected entries hold data for that block.
    /// </summary>
    internal bool[] mbHasContBlock = new bool[(int)gM.nContBlock.FormAndGap + 1];
    internal bool mbSuggestStyleSens;

    /// <summary>
    /// Collects the data kinds over the entries that the act's filter selects, then works out
    /// which content blocks can be offered: words and sentences need normal or form lines, forms
    /// are form lines of the word block, gaps are gaps of the sentence block.
    /// </summary>
    internal void Calc(cVF vVF, cAct vAct, gM.nTT veTrainType, cShow vShow) {
      cSelection oSel = new cSelection();
      oSel.GetFromFilter(vVF, vAct);
      foreach (cSelection.cItem oItem in oSel.mItems) {
        cVoc oVoc = vVF.VocOfID(oItem.miVocID);
        if (oVoc != null) { cVData.CalcDataTypes(this, oVoc.VEntry(1), oVoc.VEntry(2)); }
      }
      mbHasContBlock[(int)gM.nContBlock.Wrd] = mbHasWrdNF;
      mbHasContBlock[(int)gM.nContBlock.Phr] = mbHasPhrNF;
      mbHasContBlock[(int)gM.nContBlock.WrdAndPhr] = mbHasWrdNF && mbHasPhrNF;
      mbHasContBlock[(int)gM.nContBlock.Form] = mbHasWrdF;
      mbHasContBlock[(int)gM.nContBlock.Gap] = mbHasPhrGap;
      mbHasContBlock[(int)gM.nContBlock.FormAndGap] = mbHasWrdF && mbHasPhrGap;
    }

    /// <summary>
    /// A block that the data does not allow is replaced by the first one that it allows, in enum
    /// order; with no allowed block the given one stays.
    /// </summary>
    internal gM.nContBlock ValidContBlock(gM.nContBlock veContBlock) {
      if (veContBlock >= 0 && (int)veContBlock < mbHasContBlock.Length && mbHasContBlock[(int)veContBlock]) { return veContBlock; }
      for (int i = 0; i < mbHasContBlock.Length; i++) {
        if (mbHasContBlock[i]) { return (gM.nContBlock)i; }
      }
      return veContBlock;
    }
  }
}
