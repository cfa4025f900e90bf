

/*
 * Runs the preview dialog of a smart audio export. PrepareShow stores the act, selection and
 * export object, CreateAndStartPreview passes them to the export's Start together with a new
 * preview object, and EndShow clears the arguments again. CreateAndStartPreview therefore needs a
 * PrepareShow call first.
 */
using System.Drawing.Drawing2D;

using Vok.Core.Lang;
using Vok.Core.Training;
using Vok.Core.VF;


namespace Vok.Core.Export.Audio {
public class uSmartAudioPreview {


  cSession mSession;
  cUI mUI;

  cShowArgs mShowArgs;

  /// <summary>
  /// Holds the latest preview; each CreateAndStartPreview call replaces it.
  /// </summary>
  cSmartAudioPreview mPreview;

  public uSmartAudioPreview(cSession vSession) : base() {
    mSession=vSession;
  mUI = mSession.mUI;


  }

  public void New2() {
  }

  public void PrepareShow(cShowArgs vArgs) {
    mShowArgs=vArgs;
  }

  public void EndShow() {
    mShowArgs=null;
  }

  public cSmartAudioPreview CreateAndStartPreview() {
    // A fresh preview object per call; it is handed to Start instead of a background worker, so
    // the run feeds the preview.
    mPreview=new cSmartAudioPreview();
    mShowArgs.mSmartAudio.Start(mSession, null, mShowArgs.mAct.mVF, mShowArgs.mSelection, mSession.mUser.mTrainResults, mSession.mTocStyles, mSession.mWinOpt.mFilterOpt,
      mPreview, null, mSession.mUser.TempDiry);
    return mPreview;
  }

  public void ImgHint_Click() {
    mSession.mHelp.ShowHint(mSession, false);
  }


  /// <summary>
  /// Values are set only through the internal constructor and are read-only afterwards.
  /// </summary>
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
