/*
 * Takes a dictionary's file, display name, abbreviation file and language pair from a cDict or a
 * cEDict. GermanLang and ForeignLang split the pair by testing only mLang2. For an English→German
 * pair mLang2 is German, so GermanLang is mLang2 and ForeignLang is mLang1.
 */
using System.Collections.Generic;

namespace Vok.Core.Dictionary {
 using Vok.Core.Lang;

public class cDictScrollArgs_DEV {
  internal string    msFile;
  internal string    msDictName;
  internal string    msAbbrevFile;
  internal cLanguage mLang1;
  internal cLanguage mLang2;
  public string DictName {
    get {
      return msDictName;
    }
  }
  /// <summary>
  /// When neither language is German, this returns mLang1 and ForeignLang returns mLang2.
  /// </summary>
  internal cLanguage GermanLang {
    get {
      if (!mLang2.IsoLang.IsGerman) {
        return mLang1;
      } else {
        return mLang2;
      }
    }
  }
  public cLanguage ForeignLang {
    get {
      if (!mLang2.IsoLang.IsGerman) {
        return mLang2;
      } else {
        return mLang1;
      }
    }
  }

internal cDictScrollArgs_DEV(cDict vDict) {
    msFile = vDict.msFile;
    msDictName = vDict.msName;
    msAbbrevFile = vDict.msAbbrevFile;
    mLang1 = vDict.mLang1;
    mLang2 = vDict.mLang2;
  }

/// <summary>
/// From a cEDict, msAbbrevFile is empty and msFile holds FileBaseUCase.
/// </summary>
internal cDictScrollArgs_DEV(cEDict vEDict) {
    msFile        = vEDict.FileBaseUCase;
    msDictName    = vEDict.ShortTitle;
    msAbbrevFile  = "";
    mLang1 = vEDict.Lang1;
    mLang2 = vEDict.Lang2;
  }

  internal string FileBase {
    get {
      string s = gIO.SuffixOfFile(msFile, true);
      return gIO.NoExtension(msFile, s);
    }
  }
} // class cDictScrollArgs_DEV

} // namespace Vok.Core.Dictionary
