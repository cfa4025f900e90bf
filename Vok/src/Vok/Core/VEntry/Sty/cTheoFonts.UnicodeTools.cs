/*
 * Converts text between Greek and Hebrew forms and inspects it. Legacy-encoded Greek becomes
 * Unicode Greek by scanning the text backwards and joining mark characters to the vowel they
 * belong to. Unicode Greek can be tested for and stripped of accents through lookup tables, and
 * pointed Unicode Hebrew is transliterated to Latin letters in two passes, the first rewriting
 * three-letter roots. The spelling helpers list chosen letters of a Greek or Hebrew word, each
 * after a given separator, and GrammarInfo builds a letter listing for both alphabets. The private
 * enums carry the per-vowel state of the Greek converter.
 */
namespace Vok.Core.VEntry.Sty {
  public partial class cTheoFonts {
    //
    //#oooooooooooooooooooooooooooooooooooooooooooo Greek oooooooooooooooooooooooooooooooooo
    //

    /// <summary>
    ///Returns a <see cref="string"/> with all letters of <paramref name="vsText"/>,
    ///written in the legacy Greek font encoding, converted to Unicode Greek.
    ///Additional all vowels receive right spiritus and accent information.
    ///
    ///One Vowel -> Small or Capital, Vokal, Akzent, Spiritus, Add
    /// </summary>
    internal static string UnicodeOfGriech2(string vsText, bool vbIncludeAccents = false) {
      // Null or empty input yields an empty string, so the backward scan below always starts on a
      // real character.
      if (string.IsNullOrEmpty(vsText)) return "";

      System.Text.StringBuilder oRet = new System.Text.StringBuilder();
      // sDo holds the finished output for a non-vowel character. The five state variables collect
      // size, vowel, accent, spiritus and iota/trema for the vowel being built, and they stay set
      // across mark characters until something is emitted.
      string sDo = "";
      nSize eSize = nSize.Small;
      nVowel eVowel = nVowel.None;
      nAccent eAccent = nAccent.None;
      nSpiritus eSpiritus = nSpiritus.None;
      nAdd eAdd = nAdd.None;

      // The text is scanned from its last character to its first, so a mark written after a small
      // vowel is seen first and is already in the state when the vowel arrives. For example, "a$"
      // first sets lenis with acute from '$', then 'a' emits one small alpha carrying both.
      int nPos = vsText.Length;
      while (nPos > 0) {
        nPos -= 1;
        char cChr = vsText[nPos];
        int nI = cChr;

        // Codes 48 to 57 are the ASCII digits, which pass through unchanged.
        if ((nI >= 48) && (nI <= 57)) {
          sDo = cChr.ToString();
        } else if (" !\"(){[]}\\+,;.-–—−∙‘’“”¶".IndexOf(cChr) >= 0) {
          sDo = cChr.ToString();
        } else {
          // Consonants set sDo to their Unicode letter. Vowels, and rho, which can carry a
          // spiritus, only set size and vowel, while mark characters only set accent, spiritus or
          // the iota/trema flag. A character matched nowhere leaves the state as it is and is
          // dropped from the output.
          switch (cChr) {
            //[A-]
            case 'A': eSize = nSize.Capital; eVowel = nVowel.Alpha; break;
            case 'B': sDo = maGCL_BETA.ToString(); break;
            case 'C': sDo = maGCL_XI.ToString(); break;
            case 'D': sDo = maGCL_DELTA.ToString(); break;
            case 'E': eSize = nSize.Capital; eVowel = nVowel.Epsilon; break;
            case 'F': sDo = maGCL_PHI.ToString(); break;
            case 'G': sDo = maGCL_GAMMA.ToString(); break;
            case 'H': eSize = nSize.Capital; eVowel = nVowel.Eta; break;
            case 'I': eSize = nSize.Capital; eVowel = nVowel.Iota; break;
            case 'J': sDo = maGCL_THETA.ToString(); break;
            case 'K': sDo = maGCL_KAPPA.ToString(); break;
            case 'L': sDo = maGCL_LAMDA.ToString(); break;
            case 'M': sDo = maGCL_MU.ToString(); break;
            case 'N': sDo = maGCL_NU.ToString(); break;
            case 'O': eSize = nSize.Capital; eVowel = nVowel.Omikron; break;
            case 'P': sDo = maGCL_PI.ToString(); break;
            case 'R': eSize = nSize.Capital; eVowel = nVowel.Rho; break;
            case 'S': sDo = maGCL_SIGMA.ToString(); break;
            case 'T': sDo = maGCL_TAU.ToString(); break;
            case 'U': eSize = nSize.Capital; eVowel = nVowel.Upsilon; break;
            case 'V': eSize = nSize.Capital; eVowel = nVowel.Omega; break;
            case 'X': sDo = maGCL_CHI.ToString(); break;
            case 'Y': sDo = maGCL_PSI.ToString(); break;
            case 'Z': sDo = maGCL_ZETA.ToString(); break;
            case '^': sDo = maGCL_DIGAMMA.ToString(); break;

            //[a-]
            case 'a': eSize = nSize.Small; eVowel = nVowel.Alpha; break;
            case 'b': sDo = maGSL_BETA.ToString(); break;
            case 'c': sDo = maGSL_XI.ToString(); break;
            case 'd': sDo = maGSL_DELTA.ToString(); break;
            case 'e': eSize = nSize.Small; eVowel = nVowel.Epsilon; break;
            case 'f': sDo = maGSL_PHI.ToString(); break;
            case 'g': sDo = maGSL_GAMMA.ToString(); break;
            case 'h': eSize = nSize.Small; eVowel = nVowel.Eta; break;
            case 'i': eSize = nSize.Small; eVowel = nVowel.Iota; break;
            case 'j': sDo = maGSL_THETA.ToString(); break;
            case 'k': sDo = maGSL_KAPPA.ToString(); break;
            case 'l': sDo = maGSL_LAMDA.ToString(); break;
            case 'm': sDo = maGSL_MU.ToString(); break;
            case 'n': sDo = maGSL_NU.ToString(); break;
            case 'o': eSize = nSize.Small; eVowel = nVowel.Omikron; break;
            case 'p': sDo = maGSL_PI.ToString(); break;
            case 'r': eSize = nSize.Small; eVowel = nVowel.Rho; break;
            case 's': sDo = maGSL_SIGMA.ToString(); break;
            case 't': sDo = maGSL_TAU.ToString(); break;
            case 'u': eSize = nSize.Small; eVowel = nVowel.Upsilon; break;
            case 'v': eSize = nSize.Small; eVowel = nVowel.Omega; break;
            case 'w': sDo = maGSL_FINAL_SIGMA.ToString(); break;
            case 'x': sDo = maGSL_CHI.ToString(); break;
            case 'y': sDo = maGSL_PSI.ToString(); break;
            case 'z': sDo = maGSL_ZETA.ToString(); break;
            case '|': sDo = maGCL_ARCHAIC_KOPPA.ToString(); break;

            //[*:°]
            case '*': sDo = "/"; break;
            case ':': sDo = maGP_ANO_TELEIA.ToString(); break;
            case '°': sDo = "\""; break; //Asper

            //*** Spiritus, accents and iota signs:
            case '$': eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Akut; break;
            case '%': eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Grav; break;
            case '&': eSpiritus = nSpiritus.Asper; break;
            case '\'': eSpiritus = nSpiritus.Lenis; break;
            case '/': eSpiritus = nSpiritus.Asper; eAccent = nAccent.Akut; break;
            case '<': eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Circ; break;
            case '=': eSpiritus = nSpiritus.Asper; eAccent = nAccent.Grav; break;
            case '>': eSpiritus = nSpiritus.Asper; eAccent = nAccent.Circ; break;
            case '@': eSpiritus = nSpiritus.Asper; eAccent = nAccent.Circ; break;
            case '~': eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Circ; break;
            case '§': eSpiritus = nSpiritus.Lenis; break;
            case '\u00B5': eSpiritus = nSpiritus.Asper; eAccent = nAccent.Grav; break;
            // '#' and '_' both set the iota/trema flag, which is handed to GreekVowel together
            // with the vowel.
            case '#': eAdd = nAdd.IotaOrTrema; break;
            case '?': eAccent = nAccent.Grav; break;
            case 'Q': eAccent = nAccent.Circ; eSpiritus = nSpiritus.Lenis; break;
            case 'W': eAccent = nAccent.Circ; eSpiritus = nSpiritus.Asper; break;
            case '_': eAdd = nAdd.IotaOrTrema; break;
            case 'q': eAccent = nAccent.Circ; break;
            case 'Ä': eSpiritus = nSpiritus.Asper; eAccent = nAccent.Akut; break;
            case 'Ö': eSpiritus = nSpiritus.Asper; break;
            case 'Ü': eSpiritus = nSpiritus.Asper; eAccent = nAccent.Grav; break;
            case 'ß': eAccent = nAccent.Akut; break;
            case 'ä': eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Akut; break;
            case 'ö': eSpiritus = nSpiritus.Lenis; break;
            case 'ü': eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Grav; break;
          }
        }

        //*** if vowel char all right: *****************************************

        if ((eSize == nSize.Capital) && (eVowel != nVowel.None) && (eVowel != nVowel.Rho) && (nPos > 0)) {
          bool bExitVowel = false;
          while (!bExitVowel && (nPos > 0)) {
            nPos -= 1;
            int cI = vsText[nPos];
            switch (cI) {
              case 36: eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Akut; break;
              case 37: eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Grav; break;
              case 38: eSpiritus = nSpiritus.Asper; break;
              case 39: eSpiritus = nSpiritus.Lenis; break;
              case 47: eSpiritus = nSpiritus.Asper; eAccent = nAccent.Akut; break;
              case 60: eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Circ; break;
              case 61: eSpiritus = nSpiritus.Asper; eAccent = nAccent.Grav; break;
              case 62: eSpiritus = nSpiritus.Asper; eAccent = nAccent.Circ; break;
              case 64: eSpiritus = nSpiritus.Asper; eAccent = nAccent.Circ; break;
              case 126: eSpiritus = nSpiritus.Lenis; eAccent = nAccent.Circ; break;
              case 167: eSpiritus = nSpiritus.Lenis; break;
              case 181: eSpiritus = nSpiritus.Asper; eAccent = nAccent.Grav; break;
              default: nPos += 1; bExitVowel = true; break;
            }
          } //While
        }

        // Output happens only when a vowel is pending or sDo holds something. After a lone mark or
        // an unmatched character, the collected state carries on to the next character to the
        // left.
        bool bDoSomething = false;
        if (eVowel != nVowel.None) {
          //*** Convert vowel with accent to Unicode Chr(...): ***************

          oRet.Append(GreekVowel(eSize, eVowel, eAccent, eSpiritus, eAdd));
          bDoSomething = true;
        }else if (gV.StrHasContent(sDo)) {
          //*** Convert letter to Unicode: ***********************************

          if ((eAccent != nAccent.None) || (eSpiritus != nSpiritus.None) || (eAdd != nAdd.None)) {
            oRet.Append(GreekVowel(nSize.Small, nVowel.None, eAccent, eSpiritus, eAdd));
          }
          oRet.Append(sDo);
          bDoSomething = true;
        }
        if (bDoSomething) {
          // After any output all state returns to its defaults, so marks never carry over to the
          // next letter.
          sDo = ""; eSize = nSize.Small; eVowel = nVowel.None;  eAccent = nAccent.None; eSpiritus = nSpiritus.None; eAdd = nAdd.None;
        }
      }//while char loop

      // The pieces were appended from right to left, so the collected text goes through
      // gV.StrRevers before it is returned.
      return gV.StrRevers(oRet.ToString());
    }//UnicodeOfGriech2

