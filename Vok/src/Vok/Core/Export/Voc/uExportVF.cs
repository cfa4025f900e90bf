/*
 * Connects the dialog for exporting entries into another file to cExportVFOpt. PrepareShow caches
 * the active file. InitOptions loads options from the standard set or the defaults, then from the
 * preference string saved with that file, and StoreOptionsToPrefs writes the string back. CanStart
 * validates the choices before an export and says which control should get focus.
 * WExportVFInfoShowArgs wraps a prepared cExportVF for the info form that runs it.
 */
using Vok.Core.Settings;
using Vok.Core.VF;

namespace Vok.Core.Export.Voc {
//===========================================================================================================
public class uExportVF:IuExport {

private cSession      mSession;
private cUI           mUI;
private cShowArgs     mShowArgs;
private cAct          mAct;

//-----------------------------------------------------------------------------------------------------------
public uExportVF(cSession vSession) {
  mSession            =vSession      ;
  mUI                 =mSession.mUI  ;
}
//-----------------------------------------------------------------------------------------------------------
public void New2() {}
//-----------------------------------------------------------------------------------------------------------
public void PrepareShow(cShowArgs vArgs) {
  mShowArgs           = vArgs;
  mAct                = vArgs.Act;
}
//-----------------------------------------------------------------------------------------------------------
public void EndShow() {
  mShowArgs           =null;
}
//-----------------------------------------------------------------------------------------------------------
public void InitOptions(cExportVFOpt vOpt) {
  // The one-shot flag is cleared before loading, so the standard set loads once per request; a
  // stored preference string then overrides it.
  if(mSession.mNotify.ExportVF_mbLoadStandard) {
    mSession.mNotify.ExportVF_mbLoadStandard = false;
    LoadStandardOrSetPrefs(vOpt);
    }
    
  if(gV.StrHasContent(mAct.mOpt.msExportVFPref)) {
    vOpt.FromStringV(gM.nVersion.V6, mAct.mOpt.msExportVFPref, mUI);
    }
    
}
//-----------------------------------------------------------------------------------------------------------
public void LoadStandardOrSetPrefs(cExportVFOpt vOpt) {
  // A result of 0 ends here; otherwise, or without show arguments, the plain defaults from
  // SetPrefs apply.
  if(mShowArgs != null && mShowArgs.mFileList != null) {
    if(mShowArgs.mFileList.LoadStandard() == 0) {return;}
    }
  vOpt.SetPrefs();
}
//-----------------------------------------------------------------------------------------------------------
public void StoreOptionsToPrefs(cExportVFOpt vOpt) {  
  mAct.mOpt.msExportVFPref = vOpt.ToStringV();
  }
//-----------------------------------------------------------------------------------------------------------
public nCanStartResult CanStart(cExportVFOpt vOpt, string vsNewFileName, string[] vsSelectedVFiles) {
  // Checks run in order and the first failure returns, so the user sees input problems before the
  // access check. For example, with mbVFile set and no files selected, the result is FocusVFile.
  if(!vOpt.mbNewFile     && !vOpt.mbVFile) {
    mUI.MsgBoxWithProgramTitle(mUI.Res(1230, "Bitte geben Sie an, ob Sie die ausgewählten V+einträge in eine neue V+datei oder in eine der vorhandenen V+dateien exportieren möchten!"));
    return nCanStartResult.FocusNewFile;
    }

  // Only a null or empty name is rejected here; a name of only spaces passes.
  if(vOpt.mbNewFile && string.IsNullOrEmpty(vsNewFileName)) {
    mUI.MsgBoxWithProgramTitle(mUI.Res(1231, "Bitte geben Sie den Namen der neuen V+datei ein, in die Sie die ausgewählten V+einträge exportieren möchten!"));
    return nCanStartResult.FocusNewFile;
    }

  if(vOpt.mbVFile) {
    // A null array and an empty array both count as no selection.
    if(vsSelectedVFiles == null || vsSelectedVFiles.Length == 0) {
      mUI.MsgBoxWithProgramTitle(mUI.Res(1232, "Bitte wählen Sie eine oder mehrere vorhandene V+dateien aus der Liste aus, in die Sie die ausgewählten V+einträge exportieren möchten!"));
      return nCanStartResult.FocusVFile;
      }
    }

  // Access is checked last, only once all inputs are valid; any refusal returns NoAccess.
  if(!gM.mAccess.AllowsExportVF(true, mUI)) {return nCanStartResult.NoAccess;}

  return nCanStartResult.CanStart;
}
//-----------------------------------------------------------------------------------------------------------
public string Title {get {return mUI.Res(7085, "V+einträge in andere V+datei exportieren");}}
//-----------------------------------------------------------------------------------------------------------
public uExportVFInfo.cShowArgs WExportVFInfoShowArgs(cExportVF vExportVF) {
  return new uExportVFInfo.cShowArgs(vExportVF);
  }
//-----------------------------------------------------------------------------------------------------------
public enum nCanStartResult {
  /// <summary>
  /// The first two values name the input the dialog should focus; CanStart is the only success
  /// value.
  /// </summary>
  FocusNewFile
  ,FocusVFile
  ,NoAccess
  ,CanStart
  }
//-----------------------------------------------------------------------------------------------------------
public class cShowArgs:cShowArgsExport {
  internal cShowArgs(cAct vAct, cFileList vFileList):base(vAct, vFileList) {}
  }

} //class                   

} //Namespace
