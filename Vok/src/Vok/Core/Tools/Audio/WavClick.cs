/*
 * Describes one detected click in a WAV recording by its relative loudness, sample span, number of
 * turns, and the loudness and span of its surroundings. Each of the five score getters rates one
 * measure on a piecewise-linear scale, and CalcFilter suggests a cut when their sum reaches 450.
 * Reading a score getter also sets bits in miFilter, and PaintFilterStatus uses those bits to
 * colour a bar for clicks that were not suggested. Clicks are written and read field by field
 * through cDataWriter and cDataReader, and loading recomputes the suggestion. cWavClickCutHistory
 * stores past decisions as copies tagged with a hash of the WAV path and estimates a cut
 * probability from the stored items that are similar to a given click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Vok.Core.Med.Wav;

namespace Vok.Core.Tools.Audio
{
    /// <summary>
    /// The fields are internal and are read directly by the history and probability code below.
    /// mbSuggest and miFilter keep their defaults until CalcFilter or a score getter runs.
    /// </summary>
    public class cWavClick
    {
        //Bei den RMS und den SamplePans handelt es sich um relative Zahlen, also skaliert.

        /// <summary>Der Umschaltzeitpunkt in Sekunden von Anfang der Wave-Datei gezählt</summary>
        internal double mdStart_s;
        /// <summary>Der relative RMS (also um sich von der Aufnahme-Lautstärke zu lösen) des betrachteten Clicks</summary>
        internal double mdBitRMSFac;
        /// <summary>1 geteilt durch die Abtastrate, also die Intervallänge in Sekunden</summary>
        internal double mdSampleSpan_1;
        /// <summary>Die Anzahl der Schwingungen (Hin- und Her-Seite), die der Click ausmacht</summary>
        internal int miTurns;

        #region Eigenschaften welche die Umgebung des Clicks abstecken

        /// <summary>Der relative RMS (also um sich von der Aufnahme-Lautstärke zu lösen) jeden Umgebungs-Clicks wird hinsichtlich dieses Relativwertes gefiltert. Wenn ein Umgebungs-Click mehr hat als der betrachtete, dann wird er nicht herausgeschnitten</summary>
        internal double mdSurroundingRMSFac;
        /// <summary>Die SampleSpan der Umgebungs-Clicks ist in gewissen Grenzen. Wenn diese überschritten wird, werden diese Umgebungs-Clicks auch für ungültig erklärt</summary>
        internal double mdSurroundingSampleSpan;

        #endregion

        /// <summary>
        /// Set only by CalcFilter (TotalScore &gt;= 450). The copy constructor copies it, but Save
        /// does not write it, so Load recomputes it.
        /// </summary>
        internal bool mbSuggest;
        /// <summary>Erlaubt dem Anwender ein Überrulen des vorgeschlagenen Schnittes</summary>
        internal gV.nTriState mtriCutConfirmed;

        public double Start_s { get { return mdStart_s; } }
        internal bool CutSuggested { get { return mbSuggest; } }
        /// <summary>
        /// UseDefault counts as confirmed, so a suggested cut stands unless the tri-state was set
        /// to False. A click that was not suggested is never confirmed.
        /// </summary>
        internal bool CutConfirmed { get { return CutSuggested && mtriCutConfirmed != gV.nTriState.False; } }
        internal bool CutBySubtractingSharpenedCurve
        {
            // A surrounding RMS factor above 0.1 switches DetailedInfo from "cut" to "sub". For
            // example, 0.12 gives "sub" and 0.05 gives "cut".
            get { return mdSurroundingRMSFac > 0.1; }
        }
        #region Hilfsfunktionen

        internal double BitRMS_UNUSED(double vdTotalRMS)
        {
            // Scales the stored ratio back to an absolute RMS for a given total, the inverse of
            // the division in the value constructor.
            return mdBitRMSFac * vdTotalRMS;
        }
        internal double SurroundingRMS_UNUSED(double vdTotalRMS)
        {
            return mdSurroundingRMSFac * vdTotalRMS;
        }
        #endregion

        #region copy/create/clone, DBase

        /// <summary>
        /// Copies every field including miFilter, so a history item keeps the flags and the
        /// suggestion computed for its source click.
        /// </summary>
        protected cWavClick(cWavClick vModel)
        {
            mdStart_s = vModel.mdStart_s;
            mdBitRMSFac = vModel.mdBitRMSFac;
            mdSampleSpan_1 = vModel.mdSampleSpan_1;
            miTurns = vModel.miTurns;
            mdSurroundingRMSFac = vModel.mdSurroundingRMSFac;
            mdSurroundingSampleSpan = vModel.mdSurroundingSampleSpan;
            mbSuggest = vModel.mbSuggest;
            mtriCutConfirmed = vModel.mtriCutConfirmed;
            miFilter = vModel.miFilter;
        }
        /// <summary>
        /// Load overwrites all stored fields and then runs CalcFilter, so the suggestion and the
        /// filter flags are set when construction finishes.
        /// </summary>
        internal cWavClick(cDataReader vDrd)
        {
            Load(vDrd);
        }
        /// <summary>vdBitRMS und vdTotalRMS sowie ihre Umgebungsgrößen sind Absolutwerte bezogen auf das Bit (vdBitRMS) oder den Rest der Datei (vdTotalRMS)</summary>
        internal cWavClick(double vdStart_s, double vdBitRMS, double vdTotalRMS, double vdSampleSpan_1, int viTurns)
        {
            mdStart_s = vdStart_s;
            // The bit RMS is stored relative to the total RMS so that clicks from recordings of
            // different loudness can be compared; e.g. 300 / 10000 gives 0.03. A total of 0 yields
            // an infinite or NaN factor under double division.
            mdBitRMSFac = vdBitRMS / vdTotalRMS;
            mdSampleSpan_1 = vdSampleSpan_1;
            miTurns = viTurns;
            // This constructor does not set the surrounding factors, so they stay 0. mbSuggest
            // stays false until CalcFilter runs.
            mtriCutConfirmed = gV.nTriState.UseDefault;
        }
        #endregion

        #region Filterung

        /// <summary>
        /// The values are bits that combine in miFilter. None is 0, so passing None to
        /// SetFilterFlag leaves miFilter unchanged.
        /// </summary>
        enum nFilterFlag
        {
            None = 0,
            BitRMSFacTooLow = 1,
            BitRMSFacTooHigh = 2,
            SurroundingRMSTooHigh = 4,
            SurroundingSampleSpanTooHigh = 8,
            SurroundingQuotaTooLow = 0x10,
            NotEnoughTurns = 0x20,
        }
        private bool GetFilterFlag(nFilterFlag veFlag)
        {
            return (miFilter & (int)veFlag) != 0;
        }
        private void SetFilterFlag(nFilterFlag veFlag, bool vbValue)
        {
            // The flag is only ORed in here. The score getters call this each time they are read,
            // so flags collect in miFilter over the object's lifetime.
            miFilter |= (int)veFlag;
        }
        int miFilter;
        internal void PaintFilterStatus(Graphics g, cWavPaintArgs vArgs, int viIntervalWidth_px)
        {
            // The bar starts at the click's time position on the x axis and rests on the bottom
            // edge PaintYMax_px.
            int iX = vArgs.PaintXOfFileTime(mdStart_s, null);
            int h = 3;
            Brush oBrush = null;
            // A suggested click gets a 7 px bar whose colour shows whether the cut is confirmed.
            // Otherwise the first flag set, in the order below, picks the colour of a 3 px bar,
            // and a click with no flag draws nothing.
            if (mbSuggest)
            {
                oBrush = CutConfirmed ? cWavClickView.mbruCutSuggestedOrConfirmed : cWavClickView.mbruCutDeclined;
                h = 7;
            }
            else if (GetFilterFlag(nFilterFlag.BitRMSFacTooLow))
            {
                oBrush = cWavClickView.mbruBitRMSTooLow;
            }
            else if (GetFilterFlag(nFilterFlag.BitRMSFacTooHigh))
            {
                oBrush = cWavClickView.mbruBitRMSTooHigh;
            }
            else if (GetFilterFlag(nFilterFlag.SurroundingRMSTooHigh))
            {
                oBrush = cWavClickView.mbruSurroundingRMSTooHigh;
            }
            else if (GetFilterFlag(nFilterFlag.SurroundingSampleSpanTooHigh))
            {
                oBrush = cWavClickView.mbruSurroundingSampleSpanTooHigh;
            }
            else if (GetFilterFlag(nFilterFlag.SurroundingQuotaTooLow))
            {
                oBrush = cWavClickView.mbruSurroundingQuotaTooLow;
            }
            else if (GetFilterFlag(nFilterFlag.NotEnoughTurns))
            {
                oBrush = cWavClickView.mbruNotEnoughTurns;
            }
            else
            {
                return;
            }
            g.FillRectangle(oBrush, iX, vArgs.PaintYMax_px - h, viIntervalWidth_px, h);
        }
        /// <summary>liefert aufgrund der eigenschaften, die noch nicht gefiltert sind, anzuzeigende Groesse</summary>
        public string[] DetailedInfo
        {
            get
            {
                // Shows "---" when no cut is suggested; otherwise shows the cut mode chosen by
                // CutBySubtractingSharpenedCurve.
                string sCut = null;
                if (!mbSuggest)
                    sCut = "---";
                else
                    if (CutBySubtractingSharpenedCurve)
                    sCut = "sub";
                else
                    sCut = "cut";
                // Eight lines: position; bit and surrounding RMS factors times 1000; own and
                // surrounding sample span times 10000 with their quotient; turns; then the five
                // scores, their signed total and the cut mode. Reading the scores here also sets
                // filter flags.
                return new string[]
                {
                    gV.Tx("~1", new string[] { cWavClickView.CultStrOfPosition(mdStart_s) }),

                    gV.Tx("~1 / ~2", new string[] {
                    gV.CultStr(1000*mdBitRMSFac,0,true,false),
                    gV.CultStr(1000*mdSurroundingRMSFac,0,true,false) }),

                    gV.Tx("~1 / ~2 = ~3", new string[] {
                    gV.CultStr(10000*mdSampleSpan_1,0,true,false),
                    gV.CultStr(10000*mdSurroundingSampleSpan,0,true,false),
                    gV.CultStr(mdSampleSpan_1/mdSurroundingSampleSpan,1,true,false) }),

                    gV.Tx("~1", new string[] { gV.CultStr(miTurns, true) }),

                    gV.Tx("~1 + ~2", new string[] {
                    gV.CultStr(ScoreRMSFac, 0, false, false),
                    gV.CultStr(ScoreSurroundingRMSFac,0,false,false) }),

                    gV.Tx("+ ~1 + ~2", new string[] {
                    gV.CultStr(ScoreSurroundingSampleSpan, 0, false, false),
                    gV.CultStr(ScoreSampleSpanQuota, 0, false, false) }),

                    gV.Tx("+ ~1", new string[] {
                    gV.CultStr(ScoreTurns,0,false,false) }),

                    gV.Tx("= ~1 ~2", new string[] {
                    gV.CultStr(TotalScore,0,false,false), sCut }),
                };
            }
        }
        static string CultStr2_UNUSED(double vdValue)
        {
            // Pads short numbers with two spaces per missing character, plus one extra space below
            // four characters. For example, "12" gets 5 spaces, "123" gets 3 and "1234" gets 2.
            string s = gV.CultStr(10000 * vdValue, 0, true, false);
            if (s.Length < 4)
            {
                return " " + new string(' ', 2 * (4 - s.Length)) + s;
            }
            else if (s.Length < 5)
            {
                return  new string(' ', 2 * (5 - s.Length)) + s;
            }
            return s;
        }
        #endregion
        protected void Save(cDataWriter vDwr)
        {
            // The field order here must match Load exactly. mbSuggest and miFilter are not written
            // because Load rebuilds them through CalcFilter.
            vDwr.Write(mdStart_s);
            vDwr.Write(mdBitRMSFac);
            vDwr.Write(mdSampleSpan_1);
            vDwr.Write(miTurns);
            vDwr.Write(mdSurroundingRMSFac);
            vDwr.Write(mdSurroundingSampleSpan);
            vDwr.Write((short)mtriCutConfirmed);
        }
        /// <summary>alle Vorgaben werden überschrieben</summary>
        protected void Load(cDataReader vDrd)
        {
            mdStart_s = vDrd.ReadDouble();
            mdBitRMSFac = vDrd.ReadDouble();
            mdSampleSpan_1 = vDrd.ReadDouble();
            miTurns = vDrd.ReadInt32();
            mdSurroundingRMSFac = vDrd.ReadDouble();
            mdSurroundingSampleSpan = vDrd.ReadDouble();
            int k = vDrd.ReadInt16();
            // The tri-state is read back as a short: -1 maps to True, -2 maps to UseDefault, and
            // any other value maps to False.
            switch (k)
            {
                case -1: mtriCutConfirmed = gV.nTriState.True; break;
                case -2: mtriCutConfirmed = gV.nTriState.UseDefault; break;
                default: mtriCutConfirmed = gV.nTriState.False; break;
            }
            // TotalScore evaluates every score getter, which restores both mbSuggest and the
            // filter flags.
            CalcFilter();
        }
        /// <summary>
        /// Piecewise-linear rating. Values below vdValueMin get vdScoreMin, values above vdValueMax
        /// get vdScoreMax, and values from vdValueMid1 to vdValueMid2 get vdScoreMid, with linear
        /// ramps in between. Both the clamped zones and the ramp zones set the low or high flag.
        /// </summary>
        private double Score(double vdScoreMin, double vdScoreMid, double vdScoreMax,
            double vdValue,
            double vdValueMin, double vdValueMid1, double vdValueMid2, double vdValueMax,
            nFilterFlag veFilterFlagLow = nFilterFlag.None, nFilterFlag veFilterFlagHigh = nFilterFlag.None)
        {
            if (vdValue < vdValueMin)
            {
                SetFilterFlag(veFilterFlagLow, true);
                return vdScoreMin;
            }
            else if (vdValue > vdValueMax)
            {
                SetFilterFlag(veFilterFlagHigh, true);
                return vdScoreMax;
            }
            else if (vdValue < vdValueMid1)
            {
                SetFilterFlag(veFilterFlagLow, true);
                // Example with ScoreRMSFac and a factor of 0.0125: (0.0125 - 0.005) / (0.02 -
                // 0.005) = 0.5, giving 0 + 0.5 * 100 = 50. When vdValueMin equals vdValueMid1, any
                // value below vdValueMid1 was already caught by the first branch, so this division
                // is not reached.
                return vdScoreMin + (vdValue - vdValueMin) / (vdValueMid1 - vdValueMin) * (vdScoreMid - vdScoreMin);
            }
            else if (vdValue > vdValueMid2)
            {
                SetFilterFlag(veFilterFlagHigh, true);
                // Example with ScoreSurroundingRMSFac at 0.15: 100 + (0.15 - 0.12) / (0.18 - 0.12)
                // * (0 - 100) = 50.
                return vdScoreMid + (vdValue - vdValueMid2) / (vdValueMax - vdValueMid2) * (vdScoreMax - vdScoreMid);
            }
            else
                return vdScoreMid;
        }
        /// <summary>
        /// Scores a full 100 for a bit RMS factor from 0.02 to 2, falling linearly to 0 at 0.005
        /// and at 3.
        /// </summary>
        internal double ScoreRMSFac { get { return Score(0, 100, 0, mdBitRMSFac, 0.005, 0.02, 2, 3, nFilterFlag.BitRMSFacTooLow, nFilterFlag.BitRMSFacTooHigh); } }
        internal double ScoreSurroundingRMSFac { get { return Score(100, 100, 0, mdSurroundingRMSFac, 0.00, 0.00, 0.12, 0.18, nFilterFlag.None, nFilterFlag.SurroundingRMSTooHigh); } }
        /// <summary>
        /// Scores 100 up to a surrounding span of 0.01, falling to 0 at 0.03 and beyond.
        /// </summary>
        internal double ScoreSurroundingSampleSpan { get { return Score(100, 100, 0, mdSurroundingSampleSpan, 0.0, 0.0, 0.01, 0.03, nFilterFlag.None, nFilterFlag.SurroundingSampleSpanTooHigh); } }
        /// <summary>
        /// Rates the ratio of own to surrounding sample span: 0 below 2, 100 from 3 to 10, rising
        /// to a cap of 200 at 20; e.g. a quota of 15 scores 150. A positive span divided by a
        /// surrounding span of 0 is infinite and scores 200.
        /// </summary>
        internal double ScoreSampleSpanQuota { get { return Score(0, 100, 200, mdSampleSpan_1 / mdSurroundingSampleSpan, 2, 3, 10, 20, nFilterFlag.SurroundingQuotaTooLow, nFilterFlag.None); } }
        /// <summary>
        /// Uses the same curve as the quota. Two turns or fewer score 0, and 15 turns score 150.
        /// </summary>
        internal double ScoreTurns { get { return Score(0, 100, 200, miTurns, 2, 3, 10, 20, nFilterFlag.NotEnoughTurns, nFilterFlag.None); } }
        internal double TotalScore
        {
            get
            {
                double sScoreRMSFac = ScoreRMSFac;
                double sScoreSurroundingRMSFac = ScoreSurroundingRMSFac;
                double sScoreSurroundingSampleSpan = ScoreSurroundingSampleSpan;
                double sScoreSampleSpanQuota = ScoreSampleSpanQuota;
                double sScoreTurns = ScoreTurns;
                // The highest possible sum is 100 + 100 + 100 + 200 + 200 = 700.
                double result = sScoreRMSFac + sScoreSurroundingRMSFac + sScoreSurroundingSampleSpan + sScoreSampleSpanQuota + sScoreTurns;
                // Any component of exactly 0 flips the sum negative, so it cannot reach the 450
                // threshold. For example, 100 + 100 + 100 + 100 + 0 gives -400.
                if (sScoreRMSFac == 0 || sScoreSurroundingRMSFac == 0 || sScoreSurroundingSampleSpan == 0 || sScoreSampleSpanQuota == 0 || sScoreTurns == 0)
                    result = -result;
                return result;
            }
        }
        internal void CalcFilter()
        {
            // For example, scores of 100, 100, 100, 100 and 50 sum to 450 and suggest a cut.
            mbSuggest = TotalScore >= 450;
        }
        internal cWavClickCutHistoryItem ToHistoryItem(string vsWavPth)
        {
            // Copies this click and reduces the path to a 64-bit hash. Together with the start
            // time, the hash is the key for matching history entries.
            return new cWavClickCutHistoryItem(this, gV.GetInt64HashFromString(vsWavPth));
        }
        internal bool IsSimilarTo(cWavClick vHistoryItem)
        {
            // Compares only the three relative measures, each within a fixed tolerance; start
            // time, own span and turns are ignored, so clicks from any file can match. For
            // example, bit factors of 0.05 and 0.08 differ by 0.03 and still pass.
            if (Math.Abs(mdBitRMSFac - vHistoryItem.mdBitRMSFac) > 0.034) 
                return false;
            if (Math.Abs(mdSurroundingRMSFac - vHistoryItem.mdSurroundingRMSFac) > 0.017) 
                return false;
            if (Math.Abs(mdSurroundingSampleSpan - vHistoryItem.mdSurroundingSampleSpan) > 0.001) 
                return false;
            return true;
        }
        internal bool Overlaps(cWavClick vClick, double vdTestWidth_s)
        {
            // Treats each click as a window of vdTestWidth_s seconds from its start, and windows
            // that only touch do not overlap. For example, with a width of 0.25, starts of 1.0 and
            // 1.25 give false, while 1.0 and 1.2 give true.
            if (mdStart_s + vdTestWidth_s <= vClick.mdStart_s) 
                return false;
            if (vClick.mdStart_s + vdTestWidth_s <= mdStart_s) 
                return false;
            return true;
        }
    }
    /// <summary>
    /// Stores past cut decisions in binary form, one item per WAV path hash and start time.
    /// </summary>
    internal class cWavClickCutHistory
    {
        const cData.nFormat meDATA_FORMAT = cData.nFormat.Binary;

        internal List<cWavClickCutHistoryItem> mItems = new List<cWavClickCutHistoryItem>();
        internal void Add(string vsWavPth,cWavClicks[] vClicks)
        {
            if (vClicks == null) return;
            for(int k=0;k<vClicks.Length;k++)
            {
                foreach(cWavClick Click in vClicks[k].mClicks)
                {
                    // An existing item with the same path hash and exactly the same start time is
                    // replaced. Re-adding a file's clicks therefore updates the earlier decisions
                    // instead of duplicating them.
                    cWavClickCutHistoryItem Item = Click.ToHistoryItem(vsWavPth);
                    bool bAdd = true;
                    for (int j = 0; j < mItems.Count; j++)
                    {
                        if (mItems[j].MatchesWavFileAndPosition(Item))
                        {
                            mItems[j] = Item;
                            bAdd = false;
                            break;
                        }
                    }
                    if (bAdd)
                    {
                        mItems.Add(Item);
                    }
                }
            }
        }
        internal int Save(string vsPth, cUI vUI)
        {
            int result = -1;
            cSecureSave Sec = new cSecureSave(vsPth);
            cDataWriter Dwr = null;
            try
            {
                // Writes to the path supplied by cSecureSave. The layout is the item count as
                // Int32, followed by each item's click fields and 64-bit path hash.
                Dwr = gM.Data.CreateDataWriter(Sec.SavePth, 10000, meDATA_FORMAT, gM.nVersion.V6);
                Dwr.Write(mItems.Count);
                foreach (cWavClickCutHistoryItem Item in mItems)
                {
                    Item.SaveHistoryItem(Dwr);
                }
                // The result is 0 only when every item was written; if an exception occurs, it is
                // passed to Sec and the result stays -1.
                result = 0;
            }
            catch (Exception ex)
            {
                Sec.Exception(ex);
            }
            finally
            {
                cData.SecureClose(Dwr);
            }
            // Runs on both success and failure, after the writer has been closed in the finally
            // block.
            Sec.FinishAndDispose(vUI, false);
            return result;
        }
        internal int Load(gM.nVersion veVersion, string vsPth, cUI vUI)
        {
            cDataReader Drd = null;
            try
            {
                Drd = gM.Data.CreateDataReader(vsPth, veVersion, meDATA_FORMAT);
                // A version error or a file older than 40102 returns 0 and leaves the current list
                // untouched.
                if (Drd.VersionError(true, vUI)) return 0;
                if (Drd.FileVersion < 40102)
                {
                    gM.UnexpectedCase("");
                    return 0;
                }
                int nItems = Drd.ReadInt32();
                // The list is replaced before reading, so an exception partway through keeps only
                // the items read so far and returns -1.
                mItems = new List<cWavClickCutHistoryItem>(nItems);
                if (nItems>0)
                {
                    for (int j = 0; j < nItems; j++)
                    {
                        mItems.Add(new cWavClickCutHistoryItem(Drd));
                    }
                }
            }
            catch
            {
                return -1;
            }
            finally
            {
                cData.SecureClose(Drd);
            }
            return 0;
        }
        /// <summary>
        /// Holds the estimated cut probability and the number of similar history items it is based
        /// on.
        /// </summary>
        internal class cProbability
        {
            internal double mdCutProbability;
            internal int miMatchCount;
            internal cProbability(double vdProbability, int viMatchCount)
            {
                mdCutProbability = vdProbability;
                miMatchCount = viMatchCount;
            }
            internal string Caption
            {
                get
                {
                    // A match count of 0 shows "unknown", which also covers the -1 probability
                    // returned when no item is similar.
                    if (miMatchCount == 0) return "Wahrscheinlichkeit: unbekannt";
                    // For example, a probability of 0.7 with 10 matches shows 70% with a sample of
                    // 10.
                    return gV.Tx("Wahrscheinlichkeit: ~1% (Stichprobe ~2)", new string[] {
                        gV.CultStr(mdCutProbability * 100, 0, false, false),
                        gV.CultStr(miMatchCount, true) });
                }
            }
        }
        internal cProbability Probability(cWavClick vClick)
        {
            int iCut = 0;
            int iUncut = 0;
            // iUncut counts every similar history item, and iCut counts those among them whose
            // CutConfirmed is false. The returned value is therefore the share of similar items
            // with a confirmed cut.
            for (int j = 0; j < mItems.Count; j++)
            {
                cWavClickCutHistoryItem Item = mItems[j];
                if (vClick.IsSimilarTo(Item))
                {
                    iUncut++;
                    if (!Item.CutConfirmed) iCut++;
                }
            }
            // Uncut items (declined or never suggested) count against cutting. The result is 1 minus
            // the uncut share of all similar items, and -1 when none match. Example: 3 uncut out of
            // 10 gives 0.7.
            return new cProbability(iUncut == 0 ? -1 : 1-(double)iCut / iUncut, iUncut);
        }
    }
    /// <summary>
    /// A click copied into the history and tagged with the hash of its WAV path.
    /// </summary>
    internal class cWavClickCutHistoryItem : cWavClick
    {
        internal const long mlWAVE_PTH_HASH_INVALID = 0;
        internal long mlWavePthHash;
        internal cWavClickCutHistoryItem(cWavClick vModel, long vlWavePthHash)
            : base(vModel)
        {
            mlWavePthHash = vlWavePthHash;
        }
        internal cWavClickCutHistoryItem(cDataReader vDrd)
            : base(vDrd)
        {
            // Files older than 40102 are read with an Int32 hash. cWavClickCutHistory.Load already
            // returns before reading items from such files.
            if (vDrd.FileVersion < 40102)
            {
                gM.UnexpectedCase("");
                mlWavePthHash = vDrd.ReadInt32();
                return;
            }
            mlWavePthHash = vDrd.ReadInt64();
        }
        internal void SaveHistoryItem(cDataWriter vDwr)
        {
            // Writes the click fields first and the hash second, matching the order in which the
            // stream constructor reads them.
            Save(vDwr);
            vDwr.Write(mlWavePthHash);
        }

        internal bool MatchesWavFileAndPosition(cWavClickCutHistoryItem vItem)
        {
            if (mlWavePthHash != vItem.mlWavePthHash) return false;
            // Uses an exact double comparison, so an entry matches only at an identical start
            // time.
            if (mdStart_s != vItem.mdStart_s) return false;
            return true;
        }
    }
}