    /// <summary>
    /// Reports whether any character lies in the Unicode Greek and Coptic block (0x0370–0x03FF) or
    /// the Greek Extended block (0x1F00–0x1FFF). The loop stops at the first hit, and an empty
    /// string gives false.
    /// </summary>
    internal static bool ContainsUnicodeGreek(string vsText) {
      bool bRet = false;

      foreach (var item in vsText) {
        if ((item >= 0x0370) && (item <= 0x03FF)) { bRet = true; break; }
        if ((item >= 0x1F00) && (item <= 0x1FFF)) { bRet = true; break; }
      }
      return bRet;
    }//ContainsUnicodeGreek

    /// <summary>
    /// Each character from those two blocks is looked up in maGreekSimple_H0370 or
    /// maGreekSimple_H1F00 by its offset from the block start, so the tables need 0x90 and 0x100
    /// entries. A '\0' entry, like any character outside the blocks, keeps the original character.
    /// </summary>
    internal static string NoGreekAccents(string vsText) {
      System.Text.StringBuilder oRet = new System.Text.StringBuilder();
      foreach (var cItem in vsText) {
        char cOut = '\0';
        int nI = cItem;
        if ((nI >= 0x0370) && (nI <= 0x03FF)) {
          cOut = maGreekSimple_H0370[nI - 0x0370];
        } else if ((nI >= 0x1F00) && (nI <= 0x1FFF)) {
          cOut = maGreekSimple_H1F00[nI - 0x1F00];
        }
        if (cOut == '\0') oRet.Append(cItem); else oRet.Append(cOut);
      }
      return oRet.ToString();
    }//NoGreekAccents

