/*
 * Converts phonetic transcriptions between IPA and two compact character codes: LSPhonetic in both
 * directions, and LkgPhonica into IPA. It also swaps a few IPA marks for keyboard-friendly caption
 * characters and back, and checks IPA strings against per-language sets of allowed characters.
 * Each conversion is a static character-by-character pass that builds a new string; characters no
 * branch maps are left out of the result and may be reported through gM.UnexpectedCase. The
 * per-language sets and the per-language examples are both indexed by the int value of nLang, so
 * GE through Other must stay 0 to 6, matching miLANG_COUNT.
 */
namespace Vok.Core.Med {
    using System;

    using Vok.Core.Lang;

    public class cIpa {
	/// <summary>
	/// Characters that IPA and LSPhonetic share. Both directions test this set before any switch,
	/// so a character listed here is copied unchanged and never reaches a case below.
	/// </summary>
	private const string msCOMMON_CHARS_IPA_AND_LSPHON = " abcdefghijklmnoprstuvwxyz"; // " " sein
	/// <summary>
	/// Unlike the LkgPhonica punctuation set, this one includes the square brackets.
	/// </summary>
	private const string msCOMMON_PUNCT_IPA_AND_LSPHON = "[]()-.";
	/// <summary>
	/// Shared characters for the LkgPhonica conversion, tested before its switches in the same way.
	/// </summary>
	private const string msCOMMON_CHARS_IPA_AND_LKG_PHOENICA = " abcdefghijklmnoprstuvwxyz"; // " " sein
	private const string msCOMMON_PUNCT_IPA_AND_LKG_PHOENICA = "()-.";
	private const int miLANG_COUNT = 7;
	/// <summary>
	/// One allowed-character string per language, indexed by (int)nLang; None (-1) has no slot.
	/// </summary>
	private static string[] msALLOWED_CHARS_OF_IPA = new string[miLANG_COUNT];

	/// <summary>
	/// Runs once, before any static member is first used, so the sets are filled before
	/// IsValidIpa_UNUSED reads them.
	/// </summary>
	static cIpa() {
	    msALLOWED_CHARS_OF_IPA[Convert.ToInt32(nLang.GE)] = "çøœɑɔəɛɡɪɳʃʊʏʒː̃";
	    msALLOWED_CHARS_OF_IPA[Convert.ToInt32(nLang.UK)] = "().; abdefhijklmnprstuvwxzæðɑɒɔəɜɡɪɳʃʊʌʒːθ";
	    msALLOWED_CHARS_OF_IPA[Convert.ToInt32(nLang.US)] = "().; abdefhijklmnprstuvwxzæðɑɒɔɖəɚɜɝɡɪɳʃʊʌʒːθ";
	    msALLOWED_CHARS_OF_IPA[Convert.ToInt32(nLang.FR)] = "().; abdefgijklmnopstuvwyzøœɑɔəɛɡɥɲɳʀʃʒ̃";
	    msALLOWED_CHARS_OF_IPA[Convert.ToInt32(nLang.IT)] = "-; abdefgiklmnoprstuvzɔɛɡɲɳʃʎʒː";
	    msALLOWED_CHARS_OF_IPA[Convert.ToInt32(nLang.SP)] = "(); abdefghijklmnoprstuwxzđĭŋŭƀǆɔɛɡɣɪɱɲɳʃʎ̗̩̬̃̆θ◡";
	    // Other gets an empty set; IsValidIpa_UNUSED returns true for Other before reading it, so
	    // the empty set is never searched.
	    msALLOWED_CHARS_OF_IPA[Convert.ToInt32(nLang.Other)] = "";
	}

	/// <summary>
	/// The int values double as array indexes in msALLOWED_CHARS_OF_IPA and mPhonExs; None = -1
	/// means no language and may never be used as an index.
	/// </summary>
	public enum nLang:int {
	    None = -1,
	    GE = 0,
	    UK = 1,
	    US = 2,
	    FR = 3,
	    IT = 4,
	    SP = 5,
	    Other = 6
	}

