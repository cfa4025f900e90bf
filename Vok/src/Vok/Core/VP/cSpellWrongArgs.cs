/*
 * Produces random misspellings of an entry's text bits by applying the search-and-replace patterns
 * of one level. The constructor snapshots each text bit with a space added on both sides, so
 * patterns that begin or end with a space can match at the edges. ResetToOriginal copies those
 * snapshots into the working texts and gives each a blank change mask; it must run before
 * ModifyText can find anything, since the working texts start out null. Each ModifyText call
 * applies one random pattern at one random match, marks the written characters so later calls
 * never overlap them, and drops patterns that no longer help. NewTextLength, Hash and ToVBits read
 * the current result.
 */
namespace Vok.Core.VP {
  internal class cSpellWrongArgs {
    internal class cSpellWrongChars {
      internal string msTY_VOWELS_COMPLETE = "";
      internal string msTY_VOWELS_GERMAN = "";
      internal string msTY_CONSONANTS_BY_FREQUENCY = "";
      internal string msTY_CONSONANTS_BY_ALPHABET = "";
      
      /// <summary>
      /// Loads the four character sets through vUI.Res, passing each number with the shown set.
      /// TextBitMatchesPattern matches V against the complete vowels, K against consonants by
      /// frequency, L against consonants by alphabet and W against German vowels.
      /// </summary>
      internal cSpellWrongChars(cUI vUI) {
        msTY_VOWELS_COMPLETE = vUI.Res(5500, "aeiouäöüáéíóúàèìòùâêîôû");
        msTY_VOWELS_GERMAN = vUI.Res(5503, "aeiouäöü");
        msTY_CONSONANTS_BY_FREQUENCY = vUI.Res(5501, "nstrdflmgkbhpwvcxyzjqßñ");
        msTY_CONSONANTS_BY_ALPHABET = vUI.Res(5502, "bcdfghjklmnpqrstvwxyzß");
      }
    }
    
    /// <summary>
    /// One match found by ModifyText: the index of the text bit and the start offset of the pattern
    /// within its padded text.
    /// </summary>
    private class cBitPos {
      internal int mjTextBit;
      internal int mkPos;
      
      internal cBitPos(int vjTextBit, int vkPos) {
        mjTextBit = vjTextBit;
        mkPos = vkPos;
      }
    }
    
    private cSpellWrongLang mLang;
    private bool mbIsOldGreek;
    private bool mbIsOldHebrew;
    private bool mbIsModern;
    private Vok.Core.VEntry.cVBits mVBits;
    private int miBitCount;
    private string[] msOriginalVBitsTexts;
    private cSpellWrongChars mChars;
    /// <summary>
    /// Working texts, padded like the originals; null until ResetToOriginal fills them.
    /// </summary>
    private string[] msTextBits;
    /// <summary>
    /// Per text bit, a string as long as its working text, with ' ' for untouched characters and
    /// '!' for characters written by a replacement.
    /// </summary>
    private string[] msChangeMask;
    private System.Collections.Generic.List<cSpellWrongLangLevel.cReplace> mPatterns = new System.Collections.Generic.List<cSpellWrongLangLevel.cReplace>();
    
    internal cSpellWrongArgs(cSpellWrongLang vLang, bool vbIsOldGreek, bool vbIsOldHebrew, cSpellWrongChars vChars, Vok.Core.VEntry.cVBits vVBits, int vjInitialLevel) {
      mLang = vLang;
      mbIsOldGreek = vbIsOldGreek;
      mbIsOldHebrew = vbIsOldHebrew;
      // Only modern texts are lowercased for matching, use the class letters V, K, L and W, and
      // get their upper case restored.
      mbIsModern = !vbIsOldGreek && !vbIsOldHebrew;
      mVBits = vVBits;
      miBitCount = vVBits.BitCount;
      msOriginalVBitsTexts = new string[miBitCount];
      for (int kBit = 0; kBit < miBitCount; kBit++) {
        Vok.Core.VEntry.cVBit vBit = vVBits.mVBits[kBit];
        // Non-text bits get an empty string, which later loops skip; text "Haus" is stored as "
        // Haus ".
        msOriginalVBitsTexts[kBit] = vBit.IsText ? " " + vBit.msText + " " : "";
      }
      msTextBits = new string[miBitCount];
      msChangeMask = new string[miBitCount];
      mChars = vChars;
      SetLevel(vjInitialLevel);
    }
    
    /// <summary>
    /// Rebuilds the list from the level's replaces, or leaves it empty when the level has none, so
    /// patterns removed by ModifyText return on the next call.
    /// </summary>
    internal void SetLevel(int vjLevel) {
      mPatterns.Clear();
      if (mLang.HasReplacesInLevel(vjLevel)) {
        mPatterns.AddRange(mLang.mLevels[vjLevel].mReplaces);
      }
    }
    
    internal void ResetToOriginal() {
      for (int kBit = 0; kBit < miBitCount; kBit++) {
        string s = msOriginalVBitsTexts[kBit];
        msTextBits[kBit] = s;
        // Bits without content get no mask; ModifyText skips them before it reads a mask.
        if (gV.StrHasContent(s)) {
          msChangeMask[kBit] = new string(' ', s.Length);
        }
      }
    }
    
