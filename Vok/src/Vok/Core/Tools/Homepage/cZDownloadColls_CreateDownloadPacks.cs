/*
 * Keeps a size history for download collections so that each collection can be given a
 * first-release date and a current-version date. A cPossSize_DEV record holds an internal name, a
 * download folder file, a byte size, file and entry counts, and two dates. It can be built from a
 * cZDownloadColl, read from a cInput or from one plain-text line, and written back as one line.
 * cPossSizes_DEV owns the list of records, reads and writes whole files of them, and matches the
 * current collections against the list by download folder file. AddCollections appends a record
 * only for a collection whose figures changed, and copies the derived dates onto the collection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Online;
using Vok.Core.Upgrade;

namespace Vok.Core.Tools.Homepage
{
    internal class cPossSize_DEV
    {

        internal cPossSize_DEV()
        {
        }

        internal cPossSize_DEV(string vsInternalName, string vsDownloadFolderFile, long vlSize, int viNFiles, int viNEntry, DateTime vtDate, DateTime vtFirstDate)
        {
            this.msInternalName = vsInternalName;
            this.msDownloadFolderFile = vsDownloadFolderFile;
            this.mlSize = vlSize;
            this.miFileCount = viNFiles;
            this.miEntryCount = viNEntry;
            this.mtCurVersionDate = vtDate;
            this.mtFirstVersionDate = vtFirstDate;
        }

        /// <summary>
        /// Takes the name, size and counts from the collection and asks it for its download folder
        /// file under veVersion, with the same second argument AddCollections uses. Records built
        /// this way therefore compare directly with the folder files matched there.
        /// </summary>
        internal cPossSize_DEV(gM.nVersion veVersion, cZDownloadColl vColl, DateTime vtCurVersionDate, DateTime vtFirstVersionDate)
        {
            this.msInternalName = vColl.msInternalName;
            this.msDownloadFolderFile = vColl.DownloadFolderFile(veVersion, true);
            this.mlSize = vColl.mlFileSize;
            this.miFileCount = vColl.FileCount;
            this.miEntryCount = vColl.miEntryCount;
            this.mtCurVersionDate = vtCurVersionDate;
            this.mtFirstVersionDate = vtFirstVersionDate;
        }

        internal cPossSize_DEV(cInput vInput)
        {
            this.LoadVT2(vInput);
        }

        internal cPossSize_DEV(gM.nVersion veVersion, cPlainTextReader vSrd)
        {
            this.Load(veVersion, vSrd);
        }

        internal void CopyFrom(cPossSize_DEV vSource)
        {
            this.msInternalName = vSource.msInternalName;
            this.msDownloadFolderFile = vSource.msDownloadFolderFile;
            this.mlSize = vSource.mlSize;
            this.miFileCount = vSource.miFileCount;
            this.miEntryCount = vSource.miEntryCount;
            this.mtCurVersionDate = vSource.mtCurVersionDate;
            this.mtFirstVersionDate = vSource.mtFirstVersionDate;
        }

        /// <summary>
        /// Compares size, entry count, file count, folder file and internal name, but not the two
        /// dates. A record that differs only in its dates therefore counts as similar, and
        /// AddCollections relies on this to avoid recording an unchanged collection again.
        /// </summary>
        internal bool IsSimilarTo(cPossSize_DEV vPossSize)
        {
            if (this.mlSize != vPossSize.mlSize)
            {
                return false;
            }
            if (this.miEntryCount != vPossSize.miEntryCount)
            {
                return false;
            }
            if (this.miFileCount != vPossSize.miFileCount)
            {
                return false;
            }
            if (this.msDownloadFolderFile != vPossSize.msDownloadFolderFile)
            {
                return false;
            }
            if (this.msInternalName != vPossSize.msInternalName)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the seven fields in constructor order. Both dates pass through gV.CultDtm and keep
        /// only their Date part, so any time of day is dropped.
        /// </summary>
        internal void LoadVT2(cInput vInput)
        {
            if (!gM.AssertTrue(true))
            {
                return;
            }
            this.msInternalName = vInput.ReadStrAndRestore();
            this.msDownloadFolderFile = vInput.ReadStrAndRestore();
            this.mlSize = vInput.ReadLng();
            this.miFileCount = vInput.ReadInt();
            this.miEntryCount = vInput.ReadInt();
            this.mtCurVersionDate = gV.CultDtm(vInput.ReadStrWithoutRestore()).Date;
            this.mtFirstVersionDate = gV.CultDtm(vInput.ReadStrWithoutRestore()).Date;
        }

        /// <summary>
        /// Writes one comma-separated line such as "name","folder/file",1200,3,450,"date1","date2".
        /// The strings and dates are quoted and the three numbers are bare. Load parses exactly
        /// this layout, so the field order in both methods must stay the same; gIO.IOText here is
        /// undone by gIO.IOTextRestore there.
        /// </summary>
        internal void Save(cPlainTextWriter vSwr)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("\"" + gIO.IOText(this.msInternalName) + "\",");
            stringBuilder.Append("\"" + gIO.IOText(this.msDownloadFolderFile) + "\",");
            stringBuilder.Append(gV.DataStr(this.mlSize) + ",");
            stringBuilder.Append(gV.DataStr(this.miFileCount) + ",");
            stringBuilder.Append(gV.DataStr(this.miEntryCount) + ",");
            stringBuilder.Append("\"" + gV.CultStr(this.mtCurVersionDate, false) + "\",");
            stringBuilder.Append("\"" + gV.CultStr(this.mtFirstVersionDate, false) + "\"");
            vSwr.WriteLinePlain(stringBuilder.ToString());
        }

        /// <summary>
        /// V1 and V2 are reported through gM.UnexpectedCase and leave every field at its default. A
        /// comma is appended so that the last quoted field also ends in the '",' terminator that
        /// NextString looks for. Numbers that fail to parse fall back to 0.
        /// </summary>
        internal void Load(gM.nVersion veVersion, cPlainTextReader vSrd)
        {
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                string exceptionMessage = "";
                gM.UnexpectedCase(exceptionMessage);
                return;
            }
            cBoxedString line = new cBoxedString(vSrd.ReadLinePlain() + ",");
            this.msInternalName = gIO.IOTextRestore(cPossSize_DEV.NextString(line, true));
            this.msDownloadFolderFile = gIO.IOTextRestore(cPossSize_DEV.NextString(line, true));
            this.mlSize = gV.DataLng(cPossSize_DEV.NextString(line, false), 0L);
            this.miFileCount = gV.DataInt(cPossSize_DEV.NextString(line, false), 0);
            this.miEntryCount = gV.DataInt(cPossSize_DEV.NextString(line, false), 0);
            this.mtCurVersionDate = gV.CultDtm(cPossSize_DEV.NextString(line, true));
            this.mtFirstVersionDate = gV.CultDtm(cPossSize_DEV.NextString(line, true));
        }

        /// <summary>
        /// Removes one field from the front of vLine, shortening it in place. A quoted field is
        /// taken after the first '"' up to the next '",', and that terminator is dropped. An
        /// unquoted field is the text before the first comma, and that comma is dropped. Trace on
        /// '"A","B",7,': the first call gives A and leaves '"B",7,'; the next gives B and leaves
        /// '7,'; an unquoted call then gives 7 and leaves nothing. If the terminator is missing,
        /// the method returns an empty string and leaves vLine as it was.
        /// </summary>
        private static string NextString(cBoxedString vLine, bool vbInQuotationMarks)
        {
            int start = -1;
            if (vbInQuotationMarks)
            {
                start = vLine.msValue.IndexOf('"');
                if (start < 0)
                {
                    return "";
                }
                start++;
                int end = vLine.msValue.IndexOf("\",", start, StringComparison.Ordinal);
                if (end < 0)
                {
                    return "";
                }
                string result = vLine.msValue.Substring(start, end - start);
                end += "\",".Length;
                vLine.msValue = vLine.msValue.Substring(end);
                return result;
            }
            start = vLine.msValue.IndexOf(',');
            if (start < 0)
            {
                return "";
            }
            string value = vLine.msValue.Substring(0, start);
            vLine.msValue = vLine.msValue.Substring(start + ",".Length);
            return value;
        }

        internal string msInternalName;

        internal string msDownloadFolderFile;

        internal long mlSize;

        internal int miFileCount;

        internal int miEntryCount;

        internal DateTime mtCurVersionDate;

        internal DateTime mtFirstVersionDate;
    }

    internal class cPossSizes_DEV
    {

        /// <summary>
        /// The version is kept for AddCollections, which passes it to each collection when asking
        /// for its download folder file.
        /// </summary>
        internal cPossSizes_DEV(gM.nVersion veVersion)
        {
            this.meVersion = veVersion;
        }

        internal int Count
        {
            get
            {
                return this.mPossSizes.Count;
            }
        }

        /// <summary>
        /// Appends a record with default fields and returns it, so the caller fills it in after it
        /// is already in the list.
        /// </summary>
        internal cPossSize_DEV NewEntry()
        {
            cPossSize_DEV possSize = new cPossSize_DEV();
            this.mPossSizes.Add(possSize);
            return possSize;
        }

        internal void Add(cPossSize_DEV vPossSize)
        {
            this.mPossSizes.Add(vPossSize);
        }

        /// <summary>
        /// Scans the list with IsSimilarTo and stops at the first match; an empty list gives false.
        /// </summary>
        internal bool HasSimilarEntry(cPossSize_DEV vPossSize)
        {
            if (this.mPossSizes.Count > 0)
            {
                foreach (cPossSize_DEV possSize in this.mPossSizes)
                {
                    if (possSize.IsSimilarTo(vPossSize))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes one line per record, in list order. An exception while opening or writing is
        /// reported at high level instead of being thrown. The writer always goes to
        /// cData.SecureClose, including when creation failed and the variable is still null.
        /// </summary>
        internal void Save(string vsPth)
        {
            cPlainTextWriter cPlainTextWriter = null;
            try
            {
                cPlainTextWriter = gM.Data.CreatePlainTextWriter(vsPth, gM.mencIO, false);
                foreach (cPossSize_DEV possSize in this.mPossSizes)
                {
                    possSize.Save(cPlainTextWriter);
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
            }
            finally
            {
                cData.SecureClose(cPlainTextWriter);
            }
        }

        /// <summary>
        /// A missing file empties the list. Otherwise the list is cleared and one record is read
        /// per pass until the input reports end of file.
        /// </summary>
        internal void LoadVT2(string vsPth)
        {
            if (!gM.AssertTrue(true))
            {
                return;
            }
            if (!gIO.FileExists(vsPth))
            {
                this.mPossSizes.Clear();
                return;
            }
            cInput input = gM.OS.CreateInput(vsPth);
            this.mPossSizes.Clear();
            while (!input.EndOfFile)
            {
                this.mPossSizes.Add(new cPossSize_DEV(input));
            }
            cInput.Close(input);
        }

        /// <summary>
        /// V1 and V2 are reported as unexpected and leave the current list untouched. For other
        /// versions the list is cleared first, so a missing file yields an empty list. On a read
        /// error the list is cleared again, so no partly read history survives.
        /// </summary>
        internal void Load(gM.nVersion veVersion, string vsPth)
        {
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                string exceptionMessage = "";
                gM.UnexpectedCase(exceptionMessage);
                return;
            }
            this.mPossSizes.Clear();
            if (!gIO.FileExists(vsPth))
            {
                return;
            }
            cPlainTextReader cPlainTextReader = null;
            try
            {
                cPlainTextReader = gM.Data.CreatePlainTextReader(vsPth, gM.mencIO);
                while (!cPlainTextReader.EndOfStream)
                {
                    this.mPossSizes.Add(new cPossSize_DEV(veVersion, cPlainTextReader));
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
                this.mPossSizes.Clear();
            }
            finally
            {
                cData.SecureClose(cPlainTextReader);
            }
        }

        /// <summary>
        /// For each collection, looks at the records with the same download folder file. The
        /// current-version date becomes the latest of their current dates. The first-version date
        /// comes from the last such record in list order, or is today if there is none. Example:
        /// the history holds one record for folder file F with current date D2 and first date D1.
        /// If the collection still has the same size and counts, nothing is added and it gets D2
        /// and D1. If its size changed, a record with today and D1 is appended and the collection
        /// gets today and D1.
        /// </summary>
        internal void AddCollections(cZDownloadColls vColls)
        {
            // Read once, so every record added in this call carries the same day, with the time of
            // day removed.
            DateTime date = DateTime.Now.Date;
            foreach (cZDownloadColl coll in vColls.mColls)
            {
                string downloadFolderFile = coll.DownloadFolderFile(this.meVersion, true);
                DateTime curVersionDate = gV.DtmMinValue;
                DateTime firstVersionDate = date;
                foreach (cPossSize_DEV possSize in this.mPossSizes)
                {
                    if (possSize.msDownloadFolderFile == downloadFolderFile)
                    {
                        curVersionDate = gV.MaxDtm(curVersionDate, possSize.mtCurVersionDate);
                        firstVersionDate = possSize.mtFirstVersionDate;
                    }
                }
                cPossSize_DEV newPossSize = new cPossSize_DEV(this.meVersion, coll, date, firstVersionDate);
                // Records appended for earlier collections in this same loop also take part in the
                // comparison.
                if (!this.HasSimilarEntry(newPossSize))
                {
                    this.Add(newPossSize);
                    curVersionDate = date;
                }
                // A current-version date already set on the collection is kept, and only an unset
                // one (gV.DtmMinValue) is replaced. The first-version date is always overwritten.
                if (coll.mtCurVersionDate == gV.DtmMinValue)
                {
                    coll.mtCurVersionDate = curVersionDate;
                }
                coll.mtFirstVersionDate = firstVersionDate;
            }
        }

        internal List<cPossSize_DEV> mPossSizes = new List<cPossSize_DEV>();

        private gM.nVersion meVersion;
    }
}
