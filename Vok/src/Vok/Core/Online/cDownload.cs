using System;
using System.IO;
using System.Net;
using Vok.Core.UI;

namespace Vok.Core.Online
{
    /// <summary>
    /// Loads one web address over HTTP into a file or a memory stream. Progress is shown in percent
    /// on a progress bar and on a download manager item; Cancel stops a running transfer between
    /// two chunks.
    /// </summary>
    internal class cDownload
    {
        internal const long mlRESULT_CANCELLED = -1;
        internal const long mlRESULT_ERROR = -2;

        private const int miCHUNK_SIZE = 8192;

        private bool mbCancel;

        /// <summary>
        /// Result of DownloadMemoryStream: the stream at position 0, or null on error or cancel.
        /// </summary>
        internal class cMemoryStreamResult
        {
            internal MemoryStream mmstMemoryStream;
        }

        internal cDownload()
        {
            mbCancel = false;
        }

        internal void Dispose()
        {
        }

        internal void Cancel()
        {
            mbCancel = true;
        }

        /// <summary>
        /// Writes the answer to vsDestPth and returns the number of bytes written. With an empty
        /// path the address is only called and its answer read and dropped; 0 then means success.
        /// A cancel gives mlRESULT_CANCELLED, any other failure mlRESULT_ERROR; in both cases a
        /// partly written file is removed.
        /// </summary>
        internal long DownloadFile(string vsUrl, string vsDestPth, cProgressUI vProgress = null, cDownloadManagerFile vFile = null)
        {
            bool bToFile = !string.IsNullOrEmpty(vsDestPth);
            Stream oDest = null;
            long r;
            try
            {
                if (bToFile)
                {
                    gIO.CreateDiryForPth(vsDestPth);
                    oDest = new FileStream(vsDestPth, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    oDest = Stream.Null;
                }
                r = Transfer(vsUrl, oDest, vProgress, vFile);
                if (!bToFile && r > 0) r = 0;
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, vsDestPth, vsUrl);
                r = mlRESULT_ERROR;
            }
            finally
            {
                if (bToFile) gIO.SecureClose(oDest);
            }
            if (r < 0 && bToFile && gIO.FileExists(vsDestPth)) gIO.SecureKill(vsDestPth);
            return r;
        }

        internal cMemoryStreamResult DownloadMemoryStream(string vsUrl)
        {
            var oResult = new cMemoryStreamResult();
            var mst = new MemoryStream();
            try
            {
                if (Transfer(vsUrl, mst, null, null) >= 0)
                {
                    mst.Position = 0;
                    oResult.mmstMemoryStream = mst;
                }
            }
            catch (Exception ex)
            {
                gM.ErrorMsgDev(ex, "", vsUrl);
            }
            if (oResult.mmstMemoryStream == null) mst.Dispose();
            return oResult;
        }

        /// <summary>
        /// Copies the answer chunk by chunk. The percentage needs the length the server announces;
        /// without it no progress is shown.
        /// </summary>
        private long Transfer(string vsUrl, Stream vDest, cProgressUI vProgress, cDownloadManagerFile vFile)
        {
            if (mbCancel) return mlRESULT_CANCELLED;
            var oRequest = WebRequest.Create(new Uri(vsUrl));
            using (WebResponse oResponse = oRequest.GetResponse())
            using (Stream oSource = oResponse.GetResponseStream())
            {
                long lTotal = oResponse.ContentLength;
                long lDone = 0;
                byte[] yBuffer = new byte[miCHUNK_SIZE];
                int iRead;
                while ((iRead = oSource.Read(yBuffer, 0, yBuffer.Length)) > 0)
                {
                    if (mbCancel) return mlRESULT_CANCELLED;
                    vDest.Write(yBuffer, 0, iRead);
                    lDone += iRead;
                    if (lTotal > 0)
                    {
                        double dPercent = 100.0 * lDone / lTotal;
                        if (vProgress != null) vProgress.Value = dPercent;
                        if (vFile != null) vFile.Progress = (float)dPercent;
                    }
                }
                return lDone;
            }
        }
    }
}
