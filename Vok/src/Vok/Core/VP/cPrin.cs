using System;
using System.Collections.Generic;
using System.Drawing;
using Vok.Core.UI;
using Vok.Core.VEntry;
namespace Vok.Core.VP {
  /// <summary>A very precise presentation point class of an speaker's text,
  /// intended for high-quality output.</summary>
  internal class cPrin {
    #region Constructors

    internal cPrin() { }
    /// <summary>Clone constructor</summary>
    internal cPrin(cPrin vModel) {
      // This needs mPrinSty to be set, which the field initializer does. Cloning from or into an
      // item after Dispose fails in CopyFrom.
      CopyFrom(vModel);
    }
    #endregion Constructors
    /// <summary>Unbreaks reference cycles.</summary>
    internal void Dispose() {
      mPrinSty = null;
    }

    /// <summary>Copies all data of the supplied item.</summary>
    internal void CopyFrom(cPrin vSource) {
      msText = vSource.msText;
      msTextRed = vSource.msTextRed;
      miISty = vSource.miISty;
      // The style values are copied into this item's own style object, so later style changes do
      // not spread between clones. The line, paragraph, column, table and data links below are
      // shared references.
      mPrinSty.CopyFrom(vSource.mPrinSty);
      miXPos = vSource.miXPos;
      miYPos = vSource.miYPos;
      miXEnd = vSource.miXEnd;
      miYEnd = vSource.miYEnd;
      miAscent = vSource.miAscent;
      miDescent = vSource.miDescent;
      mLin = vSource.mLin;
      mPar = vSource.mPar;
      mCol = vSource.mCol;
      mTable = vSource.mTable;
      meCont = vSource.meCont;
      meField = vSource.meField;
      mVLin = vSource.mVLin;
      mVGap = vSource.mVGap;
      mVAddElem = vSource.mVAddElem;
      mVMedElem = vSource.mVMedElem;
      meMedTypeView = vSource.meMedTypeView;
      mbVisible = vSource.mbVisible;
      miTrueWidth = vSource.miTrueWidth;
      miSpaceWidth = vSource.miSpaceWidth;
      miIPP = vSource.miIPP;
      mkIPPMid = vSource.mkIPPMid;
      miFillIn = vSource.miFillIn;
    }

    /// <summary>Takes over the structural data of the supplied presentation point.</summary>
    internal void CopyFromPrePrin(cPrePrin vPrePrin, cVPLayoutPos vPos) {
      // The paragraph, column and table come from the current layout position, not from the
      // cPrePrin indices.
      mPar = vPos.mCurPar;
      mCol = vPos.mCurCol;
      // The table is kept only when the item sits in a column, so BelongsToTable can rely on mCol
      // alone.
      mTable = vPos.mCurCol != null ? vPos.mCurTable : null;
      meCont = vPrePrin.meCont;
      mVLin = vPrePrin.mVLin;
      meField = vPrePrin.meField;
      mVGap = vPrePrin.mVGap;
      mVAddElem = vPrePrin.mVAddElem;
      mVMedElem = vPrePrin.mVMedElem;
      meMedTypeView = vPrePrin.meMedTypeView;
      miFillIn = vPrePrin.mjFillIn;
      mbVisible = vPrePrin.mbVisible;
      // These take the cPrePrin layout cache as it is, which is -1 if that element has not been
      // measured since ClearLayout.
      miTrueWidth = vPrePrin.miLayoutTrueWidth_px;
      miSpaceWidth = vPrePrin.miLayoutSpaceWidth_px;
    }

    /// <summary>The Text representing the name of a symbol
    /// resp. the entire symbol text.</summary>
    internal string msText;
    /// <summary>The red Reader answer text of this symbol.</summary>
    internal string msTextRed;
    /// <summary>The index of this text's style.</summary>
    internal int miISty;
    /// <summary>The displaying style of this text.</summary>
    internal cPrinSty mPrinSty = new cPrinSty();

