using System;
using System.Collections.Generic;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// One element of the layout of a text import: a field in square brackets or a curly bracket of
  /// a repeatable group, with the text (prefix) that stands before it and the texts that can end
  /// it.</summary>
  class cTextImportElem {

    internal enum nBlock { None = 0, Wrd = 1, Phr = 2 }

    internal enum nBrack { None = 0, Start = 1, End = 2 }

    internal string msPrefix = "";
    internal string msCaption = "";
    // positions in the layout, for marking errors
    internal int mkTxtPrefix;
    internal int mkTxtElemMin;
    internal int mkTxtElemMax;

    internal int miGroupLevel;
    internal int miGroupID;
    internal int mjGroupMin;
    internal bool mbCanBeFound;

    internal gM.nFT meFieldType;
    internal string msCatTableName = "";
    internal nBlock meBlock = nBlock.None;
    internal nBrack meBrack = nBrack.None;

    internal List<cTextImportSearch> mSearches = new List<cTextImportSearch>();

    internal bool IsBrackStart { get { return meBrack == nBrack.Start; } }
    internal bool IsBrackEnd { get { return meBrack == nBrack.End; } }
    internal bool IsBrackStartOrEnd { get { return meBrack != nBrack.None; } }

    internal bool IsVocEntry {
      get { return !IsBrackStartOrEnd && (meFieldType == gM.nFT.VocEntry1 || meFieldType == gM.nFT.VocEntry2); }
    }

    /// <summary>
    /// The language of a vocabulary entry field, 1 or 2.</summary>
    internal int Lang {
      get { return meFieldType == gM.nFT.VocEntry2 ? 2 : 1; }
    }

    internal void ClearSearch() {
      mSearches.Clear();
    }

    internal void AddSearch(cTextImportSearch vSearch) {
      mSearches.Add(vSearch);
    }

    /// <summary>
    /// Reads this element's text from the read position up to the nearest of its search texts;
    /// when two are found at the same place, the one added first wins. Afterwards the read position
    /// stands behind the search text found, and vReadPos.mCurSearch tells the element that follows.
    /// Without any search text found, the rest of the source is read.</summary>
    internal string NextText(string vsSource, cTextImport.cReadPos vReadPos) {
      int kStart = Math.Min(vReadPos.mkRead, vsSource.Length);
      int kFound = -1;
      cTextImportSearch xFound = null;
      foreach (cTextImportSearch xSearch in mSearches) {
        if (string.IsNullOrEmpty(xSearch.msText))
          continue;
        int k = vsSource.IndexOf(xSearch.msText, kStart, StringComparison.Ordinal);
        if (k >= 0 && (kFound < 0 || k < kFound)) {
          kFound = k;
          xFound = xSearch;
        }
      }
      if (xFound == null) {
        vReadPos.mkRead = vsSource.Length;
        vReadPos.mCurSearch = mSearches.Count > 0 ? mSearches[mSearches.Count - 1] : new cTextImportSearch("", 1, true);
        return vsSource.Substring(kStart);
      }
      vReadPos.mkRead = kFound + xFound.msText.Length;
      vReadPos.mCurSearch = xFound;
      return vsSource.Substring(kStart, kFound - kStart);
    }

    internal void Dispose() {
      mSearches.Clear();
    }
  }
}
