/*
 * Variant of the sequence system that does not create its own sets. SeqsUI casts each stored set
 * to cSmartAudioSeqsUI, and Initialize fills every combo only after the base has stored the UI.
 */
namespace Vok.Core.Export.Audio;

public class cSmartAudioSeqSystemUI : cSmartAudioSeqSystem {
 internal cSmartAudioSeqsUI SeqsUI(cSmartAudioSeqs.nType veType) {
  switch (veType) {
  // Explicit casts: a plain cSmartAudioSeqs in a field throws InvalidCastException, and a null
  // field yields null, which FillCbos then dereferences.
  case cSmartAudioSeqs.nType.Wrd1: return (cSmartAudioSeqsUI)mSeqsWrd1;
  case cSmartAudioSeqs.nType.Wrd2: return (cSmartAudioSeqsUI)mSeqsWrd2;
  case cSmartAudioSeqs.nType.Phr1: return (cSmartAudioSeqsUI)mSeqsPhr1;
  case cSmartAudioSeqs.nType.Phr2: return (cSmartAudioSeqsUI)mSeqsPhr2;
  default:
   gM.UnexpectedCase();
   return null;
  }
 }

 // - constructors
 protected internal cSmartAudioSeqSystemUI() : base(false) {}

 protected internal override void Initialize(string vsLang1, string vsLang2, cUI vUI) {
  base.Initialize(vsLang1, vsLang2, vUI);
  FillCbos();
 }

 // - functions
 internal void FillCbos() {
  SeqsUI(cSmartAudioSeqs.nType.Wrd1).FillCbo();
  SeqsUI(cSmartAudioSeqs.nType.Wrd2).FillCbo();
  SeqsUI(cSmartAudioSeqs.nType.Phr1).FillCbo();
  SeqsUI(cSmartAudioSeqs.nType.Phr2).FillCbo();
 }
}
