using System;
using System.Text;
using Vok.Core.VF;

namespace Vok.Core.VEntry
{
	/// <summary>
	/// Converts VT2 text, which uses angle brackets as tags and carries charsets in style names,
	/// via VT4 into VT7.
	/// </summary>
	static class cVDataVT2
	{

		private const string msBR1 = "<";
		private const string msBR2 = ">";
		private const string msTAG_BR1 = "<lt>";
		private const string msTAG_BR2 = "<gt>";

		internal const string msCHARSET_SEP_IN_STY_TAG = "-";
		// neu V7: VText = Sty + CharSet   außer   <eden-01> 

		internal static cVEntry ConvertToVT7(int viLang, string vsVTextVT2)
		{
			// Text before the first "<ent>" is dropped; a match at index 0 keeps the whole string.
			int p = vsVTextVT2.IndexOf("<ent>");
			if (p > 0) {
				vsVTextVT2 = vsVTextVT2.Substring(p);
			}

			string s = cVDataVT4.ConvertToVT7(ConvertBracketsToVT4(vsVTextVT2), false);
			// The entry still holds "-nn" charset suffixes in its style tags; the loop below
			// strips them and recodes the text.
			cVEntry e = new cVEntry(viLang, s); // hat CharSet; dieser wird nach Korrektur nicht mehr gebraucht.

			// CharSet-Korrektur:
			cVBitsIterator i = new cVBitsIterator(e, cVBitsIterator.nBlock.WrdAndPhr);
			for (cVBits vb = i.NextVBits; vb != null; vb = i.NextVBits)
			{
				ConvertVBits(vb);
			} // vb
			return e;
		}// ConvertToVT7

		/// <summary>
		/// Swaps the bracket roles: "&lt;"/"&gt;" become "[", "]" and literal "[", "]" become VT4
		/// bracket tags. The escaped "&lt;lt&gt;"/"&lt;gt&gt;" go through control-character
		/// placeholders so they come out as literal angle brackets.
		/// </summary>
		private static string ConvertBracketsToVT4(string vsVTextVT2)
		{
			// Jetzt noch [] --> <>. Das Einfügen der eckigen Klammern in [sty], [gap], [pho] in den BasisSprachWörtern soll verhindert werden
			// <><> müssen aber auch konvertiert werden
			string[] aBrToInsert = new string[] { "[", "]" };
			int iStart = 0;
			StringBuilder fVText = new StringBuilder();
			while (true)
			{
				gV.cInstrResult r = gV.FirstInstr(iStart, vsVTextVT2, aBrToInsert);
				if (!r.Found) {
					fVText.Append(vsVTextVT2.Substring(iStart));
					break;
				}
				// Teil vor Tag kopieren   MI[K]
				fVText.Append(vsVTextVT2.Substring(iStart, r.mkStart - iStart));
				if (r.msText == "[") {
					fVText.Append(cVDataVT4.msTAG_BR1);
				} else {
					fVText.Append(cVDataVT4.msTAG_BR2);
				}
				iStart = r.NextChar;
			} // while 1
			// The order matters; replacing "<" before the placeholders would also break the "<lt>"
			// tags.
			return fVText.ToString().
				Replace(msTAG_BR1, "\u0001").Replace(msTAG_BR2, "\u0002").Replace(msBR1, "[").Replace(msBR2, "]").Replace("\u0001", msBR1).Replace("\u0002", msBR2).
				Replace(cVDataVT4.TagMedPho, cVDataVT4.TagMedPho + "HAPI:");
		} // ConvertBracketsToVT4


		internal static string ConvertToVT7(string vsVLinTextVT2)
		{
			// nur 1. Text von [lin.c] oder [lin.f]
			// [lin] wird aber IMMER erst angehängt, nicht davor !

			cVBits oVBits = cVBits.FromVText(cVDataVT4.ConvertToVT7(ConvertBracketsToVT4(vsVLinTextVT2), true));

			// contains [E] or [LTR] ... convert
			ConvertVBits(oVBits);

			return oVBits.ToStringV();
		} // ConvertToVT7


		/// <summary>
		/// Splits each style name at "-"; the number after it is a charset, applied to the text
		/// when between 1 and 255. Styles without "-" are left unchanged.
		/// </summary>
		private static void ConvertVBits(cVBits vVBits)
		{
			int iCS = 0;
			foreach (cVBit vBit in vVBits.mVBits)
			{
				// "-01"
				string sSty = vBit.msStySC;

				int p = sSty.IndexOf(cVDataVT2.msCHARSET_SEP_IN_STY_TAG, StringComparison.Ordinal);
				if (p < 0) {
					iCS = 0;
				} else {
					iCS = gV.DataInt((sSty.Substring(p + cVDataVT2.msCHARSET_SEP_IN_STY_TAG.Length)));
					if (iCS > 255) {
						iCS = 0;
					}
					vBit.msStySC = sSty.Substring(0, p);
					if (iCS > 0) {
						vBit.msText = gM.mCharSets.UnicodeText(iCS, vBit.msText);
					}
				}
			} // i
		} // ConvertVBits

	} // cVDataVT2

} // Vok.Core.VEntry
