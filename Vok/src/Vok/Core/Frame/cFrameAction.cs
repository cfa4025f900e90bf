/*
 * Records one pending frame action as a type tag plus the fields that type needs. Each Set method
 * overwrites the tag and its own fields but leaves the other fields as they were, so a reader
 * should check Type before trusting Task, LoadVFFile, LoadLastInd, Branch or MenuStep. Clear
 * resets only the tag to None and leaves the stored values in place.
 */
namespace Vok.Core.Frame {

public class cFrameAction {
  internal enum nType { None = -1, CloseVF, LoadVF, PerformTask, PerformTaskNewCont, CorrectEntry, Navigate }
  
  private cFrameAction.nType meType;
  private cTaskFrame.nType meTask;
  private cTaskNewCont.nType meTaskNewCont;
  private string msContUnitPth;
  private bool mbContUnitIsTutUnit;
  private int mjLoadLastInd;
  private string msLoadVFFile;
  private uFrame.nBranch meBranch;
  private uFrame.nMenuStep meMenuStep;
  
  public void Clear() {
    meType = nType.None;
    }
  
  internal bool IsTypeCorrectEntry { get { return meType == nType.CorrectEntry; } }
  
  internal void SetCloseVF_UNUSED() {
    meType = nType.CloseVF;
    }
    
  internal void SetLoadVF(string vsLoadVFFile) {
    meType = nType.LoadVF;
    msLoadVFFile = vsLoadVFFile;
    // -1 marks that a named file is loaded rather than one picked by index; SetLoadLastVF does the
    // reverse and stores an empty file name with an index.
    mjLoadLastInd = -1;
    }
      
  internal void SetLoadLastVF(int vjLoadLastInd) {
    meType = nType.LoadVF;
    msLoadVFFile = "";
    mjLoadLastInd = vjLoadLastInd;
    }
  
  internal void SetPerformTask(cTaskFrame.nType veTask) {
    meType = nType.PerformTask;
    meTask = veTask;
    }
  
  internal void SetPerformTaskNewCont_UNUSED(cTaskNewCont.nType veTaskNewCont) {
    meType = nType.PerformTaskNewCont;
    meTaskNewCont = veTaskNewCont;
    }
  
  internal void SetCorrectEntry() {
    meType = nType.CorrectEntry;
    }

  /// <summary>
  /// Sets only the content-unit fields and leaves the action type unchanged, so it can accompany
  /// any of the other Set calls.
  /// </summary>
  internal void SetContUnit(string vsContUnitPth, bool vbContUnitIsTutUnit) {
    msContUnitPth = vsContUnitPth;
    mbContUnitIsTutUnit = vbContUnitIsTutUnit;
    }
  
  internal void SetNavigate(uFrame.nBranch veBranch, uFrame.nMenuStep veMenuStep) {
    meType = nType.Navigate;
    meBranch = veBranch;
    meMenuStep = veMenuStep;
    }
  
  internal nType Type { get { return meType; } }
  internal cTaskFrame.nType Task { get { return meTask; } }
  internal cTaskNewCont.nType TaskNewCont_UNUSED { get { return meTaskNewCont; } }
  internal int LoadLastInd { get { return mjLoadLastInd; } }
  internal string LoadVFFile { get { return msLoadVFFile; } }
  internal string ContUnitPth { get { return msContUnitPth; } }
  internal bool ContUnitIsTutUnit { get { return mbContUnitIsTutUnit; } }
  internal uFrame.nBranch Branch { get { return meBranch; } }
  internal uFrame.nMenuStep MenuStep { get { return meMenuStep; } }

  } // end class
  
} // end namespace
