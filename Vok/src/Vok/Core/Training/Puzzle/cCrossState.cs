/*
 * Holds the play state of a crossword: chosen words, a fixed and a current position, the current
 * direction and step, a list of lit cells, one display value per direction, and the last help
 * position. Save, Load and the older LoadVT2 read and write these fields in one fixed order.
 * cCrosswordCreateStatus carries counters from the creation run and forwards itself through a
 * BackgroundWorker, at most once every 20 ms.
 */
using System;
using System.Collections.Generic;
using Vok.Core;
using Vok.Core.User;
using Vok.Core.Upgrade;

namespace Vok.Core.Training.Puzzle
{
	public class cCrossState
	{
		private const int miDIREC_COUNT = 4;

		internal static int miREQ_VERSION
			= gV.MaxInt(
			30000,
			30000);
		
		internal int miNWords;
		/// <summary>
		/// AddWord increments before storing, so words fill slots from index 1; Save and both load
		/// methods carry all five slots.
		/// </summary>
		internal int[] miWord = new int[5];
		
		internal cCrossPos mFixPos = new cCrossPos();

		internal bool mbDeleteBridge;
		internal cCrossPos mCurPos = new cCrossPos();
		internal cCrossAbf.nDirec meCurDirec;
		internal int miCurDx;
		internal int miCurDy;
		internal List<cCrossPos> mLights = new List<cCrossPos>();

		/// <summary>
		/// Indexed by (int)nDirec, so DispTextOfCurDirec needs the current direction's value to be
		/// 0..3.
		/// </summary>
		internal int[] miDispText = new int[miDIREC_COUNT];

		internal cCrossPos mLastCharHelpPos = new cCrossPos();

		internal cCrossState()
		{}

		internal int LightCount
		{
			get
			{
				return mLights.Count;
			}
		}

		internal int DispTextOfCurDirec()
		{
			return miDispText[(int)meCurDirec];
		}

		internal void AddLight(cCrossPos vPos)
		{
			AddLight(vPos.X, vPos.Y);
		}

		internal void AddLight(int viPosX, int viPosY)
		{
			mLights.Add(new cCrossPos(viPosX, viPosY));
		}

		/// <summary>
		/// A fixed position with a zero coordinate counts as unset (ClearFix sets 0,0), and a fixed
		/// position equal to the current one adds nothing. Otherwise it walks the axis with the
		/// larger difference and rounds the other coordinate with Convert.ToInt32, which rounds
		/// halves to even. Every cell is lit except the current one. For example, fix (2,2) and
		/// current (6,4) light (2,2), (3,2), (4,3) and (5,4).
		/// </summary>
		internal void AddLights()
		{
			if (mFixPos.X == 0 || mFixPos.Y == 0)
			{
				return;
			}
			if (mFixPos.X == mCurPos.X && mFixPos.Y == mCurPos.Y)
			{
				return;
			}
			int iX;
			double dS;
			if (Math.Abs(mCurPos.X - mFixPos.X) > Math.Abs(mCurPos.Y - mFixPos.Y))
			{
				int iStart = Math.Min(mFixPos.X, mCurPos.X);
				iX = Math.Max(mFixPos.X, mCurPos.X);
				dS = (double)(mCurPos.Y - mFixPos.Y) / (double)(mCurPos.X - mFixPos.X);
				for (int ii = iStart; ii <= iX; ii++)
				{
					int iy = mFixPos.Y + Convert.ToInt32((ii - mFixPos.X) * dS);
					if (ii != mCurPos.X || iy != mCurPos.Y)
					{
						AddLight(ii, iy);
					}
				}
				return;
			}
			// This branch runs when |dy| >= |dx|; the two positions differ, so dy is not zero
			// here.
			int iStartY = Math.Min(mFixPos.Y, mCurPos.Y);
			int iy2 = Math.Max(mFixPos.Y, mCurPos.Y);
			double dS2 = (double)(mCurPos.X - mFixPos.X) / (double)(mCurPos.Y - mFixPos.Y);
			for (int ii = iStartY; ii <= iy2; ii++)
			{
				int iX2 = mFixPos.X + Convert.ToInt32((ii - mFixPos.Y) * dS2);
				if (iX2 != mCurPos.X || ii != mCurPos.Y)
				{
					AddLight(iX2, ii);
				}
			}
		}

		internal void AddWord(int viWord)
		{
			miNWords++;
			miWord[miNWords] = viWord;
		}

		/// <summary>
		/// The count is clamped, so asking for more than exist empties the list.
		/// </summary>
		internal void RemoveFirstLights(int viNRemove)
		{
			viNRemove = Math.Min(viNRemove, mLights.Count);
			mLights.RemoveRange(0, viNRemove);
		}

		internal void ClearFix()
		{
			mFixPos.Clear();
		}

		internal void SetDiff(int viDiffX, int viDiffY)
		{
			miCurDx = viDiffX;
			miCurDy = viDiffY;
		}