    /// <summary>The horizontal start position of this text
    /// before possible positional adaption.</summary>
    internal int miXPos;
    /// <summary>The horizontal end position of this text
    /// before possible positional adaption.</summary>
    internal int miXEnd;
    /// <summary>The vertical start position of this text
    /// before possible positional adaption.</summary>
    internal int miYPos;
    /// <summary>The vertical end position of this text
    /// before possible positional adaption.</summary>
    internal int miYEnd;
    /// <summary>The height of the text above its baseline.</summary>
    internal int miAscent;
    /// <summary>The height of the text below its baseline.</summary>
    internal int miDescent;
    /// <summary>The index of this text's line.</summary>
    internal cPrinLin mLin;
    /// <summary>The index of this text's paragraph.</summary>
    internal cPrinPar mPar;
    /// <summary>The index of this text's table column.</summary>
    internal cPrinCol mCol;
    /// <summary>The index of this text's table.</summary>
    internal cPrinTab mTable;
    /// <summary>The kind of text.</summary>
    internal cVP.nCont meCont;
    /// <summary>The place of the text in the Lin's structure.</summary>
    internal cVP.nField meField;
    /// <summary>The connection in the mVData Data structure.</summary>
    internal cVLin mVLin;
    /// <summary>The optional connection in the mVData Data structure.</summary>
    internal cVGap mVGap;
    /// <summary>The optional connection in the mVData Data structure.</summary>
    internal cVAddElem mVAddElem;
    /// <summary>The optional connection in the mVData Data structure.</summary>
    internal cVMedElem mVMedElem;
    /// <summary>Determines the kind of presentation if the attached
    /// (optional) medium is a Symbol.</summary>
    internal gM.nMTView meMedTypeView;
    /// <summary>True if this element is visible.</summary>
    internal bool mbVisible;
    /// <summary>The index of the filled letter
    /// as <see cref="cPrePrin.mjFillIn"/></summary>
    internal int miFillIn = -1;
    /// <summary>Does this cPrin belong to thist Table, Col and Par?</summary>
    internal bool BelongsToTableParCol(cPrinTab vTable, cPrinPar vPar, cPrinCol vCol) {
      // These are reference comparisons, so an equal but separate table, paragraph or column
      // object does not match.
      if (this.mTable != vTable) { return false; }
      if (this.mPar != vPar) { return false; }
      if (this.mCol != vCol) { return false; }
      return true;
    }
    /// <summary>Property for resolving the <see cref="VEntry.cVMeds"/> 
    /// of the Field specified <see cref="meField"/> </summary>
    internal cVMeds CorrespondingVMeds {
      get {
        // A separator carries a medium only through an explicit medium element; otherwise it has
        // none, whatever its field holds.
        if (meCont == cVP.nCont.TextSep && mVMedElem == null) { return null; }
        switch (meField) {
        case cVP.nField.Main:
          return mVLin?.mVMeds;
        case cVP.nField.Gap:
          return mVGap?.mVMeds;
        case cVP.nField.Add:
          return mVAddElem?.mVMeds;
        default:
          return null;
        }
      }
    }

    /// <summary>
    /// The width is taken from the current box, so it already reflects any MoveX shifts; both ends
    /// move together.
    /// </summary>
    internal int Width { get { return miXEnd - miXPos; } }
    /// <summary>The block heigth.</summary>
    internal int Height_UNUSED { get { return miYEnd - miYPos; } }
    /// <summary>The width of the text in pixels without space letters at the end.</summary>
    internal int miTrueWidth;
    /// <summary>The width of the spaces in pixels that separate
    /// the text block pieces.</summary>
    internal int miSpaceWidth;
    /// <summary>The number of characters to show per minute to match
    /// the target time of this block.</summary>
    internal int miIPP;
    /// <summary>The grade of partial enlargening of the block,
    /// expressed as midpoint.</summary>
    internal int mkIPPMid;
    /// <summary>True if the supplied coordinates are contained in this item's box.</summary>
    internal bool Contains(int viX, int viY) {
      // Both edges count as inside, so a point on a shared border between two adjacent items hits
      // both.
      return miXPos <= viX && miXEnd >= viX
          && miYPos <= viY && miYEnd >= viY;
    }

    /// <summary>The extra space beside a gap mark, so that the mark stays
    /// visible even if the item has become empty.</summary>
    internal int ExtraGapMarkSpace { get { return Convert.ToInt32(miSpaceWidth * 0.4); } }

