/*
 * Holds a piece of text as an ordered list of cVBit pieces, each either text or a special mark
 * (sort, paragraph, line feed, tab), and each carrying a style code and a gap number, where -1
 * means no gap. Text comes in three ways: appended to the last piece when style and gap match,
 * split out of tagged text at tag strings, or copied from all or a range of another list. Gap
 * starts and ends and style changes are not stored; they are read off neighbouring pieces, with
 * style "0" as the base before the first piece. The list is written out as tagged V text by
 * ToStringV or as plain text by TextSum. It is edited in place by splitting, gap insertion,
 * trimming and replacements. IsEmpty counts a list of only empty text pieces as empty, and many
 * methods return early on it.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Vok.Core.VEntry {
  /// <summary>
  /// The list owns its pieces: removing, replacing or clearing a piece calls its Dispose, while
  /// copies and Append build new cVBit objects from the source pieces.
  /// </summary>
  public class cVBits {
    // Substitution texts. If these texts are changed, then
    // "displayable gap marks" have to be handled in procedure
    //
    //   "AddRejectedTextGapMarks" in unit OSWVSCreate as well.

    internal const string msDISP_SORT = "\u00B0";

    /// <summary>
    /// Open and close marks written around each gap by TextSum with nGapStyle.DispReplacements.
    /// </summary>
    internal const string msDISP_GAP_1 = "[";
    internal const string msDISP_GAP_2 = "]";

    /// <summary>
    /// Open and close marks used instead of the brackets when TextSum runs with
    /// nGapStyle.DispBwHebReplacements.
    /// </summary>
    internal const string msDISP_GAP_BWHEB_1 = "§";
    internal const string msDISP_GAP_BWHEB_2 = "$";

    // Note: Gap numbers
    // -1   means "no gap".
    // 0-n  means "gap N", if N>=0. Gaps in "PART I" have non-negative
    //      numbers. They are numbered from 0 to <n-1>, where <n> is the
    //      number of gaps in "PART I".
    // The minimum gap number in "PART II+" is <n>. This gap is being
    // "inverted" in "PART II+", i.e. the rejected text in this gap becomes
    // the correct text and vice versa.
    // All other gaps in "PART II+" are gaps of the previous parts.
    // The correct text of such a gap (with number from 0 to <n-1>) is
    // the (new) correct text in the previous part.
    // The reject text of such a gap is the (new) rejected text in
    // this part. Example:
    // 
    // [OK]  rejected => [OK]  correct
    // [NO]  correct     [NO]  rejected
    // 
    // This way, all gaps in a "PART II+" item contain all the
    // required correct and rejected text.

    public enum nControlStyle {
      /// <summary>
      /// Chooses how TextSum renders Par, Lf and Tab pieces: Ignore drops them, DispReplacements
      /// writes the visible marks maDISP_PAR, maDISP_LF and maDISP_TAB, and ChrW writes real
      /// control characters, with Par as the two characters "\r\n".
      /// </summary>
      Ignore = 0,
      DispReplacements = 1,
      ChrW = 2,
    }

    internal enum nGapStyle {
      /// <summary>
      /// With None, TextSum writes no gap marks at all; the other two values choose which pair of
      /// gap marks is written.
      /// </summary>
      None = 0,
      DispReplacements = 1,
      DispBwHebReplacements = 2,
    }

    /// <summary>
    /// Single visible characters that stand for paragraph, line feed and tab in display text; like
    /// the gap and sort marks, each is one character long.
    /// </summary>
    public const char maDISP_PAR = '\u00B6';
    public const char maDISP_LF  = '\u2190';
    public const char maDISP_TAB = '\u00BB';

    /// <summary>
    /// String forms of the display characters for StringBuilder appends; they are static fields
    /// because a char's ToString result cannot be a constant.
    /// </summary>
    internal static string msDISP_PAR = maDISP_PAR.ToString();
    internal static string msDISP_LF  = maDISP_LF.ToString();
    internal static string msDISP_TAB = maDISP_TAB.ToString();

    /// <summary>
    /// Real control sequences written in nControlStyle.ChrW mode; a paragraph becomes two
    /// characters, a line feed or tab one.
    /// </summary>
    internal const string msCHRW_PAR = "\r\n";
    internal const string msCHRW_LF  = "\n";
    internal const string msCHRW_TAB = "\t";

    // Data
    internal List<cVBit> mVBits = new List<cVBit>();

    // Methods
    public cVBits() {
    }

    /// <summary>
    /// Holds new cVBit instances made from each of vModel's pieces rather than sharing them.
    /// </summary>
    internal cVBits(cVBits vModel) {
      CopyFrom(vModel);
    }

    /// <summary>
    /// Copies only pieces vjBitMin to vjBitMax inclusive, with both bounds clamped into the model's
    /// index range.
    /// </summary>
    internal cVBits(cVBits vModel, int vjBitMin, int vjBitMax) {
      CopyFrom(vModel, vjBitMin, vjBitMax);
    }

    /// <summary>
    /// Copies the pieces covered by vRange, cutting the first and last text pieces down to the
    /// range's characters.
    /// </summary>
    internal cVBits(cVBits vModel, cVBitsRange vRange) {
      CopyFrom(vModel, vRange);
    }

    /// <summary>
    /// Starts with one special piece in base style "0", outside any gap.
    /// </summary>
    internal cVBits(cVBit.nSpecial veSpecial) {
      AddSpecial(veSpecial, "0", -1);
    }

    /// <summary>
    /// Plain text in base style "0", outside any gap.
    /// </summary>
    internal cVBits(string vsPlainText) {
      AddOrAppendText(vsPlainText, "0", -1);
    }

    public cVBits(string vsPlainText, string vsStyleSC) {
      AddOrAppendText(vsPlainText, vsStyleSC, -1);
    }

    /// <summary>
    /// Tags in vsTaggedText become Par, Lf and Tab pieces as done by AddOrAppendTaggedText.
    /// </summary>
    internal cVBits(string vsTaggedText, string vsStyleSC, 
        string vsParTag, string vsLfTag, string vsTabTag) {
      AddOrAppendTaggedText(vsTaggedText, vsStyleSC, 
        vsParTag, vsLfTag, vsTabTag);
    }

    /// <summary>
    /// Parsing of the V text is left to cVData.ToVBits, which fills the new empty list.
    /// </summary>
    internal static cVBits FromVText(string vsVText) {
      cVBits Result = new cVBits();
      cVData.ToVBits(Result, vsVText);
      return Result;
    }

    /// <summary>
    /// Specials are never merged; each call adds exactly one new piece.
    /// </summary>
    internal void AddSpecial(cVBit.nSpecial veSpecial, 
        string vsStySC = "0", int vjGap = -1) {
      AddVBit(new cVBit(veSpecial, vsStySC, vjGap));
    }

    /// <summary>
    /// Keeps the piece count low: when the last piece Matches the given style and gap, the text is
    /// concatenated onto it, otherwise a new piece starts. For an IsEmpty list a new piece is
    /// always added, after any empty text pieces it already holds. Example: if the last piece is
    /// "ab" and Matches accepts the style and gap, adding "cd" gives one piece "abcd"; a later "ef"
    /// that it rejects opens a second piece.
    /// </summary>
    internal void AddOrAppendText(string vsText, 
        string vsStySC = "0", int vjGap = -1) {
      if (IsEmpty) {
        AddVBit(new cVBit(vsText, vsStySC, vjGap));
        return;
      }

      // Obviously, mVBits.Count >= 1
      cVBit VBit1 = mVBits[mVBits.Count - 1];
      if (VBit1.Matches(vsStySC, vjGap, false)) {
        VBit1.msText += vsText;
        return;
      }

      AddVBit(new cVBit(vsText, vsStySC, vjGap));
    }

    internal void AddVBit(cVBit vVBit) {
      mVBits.Add(vVBit);
    }

    public void AddOrAppendTaggedText(string vsTaggedText, 
        string vsStyleSC, string vsParTag, string vsLfTag, string vsTabTag) {
      // Only tags with content are searched for, so an empty or null tag argument turns that kind
      // of special off.
      List<string> VTags = new List<string>(3);
      if (gV.StrHasContent(vsParTag)) VTags.Add(vsParTag);
      if (gV.StrHasContent(vsLfTag)) VTags.Add(vsLfTag);
      if (gV.StrHasContent(vsTabTag)) VTags.Add(vsTabTag);

      // With no tags at all, the whole text is taken as plain text after reporting the case
      // through gM.UnexpectedCase.
      if (VTags.Count == 0) {
        gM.UnexpectedCase(""); // ignore specials
        AddOrAppendText(vsTaggedText, vsStyleSC, -1);
        return;
      }

      string[] VTagsA = VTags.ToArray();
      int kFrom = 0;
      // Scans left to right. gV.FirstInstr gives the next match of any tag at or after kFrom; the
      // text before it is appended, the tag becomes a special, and the scan resumes at the match's
      // NextChar. Example: "a<P>b" with par tag "<P>" gives text "a", a Par piece and text "b".
      // Special pieces get style "0" and no gap, not vsStyleSC.
      while (true) {
        gV.cInstrResult TagInstr = gV.FirstInstr(kFrom, vsTaggedText, VTagsA);
        if (!TagInstr.Found) {
          AddOrAppendText(vsTaggedText.Substring(kFrom), vsStyleSC, -1);
          return;
        }

        if (TagInstr.mkStart > kFrom)
          AddOrAppendText(
            vsTaggedText.Substring(kFrom, TagInstr.mkStart - kFrom),
            vsStyleSC, -1);

        string sTag = TagInstr.msText;
        // When two tag arguments are equal, the earlier branch wins, so Par is checked before Lf
        // and Lf before Tab.
        if (sTag == vsParTag) {
          AddSpecial(cVBit.nSpecial.Par);
        } else if (sTag == vsLfTag) {
          AddSpecial(cVBit.nSpecial.Lf);
        } else if (sTag == vsTabTag) {
          AddSpecial(cVBit.nSpecial.Tab);
        } else {
          gM.UnexpectedCase("");
        }

        kFrom = TagInstr.NextChar;
      }
    }

    internal void Dispose() {
      Clear();
    }

    /// <summary>
    /// Each piece is disposed before the list is emptied; the list object itself is kept and
    /// reused.
    /// </summary>
    internal void Clear() {
      foreach (var VBit1 in mVBits)
        VBit1.Dispose();
      mVBits.Clear();
    }

    /// <summary>
    /// Returns "" for an IsEmpty list, even when it still holds empty text pieces.
    /// </summary>
    internal string FirstStyleSc { get {
      if (IsEmpty)
        return "";
      return mVBits[0].msStySC;
    } }

    internal string LastStyleSc { get {
      if (IsEmpty)
        return "";
      return mVBits[mVBits.Count - 1].msStySC;
    } }

    /// <summary>
    /// The first piece is compared with the base style "0", each later one with its predecessor; an
    /// invalid index gives false. Example: styles ["0", "2", "2"] change only at index 1.
    /// </summary>
    internal bool StyleChangesAt(int vjBit) {
      if (!IsValidBitIndex(vjBit))
        return false;

      if (vjBit == 0)
        return mVBits[vjBit].msStySC != "0";

      return mVBits[vjBit].msStySC != mVBits[vjBit - 1].msStySC;
    }

    /// <summary>
    /// True as soon as any piece has a gap number other than -1.
    /// </summary>
    internal bool ContainsGaps { get {
      foreach (var VBit1 in mVBits)
        if (VBit1.mjGap != -1)
          return true;
      return false;
    } }

    /// <summary>
    /// True as soon as any piece uses a style other than the base "0".
    /// </summary>
    internal bool ContainsStyles { get {
      foreach (var VBit1 in mVBits)
        if (VBit1.msStySC != "0")
          return true;
      return false;
    } }

    /// <summary>
    /// Without a gap list, gaps are written with their numbers, as in the overload below.
    /// </summary>
    internal string ToStringV(List<cVGap> vVGaps = null) {
      return ToStringV(vVGaps, null);
    }

    /// <summary>
    /// Writes the tagged V form of the whole list or of vRange. When vVGaps is null, a gap opens
    /// with a numbered gap tag. Otherwise it opens with "{[" and, at its end, gets
    /// vVGaps[gap].ToStringV() before "{]", so every gap number in use must be a valid index into
    /// vVGaps. A style tag is written wherever the style differs from the previous piece's,
    /// counting from "0" at piece 0 and at the range's first piece.
    /// </summary>
    internal string ToStringV(List<cVGap> vVGaps, cVBitsRange vRange) {
      // [EDVOKVAPP] EncodeVBits_2 ProcedureVText_ToString

      if (IsEmpty)
        return "";

      // Computed once, so lists without gaps skip the gap begin and end checks for every piece.
      bool bContainsGaps = ContainsGaps;

      int iBitFirst = 0;
      int iBitLast  = mVBits.Count - 1;

      int iBitMin = System.Math.Max(iBitFirst, 0);
      int iBitMax = System.Math.Min(iBitLast, mVBits.Count - 1);

      if (vRange != null) {
        iBitFirst = vRange.mjFirstBit;
        iBitLast = vRange.mjLastBit;

        // The range's piece indexes are clamped into the list, while the unclamped mjFirstBit and
        // mjLastBit still decide below where characters are cut.
        iBitMin = System.Math.Max(iBitFirst, 0);
        iBitMax = System.Math.Min(iBitLast, mVBits.Count - 1);
      }

      StringBuilder SB = new StringBuilder();
      for (int iBit = iBitMin; iBit <= iBitMax; iBit++) {
        // Gap begins
        cVBit VBit1 = mVBits[iBit];
        // GapBeginsAt and GapEndsAt look at the whole list, not the range, so a range starting or
        // ending inside a gap gets only the gap mark that falls within it.
        if (bContainsGaps && GapBeginsAt(iBit)) {
          if (vVGaps == null) {
            // Don't ignore gap numbers (relevant e.g. in BwHeb)
            SB.Append(cVData.GapTagWithNum(VBit1.mjGap));
          } else {
            SB.Append("{[");
          }
        }

        // Style
        string sStySC1 = ((iBit == iBitFirst) || (iBit == 0)) 
          ? "0" : mVBits[iBit - 1].msStySC;
        // Restarting from "0" at the range's first piece makes the output of a range carry its own
        // opening style tag.
        if (VBit1.msStySC != sStySC1) {
          SB.Append(cVData.StyTag(VBit1.msStySC));
        }

        switch (VBit1.meSpecial) {
        case cVBit.nSpecial.None:
          // Without a range, the whole text goes through cVData.InsertTagBr.
          if (vRange == null) {
            SB.Append(cVData.InsertTagBr(VBit1.msText));
            break;
          }
          // Only the range's first and last pieces are cut: the first starts at mkFirstChar, and
          // the last ends at mkLastChar inclusive, hence the +1. Example: pieces 2 to 4 with
          // mkFirstChar 3 and mkLastChar 1 write piece 2 from its fourth character, piece 3 whole,
          // and the first two characters of piece 4. A one-piece range writes characters
          // mkFirstChar through mkLastChar.
          int kChrFirst = 0;
          int kChrLast  = VBit1.msText.Length;

          if (iBit == iBitFirst) 
            kChrFirst = vRange.mkFirstChar;
          if (iBit == iBitLast)
            kChrLast = vRange.mkLastChar + 1;

          // An empty or reversed character span writes nothing for this piece.
          if (kChrLast <= kChrFirst)
            break;

          string sChrs = VBit1.msText.Substring(kChrFirst, kChrLast - kChrFirst);
          SB.Append(cVData.InsertTagBr(sChrs));
          break;

        // Each special becomes a two-character tag; Unknown pieces are dropped.
        case cVBit.nSpecial.Sort:
          SB.Append("{'");
          break;

        case cVBit.nSpecial.Par:
          SB.Append("{:");
          break;

        case cVBit.nSpecial.Lf:
          SB.Append("{.");
          break;

        case cVBit.nSpecial.Tab:
          SB.Append("{-");
          break;

        case cVBit.nSpecial.Unknown:
          break;

        default:
          gM.UnexpectedCase("");
          break;
        }

        // Gap ends
        if (bContainsGaps && GapEndsAt(iBit)) {
          if (vVGaps != null) {
            SB.Append(vVGaps[VBit1.mjGap].ToStringV());
          }
          SB.Append("{]");
        }
      }

      return SB.ToString();
    }

    internal bool BeginsWith(cVBit.nSpecial veSpecial) {
      return (!IsEmpty) && (mVBits[0].meSpecial == veSpecial);
    }

    internal bool Contains(cVBit.nSpecial veSpecial) {
      return (IndexOfFirst(veSpecial) >= 0);
    }

    internal bool ConsistsOf(cVBit.nSpecial veSpecial) {
      // True only for exactly one piece of that kind; an extra empty text piece makes it false.
      return (mVBits.Count == 1) && (mVBits[0].meSpecial == veSpecial);
    }

    internal bool ConsistsOfOneSpecialOnly { get {
      return (mVBits.Count == 1) && (mVBits[0].IsSpecial);
    } }

    /// <summary>
    /// Text pieces have kind None, so IndexOfFirst(None) finds the first text piece; -1 means no
    /// match.
    /// </summary>
    internal int IndexOfFirst(cVBit.nSpecial veSpecial) {
      if (IsEmpty)
        return -1;

      for (int I = 0; I < mVBits.Count; I++)
        if (mVBits[I].meSpecial == veSpecial)
          return I;
      return -1;
    }

    /// <summary>
    /// True when there is no special piece and no text piece with content, so a list holding only
    /// "" pieces counts as empty. Methods that check IsEmpty, IsValidBitIndex included, then act as
    /// if there were no pieces, while BitCount still counts them.
    /// </summary>
    internal bool IsEmpty { get {
      if (mVBits == null)
        return true;

      foreach (cVBit VBit1 in mVBits) {
        if (VBit1.IsSpecial)
          return false;
        if (gV.StrHasContent(VBit1.msText))
          return false;
      }
      return true;
    } }

    internal int BitCount { get {
      return mVBits.Count;
    } }

    /// <summary>
    /// A gap begins at a piece in a gap that is piece 0 or whose predecessor has another gap
    /// number; GapEndsAt mirrors this with the successor and the list end. Example: gap numbers
    /// [-1, 0, 0, 1] give begins at 1 and 3 and ends at 2 and 3. Neighbouring pieces with the same
    /// number form one gap.
    /// </summary>
    internal bool GapBeginsAt(int vjIBit) {
      if (!IsValidBitIndex(vjIBit))
        return false;

      int jGap1 = mVBits[vjIBit].mjGap;
      if (jGap1 == -1)
        return false;
      if (vjIBit == 0)
        return true;
      return (jGap1 != mVBits[vjIBit - 1].mjGap);
    }

    internal bool GapEndsAt(int vjIBit) {
      if (!IsValidBitIndex(vjIBit))
        return false;

      int jGap1 = mVBits[vjIBit].mjGap;
      if (jGap1 == -1)
        return false;
      if (vjIBit == mVBits.Count - 1)
        return true;
      return (jGap1 != mVBits[vjIBit + 1].mjGap);
    }

    /// <summary>
    /// Walks forward while the gap number stays the same and returns the last such index, or -1
    /// outside a gap. Example: for gap numbers [-1, 0, 0, 1], GapEndOf(1) is 2.
    /// </summary>
    internal int GapEndOf(int vjIBit) {
      if (!IsValidBitIndex(vjIBit))
        return -1;

      // Note: The end of the last gap is vgBitCount - 1

      int jGap1 = mVBits[vjIBit].mjGap;
      if (jGap1 == -1)
        return -1;

      while ((vjIBit + 1 < mVBits.Count) && (mVBits[vjIBit + 1].mjGap == jGap1)) {
        vjIBit++;
      }

      return vjIBit;
    }

    /// <summary>
    /// Searches each text piece on its own, so text split across two pieces is not found.
    /// </summary>
    internal bool ContainsText(string vsText) {
      foreach (cVBit VBit1 in mVBits)
        if (!VBit1.IsSpecial)
          if (VBit1.msText.Contains(vsText))
            return true;
      return false;
    }

    /// <summary>
    /// Inside gaps, text pieces with content always count; sort marks and Par, Lf or Tab pieces
    /// count only when their flag is set.
    /// </summary>
    internal bool HasTextInGaps(bool vbCountSortMark, bool vbCountParLfTab) {
      foreach (cVBit VBit1 in mVBits) {
        if (VBit1.mjGap != -1) {
          if (VBit1.IsText && gV.StrHasContent(VBit1.msText))
            return true;
          if (vbCountSortMark && VBit1.IsSort)
            return true;
          if (vbCountParLfTab && VBit1.IsParLfTab)
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Length of the plain text with each sort mark, gap mark and Par, Lf or Tab piece weighted by
    /// the given counts. Since every display mark is one character, counts of 1 match the length of
    /// TextSum(true, nGapStyle.DispReplacements, nControlStyle.DispReplacements). Example: "ab" in
    /// gap 0, then a sort mark, then "c", with gap and sort counts 1: 1 + 2 + 1 + 1 + 1 = 6.
    /// </summary>
    internal int TextLength(int viCountSort = 0, 
      int viCountGapMark = 0, int viCountParLfTab = 0) {
      if (IsEmpty)
        return 0;

      int Result = 0;
      for (int I = 0; I < mVBits.Count; I++) {
        cVBit VBit1 = mVBits[I];

        if ((viCountGapMark > 0) && GapBeginsAt(I))
          Result += viCountGapMark;

        switch (VBit1.meSpecial) {
        case cVBit.nSpecial.None:
          Result += VBit1.msText.Length;
          break;

        case cVBit.nSpecial.Sort:
          Result += viCountSort;
          break;

        case cVBit.nSpecial.Par:
        case cVBit.nSpecial.Lf:
        case cVBit.nSpecial.Tab:
          Result += viCountParLfTab;
          break;

        case cVBit.nSpecial.Unknown:
          break;

        default:
          gM.UnexpectedCase("");
          break;
        }

        if ((viCountGapMark > 0) && GapEndsAt(I))
          Result += viCountGapMark;
      }

      return Result;
    }

    public string TextSum(nControlStyle veControlStyle) {
      return TextSum(false, nGapStyle.None, veControlStyle, null, null);
    }

    internal string TextSum(bool vbInsertSortReplacement,
        nGapStyle veGapStyle, nControlStyle veControlStyle) {
      return TextSum(vbInsertSortReplacement, veGapStyle, veControlStyle, null, null);
    }

    internal string TextSum(bool vbInsertSortReplacement,
      nControlStyle veControlStyle,
      int[] viBitOffset, int[] viBitLength) { 
      return TextSum(vbInsertSortReplacement, nGapStyle.None,
        veControlStyle, viBitOffset, viBitLength);
    }

    /// <summary>
    /// Builds plain text: text pieces as they are, sort marks as msDISP_SORT only on request, Par,
    /// Lf and Tab per veControlStyle, and gap marks per veGapStyle. When given, viBitOffset and
    /// viBitLength need room for BitCount entries. Each piece's offset is taken before its gap
    /// opening mark, and its length includes both gap marks. Lengths are filled only when offsets
    /// are also requested. Example: ["ab", Par] with DispReplacements gives "ab¶", offsets [0, 2]
    /// and lengths [2, 1].
    /// </summary>
    internal string TextSum(bool vbInsertSortReplacement, 
        nGapStyle veGapStyle, nControlStyle veControlStyle, 
        int[] viBitOffset, int[] viBitLength) { // [EDVOKVAPP]
      if (IsEmpty)
        return "";

      bool bInsertGaps = (veGapStyle != nGapStyle.None);

      StringBuilder SB = new StringBuilder();
      for (int I = 0; I < mVBits.Count; I++) {
        cVBit VBit1 = mVBits[I];

        if (viBitOffset != null)
          viBitOffset[I] = SB.Length;

        // Gap begins
        if (bInsertGaps && GapBeginsAt(I)) {
          switch (veGapStyle) {
          case nGapStyle.DispReplacements:
            SB.Append(msDISP_GAP_1);
            break;
          case nGapStyle.DispBwHebReplacements:
            SB.Append(msDISP_GAP_BWHEB_1);
            break;
          default:
            gM.UnexpectedCase("");
            break;
          }
        }

        switch (VBit1.meSpecial) {
        case cVBit.nSpecial.None:
          SB.Append(VBit1.msText);
          break;

        case cVBit.nSpecial.Sort:
          if (vbInsertSortReplacement)
            SB.Append(msDISP_SORT);
          break;

        case cVBit.nSpecial.Par:
          switch (veControlStyle) {
          case nControlStyle.Ignore:
            break;
          case nControlStyle.DispReplacements:
            SB.Append(msDISP_PAR);
            break;
          case nControlStyle.ChrW:
            SB.Append(msCHRW_PAR);
            break;
          }
          break;

        case cVBit.nSpecial.Lf:
          switch (veControlStyle) {
          case nControlStyle.Ignore:
            break;
          case nControlStyle.DispReplacements:
            SB.Append(msDISP_LF);
            break;
          case nControlStyle.ChrW:
            SB.Append(msCHRW_LF);
            break;
          }
          break;

        case cVBit.nSpecial.Tab:
          switch (veControlStyle) {
          case nControlStyle.Ignore:
            break;
          case nControlStyle.DispReplacements:
            SB.Append(msDISP_TAB);
            break;
          case nControlStyle.ChrW:
            SB.Append(msCHRW_TAB);
            break;
          }
          break;

        case cVBit.nSpecial.Unknown:
          break;

        default:
          gM.UnexpectedCase("");
          break;
        }

        // Gap ends
        if (bInsertGaps && GapEndsAt(I)) {
          switch (veGapStyle) {
          case nGapStyle.DispReplacements:
            SB.Append(msDISP_GAP_2);
            break;
          case nGapStyle.DispBwHebReplacements:
            SB.Append(msDISP_GAP_BWHEB_2);
            break;
          default:
            gM.UnexpectedCase("");
            break;
          }
        }

        if (viBitLength != null && viBitOffset != null) {
          viBitLength[I] = SB.Length - viBitOffset[I];
        }
      }

      return SB.ToString();
    }

    /// <summary>
    /// Collects the contents of all gap pieces in order into a new list without gap numbers,
    /// keeping their styles, with vsSepBetweenGaps in style "0" between gaps. Example: "a" in gap
    /// 0, "b" outside, and "c" in gap 1, with separator "|", give the texts "a", "|" and "c". No
    /// separator comes before a gap while the result is still IsEmpty.
    /// </summary>
    internal cVBits ToGapsCont(string vsSepBetweenGaps) {
      cVBits Result = new cVBits();
      if (IsEmpty)
        return Result;

      for (int iVBit = 0; iVBit < mVBits.Count; iVBit++) {
        cVBit VBit1 = mVBits[iVBit];

        if (!VBit1.IsInGap) continue;

        if (GapBeginsAt(iVBit) && (!Result.IsEmpty)) {
          Result.AddOrAppendText(vsSepBetweenGaps);
        }

        if (VBit1.IsSpecial) {
          Result.AddSpecial(VBit1.meSpecial, VBit1.msStySC);
        } else {
          Result.AddOrAppendText(VBit1.msText, VBit1.msStySC);
        }
      }
      return Result;
    }

    /// <summary>
    /// Copies the pieces with gap number vjIGap wherever they lie, dropping the gap numbers; with
    /// -1 it returns everything outside gaps.
    /// </summary>
    internal cVBits ToGapCont(int vjIGap) {
      cVBits Result = new cVBits();

      foreach (cVBit VBit1 in mVBits) {
        if (VBit1.mjGap != vjIGap)
          continue;

        if (VBit1.IsSpecial) {
          Result.AddSpecial(VBit1.meSpecial, VBit1.msStySC);
        } else {
          Result.AddOrAppendText(VBit1.msText, VBit1.msStySC);
        }
      }

      return Result;
    }

    /// <summary>
    /// Our own pieces are disposed first. A null or IsEmpty model leaves the list empty, dropping
    /// even the model's empty text pieces.
    /// </summary>
    internal void CopyFrom(cVBits vModel) {
      Clear();
      if ((vModel == null) || vModel.IsEmpty)
        return;

      mVBits = new List<cVBit>(vModel.BitCount);
      foreach (cVBit VBit1 in vModel.mVBits)
        mVBits.Add(new cVBit(VBit1));
    }

    /// <summary>
    /// Bounds are clamped, so (-3, 10) on a five-piece model copies pieces 0 to 4; an empty span
    /// after clamping leaves the list empty.
    /// </summary>
    internal void CopyFrom(cVBits vModel, int vjBitMin, int vjBitMax) {
      Clear();
      if ((vModel == null) || vModel.IsEmpty)
        return;

      int iBitMin = System.Math.Max(vjBitMin, 0);
      int iBitMax = System.Math.Min(vjBitMax, vModel.BitCount - 1);
      if (iBitMax < iBitMin)
        return;

      mVBits = new List<cVBit>(iBitMax - iBitMin + 2);
      for (int I = iBitMin; I <= iBitMax; I++)
        mVBits.Add(new cVBit(vModel.mVBits[I]));
    }
    
    /// <summary>
    /// Clamps like the other range copy, but the text pieces at the range's first and last index
    /// are cut to mkFirstChar through mkLastChar inclusive, or to "" when that span is empty.
    /// Specials are copied whole. Cutting is tied to the unclamped mjFirstBit and mjLastBit, so a
    /// bound outside the model means no cut at that end.
    /// </summary>
    internal void CopyFrom(cVBits vModel, cVBitsRange vRange) {
      Clear();
      if ((vModel == null) || vModel.IsEmpty)
        return;

      int iBitMin = System.Math.Max(vRange.mjFirstBit, 0);
      int iBitMax = System.Math.Min(vRange.mjLastBit, vModel.BitCount - 1);
      if (iBitMax < iBitMin)
        return;

      mVBits = new List<cVBit>(iBitMax - iBitMin + 1);
      for (int I = iBitMin; I <= iBitMax; I++) {
        cVBit VBit1 = new cVBit(vModel.mVBits[I]);

        if (!VBit1.IsSpecial) {
          if ((I == vRange.mjFirstBit) || (I == vRange.mjLastBit)) {
            int jFirstChar = 0;
            if (I == vRange.mjFirstBit) jFirstChar = vRange.mkFirstChar;

            int jLastChar = VBit1.msText.Length;
            if (I == vRange.mjLastBit) jLastChar = vRange.mkLastChar + 1;

            if (jLastChar > jFirstChar)
              VBit1.msText = VBit1.msText.Substring(jFirstChar, jLastChar - jFirstChar);
            else
              VBit1.msText = "";
          }
        }
        mVBits.Add(VBit1);
      }
    }

    /// <summary>
    /// Appends copies of the model's pieces without merging them into our last piece, unlike
    /// AddOrAppendText.
    /// </summary>
    internal void Append(cVBits vModel) {
      if ((vModel == null) || vModel.IsEmpty)
        return;

      foreach (cVBit VBit1 in vModel.mVBits)
        mVBits.Add(new cVBit(VBit1));
    }

    /// <summary>
    /// Returns the stored piece itself, not a copy, or null when IsEmpty.
    /// </summary>
    internal cVBit FirstBit { get {
      if (IsEmpty)
        return null;
      return mVBits[0];
    }}

    internal cVBit LastBit { get {
      if (IsEmpty)
        return null;
      return mVBits[mVBits.Count - 1];
    }}

    /// <summary>
    /// Invalid indexes are ignored; the removed piece is disposed.
    /// </summary>
    internal void RemoveBit(int vjBit) {
      if (!IsValidBitIndex(vjBit))
        return;

      mVBits[vjBit].Dispose();
      mVBits.RemoveAt(vjBit);
    }

    /// <summary>
    /// Only the gap numbers change; neighbouring text pieces with the same style stay separate
    /// pieces.
    /// </summary>
    internal void RemoveGaps() {
      foreach (cVBit VBit1 in mVBits)
        VBit1.mjGap = -1;
    }

    internal void RemoveGap(int vjGap) {
      foreach (cVBit VBit1 in mVBits) {
        if (VBit1.mjGap == vjGap)
          VBit1.mjGap = -1;
      }
    }

    /// <summary>
    /// Drops every piece up to and including the first sort mark; without a sort mark nothing
    /// changes. Example: ["the ", Sort, "house"] becomes ["house"].
    /// </summary>
    internal void RemoveUntilSort() {
      if (IsEmpty)
        return;

      int jRemoveUntil = IndexOfFirst(cVBit.nSpecial.Sort);
      if (jRemoveUntil < 0)
        return;

      for (int I = 0; I <= jRemoveUntil; I++)
        mVBits[I].Dispose();
      mVBits.RemoveRange(0, jRemoveUntil + 1);
    }

    /// <summary>
    /// First replaces double spaces inside each piece. Then, where a text piece ending in a space
    /// is followed by one starting with a space, a following piece that is just " " is emptied;
    /// otherwise gV.NoSuffixB is applied to the first piece with a space. Emptied pieces are
    /// removed at the end. Example: ["a ", " "] becomes ["a "]. Returns true when anything changed.
    /// </summary>
    internal bool RemoveDoubleSpaces() {
      if (IsEmpty)
        return false;

      // „  “ => „ “
      bool Result = ReplaceText("  ", " ");

      if (mVBits.Count < 2)
        return Result;

      // Now remove double space at end of bit
      bool bRemainsSpace = false;
      for (int I = 0; I <= mVBits.Count - 2; I++) {
        cVBit VBit1 = mVBits[I];
        cVBit VBit2 = mVBits[I + 1];

        if (VBit1.IsSpecial) continue;
        if (VBit2.IsSpecial) continue;
        if (!gV.StrEndsWithB(VBit1.msText, ' ')) continue;
        if (!gV.StrBeginsWithB(VBit2.msText, ' ')) continue;

        if (VBit2.msText == " ")
          VBit2.msText = "";
        else
          VBit1.msText = gV.NoSuffixB(VBit1.msText, ' ');
        bRemainsSpace = true;
        Result = true;
      }

      // Remove empty bits
      if (bRemainsSpace) RemoveEmptyBits();

      return Result;
    }

    /// <summary>
    /// Runs backwards so that removing a piece does not shift pieces still to be visited; specials
    /// are never removed.
    /// </summary>
    internal bool RemoveEmptyBits() {
      if (IsEmpty)
        return false;

      bool Result = false;
      for (int I = mVBits.Count - 1; I >= 0; I--) {
        cVBit VBit1 = mVBits[I];
        if (VBit1.IsSpecial) continue;
        if (VBit1.HasText) continue;

        RemoveBit(I);
        Result = true;
      }
      return Result;
    }

    /// <summary>
    /// Keeps pieces of other kinds in a new list and disposes the rest. Text pieces are of kind
    /// None, so passing None removes all text.
    /// </summary>
    internal void RemoveSpecials(cVBit.nSpecial veSpecial) {
      if (IsEmpty || !Contains(veSpecial))
        return;

      List<cVBit> VVBitsNew = new List<cVBit>();
      foreach (cVBit VBit1 in mVBits) {
        if (VBit1.meSpecial == veSpecial) {
          VBit1.Dispose();
        } else {
          VVBitsNew.Add(VBit1);
        }
      }

      mVBits.Clear();
      mVBits = VVBitsNew;
    }

    internal void RemoveLastBit() {
      if (IsEmpty) return;
      RemoveBit(mVBits.Count - 1);
    }

    /// <summary>
    /// The list takes vNewBit itself, not a copy, and the old piece is disposed. An invalid index
    /// is only reported through gM.UnexpectedCase.
    /// </summary>
    internal void ReplaceBit(int vjBit, cVBit vNewBit) {
      if (!IsValidBitIndex(vjBit))
        gM.UnexpectedCase("");
      else {
        mVBits[vjBit].Dispose();
        mVBits[vjBit] = vNewBit;
      }
    }

    /// <summary>
    /// Restyles the leading run of pieces that share the first piece's style and stops at the first
    /// different one. Example: styles [A, A, B, A] become [N, N, B, A].
    /// </summary>
    internal void ReplaceFirstStyleSc(string vsNewSc) {
      if (IsEmpty)
        return;

      string sFirstSc = FirstStyleSc;
      foreach (cVBit VBit1 in mVBits) {
        if (VBit1.msStySC != sFirstSc) return;
        VBit1.msStySC = vsNewSc;
      }
    }

    internal void ReplaceStyleSc(string vsOldSc, string vsNewSc) {
      if (IsEmpty)
        return;

      foreach (cVBit VBit1 in mVBits) {
        if (VBit1.msStySC == vsOldSc)
          VBit1.msStySC = vsNewSc;
      }
    }

    internal void ReplaceStyleScAll(string vsNewSc) {
      if (IsEmpty)
        return;
      foreach (cVBit VBit1 in mVBits)
        VBit1.msStySC = vsNewSc;
    }

    /// <summary>
    /// Works piece by piece, so a match across a piece border is not replaced.
    /// </summary>
    internal bool ReplaceText(string vsSearch, string vsReplace) {
      if (IsEmpty)
        return false;

      bool bReplaced = false;
      foreach (cVBit VBit1 in mVBits) {
        // Skip specials
        if (VBit1.IsSpecial) continue;
        // Skip bits without text
        if (!VBit1.msText.Contains(vsSearch)) continue;

        VBit1.msText = gV.SReplace(
          VBit1.msText, vsSearch, vsReplace, false);
        bReplaced = true;
      }
      return bReplaced;
    }

    /// <summary>
    /// The index goes through gV.MinMaxInt with bounds 0 and Count, the positions List.Insert
    /// accepts.
    /// </summary>
    internal void InsertVBit(int vjInsertAt, cVBit vNewVBit) {
      vjInsertAt = gV.MinMaxInt(vjInsertAt, 0, mVBits.Count);
      mVBits.Insert(vjInsertAt, vNewVBit);
    }

    /// <summary>
    /// Replaces matches in text pieces by new special pieces with that piece's style and gap,
    /// splitting the text around them. After a match at the start, the special goes before the
    /// shortened piece, which the loop visits next and searches again. After a middle match, the
    /// loop continues with the new tail piece. After a match at the end, it continues past the
    /// special. Example: "x&lt;b&gt;y&lt;b&gt;" with "&lt;b&gt;" becomes "x", special, "y",
    /// special.
    /// </summary>
    internal bool ReplaceText(string vsSearch, cVBit.nSpecial veSpecial) {
      if (IsEmpty)
        return false;

      bool Result = false;
      int I = -1;
      while (I + 1 < mVBits.Count) {
        I++;
        cVBit VBit1 = mVBits[I];

        if (VBit1.IsSpecial) continue;
        int kInstr = VBit1.msText.IndexOf(vsSearch, StringComparison.Ordinal);
        if (kInstr < 0) continue;

        cVBit VVBitNew = new cVBit(veSpecial, VBit1.msStySC, VBit1.mjGap);

        if (VBit1.msText == vsSearch) {
          // Bit contains the search text only
          ReplaceBit(I, VVBitNew);
        } else if (kInstr == 0) {
          // Search text is prefix of Bit's text
          VBit1.msText = gV.NoPrefixB(VBit1.msText, vsSearch);
          InsertVBit(I, VVBitNew);
        } else if (kInstr + vsSearch.Length < VBit1.msText.Length) {
          string sTail = VBit1.msText.Substring(kInstr + vsSearch.Length);
          VBit1.msText = VBit1.msText.Substring(0, kInstr);
          InsertVBit(I + 1, VVBitNew);
          InsertVBit(I + 2, new cVBit(sTail, VBit1.msStySC, VBit1.mjGap));
          I++;
        } else {
          // Search text is suffix of Bit's text
          VBit1.msText = gV.NoSuffixB(VBit1.msText, vsSearch);
          InsertVBit(I + 1, VVBitNew);
          I++;
        }
        Result = true;
      }
      return Result;
    }

    /// <summary>
    /// Each match gets its own copy of vNewBit, so no two pieces share one instance.
    /// </summary>
    internal void ReplaceSpecials(cVBit.nSpecial veSpecial, cVBit vNewBit) {
      if (IsEmpty)
        return;

      for (int I = 0; I < mVBits.Count; I++) {
        if (mVBits[I].meSpecial == veSpecial)
          ReplaceBit(I, new cVBit(vNewBit));
      }
    }


    /// <summary>
    /// False for every index when IsEmpty, even if BitCount is above zero.
    /// </summary>
    internal bool IsValidBitIndex(int viIBit) {
      if (IsEmpty)
        return false;
      return (viIBit >= 0) && (viIBit < mVBits.Count);
    }

    /// <summary>
    /// Strips only ' ' characters from the first piece, removing it and going on with the next when
    /// nothing is left. It stops at a special or at a piece not starting with a space. Example: ["
    /// ", " ab"] becomes ["ab"].
    /// </summary>
    internal bool LTrim_() {
      // (Like VB's LTrim function)
      bool Result = false;
      while (!IsEmpty) {
        cVBit VBit1 = mVBits[0];
        if (VBit1.IsSpecial) break;
        if (!gV.StrBeginsWithB(VBit1.msText, ' ')) break;

        VBit1.msText = VBit1.msText.TrimStart(' ');
        Result = true;
        if (!string.IsNullOrEmpty(VBit1.msText)) 
          break;
        RemoveBit(0);
      }
      return Result;
    }

    /// <summary>
    /// Mirrors LTrim_ at the end of the list.
    /// </summary>
    internal bool RTrim_() {
      // (Like VB's RTrim function)
      bool Result = false;
      while (!IsEmpty) {
        cVBit VBit1 = mVBits[mVBits.Count - 1];
        if (VBit1.IsSpecial) break;
        if (!gV.StrEndsWithB(VBit1.msText, ' ')) break;

        VBit1.msText = VBit1.msText.TrimEnd(' ');
        Result = true;
        if (!string.IsNullOrEmpty(VBit1.msText))
          break;
        RemoveBit(mVBits.Count - 1);
      }
      return Result;
    }

    /// <summary>
    /// The non-short-circuit | makes RTrim_ run even when LTrim_ already changed something.
    /// </summary>
    internal bool Trim_() {
      // (Like VB's Trim function)
      return LTrim_() | RTrim_();
    }

    /// <summary>
    /// One above the highest gap number in use, so numbers skipped below it are not reused.
    /// Example: gaps 0 and 2 give 3.
    /// </summary>
    internal int GapNumFree() {
      // If there are no gaps, the function returns 0
      if (IsEmpty)
        return 0;

      int jGapMax = -1;
      foreach (cVBit VBit1 in mVBits) {
        int jGap1 = VBit1.mjGap;
        if (jGap1 != -1)
          jGapMax = System.Math.Max(jGapMax, jGap1);
      }

      if (jGapMax < 0)
        return 0;

      return jGapMax + 1;
    }

    internal void Revert() {
      if (IsEmpty)
        return;
      Revert(0, mVBits.Count - 1);
    }

    /// <summary>
    /// Reverses the order of the pieces in the clamped span, then calls Revert on each of them.
    /// </summary>
    internal void Revert(int vjVBitMin, int vjVBitMax) {
      if (IsEmpty)
        return;

      vjVBitMin = System.Math.Max(vjVBitMin, 0);
      vjVBitMax = System.Math.Min(vjVBitMax, mVBits.Count - 1);

      mVBits.Reverse(vjVBitMin, vjVBitMax - vjVBitMin + 1);
      for (int I = vjVBitMin; I <= vjVBitMax; I++)
        mVBits[I].Revert();
    }

    /// <summary>
    /// Sums cVBit.CharCount over all pieces, empty ones included, without any IsEmpty check.
    /// </summary>
    internal int CharCount { get {
      int Result = 0;
      foreach (cVBit VBit1 in mVBits)
        Result += VBit1.CharCount;
      return Result;
    }}

    /// <summary>
    /// Unknown for an invalid piece index, None for a text piece, otherwise the special's kind.
    /// </summary>
    internal cVBit.nSpecial GetSpecial(cVBitsPos vVBitsPos) {
      if (!IsValidBitIndex(vVBitsPos.mjBit))
        return cVBit.nSpecial.Unknown;

      cVBit VBit1 = mVBits[vVBitsPos.mjBit];
      if (!VBit1.IsSpecial)
        return cVBit.nSpecial.None;
      return VBit1.meSpecial;
    }

    /// <summary>
    /// '\0' stands for an invalid piece or character index.
    /// </summary>
    internal char GetChar(cVBitsPos vVBitsPos) {
      if (!IsValidBitIndex(vVBitsPos.mjBit))
        return '\0';

      cVBit VBit1 = mVBits[vVBitsPos.mjBit];
      if (!VBit1.IsValidCharIndex(vVBitsPos.mkChar))
        return '\0';

      return VBit1.msText[vVBitsPos.mkChar];
    }


    /// <summary>
    /// Example: "abcd" split at 2 leaves "ab" at vjBit and inserts "cd" at vjBit + 1 with the same
    /// style and gap, since the second piece starts as a copy. Returns false and changes nothing at
    /// character 0 or at an index IsValidCharIndex rejects.
    /// </summary>
    internal bool Split(int vjBit, int vkChar) {
      // - We expect the character at position vkChar to be the first character of a new bit
      // - We also want the character position to be valid

      if (!IsValidBitIndex(vjBit))
        return false;

      cVBit VBit1 = mVBits[vjBit];

      // First character in bit, or invalid character position vkChar MUST NOT be passed
      if ((vkChar == 0) || (!VBit1.IsValidCharIndex(vkChar)))
        return false;

      cVBit VVBit2 = new cVBit(VBit1); // Copy over all values first

      // Now reduce chars in the first new Bit VBit1
      // and also remove the characters of the second new bit VVBit2
      VBit1.msText  = VBit1.msText.Substring(0, vkChar);  // Keep only chars 1 to (vk-1)
      VVBit2.msText = VVBit2.msText.Substring(vkChar);    // Keep only chars vk to end

      InsertVBit(vjBit + 1, VVBit2);

      return true;
    }

    /// <summary>
    /// Positions are half-open: the character at vPosMin is the first in the gap, and the one at
    /// vPosMax is the first after it. Example: ["abcdef"] with vPosMin (0, 2) and vPosMax (0, 4).
    /// The first split gives "ab", "cdef" and moves vPosMax to (1, 2). The second split gives "ab",
    /// "cd", "ef" with vPosMax (2, 0). Only "cd" gets the gap. The result tells only whether a
    /// split happened, and a vsStySc without content keeps each piece's style.
    /// </summary>
    internal bool InsertGap(cVBitsPos vPosMin, cVBitsPos vPosMax, 
        int vjNewGapNum, string vsStySc) { // EDVOKVAPP
      // Starts new gaps (if needed) at positions vPosMin and vPosMax,
      // then inserts a new gap (personally inserts the gap number).
      //
      // Note: vPosMin and vPosMax are VBits positions (bit, char within bit),
      // NOT ordinary char positions from string instructions.

      // cVGap info is managed externally

      bool Result = false;
      // Splitting at vPosMin shifts every later piece by one, so both piece indexes grow, and a
      // vPosMax in the same piece loses vPosMin's character offset.
      if (Split(vPosMin.mjBit, vPosMin.mkChar)) {
        if (vPosMax.mjBit == vPosMin.mjBit)
          vPosMax.mkChar -= vPosMin.mkChar;
        vPosMin.mjBit++;
        vPosMin.mkChar = 0;
        vPosMax.mjBit++;
        Result = true;
      }

      if (Split(vPosMax.mjBit, vPosMax.mkChar)) {
        vPosMax.mjBit++;
        vPosMax.mkChar = 0;
        Result = true;
      }

      for (int I = vPosMin.mjBit; I < vPosMax.mjBit; I++) {
        cVBit VBit1 = mVBits[I];

        VBit1.mjGap = vjNewGapNum;
        if (gV.StrHasContent(vsStySc))
          VBit1.msStySC = vsStySc;
      }

      return Result;
    }

  }
}
