/*
 * Finds data packs in a set of folders and extracts them into the program folders, reporting
 * progress through a cExtractStatus tied to a BackgroundWorker. The constructor scans each folder
 * for package files and vocabulary files by their V6 suffixes and totals their sizes. Start then
 * extracts them in that order: when extraction returns a non-negative result, packages are renamed
 * to a backup name and vocabulary files are deleted. Cancel sets a flag checked after each pack
 * and forwards to the pack being extracted. cExtractStat gathers per-file counts from extraction
 * and turns them into localized summary text.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Vok.Core.Online
{
    /// <summary>
    /// Stellt eine Instanz des Entpackvorganges dar
    /// </summary>
    public class cExtract
    {
        /// <summary>
        /// Kind of a found file, decided by its suffix. It picks the target folder and what happens
        /// to the source file after extraction.
        /// </summary>
        private enum nType
        {
            Unknown = -1,
            Package,
            VocFile
        }

        private class cDataPackInfo
        {
            internal string msPth;
            internal long mlSize;
            internal nType meType;
            internal cDataPackInfo(string vsPth, long vlSize, nType veType)
            {
                msPth = vsPth;
                mlSize = vlSize;
                meType = veType;
            }
        }

        private bool mbCancel;
        /// <summary>
        /// Filled once by the constructor, folder by folder and within each folder by suffix; Start
        /// only reads it.
        /// </summary>
        private List<cDataPackInfo> mDataPackInfos = new List<cDataPackInfo>();

        private long mlTotalDataPackSize;

        /// <summary>
        /// Erstellt eine neue Instanz
        /// </summary>
        /// <param name="vsDiry">Die Pfade auf die zu durchsuchenden Ordner</param>
        internal cExtract(string[] vsDiry)
        {
            mDataPackInfos.Clear();
            mlTotalDataPackSize = 0;

            // Null or empty input leaves DataPackCount at 0, so Start extracts nothing.
            if ((vsDiry == null) || (vsDiry.Length == 0))
            {
                return;
            }

            // Package files come before vocabulary files in each folder, so Start extracts them in
            // that order.
            string[] vsTypes = new string[] { gM.msSUFFIX_LVX(gM.nVersion.V6), gM.msSUFFIX_VC(gM.nVersion.V6) };
            foreach (string sDir in vsDiry)
            {
                // Empty entries and folders that do not exist are skipped.
                if (string.IsNullOrEmpty(sDir) || !gIO.DiryExists(sDir)) continue;

                foreach (string sType in vsTypes)
                {
                    nType type = nType.Unknown;
                    if (sType == gM.msSUFFIX_LVX(gM.nVersion.V6))
                    {
                        type = nType.Package;
                    }
                    else if (sType == gM.msSUFFIX_VC(gM.nVersion.V6))
                    {
                        type = nType.VocFile;
                    }
                    else
                    {
                        type = nType.Unknown;
                        gM.UnexpectedCase("");
                    }

                    string[] sPaths = gIO.SecureGetFiles(sDir, "*" + sType, false);
                    if (sPaths == null || sPaths.Length == 0) continue;
                    foreach (string sPath in sPaths)
                    {
                        if (!gV.StrHasContent(sPath)) continue;

                        long lSize = gIO.SecureFileSize(sPath);

                        mDataPackInfos.Add(new cDataPackInfo(sPath, lSize, type));
                        // Example: two folders each holding one 10-byte package and one 5-byte
                        // vocabulary file give four entries and a total of 30.
                        mlTotalDataPackSize += lSize;
                    }
                }
            }
        }

        /// <summary>
        /// Ruft die Fortschrittsinformationen ab
        /// </summary>
        public cExtractStatus Status
        {
            get
            {
                return mStatus;
            }
        }

        /// <summary>
        /// Count and summed size of the files found by the constructor; neither changes afterwards.
        /// </summary>
        internal int DataPackCount
        {
            get { return mDataPackInfos.Count; }
        }

        internal long TotalDataPackSize
        {
            get { return mlTotalDataPackSize; }
        }

        /// <summary>
        /// Created anew by each Start call, so Status is null until the first Start.
        /// </summary>
        cExtractStatus mStatus;
        /// <summary>
        /// Set only while a pack is being extracted, so Cancel can forward to it; cleared after
        /// each pack.
        /// </summary>
        cDataPack mCurDataPack;

        /// <summary>
        /// Startet den Entpackvorgang
        /// </summary>
        /// <param name="vbgwExtract">Der BackgroundWorker dieser Instanz</param>
        /// <param name="veDestLocation">Der Ort der zu benutzenden Programmordner</param>
        /// <param name="vsTempDiry">Der Pfad auf den zu benutzenden temporären Ordner</param>
        /// <param name="vUI">Die UI</param>
        internal void Start(BackgroundWorker vbgwExtract, cFile.nLocation veDestLocation, Vok.Core.User.cUser vUser, string vsTempDiry, cUI vUI)
        {
            // Clears an earlier cancel so the same instance can run again. fp collects counts
            // across every pack of this run.
            mbCancel = false;
            mStatus = new cExtractStatus(this, vbgwExtract);

            cExtractStat fp = new cExtractStat();

            foreach (cDataPackInfo di in mDataPackInfos)
            {
                string sDataPackPth = di.msPth;
                gM.mInstallInfo.LocationOfDiry(sDataPackPth, cFile.nFolder.Voc, null);

                mCurDataPack = new cDataPack(sDataPackPth, vUI);
                // Announces the pack's path, byte size and file count to the status object;
                // FinishDataPack after the switch closes it.
                mStatus.StartDataPack(vUI, sDataPackPth, di.mlSize, mCurDataPack.FileCount);

                switch (di.meType)
                {
                    // Packages extract into the main program folder with both flags true. On a
                    // non-negative result the source is renamed to its own path plus .backup,
                    // keeping the file but changing its suffix.
                    case nType.Package:
                        if (mCurDataPack.Extract(vUI, gM.mInstallInfo.Diry(veDestLocation, cFile.nFolder.Main, vUser), vsTempDiry, true, true, fp, mStatus) >= 0)
                        {
                            gIO.SecureMoveFile(sDataPackPth, sDataPackPth + ".backup", false);
                        }
                        break;
                    case nType.VocFile:
                        // Vocabulary files extract into the vocabulary folder with the second flag
                        // false, and the source is deleted once extraction returns non-negative.
                        if (mCurDataPack.Extract(vUI, gM.mInstallInfo.Diry(veDestLocation, cFile.nFolder.Voc, vUser), vsTempDiry, true, false, fp, mStatus) >= 0)
                        {
                            gIO.SecureKill(sDataPackPth);
                        }
                        break;
                    case nType.Unknown:
                        gM.UnexpectedCase("");
                        break;
                }

                mStatus.FinishDataPack();

                mCurDataPack = null;

                // The loop stops only between packs; a pack in progress is reached through
                // mCurDataPack.Cancel.
                if (mbCancel) break;
            }

            // Media collections are reloaded only if at least one file was extracted across all
            // packs.
            if (fp.miFilesExtracted > 0) gM.mInstallInfo.LoadMediaColls();

            gM.OS.CursorSetDefault();
        }

        /// <summary>
        /// Bricht den Entpackvorgang ab
        /// </summary>
        internal void Cancel()
        {
            // The flag stays set until the next Start, so WasCancelled still reports it after the
            // run ends.
            mbCancel = true;
            if (mCurDataPack != null) mCurDataPack.Cancel();
        }

        /// <summary>
        /// Ruft ab ob der Entpackvorgang abgebrochen wurde
        /// </summary>
        public bool WasCancelled
        {
            get
            {
                return mbCancel;
            }
        }
    }

    /// <summary>
    /// Counters and a text list of failing files, passed to cDataPack.Extract; the summary methods
    /// turn them into message text.
    /// </summary>
    internal class cExtractStat
    {
        internal System.Text.StringBuilder msbErrorFiles = new System.Text.StringBuilder();

        internal int miFilesRenamed, miFilesExtracted, miFilesTotal, miFilesIdentical, miFilesError;

        /// <summary>
        /// Appends one paragraph for each non-zero counter in the order extracted, identical,
        /// renamed, error; each ends with a blank line except the error paragraph. The wording for
        /// each counter depends on whether the count is one and whether it equals miFilesTotal.
        /// Example: total 3, extracted 2 and identical 1 give the plural header with 3, the
        /// numbered extracted text with 2 because 2 is not 3, and the singular identical text for a
        /// part of the files.
        /// </summary>
        internal string SummaryVoc(cUI vUI, string vsFoundInLocation, cInstallInfo vInstallInfo)
        {
            string s = "";

            // Exactly one file selects the singular header; zero or several select the plural
            // header with the count.
            if (miFilesTotal == 1)
            {
                s = gV.Tx(vUI.Res(4845, "Der+V+trainer hat eine neue V+datei ~1 gefunden."), vsFoundInLocation) + "\r\n\r\n";
            }
            else
            {
                s = gV.Tx(vUI.Res(4846, "Der+V+trainer hat ~1 neue V+dateien ~2 gefunden."), gV.CultStr(miFilesTotal), vsFoundInLocation) + "\r\n\r\n";
            }

            if (miFilesExtracted > 0)
            {
                if (miFilesExtracted == 1)
                {
                    if (miFilesExtracted == miFilesTotal)
                    {
                        s = s + vUI.Res(4847, "Die V+datei wurde in das Programm aufgenommen und kann jetzt verwendet werden.") + "\r\n\r\n";
                    }
                    else
                    {
                        s = s + vUI.Res(4848, "1 V+datei wurde in das Programm aufgenommen und kann jetzt verwendet werden.") + "\r\n\r\n";
                    }
                }
                else
                {
                    if (miFilesExtracted == miFilesTotal)
                    {
                        s = s + vUI.Res(4849, "Die V+dateien wurden in das Programm aufgenommen und können jetzt verwendet werden.") + "\r\n\r\n";
                    }
                    else
                    {
                        s = s + gV.Tx(vUI.Res(4850, "~1 V+dateien wurden in das Programm aufgenommen und können jetzt verwendet werden."), gV.CultStr(miFilesExtracted)) + "\r\n\r\n";
                    }
                }
            }

            if (miFilesIdentical > 0)
            {
                if (miFilesIdentical == 1)
                {
                    if (miFilesIdentical == miFilesTotal)
                    {
                        s = s + vUI.Res(4851, "Die V+datei war jedoch bereits vorhanden und wurde daher gelöscht.") + "\r\n\r\n";
                    }
                    else
                    {
                        s = s + vUI.Res(4852, "1 V+datei war bereits vorhanden und wurde daher gelöscht.") + "\r\n\r\n";
                    }
                }
                else
                {
                    if (miFilesIdentical == miFilesTotal)
                    {
                        s = s + vUI.Res(4853, "Die V+dateien waren jedoch bereits vorhanden und wurden daher gelöscht.") + "\r\n\r\n";
                    }
                    else
                    {
                        s = s + gV.Tx(vUI.Res(4854, "~1 V+dateien waren bereits vorhanden und wurden daher gelöscht."), gV.CultStr(miFilesIdentical)) + "\r\n\r\n";
                    }
                }
            }

            if (miFilesRenamed > 0)
            {
                if (miFilesRenamed == 1)
                {
                    if (miFilesRenamed == miFilesTotal)
                    {
                        s = s + vUI.Res(4855, "Die V+datei musste umbenannt werden, da eine gleichnamige Datei bereits existiert.") + "\r\n\r\n";
                    }
                    else
                    {
                        s = s + vUI.Res(4856, "1 V+datei musste umbenannt werden, da eine gleichnamige Datei bereits existiert.") + "\r\n\r\n";
                    }
                }
                else
                {
                    if (miFilesRenamed == miFilesTotal)
                    {
                        s = s + vUI.Res(4857, "Die V+dateien mussten umbenannt werden, da eine gleichnamige Datei bereits existiert.") + "\r\n\r\n";
                    }
                    else
                    {
                        s = s + gV.Tx(vUI.Res(4858, "~1 V+dateien mussten umbenannt werden, da eine gleichnamige Datei bereits existiert."), gV.CultStr(miFilesRenamed)) + "\r\n\r\n";
                    }
                }
            }

            // The error texts insert the collected error file text; only the plural text for a
            // part of the files also inserts the count, as its first placeholder.
            if (miFilesError > 0)
            {
                if (miFilesError == 1)
                {
                    if (miFilesError == miFilesTotal)
                    {
                        s = s + gV.Tx(vUI.Res(4859, "Die V+datei konnte jedoch nicht in das Programm aufgenommen werden, da ein Fehler{{error}} aufgetreten ist: ~1."), msbErrorFiles.ToString());
                    }
                    else
                    {
                        s = s + gV.Tx(vUI.Res(4860, "1 V+datei konnte nicht in das Programm aufgenommen werden, da ein Fehler{{error}} aufgetreten ist: ~1."), msbErrorFiles.ToString());
                    }
                }
                else
                {
                    if (miFilesError == miFilesTotal)
                    {
                        s = s + gV.Tx(vUI.Res(4861, "Die V+dateien konnten jedoch nicht in das Programm aufgenommen werden, da ein Fehler{{error}} aufgetreten ist: ~1."), msbErrorFiles.ToString());
                    }
                    else
                    {
                        s = s + gV.Tx(vUI.Res(4862, "~1 V+dateien konnten nicht in das Programm aufgenommen werden, da ein Fehler{{error}} aufgetreten ist: ~2."), gV.CultStr(miFilesError), msbErrorFiles.ToString());
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Bullets each pack's file name without the package suffix, then adds one line about how
        /// many files were new, then the note about the backup suffix. With miFilesTotal 4, an
        /// extracted count of 4 selects the all-included text, 1 selects the text naming 1 of 4,
        /// and 0 selects the already-present text. A total of 0 skips that line.
        /// </summary>
        internal string SummaryPackages_UNUSED(cUI vUI, string[] vsDataPackPths, string vsSourceDiry, cInstallInfo vInstallInfo)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();

            // Exactly one path selects the singular wording; an empty array takes the plural
            // branch with count 0.
            if (vsDataPackPths.Length == 1)
            {
                s.Append(gV.Tx(vUI.Res(8116, "Der+V+trainer hat ein neues Download-Paket im Ordner '~1' gefunden:"), vsSourceDiry) + "\r\n\r\n");
            }
            else
            {
                s.Append(gV.Tx(vUI.Res(8117, "Der+V+trainer hat ~1 neue Download-Pakete im Ordner '~2' gefunden:"), gV.CultStr(vsDataPackPths.Length), vsSourceDiry) + "\r\n\r\n");
            }

            foreach (string p in vsDataPackPths)
            {
                s.AppendLine("  *  " + gIO.NoExtension(gIO.FileOf(p), gM.msSUFFIX_LVX(gM.nVersion.V6)));
            }
            s.Append("\r\n");

            if (miFilesTotal != 0)
            {
                if (miFilesExtracted == miFilesTotal)
                {
                    s.Append(vUI.Res(8118, "Die darin enthaltenen Dateien wurden in das Programm aufgenommen und können jetzt verwendet werden.") + "\r\n\r\n");
                }
                else if (miFilesExtracted > 0)
                {
                    s.Append(gV.Tx(vUI.Res(8119, "~1 von ~2 Dateien wurden neu in das Programm aufgenommen und können jetzt verwendet werden."), gV.CultStr(miFilesExtracted), gV.CultStr(miFilesTotal)) + "\r\n\r\n");
                }
                else
                {
                    s.Append(vUI.Res(8120, "Die darin enthaltenen Dateien sind jedoch alle bereits vorhanden.") + "\r\n\r\n");
                }
            }

            if (vsDataPackPths.Length == 1)
            {
                s.Append(gV.Tx(vUI.Res(8121, "Das Download-Paket wurde mit der Dateiendung '~1' versehen. Bitte archivieren Sie diese Datei, um das Download-Paket bei Bedarf neu installieren zu können."), gM.msSUFFIX_BACKUP(gM.nVersion.V6)));
            }
            else
            {
                s.Append(gV.Tx(vUI.Res(8122, "Die Download-Pakete wurden mit der Dateiendung '~1' versehen. Bitte archivieren Sie diese Dateien, um die Download-Pakete bei Bedarf neu installieren zu können."), gM.msSUFFIX_BACKUP(gM.nVersion.V6)));
            }

            return s.ToString();
        }
    }
}
