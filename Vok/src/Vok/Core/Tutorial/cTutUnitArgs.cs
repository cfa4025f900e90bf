namespace Vok.Core.Tutorial
{
	/// <summary>
	/// The sizes asked for the next tutorial unit: the unit size of a non-Leitner tutorial, and the
	/// new and repeated entries of a Leitner unit.
	/// </summary>
	public class cTutUnitArgs
	{
		public int miNonLeitnerUnitSize;
		public int miLeitnerNewVocs;
		public int miLeitnerRepeatVocs;
		//-------
		public cTutUnitArgs(int miSelection, int miNeue, int miWdh)
		{
			miNonLeitnerUnitSize = miSelection;
			miLeitnerNewVocs = miNeue;
			miLeitnerRepeatVocs = miWdh;
		}
		//-------
		/// <summary>
		/// No size may be negative.
		/// </summary>
		public bool IsValid {
			get { return miNonLeitnerUnitSize >= 0 && miLeitnerNewVocs >= 0 && miLeitnerRepeatVocs >= 0; }
		}
	}
}
