/*
 * Makes a WinForms control, optionally mirrored by a menu item, act as an image button. Each state
 * holds an image set loaded from cResources by button type, and State picks which set is current.
 * Mouse handlers record the pointer status in meMouse and invalidate the control, so Paint draws
 * the normal, hover or down image, or the inactive image when the control is disabled and one
 * exists, then the control's text centred on top. The Visible, Enabled, Text and ToolTip setters
 * push their values to both the control and the menu item. Constructors call Initialize and then
 * AddState, so a current state exists before the first paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win
{
  internal class cImageButtonWin : cImageButtonUI
  {
    class cState
    {
      internal Image mimgNormal;
      internal Image mimgHover;
      internal Image mimgDown;
      internal Image mimgInactive;

      internal cState(Image vimgNormal, Image vimgHover, Image vimgDown, Image vimgInactive)
      {
        mimgNormal = vimgNormal;
        mimgHover = vimgHover;
        mimgDown = vimgDown;
        mimgInactive = vimgInactive;
      }
    }

    /// <summary>
    /// Shared by every instance; Paint overwrites its Font and Text before each use.
    /// </summary>
    static cTextRenderer mTextRenderer = new cTextRenderer(1f, 1f);

    Control mctrControl;
    ToolStripMenuItem mmmuMenuItem;
    ToolTip mToolTip;
    /// <summary>
    /// One entry per AddState call; mjCurState indexes into this list.
    /// </summary>
    readonly List<cState> mStates = new List<cState>();
    nDisplayMode meDisplayMode;

    public enum nDisplayMode
    {
      Normal = 0, NoLineBelow = 1, NoLineBelowIgnoreHeight = 2
    }

    internal cImageButtonWin(Control vctrControl, ToolStripMenuItem vmmuMenuItem, ToolTip vToolTip, cResources.nButton veButtonType, bool vbHasInactiveState)
      : base(nType.None)
    {
      Initialize(vctrControl, vmmuMenuItem, vToolTip);
      AddState(veButtonType, vbHasInactiveState);
    }

    internal cImageButtonWin(cFrameSymbolsWin vParentSymbols, nType veType, Control vctrControl, ToolStripMenuItem vmmuMenuItem, ToolTip vToolTip, cResources.nButton veButtonType, bool vbHasInactiveState, nDisplayMode veDisplayMode)
      : base(veType)
    {
      // When checks are on, a button that has parent symbols must sit directly in their container.
      if (gV.Confirm())
      {
        gM.AssertTrue(vParentSymbols == null || vctrControl.Parent == vParentSymbols.Container);
      }

      Initialize(vctrControl, vmmuMenuItem, vToolTip, veDisplayMode);
      AddState(veButtonType, vbHasInactiveState);
    }

    void Initialize(Control vctrControl, ToolStripMenuItem vmmuMenuItem, ToolTip vToolTip,
      nDisplayMode veDisplayMode = nDisplayMode.Normal)
    {
      mctrControl = vctrControl;
      mmmuMenuItem = vmmuMenuItem;
      mToolTip = vToolTip;
      meDisplayMode = veDisplayMode;

      mctrControl.MouseDown += Control_MouseDown;
      mctrControl.MouseEnter += Control_MouseEnter;
      mctrControl.MouseLeave += Control_MouseLeave;
      mctrControl.MouseUp += Control_MouseUp;
      mctrControl.GotFocus += Control_GotFocus;
      mctrControl.LostFocus += Control_LostFocus;
      mctrControl.Paint += Control_Paint;

      // cMonoProblemWin.ControlEnabledChangedProblem returns false, so this handler is not
      // attached.
      if (cMonoProblemWin.ControlEnabledChangedProblem)
      {
        mctrControl.EnabledChanged += Control_EnabledChanged;
      }

      if (mmmuMenuItem != null)
      {
        // Uses the control's text when it has content, otherwise the tool tip text, which can be
        // read now because mToolTip is already set.
        MenuText = gV.StrHasContent(mctrControl.Text) ? Text : ToolTip;
      }
    }

    internal void AddState(cResources.nButton veButtonType, bool vbHasInactiveState)
    {
      Image imgNormal = cResources.Button(veButtonType, cResources.nButtonVariation.N);
      Image imgHover = cResources.Button(veButtonType, cResources.nButtonVariation.H);
      Image imgDown = cResources.Button(veButtonType, cResources.nButtonVariation.D);
      // A null inactive image makes CurImage fall back to the mouse images when the control is
      // disabled.
      Image imgInactive = vbHasInactiveState ? cResources.Button(veButtonType, cResources.nButtonVariation.I) : null;
      cState oState = new cState(imgNormal, imgHover, imgDown, imgInactive);
      mStates.Add(oState);
      // The first set added becomes current; later sets are alternatives chosen through State, as
      // SetHighlight does with indices 0 and 1.
      if (mjCurState < 0) mjCurState = 0;
      if (gV.Confirm())
      {
        gM.AssertTrue(imgNormal != null);
        gM.AssertTrue(imgHover != null);
        gM.AssertTrue(imgDown != null);
        gM.AssertTrue(!vbHasInactiveState || imgInactive != null);
      }
    }

    void Control_MouseDown(object sender, MouseEventArgs e)
    {
      meMouse = nMouse.Down;
      mctrControl.Invalidate();
    }

    void Control_MouseEnter(object sender, System.EventArgs e)
    {
      meMouse = nMouse.Hover;
      mctrControl.Invalidate();
    }

    void Control_MouseLeave(object sender, System.EventArgs e)
    {
      meMouse = nMouse.Out;
      mctrControl.Invalidate();
    }

    void Control_MouseUp(object sender, MouseEventArgs e)
    {
      // Only a release after a press on this control returns to Hover; from Hover or Out the
      // result is Out.
      meMouse = meMouse == nMouse.Down ? nMouse.Hover : nMouse.Out;
      mctrControl.Invalidate();
    }

    void Control_GotFocus(object sender, System.EventArgs e)
    {
    }

    void Control_LostFocus(object sender, System.EventArgs e)
    {
    }

    void Control_EnabledChanged(object sender, System.EventArgs e)
    {
      mctrControl.Invalidate();
    }

    Image CurImage
    {
      get
      {
        cState oState = mStates[mjCurState];
        // The inactive image wins over any mouse status, but only when it exists and the control
        // is disabled.
        if (oState.mimgInactive != null && !mctrControl.Enabled)
          return oState.mimgInactive;
        switch (meMouse)
        {
          case nMouse.Out:
            return oState.mimgNormal;
          case nMouse.Hover:
            return oState.mimgHover;
          case nMouse.Down:
            return oState.mimgDown;
          default:
            gM.UnexpectedCase();
            return null;
        }
      }
    }

    void Control_Paint(object sender, PaintEventArgs e)
    {
      // No state has been added yet, so there is no image to draw.
      if (mjCurState < 0) return;

      if (gM.Skin.V7 && mctrControl is Button)
      {
        e.Graphics.Clear(cSkinWin.moCMD_HALF_BACK_NORMAL);
      }
      else if (mctrControl is Button && gV.StrHasContent(mctrControl.Text))
      {
        // The button has already drawn its own caption; an image with see-through parts would
        // let it show beside the caption drawn below, so the face inside the border is cleared.
        using (Brush oBrush = new SolidBrush(mctrControl.BackColor))
          e.Graphics.FillRectangle(oBrush, Rectangle.Inflate(mctrControl.ClientRectangle, -cOS.Pix(2), -cOS.Pix(2)));
      }

      Image img = CurImage;
      if (img != null)
      {
        // An image of exactly the control's size is drawn unscaled; any other size is stretched to
        // the control's width and to its height plus iScaleY.
        if (img.Width == mctrControl.Width && img.Height == mctrControl.Height)
        {
          e.Graphics.DrawImage(img, 0, 0);
        }
        else
        {
          // The zero-height check keeps an empty image from causing a division by zero.
          int iScaleY = img.Height == 0 ? 0 : gV.DivFloor(mctrControl.Height, img.Height);
          e.Graphics.DrawImage(img, 0, 0, mctrControl.Width, mctrControl.Height + iScaleY);
        }
      }

      // Without text, painting ends after the image.
      if (!gV.StrHasContent(mctrControl.Text)) return;
      Color oColor = mctrControl.Enabled ? mctrControl.ForeColor : SystemColors.GrayText;
      mTextRenderer.Font = mctrControl.Font;
      // With UseMnemonic, every '&' is removed so the mnemonic marker is not drawn as a literal
      // character.
      mTextRenderer.Text = ((Button) mctrControl).UseMnemonic
        ? gV.SReplace(mctrControl.Text, "&", "", false)
        : mctrControl.Text;
      // Centres the text within the width less 4 scaled pixels and the height less 2 scaled
      // pixels.
      mTextRenderer.DrawText(e.Graphics, gV.HalfFloor(mctrControl.Width - cOS.Pix(4) - mTextRenderer.Width()),
        gV.HalfFloor(mctrControl.Height - cOS.Pix(2) - mTextRenderer.Height()), oColor);
    }

    public override bool Visible
    {
      get { return mbVisible; }
      set
      {
        mbVisible = value;

        // Only buttons of type None change the control's own visibility; other types change only
        // mbVisible and the menu item.
        if (meType == nType.None && mctrControl != null)
        {
          mctrControl.Visible = value;
        }

        if (mmmuMenuItem != null)
        {
          mmmuMenuItem.Visible = value;
        }
      }
    }

    protected override bool Enabled
    {
      get
      {
        if (mctrControl != null)
        {
          return mctrControl.Enabled;
        }
        // With no control, the button reports an unexpected case and counts as disabled.
        gM.UnexpectedCase();
        return false;
      }
      set
      {
        if (mctrControl != null)
        {
          mctrControl.Enabled = value;
        }
        if (mmmuMenuItem != null)
        {
          mmmuMenuItem.Enabled = value;
        }
      }
    }

    public override int State
    {
      set
      {
        // An index outside the added sets is reported and ignored; setting the current index again
        // skips the repaint.
        if (value < 0 || value >= mStates.Count)
        {
          gM.UnexpectedCase();
        }
        else
        {
          if (value != mjCurState)
          {
            mjCurState = value;
            mctrControl.Invalidate();
          }
        }
      }
    }

    protected override String Text
    {
      get { return mctrControl != null ? mctrControl.Text : ""; }
      set
      {
        if (mctrControl != null)
        {
          mctrControl.Text = value;
        }
        // MenuText ignores null or empty values, so clearing the text leaves the menu item's
        // caption as it was.
        MenuText = value;
      }
    }

    protected override String ToolTip
    {
      get { return mToolTip != null ? mToolTip.GetToolTip(mctrControl) : ""; }
      set
      {
        if (mToolTip != null)
        {
          mToolTip.SetToolTip(mctrControl, value);
        }
        // The tool tip feeds the menu caption only while the button has no text.
        if (string.IsNullOrEmpty(Text))
        {
          MenuText = value;
        }
      }
    }

    protected override String MenuText
    {
      set
      {
        if (mmmuMenuItem == null) return;
        if (string.IsNullOrEmpty(value)) return;
        // Adds a leading '&' when the value has none, then cuts at the first line break:
        // "Save\r\nall" becomes "&Save".
        string sText = gV.StrContains(value, '&') ? value : "&" + value;
        int iLastRow = sText.IndexOf("\r\n", StringComparison.Ordinal);
        mmmuMenuItem.Text = iLastRow < 0 ? sText : sText.Substring(0, iLastRow);
      }
    }

    protected override void SetHighlight(bool vbHighlight, cColors vColors)
    {
      int iHighlight = vbHighlight ? 1 : 0;
      Color oBack = vbHighlight ? vColors.Col(cColors.nType.FrameSymbolSel) : vColors.Col(cColors.nType.FrameSymbolNorm);
      // BackColor is assigned only when it differs from the current colour.
      if (!oBack.Equals(mctrControl.BackColor))
      {
        mctrControl.BackColor = oBack;
      }

      // Highlighting selects state 1, so a highlightable button needs a second set added through
      // AddState; otherwise State reports an unexpected case.
      State = iHighlight;
    }

    internal void BringControlToFrontAndInvalidate()
    {
      mctrControl.BringToFront();
      mctrControl.Invalidate();
    }

    internal int ControlWidth
    {
      get { return mctrControl.Width; }
    }

    internal int ControlHeight
    {
      get { return mctrControl.Height; }
    }

    internal int ControlLeft
    {
      set { mctrControl.Left = value; }
    }

    internal int ControlTop
    {
      get { return mctrControl.Top; }
      set { mctrControl.Top = value; }
    }

    internal bool ControlVisible
    {
      set { gF.SetCtrVisible(mctrControl, value); }
    }

    internal nDisplayMode DisplayMode
    {
      get { return meDisplayMode; }
    }
  }
}
