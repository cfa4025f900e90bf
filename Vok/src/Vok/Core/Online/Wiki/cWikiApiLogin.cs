/*
 * Turns the XML text returned by a login request into a result code plus the login attributes. The
 * constructor parses the text with cXmlTag and looks up the login element under api. It maps the
 * result attribute onto nResult by name and copies the remaining attributes into string fields.
 * Every field starts with a default (Unknown or an empty string). A response without that element
 * leaves all of them unchanged. Callers read the fields directly once construction is done.
 */
using Vok.Core.Dictionary;

namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// https://de.wikipedia.org/w/api.php?action=login&lgname=...&lgpassword=...&format=xml
  /// erzeugt
  /// &lt;?xml version="1.0"?&gt;
  /// &lt;api&gt;
  /// &lt;login result="Success" lguserid="..." lgusername="..." lgtoken="..." cookieprefix="dewiki" sessionid="..." /&gt;
  /// </summary>
  internal class cWikiApiLogin  {
    private const string msTAG_API = "api";
    private const string msTAG_LOGIN = "login";
    private const string msATTR_RESULT = "result";
    private const string msATTR_USER_ID = "lguserid";
    private const string msATTR_USER_NAME = "lgusername";
    private const string msATTR_TOKEN = "lgtoken";
    private const string msATTR_COOKIE_PREFIX = "cookieprefix";
    private const string msATTR_SESSION_ID = "sessionid";
    private const string msATTR_CONFIRM_TOKEN = "token";

    internal enum nResult {
      /// <summary>
      /// Unknown = -1 makes Success 0 and the later members count up from there; parsing matches by
      /// name, so this numbering does not affect which member is chosen.
      /// </summary>
      Unknown = -1,
      Success,
      NoName,
      Illegal,
      NotExists,
      EmptyPass,
      WrongPass,
      WrongPluginPass,
      CreateBlocked,
      NeedToWait,
      NeedToken,
    }

    /// <summary>
    /// Stays Unknown when the api/login path is absent or when the result text equals none of the
    /// tested member names.
    /// </summary>
    internal nResult meResult = nResult.Unknown;
    internal string msUserID = "";
    internal string msUserName = "";
    internal string msToken = "";
    internal string msConfirmToken = "";
    internal string msCookiePrefix = "";
    internal string msSessionID = "";

    internal cWikiApiLogin(string vsWebPostResult) {
      var xiTag = new cXmlTag(vsWebPostResult, cXmlTag.nType.WikiApiLogin, null, null, null);
      var xiLoginTag = xiTag.ChildChildTag(new[] { msTAG_API, msTAG_LOGIN });
      // Without a login element under api, the method returns before reading any attribute, so
      // every field keeps its initial value.
      if (xiLoginTag == null) { return; }
      string xsResult = xiLoginTag.AttrValue(msATTR_RESULT);
      // The test is exact, case-sensitive string equality against the member names: "Success" maps
      // to Success, but "success" falls through to the final else branch.
      if (xsResult == nResult.Success.ToString()) {
        meResult = nResult.Success;
      } else if (xsResult == nResult.NoName.ToString()) {
        meResult = nResult.NoName;
      } else if (xsResult == nResult.Illegal.ToString()) {
        meResult = nResult.Illegal;
      } else if (xsResult == nResult.NotExists.ToString()) {
        meResult = nResult.NotExists;
      } else if (xsResult == nResult.EmptyPass.ToString()) {
        meResult = nResult.EmptyPass;
      } else if (xsResult == nResult.WrongPass.ToString()) {
        meResult = nResult.WrongPass;
      } else if (xsResult == nResult.WrongPluginPass.ToString()) {
        meResult = nResult.WrongPluginPass;
      } else if (xsResult == nResult.CreateBlocked.ToString()) {
        meResult = nResult.CreateBlocked;
      } else if (xsResult == nResult.NeedToWait.ToString()) {
        meResult = nResult.NeedToWait;
      } else if (xsResult == nResult.NeedToken.ToString()) {
        meResult = nResult.NeedToken;
      } else {
        // Any unlisted result text, including the literal "Unknown", is reported as an unexpected
        // case and leaves meResult at Unknown.
        gM.UnexpectedCase("");
        meResult = nResult.Unknown;
      }
      // The attributes are copied whatever the result was, so the caller must check meResult
      // before relying on them.
      msUserID = xiLoginTag.AttrValue(msATTR_USER_ID);
      msUserName = xiLoginTag.AttrValue(msATTR_USER_NAME);
      msToken = xiLoginTag.AttrValue(msATTR_TOKEN);
      // The confirm token comes from the attribute "token", which is separate from "lgtoken"
      // stored in msToken.
      msConfirmToken = xiLoginTag.AttrValue(msATTR_CONFIRM_TOKEN);
      msCookiePrefix = xiLoginTag.AttrValue(msATTR_COOKIE_PREFIX);
      msSessionID = xiLoginTag.AttrValue(msATTR_SESSION_ID);
    }
  }
}