	/// <summary>
	/// One example set per language, indexed by (int)nLang like the static sets.
	/// </summary>
	private cIpaPhonExamples[] mPhonExs;
	//
	internal cIpa() {
	    try {
		// Anzahl anpassen !!!!
		mPhonExs = new cIpaPhonExamples[miLANG_COUNT];
		mPhonExs[(int)nLang.GE] = new cIpaPhonExamples(nLang.GE);
		mPhonExs[(int)nLang.UK] = new cIpaPhonExamples(nLang.UK);
		mPhonExs[(int)nLang.US] = new cIpaPhonExamples(nLang.US);
		mPhonExs[(int)nLang.FR] = new cIpaPhonExamples(nLang.FR);
		mPhonExs[(int)nLang.IT] = new cIpaPhonExamples(nLang.IT);
		mPhonExs[(int)nLang.SP] = new cIpaPhonExamples(nLang.SP);
		mPhonExs[(int)nLang.Other] = new cIpaPhonExamples(nLang.Other);
	    } catch  {
		gM.UnexpectedCase(""); // unexpected
		mPhonExs = null;
	    }
	}

	/// <summary>
	/// No range check: the language must be GE through Other and construction must have succeeded;
	/// None (-1) or a null field throws.
	/// </summary>
	public cIpaPhonExamples PhonExamples(nLang veLang) {
	    return mPhonExs[(int)veLang];
	}

	/// <summary>
	/// Maps each of the six voice languages to the IPA language of the same name; every other value
	/// gives None, which IsValidIpa_UNUSED treats as valid.
	/// </summary>
	internal static nLang IpaLangOfHapiLang_UNUSED(gM.nHapiLang veHapiLang) {
	    switch (veHapiLang) {
		case gM.nHapiLang.GE  : 
		    return nLang.GE;
		case gM.nHapiLang.UK  : 
		    return nLang.UK;
		case gM.nHapiLang.US  : 
		    return nLang.US;
		case gM.nHapiLang.FR  : 
		    return nLang.FR;
		case gM.nHapiLang.IT  : 
		    return nLang.IT;
		case gM.nHapiLang.SP  : 
		    return nLang.SP;
		default : 
		    return nLang.None;
	    }
	}

	internal static bool IsValidIpa_UNUSED(string vsIpa, gM.nHapiLang veHapiLang) {
	    return IsValidIpa_UNUSED(vsIpa, IpaLangOfHapiLang_UNUSED(veHapiLang));
	}


	internal static bool IsValidIpa_UNUSED(string vsIpa, nLang veIpaLang) {


	    // Both cases count as valid without any check.
	    if (veIpaLang == nLang.None || veIpaLang == nLang.Other) {
		// Annahme für eigene Stimmen, daher kaum Kontrolle möglich
		return true;
	    }

	    // für eigene Stimmen ist die Lautschriftkontrolle schwach
	    string allowed = msALLOWED_CHARS_OF_IPA[(int)veIpaLang];
	    string s = vsIpa;
	    // Each character is searched in the language's set and the first miss returns false; an
	    // empty string passes. Example for UK: "ab" is valid, "a#" fails at '#'.
	    for (int i = 0; i < s.Length; i++) {
		char ch = s[i];
		if (allowed.IndexOf(ch) < 0) {
		    return false;
		}
	    }

	    return true;
	}

	/// <summary>
	/// Replaces the length mark and the two stress marks with plainer characters; e.g. "ˈhaːs"
	/// becomes "'ha:s". IpaOfCaption reverses it.
	/// </summary>
	public static string CaptionOfIpa(string vsIpa) {
	    vsIpa = gV.SReplace(vsIpa, 'ː', ':');
	    vsIpa = gV.SReplace(vsIpa, 'ˈ', '\'');
	    vsIpa = gV.SReplace(vsIpa, 'ˌ', '˛');
	    return vsIpa;
	}

	internal static string IpaOfCaption(string vsCaption) {
	    // The "HAPI:" prefix is removed before replacing and put back afterwards, because its
	    // colon would otherwise become a length mark. Example: "HAPI:a:" → "a:" → "aː" →
	    // "HAPI:aː".
	    bool bHapiCompat = gV.StrBeginsWithB(vsCaption, "HAPI:");
	    if (bHapiCompat) {
		vsCaption = vsCaption.Substring("HAPI:".Length);
	    }
	    vsCaption = gV.SReplace(vsCaption, ':', 'ː');
	    vsCaption = gV.SReplace(vsCaption, '\'', 'ˈ');
	    vsCaption = gV.SReplace(vsCaption, '˛', 'ˌ');
	    if (bHapiCompat) {
		return "HAPI:" + vsCaption;
	    }
	    return vsCaption;
	}

