using System;
using System.Collections.Generic;

namespace Vok.Core.Dictionary
{
  partial class cEDicts
  {

    #region Constant and member variables

    private const string msTAG_ENTRY = "entry";
    private const string msTAG_NORMAL = "normal";
    private const string msTAG_LEMMA = "lemma";
    private const string msTAG_ITALIC = "italic";
    private const string msTAG_EXAMPLE = "example";
    private const string msTAG_NUM = "num";
    private const string msTAG_SUB = "sub";
    private const string msTAG_SUP = "sup";
    internal const string msFULL_TAG_SUP_B = "<" + msTAG_SUP + ">";
    internal const string msFULL_TAG_SUP_E = "</" + msTAG_SUP + ">";
    private static List<cEDict> mEDicts = new List<cEDict>();

    private static cEDict mCurEDict;
    private static bool mbInitialized;

    #endregion

    #region Initialization

    /// <summary>
    /// All members are static, so no instance is ever needed.
    /// </summary>
    private cEDicts() { } // Because it contains Shared only.

    // Is called automatically on first access.
    internal static void GetEDicts()
    { mEDicts.Clear();
      // On this path the list stays empty and is still marked as initialized, so later accessors
      // do not run the scan again.
      if (gV.Confirm()) { mCurEDict = null; mbInitialized = true; return; }
      // Three sources are scanned in order, and dictionaries from an earlier source come first in
      // mEDicts. EDict(int) uses that order as a 1-based index.
      for (int liI = 1; liI <= 3; liI++)
      { string lsDiry = "";
      switch (liI)
      { case 1: // Check "PC-Bibliothek" installation path.
        lsDiry = cEDictInterface.GetPCBibInstallationPath();
        if (gV.StrHasContent(lsDiry)) { lsDiry = gIO.DiryCombine(lsDiry, "DATA"); } // Subfolder of the installation path.
        break;
      case 2: // Check "e-Wörterbücher" installation path.
        lsDiry = cEDictInterface.GetEWInstallationPath();
        if (gV.StrHasContent(lsDiry)) { lsDiry = gIO.DiryCombine(lsDiry, "DATA"); } // Subfolder of the installation path.
        break;
      case 3:
        if (gV.Confirm()) { lsDiry = ""; }
        else
        { lsDiry = ""; } // Folder with own LDs.
        break;
      } // switch liI
        // A source with no path is skipped. Case 3 always yields an empty path as shown.
        if (!string.IsNullOrEmpty(lsDiry))
        { string[] lsPths = gIO.SecureGetFiles(lsDiry, "*.ld", false); // Add all LDs found to mEDicts.
          if (lsPths != null && lsPths.Length > 0)
            foreach (string lsPth in lsPths)
            { cEDict lEDict = new cEDict(lsPth);
            // Files whose cEDict reports IsValid as false are left out of the list.
            if (lEDict.IsValid) { mEDicts.Add(lEDict); }
            }
        } // if lsDiry
      } // for liI
      // Scanning resets the current dictionary, so the next Initialize call opens the book again.
      mCurEDict = null;
      mbInitialized = true;
    } // GetEDicts

    internal static List<cEDict> EDicts
    { get
      { if (!mbInitialized) { GetEDicts(); }
        return mEDicts;
      }
    } // EDicts

    /// <summary>
    /// viIndex is 1-based. A value outside 1..Count returns null instead of throwing.
    /// </summary>
    internal static cEDict EDict(int viIndex)
    { if (!mbInitialized) { GetEDicts(); }
      if ((viIndex < 1) || (viIndex > mEDicts.Count)) { return null; }
      else { return mEDicts[viIndex - 1]; }
    } // EDict ByIndex

    internal static cEDict EDict(string vsFileBase)
    { if (!mbInitialized) { GetEDicts(); }
      // Matching ignores case because both sides are upper case; for example "hwed" finds
      // FileBaseUCase "HWED". A null vsFileBase throws here.
      vsFileBase = vsFileBase.ToUpper();
      foreach (cEDict lEDict in mEDicts)
        if (lEDict.FileBaseUCase == vsFileBase) { return lEDict; }
      return null;
    } // EDict

    internal static cEDict EDictOfShortTitle(string vsShortTitle)
    { if (!mbInitialized) { GetEDicts(); }
      // Short titles are compared exactly, including case. The first match in list order wins.
      foreach (cEDict lEDict in mEDicts)
        if (lEDict.ShortTitle == vsShortTitle) { return lEDict; }
      return null;
    } // EDictOfShortTitle

