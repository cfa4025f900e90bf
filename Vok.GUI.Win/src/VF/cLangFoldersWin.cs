/*
 * Lays out a list of language folders as a grid of flag tiles on a PictureBox, paints them, and
 * handles mouse and keyboard interaction with them. Refresh searches for the largest tile width at
 * which all folders fit the canvas, then stores each tile's position and size on its
 * cLangFolderWin, sets up the vertical scrollbar and builds fonts scaled to that width. Paint and
 * hit-testing both read those stored positions, so Refresh must have run first; until then mRanges
 * is null and both return early. Hover and keyboard focus are two separate tile references. Clicks
 * and keys either open or close a folder through the base class, or pass the tile and screen
 * coordinates to the caller's delegate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Settings;
using Vok.AudioVideo.Win;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.VF {
/// <summary>
/// The base class supplies the folder list (Count, the indexer, mCurLangFolder), IsInitialized and
/// OpenOrCloseLangFolder; this class adds the pixel layout and input handling on top of it.
/// </summary>
internal class cLangFoldersWin : cLangFoldersUI {

  /// <summary>
  /// Receives the tile that was acted on, a screen position for placing a menu, and which mouse
  /// button, or the equivalent key, was involved.
  /// </summary>
  internal delegate void PicLangFoldersMouseDown(cLangFolderUI vLangFolder, int vjScreenX, int vjScreenY, bool vbLeftButton, bool vbRightButton);

  /// <summary>
  /// The caption font size is interpolated linearly between these two values as the tile width goes
  /// from MinItemWidth to MaxItemWidth.
  /// </summary>
  private const  float   mfFONT_SIZE_MIN = 6f;
  private const  float   mfFONT_SIZE_MAX = 9f;
  /// <summary>
  /// The same interpolation is applied to the two-letter overlay text drawn on fallback flags.
  /// </summary>
  private const  float   mfFLAG_TEXT_FONT_SIZE_MIN = 9f;
  private const  float   mfFLAG_TEXT_FONT_SIZE_MAX = 60f;
  /// <summary>
  /// The gap between caption and flag is this fraction of the caption font height; for example, a
  /// font height of 14 px gives 7 px.
  /// </summary>
  private const  double  mdSPACE_ABOVE_TEXT_FAC = 0.5;

  private static Color       moCANVAS_BACK = cSkinWin.moCONTENT_BACK;
  private static Color       moCELL_BACK = cSkinWin.moCONTENT_BACK;
  private static Color       moCELL_BACK_MOUSE_OVER = cSkinWin.moMEDIUM_GRAY_BACKGROUND;
  private static Color       moTEXT = cSkinWin.moGRAY_TEXT;
  private static Color       moTEXT_MOUSE_OVER = cSkinWin.moGRAY_TEXT_MOUSE_OVER;
  private static Color       moFOCUS = cSkinWin.moGRAY_TEXT;
  /// <summary>
  /// One renderer is shared by every instance, so its Font and Text are set again before each
  /// measurement or draw.
  /// </summary>
  private static cTextRenderer mTextRenderer = new cTextRenderer(1f, 1f);
  private PictureBox         mpicCanvas;
  private VScrollBar         mvscScroll;
  private ToolTip            mToolTip;
  private PicLangFoldersMouseDown mdelPicLangFoldersMouseDown;
  private Font               mfntNormal;
  private Font               mfntHighlight;
  private Font               mfntUndefinedFlagText;
  /// <summary>
  /// Keyboard focus and mouse hover are tracked separately, and Paint compares them to each tile by
  /// reference.
  /// </summary>
  private cLangFolderWin     mFocusedLangFolder;
  private cLangFolderWin     mMouseOverLangFolder;
  /// <summary>
  /// Stays null until the first Refresh, and is replaced by each later one.
  /// </summary>
  private cRanges            mRanges;
  /// <summary>
  /// Largest tile Bottom in content pixels; it becomes the scrollbar Maximum.
  /// </summary>
  private int                miTotalHeight_px;
  /// <summary>
  /// Set while Refresh adjusts the scrollbar, so the scrollbar's ValueChanged handler does not
  /// trigger a repaint in the middle of the update.
  /// </summary>
  private bool               mbChangingVsc;

  /// <summary>
  /// Grid metrics for one canvas size and one candidate tile width; SetWidth can be called
  /// repeatedly while searching for the width to use.
  /// </summary>
  private class cRanges {
    internal int miCanvasWidth_px, miCanvasHeight_px,  miItemWidth_px, miItemHeight_px,  miGapWidth_px, miGapHeight_px,  miItemAndGapWidth_px, miItemAndGapHeight_px, miCountX, miCountY;
    internal cRanges(int viCanvasWidth_px, int viCanvasHeight_px) {
      // The canvas size is floored at cOS.Pix(1), so a collapsed control still gives a positive
      // size.
      miCanvasWidth_px  = Math.Max(viCanvasWidth_px,  cOS.Pix(1));
      miCanvasHeight_px = Math.Max(viCanvasHeight_px, cOS.Pix(1));
    }
    /// <summary>
    /// Worked example: width 60 gives height floor(60/0.9)=66, gaps 2 and 2, and pitches 62 and 68.
    /// On a 400x300 canvas that is 6 columns (remainder 28) and 4 rows (remainder 28), so 24 tiles
    /// fit.
    /// </summary>
    internal void SetWidth(int viItemWidth_px) {
      miItemWidth_px = viItemWidth_px;
      miItemHeight_px = (int)Math.Floor(miItemWidth_px / cLangFolderWin.Ratio);
      miGapWidth_px = cLangFolderWin.GapWidthOfItemWidth(miItemWidth_px);
      miGapHeight_px = cLangFolderWin.GapHeightOfItemHeight(miItemHeight_px);
      miItemAndGapWidth_px = miItemWidth_px + miGapWidth_px;
      miItemAndGapHeight_px = miItemHeight_px + miGapHeight_px;
      miCountX = gV.DivFloor(miCanvasWidth_px, miItemAndGapWidth_px);
      // The last column needs no trailing gap, so a remainder of at least one tile width holds one
      // more. For example, on a 246 px canvas with width 60: 246/62 gives 3 with remainder 60, so
      // there are 4 columns.
      if (miCanvasWidth_px % miItemAndGapWidth_px >= miItemWidth_px) { miCountX++; } //Much space left horizontally: more in line
      miCountY = gV.DivFloor(miCanvasHeight_px, miItemAndGapHeight_px);
      if (miCanvasHeight_px % miItemAndGapHeight_px >= miItemHeight_px) { miCountY++; } //Much space left vertically: more in column
    }
    internal int ItemCountMax {
      get { return miCountX * miCountY; }
    }
    /// <summary>
    /// n columns have n-1 gaps; for example, 4 columns of width 60 take 3*62+60 = 246 px.
    /// </summary>
    internal int TotalWidth(int viColumnCount) {
      return (viColumnCount - 1) * miItemAndGapWidth_px + miItemWidth_px;
    }
    internal int TotalHeight(int viLineCount) {
      return (viLineCount - 1) * miItemAndGapHeight_px + miItemHeight_px;
    }
  }

  /// <summary>
  /// Only wires up the events and clears state; the layout is computed later, when a Layout event
  /// fires after the base reports IsInitialized.
  /// </summary>
  internal cLangFoldersWin(PictureBox vpicCanvas, VScrollBar vvscScroll, ToolTip vToolTip, SelectedLangFolderChanged vdelLangFolderChanged, PicLangFoldersMouseDown vdelPicLangFoldersMouseDown)
    : base (vdelLangFolderChanged) {
    mpicCanvas  = vpicCanvas;
    mvscScroll  = vvscScroll;
    mToolTip    = vToolTip;
    mdelPicLangFoldersMouseDown = vdelPicLangFoldersMouseDown;
    mpicCanvas.Paint                            += new PaintEventHandler(mpicCanvas_Paint);
    mpicCanvas .MouseMove                       += new MouseEventHandler(mpicCanvas_MouseMove);
    mpicCanvas.MouseDown                        += new MouseEventHandler(mpicCanvas_MouseDown);
    mpicCanvas.MouseLeave                       += new EventHandler(mpicCanvas_MouseLeave);
    mpicCanvas.Layout                           += new LayoutEventHandler(mpicCanvas_Layout);
    mvscScroll.ValueChanged                     += new EventHandler(mvscScroll_ValueChanged);
    ResetFocus();
    ResetMouseOver();
  }
  /// <summary>
  /// Every item in the base list is therefore a cLangFolderWin, which the casts throughout this
  /// class depend on.
  /// </summary>
  protected override cLangFolderUI CreateLangFolderUI(cDirFolder vLangFolder) {
    return new cLangFolderWin(this, vLangFolder);
  }
  /// <summary>
  /// Focus and hover are cleared along with the list, so they never refer to tiles that were
  /// removed.
  /// </summary>
  protected override void Clear() {
    base.Clear();
    ResetFocus();
    ResetMouseOver();
  }
  private cLangFolderWin CurLangFolder {
    get { return (mCurLangFolder == null) ? null : (cLangFolderWin)mCurLangFolder; }
  }

  /// <summary>
  /// Returns null for an out-of-range index instead of throwing.
  /// </summary>
  private cLangFolderWin LangFolder(int vjLangFolder) {
    return (vjLangFolder < 0 || vjLangFolder >= Count) ? null : (cLangFolderWin)this[vjLangFolder];
  }

  /// <summary>
  /// Changes made by Refresh itself are ignored here, because Refresh invalidates the canvas once
  /// it has finished.
  /// </summary>
  private void mvscScroll_ValueChanged(object sender, EventArgs e) {
    if (mbChangingVsc) { return; }
    InvalidateCanvas();
  }
  /// <summary>
  /// A resize rebuilds the layout; the default argument means no particular folder is scrolled into
  /// view.
  /// </summary>
  private void mpicCanvas_Layout(object sender, LayoutEventArgs e) {
    if (IsInitialized) { Refresh(); }
  }
  private void mpicCanvas_Paint(object sender, PaintEventArgs e) {
    if (!IsInitialized || mRanges == null) { return; }
    try {
      int jiCanvasWidth_px = mRanges.miCanvasWidth_px;
      int jiCanvasHeight_px = mRanges.miCanvasHeight_px;
      Graphics oGr = e.Graphics;
      oGr.Clear(moCANVAS_BACK);
      // A hidden scrollbar has been reset to its Minimum by Refresh, and 0 is used explicitly in
      // that case.
      int jiScrollValue = mvscScroll.Visible ? mvscScroll.Value : 0;
      for (int jiLangFolder=0; jiLangFolder<Count; jiLangFolder++) { //Bad smell: loop could be split into smaller parts!
        cLangFolderWin oLangFolder = LangFolder(jiLangFolder);
        bool jbFocused = object.ReferenceEquals(oLangFolder, mFocusedLangFolder);
        bool jbMouseOver = object.ReferenceEquals(oLangFolder, mMouseOverLangFolder);
        int jiTop_px = oLangFolder.Top - jiScrollValue;
        // A tile is drawn only when it overlaps the view. For example, with scroll 200 and canvas
        // height 300, a tile at Top 450 maps to 250 and is drawn, while one at Top 520 is skipped.
        if (oLangFolder.Bottom >= jiScrollValue) {
          if (oLangFolder.Top - jiScrollValue <= jiCanvasHeight_px) {
            //Text
            string jsText = oLangFolder.Caption;
            mTextRenderer.Font = mTextRenderer.Font = oLangFolder.IsOpen ? mfntHighlight : mfntNormal;
            mTextRenderer.Text = jsText;
            int jiFontHeight = mTextRenderer.FontHeight;
            // CutText shortens the caption to fit ItemWidth with "..."; only when it had to
            // shorten does the full caption become this tile's tooltip. The tooltip is read later
            // by the mouse-move handler.
            string jsToolTip = mTextRenderer.CutText(oLangFolder.ItemWidth, "...") ? jsText : "";
            int jiX = oLangFolder.Left + (oLangFolder.ItemWidth - mTextRenderer.Width()) / 2;
            // The caption sits at the bottom of the tile, above the lower inset.
            int jiY = jiTop_px + oLangFolder.ItemHeight - oLangFolder.InsetY - jiFontHeight;
            Color joColor = jbMouseOver ? moTEXT_MOUSE_OVER : moTEXT;
            mTextRenderer.DrawText(oGr, jiX, jiY, joColor);
            oLangFolder.ToolTip = jsToolTip;
            //Flag
            int jiSpaceAboveText = (int)(mdSPACE_ABOVE_TEXT_FAC * jiFontHeight);
            int jiImageMaxWidth = oLangFolder.ContentWidth;
            // The flag gets whatever content height remains after the caption and the space above
            // it.
            int jiImageMaxHeight = oLangFolder.ContentHeight - jiFontHeight - jiSpaceAboveText;
            Image oImage = null;
            bool jbUndefined = false;
            // The new-folder button uses its own image. A folder without IsoLang, or whose code is
            // not in the known-flag list in either CodeUCase form, gets the fallback flag plus a
            // text overlay.
            if (oLangFolder.IsNewFolderButton) {
              oImage = Properties.Resources.V7_FlagLargeNew;
            }
            else if (oLangFolder.IsoLang == null) { //Bad smell: MagicString ('UND')
              oImage = cResources.LargeFlag("UND");
              jbUndefined = true;
            }
            else {
              string jsIsoCode = oLangFolder.IsoLang.CodeUCase(true);
              if (!cTocFlags.mKNOWN_FLAG_ISO_LANGS_V7.Contains(jsIsoCode)) {
                jsIsoCode = oLangFolder.IsoLang.CodeUCase(false);
                if (!cTocFlags.mKNOWN_FLAG_ISO_LANGS_V7.Contains(jsIsoCode)) { //Bad smell: MagicString ('UND')
                  jsIsoCode = "UND";
                  jbUndefined = true;
                }
              }
              oImage = cResources.LargeFlag(jsIsoCode);
            }
            if (oImage != null) {
              // Taking the smaller ratio fits both dimensions and keeps the aspect ratio. For
              // example, a 60x40 image in an 80x40 area gives min(1.33, 1.0) = 1, so it stays
              // 60x40.
              double jdFac = Math.Min((double)jiImageMaxWidth / (double)oImage.Width, (double)jiImageMaxHeight / (double)oImage.Height);
              int jiW = (int)Math.Floor(oImage.Width * jdFac);
              int jiH = (int)Math.Floor(oImage.Height * jdFac);
              int jiImageX = oLangFolder.Left + (oLangFolder.ItemWidth - jiW) / 2;
              // The flag's bottom edge sits directly above the caption spacing.
              int jiImageY = jiTop_px + oLangFolder.ItemHeight - oLangFolder.InsetY - jiFontHeight - jiSpaceAboveText - jiH;
              if (jbMouseOver) {  //Mouse over
                // The hover background extends 2 px plus 5% of the flag width on each side; a 60
                // px flag gets 5 px.
                int jiChangeForBackground = jbMouseOver ? (2 + (int)(jiW * 0.05)) : 0;
                SolidBrush joBrush = new SolidBrush(moCELL_BACK_MOUSE_OVER);
                oGr.FillEllipse(joBrush, jiImageX - jiChangeForBackground, jiImageY - jiChangeForBackground, jiW + 2 * jiChangeForBackground, jiH + 2 * jiChangeForBackground);
                joBrush.Dispose();
              }
              if (jbFocused) {  //Focus
                // The focus ring uses 1 px plus 5%, which is 4 px for a 60 px flag, so it lies
                // inside the hover background.
                int jiChange = 1 + (int)(jiW * 0.05);
                Pen joPen = new Pen(moFOCUS);
                oGr.DrawEllipse(joPen, jiImageX - jiChange, jiImageY - jiChange, jiW + 2 * jiChange, jiH + 2 * jiChange);
              }
              // The image is drawn after the ellipses, so they appear behind the flag.
              oGr.DrawImage(oImage, jiImageX, jiImageY, jiW, jiH);
              if (jbUndefined) {
                // The overlay is the caption's first two characters in upper case, centred on the
                // flag.
                string jsTextUndefined = (jsText.Length <= 2) ? jsText : jsText.Substring(0, 2);  //Text: must be SetFonts before invocation!
                jsTextUndefined = jsTextUndefined.ToUpperInvariant();
                mTextRenderer.Font = mfntUndefinedFlagText;
                mTextRenderer.Text = jsTextUndefined;
                int jiWidth = mTextRenderer.Width();
                int jiHeight = mTextRenderer.FontHeight;
                int jiTextX = jiImageX + (jiW - jiWidth) / 2;
                int jiTextY = jiImageY + (jiH - jiHeight) / 2;
                mTextRenderer.DrawText(oGr, jiTextX, jiTextY, cSkinWin.moLANG_FOLDER_FLAG_TEXT);
              }
            }
          }
        }
      } //for
    }
    catch { }
  }
  
  /// <summary>
  /// The hover target is recomputed from the click position, so a click is handled correctly even
  /// without an earlier MouseMove. A left click on an ordinary tile opens or closes it; any other
  /// button, or a left click on the new-folder button, goes to the delegate.
  /// </summary>
  private void mpicCanvas_MouseDown(object sender, MouseEventArgs e) {
    GetMousePos(e.X, e.Y);
    if (mMouseOverLangFolder == null) { return; }
    if (e.Button == MouseButtons.Left && !mMouseOverLangFolder.IsNewFolderButton) {
      OpenOrCloseLangFolder(mMouseOverLangFolder);
    }
    else if (mdelPicLangFoldersMouseDown != null) {
      Point joPoint = mpicCanvas.PointToScreen(e.Location);
      mdelPicLangFoldersMouseDown(mMouseOverLangFolder, joPoint.X, joPoint.Y, (e.Button == MouseButtons.Left), (e.Button == MouseButtons.Right));
    }
  }
  private void mpicCanvas_MouseMove(object sender, MouseEventArgs e) {
    PicCanvasMouseMoveOrLeave(e.X, e.Y);
  }
  private void mpicCanvas_MouseLeave(object sender, EventArgs e) {
    PicCanvasMouseMoveOrLeave();
  }
  /// <summary>
  /// The -1 defaults represent the mouse leaving, which clears the hover. The tooltip and repaint
  /// are updated only when the hovered tile actually changes.
  /// </summary>
  private void PicCanvasMouseMoveOrLeave(int vjX = -1, int vjY = -1) {
    bool jbSetMouseOver = GetMousePos(vjX, vjY);
    if (!jbSetMouseOver) { return; }
    string jsToolTip = (mMouseOverLangFolder == null) ? "" : mMouseOverLangFolder.ToolTip;
    mToolTip.SetToolTip(mpicCanvas, jsToolTip);
    InvalidateCanvas();
  }

  //Methods of eg PictureBoxes
  private bool GetMousePos(int vjX = -1, int vjY = -1, bool vbInHeader = false) {
    cLangFolderWin jMouseOverLangFolder = mMouseOverLangFolder;
    mMouseOverLangFolder = vbInHeader || vjX < 0 ? null : LangFolderOfMousePos(vjX, vjY);
    return mMouseOverLangFolder != jMouseOverLangFolder;
  }
  
  private void ResetFocus() {
    mFocusedLangFolder = null;
  }
  
  private bool ResetMouseOver() {
    return GetMousePos();
  }

  private void InvalidateCanvas() {
    if (mpicCanvas != null) { mpicCanvas.Invalidate(); }
  }

#region Ranges

  /// <summary>
  /// Binary search for the widest tile at which ItemCountMax still covers Count. If even
  /// MinItemWidth does not fit, the minimum is kept and the scrollbar handles the overflow. With no
  /// folders every try fits, so the search ends at 179.
  /// </summary>
  protected override void Refresh(int vjShowLangFolder = -1) {

    mRanges = new cRanges(mpicCanvas.ClientSize.Width, mpicCanvas.ClientSize.Height);
    int jiMinWidth = cLangFolderWin.MinItemWidth;
    int jiMaxWidth = cLangFolderWin.MaxItemWidth;
    do {
      int jiTry = (jiMinWidth + jiMaxWidth) / 2;
      mRanges.SetWidth(jiTry);
      if (mRanges.ItemCountMax >= Count) {
        jiMinWidth = jiTry;
      }
      else {
        jiMaxWidth = jiTry;
      }
    } while (jiMinWidth + 1 < jiMaxWidth);
    mRanges.SetWidth(jiMinWidth);
    // At least one column is enforced, because the modulo and DivFloor below divide by miCountX.
    mRanges.miCountX = Math.Max(mRanges.miCountX, 1);
    
    int jiCountY = (int)Math.Ceiling((double)Count / (double)mRanges.miCountX);
    // A single row is centred by its actual width; for example, 3 folders with room for 5 give a
    // width of 3 tiles.
    int jiCountRealX = jiCountY == 1 ? Count : mRanges.miCountX;
    int jiLeftMargin_px = Math.Max((mRanges.miCanvasWidth_px - mRanges.TotalWidth(jiCountRealX)) / 2, 0);
    // The margins centre the grid and are clamped at 0; content taller than the canvas therefore
    // starts at the top.
    int jiTopMargin_px  = Math.Max((mRanges.miCanvasHeight_px - mRanges.TotalHeight(jiCountY)) / 2, 0);
    miTotalHeight_px = 0;
    for (int jiLangFolder=0; jiLangFolder<Count; jiLangFolder++) {
      int jiLangFolderX = jiLangFolder % mRanges.miCountX;
      int jiLangFolderY = gV.DivFloor(jiLangFolder, mRanges.miCountX);
      cLangFolderWin oLangFolderWin = (cLangFolderWin)this[jiLangFolder];
      oLangFolderWin.ItemWidth  = mRanges.miItemWidth_px;
      oLangFolderWin.ItemHeight = mRanges.miItemHeight_px;
      // Tiles are placed row by row; for example, index 7 with 3 columns goes to column 1, row 2.
      oLangFolderWin.Left = jiLeftMargin_px + jiLangFolderX *  mRanges.miItemAndGapWidth_px;
      oLangFolderWin.Top  = jiTopMargin_px  + jiLangFolderY * mRanges.miItemAndGapHeight_px;
      miTotalHeight_px = Math.Max(miTotalHeight_px, oLangFolderWin.Bottom);
    }

    //Vertical scrollbar
    bool jbNeedVsc = miTotalHeight_px > mRanges.miCanvasHeight_px;
    mbChangingVsc = true;
    mvscScroll.Minimum = 0;
    mvscScroll.Maximum = miTotalHeight_px;
    // In WinForms the highest reachable Value is Maximum - LargeChange + 1, which is the limit
    // applied below.
    mvscScroll.LargeChange = mRanges.miCanvasHeight_px;
    mvscScroll.Visible = jbNeedVsc;
    if (jbNeedVsc) {
      //jiTopMargin_px==0 jetzt
      gM.AssertTrue(jiTopMargin_px == 0);
      int jiVscValue = mvscScroll.Value;
      // Scrolls just enough to show the requested folder. For example, canvas 300, tile Top 400,
      // Bottom 466 and current value 0 give max(0, 166) = 166, then min(166, 400) = 166.
      vjShowLangFolder = Math.Min(vjShowLangFolder, Count - 1);
      if (vjShowLangFolder >= 0) {
        cLangFolderWin oLangFolder = (cLangFolderWin)this[vjShowLangFolder];
        int jiTopOfLangFolder = oLangFolder.Top;
        int jiBottomOfLangFolder = oLangFolder.Bottom;
        jiVscValue = Math.Max(jiVscValue, (jiBottomOfLangFolder - mRanges.miCanvasHeight_px));
        jiVscValue = Math.Min(jiVscValue, jiTopOfLangFolder);
      }
      // Clamps the value into the reachable range; this also corrects a stale value left from a
      // taller layout.
      jiVscValue = Math.Min(jiVscValue, (miTotalHeight_px - mRanges.miCanvasHeight_px) + 1);
      jiVscValue = Math.Max(jiVscValue, 0);
      mvscScroll.Value = jiVscValue;
    }
    else {
      mvscScroll.Value = mvscScroll.Minimum;
    }
    mbChangingVsc = false;

    //Fonts
    float jfFontSize = mfFONT_SIZE_MIN + (mRanges.miItemWidth_px - cLangFolderWin.MinItemWidth) / (float)(cLangFolderWin.MaxItemWidth - cLangFolderWin.MinItemWidth) * (mfFONT_SIZE_MAX - mfFONT_SIZE_MIN);
    jfFontSize = (float)Math.Round(jfFontSize);
    mfntNormal = gV.NewSecureFont("Arial", jfFontSize, FontStyle.Regular);
    mfntHighlight = gV.NewSecureFont("Arial", jfFontSize, FontStyle.Bold);

    float jfFlagFontSize = mfFLAG_TEXT_FONT_SIZE_MIN + (mRanges.miItemWidth_px - cLangFolderWin.MinItemWidth) / (float)(cLangFolderWin.MaxItemWidth - cLangFolderWin.MinItemWidth) * (mfFLAG_TEXT_FONT_SIZE_MAX - mfFLAG_TEXT_FONT_SIZE_MIN);
    jfFlagFontSize = (float)Math.Round(jfFlagFontSize);
    mfntUndefinedFlagText = gV.NewSecureFont("Arial", jfFlagFontSize, FontStyle.Bold);

    InvalidateCanvas();
  }
  
#endregion //Ranges

#region MousePos

  /// <summary>
  /// Converts the view Y to content coordinates by adding the scroll value, then returns the first
  /// tile whose bounds contain the point. Gaps are at least 1 px, so inclusive bounds never
  /// overlap.
  /// </summary>
  internal cLangFolderWin LangFolderOfMousePos(int vjX, int vjY, bool vbIncludeDetails = true) { //Bad smell: vbIncludeDetails not used
    if (mvscScroll == null || mRanges == null) { return null; }
    vjY = vjY + mvscScroll.Value;
    for (int jiLangFolder=0; jiLangFolder<Count; jiLangFolder++) { //Bad smell: could be sped up
      cLangFolderWin oLangFolderLang = LangFolder(jiLangFolder);
      if (oLangFolderLang.Contains(vjX, vjY)) { return oLangFolderLang; }
    }
    return null;
  }

#endregion //MousePos

#region Key

  /// <summary>
  /// Returns true for the Tab, Home, End and arrow keys that KeyDown uses to move focus.
  /// </summary>
  internal bool PreviewKeyDown(PreviewKeyDownEventArgs e) {
    switch (e.KeyCode) {
      case Keys.Tab:
      case Keys.End:
      case Keys.Home:
      case Keys.Left:
      case Keys.Up:
      case Keys.Right:
      case Keys.Down:
        return true;
    }
    return false;
  }
  
  internal void KeyDown(KeyEventArgs e) {
    if (!IsInitialized || Count == 0) { return; }
    // Return and Space open or close the focused folder, and Apps opens the context menu; both
    // require a focused tile. The delegate gets the tile's bottom-left corner as its screen point.
    bool jbOpenClose = e.KeyCode == Keys.Return || e.KeyCode == Keys.Space;
    bool jbOpenContextMenu = e.KeyCode == Keys.Apps;
    if (jbOpenClose || jbOpenContextMenu) {
      if (mFocusedLangFolder == null) { return; } //Not allowed
      if (jbOpenClose && !mFocusedLangFolder.IsNewFolderButton) { //Open or close media collection
        OpenOrCloseLangFolder(mFocusedLangFolder);
      }
      else if (mdelPicLangFoldersMouseDown != null) {
        Point joPoint = mpicCanvas.PointToScreen(new Point(mFocusedLangFolder.Left, mFocusedLangFolder.Bottom));
        mdelPicLangFoldersMouseDown(mFocusedLangFolder, joPoint.X, joPoint.Y, jbOpenClose, jbOpenContextMenu);
      }
      e.Handled = true;
      return;
    }

    cLangFolderWin joNewLangFolder = null;
    // Tab counts as Right, and Shift+Tab as Left.
    bool jbKeyLeft = e.KeyCode == Keys.Left || e.KeyCode == Keys.Tab && e.Shift;
    bool jbKeyRight = e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab;
    bool jbKeyUp = e.KeyCode == Keys.Up;
    bool jbKeyDown = e.KeyCode == Keys.Down;
    if (e.KeyCode == Keys.Home) {
      // Home focuses the first tile in the focused row, or in the first row with Ctrl or when
      // nothing is focused. Index order is row-major, so the first match is the leftmost.
      int jiTop = (e.Control || mFocusedLangFolder == null) ? LangFolder(0).Top : mFocusedLangFolder.Top;
      for (int jiLangFolder= 0; jiLangFolder<Count; jiLangFolder++) { //Bad smell: could be sped up with sorted list
        cLangFolderWin oLangFolder = LangFolder(jiLangFolder);
        if (oLangFolder.Top == jiTop) { joNewLangFolder = oLangFolder; break; }
      }
    } //Bis Kante gehen
    else if (e.KeyCode == Keys.End) { //Bis Kante gehen
      // Because it keeps the last match instead of breaking, End lands on the rightmost tile of
      // the row.
      int jiTop = (e.Control || mFocusedLangFolder == null) ? LangFolder(Count - 1).Top : mFocusedLangFolder.Top;
      for (int jiLangFolder=0; jiLangFolder<Count; jiLangFolder++) { //Bad smell: could be sped up with sorted list
        cLangFolderWin oLangFolderLang = LangFolder(jiLangFolder);
        if (oLangFolderLang.Top == jiTop) { joNewLangFolder = oLangFolderLang; }
      }
    }
    else if (jbKeyLeft || jbKeyRight) { //Horizontal
      bool jbAfterFocusLT = mFocusedLangFolder == null;
      for (int jiLangFolder=0; jiLangFolder<Count; jiLangFolder++) { //Bad smell: could be sped up with sorted list
        cLangFolderWin oLangFolderLang = LangFolder(jiLangFolder);
        if (object.ReferenceEquals(oLangFolderLang, mFocusedLangFolder)) {
          if (jbKeyLeft) { break; }
          jbAfterFocusLT = true;
        }
        else {
          if (jbKeyLeft) {
            joNewLangFolder = oLangFolderLang;
          }
          else if (jbKeyRight && jbAfterFocusLT) { joNewLangFolder = oLangFolderLang; break; }
        }
      }
    } //Horizontal
    else if (jbKeyLeft || jbKeyRight || jbKeyUp || jbKeyDown) { //Vertikal
      int jiTopFocus, jiLeftFocus;
      if (mFocusedLangFolder != null) {
        jiTopFocus = mFocusedLangFolder.Top;
        jiLeftFocus = mFocusedLangFolder.Left;
      }
      else if ((jbKeyLeft || jbKeyRight)) { //Not focused yet but horizontal movement
        jiTopFocus = jbKeyRight ? -1 : mpicCanvas.ClientRectangle.Height;
        jiLeftFocus = jbKeyRight ? -1 : mpicCanvas.ClientRectangle.Width;
      }
      else { //Not focused yet but vertical movement
        // Without focus, Up starts below the canvas and Down starts above it, so the first press
        // picks the bottom or top row.
        jiTopFocus  = jbKeyUp ? mpicCanvas.ClientRectangle.Height : -1;
        jiLeftFocus = -1;
      }
      int jiUpDownSign = (jbKeyDown || jbKeyRight) ? 1 : -1;
      int jiMinAbsDeltaLeft = int.MaxValue;
      int jiMinAbsDeltaTop = int.MaxValue;
      for (int jiLangFolder=0; jiLangFolder<Count; jiLangFolder++) { //Bad smell: could be sped up with sorted list
        cLangFolderWin oLangFolderWin = LangFolder(jiLangFolder);
          if (jbKeyLeft || jbKeyRight) {
            int jiDeltaLeft = jiUpDownSign * (oLangFolderWin.Left - jiLeftFocus); //Negativ wenn oLF.Left links vom momentanen Bereich ist
            int jiAbsDeltaTop = Math.Abs(oLangFolderWin.Top - jiTopFocus);
            if (jiDeltaLeft > 0 && (jiDeltaLeft < jiMinAbsDeltaLeft || (jiDeltaLeft == jiMinAbsDeltaLeft && jiAbsDeltaTop < jiMinAbsDeltaTop))) {
              joNewLangFolder = oLangFolderWin;
              jiMinAbsDeltaLeft = jiDeltaLeft;
              jiMinAbsDeltaTop = jiAbsDeltaTop;
            }
          } //If horizontal
          else {
            int jiAbsDeltaLeft = Math.Abs(oLangFolderWin.Left - jiLeftFocus);
            // Picks the nearest row in the movement direction and, within it, the horizontally
            // closest tile. For example, moving down from Left 62 in a row of tiles at Left 0, 62
            // and 124 picks 62; in a shorter last row it picks whichever tile is nearest.
            int jiDeltaTop = jiUpDownSign * (oLangFolderWin.Top - jiTopFocus); //Negativ wenn oLF.Top oberhalb des Bereichs ist
            if (jiDeltaTop > 0) {
              if (jiDeltaTop < jiMinAbsDeltaTop || (jiDeltaTop == jiMinAbsDeltaTop && jiAbsDeltaLeft < jiMinAbsDeltaLeft)) {
                joNewLangFolder = oLangFolderWin;
                jiMinAbsDeltaLeft = jiAbsDeltaLeft;
                jiMinAbsDeltaTop = jiDeltaTop;
              }
            }
          } //if (No horizontal)
      } //For oLangFolderWin
    } //Vertikal
    else { return; }
    // A null result, for example at the edge, keeps the current focus, but the key is still marked
    // as handled.
    if (joNewLangFolder != null) {
      mFocusedLangFolder = joNewLangFolder;
      InvalidateCanvas();
    }
    e.Handled = true;
  }
  
  /// <summary>
  /// Type-ahead search on the caption's first character, ignoring case. Pass 0 checks only tiles
  /// after the focused one; pass 1 checks the whole list, so the search wraps. For example, with
  /// captions A1, B, A2, focus on A2 and the key 'a', the result is A1.
  /// </summary>
  internal void KeyPress(KeyPressEventArgs e) {
    bool jbFocusedFound = false;
    for (int jiCheckTopLangFolders=0; jiCheckTopLangFolders<2; jiCheckTopLangFolders++) {
      //Zuerst mit den ab dem momentan fokussierten Lang-Folder suchen
      for (int jiLangFolder=0; jiLangFolder<Count; jiLangFolder++) {
        cLangFolderWin oLangFolder = LangFolder(jiLangFolder);
        if (object.ReferenceEquals(oLangFolder, mFocusedLangFolder)) {
          jbFocusedFound = true;
        }
        else if ((jiCheckTopLangFolders == 1) || jbFocusedFound) {
          string jsCaption = oLangFolder.Caption;
          if (!string.IsNullOrEmpty(jsCaption)) {
            if (char.ToUpperInvariant(e.KeyChar) == char.ToUpperInvariant(jsCaption[0])) {
              mFocusedLangFolder = oLangFolder;
              e.Handled = true;
              InvalidateCanvas();
              return;
            }
          }
        }
      }
    }
  }

#endregion //Key

} //~cLangFoldersWin


/// <summary>
/// Holds one tile's geometry in content pixels, before the scroll offset is applied, as assigned by
/// cLangFoldersWin.Refresh.
/// </summary>
internal class cLangFolderWin : cLangFolderUI {

  internal int Left { get; set; }
  internal int Top { get; set; }
  internal int ItemWidth { get; set; }
  internal int ItemHeight { get; set; }
  internal string ToolTip { get; set; }
  
  private cLangFoldersWin mParentLangFolders;

  internal cLangFolderWin(cLangFoldersWin vParentLangFolders, cDirFolder vLangFolder)
    : base(vParentLangFolders, vLangFolder) {
    mParentLangFolders = vParentLangFolders;
    ToolTip = "";
  }
  
  internal int Right { get { return Left + ItemWidth; } }

  internal int Bottom { get { return Top + ItemHeight; } }
  
  internal int GapWidth {
    get { return GapWidthOfItemWidth(ItemWidth); }
  }

  internal int GapHeight {
    get { return GapHeightOfItemHeight(ItemHeight); }
  }

  /// <summary>
  /// These are the bounds of Refresh's width search. The height is the width divided by Ratio; for
  /// example, 50 gives floor(55.6) = 55.
  /// </summary>
  internal static int MaxItemWidth { get { return 180; } }
  internal static int MinItemWidth { get { return 50;  } }
  internal static double Ratio { get { return .9; }} //Verhältnis Width : Height

  /// <summary>
  /// The gap is 1/30 of the tile size but at least 1 px; for example, 50 gives 1 and 180 gives 6.
  /// </summary>
  internal static int GapWidthOfItemWidth(int viItemWidth) {
    return Math.Max(viItemWidth / 30, 1);
  }

  internal static int GapHeightOfItemHeight(int viItemHeight) {
    return Math.Max(viItemHeight / 30, 1);
  }
    
  /// <summary>
  /// The insets are 1/15 of the tile size; for example, width 90 gives 6, leaving a content width
  /// of 78.
  /// </summary>
  internal int InsetX { //Bad smell: MagicNumber
    get { return ItemWidth / 15; }
  }

  internal int InsetY { //Bad smell: MagicNumber
    get { return ItemHeight / 15; }
  }

  internal int ContentWidth {
    get { return ItemWidth - 2 * InsetX; }
  }

  internal int ContentHeight {
    get { return ItemHeight - 2 * InsetY; }
  }
  
  /// <summary>
  /// The edges are inclusive, so Right and Bottom themselves count as inside.
  /// </summary>
  internal bool Contains(int vjX, int vjY) {
    return (vjX >= Left && vjX <= Right && vjY >= Top && vjY <= Bottom);
  }

} //~cLangFolderWin

} //~Namespace
