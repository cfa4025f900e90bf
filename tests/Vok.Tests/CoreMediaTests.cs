using System;
using System.Collections.Generic;
using System.IO;
using Vok.Core;
using Vok.Core.Med.Wav;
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

    private string NewPth()
    {
      string sPth = Path.Combine(Path.GetTempPath(), "VokMedia_" + Guid.NewGuid().ToString("N") + ".wav");
      msFiles.Add(sPth);
      return sPth;
    }
  }
}
