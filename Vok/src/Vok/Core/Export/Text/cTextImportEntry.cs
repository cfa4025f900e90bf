using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Export.Text {
  /// <summary>
  /// What the text import has read for one entry: the two vocabulary entry texts (index 1 and 2),
  /// whether each was read at all, the learning results and the bookmark.</summary>
  class cTextImportEntry {

    internal cVEntry[] mVEntry = { null, new cVEntry(1), new cVEntry(2) };
    internal bool[] mbUseVLang = new bool[3];
    internal cTrainResult mTrainResult = new cTrainResult();
    internal string msBookmarkCaption = "";

    internal string VEntry(int viLang, bool vbTrim) {
      if (vbTrim)
        mVEntry[viLang].Trim();
      return mVEntry[viLang].ToStringV(false);
    }
  }
}
