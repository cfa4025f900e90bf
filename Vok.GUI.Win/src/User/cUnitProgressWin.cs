/*
 * Draws a unit's progress into a given PictureBox. A line of info text sits above a row of thin
 * 24-pixel bars, one per task as far as they fit, with completed tasks in a progress colour. The
 * constructor hooks the box's Paint and Layout events, so resizing repaints. The PicInvalidate
 * override lets the base class request a repaint. Nothing is drawn until IsInitialized is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.User;
using Vok.GUI.Win.UI;
using static Vok.Core.UI.cColors;
using static Vok.GUI.Win.UI.cSkinWin;

namespace Vok.GUI.Win.User {
  internal class cUnitProgressWin : cUnitProgressUI {
    private static cTextRenderer mTextRenderer;
    private PictureBox mpic;
    private ToolTip mToolTip;

    static cUnitProgressWin () {
      const float fFACTOR = 1;
      mTextRenderer = new cTextRenderer (fFACTOR, fFACTOR);
      mTextRenderer.Font = gV.NewSecureFont ("Arial", 8.25f); }

    internal cUnitProgressWin (PictureBox vpic, ToolTip vToolTip) {
      mpic = vpic; mToolTip = vToolTip;
      mpic.Paint += new PaintEventHandler (mpic_Paint);
      mpic.Layout += new LayoutEventHandler ((sender, e) => { PicInvalidate (); }); }

    internal void mpic_Paint (object sender, PaintEventArgs e) {
      if (!IsInitialized) return;
      Graphics g = e.Graphics;
      Size s = mpic.ClientSize;

      const int iFRAME = 2;
      const int iDISTANCE = iFRAME + 1;
      // Centres the block formed by the text height, an 8-pixel gap and the 24-pixel bars.
      int iStartY = (s.Height - mTextRenderer.FontHeight - 8 - 24) / 2;

      g.Clear (mpic.BackColor);
      int iTaskCount = TaskCount;
      int iTaskCountFinished = TasksCompletedCount;

      string sActivityText = ProgressInfo;
      mTextRenderer.Text = sActivityText;
      // The full text goes into the tooltip only when CutText reports that it shortened the text.
      // Otherwise the tooltip is cleared.
      if (mTextRenderer.CutText (s.Width, "...")) mToolTip.SetToolTip (mpic, sActivityText);
      else mToolTip.SetToolTip (mpic, "");
      mTextRenderer.DrawText (g, 3, iStartY, Color.Black);

      int iTop = iStartY + mTextRenderer.FontHeight + 8;

      // Each bar takes 3 pixels (2 wide, 1 gap) inside a 3-pixel margin on each side. For example,
      // 250 tasks with 100 finished in room for 100 bars gives a factor of 0.4, so 40 bars are
      // filled.
      int iW = (s.Width - 6) / iDISTANCE;
      int iLen = Math.Min (iTaskCount, iW);
      double fDistanceFactor = iTaskCount == 0 ? 0 : (double)iLen / iTaskCount;
      int iX_Finished = (int)(iTaskCountFinished * fDistanceFactor);

      Brush oBrushProgress = new SolidBrush (cSkin.ProgressColor (Math.Min ((double)iTaskCountFinished / iTaskCount, 1)));
      Brush oBrush = new SolidBrush (moMEDIUM2_GRAY_BACKGROUND);
      for (int i = 0; i < iLen; i++) {
        int iX = 3 + i * iDISTANCE;
        Brush oB = i < iX_Finished ? oBrushProgress : oBrush;
        g.FillRectangle (oB, iX, iTop, iFRAME, 24); }
      oBrushProgress.Dispose ();
      oBrush.Dispose (); }

    protected override void PicInvalidate () { mpic.Invalidate (); } }}
