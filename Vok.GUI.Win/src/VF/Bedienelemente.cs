/*
 * Draws a control as a custom-coloured button whose colours follow the mouse and focus. The
 * constructor hooks the control's mouse events, which only set two state flags. The control's
 * Paint handler reads those flags, together with the focus and enabled state, to pick a background
 * and a text colour. It then clears the control and draws its text centred. The mouse handlers do
 * not request a repaint, so new colours appear on the control's next Paint.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.GUI.Win.VF {
	internal partial class cActivityButtonWin  {

		#region " private static "

		private static System.Drawing.Color moBACK_NORMAL = System.Drawing.Color.FromArgb(77, 90, 98);
		private static System.Drawing.Color moBACK_MOUSE_OVER = System.Drawing.Color.FromArgb(54, 64, 69);
		private static System.Drawing.Color moBACK_MOUSE_DOWN = System.Drawing.Color.Black;
		private static System.Drawing.Color moTEXT_NORMAL = System.Drawing.Color.White;
		private static System.Drawing.Color moTEXT_MOUSE_OVER = System.Drawing.Color.White;
		private static System.Drawing.Color moTEXT_INACTIVE = System.Drawing.Color.DarkGray;

		/// <summary>
		/// Mouse-down wins over hover or focus, which wins over normal: a button that is both
		/// pressed and hovered paints black.
		/// </summary>
		private static System.Drawing.Color BackColor(bool vbIsFull, bool vbMouseOverOrFocus, bool vbMouseDown) {
			if (vbMouseDown)
				return moBACK_MOUSE_DOWN;
			if (vbMouseOverOrFocus)
				return moBACK_MOUSE_OVER;
			return moBACK_NORMAL;
		}

		/// <summary>
		/// A disabled button stays dark gray even under the mouse; hover and normal text are both
		/// white.
		/// </summary>
		private static System.Drawing.Color TextColor(bool vbIsFull, bool vbIsEnabled, bool vbMouseOverOrFocus) {
			if (!vbIsEnabled)
				return moTEXT_INACTIVE;
			if (vbMouseOverOrFocus)
				return moTEXT_MOUSE_OVER;
			return moTEXT_NORMAL;
		}

		private static cTextRenderer mTextRenderer = new cTextRenderer(1,1);
		#endregion

		private Control mctrButton = null;
		private Label mlblInfo = null;
		private bool mbMouseOver =false;
		private bool mbMouseDown = false;

		#region " public methods "

		/// <summary>
		/// The info label is optional and may be null; the button control must not be null because
		/// its events are hooked at once.
		/// </summary>
		internal cActivityButtonWin(Control vctrButton, Label vlblInfo = null) {
			mctrButton = vctrButton;
			mlblInfo = vlblInfo;
			mctrButton.MouseDown += delegate(object sender, MouseEventArgs e) {
				mbMouseDown = true;
			};
			mctrButton.MouseUp += delegate(object sender, MouseEventArgs e) {
				mbMouseDown = false;
			};
			mctrButton.MouseEnter += delegate(object sender, EventArgs e) {
				mbMouseOver = true;
			};
			mctrButton.MouseLeave += delegate(object sender, EventArgs e) {
				mbMouseOver = false;
			};
			mctrButton.Paint += new PaintEventHandler(mctrButton_Paint);
		}

		/// <summary>
		/// Paints the button in the colours of its mouse state: background first, then the
		/// button text centred on it.
		/// </summary>
		private void mctrButton_Paint(object sender, PaintEventArgs e) {
			// Keyboard focus highlights the button the same way the mouse pointer does.
			bool bMouseOverOrFocus = mbMouseOver || mctrButton.Focused;
			// Neither colour depends on vbIsFull.
			e.Graphics.Clear(BackColor(false, bMouseOverOrFocus, mbMouseDown));
			TextRenderer.DrawText(e.Graphics, mctrButton.Text, mctrButton.Font, mctrButton.ClientRectangle,
				TextColor(false, mctrButton.Enabled, bMouseOverOrFocus), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
		#endregion

	}






	public class cDirUI {
		public cDirUI() {
		}
	}

}
