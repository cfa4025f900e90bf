using System.Windows.Forms;
using Vok.Core.VEntry;
using Vok.GUI.Win.VEntry;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class WalkTests
  {
    /// <summary>
    /// Before the first key of an answer the training reads the style under the caret from a copy
    /// of the empty answer box (uTraining.ShowStyle): the copy gives a character info and throws
    /// nothing.
    /// </summary>
    [Fact]
    public void CharInfoAtCaretOfEmptyAnswerBox()
    {
      cRtfControl oInput = new cRtfControlWin(new RichTextBox());
      cRtfControl oTemp = oInput.TempControl;

      oTemp.CopyFrom(oInput, false);

      Assert.NotNull(oTemp.GetCharInfo(0));
    }
  }
}
