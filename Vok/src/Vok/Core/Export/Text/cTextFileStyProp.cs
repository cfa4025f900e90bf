namespace Vok.Core.Export.Text {
  /// <summary>
  /// Wird von der Klasse <see cref="cTextExportOpt" /> verwendet.
  /// Jede dieser sieben Instanzen beschreibt eine der sieben Schriftformatierungen, die bei der Textdatei-Ausgabe verwendet werden können.
  /// </summary>
  public class cTextFileStyProp {

    public nType meType;
    //--
    internal string msText;

    /// <summary>
    /// Must equal the number of nType members, because option arrays and the style loops are sized
    /// and indexed by it.
    /// </summary>
    public const int miTYPE_COUNT = 7;

    /// <summary>
    /// Gibt an, ob das Kontrollkästchen, welches vom Benutzer den Einschluss dieser Schriftformatierung
    /// wählen kann, beim Starten des Dialog 'VTxt Textdatei-Ausgabe' markiert ist.</summary>
    public bool CheckByDefault { get; private set; }

    /// <summary>
    /// The type and the display text are fixed per instance; ToString returns the text, so list
    /// controls show it directly.
    /// </summary>
    internal cTextFileStyProp(nType veType, string vsText, bool vbCheckByDefault) {
      meType = veType;
      msText = vsText;
      CheckByDefault = vbCheckByDefault;
    }

    public override string ToString() {
      return msText;
    }

    /// <summary>
    /// Gibt die Art der zu formatierenden Schrift bei der Textdatei-Ausgabe an.</summary>
    public enum nType { 
      FontName, 
      Size, 
      Bold, 
      Italic, 
      Underline, 
      StrikeOut, 
      Color 
    }

  }
}
