/*
 * Wraps a ToolStripMenuItem so that shared frame code can enable or show it; when no menu item was
 * given, Show does nothing.
 */
using System.Windows.Forms;
using Vok.Core.Frame;

namespace Vok.GUI.Win.Frame
{
	class cTaskMenuItemWin : cTaskMenuItem
	{
		internal ToolStripMenuItem mmmuMenu;
		
		internal cTaskMenuItemWin(ToolStripMenuItem vmmuMenu)
		{
			mmmuMenu = vmmuMenu;
		}
		
		public override void Show(bool vbEnabled, bool vbVisible)
		{
			if (mmmuMenu == null)
			{
				return;
			}
			
			mmmuMenu.Enabled = vbEnabled;
			mmmuMenu.Visible = vbVisible;
		}
	}
}
