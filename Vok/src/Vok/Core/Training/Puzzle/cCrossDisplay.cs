/*
 * Renders a crossword whose cells are squares, hexagons or octagons (miPolygons 4, 6 or 8) and
 * maps pixels back to cells. Calc runs first: it sizes one cell from the client area, has CalcCell
 * and its two helpers build line figures for each cell part and rasterize them into 23 cached
 * bitmaps with offsets, picks a font size and centers the board. PaintAll clears the surface and
 * passes every position to PaintOrInvalidateField, which stamps those bitmaps and the letter, or
 * without a Graphics only reports rectangles to invalidate. GetFieldPosition inverts the same
 * placement formula.
 */
#pragma warning disable 612, 618

using System;
using System.Drawing;
using Vok.Core.UI;
using Vok.Core.VEntry.Sty;
using Vok.Core.Med.Pic;

namespace Vok.Core.Training.Puzzle
{
	/// <summary>
	/// All layout state is filled by Calc; painting and hit-testing only read it and never
	/// recompute the layout themselves.
	/// </summary>
	public class cCrossDisplay {
		/// <summary>
		/// Called by DrawBitmap with the screen rectangle a cached cell bitmap would cover, when no
		/// Graphics is available to draw it directly.
		/// </summary>
		public delegate void InvalidatePicRect(Rectangle vrecRectangle);
		/// <summary>
		/// Invoked once per call of the delegate-taking PaintOrInvalidateField overload to obtain
		/// the surface one cell is drawn on.
		/// </summary>
		public delegate Graphics PicCreateGraphics();

		/// <summary>
		/// Slot indices into mbmpCell; GAP_VISIBLE and GAP_INVISIBLE are each the first of eight
		/// consecutive slots, 7 to 14 and 15 to 22, one per cfigOut entry and per bridge bit, which
		/// is why the arrays hold 23 entries.
		/// </summary>
		private enum nBMP { WHOLE_WALL = 0, WHOLE_CANVAS = 1, BLOCK_CURSOR = 2, BLOCK_TEXT = 3, SHAD = 4, CANVAS_CURSOR = 5, CANVAS_HIGHLIGHT = 6, GAP_VISIBLE = 7, GAP_INVISIBLE = 15 }

		// Cell (defined in CalcCell)
		private int miCellWidth;
		/// <summary>
		/// Cell bounding size in pixels; for octagons the layout step adds a 2 px grid gap on top
		/// of it, for squares and hexagons the step across equals miCellWidth.
		/// </summary>
		private int miCellHeight;
		/// <summary>
		/// Pixel step per column (HorX, HorY) and per row (VerX, VerY). HorY and VerX are zero
		/// except for hexagons, where VerX is minus half the cell width so each row sits half a
		/// cell left of the one above, and VerY is less than the height so the pointed ends
		/// interlock.
		/// </summary>
		private int miCellDistVerX;
		private int miCellDistHorX;
		private int miCellDistHorY;
		private int miCellDistVerY;
		/// <summary>
		/// Text box relative to the cell origin; Calc compares the measured width and height of "M"
		/// against these when choosing the font size.
		/// </summary>
		private int miCellTextWidth;
		private int miCellTextX;
		private int miCellTextY;
		private int miCellTextHeight;
		/// <summary>
		/// Cell-relative center of the text box; PaintOrInvalidateField centers each letter on it.
		/// </summary>
		private int miCellMidX;
		private int miCellMidY;

		// Outside appearance and effects
		private Color moDesk;
		private Color moField;
		private Color moFieldCursor;
		private Color moFieldHighlight;
		private Color moFieldText;
		private Color moFieldTextMis;
		private Color moBlock;
		private Color moBlockCursor;
		private Color moBlockShadowL;
		private Color moBlockShadowD;
		private Color moWall;
		private Color moGapEmpty;
		private Color moGapFull;

		// Effects
		private bool mbCrosswordVisible;
		/// <summary>
		/// With mbCrosswordVisible false PaintAll only clears to moDesk. Calc sets both flags true,
		/// Hide clears the first and Refresh sets the second.
		/// </summary>
		private bool mbPicCrosswordClear;

		// Result of calculation for field size and placement
		private int miBasicSize;				// index into the font sizes, suitably for this field's size and font
		
		/// <summary>
		/// Pixel position of the board's top-left cell origin: margins that center the grid, plus
		/// for hexagons room for the leftward row shift.
		/// </summary>
		private int miOffsetX_Px;
		private int miOffsetY_Px;

		/// <summary>
		/// Shared for measuring in Calc and for every letter drawn, so its Font and Text are
		/// overwritten on each use.
		/// </summary>
		private cTextRenderer mTextRenderer = new cTextRenderer(1f, 1f);

		/// <summary>
		/// Cached cell images indexed by nBMP slot; an entry stays null when its figure has no
		/// lines, and DrawBitmap then skips it.
		/// </summary>
		private Bitmap[] mbmpCell = new Bitmap[23];
		/// <summary>
		/// Pixel offset of each bitmap's top-left from the cell origin, the minimum coordinate of
		/// its figure's lines; it can be negative, as for octagon gaps drawn outside the cell.
		/// </summary>
		private int[] miBmpOffsetX = new int[23];
		private int[] miBmpOffsetY = new int[23];

