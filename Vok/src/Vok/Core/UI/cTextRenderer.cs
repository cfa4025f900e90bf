using System;
using System.Drawing;


namespace Vok.Core.UI
  {
  /// <summary>
  /// Measures and draws one text at a time. When either DPI factor differs from 1, the scaled font
  /// mfntLarge is used instead of mfntNormal.
  /// </summary>
  public class cTextRenderer
    {
    private float mfDpiFacX; // = 1;
    private float mfDpiFacY; // = 1;
    private bool mbUseDpiFact; // = false; // avoid overhead of supporting UHD displays

    private Font mfntNormal; //= new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, 0);
    private Font mfntLarge; // font with "(mfDpiFacY * normal font size)"

    private string msText;
    private Size msizReal;

    private bool mbFontChanged;

    //============================================================ class cTextRenderer (public)
    public cTextRenderer(float vfDpiFacX = 1, float vfDpiFacY = 1)
      : this(StandardFont(), vfDpiFacX, vfDpiFacY)
      {
      }

    private static Font StandardFont()
      {
      return gV.NewSecureFont("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, 0);
      }

    //============================================================ class cTextRenderer
    public cTextRenderer(Font vFont, float vfDpiFacX = 1, float vfDpiFacY = 1)
      {
      mfDpiFacX = vfDpiFacX;
      mfDpiFacY = vfDpiFacY;
      // Any factor other than 1 enables the scaled font. Dispose and the Font setter depend on
      // this flag, because mfntLarge exists only when it is set.
      mbUseDpiFact = (mfDpiFacX != 1) || (mfDpiFacY != 1);

      Font = vFont;
      Text = "";

      msizWithSpace = new Size(0, 0);
      msizReal = new Size(0, 0);
      }

    public void Dispose()
      {
      mfntNormal.Dispose();
      if (mbUseDpiFact)
        mfntLarge.Dispose();
      }

    internal float DpiFacX
      { get { return mfDpiFacX; } }

    internal float DpiFacY
      { get { return mfDpiFacY; } }
      
    //============================================================ class cTextRenderer (public)
    public Font Font
      {
      get { return mfntNormal; }
      set
        {
        if (mfntNormal != null)
          mfntNormal.Dispose();
        // A new font is created from value, so the caller keeps ownership of the font it passed
        // in.
        mfntNormal = gV.NewSecureFont(value, value.Style);

        if (mbUseDpiFact)
          {
          if (mfntLarge != null)
            mfntLarge.Dispose();
          // Only the vertical factor scales the font size. For example, 12 pt with mfDpiFacY 1.5
          // gives 18 pt.
          mfntLarge = gV.NewSecureFont(value.Name, value.Size * mfDpiFacY, value.Style, value.Unit);
          }

        if (gV.Confirm(false))
          {
          mbFontChanged = true;
          return;
          }

        // Measure space width (and if QuickMeasure2() apply the space padding "miSpaceWidth")
        Font lfnt = mbUseDpiFact ? mfntLarge : mfntNormal;
        miSpaceWidth = gM.OS.MeasureText(" ", lfnt).Width;
        // The extra space is how much two single spaces exceed one double space. For example,
        // widths 5 + 5 - 8 give 2.
        miExtraSpace = 2 * gM.OS.MeasureText(" ", lfnt).Width - gM.OS.MeasureText("  ", lfnt).Width;
        // The extra space is subtracted so the padding added around the text is not counted twice.
        // It is never below 0.
        miSpaceWidth = Math.Max(miSpaceWidth - miExtraSpace, 0);
        mbFontChanged = true;
        }
      }

    //============================================================ class cTextRenderer 
    public string Text
      {
      get { return msText; }
      set
        {
        // A single "&" is doubled so it is drawn as itself and not taken as a mnemonic prefix.
        msText = gV.SReplace(value, "&", "&&");
        if (gV.Confirm(true))
          {
          // As single size calculation: Its faster because cached in .Net internals
          msizWithSpace = gM.OS.MeasureText(msText, mbUseDpiFact ? mfntLarge : mfntNormal);
          // Empty text gets width 0 rather than the measuring overhead.
          msizReal.Width = string.IsNullOrEmpty(msText) ? 0 : Math.Max(msizWithSpace.Width - miExtraSpace, 0);
          msizReal.Height = msizWithSpace.Height;
          }
        else // drawing!!!!
          {
          // Graphical sizes, which is perfect for multi line fonts sizes
          // The result width may be later reduced by "Existing Width - Space" where "Existing Width" is 
          // calculated with double spaces at begin and end. This way we get some extra padding to the left and
          // right if there is extra vertical space for 'mfntLarge' size.
          msizReal = gM.OS.MeasureText(msText, mbUseDpiFact ? mfntLarge : mfntNormal, msizMax);
          }
        // Width(), Height() and Size_UNUSED() measure again only while this flag is set after a
        // font change.
        mbFontChanged = false;
        }
      }

    public int FontHeight
      {
      get { return mbUseDpiFact ? mfntLarge.Height : mfntNormal.Height; }
      }

    internal Size Size_UNUSED() // of current text or word
      {
      // similar to "QuickMeasure2()"
      if (mbFontChanged)
        Text = gV.SReplace(msText, "&&", "&");
      return msizReal;
      }

    public Size Size(string vsText)
      {
      Text = vsText;
      return msizReal;
      }

    public Size Size(string vsText, Font vfntText)
      {
      Font = vfntText; // similar to Font setter above
      Text = vsText;
      return msizReal;
      }

    //============================================================ class cTextRenderer
    public int Width()
      {
      if (mbFontChanged)
        Text = gV.SReplace(msText, "&&", "&");
      return msizReal.Width;
      }
    public int Width(string vsText)
      {
      Text = vsText;
      return msizReal.Width;
      }

    internal int Width_UNUSED(string vsText, Font vfntText)
      {
      Font = vfntText; // same ad Font setter above
      Text = vsText;
      return msizReal.Width;
      }

    //============================================================ class cTextRenderer
    public int Height()
      {
      if (mbFontChanged)
        Text = gV.SReplace(msText, "&&", "&");
      return msizReal.Height;
      }
    public int Height(string vsText)
      {
      Text = vsText;
      return msizReal.Height;
      }

    internal int Height_UNUSED(string vsText, Font vfntText)
      {
      Font = vfntText; // same ad Font setter above
      Text = vsText;
      return msizReal.Height;
      }

    /// <summary>
    /// Widens the draw area by one space on each side, to match the spaces DrawText adds around the
    /// text. X moves left by the space width plus half the extra space.
    /// </summary>
    private Rectangle Rectangle(int viX, int viY)
      {
      // Extra width for space
      if (gV.Confirm(true)) // extra space added in "QuickMeasure2()"
        return new Rectangle(viX - miSpaceWidth - gV.HalfFloor(miExtraSpace), viY, Width() + 2 * miSpaceWidth + miExtraSpace, Height());
      else
        return new Rectangle(viX, viY, Width(), Height());
      }

    private static Size msizMax = new Size(int.MaxValue, int.MaxValue);
    private int miSpaceWidth; // = 0;
    private Size msizWithSpace;
    private int miExtraSpace;

    private const string msSPACE = " "; // added at both ends to improve left/right margin and intermediate space

    //============================================================ class cTextRenderer (public)
    public void DrawText(Graphics g, int viX, int viY, Color voText)
      {
      // Extra space is added in "QuickMeasure2()"
      string lsText = gV.Confirm(true) ? msSPACE + msText + msSPACE : msText;  // add space to improve left/right margin and intermediate space

      Font lfnt = mbUseDpiFact ? mfntLarge : mfntNormal;

      gM.OS.DrawText(g, lsText, lfnt, Rectangle(viX, viY), voText, true);
      }

    public void DrawText(Graphics g, string vsText, int viX, int viY, Color voText)
      {
      Text = vsText;
      DrawText(g, viX, viY, voText);
      }

    //============================================================ class cTextRenderer (public)
    // Returns false if no cutting needed or no text drawn
    public bool CutText(int viAvailableWidth, string vsEllipsis = "...") // must keep name in splitted forms
      { // Result is reflected in Text, Width() and Height() property
      // Empty or available enough
      if (string.IsNullOrEmpty(msText) || Width() <= viAvailableWidth)
        return false;

      // Iterate, in case of varying char width, structure similar to Bisection "gV.Iterate(...)"
      string lsText = gV.SReplace(msText, "&&", "&");
      // The ellipsis is measured once. Each Width call overwrites Text, so the final Text is set
      // again after the loop.
      int liWidthEllipsis = string.IsNullOrEmpty(vsEllipsis) ? 0 : Width(vsEllipsis);
      int liLo = 0;
      int liHi = lsText.Length;
      int liMid;
      // Bisects on character count. liLo stays on a prefix narrower than the available width and
      // liHi on one that is too wide. The loop stops on an exact fit or when the two are adjacent.
      do // Forever
        {
        liMid = (liLo + liHi) / 2;
        int liWidth = Width(lsText.Substring(0, liMid)) + liWidthEllipsis;
        if (liWidth < viAvailableWidth) // extent
          liLo = liMid;
        else if (liWidth <= viAvailableWidth)
          break;
        else // reduce
          liHi = liMid;
        if (liLo + 1 >= liHi)
          {
          liMid = liLo;
          break;
          }
        }
      while (true);

      // Text is replaced so that Width() and Height() now report the shortened text with its
      // ellipsis.
      Text = lsText.Substring(0, liMid) + vsEllipsis;
      return true;
      }
    }
  }
