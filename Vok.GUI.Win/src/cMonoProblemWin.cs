using System.Windows.Forms;
using System.Drawing;
using Vok.Core;
using Vok.Core.Editing;

namespace Vok.GUI.Win
{
  /// <summary>
  /// Holds one place for each control call or quirk flag; in this build every member but
  /// AnchorInvisibleProblem, CTL_VisibleOwn and CTR_ProcessMnemonic passes straight through or
  /// returns a fixed answer, so callers keep one code path.
  /// </summary>
  class cMonoProblemWin
  {
    private cMonoProblemWin()
    {
    }

    /// <summary>
    /// The new value is ignored; redrawing the cell is enough because the grid fetches its value
    /// again when painting.
    /// </summary>
    internal static void DGV_InvalidateCell(DataGridView vdgv, DataGridViewCell vDgvCell, object vobjNewValue)
    {
      vdgv.InvalidateCell(vDgvCell);
    }

    internal delegate void RefreshDgvVocWriteRow(DataGridView vdgvVoc, int vjRowIndex, cVirtualDgvVoc vVirtualDgvVoc);

    internal delegate void RefreshDgvCatWriteRow(DataGridView vdgvCat, int viRowIndex, cVirtualDgvCat vVirtualDgvCat);

    internal delegate void RefreshDgvVocWriteColumn(DataGridView vdgvVoc, int vjColumnIndex,
      cVirtualDgvVoc vVirtualDgvVoc);

    /// <summary>
    /// The row-writing delegate and the virtual grid are taken but not used; the grid repaints the
    /// row on its own.
    /// </summary>
    internal static void DGV_InvalidateRow(DataGridView vdgvVoc, int viRowIndex, cVirtualDgvVoc vVirtualDgvVoc,
      RefreshDgvVocWriteRow vdelRefreshDgvVocWriteRow)
    {
      vdgvVoc.InvalidateRow(viRowIndex);
    }

    internal static void DGV_InvalidateRow(DataGridView vdgvCat, int viRowIndex, cVirtualDgvCat vVirtualDgvCat,
      RefreshDgvCatWriteRow vdelRefreshDgvCatWriteRow)
    {
      vdgvCat.InvalidateRow(viRowIndex);
    }

    internal static void DGV_InvalidateColumn(DataGridView vdgv, int viColumnIndex, cVirtualDgvVoc vVirtualDgvVoc,
      RefreshDgvVocWriteColumn vdelRefreshDgvVocWriteColumn)
    {
      vdgv.InvalidateColumn(viColumnIndex);
    }

    internal static void DGV_RowCount_set(DataGridView vdgv, int viValue)
    {
      vdgv.RowCount = viValue;
    }

    internal static void DGV_VirtualMode_set(DataGridView vdgv, bool vbValue)
    {
      vdgv.VirtualMode = vbValue;
    }

    internal static void SPC_SplitterIncrement_set(SplitContainer vspc, int viValue)
    {
      vspc.SplitterIncrement = viValue;
    }

    internal static void RTF_SelectionCharOffset_set(RichTextBox vrtf, int viValue)
    {
      vrtf.SelectionCharOffset = viValue;
    }

    internal static void RTF_SelectionColor_set(RichTextBox vrtf, Color voValue)
    {
      vrtf.SelectionColor = voValue;
    }

    internal static void RTF_SelectedText_set(RichTextBox vrtf, string vsText)
    {
      vrtf.SelectedText = vsText;
    }

    internal static bool RTF_SelectionBullet_get(RichTextBox vrtf)
    {
      return vrtf.SelectionBullet;
    }

    internal static void RTF_SelectionBullet_set(RichTextBox vrtf, bool vbValue)
    {
      vrtf.SelectionBullet = vbValue;
    }

    internal static void RTF_EnableAutoDragDrop_set(RichTextBox vrtf, bool vbValue)
    {
      vrtf.EnableAutoDragDrop = vbValue;
    }

    internal static bool RTF_EnableAutoDragDrop_get(RichTextBox vrtf)
    {
      return vrtf.EnableAutoDragDrop;
    }

    internal static void RTF_Rtf_set(RichTextBox vrtfDest, string vsRtfSourceRtf)
    {
      vrtfDest.Rtf = vsRtfSourceRtf;
    }

    internal static void RTF_SelectedRtf_set(RichTextBox vrtf, string vsText)
    {
      vrtf.SelectedRtf = vsText;
    }

    internal static void CBO_AutoCompleteMode_set(ComboBox vcbo, AutoCompleteMode veValue)
    {
      vcbo.AutoCompleteMode = veValue;
    }

    internal static AutoCompleteMode CBO_AutoCompleteMode_get(ComboBox vcbo)
    {
      return vcbo.AutoCompleteMode;
    }

    internal static void CBO_AutoCompleteSource_set(ComboBox vcbo, AutoCompleteSource veValue)
    {
      vcbo.AutoCompleteSource = veValue;
    }

    internal static AutoCompleteSource CBO_AutoCompleteSource_get(ComboBox vcbo)
    {
      return vcbo.AutoCompleteSource;
    }

