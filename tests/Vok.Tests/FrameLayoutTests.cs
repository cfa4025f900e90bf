using System.Drawing;
using System.Windows.Forms;
using Vok.GUI.Win;
using Xunit;

namespace Vok.Tests
{
  public class FrameLayoutTests
  {
    /// <summary>
    /// The frame takes its start size before it is shown, while its task pane is still hidden.
    /// The pane is anchored right and must still end at the frame's right edge afterwards: SetFrame
    /// gives the child view the room left of the pane, so a pane left behind lies over the view.
    /// A control passed along that is not hidden itself stays shown.
    /// </summary>
    [Fact]
    public void HiddenRightAnchoredPaneFollowsTheStartSize()
    {
      using (var frm = new Form())
      {
        frm.ClientSize = new Size(300, 200);
        var pnlTrain = new Panel { Bounds = new Rectangle(200, 10, 100, 150), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right, Visible = false };
        var cmdStart = new Button { Bounds = new Rectangle(200, 170, 100, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        frm.Controls.Add(pnlTrain);
        frm.Controls.Add(cmdStart);

        cFormsWin.SetFrmBounds(frm, 600, 400, pnlTrain, cmdStart);
        frm.Show();

        Assert.False(pnlTrain.Visible);
        Assert.True(cmdStart.Visible);
        Assert.Equal(frm.ClientSize.Width, pnlTrain.Right);
      }
    }
  }
}
