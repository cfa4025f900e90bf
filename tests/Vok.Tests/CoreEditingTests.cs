using System;
using System.IO;
using System.Text;
using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.User;
using Xunit;

namespace Vok.Tests
{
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

    // Reads the dictionary file the way the program's file reader does: bytes at a settable position.
    private class cFileChunkReader : cChunkReader
    {
      private readonly FileStream mStream;
      private readonly BinaryReader mReader;

      internal cFileChunkReader(string vsPth) : base(vsPth)
      {
        mStream = new FileStream(vsPth, FileMode.Open, FileAccess.Read, FileShare.Read);
        mReader = new BinaryReader(mStream);
      }

      protected internal override byte[] ReadBytes(int viCount) { return mReader.ReadBytes(viCount); }
      protected internal override Stream BaseStream { get { return mStream; } }
      protected internal override long BaseStreamLength { get { return mStream.Length; } }
      protected internal override long BaseStreamPosition { get { return mStream.Position; } set { mStream.Position = value; } }
      protected internal override void BaseStreamFlush() { }
      protected internal override void Close() { mReader.Close(); }
      protected internal override void Dispose() { mReader.Dispose(); }
    }

    [Fact]
    public void DictionarySearchFindsEntryInSortedSgmlFile()
    {
      string[] lsWords = { "apfel", "auto", "baum", "brot", "fisch", "garten", "haus", "hund", "katze", "kind", "maus", "tisch", "vogel", "zug" };
      var lsb = new StringBuilder("<doc version=\"1\">\n");
      foreach (string lsWord in lsWords)
        lsb.Append("<entry><lemma>" + lsWord + "</lemma> <trans>" + lsWord.ToUpper() + "</trans></entry>\n");
      string lsPth = Path.Combine(msDiry, "test.sgml");
      File.WriteAllText(lsPth, lsb.ToString(), Encoding.Default);
      long llLength = new FileInfo(lsPth).Length;

      // Same entry and lemma tags as uDict.SearchDict uses for sgml dictionaries.
      cDictSearch.cResult lFound, lFirst, lMissing;
      var lReader = new cFileChunkReader(lsPth);
      try
      {
        lFound = new cDictSearch("test.sgml", cDicts.nDataType.Sgml, llLength, "<entry>", "</entry>", "<lemma", "</lemma").Search(false, "Kind", lReader);
        lFirst = new cDictSearch("test.sgml", cDicts.nDataType.Sgml, llLength, "<entry>", "</entry>", "<lemma", "</lemma").Search(false, "apfel", lReader);
        lMissing = new cDictSearch("test.sgml", cDicts.nDataType.Sgml, llLength, "<entry>", "</entry>", "<lemma", "</lemma").Search(false, "hase", lReader);
      }
      finally
      {
        lReader.Close();
      }

      Assert.True(lFound.mbIsPreciseMatch);
      Assert.Equal("kind", lFound.msLemma);
      Assert.Equal("<entry><lemma>kind</lemma> <trans>KIND</trans></entry>", lFound.msText);
      Assert.Equal(lsb.ToString().IndexOf("<entry><lemma>kind<", StringComparison.Ordinal), lFound.mlPos);

      Assert.True(lFirst.mbIsPreciseMatch);
      Assert.Equal("apfel", lFirst.msLemma);

      // A word the dictionary lacks gives no precise match, only a neighbouring entry.
      Assert.False(lMissing.mbIsPreciseMatch);
      Assert.Contains(lMissing.msLemma, lsWords);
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
