/*
 * Connects the learning-system selection of cSystemsSelUI to a WinForms ComboBox. Fill loads the
 * list that it is given. The selection is read and moved through ItemCount, Item, SelectedItem and
 * SelectedIndex. Every selection change of the combo is passed on to the caller's delegate,
 * whether the user made it or SelectedIndex was set.
 */
using System.Collections;
using System.Windows.Forms;
using Vok.Core.Training.Sys;

namespace Vok.GUI.Win.Training.Sys {
  /// <summary>
  /// The learning systems in a combo box. The list holds separators between groups of systems;
  /// with vbSkipSeparators the arrow keys step over them.
  /// </summary>
  internal class cSystemsSelWin : cSystemsSelUI {
    private readonly ComboBox mcbo;
    private readonly SelectedIndexChanged mdelSelectedIndexChanged;

    /// <summary>
    /// The KeyDown handler is attached only when separators are to be skipped; otherwise the combo
    /// keeps its own arrow-key behaviour.
    /// </summary>
    internal cSystemsSelWin(ComboBox vcbo, bool vbSkipSeparators, SelectedIndexChanged vdelSelectedIndexChanged) {
      mcbo = vcbo;
      mdelSelectedIndexChanged = vdelSelectedIndexChanged;
      if (vbSkipSeparators) {
        mcbo.KeyDown += mcbo_KeyDown;
      }
      mcbo.SelectedIndexChanged += mcbo_SelectedIndexChanged;
    }

    /// <summary>
    /// Handled is set so the combo does not move a further item on its own after MoveUp or MoveDown
    /// has chosen the new index. All other keys pass through unchanged.
    /// </summary>
    private void mcbo_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Up) {
        MoveUp();
        e.Handled = true;
      } else if (e.KeyCode == Keys.Down) {
        MoveDown();
        e.Handled = true;
      }
    }

    /// <summary>
    /// A null delegate is allowed; selection changes are then simply not reported.
    /// </summary>
    private void mcbo_SelectedIndexChanged(object sender, System.EventArgs e) {
      if (mdelSelectedIndexChanged != null) mdelSelectedIndexChanged();
    }

    protected override void Fill(ArrayList vList) {
      mcbo.BeginUpdate();
      mcbo.Items.Clear();
      foreach (object oItem in vList) {
        mcbo.Items.Add(oItem);
      }
      mcbo.EndUpdate();
    }

    protected override int ItemCount {
      get { return mcbo.Items.Count; }
    }

    protected override object Item(int vjIndex) {
      return mcbo.Items[vjIndex];
    }

    protected override object SelectedItem {
      get { return mcbo.SelectedItem; }
    }

    protected override int SelectedIndex {
      get { return mcbo.SelectedIndex; }
      set { mcbo.SelectedIndex = value; }
    }
  }
}
