using System.Collections.Generic;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// Collects the separators a text import splits at. A caption such as "a; b" stands for the
  /// separator between its first and last character, here "; ".</summary>
  public class cTextImportSepBuilder {

    private List<string> msSeps = new List<string>();

    public void AddSep(bool vbChecked, string vsCaption) {
      if (vbChecked) {
        AddSep(vsCaption, true);
      }
    }

    public void AddSep(string vsSep, bool vbIsCaption) {
      if (vbIsCaption) {
        vsSep = vsSep.Length > 2 ? vsSep.Substring(1, vsSep.Length - 2) : "";
      }
      if (!string.IsNullOrEmpty(vsSep) && !msSeps.Contains(vsSep)) {
        msSeps.Add(vsSep);
      }
    }

    public void AddSep(string[] vsSeps) {
      if (vsSeps == null) {
        return;
      }
      foreach (string sSep in vsSeps) {
        AddSep(sSep, false);
      }
    }

    /// <summary>
    /// A separator the user typed is taken as it is.</summary>
    public void AddSepOther(bool vbChecked, string vsSep) {
      if (vbChecked) {
        AddSep(vsSep, false);
      }
    }

    /// <summary>
    /// Null when no separator was added.</summary>
    public string[] Result {
      get { return msSeps.Count == 0 ? null : msSeps.ToArray(); }
    }
  }
}
