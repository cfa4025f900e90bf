/*
 * Connects the view's abstract display members to a WinForms PictureBox and an optional vertical
 * scrollbar. Most members forward straight to the picture box. The scrollbar members copy the
 * core's computed values into the control and read its position back. They also count the code's
 * own writes in miChangingVsc.
 */
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.VP;

namespace Vok.GUI.Win.VP {
	internal class cVDispWin : cVDispUI {
		
		#region " private Fields "

		private PictureBox mpic;
		private VScrollBar mvsc;

		private static System.Drawing.Point mpntZERO = new System.Drawing.Point(0, 0);

		#endregion

		#region " Constructor "

		/// <summary>
		/// The scrollbar may be null; the getters of ScrollBarValue, ScrollBarValueMin and
		/// ScrollBarValueMax then return 0, while the other scrollbar members use it directly.
		/// </summary>
		internal cVDispWin(cSession vSession, PictureBox vpic, VScrollBar vvsc=null)
			: base(vSession) {
			mpic = vpic;
			mvsc = vvsc;
		}
		
		protected override void Dispose() {
			base.Dispose();
			mpic = null;
			mvsc = null;
		}
		
		#endregion


		#region " TEST " 

		protected override System.Drawing.Size ClientSize {
			get { return mpic.ClientSize; }
		}

		public override System.Drawing.Color BackColor {
			get { return mpic.BackColor; }
			set { mpic.BackColor = value; }
		}

		public override bool Border {
			set { mpic.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
		}

		protected override cVP.nCursor Cursor {
			set {
				switch (value) {
					case cVP.nCursor.Normal:
						mpic.Cursor = System.Windows.Forms.Cursors.Default;
						break;
					case cVP.nCursor.Play:
						mpic.Cursor = System.Windows.Forms.Cursors.Hand;
						break;
					default:
						// An unknown cursor is reported and falls back to the default cursor.
						gM.UnexpectedCase("");
						mpic.Cursor = System.Windows.Forms.Cursors.Default;
						break;
				}
			}
		}

		protected override void Invalidate() {
			mpic.Invalidate();
		}

		protected override void Refresh() {
			mpic.Refresh();
		}

		protected override bool Visible {
			get { return mpic.Visible; }
			set { mpic.Visible = value; }
		}


		protected override int OffsetX {
			// Client-area left in parent coordinates, with the border split evenly: Left 10, Width
			// 104 and client width 100 give 12.
			get { return mpic.Left + gV.HalfFloor(mpic.Width - mpic.ClientRectangle.Width); }
		}

		protected override int OffsetY {
			get { return mpic.Top + gV.HalfFloor(mpic.Height - mpic.ClientRectangle.Height); }
		}

		#endregion

		protected override bool Contains(int viFormX_px, int viFormY_px) {
			if (!mpic.Visible)
				return false;
			int iDiff = viFormX_px - this.OffsetX;
			// Half-open ranges: a point at OffsetX plus the client width is outside.
			if ((iDiff < 0) || (iDiff >= mpic.ClientRectangle.Width))
				return false;
			iDiff = viFormY_px - this.OffsetY;
			if ((iDiff < 0) || (iDiff >= mpic.ClientRectangle.Height))
				return false;
			return true;
		}

		protected override bool OrientationIsPortrait {
			get { return mpic.Width < mpic.Height; }
		}
		
		#region " Scrollbar "

		public PictureBox PicControl {
			get { return mpic; }
		}

		public VScrollBar VscControl {
			get { return mvsc; }
		}

		protected override  void InitScrollBar(cVP.cVscValues vValues, bool vbBlockEvents, bool vbMayShow = true) {
				// When the values say to hide it, the scrollbar is hidden and left unchanged.
				if (!vValues.mbShowVsc) {
					mvsc.Visible = false;
					return;
				}
				// Each property is written only when it differs from the control's current value.
				if (mvsc.Minimum != vValues.miMinimum)
					mvsc.Minimum = vValues.miMinimum;
				if (mvsc.Maximum != vValues.miMaximum)
					mvsc.Maximum = vValues.miMaximum;
				if (mvsc.LargeChange != vValues.miLargeChange)
					mvsc.LargeChange = vValues.miLargeChange;
				if (vValues.mbSetSmallChange && (mvsc.SmallChange != vValues.miSmallChange))
					mvsc.SmallChange = vValues.miSmallChange;
				if (mvsc.Value != vValues.miValue)
					mvsc.Value = vValues.miValue;
				if (vbMayShow) {
					mvsc.Visible = true;
					mvsc.BringToFront();
				}
		}

		protected override int ScrollBarValue {
			get { return (mvsc == null) ? 0 : mvsc.Value; }
			set {
				try {
					// The counter marks the write as the code's own. Any exception from the set is
					// swallowed, and finally restores the counter.
					miChangingVsc++;
					mvsc.Value = value;
				}
				catch {
				}
			finally {
					miChangingVsc--;
				}
			}
		}

		protected override int ScrollBarValueMin {
			get {
				if (mvsc == null) return 0;
				return mvsc.Minimum;
			}
		}

		protected override int ScrollBarValueMax {
			get {
				if (mvsc == null) return 0;
				// Largest Value the user can reach by scrolling in WinForms.
				return mvsc.Maximum - mvsc.LargeChange + 1;
			}
		}

		protected override double ScrollBarPosition {
			get {
				// Fraction of the scroll range: Value 30 with a reachable maximum of 120 gives
				// 0.25; hidden or empty ranges give 0.
				return (!mvsc.Visible || (this.ScrollBarValueMax <= 0)) ? 0 : (double)(mvsc.Value) / this.ScrollBarValueMax;
			}
		}

		protected override void HideAndResetScrollBar() {
			mvsc.Visible = false;
			mvsc.Value = 0;
		}

		#endregion
		 

	}
}
