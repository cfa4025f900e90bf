/*
 * Carries the layout settings for one card part: the part kind meCT, horizontal and vertical
 * alignment, pixel insets and a paragraph factor. Inset methods set fixed margins through cOS.Pix
 * or derive them from a size. Most alignment methods choose alignment from training options
 * according to meCT, which the constructor sets. Each alignment method also stores a paragraph
 * factor, which is passed in or fixed for the memo-small and smart-mobile title variants.
 */
using System.Drawing;
using Vok.Core.VEntry.Sty;
using Vok.Core.Training;
namespace Vok.Core.VP
{
	public class cVPLayoutArgs
	{
		//easy
		internal gM.nCT meCT;
		//alignment
		internal cVP.nXAlign meAlX;
		internal cVP.nYAlign meAlY;
		//insets
		internal int miInsetX_Px;
		internal int miInsetY_Px;
		internal float mfParaFact;
		//constructors
		internal cVPLayoutArgs(gM.nCT veCT) {meCT = veCT;}
		internal void SetInsetPrint() { miInsetX_Px = cOS.Pix(0); miInsetY_Px = cOS.Pix(0); }
		internal void SetInsetCrossword() { miInsetX_Px = cOS.Pix(3); miInsetY_Px = cOS.Pix(3); }
		internal void SetInsetEdit() { miInsetX_Px = cOS.Pix(14); miInsetY_Px = cOS.Pix(14); }
		internal void SetInsetMemo() { miInsetX_Px = cOS.Pix(14); miInsetY_Px = cOS.Pix(14); }
		internal void SetInsetEntryViewer() { miInsetX_Px = cOS.Pix(14); miInsetY_Px = cOS.Pix(14); }
		internal void SetInsetMemoSmall() { miInsetX_Px = cOS.Pix(2); miInsetY_Px = cOS.Pix(2); }
		public void SetInsetAccordingToPicSize(Size vsizPicClientSize)
		{
			// Each inset is a twentieth of the picture size, limited by the Pix(4) and Pix(14)
			// bounds; a width of 200 gives 10 before the limit.
			miInsetX_Px = gV.MinMaxInt(gV.DivRound(vsizPicClientSize.Width, 20), cOS.Pix(4), cOS.Pix(14));
			miInsetY_Px = gV.MinMaxInt(gV.DivRound(vsizPicClientSize.Height, 20), cOS.Pix(4), cOS.Pix(14));
		}
		internal void SetInsetSmartMobile(int viWidth_px, int viHeight_px)
		{
			// Smart mobile uses a thirtieth instead, so a 600 px width gives 20 before the same
			// bounds apply.
			miInsetX_Px = gV.MinMaxInt(gV.DivRound(viWidth_px, 30), cOS.Pix(4), cOS.Pix(14));
			miInsetY_Px = gV.MinMaxInt(gV.DivRound(viHeight_px, 30), cOS.Pix(4), cOS.Pix(14));
		}
		//alignment
		internal void SetAlignmentAbf(cTrainOpt vTrainOpt, float vfParaFact)
		{
			// QU and TR share the question setting and MC is always left and top; any other part
			// reports an unexpected case and keeps its old alignment, but the factor is still
			// stored.
			switch (meCT)
			{
				case gM.nCT.QU:
				case gM.nCT.TR:
					meAlX = cTrainOpt.AlignX(vTrainOpt.mhAlignQAbf);
					meAlY = cTrainOpt.AlignY(vTrainOpt.mhAlignQAbf);
					break;
				case gM.nCT.AN:
					meAlX = cTrainOpt.AlignX(vTrainOpt.mhAlignAAbf);
					meAlY = cTrainOpt.AlignY(vTrainOpt.mhAlignAAbf);
					break;
				case gM.nCT.MC:
					meAlX = cVP.nXAlign.Left;
					meAlY = cVP.nYAlign.Top;
					break;
                default:
                    gM.UnexpectedCase("");break;
			}
			mfParaFact = vfParaFact;
		}
		internal void SetAlignmentGap(cTrainOpt vTrainOpt, float vfParaFact)
		{
			// Same mapping as SetAlignmentAbf, taken from the gap alignment options.
			switch (meCT)
			{
				case gM.nCT.QU:
				case gM.nCT.TR:
					meAlX = cTrainOpt.AlignX(vTrainOpt.mhAlignQGap);
					meAlY = cTrainOpt.AlignY(vTrainOpt.mhAlignQGap);
					break;
				case gM.nCT.AN:
					meAlX = cTrainOpt.AlignX(vTrainOpt.mhAlignAGap);
					meAlY = cTrainOpt.AlignY(vTrainOpt.mhAlignAGap);
					break;
				case gM.nCT.MC:
					meAlX = cVP.nXAlign.Left;
					meAlY = cVP.nYAlign.Top;
					break;
                default:
                    gM.UnexpectedCase("");break;
			}
			mfParaFact = vfParaFact;
		}
		internal void SetAlignmentCon(cTrainOpt vTrainOpt, float vfParaFact)
		{
			// Only QU and AN are handled here; TR and MC report an unexpected case.
			switch (meCT)
			{
				case gM.nCT.QU:
					meAlX = cTrainOpt.AlignX(vTrainOpt.mhAlignQCon);
					meAlY = cTrainOpt.AlignY(vTrainOpt.mhAlignQCon);
					break;
				case gM.nCT.AN:
					meAlX = cTrainOpt.AlignX(vTrainOpt.mhAlignACon);
					meAlY = cTrainOpt.AlignY(vTrainOpt.mhAlignACon);
					break;
                default:
                    gM.UnexpectedCase("");break;
			}
			mfParaFact = vfParaFact;
		}
		internal void SetAlignmentEdit(float vfParaFact)
		{
			meAlX = cVP.nXAlign.Left;
			meAlY = cVP.nYAlign.Top;
			mfParaFact = vfParaFact;
		}
		internal void SetAlignmentEntryViewer(float vfParaFact)
		{
			// Both handled parts pass the fixed code 3 through cTrainOpt.AlignX and AlignY instead
			// of reading training options.
			switch (meCT)
			{
				case gM.nCT.QU:
					meAlX = cTrainOpt.AlignX(3);
					meAlY = cTrainOpt.AlignY(3);
					break;
				case gM.nCT.AN:
					meAlX = cTrainOpt.AlignX(3);
					meAlY = cTrainOpt.AlignY(3);
					break;
                default:
                    gM.UnexpectedCase("");break;
			}
			mfParaFact = vfParaFact;
		}
		internal void SetAlignmentMemoSmall()
		{
			// Centred in both directions with a fixed factor of 1.1, whatever meCT is.
			meAlX = cVP.nXAlign.Center;
			meAlY = cVP.nYAlign.Mid;
			mfParaFact = 1.1f;
		}
		internal void SetAlignmentSmartMobileTitle()
		{
			meAlX = cVP.nXAlign.Left;
			meAlY = cVP.nYAlign.Mid;
			mfParaFact = 1.2f;
		}
	}
}
