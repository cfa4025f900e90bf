/*
 * Drives a media-editing window that steps through a selection of vocabulary entries and attaches
 * audio, picture, video, text and phonetic media to one part of an entry, identified by a VMeds
 * signature. PrepareShow first makes sure every language part and media type has a destination for
 * new files. SetCurEntry2, MoveToStartPosition, MoveMark2 or MoveToVMeds then choose mjSelItem,
 * miCurLang and mCurVMeds. BeginVMeds2 loads the five cMediaRefUI slots from that VMeds, and
 * FinishVMeds2 writes each slot's choice into files or media collections and back into the entry
 * text. Recording, trimming and cutting share the loaded wave file, the selection fractions
 * mdOscSelMin and mdOscSelMax, and a ring of ten temporary wave files. Playback of all of these
 * goes through one audio queue.
 */
using System;
using System.Drawing;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.Med.Play;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VP;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;

namespace Vok.Core.Editing {
  using static gM;
  using static gV;
  using static cOS;

  /// <summary>
  /// Holds the per-window state that the form's event handlers call into; most public methods
  /// assume PrepareShow and New2 have run, because they dereference mShowArgs, mSelection, mVF or
  /// mEntryViewer.
  /// </summary>
  public class uMedia {
    private cSession mSession;
    private cUI mUI;
    /// <summary>
    /// Parameters for PrepareShow: the selection to edit, the start index into it, the language
    /// part (1 or 2, clamped later) and the signature of the VMeds to open first.
    /// </summary>
    public class cShowArgs {
      internal cAct mAct { get; private set; }
      internal cSelection mSelection { get; private set; }
      internal int mjISelection { get; private set; }
      internal int miPart { get; private set; }
      internal cVMedsSignature mVMedsSignature { get; private set; }
      public nMT MedType { get; private set; }
      public cShowArgs(cAct vAct, cSelection vSelection, int vjISelection = 0, int viPart = 1, cVMedsSignature vVMedsSignature = null, nMT veMedType = gM.nMT.Aud) {
        mAct = vAct;
        mSelection = vSelection;
        mjISelection = vjISelection;
        miPart = viPart;
        mVMedsSignature = vVMedsSignature;
        MedType = veMedType;
      }
      public string Lang1Caption { get { return mAct.Lang1Caption; } }
      public string Lang2Caption { get { return mAct.Lang2Caption; } }
      public int SelectionCount { get { return mSelection.Count; } }
    }
    private cShowArgs mShowArgs;
    private cAct mAct;
    private cVF mVF;
    private cSelection mSelection;
    /// <summary>
    /// Length of the silence queued in front of the automatic playback of a fresh recording in
    /// StopRecording2.
    /// </summary>
    private const float mfPAUSE_BEFORE_PLAYBACK_sec = 0.5f;
    /// <summary>
    /// GateHeight also uses this 0.2 as the upper bound when it clamps the noise-gate height.
    /// </summary>
    private const float mfPAUSE_BEFORE_PLAYBACK_OLD_sec = 0.2f;
    /// <summary>
    /// Marks an unset end of the waveform selection; it differs from every fraction viX / width
    /// that the mouse handlers compute for a nonnegative x.
    /// </summary>
    private const double mdNO_SELECTION = double.MinValue;
    private bool mbStopRecordLoop;
    public bool StopRecordLoop { get { return mbStopRecordLoop; } }
    /// <summary>
    /// One slot per media type, indexed by (int)nMT; New2 replaces the whole array with the form's
    /// slots.
    /// </summary>
    private cMediaRefUI[] mMedRefs = new cMediaRefUI[5];
    public cMediaRefUI[] MedRefs { get { return mMedRefs; } }
    /// <summary>
    /// Index 0 holds the primary IPA language and index 1 the second one; BeginVMeds2 sets both,
    /// and None at index 1 makes DisplayPhoCalcIpaCaption produce a single caption.
    /// </summary>
    private cIpa.nLang[] meRtfPhoIpaLang = new cIpa.nLang[2];

    public Boolean HasCurVMeds { get { return mCurVMeds != null; } }
    public nMT CurMedType { get { return meCurMT; } }
    /// <summary>
    /// Clamps the requested start index into the selection, e.g. a count of 3 with mjISelection 7
    /// gives 2.
    /// </summary>
    public int StartSelItem { get { return MinMaxInt(mShowArgs.mjISelection, 0, mSelection.Count - 1); } }
    public int CurSelItem { get { return mjSelItem; } }
    /// <summary>
    /// Wraps around: with 4 items, index 0 gives 3 here and index 3 gives 0 in NextSelItem.
    /// </summary>
    public int PreviousSelItem { get { return mjSelItem <= 0 ? mSelection.Count - 1 : mjSelItem - 1; } }
    public int NextSelItem { get { return mjSelItem + 1 < mSelection.Count ? mjSelItem + 1 : 0; } }
    public cVFUserOptMedia Opt { get { return mAct.mOpt.mMedia; } }
    /// <summary>
    /// Mode 1 of miRecordCut is the one in which StopRecording2 returns DisplayAndSuggestCut, so
    /// manual cutting is offered either in that mode or when manual display is on.
    /// </summary>
    public bool AllowsToEditRecordings { get { return mSession.mWinOpt.mMediaOpt.mbShowManual || mSession.mWinOpt.mMediaOpt.miRecordCut == 1; } }
    public bool IsUsingRecordLoop { get { return mSession.mWinOpt.mMediaOpt.mbMoveMarkAfterRecord && mSession.mWinOpt.mMediaOpt.mbAutoStartRecording; } }          // Fortlaufend auch beim Aufnehmen (Aufnahme beenden nur mit Escape oder Mauspfeil rüber)
    public bool MayPlayBackRecordedAudio { get { return !mSession.mWinOpt.mMediaOpt.mbAutoStartRecording; } }
    public bool IsAutoRecEnabled { get { return mSession.mWinOpt.mMediaOpt.mbAutoStartRecording; } }
    public bool StopRecordingOnMouseUp { get { return mSession.mWinOpt.mMediaOpt.miRecordEnd == 1; } }
    /// <summary>
    /// For every type but Pho this is a file path; for Pho it is the phonetic string itself, which
    /// is why HasMedDisplayPthOrIpa checks for file existence only on the other types.
    /// </summary>
    public string MedDisplayPthOrIpa(nMT veMedType) { return mMedRefs[(int)veMedType].DisplayPth; }
    public bool CanReplay { get { return gV.StrHasContent(MedDisplayPthOrIpa(nMT.Aud)); } }
    /// <summary>
    /// Cutting needs a wave format that cWavFile supports and both ends of the selection set.
    /// </summary>
    public bool CanCut { get { return mbWavHasSupportedFormat && mdOscSelMin != mdNO_SELECTION && mdOscSelMax != mdNO_SELECTION; } }
    public cStys VFStys { get { return mVF.Stys; } }

    public cIpa.nLang RtfPhoIpaLang(int viLang) { return meRtfPhoIpaLang[viLang]; }
    public uMediaOpt.cShowArgs WMediaOptShowArgs(Boolean vbRecordForPublisher) { return new uMediaOpt.cShowArgs(vbRecordForPublisher); }

    cWavFile mWavFile = null;

    /// <summary>
    /// True only while a recorder exists and reports the Recording status; PicOscillation_Paint
    /// uses it to choose the progress view.
    /// </summary>
    public bool IsRecordingInProgress { get { return mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording; } }
    private bool RecordingOverflow { get { return mWavRecording != null && mWavRecording.Overflow; } }
    /// <summary>
    /// Street-noise state lasts until the next recording replaces mWavRecording, so the paint
    /// handler keeps showing the warning until then.
    /// </summary>
    private bool RecordingFreqMidTooLow() { return mWavRecording != null && mWavRecording.FreqMidTooLow(mSession.mWinOpt.mMediaOpt.mfStreetNoiseFreq); }

    cWavRecording mWavRecording = null;
    cAudioQueue mAudioQueue = null;
    cEntryViewer mEntryViewer = null;
    cTextRendererMultiLine mTextRendererML = null;

