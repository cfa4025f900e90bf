/*
 * Produces one background voice by alternating pauses with spoken audio files from the installed
 * audio media collections of one language, or of all languages for cIsoLang.MultipleLanguages. The
 * constructor gathers the matching collection infos. The first WriteTo drops collections the media
 * manager cannot open and gives each remaining one a starting index in a combined file numbering.
 * Each WriteTo then fills a destination buffer, and CreateNewSource switches between silence and a
 * newly loaded file whenever SourceFinished reports the current segment done. Mode, source file
 * and offsets persist across calls, so a file or pause can run on into the next buffer.
 */
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.User;
using System;
using System.Collections.Generic;

namespace Vok.Core.Export.Audio;

class cBackgroundSoundProviderTalk {
  const float mfPAUSE_MIN_s = 0.1f;
  const float mfPAUSE_MAX_s = 0.4f;
  const float mfPAUSE_IF_FILE_ERROR_s = 0.5f;

  cIsoLang mIsoLang;
  List<cMediaCollInfo> mMediaCollAudInfos = [];
  List<int> mFileOffsets = [];
  int miFileCount;

  nMode meMode;
  cWavFile mSourceWavFileTalk;
  int miSourceWavFileTalkSampleOffset;
  int miSilenceSamplesLeft;

  enum nMode { AddingSilence, AddingWavFile, }

  internal cBackgroundSoundProviderTalk(cIsoLang vIsoLang, cInstallInfo vInstallInfo) {
    mIsoLang = vIsoLang;

    // -1 marks that the collections have not been counted yet; WriteTo does this once.
    miFileCount = -1;
    foreach (cMediaCollInfo MediaInfo in vInstallInfo.MediaCollInfos) {
      if (MediaInfo.meMedType == gM.nMT.Aud) {
        if (mIsoLang.IsMultipleLanguages || MediaInfo.mIsoLang.IsEqual(mIsoLang, true)) {
          mMediaCollAudInfos.Add(MediaInfo);
          mFileOffsets.Add(0);
        }
      }
    }

    miSourceWavFileTalkSampleOffset = 0;
    miSilenceSamplesLeft = 0;
    // Starting in AddingWavFile with no source makes the first CreateNewSource insert a pause
    // before the first file.
    meMode = nMode.AddingWavFile;
  }

  internal void Dispose() {
    mMediaCollAudInfos = null;
    mFileOffsets = null;
    miFileCount = -1;
    miSourceWavFileTalkSampleOffset = 0;
    if (mSourceWavFileTalk != null) {
      mSourceWavFileTalk.Dispose(true);
      mSourceWavFileTalk = null;
    }
  }

  internal bool IsValid => mMediaCollAudInfos.Count > 0;

  internal void WriteTo(cWavFile vDestWavFile, double vdVolume, Vok.Core.User.cUser vUser, cUI vUI) {
    // Offsets are running totals of key reference counts: collections with 5 and 3 entries get
    // offsets 0 and 5, and miFileCount becomes 8.
    if (miFileCount < 0) {
      miFileCount = 0;

      List<cMediaCollInfo> NotMissingMediaCollInfos = [];
      List<int> NotMissingFileOffsets = [];

      //add count
      foreach (cMediaCollInfo MediaCollAudInfo in mMediaCollAudInfos) {
        cMediaColl MediaColl = gM.mMediaCollManager.MediaColl(MediaCollAudInfo.msPth, gM.nMT.Aud);
        if (MediaColl != null) {
          NotMissingMediaCollInfos.Add(MediaCollAudInfo);
          NotMissingFileOffsets.Add(miFileCount);
          miFileCount += MediaColl.KeyRefCount;
        }
      }

      mMediaCollAudInfos = NotMissingMediaCollInfos;
      mFileOffsets = NotMissingFileOffsets;
    }

    int iSourceSampleOffset = 0;
    // If no collection holds any file, nothing is written.
    while (miFileCount > 0 && iSourceSampleOffset < vDestWavFile.miNSample) {
      if (SourceFinished) {
        CreateNewSource(vDestWavFile, vUser, vUI);
      }

      // This factor from gV.RndDbl(0.7, 1) is taken anew on each pass and scales vdVolume.
      double dVariation = gV.RndDbl(0.7, 1);

      switch (meMode) {
      case nMode.AddingSilence: {
          // Silence writes nothing and only advances the write position. Any remainder carries
          // over to the next WriteTo call.
          int iSilenceSamples = Math.Min(vDestWavFile.miNSample - iSourceSampleOffset, miSilenceSamplesLeft);
          iSourceSampleOffset += iSilenceSamples;
          miSilenceSamplesLeft -= iSilenceSamples;
          break;
        }
      case nMode.AddingWavFile: {
          cWavFile.cMixResult MixResult = vDestWavFile.MixWith(mSourceWavFileTalk, 1, vdVolume * dVariation, iSourceSampleOffset, miSourceWavFileTalkSampleOffset, vDestWavFile.miNSample - iSourceSampleOffset);
          iSourceSampleOffset = MixResult.miNewDestFileSampleOffset;
          if (MixResult.mbSuccess) {
            miSourceWavFileTalkSampleOffset = MixResult.miNewSourceFileSampleOffset;
          } else {
            miSourceWavFileTalkSampleOffset = mSourceWavFileTalk.miNSample;
          }
          break;
        }
      default:
        gM.UnexpectedCase("");
        return;
      }
    }
  }

