using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Text;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Wav;
using Vok.Core.VF;
using Vok.GUI.Win;
using Vok.GUI.Win.Med;
using Xunit;

namespace Vok.Tests
{
  /// <summary>
  /// cWavFile reads a PCM file through the cData that gM.Initialize gets, cuts samples out and
  /// writes the file back, as the audio tools do.
  /// </summary>
  [Collection("gM")]
  public class CoreMediaTests : IDisposable
  {
    private const int miN_SAMPLE = 8000;
    private List<string> msFiles = new List<string>();

    public void Dispose()
    {
      foreach (string sPth in msFiles) { File.Delete(sPth); }
    }

    /// <summary>
    /// A cut inside the file, one reaching before its start and one reaching past its end: each
    /// removes only the samples inside the file, and the file written back holds exactly the rest.
    /// </summary>
    [Theory]
    [InlineData(2000, 4000)]
    [InlineData(-1000, 3000)]
    [InlineData(6000, 5000)]
    public void CutWavIsWrittenBackWithTheRemainingSamples(int viCutStart, int viCutCount)
    {
      string sSource = NewPth(), sDest = NewPth();
      cWavFile oNew = new cWavFile(miN_SAMPLE, 8000, 16, false);
      for (int i = 0; i < miN_SAMPLE; i++) { oNew.mhSampleL[i] = (short)i; }
      Assert.Equal(0, oNew.Save(sSource));

      cWavFile oRead = new cWavFile(sSource, false, null, true);
      Assert.True(oRead.HasSupportedFormat);
      Assert.Equal(miN_SAMPLE, oRead.miNSample);
      oRead.RemoveMid(viCutStart, viCutCount);
      Assert.Equal(0, oRead.Save(sDest));
      oRead.Dispose();

      List<short> lhRest = new List<short>();
      for (int i = 0; i < miN_SAMPLE; i++)
      {
        if (i < viCutStart || i >= viCutStart + viCutCount) { lhRest.Add((short)i); }
      }
      cWavFile oCut = new cWavFile(sDest, false, null, true);
      Assert.Equal(lhRest.Count, oCut.miNSample);
      Assert.Equal(lhRest.Count / 8000.0, oCut.Duration, 6);
      for (int i = 0; i < lhRest.Count; i++) { Assert.Equal(lhRest[i], oCut.mhSampleL[i]); }
      oCut.Dispose();
      Assert.Equal(44 + 2 * lhRest.Count, new FileInfo(sDest).Length);
    }

    /// <summary>
    /// The audio cutter's noise gate with a close interval of no width (begin = end) finds the one
    /// sound of a file, and the piece extracted to a new file holds its samples unchanged.
    /// </summary>
    [Fact]
    public void AudioCutterExtractsSoundWithCloseIntervalOfNoWidth()
    {
      string sSource = NewPth(), sBit = NewPth();
      cWavFile oNew = new cWavFile(miN_SAMPLE, 8000, 16, false);
      for (int i = 2000; i < 4000; i++) { oNew.mhSampleL[i] = 10000; }
      Assert.Equal(0, oNew.Save(sSource));

      cWavFile oMain = new cWavFile(sSource, false, null, false);
      cWavCutOpt oOpt = new cWavCutOpt { mfGateOpenHeight = 0.1f, mfGateCloseHeight = 0.05f, miGateCloseWidth_ms = 100, miGateCloseBegin_ms = 50, miGateCloseEnd_ms = 50 };
      cWavNoiseGate oGate = new cWavNoiseGate();
      Assert.Equal(0, oGate.GetFromOpt(oOpt, oMain, null));
      var oBits = new Vok.Core.Tools.Audio.cWavBits();
      oBits.GetFromWavFile(oMain, oGate, null, null, null);
      Assert.Equal(1, oBits.Count);
      Assert.Equal(sBit, oMain.ExtractBitToNewFile(sBit, oBits, 0, 0, ""));
      oMain.Close();

      cWavFile oBit = new cWavFile(sBit, false, null, true);
      Assert.Equal(2401, oBit.miNSample);
      for (int i = 0; i < 2401; i++) { Assert.Equal(i < 2000 ? 10000 : 0, oBit.mhSampleL[i]); }
      oBit.Dispose();
    }