    internal static void Help_ShowHelp_Topic(Control vctrControl, string vsUrl, HelpNavigator vHelpNavigator,
      string vsSite)
    {
      Help.ShowHelp(vctrControl, vsUrl, vHelpNavigator, vsSite);
    }

    internal static void WBR_DocumentText_set(WebBrowser vwbr, string vsValue)
    {
      vwbr.DocumentText = vsValue;
    }

    /// <summary>
    /// Holds under Mono, where a hidden control anchored right or bottom does not follow a resize
    /// of its form before the form is shown.
    /// </summary>
    internal static bool AnchorInvisibleProblem
    {
      get { return cMonoProblem.IsRunningInMono; }
    }

    /// <summary>
    /// The control's own visibility, which Mono's anchoring follows: Mono's Visible is also false
    /// while a parent is hidden, as for every control of a form not shown yet.
    /// </summary>
    internal static bool CTL_VisibleOwn(Control vctr)
    {
      return (bool)typeof(Control).GetProperty("VisibleInternal", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(vctr, null);
    }

    /// <summary>
    /// Always returns the normal location and ignores the alternative one.
    /// </summary>
    internal static int CorrectLocation(int viNormalLocation, int viAlternativeLocation)
    {
      return viNormalLocation;
    }

    internal static void FRM_Focus(Form vw)
    {
      vw.Focus();
    }

    internal static void FRM_BringToFront(Form vw)
    {
      vw.BringToFront();
    }

    internal static void UCT_BringToFront(UserControl vw)
    {
      vw.BringToFront();
    }

    internal static bool ControlEnabledChangedProblem
    {
      get { return false; }
    }

    /// <summary>
    /// Empty here, so the picture box keeps its bounds.
    /// </summary>
    internal static void PicHideBySettingBounds(PictureBox vpic)
    {
    }

    /// <summary>
    /// The title text passes through cMonoProblem.FRM_Text before it is set.
    /// </summary>
    internal static void FRM_Text_set(Form frm, string vsText)
    {
      frm.Text = cMonoProblem.FRM_Text(vsText);
    }

    internal static void CTR_ExtraBringToFront(Control vctr)
    {
    }

    internal static void CTR_ExtraSendToBack(Control vctr)
    {
    }

    internal static void FRM_SizableToolWindowInit(Form frm)
    {
    }

    #region InitializeComponent2 (Mac)

    /// <summary>
    /// Runs only on Mac; it walks every nested control and hooks each TabControl, so call it once
    /// per form, or handlers pile up.
    /// </summary>
    internal static void InitializeComponent2(Control vctrFormOrControl)
    {
      if (!cMonoProblem.IsMac) return;
      if (vctrFormOrControl.Controls == null) return;
      foreach (Control octrControl in vctrFormOrControl.Controls)
      {
        if (octrControl is TabControl)
        {
          octrControl.MouseUp += TAB_MouseUp;
        }
        InitializeComponent2(octrControl);
      }
    }

    /// <summary>
    /// Repaints the selected tab page after a click; any failure is reported and swallowed so that
    /// a mouse event never throws.
    /// </summary>
    static void TAB_MouseUp(object sender, MouseEventArgs e)
    {
      try
      {
        TabControl ords = (TabControl) sender;
        if (ords.SelectedTab != null)
        {
          ords.SelectedTab.Invalidate();
          gM.LogLine("TabInvalidated: " + ords.Name);
        }
      }
      catch
      {
        gM.UnexpectedCase();
      }
    }

    #endregion InitializeComponent2 (Mac)

    static bool WebBrowserProblem
    {
      get { return false; }
    }

    internal static bool FramePicSouthProblem
    {
      get { return false; }
    }

    internal static bool EarlyInitializeDone
    {
      get { return true; }
    }

    /// <summary>
    /// The mnemonic walk of a form or user control as on Windows, for Mono: Mono's walk lets
    /// hidden and disabled controls take their letter, and its menu and tool bars take it without
    /// Alt, so a letter typed into a control that takes no characters (the crossword, the
    /// training's picture boxes) clicked a hidden button or opened a menu instead of reaching the
    /// form's key handlers. A nested user control is walked the same way. An open menu gets its
    /// letters from Mono directly, not through this walk.
    /// </summary>
    internal static bool CTR_ProcessMnemonic(ContainerControl vctr, char vaCharCode)
    {
      bool bAlt = (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
      Control octr = vctr.ActiveControl;
      bool bWrapped = false;
      do
      {
        octr = vctr.GetNextControl(octr, true);
        if (octr == null)
        {
          if (bWrapped) return false;
          bWrapped = true;
        }
        else if (octr.Visible && octr.Enabled && (bAlt || !(octr is ToolStrip))
          && (octr is ContainerControl ? CTR_ProcessMnemonic((ContainerControl)octr, vaCharCode)
          : (bool)typeof(Control).GetMethod("ProcessMnemonic", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(octr, new object[] { vaCharCode })))
        {
          return true;
        }
      } while (octr != vctr.ActiveControl);
      return false;
    }
  }
}
