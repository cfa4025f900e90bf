/*
 * Reads and converts the tagged text form of dictionary entries (VText), in which every tag is a
 * brace plus one character. The helpers produce plain text, character counts, tag summaries and
 * data-type flags. ToVEntry builds the entry object tree by passing one shared cReader down
 * through ToVLin, ToVBits, ToVMeds, ToVAdds and ToVAddElem. Each of these stops at the first tag
 * it does not handle and returns with that tag still in cReader.Tag, so the caller's switch
 * handles it next. The reader's position is already past that tag, so no tag is ever read twice.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core;
using Vok.Core.Med;

namespace Vok.Core.VEntry
{
  public static class cVData
  {
    // Will be converted into object data structures.
    // The cVEntry.mVPhoneme, .mVMeds, .mVAdds structures are stored ready
    // to be used as object structures.
    //
    // See Data.txt.
    //
    // Data, text based:
    // Dictionary file dds, lines with data
    // Temp entry file in Tmp dir
    // Clipboard text
    // Paste file for drag-n-drop
    // Copy of VText in Composed window, until end of edit
    // VText of temp entry for link popup in composed window, until user moves mouse
    // Undo in composed window: 20 texts

    // 27 dic file (7)
    // 28 clipboard text (8)
    // 29 Temp entry file
    // with {P, {V are stored as cVMed, cVAdd

    //  Format version numbers
    //  40102: VT7.2: Tags simplified

    internal const int miVT7_FORMAT_VERSION = 40102;

    /// <summary>
    /// Every tag is found by searching for this brace, and the tag is always the two characters
    /// starting at it.
    /// </summary>
    internal const string msBR1 = "{"; // "[["
    internal const string msBR2 = "}"; // "]]"

    internal const string msTAG_PHR = "{S"; // start of VPhrase text

    internal const string msTAG_LIN_N = "{+"; // line start Normal
    internal const string msTAG_LIN_F = "{*"; // ..         Form
    internal const string msTAG_LIN_C = "{@"; // ..         Comment

    internal const string msTAG_SEP_E = "{|"; // end of speich part separator on line

    internal const string msTAG_PAR = "{:";
    internal const string msTAG_LF = "{.";
    internal const string msTAG_TAB = "{-";
    internal const string msTAG_SRT = "{'";

    /// <summary>
    /// "{~" and "{G" are the only tags with an argument, which cReader reads up to the next msBR2,
    /// as in "{~2}" or "{G3}".
    /// </summary>
    internal const string msTAG_STY_X = "{~"; // + "[shortcut]}"
    public const string msSTY_SC0 = "0"; // standard style

    private const string msTAG_GAP_X = "{G";  // + "[gapnumber]}"
    internal const string msTAG_GAP = "{[";
    internal const string msTAG_GAP_E = "{]";

    internal const string msTAG_BR1 = "{(";

    internal const string msTAG_MEDS = "{M";
    internal const string msTAG_MEDS_E = "{m";

    internal const string msTAG_ADDS = "{D"; // also in original VT format (switched [[ ]] to { })
    internal const string msTAG_ADDS_E = "{d";

    // IF changes: mItemsBaseIndex, InitTagList, msTAG_LIST

    // MEDIA
    internal enum nMed { aud, pic, vid, txt, pho, ipa } // media tags of VT4 entries, read by cVDataVT4
    /// <summary>
    /// Builds the media tag table indexed by (int)gM.nMT, sized to hold index Last1. Any index not
    /// assigned below stays null.
    /// </summary>
    private static string[] InitTagsMed()
    {
      // A literal brace is written as "{(", so that tag must not contain the closing brace.
      gM.AssertTrue(msTAG_BR1.IndexOf("}") < 0);

      string[] ss = new string[Math.Max(((int)gM.nMT.Last1) + 1, ((int)gM.nMT.Last1) + 1)];

      ss[((int)gM.nMT.Aud)] = "{A";
      ss[((int)gM.nMT.Pic)] = "{P";
      ss[((int)gM.nMT.Vid)] = "{V";
      ss[((int)gM.nMT.Txt)] = "{T";
      ss[((int)gM.nMT.Lnk)] = "{O";
      ss[((int)gM.nMT.Pho)] = "{I";

      return ss;
    }
    /// <summary>
    /// Indexed by (int)gM.nMT; ToVMeds and InitTagList scan it only below gM.nMT.Last1.
    /// </summary>
    internal static string[] msTAG_MED = InitTagsMed();

    // ADD
    private static string[] InitTagsAdd()
    {
      // Indexed by (int)gM.nAddType, so the order must follow that enum; ToVAdds maps a tag back
      // to its type by its index here.
      return new string[] {
        "{0", // &gsC (Control-C)
        "{=", // ..  &
        "{!", // ..  !
        "{?", // ..  ?
        "{#", // ..  #
      };
    }
    internal static string[] msTAG_ADD = InitTagsAdd();

    // LIST
    private static string[] InitTagList()
    {
      // The position of each tag in this list is the index into the bool arrays used by
      // TagListTreatEntry and TagListResult, so those arrays must have TagListLength elements.
      List<string> vs = new List<string>();
      vs.Add(msTAG_PHR);
      vs.Add(msTAG_LIN_N);
      vs.Add(msTAG_LIN_F);
      vs.Add(msTAG_LIN_C);
      vs.Add(msTAG_GAP);
      vs.Add(msTAG_STY_X);
      vs.Add(msTAG_ADDS);
      for (int jTagAdd = 0; jTagAdd < msTAG_ADD.Length; jTagAdd++) vs.Add(msTAG_ADD[jTagAdd]);
      vs.Add(msTAG_MEDS);
      // Adds the media tags for indexes 0 to Last1 - 1.
      for (int jTagMed = 0; jTagMed < ((int)gM.nMT.Last1); jTagMed++) vs.Add(msTAG_MED[jTagMed]);
      return vs.ToArray();
    }
    private static string[] msTAG_LIST = InitTagList();

    // ---

    internal static string StyTag(string vsShortcut) { return msTAG_STY_X + vsShortcut + "}"; }
    /// <summary>
    /// For example, 3 gives "{G3}".
    /// </summary>
    internal static string GapTagWithNum(int vjGapNum) { return GapTagWithNum(vjGapNum.ToString()); }
    internal static string GapTagWithNum(string vsGapNum) { return msTAG_GAP_X + vsGapNum + "}"; }

    /// <summary>
    /// For example, "ab{|cd" returns "cd"; text without the separator tag comes back unchanged.
    /// </summary>
    internal static string RemoveSepFromVLin(string vsVLinText)
    // If start til msTAG_SEP_E is there, it is separator
    // msTAG_SEP_E is no longer kept in text!
    {
      int iPos = vsVLinText.IndexOf(msTAG_SEP_E);
      if (iPos >= 0) return vsVLinText.Substring(iPos + msTAG_SEP_E.Length);
      else return vsVLinText;
    }

    // ======== LIST

    // TagList is a list of tags containded in entries that should not be removed from the dictionary.
    // E.g. all entries must contain one of these tags.
    // It is protection to remove a dictionary with no content.

    internal static int TagListLength { get { return msTAG_LIST.Length; } }

    /// <summary>
    /// Flags only go from false to true, so calling this for many entries gathers which tags occur
    /// anywhere in the set.
    /// </summary>
    internal static void TagListTreatEntry(string vsVEntry, bool[] vbLangHasTag)
    {
      for (int jTag = 0; jTag < msTAG_LIST.Length; jTag++)
        if (!vbLangHasTag[jTag] && (vsVEntry.Contains(msTAG_LIST[jTag]))) vbLangHasTag[jTag] = true;
    }
    /// <summary>
    /// Joins the found tags with ", " after removing the braces, and marks the style tag with "x".
    /// For example, flags set for "{S" and "{~" give "S, ~x".
    /// </summary>
    internal static string TagListResult(bool[] vbLangHasTag)
    {
      StringBuilder vsb = new StringBuilder();

      for (int jTag = 0; jTag < msTAG_LIST.Length; jTag++)
      {
        if (vbLangHasTag[jTag])
        {
          string ss = msTAG_LIST[jTag];
          if (vsb.Length > 0)
          {
            if ((ss == msTAG_ADDS) || (ss == msTAG_MEDS)) vsb.Append(", ");
            else vsb.Append(", ");
          }
          ss = gV.SReplace(ss, msBR1, "", false);
          ss = gV.SReplace(ss, msBR2, "", false);
          if (msTAG_LIST[jTag] == msTAG_STY_X) ss += "x";
          vsb.Append(ss);
        }
      }

      return vsb.ToString();
    }

    // ---- Tags, Texts

    internal static string InsertTagBr(string vsPlainText)
    // If there may be plain text braces within the text, insert {(.
    // The particular tag is chosen, because VText2Text and VText2PlainText converts it to braces again.
    {
      // For example, "a{b" becomes "a{(b", which EntryToPlainText and ToVBits turn back into
      // "a{b".
      return gV.SReplace(vsPlainText, msBR1, msTAG_BR1, false); // {   to {(
    }

    // util

    internal static bool VTextContainsWrd(string vsVText) { return !vsVText.StartsWith(msTAG_PHR); }
    /// <summary>
    /// Looks for the phrase tag anywhere. The word check above is true whenever the text does not
    /// start with the phrase tag.
    /// </summary>
    internal static bool VTextContainsPhr(string vsVText) { return vsVText.Contains(msTAG_PHR); }
    /// <summary>
    /// Finds the tag at the index of gM.nAddType.Inf in msTAG_ADD.
    /// </summary>
    internal static bool VTextContainsAddInf(string vsVText) { return vsVText.Contains(msTAG_ADD[((int)gM.nAddType.Inf)]); }
    /// <summary>
    /// Counts the form line tags "{*" in the text.
    /// </summary>
    internal static int VTextLinFCount(string vsVText) { return gV.InstrCount(vsVText, msTAG_LIN_F); }

    internal static bool VTextContainsStyleShortcut(string vsVText, string vsSc) { return vsVText.Contains(StyTag(vsSc)); }
    /// <summary>
    /// For example, old "1" and new "2" replace each "{~1}" with "{~2}".
    /// </summary>
    internal static string ChangeStyleShortcut(string vsVText, string vsOldSc, string vsNewSc)
    {
      return gV.SReplace(vsVText, StyTag(vsOldSc), StyTag(vsNewSc), false);
    }

    /// <summary>
    /// The style shortcut argument is not used; the result is the empty string.
    /// </summary>
    internal static string EmptyEntryText(string vsDefStySCForMain)
    {
      return ""; // "" => Empty VEntry in Dic => faster
    }

    /// <summary>
    /// An entry whose plain text is only spaces counts as empty. For example, "{+{:" gives " ",
    /// which trims to "".
    /// </summary>
    internal static bool EntryIsEmpty(string vsVText)
    {
      return string.IsNullOrEmpty(EntryToPlainText(vsVText).Trim());
    }

    // TEXT

    internal static string EntryToPlainText(string vsVText)
    {
      // Keeps all text between tags, including text that follows media or add tags. "{(" becomes a
      // brace, structural tags add nothing, and each other tag adds one space.
      StringBuilder vsb = new StringBuilder();

      cReader xr = new cReader(vsVText);
      while (!xr.Done)
      {
        string vsCont = xr.ReadUntilNextTag(); if (gV.StrHasContent(vsCont)) vsb.Append(vsCont);

        // Once the last tag ends the text, Done is already true, so that tag is not passed to the
        // switch.
        if (xr.Done) break;

        switch (xr.Tag)
        {
          // A literal brace written as "{(" comes back as "{".
          case msTAG_BR1: vsb.Append(msBR1); break;

          case msTAG_GAP_X: // no Text (Controls and paper)
          case msTAG_PHR:
          case msTAG_LIN_N: case msTAG_LIN_C: case msTAG_LIN_F: case msTAG_SEP_E:
          case msTAG_SRT:
          case msTAG_STY_X:
          case msTAG_GAP: case msTAG_GAP_E:
          case msTAG_MEDS: case msTAG_ADDS:
            // Done
            break;

          // Tags such as "{:", "{.", "{-", media tags and add tags each stand for one space.
          default: vsb.Append(' '); break;
        }
      }

      return vsb.ToString();
    }

    /// <summary>
    /// Adds the length of every text run, plus one for each "{(". For example, "a{(b" counts 3.
    /// </summary>
    internal static int VTextCharCount(string vsVText)
    {
      int jCharCount = 0;

      cReader xr = new cReader(vsVText);
      while (!xr.Done)
      {
        string vsCont = xr.ReadUntilNextTag(); jCharCount += vsCont.Length;

        // An empty Tag means the last read reached the end of the text without finding a tag.
        if (string.IsNullOrEmpty(xr.Tag)) break;

        if (xr.Tag == msTAG_BR1) jCharCount += msBR1.Length;
      }

      return jCharCount;
    }

    /// <summary>
    /// Writes every tag except "{(" as tag, argument and closing brace, with the text removed. For
    /// example, "{+ab{~3}c" gives "{+}{~3}".
    /// </summary>
    internal static string GetTagsWithoutText(string vsVText)
    {
      StringBuilder vsb = new StringBuilder();

      cReader xr = new cReader(vsVText);
      while (!xr.Done)
      {
        xr.ReadUntilNextTag();

        if (string.IsNullOrEmpty(xr.Tag)) break;

        // "{(" is a literal brace, not a tag, so it is left out.
        if (xr.Tag == msTAG_BR1) { }
        else
        {
          vsb.Append(xr.Tag);
          if (gV.StrHasContent(xr.Argument)) vsb.Append(xr.Argument);
          vsb.Append(msBR2);
        }
      }

      return vsb.ToString();
    }

    // ======== DATA TYPES

    internal static void CalcDataTypes(cVDataTypes vDataTypes, string sVL1, string sVL2)
    {
      // Splits each of the two texts at its first "{S": the part before it is the word part and
      // the rest is the phrase part. Flags are only set, never cleared, so repeated calls gather
      // results over many entries.
      int vkStartForWrd = 0;

      int kStartForPhr = 0;
      kStartForPhr = sVL1.IndexOf(msTAG_PHR, kStartForPhr, StringComparison.Ordinal);
      // Without a phrase tag the whole text is the word part. For example, "{+a{S{*b" splits at 4,
      // so "{+" at 0 is a word tag and "{*" at 6 is a phrase tag.
      if (kStartForPhr < 0) kStartForPhr = sVL1.Length; // starts Word, not Phrase.

      int vkStartForPhr2 = 0;
      vkStartForPhr2 = sVL2.IndexOf(msTAG_PHR, vkStartForPhr2, StringComparison.Ordinal);
      if (vkStartForPhr2 < 0) vkStartForPhr2 = sVL2.Length;

      // Wrd

      if (!vDataTypes.mbHasWrdN)
      {
        // A word tag counts only if it is found before the split in sVL1 or in sVL2.
        int iPos = sVL1.IndexOf(msTAG_LIN_N, vkStartForWrd, StringComparison.Ordinal);
        if ((iPos >= 0) && (iPos < kStartForPhr)) vDataTypes.mbHasWrdN = true;
        else
        {
          iPos = sVL2.IndexOf(msTAG_LIN_N, vkStartForWrd, StringComparison.Ordinal);
          if ((iPos >= 0) && (iPos < vkStartForPhr2)) vDataTypes.mbHasWrdN = true;
        }
      }
      if (!vDataTypes.mbHasWrdF)
      {
        int iPos = sVL1.IndexOf(msTAG_LIN_F, vkStartForWrd, StringComparison.Ordinal);
        if ((iPos >= 0) && (iPos < kStartForPhr)) vDataTypes.mbHasWrdF = true;
        else
        {
          iPos = sVL2.IndexOf(msTAG_LIN_F, vkStartForWrd, StringComparison.Ordinal);
          if ((iPos >= 0) && (iPos < vkStartForPhr2)) vDataTypes.mbHasWrdF = true;
        }
      }
      if (!vDataTypes.mbHasWrdGap)
      {
        int iPos = sVL1.IndexOf(msTAG_GAP, vkStartForWrd, StringComparison.Ordinal);
        if ((iPos >= 0) && (iPos < kStartForPhr)) vDataTypes.mbHasWrdGap = true;
        else
        {
          iPos = sVL2.IndexOf(msTAG_GAP, vkStartForWrd, StringComparison.Ordinal);
          if ((iPos >= 0) && (iPos < vkStartForPhr2)) vDataTypes.mbHasWrdGap = true;
        }
      }
      if (!vDataTypes.mbHasWrdMedPho)
      {
        int iPos = sVL1.IndexOf(msTAG_MED[((int)gM.nMT.Pho)], vkStartForWrd, StringComparison.Ordinal);
        if ((iPos >= 0) && (iPos < kStartForPhr)) vDataTypes.mbHasWrdMedPho = true;
        else
        {
          iPos = sVL2.IndexOf(msTAG_MED[((int)gM.nMT.Pho)], vkStartForWrd, StringComparison.Ordinal);
          if ((iPos >= 0) && (iPos < vkStartForPhr2)) vDataTypes.mbHasWrdMedPho = true;
        }
      }

      // Phr

      if (!vDataTypes.mbHasPhrN)
      {
        // Phrase tags are searched from the split point to the end of the text.
        if (sVL1.IndexOf(msTAG_LIN_N, kStartForPhr, StringComparison.Ordinal) >= 0) vDataTypes.mbHasPhrN = true;
        else
        {
          if (sVL2.IndexOf(msTAG_LIN_N, vkStartForPhr2, StringComparison.Ordinal) >= 0) vDataTypes.mbHasPhrN = true;
        }
      }
      if (!vDataTypes.mbHasPhrF)
      {
        if (sVL1.IndexOf(msTAG_LIN_F, kStartForPhr, StringComparison.Ordinal) >= 0) vDataTypes.mbHasPhrF = true;
        else
        {
          if (sVL2.IndexOf(msTAG_LIN_F, vkStartForPhr2, StringComparison.Ordinal) >= 0) vDataTypes.mbHasPhrF = true;
        }
      }
      if (!vDataTypes.mbHasPhrGap)
      {
        if (sVL1.IndexOf(msTAG_GAP, kStartForPhr, StringComparison.Ordinal) >= 0) vDataTypes.mbHasPhrGap = true;
        else
        {
          if (sVL2.IndexOf(msTAG_GAP, vkStartForPhr2, StringComparison.Ordinal) >= 0) vDataTypes.mbHasPhrGap = true;
        }
      }
      if (!vDataTypes.mbHasPhrMedPho)
      {
        if (sVL1.IndexOf(msTAG_MED[((int)gM.nMT.Pho)], kStartForPhr, StringComparison.Ordinal) >= 0) vDataTypes.mbHasPhrMedPho = true;
        else
        {
          if (sVL2.IndexOf(msTAG_MED[((int)gM.nMT.Pho)], vkStartForPhr2, StringComparison.Ordinal) >= 0)
                        vDataTypes.mbHasPhrMedPho = true;
        }
      }

      // ---- VAdd

      if (!vDataTypes.mbHasAddInf)
      {
        // The Inf add tag counts wherever it occurs, in the word or the phrase part.
        int iPos = sVL1.IndexOf(msTAG_ADD[((int)gM.nAddType.Inf)], vkStartForWrd, StringComparison.Ordinal);
        if (iPos >= 0) vDataTypes.mbHasAddInf = true;
        else
        {
          iPos = sVL2.IndexOf(msTAG_ADD[((int)gM.nAddType.Inf)], vkStartForWrd, StringComparison.Ordinal);
          if (iPos >= 0) vDataTypes.mbHasAddInf = true;
        }
      }
    }

    // ======== Text  >>>>  Model

    internal static void ToVEntry(cVEntry vVEntry, string vsVText)
    {
      // A null or empty text is still parsed when blank lines are wanted, so the blank-line setup
      // below runs.
      if (string.IsNullOrEmpty(vsVText) && !vVEntry.mbBlankLines) return;

      cReader xr = new cReader(vsVText);

      bool vbPhr = false;

      // before or without tag is Normal Word

      gM.AssertTrue(string.IsNullOrEmpty(xr.ReadUntilNextTag()));

      // Each pass finds xr.Tag already set, either by the read above or by ToVLin returning on the
      // tag it could not handle.
      while (!xr.Done)
      {
        string vTag = xr.Tag;
        switch (vTag)
        {
          // Every line after "{S" is a phrase line. No text may stand between "{S" and the next
          // tag.
          case msTAG_PHR: vbPhr = true; gM.AssertTrue(string.IsNullOrEmpty(xr.ReadUntilNextTag())); break;
          case msTAG_LIN_N:
          case msTAG_LIN_C:
          case msTAG_LIN_F:
            {
              cVLin.nType vnType; vnType = cVLin.nType.Normal;
              if (xr.Tag == msTAG_LIN_F) vnType = cVLin.nType.Form;
              if (xr.Tag == msTAG_LIN_C) vnType = cVLin.nType.Comment;
              // ToVLin reads until it meets the next line tag or "{S", and leaves it in xr.Tag for
              // this loop.
              ToVLin(vVEntry.AddEmptyLin(vbPhr, vnType), vbPhr, false, xr);
            }
            break;

          // An unknown tag at line level is reported, and the text up to the next tag is skipped.
          default: gM.UnexpectedCase(""); xr.ReadUntilNextTag(); break;
        }
      }

      // Gives every line and gap blank add lines, then inserts an empty normal line at miWrdCount
      // and appends an empty phrase line with the default separator.
      if (vVEntry.mbBlankLines)
      {
        foreach (cVLin vVLin in vVEntry.mVLins)
        {
          foreach (cVGap vVGap in vVLin.mVGaps) vVGap.mVAdds.AddBlankLines(vVLin.IsPhr);
          vVLin.mVAdds.AddBlankLines(vVLin.IsPhr);
        }

        vVEntry.InsertEmptyLin(false, vVEntry.miWrdCount, cVLin.nType.Normal);
        vVEntry.AddEmptyLinWithDefaultSep(true);
      }

      // Runs last, so the line numbers also cover the lines inserted for blank lines.
      vVEntry.RefreshLinNum();
    }

    /// <summary>
    /// A separator passed separately is put in front of the text with "{|", so the reader gives it
    /// to the line's separator.
    /// </summary>
    internal static void ToVLin_DEV(cVLin vVLin, bool vbPhr, bool vbBlankLines, string vsVText, string vsVSep = "")
    {
      if (gV.StrHasContent(vsVSep)) vsVText = vsVSep + msTAG_SEP_E + vsVText;

      cReader xr = new cReader(vsVText);

      ToVLin(vVLin, vbPhr, vbBlankLines, xr);
    }

    /// <summary>
    /// Fills one line: text into mCont, a leading separator, gaps, media and adds. The style and
    /// gap number carry over between ToVBits calls until "{|" or a gap tag changes them. It returns
    /// on any other tag and leaves that tag in the reader.
    /// </summary>
    private static void ToVLin(cVLin vVLin, bool vbPhr, bool vbBlankLines, cReader vReader)
    {
      cVBits vVBits = vVLin.mCont;
      cVGap vVGap = null;

      string sStyleShortcut = msSTY_SC0; // "0"; // standard
      int jGapNum = -1; // not gap

      while (!vReader.Done)
      {
        ToVBits(vVBits, vReader, ref sStyleShortcut, jGapNum);

        switch (vReader.Tag)
        {
          // Everything read so far becomes the separator; reading goes on into a new content list
          // with default style and no gap.
          case msTAG_SEP_E:
            vVLin.mSep = vVBits; // Sep is start
            vVBits = new cVBits(); vVLin.mCont = vVBits;
            sStyleShortcut = msSTY_SC0; // "0"; // standard
            jGapNum = -1; // not gap
                          // Gap: No tag after a Sep (changek in Text2VBits())
            vVGap = null;
            continue;

          // Text after "{G n}" is marked with gap number n.
          case msTAG_GAP_X: // collect all VAdds and VMeds, VPhon
            jGapNum = gV.DataInt(vReader.Argument);
            continue;

          // Media and adds after "{[" go to the new gap until "{]"; the gap number is the one
          // AddVGap returns.
          case msTAG_GAP:
            vVGap = new cVGap(vVLin, vVLin.IsPhr, false); jGapNum = vVLin.AddVGap(vVGap); continue;

          case msTAG_GAP_E:
            vVGap = null; jGapNum = -1;
            continue;

          // Media and adds attach to the current gap if one is open, otherwise to the line.
          case msTAG_MEDS:
            if (vVGap == null) ToVMeds(vVLin.mVMeds, vReader);
            else ToVMeds(vVGap.mVMeds, vReader);
            break;

          case msTAG_ADDS:
            if (vVGap == null) ToVAdds(vVLin.mVAdds, vbPhr, vbBlankLines, vReader);
            else ToVAdds(vVGap.mVAdds, vbPhr, vbBlankLines, vReader);
            break;

          // Any other tag, such as the next line tag or "{S", ends the line.
          default:
            return;
        }
      }
    }

    /// <summary>
    /// Parses a standalone text into bits. "{|" discards everything before it, so only the content
    /// after the separator stays. "{G n}" sets the gap number until "{]", and any other tag ends
    /// the parse.
    /// </summary>
    internal static void ToVBits(cVBits vVBits, string vsVText)
    {
      if (string.IsNullOrEmpty(vsVText)) return;

      cReader xr = new cReader(vsVText);

      string sStyleShortcut = msSTY_SC0; // "0"; // standard
      int jGapNum = -1; // not gap

      while (!xr.Done)
      {
        ToVBits(vVBits, xr, ref sStyleShortcut, jGapNum);

        switch (xr.Tag)
        {
          case msTAG_SEP_E:
            vVBits.Clear();
            sStyleShortcut = msSTY_SC0; // "0"; // standard
            continue;

          case msTAG_GAP_X: // collect all VAdds and VMeds, VPhon
            jGapNum = gV.DataInt(xr.Argument);
            continue;

          case msTAG_GAP_E:
            jGapNum = -1; continue;

          default:
            return;
        }
      }
    }

    /// <summary>
    /// Appends text runs and the special tags to vVBits. The style set by "{~x}" is returned
    /// through rsStySc so the caller keeps it. It returns on the first other tag, including the
    /// empty tag at the end of the text.
    /// </summary>
    private static void ToVBits(cVBits vVBits, cReader vReader, ref string rsStySc, int vjGapNum = -1)
    {
      // vBits ends with tag
      while (!vReader.Done)
      {
        string vsTagContent = vReader.ReadUntilNextTag();
        if (gV.StrHasContent(vsTagContent)) vVBits.AddOrAppendText(vsTagContent, rsStySc, vjGapNum);

        switch (vReader.Tag)
        {
          case msTAG_PAR: vVBits.AddSpecial(cVBit.nSpecial.Par, rsStySc, vjGapNum); break;
          case msTAG_LF: vVBits.AddSpecial(cVBit.nSpecial.Lf, rsStySc, vjGapNum); break;
          case msTAG_TAB: vVBits.AddSpecial(cVBit.nSpecial.Tab, rsStySc, vjGapNum); break;
          case msTAG_SRT: vVBits.AddSpecial(cVBit.nSpecial.Sort, rsStySc, vjGapNum); break;
          // The style stays in effect for all following text until the next style tag or until the
          // caller resets it.
          case msTAG_STY_X: rsStySc = vReader.Argument; break;
          // A literal brace is appended as text in the current style.
          case msTAG_BR1: vVBits.AddOrAppendText(msBR1, rsStySc, vjGapNum); break;

          default: return;
        }
      }
    }

    // MEDS

    private static void ToVMeds(cVMeds vVMeds, cReader vReader)
    {
      // Reads media elements until "{m". A tag that is not a media tag also ends the loop and is
      // left in the reader for the caller. No text may stand between "{M" and the first media tag.
      gM.AssertTrue(string.IsNullOrEmpty(vReader.ReadUntilNextTag()));
      while (!vReader.Done)
      {
        if (vReader.Tag == msTAG_MEDS_E) break;

        // Type
        gM.nMT meType = gM.nMT.Unknown;
        // Maps the tag back to its media type by its index in msTAG_MED.
        for (int jType = 0; jType < ((int)gM.nMT.Last1); jType++) if (vReader.Tag == msTAG_MED[jType])
          {
            meType = (gM.nMT)jType;
            break;
          }
        if (meType == gM.nMT.Unknown) break;

        // Data
        string sText = ToVMedElemText(vReader);
        cVMedType vVMedType = vVMeds.Type(meType);
        // Phoneme media also get the entry language and the phoneme sources, if any, for the file
        // path cache; a missing entry passes no language and a missing source set null.
        if (meType == gM.nMT.Pho)
        {
          cVEntry vVEntry = vVMeds.ParentEntry;
          cMediaTypeSources vMediaTypeSourcesForUpdFilePathCache = (vVEntry == null) || (vVEntry.mMediaSources == null) ? null :
            vVEntry.mMediaSources.SourcesOfType(gM.nMT.Pho);
          vVMedType.AddElem(sText, false, vVEntry == null ? gM.nHapiLang.None : vVEntry.meHapiLang, vMediaTypeSourcesForUpdFilePathCache, false);
        }
        else vVMedType.AddElem(sText, false);
      }
    }

    /// <summary>
    /// Collects the text after a media tag up to the next real tag, turning each "{(" into a brace.
    /// For example, "{Aa{(b{m" gives "a{b" and leaves Tag as "{m".
    /// </summary>
    private static string ToVMedElemText(cReader vReader)
    {
      string sText = "";

      while (!vReader.Done)
      {
        string s = vReader.ReadUntilNextTag();
        if (gV.StrHasContent(s)) sText += s;

        if (vReader.Tag != msTAG_BR1) break;
        sText += msBR1;
      }

      return sText;
    }

    // ADDS

    private static void ToVAdds(cVAdds vVAdds, bool vbForPhr, bool vbBlankLines, cReader vReader)
    {
      // Reads add elements until "{d", or until a tag that is not an add tag is met, which is left
      // in the reader for the caller.
      gM.AssertTrue(string.IsNullOrEmpty(vReader.ReadUntilNextTag()));
      while (!vReader.Done)
      {
        // Returning here skips the blank-line step at the end of this method; that step runs only
        // when the loop stops on an unknown tag or at the end of the text.
        if (vReader.Tag == msTAG_ADDS_E) return;

        // Type
        gM.nAddType meType = gM.nAddType.None;
        for (int jType = 0; jType < ((int)gM.nAddType.Last1); jType++) if (vReader.Tag == msTAG_ADD[jType])
          {
            meType = (gM.nAddType)jType;
            break;
          }
        if (meType == gM.nAddType.None) break;

        // Data
        cVAddType vVAddType = vVAdds.Type(meType);
        // The element is added to its type before parsing, so its content and separator are filled
        // in place.
        cVAddElem vVAddElem = new cVAddElem(vVAddType, new cVBits(), new cVBits());
        vVAddType.AddElem(vVAddElem);
        ToVAddElem(vVAddElem, vReader);
      }

      if (vbBlankLines) vVAdds.AddBlankLines(vbForPhr);
    }

    /// <summary>
    /// Parses one add element: text up to "{|" becomes its separator, and "{M" adds media to the
    /// element. Any other tag, such as the next add tag or "{d", returns to ToVAdds. Gap numbers
    /// are not used inside adds.
    /// </summary>
    private static void ToVAddElem(cVAddElem vVAddElem, cReader vReader)
    {
      cVBits vVBits = vVAddElem.mCont;

      string sStyleShortcut = msSTY_SC0; // "0"; // standard

      while (!vReader.Done)
      {
        ToVBits(vVBits, vReader, ref sStyleShortcut);

        switch (vReader.Tag)
        {
          case msTAG_SEP_E:
            vVAddElem.mSep = vVBits; // Sep is start
            vVBits = new cVBits(); vVAddElem.mCont = vVBits;
            sStyleShortcut = msSTY_SC0; // "0"; // standard
                                        // No Gap: No tag after a Sep (changek in Text2VBits())
            continue;

          case msTAG_MEDS:
            ToVMeds(vVAddElem.mVMeds, vReader);
            break;

          default:
            return;
        }
      }
    }

    // ======== Reader

    private class cReader
    {
      /// <summary>
      /// Scan state: mkStart and mkTagB bound the text returned by the last read, msTag and
      /// msArgument describe the tag found there, and mkContinue is where the next read starts.
      /// </summary>
      private string msVText;
      private int mkStart;
      private int mkTagB;
      private string msTag;
      private string msArgument;
      private int mkContinue;

      /// <summary>
      /// Callers must call ReadUntilNextTag before using Tag or Argument.
      /// </summary>
      internal cReader(string vsVText)
      {
        msVText = vsVText;
        mkContinue = 0;
        // A trailing brace would make Substring(mkTagB, 2) run past the end, so a space is
        // appended.
        if (gV.StrEndsWithB(msVText, msBR1))
        { // a tag needs two characters
          gM.UnexpectedCase("");
          msVText += " ";
        }
      }

      /// <summary>
      /// Can be true while Tag still holds the last tag read, so callers decide whether to handle
      /// it.
      /// </summary>
      internal bool Done { get { return mkContinue >= msVText.Length; } }
      internal string Tag { get { return msTag; } }
      internal string Argument { get { return msArgument; } }

      /// <summary>
      /// Returns the text from the current position up to the next brace and records the tag found
      /// there. Without a further tag it returns the rest, sets Tag to "" and sets Done.
      /// </summary>
      internal string ReadUntilNextTag()
      {
        mkStart = mkContinue;
        mkTagB = msVText.IndexOf(msBR1, mkStart, StringComparison.Ordinal);
        if (mkTagB < 0)
        { // no more tags
          mkTagB = msVText.Length;
          msTag = "";
          msArgument = null;
          mkContinue = msVText.Length;
          return msVText.Substring(mkStart);
        }

        // A tag is always the brace and the one character after it.
        msTag = msVText.Substring(mkTagB, 2);
        switch (msTag)
        {
          case msTAG_STY_X:
          case msTAG_GAP_X:
            { // tag with argument until "}"
              int kArgStart = mkTagB + msTag.Length;
              // The argument runs up to the next closing brace, and reading continues after that
              // brace.
              int kArgEnd = msVText.IndexOf(msBR2, kArgStart, StringComparison.OrdinalIgnoreCase);
              if (kArgEnd < 0)
              {
                // Without a closing brace the argument is null and reading continues right after
                // the two-character tag.
                gM.UnexpectedCase("");
                msArgument = null;
                mkContinue = mkTagB + msTag.Length;
              }
              else
              {
                msArgument = msVText.Substring(kArgStart, kArgEnd - kArgStart);
                mkContinue = kArgEnd + msBR2.Length;
              }
            }
            break;

          default:
            msArgument = null;
            mkContinue = mkTagB + msTag.Length;
            break;
        }

        // The text between the previous position and the tag's brace, excluding the tag and its
        // argument.
        return msVText.Substring(mkStart, mkTagB - mkStart);
      }
    }
  };
};
