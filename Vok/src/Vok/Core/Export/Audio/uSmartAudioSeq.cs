using Vok.Core.Lang;
using Vok.Core.Training.Sys;
using Vok.Core.VF;


namespace Vok.Core.Export.Audio {
public class uSmartAudioSeq {


  cSession mSession;
  cUI mUI;

  cVF mVF;

  cSmartAudioSeqsUI mSeqs;

  public uSmartAudioSeq(cSession vSession) : base() {
    mSession=vSession;
  mUI = mSession.mUI;


  }

  public void New2() {
  }

  public void PrepareShow(cShowArgs vArgs) {
    mVF=vArgs.mAct.mVF;
    mSeqs=vArgs.Seqs;
  }

  public void OK() {
    // The list is released when the dialog is confirmed.
    mSeqs.DisposeLst();
  }

  public bool LstSeq_ItemCheck(cSmartAudioSeqElem xSeqElem, bool vbNewValueIsChecked) {
    // Checking is always allowed; unchecking only if the element permits it. Returning true tells
    // the caller to reject the change.
    if(xSeqElem.CanBeUnSelected() || vbNewValueIsChecked) {
      xSeqElem.mbUsed = vbNewValueIsChecked;
      return false;
    }
    mUI.MsgBoxWithProgramTitle(mUI.Res(3159,"Dieses Element der Abfolge kann nicht deaktiviert werden; bei Bedarf schließen Sie bitte dieses Fenster und wählen Sie eine andere Abfolge aus!"),cOS.MessageBoxButtons.OK,cOS.MessageBoxIcon.None,cOS.MessageBoxDefaultButton.Button1);
    return true;
  }

  /// <summary>
  /// Verbietet mittels Return=True Moduswechsel mittels Tasten, falls das Item nicht selektiert werden kann.
  /// Kann nicht abgefragt werden, wenn es wegen Vielzahl der Klicks nicht mehr vor Item.Check aktiv wird.
  /// Die Tasten dürfen aber nicht verboten werden, sonst ist keine Navigation in der Liste mehr möglich.
  /// </summary>
  public bool LstSeq_KeyDown(cSmartAudioSeqElem.nChangeValue veChangeValue) {
    // The result follows the summary above: true blocks a mode change by key for an element that
    // cannot change.
    return mSeqs.KeyDown(veChangeValue);
  }


  public void CmdStandardSeqWrd_1() {
    // The selected sequence is looked up again below; both calls must return the same object.
    if(mSeqs.SelectedSeq(false)==null) return;//Sicherheit
    mSeqs.SelectedSeq(false).SetPrefs();
    // The list is refilled so it shows the reset defaults.
    mSeqs.FillLstWithSelectedSeq();
  }


  public class cShowArgs {
    internal cAct mAct { get; private set; }
    public cSmartAudioSeqsUI Seqs { get; private set; }

    internal cShowArgs(cAct vAct, cSmartAudioSeqsUI vSeqs) {
      mAct=vAct;
      Seqs=vSeqs;
    }

    public string Lang1Caption {
      get {
        return mAct.Lang1Caption;
      }
    }

    public string Lang2Caption {
      get {
        return mAct.Lang2Caption;
      }
    }
  }
}
}
