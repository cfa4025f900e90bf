/*
 * Handles the printer step of the wizard: OK saves the session's printer settings to the user's
 * personal location, and the test-page handlers print a one-page sheet. The sheet draws a
 * rectangle along the printable area's edges and centred explanation lines below it, so the user
 * can measure the non-printable margin.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using Vok.Core.Export.Printing;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.Core.Export.Printing
{


public class uPrinter
{
		// framework
		cSession mSession;
		cUI mUI;


	public uPrinter (cSession vSession)
	{
		mSession = vSession;
		mUI = mSession.mUI;
	}


	public void New2 ()
	{
		// each start of wizard
	}


	public void PrepareShow (cShowArgs vArgs)
	{
	}



	public void OK ()
	{
		// save settings
		mSession.mPrinter.Save (gM.mInstallInfo, cFile.nLocation.Personal, mSession.mUser);
	}

	// event
	public void CmdPrintDlg ()
	{
		gM.OS.ShowPrintDialog(new PrinterSettings());
	}



	public void PdocTest_QueryPageSettings (QueryPageSettingsEventArgs e)
	{
		// Forces portrait for the test page.
		e.PageSettings.Landscape = false;
	}

	// event




	public void PdocTest_PrintPage (PrintPageEventArgs e)
	{
		try {
			// Graphics units for printing are hundredths of an inch, so these are device dots per
			// unit; at 600 dpi each factor is 6.
			float fDotPerPixel_X = e.Graphics.DpiX / 100;
			float fDotPerPixel_Y = e.Graphics.DpiY / 100;
			RectangleF rPrintable = cPrinter.PrintableArea(e.PageSettings);
			float fW = rPrintable.Width;
			float fH = rPrintable.Height;
			// In landscape the printable area's width and height are swapped before drawing.
			if (e.PageSettings.Landscape) {
				float xlx = fW;
				fW = fH;
				fH = xlx;
			}

			int iPaint_W = Convert.ToInt32 (fW * fDotPerPixel_X);
			int iPaint_H = Convert.ToInt32 (fH * fDotPerPixel_Y);

			// black rectangle along the edges of the printable area
			float fborder = 0f;
			float fborderY = 0f;
			System.Drawing.Pen xBorder = null;
			if (fDotPerPixel_X > 0 && fDotPerPixel_Y > 0) {
				// Dividing by the factor keeps the inset at 3 device dots and the pen at 6; at 600
				// dpi that is 0.5 and 1 unit. A zero DPI falls back to plain units.
				fborder = 3.0f / fDotPerPixel_X;
				fborderY = 3.0f / fDotPerPixel_Y;
				xBorder = new System.Drawing.Pen(Vok.Core.UI.cColors.PrintColorBlack(), 6.0f / fDotPerPixel_X);
			} else {
				fborder = 3.0f;
				fborderY = 3.0f;
				xBorder = new System.Drawing.Pen(Vok.Core.UI.cColors.PrintColorBlack(), 6.0f);
			}
			e.Graphics.DrawRectangle(xBorder, fborder, fborderY, fW - 2 * fborder, fH - 2 * fborderY);
			xBorder.Dispose();

			// explanation text, centred line by line
			string[] l_html_repro_bwlines = mUI.Res(3019, "Der nicht bedruckbare Bereich ist #der Abstand zwischen dem Rand des Papiers #und den Kanten des schwarzen Rechtecks.").Split(new char[]{'#'});
			// Text starts a tenth of the way down the computed paint height; each '#'-separated
			// piece is one line, stacked by the rendered line height.
			int iLineHeight = Convert.ToInt32 (iPaint_H * 0.1);
			cTextRenderer LblCaption = new cTextRenderer (gV.NewSecureFont("Arial", (float) 12, FontStyle.Regular, GraphicsUnit.Point, (short) 0), e.Graphics.DpiX / 100, e.Graphics.DpiY / 100);
			foreach (string xlx in l_html_repro_bwlines) {
				LblCaption.Text = xlx;
				// Centres the line by halving the spare width and rounding down.
				int iX = gV.HalfFloor (iPaint_W - LblCaption.Width());
				LblCaption.DrawText (e.Graphics, iX, iLineHeight, cColors.PrintColorBlack());
				iLineHeight = iLineHeight + LblCaption.Height();
			}
		} catch (Exception xerr) {
			gM.ErrorMsg (mSession, gM.nErrorLevel.High, xerr, "", mUI.Res(3020, "Fehler{{error}} beim Drucken der Testseite"));
		}
		// Set after the try block, so the test always ends after one page, even when drawing
		// failed and the error was reported.
		e.HasMorePages = false;
	}


	public class cShowArgs
	{
		internal cShowArgs ()
		{
		}
	}

}
}