    /// <summary>
    /// Unlike cPrePrin.IsPic, IsPic here ignores the option; this variant adds it.
    /// </summary>
    internal bool IsPicEmbedded(VEntry.Sty.cPicStyle vVPLayoutPicOpt) {
      return vVPLayoutPicOpt.mbPicEmbedded && IsPic;
    }

    /// <summary>True if this cPrin is a medium Symbol, and, Phr or Inf.</summary>
    internal bool IsSymbol {
      get {
        switch (meCont) {
        case cVP.nCont.SymbolMed:
        case cVP.nCont.SymbolInf:
        case cVP.nCont.SymbolPhr:
          break;
        default:
          return false;
        }
        return true;
      }
    }

    internal bool IsSymbolInf { get { return meCont == cVP.nCont.SymbolInf; } }
    internal bool IsSymbolPhr { get { return meCont == cVP.nCont.SymbolPhr; } }
    /// <summary>
    /// An audio medium is a symbol that is not a picture, so IsPic and IsSymbolAud never both hold.
    /// </summary>
    internal bool IsSymbolAud { get { return meCont == cVP.nCont.SymbolMed && meMedTypeView == gM.nMTView.Aud; } }
    internal bool IsText { get { return meCont == cVP.nCont.Text; } }
    /// <summary>Tests if ist text or media-image, but not InfPhr.</summary>
    internal bool IsTextOrPic { get { return IsText || IsPic; } }

    internal bool IsPic { get { return meCont == cVP.nCont.SymbolMed && meMedTypeView == gM.nMTView.Pic; } }
    internal bool IsTextOrTextSep { get { return meCont == cVP.nCont.Text || meCont == cVP.nCont.TextSep; } }

    #region Ascent
    /// <summary>The ink ascent of the text above its baseline.</summary>
    internal int Ascent {
      get {
        // Symbols keep their measured ascent, even when the style is sub- or superscript.
        if (this.IsSymbol) {
          return miAscent;
        }
        if (mPrinSty.mbSubScript) {
          // Sub- and superscript text is drawn at 2/3 size and raised or lowered, so the reserved
          // ascent is 1.5 times the measured one. For example, 10 gives 15, and 7 gives 10.5,
          // which becomes 10 (ties go to even).
          return Convert.ToInt32(miAscent / 2d * 3d);
        }
        if (mPrinSty.mbSuperScript) {
          return Convert.ToInt32(miAscent / 2d * 3d);
        }
        return miAscent;
      }
    }
    #endregion Ascent

    /// <summary>Increasing X Position and End. Used for layout display adaptation.</summary>
    internal void MoveX(int viStep) {
      miXPos += viStep;
      miXEnd += viStep;
    }

    /// <summary>Increasing Y Position and End. Used for layout display adaptation.</summary>
    internal void MoveY(int viStep) {
      miYPos += viStep;
      miYEnd += viStep;
    }

    /// <summary>Turn text to opposite direction reading if the style is reversed.</summary>
    internal void TurnTextIfReverse() {
      // Both the text and the red answer text are reversed together, so they stay aligned. A
      // second call turns them back.
      if (mPrinSty.mbReverse) {
        msText = gV.StrRevers(this.msText);
        msTextRed = gV.StrRevers(this.msTextRed);
      }
    }


    internal bool BelongsToTable { get { return mCol != null; } }
  }

  internal class cPrinSty {
    /// <summary>The name of the Font.</summary>
    internal string msName;
    /// <summary>The charset of the Font.</summary>
    internal short mhCharSet;
    /// <summary>The Font's size.</summary>
    internal float mfSize;
    /// <summary>The text color.</summary>
    internal Color moColor;
    /// <summary>Boldface.</summary>
    internal bool mbBold;
    /// <summary>Italic.</summary>
    internal bool mbItalic;
    /// <summary>Underlining.</summary>
    internal bool mbUnderline;
    /// <summary>Striking out.</summary>
    internal bool mbStrikeOut;
    /// <summary>Superscripted.</summary>
    internal bool mbSuperScript;
    #region SubScript
    /// <summary>Subscripted.</summary>
    internal bool mbSubScript;
    #endregion SubScript
    /// <summary>Hidden.</summary>
    internal bool mbHidden;
    /// <summary>Reverse.</summary>
    internal bool mbReverse;

