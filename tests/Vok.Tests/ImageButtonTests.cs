using System.Drawing;
using System.Windows.Forms;
using Vok.GUI.Win;
using Xunit;

namespace Vok.Tests
{
  [Collection("gM")]
  public class ImageButtonTests
  {
    /// <summary>
    /// A training button of the V6 skin (its image lets the face show through) shows its caption
    /// once: the ink inside its border is no more than a plain button's with the same caption.
    /// </summary>
    [Fact]
    public void TrainingButtonShowsItsCaptionOnce()
    {
      using (var cmdPlain = new Button { Text = "Lösung", Size = new Size(71, 31) })
      using (var cmdSolve = new Button { Text = "Lösung", Size = new Size(71, 31) })
      {
        new cImageButtonWin(cmdSolve, null, null, cResources.nButton.V4_Train3_ButtonMid, false);
        Assert.InRange(Ink(cmdSolve), 1, Ink(cmdPlain) * 5 / 4);
      }
    }

    private static int Ink(Control vctr)
    {
      int iInk = 0;
      using (var bmp = new Bitmap(vctr.Width, vctr.Height))
      {
        vctr.DrawToBitmap(bmp, new Rectangle(0, 0, vctr.Width, vctr.Height));
        for (int x = 3; x < vctr.Width - 3; x++)
          for (int y = 3; y < vctr.Height - 3; y++)
            if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) iInk++;
      }
      return iInk;
    }
  }
}
