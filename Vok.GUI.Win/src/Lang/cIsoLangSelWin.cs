using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Lang;

namespace Vok.GUI.Win.Lang {
  /// <summary>
  /// A combo box of languages (cIsoLangCboItem). Setting SelectedText selects the item of that
  /// caption, or none when no item has it. Fill with null (no languages) leaves the box empty.
  /// </summary>
  internal class cIsoLangSelWin : cIsoLangSelUI {
    private readonly ComboBox mcbo;

    internal cIsoLangSelWin(ComboBox vcbo) {
      mcbo = vcbo;
    }

    protected override void Clear() {
      mcbo.Items.Clear();
    }

    protected override void Fill(cIsoLangCboItem[] vItems) {
      mcbo.BeginUpdate();
      mcbo.Items.Clear();
      if (vItems != null) { mcbo.Items.AddRange(vItems); }
      mcbo.EndUpdate();
    }

    protected override int ItemCount {
      get { return mcbo.Items.Count; }
    }

    protected override cIsoLangCboItem Item(int vjIndex) {
      return (cIsoLangCboItem)mcbo.Items[vjIndex];
    }

    protected override cIsoLangCboItem SelectedItem {
      get { return mcbo.SelectedItem as cIsoLangCboItem; }
    }

    protected override int SelectedIndex {
      set { mcbo.SelectedIndex = value; }
      get { return mcbo.SelectedIndex; }
    }

    protected override string SelectedText {
      set { mcbo.SelectedIndex = mcbo.FindStringExact(value); }
    }

    protected override string Text {
      get { return mcbo.Text; }
      set { mcbo.Text = value; }
    }

    protected override bool IsDropDownList {
      get { return mcbo.DropDownStyle == ComboBoxStyle.DropDownList; }
    }

    protected override void Insert(int vjInsertAt, cIsoLangCboItem vItem) {
      mcbo.Items.Insert(vjInsertAt, vItem);
    }
  }
}
