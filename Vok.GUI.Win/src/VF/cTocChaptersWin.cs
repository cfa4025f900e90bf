/*
 * Lays out and paints a chapter table of contents on a picture box, with a name area and up to six
 * statistics columns. GetIconAndPositionStatic and GetEntryIconAndPosition pick the icon for a
 * chapter or an entry. CalcXRange splits the client width between the name area and the columns.
 * DrawHeader, DrawItemBackground and DrawStats place their output from the mXRange column and
 * name-area offsets, which are the same fields CalcXRange computes. Hidden columns are skipped in
 * both the header and the stats, and each visible column takes the next slot, so headings stay
 * over their cells.
 */
namespace Vok.GUI.Win.VF
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Vok.Core.VF;

	using Microsoft.VisualBasic.CompilerServices;
	using Vok.Core;
	using Image = System.Drawing.Image;
	using Vok.Core.Settings;

	internal class cTocChaptersWin : cTocWin
	{
		/// <summary>
		/// Fixes the TOC type to Chapters and passes every other argument unchanged to cTocWin.
		/// </summary>
		internal cTocChaptersWin(cTocUI.nClient veClient, bool vbAllowSelect, PictureBox vpic, VScrollBar vsb, gM.GetToolTip vdelGetToolTip, gM.SetToolTip vdelSetToolTip, cBoxedBoolean vChangingVsc = null)
			: base(cToc.nType.Chapters, veClient, vbAllowSelect, vpic, vsb, vdelGetToolTip, vdelSetToolTip, vChangingVsc)
		{
		}

		internal override cIconAndPosition GetIconAndPosition(cTocItem vItem, bool vbOpen)
		{
			// Forwards to the static variant, so the icon choice can also be made without an
			// instance.
			return GetIconAndPositionStatic(vItem, vbOpen);
		}

		/// <summary>
		/// The icon is a file icon only when the item has entries and mbEndOfTree is set; otherwise
		/// it is a folder icon. The set of images comes from the style value returned by
		/// gM.Confirm(gM.nTocStyle.PlusMinusFolder), and vbOpen picks the open or closed image. The
		/// Y offset is always 0.
		/// </summary>
		internal static cIconAndPosition GetIconAndPositionStatic(cTocItem vItem, bool vbOpen)
		{
			Image loIcon = null;
			int iIconX = 0;
			int iIconY = 0;

			if (vItem.HasEntries && vItem.mbEndOfTree)
			{
				switch (gM.Confirm(gM.nTocStyle.PlusMinusFolder))
				{
					case gM.nTocStyle.Books:
						// Only the Books file icons get an X offset, of cOS.Pix(2); both
						// plus/minus styles draw at 0.
						iIconX = cOS.Pix(2);
						if (vbOpen)
							loIcon = Properties.Resources.V2_TocFileOpen;
						else
							loIcon = Properties.Resources.V2_TocFileClosed;
						break;

					case gM.nTocStyle.PlusMinus:
						iIconX = cOS.Pix(0);
						if (vbOpen)
							loIcon = Properties.Resources.V4_Toc1FileOpen;
						else
							loIcon = Properties.Resources.V4_Toc1FileClosed;
						break;

					case gM.nTocStyle.PlusMinusFolder:
						iIconX = cOS.Pix(0);
						if (vbOpen)
							loIcon = Properties.Resources.V4_Toc2FileOpen;
						else
							loIcon = Properties.Resources.V4_Toc2FileClosed;
						break;

					default:
						// An unknown style is reported, and the result then carries a null icon
						// with both offsets at 0.
						gM.UnexpectedCase("");
						break;
				}
			}
			else
			{
				// Folder icons keep the X offset at 0 in every style.
				switch (gM.Confirm(gM.nTocStyle.PlusMinusFolder))
				{
					case gM.nTocStyle.Books:
						if (vbOpen)
							loIcon = Properties.Resources.V2_TocFolderOpen;
						else
							loIcon = Properties.Resources.V2_TocFolderClosed;
						break;

					case gM.nTocStyle.PlusMinus:
						if (vbOpen)
							loIcon = Properties.Resources.V4_Toc1FolderOpen;
						else
							loIcon = Properties.Resources.V4_Toc1FolderClosed;
						break;

					case gM.nTocStyle.PlusMinusFolder:
						if (vbOpen)
							loIcon = Properties.Resources.V4_Toc2FolderOpen;
						else
							loIcon = Properties.Resources.V4_Toc2FolderClosed;
						break;

					default:
						gM.UnexpectedCase("");
						break;
				}
			}
			return new cIconAndPosition(loIcon, iIconX, iIconY);
		}

		/// <summary>
		/// An entry shows a filled circle only when vFilterSort is non-null and its Bookmark is
		/// true; a null filter gives the empty circle. The X offset of 3 is a raw pixel count and
		/// is not scaled through cOS.Pix.
		/// </summary>
		internal override cIconAndPosition GetEntryIconAndPosition(cTocItem vItem, int vjEntry, cFilterSort vFilterSort)
		{
			int iIconX;
			int iIconY;
			Image loIcon;
			iIconX = 3;
			iIconY = 0;
			if (vFilterSort != null && vFilterSort.Bookmark)
				loIcon = Properties.Resources.V7_Toc_CircleFull;
			else
				loIcon = Properties.Resources.V7_Toc_CircleEmpty;
			return new cIconAndPosition(loIcon, iIconX, iIconY);
		}

		protected override cTocWin.cXRange CalcXRange(int viClientWidth_px, int viPreviousDirWidth_px, cTocShowStyle vStyle)
		{
			cTocWin.cXRange loXRange = new cTocWin.cXRange();
			// Despite its name, this holds the number of statistics columns; each use multiplies
			// it by miCOL_WIDTH_PX to get the column block width.
			int iColWidth = StatColCount;
			// Fixed split: the columns take exactly their block and the name area gets the rest,
			// with a 5 px gap. Example: client 400 px with 3 columns of 40 px. With stats on the
			// left, DirLeft is 120, DirWidth is 280 and ColsRight is 115. With stats on the right,
			// ColsLeft is 280, DirLeft is 0, DirWidth is 275 and ColsRight is 395.
			if (gV.Confirm(true))
			{
				if (mbStatsLeft)
				{
					loXRange.miColsLeft_Px = 0;
					loXRange.miDirLeft_Px = loXRange.miColsLeft_Px + iColWidth * vStyle.miCOL_WIDTH_PX;
					loXRange.miDirWidth_Px = viClientWidth_px - loXRange.miDirLeft_Px;
					loXRange.miColsRight_Px = loXRange.miDirLeft_Px - 5;
				}
				else
				{
					loXRange.miColsLeft_Px = viClientWidth_px - iColWidth * vStyle.miCOL_WIDTH_PX;
					loXRange.miDirLeft_Px = 0;
					loXRange.miDirWidth_Px = loXRange.miColsLeft_Px - 5 - loXRange.miDirLeft_Px;
					loXRange.miColsRight_Px = viClientWidth_px - 5;
				}
			}
			else
            {
				// 'Breite so wählen, dass Text gut passt
				int liInheritenceMaxDirWidth_px = 0;
				foreach (cTocItem loItem in mItems)
				{
					// Needed width of one row: the text offset, plus the level inset scaled by
					// mfInsetFac, plus the measured name width. The loop keeps the maximum over
					// all items, and that maximum is 0 when mItems is empty.
					int liThisDirWidth_px = vStyle.miTextOffset_px + System.Convert.ToInt32(mTocStyles.Style(loItem).miInset * vStyle.mfInsetFac) + loItem.miNameWidth_px;
					if (liThisDirWidth_px > liInheritenceMaxDirWidth_px)
						liInheritenceMaxDirWidth_px = liThisDirWidth_px;
				}

				if (mbStatsLeft)
				{

					// 'Breite so wählen, dass Text gut passt
					loXRange.miDirLeft_Px = viClientWidth_px - liInheritenceMaxDirWidth_px;
					loXRange.miColsLeft_Px = loXRange.miDirLeft_Px - 5 - iColWidth * vStyle.miCOL_WIDTH_PX;
					// When the widest name leaves no room for the columns, the columns are pinned
					// to the left edge and the name area starts right after them. Example: client
					// 400, widest name 300, column block 120. DirLeft is first 100 and ColsLeft is
					// -25, so after clamping ColsLeft is 0, DirLeft is 120, ColsRight is 115 and
					// DirWidth is 280.
					if (loXRange.miColsLeft_Px <= 0)
					{
						loXRange.miColsLeft_Px = 0;
						loXRange.miDirLeft_Px = loXRange.miColsLeft_Px + iColWidth * vStyle.miCOL_WIDTH_PX;
					}
					loXRange.miColsRight_Px = loXRange.miDirLeft_Px - 5;
					loXRange.miDirWidth_Px = viClientWidth_px - loXRange.miDirLeft_Px;

				}
				else
                {

					// 'Breite so wählen, dass Text gut passt
					loXRange.miColsLeft_Px = viClientWidth_px - iColWidth * vStyle.miCOL_WIDTH_PX;
					// Max keeps the name area from starting left of 0. Example: ColsLeft 280 and
					// widest name 300 give 280-5-300 = -25, so DirLeft becomes 0 and DirWidth
					// becomes 275.
					loXRange.miDirLeft_Px = System.Math.Max(loXRange.miColsLeft_Px - 5 - (liInheritenceMaxDirWidth_px), 0);
					loXRange.miDirWidth_Px = loXRange.miColsLeft_Px - 5 - loXRange.miDirLeft_Px;
					loXRange.miColsRight_Px = viClientWidth_px - 5;

				}
            }

			// 'Neue Breite dem Text mitteilen
			if (loXRange.miDirWidth_Px != viPreviousDirWidth_px || viPreviousDirWidth_px < 0)
			{
				// Every item's cut length is cleared when the name-area width differs from the
				// previous one. A negative previous width forces this even if the widths happen to
				// match.
				foreach (cTocItem loItem in mItems)
					loItem.ClearCutLen();
			}

			// The frame client shifts the name area 10 px further left.
			if (meClient == cTocUI.nClient.Frame)
				loXRange.miDirLeft_Px -= 10;

			return loXRange;
		}

		protected override void DrawBackground(Graphics g)
		{

			// The whole surface is wiped to the TOC background colour before anything else is
			// drawn.
			g.Clear(mTocStyles.moBackground);
		}

		protected override void DrawEmptyMessage(Graphics g, cVF vVF)
		{
			// Text
			string[] loText = TocEmptyMessage(vVF.VocCount);

			// Zeilen zeichnen
			mTextRenderer.Font = gV.NewSecureFont("Arial", Conversions.ToSingle(10), FontStyle.Regular);
			SizeF sizeF = mTextRenderer.Size("X");
			// The first line starts at 40 % of the free height. Example: height 300 and line
			// height 20 give (300-20)*0.4 = 112. Each drawn line is centred horizontally and moves
			// Y down by two line heights. Empty lines are skipped and take no space.
			int Y = System.Convert.ToInt32((mpic.ClientRectangle.Height - sizeF.Height) * 0.4);
			foreach (string sLine in loText)
			{
				if ( !string.IsNullOrEmpty(sLine))
				{
					sizeF = mTextRenderer.Size(sLine);
					mTextRenderer.DrawText(g, System.Convert.ToInt32(((double)mpic.ClientRectangle.Width - (double)sizeF.Width) / 2.0), Y, mTocStyles.moTextStat);
					Y += 2 * mTextRenderer.Height();
				}
			}
		}

		/// <summary>
		/// The area is first cleared to the grid-line colour, so the part below the filled header
		/// band stays in that colour. Returns false only for the Frame client; otherwise it draws
		/// the headings and returns true.
		/// </summary>
		protected override bool DrawHeader(Graphics g, cTocShowStyle xStyle)
		{
			// Header: untere Umrandung und Linien zwischen Spalten
			g.Clear(mTocStyles.moTableLines);

			// Wenn es keine Spalten gibt, müssen wir gar nichts zeichnen
			int iColumn = -1;
			// The frame client has no header; false is returned after the grid-line colour has
			// already cleared the area.
			if (meClient == cTocUI.nClient.Frame)
				return false;

			cTocStyle loStyle = mTocStyles.mHeader;

			// Hintergrund - sieht bündiger aus mit Farbe des oberen horizontalen Gitterstrichs
			mTextRenderer.Font = loStyle.mfntText;
			Color loBackColor = loStyle.BackgroundColor(cTocItem.nSelectionType.None, cTocStyle.nFunction.Folder, false, false);
			// The band spans the full width but only miHeight of the header style.
			g.FillRectangle(new System.Drawing.SolidBrush(loBackColor), 0, 0, mpic.ClientRectangle.Width, loStyle.miHeight);

			// Überschriften
			for (int iStatColIndex = 0; iStatColIndex <= 5; iStatColIndex++)
			{
				if (cToc.StatColType(mSession, (cToc.nStatsCol)iStatColIndex) != cToc.nStatColType.Hidden)
				{
					// iColumn counts only visible columns. If columns 0 and 2 are visible, column
					// 2 is drawn in slot 1.
					iColumn++;
					int Y2 = loStyle.TopMarginAndPadding;
					// Centre of the slot. Example: ColsLeft 280, column width 40, slot 1 gives 280
					// + 60 = 340, minus cOS.Pix(1) when the stats are on the right.
					int X = mXRange.miColsLeft_Px + System.Convert.ToInt32((iColumn + 0.5) * xStyle.miCOL_WIDTH_PX) - cOS.Pix(mbStatsLeft?0:1);

					// Text
                    mTextRenderer.Text = msColumnHeader[iStatColIndex];
					// Subtracting half the text width centres the heading over its column. The
					// same X is then used for the tooltip rectangle.
					X -= gV.HalfFloor(mTextRenderer.Width());
					mTextRenderer.DrawText(g, X, Y2, loStyle.TextColor(cTocItem.nSelectionType.None, cTocStyle.nFunction.Folder, false));

					// Tooltip
					mToolTips.AddSize(msColumnToolTip[iStatColIndex], X, Y2, mTextRenderer.Width(), mTextRenderer.Height());
				}
			}

			// Additional header
			if (gV.StrHasContent(msAdditionalHeaderText))
			{
				int Y2 = loStyle.TopMarginAndPadding;
				// Aligns the extra heading with level-0 text in the name area: DirLeft plus the
				// scaled level-0 inset plus the text offset, minus the icon gap and cOS.Pix(12).
				int X = mXRange.miDirLeft_Px + System.Convert.ToInt32(mTocStyles.mLevels[0].miInset * xStyle.mfInsetFac) + xStyle.miTextOffset_px - xStyle.miIconGap_px - cOS.Pix(12);
                mTextRenderer.Text = msAdditionalHeaderText;
                mTextRenderer.DrawText(g, X, Y2, loStyle.TextColor(cTocItem.nSelectionType.None, cTocStyle.nFunction.Folder, false));
			}

			// Done
			return true;
		}

		protected override void DrawItemBackground(Graphics g, cTocShowStyle vStyle, cTocStyle vITocStyle, cTocStyle xCurTocStyle, int vjItem, cTocItem vItem,
			int vjEntry, cTocStyle.nFunction veFunction, bool vbIsMouseOverItem, int viRectT, int viRectB, int viInset_px,
			out Color roBackgroundColor, out Color roTextColor, out int riFlagWidth)
		{
			// Always 0; no flag area is drawn here.
			riFlagWidth = 0;

			// Hintergrund zeichnen: Bei Items duch jede Einrückungsebene ein weisses Band, dazwischen die Einrückungsfarbe.
			// nur bei Überschriften volle Breite.
			if (vjEntry < 0)
			{
				// A negative vjEntry marks a chapter row, which is filled across the whole width
				// except 1 px at each side.
				int LeftInset = 1;
				int RightInset = mpic.ClientRectangle.Width - 1;
				Color oGroundColor = vITocStyle.BackgroundColor(cTocItem.nSelectionType.None, veFunction, vbIsMouseOverItem, false);
				g.FillRectangle(new System.Drawing.SolidBrush(oGroundColor), LeftInset, viRectT, RightInset - LeftInset, viRectB - viRectT);
			}
			else
			{
				// Einrückungsebenen erstmal gleich zeichnen, obwohl Einrückung nur für Abfrage bedeutsam ist.
				int LeftInset = 1;
				// For entries, the first band covers the indentation up to the inset, less the
				// current style's own inset. The second band starts 1 px to its left so no gap
				// shows between them.
				int RightInset = mXRange.miDirLeft_Px + viInset_px  - xCurTocStyle.miInset + 1;
				Color oGroundColor = vITocStyle.BackgroundColor(cTocItem.nSelectionType.None, cTocStyle.nFunction.Folder, false, false);
				g.FillRectangle(new System.Drawing.SolidBrush(oGroundColor), LeftInset, viRectT, RightInset - LeftInset, viRectB - viRectT);

				LeftInset = RightInset - 1;
				RightInset = mpic.ClientRectangle.Width - 1;
				oGroundColor = xCurTocStyle.BackgroundColor(cTocItem.nSelectionType.None, veFunction, vbIsMouseOverItem, false);
				g.FillRectangle(new System.Drawing.SolidBrush(oGroundColor), LeftInset, viRectT, RightInset - LeftInset, viRectB - viRectT);
			}

            // Textfarbe
            roTextColor = vITocStyle.TextColor(vItem.meSelectionType, veFunction, vItem.mbOpen);
			// The output colours use the item's selection type and open state, unlike the neutral
			// colours used for the bands above.
			roBackgroundColor = vITocStyle.BackgroundColor(vItem.meSelectionType, veFunction, vbIsMouseOverItem, vItem.mbOpen);

			// Hervorhebung einer angekliickten Zeile
			if (meClient != cTocUI.nClient.Frame)
			{
                // The selected row is repainted from the text start to the right edge, except in
                // the Frame client. With stats on the left, the column block up to DirLeft+1 is
                // repainted as well.
                if (vItem.meSelectionType != cTocItem.nSelectionType.None)
                {
                    int LeftInset = vItem.miTextX;
                    int RightInset = mpic.ClientRectangle.Width - 1;
					g.FillRectangle(new System.Drawing.SolidBrush(roBackgroundColor), LeftInset, viRectT, RightInset - LeftInset, viRectB - viRectT);

					if (mbStatsLeft)
					{
						LeftInset = 0;
						RightInset = mXRange.miDirLeft_Px + 1;
						g.FillRectangle(new System.Drawing.SolidBrush(roBackgroundColor), LeftInset, viRectT, RightInset - LeftInset, viRectB - viRectT);
					}
				}
			}

			// The mouse-over underline is drawn on the row's bottom edge only for V4To6 skins in
			// the Normal client. With stats on the left it also runs under the columns.
			if (vbIsMouseOverItem && gM.Skin.V4To6 && meClient == cTocUI.nClient.Normal)
			{
				System.Drawing.Pen loPen = new Pen(mTocStyles.moMouseLine);
				int Y = viRectB;

				if (mbStatsLeft)
					g.DrawLine(loPen, (0), Y, (vItem.miTextX), Y);

				g.DrawLine(loPen, vItem.miTextX, Y, mpic.ClientRectangle.Width, Y);

				loPen.Dispose();
			}
		}

		protected override void DrawStats(Graphics g, cTocItem vItem, int vjEntry, cTocShowStyle vStyle, cTocStyle vTocFolderStyle, cTocStyle vTocEntryStyle, cTrainResult vTrainResult,
			cWinOptFilterOpt xOpt, Color voTextColor, int viCurY, int viRectT, int viRectB)
		{
			// Statistiken / Icons
			int iEmptyColX = mXRange.miColsLeft_Px;
			// The six columns are walked in the same order as the header, and iEmptyColX advances
			// only for visible ones, so each cell lines up with its heading.
			for (int iColIndex = 0; iColIndex <= 5; iColIndex++)
			{
				cToc.nStatsCol eCol = (cToc.nStatsCol)iColIndex;
				cToc.nStatColType eType = cToc.StatColType(mSession, eCol);
				if (eType != cToc.nStatColType.Hidden)
				{
					// Text
					cTocItem.cTextAndColor loTextAndColor = vjEntry < 0
						? vItem.Text(mSession, eCol, mTocStyles)
						: cTocItem.Text(eCol, vjEntry, vTrainResult, xOpt, mTocStyles, vStyle.miCreationDate, mSession.mColors);

					// Trennlinie
					if (gM.Skin.V7)
					{
						System.Drawing.SolidBrush loBrush1 = new SolidBrush(mTocStyles.moBackground);
						// With the V7 skin, a 2 px strip in the background colour separates the
						// columns.
						g.FillRectangle(loBrush1, iEmptyColX, viRectT, 2, viRectB - viRectT);
						loBrush1.Dispose();
					}

					// Hintergrund
					int liColX = iEmptyColX;
					int liColW = vStyle.miCOL_WIDTH_PX;
					if (gM.Skin.V7)
					{
						liColX += 2;
					}
					else
					{
						// Other skins inset the cell by 2 px and narrow it by 5 px; V7 only shifts
						// it by 2 px.
						liColX += 2;
						liColW -= 5;
					}
					// Text-only columns never get a cell background even when a back colour is
					// given, and colour-only columns get no text.
					bool IsSelectedColumn = loTextAndColor.HasBackColor && eType != cToc.nStatColType.Text;
					if (IsSelectedColumn)
					{
						SolidBrush loBrush2 = new SolidBrush(loTextAndColor.moBack);
						g.FillRectangle(loBrush2, liColX, viRectT, liColW, viRectB - viRectT);
						loBrush2.Dispose();
					}

					// Text
					if (eType != cToc.nStatColType.Color)
					{
						int Y = viCurY;

						int liPaddingStat = 8;
                        mTextRenderer.Text = loTextAndColor.msText;
						int liTextW = mTextRenderer.Width();
						Color loColor = (IsSelectedColumn) ? mTocStyles.moTextStat : voTextColor;
						// The text is right-aligned with 8 px padding. Example: non-V7 cell at X
						// 282 with width 40-5 = 35 and text width 15 gives 282+35-8-15 = 294. On a
						// coloured cell the text uses moTextStat instead of the row colour.
						mTextRenderer.DrawText(g, liColX + liColW - liPaddingStat - liTextW, Y, loColor);
					}

					// Nächste Spalte
					iEmptyColX += vStyle.miCOL_WIDTH_PX;
				}
			}
		}

		protected override void RefreshVscDirToc(cTocItem vItem = null)
		{
			// This TOC type does not refresh anything here; a call only reports an unexpected
			// case.
			gM.UnexpectedCase("");
		}
	}
}
