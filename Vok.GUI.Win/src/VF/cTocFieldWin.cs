/*
 * Backs the abstract cTocFieldUI list with a WinForms ComboBox, forwarding every item, selection
 * and visibility member to the combo. The getters cast stored objects back to cTocFieldUIItem.
 */
using System.Windows.Forms;
using Vok.Core.VF;

namespace Vok.GUI.Win.VF
{
	class cTocFieldWin : cTocFieldUI
	{
		private ComboBox mcbo;

		internal cTocFieldWin(ComboBox vcbo)
		{
			mcbo = vcbo;
		}

		protected override void Clear()
		{
			mcbo.Items.Clear();
		}

		protected override void Add(cTocFieldUIItem vItem)
		{
			mcbo.Items.Add(vItem);
		}

		protected override void AddRange(cTocFieldUIItem[] vItems)
		{
			mcbo.Items.AddRange(vItems);
		}

		protected override int ItemsCount
		{
			get
			{
				return mcbo.Items.Count;
			}
		}

		protected override int SelectedIndex
		{
			get
			{
				return mcbo.SelectedIndex;
			}
			set
			{
				// The index is set through gF.SetCbo rather than by assigning SelectedIndex
				// directly.
				gF.SetCbo(mcbo, value);
			}
		}

		protected override cTocFieldUIItem SelectedItem
		{
			get
			{
				return (cTocFieldUIItem)mcbo.SelectedItem;
			}
		}

		protected override cTocFieldUIItem Item(int vjIndex)
		{
			// The cast throws InvalidCastException if the combo holds an object that is not a
			// cTocFieldUIItem.
			return (cTocFieldUIItem) mcbo.Items[vjIndex];
		}

		protected override bool Visible
		{
			set
			{
				mcbo.Visible = value;
			}
		}
	}
}
