/*
 * Refreshes an open vocabulary file from its wiki page on a BackgroundWorker thread.
 * bgwDownload_DoWork takes a cWikiDownloadBgwArgs, reports numbered status steps through
 * cWikiDownloadBgwUserState, and leaves a cWikiDownloadBgwResult in e.Result. It first checks the
 * wiki reference list, access rights, the required program version and whether the wiki is down,
 * and logs in when reading requires it. It then requests page info in a loop that follows
 * redirects. An unchanged revision only stamps the refresh time; otherwise the page text is
 * imported into a new file that overwrites the old one, and the file is moved when a redirect
 * changed the page name.
 */
using System;
using System.ComponentModel;
using Vok.Core.VF;

#pragma warning disable 067

namespace Vok.Core.Online.Wiki {
  public class cWikiDownload {
    /// <summary>
    /// Session and UI are kept until Dispose nulls them; DoWork checks mSession for null and stops
    /// with meRet left at None.
    /// </summary>
    private cSession mSession;
    private cUI mUI;


    internal cWikiDownload(cSession vSession) {
      mSession = vSession;
      mUI = vSession.mUI;
    }


    internal void Dispose() {
      mSession = null;
      mUI = null;
    }


    /// <summary>Results of the Bgw process</summary>
    public enum nResult {
      None,
      Cancelled,
      NotAllowed,
      NoWikiRefs,
      NoPageInfo,
      NoWriteAccess,
      UpdateRequired,
      WikiIsDown,
      WikiPageDeleted,
      FileIsUpToDate,
      FileRefreshed,
      FileWasRefreshedRecently,
      RedirectError
    } // nResult


