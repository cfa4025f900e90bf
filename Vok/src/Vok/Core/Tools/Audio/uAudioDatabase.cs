/*
 * Builds and converts audio databases. cShowArgs gathers the settings of one showing: folders, the
 * matching source collection files, WAV info texts and year. PrepareShow stores these settings and
 * EndShow drops them. CmdStart, CmdConvertAll and DefaultSpeaker read them through mShowArgs, so
 * PrepareShow must come first. CmdStart imports selected source collections into the cAudioTable
 * of one language, and CmdConvertAll copies whole tables from a development folder into the
 * database folder; both report progress through cProgressUI and a cAudioDatabaseStatus callback.
 * The remaining helpers supply list values, parse collection file names and pick a default
 * speaker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.User;

namespace Vok.Core.Tools.Audio
{
  public class uAudioDatabase
  {
    /// <summary>
    /// Number of imported entries after which the table is saved during a run: Save fires when
    /// miWavCount reaches 1000, 2000, 3000 and so on.
    /// </summary>
    private const int miBACKUP_RATE = 1000;

    private cSession mSession;
    private cUI mUI;

    #region Show

    /// <summary>
    /// Set by PrepareShow and reset to null by EndShow. CmdStart, CmdConvertAll and DefaultSpeaker
    /// dereference it without a null check, so they must run only between those two calls.
    /// </summary>
    private cShowArgs mShowArgs = null;

    public class cShowArgs
    {
      public cLanguage Language
      {
        get;
        private set;
      }

      internal bool IsForWELRONOR
      {
        get;
        private set;
      }

      internal string DatabaseDiry
      {
        get;
        private set;
      }

      internal string TempDiry
      {
        get;
        private set;
      }

      internal string SourceDiry
      {
        get;
        private set;
      }
      /// <summary>
      /// Bare file names, without directory, of the collection files found in SourceDiry; null when
      /// SecureGetFiles returns null.
      /// </summary>
      public string[] SourceCollFiles
      {
        get;
        private set;
      }

      internal string WavInfoSoftware
      {
        get;
        private set;
      }
      public int Year
      {
        get;
        private set;
      }

      public string Copyright
      {
        get;
        private set;
      }

      internal cShowArgs(cFile.nLocation veLocation, cLanguage vLanguage, cUser vUser, bool vbForWELRONOR, string vsDatabaseDiry)
      {
        Language = vLanguage;
        IsForWELRONOR = vbForWELRONOR;
        DatabaseDiry = vsDatabaseDiry;
        TempDiry = vUser.Diry(cFile.nFolder.Data_Temp);
        SourceDiry = uAudioMain.DiryOfLang(veLocation, vLanguage, vUser);

        string[] vsFiles = gIO.SecureGetFiles(SourceDiry, uAudioMain.AudioPCMFileBase(vLanguage) + "*" + gM.msSUFFIX_MI(gM.nVersion.V6), false);
        if (vsFiles != null)
        {
          for (int vi = 0; vi < vsFiles.Length; vi++)
          {
            // Strips the directory so the list holds only names; CmdStart later joins them with
            // SourceDiry again.
            vsFiles[vi] = gIO.FileOf(vsFiles[vi]);
          }
        }
        SourceCollFiles = vsFiles;

        int viYear = DateTime.Now.Year;
        string vsCopyright = gV.Tx(msWAV_INFO_COPYRIGHT_PREF_WELRONOR, gV.CultStr(viYear, false));
        WavInfoSoftware = msWAV_INFO_SOFTWARE_WELRONOR;
        // vbForWELRONOR chooses between the two text sets only when gV.Confirm(false) returns
        // true; otherwise the values assigned just above stay.
        if (gV.Confirm(false)) // if (WELRONOR)
        {
          if (vbForWELRONOR)
          {
            vsCopyright = gV.Tx(msWAV_INFO_COPYRIGHT_PREF_WELRONOR, gV.CultStr(viYear, false));
            WavInfoSoftware = msWAV_INFO_SOFTWARE_WELRONOR;
          }
          else // if (GALVAZO)
          {
            viYear = 2007;
            vsCopyright = gV.Tx(msWAV_INFO_COPYRIGHT_PREF_THEO, gV.CultStr(viYear, false));
            WavInfoSoftware = msWAV_INFO_SOFTWARE_THEO;
          }
        }
        Year = viYear;
        Copyright = vsCopyright;
      }

      /// <summary>
      /// Treats a null file list as empty, so callers can test for zero without checking for null.
      /// </summary>
      internal int SourceCollCount
      {
        get
        {
          if (SourceCollFiles != null)
          {
            return SourceCollFiles.Length;
          }
          else
          {
            return 0;
          }
        }
      }
      
      private const string msWAV_INFO_SOFTWARE_WELRONOR = "Wellerel Vokabeltrainer und Wortschatztrainer";
      private const string msWAV_INFO_SOFTWARE_THEO = "Vokabeltrainer Hebräisch - Griechisch - Lateinisch";
      private const string msWAV_INFO_COPYRIGHT_PREF_WELRONOR = "(c) ~1 WELDABEX GmbH, Musterstr. 1, 12345 Musterstadt";
      private const string msWAV_INFO_COPYRIGHT_PREF_THEO = "(c) ~1 Max Cyvotor, Musterstadt";

      /// <summary>
      /// JMG when IsForWELRONOR is false, LKG when it is true.
      /// </summary>
      public cZAudioSpeaker.nPublisher Publisher
      {
        get
        {
          if (! IsForWELRONOR)
          {
            return cZAudioSpeaker.nPublisher.JMG;
          }
          else
          {
            return cZAudioSpeaker.nPublisher.LKG;
          }
        }
      }

    }

    #endregion // Show

    #region New2 / Show

    public uAudioDatabase(cSession vSession)
    {
      mSession = vSession;
      mUI = mSession.mUI;
    }

    public void New2()
    {

    }

    public void PrepareShow(cShowArgs vArgs)
    {
      mShowArgs = vArgs;
    }

    public void EndShow()
    {
      mShowArgs = null;
    }

    #endregion // New2 / Show
    #region CmdStart / etc.
    /// <summary>
    /// Outcome of CmdStart. The four failure types come from early exits up to and including the
    /// backup step. Success is returned after the whole import, even if single entries failed.
    /// </summary>
    public class cStartResult
    {
      public enum nType { LangMissing, NoWavSourceFiles, NoWavSourceFilesSelected, BackupFailed, Success };

      public nType Type
      {
        get;
        private set;
      }

      public string Message
      {
        get;
        private set;
      }

      public string ErrorDetails
      {
        get;
        private set;
      }

      /// <summary>
      /// Message and ErrorDetails default to empty strings; on Success, Message is null when no
      /// error was recorded.
      /// </summary>
      internal cStartResult(nType veType, string vsMessage = "", string vsErrorDetails = "")
      {
        Type = veType;
        Message = vsMessage;
        ErrorDetails = vsErrorDetails;
      }
    }

    /// <summary>
    /// Imports every non-deleted key of the selected collection files into the audio table of
    /// vIsoLang. First it validates input, builds full paths, creates the database folder, backs up
    /// and loads the table, and counts all keys for progress. Then, per collection, it looks up
    /// existing entries, gets each medium, skips twins, passes the rest through Step123, restores
    /// old metadata on overwrite and adds to the status. Finally it saves the table, its table file
    /// and its XML.
    /// </summary>
    public cStartResult CmdStart(cIsoLang vIsoLang, string vsRegion, cWinOptAudioDatabase vOpt, int viYear, cAudioTableFile.nSex veSex,
      string[] vsWavSourceFiles, cProgressUI vProgress, cAudioDatabaseStatus.ShowStatus vdelShowStatus)
    {
      #region Prüfungen

      if (vIsoLang == null)
      {
        return new cStartResult(cStartResult.nType.LangMissing, mUI.Res(6967, "Bitte wählen Sie eine Sprache aus!"), "");
      }
      #endregion // Prüfungen
      #region Dateien ermitteln
      #region Get-Files

      if ((vsWavSourceFiles == null) || (vsWavSourceFiles.Length == 0))
      {
        // With nothing selected, the result depends on whether the folder held no collection at
        // all (NoWavSourceFiles) or the user simply checked none (NoWavSourceFilesSelected).
        if (mShowArgs.SourceCollCount == 0)
        {
          return new cStartResult(cStartResult.nType.NoWavSourceFiles, gV.Tx(mUI.Res(6969, "Im Ordner '~1' wurden keine Quelldateien vom Typ ~2 gefunden."), mShowArgs.SourceDiry, uAudioMain.AudioPCMFileBase(mShowArgs.Language) + "*" + gM.msSUFFIX_MI(gM.nVersion.V6)), "");
        }
        else
        {
          return new cStartResult(cStartResult.nType.NoWavSourceFilesSelected, mUI.Res(6970, "Bitte markieren Sie ein oder mehrere Quelldateien!"), "");
        }
      }

      // The selected names are bare file names as listed in SourceCollFiles, so each is joined
      // with SourceDiry again.
      string[] vsSourceCollFiles = new string[vsWavSourceFiles.Length];
      for (int vi = 0; vi < vsWavSourceFiles.Length; vi++)
      {
        vsSourceCollFiles[vi] = gIO.PthCombine(mShowArgs.SourceDiry, vsWavSourceFiles[vi]);
      }
      #endregion // Get-Files
      #endregion // Dateien ermitteln

      #region Db erzeugen + öffnen + vollständig laden + Backup
      gIO.CreateDiry(mShowArgs.DatabaseDiry);
      cAudioTable vTable = new cAudioTable(mShowArgs.DatabaseDiry, vIsoLang, false, false, gM.nVersion.V6);
      // A negative backup result aborts before any data is loaded or written.
      if (vTable.CreateBackup(mUI) < 0)
      {
        return new cStartResult(cStartResult.nType.BackupFailed, "", "");
      }
      vTable.LoadData(gM.nVersion.V6, false, false, mUI);
      #endregion // Db erzeugen + öffnen + vollständig laden + Backup

      #region Gesamtzahl der Dateien ermitteln
      // Counting pass only: it sums KeyRefCount, deleted keys included, to give progress a total,
      // and closes and disposes each collection right away.
      int viFileTotalCount = 0;
      foreach (string vs in vsSourceCollFiles)
      {
        cMediaColl vColl = new cMediaColl(gIO.NoExtension(vs, gM.msSUFFIX_MI(gM.nVersion.V6)), false, gM.nMT.Aud, gM.nVersion.V6);
        viFileTotalCount += vColl.KeyRefCount;
        vColl.Close(mUI);
        vColl.Dispose();
      }
      #endregion // Gesamtzahl der Dateien ermitteln

      #region Vorbereitung für Laufzeit
      vProgress.AllowPaint = true;

      #region Zeit vor Beginn auf Progress/Status schreiben
      cAudioDatabaseStatus vStatus = new cAudioDatabaseStatus(viFileTotalCount);
      vStatus.Refresh(vdelShowStatus);
      #endregion // Zeit vor Beginn auf Progress/Status schreiben
      StringBuilder vzErrorDetails = new StringBuilder();
      int viErrorCount = 0;
      int viOverallFileIndex = 0;
      foreach (string vsSourceCollFile in vsSourceCollFiles)
      {
        string vsAudioPCM = gIO.NoExtension(gIO.FileOf(vsSourceCollFile), gM.msSUFFIX_MI(gM.nVersion.V6));
        string vsName = gV.NoPrefixT(vsAudioPCM, uAudioMain.AudioPCMFileBase(mShowArgs.Language));
        string vsSourceDiry = gIO.WithDirSep(gIO.DiryOf(vsSourceCollFile));
        cMediaColl vSourceColl = new cMediaColl(gIO.NoExtension(vsSourceCollFile, gM.msSUFFIX_MI(gM.nVersion.V6)), true, gM.nMT.Aud, gM.nVersion.V6);

        // The lookup flag stays true when the table is empty. Otherwise it is set when this
        // collection has more keys than the square root of the table's file count: with 10000
        // files the limit is 100, so 150 keys set it and 80 clear it.
        bool vbForManyFiles = true;
        // Existing entries for every key are fetched before any key of this collection is
        // imported, so later Step123 calls in this loop do not change them; slots of deleted keys
        // stay null.
        cAudioTableFile[] viaInListBefore = new cAudioTableFile[vSourceColl.KeyRefCount];
        if (vTable.FileCount > 0)
        {
          vbForManyFiles = (vSourceColl.KeyRefCount > Math.Sqrt(vTable.FileCount));
        }
        for (int vii = 0; vii < vSourceColl.KeyRefCount; vii++)
        {
          cMediaCollKeyRef vKeyRefSource = vSourceColl.KeyRef(vii);
          if (!vKeyRefSource.Deleted)
          {
            viaInListBefore[vii] = vTable.FileOfKey(vKeyRefSource.msKey.Trim(), vbForManyFiles, cAudioTableFile.nStatusCondition.MustBeDeleted, null);
          }
        }
        for (int vii = 0; vii < vSourceColl.KeyRefCount; vii++)
        {
          // The index advances for deleted keys too, matching the total counted above, so the bar
          // ends at 100; the 3rd of 12 keys gives 25.0.
          viOverallFileIndex++;
          vProgress.Value = ((double)viOverallFileIndex) / ((double)viFileTotalCount) * 100.0;

          #region Datei-Fortschritt
          vStatus.Invalidate(vdelShowStatus);
          #endregion // Datei-Fortschritt

          cMediaCollKeyRef vKeyRefSource = vSourceColl.KeyRef(vii);
          if (!vKeyRefSource.Deleted)
          {
            string vsKey = vKeyRefSource.msKey.Trim();
            cMediaCollMedRef vMedRefSource = vSourceColl.MedRef(vKeyRefSource);
            #region Datei-Fortschritt msEntry
            vStatus.msEntry = gV.Tx("~1 ~2 / ~3: ~4", mUI.Res(6973, "Nr."), gV.CultStr(viOverallFileIndex, true), gV.CultStr(viFileTotalCount, true), vsKey);
            #endregion // Datei-Fortschritt msEntry
            // GetMed yields a path for the medium, given TempDiry. A null or empty result is
            // logged as an extraction error and the key is skipped.
            string vsOrigPth = vSourceColl.GetMed(vMedRefSource, mShowArgs.TempDiry);
            if (string.IsNullOrEmpty(vsOrigPth))
            {
              viErrorCount++;
              vzErrorDetails.Append(vsAudioPCM).Append('\t').Append(vsKey).Append('\t').Append(mUI.Res(0, "Extrahieren fehlgeschlagen")).AppendLine();
            }
            else if (vTable.HasFile(vsKey, vsOrigPth, mUI))
            {
              // A file the table already holds under this key counts as a twin and is not imported
              // again.
              vStatus.miTwinCount++;
            }
            else
            {
              string vsOldFolderFile = "";
              // True when the medium's file lies directly in TempDiry, compared case-insensitively
              // with a trailing separator. Such a file is deleted after Step123; any other path is
              // kept and may be recorded as the old folder file.
              bool vbIsSourceFile = (gIO.WithDirSep(gIO.DiryOf(vsOrigPth)).ToUpperInvariant() == gIO.WithDirSep(mShowArgs.TempDiry).ToUpperInvariant());
              if (vOpt.mbSaveOldFolderFile && (!vbIsSourceFile))
              {
                // The old folder file is stored relative to the collection's folder: with the
                // collection in Src\ and the medium at Src\sub\x.wav it becomes sub\x.wav. A path
                // outside that folder is reported as unexpected and leaves the value empty.
                if (gV.StrBeginsWithB(vsOrigPth, gIO.DiryOf(vsSourceCollFile)))
                {
                  vsOldFolderFile = vsOrigPth.Substring(vsSourceDiry.Length);
                }
                else
                {
                  gM.UnexpectedCase("");
                }
              }

              #region Probe-Ausschreibung für Ermittlung der Zielpfade
              if (vbIsSourceFile)
              {
                vStatus.msSourcePth = gIO.FileOf(vsSourceCollFile);
              }
              else
              {
                // The status shows the collection name, followed by the medium's relative path
                // when the medium lies outside TempDiry.
                vStatus.msSourcePth = gIO.FileOf(vsSourceCollFile) + " -> " + vsOrigPth.Substring(vsSourceDiry.Length);
              }
              #region Probe-Normieren + Probe-Kopieren in Db
              string vsMediaFile = "";
              cAudioTableFile vToDb = vTable.Step123(
                vIsoLang, // cLanguage vLanguage, // Sprache hier gleich zuweisen, da für language.Code der 1. Teil des Ordnernamens benötigt wird!
                vsRegion, // string vsRegion, // Sprache hier gleich zuweisen, da für language.Code der 1. Teil des Ordnernamens benötigt wird!
                vsOrigPth, // string vsOrigFolderFile, // Originaldatei in Datenbank/Tabelle zuweisen
                vsOldFolderFile,
                "", // string vsMp3FolderFile,
                vsKey, // string vsKey,
                mShowArgs.WavInfoSoftware, // string vsWavInfoSoftware,
                vOpt.msCopyright, // string vsWavInfoCopyright,
                vsMediaFile, // string vsMediaFile,
                viYear, // int viYear,
                vOpt.msSpeaker, // string vsSpeaker,
                veSex, // cAudioTableFile.nSex veSex,
                vOpt.msAdd1, // string vsAdd1,
                vOpt.msAdd2, // string vsAdd2,
                vOpt.msAdd3, // string vsAdd3,
                true, // bool vbForManyFiles,
                false, // bool vbEnsureNotLastBackup,
                mSession.mUser, // cUser vUser,
                mUI
                );
              #endregion // Probe-Normieren + Probe-Kopieren in Db

              if (vbIsSourceFile)
              {
                // The temporary file is removed whether or not Step123 returned an entry.
                gIO.SecureKill(vsOrigPth);
              }
              #endregion // Probe-Ausschreibung für Ermittlung der Zielpfade

              if (vToDb == null)
              {
                viErrorCount++;
                vzErrorDetails.Append(vsAudioPCM).Append('\t').Append(vsKey).Append('\t').Append(mUI.Res(0, "Unbekanntes Format")).AppendLine();
              }
              else
              {
                #region Bei Overwrite Info wiederherstellen:

                if (viaInListBefore[vii] != null)
                {
                  cAudioTableFile vInListBefore = viaInListBefore[vii];
                  vToDb.Status = cAudioTableFile.nStatus.OK_CorrectAudio;
                  if (gV.Confirm(false))
                  {
                    vToDb.msOldFolderFile = vInListBefore.FolderFile;
                    vToDb.miYear = vInListBefore.miYear;
                    vToDb.msSpeaker = vInListBefore.msSpeaker;
                    vToDb.meSex = vInListBefore.meSex;
                    vToDb.msAdd1 = vInListBefore.msAdd1;
                    vToDb.msAdd2 = vInListBefore.msAdd2;
                    vToDb.msAdd3 = vInListBefore.msAdd3;
                    vToDb.msWavInfoCopyright = vInListBefore.msWavInfoCopyright;
                  }
                }
                #endregion // Bei Overwrite Info wiederherstellen:

                #region Daten-Fortschritt
                // Totals grow only for imported entries; twins and errors change only their own
                // counters.
                vStatus.msDestFolderFile = vToDb.msFolderFile;
                vStatus.miWavCount++;
                vStatus.mfTotalDuration_sec += (float)vToDb.mdDuration;
                vStatus.mlTotalSizeWAV_By += vToDb.mlPCMFileSize;
                vStatus.mlTotalSizeMP3_By += vToDb.mlMP3FileSize;
                if ((vStatus.miWavCount % miBACKUP_RATE) == 0)
                {
                  vTable.Save(mUI);
                }
                #endregion // Daten-Fortschritt
              }
            }
          }
        }
        // Each collection is closed and disposed before the next one is opened.
        vSourceColl.Close(mUI);
        vSourceColl.Dispose();
      }
      #endregion // Vorbereitung für Laufzeit

      #region Nachbereitung / DB-Basis-Dateien speichern
      // Final save of the entries, then the table file and the XML file, after any periodic saves
      // made during the loop.
      vTable.Save(mUI);
      vTable.SaveTable();
      vTable.SaveXml();
      #endregion // Nachbereitung / DB-Basis-Dateien speichern

      #region Zeit nach Ende auf Progress/Status schreiben // (inkl. Hinweis bei Fehleraufkommen)
      vProgress.Value = 100.0;
      vStatus.msSourcePth = "";
      vStatus.msEntry = "";
      vStatus.Refresh(vdelShowStatus);

      // Message stays null without errors. With errors it uses the singular text for exactly one
      // failure and otherwise inserts the count; ErrorDetails holds one tab-separated line per
      // failure with collection, key and reason.
      string vsMessage = null;
      if (vzErrorDetails.Length > 0)
      {
        if (viErrorCount == 1)
        {
          vsMessage = mUI.Res(0, "Bei 1 Datei ist ein Fehler aufgetreten (Details siehe Zwischenablage).");
        }
        else
        {
          vsMessage = gV.Tx(mUI.Res(0, "Bei ~1 Dateien sind Fehler aufgetreten (Details siehe Zwischenablage)."), gV.CultStr(viErrorCount, true));
        }
      }
      return new cStartResult(cStartResult.nType.Success, vsMessage, vzErrorDetails.ToString());
      #endregion // Zeit nach Ende auf Progress/Status schreiben
    }
    #endregion // CmdStart / etc.
    #region LstSourceColls / ItemCheck

    /// <summary>
    /// Language and region parsed from a collection file name by LstSourceColls_ItemCheck; Region
    /// is empty when the name has no third part.
    /// </summary>
    public class cSourceCollInfo
    {
      public cIsoLang IsoLang
      {
        get;
        private set;
      }

      public string Region
      {
        get;
        private set;
      }

      internal cSourceCollInfo(cIsoLang vIsoLang, string vsRegion)
      {
        IsoLang = vIsoLang;
        Region = vsRegion;
      }
    }

    /// <summary>
    /// Removes the V6 MI suffix and splits the name at '_': the second part is the ISO language
    /// code and an optional third part is the region. X_en_US gives language en with region US,
    /// X_de gives de with an empty region, and a name without '_' gives null.
    /// </summary>
    public cSourceCollInfo LstSourceColls_ItemCheck(string vsSourceCollFile)
    {
      string[] vsValues = gIO.NoExtension(vsSourceCollFile, gM.msSUFFIX_MI(gM.nVersion.V6)).Split('_');
      if ((vsValues == null) || (vsValues.Length < 2))
      {
        return null;
      }
      else
      {
        string vsRegion = ((vsValues.Length < 3) ? "" : vsValues[2]);
        return new cSourceCollInfo(new cIsoLang(vsValues[1]), vsRegion);
      }
    }

    #endregion // LstSourceColls / ItemCheck
    #region VRegions & VAddOns

    #region VRegions / VAddOns Values

    /// <summary>
    /// Builds a new array of fixed labels on each access, so a caller may change the result without
    /// affecting later reads.
    /// </summary>
    public static string[] AdditionalInfo1
    {
      get
      {
        List<string> vz = new List<string>();
        vz.Add("Berlitz Phrasebook");
        vz.Add("Couleurs de France 3");

        vz.Add("GruWo");
        vz.Add("GruWo 2009");
        vz.Add("GruWo Deutsch");
        vz.Add("GruWo Englisch 09/2009");
        vz.Add("GruWo Französisch 09/2009");
        vz.Add("GruWo Italienisch 09/2009");
        vz.Add("GruWo Latein 2009");
        vz.Add("GruWo Spanisch 09/2009");
        vz.Add("Wellerel Sprachführer Englisch + Berlitz Phrasebook Englisch");
        vz.Add("Wellerel Sprachführer Französisch + Berlitz Phrasebook Französisch");
        vz.Add("Wellerel Sprachführer Italienisch + Berlitz Phrasebook Italienisch");
        vz.Add("Wellerel Sprachführer Spanisch + Berlitz Phrasebook Spanisch");
        vz.Add("Logisch! A1");
        vz.Add("Logisch! A2 2010");
        vz.Add("Verbtabellen");
        return vz.ToArray();
      }
    }

    /// <summary>
    /// Returns a one-element array holding "---" for any language.
    /// </summary>
    public static string[] AddOnsOfIsoLang(cIsoLang vIsoLang)
    {
      List<string> vz = new List<string>();
      vz.Add("---");
      return vz.ToArray();
    }

    /// <summary>
    /// The first entry is always the resource text for no region. English adds entries for -AE and
    /// -BE; the AE code is also the region that CmdConvertAll assigns in place of US.
    /// </summary>
    public static string[] RegionsOfIsoLang(cIsoLang vIsoLang, cUI vUI)
    {
      List<string> vz = new List<string>();
      vz.Add(vUI.Res(6975, "(keine)"));
      if (vIsoLang != null)
      {
        if (vIsoLang.IsEnglish)
        {
          vz.Add(gV.Tx(cUI.NoRes("~1 = American English"), "-AE"));
          vz.Add(gV.Tx(cUI.NoRes("~1 = British English"), "-BE"));
        }
      }
      return vz.ToArray();
    }

    #endregion // VRegions / VAddOns Values
    #endregion // VRegions & VAddOns

    #region cmdConvertAll

    /// <summary>
    /// Copies complete audio tables of a fixed language set from cDevDiry.AudioMainLKG_V3 into
    /// mShowArgs.DatabaseDiry. The first pass only loads each source table to sum FileCount for the
    /// progress total. The second pass copies every file through Step123 under a renamed file name
    /// and saves each destination table at its end.
    /// </summary>
    public void CmdConvertAll(cProgressUI vProgress, cAudioDatabaseStatus.ShowStatus vdelShowStatus)
    {
      string vsSourceDiry = cDevDiry.AudioMainLKG_V3;
      string vsDestDiry = mShowArgs.DatabaseDiry;

      // Five languages when IsForWELRONOR is true, four otherwise; the loop index selects them in
      // the switches below, and a default case reports and skips.
      int viMax = (mShowArgs.IsForWELRONOR ? 5 : 4);

      int viFileTotalCount = 0;
      cAudioDatabaseStatus vStatus = null;
      // Zwei Durchläufe: 1. Zählen, 2. Kopieren
      for (int viPass = 1; viPass <= 2; viPass++)
      {
        if (viPass == 2)
        {
          // The status is created only in pass 2, once the total is known; it is null during pass
          // 1 and set at the end because pass 2 always runs.
          vStatus = new cAudioDatabaseStatus(viFileTotalCount);
          vStatus.Refresh(vdelShowStatus);
        }
        for (int vii = 1; vii <= viMax; vii++)
        {
          cIsoLang vIsoLang = null;
          if (mShowArgs.IsForWELRONOR)
          {
            switch (vii)
            {
              case 0x01:
                vIsoLang = cIsoLang.German;
                break;
              case 0x02:
                vIsoLang = cIsoLang.English;
                break;
              case 0x03:
                vIsoLang = cIsoLang.French;
                break;
              case 0x04:
                vIsoLang = cIsoLang.Italian;
                break;
              case 0x05:
                vIsoLang = cIsoLang.Spanish;
                break;
              default:
                gM.UnexpectedCase("");
                continue;
            }
          }
          else
          {
            switch (vii)
            {
              case 0x01:
                vIsoLang = cIsoLang.German;
                break;
              case 0x02:
                vIsoLang = cIsoLang.OldHebrew;
                break;
              case 0x03:
                vIsoLang = cIsoLang.OldGreek;
                break;
              case 0x04:
                vIsoLang = cIsoLang.Latin;
                break;
              default:
                gM.UnexpectedCase("");
                continue;
            }
          }
          
          cAudioTable vSourceTable = new cAudioTable(vsSourceDiry, vIsoLang, false, false, gM.nVersion.V6);
          vSourceTable.LoadData(gM.nVersion.V6, false, false, mUI);
          if (viPass == 1)
          {
            viFileTotalCount += vSourceTable.FileCount;
            vSourceTable.Dispose(mUI);
          }
          else
          {
            // Opened with its third argument true, unlike the source table; it receives the
            // copies.
            cAudioTable vDestTable = new cAudioTable(vsDestDiry, vIsoLang, true, false, gM.nVersion.V6);

            foreach (cAudioTableFile vSourceFile in vSourceTable.mFiles)
            {
              char cDivide = '_';

              #region Datei-Fortschritt
              if (viFileTotalCount > 0)
              {
                // Progress uses the count before this file is added, so it stays below 100 until
                // the value is set after the loop; the zero check avoids dividing by an empty
                // total.
                vProgress.Value = ((double)vStatus.miWavCount) / ((double)viFileTotalCount) * 100.0;
              }
              vStatus.Invalidate(vdelShowStatus);
              #endregion // Datei-Fortschritt
              string vsDestFolderFile = vSourceFile.FolderFile;
              string vsDestFileDiry = gIO.DiryOf(vsDestFolderFile);
              string vsDestFile = gIO.FileOf(vsDestFolderFile);

              // Replaces a two-letter prefix with a hyphen by the upper-case language code plus
              // '_', trying both spellings: En-house.wav and EN-house.wav both become
              // English.CodeUCase(true) + "_house.wav". With IsForWELRONOR, Sp-, SP- and ES- all
              // map to Spanish.
              if (mShowArgs.IsForWELRONOR)
              {
                vsDestFile = gV.SReplacePrefix(vsDestFile, "De-", cIsoLang.German.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "En-", cIsoLang.English.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "Fr-", cIsoLang.French.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "It-", cIsoLang.Italian.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "Sp-", cIsoLang.Spanish.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "DE-", cIsoLang.German.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "EN-", cIsoLang.English.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "FR-", cIsoLang.French.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "IT-", cIsoLang.Italian.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "SP-", cIsoLang.Spanish.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "ES-", cIsoLang.Spanish.CodeUCase(true) + cDivide);
              }
              else
              {
                vsDestFile = gV.SReplacePrefix(vsDestFile, "De-", cIsoLang.German.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "Gr-", cIsoLang.OldGreek.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "He-", cIsoLang.OldHebrew.CodeUCase(true) + cDivide);
                vsDestFile = gV.SReplacePrefix(vsDestFile, "La-", cIsoLang.Latin.CodeUCase(true) + cDivide);
              }
              // After renaming, a file that does not start with the current language's code and
              // '_' is reported as unexpected but still copied.
              if (!gV.StrBeginsWithB(vsDestFile, vIsoLang.CodeUCase(true) + cDivide))
              {
                gM.UnexpectedCase("");
              }
              vsDestFolderFile = gIO.PthCombine(vsDestFileDiry, vsDestFile);

              cAudioTableFile vDestFile = vDestTable.Step123(vSourceFile, vsDestFolderFile, vSourceFile.Key, mSession.mUser, mUI);
              // Region US is rewritten as AE; any other non-empty region is reported as unexpected
              // and kept.
              if (vDestFile.msRegion == "US")
              {
                vDestFile.msRegion = "AE";
              }
              else if (gV.StrHasContent(vDestFile.msRegion))
              {
                gM.UnexpectedCase("");
              }

              #region Daten-Fortschritt
              vStatus.msDestFolderFile = vDestFile.msFolderFile;
              vStatus.miWavCount++;
              vStatus.mfTotalDuration_sec += (float)vDestFile.mdDuration;
              vStatus.mlTotalSizeWAV_By += vDestFile.mlPCMFileSize;
              vStatus.mlTotalSizeMP3_By += vDestFile.mlMP3FileSize;
              // miWavCount runs across all languages, so a periodic save may fall on any
              // destination table.
              if ((vStatus.miWavCount % miBACKUP_RATE) == 0)
              {
                vDestTable.Save(mUI);
              }
              #endregion // Daten-Fortschritt
            }

            #region Nachbereitung / DB-Basis-Dateien speichern
            vDestTable.Save(mUI);
            vDestTable.SaveTable();
            vDestTable.SaveXml();
            #endregion // Nachbereitung / DB-Basis-Dateien speichern
          }

        }
      }

      #region Abschluss: Konvertierung von allem // Zeit nach Ende auf Progress/Status schreiben
      // The path and entry texts are cleared before the last refresh, so the final status shows
      // only totals.
      vProgress.Value = 100.0;
      vStatus.msSourcePth = "";
      vStatus.msEntry = "";
      vStatus.Refresh(vdelShowStatus);
      #endregion // Abschluss: Konvertierung von allem // Zeit nach Ende auf Progress/Status schreiben

    }


    #endregion // cmdConvertAll

    #region DefaultSpeaker

    /// <summary>
    /// Returns null for a null language. With IsForWELRONOR set, a speaker is returned only for
    /// certain language and year pairs; any other pair gets null without a report. Without it,
    /// German, old Hebrew, old Greek and Latin each get one speaker whatever the year, and any
    /// other language is reported as unexpected and gets null.
    /// </summary>
    public cZAudioSpeaker DefaultSpeaker(cIsoLang vIsoLang, int viYear)
    {
      if (vIsoLang == null)
      {
        return null;
      }
      if (mShowArgs.IsForWELRONOR)
      {
        if (vIsoLang.IsGerman)
        {
          if ((viYear == 2008) || (viYear == 2010))
          {
            return cAudioTableFile.mSPEAKER_DEU_KLITZING;
          }
        }
        else if (vIsoLang.IsEnglish)
        {
          if (viYear == 2008)
          {
            return cAudioTableFile.mSPEAKER_ENG_CREEDON;
          }
        }
        else if (vIsoLang.IsFrench)
        {
          if (viYear == 2008)
          {
            return cAudioTableFile.mSPEAKER_FRA_TOMAZO;
          }
        }
        else if (vIsoLang.IsItalian)
        {
          if (viYear == 2008)
          {
            return cAudioTableFile.mSPEAKER_ITA_GIUDICE;
          }
        }
        else if (vIsoLang.IsSpanish)
        {
          if (viYear == 2008)
          {
            return cAudioTableFile.mSPEAKER_SPA_ALVAREZ;
          }
        }
        else if (vIsoLang.IsLatin)
        {
          if (viYear == 2010)
          {
            return cAudioTableFile.mSPEAKER_LAT_MUHLER_CORTIS;
          }
        }
        return null;
      }
      else
      {
        if (vIsoLang.IsGerman)
        {
          return cAudioTableFile.mSPEAKER_DEU_CYVOTOR;
        }
        else if (vIsoLang.IsEqual(cIsoLang.OldHebrew, false))
        {
          return cAudioTableFile.mSPEAKER_HBO_CYVOTOR;
        }
        else if (vIsoLang.IsEqual(cIsoLang.OldGreek, false))
        {
          return cAudioTableFile.mSPEAKER_GRC_CYVOTOR;
        }
        else if (vIsoLang.IsLatin)
        {
          return cAudioTableFile.mSPEAKER_LAT_CYVOTOR;
        }
      }
      gM.UnexpectedCase("");
      return null;
    }

    #endregion // DefaultSpeaker
  }
}
