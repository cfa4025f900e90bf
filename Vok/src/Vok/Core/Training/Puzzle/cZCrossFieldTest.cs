/*
 * Steps through every combination of several factors' values like an odometer. Each factor holds a
 * value list and a current index, and NextCombination advances the last factor, carrying into
 * earlier ones when it wraps. Callers reset the counters before the first combination, then read
 * CurValue or a summary for each. Save writes the factor count and then each factor, in the layout
 * Load reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vok.Core.UI;

namespace Vok.Core.Training.Puzzle
{
    /// <summary>
    /// Koordiniert mehrere Faktoren
    /// </summary>
    internal class cZCrossFieldTest
    {
        internal cZCrossFieldTest() { }

        internal cZCrossFieldTest(cDataReader vDrd)
        {
            Load(vDrd);
        }

        internal int FacCount { get { return mFacs.Count; } }

        internal void ResetCounter()
        {
            foreach (cZCrossFieldTestFac oFac in mFacs) oFac.ResetCounter();
        }

        internal void Add(cZCrossFieldTestFac vNewFac) { mFacs.Add(vNewFac); }

        internal void Save(cDataWriter vDwr)
        {
            vDwr.Write(mFacs.Count);
            foreach (cZCrossFieldTestFac oFac in mFacs) oFac.Save(vDwr);
        }

        private void Load(cDataReader vDrd)
        {
            // The stored count decides how many factors are read, and the list is replaced
            // entirely.
            int ti = vDrd.ReadInt32();
            mFacs = new List<cZCrossFieldTestFac>(ti);
            for (int i = 0; i < ti; i++) mFacs.Add(new cZCrossFieldTestFac(vDrd));
        }

        internal int CurValue(int vjFac)
        {
            if (vjFac < 0 || vjFac >= mFacs.Count)
            {
                gM.UnexpectedCase();
                // Returns -1 after reporting an out-of-range factor index.
                return -1;
            }
            return mFacs[vjFac].CurValue;
        }

        internal bool NextCombination()
        {
            int jFac = mFacs.Count - 1;
            // Example with two factors of 2 values at (1,2): the last wraps to 1, the first moves
            // to 2, giving (2,1) and true. After the final combination every factor wraps, jFac
            // ends at -1 and the result is false with all counters back at 1.
            do if (mFacs[jFac].NextCombination()) break; else jFac--; while (jFac >= 0);
            return jFac >= 0;
        }

        internal string SummaryOfValues(string vsSeparator)
        {
            StringBuilder oSB = new StringBuilder();
            foreach (cZCrossFieldTestFac oFac in mFacs)
            {
                if (oSB.Length > 0) oSB.Append(vsSeparator);
                oSB.Append(oFac.Name + " = " + gV.CultStr(oFac.CurValue));
            }
            return oSB.ToString();
        }

        internal string SummaryOfIndices(string vsSeparator)
        {
            StringBuilder oSB = new StringBuilder();
            foreach (cZCrossFieldTestFac oFac in mFacs)
            {
                if (oSB.Length > 0) oSB.Append(vsSeparator);
                // Indices are 1-based, as kept by the factor.
                oSB.Append(oFac.Name + " " + gV.CultStr(oFac.CurValueIndex));
            }
            return oSB.ToString();
        }

        private List<cZCrossFieldTestFac> mFacs = new List<cZCrossFieldTestFac>();
    }
}
