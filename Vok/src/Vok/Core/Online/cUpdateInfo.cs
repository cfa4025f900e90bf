/*
 * Holds one update entry as read from or written to an update index file: version, required
 * versions, publication date, audience, size, file name, URL and installer kind. An entry is
 * stored as a counted list of text lines, with one slot for each nLine value. Load checks the
 * plain URL against an encrypted copy and clears the entry when they differ, so it then reports
 * IsEmpty. IsSuitable filters entries by version thresholds and by whether the running publisher
 * matches the audience. ProcessStartParams turns the installer kind into the directory argument
 * for the installer, and for an Unknown kind it consults the parent list set by the reading
 * constructor or SetParent.
 */
namespace Vok.Core.Online {
  
  
  using Vok.Core.Access;
  
  public class cUpdateInfo {
    
    internal const int miREQ_VERSION = 30000;

    /// <summary>
    /// Back reference to the owning list. It is null for entries built with the value constructor
    /// until cUpdateInfos.Add calls SetParent, and ProcessStartParams reads LoadedFileVersion
    /// through it.
    /// </summary>
    private cUpdateInfos mParentUpdateInfos;

    private int miUpdateVersion;

    private int miReqVersionIfParamsFixed;

    /// <summary>
    /// Lowest installed version this update accepts on the flexible path. IsSuitable checks only
    /// this value, and for files older than 40136 Load copies it from the fixed requirement.
    /// </summary>
    private int miReqVersionIfParamsFlexible;

    private System.DateTime mtDatePublished;

    private nAudience meAudience;

    private long mlFileSize;
    
    private string msFileName;

    private string msUrl;

    private nMsiCreator meMsiCreator;

    /// <summary>
    /// Number of lines an entry writes. Load also sizes its array to at least this plus one, so
    /// indices 1 to 10 are valid even when a file holds fewer lines.
    /// </summary>
    private const int miN_LINE_DEFINED = 10;
    
    internal enum nAudience {
      
      Unknown = -1,
      
      All = 0,
      
      WELRONOR = 1,
      
      FenraRel = 2,
      
      WELRONORAndFenraRel = 3,
    }
    
    /// <summary>
    /// Slot index of each field in the line array. Index 0 is never used, so the values run from 1
    /// to 10 and must stay in step with miN_LINE_DEFINED and with files already written.
    /// </summary>
    private enum nLine {
      
      Version = 1,
      
      ReqVersionIfParamsFixed = 2,
      
      DatePublished = 3,
      
      Audience = 4,
      
      FileSize = 5,
      
      FileName = 6,
      
      Url = 7,
      
      UrlCrypted = 8,

      MsiCreator = 9,

      ReqVersionIfParamsFlexible= 10,
    }

    internal enum nMsiCreator {
      Unknown = -1,
      VSInstallerProject = 0,
      InstallShield = 1,
      AdvancedInstaller = 2,
    }

    /// <summary>
    /// True when the URL or the file name is null or empty, or the version is 0. Clear produces
    /// exactly this state, which is how a failed URL check marks an entry for cUpdateInfos.Load to
    /// drop.
    /// </summary>
    internal bool IsEmpty {
      get {
        return (string.IsNullOrEmpty(this.msUrl) || (this.miUpdateVersion == 0) || string.IsNullOrEmpty(this.msFileName));
      }
    }

    internal int UpdateVersion {
      get {
        return this.miUpdateVersion;
      }
    }

    internal string VersionSubBuildString {
      get {
        return cInstallInfo.VersionString(this.UpdateVersion, cInstallInfo.nVersionFormat.VersionSubBuild, 1);
      }
    }

    internal System.DateTime DatePublished {
      get {
        return this.mtDatePublished;
      }
    }

    internal nAudience Audience_UNUSED {
      get {
        return this.meAudience;
      }
    }

    internal long FileSize_UNUSED {
      get {
        return this.mlFileSize;
      }
    }

    internal string FileName {
      get {
        return this.msFileName;
      }
    }

    internal string Url {
      get {
        return this.msUrl;
      }
    }

    internal bool IsTestUpdate_CDEV {
      get {
        return false;
      }
    }

    /// <summary>
    /// Reads the entry straight from the reader. The parent is set first so it is already in place
    /// while Load runs.
    /// </summary>
    internal cUpdateInfo(cUpdateInfos vParentUpdateInfos, gM.nVersion veVersion, cDataReader vDrd) {
      this.mParentUpdateInfos = vParentUpdateInfos;
      this.Load(veVersion, vDrd);
    }

