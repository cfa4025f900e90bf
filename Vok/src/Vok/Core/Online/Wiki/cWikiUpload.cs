/*
 * Publishes a vocabulary file (cVF) to a wiki from a BackgroundWorker thread, then updates three
 * levels of index pages that link to it. bgwUpload_DoWork runs in a fixed order: it checks
 * permission, required version and wiki state, derives the page names, logs in, and checks whether
 * the page exists or has an edit conflict. It then gets an edit token, exports and uploads the
 * page, and saves the local file with the new revision data. Last it downloads, changes and
 * uploads Index3, Index2 and Index1, where each level's entry is computed from the level below it.
 * Progress goes out through ReportProgress with one shared cStatus, and outcome flags go out
 * through the cWikiUploadBgwResult placed in e.Result. Cancellation is checked between stages, and
 * the run logs out before it returns.
 */
using System;
using System.ComponentModel;

using Vok.Core.VF;
using Vok.Core.Lang;


namespace Vok.Core.Online.Wiki
{


/// <summary>
/// Wraps one session for the upload worker. bgwUpload_DoWork casts its sender to BackgroundWorker
/// and its argument to cWikiUploadBgwArgs, so it must be attached to a worker that is started with
/// such an argument.
/// </summary>
public class cWikiUpload
{



    // ://////////////////////////////////////////////////
    // private data
    // ://////////////////////////////////////////////////


    private cSession mSession;
    /// <summary>
    /// Taken from the session in the constructor. Dispose does not clear it, so it stays usable
    /// after mSession has been cleared.
    /// </summary>
    private cUI mUI; // convenience


    // ://////////////////////////////////////////////////
    // constructor, destructor
    // ://////////////////////////////////////////////////
    

    private cWikiUpload() {}


    /// <summary>
    /// vSession must not be null, because its mUI is read at once.
    /// </summary>
    internal cWikiUpload(cSession vSession) // NOTE download must also be allowed in pure teh/theo
    {
        mSession = vSession;
        mUI = vSession.mUI;
    }
    

    /// <summary>
    /// Clears only the session reference. A later bgwUpload_DoWork call reports an unexpected case
    /// and returns with an empty result.
    /// </summary>
    internal void Dispose()
    {
        mSession = null;
    }
    
    
    // ://////////////////////////////////////////////////
    // public methods
    // ://////////////////////////////////////////////////


    public void bgwUpload_DoWork(object sender, DoWorkEventArgs e)
    {
        // The handler's sender must be the running BackgroundWorker. All progress reports and
        // cancellation checks go through this reference.
        BackgroundWorker lBackgroundWorker = (BackgroundWorker)sender;
        // One result object is kept for the whole run, and flags such as Focus,
        // SuppressCancelWarning and Hint are set on it as stages finish.
        cWikiUploadBgwResult lResult = new cWikiUploadBgwResult();
        // Shared by every progress report, by UploadLogin and by PostArticle, so the report count
        // and base message build up across all stages.
        cStatus lStatus = new cStatus();
        cWikiUploadBgwArgs lArgs = (cWikiUploadBgwArgs) e.Argument;
        cWikiRef lWikiRef = lArgs.mWikiRef;
        VF.cVF lVF = lArgs.mVF; // include in bgw-args and don't open the bgw otherwise to avoid thread conflicts during Download
        
        
        // The result is attached before any check, so every early return still gives the caller a
        // result object.
        e.Result = lResult;
        if (mSession == null) { gM.UnexpectedCase(""); return; }
        
        
        // One exception box is handed to several API calls. After a failure, its exception
        // message, if one is present, is appended to the dialog text.
        cBoxedException lError = new cBoxedException(null);


        // etap 1, Überprüfungen und Filten, Compose API
        // ---------------------------------------------


        if (lWikiRef.meType == cWikiRef.nType.Official)
        {   if (!gM.mAccess.WikiUpload_AllowOfficial)
            {   lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(mUI.Res(9019,"Upload nicht erlaubt."), false)); // e.g web or free-teh
                // The status line gets the short text and the dialog gets the wiki's own
                // explanation. The run ends before any login.
                mUI.MsgBoxWithProgramTitle(lWikiRef.MsgUploadNotAllowed(mUI)); // '... technische Gründe ...'
                return;
            }
        }
        else
        {   if (!gM.mAccess.WikiUpload_AllowOwn)
            {   lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(mUI.Res(9020,"Upload nicht erlaubt."), false)); // e.g web or theo
                // Same handling as the official branch, but it is controlled by the access flag
                // for the user's own wikis.
                mUI.MsgBoxWithProgramTitle(lWikiRef.MsgUploadNotAllowed(mUI)); // '... technische Gründe ...'
                return;
            }
        }


