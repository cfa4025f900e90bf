/*
 * Reads the checked vocabulary file entries from a CheckedListBox and refills it, optionally
 * keeping which entries were checked.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.GUI.Win.VF {
  class cVFListWin {
    #region Toc

    #region Public

    /// <summary>
    /// Returns null when nothing is checked or on any error, which is reported; the order follows
    /// CheckedItems.
    /// </summary>
    internal static cVFListItem[] GetSelectedItems(CheckedListBox vlstVFile) {
      try {
        if (vlstVFile.CheckedItems.Count == 0) return null;
        cVFListItem[] result = new cVFListItem[vlstVFile.CheckedItems.Count];
        for (int jCheckedItem = 0; jCheckedItem < vlstVFile.CheckedItems.Count; jCheckedItem++)
          result[jCheckedItem] = (cVFListItem)vlstVFile.CheckedItems[jCheckedItem];
        return result;
      } catch (Exception ex) { gM.ErrorMsg(gM.nErrorLevel.Medium, ex); return null; }
    }
    /// <summary>
    /// Saves the checked state as a string before clearing and restores it after refilling; null
    /// vItems leaves the list empty.
    /// </summary>
    internal static void RefreshLstVFile(CheckedListBox vlstVFile, cVFListItem[] vItems, bool vbKeepCheckedEntries = false) {
      string sPrev = vbKeepCheckedEntries ? gF.StrOfLst(vlstVFile) : "";
      vlstVFile.Items.Clear();
      if (vItems != null) vlstVFile.Items.AddRange(vItems);
      if (vbKeepCheckedEntries) gF.SetLst(vlstVFile, sPrev);
    }
    #endregion Public
    #endregion Toc
  }

}
