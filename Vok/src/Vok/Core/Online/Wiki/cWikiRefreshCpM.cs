/*
 * Recomputes the per-month click values (CpM) stored in a three-level tree of wiki index pages and
 * writes changed pages back. It logs in, reads the single level-1 index page and walks level-2
 * pages, then level-3 pages, each named by an entry one level up. For each level-3 file entry it
 * works out a new value from the file page's counter and first revision time. Each level's totals
 * are then written into its parent entry. Every upload first checks that the page's revision ID
 * has not moved since download, and failures are collected as messages instead of stopping the
 * run. All of this happens inside the DoWork handler of a BackgroundWorker.
 */
using System;
using System.Text;
using System.ComponentModel;

using Vok.Core;
using Vok.Core.User;

namespace Vok.Core.Online.Wiki
{
    /// <summary>
    /// Aktualisierung der CpM-Werte
    /// </summary>
    public class cWikiRefreshCpM
    {
        /// <summary>
        /// Session used for the UI object, the user's wiki account and the upload summary text; the
        /// constructor sets it and Dispose clears it.
        /// </summary>
        private cSession mSession;

        public cWikiRefreshCpM(cSession vSession)
        {
            mSession = vSession;
        }

        /// <summary>
        /// Drops the session reference; bgwRefreshCpM_DoWork and UploadLogin read mSession, so call
        /// this only after the worker has finished.
        /// </summary>
        public void Dispose()
        {
            mSession = null;
        } // Dispose

