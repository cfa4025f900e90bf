/*
 * Holds one entry of a crossword or word search: the answer text and its per-character style, each
 * kept forwards and reversed, the clue, the grid placement as start cell, step and length, and a
 * second "C" placement that is set separately. Placement helpers turn a word end for end, test its
 * first and last cells, and derive a direction value from the step. Save and Load write and read
 * the same fields in the same order, so a field added to one must be added to the other at the
 * same point.
 */
using System;
using Vok.Core.VF;
using Vok.Core.VP;
namespace Vok.Core.Training.Puzzle
{
	// cCrossAbf is used to store information about words for the crossword
	public class cCrossAbf
	{
		/// <summary>
		/// Names only the axis of a placement; CalcDirection maps a step to it, and the reversed
		/// flag carries which way along the axis the word runs.
		/// </summary>
		public enum nDirec : int
		{
			Right,
			Down,
			RightDown,
			RightUp
		}

		internal const int miREQ_VERSION = 30000;

		/// <summary>
		/// Vocabulary id of the source entry, copied from the exercise it was built from.
		/// </summary>
		internal int miVocID;

		internal long mlHash;

		internal int miMis;

		internal string msText;

		/// <summary>
		/// Reversed copy of msText, kept in step with it by the constructor, TextToUpper and
		/// ClearText.
		/// </summary>
		internal string msTextR;

		internal string msStyle;

		internal string msStyleR;

		internal int miLen;

		public string msQuestion;

		internal int miScore;

		internal bool mbWritten;

		/// <summary>
		/// 1-based index of the exercise this entry was built from; Create passes the same index
		/// the entry takes in the collection.
		/// </summary>
		internal int miIAbf;

		internal int miSystem;

		internal int miSysX;

		internal int miSysY;

		internal bool mbRev;

		/// <summary>
		/// Grid start column; 0, together with miPosY, marks an entry that has not been placed.
		/// </summary>
		internal int miPosX;

		internal int miPosY;

		/// <summary>
		/// Step per letter; the cell of letter k (0-based) is start + k * step.
		/// </summary>
		internal int miDx;

		internal int miDy;

		internal cCrossAbf.nDirec meDirec;

		/// <summary>
		/// Second placement set, written by SetCPos or CopyPosToCPos; word search checks an answer
		/// by comparing it with the real placement in PosEqualsCPos.
		/// </summary>
		public int miCPosX;

		public int miCPosY;

		internal int miCdx;

		internal int miCdy;

		internal int miCLen;

		internal string msTransQMx;

		/// <summary>
		/// Coordinates start at 1, so 0 in either one means the entry is off the grid; ClearPos
		/// produces exactly that state.
		/// </summary>
		internal bool IsUsedInField
		{
			get
			{
				return this.miPosX > 0 && this.miPosY > 0;
			}
		}

		/// <summary>
		/// Derives the reversed text and style and the length from the arguments, so vsText must
		/// not be null; a new entry starts unplaced and not written.
		/// </summary>
		internal cCrossAbf(int viVocID, long vlHash, string vsText, string vsStyle, string vsQuestion, int viIAbf, string vsTransQMx)
		{
			this.miVocID = viVocID;
			this.mlHash = vlHash;
			this.msText = vsText;
			this.msTextR = gV.StrRevers(vsText);
			this.msStyle = vsStyle;
			this.msStyleR = gV.StrRevers(vsStyle);
			this.miLen = vsText.Length;
			this.msQuestion = vsQuestion;
			this.miIAbf = viIAbf;
			this.msTransQMx = vsTransQMx;
			this.mbWritten = false;
			this.miPosX = 0;
			this.miPosY = 0;
		}

		internal cCrossAbf(Vok.Core.Upgrade.cInput vInput)
		{
			this.LoadVT2(vInput);
		}

		internal cCrossAbf(cDataReader vDrd) {
		this.Load(vDrd);
	}

		internal void Dispose_UNUSED()
		{
		}

		internal void TextToUpper()
		{
		this.msText = this.msText.ToUpper();
		this.msTextR = this.msTextR.ToUpper();
	}

		/// <summary>
		/// Keeps the same cells but walks them from the other end: the start moves to the last
		/// letter and the step is negated. Example: start (3,5), step (1,0), length 4 becomes start
		/// (6,5), step (-1,0), and the reversed flag toggles.
		/// </summary>
		internal void TurnPos()
		{
		this.miPosX += (this.miLen - 1) * this.miDx;
		this.miPosY += (this.miLen - 1) * this.miDy;
		this.miDx = -this.miDx;
		this.miDy = -this.miDy;
		this.mbRev = !this.mbRev;
	}

		/// <summary>
		/// Later tests override earlier ones. Step (0,±1) gives Down; (1,1) or (-1,-1) gives
		/// RightDown; (1,-1) or (-1,1) gives RightUp; (±1,0) stays Right. A zero step matches the
		/// last test and ends as RightUp.
		/// </summary>
		internal void CalcDirection()
		{
		this.meDirec = cCrossAbf.nDirec.Right;
		if (this.miDx == 0)
		{
			this.meDirec = cCrossAbf.nDirec.Down;
		}
		if (this.miDx == this.miDy)
		{
			this.meDirec = cCrossAbf.nDirec.RightDown;
		}
		if (this.miDx + this.miDy == 0)
		{
			this.meDirec = cCrossAbf.nDirec.RightUp;
		}
	}

