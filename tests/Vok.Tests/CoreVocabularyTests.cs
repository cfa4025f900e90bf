using System;
using System.IO;
using Vok.Core;
using Vok.Core.Lang;
using Vok.Core.Tutorial;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class CoreVocabularyTests
  {
    /// <summary>
    /// A new vocabulary file made as the program makes one (cAct, which lets cVF.NewDatabase set it
    /// up), one entry added, saved by cAct.SaveVF and read into a second file object by cVF.Load.
    /// </summary>
    [Fact]
    public void VocabularyFileKeepsAddedEntryThroughSaveAndLoad()
    {
      cUI oUI = new cUI();
      string sPth = Path.Combine(Path.GetTempPath(), "VokCoreVocabulary_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cAct oAct = new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test",
          new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);
        Assert.Equal(gM.nVFOpenError.None, oAct.meVFOpenError);
        cVoc oVoc = oAct.mVF.NewVoc();
        oVoc.SetVEntries("{+Haus", "{+house");
        oAct.mVF.AddVoc(oVoc);
        oAct.SaveVF(oUI);

        cVF oVFRead = gM.Data.CreateVF();
        Assert.Equal(gM.nVFOpenError.None, oVFRead.Load(sPth, false, false, null, oUI));
        Assert.Equal(1, oVFRead.VocCount);
        cVoc oVocRead = oVFRead.VocOfIndex(0);
        Assert.Equal(oVoc.ID, oVocRead.ID);
        Assert.Equal("{+Haus", oVocRead.VEntry(1));
        Assert.Equal("{+house", oVocRead.VEntry(2));
        Assert.Equal(oVoc.Hash, oVocRead.Hash);
        Assert.Equal("Deutsch", oVFRead.Lang(1).Caption);
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// An entry deleted as the editor deletes one (cVoc.Delete) moves the entries after it up a
    /// position, so they keep the positions 1 and 2 and a new entry comes third.
    /// </summary>
    [Fact]
    public void EntriesAfterADeletedEntryMoveUpAPosition()
    {
      cUI oUI = new cUI();
      string sPth = Path.Combine(Path.GetTempPath(), "VokCoreVocabulary_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cAct oAct = new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test",
          new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);
        cVoc[] aVoc = new cVoc[4];
        for (int i = 0; i < 4; i++)
        {
          if (i == 3) aVoc[0].Delete();
          aVoc[i] = oAct.mVF.NewVoc();
          aVoc[i].SetVEntries("{+Wort" + i, "{+word" + i);
          oAct.mVF.AddVoc(aVoc[i]);
        }

        Assert.Equal(new[] { 1, 2, 3 }, new[] { aVoc[1].BaseSort1, aVoc[2].BaseSort1, aVoc[3].BaseSort1 });
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// Tools / XML-V+datei exportieren (cVFXml.WriteXml, as uFrame calls it) writes every sentence
    /// line, also those of the side that has more sentences than the other.
    /// </summary>
    [Fact]
    public void XmlExportKeepsSentencesOfTheLongerSide()
    {
      cUI oUI = new cUI();
      string sPth = Path.Combine(Path.GetTempPath(), "VokCoreVocabularyXml_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      string sXmlPth = Path.ChangeExtension(sPth, ".xml");
      try
      {
        cAct oAct = new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test",
          new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);
        cVoc oVoc = oAct.mVF.NewVoc();
        oVoc.SetVEntries("{+Haus{S{+Satz eins{+Satz zwei", "{+house{S{+sentence one");
        oAct.mVF.AddVoc(oVoc);

        cVFXml.WriteXml(oAct.mVF, sXmlPth, "Test", oUI);

        Assert.Contains("Satz zwei", File.ReadAllText(sXmlPth));
      }
      finally
      {
        File.Delete(sPth);
        File.Delete(sXmlPth);
      }
    }

    /// <summary>
    /// A new study plan, which has no necessary date yet, taken into the activities as cSession
    /// does (cActivityTutorial of the act and its tutorial), is not listed as overdue.
    /// </summary>
    [Fact]
    public void NewStudyPlanIsNotOverdue()
    {
      cUI oUI = new cUI();
      string sPth = Path.Combine(Path.GetTempPath(), "VokCoreVocabulary_" + Guid.NewGuid().ToString("N") + gM.msSUFFIX_VT());
      try
      {
        cAct oAct = new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test",
          new cLanguage("Deutsch", "deu"), new cLanguage("English", "eng"), true, oUI);
        oAct.mTutorial = new cTutorial(oAct, null);
        cActivityTutorial oActivity = new cActivityTutorial(oAct, oAct.mTutorial, Path.ChangeExtension(sPth, gM.msSUFFIX_TT()), oUI);

        Assert.Equal(cActivity.nPriority.Normal, oActivity.Priority(DateTime.Now));
      }
      finally
      {
        File.Delete(sPth);
      }
    }

    /// <summary>
    /// Legacy Greek font text is read backwards, so a mark typed after its vowel joins it, and a
    /// mark after a consonant stays a spacing sign (the vowel-less slot of the static table), and a
    /// combined breathing-and-accent glyph typed before a capital joins the capital.
    /// </summary>
    [Theory]
    [InlineData("ba/", "\u03B2\u1F71")]
    [InlineData("b/", "\u03B2\u0384")]
    [InlineData("\u201CE", "\u1F1D")]
    public void GreekFontTextBecomesUnicodeGreek(string vsLegacy, string vsUnicode)
    {
      Assert.Equal(vsUnicode, cTheoFonts.UnicodeOfGreek(vsLegacy));
    }

    /// <summary>
    /// The text before a gap, "the ", keeps its trailing space in the width the virtual paper lays
    /// out (under Mono it was left out: "the [desk] is" came out as "thedeskis").
    /// </summary>
    [Fact]
    public void TextBeforeGapKeepsTrailingSpace()
    {
      cTextRenderer oTextRenderer = new cTextRenderer();

      Assert.True(oTextRenderer.Width("the ") > oTextRenderer.Width("the"));
    }
  }
}
