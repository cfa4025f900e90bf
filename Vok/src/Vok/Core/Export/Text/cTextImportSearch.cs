namespace Vok.Core.Export.Text {
  /// <summary>
  /// A text that ends the field being read: it is the prefix of element mjElem, which is read next.
  /// mbNextEntry tells that the text also starts a new entry.</summary>
  class cTextImportSearch {

    internal string msText;
    internal int mjElem;
    internal bool mbNextEntry;

    internal cTextImportSearch(string vsText, int vjElem, bool vbNextEntry) {
      msText = vsText;
      mjElem = vjElem;
      mbNextEntry = vbNextEntry;
    }
  }
}