	/// <summary>
	/// Walks the input by index. At each position it first tries a two-character match, then a
	/// single-character mapping, and advances by however many characters it consumed.
	/// vbAcceptSingle771Or774 keeps an input made only of a bare combining mark from being
	/// reported; vbAcceptForwardSlash lets '/' pass through instead of being reported.
	/// </summary>
	public static string LSPhoneticOfIpa(string vsIpa, bool vbAcceptSingle771Or774 = false, bool vbAcceptForwardSlash = false) {

	    System.Text.StringBuilder strb = new System.Text.StringBuilder();
	    int i = 0;
	    while (i < vsIpa.Length) {

		bool bDigraphDone = false;
		// The guard keeps Substring(i, 2) inside the string; at the last character only the
		// single-character path runs.
		if (i + 1 < vsIpa.Length) {
		    bDigraphDone = true;
		    string @string = vsIpa.Substring(i, 2);
		    // Two-character sequences must be tried first: otherwise the base letter would be
		    // emitted alone and its following mark would reach the unmapped-mark branch. For
		    // example, "ɔ̃" gives '8' here rather than 'O'.
		    switch (@string) {
			case "ã" : 
			    strb.Append('=');
			    break;
			case "õ" : 
			    strb.Append('3');
			    break;
			case "œ̃" : 
			    strb.Append('9');
			    break;
			case "ɑ̃" : 
			    strb.Append('6');
			    break;
			case "ɔ̃" : 
			    strb.Append('8');
			    break;
			case "ɛ̃" : 
			    strb.Append('7');
			    break;
			case "ɪ̆" : 
			    strb.Append('0');
			    break;
			case "ŭ" : 
			    strb.Append('§');
			    break;
			default : 
			    bDigraphDone = false;
			    break;
		    }
		    // The index moves by 2 only on a match; on no match bDigraphDone is false again and
		    // the same position falls to the single-character path.
		    if (bDigraphDone) {
			i += 2;
		    }
		}

		if (!bDigraphDone) {

		    char c = vsIpa[i];
		    if (gV.StrContains(msCOMMON_CHARS_IPA_AND_LSPHON, c)) {
			strb.Append(c);
			i += 1;
		    } else if (gV.StrContains(msCOMMON_PUNCT_IPA_AND_LSPHON, c)) {
			strb.Append(c);
			i += 1;
		    } else {
			switch (c) {
			    case ';' : 
			    // Both separators give ','. IpaOfLSPhonetic turns ',' into ';', so an IPA comma
			    // comes back as a semicolon.
			    case ',' : 
				// ohne Beispiel gefunden !!!
				strb.Append(',');
				break;
			    case '{' : 
				// ohne Beispiel gefunden !!!
				strb.Append('[');
				break;
			    case '}' : 
				// ohne Beispiel gefunden !!!
				strb.Append(']');
				break;
			    // GSPhonetic
			    case 'æ' : 
				strb.Append('{');
				break;
			    case 'ç' : 
				strb.Append('C');
				break;
			    case 'ð' : 
				strb.Append('D');
				break;
			    case 'õ' : 
				strb.Append('3');
				break;
			    case 'ø' : 
				strb.Append('ï');
				break;
			    case 'ŋ' : 
				strb.Append('Î');
				break;
			    case 'œ' : 
				strb.Append('Ï');
				break;
			    case 'ɑ' : 
				strb.Append('A');
				break;
			    case 'ɒ' : 
				strb.Append('Á');
				break;
			    case 'ɔ' : 
				strb.Append('O');
				break;
			    case 'ə' : 
				strb.Append('@');
				break;
			    case 'ɛ' : 
				strb.Append('E');
				break;
			    case 'ɜ' : 
				strb.Append('Æ');
				break;
			    case 'ɡ' : 
				strb.Append('g');
				break;
			    case 'ɣ' : 
				strb.Append('æ');
				break;
			    case 'ɥ' : 
				strb.Append('è');
				break;
			    case 'ɪ' : 
				strb.Append('I');
				break;
			    case 'ɱ' : 
				strb.Append('Í');
				break;
			    case 'ɲ' : 
				strb.Append('®');
				break;
			    case 'ɳ' : 
				strb.Append('î');
				break;
			    case 'ʀ' : 
				strb.Append('R');
				break;
			    case 'ʃ' : 
				strb.Append('S');
				break;
			    case 'ʊ' : 
				strb.Append('U');
				break;
			    case 'ʌ' : 
				strb.Append('ö');
				break;
			    case 'ʎ' : 
				strb.Append('ù');
				break;
			    case 'ʏ' : 
				strb.Append('Y');
				break;
			    case 'ʒ' : 
				strb.Append('Z');
				break;
			    case 'ʔ' : 
				strb.Append('?');
				break;
			    case 'ˈ' : 
				strb.Append('\'');
				break;
			    case 'ˌ' : 
				strb.Append('"');
				break;
			    case 'ː' : 
				strb.Append(':');
				break;
			    // The caption form of secondary stress and 'ˌ' both give '"', so input already
			    // passed through CaptionOfIpa still converts.
			    case '˛' : 
				strb.Append('"');
				break;
			    case 'β' : 
				strb.Append('Â');
				break;
			    case 'θ' : 
				strb.Append('T');
				break;
			    // von internationaler Lautschrift (hoffentlich) nicht übernommene Zeichen
			    case '\u0303' :
			    case '\u0306' : 
				if (gV.Confirm(false)) {
				    // Searches from the current position, so the index stays on this mark and the
				    // loop goes on after it.
				    i = vsIpa.IndexOf(c, i);
				    if (i >= 0) {
					// With vbAcceptSingle771Or774 set, an input consisting of only the bare mark
					// is accepted silently; any other occurrence still reports it. A mark at the
					// start has no character before it, so the report shows the mark alone.
					if (!vbAcceptSingle771Or774 || vsIpa != c.ToString()) {
					    // When the mark is not at the start, the shown text is the preceding
					    // character plus the mark, because Substring(i - 1, 2) is used for i ≥ 1.
					    cUI.MsgBoxNoTitle(gV.Tx(cUI.NoRes("Noch nicht berücksichtigt: ChrW(~1) nach ChrW(~2) = ~3"), new string[] { gV.DataStr((int)c), gV.DataStr((int)vsIpa[Math.Max(i - 1, 0)]), vsIpa.Substring(Math.Max(i - 1, 0), Math.Min(i + 1, 2)) }), cOS.MessageBoxIcon.None);
					}
				    }
				}
				break;
			    // Without vbAcceptForwardSlash, '/' is reported like any unmapped character and
			    // left out.
			    case '/' : 
				if (vbAcceptForwardSlash) {
				    strb.Append('/');
				} else {
				    gM.UnexpectedCase(gV.Tx(cUI.NoRes("ChrW(~1)"), new string[] { gV.DataStr((int)c) }));
				}
				break;
			    default : 
				// An unmapped character is reported and left out, and the conversion goes on with
				// the next one.
				gM.UnexpectedCase(gV.Tx(cUI.NoRes("ChrW(~1)"), new string[] { gV.DataStr((int)c) }));
				break;
			}
			// Advances past the character handled by the switch; the two copy branches above have
			// already advanced.
			i += 1;
		    }
		}
	    }
	    return strb.ToString();
	}

