/*
 * Converts Hebrew text between two character schemes by per-character table lookup.
 * BwHebbOfSHebrew_DEV walks its input as units: an optional ð or ü marker, a consonant, another
 * optional marker and an optional vowel. For each unit it writes the vowel glyph, then a marker
 * glyph, then the consonant glyph, and a few vowel glyphs depend on the consonant. UnicodeOfBwHeb
 * reads glyph strings of that kind one character at a time and holds vowel and accent marks
 * pending until the next base character arrives. It then writes that base followed by its marks.
 * The methods share no state; both keep everything in locals and both call gM.UnexpectedCase on
 * characters outside their tables.
 */
using System;
using System.Text;

namespace Vok.Core.VEntry.Sty
{
	public partial class cTheoFonts
    {
        /// <summary>
        /// Returns one glyph group per unit, in the order vowel, marker, consonant; for example
        /// 'ba' becomes ';b'. The special-case comparison below accepts null, but the first
        /// vsIBit.Length check throws on a null argument.
        /// </summary>
        internal static string BwHebbOfSHebrew_DEV(string vsIBit)
        {
            // When gV.Confirm(true) is true, the input is not converted and the caller gets an
            // empty string, the same value an empty input produces.
            if (gV.Confirm(true))
            {
                return "";
            }
            // Collects the output; each loop pass appends at most a vowel glyph, a marker glyph
            // and a consonant glyph, in that order.
            StringBuilder lBio = new StringBuilder();
            // Only this exact input is rewritten, with one of the doubled 'i' characters dropped.
            // In any other string, a second vowel in a row starts a unit with no consonant and
            // calls gM.UnexpectedCase, as traced below.
            if (vsIBit == "T:piiLfh")
            {
                vsIBit = "T:piLfh";
            }
            // Index into vsIBit. Every read below compares it with Length and yields an empty
            // string past the end, so no read goes out of range.
            int I = 0;
            // The do-while runs the body once even for an empty string. That pass finds neither
            // consonant nor vowel, appends nothing, calls gM.UnexpectedCase twice and returns an
            // empty result.
            do
            {
                // Set by a ð or ü either before the consonant or between consonant and vowel. Both
                // positions give the same output, so 'ðba' and 'bða' both give ';ñb'.
                bool lStart = false;
                string lC;
                string C1 = I < vsIBit.Length ? vsIBit[I].ToString() : "";
                // ð and ü are treated alike and are never copied to the output; they only switch
                // on the marker glyph for this unit.
                if (C1 == "ð" || C1 == "ü")
                {
                    lStart = true;
                    I += 1;
                }
                lC = I < vsIBit.Length ? vsIBit[I].ToString() : "";
                // The consonant slot accepts one character from this set, which also holds digits,
                // space, some punctuation and the null character. string.Contains returns true for
                // an empty string, so the explicit IsNullOrEmpty test is what rejects the end of
                // input.
                if (string.IsNullOrEmpty(lC) || !(")bBgGdDhHwWUOzZxX+=yYkK\\!|lLmM{nN}sS(pPvVcCjqQrR#J&>$<tT1234567890 -·/[].¡?'\0".Contains(lC)))
                {
                    // A character that is neither consonant nor vowel is skipped. A vowel is left
                    // in place so the vowel step below consumes it. Either way the index moves
                    // forward within the pass unless the input is used up, which keeps the loop
                    // finite.
                    if (!string.IsNullOrEmpty(lC) && !("afe\"iAFEou:".Contains(lC)))
                    {
                        I += 1;
                    }
                    // Clearing lC makes the consonant lookup below fall to its final branch, which
                    // appends nothing.
                    lC = "";
                    // A lone marker such as 'ð' also reaches this point with nothing after it. Its
                    // pass still writes 'ò', because an empty lC selects the first vowel table
                    // below.
                    gM.UnexpectedCase("");
                }
                else
                {
                    // Exactly one consonant character is consumed per unit.
                    I += 1;
                }
                // A second marker position lets a marker sit between consonant and vowel; if
                // markers appear in both positions, they still give a single marker glyph.
                C1 = I < vsIBit.Length ? vsIBit[I].ToString() : "";
                if (C1 == "ð" || C1 == "ü")
                {
                    lStart = true;
                    I += 1;
                }
                // At most one vowel is taken per unit, so 'bai' gives ';b' for 'ba' and then a
                // unit with an empty consonant for 'i'.
                string lV = I < vsIBit.Length ? vsIBit[I].ToString() : "";
                // Past the end, lV is empty. The IsNullOrEmpty test keeps it from counting as a
                // vowel and advancing the index, because Contains of an empty string is true.
                if (string.IsNullOrEmpty(lV) || !("afe\"iAFEou:".Contains(lV)))
                {
                    lV = "";
                }
                else
                {
                    I += 1;
                }
                // The vowel glyph is chosen before the consonant glyph is appended; which of the
                // two vowel tables applies depends only on lC.
                string CV = null;
                // Consonants in this set use the first vowel table, so 'ga' gives ':g' while 'ba'
                // gives ';b'. An empty lC, from an invalid or missing consonant, also lands here
                // because Contains of an empty string is true; for example a unit of just 'a'
                // gives ':'.
                if ("gGwWUOzZyYnN}".Contains(lC))
                {
                    if (lV == "a")
                    {
                        CV = ":";
                    }
                    else if (lV == "f")
                    {
                        CV = "\"";
                    }
                    else if (lV == "e")
                    {
                        CV = "<";
                    }
                    else if (lV == "\"")
                    {
                        CV = "E";
                    }
                    else if (lV == "i")
                    {
                        CV = "I";
                    }
                    else if (lV == "A")
                    {
                        CV = "}";
                    }
                    else if (lV == "F")
                    {
                        CV = "|";
                    }
                    else if (lV == "E")
                    {
                        CV = "?";
                    }
                    else if (lV == "o")
                    {
                        CV = "O";
                    }
                    else if (lV == "u")
                    {
                        CV = "U";
                    }
                    else if (lV == ":")
                    {
                        CV = ">";
                    }
                    else
                    {
                        // Every accepted vowel has its own branch, so this is reached only when no
                        // vowel followed and lV is empty.
                        CV = "";
                    }
                    // Appended before this unit's consonant glyph, which places a vowel ahead of
                    // the consonant it belongs to in the result.
                    lBio.Append(CV);
                    // The marker glyph comes after the vowel glyph and depends on which vowel
                    // table is in use: 'ò' here and 'ñ' in the other branch. It is written even
                    // when the unit has no vowel.
                    if (lStart)
                    {
                        lBio.Append("ò");
                    }
                }
                else
                {
                    // All consonants outside the first set, and the digits, space and punctuation
                    // units, use this second table.
                    if (lV == "a")
                    {
                        CV = ";";
                    }
                    else if (lV == "f")
                    {
                        CV = "'";
                    }
                    else if (lV == "e")
                    {
                        CV = ",";
                    }
                    else if (lV == "\"")
                    {
                        CV = "e";
                    }
                    else if (lV == "i")
                    {
                        // Three vowels depend on the consonant as well. Here 'i' after d, D, r or
                        // R gives 'I' instead of 'i', so 'di' gives 'Id' and 'bi' gives 'ib'.
                        CV = "dDrR".Contains(lC) ? "I" : "i";
                    }
                    else if (lV == "A")
                    {
                        CV = "]";
                    }
                    else if (lV == "F")
                    {
                        CV = "\\";
                    }
                    else if (lV == "E")
                    {
                        CV = "/";
                    }
                    else if (lV == "o")
                    {
                        // 'o' after l or L gives '{' instead of 'o'.
                        CV = "lL".Contains(lC) ? "{" : "o";
                    }
                    else if (lV == "u")
                    {
                        CV = "u";
                    }
                    else if (lV == ":")
                    {
                        // ':' after d, D, r or R gives '>' instead of '.', the same consonant set
                        // as the 'i' case above.
                        CV = "dDrR".Contains(lC) ? ">" : ".";
                    }
                    else
                    {
                        CV = "";
                    }
                    lBio.Append(CV);
                    // Same marker rule as in the first table, with this table's marker glyph.
                    if (lStart)
                    {
                        lBio.Append("ñ");
                    }
                }

                // Consonant glyph lookup. Several inputs share one glyph, so the output does not
                // identify the input: w and W both give 'w', x and X give 'x', v and V give '@',
                // and # and J give 'X'.
                string CC = null;
                if (lC == ")")
                {
                    CC = "a";
                }
                else if (lC == "b")
                {
                    CC = "b";
                }
                else if (lC == "B")
                {
                    CC = "B";
                }
                else if (lC == "g")
                {
                    CC = "g";
                }
                else if (lC == "G")
                {
                    CC = "G";
                }
                else if (lC == "d")
                {
                    CC = "d";
                }
                else if (lC == "D")
                {
                    CC = "D";
                }
                else if (lC == "h")
                {
                    CC = "h";
                }
                else if (lC == "H")
                {
                    CC = "H";
                }
                else if (lC == "w")
                {
                    CC = "w";
                }
                else if (lC == "W")
                {
                    CC = "w";
                }
                else if (lC == "U")
                {
                    CC = "W";
                }
                else if (lC == "O")
                {
                    CC = "A";
                }
                else if (lC == "z")
                {
                    CC = "z";
                }
                else if (lC == "Z")
                {
                    CC = "Z";
                }
                else if (lC == "x")
                {
                    CC = "x";
                }
                else if (lC == "X")
                {
                    CC = "x";
                }
                else if (lC == "+")
                {
                    CC = "j";
                }
                else if (lC == "=")
                {
                    CC = "J";
                }
                else if (lC == "y")
                {
                    CC = "y";
                }
                else if (lC == "Y")
                {
                    CC = "Y";
                }
                else if (lC == "k")
                {
                    CC = "k";
                }
                else if (lC == "K")
                {
                    CC = "K";
                }
                else if (lC == "\\")
                {
                    CC = "$";
                }
                else if (lC == "!")
                {
                    CC = "^";
                }
                else if (lC == "|")
                {
                    CC = "%";
                }
                else if (lC == "???")
                {
                    CC = "&";
                }
                else if (lC == "l")
                {
                    CC = "l";
                }
                else if (lC == "L")
                {
                    CC = "L";
                }
                else if (lC == "m")
                {
                    CC = "m";
                }
                else if (lC == "M")
                {
                    CC = "M";
                }
                else if (lC == "{")
                {
                    CC = "~";
                }
                else if (lC == "n")
                {
                    CC = "n";
                }
                else if (lC == "N")
                {
                    CC = "N";
                }
                else if (lC == "}")
                {
                    CC = "!";
                }
                else if (lC == "s")
                {
                    CC = "s";
                }
                else if (lC == "S")
                {
                    CC = "S";
                }
                else if (lC == "(")
                {
                    CC = "[";
                }
                else if (lC == "p")
                {
                    CC = "p";
                }
                else if (lC == "P")
                {
                    CC = "P";
                }
                else if (lC == "v")
                {
                    CC = "@";
                }
                else if (lC == "V")
                {
                    CC = "@";
                }
                else if (lC == "c")
                {
                    CC = "c";
                }
                else if (lC == "C")
                {
                    CC = "C";
                }
                else if (lC == "j")
                {
                    CC = "#";
                }
                else if (lC == "q")
                {
                    CC = "q";
                }
                else if (lC == "Q")
                {
                    CC = "Q";
                }
                else if (lC == "r")
                {
                    CC = "r";
                }
                else if (lC == "R")
                {
                    CC = "R";
                }
                else if (lC == "#")
                {
                    CC = "X";
                }
                else if (lC == "J")
                {
                    CC = "X";
                }
                else if (lC == "&")
                {
                    CC = "f";
                }
                else if (lC == ">")
                {
                    CC = "F";
                }
                else if (lC == "$")
                {
                    CC = "v";
                }
                else if (lC == "<")
                {
                    CC = "V";
                }
                else if (lC == "t")
                {
                    CC = "t";
                }
                else if (lC == "T")
                {
                    CC = "T";
                }
                else if (lC == "1" || lC == "2" || lC == "3" || lC == "4" || lC == "5" || lC == "6" || lC == "7" || lC == "8" || lC == "9" || lC == "0")
                {
                    // Digits, and below them the space, hyphen and middle dot, are copied as they
                    // are.
                    CC = lC;
                }
                else if (lC == " ")
                {
                    CC = " ";
                }
                else if (lC == "-")
                {
                    CC = "-";
                }
                else if (lC == "·")
                {
                    CC = "·";
                }
                else if (lC == "/")
                {
                    // The remaining punctuation maps to characters above the ASCII range. For
                    // example, '/' becomes 'Æ', whose code 198 UnicodeOfBwHeb reads back as '/'.
                    CC = "Æ";
                }
                else if (lC == "[")
                {
                    CC = "¿";
                }
                else if (lC == "]")
                {
                    CC = "À";
                }
                else if (lC == ".")
                {
                    CC = "Å";
                }
                else if (lC == "¡")
                {
                    CC = "¸";
                }
                else if (lC == "?")
                {
                    CC = "Ì";
                }
                else if (lC == "'")
                {
                    // 'Œ' has code 338, which UnicodeOfBwHeb places in its letter slot as
                    // maHA_GERESH.
                    CC = "Œ";
                }
                else if (lC == "\0")
                {
                    // The null character is in the accepted set and is copied as it is.
                    CC = lC;
                }
                else
                {
                    // Every character in the accepted consonant set has a branch above, so this is
                    // reached only when lC is empty. That unit therefore calls gM.UnexpectedCase a
                    // second time.
                    CC = "";
                    gM.UnexpectedCase("");
                }

                // Appended last, after the vowel and marker glyphs, completing the vowel, marker,
                // consonant order for the unit.
                lBio.Append(CC);
            } while (I < vsIBit.Length);
            return lBio.ToString();
        }

