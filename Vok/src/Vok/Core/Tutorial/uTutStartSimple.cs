/*
 * Links a simple start-tutorial form to a cTutStartSimple helper and to a table of contents (TOC)
 * control. New2 attaches the TOC control, and PrepareShow must run before the other members,
 * because it sets the act, the VF, a private selection and the helper. The form then calls
 * CreateToc followed by ShowToc. TocShowCount2 applies the TOC to that private selection, and
 * Estimate2, RefreshPlan2 and OK2 read the same selection. OK2 or Cancel2 sets Result, and EndShow
 * drops the show arguments and the helper, so IsInitialized turns false again.
 */
using System;
using System.Drawing;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.VF;

namespace Vok.Core.Tutorial
{

public class uTutStartSimple {
  private cSession mSession;
  private cUI mUI;
  private cShowArgs mShowArgs;
  private cAct mAct;
  private cVF mVF;
  private cSelection mSelection;
  private cTutStartSimple mTutStartSimple;
  private cTocUI mToc;

  public bool IsInitialized
  {
    get
    {
      // True only between PrepareShow and EndShow.
      return mTutStartSimple != null;
    }
  }

  public bool IsNewTutorial
  {
    get
    {
      // Reads mShowArgs directly, so it throws a NullReferenceException before PrepareShow or
      // after EndShow.
      return mShowArgs.IsNewTut;
    }
  }

  public bool IsSelectionEmpty
  {
    get
    {
      return (mSelection.Count == 0);
    }
  }

  public cTutorial TutorialTemp
  {
    get
    {
      if (mTutStartSimple != null)
        return mTutStartSimple.TutorialTemp;
      return null;
    }
  }

  public nResult Result
  {
    get
    {
      return meResult;
    }
  }

  public uTutStartSimple(cSession vSession) {
    mSession = vSession;
    mUI = mSession.mUI;
  }

  public void New2(cTocUI vToc) {
    mToc = vToc;
    mToc.Clear();
  }

  public void PrepareShow(cShowArgs vArgs) {
    mShowArgs = vArgs;
    mAct = mSession.Act;
    mVF = mAct.mVF;
    mSelection = new cSelection();
    // A new cSelection is filled from the caller's selection. TocShowCount2, Estimate2,
    // RefreshPlan2 and OK2 all use this instance, not vArgs.Selection.
    mSelection.CopyFrom(vArgs.Selection);
    // A new helper is made for each show, using the new-tutorial flag and the previous model.
    mTutStartSimple = new cTutStartSimple(mSession, vArgs.IsNewTut, vArgs.OldModel, mUI);
    mToc.IsCalculating = false;
    mToc.AllowMouseMoveMultiSelect = false;
    // The TOC is cleared again here, as in New2, so each show starts from an empty TOC.
    mToc.Clear();
  }

  public string Title
  {
    get
    {
      // Needs PrepareShow to have set mAct. The folder and the file name without suffix fill the
      // "~1 - ~2" pattern.
      return gV.Tx(cUI.NoRes("~1 - ~2"), new string[] { mAct.msFolder, mAct.FileWithoutSuffix(true) });
    }
  }

  public void EndShow()
  {
    mShowArgs = null;
    // OK2, RefreshPlan2 and TxtEndDate_TextChanged check for this null and return early.
    mTutStartSimple = null;
  }

  public void Cancel2()
  {
    try
    {
      // Cancelling a new tutorial switches the tutorial flag off and saves the options. For an
      // existing tutorial, the selection form is set back to Tut.
      if (mShowArgs.IsNewTut)
      {
        mAct.mOpt.mbTutActive = false; mAct.SaveVFOpt(mUI, true);
      }
      else
        mAct.mOpt.SelectionForm = cVFUserOpt.nSelectionForm.Tut;
    }
    catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }
    finally
    {
      // The finally block sets Result to Cancel even when saving the options throws. That error
      // only goes to ErrorMsgDev.
      meResult = nResult.Cancel;
    }
  }