    /// <summary>
    /// Makes vEDict the current dictionary and stores the BookID it gets from the library. Returns
    /// whether a current dictionary is set afterwards.
    /// </summary>
    internal static bool Initialize(cEDict vEDict)
    { if (gV.Confirm())
      { return (mCurEDict != null); }
      try
      { if (mCurEDict == vEDict) { return true; } // Save time.
      // The current dictionary is cleared first, so any failure below leaves none rather than the
      // previous one.
      mCurEDict = null;
      if (vEDict == null) { return false; }
      int liBookID = cEDictInterface.InitVokBookAndGetID(vEDict.Diry, vEDict.LDFile);
      if (liBookID <= 0) { return false; }
      vEDict.BookID = liBookID;
      mCurEDict = vEDict;
      // These checks compare the title and file name the library reports with the stored ones and
      // only report a mismatch; the result is unchanged.
      if (gV.Confirm())
      { if (mCurEDict.Title.Trim() != cEDictInterface.GetBookTitle(vEDict.BookID).Trim()) { gM.UnexpectedCase(); }
        if (mCurEDict.FileBaseUCase != cEDictInterface.GetBookName(vEDict.BookID).ToUpper()) { gM.UnexpectedCase(); }
        cEDictInterface.GetBookVersionNr(vEDict.BookID);
        cEDictInterface.GetDLLVersion();
      }
      }
      catch (Exception e) { gM.ErrorMsgDev(e, "", ""); mCurEDict = null; }
      return mCurEDict != null;
    } // Initialize

    #endregion

    #region Searching and Getting Entries by Header

    /// <summary>
    /// Searches vsKey in vEDict and collects results whose lemma equals the key, ignoring case. If
    /// vbOnlyPreciseMatch is false, all results are collected. If nothing is found and
    /// vbApproximationIfNoMatch is set, FindApproximation runs instead.
    /// </summary>
    internal static cDictSearchResults FindEntry(cEDict vEDict, string vsKey, bool vbOnlyPreciseMatch, bool vbApproximationIfNoMatch = false, bool vbClearSearchAfterwards = true)
    {
    cDictSearchResults lDictSearchResults = new cDictSearchResults();
    if (gV.Confirm()) { return lDictSearchResults; }
    try
    { if (vEDict == null)
        gM.UnexpectedCase();
      else if (mCurEDict != vEDict && !Initialize(vEDict)) // Save time.
        gM.UnexpectedCase();
      else if (cEDictInterface.Search(gV.RemoveTagCont(vsKey, msFULL_TAG_SUP_B, msFULL_TAG_SUP_E), mCurEDict.BookID, 0, cEDictInterface.nCharset.ANSI_CHARSET) != cEDictInterface.nResult.Success)
        gM.UnexpectedCase();
      else
      { int liResultCount = cEDictInterface.GetSearchResultCount();
        if (liResultCount != 0)
        { string lsResultHeaders = cEDictInterface.GetSearchResultHeaders(-1, cEDictInterface.nDataTypes.ANSI_DATA);
          if (!string.IsNullOrEmpty(lsResultHeaders))
          { string[] lsHeaders = lsResultHeaders.Split(new char[] { '\n' });
            if (lsHeaders != null && lsHeaders.Length > 0)
              for (int liResult = 0; liResult < lsHeaders.Length; liResult++)
              { if (!string.IsNullOrEmpty(lsHeaders[liResult]))
                { // Determine the lemma matching the current result.
                // Headers are parsed without tags, so the lemma is plain text that can be compared
                // with the key.
                string lsLemma = LemmaWithoutAccents(Parse(lsHeaders[liResult], false, vEDict), vEDict);

                // Check the current result if it is a precise match.
                bool lbPreciseMatch = vsKey == lsLemma;
                // A precise match implies a case-insensitive match, so every precise match is also
                // counted as a case-insensitive one.
                bool lbCaseInsensitiveMatch = lbPreciseMatch || vsKey.ToLowerInvariant() == lsLemma.ToLowerInvariant();
                if (!lbPreciseMatch)
                { // Remove a suffix '<sup>digits</sup>' from the lemma and try it as a last alternative.
                  // Homograph numbers are stripped; for example "Bank<sup>2</sup>" becomes "Bank"
                  // and then matches the key "Bank". Only the last <sup> is checked, and only when
                  // it holds digits alone.
                  int liPos0 = lsLemma.LastIndexOf(msFULL_TAG_SUP_B, System.StringComparison.Ordinal);
                  if (liPos0 >= 0)
                  { int liPos1 = liPos0 + msFULL_TAG_SUP_B.Length;
                  int liPos2 = lsLemma.IndexOf(msFULL_TAG_SUP_E, liPos1, System.StringComparison.Ordinal);
                  if (liPos2 >= 0 && gV.StrConsistsOfChars(lsLemma.Substring(liPos1, liPos2 - liPos1), "0123456789"))
                  { string lsLemma1 = lsLemma.Remove(liPos0, liPos2 + msFULL_TAG_SUP_E.Length - liPos0).Trim();
                    lbPreciseMatch = vsKey == lsLemma1;
                    lbCaseInsensitiveMatch = lbPreciseMatch || vsKey.ToLowerInvariant() == lsLemma1.ToLowerInvariant();
                  }
                  }
                }

                // Add the current result if it matches or if approximate results are allowed.
                if (lbCaseInsensitiveMatch || !vbOnlyPreciseMatch)
                { AddResult(lDictSearchResults, lsLemma, lbPreciseMatch, lbCaseInsensitiveMatch, 1 + liResult, liResultCount, vEDict);
                  // With vbOnlyPreciseMatch set, only the first matching header is kept.
                  if (vbOnlyPreciseMatch) { break; }
                }
                } // if (!string.IsNullOrEmpty(lsHeaders[liResult]))
              } // for (int liResult = 0; liResult < lsHeaders.Length; liResult++)
          } // if (!string.IsNullOrEmpty(lsResultHeaders))
        } // if (liResultCount != 0)
      } // if (match) else
    }
    catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }
    // This runs in its own try block so the search is cleared even when the lookup above threw.
    try
    { if (vbClearSearchAfterwards) { cEDictInterface.ClearSearch(); } }
    catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }

