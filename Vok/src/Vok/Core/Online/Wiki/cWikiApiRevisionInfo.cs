using System;
using System.Text;

namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// http://de.wikipedia.org/w/api.php?action=query&prop=revisions&titles=Bahnviadukt&rvprop=ids|flags|timestamp|user|comment|size|parsedcomment|content&format=xml
  /// erzeugt
  /// &lt;?xml version="1.0"?&gt;
  /// &lt;api&gt;
  /// &lt;query&gt;
  /// &lt;pages&gt;
  /// &lt;page pageid="872576" ns="0" title="Bahnviadukt"&gt;
  /// &lt;revisions&gt;
  /// &lt;rev revid="87076015" parentid="103522159" user="..." timestamp="2014-03-03T17:17:44Z" size="2947" comment="./."&gt;
  /// &lt;![CDATA[{{Begriffsklärung}}
  /// Ein '''Viadukt''' ist eine Talbrücke oder große Brücke, die oft mehrere Bogenreihen übereinander hat,<ref>Eintrag zu ''Viadukt'' auf wissen.de. Abgerufen am ... per google.de</ref> meist auf einem nicht navigierbarem Bach oder Fluss oder auf einem Tal basiert, über das verschiedene Wege führen.
  /// 
  /// ==Andere Bedeutungen==
  /// * [[Hauptseite|Brückenbau]]
  /// * [[Bildliche Darstellung|Symbolik]]
  /// * [[Historische persönliche Gegenstände|Eisenbahn]]
  /// 
  /// ==Siehe auch==
  /// *[[Straßenbrücke]]
  /// ==Einzelnachweise==
  /// &lt;references/&gt;
  /// [[Kategorie:Wegeverkehr und Infrastruktur|*Viadukt]]
  /// [[Kategorie:Brücke]]]]&gt;
  /// &lt;/rev&gt;
  /// &lt;/revisions&gt;
  /// &lt;/page&gt;
  /// &lt;/pages&gt;
  /// &lt;/query&gt;
  /// &lt;/api&gt;
  /// </summary>
  internal class cWikiApiRevisionInfo {
    private const string msATTR_REV_ID = "revid";
    private const string msATTR_USER = "user";
    private const string msATTR_TIMESTAMP = "timestamp";
    private const string msATTR_SIZE = "size";
    private const string msATTR_COMMENT = "comment";
    private const string msATTR_FLAGS = "flags";
    private const string msATTR_CONTENT = "content";

    internal cWikiApiPageInfo mParentPageInfo;
    internal string msRevID = "";
    internal string msFlags = "";
    internal string msTimeStamp = "";
    internal string msUser = "";
    internal int miSize;
    internal string msComment = "";
    internal string msWTContent = "";

    internal cWikiApiRevisionInfo(cWikiApiPageInfo vParentPageInfo, cXmlTag vXmlTag) {
      mParentPageInfo = vParentPageInfo;
      msRevID = vXmlTag.AttrValue(msATTR_REV_ID);
      msUser = vXmlTag.AttrValue(msATTR_USER);
      msTimeStamp = vXmlTag.AttrValue(msATTR_TIMESTAMP);
      miSize = gV.DataInt(vXmlTag.AttrValue(msATTR_SIZE), 0);
      msFlags = vXmlTag.AttrValue(msATTR_FLAGS);
      msComment = vXmlTag.AttrValue(msATTR_COMMENT);
      // Text is taken from all text content of the rev element, which holds the wikitext body.
      msWTContent = vXmlTag.TextSum();
      #region ersetze XML-Ersetzungen für Zeichen, die als XML-Entities in dieser XML-Struktur erscheinen
      // Empty content returns early, skipping both decoding and line-ending conversion.
      if (string.IsNullOrEmpty(msWTContent)) { return; }
      var xiBuild = new StringBuilder();
      string xsLT = cIso.Replacement(cIso.nIso.lt);
      string xsGT = cIso.Replacement(cIso.nIso.gt);
      string xsQUOT = cIso.Replacement(cIso.nIso.quot);
      string xsAMP  = cIso.Replacement(cIso.nIso.amp);
      int xi = 0;
      // Single left-to-right pass: each ampersand is checked once, so "&amp;lt;" becomes "&lt;"
      // and is not decoded a second time to "<".
      do {
        int xiAMP = msWTContent.IndexOf(@"&", xi, StringComparison.Ordinal);
        if (xiAMP < 0) { xiBuild.Append(msWTContent.Substring(xi)); break; }
        if (xiAMP > xi) { xiBuild.Append(msWTContent.Substring(xi, xiAMP - xi)); }
        if (gV.StrContainsAtB(msWTContent, xiAMP, xsLT)) {
          xiBuild.Append(@"<");
          xi = xiAMP + xsLT.Length;
        } else if (gV.StrContainsAtB(msWTContent, xiAMP, xsGT)) {
          xiBuild.Append(@">");
          xi = xiAMP + xsGT.Length;
        } else if (gV.StrContainsAtB(msWTContent, xiAMP, xsQUOT)) {
          xiBuild.Append('"');
          xi = xiAMP + xsQUOT.Length;
        } else if (gV.StrContainsAtB(msWTContent, xiAMP, xsAMP)) {
          xiBuild.Append(@"&");
          xi = xiAMP + xsAMP.Length;
        } else {
          // An ampersand starting no known entity is copied as is and scanning resumes after it.
          xiBuild.Append(@"&");
          xi = xiAMP + @"&".Length;
        }
      } while (xi < msWTContent.Length);
      msWTContent = xiBuild.ToString();
      xiBuild = new StringBuilder();
      // Content is expected to hold bare line feeds only; a carriage return is reported but still
      // passed through.
      if (gV.StrContains(msWTContent, '\r')) { gM.UnexpectedCase(""); }
      xi = 0;
      // Each "\n" becomes Environment.NewLine via AppendLine; the last line keeps no added break
      // unless the text ended with one.
      do {
        int xiLF = msWTContent.IndexOf('\n', xi);
        if (xiLF < 0) { xiBuild.Append(msWTContent.Substring(xi)); break; }
        xiBuild.AppendLine(msWTContent.Substring(xi, xiLF-xi));
        xi = xiLF + 1;
      } while (xi < msWTContent.Length);
      msWTContent = xiBuild.ToString();
      #endregion
    }

    internal string EditTimeOfTimeStamp { get { return cWikiApi.EditTimeOfTimeStamp(msTimeStamp); } }
    internal string Summary_DEV { get { return gV.Tx(cUI.NoRes("RevID ~1 von ~2 am ~3, ~4 Bytes, Zusammenfassung: ~5"), msRevID, msUser, msTimeStamp, gV.CultStr(miSize), msComment); } }

    internal string RedirectToPage {
      get {
        // #REDIRECT [[Ultimation von Information]]
        if (!gV.StrBeginsWithB(msWTContent, @"#REDIRECT [[") && !gV.StrBeginsWithB(msWTContent, @"#WEITERLEITUNG [[")) { return null; }
        int xiA = msWTContent.IndexOf(@"[[", StringComparison.Ordinal);
        if (xiA < 0) { return null; }
        xiA += @"[[".Length;
        int xiB = msWTContent.IndexOf(@"]]", xiA, StringComparison.Ordinal);
        if (xiB < 0) { return null; }
        // Returns the raw link text, so "[[Ziel|Text]]" gives "Ziel|Text" and "[[Ziel#Abschnitt]]"
        // keeps the section.
        return msWTContent.Substring(xiA, xiB - xiA);
      }
    }
  }
}