		/// <summary>
		/// Lays out the board for a client size and must precede painting and hit-testing. Each
		/// cell may take the client size divided by board width or height plus one, and CalcCell
		/// fits the shape into that. Example for squares: a 400x300 client with miBrdW 9 and miBrdH
		/// 5 divides 400 by 10 and 300 by 6, giving 40 and 50 when floored, so a 40 px cell.
		/// </summary>
		internal void Calc(cColors vColors, cStys vStys, cCrossField vField, Size vsizClient) {
			int
				i;
			int
				iW, iH;
			int
				ixSmall, iySmall;
			float
				fMaxFactor;
			float
				fMaxHeightFactor;

			iW = gV.DivFloor(vsizClient.Width, vField.miBrdW + 1);
			iH = gV.DivFloor(vsizClient.Height, vField.miBrdH + 1);

			CalcCell(vColors, vField.miPolygons, iW, iH);

			// Ratio by which the measured "M" may exceed the text box before a size is rejected: 1
			// for squares, 1.4 for hexagons, 1.5 for octagons. Any other count leaves 0, so every
			// size is rejected and miBasicSize stays 1.
			fMaxFactor = 0f;
			fMaxHeightFactor = 0f;
			i = vField.miPolygons;
			if (i == 4) {
				fMaxFactor = 1f;
				fMaxHeightFactor = 1f;
			} else if (i == 6) {
				fMaxFactor = 1.4f;
				fMaxHeightFactor = 1.4f;
			} else if (i == 8) {
				fMaxFactor = 1.5f;
				fMaxHeightFactor = 1.5f;
			}

			// Walks the font size indices upward and keeps the last one whose "M" still fits; the
			// loop stops at the first that does not, and if index 1 already fails miBasicSize
			// remains 1. With the 36 px square text box, a font whose M is 36 px wide or tall is
			// rejected.
			miBasicSize = 1;
			for (i = 1; i <= gM.mFontSizes.Count; i++) {
				mTextRenderer.Font = TextFont(vStys, -1, i, vField.mbStyleSens);
				if (mTextRenderer.Width("M") >= miCellTextWidth * fMaxFactor || mTextRenderer.Height("M") >= miCellTextHeight * fMaxHeightFactor) 
				{
					break;
				}

				miBasicSize = i;
			}

			miOffsetX_Px = 0;
			miOffsetY_Px = 0;
			// Hexagon rows step left by half a cell each, so the board drifts left by miBrdH half
			// cells; half of that drift is added back here. Example: miBrdH 5 and miCellDistHorX
			// 40 give 5/2 * 40/2 = 50 px.
			if (vField.miPolygons == 6) {
				miOffsetX_Px = Convert.ToInt32(vField.miBrdH / 2f * miCellDistHorX / 2f);
			}

			// The space left after one full cell plus miBrdW (or miBrdH) steps goes through
			// HalfRound and becomes the margin; in the 40 px square example, 300 - (40 + 5*40)
			// leaves 60 px vertically.
			ixSmall = gV.HalfRound(vsizClient.Width - (miCellWidth + vField.miBrdW * miCellDistHorX));
			iySmall = gV.HalfRound(vsizClient.Height - (miCellHeight + vField.miBrdH * miCellDistVerY));
			miOffsetX_Px += ixSmall;
			miOffsetY_Px += iySmall;
		
			mbPicCrosswordClear = true;
			mbCrosswordVisible = true;

		}