    // vsUrl nur für Ausgabe im XML, wird später in Form der sUrlCrypted einzig für Updates verwendet!!!!
    // soll eine IT-Person Schadsoftware in dieses XML schreiben, wird die dann ohne Crypt-Key nicht zur Datei
    // Link anwählbar hinzugefügt!!!!
    internal cUpdateInfo(int viVersion, int viReqVersionIfParamsFixed, int viReqVersionIfParamsFlexible, System.DateTime vtDatePublished, nAudience veAudience, long vlFileSize, string vsFileName, string vsUrl, nMsiCreator veMsiCreator) {
      this.mParentUpdateInfos = null;
      this.miUpdateVersion = viVersion;
      this.miReqVersionIfParamsFixed = viReqVersionIfParamsFixed;
      this.miReqVersionIfParamsFlexible = viReqVersionIfParamsFlexible;
      this.mtDatePublished = vtDatePublished;
      this.meAudience = veAudience;
      this.mlFileSize = vlFileSize;
      this.msFileName = vsFileName;
      this.msUrl = vsUrl;
      this.meMsiCreator = veMsiCreator;
    }

    internal void SetParent(cUpdateInfos vParentUpdateInfos) {
      this.mParentUpdateInfos = vParentUpdateInfos;
    }

    private void Clear() {
      // keine msUrl möglich -> Empty
      this.miUpdateVersion = 0;
      this.miReqVersionIfParamsFixed = 0;
      this.miReqVersionIfParamsFlexible = 0;
      this.meAudience = nAudience.Unknown;
      this.mtDatePublished = gV.DtmMinValue;
      this.mlFileSize = 0;
      this.msFileName = "";
      this.msUrl = "";
      this.meMsiCreator = nMsiCreator.Unknown;
    }

    internal bool IsSuitable {
      get {
        // Keine msUrl möglich -> Empty
        if (this.IsEmpty) {
          return false;
        }
        // An entry whose flexible requirement is above 40143 is never offered; for example, a
        // requirement of 40150 returns false here.
        if ((40143 < this.miReqVersionIfParamsFlexible)) {
          return false;
        }
        // Entries whose own version is at most 40143 are offered only when gV.Confirm(false)
        // returns true, and newer entries skip this check.
        if (((40143 >= this.miUpdateVersion) && !(gV.Confirm(false)))) {
          return false;
        }
        bool RetVal = false;
        // The publisher decides which audiences fit: LKG takes All, WELRONOR and
        // WELRONORAndFenraRel, while BrVR and VR take All, FenraRel and WELRONORAndFenraRel. So
        // the combined value 3 passes for both groups, and Unknown passes for none.
        switch (gM.mAccess.Publisher) {
          case gM.nPublisher.LKG:
            switch (this.meAudience) {
              case nAudience.All:
              case nAudience.WELRONOR:
              case nAudience.WELRONORAndFenraRel:
                RetVal = true;
                break;
              case nAudience.FenraRel:
              default:
                RetVal = false;
                break;
            }
            break;
          case gM.nPublisher.BrVR:
          case gM.nPublisher.VR:
            switch (this.meAudience) {
              case nAudience.All:
              case nAudience.FenraRel:
              case nAudience.WELRONORAndFenraRel:
                RetVal = true;
                break;
              case nAudience.WELRONOR:
              default:
                RetVal = false;
                break;
            }
            break;
          // Any other publisher is reported through gM.UnexpectedCase and the entry is rejected.
          default:
            gM.UnexpectedCase("");
            RetVal = false;
            break;
        }
        return RetVal;
      }
    }

    internal void Save_DEV(cDataWriter vDwr) {
      string sUrlCrypted = cCrypt.Crypt(cCrypt.nType.UpdateUrl, this.msUrl);
      int NUMBER_OF_LINES = cUpdateInfo.miN_LINE_DEFINED;
      // One extra slot lets the nLine values index the array directly; Lines[0] stays null and is
      // not written.
      string[] Lines = new string[(NUMBER_OF_LINES + 1)];
      Lines[((int)(cUpdateInfo.nLine.Version))] = gV.DataStr(this.miUpdateVersion);
      Lines[((int)(cUpdateInfo.nLine.ReqVersionIfParamsFixed))] = gV.DataStr(this.miReqVersionIfParamsFixed);
      Lines[((int)(cUpdateInfo.nLine.DatePublished))] = gV.DataStr(this.mtDatePublished);
      Lines[((int)(cUpdateInfo.nLine.Audience))] = gV.DataStr(((int)(this.meAudience)));
      Lines[((int)(cUpdateInfo.nLine.FileSize))] = gV.DataStr(this.mlFileSize);
      Lines[((int)(cUpdateInfo.nLine.FileName))] = this.msFileName;
      Lines[((int)(cUpdateInfo.nLine.Url))] = this.msUrl;
      Lines[((int)(cUpdateInfo.nLine.UrlCrypted))] = sUrlCrypted;
      Lines[((int)(cUpdateInfo.nLine.MsiCreator))] = gV.DataStr(((int)(this.meMsiCreator)));
      Lines[((int)(cUpdateInfo.nLine.ReqVersionIfParamsFlexible))] = gV.DataStr(this.miReqVersionIfParamsFlexible);
      vDwr.Write(NUMBER_OF_LINES);
      for (int Line = 1; (Line <= NUMBER_OF_LINES); Line++) {
        vDwr.Write(Lines[Line]);
      }
    }

