using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Export.MedColl {

  /// <summary>
  /// What the media composer puts together, set by its dialog (wMediaCompose): the media type and
  /// language, the source (vocabulary files with their linked media, a reference table of texts
  /// and files, existing media collections, or the recording database of the tools), filters,
  /// keys to ignore, the new or existing collection it goes to, the settings of the stored
  /// entries and the audio treatment. Start builds the collection.
  /// </summary>
  public class cMediaComposeOpt {

    /// <summary>
    /// The sources, in the order of the source combo box of the dialog.
    /// </summary>
    public enum nSource {
      Unknown = -1,
      VFiles = 0,
      RefTable = 1,
      MedColl = 2,
      VertonungsDatenbankFertigeMp3 = 3,
      VertonungsDatenbankNormalisierteWav = 4,
      VertonungsDatenbankRohWav = 5
    }

    /// <summary>
    /// What the recording database gives, in the order of the filter combo box: all recordings
    /// of the language, word recordings, sentence recordings, corrections, the recordings of
    /// chosen vocabulary files.
    /// </summary>
    public enum nFilter {
      Unknown = -1,
      All = 0,
      AllTWords = 1,
      AllTSents = 2,
      AllCorrections = 3,
      VF = 4
    }

    /// <summary>
    /// Which audio files the audio treatment works on, in the order of its combo box: only WAV
    /// files (PCM), or WAV and MP3 files.
    /// </summary>
    public enum nConvertAudioFormat {
      Unknown = -1,
      WavOnly = 0,
      WavAndMp3 = 1
    }

    /// <summary>
    /// The controls CheckIntegrity sends the user to.
    /// </summary>
    public enum nFocus {
      MedType,
      Lang,
      Vf,
      LinTypes,
      Media_Coll,
      Ref_Table,
      NewFile,
      File_To_Append,
      Suffix
    }

    public delegate void FocusControl(nFocus veControl);

    // source
    public gM.nMT meMedType = gM.nMT.Aud;
    public cLanguage mLanguage;
    public nSource meSource = nSource.Unknown;
    public cVFListItem[] mSourceVF;
    public cAudioListLinType mLinType;
    public bool mbUseRigForEndings;
    public string msMedDiry = "";
    public cMediaCollInfo[] mSourceMedColl;
    internal List<cMediaComposeRefItem> mRefItems = new List<cMediaComposeRefItem>();

    // filter of source collections
    public bool mbSourceMedCollFilter;
    public int miFilterText;
    public bool mbFilterTextMin;
    public string msFilterTextMin = "";
    public bool mbFilterTextMax;
    public string msFilterTextMax = "";
    public bool mbFilterDateMin;
    public DateTime mtFilterDateMin;
    public bool mbFilterDateMax;
    public DateTime mtFilterDateMax;
    public int miFilterTested;
    public int miFilterDeleted;
    public int miFilterBookmark;

    // ignore
    public bool mbIgnoreIdentical;
    public bool mbIgnoreSimilar;
    public bool mbIgnore;
    public cMediaCollInfo[] mIgnore;

    // recording database (tools)
    public nFilter meFilter = nFilter.Unknown;
    public string msServerDiry = "";
    private string msSpeakerPriority = "";
    public int miVersion;
    public int miProductType;
    public int miProduct;
    public bool mbSeparateWrdAndPhr;
    internal cFile.nLocation meDestLocationTools = cFile.nLocation.Personal;
    internal string msDestFileToolsTWord;
    internal string msDestFileToolsTSent;

    // destination
    public bool mbDestFileNew = true;
    public cFile.nLocation meDestFileNewLocation = cFile.nLocation.Personal;
    public string msDestFileNew = "";
    public cMediaCollInfo mDestFileAppend;
    public bool mbVFNewSuffix;
    public string msVFNewSuffix = "";
    public int miDestEntrySetDate;
    public int miDestEntrySetTested;
    public int miDestEntrySetDeleted;
    public int miDestEntrySetBookmark;

    // audio
    public bool mbConvertAudio;
    public nConvertAudioFormat meConvertAudioFormat = nConvertAudioFormat.WavOnly;
    public bool mbAudioCut;
    public bool mbAudioNormalize;
    public bool mbAudioCompress;
    public bool mbAddSmartAudioGrammarKeywords;

    /// <summary>
    /// Set to stop a running Start.
    /// </summary>
    internal bool mbCancel;

    /// <summary>
    /// The speakers of the recording database in the order they are preferred, comma-separated.
    /// </summary>
    public string SpeakerPriority {
      get { return msSpeakerPriority; }
      set { msSpeakerPriority = value ?? ""; }
    }

    public static bool SourceIsDatabase(nSource veSource) {
      switch (veSource) {
        case nSource.VertonungsDatenbankFertigeMp3:
        case nSource.VertonungsDatenbankNormalisierteWav:
        case nSource.VertonungsDatenbankRohWav:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// True when the collection written goes to the common (public) media folder, so that the
    /// common collections must be read again afterwards.
    /// </summary>
    public bool ChangesCommonMedColls {
      get {
        if (SourceIsDatabase(meSource)) {
          return meDestLocationTools == cFile.nLocation.Common;
        }
        if (mbDestFileNew) {
          return meDestFileNewLocation == cFile.nLocation.Common;
        }
        return mDestFileAppend != null && mDestFileAppend.meLocation == cFile.nLocation.Common;
      }
    }

    /// <summary>
    /// Checks that there is something to compose and somewhere to put it. On the first gap the user
    /// is told and sent to the control, and false is returned.
    /// </summary>
    public bool CheckIntegrity(cUI vUI, FocusControl vdelFocusControl) {
      nFocus eFocus;
      string sMsg;
      if (meMedType == gM.nMT.Unknown) {
        eFocus = nFocus.MedType;
        sMsg = cUI.NoRes("Bitte wählen Sie einen Media-Typ.");
      } else if (mLanguage == null) {
        eFocus = nFocus.Lang;
        sMsg = cUI.NoRes("Bitte wählen Sie eine Sprache.");
      } else if (SourceUsesVFs && (mSourceVF == null || mSourceVF.Length == 0)) {
        eFocus = nFocus.Vf;
        sMsg = cUI.NoRes("Bitte wählen Sie die V+dateien, deren Media übernommen werden sollen.");
      } else if (SourceUsesVFs && !AnyLinType) {
        eFocus = nFocus.LinTypes;
        sMsg = cUI.NoRes("Bitte wählen Sie die Zeilen, deren Media übernommen werden sollen.");
      } else if (meSource == nSource.RefTable && (mRefItems == null || mRefItems.Count == 0)) {
        eFocus = nFocus.Ref_Table;
        sMsg = cUI.NoRes("Die Zuordnungstabelle ist leer.");
      } else if (meSource == nSource.RefTable && (!gV.StrHasContent(msMedDiry) || !gIO.DiryExists(msMedDiry))) {
        eFocus = nFocus.Ref_Table;
        sMsg = cUI.NoRes("Bitte stellen Sie einen gültigen Quellordner ein, in dem sich die Quell-Media-Dateien befinden.");
      } else if (meSource == nSource.MedColl && (mSourceMedColl == null || mSourceMedColl.Length == 0)) {
        eFocus = nFocus.Media_Coll;
        sMsg = cUI.NoRes("Bitte wählen Sie die Media-Sammlungen, deren Media übernommen werden sollen.");
      } else if (!SourceIsDatabase(meSource) && mbDestFileNew && !gV.StrHasContent(msDestFileNew)) {
        eFocus = nFocus.NewFile;
        sMsg = cUI.NoRes("Bitte geben Sie den Namen der neuen Media-Sammlung ein.");
      } else if (!SourceIsDatabase(meSource) && !mbDestFileNew && mDestFileAppend == null) {
        eFocus = nFocus.File_To_Append;
        sMsg = cUI.NoRes("Bitte wählen Sie die Media-Sammlung, an die angefügt werden soll.");
      } else if (meSource == nSource.VFiles && mbVFNewSuffix && !gV.StrHasContent(msVFNewSuffix)) {
        eFocus = nFocus.Suffix;
        sMsg = cUI.NoRes("Bitte geben Sie die neue Endung der V+dateien ein.");
      } else {
        return true;
      }
      vUI.MsgBoxWithProgramTitle(sMsg);
      if (vdelFocusControl != null) {
        vdelFocusControl(eFocus);
      }
      return false;
    }

    private bool SourceUsesVFs {
      get { return meSource == nSource.VFiles || (SourceIsDatabase(meSource) && meFilter == nFilter.VF); }
    }

    private bool AnyLinType {
      get {
        return mLinType != null && (mLinType.mbWrdLinNormal || mLinType.mbWrdGap || mLinType.mbWrdLinForm || mLinType.mbWrdLinComment || mLinType.mbWrdAddInfo
          || mLinType.mbPhrLinNormal || mLinType.mbPhrGap || mLinType.mbPhrLinForm || mLinType.mbPhrLinComment || mLinType.mbPhrAddInfo);
      }
    }

    /// <summary>
    /// Builds the collection. Vocabulary files give the media linked to their entries, under the
    /// key they are linked with; the reference table gives its files under its texts; source
    /// collections give their keys and media, through the filter. Keys of the ignored collections
    /// are left out, and so are keys already in the destination when identical ones are to be
    /// ignored. With vbShowResult the user is told how many media were stored. Errors go to vLog;
    /// mbCancel stops the run.
    /// </summary>
    internal void Start(cSession vSession, cInstallInfo vInstallInfo, cCompileMediaStat vStat, gM.nAuthorType veAuthorType, cToolsLog vLog, bool vbShowResult) {
      mbCancel = false;
      cUI xUI = vSession.mUI;
      if (SourceIsDatabase(meSource)) {
        // The recording database of the publisher's tools lies on its own server and is not part
        // of this program.
        vLog.AppendLine(cToolsLog.nType.Err, cUI.NoRes("Die Vertonungs-Datenbank steht in dieser Fassung nicht zur Verfügung: ") + msServerDiry);
        return;
      }

      gM.mMediaCollManager.CloseAll(xUI);
      string sDestPthBase;
      if (mbDestFileNew) {
        sDestPthBase = gIO.PthCombine(vInstallInfo.Diry(meDestFileNewLocation, cFile.nFolder.Media, vSession.mUser), msDestFileNew);
      } else {
        sDestPthBase = gIO.PthCombine(gIO.DiryOf(mDestFileAppend.msPth), mDestFileAppend.msFileBase);
      }

      cComposer xComposer = new cComposer(this, vSession, sDestPthBase, meMedType, veAuthorType, vStat, vLog);
      xComposer.mbIgnoreIdentical = mbIgnoreIdentical;
      xComposer.mbIgnoreSimilar = mbIgnoreSimilar;
      xComposer.miSetDate = miDestEntrySetDate;
      xComposer.miSetTested = miDestEntrySetTested;
      xComposer.miSetDeleted = miDestEntrySetDeleted;
      xComposer.miSetBookmark = miDestEntrySetBookmark;
      if (meMedType == gM.nMT.Aud && mbConvertAudio) {
        xComposer.SetAudio(meConvertAudioFormat == nConvertAudioFormat.WavOnly, mbAudioCut, mbAudioNormalize, mbAudioCompress);
      }
      if (mbIgnore && mIgnore != null) {
        foreach (cMediaCollInfo xInfo in mIgnore) {
          xComposer.AddIgnoreColl(gIO.PthCombine(gIO.DiryOf(xInfo.msPth), xInfo.msFileBase));
        }
      }

      try {
        switch (meSource) {
          case nSource.VFiles:
            foreach (cVFListItem xItem in mSourceVF) {
              if (mbCancel) break;
              xComposer.AddVFile(xItem.msPth, xItem.meLocation, xItem.LangIndex(mLanguage.IsoLang), mLinType, mbVFNewSuffix ? msVFNewSuffix : "");
            }
            break;
          case nSource.RefTable:
            vStat.miSelectionCount = mRefItems.Count;
            for (int i = 0; i < mRefItems.Count && !mbCancel; i++) {
              xComposer.Progress(i + 1);
              cMediaComposeRefItem xRefItem = mRefItems[i];
              xComposer.AddMed(xRefItem.msKey, gIO.PthCombine(msMedDiry, xRefItem.msFolderFile), false, null);
            }
            break;
          case nSource.MedColl:
            foreach (cMediaCollInfo xInfo in mSourceMedColl) {
              if (mbCancel) break;
              AddMedColl(xComposer, xInfo);
            }
            break;
          default:
            gM.UnexpectedCase("");
            break;
        }
      }
      finally {
        xComposer.Close();
      }

      if (vbShowResult && !mbCancel) {
        xUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("~1 Media-Dateien wurden in der Media-Sammlung '~2' gespeichert, ~3 wurden übergangen."),
          gV.CultStr(xComposer.miAdded), gIO.FileOf(sDestPthBase), gV.CultStr(xComposer.miIgnored)));
      }
    }

    /// <summary>
    /// Takes the keys of one source collection that pass the filter, with their media, flags and,
    /// unless the date is to be set anew, their dates.
    /// </summary>
    private void AddMedColl(cComposer vComposer, cMediaCollInfo vInfo) {
      cMediaColl xSource = new cMediaColl(gIO.PthCombine(gIO.DiryOf(vInfo.msPth), vInfo.msFileBase), true, vInfo.meMedType, gM.nVersion.V6);
      try {
        if (!xSource.IndexLoaded) {
          vComposer.mLog.AppendLine(cToolsLog.nType.Err, gV.Tx(cUI.NoRes("Die Media-Sammlung '~1' konnte nicht gelesen werden."), vInfo.msFileBase));
          return;
        }
        vComposer.mStat.miSelectionCount = xSource.KeyRefCount;
        int iPos = 0;
        for (cMediaCollKeyRef xKeyRef = xSource.KeyRefFirst(); xKeyRef != null && !mbCancel; xKeyRef = xSource.KeyRefNext()) {
          vComposer.Progress(++iPos);
          cMediaCollMedRef xMedRef = xSource.MedRef(xKeyRef);
          if (xMedRef == null || xMedRef.Deleted || !PassesFilter(xKeyRef)) {
            continue;
          }
          string sPth = xSource.GetMed(xMedRef, vComposer.msTempDiry);
          vComposer.AddMed(xKeyRef.msKey, sPth, true, xKeyRef, xMedRef.mlMedFileChangedDate);
        }
      }
      finally {
        xSource.Dispose();
      }
    }

    /// <summary>
    /// The filter of source collections: text kind (words or sentences), text range, date range,
    /// and the tested, deleted and bookmark marks (index 1 = only with, 2 = only without, for
    /// deleted 1 = only active).
    /// </summary>
    private bool PassesFilter(cMediaCollKeyRef vKeyRef) {
      if (!mbSourceMedCollFilter) {
        return true;
      }
      string sKey = vKeyRef.msKey;
      if (miFilterText == 1 && vKeyRef.TextIsTSent()) return false;
      if (miFilterText == 2 && !vKeyRef.TextIsTSent()) return false;
      if (mbFilterTextMin && string.Compare(sKey, msFilterTextMin, StringComparison.CurrentCultureIgnoreCase) < 0) return false;
      if (mbFilterTextMax && string.Compare(sKey, msFilterTextMax, StringComparison.CurrentCultureIgnoreCase) > 0) return false;
      if (mbFilterDateMin && vKeyRef.KeyChangedDate.Date < mtFilterDateMin.Date) return false;
      if (mbFilterDateMax && vKeyRef.KeyChangedDate.Date > mtFilterDateMax.Date) return false;
      if (miFilterTested == 1 && !vKeyRef.Checked) return false;
      if (miFilterTested == 2 && vKeyRef.Checked) return false;
      if (miFilterDeleted == 1 && vKeyRef.Deleted) return false;
      if (miFilterDeleted == 2 && !vKeyRef.Deleted) return false;
      if (miFilterBookmark == 1 && !vKeyRef.Bookmark) return false;
      if (miFilterBookmark == 2 && vKeyRef.Bookmark) return false;
      return true;
    }


    /// <summary>
    /// Writes media into one collection: the part of the media composer and of the media compiler
    /// (cCompileMediaOpt) that both share. Keeps the keys to ignore, treats audio, sets the marks
    /// of the stored keys and counts.
    /// </summary>
    internal class cComposer {
      private cMediaComposeOpt mCancelOwner;
      private cCompileMediaOpt mCancelOwner2;
      private cUI mUI;
      private cUser mUser;
      internal cToolsLog mLog;
      internal cCompileMediaStat mStat;
      internal string msTempDiry;
      private gM.nMT meMedType;
      private cMediaColl mDest;
      private string msDestPthBase;
      private HashSet<string> mIgnoreKeys = new HashSet<string>();
      private HashSet<string> mIgnoreSimilarKeys = new HashSet<string>();
      private HashSet<string> mDestKeys = new HashSet<string>();
      private HashSet<string> mDestSimilarKeys = new HashSet<string>();
      private HashSet<string> mAddedKeys = new HashSet<string>();

      internal bool mbIgnoreIdentical;
      internal bool mbIgnoreSimilar;
      internal int miSetDate;
      internal int miSetTested;
      internal int miSetDeleted;
      internal int miSetBookmark;
      private bool mbAudio;
      private bool mbAudioWavOnly;
      private bool mbAudioCut;
      private bool mbAudioNormalize;
      private bool mbAudioCompress;

      internal int miAdded;
      internal int miIgnored;

      internal cComposer(cMediaComposeOpt vOwner, cSession vSession, string vsDestPthBase, gM.nMT veMedType, gM.nAuthorType veAuthorType, cCompileMediaStat vStat, cToolsLog vLog)
        : this(vSession, vsDestPthBase, veMedType, veAuthorType, vStat, vLog) {
        mCancelOwner = vOwner;
      }

      internal cComposer(cCompileMediaOpt vOwner, cSession vSession, string vsDestPthBase, gM.nMT veMedType, gM.nAuthorType veAuthorType, cCompileMediaStat vStat, cToolsLog vLog)
        : this(vSession, vsDestPthBase, veMedType, veAuthorType, vStat, vLog) {
        mCancelOwner2 = vOwner;
      }

      private cComposer(cSession vSession, string vsDestPthBase, gM.nMT veMedType, gM.nAuthorType veAuthorType, cCompileMediaStat vStat, cToolsLog vLog) {
        mUI = vSession.mUI;
        mUser = vSession.mUser;
        mStat = vStat;
        mLog = vLog;
        msTempDiry = mUser.TempDiry;
        meMedType = veMedType;
        msDestPthBase = vsDestPthBase;
        gIO.CreateDiryForPth(vsDestPthBase);
        mDest = new cMediaColl(veMedType, vsDestPthBase, veAuthorType, false);
        for (cMediaCollKeyRef xKeyRef = mDest.KeyRefFirst(); xKeyRef != null; xKeyRef = mDest.KeyRefNext()) {
          mDestKeys.Add(xKeyRef.msKey);
          mDestSimilarKeys.Add(SimilarKey(xKeyRef.msKey));
        }
      }

      internal bool Cancel {
        get { return (mCancelOwner != null && mCancelOwner.mbCancel) || (mCancelOwner2 != null && mCancelOwner2.mbCancel); }
      }

      internal string DestPthBase {
        get { return msDestPthBase; }
      }

      internal void SetAudio(bool vbWavOnly, bool vbCut, bool vbNormalize, bool vbCompress) {
        mbAudio = vbCut || vbNormalize || vbCompress;
        mbAudioWavOnly = vbWavOnly;
        mbAudioCut = vbCut;
        mbAudioNormalize = vbNormalize;
        mbAudioCompress = vbCompress;
      }

      /// <summary>
      /// The keys of this collection are not taken; with mbIgnoreSimilar neither are keys that
      /// differ from them only in case, spaces or punctuation.
      /// </summary>
      internal void AddIgnoreColl(string vsPthBase) {
        cMediaColl xColl = new cMediaColl(vsPthBase, true, meMedType, gM.nVersion.V6);
        if (!xColl.IndexLoaded) {
          mLog.AppendLine(cToolsLog.nType.Warning, gV.Tx(cUI.NoRes("Die Media-Sammlung '~1' konnte nicht gelesen werden."), gIO.FileOf(vsPthBase)));
        }
        for (cMediaCollKeyRef xKeyRef = xColl.KeyRefFirst(); xKeyRef != null; xKeyRef = xColl.KeyRefNext()) {
          mIgnoreKeys.Add(xKeyRef.msKey);
          mIgnoreSimilarKeys.Add(SimilarKey(xKeyRef.msKey));
        }
        xColl.Dispose();
      }

      /// <summary>
      /// The key reduced to lower case letters and digits, single-spaced.
      /// </summary>
      internal static string SimilarKey(string vsKey) {
        StringBuilder sb = new StringBuilder();
        bool bSpace = false;
        foreach (char c in vsKey ?? "") {
          if (char.IsLetterOrDigit(c)) {
            if (bSpace && sb.Length > 0) sb.Append(' ');
            sb.Append(char.ToLowerInvariant(c));
            bSpace = false;
          } else if (char.IsWhiteSpace(c)) {
            bSpace = true;
          }
        }
        return sb.ToString();
      }

      /// <summary>
      /// A key of an ignored collection; one already in the destination when identical keys are
      /// ignored; and with mbIgnoreSimilar one similar to either.
      /// </summary>
      private bool Ignored(string vsKey) {
        string sSimilar = SimilarKey(vsKey);
        return mIgnoreKeys.Contains(vsKey) || (mbIgnoreSimilar && mIgnoreSimilarKeys.Contains(sSimilar))
          || (mbIgnoreIdentical && mDestKeys.Contains(vsKey)) || (mbIgnoreSimilar && mDestSimilarKeys.Contains(sSimilar));
      }

      internal void Progress(int viPos) {
        mStat.miSelectionPos = viPos;
        if (viPos % 20 == 0) {
          mStat.Refresh();
          gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
        }
      }

      /// <summary>
      /// Stores the file under the key unless the key is to be ignored. vbDeleteFile deletes the
      /// file afterwards (a temporary copy). vSourceKeyRef, from a source collection, hands on its
      /// marks and, with vlMedDate, its dates.
      /// </summary>
      internal bool AddMed(string vsKey, string vsPth, bool vbDeleteFile, cMediaCollKeyRef vSourceKeyRef, long vlMedDate = 0) {
        try {
          if (!gV.StrHasContent(vsKey)) {
            return false;
          }
          if (mAddedKeys.Contains(vsKey)) {
            return false;
          }
          if (Ignored(vsKey)) {
            miIgnored++;
            return false;
          }
          if (!gV.StrHasContent(vsPth) || !gIO.FileExists(vsPth)) {
            mLog.AppendLine(cToolsLog.nType.Warning, gV.Tx(cUI.NoRes("Keine Media-Datei zu '~1' gefunden: ~2"), vsKey, vsPth ?? ""));
            return false;
          }
          string sPth = TreatAudio(vsPth);
          cMediaColl.cAddMedResult xResult = mDest.AddMed(sPth, vsKey, mUI, miSetDate == 1);
          if (sPth != vsPth) {
            gIO.SecureKill(sPth);
          }
          if (xResult == null) {
            mLog.AppendLine(cToolsLog.nType.Err, gV.Tx(cUI.NoRes("Die Datei '~1' konnte nicht gespeichert werden."), vsPth));
            return false;
          }
          if (xResult.Overflow) {
            mLog.AppendLine(cToolsLog.nType.Err, gV.Tx(cUI.NoRes("Die Media-Sammlung ist voll; '~1' und alle weiteren Dateien wurden nicht gespeichert."), vsKey));
            if (mCancelOwner != null) mCancelOwner.mbCancel = true;
            if (mCancelOwner2 != null) mCancelOwner2.mbCancel = true;
            return false;
          }
          cMediaCollKeyRef xKeyRef = xResult.mKeyRef;
          if (vSourceKeyRef != null) {
            xKeyRef.Checked = vSourceKeyRef.Checked;
            xKeyRef.Deleted = vSourceKeyRef.Deleted;
            xKeyRef.Bookmark = vSourceKeyRef.Bookmark;
            if (miSetDate != 1) {
              mDest.SetKeyAndMedDate(vsKey, vSourceKeyRef.mlKeyChangedDate, vlMedDate);
            }
          }
          if (miSetTested == 1) xKeyRef.Checked = false;
          if (miSetTested == 2) xKeyRef.Checked = true;
          if (miSetDeleted == 1) xKeyRef.Deleted = false;
          if (miSetDeleted == 2) xKeyRef.Deleted = true;
          if (miSetBookmark == 1) xKeyRef.Bookmark = false;
          if (miSetBookmark == 2) xKeyRef.Bookmark = true;
          mAddedKeys.Add(vsKey);
          miAdded++;
          return true;
        }
        finally {
          if (vbDeleteFile && gV.StrHasContent(vsPth)) {
            gIO.SecureKill(vsPth);
          }
        }
      }

      /// <summary>
      /// Cuts the silence off, compresses and normalizes a WAV file, and with mbAudioWavOnly false
      /// an MP3 file too (decoded and coded again); the result is a new temporary file. Files that
      /// are not treated come back as they are.
      /// </summary>
      private string TreatAudio(string vsPth) {
        if (!mbAudio || meMedType != gM.nMT.Aud) {
          return vsPth;
        }
        bool bMp3 = gIO.FileHasExtension(vsPth, ".mp3");
        if (!gIO.FileHasExtension(vsPth, ".wav") && !(bMp3 && !mbAudioWavOnly)) {
          return vsPth;
        }
        string sWavPth = vsPth;
        if (bMp3) {
          sWavPth = gM.mInstallInfo.NewTempPth(".wav", mUser);
          if (gM.mMP3 == null || gM.mMP3.DecodeFromMP3(vsPth, sWavPth, mUser) != 0 || !gIO.FileExists(sWavPth)) {
            mLog.AppendLine(cToolsLog.nType.Warning, gV.Tx(cUI.NoRes("Die MP3-Datei '~1' konnte nicht bearbeitet werden und wird unverändert übernommen."), vsPth));
            return vsPth;
          }
        }
        string sOutPth = gM.mInstallInfo.NewTempPth(".wav", mUser);
        cWavFile xWav = new cWavFile(sWavPth, false, mUI, true);
        cWavConvertOpt xConvertOpt = new cWavConvertOpt();
        xConvertOpt.SetPrefs();
        if (mbAudioCut) {
          cWavCutOpt xCutOpt = new cWavCutOpt();
          xCutOpt.SetPrefs();
          cWavNoiseGate xGate = new cWavNoiseGate();
          xGate.GetFromOpt(xCutOpt, xWav, mUI);
          xWav.Trim(xGate, true);
        }
        if (mbAudioCompress) {
          xWav.Compress(xConvertOpt);
        }
        if (mbAudioNormalize) {
          xWav.Normalize(xConvertOpt);
        }
        xWav.Save(sOutPth, null, true);
        xWav.Close();
        xWav.Dispose(true);
        if (bMp3) {
          gIO.SecureKill(sWavPth);
          string sMp3Pth = gM.mInstallInfo.NewTempPth(".mp3", mUser);
          gM.mMP3.CodeToMP3ForUser(sOutPth, sMp3Pth, mUser);
          gIO.SecureKill(sOutPth);
          if (!gIO.FileExists(sMp3Pth)) {
            mLog.AppendLine(cToolsLog.nType.Warning, gV.Tx(cUI.NoRes("Die MP3-Datei '~1' konnte nicht bearbeitet werden und wird unverändert übernommen."), vsPth));
            return vsPth;
          }
          return sMp3Pth;
        }
        return sOutPth;
      }

      /// <summary>
      /// Takes the media linked to the entries of one vocabulary file, in the language viILang,
      /// from the lines vLinType chooses (or all lines of vSelection's entries when it is given);
      /// a media element's text is its key. With vsNewSuffix the file is saved again under its
      /// name plus that suffix, with the new collection among its media sources.
      /// </summary>
      internal void AddVFile(string vsPth, cFile.nLocation veLocation, int viILang, cAudioListLinType vLinType, string vsNewSuffix, cVF vVF = null, cSelection vSelection = null) {
        bool bOwnVF = vVF == null;
        if (bOwnVF) {
          vVF = gM.Data.CreateVF();
          if (vVF.Load(vsPth, false, false, mUser, mUI) != gM.nVFOpenError.None) {
            mLog.AppendLine(cToolsLog.nType.Err, gV.Tx(cUI.NoRes("Die V+datei '~1' konnte nicht geöffnet werden."), vsPth));
            vVF.Dispose();
            return;
          }
        }
        try {
          if (viILang < 1 || viILang > 2) {
            mLog.AppendLine(cToolsLog.nType.Warning, gV.Tx(cUI.NoRes("Die V+datei '~1' enthält die gewählte Sprache nicht."), vsPth));
            return;
          }
          cMediaTypeSources xSources = vVF.mMediaSources[viILang].SourcesOfType(meMedType);
          List<cVoc> xVocs = new List<cVoc>();
          if (vSelection != null) {
            foreach (cSelection.cItem xItem in vSelection.mItems) {
              cVoc xVoc = vVF.VocOfID(xItem.miVocID);
              if (xVoc != null) xVocs.Add(xVoc);
            }
          } else {
            xVocs.AddRange(vVF.Vocs);
          }
          mStat.miSelectionCount = xVocs.Count;
          for (int i = 0; i < xVocs.Count && !Cancel; i++) {
            Progress(i + 1);
            cVEntry xEntry = new cVEntry(viILang, xVocs[i].VEntry(viILang), false, true, true, false, vVF);
            for (int j = 0; j < xEntry.LinCount && !Cancel; j++) {
              cVLin xLin = xEntry.mVLins[j];
              if (vLinType.IncludeLin(xLin) && xLin.HasVMeds) {
                AddVMeds(xLin.mVMeds, xSources);
              }
              if (vLinType.IncludeLinAddInfo(xLin) && xLin.HasVAdds) {
                foreach (cVAddElem xAdd in xLin.mVAdds.TypeInf.mElems) {
                  AddVMeds(xAdd.mVMeds, xSources);
                }
              }
              if (vLinType.IncludeLinGaps(xLin)) {
                foreach (cVGap xGap in xLin.mVGaps) {
                  AddVMeds(xGap.mVMeds, xSources);
                }
              }
            }
            xEntry.Dispose();
          }
          if (gV.StrHasContent(vsNewSuffix) && !Cancel) {
            SaveWithNewSuffix(bOwnVF ? vVF : null, vsPth, veLocation, viILang, vsNewSuffix);
          }
        }
        finally {
          if (bOwnVF) {
            vVF.Dispose();
          }
        }
      }

      /// <summary>
      /// Saves the file under its name plus vsNewSuffix, with the collection among the media
      /// sources of language viILang. A file open in the program (vVF null) is read again from
      /// vsPth, so the open one keeps its path and sources.
      /// </summary>
      private void SaveWithNewSuffix(cVF vVF, string vsPth, cFile.nLocation veLocation, int viILang, string vsNewSuffix) {
        cVF xVF = vVF;
        if (xVF == null) {
          xVF = gM.Data.CreateVF();
          if (xVF.Load(vsPth, false, false, mUser, mUI) != gM.nVFOpenError.None) {
            mLog.AppendLine(cToolsLog.nType.Err, gV.Tx(cUI.NoRes("Die V+datei '~1' konnte nicht geöffnet werden."), vsPth));
            xVF.Dispose();
            return;
          }
        }
        xVF.mMediaSources[viILang].SourcesOfType(meMedType).AddSource(cMediaTypeSource.nType.MediaColl, false, msDestPthBase + gM.msSUFFIX_MI(gM.nVersion.V6));
        string sSuffix = gIO.SuffixOfFile(vsPth, true);
        xVF.Save(veLocation, gIO.NoExtension(vsPth, sSuffix) + vsNewSuffix + sSuffix, mUser, mUI, false);
        if (vVF == null) {
          xVF.Dispose();
        }
      }

      private void AddVMeds(cVMeds vVMeds, cMediaTypeSources vSources) {
        if (vVMeds == null) {
          return;
        }
        cVMedType xType = vVMeds.Type(meMedType);
        if (xType == null) {
          return;
        }
        for (int i = 0; i < xType.ElemCount; i++) {
          string sKey = xType.Elem(i).msText;
          if (!gV.StrHasContent(sKey) || mAddedKeys.Contains(sKey)) {
            continue;
          }
          if (Ignored(sKey)) {
            miIgnored++;
            continue;
          }
          // A copy taken out of a collection is left to the media collection manager, which
          // keeps and cleans up its temporary files.
          AddMed(sKey, vSources.GetFile(sKey, msTempDiry, cMediaTypeSources.nAudioFormat.LeaveUnchanged, mUser), false, null);
        }
      }

      /// <summary>
      /// Saves and closes the collection.
      /// </summary>
      internal void Close() {
        mStat.miSelectionCount = 0;
        mStat.miSelectionPos = 0;
        mDest.Close(mUI);
        mDest.Dispose();
      }
    }
  }
}
