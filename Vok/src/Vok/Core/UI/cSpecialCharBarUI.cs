/*
 * Shows up to two sets of special characters as a row of equal-width clickable cells, with a
 * concrete subclass supplying size, colours, visibility and repainting. Initialize joins the two
 * sets into msSpecialText, measures each character in its set's font, drops trailing characters
 * that would not fit, and fixes the cell width miMWidth_Px. Paint, the mouse handlers and GetChar
 * all depend on that text and cell width, so Initialize (or Clear) must run before them. Character
 * positions are 1-based throughout, which is why slot 0 of each per-set array stays unused.
 */
using System.Drawing;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;

namespace Vok.Core.UI {

  /// <summary>
  /// 特殊文字ボタンバー
  /// </summary>
  public abstract class cSpecialCharBarUI {

    protected abstract float FontSize { get; }
    protected abstract Size ClientSize { get; }
    protected abstract bool Visible { get; set; }
    protected abstract Color BackColor { get; }
    protected abstract Color ForeColor { get; }

    protected abstract void Invalidate();

    /// <summary>
    /// Set only at the end of a successful Initialize; Paint shows the bar only when this is true.
    /// </summary>
    private bool mbVisible;
    private int miMWidth_Px;
    /// <summary>
    /// The joined characters actually shown, possibly shortened to fit; the per-set strings in
    /// msSpecialChar keep their full length.
    /// </summary>
    private string msSpecialText;
    private string[] msSpecialChar = new string[3];//msSpecialChar[0]以外使用
    private int[] miDefSty = new int[3];//miDefSty[0]以外使用
    private int[] miMainCS = new int[3];//miMainCS[0]以外使用
    private float mfFontSize;
    private cTextRenderer mTextRenderer = new cTextRenderer(1f, 1f);
    /// <summary>
    /// 1-based index of the hovered cell, or -1 when the mouse is over no cell.
    /// </summary>
    private int miMouseOverChar;

    protected cSpecialCharBarUI() { }

    internal bool IsEmpty { get { return string.IsNullOrEmpty(msSpecialText); } }

    internal void Initialize(cVF vVF) {
      Initialize(vVF.Stys, vVF.msSpecialChar[1], vVF.msSpecialChar[2], vVF.miDefStyWrd[1], vVF.miDefStyWrd[2], (int)vVF.mhMainCS[1], (int)vVF.mhMainCS[2]);
    }

    internal void Clear() {
      mbVisible = false;
      miMWidth_Px = 0;
      // Resets to an empty bar, so IsEmpty becomes true and Paint hides the bar until the next
      // Initialize.
      msSpecialText = ""; msSpecialChar[1] = ""; msSpecialChar[2] = ""; miDefSty[1] = 0; miDefSty[2] = 0; miMainCS[1] = 0; miMainCS[2] = 0;

      mfFontSize = 12;
      miMouseOverChar = -1;
    }

    internal void Dispose_UNUSED() {
      mTextRenderer.Dispose();
    }

    public void Initialize(cStys vStys, string vsSpecialChar1, string vsSpecialChar2, int viDefSty1, int viDefSty2, int viMainCS1, int viMainCS2) {
      msSpecialChar[1] = vsSpecialChar1; msSpecialChar[2] = vsSpecialChar2;
      msSpecialText = SpecialTextSum(vsSpecialChar1, vsSpecialChar2, viDefSty1, viDefSty2, viMainCS1, viMainCS2);
      miDefSty[1] = viDefSty1; miDefSty[2] = viDefSty2;
      miMainCS[1] = viMainCS1; miMainCS[2] = viMainCS2;
      mfFontSize = FontSize;
      miMouseOverChar = -1;

      // Any exception leaves mbVisible as it was (false after Clear), so a failed layout hides the
      // bar instead of showing a half-measured one.
      try {
        int liN = msSpecialText.Length;
        // One pixel unit of margin on each side is reserved, matching the inset used for the hover
        // rectangle in Paint.
        int liSpaceForSpecial = ClientSize.Width - cOS.Pix(2);

        // After the loop, liSumCharWid holds the rounded average width rather than the sum.
        int liMaxCharWid = 0; int liSumCharWid = 0;
        if (liN > 0) {
          for (int liI = 1; liI <= liN; ++liI) {
            // Fonts switch only at the first character of each set, so this loop must go in order
            // from 1 for every character to be measured in its own set's font.
            SetTextRendererFont(vStys, liI);
            int liCharWid = mTextRenderer.Width(msSpecialText[liI - 1].ToString());
            liMaxCharWid = System.Math.Max(liMaxCharWid, liCharWid);
            liSumCharWid += liCharWid;
          }
          liSumCharWid = gV.DivRound(liSumCharWid, liN);
        }

        // The estimate is N times (average + widest), passed through gV.HalfRound, so wide
        // characters make it larger.
        int liEstCharWids = gV.HalfRound(liN * (liSumCharWid + liMaxCharWid));

        if (liSpaceForSpecial < liEstCharWids) {
          // Keeps a proportional share of characters, never fewer than one: with 10 characters,
          // 100 px of space and an estimate of 200, DivRound(1000, 200) keeps 5.
          liN = System.Math.Max(gV.DivRound(liN * liSpaceForSpecial, liEstCharWids), 1);
          msSpecialText = gV.SecureLeft(msSpecialText, liN);
        }

        // Continuing the example, 100 px over 5 characters gives cells 20 px wide.
        if (msSpecialText.Length > 0)
          miMWidth_Px = gV.DivRound(liSpaceForSpecial, msSpecialText.Length);
        else
          miMWidth_Px = 0;

        mbVisible = true;
      } catch { }
    }

