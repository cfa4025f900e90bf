/*
 * Carries one queued download item from creation to a final status. The item is one of three
 * kinds: a plain file fetched to a temporary path and moved to its destination, a data pack
 * fetched and extracted into a base folder, or a wiki page whose wikitext is imported into an
 * index level or saved as a vocabulary file. Each constructor fixes meType and fills only the
 * fields that type's download path reads, and Download then dispatches on that type. Cancel sets a
 * flag that Download and the download methods check before or after network work, so the item ends
 * as Cancelled.
 */
using System;
using Vok.Core.Online.Wiki;
using Vok.Core.User;

namespace Vok.Core.Online
{
    internal class cDownloadManagerFile
    {
        /// <summary>
        /// Selects the path Download runs. File and VFDataPack fetch over HTTP through cDownload,
        /// and the four wiki kinds go through the wiki API in DownloadWikiPage.
        /// </summary>
        internal enum nType
        {
            File,
            VFDataPack,
            WikiIndex1,
            WikiIndex2,
            WikiIndex3,
            WikiVF
         }

        /// <summary>
        /// Outcome of the last attempt, set together with meStatus. LoadErrorRetry is set only when
        /// a file download left an empty or missing file, and it leaves meStatus as it was.
        /// LoadErrorIgnore goes with S0_Ignore after an exception, a missing page or revision, or a
        /// target path outside the destination folder.
        /// </summary>
        internal enum nLoadStatus
        {
            NotLoaded,
            Existing,
            LoadedNew,
            LoadErrorRetry,
            LoadErrorIgnore,
            Cancelled
        }

        /// <summary>
        /// Lifecycle stage. Constructors start at S1_New, or at S3_Downloaded when an existing
        /// destination file is reused; the download methods end at S0_Ignore, S0_Cancelled or
        /// S3_Downloaded.
        /// </summary>
        internal enum nStatus
        {
            S0_Ignore,
            S0_Cancelled,
            S1_New,
            S2_Downloading,
            S3_Downloaded,
            S4_Evaluated
        }

        internal cDownloadManager mParentManager;
        internal nType meType;

        internal long mlExpectedFileLen;

        internal string msUrl;
        internal string msTempPth;
        internal string msDestPth;

        internal nLoadStatus meLoadStatus;
        /// <summary>
        /// Size in bytes of the result. The file constructors start it at -2, or at the existing
        /// destination size when reused. Both file download methods reset it to -1 before fetching,
        /// and the wiki constructors leave it at 0 until a vocabulary file is saved.
        /// </summary>
        internal long mlFileLen;
        /// <summary>
        /// Kept in a field so Cancel can forward cancellation to the transfer that is running.
        /// </summary>
        internal cDownload mDownload;

        internal string msDestBaseDiry;

        /// <summary>
        /// Wiki source plus the parent entry for the level being fetched: WikiIndex2 needs an
        /// index-1 item, WikiIndex3 an index-2 item, and WikiVF an index-3 directory entry. Only
        /// the one matching meType is set.
        /// </summary>
        internal cWikiRef mWikiRef;
        internal cWikiIndex1Item mWikiIndex1Item;
        internal cWikiIndex2Item mWikiIndex2Item;
        internal cWebDirFile mWikiIndex3Item;

        /// <summary>
        /// Page to fetch. DownloadWikiPage replaces it with each redirect target, so after a
        /// download it names the final page that WikiVF records in the saved file.
        /// </summary>
        internal string msWikiPage;
        internal cWikiApiPageInfo mWikiPageInfo;
        internal string msWikiVFDestDiry;

        internal string msStatusName;

        internal nStatus meStatus;

        internal int miNRetry;
        internal float mfProgress;

        /// <summary>
        /// Set only by Cancel and never reset, so a cancelled item ends as cancelled on any later
        /// Download call.
        /// </summary>
        private bool mbCancel;

