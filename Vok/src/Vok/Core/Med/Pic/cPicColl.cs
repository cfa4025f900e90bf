using System;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.Med.Pic
{
	/// <summary>
	/// Pictures merged into one file. The file holds the number of pictures and, for each, its
	/// file name, its description ("group: item"), width and height in pixels, the length of its
	/// data and the data of the picture file.
	/// </summary>
	public class cPicColl
	{
		public List<cPicCollFile> mFiles = new List<cPicCollFile>();
		private string msPth = "";

		public int FileCount { get { return mFiles.Count; } }

		internal void Load(string vsPth)
		{
			mFiles.Clear();
			msPth = vsPth;
			if (!gIO.FileExists(vsPth))
				return;
			cBinaryReader brd = null;
			try
			{
				brd = gM.Data.CreateBinaryReader(vsPth, Encoding.UTF8, false, false);
				int n = brd.ReadInt32();
				for (int j = 0; j < n; j++)
				{
					string sName = brd.ReadString();
					string sDescription = brd.ReadString();
					int iWidth = brd.ReadInt32();
					int iHeight = brd.ReadInt32();
					int iLength = brd.ReadInt32();
					mFiles.Add(new cPicCollFile(sName, sDescription, iWidth, iHeight, brd.BaseStreamPosition, iLength));
					brd.BaseStreamPosition += iLength;
				}
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, vsPth);
				mFiles.Clear();
			}
			finally
			{
				cData.SecureClose(brd);
			}
		}

		/// <summary>
		/// Writes the picture to vsPth; false on an error.
		/// </summary>
		public bool ExtractFile(cPicCollFile vFile, string vsPth)
		{
			cBinaryReader brd = null;
			cBinaryWriter bwr = null;
			try
			{
				brd = gM.Data.CreateBinaryReader(msPth, Encoding.UTF8, false, false);
				brd.BaseStreamPosition = vFile.mlStart;
				byte[] y = brd.ReadBytes(vFile.miLength);
				bwr = gM.Data.CreateBinaryWriter(vsPth, Encoding.UTF8, false);
				bwr.Write(y);
				return true;
			}
			catch (Exception e)
			{
				gM.ErrorMsg(gM.nErrorLevel.High, e, msPth);
				return false;
			}
			finally
			{
				cData.SecureClose(brd);
				cData.SecureClose(bwr);
			}
		}

		public cPicCollFile PicFileOfName(string vsFileName)
		{
			if (string.IsNullOrEmpty(vsFileName))
				return null;
			return mFiles.Find(x => string.Equals(x.msFileName, vsFileName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Descriptions are compared without regard to case.
		/// </summary>
		public cPicCollFile PicFileOfDescription(cUI vUI, string vsDescription)
		{
			return mFiles.Find(x => string.Equals(x.Description(vUI), vsDescription, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The items of the group: the rest of each description that begins with vsGroupPrefix
		/// ("group: "), in lower case.
		/// </summary>
		internal string[] Descriptions(cUI vUI, string vsGroupPrefix)
		{
			List<string> lsItems = new List<string>();
			foreach (cPicCollFile xFile in mFiles)
			{
				string sDescription = xFile.Description(vUI).ToLower();
				if (sDescription.StartsWith(vsGroupPrefix, StringComparison.Ordinal))
					lsItems.Add(sDescription.Substring(vsGroupPrefix.Length));
			}
			return lsItems.ToArray();
		}

		public cPicCollFileItem[] SortedDescriptions(cUI vUI)
		{
			List<cPicCollFileItem> lItems = new List<cPicCollFileItem>();
			foreach (cPicCollFile xFile in mFiles)
				lItems.Add(new cPicCollFileItem(xFile, vUI));
			lItems.Sort((x, y) => string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase));
			return lItems.ToArray();
		}
	}
}
