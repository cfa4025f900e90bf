/*
 * Converts text keyed for a Greek font, in which Latin letters, punctuation and some higher code
 * points stand for Greek letters and diacritics, into Unicode Greek. The input is scanned from its
 * last character to its first. Diacritic characters fill in per-letter state (size, vowel, accent,
 * breathing, iota or trema) until a base letter is reached. That letter is then emitted, through
 * GreekVowel for vowels or as a mapped character otherwise, and the state is reset. Output is
 * collected in reverse scan order and passed through gV.StrRevers at the end. Characters that no
 * case lists are reported through gM.UnexpectedCase and copied through unchanged.
 */
namespace Vok.Core.VEntry.Sty {
  using System.Text;
  
  public partial class cTheoFonts {
    
    /// <summary>
    /// Marks for small vowels sit after the vowel in the input, so the backward scan sees them
    /// first and they wait in the state variables. For example, "a," sets Akut from ',' and appends
    /// nothing, then 'a' sets Small Alpha and appends GreekVowel(Small, Alpha, Akut, None, None).
    /// </summary>
    internal static string UnicodeOfBwGrk(string vsText, bool vbIncludeAccents = false) {
      // Null and empty input both give an empty string, so the loop below never runs on a zero
      // length.
      if (string.IsNullOrEmpty(vsText)) return "";
      
      // Holds the converted pieces in the order they are found, which is the reverse of the input
      // order.
      var loB = new StringBuilder();
      
      // The pending state for one output letter. lsGreek holds a ready-made non-vowel glyph, and
      // the other five variables describe a vowel and its marks. They carry over between
      // iterations until a vowel or a non-empty lsGreek is emitted.
      var lsGreek = "";
      var lnSize = nSize.Small;
      var lnVowel = nVowel.None;
      var lnAccent = nAccent.None;
      var lnSpiritus = nSpiritus.None;
      var lnAdd = nAdd.None;
      
      // bx is decremented before use, so it indexes from Length-1 down to 0. The capital lookback
      // below may also decrement it.
      var bx = vsText.Length;
      while(bx>0) {
        bx--;
        var bchar = vsText[bx];
        // Each case either sets lsGreek to a base glyph or sets vowel and diacritic state. A case
        // that sets only diacritics leaves nothing to emit, so its marks stay pending for the next
        // base letter the scan reaches.
        switch(bchar) {
        case '0':
        case '1':
        case '2':
        case '3':
        case '4':
        case '5':
        case '6':
        case '7':
        case '8':
        // Digits pass through as themselves.
        case '9': {
          lsGreek = bchar.ToString();
          break;
        }
        case (char)160:
        case (char)161:
        case (char)162:
        case (char)163:
        case (char)164:
        case (char)165:
        case (char)166:
        case (char)167:
        case (char)168:
        case (char)169:
        // These code points are copied through unchanged.
        case (char)170: {
          lsGreek = bchar.ToString();
          break;
        }
        case (char)220:
        case (char)221:
        case (char)222:
        case (char)223:
        case (char)224:
        case (char)225:
        case (char)226:
        case (char)227:
        case (char)228:
        case (char)229:
        case (char)230:
        case (char)231:
        case (char)232:
        case (char)233:
        case (char)234:
        case (char)235:
        case (char)236:
        case (char)237:
        // These code points are skipped: nothing is set, and any pending marks stay for the next
        // letter.
        case (char)241: {
          break;
        }
        case (char)246:
        case (char)247:
        case (char)248:
        case (char)249:
        case (char)250:
        case (char)251:
        case (char)252:
        case (char)253:
        case (char)254:
        case (char)255: {
          lsGreek = bchar.ToString();
          break;
        }
        // A space is emitted as a base glyph. Marks still pending at that point are emitted with
        // it through the no-vowel branch below.
        case ' ': {
          lsGreek = " ";
          break;
        }
        case '!': {
          lsGreek = "+";
          break;
        }
        // Several keys set the same combination. Here and for the apostrophe, grave accent plus
        // lenis.
        case '"': {
          lnAccent = nAccent.Grav;
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
        case '#': {
          lsGreek = "]";
          break;
        }
        case '$': {
          lsGreek = "(";
          break;
        }
        case '%': {
          lsGreek = ")";
          break;
        }
        case '&': {
          lsGreek = "-";
          break;
        }
        case '\x27': {
          lnAccent = nAccent.Grav;
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
          
        case '(': {
          lsGreek = ",";
          break;
        }
        case ')': {
          lsGreek = ".";
          break;
        }
        case '*': {
          lsGreek = ";";
          break;
        }
        case '+': {
          lnAccent = nAccent.Circ;
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
        // Accent-only keys leave lnSpiritus untouched, so a breathing set earlier in the scan,
        // from a later input character, still applies.
        case ',': {
          lnAccent = nAccent.Akut;
          break;
        }
        case '-': {
          lnAccent = nAccent.Circ;
          lnSpiritus = nSpiritus.Asper;
          break;
        }
        case '.': {
          lnAccent = nAccent.Grav;
          break;
        }
        case '\x2F': {
          lnAccent = nAccent.Circ;
          break;
        }
          
        case ':': {
          lnAccent = nAccent.Akut;
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
        case ';': {
          lnAccent = nAccent.Akut;
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
        // nAdd.IotaOrTrema is kept apart from accent and breathing, so it combines with either of
        // them in GreekVowel.
        case '<': {
          lnAccent = nAccent.Akut;
          lnAdd = nAdd.IotaOrTrema;
          break;
        }
        case '=': {
          lnAccent = nAccent.Circ;
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
        case '>': {
          lnAccent = nAccent.Grav;
          lnAdd = nAdd.IotaOrTrema;
          break;
        }
        case '?': {
          lnAdd = nAdd.IotaOrTrema;
          break;
        }
          
        case '@': {
          lsGreek = "[";
          break;
        }
        // Uppercase vowel keys set Capital size. This triggers the lookback after the switch,
        // which reads marks placed before the capital.
        case 'A': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Alpha;
          break;
        }
        case 'B': {
          // Consonants map straight to a single Greek character, capital or small by the case of
          // the key, and need no vowel state.
          lsGreek = maGCL_BETA.ToString();
          break;
        }
        case 'C': {
          lsGreek = maGCL_CHI.ToString();
          break;
        }
        case 'D': {
          lsGreek = maGCL_DELTA.ToString();
          break;
        }
        case 'E': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Epsilon;
          break;
        }
        case 'F': {
          lsGreek = maGCL_PHI.ToString();
          break;
        }
        case 'G': {
          lsGreek = maGCL_GAMMA.ToString();
          break;
        }
        case 'H': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Eta;
          break;
        }
        case 'I': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Iota;
          break;
        }
        // 'J' is copied as is rather than mapped.
        case 'J': {
          lsGreek = "J";
          break;
        }
        case 'K': {
          lsGreek = maGCL_KAPPA.ToString();
          break;
        }
        case 'L': {
          lsGreek = maGCL_LAMDA.ToString();
          break;
        }
        case 'M': {
          lsGreek = maGCL_MU.ToString();
          break;
        }
        case 'N': {
          lsGreek = maGCL_NU.ToString();
          break;
        }
        case 'O': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Omikron;
          break;
        }
        case 'P': {
          lsGreek = maGCL_PI.ToString();
          break;
        }
        case 'Q': {
          lsGreek = maGCL_THETA.ToString();
          break;
        }
        // Rho is handled as a vowel so it can take a breathing through GreekVowel. Capital Rho is
        // left out of the lookback below.
        case 'R': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Rho;
          break;
        }
        case 'S': {
          lsGreek = maGCL_SIGMA.ToString();
          break;
        }
        case 'T': {
          lsGreek = maGCL_TAU.ToString();
          break;
        }
        case 'U': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Upsilon;
          break;
        }
        // A breathing on its own, with no accent.
        case 'V': {
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
        case 'W': {
          lnSize = nSize.Capital;
          lnVowel = nVowel.Omega;
          break;
        }
        case 'X': {
          lsGreek = maGCL_XI.ToString();
          break;
        }
        case 'Y': {
          lsGreek = maGCL_PSI.ToString();
          break;
        }
        case 'Z': {
          lsGreek = maGCL_ZETA.ToString();
          break;
        }
        case '[': {
          lnAccent = nAccent.Akut;
          lnSpiritus = nSpiritus.Asper;
          break;
        }
        // A backslash maps to the raised Greek punctuation dot.
        case '\\': {
          lsGreek = maGP_ANO_TELEIA.ToString();
          break;
        }
        case ']': {
          lnAccent = nAccent.Grav;
          lnSpiritus = nSpiritus.Asper;
          break;
        }
        case '^': {
          lsGreek = "*";
          break;
        }
        case '_': {
          lnAccent = nAccent.Circ;
          lnSpiritus = nSpiritus.Asper;
          break;
        }
        case '`': {
          lnSpiritus = nSpiritus.Asper;
          break;
        }
          
        // Small vowels take only marks that follow them in the input, already gathered in the
        // state. No lookback is done for them.
        case 'a': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Alpha;
          break;
        }
        case 'b': {
          lsGreek = maGSL_BETA.ToString();
          break;
        }
        case 'c': {
          lsGreek = maGSL_CHI.ToString();
          break;
        }
        case 'd': {
          lsGreek = maGSL_DELTA.ToString();
          break;
        }
        case 'e': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Epsilon;
          break;
        }
        case 'f': {
          lsGreek = maGSL_PHI.ToString();
          break;
        }
        case 'g': {
          lsGreek = maGSL_GAMMA.ToString();
          break;
        }
        case 'h': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Eta;
          break;
        }
        case 'i': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Iota;
          break;
        }
        case 'j': {
          // 'j' gives final sigma and 's' gives ordinary small sigma. The key alone decides which
          // form is used.
          lsGreek = maGSL_FINAL_SIGMA.ToString();
          break;
        }
        case 'k': {
          lsGreek = maGSL_KAPPA.ToString();
          break;
        }
        case 'l': {
          lsGreek = maGSL_LAMDA.ToString();
          break;
        }
        case 'm': {
          lsGreek = maGSL_MU.ToString();
          break;
        }
        case 'n': {
          lsGreek = maGSL_NU.ToString();
          break;
        }
        case 'o': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Omikron;
          break;
        }
        case 'p': {
          lsGreek = maGSL_PI.ToString();
          break;
        }
        case 'q': {
          lsGreek = maGSL_THETA.ToString();
          break;
        }
        case 'r': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Rho;
          break;
        }
        case 's': {
          lsGreek = maGSL_SIGMA.ToString();
          break;
        }
        case 't': {
          lsGreek = maGSL_TAU.ToString();
          break;
        }
        case 'u': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Upsilon;
          break;
        }
        case 'v': {
          lnSpiritus = nSpiritus.Lenis;
          break;
        }
        case 'w': {
          lnSize = nSize.Small;
          lnVowel = nVowel.Omega;
          break;
        }
        case 'x': {
          lsGreek = maGSL_XI.ToString();
          break;
        }
        case 'y': {
          lsGreek = maGSL_PSI.ToString();
          break;
        }
        case 'z': {
          lsGreek = maGSL_ZETA.ToString();
          break;
        }
        case '{': {
          lnAccent = nAccent.Akut;
          lnSpiritus = nSpiritus.Asper;
          break;
        }
        case '|': {
          lnAdd = nAdd.IotaOrTrema;
          break;
        }
        case '}': {
          lnAccent = nAccent.Grav;
          lnSpiritus = nSpiritus.Asper;
          break;
        }
        case '~': {
          lnSpiritus = nSpiritus.Asper;
          break;
        }
        
        // Extra archaic letters are reached through code points above the ASCII range.
        case (char)171: {
          lsGreek = maGSL_DIGAMMA.ToString();
          break;
        }
        case (char)172: {
          lsGreek = maGSL_SAMPI.ToString();
          break;
        }
        case (char)173: {
          lsGreek = bchar.ToString();
          break;
        }
        // 174 and 175 both give a macron, and 177 and 178 both give a vrachy. These are stored in
        // lnAccent, so each replaces any accent already pending.
        case (char)174: {
          lnAccent = nAccent.Macron;
          break;
        }
        case (char)175: {
          lnAccent = nAccent.Macron;
          break;
        }
        // 184 to 215 map one-to-one onto ASCII punctuation. This lets the literal symbols be typed
        // even though their ASCII keys are used for diacritics.
        case (char)176: {
          lsGreek = ",";
          break;
        }
        case (char)177: {
          lnAccent = nAccent.Vrachy;
          break;
        }
        case (char)178: {
          lnAccent = nAccent.Vrachy;
          break;
        }
        case (char)179:
        case (char)180:
        case (char)181:
        case (char)182:
        case (char)183: {
          lsGreek = bchar.ToString();
          break;
        }
        case (char)184: {
          lsGreek = "!";
          break;
        }
        case (char)185: {
          lsGreek = "\"";
          break;
        }
        case (char)186: {
          lsGreek = "#";
          break;
        }
        case (char)187: {
          lsGreek = "$";
          break;
        }
        case (char)188: {
          lsGreek = "%";
          break;
        }
        case (char)189: {
          lsGreek = "&";
          break;
        }
        case (char)190: {
          lsGreek = "'";
          break;
        }
        case (char)191: {
          lsGreek = "(";
          break;
        }
        case (char)192: {
          lsGreek = ")";
          break;
        }
        case (char)193: {
          lsGreek = "*";
          break;
        }
        case (char)194: {
          lsGreek = "+";
          break;
        }
        case (char)195: {
          lsGreek = ",";
          break;
        }
        case (char)196: {
          lsGreek = "-";
          break;
        }
        case (char)197: {
          lsGreek = ".";
          break;
        }
        case (char)198: {
          lsGreek = "/";
          break;
        }
        case (char)199: {
          lsGreek = ":";
          break;
        }
        case (char)200: {
          lsGreek = ";";
          break;
        }
        case (char)201: {
          lsGreek = "<";
          break;
        }
        case (char)202: {
          lsGreek = "=";
          break;
        }
        case (char)203: {
          lsGreek = ">";
          break;
        }
        case (char)204: {
          lsGreek = "?";
          break;
        }
        case (char)205: {
          lsGreek = "@";
          break;
        }
        case (char)206: {
          lsGreek = "[";
          break;
        }
        case (char)207: {
          lsGreek = "\\";
          break;
        }
        case (char)208: {
          lsGreek = "]";
          break;
        }
        case (char)209: {
          lsGreek = "^";
          break;
        }
        case (char)210: {
          lsGreek = "_";
          break;
        }
        case (char)211: {
          lsGreek = "`";
          break;
        }
        case (char)212: {
          lsGreek = "{";
          break;
        }
        case (char)213: {
          lsGreek = "|";
          break;
        }
        case (char)214: {
          lsGreek = "}";
          break;
        }
        case (char)215: {
          lsGreek = "~";
          break;
        }
        // Reported as unexpected but sets no state, so nothing is emitted for this character.
        case (char)218: {
          gM.UnexpectedCase("");
          break;
        }
        case (char)219:
        case (char)238:
        case (char)239: {
          lsGreek = bchar.ToString();
          break;
        }
        // Mapped to an ASCII hyphen, the same output as '&'.
        case (char)240: {
          lsGreek = "-";
          break;
        }
        case (char)242: {
          lsGreek = maGSL_ARCHAIC_KOPPA.ToString();
          break;
        }
        case (char)243: {
          gM.UnexpectedCase("");
          break;
        }
        case (char)244: {
          lsGreek = bchar.ToString();
          break;
        }
        case (char)245: {
          lsGreek = maGSL_STIGMA.ToString();
          break;
        }
        // These code points, including the ones in the next group, are copied through unchanged.
        case (char)338:
        case (char)339:
        case (char)352:
        case (char)353:
        case (char)376:
        case (char)381:
        case (char)382:
        case (char)402:
        case (char)710:
        case (char)732:
        case (char)8211: {
          lsGreek = bchar.ToString();
          break;
        }
        case (char)8212:
        case (char)8216:
        case (char)8217:
        case (char)8218:
        case (char)8220:
        case (char)8221:
        case (char)8222:
        case (char)8224:
        case (char)8225:
        case (char)8226:
        case (char)8230:
        case (char)8240:
        case (char)8249:
        case (char)8250:
        case (char)8364:
        case (char)8482: {
          lsGreek = bchar.ToString();
          break;
        }
          
        // Any character not listed is reported and still copied through as a base glyph, so no
        // input character is dropped silently.
        default: {
          gM.UnexpectedCase("");
          lsGreek = bchar.ToString();
          break;
        }
        }
        
        // Capital vowels carry their marks before them in the input. After the letter itself has
        // been read, the character just before it is checked. The bx>0 test keeps the read inside
        // the string when the capital is the first character.
        if(lnSize==nSize.Capital && lnVowel!=nVowel.None && lnVowel!=nVowel.Rho && bx>0) {
          // A mark already pending here came from a character after the capital. It is only
          // reported, and the lookback may then overwrite it.
          if(lnAccent!=nAccent.None || lnSpiritus!=nSpiritus.None)
            gM.UnexpectedCase("");
            
          // Consumes the preceding character in advance. It stays consumed only if it is one of
          // the marks listed below.
          bx--;
          var bcharPrev = vsText[bx];
          // Only these eight keys are recognized as leading marks for a capital. 'V' and '~' set
          // only the breathing, so any accent already pending is kept.
          switch(bcharPrev) {
          case ('\x22'): {
            lnAccent = nAccent.Grav;
            lnSpiritus = nSpiritus.Lenis;
            break;
          }
          case '+': {
            lnAccent = nAccent.Circ;
            lnSpiritus = nSpiritus.Lenis;
            break;
          }
          case ':': {
            lnAccent = nAccent.Akut;
            lnSpiritus = nSpiritus.Lenis;
            break;
          }
          case 'V': {
            lnSpiritus = nSpiritus.Lenis;
            break;
          }
          case '_': {
            lnAccent = nAccent.Circ;
            lnSpiritus = nSpiritus.Asper;
            break;
          }
          case '{': {
            lnAccent = nAccent.Akut;
            lnSpiritus = nSpiritus.Asper;
            break;
          }
          case '}': {
            lnAccent = nAccent.Grav;
            lnSpiritus = nSpiritus.Asper;
            break;
          }
          case '~': {
            lnSpiritus = nSpiritus.Asper;
            break;
          }
          // Not a mark: bx is restored, so the next loop pass handles this character as usual.
          default: {
            bx++;
            break;
          }
          }
        }
        
        // True when this character completed an output letter, which ends the pending state.
        var bbGreekFound = false;
        if(lnVowel!=nVowel.None) {
          // A vowel wins over lsGreek. Any glyph set earlier and still pending is discarded by the
          // reset below.
          loB.Append(GreekVowel(lnSize, lnVowel, lnAccent, lnSpiritus, lnAdd));
          bbGreekFound = true;
        } else if(gV.StrHasContent(lsGreek)) {
          // Marks pending before a non-vowel glyph are emitted through GreekVowel with
          // nVowel.None. Because the builder is in reverse order, they land ahead of the glyph
          // here.
          if(lnAccent!=nAccent.None || lnSpiritus!=nSpiritus.None || lnAdd!=nAdd.None) {
            loB.Append(GreekVowel(nSize.Small, nVowel.None, lnAccent, lnSpiritus, lnAdd));
          }
          loB.Append(lsGreek);
          bbGreekFound = true;
        }
        
        // Reset only after output was produced. Keys that set only diacritics, or are skipped,
        // keep their state for the next base letter.
        if(bbGreekFound) {
          lsGreek = "";
          lnSize = nSize.Small;
          lnVowel = nVowel.None;
          lnAccent = nAccent.None;
          lnSpiritus = nSpiritus.None;
          lnAdd = nAdd.None;
        }
      }
      
      // Builder content is in reverse input order and is passed through gV.StrRevers before it is
      // returned.
      return gV.StrRevers(loB.ToString());
    }
  }
}
