/*
 * Builds background audio for exported sound by mixing music tracks and layered talk voices into a
 * cWavFile of a requested length and format. Callers set it up with SetMusic and SetTalk or
 * SetTalkNone, then call Start to collect playable music files and create talk providers. After
 * that they call AddSoundTo or CreateSound any number of times, and finally Finish to release the
 * sources. The current music source and its read offset are kept between calls, so consecutive
 * buffers continue the same track instead of restarting it. Talk is handed to
 * cBackgroundSoundProviderTalk instances, each of which keeps its own position.
 */
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Med.Wav;
using Vok.Core.User;
using Vok.Core.VF;
using System;
using System.Collections.Generic;

namespace Vok.Core.Export.Audio;

class cBackgroundSoundProvider {
  bool mbMusic;
  double mdMusicVolume;
  bool mbTalk;
  double mdTalkVolume;
  cUser mUser;
  cSmartAudio.nBackgroundTalkLangs meTalkLangs;
  int miTalkCount;
  List<cMusicFile> mFiles;
  cWavFile mSourceWavFileMusic;
  int miSourceWavFileMusicSampleOffset;
  List<cBackgroundSoundProviderTalk> mTalks;

  /// <summary>
  /// The volume arrives as a percentage and is stored as a fraction, so 40 becomes 0.4. Zero or a
  /// negative value turns music off whatever vbMusic says.
  /// </summary>
  internal void SetMusic(bool vbMusic, double vdVolume_100) {
    mbMusic = vbMusic;
    mdMusicVolume = vdVolume_100 / 100;
    if (mdMusicVolume <= 0) {
      mbMusic = false;
    }
  }

  internal void SetTalkNone() {
    mbTalk = false;
    mdTalkVolume = 0;
    miTalkCount = 0;
    meTalkLangs = cSmartAudio.nBackgroundTalkLangs.Lang1And2;
  }

  /// <summary>
  /// Same percentage handling as SetMusic; viTalkCount is how many talk providers InitializeTalk
  /// tries to create.
  /// </summary>
  internal void SetTalk(bool vbTalk, double vdVolume_100, int viTalkCount, cSmartAudio.nBackgroundTalkLangs veTalkLangs) {
    mbTalk = vbTalk;
    mdTalkVolume = vdVolume_100 / 100;
    if (mdTalkVolume <= 0) {
      mbTalk = false;
    }
    miTalkCount = viTalkCount;
    meTalkLangs = veTalkLangs;
  }

  /// <summary>
  /// Must run before CreateSound, which reads mFiles. mTalks is only created when talk is on, and
  /// CreateSound only touches it in that case.
  /// </summary>
  internal void Start(cVF vVF, cMusic vMusic, cInstallInfo vInstallInfo, cUser vUser) {
    mFiles = new List<cMusicFile>();

    mUser = vUser;

    if (mbMusic) {
      InitializeMusic(vMusic);
    }

    if (mbTalk) {
      InitializeTalk(vVF, vInstallInfo);
    }
  }

  internal void InitializeMusic(cMusic vMusic) {
    // Only enabled Mp3 and Wav files are kept. Unknown and Mid are skipped, and any other format
    // is reported through gM.UnexpectedCase and skipped as well.
    foreach (cMusicFile MusicFile in vMusic.mFiles) {
      if (MusicFile.mbEnabled) {
        switch (MusicFile.meFormat) {
        case cMusicFile.nFormat.Unknown:
          continue;
        case cMusicFile.nFormat.Mid:
          continue;
        case cMusicFile.nFormat.Mp3:
        case cMusicFile.nFormat.Wav:
          break;
        default:
          gM.UnexpectedCase("");
          continue;
        }

        mFiles.Add(MusicFile);
      }
    }

    miSourceWavFileMusicSampleOffset = 0;
  }

  internal void InitializeTalk(cVF vVF, cInstallInfo vInstallInfo) {
    mTalks = new List<cBackgroundSoundProviderTalk>();

    // The loop stops at the first invalid provider, so mTalks can end up shorter than miTalkCount,
    // or even empty.
    for (int i = 1; i <= miTalkCount; i++) {
      cBackgroundSoundProviderTalk Talk = null;

      switch (meTalkLangs) {
      case cSmartAudio.nBackgroundTalkLangs.International:
        Talk = new cBackgroundSoundProviderTalk(cIsoLang.MultipleLanguages, vInstallInfo);
        break;
      case cSmartAudio.nBackgroundTalkLangs.Lang1:
        Talk = new cBackgroundSoundProviderTalk(vVF.Lang(1).IsoLang, vInstallInfo);
        break;
      case cSmartAudio.nBackgroundTalkLangs.Lang2:
        Talk = new cBackgroundSoundProviderTalk(vVF.Lang(2).IsoLang, vInstallInfo);
        break;
      case cSmartAudio.nBackgroundTalkLangs.Lang1And2:
        // With Lang1And2 one of the two languages is tried first. Since 3 - Lang turns 1 into 2
        // and 2 into 1, the other language is the fallback when the first has no audio
        // collections.
        int Lang = gV.RndInt(1, 2);
        Talk = new cBackgroundSoundProviderTalk(vVF.Lang(Lang).IsoLang, vInstallInfo);
        if (!Talk.IsValid) {
          Talk = new cBackgroundSoundProviderTalk(vVF.Lang(3 - Lang).IsoLang, vInstallInfo);
        }
        break;
      default:
        gM.UnexpectedCase("");
        return;
      }

      if (!Talk.IsValid) {
        break;
      }
      mTalks.Add(Talk);
    }
  }

