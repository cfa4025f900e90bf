/*
 * Holds the outcome of one text export: the number of exported entries, the destination, the file
 * path and text, and a message for the user that the constructor builds once from localized
 * resources, chosen by destination.
 */
namespace Vok.Core.Export.Text {
  class cTextExportResult {

    //--
    internal int miSelectionCount;
    internal cTextExport.nExportDest meExportDest;
    //--
    internal string msTextPth = "";
    internal string msText = "";
    internal string msMsg;


    /// <summary>
    /// vUI is only used to look up the message texts; the path and text default to empty strings
    /// when not passed.
    /// </summary>
    internal cTextExportResult(int viSelectionCount, cTextExport.nExportDest veExportDest, cUI vUI, string vsTextPth = "", long vlTextLen = 0, string vsText = "") {

      miSelectionCount = viSelectionCount;
      meExportDest = veExportDest;
      msTextPth = vsTextPth;
      msText = vsText;

      switch (veExportDest) {

        // A preview leaves the message empty.
        case cTextExport.nExportDest.Preview:
          msMsg = "";
          break;

        case cTextExport.nExportDest.Clipboard:
          // Exactly one entry uses its own singular text; any other count, zero included, fills ~1
          // with the culture-formatted count.
          if (miSelectionCount == 1) {
            msMsg = vUI.Res(8314, "1 V+eintrag wurde erfolgreich in die Zwischenablage exportiert!");
          } else {
            msMsg = gV.Tx(vUI.Res(8315, "~1 V+einträge wurden erfolgreich in die Zwischenablage exportiert!"), new string[] { gV.CultStr(miSelectionCount, true) });
          }

          // The singular and plural clipboard messages both get a blank line and the paste hint
          // appended.
          msMsg += "\r\n\r\n" +
           vUI.Res(8316, "Verwenden Sie das Menü 'Bearbeiten / Einfügen' oder die Tastenkombination Strg + V, um die Zwischenablage z.B. in ein Textdokument oder eine Tabelle (Word, Excel etc.) zu übertragen.");

          break;

        case cTextExport.nExportDest.RetVal:
          if (miSelectionCount == 1) {
            msMsg = vUI.Res(9388, "1 V+eintrag wurde erfolgreich exportiert!");
          } else {
            msMsg = gV.Tx(vUI.Res(9389, "~1 V+einträge wurden erfolgreich exportiert!"), new string[] { gV.CultStr(miSelectionCount, true) });
          }
          break;

        case cTextExport.nExportDest.File:
          if (miSelectionCount == 1) {
            msMsg = gV.Tx(vUI.Res(3469, "1 V+eintrag wurde erfolgreich in die Datei ~1 exportiert!"), new string[] { msTextPth });
          } else {
            // For files, the plural text takes the count as ~1 and the path as ~2, while the
            // singular text puts the path in ~1.
            msMsg = gV.Tx(vUI.Res(3470, "~1 V+einträge wurden erfolgreich in die Datei ~2 exportiert!"), new string[] { gV.CultStr(miSelectionCount, true), msTextPth });
          }
          break;

        // Any other destination reports an unexpected case and leaves the message empty.
        default:
          gM.UnexpectedCase("");
          msMsg = "";
          break;
      }
    }

  }
}
