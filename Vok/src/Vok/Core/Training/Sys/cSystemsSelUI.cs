/*
 * Base for a selection list mixing system items, system group items and separators. Subclasses
 * supply the items and the selected index, and this class resolves the selection to a cSys and
 * moves it past separators.
 */
using System.Collections;

namespace Vok.Core.Training.Sys
{
  public abstract class cSystemsSelUI
  {
    public delegate void SelectedIndexChanged();

    protected cSystemsSelUI()
    {
    }

    /// <summary>
    /// A group item yields its DisplaySys; an empty selection, a separator or an unknown item
    /// yields vDefaultSysIfEmpty. With vbMoveAwayFromSeparator a selected separator is replaced by
    /// the next row, but this call still returns the default.
    /// </summary>
    internal cSys SelectedSys(cSys vDefaultSysIfEmpty = null, bool vbMoveAwayFromSeparator = false)
    {
      object oSelectedItem = SelectedItem;

      if (oSelectedItem == null) return vDefaultSysIfEmpty;

      if (cSystems.ItemIsSeparator(oSelectedItem))
      {
        if (vbMoveAwayFromSeparator)
        {
          int iSelectedIndex = SelectedIndex;
          SelectedIndex = iSelectedIndex + 1;
        }

        return vDefaultSysIfEmpty;
      }

      if (oSelectedItem is cSysItem) return ((cSysItem)oSelectedItem).Sys;
      if (oSelectedItem is cSysGroupItem) return ((cSysGroupItem)oSelectedItem).SysGroup.DisplaySys;
      return vDefaultSysIfEmpty;
    }

    protected internal abstract void Fill(ArrayList vList);

    /// <summary>
    /// Both moves skip separators and, when no other row lies that way, leave the selection
    /// unchanged and return false; MoveDown does nothing without a selection (-1).
    /// </summary>
    protected bool MoveUp()
    {
      int iSelectedIndex = SelectedIndex;

      while (iSelectedIndex > 0)
      {
        iSelectedIndex -= 1;

        if (!cSystems.ItemIsSeparator(Item(iSelectedIndex)))
        {
          SelectedIndex = iSelectedIndex;

          return true;
        }
      }

      return false;
    }

    protected bool MoveDown()
    {
      int iSelectedIndex = SelectedIndex;

      while (iSelectedIndex >= 0 && iSelectedIndex + 1 < ItemCount)
      {
        iSelectedIndex += 1;

        if (!cSystems.ItemIsSeparator(Item(iSelectedIndex)))
        {
          SelectedIndex = iSelectedIndex;

          return true;
        }
      }

      return false;
    }

    protected internal abstract int ItemCount { get; }

    protected abstract object Item(int vjIndex);

    protected internal abstract object SelectedItem { get; }

    protected abstract int SelectedIndex { get; set; }
  }
}
