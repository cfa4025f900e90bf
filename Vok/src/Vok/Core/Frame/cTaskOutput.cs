/*
 * An output, print, import or export entry of the task menu, whose visibility is read from the
 * cShow setting matching its kind. Two kinds differ: CompileMedia can be forced visible by
 * gV.Confirm(), and ExportSwap also consults the cAct.
 */
namespace Vok.Core.Frame {
using Vok.Core.Access;
using Vok.Core.VF;


public class cTaskOutput : cTask {
  public enum nType {None = -1, PrintCard = 1, PrintList = 2, PrintCross = 3, PrintSearch = 4, PrintDoc_Results = 5, SmartAudio = 6, ExportVF = 7, ExportTextFile = 8, ImportTextFile = 9, CompileMedia = 10, ExportSwap = 11, SmartMobile = 12}
  /// <summary>
  /// This is a public field, so changing it from outside changes at once which show setting Visible
  /// consults.
  /// </summary>
  public cTaskOutput.nType Type;
  
  /// <summary>
  /// This equals the highest value of nType, 12.
  /// </summary>
  internal const int miN_TYPE = 12;
  
  /// <summary>
  /// Unlike cTaskNewCont, the menu item has no default here and must be passed, though it may still
  /// be null.
  /// </summary>
  internal cTaskOutput(cTaskGroup vParentGroup, cTaskOutput.nType veType, string vsText, cTaskMenuItem vMenuItem) : base(vParentGroup, vsText, 1, vMenuItem) {
    Type = veType;
    }

  public override bool Visible(cShow vShow, cAct vAct) {
    switch (Type) {
      case cTaskOutput.nType.PrintCard:
        return vShow.PrintCard;
      case cTaskOutput.nType.PrintList:
        return vShow.PrintList;
      case cTaskOutput.nType.PrintCross:
        return vShow.PrintCross;
      case cTaskOutput.nType.PrintSearch:
        return vShow.PrintSearch;
      case cTaskOutput.nType.PrintDoc_Results:
        return vShow.PrintDoc_Results;
      case cTaskOutput.nType.SmartAudio:
        return vShow.SmartAudio;
      case cTaskOutput.nType.SmartMobile:
        return vShow.SmartMobile;
      case cTaskOutput.nType.ExportVF:
        return vShow.ExportVF;
      case cTaskOutput.nType.ExportTextFile:
        return vShow.ExportTextFile;
      case cTaskOutput.nType.ImportTextFile:
        return vShow.ImportTextFile;
      case cTaskOutput.nType.CompileMedia:
        // When gV.Confirm() returns true, CompileMedia is visible regardless of the show setting.
        if (gV.Confirm()) return true;
        return vShow.CompileMedia;
      case cTaskOutput.nType.ExportSwap:
        // Unlike the other types, export swap visibility also depends on the current action state.
        return vShow.ExportSwap(vAct);
      // This catches None and any value outside the twelve listed kinds, and it reports an
      // unexpected case and hides the entry.
      default:
        gM.UnexpectedCase(); return false;
      } // switch
    } // Visible
    
  } // end class

} // end namespace
