/*
 * Runs the import-from-web dialog. It downloads an index of vocabulary files into a temp file and
 * loads it into a cWebDir. Two index arrays sit over that file list: mjSort holds the sort order,
 * and the first miDisplayCount entries of mjDisplay are the visible rows. The expected order is
 * DownloadIndex and WebDirLoadCommon, then CalcGroups or CalcFolders (both reset the arrays), then
 * WebDirSort2, then a WebDirShow2 overload; every public method that takes a display position maps
 * it through mjDisplay. Selected rows become tasks on a cDownloadManager, either as plain data
 * packs or as wiki pages, and wiki indexes are queued one level at a time as folders are checked.
 * OK2 cancels pending work and records which menu step follows, while NewsShow presents the news
 * entries carried in the same index.
 */
using System;
using System.Collections.Generic;

using Vok.Core.Med.Play;
using Vok.Core.Online.Wiki;
using Vok.Core.UI;

namespace Vok.Core.Online {
  public class uImportWeb {
    /// <summary>
    /// Read by the caller after OK2: MenuStep_1 when CmdDownload queued something during this show,
    /// MenuStep_1_4 otherwise.
    /// </summary>
    public enum nResult {
      MenuStep_1,
      MenuStep_1_4
    }
    /// <summary>
    /// Empty and None both mean no criterion and are skipped by WebDirSort2; ByNVoc, ByDateChanged,
    /// ByDpM and ByLoaded are sorted descending there, the others ascending.
    /// </summary>
    public enum nSortCrit {
      Empty = -1,
      None = 0,
      ByFolder,
      ByFile,
      ByNVoc,
      ByDateChanged,
      ByDpM,
      ByLoaded
    }
    public enum nLstFolderChangedResult {
      Cancelled
    }
    /// <summary>
    /// Returned by CmdDownloadLinklessPage; FocusWikiRefs tells the caller no usable wiki entry was
    /// selected.
    /// </summary>
    public enum nDownloadLinklessPageResult {
      NotAllowed,
      FocusWikiRefs,
      Cancelled,
      Started,
    }
    public class cShowArgs {
      internal cShowArgs() {
      }
    }
    private cSession mSession;
    private cUI mUI;
    /// <summary>
    /// Lower bound for NewsShow: used as the cutoff when all news are requested and as the start
    /// value when searching for the newest news date.
    /// </summary>
    public DateTime mtDATE_MIN = gV.CultDtm("1.1.2002");
    public DateTime mtDATE_MAX = gV.CultDtm("31.12.2099");

    /// <summary>
    /// Minimum seconds between web directory refreshes while downloads are still running; see
    /// MayRefreshWebDir.
    /// </summary>
    private const double mdWEB_DIR_REFRESH_RATE_sec = 5.0;
    private const int miDOWNLOAD_MANAGER_BWG_COUNT = 1;

    private cDownload mDownload;
    private cDownloadManager mDownloadManager;
    public cDownloadManager DownloadManager { get { return mDownloadManager; } }

    /// <summary>
    /// Cell text for the loaded column when a file's mbLoaded is set; unloaded files show a single
    /// space.
    /// </summary>
    private const string msLOADED_CAPT = "X";
    /// <summary>
    /// Number of entries WebDirSort2 reads from the criteria array it is given.
    /// </summary>
    public const short miSORT_WEB_COUNT = 2;

    private const string msCHARS = "f2LZOuwTIUFvDrRzijpKX4yHl5Vhq3S98A1PJkcnmogCBtGxeME67daW0sbQNY";
    /// <summary>
    /// Appended to the index URL and to every data-pack URL; CalcSubmitCode resets it.
    /// </summary>
    private string msSubmitCode;

    /// <summary>
    /// Starts as an empty directory so FileCount and the display methods work before any index is
    /// loaded; EndShow puts a fresh one back.
    /// </summary>
    private cWebDir mWebDir = new cWebDir("");
    /// <summary>
    /// Taken from the loaded index's location and prefixed to the relative download and preview
    /// paths of non-wiki files.
    /// </summary>
    private string msMainUrl;

    private nResult meResult;
    public nResult Result { get { return meResult; } }

    /// <summary>
    /// Cleared in PrepareShow, set by CmdDownload, turned into Result by OK2.
    /// </summary>
    private bool mbReturnToStep1;

    /// <summary>
    /// Permutation of indices into mWebDir.mFiles in the current sort order; WebDirSort2 replaces
    /// it and both WebDirShow2 overloads walk it.
    /// </summary>
    private int[] mjSort;
    /// <summary>
    /// Only the first miDisplayCount entries are meaningful: file indices of the visible rows in
    /// sorted order. The array length is the file count when InitDisplay last ran.
    /// </summary>
    private int[] mjDisplay;
    private int miDisplayCount;

    /// <summary>
    /// Fixed at construction from access rights; selects which WebDirShow2 overload may be used and
    /// the column layout of DisplayItem, and mFolders is created only when it is set.
    /// </summary>
    private bool mbWiki;
    private cImportWebFolders mFolders;
    /// <summary>
    /// Selection text produced by cImportWebFolders.Selection and fed back into it on the next
    /// change, so it carries the checked folders from one call to the next.
    /// </summary>
    private string msFolderSelection;
    private cImportWebFolder mTopFolderItem;

    /// <summary>
    /// gV.DtmMinValue means no refresh has happened yet; DisplayIndexOfWebDirHash stamps it.
    /// </summary>
    private DateTime mtLastWebDirRefresh;

    private string msPreviewUrl;


    public uImportWeb(cSession vSession) {
      mSession = vSession;
      mUI = mSession.mUI;
      mbWiki = gM.mAccess.WikiDownload_ShowAny;
      mtLastWebDirRefresh = gV.DtmMinValue;
      // The manager lives for the object's lifetime; PrepareShow initializes it for each show and
      // OK2 deinitializes it.
      mDownloadManager = new cDownloadManager(miDOWNLOAD_MANAGER_BWG_COUNT, null, false, false, 60);
    } // New

    public void New2() {
    } // New2

    /// <summary>
    /// Creates a fresh folder collection for every show in wiki mode, so CalcFolders and Folders
    /// need this to have run first.
    /// </summary>
    public void PrepareShow(cShowArgs vArgs) {
      if (mbWiki) {
        mFolders = new cImportWebFolders();
      }
      mDownloadManager.Initialize(mSession);
      mbReturnToStep1 = false;
    } // PrepareShow

