// Header
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
namespace Vok.Core.Export.Printing
{
	/// <summary>
	/// Prints vocabulary entries as a grid of cards on each page, with optional per-card header and
	/// footer text and cut lines. The caller runs Initialize first, then BeginPrint,
	/// QueryPageSettings and PrintPage for each side and page; the swallow and header-number fields
	/// carry results back from PrintPage.
	/// </summary>
	public class cPrintCard
	{
		/// <summary>
		/// Counts cards whose paint reported mVP.miPrintError == 2 since the last BeginPrint.
		/// </summary>
		private int miNSwallowed = 0;
		/// <summary>
		/// Star-delimited list of page labels with such cards, e.g. "*" becomes "*3a*" after page 3
		/// front and "*3a*4b*" after page 4 reverse; each label appears once.
		/// </summary>
		private string msSwallowPage = "*";
		
		/// <summary>
		/// Highest 1-based card number passed to header calculation so far; BeginPrint does not
		/// reset it, so it keeps the maximum over every PrintPage call on this instance.
		/// </summary>
		private int miHeaderNumAddMax = 0;
		
		/// <summary>
		/// Must run before PrintPage, which relies on mStys and mVP being set here; the VP is set
		/// up with the print-card picture style.
		/// </summary>
		internal void Initialize(cSession vSession, Vok.Core.VF.cVF vVF)
		{
			mStys = vVF.Stys;
			mVPLayoutArgs.SetInsetPrint();
			mVP = new Vok.Core.VP.cVP();
			mVP.Initialize(vSession, vVF, null, null, Vok.Core.VEntry.Sty.cPicStyle.nType.PrintCard);
			return;
		}		
		internal void Dispose()
		{
			// Releases the VP created in Initialize, so call this only after Initialize.
			mVP.Dispose(true);
			return;
		}
		
