/*
 * Holds the replace patterns of one spelling-error level, parsed from a string of search>modify
 * pairs each ended by '/'.
 */
namespace Vok.Core.VP {
  internal class cSpellWrongLangLevel {
    internal class cReplace {
      internal string msSearch;
      internal string msModify;
      
      internal cReplace(string vsSearch, string vsModify) {
        msSearch = vsSearch;
        msModify = vsModify;
      }
    }
    internal System.Collections.Generic.List<cReplace> mReplaces = new System.Collections.Generic.List<cReplace>();
    
    internal cSpellWrongLangLevel() {
    }
    
    /// <summary>
    /// "ie&gt;21/ss&gt;s/" yields two replaces. A '%' in either part becomes '/', a segment without
    /// '&gt;' is skipped, and text after the last slash is ignored.
    /// </summary>
    internal cSpellWrongLangLevel(string vsDS) {
      int kEndSlash = -1;
      
      while (true) {
        int jReplaceStart = kEndSlash + 1;
        kEndSlash = vsDS.IndexOf('/', kEndSlash + 1);
        if (kEndSlash < 0) break;
        // The arrow is searched from the segment start, so one found beyond kEndSlash belongs to a
        // later segment and this segment is skipped.
        int kArrowStart = vsDS.IndexOf('>', jReplaceStart);
        if (kArrowStart >= 0 && kArrowStart < kEndSlash) {
          int kModifyStart = kArrowStart + ">".Length;
          string sSearch = gV.SReplace(vsDS.Substring(jReplaceStart, kArrowStart - jReplaceStart), "%", "/", false);
          string sModify = gV.SReplace(vsDS.Substring(kModifyStart, kEndSlash - kModifyStart), "%", "/", false);
          mReplaces.Add(new cReplace(sSearch, sModify));
        }
      }
    }
  }
}