		/// <summary>
		/// Derives cell geometry from the largest allowed step in each direction, loads the cross
		/// colors and builds the figures: cfigIn the whole cell, cfigFixed the block face inset by
		/// its rim, cfigEmptyInfix the bevel lines, cfigCursorInfix the cursor and highlight fill,
		/// cfigOut[0..7] the eight gap pieces. Each line holds x, y, dx, dy, a fill kind (0 line, 1
		/// outline, 2 filled rectangle) and a color slot. The final loop turns every figure into a
		/// bitmap.
		/// </summary>
		private void CalcCell(cColors vColors, int viPolygons, int viMaxDistX, int viMaxDistY) {
			cCrossDisplayFigure
				cfigIn = new cCrossDisplayFigure();
			cCrossDisplayFigure
				cfigEmptyInfix = new cCrossDisplayFigure();
			cCrossDisplayFigure
				cfigFixed = new cCrossDisplayFigure();
			cCrossDisplayFigure
				cfigCursorInfix = new cCrossDisplayFigure();
			cCrossDisplayFigure[]
				cfigOut = new cCrossDisplayFigure[8];
			cCrossDisplayFigure[]
				cfigOutArg = new cCrossDisplayFigure[8];
			int
				i;
			int
				iSteps;
			int
				iVert;
			int
				iHalfH;
			Color[]
				col;
			cCrossDisplayFigure
				cfig;
			Color
				col1;
			int
				i3;
			int
				i1;
			int
				i2;
			int
				i4;
			int
				i5;
			int
				i6;
			int
				i7;
			int
				i8;
			int
				iRimThin;
			cCrossDisplayFigure
				cfigOut1;
			int
				iRimW;
			int
				iRimH;
			int
				iRimD;
			short
				hCSL;
			short
				hCSD;
			int
				j;
			cCrossDisplayLine
				cl;
			int
				i9;
			int
				i10;
			int
				i11;
			int
				i12;
			int
				i13;
			int
				i14;
			short
				iIndexFill;
			short
				iIndexStyle;
			int
				i15;
			int
				i16;
			int
				i17;
			int
				i18;
			cBitmap
				bmp;
			
			for (i = 0; i <= 7; i++) {
				cfigOut[i] = new cCrossDisplayFigure();
			}

			switch (viPolygons) {
				case 4:
					moDesk = vColors.Col(cColors.nType.CrossDesk_4);
					break;
				case 6:
					moDesk = vColors.Col(cColors.nType.CrossDesk_6);
					break;
				case 8:
					moDesk = vColors.Col(cColors.nType.CrossDesk_8);
					break;
				default:
					gM.UnexpectedCase("");
					break;
			}
			moField = vColors.Col(cColors.nType.CrossField);
			moFieldCursor = vColors.Col(cColors.nType.CrossFieldCursor);
			moFieldHighlight = vColors.Col(cColors.nType.CrossFieldHighlight);
			moFieldText = vColors.Col(cColors.nType.CrossFieldText);
			moFieldTextMis = vColors.Col(cColors.nType.CrossFieldTextMis);
			moBlock = vColors.Col(cColors.nType.CrossBlock);
			moBlockShadowL = vColors.Col(cColors.nType.CrossBlockShadowL);
			moBlockShadowD = vColors.Col(cColors.nType.CrossBlockShadowD);
			moBlockCursor = vColors.Col(cColors.nType.CrossBlockCursor);
			moWall = vColors.Col(cColors.nType.CrossWall);
			moGapEmpty = vColors.Col(cColors.nType.CrossGapEmpty);
			moGapFull = vColors.Col(cColors.nType.CrossGapFull);

			i2 = 0;
			if (viPolygons == 4) {
				// Square: rim width i4 grows by one per 15 px of cell, i5 is a 1 px border.
				// Example: a 40 px cell gives i4 = 1 + 40/15 = 3 and a text box at 2,2 of 36x36.
				i4 = 1 + gV.DivFloor((viMaxDistX < viMaxDistY ? viMaxDistX : viMaxDistY), 15);

				i5 = 1;

				miCellWidth = viMaxDistX < viMaxDistY ? viMaxDistX : viMaxDistY;
				miCellHeight = miCellWidth;

				//From left to right, and from top to bottom
				miCellDistHorX = miCellWidth;
				miCellDistHorY = 0;
				miCellDistVerX = 0;
				miCellDistVerY = miCellWidth;

				miCellTextX = 1 + i5;
				miCellTextY = 1 + i5;
				miCellTextWidth = miCellWidth - 2 * (1 + i5);
				miCellTextHeight = miCellHeight - 2 * (1 + i5);

				cfigIn.Add(new cCrossDisplayLine(0, 0, miCellWidth, miCellWidth, 2));


				// Block face is the cell inset by the rim i4 on every side.
				cfigFixed.Add(new cCrossDisplayLine(i4, i4, miCellWidth - 2 * i4, miCellHeight - 2 * i4, 2));
				
				i2 = 0;
				// Bevel of i4 nested rings, each one pixel further in: top and left edges in color
				// slot 1, right and bottom in slot 2.
				while (i2 < i4) {
					cfigEmptyInfix.Add(new cCrossDisplayLine(i2, i2, miCellWidth - 2 * i2 - 1, 0, 0, 1));
					cfigEmptyInfix.Add(new cCrossDisplayLine(i2, i2, 0, miCellHeight - 2 * i2 - 1, 0, 1));
					cfigEmptyInfix.Add(new cCrossDisplayLine(miCellWidth - 1 - i2, i2, 0, miCellHeight - 2 * i2 - 1, 0, 2));
					cfigEmptyInfix.Add(new cCrossDisplayLine(i2, miCellHeight - 1 - i2, miCellWidth - 2 * i2, 0, 0, 2));
					i2++;
				}

				cfigCursorInfix.Add(new cCrossDisplayLine(i5, i5, miCellWidth - 2 * i5, miCellHeight - 2 * i5, 2));

				// Gap pieces are i5-wide strips inside the cell along the right (0), bottom (2),
				// left (4) and top (6) edges; slots 1, 3, 5 and 7 stay empty, so diagonal bridge
				// bits draw nothing for squares.
				cfigOut[0].Add(new cCrossDisplayLine(miCellWidth - i5, 0, i5, miCellHeight, 2));
				cfigOut[2].Add(new cCrossDisplayLine(0, miCellHeight - i5, miCellWidth, i5, 2));
				cfigOut[4].Add(new cCrossDisplayLine(0, 0, i5, miCellHeight, 2));
				cfigOut[6].Add(new cCrossDisplayLine(0, 0, miCellWidth, i5, 2));

				miCellMidX = miCellTextX + gV.HalfRound(miCellTextWidth);
				miCellMidY = miCellTextY + gV.HalfRound(miCellTextHeight);
			}

			#region if (viPolygons == 6)
			if (viPolygons == 6) {
				i4 = 0;
				i5 = 0;
				// Grows i4 until the width 4*i4 passes viMaxDistX or the row step i4+i5 passes
				// viMaxDistY, then steps back one to the largest fitting size. Example: limits 40
				// and 50 stop at i4 11 (width 44), so i4 is 10, width 40, i5 22, height 42, iSteps
				// 20 and iVert 21.
				do {
					i4 = i4 + 1;
					miCellWidth = 4 * i4;
					i5 = Convert.ToInt32(2.236 * i4);
					miCellHeight = 2 * i4 + i5;
				} while (!(miCellWidth > viMaxDistX || i4 + i5 > viMaxDistY));
				i4 += -1;
				miCellWidth = 4 * i4;
				iSteps = 2 * i4;
				i5 = Convert.ToInt32(2.236 * i4);
				miCellHeight = 2 * i4 + i5;
				iVert = Math.Max((int)Math.Round(miCellHeight / 2f, MidpointRounding.AwayFromZero), 1);

				//From left to right, and from top to bottom
				miCellDistHorX = miCellWidth;
				miCellDistHorY = 0;
				miCellDistVerX = -2 * i4;
				miCellDistVerY = i4 + i5;

				// If even i4 1 does not fit, i4 ends at 0 and the width at 0; these fallback steps
				// keep the divisors used by GetFieldPosition nonzero.
				if (miCellDistHorX == 0) {
					miCellDistHorX = 2;
					miCellDistVerX = -1;
					miCellDistVerY = 1;
				}

				// i6 and i7 are the thick block rim across and down, iRimThin and i8 the 1 px
				// cursor rim; Convert.ToInt32 rounds halves to even and Math.Max keeps each at
				// least 1.
				i6 = 1 + gV.DivFloor(miCellWidth, 10);
				i7 = Math.Max(Convert.ToInt32(0.866 * i6), 1);
				iRimThin = 1;

				i8 = Math.Max(Convert.ToInt32(0.866 * iRimThin), 1);

				miCellTextX = 1 + iRimThin;
				miCellTextY = i4 + i8;
				miCellTextWidth = miCellWidth - 2 * (1 + iRimThin);
				miCellTextHeight = i5 - 2 * (i8 - 1); 

				// Whole hexagon: a full-width band of i5 rows between two pointed ends of i4 rows
				// each, every row 4 px shorter (2 px per side) than the one nearer the band.
				cfigIn.Add(new cCrossDisplayLine(0, i4, miCellWidth, i5, 2));

				for (i2 = 1; i2 <= i4; i2++) {
					cfigIn.Add(new cCrossDisplayLine(2 * i2 - 1, i4 - i2, miCellWidth - 4 * i2 + 2, 0, 0));
					cfigIn.Add(new cCrossDisplayLine(2 * i2 - 1, i4 + i5 + i2 - 1, miCellWidth - 4 * i2 + 2, 0, 0));
				}

				// First pass: the block face goes into cfigFixed with the thick rim, and all eight
				// rim pieces into cfigEmptyInfix, slot 1 for upper and left edges and slot 2 for
				// lower and right ones, forming the block bevel.
				cfigOut1 = cfigFixed;
				for (j = 0; j <= 7; j++) {
					cfigOutArg[j] = cfigEmptyInfix;
				}
				iRimW = i6;
				iRimH = i7;
				hCSL = 1;
				hCSD = 2;
				CalcCellCalcInAndOut6(i4, i5, iSteps, iVert, cfigOut1, cfigOutArg, hCSL, hCSD, iRimW, iRimH);

				// Second pass reuses the routine with the thin rim and color slot 0: the inner
				// shape becomes the cursor figure and the rim pieces land in the separate gap
				// figures cfigOut.
				cfigOut1 = cfigCursorInfix;
				for (j = 0; j <= 7; j++) {
					cfigOutArg[j] = cfigOut[j];
				}
				iRimW = iRimThin;
				iRimH = i8;
				hCSL = 0;
				hCSD = 0;
				CalcCellCalcInAndOut6(i4, i5, iSteps, iVert, cfigOut1, cfigOutArg, hCSL, hCSD, iRimW, iRimH);

				miCellMidX = miCellTextX + gV.HalfRound(miCellTextWidth);
				miCellMidY = miCellTextY + gV.HalfRound(miCellTextHeight);
			}
			#endregion if (viPolygons == 6)
			
			#region if (viPolygons == 8)
			if (viPolygons == 8) {
				// Octagon: i4 is each cut corner's length, i5 the straight edge, and cells lie i6
				// = 2 px apart. With limits 40 and 50 the loop stops at i4 12 (width 41, plus 2 is
				// 43), so i4 is 11, i5 16, width 38 and step 40.
				i6 = 2; //from grid
				i4 = 0;
				i5 = 0;
				do {
					i4 = i4 + 1;
					i5 = Convert.ToInt32(1.414 * i4);
					miCellWidth = 2 * i4 + i5;
					miCellHeight = miCellWidth;
				} while (!(miCellWidth + i6 > viMaxDistX || miCellHeight + i6 > viMaxDistY));
				i4 += -1;
				i5 = Convert.ToInt32(1.414 * i4);
				miCellWidth = 2 * i4 + i5;
				miCellHeight = miCellWidth;

				//From left to right, and from top to bottom
				miCellDistHorX = miCellWidth + i6;
				miCellDistHorY = 0;
				miCellDistVerX = 0;
				miCellDistVerY = miCellWidth + i6;

				// Block rim grows by one per 15 px of cell; iRimD below is that rim measured along
				// the diagonal corners.
				iRimW = 1 + gV.DivFloor(miCellWidth, 15);
				iRimH = iRimW;

				iHalfH = gV.HalfRound(miCellHeight);

				miCellTextX = gV.HalfFloor(i4 + 1);
				miCellTextY = gV.HalfFloor(i4 + 1);
				miCellTextWidth = miCellWidth - 2 * miCellTextX;
				miCellTextHeight = miCellHeight - 2 * miCellTextY;

				// Whole octagon: a full-width band of i5 rows plus i4 rows above and below, each 1
				// px shorter per side, giving 45-degree corners.
				cfigIn.Add(new cCrossDisplayLine(0, i4, miCellWidth, i5, 2));

				for (i2 = 1; i2 <= i4; i2++) {
					cfigIn.Add(new cCrossDisplayLine(i2, i4 - i2, miCellWidth - 2 * i2, 0, 0));
					cfigIn.Add(new cCrossDisplayLine(i2, i4 + i5 + i2 - 1, miCellWidth - 2 * i2, 0, 0));
				}

				cfigOut1 = cfigFixed;
				for (j = 0; j <= 7; j++) {
					cfigOutArg[j] = cfigEmptyInfix;
				}
				iRimD = Convert.ToInt32(1.414 * iRimH);
				hCSL = 1;
				hCSD = 2;
				CalcCellCalcInAndOut8(i4, i5, iHalfH, cfigOut1, cfigOutArg, hCSL, hCSD, iRimW, iRimH, iRimD);

				// Cursor and highlight cover the whole octagon, so each of cfigIn's lines is
				// re-created into cfigCursorInfix.
				foreach(cCrossDisplayLine
							clTemp
						in cfigIn.mLines)
				{
					cfigCursorInfix.Add(new cCrossDisplayLine(clTemp));
				}

				// Straight gap pieces are i6-wide rectangles outside the cell against the middle
				// i5 span of the right (0), bottom (2), left (4) and top (6) edges, filling the
				// grid gap toward a neighbor.
				cfigOut[0].Add(new cCrossDisplayLine(miCellWidth, i4, i6, i5, 2));

				// Diagonal piece 1 starts at the bottom-right corner as a 45-degree line; each
				// step takes the line at index i17 and adds one copy a pixel lower and one a pixel
				// lower and further left, i4 pairs in all, thickening the diagonal. The loop reads
				// only lines already added.
				cfigOut[1].Add(new cCrossDisplayLine(miCellWidth - 1, i4 + i5, i4 + i6 + 1, i4 + i6 + 1, 0));
				for (i17 = 0; i17 <= 2 * (i4 - 1); i17 += 2) {
					cl = cfigOut[1].mLines[i17];
					cfigOut[1].Add(new cCrossDisplayLine(cl.miX1, cl.miY1 + 1, cl.miX2 - 1, cl.miY2 - 1, 0));
					cfigOut[1].Add(new cCrossDisplayLine(cl.miX1 - 1, cl.miY1 + 1, cl.miX2, cl.miY2, 0));
				}

				cfigOut[2].Add(new cCrossDisplayLine(i4, miCellHeight, i5, i6, 2));

				// Pieces 3, 5 and 7 are mirror images built in order, each reading the previous
				// list: 3 flips piece 1 left-right about the cell (x becomes miCellWidth-1-x, dx
				// negated), 5 flips piece 3 top-bottom, 7 flips piece 5 left-right.
				foreach(cCrossDisplayLine
							clTemp
						in cfigOut[1].mLines)
				{
					cfigOut[3].Add(new cCrossDisplayLine(miCellWidth - 1 - clTemp.miX1, clTemp.miY1, -clTemp.miX2, clTemp.miY2, 0));
				}

				cfigOut[4].Add(new cCrossDisplayLine(-i6, i4, i6, i5, 2));
				
				foreach(cCrossDisplayLine
							clTemp
						in cfigOut[3].mLines)
				{
					cfigOut[5].Add(new cCrossDisplayLine(clTemp.miX1, miCellHeight - 1 - clTemp.miY1, clTemp.miX2, -clTemp.miY2, 0));
				}
				
				cfigOut[6].Add(new cCrossDisplayLine(i4, -i6, i5, i6, 2));

				foreach(cCrossDisplayLine
							clTemp
						in cfigOut[5].mLines)
				{
					cfigOut[7].Add(new cCrossDisplayLine(miCellWidth - 1 - clTemp.miX1, clTemp.miY1, -clTemp.miX2, clTemp.miY2, 0));
				}


				miCellMidX = miCellTextX + gV.HalfRound(miCellTextWidth);
				miCellMidY = miCellTextY + gV.HalfRound(miCellTextHeight);
			}
			#endregion if (viPolygons == 8)

			// Renders each of the 23 slots: picks a figure and color, finds the bounding box of
			// its lines, draws them into a bitmap of that size and stores the box's top-left as
			// the offset. col holds three color slots; only SHAD fills them with distinct colors
			// (wall, light and dark shadow).
			col = new Color[3];
			for (i = 0; i <= 22; i++) {
				cfig = null;
				col1 = default(Color);

				switch (i) {
					case (int)nBMP.WHOLE_WALL:
						cfig = cfigIn;
						// Octagons use moWall for the whole cell and moGapEmpty for visible gaps;
						// squares and hexagons swap those two colors.
						col1 = viPolygons == 8 ? moWall : moGapEmpty;
						break;
					case (int)nBMP.WHOLE_CANVAS:
						cfig = cfigIn;
						col1 = moField;
						break;
					case (int)nBMP.BLOCK_CURSOR:
						cfig = cfigFixed;
						col1 = moBlockCursor;
						break;
					case (int)nBMP.BLOCK_TEXT:
						cfig = cfigFixed;
						col1 = moBlock;
						break;
					case (int)nBMP.SHAD:
						cfig = cfigEmptyInfix;
						col[0] = moWall;
						col[1] = moBlockShadowL;
						col[2] = moBlockShadowD;
						break;
					case (int)nBMP.CANVAS_CURSOR:
						cfig = cfigCursorInfix;
						col1 = moFieldCursor;
						break;
					case (int)nBMP.CANVAS_HIGHLIGHT:
						cfig = cfigCursorInfix;
						col1 = moFieldHighlight;
						break;
					// Slots 7 to 14 are cfigOut[i-7] in the visible gap color, 15 to 22 the same
					// pieces in the covering color, moDesk for octagons whose gaps lie outside the
					// cell and moField for shapes whose strips lie inside.
					default:
						if (i >= 15) {
							cfig = cfigOut[i - 15];
							col1 = viPolygons == 8 ? moDesk : moField;
							break;
						} else {
							cfig = cfigOut[i - 7];
							col1 = viPolygons == 8 ? moGapEmpty : moWall;
							break;
						}
				}

				// Every slot except SHAD sets all three color slots to one color, so a line's
				// color index then makes no difference.
				if (i != 4) {
					col[0] = col1;
					col[1] = col1;
					col[2] = col1;
				}

				// A figure with no lines gets no bitmap, and DrawBitmap then neither draws nor
				// invalidates that slot.
				if (cfig.LineCount == 0) {
					mbmpCell[i] = null;
					miBmpOffsetX[i] = 0;
					miBmpOffsetY[i] = 0;
				} else {
					i3 = 0;
					i1 = 0;
					i2 = 0;
					i4 = 0;
					foreach(cCrossDisplayLine
								cline 
							in cfig.mLines)
					{
						// Each line spans x1..x1+dx and y1..y1+dy; ends are swapped when dx or dy
						// is negative, and the first line seeds the box. Example: the 40 px
						// square's cfigIn line (0,0,40,40) gives a box 0..40 and a 41x41 bitmap.
						i9 = cline.miX1;
						i10 = cline.miY1;
						i11 = i9 + cline.miX2;
						i12 = i10 + cline.miY2;
						if (i9 > i11) {
							i13 = i9;
							i9 = i11;
							i11 = i13;
						}
						if (i10 > i12) {
							i14 = i10;
							i10 = i12;
							i12 = i14;
						}
						if (ReferenceEquals(cline, cfig.mLines[0])) {
							i3 = i9;
							i1 = i11;
							i2 = i10;
							i4 = i12;
						} else {
							i3 = Math.Min(i3, i9);
							i1 = Math.Max(i1, i11);
							i2 = Math.Min(i2, i10);
							i4 = Math.Max(i4, i12);
						}
					}

					// One is added to each size because the box includes both of its ends.
					bmp = new cBitmap((i1 - i3) + 1, (i4 - i2) + 1, cBitmap.moDEFAULT_TRANSPARENT, true);
					foreach(cCrossDisplayLine
								cline 
							in cfig.mLines)
					{
						iIndexFill = cline.mhFill;
						iIndexStyle = cline.mhCol;
						// Coordinates are shifted by the box's top-left so the smallest point,
						// even a negative one, lands at pixel 0.
						i15 = cline.miX1 - i3;
						i16 = cline.miY1 - i2;
						i17 = i15 + cline.miX2;
						i18 = i16 + cline.miY2;

						switch (iIndexFill) {
							case 0: /*Line*/
								// cBitmap takes both x values first, then both y values.
								bmp.DrawLine(i15, i17, i16, i18, col[iIndexStyle]);
								break;
							case 1: // outline 
								bmp.DrawRectangle(Math.Min(i15, i17), Math.Max(i15, i17), Math.Min(i16, i18), Math.Max(i16, i18), col[iIndexStyle]);
								break;
							case 2: //fill rect
								// Filled rectangles treat dx and dy as pixel counts, so the far
								// edge is pulled in by one; a (0,0,40,40) fill covers 0..39.
								i17 += -1;
								i18 += -1;
								bmp.FillRectangle(Math.Min(i15, i17), Math.Max(i15, i17), Math.Min(i16, i18), Math.Max(i16, i18), col[iIndexStyle]);
								break;
						}
					}

					// The stored offset undoes the shift at draw time, as DrawBitmap adds it to
					// the cell origin.
					mbmpCell[i] = bmp.ToBitmap();
					miBmpOffsetX[i] = i3;
					miBmpOffsetY[i] = i2;
				}
			}
		}