		// Printing
		private Vok.Core.VP.cVPLayoutArgs mVPLayoutArgs = new Vok.Core.VP.cVPLayoutArgs(gM.nCT.Irrelevant);		
		public void CancelPrint()
		{
			// PrintPage checks this flag after each painted card and returns -1 when it is set.
			mbCancel = true;
			return;
		}
		private Vok.Core.VEntry.Sty.cStys mStys;		
		private int miPageCountTotal = -1;
		internal int iNSwallowed
		{
			get
			{
				return miNSwallowed;
			}
		}
		internal string sSwallowPage
		{
			get
			{
				return msSwallowPage;
			}
		}
		/// <summary>
		/// Picks the singular resource text when exactly one entry is selected and the plural one
		/// otherwise; the plural text also gets the count formatted by gV.CultStr.
		/// </summary>
		internal static string DocumentName(Vok.Core.VF.cAct vAct, Vok.Core.VF.cSelection vSelection, cUI vUI)
		{
			int iN = vSelection.Count;
			if (iN == 1)
			{
				return gV.Tx(vUI.Res(5420, "~1-V+kärtchen (1 V+eintrag)"), new string[] {vAct.FileWithoutSuffix(false)});
			}
			else
			{
				return gV.Tx(vUI.Res(5421, "~1-V+kärtchen (~2 V+einträge)"), new string[] {vAct.FileWithoutSuffix(false), gV.CultStr(iN)});
			}
		}
		/// <summary>
		/// Resets the cancel flag and the swallow tracking, then builds one header document per
		/// side from the user's print preferences. Each side that has header settings gets a
		/// one-row header table and a one-row footer table, each holding up to three cells.
		/// </summary>
		public void BeginPrint(PrintEventArgs e, cPrintCardOpt vOpt)
		{
			mbCancel = false;
			miNSwallowed = 0;
			msSwallowPage = "*";
			cPrintDocOpt oDocOpt = new cPrintDocOpt();
			oDocOpt.SetPrefs();
			oDocOpt.mbLandscape = vOpt.mbLandscape;
			mDocFront = new cPrintDoc(oDocOpt);
			mDocReverse = new cPrintDoc(oDocOpt);
			
			// iSide 0 and 1 are cast to the two sides and select mDocFront or mDocReverse through
			// HeaderDoc.
			for (int iSide = 0; iSide <= 1; iSide++)
			{
				cPrintCardHeader.nSide eSide = (cPrintCardHeader.nSide) iSide;
				
				if (! vOpt.mHeaders.IsEmpty(eSide))
				{
					cPrintDoc oDoc = HeaderDoc(eSide);
					
					cPrintDocRow oHeaderRow = null;
					if (vOpt.mHeaders.HasHeader(eSide))
					{
						oHeaderRow = new cPrintDocRow(new cPrintDocTable(oDoc, cPrintDocTable.nType.Header, 1));
					}
					cPrintDocRow oFooterRow = null;
					if (vOpt.mHeaders.HasFooter(eSide))
					{
						oFooterRow = new cPrintDocRow(new cPrintDocTable(oDoc, cPrintDocTable.nType.Footer, 1));
					}
					cPrintDocCell oCell = null;
					cPrintDocStyle oStyleForEmptyText;
					
					// Cells are added to a row in the order of iPos 0 to 5. PrintPageCalcHeaders
					// reads them back as mCells[0], [1] and [2] for Left, Centre and Right, so the
					// creation order here and those indexes must stay in step.
					for (int iPos = 0; iPos <= 5; iPos++)
					{
						cPrintCardHeader.nPosition ePos = (cPrintCardHeader.nPosition) iPos;
						cPrintCardHeader oHeader = vOpt.mHeaders.Header(eSide, ePos);
						
						switch (ePos)
						{
							case cPrintCardHeader.nPosition.TopLeft:
							case cPrintCardHeader.nPosition.TopCentre:
							case cPrintCardHeader.nPosition.TopRight:
								if (! vOpt.mHeaders.HasHeader(eSide))
								{
									// With no header on this side, oHeaderRow is null, so the top
									// positions are skipped rather than given cells.
									continue;
								}
								cPrintDocStyle oStyle;
								oStyle = new cPrintDocStyle(oHeader.mfntFont);
								// Cell text starts empty and is filled for each card by
								// PrintPageCalcHeaders.
								oCell = new cPrintDocCell(oHeaderRow, "", oStyle, 1);
								break;
							case cPrintCardHeader.nPosition.BottomLeft:
							case cPrintCardHeader.nPosition.BottomCentre:
							case cPrintCardHeader.nPosition.BottomRight:
								if (! vOpt.mHeaders.HasFooter(eSide))
								{
									continue;
								}
								cPrintDocStyle oFooterStyle;
								oFooterStyle = new cPrintDocStyle(oHeader.mfntFont);
								oCell = new cPrintDocCell(oFooterRow, "", oFooterStyle, 1);
								break;
							default:
								gM.UnexpectedCase("");
								continue;
						}
						oCell.moForeColor = oHeader.moColor;
						// A header whose miMultiLine is 0 shows only its first line.
						oCell.mbOnlyFirstLine = (oHeader.miMultiLine == 0);
						switch (ePos)
						{
							case cPrintCardHeader.nPosition.TopLeft:
							case cPrintCardHeader.nPosition.BottomLeft:
								oCell.meAlignX = UI.cTextRendererMultiLine.nAlignX.Left;
								break;
							case cPrintCardHeader.nPosition.TopCentre:
							case cPrintCardHeader.nPosition.BottomCentre:
								oCell.meAlignX = UI.cTextRendererMultiLine.nAlignX.Centre;
								break;
							case cPrintCardHeader.nPosition.TopRight:
							case cPrintCardHeader.nPosition.BottomRight:
								oCell.meAlignX = UI.cTextRendererMultiLine.nAlignX.Right;
								break;
							default:
								gM.UnexpectedCase("");
								break;
						}
					}
					// Empty body row needed to trigger cPrintDoc.nTask.PreviewTask necessary for cell width calculations
					oStyleForEmptyText = new cPrintDocStyle(gV.NewSecureFont("Arial", 6f));
					oCell = new cPrintDocCell(new cPrintDocRow(new cPrintDocTable(oDoc, cPrintDocTable.nType.Body, 1)), " ", oStyleForEmptyText, 1);
				}
			}
			return;
		}
		/// <summary>
		/// Applies the landscape choice, then lets each header document adjust the settings. Both
		/// documents are still null before the first BeginPrint, which the null checks allow for.
		/// </summary>
		internal void QueryPageSettings(QueryPageSettingsEventArgs e, cPrintCardOpt vOpt)
		{
			e.PageSettings.Landscape = vOpt.mbLandscape;
			if (mDocFront != null)
			{
				mDocFront.QueryPageSettings(e);
			}
			
			if (mDocReverse != null)
			{
				mDocReverse.QueryPageSettings(e);
			}
			return;
		}
		/// <summary>
		/// Draws one side of one page and returns 0 on success or when viIPage is 0, -1 on cancel
		/// and -2 after a caught exception. vbFront selects the front or reverse options, and
		/// viIPage is 1-based.
		/// </summary>
		internal int PrintPage(cSession vSession, PrintPageEventArgs e, cPrintCardOpt vOpt, Vok.Core.VF.cVF vVF, Vok.Core.VF.cSelection vSelection, int viIPage, bool vbFront, bool vbForPreview, Vok.Core.VF.cAct vAct, Vok.Core.UI.cProgressUI vProgress = null)
		{
			Graphics g;
			cPrintDocPageInfo oPageInfo;
			Rectangle oRect = default(Rectangle);
			int iYOffset = 0;
			
			g = e.Graphics;
			oPageInfo = new cPrintDocPageInfo(e);
			
			// The preview draws from the page corner, so the printable area sits at the hard
			// margins. When printing, the full page starts at the negative hard margins, which
			// puts the drawing origin at the printable area.
			if (vbForPreview)
			{
				if (vOpt.mbOnlyPrintable)
				{
					oRect = new Rectangle(oPageInfo.miHardMarginL_px, oPageInfo.miHardMarginT_px, oPageInfo.miPrintableWidth_px, oPageInfo.miPrintableHeight_px);
					iYOffset = 0;
				}
				else
				{
					oRect = new Rectangle(0, 0, oPageInfo.miPageWidth_px, oPageInfo.miPageHeight_px);
					// With mbLeaveBlank on a full-page layout, iYOffset of -1 makes the card loop
					// fill one row fewer.
					iYOffset = vOpt.mbLeaveBlank ? -1 : 0;
				}
			}
			else
			{
				if (vOpt.mbOnlyPrintable)
				{
					oRect = new Rectangle(0, 0, oPageInfo.miPrintableWidth_px, oPageInfo.miPrintableHeight_px);
					iYOffset = 0;
				}
				else
				{
					oRect = new Rectangle(- oPageInfo.miHardMarginL_px, - oPageInfo.miHardMarginT_px, oPageInfo.miPageWidth_px, oPageInfo.miPageHeight_px);
					iYOffset = vOpt.mbLeaveBlank ? -1 : 0;
				}
			}
			
			// Size of grid
			bool vbShrink = false;
			
			float fGridX, fGridY, fTextPadX, fTextPadY;
			int w, h;
			
			// Example: Width 800 and miXDiv 2 give fGridX 400. mfXBorder 5 (a percentage) gives
			// fTextPadX 20, so each card is w = 400 - 40 = 360 px wide.
			fGridX = Convert.ToSingle(oRect.Width) / Convert.ToSingle(vOpt.miXDiv);
			fGridY = Convert.ToSingle(oRect.Height) / Convert.ToSingle(vOpt.miYDiv);
			fTextPadX = fGridX * vOpt.mfXBorder / 100f;
			fTextPadY = fGridY * vOpt.mfYBorder / 100f;
			
			w = Convert.ToInt32(fGridX - 2f * fTextPadX);
			h = Convert.ToInt32(fGridY - 2f * fTextPadY);
			
			// viDebug records the stage reached so the error message can name the section that
			// failed.
			short viDebug = 0;
			try
			{
				viDebug = 0;
				if (viIPage == 0)
				{
					// After page even/odd re-print correction
					return 0;
				}
				
				if (vbForPreview)
				{
					e.Graphics.Clear(vSession.mColors.Col(Vok.Core.UI.cColors.nType.PreviewBg));
				}
				viDebug = 1;
				
				int viLineIndex = 0;
				int viVocIndex = 0;
				if (vbFront)
				{
					viLineIndex = vOpt.miLineIndexFront;
					viVocIndex = vOpt.miVocIndexFront;
				}
				else
				{
					viLineIndex = vOpt.miLineIndexBack;
					viVocIndex = vOpt.miVocIndexBack;
				}
				
				int viIFontHeightMin = gM.mFontSizes.IndexOfSize(vVF.Stys.mSty[0].mfSize);
				
				// Expansion bounds are font-size indexes relative to the index of the first
				// style's size; the start value passed to Layout is gV.HalfRound of their sum.
				int viExpIndexMin = gM.mFontSizes.IndexOfSize(vOpt.mfExpMin) - viIFontHeightMin;
				int viExpIndexMax = gM.mFontSizes.IndexOfSize(vOpt.mfExpMax) - viIFontHeightMin;
				int viExpIndexStart = gV.HalfRound(viExpIndexMin + viExpIndexMax);
				
				cPrintCardHeader.nSide eSide = vbFront ? cPrintCardHeader.nSide.Front : cPrintCardHeader.nSide.Reverse;
				cPrintDoc oDoc = HeaderDoc(eSide);
				
				viDebug = 2;
				// When viVocIndex is 2, no card content is drawn at all; only the cut lines below
				// are drawn.
				if (viVocIndex != 2)
				{
					Pen oGridPen = new Pen(Color.DarkGray);
					// Example: miYDiv 4 with iYOffset -1 loops over rows 1 to 3.
					for (int iY = 1; iY <= vOpt.miYDiv + iYOffset; iY++)
					{
						int iTop = oRect.Top;
						int iVocIndex1 = -1;
						if (! vOpt.mbUpsideDown || vbFront)
						{
							// Zero-based index of the cell before this row's first card. Example:
							// page 2, VocsPerPage 6, miXDiv 2 and iY 2 give 6 + 2 - 1 = 7, so iX 1
							// takes selection item 8.
							iVocIndex1 = (viIPage - 1) * vOpt.VocsPerPage + (iY - 1) * vOpt.miXDiv - 1;
							iTop += Convert.ToInt32((iY - 1) * fGridY + fTextPadY);
						}
						else
						{
							// On an upside-down reverse side, rows are taken in reverse order. iY
							// - iYOffset shifts the positions down one row, so the unfilled row
							// ends up at the top.
							iVocIndex1 = (viIPage - 1) * vOpt.VocsPerPage + (vOpt.miYDiv + iYOffset - iY) * vOpt.miXDiv - 1;
							iTop += Convert.ToInt32((iY - iYOffset - 1) * fGridY + fTextPadY);
						}
						
						for (int iX = 1; iX <= vOpt.miXDiv; iX++)
						{
							viDebug = 3;
							int iLeft = oRect.Left + Convert.ToInt32((iX - 1) * fGridX + fTextPadX);
							
							int iVocIndex2 = - 1;
							if (vOpt.mbUpsideDown | vbFront)
							{
								iVocIndex2 = iVocIndex1 + iX;
							}
							else
							{
								// On a reverse side that is not upside down, columns are mirrored:
								// with miXDiv 3, iX 1 takes the third entry of the row.
								iVocIndex2 = iVocIndex1 + (vOpt.miXDiv + 1 - iX);
							}
							// Cells past the end of the selection, and entries with VocID 0, are
							// left empty.
							if (iVocIndex2 < vSelection.Count)
							{
								if (vSelection.mItems[iVocIndex2].miVocID != 0)
								{
									if (vProgress != null)
									{
										// The share of this page's cards done so far. Example:
										// miXDiv 3, VocsPerPage 9, iY 2 and iX 1 give 4 / 9 × 100
										// ≈ 44.4.
										vProgress.Value = Convert.ToDouble((iY - 1) * vOpt.miXDiv + iX) / Convert.ToDouble(vOpt.VocsPerPage) * 100d;
									}
									viDebug = 4;
									Vok.Core.VF.cVoc oVoc = vVF.VocOfID(vSelection.mItems[iVocIndex2].miVocID);
									if (oVoc != null)
									{
										int iHCard = h;
										int iTCard = iTop;
										if (gM.mAccess.PrintCard_Headers && ! vOpt.mHeaders.IsEmpty(eSide))
										{
											// Fills the header cell texts for this card, using the
											// card's 1-based number in the selection.
											PrintPageCalcHeaders(vSession, oVoc, vOpt, vVF, vAct, iVocIndex2 + 1, eSide);
											miHeaderNumAddMax = Math.Max(miHeaderNumAddMax, iVocIndex2 + 1);
											
											gV.Confirm(false);
											// The borders are set so the header document's
											// printable area is exactly this card's cell. The
											// right and bottom borders are what is left of the
											// page after the cell's far edge.
											oDoc.mfBorderL_cm = oPageInfo.CmOfPixX(oPageInfo.miHardMarginL_px + iLeft);
											oDoc.mfBorderT_cm = oPageInfo.CmOfPixY(oPageInfo.miHardMarginT_px + iTop);
											oDoc.mfBorderR_cm = oPageInfo.CmOfPixX(oPageInfo.miPageWidth_px - (oPageInfo.miHardMarginL_px + iLeft + w));
											oDoc.mfBorderB_cm = oPageInfo.CmOfPixY(oPageInfo.miPageHeight_px - (oPageInfo.miHardMarginT_px + iTop + h));
											oDoc.BeginPrint(null);
											// Printing the header document here both draws the
											// header and footer texts and measures their heights,
											// which the code below reads.
											oDoc.PrintPage(e, 1, cPrintDoc.nTask.Print, vSession.mColors, vSession.mUI, null, null, null, null, oPageInfo);
											
											int iHHeader = 0;
											int iHFooter = 0;
											int iYLine = 0;
											if (oDoc.mHeader != null && oDoc.mHeader.miHeightSum_px > 0)
											{
												iHHeader = oDoc.mHeader.miHeightSum_px + oPageInfo.PixOfCmY(vOpt.mHeaders.mfDist_cm);
												iYLine = iTop + oDoc.mHeader.miHeightSum_px + gV.HalfFloor(oPageInfo.PixOfCmY(vOpt.mHeaders.mfDist_cm));
												if (vOpt.mHeaders.mbLine)
												{
													oPageInfo.DrawLine(e.Graphics, oGridPen, iLeft, iYLine, iLeft + w, iYLine);
												}
												// Example: a 40 px header plus a 20 px distance
												// gives iHHeader 60. A 300 px card then keeps 240 px
												// for content, starting 60 px lower. The separator
												// line lies inside that distance gap.
												iHCard = iHCard - iHHeader;
												iTCard = iTCard + iHHeader;
											}
											if (oDoc.mFooter != null && oDoc.mFooter.miHeightSum_px > 0)
											{
												iHFooter = oDoc.mFooter.miHeightSum_px + oPageInfo.PixOfCmY(vOpt.mHeaders.mfDist_cm);
												iYLine = iTop + h - (oDoc.mFooter.miHeightSum_px + gV.HalfFloor(oPageInfo.PixOfCmY(vOpt.mHeaders.mfDist_cm)));
												if (vOpt.mHeaders.mbLine)
												{
													oPageInfo.DrawLine(e.Graphics, oGridPen, iLeft, iYLine, iLeft + w, iYLine);
												}
												// The footer only reduces the height, because the
												// content still starts at iTCard.
												iHCard = iHCard - iHFooter;
											}
										}
										
										int iExpMode = 0;
										// viVocIndex 0 selects entry part 1, and any other value
										// selects part 2. The same number also indexes mOutSimple,
										// as iExpMode - 1.
										if (viVocIndex == 0)
										{
											iExpMode = 1;
										}
										else
										{
											iExpMode = 2;
										}
										// The VP is reused for each card: a new entry, fresh
										// fill-ins, Compose, Layout and Paint, then Clear at the
										// end. Layout depends on the composed content, so this
										// order matters.
										mVP.VEntry = new Vok.Core.VEntry.cVEntry(iExpMode, oVoc.VEntry(iExpMode), true, true, true, true, vVF, -1, false, "");
										mVP.CreateNewFillIns();
										mVP.Compose(gM.nCT.QU, vOpt.mOutSimple[iExpMode - 1].CalcComposeMask((short) iExpMode, mVP.PicStyleEmbedded, mStys, vSession.mUI), Vok.Core.VP.cVP.nGapWizard.CreateFillIns, 0, gM.nAbfCont.Translation, false, vSession.mUI);
										mVP.Layout(vSession, gM.nCT.QU, w, iHCard, vOpt.XAlign, vOpt.YAlign, viExpIndexStart, viExpIndexMin, viExpIndexMax, ! vbShrink, vVF.Stys.GetParaFact(Vok.Core.VEntry.Sty.cStys.nParaFactType.PrintCard), false, false, oPageInfo.DpiFacX, oPageInfo.DpiFacY);
										
										Vok.Core.VP.cVPPaintArgs vArgs;
										
										// Paint
										
										vArgs = new Vok.Core.VP.cVPPaintArgs(mVP, gM.nCT.QU, true, gM.OS.WrapGraphics(g), iLeft, iTCard, mVPLayoutArgs, Vok.Core.VP.cVPPaintArgs.nOutOfCanvasAction.PrintIfClipable, w, iHCard, true, "", "", vOpt.mOutSimple[iExpMode - 1].GapContEmpty, false, false, true, 1f, Vok.Core.UI.cColors.PrintColorWhite(), null, -1, oPageInfo.DpiFacX, oPageInfo.DpiFacY, null);
										
										mVP.Paint(vSession, vArgs, mVPLayoutArgs, null, 0);
										
										if (mVP.miPrintError == 2)
										{
											// Code 2 from the painter is counted and logged with
											// the page label, e.g. "3a" for page 3 front or "3b"
											// for its reverse.
											miNSwallowed = miNSwallowed + 1;
											string sPageString = gV.DataStr(viIPage);
											sPageString = sPageString + (vbFront ? "a" : "b");
											if (! msSwallowPage.Contains("*" + sPageString + "*"))
											{
												msSwallowPage = msSwallowPage + sPageString + "*";
											}
										}
										
										// Clearing before the next cell keeps one card's content
										// out of the next.
										mVP.Clear();
										
										if (mbCancel)
										{
											return - 1;
										}
									}
								}
							}
						}
					}
					if (oGridPen != null)
					{
						oGridPen.Dispose();
					}
				}
				
				Pen oPen;
				
				oPen = new Pen(Vok.Core.UI.cColors.PrintColorBlack());
				// The pen width scales with the device's horizontal dpi, giving thinner
				// device-unit lines on higher-resolution output.
				oPen.Width = 100f / e.Graphics.DpiX;
				
				viDebug = 6;
				// Line styles 0, 1 and 2 draw full grid lines as solid, dashed or dotted. Style 4
				// draws corner marks, and any other value draws no lines.
				if (viLineIndex < 3)
				{
					switch (viLineIndex)
					{
						case 0:
							oPen.DashStyle = DashStyle.Solid;
							break;
						case 1:
							oPen.DashStyle = DashStyle.Dash;
							break;
						case 2:
							oPen.DashStyle = DashStyle.Dot;
							break;
					}
					
					if (vOpt.mbOnlyPrintable)
					{
						// The outer border is drawn only for the printable-area layout; a
						// full-page layout draws only the interior dividers.
						oPageInfo.DrawRectangle(g, oPen, oRect.Left, oRect.Top, oRect.Width - cOS.Pix(1), oRect.Height - cOS.Pix(1));
					}
					if (vOpt.miXDiv > 1)
					{
						for (int iGridX = 1; iGridX <= vOpt.miXDiv - 1; iGridX++)
						{
							int iLeft = oRect.Left + Convert.ToInt32(iGridX * fGridX);
							oPageInfo.DrawLine(g, oPen, iLeft, oRect.Top, iLeft, oRect.Bottom);
						}
					}
					if (vOpt.miYDiv > 1)
					{
						for (int iGridY = 1; iGridY <= vOpt.miYDiv - 1; iGridY++)
						{
							int iTop = oRect.Top + Convert.ToInt32(iGridY * fGridY);
							oPageInfo.DrawLine(g, oPen, oRect.Left, iTop, oRect.Right, iTop);
						}
					}
				}
				else if (viLineIndex == 4)
				{
					oPen.DashStyle = DashStyle.Solid;
					// The printable-area layout also marks the outer edges (0 to miXDiv); a
					// full-page layout marks only the interior crossings.
					int iIStart = vOpt.mbOnlyPrintable ? 0 : 1;
					int iJStart = vOpt.mbOnlyPrintable ? 0 : 1;
					int iIEnd = vOpt.mbOnlyPrintable ? vOpt.miXDiv : vOpt.miXDiv - 1;
					int iJEnd = vOpt.mbOnlyPrintable ? vOpt.miYDiv : vOpt.miYDiv - 1;
					
					// Each arm of a mark is 0.25 cm long, measured per axis.
					int iLineLen = oPageInfo.PixOfCmX(0.25);
					int iLineHgt = oPageInfo.PixOfCmY(0.25);
					
					for (int iI = iIStart; iI <= iIEnd; iI++)
					{
						int iX = 0;
						int iXCSt = 0;
						int iXCEn = 0;
						if (iI == 0)
						{
							iX = oRect.Left;
							iXCSt = iX;
							iXCEn = iX + iLineLen;
						}
						else if (iI == vOpt.miXDiv)
						{
							// On the right and bottom edges, the mark is pulled in by one pixel
							// and points inward only, so it stays inside the rectangle.
							iX = oRect.Right - cOS.Pix(1);
							iXCSt = iX - iLineLen;
							iXCEn = iX;
						}
						else
						{
							iX = oRect.Left + Convert.ToInt32(iI * fGridX);
							iXCSt = iX - iLineLen;
							iXCEn = iX + iLineLen;
						}
						
						for (int iJ = iJStart; iJ <= iJEnd; iJ++)
						{
							int iY = 0;
							int iYCS = 0;
							int iYCE = 0;
							if (iJ == 0)
							{
								iY = oRect.Top;
								iYCS = iY;
								iYCE = iY + iLineHgt;
							}
							else if (iJ == vOpt.miYDiv)
							{
								iY = oRect.Bottom - cOS.Pix(1);
								iYCS = iY - iLineHgt;
								iYCE = iY;
							}
							else
							{
								iY = oRect.Top + Convert.ToInt32(iJ * fGridY);
								iYCS = iY - iLineHgt;
								iYCE = iY + iLineHgt;
							}
							
							oPageInfo.DrawLine(g, oPen, iXCSt, iY, iXCEn, iY);
							oPageInfo.DrawLine(g, oPen, iX, iYCS, iX, iYCE);
						}
					}
				}
				
				
				oPen.Dispose();
				
				viDebug = 7;
				
				if (vProgress != null)
				{
					vProgress.Value = 100d;
				}
				return 0;
			}
			catch (Exception exc)
			{
				// The message includes viDebug so the failing section shows as a number.
				gM.ErrorMsg(vSession, gM.nErrorLevel.Medium, exc, "", gV.Tx(vSession.mUI.Res(5422, "Fehler{{error}} beim Drucken (Abschnitt ~1)"), new string[] {gV.CultStr(viDebug)}));
				return - 2;
			}
		}
		/// <summary>
		/// Builds the header and footer cell texts for one card on one side. It first scans every
		/// element to see which result lookups are needed, then concatenates each position's
		/// element values into its cell.
		/// </summary>
		private void PrintPageCalcHeaders(cSession vSession, Vok.Core.VF.cVoc vVoc, cPrintCardOpt vOpt, Vok.Core.VF.cVF vVF, Vok.Core.VF.cAct vAct, int viNumAdd, cPrintCardHeader.nSide veSide)
		{
			// If header has element with train results, cache those for the current V+ (often start was not performed)
			bool vbUsesTrainResults = false;
			bool vbUsesTutResults = false;
			bool vbUsesFilterSorts = false;
			
			for (int iPos = 0; iPos <= 5; iPos++)
			{
				cPrintCardHeader.nPosition ePos = (cPrintCardHeader.nPosition) iPos;
				
				foreach (cPrintCardHeaderElement oParam in vOpt.mHeaders.Header(veSide, ePos).mElements)
				{
					if (oParam.UsesTrainResults)
					{
						vbUsesTrainResults = true;
					}
					if (oParam.UsesTutResults)
					{
						vbUsesTutResults = true;
					}
					if (oParam.UsesFilterSorts)
					{
						vbUsesFilterSorts = true;
					}
				}
			}
			
			Vok.Core.VF.cTrainResult vTrainResult = null;
			// A lookup runs only when an element needs it and its collection exists; otherwise
			// null is passed on to the element's Value call.
			if (vbUsesTrainResults && vSession.mUser.mTrainResults != null)
			{
				vTrainResult = vSession.mUser.mTrainResults.ItemOfHash(vVoc.Hash, false);
			}
			Vok.Core.VF.cTutResult vTutResult = null;
			if (vbUsesTutResults && vAct.mTutResults != null)
			{
				vTutResult = vAct.mTutResults.ItemOfVocID(vVoc.ID, false);
			}
			Vok.Core.VF.cFilterSort vFilterSort = null;
			if (vbUsesFilterSorts && vAct.mFilterSorts != null)
			{
				vFilterSort = vAct.mFilterSorts.ItemOfVocID(vVoc.ID, false);
			}
			
			for (int iPos = 0; iPos <= 5; iPos++)
			{
				cPrintCardHeader.nPosition ePos = (cPrintCardHeader.nPosition) iPos;
				
				cPrintCardHeader oHeader = vOpt.mHeaders.Header(veSide, ePos);
				
				cPrintDoc oDoc = HeaderDoc(veSide);
				cPrintDocRow oPD = null;
				switch (ePos)
				{
					case cPrintCardHeader.nPosition.TopLeft:
					case cPrintCardHeader.nPosition.TopCentre:
					case cPrintCardHeader.nPosition.TopRight:
						// A side without a header or footer table has null here, and its positions
						// are skipped.
						if (oDoc.mHeader == null)
						{
							continue;
						}
						oPD = oDoc.mHeader.mRows[0];
						break;
					case cPrintCardHeader.nPosition.BottomLeft:
					case cPrintCardHeader.nPosition.BottomCentre:
					case cPrintCardHeader.nPosition.BottomRight:
						if (oDoc.mFooter == null)
						{
							continue;
						}
						oPD = oDoc.mFooter.mRows[0];
						break;
					default:
						gM.UnexpectedCase("");
						continue;
				}
				cPrintDocCell oPC = null;
				switch (ePos)
				{
					case cPrintCardHeader.nPosition.TopLeft:
					case cPrintCardHeader.nPosition.BottomLeft:
						oPC = oPD.mCells[0];
						break;
					case cPrintCardHeader.nPosition.TopCentre:
					case cPrintCardHeader.nPosition.BottomCentre:
						oPC = oPD.mCells[1];
						break;
					case cPrintCardHeader.nPosition.TopRight:
					case cPrintCardHeader.nPosition.BottomRight:
						oPC = oPD.mCells[2];
						break;
					default:
						gM.UnexpectedCase("");
						continue;
				}
				if (oHeader.IsEmpty)
				{
					// An empty header clears the cell, so text from the previous card is not
					// printed again.
					oPC.msText = "";
				}
				else
				{
					System.Text.StringBuilder oText = new System.Text.StringBuilder();
					foreach (cPrintCardHeaderElement oParam in oHeader.mElements)
					{
						// viNumAdd is the card's 1-based position in the selection and can be
						// shown by elements that use it.
						oText.Append(oParam.Value(vVoc, vAct, vVF, vSession.mUI, vTrainResult, vTutResult, vFilterSort, viNumAdd, vSession.mGraphStyleTut));
					}
					oPC.msText = oText.ToString();
				}
			}
		}
		
		
		internal void EndPrint(PrintEventArgs e, cPrintCardOpt vOpt)
		{
		}
		/// <summary>
		/// The highest card number seen in header calculation, kept in miHeaderNumAddMax.
		/// </summary>
		internal int HeaderNumAdd
		{
			get
			{
				return miHeaderNumAddMax;
			}
		}
		
		
		private cPrintDoc mDocFront;
		private cPrintDoc mDocReverse;
		private Vok.Core.VP.cVP mVP;
		private bool mbCancel = false;
		/// <summary>
		/// Maps a side to its header document. Any other value is reported through
		/// gM.UnexpectedCase and returns null.
		/// </summary>
		private cPrintDoc HeaderDoc(cPrintCardHeader.nSide veSide)
		{
			switch (veSide)
			{
				case cPrintCardHeader.nSide.Front:
					return mDocFront;
				case cPrintCardHeader.nSide.Reverse:
					return mDocReverse;
				default:
					gM.UnexpectedCase("");
					return null;
			}
		}
		internal int PageCountTotal
		{
			get
			{
				return miPageCountTotal;
			}
		}
	}
}
