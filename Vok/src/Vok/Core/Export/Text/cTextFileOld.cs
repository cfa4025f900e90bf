namespace Vok.Core.Export.Text {
  /// <summary>
  /// The numbered styles of older text file options, before marks were stored as texts. The mark
  /// styles are the first four entries of the mark style lists, the media style the first entry of
  /// the media style list.</summary>
  internal static class cTextFileOld {

    internal enum nMarkStyle {
      round = 0,
      square = 1,
      pointed = 2,
      curly = 3
    }

    internal enum nMedStyle {
      italic = 0
    }
  }
}
