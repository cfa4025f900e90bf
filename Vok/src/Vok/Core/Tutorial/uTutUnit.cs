/*
 * Drives a tutorial-unit screen inside a filter frame. PrepareShow binds the session's act, VF and
 * tutorial, and ActivateForm2 reloads the tutorial results. NextUnit2 computes the next unit and
 * sets the act's filter to it, then MakeSelection2 saves the unit size and updates the status.
 * Proceed2 returns control to the frame and clears that binding, so PrepareShow must run again
 * afterwards. New2 supplies the TOC and box graph controls: the graph is drawn from a private
 * cGraphState copied from the tutorial. Factory methods build show arguments for the related
 * start, end, progress and option forms.
 */
using System;
using System.Drawing;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.Training.Sys;
using Vok.Core.VF;

namespace Vok.Core.Tutorial
{

public class uTutUnit : IuFrameChildChoice
{
  public cTutorial Tutorial { get { return mTutorial; } }
  public bool IsTocCalculating { get { return mToc.IsCalculating; } }
  /// <summary>
  /// A private graph state, refilled by RefreshGraph and hidden by ClearGraphState and HideForm2.
  /// </summary>
  private cGraphState mGraphState = new cGraphState();

  /// <summary>
  /// Passed to mGraphUI.Init as the box count that fills the full width.
  /// </summary>
  private const int miBOX_COUNT_FOR_FULL_WIDTH = 4;

  private cSession mSession;
  private cUI mUI;
  private cShowArgs mShowArgs;
  private cAct mAct;
  private cVF mVF;
  private cTutorial mTutorial;
  private cGraphUI mGraphUI;
  private cTocUI mToc;
  /// <summary>
  /// Counts skips since FormShown2 reset it. At counts 0 and 1 the user must confirm; from count 2
  /// on, skipping needs no confirmation.
  /// </summary>
  private int miSkipWarning;
  /// <summary>
  /// Guards NextUnit2 against re-entry while a unit is being computed.
  /// </summary>
  private bool mbNextUnitBusy;

  public uTutUnit(cSession vSession) {
    mSession = vSession;
    mUI = mSession.mUI;
  }

  public void New2(cTocUI vToc, cGraphUI vGraphUI) {
    mToc = vToc;

    mGraphUI = vGraphUI;
  }

  public void PrepareShow(cShowArgs vArgs) {
    mShowArgs = vArgs;
    mAct = mSession.Act;
    mVF = mAct.mVF;
    // SetTutorial can replace this later, and ActivateForm2 asserts that it still equals the act's
    // tutorial.
    mTutorial = mAct.mTutorial;
  }

  public void UIChanged2() {
    mUI = mSession.mUI;
  }

  public void FormShown2() {
    miSkipWarning = 0;
  }

  public void SetTutorial(cAct vActWithChangedTutorial) {
    mTutorial = vActWithChangedTutorial.mTutorial;
  }

  public bool ActivateForm2(bool vbNextUnit) {
    gM.AssertTrue(mTutorial == mAct.mTutorial);
    // A negative load result shows an error, switches the act to the Filter selection form, and
    // returns false without showing the tutorial picture.
    if (mAct.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI) < 0) {
      mUI.MsgBoxWithProgramTitle(mUI.Res(3818, "Fehler{{error}} beim Laden des Tutoriums!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
      mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
      return false;
    }
    mShowArgs.muFrame.ShowTutPic(mTutorial);
    return true;
  }

  public void ShowTutRemark() {
    if (mSession.mWinOpt.mTutUnitOpt.mbShowRemarksAutomatically) {
      // The remark is shown automatically only when its last recorded session is older than the
      // session at login. The options are saved in every case.
      if (mAct.mOpt.miSessionOfLastTutRemark < mSession.mUser.miSessionAtLogin)
        mShowArgs.muFrame.ShowTutRemark();
    }
    mAct.SaveVFOpt(mUI, true);
  }

  public string NextUnitTitleDefault
  {
    get
    {
      if (!mSession.mShow.TutUnit_UnitNumber)
        return "";
      return mUI.Res(3817, "Tutoriums-Lektion");
    }
  }

  public string NextUnitTitle
  {
    get
    {
      // Three cases: unit number shown gives the resource title; unit number hidden with an act
      // gives "folder - file"; unit number hidden with no act gives "".
      if (mSession.mShow.TutUnit_UnitNumber || mAct == null)
        return NextUnitTitleDefault;
      return gV.Tx(mUI.Res(8421, "~1 - ~2"), new string[] { mAct.msFolder, mAct.FileWithoutSuffix(true) });
    }
  }

  public void Proceed2(cFrame.nProceed veProceed) {
    // The frame receives mAct before the fields are cleared.
    mShowArgs.muFrame.ReturnFromChoice(veProceed, mAct);
    mShowArgs = null;
    mAct = null;
    mVF = null;
    mTutorial = null;
  }

  public cSelection CmdChangeTut() {
    mAct.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);
    // Results are reloaded first, so the selection and both counts reflect the stored tutorial.
    cSelection sel = mAct.CreateSelectionFromTutResults();
    mAct.mOpt.miFiltered = sel.Count;
    mSession.mStatus.miSelected = sel.Count;
    return sel;
  }

