/*
 * Remaps the colors of a form and every control nested in it through a cColors palette. NewColors
 * gathers the control tree, NewColorsTreatControl picks per control type which color properties to
 * change, and small helpers remap each property. The resolve mode decides where the old color
 * comes from: the control itself, or the original kept in a cControlTag on the control's Tag,
 * which FirstTimeStoreColors fills and RefreshFromTag reads back. InitDataGridViewDefaultCellStyle
 * instead sets grid cell colors straight from palette types.
 */
namespace Vok.GUI.Win {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;

  using Vok.Core;
  using Vok.Core.UI;
  using Vok.GUI.Win.Frame;
  using Vok.GUI.Win.UI;

  internal static class cColorsWin {

    static internal void NewColors(cColors vColors, ContainerControl frm, cColors.nResolveMode veMode = cColors.nResolveMode.FirstTime) {
      StringBuilder sbUnknownElem = new StringBuilder(); // for debugging only
      StringBuilder sbBadMatch = new StringBuilder(); // for debugging only

      // lstControl grows while it is walked, giving a breadth-first list of the form and its
      // descendants; an index loop is used because a foreach over a list being added to would
      // throw.
      var lstControl = new List<Control>();
      lstControl.Add(frm);
      try {
        for(int i=0; i<lstControl.Count; i++) {
          foreach(Control ctrSub in lstControl[i].Controls) {
            // Skipping a nested Form also skips every control inside it.
            if(ctrSub is Form) {
              // sub Forms ignored, e.g. message forms aka dialogs
            } else {
              lstControl.Add(ctrSub);
            }
          }
        }
      } catch(System.Exception ex) {
        // A failure here keeps the controls gathered so far, and they are still recolored below.
        gM.ErrorMsgDev(ex, "", "");
      }

      // Walking backwards recolors the deepest, last-found controls first and the form itself
      // last; each control has its own try, so one failure does not stop the rest.
      for(int iControl=lstControl.Count-1; iControl>=0; iControl--) {
        try {
          NewColorsTreatControl(vColors, frm, veMode, lstControl[iControl], sbUnknownElem, sbBadMatch);
        } catch(System.Exception ex) {
          gM.ErrorMsgDev(ex, "", "");
        }
      }
    } // NewColors

    static private void NewColorsTreatControl(cColors vColors, ContainerControl frm,
                                              cColors.nResolveMode veMode, Control vctrControl,
                                              StringBuilder vsbUnknownElem, StringBuilder vsbBadMatch) {
      cControlTag Tag = null;
      switch(veMode) {
        case cColors.nResolveMode.FirstTimeStoreColors:
        case cColors.nResolveMode.RefreshFromTag:
          // The tag is created on demand; an existing Tag is cast to cControlTag, and any other
          // Tag type throws, which NewColors catches.
          if(vctrControl.Tag == null) {
            Tag = new cControlTag();
            vctrControl.Tag = Tag;
          } else {
            Tag = (cControlTag)vctrControl.Tag;
          }
          break;
        // Tag stays null, so the helpers read the live color and store nothing.
        case cColors.nResolveMode.FirstTime:
          // Tag should not be used
          break;
        default:
          gM.UnexpectedCase("");
          break;
      }

      // Controls matching no branch below are left unchanged.
      if(vctrControl is Form || vctrControl is UserControl) {
        NewColorsBackColor(vColors, vctrControl, false, veMode, Tag);
        NewColorsForeColor(vColors, vctrControl, false, veMode, Tag);

      } else if(vctrControl is Button) {
        // NewColor gets vbForCmd true for buttons on any form that is not a wFrame.
        bool bIsFrame = (frm is wFrame);
        Button cmdSymbol = (Button)vctrControl;
        // When gM.Skin.V7 is set, buttons are left as they are unless the form is a wFrame.
        if(!gM.Skin.V7 || bIsFrame) {
          NewColorsBackColor(vColors, vctrControl, !bIsFrame, veMode, Tag);
          NewColorsForeColor(vColors, vctrControl, !bIsFrame, veMode, Tag);
          // FlatAppearance hover and pressed colors only take effect on flat buttons, so only
          // those are remapped.
          if(cmdSymbol.FlatStyle == FlatStyle.Flat) {
            NewColorsMouseDownBackColor(vColors, cmdSymbol, !bIsFrame, veMode, Tag);
            NewColorsMouseOverBackColor(vColors, cmdSymbol, !bIsFrame, veMode, Tag);
          }

        }

      } else if(vctrControl is Label || vctrControl is TextBox || vctrControl is CheckBox || vctrControl is RadioButton
        || vctrControl is ListControl || vctrControl is ListView || vctrControl is Panel || vctrControl is UpDownBase || vctrControl is GroupBox) {
        // UpDownBase = NumericUpDown, DomainUpDown
        NewColorsBackColor(vColors, vctrControl, false, veMode, Tag);
        NewColorsForeColor(vColors, vctrControl, false, veMode, Tag);
        // Under gM.Skin.V7, labels, check boxes and radio buttons are also passed to
        // cSkinWin.InitHeaders.
        if(gM.Skin.V7) {
          if(vctrControl is Label || vctrControl is CheckBox || vctrControl is RadioButton) {
            cSkinWin.InitHeaders(vctrControl);
          }
        }

      } else if(vctrControl is PictureBox || vctrControl is RichTextBox || vctrControl is MenuStrip) {
        // transparent images and labels - accept back color of panel...
        NewColorsBackColor(vColors, vctrControl, false, veMode, Tag);

      } else if(vctrControl is DataGridView) {
        // Only the grid's BackgroundColor is remapped here; its cell colors are set by
        // InitDataGridViewDefaultCellStyle.
        DataGridView dgv = (DataGridView)vctrControl;
        NewColorsBackgroundColor(vColors, dgv, veMode, Tag);

      }
    }