    /// <summary>Right to left.</summary>
    internal bool mbRightToLeft;

    #region Constructors
    internal cPrinSty() { }
    internal cPrinSty(VEntry.Sty.cStys vStys, cPrinStyMask vMask, cColors vColors, int viScaleAdd) {
      CopyFromSty(vStys.mSty[vMask.miValidSty], vColors);
      // The charset is fixed at 0 here and is not taken from the style.
      this.mhCharSet = 0;
      // The size is computed from the mask's valid style index, not from an index passed in
      // directly.
      this.mfSize = vStys.StyToFontSize(vMask.miValidSty, viScaleAdd, true);
    }
    #endregion Constructors

    internal void CopyFrom(cPrinSty vSource) {
      msName = vSource.msName;
      mhCharSet = vSource.mhCharSet;
      mfSize = vSource.mfSize;
      moColor = vSource.moColor;
      mbBold = vSource.mbBold;
      mbItalic = vSource.mbItalic;
      mbUnderline = vSource.mbUnderline;
      mbStrikeOut = vSource.mbStrikeOut;
      mbSuperScript = vSource.mbSuperScript;
      mbSubScript = vSource.mbSubScript;
      mbHidden = vSource.mbHidden;
      mbReverse = vSource.mbReverse;
      mbRightToLeft = vSource.mbRightToLeft;
    }

    /// <summary>
    /// Callers choose whether sub- and superscript shrink the font. For example, a 12 pt style
    /// gives an 8 pt font.
    /// </summary>
    internal Font ToFont(bool vbTreatSubSuperScript) {
      if (vbTreatSubSuperScript && (mbSuperScript || mbSubScript)) {
        // Size 2/3 for sub- and superscripts
        return gV.NewSecureFont(msName, (mfSize * 2.0f) / 3.0f, gV.FontStyleOfBln(mbBold, mbItalic, mbUnderline, mbStrikeOut),
          GraphicsUnit.Point, mhCharSet);
      }
      return gV.NewSecureFont(msName, mfSize, gV.FontStyleOfBln(mbBold, mbItalic, mbUnderline, mbStrikeOut),
        GraphicsUnit.Point, mhCharSet);
    }

    /// <summary>Copies the display properties of the supplied style.</summary>
    internal void CopyFromSty(VEntry.Sty.cSty vTSty, cColors vColors) {
      msName = vTSty.msFontName;
      moColor = vTSty.TextColor(vColors);
      mbBold = vTSty.mbBold;
      mbItalic = vTSty.mbItalic;
      mbUnderline = vTSty.mbUnderline;
      mbStrikeOut = vTSty.mbStrikeOut;
      mbSuperScript = vTSty.mbSuperScript;
      mbSubScript = vTSty.mbSubScript;
      mbHidden = vTSty.mbHidden;
      mbReverse = vTSty.mbReverse;
      mbRightToLeft = vTSty.mbRightToLeft;
    }

    /// <summary>Computes the text's presentation style.</summary>
    internal void Calc(cPrin vPrin, cPrePrin vPrePrin, VEntry.Sty.cStys vStys, int viScaleAdd,
      cPrinStyMask vCurMask, cColors vColors) {
      // The mask caches the last style inputs. When they match, nothing is recomputed and vPrin is
      // not updated either, so the caller must carry over the style from the previous item.
      if (vCurMask.Matches(vPrePrin)) { return; }
      vCurMask.CopyFrom(vPrePrin); // updating the reference
      // An invalid main style index leaves miValidSty and the display properties from the previous
      // call. Only the additional styles and the size are then reapplied.
      if(vStys.IsValidStyMainInd(vPrePrin.miISty)) {
        vCurMask.miValidSty = vPrePrin.miISty;
        CopyFromSty(vStys.mSty[vCurMask.miValidSty], vColors);
      }
      int jDynSizeFactor = viScaleAdd;

      // The additional styles are applied in slot order 0 to 2. Each one receives the size factor
      // returned by the one before, so reordering the slots changes the result.
      for (int jStyAdd = 0; jStyAdd <= 2; ++jStyAdd) {
        if (vPrePrin.meUseStyAdd[jStyAdd] != cVP.nStyAdd.None) {
          // An additional style's index is miStyAdd1 offset by the enum value, so the enum values
          // must match the order of the additional styles.
          jDynSizeFactor = vStys.mSty[vStys.miStyAdd1 + (int)vPrePrin.meUseStyAdd[jStyAdd]].
            SetFixStyleProperties(this, vColors, jDynSizeFactor);
        }
      }
      // The size is computed once, at the end, so that every additional-style factor is included.
      mfSize = vStys.StyToFontSize(vCurMask.miValidSty, jDynSizeFactor, true);
      if (vPrin != null) {
        vPrin.mPrinSty.CopyFrom(this);
        vPrin.miISty = vPrePrin.miISty;
      }
    }
  }