        /// <summary>
        /// Constructor for a plain File download. Both parent folders are created up front, so the
        /// later download and move need no folder checks. When the manager's mbUseOldFiles is set
        /// and the destination already exists, the item starts as S3_Downloaded with Existing and
        /// the file's current size.
        /// </summary>
        internal cDownloadManagerFile(cDownloadManager vParentManager, nType veType, string vsUrl, string vsTempPth, string vsDestPth, string vsStatusName, long vlExpectedFileLen)
        {
            mParentManager = vParentManager;
            meType = veType;

            mlExpectedFileLen = vlExpectedFileLen;

            msUrl = vsUrl;
            msTempPth = vsTempPth;
            msDestPth = vsDestPth;
            gIO.CreateDiryForPth(msTempPth);
            gIO.CreateDiryForPth(msDestPth);

            mlFileLen = -2;

            meStatus = nStatus.S1_New;
            meLoadStatus = nLoadStatus.NotLoaded;

            if (mParentManager.mbUseOldFiles)
            {
                if (gIO.FileExists(msDestPth))
                {
                    meStatus = nStatus.S3_Downloaded;
                    meLoadStatus = nLoadStatus.Existing;
                    mlFileLen = gIO.SecureFileSize(msDestPth);
                }
            }

            msStatusName = vsStatusName;
        }

        /// <summary>
        /// Constructor for a VFDataPack download. It stores a base folder to extract into instead
        /// of a destination file, so only the temp path's folder is created and no existing file is
        /// reused. vbDummyBool is not read; without it this signature would have the same parameter
        /// types as the first constructor.
        /// </summary>
        internal cDownloadManagerFile(cDownloadManager vParentManager, nType veType, string vsUrl, string vsTempPth, string vsDestBaseDiry, bool vbDummyBool, string vsStatusName, long vlExpectedFileLen)
        {
            mParentManager = vParentManager;
            meType = veType;

            mlExpectedFileLen = vlExpectedFileLen;

            msUrl = vsUrl;
            msTempPth = vsTempPth;
            msDestBaseDiry = vsDestBaseDiry;
            gIO.CreateDiryForPth(msTempPth);

            mlFileLen = -2;

            meStatus = nStatus.S1_New;
            meLoadStatus = nLoadStatus.NotLoaded;

            msStatusName = vsStatusName;
        }

        /// <summary>
        /// The four wiki constructors differ by which parent entry is passed, and each takes its
        /// page name from it: the fixed index-1 name, the index-1 item's index-2 link, the index-2
        /// item's index-3 link, or the index-3 entry's download URL.
        /// </summary>
        internal cDownloadManagerFile(cDownloadManager vParentManager, cWikiRef vWikiRef, long vlExpectedFileLen)
        {
            mParentManager = vParentManager;
            meType = nType.WikiIndex1;

            mlExpectedFileLen = vlExpectedFileLen;

            mWikiRef = vWikiRef;

            msWikiPage = cWikiPageNames.PageNameIndex1_;
            mWikiPageInfo = null;

            meStatus = nStatus.S1_New;

            CalcWikiStatusName();
        }

        internal cDownloadManagerFile(cDownloadManager vParentManager, cWikiRef vWikiRef, cWikiIndex1Item vWikiIndex1Item, long vlExpectedFileLen = 0)
        {
            mParentManager = vParentManager;
            meType = nType.WikiIndex2;

            mlExpectedFileLen = vlExpectedFileLen;

            mWikiRef = vWikiRef;
            mWikiIndex1Item = vWikiIndex1Item;

            msWikiPage = mWikiIndex1Item.msIndex2Link;
            mWikiPageInfo = null;

            meStatus = nStatus.S1_New;

            CalcWikiStatusName();
        }

        internal cDownloadManagerFile(cDownloadManager vParentManager, cWikiRef vWikiRef, cWikiIndex2Item vWikiIndex2Item, long vlExpectedFileLen = 0)
        {
            mParentManager = vParentManager;
            meType = nType.WikiIndex3;

            mlExpectedFileLen = vlExpectedFileLen;

            mWikiRef = vWikiRef;
            mWikiIndex2Item = vWikiIndex2Item;

            msWikiPage = mWikiIndex2Item.msIndex3Link;
            mWikiPageInfo = null;

            meStatus = nStatus.S1_New;

            CalcWikiStatusName();
        }

        /// <summary>
        /// For WikiVF, vsDestDiry is the root that the saved vocabulary file must stay inside.
        /// </summary>
        internal cDownloadManagerFile(cDownloadManager vParentManager, cWikiRef vWikiRef, cWebDirFile vWikiIndex3Item, string vsDestDiry, long vlExpectedFileLen = 0)
        {
            mParentManager = vParentManager;
            meType = nType.WikiVF;

            mlExpectedFileLen = vlExpectedFileLen;

            mWikiRef = vWikiRef;
            mWikiIndex3Item = vWikiIndex3Item;

            msWikiPage = vWikiIndex3Item.msUrlDownload;
            msWikiVFDestDiry = vsDestDiry;
            mWikiPageInfo = null;

            meStatus = nStatus.S1_New;

            CalcWikiStatusName();
        }

