/*
 * Paints a menu strip's background: it clears to the frame colour, finds the right edge of the
 * visible menu items, optionally draws a left image, and draws a separator line after each item.
 * It then fills the middle with a stretched image and puts either a title image or the title text
 * at the right end. The constructor loads the left and middle images, and the ProgramTitle setter
 * supplies the right-hand content that Paint reads later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.UI;
using Vok.GUI.Win.Properties;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Frame
{
	class cFrameMenuStripWin : cFrameMenuStrip
	{
		private cTextRenderer mTextRendererMenu;
		/// <summary>
		/// mimgMenuR_ProgramTitle is assigned only by the ProgramTitle setter; while it is null,
		/// Paint falls back to drawing the renderer's text on the right.
		/// </summary>
		private Image mimgMenuL, mimgMenuM, mimgMenuR_ProgramTitle;
		

		internal cFrameMenuStripWin(cTextRenderer vTextRenderer)
		{
			mTextRendererMenu = vTextRenderer;
			// A failure while loading the resources is swallowed, so either image can stay null;
			// Paint checks each one for null before drawing it.
			try
			{
				mimgMenuL = Resources.V4_Frame_MenuL;
				mimgMenuM = Resources.V4_Frame_MenuM;
			}
			catch (Exception) { }
		}

		

			
		/// <summary>
		/// Write-only property that sets both the title text and the title image; Paint prefers the
		/// image whenever it is non-null.
		/// </summary>
		protected override string ProgramTitle
		{
			set 
			{
				mTextRendererMenu.Text = value;
				mimgMenuR_ProgramTitle = cResources.MenuR(value);
			}
		}
		
		///<summary>-->#frmMain.Frame_MenuStrip_Paint</summary>
		internal void Paint(Graphics g, MenuStrip vmnsMain, cColors vColors)
		{
			int iMenuHeight_px = vmnsMain.Height;
			int iMenuWidth_px = vmnsMain.Width;
			try
			{
				//Variables
				Color ocolFrame_MenuStrip = vColors.Col(cColors.nType.FrameMenu);
				Color ocolFrame_MenuStrip_Lines = vColors.Col(cColors.nType.FrameMenuLine);
				float dblFrame_MenuStrip_Line_Top_Factor = 0.15f;
				// Starting at int.MinValue makes the Max over the visible items yield the
				// rightmost item edge; with no visible item it stays negative, which the check
				// below handles.
				int iMenuLeftEndX_px = int.MinValue;
				// The scale is relative to 96 DPI: at 144 DPI it is 1.5, so an image 20 px wide is
				// drawn 30 px wide.
				float dblShapeFactor = g.DpiX / 96;
				
				
				//Background
				g.Clear(ocolFrame_MenuStrip);


				foreach (ToolStripMenuItem mmuMenu in vmnsMain.Items)
					if (mmuMenu.Visible)
					{
						iMenuLeftEndX_px = Math.Max(iMenuLeftEndX_px, mmuMenu.Bounds.Right);
					}
				
				
				// With no visible item, the left image and the separator lines are skipped and the
				// left end becomes 0, so the middle image covers the full width.
				if (iMenuLeftEndX_px > 0)
				{
					//Menu L
					if (gM.Skin.V4To6 && mimgMenuL != null)
					{
						g.DrawImage(mimgMenuL, 0, 0, Convert.ToInt32(mimgMenuL.Width * dblShapeFactor), iMenuHeight_px);
						// If the scaled left image reaches past the items, the middle part starts
						// after the image instead.
						iMenuLeftEndX_px = Math.Max(iMenuLeftEndX_px, Convert.ToInt32(mimgMenuL.Width * dblShapeFactor));
					}
					
					//Line after each menu
					Pen openLine = new Pen(ocolFrame_MenuStrip_Lines);
					foreach (ToolStripMenuItem mmuMenu in vmnsMain.Items)
						if (mmuMenu.Visible)
						{
							// The item ending exactly at the left end gets no line, so normally
							// the last item has none; if the left image is wider than the items,
							// every visible item gets a line.
							if (mmuMenu.Bounds.Right != iMenuLeftEndX_px)
							{
								// The line is inset by 15% of the item height at top and bottom:
								// with Top 0 and Height 20, it runs from y 3 to y 17.
								g.DrawLine(openLine, mmuMenu.Bounds.Right, mmuMenu.Bounds.Top + Convert.ToInt32(dblFrame_MenuStrip_Line_Top_Factor * mmuMenu.Bounds.Height), mmuMenu.Bounds.Right, mmuMenu.Bounds.Height - Convert.ToInt32(dblFrame_MenuStrip_Line_Top_Factor * mmuMenu.Bounds.Height));
			}
						}
					openLine.Dispose();
				}
				else
				{
					iMenuLeftEndX_px = 0;
				}
				
				//Menu Right
				int iMenuRightWidth_px = 0;
				int iMenuRightLeftX_px = 0;
				bool bMenuRightImage = false, bMenuRightText = false;
				if (mimgMenuR_ProgramTitle != null)
				{
					iMenuRightWidth_px = Convert.ToInt32(mimgMenuR_ProgramTitle.Width * dblShapeFactor);
					iMenuRightLeftX_px = iMenuWidth_px - iMenuRightWidth_px;
					bMenuRightImage = true;
				}
				else if ((mTextRendererMenu != null) && gV.StrHasContent(mTextRendererMenu.Text))
				{
					iMenuRightWidth_px = mTextRendererMenu.Width();
					// Text is right-aligned with a 12 px margin from the strip's right edge.
					iMenuRightLeftX_px = iMenuWidth_px - iMenuRightWidth_px - 12;
					bMenuRightText = true;
				}
				else
				{
					iMenuRightWidth_px = 0;
					iMenuRightLeftX_px = iMenuWidth_px;
				}
				
				// If the right part would reach into the left part, it is dropped entirely and the
				// middle spans to the strip's right edge.
				if (iMenuRightLeftX_px <= iMenuLeftEndX_px)
				{
					iMenuRightWidth_px = 0;
					iMenuRightLeftX_px = iMenuWidth_px;
					bMenuRightImage = false;
					bMenuRightText = false;
				}
				
				//Menu M
				int iMenuMWidth_px = iMenuWidth_px - iMenuLeftEndX_px;
				if (bMenuRightImage)
				{
					iMenuMWidth_px -= iMenuRightWidth_px;
					// The middle stops one column into the right image: with width 500, left end
					// 100 and right image 80, the middle is 321 px wide (100 to 421) and the right
					// image starts at 420. With text only, the middle is not shortened and the
					// text is drawn on top of it.
					iMenuMWidth_px += 1;
				}
				if ((mimgMenuM != null) && iMenuMWidth_px > 0)
				{
					g.DrawImage(mimgMenuM, iMenuLeftEndX_px, 0, iMenuMWidth_px, iMenuHeight_px);
				}
				
				//Menu R
				if (bMenuRightImage)
				{
					g.DrawImage(mimgMenuR_ProgramTitle, iMenuRightLeftX_px, 0, iMenuRightWidth_px, iMenuHeight_px);
				}
				else if (bMenuRightText)
				{
					// The text uses the line colour; its vertical offset is gV.HalfFloor of the
					// height left over beyond the text height.
					mTextRendererMenu.DrawText(g, iMenuRightLeftX_px, gV.HalfFloor(iMenuHeight_px - mTextRendererMenu.Height()), ocolFrame_MenuStrip_Lines);
				}
				
			}
			catch (Exception exc)
			{
				// Any exception ends painting where it occurred and is passed to gM.ErrorMsgDev.
				gM.ErrorMsgDev(exc);
			}
		}
		
		
	}
}
