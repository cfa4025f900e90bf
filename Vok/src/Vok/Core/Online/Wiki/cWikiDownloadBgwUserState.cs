/*
 * Progress payload for ReportProgress, in one of three kinds set by the constructor used: a
 * numbered text step, the page's touched time, or the new entry count. Only the fields of that
 * kind are filled.
 */
using System;

namespace Vok.Core.Online.Wiki {
  public class cWikiDownloadBgwUserState {
    public enum nType { ShowText, ShowTouched, ShowEntries } // nType

    public nType Type { get; private set; }
    public string WikiPageTouched { get; private set; }
    public int WikiPageEntries { get; private set; }


    internal int miStatusCount;
    private string msText;


    internal cWikiDownloadBgwUserState(cBoxedInteger vStatusCount,
                                       string vsText) {
      Type = nType.ShowText;
      if (vStatusCount == null) {
        gM.UnexpectedCase("");
        miStatusCount = 0;
      } else {
        // The shared counter is incremented before it is copied, so the first step reads 1; a null
        // counter yields 0.
        vStatusCount.miValue++;
        miStatusCount = vStatusCount.miValue;
      }
      msText = vsText;
    } // new


    internal cWikiDownloadBgwUserState(string vsWikiPageTouched) {
      Type = nType.ShowTouched;
      WikiPageTouched = vsWikiPageTouched;
    } // new


    internal cWikiDownloadBgwUserState(int viWikiPageEntries) {
      Type = nType.ShowEntries;
      WikiPageEntries = viWikiPageEntries;
    } // new


    public string NumAndText {
      get {
        // An empty text gives an empty string, which the cleanup step uses to clear the status;
        // otherwise the result looks like "2. text".
        if (!string.IsNullOrEmpty(msText)) {
          return gV.Tx("~1. ~2",
                       gV.CultStr(miStatusCount),
                       msText);
        } else {
          return "";
        }
      }
    } // NumAndText

  } // cWikiDownloadBgwUserState
} // ns
