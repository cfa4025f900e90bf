/*
 * Keeps a text together with a parallel style string of equal length, in which each character
 * holds the style index of the text character at the same position. Every edit in cStyString
 * (insert, remove, replace, substring, style change) is applied to both strings at the same
 * offsets so the pairing stays aligned. Characters whose style is maSTY_NO_TEXT are tag markup
 * rather than visible text, and the search and replace helpers can skip them. cStyStringBuilder
 * collects the same pairs with StringBuilders, and a finished builder is turned into a cStyString
 * or spliced into one. AppendFormattedTextToCont then cuts the text into runs of equal style and
 * hands each run to a cVBits with that style's shortcut.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.VF;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Export.Text {

/// <summary>
/// Text plus style string; the code assumes both always have the same length, and every mutator
/// below edits both in step.
/// </summary>
internal class cStyString {

  internal cStyString() {
    Clear();
  }

  internal cStyString(string vsText, string vsSty) {
    msText = vsText;
    msSty = vsSty;
  }  // cStyString

  /// <summary>
  /// Every character gets the same style, e.g. ("abc", 'x') gives Sty "xxx".
  /// </summary>
  internal cStyString(string vsText, char vaSty) {
    msText = vsText;
    msSty = new string(vaSty, msText.Length);
  }  // cStyString

  /// <summary>
  /// The int is cast to a char and used as the style index; an empty or null text yields an empty
  /// style string.
  /// </summary>
  internal cStyString(string vsText, int viSty) {
    msText = vsText;
    msSty = string.IsNullOrEmpty(msText) ? "" : new string((char)viSty, msText.Length);
  }  // cStyString

  internal cStyString(cStyStringBuilder vStringBuilder) {
    FromBuilder(vStringBuilder);
  }

  internal cStyString(cStyString vString) {
    msText = vString.msText;
    msSty = vString.msSty;
  }  // cStyString

  /// <summary>
  /// Copies the slice [vkStart, vkStart + viSLen) from both strings; the range must lie inside the
  /// source.
  /// </summary>
  internal cStyString(cStyString vString, int vkStart, int viSLen) {
    msText = vString.msText.Substring(vkStart, viSLen);
    msSty = vString.msSty.Substring(vkStart, viSLen);
  }  // cStyString

  internal void Clear() {
    msText = "";
    msSty = "";
  }  // Clear

  internal bool IsEmpty => string.IsNullOrEmpty(msText);

  internal int Length => (!string.IsNullOrEmpty(msText)) ? msText.Length : 0;

  internal string Text => msText;

  internal string Sty => msSty;

  /// <summary>
  /// Style marker for tag characters; IsTextOnly, Trim_UNUSED and Replace (when tags are not
  /// allowed) use it to tell markup from text.
  /// </summary>
  internal static char maSTY_NO_TEXT = '\uFFFF';

  internal void InsertTagAt(int vkStart, string vsITag) {
    InsertAt(vkStart, vsITag, maSTY_NO_TEXT);
  }

  /// <summary>
  /// On an empty string the insert text simply becomes the whole content and vkStart is ignored.
  /// Otherwise e.g. text "ab" / sty "11" with "X" at 1 and style '2' gives "aXb" / "121".
  /// </summary>
  internal void InsertAt(int vkStart, string vsIText, char vaISty) {
    if (string.IsNullOrEmpty(msText)) {
      msText = vsIText;
      msSty = new string(vaISty, vsIText.Length);

    } else {
      if (string.IsNullOrEmpty(vsIText)) return;
      msText = msText.Insert(vkStart, vsIText);
      msSty = msSty.Insert(vkStart, new string(vaISty, vsIText.Length));
    }  // if
  }  // InsertAt

  internal cStyString AppendText(string vsIText, int viISty) => Append(vsIText, (char)viISty);

  /// <summary>
  /// Returns this so calls can be chained; an empty vsIText leaves the string unchanged.
  /// </summary>
  internal cStyString Append(string vsIText, char vaISty) {
    if (string.IsNullOrEmpty(msText)) {
      msText = vsIText;
      msSty = new string(vaISty, vsIText.Length);
      return this;

    } else {
      if (string.IsNullOrEmpty(vsIText)) return this;
    }  // if
    msText += vsIText;
    msSty += new string(vaISty, vsIText.Length);
    return this;
  }  // Append

  /// <summary>
  /// A start at or past the end is reported and ignored; a length running past the end is reported
  /// and clamped, e.g. Length 5, start 3, length 4 removes 2 characters.
  /// </summary>
  internal void Remove(int vkStart, int viSLen) {
    if (string.IsNullOrEmpty(msText)) return;
    if (vkStart >= msText.Length) {
      gM.UnexpectedCase("");
      return;
    }  // if

    if (vkStart + viSLen > msText.Length) {
      gM.UnexpectedCase("");
      viSLen = msText.Length - vkStart;
    }  // if

    msText = msText.Remove(vkStart, viSLen);
    msSty = msSty.Remove(vkStart, viSLen);
  }  // Remove

  internal void ReplaceTextAt_UNUSED(int vkStart, int viSLen, string vsIText, int viISty) => ReplaceAt(vkStart, viSLen, vsIText, (char)viISty);

  internal void ReplaceTagAt(int vkStart, int viSLen, string vsTag) => ReplaceAt(vkStart, viSLen, vsTag, maSTY_NO_TEXT);

  /// <summary>
  /// The replacement gets one style for all its characters. Text that was empty is replaced
  /// outright, and an empty replacement turns the call into Remove.
  /// </summary>
  internal void ReplaceAt(int vkStart, int viSLen, string vsIText, char vaISty) {
    if (string.IsNullOrEmpty(msText)) {
      msText = vsIText;
      msSty = new string(vaISty, vsIText.Length);

    } else {
      if (string.IsNullOrEmpty(vsIText))
        Remove(vkStart, viSLen);
      else {
        msText = msText.Substring(0, vkStart) + vsIText + msText.Substring(vkStart + viSLen);
        msSty  = msSty.Substring(0, vkStart)  + new string(vaISty, vsIText.Length) + msSty.Substring(vkStart + viSLen);
      }  // if ..
    }  // if
  }  // ReplaceAt

  internal void ReplaceAt_UNUSED(int vkStart, int viSLen, cStyString vInsertString) {
    if (IsEmpty) {
      msText = vInsertString.msText;
      msSty = vInsertString.msSty;

    } else {
      if (vInsertString.IsEmpty)
        Remove(vkStart, viSLen);
      else {
        msText = msText.Substring(0, vkStart) + vInsertString.msText + msText.Substring(vkStart + viSLen);
        msSty = msSty.Substring(0, vkStart) + vInsertString.msSty + msSty.Substring(vkStart + viSLen);
      }  // if ..
    }  // if
  }  // ReplaceAt

  /// <summary>
  /// Unlike the char overload, the inserted styles come from the builder, so mixed styles survive
  /// the splice.
  /// </summary>
  internal void ReplaceAt(int vkStart, int viSLen, cStyStringBuilder vInsertStringBuilder) {
    if (IsEmpty) {
      msText = vInsertStringBuilder.Text;
      msSty = vInsertStringBuilder.Sty;

    } else {
      if (vInsertStringBuilder.IsEmpty)
        Remove(vkStart, viSLen);
      else {
        msText = msText.Substring(0, vkStart) + vInsertStringBuilder.Text + msText.Substring(vkStart + viSLen);
        msSty = msSty.Substring(0, vkStart) + vInsertStringBuilder.Sty + msSty.Substring(vkStart + viSLen);
      }  // if ..
    }  // if
  }  // ReplaceAt

  internal cStyString SubString(int vkStart, int viSLen) => new cStyString(this, vkStart, viSLen);

  internal cStyString SubString_UNUSED(int vkStart) => new cStyString(this, vkStart, Length - vkStart);

  internal void RemovePrefixT_UNUSED(string vsPrefix) {
    if (string.IsNullOrEmpty(vsPrefix)) return;
    if (gV.StrBeginsWithT(msText, vsPrefix)) Remove(0, vsPrefix.Length);
  }  // RemovePrefixT

  /// <summary>
  /// A start past the end does nothing and the length is clamped, e.g. Length 5, start 3, length 10
  /// restyles only 2 characters; the text is not touched.
  /// </summary>
  internal void SetStyle(int vkStart, int viSLen, int viISty) {
    if (vkStart > Length - 1) return;
    if (vkStart + viSLen > Length) viSLen = Length - vkStart;
    msSty = gV.StrReplaceMids(msSty, vkStart, new string((char)viISty, viSLen));
  }  // SetStyle

  internal void Dispose() {
  }

  /// <summary>
  /// Copies a slice of another styled string. The optional surrounding spaces take the style of the
  /// first or last copied character, so they join the neighbouring style run.
  /// </summary>
  internal cStyString Append_UNUSED(cStyString vSource, int vkBitStart, int viBitLength, bool vbAddSpaceLeft, bool vbAddSpaceRight) {
    if (vkBitStart < 0 || viBitLength < 1 || vkBitStart + viBitLength > vSource.msText.Length) {
      gM.UnexpectedCase("");
      return this;
    } // if

    if (vbAddSpaceLeft) Append(" ", vSource.msSty[vkBitStart]);
    Append_UNUSED(vSource.msText.Substring(vkBitStart, viBitLength), vSource.msSty.Substring(vkBitStart, viBitLength));
    if (vbAddSpaceRight) Append(" ", vSource.msSty[vkBitStart + viBitLength - 1]);
    return this;
  }  // Append

  private cStyString Append_UNUSED(string vsText, string vsSty) {
    msText += vsText;
    msSty += vsSty;
    return this;
  }  // Append

  /// <summary>
  /// No bounds check: the range must lie inside the string, or indexing msSty throws.
  /// </summary>
  internal bool IsTextOnly(int vkStart, int viLength) {
    // sind Zeichen keine Tags? (also nur Text)
    bool bRV = true;
    for (int kE = vkStart; kE < vkStart + viLength; kE++) {
      if (msSty[kE] == maSTY_NO_TEXT) {
        bRV = false;
        break;
      }  // if
    }  // for kE

    return bRV;
  }  // IsTextOnly

  /// <summary>
  /// Drops spaces at both ends unless they are tag characters; a string of nothing but such spaces
  /// is cleared.
  /// </summary>
  internal void Trim_UNUSED() {
    if (string.IsNullOrEmpty(msText)) return;

    int kSt = 0;  
    // Advances kSt past leading plain spaces.
    for(  ; kSt < msText.Length && (msText[kSt] == ' ' && msSty[kSt] != maSTY_NO_TEXT); kSt++) { }
    if (kSt >= msText.Length) {
      Clear();
      return;
    }  // if

    int kE = msText.Length - 1;
    // Walks kE back over trailing plain spaces; the increment afterwards makes kE an exclusive
    // end.
    for (; kE >= 0 && (msText[kE] == ' ' && msSty[kE] != maSTY_NO_TEXT); kE--) { }
    kE++;
    msText = msText.Substring(kSt, kE - kSt);
    msSty = msSty .Substring(kSt, kE - kSt);
  }  // Trim

  /// <summary>
  /// Ordinal split that keeps styles with each piece. E.g. "a,b," on "," gives kStart 0 → "a", 2 →
  /// "b", then kStart 4 &lt; Length + 1 so one more pass finds no delimiter and adds "" before
  /// kStart becomes 5.
  /// </summary>
  internal cStyString[] Split_UNUSED(string vsDelimiter) {
    if (string.IsNullOrEmpty(msText) || string.IsNullOrEmpty(vsDelimiter))
      return new cStyString[] { new cStyString(this) };

    // The initial capacity is the delimiter count plus 2, a size hint for the list only.
    var lSplits = new List<cStyString>(gV.InstrCount(msText, vsDelimiter, -1, -1, false) + 2);
    int kStart = 0;
    do {
      int kE = msText.IndexOf(vsDelimiter, kStart, StringComparison.Ordinal);
      if (kE < 0) kE = Length;  // letztes Segment
      lSplits.Add(new cStyString(this, kStart, kE - kStart));
      kStart = kE + vsDelimiter.Length;
    } while (kStart < Length + 1);
    return lSplits.ToArray();
  }

  /// <summary>
  /// Swaps typographic punctuation for plain ASCII equivalents. Tags are passed as not allowed, so
  /// matches touching tag characters stay unchanged.
  /// </summary>
  internal void ReplaceSpecialChars_UNUSED() {
    if (msText.Contains("…")) Replace("…", "...", false);

    if (gV.StrContains(msText, '–') || gV.StrContains(msText, '—')) {
      Replace('–', '-', false);
      Replace('—', '-', false);
    }  // if

    if (gV.StrContains(msText, '\u00A0')) Replace('\u00A0', ' ', false);

    ReplaceQuotMarks_UNUSED('‘', '’', '\'');
    ReplaceQuotMarks_UNUSED('‚', '‛', '\'');
    ReplaceQuotMarks_UNUSED('“', '”', '"');
    ReplaceQuotMarks_UNUSED('„', '‟', '"');
    // The spaced angle quotes are replaced only when a left mark appears before a right one.
    ReplaceQuotMarks_UNUSED(cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_LEFT_SPACED, cVF.msQUOT_MARK_DOUBLE_POINTING_ANGLE_RIGHT_SPACED, cVF.msQUOT_MARK_DOUBLE_CORRECT, true);
    ReplaceQuotMarks_UNUSED('«', '»', '"');
  }  // ReplaceSpecialChars

  /// <summary>
  /// With vbOnlyIfLeftBeforeRight set, nothing is replaced unless both marks occur and the first
  /// left mark comes no later than the first right mark.
  /// </summary>
  private void ReplaceQuotMarks_UNUSED(string vsQUOT_MARK_LEFT, string vsQUOT_MARK_RIGHT, string vsQUOT_MARK_CORRECT, bool vbOnlyIfLeftBeforeRight = false) {
    if (vbOnlyIfLeftBeforeRight) {
      var kLeft = msText.IndexOf(vsQUOT_MARK_LEFT, StringComparison.Ordinal);
      var kRight = msText.IndexOf(vsQUOT_MARK_RIGHT, StringComparison.Ordinal);
      if (kLeft< 0   || kRight < 0   || kLeft > kRight) return;
    }  
    
    if (msText.Contains(vsQUOT_MARK_LEFT)) Replace(vsQUOT_MARK_LEFT, vsQUOT_MARK_CORRECT, false);
    if (msText.Contains(vsQUOT_MARK_RIGHT)) Replace(vsQUOT_MARK_RIGHT, vsQUOT_MARK_CORRECT, false);
  }  // ReplaceQuotMarks

  private void ReplaceQuotMarks_UNUSED(char vaQUOT_MARK_LEFT, char vaQUOT_MARK_RIGHT, char vaQUOT_MARK_CORRECT, bool vbOnlyIfLeftBeforeRight = false) {
    if (vbOnlyIfLeftBeforeRight) {
      var kLeft = msText.IndexOf(vaQUOT_MARK_LEFT);
      var kRight = msText.IndexOf(vaQUOT_MARK_RIGHT);
      if (kLeft< 0   || kRight < 0   || kLeft > kRight) return;
    }  
    
    if (gV.StrContains(msText, vaQUOT_MARK_LEFT)) Replace(vaQUOT_MARK_LEFT, vaQUOT_MARK_CORRECT, false);
    if (gV.StrContains(msText, vaQUOT_MARK_RIGHT)) Replace(vaQUOT_MARK_RIGHT, vaQUOT_MARK_CORRECT, false);
  }  // ReplaceQuotMarks

  /// <summary>
  /// Applies the pairs in order, so later pairs see the result of earlier ones. vsReplace may be
  /// longer (the extra entries are unused) but not shorter. Returns true if any pair replaced
  /// something.
  /// </summary>
  internal bool Replace(string[] vsSearch, string[] vsReplace, bool vbMayContainTags) {
    if (vsSearch == null || vsReplace == null) {
      gM.UnexpectedCase("");
      return false;
    }  // if
    if (vsSearch.Length > vsReplace.Length) {
      gM.UnexpectedCase("");
      return false;
    }  // if
    if (string.IsNullOrEmpty(msText)) return false;

    bool bRV = false;
    for (var kSearch = 0; kSearch < vsSearch.Length; kSearch++) {
      if (Replace(vsSearch[kSearch], vsReplace[kSearch], vbMayContainTags)) bRV = true;
    }  // for kSearch
    return bRV;
  }  // Replace

  /// <summary>
  /// Ordinal replace of every occurrence; each replacement takes the style of the first character
  /// it covers.
  /// </summary>
  internal bool Replace(string vsISearch, string vsIReplace, bool vbMayContainTags) {
    bool bRV = false;
    if (string.IsNullOrEmpty(vsISearch)) {
      gM.UnexpectedCase("");
      return false;
    }  // if

    int kS = 0;
    do {
      kS = msText.IndexOf(vsISearch, kS, StringComparison.Ordinal);
      if (kS < 0) break; // for kS
      // When tags are not allowed, a match that overlaps a tag character is skipped by moving the
      // search start on by one.
      if (!vbMayContainTags && !IsTextOnly(kS, vsISearch.Length)) {
        kS++;
        continue; // for kS
      }  // if
      char caSty = msSty[kS];
      ReplaceAt(kS, vsISearch.Length, vsIReplace, caSty);
      bRV = true;
      // Resuming after the inserted text keeps the replacement from being searched again, e.g. "a"
      // → "aa" would otherwise never end.
      kS += vsIReplace.Length;
    } while (kS < msText.Length);

    return bRV;
  }  // Replace

  /// <summary>
  /// Same loop as the string overload, for a single character; the replacement keeps the original
  /// character's style.
  /// </summary>
  internal bool Replace(char vaISearch, char vaIReplace, bool vbMayContainTags) {
    bool bRV = false;

    int kS = 0;
    do {
      kS = msText.IndexOf(vaISearch, kS);
      if (kS < 0) break; // for kS
      if (!vbMayContainTags && !IsTextOnly(kS, 1)) {
        kS++;
        continue; // for kS
      }  // if
      char caSty = msSty[kS];
      ReplaceAt(kS, 1, vaIReplace.ToString(), caSty);
      bRV = true;
      kS++;
    } while (kS < msText.Length);

    return bRV;
  }  // Replace

  internal int IndexOfText(string vsSearch) => msText.IndexOf(vsSearch, StringComparison.Ordinal);

  internal int IndexOfText(int vkStart, string vsSearch) => msText.IndexOf(vsSearch, vkStart, StringComparison.Ordinal);

  /// <summary>
  /// Takes snapshots of the builder's current text and style strings.
  /// </summary>
  internal void FromBuilder(cStyStringBuilder vBuilder) {
    msText = vBuilder.Text;
    msSty = vBuilder.Sty;
  }  // FromBuilder

  // --

  internal void AppendPlainTextToCont(int vkStart, int viLength, cVBits vCont, string vsDefStySC, int vjGapNum = -1) {
    vCont.AddOrAppendText(Text.Substring(vkStart, viLength), vsDefStySC, vjGapNum);
  }  // AppendPlainTextToCont

  /// <summary>
  /// Runs of equal style become one segment each, e.g. text "abcd" / sty "1122" gives "ab" with
  /// style 1's shortcut, then "cd" with style 2's. The end is clamped to the text length, and a
  /// start outside the text does nothing.
  /// </summary>
  internal void AppendFormattedTextToCont(int vkStart, int viLength, cVBits vCont, cStys vStys, int vjGapNum = -1) {
    // Teile des Strings, die mit gleichem Sty formatiert sind, werden in ein Segment gestellt

    if (vkStart < 0 || vkStart >= msText.Length) return;

    int kStart = vkStart;
    int kE = Math.Min(kStart + viLength, msText.Length);
    if (kE <= kStart) return;
    do {
      char caSty = msSty[kStart];
      int kEnd;
      // kEnd stops at the first style change or at the clamped end kE.
      for (kEnd = kStart; kEnd < kE && msSty[kEnd] == caSty; kEnd++) { }
      vCont.AddOrAppendText(msText.Substring(kStart, kEnd - kStart), vStys.ValidSty(caSty).msShortcut, vjGapNum);
      kStart = kEnd;
    } while (kStart < kE);
  }  // AppendFormattedTextToCont

  /// <summary>
  /// True when vkChar lies between an opening tag vsSfTag and a closing tag vsSfTagE with no other
  /// tag of the same kind in between. When a style filter is given, only occurrences whose
  /// characters all have allowed styles count; with no filter the plain-text check in gV is used.
  /// </summary>
  internal bool TagsEmbrace(int vkChar, string vsSfTag, string vsSfTagE, bool[] vbStySupportsTags) {
    if (vbStySupportsTags == null || vbStySupportsTags.Length == 0) return gV.TagsEmbrace(msText, vkChar, vsSfTag, vsSfTagE);

    // Nearest opening tag at or before vkChar, searching backward.
    var kIndexS = LastIndexOfSpecial(vkChar, vsSfTag, vbStySupportsTags);
    if (kIndexS < 0) return false;

    var kIndexE = LastIndexOfSpecial(vkChar, vsSfTagE, vbStySupportsTags);
    // A closing tag after that opening tag (and not after vkChar) means the span is already
    // closed.
    if (kIndexE >= 0 && kIndexE >= kIndexS) return false;

    // Nearest closing tag from vkChar onward; an opening tag found first means vkChar is not
    // enclosed.
    kIndexS = IndexOfSpecial(vkChar, vsSfTagE, vbStySupportsTags);
    if (kIndexS < 0) return false;

    kIndexE = IndexOfSpecial(vkChar, vsSfTag, vbStySupportsTags);
    if (kIndexE >= 0 && kIndexE <= kIndexS) return false;

    return true;
  }  // TagsEmbrace

  /// <summary>
  /// Forward ordinal search that skips occurrences with a disallowed style and restarts one
  /// character later.
  /// </summary>
  private int IndexOfSpecial(int vkStart, string vsFind, bool[] vbStySupportsTags) {
    while (true) {
      vkStart = msText.IndexOf(vsFind, vkStart, StringComparison.Ordinal);
      if (vkStart < 0) return -1;
      if (IndexOfSpecialStyAllowed(vkStart, vsFind.Length, vbStySupportsTags)) return vkStart;
      vkStart++;
    }  // while
  }  // IndexOfSpecial

  /// <summary>
  /// Backward counterpart of IndexOfSpecial; stepping below index 0 ends the search with -1.
  /// </summary>
  private int LastIndexOfSpecial(int vkStart, string vsFind, bool[] vbStySupportsTags) {
    while (true) {
      vkStart = msText.LastIndexOf(vsFind, vkStart, StringComparison.Ordinal);
      if (vkStart < 0) return -1;
      if (IndexOfSpecialStyAllowed(vkStart, vsFind.Length, vbStySupportsTags)) return vkStart;
      vkStart--;
      if (vkStart < 0) return -1;
    }  // while
  }  // LastIndexOfSpecial

  /// <summary>
  /// Only style indices inside the array can be rejected, so larger values, such as maSTY_NO_TEXT
  /// unless the array is that long, count as allowed. Positions past the end of msSty are not
  /// checked.
  /// </summary>
  private bool IndexOfSpecialStyAllowed(int vkStart, int viLength, bool[] vbStySupportsTags) {
    // alle Zeichen im erlaubten StyIndex?

    bool bRV = true;
    for (int kE = vkStart; kE < vkStart + viLength; kE++) {
      if (kE >= msSty.Length) break;
      int kt = msSty[kE];
      if (kt < vbStySupportsTags.Length && !vbStySupportsTags[kt]) {
        bRV = false;
        break;
      }  // if
    }  // for kE
    return bRV;
  }  // IndexOfSpecialStyAllowed

  /// <summary>
  /// Visible text and tag characters.
  /// </summary>
  private string msText;

  /// <summary>
  /// One style character per character of msText.
  /// </summary>
  private string msSty;
}  // cStyString

/// <summary>
/// Accumulates text and style side by side for longer builds; Text and Sty build new strings from
/// the buffers on each access.
/// </summary>
internal class cStyStringBuilder {

  internal cStyStringBuilder() {
    msbText = new StringBuilder();
    msbSty = new StringBuilder();
  }  //cStyStringBuilder

  /// <summary>
  /// Both buffers get the same initial capacity because they always grow by the same amount.
  /// </summary>
  internal cStyStringBuilder(int viCapacity) {
    msbText = new StringBuilder(viCapacity);
    msbSty = new StringBuilder(viCapacity);
  }  //cStyStringBuilder

  internal bool IsEmpty => (msbText.Length == 0);

  internal int Length => (msbText != null) ? msbText.Length : 0;

  /// <summary>
  /// Skips empty text, so no style is added without text; the int is cast to the style character.
  /// </summary>
  internal cStyStringBuilder AppendText(string vsText, int viSty) {
    if (string.IsNullOrEmpty(vsText)) return this;
    msbText.Append(vsText);
    msbSty.Append(new string((char) viSty, vsText.Length));
    return this;
  }  // AppendText

  internal cStyStringBuilder AppendText_UNUSED(string vsText, char vaSty) {
    if (string.IsNullOrEmpty(vsText)) return this;
    msbText.Append(vsText);
    msbSty.Append(new string(vaSty, vsText.Length));
    return this;
  }  // AppendText

  internal cStyStringBuilder Append_UNUSED(string vsText, string vsSty) {
    if (string.IsNullOrEmpty(vsText)) return this;
    msbText.Append(vsText);
    msbSty.Append(vsSty);
    return this;
  }  // Append

  internal cStyStringBuilder Append(cStyString vString) {
    msbText.Append(vString.Text);
    msbSty.Append(vString.Sty);
    return this;
  }  // Append  

  internal cStyStringBuilder Append(cStyString vString, int vkStart, int viSLen) {
    msbText.Append(vString.Text.Substring(vkStart, viSLen));
    msbSty.Append(vString.Sty.Substring(vkStart, viSLen));
    return this;
  }  // Append

  /// <summary>
  /// Appends the tail of the source from vkStart to its end.
  /// </summary>
  internal cStyStringBuilder Append(cStyString vString, int vkStart) {
    msbText.Append(vString.Text.Substring(vkStart));
    msbSty.Append(vString.Sty.Substring(vkStart));
    return this;
  }  // Append

  /// <summary>
  /// Reverses text and style alike, so each character keeps its own style in the reversed result.
  /// </summary>
  internal cStyStringBuilder AppendRev(cStyStringBuilder vSource) {
    if (vSource.msbText.Length <= 0) return this;

    msbText.Append(gV.StrRevers(vSource.msbText.ToString()));
    msbSty.Append (gV.StrRevers(vSource.msbSty .ToString()));
    return this;
  }  // AppendRev

  internal string Text => msbText.ToString();

  internal string Sty => msbSty.ToString();

  /// <summary>
  /// Kept the same length as msbSty by every append method here.
  /// </summary>
  private StringBuilder msbText;

  private StringBuilder msbSty;
}  // cStyStringBuilder
}  // Vok.Core.Export.Text
