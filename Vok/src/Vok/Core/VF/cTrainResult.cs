/*
 * Holds one vocable's accumulated training statistics: first and last training dates stored as
 * DateTime binary longs, a value blended from unit results, a unit count and a running average of
 * basic weights. AddUnitResult folds each finished unit into these fields, and
 * ChangeLastUnitResult recomputes the value when the last unit's result is revised; both go
 * through the static NewValue and ChangedValue. The caption properties convert to and from
 * culture-formatted text for table display and editing, treating a stored zero date as unset and
 * showing a placeholder for it. Save and Load stream the fields in one fixed order that both must
 * keep.
 */
using System;
using Vok.Core.Upgrade;

namespace Vok.Core.VF {
    /// <summary>
    ///     Training result for a single cVocable from the
    ///     cTrainHashObj, cTrainResultsAllAllUser, cTrainResultsUser
    ///     or cTrainResultsUnit objects.
    ///     Stores a pointer (mlHash) to the vocable.
    /// </summary>
    public class cTrainResult : cHashItem {
        #region Defaults

        #region FirstLearned-Default

        // needed for table
        // ReSharper disable once UnusedMember.Global
        internal static DateTime FirstLearnedDefault_UNUSED => gV.DtmMinValue;

        /// <summary>
        /// Placeholder shown for an unset first-learned date; FirstLearnedCaption's setter also
        /// recognizes this text and clears the field instead of parsing it.
        /// </summary>
        internal static string FirstLearnedDefaultCaption => msUNTRAINED_FIRST_LEARNED_CAPT;

        #endregion

        #region LastLearned-Default

        internal static DateTime LastLearnedDefault =>
            // needed for Table
            gV.DtmMinValue;

        internal static string LastLearnedDefaultCaption => msUNTRAINED_LAST_LEARNED_CAPT;

        #endregion

        #region Value-Default

        internal static byte ValueDefault => 0;

        internal static string ValueDefaultCaption => gV.CultStr(ValueDefault);

        #endregion

        #region UnitCount-Default

        internal static short UnitsDefault => 0;

        internal static string UnitsDefaultCaption => gV.CultStr(UnitsDefault);

        #endregion

        #region BasicWeightAvg-Default

        // needed for Table
        // ReSharper disable once UnusedMember.Global
        internal static short WeightAvgDefault_UNUSED => 0;

        #endregion

        #region Age-Default

        internal static string AgeDefaultCaption => msUNTRAINED_AGE_CAPT;

        #endregion

        #endregion

        #region Consts

        /// <summary>
        /// The setters compare entered text with these placeholders by value, so typing the
        /// placeholder back clears the matching date.
        /// </summary>
        private const string msUNTRAINED_FIRST_LEARNED_CAPT = "-----";
        private const string msUNTRAINED_LAST_LEARNED_CAPT = "-----";
        private const string msUNTRAINED_AGE_CAPT = "-----";

        /// <summary>
        /// A stored date of 0 marks the date as unset; the FirstLearned and LastLearned setters
        /// store 0 when given gV.DtmMinValue.
        /// </summary>
        private const long mlDATE_ZERO = 0;

        #endregion

        #region Structure

        #region Structure Values

        /// <summary>
        /// No property exposes myDummy; it is only copied, cleared, saved and loaded, which keeps
        /// its byte in the stream layout.
        /// </summary>
        private byte myDummy;
        private long     mlFirstLearned; //64 bit for serialized datetime
        private long     mlLastLearned;
        /// <summary>
        /// Zero means no value yet, as HasValue reports; NewValue clamps its result to 1..100, so
        /// AddUnitResult never stores 0.
        /// </summary>
        private byte     myValue;
        /// <summary>
        /// Held as a short, so AddUnitResult caps it at 32767.
        /// </summary>
        private short    mhUnitCount;
        /// <summary>
        /// Rounded average of the basic weights of all counted units, clamped to 0..255 to fit a
        /// byte.
        /// </summary>
        private byte     myBasicWeightAvg;

