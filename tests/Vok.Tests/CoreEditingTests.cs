using System;
using System.IO;
using System.Linq;
using System.Text;
using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.Lang;
using Vok.Core.User;
using Vok.Core.VF;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class CoreEditingTests : IDisposable
  {
    private readonly string msDiry = Path.Combine(Path.GetTempPath(), "VokCoreEditingTests_" + Guid.NewGuid().ToString("N"));

    public CoreEditingTests()
    {
      Directory.CreateDirectory(msDiry);
    }

    public void Dispose()
    {
      try { Directory.Delete(msDiry, true); } catch (IOException) { }
    }

    /// <summary>
    /// uDict's search in a sorted sgml dictionary, read through the program's chunk reader: the
    /// entry of a word with its text and byte position, the first entry, and for a word the
    /// dictionary lacks only a neighbouring entry.
    /// </summary>
    [Fact]
    public void DictionarySearchFindsEntryInSortedSgmlFile()
    {
      string[] lsWords = { "apfel", "auto", "baum", "brot", "fisch", "garten", "haus", "hund", "katze", "kind", "maus", "tisch", "vogel", "zug" };
      var lsb = new StringBuilder("<doc version=\"1\">\n");
      foreach (string lsWord in lsWords)
        lsb.Append("<entry><lemma>" + lsWord + "</lemma> <trans>" + lsWord.ToUpper() + "</trans></entry>\n");
      string lsPth = Path.Combine(msDiry, "test.sgml");
      File.WriteAllText(lsPth, lsb.ToString());

      cDictSearchResult lFound, lFirst, lMissing;
      cChunkReader lReader = gM.Data.CreateChunkReader(lsPth);
      try
      {
        lFound = uDict.SearchDict(msDiry, "test.sgml", cDicts.nDataType.Sgml, "Kind", false, lReader).Results[0];
        lFirst = uDict.SearchDict(msDiry, "test.sgml", cDicts.nDataType.Sgml, "apfel", false, lReader).Results[0];
        lMissing = uDict.SearchDict(msDiry, "test.sgml", cDicts.nDataType.Sgml, "hase", false, lReader).Results[0];
      }
      finally
      {
        cData.SecureClose(lReader);
      }

      Assert.True(lFound.mbPreciseMatch);
      Assert.Equal("kind", lFound.msKey);
      Assert.Equal("<entry><lemma>kind</lemma> <trans>KIND</trans></entry>", lFound.msSgml);
      Assert.Equal(lsb.ToString().IndexOf("<entry><lemma>kind<", StringComparison.Ordinal), lFound.mlReadPos);

      Assert.True(lFirst.mbPreciseMatch);
      Assert.Equal("apfel", lFirst.msKey);

      Assert.False(lMissing.mbPreciseMatch);
      Assert.Contains(lMissing.msKey, lsWords);
    }

    /// <summary>
    /// Dictionary text has its entities decoded as the sgml renderer does it: an "&amp;" that starts
    /// no entity name stays as written, and "&amp;lambda;" becomes a lambda.
    /// </summary>
    [Fact]
    public void DictionaryTextKeepsAPlainAmpersandAndDecodesLambda()
    {
      Assert.Equal("R & D; \u03BB", cIso.SReplace("R & D; &lambda;", false, cDicts.nDataType.Sgml, true, true, false, null, null));
    }

    /// <summary>
    /// A chapter added as the dictionary's "add chapter" adds one (cCat.Add) with a leading
    /// backslash takes the level of the chapter before it: "\Abschnitt a" after "Lektion 1".
    /// </summary>
    [Fact]
    public void ChapterWithLeadingBackslashTakesLevelOfChapterBefore()
    {
      cCat oCat = new cCat("Kapitel");
      oCat.Add("Lektion 1");

      Assert.Equal("Lektion 1\\Abschnitt a", oCat.Add("\\Abschnitt a").Name);
    }

    /// <summary>
    /// The editor's sort (uEdit.GetAndSortSelection: cSelection.Sort with vbSetSortToResults)
    /// stores each entry's place in the sorted list as its user order, so a later sort by user
    /// order gives the same order.
    /// </summary>
    [Fact]
    public void EditorSortIsStoredAsTheUserOrder()
    {
      cUI oUI = new cUI();
      cAct oAct = new cAct(new cUser(gM.mInstallInfo), cFile.nLocation.Personal, Path.Combine(msDiry, "sort" + gM.msSUFFIX_VT()),
        new cLanguage("Test", "eng"), null, "Test", new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);
      foreach (string sWord in new[] { "Zug", "Apfel", "Haus" })
      {
        cVoc oVoc = oAct.mVF.NewVoc();
        oVoc.SetVEntries("{+" + sWord, "{+" + sWord);
        oAct.mVF.AddVoc(oVoc);
      }
      oAct.LoadFilterSorts(oUI);
      cVFFieldList oSortList = new cVFFieldList();
      oSortList.mFields.Add(new cVFField(gM.nFT.VocCapt1));

      cSelection oSorted = new cSelection(oAct.mVF);
      oSorted.Sort(oAct.mVF, oAct, null, oSortList, oUI, true);
      cSelection oByUser = new cSelection(oAct.mVF);
      oByUser.SortByUserOrder(oAct, false);

      Assert.Equal(new[] { 2, 3, 1 }, oSorted.mItems.Select(o => o.miVocID));
      Assert.Equal(new[] { 2, 3, 1 }, oByUser.mItems.Select(o => o.miVocID));
    }

    [Fact]
    public void AccountDiffSortsFilesByWhatACopyWouldDo()
    {
      string lsSrc = Path.Combine(msDiry, "src");
      string lsDest = Path.Combine(msDiry, "dest");
      Directory.CreateDirectory(lsSrc);
      Directory.CreateDirectory(lsDest);
      var ltOld = new DateTime(2020, 1, 1, 12, 0, 0);
      var ltNew = ltOld.AddDays(1);
      Action<string, string, DateTime> lWrite = (vsDiry, vsFile, vtTime) =>
      {
        string lsPth = Path.Combine(vsDiry, vsFile);
        File.WriteAllText(lsPth, vsFile);
        File.SetLastWriteTime(lsPth, vtTime);
      };
      lWrite(lsSrc, "new.txt", ltOld);          // only in the source
      lWrite(lsDest, "gone.txt", ltOld);        // only in the destination
      lWrite(lsSrc, "newer.txt", ltNew);        // source is newer
      lWrite(lsDest, "newer.txt", ltOld);
      lWrite(lsSrc, "older.txt", ltOld);        // source is older: would overwrite newer data
      lWrite(lsDest, "older.txt", ltNew);
      lWrite(lsSrc, "same.txt", ltOld);         // same time and size
      lWrite(lsDest, "same.txt", ltOld);

      var lDiff = new cAccountDiff();
      lDiff.Add(new cUI(), lsSrc, lsDest, false, "Voc");

      Assert.Equal(1, lDiff.Procedure(cAccountDiff.nProcedure.CopyNew).FileCount);
      Assert.Contains("new.txt", lDiff.Details(cAccountDiff.nProcedure.CopyNew));
      Assert.Equal(1, lDiff.Procedure(cAccountDiff.nProcedure.Delete).FileCount);
      Assert.Contains("gone.txt", lDiff.Details(cAccountDiff.nProcedure.Delete));
      Assert.Equal(1, lDiff.Procedure(cAccountDiff.nProcedure.OverwriteNormal).FileCount);
      Assert.Contains("newer.txt", lDiff.Details(cAccountDiff.nProcedure.OverwriteNormal));
      Assert.Equal(1, lDiff.Procedure(cAccountDiff.nProcedure.OverwriteCritical).FileCount);
      Assert.Contains("older.txt", lDiff.Details(cAccountDiff.nProcedure.OverwriteCritical));
      Assert.Equal(1, lDiff.Procedure(cAccountDiff.nProcedure.Identical).FileCount);
      Assert.Contains("same.txt", lDiff.Details(cAccountDiff.nProcedure.Identical));
    }
  }
}