        /// <summary>
        /// Expects e.Argument to be a cWikiRef. Progress goes to the UI through ReportProgress(0,
        /// cWikiUploadBgwUserState), and the final text is stored in the cWikiRefreshCpMResult
        /// placed in e.Result.
        /// </summary>
        public void bgwRefreshCpM_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgw = (BackgroundWorker)sender;
            cWikiRefreshCpMResult oResult = new cWikiRefreshCpMResult();
            // The result object is set before any early return, so the completion handler always
            // gets a result, with msMessage still unset when the run stops before the end.
            e.Result = oResult;
            cWikiRef oWikiRef = (cWikiRef)e.Argument;
            cBoxedException oBoxedException = new cBoxedException();
            // When the wiki's miReqVersionUpload exceeds the fixed limit or the wiki is flagged as
            // down, nothing is contacted; only a status line is reported.
            if ((oWikiRef.miReqVersionUpload > 40143) || oWikiRef.mbIsDown)
            {
                string sMsg = cUI.NoRes("Zugriff nicht möglich.");
                bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, sMsg, ""));
                return;
            }

            // Login
            cWikiApi oAPI = new cWikiApi(oWikiRef.msBaseUrl);
            // UploadLogin reports its own detail messages; this only adds the generic failure
            // line.
            if (!UploadLogin(bgw, oWikiRef, oAPI, oResult))
            {
                string strMsg = cUI.NoRes("Login fehlgeschlagen.");
                bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, strMsg, ""));
                return;
            } // if Login

            if (bgw.CancellationPending)
            {
                oAPI.Logout();
                return;
            } // if CancellationPending

            // Muttersprachen-Index '1' laden
            string[] sPath = new string[4];
            StringBuilder sbError = new StringBuilder();
            sPath[1] = cWikiPageNames.PageNameIndex1_;
            bgw.ReportProgress(0, new cWikiUploadBgwUserState(null,
                gV.Tx(cUI.NoRes("Muttersprachen-Index '~1': Download"), sPath[1]), ""));
            // Unlike DownloadPage, this request sets the third flag; the level-1 page info is
            // where the edit token comes from.
            cWikiApiPageInfo pi1 = oAPI.PageInfo(sPath[1], false, true, null, true);
            // Without a usable level-1 page there is nothing to walk, so the run logs out and
            // ends.
            if ((pi1 == null) || (pi1.mLastRevision == null) || pi1.mbMissing)
            {
                oAPI.Logout();
                string strMsg = gV.Tx(
                    cUI.NoRes("Fehler beim Download des Muttersprachen-Index '~1'!"), sPath[1]);
                bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, strMsg, ""));
                return;
            } // if Pi1
            // This one token from the level-1 download is reused for every upload at all three
            // levels.
            string editToken = pi1.msEditToken;

            if (bgw.CancellationPending)
            {
                oAPI.Logout();
                return;
            } // if CancellationPending

            cWikiIndex1 i1 = new cWikiIndex1();
            // Parses the wikitext of the latest revision into index entries; each entry names a
            // level-2 page and a target group.
            cWiki.Import(i1, pi1.mLastRevision.msWTContent, mSession.mUI);
            foreach (cWikiIndex1Item oI1Item in i1.Items)
            {
                sPath[2] = oI1Item.msIndex2Link;
                bgw.ReportProgress(0, new cWikiUploadBgwUserState(null,
                    gV.Tx(cUI.NoRes("Fremdsprachen-Index '~1': Download"), sPath[2]), ""));
                cWikiApiPageInfo oPI2 = DownloadPage(oAPI, sPath[2]);
                // A missing level-2 page only skips this entry; its level-1 totals below are then
                // left as they were.
                if ((oPI2 == null) || (oPI2.mLastRevision == null) || oPI2.mbMissing)
                {
                    ReportError(gV.Tx(
                        cUI.NoRes("Fehler beim Download des Fremdsprachen-Index '~1'!"), sPath[2]),
                        sbError, bgw);
                    continue;
                } // if Pi2

                if (bgw.CancellationPending)
                {
                    oAPI.Logout();
                    return;
                } // if CancellationPending

                // The level-2 index is built for this entry's target group, which is passed down
                // to its level-3 pages and page names.
                cWikiIndex2 i2 = new cWikiIndex2(oI1Item.TargetGroup);
                cWiki.Import(i2, oPI2.mLastRevision.msWTContent, mSession.mUI);
                // Set when any level-3 total written into this level-2 index changes; only then is
                // the level-2 page uploaded.
                bool bChangedI2 = false;
                foreach (cWikiIndex2Item oI2Item in i2.Items)
                {
                    sPath[3] = oI2Item.msIndex3Link;
                    bgw.ReportProgress(0, new cWikiUploadBgwUserState(null,
                        gV.Tx(cUI.NoRes("Datei-Index '~1': Download"), sPath[3]), ""));
                    cWikiApiPageInfo oPI3 = DownloadPage(oAPI, sPath[3]);
                    // A missing level-3 page skips this entry, and the totals in its level-2 entry
                    // stay unchanged.
                    if ((oPI3 == null) || (oPI3.mLastRevision == null) || oPI3.mbMissing)
                    {
                        ReportError(gV.Tx(
                            cUI.NoRes("Fehler beim Download des Datei-Index '~1'!"), sPath[3]),
                            sbError, bgw);
                        continue;
                    } // if Pi3

                    if (bgw.CancellationPending)
                    {
                        oAPI.Logout();
                        return;
                    } // if CancellationPending

                    cWikiIndex3 i3 = new cWikiIndex3(oI1Item.TargetGroup, oI2Item.msFolder);
                    // Level-3 parsing also takes the global language infos, unlike the two upper
                    // levels.
                    cWiki.Import(i3, oPI3.mLastRevision.msWTContent, gM.mLangInfos, mSession.mUI);
                    bool bChangedI3 = false;
                    foreach (cWebDirFile dl in i3.Items)
                    {
                        // The file's download path is used as the wiki page name for both the
                        // revision history and the counter lookup.
                        string sFilePathOnWebDir = dl.msUrlDownload;
                        cWikiApiRevisionInfo oFirstRevisionInfo =
                            oAPI.FirstRevisionInfo(sFilePathOnWebDir, oBoxedException);
                        // gV.DtmMinValue means "no first revision known" and is also the fallback
                        // when the timestamp cannot be parsed.
                        DateTime tFirstRevision = gV.DtmMinValue;
                        if (oFirstRevisionInfo != null)
                        {
                            tFirstRevision = cWiki.DtmOfTimeStamp(oFirstRevisionInfo.msTimeStamp,
                                gV.DtmMinValue);
                        }
                        cWikiApiPageInfo oFilePageInfo =
                            oAPI.PageInfo(sFilePathOnWebDir, false, false, oBoxedException, false);
                        // A new value is computed only when both the first revision date and the
                        // page counter were obtained; otherwise the stored value is kept.
                        if ((tFirstRevision > gV.DtmMinValue) && (oFilePageInfo != null))
                        {
                            float fCpM = cWikiIndex3.CpM(oFilePageInfo.miCounter, tFirstRevision,
                                oWikiRef, dl.mfDpM);
                            // Values are compared after rounding to whole numbers, so small drifts
                            // do not cause an upload: 12.2 and 11.8 both round to 12 and count as
                            // unchanged, while 12.4 and 12.6 give 12 and 13 and trigger an update.
                            if (Convert.ToInt32(dl.mfDpM) != Convert.ToInt32(fCpM))
                            {
                                bChangedI3 = true;
                                dl.mfDpM = fCpM;
                            }
                        }
                    } // foreach i3.Items
                    // A parse that found the page's structure unusable blocks writing it back. The
                    // loop moves on before the level-2 totals are updated.
                    if (!i3.mbAllowWrite)
                    {
                        ReportError(gV.Tx(
                            cUI.NoRes("Aufbaufehler im Datei-Index '~1'! Der Index konnte nicht aktualisiert werden."),
                            sPath[3]), sbError, bgw);
                        continue;
                    } // if !AllowWrite
                    // Fetches the page info again and compares revision IDs with the downloaded
                    // one; a different ID means someone edited the page meanwhile, and uploading
                    // would overwrite that edit.
                    cWikiApiPageInfo oCheckPI3 = oAPI.PageInfo(sPath[3], false, false, oBoxedException, false);
                    if ((oCheckPI3 == null) || (oCheckPI3.msLastRevID != oPI3.msLastRevID))
                    {
                        ReportError(gV.Tx(
                            cUI.NoRes("Bearbeitungskonflikt beim Upload des Datei-Index '~1'!"),
                            sPath[3]), sbError, bgw);
                        continue;
                    } // if ConflictDetected

                    // Datei-Index upload
                    if (bChangedI3)
                    {
                        string sUploadStatusBase = gV.Tx(
                            cUI.NoRes("Datei-Index '~1' aktualisieren"), sPath[3]);
                        bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, sUploadStatusBase, ""));
                        cWikiPageNames oPageNames = new cWikiPageNames(oI1Item.TargetGroup.IsoLang,
                            oI2Item.msFolder, "");
                        // Regenerates the complete wikitext of the level-3 index from the parsed
                        // and updated items.
                        string sPageTextNew = cWiki.Export(i3, oPageNames, oWikiRef.mbAllowExternalLink, mSession.mUI);
                        // The downloaded last revision is handed to PostArticle together with the
                        // page text.
                        cWikiApiEditResult oEditResult3 = UploadPage(bgw, oAPI, sPath[3], sPageTextNew,
                            UploadSummary(), editToken, mSession.mUI, oPI3.mLastRevision, sUploadStatusBase);
                        if (gV.Confirm(false) && oEditResult3.NoSuccess)
                        {
                            ReportError(gV.Tx(
                                cUI.NoRes("Fehler beim Upload des Datei-Index '~1'!"), sPath[3]),
                                sbError, bgw);
                        } // if either fatal error or requested
                    } // if Changed

                    if (bgw.CancellationPending)
                    {
                        oAPI.Logout();
                        return;
                    } // if CancellationPending

                    // Counts and dates must match exactly. The value total is compared after
                    // rounding, like the per-file value, before the level-2 entry is marked as
                    // changed.
                    if ((oI2Item.miPageCount != i3.ItemCount) ||
                        (oI2Item.miEntryCount != i3.EntrySum) ||
                        (oI2Item.mtLastUpdated != i3.LastUpdated) ||
                        (Convert.ToInt32(oI2Item.mfCpM) != Convert.ToInt32(i3.CpMSum)))
                    {
                        bChangedI2 = true;
                        oI2Item.miPageCount = i3.ItemCount;
                        oI2Item.miEntryCount = i3.EntrySum;
                        oI2Item.mtLastUpdated = i3.LastUpdated;
                        oI2Item.mfCpM = i3.CpMSum;
                    }
                } // foreach i2.Items
                // Same structure and revision-ID checks as for level 3, applied to the level-2
                // page after all its entries were processed.
                if (!i2.mbAllowWrite)
                {
                    ReportError(gV.Tx(
                        cUI.NoRes("Aufbaufehler im Fremdsprachen-Index '~1'! Der Index konnte nicht aktualisiert werden."),
                        sPath[2]), sbError, bgw);
                    continue;
                } // if !AllowWrite
                cWikiApiPageInfo oCheckPI2 = oAPI.PageInfo(sPath[2], false, false, oBoxedException, false);
                if ((oCheckPI2 == null) || (oCheckPI2.msLastRevID != oPI2.msLastRevID))
                {
                    ReportError(gV.Tx(
                        cUI.NoRes("Bearbeitungskonflikt beim Upload des Fremdsprachen-Index '~1'!"),
                        sPath[2]), sbError, bgw);
                    continue;
                } // if ConflictDetected

                // Fremdsprachen-Index upload
                if (bChangedI2)
                {
                    string sUploadStatusBase = gV.Tx(
                        cUI.NoRes("Fremdsprachen-Index '~1' aktualisieren"), sPath[2]);
                    bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, sUploadStatusBase, ""));
                    // Level-2 page names use only the target language; the folder part is empty
                    // here.
                    cWikiPageNames oPageNames = new cWikiPageNames(oI1Item.TargetGroup.IsoLang, "", "");
                    string sPageTextNew = cWiki.Export(i2, oPageNames, oWikiRef.mbAllowExternalLink, mSession.mUI);
                    cWikiApiEditResult oEditResult2 = UploadPage(bgw, oAPI, sPath[2], sPageTextNew,
                        UploadSummary(), editToken, mSession.mUI, oPI2.mLastRevision, sUploadStatusBase);
                    if (gV.Confirm(false) && oEditResult2.NoSuccess)
                    {
                        ReportError(gV.Tx(
                            cUI.NoRes("Fehler beim Upload des Fremdsprachen-Index '~1'!"), sPath[2]),
                            sbError, bgw);
                    } // if either fatal error or requested
                } // if Changed

                if (bgw.CancellationPending)
                {
                    oAPI.Logout();
                    return;
                } // if CancellationPending

                // The level-1 entry takes its totals from the level-2 index, even when the level-2
                // page itself was not uploaded.
                oI1Item.miNForeign = i2.Items.Count;
                oI1Item.miPageCount = i2.PageSum;
                oI1Item.miEntryCount = i2.EntrySum;
                oI1Item.mtLastUpdated = i2.LastUpdated;
                oI1Item.mfCpM = i2.CpMSum;
            } // foreach i1.Items
            // The level-1 page has no change flag: once its structure allows writing and its
            // revision is unchanged, it is always uploaded.
            if (!i1.mbAllowWrite)
            {
                ReportError(gV.Tx(
                    cUI.NoRes("Aufbaufehler im Muttersprachen-Index '~1'! Der Index konnte nicht aktualisiert werden."),
                    sPath[1]), sbError, bgw);
            }
            else
            {
                cWikiApiPageInfo oCheckPI1 = oAPI.PageInfo(sPath[1], false, false, oBoxedException, false);
                if ((oCheckPI1 == null) || (oCheckPI1.msLastRevID != pi1.msLastRevID))
                {
                    ReportError(gV.Tx(
                        cUI.NoRes("Bearbeitungskonflikt beim Upload des Muttersprachen-Index '~1'!"),
                        sPath[1]), sbError, bgw);
                }
                else
                {

                    // Muttersprachen-Index upload
                    string sUploadStatusBase = gV.Tx(
                        cUI.NoRes("Muttersprachen-Index '~1' aktualisieren"), sPath[1]);
                    bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, sUploadStatusBase, ""));
                    cWikiPageNames oPageNames = new cWikiPageNames("", "", "");
                    // Unlike the other two exports, the level-1 export does not take the UI
                    // object.
                    string sPageTextNew = cWiki.Export(i1, oPageNames, oWikiRef.mbAllowExternalLink);
                    cWikiApiEditResult oEditResult1 = UploadPage(bgw, oAPI, cWikiPageNames.PageNameIndex1_, sPageTextNew,
                        UploadSummary(), editToken, mSession.mUI, pi1.mLastRevision, sUploadStatusBase);
                    if (gV.Confirm(false) && oEditResult1.NoSuccess)
                    {
                        ReportError(gV.Tx(
                            cUI.NoRes("Fehler beim Upload des Muttersprachen-Index '~1'!"), sPath[1]),
                            sbError, bgw);
                    } // if either fatal error or requested
                } // ConflictCheck
            }
            // Normal end of the run; the cancellation exits above only log out.
            oAPI.Logout();
            oAPI.Dispose();
            // An empty error buffer means no step reported a problem. Otherwise every collected
            // line becomes the result message, and the final state object carries the success
            // flag.
            if (sbError.Length == 0)
            {
                oResult.msMessage = cUI.NoRes("Keine Fehlermeldungen.");
                bgw.ReportProgress(0, new cWikiUploadBgwUserState(oResult.msMessage, true));
            }
            else
            {
                oResult.msMessage = sbError.ToString();
                bgw.ReportProgress(0, new cWikiUploadBgwUserState(sbError.ToString(), false));
            } // if no message
        } // bgwRefreshCpM_DoWork

        /// <summary>
        /// Records an error in the run's buffer and shows it at once as a progress line; the caller
        /// then decides whether to skip the current page.
        /// </summary>
        private void ReportError(string vsError, StringBuilder vsbError, BackgroundWorker vbgw)
        {
            vsbError.AppendLine(vsError);
            vbgw.ReportProgress(0, new cWikiUploadBgwUserState(null, vsError, ""));
        } // ReportError

        /// <summary>
        /// Posts a page through cWikiApi.PostArticle with a fresh exception box and a status
        /// object, whose base text is used for the upload's progress reports.
        /// </summary>
        private cWikiApiEditResult UploadPage(BackgroundWorker bgw, cWikiApi vAPI,
            string vsPageName, string vsWTPageText, string vsSummary, string vsEditToken, cUI vUI,
            cWikiApiRevisionInfo vLastRevision = null, string vsStatusBase = "")
        {
            cBoxedException oException = new cBoxedException();
            cWikiUpload.cStatus oStatus = new cWikiUpload.cStatus();
            oStatus.msBase = vsStatusBase;
            return vAPI.PostArticle(vsPageName, vsWTPageText, vsSummary, vsEditToken, vUI,
                vLastRevision, oException, bgw, oStatus);
        } // UploadPage

        /// <summary>
        /// Fails without contacting the wiki when the user has no account for this wiki or its user
        /// name or password is empty. In that case the result message is set here.
        /// </summary>
        private bool UploadLogin(BackgroundWorker bgw, cWikiRef vWikiRef, cWikiApi vAPI, cWikiRefreshCpMResult vResult)
        {
            cBoxedException oException = new cBoxedException();
            cWikiAccount oWikiAccount = mSession.mUser.WikiAccount(vWikiRef);
            if (oWikiAccount == null || string.IsNullOrEmpty(oWikiAccount.msUserName) || string.IsNullOrEmpty(oWikiAccount.msPassword))
            {
                vResult.msMessage = cUI.NoRes("Noch kein Benutzerkonto");
                return false;
            } // if no account
            bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, gV.Tx(
                (cUI.NoRes("Anwender '~1' anmelden")),
                oWikiAccount.msUserName), ""));
            // Any login outcome other than Success counts as failure.
            if (vAPI.Login(oWikiAccount.msUserName, oWikiAccount.msPassword, oException).
                meResult != cWikiApiLogin.nResult.Success)
            {
                string sMsg = cUI.NoRes("Fehler beim Anmelden des Benutzers.");
                bgw.ReportProgress(0, new cWikiUploadBgwUserState(null, sMsg, ""));
                return false;
            }
            return true;
        } // UploadLogin

        /// <summary>
        /// Edit summary for every upload in this run, taken from the localized resources with a
        /// German fallback text.
        /// </summary>
        private string UploadSummary()
        {
            return mSession.mUI.Res(9251, "CpM-Werte (Clicks per Month) aktualisiert");
        } // UploadSummary

        /// <summary>
        /// Plain page download used for levels 2 and 3: no exception box and the third flag unset,
        /// so no edit token is requested.
        /// </summary>
        private static cWikiApiPageInfo DownloadPage(cWikiApi vAPI, string vsPageName)
        {
            return vAPI.PageInfo(vsPageName, false, false, null, true);
        } // DownloadPage

    } // cWikiRefreshCpM

    /// <summary>
    /// Carries the run's final message from the worker thread to the completion handler.
    /// </summary>
    public class cWikiRefreshCpMResult
    {
        internal string msMessage;
    } // cWikiRefreshCpMResult

} // ns Vok.Core.Online.Wiki
