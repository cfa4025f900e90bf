/*
 * Copies items and check states between a CheckedListBox or ComboBox and a cCheckedList, carrying
 * the default selected and top indexes across.
 */
namespace  Vok.GUI.Win {
  using Vok.Core.UI;
  using System.Windows.Forms;

  internal class cCheckedListWin<cType> {
    static internal cCheckedList<cType> FromLst(CheckedListBox vlst, bool vbSetTopIndex = false, int vjItemChanging = -1, bool vbItemNewValueChecked = false) {
      cCheckedList<cType> CheckedList = new cCheckedList<cType>(vlst.Items.Count);

      for(int i = 0; i < vlst.Items.Count; i++) {
        // Lets a caller inside an ItemCheck handler, where the box still reports the old state,
        // supply the new state for index vjItemChanging; the default -1 matches no row.
        bool bItemChecked = (i == vjItemChanging ? vbItemNewValueChecked : vlst.GetItemChecked(i));
        CheckedList.AddItem((cType)vlst.Items[i], bItemChecked);
      }

      if(vbSetTopIndex) {
        CheckedList.DefaultTopIndex = vlst.TopIndex;
      }

      return CheckedList;
    }

    static internal void ToLst(cCheckedList<cType> vCheckedList, CheckedListBox vlst, bool vbClearFirst = true) {
      if(vbClearFirst) {
        vlst.Items.Clear();
      }
      // An empty list leaves the box cleared when vbClearFirst is true, and untouched otherwise.
      if(vCheckedList.IsEmpty) {
        return;
      }

      for(int i = 0; i < vCheckedList.ItemCount; i++) {
        cCheckedListItem<cType> CheckedListItem = vCheckedList.Item(i);
        vlst.Items.Add(CheckedListItem.Item, CheckedListItem.Checked);
      }

      // Indexes are applied only after all items are added, so they refer to the filled list.
      if(vCheckedList.HasDefaultSelectedIndex) {
        gF.SetLst(vlst, vCheckedList.DefaultSelectedIndex);
      }
      if(vCheckedList.HasDefaultTopIndex) {
        vlst.TopIndex = vCheckedList.DefaultTopIndex;
      }
    }

    static internal void ToCbo(cCheckedList<cType> vCheckedList, ComboBox vcbo, bool vbClearFirst = true) {
      if(vbClearFirst) {
        vcbo.Items.Clear();
      }
      if(vCheckedList.IsEmpty) {
        return;
      }

      // A combo box has no check marks, so only the item values are copied.
      for(int i = 0; i < vCheckedList.ItemCount; i++) {
        vcbo.Items.Add(vCheckedList.Item(i).Item);
      }

      if(vCheckedList.HasDefaultSelectedIndex) {
        gF.SetCbo(vcbo, vCheckedList.DefaultSelectedIndex);
      }
    }

  } // cCheckedListWin

} // Vok.GUI.Win
