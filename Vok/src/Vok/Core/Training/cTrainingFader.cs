/*
 * Keeps at most one fade per content type, driven by a timer the subclass provides. Adding a fade
 * enables the timer; each tick advances every fade, drops finished ones and disables the timer
 * once all have finished.
 */
using System.Collections.Generic;

namespace Vok.Core.Training
{
  public abstract class cTrainingFader
  {
    protected abstract bool TimerEnabled {set;}

    List<cTrainingFade> mFades = new List<cTrainingFade>();
    protected cTrainingFader() {}
    internal void Clear() {
      mFades.Clear();
      TimerEnabled = false;
    }
    internal void AddFade (gM.nCT veCT, cTrainingFade.InvalidatePic vdelInvalidatePic, float vfFadeDuration, bool vbFadeOut = false) {
      // Any older fade for the type is removed first, so a zero duration simply cancels it.
      for (int i = mFades.Count - 1; i >= 0; i--)  if (mFades[i].Matches(veCT))  mFades.RemoveAt(i);
      if (vfFadeDuration <= 0)  return;
      mFades.Add (new cTrainingFade(veCT, vdelInvalidatePic, vfFadeDuration, vbFadeOut));
      TimerEnabled = true;
    }
    internal float FadeFacOfPic (gM.nCT veCT) {
      // Without a fade the picture is fully shown, factor 1.
      foreach (cTrainingFade vFade in mFades)  if (vFade.Matches (veCT))  return vFade.FadeFac;
      return 1;
    }
    internal bool Fading_UNUSED {get {return mFades.Count >= 0;}}
    protected void TimerTick() {
      bool bAllFinished = true;
      for (int i = mFades.Count - 1; i >= 0; i--)  if (mFades[i].TimerTick())  mFades.RemoveAt(i);  else bAllFinished = false;
      if (bAllFinished)  TimerEnabled = false;
    }
  }
}
