using Vok.Core.Training;

namespace Vok.Core.Tutorial
{
	//--------------
	public class uTutStats
	{
		//--------------
		/// <summary>
		/// The unit sizes shown in the tutorial statistics: the unit size of a non-Leitner
		/// tutorial, the new and repeated entries of a Leitner unit, and the saved unit, if any.
		/// </summary>
		public class cShowArgs
		{
			public int miUnitSize { get; private set; }
			public int miLeitnerNewVocs { get; private set; }
			public int miLeitnerRepeatVocs { get; private set; }
			internal cUnitOpt mUnitOpt { get; private set; }
			//-------
			internal cShowArgs(int viUnitSize, int viLeitnerNewVocs, int viLeitnerRepeatVocs, cUnitOpt vUnitOpt)
			{
				miUnitSize = viUnitSize;
				miLeitnerNewVocs = viLeitnerNewVocs;
				miLeitnerRepeatVocs = viLeitnerRepeatVocs;
				mUnitOpt = vUnitOpt;
			}
		}
	}
}
