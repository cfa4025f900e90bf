using System;
using System.IO;

using System.Drawing.Printing;

namespace Vok.Core 
  {
  /// <summary>
  /// Fixed answers to platform questions; most flags are constant in this build, so the code that
  /// uses them always takes the Windows branch.
  /// </summary>
  public static class cMonoProblem
    {
    #region Forms
    internal static System.IO.DriveInfo[] DriveInfoGetDrives ()
      {
      return System.IO.DriveInfo.GetDrives ();
      } //DriveInfoGetDrives
    #endregion Forms 

    public static Boolean IsRunningInMono 
    // http://www.mono-project.com/FAQ:_Technical
      {
      // The type "Mono.Runtime" exists only under the Mono runtime, so the answer is found at run
      // time.
      get { return Type.GetType ("Mono.Runtime") != null; }
      } //IsRunningInMono

    internal static Boolean IsWin 
      {
      get { return true; 
        }
      }
    public static Boolean IsMac
      {
      get { return false;
        }
      }
    public static String FRM_Text (String vsText)
      {
      // Null and empty both give "", so callers always receive a non-null title.
      if (!String.IsNullOrEmpty (vsText)) return vsText;
      else return ""; // Mac bug  spoils title text, in case of "voc of the day"
      } //FRM_Text

    public static Boolean CreateGraphicsProblem
      // in Win4Mono RTL-Krypton doesn't work with rtl ProgressBar
      // in Win cTVComboRtl doesn't work
      {
      get { return false; }
      }
    public static Boolean GraphStateJumpProblem
      // go to TermPos works Win hardly, Mono good
      {
      get { return false; }
      }
    internal static Boolean WikiPageMayBeSeparatedByLfOnly
      {
      get { return IsRunningInMono; }
      }
    public static Boolean HelpChmProblem
      {
      get { return false; }
      }

    internal static Boolean EDictsForWinOnlyProblem
      {
      get { return false; }
      }
    } // cMonoProblem
  /// <summary>
  /// Carries no message or data; only its type has meaning for catch blocks.
  /// </summary>
  public class cNoEx : Exception
    {
    public cNoEx () : base ()
      {
      } //new
    }//cNoEx
  } // Vok.Core
