/*
 * Draws a WinForms Button itself by hooking its mouse and Paint events, keeping hover and press
 * state in instance fields, and calling Invalidate so the static Paint routine redraws the button
 * from that state. Paint looks up a shared cStyle for the current nStyle and clears the client
 * area with the colour for the current state. It then draws the border and a dotted focus frame,
 * centres an optional image (shrunk to fit) above centred text, and underlines the mnemonic
 * character. Optional labels are shown or recoloured as the pointer enters and leaves the button
 * or the highlight label. At runtime the style can be changed freely, or switched between Half and
 * Full.
 */
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.GUI.Win.UI;



namespace Vok.GUI.Win
{

  internal class cButtonV7Win
  {


    /// <summary>
    /// InitStyles turns each index 0 to miSTYLE_COUNT-1 into an nStyle by casting, so members must
    /// keep their default values 0..4 and miSTYLE_COUNT must equal the member count.
    /// </summary>
    internal enum nStyle { Half, Full, ActivityType, TrainType, Settings }


    //=====================
    // CLASS-WIDE VARIABLES
    //=====================

    const bool mbALWAYS_SHOW_KEY_SHORTCUT = true;


    //=================
    // INSTANCE VARIABLES
    //=================

    Button mcmdControl;

    Label mlblToShow; // Gets visible when mouse enters this button and visible = false at mouse leave.
    Label mlblToHighlight;   // Changes back to normal when mouse leaves this button, changes to highlighted when mouse enters this button.

    /// <summary>
    /// Selects the shared cStyle used at paint time; changing it through Style or IsFull triggers a
    /// repaint.
    /// </summary>
    nStyle meStyle;
    Image mImage;
    /// <summary>
    /// Stays at 0 x 0 when no image is given; Paint treats a zero width or height as "use the
    /// image's own size".
    /// </summary>
    Size msizMaxImageSize;
    bool mbInactive;
    bool mbMouseOver;
    /// <summary>
    /// Set by MouseDown and cleared by MouseUp, so Paint shows the pressed colours only while a
    /// mouse button is held on the control.
    /// </summary>
    bool mbMouseDown;
    bool mbAltKeyDown;



    //=========
    // STYLES
    //=========

    const int miSTYLE_COUNT = 5;

    /// <summary>
    /// Built once for the whole class: every button of the same style shares one cStyle and
    /// therefore the same Pen objects.
    /// </summary>
    static cStyle[] mStyles = InitStyles();

    static cStyle[] InitStyles()
    {
      cStyle[] c = new cStyle[miSTYLE_COUNT];
      // A new style needs a new enum member, a larger miSTYLE_COUNT and a case in the cStyle
      // constructor, or it gets the default branch.
      for (int i = 0; i < miSTYLE_COUNT; i++) c[i] = new cStyle((nStyle)i);
      return c;
    }


    static cStyle GetStyle(nStyle veStyle)
    {
      return mStyles[(int)veStyle];
    }



    //===============
    // CONSTRUCTORS
    //===============

    internal cButtonV7Win(Button vcmdControl, nStyle veStyle = nStyle.Half, Image vImage = null, Label vlblToShow = null, Label vlblToHighlight = null)
    {
      mcmdControl = vcmdControl;
      meStyle = veStyle;

      mImage = vImage;
      // The image's native size becomes the default size limit; MaxImageSize can replace it later.
      if (vImage != null) msizMaxImageSize = new Size(mImage.Width, mImage.Height);
      mlblToShow = vlblToShow;
      mlblToHighlight = vlblToHighlight;
      // Goes through the property, so the hand cursor and TabStop are set up the same way as for a
      // later change.
      Active = true;

      mcmdControl.MouseDown += mcmdControl_MouseDown;
      mcmdControl.MouseUp += mcmdControl_MouseUp;
      mcmdControl.MouseEnter += mcmdControl_MouseEnter;
      mcmdControl.MouseLeave += mcmdControl_MouseLeave;
      if (mlblToHighlight != null)
      {
        mlblToHighlight.MouseEnter += mlblToHighlight_MouseEnter;
        mlblToHighlight.MouseLeave += mlblToHighlight_MouseLeave;
      }
      mcmdControl.Paint += mcmdControl_Paint;

      // Sets the starting label state: mbMouseOver is still false, so the show-label is hidden and
      // the highlight label gets the normal gray.
      TreatLabels();
    }



