using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.Core.Settings;
using Xunit;

namespace Vok.Tests
{
  /// <summary>
  /// Runs the audio part as the program joins it: cFormsWin.Main hands cOSWin, cDataWin and
  /// cAudioVideoWin to gM.Initialize (see ProgramStart). The queue's timers are Windows Forms
  /// timers, so each test pumps messages on its own thread.
  /// </summary>
  [Collection("gM")]
  public class AudioVideoWinTests : IDisposable
  {
    private List<string> msFiles = new List<string>();

    public void Dispose()
    {
      foreach (string sPth in msFiles) { File.Delete(sPth); }
    }

    /// <summary>
    /// A plain WAV goes to the file player, or with vbUseDirectX to the DirectX player; either way
    /// the second clip starts only when the first has ended, and the queue is done after both.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AudioQueuePlaysTwoClipsInTurn(bool vbUseDirectX)
    {
      string sFirst = WriteSilentWav(0.3), sSecond = WriteSilentWav(0.6);
      cAudioQueue oQueue = gM.AudioVideo.CreateNewAudioQueue(cAudioQueue.nPlaybackMode.Normal);
      List<double> ldDurations = new List<double>();

      DateTime tStart = DateTime.Now;
      oQueue.AddFile(sFirst, false, 0f, vbUseDirectX, null);
      oQueue.AddFile(sSecond, true, 0f, vbUseDirectX, null);
      PumpUntil(() =>
      {
        double dDuration = Math.Round(oQueue.Duration, 2);
        if (dDuration > 0 && (ldDurations.Count == 0 || ldDurations[ldDurations.Count - 1] != dDuration)) { ldDurations.Add(dDuration); }
        return oQueue.Done;
      });

      Assert.True(oQueue.Done);
      Assert.Equal(new[] { 0.3, 0.6 }, ldDurations);
      Assert.True(DateTime.Now.Subtract(tStart).TotalSeconds >= 0.9);
    }

    /// <summary>
    /// Playing a part always takes the DirectX player, which seeks to the start (1 s) and is
    /// stopped at the stop position (1.4 s), long before the file's end (3 s).
    /// </summary>
    [Fact]
    public void AudioQueuePlaysOnlyThePartOfAClip()
    {
      string sClip = WriteSilentWav(3);
      cAudioQueue oQueue = gM.AudioVideo.CreateNewAudioQueue(cAudioQueue.nPlaybackMode.Normal);

      DateTime tStart = DateTime.Now;
      oQueue.AddFile(sClip, true, 0f, false, null, "", 1000, 1400);
      PumpUntil(() => oQueue.Done);
      double dElapsed = DateTime.Now.Subtract(tStart).TotalSeconds;

      Assert.True(oQueue.Done);
      Assert.InRange(dElapsed, 0.4, 1.0);
    }

    /// <summary>
    /// The recording reads the capture buffer chunk by chunk until the maximum length is reached,
    /// then writes the WAV header for what it stored (through cDataWin's binary writer).
    /// </summary>
    [Fact]
    public void RecordingStopsAtItsMaximumLengthAndLeavesAWavFile()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokRec_" + Guid.NewGuid().ToString("N") + ".wav");
      msFiles.Add(sPth);
      cWavRecording oRec = gM.AudioVideo.CreateWavRecording(new cWavRecording.cCreateArgs(sPth, null));

      oRec.StartRecordingInMedia(new cWinOptMediaOpt(), 0.5);
      Assert.Equal(cWavRecording.nStatus.Recording, oRec.Status);
      PumpUntil(() => oRec.Status != cWavRecording.nStatus.Recording);

      Assert.Equal(cWavRecording.nStatus.Done, oRec.Status);
      cWavFile oWav = new cWavFile(sPth, false, null, false);
      Assert.True(oWav.IsHeaderValid);
      Assert.InRange(oWav.Duration, 0.5, 1.0);
      Assert.Equal(oRec.RecordedSeconds, oWav.Duration, 3);
      oWav.Close(); oWav.Dispose(true);
    }

    /// <summary>
    /// The noise measurement before the first spoken answer waits for its 3-second recording,
    /// whose Forms timer ticks only while the wait pumps (cOSWin.DoEvents, BackgroundTask), and
    /// then reports success. Bounded: after 15 s the wait's pointer hook throws, which ends the
    /// measurement as failed.
    /// </summary>
    [Fact]
    public void NoiseMeasurementEndsAfterItsRecording()
    {
      GUI.Win.cSessionWin oSession = new GUI.Win.cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new GUI.Win.cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      oSession.User = new Core.User.cUser(gM.mInstallInfo);
      DateTime tEnd = DateTime.Now.AddSeconds(15);
      oSession.mdelSetMousePointerRecording = () => { if (DateTime.Now > tEnd) { throw new TimeoutException(); } };
      List<string> lsTitles = new List<string>();
      System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 200 };
      oTimer.Tick += (s, e) =>
      {
        foreach (Form oForm in new List<Form>(Application.OpenForms.Cast<Form>()))
        {
          if (oForm.Modal) { lsTitles.Add(oForm.Text); oForm.Close(); }
        }
      };
      oTimer.Start();

      float fNoise = cWavRecording.RecordNoise(oSession, 0f, "", true);
      oTimer.Stop();

      Assert.Equal(new[] { "Rauschpegel messen", "Messung erfolgreich!" }, lsTitles);
      Assert.True(fNoise > 0);
    }

    private static void PumpUntil(Func<bool> vdelDone)
    {
      DateTime tEnd = DateTime.Now.AddSeconds(10);
      while (!vdelDone() && DateTime.Now < tEnd)
      {
        Application.DoEvents();
        Thread.Sleep(5);
      }
    }

    /// <summary>
    /// 8 kHz, 8 bit, mono PCM; 128 is silence.
    /// </summary>
    private string WriteSilentWav(double vdSeconds)
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokAudio_" + Guid.NewGuid().ToString("N") + ".wav");
      int iBytes = (int)(vdSeconds * 8000);
      using (BinaryWriter oBwr = new BinaryWriter(File.Create(sPth)))
      {
        oBwr.Write("RIFF".ToCharArray()); oBwr.Write(36 + iBytes); oBwr.Write("WAVE".ToCharArray());
        oBwr.Write("fmt ".ToCharArray()); oBwr.Write(16); oBwr.Write((short)1); oBwr.Write((short)1);
        oBwr.Write(8000); oBwr.Write(8000); oBwr.Write((short)1); oBwr.Write((short)8);
        oBwr.Write("data".ToCharArray()); oBwr.Write(iBytes);
        for (int i = 0; i < iBytes; i++) { oBwr.Write((byte)128); }
      }
      msFiles.Add(sPth);
      return sPth;
    }
  }
}
