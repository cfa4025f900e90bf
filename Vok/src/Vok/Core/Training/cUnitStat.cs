/*
 * Assigns a fixed pool of statistics lines to line types. InitAdd fills the pool, Reset clears the
 * assignment, AddType hands out pool lines in call order, and InitTypes captions and shows them.
 * Show methods do nothing for an unassigned type. ExamTimer, called repeatedly, shows the
 * remaining time and a speed percentage. When time runs out it shows a stop text, lets TimeCopy
 * alias the time line and ends the exam. TimeCopy never gets its own pool line; it only aliases
 * the Time line.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Vok.Core.UI;

namespace Vok.Core.Training
{
  public abstract class cUnitStat
  {
    /// <summary>
    /// Pool of line controls, filled once by InitAdd.
    /// </summary>
    private List<cUnitStatLineUI> mLines = new List<cUnitStatLineUI>();
    /// <summary>
    /// Line per type, indexed by the enum up to TimeCopy; null means the type is not shown.
    /// </summary>
    private cUnitStatLineUI[] mLineOfType = new cUnitStatLineUI[(int)cUnitStatLineUI.nType.TimeCopy+1];  // Reihenfolge im Fenster von unten nach oben, Ersatzreihenfolge / Order in window from bottom to top
    /// <summary>
    /// Number of pool lines handed out since the last Reset.
    /// </summary>
    private int miLinesVisibleCount=0;

    protected abstract void SuspendLayout();
    protected abstract void ResumeLayout();
    public abstract bool PnlInfoVisible {set;}

    public void InitAdd (cUnitStatLineUI vLine) {
      mLines.Add (vLine);
    }
    internal void Reset() {
      for (int i = 0; i <= (int)cUnitStatLineUI.nType.TimeCopy; i++)  mLineOfType[i] = null;
      miLinesVisibleCount = 0;
    }
    internal void AddType (cUnitStatLineUI.nType veType) {  // Reihenfolge im Fenster von unten nach oben, Ersatzreihenfolge / Order in window from bottom to top
      if (miLinesVisibleCount + 1 < mLines.Count)
      {
        mLineOfType[(int)veType] = mLines[miLinesVisibleCount];
        miLinesVisibleCount++;
      }
    }
    public bool LineTypeVisible (cUnitStatLineUI.nType veType) {return Line(veType) != null;}
    private cUnitStatLineUI Line (cUnitStatLineUI.nType veType) {return mLineOfType[(int)veType];}
    
    public void InitLineStyle (Color voColor)
    {
      for (int i = 0; i < mLines.Count; i++)  mLines[i].InitLineStyle (voColor);
    }
    internal void InitInfoStyle (Color voBackColor, Color voForeColor)
    {
      for (int i = 0; i < mLines.Count; i++)  mLines[i].InitInfoStyle (voBackColor, voForeColor);
    }
    /// <summary>
    /// Every line is hidden first, assigned types then get captions, and finally each line shows
    /// its controls. An exception is reported, and the finally block still resumes layout.
    /// </summary>
    internal void InitTypes (string vsProgress, string vsPoints, string vsPerCent, string vsTime, string vsSpeed, string vsMark, cTrainOpt vTrainOpt) {
      try
      {
        SuspendLayout();
        for (int i = 0; i < mLines.Count; i++)  mLines[i].Hide();
        InitTypeIfAdded (cUnitStatLineUI.nType.Progress,  vsProgress);
        InitTypeIfAdded (cUnitStatLineUI.nType.Points,    vsPoints);
        InitTypeIfAdded (cUnitStatLineUI.nType.PerCent,   vsPerCent);
        InitTypeIfAdded (cUnitStatLineUI.nType.Time,      vsTime);
        InitTypeIfAdded (cUnitStatLineUI.nType.Speed,     vsSpeed);
        InitTypeIfAdded (cUnitStatLineUI.nType.Mark,      vsMark);
        for (int i = 0; i < mLines.Count; i++)  mLines[i].ShowControls (vTrainOpt.mbInfoSymbols);
        return;
      }
      catch (Exception e) {gM.ErrorMsgDev (e); return;}
      finally {ResumeLayout();}
    }
    private void InitTypeIfAdded (cUnitStatLineUI.nType veType, string vsCaption) {
      cUnitStatLineUI vLine = Line (veType);
      if (vLine != null)  vLine.InitType (veType, vsCaption);
    }
    internal void ShowProgress (string vsText) {
      cUnitStatLineUI vLine = Line (cUnitStatLineUI.nType.Progress);
      if (vLine == null)  return;
      vLine.InfoText = vsText;
      vLine.RefreshInfo();
    }
    internal void ShowPoints (int viNPoints, cColors vColors) {
      cUnitStatLineUI vLine = Line (cUnitStatLineUI.nType.Points);
      if (vLine == null)  return;
      vLine.ResetInfoForeColor();
      vLine.InfoText = gV.CultStr (viNPoints, true);
      vLine.RefreshInfo();
    }
    public void ClearPerCent()  // Needed between double trainings!
    {
      cUnitStatLineUI vLine = Line (cUnitStatLineUI.nType.PerCent);
      if (vLine == null)  return;
      vLine.InfoText = "";
      vLine.InfoToolTip = "";
      vLine.ResetInfoBackColor();
      vLine.ResetInfoForeColor();
    }
    /// <summary>
    /// nType.None leaves the default back or fore colour.
    /// </summary>
    public void ShowPerCent (string vsText, string vsToolTipAppend, cColors vColors, cColors.nType veBackColor=cColors.nType.None, cColors.nType veForeColor=cColors.nType.None) {
      cUnitStatLineUI vLine = Line (cUnitStatLineUI.nType.PerCent);
      if (vLine == null)  return;
      vLine.InfoText = vsText;
      vLine.InfoToolTip = vsToolTipAppend;
      if (veBackColor == cColors.nType.None)  vLine.ResetInfoBackColor();  else  vLine.InfoBackColor = vColors.Col (veBackColor);
      if (veForeColor == cColors.nType.None)  vLine.ResetInfoForeColor();  else  vLine.InfoForeColor = vColors.Col (veForeColor);
    }
    internal void ShowMark (int viMark, cColors vColors) {
      cUnitStatLineUI vLine = Line (cUnitStatLineUI.nType.Mark);
      if (vLine == null)  return;
      vLine.InfoText = gV.CultStr(viMark) +"%";
      vLine.ResetInfoForeColor();
      vLine.RefreshInfo();
    }
    internal const int miSHOW_STOP_TEXT_DURATION_ms = 3000;
    internal enum nExamTimerTask {None, StopTimer, ShowTimeOut};
    /// <summary>
    /// TimeCopy normally has no line, so LineTypeVisible reports it as hidden.
    /// </summary>
    private void TimeCopyClear() {mLineOfType[(int)cUnitStatLineUI.nType.TimeCopy] = null;}
    internal void TimeCopySet() {mLineOfType[(int)cUnitStatLineUI.nType.TimeCopy] = Line (cUnitStatLineUI.nType.Time);}
    public void Layout (int viInfoWidth_Px, Color voBackColor) {
      try
      {
        SuspendLayout();
        for (int i = 0; i < mLines.Count; i++)  mLines[i].Layout (viInfoWidth_Px, voBackColor);
        return;
      }
      catch (Exception e) {gM.ErrorMsgDev (e); return;}
      finally {ResumeLayout();}
    }
    internal nExamTimerTask ExamTimer (cSession vSession, cUnitOpt vUnitOpt) {
      try
      {
        // Outside a running exam (except Super), a shown TimeCopy line gets an empty or zero-time
        // text and the timer is told to stop.
        if (! vUnitOpt.mbExamRunning && vUnitOpt.meTrainType != gM.nTT.Super)
        {
          if (LineTypeVisible (cUnitStatLineUI.nType.TimeCopy))
          {
            cUnitStatLineUI vLine = Line (cUnitStatLineUI.nType.TimeCopy);
            vLine.InfoText = (vUnitOpt.IsExam && vUnitOpt.meTrainType != gM.nTT.None) ? "" : msTIME_0_TEXT;  // MChoice should not show an inappropriate time line (date of last exam/colored blue) when the exam has been aborted
            vLine.InfoAlignCenter = false;
            vLine.ResetInfoBackColor();
          }
          return nExamTimerTask.StopTimer;
        }
        int iTimeLeft_sec = vUnitOpt.TimeLeft_sec;
        cUnitStatLineUI vLineTime = Line (cUnitStatLineUI.nType.Time);
        gM.AssertTrue (vLineTime != null);
        if (iTimeLeft_sec > 0)
        {
          if (vUnitOpt.meTrainType != gM.nTT.Super)
          {
            int iSpeed100Percent = 0;
            // Speed is progress divided by the share of time used. Progress 20 with a quarter of
            // the limit used gives 80. The result is clamped to 0..999 and stays 0 until 0.1% of
            // the time has passed.
            if ((double)iTimeLeft_sec / vUnitOpt.miTimeLimit_sec < 0.999)  iSpeed100Percent = gV.MinMaxInt (Convert.ToInt32 (vUnitOpt.mfProgress * 1/(1-(double)iTimeLeft_sec/vUnitOpt.miTimeLimit_sec)), 0, 999);
            string sSpeedPercent = " " + gV.CultStr(iSpeed100Percent) + "%";
            cUnitStatLineUI vLineSpeed = Line (cUnitStatLineUI.nType.Speed);
            if (vLineSpeed != null && vLineSpeed.InfoText != sSpeedPercent)  vLineSpeed.InfoText = sSpeedPercent;
          }
          // 3725 s splits into 1 h, 2 min and 5 s. V4To6 shows 1:02:05; other skins fill the "~1
          // h" template with 1:02, and under an hour show 02:05.
          int iHours = gV.DivFloor (iTimeLeft_sec, 3600);
          iTimeLeft_sec -= iHours * 3600;
          int iMinutes = gV.DivFloor (iTimeLeft_sec, 60);
          iTimeLeft_sec -= iMinutes * 60;
          int iSeconds = iTimeLeft_sec;
          string sTime = "";
          if (gM.Skin.V4To6)  sTime = gV.DataStr(iHours) + ":" + gV.DataStrDigits(iMinutes, 2) + ":" + gV.DataStrDigits(iSeconds, 2);
          else if (iHours > 0)  sTime = gV.Tx("~1 h", gV.DataStr(iHours) + ":" + gV.DataStrDigits(iMinutes,2));
          else                  sTime = gV.DataStrDigits(iMinutes, 2) + ":" + gV.DataStrDigits(iSeconds, 2);
          // The line is written only when the text changes. In the last minute the background
          // blinks: default colour on even seconds, time-out colour on odd seconds.
          if (sTime != vLineTime.InfoText)
          {
            if (vUnitOpt.meTrainType != gM.nTT.Super)
              if (iHours == 0  &&  iMinutes == 0)
              {
                if (iSeconds % 2 == 0)  vLineTime.ResetInfoBackColor();
                else                    vLineTime.InfoBackColor = vSession.mColors.Col(cColors.nType.TrainStatTimeOutText);
              }
            vLineTime.InfoText = sTime;
          }
          // While time remains, TimeCopy is not an alias of the time line.
          TimeCopyClear();
          return nExamTimerTask.None;
        }
        else if (vUnitOpt.meTrainType == gM.nTT.Super)
        {
          // Super only shows zero time and keeps the timer running.
          vLineTime.InfoText = msTIME_0_TEXT;
          return nExamTimerTask.None;
        }
        else
        {
          // On time-out: centred stop text, TimeCopy alias, gong, and the exam flag cleared, so
          // the next call takes the stop branch above.
          vLineTime.InfoAlignCenter = true;
          vLineTime.InfoBackColor = vSession.mColors.Col(cColors.nType.TrainStatTimeOutText);
          vLineTime.InfoText = vSession.mUI.Res(5761, "Stopp!");
          TimeCopySet();
          gM.AudioVideo.PlayExamGong (vSession);
          vUnitOpt.mbExamRunning = false;
          return nExamTimerTask.ShowTimeOut;
        }
      }
      catch {}
      return nExamTimerTask.None;
    }
    private const string msTIME_0_TEXT = "0:00:00";
  }
}
