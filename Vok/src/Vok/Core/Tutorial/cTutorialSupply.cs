// Get lowest element.
// Can be restricted
// -----------------

namespace Vok.Core.Tutorial {
	/// <summary>
	/// Keeps up to miUnitSize vocabulary IDs, each with a position. Once full, a new entry only
	/// replaces the one with the largest position, and only when its own position is smaller.
	/// Elements live at indices 1..miNElem; slot 0 is unused.
	/// </summary>
	internal class cTutorialSupply
	{
		private cTutorialSupplyElem[] mElem;
		private int miNElem;
		private int miUnitSize;
		private int miMaxElem;
		/// <summary>
		/// 0 means the cached largest position must be searched again.
		/// </summary>
		private int miMaxElemPos;

		internal cTutorialSupply(int viUnitSize)
		{
			mElem = new cTutorialSupplyElem[viUnitSize + 1];
			Clear();
			miUnitSize = viUnitSize;
		}

		private void Clear()
		{
			miNElem = 0;
			miMaxElem = 0;
			miMaxElemPos = 0;
		}

		internal int Count
		{
			get
			{
				return miNElem;
			}
		}

		internal void Dispose()
		{
			for (int i = 0; i <= miNElem; i++)
			{
				mElem[i] = null;
			}
		}

		internal void AddElem(int viVocID, int viPos)
		{
			if (miUnitSize <= 0)
			{
				return;
			}
			if (miNElem < miUnitSize)
			{
				miNElem++;
				mElem[miNElem] = new cTutorialSupplyElem(viVocID, viPos);
				miMaxElem = 0;
				miMaxElemPos = 0;
			}
			else
			{
				// Example: with size 3 and positions 5, 9 and 7, adding position 6 replaces the 9.
				// The cache is then cleared for the next search.
				if (miMaxElemPos == 0)
				{
					miMaxElem = 1;
					miMaxElemPos = mElem[miMaxElem].miPos;
					for (int i = miUnitSize; i >= 1; i--)
					{
						if (mElem[i].miPos > miMaxElemPos)
						{
							miMaxElem = i;
							miMaxElemPos = mElem[i].miPos;
						}
					}
				}
				if (viPos < miMaxElemPos)
				{
					mElem[miMaxElem].miVocID = viVocID;
					mElem[miMaxElem].miPos = viPos;
					// ! loses the whole order
					miMaxElem = 0;
					miMaxElemPos = 0;
				}
			}
		}


		internal int VocIDAtLowestElemPos(bool vbRemoveElem)
		{
			int elem = -1;
			int minPos = int.MaxValue;
			if (miNElem > 0)
			{
				for (int i = 1; i <= miNElem; i++)
				{
					// Only entries with a VocID above 0 count. Returns -1 when none is found.
					if ((mElem[i].miVocID > 0) && (mElem[i].miPos < minPos))
					{
						elem = i;
						minPos = mElem[i].miPos;
					}
				}
			}
			if (elem == -1)
			{ //empty
				return -1;
			}
			int result = mElem[elem].miVocID;
			if (vbRemoveElem)
			{ //move last to free pos
				if (elem < miNElem)
				{
					// The last element fills the freed slot, so the order of the remaining
					// elements is not kept.
					mElem[elem] = mElem[miNElem];
					mElem[miNElem] = null;
				}
				miNElem--;
			}
			return result;
		}
	}


	internal class cTutorialSupplyElem
	{
		internal int miVocID;
		internal int miPos;

		internal cTutorialSupplyElem(int viVocID, int viPos)
		{
			miVocID = viVocID;
			miPos = viPos;
		}
	}
}
