using System;
using System.Collections.Generic;

namespace Vok.Core.Online
{
    /// <summary>
    /// One entry of a data pack: its folder/file name below the destination folder, its size after
    /// unpacking, where its gzip data starts in the pack, and its file date.
    /// </summary>
    internal class cDataPackFile
    {
        internal string msFolderFile;
        internal long mlUncompressedFileSize;
        internal long mlDataStart;
        internal DateTime mtDate;
    }

    /// <summary>
    /// A download pack (.lvx, or a single packed vocabulary file). Layout: the two version fields
    /// of every data file, the entry count (Int32), per entry folder/file (String), uncompressed
    /// size (Int64), start of its gzip data in the pack (Int64) and file date (Dtm); the gzip data
    /// of the entries follows.
    /// </summary>
    internal class cDataPack
    {
        private string msPth;
        private List<cDataPackFile> mFiles = new List<cDataPackFile>();
        private bool mbValid;
        private bool mbCancel;

        internal cDataPack(string vsPth, cUI vUI)
        {
            msPth = vsPth;
            cDataReader drd = null;
            try
            {
                drd = gM.Data.CreateDataReader(vsPth, gM.nVersion.V6);
                if (drd.VersionError(true, vUI)) return;
                int iCount = drd.ReadInt32();
                for (int i = 0; i < iCount; i++)
                {
                    var f = new cDataPackFile();
                    f.msFolderFile = drd.ReadString();
                    f.mlUncompressedFileSize = drd.ReadInt64();
                    f.mlDataStart = drd.ReadInt64();
                    f.mtDate = drd.ReadDtm();
                    mFiles.Add(f);
                }
                mbValid = true;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, vsPth);
                mFiles.Clear();
            }
            finally
            {
                cData.SecureClose(drd);
            }
        }

        internal int FileCount
        {
            get { return mFiles.Count; }
        }

        internal void Cancel()
        {
            mbCancel = true;
        }

        /// <summary>
        /// Unpacks every entry below vsDestDiry. With vbCompareWithExisting an entry is first
        /// unpacked into vsTempDiry: if the destination holds the same file it is left alone, if
        /// it holds another file the new one gets a free name. Without it the destination is
        /// overwritten. vbKeepDates gives each file the date stored in the pack. Returns 0 when
        /// all went well, -1 when the pack could not be read, an entry failed or the user
        /// cancelled.
        /// </summary>
        internal int Extract(cUI vUI, string vsDestDiry, string vsTempDiry, bool vbCompareWithExisting, bool vbKeepDates, cExtractStat vStat, cExtractStatus vStatus)
        {
            if (!mbValid) return -1;
            int r = 0;
            cChunkReader crd = null;
            try
            {
                crd = gM.Data.CreateChunkReader(msPth);
                foreach (cDataPackFile f in mFiles)
                {
                    if (mbCancel) return -1;
                    vStat.miFilesTotal++;
                    if (vStatus != null) vStatus.StartFile(vUI, f.msFolderFile, f.mlUncompressedFileSize);
                    cExtractStatus.nResult eResult = ExtractFile(f, crd, vsDestDiry, vsTempDiry, vbCompareWithExisting, vbKeepDates);
                    switch (eResult)
                    {
                        case cExtractStatus.nResult.Extracted: vStat.miFilesExtracted++; break;
                        case cExtractStatus.nResult.Renamed: vStat.miFilesRenamed++; break;
                        case cExtractStatus.nResult.Identical: vStat.miFilesIdentical++; break;
                        default:
                            vStat.miFilesError++;
                            if (vStat.msbErrorFiles.Length > 0) vStat.msbErrorFiles.Append(", ");
                            vStat.msbErrorFiles.Append(f.msFolderFile);
                            r = -1;
                            break;
                    }
                    if (vStatus != null) vStatus.FinishFile(vUI, eResult);
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, msPth);
                r = -1;
            }
            finally
            {
                cData.SecureClose(crd);
            }
            return r;
        }

        private cExtractStatus.nResult ExtractFile(cDataPackFile vFile, cChunkReader vCrd, string vsDestDiry, string vsTempDiry, bool vbCompareWithExisting, bool vbKeepDates)
        {
            string sDestPth = gIO.PthCombine(vsDestDiry, gIO.ReplaceDirSep(vFile.msFolderFile));
            bool bExists = gIO.FileExists(sDestPth);
            string sUnpackPth = (vbCompareWithExisting && bExists) ? gIO.PthCombine(vsTempDiry, gIO.FileOf(sDestPth)) : sDestPth;

            if (cCompression.DecompressFile(vFile, vCrd, sUnpackPth) != vFile.mlUncompressedFileSize)
            {
                gIO.SecureKill(sUnpackPth);
                return cExtractStatus.nResult.UnexpectedCase;
            }
            if (vbKeepDates) gIO.SecureSetLastWriteTime(sUnpackPth, vFile.mtDate);
            if (sUnpackPth == sDestPth) return cExtractStatus.nResult.Extracted;

            if (gIO.FilesAreEqual(sUnpackPth, sDestPth))
            {
                gIO.SecureKill(sUnpackPth);
                return cExtractStatus.nResult.Identical;
            }
            string sSuffix = gIO.SuffixOfFile(sDestPth, true);
            string sBase = gIO.NoExtension(sDestPth, sSuffix);
            string sNewPth;
            int i = 2;
            do { sNewPth = sBase + " (" + gV.DataStr(i++) + ")" + sSuffix; } while (gIO.FileExists(sNewPth));
            gIO.SecureMoveFile(sUnpackPth, sNewPth);
            return cExtractStatus.nResult.Renamed;
        }
    }
}
