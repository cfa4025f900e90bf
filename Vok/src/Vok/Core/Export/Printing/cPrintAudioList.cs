/*
 * Prints one or more audio-list files as multi-column pages of their item texts, driven by the
 * PrintDocument event sequence. BeginPrint resets the job counters, and QueryPageSettings runs
 * before each page: it loads the next list once the current one is used up and sets the
 * orientation. PrintPage then draws a header, fills the columns and adds a closing footer when a
 * list ends, and reports whether more pages follow. EndPrint disposes the loaded list. Between
 * calls the fields hold the current file index, the next item index and an entry carried over
 * because it did not fit.
 */
using Vok.Core.Export.Printing;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using System;
using System.Drawing;
using System.Drawing.Printing;
namespace Vok.Core.Export.Printing
{
	class cPrintAudioList
	{
		internal string msIAudioListPth;
		internal string msIAudioListName;
		internal cAudioList mAudioList;
		/// <summary>
		/// Count of paths in the options; it is refreshed each time a new file is loaded.
		/// </summary>
		internal int miNAudioList;
		/// <summary>
		/// One-based index of the loaded file; 0 means no file has been loaded yet in this job.
		/// </summary>
		internal int miIAudioList;
		internal int mjNextItem;
		internal int miPageOfDoc;
		internal int miPageOfFile;
		/// <summary>
		/// Incremented on every printed page; nothing in this class resets it, so it keeps counting
		/// across jobs.
		/// </summary>
		internal int miPageTotal;
		internal string msPrintLastLin;
		/// <summary>
		/// Set when an entry did not fit where it was reached; the next column or page prints
		/// msPrintLastLin before any further item.
		/// </summary>
		internal bool mbPrintLastLin;
		internal bool mbCancel;
		private cTextRendererMultiLine mTextRendererML;

		/// <summary>
		/// Returns the first path's file name without its list suffix, or an empty string when
		/// there are no paths.
		/// </summary>
		internal static string DocumentName(cPrintAudioListOpt vOpt)
		{
			if ((vOpt.msAudioListPth == null) || (vOpt.msAudioListPth.Length == 0))
			{
				return "";
			}
			return gIO.NoExtension(gIO.FileOf(vOpt.msAudioListPth[0]), gM.msSUFFIX_DT(gM.nVersion.V6));
		}

		/// <summary>
		/// The renderer is cleared so PrintPage creates it again with the DPI of this job. Setting
		/// miIAudioList to 0 makes the first QueryPageSettings load a list, which also resets
		/// mjNextItem and the per-file page count.
		/// </summary>
		internal void BeginPrint(PrintEventArgs e, cPrintAudioListOpt vOpt)
		{
			mbCancel = false;
			miIAudioList = 0;
			miPageOfDoc = 0;
			mTextRendererML = null;
		}

