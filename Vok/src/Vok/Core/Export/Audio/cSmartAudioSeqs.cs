/*
 * Keeps the ordered list of sequences for one word or phrase set, together with two flags taken
 * from its nType. The constructor derives the flags and builds seven default sequences. Load later
 * overwrites the flags and the list from the stream, and Save writes them in the same order.
 * StandardSeq finds the default entry in whichever list is current.
 */
using System;
using System.Collections.Generic;
namespace Vok.Core.Export.Audio;

public class cSmartAudioSeqs {
 /// <summary>
 /// Capacity hint matching the seven entries SetPrefs adds.
 /// </summary>
 const int miN_SEQ_PREF = 7;
 internal readonly cSmartAudioSeqSystem mParentSeqSystem;
 internal bool mbStartsWithLang1;
 internal bool mbForPhr;
 protected internal List<cSmartAudioSeq> mSeqs;

 // - constructors
 internal cSmartAudioSeqs(cSmartAudioSeqSystem vParentSeqSystem, nType veType) : base() {
  mParentSeqSystem = vParentSeqSystem;
  mbStartsWithLang1 = (veType == nType.Wrd1 || veType == nType.Phr1);
  mbForPhr = (veType == nType.Phr1 || veType == nType.Phr2);
  SetPrefs();
 }

 /// <summary>
 /// Replaces the list outright. Each default pattern begins with "1" when the set starts with
 /// language 1 and with "2" otherwise. The second entry in either branch is the one built with
 /// true.
 /// </summary>
 internal void SetPrefs() {
  mSeqs = new List<cSmartAudioSeq>(miN_SEQ_PREF);

  if (mbStartsWithLang1) {
   mSeqs.Add(new cSmartAudioSeq(this, "1", false));
   mSeqs.Add(new cSmartAudioSeq(this, "12", true));
   mSeqs.Add(new cSmartAudioSeq(this, "11", false));
   mSeqs.Add(new cSmartAudioSeq(this, "122", false));
   mSeqs.Add(new cSmartAudioSeq(this, "121", false));
   mSeqs.Add(new cSmartAudioSeq(this, "112", false));
   mSeqs.Add(new cSmartAudioSeq(this, "111", false));
  } else {
   mSeqs.Add(new cSmartAudioSeq(this, "2", false));
   mSeqs.Add(new cSmartAudioSeq(this, "21", true));
   mSeqs.Add(new cSmartAudioSeq(this, "22", false));
   mSeqs.Add(new cSmartAudioSeq(this, "211", false));
   mSeqs.Add(new cSmartAudioSeq(this, "212", false));
   mSeqs.Add(new cSmartAudioSeq(this, "221", false));
   mSeqs.Add(new cSmartAudioSeq(this, "222", false));
  }
 }

 internal static int miREQ_VERSION = gV.MaxInt(new int[]{30000, cSmartAudioSeq.miREQ_VERSION});

 public enum nType {Wrd1 = 0, Wrd2 = 1, Phr1 = 2, Phr2 = 3}

 // - fill & clear
 protected internal virtual void Load(gM.nVersion veVersion, cDataReader vDrd) {
  mbStartsWithLang1 = vDrd.ReadBool();
  mbForPhr = vDrd.ReadBool();
  // The count comes from the stream. A negative value makes the List constructor throw
  // ArgumentOutOfRangeException.
  int iNSeq = vDrd.ReadInt32();
  mSeqs = new List<cSmartAudioSeq>(iNSeq);
  for (int iSeq = 0; iSeq < iNSeq; iSeq++) {
   mSeqs.Add(new cSmartAudioSeq(veVersion, this, vDrd));
  }
 }

 internal void Save(cDataWriter vDwr) {
  try {
   vDwr.Write(mbStartsWithLang1);
   vDwr.Write(mbForPhr);
   vDwr.Write(mSeqs.Count);
   foreach(cSmartAudioSeq SmartAudioSeq in mSeqs) {
    SmartAudioSeq.Save(vDwr);
   }
  }
  catch (Exception e) {gM.ErrorMsg(gM.nErrorLevel.High, e);}
 }

 // - functions
 protected internal cSmartAudioSeq StandardSeq {
  // Returns the first entry with mbIsStandard, or null if none has it, including when the list is
  // empty.
  get {
   foreach(cSmartAudioSeq Seq in mSeqs) {
    if (Seq.mbIsStandard) return Seq;
   }
   return null;
  }
 }
}