    //
    //#oooooooooooooooooooooooooooooooooooooooooooo Hebrew oooooooooooooooooooooooooooooooooo
    //

    /// <summary>
    ///Converter by fromUnicode_To_TranslitLatin for Hebrew Transliteratin for tests Genesis 22:2
    /// </summary>
    internal static string LatinOfUnicodeHebrew_DEV(string vsText) {
      // When gV.Confirm(true) returns true, the method returns an empty string before looking at
      // the input.
      if (gV.Confirm(true)) return "";

      if (string.IsNullOrEmpty(vsText)) return "";

      System.Text.StringBuilder oRet = new System.Text.StringBuilder();
      // In the first pass the trimmed text is split on single spaces, and every word goes through
      // LatinOfUnicodeHebrew_TreatRoot_DEV, which rewrites bare three-letter words with vowel
      // points. The rejoined text is then transliterated in the second pass.
      foreach (string sD in vsText.Trim().Split(' ')) {
        if (oRet.Length > 0) oRet.Append(" ");
        oRet.Append(LatinOfUnicodeHebrew_TreatRoot_DEV(sD)); //3 letters: swap accent
      }
      vsText = oRet.ToString();
      oRet = new System.Text.StringBuilder();

      // In the second pass nVek walks the text, trying two-character combinations first and
      // falling back to a single character. Each branch advances nVek by the number of characters
      // it used.
      int nVek = 0;
      while (nVek < vsText.Length) {
        string sD = "";
        // A letter counts as word-initial at the start, after a space, after sheva or after maqaf.
        // This decides whether bet, gimel, dalet, kaf, pe or tav with dagesh becomes one capital
        // letter or a doubled small one, e.g. bet with dagesh gives "B" at word start and "bb"
        // inside a word.
        bool bFirstChar = ((nVek == 0) || (vsText[nVek - 1] == ' ') || (vsText[nVek - 1] == maHP_SHEVA) || (vsText[nVek - 1] == maHP_MAQAF));

        // At the last position s2 holds only one character, so none of the two-character
        // comparisons can match there.
        string s2 = (nVek + 1 < vsText.Length) ? vsText.Substring(nVek, 2) : vsText.Substring(nVek);
        if (s2 == maHL_VAV.ToString() + maHP_HOLAM_HASER_FOR_VAV) {
          sD = "ō";
        } else if (s2 == maHL_VAV.ToString() + maHP_HOLAM) {
          sD = "ō";

        } else if (s2 == maHL_SHIN.ToString() + maHP_SIN_DOT) {
          sD = "ß";
        } else if (s2 == maHL_SHIN.ToString() + maHP_SHIN_DOT) {
          sD = "ʃ";

        } else if (s2 == maHL_BET.ToString() + maHP_DAGESH_OR_MAPIQ) {
          sD = (bFirstChar ? "B" : "bb");
        } else if (s2 == maHL_GIMEL.ToString() + maHP_DAGESH_OR_MAPIQ) {
          sD = (bFirstChar ? "G" : "gg");
        } else if (s2 == maHL_DALET.ToString() + maHP_DAGESH_OR_MAPIQ) {
          sD = (bFirstChar ? "D" : "dd");
        } else if (s2 == maHL_KAF.ToString() + maHP_DAGESH_OR_MAPIQ) {
          sD = (bFirstChar ? "K" : "kk");
        } else if (s2 == maHL_PE.ToString() + maHP_DAGESH_OR_MAPIQ) {
          sD = (bFirstChar ? "P" : "pp");
        } else if (s2 == maHL_TAV.ToString() + maHP_DAGESH_OR_MAPIQ) {
          sD = (bFirstChar ? "T" : "tt");

        } else if (s2 == maHP_HIRIQ.ToString() + maHL_YOD) {
          sD = "ī";
        } else if (s2 == maHP_TSERE.ToString() + maHL_YOD) {
          sD = "ey";
        } else if (s2 == maHL_HET.ToString() + maHP_PATAH) {
          // Het with patah yields "ach" only when the pair ends the text or is followed by a
          // space. Otherwise sD stays empty and both characters are handled one at a time below.
          if ((nVek + 1 == vsText.Length - 1) || ((nVek + 2 < vsText.Length) && (vsText[nVek + 2] == ' '))) sD = "ach";  //Letztes Wort oder vorletztes wort

        } else if (s2 == maHL_VAV.ToString() + maHP_DAGESH_OR_MAPIQ) {
          // Vav with dagesh becomes "ū" after a letter, a dagesh or a sin/shin dot, and "ww" at
          // the start or after anything else.
          if ((nVek >= 1) && (LatinOfUnicodeHebrew_CharIsLetter_DEV(vsText[nVek - 1])
                              || (vsText[nVek - 1] == maHP_DAGESH_OR_MAPIQ)
                              || (vsText[nVek - 1] == maHP_SIN_DOT)
                              || (vsText[nVek - 1] == maHP_SHIN_DOT))) sD = "ū"; else sD = "ww";
        }

        if (gV.StrHasContent(sD)) { // Cases with two chars each
          // A dagesh right after a matched pair doubles its result and is used up as well, so
          // three characters are consumed; e.g. vav, holam, dagesh gives "ōō". Hiriq plus yod
          // becomes "ijj" instead.
          if (((nVek + 2) < vsText.Length) && (vsText[nVek + 2] == maHP_DAGESH_OR_MAPIQ)) {  //Double char option
            if (vsText.Substring(nVek, 2) == maHP_HIRIQ.ToString() + maHL_YOD) {
              sD = "ijj";
            } else {
              sD = sD + sD;
            }
            nVek += 1;
          }
          oRet.Append(sD);
          nVek += 2;
        } else {

          //28.6.2009  --- Cases with one char each: -------------------------------

          if (vsText[nVek] == maHP_SHEVA) {
            sD = ".";
          } else if (vsText[nVek] == maHP_HATAF_SEGOL) {
            sD = "ä.";
          } else if (vsText[nVek] == maHP_HATAF_PATAH) {
            sD = "a.";
          } else if (vsText[nVek] == maHP_HATAF_QAMATS) {
            sD = "ā.";
          } else if (vsText[nVek] == maHP_HIRIQ) {
            sD = "i";
          } else if (vsText[nVek] == maHP_TSERE) {
            sD = "e";
          } else if (vsText[nVek] == maHP_SEGOL) {
            sD = "ä";
          } else if (vsText[nVek] == maHP_PATAH) {
            sD = "a";
          } else if (vsText[nVek] == maHP_QAMATS) {
            // Qamats reads as "o" only when the next character is a letter other than alef, he or
            // ayin, that letter is not last, and the character after it is sheva or hataf qamats.
            // The earlier checks keep nVek + 2 inside the text, so qamats, lamed, sheva gives "o",
            // while qamats, alef, sheva gives "ā".
            bool bKamatsKatan = false;
            if (nVek == vsText.Length - 1) {
              bKamatsKatan = false;
            } else if (!LatinOfUnicodeHebrew_CharIsLetter_DEV(vsText[nVek + 1])) {
              bKamatsKatan = false;
            } else if ((vsText[nVek + 1] == maHL_ALEF) || (vsText[nVek + 1] == maHL_HE) || (vsText[nVek + 1] == maHL_AYIN)) {
              bKamatsKatan = false; //'i can get qamats katan by the next char => qamats
            } else if (nVek + 1 == vsText.Length - 1) {
              bKamatsKatan = false;
            } else if ((vsText[nVek + 2] == maHP_SHEVA) || (vsText[nVek + 2] == maHP_HATAF_QAMATS)) {
              bKamatsKatan = true;
            } else { bKamatsKatan = false; }
            if (bKamatsKatan) {
              sD = "o";
            } else {
              sD = "ā";
            }
          } else if (vsText[nVek] == maHP_HOLAM) {
            sD = "o";
          } else if (vsText[nVek] == maHP_HOLAM_HASER_FOR_VAV) {
            sD = "o";
          } else if (vsText[nVek] == maHP_QUBUTS) {
            sD = "u";
          } else if (vsText[nVek] == maHP_DAGESH_OR_MAPIQ) {
            // A dagesh not used up by a preceding match is shown as "!".
            sD = "!";
          } else if (vsText[nVek] == maHP_METEG) { //CV
            sD = "|";
          } else if (vsText[nVek] == maHP_MAQAF) { //CV
            sD = "-";
          } else if (vsText[nVek] == maHP_RAFE) { //CV
            sD = "";

          } else if (vsText[nVek] == maHP_PASEQ) { //CV
            sD = "|";
          } else if (vsText[nVek] == maHP_SHIN_DOT) { //CV
            sD = "";
          } else if (vsText[nVek] == maHP_SIN_DOT) { //CV
            sD = "";

          } else if (vsText[nVek] == maHP_SOF_PASUQ) { //CV
            sD = ":";
          } else if (vsText[nVek] == maHP_MARK_UPPER_DOT) { //CV
            sD = "!";

          } else if (vsText[nVek] == maHL_ALEF) {
            sD = "'";
          } else if (vsText[nVek] == maHL_BET) {
            sD = "v";
          } else if (vsText[nVek] == maHL_GIMEL) {
            sD = "g";
          } else if (vsText[nVek] == maHL_DALET) {
            sD = "d";
          } else if (vsText[nVek] == maHL_HE) {
            sD = "h";
          } else if (vsText[nVek] == maHL_VAV) {
            sD = "w";
          } else if (vsText[nVek] == maHL_ZAYIN) {
            sD = "s";
          } else if (vsText[nVek] == maHL_HET) {
            sD = "x";
          } else if (vsText[nVek] == maHL_TET) {
            sD = "t";
          } else if (vsText[nVek] == maHL_YOD) {
            sD = "j";
          } else if (vsText[nVek] == maHL_FINAL_KAF) {
            sD = "x";
          } else if (vsText[nVek] == maHL_KAF) {
            sD = "x";
          } else if (vsText[nVek] == maHL_LAMED) {
            sD = "l";
          } else if (vsText[nVek] == maHL_FINAL_MEM) {
            sD = "m";
          } else if (vsText[nVek] == maHL_MEM) {
            sD = "m";
          } else if (vsText[nVek] == maHL_FINAL_NUN) {
            sD = "n";
          } else if (vsText[nVek] == maHL_NUN) {
            sD = "n";
          } else if (vsText[nVek] == maHL_SAMEKH) {
            sD = "ß";
          } else if (vsText[nVek] == maHL_AYIN) {
            sD = "'";

          } else if (vsText[nVek] == maHL_FINAL_PE) {
            sD = "f";
          } else if (vsText[nVek] == maHL_PE) {
            sD = "f"; //AKA "p"
          } else if (vsText[nVek] == maHL_FINAL_TSADI) {
            sD = "z";
          } else if (vsText[nVek] == maHL_TSADI) {
            sD = "z"; //AKA "ts"

          } else if (vsText[nVek] == maHL_QOF) {
            sD = "k"; //AKA "q"
          } else if (vsText[nVek] == maHL_RESH) {
            sD = "r";
          } else if (vsText[nVek] == maHL_SHIN) {
            sD = "s";
          } else if (vsText[nVek] == maHL_TAV) {
            sD = "t";
          } else { sD = vsText[nVek].ToString(); }

          // A dagesh after any single-character result doubles it and is used up, e.g. lamed with
          // dagesh gives "ll".
          if ((nVek + 1 < vsText.Length) && (vsText[nVek + 1] == maHP_DAGESH_OR_MAPIQ)) {  //Double char option
            sD += sD;
            nVek += 1;
          }
          oRet.Append(sD);
          nVek += 1;
        }
      }

      //28.6.2009  --- Handle special cases: -------------------------------

      return gV.SReplaceWholeWord(oRet.ToString(), "j.hwāh", "'a.donāj", " -", System.StringComparison.Ordinal);
    }//LatinOfUnicodeHebrew_DEV