    internal int NewTextLength {
      get {
        int iLength = 0;
        foreach (string sText in msTextBits) {
          // Subtracts the two padding spaces, so " Haus " counts 4.
          iLength += string.IsNullOrEmpty(sText) ? 0 : sText.Length - 2;
        }
        return iLength;
      }
    }
    
    internal long Hash {
      get {
        // The delimiter keeps the boundaries between text bits in the hashed string.
        char cDelimiter = '\0';
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (string sText in msTextBits) {
          if (gV.StrHasContent(sText)) {
            sb.Append(sText).Append(cDelimiter);
          }
        }
        gM.AssertTrue(sb.Length > 0);
        return gV.GetInt64HashFromString(sb.ToString());
      }
    }
    
    internal Vok.Core.VEntry.cVBits ToVBits {
      get {
        Vok.Core.VEntry.cVBits vBits = new Vok.Core.VEntry.cVBits(mVBits);
        for (int kBit = 0; kBit < miBitCount; kBit++) {
          Vok.Core.VEntry.cVBit vBitOriginal = mVBits.mVBits[kBit];
          if (vBitOriginal.IsText) {
            // Drops the padding and restores a leading or trailing space only where the original
            // text had one.
            string sText = msTextBits[kBit].Trim();
            if (gV.StrBeginsWithB(vBitOriginal.msText, ' ')) {
              sText = " " + sText;
            }
            if (gV.StrEndsWithB(vBitOriginal.msText, ' ')) {
              sText += " ";
            }
            vBits.mVBits[kBit].msText = sText;
          }
        }
        return vBits;
      }
    }
    
    /// <summary>
    /// In old Greek and old Hebrew a pattern space matches any character of the shown set and other
    /// characters must be equal. In modern texts V, K and ' ' match a set; the first L picks a
    /// consonant and every later L must repeat it, and W does the same with German vowels, so "LL"
    /// matches "tt" but not "ts". The caller must leave room for the whole pattern after vkStart.
    /// </summary>
    private bool TextBitMatchesPattern(string vsBit, int vkStart, string vsPattern) {
      // A space here means no letter has been picked yet for L or W.
      char sbtc_prev = ' ';
      char sww_prev = ' ';
      for (int kPattern = 0; kPattern < vsPattern.Length; kPattern++) {
        char cCharPattern = vsPattern[kPattern];
        char cCharText = vsBit[vkStart + kPattern];
        if (mbIsOldGreek) {
          if (cCharPattern == ' ') {
            if (" $%&()\\*Ä@#".IndexOf(cCharText) < 0) return false;
          } else if (cCharPattern != cCharText) {
            return false;
          }
        } else if (mbIsOldHebrew) {
          if (cCharPattern == ' ') {
            if (" `ÖÄ-".IndexOf(cCharText) < 0) return false;
          } else if (cCharPattern != cCharText) {
            return false;
          }
        } else {
          switch (cCharPattern) {
            case 'V':
              if (mChars.msTY_VOWELS_COMPLETE.IndexOf(cCharText) < 0) return false;
              break;
            case 'K':
              if (mChars.msTY_CONSONANTS_BY_FREQUENCY.IndexOf(cCharText) < 0) return false;
              break;
            case ' ':
              if (" ,.:-!?;".IndexOf(cCharText) < 0) return false;
              break;
            case 'L':
              if (sbtc_prev == ' ') {
                if (mChars.msTY_CONSONANTS_BY_ALPHABET.IndexOf(cCharText) < 0) return false;
                sbtc_prev = cCharText;
              } else if (sbtc_prev != cCharText) {
                return false;
              }
              break;
            case 'W':
              if (sww_prev == ' ') {
                if (mChars.msTY_VOWELS_GERMAN.IndexOf(cCharText) < 0) return false;
                sww_prev = cCharText;
              } else if (sww_prev != cCharText) {
                return false;
              }
              break;
            default:
              if (cCharPattern != cCharText) return false;
              break;
          }
        }
      }
      return true;
    }
    
    internal bool HasMorePatterns {
      get {
        return mPatterns.Count > 0;
      }
    }
    
