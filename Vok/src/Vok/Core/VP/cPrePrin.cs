using Vok.Core.VEntry;

namespace Vok.Core.VP {
  /// <summary>The class that is used for every (textual) presentation point of a lecture text/lesson.</summary>
  public class cPrePrin {
    #region Constructors

    internal cPrePrin(string vsText, string vsRed, int viISty,
      cVP.nStyAdd veStyAdd0, cVP.nStyAdd veStyAdd1, cVP.nStyAdd veStyAdd2,
      int vjPar, int vjCol, cVP.nCont veCont, cVP.nField veField, cVLin vVLin, cVGap vVGap,
      cVAddElem vVAddElem, cVMedElem vVMedElem, gM.nMTView veMedTypeView, int viFillIn, 
      bool vbVisible, bool vbLeaveEmptySpace) {
      
      msText = vsText; msRed = vsRed; miISty = viISty;
      meUseStyAdd[0] = veStyAdd0; meUseStyAdd[1] = veStyAdd1; meUseStyAdd[2] = veStyAdd2;
      // The table index is not a constructor parameter. It starts at -1 and is set later, so
      // EqualsInParColTable compares -1 until then.
      mjPar = vjPar; mjCol = vjCol; mjTable = -1;
      meCont = veCont; meField = veField; mVLin = vVLin; mVGap = vVGap;
      mVAddElem = vVAddElem; mVMedElem = vVMedElem; meMedTypeView = veMedTypeView;

      mjFillIn = viFillIn;

      // An element that leaves empty space is never visible, even when vbVisible is true, so
      // layout can reserve its room without drawing it.
      mbVisible = vbVisible && !vbLeaveEmptySpace;

      // This starts every layout measure at -1 ("not measured") and the text length at 0, so
      // nothing reads stale sizes before the first layout pass.
      ClearLayout(true);
    }
    #endregion Constructors

    /// <summary>The Text representing the name of a symbol
    /// resp. the entire symbol text.</summary>
    internal string msText;
    /// <summary>The red Reader answer text of this symbol.</summary>
    internal string msRed;
    /// <summary>The index of this text's style.</summary>
    internal int miISty;
    /// <summary>The indexes of the additional styles that
    /// this text's style refers to ("in"/"ex").</summary>
    internal cVP.nStyAdd[] meUseStyAdd =
      new cVP.nStyAdd[3];
    /// <summary>The index of this text's paragraph.</summary>
    internal int mjPar;
    /// <summary>The index of this text's table column.</summary>
    internal int mjCol;
    /// <summary>The index of this text's table.</summary>
    internal int mjTable;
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

    /// <summary>This index describes how the text will be filled
    /// if it is used as InputRegExclText.</summary>
    internal int mjFillIn = -1;

    /// <summary>True if this element is visible and no empty space is to be left instead.</summary>
    internal bool mbVisible;

    #region Layout

    /// <summary>The width in projection pixels.</summary>
    internal int miLayoutWidth_px;
    /// <summary>The width in projection pixels, excluding trailing space characters.</summary>
    internal int miLayoutTrueWidth_px;
    /// <summary>The difference between the above two numbers, in projection pixels.</summary>
    internal int miLayoutSpaceWidth_px;
    /// <summary>The height in projection pixels.</summary>
    internal int miLayoutHeight_px;
    /// <summary>The height of the text above its baseline in projection points.</summary>
    internal int miLayoutAscent_px;
    /// <summary>The height of the text below its baseline in projection points.</summary>
    internal int miLayoutDescent_px;
    /// <summary>The number of text characters.</summary>
    internal int miLayoutTextLen;

    /// <summary>Clear all layout cache data. Should be called when changing styles display data.
    /// That is important not only if this is the current presentation point!
    /// Extra prerequisite are new projection parameters, these are implicit.</summary>
    /// <param name="vbClearTextLen">Should be true if <see cref="msText"/> has changed.</param>
    internal void ClearLayout(bool vbClearTextLen) {
      // -1 marks a measure as not yet computed. Readers must test for it, because -1 is never a
      // real pixel size.
      miLayoutWidth_px = -1;
      miLayoutTrueWidth_px = -1;
      miLayoutSpaceWidth_px = -1;
      miLayoutHeight_px = -1;
      miLayoutAscent_px = -1;
      miLayoutDescent_px = -1;
      // The text length depends only on msText, not on style or projection. So a style change can
      // keep it, and only a text change must reset it.
      if (vbClearTextLen) { miLayoutTextLen = 0; }
    }
    #endregion Layout