    private static string LatinOfUnicodeHebrew_TreatRoot_DEV(string vsText) {
      // The same early return on gV.Confirm(true) as in LatinOfUnicodeHebrew_DEV.
      if (gV.Confirm(true)) return "";

      // arRot[1] to arRot[3] hold the root letters, each with any sin or shin dot that follows it
      // appended; nCountRot counts the letters seen.
      string[] arRot = new string[4];
      int nCountRot = 0;
      foreach (var cItem in vsText) {

        if (LatinOfUnicodeHebrew_CharIsLetter_DEV(cItem)) {
          nCountRot += 1;
          // A fourth letter stops the loop with nCountRot at 4, and any character other than a
          // letter or sin/shin dot resets it to 0. So only words of exactly three letters plus
          // dots are rewritten; every other word comes back unchanged.
          if (nCountRot > 3) break; // exit for
          arRot[nCountRot] = cItem.ToString();
        } else if ((cItem == maHP_SIN_DOT) || (cItem == maHP_SHIN_DOT)) {
          arRot[nCountRot] += cItem.ToString();
        } else {
          nCountRot = 0;
          break; //Exit For ' unaccented word, word without decooperation
        }
      } //while indirect char loop (each letter)

      if (nCountRot != 3) return vsText; //Exit Function

      System.Text.StringBuilder oRet = new System.Text.StringBuilder();
      // The first root letter is kept, followed by a dagesh when it is bet, gimel, dalet, kaf, pe
      // or tav.
      oRet.Append(arRot[1]); //first char
      if ((arRot[1] == maHL_BET.ToString()) || (arRot[1] == maHL_GIMEL.ToString()) || (arRot[1] == maHL_DALET.ToString()) || (arRot[1] == maHL_KAF.ToString()) || (arRot[1] == maHL_PE.ToString()) || (arRot[1] == maHL_TAV.ToString())) { //neue Schreibung ohne Unterschied zwischen Dagesh und Mapiq
        oRet.Append(maHP_DAGESH_OR_MAPIQ);
      }

      // A yod or vav in second place gets a maqaf before it and another before the third letter.
      // Otherwise, a he at index 2 of the original word puts qamats before both later letters, and
      // any other word gets qamats, second letter, patah, third letter, e.g. a root with lamed
      // second becomes first letter, qamats, lamed, patah, third letter.
      if ((arRot[2] == maHL_YOD.ToString()) || (arRot[2] == maHL_VAV.ToString())) {
        oRet.Append(maHP_MAQAF.ToString() + arRot[2] + maHP_MAQAF.ToString() + arRot[3]); //one syllable with X'O and no QAMATS
      } else if (vsText[2] == maHL_HE) {
        oRet.Append(maHP_QAMATS.ToString() + arRot[2] + maHP_QAMATS.ToString() + arRot[3]); //one syllable with QAMATS, but XE
      } else {
        oRet.Append(maHP_QAMATS.ToString() + arRot[2] + maHP_PATAH.ToString() + arRot[3]); //one syllable with QAMATS
      }

      return oRet.ToString();
    }//LatinOfUnicodeHebrew_TreatRoot_DEV

