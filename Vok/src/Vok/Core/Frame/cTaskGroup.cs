/*
 * Groups tasks under one heading that is a frame group, an output group or a new-content group;
 * each constructor sets one of the three kinds and marks the other two None. The Add methods
 * create a task owned by this group, append it to the group's list and register it by type in the
 * parent task collection so it can be looked up there later. VisibleTasks counts how many of the
 * group's tasks currently pass their own visibility test.
 */
namespace Vok.Core.Frame {
using System.Collections.Generic;
using Vok.Core.Access;
using Vok.Core.VF;

public class cTaskGroup {
  internal cTasks mParentTasks;
  public enum nTypeFrame { None = -1, Learn = 1, Train = 2, Play = 3, TakeAway = 4 }
  internal cTaskGroup.nTypeFrame meTypeFrame;
  public enum nTypeOutput { None = -1, Print = 1, Export = 2, Import = 3 }
  internal cTaskGroup.nTypeOutput meTypeOutput;
  public enum nTypeNewCont { None = -1, NewCont = 1 }
  internal cTaskGroup.nTypeNewCont meTypeNewCont;
  
  public string msText;
  
  public int miYMin;
  public int miYMax;
  
  public List<cTask> mTasks = new List<cTask>();
  
  internal const int miN_TYPE_FRAME = 4;
  internal const int miN_TYPE_OUTPUT = 3;
  internal const int miN_TYPE_NEW_CONT = 1;
  /// <summary>
  /// Equals the largest of the three counts above (4, 3 and 1).
  /// </summary>
  internal const int miN_TYPE_MAX = 4;

  internal cTaskGroup(cTasks vParentTasks, cTaskGroup.nTypeFrame veTypeFrame, string vsText) {
    mParentTasks = vParentTasks;
    meTypeFrame = veTypeFrame;
    meTypeOutput = nTypeOutput.None;
    meTypeNewCont = nTypeNewCont.None;
    msText = vsText;
    }
    
  internal cTaskGroup(cTasks vParentTasks, cTaskGroup.nTypeOutput veTypeOutput, string vsText) {
    mParentTasks = vParentTasks;
    meTypeFrame = nTypeFrame.None;
    meTypeOutput = veTypeOutput;
    meTypeNewCont = nTypeNewCont.None;
    msText = vsText;
    }
    
  internal cTaskGroup(cTasks vParentTasks, cTaskGroup.nTypeNewCont veTypeNewCont, string vsText) {
    mParentTasks = vParentTasks;
    meTypeFrame = nTypeFrame.None;
    meTypeOutput = nTypeOutput.None;
    meTypeNewCont = veTypeNewCont;
    msText = vsText;
    }
  
  public void ResetPaintPosition() {
    miYMin = -1;
    miYMax = -1;
    }
    
  public void AddTaskFrameTrain(cTaskFrame.nType veType, gM.nTT veTrainType, string vsText, cTaskMenuItem vMenuItem, gM.nLearnMode veLearnMode = gM.nLearnMode.None, gM.nTTVariant veTrainTypeVariant = gM.nTTVariant.None) {
    // A learn mode of None means taking the default learn mode of the train type.
    if (veLearnMode == gM.nLearnMode.None) veLearnMode = gM.DefaultLearnModeOfTrainType(veTrainType);
    cTaskFrame Task = new cTaskFrame(this, veType, veTrainType, veTrainTypeVariant, veLearnMode, vsText, vMenuItem);
    mTasks.Add(Task);
    // Registration by task type happens for every train task, while registration by train type
    // below happens only in Learn and Exam modes.
    mParentTasks.SetTask(veType, Task);
    if ((veLearnMode == gM.nLearnMode.Learn) || (veLearnMode == gM.nLearnMode.Exam)) { // Traz and Play don't change trainwlt state
      mParentTasks.SetTaskOfTrainType(veTrainType, Task);
      } // if ((Task.meLearnMode == gM.nLearnMode.Learn) || (Task.meLearnMode == gM.nLearnMode.Exam))
    } // AddTaskFrameTrain

  public void AddTaskFrameOutput(cTaskFrame.nType veType, string vsText, cTaskMenuItem vMenuItem = null) {
    // Output frame tasks get no train type, variant or learn mode, which sends cTaskFrame.Visible
    // into its output-type switch.
    cTaskFrame Task = new cTaskFrame(this, veType, gM.nTT.None, gM.nTTVariant.None, gM.nLearnMode.None, vsText, vMenuItem);
    mTasks.Add(Task);
    mParentTasks.SetTask(veType, Task);
    } // AddTaskFrameOutput

  internal void AddTaskOutput(cTaskOutput.nType veType, string vsText, cTaskMenuItem vMenuItem = null) {
    cTaskOutput Task = new cTaskOutput(this, veType, vsText, vMenuItem);
    mTasks.Add(Task);
    mParentTasks.SetTask(veType, Task);
    } // AddTaskOutput

  public void AddTaskNewCont(cTaskNewCont.nType veType, string vsText, cTaskMenuItem vMenuItem = null) {
    cTaskNewCont Task = new cTaskNewCont(this, veType, vsText, vMenuItem);
    mTasks.Add(Task);
    mParentTasks.SetTask(veType, Task);
    } // AddTaskNewCont
  
  public int VisibleTasks(cShow vShow, cAct vAct) {
    int jResult = 0;
    foreach (cTask Task in mTasks) {
      if (Task.Visible(vShow, vAct)) jResult++;
      }
    return jResult;
    } // VisibleTasks

  } // end class

} // end namespace
