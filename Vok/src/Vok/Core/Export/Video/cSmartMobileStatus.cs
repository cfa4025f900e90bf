/*
 * Carries the progress and output statistics of a SmartMobile export and publishes them through a
 * BackgroundWorker. Counters come in pairs: one set for the current output folder, reset by
 * SetNewFolder, and one for the whole run, reset only by ResetStat. FileCreated and FileDeleted
 * always update both sets. Refresh passes this same object as the user state of ReportProgress, so
 * the receiver reads fields that the export keeps changing.
 */
#region ========== Using ========================================================

using Vok.Core.Training.Sys;
using System.ComponentModel;
using Vok.Core.VEntry.Sty;
using Vok.Core.VP;

#endregion

namespace Vok.Core.Export.Video {
    public class cSmartMobileStatus {

      // ---------- Fields ---------------------------------------------------------------

        internal BackgroundWorker mbgwSmartMobile;

        public   bool             mbIsVideo;
        public   double           mdProgress;
        public   string           msDiry,
                                  msFolder;
        internal string           msFile;
        internal string           msEntryCaption1,
                                  msEntryCaption2;
        public   int              miOutputFolderFileCount;
        public   long             mlOutputFolderLength;
        public   int              miTotalFileCount;
        public   long             mlTotalLength;
        public   double           mdOutputVideoDuration_sec;
        public   double           mdTotalVideoDuration_sec;
        public   long             mlOutputVideoLength;
        public   long             mlTotalVideoLength;
        public   long             mlOutputWavFileLength;
        public   long             mlTotalWavFileLength;
        public   long             mlTotalMP3FileLength;
        internal int              miNAbf;
        internal cGraphState      mGraphState = new cGraphState();
        public   string           msTask;


      // ---------- Constructor ----------------------------------------------------------

        internal cSmartMobileStatus (BackgroundWorker vbgwSmartMobile, bool vbIsVideo) {
            this.mbgwSmartMobile = vbgwSmartMobile;
            this.mbIsVideo = vbIsVideo;
        }


      // ---------- Dispose --------------------------------------------------------------

        internal void Dispose () {
            mGraphState.Dispose();
        }


      // ---------- Methods --------------------------------------------------------------

        internal void ResetStat () {
            // Clears every folder and run counter, including the video, WAV and MP3 lengths.
            // mdProgress, miNAbf, the task text and the folder and file names keep their values.
            miOutputFolderFileCount = 0;
            mlOutputFolderLength = 0;
            mlTotalLength = 0;
            miTotalFileCount = 0;
            mdOutputVideoDuration_sec = 0;
            mdTotalVideoDuration_sec = 0;
            mlOutputVideoLength = 0;
            mlTotalVideoLength = 0;
            mlOutputWavFileLength = 0;
            mlTotalWavFileLength = 0;
            mlTotalMP3FileLength = 0;
        }

        /// <summary>
        /// Only the folder counters and the file and entry captions are cleared; run totals keep
        /// accumulating across folders.
        /// </summary>
        internal void SetNewFolder (string vsDiryPIC, string vsNewFolderName) {
            msDiry = vsDiryPIC;
            msFolder = vsNewFolderName;
            ClearFileAndEntry();
            miOutputFolderFileCount = 0;
            mlOutputFolderLength = 0;
        }

        internal void SetTaskMain (cUI vUI) {
            msTask = vUI.Res(8801, "Grafik-Dateien zusammenstellen ...");
        }

        internal void ClearFileAndEntry () {
            msFile = "";
            msEntryCaption1 = "";
            msEntryCaption2 = "";
        }

        internal void Refresh () {
            // Without a worker nothing is reported. Convert.ToInt32 rounds half to even, so 42.5
            // is reported as 42. BackgroundWorker throws InvalidOperationException if
            // WorkerReportsProgress is false.
            if (mbgwSmartMobile != null) {
                mbgwSmartMobile.ReportProgress(System.Convert.ToInt32(mdProgress), this);
            }
        }

        internal void FileCreated (long vlFileSize) {
            miOutputFolderFileCount = miOutputFolderFileCount + 1;
            mlOutputFolderLength += vlFileSize;
            miTotalFileCount = miTotalFileCount + 1;
            mlTotalLength += vlFileSize;
        }

        /// <summary>
        /// Exactly reverses FileCreated for the same size, e.g. creating and then deleting a
        /// 1000-byte file leaves all counts and lengths unchanged.
        /// </summary>
        internal void FileDeleted (long vlFileSize) {
            miOutputFolderFileCount = miOutputFolderFileCount - 1;
            mlOutputFolderLength -= vlFileSize;
            miTotalFileCount = miTotalFileCount - 1;
            mlTotalLength -= vlFileSize;
        }

      // ---------- Properties -----------------------------------------------------------

        public string EntryInfo {
            get {
                // An empty or null msFile yields an empty string even when the entry captions are
                // set; otherwise the file and both captions are passed to gV.Tx with the template
                // "~1: ~2  -  ~3".
                if (string.IsNullOrEmpty(msFile)) {
                    return "";
                } else {
                    return gV.Tx(cUI.NoRes("~1: ~2  -  ~3"), msFile, msEntryCaption1, msEntryCaption2);
                }
            }
        }
    }
}
