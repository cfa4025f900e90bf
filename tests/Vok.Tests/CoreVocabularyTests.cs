using System;
using System.IO;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.Data.Win;
using Xunit;

namespace Vok.Tests
{
  public class CoreVocabularyTests
  {
    /// <summary>
    /// A vocabulary file made by the program's data part (cDataWin.CreateVF), one entry added,
    /// saved in the binary format and read into a second file object.
    /// </summary>
    [Fact]
    public void VocabularyFileKeepsAddedEntryThroughSaveAndLoad()
    {
      cData oData = new cDataWin();
      string sPth = Path.Combine(Path.GetTempPath(), "VokCoreVocabulary_" + Guid.NewGuid().ToString("N") + ".vok");
      try
      {
        // What cVF.NewDatabase sets up before entries come in: default styles and the two languages.
        cVF oVF = oData.CreateVF();
        oVF.StysCommon.SetPrefs();
        oVF.SetLang(1, new cLanguage("Deutsch", "deu"));
        oVF.SetLang(2, new cLanguage("English", "eng"));
        cVoc oVoc = oVF.NewVoc();
        oVoc.SetVEntries("{+Haus", "{+house");
        oVF.AddVoc(oVoc);
        oVF.Save(sPth);

        cVF oVFRead = oData.CreateVF();
        oVFRead.Load(gM.nVersion.V6, sPth, false);
        Assert.Equal(1, oVFRead.VocCount);
        cVoc oVocRead = oVFRead.VocOfIndex(0);
        Assert.Equal(oVoc.ID, oVocRead.ID);
        Assert.Equal("{+Haus", oVocRead.VEntry(1));
        Assert.Equal("{+house", oVocRead.VEntry(2));
        Assert.Equal(oVoc.Hash, oVocRead.Hash);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// Legacy Greek font text is read backwards, so a mark typed after its vowel joins it, and a
    /// mark after a consonant stays a spacing sign (the vowel-less slot of the static table).
    /// </summary>
    [Theory]
    [InlineData("ba/", "\u03B2\u1F71")]
    [InlineData("b/", "\u03B2\u0384")]
    public void GreekFontTextBecomesUnicodeGreek(string vsLegacy, string vsUnicode)
    {
      Assert.Equal(vsUnicode, cTheoFonts.UnicodeOfGreek(vsLegacy));
    }
  }
}
