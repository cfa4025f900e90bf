using System.Collections.Generic;

namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// https://de.wikipedia.org/w/api.php?action=query&prop=info&ids=121&format=xml
  /// erzeugt
  /// &lt;?xml version="1.0"?&gt;
  /// &lt;api&gt;
  /// &lt;query&gt;
  /// &lt;pages&gt;
  /// &lt;page pageid="121" ns="0" title="Zahlensystem" touched="2016-04-28T21:00:36Z" lastrevid="153353622" counter="5140460" length="14665" starttimestamp="2016-04-28T21:13:09Z" edittoken="..."/&gt;
  /// &lt;/pages&gt;
  /// &lt;/query&gt;
  /// &lt;/api&gt;
  /// </summary>
  /// <remarks>Two WebApi queries:
  /// 1. action=query&prop=info&ids=...
  /// Get the name of a page by its pageID
  /// respectively
  /// 2. action=query&prop=info&titles=...
  /// Get the pageID of a page by is name
  /// </remarks>
  internal class cWikiApiPageInfos {
    private const string msTAG_API = "api";
    private const string msTAG_QUERY = "query";
    private const string msTAG_PAGES = "pages";
    private const string msTAG_PAGE = "page";

    internal List<cWikiApiPageInfo> mPages = new List<cWikiApiPageInfo>();

    /// <summary>
    /// vbQueryGetsLastRevision is passed through to every page; it only has an effect when a page
    /// carries exactly one revision.
    /// </summary>
    internal cWikiApiPageInfos(string vsWebPostResult, bool vbQueryGetsLastRevision) {
      var xiTag = new cXmlTag(vsWebPostResult, cXmlTag.nType.WikiApiPageInfos, null, null, null);
      var xiPagesTag = xiTag.ChildChildTag(new[] { msTAG_API, msTAG_QUERY, msTAG_PAGES });
      // No pages element leaves mPages empty rather than failing.
      if (xiPagesTag == null) { return; }
      for (int xi = 0; xi < xiPagesTag.ChildTagCount; xi++) {
        cXmlTag xiPageTag = xiPagesTag.ChildTag(xi);
        // Children other than page are reported and skipped, so mPages can hold fewer entries than
        // the answer has children.
        if (xiPageTag.msName != msTAG_PAGE) {
          gM.UnexpectedCase("");
          continue;
        }
        var xiPageInfo = new cWikiApiPageInfo(xiPageTag, vbQueryGetsLastRevision);
        Add(xiPageInfo);
      }
    }

    internal void Add(cWikiApiPageInfo vNewPage) {
      mPages.Add(vNewPage);
    }
  }
}
