/*
 * Stores one history record of a user's study statistics as ten integers. A record is built from
 * an old-format input, from a current data reader, from a running statistics sum plus separate
 * counters, or from all ten values given directly. Save and Load write and read the fields in one
 * fixed order that differs from the declaration order, and LoadVT2 reads the old format in that
 * same order.
 */
namespace Vok.Core.User {
    internal class cUserHistory {

        internal const int miREQ_VERSION = 30000;
        internal int miDate;
        internal int miSessionCount;
        internal int miUnitCount;
        internal int miStudyTime_cs;
        internal int miUnitVoc;
        internal int miValueSum;
        internal int miPoints;
        internal int miVocsLearned;
        internal int miVocsEdited;
        internal int miEditPoints;

        internal cUserHistory(Upgrade.cInput vInput) { // UpgradeVT2
            if (!gM.AssertTrue(true)) return;
            LoadVT2(vInput);
        }

        internal cUserHistory(gM.nVersion veVersion, cDataReader vDrd) {
            Load(veVersion, vDrd);
        }

        /// <summary>
        /// The unit, time, value and point figures come from the statistics sum, and the sum's
        /// miVocsLearned fills miUnitVoc. The record's own miVocsLearned comes from viVocsLearned
        /// instead.
        /// </summary>
        internal cUserHistory(int viDate, int viSessionCount, cUserStatSum vStatSum, int viVocsLearned, int viVocsEdited, int viEditPoints) {
            miDate = viDate;
            miSessionCount = viSessionCount;
            miUnitCount = vStatSum.miUnitCount;
            miStudyTime_cs = vStatSum.miTime_cs;
            miUnitVoc = vStatSum.miVocsLearned;
            miValueSum = vStatSum.miValue;
            miPoints = vStatSum.miPoints;
            miVocsLearned = viVocsLearned;
            miVocsEdited = viVocsEdited;
            miEditPoints = viEditPoints;
        }

        internal cUserHistory(int viDate, int viSessionCount, int viUnitCount, int viStudyTime_cs, int viUnitVoc, 
            int viValueSum, int viPoints, int viVocsLearned, int viVocsEdited, int viEditPoints) {
            miDate = viDate;
            miSessionCount = viSessionCount;
            miUnitCount = viUnitCount;
            miStudyTime_cs = viStudyTime_cs;
            miUnitVoc = viUnitVoc;
            miValueSum = viValueSum;
            miPoints = viPoints;
            miVocsLearned = viVocsLearned;
            miVocsEdited = viVocsEdited;
            miEditPoints = viEditPoints;
        }

        // -------------------------------- Laden ----------------------------- //

        private void LoadVT2(Upgrade.cInput vInput) { // UpgradeVT2
            if (!gM.AssertTrue(true)) return;
            // Reads ten integers in the same order as Save, so miVocsLearned comes before
            // miValueSum.
            miDate = vInput.ReadInt();
            miSessionCount = vInput.ReadInt();
            miUnitCount = vInput.ReadInt();
            miStudyTime_cs = vInput.ReadInt();
            miUnitVoc = vInput.ReadInt();
            miVocsLearned = vInput.ReadInt();
            miValueSum = vInput.ReadInt();
            miPoints = vInput.ReadInt();
            miVocsEdited = vInput.ReadInt();
            miEditPoints = vInput.ReadInt();
        }

        /// <summary>
        /// The write order must match Load and LoadVT2 exactly, because any reordering shifts every
        /// following value when the record is read back.
        /// </summary>
        internal void Save(cDataWriter vDwr) {
            vDwr.Write(miDate);
            vDwr.Write(miSessionCount);
            vDwr.Write(miUnitCount);
            vDwr.Write(miStudyTime_cs);
            vDwr.Write(miUnitVoc);
            vDwr.Write(miVocsLearned);
            vDwr.Write(miValueSum);
            vDwr.Write(miPoints);
            vDwr.Write(miVocsEdited);
            vDwr.Write(miEditPoints);
        }

        /// <summary>
        /// veVersion is not consulted, so every version reads the same ten 32-bit integers in Save
        /// order.
        /// </summary>
        private void Load(gM.nVersion veVersion, cDataReader vDrd) {
            miDate = vDrd.ReadInt32();
            miSessionCount = vDrd.ReadInt32();
            miUnitCount = vDrd.ReadInt32();
            miStudyTime_cs = vDrd.ReadInt32();
            miUnitVoc = vDrd.ReadInt32();
            miVocsLearned = vDrd.ReadInt32();
            miValueSum = vDrd.ReadInt32();
            miPoints = vDrd.ReadInt32();
            miVocsEdited = vDrd.ReadInt32();
            miEditPoints = vDrd.ReadInt32();
        }
    }
}
