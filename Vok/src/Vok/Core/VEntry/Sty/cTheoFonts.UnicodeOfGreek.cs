/*
 * Converts a string by reading it from its last character to its first, where each character code
 * either stands for a whole output character, sets pending mark state (accent, spiritus or the
 * IotaOrTrema add), or names a vowel with a size and often its marks. Mark-only codes wait in that
 * state until the next vowel or character to their left takes them. Vowel pieces come from
 * GreekVowel, and other characters come from the ma constants or the code itself. Upper-case
 * vowels also take mark codes written directly before them. Pieces are appended last-first, and
 * the whole string is handed to gV.StrRevers before it is returned.
 */
using System.Linq;
using System.Text;

namespace Vok.Core.VEntry.Sty
{
    public partial class cTheoFonts
    {
        /// <summary>
        /// Because the scan runs backwards, mark codes that follow a letter in vsText are read
        /// before that letter and attach to it. Example: text a/ (codes 97, 47). Code 47 sets Akut
        /// and appends nothing. Code 97 then sets Small and Alpha, GreekVowel(Small, Alpha, Akut,
        /// None, None) is appended, and all state resets. vbIncludeAccents plays no part in the
        /// steps below.
        /// </summary>
        internal static string UnicodeOfGreek(string vsText, bool vbIncludeAccents = false)
        {
            // Null and empty input both return an empty string before any state is built.
            if (string.IsNullOrEmpty(vsText))
            {
                return "";
            }
            // vbBuilder receives pieces in reading order, which means the last character of vsText
            // is handled first.
            System.Text.StringBuilder vbBuilder = new StringBuilder();
            // vbCharacter and the five enum locals describe one pending output piece. They start
            // as the empty piece and are reset to these same values after every append. As a
            // result, each letter starts from Small with no marks, except marks left pending by
            // mark codes to its right.
            string vbCharacter = "";
            nSize vnSize = nSize.Small;
            nVowel vnVowel = nVowel.None;
            nAccent vnAccent = nAccent.None;
            nSpiritus vnSpiritus = nSpiritus.None;
            nAdd vnAdd = nAdd.None;
            // vl is decremented before each index, so indexes run from Length-1 down to 0. The
            // capital look-back further down also moves vl, and the outer loop continues from
            // wherever it leaves vl.
            int vl = vsText.Length;
            // The loop ends once index 0 has been read, whether by the outer scan or by the
            // look-back.
            while (vl > 0)
            {
                vl -= 1;
                // vnValue is the UTF-16 code unit as an int. A character outside the basic plane
                // arrives as two surrogate units, and each unit reaches the default case on its
                // own.
                char vc = vsText[vl];
                int vnValue = vc;
                // Each case sets either vbCharacter, a finished character, or some of the enum
                // fields. A case overwrites only the fields it names. A pending mark from a later
                // code therefore survives a vowel case that does not set that field, and is
                // replaced by a case that does. Example: with / after the vowel code, case 97
                // keeps the pending Akut, while case 165 writes its own Akut and adds Lenis.
                switch (vnValue)
                {
                    // The ten digit codes pass through unchanged and carry no marks. Any marks
                    // pending from codes after a digit are emitted beside it further down.
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                        // numbers
                        vbCharacter = vc.ToString();
                        break;
                    // These punctuation and space codes are copied as they are, in the same way as
                    // digits, and also take any pending marks as a separate piece.
                    case 32:
                    case 40:
                    case 41:
                    case 42:
                    case 44:
                    case 45:
                    case 46:
                    case 59: // semikolon
                    case 60:
                    case 61:
                    case 62:
                    case 63:
                    case 91:
                    case 93:
                    case 95:
                    case 123:
                    case 124:
                    case 125:
                    case 126:
                    case 127:
                    case 8218:
                    case 8364:
                        vbCharacter = vc.ToString();
                        break;
                    // Code 33 sets neither a character nor any state. It is passed to
                    // gM.UnexpectedCase, and if that returns, the scan continues with pending
                    // marks untouched.
                    case 33:
                        gM.UnexpectedCase("");
                        break;
                    // Codes 34 to 38 map to single ma constants instead of passing through.
                    case 34:
                        vbCharacter = (maGL_SAMPI).ToString();
                        break;
                    case 35:
                        vbCharacter = (maGSL_DIGAMMA).ToString();
                        break;
                    case 36:
                        vbCharacter = (maGSL_STIGMA).ToString();
                        break;
                    case 37:
                        vbCharacter = (maGSL_ARCHAIC_KOPPA).ToString();
                        break;
                    case 38:
                        vbCharacter = (maGL_STIGMA).ToString();
                        break;
                    // This is a pure mark code: it sets one field and appends nothing, so the mark
                    // waits for the next vowel or character to its left in the text. When several
                    // marks of the same kind stand after one letter, each overwrites the last. The
                    // leftmost one in the text wins because it is read last.
                    case 39:
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    // Code 43 is handled like code 33: it goes to gM.UnexpectedCase and adds
                    // nothing.
                    case 43:
                        gM.UnexpectedCase("");
                        break;
                    // Code 47 is a pure accent mark, handled like code 39.
                    case 47:
                        vnAccent = nAccent.Akut;
                        break;
                    // Code 58 maps to a ma constant rather than being copied, unlike the
                    // punctuation group above.
                    case 58:
                        vbCharacter = (maGP_ANO_TELEIA).ToString();
                        break;
                    // Code 64 sets only the add flag, as code 196 does further down. Unlike code
                    // 160, neither code is accepted by the capital look-back, so both always wait
                    // for the main scan.
                    case 64:
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    // Upper-case vowel codes set Capital and a vowel. This starts the look-back
                    // for marks written before the letter. Code 82 (R) is treated as a vowel here
                    // but is excluded from that look-back.
                    case 65:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Alpha;
                        break;
                    // Upper-case non-vowel codes map one-to-one to maGCL constants and carry no
                    // marks of their own.
                    case 66:
                        vbCharacter = (maGCL_BETA).ToString();
                        break;
                    case 67:
                        vbCharacter = (maGCL_CHI).ToString();
                        break;
                    case 68:
                        vbCharacter = (maGCL_DELTA).ToString();
                        break;
                    case 69:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Epsilon;
                        break;
                    case 70:
                        vbCharacter = (maGCL_PHI).ToString();
                        break;
                    case 71:
                        vbCharacter = (maGCL_GAMMA).ToString();
                        break;
                    case 72:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Eta;
                        break;
                    case 73:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Iota;
                        break;
                    // Codes 74 and 86, and 118 further down, are letter codes that yield small
                    // vowels with IotaOrTrema already set. Because their size is Small, they never
                    // start the capital look-back.
                    case 74:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 75:
                        vbCharacter = (maGCL_KAPPA).ToString();
                        break;
                    case 76:
                        vbCharacter = (maGCL_LAMDA).ToString();
                        break;
                    case 77:
                        vbCharacter = (maGCL_MU).ToString();
                        break;
                    case 78:
                        vbCharacter = (maGCL_NU).ToString();
                        break;
                    case 79:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Omikron;
                        break;
                    case 80:
                        vbCharacter = (maGCL_PI).ToString();
                        break;
                    case 81:
                        vbCharacter = (maGCL_THETA).ToString();
                        break;
                    case 82:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Rho;
                        break;
                    case 83:
                        vbCharacter = (maGCL_SIGMA).ToString();
                        break;
                    case 84:
                        vbCharacter = (maGCL_TAU).ToString();
                        break;
                    case 85:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Upsilon;
                        break;
                    case 86:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 87:
                        vnSize = nSize.Capital;
                        vnVowel = nVowel.Omega;
                        break;
                    case 88:
                        vbCharacter = (maGCL_XI).ToString();
                        break;
                    case 89:
                        vbCharacter = (maGCL_PSI).ToString();
                        break;
                    case 90:
                        vbCharacter = (maGCL_ZETA).ToString();
                        break;
                    // Codes 92, 94 and 96 are further pure marks, handled like codes 39 and 47.
                    case 92:
                        vnAccent = nAccent.Grav;
                        break;
                    case 94:
                        vnAccent = nAccent.Circ;
                        break;
                    case 96:
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    // Lower-case vowel codes set only Small and a vowel. Any accent, spiritus and
                    // add already pending are passed to GreekVowel together with them.
                    case 97:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        break;
                    // Lower-case non-vowel codes map to maGSL constants. Code 106 maps to
                    // maGSL_FINAL_SIGMA, while code 115 maps to maGSL_SIGMA.
                    case 98:
                        vbCharacter = (maGSL_BETA).ToString();
                        break;
                    case 99:
                        vbCharacter = (maGSL_CHI).ToString();
                        break;
                    case 100:
                        vbCharacter = (maGSL_DELTA).ToString();
                        break;
                    case 101:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        break;
                    case 102:
                        vbCharacter = (maGSL_PHI).ToString();
                        break;
                    case 103:
                        vbCharacter = (maGSL_GAMMA).ToString();
                        break;
                    case 104:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        break;
                    case 105:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        break;
                    case 106:
                        vbCharacter = (maGSL_FINAL_SIGMA).ToString();
                        break;
                    case 107:
                        vbCharacter = (maGSL_KAPPA).ToString();
                        break;
                    case 108:
                        vbCharacter = (maGSL_LAMDA).ToString();
                        break;
                    case 109:
                        vbCharacter = (maGSL_MU).ToString();
                        break;
                    case 110:
                        vbCharacter = (maGSL_NU).ToString();
                        break;
                    case 111:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        break;
                    case 112:
                        vbCharacter = (maGSL_PI).ToString();
                        break;
                    case 113:
                        vbCharacter = (maGSL_THETA).ToString();
                        break;
                    case 114:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Rho;
                        break;
                    case 115:
                        vbCharacter = (maGSL_SIGMA).ToString();
                        break;
                    case 116:
                        vbCharacter = (maGSL_TAU).ToString();
                        break;
                    case 117:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        break;
                    case 118:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 119:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        break;
                    case 120:
                        vbCharacter = (maGSL_XI).ToString();
                        break;
                    case 121:
                        vbCharacter = (maGSL_PSI).ToString();
                        break;
                    case 122:
                        vbCharacter = (maGSL_ZETA).ToString();
                        break;
                    // Code 129 goes to gM.UnexpectedCase and yields nothing, like code 33.
                    case 129:
                        gM.UnexpectedCase("");
                        break;
                    // From here on, each code gives a vowel together with its accent, spiritus and
                    // add in one character. The effect is the same as a base letter followed by
                    // mark codes. Every such vowel case sets Small, so none of them starts the
                    // capital look-back.
                    case 141:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 143:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Akut;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 144:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Grav;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 157:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnAccent = nAccent.Grav;
                        break;
                    // Code 160 is a combined mark (Grav plus the add) with no vowel. It waits for
                    // a letter like the single marks do, and it is also accepted by the capital
                    // look-back.
                    case 160:
                        vnAccent = nAccent.Grav;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 161:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 162:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 163:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Akut;
                        break;
                    case 164:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 165:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 166:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Grav;
                        break;
                    case 167:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 168:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 169:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Circ;
                        break;
                    case 170:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 171:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 172:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 173:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 174:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Akut;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 175:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 176:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 177:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Grav;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 178:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 179:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 180:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Circ;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 181:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 182:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Alpha;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 183:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Rho;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 184:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Rho;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 185:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 186:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 187:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Akut;
                        break;
                    case 188:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 189:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 190:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Grav;
                        break;
                    case 191:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 192:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 193:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Circ;
                        break;
                    case 194:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 195:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    // Code 196 sets only the add, like code 64, and is not part of the capital
                    // look-back list.
                    case 196:
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 197:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 198:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 199:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Akut;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 200:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 201:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 202:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Grav;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 203:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 204:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 205:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Circ;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 206:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 207:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Eta;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 208:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 209:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 210:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnAccent = nAccent.Akut;
                        break;
                    case 211:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 212:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 213:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnAccent = nAccent.Grav;
                        break;
                    case 214:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 215:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 216:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 217:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 218:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Akut;
                        break;
                    case 219:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 220:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 221:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Grav;
                        break;
                    case 222:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 223:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 224:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Circ;
                        break;
                    case 225:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 226:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 227:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 228:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 229:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Upsilon;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 230:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 231:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 232:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Akut;
                        break;
                    case 233:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 234:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 235:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Grav;
                        break;
                    case 236:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 237:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 238:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Circ;
                        break;
                    case 239:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 240:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 241:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 242:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 243:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Akut;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 244:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 245:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 246:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Grav;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 247:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 248:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 249:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Circ;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 250:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 251:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omega;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 252:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnAccent = nAccent.Circ;
                        break;
                    case 253:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Omikron;
                        vnAccent = nAccent.Circ;
                        break;
                    case 254:
                        // Codes 254 and 255 go to gM.UnexpectedCase and produce no character or
                        // state.
                        gM.UnexpectedCase("");
                        break;
                    case 255:
                        gM.UnexpectedCase("");
                        break;
                    // Each vowel case from here to the end of the switch is a small Iota or
                    // Epsilon with a fixed set of marks, mapped the same way as the block above.
                    case 338:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 339:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 352:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 353:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnAccent = nAccent.Akut;
                        break;
                    case 376:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 381:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 382:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 402:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 710:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Grav;
                        break;
                    case 732:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    // Codes 8211, 8212, 8216, 8217, 8220, 8221 and 8226 are combined marks with no
                    // vowel. All of them except 8212 also appear in the capital look-back list.
                    case 8211:
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 8212:
                        vnAccent = nAccent.Akut;
                        vnAdd = nAdd.IotaOrTrema;
                        break;
                    case 8216:
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 8217:
                        vnAccent = nAccent.Circ;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 8220:
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 8221:
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 8222:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 8224:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 8225:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    case 8226:
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 8230:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Akut;
                        break;
                    case 8240:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Grav;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 8249:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Iota;
                        vnAccent = nAccent.Circ;
                        break;
                    case 8250:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnAccent = nAccent.Akut;
                        vnSpiritus = nSpiritus.Asper;
                        break;
                    case 8482:
                        vnSize = nSize.Small;
                        vnVowel = nVowel.Epsilon;
                        vnSpiritus = nSpiritus.Lenis;
                        break;
                    // Any other code is passed to gM.UnexpectedCase. If that returns, the code
                    // itself is kept as the character, so unlisted input is copied through rather
                    // than dropped.
                    default:
                        gM.UnexpectedCase("");
                        vbCharacter = vc.ToString();
                        break;
                }
                // Marks written before an upper-case vowel belong to that vowel. The main scan
                // would reach them only after the vowel had been appended, so they are consumed
                // here first. Rho is excluded, and vl > 0 requires at least one character to the
                // left. A capital at index 0 keeps only the marks already pending.
                if (vnSize == nSize.Capital && vnVowel != nVowel.None && vnVowel != nVowel.Rho
                    && vl > 0)
                {
                    // Marks pending at this point came from codes after the capital in the text.
                    // That case goes to gM.UnexpectedCase, and the look-back below can still
                    // overwrite those fields.
                    if (vnAccent != nAccent.None || vnSpiritus != nSpiritus.None)
                    {
                        gM.UnexpectedCase("");
                    }
                    // The look-back stops at the first code that is not in its mark list, or at
                    // the start of the text.
                    bool vbMarksDone = false;
                    while (vl > 0 && !vbMarksDone)
                    {
                        // Each step moves the shared index, so any mark read here is skipped by
                        // the outer scan.
                        vl -= 1;
                        int vnMarkValue = vsText[vl];
                        // Only these twelve codes count as marks here. Codes 64, 196 and 8212 are
                        // not among them, so they are left for the main scan.
                        switch (vnMarkValue)
                        {
                            case 39:
                                vnSpiritus = nSpiritus.Lenis;
                                break;
                            case 47:
                                vnAccent = nAccent.Akut;
                                break;
                            case 92:
                                vnAccent = nAccent.Grav;
                                break;
                            case 94:
                                vnAccent = nAccent.Circ;
                                break;
                            case 96:
                                vnSpiritus = nSpiritus.Asper;
                                break;
                            case 160:
                                vnAccent = nAccent.Grav;
                                vnAdd = nAdd.IotaOrTrema;
                                break;
                            case 8211:
                                vnAccent = nAccent.Grav;
                                vnSpiritus = nSpiritus.Lenis;
                                break;
                            case 8216:
                                vnAccent = nAccent.Circ;
                                vnSpiritus = nSpiritus.Asper;
                                break;
                            case 8217:
                                vnAccent = nAccent.Circ;
                                vnSpiritus = nSpiritus.Lenis;
                                break;
                            case 8220:
                                vnAccent = nAccent.Akut;
                                vnSpiritus = nSpiritus.Asper;
                                break;
                            case 8221:
                                vnAccent = nAccent.Akut;
                                vnSpiritus = nSpiritus.Lenis;
                                break;
                            case 8226:
                                vnAccent = nAccent.Grav;
                                vnSpiritus = nSpiritus.Asper;
                                break;
                            default:
                                // The non-mark code was read one step too far, and vl++ gives it
                                // back so that the outer loop reads it next. Example: for text
                                // x'A, the outer loop reads A at index 2. The look-back takes 39
                                // at index 1 and reads x at index 0. It then steps back to 1, and
                                // the next outer pass reads x.
                                vl++;
                                vbMarksDone = true;
                                break;
                        }
                    }
                }
                // A piece is appended only when this code completed one: either a vowel, or a
                // character with content. Pure marks, and codes sent to gM.UnexpectedCase without
                // a character, append nothing and keep the pending state.
                bool vbVowelAdded = false;
                if (vnVowel != nVowel.None)
                {
                    // GreekVowel receives all five fields, and whatever string it returns is
                    // appended as a single piece.
                    vbBuilder.Append(GreekVowel(vnSize, vnVowel, vnAccent, vnSpiritus, vnAdd));
                    vbVowelAdded = true;
                }
                else if (gV.StrHasContent(vbCharacter))
                {
                    // Marks pending beside a non-vowel character are emitted as a separate
                    // GreekVowel piece with nVowel.None. In the last-first builder this piece
                    // comes before vbCharacter, mirroring the text, where the mark codes follow
                    // the character. Example: for b' the builder receives the Lenis piece, then
                    // maGSL_BETA.
                    if (vnAccent != nAccent.None || vnSpiritus != nSpiritus.None || vnAdd != nAdd.None)
                    {
                        vbBuilder.Append(GreekVowel(nSize.Small, nVowel.None, vnAccent, vnSpiritus, vnAdd));
                    }
                    vbBuilder.Append(vbCharacter);
                    vbVowelAdded = true;
                }
                if (vbVowelAdded)
                {
                    // Resetting after every append keeps marks from carrying past the letter that
                    // took them.
                    vbCharacter = "";
                    vnSize = nSize.Small;
                    vnVowel = nVowel.None;
                    vnAccent = nAccent.None;
                    vnSpiritus = nSpiritus.None;
                    vnAdd = nAdd.None;
                }
            }
            // Marks still pending after the loop had no letter to their left, for example in text
            // that begins with a mark code. They are sent to gM.UnexpectedCase and are never added
            // to the output.
            if (vnAccent != nAccent.None || vnSpiritus != nSpiritus.None || vnAdd != nAdd.None)
            {
                gM.UnexpectedCase("");
            }
            // The builder holds pieces in last-first order. The whole string, including the inside
            // of any multi-character piece from GreekVowel, is what gV.StrRevers receives.
            return gV.StrRevers(vbBuilder.ToString());
        }
    }
}
