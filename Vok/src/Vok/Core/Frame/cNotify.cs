/*
 * Carries flags shared between parts of the program and walks the command-line arguments with a
 * cursor. Callers peek at the current argument, then advance with MoveToNextCommandLineArg;
 * peeking never moves the cursor.
 */
namespace Vok.Core.Frame {

public class cNotify {
  public bool CompileMedia_mbLoadStandard;
  internal bool ExportVF_mbLoadStandard;
  internal bool ExportSwap_mbLoadStandard;
  internal bool PrintCard_mbLoadStandard;
  internal bool PrintCross_mbLoadStandardCross, PrintCross_mbLoadStandardSearch;
  internal bool PrintDoc_mbLoadStandard;
  internal bool PrintList_mbLoadStandard;
  internal bool SmartAudio_mbLoadStandard;
  internal bool SmartMobile_mbLoadStandard;
  internal bool TextFile_mbLoadStandardTx;

  public bool Frame_mbLoginLoaded;

  internal bool MedNotFound_mbDisabled;
 
  internal bool Training_mbCheat;
  
  private string[] msCommandLineArgs;
  private int mjCommandLineArg;
  
  internal cNotify(string[] vsCommandLineArgs) {
    msCommandLineArgs = vsCommandLineArgs;
    mjCommandLineArg = 0;
    }
  
  public bool HasMoreCommandLineArgs {
    get {
      // False for a null array or once the cursor has passed the last argument, in which case
      // PeekNextCommandLineArg yields an empty string.
      return ((msCommandLineArgs != null) && (mjCommandLineArg >= 0) && (mjCommandLineArg < msCommandLineArgs.Length));
      }
    }
  
  public string PeekNextCommandLineArg {
    get {
      if (!HasMoreCommandLineArgs) return "";
      return msCommandLineArgs[mjCommandLineArg];
      }
    }
  
  public void MoveToNextCommandLineArg() {
    // No bounds check here; HasMoreCommandLineArgs guards reads once the cursor runs past the end.
    mjCommandLineArg++;
    }
      
  } // end class
  
} // end namespace
