/*
 * Holds task progress for a Memo, Search or Cross training unit and formats it as a localized line
 * with an optional prefix. Init copies the train type and counts from the unit, and Clear resets
 * them and calls PicInvalidate, which a derived class supplies. A train type of None means not
 * initialized, and in that case the progress text is empty.
 */
using Vok.Core.Training;

namespace Vok.Core.User
{
  public abstract class cUnitProgressUI
  {
    //*** externe sollen keinen Zugriff erhalten: 2013-05

    private gM.nTT meTrainType;
    private int miTaskCount;
    private int miTasksCompletedCount;
    private cUI mUI;
    private string msProgressInfoPrefix;
      

    protected internal abstract void PicInvalidate();


    internal void Clear()
    {
      meTrainType = gM.nTT.None;
      miTaskCount = 0;
      miTasksCompletedCount = 0;
      mUI = null;
      // Only Clear triggers a redraw here; Init does not call PicInvalidate.
      PicInvalidate();
    }
      

    internal void Init(cUnitOpt vUnitOpt, cUI vUI, string vsProgressInfoPrefix = "")
    {
      mUI = vUI;
      meTrainType = vUnitOpt.meTrainType;
      msProgressInfoPrefix = vsProgressInfoPrefix;
      // The unit is cast to the class matching its train type. Any other type reports an
      // unexpected case and leaves the counts as they were.
      switch (meTrainType)
      {
        case gM.nTT.Memo:
          Training.Memo.cUnitMemo lMemo = (Training.Memo.cUnitMemo) vUnitOpt;
          miTaskCount = lMemo.TaskCount;
          miTasksCompletedCount = lMemo.TasksCompletedCount;
          return;
        case gM.nTT.Search:
        case gM.nTT.Cross:
          Training.Puzzle.cUnitCross lCross = (Training.Puzzle.cUnitCross) vUnitOpt;
          miTaskCount = lCross.TaskCount;
          miTasksCompletedCount = lCross.TasksCompletedCount;
          return;
        default: gM.UnexpectedCase(""); return;
      }
    }


    protected internal bool IsInitialized { get { return meTrainType != gM.nTT.None; } }

    protected internal gM.nTT TrainType { get { return meTrainType; } }

    protected internal int TaskCount { get { return miTaskCount; } }

    protected internal int TasksCompletedCount { get { return miTasksCompletedCount; } }

    protected internal string ProgressInfo
    {
      get
      {
        // mUI is set only by Init; this check also prevents using it after Clear has set it to
        // null.
        if (!IsInitialized)
          return "";
        // Example for Cross with 10 tasks and 3 completed: the prefix followed by the resource
        // 10083 text, with ~1 = 3 and ~2 = 10.
        string lsTotal = gV.CultStr(miTaskCount);
        string lsCompleted = gV.CultStr(miTasksCompletedCount);
        switch (meTrainType)
        {
          case gM.nTT.Memo:
            return msProgressInfoPrefix + gV.Tx(mUI.Res(10082, "~1 von ~2 Kartenpaaren gefunden"),
              lsCompleted, lsTotal);
          case gM.nTT.Cross:
            return msProgressInfoPrefix + gV.Tx(mUI.Res(10083, "~1 von ~2 Wörtern eingetragen"),
              lsCompleted, lsTotal);
          case gM.nTT.Search:
            return msProgressInfoPrefix + gV.Tx(mUI.Res(10084, "~1 von ~2 Wörtern gefunden"),
              lsCompleted, lsTotal);
          default: gM.UnexpectedCase(""); return "";
        }
      }
    }
  }
}
