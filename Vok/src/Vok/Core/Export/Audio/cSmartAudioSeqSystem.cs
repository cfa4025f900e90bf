/*
 * Holds four sequence sets: word and phrase, each starting with either language. It also holds the
 * two language labels and the UI that the elements use for their display text. Save and Load
 * stream the four sets in the fixed order Wrd1, Wrd2, Phr1, Phr2. Initialize must set mUI before
 * any element's ToText can produce text, and Deinitialize clears it again.
 */
using System;

namespace Vok.Core.Export.Audio;

public class cSmartAudioSeqSystem {
 protected internal cSmartAudioSeqs mSeqsWrd1, mSeqsWrd2, mSeqsPhr1, mSeqsPhr2;
 internal string msLang1, msLang2;
 internal cUI mUI = null;

 // - constructors
 internal cSmartAudioSeqSystem() : this(true) {}

 /// <summary>
 /// With false the four set fields stay null. Callers passing false must assign them before Save,
 /// Load or SetPrefs, which dereference all four.
 /// </summary>
 protected cSmartAudioSeqSystem(bool vbCreateSeqs) : base() {
  msLang1 = gV.DataStr(1);
  msLang2 = gV.DataStr(2);
  if (vbCreateSeqs) {
   mSeqsWrd1 = new cSmartAudioSeqs(this, cSmartAudioSeqs.nType.Wrd1);
   mSeqsWrd2 = new cSmartAudioSeqs(this, cSmartAudioSeqs.nType.Wrd2);
   mSeqsPhr1 = new cSmartAudioSeqs(this, cSmartAudioSeqs.nType.Phr1);
   mSeqsPhr2 = new cSmartAudioSeqs(this, cSmartAudioSeqs.nType.Phr2);
  }
 }

 protected internal virtual void Initialize(string vsLang1, string vsLang2, cUI vUI) {
  msLang1 = vsLang1;
  msLang2 = vsLang2;
  mUI = vUI;
 }

 internal void Deinitialize() {
  mUI = null;
 }

 /// <summary>
 /// Combines this level's 30000 with the child level's requirement through gV.MaxInt. The result is
 /// the first integer written by Save.
 /// </summary>
 internal static int miREQ_VERSION = gV.MaxInt(new int[]{30000, cSmartAudioSeqs.miREQ_VERSION});

 internal void Save(cDataWriter vDwr) {
  try {
   vDwr.Write(miREQ_VERSION);
   vDwr.Write(40143); // iVER2
   mSeqsWrd1.Save(vDwr);
   mSeqsWrd2.Save(vDwr);
   mSeqsPhr1.Save(vDwr);
   mSeqsPhr2.Save(vDwr);
  }
  catch (Exception e){gM.ErrorMsg(gM.nErrorLevel.High, e);}
 }

 internal void Load(gM.nVersion veVersion, cDataReader vDrd, cUI vUI) {
  try {
   int iVer1 = vDrd.ReadInt32();
   // The second stored integer is read only to advance the stream.
   vDrd.ReadInt32();
   // A stream whose first integer exceeds 40143 is not parsed. VersionError is raised and all four
   // sets fall back to defaults.
   if (40143 < iVer1) {
    vUI.VersionError("", iVer1);
    SetPrefs(); return;
   }
   mSeqsWrd1.Load(veVersion, vDrd);
   mSeqsWrd2.Load(veVersion, vDrd);
   mSeqsPhr1.Load(veVersion, vDrd);
   mSeqsPhr2.Load(veVersion, vDrd);
  }
  catch (Exception e) {gM.ErrorMsgDev(e); SetPrefs();}
 }

 internal void SetPrefs() {
  mSeqsWrd1.SetPrefs();
  mSeqsWrd2.SetPrefs();
  mSeqsPhr1.SetPrefs();
  mSeqsPhr2.SetPrefs();
 }
}
