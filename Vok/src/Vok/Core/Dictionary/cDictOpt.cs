/*
 * Holds the dictionary lookup and entry options, which FromWinOpt copies from a window-options
 * object; until that call every field keeps its default of false, 0 or null. Settings kept per
 * lookup side sit in two-element arrays indexed 0..1, while the chosen languages use slots 1 and 2
 * of a three-element array, and slot 0 there stays unused.
 */
using System.Collections.Generic;

using Vok.Core.Lang;
using Vok.Core.Settings;

namespace Vok.Core.Dictionary {
    internal class cDictOpt {
        internal bool mbPhraseSingle;
        internal bool mbNoTwins;
        internal bool mbEnterAdd;
        internal bool mbEnterMedRef;
        internal bool mbEnterMedFile;
        internal bool mbEnterEnglishTo;
        internal bool mbEnterRomanceArticles;
        internal bool mbEnterGermanArticles;
        internal bool mbGuessGapsLang1;
        internal bool mbGuessGapsLang2;
        internal bool mbEnterPOS;
        internal bool mbSepParForSemicolon;
        internal bool mbSepParForComma;
        internal int miEnterConjPatterns;
        internal int miEnterGrammarHints;
        internal int miEnterForms;

        /// <summary>
        /// Copies each option one to one, with one exception: mbFirstGroupOnly is derived, true
        /// exactly when the window's group value is 0. For example, mhGroup[1] = 0 gives
        /// mbFirstGroupOnly[1] = true, and mhGroup[1] = 3 gives false. The arrays are written in
        /// place, which works because their field initializers have already created them.
        /// </summary>
        internal void FromWinOpt(cLanguage vChoiceLang1, cLanguage vChoiceLang2, cWinOptDictOpt vWinOpt) {
            for (int i = 0; i <= 1; i++) {
                mbMeanSent[i] = vWinOpt.mbMeanSent[i];
                mbFirstGroupOnly[i] = vWinOpt.mhGroup[i] == 0;
                miMaxPerGroup[i] = vWinOpt.mhMaxGroup[i];
            }
            miMaxTotal[0] = vWinOpt.mhMaxSum[0];
            miMaxTotal[1] = vWinOpt.mhMaxSum[1];
            mbPhraseSingle = vWinOpt.mbPhraseSingle;
            mbNoTwins = vWinOpt.mbNoTwins;
            mbEnterAdd = vWinOpt.mbEnterAdd;
            mbEnterMedRef = vWinOpt.mbEnterMedRef;
            mbEnterMedFile = vWinOpt.mbEnterMedFile;
            // Only slots 1 and 2 are filled, so readers of mChoiceLang must not expect slot 0 to
            // hold a language.
            mChoiceLang[1] = vChoiceLang1;  // should correspond to settings for German-bilingual vocabulary
            mChoiceLang[2] = vChoiceLang2;
            mbEnterEnglishTo = vWinOpt.mbEnterEnglishTo;
            mbEnterRomanceArticles = vWinOpt.mbEnterRomanceArticles;
            mbEnterGermanArticles = vWinOpt.mbEnterGermanArticles;
            mbGuessGapsLang1 = vWinOpt.mbGuessGapsLang1;
            mbGuessGapsLang2 = vWinOpt.mbGuessGapsLang2;
            mbEnterPOS = vWinOpt.mbEnterPOS;
            mbSepParForSemicolon = vWinOpt.mbSepParForSemicolon;
            mbSepParForComma = vWinOpt.mbSepParForComma;
            miEnterConjPatterns = vWinOpt.miEnterConjPatterns;
            miEnterGrammarHints = vWinOpt.miEnterGrammarHints;
            miEnterForms = vWinOpt.miEnterForms;
        }

        internal bool[] mbMeanSent = new bool[2];  // 0..1 = lookup in $A pdata / $B ldata
        internal bool[] mbFirstGroupOnly = new bool[2];
        internal int[] miMaxPerGroup = new int[2];
        internal int[] miMaxTotal = new int[2];

        // 1..2: choice Lang# that may be applied to L1/L2 of a dictionary, but usually are the L1/L2 reading directions
        internal cLanguage[] mChoiceLang = new cLanguage[3];
    }
}
