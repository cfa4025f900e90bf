/*
 * Defines, as public static members of cTheoFonts, single-character constants for Greek letters
 * and for Hebrew letters, accents and points, plus three byte-backed enums that describe a Greek
 * vowel by base letter, breathing (spiritus) and accent, and three char arrays. The static
 * constructor then steps through Greek code points from the basic Greek block (decimal 890 to 974)
 * and from Greek Extended (decimal 7936 to 8190). For each one it calls SetCapital, SetSmall or
 * SetSign once, passing the vowel, accent and spiritus that code point carries. Code points are
 * written as decimal ints, so 913 is U+0391, the same value held by maGCL_ALPHA. The enums fix the
 * index ranges: maGreekVowel is sized from nVowel.Omega, nAccent.Circ and nSpiritus.Asper, so
 * reordering or extending an enum changes the array's shape.
 */
namespace Vok.Core.VEntry.Sty
{
  public partial class cTheoFonts
  {
    /// <summary>
    /// Each field holds exactly one UTF-16 code unit, and its trailing comment gives the
    /// hexadecimal code point. Ano teleia (U+0387) is the Greek raised dot, not the Latin middle
    /// dot U+00B7, although the two look alike. If the literal is retyped, check it against the hex
    /// value in the comment rather than by eye.
    /// </summary>
    public static char maGP_ANO_TELEIA = '·'; // (#x0387): GREEK ANO TELEIA

    /// <summary>
    /// Capital Greek letters taken from U+0391 to U+03A9. Several of them look the same as Latin
    /// capitals: alpha, beta, epsilon, zeta, eta, kappa, mu, nu, omicron, tau and chi. The literal
    /// here is the Greek code point, for example U+0391 for alpha and not U+0041. Replacing a
    /// literal from a Latin keyboard would silently change the value while the source looks
    /// unchanged.
    /// </summary>
    public static char maGCL_ALPHA = 'Α'; // (#x0391): GREEK CAPITAL LETTER ALPHA
    public static char maGCL_BETA = 'Β'; // (#x0392): GREEK CAPITAL LETTER BETA
    public static char maGCL_GAMMA = 'Γ'; // (#x0393): GREEK CAPITAL LETTER GAMMA
    public static char maGCL_DELTA = 'Δ'; // (#x0394): GREEK CAPITAL LETTER DELTA
    public static char maGCL_EPSILON = 'Ε'; // (#x0395): GREEK CAPITAL LETTER EPSILON
    public static char maGCL_ZETA = 'Ζ'; // (#x0396): GREEK CAPITAL LETTER ZETA
    public static char maGCL_ETA = 'Η'; // (#x0397): GREEK CAPITAL LETTER ETA
    public static char maGCL_THETA = 'Θ'; // (#x0398): GREEK CAPITAL LETTER THETA
    public static char maGCL_KAPPA = 'Κ'; // (#x039A): GREEK CAPITAL LETTER KAPPA
    public static char maGCL_LAMDA = 'Λ'; // (#x039B): GREEK CAPITAL LETTER LAMDA
    public static char maGCL_MU = 'Μ'; // (#x039C): GREEK CAPITAL LETTER MU
    public static char maGCL_NU = 'Ν'; // (#x039D): GREEK CAPITAL LETTER NU
    public static char maGCL_XI = 'Ξ'; // (#x039E): GREEK CAPITAL LETTER XI
    public static char maGCL_OMICRON = 'Ο'; // (#x039F): GREEK CAPITAL LETTER OMICRON
    public static char maGCL_PI = 'Π'; // (#x03A0): GREEK CAPITAL LETTER PI
    /// <summary>
    /// U+03A2 has no character assigned in Unicode, so the capital list goes straight from pi
    /// (U+03A0) to sigma (U+03A3).
    /// </summary>
    public static char maGCL_SIGMA = 'Σ'; // (#x03A3): GREEK CAPITAL LETTER SIGMA
    public static char maGCL_TAU = 'Τ'; // (#x03A4): GREEK CAPITAL LETTER TAU
    public static char maGCL_PHI = 'Φ'; // (#x03A6): GREEK CAPITAL LETTER PHI
    public static char maGCL_CHI = 'Χ'; // (#x03A7): GREEK CAPITAL LETTER CHI
    public static char maGCL_PSI = 'Ψ'; // (#x03A8): GREEK CAPITAL LETTER PSI
    public static char maGCL_OMEGA = 'Ω'; // (#x03A9): GREEK CAPITAL LETTER OMEGA
    /// <summary>
    /// Archaic koppa (U+03D8) and digamma (U+03DC) are not in the contiguous capital range. They
    /// come from the U+03D0 block, so they cannot be reached by adding an offset to another
    /// capital.
    /// </summary>
    public static char maGCL_ARCHAIC_KOPPA = 'Ϙ'; // (#x03D8): GREEK LETTER ARCHAIC KOPPA
    public static char maGCL_DIGAMMA = 'Ϝ'; // (#x03DC): GREEK LETTER DIGAMMA

