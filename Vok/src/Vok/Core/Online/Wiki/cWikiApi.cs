/*
 * Talks to a MediaWiki site through its api.php and index.php endpoints, sending every request
 * over one shared cWebRequest. That object keeps the cookies between calls, so UserInfo, edit
 * tokens from PageInfo and PostArticle act as the user only after Login has run on the same
 * instance. Each call builds a cWebReqParameters list, asks for XML with format=xml, and hands the
 * raw response string to a result class that parses it (site info, login, user info, page infos or
 * edit result). Queries go by GET or POST, while edits go either to action=edit on api.php or as
 * form fields to index.php?action=submit. The form path then polls PageInfo until the revision ID
 * changes. After Dispose the request field is null, so every later request call would fail.
 */
using System;
using System.Text;
using System.ComponentModel;

namespace Vok.Core.Online.Wiki {
  internal class
cWikiApi {
    private string
  msWikiBaseUrl, msWikiApiUrl, msWikiIndexUrl;
    private cWebRequest
  mWebRequest = new cWebRequest();
    
    internal const bool
  mbREQUEST_EDIT_TOKEN_TO_ENSURE_REVISION_INFO_IS_UP_TO_DATE = true;
    private const string
  msFORMAT = "xml", msERROR = "ERROR";
    private const bool
  mbDISPLAY_POST_RESPONSE = false;
    internal const string
  msPARAM_NAME_LOGIN_PASSWORD = "lgpassword", msPARAM_NAME_EDIT_TEXT =
  "text";
    // Form fields:
    private const string msWP_SAVE =
  "wpSave", msWP_SECTION = "wpSection", msWP_EDITTIME = "wpEdittime",
      msWP_STARTTIME = "wpStarttime", msWP_SUMMARY = "wpSummary",
      msWP_EDITTOKEN = "wpEditToken"
    ;
    internal const string msWP_TEXTBOX1 = "wpTextbox1";
    private const
  StringComparison meSTR_COMP = StringComparison.OrdinalIgnoreCase;
    
    /// <summary>
    /// Makes sure the base URL ends with '/' so the endpoint names can be appended directly; a base
    /// of "wiki/w" is reported as unexpected but still becomes "wiki/w/api.php".
    /// </summary>
    internal cWikiApi(string
  vsWikiBaseUrl) {
      msWikiBaseUrl = vsWikiBaseUrl;
      if (!gV. StrEndsWithB(msWikiBaseUrl, '/')) {
        gM.UnexpectedCase();
        msWikiBaseUrl += "/";
      }
      msWikiApiUrl = msWikiBaseUrl + "api.php";
      msWikiIndexUrl = msWikiBaseUrl + "index.php";
    }

    /// <summary>
    /// The null check lets Dispose run twice without error.
    /// </summary>
    internal void Dispose() {
      if (mWebRequest != null) mWebRequest.Dispose();
      mWebRequest = null;
    }
    // Example of Wiki Time String: "2007-04-21T02:57:14Z".
    internal static string
  IncreaseTimeStamp_UNUSED(string vsTimeStamp, double vdSeconds = 1) {
      // The timestamp is first reduced to its digits, then cut into fixed-width slices: 4 for the
      // year and 2 each for the rest. An input with fewer than 14 digits makes Substring throw.
      string sUnf = EditTimeOfTimeStamp(vsTimeStamp);
      // YYYYMMDDHHMMSS
      int i1, iM, iT, iH, iMin, iS;
      i1 = gV. DataInt(sUnf.Substring(0, 4), 0);
      iM = gV. DataInt(sUnf.Substring(4, 2), 0);
      iT = gV. DataInt(sUnf.Substring(6, 2), 0);
      iH = gV. DataInt(sUnf.Substring(8, 2), 0);
      iMin = gV. DataInt(sUnf.Substring(10, 2), 0);
      iS = gV. DataInt(sUnf.Substring(12, 2), 0);
      DateTime DtmIncreased = new DateTime(i1, iM, iT, iH, iMin, iS);
      // Doing the addition on a DateTime lets carries cross minute, hour, day, month and year
      // boundaries, e.g. 23:59:59 on 21 April plus 1 second becomes 00:00:00 on 22 April.
      DtmIncreased = DtmIncreased. AddSeconds(vdSeconds);
      return gV. DataStrDigits(DtmIncreased.Year, 4, true) + gV.DataStrDigits(DtmIncreased.Month,
         2, true) +
        gV.DataStrDigits(DtmIncreased.Day, 2, true) + gV.DataStrDigits(DtmIncreased.Hour, 2, true) + gV.
        DataStrDigits(DtmIncreased.Minute, 2, true) + gV.DataStrDigits(DtmIncreased.Second, 2, true);
    }
    
    /// <summary>
    /// Posts a meta=siteinfo query to api.php and wraps the raw XML answer. No login is needed for
    /// this call.
    /// </summary>
    internal cWikiApiSiteInfo SiteInfo(cBoxedException vException = null) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("action", "query", cWebReqParameter.nType.
        Input);
      Parameters.Add("meta", "siteinfo", cWebReqParameter.nType.
        Input);
      Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
        Input);
      return new cWikiApiSiteInfo(mWebRequest.WebPost(
        msWikiApiUrl, Parameters, vException, "", cWebRequest.nContentType.Multi, true));
    }
    internal cWikiApiLogin Login(string
  vsName, string vsPassword, cBoxedException vException) {
      // Clearing the cookies first starts a fresh session. The second, token-carrying post below
      // runs in the session the first response opened.
      mWebRequest.ClearCookies();
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("action", "login", cWebReqParameter.nType.
        Input);
      Parameters.Add("lgname", vsName, cWebReqParameter.nType.
        Input);
      Parameters.Add(msPARAM_NAME_LOGIN_PASSWORD, vsPassword,
         cWebReqParameter.nType.Input);
      Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
        Input);
      cWikiApiLogin
        lLogin = new cWikiApiLogin(mWebRequest.WebPost(
          msWikiApiUrl, Parameters, vException, "", cWebRequest.nContentType.Multi,
           true))
      ;
      
      // Two-step login: the first answer may be NeedToken with a confirm token. The same name and
      // password are then posted again with lgtoken, and that second answer is returned whatever
      // its result.
      if (lLogin.meResult == cWikiApiLogin.nResult.NeedToken) {
        Parameters = new cWebReqParameters();
        Parameters.Add("action", "login", cWebReqParameter.nType.
          Input);
        Parameters.Add("lgname", vsName, cWebReqParameter.nType.
          Input);
        Parameters.Add(msPARAM_NAME_LOGIN_PASSWORD, vsPassword,
           cWebReqParameter.nType.Input);
        Parameters.Add("lgtoken", lLogin.msConfirmToken,
          cWebReqParameter.nType.Input);
        Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
          Input);
        lLogin = new cWikiApiLogin(mWebRequest.WebPost(
          msWikiApiUrl, Parameters,
          vException, "", cWebRequest.nContentType.Multi, true)
        );
      }
      
      return lLogin;
    }
    /// <summary>
    /// Logs out only on this side by dropping the session cookies; nothing is sent to the wiki, and
    /// the empty string is returned.
    /// </summary>
    internal string
  Logout() {
      mWebRequest.ClearCookies();
      return "";
    }
    /// <summary>
    /// Asks for block info, the new-message flag, groups and rights of whoever the current cookies
    /// identify, so the answer reflects the last Login.
    /// </summary>
    internal cWikiApiUserInfo
  UserInfo(cBoxedException vException) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("action", "query", cWebReqParameter.nType.
        Input);
      Parameters.Add("meta", "userinfo", cWebReqParameter.nType.
        Input);
      Parameters.Add("uiprop", "blockinfo|hasmsg|groups|rights", cWebReqParameter.nType.Input);
      Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
        Input);
      return new cWikiApiUserInfo(mWebRequest.WebPost(
        msWikiApiUrl, Parameters, vException, "", cWebRequest.nContentType.Multi, true));
    }
    /// <summary>
    /// Reads page info plus the latest revision with a GET. Protection levels and an edit token are
    /// requested only when their flags are set, and the revision text only when vbGetLastRevContent
    /// is set.
    /// </summary>
    internal cWikiApiPageInfo
  PageInfo(string vsTitle, bool vbProtectionLevels, bool vbEditToken, cBoxedException vException = null, bool
  vbGetLastRevContent = false) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("action", "query", cWebReqParameter.nType.
        Input);
      Parameters.Add("prop", "info|revisions", cWebReqParameter.nType.
        Input);
      Parameters.Add("rvprop", "ids|flags|timestamp|user|comment|size" + (vbGetLastRevContent ?
        "|content" : ""), cWebReqParameter.nType.Input);
      Parameters.Add("titles", vsTitle, cWebReqParameter.nType.
        Input);
      if (vbProtectionLevels) {
        Parameters.Add("inprop", "protection",
          cWebReqParameter.nType.Input);
      }
      if (vbEditToken) {
        Parameters.Add("intoken", "edit", cWebReqParameter.nType.
          Input);
      }
      Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
        Input);
      
      cWikiApiPageInfos
        pgi = new
        cWikiApiPageInfos(mWebRequest.
        WebGet(Parameters.QueryUrl(msWikiApiUrl), vException), true)
      ;
      
      // One title is asked for, so an empty answer gives null, and more than one page is asserted
      // against; only the first page is returned.
      if (pgi == null || pgi.mPages.Count == 0) {
        return null;
      } else {
        gM.AssertTrue(pgi.mPages.Count == 1);
        return pgi.mPages[0];
      }
    }
    /// <summary>
    /// Same query as FirstRevisionInfo except for the direction: rvdir=older starts at the newest
    /// revision, so with rvlimit=1 the single revision returned is the latest. Its content is
    /// included only when vbGetContent is set.
    /// </summary>
    internal cWikiApiRevisionInfo LastRevisionInfo_UNUSED(string
  vsTitle, cBoxedException vException = null, bool vbGetContent = false) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("action", "query", cWebReqParameter.nType.
        Input);
      Parameters.Add("prop", "revisions", cWebReqParameter.nType.
        Input);
      Parameters.Add("titles", vsTitle, cWebReqParameter.nType.
        Input);
      Parameters.Add("rvprop", "ids|flags|timestamp|user|comment|size" + (vbGetContent ?
        "|content" : ""), cWebReqParameter.nType.Input);
      Parameters.Add("rvlimit", "1", cWebReqParameter.nType.
        Input); // Only one required.
      Parameters.Add("rvdir", "older", // Start with newest.
        cWebReqParameter.nType.Input);
      Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
        Input);
      cWikiApiPageInfos
        tPgi = new
        cWikiApiPageInfos(mWebRequest.
        WebGet(Parameters.QueryUrl(msWikiApiUrl), vException), true)
      ;
      
      if (tPgi == null || tPgi.mPages.Count == 0) {
        return null;
      } else {
        gM.AssertTrue(tPgi.mPages.Count == 1);
        return tPgi.mPages[0].FirstRevision;
      }
    }
    
    /// <summary>
    /// With rvdir=newer and rvlimit=1, the one revision returned is the oldest stored one, which
    /// gives the page's creation time and first user.
    /// </summary>
    internal cWikiApiRevisionInfo FirstRevisionInfo(string
  vsTitle, cBoxedException vException) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("action", "query", cWebReqParameter.nType.
        Input);
      Parameters.Add("prop", "revisions", cWebReqParameter.nType.
        Input);
      Parameters.Add("titles", vsTitle, cWebReqParameter.nType.
        Input);
      Parameters.Add("rvprop", "ids|flags|timestamp|user|comment|size",
         cWebReqParameter.nType.Input);
      Parameters.Add("rvlimit", "1", cWebReqParameter.nType.
        Input); // Only one required.
      Parameters.Add("rvdir", "newer", // Start with Oldest.
        cWebReqParameter.nType.Input);
      Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
        Input);
      cWikiApiPageInfos
        tPgi = new
        cWikiApiPageInfos(mWebRequest.
        WebGet(Parameters.QueryUrl(msWikiApiUrl), vException), true)
      ;
      
      if (tPgi == null || tPgi.mPages.Count == 0) {
        return null;
      } else {
        gM.AssertTrue(tPgi.mPages.Count == 1);
        return tPgi.mPages[0].FirstRevision;
      }
    }
    
    /// <summary>
    /// Edits through action=edit on api.php and returns the parsed edit result. vsEditToken must
    /// belong to the current session, such as one PageInfo returned with vbEditToken set.
    /// </summary>
    internal cWikiApiEditResult PostArticle(string
  vsTitle, string vsText, string vsSummary,
    string vsEditToken, cUI vUI,
    cWikiApiRevisionInfo vLastRevision
    = null, cBoxedException vException = null, BackgroundWorker vbgwUpload = null,
      cWikiUpload.cStatus vStatus = null) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("action", "edit", cWebReqParameter.nType.
        Input);
      Parameters.Add("title", vsTitle, cWebReqParameter.nType.
        Input);
      Parameters.Add(msPARAM_NAME_EDIT_TEXT, vsText,
        cWebReqParameter.nType.Input);
      Parameters.Add("summary", vsSummary, cWebReqParameter.nType.
        Input);
      // basetimestamp lets the wiki spot an edit conflict and refuse the edit if the page changed
      // after that revision. Without a last revision or timestamp, the parameter is left out and
      // no such check happens.
      if (vLastRevision != null && gV. StrHasContent(
        vLastRevision.msTimeStamp)) {
        Parameters.Add("basetimestamp", vLastRevision.msTimeStamp,
          cWebReqParameter.nType.Input);
      }
      Parameters.Add("format", msFORMAT, cWebReqParameter.nType.
        Input);
      Parameters.Add("token", vsEditToken, cWebReqParameter.nType.
        Input);
      // Progress is reported once, before the post, with the text length in characters shown as a
      // file size. Both the worker and the status must be given for it.
      if (vbgwUpload != null && vStatus != null) {
        vbgwUpload.ReportProgress(0, new cWikiUploadBgwUserState(vStatus,
            gV.Tx("~1: ~2 (~3)", vStatus.msBase, vUI.Res(8988, "Upload"),
          gV.CultFileLength(vsText.Length, vUI)),
            ""));
      }
      // A response without an api/edit element is parsed as Failure rather than thrown, so callers
      // must check Success.
      return new
        cWikiApiEditResult(mWebRequest.WebPost(
          msWikiApiUrl, Parameters, vException, "", cWebRequest.nContentType.Multi,
           true));
    }
    
    /// <summary>
    /// Form-based edit: posts the browser edit-form fields to index.php?action=submit. Its HTML
    /// response is not parsed, so the result is judged afterwards by reading the page back, unless
    /// vbReturnPageInfo is false, in which case null is returned right after the post.
    /// </summary>
    internal cWikiApiPageInfo PostArticleUsingSubmit_UNUSED(string vsTitle, string vsText,
      string vsSummary, string vsSection, string vsEditToken, cUI vUI,
      cWikiApiRevisionInfo vLastRevision = null, cBoxedException vException = null, bool
      vbReturnPageInfo = true, BackgroundWorker bgwUpload = null, cWikiUpload.cStatus vStatus = null) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("title", vsTitle, cWebReqParameter.nType.
        Input); // <==The correct title is important.
      Parameters.Add(msWP_TEXTBOX1, vsText, cWebReqParameter.nType.
        Input);
      Parameters.Add(msWP_SUMMARY, vsSummary, cWebReqParameter.nType.
        Input);
      Parameters.Add(msWP_SAVE, "Save page", cWebReqParameter.nType.
        Input);
      Parameters.Add(msWP_SECTION, vsSection, cWebReqParameter.nType.
        Input);
      // wpEdittime carries the last revision's timestamp in digits-only form, or an empty value
      // when no revision is known.
      Parameters.Add(msWP_EDITTIME, vLastRevision ==
        null ? "" : vLastRevision.EditTimeOfTimeStamp,
        cWebReqParameter.nType.Input);
      Parameters.Add(msWP_EDITTOKEN, vsEditToken, cWebReqParameter.nType. Input);
      
      string
        sPostUrl = msWikiIndexUrl + "?title=" + vsTitle + "&action=submit", sResponse
      = "";
      if (bgwUpload != null && vStatus != null) {
        bgwUpload.ReportProgress(0, new cWikiUploadBgwUserState(vStatus, gV.Tx(
          "~1: ~2 (~3)", vStatus.msBase, vUI.Res(10302, "Upload"), gV.CultFileLength(vsText.Length, vUI)), ""));
      }
      mWebRequest.WebPost(sPostUrl, Parameters, vException, sResponse,
        cWebRequest.nContentType.Multi, false);
      cWikiRefs.RememberPostRequestTime(msWikiBaseUrl);
      if (!vbReturnPageInfo) { return null;}

      // A first pause so the wiki can store the edit; the 120-second clock starts only after it.
      gM.OS.WaitFor(1.5);
      // Wait until page has been updated.
      // => TIMEOUT after 2 min.
      cWikiApiPageInfo pgi = null;
      int iTry = 0;
      DateTime dtmStarted = DateTime.Now;
      DateTime dtmNow;
      TimeSpan tsDuration;
      // Each try reads the page with protection and edit token. The loop stops when a last
      // revision exists and its ID differs from vLastRevision's, or simply exists when
      // vLastRevision is null; otherwise it waits 10 s. About a dozen tries fit before the time
      // limit, and on timeout the last PageInfo is returned, which may still show the old revision
      // or be null.
      do { // ACCEPTED CHANGE?
        iTry++;
        // The first try reports a plain check message; later ones add the try count.
        if (bgwUpload != null) { if (iTry <= 1)
            bgwUpload.ReportProgress(0, new cWikiUploadBgwUserState(vStatus, gV.Tx(
            "~1: ~2", vStatus.msBase, vUI.Res(8989, "Überprüfung")), "")); else
          bgwUpload.ReportProgress(0, new cWikiUploadBgwUserState(vStatus, gV.Tx(
            "~1: ~2", vStatus.msBase, gV.Tx(vUI.Res(8990,
            "Überprüfung (Versuch ~1)"), gV.CultStr(iTry, true))), ""));
        }
        pgi = PageInfo(vsTitle, true, true, null, false);
        if (!(pgi != null && pgi.mLastRevision != null && (
          vLastRevision == null ||
          pgi.mLastRevision.msRevID !=
        vLastRevision.msRevID)))
          gM.OS.WaitFor(10); else break;
        dtmNow = DateTime.Now;
        tsDuration = dtmNow.Subtract(dtmStarted);
      } while (tsDuration.TotalSeconds <= 120);
      return pgi;
    }
    /// <summary>
    /// Same form post as the submit path, but it converts vsEditTime itself with
    /// EditTimeOfTimeStamp and returns the raw HTML response instead of polling. It passes true as
    /// the last WebPost flag, where the polling path passes false.
    /// </summary>
    internal string
  PostArticleUsingSubmitAndGetResponse_DEV(string vsTitle, string
    vsText, string vsSummary,
      string vsEditTime, string vsEditToken, cBoxedException vException) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;
      Parameters.Add("title", vsTitle, cWebReqParameter.nType.
        Input); // <==!!! The correct title is important.
      Parameters.Add(msWP_TEXTBOX1, vsText, cWebReqParameter.nType.
        Input);
      Parameters.Add(msWP_SUMMARY, vsSummary, cWebReqParameter.
        nType.Input);
      Parameters.Add(msWP_SAVE, "Save page", cWebReqParameter.nType.
        Input);
      Parameters.Add(msWP_EDITTIME, EditTimeOfTimeStamp(
        vsEditTime), cWebReqParameter.nType.Input);
      Parameters.Add(msWP_EDITTOKEN, vsEditToken, cWebReqParameter.nType.
        Input);

      string sPostUrl = msWikiIndexUrl + "?title=" + vsTitle + "&action=submit", sResponse = "";
      return mWebRequest.WebPost(sPostUrl, Parameters, vException, sResponse,
        cWebRequest.nContentType.Multi, true); // Log Response!
    }
    // "2007-08-10T23:20:29Z" -> "20070810232029"
    internal static string EditTimeOfTimeStamp(string vsTimeStamp) {
      // Null or empty input gives an empty string.
      if (string.IsNullOrEmpty(vsTimeStamp)) {
        return "";
      } else {
        StringBuilder sb = new StringBuilder();
        string sTimeStamp = vsTimeStamp;
        const string sDIGITS =
  "0123456789";
        // Keeps only the characters 0 to 9, in order, so every separator and the trailing Z are
        // dropped.
        foreach (char c in sTimeStamp) {
          if (gV.
StrContains(sDIGITS, c)) {
            sb. Append(c);
          }
        }
        return sb. ToString();
      }
    }
    /// <summary>
    /// Loads the wiki's edit page for the title, collects its form fields with ReadResponse_UNUSED,
    /// and walks them by field name. Every path returns null, and any exception, including "Form
    /// not found.", is shown in a message box first.
    /// </summary>
    private cWikiApiPageInfo GetAndPostArticle_UNUSED(string
  vsTitle, string vsNewText, string vsNewSummary,
      cBoxedException vException, cUI vUI) {
      try {
        string sResponse = mWebRequest.WebGet(
          msWikiIndexUrl + "?title=" + vsTitle +
          "&action=edit", vException);

        // The ampersand is written as &amp; because that is how it appears inside the form's HTML
        // action attribute.
        string sReadPostUrl = "title=" + vsTitle + "&amp;action=submit";
        cWebReqParameters PrmsRd = ReadResponse_UNUSED(sResponse, sReadPostUrl);

        foreach (cWebReqParameter Prm in PrmsRd) {
          switch (Prm.Name) {
            case msWP_SAVE: break;
            case msWP_SECTION: break;
            case msWP_EDITTIME: break;
            case msWP_STARTTIME: break;
            case msWP_EDITTOKEN: break;
          }
        }
        return null;
      } catch (Exception exc) {
        gM.
ErrorMsgDev(exc);
          vUI. MsgBoxWithProgramTitle(exc.Message, cOS.
            MessageBoxButtons.OK, cOS.MessageBoxIcon.
            None, cOS.MessageBoxDefaultButton.
            Button1);
          return null;
      }
    }
    
    /// <summary>
    /// Extracts form fields from an HTML page by plain text search rather than by parsing. It first
    /// finds the &lt;form&gt; whose opening tag contains vsReadUrl and cuts the text to that form.
    /// It then visits each &lt;input&gt;, &lt;textarea&gt; and &lt;select&gt; tag in order,
    /// skipping submit buttons and tags without a quoted name. For each remaining tag it records
    /// the name, the quoted value and whether the type is file. A page without a matching form
    /// throws.
    /// </summary>
    private static cWebReqParameters ReadResponse_UNUSED(string vsResponse,
  string vsReadUrl) {
      cWebReqParameters
        Parameters = new cWebReqParameters()
      ;

      // Searches run on the upper-case copy while names and values are cut from the original text,
      // so both strings must stay index-aligned and are always reassigned together.
      string
        sResponse = vsResponse, sResponseUpper = vsResponse.ToUpper();

      // FORM HEADER:
      gV.
Confirm(false);
      bool
        bFound = false
      ;
      bool
  bInsideFormFound = true;
      int IP = 0;
      while (!bFound & bInsideFormFound) {
        IP = sResponseUpper.IndexOf("<FORM", IP, meSTR_COMP);
        if (IP < 0) 
          bInsideFormFound = false;
        else {

          // Hit! - Correct FORM?
          int
            n = sResponse. IndexOf('>', IP) - IP
          ;
          // Only the opening tag's text is tested. If it lacks vsReadUrl, the search resumes one
          // character later, so the next <form> gets its turn.
          if (sResponse.Substring(IP + 1, n). ToUpper().
            IndexOf(vsReadUrl. ToUpper(), meSTR_COMP) < 0)
            IP++;
          else {
            // Found the FORM. Trim sResponse to FORM contents:
            n = sResponseUpper.
            IndexOf("</FORM>", IP, meSTR_COMP) - IP;
            // Both strings now hold only the form's part of the page, so every later index is
            // relative to it and tags outside the form are not seen.
            sResponse = sResponse. Substring(IP + 1, n);
            sResponseUpper = sResponse. ToUpper();
            bFound = true;
          }

        }
      }
      if (!bFound) throw new Exception("Form not found.");

      IP = 0;
      while (IP >= 0) {
        int
          i1 = sResponseUpper.IndexOf("<INPUT", IP, meSTR_COMP), i2 = sResponseUpper.
          IndexOf("<TEXTAREA", IP, meSTR_COMP), i3 = sResponseUpper.
          IndexOf("<SELECT", IP, meSTR_COMP)
        ;
        // Takes the nearest of the three tag kinds, e.g. an input at 100, a textarea at 40 and a
        // select at 70 give 40.
        IP = i2 >= 0 && i2 < i1 ? i2 : i1;
        IP = i3 >= 0 && i3 < IP ? i3 : IP;

        if (IP < 0) break;

        int
          n = sResponse.
          IndexOf('>', IP) - IP;
        // A tag with no closing '>' ends the scan.
        if (n < 0) break;
        string sResponsePart = sResponse. Substring(IP + 1, n),
          sResponsePartUpper = sResponsePart. ToUpper();
        int nType = sResponsePartUpper.IndexOf("TYPE=SUBMIT",
          meSTR_COMP);
        if (nType < 0) nType = sResponsePartUpper.IndexOf("TYPE=\"SUBMIT\"",
          meSTR_COMP);
        // Submit buttons are not copied into the parameters; IP++ moves past this tag start so the
        // next search finds the following tag.
        if (nType >= 0) IP++; // Skip "Save" button!
        else {

          nType = sResponsePartUpper.IndexOf("NAME=\"", meSTR_COMP);
          string sName = "";
          if (nType < 0) {
            int nName = sResponsePartUpper.IndexOf("NAME=",
              meSTR_COMP) + "NAME=".Length;
            n = sResponsePart.
            IndexOf(' ', nName) - nName;
            sName = sResponsePart. Substring(nName, n);
          } else {
            int nName = nType + "NAME=\"".Length;
            n = sResponsePart.
              IndexOf('"', nName) - nName;
            sName = sResponsePart. Substring(nName, n);
          }
          // Only quoted names lead to a parameter; for an unquoted name the tag is read above but
          // then skipped.
          if (nType < 0) IP++; else {
            nType = sResponsePartUpper.IndexOf("VALUE=\"", meSTR_COMP);
            string sValue = "";
            // Only a quoted value attribute inside the tag is read, so a textarea's enclosed text
            // is not picked up, and a missing value gives an empty string.
            if (nType < 0)
              sValue = ""; else {
              int nValue = nType + "VALUE=\"".Length;
              n = sResponsePart.
              IndexOf("\"", nValue, meSTR_COMP) - nValue;
              sValue = sResponsePart. Substring(nValue,
                n);
            }
            nType = sResponsePartUpper.IndexOf("TYPE=\"FILE\"", meSTR_COMP);
            if (nType < 0) nType = sResponsePartUpper.IndexOf("TYPE=FILE",
              meSTR_COMP);
            cWebReqParameter.nType
              eType = cWebReqParameter.nType.Input
            ;
            // type=file in either quoted or bare form marks the field as a file part; every other
            // field is sent as plain input.
            if (nType >= 0) eType = cWebReqParameter.nType.File;
            Parameters.Add(sName, sValue, eType);
            IP++;
          }
        }
      }

      return Parameters;
    }
    /// <summary>
    /// Reads a login form, fills the fields named userid and pass, and stops scanning once both are
    /// set. It then posts all read fields URL-encoded (nContentType.Url) rather than multipart.
    /// </summary>
    private string SignOn_UNUSED(string vsID, string vsPassword, cBoxedException
      vException) {
      string sResponse = mWebRequest.WebGet("", vException);
      cWebReqParameters Parameters = ReadResponse_UNUSED(sResponse, "");

      int iLogin = 0;
      foreach (cWebReqParameter Prm in Parameters) {
        switch (Prm.Name) {
          case "userid": 
            Prm.Value = vsID;
            iLogin++;
            break;
          case "pass": 
            Prm.Value = vsPassword;
            iLogin++;
            break;
        }
        if (iLogin == 2) 
          break;
      }

      string sPostUrl = "";
      return mWebRequest.WebPost(sPostUrl, Parameters, vException,
            "", cWebRequest.nContentType.Url, true);
    }
  }
}