        /// <summary>
        /// A flag already set ends the item as Cancelled without network access; otherwise the call
        /// dispatches on meType. The two file paths catch every exception themselves, while
        /// exceptions from DownloadWikiPage reach the caller.
        /// </summary>
        internal void Download(cUI vUI, cUser vUser)
        {
            if (mbCancel)
            {
                meStatus = nStatus.S0_Cancelled;
                meLoadStatus = nLoadStatus.Cancelled;
                return;
            }

            switch (meType)
            {
                case nType.File: DownloadFile(); break;
                case nType.VFDataPack: DownloadVFDataPack(vUI, vUser); break;
                case nType.WikiIndex1:
                case nType.WikiIndex2:
                case nType.WikiIndex3:
                case nType.WikiVF:
                    DownloadWikiPage(vUI, vUser);
                    break;
                default: gM.UnexpectedCase(""); break;
            }
        }

        /// <summary>
        /// Fills msStatusName with the page name followed by the wiki caption through gV.Tx's ~1
        /// and ~2 placeholders. Each wiki constructor calls it once, so the name shows the page
        /// before any redirect is followed.
        /// </summary>
        private void CalcWikiStatusName()
        {
            switch (meType)
            {
                case nType.WikiIndex1:
                case nType.WikiIndex2:
                case nType.WikiIndex3:
                case nType.WikiVF:
                    msStatusName = gV.Tx("~1 (~2)", msWikiPage, mWikiRef.msCaption); break;
                default: gM.UnexpectedCase(""); break;
            }
        }

        /// <summary>
        /// Sets the flag and the final status at once and forwards to the cDownload, if any. The
        /// download methods then see the flag after the transfer returns and delete the partial
        /// temp file.
        /// </summary>
        internal void Cancel()
        {
            mbCancel = true;
            if (mDownload != null) mDownload.Cancel();
            meStatus = nStatus.S0_Cancelled;
            meLoadStatus = nLoadStatus.Cancelled;
        }

        /// <summary>
        /// Fetches the pack to msTempPth and, if the file is non-empty, extracts it into
        /// msDestBaseDiry using the user's temp folder. Unlike DownloadFile, it leaves the pack at
        /// the temp path. An empty or missing file gives LoadErrorRetry, and any exception deletes
        /// the temp file and marks the item ignored.
        /// </summary>
        private void DownloadVFDataPack(cUI vUI, cUser vUser)
        {
            mlFileLen = -1;

            meLoadStatus = nLoadStatus.NotLoaded;

            try
            {
                // A leftover temp file from an earlier attempt is removed, so the size read below
                // reflects only this transfer.
                if (gIO.FileExists(msTempPth)) gIO.SecureKill(msTempPth);
                mDownload = new cDownload();
                mlFileLen = mDownload.DownloadFile(cUrl.WithHttp(msUrl), msTempPth, null, this);
                mDownload.Dispose();

                // Checked after the transfer returns, because Cancel may have stopped it part-way;
                // the partial file is discarded.
                if (mbCancel)
                {
                    if (gIO.FileExists(msTempPth)) gIO.SecureKill(msTempPth);
                    meStatus = nStatus.S0_Cancelled;
                    meLoadStatus = nLoadStatus.Cancelled;
                    return;
                }

                // The size is read back from disk, replacing the value returned by the download.
                mlFileLen = gIO.SecureFileSize(msTempPth);

                if (mlFileLen <= 0)
                {
                    gIO.SecureKill(msTempPth);
                    meLoadStatus = nLoadStatus.LoadErrorRetry;
                }
                else
                {
                    var r = new cExtractStat();
                    var dp = new cDataPack(msTempPth, vUI);
                    dp.Extract(vUI, msDestBaseDiry, vUser.TempDiry, false, false, r, null);

                    meStatus = nStatus.S3_Downloaded;
                    meLoadStatus = nLoadStatus.LoadedNew;
                }
            }
            catch
            {
                if (gIO.FileExists(msTempPth)) gIO.SecureKill(msTempPth);
                meStatus = nStatus.S0_Ignore;
                meLoadStatus = nLoadStatus.LoadErrorIgnore;
            }
        }

