
/*
 * Abstract UI layer over a sequence set. The concrete class supplies the combo, the list and the
 * current selection. Load refills the combo after the data is replaced. KeyDown routes a
 * value-change key to the selected element and repaints it only when the value really moved.
 */
namespace Vok.Core.Export.Audio;

public abstract class cSmartAudioSeqsUI : cSmartAudioSeqs {
 protected internal abstract void FillCbo();
 protected abstract void FillLst(cSmartAudioSeq vSeq);
 protected internal abstract cSmartAudioSeq SelectedSeq(bool vbReturnStandardIfEmpty = false);
 protected internal abstract cSmartAudioSeqElem SelectedSeqElem { get; }
 protected internal abstract void RefreshSelectedSeqElem();
 protected internal abstract void DisposeLst();

 // - constructors
 protected internal cSmartAudioSeqsUI(cSmartAudioSeqSystem vParentSeqSystem, nType veType) : base(vParentSeqSystem, veType) {}

 // -- save & load
 protected internal override void Load(gM.nVersion veVersion, cDataReader vDrd) {
  base.Load(veVersion, vDrd);
  FillCbo();
 }
 // - functions
 public void FillLstWithSelectedSeq() {FillLst(SelectedSeq());}

 /// <summary>
 /// Returns false when nothing is selected. Otherwise it returns true for any change kind except
 /// None, even when ChangeValue left the value unchanged, such as at the maximum.
 /// </summary>
 internal bool KeyDown(cSmartAudioSeqElem.nChangeValue veChangeValue) {
  cSmartAudioSeq Seq = SelectedSeq();
  cSmartAudioSeqElem Elem = SelectedSeqElem;
  if (Seq == null || Elem == null) return false;

  if (Elem.ChangeValue(veChangeValue)) {RefreshSelectedSeqElem();}

  return (veChangeValue != cSmartAudioSeqElem.nChangeValue.None);
 }
}
