using System;
using System.Collections.Generic;
using System.Drawing;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.Core.VEntry.Sty {
  /// <summary>
  /// Logic behind the style dialog (wStyle). It works on copies of the file's common styles and
  /// of the user's private styles; OK2 hands them back to the file, Cancel drops them. The style
  /// list shows the main styles, a separator, then the add styles.
  /// </summary>
  public class uStyle {
    public class cShowArgs {
      internal cAct mAct;
      internal cStys mStysCommon;
      internal cStys mStysUser;
      public bool DefaultPrivate { get; private set; }

      internal cShowArgs(cAct vAct, cStys vStysCommon, cStys vStysUser, bool vbDefaultPrivate) {
        mAct = vAct;
        mStysCommon = vStysCommon;
        mStysUser = vStysUser;
        DefaultPrivate = vbDefaultPrivate;
      }

      /// <summary>A publisher's file keeps its common styles; only private ones can be edited.</summary>
      public bool OnlyShowPrivate { get { return mAct.mVF.meAuthorType == gM.nAuthorType.Publisher; } }

      public string Title(cUI vUI) {
        return vUI.Res(3229, "Schriftstile bearbeiten") + " - " + mAct.FileWithoutSuffix();
      }
    }

    public class cAddResult {
      public int NewIndex { get; private set; }
      public string StyleName { get; private set; }
      internal cAddResult(int viNewIndex, string vsStyleName) {
        NewIndex = viNewIndex;
        StyleName = vsStyleName;
      }
    }

    private const string msLIST_SEPARATOR = "----------";
    private cSession mSession;
    private cUI mUI;
    private cShowArgs mShowArgs;
    private cStys mStysCommon;
    private cStys mStysUser;
    private bool mbEditCommon = true;
    private int mjCurSty;
    private bool mbUnsaved;
    private bool mbUserStysChanged; // private styles edited; only then OK2 writes or removes the user's style file

    public uStyle(cSession vSession) {
      mSession = vSession;
      mUI = vSession.mUI;
    }

    public void New2() {
    }

    public void PrepareShow(cShowArgs vArgs) {
      mShowArgs = vArgs;
      mStysCommon = new cStys();
      mStysCommon.CopyFrom(vArgs.mStysCommon, mUI);
      mStysUser = null;
      if (vArgs.mStysUser != null) {
        mStysUser = new cStys();
        mStysUser.CopyFrom(vArgs.mStysUser, mUI);
      }
      OptEditMISC_CheckedChanged(!vArgs.DefaultPrivate && !vArgs.OnlyShowPrivate);
      mbUnsaved = false;
      mbUserStysChanged = false;
    }

    #region current style
    public cStys CurStys { get { return mbEditCommon ? mStysCommon : mStysUser; } }
    public cSty CurSty { get { return CurStys.mSty[mjCurSty]; } }
    public string CurStyNameTranslated { get { return mUI.Translate(CurSty.msStyleName, cUI.nTranslationType.cSty_mstrStyleName); } }
    public Color CurStyTextColor { get { return CurSty.TextColor(mSession.mColors); } }
    public bool IsCurStyDefaultSty { get { return mjCurSty == cStys.StyIndOfStandardSty(); } }
    public bool IsCurStyStyAdd { get { return mjCurSty >= CurStys.miStyAdd1; } }
    public bool IsCurStyStyAddInf { get { return mjCurSty == CurStys.StyAddIndex(cVP.nStyAdd.AddInf); } }
    public bool IsCurStyStyAddIpa { get { return mjCurSty == CurStys.StyAddIndex(cVP.nStyAdd.Ipa); } }
    public bool HasUserStys { get { return mShowArgs.mStysUser != null || mbUserStysChanged; } }

    /// <summary>Main styles, the separator, then the add styles; see LstStyleItemIsSeparator.</summary>
    public string[] StyleNames {
      get {
        List<string> lsNames = new List<string>();
        for (int j = 0; j < CurStys.miStyCount; j++) {
          if (j == CurStys.miStyAdd1) lsNames.Add(msLIST_SEPARATOR);
          lsNames.Add(mUI.Translate(CurStys.mSty[j].msStyleName, cUI.nTranslationType.cSty_mstrStyleName));
        }
        return lsNames.ToArray();
      }
    }

    public bool LstStyleItemIsSeparator(int vjListIndex) {
      return vjListIndex == CurStys.miStyAdd1;
    }

    private int StyIndOfListIndex(int vjListIndex) {
      return vjListIndex < CurStys.miStyAdd1 ? vjListIndex : vjListIndex - 1;
    }

    private int ListIndexOfStyInd(int vjSty) {
      return vjSty < CurStys.miStyAdd1 ? vjSty : vjSty + 1;
    }

    public void LstStyle_SelectedIndexChanged(int vjListIndex) {
      if (vjListIndex < 0 || LstStyleItemIsSeparator(vjListIndex)) return;
      mjCurSty = CurStys.ValidStyInd(StyIndOfListIndex(vjListIndex));
    }

    /// <summary>True: the file's common styles are edited; false: the user's private ones, which start as a copy of the common ones.</summary>
    public void OptEditMISC_CheckedChanged(bool vbEditCommon) {
      mbEditCommon = vbEditCommon;
      if (!mbEditCommon && mStysUser == null) {
        mStysUser = new cStys();
        mStysUser.CopyFrom(mStysCommon, mUI);
      }
      mjCurSty = CurStys.ValidStyInd(mjCurSty);
    }

    public void SetUnsaved() {
      mbUnsaved = true;
      if (!mbEditCommon) mbUserStysChanged = true;
    }
    public void TxtSize_KeyPress() { SetUnsaved(); }
    public void TxtStyle_KeyPress() { SetUnsaved(); }
    #endregion

    #region sizes
    /// <summary>Styles other than the standard one store their size as steps relative to it, shown as "-1", "0", "+2".</summary>
    public string SizeRelCapt(int viSizeRel) {
      return viSizeRel > 0 ? "+" + gV.CultStr(viSizeRel) : gV.CultStr(viSizeRel);
    }

    public string SizeRelCapt(float vfSizeRel) {
      return SizeRelCapt(Convert.ToInt32(vfSizeRel));
    }

    public void AbsoluteFontSizeChanged(float vfSize) {
      if (!IsCurStyDefaultSty) return;
      CurSty.mfSize = vfSize;
      SetUnsaved();
    }

    public void RelativeFontSizeChanged(string vsSizeRel) {
      if (IsCurStyDefaultSty) return;
      CurSty.mfSize = gV.CultInt(vsSizeRel, 0);
      SetUnsaved();
    }
    #endregion

    #region style properties
    public void FontNameChanged(string vsFontName) {
      if (string.IsNullOrEmpty(vsFontName) || CurSty.msFontName == vsFontName) return;
      CurSty.msFontName = vsFontName;
      SetUnsaved();
    }

    public void StyleNameChanged(string vsStyleName) {
      if (vsStyleName == CurStyNameTranslated) return;
      CurSty.msStyleName = vsStyleName;
      SetUnsaved();
    }

    /// <summary>The index order is bold, italic, underline, strikeout, superscript, subscript, hidden, reverse.</summary>
    public void ChkStyle_CheckStateChanged(int viIndex, bool vbChecked) {
      cSty oSty = CurSty;
      switch (viIndex) {
        case 0: oSty.mbBold = vbChecked; break;
        case 1: oSty.mbItalic = vbChecked; break;
        case 2: oSty.mbUnderline = vbChecked; break;
        case 3: oSty.mbStrikeOut = vbChecked; break;
        case 4: oSty.mbSuperScript = vbChecked; break;
        case 5: oSty.mbSubScript = vbChecked; break;
        case 6: oSty.mbHidden = vbChecked; break;
        case 7: oSty.mbReverse = vbChecked; break;
        default: gM.UnexpectedCase(""); return;
      }
      SetUnsaved();
    }

    /// <summary>The index is the cSty.nFixStyleType.</summary>
    public void ChkFixStyle_CheckStateChanged(int viIndex, bool vbChecked) {
      CurSty.SetFixStyle((cSty.nFixStyleType)viIndex, vbChecked);
      SetUnsaved();
    }

    public void ChkAutoAudAndPhoDelStyle_CheckStateChanged(bool vbChecked) {
      CurSty.mbAutoAudDel = vbChecked;
      CurSty.mbAutoPhoDel = vbChecked;
      SetUnsaved();
    }

    public void ChkAutoRigAndPuzDelStyle_CheckStateChanged(bool vbChecked) {
      CurSty.mbAutoRigDel = vbChecked;
      CurSty.mbAutoPuzDel = vbChecked;
      SetUnsaved();
    }

    public void ChkRightToLeft_CheckStateChanged(bool vbChecked) {
      CurSty.mbRightToLeft = vbChecked;
      SetUnsaved();
    }

    /// <summary>The combo index is the cSty.nColorType; returns the colour to show.</summary>
    public Color CboColorType_SelectedIndexChanged(int viIndex) {
      if (viIndex >= 0) {
        CurSty.meColorType = (cSty.nColorType)viIndex;
        SetUnsaved();
      }
      return CurStyTextColor;
    }

    public void CmdColor(Color voColor) {
      CurSty.meColorType = cSty.nColorType.Absolute;
      CurSty.moColor = voColor;
      SetUnsaved();
    }

    /// <summary>Only the Inf and Ipa add styles have compose formats; -1 (nothing selected) is ignored.</summary>
    public void CboComposeFormatWrd_SelectedIndexChanged(cStys.nComposeFormat veFormat) {
      if (veFormat == cStys.nComposeFormat.Unknown || (int)veFormat < 0) return;
      if (IsCurStyStyAddInf) CurStys.meComposeFormatWrdInf = veFormat;
      else if (IsCurStyStyAddIpa) CurStys.meComposeFormatWrdIpa = veFormat;
      else return;
      SetUnsaved();
    }

    public void CboComposeFormatPhr_SelectedIndexChanged(cStys.nComposeFormat veFormat) {
      if (veFormat == cStys.nComposeFormat.Unknown || (int)veFormat < 0) return;
      if (IsCurStyStyAddInf) CurStys.meComposeFormatPhrInf = veFormat;
      else if (IsCurStyStyAddIpa) CurStys.meComposeFormatPhrIpa = veFormat;
      else return;
      SetUnsaved();
    }

    public void TxtParaFact_Validating(cStys.nParaFactType veType, float vfValue) {
      if (CurStys.GetParaFact(veType) == vfValue) return;
      CurStys.SetParaFact(veType, vfValue);
      SetUnsaved();
    }

    /// <summary>
    /// A shortcut is one character a-z, A-Z or 1-9 that no other style uses. Returns the new
    /// shortcut, or "" when the typed character is refused.
    /// </summary>
    public string TxtShortcut_KeyPress(string vsShortcut, string vsTyped) {
      if (string.IsNullOrEmpty(vsTyped) || vsTyped.Length != 1) return "";
      char a = vsTyped[0];
      if (!(a >= 'a' && a <= 'z' || a >= 'A' && a <= 'Z' || a >= '1' && a <= '9')) return "";
      if (vsTyped == vsShortcut) return "";
      int jOther = CurStys.StyIndOfShortcut(vsTyped);
      if (jOther >= 0 && jOther != mjCurSty) return "";
      CurSty.msShortcut = vsTyped;
      SetUnsaved();
      return vsTyped;
    }
    #endregion

    #region commands
    /// <summary>A new main style, a copy of the standard style with a free shortcut; it comes last among the main styles.</summary>
    public cAddResult CmdAdd() {
      if (!mbEditCommon) return null;
      cStys oStys = CurStys;
      cSty oStd = oStys.mSty[cStys.StyIndOfStandardSty()];
      int jNew = oStys.miStyAdd1;
      string sName = mUI.Translate(oStd.msStyleName, cUI.nTranslationType.cSty_mstrStyleName) + " " + gV.CultStr(jNew + 1);
      oStys.NewSty(oStd, sName, "", true); // NewSty moves miStyAdd1 on by one
      mjCurSty = jNew;
      SetUnsaved();
      return new cAddResult(ListIndexOfStyInd(jNew), sName);
    }

    /// <summary>Deletes the current main style; returns its list index, or -1 for the standard and the add styles.</summary>
    public int CmdDelete() {
      if (!mbEditCommon || IsCurStyDefaultSty || IsCurStyStyAdd) return -1;
      int jListIndex = ListIndexOfStyInd(mjCurSty);
      CurStys.DeleteSty(mjCurSty);
      mjCurSty = CurStys.ValidStyInd(Math.Min(mjCurSty, CurStys.miStyAdd1 - 1));
      SetUnsaved();
      return jListIndex;
    }

    /// <summary>
    /// After confirmation, common styles go back to the program's defaults and private ones to the
    /// file's common styles. Returns the list index to show, or -1 when declined.
    /// </summary>
    public int CmdLoadPrefs(int vjListIndex) {
      if (gM.OS.MsgBox(mUI.Res(6282, "Möchten Sie alle Einstellungen in diesem Menü auf die Voreinstellungen zurücksetzen?"), mUI.Res(6283, "Voreinstellungen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) != cOS.DialogResult.Yes) {
        return -1;
      }
      if (mbEditCommon) {
        mStysCommon.SetPrefs();
      } else {
        mStysUser.CopyFrom(mStysCommon, mUI);
      }
      mjCurSty = 0;
      SetUnsaved();
      return Math.Max(0, Math.Min(vjListIndex, StyleNames.Length - 1));
    }

    /// <summary>Style settings have no standard file (cFileList.StandardFileCaption), so there is nothing to mark.</summary>
    public void CmdSettingsStandard() {
    }

    public int LoadSettings2(string vsPth) {
      int iStatus = CurStys.Load(gM.nVersion.V6, false, vsPth, false, mUI);
      mjCurSty = 0;
      SetUnsaved();
      return iStatus;
    }

    public int SaveSettings2(string vsPth, string vsDescription) {
      CurStys.msDescription = vsDescription ?? "";
      return CurStys.Save(vsPth, mUI);
    }

    public uPicStyle.cShowArgs WPicStyleShowArgs(cPicStyle.nType veType) {
      return new uPicStyle.cShowArgs(CurStys.mPicStyles.PicStyle(veType));
    }

    /// <summary>Closing without OK asks first when something was changed.</summary>
    public bool ConfirmCancel() {
      if (!mbUnsaved) return true;
      return gM.OS.MsgBox(mUI.Res(772, "Sind Sie sicher, dass Sie alle Eingaben und Änderungen verwerfen möchten?"), mUI.Res(3229, "Schriftstile bearbeiten"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button2) == cOS.DialogResult.Yes;
    }

    /// <summary>
    /// Hands the edited styles to the file: common styles are saved with the file, private ones (when
    /// edited) in the user's style file beside the training files, which cAct.LoadVF reads.
    /// </summary>
    public void OK2() {
      if (!mbUnsaved) return;
      cAct oAct = mShowArgs.mAct;
      cVF oVF = oAct.mVF;
      if (!oVF.StysCommon.IsEqualTo(mStysCommon, false, true)) {
        oVF.StysCommon.CopyFrom(mStysCommon, mUI);
        oAct.SaveVF(mUI);
      }
      if (mbUserStysChanged && mStysUser != null) {
        oVF.StysUser = new cStys();
        oVF.StysUser.CopyFrom(mStysUser, mUI);
        mStysUser.Save(oAct.TrainPth(gM.msSUFFIX_ST(gM.nVersion.V6)), mUI);
      }
      mbUnsaved = false;
    }
    #endregion

    #region preview
    /// <summary>
    /// Shows the current style's name (or "AaBbCc") in its font and colour. The Inf and Ipa add
    /// styles show it as their words compose format puts it: in brackets or not, on the next line
    /// or not.
    /// </summary>
    public void PicPreview_Paint(Graphics vGraphics, cStys.nComposeFormat veComposeFormatWrd, Color voBackColor, Size voClientSize) {
      vGraphics.Clear(voBackColor);
      if (CurStys == null) return;
      string sSample = CurStyNameTranslated;
      if (string.IsNullOrEmpty(sSample)) sSample = "AaBbCc";
      bool bNextLine = false;
      if (IsCurStyStyAddInf || IsCurStyStyAddIpa) {
        if (veComposeFormatWrd == cStys.nComposeFormat.Bracks || veComposeFormatWrd == cStys.nComposeFormat.LfBracks) sSample = "(" + sSample + ")";
        bNextLine = veComposeFormatWrd == cStys.nComposeFormat.LfBracks || veComposeFormatWrd == cStys.nComposeFormat.ParNoBracks;
      }
      using (Font oFont = CurStys.StyToFontForControl(mjCurSty, 0, true))
      using (Brush oBrush = new SolidBrush(CurStyTextColor)) {
        float fY = bNextLine ? oFont.GetHeight(vGraphics) : 0f;
        vGraphics.DrawString(sSample, oFont, oBrush, new RectangleF(4f, 4f + fY, Math.Max(1, voClientSize.Width - 8), Math.Max(1, voClientSize.Height - 8)));
      }
    }
    #endregion
  }
}