		/// <summary>
		/// Field order here is the file format; the hash is written as a long and the direction as
		/// an int.
		/// </summary>
		internal void Save(cDataWriter vDwr)
		{
		vDwr.Write(this.miVocID);
		vDwr.Write(this.mlHash);
		vDwr.Write(this.miMis);
		vDwr.Write(this.msText);
		vDwr.Write(this.msTextR);
		vDwr.Write(this.msStyle);
		vDwr.Write(this.msStyleR);
		vDwr.Write(this.miLen);
		vDwr.Write(this.msQuestion);
		vDwr.Write(this.miScore);
		vDwr.Write(this.mbWritten);
		vDwr.Write(this.miIAbf);
		vDwr.Write(this.miSystem);
		vDwr.Write(this.miSysX);
		vDwr.Write(this.miSysY);
		vDwr.Write(this.mbRev);
		vDwr.Write(this.miPosX);
		vDwr.Write(this.miPosY);
		vDwr.Write(this.miDx);
		vDwr.Write(this.miDy);
		vDwr.Write((int)this.meDirec);
		vDwr.Write(this.miCPosX);
		vDwr.Write(this.miCPosY);
		vDwr.Write(this.miCdx);
		vDwr.Write(this.miCdy);
		vDwr.Write(this.miCLen);
		vDwr.Write(this.msTransQMx);
	}

		/// <summary>
		/// Reads the older input format, which has no hash, so the hash is set to 0; booleans come
		/// through ReadBlnOfSho.
		/// </summary>
		private void LoadVT2(Vok.Core.Upgrade.cInput vInput)
		{
		if (!gM.AssertTrue(true))
		{
			return;
		}
		this.miVocID = vInput.ReadInt();
		this.mlHash = 0L;
		this.miMis = vInput.ReadInt();
		this.msText = vInput.ReadStrAndRestore();
		this.msTextR = vInput.ReadStrAndRestore();
		this.msStyle = vInput.ReadStrAndRestore();
		this.msStyleR = vInput.ReadStrAndRestore();
		this.miLen = vInput.ReadInt();
		this.msQuestion = vInput.ReadStrAndRestore();
		this.miScore = vInput.ReadInt();
		this.mbWritten = vInput.ReadBlnOfSho();
		this.miIAbf = vInput.ReadInt();
		this.miSystem = vInput.ReadInt();
		this.miSysX = vInput.ReadInt();
		this.miSysY = vInput.ReadInt();
		this.mbRev = vInput.ReadBlnOfSho();
		this.miPosX = vInput.ReadInt();
		this.miPosY = vInput.ReadInt();
		this.miDx = vInput.ReadInt();
		this.miDy = vInput.ReadInt();
		try
		{
			this.meDirec = (cCrossAbf.nDirec)vInput.ReadInt();
		}
		catch
		{
			this.meDirec = cCrossAbf.nDirec.Right;
		}
		this.miCPosX = vInput.ReadInt();
		this.miCPosY = vInput.ReadInt();
		this.miCdx = vInput.ReadInt();
		this.miCdy = vInput.ReadInt();
		this.miCLen = vInput.ReadInt();
		this.msTransQMx = vInput.ReadStrAndRestore();
	}

		/// <summary>
		/// The hash depends on the file version: below 40025 it is absent and set to 0, below 40102
		/// it is stored as 32 bits and widened, and from 40102 on it is a 64-bit value; every field
		/// after it follows Save's order.
		/// </summary>
		private void Load(cDataReader vDrd)
		{
		this.miVocID = vDrd.ReadInt32();
		if (vDrd.FileVersion < 40025)
		{
			this.mlHash = 0L;
		}
		else
		{
			if (vDrd.FileVersion < 40102)
			{
				this.mlHash = (long)vDrd.ReadInt32();
			}
			else
			{
				this.mlHash = vDrd.ReadInt64();
			}
		}
		this.miMis = vDrd.ReadInt32();
		this.msText = vDrd.ReadString();
		this.msTextR = vDrd.ReadString();
		this.msStyle = vDrd.ReadString();
		this.msStyleR = vDrd.ReadString();
		this.miLen = vDrd.ReadInt32();
		this.msQuestion = vDrd.ReadString();
		this.miScore = vDrd.ReadInt32();
		this.mbWritten = vDrd.ReadBool();
		this.miIAbf = vDrd.ReadInt32();
		this.miSystem = vDrd.ReadInt32();
		this.miSysX = vDrd.ReadInt32();
		this.miSysY = vDrd.ReadInt32();
		this.mbRev = vDrd.ReadBool();
		this.miPosX = vDrd.ReadInt32();
		this.miPosY = vDrd.ReadInt32();
		this.miDx = vDrd.ReadInt32();
		this.miDy = vDrd.ReadInt32();
		int iDirec = vDrd.ReadInt32();
		try
		{
			this.meDirec = (cCrossAbf.nDirec)iDirec;
		}
		catch
		{
			this.meDirec = cCrossAbf.nDirec.Right;
		}
		this.miCPosX = vDrd.ReadInt32();
		this.miCPosY = vDrd.ReadInt32();
		this.miCdx = vDrd.ReadInt32();
		this.miCdy = vDrd.ReadInt32();
		this.miCLen = vDrd.ReadInt32();
		this.msTransQMx = vDrd.ReadString();
	}

