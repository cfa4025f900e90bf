/*
 * Stores a crossword grid as rows of characters, plus the code that derives further grids from a
 * reference row, called system 0 here. Each row keeps a border range (miBrdMin..miBrdMax) and a
 * column range. An empty range is marked by min above max, so the first recorded cell sets both
 * ends. The Create* methods walk system 0's border range to build solution, input, style and
 * bridge grids. The load and save methods write and read borders and fields in matching order.
 * cCrossPos is a mutable grid position that steps along the direction of a cCrossAbf.
 */
using System;
using System.Text;
using Vok.Core;
using Vok.Core.Upgrade;
using Vok.Core.User;
using Vok.Core.UI;

namespace Vok.Core.Training.Puzzle
{
	class cCrossFieldSys
	{
		internal static int miREQ_VERSION
			= gV.MaxInt(
			30000,
			30000);

		internal int miNRow;
		internal int miNCol;
		internal cCrossFieldSysRow[] mRow;

		internal int miRowMin;
		internal int miRowMax;
		internal int miColMin;
		internal int miColMax;

		internal cCrossFieldSys(int viNRow, int viNCol, int viDim)
		{
			miNRow = viNRow;
			miNCol = viNCol;
			// Rows 0..viDim are allocated, but the loops use rows 1..miNRow, so miNRow must not
			// exceed viDim.
			mRow = new cCrossFieldSysRow[viDim + 1];
			for (int ii = 0; ii <= viDim; ii++)
			{
				mRow[ii] = new cCrossFieldSysRow(viDim);
			}
		}

		/// <summary>
		/// After clearing each row, the grid ranges are set to empty markers. For example, miNCol
		/// 10 gives miColMin 11 and miColMax -1.
		/// </summary>
		internal void ClearFields(bool vbCalcBorders, bool vbStyleSens)
		{
			for (int ii = 1; ii <= miNRow; ii++)
			{
				mRow[ii].ClearFields(miNCol, vbStyleSens);
			}
			miColMin = miNCol + 1;
			miColMax = -1;
			miRowMin = miNRow + 1;
			miRowMax = -1;
		}

		/// <summary>
		/// Reads six header values, then one border record per row from min(miRowMin, viBrdT) to
		/// max(miRowMax, viBrdT + viBrdH). For example, rows 3..8 with top 2 and height 7 gives
		/// rows 2..9.
		/// </summary>
		internal void LoadVT2(cInput vInput, int viBrdT, int viBrdH)
		{
			miNRow = vInput.ReadInt();
			miNCol = vInput.ReadInt();
			miRowMin = vInput.ReadInt();
			miRowMax = vInput.ReadInt();
			miColMin = vInput.ReadInt();
			miColMax = vInput.ReadInt();
			for (int ii = Math.Min(miRowMin, viBrdT);
				ii <= Math.Max(miRowMax, (viBrdT + viBrdH));
				ii++)
			{
				mRow[ii].LoadVT2(vInput);
			}
		}

		/// <summary>
		/// The read order and row range must match SaveBorder exactly, or every value after the
		/// first difference is misread.
		/// </summary>
		internal void LoadBorder(cDataReader vDrd, int viBrdT, int viBrdH)
		{
			miNRow = vDrd.ReadInt32();
			miNCol = vDrd.ReadInt32();
			miRowMin = vDrd.ReadInt32();
			miRowMax = vDrd.ReadInt32();
			miColMin = vDrd.ReadInt32();
			miColMax = vDrd.ReadInt32();
			for (int ii = Math.Min(miRowMin, viBrdT);
				ii <= Math.Max(miRowMax, (viBrdT + viBrdH));
				ii++)
			{
				mRow[ii].LoadBorder(vDrd);
			}
		}

		internal void SaveBorder(cDataWriter vDwr, int viBrdT, int viBrdH)
		{
			vDwr.Write(miNRow);
			vDwr.Write(miNCol);
			vDwr.Write(miRowMin);
			vDwr.Write(miRowMax);
			vDwr.Write(miColMin);
			vDwr.Write(miColMax);
			for (int ii = Math.Min(miRowMin, viBrdT);
				ii <= Math.Max(miRowMax, (viBrdT + viBrdH));
				ii++)
			{
				mRow[ii].SaveBorder(vDwr);
			}
		}

