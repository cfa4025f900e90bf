/*
 * Models entries in a task menu: an abstract task with text, level, expanded state and painted
 * vertical range, and a frame task adding a task type, train type, variant and learn mode. A frame
 * task's indentation level comes from its type, its visibility from the show settings, and its
 * tooltip from the frame type of the group that owns it. Traz sub-tasks are visible only while the
 * Traz task registered in the same task collection is expanded.
 */
namespace Vok.Core.Frame {
using Vok.Core.Access;
using Vok.Core.VF;

public abstract class cTask {
  internal cTaskGroup mParentGroup;
  
  public const int miN_TYPE_MAX = 20;
  
  public cTaskMenuItem mMenuItem;
  public string msText;
  
  public bool mbEnabled;
  internal bool mbExpanded;
  public int miLevel;
  
  public int miYMin;
  /// <summary>
  /// Vertical paint range of the entry; ResetPaintPosition sets both ends to -1.
  /// </summary>
  public int miYMax;

  internal cTask(cTaskGroup vParentGroup, string vsText, int viLevel = 1, cTaskMenuItem vMenuItem = null) {
    mParentGroup = vParentGroup;
    mMenuItem = vMenuItem;
    msText = vsText;
    mbExpanded = false;
    miLevel = viLevel;
    }

  public abstract bool Visible(cShow vShow, cAct vAct);

  public void ResetPaintPosition() {
    miYMin = -1;
    miYMax = -1;
    }
    
  } // end class

/// <summary>
/// Concrete task that starts a training type or an output form; a train type of None marks
/// output-only tasks such as printing.
/// </summary>
public class cTaskFrame : cTask {
  /// <summary>
  /// Values are not in numeric order: Traz and its four sub-types take 16 to 20, while the output
  /// types listed after them take 12 to 15.
  /// </summary>
  public enum nType {
    None = -1,
    View = 1,
    Super = 2,
    Type = 3,
    Train = 4,
    Connect = 5,
    Dictation = 6,
    MChoice = 7,
    Speak = 8,
    Memo = 9,
    Search = 10,
    Cross = 11,
    Traz = 16,
    Traz_Train = 17,
    Traz_Connect = 18,
    Traz_Dictation = 19,
    Traz_MChoice = 20,
    SmartAudio = 12,
    PrintCard = 13,
    PrintList = 14,
    SmartMobile = 15
    }
    
  internal cTaskFrame.nType meType;
  public gM.nTT meTrainType;
  public gM.nTTVariant meTrainTypeVariant;
  internal gM.nLearnMode meLearnMode;
  
  internal const int miN_TYPE = 20;

  internal cTaskFrame(cTaskGroup vParentGroup, cTaskFrame.nType veType, gM.nTT veTrainType, gM.nTTVariant veTrainTypeVariant, gM.nLearnMode veLearnMode, string vsText, cTaskMenuItem vMenuItem = null) : base(vParentGroup, vsText, LevelOfType(veType), vMenuItem) {
    meType = veType;
    meTrainType = veTrainType;
    meTrainTypeVariant = veTrainTypeVariant;
    meLearnMode = veLearnMode;
    }
    
  /// <summary>
  /// Traz sub-types are indented one level deeper; Traz_Connect gets level 2 while Connect gets
  /// level 1.
  /// </summary>
  private static int LevelOfType(nType veType) {
    switch (veType) {
      case cTaskFrame.nType.Traz_Train:
      case cTaskFrame.nType.Traz_Connect:
      case cTaskFrame.nType.Traz_Dictation:
      case cTaskFrame.nType.Traz_MChoice:
        return 2;
      default:
        return 1;
      } // switch
    } // sLevelOfType
    
  public override bool Visible(cShow vShow, cAct vAct) {
    // Without a train type only the output tasks and Traz are expected; any other type is reported
    // as unexpected and treated as hidden.
    if (meTrainType == gM.nTT.None) {
      switch (meType) {
        case cTaskFrame.nType.PrintCard:
          return vShow.PrintCard;
        case cTaskFrame.nType.PrintList:
          return vShow.PrintList;
        case cTaskFrame.nType.SmartAudio:
          return vShow.SmartAudio;
        case cTaskFrame.nType.SmartMobile:
          return vShow.SmartMobile;
        case cTaskFrame.nType.Traz:
          return vShow.Unit_Traz;
        default:
          gM.UnexpectedCase(); return false;
        } // switch
      }
    else {
      if (meLearnMode == gM.nLearnMode.Traz) {
        // Needs Traz shown, the train type shown, and the Traz task found through the owning
        // group's task collection to be expanded.
        return ((vShow.Unit_Traz) && vShow.TrainType(meTrainType) && mParentGroup.mParentTasks.Task(cTaskFrame.nType.Traz).mbExpanded);
        }
      else {
        return vShow.TrainType(meTrainType);
        }
      } // else, if (meTrainType == gM.nTT.None)
    } // Visible
      
  public override string ToString() {
    return msText; 
    }
    
  /// <summary>
  /// Wording follows the owning group's frame type: Learn, Train and Play insert the task text at
  /// ~1 of a resource string, while TakeAway picks a fixed text per output type and returns an
  /// empty string for any other type.
  /// </summary>
  internal string ToolTipText(cUI vUI) {
    switch (mParentGroup.meTypeFrame) {
      case cTaskGroup.nTypeFrame.Learn:
        return gV.Tx(vUI.Res(7498, "V+auswahl mit dem Trainingstyp '~1' lernen"), msText);
      case cTaskGroup.nTypeFrame.Train:
        return gV.Tx(vUI.Res(7499, "V+auswahl mit dem Trainingstyp '~1' üben"), msText);
      case cTaskGroup.nTypeFrame.Play:
        return gV.Tx(vUI.Res(7500, "V+auswahl mit dem Trainingstyp '~1' spielen"), msText);
      case cTaskGroup.nTypeFrame.TakeAway:
        switch (meType) {
          case cTaskFrame.nType.PrintCard:
            return vUI.Res(7501, "V+auswahl als V+kärtchen drucken und mitnehmen");
          case cTaskFrame.nType.PrintList:
            return vUI.Res(7502, "V+auswahl als Liste drucken und mitnehmen");
          case cTaskFrame.nType.SmartAudio:
            return vUI.Res(7503, "V+auswahl als MP3-Hörlektion abspeichern und mitnehmen");
          case cTaskFrame.nType.SmartMobile:
            return vUI.Res(8803, "V+auswahl als Bildfolge für Mobilgeräte abspeichern und mitnehmen");
          default: 
            return "";
          } // switch
      case cTaskGroup.nTypeFrame.None:
        // there are tasks with neither frame type nor output type, e. g. zpTRAZ
        return "";
      default:
        gM.UnexpectedCase(); return "";
      } // switch (Parent.meTypeFrame)
    } // ToolTipText
    
  } // end class
  
} // end namespace
