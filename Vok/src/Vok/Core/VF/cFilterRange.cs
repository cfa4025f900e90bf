/*
 * Finds the smallest and largest value of one field over a set of entries and turns the result
 * into a short range caption. The field type chosen in the constructor sets which typed min/max
 * pair is used. Callers call Reset, then call a CalcRange overload once per value, then call
 * Caption. The min fields start at the largest value and the max fields at the smallest, so the
 * first value sets both. Caption first swaps any field that never got a value for a neutral value:
 * zero, or gV.DtmMinValue for dates.
 */
using System;
using System.Linq;

namespace Vok.Core.VF
{
    class cFilterRange
    {
        /// <summary>
        /// Each pair starts inverted so the first CalcRange overwrites both ends: with miMin =
        /// int.MaxValue and miMax = int.MinValue, a first value of 5 gives Math.Min = 5 and
        /// Math.Max = 5.
        /// </summary>
        const int miINTEGER_MIN_NULL = int.MaxValue;
        const int miINTEGER_MAX_NULL = int.MinValue;
        const double mdDOUBLE_MIN_NULL = double.MaxValue;
        const double mdDOUBLE_MAX_NULL = double.MinValue;
        /// <summary>
        /// Null marks a string range with no value yet, which CalcRange(string, bool) tests
        /// directly.
        /// </summary>
        const string msSTRING_MIN_NULL = null;
        const string msSTRING_MAX_NULL = null;
        static readonly DateTime mtDATE_TIME_MIN_NULL = DateTime.MaxValue;
        static readonly DateTime mtDATE_TIME_MAX_NULL = DateTime.MinValue;

        internal gM.nFT meFT;
        internal string msCatTableName;
        internal cFilterCond.nVarType meVarType;

        internal int miMin;
        internal int miMax;

        internal double mdMin;
        internal double mdMax;

        internal string msMin;
        internal string msMax;

        internal DateTime mtMin;
        internal DateTime mtMax;

        // string sorting, extended to get almost "numerical" sorting

        string msMinWithExtendedPreCommaPlaces;
        string msMaxWithExtendedPreCommaPlaces;
        /// <summary>
        /// Widest pre-comma length seen since Reset. Both padded keys above are kept at this width
        /// so they compare against new values at the same width.
        /// </summary>
        int miMaxPreCommaPlaces;

        internal cFilterRange(gM.nFT veFT, string vsCatTableName)
        {
            meFT = veFT;
            msCatTableName = vsCatTableName;
            // The variable type decides which min/max pair Caption reads. The field type then
            // picks the formatting inside that case.
            meVarType = cFilterCond.VarTypeOfFT(veFT);
            // Reset puts every pair back to its sentinel, so a new instance shows no range until
            // CalcRange is called.
            Reset();
        }

        internal void CalcRange(int viValue)
        {
            miMin = Math.Min(miMin, viValue);
            miMax = Math.Max(miMax, viValue);
        }

        internal void CalcRange(double vdValue)
        {
            mdMin = Math.Min(mdMin, vdValue);
            mdMax = Math.Max(mdMax, vdValue);
        }

        internal void CalcRange(DateTime vtValue)
        {
            // DateTime has no Math.Min overload, so the comparison is written out. The sentinels
            // work as in the numeric overloads.
            mtMin = (vtValue < mtMin ? vtValue : mtMin);
            mtMax = (vtValue > mtMax ? vtValue : mtMax);
        }

        internal void CalcRange(string vsValue, bool vbSortNumerically)
        {
            // Null or empty strings are skipped. If every value is empty, msMin and msMax stay
            // null.
            if (string.IsNullOrEmpty(vsValue)) return;

            if (vbSortNumerically)
            {
                // determine the length of the part left to the comma, to extend to max length
                int miPreCommaLength = gV.CountMaxPreCommaPlaces(vsValue);
                // When a wider value arrives, the stored padded min and max are rebuilt at the new
                // width. Without this they would be compared against a key padded to a different
                // length.
                if (miPreCommaLength > miMaxPreCommaPlaces)
                {
                    miMaxPreCommaPlaces = miPreCommaLength;
                    msMinWithExtendedPreCommaPlaces = gV.ExtendPreCommaPlaces(msMinWithExtendedPreCommaPlaces, miMaxPreCommaPlaces);
                    msMaxWithExtendedPreCommaPlaces = gV.ExtendPreCommaPlaces(msMaxWithExtendedPreCommaPlaces, miMaxPreCommaPlaces);
                }
                string sTest = gV.ExtendPreCommaPlaces(vsValue, miMaxPreCommaPlaces);

                // The comparison uses the padded keys, but msMin keeps the caller's original text
                // for display. A tie keeps the existing value, and the null check accepts the
                // first value.
                if ((msMin == null) || (string.Compare(msMinWithExtendedPreCommaPlaces, sTest, StringComparison.InvariantCultureIgnoreCase) > 0))
                {
                    msMin = vsValue;
                    msMinWithExtendedPreCommaPlaces = sTest;
                }
                if ((msMax == null) || (string.Compare(msMaxWithExtendedPreCommaPlaces, sTest, StringComparison.InvariantCultureIgnoreCase) < 0))
                {
                    msMax = vsValue;
                    msMaxWithExtendedPreCommaPlaces = sTest;
                }
            }
            else
            {
                // Plain case-insensitive comparison, so "10" sorts before "9" here.
                if ((msMin == null) || (string.Compare(msMin, vsValue, StringComparison.InvariantCultureIgnoreCase) > 0))
                {
                    msMin = vsValue;
                }
                if ((msMax == null) || (string.Compare(msMax, vsValue, StringComparison.InvariantCultureIgnoreCase) < 0))
                {
                    msMax = vsValue;
                }
            }
        }