        #endregion

        /// <summary>
        /// The hash is copied only when vbCopyHash is true, so a result can take another's
        /// statistics while keeping its own link to its vocable.
        /// </summary>
        internal void CopyFrom(cTrainResult vSource, bool vbCopyHash) {
            if (vbCopyHash) mlHash = vSource.mlHash;
            myDummy = vSource.myDummy;
            mlFirstLearned = vSource.mlFirstLearned;
            mlLastLearned = vSource.mlLastLearned;
            myValue = vSource.myValue;
            mhUnitCount = vSource.mhUnitCount;
            myBasicWeightAvg = vSource.myBasicWeightAvg;
        }

        /// <summary>
        /// True when every statistic is zero; myDummy and the hash are not checked.
        /// </summary>
        internal bool IsClear
        {
            get
            { return mlFirstLearned == 0L && mlLastLearned == 0L && myValue == 0 && mhUnitCount == 0 &&
                     myBasicWeightAvg == 0; }
        }

        internal bool HasValue => myValue != 0;

        /// <summary>
        /// Resets the statistics only; mlHash is left as it is.
        /// </summary>
        internal void Clear() {
            myDummy = 0;
            mlFirstLearned = 0;
            mlLastLearned = 0;
            myValue = 0;
            mhUnitCount = 0;
            myBasicWeightAvg = 0;
        }

        #endregion

        #region Constructor, Destructor

        public cTrainResult() {
            Clear();
        }

        public void Dispose() {
            // empty
        }

        #endregion

        #region Properties

        #region Age

        public bool HasAge => mlLastLearned != 0L;

        /// <summary>
        /// The getter reports the difference between gV.IntOfDtm of now and of the last-learned
        /// date, or the placeholder when unset. The setter clears the date for the placeholder
        /// text; otherwise it rebuilds the last-learned date from now minus the entered number.
        /// </summary>
        public string AgeCaption {
            get {
                if (mlLastLearned == 0L) return AgeDefaultCaption;
                return gV.CultStr(gV.IntOfDtm(DateTime.Now) - gV.IntOfDtm(DateTime.FromBinary(mlLastLearned)));
            }
            set {
                var vsValue = value;
                if (vsValue == AgeDefaultCaption) {
                    mlLastLearned = 0L;
                    return;
                }

                int lAge = Math.Max(gV.CultInt(vsValue, -1), 0);
                if (lAge < 0) return;
                mlLastLearned = DateTime.FromOADate(gV.IntOfDtm(DateTime.Now) - gV.CultInt(vsValue)).ToBinary();
            }
        }

        #endregion

        #region FirstLearned

        /// <summary>
        /// The getter returns DateTime.FromBinary(0) for an unset field, and the setter turns
        /// gV.DtmMinValue back into that stored 0.
        /// </summary>
        internal DateTime FirstLearned {
            get {
                return DateTime.FromBinary(mlFirstLearned);
            }
            set {
                if (value == gV.DtmMinValue) mlFirstLearned = 0L;
                else mlFirstLearned = value.ToBinary();
            }
        }

        internal string FirstLearnedCaption {
            get {
                if (mlFirstLearned == mlDATE_ZERO) return FirstLearnedDefaultCaption;
                return gV.CultStr(DateTime.FromBinary(mlFirstLearned), false);
            }
            set {
                var vsValue = value;
                if (vsValue == FirstLearnedDefaultCaption) {
                    mlFirstLearned = mlDATE_ZERO;
                    return;
                }

                // Text that fails to parse falls back to DateTime.MinValue and leaves the field
                // unchanged; a parsed date later than today is clamped by gV.MinDtm, so a date
                // next week is stored as today's date.
                DateTime vdtTmp = gV.MinDtm(gV.CultDtm(vsValue, DateTime.MinValue), DateTime.Now.Date);
                if (vdtTmp != DateTime.MinValue) mlFirstLearned = vdtTmp.ToBinary();
                //: UI don't set dates > now (left for compatibility).
            }
        }