		/// <summary>
		/// Builds a hexagon's inner shape into vCFigIn and its rim pieces into vCFigOut for a given
		/// rim size and pair of color slots. From CalcCell, viSteps is i4 (height of each pointed
		/// end), viVert is i5 (height of the straight sides), viHalfW is 2*i4, half the cell width,
		/// and viHalfH half the cell height.
		/// </summary>
		private void CalcCellCalcInAndOut6(int viSteps, int viVert, int viHalfW, int viHalfH, cCrossDisplayFigure vCFigIn, cCrossDisplayFigure[] vCFigOut, short vhCSL, short vhCSD, int viRimW, int viRimH) {
			int
				i;
			int
				i1;

			// Rows below the rim widen by 4 px each around the center, mirrored top and bottom,
			// until the row plus the rim on both sides would reach the cell width; then one filled
			// rectangle covers the remaining middle rows and the loop ends. If viHalfH is not
			// above viRimH nothing is added.
			i = 2;
			for (i1 = viRimH + 1; i1 <= viHalfH; i1++) {
				if (2 * (i + viRimW) < miCellWidth) {
					vCFigIn.Add(new cCrossDisplayLine(viHalfW - i, i1, 2 * i, 0, 0));
					vCFigIn.Add(new cCrossDisplayLine(viHalfW - i, miCellHeight - 1 - i1, 2 * i, 0, 0));
				} else {
					vCFigIn.Add(new cCrossDisplayLine(viRimW, i1, miCellWidth - 2 * viRimW, miCellHeight - 2 * i1, 2));
					break;
				}
				i += 2;
			}

			// Slanted rim lines, repeated viRimH+1 times a pixel apart: pieces 6 and 5 run from
			// the top point down to the right and left in vhCSL, pieces 1 and 2 form the lower
			// right and lower left slants in vhCSD.
			for (i = 1; i <= viRimH + 1; i++) {
				vCFigOut[6].Add(new cCrossDisplayLine(viHalfW, i - 1, viHalfW - 1, viSteps, 0, vhCSL));
				vCFigOut[5].Add(new cCrossDisplayLine(viHalfW, i - 1, -viHalfW, viSteps, 0, vhCSL));
				vCFigOut[2].Add(new cCrossDisplayLine(viHalfW - 1, viSteps + viVert + viSteps - i, -viHalfW, -viSteps, 0, vhCSD));
				vCFigOut[1].Add(new cCrossDisplayLine(miCellWidth - 2, viSteps + viVert + 1 - i, -viHalfW, viSteps, 0, vhCSD));
			}

			// Piece 4 holds the left side: a small filled corner at its bottom in vhCSD plus
			// viRimW vertical lines in vhCSL; piece 0 gets viRimW vertical lines on the right in
			// vhCSD. Pieces 3 and 7 receive nothing here.
			vCFigOut[4].Add(new cCrossDisplayLine(0, viSteps + viVert - viRimH, viRimW, viRimH, 2, vhCSD));

			for (i = 1; i <= viRimW; i++) {
				vCFigOut[4].Add(new cCrossDisplayLine(i - 1, viSteps - gV.HalfFloor(i), 0, viVert - 1, 0, vhCSL));
				vCFigOut[0].Add(new cCrossDisplayLine(miCellWidth - i, viSteps + gV.HalfFloor(i), 0, viVert, 0, vhCSD));
			}
		}

