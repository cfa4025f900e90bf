/*
 * Keeps an ordered list of connection screens and a cursor, mjNextScreen, that points to the
 * screen to show next. The four Set*Screen methods move the cursor by scanning for a screen still
 * below 100. During an exam or view that test uses progress, otherwise it uses mark. Save and Load
 * store the list and the cursor, and the IExam members return per-screen progress and mark by
 * index.
 */
using System.Collections.Generic;
using System.Linq;
using Vok.Core.Upgrade;
using System;
namespace Vok.Core.Training
{
  public class cConnScreens : IExam
  {
    private List<cConnScreen> mScreens = new List<cConnScreen>();
    internal int mjNextScreen;
    internal IEnumerable<cConnScreen> Screens { get { return mScreens; } }
    internal void Clear() { mScreens.Clear(); }
    internal int Count { get { return mScreens.Count; } }
    internal cConnScreen this[int vjIndex] { get { return mScreens[vjIndex]; } }
    internal void Add(cConnScreen vNewConnScreen) { mScreens.Add(vNewConnScreen); }
    internal int ValidScreenIndex(int vjScreen) { return gV.MinMaxInt(vjScreen, 0, mScreens.Count - 1); }
    internal int MarkSum
    {
      get
      {
        int lSum = 0;
        foreach (cConnScreen s in mScreens) { lSum += s.mhMark; }
        return lSum;
      }
    }
    internal int ProgressSum
    {
      get
      {
        int lSum = 0;
        foreach (cConnScreen s in mScreens) { lSum += s.mhProgress; }
        return lSum;
      }
    }

    internal static int miREQ_VERSION = gV.MaxInt(new int[2] { 30000, 30000 });

    internal void Save(cDataWriter vDwr)
    {
      vDwr.Write(mScreens.Count);
      // The cursor is written offset by one, so -1 is stored as 0, and Load subtracts the one
      // back.
      vDwr.Write(mjNextScreen + 1);
      foreach (cConnScreen lScreen in mScreens) { lScreen.Save(vDwr); }
    }
    internal void Load(cDataReader vDrd)
    {
      mScreens.Clear();
      int liCount = vDrd.ReadInt32();
      mjNextScreen = vDrd.ReadInt32() - 1;
      for (int i = 0; i < liCount; i++) { mScreens.Add(new cConnScreen(vDrd)); }
    }
    internal void LoadVT2(cInput vInput, int viDataVersionDummy)
    {
      if (!gM.AssertTrue(true)) { return; }
      mScreens.Clear();
      int liCount = vInput.ReadInt();
      for (int i = 0; i < liCount; i++) { mScreens.Add(new cConnScreen(vInput, viDataVersionDummy)); }
      // Unlike Load, this format reads the cursor after the screens, not before them.
      mjNextScreen = vInput.ReadInt() - 1;
    }
    // Update NextScreen: Ret. False=>Screen is complete!
    internal bool SetNextScreen(int vjCurScreen, cUnitOpt vUnitOpt)
    {
      // Only later screens are tested. With marks [100, 40, 100] and current 0, the cursor stops
      // at 1 and returns true. If no later screen qualifies, the cursor stays on the last screen,
      // or on vjCurScreen if no later screen exists.
      mjNextScreen = vjCurScreen;
      while (mjNextScreen + 1 < mScreens.Count) //NB: A safety in case the param has gone wild
      {
        mjNextScreen++;
        if (StopAt(mjNextScreen, vUnitOpt)) { return true; }
      }
      return false;
    }
    internal bool SetLastScreen(int vjCurScreen, cUnitOpt vUnitOpt)
    {
      // vjCurScreen is ignored and the scan runs back from the end, so the cursor ends at -1 if no
      // screen qualifies.
      mjNextScreen = mScreens.Count - 1;
      while (mjNextScreen >= 0)
      {
        if (StopAt(mjNextScreen, vUnitOpt)) { return true; }
        mjNextScreen--;
      }
      return false;
    }
    internal bool SetPreviousScreen(int vjCurScreen, cUnitOpt vUnitOpt)
    {
      // If no earlier screen qualifies, the cursor ends at 0.
      mjNextScreen = vjCurScreen;
      while (mjNextScreen > 0)
      {
        mjNextScreen--;
        if (StopAt(mjNextScreen, vUnitOpt)) { return true; }
      }
      return false;
    }
    internal bool SetFirstScreen(int vjCurScreen, cUnitOpt vUnitOpt)
    {
      // vjCurScreen is ignored, and if no screen qualifies the cursor ends at Count, one past the
      // last screen.
      mjNextScreen = 0;
      while (mjNextScreen < mScreens.Count)
      {
        if (StopAt(mjNextScreen, vUnitOpt)) { return true; }
        mjNextScreen++;
      }
      return false;
    }

    private bool StopAt(int vjScreen, cUnitOpt vUnitOpt)
    {
      // A value of exactly 100 counts as finished and is skipped.
      if (vUnitOpt.IsRunningExamOrView) { return mScreens[vjScreen].mhProgress < 100; }
      else { return mScreens[vjScreen].mhMark < 100; }
    }
    #region IExam Members

    public int TaskCount { get { return mScreens.Count; } }

    public int TaskProgress(int vjTask)
    {
      return mScreens[vjTask].mhProgress;
    }

    public int TaskMark(int vjTask)
    {
      return mScreens[vjTask].mhMark;
    }
    #endregion
  }
}