        /// <summary>
        /// Each base character (letter, digit, space, punctuation) collects the marks read before
        /// it and writes them after itself. Input must therefore give marks first: ';b' becomes
        /// maHL_BET then maHP_PATAH. Accents are written only when vbIncludeAccents is true, while
        /// the second accent slot is written either way.
        /// </summary>
        internal static string UnicodeOfBwHeb(string vsText, bool vbIncludeAccents = false)
        {
            // Null and empty input both return an empty string before any table lookup or
            // gM.UnexpectedCase call.
            if (string.IsNullOrEmpty(vsText))
            {
                return "";
            }
            StringBuilder vioOut = new StringBuilder();
            int viI = 0;
            // The four pending slots survive across loop passes and are cleared only after a base
            // character is written. Each slot holds one mark, so a later mark of the same kind
            // replaces an earlier one: ';,' before 'b' keeps only maHP_SEGOL.
            string vlLetter = "";
            string vlPhonetic = "";
            string vlAccent = "";
            string vlAccent2 = "";

            while (viI < vsText.Length)
            {
                char Cx_ = vsText[viI];
                // The switch is on the UTF-16 code unit, so each case label is a character code;
                // 32 is the space and 48 to 57 are the digits.
                int CaseExp16 = Cx_;
                switch (CaseExp16)
                {
                    case 32:
                        vlLetter = " ";
                        break;
                    case 33:
                        vlLetter = maHL_FINAL_NUN.ToString();
                        break;
                    // Several codes share one mark: 34 and 39 both give maHP_QAMATS, 58 and 59
                    // both give maHP_PATAH, and 43, 61 and 95 all give maHA_ETNAHTA.
                    case 34:
                        vlPhonetic = maHP_QAMATS.ToString();
                        break;
                    case 35:
                        vlLetter = maHL_FINAL_TSADI.ToString();
                        break;
                    case 36:
                        vlLetter = maHL_FINAL_KAF.ToString();
                        break;
                    // Some base codes carry a point inside vlLetter, as 37 does with the final kaf
                    // plus maHP_SHEVA. Such a point is written even when another vowel is pending,
                    // which then follows it.
                    case 37:
                        vlLetter = (maHL_FINAL_KAF.ToString()) + maHP_SHEVA.ToString();
                        break;
                    case 38:
                        vlLetter = (maHL_FINAL_KAF.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 39:
                        vlPhonetic = maHP_QAMATS.ToString();
                        break;
                    // Codes 40 to 42 fill the second accent slot, which is written even when
                    // vbIncludeAccents is false.
                    case 40:
                        vlAccent2 = maHP_METEG.ToString();
                        break;
                    case 41:
                        vlAccent2 = maHP_METEG.ToString();
                        break;
                    case 42:
                        vlAccent2 = maHP_METEG.ToString();
                        break;
                    case 43:
                        vlAccent = maHA_ETNAHTA.ToString();
                        break;
                    case 44:
                        vlPhonetic = maHP_SEGOL.ToString();
                        break;
                    // The maqaf, and further on the sof pasuq, geresh and paseq, go into the
                    // letter slot rather than an accent slot. They are always written, and pending
                    // marks attach to them.
                    case 45:
                        vlLetter = maHP_MAQAF.ToString();
                        break;
                    case 46:
                        vlPhonetic = maHP_SHEVA.ToString();
                        break;
                    case 47:
                        vlPhonetic = maHP_HATAF_SEGOL.ToString();
                        break;
                    case 48:
                        vlLetter = "0";
                        break;
                    case 49:
                        vlLetter = "1";
                        break;
                    case 50:
                        vlLetter = "2";
                        break;
                    case 51:
                        vlLetter = "3";
                        break;
                    case 52:
                        vlLetter = "4";
                        break;
                    case 53:
                        vlLetter = "5";
                        break;
                    case 54:
                        vlLetter = "6";
                        break;
                    case 55:
                        vlLetter = "7";
                        break;
                    case 56:
                        vlLetter = "8";
                        break;
                    case 57:
                        vlLetter = "9";
                        break;
                    case 58:
                        vlPhonetic = maHP_PATAH.ToString();
                        break;
                    case 59:
                        vlPhonetic = maHP_PATAH.ToString();
                        break;
                    case 60:
                        vlPhonetic = maHP_SEGOL.ToString();
                        break;
                    case 61:
                        vlAccent = maHA_ETNAHTA.ToString();
                        break;
                    case 62:
                        vlPhonetic = maHP_SHEVA.ToString();
                        break;
                    case 63:
                        vlPhonetic = maHP_HATAF_SEGOL.ToString();
                        break;
                    case 64:
                        vlLetter = maHL_FINAL_PE.ToString();
                        break;
                    // 'A' sets letter and vowel together, giving maHL_VAV followed by maHP_HOLAM;
                    // a vowel pending from earlier is overwritten by the holam.
                    case 65:
                        vlLetter = maHL_VAV.ToString();
                        vlPhonetic = maHP_HOLAM.ToString();
                        break;
                    // Uppercase consonant codes give the letter followed by maHP_DAGESH_OR_MAPIQ;
                    // for shin, the sin or shin dot comes before the dagesh.
                    case 66:
                        vlLetter = (maHL_BET.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 67:
                        vlLetter = (maHL_TSADI.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 68:
                        vlLetter = (maHL_DALET.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 69:
                        vlPhonetic = maHP_TSERE.ToString();
                        break;
                    case 70:
                        vlLetter = (maHL_SHIN.ToString()) + maHP_SIN_DOT.ToString() + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 71:
                        vlLetter = (maHL_GIMEL.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 72:
                        vlLetter = (maHL_HE.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 73:
                        vlPhonetic = maHP_HIRIQ.ToString();
                        break;
                    case 74:
                        vlLetter = (maHL_TET.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 75:
                        vlLetter = (maHL_KAF.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 76:
                        vlLetter = (maHL_LAMED.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 77:
                        vlLetter = (maHL_MEM.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 78:
                        vlLetter = (maHL_NUN.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 79:
                        vlPhonetic = maHP_HOLAM.ToString();
                        break;
                    case 80:
                        vlLetter = (maHL_PE.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 81:
                        vlLetter = (maHL_QOF.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 82:
                        vlLetter = (maHL_RESH.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 83:
                        vlLetter = (maHL_SAMEKH.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 84:
                        vlLetter = (maHL_TAV.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 85:
                        vlPhonetic = maHP_QUBUTS.ToString();
                        break;
                    case 86:
                        vlLetter = (maHL_SHIN.ToString()) + maHP_SHIN_DOT.ToString() + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 87:
                        vlLetter = (maHL_VAV.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 88:
                        vlLetter = maHL_SHIN.ToString();
                        break;
                    case 89:
                        vlLetter = (maHL_YOD.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 90:
                        vlLetter = (maHL_ZAYIN.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 91:
                        vlLetter = maHL_AYIN.ToString();
                        break;
                    case 92:
                        vlPhonetic = maHP_HATAF_QAMATS.ToString();
                        break;
                    case 93:
                        vlPhonetic = maHP_HATAF_PATAH.ToString();
                        break;
                    case 94:
                        vlLetter = (maHL_FINAL_KAF.ToString()) + maHP_QAMATS.ToString();
                        break;
                    case 95:
                        vlAccent = maHA_ETNAHTA.ToString();
                        break;
                    case 96:
                        vlLetter = maHP_SOF_PASUQ.ToString();
                        break;
                    case 97:
                        vlLetter = maHL_ALEF.ToString();
                        break;
                    case 98:
                        vlLetter = maHL_BET.ToString();
                        break;
                    case 99:
                        vlLetter = maHL_TSADI.ToString();
                        break;
                    case 100:
                        vlLetter = maHL_DALET.ToString();
                        break;
                    case 101:
                        vlPhonetic = maHP_TSERE.ToString();
                        break;
                    case 102:
                        vlLetter = (maHL_SHIN.ToString()) + maHP_SIN_DOT.ToString();
                        break;
                    case 103:
                        vlLetter = maHL_GIMEL.ToString();
                        break;
                    case 104:
                        vlLetter = maHL_HE.ToString();
                        break;
                    case 105:
                        vlPhonetic = maHP_HIRIQ.ToString();
                        break;
                    case 106:
                        vlLetter = maHL_TET.ToString();
                        break;
                    case 107:
                        vlLetter = maHL_KAF.ToString();
                        break;
                    case 108:
                        vlLetter = maHL_LAMED.ToString();
                        break;
                    case 109:
                        vlLetter = maHL_MEM.ToString();
                        break;
                    case 110:
                        vlLetter = maHL_NUN.ToString();
                        break;
                    case 111:
                        vlPhonetic = maHP_HOLAM.ToString();
                        break;
                    case 112:
                        vlLetter = maHL_PE.ToString();
                        break;
                    case 113:
                        vlLetter = maHL_QOF.ToString();
                        break;
                    case 114:
                        vlLetter = maHL_RESH.ToString();
                        break;
                    case 115:
                        vlLetter = maHL_SAMEKH.ToString();
                        break;
                    case 116:
                        vlLetter = maHL_TAV.ToString();
                        break;
                    case 117:
                        vlPhonetic = maHP_QUBUTS.ToString();
                        break;
                    case 118:
                        vlLetter = (maHL_SHIN.ToString()) + maHP_SHIN_DOT.ToString();
                        break;
                    case 119:
                        vlLetter = maHL_VAV.ToString();
                        break;
                    case 120:
                        vlLetter = maHL_HET.ToString();
                        break;
                    case 121:
                        vlLetter = maHL_YOD.ToString();
                        break;
                    case 122:
                        vlLetter = maHL_ZAYIN.ToString();
                        break;
                    case 123:
                        vlPhonetic = maHP_HOLAM.ToString();
                        break;
                    case 124:
                        vlPhonetic = maHP_HATAF_QAMATS.ToString();
                        break;
                    case 125:
                        vlPhonetic = maHP_HATAF_PATAH.ToString();
                        break;
                    case 126:
                        vlLetter = maHL_FINAL_MEM.ToString();
                        break;
                    case 130:
                        vlLetter = (maHL_ALEF.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    // Code 132 calls gM.UnexpectedCase and still writes maHP_DAGESH_OR_MAPIQ as a
                    // base character, so pending marks attach to it.
                    case 132:
                        gM.UnexpectedCase("");
                        vlLetter = maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 133:
                        vlAccent = maHA_YETIV.ToString();
                        break;
                    case 134:
                        vlAccent2 = maHP_METEG.ToString();
                        break;
                    case 135:
                        vlAccent = maHA_PAZER.ToString();
                        break;
                    case 136:
                        vlAccent = maHA_TEVIR.ToString();
                        break;
                    case 137:
                        vlAccent = maHA_ETNAHTA.ToString();
                        break;
                    case 138:
                        vlAccent = maHA_DARGA.ToString();
                        break;
                    case 139:
                        vlAccent = maHMARK_MASORA_CIRCLE.ToString();
                        break;
                    case 140:
                        vlLetter = maHP_GERESH.ToString();
                        break;
                    case 145:
                        vlAccent = maHA_PASHTA.ToString();
                        break;
                    case 146:
                        vlAccent = maHA_PASHTA.ToString();
                        break;
                    case 147:
                        vlAccent = maHA_PASHTA.ToString();
                        break;
                    case 148:
                        vlAccent = maHA_TELISHA_QETANA.ToString();
                        break;
                    case 149:
                        vlAccent = maHA_TELISHA_QETANA.ToString();
                        break;
                    case 150:
                        vlAccent = maHA_MERKHA_KEFULA.ToString();
                        break;
                    case 151:
                        vlAccent = maHA_YERAH_BEN_YOMO.ToString();
                        break;
                    case 152:
                        vlAccent = maHA_MAHAPAKH.ToString();
                        break;
                    case 153:
                        vlAccent = maHA_MERKHA.ToString();
                        break;
                    case 154:
                        vlAccent = maHA_MERKHA_KEFULA.ToString();
                        break;
                    case 155:
                        vlAccent = maHA_TIPEHA.ToString();
                        break;
                    case 156:
                        vlAccent = maHA_MUNAH.ToString();
                        break;
                    case 159:
                        vlLetter = maHP_PASEQ.ToString();
                        break;
                    case 161:
                        vlAccent = maHA_QARNEY_PARA.ToString();
                        break;
                    case 162:
                        vlAccent = maHA_MERKHA_KEFULA.ToString();
                        break;
                    case 165:
                        vlAccent = maHP_METEG.ToString();
                        break;
                    case 166:
                        vlAccent = maHA_SHALSHELET.ToString();
                        break;
                    case 167:
                        vlAccent = maHA_ZAQEF_GADOL.ToString();
                        break;
                    case 168:
                        vlAccent = maHA_ZAQEF_GADOL.ToString();
                        break;
                    case 169:
                        vlAccent = maHA_REVIA.ToString();
                        break;
                    case 170:
                        vlAccent = maHA_REVIA.ToString();
                        break;
                    case 171:
                        vlAccent = maHA_ZINOR.ToString();
                        break;
                    case 172:
                        vlAccent = maHA_ZINOR.ToString();
                        break;
                    case 176:
                        vlAccent = maHA_TEVIR.ToString();
                        break;
                    case 177:
                        vlAccent = maHA_TEVIR.ToString();
                        break;
                    case 178:
                        vlAccent = maHA_TEVIR.ToString();
                        break;
                    case 179:
                        vlAccent = maHA_PAZER.ToString();
                        break;
                    case 182:
                        // Codes 182 to 215 give plain symbols and ASCII punctuation, which act as
                        // base characters like any letter.
                        vlLetter = "¶";
                        break;
                    case 183:
                        vlLetter = "•";
                        break;
                    case 184:
                        vlLetter = "!";
                        break;
                    case 185:
                        vlLetter = "\"";
                        break;
                    case 186:
                        vlLetter = "#";
                        break;
                    case 187:
                        vlLetter = "$";
                        break;
                    case 188:
                        vlLetter = "%";
                        break;
                    case 189:
                        vlLetter = "&";
                        break;
                    case 190:
                        vlLetter = "'";
                        break;
                    case 191:
                        vlLetter = "(";
                        break;
                    case 192:
                        vlLetter = ")";
                        break;
                    case 193:
                        vlLetter = "*";
                        break;
                    case 194:
                        vlLetter = "+";
                        break;
                    case 195:
                        vlLetter = ",";
                        break;
                    case 196:
                        vlLetter = "-";
                        break;
                    case 197:
                        vlLetter = ".";
                        break;
                    case 198:
                        vlLetter = "/";
                        break;
                    case 199:
                        vlLetter = ":";
                        break;
                    case 200:
                        vlLetter = ";";
                        break;
                    case 201:
                        vlLetter = "<";
                        break;
                    case 202:
                        vlLetter = "=";
                        break;
                    case 203:
                        vlLetter = ">";
                        break;
                    case 204:
                        vlLetter = "?";
                        break;
                    case 205:
                        vlLetter = "@";
                        break;
                    case 206:
                        vlLetter = "[";
                        break;
                    case 207:
                        vlLetter = "\\";
                        break;
                    case 208:
                        vlLetter = "]";
                        break;
                    case 209:
                        vlLetter = "^";
                        break;
                    case 210:
                        vlLetter = "_";
                        break;
                    case 211:
                        vlLetter = "`";
                        break;
                    case 212:
                        vlLetter = "{";
                        break;
                    case 213:
                        vlLetter = "|";
                        break;
                    case 214:
                        vlLetter = "}";
                        break;
                    case 215:
                        vlLetter = "~";
                        break;
                    case 218:
                        vlLetter = "]";
                        break;
                    case 219:
                        vlAccent = maHA_MAHAPAKH.ToString();
                        break;
                    case 220:
                        vlAccent = maHA_MAHAPAKH.ToString();
                        break;
                    case 221:
                        vlAccent = maHA_MAHAPAKH.ToString();
                        break;
                    case 222:
                        vlAccent = maHA_TIPEHA.ToString();
                        break;
                    case 223:
                        vlAccent = maHA_TIPEHA.ToString();
                        break;
                    case 224:
                        vlAccent = maHA_TIPEHA.ToString();
                        break;
                    case 225:
                        vlAccent = maHA_YERAH_BEN_YOMO.ToString();
                        break;
                    case 226:
                        vlAccent = maHA_DEHI.ToString();
                        break;
                    case 228:
                        vlAccent = maHA_MUNAH.ToString();
                        break;
                    case 229:
                        vlAccent = maHA_MUNAH.ToString();
                        break;
                    case 230:
                        vlAccent = maHA_MUNAH.ToString();
                        break;
                    case 231:
                        vlAccent = maHA_YERAH_BEN_YOMO.ToString();
                        break;
                    case 232:
                        vlAccent = maHA_SEGOL.ToString();
                        break;
                    case 233:
                        vlAccent = maHA_ZARQA.ToString();
                        break;
                    case 234:
                        vlAccent = maHA_ZAQEF_QATAN.ToString();
                        break;
                    case 235:
                        vlAccent = maHA_ZAQEF_QATAN.ToString();
                        break;
                    case 236:
                        vlAccent = maHA_ILUY.ToString();
                        break;
                    case 237:
                        vlAccent = maHA_ILUY.ToString();
                        break;
                    case 238:
                        vlAccent = maHA_MERKHA.ToString();
                        break;
                    case 239:
                        vlAccent = maHA_MERKHA.ToString();
                        break;
                    case 240:
                        vlAccent = maHA_MERKHA.ToString();
                        break;
                    case 241:
                        vlAccent = maHA_OLE.ToString();
                        break;
                    case 242:
                        vlAccent = maHA_OLE.ToString();
                        break;
                    case 243:
                        vlAccent = maHA_DARGA.ToString();
                        break;
                    case 244:
                        vlAccent = maHA_DARGA.ToString();
                        break;
                    case 245:
                        vlAccent = maHA_DARGA.ToString();
                        break;
                    case 246:
                        vlAccent = maHA_YERAH_BEN_YOMO.ToString();
                        break;
                    case 247:
                        vlAccent = maHA_GERESH.ToString();
                        break;
                    case 248:
                        vlAccent = maHA_GERESH.ToString();
                        break;
                    case 249:
                        vlAccent = maHA_GERSHAYIM.ToString();
                        break;
                    case 250:
                        vlAccent = maHA_GERSHAYIM.ToString();
                        break;
                    case 251:
                        vlAccent = maHA_TELISHA_GEDOLA.ToString();
                        break;
                    case 252:
                        vlAccent = maHA_TELISHA_GEDOLA.ToString();
                        break;
                    case 253:
                        vlAccent = maHA_MERKHA_KEFULA.ToString();
                        break;
                    case 338:
                        vlLetter = maHA_GERESH.ToString();
                        break;
                    case 339:
                        vlLetter = "[";
                        break;
                    case 352:
                        vlAccent = maHA_DARGA.ToString();
                        break;
                    case 353:
                        vlAccent = maHMARK_MASORA_CIRCLE.ToString();
                        break;
                    case 376:
                        vlLetter = maHP_PASEQ.ToString();
                        break;
                    // Codes 381, 382, 402 and 8364 are copied unchanged without calling
                    // gM.UnexpectedCase.
                    case 381:
                        vlLetter = Cx_.ToString();
                        break;
                    case 382:
                        vlLetter = Cx_.ToString();
                        break;
                    case 402:
                        vlLetter = Cx_.ToString();
                        break;
                    case 710:
                        vlAccent = maHA_TEVIR.ToString();
                        break;
                    case 732:
                        vlAccent = maHP_MARK_UPPER_DOT.ToString();
                        break;
                    case 8211:
                        vlAccent = maHA_MERKHA_KEFULA.ToString();
                        break;
                    case 8212:
                        vlAccent = maHA_ATNAH_HAFUKH.ToString();
                        break;
                    case 8216:
                        vlAccent = maHA_QADMA.ToString();
                        break;
                    case 8217:
                        vlAccent = maHA_PASHTA.ToString();
                        break;
                    case 8218:
                        vlLetter = (maHL_ALEF.ToString()) + maHP_DAGESH_OR_MAPIQ.ToString();
                        break;
                    case 8220:
                        vlAccent = maHA_QADMA.ToString();
                        break;
                    case 8221:
                        vlAccent = maHA_TELISHA_QETANA.ToString();
                        break;
                    case 8222:
                        vlLetter = "•";
                        break;
                    case 8224:
                        vlAccent2 = maHP_METEG.ToString();
                        break;
                    case 8225:
                        vlLetter = "&";
                        break;
                    case 8226:
                        vlAccent = maHA_TELISHA_QETANA.ToString();
                        break;
                    case 8230:
                        vlAccent = maHA_MAHAPAKH.ToString();
                        break;
                    case 8240:
                        vlAccent = maHA_ETNAHTA.ToString();
                        break;
                    case 8249:
                        vlAccent = maHMARK_MASORA_CIRCLE.ToString();
                        break;
                    case 8250:
                        vlAccent = maHMARK_MASORA_CIRCLE.ToString();
                        break;
                    case 8364:
                        vlLetter = Cx_.ToString();
                        break;
                    case 8482:
                        vlAccent = maHP_MARK_UPPER_DOT.ToString();
                        break;
                    // Any other character calls gM.UnexpectedCase and is still written as a base
                    // character, carrying any pending marks with it.
                    default:
                        gM.UnexpectedCase("");
                        vlLetter = Cx_.ToString();
                        break;
                }
                // Only a base character writes output; a mark just advances. Both branches step
                // the index by one, so each input character is read exactly once.
                if (string.IsNullOrEmpty(vlLetter))
                {
                    viI += 1;
                }
                else
                {
                    // When vbIncludeAccents is false, the accent is left out but still cleared
                    // below, so it never carries over to the next letter.
                    if (vbIncludeAccents)
                    {
                        // The order is base, vowel point, accent, second accent. For example,
                        // 'ñ;b' with accents gives maHL_BET, maHP_PATAH, maHA_OLE, because ñ is
                        // code 241.
                        vioOut.Append(vlLetter + vlPhonetic + vlAccent + vlAccent2);
                    }
                    else
                    {
                        vioOut.Append(vlLetter + vlPhonetic + vlAccent2);
                    }
                    // Reset so the next base character starts with no marks.
                    vlLetter = "";
                    vlPhonetic = "";
                    vlAccent = "";
                    vlAccent2 = "";
                    viI += 1;
                }
            }
            // Marks still pending after the last character have no base. They are not written and
            // gM.UnexpectedCase is called instead, so 'b;' returns only maHL_BET. A pending accent
            // triggers this even when vbIncludeAccents is false.
            if
                (gV.StrHasContent(vlPhonetic) || gV.StrHasContent(vlAccent) ||
                gV.StrHasContent(vlAccent2))
            {
                gM.UnexpectedCase("");
            }
            return vioOut.ToString();
        }
    }
}