        internal void Reset()
        {
            miMin = miINTEGER_MIN_NULL;
            miMax = miINTEGER_MAX_NULL;

            mdMin = mdDOUBLE_MIN_NULL;
            mdMax = mdDOUBLE_MAX_NULL;

            msMin = msSTRING_MIN_NULL;
            msMax = msSTRING_MAX_NULL;

            mtMin = mtDATE_TIME_MIN_NULL;
            mtMax = mtDATE_TIME_MAX_NULL;

            // sorting preparation
            miMaxPreCommaPlaces = 0;
            msMinWithExtendedPreCommaPlaces = "";
            msMaxWithExtendedPreCommaPlaces = "";
        }

        /// <summary>
        /// Writes into the fields themselves. After Caption, any unset end holds 0 or
        /// gV.DtmMinValue, and a fresh scan needs Reset first.
        /// </summary>
        private void ClearIfNull()
        {
            if (miMin == miINTEGER_MIN_NULL) { miMin = 0; }
            if (miMax == miINTEGER_MAX_NULL) { miMax = 0; }

            if (mdMin == mdDOUBLE_MIN_NULL) { mdMin = 0; }
            if (mdMax == mdDOUBLE_MAX_NULL) { mdMax = 0; }

            if (mtMin == mtDATE_TIME_MIN_NULL) { mtMin = gV.DtmMinValue; }
            if (mtMax == mtDATE_TIME_MAX_NULL) { mtMax = gV.DtmMinValue; }
        }

        internal string Caption(int viDisplayLengthMax, cUI vUI)
        {
            ClearIfNull();
            string sMin = "";
            string sMax = "";
            switch (meVarType)
            {
                case cFilterCond.nVarType.Int:
                    sMin = gV.CultStr(miMin);
                    sMax = gV.CultStr(miMax);
                    break;
                case cFilterCond.nVarType.Dbl:
                    switch (meFT)
                    {
                        case gM.nFT.ResultsLastLearned:
                        case gM.nFT.ResultsFirstLearned:
                            // After ClearIfNull, a range with no values has mdMin == 0 and shows
                            // "0" instead of a converted date.
                            if (mdMin == 0)
                            {
                                sMin = "0";
                                sMax = "0";
                            }
                            else
                            {
                                sMin = gV.CultStr(gV.DtmOfDbl(mdMin), false);
                                sMax = gV.CultStr(gV.DtmOfDbl(mdMax), false);
                            }
                            break;
                        default:
                            sMin = gV.CultStr(mdMin);
                            sMax = gV.CultStr(mdMax);
                            break;
                    }
                    break;
                case cFilterCond.nVarType.Str:
                    sMin = gV.SecureLeft(msMin, viDisplayLengthMax);
                    sMax = gV.SecureLeft(msMax, viDisplayLengthMax);
                    break;
                case cFilterCond.nVarType.Dtm:
                    switch (meFT)
                    {
                        case gM.nFT.VocCreated:
                        case gM.nFT.VocChanged:
                            // Creation and change dates at or before gV.DtmMinValue, including an
                            // unset range, show as "0".
                            if (mtMin <= gV.DtmMinValue)
                            {
                                sMin = "0";
                                sMax = "0";
                            }
                            else
                            {
                                sMin = gV.CultStr(mtMin, false);
                                sMax = gV.CultStr(mtMax, false);
                            }
                            break;
                        default:
                            sMin = gV.CultStr(mtMin, false);
                            sMax = gV.CultStr(mtMax, false);
                            break;
                    }
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            // Equal ends collapse: ints 4 and 4 give "= 4", while 3 and 7 give "3", resource 1602
            // (fallback "..."), "7".
            if (sMin == sMax) return "= " + sMin;
            return sMin + " " + vUI.Res(1602, "...") + " " + sMax;
        }
    }
}