    /// <summary>
    /// Disposes the loaded index; until a new one is loaded, FileCount is zero and no rows can be
    /// shown.
    /// </summary>
    public void EndShow() {
      mWebDir.Dispose();
      mWebDir = new cWebDir("");
    } // EndShow

    public int WebDirFileCount { 
      get { return mWebDir.FileCount; }
    } // WebDirFileCount

    /// <summary>
    /// With the filter option off every file passes. With it on, a file passes only if it is
    /// unloaded or vbFilterNew is false, it changed on or after the filter date, and its audience
    /// matches. Example: vbFilterNew true and a loaded file gives false whatever its date.
    /// </summary>
    private bool WebDirShowCalcShowFile(cWebDirFile vWebDirFile, DateTime vtFilterDate, bool vbFilterNew) {
      bool rbShow = false;
      if (mSession.mShow.ImportWeb_Filter) {
        if ((!vWebDirFile.mbLoaded || (!vbFilterNew)) && vWebDirFile.mtDateChanged.Date >= vtFilterDate) {
          rbShow = vWebDirFile.AudienceMatchesCompilation();
        }
      }
      else {
        rbShow = true;
      }
      return rbShow;
    } // WebDirShowCalcShowFile
    
    public void DownloadWikiRefs() {
      if (mbWiki) {
        Vok.Core.Online.Wiki.cWikiRefs.Download(mSession, true);
      }
    } // DownloadWikiRefs

    /// <summary>
    /// The download target is the shared temp index file read later by WebDirLoadCommon. mDownload
    /// is held in the field while the download runs so CmdStop can cancel it. A negative size means
    /// failure, so a zero-byte result still counts as success.
    /// </summary>
    public bool DownloadIndex() {
      bool rbSuccess;

      mDownload = new cDownload();
      long lFileSizeTotal = mDownload.DownloadFile(cUrl.DownloadIndex(gM.nVersion.V6) + msSubmitCode, 
        WebDirFile(), null, null);
      mDownload.Dispose();
      mDownload = null;
      rbSuccess = lFileSizeTotal >= 0;
      return rbSuccess;
    } // DownloadIndex
        
    /// <summary>
    /// Builds one message from several resource strings; gV.Tx replaces the ~1 placeholder with the
    /// developer main URL.
    /// </summary>
    public string DownloadIndexErrorMsg {
      get {
        return mUI.Res(1997, "Das Verzeichnis{{directory}} der im Internet verfügbaren V+dateien konnte nicht " +
          "aus dem Internet geladen werden.") + "\r\n\r\n" +
          mUI.Res(8294, "Bitte überprüfen Sie den Internetzugang und ggf. die Einstellungen der Firewall, um " +
          "dem+V+trainer den Zugriff auf das Internet zu erlauben.") + " " + 
          mUI.Res(8295, "Rufen Sie die Download-Funktion anschließend bitte erneut auf.") + 
          "\r\n\r\n" + gV.Tx(mUI.Res(1999, "Statt die Funktion 'V+dateien aus dem Internet laden' zu verwenden, " +
          "können Sie uns auch direkt unter der Adresse ~1 im Internet besuchen und von dort aus V+dateien " +
          "herunterladen."), new string[] {cUrl.DeveloperMain });
      }
    } // DownloadIndexErrorMsg

    /// <summary>
    /// Cancels both the single index download and the manager's queue, but unlike OK2 leaves the
    /// manager initialized.
    /// </summary>
    public void CmdStop() {
      if (mDownload != null) {
        mDownload.Cancel();
      }
      if (mDownloadManager != null) {
        mDownloadManager.Cancel();
      }
    }

