/*
 * Reads the general site information from the XML text of a siteinfo query. The constructor parses
 * the text with cXmlTag and follows the path api, query, general. It copies that element's
 * attributes into string fields that callers read directly. If the path is missing, the fields
 * keep their empty initial values.
 */
namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// https://de.wikipedia.org/w/api.php?action=query&meta=siteinfo&siprop=general&format=xml
  /// erzeugt
  /// &lt;?xml version="1.0"?&gt;
  /// &lt;api&gt;
  /// &lt;query&gt;
  /// &lt;general mainpage="Hauptseite" base="https://de.wikipedia.org/wiki/Hauptseite" sitename="Wikipedia" generator="MediaWiki 1.27.0-wmf.16" case="first-letter" rights="Creative Commons Attribution/Share-Alike" lang="de" fallback8bitEncoding="windows-1252" /&gt;
  /// &lt;/query&gt;
  /// &lt;/api&gt;
  /// </summary>
  internal class cWikiApiSiteInfo {
    private const string msTAG_API = "api";
    private const string msTAG_QUERY = "query";
    private const string msTAG_GENERAL = "general";
    private const string msATTR_MAINPAGE = "mainpage";
    private const string msATTR_BASE = "base";
    private const string msATTR_SITENAME = "sitename";
    private const string msATTR_GENERATOR = "generator";
    private const string msATTR_REV = "rev";
    private const string msATTR_CASE = "case";
    private const string msATTR_RIGHTS = "rights";
    private const string msATTR_LANG = "lang";
    private const string msATTR_FALLBACK8BITENCODING = "fallback8bitEncoding";

    internal string msMainPage = "";
    internal string msMainPageUrl = "";
    internal string msSiteName = "";
    internal string msGenerator = "";
    internal string msRev = "";
    internal string msCase = "";
    internal string msRights = "";
    internal string msLang = "";
    internal string msFallBack8BitEncoding = "";

    internal cWikiApiSiteInfo(string vsWebPostResult) {
      cXmlTag xiTag = new cXmlTag(vsWebPostResult, cXmlTag.nType.WikiApiSiteInfo, null, null, null);
      // The path is matched element by element from the root, so a general element that sits
      // anywhere else is not found.
      cXmlTag xiGeneralTag = xiTag.ChildChildTag(new[] { msTAG_API, msTAG_QUERY, msTAG_GENERAL });
      // An error response or any other text without this path returns early, and every field stays
      // an empty string.
      if (xiGeneralTag == null) { return; }
      msMainPage = xiGeneralTag.AttrValue(msATTR_MAINPAGE);
      // The base attribute, a full URL to the main page, is stored under the name msMainPageUrl.
      msMainPageUrl = xiGeneralTag.AttrValue(msATTR_BASE);
      msSiteName = xiGeneralTag.AttrValue(msATTR_SITENAME);
      msGenerator = xiGeneralTag.AttrValue(msATTR_GENERATOR);
      msRev = xiGeneralTag.AttrValue(msATTR_REV);
      // The case value, for example "first-letter", is kept as raw text and not interpreted here.
      msCase = xiGeneralTag.AttrValue(msATTR_CASE);
      msRights = xiGeneralTag.AttrValue(msATTR_RIGHTS);
      msLang = xiGeneralTag.AttrValue(msATTR_LANG);
      // The attribute name is matched exactly, including its mixed case, "fallback8bitEncoding".
      msFallBack8BitEncoding = xiGeneralTag.AttrValue(msATTR_FALLBACK8BITENCODING);
    }
  }
}
