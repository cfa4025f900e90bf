/*
 * Holds one candidate text with its style markup stripped, together with its group, origin flag,
 * usage state and score. It also keeps one match-result list per substring length, which
 * cSpellCheckBitLen.FindMatches fills. Use consumes the variant: it subtracts every recorded match
 * count from the shared cSequ entries and marks the variant as used.
 */
using System.Collections.Generic;

using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VP;

namespace Vok.Core.Training {
    internal class cSpellCheckVariant {
        internal enum nUsage {
            NotUsed = -1,
            MayBeUsed = 0,
            IsUsed = 1,
            WasUsed = 2
        }

        internal string msText; 
        internal int miGroup;
        internal bool mbFromExternalEntry;
        internal nUsage meUsage;
        internal short mhScore;
        /// <summary>
        /// Has four slots so the index equals the bit length. Slot 0 is never created and stays
        /// null.
        /// </summary>
        internal cResults[] mResultsOfBitLen = new cResults[4];

        internal cSpellCheckVariant(cFillRight vFillRight, cStys vStys) {
            // The container text is turned into bits and stripped of style before it is stored.
            // Matching works on this plain text.
            msText = vStys.TextWithoutStyle(cVBits.FromVText(vFillRight.msVTextCont), false).msText;
            miGroup = vFillRight.miGroup;
            mbFromExternalEntry = vFillRight.mbFromExternalEntry;
            meUsage = nUsage.MayBeUsed;
            mhScore = 0;
            for (int i = 1; i < 4; i++) { // precreate bitlengths 1 to 3
                mResultsOfBitLen[i] = new cResults();
            }
        }

        internal void Use() {
            // Starts at 1 because slot 0 of mResultsOfBitLen is null.
            for (int i = 1; i < 4; i++) {
                cResults r = mResultsOfBitLen[i];
                if (r.HasMatches) {
                    foreach (cMatch m in r.mMatches) {
                        m.mSequ.Subtract(m.miFreq);
                    }
                }
            }
            meUsage = nUsage.IsUsed;
        }

        internal class cResults {
            internal int miUnMatched;
            internal bool HasMatches {
                get {
                    return mMatches.Count > 0;
                }
            }

            internal List<cMatch> mMatches = new List<cMatch>();
        }

        internal class cMatch {
            internal cSpellCheckBitLen.cSequ mSequ;
            internal int miFreq;

            internal cMatch(cSpellCheckBitLen.cSequ vSequ, int viFreq) {
                mSequ = vSequ;
                miFreq = viFreq;
            }
        }
    }
}
