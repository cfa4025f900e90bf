namespace Vok.Core.Export.MedColl {

  /// <summary>
  /// One row of the reference table of the media composer: the text (key) under which a media
  /// file is stored, and the file, relative to the media folder.
  /// </summary>
  public class cMediaComposeRefItem {

    internal string msKey;
    internal string msFolderFile;

    internal cMediaComposeRefItem(string vsKey, string vsFolderFile) {
      msKey = vsKey;
      msFolderFile = vsFolderFile;
    }

    /// <summary>
    /// The two columns of the table view: text, file.
    /// </summary>
    internal string[] ToStringArray() {
      return new string[] { msKey, msFolderFile };
    }
  }
}
