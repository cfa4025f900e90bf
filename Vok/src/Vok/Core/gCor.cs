namespace Vok.Core {
  /// <summary>
  /// Search settings of the editor (cVFUserOptEdit.miSearchDirec).
  /// </summary>
  public static class gCor {
    /// <summary>
    /// Index in the editor's direction list "Aufwärts#Abwärts".
    /// </summary>
    public enum nDir { Up = 0, Down = 1 }
  }
}