		/// <summary>
		/// Octagon counterpart, called once with cfigFixed and cfigEmptyInfix for the block face
		/// and its bevel. viSteps is i4 (corner length), viVert is i5 (straight edge) and viRimD
		/// the rim thickness along the diagonals.
		/// </summary>
		private void CalcCellCalcInAndOut8(int viSteps, int viVert, int viHalfH, cCrossDisplayFigure vCFigIn, cCrossDisplayFigure[] vCFigOut, short vhCSL, short vhCSD, int viRimW, int viRimH, int viRimD) {
			int
				i;
			int
				i1;
			int
				i2;

			i = 2;
			// Each row from the rim to mid-height is inset by viSteps - row + viRimD, one pixel
			// less per row like a 45-degree corner, mirrored at the bottom; once the inset minus
			// one no longer exceeds the rim, a filled rectangle covers the middle and the loop
			// stops. Example: viSteps 11, viRimD 4, viRimW 3 start at row 3 with inset 12, and the
			// fill takes over at row 11 where the inset is 4.
			for (i1 = viRimH; i1 <= viHalfH; i1++) {
				i2 = viSteps - i1 + viRimD;
				if (i2 - 1 > viRimW) {
					if (miCellWidth - 2 * i2 > 0) {
						vCFigIn.Add(new cCrossDisplayLine(i2, i1, miCellWidth - 2 * i2, 0, 0));
						vCFigIn.Add(new cCrossDisplayLine(i2, miCellHeight - 1 - i1, miCellWidth - 2 * i2, 0, 0));
					}
				} else {
					vCFigIn.Add(new cCrossDisplayLine(viRimW, i1, miCellWidth - 2 * viRimW, miCellHeight - 2 * i1, 2));
					break;
				}
				i += 2;
			}

			if (vCFigOut[0] == null) {
				return;
			}

			// Diagonal rim lines, viRimD of them, each moved inward from the corner and with odd i
			// one pixel longer: upper corners 7 and 5 in vhCSL, lower corners 1 and 3 in vhCSD.
			for (i = 1; i <= viRimD; i++) {
				i1 = i & 1;
				vCFigOut[7].Add(new cCrossDisplayLine(miCellWidth - viSteps - gV.HalfFloor(i + 1), gV.HalfFloor(i), viSteps + i1, viSteps + i1, 0, vhCSL));
				vCFigOut[5].Add(new cCrossDisplayLine((viSteps - 1) + gV.HalfFloor(i + 1), gV.HalfFloor(i), -(viSteps + i1), viSteps + i1, 0, vhCSL));
				vCFigOut[1].Add(new cCrossDisplayLine(miCellWidth - viSteps - gV.HalfFloor(i + 1), miCellHeight - 1 - gV.HalfFloor(i), viSteps + i1, -viSteps - i1, 0, vhCSD));
				vCFigOut[3].Add(new cCrossDisplayLine((viSteps - 1) + gV.HalfFloor(i + 1), miCellHeight - 1 - gV.HalfFloor(i), -(viSteps + i1), -viSteps - i1, 0, vhCSD));
			}

			// Straight rim lines: left (4) and top (6) in vhCSL, right (0) and bottom (2) in
			// vhCSD, each one pixel further in and two pixels shorter than the previous.
			for (i = 1; i <= viRimW; i++) {
				vCFigOut[4].Add(new cCrossDisplayLine(i - 1, viSteps - 1 + i, 0, viVert - 2 * (i - 1), 0, vhCSL));
				vCFigOut[0].Add(new cCrossDisplayLine(miCellWidth - i, viSteps - 1 + i, 0, viVert - 2 * (i - 1), 0, vhCSD));
			}

			for (i = 1; i <= viRimH; i++) {
				vCFigOut[6].Add(new cCrossDisplayLine(viSteps - 1 + i, i - 1, viVert - 2 * (i - 1), 0, 0, vhCSL));
				vCFigOut[2].Add(new cCrossDisplayLine(viSteps - 1 + i, miCellHeight - i, viVert - 2 * (i - 1), 0, 0, vhCSD));
			}
		}