  public bool GiveUp2() {
    if (!cTutorial.ConfirmTutEnd(mUI))
      return false;
    // Results are reloaded only after the user confirms; declining returns false and changes
    // nothing.
    mAct.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);
    return true;
  }

  public bool CmdSkip() {
    if (miSkipWarning < 2 && !cTutorial.ConfirmSkipUnit(mUI))
      return false;
    miSkipWarning++;
    mTutorial.SkipUnit(mVF, mAct.mFilterSorts);
    mSession.SaveVFOptAndTutorial(mUI, true);
    return true;
  }

  public bool MakeSelection2(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty, int viUnitSize, int viUnitSizeMax, string vsNextUnitTitle) {
    // Callers must pass false.
    gM.AssertFalse(vbSelectAllIfEmpty);
    gM.OS.CursorSetHourglass();
    // The size is stored only for non-Leitner models and only below the maximum. For example, with
    // a maximum of 50, a size of 20 is kept and a size of 50 is not.
    if (mTutorial.Model != cTutorial.nModel.Leitner)
      if (viUnitSize < viUnitSizeMax)
        mTutorial.UsersUnitSize = viUnitSize;
    mSession.SaveVFOptAndTutorial(mUI, false);
    mSession.mStatus.miSelected = mTutorial.UnitSelCount;
    mSession.mStatus.msTopic = vsNextUnitTitle;
    mSession.ShowStatus();
    // True when the unit has at least one selected entry.
    return (mTutorial.UnitSelCount > 0);
  }

  public void PreOutputFrame2(cSelection vSelection, string vsNextUnitTitle) {
    vSelection.GetFromFilter(mVF, mAct);
    vSelection.msCaption = vsNextUnitTitle;
  }

