using System;
using System.Collections.Generic;

namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// https://de.wikipedia.org/w/api.php?action=query&format=xml&prop=info|revisions&pageids=10892572|294705|294900|289770&rvprop=content
  /// erzeugt
  /// &lt;?xml version="1.0" encoding="UTF-8"?&gt;
  /// &lt;api&gt;
  /// &lt;query&gt;
  /// &lt;pages&gt;
  /// &lt;page pageid="10892572" ns="0" title="Piktogramm" touched="2016-08-15T10:49:30Z" lastrevid="155934144" counter="21822942" length="4018"&gt;
  /// &lt;protection&gt;&lt;pr type="edit" level="autoconfirmed" cascade="" expiry="infinity" /&gt;&lt;pr type="move" level="autoconfirmed" cascade="" expiry="infinity" /&gt;&lt;/protection&gt;
  /// &lt;revisions&gt;&lt;rev revid="155934144" parentid="155582893" user="..." timestamp="2016-08-14T23:14:32Z" size="4018"&gt;&lt;![CDATA[{{Begriffsklärung}}
  /// Der Begriff '''Piktogramm''' bezeichnet:[[Datei:Escalator symbol.svg|miniatur|... ]]
  /// * ein [[Piktogramm]] genanntes [[grafisches Symbol#Arten|grafischen Symbol]], illustrierten [[Beispiel (Informatik)|Beispiel]] oder einer [[Bildgeschichte|Bildergeschichte]]
  /// ... Büro-Software und bei [[Datenbanksystem]]en, bei denen sie auch als ''Fenster'', ''Wechselfenster'', ''Formular'', ''Picture'', ''Tableau'', ''Dialog'' oder ''Detail'' bezeichnet werden.
  /// 
  /// {{WikiCommons|Pictograms|Piktogramme}}
  /// 
  /// [[ar:صور رمزية]]
  /// [[bg:Пиктограма]]
  /// [[ca:Pictograma]]
  /// [[cs:Piktogram]]
  /// [[da:Piktogram]]
  /// [[en:Pictogram]]
  /// [[es:Pictograma]]
  /// [[et:Piktogramm]]
  /// [[fr:Pictogramme]]
  /// [[hi:चित्रोपम]]
  /// [[it:Pittogramma]]
  /// [[ja:ピクトグラム]]
  /// [[kk:Пиктограмма]]
  /// [[lv:Piktogramma]]
  /// [[mk:Пиктограм]]
  /// [[nl:Pictogram]]
  /// [[no:Piktogram]]
  /// [[pl:Piktogram]]
  /// [[pt:Pictograma]]
  /// [[ro:Pictogramă]]
  /// [[ru:Пиктограмма]]
  /// [[sk:Piktogram]]
  /// [[sl:Piktogram]]
  /// [[sv:Piktogram]]
  /// [[tg:Пиктограмма]]
  /// [[tr:Piktogram]]
  /// [[uk:Піктограма]]
  /// [[yo:Aworan]]
  /// [[zh:图标]]]]&gt;&lt;/rev&gt;&lt;/revisions&gt;
  /// &lt;/page&gt;
  /// &lt;page pageid="294705" ns="0" title="Schimmelpilz" touched="2016-08-15T06:48:07Z" lastrevid="0" counter="16883618" length="0" redirect=""&gt;
  /// &lt;/page&gt;
  /// &lt;page pageid="294900" ns="0" title="Transaktionskosten" touched="2016-08-15T06:48:07Z" lastrevid="0" counter="3682009" length="0" redirect=""&gt;
  /// &lt;/page&gt;
  /// &lt;page pageid="289770" ns="0" title="Transformationsökonomie" touched="2016-08-15T06:48:07Z" lastrevid="0" counter="1520372" length="0" redirect=""&gt;
  /// &lt;/page&gt;
  /// &lt;/pages&gt;
  /// &lt;/query&gt;
  /// &lt;/api&gt;
  /// </summary>
  internal class cWikiApiPageInfo  {
    private const string msTAG_PROTECTIONS = "protection";
    private const string msTAG_PROTECTION = "pr";
    private const string msTAG_REVISIONS = "revisions";
    private const string msTAG_REVISION = "rev";
    private const string msATTR_PAGE_ID = "pageid";
    private const string msATTR_NAMESPACE = "ns";
    private const string msATTR_TITLE = "title";
    private const string msATTR_TOUCHED = "touched";
    private const string msATTR_LAST_REV_ID = "lastrevid";
    private const string msATTR_COUNTER = "counter";
    private const string msATTR_LENGTH = "length";
    private const string msATTR_MISSING = "missing";
    private const string msATTR_REDIRECT = "redirect";
    private const string msATTR_NEW = "new";
    private const string msATTR_EDIT_TOKEN = "edittoken";
    private const string msATTR_DELETE_TOKEN = "deletetoken";
    private const string msATTR_PROTECT_TOKEN = "protecttoken";
    private const string msATTR_MOVE_TOKEN = "movetoken";

    internal List<cWikiApiPageInfoProtection> mProtections = new List<cWikiApiPageInfoProtection>();
    /// <summary>
    /// Kept private; callers reach revisions only through FirstRevision and mLastRevision.
    /// </summary>
    private List<cWikiApiRevisionInfo> mRevisions = new List<cWikiApiRevisionInfo>();

    internal string msPageID = "";
    internal string msNamespace = "";
    internal string msTitle = "";
    internal string msTouched = "";
    internal string msLastRevID = "";
    internal int miCounter;
    internal int miLength;
    internal bool mbMissing;
    internal bool mbRedirect;
    internal bool mbNew;
    internal string msEditToken = "";
    internal string msDeleteToken = "";
    internal string msProtectToken = "";
    internal string msMoveToken = "";

    /// <summary>
    /// Die letzte Revision, sofern ein Abruf einer Seite via API ergab, daß nur eine Revision abgerufen wurde.
    /// Ist 'mRevisions.Count' > 1 so lautet der Abruf ungültig und 'mLastRevision' ist 'null'.
    /// Ist 'mRevisions.Count' = 0 so ist eine neue Seite angelegt worden, ohne daß eine Revision angelegt wurde.
    /// </summary>
    internal cWikiApiRevisionInfo mLastRevision;

    internal cWikiApiPageInfo(cXmlTag vXmlTag, bool vbQueryGetsLastRevision) {
      msPageID = vXmlTag.AttrValue(msATTR_PAGE_ID);
      msNamespace = vXmlTag.AttrValue(msATTR_NAMESPACE);
      msTitle = vXmlTag.AttrValue(msATTR_TITLE);
      msTouched = vXmlTag.AttrValue(msATTR_TOUCHED);
      msLastRevID = vXmlTag.AttrValue(msATTR_LAST_REV_ID);
      // Counter and length fall back to 0 when absent or not numeric, so 0 does not prove an empty
      // page.
      miCounter = gV.DataInt(vXmlTag.AttrValue(msATTR_COUNTER), 0);
      miLength = gV.DataInt(vXmlTag.AttrValue(msATTR_LENGTH), 0);
      // Missing, redirect and new are flags whose presence alone counts, as in redirect="" of the
      // example; their value is ignored.
      mbMissing = vXmlTag.HasAttr(msATTR_MISSING);
      mbRedirect = vXmlTag.HasAttr(msATTR_REDIRECT);
      mbNew = vXmlTag.HasAttr(msATTR_NEW);
      msEditToken = vXmlTag.AttrValue(msATTR_EDIT_TOKEN);
      msDeleteToken = vXmlTag.AttrValue(msATTR_DELETE_TOKEN);
      msProtectToken = vXmlTag.AttrValue(msATTR_PROTECT_TOKEN);
      msMoveToken = vXmlTag.AttrValue(msATTR_MOVE_TOKEN);
      // Protection is optional; without it mProtections stays empty, meaning none were reported,
      // not that none exist.
      cXmlTag xiProtectionsTag = vXmlTag.ChildTag(msTAG_PROTECTIONS);
      if (xiProtectionsTag != null) {
        for (int xi = 0; xi < xiProtectionsTag.ChildTagCount; xi++) {
          cXmlTag xiPageProtectionTag = xiProtectionsTag.ChildTag(xi);
          // Unexpected children are reported and skipped, so one odd element does not drop the
          // rest.
          if (xiPageProtectionTag.msName != msTAG_PROTECTION) {
            gM.UnexpectedCase("");
            continue;
          }
          mProtections.Add(new cWikiApiPageInfoProtection(xiPageProtectionTag));
        }
      }
      cXmlTag xiRevisionsTag = vXmlTag.ChildTag(msTAG_REVISIONS);
      if (xiRevisionsTag != null) {
        for (int xi = 0; xi < xiRevisionsTag.ChildTagCount; xi++) {
          cXmlTag xiRevisionTag = xiRevisionsTag.ChildTag(xi);
          if (xiRevisionTag.msName != msTAG_REVISION) {
            gM.UnexpectedCase("");
            continue;
          }
          mRevisions.Add(new cWikiApiRevisionInfo(this, xiRevisionTag));
        }
        // mLastRevision is set only when the caller asked for the last revision and exactly one
        // came back; zero or several leave it null.
        if (vbQueryGetsLastRevision && mRevisions.Count == 1) {
          mLastRevision = mRevisions[0];
        }
      }
    }

    internal string CultStrOfTouched { get { return cWiki.CultStrOfTimeStamp(msTouched); } }
    internal DateTime DtmOfTouched(DateTime vtErrorVal) { return cWiki.DtmOfTimeStamp(msTouched, vtErrorVal); }

    /// <summary>
    /// Liefert, ob ein wirksames Token zurückgegeben wurde.
    /// Ist das der Fall, so sind folgende Tokens verfügbar:
    /// 'edittoken', 'deletetoken', 'protecttoken', 'movetoken', 'block', und 'email'.
    /// </summary>
    /// <remarks>
    /// Wenn Seite nicht existierte, ist das Token = "+\\".
    /// </remarks>
    internal bool HasValidEditToken_UNUSED { get { return EditTokenIsValid(msEditToken); } }
    /// <summary>
    /// Empty, null or the bare "+\\" count as invalid; any other string is accepted without further
    /// checks.
    /// </summary>
    internal static bool EditTokenIsValid(string vsEditToken) {
      if (string.IsNullOrEmpty(vsEditToken)) { return false; }
      if (vsEditToken == "+\\") { return false; }
      return true;
    }

    /// <summary>
    /// Bei der letzten erfolgreichen Abfrage enthaltene Revision oder 'null' falls die Zahl der Revisionen mehr als 1 beträgt und die API die Revision nicht liefern kann.
    /// </summary>
    internal cWikiApiRevisionInfo FirstRevision {
      get {
        // Unlike mLastRevision, several revisions still yield the first one after reporting the
        // unexpected case.
        switch (mRevisions.Count) {
          case 0: return null;
          case 1: return mRevisions[0];
          default:
            gM.UnexpectedCase("");
            return mRevisions[0];
        }
      }
    }

    /// <summary>
    /// War vorher die letzte Revision bekannt, so wird diese geliefert,
    /// ansonsten der Zeitstempel des zuletzt gespeicherten Artikels oder "", falls die Seite noch nie gespeichert wurde.
    /// </summary>
    internal string LastRevisionTimeStampOrTouched {
      get {
        // Falls back to the page's touched timestamp, which may be empty when the answer lacked
        // it.
        if (mLastRevision != null) { return mLastRevision.msTimeStamp; }
        return msTouched;
      }
    }
  }
}
