namespace Vok.Core.Med.Pic
{
	/// <summary>
	/// The installed picture collections: the pictures for tutors and those for memo cards.
	/// </summary>
	public class cPicColls
	{
		public cPicColl mPicCollTut = new cPicColl();
		public cPicColl mPicCollMem = new cPicColl();

		/// <summary>
		/// A collection whose file is not installed stays empty.
		/// </summary>
		internal void Load(cInstallInfo vInstallInfo, cUI vUI)
		{
			mPicCollTut.Load(vInstallInfo.File(cFile.nLocation.Installed, cFile.nType.Merge_Tut).Pth);
			mPicCollMem.Load(vInstallInfo.File(cFile.nLocation.Installed, cFile.nType.Merge_Mem).Pth);
		}
	}
}