  public cTutorial.cNextUnitResult NextUnit2(bool vbTutorialJustLoaded, bool vbFromActivated, cTutUnitArgs vArgs) {
    // A re-entrant call returns null, so callers must handle null as well as an empty result.
    if (mbNextUnitBusy)
      return null;
    mbNextUnitBusy = true;
    // The reload is skipped when the caller has just loaded the tutorial.
    if (!vbTutorialJustLoaded)
      mAct.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);
    if (mTutorial.AdvanceTutPos())
      mSession.SaveVFOptAndTutorial(mUI, false);
    // The supplied new-vocabulary count passed to NextUnit is always 0 here.
    int iSuppliedNewVocCount = 0;
    cTutorial.cNextUnitResult res = null;
    // Leitner takes separate counts of new and repeated entries; other models take a single unit
    // size.
    if (mTutorial.Model == cTutorial.nModel.Leitner)
      res = mTutorial.NextUnit(mSession, vArgs.miLeitnerNewVocs, vArgs.miLeitnerRepeatVocs, iSuppliedNewVocCount);
    else
      res = mTutorial.NextUnit(mSession, vArgs.miNonLeitnerUnitSize, iSuppliedNewVocCount);
    // Only a non-empty unit moves the act's filter and updates the counts in the options and
    // status.
    if (!res.IsEmpty) {
      mAct.mOpt.miFiltered = mTutorial.SetFilterToUnit(mAct.mFilterSorts);
      mSession.mStatus.miSelected = mAct.mOpt.miFiltered;
      mSession.ShowStatus();
    }
    gM.OS.CursorSetDefault();
    mbNextUnitBusy = false;
    return res;
  }

  public void CreateToc() {
    const int miX0 = 0;
    const int miX1 = 100;
    const int miYTop = 0;
    const int miYBottomMax = 9999;
    // Grouping by supply and box applies only when that option is on. The TOC preselects nothing,
    // with all chapters open.
    cToc.nGroupByTut eGroupByTut = mSession.mWinOpt.mTutUnitOpt.mbGroupByTutBox ? cToc.nGroupByTut.SupplyAndBox : cToc.nGroupByTut.None;
    mToc.Init(mSession, mSession.mTocStyles, mSession.mWinOpt.mFilterOpt.mbStatsLeft, false, false);
    string sStatusRight = mUI.Res(4283, "Für die Tutoriumslektion ausgewählt:");
    mToc.Create(mSession, miX0, miX1, miYTop, miYBottomMax, miYTop, 999, true, mSession.mWinOpt.mFilterOpt.mbShowId, mVF, mAct, mSession.mUser.mTrainResults, mSession.mWinOpt.mFilterOpt, eGroupByTut, mSession.mWinOpt.mTutUnitOpt.mbGroupByChapters, cToc.nPreSelect.AllOpenNoneSelected, sStatusRight, false, null);
    // Chapters are opened according to the stored option before positions are calculated.
    mToc.OpenChaps(mSession.mWinOpt.mTutUnitOpt.miTocOpen);
    mToc.CalcDirPos();
    mToc.MoveVscTocToTop();
  }

  public void ShowToc() {
    // Refreshes only when DisplayToc is true, but always marks the TOC as made and visible.
    if (DisplayToc)
      mToc.RefreshVscToc();
    mToc.IsMade = true;
    mToc.Visible = true;
  }

  /// <summary>
  /// Returns false when there is no TOC control or when display is switched off.
  /// </summary>
  public bool PicToc_Layout() {
    if (mToc == null)
      return false;
    if (!DisplayToc)
      return false;
    mToc.RefreshVscToc();
    return true;
  }

  public void PicToc_MouseDown(int viX, int viY) {
    if (mToc.IsMade)
      mToc.MouseDown(viX, viY, mAct.mFilterSorts);
  }

  public bool MayFocusVscToc
  {
    get
    {
      return mShowArgs.muFrame.ContainsFocus;
    }
  }

  public void ClearGraphState() {
    mGraphState.Visible = false;
    mGraphUI.PicInvalidate();
  }

  public void RestoreTutorial() {
    try
    {
      // Reloads and saves. Exceptions go to ErrorMsgDev and are not rethrown.
      mAct.LoadTutResultsAndTutorial(mSession.mWinOpt, mUI);
      mSession.SaveVFOptAndTutorial(mUI, false);
    }
    catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }
  }

  public void PicToc_Paint(Graphics g) {
    if (mToc.IsMade)
      mToc.Show(g, mVF, mSession.mUser.mTrainResults, mAct.mFilterSorts);
  }

  public void PicStatus_Paint(Graphics g, Size vsizClient) {
    mTutorial.StatusPaint(mSession.mColors, g, vsizClient);
  }

  public uTutProgress.cShowArgs WTutProgressShowArgs() {
    return new uTutProgress.cShowArgs(mTutorial);
  }

  public void TutEnd2() {
    // Ends the tutorial, then returns the act to the Filter selection form.
    mSession.KillTutorial();
    mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Filter;
  }

  public void ColorsChanged2() {
    RefreshGraph(true);
  }

  public void RefreshGraph(bool vbRefreshGraphUI = false) {
    // The graph stays hidden when the tutorial has no graph state.
    mGraphState.Visible = false;
    if (mTutorial.GraphState == null)
      return;
    // The graph UI is reinitialised when forced, when its box count no longer matches, or when the
    // client size has changed.
    if (vbRefreshGraphUI || !mGraphUI.Matches(mTutorial.TutSys.miNBox) || mGraphUI.HasClientSizeChanged)
      mGraphUI.Init(mSession, gM.nSysType.Tut, mTutorial.TutSys.miNBox, true, true, miBOX_COUNT_FOR_FULL_WIDTH, true);
    mGraphState.CopyVocCount(mTutorial.GraphState, mTutorial.TutSys);
    // After copying the counts, marked entries are moved from supply into box 1 before display.
    mGraphState.MoveMarkedVocsFromSupplyToBox1();
    mGraphState.NoHighlight();
    mGraphState.Visible = true;
    mGraphUI.PicInvalidate();
    mGraphUI.PicToolTip = mTutorial.TutSys.TutSysToolTip(mUI, mGraphUI);
  }

  public void PicBox_Layout() {
    // On layout, the graph refreshes without a forced reinitialisation.
    if (mGraphUI != null)
      RefreshGraph();
  }

  public void PicBox_Paint(Graphics g) {
    if (mGraphUI != null && mGraphState != null && mTutorial != null)
      mGraphUI.Paint(mSession, g, mGraphState, mTutorial.TutSys);
  }

  public bool DisplayToc
  {
    get
    {
      // Both the show flag and the user option must be true.
      return (mSession.mShow.TutUnit_Toc && mSession.mWinOpt.mTutUnitOpt.mbShowToc);
    }
  }

  public void HideForm2() {
    mGraphState.Visible = false;
  }

  public string Title
  {
    get
    {
      return mUI.Res(7127, "Tutor");
    }
  }

  public uTutStart.cShowArgs WTutStartShowArgs(cSelection vSelection) {
    // false marks an existing tutorial, and the current model is passed as the old one.
    return new uTutStart.cShowArgs(mSession.Act, false, vSelection, mTutorial.Model);
  }

  public uTutStartSimple.cShowArgs WTutStartSimpleShowArgs(cSelection vSelection) {
    return new uTutStartSimple.cShowArgs(false, vSelection, mTutorial.Model);
  }

  public uTutEnd.cShowArgs WTutEndShowArgs() {
    return new uTutEnd.cShowArgs(mAct);
  }

  public uTutUnitOpt.cShowArgs WTutUnitOptShowArgs() {
    return new uTutUnitOpt.cShowArgs();
  }



  public class cShowArgs : cShowArgsFrameChildFilter
  {
    /// <summary>
    /// Set only when the frame builds the arguments.
    /// </summary>
    public bool NextUnit { get; private set; }

    internal cShowArgs(IuFilterFrame vuFrame, bool vbNextUnit)
    : base(vuFrame)
    {
      NextUnit = vbNextUnit;
    }
  }
}
}
