/*
 * Plain option holder for printing an audio list; callers set the public fields directly, and Init
 * only raises mbInitialized without giving any field a value.
 */
namespace Vok.Core.Export.Printing
{
  #region ............. cPrintAudioListOpt ....................
  public class cPrintAudioListOpt
  {
    internal bool mbInitialized;
    public bool mbLandscape;
    public int miNColumns;

    public float mfFontSizeTitle;
    public float mfFontSizeText;

    public float mfParAddText;
    public bool mbDrawMarks;

    internal string[] msAudioListPth;

    #region .. init ..

    internal void Init()
    {
      mbInitialized = true;
    }
    #endregion .. init ..
  }
  #endregion ...... cPrintAudioListOpt ....................
}