    /// <summary>
    /// Cancellation is polled only between steps: after the wiki refs, after login, and twice per
    /// loop pass. A request that is already under way is not interrupted from here.
    /// </summary>
    public void bgwDownload_DoWork(object sender,
                                   DoWorkEventArgs e) {
      BackgroundWorker tBgw = (BackgroundWorker)sender;
      cWikiDownloadBgwResult tBgwResult = new cWikiDownloadBgwResult();
      // Shared step counter: each text status constructor increments it, so successive status
      // texts are numbered 1., 2., 3. and so on.
      cBoxedInteger tPageEntryCount = new cBoxedInteger();
      cWikiDownloadBgwArgs tBgwArgs = ((cWikiDownloadBgwArgs)(e.Argument));

      // The result object is attached before any check, so every early return still hands one
      // back; meRet starts as None, the enum's first member.
      e.Result = tBgwResult;

      string sWikiBaseUrl = tBgwArgs.mVF.msWikiBaseUrl;
      string sWikiPageName = tBgwArgs.mVF.msWikiPageName;

      if (mSession == null) {
        gM.UnexpectedCase("");
        return;
      }

      tBgw.ReportProgress(0, new cWikiDownloadBgwUserState(tPageEntryCount, mUI.Res(8991, "Verbindung herstellen ...")));


      // If the wiki reference list cannot be fetched, the run ends with NoWikiRefs and an empty
      // message before any login.
      if (!cWikiRefs.Download(mSession, true)) {
        tBgwResult.meRet = nResult.NoWikiRefs;
        tBgwResult.msMsg = "";
        return;
      }

      if (tBgw.CancellationPending) {
        tBgwResult.meRet = nResult.Cancelled;
        tBgwResult.msMsg = mUI.Res(8992, "Vorgang abgebrochen"); // do not remove
        return;
      }


      cWikiRef tWikiRef = mSession.mWikiRefs.RefOfUrl(sWikiBaseUrl, true);

      // Official wikis and own wikis are gated by separate access flags; either failure gives
      // NotAllowed with the ref's own message.
      if (tWikiRef.meType == cWikiRef.nType.Official) {
        if (!gM.mAccess.WikiDownload_AllowOfficial) {
          tBgwResult.meRet = nResult.NotAllowed;
          tBgwResult.msMsg = tWikiRef.MsgDownloadNotAllowed(mUI);
          return;
        }
      } else {
        if (!gM.mAccess.WikiDownload_AllowOwn) {
          tBgwResult.meRet = nResult.NotAllowed;
          tBgwResult.msMsg = tWikiRef.MsgDownloadNotAllowed(mUI);
          return;
        }
      }


      // A wiki that demands a program version above the limit compared here is refused with
      // UpdateRequired.
      if (tWikiRef.miReqVersionDownload > 40143) {
        tBgwResult.meRet = nResult.UpdateRequired;
        tBgwResult.msMsg = tWikiRef.MsgUpdateRequiredForDownload(mUI);
        return;
      }

      if (tWikiRef.mbIsDown) {
        tBgwResult.meRet = nResult.WikiIsDown;
        tBgwResult.msMsg = tWikiRef.MsgIsDown;
        return;
      }


      // Collects errors from the API calls below instead of throwing; it is passed to Login and to
      // both PageInfo calls.
      cBoxedException tBoxedException = new cBoxedException(null);
      cWikiApi tWikiApi = new cWikiApi(sWikiBaseUrl);

      // Login happens only when the wiki requires it for reading; cleanup tests the same flag to
      // decide on Logout.
      if (tWikiRef.mbLoginRequiredForRead) {
        cWikiAccount tAccount = mSession.mUser.WikiAccount(sWikiBaseUrl);
        tWikiApi.Login(tAccount.msUserName, tAccount.msPassword, tBoxedException);
      }


      if (tBgw.CancellationPending) {
        tBgwResult.meRet = nResult.Cancelled;
        tBgwResult.msMsg = mUI.Res(8993, "Vorgang abgebrochen"); // do not remove
        return;
      }


      string sMsg = "";
      cWikiApiPageInfo tUpdatePageInfo;
      // Each pass handles one page name. A redirect replaces sWikiPageName and repeats the pass,
      // so after the loop the name is the final target and tUpdatePageInfo holds that page's
      // content.
      while (true) {
        tBgw.ReportProgress(0, new cWikiDownloadBgwUserState(tPageEntryCount, mUI.Res(8994, "Letztes Bearbeitungsdatum ermitteln ...")));

        bool bEnsureRevIsUpToDate = tBgwArgs.mbEnsureRevisionInfoIsUpToDate;
        // First request, using the caller's revision-freshness flag; only its missing flag,
        // touched time, length and revision id are used before the second request.
        tUpdatePageInfo = tWikiApi.PageInfo(sWikiPageName, false, bEnsureRevIsUpToDate, tBoxedException, false);
        if (tUpdatePageInfo == null) {
          sMsg = gV.Tx(mUI.Res(8995, "Fehler{{error}} beim Abrufen der Seite '~1'. Die V+datei konnte nicht aktualisiert werden."),
                       sWikiPageName);
          tBgwResult.meRet = nResult.NoPageInfo;
          goto cleanup;
        }

        if (tUpdatePageInfo.mbMissing) {
          sMsg = gV.Tx(mUI.Res(8996, "Die Seite '~1' wurde aus dem Wiki '~2' gelöscht. Die V+datei konnte nicht aktualisiert werden."),
                       sWikiPageName,
                       tWikiRef.msCaption);
          tBgwResult.meRet = nResult.WikiPageDeleted;
          goto cleanup;
        }

        tBgw.ReportProgress(0, new cWikiDownloadBgwUserState(tUpdatePageInfo.CultStrOfTouched));

        if (tBgw.CancellationPending) {
          tBgwResult.meRet = nResult.Cancelled;
          tBgwResult.msMsg = mUI.Res(8997, "Vorgang abgebrochen"); // do not remove
          goto cleanup;
        }


        // The same revision id with no redirect means nothing changed, so only the refresh time is
        // stored. Storing it needs temporary write access and a save, after which read access is
        // restored unless the caller keeps write access. A redirecting page is followed even when
        // the id matches.
        if (tUpdatePageInfo.msLastRevID == tBgwArgs.mVF.msWikiRevisionID && !tUpdatePageInfo.mbRedirect) {
          sMsg = mUI.Res(8998, "Die V+datei ist aktuell.");
          tBgwResult.meRet = nResult.FileIsUpToDate;
          tBgwArgs.mVF.mtWikiLastRefresh = DateTime.Now;

          // unblock the file, downloadmanager will block agan when process is finished
          tBgwArgs.mVF.SetWriteAccess(tBgwArgs.mAct.meLocation,
                                      tBgwArgs.mAct.Pth,
                                      mUI);
          tBgwArgs.mAct.SaveVF(mUI);

          if (!tBgwArgs.mbKeepWriteAccess) {
            tBgwArgs.mVF.SetReadAccess();
          }

          goto cleanup;
        }


        tBgw.ReportProgress(0, new cWikiDownloadBgwUserState(tPageEntryCount, gV.Tx(mUI.Res(8999, "Download (~1) ..."), gV.CultFileLength(tUpdatePageInfo.miLength, mUI))));

        // Second request for the same name. Its mLastRevision is required below, its msWTContent
        // is what gets imported, and its revision id and touched time go into the new header.
        tUpdatePageInfo = tWikiApi.PageInfo(sWikiPageName, false, true, tBoxedException, true);

        if (tUpdatePageInfo == null || tUpdatePageInfo.mLastRevision == null) {
          sMsg = gV.Tx(mUI.Res(9000, "Fehler{{error}} beim Abrufen der Seite '~1'. Die V+datei konnte nicht aktualisiert werden."),
                       sWikiPageName);
          gM.UnexpectedCase("");
          tBgwResult.meRet = nResult.NoPageInfo;
          goto cleanup;
        }

        if (tBgw.CancellationPending) {
          tBgwResult.meRet = nResult.Cancelled;
          tBgwResult.msMsg = mUI.Res(9001, "Vorgang abgebrochen"); // do not remove
          goto cleanup;
        }


        if (!tUpdatePageInfo.mbRedirect) break; // getting the page was successful

        // The redirect target becomes the page name for the next pass; an empty target ends the
        // run with RedirectError.
        string sRedirectToPage = tUpdatePageInfo.mLastRevision.RedirectToPage;
        if (string.IsNullOrEmpty(sRedirectToPage)) {
          sMsg = gV.Tx(mUI.Res(9149, "Fehler{{error}} beim Lesen der Weiterleitungs-Seite '~1'. Die V+datei konnte nicht aktualisiert werden."),
                       sWikiPageName);
          gM.UnexpectedCase("");
          tBgwResult.meRet = nResult.RedirectError;
          goto cleanup;
        }

        sWikiPageName = sRedirectToPage;
      } // while



      cBoxedString tNoCourseBaseItems = new cBoxedString("");

      tBgw.ReportProgress(0, new cWikiDownloadBgwUserState(tPageEntryCount, mUI.Res(9002, "Umwandlung ...")));

      // The old file goes read-only, and its entry count is captured for the growth message
      // further down.
      tBgwArgs.mVF.SetReadAccess();
      int iOldCount = tBgwArgs.mVF.VocCount;

      // Content is imported into a fresh cVF rather than the open one; that new file is written
      // only in the branch where write access was granted.
      cVF tNewVf = gM.Data.CreateVF();
      cWiki.Import(tNewVf,
                   tUpdatePageInfo.mLastRevision.msWTContent,
                   tNoCourseBaseItems,
                   gM.mLangInfos,
                   mUI,
                   mSession.mUser,
                   tUpdatePageInfo.DtmOfTouched(DateTime.Now),
                   tWikiRef.PageUrl(sWikiPageName),
                   tBgwArgs.mAct);




      // V+ header
      tNewVf.msWikiBaseUrl = tWikiRef.msBaseUrl;
      // The header stores the final page name, so after a redirect it differs from
      // mVF.msWikiPageName, which the move step below compares against.
      tNewVf.msWikiPageName = sWikiPageName;
      tNewVf.msWikiPageUrl = tWikiRef.PageUrl(sWikiPageName);
      tNewVf.msWikiRevisionID = tUpdatePageInfo.msLastRevID;
      tNewVf.msWikiTimeStamp = tUpdatePageInfo.msTouched;
      tNewVf.mtWikiLastRefresh = DateTime.Now;
      int iNewCount = tNewVf.VocCount;

      // The ShowEntries state carries the new entry count to the progress handler.
      tBgw.ReportProgress(0, new cWikiDownloadBgwUserState(iNewCount));

      // save the VF and overwrite th existing file
      tBgwArgs.mAct.SaveVFOpt(mUI, true);  // save voc count and colapsed nodes in the course manager ag (needed before the VF may be saved)
      tBgwArgs.mVF.SetReadAccess();
      int iRes = (int)tNewVf.SetWriteAccess(tBgwArgs.mAct.meLocation,
                                            tBgwArgs.mAct.Pth,
                                            mUI);
      // A nonzero result means the file is locked or read-only; nothing is saved and the message
      // goes into sMsg, which the cleanup step publishes.
      if (iRes != 0) {
        tNewVf.Dispose();
        tBgwResult.meRet = nResult.NoWriteAccess;
        sMsg = gV.Tx(mUI.Res(9003, "Schreibzugriff auf die Datei '~1' verweigert"), tBgwArgs.mAct.Pth);
      } else {

        tNewVf.Save(tBgwArgs.mAct.meLocation,
                    tBgwArgs.mAct.Pth,
                    mSession.mUser,
                    mUI);

        tNewVf.SetReadAccess();
        tNewVf.Dispose();
        tNewVf = null;

        // move the V+file if the page has moved
        string sRenameMsg = "";
        // The names differ only after a redirect; the file is then moved to the folder and file
        // base derived from the new page name.
        if (sWikiPageName != tBgwArgs.mVF.msWikiPageName) {
          string sOldFolder = tBgwArgs.mAct.msFolder;
          string sOldFileBaseWithWikiRef = tBgwArgs.mAct.FileWithoutSuffix(false);

          cWikiPageNames tWikiPageNames = new cWikiPageNames(sWikiPageName);
          string sNewFolder = tWikiPageNames.VFFolder;
          string sNewFileBaseWithWikiRef = tWikiPageNames.VFFileBaseWithWikiRef(tWikiRef);
          string sNewFileWithCurrSuffix = gM.WithSuffixVTCur(sNewFileBaseWithWikiRef);
          // A return value of 0 from MoveVF counts as success; any other value adds no rename
          // message.
          if (tBgwArgs.mAct.MoveVF(tBgwArgs.mAct.meLocation,
                                   sNewFolder,
                                   sNewFileWithCurrSuffix,
                                   mSession) == 0) {
            // Message choice, compared case-insensitively: the same folder means only the name
            // changed, the same file base means only the folder changed, otherwise both changed.
            // For example, folders "Verbs" and "VERBS" count as the same folder and give the
            // rename message.
            if (sOldFolder.ToUpper() == sNewFolder.ToUpper()) {
              sRenameMsg = gV.Tx(mUI.Res(9150, "Die V+datei '~1' wurde umbenannt und heißt jetzt '~2'."),
                                 sOldFileBaseWithWikiRef,
                                 sNewFileBaseWithWikiRef);
            } else if (sOldFileBaseWithWikiRef.ToUpper() == sNewFileBaseWithWikiRef.ToUpper()) {
              sRenameMsg = gV.Tx(mUI.Res(9151, "Die V+datei wurde vom S+ordner '~1' in den S+ordner '~2' verschoben."),
                                 sOldFolder,
                                 sNewFolder);
            } else {
              sRenameMsg = gV.Tx(mUI.Res(9152, "Die V+datei '~1 - ~2' wurde " +
                                                "in den S+ordner '~3' verschoben " +
                                                "und heißt jetzt '~4'."),
                                 sOldFolder,
                                 sOldFileBaseWithWikiRef,
                                 sNewFolder,
                                 sNewFileBaseWithWikiRef);
            }

          }

        }

        mSession.DirChanged(false);

        // Write access is regained only when the caller asked to keep it; otherwise the new file
        // stays read-only after the save.
        if (tBgwArgs.mbKeepWriteAccess) {
          // unblock the file, apply settings from the course settings
          tBgwArgs.mAct.SetWriteAccess(mUI);
        }

        sMsg = mUI.Res(9004, "Die V+datei wurde aktualisiert.") + "\r\n\r\n";
        // The message depends on the count change. With an old count of 10: 13 gives the plural
        // growth text with 3, 11 gives the singular text, 10 gives the unchanged text, and 8 falls
        // to the last branch, which shows 8 and 10.
        if (iNewCount - iOldCount > 1) {
          sMsg += gV.Tx(mUI.Res(9005, "Sie ist in der Zwischenzeit um ~1 V+einträge gewachsen (~2 -> ~3 V+einträge)."),
                        gV.CultStr(iNewCount - iOldCount),
                        gV.CultStr(iOldCount),
                        gV.CultStr(iNewCount));
        } else if (iNewCount - iOldCount == 1) {
          sMsg += gV.Tx(mUI.Res(9006, "Sie ist in der Zwischenzeit um 1 V+eintrag gewachsen (~1 -> ~2 V+einträge)."),
                        gV.CultStr(iOldCount),
                        gV.CultStr(iNewCount));
        } else if (iNewCount == iOldCount) {
          sMsg += gV.Tx(mUI.Res(9007, "Sie enthält weiterhin ~1 V+einträge."),
                        gV.CultStr(iNewCount));
        } else {
          sMsg += gV.Tx(mUI.Res(9008, "Sie enthält jetzt ~1 (vorher ~2) V+einträge."),
                        gV.CultStr(iNewCount),
                        gV.CultStr(iOldCount));
        }

        if (gV.StrHasContent(sRenameMsg)) {
          sMsg += "\r\n\r\n" + sRenameMsg;
        }


        tBgwResult.meRet = nResult.FileRefreshed;
      }



    // Reached by the normal path and by every goto. It clears the status line with an empty text,
    // then logs out under the same condition that was used for login.
    cleanup:
      tBgw.ReportProgress(0, new cWikiDownloadBgwUserState(tPageEntryCount, "")); // remove status
      if (tWikiRef.mbLoginRequiredForRead) {
        tWikiApi.Logout();
      }

      tBgwResult.msMsg = sMsg;
    } // bgwDownload_DoWork

  } // cWikiDownload
} // ns