    internal int RequiredWidth(cVF vVF) {
      return RequiredWidth(vVF.Stys, vVF.msSpecialChar[1], vVF.msSpecialChar[2], vVF.miDefStyWrd[1], vVF.miDefStyWrd[2], (int)vVF.mhMainCS[1], (int)vVF.mhMainCS[2]);
    }

    /// <summary>
    /// 特殊文字ボタンバーが必要とする横px数を返す。呼ばれるごとに毎回フォントを指定し直してるけど、
    /// 毎回違うから仕方ない。
    /// </summary>
    internal int RequiredWidth(cStys vStys, string vsSpecialChar1, string vsSpecialChar2, int viDefSty1, int viDefSty2, int viMainCS1, int viMainCS2) {
      // Measures without changing the layout fields, but it does leave mTextRenderer's font set to
      // whatever was last selected; returns 0 on any failure.
      try {
        string lsSpecialChar = SpecialTextSum(vsSpecialChar1, vsSpecialChar2, viDefSty1, viDefSty2, viMainCS1, viMainCS2);
        int liN = lsSpecialChar.Length;

        int liCharWid = cOS.Pix(0);
        for (int liI = 1; liI <= liN; ++liI) {
          SetTextRendererFont(vStys, liI, vsSpecialChar1, vsSpecialChar2, viDefSty1, viDefSty2, viMainCS1, viMainCS2, FontSize);
          liCharWid = System.Math.Max(liCharWid, mTextRenderer.Width(lsSpecialChar[liI - 1].ToString()));
        }

        // Uses the widest character for every cell plus 10 percent: 5 characters with a widest of
        // 12 px need 66 px.
        return System.Convert.ToInt32(liN * liCharWid * 1.1);
      } catch {
        return 0;
      }
    }

    public cSpecialChar CharOfIndex(int viIndex, bool vbToUpper) {
      // Positions run from 1 to the shown length, so 0 and anything past a truncated end give
      // null.
      if (viIndex <= 0 || viIndex > msSpecialText.Length) return null;
      if (!Visible) return null;
      return GetChar(viIndex, vbToUpper);
    }

    public cSpecialChar CharOfMouseDown(int viX_px, int viY_px, bool vbShiftPressed) {
      if (miMWidth_Px <= 0 || !Visible) return null;
      return GetChar(CharOfMousePos(viX_px, viY_px), vbShiftPressed);
    }

    /// <summary>
    /// Only the x coordinate decides the cell: with 20 px cells, x = 45 gives DivFloor(45, 20) + 1
    /// = 3, and a negative x gives -1.
    /// </summary>
    private int CharOfMousePos(int viX_px, int viY_px) {
      int liI = gV.DivFloor(viX_px, miMWidth_Px) + 1;
      if (liI < 1 || liI > msSpecialText.Length) return -1;
      return liI;
    }

    protected void MouseMove(int viX, int viY) {
      int liI = CharOfMousePos(viX, viY);
      // Repaints only when the hovered cell changes, not on every mouse move inside the same cell.
      if (liI != miMouseOverChar) {
        miMouseOverChar = liI;
        Invalidate();
      }
    }

    protected void MouseLeave() {
      miMouseOverChar = -1;
      Invalidate();
    }

    private cSpecialChar GetChar(int viIChar, bool vbToUpper) {
      if (viIChar < 1 || viIChar > msSpecialText.Length) return null;

      char lcChar = '\0'; int liCharset = 0;
      try {
        // Positions up to the length of set 1 belong to set 1 and the rest to set 2; when both
        // sets were merged into one, every position falls in set 1.
        int liISpecial = viIChar <= msSpecialChar[1].Length ? 1 : 2;  // 特殊文字1または特殊文字2
        liCharset = miMainCS[liISpecial];
        lcChar = msSpecialText[viIChar - 1];
        // Upper-casing is skipped for the symbol, Hebrew and Arabic charsets.
        if (vbToUpper && liCharset != Lang.cCharSets.mhCHARSET_SYMBOL && liCharset != Lang.cCharSets.mhCHARSET_HEBREW && liCharset != Lang.cCharSets.mhCHARSET_ARABIC)
          lcChar = char.ToUpper(lcChar);
      } catch { }

      // If an exception occurred, whatever character and charset were assigned before it are kept,
      // starting from '\0' and 0.
      return new cSpecialChar(lcChar, liCharset);
    }