  internal class cPrinCol {
    /// <summary>The column width in pixels.</summary>
    internal int miWidth;
    /// <summary>The column left position in pixels.</summary>
    internal int miLeft;
    internal int miPars;
    internal int miWidthMax;
    internal int miWidthSum;
    internal int miWidthAvg;
    internal bool mbFixTab;

    /// <summary>
    /// A width of -1 marks the column as not yet sized.
    /// </summary>
    internal cPrinCol() {
      miWidth = -1;
      mbFixTab = true;
    }
    internal void MoveX(int viStep) {
      miLeft += viStep;
    }
    /// <summary>
    /// Before the width is set, this gives miLeft - 1.
    /// </summary>
    internal int Right { get { return miLeft + miWidth; } }
  }

  internal class cPrinTab {
    internal List<cPrinCol> mPrinCols = new List<cPrinCol>();
    internal int miColOffset;

    internal void Dispose() { mPrinCols.Clear(); }
  }
  internal class cPrinPar {
    internal int miYPos;
    internal int miYEnd;
    /// <summary>
    /// The paragraph spans from its start to the lowest end of its range, not the end of its last
    /// line.
    /// </summary>
    internal void SetY(cVPLayoutParYRange vParYRange) {
      miYPos = vParYRange.YPos;
      miYEnd = vParYRange.MaxYEnd;
    }
    internal cPrinTab mTable;
    internal bool mbFixTab;

    internal void MoveY(int viStep) {
      miYPos += viStep;
      miYEnd += viStep;
    }
    /// <summary>
    /// Positive steps grow the paragraph upward and downward independently.
    /// </summary>
    internal void EnlargeY(int viStepTop, int viStepBottom) {
      miYPos -= viStepTop;
      miYEnd += viStepBottom;
    }
  }

  internal class cPrinLin {
    #region Member data
    internal int miYPos;
    internal int miYEnd;

    internal int miYPosText;
    internal int miYEndText;

    internal int miMaxAscent;
    internal int miMaxDescent;
    #endregion Member data
    internal void SetAll(cVPLayoutLinYRange vLinYRange) {
      miYPos = vLinYRange.YPos;
      miYEnd = vLinYRange.MaxYEnd;
      // The text band starts at the line top; only its end differs from the full line end.
      miYPosText = vLinYRange.YPos;
      miYEndText = vLinYRange.MaxYEndText;
      miMaxAscent = vLinYRange.MaxAscent;
      miMaxDescent = vLinYRange.MaxDescent;
    }
    internal void MoveY(int viStep) {
      miYPos += viStep;
      miYEnd += viStep;
      miYPosText += viStep;
      miYEndText += viStep;
    }
  }

  /// <summary>The area of a gap, spanning from a first to a last cPrin of a line.</summary>
  internal class cPrinGap {
    #region Member data
    internal int miXPosText;
    internal int miXEndText;
    internal int miXPosMark;
    internal int miXEndMark;
    internal int miYPos;
    internal int miYEnd;
    internal cPrin mFirstPrin;
    internal int miFirstPrin;
    /// <summary>True if painting the extra border is to be suppressed.</summary>
    internal bool mbSuppressPaintExtraBorder;
    #endregion Member data

    internal int mjFillIn = -1;

