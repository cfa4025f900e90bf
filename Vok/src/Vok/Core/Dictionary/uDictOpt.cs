/*
 * Keeps the session's UI for the dictionary options view, plus the arguments for one showing,
 * which PrepareShow sets and EndShow clears.
 */
namespace Vok.Core.Dictionary {
  public class uDictOpt {
    private cSession mSession;
    private cUI mUI;
    private cShowArgs mShowArgs;

    public uDictOpt(cSession vSession) {
      mSession = vSession; mUI = mSession.mUI;
    }

    public void New2() {
    }
    public void PrepareShow(cShowArgs vArgs) {
      mShowArgs = vArgs;
    }
    public void EndShow() {
      mShowArgs = null;
    }

    /// <summary>
    /// Read-only pair of the install flag and the search font settings; only code in this assembly
    /// can build it.
    /// </summary>
    public class cShowArgs {
      internal cShowArgs(bool vbDictInstalled, cDictRtfSearch vRtfSearch) {
        IsDictInstalled = vbDictInstalled;
        RtfSearch = vRtfSearch;
      }

      public bool IsDictInstalled { get; private set; }
      public cDictRtfSearch RtfSearch { get; private set; }
    }
  }
}
