/*
 * Abstract base for an exam's task strip. It keeps a link to the exam source, the training type, a
 * running flag, the current task and a palette read from cColors, while subclasses do the painting
 * and hit-testing. TaskColor turns a task index into a colour category. While the exam runs, or
 * the type is None, the category comes from progress. Afterwards it comes from the mark, checked
 * against the thresholds 100, 80 and 50. ToolTip builds the matching legend text. Initialize must
 * run before painting; DeInit drops the exam link again.
 */
using System.Drawing;
using Vok.Core.UI;

namespace Vok.Core.Training
{
  public abstract class cExamUI
  {
    /// <summary>
    /// None is -1, so TaskNew is 0; TaskColor never returns None.
    /// </summary>
    public enum nTaskColor {None = -1, TaskNew, TaskCur, TaskDone, TaskStarted, ResultPerfect, ResultGood, ResultMedium, ResultBad};

    /// <summary>
    /// Percent thresholds compared with &gt;=, so a mark of 80 is ResultGood and 79 is
    /// ResultMedium; the non-V7 legend in ToolTip prints these same values.
    /// </summary>
    private int miMARK_PERFECT = 100;
    private int miMARK_GOOD = 80;
    private int miMARK_MEDIUM = 50;
    protected const bool mbEXAM_ENABLE_LEGEND = false;

    /// <summary>
    /// Source of task count, progress and mark. It is null before Initialize and after DeInit; then
    /// TaskCount is 0 and TaskColor returns TaskNew.
    /// </summary>
    private IExam mExam;
    protected gM.nTT meTrainType {get; private set;}
    protected bool mbExamRunning {get; private set;}
    protected bool mbVisible {get; private set;}
    /// <summary>
    /// -1 means no current task; Initialize resets it, and CurTask or ToggleLegend set it.
    /// </summary>
    protected int mjCurTask {get; private set;}
    protected bool mbShowExamLegend {get; private set;}
    
    protected Color  moBackColor;
    protected Color  moNormal;
    protected Color  moHighlight;
    protected Color  moHighlightText;
    protected Color  moTaskNew;
    protected Color  moTaskCur;
    protected Color  moTaskStarted;
    protected Color  moTaskDone;
    protected Color  moTaskBorder;
    protected Color  moTaskBorderCur;
    protected Color  moPaper;
    protected Color  moPaperBorder;
    protected Color  moResultPerfect;
    protected Color  moResultGood;
    protected Color  moResultMedium;
    protected Color moResultBad;

    internal void Hide() {
      mbVisible = false;
    }
    /// <summary>
    /// Connect units supply their screens as the exam, all other units their mAbfs; type and
    /// running flag come from the same options.
    /// </summary>
    internal void Initialize (cUnitOptLearn vUnitOpt, cColors vColors) {
      IExam vExam;
      if (vUnitOpt is cUnitConnect)  vExam = ((cUnitConnect)vUnitOpt).mScreens;
      else                           vExam =  vUnitOpt.mAbfs;
      Initialize (vExam, vUnitOpt.meTrainType, vUnitOpt.mbExamRunning, vColors);
    }
    /// <summary>
    /// Fields and colours are set before the abstract Initialize runs, so the subclass can already
    /// use them; mbVisible becomes true only after that.
    /// </summary>
    internal void Initialize (IExam vExam, gM.nTT veTrainType, bool vbExamRunning, cColors vColors) {
      mExam = vExam;
      meTrainType = veTrainType;
      mbExamRunning = vbExamRunning;
      mjCurTask = -1;

      // The V7 skin uses the fixed content background from cSkin instead of the system control
      // colour.
      if (gM.Skin.V7)  moBackColor = cSkin.moCONTENT_BACK;
      else             moBackColor         = vColors.Col(cColors.nType.SystemControl);
      moNormal = vColors.Col(cColors.nType.SystemControlText);
      moHighlight = vColors.Col(cColors.nType.SystemHighlight);
      moHighlightText = vColors.Col(cColors.nType.SystemHighlightText);
      moTaskNew        = vColors.Col(cColors.nType.ExamTaskNew);
      moTaskCur        = vColors.Col(cColors.nType.ExamTaskCur);
      moTaskStarted    = vColors.Col(cColors.nType.ExamTaskStarted);
      moTaskDone       = vColors.Col(cColors.nType.ExamTaskDone);
      moTaskBorder     = vColors.Col(cColors.nType.ExamTaskBorder);
      moTaskBorderCur  = vColors.Col(cColors.nType.ExamTaskBorderCur);
      moPaper          = vColors.Col(cColors.nType.ExamPaper);
      moPaperBorder    = vColors.Col(cColors.nType.ExamPaperBorder);
      moResultPerfect  = vColors.Col(cColors.nType.ResultPerfect);
      moResultGood     = vColors.Col(cColors.nType.ResultGood);
      moResultMedium   = vColors.Col(cColors.nType.ResultMedium);
      moResultBad      = vColors.Col(cColors.nType.ResultBad);
      
      Initialize();
      mbVisible = true;
    }
    protected abstract void Initialize();
    