    //========
    // EVENTS
    //========

    private void mcmdControl_MouseDown(object sender, MouseEventArgs e)
    {
      mbMouseDown = true;
      // Invalidate makes the next Paint pick the mouse-down back and text colours.
      mcmdControl.Invalidate();
    }


    private void mcmdControl_MouseUp(object sender, MouseEventArgs e)
    {
      mbMouseDown = false;
      mcmdControl.Invalidate();
    }


    private void mcmdControl_MouseEnter(object sender, System.EventArgs e)
    {
      mbMouseOver = true;
      TreatLabels();
    }

    private void mcmdControl_MouseLeave(object sender, System.EventArgs e)
    {
      mbMouseOver = false;
      TreatLabels();
    }


    /// <summary>
    /// Hovering the highlight label counts as hovering the button, so the button is repainted with
    /// hover colours and the labels update together.
    /// </summary>
    private void mlblToHighlight_MouseEnter(object sender, System.EventArgs e)
    {
      mbMouseOver = true;
      mcmdControl.Invalidate();
      TreatLabels();
    }

    private void mlblToHighlight_MouseLeave(object sender, System.EventArgs e)
    {
      mbMouseOver = false;
      mcmdControl.Invalidate();
      TreatLabels();
    }


    private void TreatLabels()
    {
      if (mlblToShow != null) mlblToShow.Visible = mbMouseOver;
      if (mlblToHighlight != null) mlblToHighlight.ForeColor = (mbMouseOver) ? cSkinWin.moGRAY_TEXT_MOUSE_OVER : cSkinWin.moGRAY_TEXT;
    }



    //===============
    // PROPERTIES
    //===============

    internal bool IsFull
    {
      get { return meStyle == nStyle.Full; }
      set
      {
        // Only Half and Full can be swapped; for ActivityType, TrainType or Settings the setter
        // does nothing, so IsFull = true leaves a Settings button unchanged.
        if (meStyle == nStyle.Half || meStyle == nStyle.Full)
        {
          nStyle eStyle = (value) ? nStyle.Full : nStyle.Half;
          // Skips the repaint when the style is already the requested one.
          if (meStyle != eStyle)
          {
            meStyle = eStyle;
            mcmdControl.Invalidate();
          }
        }
      }
    }


    internal nStyle Style { get { return meStyle; } set { if (meStyle != value) { meStyle = value; mcmdControl.Invalidate(); } } }


    internal bool Active
    {
      get { return !mbInactive; }
      set
      {
        mbInactive = !value;
        // An inactive button still receives events; only the cursor, tab stop and the inactive
        // colours drawn by Paint change.
        mcmdControl.Cursor = (mbInactive) ? Cursors.Default : Cursors.Hand;
        mcmdControl.TabStop = value;
      }
    }


    /// <summary>
    /// Does not invalidate, so the new limit applies at the next repaint.
    /// </summary>
    internal Size MaxImageSize { set { msizMaxImageSize = value; } }



    //===========
    // INTERNAL
    //===========

    internal bool Matches(Button vcmdControl)
    {
      // A null argument never matches, so SetFullButton(null) turns every wrapped button to Half.
      return vcmdControl != null && mcmdControl == vcmdControl;
    }




    //=========
    // PAINT
    //=========

    private void mcmdControl_Paint(object sender, PaintEventArgs e)
    {
      Paint(e.Graphics, mcmdControl, meStyle, mbMouseOver, mbMouseDown, mbAltKeyDown, mbInactive, mImage, msizMaxImageSize.Width, msizMaxImageSize.Height);
    }