    /// <summary>
    /// Small letters sit exactly 32 (0x20) above their capitals. For example, small alpha is 945 =
    /// 913 + 32, and the static constructor uses the same pair for SetCapital and SetSmall on the
    /// unaccented alpha.
    /// </summary>
    public static char maGSL_ALPHA = 'α'; // (#x03B1): GREEK SMALL LETTER ALPHA
    public static char maGSL_BETA = 'β'; // (#x03B2): GREEK SMALL LETTER BETA
    public static char maGSL_GAMMA = 'γ'; // (#x03B3): GREEK SMALL LETTER GAMMA
    public static char maGSL_DELTA = 'δ'; // (#x03B4): GREEK SMALL LETTER DELTA
    public static char maGSL_EPSILON = 'ε'; // (#x03B5): GREEK SMALL LETTER EPSILON
    public static char maGSL_ZETA = 'ζ'; // (#x03B6): GREEK SMALL LETTER ZETA
    public static char maGSL_ETA = 'η'; // (#x03B7): GREEK SMALL LETTER ETA
    public static char maGSL_THETA = 'θ'; // (#x03B8): GREEK SMALL LETTER THETA
    public static char maGSL_KAPPA = 'κ'; // (#x03BA): GREEK SMALL LETTER KAPPA
    public static char maGSL_LAMDA = 'λ'; // (#x03BB): GREEK SMALL LETTER LAMDA
    public static char maGSL_MU = 'μ'; // (#x03BC): GREEK SMALL LETTER MU
    public static char maGSL_NU = 'ν'; // (#x03BD): GREEK SMALL LETTER NU
    public static char maGSL_XI = 'ξ'; // (#x03BE): GREEK SMALL LETTER XI
    /// <summary>
    /// Small omicron (U+03BF) looks the same as the Latin small o. Keep the Greek code point here.
    /// </summary>
    public static char maGSL_OMICRON = 'ο'; // (#x03BF): GREEK SMALL LETTER OMICRON
    public static char maGSL_PI = 'π'; // (#x03C0): GREEK SMALL LETTER PI
    /// <summary>
    /// Final sigma U+03C2 and medial sigma U+03C3 are separate values for the same letter. Code
    /// that compares letters has to treat them as two distinct chars.
    /// </summary>
    public static char maGSL_FINAL_SIGMA = 'ς'; // (#x03C2): GREEK SMALL LETTER FINAL SIGMA
    public static char maGSL_SIGMA = 'σ'; // (#x03C3): GREEK SMALL LETTER SIGMA
    public static char maGSL_TAU = 'τ'; // (#x03C4): GREEK SMALL LETTER TAU
    public static char maGSL_PHI = 'φ'; // (#x03C6): GREEK SMALL LETTER PHI
    public static char maGSL_CHI = 'χ'; // (#x03C7): GREEK SMALL LETTER CHI
    public static char maGSL_PSI = 'ψ'; // (#x03C8): GREEK SMALL LETTER PSI
    public static char maGSL_OMEGA = 'ω'; // (#x03C9): GREEK SMALL LETTER OMEGA
    /// <summary>
    /// Theta symbol, stigma, koppa and sampi are variant and numeral letters from the U+03D0 to
    /// U+03E1 range. Capital and small forms of a letter sit next to each other, for example stigma
    /// U+03DA and U+03DB.
    /// </summary>
    public static char maGREEK_THETA_SYMBOL = 'ϑ'; // (#x03D1): GREEK THETA SYMBOL
    public static char maGSL_ARCHAIC_KOPPA = 'ϙ'; // (#x03D9): GREEK SMALL LETTER ARCHAIC KOPPA
    public static char maGL_STIGMA = 'Ϛ'; // (#x03DA): GREEK LETTER STIGMA
    public static char maGSL_STIGMA = 'ϛ'; // (#x03DB): GREEK SMALL LETTER STIGMA
    public static char maGSL_DIGAMMA = 'ϝ'; // (#x03DD): GREEK SMALL LETTER DIGAMMA
    public static char maGSL_KOPPA = 'ϟ'; // (#x03DF): GREEK SMALL LETTER KOPPA
    public static char maGL_SAMPI = 'Ϡ'; // (#x03E0): GREEK LETTER SAMPI
    public static char maGSL_SAMPI = 'ϡ'; // (#x03E1): GREEK SMALL LETTER SAMPI
    /// <summary>
    /// Lunate sigma U+03F2 is a third sigma value, separate from both maGSL_SIGMA and
    /// maGSL_FINAL_SIGMA.
    /// </summary>
    public static char maGREEK_LUNATE_SIGMA_SYMBOL = 'ϲ'; // (#x03F2): GREEK LUNATE SIGMA SYMBOL

