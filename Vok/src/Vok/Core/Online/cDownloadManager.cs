/*
 * Keeps a list of queued downloads and moves each one through the statuses S1_New, S2_Downloading,
 * S3_Downloaded and S4_Evaluated, or into S0_Ignore or S0_Cancelled, every time Tick runs. The Add
 * methods append a file and clear the cancel, done and delay state so the next Tick picks it up.
 * Tick hands new files to a fixed pool of BackgroundWorkers, requeues failed files after a timed
 * wait, evaluates finished files and totals the bytes left. Each worker looks up its file in the
 * parallel slot array, downloads it through the session, and calls Tick again when it completes.
 * Status and the HasNew flags report progress to the UI; a session must be supplied through
 * Initialize before any download actually runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Vok.Core.Online
{
    //Dieses Klasse lädt vokWiki-Dateien herunter und benachrichtigt den Benutzer darüber.
    //Das Herunterladen dauert häufig längere Zeit und sie wird deshalb in einem eigenen Thread ausgeführt.
    //Der Benutzer soll währenddessen weiterhin O.K. arbeiten können.
	public class cDownloadManager
	{
        //States
        private bool mbRunning;
        /// <summary>
        /// Once set, Tick returns at once until AddFile or Initialize clears it again.
        /// </summary>
        private bool mbCancel;
        /// <summary>
        /// Set by Tick when no file is left in S1 to S3; while true Tick does nothing, and AddFile
        /// clears it.
        /// </summary>
        private bool mbDone;

        //Events
        private gM.ShowStatus mdelShowStatus;

        //Options
        internal bool mbUseOldFiles;
        /// <summary>
        /// Decides what Tick does with a file whose load status is LoadErrorRetry: if true, the
        /// file is requeued as S1_New after a wait of miWaitSec seconds; if false, it is dropped as
        /// S0_Ignore.
        /// </summary>
        private bool mbWaitIfEmpty;
        private int miWaitSec;

        //Connection
        private cSession mSession;

        //temp
        private cDownloadManagerFile mCurFile; //Null ist zulässig

        //States für tick
        private cDownloadManagerFile mRetryFile;

        //Status
        private int miFilesDoneCount;
        /// <summary>
        /// Name and progress of the first file still downloading, kept for Status; both are reset
        /// when Tick finds everything done.
        /// </summary>
        private string msCurFile;
        private float mfCurFileProgress;
        private bool mbHasNewFiles; //Download-Thread setzt Flagge für UI-Thread
        private bool mbHasNewVFFiles; //Download-Thread setzt Flagge für UI-Thread
        private bool mbHasNewWikiIndexFiles; //Download-Thread setzt Flagge für UI-Thread

        /// <summary>
        /// Remaining bytes as summed by the last Tick; when mbBytesLeftUnknown is true, at least
        /// one pending file had no expected length, and Status shows the sum as a lower bound.
        /// </summary>
        private long mlBytesLeftSum;
        private bool mbBytesLeftUnknown;

        /// <summary>
        /// While DateTime.Now is before this time, Tick only shows the retry wait message and
        /// starts nothing.
        /// </summary>
        private DateTime mtContinue;

        //BackgroundWorker
        private BackgroundWorker[] mbgwDownload;
        /// <summary>
        /// Parallel to mbgwDownload: slot i holds the file that worker i downloads, which is how
        /// DoWork finds its file.
        /// </summary>
        private cDownloadManagerFile[] mFileOfBgw;
        private int miNBgwDownload;

        //Files, von denen das Programm erfahren hat.
        private List<cDownloadManagerFile> mFiles = new List<cDownloadManagerFile>();

        //Lifecycle---------------------------------------------------------------
        internal cDownloadManager(int viNBgwDownload, gM.ShowStatus vdelShowStatus = null, bool vbUseOldFiles = false, bool vbWaitIfEmpty = false, int viWaitSec = 60)
        {
            mdelShowStatus = vdelShowStatus;
            miNBgwDownload = viNBgwDownload;
            // Both arrays get N+1 elements because the loops use indexes 1 to N; for N = 3 there
            // are four elements, and index 0 is never used.
            mbgwDownload = new BackgroundWorker[miNBgwDownload + 1];
            mFileOfBgw = new cDownloadManagerFile[miNBgwDownload + 1];
            mbUseOldFiles = vbUseOldFiles;
            mbWaitIfEmpty = vbWaitIfEmpty;
            miWaitSec = viWaitSec;
            // The manager starts with no session; a later Initialize call with a session is needed
            // before DoWork downloads anything.
            Initialize(null);
        }
        internal void Initialize(cSession vSession)
        {
            mSession = vSession;
            // Only the file list and counters are reset; the worker slots and their assigned files
            // are left as they are.
            mFiles.Clear();
            mCurFile = null;
            miFilesDoneCount = 0;
            mbCancel = false;
            mbDone = false;
            mtContinue = DateTime.Now;
        }
        internal void Deinitialize()
        {
            mSession = null;
        }
        //AddFile----------------------------------------------------
        //Public: Methods
        internal void AddFile_UNUSED(string vsUrl, string vsDestPth, string vsStatusName, long vlExpectedFileLen)
        {
            // The destination path is passed as both the temporary and the final path.
            AddFile(new cDownloadManagerFile(this, cDownloadManagerFile.nType.File, vsUrl, vsDestPth, vsDestPth, vsStatusName, vlExpectedFileLen));
        }
        internal void AddFile_UNUSED(string vsUrl, string vsTempPth, string vsDestPth, string vsStatusName, long vlExpectedFileLen)
        {
            AddFile(new cDownloadManagerFile(this, cDownloadManagerFile.nType.File, vsUrl, vsTempPth, vsDestPth, vsStatusName, vlExpectedFileLen));
        }
        internal void AddVFDataPack(string vsUrl, string vsTempPth, string vsDestBaseDiry, string vsStatusName, long vlExpectedFileLen)
        {
            AddFile(new cDownloadManagerFile(this, cDownloadManagerFile.nType.VFDataPack, vsUrl, vsTempPth, vsDestBaseDiry, false, vsStatusName, vlExpectedFileLen));
        }
        internal void AddWikiIndex1(Wiki.cWikiRef vWikiRef, long vlExpectedFileLen = 0)
        {
            // The caller's item is flagged before the file is queued.
            vWikiRef.mbAddedToDownloadManager = true;
            AddFile(new cDownloadManagerFile(this, vWikiRef, vlExpectedFileLen));
        }
        internal void AddWikiIndex2(Wiki.cWikiRef vWikiRef, Wiki.cWikiIndex1Item vWikiIndex1Item, long vlExpectedFileLen = 0)
        {
            vWikiIndex1Item.mbAddedToDownloadManager = true;
            AddFile(new cDownloadManagerFile(this, vWikiRef, vWikiIndex1Item, vlExpectedFileLen));
        }
        internal void AddWikiIndex3(Wiki.cWikiRef vWikiRef, Wiki.cWikiIndex2Item vWikiIndex2Item, long vlExpectedFileLen = 0)
        {
            vWikiIndex2Item.mbAddedToDownloadManager = true;
            AddFile(new cDownloadManagerFile(this, vWikiRef, vWikiIndex2Item, vlExpectedFileLen));
        }
        internal void AddWikiVF(Wiki.cWikiRef vWikiRef, cWebDirFile vWikiIndex3Item, string vsDestDiry, long vlExpectedFileLen = 0)
        {
            vWikiIndex3Item.mbAddedToDownloadManager = true;
            AddFile(new cDownloadManagerFile(this, vWikiRef, vWikiIndex3Item, vsDestDiry, vlExpectedFileLen));
        }
        //Private: Methods
        private void AddFile(cDownloadManagerFile vNewFile) 
        {
            // The file is appended without a duplicate check; ContainsVFDataPack and
            // ContainsWikiVF let callers test for an entry first.
            mFiles.Add(vNewFile);
            //start it (mDone and mCancel need to be false)
            mbCancel = false;
            mbDone = false;
            // Setting the continue time to now drops any pending retry wait, so the next Tick can
            // start the new file at once.
            mtContinue = DateTime.Now;
        }
        //Query-------------------------------------------------------
        internal bool ContainsVFDataPack(string vsUrl)
        {
            // Ignored and cancelled entries do not count, so a URL whose earlier download failed
            // or was cancelled is reported as absent.
            bool rbContains = false;
            foreach (cDownloadManagerFile loFile in mFiles)
                if (loFile.meType == cDownloadManagerFile.nType.VFDataPack &&
                    loFile.meStatus != cDownloadManagerFile.nStatus.S0_Ignore &&
                    loFile.meStatus != cDownloadManagerFile.nStatus.S0_Cancelled &&
                    loFile.msUrl == vsUrl)
                {
                    rbContains = true;
                    break;
                }
            return rbContains;
        }
        internal bool ContainsWikiVF(Wiki.cWikiRef vWikiRef, cWebDirFile vWikiIndex3Item)
        {
            bool rbContains = false;
            foreach (cDownloadManagerFile loFile in mFiles)
                if (loFile.meType == cDownloadManagerFile.nType.WikiVF &&
                    loFile.meStatus != cDownloadManagerFile.nStatus.S0_Ignore &&
                    loFile.meStatus != cDownloadManagerFile.nStatus.S0_Cancelled &&
                    loFile.mWikiRef.msBaseUrl == vWikiRef.msBaseUrl && 
                    loFile.msWikiPage == vWikiIndex3Item.msUrlDownload)
                    {
                    rbContains = true;
                    break;
                }
            return rbContains;
        }
        //Cancel/Retry------------------------------------------------
        internal void Cancel()
        {
            //download thread must stop even with future evaluation
            mbCancel = true;
            //cancel all files that are not finished yet
            foreach (cDownloadManagerFile loFile in mFiles)
                if (loFile.meStatus != cDownloadManagerFile.nStatus.S0_Ignore &&
                    loFile.meStatus != cDownloadManagerFile.nStatus.S0_Cancelled &&
                    loFile.meStatus != cDownloadManagerFile.nStatus.S4_Evaluated)
                    loFile.Cancel();
        }
        //Query-Methoden
        internal bool Done
        {get{return mbDone;}}
        //Tick
        internal void Tick()
        {
            //Abort?
            if (mbCancel) return;
            //Can run?
            if (mbRunning || mbDone) return;
            // Guards against a second Tick running at the same time, for example one started from
            // RunWorkerCompleted.
            mbRunning= true;
            //Delay?
            if (DateTime.Now < mtContinue)
            {
                //Status
                if (mdelShowStatus != null && mSession != null && mRetryFile != null)
                mdelShowStatus(gV.Tx(mSession.mUI.Res(8928,"~1. Versuch fehlgeschlagen; Wartezustand: ~2 Sekunden"),
                    gV.CultStr(mRetryFile.miNRetry, true),
                    gV.CultStr(Convert.ToInt32(mtContinue.Subtract(DateTime.Now).TotalSeconds), true)),
                    true);
                // The flag must be cleared on this early return as well; otherwise every later
                // Tick would stop at the mbRunning check.
                mbRunning= false;
                return;
            }
            //Status löschen
            if (mdelShowStatus != null) mdelShowStatus("", true);
            //Worker einsetzen: Start and Progress-----------------------------------------
            bool lbWait = false;
            // Stays true only if every file ends this pass as S0 or S4; with an empty list it
            // stays true and the manager is marked done.
            bool lbAllDone = true;
            // True until the pass reaches the first file in S1 or S2; it chooses which file is
            // shown as current and which downloaded files get evaluated.
            bool lbFirstWorking= true;
            long llBytesLeftSum = 0;
            bool lbBytesLeftUnknown = false;
            // The done count is rebuilt from scratch on every pass.
            miFilesDoneCount = 0;
            foreach(cDownloadManagerFile loFile in mFiles)
            {
                //Start Download-------------------------------------------------------
                switch (loFile.meStatus)
                {   case cDownloadManagerFile.nStatus.S1_New:
                        lbFirstWorking = false; //because S1_New are working in a later tick cycle
                        // Once a retry has set lbWait in this pass, no further new file is started
                        // until the wait is over.
                        if (!lbWait)
                        { 
                            for(int i=1; i<=miNBgwDownload; i++)
                            {
                                // A finished worker is disposed and its slot reused; if every
                                // worker is still busy, the file stays S1_New for a later Tick.
                                // With N = 2 and both workers busy, a third new file simply waits.
                                if(mbgwDownload[i] != null && !mbgwDownload[i].IsBusy)
                                {
                                    mbgwDownload[i].Dispose(); 
                                    mbgwDownload[i] = null; 
                                }
                                if(mbgwDownload[i] == null)
                                {
                                    // The status is set before the worker starts, so the second
                                    // switch below already counts this file as downloading.
                                    loFile.meStatus = cDownloadManagerFile.nStatus.S2_Downloading;
                                    mFileOfBgw[i] = loFile;
                                    mbgwDownload[i] = new BackgroundWorker();
                                    mbgwDownload[i].DoWork += new DoWorkEventHandler(bgwDownload_DoWork);
                                    mbgwDownload[i].RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDownload_RunWorkerCompleted);
                                    mbgwDownload[i].RunWorkerAsync();
                                    // Each new file takes at most one free slot.
                                    break;
                                }
                            }
                        }
                        break;
                    case cDownloadManagerFile.nStatus.S2_Downloading:
                        //Status
                        if (lbFirstWorking)
                        {   msCurFile = loFile.msStatusName;
                            mfCurFileProgress = loFile.Progress;
                        }
                        lbFirstWorking= false;
                        //Retry?
                        if (loFile.meLoadStatus == cDownloadManagerFile.nLoadStatus.LoadErrorRetry)
                        {
                            // The retry counter is what the wait message in the delay branch
                            // displays.
                            if (mbWaitIfEmpty)
                            {
                                //Retry
                                mRetryFile = loFile;
                                loFile.meStatus = cDownloadManagerFile.nStatus.S1_New;
                                loFile.miNRetry++;
                                // lbWait makes the pass set mtContinue to now plus miWaitSec; with
                                // the default of 60, the requeued file and any other new file
                                // start about a minute later.
                                lbWait = true;
                            }
                            else
                            {
                                // Without waiting, the failed file is dropped and counted as done.
                                loFile.meLoadStatus = cDownloadManagerFile.nLoadStatus.LoadErrorIgnore;
                                loFile.meStatus = cDownloadManagerFile.nStatus.S0_Ignore;
                            }
                        }
                        break;
                    // Only the first unfinished file is evaluated and raises the UI flags. A
                    // downloaded file further down stays S3_Downloaded until a later tick.
                    case cDownloadManagerFile.nStatus.S3_Downloaded:
                        // This case does not clear lbFirstWorking, so a run of downloaded files at
                        // the front of the list is evaluated in one pass, while a downloaded file
                        // behind an S1 or S2 file waits.
                        if (lbFirstWorking)
                        {   loFile.meStatus = cDownloadManagerFile.nStatus.S4_Evaluated;
                            mCurFile = loFile;
                            // These flags are set here and cleared by the UI through the property
                            // setters.
                            mbHasNewFiles = true; //at UI-thread to reload
                            //Data Pack / Wiki Files / Wiki Refs
                            switch (loFile.meType)
                            {case cDownloadManagerFile.nType.WikiIndex1:
                                 case cDownloadManagerFile.nType.WikiIndex2:
                                 case cDownloadManagerFile.nType.WikiIndex3:
                                    mbHasNewWikiIndexFiles = true;
                                    break;
                             case cDownloadManagerFile.nType.VFDataPack:
                             case cDownloadManagerFile.nType.WikiVF:
                                    mbHasNewVFFiles = true;
                                    break;
                            }
                        }
                        break;
                    case cDownloadManagerFile.nStatus.S0_Ignore: break;
                    case cDownloadManagerFile.nStatus.S0_Cancelled: break; //is in download-manager because load was cancled
                    case cDownloadManagerFile.nStatus.S4_Evaluated: break;
                }
                //Overall-Done-State ---------------------
                switch (loFile.meStatus)
                {
                    case cDownloadManagerFile.nStatus.S0_Ignore: 
                    case cDownloadManagerFile.nStatus.S0_Cancelled:
                        miFilesDoneCount++;
                        break;
                    case cDownloadManagerFile.nStatus.S1_New:
                    case cDownloadManagerFile.nStatus.S2_Downloading:
                        lbAllDone = false;
                        // Progress is a percentage. A file expecting 1000 bytes at progress 25
                        // adds 1000 × (100 − 25) / 100 = 750 bytes; at progress 0 it adds its full
                        // length.
                        if (loFile.mlExpectedFileLen <= 0)
                            lbBytesLeftUnknown = true;
                        else
                        {   if (loFile.mfProgress == 0)
                                llBytesLeftSum += loFile.mlExpectedFileLen;
                            else
                                llBytesLeftSum += Convert.ToInt64(loFile.mlExpectedFileLen * ((100.0 - loFile.mfProgress)/ 100.0));
                        }
                        break;
                    // A downloaded but not yet evaluated file keeps the manager running but adds
                    // no bytes left.
                    case cDownloadManagerFile.nStatus.S3_Downloaded: 
                        lbAllDone = false;
                        break;
                    case cDownloadManagerFile.nStatus.S4_Evaluated:
                        miFilesDoneCount++;
                        break;
                    // Any other status is reported through gM.UnexpectedCase.
                    default: gM.UnexpectedCase(""); break;
                }
                // Until the first pending file is reached, mCurFile follows the list, so it ends
                // on the last S0 or S4 file that precedes any S1 or S2 file.
                if (lbFirstWorking) mCurFile = loFile;
            }//foreach
            mlBytesLeftSum= llBytesLeftSum;
            mbBytesLeftUnknown = lbBytesLeftUnknown;
            // Set only after the loop, so the wait covers every file requeued in this pass.
            if(lbWait) mtContinue= DateTime.Now.Add(new TimeSpan(0, 0, miWaitSec));
            // Once done, Tick returns early until AddFile queues another file.
            if (lbAllDone)
            {   msCurFile = ""; mfCurFileProgress = 0;
                mbDone= true;
            }
            //halt
            mbRunning= false;
        }//sub Tick
        //Worker
        private void bgwDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            //Datei finden
            cDownloadManagerFile loFile= null;
            // DoWork runs on a worker thread and finds its file by matching the sender against the
            // worker slots.
            for(int i=1; i<=miNBgwDownload; i++)
                if (sender == mbgwDownload[i])
                {   loFile = mFileOfBgw[i];
                    break;
                }
            //Datei laden 
            if(loFile != null && mSession != null)
            loFile.Download(mSession.mUI, mSession.mUser);
        }
        private void bgwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion triggers another Tick so the next queued file can start without waiting
            // for an outside call; it is skipped while a Tick is already running.
            if(!mbRunning) 
                Tick();
        }
        //Query---------------------------------------------------
        //Query-Object-Methods
        internal bool ContainsUrl_UNUSED(string vsUrl)
        {
            // Unlike ContainsVFDataPack, every entry counts here, including ignored and cancelled
            // ones.
            foreach (cDownloadManagerFile loFile in mFiles)
                if (loFile.msUrl == vsUrl) return true;
            return false;
        }
        //Status--------------
        internal string Status
        {
            get
            {
                cUI poUI = mSession == null ? null : mSession.mUI;
                if (mbCancel) return cUI.TryRes(8929, "Vorgang abgebrochen.", poUI);
                // Pending files are total files minus the done count from the last Tick, so files
                // added since then count as pending. For example, 5 files with 3 done gives "Noch
                // 2 Dateien".
                int llCnt = mFiles.Count - miFilesDoneCount;
                string lsStatus =  null;
                if (llCnt <= 0) 
                    lsStatus =  cUI.TryRes(8930, "Bereit.", poUI);
                else if (llCnt == 1) 
                    lsStatus = cUI.TryRes(8931, "Noch 1 Datei", poUI);
                else
                    lsStatus = gV.Tx(cUI.TryRes(8932, "Noch ~1 Dateien", poUI), new string[] {gV.CultStr(llCnt, true)});
                // Sizes are shown only when the sum is positive, so if every pending file has an
                // unknown length, no size appears.
                if (mlBytesLeftSum > 0)
                {
                    // Without a UI the raw byte count is shown; otherwise it is formatted as a
                    // file length.
                    string lsBytesLeft = poUI == null ? gV.CultStr(mlBytesLeftSum, true) : gV.CultFileLength(mlBytesLeftSum, poUI);
                    if (mbBytesLeftUnknown)
                        lsStatus += " " + gV.Tx("(> ~1)", new string[] { lsBytesLeft});
                    else
                        lsStatus += " " + gV.Tx("(~1)", new string[] { lsBytesLeft });
                }
                // The current file name is added on a new line only while files are pending.
                if (llCnt > 0  && gV.StrHasContent(msCurFile))
                    return gV.Tx("~1: ~2", new string[] { lsStatus, "\r\n" + gM.NoSuffixVTCur(msCurFile) });
                else
                    return lsStatus;
            }
        }
        //Properties------------------------------------------------------------------------------------
        internal bool HasNewFiles_UNUSED
        {
            // The flag is set by Tick and cleared by the caller through this setter.
            get{return mbHasNewFiles;}
            set{ mbHasNewFiles = value;}
        }
        public bool HasNewVFFiles
        {
            // Set by Tick when a data pack or wiki file is evaluated; the UI resets it after
            // reloading.
            get { return mbHasNewVFFiles; }
            set {mbHasNewVFFiles = value; }
        }
        public bool HasNewWikiIndexFiles
        {
            // Set by Tick when a wiki index file of any level is evaluated.
            get { return mbHasNewWikiIndexFiles; }
            set { mbHasNewWikiIndexFiles = value; }
        }
        /// <summary>
        /// Empty is given the value -1, while OK_Loaded and OK_NotLoaded take 0 and 1.
        /// </summary>
        private enum nUrlResult { OK_Loaded, OK_NotLoaded, Empty= -1 }
    }
}