    /// <summary>
    /// Stores the arguments, opens a media edit on the session and points both parts' media sources
    /// at the user's Media folder. It then runs PrepareMedType for every part (1..2) and type
    /// (0..4) in up to two passes.
    /// </summary>
    public void PrepareShow(cShowArgs vArgs) {
      mShowArgs = vArgs;
      mAct = vArgs.mAct;
      mVF = vArgs.mAct.mVF;
      mSelection = vArgs.mSelection;
      mSession.StartEdit(nEditType.Media);
      for (int liPart = 1; liPart <= 2; liPart++) {
        mVF.mMediaSources[liPart].BaseDiry = gM.mInstallInfo.Diry(mAct.meLocation, cFile.nFolder.Media, mSession.mUser);
      }
      // The first pass only fills in missing destinations. The second pass runs only when the
      // first found no non-collection destination or the user answered Yes, and it forces every
      // destination to a media collection.
      for (int liLoop = 1; liLoop <= 2; liLoop++) {
        bool lbNoMediaColl = false;
        for (int liPart = 1; liPart <= 2; liPart++) {
          for (int liIMT = 0; liIMT < 5; liIMT++) {
            if (PrepareMedType(liLoop == 2, liPart, liIMT)) {
              lbNoMediaColl = true;
            }
          }
        }
        // The question is asked at most once per file, because mbDestMedCollAsked is stored in the
        // file's options; if it was already asked, or the answer is not Yes, the second pass is
        // skipped.
        if (lbNoMediaColl && liLoop == 1) {
          if (mAct.mOpt.mMedia.mbDestMedCollAsked) { break; }
          mAct.mOpt.mMedia.mbDestMedCollAsked = true;
          string lsMsg = mUI.Res(7749, "Das Programm empfiehlt Ihnen, neue Media-Dateien in Zukunft nicht mehr als Einzeldateien, sondern in Media-Sammlungen zu speichern. Dadurch stehen z.B. Vertonungen, die Sie einmal für eine V+{{keyword}} aufgenommen haben, automatisch in allen V+dateien zur Verfügung, in denen diese V+{{keyword}} vorkommt.");
          lsMsg += "\r\n\r\n" + mUI.Res(7750, "Sollen die Standard-Einstellungen für diese V+datei umgeändert werden, so dass neue Media-Dateien in Zukunft in Media-Sammlungen gespeichert werden?");
          if (gM.OS.MsgBox(lsMsg, mUI.Res(7751, "Media-Sammlungen als Standard einstellen?"), MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
            break;
          }
        }
      }
    }
    /// <summary>
    /// The part is clamped to 1..2, and the VMeds is looked up by signature in the entry currently
    /// split into the viewer, so the start entry must already be there (SetCurEntry2 does this).
    /// </summary>
    public void MoveToStartPosition() {
      miCurLang = MinMaxInt(mShowArgs.miPart, 1, 2);
      mCurVMeds = mEntryViewer.VP(miCurLang).VEntry.VMedsOfSignature(mShowArgs.mVMedsSignature);
    }
    /// <summary>
    /// After this, StartSelItem and FromVFUserOpt2 cannot be used until the next PrepareShow,
    /// because both read mShowArgs.
    /// </summary>
    public void EndShow() {
      for (int liIMT = 0; liIMT < 5; liIMT++) {
        mMedRefs[liIMT].Deinitialize();
      }
      mShowArgs = null;
    }
    public string CmdRecordToolTip {
      get {
        // Record-end mode 1 means the recording lasts only while the left mouse button is held.
        if (mSession.mWinOpt.mMediaOpt.miRecordEnd == 1) {
          return mUI.Res(2313, "Aufnahme starten. Bitte halten Sie die linke Maustaste während der gesamten Aufnahme gedrückt!");
        }
        return mUI.Res(2314, "Aufnahme starten");
      }
    }

    /// <summary>
    /// Returns one translated name for each style below miStyAdd1, in style index order.
    /// </summary>
    public string[] VFStyleNames() {
      cStys Stys = mVF.Stys;
      string[] lasStyleNames = new string[Stys.miStyAdd1];
      for (int liSty = 0; liSty < Stys.miStyAdd1; liSty++) {
        lasStyleNames[liSty] = mUI.Translate(Stys.mSty[liSty].msStyleName, cUI.nTranslationType.cSty_mstrStyleName);
      }
      return lasStyleNames;
    }

    /// <summary>
    /// Returns true when, after any change, the part's destination for new files of this type is
    /// missing or is not a media collection; PrepareShow uses that result to decide whether to ask
    /// the user.
    /// </summary>
    bool PrepareMedType(bool vbSecondLoop, int viIPart, int viIMedType) {
      nMT leMT = (nMT)viIMedType;

      Med.cMediaTypeSources lMediaSources = mVF.mMediaSources[viIPart].SourcesOfType(leMT);
      Med.cMediaTypeSource lSource = lMediaSources.DestForNewFiles;
      // In the first pass only a missing destination is replaced; in the second pass a file-folder
      // destination is replaced as well. The default collection lives in the user's Media folder
      // and is named from the suggested user name for the type and language plus "Main".
      if (lSource == null || (vbSecondLoop && lSource.meSourceType != Med.cMediaTypeSource.nType.MediaColl)) {
        string ldir0 = gM.mInstallInfo.Diry(mAct.meLocation, cFile.nFolder.Media, mSession.mUser);   // Voreinstellung: Dorthin, wo auch die Externtial-dateien gespeichert werden
        string lName = Med.cMediaCollInfo.SuggestNameUser(leMT, mVF.Lang(viIPart).IsoLang) + "Main";
        string lPthMI = gIO.PthCombine(ldir0, gIO.WithExtension(lName, msSUFFIX_MI(nVersion.V6)));
        lSource = lMediaSources.GetSource(Med.cMediaTypeSource.nType.MediaColl, lPthMI);
        // An existing source with that index path is reused, made the destination and marked
        // non-dynamic; otherwise a new collection source is added for the path.
        if (lSource != null) {
          lMediaSources.DestForNewFiles = lSource;
          lSource.mbIsDynamic = false;
        }
        else {
          lMediaSources.AddSource(Med.cMediaTypeSource.nType.MediaColl, false, lPthMI, true);
        }
      }
      return lMediaSources.DestForNewFiles == null || lMediaSources.DestForNewFiles.meSourceType != Med.cMediaTypeSource.nType.MediaColl;
    }

    /// <summary>
    /// The temp counter starts at 0 so that the first NextWavTempPth call yields number 1. The
    /// multi-line renderer is used only by PicPhonEx_PaintMsg.
    /// </summary>
    public uMedia(cSession vSession) {
      mSession = vSession;
      mUI = mSession.mUI;
      mAudioQueue = gM.AudioVideo.CreateNewAudioQueue(cAudioQueue.nPlaybackMode.Normal);
      miCurWavTemp = 0;
      mTextRendererML = new cTextRendererMultiLine(1, 1);
      mTextRendererML.Font = gV.NewSecureFont("Arial", 10);
    }
    /// <summary>
    /// Must run before any method that uses mEntryViewer, such as MoveToStartPosition, SetCurEntry2
    /// or MoveMark2.
    /// </summary>
    public void New2(cVDispUI vVDisp1, cVDispUI vVDisp2, cMediaRefUI[] vMedRef) {
      mEntryViewer = new cEntryViewer(mSession, vVDisp1, vVDisp2);
      mMedRefs = vMedRef;
    }

    /// <summary>
    /// Size of the ring of temporary wave files used by NextWavTempPth.
    /// </summary>
    const int miN_WAV_TEMP = 10;

    /// <summary>
    /// Index 0 gives all files, index 1 joins the patterns of every type except Pho, and any other
    /// index gives the current type's pattern.
    /// </summary>
    public string SuggestedMedFilePattern(int vjPatternIndex) {
      switch (vjPatternIndex) {
        case 0: return "*.*";
        case 1: // Alle Typen
          string ls = "";
          for (int qn = 0; qn < 5; qn++) {
            if (qn != (int)nMT.Pho) {
              // A ";" is inserted only between two non-empty parts, so an empty pattern leaves no
              // stray separator.
              if (gV.StrHasContent(ls) && gV.StrHasContent(gM.mMedType[qn].msPattern)) {
                ls += ";";
              }
              ls += gM.mMedType[qn].msPattern;
            }
          }
          return ls;
        default:
          return gM.mMedType[(int)meCurMT].msPattern;
      }
    }

    /// <summary>
    /// Set by DisplayAud2 from the loaded file and reset by ClearWavFile2; it gates the mouse
    /// selection and CanCut.
    /// </summary>
    bool mbWavHasSupportedFormat = false;

    /// <summary>
    /// Keeps only the selected part: AudioFileRemoveFrame cuts away everything outside the
    /// selection into the next temp file. Playback is cleared before the file is rewritten, and the
    /// result becomes the audio slot's new file.
    /// </summary>
    public void CmdCutNotSel() {
      if (mAudioQueue != null) { mAudioQueue.Clear(true); }
      string lsDestPth = NextWavTempPth();
      lsDestPth = AudioFileRemoveFrame(lsDestPth);
      if (string.IsNullOrEmpty(lsDestPth)) { mUI.MsgBoxWithProgramTitle(mUI.Res(2278, "Schneiden fehlgeschlagen!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); return; }
      mMedRefs[(int)nMT.Aud].SetOptNewOrReplace(lsDestPth, true);
    }
    /// <summary>
    /// Removes the selected middle and joins the parts before and after it; the result goes into
    /// the next temp file and then into the audio slot.
    /// </summary>
    public void CmdCutSel() {
      if (mAudioQueue != null) { mAudioQueue.Clear(true); }
      string lsDestPth = NextWavTempPth();
      lsDestPth = AudioFileRemoveMid(lsDestPth);
      if (string.IsNullOrEmpty(lsDestPth)) { mUI.MsgBoxWithProgramTitle(mUI.Res(2279, "Schneiden fehlgeschlagen!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); return; }
      mMedRefs[(int)nMT.Aud].SetOptNewOrReplace(lsDestPth, true);
    }
    /// <summary>
    /// Setting mbStopRecordLoop keeps a pending record-loop timer from starting another recording.
    /// The last vocabulary ID is stored only for a valid index.
    /// </summary>
    public void OK2() {
      mbStopRecordLoop = true;
      if (mjSelItem >= 0 && mjSelItem < mSelection.Count) {
        mAct.mOpt.mEdit.miLastVocId = mSelection.mItems[mjSelItem].miVocID;
      }
      mEntryViewer.ClearView();
      mEntryViewer.VP(1).Clear();
      mEntryViewer.VP(2).Clear();
      mCurVMeds = null;
    }

    public void StopPlayback2() {
      if (mAudioQueue != null) { mAudioQueue.Clear(true); }
    }

    bool mbPlayBackOldDone = false;

    /// <summary>
    /// Plays the audio as it would sound with the selection cut out. The preview is built once into
    /// _MediaTemp_Frame.wav and reused from msLastFrame until a selection change or ClearWavFile2
    /// empties that cache.
    /// </summary>
    public void CmdPlayNotSel() {
      if (string.IsNullOrEmpty(msLastFrame)) {
        if (mAudioQueue != null) { mAudioQueue.Clear(true); }
        msLastFrame = AudioFileRemoveMid("");                            // Direkt abspielen. Nicht zwischenspeichern.
      }
      if (string.IsNullOrEmpty(msLastFrame)) { mUI.MsgBoxWithProgramTitle(mUI.Res(2280, "Schneiden fehlgeschlagen!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); return; }
      if (mAudioQueue != null) { mAudioQueue.AddFile(msLastFrame, true, 0, mSession.mTrainOpt.mbUseDirectXForWav, mUI, "", -1, -1); }
    }
    /// <summary>
    /// Plays only the selected part, built once into _MediaTemp_Mid.wav and cached in msLastMiddle
    /// in the same way.
    /// </summary>
    public void CmdPlaySel() {
      if (string.IsNullOrEmpty(msLastMiddle)) {
        if (mAudioQueue != null) { mAudioQueue.Clear(true); }
        msLastMiddle = AudioFileRemoveFrame("");                          // Direkt abspielen. Nicht zwischenspeichern.
      }
      if (string.IsNullOrEmpty(msLastMiddle)) { mUI.MsgBoxWithProgramTitle(mUI.Res(2281, "Schneiden fehlgeschlagen!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); return; }
      if (mAudioQueue != null) { mAudioQueue.AddFile(msLastMiddle, true, 0, mSession.mTrainOpt.mbUseDirectXForWav, mUI, "", -1, -1); }
    }
    public enum nRecordClickedResult {
      StopRecording,
      StartRecording,
      ShowFilterMessage,
    }
    /// <summary>
    /// A click during a running recording only asks the caller to stop it. Otherwise the loop flag
    /// is reset and recording starts, except that the first click in continuous mode with filter
    /// index 0 returns ShowFilterMessage once per instance.
    /// </summary>
    public nRecordClickedResult CmdRecord_MouseDown(int vjFilterIndex) {
      bool lbIsRecording = mWavRecording != null && mWavRecording.Status == cWavRecording.nStatus.Recording;
      if (lbIsRecording) {
        return nRecordClickedResult.StopRecording;
      }
      mbStopRecordLoop = false;
      mbPlayBackOldDone = false;
      if (mSession.mWinOpt.mMediaOpt.mbMoveMarkAfterRecord && mSession.mWinOpt.mMediaOpt.mbAutoStartRecording) {       // Fortlaufernd Aufnehmen
        if (vjFilterIndex == 0 && !mbMarkFilterHintShown) {                               // Auf jedendall den Erläuterungs-Dialog zeigen
          mbMarkFilterHintShown = true;
          return nRecordClickedResult.ShowFilterMessage;
        }
      }
      return nRecordClickedResult.StartRecording;
    }
    bool mbMarkFilterHintShown = false;
    /// <summary>
    /// Any previous recorder is stopped and disposed first. The recording is written to
    /// _MediaTemp_Rec.wav in the user's temp folder, the same path StopRecording2 reads back.
    /// </summary>
    public bool StartRecording2(Boolean vbRecordForPublisher, cWavRecording.TimerAction vdelTimerAction, cWavRecording.AutoStopAction vdelAutoStopAction, cWavRecording.OverflowAction vdelOverflowAction, cAudioQueueTask.DelegateNotify vdelAudioQueueDone) {
      if (mWavRecording != null) {
        mWavRecording.StopRecording();
        mWavRecording.Dispose();
      }
      cWavNoiseGate lNoiseGate = null;
      // Record-end mode 2 stops on silence and needs a noise gate. If no ambient-noise timestamp
      // is stored (at or below the minimum date), the noise is measured and saved first.
      if (mSession.mWinOpt.mMediaOpt.miRecordEnd == 2) {       // Aufnahme enden bei Stille
        if (mSession.mWinOpt.mMediaOpt.mtNoiseRecorded <= DtmMinValue) {
          cWavRecording.RecordNoiseAndSaveToWinOpt(mSession, true, gM.mInstallInfo);
        }
        cWavCutOpt lPrefs = new cWavCutOpt();
        lNoiseGate = new cWavNoiseGate();
        lPrefs.SetPrefsNoiseGate(GateHeight(false, vbRecordForPublisher), GateCloseWidth(false, vbRecordForPublisher));
        lNoiseGate.GetFromOpt(lPrefs, cWavRecording.miRECUNIT_SAMPLES_PER_SECOND, cWavRecording.mhRECUNIT_BITS_PER_SAMPLE, mUI);
      }

      mWavRecording = gM.AudioVideo.CreateWavRecording(new cWavRecording.cCreateArgs(gIO.PthCombine(mSession.mUser.TempDiry, "_MediaTemp_Rec.wav"), mUI, lNoiseGate, cWavRecording.miRECUNIT_SAMPLES_PER_SECOND, cWavRecording.mhRECUNIT_BITS_PER_SAMPLE, cWavRecording.mhRECUNIT_CHANNELS, vdelTimerAction, vdelAutoStopAction, vdelOverflowAction));
      // A negative result from StartRecordingInMedia counts as failure: a message is shown and
      // false is returned.
      if (mWavRecording.StartRecordingInMedia(mSession.mWinOpt.mMediaOpt, -1, false) < 0) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(2282, "Fehler{{error}} beim Starten der Aufnahme!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        return false;
      }
      return true;
    }
    public enum nStopRecordingResult {
      IgnoreRecording,
      Overflow,
      OverflowRepeatRecording,
      StreetNoise,
      StreetNoiseRepeatRecording,
      MoveToNext,
      Display,
      DisplayAndSuggestCut,
      NoAction,
    }

    /// <summary>
    /// The steps run in a fixed order: stop the recorder, honour vbIgnoreRecording, reject an
    /// overflow, trim and normalize, reject street noise, store the file in the audio slot, queue
    /// playback, and finally choose the follow-up action. The recorder is stopped before the ignore
    /// check, so even an ignored recording ends.
    /// </summary>
    public nStopRecordingResult StopRecording2(cWavRecording.nStopReason veStopReason, bool vbIgnoreRecording, bool vbIsAutoRecTimerEnabled, Boolean vbRecordForPublisher, cAudioQueueTask.DelegateNotify vdelMoveToNext, cMediaRefUI.TrimAndNormalize vdelTrimAndNormalize) {
      try {
        bool lbRecordingOverflow = false;
        if (mWavRecording != null) {
          mWavRecording.StopRecording();
          lbRecordingOverflow = mWavRecording.Overflow;
        }
        if (vbIgnoreRecording) {
          return nStopRecordingResult.IgnoreRecording;
        }
        // The Repeat results are returned only while the record loop runs and the auto-record
        // timer is off; otherwise the caller gets a plain Overflow or StreetNoise.
        if (lbRecordingOverflow) {
          if (IsUsingRecordLoop && !mbStopRecordLoop) {          // Schleife läuft
            if (vbIsAutoRecTimerEnabled) {                        // Pfeil wurde gedrückt. Schleife wird durch das Nichtwiedestarten des Timers unterbrochen. Nichts weiter tun.
                return nStopRecordingResult.Overflow;
              }
            else {                                              // Mauspfeil wurde nicht bewegt. Schleife nur durch Escape, Mouse-Up (nicht Doppelklick) oder durch Funktion in der ersten Spalte zu unterbrechen.
              return nStopRecordingResult.OverflowRepeatRecording;    // Auf jedenfall neu aufnehmen
            }
          }
          else {
            return nStopRecordingResult.Overflow;
          }
        }
        // The delegate receives the raw recording path and returns the path to keep, which is a
        // new temp file when TrimAndNormalize2 changed anything.
        string lsExtendedTempWav = vdelTrimAndNormalize(gIO.PthCombine(mSession.mUser.TempDiry, "_MediaTemp_Rec.wav"), false);
        if (mSession.mWinOpt.mMediaOpt.mbDeclineStreetNoise) {
          if (mWavRecording != null) {
            // The frequency test runs on the processed file, and RecordingFreqMidTooLow reads its
            // result from the recorder.
            mWavRecording.TestFreqMid(lsExtendedTempWav, mUI);
          }
          if (RecordingFreqMidTooLow()) {
            if (IsUsingRecordLoop && !mbStopRecordLoop) {          // Schleife läuft
              if (vbIsAutoRecTimerEnabled) {                        // Pfeil wurde gedrückt. Schleife wird durch das Nichtwiedestarten des Timers unterbrochen. Nichts weiter tun.
                return nStopRecordingResult.StreetNoise;
              }
              else {                                              // Mauspfeil wurde nicht bewegt. Schleife nur durch Escape, Mouse-Up (nicht Doppelklick) oder durch Funktion in der ersten Spalte zu unterbrechen.
                return nStopRecordingResult.StreetNoiseRepeatRecording;
              }
            }
            else {
              return nStopRecordingResult.StreetNoise;
            }
          }
        }
        mMedRefs[(int)nMT.Aud].SetOptNewOrReplace(lsExtendedTempWav, false);
        bool lbPlayback = mSession.mWinOpt.mMediaOpt.mbPlayBackRecording && mAudioQueue != null;
        if (lbPlayback) {
          mAudioQueue.Clear(true);
          mAudioQueue.AddPause(mfPAUSE_BEFORE_PLAYBACK_sec);
        mAudioQueue.AddFile(lsExtendedTempWav, true, mSession.mTrainOpt.mfPlayAudioDelayBetween, mSession.mTrainOpt.mbUseDirectXForWav, mUI, "", -1, -1);
        }

        // With auto-advance and playback, the move to the next item is queued as a notification
        // after playback and the caller only displays; without playback the caller moves at once.
        if (mSession.mWinOpt.mMediaOpt.mbMoveMarkAfterRecord) {
          if (lbPlayback) {
            mAudioQueue.AddNotification(vdelMoveToNext, true);
            return nStopRecordingResult.Display;
          }
          else {
            return nStopRecordingResult.MoveToNext;
          }
        }
        else if (!vbRecordForPublisher && mSession.mWinOpt.mMediaOpt.miRecordCut == 1) {
          return nStopRecordingResult.DisplayAndSuggestCut;
        }
        else {
          return nStopRecordingResult.Display;
        }
      }
      catch (Exception ex) {
        gM.ErrorMsgDev(ex, "", "");
        if (mAudioQueue != null) { mAudioQueue.Clear(true); }
        return nStopRecordingResult.NoAction;
      }
    }
    /// <summary>
    /// Recordings for a publisher are always trimmed and never normalized. Otherwise trimming
    /// follows record-cut mode 2 and normalizing follows normalize mode 1. The input path is
    /// returned unchanged when nothing is to be done or the file cannot be read; otherwise the
    /// processed audio is saved to the next temp file, whose path is returned.
    /// </summary>
    public string TrimAndNormalize2(string vsPth, bool vbIsExternalFile, Boolean vbRecordForPublisher) {
      string lsOut = vsPth;
      bool lbCut = false;
      bool lbNormalize = false;
      if (vbRecordForPublisher) {
        lbCut = true;
        lbNormalize = false;
      }
      else {
        lbCut = mSession.mWinOpt.mMediaOpt.miRecordCut == 2;
        lbNormalize = mSession.mWinOpt.mMediaOpt.miRecordNormalize == 1;
      }
      if (!lbCut && !lbNormalize) {
        return lsOut;
      }
      cWavFile lWavFile = GetWavFile(lsOut);
      if (lWavFile == null) {
        return lsOut;
      }

      cWavCutOpt lPrefs1 = new cWavCutOpt();
      cWavConvertOpt lPrefs2 = new cWavConvertOpt();
      if (lbCut) {
        cWavNoiseGate lNoiseGate = new cWavNoiseGate();
        // External files and publisher recordings use fixed gate values, and recordings use the
        // user's noise settings; see GateHeight and GateCloseWidth.
        lPrefs1.SetPrefsNoiseGate(GateHeight(vbIsExternalFile, vbRecordForPublisher), GateCloseWidth(vbIsExternalFile, vbRecordForPublisher));
        lNoiseGate.GetFromOpt(lPrefs1, lWavFile, mUI);
        lWavFile.Trim(lNoiseGate, false);
      }
      if (lbNormalize) {
        lPrefs2.SetPrefsNormalizer();
        lWavFile.Normalize(lPrefs2);
      }

      string ls = NextWavTempPth();    // in irgendein temp-verzeichnis
      lWavFile.Save(ls, null);
      lWavFile.Dispose();

      return ls;
    }
    /// <summary>
    /// Returns false when the audio slot path has no file name part or an exception occurs, and
    /// true otherwise, even without an audio queue.
    /// </summary>
    public bool CmdReplay2() {
      try {
        string lsPth = MedDisplayPthOrIpa(nMT.Aud);
        if (string.IsNullOrEmpty(gIO.FileOf(lsPth))) { return false; }
        if (mAudioQueue != null) { mAudioQueue.Clear(true); mAudioQueue.AddFile(lsPth, true, 0, mSession.mTrainOpt.mbUseDirectXForWav, mUI, "", -1, -1); }
      } 
      catch (Exception ex) {
        gM.ErrorMsgDev(ex, "", "");
        return false;
      }
      return true;
    }
    /// <summary>
    /// Selection ends as fractions of the waveform picture width, 0 at the left edge and about 1 at
    /// the right; mdNO_SELECTION marks an unset end.
    /// </summary>
    double mdOscSelMin;
    double mdOscSelMax;

    /// <summary>
    /// The left button sets the start and the right button sets the end. If the other end is unset
    /// it is placed one pixel further, e.g. a left click at x=50 in a 200-pixel picture gives 0.25
    /// and 0.255. Every change empties both preview caches, and true means the selection changed.
    /// </summary>
    public bool PicOscillation_MouseDown(int viX, int viPicClientWidth, bool vbLeftButton, bool vbRightButton) {
      if (vbLeftButton && mWavFile != null) {
        if (!mbWavHasSupportedFormat) {
          mUI.MsgBoxWithProgramTitle(mUI.Res(2283, "Audio-Dateien dieses Typs können leider nicht geschnitten werden!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
          return false;
        }
        mdOscSelMin = (double)viX / (double)viPicClientWidth;
        if (mdOscSelMax == mdNO_SELECTION) {
          mdOscSelMax = (double)(viX + 1) / (double)viPicClientWidth;
        }
        msLastFrame = "";
        msLastMiddle = "";
        return true;
      }
      else if (vbRightButton && mWavFile != null) {
        if (!mbWavHasSupportedFormat) {
          mUI.MsgBoxWithProgramTitle(mUI.Res(2284, "Sounddateien dieses Typs können leider nicht geschnitten werden!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
          return false;
        }
        if (mdOscSelMin == mdNO_SELECTION) {
          mdOscSelMin = (double)viX / (double)viPicClientWidth;
        }
        mdOscSelMax = (double)(viX + 1) / (double)viPicClientWidth;
        msLastFrame = "";
        msLastMiddle = "";
        return true;
      }
      return false;
    }
    /// <summary>
    /// Restores min &lt;= max after clicks in reverse order, e.g. a right click at 0.3 followed by
    /// a left click at 0.7 leaves 0.3 and 0.7.
    /// </summary>
    public void PicOscillation_MouseUp() {
      if (mdOscSelMin > mdOscSelMax) {                               // Wenn min bzw. undMax-Grenze einer reinen Mausbewegung von links nach rechts miteinander vertauschen
        double ldDum = mdOscSelMin;
        mdOscSelMin = mdOscSelMax;
        mdOscSelMax = ldDum;
      }
    }

    /// <summary>
    /// Returns the remembered import folder for the new type, or null for Pho, which has no folder.
    /// </summary>
    public string MedTypeChanged(nMT veMT) {
      meCurMT = veMT;
      return veMT == nMT.Pho ? null : msImportDiry[(int)veMT];
    }
    /// <summary>
    /// Phonetics only need a non-empty string; for other types the file must also exist.
    /// </summary>
    public Boolean HasMedDisplayPthOrIpa(nMT veMedType) {
      string lsPth = MedDisplayPthOrIpa(veMedType);
      if (string.IsNullOrEmpty(lsPth)) { return false; }
      return veMedType == nMT.Pho || gIO.FileExists(lsPth);
    }

    int miCurWavTemp;

    /// <summary>
    /// Playback starts only when asked and the sound-from-file option is on. The file is then
    /// loaded into mWavFile for painting and cutting. On failure playback is cleared and a
    /// medium-level error naming the path is shown.
    /// </summary>
    public void DisplayAud2(string vsPth, bool vbPlayIt) {
      try {
        if (vbPlayIt && mSession.mWinOpt.mMediaOpt.mbSoundFromFil && mAudioQueue != null) {
          mAudioQueue.Clear(true);
          mAudioQueue.AddFile(vsPth, true, 0, mSession.mTrainOpt.mbUseDirectXForWav, mUI, "", -1, -1);
        }
        mWavFile = new cWavFile(vsPth, false, mUI, true);
        mbWavHasSupportedFormat = mWavFile.HasSupportedFormat;
      }
      catch (Exception ex) {
        if (mAudioQueue != null) {
          mAudioQueue.Clear(true);
        }
        gM.ErrorMsg(mSession, nErrorLevel.Medium, ex, vsPth, mUI.Res(2285, "Fehler{{error}} beim Abspielen der Audio-Datei"));
      }
    }
    /// <summary>
    /// Fits the image into the canvas while keeping its aspect ratio along the tighter axis,
    /// shrinking it when too large and enlarging it only with the stretch option. For example, an
    /// 800x400 image in a 400x300 canvas becomes 400x200 at top 50, while a 100x50 image without
    /// stretch stays 100x50 and is centered at 150,125.
    /// </summary>
    public Rectangle DisplayPicCalcBounds(Size vsizCanvas, Size vsizImage) {
      int liMaxWidth = vsizCanvas.Width;
      int liMaxHeight = vsizCanvas.Height;
      int liWidth = vsizImage.Width;
      int liHeight = vsizImage.Height;
      float lfRelWidth = (float)liMaxWidth / (float)liWidth;
      float lfRelHeight = (float)liMaxHeight / (float)liHeight;
      if (lfRelWidth < lfRelHeight) {
        if (lfRelWidth < 1 || mSession.mTrainOpt.mbPlayPicStretch) {
          liWidth = liMaxWidth;
          liHeight = Convert.ToInt32(liHeight * lfRelWidth);
        }
      }
      else {
        if (lfRelHeight < 1 || mSession.mTrainOpt.mbPlayPicStretch) {
          liWidth = Convert.ToInt32(liWidth * lfRelHeight);
          liHeight = liMaxHeight;
        }
      }
      int llPicLeft = cOS.Pix(0) + HalfFloor(liMaxWidth - liWidth);
      int llPicTop = cOS.Pix(0) + HalfFloor(liMaxHeight - liHeight);
      return new Rectangle(llPicLeft, llPicTop, liWidth, liHeight);
    }
    /// <summary>
    /// With one IPA language the whole string is one caption. With two, it is split at the first
    /// "//", so "abc//def" gives "abc" and "def" and a string without "//" leaves the second
    /// caption empty. PhoMerge2 builds the joined form.
    /// </summary>
    public cIpaCaption DisplayPhoCalcIpaCaption(string vsIpa) {
      if (!gV.StrHasContent(vsIpa)) { return new cIpaCaption(); }
      if (meRtfPhoIpaLang[1] == Med.cIpa.nLang.None) {
        return new cIpaCaption(Med.cIpa.CaptionOfIpa(vsIpa));
      }
      int liPos = vsIpa.IndexOf("//", StringComparison.Ordinal);
      string ls1 = liPos < 0 ? vsIpa : vsIpa.Substring(0, liPos);
      string ls2 = liPos < 0 ? "" : vsIpa.Substring(liPos + "//".Length);
      return new cIpaCaption(Med.cIpa.CaptionOfIpa(ls1), Med.cIpa.CaptionOfIpa(ls2));
    }
    public class cIpaCaption {
      public string Ipa1 { get; private set; }
      public string Ipa2 { get; private set; }
      public Boolean HasIpa1 { get { return gV.StrHasContent(Ipa1); } }
      public Boolean HasIpa2 { get { return gV.StrHasContent(Ipa2); } }
      internal cIpaCaption(string vsIpa1 = "", string vsIpa2 = "") {
        Ipa1 = vsIpa1;
        Ipa2 = vsIpa2;
      }
    }

    // Erzeugt eine temporäre wav-datei

    string msLastFrame = "";
    /// <summary>
    /// msLastMiddle holds the selected-middle preview made for CmdPlaySel and msLastFrame the
    /// outer-parts preview made for CmdPlayNotSel; an empty value makes the next play rebuild the
    /// file.
    /// </summary>
    string msLastMiddle = "";
    /// <summary>
    /// Produces the selected middle. RemoveFrame gets the lengths to drop at the start and at the
    /// end, e.g. with a 4 s file and a selection of 0.25..0.75 it drops the first 1.0 s and the
    /// last 1.0 s. An empty destination means _MediaTemp_Mid.wav, and an existing destination file
    /// is deleted first. Returns "" when no selection is set or the file cannot be read.
    /// </summary>
    string AudioFileRemoveFrame(string vsDestPth) {
      if (mdOscSelMin == mdNO_SELECTION || mdOscSelMax == mdNO_SELECTION) { mUI.MsgBoxWithProgramTitle(mUI.Res(2286, "Bitte markieren Sie zunächst einen Ausschnitt, indem Sie mit der linken und der rechten Maustaste auf die Grafik klicken!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); return ""; }

      double ldTime1 = 0;
      double ldTime2 = 0;
      if (mdOscSelMin < mdOscSelMax) {
        ldTime1 = mdOscSelMin;
        ldTime2 = mdOscSelMax;
      }
      else {
        ldTime1 = mdOscSelMax;
        ldTime2 = mdOscSelMin;
      }
      gM.OS.CursorSetHourglass();
      string lsPth;
      lsPth = MedDisplayPthOrIpa(nMT.Aud);
      if (string.IsNullOrEmpty(vsDestPth)) { vsDestPth = gIO.PthCombine(mSession.mUser.TempDiry, "_MediaTemp_Mid.wav"); }
      if (gIO.FileExists(vsDestPth)) { gIO.SecureKill(vsDestPth); }
      cWavFile lWavFile = GetWavFile(lsPth);
      if (lWavFile == null) { return ""; }
      lWavFile.RemoveFrame(ldTime1 * lWavFile.Duration, (1 - ldTime2) * lWavFile.Duration);
      lWavFile.Save(vsDestPth, null);
      lWavFile.Dispose();

      gM.OS.CursorSetDefault();
      return vsDestPth;
    }

    /// <summary>
    /// Produces the audio with the selection cut out. RemoveMid gets the start and the length of
    /// the cut, e.g. with a 4 s file and a selection of 0.25..0.75 it cuts 2.0 s starting at 1.0 s.
    /// Here ldTime2 is the lower bound and ldTime1 the upper. An empty destination means
    /// _MediaTemp_Frame.wav.
    /// </summary>
    string AudioFileRemoveMid(string vsDestPth) {
      double ldTime1 = 0;
      double ldTime2 = 0;
      double ldDTime = 0;

      if (mdOscSelMin == mdNO_SELECTION || mdOscSelMax == mdNO_SELECTION) { mUI.MsgBoxWithProgramTitle(mUI.Res(2287, "Bitte markieren Sie zunächst einen Ausschnitt, indem Sie mit der linken und der rechten Maustaste auf die Grafik klicken!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); return ""; }
      if (mdOscSelMin < mdOscSelMax) {
        ldTime2 = mdOscSelMin;
        ldTime1 = mdOscSelMax;
      }
      else {
        ldTime2 = mdOscSelMax;
        ldTime1 = mdOscSelMin;
      }
      ldDTime = ldTime1 - ldTime2;
      gM.OS.CursorSetHourglass();
      string lsPth;
      lsPth = MedDisplayPthOrIpa(nMT.Aud);
      if (string.IsNullOrEmpty(vsDestPth)) { vsDestPth = gIO.PthCombine(mSession.mUser.TempDiry, "_MediaTemp_Frame.wav"); }
      if (gIO.FileExists(vsDestPth)) { gIO.SecureKill(vsDestPth); }
      cWavFile lWavFile = GetWavFile(lsPth);
      if (lWavFile == null) { return ""; }
      lWavFile.RemoveMid(ldTime2 * lWavFile.Duration, ldDTime * lWavFile.Duration);
      lWavFile.Save(vsDestPth, null);
      lWavFile.Dispose();

      gM.OS.CursorSetDefault();
      return vsDestPth;
    }

    /// <summary>
    /// SecureKill signals failure with a negative result, which is turned into a message naming the
    /// file.
    /// </summary>
    void KillFile(string vsFile) { if (gIO.SecureKill(vsFile) < 0) { mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(2288, "Die Datei ~1 konnte nicht gelöscht werden!"), vsFile), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); } }
    /// <summary>
    /// Compresses only when asked and the source is not already MP3; an MP3 source is copied
    /// unchanged even when compression was requested.
    /// </summary>
    void CopyOrCompressFile(string vsSourcePth, string vsDestPth, bool vbCompressToMP3) {
      if (vbCompressToMP3 && !cMedType.FileHasMP3Suffix(vsSourcePth)) {
        CompressFile(vsSourcePth, vsDestPth);
      }
      else {
        if (gIO.SecureFileCopy(vsSourcePth, vsDestPth) < 0) {
          mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(2290, "Die Datei ~1 konnte nicht kopiert werden!"), vsSourcePth), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }
      }
    }

    /// <summary>
    /// An empty destination means a fresh .mp3 temp path. Recording format 1 writes a title tag
    /// only; other formats also write the user name, "folder - file" and the current year. Returns
    /// "" on failure, which callers check for.
    /// </summary>
    string CompressFile(string vsSourcePth, string vsDestPth) {
      string lsTargetPth = null;
      if (string.IsNullOrEmpty(vsDestPth)) {
        lsTargetPth = mSession.mUser.NewTempPth(".mp3");
      }
      else {
        lsTargetPth = vsDestPth;
      }
      gM.OS.CursorSetHourglass();

      string lsMP3Title = cMP3.CodeToMP3Title(mVF.Lang(miCurLang).IsoLang, mMedRefs[(int)nMT.Aud].SuggestedKeyText, "");
      string lsMp3Album = null;
      string lsMp3Comment = null;
      string lsMp3MusicCD = null;
      int llMp3Year = 0;
      if (mSession.mWinOpt.mMediaOpt.miRecordingFormat == 1) {
        lsMp3Album = "";
        lsMp3Comment = "";
        llMp3Year = 0;
        lsMp3MusicCD = "";
      }
      else {
        lsMp3Album = mSession.mUser.msName;
        lsMp3Comment = gV.Tx("~1 - ~2", mAct.msFolder, mAct.FileWithoutSuffix(true));
        llMp3Year = System.DateTime.Now.Year;
        lsMp3MusicCD = "";
      }

      if (gM.mMP3.CodeToMP3ForUser(vsSourcePth, lsTargetPth, mSession.mUser, lsMP3Title, lsMp3Album, lsMp3Comment, llMp3Year, lsMp3MusicCD) < 0) {
        mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(2289, "Fehler{{error}} beim Umwandeln der Datei ~1 ins MP3-Format!"), vsSourcePth), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        lsTargetPth = "";
      }
      gM.OS.CursorSetDefault();
      return lsTargetPth;
    }
    /// <summary>
    /// Guards MoveMark2 against being re-entered while a search is running; it is cleared in
    /// MoveMark2's finally block.
    /// </summary>
    Boolean mbMoveMarkBusy = false;

    /// <summary>
    /// Only a real change to the phonetic text marks the phonetics slot as new or replaced.
    /// </summary>
    public void PhoneticsChanged(string vsNewPho) {
      if (vsNewPho != mMedRefs[(int)nMT.Pho].OldPthForDisplay) {
        mMedRefs[(int)nMT.Pho].SetOptNewOrReplace(vsNewPho, false);
      }
    }

    public void PicPhonEx_PaintMsg(Graphics g, Size vsizClient) {                 // Wird von frmMedia.picToneforPainting_Paint aufgerufen
      string lsText = mUI.Res(2291, "Veraltetes Lautschrift-Format!");
      lsText += "\r\n\r\n" + mUI.Res(2292, "Diese Spracherkenner-spezifische Umschrift sollte bei neuen V+einträgen nicht mehr verwendet werden.");
      lsText += "\r\n" + mUI.Res(2293, "Bitte entfernen Sie die 'HAPI'-Kennzeichnung und geben Sie stattdessen IPA-Lautschrift ein.");
      mTextRendererML.Text = lsText;
      // The text block is centered in both directions: half the spare width and height goes to the
      // left and top.
      mTextRendererML.DrawText(g, lsText, gV.HalfFloor(vsizClient.Width - mTextRendererML.RealXMaxExtent()), gV.HalfFloor(vsizClient.Height - mTextRendererML.RealYMaxExtent()), mSession.mColors.Col(cColors.nType.SystemWindowText), cTextRendererMultiLine.nAlignX.Left);
    }

    /// <summary>
    /// The view is chosen in a fixed priority: live recording progress, overflow, too-low
    /// street-noise frequency, and only then the waveform of mWavFile.
    /// </summary>
    public void PicOscillation_Paint(Graphics g, Size vsizClient, Color voBack) {
      if (IsRecordingInProgress) {
        mWavRecording.PaintProgress(vsizClient, voBack, g, mSession.mColors, mUI);
      }
      else if (RecordingOverflow) {
        cWavRecording.PaintOverflow(vsizClient, voBack, g, mSession.mColors, mUI);
      }
      else if (RecordingFreqMidTooLow()) {
        mWavRecording.PaintFreqMidTooLow(vsizClient, voBack, g, mSession.mColors, mUI);
      }
      else {
        if (mWavFile == null) {
          g.Clear(voBack);
          return;
        }
        int X1 = vsizClient.Width;                                        // Breite in Pixeln
        bool lbDrawSelection = false;
        int piXLeft = -1;
        int piXRight = -1;
        // Fractions become pixel columns, are swapped into order, and the right edge is reduced by
        // one so that it is inclusive. For example, 0.25..0.255 in a 200-pixel picture gives
        // columns 50..50, a one-pixel band.
        if (mdOscSelMin != mdNO_SELECTION && mdOscSelMax != mdNO_SELECTION) {
          piXLeft = Math.Max(Convert.ToInt32(mdOscSelMin * X1), 0);
          piXRight = Math.Max(Convert.ToInt32(mdOscSelMax * X1), 0);
          if (piXLeft > piXRight) {
            int llDum = piXLeft;
            piXLeft = piXRight;
            piXRight = llDum;
          }
          piXRight = piXRight - 1;
          lbDrawSelection = true;
        }

        if (lbDrawSelection) {
          g.Clear(voBack);
          g.FillRectangle(Brushes.Black, piXLeft, 0, piXRight - piXLeft + 1, vsizClient.Height);
        }
        cWinOptMediaOpt lPrefs = mSession.mWinOpt.mMediaOpt;
        cWavPaintArgs args = new cWavPaintArgs(vsizClient, false, 0, 0, mWavFile, -1, -1);
        // The flag passed as !lbDrawSelection is false exactly when this method has already
        // cleared the background and drawn the black selection band.
        mWavFile.Paint(g, mSession.mColors, mUI, args, lPrefs.meWavFilePaintStyle, lPrefs.mbShowXAxis, false, lPrefs.mbShowDuration, true, !lbDrawSelection, piXLeft, piXRight);
        args.Dispose();
      }
    }

    /// <summary>
    /// The index is stored even when it is out of range, in which case the viewer is emptied and
    /// false is returned. A valid index splits that vocabulary entry into the viewer and lays it
    /// out; mCurVMeds is left unchanged.
    /// </summary>
    public bool SetCurEntry2(int vjSelItem) {
      mjSelItem = vjSelItem;
      if (mjSelItem < 0 || mjSelItem >= mSelection.Count) {
        mEntryViewer.ClearView();
        return false;
      }
      mEntryViewer.CallSplit(mVF, mSelection.mItems[mjSelItem].miVocID, true, false, true, true, true);
      mEntryViewer.CalcLayout(mSession, mVF);
      return true;
    }
    /// <summary>
    /// Each right, wrong and info mark is shown when either the window option or the matching
    /// argument asks for it; the second group of four flags repeats the first for the other
    /// visibility arguments.
    /// </summary>
    public void InitializeEntryViewer2(Boolean vbMarkRig, Boolean vbMarkWro, Boolean vbMarkInf) {
      cWinOptEditOpt Prefs = mSession.mWinOpt.mEditOpt;
      bool lbRig = Prefs.mbViewWithRigWro | vbMarkRig;
      bool lbWro = Prefs.mbViewWithRigWro | vbMarkWro;
      bool lbInf = Prefs.mbViewWithInf | vbMarkInf;
      bool lbPuz = Prefs.mbViewWithPuz;

      bool lbRPF = Prefs.mbViewWithRigWro | vbMarkRig;
      bool lbWPF = Prefs.mbViewWithRigWro | vbMarkWro;
      bool lbIPF = Prefs.mbViewWithInf | vbMarkInf;
      bool lbXPF = Prefs.mbViewWithPuz;

      mEntryViewer.Initialize(mSession, mVF, null, gM.mSpellWrong);
      mEntryViewer.SetVisibility(true, true, true, lbRig, lbWro, lbInf, lbPuz, true, true, true, lbRPF, lbWPF, lbIPF, lbXPF);
      mEntryViewer.CalcExp(mVF, mSession.mTrainOpt);
    }
    public void ChkMARK_CheckedChanged() {
      mEntryViewer.RefreshLayout(mSession, mVF);
    }
    public void PicVIEW_Layout() {
      mEntryViewer.RefreshLayout(mSession, mVF);
    }
    public void PicView_Paint(int viPic, cGraphicsUI vGraphics) {
      mEntryViewer.Paint(mSession, viPic, vGraphics, mCurVMeds);
    }
    public class cPicViewMouseDownResult {
      internal cPrin Prin { get; private set; }
      internal cVMedsSignature Signature { get; private set; }
      internal cPicViewMouseDownResult(cPrin vPrin, cVMedsSignature vVMedsSignature) {
        Prin = vPrin;
        Signature = vVMedsSignature;
      }
    }
    /// <summary>
    /// Only a text or picture item can be clicked; anything else plays the error sound and gives
    /// null. The signature is null when the item has no corresponding VMeds.
    /// </summary>
    public cPicViewMouseDownResult PicViewMouseDown(int viLang, int viX, int viY) {
      cPrin lPrin = mEntryViewer.PrinOfMouseDownPos(viLang, viX, viY);                           // Das angeklickte Prin bestimmen (oder null)
      if (lPrin == null || !lPrin.IsTextOrPic) {
        gM.AudioVideo.PlayErrorSound(mSession);
        return null;
      }
      else {
        cVMedsSignature lSignature = lPrin.CorrespondingVMeds?.Signature;
        return new cPicViewMouseDownResult(lPrin, lSignature);
      }
    }
    /// <summary>
    /// The argument must be non-null, because its Prin is read at once. A missing signature plays
    /// the error sound; otherwise the VMeds is taken from the viewer's entry for that part.
    /// </summary>
    public bool MoveToVMeds(int viLang, cPicViewMouseDownResult vMouseDownResult) { 
      if (!vMouseDownResult.Prin.IsTextOrPic) {
        return false;
      }
      if (vMouseDownResult.Signature == null) {
        gM.AudioVideo.PlayErrorSound(mSession);
        return false;
      }
      else {
        mCurVMeds = mEntryViewer.VP(viLang).VEntry.VMedsOfSignature(vMouseDownResult.Signature);
        miCurLang = viLang;
        return true;
      }
    }

    // Diese Subroutine markiert von IStart aus den nächsten Sofort-lernen-Eintrag, wenn dieser in vjISelection wieder vorkommt, invalidiert die Bildfläche und gibt True zurück
    // Gibt sie False zurück, dann wurde der gewünschte Textteil nicht gefunden
    public bool MoveMark2(Boolean vbAllowMoveEntry, Boolean vbDescending, Boolean vbClickedByUser, Boolean vbCountOnly, cMediaFilter vFilter, ShowSelection vdelShowSelection) {
      // The search starts at mjSelItem and miCurLang. It scans the VMeds after the current one
      // (before it when descending), then the other part if the filter includes it, then the
      // following entries with wrap-around. It stops when a VMeds matches or when it comes back to
      // the start entry, whose VMeds before the current position are never rescanned. For example,
      // with 5 items starting at 3 going up, it searches 3, 4, 0, 1 and 2, then stops. In
      // count-only mode it never stops early but collects the auto text of each match.
      if (mbMoveMarkBusy) { return false; }                   // mbMoveMarkBusy wird im Longrunning-Fall von ShowSelection auf False gesetzt, so dass auch ein Escape zurückkehren kann

      cSortedStringArray lslCount = null;
      if (vbCountOnly) {
        lslCount = new cSortedStringArray(true);
      }
      else {
        mbPlayBackOldDone = false;
      }

      bool lbMoveMarkSuccess = false;
      try {
        mbMoveMarkBusy = true;
        var ldtStart = System.DateTime.Now;
        // Backdating the last write by 0.1 s lets the first progress callback fire right away.
        var ldtLastWrite = ldtStart.AddSeconds(-0.1);
        bool lbWriteSelDone = false;

        int liISelectionStart = mjSelItem;
        int jj = liISelectionStart;                                     // Suchende
        int lLang = miCurLang;

        cVMeds lCurVMedsSearchFrom = null;
        cVMedsSignature lCurVMedsSignatureSearchFrom = mCurVMeds == null ? null : mCurVMeds.Signature;
        // Language 0, set by MoveToEntry2, means no part has been chosen yet, so the filter picks
        // the starting part.
        if (lLang == 0) { lLang = vFilter.StartLang(vbDescending); }

        int jjLast = -1;
        int lLangLast = 0;
        int llCount = 0;
        cVEntry lVEntry = null;
        while (true) {
          for (;;) {                                                      // Ein Area durchsuchen (ist dieser Textteil überhaupt vorhanden?)
            // The entry is split again only when the index or part changed since the last pass.
            if (jj != jjLast || lLang != lLangLast) {
              lVEntry = MoveMarkSplit(mVF, jj, lLang, vFilter.RequiresAutoText);
              jjLast = jj;
              lLangLast = lLang;
            }
            mVMedsList = new cVMedsList(lVEntry);
            // Starting at -1 (or at Count when descending) makes the first step land on the first
            // (or last) VMeds. The signature of the current VMeds is used only for the first list;
            // later lists are positioned by the VMeds object last examined.
            int liLineIndexSearchFrom = vbDescending ? mVMedsList.Count : -1;
            if (lCurVMedsSearchFrom != null) {
              liLineIndexSearchFrom = mVMedsList.IndexOf(lCurVMedsSearchFrom, liLineIndexSearchFrom);          // Vorausgesetzt aber nicht erzwungen, dass die liIndex-Positionen der Textteile sequentiell steigend sind
            }
            else if (lCurVMedsSignatureSearchFrom != null) {
              liLineIndexSearchFrom = mVMedsList.IndexOf(lCurVMedsSignatureSearchFrom, liLineIndexSearchFrom);
              lCurVMedsSignatureSearchFrom = null;
            }
            for (int liVMedsIndex = liLineIndexSearchFrom; ;) {
              if (vbDescending) {
                liVMedsIndex--;
              }
              else {
                liVMedsIndex++;
              }
              if (liVMedsIndex < 0 || liVMedsIndex >= mVMedsList.Count) {
                break;                                                                            // Die Liste dur KEINEN der Gesuchten Texteile enthält...
              }
              lCurVMedsSearchFrom = mVMedsList[liVMedsIndex];
              lbMoveMarkSuccess = vFilter.Matches(lLang, lCurVMedsSearchFrom, mVF);
              if (lbMoveMarkSuccess) {
                // In count-only mode a match is recorded and the success flag is reset, so the
                // scan goes on to the end.
                if (!vbCountOnly) {
                  break;
                }
                lbMoveMarkSuccess = false;
                string ls = vFilter.GetAutoText(lCurVMedsSearchFrom, mVF);
                lslCount.Add(ls, false);
                llCount++;
              }
            }
            if (lbMoveMarkSuccess) {
              break;
            }
            // Descending moves from part 2 to part 1, and ascending from part 1 to part 2, but
            // only if the filter includes the target part; otherwise the entry is finished.
            if (vbDescending) {
              if (lLang == 2 && vFilter.Lang1) {
                lLang = 1;
              }
              else {
                break;
              }
            }
            else {
              if (lLang == 1 && vFilter.Lang2) {
                lLang = 2;
              }
              else {
                break;
              }
            }
          }
          if (!lbMoveMarkSuccess) {
            if (vbAllowMoveEntry) {                                  // Durchforsten abbrechen oder auf den nächsten Eintrag gehen?
              if (vbDescending) {
                jj--;
                if (jj < 0) { jj = mSelection.Count - 1; }
              }
              else {
                jj++;
                if (jj >= mSelection.Count) { jj = 0; }
              }
              lCurVMedsSearchFrom = null;
              lLang = vFilter.StartLang(vbDescending);
              if (jj == liISelectionStart) {                      // Eine Runde gedreht
                break;                                            // ...und nichts gefunden
              }
              // After 0.5 s of searching the hourglass cursor appears, and ShowSelection is called
              // with refresh at most every 0.1 s to show progress.
              if (!lbWriteSelDone) {
                if (System.DateTime.Now.Subtract(ldtStart).TotalSeconds > 0.5) {
                  gM.OS.CursorSetHourglass();
                  lbWriteSelDone = true;
                }
              }
              if (System.DateTime.Now.Subtract(ldtLastWrite).TotalSeconds > 0.1) {
                vdelShowSelection(jj, true);                // Das OnAction-Event ShowSelection muss die mbMoveMarkBusy-Bremse lösen, falls ein Long-Running-Vorgang z.B. cmdPlayNotSel aufgerufen wurde
                ldtLastWrite = System.DateTime.Now;
              }
            }
            else {
              break;                                          // Innerhalb eines Eintrags bzw. immer wenn sowieso kein Eintragswechsel möglich ist...
            }
          }
          else {
            break;
          }
        }
        lbWriteSelDone = false;
        if (vbCountOnly) {
          vdelShowSelection(mjSelItem, false);
          // Zero or one match only shows a message. More matches are copied to the clipboard as
          // text lines, and a unique count below the total means some auto texts repeated.
          switch (llCount) {
            case 0: mUI.MsgBoxWithProgramTitle(mUI.Res(2296, "Zu diesen Einstellungen konnte kein Textteil gefunden werden!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); break;
            case 1: mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9914, "Insgesamt entspricht 1 Textteil den Suchkriterien: ~1"), lslCount.ToText("\r\n", false)), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); break;
            default:
              int lUniqueCount = lslCount.ItemCount;
              gM.OS.ClipboardSetText(lslCount.ToText("\r\n", false));
              string ls = "\r\n\r\n" + mUI.Res(9915, "Die Textteile wurden in die Zwischenablage kopiert.");
              if (lUniqueCount < llCount) {
                mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9916, "Insgesamt entsprechen ~1 Textteile den Suchkriterien, davon ~2 unterschiedliche Textteile!"), CultStr(llCount), CultStr(lUniqueCount)) + ls, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
              }
              else {
                mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(2298, "Insgesamt entsprechen ~1 Textteile den Suchkriterien!"), CultStr(llCount)) + ls, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
              }
              break;
          }
          lslCount.Dispose();
          lbMoveMarkSuccess = false;
        }
        else if (lbMoveMarkSuccess) {
          var leSignature = lCurVMedsSearchFrom.Signature;
          mEntryViewer.CallSplit(mVF, mSelection.mItems[jj].miVocID, true, false, true, true, true);
          mEntryViewer.CalcLayout(mSession, mVF);
          mjSelItem = jj;
          vdelShowSelection(mjSelItem, false);

          miCurLang = lLang;
          mCurVMeds = mEntryViewer.VP(miCurLang).VEntry.VMedsOfSignature(leSignature);
        }
        else {
          vdelShowSelection(mjSelItem, false);
          if (vbAllowMoveEntry) {
            if (vbClickedByUser) {
              mUI.MsgBoxWithProgramTitle(mUI.Res(2299, "Zu diesen Einstellungen konnte kein Textteil gefunden werden!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
            else {
              mUI.MsgBoxWithProgramTitle(mUI.Res(10253, "Zu diesen Einstellungen konnte kein weiterer Textteil gefunden werden!"), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
          }
          lbMoveMarkSuccess = false;
        }

      }
      catch { }
      finally {
        mbMoveMarkBusy = false;
      }
      return lbMoveMarkSuccess;
    }
    /// <summary>
    /// Builds a standalone entry for one part from the vocabulary text. Auto-text flags are set
    /// only when the filter needs auto text. An unknown ID or any exception gives an empty entry,
    /// so the search finds nothing there.
    /// </summary>
    cVEntry MoveMarkSplit(cVF vVF, int vjISelection, int viIPart, bool vbFilterRequiresAutoText) {
      try {
        var lId = mSelection.mItems[vjISelection].miVocID;
        cVoc lVoc = vVF.VocOfID(lId);
        if (lVoc == null) {
          return new cVEntry(viIPart, "", false, false, false, false, null, -1, false, "");
        }
        string ls = lVoc.VEntry(viIPart);
        return new cVEntry(viIPart, ls, false, vbFilterRequiresAutoText, vbFilterRequiresAutoText, vbFilterRequiresAutoText, vVF, -1, false, "");
      }
      catch {
        return new cVEntry(viIPart, "", false, false, false, false, null, -1, false, "");
      }
    }
    public string SelItemInfo(int vjISelItem) {
      // Out of range gives just the word for entry; otherwise the base-sort caption and number are
      // followed by the 1-based position.
      if (vjISelItem < 0 || vjISelItem >= mSelection.Count) { return mUI.Res(2301, "Eintrag"); }

      int lId = mSelection.mItems[vjISelItem].miVocID;
      int jjBaseSort1 = cVoc.BaseSortOfIndexInVocs(mSelection.mItems[vjISelItem].mjVocIndex);
      return gV.Tx(mUI.Res(2300, "Eintrag ~1 ~2 / Pos ~3"), mUI.msBaseSortCaptDot, CultStr(jjBaseSort1), CultStr(vjISelItem + 1));
    }
    /// <summary>
    /// Used by FinishVMeds2 to write the RTF editor contents to a temp file, as plain text when the
    /// flag is set.
    /// </summary>
    public delegate void SaveTextFile(string vsPth, bool vbFormatTxt);
    /// <summary>
    /// Called by MoveMark2 with the index to show; refresh is true for the interim progress updates
    /// during a search.
    /// </summary>
    public delegate void ShowSelection(int vjSelItem, bool vbRefresh);

    /// <summary>
    /// The VMeds being edited; it comes from the viewer's split entry, so changes to it appear in
    /// that entry's text.
    /// </summary>
    cVMeds mCurVMeds = null;
    cVMedsList mVMedsList;
    int mjSelItem;
    /// <summary>
    /// 0 means no part chosen yet; otherwise 1 or 2 and used as an index into the file's per-part
    /// arrays.
    /// </summary>
    int miCurLang = 0;
    nMT meCurMT = nMT.Aud;

    /// <summary>
    /// Derives a position code for the VMeds: a line gives 1 for a word or 5 otherwise, an add
    /// element gives 2 or 6 plus 2 inside a gap, a gap gives 3 or 7, and part 2 adds 13. The code
    /// is appended to the six-digit vocabulary ID as the character code+96, so a word line in part
    /// 2 gives 14 and the letter 'n'. This key base, the old text and the auto text then initialize
    /// all five slots.
    /// </summary>
    public void BeginVMeds2(cMediaRefUI.DisplayMed vdelDisplayMed) {
      int liWrdRigCont = 0;      // WorddetailRigFieldsSegments
      cVBits lCont = null;
      bool lbInfo = false;
      if (mCurVMeds != null) {
        bool lbIsWord = mCurVMeds.ParentLin.IsWrd;
        if (mCurVMeds.BelongsToLin) {
          liWrdRigCont = lbIsWord ? 1 : 5;
          lCont = mCurVMeds.ParentLin.mCont;
          lbInfo = !lbIsWord;
        }
        else if (mCurVMeds.BelongsToAddElem) {
          liWrdRigCont = (lbIsWord ? 2 : 6) + (mCurVMeds.ParentAdds.BelongsToGap ? 2 : 0);
          lCont = mCurVMeds.ParentAddElem.mCont;
          lbInfo = !lbIsWord;
          if (mCurVMeds.ParentAddType.Type == nAddType.Inf) {
            lbInfo = true;
          }
        }
        else if (mCurVMeds.BelongsToGap) {
          liWrdRigCont = lbIsWord ? 3 : 7;
          lCont = mCurVMeds.ParentGap.Cont;
          lbInfo = false;  //Information zum Buchstabieren werden nicht ausgefählt erfasst
        }
        if (miCurLang == 2) { liWrdRigCont += 13; }     // CorrespondingWordDetailField
      }

      // The phonetic language comes from the file for this part, or from the ISO language when the
      // file has none. UK and US both give a UK/US caption pair; the other languages give one
      // caption.
      nHapiLang lHapiLang = mVF.meHapiLangs[miCurLang];
      if (lHapiLang == nHapiLang.None) { lHapiLang = mLangInfos.HapiLang(mVF.Lang(miCurLang).IsoLang); }
      switch (lHapiLang) {
        case nHapiLang.GE:
          meRtfPhoIpaLang[0] = cIpa.nLang.GE;
          meRtfPhoIpaLang[1] = cIpa.nLang.None;
          break;
        case nHapiLang.UK:
        case nHapiLang.US:
          meRtfPhoIpaLang[0] = cIpa.nLang.UK;
          meRtfPhoIpaLang[1] = cIpa.nLang.US;
          break;
        case nHapiLang.FR:
          meRtfPhoIpaLang[0] = cIpa.nLang.FR;
          meRtfPhoIpaLang[1] = cIpa.nLang.None;
          break;
        case nHapiLang.IT:
          meRtfPhoIpaLang[0] = cIpa.nLang.IT;
          meRtfPhoIpaLang[1] = cIpa.nLang.None;
          break;
        case nHapiLang.SP:
          meRtfPhoIpaLang[0] = cIpa.nLang.SP;
          meRtfPhoIpaLang[1] = cIpa.nLang.None;
          break;
        default:
          meRtfPhoIpaLang[0] = cIpa.nLang.Other;
          meRtfPhoIpaLang[1] = cIpa.nLang.None;
          break;
      }
      var lsKeyWithout = gV.DataStrDigits(mSelection.mItems[mjSelItem].miVocID, 6);
      if (liWrdRigCont > 0) {
        lsKeyWithout += (char)(liWrdRigCont + 96);
      }
      for (int liIMT = 0; liIMT < 5; liIMT++) {
        nMT lMT = (nMT)liIMT;
        cVMedElem lElem = null;
        string lsOldText = null;
        // Only the first element of each type is edited; without one the old text is empty and no
        // element is passed.
        if (mCurVMeds != null && mCurVMeds.mType[liIMT].HasElem) {
          lElem = mCurVMeds.mType[liIMT].FirstElem;
          lsOldText = lElem.msText;
        }
        else {
          lElem = null;
          lsOldText = "";
        }
        string lsAutoText = mVF.AutoTexts(miCurLang).AutoText(lbInfo, lMT).ResultMed(lCont, mCurVMeds, mVF.Stys);
        mMedRefs[liIMT].Initialize(mSession, mAct, mVF.Lang(miCurLang).IsoLang, mVF.mMediaSources[miCurLang].SourcesOfType(lMT), lsOldText, lsKeyWithout, lsAutoText, lElem, vdelDisplayMed, mSession.W.ShowWMediaSelect);
      }
    }
    /// <summary>
    /// Publisher recordings are never compressed; otherwise recording formats 1 and 2 compress
    /// audio to MP3. Each type goes through FinishVMedsTreatType, and its result is written into
    /// mCurVMeds, which must be set. If anything changed, the viewer's entry text is stored back
    /// into the vocabulary. Finally the entry is split again and mCurVMeds is looked up by
    /// signature, because the old object belongs to the previous split.
    /// </summary>
    public void FinishVMeds2(Boolean vbRecordForPublisher, bool vbRtfInputIsEmpty, string vsPhonetics, uMedia.SaveTextFile vdelSaveTextFile, gM.ShowStatusSimple vdelShowAutoSaveStatus) {
      bool lbCompressAudFiles = false;

      if (vbRecordForPublisher) {
        lbCompressAudFiles = false;
      }
      else {
        int liSaveFormat = mSession.mWinOpt.mMediaOpt.miRecordingFormat;
        lbCompressAudFiles = (liSaveFormat == 1 || liSaveFormat == 2);
      }
      bool lbMyChanged = false;

      for (int liMT = 0; liMT < 5; liMT++) {            // einmal jeden Media-Typ miIMT durchrechnen
        nMT lMT = (nMT)liMT;
        cMediaRefUI lMedRef = mMedRefs[liMT];         // um die ein oder andere Anweisung kürzer zu schreiben
        string lsOldPthForDisplay = lMedRef.OldPthForDisplay;
        string lsDisplayPth = lMedRef.DisplayPth;

        if (lMT == nMT.Txt && !vbRtfInputIsEmpty) {
          // The editor contents are written to a temp file only when they will be stored as a new
          // or replacing file. The .txt or .rtf format follows the target name.
          if (lMedRef.OptNewChecked || (lMedRef.OptOldChecked && lMedRef.ReplaceOldFile)) {        // Evtl. den Inhalt des RTF-Editors als temporäres RTF-File ausgeben, damit der Rest mit den gewohnten File-Operationen weitergeht.
            bool lbFormatTxt = gIO.FileHasExtension(lMedRef.OptNewChecked ? lMedRef.TxtNewKeyText : lsOldPthForDisplay, ".txt");
            string lsDestPth = gIO.PthCombine(mSession.mUser.TempDiry, "_VMedsTxtTemp" + (lbFormatTxt ? ".txt" : ".rtf"));
            gIO.SecureKill(lsDestPth);
            vdelSaveTextFile(lsDestPth, lbFormatTxt);
            lsDisplayPth = lsDestPth;
          }
        }

        var lhmFinishVMedsTypeResult = FinishVMedsTreatType(lMT, lMedRef, (lMT == nMT.Pho ? vsPhonetics : lsDisplayPth), lsOldPthForDisplay, lbCompressAudFiles, vdelShowAutoSaveStatus);
        
        cVMedType lType = mCurVMeds.mType[liMT];
        // An auto-text element is dropped before the result is applied, and this alone does not
        // set the changed flag.
        if (lType.HasElem && lType.FirstElem.mbIsAutoText) lType.Clear();
        if (lhmFinishVMedsTypeResult.mbEnter) {
          string lsEnterToVMeds = lhmFinishVMedsTypeResult.msEnterToVMeds;
          // An empty key clears the type. Otherwise it is added, or replaces the first element's
          // text and turns off its auto-text mark.
          if (string.IsNullOrEmpty(lsEnterToVMeds)) {
            if (!lType.IsEmpty) {
              lType.Clear();
              lbMyChanged = true;
            }
          }
          else {
            if (lType.IsEmpty) {
              lType.AddElem(lsEnterToVMeds, false);
              lbMyChanged = true;
            }
            else if (lType.FirstElem.msText != lsEnterToVMeds) {
              lType.FirstElem.msText = lsEnterToVMeds;
              lType.FirstElem.mbIsAutoText = false;
              lbMyChanged = true;
            }
          }
        }
      }

      if (lbMyChanged) {
        int liId = mSelection.mItems[mjSelItem].miVocID;
        cVoc lVoc = mVF.VocOfID(liId);
        if (lVoc != null) {
          lVoc.SetVEntry(miCurLang, mEntryViewer.VP(miCurLang).VEntry.ToStringV(false));
          lVoc.Update();
        }
      }
      var leSignature = mCurVMeds.Signature;
      mEntryViewer.CallSplit(mVF, mSelection.mItems[mjSelItem].miVocID, true, false, true, true, true);
      mEntryViewer.CalcLayout(mSession, mVF);
      mCurVMeds = mEntryViewer.VP(miCurLang).VEntry.VMedsOfSignature(leSignature);
    }
    /// <summary>
    /// Returns whether the entry's key for this type should be rewritten and with what. The None
    /// option removes an existing key, and deletes it from an editable collection. The Old option
    /// keeps the key unless a different file replaces it. The New option adds to a collection or
    /// copies into a folder. The Ref option stores a reference.
    /// </summary>
    cFinishVMedsTypeResult FinishVMedsTreatType(nMT veIMT, cMediaRefUI vMedRef, string vsDisplayPthOrString, string vsOldPthForDisplay, bool vbCompressAudFiles, gM.ShowStatusSimple vdelShowAutoSaveStatus) {
      bool lbAud = veIMT == nMT.Aud;
      bool lbCompress = lbAud && vbCompressAudFiles;
      string lsSourcePth = vsDisplayPthOrString;
      bool lbEnter = true;
      string lsEnterToVMeds = "";
      string lsDestPth;

      if (vMedRef.OptNoneChecked) {
        lsEnterToVMeds = "";
        // The key is rewritten only if there was one to remove. Collections owned by a publisher
        // are left unchanged, with a message, but the cache entry is dropped in either case.
        lbEnter = vMedRef.HasOld;
        if (vMedRef.OldSourceIsMediaColl) {
          cMediaColl lMediaColl = gM.mMediaCollManager.MediaColl(vMedRef.OldSource.msSource, veIMT);
          if (lMediaColl != null) {
            if (lMediaColl.AuthorType == nAuthorType.Publisher) {
              mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9545, "Die Media-Sammlung ~1 kann nicht verändert werden!"), gIO.NoExtension(gIO.FileOf(lMediaColl.IndexPth), gM.msSUFFIX_MI(nVersion.V6))), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
            else {
              lMediaColl.DelKeys(vMedRef.OldKey);
              lMediaColl.MayAutoSave(mUI, vdelShowAutoSaveStatus);
            }
          }
          gM.mMediaCollManager.RemoveFromCache(vMedRef.OldSource.msSource, veIMT, vMedRef.OldKey);
        }
      }
      else if (string.IsNullOrEmpty(lsSourcePth)) {
        lsEnterToVMeds = "";          // Hier nicht lsKeyWithout setzen, wenn es sich um die erste Anzeige handelt. Der neue Schlüssel wird direkt berechnet!
        lbEnter = false;
      }
      else if (vMedRef.OptOldChecked) {
        lsEnterToVMeds = vMedRef.OldKey;
        lbEnter = false;
        // The comparison ignores case through ToUpper. An unchanged or non-replacing old file
        // keeps the key without touching storage.
        if (!vMedRef.ReplaceOldFile || (vsOldPthForDisplay.ToUpper() == lsSourcePth.ToUpper())) {
          return new cFinishVMedsTypeResult(lbEnter, lsEnterToVMeds);                                  // ...oder nicht ins File zurückspeichern
        }
        cMediaTypeSource lOldSource = vMedRef.OldSource;
        string lsOldPthForOverwrite = vMedRef.OldPthForOverwrite;
        if (vMedRef.OldSourceIsMediaColl) {
          string lsNewKey = vMedRef.OldKey;
          cMediaColl Coll = gM.mMediaCollManager.MediaColl(lOldSource.msSource, veIMT);
          if (Coll == null) {
            Coll = new cMediaColl(veIMT, gIO.NoExtension(lOldSource.msSource, msSUFFIX_MI(nVersion.V6)), gM.mAccess.NewVFAuthorType, false);
          }
          if (Coll.AuthorType == nAuthorType.Publisher) {
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9546, "Die Media-Sammlung ~1 kann nicht verändert werden!"), gIO.NoExtension(gIO.FileOf(Coll.IndexPth), gM.msSUFFIX_MI(nVersion.V6))), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
          }
          else {
            if (lbCompress) { lsSourcePth = CompressFile(lsSourcePth, ""); }
            // CompressFile signals failure with "", and then the type is left untouched.
            if (lsSourcePth == "") { return new cFinishVMedsTypeResult(false, ""); }
            Coll.ReplaceMed(lsSourcePth, lsNewKey, mUI);
            Coll.MayAutoSave(mUI, vdelShowAutoSaveStatus);
            gM.mMediaCollManager.RemoveFromCache(lOldSource.msSource, veIMT, lsNewKey);  // Bei ersetzen von Dateien kann es vorkommen, dass zuvor nur Indexeinträge im Cache waren
          }
        }
        else if (veIMT == nMT.Pho) {
          lbEnter = true;
        }
        else if (gV.StrHasContent(lsOldPthForOverwrite)) {
          if (gIO.FileExists(lsOldPthForOverwrite)) {
            KillFile(lsOldPthForOverwrite);
          }
          lsDestPth = lsOldPthForOverwrite;
          // Overwriting can switch the file between .wav and .mp3; when the name changes, the
          // stored key gets the same suffix and is rewritten.
          if (veIMT == nMT.Aud) {
                                                    // Kennung für MP3 im Dateinamen ergänzen/entfernen, und ggf. mitspeichern, falls erforderlich
            lsDestPth = CorrectAudioSuffix(lsDestPth, lbCompress);
            if (lsOldPthForOverwrite.ToUpper() != lsDestPth.ToUpper()) {
              lsEnterToVMeds = CorrectAudioSuffix(lsEnterToVMeds, lbCompress);
              lbEnter = true;
            }
          }
          CopyOrCompressFile(lsSourcePth, lsDestPth, lbCompress);
        }
      }
      else if (veIMT == nMT.Pho && vMedRef.OptNewChecked && vMedRef.CboNewSourceSelectedIndex == 0) {       // Phonetik direkt in die Eintragsdatei speichern (Erste Combobox-Zeile angewählt)
        lsEnterToVMeds = cMediaRefUI.PhoAddPrefix(lsSourcePth);
        lbEnter = true;
      }
      else if (vMedRef.OptNewChecked) {
        cMediaTypeSource lSource = vMedRef.NewSourceSelected;
        if (lSource == null || string.IsNullOrEmpty(vMedRef.TxtNewKeyText)) {
          lsEnterToVMeds = "";
        }
        else if (lSource.meSourceType == cMediaTypeSource.nType.MediaColl) {
          string lsNewKey = vMedRef.TxtNewKeyText;
          cMediaColl Coll = gM.mMediaCollManager.MediaColl(lSource.msSource, veIMT);
          bool lbSaveAfterChanges = false;
          if (Coll == null) {
            Coll = new cMediaColl(veIMT, gIO.NoExtension(lSource.msSource, msSUFFIX_MI(nVersion.V6)), gM.mAccess.NewVFAuthorType, false);
            lbSaveAfterChanges = true;
          }
          if (lbCompress) { lsSourcePth = CompressFile(lsSourcePth, ""); }
          if (lsSourcePth == "") { return new cFinishVMedsTypeResult(false, ""); }
          if (Coll.AuthorType == nAuthorType.Publisher) {
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9547, "Die Media-Sammlung ~1 kann nicht verändert werden!"), gIO.NoExtension(gIO.FileOf(Coll.IndexPth), msSUFFIX_MI(nVersion.V6))), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            lbSaveAfterChanges = false;
          }
          else {
            Coll.AddMed(lsSourcePth, lsNewKey, mUI, true);
            Coll.MayAutoSave(mUI, vdelShowAutoSaveStatus);
            gM.mMediaCollManager.RemoveFromCache(lSource.msSource, veIMT, lsNewKey);  // Bei ersetzen von Dateien kann es vorkommen, dass zuvor nur Indexeinträge im Cache waren
          }
          if (lbSaveAfterChanges) {
            Coll.Save(mUI, false);
          }
          // A key equal to the suggested one is stored as empty.
          lsEnterToVMeds = (lsNewKey == vMedRef.SuggestedKeyText ? "" : lsNewKey);
        }
        else if (veIMT == nMT.Pho) {          // Hierher dürfte es bei HAPI-Phonetik nicht kommen
          gM.UnexpectedCase("");
          lsEnterToVMeds = cMediaRefUI.PhoAddPrefix(lsSourcePth);
          lbEnter = true;
        }
        else {
          string lsNewKey = vMedRef.TxtNewKeyText;
          // Whether the key lacks a suffix is decided before audio keys get theirs. Other types
          // take the source's suffix unless it is missing or .tmp, and then fall back to a default
          // per type; for example the key "dog" with the source "img.png" becomes "dog.png".
          bool lbNewKeyEndsWithoutSuffix = string.IsNullOrEmpty(gIO.SuffixOfFile(lsNewKey, false));
          if (veIMT == nMT.Aud) {
            lsNewKey = CorrectAudioSuffix(lsNewKey, lbCompress);
          }
          else if (lbNewKeyEndsWithoutSuffix) {
            if (gV.StrHasContent(gIO.SuffixOfFile(lsSourcePth, false)) && ((gIO.SuffixOfFile(lsSourcePth, true).ToUpper() != ".tmp".ToUpper()))) {
              lsNewKey += gIO.SuffixOfFile(lsSourcePth, true);
            }
            else {
              switch (veIMT) {
                case nMT.Aud: lsNewKey += ".wav"; break;
                case nMT.Pic: lsNewKey += ".bmp"; break;
                case nMT.Vid: lsNewKey += ".avi"; break;
                case nMT.Txt: lsNewKey += ".rtf"; break;
                case nMT.Pho: lsNewKey += ".pho"; break;
                default: break;
              }
            }
          }
          // The key is passed through NextMedFileName for the folder before directories are
          // created and the file is copied; the resulting name is what the entry stores.
          lsNewKey = gIO.NextMedFileName(lSource.msSource, lsNewKey);
          gIO.CreateDiryForPth(gIO.PthCombine(lSource.msSource, lsNewKey));
          CopyOrCompressFile(lsSourcePth, gIO.PthCombine(lSource.msSource, lsNewKey), lbCompress);
          lsEnterToVMeds = lsNewKey;
        }
      }
      else if (veIMT != nMT.Pho && vMedRef.OptRefChecked) {
        lsEnterToVMeds = vMedRef.SourceOfPth(vMedRef.ExternalPth).msRefFolderFile;       // ReferenceFolderFile
      }
      else {
        lbEnter = false;
      }
      return new cFinishVMedsTypeResult(lbEnter, lsEnterToVMeds);
    }
    class cFinishVMedsTypeResult {
      internal cFinishVMedsTypeResult(bool vbEnter, string vsEnterToVMeds) {
        mbEnter = vbEnter;
        msEnterToVMeds = vsEnterToVMeds;
      }
      internal bool mbEnter;
      internal string msEnterToVMeds;
    }
    /// <summary>
    /// Drops any .mp3 or .wav ending and adds the chosen one, e.g. "hello.wav" becomes "hello.mp3"
    /// when compressing.
    /// </summary>
    static string CorrectAudioSuffix(string vsPth, Boolean vbCompress) {
      vsPth = gIO.NoExtension(vsPth, ".mp3");
      vsPth = gIO.NoExtension(vsPth, ".wav");
      return gIO.WithExtension(vsPth, vbCompress ? ".mp3" : ".wav");
    }

    // Timer-Ereignisse können auch durch andere Ausführungen im Editor ausgelöst werden.
    // Deswegen sollen innerhalb dieses Objekts zusätzlich folgende Markierungen gelten:
    // - mbStopRecordLoop: Kommt das Wiederholungs-Timer-Event durch eine Beendigungslogik, darf es in den Wiederaufnahme-Modus nicht starten
    // - mbMoveMarkBusy:   Dauert die Aktion (z.B. Wiedergabe einer Audo-Datei) zu lange, darf das Timer-Ereignis nicht gültig ausgelöst
    //                     Werden, weil es dann den Eintrag wechselt

    string NextWavTempPth() {
      // Cycles through numbers 1..10 (after 10 comes 1) and deletes any old file at the chosen
      // path. A path handed out therefore stays valid only until ten further calls.
      miCurWavTemp++;
      if (miCurWavTemp > miN_WAV_TEMP) {
        miCurWavTemp = 1;
      }
      string lsDestPth = gIO.PthCombine(mSession.mUser.TempDiry, "_MediaTemp_" + gV.DataStr(miCurWavTemp) + ".wav");
      if (gIO.FileExists(lsDestPth)) {
        gIO.SecureKill(lsDestPth);
      }
      return lsDestPth;
    }

    /// <summary>
    /// The noise gate's trim range becomes the waveform selection in fractions of the sample count,
    /// e.g. samples 4410..39690 of 44100 give 0.1..0.9. A file without samples clears the
    /// selection. Returns true whenever the file could be read.
    /// </summary>
    public bool CmdSuggestCut(Boolean vbRecordForPublisher) {
      string lsPth = MedDisplayPthOrIpa(nMT.Aud);
      if (string.IsNullOrEmpty(lsPth)) { return false; }

      cWavFile lWavFile = GetWavFile(lsPth);
      if (lWavFile == null) { return false; }

      bool isFromExternalFile = gV.StrHasContent(mMedRefs[0].ExternalPth);
      cWavCutOpt lPrefs = new cWavCutOpt();
      cWavNoiseGate lNoiseGate = new cWavNoiseGate();
      lPrefs.SetPrefsNoiseGate(GateHeight(isFromExternalFile, vbRecordForPublisher), GateCloseWidth(isFromExternalFile, vbRecordForPublisher));
      lNoiseGate.GetFromOpt(lPrefs, lWavFile, mUI);
      cWavBit lBit = lWavFile.TrimInfo(lNoiseGate, false);

      if (lWavFile.miNSample > 0) {
        mdOscSelMin = (double)lBit.miSampleMin / (double)lWavFile.miNSample;
        mdOscSelMax = (double)lBit.miSampleMax / (double)lWavFile.miNSample;
      }
      else {
        mdOscSelMin = mdNO_SELECTION;
        mdOscSelMax = mdNO_SELECTION;
      }
      msLastFrame = "";
      msLastMiddle = "";
      lWavFile.Dispose();
      return true;
    }
    /// <summary>
    /// The file is closed right after opening. An unsupported format resets the cursor, shows a
    /// message and returns null, which every caller here checks.
    /// </summary>
    cWavFile GetWavFile(string vsPth) {
      cWavFile ret = new cWavFile(vsPth, false, mUI, true);
      ret.Close();
      if (!ret.HasSupportedFormat) {
        gM.OS.CursorSetDefault();
        mUI.MsgBoxWithProgramTitle(mUI.Res(2302, "Die Audio-Datei konnte nicht geöffnet bzw. das Audioformat nicht entschlüsselt werden."), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        return null;
      }
      return ret;
    }
    /// <summary>
    /// External files and publisher recordings use a fixed 0.005. Recordings use twice the stored
    /// noise level clamped to 0.002..0.2, so noise 0.004 gives 0.008 and noise 0.0005 gives 0.002.
    /// </summary>
    float GateHeight(bool vbForExternalFile, Boolean vbRecordForPublisher) {
      if (vbForExternalFile) {
        return 5F / 1000F;
      }
      if (vbRecordForPublisher) {
        return 5F / 1000F;
      }
      //Wenns forciert wird, daß cRecording.Wav Schwellwert eingrenzt, dann muß auch der Schränkungs-Factor hier reproduziert werden
      return MinMaxSng(mSession.mWinOpt.mMediaOpt.mfNoise * 2, 2F / 1000F, mfPAUSE_BEFORE_PLAYBACK_OLD_sec);
    }
    /// <summary>
    /// External files and publisher recordings use a fixed 200; recordings use the stored value
    /// times 1000, rounded, so 0.15 gives 150.
    /// </summary>
    int GateCloseWidth(bool vbForExternalFile, Boolean vbRecordForPublisher) {
      if (vbForExternalFile) {
        return 200;
      }
      if (vbRecordForPublisher) {
        return 200;
      }
      return Convert.ToInt32(mSession.mWinOpt.mMediaOpt.mfGateCloseWidth * 1000);
    }
    /// <summary>
    /// Last import folder per media type; the Pho slot is never set or saved.
    /// </summary>
    string[] msImportDiry = new string[5];

    /// <summary>
    /// Writes a normalized copy to the next temp file and makes it the audio slot's new or
    /// replacing file; the original file stays as it is.
    /// </summary>
    public void CmdNormalize() {
      string lsPth = MedDisplayPthOrIpa(nMT.Aud);
      if (string.IsNullOrEmpty(lsPth)) { return; }
      string ls = NextWavTempPth();
      cWavFile lWavFile = GetWavFile(lsPth);
      if (lWavFile == null) { return; }
      cWavConvertOpt lPrefs = new cWavConvertOpt();
      lPrefs.SetPrefsNormalizer();
      lWavFile.Normalize(lPrefs);
      lWavFile.Save(ls, null);
      lWavFile.Dispose();
      mMedRefs[0].SetOptNewOrReplace(ls, true);
    }
    /// <summary>
    /// Releases the loaded file and any recorder and resets the selection, the format flag and both
    /// preview caches, so nothing refers to the previous audio.
    /// </summary>
    public void ClearWavFile2() {
      if (mWavFile != null) {
        mWavFile.Close();
        mWavFile.Dispose();
        mWavFile = null;
      }
      if (mWavRecording != null) {
        mWavRecording.StopRecording();
        mWavRecording.Dispose();
        mWavRecording = null;
      }
      mdOscSelMin = mdNO_SELECTION;
      mdOscSelMax = mdNO_SELECTION;
      mbWavHasSupportedFormat = false;
      msLastFrame = "";
      msLastMiddle = "";
    }
    public void StopRecordLoop2() {
      mbStopRecordLoop = true;
    }
    //Diese Subroutines speichern den VF auf Zuruf von frmMedia
    public void CmdSaveVF() {
      
      // The vocabulary file is saved first, then all changed media collections.
      mAct.SaveVF(mUI, false);
      gM.mMediaCollManager.SaveAllChanges(mUI, true);
    }

    public void RtfInputChanged2() {
      mMedRefs[(int)nMT.Txt].SetOptNewOrReplace("", false);   // Neue RTF-Eingabe muss nach Pth kopiert werden
    }

    /// <summary>
    /// Converts each caption back to IPA and joins them with "//", the form
    /// DisplayPhoCalcIpaCaption splits; an empty second part leaves only the first, e.g. "a" and
    /// "b" give "a//b".
    /// </summary>
    public string PhoMerge2(string vsPho1, string vsPho2) {
      string lsIpaOfCaption1 = cIpa.IpaOfCaption(vsPho1);
      if (gV.StrHasContent(vsPho2)) {
        vsPho2 = cIpa.IpaOfCaption(vsPho2);
        if (gV.StrHasContent(vsPho2)) {
          lsIpaOfCaption1 = lsIpaOfCaption1 + "//" + vsPho2;
        }
      }
      return lsIpaOfCaption1;
    }

    /// <summary>
    /// Remembers the folder for the current type so that MedTypeChanged can return it later;
    /// phonetics have no folder.
    /// </summary>
    public void MedDiryChanged(string vsDiry) {
      if (meCurMT != nMT.Pho) {
        msImportDiry[(int)CurMedType] = vsDiry;
      }
    }

    /// <summary>
    /// Phonetics never take an external file. Other types need a suffix that the type lists, and a
    /// wrong one shows the type's message.
    /// </summary>
    public bool IsExternalPthAllowed(string vsMedPth) {
      if (CurMedType == nMT.Pho) return false;
      var lsSuffix = gIO.SuffixOfFile(vsMedPth, false);
      if (!mMedType[(int)CurMedType].ContainsSuffix(lsSuffix)) {
        mUI.MsgBoxWithProgramTitle(mMedType[(int)CurMedType].Message(mUI), MessageBoxButtons.OK, MessageBoxIcon.None);
        return false;
      }
      return true;
    }
    public void SetExternalPth(string vsMedPth, cMediaRefUI.TrimAndNormalize vdelTrimAndNormalize) {
      mMedRefs[(int)CurMedType].SetExternalPth(vsMedPth, vdelTrimAndNormalize, mSession.mUser, false);
    }
    /// <summary>
    /// Only the picture type accepts a pasted image. It is saved to a new temp file in the
    /// recommended format, and null means nothing was saved.
    /// </summary>
    public string SaveImageToTempFile(Image vimgNew) {
      if (meCurMT != nMT.Pic) return null;
      if (vimgNew == null) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(9761, "Kein Bild in der Zwischenablage gefunden!"), MessageBoxButtons.OK, MessageBoxIcon.None);
        return null;
      }
      try {
        var lFormat = cMedType.RecommendedImageFormat(vimgNew);
        string lsTemp = mSession.mUser.NewTempPth(lFormat.msSuffix);
        vimgNew.Save(lsTemp, lFormat.meFormat);
        return lsTemp;
      }
      catch (System.Exception exc) {
        mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9762, "Fehler{{error}} beim Speichern der Grafik: ~1"), exc.Message), MessageBoxButtons.OK, MessageBoxIcon.None);
        return null;
      }
    }

    /// <summary>
    /// Loads the import folder of each type except Pho for the part given in mShowArgs.
    /// </summary>
    public void FromVFUserOpt2(cVFUserOptMedia vOpt) {
      for (int li = 0; li < 5; li++) {
        if (li != (int)nMT.Pho) {
          msImportDiry[li] = vOpt.MedImportDiry(li, mAct, mSession.mUser, mShowArgs.miPart);
        }
      }
    }
    /// <summary>
    /// Writes the folders back for each type except Pho.
    /// </summary>
    public void ToVFUserOpt2(cVFUserOptMedia vOpt) {
      for (int li = 0; li < 5; li++) {
        if (li != (int)nMT.Pho) {
          vOpt.msMedImportDiry[li] = msImportDiry[li];
        }
      }
    }

    /// <summary>
    /// Only checks the index and resets the part and VMeds; mjSelItem is not changed, and part 0
    /// makes the next MoveMark2 start at the filter's start part.
    /// </summary>
    public bool MoveToEntry2(int vjISelItem) {
      if (vjISelItem < 0 || vjISelItem >= mSelection.Count) { return false; }
      miCurLang = 0;
      mCurVMeds = null;
      return true;
    }
  }
}
