using System.Drawing;
using System.Drawing.Printing;

namespace Vok.Core.Export.Printing {

	/// <summary>
	/// Sizes of the page being printed, in device pixels. The Graphics of a print page counts in
	/// hundredths of an inch, so DpiFacX and DpiFacY (dpi / 100) turn those units into pixels:
	/// 600 dpi gives a factor of 6, and an 850-wide page becomes 5100 px.
	/// </summary>
	public class cPrintDocPageInfo {

		internal int miPageWidth_px;
		internal int miPageHeight_px;
		internal int miPrintableWidth_px;
		internal int miPrintableHeight_px;
		internal int miHardMarginL_px;
		internal int miHardMarginT_px;
		private float mfDpiFacX;
		private float mfDpiFacY;

		internal cPrintDocPageInfo(PrintPageEventArgs e) {
			mfDpiFacX = e.Graphics.DpiX / 100f;
			mfDpiFacY = e.Graphics.DpiY / 100f;
			miPageWidth_px = System.Convert.ToInt32(e.PageBounds.Width * mfDpiFacX);
			miPageHeight_px = System.Convert.ToInt32(e.PageBounds.Height * mfDpiFacY);
			RectangleF rPrintable = cPrinter.PrintableArea(e.PageSettings);
			float fPrintableWidth_cin = rPrintable.Width;
			float fPrintableHeight_cin = rPrintable.Height;
			// PrintableArea is not rotated for landscape, so width and height are swapped to match
			// PageBounds.
			if (e.PageSettings.Landscape) {
				float f = fPrintableWidth_cin;
				fPrintableWidth_cin = fPrintableHeight_cin;
				fPrintableHeight_cin = f;
			}
			miPrintableWidth_px = System.Convert.ToInt32(fPrintableWidth_cin * mfDpiFacX);
			miPrintableHeight_px = System.Convert.ToInt32(fPrintableHeight_cin * mfDpiFacY);
			miHardMarginL_px = System.Convert.ToInt32(e.PageSettings.HardMarginX * mfDpiFacX);
			miHardMarginT_px = System.Convert.ToInt32(e.PageSettings.HardMarginY * mfDpiFacY);
		}

		internal float DpiFacX { get { return mfDpiFacX; } }

		internal float DpiFacY { get { return mfDpiFacY; } }

		internal int PixOfCmX(double vdCm) {
			return System.Convert.ToInt32(cOS.CinOfCm((float)vdCm) * mfDpiFacX);
		}

		internal int PixOfCmY(double vdCm) {
			return System.Convert.ToInt32(cOS.CinOfCm((float)vdCm) * mfDpiFacY);
		}

		internal float CmOfPixX(int viPix) {
			return cOS.CmOfCin(viPix / mfDpiFacX);
		}

		internal float CmOfPixY(int viPix) {
			return cOS.CmOfCin(viPix / mfDpiFacY);
		}

		/// <summary>Draws between two points given in device pixels.</summary>
		internal void DrawLine(Graphics g, Pen vPen, int viX0_px, int viY0_px, int viX1_px, int viY1_px) {
			g.DrawLine(vPen, viX0_px / mfDpiFacX, viY0_px / mfDpiFacY, viX1_px / mfDpiFacX, viY1_px / mfDpiFacY);
		}

		internal void DrawRectangle(Graphics g, Pen vPen, int viLeft_px, int viTop_px, int viWidth_px, int viHeight_px) {
			g.DrawRectangle(vPen, viLeft_px / mfDpiFacX, viTop_px / mfDpiFacY, viWidth_px / mfDpiFacX, viHeight_px / mfDpiFacY);
		}
	}
}