    /// <summary>
    /// Shows a message box when the temp index is missing and returns false when loading fails. Any
    /// exception is reported and also ends in false; msMainUrl is updated only on success.
    /// </summary>
    public bool WebDirLoadCommon() {
      try {
        if (!gIO.FileExists(WebDirFile())) {
          mUI.MsgBoxWithProgramTitle(mUI.Res(2000, "Das Verzeichnis{{directory}} der im Internet verfügbaren " +
            "V+dateien konnte nicht geöffnet werden!"), cOS.MessageBoxButtons.OK, 
            cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
          return false;
        }
        if (!mWebDir.Load(gM.nVersion.V6, WebDirFile(), mUI)) {
          return false;
        }
        msMainUrl = mWebDir.msLocation;
        return true;
      }
      catch (Exception e) {
        gM.ErrorMsg(this.mSession, gM.nErrorLevel.High, e, WebDirFile(), "");
        return false;
      }
    }

    /// <summary>
    /// Resets to identity order with every file visible. It must run whenever mWebDir's file count
    /// changes, because both arrays are sized to it. Example: 3 files gives mjSort = mjDisplay =
    /// {0,1,2} and miDisplayCount 3.
    /// </summary>
    private void InitDisplay() {
      mjDisplay = new int[mWebDir.FileCount];
      mjSort = new int[mWebDir.FileCount];
      for (int j = 0; j < mWebDir.FileCount; j++) {
        mjSort[j] = j;
        mjDisplay[j] = j;
      }
      miDisplayCount = mWebDir.FileCount;
    } 

    /// <summary>
    /// Resets the sort and display arrays, then collects the msGroup of every file into a
    /// cSortedStringArray and returns its contents for the group list of non-wiki mode.
    /// </summary>
    public string[] CalcGroups() {
      cSortedStringArray gSSA = new cSortedStringArray(true);

      InitDisplay();
      foreach (cWebDirFile wDF in mWebDir.mFiles) {
        gSSA.Add(wDF.msGroup, false);
      }
      return gSSA.ToStringArray();
    } // CalcGroups

    /// <summary>
    /// Refreshes the stored folder selection, registers the target group and folder of every
    /// indexed file, then walks each wiki ref's downloaded index levels 1 to 3. Along the way it
    /// adds groups and folders and appends the level-3 files to mWebDir. It requires mFolders, so
    /// it needs wiki mode and a prior PrepareShow.
    /// </summary>
    public cImportWebFolders CalcFolders(List<cWikiRef> vWikiRefs, cCheckedList<cImportWebFolder> vFolders) {
      cImportWebFolders.cFolderSelection lSelection = cImportWebFolders.Selection(msFolderSelection, vFolders);
      msFolderSelection = lSelection.msFolders;
      mTopFolderItem = lSelection.mTopItem;

      try {
        foreach (cWebDirFile lFile in mWebDir.mFiles) {
          mFolders.Add(lFile.mTargetGroup, lFile.msFolder, mUI);
        }

        // With no wiki refs it returns here, without calling InitDisplay.
        if (vWikiRefs == null) {
          return mFolders;
        }

        // Refs of type CreateNew are skipped, and index levels not downloaded yet (null) add
        // nothing, so a later call picks up levels that have arrived since.
        foreach (cWikiRef lWikiRef in vWikiRefs) {
          if (lWikiRef.meType != cWikiRef.nType.CreateNew) {
            cWikiIndex1 lIndex1 = lWikiRef.mIndex1;
            if (lIndex1 != null) {
              foreach (cWikiIndex1Item lIndex1Item in lIndex1.Items) {
                mFolders.Add(lIndex1Item.TargetGroup, mUI);
                cWikiIndex2 lIndex2 = lIndex1Item.mIndex2;
                if (lIndex2 != null) {
                  foreach (cWikiIndex2Item lIndex2Item in lIndex2.Items) {
                    mFolders.Add(lIndex1Item.TargetGroup, lIndex2Item.msFolder, mUI);
                    cWikiIndex3 lIndex3 = lIndex2Item.mIndex3;
                    if (lIndex3 != null) {
                      foreach (cWebDirFile lIndex3Item in lIndex3.Items) {
                        // Level-3 entries are completed here: the folder comes from their level-3
                        // index, the preview is an absolute wiki page URL, and the target name is
                        // the file base combined with the ref plus the current version suffix.
                        lIndex3Item.msFolder = lIndex3.msFolder;
                        lIndex3Item.meAudience = cWebDir.nAudience.WELRONORAndTheo;
                        lIndex3Item.msUrlPreview = lWikiRef.PageUrl(lIndex3Item.msUrlDownload);
                        lIndex3Item.mWikiRef = lWikiRef;
                        lIndex3Item.msNewFile = cWiki.VFFileBaseWithWikiRef(lIndex3Item.msFile, lWikiRef) + 
                          gM.msSUFFIX_VT(gM.nVersion.V6);
                        mWebDir.AddFile(lIndex3Item);
                      }
                    }
                  }
                }
              }
            }
          }
        }

        // The file count has grown, so the arrays are rebuilt; this also discards any earlier sort
        // order.
        InitDisplay();
      }
      catch (Exception e) {
        // On an error the folders built so far are still returned.
        gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", "");
      }
      return mFolders;
    }

    /// <summary>
    /// Builds up to two criteria. With the sort option on, the non-empty entries of veSortWebCrits
    /// are taken in order and compacted; with it off, or when none are valid, the order is folder
    /// then file, both ascending. Example: {Empty, ByNVoc} gives one criterion, ByNVoc descending.
    /// Only mjSort changes, so a WebDirShow2 call must follow to show the new order.
    /// </summary>
    public void WebDirSort2(nSortCrit[] veSortWebCrits) {
      const int miSORT_WEB_COUNT = 2;
      nSortCrit[] lSortCrit = new nSortCrit[miSORT_WEB_COUNT];
      bool[] lbSortCritDesc = new bool[miSORT_WEB_COUNT];
      // With no files, mjSort is left as it is.
      if (mWebDir.FileCount == 0) {
        return;
      }
      int lSortCritCount = 0;
      if (mSession.mShow.ImportWeb_Sort) {
        for (int lSortCritIndex = 0; lSortCritIndex < miSORT_WEB_COUNT; lSortCritIndex++) {
          if (veSortWebCrits[lSortCritIndex] != nSortCrit.Empty && veSortWebCrits[lSortCritIndex] != nSortCrit.None) {
            lSortCrit[lSortCritCount] = veSortWebCrits[lSortCritIndex];
            switch (lSortCrit[lSortCritCount]) {
              case nSortCrit.ByNVoc:
              case nSortCrit.ByDateChanged:
              case nSortCrit.ByDpM:
              case nSortCrit.ByLoaded:
                lbSortCritDesc[lSortCritCount] = true;
                break;
              default:
                lbSortCritDesc[lSortCritCount] = false;
                break;
            }
            lSortCritCount++;
          }
        }
      }
      else {
        lSortCritCount = miSORT_WEB_COUNT; 
        lSortCrit[0] = nSortCrit.ByFolder;
        lbSortCritDesc[0] = false;
        lSortCrit[1] = nSortCrit.ByFile;
        lbSortCritDesc[1] = false;
      }
      if (lSortCritCount == 0) {
        // default
        lSortCrit[0] = nSortCrit.ByFolder;
        lbSortCritDesc[0] = false;
        lSortCrit[1] = nSortCrit.ByFile;
        lbSortCritDesc[1] = false;
        lSortCritCount = miSORT_WEB_COUNT;
      }
      // The returned index array replaces mjSort; mWebDir.mFiles itself is not reordered.
      mjSort = cSort<cWebDirFile>.Sort(mjSort, 0, mWebDir.mFiles, 
        new cCompareByCrit(lSortCrit, lbSortCritDesc, lSortCritCount), 
        true, null, 0, 100);
    } // WebDirSort2

    /// <summary>
    /// Compares two files criterion by criterion, and the first non-zero result decides. A
    /// descending criterion negates its result before that check.
    /// </summary>
    private class cCompareByCrit : IComparer<cWebDirFile> {
      internal nSortCrit[] meSortCrit;
      internal bool[] mbSortCritDesc;
      internal int miSortCritCount;

      internal cCompareByCrit(nSortCrit[] veSortCrit, bool[] vbSortCritDesc, int viSortCritCount) {
        meSortCrit = veSortCrit;
        mbSortCritDesc = vbSortCritDesc;
        miSortCritCount = viSortCritCount;
      }

      /// <summary>
      /// Folder and file names compare case-insensitively with the invariant culture. A criterion
      /// not handled below leaves the score at 0, because any earlier non-zero score has already
      /// ended the loop, so it never decides. Example: folder and file criteria, with folders "abc"
      /// and "ABC", fall through to the file names.
      /// </summary>
      public int Compare(cWebDirFile x, cWebDirFile y) {
        int criterionScore = 0;
        for (int sortCritIndex = 0; sortCritIndex < miSortCritCount; sortCritIndex++) {
          nSortCrit lSortCrit = meSortCrit[sortCritIndex];
          if (lSortCrit == nSortCrit.ByFolder) {
            criterionScore = String.Compare(x.msFolder, y.msFolder, StringComparison.InvariantCultureIgnoreCase);
          } else if (lSortCrit == nSortCrit.ByFile) {
            criterionScore = String.Compare(x.msFile, y.msFile, StringComparison.InvariantCultureIgnoreCase);
          } else if (lSortCrit == nSortCrit.ByNVoc) {
            criterionScore = gV.NumComp(x.miVocCount, y.miVocCount);
          } else if (lSortCrit == nSortCrit.ByDateChanged) {
            criterionScore = gV.NumComp(x.mtDateChanged, y.mtDateChanged);
          } else if (lSortCrit == nSortCrit.ByDpM) {
            criterionScore = gV.NumComp(x.mfDpM, y.mfDpM);
          } else if (lSortCrit == nSortCrit.ByLoaded) {
            criterionScore = gV.NumComp(x.mbLoaded, y.mbLoaded);
          }
          if (mbSortCritDesc[sortCritIndex]) {
            criterionScore = -criterionScore;
          }
          if (criterionScore != 0)  {
            break;
          }
        }
        return criterionScore;
      }
    } // cCompareByCrit

    /// <summary>
    /// Wiki-mode filter. It first queues the next wiki index downloads for the checked folders,
    /// then walks the files in mjSort order. A file stays if its folder is active, and with the
    /// filter option on it must also pass the wiki checks below and WebDirShowCalcShowFile. It
    /// rewrites the visible prefix of mjDisplay and returns the row count.
    /// </summary>
    public int WebDirShow2(bool vbFilterDate, DateTime vtDate, bool vbFilterNew, bool vbVokabelnDe, 
      List<cWikiRef> vCheckedWikiRefs, cCheckedList<cImportWebFolder> vFolders) {
        
      gM.AssertTrue(mbWiki);
      try {
        // The date limit applies only when both the filter option and vbFilterDate are on;
        // otherwise the minimum date lets every file through.
        DateTime ltFilterDate = mSession.mShow.ImportWeb_Filter && vbFilterDate ? vtDate : gV.DtmMinValue;

        if (mSession.mWikiRefs != null && vCheckedWikiRefs != null) {
          AddWikiDownloadTasks(vCheckedWikiRefs, vFolders);
        }
        cSortedStringArray lActiveFolders = cImportWebFolders.ActiveFolders(vFolders);

        miDisplayCount = 0;
        for (int jSort = 0; jSort < mWebDir.FileCount; jSort++) {
          int jWebDirFile = mjSort[jSort];
          cWebDirFile lWebDirFile = mWebDir.mFiles[jWebDirFile];

          bool lbWebDirShowFile = false;
          lbWebDirShowFile = cImportWebFolders.FileVisible(lActiveFolders, lWebDirFile);

          if (lbWebDirShowFile && mSession.mShow.ImportWeb_Filter) {
            // Files from the plain index show only when vbVokabelnDe is set; wiki files show only
            // when their ref is in vCheckedWikiRefs, and no ref check happens when that list is
            // null.
            if (lWebDirFile.mWikiRef == null) {
              if (!vbVokabelnDe) {
                lbWebDirShowFile = false;
              }
            }
            else if (vCheckedWikiRefs != null) {
              if (!vCheckedWikiRefs.Contains(lWebDirFile.mWikiRef)) {
                lbWebDirShowFile = false;
              }
            }
          }

          if (lbWebDirShowFile && WebDirShowCalcShowFile(lWebDirFile, ltFilterDate, vbFilterNew)) {
            mjDisplay[miDisplayCount] = jWebDirFile;
            miDisplayCount++;
          }
        }
        if (lActiveFolders != null) {
          lActiveFolders.Dispose();
        }
      }
      catch (Exception e) {
        // After an error the list is emptied rather than left half rebuilt.
        miDisplayCount = 0;
        gM.ErrorMsgDev(e, "", "");
      }
      return miDisplayCount;
    } // WebDirShow2
    

    /// <summary>
    /// Non-wiki filter: in sorted order, a file is visible when its group is in vCheckedGroups and
    /// it passes WebDirShowCalcShowFile. A null vCheckedGroups throws inside the try and yields 0
    /// rows.
    /// </summary>
    public int WebDirShow2(bool vbFilterDate, DateTime vtDate, bool vbFilterNew, List<string> vCheckedGroups) {
      gM.AssertFalse(mbWiki);
      try {
        DateTime ltFilterDate = mSession.mShow.ImportWeb_Filter && vbFilterDate ? vtDate : gV.DtmMinValue;

        miDisplayCount = 0;
        for (int jSort = 0; jSort < mWebDir.FileCount; jSort++) {
          int jWebDirFile = mjSort[jSort];
          cWebDirFile lWebDirFile = mWebDir.mFiles[jWebDirFile];

          if (vCheckedGroups.Contains(lWebDirFile.msGroup) && WebDirShowCalcShowFile(lWebDirFile, ltFilterDate, vbFilterNew)) {
            mjDisplay[miDisplayCount] = jWebDirFile;
            miDisplayCount++;
          }
        }
      }
      catch (Exception e) {
        miDisplayCount = 0;
        gM.ErrorMsgDev(e, "", "");
      }
      return miDisplayCount;
    } // WebDirShow2

    /// <summary>
    /// Shared temp path for the index: DownloadIndex writes it and WebDirLoadCommon reads it. The
    /// overload below with a display position is unrelated.
    /// </summary>
    private string WebDirFile() {
      return gIO.PthCombine(mSession.mUser.TempDiry, "DownloadIndex.tmp");
    }

    /// <summary>
    /// Every data pack is passed this same compressed temp path.
    /// </summary>
    private string WebFileCompressedTemp() {
      return gIO.PthCombine(mSession.mUser.TempDiry, "DownloadComp.tmp");
    }

    /// <summary>
    /// Sets mbLoaded on files already present locally; the new-only filter and the loaded column
    /// depend on it, so it belongs before WebDirShow2.
    /// </summary>
    public void FindLoadedWebDirFiles2() {
      mWebDir.CalcLoaded(gM.mInstallInfo, mSession.mUser);
    } // FindLoadedWebDirFiles2

    /// <summary>
    /// Read-only totals produced by WebDirStat; IsSelection echoes the vbOnlySelection argument.
    /// </summary>
    public class cStat {
      public bool IsSelection { get; private set; }
      public int FolderCount  { get; private set; }
      public int FileCount    { get; private set; }
      public int VocCount     { get; private set; }
      public long CompressedBytesCount { get; private set; }

      internal cStat(bool vbIsSelection, int viFolderCount, int viFileCount, int viVocCount, long vlCompressedBytesCount) {
        IsSelection = vbIsSelection;
        FolderCount = viFolderCount;
        FileCount = viFileCount;
        VocCount = viVocCount;
        CompressedBytesCount = vlCompressedBytesCount;
      }
    }

    /// <summary>
    /// Sums the visible rows, or, when vbOnlySelection is true and vDisplayIndices is given, only
    /// the rows whose display position is in that list. A folder is counted only when Add returns
    /// true for its name. Example: rows in folders A, A, B with 10, 20 and 5 vocabularies give 2
    /// folders, 3 files and 35.
    /// </summary>
    public cStat WebDirStat(bool vbOnlySelection, List<int> vDisplayIndices = null) {
      int liFolderCount = 0;
      int liFileCount = 0;
      int liVocCount = 0;
      long llCompressedBytesCount = 0;

      cSortedStringArray lFolders = new cSortedStringArray(true);
      for (int jDisplay = 0; jDisplay < miDisplayCount; jDisplay++) {
        if (!vbOnlySelection || vDisplayIndices == null || vDisplayIndices.Contains(jDisplay)) {
          int jWebDirFile = mjDisplay[jDisplay];
          cWebDirFile lWebDirFile = mWebDir.mFiles[jWebDirFile];
          if (lFolders.Add(lWebDirFile.msFolder, false)) {
            liFolderCount++;
          }
          liFileCount++;
          liVocCount = liVocCount + lWebDirFile.miVocCount;
          llCompressedBytesCount += lWebDirFile.mlSizeCompr;
        }
      }
      lFolders.Dispose();
      return new cStat(vbOnlySelection, liFolderCount, liFileCount, liVocCount, llCompressedBytesCount);
    }


    /// <summary>
    /// Viewing the V-trainer news.
    /// </summary>
    /// <param name="vbSinceLastNewsDate"> If true, only new entries are displayed.</param> 
    /// <param name="vbShowMsgIfNone"> If a message window is shown if no new entries exist.</param> 
    public void NewsShow(bool vbSinceLastNewsDate, bool vbShowMsgIfNone) {
      try {
        System.Text.StringBuilder lMsg = new System.Text.StringBuilder();
        DateTime ltNewsDate = DateTime.MinValue; 
        if (vbSinceLastNewsDate) {
          // The stored date of the last news view is the cutoff; entries on that date are shown
          // again, since the test below is >=.
          ltNewsDate = mSession.mWinOpt.mImportWeb.mtNewsDate;
        }
        else {
          ltNewsDate = mtDATE_MIN;
        }
        // Newest date among audience-matching news, including entries older than the cutoff; it
        // fills the no-news message.
        DateTime ltNewsDateMaxCur = mtDATE_MIN;
        if (mWebDir.NewsCount > 0) {
          // Walks the news list from the last index to the first, so the text follows reverse list
          // order.
          for (int iCurNews = mWebDir.NewsCount - 1; iCurNews >= 0; iCurNews--) {
            cWebDirNews lNews = mWebDir.mNews[iCurNews];
            if (lNews.AudienceMatchesCompilation()) {
              ltNewsDateMaxCur = gV.MaxDtm(ltNewsDateMaxCur, lNews.mtDate);
              if (lNews.mtDate >= ltNewsDate) {
                string lsNewsHeadline = gV.Tx(mUI.Res(2007, "Nachricht vom ~1"), new string[] {gV.CultStr(lNews.mtDate, false)});
                // Underline length is 1.6 times the headline length, rounded by Convert.ToInt32; a
                // 20-character headline gets 32 dashes.
                lsNewsHeadline = lsNewsHeadline + "\r\n" + new string('-', Convert.ToInt32(lsNewsHeadline.Length * 1.6)) + "\r\n"; 
                if (lMsg.Length > 0) {
                  lMsg.Append("\r\n\r\n\r\n");
                }
                // The length check counts the separator already appended. Once the limit would be
                // passed, "[...]" is added and all remaining entries are skipped.
                if (lMsg.Length + lsNewsHeadline.Length + lNews.msMsg.Length > 32000) {
                  // Windows forms text boxes are limited to about 32k
                  lMsg.Append("[...]\r\n\r\n");
                  break;
                }
                lMsg.Append(lsNewsHeadline + lNews.msMsg);
              }
            }
          }
        }
        if (lMsg.Length == 0) {
          if (vbShowMsgIfNone) {
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(2008, "Seit dem ~1 liegen keine neuen Nachrichten vor!"),
              new string[] {gV.CultStr(ltNewsDateMaxCur, false)}), cOS.MessageBoxButtons.OK, 
              cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
          }
        }
        else {
          string lsMediaTextTop; 
          // The since-last-call heading is used only when a stored date later than the minimum
          // exists; otherwise the generic title is used.
          if (vbSinceLastNewsDate && ltNewsDate > mtDATE_MIN) {
            lsMediaTextTop = gV.Tx(mUI.Res(2009, "V+trainer-Nachrichten seit dem letzten Aufruf am ~1:"),
              new string[] {gV.CultStr(ltNewsDate, false)});
          }
          else {
            lsMediaTextTop = mUI.Res(2010, "V+trainer-Nachrichten");
          }
          lsMediaTextTop = lsMediaTextTop + "\r\n" + mUI.Res(2011, "(aktuellste Nachricht zuerst)");
          string lsMediaCaption = mUI.Res(2012, "V+trainer-News");
          mSession.W.ShowWMedShow(new uMedShow.cShowArgsText(lsMediaTextTop + "\r\n\r\n" + lMsg.ToString(), 
            lsMediaCaption, gV.nTriState.True, true, 0, 0, null));
        }
      }
      catch (Exception e) {
        gM.ErrorMsgDev(e, "", "");
      }
    } // NewsShow