    internal cPrinGap(cPrin vFirstPrin, cPrin vLastPrin, bool vbUseExtraGapMarkSpace,
                      cPrinLin vPrinLin, int viFirstPrin,
                      int viFillIn) {
      this.miXPosText = vFirstPrin.miXPos;
      this.miXEndText = vLastPrin.miXEnd;
      // With extra mark space, the mark reaches beyond the text on both sides, so an emptied gap
      // can still be seen and hit.
      this.miXPosMark = vFirstPrin.miXPos - (vbUseExtraGapMarkSpace ? vFirstPrin.ExtraGapMarkSpace : 0);
      this.miXEndMark = vLastPrin.miXEnd + (vbUseExtraGapMarkSpace ? vLastPrin.ExtraGapMarkSpace : 0);
      // The gap takes the full line height, not just the text band.
      this.miYPos = vPrinLin.miYPos;
      this.miYEnd = vPrinLin.miYEnd;
      this.mFirstPrin = vFirstPrin;
      this.miFirstPrin = viFirstPrin;

      this.mjFillIn = viFillIn;
    }
    internal bool Contains(int viX, int viY) {
      // Hit testing uses the mark area, which may be wider than the text. All four edges are
      // inclusive.
      return viX >= miXPosMark && viX <= miXEndMark &&
      viY >= miYPos && !(viY > miYEnd);
    }
    /// <summary>
    /// The text and mark bounds move together, so their offset stays fixed.
    /// </summary>
    internal void MoveX(int viStep) {
      miXPosText += viStep;
      miXEndText += viStep;
      miXPosMark += viStep;
      miXEndMark += viStep;
    }
    internal void MoveY(int viStep) {
      miYPos += viStep;
      miYEnd += viStep;
    }
  }

  internal class cPrinGapStyle {
    /// <summary>The border color.</summary>
    internal Color moBorder;
    /// <summary>The background color.</summary>
    internal Color moBack;
    /// <summary>True if an additional border is painted.</summary>
    internal bool mbExtraBorder;
    internal cPrinGapStyle(Color voBorder, Color voBack, bool vbExtraBorder) {
      this.moBorder = voBorder;
      this.moBack = voBack;
      this.mbExtraBorder = vbExtraBorder;
    }

    /// <summary>Determines if the style value are the same.</summary>
    internal bool Matches(cPrinGapStyle vModel) {
      // The border color matters only when an extra border is painted; otherwise styles that
      // differ only in border color match.
      return moBack == vModel.moBack && mbExtraBorder == vModel.mbExtraBorder
            && (!mbExtraBorder || moBorder == vModel.moBorder);
    }
  }

  /// <summary>The style indexes that a <see cref="cPrinSty"/> was last computed for.</summary>
  internal class cPrinStyMask {
    /// <summary>
    /// With -1 and no additional styles, the first Calc recomputes unless the element itself has
    /// style index -1 and no additional styles.
    /// </summary>
    internal cPrinStyMask() {
      miISty = -1;
      meUseStyAdd[0] = cVP.nStyAdd.None;
      meUseStyAdd[1] = cVP.nStyAdd.None;
      meUseStyAdd[2] = cVP.nStyAdd.None;
      // 0 is the fallback style index when no valid main style has been seen yet.
      miValidSty = 0;
    }

    private int miISty;
    internal int miValidSty;
    /// <summary>The indexes of the additional styles
    /// that the style refers to ("in"/"ex").</summary>
    private cVP.nStyAdd[] meUseStyAdd = new cVP.nStyAdd[3];

    /// <summary>Determines if the style values are the same.</summary>
    internal bool Matches(cPrePrin vPrePrin) {
      if (miISty != vPrePrin.miISty) { return false; }
      if (meUseStyAdd[0] != vPrePrin.meUseStyAdd[0]) { return false; }
      if (meUseStyAdd[1] != vPrePrin.meUseStyAdd[1]) { return false; }
      if (meUseStyAdd[2] != vPrePrin.meUseStyAdd[2]) { return false; }
      return true;
    }

    internal void CopyFrom(cPrePrin vPrePrin) {
      miISty = vPrePrin.miISty;
      meUseStyAdd[0] = vPrePrin.meUseStyAdd[0];
      meUseStyAdd[1] = vPrePrin.meUseStyAdd[1];
      meUseStyAdd[2] = vPrePrin.meUseStyAdd[2];
    }
  }
}