		internal void QueryPageSettings(QueryPageSettingsEventArgs e, cPrintAudioListOpt vOpt, cUI vUI)
		{
			if (mbCancel || !vOpt.mbInitialized)
			{
				mbCancel = true;
				e.Cancel = true;
				return;
			}
			// A new file is needed on the first page, or when every item has been consumed and no
			// carried entry remains.
			if (((miIAudioList == 0) || ((mjNextItem >= mAudioList.ItemCount) && !mbPrintLastLin)))
			{
				if (miIAudioList > 0)
				{
					// The finished list is disposed before the next one replaces it.
					mAudioList.Dispose();
				}
				miNAudioList = vOpt.msAudioListPth.Length;
				miIAudioList++;
				miPageOfFile = 0;
				mjNextItem = 0;
				// With 2 paths, finishing the second list moves the index to 3, which is past the
				// end, so the job stops.
				if (miIAudioList > miNAudioList)
				{
					e.Cancel = true;
					return;
				}
				msIAudioListPth = vOpt.msAudioListPth[miIAudioList - 1];
				// A missing file shows a message and cancels the whole job, not just that file.
				if (!gIO.FileExists(msIAudioListPth))
				{
					vUI.MsgBoxWithProgramTitle(gV.Tx(vUI.Res(6887, "Fehler{{error}}: Datei ~1 nicht gefunden!"), msIAudioListPth), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
					e.Cancel = true;
					return;
				}
				mAudioList = new cAudioList();
				mAudioList.Load(gM.nVersion.V6, msIAudioListPth, vUI, false);
				msIAudioListName = gIO.NoExtension(gIO.FileOf(msIAudioListPth), gM.msSUFFIX_DT(gM.nVersion.V6));
				msPrintLastLin = "";
				mbPrintLastLin = false;
			}
			e.PageSettings.Landscape = vOpt.mbLandscape;

		}

		/// <summary>
		/// Always returns 0.
		/// </summary>
		internal int PrintPage(PrintPageEventArgs e, cPrintAudioListOpt vOpt, cPrinter vPrinter, bool vbForPreview, cProgressUI vProgress, cUI vUI)
		{
			if (mbCancel)
			{
				e.Cancel = true;
				return 0;
			}

			// PageBounds are in hundredths of an inch, so multiplying by DPI/100 gives device
			// pixels. For example, at 600 dpi the factor is 6, and a width of 850 becomes 5100 px.
			float uDPIX = e.Graphics.DpiX / (float) System.Convert.ToDouble(100);
			float uDPIY = e.Graphics.DpiY / (float)System.Convert.ToDouble(100);

			float fPgWdt_cin = e.PageBounds.Width;
			float fPgHgt_cin = e.PageBounds.Height;
			RectangleF rPrintable = cPrinter.PrintableArea(e.PageSettings);
			float mgWdt_cin = rPrintable.Width;
			float mgHgt_cin = rPrintable.Height;
			// In landscape the printable width and height are exchanged before they are passed on
			// as margins.
			if (e.PageSettings.Landscape)
			{
				var sw = mgWdt_cin;
				mgWdt_cin = mgHgt_cin;
				mgHgt_cin = sw;
			}
			int fPgWdt_px = System.Convert.ToInt32(fPgWdt_cin * uDPIX);
			int fPgHgt_px = System.Convert.ToInt32(fPgHgt_cin * uDPIY);
			int mulSubX_px = vPrinter.XSub_px(Rounding: true, bRightMps: false, iPgWdt_cin: System.Convert.ToInt32(fPgWdt_cin), mgWdt_cin: mgWdt_cin, uDPIX: uDPIX);
			int mulSubY_px = vPrinter.YSub_px(Rounding: true, bBottomMps: false, iPgHgt_cin: System.Convert.ToInt32(fPgHgt_cin), mgHgt_cin: mgHgt_cin, uDPIY: uDPIY);
			// Margins are 2.25 cm on the left, 1.25 cm on the right and 1.5 cm at top and bottom,
			// each reduced by the printer's offset and one pixel.
			int iPgOriginX = System.Convert.ToInt32(cOS.CinOfCm(2.25F) * uDPIX) - cOS.Pix(1) - mulSubX_px;
			int iPgMaxX = fPgWdt_px - System.Convert.ToInt32(cOS.CinOfCm(1.25F) * uDPIX) - cOS.Pix(1) - mulSubX_px;
			int iPgOriginY = System.Convert.ToInt32(cOS.CinOfCm(1.5F) * uDPIY) - cOS.Pix(1) - mulSubY_px;
			int iPgMaxY = fPgHgt_px - System.Convert.ToInt32(cOS.CinOfCm(1.5F) * uDPIY) - cOS.Pix(1) - mulSubY_px;
			int iColSepX = System.Convert.ToInt32(cOS.CinOfCm(0.8F) * uDPIX);
			// The usable width, less the gaps between columns, is shared equally. With 3 columns,
			// 4000 px and a 190 px gap: (4000 − 380) / 3 ≈ 1207 px.
			int iColWdt = gV.DivRound(iPgMaxX - iPgOriginX - (vOpt.miNColumns - 1) * iColSepX, vOpt.miNColumns);
			int mulDotX = System.Convert.ToInt32(cOS.CinOfCm(0.35F) * uDPIX);
			int mulLineY = System.Convert.ToInt32(cOS.CinOfCm(0.2F) * uDPIY);

			// Fonts and pens are created for each page and disposed at the end of PrintPage.
			Font printFontTitBld = gV.NewSecureFont("Arial", vOpt.mfFontSizeTitle, FontStyle.Bold);
			Font printFontTxtReg = gV.NewSecureFont("Arial", vOpt.mfFontSizeTitle, FontStyle.Regular);
			Font printFontVok = gV.NewSecureFont("Times New Roman", vOpt.mfFontSizeText, FontStyle.Regular);
			Font printFontFtr = gV.NewSecureFont("Arial", Math.Min(10F, vOpt.mfFontSizeText), FontStyle.Italic);
			Pen printPenSmpLin = new Pen(cColors.PrintColorBlack(), 0.5F);
			Pen printPenPageLin = new Pen(cColors.PrintColorBlack(), 1.5F);

			if (mTextRendererML == null)
			{
				mTextRendererML = new cTextRendererMultiLine(uDPIX, uDPIY);
			}

			// When nothing is left to print, no drawing happens and only HasMorePages is updated.
			if (mbPrintLastLin || (mjNextItem < mAudioList.ItemCount))
			{
				//Seitennummern
				miPageOfFile++;
				miPageOfDoc++;
				miPageTotal++;

				int iCursorX = iPgOriginX;
				int iCursorY = iPgOriginY;
				// The page number is right-aligned at the right margin. The list name and the part
				// number, which is the page count within this file, are drawn at the left.
				string mysST = gV.Tx(vUI.Res(6888, "Seite: ~1"), gV.CultStr(miPageOfDoc, true));
				mTextRendererML.WidthMax = fPgWdt_px;
				mTextRendererML.FirstLineOffset = 0;
				mTextRendererML.Font = printFontTitBld;
				mTextRendererML.Text = mysST;
				mTextRendererML.DrawText(e.Graphics, iPgMaxX - mTextRendererML.RealWidthSingleLine(), iCursorY, cColors.PrintColorBlack(), cTextRendererMultiLine.nAlignX.Left, false);
				mysST = msIAudioListName + "  ";
				mTextRendererML.Text = mysST;
				mTextRendererML.DrawText(e.Graphics, iCursorX, iCursorY, cColors.PrintColorBlack(), cTextRendererMultiLine.nAlignX.Left, false);
				iCursorX += mTextRendererML.RealXNextText();
				mTextRendererML.Font = printFontTxtReg;
				mTextRendererML.Text = gV.Tx(vUI.Res(6889, "(Teil ~1)"), gV.CultStr(miPageOfFile, true));
				mTextRendererML.DrawText(e.Graphics, iCursorX, iCursorY, cColors.PrintColorBlack(), cTextRendererMultiLine.nAlignX.Left, false);
				iCursorX = iPgOriginX;
				iCursorY += mTextRendererML.RealYMaxExtent();
				int iLinX1 = iPgOriginX;
				int iLinY1 = iCursorY + gV.HalfFloor(System.Convert.ToInt32(mTextRendererML.FontHeight * 0.7F));
				//linie
				if (miPageOfFile == 1)
				{
					e.Graphics.DrawLine(printPenPageLin, iLinX1 / uDPIX, iLinY1 / uDPIY, iPgMaxX / uDPIX, iLinY1 / uDPIY);
				}
				else
				{
					e.Graphics.DrawLine(printPenSmpLin, iLinX1 / uDPIX, iLinY1 / uDPIY, iPgMaxX / uDPIX, iLinY1 / uDPIY);
				}
				int iMinCursorY = iCursorY + System.Convert.ToInt32(mTextRendererML.FontHeight * 0.7F);
				iLinX1 = iCursorX;
				iLinY1 = iCursorY;
				// Columns are filled left to right. Once the list is exhausted, the loops for any
				// remaining columns exit at once.
				for (int iCol = 1, _to255 = vOpt.miNColumns; iCol <= _to255; iCol++)
				{
					int iColOriginX = iPgOriginX + (iCol - 1) * (iColWdt + iColSepX);
					int iColMaxX = iColOriginX + iColWdt;
					iCursorX = iColOriginX;
					iCursorY = iMinCursorY;
					// Counts only non-empty entries in this column. Empty texts are consumed but
					// take no space and get no mark.
					int irowWithArt = 0;
					while (mbPrintLastLin || (mjNextItem < mAudioList.ItemCount))
					{
						//text
						string mysEntr = null;
						if (mbPrintLastLin)
						{
							mysEntr = msPrintLastLin;
							mbPrintLastLin = false;
							msPrintLastLin = "";
						}
						else
						{
							mysEntr = mAudioList.mItems[mjNextItem].msText;
							mjNextItem++;
						}
						string mysTextEn = mysEntr;

						if (!string.IsNullOrEmpty(mysTextEn))
						{
							irowWithArt++;
							// The width leaves room for a mark, and the negative first-line offset
							// pulls the first line back by that amount.
							mTextRendererML.WidthMax = iColMaxX - iCursorX - mulDotX;
							mTextRendererML.FirstLineOffset = -mulDotX;
							mTextRendererML.Font = printFontVok;
							mTextRendererML.Text = mysTextEn;
							// An entry that would run past the bottom is kept for the next page
							// instead of being split. At the top of a column it is printed
							// anyway, even if it runs past the bottom.
							if ((iCursorY > iMinCursorY) && (iCursorY + mTextRendererML.RealYMaxExtent() > iPgMaxY))
							{
								// The break ends only this column. The next column's loop takes
								// the carried entry first, so the entry moves to a new page only
								// when it failed in the last column.
								msPrintLastLin = mysEntr;
								mbPrintLastLin = true;
								break;
							}
							int iDotX = iCursorX;
							int iDotY = iCursorY;
							mTextRendererML.DrawText(e.Graphics, iCursorX + mulDotX, iCursorY, cColors.PrintColorBlack(), cTextRendererMultiLine.nAlignX.Left, false);
							iCursorY += mTextRendererML.RealYMaxExtent();
							iCursorY += System.Convert.ToInt32(mTextRendererML.FontHeight * vOpt.mfParAddText);
							// A mark goes on non-empty entries 1, 6, 11 and so on, with the large
							// dot on entries 1, 21, 41 and so on. It is right-aligned just left of
							// where the entry starts.
							if (vOpt.mbDrawMarks && ((irowWithArt - 1) % 5 == 0))
							{
                                //Markierungspunkt
                                mTextRendererML.WidthMax = fPgWdt_px;
								mTextRendererML.FirstLineOffset = 0;
                                if ((irowWithArt - 1) % 20 == 0)
                                {
                                    mTextRendererML.Text = "●   ";
                                }
                                else
                                {
                                    mTextRendererML.Text = "•   ";
                                }
                                mTextRendererML.DrawText(e.Graphics, iDotX - mTextRendererML.RealWidthSingleLine(), iDotY, cColors.PrintColorBlack(), cTextRendererMultiLine.nAlignX.Left, false);
							}
                            //position linie
							iLinX1 = iCursorX;
							iLinY1 = iCursorY;
						}
					}
				}
				// The list ended on this page. A rule runs from the last entry to the right
				// margin, and a footer below it names a .wav file derived from the list name.
				if (!(mbPrintLastLin || (mjNextItem < mAudioList.ItemCount)))
				{
                    //Linie
                    e.Graphics.DrawLine(printPenPageLin, iLinX1 / uDPIX, iLinY1 / uDPIY, iPgMaxX / uDPIX, iLinY1 / uDPIY);
					mTextRendererML.FirstLineOffset = 0;
					mTextRendererML.WidthMax = iPgMaxX - iLinX1;
					mTextRendererML.Font = printFontFtr;
					mTextRendererML.Text = gV.Tx(vUI.Res(6890, "Aufnahme bitte unter '~1' speichern."), gIO.WithExtension(msIAudioListName, ".wav"));
					mTextRendererML.DrawText(e.Graphics, iLinX1, iLinY1 + mulLineY, cColors.PrintColorBlack(), cTextRendererMultiLine.nAlignX.Left, false);
				}

			}
            printFontTitBld.Dispose();
            printFontTxtReg.Dispose();
            printFontVok.Dispose();
            printFontFtr.Dispose();
            printPenSmpLin.Dispose();
            printPenPageLin.Dispose();
            // More pages follow while items or a carried entry remain, or while paths remain to be
            // loaded.
            e.HasMorePages = mbPrintLastLin || (mjNextItem < mAudioList.ItemCount) || (miIAudioList < miNAudioList);
            if (vbForPreview)
			{
				// A preview always stops after one page.
				e.HasMorePages = false;
			}
			return 0;
		}

		/// <summary>
		/// Disposes the list and clears it, and cancels the job when the options were never
		/// initialized.
		/// </summary>
		internal void EndPrint(PrintEventArgs e, cPrintAudioListOpt vOpt)
		{
			if (mAudioList != null)
			{
                mAudioList.Dispose();
                mAudioList = null;
            }
			if (!vOpt.mbInitialized)
			{
				e.Cancel = true;
				mbCancel = true;
				return;
			}

		}
	}
}