    public void CalcSubmitCode(bool vbOnlyID, bool vbSubmitAllowed) {
      msSubmitCode = "";
      if (gV.Confirm(true)) {
        return;
      }
      if (!vbSubmitAllowed) {
        return;
      }
      msSubmitCode = "";
    } // CalcSubmitCode

    private void AddLong_UNUSED(int viILong) {
      if (viILong < 0) {
        viILong = 0;
      }
      string lsS = "";
      do {
        int liRem = viILong % 31;
        viILong = viILong / 31;
        if (gV.StrHasContent(lsS)) {
          liRem = liRem + 31;
        }
        lsS = msCHARS[liRem].ToString() + lsS;
      } while (viILong != 0);
      msSubmitCode += lsS;
    } // AddLong_UNUSED

    /// <summary>
    /// Cancels any running download, shuts down the manager and releases the wiki level-1 indexes.
    /// It then lets pending UI events run before setting Result; PrepareShow must initialize the
    /// manager again before it is reused.
    /// </summary>
    public void OK2() {
      if (mDownload != null) {
        mDownload.Cancel();
      }
      if (mDownloadManager != null) {
        mDownloadManager.Cancel();
        mDownloadManager.Deinitialize();
      }
      if (mSession.mWikiRefs != null) {
        mSession.mWikiRefs.DisposeIndex1();
      }
      gM.OS.DoEvents(cOS.nDoEventsReason.CancelRunningProgress);
      meResult = mbReturnToStep1 ? nResult.MenuStep_1 : nResult.MenuStep_1_4;
    } // OK2