		/// <summary>
		/// When cMonoProblem.CreateGraphicsProblem is set, no Graphics is created and the cell's
		/// areas only go to vdelInvalidatePicRect for a later repaint; otherwise a Graphics from
		/// vdelPicCreateGraphics is drawn on directly.
		/// </summary>
		internal void PaintOrInvalidateField(PicCreateGraphics vdelPicCreateGraphics, InvalidatePicRect vdelInvalidatePicRect, cColors vColors, cStys vStys, cCrossField vField, int viPx, int viPy, bool vbShowMistakes,  bool vbDeleteBridge, cUnitOpt vUnitOpt) {
			if (cMonoProblem.CreateGraphicsProblem) {
				PaintOrInvalidateField(vColors, null, vdelInvalidatePicRect, vStys, vField, viPx, viPy, vbShowMistakes, vbDeleteBridge, vUnitOpt);
			} else {
				PaintOrInvalidateField(vColors, vdelPicCreateGraphics(), null, vStys, vField, viPx, viPy, vbShowMistakes, vbDeleteBridge, vUnitOpt);
			}
		}
		/// <summary>
		/// Draws one cell at board position viPx, viPy, layering the base bitmap, the gap pieces
		/// and then the letter. With g null it only invalidates its bitmap areas; text and the
		/// speaker image need a Graphics and are skipped. Positions and bitmaps come from Calc.
		/// </summary>
		internal void PaintOrInvalidateField(cColors vColors, Graphics g, InvalidatePicRect vdelInvalidatePicRect, cStys vStys, cCrossField vField, int viPx, int viPy, bool vbShowMistakes, bool vbDeleteBridge, cUnitOpt vUnitOpt) {
			const string csUML_SOLID = "●";
			char
				cLetter;
			bool
				bMistake;
			int
				iStyle;
			int
				iStat;
			int
				iBridges;
			int
				xPoint;
			int
				yPoint;
			int
				iBitValue;
			int
				i;
			bool
				bCrossNotAN;
			Color
				colText;
			cCrossFieldSpeaker
				cspk;
			int
				iCellPicScale;
			Image
				img;
			float
				fRatio;
			float
				fHeight;
			float
				fWidth;

			cLetter = vField.GetFieldText(viPx, viPy);
			iStat = (int)vField.GetFieldStatus(viPx, viPy);
			iBridges = vField.GetFieldBridges(viPx, viPy);
			iStyle = vField.GetFieldStyle(viPx, viPy);
			// Cell origin is the board offset plus column and row steps counted from the left and
			// top border. Example for the square layout with offsets 0 and 30 and 40 px steps:
			// column miBrdL+2, row miBrdT+1 lands at 80, 70.
			xPoint = miOffsetX_Px + (viPx - vField.miBrdL) * miCellDistHorX + (viPy - vField.miBrdT) * miCellDistVerX;
			yPoint = miOffsetY_Px + (viPx - vField.miBrdL) * miCellDistHorY + (viPy - vField.miBrdT) * miCellDistVerY;

			// Block cells: face bitmap by status (0 plain, 2 cursor, other statuses none), then
			// the bevel on top.
			if (cLetter == cCrossField.FieldCharBlock) {
				switch (iStat) {
					case 0:
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.BLOCK_TEXT, xPoint, yPoint);
						break;
					case 2:
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.BLOCK_CURSOR, xPoint, yPoint);
						break;
				}
				DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.SHAD, xPoint, yPoint);
				if (g == null) {
					return;
				}
				cspk = vField.Speaker(viPx, viPy);
				if ((cspk != null) && cspk.mbSpeakerVisible) {
					// The speaker icon fills the text height keeping its aspect ratio, shrunk by 2
					// px top and bottom for squares with room, and is centered horizontally; a
					// zero-height image gives ratio 0 and so zero width. When gV.Confirm(false)
					// returns true the width is negated before drawing.
					iCellPicScale = 2;
					img = gM.OS.ImageAudForCrossword;
					fRatio = img.Height <= 0 ? 0f : (float)((double)img.Width / img.Height);

					xPoint += miCellTextX;
					yPoint += miCellTextY;
					fHeight = 0f;
					if (vField.miPolygons == 4 && miCellTextHeight > 2 * iCellPicScale) {
						fHeight = miCellTextHeight - 2 * iCellPicScale;
						yPoint += iCellPicScale;
					} else {
						fHeight = miCellTextHeight;
					}
					fWidth = fHeight * fRatio;

					xPoint += gV.HalfFloor(miCellTextWidth - Convert.ToInt32(fWidth));

					g.InterpolationMode = gM.meDRAW_IMAGE_INTERPOLATION_MODE;

					if (gV.Confirm(false)) {
						fWidth = -fWidth;
					}

					g.DrawImage(img, xPoint, yPoint, fWidth, fHeight);
				}
				return;
			}

			switch (iStat) {
				case 0:
					// Status 0 uses the whole-cell wall bitmap only in Search training when the
					// cell has any bridge bit set; statuses 1 and 2 use highlight and cursor,
					// other statuses draw no base.
					if (vUnitOpt.meTrainType == gM.nTT.Search && vField.GetFieldBridges(viPx, viPy) != 0) {
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.WHOLE_WALL, xPoint, yPoint);
					} else {
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.WHOLE_CANVAS, xPoint, yPoint);
					}
					break;
				case 1:
					DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.CANVAS_HIGHLIGHT, xPoint, yPoint);
					break;
				case 2:
					DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.CANVAS_CURSOR, xPoint, yPoint);
					break;
			}

			// Bit i selects gap slot i. For octagons a set bit draws the visible piece, for
			// squares and hexagons a clear bit does; the opposite case paints the covering piece
			// only when vbDeleteBridge is true. Slots with empty figures, such as 1, 3, 5 and 7
			// for squares, draw nothing.
			iBitValue = 1; /* least significant bit is for UP */
			for (i = 0; i <= 7; i++) {
				if (vField.miPolygons == 8) {
					if ((iBridges & iBitValue) != 0) {
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.GAP_VISIBLE + i, xPoint, yPoint);
					} else if (vbDeleteBridge) {
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.GAP_INVISIBLE + i, xPoint, yPoint);
					}
				} else {
					if ((iBridges & iBitValue) == 0) {
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.GAP_VISIBLE + i, xPoint, yPoint);
					} else if (vbDeleteBridge) {
						DrawBitmap(g, vdelInvalidatePicRect, (int)nBMP.GAP_INVISIBLE + i, xPoint, yPoint);
					}
				}
				iBitValue *= 2;
			}

			if (g == null) {
				return;
			}
			bMistake = false;
			// Mistakes are marked only in Cross training with vbShowMistakes; a letter that
			// differs from the solution is drawn in moFieldTextMis.
			if (vbShowMistakes && vUnitOpt.meTrainType == gM.nTT.Cross) {
				bMistake = cLetter != vField.GetFieldSolution(viPx, viPy);
			}

			// Blank cells get no text. With mbHideTextAN in Cross training a solid dot is drawn
			// instead of the letter.
			if (cLetter != ' ') {
				bCrossNotAN = (vUnitOpt.mbHideTextAN == true) && (vUnitOpt.meTrainType == gM.nTT.Cross);
				if (bMistake) {
					colText = moFieldTextMis;
				} else {
					colText = TextColor(vColors, iStyle);
				}

				// Uses the size index chosen in Calc, and the cell's own style when the field is
				// style sensitive.
				mTextRenderer.Font = TextFont(vStys, iStyle, miBasicSize, vField.mbStyleSens);

				if (bCrossNotAN) {
					mTextRenderer.Text = csUML_SOLID;
				} else {
					if (bMistake && cLetter == ' ') {
						mTextRenderer.Text = "_";
					} else {
						mTextRenderer.Text = cLetter.ToString();
					}
				}

				// Centers the text on the text-box center by subtracting half the rendered width
				// and height.
				xPoint += miCellMidX - gV.HalfRound(mTextRenderer.Width());
				yPoint += miCellMidY - gV.HalfRound(mTextRenderer.Height());
				mTextRenderer.DrawText(g, xPoint, yPoint, colText);
			}
		}
		/// <summary>
		/// Stamps slot viIBmp at the cell origin plus its stored offset, or with g null hands that
		/// same rectangle, sized as the bitmap, to the invalidate delegate. Empty slots are
		/// ignored.
		/// </summary>
		private void DrawBitmap(Graphics g, InvalidatePicRect vdelInvalidatePicRect, int viIBmp, int viX, int viY) {
			if (mbmpCell[viIBmp] == null) {
				return;
			}
			if (g == null) {
				vdelInvalidatePicRect(new Rectangle(viX + miBmpOffsetX[viIBmp], viY + miBmpOffsetY[viIBmp], mbmpCell[viIBmp].Width, mbmpCell[viIBmp].Height));
			} else {
				g.DrawImage(mbmpCell[viIBmp], viX + miBmpOffsetX[viIBmp], viY + miBmpOffsetY[viIBmp]);
			}
		}

		/// <summary>
		/// Every style gets the CrossFieldText color; viICWSty does not change the result.
		/// </summary>
		private static Color TextColor(cColors vColors, int viICWSty) {
			return vColors.Col(cColors.nType.CrossFieldText);
		}

		/// <summary>
		/// With vbStyleSens the style index is first passed through ValidStyInd and that style's
		/// font is used at the size for viBasicSize; otherwise bold Arial at that point size,
		/// whatever the style.
		/// </summary>
		private static Font TextFont(cStys vStys, int viISty, int viBasicSize, bool vbStyleSens) {
			if (vbStyleSens) {
				int iVStyle = vStys.ValidStyInd(viISty);

				return vStys.StyToFontForPaint(iVStyle, gM.mFontSizes.Size(viBasicSize));
			} else {
				return gV.NewSecureFont("Arial", gM.mFontSizes.Size(viBasicSize), FontStyle.Bold, GraphicsUnit.Point, 0);
			}
		}

		/// <summary>
		/// Full repaint: clears to the desk color, then visits each position from PositionTopLeft
		/// until PositionAdvance returns true, painting each cell. Both branches clear; the branch
		/// only resets mbPicCrosswordClear. Any exception is caught and dropped, so painting stops
		/// at the failing cell.
		/// </summary>
		internal void PaintAll(cColors vColors, Graphics g, cStys vStys, cCrossField vField, bool vbDeleteBridge, bool vbShowMistakes, cUnitOpt vUnitOpt) {
			cCrossPos cursToBeDrawn = new cCrossPos();
			
			try {
				if (!mbCrosswordVisible) {
					g.Clear(moDesk);
					return;
				}

				if (mbPicCrosswordClear) {
					g.Clear(moDesk);
					mbPicCrosswordClear = false;
				} else {
					g.Clear(moDesk);
				}

				vField.PositionTopLeft(cursToBeDrawn);

				do {
					PaintOrInvalidateField(vColors, g, null, vStys, vField, cursToBeDrawn.X, cursToBeDrawn.Y, vbShowMistakes, vbDeleteBridge, vUnitOpt);
				} while (!vField.PositionAdvance(cursToBeDrawn));
			} catch {
			}
		}

		/// <summary>
		/// Hit test inverting the cell-origin formula: the row comes from the vertical step, then
		/// the row's horizontal shift is removed before dividing by the column step; HorY is
		/// ignored as it is zero in every layout. Example with hexagon steps 40, -20, 32 and
		/// offsets 50, 0: pixel (75, 40) gives row 1, then (75-50+20)/40 gives column 1, both plus
		/// the border.
		/// </summary>
		internal cCrossPos GetFieldPosition(cCrossField vField, int viX_Px, int viY_Px) {
			int i, i1, i2;

			i2 = gV.DivFloor(viY_Px - miOffsetY_Px, miCellDistVerY);
			i1 = gV.DivFloor(viX_Px - miOffsetX_Px - (i2 * miCellDistVerX), miCellDistHorX);
			i = i1 + vField.miBrdL;
			i2 += vField.miBrdT;
			return new cCrossPos(i, i2);
		}
		/// <summary>
		/// PaintAll then only clears the surface until Calc runs again.
		/// </summary>
		internal void Hide() {
			mbCrosswordVisible = false;
		}
		/// <summary>
		/// Sets the flag that PaintAll checks and resets before painting.
		/// </summary>
		internal void Refresh() {
			mbPicCrosswordClear = true;
		}
	}
}
