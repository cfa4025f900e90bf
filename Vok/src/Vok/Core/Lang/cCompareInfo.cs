/*
 * Wraps the CompareInfo of one culture and falls back to the invariant culture when the language
 * is null or the culture lookup throws. CultureID then reports the culture actually used, not the
 * one asked for.
 */
using System;
using System.Globalization;

namespace Vok.Core.Lang
{
	/// <summary>
	/// Lightweight wrapper around CompareInfo. Also handles uninitialized isocodes
	/// (which happen in unittests).
	/// </summary>
	internal class cCompareInfo
	{
		private int miCultureID;
		private CompareInfo mCompareInfo;


		internal static cCompareInfo FromInvariantCulture()
		{
			return new cCompareInfo(CultureInfo.InvariantCulture.LCID);
		}

		internal cCompareInfo(cIsoLang vIsoLang)
		{
			if (vIsoLang == null)
			{
				miCultureID = CultureInfo.InvariantCulture.LCID;
				mCompareInfo = CultureInfo.InvariantCulture.CompareInfo;
			}
			else
			{
				try
				{
					CultureInfo vCultureInfo = cCultureInfos.CultInfoOfIso( vIsoLang.Code(false));
					miCultureID = vCultureInfo.LCID;
					mCompareInfo = vCultureInfo.CompareInfo;
				}
				catch
				{
					miCultureID = CultureInfo.InvariantCulture.LCID;
					mCompareInfo = CultureInfo.InvariantCulture.CompareInfo;
				}
			}
		}

		internal cCompareInfo(int viCultureID)
		{
			try
			{
				miCultureID = viCultureID;
				mCompareInfo = cCultureInfos.CultInfoOfID(miCultureID).CompareInfo;
			}
			catch
			{
				miCultureID = CultureInfo.InvariantCulture.LCID;
				mCompareInfo = CultureInfo.InvariantCulture.CompareInfo;
			}
		}

		internal int CultureID
		{
			get
			{
				return miCultureID;
			}
		}

		/// <summary>
		/// Case-insensitive only: "abc" and "ABC" return 0 here but not from Compare.
		/// </summary>
		internal int CompareRough(string vsKey1, string vsKey2)
		{
			return mCompareInfo.Compare(vsKey1, vsKey2, CompareOptions.IgnoreCase);
		}

		internal int Compare(string vsKey1, string vsKey2)
		{
			int viRough = mCompareInfo.Compare(vsKey1, vsKey2, CompareOptions.IgnoreCase);

			if (viRough == 0)
			{
				// Case-insensitive ties are broken by ordinal order, reduced to -1, 0 or 1.
				// Example: "abc" vs "ABC" is 0 roughly, then 'a' (97) > 'A' (65) gives 1, so the
				// uppercase form sorts first.
				viRough = Math.Sign(string.CompareOrdinal(vsKey1, vsKey2));
			}

			return viRough;
		}
	}
}