		/// <summary>
		/// Leaves an entry with length 0, which ChooseFirstWord never picks and SortByLen never
		/// moves forward.
		/// </summary>
		internal void ClearText()
		{
		this.msText = "";
		this.msTextR = "";
		this.msStyle = "";
		this.msStyleR = "";
		this.miLen = 0;
	}

		internal void ClearPos()
		{
		this.miPosX = 0;
		this.miPosY = 0;
	}

		internal void ClearCPos()
		{
		this.miCPosX = 0;
		this.miCPosY = 0;
	}

		internal void SetCPos(int viCPosX, int viCPosY, int viCDx, int viCDy, int viCLen)
		{
		this.miCPosX = viCPosX;
		this.miCPosY = viCPosY;
		this.miCdx = viCDx;
		this.miCdy = viCDy;
		this.miCLen = viCLen;
	}

		internal bool IsFirstPos(cCrossPos vPos)
		{
		return vPos.X == this.miPosX && vPos.Y == this.miPosY;
	}

		internal bool IsFirstPos_UNUSED(int viCurX, int viCurY)
		{
		return viCurX == this.miPosX && viCurY == this.miPosY;
	}

		/// <summary>
		/// The last cell is start + (length - 1) * step; for start (2,4), step (0,1) and length 5
		/// that is (2,8).
		/// </summary>
		internal bool IsLastPos(cCrossPos vPos)
		{
		return vPos.X == this.miPosX + (this.miLen - 1) * this.miDx && vPos.Y == this.miPosY + (this.miLen - 1) * this.miDy;
	}

		internal bool IsLastPos_UNUSED(int viCurX, int viCurY)
		{
		return viCurX == this.miPosX + (this.miLen - 1) * this.miDx && viCurY == this.miPosY + (this.miLen - 1) * this.miDy;
	}

		internal bool PosEquals(int viPosX, int viPosY, int viDx, int viDy, int viLen)
		{
		return viPosX == this.miPosX && viPosY == this.miPosY && viDx == this.miDx && viDy == this.miDy && viLen == this.miLen;
	}

		internal bool PosEqualsCPos()
		{
		return this.miCPosX == this.miPosX && this.miCPosY == this.miPosY && this.miCdx == this.miDx && this.miCdy == this.miDy && this.miCLen == this.miLen;
	}

		/// <summary>
		/// Word search counts a word as correct when the found placement matches the real one
		/// exactly. Crossword walks every cell from the start and fails at the first cell whose
		/// entered text differs from the solution. Any other training type is reported as
		/// unexpected and returns false.
		/// </summary>
		internal bool WordIsCorrect(cCrossField vField, gM.nTT veTrainType)
		{
		cCrossPos pos = new cCrossPos();
		switch (veTrainType)
		{
		case gM.nTT.Search:
			return this.PosEqualsCPos();
		case gM.nTT.Cross:
			pos.MoveToBeginning(this);
			for (int i = 1; i <= this.miLen; i++)
			{
				if (vField.GetFieldText(pos) != vField.GetFieldSolution(pos))
				{
					return false;
				}
				pos.MoveToNextPos(this);
			}
			return true;
		}
		gM.UnexpectedCase("");
		return false;
	}

		/// <summary>
		/// A cell counts as missing only if it is blank while its solution is not, so cells whose
		/// solution is itself a blank may stay empty.
		/// </summary>
		internal bool WordIsFullyEntered(cCrossField vField, gM.nTT veTrainType)
		{
		if (veTrainType == gM.nTT.Cross)
		{
			cCrossPos pos = new cCrossPos();
			pos.MoveToBeginning(this);
			for (int i = 1; i <= this.miLen; i++)
			{
				if (vField.GetFieldText(pos) == cCrossField.maFIELD_SPACE && vField.GetFieldSolution(pos) != cCrossField.maFIELD_SPACE)
				{
					return false;
				}
				pos.MoveToNextPos(this);
			}
			return true;
		}
		gM.UnexpectedCase("");
		return false;
	}

		/// <summary>
		/// Takes the score, system, reverse flag and position from the best candidate; the
		/// candidate's row goes to miSysY and its column to miSysX.
		/// </summary>
		internal void CopyFrom(cCrossFieldCwBest vCwBest)
		{
		this.miScore = vCwBest.miScore;
		this.miSystem = vCwBest.miSys;
		this.miSysY = vCwBest.miRow;
		this.miSysX = vCwBest.miCol;
		this.mbRev = vCwBest.mbReverse;
	}
	}
}
