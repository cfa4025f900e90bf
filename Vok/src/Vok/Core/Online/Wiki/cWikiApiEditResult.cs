/*
 * Parses the XML answer of an api.php edit. The result attribute of the api/edit element sets
 * meResult, and the presence of the nochange attribute sets mbNoChange. The page ID, title, old
 * and new revision IDs and the new timestamp are copied as strings. A response without that
 * element becomes Failure, with every string left empty.
 */
namespace Vok.Core.Online.Wiki {
  internal class
cWikiApiEditResult {
    // "<?xml version="1.0"?>
    //<api>
    //<edit result="Success" pageid="76" title="UnitTest Page" oldrevid="71"
    //  newrevid="211" newtimestamp="2007-08-09T22:50:53Z" />
    //</api>"
    //NoChange:
    //<edit result="Success" pageid="76" title="UnitTest Page" oldrevid="211" nochange
    //  ="" />
    private const string
  msTAG_API = "api", msTAG_EDIT = "edit", msATTR_RESULT = "result",
      msATTR_PAGE_ID = "pageid", msATTR_TITLE = "title",
      msATTR_OLD_REV_ID = "oldrevid", msATTR_NEW_REV_ID = "newrevid",
      msATTR_NEW_TIME_STAMP = "newtimestamp", msATTR_NO_CHANGE = "nochange";
    
    internal
enum nResult {Unknown = -1, Success = 0, Failure}
    internal nResult
  meResult;
    internal string
  msPageID = "", msTitle = "", msOldRevID = "", msNewRevID = "", msNewTimeStamp =
"";
    internal bool
  mbNoChange;

    internal cWikiApiEditResult(string vsWebPostResult) {
      cXmlTag Api = new cXmlTag(vsWebPostResult, cXmlTag.nType.WikiApiEditResult, null,
        null,
        null);
      cXmlTag Edit = Api.ChildChildTag(new string[] {msTAG_API, msTAG_EDIT});
      if (Edit == null) {
        meResult = nResult.Failure;
        return;
      }

      string sResult = Edit.AttrValue(msATTR_RESULT);
      // Compared case-sensitively with the enum names, so "Success" and "Failure" are recognised
      // and any other text, including "success", becomes Unknown.
      if (sResult == nResult.
Success. ToString()) meResult = nResult.
Success;
      else if (sResult == nResult.Failure.
ToString()) meResult = nResult.
Failure;
      else {
        gM.UnexpectedCase();
        meResult = nResult.
Unknown;
      }
      // nochange is tested by presence because it arrives with an empty value; such an answer
      // carries no newrevid or newtimestamp.
      mbNoChange = Edit.HasAttr(msATTR_NO_CHANGE);
        msPageID =
        Edit.AttrValue(msATTR_PAGE_ID);
        msTitle =
        Edit.AttrValue(msATTR_TITLE);
        msOldRevID =
        Edit.AttrValue(msATTR_OLD_REV_ID);
        msNewRevID =
        Edit.AttrValue(msATTR_NEW_REV_ID);
        msNewTimeStamp =
        Edit.AttrValue(msATTR_NEW_TIME_STAMP);
    }
    internal bool Success { get { return meResult == nResult.
Success;} }
    /// <summary>
    /// True for Unknown as well as Failure.
    /// </summary>
    internal bool NoSuccess { get { return meResult != nResult.Success; } }
    internal string Summary_DEV {
      get {
        if (mbNoChange)
          return gV.
  Tx(cUI.NoRes("Result: ~1, NOCHANGE, PageID: ~2, Title: ~3"), meResult.ToString(),
              msPageID, msTitle);
        else
          return gV.
  Tx(cUI.NoRes("Result: ~1, NewTimeStamp: ~2, NewRevID: ~3, OldRevID: ~4, PageID: ~5, Title: ~6"),
              meResult.ToString(),
              msNewTimeStamp, msNewRevID, msOldRevID, msPageID, msTitle);
      }
    }
  }
}
