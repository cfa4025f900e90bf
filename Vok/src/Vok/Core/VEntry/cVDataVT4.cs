/*
 * Converts text in the bracket-tag format ("[wrd]", "[sty x]", …) into brace codes ("{S", "{~",
 * …). A static dictionary maps each known tag to its code, or to an empty string when the tag is
 * dropped. ConvertToVT7 scans tag by tag and emits the mapped codes. The text between tags is
 * copied only while the last tag allows it. The static arrays must stay declared above
 * mdicNewTags, because field initializers run in textual order and InitDicNewTags reads them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.VF;

namespace Vok.Core.VEntry
{
	static class cVDataVT4
	{

		public const string msBR1 = "[";
		public const string msBR2 = "]";
		private const string msTAG_ENT = "[ent]";
		private const string msTAG_ENT_E = "[/ent]";
		private const string msTAG_WRD = "[wrd]";
		private const string msTAG_WRD_E = "[/wrd]";
		private const string msTAG_PHR = "[phr]";
		private const string msTAG_PHR_E = "[/phr]";
		private const string msTAG_LIN_X = "[lin"; // old all tags considered as text
		private const string msTAG_LIN_N = "[lin]";
		private const string msTAG_LIN_C = "[lin.c]";
		private const string msTAG_LIN_F = "[lin.f]";
		private const string msTAG_LIN_E = "[/lin]";
		private const string msTAG_SEP = "[sep]";
		private const string msTAG_SEP_E = "[/sep]";
		private const string msTAG_PAR = "[par]";
		private const string msTAG_TAB = "[tab]";
		private const string msTAG_SRT = "[srt]";
		private const string msTAG_STY_X = "[sty ";
		private const string msTAG_GAP_X = "[gap"; // old all tags considered as text
		private const string msTAG_GAP = "[gap]";
		private const string msTAG_GAP_E = "[/gap]";
		internal const string msTAG_BR1 = "[H61]";
		internal const string msTAG_BR2 = "[H63]";

		private static string[] InitTagsMed()
		{
			// Length is at least 6 so that indices 0–5, used by InitDicNewTags, exist even if the
			// enum has fewer values.
			var _with1 = new string[Math.Max(Enum.GetValues(typeof(cVData.nMed)).Length, 6)];
			_with1[(int)cVData.nMed.aud] = "[aud]";
			_with1[(int)cVData.nMed.pic] = "[pic]";
			_with1[(int)cVData.nMed.vid] = "[vid]";
			_with1[(int)cVData.nMed.txt] = "[txt]";
			_with1[(int)cVData.nMed.pho] = "[pho]";
			_with1[(int)cVData.nMed.ipa] = "[ipa]";
			return _with1;
		}


		private static string[] InitTagsMedE()
		{
			var _with1 = new string[Math.Max(Enum.GetValues(typeof(cVData.nMed)).Length, 6)];
			_with1[(int)cVData.nMed.aud] = "[/aud]";
			_with1[(int)cVData.nMed.pic] = "[/pic]";
			_with1[(int)cVData.nMed.vid] = "[/vid]";
			_with1[(int)cVData.nMed.txt] = "[/txt]";
			_with1[(int)cVData.nMed.pho] = "[/pho]";
			_with1[(int)cVData.nMed.ipa] = "[/ipa]";
			return _with1;
		}

		private static string[] InitTagsAdd()
		{
			return new string[] {
				"[giv]",
				"[rig]",
				"[wro]",
				"[inf]",
				"[puz]"
			};
		}


		private static string[] InitTagsAddE()
		{
			return new string[] {
				"[/giv]",
				"[/rig]",
				"[/wro]",
				"[/inf]",
				"[/puz]"
			};
		}

		private static string[] msTAG_MED = InitTagsMed();
		private static string[] msTAG_MED_E = InitTagsMedE();
		private static string[] msTAG_ADD = InitTagsAdd();
		private static string[] msTAG_ADD_E = InitTagsAddE();
		private const string msTAG_MEDS = "[med]";
		private const string msTAG_MEDS_E = "[/med]";
		private const string msTAG_ADDS = "[add]";
		private const string msTAG_ADDS_E = "[/add]";

		/// <summary>
		/// Strips a leading "[sep]…[/sep]" block. For "[sep]x[/sep]abc" the result is "abc".
		/// Without a closing tag, the text is returned unchanged.
		/// </summary>
		internal static string NoSepText(string vsText)
		{
			if (!gV.StrBeginsWithB(vsText, msTAG_SEP)) {
				// no SEP
				return vsText;
			}
			int i = vsText.IndexOf(msTAG_SEP_E, msTAG_SEP.Length + 1, StringComparison.Ordinal);
			if (i >= 0) {
				vsText = vsText.Substring(i + msTAG_SEP_E.Length);
			}
			return vsText;
		}

		/// <summary>
		/// Each key must be unique, since Add throws on a duplicate and would fail type
		/// initialization. An empty value means the tag produces no output.
		/// </summary>
		private static Dictionary<string, string> InitDicNewTags()
		{
			Dictionary<string, string> dic = new Dictionary<string, string>();
			dic.Add(msTAG_ENT, "");
			dic.Add(msTAG_ENT_E, "");
			dic.Add(msTAG_WRD, "");
			dic.Add(msTAG_WRD_E, "");
			dic.Add(msTAG_PHR, "{S");
			dic.Add(msTAG_PHR_E, "");
			dic.Add(msTAG_LIN_N, "{+");
			dic.Add(msTAG_LIN_C, "{@");
			dic.Add(msTAG_LIN_F, "{*");
			dic.Add(msTAG_LIN_E, "");
			dic.Add(msTAG_SEP, "");
			dic.Add(msTAG_SEP_E, "{|");
			dic.Add(msTAG_PAR, "{:");
			dic.Add(msTAG_TAB, "{-");
			dic.Add(msTAG_SRT, "{'");
			dic.Add(msTAG_STY_X, "{~");
			dic.Add("]", "}");
			dic.Add(msTAG_GAP, "{[");
			dic.Add(msTAG_GAP_E, "{]");
			dic.Add(msTAG_BR1, "[");
			dic.Add(msTAG_BR2, "]");


			dic.Add(msTAG_MEDS, "{M");
			dic.Add(msTAG_MEDS_E, "{m");
			// Assumes six media tags and five add tags. The replacement comes from cVData's array
			// at the same index.
			for (int i = 0; i <= 5; i++) {
				dic.Add(msTAG_MED[i], cVData.msTAG_MED[i]);
				dic.Add(msTAG_MED_E[i], "");
			} // i

			dic.Add(msTAG_ADDS, "{D");
			dic.Add(msTAG_ADDS_E, "{d");
			for (int i = 0; i <= 4; i++) {
				dic.Add(msTAG_ADD[i], cVData.msTAG_ADD[i]);
				dic.Add(msTAG_ADD_E[i], "");
			} // i

			return dic;
		}

		private static Dictionary<string, string> mdicNewTags = InitDicNewTags();


		internal static string TagMedPho
		{
			get {
				return msTAG_MED[(int)cVData.nMed.pho];
			}
		}

		/// <remarks>does not copy [...]. Can be part of VEntry.</remarks>
		internal static string ConvertToVT7(string vsVTextVT4, bool vbIsOnlyPartOfVEntry = false)
		{
			// Schleife: nach [tag] einfügen, [/tag] weg, unbekannte [ als Text übernehmen.

			int iStart = 0;
			// Any text before the first "[ent]" is skipped.
			int iLinBegin = vsVTextVT4.IndexOf(msTAG_ENT);
			if (iLinBegin >= 0) {
				iStart = iLinBegin;
			}
			StringBuilder fsbld = new StringBuilder();
			// Controls whether text between tags is copied. For a full entry it starts false, so
			// text before the first tag is dropped, while fragments copy from the start.
			bool bAddText = vbIsOnlyPartOfVEntry;

			while (true)
			{
				int k0 = vsVTextVT4.IndexOf(msBR1, iStart, StringComparison.Ordinal); // einziges Kriterium für Ignorieranfang!
				if (k0 < 0) {
					if (bAddText && iStart < vsVTextVT4.Length) {
						string s = vsVTextVT4.Substring(iStart);
						fsbld.Append(cVData.InsertTagBr(s));
					}
					break;
				}

				int k1 = vsVTextVT4.IndexOf(msBR2, k0 + msBR1.Length, StringComparison.Ordinal);
				// With an unclosed "[", nothing from iStart onward is written.
				if (k1 < 0) {
					break;
				}
				int k10 = k1 + msBR2.Length;
				string sTag = vsVTextVT4.Substring(k0, k10 - k0);

				if (bAddText && k0 > iStart) {
					string s = vsVTextVT4.Substring(iStart, k0 - iStart);
					// normal copy (client must eliminate [lin.c] extra)
					fsbld.Append(cVData.InsertTagBr(s));
				}
				iStart = k10;
				// For example, "[sty b]" gives sSty1 = "b": a substring from index 5 of length 7 −
				// 1 − 5 = 1.
				if (gV.StrBeginsWithB(sTag, msTAG_STY_X)) {
					string sSty1 = sTag.Substring(msTAG_STY_X.Length, sTag.Length - msBR2.Length - msTAG_STY_X.Length);
					fsbld.Append(cVData.StyTag(sSty1));
					bAddText = true;
				} else if (sTag != msTAG_GAP && gV.StrBeginsWithB(sTag, msTAG_GAP_X)) {
					gM.UnexpectedCase();
					string s1 = sTag.Substring(msTAG_GAP_X.Length, sTag.Length - msBR2.Length - msTAG_GAP_X.Length);
					fsbld.Append(cVData.GapTagWithNum(s1));
					bAddText = true;
				} else {
					if (mdicNewTags.ContainsKey(sTag)) {
						fsbld.Append(mdicNewTags[sTag]);
					} else {
						// VT4 zuwenig ersetzt:
						fsbld.Append(cVData.InsertTagBr(msBR1));
						iStart = k0 + msBR1.Length;
						continue;
					}
					// Opening entry, word and phrase tags and the closing tags listed here switch
					// copying off. Every other known tag, e.g. "[lin.c]" or "[pic]", switches it
					// on for the text that follows.
					switch (sTag)
					{
						case msTAG_ENT:
						case msTAG_WRD:
						case msTAG_PHR:
						case msTAG_LIN_E:
						case msTAG_WRD_E:
						case msTAG_PHR_E:
						case msTAG_ENT_E:
							bAddText = false;
							break;
						default:
							bAddText = true;
							break;
					} // switch
				} // tags with brackets variable
			} // while wegen Abfrage vor Schleifenanfang
			return fsbld.ToString();

		} // ConvertToVT7

	} // cVDataVT4


} // Vok.Core.VEntry