        /// <summary>
        /// Fetches msUrl to msTempPth, then replaces msDestPth with it. Example: temp a.tmp and
        /// destination a.voc with a 1200-byte result sets mlFileLen to 1200, deletes an old a.voc,
        /// moves the file and ends S3_Downloaded with LoadedNew. A 0-byte result deletes a.tmp and
        /// ends with LoadErrorRetry. When both paths are the same string, the file stays where it
        /// was downloaded.
        /// </summary>
        private void DownloadFile()
        {
            mlFileLen = -1;

            meLoadStatus = nLoadStatus.NotLoaded;

            try
            {
                if (gIO.FileExists(msTempPth)) gIO.SecureKill(msTempPth);
                mDownload = new cDownload();
                mlFileLen = mDownload.DownloadFile(cUrl.WithHttp(msUrl), msTempPth, null, this);
                mDownload.Dispose();
                if (mbCancel)
                {
                    if (gIO.FileExists(msTempPth)) gIO.SecureKill(msTempPth);
                    meStatus = nStatus.S0_Cancelled;
                    meLoadStatus = nLoadStatus.Cancelled;
                    return;
                }

                mlFileLen = gIO.SecureFileSize(msTempPth);

                if (mlFileLen <= 0)
                {
                    gIO.SecureKill(msTempPth);
                    meLoadStatus = nLoadStatus.LoadErrorRetry;
                }
                else if (msTempPth == msDestPth)
                {
                    meStatus = nStatus.S3_Downloaded;
                    meLoadStatus = nLoadStatus.LoadedNew;
                }
                else
                {
                    if (gIO.FileExists(msDestPth)) gIO.SecureKill(msDestPth);
                    gIO.SecureMoveFile(msTempPth, msDestPth, false);

                    meStatus = nStatus.S3_Downloaded;
                    meLoadStatus = nLoadStatus.LoadedNew;
                }
            }
            catch
            {
                if (gIO.FileExists(msTempPth)) gIO.SecureKill(msTempPth);
                meStatus = nStatus.S0_Ignore;
                meLoadStatus = nLoadStatus.LoadErrorIgnore;
            }
        }

