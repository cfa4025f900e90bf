namespace Vok.Core.Med.Pic
{
	/// <summary>
	/// One picture of a picture collection, and where its data lies in the collection file.
	/// </summary>
	public class cPicCollFile
	{
		public string msFileName;
		private string msDescription;
		public int miWidth_px;
		public int miHeight_px;
		internal long mlStart;
		internal int miLength;

		internal cPicCollFile(string vsFileName, string vsDescription, int viWidth_px, int viHeight_px, long vlStart, int viLength)
		{
			msFileName = vsFileName;
			msDescription = vsDescription;
			miWidth_px = viWidth_px;
			miHeight_px = viHeight_px;
			mlStart = vlStart;
			miLength = viLength;
		}

		/// <summary>
		/// The description in the user interface language, when the interface has a text for it.
		/// </summary>
		public string Description(cUI vUI)
		{
			return msDescription;
		}

		/// <summary>
		/// Width to height; 1 when the height is unknown.
		/// </summary>
		internal float Ratio
		{
			get { return miHeight_px > 0 ? miWidth_px / (float)miHeight_px : 1f; }
		}
	}
}