    /// <summary>
    /// Hebrew cantillation accents U+0591 to U+05AE are combining marks. The quoted literal holds
    /// only the mark with no base letter, so an editor may draw it over the quote sign or show it
    /// as empty. The hex value in each comment is the reliable way to identify the field.
    /// </summary>
    public static char maHA_ETNAHTA = '֑'; // (#x0591): HEBREW ACCENT ETNAHTA
    public static char maHA_SEGOL = '֒'; // (#x0592): HEBREW ACCENT SEGOL
    public static char maHA_SHALSHELET = '֓'; // (#x0593): HEBREW ACCENT SHALSHELET
    public static char maHA_ZAQEF_QATAN = '֔'; // (#x0594): HEBREW ACCENT ZAQEF QATAN
    public static char maHA_ZAQEF_GADOL = '֕'; // (#x0595): HEBREW ACCENT ZAQEF GADOL
    public static char maHA_TIPEHA = '֖'; // (#x0596): HEBREW ACCENT TIPEHA
    public static char maHA_REVIA = '֗'; // (#x0597): HEBREW ACCENT REVIA
    public static char maHA_ZARQA = '֘'; // (#x0598): HEBREW ACCENT ZARQA
    public static char maHA_PASHTA = '֙'; // (#x0599): HEBREW ACCENT PASHTA
    public static char maHA_YETIV = '֚'; // (#x059A): HEBREW ACCENT YETIV
    public static char maHA_TEVIR = '֛'; // (#x059B): HEBREW ACCENT TEVIR
    /// <summary>
    /// This accent geresh (U+059C) is a different code point from the punctuation geresh held in
    /// maHP_GERESH (U+05F3).
    /// </summary>
    public static char maHA_GERESH = '֜'; // (#x059C): HEBREW ACCENT GERESH
    public static char maHA_GERESH_MUQDAM = '֝'; // (#x059D): HEBREW ACCENT GERESH MUQDAM
    public static char maHA_GERSHAYIM = '֞'; // (#x059E): HEBREW ACCENT GERSHAYIM
    public static char maHA_QARNEY_PARA = '֟'; // (#x059F): HEBREW ACCENT QARNEY PARA
    public static char maHA_TELISHA_GEDOLA = '֠'; // (#x05A0): HEBREW ACCENT TELISHA GEDOLA
    public static char maHA_PAZER = '֡'; // (#x05A1): HEBREW ACCENT PAZER
    public static char maHA_ATNAH_HAFUKH = '֢'; // (#x05A2): HEBREW ACCENT ATNAH HAFUKH
    public static char maHA_MUNAH = '֣'; // (#x05A3): HEBREW ACCENT MUNAH
    public static char maHA_MAHAPAKH = '֤'; // (#x05A4): HEBREW ACCENT MAHAPAKH
    public static char maHA_MERKHA = '֥'; // (#x05A5): HEBREW ACCENT MERKHA
    public static char maHA_MERKHA_KEFULA = '֦'; // (#x05A6): HEBREW ACCENT MERKHA KEFULA
    public static char maHA_DARGA = '֧'; // (#x05A7): HEBREW ACCENT DARGA
    public static char maHA_QADMA = '֨'; // (#x05A8): HEBREW ACCENT QADMA
    public static char maHA_TELISHA_QETANA = '֩'; // (#x05A9): HEBREW ACCENT TELISHA QETANA
    public static char maHA_YERAH_BEN_YOMO = '֪'; // (#x05AA): HEBREW ACCENT YERAH BEN YOMO
    public static char maHA_OLE = '֫'; // (#x05AB): HEBREW ACCENT OLE
    public static char maHA_ILUY = '֬'; // (#x05AC): HEBREW ACCENT ILUY
    public static char maHA_DEHI = '֭'; // (#x05AD): HEBREW ACCENT DEHI
    public static char maHA_ZINOR = '֮'; // (#x05AE): HEBREW ACCENT ZINOR
    /// <summary>
    /// Masora circle U+05AF closes the contiguous combining-mark range that starts at U+0591.
    /// </summary>
    public static char maHMARK_MASORA_CIRCLE = '֯'; // (#x05AF): HEBREW MARK MASORA CIRCLE

