/*
 * Walks a text word by word and counts all words, distinct words, words found in dictionaries and
 * words entered to VF. A caller calls MoveToNextWord, which classifies the next word against the
 * words seen so far, and then reports the lookup outcome through AddWord. AddWord files the word
 * into the found or the not-found sorted set, and these two sets decide later Known, Unknown or
 * New results. Result turns the counters and the elapsed time into a localized summary, and Reset
 * restarts the scan and clears all counts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.Lang;

namespace Vok.Core.Dictionary
{
    public class cTextSourceBrowser
    {
        /// <summary>
        /// MoveToNextWord turns this character into a space in CurWord, and CharIsSep keeps it
        /// inside a word when a letter or digit precedes it.
        /// </summary>
        public const char maPROTECTED_SPACE = '_';
        private string msText;
        private cLangInfo mLangInfoOfFolder;
        private DateTime mtStart;
        private DateTime mtEnd;
        private int miTotalWordCount;
        private int miUniqueWordCount;
        private int miEnteredToVFCount;
        /// <summary>
        /// mkStart is where the next scan begins; mkWordStart and mkWordEnd bound the current word
        /// with the end exclusive, are -1 before the first move and equal the text length after
        /// finishing.
        /// </summary>
        private int mkStart;
        private int mkWordStart;
        private int mkWordEnd;
        private string msCurWord;
        /// <summary>
        /// Holds the words reported through AddWord, split by lookup outcome; together they are
        /// what MoveToNextWord compares each word against.
        /// </summary>
        private cSortedStringArray mssaFoundInDicts;
        private cSortedStringArray mssaNotFoundInDicts;

        public int TotalWordCount { get { return miTotalWordCount; } }
        public int UniqueWordCount { get { return miUniqueWordCount; } }
        public int EnteredWordCount { get { return miEnteredToVFCount; } }
        public int WordsFoundInDictsCount { get { return mssaFoundInDicts.ItemCount; } }
        public int WordsNotFoundInDictsCount { get { return mssaNotFoundInDicts.ItemCount; } }
        public int CurWordStart { get { return mkWordStart; } }
        /// <summary>
        /// After finishing, both bounds equal the text length, so the length is 0.
        /// </summary>
        public int CurWordLength { get { return mkWordEnd - mkWordStart; } }
        public string CurWord { get { return msCurWord; } }

        public cTextSourceBrowser(string vsText, cLangInfo vLangInfoOfFolder = null)
        {
            msText = vsText;
            mLangInfoOfFolder = vLangInfoOfFolder;
            Reset();
        }

        public void Reset()
        {
            // Result measures mtEnd minus mtStart, so the reading time counts from construction or
            // from the last Reset.
            mtStart = DateTime.Now;
            mtEnd = DateTime.MinValue;
            miTotalWordCount = 0;
            miUniqueWordCount = 0;
            miEnteredToVFCount = 0;
            mkStart = 0;
            mkWordStart = -1;
            mkWordEnd = -1;
            msCurWord = "";
            mssaFoundInDicts = new cSortedStringArray(true);
            mssaNotFoundInDicts = new cSortedStringArray(true);
        }

        public nResult MoveToNextWord()
        {
            // Once the scan has passed the end, every further call runs Finish again, which moves
            // mtEnd to now, and returns Finished.
            if (mkStart >= msText.Length)
            {
                Finish();
                return nResult.Finished;
            }
            // Starts one before mkStart because the loop increments first; separators are skipped
            // until a word character or the end of the text is reached.
            mkWordStart = mkStart - 1;
            do  // Skip seperation chars at beginning
            {
                mkWordStart++;
                if (mkWordStart >= msText.Length)
                {
                    Finish();
                    return nResult.Finished;
                }
            } while (CharIsSep(msText, mkWordStart));
            mkWordEnd = mkWordStart;
            do   // Find end of word
            {
                mkWordEnd++;
                // The end is exclusive: for "ab cd" scanned from 0, the word spans 0 to 2, CurWord
                // is "ab", and the next scan starts at 2.
                if (mkWordEnd >= msText.Length) break;
            } while (!CharIsSep(msText, mkWordEnd));
            mkStart = mkWordEnd;
            msCurWord = msText.Substring(mkWordStart, mkWordEnd - mkWordStart);
            // The replacement keeps the length, so CurWordStart and CurWordLength still mark the
            // span in the original text.
            msCurWord = gV.SReplace(msCurWord, maPROTECTED_SPACE, ' ', false); // Werden z.B. aus O'Reilly-Eintraegen gewonnen.
            miTotalWordCount++;
            // Only words already passed to AddWord count here; a NewWord that is never reported
            // through AddWord is returned as NewWord again and counted as unique again.
            if (mssaNotFoundInDicts.Contains(msCurWord)) return nResult.UnknownWord;
            if (mssaFoundInDicts.Contains(msCurWord)) return nResult.KnownWord;
            miUniqueWordCount++;
            return nResult.NewWord;
        }

        private void Finish()
        {
            mtEnd = DateTime.Now;
            mkWordStart = msText.Length;
            mkWordEnd = msText.Length;
            msCurWord = "";
            return;
        }

        /// <summary>
        /// Letters and digits never separate. An apostrophe between them, or an underscore or
        /// hyphen after one, stays inside the word, so "O'Reilly" and "well-known" are single
        /// words. Codes below '0' and the listed symbols separate. Codes 128 to 191 separate only
        /// when there is no language info or its mhCharSet is 0, and every other code does not
        /// separate.
        /// </summary>
        private bool CharIsSep(string vsText, int vkPos)
        {
            char CurCode = vsText[vkPos];
            if (char.IsLetterOrDigit(CurCode)) return false;
            char PrevCode = (vkPos > 0 ? vsText[vkPos - 1] : '\0');
            char NextCode = (vkPos + 1 < vsText.Length ? vsText[vkPos + 1] : '\0');
            if (CurCode == '\'' && char.IsLetterOrDigit(PrevCode) && char.IsLetterOrDigit(NextCode)) return false;
            if (CurCode == '_' && char.IsLetterOrDigit(PrevCode)) return false;
            if (CurCode == '-' && vkPos > 0 && char.IsLetterOrDigit(vsText[vkPos - 1])) return false;
            if (CurCode < '0') return true;
            if (gV.StrContains(":;<=>?@[\\]^_`{|}~·", CurCode)) return true;
            if (!gV.IntervalContains(CurCode, 128, 128 + 64 - 1, true)) return false;
            return mLangInfoOfFolder == null || mLangInfoOfFolder.mhCharSet == 0;  // True = ANSI Charset
        }

        /// <summary>
        /// A found word goes to the found set and raises the entered count only when it was also
        /// entered; a word that was not found goes to the not-found set, and its entered flag is
        /// ignored.
        /// </summary>
        public void AddWord(bool vbWordWasFoundInDict, bool vbWordWasEnteredToVF)
        {
            if (vbWordWasFoundInDict)
            {
                mssaFoundInDicts.Add(msCurWord, false);
                if (vbWordWasEnteredToVF)
                {
                    miEnteredToVFCount++;
                    return;
                }
            }
            else
            {
                mssaNotFoundInDicts.Add(msCurWord, false);
                return;
            }
        }

        public string Result(cUI vUI)
        {
            // Without a finished scan, the end time is fixed at this call, and later calls to
            // Result reuse it.
            if (mtEnd == DateTime.MinValue) mtEnd = DateTime.Now;
            var Result = new System.Text.StringBuilder();
            Result.AppendLine(gV.Tx(vUI.Res(10429, "Lesezeit insgesamt: ~1"), gV.CultDuration(mtEnd.Subtract(mtStart).TotalSeconds, vUI)));
            Result.AppendLine(gV.Tx(vUI.Res(965, "Anzahl der Wörter in diesem Text: ~1"), gV.CultStr(miTotalWordCount, true)));
            Result.AppendLine(gV.Tx(vUI.Res(966, "Anzahl der unterschiedlichen Wörter: ~1"), gV.CultStr(miUniqueWordCount, true)));
            Result.AppendLine(gV.Tx(vUI.Res(967, "Davon im Wörterbuch gefunden: ~1"), gV.CultStr(WordsFoundInDictsCount, true)));
            // Words already present are found minus entered; for example, 40 found with 12 entered
            // reports 28.
            Result.AppendLine(gV.Tx(vUI.Res(968, "Bereits in der V+datei vorhanden: ~1"), gV.CultStr(WordsFoundInDictsCount - miEnteredToVFCount, true)));
            Result.AppendLine(gV.Tx(vUI.Res(969, "Neu in die V+datei eingetragen: ~1"), gV.CultStr(miEnteredToVFCount, true)));
            return Result.ToString();
        }

        public string ResultTitle(cUI vUI)
        {
            return vUI.Res(970, "Ergebnis der Übernahme von V+n{{vocabulary}} aus der Textquelle");
        }

        public enum nResult
        {
            Finished = 0,
            KnownWord = 1,
            UnknownWord = 2,
            NewWord = 3,
        }
    }

}
