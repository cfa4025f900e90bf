/*
 * Keeps a per-language list of recorded audio entries (cAudioTableFile) and moves each through a
 * numbered pipeline. Step1_Add copies a source WAV into the raw PCM folder and registers it in the
 * PCM media collection. Step2_Normalize compresses and normalizes that copy into the normalized
 * folder. Step3_CodeToMP3 encodes it as MP3 into the reference folder and collection, Step4_Merge
 * copies the MP3 into every merge collection whose rule matches, and Step6_AddIpa fills in
 * phonetic captions. The list is stored as a binary data file and can also be exported as a text
 * table and as XML. Key lookups use a KeyHash-sorted index that the methods here discard whenever
 * they add, reorder or reload entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.User;
using Vok.Core.Lang;
using Vok.Core.UI;
using Vok.Core.VEntry;
using M = Vok.Core.gM;
using O = Vok.Core.cOS;
using V = Vok.Core.gV;
using IO = Vok.Core.gIO;

namespace Vok.Core.Tools.Audio {
  /// <summary>
  /// Build it with the constructor, call Save to persist the collections and the data, and call
  /// Dispose to close the collections when done.
  /// </summary>
  internal class cAudioTable {
    private cIsoLang mIsoLang;
    /// <summary>
    /// Subfolder names below the base directory, one per pipeline stage; the step methods build
    /// each file's path as folder plus msFolderFile plus suffix.
    /// </summary>
    internal const string msFOLDER_CUT = "Audio_PCM_raw";
    internal const string msFOLDER_NORM = "Audio_PCM_normalized";
    internal const string msFOLDER_MP3_AS_REF = "Audio_MP3";
    internal const string msFOLDER_MP3_COLL = "Audio_MediaColl";
    private const string msMEDIA_COLL_FILE_BASE_PCM = "MediaColl-PCM_";
    private const string msMEDIA_COLL_FILE_BASE_MP3 = "MediaColl-MP3_";
    private const string msTABLE_FILE_BASE = "AudioTable_";
    /// <summary>
    /// Marks backup copies made by CreateBackup, and AvailableLanguages uses it to skip those
    /// copies.
    /// </summary>
    internal const string msFILE_NAME_BIT_BACKUP = "_backup_";
    internal const string msSUFFIX_WAV = ".wav";
    internal const string msSUFFIX_MP3 = ".mp3";
    private string msDataPth;
    private string msBaseDiry;
    private string msBaseDiryCut;
    private string msBaseDiryNorm;
    private string msBaseDiryMp3AsRef;
    private string msBaseDiryMp3Coll;
    private cMediaColl mMediaCollAudCut;
    private cMediaColl mMediaCollAudMP3AsRef;
    /// <summary>
    /// Filled only when the constructor is asked to open merges for version V3; otherwise it stays
    /// empty and Step4_Merge adds nothing.
    /// </summary>
    private List<cMediaCollMerge> mMediaCollMP3Merges = new List<cMediaCollMerge>();
    /// <summary>
    /// Stays null when the language's IPA collection file does not exist; Step6_AddIpa passes it to
    /// cVPhon as it is.
    /// </summary>
    private cMediaTypeSources mMediaTypeSourcesIpa;
    internal List<cAudioTableFile> mFiles = new List<cAudioTableFile>();
    private cWavCutOpt mWavCutOpt;
    /// <summary>
    /// Holds positions into mFiles, ordered by each entry's KeyHash, so that FileOfKey can
    /// binary-search. It is only meaningful while mbHashIndexValid is true.
    /// </summary>
    private int[] mjHashIndex;
    private bool mbHashIndexValid;

    /// <summary>
    /// Only derives paths and opens collections, and it reads no table data, so LoadData must be
    /// called separately. With vbCreateNew the existing PCM, MP3 and merge collection files are
    /// deleted first, so the table starts with empty collections.
    /// </summary>
    internal cAudioTable(string vsBaseDiry, cIsoLang vIsoLang, bool vbCreateNew=false, bool vbOpenMediaCollMP3Merge=false, M.nVersion veMergeVersion=M.nVersion.V6) {
      msBaseDiry = IO.WithDirSep(vsBaseDiry);
      mIsoLang = vIsoLang;
      // ------ Pfadenamen generieren -----
      msDataPth = IO.PthCombine(msBaseDiry, this.FileNameData());
      msBaseDiryCut = IO.PthCombine(msBaseDiry, msFOLDER_CUT);
      // ------ MediaColl initialisieren -----
      string s = IO.PthCombine(msBaseDiryCut, msMEDIA_COLL_FILE_BASE_PCM + FileNameBitOfIsoLang());
      // The folder is created before the old collection file is deleted, so the cMediaColl below
      // always has a directory to write into.
      if (vbCreateNew) {
        IO.CreateDiryForPth(s);
        IO.SecureKill(s);
      }
      mMediaCollAudCut = new cMediaColl(M.nMT.Aud, s, M.nAuthorType.Publisher, true);
      msBaseDiryNorm = IO.PthCombine(msBaseDiry, msFOLDER_NORM);
      msBaseDiryMp3AsRef = IO.PthCombine(msBaseDiry, msFOLDER_MP3_AS_REF);
      s = IO.PthCombine(msBaseDiryMp3AsRef, msMEDIA_COLL_FILE_BASE_MP3 + FileNameBitOfIsoLang());
      if (vbCreateNew) {
        IO.CreateDiryForPth(s);
        IO.SecureKill(s);
      }
      mMediaCollAudMP3AsRef = new cMediaColl(M.nMT.Aud, s, M.nAuthorType.Publisher, true);
      // -------- MediaCollMerges -------
      msBaseDiryMp3Coll = IO.PthCombine(msBaseDiry, msFOLDER_MP3_COLL);
      mMediaCollMP3Merges.Clear();
      // Merge collections exist only for V3. Asking for merges with any other version is reported
      // as unexpected and leaves the list empty, and languages outside these five get no merges
      // either.
      if (vbOpenMediaCollMP3Merge && veMergeVersion == M.nVersion.V3) {
        if (vIsoLang.IsGerman) {
          AddMerge("Audio-De-W-V3mult", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.Multiple, vbCreateNew);
          AddMerge("Audio-De-W-V3Bu", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.ExclusiveBu, vbCreateNew);
          AddMerge("Audio-De-W-V3En", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.ExclusiveEn, vbCreateNew);
          AddMerge("Audio-De-W-V3Fr", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.ExclusiveFr, vbCreateNew);
          AddMerge("Audio-De-W-V3It", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.ExclusiveIt, vbCreateNew);
          AddMerge("Audio-De-W-V3Sp", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.ExclusiveSp, vbCreateNew);
          AddMerge("Audio-De-S-V3Bu", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveBu, vbCreateNew);
          AddMerge("Audio-De-S-V3En", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveEn, vbCreateNew);
          AddMerge("Audio-De-S-V3Fr", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveFr, vbCreateNew);
          AddMerge("Audio-De-S-V3It", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveIt, vbCreateNew);
          AddMerge("Audio-De-S-V3Sp", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveSp, vbCreateNew);
        } else if (vIsoLang.IsEnglish) {
          // English words and phrases have only Bu and En products, whereas German has a
          // multiple-product collection plus five exclusive ones.
          AddMerge("Audio-En-W-V3Bu", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.InclusiveBu, vbCreateNew);
          AddMerge("Audio-En-W-V3En", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.InclusiveEn, vbCreateNew);
          AddMerge("Audio-En-S-V3Bu", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveBu, vbCreateNew);
          AddMerge("Audio-En-S-V3En", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveEn, vbCreateNew);
        } else if (vIsoLang.IsFrench) {
          AddMerge("Audio-Fr-W-V3Fr", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.InclusiveFr, vbCreateNew);
          AddMerge("Audio-Fr-S-V3Fr", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveFr, vbCreateNew);
        } else if (vIsoLang.IsItalian) {
          AddMerge("Audio-It-W-V3It", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.InclusiveIt, vbCreateNew);
          AddMerge("Audio-It-S-V3It", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveIt, vbCreateNew);
        } else if (vIsoLang.IsSpanish) {
          AddMerge("Audio-Sp-W-V3Sp", cMediaCollMerge.nCont.InclusiveWrd, cMediaCollMerge.nProduct.InclusiveSp, vbCreateNew);
          AddMerge("Audio-Sp-S-V3Sp", cMediaCollMerge.nCont.ExclusivePhr, cMediaCollMerge.nProduct.InclusiveSp, vbCreateNew);
        }
      } else if (vbOpenMediaCollMP3Merge) {
        M.UnexpectedCase();
      }
      // -------- IPA-Name bestimmen und mMediaTypeSourcesIpa generieren -------
      string sIpaBase = "";
      if (vIsoLang.IsGerman) {
        sIpaBase = "Phon-De-WS-V3mult"; // Version 3 bleibt hier die Default-Ipa-Quelle
      } else if (vIsoLang.IsEnglish) {
        sIpaBase = "Phon-En-WS-V3mult";
      } else if (vIsoLang.IsFrench) {
        sIpaBase = "Phon-Fr-WS-V3Fr";
      } else if (vIsoLang.IsItalian) {
        sIpaBase = "Phon-It-WS-V3It";
      } else if (vIsoLang.IsSpanish) {
        sIpaBase = "Phon-Sp-WS-V3Sp";
      }
      s = IO.PthCombine(msBaseDiryMp3Coll, sIpaBase);
      // The IPA collection is always looked up with the V6 suffix, whatever version was requested
      // for merges.
      if (IO.FileExists(s + M.msSUFFIX_MI(M.nVersion.V6))) {
        mMediaTypeSourcesIpa = new cMediaTypeSources(null, M.nMT.Pho);
        mMediaTypeSourcesIpa.AddSource(cMediaTypeSource.nType.MediaColl, false, s + M.msSUFFIX_MI(M.nVersion.V6), false);
      } else {
        mMediaTypeSourcesIpa = null;
      }
      // -------- Clip-Optionen festlegen -------
      mWavCutOpt = new cWavCutOpt();
      mWavCutOpt.SetPrefs();
    }

    /// <summary>
    /// Both arguments are 40034, so the value is 40034. SaveData writes it as the required version
    /// of the data file.
    /// </summary>
    static internal int miREQ_VERSION = V.MaxInt(40034, 40034);

    private string FileNameData() {
      return FileNameData(mIsoLang);
    }

    /// <summary>
    /// Builds the table's base name, the language code in upper case and the V6 data suffix.
    /// AvailableLanguages reverses this to recover the code.
    /// </summary>
    static internal string FileNameData(cIsoLang vIsoLang) {
      return msTABLE_FILE_BASE + FileNameBitOfIsoLang(vIsoLang) + M.msSUFFIX_DT(M.nVersion.V6);
    }

    /// <summary>
    /// Glob pattern matching the data file of any language. It also matches backups, which
    /// AvailableLanguages then filters out.
    /// </summary>
    static internal string FileNameDataAsterisk() {
      return msTABLE_FILE_BASE + "*" + M.msSUFFIX_DT(M.nVersion.V6);
    }

    /// <summary>
    /// Derives languages from the data files in vsDiry by stripping the table prefix and the data
    /// suffix from each file name. Names that become empty and backup copies (matched
    /// case-insensitively) are skipped. It returns null rather than an empty array when no file is
    /// found or none survives the filter.
    /// </summary>
    static internal cLanguage[] AvailableLanguages(string vsDiry, cLangInfos vLangInfos, cLangInfo.nDisplayLang veDisplayLang, bool vbEnglishIfEmpty, cUI vUI) {
      string[] vsa = IO.SecureGetFiles(vsDiry, cAudioTable.FileNameDataAsterisk(), false);
      if (vsa == null || vsa.Length == 0) {
        return null;
      }
      List<cLanguage> cols = new List<cLanguage>(vsa.Length);
      for (int j = 0; j < vsa.Length; j++) {
        string s = IO.NoExtension(V.NoPrefixT(IO.FileOf(vsa[j]), msTABLE_FILE_BASE), M.msSUFFIX_DT(M.nVersion.V6));
        if (string.IsNullOrEmpty(s)) {
          continue;
        }
        if (s.ToUpper().Contains(msFILE_NAME_BIT_BACKUP.ToUpper())) { // Sicherheitskopie
          continue;
        }
        cols.Add(new cLanguage(s, vLangInfos, veDisplayLang, vbEnglishIfEmpty, vUI));
      }
      if (cols.Count == 0) {
        return null;
      }
      return cols.ToArray();
    }

    private string FileNameTxt() {
      return FileNameTxt(mIsoLang);
    }

    /// <summary>
    /// The same name stem as the data file, with .txt, as used by SaveTable.
    /// </summary>
    static internal string FileNameTxt(cIsoLang vIsoLang) {
      return msTABLE_FILE_BASE + FileNameBitOfIsoLang(vIsoLang) + ".txt";
    }

    private string FileNameXml() {
      return FileNameXml(mIsoLang);
    }

    static internal string FileNameXml(cIsoLang vIsoLang) {
      return msTABLE_FILE_BASE + FileNameBitOfIsoLang(vIsoLang) + ".xml";
    }

    /// <summary>
    /// The one code fragment shared by the data, text, XML and media-collection file names of a
    /// language.
    /// </summary>
    static private string FileNameBitOfIsoLang(cIsoLang vIsoLang) {
      return vIsoLang.CodeUCase(true);
    }

    private string FileNameBitOfIsoLang() {
      return FileNameBitOfIsoLang(mIsoLang);
    }

    internal string DataPth { get { return msDataPth; } }
    internal string BaseDiryCut { get { return msBaseDiryCut; } }
    internal string BaseDiryNormalized { get { return msBaseDiryNorm; } }
    internal string BaseDiryMP3AsRef { get { return msBaseDiryMp3AsRef; } }
    internal string BaseDiryMP3Coll_UNUSED { get { return msBaseDiryMp3Coll; } }
    internal int FileCount { get { return mFiles.Count; } }

    /// <summary>
    /// Each merge collection lives in the MP3 collection folder under the given base name, and
    /// vbCreateNew is passed on to it.
    /// </summary>
    private void AddMerge(string vsMergeFileBase, cMediaCollMerge.nCont veCont, cMediaCollMerge.nProduct veProduct, bool vbCreateNew) {
      mMediaCollMP3Merges.Add(new cMediaCollMerge(IO.PthCombine(msBaseDiryMp3Coll, vsMergeFileBase), veCont, veProduct, "", vbCreateNew));
    }

    /// <summary>
    /// Empties only the in-memory list. Media collections and files on disk are left as they are.
    /// </summary>
    internal void Clear() {
      mFiles.Clear();
      mbHashIndexValid = false;
    }

    /// <summary>
    /// Saves the three groups of collections first and the table data last, even if nothing was
    /// changed.
    /// </summary>
    internal void Save(cUI vUI) {
      // ohne Meldung, durchführen, auch wenn nichts offen ist.
      SaveMediaCollCut(vUI);
      SaveMediaCollMP3AsRef(vUI);
      SaveMediaCollMP3Merge(vUI);
      SaveData();
    }

    internal void SaveMediaCollCut(cUI vUI) {
      mMediaCollAudCut.Save(vUI, false);
    }

    internal void SaveMediaCollMP3AsRef(cUI vUI) {
      mMediaCollAudMP3AsRef.Save(vUI, false);
    }

    internal void SaveMediaCollMP3Merge(cUI vUI) {
      foreach (cMediaCollMerge o in mMediaCollMP3Merges) {
        o.mMediaCollAud.Save(vUI, false);
      }
    }

    /// <summary>
    /// Each collection is closed before it is disposed. The IPA sources are cleared only when the
    /// constructor found the IPA file.
    /// </summary>
    internal void Dispose(cUI vUI) {
      mMediaCollAudCut.Close(vUI);
      mMediaCollAudCut.Dispose();
      mMediaCollAudMP3AsRef.Close(vUI);
      mMediaCollAudMP3AsRef.Dispose();
      foreach (cMediaCollMerge vrRule in mMediaCollMP3Merges) {
        vrRule.mMediaCollAud.Close(vUI);
        vrRule.mMediaCollAud.Dispose();
      }
      if (mMediaTypeSourcesIpa != null) {
        mMediaTypeSourcesIpa.Clear();
      }
    }

    internal void SaveData() {
      // bereits vorher gemeldet!
      SaveData(msDataPth);
    }

    /// <summary>
    /// Writes the entry count followed by one record per entry. LoadData reads the same layout
    /// back, so this must stay in step with cAudioTableFile.SaveData and the cAudioTableFile
    /// constructor that reads from a cDataReader. Errors are reported, not thrown, and the writer
    /// is closed in every case.
    /// </summary>
    internal void SaveData(string vsPth) {
      cDataWriter oDW = null;
      try {
        IO.CreateDiryForPth(vsPth);
        oDW = M.Data.CreateDataWriter(vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, M.nVersion.V6);
        oDW.Write(mFiles.Count);
        foreach (cAudioTableFile file in mFiles) {
          file.SaveData(oDW);
        }
      } catch (Exception x) {
        M.ErrorMsg(M.nErrorLevel.High, x, vsPth);
      } finally {
        cData.SecureClose(oDW);
      }
    }

    /// <summary>
    /// Versions below 3 stop at the assertion. Twin removal runs only after sorting, because
    /// RemoveTwins compares neighbouring entries only.
    /// </summary>
    internal void LoadData(M.nVersion veVersion, bool vbSortAfterLoad, bool vbRemoveTwins, cUI vUI) {
      if (!M.AssertTrue((int)veVersion >= 3)) {
        return;
      }
      // bereits vorher gemeldet!
      LoadData(veVersion, msDataPth, vUI);
      if (vbSortAfterLoad) {
        SortByFolderFile();
        if (vbRemoveTwins) {
          RemoveTwins();
        }
      }
    }

    /// <summary>
    /// A missing file, a version error or any read exception all end with an empty list rather than
    /// a partial one.
    /// </summary>
    internal void LoadData(M.nVersion veVersion, string vsPth, cUI vUI) {
      if (!M.AssertTrue((int)veVersion >= 3)) {
        return;
      }
      // bereits vorher gemeldet!
      if (!IO.FileExists(vsPth)) {
        Clear();
        return;
      }
      // A file written by a stream writer is read as V6 at most, even when a higher version is
      // requested.
      if (cData.FileWasSavedWithStreamWriter(vsPth) && veVersion > M.nVersion.V6) {
        veVersion = M.nVersion.V6;
      }
      cDataReader oDR = null;
      try {
        oDR = M.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
        if (oDR.VersionError(true, vUI)) {
          Clear();
          return;
        }
        // The list is replaced below, so the old hash index no longer points at the right entries.
        mbHashIndexValid = false;
        int iCount = oDR.ReadInt32();
        mFiles = new List<cAudioTableFile>(iCount);
        for (int j = 0; j < iCount; j++) {
          mFiles.Add(new cAudioTableFile(this, oDR));
        }
      } catch (Exception x) {
        M.ErrorMsgDev(x);
        Clear();
      } finally {
        cData.SecureClose(oDR);
      }
    }

    internal void SaveTable() {
      // --- Pfad nach Txt-Datei generieren ---
      string s = IO.PthCombine(msBaseDiry, FileNameTxt());
      SaveTable(s);
    }

    /// <summary>
    /// Writes UTF-16 text: the header line first, then one line per entry in the current list
    /// order.
    /// </summary>
    internal void SaveTable(string vsPth) {
      cPlainTextWriter oW = null;
      try {
        IO.CreateDiryForPth(vsPth);
        oW = M.Data.CreatePlainTextWriter(vsPth, Encoding.Unicode, false);
        oW.WriteLinePlain(cAudioTableFile.TableHeader(mIsoLang));
        foreach (cAudioTableFile file in mFiles) {
          oW.WriteLinePlain(file.TableLine());
        }
      } catch (Exception x) {
        M.ErrorMsg(M.nErrorLevel.High, x, vsPth);
      } finally {
        cData.SecureClose(oW);
      }
    }

    internal void SaveXml() {
      string s = IO.PthCombine(msBaseDiry, FileNameXml());
      SaveXml(s);
    }

    /// <summary>
    /// Overwrites any existing file. The root element carries version 40143, and each entry becomes
    /// a file element whose content comes from cAudioTableFile.SaveXml.
    /// </summary>
    internal void SaveXml(string vsPth) {
      FileStream vrStream = new FileStream(vsPth, FileMode.Create, FileAccess.Write, FileShare.None);
      XmlWriterSettings vrSettings = new XmlWriterSettings();
      vrSettings.Encoding = Encoding.UTF8;
      vrSettings.Indent = true;
      vrSettings.IndentChars = "  ";
      vrSettings.NewLineHandling = NewLineHandling.None;
      vrSettings.NewLineOnAttributes = false;
      vrSettings.OmitXmlDeclaration = false;
      XmlWriter wr = XmlWriter.Create(vrStream, vrSettings);
      wr.WriteStartElement("audiotable");
      wr.WriteAttributeString("version", XmlConvert.ToString(40143));
      foreach (cAudioTableFile file in mFiles) {
        wr.WriteStartElement("file");
        file.SaveXml(wr);
        wr.WriteEndElement();
      }
      wr.WriteEndElement();
      IO.SecureClose(wr, vrStream);
    }

    /// <summary>
    /// Orders entries by ordinal comparison of msFolderFile, so case and culture do not affect the
    /// order; RemoveTwins depends on this.
    /// </summary>
    private void SortByFolderFile() {
      mbHashIndexValid = false;
      cSort<cAudioTableFile>.Sort(mFiles, new cCompareByFolderFile());
    }

    /// <summary>
    /// Keeps the last entry of each run of equal msFolderFile values in the sorted list. For
    /// example, A, A, B becomes the second A and then B. A single entry is kept by the line after
    /// the loop.
    /// </summary>
    private void RemoveTwins() {
      // hier kann nur Duplikate nach FolderFile geben, da Einträge identischer Wörter in unterschiedlichen Sprachen im selben Ordner rein rechnerisch von der selben FolderFile herrühren
      if (mFiles.Count == 0) {
        return;
      }
      mbHashIndexValid = false;
      List<cAudioTableFile> vaFilesLoad = new List<cAudioTableFile>(mFiles.Count);
      // Stops one before the end so that j + 1 stays in range; the last entry is added
      // unconditionally afterwards.
      for (int j = 0; j < mFiles.Count - 1; j++) {
        cAudioTableFile currentFile = mFiles[j];
        if (currentFile.msFolderFile != mFiles[j + 1].msFolderFile) {
          vaFilesLoad.Add(currentFile);
        }
      }
      vaFilesLoad.Add(mFiles[mFiles.Count - 1]);
      mFiles.Clear();
      mFiles = vaFilesLoad;
    }

    /// <summary>
    /// Entries match when their key hash and key string are equal, with the cheap hash compared
    /// first. For each match the WAV at vsRawPCMPth is opened again, and it counts as already
    /// present only if its sample count matches and its RMS is within 1e-6 of the stored raw
    /// values.
    /// </summary>
    internal bool HasFile(string vsKey, string vsRawPCMPth, cUI vUI) {
      Int64 lKeyHash = V.GetInt64HashFromString(vsKey);
      foreach (cAudioTableFile file in mFiles) {
        if (file.KeyHash != lKeyHash || file.Key != vsKey) {
          continue;
        }
        cWavFile oWav = new cWavFile(vsRawPCMPth, false, vUI, true);
        bool bHasFile = oWav.miNSample == file.miNSample && Math.Abs(oWav.RMS - file.mdRawRMS) <= 1e-6;
        oWav.Dispose(true);
        if (bHasFile) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Returns the entry for vsKey that passes veStatusCondition. Without a speaker list the first
    /// match wins. With a list, the lowest SpeakerPriority wins, and ties keep the earlier entry
    /// because the comparison is strict. It searches linearly when the index is stale and may not
    /// be rebuilt; otherwise it binary-searches the hash index.
    /// </summary>
    internal cAudioTableFile FileOfKey(string vsKey, bool vbMayCreateIndex, cAudioTableFile.nStatusCondition veStatusCondition, string[] vsSpeakerPriority = null) {
      if (mFiles.Count == 0) {
        return null;
      }
      cAudioTableFile vrFile = null;
      int iSpeakerPriority = int.MaxValue;
      long lKeyHash = V.GetInt64HashFromString(vsKey);
      if (!vbMayCreateIndex && !mbHashIndexValid) {
        foreach (cAudioTableFile file in mFiles) {
          if (file.KeyHash != lKeyHash || file.Key != vsKey || !file.Matches(veStatusCondition)) {
            continue;
          }
          if (vsSpeakerPriority == null || vsSpeakerPriority.Length == 0) {
            vrFile = file;
            break;
          } else {
            int speakerPriority = file.SpeakerPriority(vsSpeakerPriority);
            if (vrFile == null || speakerPriority < iSpeakerPriority) {
              vrFile = file;
              iSpeakerPriority = speakerPriority;
            }
          }
        }
        return vrFile;
      }
      // Binäre Suche nach KeyHash:
      if (!mbHashIndexValid) {
        CreateHashIndex();
      }
      // Both bounds are exclusive: -1 and Count lie outside the list. The loop ends once no
      // position is left between them.
      int jBinLo = -1, jBinHi = mFiles.Count, jBinMid = -1;
      long lKeyHashMid;
      do {
        jBinMid = V.HalfFloor(jBinLo + jBinHi);
        lKeyHashMid = mFiles[mjHashIndex[jBinMid]].KeyHash;
        if (lKeyHashMid < lKeyHash) {
          jBinLo = jBinMid;
        } else if (lKeyHashMid > lKeyHash) {
          jBinHi = jBinMid;
        } else { // Übereinstimmung KeyHash, zum Index vor dem kleinsten identischen KeyHash gehen
          for (; jBinMid > -1; jBinMid--) {
            if (mFiles[mjHashIndex[jBinMid]].KeyHash == lKeyHash) {
              continue;
            }
            break;
          }
          break; // Schleife do .. while verlassen
        }
      } while (jBinLo + 1 < jBinHi);
      // Durchsuchen der Dateien beginnend beim Index des kleinsten, identischen KeyHash:
      for (jBinMid++; jBinMid < mFiles.Count; jBinMid++) {
        cAudioTableFile thisFile = mFiles[mjHashIndex[jBinMid]];
        if (thisFile.KeyHash != lKeyHash) { // nächsten KeyHash erreicht, jedenfalls nichts gefunden
          break;
        }
        if (thisFile.Key != vsKey || !thisFile.Matches(veStatusCondition)) {
          continue;
        }
        if (vsSpeakerPriority == null || vsSpeakerPriority.Length == 0) {
          vrFile = thisFile;
          break;
        } else {
          int speakerPriority = thisFile.SpeakerPriority(vsSpeakerPriority);
          if (vrFile == null || speakerPriority < iSpeakerPriority) {
            vrFile = thisFile;
            iSpeakerPriority = speakerPriority;
          }
        }
      }
      return vrFile;
    }

    /// <summary>
    /// Linear search by exact msFolderFile. It returns the first match with its list position, or
    /// null with -1.
    /// </summary>
    private cFileOfNameResult FileOfName(string vsFolderFile) {
      // vrInfo.mFile==null und vrInfo.mjFile==-1 ist möglich!
      int jFile = 0;
      foreach (cAudioTableFile vrAfile in mFiles) {
        if (vrAfile.msFolderFile == vsFolderFile) {
          return new cFileOfNameResult(vrAfile, jFile);
        }
        jFile++;
      }
      return new cFileOfNameResult(null, -1);
    }

    private class cFileOfNameResult {
      internal cAudioTableFile mFile;
      internal int mjFile;
      internal cFileOfNameResult(cAudioTableFile vFile, int vjFile) {
        mFile = vFile;
        mjFile = vjFile;
      }
    }

    /// <summary>
    /// Appends an empty entry, so its position is Count - 1. Step1_Add uses that position to build
    /// its folder-file name.
    /// </summary>
    internal cAudioTableFile NewFile() {
      mbHashIndexValid = false;
      cAudioTableFile vrFile = new cAudioTableFile(this);
      mFiles.Add(vrFile);
      return vrFile;
    }

    /// <summary>
    /// Re-adds an existing entry's audio under a new name and key, using its cut file as the
    /// source. Because skip and overwrite are both false, a non-empty vsNewFolderFile always
    /// creates a new entry. IPA is copied here because Step1_Add does not set it.
    /// </summary>
    internal cAudioTableFile Step123(cAudioTableFile vSource, string vsNewFolderFile, string vsNewKey, cUser vUser, cUI vUI) {
      cAudioTableFile vrFile = Step1_Add(vSource.mIsoLang, vSource.msRegion, vSource.PthCut, vSource.msOldFolderFile, vsNewFolderFile, vsNewKey, vSource.msWavInfoSoftware, vSource.msWavInfoCopyright, vSource.msIndex, vSource.miYear, vSource.msSpeaker, vSource.meSex, vSource.msAdd1, vSource.msAdd2, vSource.msAdd3, false, false, vUI);
      if (vrFile == null) {
        return null;
      }
      vrFile.msIpaUnicode = vSource.msIpaUnicode;
      vrFile.msIpaLSPhonetic = vSource.msIpaLSPhonetic;
      Step2_Normalize(vrFile, vUI);
      Step3_CodeToMP3(vrFile, vUser, vUI); // dauert recht lange
      return vrFile;
    }

    /// <summary>
    /// Steps 2 and 3 run only when Step1_Add returned an entry.
    /// </summary>
    internal cAudioTableFile Step123(cIsoLang vIsoLang, string vsRegion, string vsOldPth, string vsOldFolderFile, string vsNewFolderFile, string vsKey, string vsWavInfoSoftware, string vsWavInfoCopyright, string vsIndex, int viYear, string vsSpeakerName, cAudioTableFile.nSex veSpeakerSex, string vsAdd1, string vsAdd2, string vsAdd3, bool vbSkipIfExists, bool vbOverwriteIfExists, cUser vUser, cUI vUI) {
      cAudioTableFile vrFile = Step1_Add(vIsoLang, vsRegion, vsOldPth, vsOldFolderFile, vsNewFolderFile, vsKey, vsWavInfoSoftware, vsWavInfoCopyright, vsIndex, viYear, vsSpeakerName, veSpeakerSex, vsAdd1, vsAdd2, vsAdd3, vbSkipIfExists, vbOverwriteIfExists, vUI);
      if (vrFile != null) {
        Step2_Normalize(vrFile, vUI);
        Step3_CodeToMP3(vrFile, vUser, vUI); // dauert recht lange
      }
      return vrFile;
    }

    /// <summary>
    /// Numbers start at 1 and are split into thousands and a remainder, each written with three
    /// digits. For example, position 1234 gives number 1235, thousands part 1 and remainder 235, in
    /// a subfolder named after the language code and the thousands part.
    /// </summary>
    static internal string FolderFile(cIsoLang vIsoLang, int vjFile) {
      int iFileNr = vjFile + 1;
      return vIsoLang.CodeUCase(true) + IO.DirSep + V.DataStrDigits(V.DivFloor(iFileNr, 1000), 3, true) + IO.DirSep + vIsoLang.CodeUCase(true) + "_" + V.DataStrDigits(V.DivFloor(iFileNr, 1000), 3, true) + "-" + V.DataStrDigits(iFileNr % 1000, 3, true);
    }

    /// <summary>
    /// The entry is chosen first: with no name it is new and named from its position. With
    /// vbSkipIfExists an existing entry of that name makes it return null, warning first if the
    /// keys differ. With vbOverwriteIfExists an existing entry is reused, or a new one is created.
    /// Otherwise a new entry is created. It then sets the metadata, copies the WAV to the cut
    /// folder, records the raw PCM values that HasFile compares, and registers the file in the PCM
    /// collection.
    /// </summary>
    internal cAudioTableFile Step1_Add(cIsoLang vIsoLang, string vsRegion, string vsOldPth, string vsOldFolderFile, string vsNewFolderFile, string vsKey, string vsWavInfoSoftware, string vsWavInfoCopyright, string vsIndex, int viYear, string vsSpeakerName, cAudioTableFile.nSex veSpeakerSex, string vsAdd1, string vsAdd2, string vsAdd3, bool vbSkipIfExists, bool vbOverwriteIfExists, cUI vUI) {
      cAudioTableFile vrFile = null;
      int j = -1;
      if (string.IsNullOrEmpty(vsNewFolderFile)) { // Normalfall
        vrFile = this.NewFile();
        j = this.mFiles.Count - 1;
        vsNewFolderFile = FolderFile(vIsoLang, j);
      } else if (vbSkipIfExists) { // sowas gibt es typischerweise für Wörter mit mehreren Soundfiles
        cFileOfNameResult vrInfo = this.FileOfName(vsNewFolderFile);
        vrFile = vrInfo.mFile;
        j = vrInfo.mjFile;
        if (vrFile != null) {
          if (vrFile.Key != vsKey) { // nur sicherheitshalber melden, obwohl das ja nicht das eigentliche Problem hier ist
            vUI.MsgBoxWithProgramTitle(V.Tx(cUI.NoRes("Fehler: Dateien mit dem Namen '~1' stimmen nicht überein! Altes Stichwort: '~2', neues Stichwort: '~3'"), vsNewFolderFile, vrFile.Key, vsKey));
          }
          return null;
        }
      } else if (vbOverwriteIfExists) {
        cFileOfNameResult vrInfo = this.FileOfName(vsNewFolderFile);
        vrFile = vrInfo.mFile;
        j = vrInfo.mjFile;
        if (vrFile == null) {
          vrFile = this.NewFile();
          j = this.mFiles.Count - 1;
        }
      } else {
        vrFile = this.NewFile();
        j = this.mFiles.Count - 1;
      }
      string vsNewPthCut = IO.PthCombine(msBaseDiryCut, vsNewFolderFile + msSUFFIX_WAV);
      vrFile.SetMainInfo(vIsoLang, vsRegion, vsKey, vsOldFolderFile, vsNewFolderFile, vsWavInfoSoftware, vsWavInfoCopyright, vsAdd1, vsAdd2, vsAdd3);
      vrFile.SetRecordingInfo(viYear, vsSpeakerName, veSpeakerSex);
      vrFile.SetIndex(vsIndex);
      cWavFile vrFileWav = new cWavFile(vsOldPth, false, vUI, true);
      // An unreadable header or an unsupported format returns null before anything is written to
      // the cut folder.
      if (!vrFileWav.IsHeaderValid) {
        return null;
      }
      if (!vrFileWav.HasSupportedFormat) {
        return null;
      }
      // The cut file must not exist yet; its name is expected to be unused.
      M.AssertFalse(IO.FileExists(vsNewPthCut));
      vrFile.SaveWavFileWithInfo(vrFileWav, vsNewPthCut);
      vrFile.SetRawPCMInfo(vsNewPthCut, vrFileWav, true, vUI);
      vrFileWav.Dispose(true);
      vrFile.miStepDone = 1;
      if (mMediaCollAudCut.AddMed(vsNewPthCut, vsKey, vUI, false, true, false).Overflow) {
        M.UnexpectedCase();
      }
      return vrFile;
    }

    /// <summary>
    /// Needs the cut file from step 1. Compression runs before normalization, both with option
    /// values read from preferences.
    /// </summary>
    internal void Step2_Normalize(cAudioTableFile vFile, cUI vUI) {
      string vsCutPth = IO.PthCombine(msBaseDiryCut, vFile.msFolderFile + msSUFFIX_WAV);
      string vsNormPth = IO.PthCombine(msBaseDiryNorm, vFile.msFolderFile + msSUFFIX_WAV);
      cWavConvertOpt vrWavNormOpt = new cWavConvertOpt();
      vrWavNormOpt.SetPrefs();
      cWavInfo vrWavInfo = vFile.WavInfo;
      cWavFile vrFileWav = new cWavFile(vsCutPth, false, vUI, true);
      vrFileWav.Compress(vrWavNormOpt);
      vrFileWav.Normalize(vrWavNormOpt);
      // speichern:
      if (IO.FileExists(vsNormPth)) {
        IO.SecureKill(vsNormPth);
      } else {
        IO.CreateDiryForPth(vsNormPth);
      }
      if (IO.FileExists(vsNormPth)) {
        M.UnexpectedCase();
      }
      vrFileWav.Save(vsNormPth, vrWavInfo, false);
      vFile.SetNormalizedPCMInfo(vrFileWav);
      vFile.miStepDone = 2;
      vrFileWav.Close();
      vrFileWav.Dispose(true);
      vrWavInfo.Dispose();
      vrWavNormOpt.Dispose();
    }

    /// <summary>
    /// Needs the normalized file from step 2. The encoder reads it by path and writes the MP3 into
    /// the reference folder, clearing any old MP3 first in the same way as step 2.
    /// </summary>
    internal void Step3_CodeToMP3(cAudioTableFile vFile, cUser vUser, cUI vUI) {
      string vsNormPth = IO.PthCombine(msBaseDiryNorm, vFile.msFolderFile + msSUFFIX_WAV);
      string vsMP3AsRefPth = IO.PthCombine(msBaseDiryMp3AsRef, vFile.msFolderFile + msSUFFIX_MP3);
      cWavInfo vrWavInfo = vFile.WavInfo;
      cWavFile vrFileWav = new cWavFile(vsNormPth, false, vUI, true);
      if (IO.FileExists(vsMP3AsRefPth)) {
        IO.SecureKill(vsMP3AsRefPth);
      } else {
        IO.CreateDiryForPth(vsMP3AsRefPth);
      }
      if (IO.FileExists(vsMP3AsRefPth)) {
        M.UnexpectedCase();
      }
      M.mMP3.CodeToMP3ForPublishing(vsNormPth, vsMP3AsRefPth, vUser, vrWavInfo);
      // The MP3 is registered under the entry's key; an overflow of the collection is treated as
      // unexpected.
      if (mMediaCollAudMP3AsRef.AddMed(vsMP3AsRefPth, vFile.Key, vUI, false, true, false).Overflow) {
        M.UnexpectedCase();
      }
      vFile.SetMP3Info(vsMP3AsRefPth, M.mMP3);
      vFile.miStepDone = 3;
      vrFileWav.Close();
      vrFileWav.Dispose(true);
    }

    /// <summary>
    /// Adds the reference MP3 to each merge collection whose rule matches the entry. It skips
    /// collections that already hold the key, unless vbEvenIfDoneBefore is set. It returns true if
    /// any collection received the file, and marks step 4 even when none matched.
    /// </summary>
    internal bool Step4_Merge(cAudioTableFile vFile, bool vbEvenIfDoneBefore, cUI vUI) {
      string vsMP3AsRefPth = IO.PthCombine(msBaseDiryMp3AsRef, vFile.msFolderFile + msSUFFIX_MP3);
      bool vbMediaCollsWithFileAdded = false;
      foreach (cMediaCollMerge rule in mMediaCollMP3Merges) {
        if (!rule.Matches(vFile)) {
          continue;
        }
        cMediaColl vrMediaColl = rule.mMediaCollAud;
        if (vbEvenIfDoneBefore || !vrMediaColl.HasMed(vFile.Key)) {
          if (vrMediaColl.AddMed(vsMP3AsRefPth, vFile.Key, vUI, false, false, true).Overflow) {
            M.UnexpectedCase();
          }
          vbMediaCollsWithFileAdded = true;
        }
      }
      vFile.miStepDone = 4;
      return vbMediaCollsWithFileAdded;
    }

    /// <summary>
    /// Sets both IPA captions of each entry, changing curly braces to square brackets. For UK the
    /// US captions are also computed and appended after " // " only when they differ. Saves the
    /// data once at the end.
    /// </summary>
    internal void Step6_AddIpa(M.nHapiLang veHapiLang) {
      foreach (cAudioTableFile vrFile in mFiles) {
        cVPhon vrPhon = new cVPhon(null, vrFile.Key, false, veHapiLang, mMediaTypeSourcesIpa);
        string s = vrPhon.IpaCaption(false, false);
        s = V.SReplace(s, "{", "[", false);
        s = V.SReplace(s, "}", "]", false);
        vrFile.msIpaUnicode = s;
        s = vrPhon.IpaCaption(false, true);
        s = V.SReplace(s, "{", "[", false);
        s = V.SReplace(s, "}", "]", false);
        vrFile.msIpaLSPhonetic = s;
        if (veHapiLang == M.nHapiLang.UK) {
          cVPhon vrPhonAm = new cVPhon(null, vrFile.Key, false, M.nHapiLang.US, mMediaTypeSourcesIpa);
          s = vrPhonAm.IpaCaption(false, false);
          s = V.SReplace(s, "{", "[", false);
          s = V.SReplace(s, "}", "]", false);
          if (s != vrFile.msIpaUnicode) {
            vrFile.msIpaUnicode = vrFile.msIpaUnicode + " // " + s;
          }
          s = vrPhonAm.IpaCaption(false, true);
          s = V.SReplace(s, "{", "[", false);
          s = V.SReplace(s, "}", "]", false);
          if (s != vrFile.msIpaLSPhonetic) {
            vrFile.msIpaLSPhonetic = vrFile.msIpaLSPhonetic + " // " + s;
          }
        }
      }
      SaveData();
    }

    /// <summary>
    /// Rebuilds the index of positions sorted by KeyHash, reusing the existing array, and marks it
    /// valid for FileOfKey.
    /// </summary>
    internal void CreateHashIndex() {
      mjHashIndex = cSort<cAudioTableFile>.Sort(mjHashIndex, 0, mFiles, new cCompareByKeyHash(), true);
      mbHashIndexValid = true;
    }

    /// <summary>
    /// Handles only the two old Greek and Hebrew codes; any other language is reported and left
    /// unchanged. The language and data path switch first, so that each entry is converted, its MP3
    /// is re-encoded, and the data, text and XML are saved under the new code's file names.
    /// </summary>
    internal void ConvertToUnicode_DEV(cUser vUser, cUI vUI) {
      cIsoLang oOld = mIsoLang;
      cIsoLang oNew = null;
      if (mIsoLang.IsOldGreek_BWGRK_OLD) {
        oNew = cIsoLang.OldGreek;
      } else if (mIsoLang.IsOldHebrew_BWHEB_OLD) {
        oNew = cIsoLang.OldHebrew;
      } else {
        M.UnexpectedCase();
        return;
      }
      string s1 = oOld.CodeUCase(true);
      string s2 = oNew.CodeUCase(true);
      mIsoLang = oNew;
      msDataPth = IO.PthCombine(msBaseDiry, FileNameData());

      foreach (cAudioTableFile file in mFiles) {
        file.ConvertToUnicode_DEV(oOld, oNew, s1, s2);
        Step3_CodeToMP3(file, vUser, vUI);
      }
      this.SaveData();
      SaveTable();
      SaveXml();
    }

    /// <summary>
    /// Returns 0 to go on and -1 to cancel. The backup name adds the backup marker and the data
    /// file's last-write date before the suffix. With no data file, or a backup for that date
    /// already present, nothing is copied. A copy result of 0 counts as success; otherwise the user
    /// is asked, and any answer but Yes, including the default Cancel, gives -1.
    /// </summary>
    internal int CreateBackup(cUI vUI) {
      string vsDataPth = DataPth;
      if (!IO.FileExists(vsDataPth)) {
        return 0;
      }
      string vsSuffix = IO.SuffixOfFile(vsDataPth, true);
      DateTime vrDateStamp = System.IO.File.GetLastWriteTime(vsDataPth);
      string vsBackupPth = IO.NoExtension(vsDataPth, vsSuffix);
      vsBackupPth = vsBackupPth + msFILE_NAME_BIT_BACKUP + V.ReverseDate(vrDateStamp, true) + vsSuffix;
      if (IO.FileExists(vsBackupPth)) {
        return 0;
      }
      if (IO.SecureFileCopy(vsDataPth, vsBackupPth) == 0) {
        return 0;
      }
      if (vUI.MsgBoxWithProgramTitle(V.Tx(vUI.Res(6971, "Erstellen der Sicherheitskopie der Datei '~1' fehlgeschlagen."), vsDataPth) + "\r\n\r\n" + vUI.Res(6972, "Möchten Sie die Aktion ohne Sicherheitskopie durchführen?"), O.MessageBoxButtons.YesNoCancel, O.MessageBoxDefaultButton.Button3) != O.DialogResult.Yes) {
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// Rejects a key that already exists in any status. Otherwise it creates an entry named from
    /// its new position and copies the cut, normalized and MP3 files from the old entry's
    /// folder-file. Only the PCM and reference MP3 collections receive the copies, not the merges.
    /// </summary>
    internal void AddDuplicate_UNUSED(cAudioTableFile vFileOld, string vsKeyNew, cUI vUI) { // DUPL in derzeitigem Vok nicht benutzt!
      if (FileOfKey(vsKeyNew, false, cAudioTableFile.nStatusCondition.AnyOKOrDeleted) != null) {
        M.UnexpectedCase();
        return;
      }
      cAudioTableFile vrFileNew = NewFile();
      string vsFolderFileNew = FolderFile(mIsoLang, mFiles.Count - 1);
      string vsFolderFileOld = vFileOld.FolderFile;
      vrFileNew.CopyFrom_UNUSED(vFileOld, vsFolderFileNew, vsKeyNew);
      string vsPthCutNew = IO.PthCombine(msBaseDiryCut, vsFolderFileNew + msSUFFIX_WAV);
      string vsPthNormNew = IO.PthCombine(msBaseDiryNorm, vsFolderFileNew + msSUFFIX_WAV);
      string vsPthMp3AsRefNew = IO.PthCombine(msBaseDiryMp3AsRef, vsFolderFileNew + msSUFFIX_MP3);
      IO.CreateDiryForPth(vsPthCutNew);
      IO.CreateDiryForPth(vsPthNormNew);
      IO.CreateDiryForPth(vsPthMp3AsRefNew);
      IO.SecureFileCopy(IO.PthCombine(msBaseDiryCut, vsFolderFileOld + msSUFFIX_WAV), vsPthCutNew);
      IO.SecureFileCopy(IO.PthCombine(msBaseDiryNorm, vsFolderFileOld + msSUFFIX_WAV), vsPthNormNew);
      IO.SecureFileCopy(IO.PthCombine(msBaseDiryMp3AsRef, vsFolderFileOld + msSUFFIX_MP3), vsPthMp3AsRefNew);
      if (mMediaCollAudCut.AddMed(vsPthCutNew, vsKeyNew, vUI, false, true, false).Overflow) {
        M.UnexpectedCase();
      }
      if (mMediaCollAudMP3AsRef.AddMed(vsPthMp3AsRefNew, vsKeyNew, vUI, false, true, false).Overflow) {
        M.UnexpectedCase();
      }
    }

    /// <summary>
    /// Ordinal order of msFolderFile, with the result reduced to -1, 0 or 1.
    /// </summary>
    private class cCompareByFolderFile : IComparer<cAudioTableFile> {
      public int Compare(cAudioTableFile x, cAudioTableFile y) {
        return Math.Sign(string.CompareOrdinal(x.msFolderFile, y.msFolderFile));
      }
    }

    /// <summary>
    /// Uses explicit less-than and greater-than tests, since the difference of two Int64 hashes can
    /// overflow and does not fit the int result.
    /// </summary>
    private class cCompareByKeyHash : IComparer<cAudioTableFile> {
      public int Compare(cAudioTableFile x, cAudioTableFile y) {
        if (x.KeyHash < y.KeyHash) {
          return -1;
        }
        if (x.KeyHash > y.KeyHash) {
          return 1;
        }
        return 0;
      }
    }

  }
}
