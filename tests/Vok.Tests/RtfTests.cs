using System.Windows.Forms;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.GUI.Win.VEntry;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class RtfTests
  {
    /// <summary>
    /// A word typed into an entry field is read back by cRtfUI.FromControl as typed: the copy
    /// through .Rtf that FromControl reads adds no paragraph mark.
    /// </summary>
    [Fact]
    public void FromControlReadsTypedWordAsTyped()
    {
      RichTextBox rtf = new RichTextBox();
      rtf.SelectedText = "house";
      cRtfUI oRtf = new cRtfUI();

      oRtf.FromControl(new cRtfControlWin(rtf), cStys.mStysPref_VT3);

      Assert.Equal("house", oRtf.msText);
    }
  }
}
