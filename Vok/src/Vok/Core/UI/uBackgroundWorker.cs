/*
 * Holds the session and its UI object, and cShowArgs carries an IBgwTask for PrepareShow.
 */
namespace Vok.Core.UI {

  public class uBackgroundWorker {

    private cSession mSession;
    private cUI mUI;

    public uBackgroundWorker(cSession vSession) {
      mSession = vSession;
      mUI = mSession.mUI;
    }

    public void New2() {

    }

    public void PrepareShow(cShowArgs vArgs) {

    }

    public class cShowArgs {
      public IBgwTask Task { get; private set; }

      public cShowArgs(IBgwTask vTask) {
        Task = vTask;
      }
    }
  }
}