    /// <summary>
    /// Points from U+05B0 to U+05C4. The maHP_ prefix covers both combining vowel points and three
    /// non-combining punctuation marks in this range: maqaf, paseq and sof pasuq.
    /// </summary>
    public static char maHP_SHEVA = 'ְ'; // (#x05B0): HEBREW POINT SHEVA
    public static char maHP_HATAF_SEGOL = 'ֱ'; // (#x05B1): HEBREW POINT HATAF SEGOL
    public static char maHP_HATAF_PATAH = 'ֲ'; // (#x05B2): HEBREW POINT HATAF PATAH
    public static char maHP_HATAF_QAMATS = 'ֳ'; // (#x05B3): HEBREW POINT HATAF QAMATS
    public static char maHP_HIRIQ = 'ִ'; // (#x05B4): HEBREW POINT HIRIQ
    public static char maHP_TSERE = 'ֵ'; // (#x05B5): HEBREW POINT TSERE
    public static char maHP_SEGOL = 'ֶ'; // (#x05B6): HEBREW POINT SEGOL
    public static char maHP_PATAH = 'ַ'; // (#x05B7): HEBREW POINT PATAH
    public static char maHP_QAMATS = 'ָ'; // (#x05B8): HEBREW POINT QAMATS
    public static char maHP_HOLAM = 'ֹ'; // (#x05B9): HEBREW POINT HOLAM
    /// <summary>
    /// Holam haser for vav (U+05BA) is a separate code point from the ordinary holam U+05B9,
    /// although the two can render alike.
    /// </summary>
    public static char maHP_HOLAM_HASER_FOR_VAV = 'ֺ'; // (#x05BA): HEBREW POINT HOLAM HASER FOR VAV
    public static char maHP_QUBUTS = 'ֻ'; // (#x05BB): HEBREW POINT QUBUTS
    public static char maHP_DAGESH_OR_MAPIQ = 'ּ'; // (#x05BC): HEBREW POINT DAGESH OR MAPIQ
    public static char maHP_METEG = 'ֽ'; // (#x05BD): HEBREW POINT METEG
    /// <summary>
    /// Maqaf is a spacing punctuation character, not a combining point, despite sharing the maHP_
    /// prefix with the vowel points around it.
    /// </summary>
    public static char maHP_MAQAF = '־'; // (#x05BE): HEBREW PUNCTUATION MAQAF
    public static char maHP_RAFE = 'ֿ'; // (#x05BF): HEBREW POINT RAFE
    public static char maHP_PASEQ = '׀'; // (#x05C0): HEBREW PUNCTUATION PASEQ
    /// <summary>
    /// Shin dot U+05C1 and sin dot U+05C2 are combining marks that are placed on the letter shin
    /// (maHL_SHIN).
    /// </summary>
    public static char maHP_SHIN_DOT = 'ׁ'; // (#x05C1): HEBREW POINT SHIN DOT
    public static char maHP_SIN_DOT = 'ׂ'; // (#x05C2): HEBREW POINT SIN DOT
    public static char maHP_SOF_PASUQ = '׃'; // (#x05C3): HEBREW PUNCTUATION SOF PASUQ
    public static char maHP_MARK_UPPER_DOT = 'ׄ'; // (#x05C4): HEBREW MARK UPPER DOT

    /// <summary>
    /// Hebrew letters U+05D0 to U+05EA: 22 letters plus 5 final forms, 27 fields in all. Each final
    /// form has the code point one below its regular form. For example, final kaf is U+05DA and kaf
    /// is U+05DB.
    /// </summary>
    public static char maHL_ALEF = 'א'; // (#x05D0): HEBREW LETTER ALEF
    public static char maHL_BET = 'ב'; // (#x05D1): HEBREW LETTER BET
    public static char maHL_GIMEL = 'ג'; // (#x05D2): HEBREW LETTER GIMEL
    public static char maHL_DALET = 'ד'; // (#x05D3): HEBREW LETTER DALET
    public static char maHL_HE = 'ה'; // (#x05D4): HEBREW LETTER HE
    public static char maHL_VAV = 'ו'; // (#x05D5): HEBREW LETTER VAV
    public static char maHL_ZAYIN = 'ז'; // (#x05D6): HEBREW LETTER ZAYIN
    public static char maHL_HET = 'ח'; // (#x05D7): HEBREW LETTER HET
    public static char maHL_TET = 'ט'; // (#x05D8): HEBREW LETTER TET
    public static char maHL_YOD = 'י'; // (#x05D9): HEBREW LETTER YOD
    public static char maHL_FINAL_KAF = 'ך'; // (#x05DA): HEBREW LETTER FINAL KAF
    public static char maHL_KAF = 'כ'; // (#x05DB): HEBREW LETTER KAF
    public static char maHL_LAMED = 'ל'; // (#x05DC): HEBREW LETTER LAMED
    public static char maHL_FINAL_MEM = 'ם'; // (#x05DD): HEBREW LETTER FINAL MEM
    public static char maHL_MEM = 'מ'; // (#x05DE): HEBREW LETTER MEM
    public static char maHL_FINAL_NUN = 'ן'; // (#x05DF): HEBREW LETTER FINAL NUN
    public static char maHL_NUN = 'נ'; // (#x05E0): HEBREW LETTER NUN
    public static char maHL_SAMEKH = 'ס'; // (#x05E1): HEBREW LETTER SAMEKH
    public static char maHL_AYIN = 'ע'; // (#x05E2): HEBREW LETTER AYIN
    public static char maHL_FINAL_PE = 'ף'; // (#x05E3): HEBREW LETTER FINAL PE
    public static char maHL_PE = 'פ'; // (#x05E4): HEBREW LETTER PE
    public static char maHL_FINAL_TSADI = 'ץ'; // (#x05E5): HEBREW LETTER FINAL TSADI
    public static char maHL_TSADI = 'צ'; // (#x05E6): HEBREW LETTER TSADI
    public static char maHL_QOF = 'ק'; // (#x05E7): HEBREW LETTER QOF
    public static char maHL_RESH = 'ר'; // (#x05E8): HEBREW LETTER RESH
    public static char maHL_SHIN = 'ש'; // (#x05E9): HEBREW LETTER SHIN
    public static char maHL_TAV = 'ת'; // (#x05EA): HEBREW LETTER TAV

