/*
 * Manages the list of update entries for one update index file. Load rebuilds the list from a data
 * file and records the file's version for the entries to consult. It keeps only entries that are
 * not empty after their own URL check. SuggestedUpdate picks the highest-versioned entry that
 * reports IsSuitable. Save_DEV writes the entry count followed by each entry, and Create_DEV
 * builds fixed entry lists for versions V4 to V7, saves each to its path and shows the sorted list
 * of written paths.
 */
namespace Vok.Core.Online {
  
  
  using System.Text;
  
  
  using System.Collections.Generic;
  
  
  using Vok.Core;
  
  
  using Vok.Core.Access;
  
  
  
  
  using Vok.Core.UI;
  
  
  
  internal class cUpdateInfos {
    
    /// <summary>
    /// Entries in the order they were added or read; SuggestedUpdate relies on this order to break
    /// ties.
    /// </summary>
    private List<cUpdateInfo> mInfos = new List<cUpdateInfo>();

    /// <summary>
    /// File version of the last file Load opened. cUpdateInfo.ProcessStartParams reads it through
    /// the parent when an entry's installer kind is Unknown.
    /// </summary>
    private int miLoadedFileVersion;
    /// <summary>
    /// Passed by Save_DEV to CreateDataWriter as the required version of every written file.
    /// </summary>
    internal static int miREQ_VERSION = 30000;

    internal void Clear() {
      this.mInfos.Clear();
    }

    internal bool IsEmpty {
      get {
        return (this.mInfos.Count == 0);
      }
    }

    internal int LoadedFileVersion {
      get {
        return this.miLoadedFileVersion;
      }
    }

    /// <summary>
    /// Adds the entry and points it back at this list. This gives entries made with the value
    /// constructor the parent that Load hands to entries it reads.
    /// </summary>
    internal void Add(cUpdateInfo vNewUpdateInfo) {
      this.mInfos.Add(vNewUpdateInfo);
      vNewUpdateInfo.SetParent(this);
    }

    /// <summary>
    /// Scans every entry and keeps the suitable one with the highest UpdateVersion. Because the
    /// comparison is strictly greater-than, the first of two equal versions wins. The result is
    /// null when the list is empty or nothing is suitable; for example, suitable entries 40060 and
    /// 40141 yield the 40141 entry.
    /// </summary>
    internal cUpdateInfo SuggestedUpdate {
      get {
        if (this.IsEmpty) {
          return null;
        }
        cUpdateInfo RetVal = null;
        int iBestVersion = int.MinValue;
        foreach (cUpdateInfo Info in this.mInfos) {
          if ((Info.IsSuitable && (Info.UpdateVersion > iBestVersion))) {
            iBestVersion = Info.UpdateVersion;
            RetVal = Info;
          }
        }
        return RetVal;
      }
    }

    /// <summary>
    /// Creates the target folder first, then writes the entry count and each entry's lines. Any
    /// exception is reported with the path through gM.ErrorMsg instead of being thrown, and the
    /// writer is closed in finally either way.
    /// </summary>
    internal void Save_DEV(gM.nVersion veVersion, string vsPth) {
      cDataWriter Dwr = null;
      try {
        gIO.CreateDiryForPth(vsPth);
        Dwr = gM.Data.CreateDataWriter(vsPth, cUpdateInfos.miREQ_VERSION, cData.nFormat.InferFromVersion, veVersion);
        Dwr.Write(this.mInfos.Count);
        foreach (cUpdateInfo Info in this.mInfos) {
          Info.Save_DEV(Dwr);
        }
      }
      catch (System.Exception Exc) {
        gM.ErrorMsg(gM.nErrorLevel.High, Exc, vsPth);
      }
      finally {
        cData.SecureClose(Dwr);
      }
    }

    /// <summary>
    /// Returns 0 on success, and -1 when the reader reports a version error or reading throws. A
    /// veVersion below 3 returns 0 without touching the list.
    /// </summary>
    internal int Load(gM.nVersion veVersion, string vsPth, cUI vUI) {
      if (!(gM.AssertTrue(((int)(veVersion) >= 3)))) {
        return 0;
      }
      cDataReader Drd = null;
      try {
        // Clearing before the file is opened means a failed read never leaves entries from an
        // earlier load.
        this.Clear();
        Drd = gM.Data.CreateDataReader(vsPth, veVersion);
        if (Drd.VersionError(true, vUI)) {
          return -1;
        }
        // Stored before any entry is built, because entries are created with this list as parent
        // and may consult it.
        this.miLoadedFileVersion = Drd.FileVersion;
        int iCount = Drd.ReadInt32();
        this.mInfos = new List<cUpdateInfo>(iCount);
        for (int i = 0; (i < iCount); i++) {
          // Each constructor call consumes that entry's lines even when the entry turns out empty,
          // so skipping it does not shift where the next entry is read.
          cUpdateInfo Info = new cUpdateInfo(this, veVersion, Drd);
          if (!(Info.IsEmpty)) {
            this.mInfos.Add(Info);
          }
        }
        return 0;
      }
      catch (System.Exception Exc) {
        gM.ErrorMsgDev(Exc);
        // On an exception the partly filled list is emptied, so callers get either a complete list
        // or an empty one.
        this.mInfos.Clear();
        return -1;
      }
      finally {
        cData.SecureClose(Drd);
      }
    }