    public void TxtFileInfo_TextChanged() {
      // nothing to do
    }

    /// <summary>
    /// Returns the cells of one visible row, or null for a position outside 0..miDisplayCount-1.
    /// Wiki mode yields 8 cells (adding language and source), otherwise 6.
    /// </summary>
    public string[] DisplayItem(int vjDisplay) {
      int jWebDirFile;
      cWebDirFile lFile;
      string lsIsoLang;
      string lsWebDirFile;
      string lsFolder;
      string lsCalrozoCount;
      string lsWebDirFileDate;
      string lsWWeb;
      string lsDpM;
      string lsLoaded;

      if (vjDisplay < 0 || vjDisplay >= miDisplayCount) {
        return null;
      }
      jWebDirFile = mjDisplay[vjDisplay];
      lFile = mWebDir.mFiles[jWebDirFile];

      lsIsoLang = lFile.mTargetGroup.IsoLang.Code(true).ToUpper();
      lsFolder = lFile.msFolder;
      lsWebDirFile = gM.NoSuffixVTCur(lFile.msFile);
      lsCalrozoCount = gV.CultStr(lFile.miVocCount, true);
      lsWebDirFileDate = gV.CultStr(lFile.mtDateChanged.Date, false);
      // Files from the plain index show the download root host as their source; wiki files show
      // their ref's caption.
      lsWWeb = lFile.mWikiRef == null ? DownloadRootCaption(true) : lFile.mWikiRef.msCaption;
      // A value above 1,000,000, below 0, or a wiki file's 0 is shown as the upper-cased "new"
      // text. Otherwise the value is rounded to an integer: 1234.6 shows as 1235 in culture
      // format.
      if (lFile.mfDpM > 1000000 || lFile.mfDpM < 0 ||
          (lFile.mWikiRef != null && lFile.mfDpM == 0)) {
        lsDpM = mUI.Res(2006, "Neu").ToUpper() + "  ";
      } else {
        lsDpM = gV.CultStr(Convert.ToInt32(lFile.mfDpM), true);
      }
      lsLoaded = lFile.mbLoaded ? msLOADED_CAPT : " ";

      if (mbWiki) {
        return new string[] { lsIsoLang, lsFolder, lsWebDirFile, lsCalrozoCount, lsWebDirFileDate, lsWWeb, lsDpM, lsLoaded };
      } else {
        return new string[] { lsFolder, lsWebDirFile, lsCalrozoCount, lsWebDirFileDate, lsDpM, lsLoaded };
      }
    }

