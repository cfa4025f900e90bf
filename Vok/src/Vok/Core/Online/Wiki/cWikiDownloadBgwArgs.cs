/*
 * Bundles what bgwDownload_DoWork reads from e.Argument: the file's action object, the open
 * vocabulary file, whether write access is kept afterwards, and the revision-freshness flag for
 * the first page info request.
 */
using Vok.Core.VF;

namespace Vok.Core.Online.Wiki {
  public class cWikiDownloadBgwArgs {
    internal cAct mAct;
    internal cVF mVF;
    internal bool mbKeepWriteAccess;
    internal bool mbEnsureRevisionInfoIsUpToDate;


    internal cWikiDownloadBgwArgs(cAct vAct,
                                  cVF vVF,
                                  bool vbKeepWriteAccess,
                                  bool vbEnsureRevisionInfoIsUpToDate) {
      mAct = vAct;
      mVF = vVF;
      mbKeepWriteAccess = vbKeepWriteAccess;
      mbEnsureRevisionInfoIsUpToDate = vbEnsureRevisionInfoIsUpToDate;
    } // new

  } // cWikiDownloadBgwArgs
} // ns
