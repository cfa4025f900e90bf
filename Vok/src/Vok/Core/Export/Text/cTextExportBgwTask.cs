using Vok.Core.User;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// Wird von der Instanz der UI-Klasse <see cref="cTextExport" /> verwendet, 
  /// um die Textdatei-Ausgabe in einem Hintergrundprozess auszuführen.</summary>
  class cTextExportBgwTask : IBgwTask {

    private cTextExport mTextExport;
    //--
    private cUser mUser;
    private cVocIDItems<cFilterSort> mFilterSorts;
    private cUI mUI;
    private cTextExportResult mTextExportResult;
    private bool mbCancelled;


    /// <summary>
    /// Leere Zeichenkette; wird nicht verwendet;</summary>
    public string Title {
      get { return ""; }
    }


    //=============================================================================================
    internal cTextExportResult Result { get { return mTextExportResult; } }


    //=============================================================================================
    /// <summary>
    /// Verwendet von der Instanz der UI-Klasse cFormTextExport, dort von der Methode cmdExport_Click()</summary>
    internal cTextExportBgwTask(cTextExport vTextExport, cUser vUser, cVocIDItems<cFilterSort> vFilterSorts, cUI vUI) {
      mTextExport = vTextExport;
      mUser = vUser;
      mFilterSorts = vFilterSorts;
      mUI = vUI;
      //--
      mTextExportResult = null;
    }



    #region IBgwTask

    /// <summary>
    /// Wird von der Instanz des Services BackgroundWorkerService in der Methode _Bgw_RunWorkerCompleted() gesetzt.</summary>
    public bool Cancelled {
      set { mbCancelled = value; }
    }

    /// <summary>
    /// Löst die eigentliche Textdatei-Ausgabe aus; wird von der Instanz des Services BackgroundWorkerService in der Methode _Bgw_DoWork() aufgerufen.</summary>
    public void DoWork(cBackgroundWorkerStatusUI vStatus) {
      // Runs on the worker thread; the result stays null until Start returns, so Result must only
      // be read after completion.
      mTextExportResult = mTextExport.Start(mUser, mFilterSorts, mUI, vStatus);
    }

    /// <summary>
    /// Verleert die lokalen Variablen; wird von der Instanz des Services BackgroundWorkerService in der Methode _Bgw_RunWorkerCompleted() aufgerufen.</summary>
    public void RunWorkerCompleted() {
      // Releases the references once the work is done; DoWork must not be called again afterwards.
      // The result and the filter list are kept.
      mTextExport = null;
      mUser = null;
      mUI = null;
    }

    #endregion IBgwTask

  }
}