    /// <summary>
    /// Yiddish ligatures are single code points (U+05F0 to U+05F2), not sequences of two letters.
    /// One char here is one ligature.
    /// </summary>
    public static char maHY_DOUBLE_VAV = 'װ'; // (#x05F0): HEBREW LIGATURE YIDDISH DOUBLE VAV
    public static char maHY_VAV_YOD = 'ױ'; // (#x05F1): HEBREW LIGATURE YIDDISH VAV YOD
    public static char maHY_DOUBLE_YOD = 'ײ'; // (#x05F2): HEBREW LIGATURE YIDDISH DOUBLE YOD

    /// <summary>
    /// Punctuation geresh U+05F3 differs from maHA_GERESH (U+059C), which is a combining accent.
    /// </summary>
    public static char maHP_GERESH = '׳'; // (#x05F3): HEBREW PUNCTUATION GERESH

    // Form for Primary Greek Accents (1.) not part of Unicode
    public enum nVowel : byte
    {
      /// <summary>
      /// The underlying type is byte, and the members are cast to byte to index maGreekVowel. None
      /// = 0 takes index 0. Alpha = 1 and the rest count up implicitly, so Omega = 8 and the vowel
      /// dimension has 9 slots. Rho is included because the static constructor passes it with a
      /// spiritus, for 8164, 8165 and 8172. Inserting a member before Omega shifts every later
      /// value and would change which slot existing code reaches.
      /// </summary>
      None = 0,
      Alpha = 1,
      Epsilon,
      Eta,
      Iota,
      Omikron,
      Rho,
      Upsilon,
      Omega
    }
    // Form for Secondary Greek Accents (2.) not part of Unicode
    public enum nSpiritus : byte
    {
      /// <summary>
      /// Values 0 to 2. Asper = 2 gives the spiritus dimension of maGreekVowel 3 slots. In the
      /// static constructor, Lenis and Asper alternate on consecutive code points through most of
      /// Greek Extended.
      /// </summary>
      None = 0,
      Lenis,
      Asper
    }
    // Form for Tertiary Greek Accents (3.) not part of Unicode
    public enum nAccent : byte
    {
      /// <summary>
      /// Values 0 to 8. Circ = 5 sets the accent dimension of maGreekVowel to 6 slots, indices 0 to
      /// 5, so Ypo, Emb and Bar (6, 7 and 8) fall outside that dimension. The static constructor
      /// passes only None, Vrachy, Macron, Grav, Akut and Circ.
      /// </summary>
      None = 0,
      Vrachy,
      Macron,
      Grav,
      Akut,
      Circ,
      Ypo,
      Emb,
      Bar
    }

    /// <summary>
    /// Five-dimensional table of size 2 × 9 × 6 × 3 × 2 = 648 chars, all '\0' at allocation. The
    /// middle three indices are the byte values of nVowel, nAccent and nSpiritus. For example,
    /// omega with circumflex and rough breathing selects [_, 8, 5, 2, _]. Any index above the bound
    /// of its dimension throws IndexOutOfRangeException, so new enum members must stay within the
    /// sizes computed here.
    /// </summary>
    public static char[, , , ,] maGreekVowel = new char
      [2, // 0. positions (1. Maj and Min, 2. Maj, 3. Min)
      (byte)nVowel.Omega + 1, // 1. Vowel
      (byte)nAccent.Circ + 1, // 2. Accent
      (byte)nSpiritus.Asper + 1, // 3. Spiritus
      2 // 4. primary character and pair of a Greek Vowel combination
      ];

    /// <summary>
    /// 144 entries from base 0x0370 (880): 880 + 144 = 1024, so the span is U+0370 to U+03FF. The
    /// basic-Greek code points passed in the static constructor lie between 890 and 974, inside
    /// that span.
    /// </summary>
    public static char[] maGreekSimple_H0370 = new char[144];
    /// <summary>
    /// 256 entries from base 0x1F00 (7936) cover U+1F00 to U+1FFF. The Greek Extended code points
    /// passed in the static constructor run from 7936 to 8190, so 8190 − 7936 = 254 stays below
    /// 256.
    /// </summary>
    public static char[] maGreekSimple_H1F00 = new char[256];

