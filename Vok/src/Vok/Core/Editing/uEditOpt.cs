/*
 * Holds the session and its UI for editing program options; the constructor stores them, while
 * New2 and PrepareShow, which takes an empty cShowArgs, do nothing.
 */
namespace Vok.Core.Editing
{
  /// <summary>
  /// Zum Öffnen und Bearbeiten der Programmoptionen.
  ///
  /// </summary>
  public class uEditOpt
  {
    #region Classes
    
    public class cShowArgs
    {
      
      public cShowArgs()
      {
      }
    }
    #endregion
    
    #region Fields
    // Referenzen
    private cSession mSession;
    private cUI mUI;
    #endregion
    
    #region Methods
    
    public uEditOpt(cSession vSession)
    {
      this.mSession = vSession;
      this.mUI = this.mSession.mUI;
    }
    
    public void New2()
    {
    }
    
    
    public void PrepareShow(cShowArgs vArgs)
    {
    }
    #endregion
  }
}