  internal void Finish() {
    DisposeAndKillSourceWavFileMusic();
    miSourceWavFileMusicSampleOffset = 0;
    mUser = null; // Important!
    mFiles = null;

    if (mTalks != null) {
      foreach (cBackgroundSoundProviderTalk Talk in mTalks) {
        Talk.Dispose();
      }
      mTalks.Clear();
      mTalks = null;
    }
  }

  internal void DisposeAndKillSourceWavFileMusic() {
    if (mSourceWavFileMusic != null) {
      mSourceWavFileMusic.Dispose(true);
      mSourceWavFileMusic = null;
    }
    miSourceWavFileMusicSampleOffset = 0;
  }

  /// <summary>
  /// The active music and talk volumes are summed and passed to gV.MinMaxDbl with bounds 0 and 1;
  /// for example, music 0.3 plus talk 0.5 gives 0.8.
  /// </summary>
  internal double BackgroundVolume => gV.MinMaxDbl(((mbMusic) ? mdMusicVolume : 0) + ((mbTalk) ? mdTalkVolume : 0), 0, 1);
  internal bool IsActive => mbMusic || mbTalk;

  internal void AddSoundTo(cWavFile vWavFile, cUI vUI) {
    cWavFile BackgroundWavFile = CreateSound(vWavFile.miNSample, vWavFile, vUI);
    // The original audio is passed with 1 - BackgroundVolume, which is 0.2 in the example above.
    // The generated background is passed with 1, because its levels were already applied in
    // CreateSound.
    vWavFile.MixWith(BackgroundWavFile, 1 - BackgroundVolume, 1, 0, 0, vWavFile.miNSample);
    BackgroundWavFile.Dispose(true);
  }

  internal cWavFile CreateSound(int viNSample, cWavFile vFormatModel, cUI vUI) {
    return CreateSound(viNSample, vFormatModel.miSamplesPerSec, vFormatModel.mhBitsPerSample, vFormatModel.mbStereo, vUI);
  }

  internal cWavFile CreateSound(double vdDuration_s, cWavFile vFormatModel, cUI vUI) {
    // The duration is turned into a sample count, so 2.5 s at 44100 samples per second gives
    // 110250.
    return CreateSound(Convert.ToInt32(vdDuration_s * vFormatModel.miSamplesPerSec), vFormatModel.miSamplesPerSec, vFormatModel.mhBitsPerSample, vFormatModel.mbStereo, vUI);
  }

  cWavFile CreateSound(int viNSample, int viSamplesPerSec, short vhBitsPerSample, bool vbStereo, cUI vUI) {
    cWavFile WavFile = new cWavFile(viNSample, viSamplesPerSec, vhBitsPerSample, vbStereo);

    if (mbMusic && mFiles.Count > 0) {
      int iSourceSampleOffset = 0;
      // iSourceSampleOffset is the write position in the new buffer. The loop fills the buffer
      // from successive tracks until it is full or no usable files remain.
      while (mFiles.Count > 0 && iSourceSampleOffset < WavFile.miNSample) {
        // A new track is needed on the first call, or once the stored read offset has reached the
        // end of the current one.
        if (mSourceWavFileMusic == null || miSourceWavFileMusicSampleOffset >= mSourceWavFileMusic.miSampleMax) {
          DisposeAndKillSourceWavFileMusic();
          // Files whose PCM copy has an unsupported format are removed from mFiles for good, so
          // later calls do not retry them.
          while (mFiles.Count > 0) {
            int Index = gV.RndInt(0, mFiles.Count - 1);
            string sPth = mFiles[Index].PlaybackPthPCM(mUser);
            mSourceWavFileMusic = new cWavFile(sPth, false, vUI, false);
            if (mSourceWavFileMusic.HasSupportedFormat) { break; }
            DisposeAndKillSourceWavFileMusic();
            mFiles.RemoveAt(Index);
          }
          // Every remaining file was rejected, so the rest of the buffer stays as it was created.
          if (mSourceWavFileMusic == null) { break; }
        }

        // Destination factor 0 and source factor mdMusicVolume; the returned offsets advance both
        // the write and read positions.
        cWavFile.cMixResult MixResult = WavFile.MixWith(mSourceWavFileMusic, 0, mdMusicVolume, iSourceSampleOffset, miSourceWavFileMusicSampleOffset, WavFile.miNSample - iSourceSampleOffset);
        iSourceSampleOffset = MixResult.miNewDestFileSampleOffset;
        if (MixResult.mbSuccess) {
          miSourceWavFileMusicSampleOffset = MixResult.miNewSourceFileSampleOffset;
        } else {
          // On failure the read offset jumps to the source's sample count instead of the returned
          // value.
          miSourceWavFileMusicSampleOffset = mSourceWavFileMusic.miNSample;
        }
      }
    }

    if (mbTalk && mTalks.Count > 0) {
      foreach (cBackgroundSoundProviderTalk Talk in mTalks) {
        // Talk volume is split evenly, so 0.6 shared by three providers gives each 0.2.
        Talk.WriteTo(WavFile, mdTalkVolume / mTalks.Count, mUser, vUI);
      }
    }

    return WavFile;
  }
}