	/// <summary>
	/// Erzeugt aus einer LSPhonetic-Lautschrift eine IPA-Lautschrift
	/// </summary>
	internal static string IpaOfLSPhonetic(string vsLSPhon, string vsText = "", int viLine = 0, cIsoLang vIsoLang = null) {
	    // Each input character is mapped on its own. Some map to two IPA characters (for example
	    // 'B' → "tʃ"), so the output can be longer than the input. vsText and viLine are used only
	    // in the error text.
	    System.Text.StringBuilder strb = new System.Text.StringBuilder();

	    foreach (char c in vsLSPhon) {
		if (gV.StrContains(msCOMMON_CHARS_IPA_AND_LSPHON, c)) {
		    strb.Append(c);
		} else if (gV.StrContains(msCOMMON_PUNCT_IPA_AND_LSPHON, c)) {
		    strb.Append(c);
		} else {
		    bool bCharWrong = false;
		    switch (c) {
			case '=' : 
			    strb.Append("ã");
			    break;
			case '3' : 
			    strb.Append("õ");
			    break;
			case '9' : 
			    strb.Append("œ̃");
			    break;
			case '6' : 
			    strb.Append("ɑ̃");
			    break;
			case '8' : 
			    strb.Append("ɔ̃");
			    break;
			case '7' : 
			    strb.Append("ɛ̃");
			    break;
			// LSPhoneticOfIpa has no case back to 'B' or 'J': "tʃ" comes back as "tS", and 'ɟ' is
			// reported there.
			case 'B' : 
			    // tj als lange Affrikate
			    strb.Append("tʃ");
			    break;
			case '0' : 
			    strb.Append("ɪ̆");
			    break;
			case '§' : 
			    strb.Append("ŭ");
			    break;
			case ',' : 
			    strb.Append(';');
			    break;
			case '{' : 
			    strb.Append('æ');
			    break;
			case 'C' : 
			    strb.Append('ç');
			    break;
			case 'D' : 
			    strb.Append('ð');
			    break;
			case 'ï' : 
			    strb.Append('ø');
			    break;
			case 'Î' : 
			    strb.Append('ŋ');
			    break;
			case 'Ï' : 
			    strb.Append('œ');
			    break;
			case 'A' : 
			    strb.Append('ɑ');
			    break;
			case 'Á' : 
			    strb.Append('ɒ');
			    break;
			case 'O' : 
			    strb.Append('ɔ');
			    break;
			case '@' : 
			    strb.Append('ə');
			    break;
			case 'E' : 
			    strb.Append('ɛ');
			    break;
			case 'Æ' : 
			    strb.Append('ɜ');
			    break;
			case 'g' : 
			    strb.Append('ɡ');
			    break;
			case 'æ' : 
			    strb.Append('ɣ');
			    break;
			case 'è' : 
			    strb.Append('ɥ');
			    break;
			case 'I' : 
			    strb.Append('ɪ');
			    break;
			case 'Í' : 
			    strb.Append('ɱ');
			    break;
			case '®' : 
			    strb.Append('ɲ');
			    break;
			case 'î' : 
			    strb.Append('ɳ');
			    break;
			case 'R' : 
			    strb.Append('ʀ');
			    break;
			case 'S' : 
			    strb.Append('ʃ');
			    break;
			case 'U' : 
			    strb.Append('ʊ');
			    break;
			case 'ö' : 
			    strb.Append('ʌ');
			    break;
			case 'ù' : 
			    strb.Append('ʎ');
			    break;
			case 'Y' : 
			    strb.Append('ʏ');
			    break;
			case 'Z' : 
			    strb.Append('ʒ');
			    break;
			case '?' : 
			    strb.Append('ʔ');
			    break;
			case '\'' : 
			    strb.Append('ˈ');
			    break;
			case '"' : 
			    strb.Append('ˌ');
			    break;
			case ':' : 
			    strb.Append('ː');
			    break;
			case 'Â' : 
			    strb.Append('β');
			    break;
			case 'T' : 
			    strb.Append('θ');
			    break;
			case 'J' : 
			    strb.Append('ɟ');
			    break;
			default : 
			    // The character is left out of the output whether or not it is reported.
			    bCharWrong = true;
			    break;
		    }

		    // Reports are raised only when gV.Confirm(false) returns true; the message includes
		    // vsText when one is given.
		    if (gV.Confirm(false)) {
			if (bCharWrong) {
			    if (string.IsNullOrEmpty(vsText)) {
				gM.UnexpectedCase(gV.Tx(cUI.NoRes("ChrW(~1) = '~2' in der Transkription '~3' (Zeile ~4)"), new string[] { gV.DataStr((int)c), c.ToString(), vsLSPhon, gV.CultStr(viLine, true) }));
			    } else {
				gM.UnexpectedCase(gV.Tx(cUI.NoRes("ChrW(~1) = '~2' im Text '~3' mit der Transkription '~4' (Zeile ~5)"), new string[] { gV.DataStr((int)c), c.ToString(), vsText, vsLSPhon, gV.CultStr(viLine, true) }));
			    }
			}
		    }
		}
	    }
	    return strb.ToString();
	}


