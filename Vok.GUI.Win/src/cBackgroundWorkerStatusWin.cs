/*
 * Adapts a core progress status to a WinForms BackgroundWorker: cancellation is read from the
 * worker, and progress goes out through ReportProgress with this object as user state, only when
 * RefreshDue or a forced refresh asks for it.
 */
namespace Vok.GUI.Win {
  using System;
  using System.ComponentModel;

  using Vok.Core;
  using Vok.Core.UI;

  internal class cBackgroundWorkerStatusWin : cBackgroundWorkerStatusUI {
    private BackgroundWorker mbgwWorker;

    internal cBackgroundWorkerStatusWin(BackgroundWorker vbgwWorker = null) {
      mbgwWorker = vbgwWorker;
    }

    override public void Dispose() {
      mbgwWorker = null;
    }

    override protected bool CancellationPending { get { return mbgwWorker != null && mbgwWorker.CancellationPending; } }

    override protected void Refresh(bool vbForceRefresh = false) {
      if(vbForceRefresh || RefreshDue) {
        if(mbgwWorker != null) {
          // Without a worker the due refresh is still marked done.
          mbgwWorker.ReportProgress(Convert.ToInt32(Progress_100), this);
        }

        RefreshDone();
      }
    }
  } // cBackgroundWorkerStatusWin

} // Vok.GUI.Win