		/// <summary>
		/// The field order here must stay identical to Load.
		/// </summary>
		internal void Save(cDataWriter vDwr)
		{
			vDwr.Write(miNWords);
			for (int ii = 0; ii <= 4; ii++)
			{
				vDwr.Write(miWord[ii]);
			}
			mFixPos.Save(vDwr);
			vDwr.Write(mbDeleteBridge);
			mCurPos.Save(vDwr);
			vDwr.Write((int)meCurDirec);
			vDwr.Write(miCurDx);
			vDwr.Write(miCurDy);
			vDwr.Write(mLights.Count);
			foreach (cCrossPos vPos in mLights)
			{
				vPos.Save(vDwr);
			}
			for (int ii = 0; ii < miDIREC_COUNT; ii++)
			{
				vDwr.Write(miDispText[ii]);
			}
			mLastCharHelpPos.Save(vDwr);
		}

		/// <summary>
		/// Reads the older format. The two values after mbDeleteBridge are read and discarded to
		/// keep the reader aligned, and a failed direction read falls back to Right.
		/// </summary>
		internal void LoadVT2(cInput vInput)
		{
			if (!gM.AssertTrue(true))
			{
				return;
			}
			miNWords = vInput.ReadInt();
			for (int ii = 0; ii <= 4; ii++)
			{
				miWord[ii] = vInput.ReadInt();
			}
			mFixPos.X = vInput.ReadInt();
			mFixPos.Y = vInput.ReadInt();
			mbDeleteBridge = vInput.ReadBlnOfSho();
			vInput.ReadInt();
			vInput.ReadInt();
			mCurPos.X = vInput.ReadInt();
			mCurPos.Y = vInput.ReadInt();
			try
			{
				meCurDirec = (cCrossAbf.nDirec)vInput.ReadInt();
			}
			catch
			{
				meCurDirec = cCrossAbf.nDirec.Right;
			}
			miCurDx = vInput.ReadInt();
			miCurDy = vInput.ReadInt();
			int iLght = vInput.ReadInt();
			mLights.Clear();
			if (iLght > 0)
			{
				for (int ii = 0; ii < iLght; ii++)
				{
					int iX = vInput.ReadInt();
					int iY = vInput.ReadInt();
					mLights.Add(new cCrossPos(iX, iY));
				}
			}
			for (int ii = 0; ii < miDIREC_COUNT; ii++)
			{
				miDispText[ii] = vInput.ReadInt();
			}
			mLastCharHelpPos.X = vInput.ReadInt();
			mLastCharHelpPos.Y = vInput.ReadInt();
		}

		/// <summary>
		/// Mirrors Save field by field, replacing the position objects with freshly read ones.
		/// </summary>
		internal void Load(cDataReader vDrd)
		{
			miNWords = vDrd.ReadInt32();
			for (int ii = 0; ii <= 4; ii++)
			{
				miWord[ii] = vDrd.ReadInt32();
			}
			mFixPos = new cCrossPos(vDrd);
			mbDeleteBridge = vDrd.ReadBool();
			mCurPos = new cCrossPos(vDrd);
			int iDirec = vDrd.ReadInt32();
			try
			{
				meCurDirec = (cCrossAbf.nDirec)iDirec;
			}
			catch
			{
				meCurDirec = cCrossAbf.nDirec.Right;
			}
			miCurDx = vDrd.ReadInt32();
			miCurDy = vDrd.ReadInt32();
			int iLights = vDrd.ReadInt32();
			mLights.Clear();
			if (iLights > 0)
			{
				for (int ii = 0; ii < iLights; ii++)
				{
					mLights.Add(new cCrossPos(vDrd));
				}
			}
			for (int ii = 0; ii < miDIREC_COUNT; ii++)
			{
				miDispText[ii] = vDrd.ReadInt32();
			}
			mLastCharHelpPos = new cCrossPos(vDrd);
		}
	}

	public class cCrosswordCreateStatus
	{
		private const double mdREFRESH_INTERVAL_MIN_msec = 20.0;

		System.ComponentModel.BackgroundWorker mbgwCrosswordCreate;
		DateTime mtLastRefresh;

		public int miAttemptCur;
		public int miAttemptBest;
		public int miEnteredCur;
		public int miEnteredBest;
		public int miCrossingsCur;
		public int miCrossingsBest;
		public int miFieldCountCur;
		public int miFieldCountBest;

		public bool mbShowCalcInfo;
		public string msTestInfo;
		internal string msResultMsg;

		public cCrosswordCreateStatus(System.ComponentModel.BackgroundWorker vbgwCrosswordCreate)
		{
			mbgwCrosswordCreate = vbgwCrosswordCreate;
			msResultMsg = "";
			mtLastRefresh = DateTime.Now;
		}

		internal void Dispose_UNUSED()
		{
		}

		/// <summary>
		/// Returns without reporting if less than 20 ms have passed since the last report.
		/// Otherwise it stamps the time and hands this object to ReportProgress with 0 percent.
		/// Without a worker, only the time stamp is updated.
		/// </summary>
		internal void Refresh(bool vbForceRefresh)
		{
			if (DateTime.Now.Subtract(mtLastRefresh).TotalMilliseconds
				< mdREFRESH_INTERVAL_MIN_msec)
			{
				return;
			}
			mtLastRefresh = DateTime.Now;
			if (mbgwCrosswordCreate != null)
			{
				mbgwCrosswordCreate.ReportProgress(0, this);
			}
		}
	}
}