        /// <summary>
        /// Resolves the page through the wiki API, then imports the last revision's wikitext
        /// according to meType. Index levels are created on the owning entry and filled, while
        /// WikiVF builds a new vocabulary file, imports into it and saves it under
        /// msWikiVFDestDiry. A missing page or revision marks the item ignored.
        /// </summary>
        private void DownloadWikiPage(cUI vUI, cUser vUser)
        {
            mWikiRef.CreateApi();

            //Needed to find out redirects
            cBoxedException bexWikiPageInfo = new cBoxedException();
            // Each pass fetches info for the current name, and a redirect swaps msWikiPage for its
            // target and loops. A redirect without a target is reported, and the redirect page
            // itself is then used.
            while (true)
            {
                mWikiPageInfo = mWikiRef.mApi.PageInfo(msWikiPage, false, false, bexWikiPageInfo, true);
                if (mWikiPageInfo == null || mWikiPageInfo.mLastRevision == null)
                {
                    meStatus = nStatus.S0_Ignore;
                    meLoadStatus = nLoadStatus.LoadErrorIgnore;
                    return;
                }

                // Cancellation is noticed only here, after each page info has arrived.
                if (mbCancel)
                {
                    meStatus = nStatus.S0_Cancelled;
                    meLoadStatus = nLoadStatus.Cancelled;
                    return;
                }

                if (!mWikiPageInfo.mbRedirect) break;
                var s = mWikiPageInfo.mLastRevision.RedirectToPage;
                if (string.IsNullOrEmpty(s))
                {
                    gM.UnexpectedCase("");
                    break;
                }
                else msWikiPage = s;
            }

            switch (meType)
            {
                // Each index level first asks its owner to create the target index, then imports
                // the wikitext into it; WikiIndex3 also passes the language infos.
                case nType.WikiIndex1:
                    mWikiRef.CreateIndex1();
                    cWiki.Import(mWikiRef.mIndex1, mWikiPageInfo.mLastRevision.msWTContent, vUI);
                    break;
                case nType.WikiIndex2:
                    mWikiIndex1Item.CreateIndex2();
                    cWiki.Import(mWikiIndex1Item.mIndex2, mWikiPageInfo.mLastRevision.msWTContent, vUI);
                    break;
                case nType.WikiIndex3:
                    mWikiIndex2Item.CreateIndex3();
                    cWiki.Import(mWikiIndex2Item.mIndex3, mWikiPageInfo.mLastRevision.msWTContent, gM.mLangInfos, vUI);
                    break;
                // The target path joins the destination root with the index-3 entry's folder and
                // new file name. If it resolves outside the root, for example because the folder
                // climbs up with '..', the vocabulary file is disposed and the item is ignored.
                case nType.WikiVF:
                    Vok.Core.VF.cVF vf = gM.Data.CreateVF();
                    cBoxedString bsFoundMediaColl = new cBoxedString("");
                    cFile.nLocation loc = gM.mInstallInfo.LocationOfVocDiry(msWikiVFDestDiry);
                    string s = gIO.PthCombine(msWikiVFDestDiry, mWikiIndex3Item.msFolder, mWikiIndex3Item.msNewFile);
                    if (!IsInsideDiry(s, msWikiVFDestDiry))
                    {
                        vf.Dispose();
                        meStatus = nStatus.S0_Ignore;
                        meLoadStatus = nLoadStatus.LoadErrorIgnore;
                        return;
                    }
                    cWiki.Import(vf, mWikiPageInfo.mLastRevision.msWTContent, bsFoundMediaColl, gM.mLangInfos, vUI, vUser, System.DateTime.Now, mWikiRef.PageUrl(msWikiPage), s, loc);

                    if (gIO.FileExists(s)) gIO.SecureKill(s);

                    // Wiki metadata is stored on the file before saving: base URL, page name after
                    // redirects, page URL, revision ID, touch timestamp and refresh time.
                    vf.msWikiBaseUrl = mWikiRef.msBaseUrl;
                    vf.msWikiPageName = msWikiPage;
                    vf.msWikiPageUrl = mWikiRef.PageUrl(msWikiPage);
                    vf.msWikiRevisionID = mWikiPageInfo.msLastRevID;
                    vf.msWikiTimeStamp = mWikiPageInfo.msTouched;
                    vf.mtWikiLastRefresh = System.DateTime.Now;

                    // Write access is requested for the location and target path before Save, and
                    // read access is set again afterwards.
                    vf.SetWriteAccess(loc, s, vUI, false);
                    vf.Save(loc, s, vUser, vUI, false, false);
                    vf.SetReadAccess();
                    vf.Dispose();

                    // Only WikiVF records a size; the index types keep the constructor's value.
                    mlFileLen = gIO.SecureFileSize(s);

                    break;
                default: gM.UnexpectedCase(""); break;
            }
            meStatus = nStatus.S3_Downloaded;
            meLoadStatus = nLoadStatus.LoadedNew;
        }

        /// <summary>
        /// True if the full path lies below the given folder.
        /// </summary>
        private static bool IsInsideDiry(string vsPth, string vsDiry)
        {
            // Both paths are made absolute and the folder gets exactly one trailing separator
            // before an ordinal prefix test. So C:\Voc does not match C:\VocOther\a, a path equal
            // to the folder returns false, and case must match.
            string sDiry = System.IO.Path.GetFullPath(vsDiry).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return System.IO.Path.GetFullPath(vsPth).StartsWith(sDiry, StringComparison.Ordinal);
        }

        /// <summary>
        /// File, VFDataPack and WikiVF count as valid when mlFileLen is positive; the index types
        /// count as valid when page info was fetched.
        /// </summary>
        internal bool ResultIsValid_UNUSED
        {
            get
            {
                switch (meType)
                {
                    case nType.File:
                    case nType.VFDataPack:
                    case nType.WikiVF:
                        return mlFileLen > 0;
                    case nType.WikiIndex1:
                    case nType.WikiIndex2:
                    case nType.WikiIndex3:
                        return mWikiPageInfo != null;
                    default:
                        gM.UnexpectedCase("");
                        return false;
                }
            }
        }

        /// <summary>
        /// Accessor over mfProgress; nothing in this class writes it.
        /// </summary>
        internal float Progress
        {
            get
            {
                return mfProgress;
            }
            set
            {
                mfProgress = value;
            }
        }
    }
}
