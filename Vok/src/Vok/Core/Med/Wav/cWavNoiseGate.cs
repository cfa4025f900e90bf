using System;
using System.Linq;
using Vok.Core.UI;

namespace Vok.Core.Med.Wav {
  /// <summary>
  /// Converts noise gate options from milliseconds and amplitude fractions into sample counts and
  /// amplitudes for one sample rate, and checks that they are consistent.
  /// </summary>
  class cWavNoiseGate {
    // If no signal is heard for at least this duration, the recognizer assumes that the signal is off
    // for the next time, and it will settle to this signal state also at the beginning of the next recording.
    // The recognizer cannot recognize the tones exactly otherwise (in case the microphone doesn't provide
    // a 100% clean signal during silence.)
    internal const double mdSETTLING_TIME_MIN_DURATION_sec = 0.07;

    internal short mhOpenHeight         = 0;  // opening threshold
    internal int   miOpenWidth_smp      = 0;  // this minimal duration of the signal needs to be exceeded to start recording
    internal int   miOpenBegin_smp      = 0;  // this is the time back the signal will be recorded if the gate opens
    internal int   miOpenEnd_smp        = 0;
    internal short mhCloseHeight;             // closing threshold
    internal int   miCloseWidth_smp;          // this minimal duration of the signal needs to be underrun to close the gate
    internal int   miCloseBegin_smp;          // and this is the time from which on the signal will be NOT recorded from (this needs to be less than or equal to)
    internal int   miCloseEnd_smp;            // and this is the second range during which the recording is stopped

    // if the program records and NO single value is exceeding the opening treshold for at least
    // this duration then if the closing tresshold is also kept for the same amount of time then 
    // the recording will stop at the END of this duration.
    //
    // this is to avoid waiting for 2 seconds with closed gate and then having to settle the gate
    // for 2 more seconds (close width) after the first TONE ends which will result to probably else
    //.VERY.LONG.recording time.
    internal int   miSettlingTimeMinDuration_smp;

    internal void Clear() {
      mhOpenHeight = 0;
      miOpenWidth_smp = 0;
      miOpenBegin_smp = 0;
      miOpenEnd_smp = 0;
      mhCloseHeight = 0;
      miCloseWidth_smp = 0;
      miCloseBegin_smp = 0;
      miCloseEnd_smp = 0;
      miSettlingTimeMinDuration_smp = 0;
    }
    /// <summary>
    /// Returns 0 on success and -1 on an unsupported bit depth or inconsistent settings. Fields are
    /// cleared first, but on a failed check they keep the values computed before it.
    /// </summary>
    internal int GetFromOpt(cWavCutOpt vOpt, int viSamplesPerSec, short vhBitsPerSample, cUI vUI) {
      Clear();
      int iSampleMax = 0;
      switch (vhBitsPerSample) {
      case 8: iSampleMax = 32767; break;
      case 16: iSampleMax = 32767; break;
      default: gM.UnexpectedCase(""); return -1;
      }
      // The fraction is scaled to the maximum amplitude, e.g. 0.1 * 32767 = 3276.7, which rounds
      // to 3277. Convert.ToInt16 throws OverflowException if the product falls outside the short
      // range.
      this.mhOpenHeight = System.Convert.ToInt16(vOpt.mfGateOpenHeight * iSampleMax);
      // Milliseconds become samples, e.g. 20 ms at 44100 samples/sec gives 882. Convert.ToInt32
      // rounds half to even.
      this.miOpenWidth_smp = System.Convert.ToInt32(vOpt.miGateOpenWidth_ms / 1000.0 * viSamplesPerSec);
      this.miOpenBegin_smp = System.Convert.ToInt32(vOpt.miGateOpenBegin_ms / 1000.0 * viSamplesPerSec);
      this.miOpenEnd_smp = System.Convert.ToInt32(vOpt.miGateOpenEnd_ms / 1000.0 * viSamplesPerSec);
      this.mhCloseHeight = System.Convert.ToInt16(vOpt.mfGateCloseHeight * iSampleMax);
      this.miCloseWidth_smp = System.Convert.ToInt32(vOpt.miGateCloseWidth_ms / 1000.0 * viSamplesPerSec);
      this.miCloseBegin_smp = System.Convert.ToInt32(vOpt.miGateCloseBegin_ms / 1000.0 * viSamplesPerSec);
      this.miCloseEnd_smp = System.Convert.ToInt32(vOpt.miGateCloseEnd_ms / 1000.0 * viSamplesPerSec);
      // For example, 0.07 s at 44100 samples/sec gives 3087 samples.
      this.miSettlingTimeMinDuration_smp = System.Convert.ToInt32(mdSETTLING_TIME_MIN_DURATION_sec * viSamplesPerSec);
      // The close width must be at least the close end, or the close interval could reach past the
      // span that decides the closing.
      if (this.miCloseWidth_smp < this.miCloseEnd_smp) {
        // die Zeitspanne "Schließen bei Unterschreitung ... für ..." darf nicht kleiner sein als "Schließen im Intervall ..."
        vUI.MsgBoxWithProgramTitle(vUI.Res(4232, "Noise Gate: Die Einstellung 'Schließen bei Unterschreitung ... für x ms' darf nicht kleiner sein als die Einstellung 'Schließen im Intervall ... bis y ms'!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return -1;
      }
      // The opening threshold must not lie below the closing threshold.
      if (this.mhOpenHeight < this.mhCloseHeight) {
        vUI.MsgBoxWithProgramTitle(vUI.Res(4233, "Noise Gate: Die Einstellung 'Öffnen bei Überschreitung der Amplitude x' sollte nicht kleiner sein als die Einstellung 'Schließen bei Unterschreitung der Amplitude y'!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return -1;
      }
      return 0;
    }
    /// <summary>
    /// Takes the sample rate and bit depth from the wav file header.
    /// </summary>
    internal int GetFromOpt(cWavCutOpt vOpt, cWavFile vWavFile, cUI vUI) { return this.GetFromOpt(vOpt, vWavFile.miSamplesPerSec, vWavFile.mhBitsPerSample, vUI); }
  }
}