    protected internal abstract void PicInvalidate();
    /// <summary>
    /// Only the exam link, type and running flag are reset; colours, mjCurTask and mbVisible keep
    /// their values.
    /// </summary>
    internal void DeInit() {
      mExam = null;
      meTrainType = gM.nTT.None;
      mbExamRunning = false;
    }
    internal int CurTask {get {return mjCurTask;} set {mjCurTask = value;}}
    /// <summary>
    /// From here on TaskColor and ToolTip use marks instead of progress, unless the type is None.
    /// </summary>
    internal void ExamFinished() {mbExamRunning = false;}
    protected internal abstract void Paint(cUI vUI, Graphics g);
    protected internal abstract void PaintOrInvalidateCurTask();
    /// <summary>
    /// Picks one of four legends: running or finished, crossed with MChoice or other. With a valid
    /// hovered task it returns "task n of m: state" plus the legend in brackets, else the bare
    /// legend on V4To6 skins and an empty string otherwise. Hovering index 2 of 10 shows task 3 of
    /// 10.
    /// </summary>
    protected string ToolTip(cUI vUI, int vjMouseOverTask = -1) {
      string sTip1 = "", sTipTask = "", sTip2;
      // The default -1 means no task is hovered; the index must lie in 0..TaskCount-1.
      bool bMouseOverTask = mExam != null  &&  vjMouseOverTask >= 0  &&  vjMouseOverTask < mExam.TaskCount;
      if (mbExamRunning || meTrainType == gM.nTT.None)
      {
        if (meTrainType == gM.nTT.MChoice)
        {
          // For MChoice, progress is binary: exactly 100 counts as done, anything else as not
          // done.
          if (bMouseOverTask)  sTipTask =  mExam.TaskProgress(vjMouseOverTask) == 100 ? vUI.Res(10058, "bearbeitet") : vUI.Res(10059, "nicht bearbeitet");
          sTip1 = vUI.Res(10060, "grau = noch nicht bearbeitet / blau = vollständig bearbeitet");
        }
        else
        {
          if (bMouseOverTask)  sTipTask =  gV.Tx(vUI.Res(10061, "~1% bearbeitet"), gV.CultStr(mExam.TaskProgress(vjMouseOverTask)));
          sTip1 = vUI.Res(10062, "hellgrau = noch nicht bearbeitet / dunkelgrau = teilweise bearbeitet / blau = vollständig bearbeitet");
        }
      }
      else if (meTrainType == gM.nTT.MChoice)
      {
        // Only a mark of exactly 100 counts as right.
        if (bMouseOverTask)  sTipTask =  mExam.TaskMark(vjMouseOverTask) == 100 ? vUI.Res(10063, "richtig") : vUI.Res(10064, "falsch");
        if (gM.Skin.V7)  sTip1 = vUI.Res(10451, "Bewertung: blau = richtig; gelb = falsch.");
        else             sTip1 = vUI.Res(4382, "Bewertung: grün = richtig; rot = falsch.");
      }
      else
      {
        if (bMouseOverTask)  sTipTask =  gV.Tx(vUI.Res(10065, "~1% richtig"), gV.CultStr(mExam.TaskMark(vjMouseOverTask)));
        // Outside V7 the placeholders get 100, 80, 99, 50, 79, 50, so each band ends one below the
        // next threshold.
        if (gM.Skin.V7)  sTip1 = vUI.Res(10452, "Bewertung: blau = alles richtig  ->  gelb = alles falsch.");
        else             sTip1 = gV.Tx(vUI.Res(10066, "Bewertung: dunkelgrün = ~1% richtig; hellgrün = ~2% bis ~3%; orange = ~4% bis ~5%; rot = unter ~6%."), gV.CultStr(miMARK_PERFECT), gV.CultStr(miMARK_GOOD), gV.CultStr(miMARK_PERFECT-1), gV.CultStr(miMARK_MEDIUM), gV.CultStr(miMARK_GOOD-1), gV.CultStr(miMARK_MEDIUM));
      }
      if (bMouseOverTask)  sTip2 = gV.Tx(vUI.Res(10067, "Aufgabe ~1 von ~2:  ~3"), gV.CultStr(vjMouseOverTask+1, true), gV.CultStr(mExam.TaskCount, true), sTipTask) + "\r\n" + gV.Tx("(~1)", sTip1);
      else                 sTip2 = gM.Skin.V4To6 ? sTip1 : "";
      return sTip2;
    }
    /// <summary>
    /// Stores the current task before invalidating, so the repaint keeps it marked.
    /// </summary>
    protected internal void ToggleLegend(int vjCurTask) {
      mbShowExamLegend = ! mbShowExamLegend;
      CurTask = vjCurTask;
      PicInvalidate();
    }
    /// <summary>
    /// Also outputs the progress or mark (0-100), or -1 when no value was read. A missing exam or
    /// an out-of-range index gives TaskNew. The running current task gives TaskCur before any
    /// progress is read. After the exam, a mark of 85 gives ResultGood and 49 gives ResultBad.
    /// </summary>
    protected nTaskColor TaskColor (int vjTask, out int viProgressOrMark_100) {
      viProgressOrMark_100 = -1;
      if (mExam == null)               return nTaskColor.TaskNew;
      if (vjTask >= mExam.TaskCount)  return nTaskColor.TaskNew;
      if (mbExamRunning && vjTask == mjCurTask)  return nTaskColor.TaskCur;
      viProgressOrMark_100 = mExam.TaskProgress(vjTask);
      if (mbExamRunning || meTrainType == gM.nTT.None)
      {
        // Progress 0 is TaskNew, 100 is TaskDone, and any value between, such as 40, is
        // TaskStarted.
        switch (viProgressOrMark_100)  {
          case   0: return nTaskColor.TaskNew;
          case 100: return nTaskColor.TaskDone;
          default : return nTaskColor.TaskStarted;
        }
      }
      else
      {
        // The output is overwritten with the mark, so callers get the mark here, not the progress.
        viProgressOrMark_100 = mExam.TaskMark(vjTask);
        if (viProgressOrMark_100 >= miMARK_PERFECT) return nTaskColor.ResultPerfect;
        if (viProgressOrMark_100 >=    miMARK_GOOD) return nTaskColor.ResultGood;
        if (viProgressOrMark_100 >=  miMARK_MEDIUM) return nTaskColor.ResultMedium;
        return nTaskColor.ResultBad;
      }
    }
    protected int TaskCount {get {if (mExam != null)  return mExam.TaskCount;  return 0;}}
    protected internal abstract bool LegendContains (int vjX, int vjY);
    protected internal abstract int TaskOfPos (int viX, int viY);
    protected internal abstract void Dispose();
  }
}
