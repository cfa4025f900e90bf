namespace Vok.Core.VF {
  /// <summary>
  /// Bookmark settings for duplicate entries (cVFUserOptEditTwins.miSetBook).
  /// </summary>
  public static class cVocBook {
    /// <summary>
    /// Index in the duplicates form's list; 0 is "all duplicate entries".
    /// </summary>
    public enum nSetBook { All = 0 }
  }
}