		/// <summary>
		/// Each direction (dx, dy) maps to one bit for the cell being left (ii1) and the opposite
		/// bit for the cell entered (ii2), so a bridge gets matching marks at both ends of every
		/// step. Bits are ORed in, so bridges through the same cell in other directions are kept.
		/// </summary>
		internal void WriteBridge(int viBpx, int viBpy, int viBdx, int viBdy, int viBLen)
		{
			int ii1 = 0;
			int ii2 = 0;
			switch (viBdx)
			{
				case -1:
					switch (viBdy)
					{
						case -1:
							ii1 = 32;
							ii2 = 2;
							break;
						case 0:
							ii1 = 16;
							ii2 = 1;
							break;
						case 1:
							ii1 = 8;
							ii2 = 128;
							break;
					}
					break;
				case 0:
					switch (viBdy)
					{
						case -1:
							ii1 = 64;
							ii2 = 4;
							break;
						case 0:
							ii1 = 0;
							ii2 = 0;
							break;
						case 1:
							ii1 = 4;
							ii2 = 64;
							break;
					}
					break;
				case 1:
					switch (viBdy)
					{
						case -1:
							ii1 = 128;
							ii2 = 8;
							break;
						case 0:
							ii1 = 1;
							ii2 = 16;
							break;
						case 1:
							ii1 = 2;
							ii2 = 32;
							break;
					}
					break;
			}
			// The loop makes viBLen - 1 steps. For example, length 3 from (2,5) going right ORs 1
			// into (2,5), then 16 into (3,5), 1 into (3,5) and 16 into (4,5).
			for (int ii = 1; ii < viBLen; ii++)
			{
				mRow[viBpy].maCw[viBpx] = (char)(mRow[viBpy].maCw[viBpx] | ii1);
				viBpx += viBdx;
				viBpy += viBdy;
				mRow[viBpy].maCw[viBpx] = (char)(mRow[viBpy].maCw[viBpx] | ii2);
			}
		}

		/// <summary>
		/// Sets every row's border to the empty marker (miNCol + 1 .. -1), so the next
		/// CalcBordersSet calls rebuild it.
		/// </summary>
		internal void ResetBorders()
		{
			for (int ii = 1; ii <= miNRow; ii++)
			{
				mRow[ii].miBrdMin = (miNCol + 1);
				mRow[ii].miBrdMax = -1;
			}
		}
	}

	class cCrossFieldSysRow
	{
		internal const int miREQ_VERSION = 30000;

		internal char[] maCw;
		internal char[] maCwSty;

		internal int miBrdMin;
		internal int miBrdMax;
		internal int miColMin;
		internal int miColMax;

		internal cCrossFieldSysRow (int viDim)
		{
			maCw = new char[viDim + 1];
			maCwSty = new char[viDim + 1];
		}

		/// <summary>
		/// An empty border range gives a negative value. For example, miNCol 10 gives 1 + -1 - 11 =
		/// -11; LoadField clamps this with Math.Max.
		/// </summary>
		internal int BrdWidth
		{
			get
			{
				return (1 + miBrdMax - miBrdMin);
			}
		}

		/// <summary>
		/// Works within system 0's border range, not this row's own. Cells still empty there are
		/// turned into blocks.
		/// </summary>
		internal void CreateSolutionSys(cCrossFieldSysRow vSys0Row)
		{
			for (int ii = vSys0Row.miBrdMin; ii <= vSys0Row.miBrdMax; ii++)
			{
				if (maCw[ii] == cCrossField.maFIELD_EMPTY)
				{
					maCw[ii] = cCrossField.maFIELD_BLOCK;
				}
			}
		}

		/// <summary>
		/// Block cells keep their block, and every other cell becomes a space, so the input grid
		/// shows the layout but no letters.
		/// </summary>
		internal void CreateInputSysCross(cCrossFieldSysRow vSys0Row)
		{
			for (int ii = vSys0Row.miBrdMin; ii <= vSys0Row.miBrdMax; ii++)
			{
				if (vSys0Row.maCw[ii] == cCrossField.maFIELD_BLOCK)
				{
					maCw[ii] = cCrossField.maFIELD_BLOCK;
				}
				else
				{
					maCw[ii] = cCrossField.maFIELD_SPACE;
				}
			}
		}

		/// <summary>
		/// Copies system 0's row and replaces each block with a character drawn at random from
		/// vsSupply. The draw is 1-based, hence the - 1. vsSupply must not be empty, and with style
		/// sensitivity vsSupSty must be at least as long. The drawn style is written into system
		/// 0's maCwSty, not into this row.
		/// </summary>
		internal void CreateInputSysSearch(cCrossFieldSysRow vSys0Row,
			string vsSupply, bool vbStyleSens, string vsSupSty)
		{
			for (int ii = vSys0Row.miBrdMin; ii <= vSys0Row.miBrdMax; ii++)
			{
				maCw[ii] = vSys0Row.maCw[ii];
				if (maCw[ii] == cCrossField.maFIELD_BLOCK)
				{
					int iRnd = gV.RndInt(1, vsSupply.Length);
					maCw[ii] = vsSupply[iRnd - 1];
					if (vbStyleSens)
					{
						vSys0Row.maCwSty[ii] = vsSupSty[iRnd - 1];
					}
				}
			}
		}

