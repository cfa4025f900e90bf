/*
 * A content-source entry of the task menu: each instance holds one of six source kinds, and that
 * kind alone decides both whether the entry is visible, through the matching cShow setting, and
 * which localized tooltip it gets from vUI.Res. cTaskGroup.AddTaskNewCont creates it under a group
 * and also registers it by kind in the parent tasks.
 */
namespace Vok.Core.Frame {
using Vok.Core.Access;
using Vok.Core.VF;

public class cTaskNewCont : cTask {
  public enum nType {None = -1, Download = 1, PremiumDownload = 2, Dict = 3, TextFile = 4, Edit = 5, NewVF = 6}
  internal cTaskNewCont.nType meType;
  
  /// <summary>
  /// This equals the highest value of nType, 6.
  /// </summary>
  internal const int miN_TYPE = 6;
  
  /// <summary>
  /// The level is always 1 here, because new-content entries never nest the way the Traz sub-tasks
  /// do.
  /// </summary>
  internal cTaskNewCont(cTaskGroup vParentGroup, cTaskNewCont.nType veType, string vsText, cTaskMenuItem vMenuItem = null) : base(vParentGroup, vsText, 1, vMenuItem) {
    meType = veType;
    }
  
  /// <summary>
  /// Each content source is shown by its own show setting. Unknown types report an unexpected case
  /// and stay hidden.
  /// </summary>
  public override bool Visible(cShow vShow, cAct vAct) {
    switch (meType) {
      case cTaskNewCont.nType.Download:
        return vShow.ImportWebTask;
      case cTaskNewCont.nType.PremiumDownload:
        return vShow.PremiumDownloadLink;
      case cTaskNewCont.nType.Dict:
        return vShow.Dict;
      case cTaskNewCont.nType.TextFile:
        return vShow.ImportTextFile;
      case cTaskNewCont.nType.Edit:
        return vShow.Edit;
      case cTaskNewCont.nType.NewVF:
        return vShow.FileNew;
      default:
        gM.UnexpectedCase(); return false;
      } // switch
    }
    
  /// <summary>
  /// Unlike Visible, which has no None case and reports None as unexpected, this returns an empty
  /// string for None without any report.
  /// </summary>
  internal string ToolTipText(cUI vUI) {
    switch (meType) {
      case cTaskNewCont.nType.Download:
        return vUI.Res(9175, "Neue Lerninhalte von anderen Anwendern aus dem Internet laden");
      case cTaskNewCont.nType.PremiumDownload:
        // The configured premium link text is used when one exists, and the fixed text is the
        // fallback.
        if (gM.mUrlConfig != null && gM.mUrlConfig.HasPremiumDownloadLink()) {
          return gM.mUrlConfig.PremiumDownloadLink.Text(vUI, false);
          }
        return vUI.Res(9141, "Neue Premium-Lerninhalte aus dem Internet laden");
      case cTaskNewCont.nType.Dict:
        return vUI.Res(8204, "Neue Lerninhalte aus Wörterbüchern oder bestehenden V+dateien zusammenstellen");
      case cTaskNewCont.nType.TextFile:
        return vUI.Res(8205, "Neue Lerninhalte aus einer Textdatei importieren");
      case cTaskNewCont.nType.Edit:
        return vUI.Res(8206, "Lerninhalte eintippen und bearbeiten");
      case cTaskNewCont.nType.NewVF:
        return vUI.Res(10057, "Neue V+n{{entries}} in einer V+datei anlegen");
      case cTaskNewCont.nType.None:
        return "";
      default:
        gM.UnexpectedCase(); return "";
      } // switch
    } // ToolTipText
    
  } // end class

} // end namespace
