/*
 * Keeps running totals of learning units, study time in centiseconds, vocabularies learned, value
 * and points, and presents them as counts, an average, and hours and minutes. Totals start at
 * zero, come from an old-format input or a data reader, or are given directly. AddToStat then adds
 * increments to them. Save and Load share one five-field order, and CheckStringUncoded renders the
 * same fields as text.
 */
using System.Text;
using System.IO; // For <cUserStatSum>

namespace Vok.Core.User {
    /* XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
     * Uses no "su", neither "vc..()" resp. "vu...()" functions.
     * XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX
     */

    public class cUserStatSum {
        internal const int miREQ_VERSION = 30000;
        internal int miUnitCount;
        internal int miTime_cs;
        internal int miVocsLearned;
        internal int miValue;
        internal int miPoints;

        private const int miCENTI_SECONDS_PER_HOUR = 360000;
        private const int miCENTI_SECONDS_PER_MINUTE = 6000;

        public int UnitCount { get { return miUnitCount; } }
        public int VocsLearned { get { return miVocsLearned; } }
        /// <summary>
        /// Returns -1 instead of dividing when no units were counted. With units it divides in
        /// floating point, so 30 vocabularies in 4 units give 7.5.
        /// </summary>
        public double AverageVocsPerUnit {
            get { return miUnitCount == 0 ? -1 : ((double)miVocsLearned) / miUnitCount; }
        }
        /// <summary>
        /// Hours go through gV.CultStr, while minutes go through gV.CultStrDigits with 2 digits.
        /// </summary>
        public string HoursAndMinutes { get { return gV.CultStr(Hours) + ":" + gV.CultStrDigits(Minutes, 2, true); } }
        public int Hours { get { return gV.DivFloor(miTime_cs, miCENTI_SECONDS_PER_HOUR); } }
        /// <summary>
        /// Only the time left within the current hour is used here. For 450000 centiseconds, 450000
        /// % 360000 leaves 90000, which is passed to gV.DivFloor with 6000 centiseconds per minute.
        /// </summary>
        public int Minutes { get { return gV.DivFloor((miTime_cs % miCENTI_SECONDS_PER_HOUR), miCENTI_SECONDS_PER_MINUTE); } }
        public int Points { get { return miPoints; } }

        // ---------------------------------- VC's ---------------------------- //

        internal cUserStatSum() {
            Clear();
        }

        internal cUserStatSum(Upgrade.cInput vInput) { // UpgradeVT2
            if (!gM.AssertTrue(true)) return;

            LoadVT2(vInput);
        }

        internal cUserStatSum(gM.nVersion veVersion, cDataReader vDrd) {
            Load(veVersion, vDrd);
        }

        internal cUserStatSum(int viUnit, int viTime_cs, int viUnitVoc, int viValue, int viPoints) {
            miUnitCount = viUnit;
            miTime_cs = viTime_cs;
            miVocsLearned = viUnitVoc;
            miValue = viValue;
            miPoints = viPoints;
        }

        // --------------------------- Public Functions ----------------------- //

        private void Clear() {
            miUnitCount = 0;
            miTime_cs = 0;
            miVocsLearned = 0;
            miValue = 0;
            miPoints = 0;
        }

        // ------------------ Laden, Speichern etc -----------//

        private void LoadVT2(Upgrade.cInput vInput) { // UpgradeVT2
            if (!gM.AssertTrue(true)) return;
            // Reads the five fields in the same order that Save writes them.
            miUnitCount = vInput.ReadInt();
            miTime_cs = vInput.ReadInt();
            miVocsLearned = vInput.ReadInt();
            miValue = vInput.ReadInt();
            miPoints = vInput.ReadInt();
        }

        // --------------------------- Laden/Speichern (user.dat) ------------- //

        internal void Save(cDataWriter vDwr) {
            vDwr.Write(miUnitCount);
            vDwr.Write(miTime_cs);
            vDwr.Write(miVocsLearned);
            vDwr.Write(miValue);
            vDwr.Write(miPoints);
        }
        /// <summary>
        /// veVersion is not consulted, and the five fields are read as 32-bit integers in Save
        /// order.
        /// </summary>
        internal void Load(gM.nVersion veVersion, cDataReader vDrd) {
            miUnitCount = vDrd.ReadInt32();
            miTime_cs = vDrd.ReadInt32();
            miVocsLearned = vDrd.ReadInt32();
            miValue = vDrd.ReadInt32();
            miPoints = vDrd.ReadInt32();
        }

        //         ----

        internal void AddToStat(int viAddUnit, int viAddTime_cs, int viAddUnitVoc, int viAddSmiley, int viAddPoints) {
            miUnitCount += viAddUnit;
            miTime_cs += viAddTime_cs;
            miVocsLearned += viAddUnitVoc;
            miValue += viAddSmiley;
            miPoints += viAddPoints;
        }

        internal string CheckStringUncoded() { // Better than coding, because check must also find removed or added fields.
            // Appends the fields in Save order with no separator between them.
            StringBuilder xBrr = new StringBuilder();
            xBrr.Append(gV.DataStr(miUnitCount));
            xBrr.Append(gV.DataStr(miTime_cs));
            xBrr.Append(gV.DataStr(miVocsLearned));
            xBrr.Append(gV.DataStr(miValue));
            xBrr.Append(gV.DataStr(miPoints));
            return xBrr.ToString();
        }
    }

}
