using System.Threading.Tasks;
using System.Windows.Forms;
using Vok.Core.UI;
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

    /// <summary>
    /// A gap marked around a word in an entry field, "[desk]", is read back by FromControl with both
    /// brackets as the gap's marks (under Mono the closing one was read as text: "desk]" in training).
    /// </summary>
    [Fact]
    public void FromControlReadsGapBracketsAsMarks()
    {
      RichTextBox rtf = new RichTextBox();
      cRtfUI oRtf = new cRtfUI();
      oRtf.Insert(0, "desk", 0);
      oRtf.InsertGap(0, 4, 0, 0);
      oRtf.ToControl(new cRtfControlWin(rtf), 1, 0, "", cStys.mStysPref_VT3, 0, new cColors());
      cRtfUI oRead = new cRtfUI();

      oRead.FromControl(new cRtfControlWin(rtf), cStys.mStysPref_VT3);

      Assert.Equal(oRtf.msMeta, oRead.msMeta);
    }

    /// <summary>
    /// A word in a reverse style (Hebrew) is turned into stored order before a gap is made in it,
    /// as the editor's CreateGap does, and turned back after (the turn never ended: the editor hung).
    /// </summary>
    [Fact]
    public void ReverseStyleWordTurnsForAGapAndBack()
    {
      cStys oStys = cStys.mStysPrefHebrew_VT3;
      cRtfUI oRtf = new cRtfUI();
      oRtf.Insert(0, "abc", oStys.StyIndOfShortcut("s"));

      Assert.True(Task.Run(() => oRtf.Turn(oStys)).Wait(10000));
      Assert.Equal("cba", oRtf.msText);
      oRtf.Turn(oStys);
      Assert.Equal("abc", oRtf.msText);
    }
  }
}