        // Stops when the wiki asks for a program version higher than the fixed value compared
        // here.
        if (lWikiRef.miReqVersionUpload > 40143)
        {   lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(mUI.Res(9021,"Software-Update erforderlich!"), false));
            mUI.MsgBoxWithProgramTitle(lWikiRef.MsgUpdateRequiredForUpload(mUI));
            return;
        }


        // Line breaks in the wiki's down message are replaced by two spaces for the single-line
        // status text. The dialog shows the message unchanged.
        if (lWikiRef.mbIsDown)
        {   string lsPrompt = lWikiRef.MsgIsDown;
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(gV.SReplace(lsPrompt,"\r\n","  ",false), false));
            mUI.MsgBoxWithProgramTitle(lsPrompt);
            return;
        }
                

        // These three values are filled in one of two ways: from an existing wiki page name, or
        // from the user's new-page arguments.
        string lsNewFileBase = null;
        cWikiPageNames lWPN = null;
        string lsNewFolder = null;


        // In wiki-file mode the local file came from a wiki page, so the folder and file base are
        // read back from its stored page name. In new-page mode the names are built from the
        // target-group language, folder and file base given in the arguments.
        if (lArgs.mbVFIsWikiFile)
        {   lWPN = new cWikiPageNames(lVF.msWikiPageName); // VF.msWikiPageName is never changed on upload - thus allows account mapping
            lsNewFolder = lWPN.VFFolder;
            lsNewFileBase = lWPN.VFFileBase;
        }
        else
        {   cIsoLang lTargetGroupIsoLang = lArgs.mTargetGroupIsoLang;
            lTargetGroupIsoLang.Code(false);
            lsNewFolder = lArgs.msNewFolder;
            lsNewFileBase = lArgs.msNewFileBase;
            lWPN = new cWikiPageNames(lTargetGroupIsoLang, lsNewFolder, lsNewFileBase);
            // In new-page mode lVF is rewritten with the user's folder, target group, TOC set,
            // contents, comment and references, so that the export below uses these values.
            lVF.Folder = new cLanguage(lsNewFolder, gM.mLangInfos, mUI);
            lVF.TargetGroup = new cLanguage(lTargetGroupIsoLang, gM.mLangInfos, cLangInfo.nDisplayLang.Native, true, mUI);
            lVF.mFieldListsSet.mToc = lArgs.mSetToc;
            lVF.msContents = lArgs.msNewContents;
            lVF.msComment = lArgs.msNewComment;
            lVF.msCopyright = lArgs.msNewReferences;
        }
        
        
        // Only a new page gets a fresh train filename, built from the new folder, the file base
        // and the current time.
        if (!lArgs.mbVFIsWikiFile) // update train filename
        {   string lsTrainFile = cVF.NewTrainFileName(lVF.Folder, lsNewFileBase, DateTime.Now);
            lVF.msTrainFile = lsTrainFile;
        }


        // All later calls use this one client and its login session, tied to the wiki's base URL.
        cWikiApi lAPI = new cWikiApi(lWikiRef.msBaseUrl);
        bool lbLoggedIn = false;


        // In wiki-file mode the login comes before the page check, so PageInfo runs as the user.
        // In new-page mode the login waits until the name is known to be free. lbLoggedIn tells
        // the early exits whether a logout is needed.
        if (lArgs.mbVFIsWikiFile)
        {   if (!UploadLogin(lBackgroundWorker, lWikiRef, lAPI, lResult, lStatus)) return; // cehcks and filters for login account
            lbLoggedIn = true;
        }
        // Every cancellation point logs out first, if logged in, and then returns without changing
        // the result flags.
        if (lBackgroundWorker.CancellationPending) { if (lbLoggedIn) lAPI.Logout(); return; }
        
        
        // etap 1: test if page already exists; retrieve edittoken azn last revision timestamp if it does
        // ---------------------------------------------------------------------------------------------
        

        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9022,"Verfügbarkeit der Seite '~1' prüfen"),lWPN.PageNameVF), ""));
        // A null result means the check itself failed. A page that does not exist comes back as a
        // non-null result with mbMissing set.
        cWikiApiPageInfo lPageInfo = lAPI.PageInfo(lWPN.PageNameVF, false, lArgs.mbVFIsWikiFile, lError, false);
        string lsErrMessage = "";
        string lsEditToken = "";
        // DtmMinValue marks the creation time as unknown. The index stage tests for it to choose
        // between real page dates and the current time.
        DateTime ldtPageDtmCreation = gV.DtmMinValue;


        if (lPageInfo == null)
        {   if (lbLoggedIn) lAPI.Logout();
            // The exception text is added only when the API stored one. Otherwise the dialog shows
            // the fixed message alone.
            if (lError.mexcException != null) lsErrMessage = "\r\n\r\n" + lError.mexcException.Message;
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(mUI.Res(9023,"Übertragungsfehler"), false));
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9024,"Übertragungsfehler! Die Verfügbarkeit der Seite '~1' im Wiki '~2' konnte nicht geprüft werden."),lWPN.PageNameVF,lWikiRef.msCaption) + lsErrMessage); // e.g. reset internet connection
            return;
        }


        // In new-page mode an existing page is a name clash and not a conflict. Focus is set to
        // TxtFileName so the dialog can send the user back to the filename field.
        if (!lArgs.mbVFIsWikiFile && !lPageInfo.mbMissing) // but wiki-pagename already exists
        {   if (lbLoggedIn) lAPI.Logout();
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(mUI.Res(9025,"Seite bereits vorhanden"),false));
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9026,"Die Seite '~1' ist im Wiki '~2' bereits vergeben. Bitte verwenden Sie einen anderen Namen für die Seite!"),lWPN.PageNameVF,lWikiRef.msCaption));
            lResult.Focus = cWikiUploadBgwResult.nFocus.TxtFileName;
            return;
        }


        // In wiki-file mode a conflict means the wiki's last revision ID differs from the one
        // stored when the file was last synced. A missing page is left out of this check, so a
        // lost page can be uploaded again.
        if (lArgs.mbVFIsWikiFile && lPageInfo.msLastRevID != lArgs.mCall_VF.msWikiRevisionID && !lPageInfo.mbMissing)
        {   if (lbLoggedIn) lAPI.Logout();
            lBackgroundWorker.ReportProgress (0, new cWikiUploadBgwUserState(mUI.Res(9027,"Bearbeitungskonflikt"), false));
            string lsPrompt = gV.Tx(mUI.Res(9028,"Bearbeitungskonflikt! Die Wiki-Seite '~1' ist in der Zwischenzeit von einem anderen Anwender aktualisiert worden (Zeitstempel: ~2). Ihre Änderungen konnten daher leider nicht hochgeladen werden."),lWPN.PageNameVF,lPageInfo.CultStrOfTouched); // include touch-timestamp in check of prompt occurs
            lsPrompt += "\r\n\r\n" + mUI.Res(9029,"Möchten Sie Ihre Änderungen in einer Wiki-unabhängigen V+datei speichern, damit sie beim nächsten Aktualisieren der V+datei nicht verloren gehen?");
            if (gM.OS.MsgBox(lsPrompt, mUI.Res(9030,"Bearbeitungskonflikt!"), cOS.MessageBoxButtons.YesNo) == cOS.DialogResult.Yes)
            {
                // Searches the action's directory for the first free name. With base "Words" it
                // tries "Words (1)" plus the version suffix, then "Words (2)", and so on until no
                // file of that name exists.
                string lsDiry = lArgs.mCall_Act.Diry;
                int liCount = 0;
                string lsNewPth = "";
                do 
                {   liCount ++; 
                    lsNewPth = gV.Tx("~1 (~2)",lsNewFileBase, gV.DataStr(liCount)) + gM.msSUFFIX_VT(gM.nVersion.V6); 
                } 
                while (gIO.FileExists(lsDiry, lsNewPth));
                string lsNewPth2 = gIO.PthCombine(lsDiry, lsNewPth);
                // Write access is opened for the new path, the save runs, and read access is
                // restored. Later saves follow the same pattern.
                lArgs.mCall_VF.SetWriteAccess(lArgs.mCall_Act.meLocation, lsNewPth2, mUI, false);
                lArgs.mCall_VF.Save(lArgs.mCall_Act.meLocation,lsNewPth2,mSession.mUser,mUI, false,true);
                lArgs.mCall_VF.SetReadAccess();
                mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9031,"Die Änderungen wurden in der Datei '~1' gespeichert."),lsNewPth));
            }
            lResult.SuppressCancelWarning = true; // otherwise db would be rolled back despite saving
            return;
        }


        // A page that exists should return an edit token in wiki-file mode. If no token comes
        // back, it is reported as unexpected and lsEditToken stays empty, so stage 3 fetches one.
        if (lArgs.mbVFIsWikiFile)
        {
            if (string.IsNullOrEmpty(lPageInfo.msEditToken)) gM.UnexpectedCase("");
            else lsEditToken = lPageInfo.msEditToken;
            // The first revision's timestamp gives the page creation time. If the revision cannot
            // be read, the value stays at the DtmMinValue marker.
            cWikiApiRevisionInfo lRevInfoFirst = lAPI.FirstRevisionInfo(lWPN.PageNameVF, lError);
            if (lRevInfoFirst != null) ldtPageDtmCreation = cWiki.DtmOfTimeStamp(lRevInfoFirst.msTimeStamp,gV.DtmMinValue);
        }


        if (lBackgroundWorker.CancellationPending) { if (lbLoggedIn) lAPI.Logout(); return; }


        // etap 2: Anmelden, falls noch nicht schon bei der Existenzprüfung geschehen
        // -------------------------------------------------------------------------        


        if (!lArgs.mbVFIsWikiFile) if  (!UploadLogin(lBackgroundWorker, lWikiRef, lAPI, lResult, lStatus)) return; // cehcks and filters for login account
        
        
        // From here on both modes are logged in, so Logout is called without checking lbLoggedIn.
        if (lBackgroundWorker.CancellationPending) {lAPI.Logout(); return;}


        // etap 3, Sitzung auf zulässige Edit-Zeit prüfen und eventuell Edittoken anfordern
        // --------------------------------------------------------------------------------


        string lsErrMessage01 = null;


        // New-page mode arrives here with an empty token. A token from stage 1 may also fail this
        // check. In both cases a token is got by asking for the page info of the wiki's main page,
        // which is found through SiteInfo.
        if (!cWikiApiPageInfo.EditTokenIsValid(lsEditToken))
        {
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9032,"Informationen über '~1' abrufen"),lWikiRef.msCaption), ""));
            cWikiApiSiteInfo lSiteInfo = lAPI.SiteInfo(null);
            // Both a null site info and one with no main page name end the run. A dialog appears
            // only when an exception was captured. Otherwise the failure shows only in the
            // progress line.
            if (lSiteInfo == null || string.IsNullOrEmpty(lSiteInfo.msMainPage))
            {   lAPI.Logout();
                lsErrMessage01 = mUI.Res(9033,"Fehler{{error}} beim Abrufen der Wiki-Informationen.");
                lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
                if (lError.mexcException != null) mUI.MsgBoxWithProgramTitle(lsErrMessage01 + "\r\n\r\n" + lError.mexcException.Message);
                return;
            }


            if (lBackgroundWorker.CancellationPending) {lAPI.Logout(); return;}


            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9034,"Bearbeitungsnummer anfordern"),lWikiRef.msCaption), ""));
            // The main page is queried with the same wiki flag as the logged-in existence check,
            // so that an edit token comes back with it.
            cWikiApiPageInfo lPageInfoMainPage = lAPI.PageInfo(lSiteInfo.msMainPage, false, true, lError, false);
            if (lPageInfoMainPage == null || string.IsNullOrEmpty(lPageInfoMainPage.msEditToken))
            {   lAPI.Logout();
                lsErrMessage01 = mUI.Res(9035,"Fehler{{error}} beim Anfordern einer Bearbeitungsnummer.");
                lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
                if (lError.mexcException != null)  lsErrMessage = "\r\n\r\n" + lError.mexcException.Message;
                mUI.MsgBoxWithProgramTitle(lsErrMessage01 + "\r\n\r\n" + mUI.Res(9036,"Die V+datei konnte nicht hochgeladen werden.") + lsErrMessage); // microprogress is camouflage - should become correct anyway after dialog points can be continued to
                return;
            }
     
     
            // From here one token serves all four uploads: the file page and the three index
            // pages.
            lsEditToken = lPageInfoMainPage.msEditToken;
        }


        if (lBackgroundWorker.CancellationPending) { lAPI.Logout(); return; }


        // etap 4, Export
        // --------------


        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9037,"Export-Einstellungen berechnen"), lWikiRef.msCaption), ""));
        
        // The export options take their preferences from lVF, so the field-list set and other
        // changes made to lVF above reach the export.
        cWikiOpt lOpt = new cWikiOpt(false, false, null);
        cWikiExportOpt lExportOpt00 = new cWikiExportOpt();
        lExportOpt00.SetPrefs(lVF); // get changed FLSet, etc
        
    
        // Rebuilt from lVF's target group, which was set from the arguments above, so the page
        // names match what is exported.
        if (!lArgs.mbVFIsWikiFile) lWPN = new cWikiPageNames(lVF.TargetGroup.IsoLang, lsNewFolder, lsNewFileBase); // no Import was neccessary => update wiki names
        

        string lsTargetNativeCaption = "";
        // The native caption may stay empty here. The Index2 stage then falls back to the caption
        // from its index.
        cLangInfo lInfo = gM.mLangInfos.LangInfo(lVF.TargetGroup.IsoLang, true);
        if (lInfo != null) lsTargetNativeCaption = lInfo.FirstName(cLangInfo.nDisplayLang.Native, true, mUI);


        // The assignment inside the argument stores the text in lStatus.msBase and also reports
        // it.
        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, lStatus.msBase = gV.Tx(mUI.Res(9038,"V+datei hochladen"),lWikiRef.msCaption), ""));

        // Built from the session's hash tables and filled during the export. Its count of omitted
        // entries decides the abort check below and the final hint.
        cSelection.cRestriction lRestriction = new cSelection.cRestriction(mSession.mVFHashTables);
        // Produces the wikitext for the file page. This text is also the base of the local copy in
        // new-page mode and of the compressed size stored in Index3.
        string lsWTPageText = cWiki.Export(mSession, lArgs.mCall_Act, lsNewFileBase, lVF, lOpt, lExportOpt00, lWikiRef.mbAllowExternalLink, lWPN, lRestriction); // chance to show runtime-error
        
        
        // In wiki-file mode, a page info with no last revision is accepted only for a file marked
        // as coming from a lost page.
        if (lArgs.mbVFIsWikiFile && lPageInfo.mLastRevision == null) gM.AssertTrue(lArgs.mCall_VF.IsFromLostVokipediaPage); // otherwise revision info should not have returned null
        


        // Aborts when more than half of the entries were left out. With 10 entries, 6 omitted
        // gives 0.6 and the run stops, while 5 omitted gives 0.5 and it goes on. The VocCount
        // check keeps an empty file from reaching the division.
        if (lVF.VocCount > 0 && ((double)lRestriction.miEntriesOmitted) / ((double)lVF.VocCount) > .5)
        {   lAPI.Logout();
            lsErrMessage01 = gV.Tx(mUI.Res(9153,"Die V+einträge der V+datei '~1' sind rechtlich geschützt!"),lArgs .mCall_Act.FileWithoutSuffix(true));
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
            mUI.MsgBoxWithProgramTitle(mUI.Res(9154,"Diese V+datei besteht ganz oder überwiegend aus rechtlich geschützten V+einträgen. Sie kann daher nicht hochgeladen werden.")); // too much removed at upload
            return;
        }
        

        // etap 5, Upload Main-Page
        // ------------------------    

        
        cWikiApiEditResult lResultUpload = null; // lVF is best base for summary because will also include contents that was not downloaded
        // The summary is built from lVF, which also holds local content that was never downloaded.
        // The last revision from stage 1 is passed on to PostArticle.
        lResultUpload = UploadPage(lBackgroundWorker, lAPI, lWPN.PageNameVF, lsWTPageText, UploadSummaryVF(lVF, false, lArgs.mbVFIsWikiFile), lsEditToken, lStatus, mUI, lPageInfo.mLastRevision);
        // A failed page upload ends the run with a progress message only. Nothing local has been
        // saved yet at this point.
        if (lResultUpload.NoSuccess)
        {   lAPI.Logout();
            lsErrMessage01 = gV.Tx(mUI.Res(9039,"Fehler{{error}} beim Upload der V+datei '~1'!"), lWPN.PageNameVF);
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
            return;
        }


        if (lBackgroundWorker.CancellationPending) { lAPI.Logout(); return; }


        // etap 6, Export in Target-VTR-File (time consuming microjobs come with max. 40s-pair through WikiAPi)
        // ----------------------------------------------------------------------------------------------------
        

        if (lBackgroundWorker.CancellationPending) { lAPI.Logout(); return; }
                

        // Boxed so that cWiki.Import can change the file base. The final value names the new local
        // file in the dialogs and in the success hint.
        cBoxedString lbsNewFileBase = new cBoxedString(""); // note: most seetings are kept from non-download localy loaded lVF (which may differ from the one on download), but not the import settings for lTargetLang and filename are separately set
        string lsWikiURL = lWikiRef.PageUrl(lWPN.PageNameVF);
        // When the upload reports no change, the wiki keeps its previous revision, so the ID and
        // timestamp come from the stage 1 page info. Otherwise they come from the edit result.
        string lsWikiRevisionID = lResultUpload.mbNoChange ? lPageInfo.msLastRevID : lResultUpload.msNewRevID;
        string lsWikiTimeStamp = lResultUpload.mbNoChange ? lPageInfo.LastRevisionTimeStampOrTouched : lResultUpload.msNewTimeStamp;
        
        
        // In wiki-file mode the same local file is saved with the new revision ID, timestamp and
        // refresh time, so the next conflict check compares against this upload. Write access
        // stays open only when the caller asked for it.
        if (lArgs.mbVFIsWikiFile)
        {
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9043,"V+datei '~1' speichern"),lArgs.mCall_Act.FileWithoutSuffix(false)),lsWikiURL));
            lArgs .mCall_VF.msWikiRevisionID = lsWikiRevisionID;
            lArgs .mCall_VF.msWikiTimeStamp = lsWikiTimeStamp;
            lArgs .mCall_VF.mtWikiLastRefresh = DateTime.Now;
            cWiki.SetVFDatesToYesterday(lArgs .mCall_VF);
            lArgs .mCall_VF.SetWriteAccess(lArgs .mCall_Act.meLocation, lArgs .mCall_Act.Pth, mUI, false);
            lArgs .mCall_VF.Save(lArgs .mCall_Act.meLocation, lArgs .mCall_Act.Pth, mSession.mUser, mUI, false, false);    // no popup             
            if (!lArgs .mbKeepWriteAccess) lArgs .mCall_VF.SetReadAccess();
        }
        else
        {
            // In new-page mode a fresh file is built by importing the wikitext that was just
            // uploaded, so the new local copy matches the wiki page exactly. It is saved next to
            // the original, and the original file itself keeps its content.
            cVF lCPYVF = gM.Data.CreateVF();
            lbsNewFileBase.msValue = lsNewFileBase;
            cWiki.Import(lCPYVF, lsWTPageText, lbsNewFileBase, gM.mLangInfos, mUI, mSession.mUser, DateTime.Now, lsWikiURL, lArgs.mCall_Act);
            lbsNewFileBase.msValue = cWiki.VFFileBaseWithWikiRef(lbsNewFileBase.msValue, lWikiRef); // update target filename with Wiki-Ref info, e.g. [WIKI:de:i291:123:somename:28.11.13 16:30:14]

            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9044,"V+datei '~1' speichern"), lbsNewFileBase.msValue),lsWikiURL));
            lCPYVF.msWikiBaseUrl = lWikiRef.msBaseUrl;
            lCPYVF.msWikiPageName = lWPN.PageNameVF;  
            lCPYVF.msWikiPageUrl = lsWikiURL;  
            lCPYVF.msWikiRevisionID = lsWikiRevisionID; 
            lCPYVF.msWikiTimeStamp = lsWikiTimeStamp; 
            lCPYVF.mtWikiLastRefresh = DateTime.Now; 
            // The new file goes in the original's directory, under the imported and extended file
            // base with the version suffix.
            string lsPth01 = gIO.PthCombine(gIO.DiryOf(lArgs.mCall_Act.Pth), gIO.WithExtension(lbsNewFileBase.msValue, gM.msSUFFIX_VT(gM.nVersion.V6)));
            lCPYVF.SetWriteAccess (lArgs.mCall_Act.meLocation, lsPth01, mUI, false);
            lCPYVF.Save(lArgs.mCall_Act.meLocation, lsPth01, mSession.mUser, mUI, false, false);    // no popup
            // The copy's write access is released and the copy is disposed before the original is
            // opened again below. The session is then told that the directory changed.
            lCPYVF.SetReadAccess(); // close mutex
            lCPYVF.Dispose();
            mSession.DirChanged(false);
           
            string lsPrompt = gV.Tx(mUI.Res(9045,"WICHTIGER HINWEIS: Diese V+datei wurde im Wiki '~1' veröffentlicht (URL: ~2) und kann dort von allen V+trainer-Anwendern bearbeitet und erweitert werden."), lWikiRef.msCaption, lsWikiURL);
            lsPrompt += "\r\n\r\n" + gV.Tx(mUI.Res(9046,"An dieser V+datei sollten daher KEINE Änderungen mehr durchgeführt werden; bitte bearbeiten Sie stattdessen die V+datei '~1', damit Ihre Änderungen allen Anwendern zugute kommen."),lbsNewFileBase.msValue);
            // The notice is placed before any existing edit message, with a blank line between
            // them, or it becomes the whole message if there was none.
            if (string.IsNullOrEmpty(lArgs.mCall_VF.msEditMessage)) lArgs.mCall_VF.msEditMessage = lsPrompt; else lArgs.mCall_VF.msEditMessage = lsPrompt + "\r\n\r\n" + lArgs.mCall_VF.msEditMessage;

            lArgs.mCall_VF.SetWriteAccess(lArgs.mCall_Act.meLocation, lArgs.mCall_Act.Pth, mUI, false);  // lCPYVF was closed above => reopen original VF
            // Saved through the action so that the original file keeps the notice pointing users
            // to the new wiki-linked file.
            lArgs.mCall_Act.SaveVF(mUI, false);  // save edit message         
            lArgs.mCall_VF.SetReadAccess();
        }
        
        
        // Set once the page and the local file are saved. Later returns from the index stages keep
        // these flags.
        lResult.SuppressCancelWarning = true;
        lResult.IsAutoCloseAllowed = true; // close at end of bgw


        if (lBackgroundWorker.CancellationPending) { lAPI.Logout(); return; } 

        
        // etap 7, Datei-Index aktualisieren [und ex Export save local local] ...
        // -----------------------------------------------------------------------


        cBoxedBoolean lbIndex3ItemIsNew = new cBoxedBoolean();
        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState (lStatus, gV.Tx(mUI.Res(9047,"Datei-Index '~1' aktualisieren: Download"), lWPN.PageNameIndex3), ""));
        // A null result means the download failed. mbMissing means the index page does not exist
        // yet, and then the index is built from empty.
        cWikiApiPageInfo lIndex3PageInfo = DownloadPage(lAPI, lWPN.PageNameIndex3);


        if (lIndex3PageInfo == null) 
        {   lAPI.Logout();
            lsErrMessage01 = gV.Tx(mUI.Res(9048,"Fehler{{error}} beim Download des Datei-Index '~1'!"),lWPN.PageNameIndex3);
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
            return;
        }  


        // A new index for this target group and folder is filled from the existing page content,
        // if there is any. When mbAllowWrite is false after the import, the page content did not
        // parse, and the index is not overwritten.
        cWikiIndex3 lIndex3 = new cWikiIndex3(lVF.TargetGroup, lsNewFolder);
        if (!lIndex3PageInfo.mbMissing) // stored revision info relates to talk-page because that could cause edit conflict with es-index
        {   cWiki.Import(lIndex3, lIndex3PageInfo.mLastRevision.msWTContent, gM.mLangInfos, mUI);
            if (!lIndex3.mbAllowWrite) 
            {   lAPI.Logout(); 
                lsErrMessage01 = gV.Tx(mUI.Res(9049,"Aufbaufehler im Datei-Index '~1'! Der Index konnte nicht aktualisiert werden."),lWPN.PageNameIndex3);
                lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false)); 
                return; 
            } // (crisp handling of invalid parameters and toc-overrun occurs earlier)
        }
 
 
        if (lBackgroundWorker.CancellationPending) { lAPI.Logout(); return; }
 

        // Finds or creates the entry keyed by the file's page name and records which of the two
        // happened. Clear then resets it, so no values from an earlier upload remain.
        cWebDirFile lIndex3Item = lIndex3.Item(lWPN.PageNameVF, lbIndex3ItemIsNew);
        lIndex3Item.Clear();
        lIndex3Item.msUrlDownload = lWPN.PageNameVF ; 
        lIndex3Item.msUrlPreview = lWPN.PageNameVF ;
        lIndex3Item.msGroup = "";
        lIndex3Item.msFolder = lVF.Folder.Caption;
        lIndex3Item.mTargetGroup = lVF.TargetGroup;
        lIndex3Item.msFile = lsNewFileBase;
        lIndex3Item.mLang[1] = lVF.Lang(1);
        lIndex3Item.mLang[2] = lVF.Lang(2);
        lIndex3Item.msReferences = lVF.msCopyright;
        lIndex3Item.msContents = lVF.msContents;
        lIndex3Item.miVocCount = lVF.VocCount;
        // Real dates are used only when the page already existed and its creation time is known.
        // The change date is the later of the local change time and the creation time. The rate
        // comes from the stage 1 hit counter, which is 0 for a missing page, together with the
        // creation time and the wiki settings.
        if (lArgs.mbVFIsWikiFile && ldtPageDtmCreation > gV.DtmMinValue) // corresponds to page creation using DateTime.minValue or null by Erwiki
        {
            lIndex3Item.mtDateCreated = ldtPageDtmCreation;
            lIndex3Item.mtDateChanged = gV.MaxDtm(lVF.mtDateTimeChanged, ldtPageDtmCreation);
            int liCounter = lPageInfo == null || lPageInfo.mbMissing ? 0 : lPageInfo.miCounter; // Not lInfoI3.miCounter because PageInfo and RefreshTimes also consider touched-times
            lIndex3Item.mfDpM = cWikiIndex3.CpM(liCounter, ldtPageDtmCreation, lWikiRef, lIndex3Item.mfDpM);
        }
        else
        {
            lIndex3Item.mtDateCreated = DateTime.Now; // !! triggers next pc-dialog respectively page creation using real timestamp because following upload will succeed => there differences between import of remote file and export to remote
            lIndex3Item.mtDateChanged = DateTime.Now;
            // A new page, or one whose creation time is unknown, gets the current time for both
            // dates and a rate of 0.
            lIndex3Item.mfDpM = 0f;
        }
        // The extracted size is the size of the original local file. The compressed size is the
        // length of the file page's wikitext, which lsWTPageText still holds until the line below
        // reuses it.
        lIndex3Item.mlSizeExtr = gIO.SecureFileSize(lArgs.mCall_Act.Pth);
        lIndex3Item.mlSizeCompr = lsWTPageText.Length;
        lIndex3Item.meAudience = cWebDir.nAudience.WELRONORAndTheo;
        lStatus.msBase = gV.Tx(mUI.Res(9050,"Datei-Index '~1' aktualisieren"), lWPN.PageNameIndex3);
        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, lStatus.msBase, ""));
        lsWTPageText = cWiki.Export(lIndex3, lWPN, lWikiRef.mbAllowExternalLink, mUI);
        // The index is uploaded with the same edit token and with the index page's last revision
        // from the download.
        cWikiApiEditResult lIndex3Result = UploadPage(lBackgroundWorker, lAPI, lWPN.PageNameIndex3, lsWTPageText, UploadSummaryIndex3(lVF, lsNewFileBase, lArgs.mbVFIsWikiFile), lsEditToken, lStatus, mUI, lIndex3PageInfo.mLastRevision); // send last revision to bypass 'not authorized' at edit conflict

        if (lBackgroundWorker.CancellationPending) { lAPI.Logout() ; return; }

        // A failed index upload is shown only when gV.Confirm(false) holds. Either way the run
        // goes on to the next index level.
        if (gV.Confirm(false) && lIndex3Result.NoSuccess)
        {   mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9051,"Fehler{{error}} beim Upload des Datei-Index '~1'!"),lWPN.PageNameIndex3),cOS.MessageBoxButtons.OK);
        }


        // etap 8, Fremdsprachen-Index aktualisieren
        // -----------------------------------------
            

        cBoxedBoolean lbIndex2ItemIsNew = new cBoxedBoolean();
        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9052,"Fremdsprachen-Index '~1' aktualisieren: Download"),lWPN.PageNameIndex2), ""));
        // Same download contract as Index3: null means failure, and mbMissing means the page is
        // built from empty.
        cWikiApiPageInfo lIndex2PageInfo = DownloadPage(lAPI, lWPN.PageNameIndex2);


        if (lIndex2PageInfo == null) 
        {   lAPI.Logout();
            lsErrMessage01 = gV.Tx(mUI.Res(9053,"Fehler{{error}} beim Download des Fremdsprachen-Index '~1'!"),lWPN.PageNameIndex2);
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
            return;
        }


        if (lBackgroundWorker.CancellationPending) { lAPI.Logout() ; return; }


        cWikiIndex2 lIndex2 = new cWikiIndex2(lVF.TargetGroup);
        // When the language info gave no native caption, the caption known to the Index2 object is
        // used.
        if (string.IsNullOrEmpty(lsTargetNativeCaption)) lsTargetNativeCaption = lIndex2.TargetGroupNativeCaption;
        if (!lIndex2PageInfo.mbMissing) // stored revision info relates to talk-page because that could cause edit conflict with muj-index
        {   cWiki.Import(lIndex2, lIndex2PageInfo.mLastRevision.msWTContent, mUI);
            if (!lIndex2.mbAllowWrite) 
            {   lAPI.Logout(); 
                lsErrMessage01 = gV.Tx(mUI.Res(9054,"Aufbaufehler im Fremdsprachen-Index '~1'! Der Index konnte nicht aktualisiert werden."),lWPN.PageNameIndex2);
                lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false)); 
                return; 
            } // (crisp handling of invalid parameters and toc-overrun occurs earlier)
        }


        // Keyed by the Index3 page name, so each Index3 page has one entry. Its counts and
        // last-updated time are totals of the Index3 that was just updated. The rate sum is copied
        // only when miStatMinDays is not negative.
        cWikiIndex2Item lIndex2Item = lIndex2.Item(lWPN.PageNameIndex3, lbIndex2ItemIsNew);
        lIndex2Item.msFolder = lsNewFolder;
        lIndex2Item.msNativeCaption = lsTargetNativeCaption;
        lIndex2Item.msIndex3Link = lWPN.PageNameIndex3;  // no HTMLEncode here because the plink should always be generated by the b2, which applies escapes on generation, here (@Medien-Datenbasis) it is only the file reference
        lIndex2Item.miPageCount = lIndex3.ItemCount;
        lIndex2Item.miEntryCount = lIndex3.EntrySum;
        lIndex2Item.mtLastUpdated = lIndex3.LastUpdated;
        if (lWikiRef.miStatMinDays >= 0) lIndex2Item.mfCpM = lIndex3.CpMSum;

        
        lStatus.msBase = gV.Tx(mUI.Res(9055,"Fremdsprachen-Index '~1' aktualisieren"),lWPN.PageNameIndex2);
        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, lStatus.msBase, ""));
        lsWTPageText = cWiki.Export(lIndex2, lWPN, lWikiRef.mbAllowExternalLink, mUI);
        cWikiApiEditResult lIndex2Result = UploadPage(lBackgroundWorker, lAPI, lWPN.PageNameIndex2, lsWTPageText, UploadSummaryIndex2(lIndex2Item, lbIndex2ItemIsNew.mbValue), lsEditToken, lStatus, mUI, lIndex2PageInfo.mLastRevision);

        if (lBackgroundWorker.CancellationPending) { lAPI.Logout(); return; }


        if (gV.Confirm(false) && lIndex2Result.NoSuccess)
        {   mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9056,"Fehler{{error}} beim Upload des Fremdsprachen-Index '~1'!"),lWPN.PageNameIndex2),cOS.MessageBoxButtons.OK);
        }


        // etap 9, Muttersprachen-Index aktualisieren
        // ------------------------------------------


        cBoxedBoolean lbIndex1ItemIsNew = new cBoxedBoolean();
        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, gV.Tx(mUI.Res(9057,"Muttersprachen-Index '~1' aktualisieren: Download"),lWPN.PageNameIndex1), ""));
        // Same download contract as the two index levels above.
        cWikiApiPageInfo lIndex1PageInfo = DownloadPage(lAPI, lWPN.PageNameIndex1);


        if (lIndex1PageInfo == null) 
        {   lAPI.Logout();
            lsErrMessage01 = gV.Tx(mUI.Res(9058,"Fehler{{error}} beim Download des Muttersprachen-Index '~1'!"),lWPN.PageNameIndex1);
            lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
            return;
        }


        if (lBackgroundWorker.CancellationPending) { lAPI.Logout() ; return; }


        cWikiIndex1 lIndex1 = new cWikiIndex1();
        if (!lIndex1PageInfo.mbMissing) // stored revision info relates to talk-page because that could cause edit conflict with muj-index
        {   cWiki.Import(lIndex1, lIndex1PageInfo.mLastRevision.msWTContent, mUI);
            if (!lIndex1.mbAllowWrite) 
            {   lAPI.Logout(); 
                lsErrMessage01 = gV.Tx(mUI.Res(9059,"Aufbaufehler im Muttersprachen-Index '~1'! Der Index konnte nicht aktualisiert werden."),lWPN.PageNameIndex1);
                lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false)); 
                return;
            } // (crisp handling of invalid parameters and toc-overrun occurs earlier)
        }


        // Keyed by the Index2 page name. miNForeign is the number of Index2 entries, and the page
        // and entry counts are totals taken from the updated Index2.
        cWikiIndex1Item lIndex1Item = lIndex1.Item(lWPN.PageNameIndex2, lbIndex1ItemIsNew);
        lIndex1Item.miNForeign = lIndex2.Items.Count;
        lIndex1Item.msNativeCaption = lsTargetNativeCaption;
        lIndex1Item.msIndex2Link = lWPN.PageNameIndex2;
        lIndex1Item.miPageCount = lIndex2.PageSum;
        lIndex1Item.miEntryCount = lIndex2.EntrySum;
        lIndex1Item.mtLastUpdated = lIndex2.LastUpdated; 
        if (lWikiRef.miStatMinDays >= 0) lIndex1Item.mfCpM = lIndex2.CpMSum;


        lStatus.msBase = gV.Tx(mUI.Res(9060,"Muttersprachen-Index '~1' aktualisieren"),lWPN.PageNameIndex1);
        lBackgroundWorker.ReportProgress(0, new cWikiUploadBgwUserState(lStatus, lStatus.msBase, ""));
        // Unlike the two index exports above, this export call takes no UI argument.
        lsWTPageText = cWiki.Export(lIndex1, lWPN, lWikiRef.mbAllowExternalLink);
        cWikiApiEditResult lIndex1Result = UploadPage(lBackgroundWorker, lAPI, lWPN.PageNameIndex1, lsWTPageText, UploadSummaryIndex1(lIndex1Item, lbIndex1ItemIsNew.mbValue), lsEditToken, lStatus, mUI, lIndex1PageInfo.mLastRevision);


        if (lBackgroundWorker.CancellationPending) { lAPI.Logout() ; return; }


        if (gV.Confirm(false) && lIndex1Result.NoSuccess)
        {   mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9061,"Fehler{{error}} beim Upload des Muttersprachen-Index '~1'!"), lWPN.PageNameIndex1));
        }


        // Beenden
        // -------


        lAPI.Logout();
        // Reached only when every stage ran to the end. Failed index uploads do not stop the run
        // from getting here.
        lResult.DeactivateLicenceAgree = true;
        

        string lsRemaining = "";
        // The count of omitted entries selects the text: more than 1 uses the plural with the
        // number, exactly 1 uses the singular text, and 0 leaves it empty.
        if (lRestriction.miEntriesOmitted > 1) lsRemaining = gV.Tx(mUI.Res(9155,"~1 V+einträge konnten nicht hochgeladen werden, da sie rechtlich geschützt sind."),gV.CultStr(lRestriction.miEntriesOmitted,true));
        else if (lRestriction.miEntriesOmitted == 1) lsRemaining = mUI.Res(9156,"1 V+eintrag konnte nicht hochgeladen werden, da er rechtlich geschützt ist.");


        // In wiki-file mode a Hint is set only when entries were omitted. In new-page mode the
        // Hint is always set and explains which local file to keep editing.
        if (lArgs.mbVFIsWikiFile)
        {
            lsErrMessage = gV.Tx(mUI.Res(9062,"Die Wiki-Seite '~1' wurde erfolgreich aktualisiert."),lWPN.PageNameVF);
            if (gV.StrHasContent(lsRemaining)) lResult.Hint = lsErrMessage + "\r\n\r\n" + lsRemaining; // e.g. removed by V+analyze-user
        }
        else
        {
            lsErrMessage  = gV.Tx(mUI.Res(9063,"Die Wiki-Seite '~1' wurde erfolgreich erstellt."),lWPN.PageNameVF);
            string lsInfo = gV.Tx(mUI.Res(9157,"Die Wiki-Seite '~1' wurde erfolgreich im Wiki '~2' erstellt und kann jetzt von anderen V+trainer-Anwendern geladen, weiterbearbeitet und ergänzt werden."),lWPN.PageNameVF,lWikiRef.msCaption);
            if (gV.StrHasContent(lsRemaining)) lsInfo += "\r\n\r\n" + lsRemaining; // e.g. removed by V+analyze-user
            lsInfo += "\r\n\r\n" + gV.Tx(mUI.Res(9158,"Ihre ursprüngliche V+datei '~1' wurde unverändert beibehalten."), lArgs.mCall_Act.FileWithoutSuffix(false));
            lsInfo += " " + gV.Tx(mUI.Res(9159,"Änderungen und Ergänzungen sollten Sie in Zukunft jedoch nicht mehr an der alten V+datei durchführen, sondern an der neu erstellten V+datei '~1'."), lbsNewFileBase.msValue);
            lsInfo += "\r\n\r\n" + gV.Tx(mUI.Res(9160,"Die V+datei '~1' wird ständig mit der Wiki-Seite im Internet abgeglichen. So kommen auch Ihre zukünftigen Änderungen allen Anwendern zugute, und Sie profitieren von den Ergänzungen anderer."), lbsNewFileBase.msValue);
            lResult.Hint = lsInfo;
        }


        // The final progress report is the only one marked true, and it carries the success
        // message built above.
        lBackgroundWorker.ReportProgress(0,new cWikiUploadBgwUserState(lsErrMessage, true));
        lAPI.Dispose();
    }


    // Wrapper for vAPI.PostArticle uaed by each stage of bgwUpload_DoWork
    
    
    private static cWikiApiEditResult UploadPage(
        BackgroundWorker bgw,
        cWikiApi vAPI, 
        string vsPageName, 
        string vsWTPageText, 
        string vsSummary, 
        string vsEditToken,
        cStatus vStatus,
        cUI vUI, 
        cWikiApiRevisionInfo vLastRevision = null)
    {   
        // Each call gets its own exception box. Only the edit result goes back to the caller, so
        // its NoSuccess flag is the only failure signal.
        cBoxedException lError = new cBoxedException(null); // to be filled by vAPI.PostArticle
        // The worker and the status are passed on, so PostArticle can report progress and count
        // its reports in the shared status.
        return vAPI.PostArticle(vsPageName, vsWTPageText, vsSummary, vsEditToken, vUI, vLastRevision, lError, bgw, vStatus);
    }


    /// <summary>
    /// Logs the session user into the wiki given by vWikiRef. It returns false after it has
    /// reported and shown the reason, so the caller only needs to return.
    /// </summary>
    private bool UploadLogin(BackgroundWorker bgw, cWikiRef vWikiRef, cWikiApi vAPI, cWikiUploadBgwResult vResult, cStatus vStatus)
    {
        cBoxedException lError = new cBoxedException(null);


        cWikiAccount lAccount = mSession.mUser.WikiAccount(vWikiRef);
        // A missing account, user name or password ends the upload before any network call. Focus
        // is set to CmdWikiRef so the dialog can point to the account settings.
        if (lAccount == null || string.IsNullOrEmpty(lAccount.msUserName) || string.IsNullOrEmpty(lAccount.msPassword))
        {   bgw.ReportProgress(0, new cWikiUploadBgwUserState(mUI.Res(9064,"Noch kein Benutzerkonto"), false));
            mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(9065,"Um eine V+datei hochzuladen, müssen Sie zunächst ein Benutzerkonto für das Wiki '~1' einrichten. Klicken Sie dazu oben auf die Schaltfläche 'Einstellungen und Benutzerkonto'."),vWikiRef.msCaption)); // '... technische Gründe ...'
            vResult.Focus = cWikiUploadBgwResult.nFocus.CmdWikiRef;
            return false;
        }


        bgw.ReportProgress(0, new cWikiUploadBgwUserState(vStatus, gV.Tx(mUI.Res(9066,"Anwender '~1' anmelden"), lAccount.msUserName), ""));
        cWikiApiLogin lLogin = vAPI.Login(lAccount.msUserName, lAccount.msPassword, lError);
        if (lLogin.meResult != cWikiApiLogin.nResult.Success)
        {   string lsErrMessage01 = mUI.Res(9067,"Fehler{{error}} beim Anmelden des Benutzers.");
            bgw.ReportProgress(0, new cWikiUploadBgwUserState(lsErrMessage01, false));
            string lsAppend = "";

            string lsErrMessage02 = null;
            // An account that does not exist on the wiki whose base URL matches the fixed constant
            // in cWikiRefs gets instructions to create a new account. Any other failure asks the
            // user to check the account data.
            if (lLogin.meResult == cWikiApiLogin.nResult.NotExists && lAccount.msWikiBaseUrl == cWikiRefs.msVOKIPEDIA_BASE_URL) // because of NDB-loss in Sept. 2014 all old Vokipedia accounts have been deleted
            {   cWikiRef lVokipediaRef = mSession.mWikiRefs.RefOfUrl(lAccount.msWikiBaseUrl, false);
                // The caption comes from the session's wiki references. When the URL is not found
                // there, a fixed name is used.
                string lsVokipediaName = lVokipediaRef == null ? "Vokipedia" : lVokipediaRef.msCaption;
                lsAppend = gV.Tx(mUI.Res(10303,"Wegen eines Defektes der ~1-Datenbank im Sept. 2014 muss Ihr ~1-Benutzerkonto neu angelegt werden."), lsVokipediaName);
                lsAppend += "\r\n\r\n" + mUI.Res(10304,"Bitte klicken Sie dazu auf 'Einstellungen und Benutzerkonto' und anschließend auf 'Neues Benutzerkonto anlegen'.");
                lsAppend += " " + mUI.Res(10305,"Sie können dabei wahlweise Ihren bisherigen Benutzernamen weiterverwenden oder einen neuen anlegen.");
            }
            else lsAppend = mUI.Res(9068,"Bitte überprüfen Sie die Daten Ihres Benutzerkontos.");
            
            
            // An exception message, when one was captured, goes between the error line and the
            // advice.
            lsErrMessage02 = lError.mexcException == null ? "" : "\r\n\r\n" + lError.mexcException.Message;
            mUI.MsgBoxWithProgramTitle(lsErrMessage01 + lsErrMessage02 + "\r\n\r\n" + lsAppend);
            return false;
        }
        return true;
    }
    
    
    /// <summary>
    /// Builds the edit summary for the file page or for the Index3 entry. vbForIndex only matters
    /// in new-page mode, where it drops the prefix saying the page was newly created.
    /// </summary>
    private string UploadSummaryVF(
        cVF vVF,
        bool vbForIndex, // true for index (only number of entries changed), else for main-page-summary
        bool vbVFIsWikiFile)
    {
        string lsSummary = "";
        if (vbVFIsWikiFile)
        {
            int liNewEntriesCount = 0;
            int liRevisedEntriesCount = 0;
            DateTime ldtWikiLastRefreshDay = DateTime.MinValue;
            // When gV.Confirm(true) holds, the cutoff is the date part of the last refresh. An
            // entry made earlier on that same day then still counts as new.
            if (gV.Confirm(true)) ldtWikiLastRefreshDay = vVF.mtWikiLastRefresh.Date;
            else ldtWikiLastRefreshDay = vVF.mtWikiLastRefresh;
            
            
            // Each entry counts at most once: as new if it was created on or after the cutoff,
            // otherwise as revised if it was changed on or after the cutoff.
            foreach (cVoc lVoc in vVF.Vocs) // cannot use lRestriction.Vocs because they have not been imported 
            {   
                if (lVoc.mtCreated >= ldtWikiLastRefreshDay) liNewEntriesCount ++;
                else if(lVoc.mtChanged >= ldtWikiLastRefreshDay) liRevisedEntriesCount ++;
            }
            string lsNew = "";
            if (liNewEntriesCount == 1) lsNew = mUI.Res(9069,"1 Eintrag ergänzt");
            else lsNew = gV.Tx(mUI.Res(9070,"~1 Einträge ergänzt"),gV.CultStr(liNewEntriesCount,true));
            string lsRevised = "";
            if (liRevisedEntriesCount == 1) lsRevised = mUI.Res(9071,"1 Eintrag bearbeitet");
            else lsRevised = gV.Tx(mUI.Res(9072,"~1 Einträge bearbeitet"), gV.CultStr(liRevisedEntriesCount,true));
            // For example, 3 new and 0 revised entries out of 120 give the new-entries text with a
            // period, followed by the total of 120. With no new and no revised entries the summary
            // is just a space followed by the total.
            if (liNewEntriesCount > 0 && liRevisedEntriesCount > 0) lsSummary = gV.Tx("~1, ~2.",lsNew,lsRevised);
            else if (liNewEntriesCount > 0) lsSummary = gV.Tx("~1.", lsNew);
            else if (liRevisedEntriesCount > 0) lsSummary = gV.Tx("~1.", lsRevised);
            else lsSummary = "";
            if (vVF.VocCount == 1) lsSummary += " " + mUI.Res(9073,"Insgesamt 1 Eintrag.");
            else lsSummary += " " + gV.Tx(mUI.Res(9074,"Insgesamt ~1 Einträge."),gV.CultStr(vVF.VocCount,true));
        }
        else
        {   
            string lsEntriesIsNoun = null;
            if (vVF.VocCount == 1) lsEntriesIsNoun = mUI.Res(9075,"1 Eintrag");
            else lsEntriesIsNoun = gV.Tx(mUI.Res(9076,"~1 Einträge"), gV.CultStr(vVF.VocCount,true));
            // Example: 25 entries with languages A and B give "25 Einträge A - B." followed by the
            // contents with any http prefix removed.
            if (vbForIndex) lsSummary = gV.Tx("~1 ~2 - ~3. ~4", lsEntriesIsNoun, vVF.Lang(1).Caption, vVF.Lang(2).Caption, cUrl.NoHttp(vVF.msContents));
            else lsSummary = mUI.Res(9078,"Die Seite wurde neu angelegt:") + " " + gV.Tx("~1 ~2 - ~3. ~4", lsEntriesIsNoun, vVF.Lang(1).Caption, vVF.Lang(2).Caption, cUrl.NoHttp(vVF.msContents));
        }  
        
        
        // The summary is passed through cWiki.WikiText before it is sent as the edit summary.
        return cWiki.WikiText(lsSummary, false, true); // keep sic because edit-summary also contains normal text from contents
    }


    /// <summary>
    /// The prefix says the link was updated in wiki-file mode and added in new-page mode. Then
    /// comes the file summary with vbForIndex set to true.
    /// </summary>
    private string UploadSummaryIndex3(cVF vVF, string vsNewFileBase, bool vbVFIsWikiFile)
    {
        string lsSummary = null;


        if (vbVFIsWikiFile)
            lsSummary  = gV.Tx(mUI.Res(9079,"Verweis auf '~1' aktualisiert:"), vsNewFileBase) + " " + UploadSummaryVF(vVF, true, vbVFIsWikiFile);
        else
            lsSummary  = gV.Tx(mUI.Res(9080,"Verweis auf '~1' ergänzt:"), vsNewFileBase) + " " + UploadSummaryVF(vVF, true, vbVFIsWikiFile);
        
        
        return cWiki.WikiText(lsSummary, false, true); // keep sic because edit-summary also contains normal text from contents, see V+ex
    }


    /// <summary>
    /// Summary for the Index2 edit: the folder name, whether its entry was added or updated, and
    /// the page and entry counts. Example: a new entry with 1 page and 25 entries reads "Verweis
    /// auf '&lt;folder&gt;' ergänzt: 1 Seite, 25 Einträge".
    /// </summary>
    private string UploadSummaryIndex2(cWikiIndex2Item vIndex2Item, bool vbIndex2ItemIsNew)
    {
        string lsPagesIsNoun = null;
        if (vIndex2Item.miPageCount == 1) 
            lsPagesIsNoun = mUI.Res(9081,"1 Seite");
        else 
            lsPagesIsNoun = gV.Tx(mUI.Res(9082,"~1 Seiten"), gV.CultStr(vIndex2Item.miPageCount));


        string lsEntriesIsNoun = null;
        if (vIndex2Item.miEntryCount == 1) 
            lsEntriesIsNoun = mUI.Res(9083,"1 Eintrag");
        else 
            lsEntriesIsNoun = gV.Tx(mUI.Res(9084,"~1 Einträge"), gV.CultStr(vIndex2Item.miEntryCount));


        string lsAll = null;
        if (vbIndex2ItemIsNew)
            lsAll = gV.Tx(mUI.Res(9085,"Verweis auf '~1' ergänzt:"), vIndex2Item.msFolder) + " " + gV.Tx("~1, ~2", lsPagesIsNoun, lsEntriesIsNoun);
        else
            lsAll = gV.Tx(mUI.Res(9086,"Verweis auf '~1' aktualisiert:"), vIndex2Item.msFolder) + " " + gV.Tx("~1, ~2", lsPagesIsNoun, lsEntriesIsNoun);


        return cWiki.WikiText(lsAll, false, true); // for edit-summary
    }


    /// <summary>
    /// Summary for the Index1 edit, in the same form as Index2 but with the native caption and with
    /// three counts: foreign languages, pages and entries. A count of exactly 1 picks the singular
    /// text.
    /// </summary>
    private string UploadSummaryIndex1(cWikiIndex1Item vIndex1Item, bool vbIndex1ItemIsNew)
    {
        string lsLanguagesIsNoun = null;
        if (vIndex1Item.miNForeign == 1) 
            lsLanguagesIsNoun = mUI.Res(9087,"1 Fremdsprache");
        else 
            lsLanguagesIsNoun = gV.Tx(mUI.Res(9088,"~1 Fremdsprachen"), gV.CultStr(vIndex1Item.miNForeign));


        string lsPagesIsNoun = null;
        if (vIndex1Item.miPageCount == 1) 
            lsPagesIsNoun = mUI.Res(9089,"1 Seite");
        else 
            lsPagesIsNoun = gV.Tx(mUI.Res(9090,"~1 Seiten"), gV.CultStr(vIndex1Item.miPageCount));


        string lsEntriesIsNoun = null;
        if (vIndex1Item.miEntryCount == 1) 
            lsEntriesIsNoun = mUI.Res(9091,"1 Eintrag");
        else 
            lsEntriesIsNoun = gV.Tx(mUI.Res(9092,"~1 Einträge"), gV.CultStr(vIndex1Item.miEntryCount));


        string lsAll = null;
        if (vbIndex1ItemIsNew)
            lsAll = gV.Tx(mUI.Res(9093,"Verweis auf '~1' ergänzt:"), vIndex1Item.msNativeCaption) + " " + gV.Tx("~1, ~2, ~3", lsLanguagesIsNoun, lsPagesIsNoun, lsEntriesIsNoun);
        else
            lsAll = gV.Tx(mUI.Res(9094,"Verweis auf '~1' aktualisiert:"), vIndex1Item.msNativeCaption) + " " + gV.Tx("~1, ~2, ~3", lsLanguagesIsNoun, lsPagesIsNoun, lsEntriesIsNoun);


        return cWiki.WikiText(lsAll, false, true); // for edit-summary
    }
            

    // Bgw-Wrapper for downloading and parsing e.g. an index
    
    
    private static cWikiApiPageInfo DownloadPage(
        cWikiApi vAPI, 
        string vsPageName)
    {
        // No exception box is passed, so a failure shows only as a null result. When the page
        // exists, callers read the page text from mLastRevision.msWTContent.
        return vAPI.PageInfo(vsPageName, false, true, null, true);
    }


    // cStatus: status of stages of bgwUpload_DoWork


    internal class cStatus
    {
        internal int miCount; // count of download or upload progress reports
        internal string msBase; // current message without '<<' symbol part


        /// <summary>
        /// Starts with no reports counted and an empty base message. One instance is shared by all
        /// stages of a single run.
        /// </summary>
        internal cStatus() { miCount = 0; msBase = ""; }
    }
}
}