        #endregion

        #region LastLearned

        internal DateTime LastLearned {
            get {
                return DateTime.FromBinary(mlLastLearned);
            }
            set {
                if (value == gV.DtmMinValue) mlLastLearned = 0L;
                else mlLastLearned = value.ToBinary();
            }
        }

        public string LastLearnedCaption {
            get {
                if (mlLastLearned == mlDATE_ZERO) return LastLearnedDefaultCaption;
                return gV.CultStr(DateTime.FromBinary(mlLastLearned), false);
            }
            set {
                var vsValue = value;
                if (vsValue == LastLearnedDefaultCaption) {
                    mlLastLearned = mlDATE_ZERO;
                    return;
                }

                // Same parsing as FirstLearnedCaption: unparsable text changes nothing, and future
                // dates are stored as today's date.
                DateTime vdtTmp = gV.MinDtm(gV.CultDtm(vsValue, DateTime.MinValue), DateTime.Now.Date);
                if (vdtTmp != DateTime.MinValue) mlLastLearned = vdtTmp.ToBinary();
                //: UI don't set dates > now (left for compatibility).
            }
        }

        #endregion

        #region Value

        internal byte Value {
            get { return myValue; }
            set { myValue = value; }
        }

        internal string ValueCaption {
            get { return gV.CultStr(myValue); }
            // Parsed with gV.CultByt, so a value has to fit a byte.
            set { myValue = gV.CultByt(value); }
        }

        #endregion

        #region Units

        internal short UnitCount {
            get { return mhUnitCount; }
            set { mhUnitCount = value; }
        }

        internal string UnitCountCaption {
            get { return gV.CultStr(mhUnitCount); }
            set { mhUnitCount = gV.CultSho(value); }
        }

        #endregion

        #region BasicWeightAvg

        internal byte BasicWeightAvg {
            get { return myBasicWeightAvg; }
            set { myBasicWeightAvg = value; }
        }

        #endregion

        #endregion

        #region Method "Save", "Load"

        /// <summary>
        /// The order and widths written here (byte, long, long, byte, short, byte) are the record
        /// layout, and Load reads them back in the same order; mlHash is not written by this
        /// method.
        /// </summary>
        internal override void Save(cDataWriter vDwr) {
            vDwr.Write(myDummy);
            vDwr.Write(mlFirstLearned);
            vDwr.Write(mlLastLearned);
            vDwr.Write(myValue);
            vDwr.Write(mhUnitCount);
            vDwr.Write(myBasicWeightAvg);
        }

        internal override void Load(cDataReader vDrd) {
            myDummy = vDrd.ReadByte();
            mlFirstLearned = vDrd.ReadInt64();
            mlLastLearned = vDrd.ReadInt64();
            myValue = vDrd.ReadByte();
            mhUnitCount = vDrd.ReadInt16();
            myBasicWeightAvg = vDrd.ReadByte();
        }

        #endregion

        #region Import from Upgrade

