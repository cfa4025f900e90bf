using System;

namespace Vok.Core.VEntry.Sty
{
	/// <summary>
	/// The font sizes offered to the styles, in points. They are counted from 1 to Count; an index
	/// outside that range stands for the nearest end, so a style can be scaled up or down by
	/// adding to the index of its size.
	/// </summary>
	public class cFontSizes
	{
		private static readonly float[] mfSIZES = { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 32, 36, 40, 48, 56, 64, 72 };

		public int Count
		{
			get { return mfSIZES.Length; }
		}

		public float SizeMin
		{
			get { return mfSIZES[0]; }
		}

		public float SizeMax
		{
			get { return mfSIZES[mfSIZES.Length - 1]; }
		}

		public float Size(int viIndex)
		{
			return mfSIZES[Math.Max(1, Math.Min(Count, viIndex)) - 1];
		}

		/// <summary>
		/// The index of the listed size nearest to vfSize.
		/// </summary>
		public int IndexOfSize(float vfSize)
		{
			int iBest = 1;
			for (int i = 2; i <= Count; i++)
			{
				if (Math.Abs(Size(i) - vfSize) < Math.Abs(Size(iBest) - vfSize))
				{
					iBest = i;
				}
			}
			return iBest;
		}

		/// <summary>
		/// The listed size nearest to vfSize.
		/// </summary>
		public float SizeOfSize(float vfSize)
		{
			return Size(IndexOfSize(vfSize));
		}

		/// <summary>
		/// The sizes as texts, in the user's number format with vbCulture, else in the data format.
		/// </summary>
		public string[] ToStringArray(bool vbCulture)
		{
			var sResult = new string[Count];
			for (int i = 1; i <= Count; i++)
			{
				sResult[i - 1] = vbCulture ? gV.CultStr(Size(i)) : gV.DataStr(Size(i));
			}
			return sResult;
		}
	}
}