		/// <summary>
		/// Copies system 0's style characters into this row's character array, so style can be
		/// handled like any other grid.
		/// </summary>
		internal void CreateStySys(cCrossFieldSysRow vSys0Row)
		{
			for (int ii = vSys0Row.miBrdMin; ii <= vSys0Row.miBrdMax; ii++)
			{
				maCw[ii] = vSys0Row.maCwSty[ii];
			}
		}

		/// <summary>
		/// Fills the border range with vaInit, which gives WriteBridge a base value to OR its
		/// direction bits into.
		/// </summary>
		internal void CreateBridgeSys(cCrossFieldSysRow vSys0Row, char vaInit)
		{
			for (int ii = vSys0Row.miBrdMin; ii <= vSys0Row.miBrdMax; ii++)
			{
				maCw[ii] = vaInit;
			}
		}

		internal void LoadVT2(cInput vInput)
		{
			miBrdMin = vInput.ReadInt();
			miBrdMax = vInput.ReadInt();
			miColMin = vInput.ReadInt();
			miColMax = vInput.ReadInt();
		}

		internal void LoadBorder(cDataReader vDrd)
		{
			miBrdMin = vDrd.ReadInt32();
			miBrdMax = vDrd.ReadInt32();
			miColMin = vDrd.ReadInt32();
			miColMax = vDrd.ReadInt32();
		}

		/// <summary>
		/// Expects one character per border cell, starting at system 0's miBrdMin. On a null, empty
		/// or wrong-length string it reports an unexpected case and passes the string through
		/// SecureLeft, with the width clamped at zero, before copying.
		/// </summary>
		internal void LoadField(cDataReader vDrd, cCrossFieldSysRow vSys0Row)
		{
			string s = vDrd.ReadString();
			if (string.IsNullOrEmpty(s) || s.Length != vSys0Row.BrdWidth)
			{
				gM.UnexpectedCase();
				s = gV.SecureLeft(s, Math.Max(vSys0Row.BrdWidth, 0));
			}
			for (int ii = 0; ii < s.Length; ii++)
			{
				maCw[vSys0Row.miBrdMin + ii] = s[ii];
			}
		}

		internal void SaveBorder(cDataWriter vDwr)
		{
			vDwr.Write(miBrdMin);
			vDwr.Write(miBrdMax);
			vDwr.Write(miColMin);
			vDwr.Write(miColMax);
		}

		/// <summary>
		/// Writes exactly BrdWidth characters from system 0's border range, which is the layout
		/// LoadField reads back.
		/// </summary>
		internal void SaveField(cDataWriter vDwr, cCrossFieldSysRow vSys0Row)
		{
			StringBuilder s = new StringBuilder(vSys0Row.BrdWidth);
			for (int ii = vSys0Row.miBrdMin; ii <= vSys0Row.miBrdMax; ii++)
			{
				s.Append(maCw[ii]);
			}
			vDwr.Write(s.ToString());
		}

		/// <summary>
		/// Mode 2 only marks the cell as a block and leaves the border range unchanged. Otherwise
		/// the range widens to include viWx; for example, the empty range 11..-1 with viWx 4
		/// becomes 4..4.
		/// </summary>
		internal void CalcBordersSet(int viWx, int viAdaptToRatio)
		{
			if (viAdaptToRatio == 2)
			{
				maCw[viWx] = cCrossField.maFIELD_BLOCK;
				return;
			}
			if (viWx < miBrdMin)
			{
				miBrdMin = viWx;
			}
			if (viWx > miBrdMax)
			{
				miBrdMax = viWx;
			}
		}

		/// <summary>
		/// A miColMin of 0 or below clears all columns 1..viNCol, and a non-empty range clears only
		/// that range. An empty range (min above max) clears no characters. Style characters are
		/// always cleared across the full width when vbStyleSens is set.
		/// </summary>
		internal void ClearFields(int viNCol, bool vbStyleSens)
		{
			if (miColMin <= 0)
			{
				for (int ii = 1; ii <= viNCol; ii++)
				{
					maCw[ii] = cCrossField.maFIELD_EMPTY;
				}
			}
			else if (miColMin <= miColMax)
			{
				for (int ii = miColMin; ii <= miColMax; ii++)
				{
					maCw[ii] = cCrossField.maFIELD_EMPTY;
				}
			}
			if (vbStyleSens)
			{
				for (int ii = 1; ii <= viNCol; ii++)
				{
					maCwSty[ii] = cCrossField.maSTYLE_EMPTY;
				}
			}
			miColMin = viNCol + 1;
			miColMax = -1;
			miBrdMin = viNCol + 1;
			miBrdMax = -1;
		}