    /// <summary>
    /// Writes hard-coded update index files for each version and edition, then lists every written
    /// path in a message box.
    /// </summary>
    internal static void Create_DEV() {
      StringBuilder Sb = new StringBuilder();
      Sb.AppendLine(cUI.NoRes("Die Dateien für die Wellerel-/Altsprachen-Vollversionen wurden in folgende Ordner gespeichert:"));
      Sb.AppendLine();
      List<string> PathsCreated = new List<string>();
      // The dates below are written the German way, which Convert.ToDateTime reads only in a German culture.
      System.Globalization.CultureInfo OldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
      System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
      
      // Vokabeltrainer
      for (int ivx = ((int)(gM.nVersion.V4)); (ivx <= ((int)(gM.nVersion.V7))); ivx++) {
        gM.nVersion eVersion = ((gM.nVersion)(ivx));
        string sPthUpdateXmlDev = gIO.PthCombine(cDevDiry.VokInternetVokabelnDeVx(eVersion), cUrl.UpdateIndexFileFull(eVersion));
        cUpdateInfos Ui = new cUpdateInfos();
        switch (eVersion) {
          case gM.nVersion.V4:
            Ui.Add(new cUpdateInfo(40060, 40000, 40000, System.Convert.ToDateTime("23.02.2015"), cUpdateInfo.nAudience.All, 4807680, "Vokabeltrainer-Update-4-0-60.msi", "http://www.updates.example/v4/update/Vokabeltrainer-Update-4-0-60.msi", cUpdateInfo.nMsiCreator.VSInstallerProject));
            Ui.Add(new cUpdateInfo(40141, 40060, 40060, System.Convert.ToDateTime("24.10.2016"), cUpdateInfo.nAudience.All, 8851968, "Vokabeltrainer-Update-4-0-141.msi", "http://www.updates.example/v4/update/Vokabeltrainer-Update-4-0-141.msi", cUpdateInfo.nMsiCreator.InstallShield));
            break;
          case gM.nVersion.V5:
            Ui.Add(new cUpdateInfo(40060, 40000, 40000, System.Convert.ToDateTime("23.02.2015"), cUpdateInfo.nAudience.All, 4824064, "Vokabeltrainer-Update-5-0-35.msi", "http://www.updates.example/v5/update/Vokabeltrainer-Update-5-0-35.msi", cUpdateInfo.nMsiCreator.VSInstallerProject));
            Ui.Add(new cUpdateInfo(40141, 40060, 40060, System.Convert.ToDateTime("24.10.2016"), cUpdateInfo.nAudience.All, 8874496, "Vokabeltrainer-Update-5-0-141.msi", "http://www.updates.example/v5/update/Vokabeltrainer-Update-5-0-141.msi", cUpdateInfo.nMsiCreator.InstallShield));
            break;
          case gM.nVersion.V6:
            Ui.Add(new cUpdateInfo(40060, 40000, 40000, System.Convert.ToDateTime("23.02.2015"), cUpdateInfo.nAudience.All, 5198848, "Vokabeltrainer-Update-6-0-25.msi", "http://www.updates.example/v6/update/Vokabeltrainer-Update-6-0-25.msi", cUpdateInfo.nMsiCreator.VSInstallerProject));
            Ui.Add(new cUpdateInfo(40141, 40060, 40060, System.Convert.ToDateTime("24.10.2016"), cUpdateInfo.nAudience.All, 9589248, "Vokabeltrainer-Update-6-0-141.msi", "http://www.updates.example/v6/update/Vokabeltrainer-Update-6-0-141.msi", cUpdateInfo.nMsiCreator.InstallShield));
            break;
          case gM.nVersion.V7:
            Ui.Add(new cUpdateInfo(40141, 40060, 40060, System.Convert.ToDateTime("24.10.2016"), cUpdateInfo.nAudience.All, 7254528, "Vokabeltrainer-Update-7-0-141.msi", "http://www.updates.example/v7/update/Vokabeltrainer-Update-7-0-141.msi", cUpdateInfo.nMsiCreator.InstallShield));
            break;
          default:
            gM.UnexpectedCase("");
            break;
        }
        Ui.Save_DEV(eVersion, sPthUpdateXmlDev);
        PathsCreated.Add(sPthUpdateXmlDev);
      }
      // FenraRel
      for (int ivx = ((int)(gM.nVersion.V4)); (ivx <= ((int)(gM.nVersion.V7))); ivx++) {
        gM.nVersion eVersion = ((gM.nVersion)(ivx));
        // gV.Tx builds the folder name from the version's enum value, for example theologie\v4\
        // when that value is 4, and ReplaceDirSep adapts the separators.
        string sPthUpdateXmlDevTheologie = gIO.PthCombine(cDevDiry.VokInternetVokabelnDe, gIO.ReplaceDirSep(gV.Tx(@"theologie\v~1\", gV.DataStr((int)(eVersion)))), cUrl.UpdateIndexFileFull(eVersion));
        string sPthUpdateXmlDevAlteSprachen = gIO.PthCombine(cDevDiry.VokInternetVokabelnDeAltesprachenVx(eVersion), cUrl.UpdateIndexFileFull(eVersion));
        cUpdateInfos Ui = new cUpdateInfos();
        switch (eVersion) {
          case gM.nVersion.V4:
            Ui.Add(new cUpdateInfo(40049, 40000, 40000, System.Convert.ToDateTime("05.11.2011"), cUpdateInfo.nAudience.FenraRel, 2997248, "Vokabeltrainer-A-Update-4-0-49.msi", "http://www.updates.example/theologie/v4/update/Vokabeltrainer-A-Update-4-0-49.msi", cUpdateInfo.nMsiCreator.VSInstallerProject));
            break;
          case gM.nVersion.V5:
            Ui.Add(new cUpdateInfo(40060, 40000, 40000, System.Convert.ToDateTime("23.02.2015"), cUpdateInfo.nAudience.FenraRel, 4784128, "Vokabeltrainer-A-Update-5-0-35.msi", "http://www.updates.example/altesprachen/v5/update/Vokabeltrainer-A-Update-5-0-35.msi", cUpdateInfo.nMsiCreator.VSInstallerProject));
            Ui.Add(new cUpdateInfo(40141, 40060, 40060, System.Convert.ToDateTime("24.10.2016"), cUpdateInfo.nAudience.FenraRel, 8859648, "Vokabeltrainer-A-Update-5-0-141.msi", "http://www.updates.example/altesprachen/v5/update/Vokabeltrainer-A-Update-5-0-141.msi", cUpdateInfo.nMsiCreator.InstallShield));
            break;
          case gM.nVersion.V6:
            Ui.Add(new cUpdateInfo(40060, 40000, 40000, System.Convert.ToDateTime("23.02.2015"), cUpdateInfo.nAudience.FenraRel, 4866560, "Vokabeltrainer-A-Update-6-0-25.msi", "http://www.updates.example/altesprachen/v6/update/Vokabeltrainer-A-Update-6-0-25.msi", cUpdateInfo.nMsiCreator.VSInstallerProject));
            Ui.Add(new cUpdateInfo(40141, 40060, 40060, System.Convert.ToDateTime("24.10.2016"), cUpdateInfo.nAudience.FenraRel, 8990720, "Vokabeltrainer-A-Update-6-0-141.msi", "http://www.updates.example/altesprachen/v6/update/Vokabeltrainer-A-Update-6-0-141.msi", cUpdateInfo.nMsiCreator.InstallShield));
            break;
          case gM.nVersion.V7:
            Ui.Add(new cUpdateInfo(40141, 40060, 40060, System.Convert.ToDateTime("24.10.2016"), cUpdateInfo.nAudience.FenraRel, 7205888, "Vokabeltrainer-A-Update-7-0-141.msi", "http://www.updates.example/altesprachen/v7/update/Vokabeltrainer-A-Update-7-0-141.msi", cUpdateInfo.nMsiCreator.InstallShield));
            break;
          default:
            gM.UnexpectedCase("");
            break;
        }
        if (((int)(eVersion) < 6)) {
          Ui.Save_DEV(eVersion, sPthUpdateXmlDevTheologie);
          PathsCreated.Add(sPthUpdateXmlDevTheologie);
        }
        Ui.Save_DEV(eVersion, sPthUpdateXmlDevAlteSprachen);
        PathsCreated.Add(sPthUpdateXmlDevAlteSprachen);
      }
      // The previous culture is set back only after all dates have been parsed and every file has
      // been saved.
      System.Threading.Thread.CurrentThread.CurrentCulture = OldCulture;
      // Pfade anzeigen
      string[] SortedPaths = PathsCreated.ToArray();
      System.Array.Sort(SortedPaths);
      foreach (string sPath in SortedPaths) {
        Sb.AppendLine(sPath);
      }
      Sb.AppendLine();
      Sb.AppendLine(gV.Tx(cUI.NoRes("WICHTIG: Für die Altsprachen-Version müssen die Dateien aus beiden Verzeichnissen \\theologie (bis \\v5) und \\altesprachen hochgeladen werden!")));
      cUI.MsgBoxNoTitle(gV.NoSuffixB(Sb.ToString(), "\r\n"));
    }

  }

}
