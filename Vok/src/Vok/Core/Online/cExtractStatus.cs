/*
 * Tracks progress and builds a text log while data packs, and the files inside them, are extracted
 * on a BackgroundWorker. The extracting code calls StartDataPack, then for each file StartFile,
 * any number of SetFilePos calls and FinishFile, and finally FinishDataPack. Each of these steps
 * updates byte counters and calls Refresh, which reports a whole-number percentage to the worker
 * and passes this object along with it. The receiver can then read ProgressDataPacks,
 * ProgressFiles, the two info strings and LogText. RefreshDue and LogText together limit how often
 * the log text is fetched to about every 0.2 seconds.
 */
#region

using System;
using System.Text;

#endregion

namespace Vok.Core.Online
{
    public class cExtractStatus
    {
        /// <summary>
        /// Worker that receives every progress report; BackgroundWorker.ReportProgress throws
        /// InvalidOperationException unless WorkerReportsProgress is enabled on it.
        /// </summary>
        internal System.ComponentModel.BackgroundWorker mbgwExtract;
        private System.Text.StringBuilder msbLog = new System.Text.StringBuilder();
        private string msLastDiry;
        private int miNDataPack;
        private int miIDataPack;
        /// <summary>
        /// Bytes of all packs together, taken once from cExtract; the matching done counter holds
        /// only finished packs, and ProgressDataPacks adds the current pack and file on top.
        /// </summary>
        private long mlTotalDataPackSize;
        private long mlTotalDataPackSizeDone;
        private string msCurDataPackCaption;
        private long mlCurDataPackSize;
        private long mlCurDataPackSizeDone;
        private int miNFile;
        private int miIFile;
        private string msCurFileCaption;
        private long mlCurFileSize;
        private long mlCurFileSizeDone;
        /// <summary>
        /// Time LogText was last read; while it equals gV.DtmMinValue, RefreshDue returns true.
        /// </summary>
        private System.DateTime mtLastShow;

        /// <summary>
        /// The pack and file indices start at zero, so the first StartDataPack makes the pack index
        /// 1.
        /// </summary>
        internal cExtractStatus(cExtract vExtract, System.ComponentModel.BackgroundWorker vbgwExtract)
        {
            mbgwExtract = vbgwExtract;
            miNDataPack = vExtract.DataPackCount;
            mlTotalDataPackSize = vExtract.TotalDataPackSize;
            mlTotalDataPackSizeDone = 0;
            msLastDiry = "";
            mtLastShow = gV.DtmMinValue;
        }

        /// <summary>
        /// Outcome given to FinishFile; Skipped, Identical and UnexpectedCase all write the same
        /// log text, and Unknown writes only a line break.
        /// </summary>
        internal enum nResult
        {
            Unknown = -1,
            Skipped = 0,
            Identical = 1,
            Renamed = 2,
            Extracted = 3,
            UnexpectedCase = 4
        }

        internal void StartDataPack(cUI vUI, string vsDataPackPth, long vlDataPackSize, int viNFile)
        {
            miIDataPack += 1;
            // Caption is the pack's file name with its suffix removed.
            msCurDataPackCaption = gIO.NoExtension(gIO.FileOf(vsDataPackPth), gIO.SuffixOfFile(vsDataPackPth, true));
            mlCurDataPackSize = vlDataPackSize;
            mlCurDataPackSizeDone = 0;

            // File counters restart for every pack, so FilesInfo numbering begins at 1 in each
            // pack, out of the count the caller passes.
            miIFile = 0;
            miNFile = viNFile;
            msCurFileCaption = "";
            mlCurFileSize = 0;

            // A folder line is logged only when this pack's directory differs from the previous
            // pack's, so consecutive packs from one folder share a single folder line.
            if (msLastDiry != gIO.DiryOf(vsDataPackPth))
            {
                msLastDiry = gIO.DiryOf(vsDataPackPth);
                msbLog.AppendLine();
                msbLog.AppendLine(gV.Tx(vUI.Res(8107, "Ordner: ~1"), msLastDiry));
            }

            msbLog.AppendLine();
            msbLog.AppendLine("* " + gV.Tx(vUI.Res(8108, "Download-Paket '~1'"), msCurDataPackCaption));

            Refresh();
        }

        internal void FinishDataPack()
        {
            // Credits the declared pack size to the total no matter how many file bytes were
            // counted inside the pack.
            mlTotalDataPackSizeDone += mlCurDataPackSize;
            msCurDataPackCaption = "";
            mlCurDataPackSize = 0;
            mlCurDataPackSizeDone = 0;

            Refresh();
        }

