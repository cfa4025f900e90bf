namespace Vok.Core.Export.Text {
  /// <summary>
  /// The outcome of a text import and its message. After entries were read the import form is
  /// hidden; when none were read, it stays so the layout can be corrected.</summary>
  class cTextImportResult {

    internal int miReadCount;
    internal int miTwinCount;
    internal bool mbHideTheForm;
    internal string msMsg;

    internal cTextImportResult(int viLength, int viReadCount, int viTwinCount, cTextImport.nSource veSource, string vsSourcePth, cUI vUI) {
      miReadCount = viReadCount;
      miTwinCount = viTwinCount;
      mbHideTheForm = viReadCount > 0;

      string sFrom;
      switch (veSource) {
        case cTextImport.nSource.Clipboard:
          sFrom = cUI.NoRes("aus der Zwischenablage");
          break;
        case cTextImport.nSource.File:
          sFrom = gV.Tx(cUI.NoRes("aus der Datei ~1"), new string[] { vsSourcePth });
          break;
        default:
          sFrom = "";
          break;
      }
      msMsg = gV.Tx(cUI.NoRes("~1 V+einträge wurden ~2 importiert (~3 Zeichen gelesen)."),
                    new string[] { gV.CultStr(viReadCount, true), sFrom, gV.CultStr(viLength, true) });
      if (viTwinCount > 0)
        msMsg += "\r\n" + gV.Tx(cUI.NoRes("~1 doppelte V+einträge wurden übergangen."), new string[] { gV.CultStr(viTwinCount, true) });
    }

    internal void ShowMsg(string vsTitle, cUI vUI) {
      gM.OS.MsgBox(msMsg, vsTitle, cOS.MessageBoxIcon.None);
    }
  }
}
