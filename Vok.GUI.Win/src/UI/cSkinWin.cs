/*
 * Holds the Windows Forms skin palette and the helpers that apply it to controls. Buttons get a
 * flat bold style with full or half coloring, and one shared pair of static mouse handlers works
 * out each button's style from the colors already assigned. Bold black labels become headers, and
 * link controls wrap cLinkControlWin with the link colors. Layout helpers center the content panel
 * within width bounds and stack two panels with separator lines, shrinking the gaps between them
 * when space runs short. Factories choose graph and exam renderers from gM.Skin.V7.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.UI;
using Vok.GUI.Win.Training;
using Vok.GUI.Win.Training.Sys;

namespace Vok.GUI.Win.UI
{
	internal static class cSkinWin
	{
		
		
		internal static Color moGRAY = Color.FromArgb(255, 77, 90, 98);
		
		
		internal static Color moWELCOME_BACK_LKG = Color.FromArgb(255, 255, 205, 50);
		internal static Color moWELCOME_BACK_VR = Color.FromArgb(255, 182, 202, 243);
		/// <summary>
		/// Gives the VR color only when gM.mAccess exists and its Publisher is not LKG; a null
		/// gM.mAccess also gives the LKG color.
		/// </summary>
		internal static Color WelcomeBack
		{
			get
			{
				if (!(gM.mAccess is null) && gM.mAccess.Publisher != gM.nPublisher.LKG)
				{
					return moWELCOME_BACK_VR;
				}
				else
				{
					return moWELCOME_BACK_LKG;
				}
			}
		}
		/// <summary>
		/// These bounds are unscaled; MovePnlContent passes each one through cOS.Pix before using
		/// it.
		/// </summary>
		internal const int miCONTENT_WIDTH_MIN_px = 540;
		internal const int miCONTENT_WIDTH_MAX_px = 912;

		internal static Color moCONTENT_BACK = Color.White;
		/// <summary>
		/// generelle Produkt-Elemente
		/// </summary>
		internal static Color moWHITE_TEXT = Color.FromArgb(255, 255, 255, 255);
		internal static Color moINACTIVE_TEXT = Color.FromArgb(255, 120, 139, 150);
		internal static Color moGRAY_TEXT = Color.FromArgb(255, 77, 90, 98);
		internal static Color moBLACK_TEXT = Color.Black;
		internal static Color moGRAY_TEXT_MOUSE_OVER = Color.FromArgb(255, 39, 167, 200);
		internal static Color moLINK_TEXT = Color.FromArgb(255, 0, 151, 190);
		internal static Color moLINK_TEXT_MOUSE_OVER = Color.FromArgb(255, 0, 105, 133);
		internal static Color moLIGHT_GRAY_FORM_BACKGROUND = Color.FromArgb(255, 240, 240, 240);
		internal static Color moLIGHT_GRAY_BACKGROUND = Color.FromArgb(255, 246, 247, 248);
		internal static Color moMEDIUM_GRAY_BACKGROUND = Color.FromArgb(255, 234, 236, 237);
		internal static Color moMEDIUM2_GRAY_BACKGROUND = Color.FromArgb(255, 228, 232, 233);
		internal static Color moDARK_GRAY_BACKGROUND = Color.FromArgb(255, 77, 90, 98);
		internal static Color moACTION_LINE = Color.FromArgb(255, 223, 220, 219);
		internal static Color moOUTPUT_CONTENT_BACK = moCONTENT_BACK;
		
		internal static Color moCMD_HALF_BORDER = Color.FromArgb(255, 77, 90, 98);
		internal static Color moCMD_HALF_BACK_NORMAL = Color.White;
		internal static Color moCMD_HALF_BACK_MOUSE_OVER = Color.FromArgb(255, 77, 90, 98);
		internal static Color moCMD_HALF_BACK_MOUSE_DOWN = Color.FromArgb(255, 54, 64, 69);
		internal static Color moCMD_HALF_FORE_NORMAL = Color.FromArgb(255, 54, 64, 69);
		internal static Color moCMD_HALF_FORE_MOUSE_OVER = Color.White;
		internal static Color moCMD_HALF_FORE_INACTIVE = Color.LightGray;
		internal static Color moCMD_FULL_BORDER = Color.FromArgb(255, 77, 90, 98);
		internal static Color moCMD_FULL_BACK_NORMAL = Color.FromArgb(255, 77, 90, 98);
		internal static Color moCMD_FULL_BACK_MOUSE_OVER = Color.FromArgb(255, 54, 64, 69);
		internal static Color moCMD_FULL_BACK_MOUSE_DOWN = Color.FromArgb(255, 31, 36, 39);
		internal static Color moCMD_FULL_FORE_NORMAL = Color.White;
		internal static Color moCMD_FULL_FORE_MOUSE_OVER = Color.White;
		internal static Color moCMD_FULL_FORE_INACTIVE = Color.DarkGray;

		internal static Color moLBL_HEADER_FORE = Color.FromArgb(255, 0, 105, 133);

		/// <summary>
		/// Each edge of a V7 button moves out by this amount, so width and height grow by twice it
		/// and the center stays put.
		/// </summary>
		const int miENLARGE_CMD_px = 2;

		/// <summary>
		/// A Flat style marks a button that is already initialized; returning early keeps a second
		/// call from enlarging it again and from attaching the mouse handlers twice. Because
		/// &amp;&amp; binds tighter than ||, a bold font gives the full style under UseDefault,
		/// True forces full, and False forces half even for a bold button.
		/// </summary>
		internal static void InitButtonV7(Button vcmd, gV.nTriState veFull = gV.nTriState.UseDefault)
		{
			
			if (vcmd.FlatStyle == FlatStyle.Flat) return;
			
			bool bFull = vcmd.Font.Bold && veFull == gV.nTriState.UseDefault || veFull == gV.nTriState.True;
			
			vcmd.FlatStyle = FlatStyle.Flat;
			vcmd.FlatAppearance.BorderSize = 2;
			// bFull has already read Bold above, so making half-style buttons bold here does not
			// change their style.
			if (!vcmd.Font.Bold)
			{
				vcmd.Font = gV.NewSecureFont(vcmd.Font, FontStyle.Bold);
			}
			SetButtonAppearanceV7(vcmd, bFull);
			
			// Example: a button at (10, 20) sized 80x24 becomes (8, 18) sized 84x28.
			vcmd.SetBounds(vcmd.Left - miENLARGE_CMD_px, vcmd.Top - miENLARGE_CMD_px,
				vcmd.Width + 2 * miENLARGE_CMD_px, vcmd.Height + 2 * miENLARGE_CMD_px);
			
			vcmd.MouseEnter += Button_MouseEnter;
			vcmd.MouseLeave += Button_MouseLeave;
		}
		internal static void SetButtonAppearanceV7(Button vcmd, bool vbFull)
		{
			vcmd.FlatAppearance.BorderColor = vbFull ? moCMD_FULL_BORDER : moCMD_HALF_BORDER;
			vcmd.FlatAppearance.MouseOverBackColor = vbFull ? moCMD_FULL_BACK_MOUSE_OVER : moCMD_HALF_BACK_MOUSE_OVER;
			vcmd.FlatAppearance.MouseDownBackColor = vbFull ? moCMD_FULL_BACK_MOUSE_DOWN : moCMD_HALF_BACK_MOUSE_DOWN;
			vcmd.BackColor = vbFull ? moCMD_FULL_BACK_NORMAL : moCMD_HALF_BACK_NORMAL;
			vcmd.ForeColor = vbFull ? moCMD_FULL_FORE_NORMAL : moCMD_HALF_FORE_NORMAL;
		}
		/// <summary>
		/// The style is recognized by the mouse-over back color that SetButtonAppearanceV7
		/// assigned. The full and half values differ, so the match tells the two apart.
		/// </summary>
		private static void Button_MouseEnter(Object sender, EventArgs e)
		{
			Button cmd = (Button)sender;
			cmd.ForeColor = cmd.FlatAppearance.MouseOverBackColor == moCMD_FULL_BACK_MOUSE_OVER ? moCMD_FULL_FORE_MOUSE_OVER : moCMD_HALF_FORE_MOUSE_OVER;
		}
		/// <summary>
		/// The style is recognized by the normal back color: white for half, dark gray for full. A
		/// button whose BackColor was changed after init therefore gets the half fore color.
		/// </summary>
		private static void Button_MouseLeave(Object sender, EventArgs e)
		{
			Button cmd = (Button)sender;
			cmd.ForeColor = cmd.BackColor == moCMD_FULL_BACK_NORMAL ? moCMD_FULL_FORE_NORMAL : moCMD_HALF_FORE_NORMAL;
		}
		/// <summary>
		/// Only a bold control with R, G and B all 0, a size above 8.25 and up to 11, and text
		/// other than "0" is restyled. The header color has a nonzero G, so a second call leaves
		/// the control alone and does not shift it twice. Example: a bold black 9pt Label at Top 30
		/// becomes 11pt at Top 28; at Top 1 it stays at 1, and at 11pt it is not moved.
		/// </summary>
		internal static void InitHeaders(Control vctr)
		{
			float sngOrg = vctr.Font.Size;
			if (vctr.Font.Bold)
			{
				if (vctr.ForeColor.R == 0)
				{
					if (vctr.ForeColor.G == 0)
					{
						if (vctr.ForeColor.B == 0 && sngOrg > 8.25f && sngOrg <= 11f && vctr.Text != "0")
						{
							vctr.Font = gV.NewSecureFont(vctr.Font, 11f);
							vctr.ForeColor = moLBL_HEADER_FORE;
							if (sngOrg < 11 && vctr is Label)
							{
								int x = vctr.Left;
								int y = vctr.Top < 2 ? vctr.Top : vctr.Top - 2;
								vctr.Location = new Point(x, y);
							}
						}
					}
				}
			}
		}
		internal static cLinkControlWin CreateLinkControl(Control vctr)
		{
			return new cLinkControlWin(vctr, moLINK_TEXT, moLINK_TEXT_MOUSE_OVER);
		}
		/// <summary>
		/// Only the normal color is the caller's; the hover color is always moLINK_TEXT_MOUSE_OVER.
		/// </summary>
		internal static cLinkControlWin CreateLinkControl(Control vctr, Color voForeColor)
		{
			return new cLinkControlWin(vctr, voForeColor, moLINK_TEXT_MOUSE_OVER);
		}
		internal static Color moLANG_FOLDER_FLAG_TEXT = moLINK_TEXT;
		/// <summary>
		/// Sets only the color; unlike CreateLinkControl it adds no cursor, underline or hover
		/// behaviour.
		/// </summary>
		internal static void InitLinkLabelV7(Label vlbl)
		{
			vlbl.ForeColor = moLINK_TEXT;
		}
		internal static Color moFRAME_NAV_LEFT_LINES = Color.FromArgb(255, 82, 97, 105);
		internal static Color moCUR_ACTIVITY_BACK = Color.FromArgb(255, 250, 251, 252);
		internal static void MovePnlContent(ContainerControl vfrmContainer, Panel vpnlContent)
		{
			
			// Im Log wurde einmal beobachtet, dass bei "Einstellungen (1200, 800)" die Größen auf Ziele im System.Windows.Forms.FormWindowState.Minimized gesetzt werden.
			// Ich habe nicht rekonstruiert, warum das passiert ist und kann es daher auch nicht gezielt auslösen.
			// Ich weiß aber auch nicht wirklich etwas dagegen zu unternehmen. Diese nachfolgende Meldung kann man umgehen.
			// "Gültige Werte sind zwischen 293 und 32.768, inklusive. MinExtent = 88, MaxExtent = 0. MinExtent = 88, MaxExtent = 0. Parametername: value".
			
			// Erstmal kann ein kleines Workaround es vermutlich umgehen
			if (!(vfrmContainer.ParentForm is null))
			{
				var wst = vfrmContainer.ParentForm.WindowState;
				if (wst == FormWindowState.Minimized)
				{
					return;
				}
			}
			
			
			// The left offset centers the content width, so if the content is wider than the
			// client area the offset is negative and the panel overhangs both edges equally.
			// Example: client 400 and content 540 give a left of -70.
			int iClientWidth = vfrmContainer.ClientRectangle.Width;
			int iWidthContent = gV.MinMaxInt(iClientWidth, cOS.Pix(cSkinWin.miCONTENT_WIDTH_MIN_px), cOS.Pix(cSkinWin.miCONTENT_WIDTH_MAX_px));
			int iLeftContent = (iClientWidth - iWidthContent) / 2;
			vpnlContent.SetBounds(iLeftContent, 0, iWidthContent, vfrmContainer.ClientRectangle.Height);
		}
		
		internal static cGraphWinBase CreateGraph(PictureBox vpicCanvas, ToolTip vToolTip, Color voBackColor, cGraphWinBase.nContentAlignX veContentAlignX = cGraphWinBase.nContentAlignX.Center)
		{
			if (gM.Skin.V7)
			{
				return new cGraphV7Win(vpicCanvas, vToolTip, voBackColor, veContentAlignX);
			}
			else
			{
				// The chart of the skins before V7 (cGraphWin) is not part of the sources; the V7
				// chart draws the same state and reads the skin's proportions from cGraphStyle.
				return new cGraphV7Win(vpicCanvas, vToolTip, voBackColor, veContentAlignX);
			}
		}
		
		/// <summary>
		/// Both classes get the same arguments, so callers work only through cExamWinBase.
		/// </summary>
		internal static cExamWinBase CreateExam(PictureBox vpic, ToolTip vToolTip, bool vbHighlightMouseOverTask = true, cExamWinBase.nContentAlignX veContentAlignX = cExamWinBase.nContentAlignX.Center, cExamWinBase.nContentAlignY veContentAlignY = cExamWinBase.nContentAlignY.Center)
		{
			if (gM.Skin.V7)
			{
				return new cExamV7Win(vpic, vToolTip, vbHighlightMouseOverTask, veContentAlignX, veContentAlignY);
			}
			else
			{
				return new cExamWin(vpic, vToolTip, vbHighlightMouseOverTask, veContentAlignX, veContentAlignY);
			}
		}
		/// <summary>
		/// Only top-level ToolStripMenuItems are colored; other item types and drop-down entries
		/// keep their colors. Calling this again adds another set of handlers.
		/// </summary>
		internal static void InitMenu(MenuStrip mnsMain)
		{
			mnsMain.BackColor = cSkin.moMENU_BACK;
			foreach (ToolStripItem mItem in mnsMain.Items)
			{
				if (mItem is ToolStripMenuItem)
				{
					mItem.ForeColor = cSkin.moMENU_TEXT;
					ToolStripMenuItem mMenu = (ToolStripMenuItem)mItem;
					mMenu.MouseEnter += (sender,e)=> ((ToolStripItem)sender).ForeColor = cSkin.moMENU_TEXT_MOUSE_OVER_OR_PRESSED;
					mMenu.DropDownOpened += (sender,e)=> ((ToolStripItem)sender).ForeColor = cSkin.moMENU_TEXT_MOUSE_OVER_OR_PRESSED;
					mMenu.MouseUp += (sender,e)=> ((ToolStripItem)sender).ForeColor = cSkin.moMENU_TEXT_MOUSE_OVER_OR_PRESSED;
					// While its drop-down is open the item is Pressed, so leaving it keeps the
					// highlight until DropDownClosed resets the color.
					mMenu.MouseLeave += (sender,e)=> { if (!((ToolStripMenuItem)sender).Pressed) ((ToolStripItem)sender).ForeColor = cSkin.moMENU_TEXT; };
					mMenu.DropDownClosed += (sender,e)=> ((ToolStripItem)sender).ForeColor = cSkin.moMENU_TEXT;
				}
			}
		}
		/// <summary>
		/// Stacks pnl1, lblLinOK and pnl2 below lblLinAction inside pnlContent. The first pass uses
		/// the full gaps. If they do not fit, a gap factor is computed and the second pass lays
		/// everything out with it.
		/// </summary>
		internal static void LayoutContent2(Panel pnlContent, Label lblLinAction, int viGapAbove1, Panel pnl1, int viGapBelow1, Label lblLinOK, int viGapAbove2, Panel pnl2)
		{
			
			// -) Reicht der Platz nicht, so werden die Gaps zwischen den Linien verkürzt.
			// -) Überdeckt das untere Panel die mittlere Linie, so wird diese ausgeblendet.
		
			// der Vollständigkeit halber und, falls das Label im Vollbild doch zu breit ist
			lblLinOK.Width = lblLinAction.Width;
		
			int iTopMax = pnlContent.Height;
			double dblGapFactor = 1; // es soll geprüft werden, ob alle Panels im Content Platz haben
			for (int i = 0; i <= 1; i++)
			{
				
				//AutoScaleMode hat hier keinen Einfluss mehr.
				int iGapAbove1 = System.Convert.ToInt32(viGapAbove1 * dblGapFactor);
				int iGapBelow1 = System.Convert.ToInt32(viGapBelow1 * dblGapFactor);
				int iGapAbove2 = System.Convert.ToInt32(viGapAbove2 * dblGapFactor);
				int iGapAll = iGapAbove1 + iGapBelow1 + iGapAbove2;
				
				int iAllHeight = pnl1.Height + lblLinOK.Height + pnl2.Height + iGapAll;
				// On the second pass the layout is applied whether or not it fits, so the loop
				// always places the controls and leaves through break.
				if (i == 1 || lblLinAction.Bottom + iAllHeight <= iTopMax)
				{
					pnl1.Top = lblLinAction.Bottom + iGapAbove1;
					lblLinOK.Top = pnl1.Bottom + iGapBelow1;
					// Math.Min keeps pnl2's bottom within iTopMax even if that pulls it up over
					// lblLinOK.
					pnl2.Top = Math.Min(lblLinOK.Bottom + iGapAbove2, iTopMax - pnl2.Height);
					// lblLinOK is hidden when pnl2 starts at or above its top.
					lblLinOK.Visible = lblLinOK.Top < pnl2.Top;
					break;
				}
				
				int iOversize = lblLinAction.Bottom + iAllHeight - pnlContent.ClientSize.Height;
				// If shrinking the gaps cannot absorb the overflow, all gaps become zero and the
				// remaining overflow is handled by the pnl2 clamp.
				if (iOversize >= iGapAll)
				{
					dblGapFactor = 0;
				}
				else
				{
					// Example: gaps 10, 10 and 20 (total 40) with an oversize of 15 give a factor
					// of 25/40 = 0.625. Convert.ToInt32 rounds halves to even, so the gaps become
					// 6, 6 and 12, a total of 24.
					dblGapFactor = (double) (iGapAll - iOversize) / (double) iGapAll;
				}
				
			}
		}
		
		
	}
}
