/*
 * Lays out a row or column of image-button symbols inside a container control. The alignment
 * chosen at construction fixes the orientation. Refresh stores the container size, then
 * RefreshHorizontal or RefreshVertical makes two passes over mSymbols: the first measures the
 * total extent including gaps, and the second places each control from a start offset derived from
 * the alignment. Flags in mGapAfterSymbols, indexed in step with mSymbols, add extra spacing. In
 * horizontal layout, check box pairs supplied by AddTextExportAndImport are placed after the
 * export and import symbols; in vertical layout, an optional container Paint handler draws lines
 * below the symbols.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.UI;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Frame
{
	class cFrameSymbolsWin : cFrameSymbols
	{
		
		//Gap between two control borders
		private const int miGAP_WIDTH_px = 3;
		
		//CHK is the gap around a checkbox (as the container has all controls,
		//for the checkbox only the height is relevant)
		private const int miCHK_GAP_WIDTH_px = 6;
		/// <summary>
		/// Added on top of miGAP_WIDTH_px before a visible symbol when a gap-after flag was set
		/// since the previous visible symbol.
		/// </summary>
		private const int miEXTRA_GAP_WIDTH_px = 8;
		
		//Gap between two control borders on the same height
		private const int miGAP_HEIGHT_px = 3;
		/// <summary>
		/// Vertical counterpart of the extra gap, added when a gap-after flag precedes the next
		/// visible symbol.
		/// </summary>
		private const int miEXTRA_GAP_HEIGHT_px = 8;
		
		
		///<summary>Container control for the symbols (frmMain, panNav)</summary>
		private Control mctrContainer;
		///<summary>Vertical/horizontal alignment</summary>
		private nAlignment meAlignment;
		///<summary>Horizontal or vertical orientation</summary>
		private bool mbHorizontalOrientation;
		///<summary>Frame border in px</summary>
		private int miBorder_px;
		///<summary>Container.Width is 0 on startup; the last value is used until
		///a valid value is given</summary>
		private int miLastContainerWidth_px;
		///<summary>Container.Height is 0 on startup; the last value is used until
		///a valid value is given</summary>
		private int miLastContainerHeight_px;
		///<summary>Paint the lines on the background or on the controls</summary>
		private bool mbPaintLinesOnBackground;
		/// <summary>
		/// Set only by AddTextExportAndImport and null otherwise; the layout code checks only the
		/// Rich box of each pair and uses the Clip partner whenever the Rich one is non-null.
		/// </summary>
		private CheckBox mchkRichExport, mchkClipExport, mchkRichImport, mchkClipImport;

		/// <summary>
		/// The Hor* values select horizontal layout and the Vert* values select vertical layout;
		/// each Refresh method reads only its own three values.
		/// </summary>
		internal enum nAlignment
		{
			HorLeft,
			HorCenter,
			HorRight,
			VertTop,
			VertCenter,
			VertBottom,
		}

		internal cFrameSymbolsWin(cSession vSession, Control vctrContainer, nAlignment veAlignment, 
																	int viBorder_px, bool vbPaintLinesOnBackground = false): base(vSession)
		{
			mctrContainer = vctrContainer;
			meAlignment = veAlignment;
			mbHorizontalOrientation = veAlignment == nAlignment.HorLeft ||
																veAlignment == nAlignment.HorCenter ||
																veAlignment == nAlignment.HorRight;
			miBorder_px = viBorder_px;
			
			miLastContainerWidth_px = 0;
			miLastContainerHeight_px = 0;
			
			mbPaintLinesOnBackground = vbPaintLinesOnBackground;
			// The Paint handler is subscribed only in this mode; Refresh then invalidates the
			// container so that the lines follow the symbols.
			if (vbPaintLinesOnBackground)
			{
				vctrContainer.Paint += ctrContainer_Paint;
			}
		}
		
		
		internal cImageButtonWin Add(cImageButtonUI.nType veType, Control vctrControl, ToolStripMenuItem vmmuMenuItem, 
																ToolTip vToolTip, cResources.nButton veButtonType, bool vbHasInactiveState = false, 
																cImageButtonWin.nDisplayMode veDisplayMode = cImageButtonWin.nDisplayMode.Normal)
		{
			// The order of Add calls is the layout order, because both refresh passes walk
			// mSymbols by index.
			cImageButtonWin oSymbol = new cImageButtonWin(this, veType, vctrControl, vmmuMenuItem, 
																										vToolTip, veButtonType, vbHasInactiveState, veDisplayMode);
			base.Add(oSymbol);
			return oSymbol;
		}
		
		
		
		
		internal void AddTextExportAndImport(CheckBox vchkRichExport, CheckBox vchkClipExport, CheckBox vchkRichImport, CheckBox vchkClipImport)
		{
			// The check boxes are used only under the V7 skin; the layout code also checks
			// gM.Skin.V7 before showing them.
			gM.AssertTrue(gM.Skin.V7);
			mchkRichExport = vchkRichExport;
			mchkClipExport = vchkClipExport;
			mchkRichImport = vchkRichImport;
			mchkClipImport = vchkClipImport;
			
			
		}
		
		///<summary>viContainerWidth/viContainerHeight: optional; if 0, the last
		///known container size is used</summary>
		public override void Refresh(int viContainerWidth  = 0, int viContainerHeight  = 0)
		{
			// A positive argument replaces the stored size; with 0, the container's current size
			// is read only while the stored value is still 0. At startup, Refresh(0, 0) may store
			// 0 and then read the size again on the next call.
			if (viContainerWidth > 0)
			{
				miLastContainerWidth_px = viContainerWidth;
			}
			else if (miLastContainerWidth_px == 0)
			{
				miLastContainerWidth_px = mctrContainer.Width;
			}
			
			if (viContainerHeight > 0)
			{
				miLastContainerHeight_px = viContainerHeight;
			}
			else if (miLastContainerHeight_px == 0)
			{
				miLastContainerHeight_px = mctrContainer.Height;
			}
			
			if (mbHorizontalOrientation)
			{
				// The raw argument, not the stored size, is passed on: centring falls back to the
				// container's current size, while right and bottom alignment use the stored size.
				RefreshHorizontal(viContainerWidth);
			}
			else
			{
				RefreshVertical(viContainerHeight);
			}
			
			//Paint the lines
			if (mbPaintLinesOnBackground)
			{
				mctrContainer.Invalidate();
			}
		}
		
		private void RefreshHorizontal(int viContainerWidth  = 0)
		{
			cImageButtonWin oSymbol;
			
			//Total width
			bool bGapBefore_px = false;
			int iCountVislbleControls = 0;
			int iContentWidth_px = 0;
			for (var iIndex = 0; iIndex <= mSymbols.Count - 1; iIndex++)
			{
				oSymbol = (cImageButtonWin) mSymbols[iIndex];
				if (oSymbol.Visible)
				{
					if (iCountVislbleControls > 0)
					{
						iContentWidth_px += miGAP_WIDTH_px;
						if (bGapBefore_px)
						{
							iContentWidth_px += miEXTRA_GAP_WIDTH_px;
						}
					}
					bGapBefore_px = false;
					iCountVislbleControls++;
					iContentWidth_px += oSymbol.ControlWidth;
				}
				if (mGapAfterSymbols[iIndex])
				{
					bGapBefore_px = true;
				}
			}
			
			//Add space for check boxes?
			bool bExpShow = gM.Skin.V7 && mchkRichExport != null && Symbol(cImageButtonUI.nType.OutputTextExport).Visible;
			bool bImpShow = gM.Skin.V7 && mchkRichImport != null && Symbol(cImageButtonUI.nType.OutputTextImport).Visible;
			
			// Each check box pair is stacked at the same Left, so only the wider box of the pair
			// adds to the width.
			if (bExpShow)
			{
				iContentWidth_px += miCHK_GAP_WIDTH_px + Math.Max(mchkRichExport.Width, mchkClipExport.Width);
			}
			if (bImpShow)
			{
				iContentWidth_px = iContentWidth_px + miCHK_GAP_WIDTH_px + Math.Max(mchkRichImport.Width, mchkClipImport.Width);
			}
			
			//Start position
			int iCurrentloc_X_px = 0;
			switch (meAlignment)
			{
				case nAlignment.HorLeft:
					iCurrentloc_X_px = miBorder_px;
					break;
				case nAlignment.HorRight:
					// If the content is wider than the stored width minus the border, this start
					// goes negative.
					iCurrentloc_X_px = miLastContainerWidth_px - miBorder_px - iContentWidth_px;
					break;
				case nAlignment.HorCenter:
					if (viContainerWidth > 0)
					{
						iCurrentloc_X_px = gV.HalfFloor(viContainerWidth) - gV.HalfFloor(iContentWidth_px);
					}
					else
					{
						iCurrentloc_X_px = gV.HalfFloor(mctrContainer.Width) - gV.HalfFloor(iContentWidth_px);
					}
					break;
			}
			
			//Refresh controls
			bGapBefore_px = false;
			iCountVislbleControls = 0;
			for (var iIndex = 0; iIndex <= mSymbols.Count - 1; iIndex++)
			{
				oSymbol = (cImageButtonWin) mSymbols[iIndex];
				if (oSymbol.Visible)
				{
					if (iCountVislbleControls > 0)
					{
						iCurrentloc_X_px += miGAP_WIDTH_px;
						if (bGapBefore_px)
						{
							iCurrentloc_X_px += miEXTRA_GAP_WIDTH_px;
						}
					}
					
					oSymbol.ControlLeft = iCurrentloc_X_px;
					
					bGapBefore_px = false;
					iCountVislbleControls++;
					iCurrentloc_X_px += oSymbol.ControlWidth;
					oSymbol.SetMouseOut();
					
					if (bExpShow && oSymbol.meType == cImageButtonUI.nType.OutputTextExport)
					{
						iCurrentloc_X_px += miCHK_GAP_WIDTH_px;
						mchkRichExport.Left = iCurrentloc_X_px;
						mchkClipExport.Left = iCurrentloc_X_px;
						iCurrentloc_X_px += Math.Max(mchkRichExport.Width, mchkClipExport.Width);
					}
					
					if (bImpShow && oSymbol.meType == cImageButtonUI.nType.OutputTextImport)
					{
						iCurrentloc_X_px += miCHK_GAP_WIDTH_px;
						
						mchkRichImport.Left = iCurrentloc_X_px;
						mchkClipImport.Left = iCurrentloc_X_px;
						iCurrentloc_X_px += Math.Max(mchkRichImport.Width, mchkClipImport.Width);
					}
				}
				// Runs for every symbol, so hidden symbols have their controls hidden too.
				oSymbol.ControlVisible = oSymbol.Visible;
				if (mGapAfterSymbols[iIndex])
				{
					bGapBefore_px = true;
				}
			}
			FinishRefresh();
			
			//Show/hide check boxes
			if (mchkRichExport != null)
			{
				// The rich-format box also needs the matching access right, while the clipboard
				// box needs only its symbol to be visible.
				mchkRichExport.Visible = bExpShow && gM.mAccess.ExportTextFileSty;
				mchkClipExport.Visible = bExpShow;
			}
			if (mchkRichImport != null)
			{
				mchkRichImport.Visible = bImpShow && gM.mAccess.ImportTextFileSty;
				mchkClipImport.Visible = bImpShow;
			}
		}
		
		private void RefreshVertical(int viContainerHeight  = 0)
		{
			cImageButtonWin oSymbol;
			
			//Total height
			bool bGapBefore_px = false;
			// A gap follows only a Normal-mode symbol, with the extra gap if a gap-after flag came
			// in between. A symbol in NoLineBelowIgnoreHeight mode adds no height but leaves
			// bVisibleContent set, so the next symbol not in that mode adds its height even if it
			// is hidden.
			bool bLineBefore = false;
			bool bVisibleContent = false;
			int iContentHeight_px = 0;
			for (var iIndex = 0; iIndex <= mSymbols.Count - 1; iIndex++)
			{
				oSymbol = (cImageButtonWin) mSymbols[iIndex];
				if (oSymbol.Visible)
				{
					if (bGapBefore_px)
					{
						iContentHeight_px += miGAP_HEIGHT_px;
						if (bLineBefore)
						{
							iContentHeight_px += miEXTRA_GAP_HEIGHT_px;
						}
					}
					
					bGapBefore_px = oSymbol.DisplayMode == cImageButtonWin.nDisplayMode.Normal;
					bLineBefore = false;
					bVisibleContent = true;
				}
				if ((oSymbol.DisplayMode != cImageButtonWin.nDisplayMode.NoLineBelowIgnoreHeight) && (oSymbol.Visible  || bVisibleContent))
				{
					iContentHeight_px += oSymbol.ControlHeight;
					bVisibleContent = false;
				}
				if (mGapAfterSymbols[iIndex])
				{
					bLineBefore = true;
				}
			}
			
			//Start position
			int iCurrentloc_Y_px = 0;
			switch (meAlignment)
			{
				case nAlignment.VertTop:
					iCurrentloc_Y_px = miBorder_px;
					break;
				case nAlignment.VertBottom:
					// Bottom alignment uses the stored height, so it stays valid when Refresh is
					// called with 0.
					iCurrentloc_Y_px = miLastContainerHeight_px - miBorder_px - iContentHeight_px;
					break;
				case nAlignment.VertCenter:
					if (viContainerHeight > 0)
					{
						iCurrentloc_Y_px = gV.HalfFloor(viContainerHeight) - gV.HalfFloor(iContentHeight_px);
					}
					else
					{
						iCurrentloc_Y_px = gV.HalfFloor(mctrContainer.Height) - gV.HalfFloor(iContentHeight_px);
					}
					break;
			}
			
			//Refresh controls
			bGapBefore_px = false;
			bLineBefore = false;
			bVisibleContent = false;
			for (var iIndex = 0; iIndex <= mSymbols.Count - 1; iIndex++)
			{
				oSymbol = (cImageButtonWin) mSymbols[iIndex];
				if (oSymbol.Visible)
				{
					if (bGapBefore_px)
					{
						iCurrentloc_Y_px += miGAP_HEIGHT_px;
						if (bLineBefore)
						{
							iCurrentloc_Y_px += miEXTRA_GAP_HEIGHT_px;
						}
					}
					
					// The top is set before the symbol's height is added, so the running value
					// always marks the next free position.
					oSymbol.ControlTop = iCurrentloc_Y_px;
					bGapBefore_px = oSymbol.DisplayMode == cImageButtonWin.nDisplayMode.Normal;
					bLineBefore = false;
					bVisibleContent = true;
					oSymbol.SetMouseOut();
				}
				if ((oSymbol.DisplayMode != cImageButtonWin.nDisplayMode.NoLineBelowIgnoreHeight) && (oSymbol.Visible  || bVisibleContent))
				{
					iCurrentloc_Y_px += oSymbol.ControlHeight;
					bVisibleContent = false;
				}
				oSymbol.ControlVisible = oSymbol.Visible;
				if (mGapAfterSymbols[iIndex])
				{
					bLineBefore = true;
				}
			}
			FinishRefresh();
		}
		
		private void FinishRefresh()
		{
			// Walks from the last symbol to the first, so index 0 is handled last.
			for (var iIndex = mSymbols.Count - 1; iIndex >= 0; iIndex += -1)
			{
				cImageButtonWin oSymbol = (cImageButtonWin) mSymbols[iIndex];
				if (oSymbol.Visible)
				{
					oSymbol.BringControlToFrontAndInvalidate();
				}
			}
		}
		
		internal Control Container
		{
			get
			{
				return mctrContainer;
			}
		}
		

		private void ctrContainer_Paint(object sender, PaintEventArgs e)
		{
			if (mctrContainer == null)
				return ;
			
			// Lines are drawn only for vertical layout, since they are placed under each symbol's
			// ControlTop and ControlHeight.
			gM.AssertFalse(mbHorizontalOrientation);
			
			//Clear the background
			e.Graphics.Clear(mctrContainer.BackColor);
			
			//Paint the lines
			SolidBrush oBrushLine = new SolidBrush(cSkinWin.moFRAME_NAV_LEFT_LINES);
			// The loop stops at Count - 2, so the last symbol never gets a line. A symbol with top
			// 40 and height 30 gets a 2 px band at y 70 to 71 across the full client width.
			for (var iIndex = 0; iIndex <= mSymbols.Count - 2; iIndex++)
			{
				
				cImageButtonWin oSymbol = (cImageButtonWin) mSymbols[iIndex];
				if (oSymbol.Visible && oSymbol.DisplayMode == cImageButtonWin.nDisplayMode.Normal)
				{
					e.Graphics.FillRectangle(oBrushLine, 0, oSymbol.ControlTop + oSymbol.ControlHeight, mctrContainer.ClientRectangle.Width, 2);
				}
			}
			oBrushLine.Dispose();
		}
		
	}
}