    /// <summary>
    /// Each helper picks the old color, stores it in FirstTimeStoreColors mode, maps it and assigns
    /// only on change. In RefreshFromTag mode the stored original is mapped instead of the current
    /// color, so palette switches do not compound: a back color stored as A and shown as B is
    /// mapped from A again.
    /// </summary>
    static private void NewColorsBackColor(cColors vColors, Control vctrControl, bool vbForCmd, cColors.nResolveMode veMode, cControlTag vTag) {
      Color colOld = (veMode == cColors.nResolveMode.RefreshFromTag && vTag != null ?
        vTag.GetValue(cControlTag.nKeyCol.BackColor) :
        vctrControl.BackColor);
      if(veMode == cColors.nResolveMode.FirstTimeStoreColors && vTag != null) {
        vTag.SetValue(cControlTag.nKeyCol.BackColor, colOld);
      }

      Color colNew = vColors.NewColor(colOld, vbForCmd);
      // Equals compares the Color values, so a mapped color equal to the old one leaves the
      // property untouched.
      if(!colNew.Equals(colOld)) {
        vctrControl.BackColor = colNew;
      }
    }

    static private void NewColorsForeColor(cColors vColors, Control vctrControl, bool vbForCmd, cColors.nResolveMode veMode, cControlTag vTag) {
      Color colOld = (veMode == cColors.nResolveMode.RefreshFromTag && vTag != null ?
        vTag.GetValue(cControlTag.nKeyCol.ForeColor) :
        vctrControl.ForeColor);
      if(veMode == cColors.nResolveMode.FirstTimeStoreColors && vTag != null) {
        vTag.SetValue(cControlTag.nKeyCol.ForeColor, colOld);
      }

      Color colNew = vColors.NewColor(colOld, vbForCmd);
      if(!colNew.Equals(colOld)) {
        vctrControl.ForeColor = colNew;
      }
    }

    /// <summary>
    /// The grid background is always mapped with vbForCmd false.
    /// </summary>
    static private void NewColorsBackgroundColor(cColors vColors, DataGridView vdgv, cColors.nResolveMode veMode, cControlTag vTag) {
      Color colOld = (veMode == cColors.nResolveMode.RefreshFromTag && vTag != null ?
        vTag.GetValue(cControlTag.nKeyCol.DgvBackgroundColor) :
        vdgv.BackgroundColor);
      if(veMode == cColors.nResolveMode.FirstTimeStoreColors && vTag != null) {
        vTag.SetValue(cControlTag.nKeyCol.DgvBackgroundColor, colOld);
      }

      Color colNew = vColors.NewColor(colOld, false);
      if(!colNew.Equals(colOld)) {
        vdgv.BackgroundColor = colNew;
      }
    }

