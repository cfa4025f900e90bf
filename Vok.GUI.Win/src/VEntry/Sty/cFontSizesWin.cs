/*
 * Refills a DomainUpDown with the font sizes as strings and reselects the entry that matches its
 * current text.
 */
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.VEntry.Sty;

namespace Vok.GUI.Win.VEntry.Sty;

class cFontSizesWin
{
	internal static void FillDud(DomainUpDown dud, cFontSizes vFontSizes)
	{
		try {
			dud.Items.Clear();
			foreach (var v in vFontSizes.ToStringArray(true)) dud.Items.Add(v);
			dud.SelectedIndex = dud.Items.IndexOf(dud.Text);
		}
		catch {
		}
	}
}
