using System.Collections.Generic;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// Enthält die einzelnen Felder, die prinzipiell bei der Textdatei-Ausgabe exportiert oder bei Textdatei-Import importiert werden können.</summary>
  public class cTextFileFields {

    /// <summary>
    /// Die Anzahl der verwendeten oder verwendbaren (z.B. bei cFormTextExport.lboToImport/cTextExportOpt.Cont) (Text-)Felder.</summary>
    internal int Count { get { return mTFields.Count; } }

    internal void Clear() {
      mTFields.Clear();
    }

    internal cTextFileField Add(cTextFileField vNewField) {
      mTFields.Add(vNewField);
      return vNewField;
    }


    /// <summary>
    /// Gibt das Feld zurück, dessen Caption ohne Beachtung der Groß-/Kleinschreibung mit vsCaption übereinstimmt; 
    /// Gibt null zurück, wenn kein solches Feld gefunden wird.</summary>
    internal cTextFileField TField(string vsCaption) {
      // An empty list or an empty caption gives null without searching.
      if (mTFields.Count == 0 || string.IsNullOrEmpty(vsCaption)) {
        return null;
      }

      foreach (cTextFileField tFld in mTFields) {
        // Returns the first match; when two captions differ only in case, the later field cannot
        // be reached by caption.
        if (string.Compare(tFld.Caption, vsCaption, System.StringComparison.OrdinalIgnoreCase) == 0) {
          return tFld;
        }
      }
      return null;
    }


    //--
    internal List<cTextFileField> mTFields = new List<cTextFileField>();
  }
}
