/*
 * Holds the outcome code and user message that bgwDownload_DoWork stores in e.Result.
 */
namespace Vok.Core.Online.Wiki {
  public class cWikiDownloadBgwResult {
    internal cWikiDownload.nResult meRet;
    internal string msMsg;

    internal cWikiDownloadBgwResult() { }

  } // cWikiDownloadBgwResult
} // ns
