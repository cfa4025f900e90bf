/*
 * Lays out and paints a vertical list of task groups and tasks onto a PictureBox, with an optional
 * vertical scroll bar. A single private Paint walk serves two purposes: with vbDoPaint false and
 * no Graphics it only measures the content height, and with vbDoPaint true it draws and records
 * each item's y range. A cPaintArgs instance carries the y cursor and DPI/shrink scaling through
 * PaintGroup, PaintTask and PaintSep, which must run in list order because each one advances that
 * cursor. After a real paint, the measured height drives RefreshScrollBar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Vok.Data;
using Vok.Core.UI;
using Vok.Core;
using Vok.Core.Frame;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.Properties;

namespace Vok.GUI.Win.Frame {
  class cTasksWin : cTasks {

    /// <summary>
    /// Used as the index into the per-side image arrays, so miN_SIDE must equal the number of
    /// members.
    /// </summary>
    internal enum nSide {
      Left,
      Right
    }
    const int miN_SIDE = 2;

    static Image[] mimgGroup = new Image[miN_SIDE];
    static Image[] mimgSep = new Image[miN_SIDE];
    static Image[] mimgClosed = new Image[miN_SIDE];
    static Image[] mimgClosed2 = new Image[miN_SIDE];
    static Image[] mimgOpen = new Image[miN_SIDE];
    static Image[] mimgOpen2 = new Image[miN_SIDE];
    static Image[] mimgGray = new Image[miN_SIDE];

    /// <summary>
    /// Loads the side-specific bitmaps once for all instances, indexed by nSide.
    /// </summary>
    static cTasksWin() {
      mimgGroup[(int)nSide.Left] = Resources.V4_Frame_TaskGroupL;
      mimgSep[(int)nSide.Left] = Resources.V4_Frame_TaskSepL;
      mimgClosed[(int)nSide.Left] = Resources.V4_Frame_TaskClosedL;
      mimgOpen[(int)nSide.Left] = Resources.V4_Frame_TaskOpenL;
      mimgGray[(int)nSide.Left] = Resources.V4_Frame_TaskGrayL;

      mimgGroup[(int)nSide.Right] = Resources.V4_Frame_TaskGroupR;
      mimgSep[(int)nSide.Right] = Resources.V4_Frame_TaskSepR;
      mimgClosed[(int)nSide.Right] = Resources.V4_Frame_TaskClosedR;
      mimgClosed2[(int)nSide.Right] = Resources.V4_Frame_TaskClosedR2;
      mimgOpen[(int)nSide.Right] = Resources.V4_Frame_TaskOpenR;
      mimgOpen2[(int)nSide.Right] = Resources.V4_Frame_TaskOpenR2;
      mimgGray[(int)nSide.Right] = Resources.V4_Frame_TaskGrayR;
    }

    /// <summary>
    /// Layout values are in 96-DPI pixels and are scaled by cPaintArgs at paint time; the non-const
    /// ones are chosen in the constructor.
    /// </summary>
    int miTASK_Y_TOP_px;
    const int miGAP_ABOVE_FIRST_TASK_px = 0;
    int miGAP_ABOVE_NEXT_TASK_px;
    const int miGAP_ABOVE_NEXT_GROUP_px = 18;

    int miGROUP_INSET_X;
    int miTASK_INSET_X;

    int miGROUP_HEIGHT;
    int miTASK_HEIGHT;
    int miSEP_HEIGHT;

    const int miLEVEL2_ADD_INSET_X = 5;

    cTasksWin.nSide meSide;

    PictureBox mpicTasks;
    VScrollBar mvscTasks;
    Panel mpnlParent;

    cTextRenderer mTextRendererGroup = new cTextRenderer(1f, 1f);
    cTextRenderer mTextRendererTask = new cTextRenderer(1f, 1f);

    int miHeight_px;

    float mfDpiX;
    float mfDpiY;

    internal cTasksWin( cTasks.nType veType, PictureBox vpicTasks, VScrollBar vvscTasks, Panel vpnlParent, nSide veSide, gM.GetToolTip vdelGetToolTip = null, gM.SetToolTip vdelSetToolTip = null) : base( veType, vdelGetToolTip, vdelSetToolTip) {

      mpicTasks = vpicTasks;
      mvscTasks = vvscTasks;
      mpnlParent = vpnlParent;
      meSide = veSide;

      // The V7 skin uses fixed group and task heights, while the other skin takes its heights from
      // the bitmap sizes in PaintGroup, PaintTask and PaintSep.
      if (gM.Skin.V7) {
        miTASK_Y_TOP_px = 0;
        miGROUP_INSET_X = 16;
        miTASK_INSET_X = 11;
        miGAP_ABOVE_NEXT_TASK_px = 1;
        miGROUP_HEIGHT = 39;
        miTASK_HEIGHT = 39;
        miSEP_HEIGHT = 4;

        mTextRendererGroup.Font = new Font("Arial", 10f, FontStyle.Bold);
        mTextRendererTask.Font = veType != cTasks.nType.NewCont ?
          new Font("Arial", 9f, FontStyle.Regular) :
          new Font("Arial", 8.25f, FontStyle.Regular);
      } else {
        // The side-based inset only survives when the type hits the default case, because every
        // known type below overwrites miTASK_INSET_X.
        miTASK_INSET_X = (meSide == nSide.Left ? 16 : 32);

        miGAP_ABOVE_NEXT_TASK_px = 0;

        switch (meType) {
          case nType.Frame:
            miTASK_Y_TOP_px = 16;
            miGROUP_INSET_X = 16;
            miTASK_INSET_X = 32;
            mTextRendererGroup.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            mTextRendererTask.Font = new Font("Arial", 8.75f, FontStyle.Regular);
            break;
          case nType.Output:
            miTASK_Y_TOP_px = 0;
            miGROUP_INSET_X = 12;
            miTASK_INSET_X = 16;
            mTextRendererGroup.Font = new Font("Arial", 8.75f, FontStyle.Bold);
            mTextRendererTask.Font = new Font("Arial", 8.75f, FontStyle.Regular);
            break;
          case nType.NewCont:
            miTASK_Y_TOP_px = 2;
            miGROUP_INSET_X = 16;
            miTASK_INSET_X = 16;
            mTextRendererGroup.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            mTextRendererTask.Font = new Font("Arial", 8.75f, FontStyle.Regular);
            break;
          default:
            gM.UnexpectedCase("");
            break;
        }

      }

      // Falls back to 96 DPI when the global value is not positive, so ExpectedHeight called
      // before the first Paint still scales by 1. Paint later replaces these with the Graphics
      // DPI.
      mfDpiX = gM.mfCUR_DPI_X > 0 ? gM.mfCUR_DPI_X : 96;
      mfDpiY = gM.mfCUR_DPI_Y > 0 ? gM.mfCUR_DPI_Y : 96;

    }

    /// <summary>
    /// Returns null both when no task owns the menu item and when the owner is not a cTaskFrame;
    /// the second case is also reported through gM.UnexpectedCase.
    /// </summary>
    internal cTaskFrame TaskFrameOfMenuItem(ToolStripMenuItem mmu) {
      cTask task = TaskOfMenuItem(mmu);
      if (task == null) { return null; }
      if (task is cTaskFrame) { return (cTaskFrame)task; }
      gM.UnexpectedCase("");
      return null;
    }
    /// <summary>
    /// Searches slots 1 to 20 of mTaskOfType and matches the menu item by reference. Each non-null
    /// mMenuItem is cast to cTaskMenuItemWin.
    /// </summary>
    internal cTask TaskOfMenuItem(ToolStripMenuItem mmu) {
      for (int iType = 1; iType <= 20; iType++) {
        cTask task = mTaskOfType[iType];
        if (task != null
            && task.mMenuItem != null) {
          if (mmu == ((cTaskMenuItemWin)task.mMenuItem).mmmuMenu) {
            return task;
          }
        }
      }
      return null;
    }

    protected override void PicInvalidate() {
      mpicTasks.Invalidate();
    }

    /// <summary>
    /// With the V7 skin the picture box's own BackColor is used and vColors is ignored. Otherwise
    /// the parent panel's background is drawn through gF when a panel was given, and a flat fill is
    /// used when it was not.
    /// </summary>
    internal void PaintBackground(Graphics g, cColors vColors) {
      if (gM.Skin.V7) {
        // fill background with bakground
        g.Clear(mpicTasks.BackColor);
        return;
      } else if (mpnlParent != null) {
        gF.DrawBackgroundImage(g, mpnlParent, mpicTasks, vColors.Col(meColTypeBackground));
      } else {
        g.Clear(vColors.Col(meColTypeBackground));
      }
    }
    /// <summary>
    /// Measures first, then paints with a vertical shrink factor. For example, an expected height
    /// of 600 in a 400 px box gives 400/600 = 0.667, divided by 1.05 is 0.635. A height of 1000
    /// gives 0.381, which is clamped up to 0.5, so the content still overflows and the scroll bar
    /// takes over. Because the test is &gt;=, an exact fit also shrinks, to about 0.952.
    /// </summary>
    internal void Paint(cSession vSession, Graphics g) {

      // Stores the real DPI so that later ExpectedHeight calls measure with the same scale as this
      // paint.
      mfDpiX = g.DpiX;
      mfDpiY = g.DpiY;

      // resize if needed
      float vfYFac = 1f;
      int viExpectedHeight = ExpectedHeight(vSession, vfYFac);
      if (viExpectedHeight > 0) {
        if (viExpectedHeight >= mpicTasks.ClientRectangle.Height) {
          // we need to adjust the height
          vfYFac = (float)mpicTasks.ClientRectangle.Height / viExpectedHeight;
          vfYFac = gV.MinMaxSng(vfYFac / 1.05f, 0.5f, 1f);
        }
      }

      Paint(vSession, g, vfYFac, true, mfDpiX, mfDpiY);
    }
    /// <summary>
    /// Runs the layout walk without drawing; every drawing call in the walk is guarded by
    /// vbDoPaint, so a null Graphics is never touched.
    /// </summary>
    internal int ExpectedHeight(cSession vSession, float vfYFac = 1) {
      return Paint(vSession, null, vfYFac, false, mfDpiX, mfDpiY);
    }
    /// <summary>
    /// Returns the full content height in device pixels. The cursor starts at the scaled top margin
    /// minus the scroll offset, and the offset is added back at the end, so the result does not
    /// depend on the scroll position.
    /// </summary>
    int Paint(cSession vSession, Graphics g, float vfYFac, bool vbDoPaint, float vfDpiX, float vfDpiY) {

      cPaintArgs args = new cPaintArgs(
        vfDpiX, vfDpiY, vfYFac, miTASK_Y_TOP_px);

      cColors colors = vSession.mColors;

      if (vbDoPaint) { PaintBackground(g, colors); }

      // When this is false, no group header or separator is laid out, but tasks are still placed
      // according to their own visibility.
      bool bTasksVisible = GroupHeadersVisible(vSession);
      int viVScroll = mvscTasks == null ? 0 : mvscTasks.Value;
      if (mvscTasks != null && mvscTasks.Visible) {
        args.miY_px += -viVScroll;
      }
      foreach (cTaskGroup taskGroup in mGroups) {

        bool bGroupVisible = bTasksVisible && taskGroup.VisibleTasks(vSession.mShow, vSession.Act) > 0;

        if (bGroupVisible) {
          PaintGroup(taskGroup, g, colors, args, vbDoPaint);
        } else {
          // Clears the stored position of hidden items so that a y range from an earlier paint is
          // not kept.
          if (vbDoPaint) { taskGroup.ResetPaintPosition(); }
        }

        foreach (cTask task in taskGroup.mTasks) {

          if (task.Visible(vSession.mShow, vSession.Act)) {
            PaintTask(vSession, task, g, colors, args, vbDoPaint);
          } else {
            if (vbDoPaint) { task.ResetPaintPosition(); }
          }

          // position TaskMenuItem
          if (vbDoPaint && task.mMenuItem != null) { task.mMenuItem.Show(task.mbEnabled, task.Visible(vSession.mShow, vSession.Act)); }

        } // tasks

        if (bGroupVisible) { PaintSep(g, args, vbDoPaint); }

      } // groups

      if (vbDoPaint) {
        // The stored height is only updated on a real paint, and RefreshScrollBar reads it right
        // afterwards.
        miHeight_px = args.miY_px + viVScroll;
        RefreshScrollBar();
      }

      return args.miY_px + viVScroll;
    }

    /// <summary>
    /// Adds the group gap before every visible group except the first of this pass. Header text is
    /// vertically centred using gV.HalfFloor of the spare height; the text height is scaled with Y
    /// (DPI only), so the shrink factor reduces the header but not the text.
    /// </summary>
    void PaintGroup(cTaskGroup vGroup, Graphics g, cColors vColors, cPaintArgs vArgs, bool vbDoPaint) {

      vArgs.miGroupCount++;
      if (vArgs.miGroupCount > 1) {
        vArgs.miY_px += vArgs.Y2(miGAP_ABOVE_NEXT_GROUP_px);
      }

      int viGroupHeight = 0;
      if (gM.Skin.V7) {
        // For example, 39 px at 144 DPI with a factor of 1 gives 58.5, which Convert.ToInt32
        // rounds to even, giving 58.
        viGroupHeight = vArgs.Y2(miGROUP_HEIGHT);
      } else {
        Image img = mimgGroup[(int)meSide];
        viGroupHeight = vArgs.Y2(img.Height);
        if (vbDoPaint) { g.DrawImage(img, x: 0, y: vArgs.miY_px, width: vArgs.X(img.Width), height: viGroupHeight); }
      }

      if (vbDoPaint) {

        Color colText = GroupTextColor(vColors);

        mTextRendererGroup.Text = vGroup.msText;
        int viYLower = gV.HalfFloor(viGroupHeight - vArgs.Y(mTextRendererGroup.Height()));
        mTextRendererGroup.DrawText(g, vArgs.X(miGROUP_INSET_X), vArgs.miY_px + viYLower, colText);

        vGroup.miYMin = vArgs.miY_px;
        vGroup.miYMax = vArgs.miY_px + viGroupHeight;
      }

      vArgs.miY_px += viGroupHeight;

    }
    /// <summary>
    /// The task counter spans all groups, so only the very first task of the pass gets
    /// miGAP_ABOVE_FIRST_TASK_px; the first task of later groups gets the next-task gap.
    /// </summary>
    void PaintTask(cSession vSession, cTask vTask, Graphics g, cColors vColors, cPaintArgs vArgs, bool vbDoPaint) {

      vArgs.miTaskCount++;
      int viGap = vArgs.miTaskCount == 1 ? miGAP_ABOVE_FIRST_TASK_px : miGAP_ABOVE_NEXT_TASK_px;
      vArgs.miY_px += vArgs.Y2(viGap);

      bool bIsSelTask = PaintAsSelectedTask(vTask);
      bool bIsHotTask = vTask == mMouseMoveTask;

      int viTasksSide = (int)meSide;

      int vpix, viEmpLeft;

      viEmpLeft = vArgs.X(miTASK_INSET_X);

      if (gM.Skin.V7) {

        vpix = vArgs.Y2(miTASK_HEIGHT);
        if (vbDoPaint) {

          // fill background with bakground
          Color colBg = meType == cTasks.nType.NewCont ? mpicTasks.BackColor : cSkinWin.moLIGHT_GRAY_BACKGROUND;
          // Priority is selected first, then hovered-and-enabled, then the type's default colour.
          if (bIsSelTask) {
            colBg = cSkinWin.moDARK_GRAY_BACKGROUND;
          } else if (bIsHotTask && vTask.mbEnabled) {
            colBg = cSkinWin.moMEDIUM2_GRAY_BACKGROUND;
          }
          SolidBrush brush = new SolidBrush(colBg);
          g.FillRectangle(brush,
                        x: 0,
                        y: vArgs.miY_px,
                        width: mpicTasks.ClientSize.Width,
                        height: vpix);
          brush.Dispose();

          // draw arrow
          if (meType == nType.NewCont) {
            viEmpLeft = viEmpLeft + cOS.Pix(16);

          } else {
            Image imgArrow = null;
            if (bIsSelTask) {
              imgArrow = Resources.V7_Dir_Add_I;
            } else if (bIsHotTask) {
              imgArrow = Resources.V7_Dir_Add_H;
            } else {
              imgArrow = Resources.V7_Dir_Add_N;
            }
            if (imgArrow != null) {
              int w = vArgs.X(imgArrow.Width);
              int h = vArgs.Y2(imgArrow.Height);
              g.DrawImage(imgArrow, x: miTASK_INSET_X, y: vArgs.miY_px + (vpix - h) / 2, width: w, height: h);
              // Text is pushed right past the drawn image plus a 4 px gap.
              viEmpLeft = viEmpLeft + w + cOS.Pix(4);
            }
          }
          // Only enabled NewCont tasks get a right-aligned arrow, placed one inset away from the
          // right edge.
          if (meType == nType.NewCont && vTask.mbEnabled) {
            Image imgArrow = null;
            if (bIsSelTask) {
              imgArrow = Resources.V7_Dir_Arrow_I;
            } else if (bIsHotTask) {
              imgArrow = Resources.V7_Dir_Arrow_H;
            } else {
              imgArrow = Resources.V7_Dir_Arrow_N;
            }
            if (imgArrow != null) {
              int w = vArgs.X(imgArrow.Width);
              int h = vArgs.Y2(imgArrow.Height);
              g.DrawImage(imgArrow, x: mpicTasks.ClientSize.Width - miTASK_INSET_X - w, y: vArgs.miY_px + (vpix - h) / 2, width: w, height: h);
            }
          }

        }

      } else {

        // old image
        Image img = null;
        // Bitmap priority is selected (open), then enabled (closed), then gray; level-2 tasks use
        // the second set of open and closed images. The task height comes from the chosen bitmap.
        if (bIsSelTask) {
          img = vTask.miLevel == 2 ? mimgOpen2[viTasksSide] : mimgOpen[viTasksSide];
        } else if (vTask.mbEnabled) {
          img = vTask.miLevel == 2 ? mimgClosed2[viTasksSide] : mimgClosed[viTasksSide];
        } else {
          img = mimgGray[viTasksSide];
        }
        vpix = vArgs.Y2(img.Height);
        if (vbDoPaint) { g.DrawImage(img, x: 0, y: vArgs.miY_px, width: vArgs.X(img.Width), height: vpix); }
      }

      if (vbDoPaint) {

        Color colText = TextColor(vTask, vColors);
        int viEmpAdd = 0;
        // Level-2 tasks shift their text a further 5 px, scaled by DPI.
        if (vTask.miLevel == 2) {
          viEmpAdd = vArgs.X(miLEVEL2_ADD_INSET_X);
        }

        mTextRendererTask.Text = vTask.msText;
        int viYLower = gV.HalfFloor(vpix - vArgs.Y(mTextRendererTask.Height()));
        mTextRendererTask.DrawText(g, viEmpLeft + viEmpAdd, vArgs.miY_px + viYLower, colText);

        // The stored y range uses the scroll-shifted cursor, so it matches what is on screen.
        vTask.miYMin = vArgs.miY_px;
        vTask.miYMax = vArgs.miY_px + vpix;
      }

      vArgs.miY_px += vpix;

    }

    /// <summary>
    /// With the V7 skin the separator is just empty space of miSEP_HEIGHT; otherwise the side's
    /// separator bitmap is drawn and its scaled height is added.
    /// </summary>
    void PaintSep(Graphics g, cPaintArgs vArgs, bool vbDoPaint) {

      int vpix;

      if (gM.Skin.V7) {

        vpix = vArgs.Y2(miSEP_HEIGHT);
        vArgs.miY_px += vpix;

      } else {

        Image img = mimgSep[(int)meSide];
        if (vbDoPaint) { g.DrawImage(img, x: 0, y: vArgs.miY_px, width: vArgs.X(img.Width), height: vArgs.Y2(img.Height)); }
        vArgs.miY_px += vArgs.Y2(img.Height);
      }

    }

    /// <summary>
    /// Returns early when the height is unchanged, to avoid a needless invalidate; the scroll bar
    /// is resized to the same height.
    /// </summary>
    internal void SetHeight(int viHeight) {
      if (mpicTasks.Height == viHeight) { return; }
      mpicTasks.Height = viHeight;
      mvscTasks.Height = viHeight;
      mpicTasks.Invalidate();
    }

    /// <summary>
    /// For example, content of 700 px in a 400 px view passes 0, 300 and 400 to
    /// gF.ScrollBarMinMaxLarge. The value is then clamped to Maximum minus LargeChange, the
    /// furthest position a WinForms scroll bar reaches by user scrolling.
    /// </summary>
    void RefreshScrollBar() {

      if (mvscTasks == null || miHeight_px <= 0) { return; }

      if (miHeight_px > mpicTasks.ClientRectangle.Height) {

        gF.ScrollBarMinMaxLarge(mvscTasks, 0, miHeight_px - mpicTasks.ClientRectangle.Height, mpicTasks.ClientRectangle.Height);

        if (mvscTasks.Value > mvscTasks.Maximum - mvscTasks.LargeChange) {
          gF.SetVsc(mvscTasks, mvscTasks.Maximum - mvscTasks.LargeChange);
        }

        // A scroll bar that is just appearing starts at the top.
        if (!mvscTasks.Visible) {
          gF.SetVsc(mvscTasks, 0);
          mvscTasks.Visible = true;
        }

      } else if (miHeight_px <= mpicTasks.ClientRectangle.Height && mvscTasks.Visible) {

        // The value is reset when the bar is hidden, because Paint adds Value back into the
        // returned height even when the bar is not visible.
        mvscTasks.Visible = false;
        gF.SetVsc(mvscTasks, 0);

      }

    }

    /// <summary>
    /// Holds per-pass layout state: a new instance for each walk resets the cursor and the
    /// counters. X and Y scale by DPI/96, Y2 also applies the shrink factor, and YFac applies the
    /// factor alone. Convert.ToInt32 rounds halves to even.
    /// </summary>
    private class cPaintArgs {
      float mfYFac;
      float mfDpiFacX;
      float mfDpiFacY;
      float mfDpiFacY2;
      internal int miY_px;
      internal int miTaskCount;
      internal int miGroupCount;
      internal cPaintArgs(float vfDpiX, float vfDpiY, float vfYFac, int viTaskYTop_px) {
        mfYFac = vfYFac;
        mfDpiFacX = vfDpiX / 96;
        mfDpiFacY = vfDpiY / 96;
        mfDpiFacY2 = (vfDpiY / 96) * vfYFac;
        // For example, the Frame type's 16 px top margin at 144 DPI with a factor of 1 starts the
        // cursor at 24.
        miY_px = Convert.ToInt32(viTaskYTop_px * mfDpiFacY2);
        miTaskCount = 0;
        miGroupCount = 0;
      }
      internal int X(int viX) { return Convert.ToInt32(viX * mfDpiFacX); }
      internal int Y(int viY) { return Convert.ToInt32(viY * mfDpiFacY); }
      internal int Y2(int viY) { return Convert.ToInt32(viY * mfDpiFacY2); }
      internal int YFac(int viY) { return Convert.ToInt32(viY * mfYFac); }
    }

  }
}