    /// <summary>
    /// Stores the selection recomputed from the checked list and returns true only when the
    /// selected item is a target-group header.
    /// </summary>
    public bool LstFolder_SelectedValueChanged(cCheckedList<cImportWebFolder> vLstFolderCheckedList, 
      cImportWebFolder vSelectedFolder) {
      cImportWebFolders.cFolderSelection lSelection = cImportWebFolders.Selection(msFolderSelection, vLstFolderCheckedList);
      msFolderSelection = lSelection.msFolders;
      mTopFolderItem = lSelection.mTopItem;
      return vSelectedFolder != null && vSelectedFolder.IsTargetGroupHeader;
    }

    /// <summary>
    /// Advances the download manager one step and returns its status text; a missing manager is
    /// reported and yields an empty string.
    /// </summary>
    public string TmrDownloadManager_Tick() {
      if (mDownloadManager == null) {
        gM.UnexpectedCase("");
        return "";
      }
      mDownloadManager.Tick();
      return mDownloadManager.Status;
    }

    /// <summary>
    /// True when downloads are done, when no refresh has happened, or when more than 5 seconds have
    /// passed since the last one. Example: downloads running and the last refresh 3 seconds ago
    /// gives false.
    /// </summary>
    public bool MayRefreshWebDir {
      get { return this.mDownloadManager.Done || 
            mtLastWebDirRefresh == gV.DtmMinValue || DateTime.Now.Subtract(mtLastWebDirRefresh).TotalSeconds > mdWEB_DIR_REFRESH_RATE_sec;
      }
    }

    /// <summary>
    /// The hash lets a caller find the same file again after re-sorting or re-filtering; an
    /// out-of-range position returns 0.
    /// </summary>
    public long WebDirFileHash(int vjDisplay) {
      long WebDirFileHash_Result;
      if (vjDisplay >= 0 && vjDisplay < miDisplayCount) {
        WebDirFileHash_Result = mWebDir.mFiles[mjDisplay[vjDisplay]].HashCode;
      }
      else {
        WebDirFileHash_Result = 0;
      }
      return WebDirFileHash_Result;
    }