    /// <summary>
    /// Only the three symbol kinds count; TextSep and Text do not.
    /// </summary>
    internal bool IsSymbol() {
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

    /// <summary>
    /// A medium shown as a picture counts only when the picture option embeds pictures. Otherwise
    /// the symbol is laid out as text.
    /// </summary>
    internal bool IsPic(VEntry.Sty.cPicStyle vVPLayoutPicOpt) {
      return vVPLayoutPicOpt.mbPicEmbedded && meCont == cVP.nCont.SymbolMed && meMedTypeView == gM.nMTView.Pic;
    }

    internal cVMeds CorrespondingVMeds_UNUSED {
      get {
        cVMeds VMeds = null;
        switch (meField) {
        case cVP.nField.Main:
          VMeds = mVLin.mVMeds;
          break;
        case cVP.nField.Gap:
          if (mVGap != null) { VMeds = mVGap.mVMeds; }
          break;
        case cVP.nField.Add:
          if (mVAddElem != null) { VMeds = mVAddElem.mVMeds; }
          break;
        default:
          VMeds = null;
          break;
        }
        return VMeds;
      }
    }

    /// <summary>True if the Par-, Col-, Table-indices of this item and the
    /// supplied source cPrePrin are identical.</summary>
    internal bool EqualsInParColTable(cPrePrin vSource) {
      // This compares indices only, so two items not yet assigned to a table (-1) are equal in
      // table.
      if (mjPar != vSource.mjPar) { return false; }
      if (mjCol != vSource.mjCol) { return false; }
      if (mjTable != vSource.mjTable) { return false; }
      return true;
    }

    /// <summary>Retrieves the connection in the mVData Data structure of the medium that is attatched to this element.
    /// Because symbol text may alternatively specify an .audio this VMeds also occur with nCont.Text .</summary>
    internal cVMeds VMeds {
      // Each field has its own medium owner. A missing owner, or any other field, gives null
      // rather than an exception.
      get {
        cVMeds VMeds = null;
        switch (meField) {
        case cVP.nField.Main:
          if (mVLin != null) {
            return mVLin.mVMeds;
          }
          break;
        case cVP.nField.Gap:
          if (mVGap != null) { VMeds = mVGap.mVMeds; }
          break;
        case cVP.nField.Add:
          if (mVAddElem != null) { VMeds = mVAddElem.mVMeds; }
          break;
        }
        return VMeds;
      }
    }

    /// <summary>Returns the pure msText of a contained media audio symbol reference, if existing else null.</summary>
    internal string VMedsAudElemText {
      // This is null when there is no medium owner or no audio. Only the first audio element's
      // text is returned.
      get {
        cVMeds VMeds = this.VMeds;
        if (VMeds != null) {
          if (VMeds.HasAud) {
            return VMeds.TypeAud.FirstElem.msText;
          }
        }
        return null;
      }
    }

    /// <summary>True if this printable element is a TextSep 
    /// that begins a new sentence (or another text chunk with an empty-line-feeling before).</summary>
    internal bool CreatesHangingIndent {
      // This is true only for a TextSep in the main field outside any table column.
      get {
        if (meCont != cVP.nCont.TextSep) { return false; }
        if (meField != cVP.nField.Main) { return false; }
        // Only a column or table index above 0 rules this out, so index 0 and -1 both pass.
        if (mjCol > 0 || mjTable > 0) { return false; }
        // In the first paragraph, or when there is no separator, the paragraph-start check is
        // skipped and only the separator text decides.
        if (mjPar > 0) {
          if (mVLin?.mSep != null) {
            if (!mVLin.mSep.BeginsWith(cVBit.nSpecial.Par)) { return false; }
          }
        }
        return cVLin.SepTextCreatesHangingIndent(msText);
      }
    }
  }
}
