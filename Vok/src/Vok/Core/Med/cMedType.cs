using System;
using System.Drawing;
using System.Drawing.Imaging;
using Vok.Core.VP;

namespace Vok.Core.Med
{
	/// <summary>
	/// One media type as gM.mMedType holds it: its view, the element it composes to, its bit in
	/// a media type mask and the file suffixes it takes.
	/// </summary>
	public class cMedType
	{
		/// <summary>
		/// The format in which a picture is saved, and the suffix of its file.
		/// </summary>
		public class cImageFormat
		{
			internal readonly ImageFormat meFormat;
			internal readonly string msSuffix;

			internal cImageFormat(ImageFormat veFormat, string vsSuffix)
			{
				meFormat = veFormat;
				msSuffix = vsSuffix;
			}
		}

		internal readonly gM.nMTView meView;
		internal readonly cVPComposeFormatType.nElem meVPComposeElem;
		internal readonly int miBit;
		internal readonly string[] mSuffices;
		/// <summary>
		/// The filter of a file dialog, e.g. "*.wav;*.mid;*.mp3".
		/// </summary>
		internal readonly string msPattern;

		internal cMedType(gM.nMTView veView, cVPComposeFormatType.nElem veVPComposeElem, int viBit, string[] vsSuffices)
		{
			meView = veView;
			meVPComposeElem = veVPComposeElem;
			miBit = viBit;
			mSuffices = vsSuffices;
			msPattern = "*" + string.Join(";*", vsSuffices);
		}

		public gM.nMTView MedTypeView
		{
			get { return meView; }
		}

		/// <summary>
		/// The media type of the view; both phonetic views are gM.nMT.Pho.
		/// </summary>
		public gM.nMT MedType
		{
			get { return gM.MedTypeOfMedTypeView(meView); }
		}

		/// <summary>
		/// vsSuffix may come with or without its dot.
		/// </summary>
		internal bool ContainsSuffix(string vsSuffix)
		{
			if (string.IsNullOrEmpty(vsSuffix))
			{
				return false;
			}
			string sSuffix = vsSuffix.StartsWith(".") ? vsSuffix : "." + vsSuffix;
			foreach (string s in mSuffices)
			{
				if (string.Equals(s, sSuffix, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		public string Name(cUI vUI)
		{
			switch (meView)
			{
				case gM.nMTView.Aud: return vUI.Res(9480, "Audio");
				case gM.nMTView.Pic: return vUI.Res(9481, "Bild");
				case gM.nMTView.Vid: return vUI.Res(9482, "Video");
				case gM.nMTView.Txt: return vUI.Res(9483, "Text");
				case gM.nMTView.PhoHapi:
				case gM.nMTView.PhoIpa: return vUI.Res(9484, "Lautschrift");
				default: gM.UnexpectedCase(""); return "";
			}
		}

		/// <summary>
		/// Tells the user which files this media type takes.
		/// </summary>
		internal string Message(cUI vUI)
		{
			return gV.Tx("~1: ~2", Name(vUI), msPattern);
		}

		internal static bool FileHasMP3Suffix(string vsPth)
		{
			return string.Equals(gIO.SuffixOfFile(vsPth, false), "mp3", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Pictures with few colours keep them best as PNG, photographs are smaller as JPEG.
		/// </summary>
		internal static cImageFormat RecommendedImageFormat(Image vimg)
		{
			if ((vimg.PixelFormat & PixelFormat.Indexed) != 0 || Image.IsAlphaPixelFormat(vimg.PixelFormat))
			{
				return new cImageFormat(ImageFormat.Png, ".png");
			}
			return new cImageFormat(ImageFormat.Jpeg, ".jpg");
		}
	}
}