  void CreateNewSource(cWavFile vDestWavFile, cUser vUser, cUI vUI) {
    // The previous mode decides the next step: after silence a file is loaded, and after a file a
    // pause follows.
    nMode ePreviousMode = meMode;

    if (mSourceWavFileTalk != null) {
      mSourceWavFileTalk.Dispose(true);
      mSourceWavFileTalk = null;
    }

    miSourceWavFileTalkSampleOffset = 0;
    miSilenceSamplesLeft = 0;

    if (ePreviousMode == nMode.AddingSilence) {
      string sPthPcm = "";

      //find file path to play
      int iGetRandomFileCount = gV.RndInt(0, miFileCount - 1);
      for (int i = mMediaCollAudInfos.Count - 1; i >= 0; --i) {
        if (iGetRandomFileCount >= mFileOffsets[i]) {
          var sMedCollPth = mMediaCollAudInfos[i].msPth;
          var MedCollAccess = gM.mMediaCollManager.MediaColl(sMedCollPth, gM.nMT.Aud);
          if (MedCollAccess == null) { gM.UnexpectedCase(""); break; }
          var MediaCollKeyRef = MedCollAccess.KeyRef(iGetRandomFileCount - mFileOffsets[i]);
          gM.AssertTrue(MediaCollKeyRef != null);
          var MedKey = new cMediaCollKey(MediaCollKeyRef.msKey);
          sPthPcm = gM.mMediaCollManager.GetMed(sMedCollPth, gM.nMT.Aud, MedKey, vUser.TempDiry);
          // For MP3 media, the path from GetMedPCM replaces the original before it is opened as a
          // cWavFile.
          if (cMedType.FileHasMP3Suffix(sPthPcm)) {
            sPthPcm = gM.mMediaCollManager.GetMedPCM(sPthPcm, sMedCollPth, MedKey, vUser.TempDiry, vUser);
          }
          break;
        }
      }

      if (gV.StrHasContent(sPthPcm)) {
        //create new source
        mSourceWavFileTalk = new cWavFile(sPthPcm, false, vUI, false);
        if (mSourceWavFileTalk.HasSupportedFormat) {
          meMode = nMode.AddingWavFile;
          return;
        } else {
          mSourceWavFileTalk.Dispose(true);
          mSourceWavFileTalk = null;
        }
      }
    }

    // Reached after a file ends, or when loading after silence failed; the failed load gives a
    // fixed 0.5 s pause instead.
    if (ePreviousMode == nMode.AddingWavFile || mSourceWavFileTalk == null) {
      float fPauseRandom_s;

      if (ePreviousMode == nMode.AddingWavFile) {
        fPauseRandom_s = gV.RndSng(mfPAUSE_MIN_s, mfPAUSE_MAX_s);
      } else {
        fPauseRandom_s = mfPAUSE_IF_FILE_ERROR_s;
      }
      meMode = nMode.AddingSilence;
      // The pause length is converted to samples at the destination rate, so 0.5 s at 44100 per
      // second gives 22050.
      miSilenceSamplesLeft = Convert.ToInt32(fPauseRandom_s * vDestWavFile.miSamplesPerSec);
    }
  }

  bool SourceFinished {
    get {
      switch (meMode) {
      case nMode.AddingSilence: return (miSilenceSamplesLeft <= 0);
      // A missing source counts as finished, which is how the first call and failed loads move on
      // to the next step.
      case nMode.AddingWavFile: return (mSourceWavFileTalk == null || (miSourceWavFileTalkSampleOffset >= mSourceWavFileTalk.miSampleMax));
      default:
        gM.UnexpectedCase("");
        return true;
      }
    }
  }
}
