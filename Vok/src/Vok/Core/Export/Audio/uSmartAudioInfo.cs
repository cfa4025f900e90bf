/*
 * Drives the progress view of a running audio export. PrepareShow stores the job and sets up the
 * graph, with one box when the job sorts, otherwise the job system's box count.
 * BgwSmartAudio_DoWork records the start time and runs the job's Start on the background worker.
 * Each progress report replaces the graph state and requests a repaint, and PicSys_Paint draws
 * nothing until the first state arrives. Cancel, WasCancelled and CmdOpenFolders pass straight to
 * the job.
 */
using System;
using System.ComponentModel;


using System.Drawing;

using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VF;
using Vok.Core.Training.Sys;



namespace Vok.Core.Export.Audio {
public class uSmartAudioInfo {


  cSession mSession;
  cUI mUI;

  cShowArgs mShowArgs;

  cGraphUI mGraphUI;
  cGraphState mGraphState;

  cVF mVF;

  /// <summary>
  /// Stays at its default until DoWork runs, so ElapsedTimeInfo returns an empty string before
  /// that.
  /// </summary>
  DateTime mtStart;

  public uSmartAudioInfo(cSession vSession) : base() {
    mSession=vSession;
  mUI = mSession.mUI;


  }

  public void New2(cGraphUI vGraphUI) {
    mGraphUI=vGraphUI;
  }

  public void PrepareShow(cShowArgs vArgs) {
    mShowArgs=vArgs;
    mVF=vArgs.mAct.mVF;

    ResetStat();
  }

  public void EndShow() {
    mShowArgs=null;
  }

  void ResetStat() {
    int iStatisticBoxes=mShowArgs.mSmartAudio.mbUseSort ? 1 : mShowArgs.mSmartAudio.mSys.miNBox;
    mGraphUI.Init(mSession,gM.nSysType.Learn,iStatisticBoxes,true,false, 3, false);
    // Cleared so that no stale state from an earlier run is painted before the first progress
    // report.
    mGraphState=null;
  }

  public void Cancel() {
    mShowArgs.mSmartAudio.Cancel();
  }

  public void PicSys_Paint(Graphics g) {
    if(mGraphUI!=null && mGraphState!=null) {
      mGraphUI.Paint(mSession,g,mGraphState,mShowArgs.mSmartAudio.mSys);
    }
  }

  public void CmdOpenFolders() {
    mShowArgs.mSmartAudio.OpenFolders();
  }

  public void BgwSmartAudio_DoWork(BackgroundWorker vbgwSmartAudio, cSmartAudio.ShowMP3Compression vdelShowMP3Compression) {
    mtStart=DateTime.Now;

    mShowArgs.mSmartAudio.Start(mSession, vbgwSmartAudio, mVF, mShowArgs.mSelection,mSession.mUser.mTrainResults,mSession.mTocStyles, mSession.mWinOpt.mFilterOpt,
      null, vdelShowMP3Compression,mSession.mUser.TempDiry);

  }

  public void BgwSmartAudio_ProgressChanged(cSmartAudioStatus vStatus) {

    // A null status keeps the previous graph state and causes no repaint.
    if(vStatus==null) return;
    mGraphState=vStatus.mGraphState;
    mGraphUI.PicInvalidate();
  }

  public bool WasCancelled {
    get {
      return mShowArgs.mSmartAudio.WasCancelled;
    }
  }

  public string ElapsedTimeInfo {
    get {
      if(mtStart>gV.DtmMinValue) {
        // Seconds since DoWork started, formatted as a localized duration.
        return gV.CultDuration(DateTime.Now.Subtract(mtStart).TotalSeconds,mUI);
      } else {
        return "";
      }
    }
  }



  public class cShowArgs {
    internal cSmartAudio mSmartAudio { get; private set; }
    internal cSelection mSelection { get; private set; }
    internal cAct mAct { get; private set; }


    internal cShowArgs(cAct vAct, cSelection vSelection, cSmartAudio vSmartAudio) {
      mAct=vAct;
      mSelection=vSelection;
      mSmartAudio=vSmartAudio;
    }
  }
}
}