        internal void StartFile(cUI vUI, string vsDestFolderFile, long vlFileSize)
        {
            miIFile += 1;
            msCurFileCaption = vsDestFolderFile;
            mlCurFileSize = vlFileSize;
            mlCurFileSizeDone = 0;

            // Appends without a line break; FinishFile ends the line with its result, so StartFile
            // and FinishFile must be called in pairs.
            msbLog.Append("  - " + gV.Tx(vUI.Res(8109, "Datei '~1'"), msCurFileCaption));

            Refresh();
        }

        internal void SetFilePos(long vlPos)
        {
            mlCurFileSizeDone = vlPos;
            Refresh();
        }

        internal void FinishFile(cUI vUI, nResult veResult)
        {
            // The finished file's full size moves into the pack counter, and the last SetFilePos
            // position is dropped when the file counter is reset.
            mlCurDataPackSizeDone += mlCurFileSize;
            msCurFileCaption = "";
            mlCurFileSize = 0;
            mlCurFileSizeDone = 0;

            switch (veResult)
            {
                case nResult.Extracted:
                    {
                        msbLog.AppendLine("  ->  " + vUI.Res(8110, "extrahiert"));
                        break;
                    }

                case nResult.Renamed:
                    {
                        msbLog.AppendLine("  ->  " + vUI.Res(8111, "umbenannt"));
                        break;
                    }

                case nResult.Skipped:
                case nResult.Identical:
                case nResult.UnexpectedCase:
                    {
                        msbLog.AppendLine("  ->  " + vUI.Res(8112, "bereits vorhanden"));
                        break;
                    }

                case nResult.Unknown:
                    {
                        gM.UnexpectedCase("");
                        msbLog.AppendLine();
                        break;
                    }
            }

            Refresh();
        }

        /// <summary>
        /// Convert.ToInt32 rounds the percentage to the nearest integer, with ties to even, so 54.5
        /// becomes 54 and 55.5 becomes 56.
        /// </summary>
        internal void Refresh() => mbgwExtract.ReportProgress(Convert.ToInt32(ProgressDataPacks), this);

        public double ProgressDataPacks
        {
            get
            {
                // Example: total 1000 bytes, finished packs 400, current pack done 100, current
                // file position 50, giving 550 / 1000 * 100 = 55.
                var ldDone = Convert.ToDouble(mlTotalDataPackSizeDone + mlCurDataPackSizeDone + mlCurFileSizeDone);
                var ldTotal = Convert.ToDouble(mlTotalDataPackSize);
                // A zero total yields 0 rather than a division by zero.
                return mlTotalDataPackSize == 0L ? 0d : ldDone / ldTotal * 100d;
            }
        }

        public double ProgressFiles
        {
            get
            {
                // Relative to the current pack only: pack size 200, 100 done and file position 50
                // give 75.
                var ldDone = Convert.ToDouble(mlCurDataPackSizeDone + mlCurFileSizeDone);
                var ldTotal = Convert.ToDouble(mlCurDataPackSize);
                return mlCurDataPackSize == 0L ? 0d : ldDone / ldTotal * 100d;
            }
        }

        /// <summary>
        /// Between packs, after FinishDataPack clears the caption, only the counts are shown.
        /// </summary>
        public string DataPacksInfo(cUI vUI) => string.IsNullOrEmpty(msCurDataPackCaption) ? gV.Tx(vUI.Res(8113, "Download ~1 von ~2"), gV.CultStr(miIDataPack), gV.CultStr(miNDataPack)) : gV.Tx(vUI.Res(8114, "Download ~1 von ~2: ~3"), gV.CultStr(miIDataPack), gV.CultStr(miNDataPack), msCurDataPackCaption);

        /// <summary>
        /// Empty between files, once FinishFile has cleared the caption.
        /// </summary>
        public string FilesInfo(cUI vUI) => string.IsNullOrEmpty(msCurFileCaption) ? "" : gV.Tx(vUI.Res(8115, "Datei ~1 von ~2: ~3"), gV.CultStr(miIFile), gV.CultStr(miNFile), msCurFileCaption);

        public bool RefreshDue
        {
            get
            {
                if (mtLastShow == gV.DtmMinValue)
                {
                    return true;
                }

                // Due once more than 0.2 seconds have passed since LogText was last read.
                return System.DateTime.Now.Subtract(mtLastShow).TotalSeconds > 0.2d;
            }
        }

        /// <summary>
        /// Unlike LogText, reading the length does not reset the refresh timer.
        /// </summary>
        public int LogLength => msbLog.Length;

        public string LogText
        {
            get
            {
                // Reading the text restarts the RefreshDue interval.
                mtLastShow = System.DateTime.Now;
                return msbLog.ToString();
            }
        }
    }

}
