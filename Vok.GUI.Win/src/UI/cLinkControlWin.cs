/*
 * Makes a control behave like a hyperlink. It sets a hand cursor, and while the mouse is over the
 * control it swaps in a hover color and an underlined copy of the font. On leave it restores the
 * stored normal pair. The ForeColor property updates both the stored color and the control, so a
 * later MouseLeave restores the new color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;

namespace Vok.GUI.Win.UI
{
	internal class cLinkControlWin
	{
		private Control mctrNN;
		private Color moForeColorNormal;
		private Color moForeColorMouseOver;
		private Font mfntNormal;
		private Font mfntMouseOver;
		internal cLinkControlWin(Control vctrNN, Color voForeColor, Color voForeColorMouseOver)
		{
			mctrNN = vctrNN;
			moForeColorNormal = voForeColor;
			moForeColorMouseOver = voForeColorMouseOver;
			// The normal font is captured once here, so any font set on the control later is
			// replaced by this one on the next MouseLeave.
			mfntNormal = vctrNN.Font;
			mfntMouseOver = gV.NewSecureFont(mfntNormal, vctrNN.Font.Style | FontStyle.Underline);
			vctrNN.Cursor = Cursors.Hand;
			vctrNN.MouseEnter += MouseEnter;
			vctrNN.MouseLeave += MouseLeave;
		}
		internal Color ForeColor
		{
			get
			{
				return moForeColorNormal;
			}
			set
			{
				moForeColorNormal = value;
				mctrNN.ForeColor = value;
			}
		}
		private void MouseEnter(Object sender, EventArgs e)
		{
			mctrNN.ForeColor = moForeColorMouseOver;
			mctrNN.Font = mfntMouseOver;
		}
		private void MouseLeave(Object sender, EventArgs e)
		{
			mctrNN.ForeColor = moForeColorNormal;
			mctrNN.Font = mfntNormal;
		}
	}
}