  public nOkResult OK2(cTutorial.nModel veModel, cTutStartSimple.SettingsToTutorial vdelSettingsToTutorial) {
    // Ignore when there is no helper, that is, before PrepareShow or after EndShow.
    if (mTutStartSimple == null)
      return nOkResult.Ignore;
    try
    {
      gM.OS.CursorSetHourglass();
      // When creation returns false, the method returns Ignore and meResult stays unchanged.
      if (!mTutStartSimple.CreateTutorialInAct(veModel, mSelection, vdelSettingsToTutorial))
        return nOkResult.Ignore;
      meResult = nResult.OK;
      return nOkResult.OK;
    }
    catch (Exception e)
    {
      // The catch path puts the default cursor back before it shows the error message.
      gM.OS.CursorSetDefault();
      gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, e, "", mUI.Res(8411, "Fehler{{error}} beim Erstellen des Tutoriums"));
      return nOkResult.Error;
    }
  }

  public bool TxtEndDate_TextChanged(string vsText, DateTime vtEndDateMin, DateTime vtEndDateMax) {
    // Returns false without parsing when there is no helper or no temporary tutorial.
    if (mTutStartSimple == null || mTutStartSimple.TutorialTemp == null)
      return false;
    try
    {
      if (!gV.IsDate(vsText))
        return false;
      DateTime tEnd = gV.CultDtm(vsText);
      // Both bounds are inclusive: a date equal to vtEndDateMax is accepted, and one day later is
      // rejected.
      if (tEnd < vtEndDateMin || tEnd > vtEndDateMax)
        return false;
      mTutStartSimple.SetEndDate(tEnd);
      return true;
    }
    catch
    {
      // Any exception from parsing or from SetEndDate gives false, just like invalid text.
      return false;
    }
  }

  /// <summary>
  /// Unlike TextChanged, there is no range check here, and non-date text returns true with nothing
  /// changed. Only an exception shows the date hint and returns false.
  /// </summary>
  public bool TxtEndDate_Validating(string vsText) {
    try
    {
      if (gV.IsDate(vsText))
        mTutStartSimple.SetEndDate(gV.CultDtm(vsText));
      return true;
    }
    catch
    {
      cHelp.ShowDateErrorHint(mUI);
      return false;
    }
  }

  public cEstimateResult Estimate2(cTutorial.nModel veModel, int viVocsPerDay, int viNewVocsPerDayMin, int viNewVocsPerDayMax) {
    return mTutStartSimple.Estimate3(veModel, mSelection, viVocsPerDay, viNewVocsPerDayMin, viNewVocsPerDayMax);
  }

  public void CreateToc() {
    const int miX0 = 0;
    const int miX1 = 100;
    const int miYTop = 0;
    const int miYBottomMax = 9999;
    // A new tutorial's TOC is not grouped by tutorial. An existing tutorial's TOC uses InOrOut
    // grouping and preselects CurTutSelection.
    cToc.nGroupByTut eGroupByTut = mShowArgs.IsNewTut ? cToc.nGroupByTut.None  : cToc.nGroupByTut.InOrOut;
    mToc.Init(mSession, mSession.mTocStyles, mSession.mWinOpt.mFilterOpt.mbStatsLeft, mSession.mWinOpt.mFilterOpt.mbChapUnderline, false);
    mToc.Create(mSession, miX0, miX1, miYTop, miYBottomMax, miYTop, 999, false, mSession.mWinOpt.mFilterOpt.mbShowId, mVF, mAct, mSession.mUser.mTrainResults, mSession.mWinOpt.mFilterOpt, eGroupByTut, true, cToc.nPreSelect.CurTutSelection, "", false, null);
    // Positions are calculated before scrolling to the top.
    mToc.CalcDirPos();
    mToc.MoveVscTocToTop();
  }

  public void ShowToc() {
    mToc.RefreshVscToc();
    mToc.InvalidateCount();
    // IsMade gates painting, clicks, layout refresh and counting.
    mToc.IsMade = true;
    mToc.Visible = true;
  }

  public void PicToc_Layout() {
    if (mToc != null && mToc.IsMade) {
      mToc.Visible = true;
      mToc.RefreshVscToc();
    }
  }

  public bool PicToc_MouseDown(int viX, int viY) {
    // Returns false when the TOC has no chapters. Otherwise it returns true, even if the TOC is
    // not yet made and the click is ignored.
    if (!mToc.HasChaps)
      return false;
    if (mToc.IsMade)
      mToc.MouseDown(viX, viY, mAct.mFilterSorts);
    return true;
  }

  public bool PicToc_Paint(Graphics g) {
    if (!mToc.IsMade)
      return false;
    mToc.Show(g, mVF, mSession.mUser.mTrainResults, mAct.mFilterSorts);
    return true;
  }

  public void VscToc_ValueChanged() {
    // Scroll changes are ignored while the TOC is calculating.
    if (!mToc.IsCalculating) {
      mToc.ClearMouseOverTocItem();
      mToc.Visible = true;
    }
  }

  public void CmdSelNothing() {
    mToc.SelectAll(false);
    mToc.Visible = true;
  }

  public void CmdSelAll() {
    mToc.SelectAll(true);
    mToc.Visible = true;
  }

  /// <summary>
  /// Returns -1 for "no new count" in two cases: the TOC is not made yet (the count is invalidated
  /// for later), or no refresh is needed. Otherwise it returns the number of selected entries.
  /// </summary>
  public int TocShowCount2(bool vbEnforceShow) {
    if (!mToc.IsMade) {
      mToc.InvalidateCount();
      return -1;
    }
    if (!mToc.NeedsRefreshCount(vbEnforceShow))
      return -1;
    // Apply receives the show's private selection, which is the same instance that Estimate2,
    // RefreshPlan2 and OK2 later use.
    mToc.Apply(mVF, mSelection, false);
    return mToc.SelectedVEntryCount;
  }

  public bool RefreshPlan2(cTutorial.nModel veModel) {
    if (mTutStartSimple == null)
      return false;
    mTutStartSimple.RefreshPlan(veModel, mSelection);
    return true;
  }

  public void HideForm2() {
    // Before hiding, the act's filter count is stored in miFiltered.
    if (mAct != null && mAct.mOpt != null)
      mAct.mOpt.miFiltered = cFilterSort.FilterCount(mAct.mFilterSorts);
    mToc.Visible = false;
  }

  /// <summary>
  /// Until OK2 or Cancel2 sets it, this holds OK, because OK is the enum's zero value.
  /// </summary>
  private nResult meResult;
  public enum nResult
  {
    OK,
    Cancel
  }

  /// <summary>
  /// Ignore means nothing was created, because there is no helper or creation returned false. Error
  /// means an exception was reported.
  /// </summary>
  public enum nOkResult
  {
    Ignore,
    OK,
    Error
  }



  /// <summary>
  /// Only code in this assembly can build it, and its properties are read-only from outside.
  /// </summary>
  public class cShowArgs
  {
    public bool IsNewTut { get; private set; }
    internal cSelection Selection { get; private set; }
    public cTutorial.nModel OldModel { get; private set; }

    internal cShowArgs(bool vbNewTut, cSelection vSelection, cTutorial.nModel veModelOld)
    {
      IsNewTut = vbNewTut;
      Selection = vSelection;
      OldModel = veModelOld;
    }
  }
}
}
