/*
 * Lays out a training form's picture box, controls panel and info panel inside the form's frame,
 * then returns the rectangle left for the rest of the content. The frame is first capped at the
 * given maximum size by widening the borders. After that, one of two layouts is used. The V7 skin
 * puts the picture on top and the controls at the bottom. Otherwise vhPosControl places a strip
 * above, below, left or right, and vhPosBox and vhPosStat fix the order of the three elements. The
 * passed-in controls are moved, resized and styled as a side effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vok;
using Vok.Core.Training;
using Vok.Core;
using Vok.Core.UI;

namespace Vok.GUI.Win.Training
{
	static class cAbfForm
	{
	internal static Rectangle SetBounds(cSession vSession, PictureBox vpicBox, Panel vpnlControls, Panel vpnlInfo, Button vcmdExamEval, Button vcmdExamEvalV7, Button vcmdMixWordsV7, CheckBox vchkShowCorrLinkV7, cUnitStat vUnitStat, bool vbShowControls, bool vbShowBox, short vhPosControl, int viFrmW_Px, int viFrmH_Px, int viMaxW_Px, int viMaxH_Px, int viBrdL_Px, int viBrdR_Px, int viBrdT_Px, int viBrdB_Px, int viInnerGap_Px, int viMinPicSpaceX_Px, int viMinPicSpaceY_Px, short vhPosBox, short vhPosStat, cColors vColors)
	{
		// Slots 1 to 3 hold element codes in placement order: 0 is the picture box, 1 the controls
		// panel and 2 the info panel. Slot 0 is never read.
		short[] hOrder = new short[4];
		cTrainOpt TrainOpt = vSession.mTrainOpt;
		int iX_Px = 0;
		int iY_Px = 0;
		int iW_Px = 0;
		int iH_Px = 0;
		try
		{
			int iOSGap2px = cOS.Pix(8);
			int iOldFrmW_Px = viFrmW_Px - viBrdL_Px - viBrdR_Px;
			int iOldFrmH_Px = viFrmH_Px - viBrdT_Px - viBrdB_Px;

			// Excess width is split evenly between the left and right borders. For example, an
			// inner width of 1201 with a maximum of 1000 adds 100 to each border, leaving 1001,
			// because integer division drops the odd pixel.
			if (iOldFrmW_Px > viMaxW_Px)
			{
				int iExcess_Px = (iOldFrmW_Px - viMaxW_Px) / 2;
				viBrdL_Px += iExcess_Px;
				viBrdR_Px += iExcess_Px;
				iOldFrmW_Px = viFrmW_Px - viBrdL_Px - viBrdR_Px;
			}

			if (iOldFrmH_Px > viMaxH_Px)
			{
				int iExcess_Px = (iOldFrmH_Px - viMaxH_Px) / 2;
				viBrdT_Px += iExcess_Px;
				viBrdB_Px += iExcess_Px;
				iOldFrmH_Px = viFrmH_Px - viBrdT_Px - viBrdB_Px;
			}

			// The V7 layout skips the info panel, the strip logic and the picture-box styling, and
			// returns early.
			if (gV.Confirm(gM.Skin.V7))
			{
				iX_Px = viBrdL_Px;
				iY_Px = viBrdT_Px;
				iW_Px = iOldFrmW_Px;
				// 30 pixels at the bottom of the frame are held back from the V7 working height.
				iH_Px = iOldFrmH_Px - 30;
				// The picture strip is 10% of the working height but never under 72 px. A height
				// of 1000 gives 100, while a height of 500 gives 72.
				int iPicboxHeight = Math.Max((int)(iH_Px * 0.1f), 72);
				vpnlInfo.Visible = false;
				if (vbShowBox)
				{
					vpicBox.SetBounds(iX_Px, iY_Px, iW_Px, iPicboxHeight);
					iY_Px += iPicboxHeight + 4;
					iH_Px -= iPicboxHeight + 4;
				}
				// The controls panel is centred horizontally and bottom-aligned in the remaining
				// area.
				gF.SetBoundsLocation(vpnlControls, iX_Px + (iW_Px - vpnlControls.Width) / 2, iY_Px + iH_Px - vpnlControls.Height);
				if (vcmdExamEvalV7 != null)
				{
					// Both optional buttons get the same right-aligned spot on the controls
					// panel's row.
					gF.SetBoundsLocation(vcmdExamEvalV7, iX_Px + iW_Px - vcmdExamEvalV7.Width, vpnlControls.Top);
				}
				if (vcmdMixWordsV7 != null)
				{
					gF.SetBoundsLocation(vcmdMixWordsV7, iX_Px + iW_Px - vcmdMixWordsV7.Width, vpnlControls.Top);
				}
				if (vchkShowCorrLinkV7 != null)
				{
					// The checkbox sits just right of the controls panel and is vertically centred
					// on it.
					gF.SetBoundsLocation(vchkShowCorrLinkV7, vpnlControls.Right + cOS.Pix(8), vpnlControls.Top + (vpnlControls.Height - vchkShowCorrLinkV7.Height) / 2);
				}
				// The returned area ends 10 px above the controls panel.
				iH_Px -= vpnlControls.Height + 10;
				return new Rectangle(iX_Px, iY_Px, iW_Px, iH_Px);
			}

			// Both arms of this choice produce the same width.
			int iInfoW_Px = ((!TrainOpt.mbInfoSymbols) ? cOS.Pix(200) : cOS.Pix(200));
			vpnlInfo.Width = iInfoW_Px;
			vUnitStat.Layout(iInfoW_Px, TrainOpt.StatBackColor(vColors));
			int iEvalW_Px = iInfoW_Px - cOS.Pix(16);
			vcmdExamEval.Width = iEvalW_Px;
			vpnlInfo.BorderStyle = cTrainOptWin.StatBorderStyle(TrainOpt);
			vpnlInfo.BackColor = TrainOpt.StatBackColor(vColors);
			// The info panel and stat layout are configured before this return, so they apply even
			// when controls are hidden.
			if (!vbShowControls)
			{
				return default(Rectangle);
			}
			double dCenter = 0.0;
			double dStack = 0.0;
			// A dStack of 2 means controls and info form one stacked block beside the picture; 1
			// means the three sit in a row. A dCenter of 1 shrinks the strip to its minimum size
			// and centres it. For vhPosBox values outside 0 to 4, both stay 0.
			switch (vhPosBox)
			{
			case 0:
			case 2:
			case 3:
				dStack = 1.0;
				dCenter = 1.0;
				break;
			case 1:
			case 4:
				dStack = 2.0;
				dCenter = 0.0;
				break;
			}
			// With vhPosBox 0 or 1 the picture comes first, with 2 it comes in the middle, and
			// with 3 or 4 it comes last. vhPosStat decides which panel is nearer the picture.
			switch (vhPosBox)
			{
			case 0:
			case 1:
				if (vhPosStat == 2)
				{
					hOrder[1] = 0;
					hOrder[2] = 1;
					hOrder[3] = 2;
				}
				else
				{
					hOrder[1] = 0;
					hOrder[2] = 2;
					hOrder[3] = 1;
				}
				break;
			case 2:
				if (vhPosStat == 0)
				{
					hOrder[1] = 2;
					hOrder[2] = 0;
					hOrder[3] = 1;
				}
				else
				{
					hOrder[1] = 1;
					hOrder[2] = 0;
					hOrder[3] = 2;
				}
				break;
			case 3:
			case 4:
				if (vhPosStat == 0)
				{
					hOrder[1] = 2;
					hOrder[2] = 1;
					hOrder[3] = 0;
				}
				else
				{
					hOrder[1] = 1;
					hOrder[2] = 2;
					hOrder[3] = 0;
				}
				break;
			}
			iX_Px = 0;
			iY_Px = 0;
			iW_Px = 0;
			iH_Px = 0;
			int iWSum = 0;
			int iHSum = 0;
			int iGap_Px = 0;
			int iWTot = 0;
			int iHTot = 0;

			// Codes 0 and 1 build a horizontal strip at the top or bottom. Every other code builds
			// a column on the left or right.
			if (vhPosControl == 0 || vhPosControl == 1)
			{
				iHSum = Convert.ToInt32((double)(Math.Max(vpnlControls.Height, vpnlInfo.Height)) * Math.Max(dStack, 1.0));
				// If stacking the panels would leave the picture area shorter than
				// viMinPicSpaceY_Px, the layout falls back to a single row. If even a single row
				// does not fit, an empty rectangle is returned.
				if (dStack > 1.0 && iOldFrmH_Px - iHSum - viInnerGap_Px < viMinPicSpaceY_Px)
				{
					dStack = 1.0;
					iHSum = Math.Max(vpnlControls.Height, vpnlInfo.Height);
				}
				if (iOldFrmH_Px - iHSum - viInnerGap_Px < viMinPicSpaceY_Px)
				{
					return default(Rectangle);
				}

				int iMinW_Px = 0;
				if (dStack < 2.0)
				{
					iWSum = vpnlControls.Width + vpnlInfo.Width;
					// The minimum strip width counts the controls panel twice, so the picture box
					// is treated as being at least as wide as the controls.
					iMinW_Px = 2 * vpnlControls.Width + vpnlInfo.Width + 2 * iOSGap2px;
					iGap_Px = 2;
				}
				else
				{
					iHSum = Math.Max(iHSum, vpnlControls.Height + vpnlInfo.Height + iOSGap2px);
					iWSum = Math.Max(vpnlControls.Width, vpnlInfo.Width);
					iMinW_Px = iWSum + vpnlControls.Width + iOSGap2px;
					iGap_Px = 1;
				}

				// For example, with an inner width of 1000, controls of 300x100, info of 200x100,
				// a gap of 8 and centring: iWSum is 500 and iMinW_Px is 816. The strip starts 92
				// px in, the ratio (816-516)/100 is capped at 3, the picture is 300x100, and the
				// leftover 16 px split over 2 gaps gives 8.
				if (iOldFrmW_Px > iMinW_Px)
				{
					iX_Px = Convert.ToInt32((double)viBrdL_Px + dCenter * (double)(iOldFrmW_Px - iMinW_Px) / 2.0);
					iW_Px = Convert.ToInt32((double)iOldFrmW_Px - dCenter * (double)(iOldFrmW_Px - iMinW_Px));
					double dRatio = Math.Min((double)(iW_Px - (iWSum + iGap_Px * iOSGap2px)) / (double)iHSum, 3.0);
					iWTot = Convert.ToInt32((double)iHSum * dRatio);
					iHTot = iHSum;
					// dStack is below 1 only when vhPosBox is outside 0 to 4. That gives a
					// zero-height picture.
					if (dStack < 1.0)
					{
						iHTot = Convert.ToInt32((double)iHSum * dStack);
					}
					iGap_Px = gV.DivRound(iW_Px - (iWTot + iWSum), iGap_Px);
				}
				else
				{
					// When the frame is narrower than the minimum, the picture keeps a
					// width-to-height ratio of at least 2/3. The strip is then centred and may
					// overflow the frame.
					double dRatio = Math.Max((double)(iOldFrmW_Px - (iWSum + iGap_Px * iOSGap2px)) / (double)iHSum, 0.6666666666666666);
					iWTot = Convert.ToInt32((double)iHSum * dRatio);
					iHTot = iHSum;
					if (dStack < 1.0)
					{
						iHTot = Convert.ToInt32((double)iHSum * dStack);
					}
					iMinW_Px = iWTot + iWSum + iGap_Px * iOSGap2px;
					iX_Px = viBrdL_Px + gV.DivRound(iOldFrmW_Px - iMinW_Px, 2);
					iW_Px = iMinW_Px;
					iGap_Px = iOSGap2px;
				}
				iY_Px = viBrdT_Px;
				if (vhPosControl == 1)
				{
					iY_Px = viBrdT_Px + iOldFrmH_Px - iHSum;
				}
				vpicBox.Width = iWTot;
				vpicBox.Height = iHTot;
				// In row mode, elements are placed left to right in hOrder order, each one
				// advancing by its width plus the computed gap.
				if (dStack < 2.0)
				{
					for (short i = 1; i <= 3; i = (short)(i + 1))
					{
						switch (hOrder[i])
						{
						case 0:
							gF.SetBoundsLocation(vpicBox, iX_Px, iY_Px);
							iX_Px += vpicBox.Width + iGap_Px;
							break;
						case 1:
							gF.SetBoundsLocation(vpnlControls, iX_Px, iY_Px);
							iX_Px += vpnlControls.Width + iGap_Px;
							break;
						case 2:
							gF.SetBoundsLocation(vpnlInfo, iX_Px, iY_Px);
							iX_Px += vpnlInfo.Width + iGap_Px;
							break;
						}
					}
				}
				else
				{
					if (vhPosBox == 0 || vhPosBox == 1)
					{
						gF.SetBoundsLocation(vpicBox, iX_Px, iY_Px);
						iX_Px += vpicBox.Width + iGap_Px;
					}
					else
					{
						// For picture-last layouts, the picture is placed after the stacked panel
						// block instead of before it.
						gF.SetBoundsLocation(vpicBox, iX_Px + iWSum + iGap_Px, iY_Px);
					}
					// These two combinations put info on top with the controls bottom-aligned. All
					// others put the controls on top and bottom-align the info panel.
					if (vhPosBox == 1 && vhPosStat == 1 || vhPosBox == 4 && vhPosStat == 0)
					{
						gF.SetBoundsLocation(vpnlInfo, iX_Px, iY_Px);
						gF.SetBoundsLocation(vpnlControls, iX_Px, iY_Px + iHSum - vpnlControls.Height);
					}
					else
					{
						gF.SetBoundsLocation(vpnlControls, iX_Px, iY_Px);
						gF.SetBoundsLocation(vpnlInfo, iX_Px, iY_Px + iHSum - vpnlInfo.Height);
					}
				}

				// The returned area spans the full inner width and excludes the strip plus
				// viInnerGap_Px. It sits below the strip when the strip is at the top.
				iX_Px = viBrdL_Px;
				iW_Px = iOldFrmW_Px;
				iY_Px = viBrdT_Px;
				if (vhPosControl == 0)
				{
					iY_Px = viBrdT_Px + iHSum + viInnerGap_Px;
				}
				iH_Px = iOldFrmH_Px - iHSum - viInnerGap_Px;
			}
			else
			{
				// The column branch mirrors the strip branch with width and height swapped. The
				// caps differ: the picture's height-to-width ratio is at most 1.5 and at least
				// 1/3.
				iWSum = Convert.ToInt32((double)(Math.Max(vpnlControls.Width, vpnlInfo.Width)) * Math.Max(dStack, 1.0));
				if (dStack > 1.0 && iOldFrmW_Px - iWSum - viInnerGap_Px < viMinPicSpaceX_Px)
				{
					dStack = 1.0;
					iWSum = Math.Max(vpnlControls.Width, vpnlInfo.Width);
				}
				if (iOldFrmW_Px - iWSum - viInnerGap_Px < viMinPicSpaceX_Px)
				{
					return default(Rectangle);
				}

				int iMinH_Px = 0;
				if (dStack < 2.0)
				{
					iHSum = vpnlControls.Height + vpnlInfo.Height;
					iMinH_Px = 2 * vpnlControls.Height + vpnlInfo.Height + 2 * iOSGap2px;
					iGap_Px = 2;
				}
				else
				{
					iWSum = Math.Max(iWSum, vpnlControls.Width + vpnlInfo.Width + iOSGap2px);
					iHSum = Math.Max(vpnlControls.Height, vpnlInfo.Height);
					iMinH_Px = iHSum + vpnlControls.Height + iOSGap2px;
					iGap_Px = 1;
				}

				if (iOldFrmH_Px > iMinH_Px)
				{
					iY_Px = Convert.ToInt32((double)viBrdT_Px + dCenter * (double)(iOldFrmH_Px - iMinH_Px) / 2.0);
					iH_Px = Convert.ToInt32((double)iOldFrmH_Px - dCenter * (double)(iOldFrmH_Px - iMinH_Px));
					double dRatio = Math.Min((double)(iH_Px - (iHSum + iGap_Px * iOSGap2px)) / (double)iWSum, 1.5);
					iHTot = Convert.ToInt32((double)iWSum * dRatio);
					iWTot = iWSum;
					if (dStack < 1.0)
					{
						iWTot = Convert.ToInt32((double)iWSum * dStack);
					}
					iGap_Px = gV.DivRound(iH_Px - (iHTot + iHSum), iGap_Px);
				}
				else
				{
					double dRatio = Math.Max((double)(iOldFrmH_Px - (iHSum + iGap_Px * iOSGap2px)) / (double)iWSum, 0.3333333333333333);
					iHTot = Convert.ToInt32((double)iWSum * dRatio);
					iWTot = iWSum;
					if (dStack < 1.0)
					{
						iWTot = Convert.ToInt32((double)iWSum * dStack);
					}
					iMinH_Px = iHTot + iHSum + iGap_Px * iOSGap2px;
					iY_Px = viBrdT_Px + gV.DivRound(iOldFrmH_Px - iMinH_Px, 2);
					iH_Px = iMinH_Px;
					iGap_Px = iOSGap2px;
				}
				iX_Px = viBrdL_Px;
				if (vhPosControl == 3)
				{
					iX_Px = viBrdL_Px + iOldFrmW_Px - iWSum;
				}
				vpicBox.Width = iWTot;
				vpicBox.Height = iHTot;
				if (dStack < 2.0)
				{
					for (short i = 1; i <= 3; i = (short)(i + 1))
					{
						switch (hOrder[i])
						{
						case 0:
							// Each element in the column is centred horizontally within the column
							// width iWSum.
							gF.SetBoundsLocation(vpicBox, iX_Px + gV.HalfFloor(iWSum - vpicBox.Width), iY_Px);
							iY_Px += vpicBox.Height + iGap_Px;
							break;
						case 1:
							gF.SetBoundsLocation(vpnlControls, iX_Px + gV.HalfFloor(iWSum - vpnlControls.Width), iY_Px);
							iY_Px += vpnlControls.Height + iGap_Px;
							break;
						case 2:
							gF.SetBoundsLocation(vpnlInfo, iX_Px + gV.HalfFloor(iWSum - vpnlInfo.Width), iY_Px);
							iY_Px += vpnlInfo.Height + iGap_Px;
							break;
						}
					}
				}
				else
				{
					if (vhPosBox == 0 || vhPosBox == 1)
					{
						gF.SetBoundsLocation(vpicBox, iX_Px + gV.HalfFloor(iWSum - iWTot), iY_Px);
						iY_Px += vpicBox.Height + iGap_Px;
					}
					else
					{
						gF.SetBoundsLocation(vpicBox, iX_Px + gV.HalfFloor(iWSum - iWTot), iY_Px + iHSum + iGap_Px);
					}
					if (vhPosBox == 1 && vhPosStat == 1 || vhPosBox == 4 && vhPosStat == 0)
					{
						gF.SetBoundsLocation(vpnlInfo, iX_Px, iY_Px);
						gF.SetBoundsLocation(vpnlControls, iX_Px + iWSum - vpnlControls.Width, iY_Px);
					}
					else
					{
						gF.SetBoundsLocation(vpnlControls, iX_Px, iY_Px);
						gF.SetBoundsLocation(vpnlInfo, iX_Px + iWSum - vpnlInfo.Width, iY_Px);
					}
				}

				iY_Px = viBrdT_Px;
				iH_Px = iOldFrmH_Px;
				iX_Px = viBrdL_Px;
				// For code 3 the column sits at the right edge and the returned area starts at the
				// left border.
				if (vhPosControl == 2)
				{
					iX_Px = viBrdL_Px + iWSum + viInnerGap_Px;
				}
				iW_Px = iOldFrmW_Px - iWSum - viInnerGap_Px;
			}
			// Bit 0 of mhStyleBox controls the border. Values 0 to 3 choose the back colour, and
			// other values leave it unchanged.
			vpicBox.BorderStyle = ((TrainOpt.mhStyleBox & 1) != 0) ? BorderStyle.FixedSingle : BorderStyle.None;
			switch (TrainOpt.mhStyleBox)
			{
			case 0:
			case 1:
				vpicBox.BackColor = vSession.mColors.Col(cColors.nType.PicBorder);
				break;
			case 2:
			case 3:
				vpicBox.BackColor = vSession.mColors.Col(cColors.nType.SystemControl);
				break;
			}
		}
		catch
		{
		}
		// Because any exception is swallowed, the rectangle is built from whatever the four locals
		// hold at that point.
		return new Rectangle(iX_Px, iY_Px, iW_Px, iH_Px);
	}
	}
}