	/// <summary>
	/// Works like IpaOfLSPhonetic but with the LkgPhonica character table. The first switch handles
	/// characters that give multi-character IPA or composed vowels; anything it does not match
	/// falls through to the second, single-character switch.
	/// </summary>
	internal static string IpaOfLkgPhonicaPhonetic(string vsLSPhon, string vsText = "", int viLine = 0, cIsoLang vIsoLang = null) {

	    System.Text.StringBuilder Strb = new System.Text.StringBuilder();
	    foreach (char c in vsLSPhon) {
		if (gV.StrContains(msCOMMON_CHARS_IPA_AND_LKG_PHOENICA, c)) {
		    Strb.Append(c);
		} else if (gV.StrContains(msCOMMON_PUNCT_IPA_AND_LKG_PHOENICA, c)) {
		    Strb.Append(c);
		} else {
		    bool bCharWrong = false;
		    // Starts true and is cleared only by the first switch's default, which is what routes
		    // a character into the second switch.
		    bool bCharDone = true;
		    switch (c) {
			case 'ã' : 
			    Strb.Append("ã");
			    break;
			case 'ó' : 
			    Strb.Append("õ");
			    break;
			case 'ô' : 
			    Strb.Append("œ̃");
			    break;
			case 'Ã' : 
			    Strb.Append("ɑ̃");
			    break;
			case 'Ó' : 
			    Strb.Append("ɔ̃");
			    break;
			case 'É' : 
			    Strb.Append("ɛ̃");
			    break;
			case 'H' : 
			    Strb.Append("tʃ");
			    break;
			default : 
			    bCharDone = false;
			    break;
		    }

		    if (!bCharDone) {
			switch (c) {
			    case 'ù' : 
				Strb.Append("ŭ");
				break;
			    case ',' : 
				Strb.Append(";");
				break;
			    case '\'' : 
				Strb.Append('ˈ');
				break;
			    case '"' : 
				Strb.Append('ˌ');
				break;
			    case ':' : 
				Strb.Append('ː');
				break;
			    case 'A' : 
				Strb.Append('ɑ');
				break;
			    case 'Á' : 
				Strb.Append('ɒ');
				break;
			    case 'â' : 
				Strb.Append('ʌ');
				break;
			    case 'Æ' : 
				Strb.Append('ɜ');
				break;
			    // 'æ' and 'ø' come out unchanged but are not in the shared set, so they need their
			    // own cases to avoid being flagged as wrong.
			    case 'æ' : 
				Strb.Append('æ');
				break;
			    case 'B' : 
				Strb.Append('β');
				break;
			    case 'D' : 
				Strb.Append('ð');
				break;
			    case 'E' : 
				Strb.Append('ɛ');
				break;
			    case 'è' : 
				Strb.Append('ə');
				break;
			    case 'G' : 
				Strb.Append('ɣ');
				break;
			    // Here 'I' gives the dotless 'ı', whereas IpaOfLSPhonetic turns 'I' into 'ɪ'.
			    case 'I' : 
				Strb.Append('ı');
				break;
			    case 'ì' : 
				Strb.Append('ĭ');
				break;
			    case 'K' : 
				Strb.Append('ʤ');
				break;
			    case 'L' : 
				Strb.Append('ʎ');
				break;
			    case 'N' : 
				Strb.Append('ŋ');
				break;
			    case 'Ñ' : 
				Strb.Append('ɲ');
				break;
			    case 'ñ' : 
				Strb.Append('ɳ');
				break;
			    case 'O' : 
				Strb.Append('ɔ');
				break;
			    case 'Õ' : 
				Strb.Append('ɵ');
				break;
			    case 'ø' : 
				Strb.Append('ø');
				break;
			    case 'S' : 
				Strb.Append('ʃ');
				break;
			    case 'T' : 
				Strb.Append('θ');
				break;
			    case 'U' : 
				Strb.Append('ʊ');
				break;
			    case 'ý' : 
				Strb.Append('ɥ');
				break;
			    case 'Z' : 
				Strb.Append('ʒ');
				break;
			    default : 
				bCharWrong = true;
				break;
			}
		    }

		    // Wrong characters are always left out; they are reported only when gV.Confirm(false)
		    // returns true, as in IpaOfLSPhonetic.
		    if (gV.Confirm(false)) {
			if (bCharWrong) {
			    if (string.IsNullOrEmpty(vsText)) {
				gM.UnexpectedCase(gV.Tx(cUI.NoRes("ChrW(~1) = '~2' in der Transkription '~3' (Zeile ~4)"), new string[] { gV.DataStr((int)c), c.ToString(), vsLSPhon, gV.CultStr(viLine, true) }));
			    } else {
				gM.UnexpectedCase(gV.Tx(cUI.NoRes("ChrW(~1) = '~2' im Text '~3' mit der Transkription '~4' (Zeile ~5)"), new string[] { gV.DataStr((int)c), c.ToString(), vsText, vsLSPhon, gV.CultStr(viLine, true) }));
			    }
			}
		    }
		}
	    }
	    return Strb.ToString();
	}

