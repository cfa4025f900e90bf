/*
 * Rebuilds a Greek string from encoded text by walking the text from its last character to its
 * first. Most characters do one of two things: they pick a base, or they only set a mark that
 * waits in local state. A base is a letter constant, a vowel described by size and nVowel, or a
 * character passed through unchanged; a mark is an accent, a breathing (nSpiritus) or an nAdd
 * mark. Because the scan runs backwards, marks typed after a base reach it before the base does,
 * and a short look further back also collects marks typed before a capital vowel. Each base is
 * appended at once, vowels through GreekVowel with the pending marks, and all pending state is
 * then cleared. The builder's content goes through gV.StrRevers before it is returned.
 */
using System.Linq;
using System.Text;

namespace Vok.Core.VEntry.Sty {
    public partial class cTheoFonts {

        /// <summary>
        /// Null or empty input returns an empty string before any state is created. Any other input
        /// is consumed in a single backward pass, and the look-back for capital vowels moves the
        /// same cursor, so every character is read once apart from the one character the look-back
        /// re-reads.
        /// </summary>
        internal static string UnicodeOfSGreek(string vsText, bool vbIncludeAccents = false) {
            if (string.IsNullOrEmpty(vsText)) {
                return "";
            }

            // Collects output pieces in scan order, so the piece for the last character of the
            // input is appended first.
            StringBuilder vsGreek = new StringBuilder();
            // Pending state for the base being built: the consonant text to emit, and for vowels
            // the size, vowel, accent, breathing and added mark. Marks seen before a base in scan
            // order wait here until a base arrives, and every field returns to these defaults
            // after each emission.
            string vsConsonant = "";
            nSize vnSize = nSize.Small;
            nVowel vnVowel = nVowel.None;
            nAccent vnAccent = nAccent.None;
            nSpiritus vnSpiritus = nSpiritus.None;
            nAdd vnAdd = nAdd.None;

            // vnPos starts one past the end and is decremented before each read, so the reads go
            // from index Length-1 down to 0. The capital-vowel look-back below also moves vnPos,
            // and the outer loop resumes wherever it left off.
            int vnPos = vsText.Length;
            while (vnPos > 0) {
                vnPos -= 1;
                char vchar = vsText[vnPos];
                // The character is compared as its UTF-16 code, so each case matches one exact
                // code and no culture or case folding applies.
                int vnAsc = vchar;
                // Digits are copied through unchanged as the base and so are emitted in this same
                // iteration.
                if (vnAsc >= '0' && vnAsc <= '9') {
                    vsConsonant = vchar.ToString();
                } else if (vnAsc >= '\xF0' && vnAsc <= '\xFF') {
                    vsConsonant = vchar.ToString();

                } else {
                    // Each case does one of three things. It may set vsConsonant, a base emitted
                    // in this iteration. It may set vnSize and vnVowel, a vowel base, sometimes
                    // with marks preset. Or it only sets vnAccent, vnSpiritus or vnAdd, a mark
                    // that waits for the next base in scan order. A later assignment replaces an
                    // earlier one. For a/\ the scan meets \ (Grav), then / (Akut), then a, so the
                    // alpha goes out with Akut: the mark nearest the letter wins.
                    switch (vnAsc) {
                        // These codes set nothing, so they are dropped from the output and trigger
                        // no emission. Marks already pending carry over them to the next base in
                        // scan order.
                        case '?':
                            break;
                        case '\x00D9':
                            break;
                        case '\x00DA':
                            break;
                        case '\x00DB':
                            break;
                        case '\x02DC':
                            break;
                        case '\x2013':
                            break;
                        case '\x2014':
                            break;
                        case '\x2018':
                            break;
                        case '\x2019':
                            break;
                        case '\x201C':
                            break;
                        case '\x201D':
                            break;
                        case '\x2022':
                            break;
                        // A space is a base in its own right. Marks pending when it is met are
                        // emitted ahead of it in the builder rather than being attached to a
                        // letter beyond it.
                        case ' ':
                            vsConsonant = vchar.ToString();
                            break;
                        // Both '!' and ':' become maGP_ANO_TELEIA, not themselves.
                        case '!':
                            vsConsonant = maGP_ANO_TELEIA.ToString();
                            break;
                        case '"':
                            vsConsonant = vchar.ToString();
                            break;
                        // '#', '$' and '%' each give a small vowel (alpha, eta, omega) with
                        // nAdd.IotaOrTrema already set, from a single character.
                        case '#':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Alpha;
                            vnAdd = nAdd.IotaOrTrema;
                            break;
                        case '$':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Eta;
                            vnAdd = nAdd.IotaOrTrema;
                            break;
                        case '%':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Omega;
                            vnAdd = nAdd.IotaOrTrema;
                            break;
                        case '&':
                            vsConsonant = vchar.ToString();
                            break;
                        // Several codes give the same breathing here: both the apostrophe and ')'
                        // give Lenis, while '(' gives Asper.
                        case '\'':
                            vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '(':
                            vnSpiritus = nSpiritus.Asper;
                            break;
                        case ')':
                            vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '*':
                            vsConsonant = vchar.ToString();
                            break;
                        case '+':
                            vnAdd = nAdd.IotaOrTrema;
                            break;
                        case ',':
                            vsConsonant = vchar.ToString(); break;
                        case '-':
                            vsConsonant = vchar.ToString(); break;
                        case '.':
                            vsConsonant = vchar.ToString(); break;
                        // '/' gives Akut, '=' Circ, '@' Macron, '\' Grav and '`' Akut. None of
                        // them emits anything on its own.
                        case '/':
                            vnAccent = nAccent.Akut;
                            break;
                        case ':':
                            vsConsonant = maGP_ANO_TELEIA.ToString();
                            break;
                        case ';':
                            vsConsonant = ";";
                            break;
                        case '<':
                            vsConsonant = vchar.ToString(); break;
                        case '=':
                            vnAccent = nAccent.Circ;
                            break;
                        case '>':
                            vsConsonant = vchar.ToString(); break;
                        case '@':
                            vnAccent = nAccent.Macron;
                            break;
                        // Upper-case letters that name vowels set nSize.Capital with the matching
                        // nVowel, which also enables the look-back further down. The other
                        // upper-case letters map to maGCL_ constants and are emitted as
                        // consonants.
                        case 'A':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Alpha;
                            break;
                        case 'B':
                            vsConsonant = maGCL_BETA.ToString();
                            break;
                        case 'C':
                            vsConsonant = maGCL_XI.ToString();
                            break;
                        case 'D':
                            vsConsonant = maGCL_DELTA.ToString();
                            break;
                        case 'E':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Epsilon;
                            break;
                        case 'F':
                            vsConsonant = maGCL_PHI.ToString();
                            break;
                        case 'G':
                            vsConsonant = maGCL_GAMMA.ToString();
                            break;
                        case 'H':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Eta;
                            break;
                        case 'I':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Iota;
                            break;
                        // 'J' maps to maGREEK_THETA_SYMBOL, while 'Q' gives maGCL_THETA.
                        case 'J':
                            vsConsonant = maGREEK_THETA_SYMBOL.ToString();
                            break;
                        case 'K':
                            vsConsonant = maGCL_KAPPA.ToString();
                            break;
                        case 'L':
                            vsConsonant = maGCL_LAMDA.ToString();
                            break;
                        case 'M':
                            vsConsonant = maGCL_MU.ToString();
                            break;
                        case 'N':
                            vsConsonant = maGCL_NU.ToString();
                            break;
                        case 'O':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Omikron;
                            break;
                        case 'P':
                            vsConsonant = maGCL_PI.ToString();
                            break;
                        case 'Q':
                            vsConsonant = maGCL_THETA.ToString();
                            break;
                        // 'R' and 'r' are treated as vowels (nVowel.Rho), so they pass through
                        // GreekVowel with any pending marks. The capital look-back below leaves
                        // Rho out.
                        case 'R':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Rho;
                            break;
                        case 'S':
                            vsConsonant = maGCL_SIGMA.ToString();
                            break;
                        case 'T':
                            vsConsonant = maGCL_TAU.ToString();
                            break;
                        case 'U':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Upsilon;
                            break;
                        // 'V' sets Macron, like '@', and selects no vowel.
                        case 'V':
                            vnAccent = nAccent.Macron;
                            break;
                        case 'W':
                            vnSize = nSize.Capital;
                            vnVowel = nVowel.Omega;
                            break;
                        case 'X':
                            vsConsonant = maGCL_CHI.ToString();
                            break;
                        case 'Y':
                            vsConsonant = maGCL_PSI.ToString();
                            break;
                        case 'Z':
                            vsConsonant = maGCL_ZETA.ToString();
                            break;
                        case '[':
                            vsConsonant = vchar.ToString(); break;
                        case '\\':
                            vnAccent = nAccent.Grav;
                            break;
                        case ']':
                            vsConsonant = vchar.ToString(); break;
                        // '^' describes a whole small omega in one character: Akut, Asper and
                        // IotaOrTrema together, replacing any marks that were pending.
                        case '^':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Omega;
                            vnAccent = nAccent.Akut;
                            vnSpiritus = nSpiritus.Asper;
                            vnAdd = nAdd.IotaOrTrema;
                            break;
                        case '_':
                            vsConsonant = vchar.ToString(); break;
                        case '`':
                            vnAccent = nAccent.Akut;
                            break;
                        // Lower-case vowel letters set nSize.Small, and the other letters map to
                        // maGSL_ constants. 'j' maps to maGSL_FINAL_SIGMA and 's' to maGSL_SIGMA,
                        // so which sigma form appears depends on the input letter, not on its
                        // place in a word.
                        case 'a':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Alpha;
                            break;
                        case 'b':
                            vsConsonant = maGSL_BETA.ToString();
                            break;
                        case 'c':
                            vsConsonant = maGSL_XI.ToString();
                            break;
                        case 'd':
                            vsConsonant = maGSL_DELTA.ToString();
                            break;
                        case 'e':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Epsilon;
                            break;
                        case 'f':
                            vsConsonant = maGSL_PHI.ToString();
                            break;
                        case 'g':
                            vsConsonant = maGSL_GAMMA.ToString();
                            break;
                        case 'h':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Eta;
                            break;
                        case 'i':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Iota;
                            break;
                        case 'j':
                            vsConsonant = maGSL_FINAL_SIGMA.ToString();
                            break;
                        case 'k':
                            vsConsonant = maGSL_KAPPA.ToString();
                            break;
                        case 'l':
                            vsConsonant = maGSL_LAMDA.ToString();
                            break;
                        case 'm':
                            vsConsonant = maGSL_MU.ToString();
                            break;
                        case 'n':
                            vsConsonant = maGSL_NU.ToString();
                            break;
                        case 'o':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Omikron;
                            break;
                        case 'p':
                            vsConsonant = maGSL_PI.ToString();
                            break;
                        case 'q':
                            vsConsonant = maGSL_THETA.ToString();
                            break;
                        case 'r':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Rho;
                            break;
                        case 's':
                            vsConsonant = maGSL_SIGMA.ToString();
                            break;
                        case 't':
                            vsConsonant = maGSL_TAU.ToString();
                            break;
                        case 'u':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Upsilon;
                            break;
                        // 'v' gives a small eta with IotaOrTrema, the same result as '$'.
                        case 'v':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Eta;
                            vnAdd = nAdd.IotaOrTrema;
                            break;
                        case 'w':
                            vnSize = nSize.Small;
                            vnVowel = nVowel.Omega;
                            break;
                        case 'x':
                            vsConsonant = maGSL_CHI.ToString();
                            break;
                        case 'y':
                            vsConsonant = maGSL_PSI.ToString();
                            break;
                        case 'z':
                            vsConsonant = maGSL_ZETA.ToString();
                            break;
                        // These codes are copied through unchanged as bases.
                        case '{':
                        case '|':
                        case '}':
                        case '~':
                        case '\x007F':
                            vsConsonant = vchar.ToString(); break;
                        // From \x80 upward, codes are mapped one by one. Some become a fixed
                        // literal character, some set marks, and a few only call
                        // gM.UnexpectedCase.
                        case '\x0080':
                            vsConsonant = "†";
                            break;
                        case '\x0081':
                            vsConsonant = "?";
                            break;
                        case '\x008D':
                            vsConsonant = "¦";
                            break;
                        // Apart from the gM.UnexpectedCase call, this case sets no state, so no
                        // base is emitted for this code in this iteration.
                        case '\x008E':
                            gM.UnexpectedCase("");
                            break;
                        case '\x008F':
                            vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '\x0090':
                            gM.UnexpectedCase("");
                            break;
                        case '\x009E':
                            vsConsonant = "(";
                            break;
                        // \xA0 to \xB0 mostly set one mark each, and \xAC is the only code giving
                        // nAccent.Vrachy. \xAE is a base that becomes '-'.
                        case '\xA0':
                            vnAdd = nAdd.IotaOrTrema;
                            break;
                        case '\xA1':
                            vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '\xA2':
                            vnAccent = nAccent.Akut;
                            break;
                        case '\xA3':
                            vnAccent = nAccent.Grav;
                            break;
                        case '\xA4':
                            vnAccent = nAccent.Circ;
                            break;
                        case '\xA5':
                            vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xA6':
                            vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '\xA7':
                            vnAccent = nAccent.Akut;
                            break;
                        case '\xA8':
                            vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xA9':
                            vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '\xAA':
                            vnAccent = nAccent.Circ;
                            break;
                        case '\xAB':
                            gM.UnexpectedCase("");
                            break;
                        case '\xAC':
                            vnAccent = nAccent.Vrachy;
                            break;
                        case '\xAD':
                            gM.UnexpectedCase("");
                            break;
                        case '\xAE':
                            vsConsonant = "-";
                            break;
                        case '\xAF':
                            vnAccent = nAccent.Akut;
                            break;
                        case '\xB0':
                            vnAccent = nAccent.Akut;
                            break;
                        // \xB1 to \xB5 map to the maGSL_KOPPA, maGSL_STIGMA, maGSL_ARCHAIC_KOPPA,
                        // maGL_STIGMA and maGSL_SAMPI constants in that order.
                        case '\xB1':
                            vsConsonant = maGSL_KOPPA.ToString();
                            break;
                        case '\xB2':
                            vsConsonant = maGSL_STIGMA.ToString(); break;
                        case '\xB3':
                            vsConsonant = maGSL_ARCHAIC_KOPPA.ToString();
                            break;
                        case '\xB4':
                            vsConsonant = maGL_STIGMA.ToString();
                            break;
                        case '\xB5':
                            vsConsonant = maGSL_SAMPI.ToString();
                            break;
                        case '\xB6':
                            vsConsonant = vchar.ToString();
                            break;
                        case '\xB7':
                            vsConsonant = vchar.ToString();
                            break;
                        case '\xB8':
                            vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xB9':
                            vnSpiritus = nSpiritus.Lenis; break;
                        case '\xBA':
                            // \xBA, \xBB and \xBC give three sigma forms:
                            // maGREEK_LUNATE_SIGMA_SYMBOL, maGSL_FINAL_SIGMA and maGSL_SIGMA.
                            vsConsonant = maGREEK_LUNATE_SIGMA_SYMBOL.ToString(); break;
                        case '\xBB':
                            vsConsonant = maGSL_FINAL_SIGMA.ToString();
                            break;
                        case '\xBC':
                            vsConsonant = maGSL_SIGMA.ToString();
                            break;
                        case '\xBD':
                            vnAccent = nAccent.Circ;
                            break;
                        case '\xBE':
                            vsConsonant = vchar.ToString(); break;
                        case '\xBF':
                            vnAccent = nAccent.Akut;
                            break;
                        // \xC0 to \xC5 each set an accent and a breathing together. The order is
                        // Akut, Grav, Circ with Asper, then the same three with Lenis. \xD0 to
                        // \xD5 and \xE0 to \xE5 repeat this pattern exactly.
                        case '\xC0':
                            vnAccent = nAccent.Akut; vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xC1':
                            vnAccent = nAccent.Grav; vnSpiritus = nSpiritus.Asper; break;
                        case '\xC2':
                            vnAccent = nAccent.Circ; vnSpiritus = nSpiritus.Asper; break;
                        case '\xC3':
                            vnAccent = nAccent.Akut; vnSpiritus = nSpiritus.Lenis; break;
                        case '\xC4':
                            vnAccent = nAccent.Grav; vnSpiritus = nSpiritus.Lenis; break;
                        case '\xC5':
                            vnAccent = nAccent.Circ; vnSpiritus = nSpiritus.Lenis; break;
                        // \xC6 to \xC8 become fixed literal characters rather than copies of the
                        // input code.
                        case '\xC6':
                            vsConsonant = "£";
                            break;
                        case '\xC7':
                            vsConsonant = "¢";
                            break;
                        case '\xC8':
                            vsConsonant = "'";
                            break;
                        case '\xC9':
                        case '\xCA':
                        case '\xCB':
                        case '\xCC':
                            vsConsonant = vchar.ToString(); break;
                        case '\xCD':
                            vnAccent = nAccent.Circ;
                            break;
                        case '\xCE':
                        case '\xCF':
                            vsConsonant = vchar.ToString();
                            break;
                        case '\xD0':
                            vnAccent = nAccent.Akut; vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xD1':
                            vnAccent = nAccent.Grav; vnSpiritus = nSpiritus.Asper; break;
                        case '\xD2':
                            vnAccent = nAccent.Circ; vnSpiritus = nSpiritus.Asper; break;
                        case '\xD3':
                            vnAccent = nAccent.Akut; vnSpiritus = nSpiritus.Lenis; break;
                        case '\xD4':
                            vnAccent = nAccent.Grav; vnSpiritus = nSpiritus.Lenis; break;
                        case '\xD5':
                            vnAccent = nAccent.Circ; vnSpiritus = nSpiritus.Lenis; break;
                        // \xD6 to \xD8 all give Macron, and the capital look-back below accepts
                        // the same three codes.
                        case '\xD6':
                            vnAccent = nAccent.Macron; break;
                        case '\xD7':
                            vnAccent = nAccent.Macron;
                            break;
                        case '\xD8':
                            vnAccent = nAccent.Macron;
                            break;
                        case '\xDC':
                            vnAccent = nAccent.Grav;
                            break;
                        case '\xDD':
                        case '\xDE':
                        case '\xDF':
                            vsConsonant = vchar.ToString();
                            break;
                        case '\xE0':
                            vnAccent = nAccent.Akut; vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xE1':
                            vnAccent = nAccent.Grav; vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xE2':
                            vnAccent = nAccent.Circ; vnSpiritus = nSpiritus.Asper;
                            break;
                        case '\xE3':
                            vnAccent = nAccent.Akut; vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '\xE4':
                            vnAccent = nAccent.Grav; vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '\xE5':
                            vnAccent = nAccent.Circ; vnSpiritus = nSpiritus.Lenis;
                            break;
                        case '\xE6':
                        case '\xE7':
                        case '\xE8':
                        case '\xE9':
                        case '\xEa':
                        case '\xEB':
                            vsConsonant = vchar.ToString(); break;
                        case '\xEC':
                            vnAccent = nAccent.Grav;
                            break;
                        case '\xED':
                        case '\xEE':
                        case '\xEF':
                            vsConsonant = vchar.ToString();
                            break;
                        // Codes above \xFF in this group mostly turn into single ASCII or
                        // typographic literals. \x017D, \x017E and \x20AC are copied through as
                        // they are.
                        case '\x0152':
                            vsConsonant = "+";
                            break;
                        case '\x0153':
                            vsConsonant = "#";
                            break;
                        case '\x0160':
                            vsConsonant = "‡";
                            break;
                        case '\x0161':
                            vsConsonant = "•";
                            break;
                        case '\x0178':
                            vsConsonant = ")";
                            break;
                        case '\x017D':
                        case '\x017E':
                            vsConsonant = vchar.ToString();
                            break;
                        case '\x0192':
                            vsConsonant = "/";
                            break;
                        case '\x02C6':
                            vsConsonant = "[";
                            break;
                        case '\x201A':
                            vsConsonant = "*";
                            break;
                        case '\x201E':
                            vsConsonant = "!";
                            break;
                        case '\x2020':
                            vsConsonant = "=";
                            break;
                        case '\x2021':
                            vsConsonant = "&";
                            break;
                        case '\x2026':
                            vsConsonant = "|";
                            break;
                        case '\x2030':
                            vsConsonant = "]";
                            break;
                        case '\x2039':
                            vsConsonant = "§";
                            break;
                        case '\x203a':
                            vsConsonant = "%";
                            break;
                        case '\x20AC':
                            vsConsonant = vchar.ToString(); break;
                        case '\x2122':
                            vsConsonant = ":";
                            break;

                        // Any code not listed calls gM.UnexpectedCase and is still emitted
                        // unchanged as a base, so unknown input shows up in the result instead of
                        // vanishing.
                        default:
                            gM.UnexpectedCase("");
                            vsConsonant = vchar.ToString();
                            break;
                    }
                }
                // Marks typed before a capital vowel (other than Rho) lie earlier in the text than
                // the letter, so the backward scan has not reached them yet. This block reads back
                // from the letter and folds such marks into the pending state. The vnPos > 0 test
                // keeps it from running when the capital is the first character.
                if (vnSize == nSize.Capital && vnVowel != nVowel.None & vnVowel != nVowel.Rho && vnPos > 0) {
                    bool vbStop = false;
                    // Only the apostrophe, '`', \x8F, \xA1, \xA7, \xB0 and \xD6 to \xD8 are folded
                    // in, and \xD9 to \xDB are stepped over with no effect. A mark found here
                    // overwrites one typed after the letter. For 'A( the scan sets Asper at '(',
                    // reaches A, then reads the apostrophe and sets Lenis, so the capital alpha is
                    // emitted with Lenis.
                    while (vnPos > 0) {
                        vnPos -= 1;
                        int vnPrev = vsText[vnPos];
                        switch (vnPrev) {
                            case '\'':
                                vnSpiritus = nSpiritus.Lenis;
                                break;
                            case '`':
                                vnAccent = nAccent.Akut;
                                break;
                            case '\x8F':
                                vnSpiritus = nSpiritus.Lenis;
                                break;
                            case '\xA1':
                                vnSpiritus = nSpiritus.Lenis;
                                break;
                            case '\xA7':
                                vnAccent = nAccent.Akut;
                                break;
                            case '\xB0':
                                vnAccent = nAccent.Akut;
                                break;
                            case '\xD6':
                            case '\xD7':
                            case '\xD8':
                                vnAccent = nAccent.Macron;
                                break;
                            case '\xD9':
                            case '\xDA':
                            case '\xDB':
                                break;
                            default:
                                // Any other character ends the look-back. Stepping vnPos forward
                                // again undoes the read, so the outer loop's next decrement lands
                                // on that same character and handles it in the normal way.
                                vnPos += 1;
                                vbStop = true;
                                break;
                        }
                        // The look-back also stops at the start of the text. After a mark at index
                        // 0 is consumed, the outer loop ends as well, so nothing is read twice.
                        if (vnPos <= 0 || vbStop) {
                            break;
                        }

                    }
                }
                // A vowel takes precedence and is emitted through GreekVowel with all pending
                // marks. Otherwise a consonant, if one was set, is emitted. If neither applies,
                // the character was only a mark or an ignored code, and the state is kept for the
                // next base.
                bool vbDone = false;
                if (vnVowel != nVowel.None) {
                    vsGreek.Append(GreekVowel(vnSize, vnVowel, vnAccent, vnSpiritus, vnAdd));
                    vbDone = true;
                } else if (gV.StrHasContent(vsConsonant)) {
                    // Marks pending when a consonant arrives belong to no vowel. They are passed
                    // to GreekVowel with nVowel.None and nSize.Small, and that piece goes into the
                    // builder before the consonant instead of carrying across it. For t/ the scan
                    // sets Akut, then meets t, so a mark-only piece and then maGSL_TAU are
                    // appended.
                    if (vnAccent != nAccent.None || vnSpiritus != nSpiritus.None || vnAdd != nAdd.None) {
                        vsGreek.Append(GreekVowel(nSize.Small, nVowel.None, vnAccent, vnSpiritus, vnAdd));
                    }
                    vsGreek.Append(vsConsonant);
                    vbDone = true;
                }
                // State is reset only after an emission, so marks keep accumulating across
                // mark-only and ignored characters. Marks still pending when the scan passes index
                // 0 are never emitted; for the input / alone the builder stays empty.
                if (vbDone) {

                    vsConsonant = "";
                    vnSize = nSize.Small;
                    vnVowel = nVowel.None;
                    vnAccent = nAccent.None;
                    vnSpiritus = nSpiritus.None;
                    vnAdd = nAdd.None;
                }
            }

            // The builder holds pieces with the last input character first. The value returned is
            // gV.StrRevers applied to that content.
            return gV.StrRevers(vsGreek.ToString());
        }
    }
}
