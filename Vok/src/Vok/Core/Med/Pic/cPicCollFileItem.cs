namespace Vok.Core.Med.Pic
{
	/// <summary>
	/// A list row for a picture of a collection, shown by its description.
	/// </summary>
	public class cPicCollFileItem
	{
		private string msCaption;

		public cPicCollFile File { get; private set; }

		internal cPicCollFileItem(cPicCollFile vFile, cUI vUI)
		{
			File = vFile;
			msCaption = vFile.Description(vUI);
		}

		public override string ToString()
		{
			return msCaption;
		}
	}
}