    /// <summary>
    ///Returns True, if vaHebrew is a letter, not a nikud, metheg etc
    /// </summary>
    private static bool LatinOfUnicodeHebrew_CharIsLetter_DEV(char vaHebrew) {
      // True exactly for the 27 letter constants tested here, including the five final forms;
      // vowel points, dots and every other character give false.
      if ((vaHebrew != maHL_ALEF) && (vaHebrew != maHL_BET) && (vaHebrew != maHL_GIMEL) && (vaHebrew != maHL_DALET) && (vaHebrew != maHL_HE) && (vaHebrew != maHL_VAV) && (vaHebrew != maHL_ZAYIN) &&
          (vaHebrew != maHL_HET) && (vaHebrew != maHL_TET) && (vaHebrew != maHL_YOD) && (vaHebrew != maHL_FINAL_KAF) && (vaHebrew != maHL_KAF) && (vaHebrew != maHL_LAMED) && (vaHebrew != maHL_FINAL_MEM) &&
          (vaHebrew != maHL_MEM) && (vaHebrew != maHL_FINAL_NUN) && (vaHebrew != maHL_NUN) && (vaHebrew != maHL_SAMEKH) && (vaHebrew != maHL_AYIN) && (vaHebrew != maHL_FINAL_PE) && (vaHebrew != maHL_PE) &&
          (vaHebrew != maHL_FINAL_TSADI) && (vaHebrew != maHL_TSADI) && (vaHebrew != maHL_QOF) && (vaHebrew != maHL_RESH) && (vaHebrew != maHL_SHIN) && (vaHebrew != maHL_TAV)) return false; else return true;
    }//LatinOfUnicodeHebrew_CharIsLetter_DEV







