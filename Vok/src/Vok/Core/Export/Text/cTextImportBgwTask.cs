/*
 * Call order: DoWork runs the stored import with the worker's status and keeps its result;
 * RunWorkerCompleted then drops the import, user and UI while Result stays readable.
 */
using Vok.Core.User;
using Vok.Core.UI;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// Runs a text import in the background worker; Result holds its outcome afterwards.</summary>
  class cTextImportBgwTask : IBgwTask {

    private cTextImport mTextImport;
    private cUser mUser;
    private cUI mUI;
    private cTextImportResult mTextImportResult;
    private bool mbCancelled;

    public string Title {
      get { return ""; }
    }

    /// <summary>
    /// Null until DoWork has returned.
    /// </summary>
    internal cTextImportResult Result { get { return mTextImportResult; } }

    internal cTextImportBgwTask(cTextImport vTextImport, cUser vUser, cUI vUI) {
      mTextImport = vTextImport;
      mUser = vUser;
      mUI = vUI;
      mTextImportResult = null;
    }

    public bool Cancelled {
      set { mbCancelled = value; }
    }

    public void DoWork(cBackgroundWorkerStatusUI vStatus) {
      mTextImportResult = mTextImport.Start(mUser, mUI, vStatus);
    }

    public void RunWorkerCompleted() {
      // After this the task no longer holds the import, user or UI, so DoWork cannot run again.
      mTextImport = null;
      mUser = null;
      mUI = null;
    }
  }
}
