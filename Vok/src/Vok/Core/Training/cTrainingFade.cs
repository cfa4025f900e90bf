/*
 * Runs one timed fade for one content type. The factor goes from 0 to 1 over the duration, or from
 * 1 to 0 when fading out. The picture is invalidated at the start and whenever the factor changes.
 */
using System;
using Vp = Vok.Core.VP;

namespace Vok.Core.Training
{
  internal class cTrainingFade
  {
    internal delegate void InvalidatePic();

    gM.nCT meCT;
    InvalidatePic mdelInvalidatePic;
    float mfDuration, mfFac;
    bool mbFadeOut;
    DateTime mtStart;

    internal cTrainingFade (gM.nCT veCT, InvalidatePic vdelInvalidatePic, float vfDuration, bool vbFadeOut) {
      meCT = veCT;
      mdelInvalidatePic = vdelInvalidatePic;
      mfDuration = vfDuration;
      mbFadeOut = vbFadeOut;
      mtStart = DateTime.Now;
      mfFac = mbFadeOut ? 1 : 0;
      CallInvalidate();
    }
    internal float FadeFac  {get {return mfFac;}}
    internal bool Matches (gM.nCT veCT) {return meCT == veCT;}
    /// <summary>
    /// Returns true once the end value is reached. With a 2 s duration, 0.5 s gives 0.25, or 0.75
    /// when fading out. A missing delegate or a zero duration returns false, so such a fade is
    /// never removed by the tick loop.
    /// </summary>
    internal bool TimerTick() {
      if (mdelInvalidatePic == null  ||  mfDuration <= 0)  return false;
      float fSeconds = (float)(DateTime.Now.Subtract(mtStart).TotalSeconds);
      float fFac = fSeconds >= mfDuration ? 1 : gV.MinMaxSng(fSeconds / mfDuration, 0, 1);
      if (mbFadeOut)  fFac = 1 - fFac;
      if (fFac != mfFac) {
        mfFac = fFac;
        CallInvalidate();
      }
      return mfFac == (mbFadeOut ? 0 : 1);
    }
    private void CallInvalidate() {
      if (mdelInvalidatePic != null)  mdelInvalidatePic();
    }
  }
}
