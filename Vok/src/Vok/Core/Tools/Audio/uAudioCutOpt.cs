/*
 * Keeps the session, its UI and the arguments of the current showing. PrepareShow stores a
 * cShowArgs that wraps a cWavCutOpt, and EndShow clears it again.
 */
using Vok.Core.Med.Wav;

namespace Vok.Core.Tools.Audio
{
  public class uAudioCutOpt
  {
    private cSession mSession;
    private cUI mUI;

    #region Show

    private cShowArgs mShowArgs = null;

    public class cShowArgs
    {
      public cWavCutOpt Opt
      {
        get;
        private set;
      }

      internal cShowArgs(cWavCutOpt vOpt)
      {
        Opt = vOpt;
      }
    }

    #endregion // Show

    #region New2 / Show

    public uAudioCutOpt(cSession vSession)
    {
      mSession = vSession;
      // The UI is read once from the session here and then kept.
      mUI = mSession.mUI;
    }

    public void New2()
    {
      
    }

    public void PrepareShow(cShowArgs vArgs)
    {
      mShowArgs = vArgs;
    }

    public void EndShow()
    {
      mShowArgs = null;
    }

    #endregion // New2 / Show
  }
}
