namespace Vok.Core.Export.Text {
  /// <summary>
  /// Gibt die Meldung an, falls der Benutzer einen Fehler in der Precompilation gemacht hat, in unserem Fall ein falscher oder unbekannter Parameter.</summary>
  public class cTextExportError {

    /// <summary>
    /// Gibt die auszugebende Fehlermeldung an.</summary>
    public string Message { get; private set; }

    /// <summary>
    /// Gibt die erste zu selektierende Stelle an. Ist der Wert -1 und wird SelectionLength = -1 
    /// gesetzt, wird nichts markiert.</summary>
    public int SelectionStart { get; private set; }

    /// <summary>
    /// Gibt die Anzahl der zu selektierenden Zeichen an. Ist der Wert -1 und wird SelectionStart = -1 
    /// gesetzt, wird nichts markiert.</summary>
    public int SelectionLength { get; private set; }


    internal cTextExportError(string vsMsg, int viSelStart, int viSelLength) {
      Message = vsMsg;
      // The stored start is two characters before the given position, so callers pass a position
      // two characters further on than the one to mark; a start of 1 becomes -1, which together
      // with a length of -1 marks nothing.
      SelectionStart = viSelStart - 2;
      SelectionLength = viSelLength;
    }

  }
}
