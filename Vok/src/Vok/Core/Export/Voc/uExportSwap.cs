/*
 * Connects the swap-variant export dialog to cExportSwapOpt. PrepareShow caches the active file
 * from the show arguments. InitOptions fills the options from the standard set or the defaults,
 * then from the preference string saved with the active file. StoreOptionsToPrefs writes that
 * string back, and Start2 hands the work to cExportSwapOpt.StartExport. PrepareShow must run
 * first, since the other methods read mAct.
 */
using Vok.Core.Export.Voc;
using Vok.Core.Settings;
using Vok.Core.VF;

namespace Vok.Core.Export.Voc {
//===========================================================================================================
public class uExportSwap:IuExport {

private cSession      mSession;
private cUI           mUI;
private cShowArgs     mShowArgs;
private cAct          mAct;
private cVF           mVF;

//-----------------------------------------------------------------------------------------------------------
public uExportSwap(cSession vSession) {
  mSession            =vSession      ;
  mUI                 =mSession.mUI  ;
}
//-----------------------------------------------------------------------------------------------------------
public void New2() {}
//-----------------------------------------------------------------------------------------------------------
public void PrepareShow(cShowArgs vArgs) {
  mShowArgs           = vArgs;
  mAct                = vArgs.Act;
  mVF                 = vArgs.Act.mVF;
}
//-----------------------------------------------------------------------------------------------------------
public void EndShow() {
  mShowArgs           =null;
}
//-----------------------------------------------------------------------------------------------------------
public void InitOptions(cExportSwapOpt vOpt) {
  // The one-shot flag is cleared before loading, so the standard set loads only once per request;
  // a stored preference string applied afterwards overrides it.
  if(mSession.mNotify.ExportSwap_mbLoadStandard) {
    mSession.mNotify.ExportSwap_mbLoadStandard = false;
    LoadStandardOrSetPrefs(vOpt);
    }
    
  if(gV.StrHasContent(mAct.mOpt.msExportSwapPref)) {
    vOpt.FromStringV(gM.nVersion.V6, mAct.mOpt.msExportSwapPref, mUI);
    }
    
}
//-----------------------------------------------------------------------------------------------------------
public void LoadStandardOrSetPrefs(cExportSwapOpt vOpt) {
  if(mShowArgs != null && mShowArgs.mFileList != null) {
    // A result of 0 ends here. Any other result, or missing show arguments, falls back to defaults
    // built from the active file, so the language captions get filled in.
    if(mShowArgs.mFileList.LoadStandard() == 0) {return;}
    }
  vOpt.SetPrefs(mAct.mVF);
  }
//-----------------------------------------------------------------------------------------------------------
public void StoreOptionsToPrefs(cExportSwapOpt vOpt) {  
  mAct.mOpt.msExportSwapPref = vOpt.ToStringV();
  }
//-----------------------------------------------------------------------------------------------------------
public void Start2(cExportSwapOpt vOpt, cSelection vSelection, cOutputFrame.nCmd veCmd) {
  // The command argument is not passed on; only the session, active file and selection reach
  // StartExport.
  vOpt.StartExport(mSession, mAct, vSelection);
}
//-----------------------------------------------------------------------------------------------------------
public string Title {get {return mUI.Res(8481, "Varianten durch Vertauschen herstellen");}}

//===========================================================================================================
public class cShowArgs:cShowArgsExport {
  internal cShowArgs(cAct vAct, cFileList vFileList):base(vAct, vFileList) {}
  }

} //class                   

} //Namespace
