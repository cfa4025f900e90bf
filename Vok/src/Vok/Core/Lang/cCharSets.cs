/*
 * Maps Windows ANSI charset codes to Windows code page numbers and to localized display names, and
 * turns one-byte-per-character text into Unicode. The constructor fills one list in a fixed order.
 * That order is the index space shared by ToStringArray, GetCode(index) and GetIndex, so a
 * combobox filled from ToStringArray maps its selected index straight back to a code. Lookups by
 * code or name scan the list and return a default when nothing matches.
 */
using System.Collections.Generic;

namespace Vok.Core.Lang
{
	/// <summary>
	/// Stores the windows default ansicharset codes.
	/// </summary>
	public class cCharSets
	{
		internal const short mhCHARSET_WESTERN = 0;
		internal const short mhCHARSET_SYMBOL = 2;
		internal const short mhCHARSET_ARABIC = 178;
		internal const short mhCHARSET_BALTIC = 186;
		internal const short mhCHARSET_CHINESE_TRAD = 136;
		internal const short mhCHARSET_CHINESE_SIMP = 134;
		internal const short mhCHARSET_GREEK = 161;
		internal const short mhCHARSET_HEBREW = 177;
		internal const short mhCHARSET_JAPANESE = 128;
		internal const short mhCHARSET_KOREAN = 129;
		internal const short mhCHARSET_CYRILLIC = 204;
		internal const short mhCHARSET_MIDDLE_EUROP = 238;
		internal const short mhCHARSET_THAI = 222;
		internal const short mhCHARSET_TURKISH = 162;
		internal const short mhCHARSET_VIETNAMESE = 163;

		/// <summary>
		/// Euro sign. For coherence with ChartoUnicode (file format charset table).
		/// </summary>
		internal const int miWINDOWS_1252_WESTERN = 1252;

		/// <summary>
		/// Filled once by the constructor and not changed afterwards; the position of each entry is
		/// its combobox index.
		/// </summary>
		private List<cCharSet> mCharSets = new List<cCharSet>();


		internal cCharSets()
		{
			SetPrefs();
		}

		private void SetPrefs()
		{
			mCharSets.Clear();
			Add(mhCHARSET_ARABIC, 1256);
			Add(mhCHARSET_BALTIC, 1257);
			Add(mhCHARSET_CHINESE_TRAD, 950);
			Add(mhCHARSET_CHINESE_SIMP, 936);
			Add(mhCHARSET_GREEK, 1253);
			Add(mhCHARSET_HEBREW, 1255);
			Add(mhCHARSET_JAPANESE, 932);
			Add(mhCHARSET_KOREAN, 949);
			Add(mhCHARSET_CYRILLIC, 1251);
			Add(mhCHARSET_MIDDLE_EUROP, 1250);
			// Symbol has no code page; UnicodeText clamps this -1 to 0 before it asks for an
			// encoding.
			Add(mhCHARSET_SYMBOL, -1);
			Add(mhCHARSET_THAI, 874);
			Add(mhCHARSET_TURKISH, 1254);
			Add(mhCHARSET_VIETNAMESE, 1258);
			Add(mhCHARSET_WESTERN, miWINDOWS_1252_WESTERN);
		}

		private void Add(short vhCode, int viWinCodePageID)
		{
			mCharSets.Add(new cCharSet(vhCode, viWinCodePageID));
		}


		public string[] ToStringArray(cUI vUI)
		{
			string[] r = new string[mCharSets.Count];

			for (int i = 0; i < mCharSets.Count; i++)
			{
				r[i] = mCharSets[i].Name(vUI);
			}

			return r;
		}

		public short GetCode(int viIndex)
		{
			// The index is passed through gV.MinMaxInt with bounds 0 and Count - 1 before the list
			// is read.
			return mCharSets[gV.MinMaxInt(viIndex, 0, mCharSets.Count - 1)].mhCode;
		}

		public short GetCode(cUI vUI, string vsName)
		{
			// Compares localized names, so vUI must be the same UI that produced the names shown
			// to the user; no match returns 0, which is the Western code.
			foreach(cCharSet mCharSet in mCharSets)
			{
				if (mCharSet.Name(vUI) == vsName)
				{
					return mCharSet.mhCode;
				}
			}
			return 0;
		}

