/*
 * Holds one dictionary hit: its key, whether it matched precisely or roughly, its language, and
 * where the entry lies, given as a file read position and length, an index entry, or a vocabulary
 * id. Each constructor fills only what its source provides and sets the other location fields to
 * -1, and msSgml to an empty string unless it is passed in.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Vok.Core.Dictionary
{
	class cDictSearchResult
	{
		internal bool mbPreciseMatch;
		internal bool mbRoughMatch;

		internal string		msKey;

		internal int		miLang;
		internal int		miVocID; 
		internal int		miIndexEntry;

		internal long		mlReadPos;
		internal int		miReadLength;

		internal string		msSgml;

		internal cDictSearchResult(string vsKey, bool vbPreciseMatch, bool vbRoughMatch, int viLang, long vlReadPos, int viReadLength, string vsSgml)
		{
			msKey = vsKey;
			mbPreciseMatch = vbPreciseMatch;
			mbRoughMatch = vbRoughMatch;

			miLang = viLang;
			miVocID = -1;
			miIndexEntry = -1;

			mlReadPos = vlReadPos;
			miReadLength = viReadLength;
			msSgml = vsSgml;
		}

		/// <summary>
		/// A key-only result: the language defaults to 1 and every location field is -1.
		/// </summary>
		internal cDictSearchResult(string vsKey, bool vbPreciseMatch, bool vbRoughMatch)
		{
			msKey = vsKey;
			mbPreciseMatch = vbPreciseMatch;
			mbRoughMatch = vbRoughMatch;

			miLang = 1;
			miVocID = -1;
			miIndexEntry = -1;

			mlReadPos = -1;
			miReadLength = -1;
			msSgml = "";
		}
		
		internal cDictSearchResult(string vsKey, bool vbPreciseMatch, bool vbRoughMatch, int viLang, int viIndexEntry, cIndexDictEntry vIndexDictEntry)
		{
			msKey = vsKey;
			mbPreciseMatch = vbPreciseMatch;
			mbRoughMatch = vbRoughMatch;

			miLang = viLang;
			miVocID = -1;
			miIndexEntry = viIndexEntry;
			// A missing index entry is reported through gM.UnexpectedCase, and the result is still
			// built with read position and length set to -1.
			if(vIndexDictEntry == null)
			{
				gM.UnexpectedCase("");
				mlReadPos = -1;
				miReadLength = -1;
			}
			else
			{
				mlReadPos = vIndexDictEntry.miStartPos;
				miReadLength = vIndexDictEntry.miLength;
			}
			msSgml = "";
		}
		
		internal cDictSearchResult(string vsKey, bool vbPreciseMatch, bool vbRoughMatch, int viLang, int viIndexEntry, int viVocID)
		{
			msKey = vsKey;
			mbPreciseMatch = vbPreciseMatch;
			mbRoughMatch = vbRoughMatch;

			miLang = viLang;
			miVocID = viVocID;
			miIndexEntry = viIndexEntry;

			mlReadPos = -1;
			miReadLength = -1;
			msSgml = "";
		}

		/// <summary>
		/// Superscript tags become a bracketed suffix, and a non-precise key gets a leading dash
		/// marker; for example "Bank&lt;sup&gt;2&lt;/sup&gt;" with vbPreciseMatch false gives
		/// "-----  Bank [2]".
		/// </summary>
		internal static string KeyCaption (string vsKey, bool vbPreciseMatch)
		{
			vsKey = gV.SReplace(vsKey, "<sup>", " [", false);
			vsKey = gV.SReplace(vsKey, "</sup>", "]", false);

			if(!vbPreciseMatch) return "-----  " + vsKey;
			return vsKey;
		}

		internal string KeyCaption(){ return KeyCaption(msKey, mbPreciseMatch); }
	}
}
