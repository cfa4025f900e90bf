/*
 * Records, for each of two languages, which of eight kinds of training content a vocabulary entry
 * offers, so that choices can be enabled to match. Calc is called once per entry and only ever
 * sets flags, so results add up across entries until Reset clears them. Disallow1To2 and
 * Disallow2To1 then remove directions, and SelectIndex or ToStringV read the result.
 */
using System.Text;

namespace Vok.Core.Training
{
    public class cTrainCont
    {
        /// <summary>
        /// Column layout: 0 and 2 are normal word and non-word lines, 1 and 3 their form or gap
        /// variants, and 4 to 7 the same four kinds with audio.
        /// </summary>
        public const int miCOUNT = 8;
        /// <summary>
        /// Row 0 holds language 1 and row 1 holds language 2, because callers pass viLang as 1 or
        /// 2.
        /// </summary>
        private bool[,] mbTrainCont = new bool[2, miCOUNT];
        /// <summary>
        /// When set for a language, every normal or form line of that language counts as having
        /// audio, even without its own audio.
        /// </summary>
        private bool[] mbRefersToMedCollAud = new bool[2];

        internal void Reset()
        {
            for (short wi = 0; wi < miCOUNT; wi++)
            {
                mbTrainCont[0, wi] = false;
                mbTrainCont[1, wi] = false;
            }
            mbRefersToMedCollAud[0] = false;
            mbRefersToMedCollAud[1] = false;
        }

        internal void SetRefersToMedCollAud(int viLang, bool vbValue)
        {
            mbRefersToMedCollAud[viLang - 1] = vbValue;
        }

        /// <summary>
        /// Wraps the raw text in a temporary entry so that the entry overload can do the work, then
        /// disposes of that entry.
        /// </summary>
        internal void Calc(int viLang, string vsVText)
        {
            Vok.Core.VEntry.cVEntry wVEntry;
            wVEntry = new Vok.Core.VEntry.cVEntry(viLang, vsVText, false, false, false, false, null, -1, false, "");
            Calc(viLang, wVEntry);
            wVEntry.Dispose();
        }

        internal void Calc(int viLang, Vok.Core.VEntry.cVEntry vVEntry)
        {
            int wiLang0;
            int wi;

            wiLang0 = viLang - 1;
            foreach (Vok.Core.VEntry.cVLin wVLin in vVEntry.mVLins)
            {
                // The offset of 2 moves non-word lines to columns 2 and 3, and to 6 and 7 when
                // they have audio.
                wi = wVLin.IsWrd ? 0 : 2;
                switch (wVLin.meType)
                {
                    case Vok.Core.VEntry.cVLin.nType.Normal:
                        mbTrainCont[wiLang0, wi] = true;
                        if (wVLin.mVMeds.HasAud || mbRefersToMedCollAud[wiLang0])
                        {
                            mbTrainCont[wiLang0, 4 + wi] = true;
                        }
                        break;
                    case Vok.Core.VEntry.cVLin.nType.Form:
                        mbTrainCont[wiLang0, 1 + wi] = true;
                        if (wVLin.mVMeds.HasAud || mbRefersToMedCollAud[wiLang0])
                        {
                            mbTrainCont[wiLang0, 5 + wi] = true;
                        }
                        break;
                    // Lines of any other type are skipped entirely, including their gaps.
                    default:
                        continue;
                }
                // Gaps make a line usable for form training, but only audio on the gap itself sets
                // the audio column.
                if (wVLin.HasGaps)
                {
                    mbTrainCont[wiLang0, 1 + wi] = true;
                    foreach (Vok.Core.VEntry.cVGap wVGap in wVLin.mVGaps)
                    {
                        if (wVGap.mVMeds.HasAud)
                        {
                            mbTrainCont[wiLang0, 5 + wi] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Packs both languages into 0 to 3: bit 1 is language 1 and bit 2 is language 2. For
        /// example, if only language 2 has a non-word form line, SelectIndex(3) returns 2.
        /// </summary>
        public int SelectIndex(int vjITrainCont)
        {
            return (mbTrainCont[0, vjITrainCont] ? 1 : 0) + (mbTrainCont[1, vjITrainCont] ? 2 : 0);
        }

        /// <summary>
        /// Clears only the normal word and non-word columns of language 1, leaving its form and
        /// audio columns as they are.
        /// </summary>
        internal void Disallow1To2()
        {
            mbTrainCont[0, 0] = false;
            mbTrainCont[0, 2] = false;
        }

        internal void Disallow2To1()
        {
            mbTrainCont[1, 0] = false;
            mbTrainCont[1, 2] = false;
        }

        /// <summary>
        /// Gives one character per column in column order, made from each column's SelectIndex
        /// value.
        /// </summary>
        internal string ToStringV()
        {
            StringBuilder wS;

            wS = new StringBuilder(miCOUNT);
            for (short wi = 0; wi < miCOUNT; wi++)
            {
                wS.Append(gV.DataStr(SelectIndex(wi)));
            }
            return wS.ToString();
        }
    }

}
