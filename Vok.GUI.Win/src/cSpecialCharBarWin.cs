/*
 * Adapts cSpecialCharBarUI to a WinForms PictureBox. Size, colours, font size and visibility are
 * read from the box, and mouse move and leave events are forwarded to the base class. Control plus
 * a function key is translated into a special-character index.
 */
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.UI;

namespace Vok.GUI.Win
	{
	internal class cSpecialCharBarWin : cSpecialCharBarUI
		{
		PictureBox mpic;

		public cSpecialCharBarWin(PictureBox vpic)	
			{
			mpic = vpic;
			vpic.MouseMove += new MouseEventHandler((object sender, MouseEventArgs e) => { MouseMove(e.X, e.Y); });
			vpic.MouseLeave += new System.EventHandler((object sender, System.EventArgs e) => { MouseLeave(); });
			}

		protected override float FontSize { get { return mpic.Font.Size; } }

		protected override Size ClientSize { get { return mpic.ClientSize; } }

		protected override bool Visible {get {return mpic.Visible; }set { mpic.Visible = value; } }

		protected override Color BackColor { get { return mpic.BackColor; } }

		protected override Color ForeColor { get { return mpic.ForeColor; } }

		protected override void Invalidate()
			{
			mpic.Invalidate();
			}

		/// <summary>
		/// Returns -1 unless the relevant key set is enabled and the key is F2 to F12 with Control
		/// held and Alt not held.
		/// </summary>
		public static int CharIndexOfFuncKey(KeyEventArgs e, bool vbKeyDownChars, bool vbKeyUpChars)
			{
			bool bKeyChars = false;

			Keys e_KeyCode = e.KeyCode;

			// F4 and F6 are governed by vbKeyUpChars, and every other key by vbKeyDownChars.
			if (e_KeyCode == Keys.F4 || e_KeyCode == Keys.F6)
				bKeyChars = vbKeyUpChars;
			else
				bKeyChars = vbKeyDownChars;

			if (!bKeyChars)
				return -1;

			if ((int)e_KeyCode < (int)Keys.F2 ||(int)e_KeyCode > (int)(Keys.F12))
				return -1;

			if (e.Alt)
				return -1;

			if (!e.Control)
				return -1;

			// Keys.F2 to F12 are consecutive, so Ctrl+F2 gives 1 and Ctrl+F5 gives F5 − F2 + 1 =
			// 4.
			return (int)e_KeyCode - (int)Keys.F2 + 1; // 1 .. 11
		
			}


		/// <summary>
		/// Shift is passed on to CharOfIndex with the index, and an index of -1 is handed over
		/// unchanged.
		/// </summary>
		public cSpecialChar CharOfFuncKey(KeyEventArgs e, bool vbKeyDownChars, bool vbKeyUpChars)
			{
			int viIdx = CharIndexOfFuncKey( e, vbKeyDownChars, vbKeyUpChars);
			return CharOfIndex(viIdx, e.Shift);
			}

		}



	}
