/*
 * Defines one step of an audio sequence: a language playback or a pause, with its on/off flag,
 * value and language. Values are persisted, while the allowed range and step sizes are derived
 * from the type and never stored. The two constructors differ in where the values come from. One
 * reads stored values from a stream and keeps them. The other takes a type and applies the
 * defaults for it. ChangeValue is the only path here that edits the value, and ToText renders it
 * for display through the UI reached via the parent chain.
 */
using System;

namespace Vok.Core.Export.Audio;

public class cSmartAudioSeqElem {
 /// <summary>
 /// Feeds into the version requirement computed one level up in cSmartAudioSeqs.
 /// </summary>
 internal const int miREQ_VERSION = 30000;
 internal readonly cSmartAudioSeq mParentSeq;
 internal nType meType;
 public bool mbUsed;
 internal float mfValue;
 internal int miLang;

 /// <summary>
 /// Set only by SetMinMaxStep from meType. For nType.Unknown all four stay 0, so ChangeValue can
 /// only ever produce 0.
 /// </summary>
 float mfLargeStep, mfSmallStep, mfMinValue, mfMaxValue;

 // - constructors
 internal cSmartAudioSeqElem(gM.nVersion veVersion, cSmartAudioSeq vParentSeq, cDataReader vDrd) {
  mParentSeq = vParentSeq;
  Load(veVersion, vDrd);
  // The range must be rebuilt after Load because it is derived from meType and is not part of the
  // stream.
  SetMinMaxStep();
 }

 internal cSmartAudioSeqElem(cSmartAudioSeq vParentSeq, nType veType, int viLang) {
  mParentSeq = vParentSeq;
  meType = veType;
  miLang = viLang;
  // SetPrefs runs before SetMinMaxStep, but the two are independent: neither reads what the other
  // writes.
  SetPrefs();
  SetMinMaxStep();
 }

 // - fill & clear
 internal void Save(cDataWriter vDwr) {
  try {
   // The field order must match Load exactly: type as int, used flag, value, language.
   vDwr.Write((int)meType);
   vDwr.Write(mbUsed);
   vDwr.Write(mfValue);
   vDwr.Write(miLang);
  }
  catch (Exception e) {gM.ErrorMsg(gM.nErrorLevel.High, e);}
 }

 /// <summary>
 /// veVersion is accepted but not consulted; every stored version is read with the same layout.
 /// </summary>
 void Load(gM.nVersion veVersion, cDataReader vDrd) {
  meType = (nType)vDrd.ReadInt32();
  mbUsed = vDrd.ReadBool();
  mfValue = vDrd.ReadSingle();
  miLang = vDrd.ReadInt32();
 }

 internal void SetPrefs() {
  switch (meType) {
  // Language steps are on at full value 1, which ToText shows as volume 100.
  case nType.Lang1: case nType.Lang2: mbUsed = true; mfValue = 1; break;
  case nType.PauseMid: mbUsed = true; mfValue = 1; break;
  case nType.PauseEnd: mbUsed = true; mfValue = 1.5f; break;
  case nType.SilencePre: case nType.SilencePost: mbUsed = false; mfValue = 1; break;
  }
 }

 void SetMinMaxStep() {
  switch (meType) {
  case nType.Lang1: case nType.Lang2:
   mfMinValue = 0;
   mfMaxValue = 1;
   mfSmallStep = 0.1f;
   mfLargeStep = 0.5f;
   break;

  case nType.PauseMid:
   mfMinValue = 0;
   mfMaxValue = 10;
   mfSmallStep = 0.1f;
   mfLargeStep = 1;
   break;

  case nType.PauseEnd:
   mfMinValue = 0;
   mfMaxValue = 20;
   mfSmallStep = 0.1f;
   mfLargeStep = 1;
   break;

  case nType.SilencePre: case nType.SilencePost:
   mfMinValue = 0;
   mfMaxValue = 3;
   mfSmallStep = 0.1f;
   mfLargeStep = 0.5f;
   break;
  }
 }

 // - functions
 public override string ToString() {
  return ToText(true);
 }

