/*
 * Holds a cancel flag and a chosen tutorial model, which only code in the same assembly can
 * construct.
 */
namespace Vok.Core.Tutorial
{
  public class cTutModelResult
  {
    public bool Cancel;
    public cTutorial.nModel SelectedModel;

    internal cTutModelResult(bool vbCancel, cTutorial.nModel veSelectedModel)
    {
      Cancel = vbCancel;
      SelectedModel = veSelectedModel;
    }
  }
}
