namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// http://de.wikipedia.org/w/api.php?action=query&meta=userinfo&uiprop=rights|blockinfo|hasmsg|groups&format=xml
  /// erzeugt
  /// &lt;?xml version="1.0" encoding="UTF-8"?&gt;
  /// &lt;api&gt;
  /// &lt;query&gt;
  /// &lt;userinfo id="..." name="..." messages="" blockid="..." blockedby="..." blockedbyid="..." blockedreason="..." blockedexpiry="2016-07-31T21:13:49Z" editcount="..." registrationdate="..." groupchangetime="..."&gt;
  /// &lt;groups&gt;
  /// &lt;g&gt;autopatrolled&lt;/g&gt;
  /// &lt;g&gt;rollbacker&lt;/g&gt;
  /// &lt;g&gt;sysop&lt;/g&gt;
  /// &lt;g&gt;autoconfirmed&lt;/g&gt;
  /// &lt;/groups&gt;
  /// &lt;rights&gt;
  /// &lt;r&gt;deletelogentry&lt;/r&gt;
  /// &lt;r&gt;suppressrevision&lt;/r&gt;
  /// &lt;r&gt;deletelogentry&lt;/r&gt;
  /// &lt;r&gt;suppressrevision&lt;/r&gt;
  /// &lt;r&gt;deleterevision&lt;/r&gt;
  /// &lt;r&gt;deletelogentry&lt;/r&gt;
  /// &lt;r&gt;suppressrevision&lt;/r&gt;
  /// &lt;r&gt;deleterevision&lt;/r&gt;
  /// &lt;r&gt;suppressrevision&lt;/r&gt;
  /// &lt;r&gt;autopatrol&lt;/r&gt;
  /// &lt;r&gt;unwatchedpages&lt;/r&gt;
  /// &lt;r&gt;spamblacklistlog&lt;/r&gt;
  /// &lt;r&gt;skipcaptcha&lt;/r&gt;
  /// &lt;r&gt;spamblacklistexempt&lt;/r&gt;
  /// &lt;r&gt;createpage&lt;/r&gt;
  /// &lt;r&gt;flow-lock&lt;/r&gt;
  /// &lt;r&gt;browsearchive&lt;/r&gt;
  /// &lt;r&gt;createtalk&lt;/r&gt;
  /// &lt;r&gt;ipblock-exempt&lt;/r&gt;
  /// &lt;r&gt;bot&lt;/r&gt;
  /// &lt;r&gt;checkuser&lt;/r&gt;
  /// &lt;r&gt;suppressredirect&lt;/r&gt;
  /// &lt;r&gt;nominornewtalk&lt;/r&gt;
  /// &lt;r&gt;spamblacklistlog&lt;/r&gt;
  /// &lt;r&gt;confirmed&lt;/r&gt;
  /// &lt;r&gt;accountscreator&lt;/r&gt;
  /// &lt;r&gt;suppressrevision&lt;/r&gt;
  /// &lt;r&gt;autoconfirmed&lt;/r&gt;
  /// &lt;r&gt;abusefilter-view&lt;/r&gt;
  /// &lt;r&gt;patrol&lt;/r&gt;
  /// &lt;r&gt;escapeblock&lt;/r&gt;
  /// &lt;r&gt;rollback&lt;/r&gt;
  /// &lt;r&gt;editinterface&lt;/r&gt;
  /// &lt;r&gt;abusefilter-log-detail&lt;/r&gt;
  /// &lt;r&gt;spamblacklistlog&lt;/r&gt;
  /// &lt;r&gt;sendemail&lt;/r&gt;
  /// &lt;r&gt;checkuser&lt;/r&gt;
  /// &lt;r&gt;suppressredirect&lt;/r&gt;
  /// &lt;r&gt;editusercssjs&lt;/r&gt;
  /// &lt;r&gt;deletelogentry&lt;/r&gt;
  /// &lt;r&gt;deleterevision&lt;/r&gt;
  /// &lt;r&gt;patrolmarks&lt;/r&gt;
  /// &lt;r&gt;mergehistory&lt;/r&gt;
  /// &lt;r&gt;abusefilter-view-private&lt;/r&gt;
  /// &lt;r&gt;browsearchive&lt;/r&gt;
  /// &lt;r&gt;createpage&lt;/r&gt;
  /// &lt;r&gt;move&lt;/r&gt;
  /// &lt;r&gt;bot&lt;/r&gt;
  /// &lt;r&gt;block&lt;/r&gt;
  /// &lt;r&gt;collectionsaveascommunitypage&lt;/r&gt;
  /// &lt;r&gt;suppressredirect&lt;/r&gt;
  /// &lt;r&gt;bigdelete&lt;/r&gt;
  /// &lt;r&gt;createaccount&lt;/r&gt;
  /// &lt;r&gt;suppressionlog&lt;/r&gt;
  /// &lt;r&gt;markbotedits&lt;/r&gt;
  /// &lt;r&gt;workflow-editlock&lt;/r&gt;
  /// &lt;r&gt;suppressrevision&lt;/r&gt;
  /// &lt;r&gt;reupload-shared&lt;/r&gt;
  /// &lt;r&gt;createtalk&lt;/r&gt;
  /// &lt;r&gt;bigdelete&lt;/r&gt;
  /// &lt;r&gt;private-books&lt;/r&gt;
  /// &lt;r&gt;unblockself&lt;/r&gt;
  /// &lt;r&gt;skipcaptcha&lt;/r&gt;
  /// &lt;r&gt;autopatrol&lt;/r&gt;
  /// &lt;r&gt;protect&lt;/r&gt;
  /// &lt;r&gt;confirmemail&lt;/r&gt;
  /// &lt;r&gt;patrolmarks&lt;/r&gt;
  /// &lt;r&gt;move-rootuserpages&lt;/r&gt;
  /// &lt;r&gt;read&lt;/r&gt;
  /// &lt;r&gt;userrights&lt;/r&gt;
  /// &lt;r&gt;browsearchive&lt;/r&gt;
  /// &lt;r&gt;createtalk&lt;/r&gt;
  /// &lt;r&gt;delete-redirect&lt;/r&gt;
  /// &lt;r&gt;massmessage&lt;/r&gt;
  /// &lt;r&gt;suppressedit&lt;/r&gt;
  /// &lt;r&gt;autoconfirmed&lt;/r&gt;
  /// &lt;r&gt;deleteprefsjs&lt;/r&gt;
  /// &lt;r&gt;userrights&lt;/r&gt;
  /// &lt;r&gt;edit&lt;/r&gt;
  /// &lt;r&gt;nominornewtalk&lt;/r&gt;
  /// &lt;r&gt;spamblacklistlog&lt;/r&gt;
  /// &lt;r&gt;skipcaptcha&lt;/r&gt;
  /// &lt;r&gt;spamblacklistexempt&lt;/r&gt;
  /// &lt;r&gt;suppressredirect&lt;/r&gt;
  /// &lt;r&gt;move&lt;/r&gt;
  /// &lt;r&gt;patrol&lt;/r&gt;
  /// &lt;r&gt;spamblacklistlog&lt;/r&gt;
  /// &lt;r&gt;skipcaptcha&lt;/r&gt;
  /// &lt;r&gt;apihighlimits&lt;/r&gt;
  /// &lt;r&gt;rollback&lt;/r&gt;
  /// &lt;r&gt;confirmed&lt;/r&gt;
  /// &lt;r&gt;patrolmarks&lt;/r&gt;
  /// &lt;r&gt;userrights&lt;/r&gt;
  /// &lt;r&gt;nominornewtalk&lt;/r&gt;
  /// &lt;r&gt;spamblacklistlog&lt;/r&gt;
  /// &lt;r&gt;createpage&lt;/r&gt;
  /// &lt;r&gt;workflow-lock&lt;/r&gt;
  /// &lt;r&gt;move-subpages&lt;/r&gt;
  /// &lt;r&gt;booksource&lt;/r&gt;
  /// &lt;r&gt;suppressredirect&lt;/r&gt;
  /// &lt;r&gt;deletelogentry&lt;/r&gt;
  /// &lt;r&gt;suppressrevision&lt;/r&gt;
  /// &lt;r&gt;createtalk&lt;/r&gt;
  /// &lt;r&gt;deleterevision&lt;/r&gt;
  /// &lt;!-- snip: Die Ausgabe der XML ist wirklich viel zu groß (fast 200 KB, wenn man die unten folgende Liste gekürzt hat) und geht deutlich weit über das gerade zum Arbeiten Wichtige hinaus! --&gt;
  /// &lt;/rights&gt;
  /// &lt;/userinfo&gt;
  /// &lt;/query&gt;
  /// &lt;/api&gt;
  /// </summary>
  internal class cWikiApiUserInfo {
    private const string msTAG_API = "api";
    private const string msTAG_QUERY = "query";
    private const string msTAG_USER_INFO = "userinfo";
    private const string msTAG_GROUPS = "groups";
    private const string msTAG_GROUP = "g";
    private const string msTAG_RIGHTS = "rights";
    private const string msTAG_RIGHT = "r";
    private const string msATTR_NAME = "name";
    private const string msATTR_MESSAGES = "messages";

    /// <summary>
    /// Only the groups listed here are tracked; others in the answer, like autoconfirmed or
    /// rollbacker, are ignored.
    /// </summary>
    internal enum nGroup { bureaucrat, sysop }
    /// <summary>
    /// Counts assume members numbered 0 upwards without gaps; new members must go last or the count
    /// must follow.
    /// </summary>
    internal const int miGROUP_COUNT = (int)nGroup.sysop + 1;

    /// <summary>
    /// Names match API right names after hyphens become underscores, e.g. "ipblock-exempt" matches
    /// ipblock_exempt.
    /// </summary>
    internal enum nRight {
      createaccount,
      read,
      edit,
      createpage,
      createtalk,
      move,
      upload,
      reupload,
      reupload_shared,
      minoredit,
      purge,
      autoconfirmed,
      userrights,
      block,
      delete,
      deletedhistory,
      editinterface,
      import,
      importupload,
      patrol,
      autopatrol,
      protect,
      proxyunbannable,
      rollback,
      trackback,
      unwatchedpages,
      upload_by_url,
      ipblock_exempt,
      blockemail,
      reupload_own,
      skipcaptcha,
      emailconfirmed,
    }
    internal const int miRIGHT_COUNT = (int)nRight.emailconfirmed + 1;

    internal string msName = "";
    internal string msMessages = "";

    /// <summary>
    /// Arrays are indexed by enum value and start all false, so anything not in the answer reads as
    /// absent.
    /// </summary>
    private bool[] mbIsInGroup = new bool[miGROUP_COUNT];
    private bool[] mbHasRight = new bool[miRIGHT_COUNT];

    internal cWikiApiUserInfo(string vsWebPostResult) {
      cXmlTag xiSiteTag = new cXmlTag(vsWebPostResult, cXmlTag.nType.WikiApiUserInfo, null, null, null);
      cXmlTag xiUserInfoTag = xiSiteTag.ChildChildTag(new[] { msTAG_API, msTAG_QUERY, msTAG_USER_INFO });
      // Without the userinfo element the user has no name, groups or rights recorded.
      if (xiUserInfoTag == null) { return; }
      msName = xiUserInfoTag.AttrValue(msATTR_NAME);
      msMessages = xiUserInfoTag.AttrValue(msATTR_MESSAGES);
      cXmlTag xiGroupsTag = xiUserInfoTag.ChildTag(msTAG_GROUPS);
      if (xiGroupsTag != null) {
        for (int xi = 0; xi < xiGroupsTag.ChildTagCount; xi++) {
          cXmlTag xiGroupTag = xiGroupsTag.ChildTag(xi);
          if (xiGroupTag.msName != msTAG_GROUP) {
            gM.UnexpectedCase("");
            continue;
          }
          string xsGroup = gV.SReplace(xiGroupTag.TextSum(), '-', '_');
          // The loop does not stop at a match; duplicates in the answer, as in the example, just
          // set the same flag again.
          for (int xiGroup = 0; xiGroup < miGROUP_COUNT; xiGroup++) {
            if (((nGroup)xiGroup).ToString() == xsGroup) {
              mbIsInGroup[xiGroup] = true;
            }
          }
        }
      }
      cXmlTag xiRightsTag = xiUserInfoTag.ChildTag(msTAG_RIGHTS);
      if (xiRightsTag != null) {
        for (int xi = 0; xi < xiRightsTag.ChildTagCount; xi++) {
          cXmlTag xiRightTag = xiRightsTag.ChildTag(xi);
          if (xiRightTag.msName != msTAG_RIGHT) {
            gM.UnexpectedCase("");
            continue;
          }
          string xsRight = gV.SReplace(xiRightTag.TextSum(), '-', '_');
          // Rights not in nRight, like "flow-lock", match nothing and are dropped silently, unlike
          // non-r children which are reported.
          for (int xiRight = 0; xiRight < miRIGHT_COUNT; xiRight++) {
            if (((nRight)xiRight).ToString() == xsRight) {
              mbHasRight[xiRight] = true;
            }
          }
        }
      }
    }

    internal bool HasRight_UNUSED(nRight veRight) { return mbHasRight[(int)veRight]; }
    internal bool IsInGroup_UNUSED(nGroup veGroup) { return mbIsInGroup[(int)veGroup]; }
  }
}