		/// <summary>
		/// Scans this row's own border range and skips the four marker characters, so only real
		/// letters are tested.
		/// </summary>
		internal bool ContainsEastAsianChars
		{
			get
			{
				for (int iWx = miBrdMin; iWx <= miBrdMax; iWx++)
				{
					char a = maCw[iWx];
					if (a != cCrossField.maFIELD_EMPTY
						&& a != cCrossField.maFIELD_BLOCK
						&& a != cCrossField.maFIELD_SPACE
						&& a != cCrossField.maFIELD_NULL
						&& gV.CharIsEastAsian(a))
					{
						return true;
					}
				}
				return false;
			}
		}
	}

	class cCrossPos
	{
		internal const int miREQ_VERSION = 30000;

		internal int X;
		internal int Y;

		internal cCrossPos ()
		{
			Clear();
		}

		/// <summary>
		/// Reads X and then Y, the order Save writes them in.
		/// </summary>
		internal cCrossPos(cDataReader vDrd)
		{
			X = vDrd.ReadInt32();
			Y = vDrd.ReadInt32();
		}

		internal cCrossPos (int viX, int viY)
		{
			X = viX;
			Y = viY;
		}

		internal cCrossPos (cCrossAbf vCAbf)
		{
			X = vCAbf.miPosX;
			Y = vCAbf.miPosY;
		}
		
		internal void Clear ()
		{
			X = 0;
			Y = 0;
		}

		internal void Save(cDataWriter vDwr)
		{
			vDwr.Write(X);
			vDwr.Write(Y);
		}

		internal void SetValues (int viX, int viY)
		{
			X = viX;
			Y = viY;
		}

		internal void Add (int viAddX, int viAddY)
		{
			X = X + viAddX;
			Y = Y + viAddY;
		}

		internal bool IsAtZeroZero
		{
			get
			{
				return (X == 0 && Y == 0);
			}
		}

		internal bool IsEqualTo (cCrossPos vPos)
		{
			if (X != vPos.X) return false;
			if (Y != vPos.Y) return false;
			return true;
		}

		internal bool IsEqualTo_UNUSED(int viX, int viY)
		{
			if (X != viX) return false;
			if (Y != viY) return false;
			return true;
		}
		
		internal void MoveTo (cCrossPos vNewPos)
		{
			X = vNewPos.X;
			Y = vNewPos.Y;
		}

		internal void MoveToBeginning (cCrossAbf vCAbf)
		{
			X = vCAbf.miPosX;
			Y = vCAbf.miPosY;
		}

		/// <summary>
		/// Moves to the last cell of the entry. For example, start (3,4) with length 5 and step
		/// (1,0) gives (7,4).
		/// </summary>
		internal void MoveToEnd (cCrossAbf vCAbf)
		{
			X = vCAbf.miPosX + ((vCAbf.miLen - 1) * vCAbf.miDx);
			Y = vCAbf.miPosY + ((vCAbf.miLen - 1) * vCAbf.miDy);
		}

		internal void MoveToCBeginning (cCrossAbf vCAbf)
		{
			X = vCAbf.miCPosX;
			Y = vCAbf.miCPosY;
		}

		internal void MoveToCEnd (cCrossAbf vCAbf)
		{
			X = vCAbf.miCPosX + ((vCAbf.miCLen - 1) * vCAbf.miCdx);
			Y = vCAbf.miCPosY + ((vCAbf.miCLen - 1) * vCAbf.miCdy);
		}

		/// <summary>
		/// One step before the first cell. For example, start (3,4) with step (1,0) gives (2,4).
		/// </summary>
		internal void MoveToSpeaker (cCrossAbf vCAbf)
		{
			X = vCAbf.miPosX - vCAbf.miDx;
			Y = vCAbf.miPosY - vCAbf.miDy;
		}

		internal void MoveToNextPos (cCrossAbf vCAbf)
		{
			X = X + vCAbf.miDx;
			Y = Y + vCAbf.miDy;
		}

		internal void MoveToNextCPos (cCrossAbf vCAbf)
		{
			X = X + vCAbf.miCdx;
			Y = Y + vCAbf.miCdy;
		}
	}
}
