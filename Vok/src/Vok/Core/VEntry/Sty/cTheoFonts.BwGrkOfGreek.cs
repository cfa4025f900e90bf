/*
 * Builds and reads a five-dimensional table of Greek vowel characters indexed by size, vowel,
 * accent, spiritus and an extra mark, and re-encodes Greek text from two legacy character sets
 * into another set of output characters. The Set helpers fill maGreekVowel, and SetSmall and
 * SetCapital also record each code point's base letter in two flat tables covering the Unicode
 * Greek blocks. GreekVowel reads maGreekVowel back and drops marks one at a time until it finds a
 * filled slot. The three _DEV converters walk the input and append a mapped string per character.
 * BwGrkOfSGreek_DEV also gathers runs of diacritic characters and emits a single accent code for
 * each run.
 */
using System;
using System.Text;
using Vok;

namespace Vok.Core.VEntry.Sty
{
	public partial class cTheoFonts
	{
        #region ================================================= SetSmallCapital et al.
        /// <summary>
        /// Stores viCode in the small-letter row of maGreekVowel, with the boolean giving the last
        /// index as 0 or 1, then records the code point's base letter through SetSimple.
        /// </summary>
        private static void SetSmall(int viCode, nVowel veVowel, nAccent veAccent,
            nSpiritus veSpiritus, bool vbIotaSubscriptumOrTrema = false)
        {
            maGreekVowel
                [(int)nSize.Small, (int)veVowel, (int)veAccent,
                (int)veSpiritus, (vbIotaSubscriptumOrTrema ? 1 : 0)] = (char)viCode;
            // SetSimple reads the slot just written only when accent and spiritus are None and the
            // flag is false, so a plain letter registered here maps to itself.
            SetSimple(viCode, nSize.Small,
                veVowel, veAccent, veSpiritus, vbIotaSubscriptumOrTrema);
        }
        /// <summary>
        /// Same as SetSmall but writes the capital row of maGreekVowel.
        /// </summary>
        private static void SetCapital(int viCode, nVowel veVowel, nAccent veAccent,
            nSpiritus veSpiritus, bool vbIotaSubscriptumOrTrema = false)
        {
            maGreekVowel
               [(int)nSize.Capital, (int)veVowel, (int)veAccent,
               (int)veSpiritus, (vbIotaSubscriptumOrTrema ? 1 : 0)] = (char)viCode;
            SetSimple(viCode, nSize.Capital,
                veVowel, veAccent, veSpiritus, vbIotaSubscriptumOrTrema);
        }
        /// <summary>
        /// Fills the vowel-less slot (nVowel.None, small row) for a standalone mark; it does not
        /// touch the simple tables.
        /// </summary>
        private static void SetSign(int viCode, nAccent veAccent, nSpiritus veSpiritus,
            bool vbIotaSubscriptumOrTrema = false)
        {
            maGreekVowel
                [(int)nSize.Small, (int)nVowel.None, (int)veAccent,
                (int)veSpiritus, (vbIotaSubscriptumOrTrema ? 1 : 0)] = (char)viCode;
        }
        /// <summary>
        /// Maps a Unicode code point to its unaccented base letter by copying the [size, vowel, 0,
        /// 0, 0] entry of maGreekVowel into one of two flat arrays.
        /// </summary>
        private static void SetSimple(int viCode, nSize veSize, nVowel veVowel, nAccent veAccent,
            nSpiritus veSpiritus, bool vbIotaSubscriptumOrTrema = false)
        {
            // 880..1023 is U+0370..U+03FF and 7936..8191 is U+1F00..U+1FFF; each array index is
            // the offset from the block start, so U+1F00 lands at index 0 of maGreekSimple_H1F00,
            // and code points outside both ranges are ignored.
            if (viCode >= 880 && viCode <= 1023)
            {
                // Copies whatever the base slot holds at the time of the call, so the plain vowel
                // must be registered before its marked forms, or '\0' is stored.
                maGreekSimple_H0370[viCode - 880] =
                    maGreekVowel[(int)veSize, (int)veVowel, 0, 0, 0];
            }
            else if (viCode >= 7936 && viCode <= 8191)
            {
                maGreekSimple_H1F00[viCode - 7936] =
                      maGreekVowel[(int)veSize, (int)veVowel, 0, 0, 0];
            }
        }
        /// <summary>
        /// Looks up a marked vowel, and if that slot is '\0' retries with fewer marks: first
        /// without the extra mark, then without the spiritus, then without the accent. Example:
        /// small, accent and spiritus set, veAdd set, slot empty: try veAdd None, then spiritus
        /// None with the accent kept, then accent None too, yielding the plain vowel.
        /// </summary>
        private static char GreekVowel(nSize veSize, nVowel veVowel, nAccent veAccent,
            nSpiritus veSpiritus, nAdd veAdd)
        {
            if (maGreekVowel[(int)veSize, (int)veVowel, (int)veAccent, (int)veSpiritus,
                (int)veAdd]
                != '\0')
            {
                return maGreekVowel[(int)veSize, (int)veVowel, (int)veAccent, (int)veSpiritus,
                    (int)veAdd];
            }
            else
            {
                // Each branch drops one more mark and recurses, so there are at most three
                // recursive calls before every index is None.
                if (veAdd != (nAdd.None))
                {
                    return GreekVowel(veSize, veVowel, veAccent, veSpiritus, (nAdd.None));
                }
                else if (veSpiritus != (nSpiritus.None))
                {
                    return GreekVowel(veSize, veVowel, veAccent, (nSpiritus.None),
                       nAdd.None);
                }
                else if (veAccent != (nAccent.None))
                {
                    return GreekVowel(veSize, veVowel, (nAccent.None),
                        nSpiritus.None, nAdd.None);
                }
                else
                {
                    // Reached only when even the unmarked vowel slot is empty; the caller receives
                    // '\0' after the unexpected case is reported.
                    gM.UnexpectedCase();
                    return '\0';
                }
            }
        }