    /// <summary>
    /// Static so it can paint any control from state passed in, without a cButtonV7Win instance.
    /// </summary>
    internal static void Paint(Graphics g, Control vcmdControl, nStyle veStyle, bool vbMouseOver = false, bool vbMouseDown = false,
      bool vbAltKeyDown = false, bool vbInactive = false, Image vImage = null, int viMaxWidth = 0, int viMaxHeight = 0)
    {
      // A disabled control is drawn inactive even when Active is true.
      bool bInactive = (vbInactive) || !(vcmdControl.Enabled);
      bool bMouseOver = vbMouseOver;
      bool bFocus = vcmdControl.Focused;
      cStyle oStyle = GetStyle(veStyle);
      Color oBackColor = oStyle.BackColor(bInactive, vbMouseDown, bMouseOver, bFocus);

      g.Clear(oBackColor);
      int iControlWidth = vcmdControl.ClientRectangle.Width;
      int iControlHeight = vcmdControl.ClientRectangle.Height;
      // The border is drawn as miBORDER_SIZE nested 1-pixel rectangles, each one pixel further in;
      // with size 2 on a 100 x 30 control these are (0,0,99,29) and (1,1,97,27). It is skipped
      // when the back colour equals the border colour.
      if (oStyle.DrawBorder && oBackColor != oStyle.mpenBorder.Color)
        for (int i = 0; i < oStyle.miBORDER_SIZE; i++)
          g.DrawRectangle(oStyle.mpenBorder, i, i, iControlWidth - 1 - 2 * i, iControlHeight - 1 - 2 * i);
      if (bFocus && oStyle.mpenFocus != null)
      {
        // The focus frame sits one pixel inside a drawn border (offset 3 for size 2), or at offset
        // 2 when no border is drawn.
        int iOffsetFromBorder = (oStyle.DrawBorder && oStyle.mpenBorder != null && oBackColor != oStyle.mpenBorder.Color) ? oStyle.miBORDER_SIZE + 1 : 2;
        g.DrawRectangle(oStyle.mpenFocus, iOffsetFromBorder, iOffsetFromBorder, iControlWidth - 1 - 2 * iOffsetFromBorder, iControlHeight - 1 - 2 * iOffsetFromBorder);
      }

      string sTxt = vcmdControl.Text;
      bool bTextExists = gV.StrHasContent(sTxt);
      // Only the first '&' is removed, and only when the Button uses mnemonics; its index then
      // points at the character to underline.
      int iUnderscoreIndex = (vcmdControl is Button && ((Button)vcmdControl).UseMnemonic) ? sTxt.IndexOf('&') : -1;
      if (iUnderscoreIndex >= 0) sTxt = sTxt.Remove(iUnderscoreIndex, 1);

      // The renderer is shared and static, so Text and Font must be set before each measurement
      // and draw.
      mTextRenderer.Text = sTxt;
      Font oTxtFont = vcmdControl.Font;
      mTextRenderer.Font = oTxtFont;
      Color oTxtColor = oStyle.TextColor(bInactive, vbMouseDown, bMouseOver, bFocus);

      int iTxtWidth = (bTextExists) ? mTextRenderer.Width() : 0;
      int iTxtHeight = (bTextExists) ? mTextRenderer.Height() : 0;
      int iImageTop = 0;
      // Without an image, iTxtTop is just the text height, so the text top is (control height -
      // text height) / 2.
      int iTxtTop = iTxtHeight;

      Image oImageToDraw = vImage;
      if (oImageToDraw != null)
      {
        int iTextHeight = (bTextExists) ? iTxtHeight : 0;
        int iImageWidth = (viMaxWidth == 0) ? oImageToDraw.Width : viMaxWidth;
        int iImageHeight = (viMaxHeight == 0) ? oImageToDraw.Height : viMaxHeight;

        int iAllowedImageWidth = iControlWidth - 2 * oStyle.miBORDER_SIZE;
        int iAllowedImageHeight = iControlHeight - iTextHeight - iTxtHeight - 2 * oStyle.miBORDER_SIZE;

        if (iImageWidth != 0 && iImageHeight != 0)
        {
          // Only shrinks, never enlarges, and keeps the aspect ratio: a 64 x 64 image in a 40 x
          // 100 space gives ratio min(0.625, 1.5625) = 0.625 and is drawn 40 x 40.
          if (iImageWidth > iAllowedImageWidth || iImageHeight > iAllowedImageHeight)
          {
            double dblRatio = System.Math.Min((double)iAllowedImageWidth / (double)iImageWidth, (double)iAllowedImageHeight / (double)iImageHeight);
            iImageWidth = (int)(dblRatio * iImageWidth);
            iImageHeight = (int)(dblRatio * iImageHeight);
          }
        }

        // The block height becomes image + 2 x text height, leaving one text height of gap between
        // image and text. Example: control height 100, image 40, text 15 gives block 70, image top
        // 15, text top 15 + 55 = 70.
        iImageTop = iImageHeight + iTextHeight;
        iTxtTop = iImageTop + iTxtHeight;
        int iLeft = (iControlWidth - iImageWidth) / 2;
        int iTop = (iControlHeight - iTxtTop) / 2;
        g.DrawImage(oImageToDraw, iLeft, iTop, iImageWidth, iImageHeight);
      }

      int iTxtLeft = (iControlWidth - iTxtWidth) / 2;
      int iTxtUp = (iControlHeight - iTxtTop) / 2 + iImageTop;
      mTextRenderer.DrawText(g, iTxtLeft, iTxtUp, oTxtColor);

      // When '&' was the last character, the index equals the new length and there is nothing to
      // underline.
      if (iUnderscoreIndex >= 0 && iUnderscoreIndex < sTxt.Length)
      {
        // Moves the start right by the width of the text before the mnemonic; for "Save" with '&'
        // before 'v', that is the width of "Sa".
        if (iUnderscoreIndex > 0) iTxtLeft += mTextRenderer.Width(sTxt.Remove(iUnderscoreIndex));
        // The underline colour is a blend of the text and back colours with factor 0.8; the pen is
        // disposed after the line is drawn.
        Pen oPen = new Pen(Vok.Core.UI.cColors.ColTransition(oTxtColor, oBackColor, 0.8d));
        int iUnderscoreWidth = mTextRenderer.Width(sTxt[iUnderscoreIndex].ToString());
        iTxtLeft--;
        // Puts the underline on the last pixel row of the font height below the text top.
        int iUnderscoreUp = iTxtUp + mTextRenderer.FontHeight - 1;
        g.DrawLine(oPen, iTxtLeft, iUnderscoreUp, iTxtLeft + iUnderscoreWidth - 1, iUnderscoreUp);
        oPen.Dispose();
      }
    }



