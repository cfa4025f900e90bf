/*
 * Developer-only test routines that drive cEDictInterface directly. They build indexes from two
 * fixed dictionary files, run a search and split its headers, and show entries and interactive
 * search results in message boxes. They share the static mbInitialized and mCurEDict state with
 * the rest of cEDicts. Each search follows the same order: Search, then read the count, headers or
 * results, then ClearSearch.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.Dictionary
{
  partial class cEDicts
  {
    #region Constant and member variables

    /// <summary>
    /// Base folder for the test data; the routines below combine it with the file bases "hwde" and
    /// "hwed".
    /// </summary>
    private static string msCDEV_DIRY_DATA_DEV = @"C:\Programme\PC-BIB\DATA\";

    #endregion
    
    #region DevOnly_IndependentOfLDCodepage

    #region Initialization

    internal static void TestCreateIndex_DEV(cSession vSession, Vok.Core.Lang.cLangInfos vLangInfos, cSession.ShowBgw vdelShowBgw)
    { if (gV.Confirm(true)) { return; }
      cIndex lIndex = new cIndex();
      cDictIndex lDictIndex = new cDictIndex();
      // Both calls receive the same lDictIndex and the same flags, so the two dictionary
      // directions are passed into one index object.
      lIndex.CreateFromEDict_DEV_UNUSED(vSession, gIO.PthCombine(msCDEV_DIRY_DATA_DEV, "hwde"), "hwde", true, true, true, vLangInfos, lDictIndex, vdelShowBgw);
      lIndex.CreateFromEDict_DEV_UNUSED(vSession, gIO.PthCombine(msCDEV_DIRY_DATA_DEV, "hwed"), "hwed", true, true, true, vLangInfos, lDictIndex, vdelShowBgw);
    } // TestCreateIndex_DEV

    #endregion

    #region Testing

    internal static string[] GetSearchResultHeaders_DEV(string vsPthBase, string vsSearch)
    { if (gV.Confirm(true)) { return null; }
      if (gV.Confirm(false)) { return new string[] { "" }; }
      int lBookID = 0;
      // When the class is already initialized, the current dictionary's BookID is reused.
      // Otherwise the book is opened from the folder of vsPthBase and its file name with ".ld" as
      // extension, so a base path ending in "hwed" opens "hwed.ld" in that folder.
      if (mbInitialized)
        lBookID = mCurEDict.BookID;
      else
      { lBookID = cEDictInterface.InitVokBookAndGetID(gIO.DiryOf(vsPthBase), gIO.WithExtension(gIO.FileOf(vsPthBase), ".ld"));
      if (lBookID <= 0) { gM.UnexpectedCase(""); return null; }
      // Once this is set, later calls take the first branch instead of opening the book again.
      mbInitialized = true;
      }
      string[] lsRet = null;
      // A failed search yields null. Otherwise the header string is split with gM.msCR1_ARRAY, and
      // empty pieces are kept.
      if (cEDictInterface.Search(vsSearch, lBookID, 1, cEDictInterface.nCharset.ANSI_CHARSET) != cEDictInterface.nResult.Success)
        lsRet = null;
      else
        lsRet = cEDictInterface.GetSearchResultHeaders(-1, cEDictInterface.nDataTypes.ANSI_DATA).Split(gM.msCR1_ARRAY, StringSplitOptions.None);
      // Runs whether or not the search succeeded, and only after the headers have been read.
      cEDictInterface.ClearSearch();
      return lsRet;
    } // GetSearchResultHeaders_DEV

    #endregion
    #endregion

    #region DevOnly_UnfinishedWithRegardToMetaData

    internal static void Test_DEV(cUI vUI)
    { if (gV.Confirm(true)) { return; }
      if (gV.Confirm(false)) { return; }
      string lsFileBaseNoExt = "hwed";
      vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("DLL-Version: ~1"), gV.CultStr(cEDictInterface.GetDLLVersion(), true)), cOS.MessageBoxButtons.OK);
      vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("e-Wörterbücher: Installationspfad: ~1"), cEDictInterface.GetEWInstallationPath()), cOS.MessageBoxButtons.OK);
      vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("PC-Bibliothek: Installationspfad: ~1"), cEDictInterface.GetPCBibInstallationPath()), cOS.MessageBoxButtons.OK);
      Initialize(EDict(lsFileBaseNoExt));
      int lBookID = mCurEDict.BookID;
      // Overview
      string lsTitle = cEDictInterface.GetBookTitle(lBookID);
      string lsFileBase = cEDictInterface.GetBookName(lBookID);
      // A failure here is only reported; the loop below still runs once.
      if (cEDictInterface.NavigateToFirstEntry() != cEDictInterface.nResult.Success) { vUI.MsgBoxWithProgramTitle(cUI.NoRes("Kein erster Eintrag!"), cOS.MessageBoxButtons.OK); }
      int liN = 0;
      // The loop stops when navigation fails or liN exceeds 30, so at most 31 entries are shown.
      // Navigation is evaluated first, so the cursor still advances once on the last pass.
      do
      { ++liN;
        string lsEntry = cEDictInterface.GetVOKEntry();
        vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("~1. Eintrag in '~2' (~3): ~4"), gV.CultStr(liN), lsTitle, lsFileBase, "\r\n\r\n" + lsEntry), cOS.MessageBoxButtons.OK);
      } while (cEDictInterface.NavigateToNextEntry() == cEDictInterface.nResult.Success && liN <= 30);
      vUI.MsgBoxWithProgramTitle(gV.CultStr(liN, true), cOS.MessageBoxButtons.OK);
      // Searching
      for (; ; )
      { string lsKey = gM.OS.InputBox(cUI.NoRes("Suchwort:"), "", "");
      // An empty or cancelled input ends the search loop.
      if (string.IsNullOrEmpty(lsKey)) { break; }
      if (cEDictInterface.Search(lsKey, lBookID, 0, cEDictInterface.nCharset.ANSI_CHARSET) != cEDictInterface.nResult.Success)
        vUI.MsgBoxWithProgramTitle(cUI.NoRes("Kein Eintrag gefunden."), cOS.MessageBoxButtons.OK);
      else
      { int liResultCount = cEDictInterface.GetSearchResultCount();
        string lsResultHeaders = cEDictInterface.GetSearchResultHeaders(-1, cEDictInterface.nDataTypes.ANSI_DATA);
        vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("Anzahl der Suchergebnisse für '~1' in '~2' (~3): ~4"), lsKey, lsTitle, lsFileBase, gV.CultStr(liResultCount)) +
          "\r\n\r\n" + lsResultHeaders, cOS.MessageBoxButtons.OK);
        // Results are read with 1-based indexes, from 1 up to the count.
        for (int liResult = 1; liResult <= liResultCount; ++liResult)
        { string lsResult = cEDictInterface.GetVOKSearchResult(liResult, 1);
          vUI.MsgBoxWithProgramTitle(gV.Tx(cUI.NoRes("~1. Suchergebnis für '~2':"), gV.CultStr(liResult), lsKey) +
            "\r\n\r\n" + lsResult, cOS.MessageBoxButtons.OK);
        } // for (int liResult = 1; liResult <= liResultCount; ++liResult)
        // Only a successful search is cleared here.
        cEDictInterface.ClearSearch();
      } // if (not found) else
      } // for (; ;)
    } // Test_DEV

    #endregion
  } // cEDicts
} // Vok.Core.Dictionary