    /// <summary>
    /// Stored in the tag under CmdMouseOverBackColor.
    /// </summary>
    static private void NewColorsMouseOverBackColor(cColors vColors, Button vcmdButton, bool vbForCmd, cColors.nResolveMode veMode, cControlTag vTag) {
      Color colOld = (veMode == cColors.nResolveMode.RefreshFromTag && vTag != null ?
        vTag.GetValue(cControlTag.nKeyCol.CmdMouseOverBackColor) :
        vcmdButton.FlatAppearance.MouseOverBackColor);
      if(veMode == cColors.nResolveMode.FirstTimeStoreColors && vTag != null) {
        vTag.SetValue(cControlTag.nKeyCol.CmdMouseOverBackColor, colOld);
      }

      Color colNew = vColors.NewColor(colOld, vbForCmd);
      if(!colNew.Equals(colOld)) {
        vcmdButton.FlatAppearance.MouseOverBackColor = colNew;
      }
    }

    /// <summary>
    /// Same steps for the pressed color, keyed CmdMouseDownBackColor.
    /// </summary>
    static private void NewColorsMouseDownBackColor(cColors vColors, Button vcmdButton, bool vbForCmd, cColors.nResolveMode veMode, cControlTag vTag) {
      Color colOld = (veMode == cColors.nResolveMode.RefreshFromTag && vTag != null ?
        vTag.GetValue(cControlTag.nKeyCol.CmdMouseDownBackColor) :
        vcmdButton.FlatAppearance.MouseDownBackColor);
      if(veMode == cColors.nResolveMode.FirstTimeStoreColors && vTag != null) {
        vTag.SetValue(cControlTag.nKeyCol.CmdMouseDownBackColor, colOld);
      }

      Color colNew = vColors.NewColor(colOld, vbForCmd);
      if(!colNew.Equals(colOld)) {
        vcmdButton.FlatAppearance.MouseDownBackColor = colNew;
      }
    }

    static internal void ChangeSymbolBackColors_UNUSED(cColors vColors, Button cmd) {
      cmd.BackColor = vColors.Col(cColors.nType.SystemControlCmd);
      cmd.FlatAppearance.MouseOverBackColor = vColors.Col(cColors.nType.SystemControlCmdHighlight);
      cmd.FlatAppearance.MouseDownBackColor = vColors.Col(cColors.nType.SystemHighlightCmd);
    }

    static internal void ChangeSymbolColors_UNUSED(cColors vColors, ImageList vimlGen, Image[] vimgGenCopy) {
      if(!vColors.FrameSymbolColorsChanged_UNUSED) {
        // default = original values before
        for(int i = 0; i < vimlGen.Images.Count; i++) {
          vimlGen.Images[i] = vimgGenCopy[i];
        }

      } else {
        for(int i = 0; i < vimlGen.Images.Count; i++) {
          Vok.Core.Med.Pic.cBitmap bmpSymbol = new Vok.Core.Med.Pic.cBitmap(vimgGenCopy[i], Color.Black, vimlGen.TransparentColor);
          bool bLoadSuccess = bmpSymbol.LoadSuccess_UNUSED;
        }
      }
    } // ChangeSymbolColors

    /// <summary>
    /// Sets cell colors directly from palette entries rather than remapping existing ones, so
    /// calling it again gives the same result.
    /// </summary>
    static internal void InitDataGridViewDefaultCellStyle(DataGridView vdgv, cColors vColors) {
      vdgv.DefaultCellStyle.BackColor = vColors.Col(cColors.nType.TableCell);
      vdgv.DefaultCellStyle.ForeColor = vColors.Col(cColors.nType.SystemWindowText);

      // Under gM.Skin.V7 the selection back color comes from the skin constant instead of the
      // palette; the selection fore color always comes from the palette.
      vdgv.DefaultCellStyle.SelectionBackColor = (gM.Skin.V7 ? cSkin.moDATAGRIDVIEW_SELECTION_BACK : vColors.Col(cColors.nType.SystemHighlightCmd));
      vdgv.DefaultCellStyle.SelectionForeColor = vColors.Col(cColors.nType.SystemHighlightTextCmd);
    }
  } // cColorsWin

} // Vok.GUI.Win