    //========================
    // STATIC VARIABLES
    //========================

    static cTextRenderer mTextRenderer = new cTextRenderer(1f, 1f);




    //================
    // INNER CLASSES
    //================

    internal bool AltKeyDown { set { mbAltKeyDown = value; mcmdControl.Invalidate(); } }


    /// <summary>
    /// Holds one style's border size, the colours for normal, hover, pressed and inactive states,
    /// and the pens created from them.
    /// </summary>
    class cStyle
    {
      internal int miBORDER_SIZE;

      internal Color moBorder, moBackNormal, moBackMouseOver, moBackMouseDown, moBackInactive,
        moTextNormal, moTextMouseOver, moTextMouseDown, moTextInactive;

      internal Pen mpenBorder = null;
      internal Pen mpenFocus = null;

      internal cStyle(nStyle veStyle)
      {
        // Always true, so every style gets a focus pen; Paint still checks for null.
        const bool bDRAW_FOCUS = true;

        switch (veStyle)
        {
          case nStyle.Half:
            miBORDER_SIZE = 2;
            moBorder = cSkinWin.moCMD_HALF_BORDER;
            moBackNormal = cSkinWin.moCMD_HALF_BACK_NORMAL;
            moBackMouseOver = cSkinWin.moCMD_HALF_BACK_MOUSE_OVER;
            moBackMouseDown = cSkinWin.moCMD_HALF_BACK_MOUSE_DOWN;
            // For Half the inactive back colour equals the normal one, so inactivity shows only
            // through the text colour.
            moBackInactive = moBackNormal;
            moTextNormal = cSkinWin.moCMD_HALF_FORE_NORMAL;
            moTextMouseOver = cSkinWin.moCMD_HALF_FORE_MOUSE_OVER;
            moTextMouseDown = moTextMouseOver;
            moTextInactive = cSkinWin.moCMD_HALF_FORE_INACTIVE;
            break;
          case nStyle.Full:
            miBORDER_SIZE = 2;
            moBorder = cSkinWin.moCMD_FULL_BORDER;
            moBackNormal = cSkinWin.moCMD_FULL_BACK_NORMAL;
            moBackMouseOver = cSkinWin.moCMD_FULL_BACK_MOUSE_OVER;
            moBackMouseDown = cSkinWin.moCMD_FULL_BACK_MOUSE_DOWN;
            moBackInactive = moBackNormal;
            moTextNormal = cSkinWin.moCMD_FULL_FORE_NORMAL;
            moTextMouseOver = cSkinWin.moCMD_FULL_FORE_MOUSE_OVER;
            moTextMouseDown = moTextMouseOver;
            moTextInactive = cSkinWin.moCMD_FULL_FORE_INACTIVE;
            break;
          case nStyle.ActivityType:
            miBORDER_SIZE = 0;
            moBorder = cSkinWin.moCMD_FULL_BORDER;
            moBackNormal = cSkinWin.moCMD_FULL_BACK_NORMAL;
            moBackMouseOver = cSkinWin.moCMD_FULL_BACK_MOUSE_OVER;
            moBackMouseDown = cSkinWin.moCMD_FULL_BACK_MOUSE_DOWN;
            moBackInactive = cSkinWin.moLIGHT_GRAY_BACKGROUND;
            moTextNormal = cSkinWin.moCMD_FULL_FORE_NORMAL;
            moTextMouseOver = cSkinWin.moCMD_FULL_FORE_MOUSE_OVER;
            moTextMouseDown = moTextMouseOver;
            moTextInactive = cSkinWin.moCMD_HALF_FORE_INACTIVE;
            break;
          case nStyle.TrainType:
            miBORDER_SIZE = 0;
            // TrainType uses fixed RGB colours instead of skin colours.
            moBorder = Color.FromArgb(77, 90, 98);
            moBackNormal = Color.FromArgb(0, 151, 190);
            moBackMouseOver = Color.FromArgb(0, 142, 179);
            moBackMouseDown = Color.FromArgb(0, 100, 125);
            moBackInactive = cSkinWin.moLIGHT_GRAY_BACKGROUND;
            moTextNormal = Color.White;
            moTextMouseOver = Color.White;
            moTextMouseDown = moTextMouseOver;
            moTextInactive = cSkinWin.moCMD_HALF_FORE_INACTIVE;
            break;
          case nStyle.Settings:
            miBORDER_SIZE = 0;
            moBorder = cSkinWin.moCMD_FULL_BORDER;
            moBackNormal = cSkinWin.moLIGHT_GRAY_BACKGROUND;
            moBackMouseOver = cSkinWin.moMEDIUM_GRAY_BACKGROUND;
            moBackMouseDown = cSkinWin.moDARK_GRAY_BACKGROUND;
            moBackInactive = moBackNormal;
            moTextNormal = cSkinWin.moCMD_HALF_FORE_NORMAL;
            moTextMouseOver = cSkinWin.moCMD_HALF_FORE_MOUSE_OVER;
            moTextMouseDown = moTextMouseOver;
            moTextInactive = cSkinWin.moCMD_HALF_FORE_INACTIVE;
            break;
          // An unknown value is reported, and the fields keep their default values with a border
          // size of 0.
          default: gM.UnexpectedCase(""); break;
        }

        // Borderless styles keep a null border pen; DrawBorder is checked before it is used.
        if (miBORDER_SIZE > 0) mpenBorder = new Pen(moBorder);

        if (bDRAW_FOCUS)
        {
          mpenFocus = new Pen(moTextNormal);
          mpenFocus.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        }

      }   // constructor


      /// <summary>
      /// Order of precedence: inactive, then pressed, then hover, then normal. A button that is
      /// pressed while hovered gets the mouse-down colour.
      /// </summary>
      internal Color BackColor(bool vbInactive, bool vbMouseDown, bool vbMouseOver, bool vbFocus)
      {
        if (vbInactive) return moBackInactive;
        else if (vbMouseDown) return moBackMouseDown;
        else if (vbMouseOver) return moBackMouseOver;
        else return moBackNormal;
      }


      internal Color TextColor(bool vbInactive, bool vbMouseDown, bool vbMouseOver, bool vbFocus)
      {
        if (vbInactive) return moTextInactive;
        else if (vbMouseDown) return moTextMouseDown;
        else if (vbMouseOver) return moTextMouseOver;
        else return moTextNormal;
      }


      internal bool DrawBorder { get { return miBORDER_SIZE > 0; } }


    }

  }
}