	internal static bool IsSupported() {
	    // Asks the OS layer whether all the special characters used by the language sets and
	    // conversions can be displayed.
	    return gM.OS.SupportsChars("æçðøđĭŋœŭƀǆɑɒɔɖəɚɛɜɝɡɣɥɪɱɲɳʀʃʊʌʎʏʒː̗̩̬̃̆θ◡");
	}

	/// <summary>
	/// Combines two resource texts into one instruction on enabling complex-script support, then
	/// shows it with an OK button.
	/// </summary>
	internal static void ShowRemark(cUI vUI) {
	    string msg = vUI.Res(4839, "Hinweis: Damit die Lautschrift korrekt dargestellt werden kann, rufen Sie bitte die Windows-Funktion 'Start - Einstellungen - Systemsteuerung - Regions- und Sprachoptionen' auf.");
	    msg += " " + vUI.Res(4840, "Aktivieren Sie in der Registerkarte 'Sprachen' anschließend die Option 'Dateien für Sprachen mit komplexen Schriftzeichen ... installieren', klicken Sie auf 'Übernehmen', beenden Sie den+V+trainer und starten Sie den Computer neu.");
	    gM.OS.MsgBox(msg, vUI.Res(4841, "Lautschrift anzeigen"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
	}

	/// <summary>
	/// erzeugt eine Lautschrift-Prüfzeichenfolge
	/// </summary>
	public static cCorrectPho_UNUSED CorrectPho_UNUSED(nLang veLang, string vsText) {
	    // Empty or null input gives two empty strings.
	    if (string.IsNullOrEmpty(vsText)) {
		return new cCorrectPho_UNUSED("", "");
	    }
	    // With no language every character is marked: "abc" gives an empty new text and the mask
	    // "xxx".
	    if (veLang == nLang.None) {
		return new cCorrectPho_UNUSED("", new string('x', vsText.Length));
	    }

	    // Keine Großbuchstaben verwenden
	    vsText = vsText.ToLower();

	    System.Text.StringBuilder strbPhCorrect = new System.Text.StringBuilder(vsText.Length);
	    System.Text.StringBuilder strbRed = new System.Text.StringBuilder(vsText.Length);

	    // Each character is validated on its own. Valid characters are kept and get ' ' in the
	    // mask; invalid ones get 'x' and are dropped. Example (UK): "ab#" gives "ab" and "  x".
	    for (int i = 0; i < vsText.Length; i++) {
		if (IsValidIpa_UNUSED(vsText[i].ToString(), veLang)) {
		    strbRed.Append(' ');
		    strbPhCorrect.Append(vsText[i]);
		} else {
		    strbRed.Append('x');
		}
	    }
	    return new cCorrectPho_UNUSED(strbPhCorrect.ToString(), strbRed.ToString());
	}

	/// <summary>
	/// 1.Text = Neuer Lautschrifttext
	/// 2.Text = Rot zu überpinselnder Stringteil im Eingabetext
	/// </summary>
	public class cCorrectPho_UNUSED {
	    /// <summary>
	    /// msNewText holds the kept characters in order; msRedText has one mask character per input
	    /// character, so it can be longer than msNewText.
	    /// </summary>
	    internal string msNewText;
	    public string msRedText;

	    internal cCorrectPho_UNUSED(string vsNewText, string vsRedText) {
		msNewText = vsNewText;
		msRedText = vsRedText;
	    }
	}
    }
}
