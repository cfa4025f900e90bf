using System;
using System.Collections.Generic;
using Color = System.Drawing.Color;
using FontStyle = System.Drawing.FontStyle;
using GraphicsUnit = System.Drawing.GraphicsUnit;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;

namespace Vok.Core.Dictionary
{
  internal class cDictEntryVFRenderer : cDictEntryRenderer
  {
    private Vok.Core.VF.cVF mVF;
    private string msVText;
    private int miIPart;
    private cDictMedSymbols mDictMedSymbols;
    private float mfFontSize;
    private bool mbMedSymbol;
    private Vok.Core.UI.cColors mColors;


    internal cDictEntryVFRenderer(Vok.Core.VF.cVF vVF, string vsVText, int viIPart, cDictMedSymbols vDictMedSymbols,
      float vfFontSize, bool vbMedSymbol, Vok.Core.UI.cColors vColors)
    {
      mVF = vVF;
      msVText = vsVText;
      miIPart = viIPart;
      mDictMedSymbols = vDictMedSymbols;
      mfFontSize = vfFontSize;
      mbMedSymbol = vbMedSymbol;
      mColors = vColors;
    }
    protected internal override void Dispose()
    {
      mVF = null;
      mDictMedSymbols = null;
      mColors = null;
    }

    /// <summary>
    /// writes the dict entry to the control
    /// the styles are scaled by the distance between mfFontSize and the size of the vocabulary's first style
    /// </summary>
    public override void ToControl(cDictEntryRenderer.cControl vControl)
    {
      cBoxedBoolean vbCloseBracket = new cBoxedBoolean();

      mDictMedSymbols.Clear();
      vControl.ClearText();

      // A not-found marker prefix is shown as a plain italic message instead of being parsed.
      if (gV.StrBeginsWithB(msVText, cDictEntryVF.msRECORD_SET_NOT_FOUND))
      {
        string vsMessage = msVText.Substring(cDictEntryVF.msRECORD_SET_NOT_FOUND.Length);
        vControl.AppendText(vsMessage,
          gV.NewSecureFont("Arial", 12, FontStyle.Italic, GraphicsUnit.Point, (short)0));
        return;
      }

      // Styles are shifted by the number of font size steps between the requested size and the
      // vocabulary's first style.
      int viIndSizesFontSize = gM.mFontSizes.IndexOfSize(this.mfFontSize);
      int viDeltaFontSize = viIndSizesFontSize - gM.mFontSizes.IndexOfSize(mVF.Stys.mSty[0].mfSize);

      cVEntry vVEntry = new cVEntry(this.miIPart, this.msVText, false, true, false, true, this.mVF, -1, false, "");

      foreach (cVLin vVLin in vVEntry.mVLins)
      {

        bool vbIsAdd = false;
        this.TreatText(vControl, vVLin.mSep, vVLin.mCont, vVLin.mVMeds, vVLin.DefStyContext, vbIsAdd, viDeltaFontSize, vbCloseBracket, 0, vVLin.IsPhr);

        cVAddType vVAddType = vVLin.mVAdds.TypeInf;
        vbIsAdd = true;
        // Reset for each line, so a bracket opened by one line's adds is closed only for that
        // line.
        vbCloseBracket.mbValue = false;
        int viNAdds = 0;
        foreach (cVAddElem vVAddElem in vVAddType.mElems)
        { // an empty cVAddType has a single, empty cVAddElem
          if (vVAddType.ElemCount == 1 && vVAddElem.mCont.IsEmpty && !vVAddElem.HasVMeds) break; // nothing to show: no bracket either
          viNAdds++;
          TreatText(vControl, vVAddElem.mSep, vVAddElem.mCont, vVAddElem.mVMeds, vVAddElem.DefStyContext, vbIsAdd, viDeltaFontSize, vbCloseBracket, viNAdds, vVLin.IsPhr);
        }
        // The closing bracket is written once, after the last add element.
        if (vbCloseBracket.mbValue && (viNAdds > 0))
        { // in vSep mixed bracks-nobracks not considered
          cVBits vSep = new cVBits(")", "0");
          TreatSep(vControl, viDeltaFontSize, vVLin.DefStyContext, vbIsAdd, vSep);
        }

      } // foreach (cVLin vVLin in vVEntry.mVLins)

      vVEntry.Dispose();

      // Media symbols beyond the final text length are restricted to it.
      mDictMedSymbols.RestrictPosMax(vControl.CurTextLength(false));
      vControl.SelectTextStart();
    }

