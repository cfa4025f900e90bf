/*
 * Carries progress and statistics of a background audio export. Refresh hands the whole object to
 * BackgroundWorker.ReportProgress as user state.
 */
using System;
using System.ComponentModel;
using Vok.Core.Training.Sys;

namespace Vok.Core.Export.Audio;

public class cSmartAudioStatus {
 internal readonly BackgroundWorker mbgwSmartAudio;
 public double mdProgress;
 public string msDiry, msFile, msEntry;
 public double mdOutputWavFileDuration_sec;
 public long mlOutputWavFileLength, mlOutputMP3FileLength;
 public double mdTotalDuration_sec;
 public long mlTotalWavFileLength, mlTotalMP3FileLength;
 internal int miNAbfWrd, miNAbfPhr, miNAbfWrdSkip, miNAbfPhrSkip;
 public string msTask;
 internal cGraphState mGraphState = new cGraphState();

 // - constructors
 internal cSmartAudioStatus(BackgroundWorker vbgwSmartAudio) {
  mbgwSmartAudio = vbgwSmartAudio;
 }

 internal void Dispose() {
  // Disposes the owned graph state; the BackgroundWorker is not disposed here.
  mGraphState.Dispose();
 }

 // - functions
 internal void Refresh() {
  if (mbgwSmartAudio != null) {
   // Convert.ToInt32 rounds half to even, so a progress of 42.5 reports 42. ReportProgress throws
   // InvalidOperationException if the worker does not allow progress reports.
   mbgwSmartAudio.ReportProgress(Convert.ToInt32(mdProgress), this);
  }
 }

 /// <summary>
 /// Picks the combined note when both skip counts are positive, then the word or phrase note alone,
 /// otherwise "". Example: 3 words skipped of 50 with no phrases skipped gives the word note with 3
 /// and 50.
 /// </summary>
 public string SkipInfo(cUI vUI) {
  if (miNAbfWrdSkip > 0 && miNAbfPhrSkip > 0)
   return gV.Tx(vUI.Res(5477, "Hinweis: ~1 von ~2 V+n{{keywords}} und ~3 von ~4 Sätzen sind unvertont und konnten daher nicht verwendet werden."), new string[] {
    gV.CultStr(miNAbfWrdSkip, true),
    gV.CultStr(miNAbfWrd, true),
    gV.CultStr(miNAbfPhrSkip, true),
    gV.CultStr(miNAbfPhr, true)});

  if (miNAbfWrdSkip > 0)
   return gV.Tx(vUI.Res(5478, "Hinweis: ~1 von ~2 V+n{{keywords}} sind unvertont und konnten daher nicht verwendet werden."), new string[] {
    gV.CultStr(miNAbfWrdSkip, true),
    gV.CultStr(miNAbfWrd, true)});

  if (miNAbfPhrSkip > 0)
   return gV.Tx(vUI.Res(5479, "Hinweis: ~1 von ~2 Sätzen sind unvertont und konnten daher nicht verwendet werden."), new string[] {
    gV.CultStr(miNAbfPhrSkip, true),
    gV.CultStr(miNAbfPhr, true)});

  return "";
 }
}
