/*
 * Stores the session and UI; New2 and PrepareShow are empty, and cShowArgs carries no data.
 */
namespace Vok.Core.Tutorial
{

public class uTutUnitOpt {
  private cSession mSession;
  private cUI mUI;

  public uTutUnitOpt(cSession vSession) {
    mSession = vSession;
    mUI = mSession.mUI;
  }

  public void New2() {
  }

  public void PrepareShow(cShowArgs vArgs) {
  }



  public class cShowArgs
  {
    internal cShowArgs() { }
  }
}
}
