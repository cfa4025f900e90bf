using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Training.Sys;

namespace Vok.GUI.Win.Training.Sys {
  /// <summary>
  /// Windows side of cGraphUI: the learning system's chart is drawn on a PictureBox, whose tool tip
  /// shows the chart's texts. The skins' charts derive from this class.
  /// </summary>
  internal abstract class cGraphWinBase : cGraphUI {
    internal enum nContentAlignX {
      Left,
      Center,
      Right
    }

    internal enum nContentAlignY {
      Top,
      Center,
      Bottom
    }

    private readonly PictureBox mpicCanvas;
    private readonly ToolTip mToolTip;
    protected readonly Color moBackColor;
    private Size mszLastClient;

    internal cGraphWinBase(PictureBox vpicCanvas, ToolTip vToolTip, Color voBackColor) {
      mpicCanvas = vpicCanvas;
      mToolTip = vToolTip;
      moBackColor = voBackColor;
      mszLastClient = vpicCanvas.ClientSize;
    }

    /// <summary>True once after each change of the canvas size, so that the layout is computed anew.</summary>
    protected override bool HasClientSizeChanged {
      get {
        bool bChanged = mpicCanvas.ClientSize != mszLastClient;
        mszLastClient = mpicCanvas.ClientSize;
        return bChanged;
      }
    }

    protected override string PicToolTip {
      set { mToolTip.SetToolTip(mpicCanvas, value); }
    }

    protected override bool PicVisible {
      get { return mpicCanvas.Visible; }
    }

    /// <summary>The canvas size that the last layout was computed for.</summary>
    protected int miClientWidth_px, miClientHeight_px;

    protected int PicClientWidth {
      get { return mpicCanvas.ClientSize.Width; }
    }

    protected int PicClientHeight {
      get { return mpicCanvas.ClientSize.Height; }
    }

    protected override void PicInvalidate() {
      mpicCanvas.Invalidate();
    }

    protected override void PicInvalidate(Rectangle vrecInvalidate) {
      mpicCanvas.Invalidate(vrecInvalidate);
    }

    protected override Graphics PicCreateGraphics {
      get { return mpicCanvas.CreateGraphics(); }
    }

    protected override void PicRefresh() {
      mpicCanvas.Refresh();
    }

    protected override void CalcStyle(cSession vSession) {
    }
  }
}
