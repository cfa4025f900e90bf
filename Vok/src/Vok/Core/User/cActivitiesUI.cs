/*
 * Abstract list of UI wrappers for a user's activities. A subclass supplies CreateActivityUI,
 * Refresh and panel focus. FromUser builds the list and sorts it. At most one entry is open at a
 * time, held in mCurActivity. Opening or closing an entry sets the IsOpen flags, calls the
 * selection delegate with the new and the previous entry, and then calls Refresh. Sort state and
 * each entry's mjSortPos persist between sorts, so one sort affects the next.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Vok.Core.User {
  public abstract class cActivitiesUI {
    /// <summary>
    /// The current entry is null when all activities have been closed.
    /// </summary>
    public delegate void SelectedActivityChanged(cActivityUI vCurActivity, cActivityUI vLastActivity);

    public enum nColumn {
      None = -1,
      Mark,
      Folder,
      Date,
      FileAndTopic,
      Type,
      TrainType,
      Progress
    }
    /// <summary>
    /// Equals the number of nColumn members from Mark to Progress, which excludes None.
    /// </summary>
    public const int miCOLUMN_COUNT = 7;
    public enum nMove {
      First,
      Previous,
      Next,
      Last
    }

    /// <summary>
    /// May be null, so every call site checks it first.
    /// </summary>
    internal SelectedActivityChanged mdelSelectedActivityChanged;
    private List<cActivityUI> mActivities = new List<cActivityUI>();
    protected cActivityUI mCurActivity;
    protected DateTime mtLastRefreshed = DateTime.Now;
    protected cUI mUI;

    /// <summary>
    /// Clear resets this to None and mbAscending to false, and Sort then records the column and
    /// direction it last applied.
    /// </summary>
    protected nColumn meSort;
    protected bool mbAscending;

    protected abstract cActivityUI CreateActivityUI(cActivity vActivity);

    protected cActivitiesUI(SelectedActivityChanged vdelActivityChanged) {
      mdelSelectedActivityChanged = vdelActivityChanged;
    }
    internal void Init(cUI vUI) {
      mUI = vUI;
    }
    protected bool IsInitialized { get { return mUI != null; } }

    /// <summary>
    /// Returns null for an index out of range instead of throwing.
    /// </summary>
    protected cActivityUI this[int vjActivity] {
      get { return (vjActivity < 0 || vjActivity >= mActivities.Count) ? null : mActivities[vjActivity]; }
    }

    protected internal void Clear() { mActivities.Clear(); mCurActivity = null; meSort = nColumn.None; mbAscending = false; }

    protected int IndexOf(cActivityUI vActivity) { return mActivities.IndexOf(vActivity); }

    /// <summary>
    /// Works in two passes. The first pass wraps every activity except tutorial units and maps each
    /// tutorial's group to its wrapper. When a group repeats, the first tutorial keeps it. The
    /// second pass attaches each tutorial unit to the tutorial with the same group. Tutorial units
    /// with no such tutorial get no row. The list ends sorted by date, descending.
    /// </summary>
    internal void FromUser(cUser vUser) {
      Clear();
      cActivity[] actList = vUser.Activities.ToArray();
      Dictionary<string, cActivityUI> dTutTopic = new Dictionary<string, cActivityUI>();
      foreach (cActivity act in actList) {
        if (act.IsTutUnit) { continue; }
        cActivityUI actui = CreateActivityUI(act);
        mActivities.Add(actui);
        if (act.IsTutorial) {
          if (!dTutTopic.ContainsKey(act.Group)) { dTutTopic.Add(act.Group, actui); }
          else { gM.UnexpectedCase(""); }
        }
      }
      foreach (cActivity act in actList) {
        if (!act.IsTutUnit) { continue; }
        if (dTutTopic.ContainsKey(act.Group)) { dTutTopic[act.Group].mTutUnitActivity = (cActivityUnit)act; }
      } 
      Sort(nColumn.Date, gV.nTriState.False);
    }

    /// <summary>
    /// Opens the entry whose file path equals the given act's, or else the first entry. Only an
    /// empty list gets a bare Refresh, because OpenActivity refreshes by itself.
    /// </summary>
    internal void OpenDefaultActivityAndRefresh(cUser vUser, Vok.Core.VF.cAct vSelectAct = null) { 
      if (vSelectAct != null) { 
        foreach (cActivityUI actui in mActivities) { 
          if (vSelectAct.IsSamePthAs(actui.mActivity.VFPth(vUser))) { OpenActivity(actui);  return; } }
      }
      if (Count > 0) { OpenActivity(mActivities[0]); }
      else { Refresh(); }
    }


    public int Count { get { return mActivities.Count; } }
    protected abstract internal void Refresh(int vjShowActivity = -1);
    protected internal abstract void FocusPnlActivities();

    /// <summary>
    /// True when no neighbouring pair compares greater. Lists of zero or one entry count as sorted.
    /// </summary>
    private bool IsSorted(cActivityComparer vComparer) {
      if (Count <= 1) { return true; }
      for (int j=0; j+1 < Count; j++) {
        if (vComparer.Compare(mActivities[j], mActivities[j+1]) > 0) { return false; }
      }
      return true;
    }

    /// <summary>
    /// Compares by the chosen column and breaks ties with mjSortPos, the position from the previous
    /// sort, so entries that tie keep their previous order. The whole result, tie-break included,
    /// is negated for descending.
    /// </summary>
    private class cActivityComparer : IComparer<cActivityUI> {
      private nColumn meSort;
      private bool mbAscending;
      private cUI mUI;

      internal cActivityComparer(nColumn veSort, bool vbAscending, cUI vUI) {
        meSort = veSort;
        mbAscending = vbAscending;
        mUI = vUI;
      }
      public int Compare(cActivityUI x, cActivityUI y) {
        int i = 0;
        switch (meSort) {
          case nColumn.Folder: i = string.Compare(x.Folder, y.Folder, StringComparison.InvariantCultureIgnoreCase); break;
          case nColumn.Date:
            // Priority is compared before SortDate, so a higher priority value wins over any date.
            i = gV.NumComp((int)x.Priority, (int)y.Priority);
            if (i == 0) { i = DateTime.Compare(x.SortDate, y.SortDate); }
            break;
          case nColumn.FileAndTopic:
            i = string.Compare(x.FileCaption, y.FileCaption, StringComparison.InvariantCultureIgnoreCase);
            if (i == 0) { i = string.Compare(x.Topic, y.Topic, StringComparison.InvariantCultureIgnoreCase); }
            break;
          case nColumn.Type: i = gV.NumComp((int)x.Type, (int)y.Type); break;
          case nColumn.TrainType:
            i = gV.NumComp((int)x.Type, (int)y.Type);
            // Only units get a text comparison. Tutorials and edits of the same type tie here and
            // fall to mjSortPos.
            if (i == 0 && x.Type == cActivity.nType.Unit) { i = string.Compare(x.Text(nColumn.TrainType, mUI), y.Text(nColumn.TrainType, mUI), StringComparison.InvariantCultureIgnoreCase); }
            break;
          case nColumn.Progress: i = gV.NumComp(x.Progress_100, y.Progress_100); break;
          default: gM.UnexpectedCase(""); break;
        }
        if (i == 0) { i = gV.NumComp(x.mjSortPos, y.mjSortPos); }
        return (mbAscending ? i : -i);
      }
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, the direction is ascending when True is passed, or
    /// when UseDefault is passed and the list is not already ascending. With UseDefault, sorting an
    /// already ascending column again turns it descending. Lists of zero or one entry return before
    /// meSort is updated.
    /// </summary>
    protected void Sort(nColumn veSort, gV.nTriState veAscending = gV.nTriState.UseDefault) {
      if (Count <= 1) { return; }
      bool bSorted = IsSorted(new cActivityComparer(veSort, true, mUI));
      bool b = veAscending == gV.nTriState.True || veAscending == gV.nTriState.UseDefault && !bSorted;
      mActivities.Sort(new cActivityComparer(veSort, b, mUI));
      meSort = veSort;
      mbAscending = b;
      int jSortPos = 0;
      // Positions are renumbered from 0 so the next sort breaks its ties on this order.
      foreach (cActivityUI actui in mActivities) { actui.mjSortPos = jSortPos; jSortPos += 1; }
    }

    protected void OpenOrCloseActivity(cActivityUI vActivity) {
      // Choosing the entry that is already open closes it, so the same action toggles it.
      if (vActivity == mCurActivity) { CloseAllActivities(); } else { OpenActivity(vActivity); }
    }
    protected internal void CloseAllActivities() {
      cActivityUI cui = mCurActivity;
      // Cleared before the delegate runs, so the delegate sees no current entry, while the
      // previous one is passed to it.
      mCurActivity = null;
      foreach (cActivityUI actui in mActivities) { actui.IsOpen = false; }
      if (mdelSelectedActivityChanged != null) { mdelSelectedActivityChanged(null, cui); }
      Refresh();
    }
    /// <summary>
    /// With nothing open, Previous becomes Last and Next becomes First. Moves past either end do
    /// nothing and do not wrap: with 3 entries and the third open, Next gives index 3 and returns.
    /// Landing on the current entry also does nothing.
    /// </summary>
    public void MoveToActivity(nMove veMove) {
      if (Count == 0) { return; }
      int j = mCurActivity == null ? -1 : IndexOf(mCurActivity);
      if (mCurActivity == null) {
        if (veMove == nMove.Previous) { veMove = nMove.Last; }
        else if (veMove == nMove.Next) { veMove = nMove.First; }
      }
      switch (veMove) {
        case nMove.First: j = 0; break;
        case nMove.Previous: j--; break;
        case nMove.Next: j++; break;
        case nMove.Last: j = Count - 1; break;
      }
      if (j < 0 || j >= Count) { return; }
      cActivityUI actui = mActivities[j];
      if (actui == mCurActivity) { return; }
      OpenActivity(actui);
    }
    protected void OpenActivity(cActivityUI vActivity, bool vbRefresh = true) {
      cActivityUI cuiLast = mCurActivity;
      mCurActivity = vActivity;
      for (int j=0; j<Count; j++) { 
        mActivities[j].IsOpen = mActivities[j] == vActivity; }
      if (mdelSelectedActivityChanged != null) { 
        mdelSelectedActivityChanged(vActivity, cuiLast); }
      // The index lets the subclass bring the opened entry into view.
      if (vbRefresh) { Refresh(IndexOf(vActivity)); }
    }
    /// <summary>
    /// Headers are fixed literals and are not looked up through vUI.Res as TypeCaption does.
    /// </summary>
    protected string ColumnHeaderText(nColumn veColumn) {
      switch (veColumn) {
        case nColumn.Mark: return "";
        case nColumn.Folder: return "Sprache";
        case nColumn.Date: return "Datum";
        case nColumn.FileAndTopic: return "Wortschatz";
        case nColumn.Type: return "Modus";
        case nColumn.TrainType: return "Form";
        case nColumn.Progress: return "Trainiert";
        default:
          gM.UnexpectedCase(""); return "";
      }
    }
    internal DateTime LastRefreshed { get { return mtLastRefreshed; } }
    /// <summary>
    /// Clears the current entry when it is the one removed, but neither notifies the delegate nor
    /// refreshes.
    /// </summary>
    internal bool Remove(cActivityUI vActivity) {
      if (mCurActivity == vActivity) { mCurActivity = null; }
      return mActivities.Remove(vActivity);
    }
    internal cActivityUI CurActivity { get { return mCurActivity; } }
  }
}