    /// <summary>
    /// Needs at least one pattern, which HasMorePatterns reports. Returns true only when one text
    /// bit changed; on false the texts are unchanged and the chosen pattern may have been removed.
    /// </summary>
    internal bool ModifyText() {
      int kPattern = gV.RndInt(0, mPatterns.Count - 1);
      cSpellWrongLangLevel.cReplace vPattern = mPatterns[kPattern];
      string sPatternSearch = vPattern.msSearch;
      char cPatternSearchStart = sPatternSearch[0];
      
      // A pattern starting with a class letter can match many first characters, so the scan then
      // steps one position at a time; otherwise IndexOf jumps to the next literal first character.
      bool bFlex = "VKLW".IndexOf(cPatternSearchStart) >= 0 && !mbIsOldGreek && !mbIsOldHebrew;
      System.Collections.Generic.List<cBitPos> vBitPositions = new System.Collections.Generic.List<cBitPos>();
      for (int kBit = 0; kBit < miBitCount; kBit++) {
        string sText = msTextBits[kBit];
        if (string.IsNullOrEmpty(sText)) continue;
        if (mbIsModern) {
          // The lowercased copy is used only for matching; the output is built from sTextOld0,
          // which keeps its case.
          sText = sText.ToLowerInvariant();
        }
        string sChangedMask = msChangeMask[kBit];
        int kText = 0;
        // The strict bound keeps a match off the last character, the trailing padding space.
        while (kText + sPatternSearch.Length < sText.Length) {
          if (!bFlex) {
            kText = sText.IndexOf(cPatternSearchStart, kText);
            if (kText < 0 || kText + sPatternSearch.Length >= sText.Length) break;
          }
          bool bFoundChanged = false;
          for (int kChar = 0; kChar < sPatternSearch.Length; kChar++) {
            // A window touching an already changed character is skipped by moving just past that
            // character, so replacements never overlap.
            if (sChangedMask[kText + kChar] != ' ') {
              kText = kText + kChar + 1;
              bFoundChanged = true;
              break;
            }
          }
          if (!bFoundChanged) {
            if (TextBitMatchesPattern(sText, kText, sPatternSearch)) {
              vBitPositions.Add(new cBitPos(kBit, kText));
            }
            kText++;
          }
        }
      }
      
      if (vBitPositions.Count == 0) {
        if (kPattern >= 0) {
          // This pattern does not match this text any more
          mPatterns.RemoveAt(kPattern);
        }
        return false;
      }
      
      cBitPos vPosition = vBitPositions[gV.RndInt(0, vBitPositions.Count - 1)];
      int kBitChanged = vPosition.mjTextBit;
      string sTextOld0 = msTextBits[kBitChanged];
      string sTextOld = mbIsModern ? sTextOld0.ToLowerInvariant() : sTextOld0;
      
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      int kChange = vPosition.mkPos;
      sb.Append(sTextOld0.Substring(0, vPosition.mkPos));
      string sModify = vPattern.msModify;
      
      if (sModify.Length > 0) {
        foreach (char cModify in sModify) {
          // Digits 1 to 9 copy the character at that 1-based offset in the matched lowercase
          // window; other characters are inserted as they are. Search "ie" with modify "21" turns
          // " lieb " into " leib ".
          char cModified = cModify.CompareTo('1') < 0 || cModify.CompareTo('9') > 0
            ? cModify
            : sTextOld[kChange + gV.DataInt(cModify.ToString(), 0) - 1];
          sb.Append(cModified);
        }
      }
      
      // Correct upper case
      if (mbIsModern) {
        // Keeps an uppercase first character: " Ein " with "ei" to "21" gives "ie", and the 'i' is
        // raised to give " Ien ".
        if (kChange < sb.Length && char.IsUpper(sTextOld0[kChange])) {
          sb[kChange] = char.ToUpperInvariant(sb[kChange]);
        }
        // When both search and modify start with a space, the word's first letter sits at kChange
        // + 1, so its case is restored there.
        if (kChange + 1 < sb.Length && cPatternSearchStart == ' ' && gV.StrBeginsWithB(sModify, ' ') && char.IsUpper(sTextOld0[kChange + 1])) {
          sb[kChange + 1] = char.ToUpperInvariant(sb[kChange + 1]);
        }
      }
      
      sb.Append(sTextOld0.Substring(kChange + sPatternSearch.Length));
      
      string sTextNew = sb.ToString();
      string sChangeMaskOld = msChangeMask[kBitChanged];
      // Characters written by the modify string are marked '!', and the mask shifts with the text
      // when the lengths differ.
      string sChangeMaskNew = sChangeMaskOld.Substring(0, kChange) + new string('!', sModify.Length) + sChangeMaskOld.Substring(kChange + sPatternSearch.Length);
      if (sTextNew == sTextOld0) {
        if (kPattern >= 0) {
          // Useless pattern
          mPatterns.RemoveAt(kPattern);
        }
        return false;
      }
      
      // Totals the lengths as NewTextLength does, with the changed bit substituted, so a change
      // that would empty the whole entry is rejected before anything is stored.
      int iNewLength = 0;
      for (int kBit2 = 0; kBit2 < miBitCount; kBit2++) {
        string sText = kBit2 == kBitChanged ? sTextNew : msTextBits[kBit2];
        iNewLength += string.IsNullOrEmpty(sText) ? 0 : sText.Length - 2;
      }
      
      if (iNewLength == 0) {
        // No text any more
        if (kPattern >= 0) {
          // Dubious pattern
          mPatterns.RemoveAt(kPattern);
        }
        return false;
      }
      
      // Text and mask are stored together, keeping them the same length.
      msTextBits[kBitChanged] = sTextNew;
      msChangeMask[kBitChanged] = sChangeMaskNew;
      return true;
    }
  }
}
