/*
 * Helpers that fill the form's menus: they add items to a menu strip or a drop-down, size them,
 * and set each item's name, text, click handler, visibility, bold font, enabled and checked state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.Frame;
using Convert=System.Convert;
namespace Vok.GUI.Win.Frame
{
	internal partial class wFrame : System.Windows.Forms.Form, IwFrame
	{
		/// <summary>
		/// Returns the text unchanged.
		/// </summary>
		private string EncodeUI(string vsText)
		{
			return vsText;
		}
		#region Functions

		/// <summary>
		/// viWidths is indexed like vItems, so a shorter array throws after the items are already
		/// added.
		/// </summary>
		private void InitRange(MenuStrip vParentItem, int[] viWidths, int viHeight, params ToolStripItem[] vItems)
		{
			vParentItem.Items.AddRange(vItems);
			for(int i = 0; i < vItems.Length; i++){
				vItems[i].Size = new Size(viWidths[i], viHeight);
			}
		}
		
		/// <summary>
		/// Separators get viWidth - 3 by 6, so 150 gives 147x6; other items get viWidth by
		/// viHeight.
		/// </summary>
		private void InitRange(ToolStripMenuItem vParentItem, int viWidth, int viHeight, params ToolStripItem[] vItems)
		{
			vParentItem.DropDownItems.AddRange(vItems);
			foreach(ToolStripItem item in vItems){
				if(item is ToolStripSeparator){
					item.Size = new Size(viWidth - 3, 6);
				}
				else{
					item.Size = new Size(viWidth, viHeight);
				}
			}
		}
		
		private void Init(ToolStripSeparator vmmu, string vsName)
		{
			vmmu.Name = vsName;
		}
		
		delegate void MmuClick(System.Object sender, System.EventArgs e);
		/// <summary>
		/// Only non-default options are applied; default arguments leave the item's properties as
		/// they are.
		/// </summary>
		private void Init(ToolStripMenuItem vmmu, string vsName, string vsText, MmuClick vClick = null, bool vbVisible = true, bool vbBold = false, bool vbEnabled = true)
		{
			vmmu.Name = vsName;
			vmmu.Text = vsText;
			if(vClick != null){
				vmmu.Click += vClick.Invoke;
			}
			if(!vbVisible){
				vmmu.Visible = false;
			}
			if(vbBold){
				vmmu.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			}
			if(!vbEnabled){
				vmmu.Enabled = false;
			}
		}
		

		/// <summary>
		/// A false vbChecked leaves any existing check state unchanged.
		/// </summary>
		private void Init2(ToolStripMenuItem vmmu, bool vbBold, bool vbChecked)
		{
			if(vbChecked){
				vmmu.Checked = true;
				vmmu.CheckState = CheckState.Checked;
			}
		}
		#endregion
	}
}