    /// <summary>
    /// writes a part of a dict vocentry to the RTF box (can be the complete entry)
    /// </summary>
    private void TreatText(cControl vControl, cVBits vSep, cVBits vCont, cVMeds vVMeds,
      gM.nDefStyContext veDefStyContext, bool vbIsAdd, int viScaleAdd, cBoxedBoolean vCloseBracket, int viNAdd, bool vbIsPhr)
    {
      // Limits earlier symbol positions to the text written so far, so a media tag at the end of
      // the previous line is still found.
      mDictMedSymbols.RestrictPosMax(vControl.CurTextLength(false)); // since previous media tag at the end of line is not found otherwise

      if (vbIsAdd)
      {
        // The first add element gets a separator from the compose format and not its own; only the
        // bracket formats open a bracket for ToControl to close.
        if (viNAdd == 1) // first add-element
        {
          vSep = new cVBits();
          switch (this.mVF.StysCommon.ComposeFormatInf(vbIsPhr))
          {
            case cStys.nComposeFormat.Bracks:
              vSep.AddOrAppendText(" (", "0"); // no Lf, since user wants a single space before '('
              vCloseBracket.mbValue = true; //NOTE: mixed brack-nobrack not possible here
              break;
            case cStys.nComposeFormat.NoBracks:
              vSep.AddOrAppendText(" ", "0");
              break;
            case cStys.nComposeFormat.LfBracks:
              vSep.AddSpecial(cVBit.nSpecial.Par, "0");
              vSep.AddOrAppendText("(", "0");
              vCloseBracket.mbValue = true; //NOTE: mixed brack-nobrack not possible here
              break;
            case cStys.nComposeFormat.ParNoBracks:
              vSep.AddSpecial(cVBit.nSpecial.Par, "0");
              break;
            default:
              gM.UnexpectedCase("");
              break;
          }
        }
        else // not first add-element
        {
          if (vSep.IsEmpty) vSep = new cVBits("; ", "0"); // rarely, the separator may be empty!
        }
      } // if (vbIsAdd)

      // Separator comes before the media symbols, and they come before the content.
      if (!vSep.IsEmpty)
      {
        TreatSep(vControl, viScaleAdd, gM.nDefStyContext.Wrd, vbIsAdd, vSep);
      }

      for (int viMT = 0; viMT < 5; viMT++)
      {
        gM.nMT vIMT = (gM.nMT)viMT;
        switch (vIMT)
        {
          case gM.nMT.Aud:
          case gM.nMT.Pic:
          case gM.nMT.Vid:
          case gM.nMT.Txt:
            foreach (cVMedElem vVMedElem in vVMeds.mType[viMT].mElems)
            {
              // Symbol position is taken before its marker text is appended, so it points at the
              // marker start.
              int viPosBeg = vControl.CurTextLength(true);
              mDictMedSymbols.Add(new cDictMedSymbol((gM.nMT)viMT, vVMedElem.msText, viPosBeg, 0));
              if (mbMedSymbol)
              {
                string vsMedSignText = MedSymbolText(vIMT);
                if (gV.StrHasContent(vsMedSignText))
                {
                  vControl.AppendText(vsMedSignText,
                    gV.NewSecureFont("Arial", Math.Max(this.mfFontSize, 6), FontStyle.Bold, GraphicsUnit.Point, (short)0));
                }
              } // if (mbMedSymbol)
            }
            break;
        }
      }

      AppendText(vControl, vCont, viScaleAdd, veDefStyContext);

    }

    /// <summary>
    /// symbol that marks a dictionary media element of the given type
    /// </summary>
    private string MedSymbolText(gM.nMT veMT)
    {
      switch (veMT)
      {
        case gM.nMT.Aud:
          return "¤  ";
        case gM.nMT.Pic:
          return " ";
        case gM.nMT.Vid:
          return " ";
        case gM.nMT.Txt:
          return " ";
        default:
          return "";
      }
    }

    private void TreatSep(cControl vControl, int viScaleAdd, gM.nDefStyContext veDefStyContext, bool vbIsAdd, cVBits vSep)
    {
      // Works on a copy so the caller's separator is not changed by the replacements.
      cVBits vWrSep = new cVBits(vSep);
      // replace special commands(like '|') by their effect
      vWrSep.ReplaceSpecials(cVBit.nSpecial.Par, new cVBit("\r\n", "0"));
      vWrSep.ReplaceSpecials(cVBit.nSpecial.Lf, new cVBit("\n", "0"));
      vWrSep.ReplaceSpecials(cVBit.nSpecial.Tab, new cVBit(" - ", "0"));
      AppendText(vControl, vWrSep, viScaleAdd, veDefStyContext);
    }

    private void AppendText(cControl vControl, cVBits vVBits, int viScaleAdd, gM.nDefStyContext veDefStyContext)
    {
      cRtfUI vRtfUI = new cRtfUI();
      vRtfUI.FromVocFormat(vVBits, mVF.DefStyInd(miIPart, veDefStyContext), true, true, true, mVF.Stys);
      vControl.AppendText(vRtfUI, mVF.Stys, viScaleAdd, mVF.MainCS(miIPart), this.mColors);
      vRtfUI.Dispose();
    }
  } // class cDictEntryVFRenderer
}