        /// <summary>
        /// Keeps whichever result has more units: with 5 units here and 3 in the old result nothing
        /// changes, and equal counts also keep the current data. Old single-precision dates are
        /// converted with gV.LngOfDateSng.
        /// </summary>
        internal void ImportFromResult(cResult_OLD vResult) {
            if (mhUnitCount >= vResult.mhUnits) return;

            mlFirstLearned = gV.LngOfDateSng(vResult.mfFirstLearned);
            mlLastLearned = gV.LngOfDateSng(vResult.mfLastLearned);
            myValue = vResult.myValue;
            mhUnitCount = vResult.mhUnits;
            myBasicWeightAvg = vResult.myWeightAvg;
            if (gV.Confirm(false) && IsClear) gM.UnexpectedCase();
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Records one finished unit: stamps the dates, blends the unit value into myValue, updates
        /// the weight average and increments the count.
        /// </summary>
        internal void AddUnitResult(int viUnitValue, DateTime vtNow, 
            float vfUnitWeight_1, int viBasicWeight_100) {
            // The first-learned date is set only while still unset, so later units move only
            // LastLearned.
            if (FirstLearned <= gV.DtmMinValue) FirstLearned = vtNow;
            LastLearned = vtNow;
            myValue = (byte)NewValue(myValue, viUnitValue, vfUnitWeight_1);
            // Rebuilds the weight sum from the old count and average before adding the new weight;
            // e.g. 3 units averaging 40 plus a new weight of 60 gives 120 + 60 = 180, and 180 / 4
            // = 45.
            int iBasValueSum = mhUnitCount * myBasicWeightAvg + viBasicWeight_100;
            int wua = gV.DivRound(iBasValueSum, mhUnitCount + 1);
            myBasicWeightAvg = (byte)gV.MinMaxInt(wua, 0, 255);
            // The count is incremented last because the average above must divide by the old count
            // plus one.
            mhUnitCount = (short)Math.Min(mhUnitCount+1, 32767);
        }

        /// <summary>
        /// Replaces the effect of the last unit's preliminary result with its new result; with a
        /// unit count of 1 or less ChangedValue treats the preliminary unit as the only one.
        /// </summary>
        internal void ChangeLastUnitResult(int viNewUnitValue, float vfNewUnitWeight_1, 
            int viPrelimUnitValue, float vfPrelimUnitWeight_1) {
            myValue = (byte) ChangedValue(myValue, mhUnitCount, viNewUnitValue, vfNewUnitWeight_1, viPrelimUnitValue,
                vfPrelimUnitWeight_1);
        }
        /// <summary>
        /// Blends the old value and the unit value by the unit weight; e.g. old 50, unit 80, weight
        /// 0.25 gives 0.75 * 50 + 0.25 * 80 = 57.5, which Convert.ToInt32 rounds to even, giving
        /// 58.
        /// </summary>
        internal static int NewValue(int viOldValue, int viUnitValue, float vfUnitWeight_1) {
            gM.AssertTrue(vfUnitWeight_1 > 0f);
            
            // An old value of 0 means there is nothing to blend, so the unit value is taken
            // directly, clamped to 1..100.
            if (viOldValue == 0) {
                return gV.MinMaxInt(viUnitValue, 1, 100);
            }
            return(gV.MinMaxInt(System.Convert.ToInt32((1f - vfUnitWeight_1) * viOldValue + vfUnitWeight_1 * viUnitValue), 1, 100));
        }

        internal static int ChangedValue(int viCurValue, int viCurUnitCount,
            int viNewUnitValue, float vfNewUnitWeight_1,
            int viPrelimUnitValue, float vfPrelimUnitWeight_1) {
            var viOldValue = 0;
            // Without a current value, or with one unit at most, the preliminary unit was all
            // there was, so the value is rebuilt from the new unit alone.
            if (viCurValue == 0 || viCurUnitCount <= 1) {
                // No Value => use new Unit Value
                viOldValue = 0;
            } else if (vfPrelimUnitWeight_1 >= 1f) {
                //  NewValue = NewUnitValue * Unitweight+ CurValue * (1-UnitWeight) 
                viOldValue = 0;
            } else {
                // CurValue = OldValue * Unitweight+ PrelimUnitValue * (1-UnitWeight) 
                // =>
                viOldValue = gV.MinMaxInt(
                        System.Convert.ToInt32((viCurValue - vfPrelimUnitWeight_1 * viPrelimUnitValue) /
                            (1f - vfPrelimUnitWeight_1)),
                        1, 100);
            }
            return NewValue(viOldValue, viNewUnitValue, vfNewUnitWeight_1);
        }

        #endregion
    }
}