    /// <summary>
    /// Accents are stripped first through NoGreekAccents, then veSpellMode decides for each
    /// remaining character whether it is kept. Each kept letter is written with vsSeparator in
    /// front, so a non-empty result starts with the separator. For example, if only the first and
    /// third of four letters pass, the result is separator, first, separator, third.
    /// </summary>
    internal static string SpellUnicodeGreek(string vsText, Med.cGrammarInfos.nSpellMode veSpellMode, string vsSeparator = " ") {
      if (string.IsNullOrEmpty(vsText)) return "";
      System.Text.StringBuilder oRet = new System.Text.StringBuilder();
      vsText = NoGreekAccents(vsText);
      for (int i = 0; i < vsText.Length; i++) {
        char cItem = vsText[i];
        bool bIsLetter = false;
        switch (veSpellMode) {
          // OnlyConfusable keeps the pairs epsilon/eta, theta/tau (plus the theta symbol) and
          // omicron/omega in both cases. The break inside each if leaves the switch as soon as one
          // matches.
          case Vok.Core.Med.cGrammarInfos.nSpellMode.OnlyConfusable:
            if ((cItem == maGCL_EPSILON) || (cItem == maGCL_ETA) ||
                (cItem == maGSL_EPSILON) || (cItem == maGSL_ETA)) { bIsLetter = true; break; }
            if ((cItem == maGCL_THETA) || (cItem == maGCL_TAU) || (cItem == maGSL_THETA) || (cItem == maGSL_TAU) ||
                (cItem == maGREEK_THETA_SYMBOL)) { bIsLetter = true; break; }
            if ((cItem == maGCL_OMICRON) || (cItem == maGCL_OMEGA) ||
                (cItem == maGSL_OMICRON) || (cItem == maGSL_OMEGA)) { bIsLetter = true; break; }
            break;
          case Vok.Core.Med.cGrammarInfos.nSpellMode.AllLetters:
            // AllLetters keeps any character between the alpha and omega constants of either case,
            // plus the theta symbol.
            if ((cItem >= maGCL_ALPHA) && (cItem <= maGCL_OMEGA)) { bIsLetter = true; break; }
            if ((cItem >= maGSL_ALPHA) && (cItem <= maGSL_OMEGA)) { bIsLetter = true; break; }
            if ((cItem == maGREEK_THETA_SYMBOL)) { bIsLetter = true; break; }
            break;
          case Vok.Core.Med.cGrammarInfos.nSpellMode.AllLettersAndAccents:
            // AllLettersAndAccents and any other mode are reported through gM.UnexpectedCase and
            // leave bIsLetter false.
            gM.UnexpectedCase("");
            break;
          default: gM.UnexpectedCase(""); break;
        }
        if (bIsLetter) {
          oRet.Append(vsSeparator);
          oRet.Append(cItem);
        }
      }
      return oRet.ToString();
    }//SpellUnicodeGreek