		public string GetName(cUI vUI, short vhCSCode)
		{
			foreach(var mCharSet in mCharSets)
			{
				if (mCharSet.mhCode == vhCSCode)
				{
					return mCharSet.Name(vUI);
				}
			}
			return "";
		}

		/// <summary>
		/// Example: code 204 (Cyrillic) returns 1251. A code not in the list returns viNotFoundVal,
		/// which defaults to 0.
		/// </summary>
		public int GetWinCodePageID(short vhCSCode, int viNotFoundVal = 0)
		{
			foreach (var mCharSet in mCharSets)
			{
				if (mCharSet.mhCode == vhCSCode)
				{
					return mCharSet.miWinCodePageID;
				}
			}
			return viNotFoundVal;
		}

		/// <summary>
		/// Returns the combobox index of the charset code.
		/// </summary>
		internal int GetIndex(short vhCSCode)
		{
			for (int i = 0; i < mCharSets.Count; i++)
			{
				if (mCharSets[i].mhCode == vhCSCode)
				{
					return i;
				}
			}
			// An unknown code falls back to index 0, which is the Arabic entry, not Western.
			return 0;
		}

		internal string UnicodeText(int viCharset, string vsText)
		{
			System.Text.Encoding mEncoding;
			byte[] aByte_ANSI;

			if (string.IsNullOrEmpty(vsText))
			{
				return "";
			}
			// The code page comes from the shared gM.mCharSets list. A missing code or Symbol's -1
			// becomes 0, which Encoding.GetEncoding treats as the default code page.
			mEncoding = System.Text.Encoding.GetEncoding(System.Math.Max(gM.mCharSets.GetWinCodePageID((short)viCharset, 0), 0));
			aByte_ANSI = new byte[vsText.Length];
			for (int iChar = 0; iChar < vsText.Length; iChar++)
			{
				// Each char becomes one byte: the gV.AscO value is cut to its low 8 bits by the
				// unchecked cast, and the bytes are then decoded through the chosen code page.
				aByte_ANSI[iChar] = (byte)gV.AscO(vsText[iChar]);
			}
			return mEncoding.GetString(aByte_ANSI);
		}
	}

	internal class cCharSet
	{
		internal short mhCode;
		internal int miWinCodePageID;


		internal cCharSet(short vhCode, int viWinCodePageID)
		{
			mhCode = vhCode;
			miWinCodePageID = viWinCodePageID;
		}

		internal string Name(cUI vUI)
		{
			switch (mhCode)
			{
				case cCharSets.mhCHARSET_ARABIC:
					return vUI.Res(4301, "Arabisch");
				case cCharSets.mhCHARSET_BALTIC:
					return vUI.Res(4302, "Baltisch");
				case cCharSets.mhCHARSET_CHINESE_TRAD:
					return vUI.Res(4303, "Chinesisch (traditionell)");
				case cCharSets.mhCHARSET_CHINESE_SIMP:
					return vUI.Res(4304, "Chinesisch (vereinfacht)");
				case cCharSets.mhCHARSET_GREEK:
					return vUI.Res(4305, "Griechisch");
				case cCharSets.mhCHARSET_HEBREW:
					return vUI.Res(4306, "Hebräisch");
				case cCharSets.mhCHARSET_JAPANESE:
					return vUI.Res(4307, "Japanisch");
				case cCharSets.mhCHARSET_KOREAN:
					return vUI.Res(4308, "Koreanisch");
				case cCharSets.mhCHARSET_CYRILLIC:
					return vUI.Res(4309, "Kyrillisch");
				case cCharSets.mhCHARSET_MIDDLE_EUROP:
					return vUI.Res(4310, "Mitteleuropäisch");
				case cCharSets.mhCHARSET_SYMBOL:
					return vUI.Res(4311, "Symbol");
				case cCharSets.mhCHARSET_THAI:
					return vUI.Res(9999, "Thai");
				case cCharSets.mhCHARSET_TURKISH:
					return vUI.Res(4312, "Türkisch");
				case cCharSets.mhCHARSET_VIETNAMESE:
					return vUI.Res(10000, "Vietnamesisch");
				case cCharSets.mhCHARSET_WESTERN:
					return vUI.Res(4313, "Western");
				default:
					// Codes outside the constants above are reported through gM.UnexpectedCase and
					// get an empty name.
					gM.UnexpectedCase("");
					return "";
			}
		}
	}
}