        #endregion

		/// <summary>
		/// Private constructor: the class is used only through its static members.
		/// </summary>
		private cTheoFonts()
		{
		}

		/// <summary>
		/// Re-encodes one string character by character: characters listed in ssUnchanged pass
		/// through, every other character is looked up in the switch and may expand to several
		/// output characters. Empty input gives an empty string, and a null input fails on
		/// vsBit.Length.
		/// </summary>
		internal static string BwGrkOfGreek_DEV(string vsBit)
		{
			// Whenever gV.Confirm(true) returns true, the method returns an empty string without
			// converting anything; the other two _DEV methods below start the same way.
			if (gV.Confirm(true))
			{
				return "";
			}
			// The set lacks uppercase J and V and lowercase v, so those three letters reach the
			// switch and are rewritten; for example 'J' becomes "w|".
			const string ssUnchanged = "0123456789ABCDEFGHIKLMNOPQRSTUWXYZabcdefghijklmnopqrstuwxyz";
			StringBuilder sb = new StringBuilder();
			for (int n = 0; n < vsBit.Length; n++)
			{
				char cChar = vsBit[n];
				string str;
				if (ssUnchanged.IndexOf(cChar) >= 0)
				{
					str = cChar.ToString();
				}
				else
				{
					switch (cChar)
					{
						case ' ': str = " "; break;
						case '"': str = "¬"; break;
						case '#': str = "«"; break;
						case '$': str = "õ"; break;
						case '%': str = "ò"; break;
						case '&': str = ""; break;
						case '\'': str = "V"; break;
						case '(': str = "$"; break;
						case ')': str = "%"; break;
						case ',': str = "("; break;
						case '-': str = "&"; break;
						case '.': str = ")"; break;
						case '/': str = "´"; break;
						case ':': str = "\\"; break;
						case ';': str = "È"; break;
						case '<': str = "É"; break;
						case '=': str = "Ê"; break;
						case '>': str = "Ë"; break;
						case '?': str = "Ì"; break;
						case '@': str = "?"; break;
						case 'J': str = "w|"; break;
						case 'V': str = "h|"; break;
						case '[': str = "Î"; break;
						case '\\': str = "Ó"; break;
						case ']': str = "Ð"; break;
						case '^': str = "ó"; break;
						case '_': str = "Ò"; break;
						case '`': str = "~"; break;
						case 'v': str = "a|"; break;
						case '{': str = "Ô"; break;
						case '|': str = "Õ"; break;
						case '}': str = "Ö"; break;
						case '~': str = "×"; break;
						case '\u0083': case '\u0192': str = "i`"; break;
						case '\u0084': case '\u201E': str = "iv"; break;
						case '\u0085': case '\u2026': str = "i,"; break;
						case '\u0086': case '\u2020': str = "i["; break;
						case '\u0087': case '\u2021': str = "i;"; break;
						case '\u0088': case '\u02C6': str = "i."; break;
						case '\u0089': str = "i]"; break;
						case '\u008A': str = "i'"; break;
						case '\u008B': case '\u2039': str = "i/"; break;
						case '\u008C': case '\u0152': str = "i-"; break;
						case '\u008D': str = "i="; break;
						case '\u008E': str = "i?"; break;
						case '\u008F': str = "i<"; break;
						case '\u0090': str = "i>"; break;
						case '\u0091': str = "_"; break;
						case '\u0092': str = "+"; break;
						case '\u0093': str = "{"; break;
						case '\u0094': str = ":"; break;
						case '\u0095': str = "}"; break;
						case '\u0096': str = "\""; break;
						case '\u0097': str = " <"; break;
						case '\u0098': case '\u02DC': str = "e`"; break;
						case '\u0099': case '\u2122': str = "ev"; break;
						case '\u009A': case '\u0161': str = "e,"; break;
						case '\u009B': case '\u203A': str = "e["; break;
						case '\u009C': case '\u0153': str = "e;"; break;
						case '\u009D': str = "e."; break;
						case '\u009E': str = "e]"; break;
						case '\u009F': str = "e'"; break;
						// The no-break space is copied as itself, not turned into a plain space.
						case '\u00A0': str = "\u00A0"; break;
						case '\u00A1': str = "a`"; break;
						case '\u00A2': str = "av"; break;
						case '\u00A3': str = "a,"; break;
						case '\u00A4': str = "a["; break;
						case '\u00A5': str = "a;"; break;
						case '\u00A6': str = "a."; break;
						case '\u00A7': str = "a]"; break;
						case '\u00A8': str = "a'"; break;
						case '\u00A9': str = "a/"; break;
						case '\u00AA': str = "a-"; break;
						case '\u00AB': str = "a="; break;
						case '\u00AC': str = "a|`"; break;
						case '\u00AD': str = "a|v"; break;
						case '\u00AE': str = "a|,"; break;
						case '\u00AF': str = "a|["; break;
						case '\u00B0': str = "a|;"; break;
						case '\u00B1': str = "a|."; break;
						case '\u00B2': str = "a|]"; break;
						case '\u00B3': str = "a|'"; break;
						case '\u00B4': str = "a|/"; break;
						case '\u00B5': str = "a|-"; break;
						case '\u00B6': str = "a|="; break;
						case '\u00B7': str = "r`"; break;
						case '\u00B8': str = "rv"; break;
						case '\u00B9': str = "h`"; break;
						case '\u00BA': str = "hv"; break;
						case '\u00BB': str = "h,"; break;
						case '\u00BC': str = "h["; break;
						case '\u00BD': str = "h;"; break;
						case '\u00BE': str = "h."; break;
						case '\u00BF': str = "h]"; break;
						case '\u00C0': str = "h'"; break;
						case '\u00C1': str = "h/"; break;
						case '\u00C2': str = "h-"; break;
						case '\u00C3': str = "h="; break;
						case '\u00C4': str = " |"; break;
						case '\u00C5': str = "h|`"; break;
						case '\u00C6': str = "h|v"; break;
						case '\u00C7': str = "h|,"; break;
						case '\u00C8': str = "h|["; break;
						case '\u00C9': str = "h|;"; break;
						case '\u00CA': str = "h|."; break;
						case '\u00CB': str = "h|]"; break;
						case '\u00CC': str = "h|'"; break;
						case '\u00CD': str = "h|/"; break;
						case '\u00CE': str = "h|-"; break;
						case '\u00CF': str = "h|="; break;
						case '\u00D0': str = "o`"; break;
						case '\u00D1': str = "ov"; break;
						case '\u00D2': str = "o,"; break;
						case '\u00D3': str = "o["; break;
						case '\u00D4': str = "o;"; break;
						case '\u00D5': str = "o."; break;
						case '\u00D6': str = "o]"; break;
						case '\u00D7': str = "o'"; break;
						case '\u00D8': str = "u`"; break;
						case '\u00D9': str = "uv"; break;
						case '\u00DA': str = "u,"; break;
						case '\u00DB': str = "u["; break;
						case '\u00DC': str = "u;"; break;
						case '\u00DD': str = "u."; break;
						case '\u00DE': str = "u]"; break;
						case '\u00DF': str = "u'"; break;
						case '\u00E0': str = "u/"; break;
						case '\u00E1': str = "u-"; break;
						case '\u00E2': str = "u="; break;
						case '\u00E3': str = "u?"; break;
						case '\u00E4': str = "u<"; break;
						case '\u00E5': str = "u>"; break;
						case '\u00E6': str = "w`"; break;
						case '\u00E7': str = "wv"; break;
						case '\u00E8': str = "w,"; break;
						case '\u00E9': str = "w["; break;
						case '\u00EA': str = "w;"; break;
						case '\u00EB': str = "w."; break;
						case '\u00EC': str = "w]"; break;
						case '\u00ED': str = "w'"; break;
						case '\u00EE': str = "w/"; break;
						case '\u00EF': str = "w-"; break;
						case '\u00F0': str = "w="; break;
						case '\u00F1': str = "w|`"; break;
						case '\u00F2': str = "w|v"; break;
						case '\u00F3': str = "w|,"; break;
						case '\u00F4': str = "w|["; break;
						case '\u00F5': str = "w|;"; break;
						case '\u00F6': str = "w|."; break;
						case '\u00F7': str = "w|]"; break;
						case '\u00F8': str = "w|'"; break;
						case '\u00F9': str = "w|/"; break;
						case '\u00FA': str = "w|-"; break;
						case '\u00FB': str = "w|="; break;
						case '\u00FC': str = "e/"; break;
						case '\u00FD': str = "o/"; break;
						// An unmapped character is reported with its code in the message and
						// contributes nothing to the output, so conversion continues with the next
						// character.
						default:
							gM.UnexpectedCase(gV.Tx(cUI.NoRes("Unbekanntes Zeichen im Zeichensatz Greek.ttf: ChrW(~1)"), new string[]
							{
								gV.CultStr((int)cChar)
							}));
							str = "";
							break;
					}
				}
				sb.Append(str);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Re-encodes text from a second legacy set, treating single characters and runs of
		/// diacritic characters separately. Letters and ignorable characters go through
		/// BwGrkOfSGreekChar_DEV one at a time. A run of mark characters is folded into one
		/// normalized mark string and converted by BwGrkOfSGreekAccent_DEV.
		/// </summary>
		internal static string BwGrkOfSGreek_DEV(string vsIBit)
		{
			if (gV.Confirm(true))
			{
				return "";
			}
			// Punctuation and digits that are converted one character at a time, exactly like
			// letters.
			string ssIgnore =  " 1234567890Œ[]Ÿ,-;,.:!*&Èƒ<†>{|}~§;™\u0081\"‚'";
			// Characters that carry breathings, accents or diaeresis; one run of them yields one
			// output accent.
			string ssMarks = "(¥¨¸)¦©¹/¢¯¿\\£ìÜ=¤½Í+ÀÐàÁÑáÂÒâÃÓãÄÔäÅÕåV?";
			// These two exact inputs contain '°', which is in none of the character sets and would
			// be reported as unexpected, so it is removed before scanning.
			if (vsIBit == "to\\ ° zh=loj, -ouj")
			{
				vsIBit = "to\\ zh=loj, -ouj";
			}
			else if (vsIBit == "h¸ °marturi¿a")
			{
				vsIBit = "h¸ marturi¿a";
			}
			StringBuilder sb = new StringBuilder();
			// n starts at -1 because the loop increments it before reading, and the mark branch
			// moves it back by one at the end of each run.
			int n = -1;
			while (n + 1 < vsIBit.Length)
			{
				n++;
				string s = vsIBit[n].ToString();
				// Letters, a few symbols and the ignore set take the one-to-one path.
				if ("aAbBgGdDeEzZhHqJQiIkKlLmMnNcCoOpPrRsjStTuUfFxXyYwWµ³^$v%#".Contains(s)
					|| ssIgnore.Contains(s))
				{
					sb.Append(BwGrkOfSGreekChar_DEV(s));
				}
				else if (ssMarks.Contains(s))
				{
					// b holds the normalized marks of the current character, and s2 collects them
					// for the whole run.
					string b = "";
					string s2 = "";
					do
					{
						switch (s)
						{
							case "(": case "¥": case "¨": case "¸":
								b = "(";
								break;
							case ")": case "¦": case "©": case "¹":
								b = ")";
								break;
							case "/": case "¢": case "¯": case "¿":
								b = "/";
								break;
							case "\\": case "£": case "ì": case "Ü":
								b = "\\";
								break;
							case "=": case "¤": case "½": case "Í":
								b = "=";
								break;
							case "À": case "Ð": case "à":
								b = "(/";
								break;
							case "Á": case "Ñ": case "á":
								b = "(\\";
								break;
							case "Â": case "Ò": case "â":
								b = "(=";
								break;
							case "Ã": case "Ó": case "ã":
								b = ")/";
								break;
							case "Ä": case "Ô": case "ä":
								b = ")\\";
								break;
							case "Å": case "Õ": case "å":
								b = ")=";
								break;
							case "+":
								b = "+";
								break;
						}
						s2 += b;
						// Advances past the mark; at the end of the input the loop stops with n
						// equal to the length.
						n++;
						if (n >= vsIBit.Length)
						{
							break;
						}
						s = vsIBit[n].ToString();
					} while (ssMarks.Contains(s));
					// The run uses the capital accent table only when the character right after it
					// is one of the listed uppercase letters; a run at the end of the input uses
					// the small table.
					bool flag = false;
					if (n < vsIBit.Length)
					{
						flag = gV.StrContains("ABGDEZHQIKLMNCOPRSTUFXYW", vsIBit[n]);
					}
					else
					{
						flag = false;
					}
					// Steps back so the outer loop's n++ lands on the first character after the
					// run and processes it normally.
					n--;
					s = "";
					// Rebuilds the marks in a fixed order with no repeats, so "/(" and "((/" both
					// become "(/". Example: "h¸ marturi¿a" gives 'h', then '¸' becomes "(" and,
					// followed by a space, maps to "`"; later '¿' becomes "/" and maps to ",".
					foreach (string sMark in new string[] { "(", ")", "+", "/", "\\", "=" })
					{
						if (s2.Contains(sMark))
						{
							s += sMark;
						}
					}
					b = BwGrkOfSGreekAccent_DEV(flag, s);
					sb.Append(b);
				}
				else if (s == "\0")
				{
					sb.Append('\0');
				}
				else
				{
					// Any other character is reported and dropped.
					gM.UnexpectedCase();
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Maps one input character to its output string by testing each known value in turn and
		/// returning on the first match.
		/// </summary>
		private static string BwGrkOfSGreekChar_DEV(string vsIStr)
		{
			if (gV.Confirm(true))
			{
				return "";
			}
			if (vsIStr == "a")
			{
				return "a";
			}
			if (vsIStr == "A")
			{
				return "A";
			}
			if (vsIStr == "b")
			{
				return "b";
			}
			if (vsIStr == "B")
			{
				return "B";
			}
			if (vsIStr == "g")
			{
				return "g";
			}
			if (vsIStr == "G")
			{
				return "G";
			}
			if (vsIStr == "d")
			{
				return "d";
			}
			if (vsIStr == "D")
			{
				return "D";
			}
			if (vsIStr == "e")
			{
				return "e";
			}
			if (vsIStr == "E")
			{
				return "E";
			}
			if (vsIStr == "z")
			{
				return "z";
			}
			if (vsIStr == "Z")
			{
				return "Z";
			}
			if (vsIStr == "h")
			{
				return "h";
			}
			if (vsIStr == "H")
			{
				return "H";
			}
			if (vsIStr == "q")
			{
				return "q";
			}
			if (vsIStr == "J")
			{
				return "q";
			}
			if (vsIStr == "Q")
			{
				return "Q";
			}
			if (vsIStr == "i")
			{
				return "i";
			}
			if (vsIStr == "I")
			{
				return "I";
			}
			if (vsIStr == "k")
			{
				return "k";
			}
			if (vsIStr == "K")
			{
				return "K";
			}
			if (vsIStr == "l")
			{
				return "l";
			}
			if (vsIStr == "L")
			{
				return "L";
			}
			if (vsIStr == "m")
			{
				return "m";
			}
			if (vsIStr == "M")
			{
				return "M";
			}
			if (vsIStr == "n")
			{
				return "n";
			}
			if (vsIStr == "N")
			{
				return "N";
			}
			// c/C map to x/X and x/X map to c/C, while most other letters are copied unchanged;
			// 'J' gives "q".
			if (vsIStr == "c")
			{
				return "x";
			}
			if (vsIStr == "C")
			{
				return "X";
			}
			if (vsIStr == "o")
			{
				return "o";
			}
			if (vsIStr == "O")
			{
				return "O";
			}
			if (vsIStr == "p")
			{
				return "p";
			}
			if (vsIStr == "P")
			{
				return "P";
			}
			if (vsIStr == "r")
			{
				return "r";
			}
			if (vsIStr == "R")
			{
				return "R";
			}
			if (vsIStr == "s")
			{
				return "s";
			}
			if (vsIStr == "j")
			{
				return "j";
			}
			if (vsIStr == "S")
			{
				return "S";
			}
			if (vsIStr == "t")
			{
				return "t";
			}
			if (vsIStr == "T")
			{
				return "T";
			}
			if (vsIStr == "u")
			{
				return "u";
			}
			if (vsIStr == "U")
			{
				return "U";
			}
			if (vsIStr == "f")
			{
				return "f";
			}
			if (vsIStr == "F")
			{
				return "F";
			}
			if (vsIStr == "x")
			{
				return "c";
			}
			if (vsIStr == "X")
			{
				return "C";
			}
			if (vsIStr == "y")
			{
				return "y";
			}
			if (vsIStr == "Y")
			{
				return "Y";
			}
			if (vsIStr == "w")
			{
				return "w";
			}
			if (vsIStr == "W")
			{
				return "W";
			}
			// Some symbols expand to a letter plus marks, for example '^' gives "w|[" and '#'
			// gives "a|".
			if (vsIStr == "µ")
			{
				return "¬";
			}
			if (vsIStr == "³")
			{
				return "ò";
			}
			if (vsIStr == "^")
			{
				return "w|[";
			}
			if (vsIStr == "$")
			{
				return "h|";
			}
			if (vsIStr == "v")
			{
				return "h|";
			}
			if (vsIStr == "%")
			{
				return "w|";
			}
			if (vsIStr == "#")
			{
				return "a|";
			}
			if (vsIStr == " ")
			{
				return " ";
			}
			if (vsIStr == "Œ")
			{
				return "!";
			}
			if (vsIStr == "[")
			{
				return "@";
			}
			if (vsIStr == "]")
			{
				return "#";
			}
			if (vsIStr == "Ÿ")
			{
				return "%";
			}
			if (vsIStr == "‚")
			{
				return "^";
			}
			if (vsIStr == "-")
			{
				return "&";
			}
			if (vsIStr == ";")
			{
				return "*";
			}
			if (vsIStr == ",")
			{
				return "(";
			}
			if (vsIStr == ".")
			{
				return ")";
			}
			if (vsIStr == ":")
			{
				return "\\";
			}
			if (vsIStr == "!")
			{
				return "\\";
			}
			if (vsIStr == "*")
			{
				return "^";
			}
			if (vsIStr == "&")
			{
				return "½";
			}
			if (vsIStr == "È")
			{
				return "¾";
			}
			if (vsIStr == "ƒ")
			{
				return "Æ";
			}
			if (vsIStr == "<")
			{
				return "É";
			}
			if (vsIStr == "†")
			{
				return "Ê";
			}
			if (vsIStr == ">")
			{
				return "Ë";
			}
			if (vsIStr == "{")
			{
				return "Ô";
			}
			if (vsIStr == "|")
			{
				return "Õ";
			}
			if (vsIStr == "}")
			{
				return "Ö";
			}
			if (vsIStr == "~")
			{
				return "×";
			}
			if (vsIStr == "§")
			{
				return "´";
			}
			if (vsIStr == ";")
			{
				return "È";
			}
			if (vsIStr == "\u0081")
			{
				return "Ì";
			}
			if (vsIStr == "‚")
			{
				return "¸";
			}
			if (vsIStr == "\"")
			{
				return "¹";
			}
			if (vsIStr == "™")
			{
				return "Ç";
			}
			if (vsIStr == "'")
			{
				return "V";
			}
			if (vsIStr == "1")
			{
				return "1";
			}
			if (vsIStr == "2")
			{
				return "2";
			}
			if (vsIStr == "3")
			{
				return "3";
			}
			if (vsIStr == "4")
			{
				return "4";
			}
			if (vsIStr == "5")
			{
				return "5";
			}
			if (vsIStr == "6")
			{
				return "6";
			}
			if (vsIStr == "7")
			{
				return "7";
			}
			if (vsIStr == "8")
			{
				return "8";
			}
			if (vsIStr == "9")
			{
				return "9";
			}
			if (vsIStr == "0")
			{
				return "0";
			}
			// Input matching no test is reported and yields an empty string.
			gM.UnexpectedCase();
			return "";
		}

		/// <summary>
		/// Maps a normalized mark string, built in the order ( ) + / \ =, to one output character,
		/// using separate tables for marks before a capital and before other characters.
		/// </summary>
		private static string BwGrkOfSGreekAccent_DEV(bool vbForCapital, string vsIStr)
		{
			if (gV.Confirm(true))
			{
				return "";
			}
			// The capital table covers a breathing alone or a breathing with an accent, plus "?";
			// any other key is reported and yields an empty string.
			if (vbForCapital)
			{
				if (vsIStr == "(")
				{
					return "~";
				}
				if (vsIStr == ")")
				{
					return "V";
				}
				if (vsIStr == "(=")
				{
					return "_";
				}
				if (vsIStr == ")=")
				{
					return "+";
				}
				if (vsIStr == "(/")
				{
					return "{";
				}
				if (vsIStr == "(\\")
				{
					return "}";
				}
				if (vsIStr == ")/")
				{
					return ":";
				}
				if (vsIStr == ")\\")
				{
					return "\"";
				}
				if (vsIStr == "?")
				{
					return "ë";
				}
				gM.UnexpectedCase();
				return "";
			}
			else
			{
				// The small table also covers a single accent, a diaeresis and a diaeresis with
				// acute or grave.
				if (vsIStr == "(")
				{
					return "`";
				}
				if (vsIStr == "(/")
				{
					return "[";
				}
				if (vsIStr == "(\\")
				{
					return "]";
				}
				if (vsIStr == "(=")
				{
					return "-";
				}
				if (vsIStr == ")")
				{
					return "v";
				}
				if (vsIStr == ")/")
				{
					return ";";
				}
				if (vsIStr == ")\\")
				{
					return "'";
				}
				if (vsIStr == ")=")
				{
					return "=";
				}
				if (vsIStr == "+")
				{
					return "?";
				}
				// "+/" is the form the fixed mark order produces for diaeresis plus acute,
				// whatever order the marks had in the input.
				if (vsIStr == "+/")
				{
					return "<";
				}
				if (vsIStr == "+\\")
				{
					return ">";
				}
				if (vsIStr == "/")
				{
					return ",";
				}
				if (vsIStr == "\\")
				{
					return ".";
				}
				if (vsIStr == "=")
				{
					return "/";
				}
				if (vsIStr == "?")
				{
					return "ë";
				}
				if (vsIStr == "V" || vsIStr == "@")
				{
					return "¯";
				}
				// Unmatched mark strings are reported, and nothing is appended for that run.
				gM.UnexpectedCase();
				return "";
			}
		}
	}
}