    /// <summary>
    /// Works like SpellUnicodeGreek but on the unaltered text. Bet, kaf, pe and their final forms
    /// first look at the next character for a dagesh, which is written after the letter when it is
    /// kept.
    /// </summary>
    internal static string SpellUnicodeHebrew(string vsText, Med.cGrammarInfos.nSpellMode veSpellMode, string vsSeparator = " ") {
      if (string.IsNullOrEmpty(vsText)) return "";
      System.Text.StringBuilder oRet = new System.Text.StringBuilder();
      for (int i = 0; i < vsText.Length; i++) {
        bool bIsLetter = false;
        bool bHasDagesh = false;
        char cItem = vsText[i];

        if ((cItem == maHL_BET) || (cItem == maHL_KAF) || (cItem == maHL_PE) || (cItem == maHL_FINAL_KAF) || (cItem == maHL_FINAL_PE)) {
          if ((i + 1 < vsText.Length) && (vsText[i + 1] == maHP_DAGESH_OR_MAPIQ)) bHasDagesh = true;
        }

        switch (veSpellMode) {

          case Vok.Core.Med.cGrammarInfos.nSpellMode.OnlyConfusable:
            if ((cItem == maHL_ALEF) || (cItem == maHL_AYIN)) { bIsLetter = true; break; }
            // Bet counts as confusable only without dagesh, so a bet with dagesh is skipped in
            // this mode.
            if (cItem == maHL_BET) { bIsLetter = !bHasDagesh; break; }
            if (cItem == maHL_VAV) { bIsLetter = true; break; }
            // Together with alef/ayin, vav, zayin/samekh/shin, tet/tav and qof, the het/kaf group
            // forms the set this mode keeps.
            if ((cItem == maHL_HET) || (cItem == maHL_KAF) || (cItem == maHL_FINAL_KAF)) { bIsLetter = true; break; }
            if ((cItem == maHL_ZAYIN) || (cItem == maHL_SAMEKH) || (cItem == maHL_SHIN)) { bIsLetter = true; break; }
            if ((cItem == maHL_TET) || (cItem == maHL_TAV)) { bIsLetter = true; break; }
            if ((cItem == maHL_QOF) || (cItem == maHL_KAF) || (cItem == maHL_FINAL_KAF)) { bIsLetter = true; break; }

            break;
          case Vok.Core.Med.cGrammarInfos.nSpellMode.AllLetters:
            // AllLetters keeps every character whose code lies between the alef and tav constants.
            if ((cItem >= maHL_ALEF) && (cItem <= maHL_TAV)) { bIsLetter = true; break; }
            break;
          case Vok.Core.Med.cGrammarInfos.nSpellMode.AllLettersAndAccents:
            gM.UnexpectedCase("");
            break;
          default: gM.UnexpectedCase(""); break;
        }
        if (bIsLetter) {
          oRet.Append(vsSeparator);
          oRet.Append(cItem);
          if (bHasDagesh) oRet.Append(maHP_DAGESH_OR_MAPIQ);
        }
      }
      return oRet.ToString();
    }//SpellUnicodeHebrew