    // Only approximated matches might remain, if only precise matches are to be searched.
    if (!lDictSearchResults.HasResult & vbApproximationIfNoMatch)
    { if (!vbClearSearchAfterwards) { gM.UnexpectedCase(); }
    return FindApproximation(vEDict, vsKey);
    }

    return lDictSearchResults;
    } // FindEntry

    /// <summary>
    /// Shortens the key step by step until the library returns headers that start with the
    /// shortened key. It then adds the first headword at or after the full key, or else the last
    /// one before it.
    /// </summary>
    private static cDictSearchResults FindApproximation(cEDict vEDict, string vsKey)
    { // Called by FindEntry
    // Check parameter.
    cDictSearchResults lDictSearchResults = new cDictSearchResults();
    if (gV.Confirm()) { return lDictSearchResults; }

    // Initialize
    Lang.cCompareInfo lCompareInfo = null;
    if (vEDict != null && vEDict.Lang1 != null && vEDict.Lang1.HasValidIsoLang)
      lCompareInfo = new Lang.cCompareInfo(vEDict.Lang1.IsoLang);
    else
      lCompareInfo = Lang.cCompareInfo.FromInvariantCulture();
    try
    { // Check parameters.
    if (vEDict == null)
      gM.UnexpectedCase();
    else if (mCurEDict != vEDict && !Initialize(vEDict)) // Save time.
      gM.UnexpectedCase();
    else
    {
    // Remove tag <sup>AND</sup> content.
    string lsKeyClean = gV.RemoveTagCont(vsKey, msFULL_TAG_SUP_B, msFULL_TAG_SUP_E);

    // Approximate "partial" results.
    string lsKey = lsKeyClean;
    // liKeyLen starts one above the key length, so the first pass searches the whole key. For
    // "Haus" the passes are "Haus", "Hau", "Ha", "Hz", "Hy", … until one gives a result.
    int liKeyLen = lsKeyClean.Length + 1;
    while (liKeyLen > 1)
    { if (liKeyLen == 2 && lsKey.Length > 1) // Decrementing the second character may help to find the correct approximation.
      { int liAscNr = lsKey[1];
      if ((liAscNr >= 66 && liAscNr <= 90) || (liAscNr >= 98 && liAscNr <= 122)) // B to Z, b to z.
        lsKey = lsKey[0] + ((char)(lsKey[1] - 1)).ToString(); // Minus 1.
      else // No letter to decrement.
        lsKey = lsKeyClean.Substring(0, --liKeyLen);
      }
      else
        lsKey = lsKeyClean.Substring(0, --liKeyLen);
      if (cEDictInterface.Search(lsKey, mCurEDict.BookID, 1, cEDictInterface.nCharset.ANSI_CHARSET) != cEDictInterface.nResult.Success)
      { gM.UnexpectedCase(); break; }
      int liResultCount = cEDictInterface.GetSearchResultCount();
      if (liResultCount != 0)
      { string lsResultHeaders = cEDictInterface.GetSearchResultHeaders(-1, cEDictInterface.nDataTypes.ANSI_DATA);
      if (!string.IsNullOrEmpty(lsResultHeaders))
      { string[] lsHeaders = lsResultHeaders.Split(new char[] { '\n' });
        if (lsHeaders != null && lsHeaders.Length > 0)
        { int liApprox = -1; // liApprox < 0 := None; 0 <= liApprox <= Headers.Length-1 := the best one so far.
          string lsApprox = "";
          bool lbDone = false;
          // The loop stops at the first headword that sorts at or after the full key. Before that,
          // liApprox tracks the last headword seen that sorts before it.
          for (int I = 0; I < lsHeaders.Length && !lbDone; I++) // I = iResult - 1
            if (!string.IsNullOrEmpty(lsHeaders[I]))
            { string lsLemma = LemmaWithoutAccents(Parse(lsHeaders[I], false, vEDict), vEDict);
            int liLen = Math.Min(lsLemma.Length, liKeyLen);
            if (liLen == 0) { gM.UnexpectedCase(); }
            else if (lCompareInfo.Compare(lsLemma.Substring(0, liLen).ToLower(), lsKey.Substring(0, liLen).ToLower()) == 0)
            { switch (lCompareInfo.Compare(lsLemma, lsKeyClean))
              { case -1: liApprox = I; lsApprox = lsLemma; break; // lsLemma < vsKey.
                // Compare is checked only for -1, 0 and 1. Any other negative or positive value
                // leaves both liApprox and lbDone unchanged.
                case 0: case 1: lbDone = true; break;
              }
              if (lbDone) // The current lsLemma is >= vsKey.
              { bool lbCaseInsensitiveMatch = lsLemma.ToLowerInvariant() == lsKeyClean.ToLowerInvariant();
                AddResult(lDictSearchResults, lsLemma, false, lbCaseInsensitiveMatch, 1 + I, liResultCount, vEDict);
              }
            } // if (string.IsNullOrEmpty(lsHeaders[I])) else ...
            } // for (int I = 0; I < lsHeaders.Length && !lbDone; I++)
          // When a headword at or after the key was added, the predecessor is not added as well.
          if (lbDone) { break; } // Exit the while.
          // If no match was found: Add the headword that directly precedes lsKey.
          if (liApprox >= 0)
          { bool lbCaseInsensitiveMatch = lsApprox.ToLowerInvariant() == lsKeyClean.ToLowerInvariant();
          AddResult(lDictSearchResults, lsApprox, false, lbCaseInsensitiveMatch, 1 + liApprox, liResultCount, vEDict);
          break; // Exit the while.
          }
        } // if (lsHeaders != null && lsHeaders.Length > 0)
      } // if (!string.IsNullOrEmpty(lsResultHeaders))
      } // if (liResultCount != 0)
    } // while
    }
    }
    catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }
    // The search is always cleared, so a later call to FindEntry starts with no search state.
    try { cEDictInterface.ClearSearch(); }
    catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }

    // Return.
    return lDictSearchResults;
    } // FindApproximation

    /// <summary>
    /// viIResult is the 1-based position of the result in the current library search. The entry
    /// text is fetched before that search is cleared.
    /// </summary>
    private static void AddResult(cDictSearchResults vDictSearchResults, string vsLemma, bool vbPreciseMatch, bool vbCaseInsensitiveMatch, int viIResult, int viNResult, cEDict vEDict)
    { if (gV.Confirm()) { return; }
      try
      { cDictSearchResult lDictSearchResult = new cDictSearchResult(vsLemma, vbPreciseMatch, vbCaseInsensitiveMatch);
      // An index beyond the result count still adds a result for the lemma, but without entry
      // text.
      if (viIResult <= viNResult) // viIResult starts with 1.
        lDictSearchResult.msSgml = Parse(cEDictInterface.GetVOKSearchResult(viIResult, 1), true, vEDict);
      else gM.UnexpectedCase();
      vDictSearchResults.Add(lDictSearchResult);
      }
      catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }
    } // AddResult

    #endregion

    #region Parsing

    /// <summary>
    /// Turns a raw entry with control codes into text. With vbCreateTags the text is wrapped in
    /// &lt;entry&gt; and segment tags, and &lt; and &gt; in the text are escaped. Without it the
    /// result is plain text, used for lemma comparison.
    /// </summary>
    internal static string Parse(string vsText, bool vbCreateTags, cEDict vEDict)
    {
      if (string.IsNullOrEmpty(vsText)) { return ""; }

      string[] lsTokens = new string[] { "@", "\\", "~" }; // Control characters.
      System.Text.StringBuilder lsbRet = new System.Text.StringBuilder();

      string lsCurrentTag = "";
      if (vbCreateTags)
        ParseAppendStartTag(lsbRet, msTAG_ENTRY, vbCreateTags);

      // Run through the text.
      int liSearch0 = 0; // Where to start search for the current token.
      bool lbStop = false;
      while (!lbStop)
      { // Determine the current token.
        gV.cInstrResult lTokenResult = gV.FirstInstr(liSearch0, vsText, lsTokens);
        // Append the part up to the current token.
        if (!lTokenResult.Found)
        { ParseAppendText(lsbRet, vsText.Substring(liSearch0), vbCreateTags); break; }
        else // if (!lTokenResult.Found)
          ParseAppendText(lsbRet, vsText.Substring(liSearch0, lTokenResult.mkStart - liSearch0), vbCreateTags);
        // Each control character is consumed, so escaped characters that were already appended are
        // not scanned again.
        liSearch0 = lTokenResult.mkStart + 1; // The next search starts right behind the control character.
        // Interpret the control character.
        string lsTokenText = lTokenResult.msText;
        switch (lsTokenText)
        {
          case "~":
            // The type is read from vEDict, so for the HW_ITA_DEU type a ~ stays a literal
            // character.
            if (cEDict.Type(vEDict) == cEDict.nType.HW_ITA_DEU)
              ParseAppendText(lsbRet, "~", vbCreateTags); // Not a hard space in e-WB ita deu.
            else
              ParseAppendText(lsbRet, "\u00A0", vbCreateTags); // Hard space.
            break;
          case "@":
            if (vsText.Length <= lTokenResult.mkStart + 1)
            { gM.UnexpectedCase(); lbStop = true; break; }
            // Evaluate the next character.
            char lcC = vsText[lTokenResult.mkStart + 1];
            // The character after @ is consumed as well, whatever it is; unknown codes are dropped
            // silently.
            liSearch0 = lTokenResult.mkStart + 2; // The next search starts right behind 'lcC'.
            switch (lcC)
            { case '0': case '1': case '2': case '3': case '4': case '5': case '6': case '7': case '8': case '9':
                if (vbCreateTags)
                { // Close the current tag and open the one of the new segment.
                  string lsTag = "";
                  switch (lcC)
                  { case '0': lsTag = msTAG_NORMAL; break;
                    case '1': lsTag = msTAG_LEMMA; break;
                    case '2': lsTag = msTAG_ITALIC; break;
                    case '3': case '4': lsTag = msTAG_EXAMPLE; break;
                    case '7': lsTag = msTAG_NUM; break;
                  } // switch lsTag
                  // Codes 5, 6, 8 and 9 map to no tag, so the current segment stays open.
                  if (!string.IsNullOrEmpty(lsTag))
                  { if (gV.StrHasContent(lsCurrentTag)) { ParseAppendEndTag(lsbRet, lsCurrentTag, vbCreateTags); } // Close the old tag.
                  ParseAppendStartTag(lsbRet, lsTag, vbCreateTags); // Open the new tag.
                  lsCurrentTag = lsTag;
                  }
                } // vbCreateTags
                break;
              case ';':
              case '@':
              case '\\':
              case '~':
                ParseAppendText(lsbRet, lcC.ToString(), vbCreateTags); // Escaped character.
                break;
              case 'C': // Skip up to the next space.
                // If no space follows, parsing stops and the rest of the text is dropped.
                liSearch0 = vsText.IndexOf(' ', liSearch0);
                if (liSearch0 < 0) { lbStop = true; }
                break;
            } // switch lcC
            break;
          case "\\":
            if (vsText.Length <= lTokenResult.mkStart + 1)
            { gM.UnexpectedCase(); lbStop = true; break; }
            bool lbBracketRequired = false; // Bracket required, e.g. for sup/sub.
            bool lbLeaveOutInHeader = false; // Upper case control character.

            // Figure out the text of the nested control sequence.
            if (gV.StrContainsAtB(vsText, liSearch0, "x1F")) { lsTokenText = "x1F"; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "sub{")) { lbBracketRequired = true; lsTokenText = msTAG_SUB; }
            else if (gV.StrContainsAtB(vsText, liSearch0, msTAG_SUB)) { lsTokenText = msTAG_SUB; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "sup{")) { lbBracketRequired = true; lsTokenText = msTAG_SUP; }
            else if (gV.StrContainsAtB(vsText, liSearch0, msTAG_SUP)) { lsTokenText = msTAG_SUP; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "tab")) { lbBracketRequired = true; lsTokenText = "tab"; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "ek ")) { lsTokenText = "ek "; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "ey")) { lsTokenText = "ey"; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "ee")) { lsTokenText = "ee"; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "eb")) { lsTokenText = "eb"; }
            else if (gV.StrContainsAtB(vsText, liSearch0, "\\\r\n")) { lsTokenText = "\\\r\n"; ParseAppendText(lsbRet, "\r\n", vbCreateTags); }
            else if (gV.StrContainsAtB(vsText, liSearch0, "\\")) { lsTokenText = "\\"; ParseAppendText(lsbRet, "\r\n", vbCreateTags); }
            else
            { char lc = vsText[lTokenResult.mkStart + 1];
              // An upper-case single-character code keeps only the bracket text before the first
              // ';', which means what appears as the header.
              lbLeaveOutInHeader = char.IsUpper(lc);
              lbBracketRequired = true; lsTokenText = lc.ToString(); // Single character control sequence, followed by '{...}'.
            }
            liSearch0 += lsTokenText.Length; // The next search starts right behind it.
            // Interpret the nested control sequence.
            bool lbSpace = false; // Content in brackets is not appended.
            switch (lsTokenText)
            { case "tab":
              case "w":
              case "eb":
              // For these codes the bracketed content is skipped, but the closing brace is still
              // found and consumed. No space is actually appended.
              case "F": lbSpace = true; break;
              case msTAG_SUP:
              case msTAG_SUB: if (lbBracketRequired) { break; }
                // Single char superscript or subscript.
                ParseAppendStartTag(lsbRet, lsTokenText, vbCreateTags);
                // A bare \sub or \sup applies to exactly one following character. If the code ends
                // the text, indexing here throws.
                ParseAppendText(lsbRet, vsText[liSearch0].ToString(), vbCreateTags);
                ParseAppendEndTag(lsbRet, lsTokenText, vbCreateTags);
                liSearch0++;
                break;
            } // switch lsTokenText
            if (lbBracketRequired)
            { if (!gV.StrContainsAtB(vsText, liSearch0, '{')) { gM.UnexpectedCase(); }
              else
              { // Get the text of the nested control sequence.
                ++liSearch0;
                int liLongInstr_I1 = vsText.IndexOf('}', liSearch0);
                // The brace that closes the sequence is the first } after which the counts of {
                // and } in between are equal, so nested pairs are skipped.
                while (liLongInstr_I1 >= 0 && gV.InstrCount(vsText, "{", liSearch0, liLongInstr_I1 - 1, false) != gV.InstrCount(vsText, "}", liSearch0, liLongInstr_I1 - 1, false)) { liLongInstr_I1 = vsText.IndexOf('}', liLongInstr_I1 + 1); } // Find also nested brackets.
                if (liLongInstr_I1 < 0) { gM.UnexpectedCase(); }
                else
                {
                  if (!lbSpace)
                  { if (lbLeaveOutInHeader)
                    { // Append the text up to a ';' inside the brackets, if any.
                      // The semicolon search is not limited to the brackets; the check below
                      // discards a ';' found after the closing brace.
                      int liSemicolon = vsText.IndexOf(';', liSearch0);
                      if (liSemicolon < 0 || liSemicolon > liLongInstr_I1)
                        ParseAppendText(lsbRet, vsText.Substring(liSearch0, liLongInstr_I1 - liSearch0), vbCreateTags);
                      else // When ';' is found before 'liLongInstr_I1'.
                        ParseAppendText(lsbRet, vsText.Substring(liSearch0, liSemicolon - liSearch0), vbCreateTags);
                    } // if lbLeaveOutInHeader
                    else
                    { // Append code for superscripts and subscripts. For other cases, use ParseAppendText.
                      string lsValue = vsText.Substring(liSearch0, liLongInstr_I1 - liSearch0);
                      switch (lsTokenText)
                      { case msTAG_SUB:
                          ParseAppendStartTag(lsbRet, msTAG_SUB, vbCreateTags);
                          ParseAppendText(lsbRet, lsValue, vbCreateTags);
                          ParseAppendEndTag(lsbRet, msTAG_SUB, vbCreateTags);
                          break;
                        case msTAG_SUP:
                          ParseAppendStartTag(lsbRet, msTAG_SUP, vbCreateTags);
                          ParseAppendText(lsbRet, lsValue, vbCreateTags);
                          ParseAppendEndTag(lsbRet, msTAG_SUP, vbCreateTags);
                          break;
                        default:
                          ParseAppendText(lsbRet, lsValue, vbCreateTags);
                          break;
                      } // switch lsTokenText
                    } // if lbLeaveOutInHeader else ...
                  } // if (!lbSpace)

                  liSearch0 = liLongInstr_I1 + "}".Length; // The next search starts right behind the closing '}'.
                }
              }
            } // if (lbBracketRequired)
            break;
        } // switch lsTokenText
      } // while (!lbStop)

      // Close the tag for the last segment.
      if (gV.StrHasContent(lsCurrentTag))
        ParseAppendEndTag(lsbRet, lsCurrentTag, vbCreateTags);

      // Plain text skips the tagging adjustments below. With vbCreateTags these adjustments rely
      // on the exact tag text produced above.
      if (!vbCreateTags) { return lsbRet.ToString(); }
      ParseAppendEndTag(lsbRet, msTAG_ENTRY, vbCreateTags);
      string lsRet = lsbRet.ToString();

      // Specific post adjustments
      lsRet = gV.SReplace(lsRet, "&lt;", "&lt#####");
      lsRet = gV.SReplace(lsRet, "&gt;", "&gt#####");

      // Punctuation that closes a normal segment before an example or a number is moved into its
      // own <sep> element.
      lsRet = gV.SReplace(lsRet, ";</normal><example>", "</normal><sep>;</sep><example>");
      lsRet = gV.SReplace(lsRet, ":</normal><example>", "</normal><sep>:</sep><example>");
      lsRet = gV.SReplace(lsRet, ";</normal><num>", "</normal><sep>;</sep><num>");
      lsRet = gV.SReplace(lsRet, "; </normal><num>", "</normal><sep>; </sep><num>");
      lsRet = gV.SReplace(lsRet, ";</normal> <num>", "</normal><sep>; </sep><num>");

      lsRet = gV.SReplace(lsRet, "<example></example>", "");

      lsRet = gV.SReplace(lsRet, "&lt#####", "&lt;");
      lsRet = gV.SReplace(lsRet, "&gt#####", "&gt;");

      // Merges a letter numbering split by a ')' segment; for example
      // "<num>a</num><normal>)</normal><num></num>" becomes "<num.a>a)</num.a>". The longer
      // pattern runs first so its empty normal tag is removed too.
      for (int liStep = 1; liStep <= 2; liStep++)
      { string lsSearch = null;
        if (liStep == 1)
          lsSearch = "</num><normal>)</normal><num></num><normal></normal>";
        else
          lsSearch = "</num><normal>)</normal><num></num>";
        int liFound = -1;
        for (; ; )
        { liFound = lsRet.IndexOf(lsSearch, liFound + 1, System.StringComparison.Ordinal);
          if (liFound < 0) { break; }
          int liSearch1 = lsRet.LastIndexOf("<num>", liFound, System.StringComparison.Ordinal);
          if (liSearch1 >= 0)
          { if (liSearch1 == liFound - ("<num>".Length + 1)) // Exactly one character between the tags.
            { char lc = lsRet["<num>".Length + liSearch1];
            if (!char.IsLetter(lc)) { gM.UnexpectedCase(); } // This replacement MUST contain a letter.
            else
            { lsRet = lsRet.Substring(0, liSearch1) +
              "<num.a>" + lc + ")</num.a>" +
              lsRet.Substring(liFound + lsSearch.Length);
              // Search resumes at the start of the replacement, which keeps it from skipping an
              // overlapping match.
              liFound = liSearch1;
            }
            }
          } // if liSearch1 >= 0
        } // for (;;)
      } // for liStep

      // Classify the numbering tags by their content.
      liSearch0 = 0;
      lsbRet = new System.Text.StringBuilder();
      for (; ; )
      { // Find the first token.
      int liSearch1 = lsRet.IndexOf("<num>", liSearch0, System.StringComparison.Ordinal);
      if (liSearch1 < 0) { lsbRet.Append(lsRet.Substring(liSearch0)); break; }
      lsbRet.Append(lsRet.Substring(liSearch0, liSearch1 - liSearch0)); // Append the text between two tokens.
      liSearch0 = liSearch1; // Now liSearch0 is the position where to begin the second search.
      liSearch1 += "<num>".Length; // Now liSearch1 is the position where to start searching the closing tag.

      int liSearch2 = lsRet.IndexOf("</num>", liSearch1, System.StringComparison.Ordinal);
      if (liSearch2 < 0) { gM.UnexpectedCase(); lsbRet.Append(lsRet.Substring(liSearch0)); break; }
      string lsNumber = lsRet.Substring(liSearch1, liSearch2 - liSearch1);

      string lsTag = null;
      // The first class that fits wins: roman numerals (" .IVX"), then digits, then lower-case
      // letters with parentheses. Anything else stays <num>.
      if (gV.StrConsistsOfChars(lsNumber, " .IVX"))
        lsTag = msTAG_NUM + ".i";
      else if (gV.StrConsistsOfChars(lsNumber, " .0123456789"))
        lsTag = msTAG_NUM + ".1";
      else if (gV.StrConsistsOfChars(lsNumber, " .()abcdefghijklmnopqrstuvwxyz"))
        lsTag = msTAG_NUM + ".a";
      else
        lsTag = msTAG_NUM;
      ParseAppendStartTag(lsbRet, lsTag, vbCreateTags);
      lsbRet.Append(lsNumber);
      ParseAppendEndTag(lsbRet, lsTag, vbCreateTags);

      liSearch0 = liSearch2 + "</num>".Length;
      } // for (;;)
      return lsbRet.ToString();
    } // Parse

    // Mini-routines for Parse: Append start and end tags plus text.
    private static void ParseAppendStartTag(System.Text.StringBuilder vsbRet, string vsTag, bool vbCreateTags)
    { vsbRet.Append("<" + vsTag + ">"); }

    private static void ParseAppendEndTag(System.Text.StringBuilder vsbRet, string vsTag, bool vbCreateTags)
    { vsbRet.Append("</" + vsTag + ">"); }

    /// <summary>
    /// Both line-break forms become one space, so " \r\n" yields a single space rather than two.
    /// </summary>
    private static void ParseAppendText(System.Text.StringBuilder vsbRet, string vsBit, bool vbCreateTags)
    { if (vbCreateTags) { 
        vsBit = gV.SReplace(vsBit, "<", cIso.Replacement(cIso.nIso.lt));
        vsBit = gV.SReplace(vsBit, ">", cIso.Replacement(cIso.nIso.gt));
      }
      vsBit = gV.SReplace(vsBit, " \r\n", " "); // Line breaks become spaces.
      vsBit = gV.SReplace(vsBit, "\r\n", " "); // Line breaks become spaces.
      vsbRet.Append(vsBit);
    } // ParseAppendText

    #endregion

    #region Navigation and Getting Entries by Indexing

    internal static string GetNextEntry(cBoxedString vHeader)
    { if (gV.Confirm()) { vHeader.msValue = ""; return ""; }
      try
      { if (cEDictInterface.NavigateToNextEntry() != cEDictInterface.nResult.Success) { vHeader.msValue = ""; return ""; }
      return GetEntry(vHeader);
      }
      catch (Exception e) { gM.ErrorMsgDev(e, "", ""); vHeader.msValue = ""; return ""; }
    } // GetNextEntry

    internal static string GetPreviousEntry(cBoxedString vHeader)
    { if (gV.Confirm()) { vHeader.msValue = ""; return ""; }
      try
      { if (cEDictInterface.NavigateToPreviousEntry() != cEDictInterface.nResult.Success) { vHeader.msValue = ""; return ""; }
      return GetEntry(vHeader);
      }
      catch (Exception e) { gM.ErrorMsgDev(e, "", ""); vHeader.msValue = ""; return ""; }
    } // GetPreviousEntry

    /// <summary>
    /// Reads the entry at the current library position and returns it tagged. It puts the cleaned
    /// lemma into vHeader, using mCurEDict for the dictionary type.
    /// </summary>
    internal static string GetEntry(cBoxedString vHeader)
    { if (gV.Confirm()) { vHeader.msValue = ""; return ""; }
      try
      { string lsRet = Parse(cEDictInterface.GetVOKEntry(), true, mCurEDict);
      // Only the first <lemma> segment of the entry becomes the header.
      vHeader.msValue = LemmaWithoutAccents(gV.TagCont(1, lsRet, "<" + msTAG_LEMMA + ">", "</" + msTAG_LEMMA + ">"), mCurEDict);
      return lsRet;
      }
      catch (Exception e) { gM.ErrorMsgDev(e, "", ""); vHeader.msValue = ""; return ""; }
    } // GetEntry

    #endregion

    #region Common

    /// <summary>
    /// Normalizes a lemma for comparison. It removes stress and separation marks, and also macrons
    /// when the dictionary's first language is Latin. It turns slashes outside tags into spaces and
    /// strips a trailing comma or semicolon.
    /// </summary>
    private static string LemmaWithoutAccents(string vsLemma, cEDict vEDict) // Only visible within cEDicts.
    {
      // Remove accents and marks.
      vsLemma = gV.SReplace(vsLemma, "·", "");
      vsLemma = gV.SReplace(vsLemma, "ˌ", "");
      vsLemma = gV.SReplace(vsLemma, "ˈ", "");
      vsLemma = gV.SReplace(vsLemma, "˛", "");
      vsLemma = gV.SReplace(vsLemma, "'", "");
      vsLemma = gV.SReplace(vsLemma, "’", ""); // Occurs in e-WB frz deu.
      vsLemma = gV.SReplace(vsLemma, "◇", "");
      vsLemma = gV.SReplace(vsLemma, "◿", "");
      vsLemma = gV.SReplace(vsLemma, "̣", ""); // Occurs in e-WB ITA-DEU.
      if (cEDict.Type(vEDict) == cEDict.nType.PC_BIB)
        vsLemma = gV.SReplace(vsLemma, "|", ""); // Occurs in PC-Bibliothek.
      // Latin characters with macrons.
      if (vEDict != null && vEDict.Lang1 != null && vEDict.Lang1.HasValidIsoLang && vEDict.Lang1.IsoLang.IsLatin)
      { vsLemma = gV.SReplace(vsLemma, "a̅", "a"); vsLemma = gV.SReplace(vsLemma, "e̅", "e"); vsLemma = gV.SReplace(vsLemma, "ī", "i");
        vsLemma = gV.SReplace(vsLemma, "o̅", "o"); vsLemma = gV.SReplace(vsLemma, "u̅", "u"); vsLemma = gV.SReplace(vsLemma, "y̅", "y");
        vsLemma = gV.SReplace(vsLemma, "A̅", "A"); vsLemma = gV.SReplace(vsLemma, "E̅", "E"); vsLemma = gV.SReplace(vsLemma, "Ī", "I");
        vsLemma = gV.SReplace(vsLemma, "O̅", "O"); vsLemma = gV.SReplace(vsLemma, "U̅", "U"); vsLemma = gV.SReplace(vsLemma, "Y̅", "Y");
        vsLemma = gV.SReplace(vsLemma, "ͬ", ""); vsLemma = gV.SReplace(vsLemma, "ͭ", "");
      }
      vsLemma = gV.SReplace(vsLemma, "̲", ""); // Underlining.
      // Replace slashes with spaces except in tags.
      int liPos1 = -1;
      for (; ; )
      { liPos1 = vsLemma.IndexOf('/', liPos1 + 1);
      if (liPos1 < 0) { break; }
      // Slashes inside tags are kept, so closing tags such as </sup> survive.
      if (!gV.TagsEmbrace(vsLemma, liPos1, "<", ">"))
      { vsLemma = gV.StrReplaceMid(vsLemma, liPos1, ' '); }
      }
      vsLemma = vsLemma.Trim();

      // Remove comma or semicolon at the end.
      vsLemma = gV.NoSuffixB(vsLemma, ',');
      vsLemma = gV.NoSuffixB(vsLemma, ';');
      return vsLemma.Trim();
    } // LemmaWithoutAccents

    internal static void ClearSearch()
    { if (gV.Confirm()) { return; }
      try { cEDictInterface.ClearSearch(); }
      catch (Exception e) { gM.ErrorMsgDev(e, "", ""); }
    } // ClearSearch

    #endregion
  } // cEDicts
} // Vok.Core.Dictionary