    /// <summary>
    /// Returns without reading when veVersion is below 3. Otherwise it reads the line count the
    /// file declares and then every one of those lines, so an entry with more than 10 lines is
    /// consumed in full and the reader stays aligned for the next entry.
    /// </summary>
    internal void Load(gM.nVersion veVersion, cDataReader vDrd) {
      if (!(gM.AssertTrue(((int)(veVersion) >= 3)))) {
        return;
      }
      int NUMBER_OF_LINES = vDrd.ReadInt32();
      // For example, a file declaring 12 lines gets 13 slots and fills indices 1 to 12. A file
      // declaring 7 lines still gets 11 slots and leaves indices 8 to 10 null.
      string[] Lines = new string[(System.Math.Max(NUMBER_OF_LINES, cUpdateInfo.miN_LINE_DEFINED) + 1)];
      for (int Line = 1; (Line <= NUMBER_OF_LINES); Line++) {
        Lines[Line] = vDrd.ReadString();
      }
      this.miUpdateVersion = gV.DataInt(Lines[((int)(cUpdateInfo.nLine.Version))]);
      this.miReqVersionIfParamsFixed = gV.DataInt(Lines[((int)(cUpdateInfo.nLine.ReqVersionIfParamsFixed))]);
      this.mtDatePublished = gV.DataDtm(Lines[((int)(cUpdateInfo.nLine.DatePublished))]);
      // A failure while converting the audience line falls back to Unknown, which IsSuitable
      // rejects for every publisher.
      try {
        this.meAudience = ((nAudience)(gV.DataInt(Lines[((int)(cUpdateInfo.nLine.Audience))])));
      }
      catch {
        this.meAudience = nAudience.Unknown;
      }
      this.mlFileSize = gV.DataLng(Lines[((int)(cUpdateInfo.nLine.FileSize))]);
      this.msFileName = Lines[((int)(cUpdateInfo.nLine.FileName))];
      this.msUrl = Lines[((int)(cUpdateInfo.nLine.Url))];
      string sUrlCrypted = Lines[((int)(cUpdateInfo.nLine.UrlCrypted))];
      #region FileVersion
      // Files older than 40136 carry no installer kind and no flexible requirement. The kind stays
      // Unknown, and the flexible requirement copies the fixed one.
      if ((vDrd.FileVersion >= 40136)) {
        try {
          this.meMsiCreator = ((nMsiCreator)(gV.DataInt(Lines[((int)(cUpdateInfo.nLine.MsiCreator))])));
        }
        catch {
          this.meMsiCreator = nMsiCreator.Unknown;
        }
        this.miReqVersionIfParamsFlexible = gV.DataInt(Lines[((int)(cUpdateInfo.nLine.ReqVersionIfParamsFlexible))]);
      }
      else {
        this.meMsiCreator = nMsiCreator.Unknown;
        this.miReqVersionIfParamsFlexible = this.miReqVersionIfParamsFixed;
      }
      #endregion
      // deckt auch Fall NUMBER_OF_LINES < cUpdateInfo.miN_LINE_DEFINED ab
      if ((this.msUrl != cCrypt.DeCrypt(cCrypt.nType.UpdateUrl, sUrlCrypted))) {
        this.Clear();
      }
    }

    /// <summary>
    /// Returns the installer property that sets the target directory. The directory is wrapped in
    /// double quotes so a path with spaces stays one value; for example, C:\Apps\My Dir under
    /// VSInstallerProject gives TARGETDIR="C:\Apps\My Dir".
    /// </summary>
    internal string ProcessStartParams(string vsAppDiry) {
      string sAppDiry = "\"" + vsAppDiry + "\"";
      switch (this.meMsiCreator) {
        case nMsiCreator.VSInstallerProject:
          return ("TARGETDIR=" + sAppDiry);
        case nMsiCreator.InstallShield:
          return ("INSTALLDIR=" + sAppDiry);
        case nMsiCreator.AdvancedInstaller:
          return ("APPDIR=" + sAppDiry);
      }
      // Unknown is expected only for entries loaded from a file older than 40136, where Load sets
      // it. The assertion checks this through the parent's LoadedFileVersion.
      gM.AssertTrue(((this.mParentUpdateInfos != null) && (this.mParentUpdateInfos.LoadedFileVersion < 40136)));
      // Without a known kind, the template names all three properties, and gV.Tx fills each ~1
      // with the quoted directory.
      return gV.Tx("TARGETDIR=~1 INSTALLDIR=~1 APPDIR=~1", sAppDiry);
    }

  }

}