    /// <summary>
    /// Builds a newline-separated listing. Each code from capital alpha to capital omega gives the
    /// character 32 above it, then "#" and the capital, which pairs each Unicode small Greek letter
    /// with its capital; theta also gets "#ϑ", and code 930 gets only the shifted character. Hebrew
    /// letters from alef to tav follow one per line, with bet, kaf and pe listed with and without
    /// dagesh, and shin as a sin-dot line plus a shin/shin-dot line.
    /// </summary>
    internal static string GrammarInfo() {
      System.Text.StringBuilder oRet = new System.Text.StringBuilder();
      for (int i = maGCL_ALPHA; i <= maGCL_OMEGA; i++) {
        char cItem = (char)i;
        if (cItem == maGCL_THETA) {
          oRet.AppendLine(" " + ((char)(i + 32)) + "#" + ((char)i) + "#ϑ");
        } else if (cItem == 930) {
          oRet.AppendLine(" " + ((char)(i + 32)));
        } else {
          oRet.AppendLine(" " + ((char)(i + 32)) + "#" + ((char)i));
        }
      }
      for (int i = maHL_ALEF; i <= maHL_TAV; i++) {
        char cItem = (char)i;
        if ((cItem == maHL_BET) || (cItem == maHL_KAF) || (cItem == maHL_PE)) {
          oRet.AppendLine(" " + cItem + maHP_DAGESH_OR_MAPIQ);
          oRet.AppendLine(" " + cItem);
        } else if (cItem == maHL_SHIN) {
          oRet.AppendLine(" " + cItem + maHP_SIN_DOT);
          oRet.AppendLine(" " + cItem + "#" + cItem + maHP_SHIN_DOT);
        } else {
          oRet.AppendLine(" " + cItem);
        }
      }
      return oRet.ToString();
    }//GrammarInfo


    #region cConvertFont

    public enum nConvertFont : int {
      BwGrklFromGreek,
      BwGrklFromSGreek,
      BwHebbFromSHebrew,
      UnicodeFromBwGrkl,
      UnicodeFromBwHebb,
      UnicodeFromGreek,
      UnicodeFromSGreek,
      UnicodeFromSHebrew,
      UnicodeFromShalomOldStyle
    }

    #endregion

    #region cSize

    /// <summary>
    /// Small is 0, so it is the enum default; UnicodeOfGriech2 also resets to Small after each
    /// letter it emits.
    /// </summary>
    private enum nSize : int {
      Small = 0,
      Capital
    }

    #endregion

    #region cAdd
    /// <summary>
    /// IotaOrTrema is set by '#' or '_' in UnicodeOfGriech2 and passed to GreekVowel with the
    /// vowel.
    /// </summary>
    private enum nAdd : int {
      None = 0,
      IotaOrTrema,
    }

    #endregion


  }//cTheoFonts
}//ns
