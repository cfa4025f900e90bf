/*
 * Holds the small records used while laying out a crossword, and a preview that draws its
 * progress. cCrossFieldCwBest copies a cCrossFieldPlace and may shift its column by one.
 * cCrossFieldPreview collects points and lines through AddPoint and AddLine, and Paint draws them.
 * Every access to the two lists, including Clear, goes through one lock.
 */
using System;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.UI;

namespace Vok.Core.Training.Puzzle
{
	class cCrossFieldPrelimCw
	{
		internal int miDim1;
		internal int miDim2;
		internal int miDim3;
		internal char maText;
		internal char maStyle;

		/// <summary>
		/// The short constructor leaves maStyle at its default character '\0'.
		/// </summary>
		internal cCrossFieldPrelimCw(int viDim1, int viDim2, int viDim3, char vaText)
		{
			miDim1 = viDim1;
			miDim2 = viDim2;
			miDim3 = viDim3;
			maText = vaText;
		}

		internal cCrossFieldPrelimCw(int viDim1, int viDim2, int viDim3, char vaText, char vaStyle)
		{
			miDim1 = viDim1;
			miDim2 = viDim2;
			miDim3 = viDim3;
			maText = vaText;
			maStyle = vaStyle;
		}
	}

	class cCrossFieldPrelimCwFT
	{
		internal bool mbFrom;
		internal int miDim1;
		internal int miDim2;
		internal int miValue;

		internal cCrossFieldPrelimCwFT(bool vbFrom, int viDim1, int viDim2, int viVal)
		{
			mbFrom = vbFrom;
			miDim1 = viDim1;
			miDim2 = viDim2;
			miValue = viVal;
		}
	}

	class cCrossFieldCwBest
	{
		internal int miCAbf;
		internal int miScore;
		internal int miSys;
		internal int miRow;
		internal int miCol;
		internal bool mbReverse;

		/// <summary>
		/// With blocks in use (vbNoBlocks false), the stored column is one past the place column.
		/// For example, place column 5 is stored as 6; without blocks it stays 5.
		/// </summary>
		internal cCrossFieldCwBest(int viCAbf, int viScore, cCrossFieldPlace vPlace,
			bool vbNoBlocks)
		{
			miCAbf = viCAbf;
			miScore = viScore;
			miSys = vPlace.miSys;
			miRow = vPlace.miRow;
			if (vbNoBlocks)
			{
				miCol = vPlace.miCol;
			}
			else
			{
				miCol = vPlace.miCol + 1;
			}
			mbReverse = vPlace.mbReverse;
		}
	}

	class cCrossFieldSpeaker
	{
		internal int miPosX;
		internal int miPosY;
		internal bool mbSpeakerVisible;

		internal cCrossFieldSpeaker(int viPosX, int viPosY, bool vbSpeakerVisible)
		{
			miPosX = viPosX;
			miPosY = viPosY;
			mbSpeakerVisible = vbSpeakerVisible;
		}
	}

	class cCrossFieldPlace
	{
		internal int miSys;
		internal int miRow;
		internal int miCol;
		internal bool mbReverse;

		internal cCrossFieldPlace ()
		{}

		internal void SetValues(int viSys, int viRow, int viCol, bool vbReverse)
		{
			miSys = viSys;
			miRow = viRow;
			miCol = viCol;
			mbReverse = vbReverse;
		}

		/// <summary>
		/// Copies all four fields one by one, so the two places stay separate objects afterwards.
		/// </summary>
		internal void CopyFrom(cCrossFieldPlace vSource)
		{
			miSys = vSource.miSys;
			miRow = vSource.miRow;
			miCol = vSource.miCol;
			mbReverse = vSource.mbReverse;
		}
	}

	class cCrossFieldPreview
	{
		List<cPoint> mPoints = new List<cPoint>();
		List<cLine> mLines = new List<cLine>();
		// The worker thread of the crossword creation adds while the window paints the preview.
		readonly object mLock = new object();

		internal class cPoint
		{
			internal int miX;
			internal int miY;

			internal cPoint(int viX, int viY)
			{
				miX = viX;
				miY = viY;
			}
		}

		internal class cLine
		{
			internal int miX1;
			internal int miY1;
			internal int miX2;
			internal int miY2;

			internal cLine(int viX1, int viY1, int viX2, int viY2)
			{
				miX1 = viX1;
				miY1 = viY1;
				miX2 = viX2;
				miY2 = viY2;
			}

			/// <summary>
			/// True only when all four coordinates fit the signed 16-bit range -32768..32767. A
			/// line ending at x 40000 fails and AddLine drops it.
			/// </summary>
			internal bool IsValid
			{
				get
				{
					return ( Allows(miX1) && Allows(miX2)
							&& Allows(miY1) && Allows(miY2) );
				}
			}

			static bool Allows(int viValue)
			{
				return ( viValue >= Int16.MinValue
						&& viValue <= Int16.MaxValue );
			}
		}

		internal cCrossFieldPreview()
		{}

		/// <summary>
		/// Clear takes the same lock as Paint, so it waits until a running Paint has finished
		/// before swapping in empty lists.
		/// </summary>
		internal void Clear()
		{
			lock (mLock)
			{
				mPoints = new List<cPoint>();
				mLines = new List<cLine>();
			}
		}

		internal void AddPoint(cPoint vNewPoint)
		{
			lock (mLock) { mPoints.Add(vNewPoint); }
		}

		/// <summary>
		/// The range check reads only the line itself, so it runs outside the lock; a line that
		/// fails it is dropped without notice.
		/// </summary>
		internal void AddLine(cLine vNewLine)
		{
			if (vNewLine.IsValid)
			{
				lock (mLock) { mLines.Add(vNewLine); }
			}
		}

		/// <summary>
		/// Fills the whole surface with the highlight colour, then draws in the highlight-text
		/// colour. Lines are drawn first and points (1x1 rectangles) after, so points stay visible
		/// on top of lines.
		/// </summary>
		internal void Paint(
			System.Drawing.Graphics g,
			cColors vColors)
		{
			System.Drawing.Color crHighlight = vColors.Col(cColors.nType.SystemHighlightText);
			System.Drawing.Pen p = new System.Drawing.Pen(crHighlight);
			p.Width = 1f;
			System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(crHighlight);

			System.Drawing.Color crLight = vColors.Col(cColors.nType.SystemHighlight);
			g.Clear(crLight);

			lock (mLock)
			{
			foreach (cLine vLine in mLines)
			{
				g.DrawLine(p, vLine.miX1, vLine.miY1, vLine.miX2, vLine.miY2);
			}

			foreach (cPoint vPoint in mPoints)
			{
				g.FillRectangle(b, vPoint.miX, vPoint.miY, 1, 1);
			}
			}

			b.Dispose();
			p.Dispose();
		}
	}
}