    /// <summary>
    /// A spectrum with another of the same shape added to it keeps that shape: compared with the
    /// added one, the sum-normalised spectra match.
    /// </summary>
    [Fact]
    public void FourierIntensityWithSameShapeAddedMatchesIt()
    {
      cFourierGraphIntensity oSum = new cFourierGraphIntensity(null, 0, 1, 1, 1, true, 0);
      cFourierGraphIntensity oAdd = new cFourierGraphIntensity(null, 0, 1, 1, 1, true, 0);
      foreach (cFourierGraphIntensity o in new[] { oSum, oAdd })
      {
        o.AddToIntensity(0, 1);
        o.AddToIntensity(1, 3);
        o.FinishInit(null);
      }
      oSum.Add(oAdd, 1);
      Assert.Equal(0, oSum.TestAgainst(oAdd), 9);
    }

    /// <summary>
    /// A sound as the media form stores it with the default MP3 recording format: the WAV is made
    /// MP3 by the LAME encoder (lame.exe in the program's folder, here the tests' folder, where
    /// .ci/run links it), added under its key to a new media collection, which is saved; opened
    /// again by the collection manager, the key gives back the same MP3, which decodes to the
    /// sound's length.
    /// </summary>
    [Fact]
    public void WavMadeMp3IsStoredInMediaCollectionAndReadBack()
    {
      cUI oUI = new cUI();
      string sDiry = Path.Combine(Path.GetTempPath(), "VokMediaColl_" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(sDiry);
      string sWav = Path.Combine(sDiry, "_MediaTemp_1.wav"), sMp3 = Path.Combine(sDiry, "Temp.mp3"), sPCM = Path.Combine(sDiry, "Back.wav");
      string sBase = Path.Combine(sDiry, "Audio_ENG_User_Main"), sIndex = sBase + gM.msSUFFIX_MI(gM.nVersion.V6);
      try
      {
        cWavFile oNew = new cWavFile(8000, 8000, 16, false);
        for (int i = 0; i < 8000; i++) { oNew.mhSampleL[i] = (short)(8000 * Math.Sin(i * 2 * Math.PI * 440 / 8000)); }
        Assert.Equal(0, oNew.Save(sWav));

        cMP3 oMP3 = new cMP3(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lame.exe"));
        Assert.True(oMP3.Initialized);
        Assert.Equal(0, oMP3.CodeToMP3ForUser(sWav, sMp3, null));
        Assert.True(new FileInfo(sMp3).Length > 0);

        cMediaColl oColl = new cMediaColl(gM.nMT.Aud, sBase, gM.mAccess.NewVFAuthorType, false);
        Assert.NotNull(oColl.AddMed(sMp3, "house", oUI, true));
        oColl.MayAutoSave(oUI, null);
        oColl.Save(oUI, false);

        cMediaCollKey oKey = new cMediaCollKey("house");
        Assert.True(gM.mMediaCollManager.HasMed(sIndex, gM.nMT.Aud, oKey));
        string sRead = gM.mMediaCollManager.GetMed(sIndex, gM.nMT.Aud, oKey, sDiry);
        Assert.EndsWith(".mp3", sRead);
        Assert.Equal(File.ReadAllBytes(sMp3), File.ReadAllBytes(sRead));
        Assert.Equal(0, oMP3.DecodeFromMP3(sRead, sPCM, null));
        cWavFile oPCM = new cWavFile(sPCM, false, null, true);
        Assert.Equal(1.0, oPCM.Duration, 1);
        oPCM.Dispose();
      }
      finally
      {
        gM.mMediaCollManager.Close(sIndex, oUI);
        try { Directory.Delete(sDiry, true); } catch (IOException) { }
      }
    }

    /// <summary>
    /// A collection changed with Ändern in the media sources list of the file settings shows its
    /// new file in its row and in the list's tooltip at once.
    /// </summary>
    [Fact]
    public void ChangedCollectionShowsItsNewFileInItsRowAndTooltip()
    {
      cSessionWin oSession = new cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      cMediaCollInfo oNewColl = new cMediaCollInfo(gM.nVersion.V6, Path.GetTempPath(), "Audio_ENG_User_New", cFile.nLocation.Personal);
      Form oForm = new Form();
      ListBox oLst = new ListBox();
      ToolTip oTip = new ToolTip();
      Button[] aCmd = Enumerable.Range(0, 7).Select(i => new Button()).ToArray();
      oForm.Controls.Add(oLst);
      oForm.Controls.AddRange(aCmd);
      cMediaSourcesWin oSourcesUI = new cMediaSourcesWin(oSession, () => cIsoLang.English, (a) => new cMediaCollInfoItem(oNewColl, false), true, false,
        oLst, aCmd[0], aCmd[1], aCmd[2], aCmd[3], aCmd[4], aCmd[5], aCmd[6], oTip);
      cMediaSources oSources = new cMediaSources();
      oSources.SourcesOfType(gM.nMT.Aud).AddSource(cMediaTypeSource.nType.MediaColl, false, Path.Combine(Path.GetTempPath(), "Audio_ENG_User_Old" + gM.msSUFFIX_MI(gM.nVersion.V6)));
      try
      {
        oForm.Show();
        oSourcesUI.Sources = oSources;
        oLst.SelectedIndex = 0;
        aCmd[4].PerformClick();

        Assert.Contains("Audio_ENG_User_New", oLst.GetItemText(oLst.Items[0]));
        Assert.Contains("Audio_ENG_User_New", oTip.GetToolTip(oLst));
      }
      finally
      {
        oForm.Dispose();
      }
    }

    /// <summary>
    /// The media collection editor opens a collection read-only, marks a key record checked and
    /// saves it on Yes: the mark is in the index read again.
    /// </summary>
    [Fact]
    public void KeyMarkedCheckedInReadOnlyCollectionIsSaved()
    {
      cUI oUI = new cUI();
      string sSource = NewPth(), sBase = Path.Combine(Path.GetTempPath(), "Pic_ENG_User_" + Guid.NewGuid().ToString("N"));
      File.WriteAllBytes(sSource, new byte[] { 1, 2, 3 });
      msFiles.Add(sBase + gM.msSUFFIX_MI(gM.nVersion.V6));
      msFiles.Add(sBase + gM.msSUFFIX_MD(gM.nVersion.V6));
      cMediaColl oNew = new cMediaColl(gM.nMT.Pic, sBase, gM.mAccess.NewVFAuthorType, false);
      Assert.NotNull(oNew.AddMed(sSource, "tree", oUI, true));
      oNew.Close(oUI);

      cMediaColl oEdit = new cMediaColl(sBase, true, gM.nMT.Pic, gM.nVersion.V6);
      Assert.False(oEdit.KeyRef("tree").Checked);
      oEdit.KeyRef("tree").Checked = true;
      oEdit.Save(oUI, false);
      oEdit.Dispose();

      Assert.True(new cMediaColl(sBase, true, gM.nMT.Pic, gM.nVersion.V6).KeyRef("tree").Checked);
    }

    /// <summary>
    /// The media collection editor opens a collection read-only, marks the key house deleted,
    /// saves and compacts it: only tree and its media remain, and the data file holds only them.
    /// </summary>
    [Fact]
    public void KeyDeletedInEditorIsRemovedByCompactData()
    {
      cUI oUI = new cUI();
      string sHouse = NewPth(), sTree = NewPth(), sBase = Path.Combine(Path.GetTempPath(), "Audio_ENG_User_" + Guid.NewGuid().ToString("N"));
      File.WriteAllBytes(sHouse, new byte[] { 1, 2, 3, 4, 5 });
      File.WriteAllBytes(sTree, new byte[] { 6, 7, 8 });
      msFiles.Add(sBase + gM.msSUFFIX_MI(gM.nVersion.V6));
      msFiles.Add(sBase + gM.msSUFFIX_MD(gM.nVersion.V6));
      cMediaColl oNew = new cMediaColl(gM.nMT.Aud, sBase, gM.mAccess.NewVFAuthorType, false);
      oNew.AddMed(sHouse, "house", oUI, true);
      oNew.AddMed(sTree, "tree", oUI, true);
      oNew.Close(oUI);

      cMediaColl oEdit = new cMediaColl(sBase, true, gM.nMT.Aud, gM.nVersion.V6);
      oEdit.KeyRef("house").Deleted = true;
      oEdit.Save(oUI, false);
      oEdit.CompactData(oUI);
      oEdit.Dispose();

      cMediaColl oRead = new cMediaColl(sBase, true, gM.nMT.Aud, gM.nVersion.V6);
      Assert.Equal(1, oRead.KeyRefCount);
      Assert.Equal(1, oRead.MedRefCount);
      Assert.Equal(3, new FileInfo(sBase + gM.msSUFFIX_MD(gM.nVersion.V6)).Length);
      string sRead = oRead.GetMed(new cMediaCollKey("tree"), Path.GetTempPath());
      msFiles.Add(sRead);
      Assert.Equal(new byte[] { 6, 7, 8 }, File.ReadAllBytes(sRead));
    }

    /// <summary>
    /// The text import keeps the order and the checked state of its style list in the stored
    /// options, and hands both back as shortcut lists that the style list is rebuilt from.
    /// </summary>
    [Fact]
    public void TextImportKeepsStyleOrderAndCheckedStylesThroughStoredOptions()
    {
      var oOpt = new Vok.Core.Export.Text.cTextImportOpt();
      Assert.Null(oOpt.StyShortcutsChecked);
      var oBuilder = new Vok.Core.Export.Text.cTextImportOptStyShortcutsBuilder();
      oBuilder.AddShortcut("G", true);
      oBuilder.AddShortcut("N", false);
      oBuilder.AddShortcut("B", true);
      oOpt.SetStyShortcuts(oBuilder);

      var oRead = new Vok.Core.Export.Text.cTextImportOpt();
      oRead.FromStringV(gM.nVersion.V6, oOpt.ToStringV(), new cUI());
      Assert.Equal(new[] { "G", "N", "B" }, oRead.StyShortcutsOrder);
      Assert.Equal(new[] { "G", "B" }, oRead.StyShortcutsChecked);
    }

    /// <summary>
    /// A print card header line with a headword placeholder, as typed in the print form, comes
    /// back the same from the stored options.
    /// </summary>
    [Fact]
    public void PrintCardHeaderKeepsHeadwordPlaceholderThroughStoredOptions()
    {
      cUI oUI = new cUI();
      string sPth = NewPth() + gM.msSUFFIX_VT();
      msFiles.Add(sPth);
      cVF oVF = new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test", new cLanguage("English", "eng"), new cLanguage("Deutsch", "deu"), true, oUI).mVF;
      var oOpt = new Core.Export.Printing.cPrintCardHeaders();
      oOpt.mHeaderFront[0].SetElementsCaption(oVF, oUI, "Nr. [English-Stichwörter]");

      var oRead = new Core.Export.Printing.cPrintCardHeaders();
      oRead.FromStringV(gM.nVersion.V6, oOpt.ToStringV(), oUI);
      Assert.Equal("Nr. [English-Stichwörter]", oRead.mHeaderFront[0].GetElementsCaption(oVF, oUI));
    }

    /// <summary>
    /// The text export of the sentences from the second on of both languages, laid out side by
    /// side row by row (uTextFile's fields, a layout as the export form passes it): the sentences
    /// of the longer side that have no partner are written too.
    /// </summary>
    [Fact]
    public void TextExportWritesAllSentencesOfTwoColumns()
    {
      cUI oUI = new cUI();
      string sPth = NewPth() + gM.msSUFFIX_VT();
      msFiles.Add(sPth);
      var oSession = new GUI.Win.cSessionWin(gM.nVersion.V6, gM.mInstallInfo.mUIDefaultIsoLang, gM.mAccess.Publisher, new GUI.Win.cFormsWin(), new GUI.Win.Info.cHelpWin(gM.nVersion.V6));
      var oAct = new cAct(null, cFile.nLocation.Personal, sPth, new cLanguage("Test", "eng"), null, "Test", new cLanguage("English", "eng"), new cLanguage("Deutsch", "deu"), true, oUI);
      cVoc oVoc = oAct.mVF.NewVoc();
      oVoc.SetVEntries("{+house{S{+{:{|One.{+{:{|Two.{+{:{|Three.", "{+Haus{S{+{:{|Eins.{+{:{|Zwei.");
      oAct.mVF.AddVoc(oVoc);
      var oU = new uTextFile(oSession);
      var aFields = oU.PrepareShow(new uTextFile.cShowArgs(cTextFile.nTask.ExportText, oAct)).OfType<cTextFileField>().Where(f => f.meBlock == cTextFileField.nBlock.Phr2OrHigher).ToArray();
      var oExport = new cTextExport { msFirstText = "", msLastText = "" };
      oExport.InitGapMark(new cTextFile.cMarkStyle());
      oU.ToTextExport2(oExport, new cSelection(oAct.mVF), cTextFile.ChangeText("<ENTER>[" + aFields[0].Caption + "]<TAB>[" + aFields[1].Caption + "]"), new cTextFileStyProp.nType[0]);
      oExport.SetDest(cTextExport.nExportDest.RetVal, cTextExport.nDestFormat.PlainText, "");

      Assert.Equal("\r\nTwo.\tZwei.\r\nThree.\t", oExport.Start(null, null, oUI).msText);
    }

    /// <summary>
    /// Smart Mobile's "AVI-Video mit Ton" as cSmartMobile joins the AVI classes: a video stream
    /// begun with a first picture shown for 3 frames, 2 more frames, then the sound track added at
    /// the close. The file written (through avifil32, here the stand-in that .ci/run builds beside
    /// the tests) holds a 24-bit video stream of the picture's size with 5 frames and a PCM stream
    /// of the sound's samples.
    /// </summary>
    [Fact]
    public void SmartMobileAviHoldsItsFramesAndSoundTrack()
    {
      string sWav = NewPth(), sAvi = NewPth();
      cWavFile oNew = new cWavFile(8000, 11025, 16, false);
      Assert.Equal(0, oNew.Save(sWav));
      using (var bmp = new System.Drawing.Bitmap(64, 48))
      {
        var oAvi = new Vok.Core.Export.Video.Avi.cAviManager(sAvi, false);
        oAvi.AddVideoStream(true, 2.0, bmp, 3).AddFrame(bmp, 2);
        oAvi.AddAudioStream(sWav, 0);
        oAvi.Close();
      }

      byte[] y = File.ReadAllBytes(sAvi);
      var lChunks = new List<KeyValuePair<string, int>>();
      RiffChunks(y, 12, y.Length, lChunks);
      Func<string, int> Count = s => lChunks.FindAll(c => c.Key == s).Count;
      int[] iStrh = lChunks.FindAll(c => c.Key == "strh").ConvertAll(c => c.Value).ToArray();
      int[] iStrf = lChunks.FindAll(c => c.Key == "strf").ConvertAll(c => c.Value).ToArray();
      Assert.Equal(2, iStrh.Length);
      Assert.Equal("vids", System.Text.Encoding.ASCII.GetString(y, iStrh[0], 4));
      Assert.Equal(5, BitConverter.ToInt32(y, iStrh[0] + 32));
      Assert.Equal(new[] { 64, 48 }, new[] { BitConverter.ToInt32(y, iStrf[0] + 4), BitConverter.ToInt32(y, iStrf[0] + 8) });
      Assert.Equal(24, BitConverter.ToInt16(y, iStrf[0] + 14));
      Assert.Equal(5, Count("00db"));
      Assert.Equal("auds", System.Text.Encoding.ASCII.GetString(y, iStrh[1], 4));
      Assert.Equal(8000, BitConverter.ToInt32(y, iStrh[1] + 32));
      Assert.Equal(new[] { 1, 1, 11025, 16 }, new[] { BitConverter.ToInt16(y, iStrf[1]), BitConverter.ToInt16(y, iStrf[1] + 2), BitConverter.ToInt32(y, iStrf[1] + 4), BitConverter.ToInt16(y, iStrf[1] + 14) });
      Assert.Equal(1, Count("01wb"));
      Assert.Equal(1, Count("idx1"));
    }

    /// <summary>
    /// A line's phonetics element given as IPA, copied with the line's media as the add-info swap
    /// of the export does: the copy is a phonetics element again, with the same words and IPA.
    /// </summary>
    [Fact]
    public void CopiedPhoneticsElementKeepsItsWords()
    {
      Core.VEntry.cVLin oLin = new Core.VEntry.cVEntry(1, "{+house").FirstVLin;
      oLin.mVMeds.TypePho.AddElem("IPA:haʊs", false, gM.nHapiLang.UK, null);
      var oPhon = (Core.VEntry.cVPhon)oLin.mVMeds.TypePho.FirstElem;

      var oCopy = new Core.VEntry.cVMeds(oLin, oLin.mVMeds).TypePho.FirstElem as Core.VEntry.cVPhon;
      Assert.NotNull(oCopy);
      Assert.Equal(oPhon.mWords, oCopy.mWords);
      Assert.Equal(oPhon.IpaCaption(true, false), oCopy.IpaCaption(true, false));
    }

    /// <summary>
    /// Lists the chunks of a RIFF file below its lists, by tag and the offset of their data.
    /// </summary>
    private static void RiffChunks(byte[] y, int iStart, int iEnd, List<KeyValuePair<string, int>> lChunks)
    {
      for (int i = iStart; i + 8 <= iEnd; )
      {
        string sTag = System.Text.Encoding.ASCII.GetString(y, i, 4);
        int n = BitConverter.ToInt32(y, i + 4);
        if (sTag == "LIST") { RiffChunks(y, i + 12, i + 8 + n, lChunks); }
        else { lChunks.Add(new KeyValuePair<string, int>(sTag, i + 8)); }
        i += 8 + n + (n & 1);
      }
    }

    private string NewPth()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokMedia_" + Guid.NewGuid().ToString("N") + ".wav");
      msFiles.Add(sPth);
      return sPth;
    }
  }
}
