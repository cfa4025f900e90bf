/*
 * Holds one page protection entry, either read from a pr element or built directly from values.
 * The XML constructor replaces hyphens with underscores in the type and level texts and compares
 * them with the enum member names. A text that matches no member leaves the field at its enum
 * default, edit or autoconfirmed. Expiry is kept as raw text.
 */
namespace Vok.Core.Online.Wiki {
  /// <summary>
  /// https://de.wikipedia.org/w/api.php?action=query&prop=info&titles=Hauptseite&inprop=protection&format=xml
  /// erzeugt
  /// &lt;?xml version="1.0"?&gt;
  /// &lt;api&gt;
  /// &lt;query&gt;
  /// &lt;pages&gt;
  /// &lt;page pageid="121" ns="0" title="Zahlensystem"&gt;
  /// &lt;protection&gt;
  /// &lt;pr type="edit" level="autoconfirmed" cascade="" expiry="infinity" /&gt;
  /// &lt;pr type="move" level="autoconfirmed" cascade="" expiry="infinity" /&gt;
  /// &lt;/protection&gt;
  /// &lt;/page&gt;
  /// &lt;/pages&gt;
  /// &lt;/query&gt;
  /// &lt;/api&gt;
  /// </summary>
  internal class cWikiApiPageInfoProtection {
    private const string msATTR_PR_TYPE = "type";
    private const string msATTR_PR_LEVEL = "level";
    private const string msATTR_PR_EXPIRY = "expiry";

    internal enum nType { edit, move }
    /// <summary>
    /// The count is derived from the last member, so any member added after move must also be used
    /// here or the matching loop will never reach it.
    /// </summary>
    private const int miTYPE_COUNT = (int)nType.move + 1;

    internal enum nLevel { autoconfirmed, sysop }
    private const int miLEVEL_COUNT = (int)nLevel.sysop + 1;

    internal nType meType;
    internal nLevel meLevel;
    internal string msExpiry;

    internal cWikiApiPageInfoProtection(cXmlTag vXmlTag) {
      // For example, "move" matches nType.move when xi is 1, and the loop then stops.
      string xsType = gV.SReplace(vXmlTag.AttrValue(msATTR_PR_TYPE), '-', '_');
      for (int xi = 0; xi < miTYPE_COUNT; xi++) {
        if (((nType)xi).ToString() == xsType) {
          meType = (nType)xi;
          break;
        }
      }
      // Level text follows the same rule: "sysop" matches when xi is 1, and unrecognized text
      // leaves meLevel at autoconfirmed.
      string xsLevel = gV.SReplace(vXmlTag.AttrValue(msATTR_PR_LEVEL), '-', '_');
      for (int xi = 0; xi < miLEVEL_COUNT; xi++) {
        if (((nLevel)xi).ToString() == xsLevel) {
          meLevel = (nLevel)xi;
          break;
        }
      }
      // Stored unparsed, for example "infinity".
      msExpiry = vXmlTag.AttrValue(msATTR_PR_EXPIRY);
    }

    /// <summary>
    /// Builds an entry from known values without any XML, with no name matching.
    /// </summary>
    internal cWikiApiPageInfoProtection(nType veType, nLevel veLevel, string vsExpiry) {
      meType = veType;
      meLevel = veLevel;
      msExpiry = vsExpiry;
    }
  }
}