 internal string ToText(bool vbLeadingSpace) {
  cUI UI = mParentSeq.mParentSeqs.mParentSeqSystem.mUI;
  if (UI == null) {gM.UnexpectedCase(); return "";}
  // Two spaces of indent when requested. PauseMid also gets a trailing run of 36 dashes in that
  // mode, visually closing a block.
  string sLeadingChars = vbLeadingSpace ? "  " : "";
  switch (meType) {
  case nType.SilencePre: return sLeadingChars + gV.Tx(UI.Res(5487, "Pause zum Vorüberlegen: ~1x Sprechdauer"), new string[] {gV.CultStr(mfValue)});  
  // The text for the volume argument is mfValue * 100 with 0 decimals, so 0.8 displays as 80. The
  // phrase wording is chosen when the owning set has mbForPhr.
  case nType.Lang1: return sLeadingChars + (!mParentSeq.mParentSeqs.mbForPhr ?
    gV.Tx(UI.Res(5489, "~1-V+n{{keywords}} (Lautstärke ~2%)"), new string[] {
     mParentSeq.mParentSeqs.mParentSeqSystem.msLang1,
     gV.CultStr(mfValue * 100, 0)}) :
    gV.Tx(UI.Res(5488, "~1-Satz (Lautstärke ~2%)"), new string[] {
     mParentSeq.mParentSeqs.mParentSeqSystem.msLang1,
     gV.CultStr(mfValue * 100, 0)}));
  case nType.Lang2: return sLeadingChars + (!mParentSeq.mParentSeqs.mbForPhr ?
    gV.Tx(UI.Res(5491, "~1-V+n{{keywords}} (Lautstärke ~2%)"), new string[] {
     mParentSeq.mParentSeqs.mParentSeqSystem.msLang2,
     gV.CultStr(mfValue * 100, 0)}) :
    gV.Tx(UI.Res(5490, "~1-Satz (Lautstärke ~2%)"), new string[] {
     mParentSeq.mParentSeqs.mParentSeqSystem.msLang2,
     gV.CultStr(mfValue * 100, 0)}));
  case nType.SilencePost: return sLeadingChars + gV.Tx(UI.Res(5492, "Pause zum Nachsprechen: ~1x Sprechdauer"), new string[] {gV.CultStr(mfValue)});
  case nType.PauseMid: return sLeadingChars + gV.Tx(UI.Res(5494, "Pause: ~1 Sek."), new string[] {gV.CultStr(mfValue)}) + (vbLeadingSpace ? " " + new string('-', 36) : "");
  case nType.PauseEnd: return sLeadingChars + gV.Tx(UI.Res(5495, "Pause vor nächstem Eintrag: ~1 Sekunden"), new string[] {gV.CultStr(mfValue)});
  default:
   return "";
  }
 }

 /// <summary>
 /// Language steps cannot be deselected. Every other type, Unknown included, can.
 /// </summary>
 internal bool CanBeUnSelected() {
  switch (meType) {
  case nType.Lang1: case nType.Lang2:
   return false;
  default:
   return true;
  }
 }

 public enum nChangeValue {None, AddSmallStep, SubSmallStep, AddLargeStep, SubLargeStep, SetMinimum, SetMaximum}

 /// <summary>
 /// Example for PauseEnd at 1.5 (range 0–20): AddSmallStep gives 1.6 and returns true. At 20,
 /// AddLargeStep gives 21, which passes through gV.MinMaxSng with 0 and 20. It returns false if the
 /// result equals the old 20.
 /// </summary>
 internal bool ChangeValue(nChangeValue veChangeValue) {
  float fNoldValue = mfValue;
  switch (veChangeValue) {
  case nChangeValue.AddSmallStep: mfValue += mfSmallStep; break;
  case nChangeValue.SubSmallStep: mfValue -= mfSmallStep; break;
  case nChangeValue.AddLargeStep: mfValue += mfLargeStep; break;
  case nChangeValue.SubLargeStep: mfValue -= mfLargeStep; break;
  case nChangeValue.SetMinimum: mfValue = mfMinValue; break;
  case nChangeValue.SetMaximum: mfValue = mfMaxValue; break;
  case nChangeValue.None: return false;
  default: gM.UnexpectedCase(); return false;
  }
  mfValue = gV.MinMaxSng(mfValue, mfMinValue, mfMaxValue);
  // Rounding to 4 places absorbs float drift from repeated 0.1 steps, so the comparison with the
  // old value sees real changes only.
  mfValue = (float)Math.Round(mfValue, 4);
  return mfValue != fNoldValue;
 }

 internal enum nType {Unknown = -1, Lang1 = 1, Lang2 = 2, PauseMid = 3, PauseEnd = 4, SilencePre = 5, SilencePost = 6}
}
