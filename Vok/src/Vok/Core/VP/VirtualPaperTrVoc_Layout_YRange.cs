/*
 * Tracks vertical extents in pixels while lines and paragraphs are laid out, and holds the insets
 * and gaps of a table cell. cVPLayoutYRange collects ascent, descent and end positions of the
 * parts of one line from a fixed top; cVPLayoutLinYRange takes the maximum over such ranges, and
 * cVPLayoutParYRange takes the maximum over line ranges and remembers where the lowest line began.
 * Each class starts with Initialize at a top position, then only grows through Maximize. MoveY
 * shifts the end positions, not YPos, when content is moved up or down.
 */
using System;
using System.Linq;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.VP {
  internal class cVPLayoutYRange { // cVPLayoutYRange

    private int miYPos;
    private int miAscent;
    private int miDescent;
    private int miYEnd;     // YEnd is the maximum end position of cParts on this cPrinLin (pictures can make this higher than YEndText)
    private int miYEndText; // YEndText is the maximum end position of cParts on this cPrinLin (without pictures)

    internal int YPos { get { return miYPos; } }
    internal int Ascent { get { return miAscent; } }
    internal int Descent { get { return miDescent; } }
    internal int YEnd { get { return miYEnd; } }
    internal int YEndText { get { return miYEndText; } }

    /// <summary>
    /// Starts an empty range at viYPos: both end values equal the top, so a range with nothing
    /// added has height zero.
    /// </summary>
    internal void Initialize(int viYPos) {
      miYPos = viYPos;
      miAscent = 0;
      miDescent = 0;
      miYEnd = miYPos;
      miYEndText = miYPos;
    }

    /// <summary>
    /// Widens the range by one pre-laid-out part. A picture still raises YEnd by its height, but
    /// raises YEndText only by viADD_TO_YEND, so text-only measures ignore it. Example: YPos 100,
    /// height 30, add 2: a text part gives YEnd and YEndText 132, a picture gives YEnd 132 and
    /// YEndText 102.
    /// </summary>
    internal void Maximize(cPrePrin vPrePrin, cPicStyle vLayoutPicStyle, int viADD_TO_YEND) {
      miAscent = Math.Max(miAscent, vPrePrin.miLayoutAscent_px);
      miDescent = Math.Max(miDescent, vPrePrin.miLayoutDescent_px);
      miYEnd = Math.Max(miYEnd, miYPos + vPrePrin.miLayoutHeight_px + viADD_TO_YEND);
      if (!vPrePrin.IsPic(vLayoutPicStyle)) {
        miYEndText = Math.Max(miYEndText, miYPos + vPrePrin.miLayoutHeight_px + viADD_TO_YEND);
      } else {
        miYEndText = Math.Max(miYEndText, miYPos + viADD_TO_YEND);
      }
    }

    /// <summary>
    /// Same idea as the cPrePrin overload, but takes the absolute end already stored on the cPrin;
    /// an embedded picture leaves YEndText unchanged.
    /// </summary>
    internal void Maximize(cPrin vPrin, cPicStyle vLayoutPicStyle) { // cVPLayoutYRange.Maximize from cPrin
      miYEnd = Math.Max(miYEnd, vPrin.miYEnd);
      miAscent = Math.Max(miAscent, vPrin.miAscent);
      miDescent = Math.Max(miDescent, vPrin.miDescent);
      if (!vPrin.IsPicEmbedded(vLayoutPicStyle)) {
        miYEndText = Math.Max(miYEndText, vPrin.miYEnd);
      }
    }

    private void Maximize_UNUSED(cVPLayoutYRange vYRange) { // cVPLayoutYRange.Maximize from cVPLayoutYRange
      miYEnd = Math.Max(miYEnd, vYRange.miYEnd);
      miAscent = Math.Max(miAscent, vYRange.miAscent);
      miDescent = Math.Max(miDescent, vYRange.miDescent);
      miYEndText = Math.Max(miYEndText, vYRange.miYEnd);
    }

    /// <summary>
    /// Shifts only the end values; YPos, ascent and descent stay, so heights measured from YPos
    /// change by viAddY.
    /// </summary>
    internal void MoveY(int viAddY) {
      miYEnd += viAddY;
      miYEndText += viAddY;
    }

  } // cVPLayoutYRange

  internal class cVPLayoutLinYRange { // cVPLayoutLinYRange

    private int miYPos;

    private int miMaxAscent;
    private int miMaxDescent;
    private int miMaxYEnd;     // MaxYEnd is the maximum end position of cParts on this cPrinLin (pictures can make this higher than MaxYEndText)
    private int miMaxYEndText; // MaxYEndText is the maximum end position of cParts on this cPrinLin (without pictures)

    internal int YPos { get { return miYPos; } }
    internal int MaxAscent { get { return miMaxAscent; } }
    internal int MaxDescent { get { return miMaxDescent; } }
    /// <summary>
    /// Never lower than the baseline box: with YPos 100, ascent 12 and descent 4, a stored end of
    /// 110 is reported as 116.
    /// </summary>
    internal int MaxYEnd { get { return Math.Max(miMaxYEnd, miYPos + miMaxAscent + miMaxDescent); } }
    internal int MaxYEndText { get { return miMaxYEndText; } }
    /// <summary>
    /// Text height of the line measured from its own top; zero until a range with text has been
    /// merged.
    /// </summary>
    internal int MaxTextHeight { get { return miMaxYEndText - miYPos; } }

    internal void Initialize(int viYPos) {
      miYPos = viYPos;
      miMaxAscent = 0;
      miMaxDescent = 0;
      miMaxYEnd = miYPos;
      miMaxYEndText = miYPos;
    }

    internal void Maximize(cVPLayoutYRange vYRange) {
      miMaxAscent = Math.Max(miMaxAscent, vYRange.Ascent);
      miMaxDescent = Math.Max(miMaxDescent, vYRange.Descent);
      miMaxYEnd = Math.Max(miMaxYEnd, vYRange.YEnd);
      miMaxYEndText = Math.Max(miMaxYEndText, vYRange.YEndText);
    }

    internal void MoveY(int viAddY) {
      miMaxYEnd += viAddY;
      miMaxYEndText += viAddY;
    }

  } // cVPLayoutLinYRange

  internal class cVPLayoutParYRange { // cVPLayoutParYRange

    private int miYPos;

    /// <summary>
    /// Top position of the lowest line merged so far, used by LastLineMaxTextHeight.
    /// </summary>
    private int miMaxYPos;
    private int miMaxYEnd;
    private int miMaxYEndText;

    internal int YPos { get { return miYPos; } }
    private int MaxYPos_UNUSED { get { return miMaxYPos; } }
    internal int MaxYEnd { get { return miMaxYEnd; } }
    private int MaxYEndText_UNUSED { get { return miMaxYEndText; } }

    /// <summary>
    /// Distance from the top of the lowest merged line to the text end of the paragraph; for
    /// example a line top of 200 and a text end of 218 give 18.
    /// </summary>
    internal int LastLineMaxTextHeight {
      get {
        return miMaxYEndText - miMaxYPos;
      }
    }

    internal void Initialize(int viYPos) {
      miYPos = viYPos;
      miMaxYPos = viYPos;
      miMaxYEnd = miYPos;
      miMaxYEndText = miYPos;
    }

    /// <summary>
    /// Takes the ends of a single-line range; with vbCopyYPos the paragraph also restarts at that
    /// range's top, otherwise the earlier top positions stay.
    /// </summary>
    internal void CopyFrom(cVPLayoutYRange vSource, bool vbCopyYPos) {
      if (vbCopyYPos) {
        miYPos = vSource.YPos;
        miMaxYPos = vSource.YPos;
      }
      miMaxYEnd = vSource.YEnd;
      miMaxYEndText = vSource.YEndText;
    }

    /// <summary>
    /// Each merged line may raise the stored top, so after all lines miMaxYPos is the top of the
    /// lowest line, not of the first.
    /// </summary>
    internal void Maximize(cVPLayoutLinYRange vLinYRange) {
      miMaxYPos = Math.Max(miMaxYPos, vLinYRange.YPos);
      miMaxYEnd = Math.Max(miMaxYEnd, vLinYRange.MaxYEnd);
      miMaxYEndText = Math.Max(miMaxYEndText, vLinYRange.MaxYEndText);
    }

    internal void MoveY(int viAddY) {
      miMaxYEnd += viAddY;
      miMaxYEndText += viAddY;
    }

  } // cVPLayoutParYRange

  /// <summary>
  /// Insets and gaps around a cell's content; the constants are logical pixels, turned into device
  /// pixels by cOS.Pix once, in the constructor.
  /// </summary>
  internal class cVPLayoutCell {
    private const int miINSET_LEFT_px = 4;
    private const int miINSET_RIGHT_px = 4;
    private const int miINSET_TOP_px = 2;
    private const int miINSET_BOTTOM_px = 2;
    private const int miINSET_MARK_LEFT_px = 2;
    private const int miINSET_MARK_RIGHT_px = 2;
    private const int miBORDER_px = 1;
    private const int miGAP_X_px = 1;
    private const int miGAP_Y_px = 1;

    private int miInsetLeft;
    private int miInsetRight;
    internal int miInsetTop;
    internal int miInsetBottom;
    private int miInsetMarkLeft;
    private int miInsetMarkRight;
    internal int miGapX;
    internal int miGapY;

    internal int InsetLeftForText { get { return miInsetLeft; } }
    /// <summary>
    /// The mark sits further out than the text by miInsetMarkLeft; with the constants before
    /// conversion that is 4 - 2 = 2.
    /// </summary>
    internal int InsetLeftForMark { get { return miInsetLeft - miInsetMarkLeft; } }
    internal int InsetRightForText { get { return miInsetRight; } }
    internal int InsetRightForMark { get { return miInsetRight - miInsetMarkRight; } }
    internal int InsetLeftAndRight { get { return miInsetLeft + miInsetRight; } }

    /// <summary>
    /// On a printer the converted values are also multiplied by the DPI factors, horizontal ones by
    /// vfDpiFacX and vertical ones by vfDpiFacY, then rounded with Convert.ToInt32, which rounds
    /// halves to the nearest even number.
    /// </summary>
    internal cVPLayoutCell(bool vbOnPrinter, float vfDpiFacX, float vfDpiFacY) {
      if (vbOnPrinter) {
        miInsetLeft = Convert.ToInt32(cOS.Pix(miINSET_LEFT_px) * vfDpiFacX);
        miInsetRight = Convert.ToInt32(cOS.Pix(miINSET_RIGHT_px) * vfDpiFacX);
        miInsetTop = Convert.ToInt32(cOS.Pix(miINSET_TOP_px) * vfDpiFacY);
        miInsetBottom = Convert.ToInt32(cOS.Pix(miINSET_BOTTOM_px) * vfDpiFacY);
        miInsetMarkLeft = Convert.ToInt32(cOS.Pix(miINSET_MARK_LEFT_px) * vfDpiFacX);
        miInsetMarkRight = Convert.ToInt32(cOS.Pix(miINSET_MARK_RIGHT_px) * vfDpiFacX);
        miGapX = Convert.ToInt32(cOS.Pix(miGAP_X_px) * vfDpiFacX);
        miGapY = Convert.ToInt32(cOS.Pix(miGAP_Y_px) * vfDpiFacY);
      } else {
        miInsetLeft = cOS.Pix(miINSET_LEFT_px);
        miInsetRight = cOS.Pix(miINSET_RIGHT_px);
        miInsetTop = cOS.Pix(miINSET_TOP_px);
        miInsetBottom = cOS.Pix(miINSET_BOTTOM_px);
        miInsetMarkLeft = cOS.Pix(miINSET_MARK_LEFT_px);
        miInsetMarkRight = cOS.Pix(miINSET_MARK_RIGHT_px);
        miGapX = cOS.Pix(miGAP_X_px);
        miGapY = cOS.Pix(miGAP_Y_px);
      }
    }
  } // cVPLayoutCell
}