    public void Paint(Graphics g, cStys vStys, cColors vColors) {
      try {
        // Visibility is recomputed on every paint, so the bar also hides when it becomes narrower
        // than eight pixel units.
        Visible = mbVisible && gV.StrHasContent(msSpecialText) && ClientSize.Width > cOS.Pix(8);
        if (!Visible) return;

        g.Clear(BackColor);

        // マウスカーソルの位置に暗い背景を描く
        if (miMouseOverChar > 0 && miMouseOverChar <= msSpecialText.Length) {
          SolidBrush lSolidBrush = new SolidBrush(vColors.Col(cColors.nType.TocEntrySel));
          // The highlight fills the hovered cell, inset by one pixel unit on every side.
          g.FillRectangle(lSolidBrush, (miMouseOverChar - 1) * miMWidth_Px + cOS.Pix(1), cOS.Pix(1), miMWidth_Px - 2 * cOS.Pix(1), ClientSize.Height - 2 * cOS.Pix(1));
          lSolidBrush.Dispose();
        }

        for (int liI = 1; liI <= msSpecialText.Length; ++liI) {
          SetTextRendererFont(vStys, liI);
          mTextRenderer.Text = msSpecialText[liI - 1].ToString();
          // Centres each character in its cell: cell 3 of 20 px cells has its centre at x = 50,
          // minus half the character's width.
          mTextRenderer.DrawText(g, System.Convert.ToInt32((liI - 0.5) * miMWidth_Px - mTextRenderer.Width() / 2.0), cOS.Pix(1), ForeColor);
          // The separator goes on the left edge of the first set-2 cell; it is skipped when set 1
          // is empty, and never drawn for a merged text because that index lies beyond its length.
          if (gV.StrHasContent(msSpecialChar[1]) && liI == msSpecialChar[1].Length + 1) {
            g.DrawLine(new Pen(ForeColor), (liI - 1) * miMWidth_Px, 0, (liI - 1) * miMWidth_Px, ClientSize.Height);  // ふたつめの特殊文字の区切り線
          }
        }
      } catch { }
    }

    /// <summary>
    /// Only indexes 1 and (set 1 length + 1) change the font, and the set-2 check comes first, so
    /// an empty set 1 makes index 1 use the set-2 font; other indexes keep the previous font.
    /// </summary>
    private void SetTextRendererFont(cStys vStys, int viISpecial, string vsSpecialChar1, string vsSpecialChar2, int viDefSty1, int viDefSty2, int viMainCS1, int viMainCS2, float vfFontSize) {
      // A negative default style index falls back to Arial; the charset is passed as a short.
      if (viISpecial == vsSpecialChar1.Length + 1) mTextRenderer.Font = gV.NewSecureFont(viDefSty2 >= 0 ? vStys.mSty[viDefSty2].msFontName : "Arial", vfFontSize, FontStyle.Regular, GraphicsUnit.Point, (short)viMainCS2);
      else if (viISpecial == 1) mTextRenderer.Font = gV.NewSecureFont(viDefSty1 >= 0 ? vStys.mSty[viDefSty1].msFontName : "Arial", vfFontSize, FontStyle.Regular, GraphicsUnit.Point, (short)viMainCS1);
    }

    private void SetTextRendererFont(cStys vStys, int viISpecial) {
      if (viISpecial == msSpecialChar[1].Length + 1) mTextRenderer.Font = gV.NewSecureFont(miDefSty[2] >= 0 ? vStys.mSty[miDefSty[2]].msFontName : "Arial", mfFontSize, FontStyle.Regular, GraphicsUnit.Point, (short)miMainCS[2]);
      else if (viISpecial == 1) mTextRenderer.Font = gV.NewSecureFont(miDefSty[1] >= 0 ? vStys.mSty[miDefSty[1]].msFontName : "Arial", mfFontSize, FontStyle.Regular, GraphicsUnit.Point, (short)miMainCS[1]);
    }

    /// <summary>
    /// Two sets that are identical in characters, style and charset are shown once rather than
    /// twice.
    /// </summary>
    private static string SpecialTextSum(string vsSpecialChar1, string vsSpecialChar2, int viDefSty1, int viDefSty2, int viMainCS1, int viMainCS2) {
      if (vsSpecialChar1 == vsSpecialChar2 && viDefSty1 == viDefSty2 && viMainCS1 == viMainCS2)
        return vsSpecialChar1;
      else
        return vsSpecialChar1 + vsSpecialChar2;
    }

  }
}
