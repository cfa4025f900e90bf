/*
 * Runs a prepared cExportVF and lets the user cancel it. PrepareShow stores the export, and Start2
 * runs it on the calling thread under an hourglass cursor. Start2 passes the status and refresh
 * callbacks and the wiki download and upload views, then reports the returned error text through
 * the status callback. CancelExport2 sets the export's cancel flag only while a run is in
 * progress.
 */
using Vok.Core.Export.Voc;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Export.Voc {
//===========================================================================================================
public class uExportVFInfo {

private cSession      mSession;
private cUI           mUI;
private cExportVF     mExportVF;
private bool          mbStarted;

//-----------------------------------------------------------------------------------------------------------
public uExportVFInfo(cSession vSession) {
  mSession       = vSession;
  mUI            = mSession.mUI;
  }
//-----------------------------------------------------------------------------------------------------------
public void New2() {}
//-----------------------------------------------------------------------------------------------------------
public void PrepareShow(cShowArgs vArgs) {
  mExportVF      = vArgs.mExportVF;
  mbStarted      = false;
  }             
//-----------------------------------------------------------------------------------------------------------
public void EndShow() {
  mExportVF = null;
  }             
//-----------------------------------------------------------------------------------------------------------
public bool HasStarted {get {return mbStarted;}}
//-----------------------------------------------------------------------------------------------------------
public void Start2(gM.ShowStatus vdelShowStatus, cExportVF.RefreshForm vdelRefreshForm, cProgressUI vProgress) {

  // Stays true for the whole run so CancelExport2 can act. An exception is reported as a medium
  // error and not rethrown, and the flag is reset after the catch, so it clears on failure too.
  mbStarted = true;
  gM.OS.CursorSetHourglass();

  try {
    string sErrors = mExportVF.Start(vdelRefreshForm, mSession.W.ShowWWikiDownload, mSession.W.ShowWWikiUpload, vdelShowStatus, vProgress);
    vdelShowStatus(sErrors, true);
    }    
  catch(System.Exception ex) {
    gM.ErrorMsg(mSession, gM.nErrorLevel.Medium, ex);
    }    

  mbStarted = false;
  mSession.ShowStatus();
  gM.OS.CursorSetDefault();
  }             
//-----------------------------------------------------------------------------------------------------------
public bool CancelExport2() {
  // Returns false when nothing runs or after EndShow has cleared the export; otherwise it only
  // sets mbCancel, and Start2 keeps waiting until Start returns.
  if(mbStarted && mExportVF != null) {mExportVF.mbCancel = true; return true;}
  else                               {return false;}
  }

//-----------------------------------------------------------------------------------------------------------
public class cShowArgs {
  internal cExportVF mExportVF         {get; private set;}
  internal cShowArgs(cExportVF vExportVF) {mExportVF = vExportVF;}
  }

public delegate void RefreshForm();

} //class

} //Namespace