    /// <summary>
    /// Also counts as a refresh for MayRefreshWebDir; returns -1 when no visible row has the hash.
    /// </summary>
    public int DisplayIndexOfWebDirHash(long vlWebDirFileHash) {
      mtLastWebDirRefresh = DateTime.Now;
      for (int lDisplayIndex = 0; lDisplayIndex < miDisplayCount; lDisplayIndex++) {
        if (mWebDir.mFiles[mjDisplay[lDisplayIndex]].HashCode == vlWebDirFileHash) {
          return lDisplayIndex;
        }
      }
      return -1;
    }

    /// <summary>
    /// For each checked folder and each non-CreateNew ref, queues only the next missing index
    /// level. Level 1 is queued if the ref is not yet queued; then level 2 for the folder's target
    /// group; then level 3 for the folder when it is not a group header. A queued level whose index
    /// has not arrived adds nothing, so repeated calls move one level deeper as downloads finish.
    /// </summary>
    public void AddWikiDownloadTasks(List<cWikiRef> vCheckedWikiRefs, cCheckedList<cImportWebFolder> vFolders) {
      foreach (cCheckedListItem<cImportWebFolder> listItem in vFolders.Items) {
        if (listItem.Checked) {
          cImportWebFolder lFolder = listItem.Item;
          foreach (cWikiRef lWikiRef in vCheckedWikiRefs) {
            if (lWikiRef.meType != cWikiRef.nType.CreateNew) {
              if (!lWikiRef.mbAddedToDownloadManager) {
                mDownloadManager.AddWikiIndex1(lWikiRef, 0L);
              } else if (lWikiRef.mIndex1 != null) {
                cWikiIndex1Item lIndex1Item = lWikiRef.mIndex1.Item( lFolder.mTargetGroup);
                if (lIndex1Item!= null) {
                  if (!lIndex1Item.mbAddedToDownloadManager) {
                    mDownloadManager.AddWikiIndex2(lWikiRef, lIndex1Item, 0L);
                  } else if (lIndex1Item.mIndex2 != null && !lFolder.IsTargetGroupHeader) {
                    cWikiIndex2Item lIndex2Item = lIndex1Item.mIndex2.Item( false, lFolder.msFolder);
                    if (lIndex2Item != null) {
                      if (!lIndex2Item.mbAddedToDownloadManager) {
                        mDownloadManager.AddWikiIndex3(lWikiRef, lIndex2Item, 0L);
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    } // AddWikiDownloadTasks

    /// <summary>
    /// Opens whatever URL SetPreviewUrl stored last.
    /// </summary>
    public void CmdPreview() {
      cUrl.Show(msPreviewUrl);
    }

    /// <summary>
    /// Checks access and requires at least one selected display position. Plain files are queued as
    /// data packs once per URL. Wiki files are checked for permission, required version and
    /// availability, and any refusal becomes a message instead of a task. All messages are shown
    /// together, and the directory-changed call and return-to-step-1 flag still happen even if
    /// every item was refused.
    /// </summary>
    public bool CmdDownload(bool vbSubmitAllowed, bool vbPrivate, List<int> vSelectedIndices) {
      string lsLocation;
      cSortedStringArray lvMsgs;
      cWikiRef lWikiRef;

      if (!gM.mAccess.ImportWeb_Allow(true, mUI)) {
        return false;
      }
      if (vSelectedIndices == null || vSelectedIndices.Count == 0) {
        mUI.MsgBoxWithProgramTitle(mUI.Res(1994, "Bitte markieren Sie eine oder mehrere Dateien in der Tabelle!"),
          cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
        return false;
      }

      lvMsgs = new cSortedStringArray(false);
      foreach (int jSelected in vSelectedIndices) {
        // Private downloads go to the user's vocabulary folder, the others to the common one.
        lsLocation = vbPrivate ? mSession.mUser.msDiryVoc : gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc);
        cWebDirFile lWebDirFile = mWebDir.mFiles[mjDisplay[jSelected]];
        lWikiRef = lWebDirFile.mWikiRef;
        if (lWikiRef == null) {
          // without wiki:
          CalcSubmitCode(true, vbSubmitAllowed);
          // The full URL is main URL plus relative path plus submit code; ContainsVFDataPack keeps
          // a second click from queuing the same URL again.
          string lsURL = msMainUrl + lWebDirFile.msUrlDownload + msSubmitCode;
          if (!mDownloadManager.ContainsVFDataPack(lsURL)) {
            string lLocalAudience = gV.Tx("~1 - ~2", new string[] { lWebDirFile.msFolder, lWebDirFile.msFile });
            mDownloadManager.AddVFDataPack(lsURL, WebFileCompressedTemp(), lsLocation, 
              lLocalAudience, lWebDirFile.mlSizeCompr);
          }
        }
        else {
          if (!mDownloadManager.ContainsWikiVF(lWikiRef, lWebDirFile)) {
            if (lWikiRef.meType == cWikiRef.nType.Official && !gM.mAccess.WikiDownload_AllowOfficial) {
              lvMsgs.Add(lWikiRef.MsgDownloadNotAllowed(mUI), false);
            } else if (lWikiRef.meType != cWikiRef.nType.Official && !gM.mAccess.WikiDownload_AllowOwn) {
              lvMsgs.Add(lWikiRef.MsgDownloadNotAllowed(mUI), false);
            } else if (lWikiRef.miReqVersionDownload > gM.miCUR_VERSION) {
              lvMsgs.Add(lWikiRef.MsgUpdateRequiredForDownload(mUI), false);
            } else if (lWikiRef.mbIsDown) {
              lvMsgs.Add(lWikiRef.MsgIsDown, false);
            } else {
              if (lWikiRef.mbLoginRequiredForRead) {
                gM.UnexpectedCase("");
              }
              mDownloadManager.AddWikiVF(lWebDirFile.mWikiRef, lWebDirFile, lsLocation, lWebDirFile.mlSizeCompr);
            }
          }
        }
      }
      if (lvMsgs.ItemCount > 0) {
        mUI.MsgBoxWithProgramTitle(lvMsgs.ToText("\r\n\r\n", false), cOS.MessageBoxButtons.OK, 
          cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      }
      mSession.DirChanged(false);
      mbReturnToStep1 = true;
      return true;
    }  

    /// <summary>
    /// True when there is no manager or its queue has finished.
    /// </summary>
    public bool IsDownloadManagerDone {
      get {
        return mDownloadManager == null || mDownloadManager.Done;
      }
    } // IsDownloadManagerDone

    public static string DownloadRootCaption(bool vbRemoveWWW) {
      string rs = cUrl.DownloadRoot;
      rs = cUrl.NoHttp(rs);
      rs = gV.NoSuffixB(rs, "/");
      if (vbRemoveWWW) {
        rs = gV.NoPrefixT(rs, "www.");
      }
      return rs;
    } // DownloadRootCaption

    /// <summary>
    /// Asks for a wiki page name and queues that page directly, without going through the index
    /// levels. An empty or cancelled input returns Cancelled. The built cWebDirFile is not added to
    /// mWebDir, so it never appears in the list.
    /// </summary>
    public nDownloadLinklessPageResult CmdDownloadLinklessPage(cWikiRef vWikiRef, bool vbPrivate) {
      if (gV.Confirm(true)) {
        return nDownloadLinklessPageResult.NotAllowed;
      }
      if (vWikiRef == null || vWikiRef.meType == cWikiRef.nType.CreateNew) {
        cUI.MsgBoxNoTitle(cUI.NoRes("Bitte markieren Sie einen Eintrag in der Wiki-Liste!"), cOS.MessageBoxIcon.None);
        return nDownloadLinklessPageResult.FocusWikiRefs;
      }
      string lsNewPageWikiInternalUrl = 
        gM.OS.InputBox(gV.Tx(cUI.NoRes("Name der Wiki-Seite im Wiki '~1':"), new string[] {vWikiRef.msCaption}), 
        cUI.NoRes("Wiki-Seite ohne Index-Verweise downloaden"), "", -1, -1);
      if (String.IsNullOrEmpty(lsNewPageWikiInternalUrl)) {
        return nDownloadLinklessPageResult.Cancelled; // cancelled
      }  
      cWikiPageNames lNames = new cWikiPageNames(lsNewPageWikiInternalUrl);
      cWebDirFile lFile = new cWebDirFile();
      lFile.msUrlDownload = lsNewPageWikiInternalUrl;
      lFile.msUrlPreview = vWikiRef.PageUrl(lsNewPageWikiInternalUrl);
      lFile.msFolder = lNames.VFFolder;
      lFile.msFile = lNames.VFFileBase;
      lFile.meAudience = cWebDir.nAudience.WELRONORAndTheo;
      lFile.msNewFile = gM.WithSuffixVTCur(lNames.VFFileBase);  
      lFile.mbLoaded = false;
      lFile.mWikiRef = vWikiRef;
      string lsLocation = vbPrivate ? mSession.mUser.msDiryVoc : gM.mInstallInfo.DiryCommon(cFile.nFolder.Voc);
      mDownloadManager.AddWikiVF(lFile.mWikiRef, lFile, lsLocation, lFile.mlSizeCompr);
      return nDownloadLinklessPageResult.Started;
    }

    /// <summary>
    /// Preview paths of plain files are relative and get msMainUrl in front; wiki previews are
    /// already absolute (built with PageUrl). Returns whether a URL is now set.
    /// </summary>
    public bool SetPreviewUrl(cWebDirFile vFile) {
      if (vFile == null) {
        msPreviewUrl = "";
      } else if (String.IsNullOrEmpty(vFile.msUrlPreview)) {
        msPreviewUrl = "";
      } else if (vFile.mWikiRef == null) {
        msPreviewUrl = msMainUrl + vFile.msUrlPreview;
      } else {
        msPreviewUrl = vFile.msUrlPreview;
      }
      return gV.StrHasContent(msPreviewUrl);
    } // SetPreviewUrl

    public bool AllowsWikiDownload {
      get {
        return mbWiki;
      }
    }

    public string FolderSelection {
      get {
        return msFolderSelection;
      }
      set {
        msFolderSelection = value;
      }
    }

    /// <summary>
    /// Builds a new checked list from mFolders on every read, applying the stored selection, so it
    /// needs wiki mode and PrepareShow.
    /// </summary>
    public cCheckedList<cImportWebFolder> Folders {
      get {
        return mFolders.ToCheckedList(msFolderSelection, gM.mInstallInfo, mTopFolderItem, mUI);
      }
    }

    public uWikiRef.cShowArgs WWikiRefShowArgs() {
      return new uWikiRef.cShowArgs(new cWikiRef(mSession.mWikiRefs));
    }

    /// <summary>
    /// Converts display positions to file hashes so SelectLvwWebItem can restore the selection
    /// after the list changes. The positions are not range-checked, so they must be valid for the
    /// current display.
    /// </summary>
    public cHashItems<cWebDirFileHashItem> CurLvwWebSelection2(List<int> vIndices) {
      cHashItems<cWebDirFileHashItem> retval = new cHashItems<cWebDirFileHashItem>();
      if (vIndices == null) {
        return retval;
      }
      foreach (int liItem in vIndices) {
        int jCurrent = mjDisplay[liItem];
        cWebDirFile lFile = mWebDir.mFiles[jCurrent];
        retval.ItemOfHash(lFile.HashCode, true);
      }
      return retval;
    } // CurLvwWebSelection2

    /// <summary>
    /// True when the file shown at this display position has a hash contained in the given set.
    /// </summary>
    public bool SelectLvwWebItem(int vjIndex, cHashItems<cWebDirFileHashItem> vWebDirFileHashItems) {
      int jFirst = mjDisplay[vjIndex];
      cWebDirFile lFile = mWebDir.mFiles[jFirst];
      return vWebDirFileHashItems.HasItemOfHash(lFile.HashCode);
    } // SelectLvwWebItem

    /// <summary>
    /// Returns the file at a visible position, or null outside 0..miDisplayCount-1.
    /// </summary>
    public cWebDirFile WebDirFile(int vjDisplay) {
      if (vjDisplay >= 0 && vjDisplay < miDisplayCount) {
        return mWebDir.mFiles[mjDisplay[vjDisplay]];
      }
      return null;
    }
  }
}