    // static
    static cTheoFonts()
    {
      // Bare capital vowels and rho, with no accent and no breathing. 913 = 0x391 is capital
      // alpha, the same value as maGCL_ALPHA. The list skips consonants other than rho: 929 =
      // 0x3A1 is capital rho.
      SetCapital(913, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetCapital(917, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetCapital(919, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetCapital(921, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetCapital(927, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetCapital(929, cTheoFonts.nVowel.Rho, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetCapital(933, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetCapital(937, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);

      // The same letters in small form, each 32 above its capital: 945 − 913 = 32 and 969 − 937 =
      // 32.
      SetSmall(945, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetSmall(949, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetSmall(951, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetSmall(953, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetSmall(959, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetSmall(961, cTheoFonts.nVowel.Rho, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetSmall(965, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);
      SetSmall(969, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None);

      // SetSign is called for standalone marks that carry no base vowel, so it takes only an
      // accent, a spiritus and, for some marks, the trailing true. 890 = 0x37A and 900 = 0x384.
      // 901 = 0x385 matches the U+0385 in its comment.
      SetSign(890, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true); // YpogegrammeniBar
      SetSign(900, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSign(901, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);// DiaeresisAndAkut_U+0385

      // Capitals with tonos from U+0386 onward, all passed as Akut. 903 = U+0387 is the ano teleia
      // held in maGP_ANO_TELEIA, not a vowel, and 907 and 909 have no character assigned in
      // Unicode, so those three numbers are skipped.
      SetCapital(902, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(904, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(905, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(906, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(908, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(910, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(911, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      // 912 = U+0390, small iota with dialytika and tonos. It is passed as Akut with the trailing
      // true, the same flag that the dialytika-only code points at 938, 939, 970 and 971 carry.
      SetSmall(912, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);

      // 938 = U+03AA and 939 = U+03AB are capital iota and upsilon with dialytika. They have
      // accent None and the trailing true, so only the flag distinguishes them from the bare
      // capitals at 921 and 933.
      SetCapital(938, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);
      SetCapital(939, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);

      // Small vowels with tonos, U+03AC to U+03B0. 944 (U+03B0) adds the trailing true, as 912
      // does.
      SetSmall(940, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(941, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(942, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(943, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(944, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);

      // 970 to 974 are U+03CA to U+03CE: iota and upsilon with dialytika, then omicron, upsilon
      // and omega with tonos.
      SetSmall(970, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);
      SetSmall(971, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);
      // 972, 973 and 974 pass the same vowel, accent and spiritus as the Greek Extended code
      // points 8057, 8059 and 8061. Two code points therefore end up described by one identical
      // combination.
      SetSmall(972, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(973, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(974, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);

      // Greek Extended starts at 7936 = 0x1F00. Within each block of eight, even code points carry
      // Lenis and odd ones Asper. The accent steps None, Grav, Akut, Circ every two code points.
      // For example, 7943 = 0x1F07 is alpha, Circ, Asper.
      SetSmall(7936, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7937, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(7938, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7939, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetSmall(7940, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7941, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetSmall(7942, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7943, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      // Capitals follow the matching small block at an offset of +8: 7944 = 7936 + 8, with the
      // same accent and spiritus order.
      SetCapital(7944, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7945, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetCapital(7946, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7947, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetCapital(7948, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7949, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetCapital(7950, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7951, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      // Epsilon has no circumflex forms, so its block stops after the two Akut entries. 7958 and
      // 7959 (U+1F16, U+1F17) have no character assigned and are not passed.
      SetSmall(7952, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7953, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(7954, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7955, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetSmall(7956, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7957, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);

      // 7960 = 0x1F18, the capital epsilon block. It also has six entries, and 7966 and 7967 are
      // skipped.
      SetCapital(7960, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7961, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetCapital(7962, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7963, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetCapital(7964, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7965, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);

      // Eta follows the full eight-entry pattern again, from 7968 = 0x1F20.
      SetSmall(7968, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7969, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(7970, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7971, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetSmall(7972, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7973, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetSmall(7974, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7975, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      SetCapital(7976, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7977, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetCapital(7978, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7979, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetCapital(7980, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7981, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetCapital(7982, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7983, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      // Iota, from 7984 = 0x1F30. The small block is followed by capitals at +8, from 7992.
      SetSmall(7984, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7985, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(7986, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7987, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetSmall(7988, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7989, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetSmall(7990, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetSmall(7991, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      SetCapital(7992, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7993, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetCapital(7994, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7995, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetCapital(7996, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7997, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetCapital(7998, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetCapital(7999, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      // Omicron, like epsilon, has only six forms per case. 8006, 8007, 8014 and 8015 are not
      // passed.
      SetSmall(8000, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8001, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(8002, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8003, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetSmall(8004, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8005, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);

      SetCapital(8008, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetCapital(8009, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetCapital(8010, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetCapital(8011, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetCapital(8012, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetCapital(8013, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);

      // Small upsilon, from 8016 = 0x1F50, with the full eight-entry pattern.
      SetSmall(8016, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8017, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(8018, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8019, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetSmall(8020, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8021, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetSmall(8022, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8023, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      // Capital upsilon exists only with Asper, at the odd code points 8025, 8027, 8029 and 8031.
      // The even ones in between have no character assigned in Unicode.
      SetCapital(8025, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetCapital(8027, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetCapital(8029, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetCapital(8031, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      // Omega, from 8032 = 0x1F60, small then capital, eight entries each.
      SetSmall(8032, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8033, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(8034, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8035, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetSmall(8036, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8037, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetSmall(8038, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8039, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      SetCapital(8040, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetCapital(8041, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetCapital(8042, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);
      SetCapital(8043, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);
      SetCapital(8044, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis);
      SetCapital(8045, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);
      SetCapital(8046, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);
      SetCapital(8047, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);

      // U+1F70 to U+1F7D are small vowels with grave or acute and no breathing. They go in vowel
      // order, and each vowel's grave form sits on the even code point and its acute on the odd
      // one. Every Akut entry here passes arguments identical to a tonos code point from the basic
      // block. For example, 8049 and 940 are both small alpha, Akut, None, so the arguments alone
      // cannot tell them apart.
      SetSmall(8048, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetSmall(8049, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(8050, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetSmall(8051, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(8052, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetSmall(8053, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(8054, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetSmall(8055, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(8056, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetSmall(8057, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(8058, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetSmall(8059, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetSmall(8060, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetSmall(8061, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);

      // 8064 to 8111 (U+1F80 to U+1FAF) repeat the breathing and accent pattern of alpha, eta and
      // omega, with the trailing true on every call. Apart from that flag, 8064 passes the same
      // arguments as 7936.
      SetSmall(8064, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8065, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8066, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8067, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8068, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8069, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8070, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8071, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper, true);

      // Capital alpha with the same flagged pattern, at +8 from the small block: 8072 = 8064 + 8.
      SetCapital(8072, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8073, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8074, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8075, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8076, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8077, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8078, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8079, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper, true);

      // Eta with the trailing true, 8080 to 8087, followed by its capitals at 8088.
      SetSmall(8080, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8081, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8082, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8083, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8084, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8085, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8086, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8087, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper, true);

      SetCapital(8088, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8089, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8090, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8091, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8092, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8093, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8094, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8095, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper, true);

      // Omega with the trailing true, 8096 to 8103, followed by its capitals 8104 to 8111. These
      // close the flagged range.
      SetSmall(8096, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8097, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8098, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8099, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8100, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8101, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper, true);
      SetSmall(8102, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis, true);
      SetSmall(8103, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper, true);

      SetCapital(8104, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8105, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8106, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8107, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8108, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8109, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper, true);
      SetCapital(8110, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis, true);
      SetCapital(8111, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper, true);

      // From 8112 = 0x1FB0, vrachy and macron take the Vrachy and Macron accents, which appear
      // only in these per-vowel blocks. 8117 (U+1FB5) has no character assigned and is skipped.
      SetSmall(8112, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Vrachy, cTheoFonts.nSpiritus.None);
      SetSmall(8113, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Macron, cTheoFonts.nSpiritus.None);
      SetSmall(8114, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None, true);
      // 8115 = U+1FB3 passes accent None with the trailing true. Apart from the flag it has the
      // same arguments as the bare alpha at 945.
      SetSmall(8115, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);
      SetSmall(8116, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);
      SetSmall(8118, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None);
      SetSmall(8119, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None, true);

      // Capital alpha forms 8120 to 8124 mirror the small ones at +8. There is no capital
      // counterpart for the small circumflex entries 8118 and 8119.
      SetCapital(8120, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Vrachy, cTheoFonts.nSpiritus.None);
      SetCapital(8121, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Macron, cTheoFonts.nSpiritus.None);
      SetCapital(8122, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetCapital(8123, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(8124, cTheoFonts.nVowel.Alpha, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);

      // Standalone spacing marks from U+1FBD to U+1FC1. 8125 and 8127 pass identical arguments
      // (None, Lenis), so the arguments do not separate these two marks.
      SetSign(8125, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);         // Psili
      SetSign(8126, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);    // Ypogegrammeni_U+0345
      SetSign(8127, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);         // Psili
      SetSign(8128, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None);          // Perispomeni_U+0342
      SetSign(8129, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None, true);    // DiaeresisAndPerispomeni

      // Eta forms from 8130 = 0x1FC2, following the same layout as the alpha block at 8114. 8133
      // (U+1FC5) has no character assigned and is skipped.
      SetSmall(8130, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None, true);
      SetSmall(8131, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);
      SetSmall(8132, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);
      SetSmall(8134, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None);
      SetSmall(8135, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None, true);

      // Capital epsilon and eta with grave or acute, then 8140 = U+1FCC, capital eta with accent
      // None and the trailing true.
      SetCapital(8136, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetCapital(8137, cTheoFonts.nVowel.Epsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(8138, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetCapital(8139, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(8140, cTheoFonts.nVowel.Eta, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);

      // Spacing marks with psili, U+1FCD to U+1FCF. Each passes Lenis together with Grav, Akut or
      // Circ.
      SetSign(8141, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);       // PsiliAndGravis
      SetSign(8142, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Lenis, true); // PsiliAndAkut
      SetSign(8143, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Lenis);       // PsiliAndPerispomeni_U+1FCF


      // Iota forms from 8144 = 0x1FD0. 8148 and 8149 have no character assigned and are not
      // passed, so the circumflex entries resume at 8150.
      SetSmall(8144, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Vrachy, cTheoFonts.nSpiritus.None);
      SetSmall(8145, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Macron, cTheoFonts.nSpiritus.None);
      SetSmall(8146, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None, true);
      SetSmall(8147, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);
      SetSmall(8150, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None);
      SetSmall(8151, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None, true);

      // Capital iota with vrachy, macron, grave and acute. 8156 has no character assigned, so the
      // spacing marks resume at 8157.
      SetCapital(8152, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Vrachy, cTheoFonts.nSpiritus.None);
      SetCapital(8153, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Macron, cTheoFonts.nSpiritus.None);
      SetCapital(8154, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetCapital(8155, cTheoFonts.nVowel.Iota, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);

      // Spacing marks with dasia, U+1FDD to U+1FDF. They mirror the psili group at 8141 to 8143
      // with Asper in place of Lenis.
      SetSign(8157, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Asper);  // DasiaAndGravis
      SetSign(8158, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.Asper);  // DasiaAndAkut_U+1FDE
      SetSign(8159, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.Asper);  // DasiaAndPerispomeni_U+1FDF

      // Upsilon from 8160 = 0x1FE0, with rho interleaved: 8164 and 8165 are small rho with Lenis
      // and Asper, placed between upsilon's acute and circumflex entries.
      SetSmall(8160, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Vrachy, cTheoFonts.nSpiritus.None);
      SetSmall(8161, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Macron, cTheoFonts.nSpiritus.None);
      SetSmall(8162, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None, true);
      SetSmall(8163, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);
      SetSmall(8164, cTheoFonts.nVowel.Rho, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Lenis);
      SetSmall(8165, cTheoFonts.nVowel.Rho, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
      SetSmall(8166, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None);
      SetSmall(8167, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None, true);

      // Capital upsilon forms, followed by 8172 = U+1FEC, capital rho, which is passed only with
      // Asper.
      SetCapital(8168, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Vrachy, cTheoFonts.nSpiritus.None);
      SetCapital(8169, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Macron, cTheoFonts.nSpiritus.None);
      SetCapital(8170, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetCapital(8171, cTheoFonts.nVowel.Upsilon, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(8172, cTheoFonts.nVowel.Rho, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);

      // Spacing marks U+1FED to U+1FEF, passed with the arguments written here.
      SetSign(8173, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis, true); // Diaeresis und Varia
      SetSign(8174, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);  // Diaeresis und Akut
      SetSign(8175, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.Lenis);

      // Omega forms from 8178 = 0x1FF2. 8176, 8177 and 8181 have no character assigned and are
      // skipped.
      SetSmall(8178, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None, true);
      SetSmall(8179, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);
      SetSmall(8180, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None, true);
      SetSmall(8182, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None);
      SetSmall(8183, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Circ, cTheoFonts.nSpiritus.None, true);

      // Capital omicron and omega with grave or acute, then 8188 = U+1FFC, capital omega with
      // accent None and the trailing true.
      SetCapital(8184, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetCapital(8185, cTheoFonts.nVowel.Omikron, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(8186, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);
      SetCapital(8187, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.Akut, cTheoFonts.nSpiritus.None);
      SetCapital(8188, cTheoFonts.nVowel.Omega, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.None, true);

      // The last two spacing marks. 8190 = 0x1FFE is the highest code point passed, and 8190 −
      // 7936 = 254 stays within the 256 entries of maGreekSimple_H1F00.
      SetSign(8189, cTheoFonts.nAccent.Grav, cTheoFonts.nSpiritus.None);        // OxiaAndGravis
      SetSign(8190, cTheoFonts.nAccent.None, cTheoFonts.nSpiritus.Asper);
    }    
  }
}
