/*
 * Keeps highscore entries sorted by score from highest to lowest. Add and Load both sort again
 * after changing the list, so the order holds after each change. Save writes the count followed by
 * each entry, and Load reads the same layout back, replacing the list. The path-based wrappers add
 * file handling and report failures as -1.
 */
using System;
using System.Collections.Generic;
using Vok.Core.UI;

namespace Vok.Core.Training.BreakOut
{
    internal class cHighscore
    {
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30000, 30000 });

        /// <summary>
        /// Sorted by descending score after each Add or Load.
        /// </summary>
        internal List<cHighscoreEntry> mEntries = new List<cHighscoreEntry>();

        internal cHighscore()
        {
        }

        internal cHighscore(cDataReader vDrd)
        {
            this.Load(vDrd);
        }

        internal void Add(cHighscoreEntry vEntry)
        {
            this.mEntries.Add(vEntry);
            this.Sort();
        }

        /// <summary>
        /// Each score is right-aligned to 10 characters; for example, a 4-character score gets 6
        /// leading spaces. The limit is tested after each line is appended, so a limit of 0 or less
        /// still lists the first entry.
        /// </summary>
        internal string ToText_UNUSED(int viEntryCountMax)
        {
            if (this.mEntries.Count == 0) return "";

            System.Text.StringBuilder mSB = new System.Text.StringBuilder();

            mSB.AppendLine("HIGHSCORE");
            mSB.AppendLine();

            int viCount = 0;
            foreach (cHighscoreEntry mEntry in this.mEntries)
            {
                string vsScore = gV.CultStr(mEntry.mdScore, 0, true, false);
                vsScore = new string(' ', Math.Max(10 - vsScore.Length, 0)) + vsScore;

                mSB.AppendLine(gV.Tx("~1 points - ~2", new string[] { vsScore, mEntry.msPlayerName }));

                viCount += 1;
                if (viCount >= viEntryCountMax) break;
            }

            return mSB.ToString();
        }

        internal void Clear_UNUSED()
        {
            this.mEntries.Clear();
        }

        internal void Save_UNUSED(string vsPth)
        {
            cDataWriter mDwr = null;

            try
            {
                gIO.CreateDiryForPth(vsPth);

                // miREQ_VERSION is passed as the version for the highscore file.
                mDwr = gM.Data.CreateDataWriter(vsPth, cHighscore.miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);

                this.Save(mDwr);
            }
            catch (Exception ex)
            {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, vsPth, "");
            }
            finally
            {
                cData.SecureClose(mDwr);
            }
        }

        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(this.mEntries.Count);

            foreach (cHighscoreEntry mEntry in this.mEntries)
            {
                mEntry.Save(vDwr);
            }
        }

        /// <summary>
        /// A missing file is treated as an empty list and counts as success, returning 0. A version
        /// error or an exception returns -1.
        /// </summary>
        internal int Load_UNUSED(gM.nVersion veVersion, string vsPth)
        {
            if (!gIO.FileExists(vsPth))
            {
                this.Clear_UNUSED();
                return 0;
            }

            int viRetVal = -1;
            cDataReader mDrd = null;

            try
            {
                mDrd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                if (mDrd.VersionError(false, null))
                {
                    return -1;
                }

                this.Load(mDrd);

                viRetVal = 0;
            }
            catch
            {
                viRetVal = -1;
            }
            finally
            {
                cData.SecureClose(mDrd);
            }

            return viRetVal;
        }

        /// <summary>
        /// A count of zero or less leaves an empty list. Otherwise the list is replaced with
        /// exactly that many entries, read in the order Save wrote them.
        /// </summary>
        internal void Load(cDataReader vDrd)
        {
            int viCount = vDrd.ReadInt32();
            if (viCount <= 0)
            {
                this.mEntries.Clear();
                return;
            }

            this.mEntries = new List<cHighscoreEntry>(viCount);
            for (int i = 0; i < viCount; i++)
            {
                this.mEntries.Add(new cHighscoreEntry(vDrd));
            }

            this.Sort();
        }

        internal void Sort()
        {
            cSort<cHighscoreEntry>.Sort(this.mEntries, new cCompareByScore(), (cBackgroundWorkerStatusUI)null, 0, 100);
        }

        /// <summary>
        /// Orders by descending score. Example: scores 500 and 300 give -1, so 500 comes first.
        /// Equal scores compare as 0.
        /// </summary>
        private class cCompareByScore : System.Collections.Generic.IComparer<cHighscoreEntry>
        {
            public int Compare(cHighscoreEntry x, cHighscoreEntry y)
            {
                if (x.mdScore < y.mdScore) return 1;
                if (x.mdScore > y.mdScore) return -1;
                return 0;
            }
        }
    }
}
