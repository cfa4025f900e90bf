/*
 * Keeps an ordered, 1-based list of cAbf records and the exam operations over it. mAbf grows
 * through ReDimAbf and is never shrunk; Clear, Load and LoadVT2 only reset miNAbf, so slots beyond
 * the count keep their objects, which AddNew clears and reuses. The navigation helpers find
 * records that are not finished, where finished means miBox 100 during an exam and miMis_100 100
 * otherwise; the PrepareEval* methods set those values. The sorting helpers reorder records by
 * block and by voc id, and Save/Load persist the count, each record and a wiki revision id. The
 * IExam members map 0-based task numbers onto the 1-based array.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Upgrade;
using Vok.Core.VF;

namespace Vok.Core.Training
{
    /// <summary>
    /// Abfs = Abfragen (questions).
    /// Sequence of Q-A-relations.
    /// </summary>
    public class cAbfs : IExam
    {
        //-------------------------------------------------------------------------------------
        // Declarations
        //-------------------------------------------------------------------------------------

        internal cAbf[] mAbf;
        /// <summary>
        /// Number of used slots, addressed as 1..miNAbf. Slot 0 holds an object, but every loop
        /// here starts at 1.
        /// </summary>
        private int miNAbf;

        /// <summary>
        /// After loading Abfs this is the revision id of Wiki, which was
        /// used for cCon creation at that time.
        /// Default 0 means "revision unknown".
        /// </summary>
        internal long mlWikiRevisionID;

        /// <summary>
        /// Highest allocated index. It starts at -1 so that the constructor's ReDimAbf(1) allocates
        /// and fills indices 0 and 1.
        /// </summary>
        private int miMAbf = -1;



        //-------------------------------------------------------------------------------------
        // Methods
        //-------------------------------------------------------------------------------------

        internal cAbfs() {
            ReDimAbf(1);
        }


        public int Count {
            get { return miNAbf; }
        }


        /// <summary>
        /// Only resets the count and revision id; the cAbf objects stay allocated and are cleared
        /// one by one when AddNew reuses them.
        /// </summary>
        internal void Clear() {
            miNAbf = 0;
            mlWikiRevisionID = 0;
        }


        internal int ValidIndex(int viIAbf) {
            // Clamps an index into 1..miNAbf.
            return gV.MinMaxInt(viIAbf, 1, miNAbf);
        }

        internal bool IsValidIndex(int viIAbf) {
            return viIAbf > 0 && viIAbf <= miNAbf;
        }



        /// <summary>
        /// When the count passes the allocated top it grows by 100 spare slots: with miMAbf 1,
        /// adding a second record allocates up to index 102.
        /// </summary>
        internal cAbf AddNew() {
            miNAbf++;
            if(miNAbf > miMAbf) {
                ReDimAbf(miNAbf + 100);
            }
            mAbf[miNAbf].Clear();
            return mAbf[miNAbf];
        } // AddNew



        /// <summary>
        /// Appends a copy of vExistingAbf with try, mismatch and time zeroed, then divides the
        /// question positions marked '3' between the two records. Where the fate string has
        /// vaSplitChar at that offset, the existing record gives up the position and the new one
        /// keeps it; otherwise the new one gives it up. A given-up position becomes '2' if the
        /// matching show-rest option is set, else '1' for words or '0' for phrases.
        /// </summary>
        internal void Split(cUnitOpt vUnitOpt, cAbf vExistingAbf, string vsWrdFate, string vsPhrFate,
            char vaSplitChar) {
            //-----------------------------------------------------
            miNAbf++;
            vUnitOpt.miNAbfSplit++;
            //-----------------------------------------------------
            if(miNAbf > miMAbf) ReDimAbf(miNAbf + 10);
            var NewAbf = mAbf[miNAbf];
            NewAbf.CopyFrom(vExistingAbf);
            NewAbf.miMis_100 = 0;
            NewAbf.miTry = 0;
            NewAbf.miTime_cs = 0;
            //-----------------------------------------------------
            char aSwitchTo = vUnitOpt.mbShowRestVocF ? '2' : '1';
            for(int iOfs = 0; iOfs < vExistingAbf.msQWrdMx.Length; iOfs++) {
                if(gV.StrContainsAtB(vExistingAbf.msQWrdMx, iOfs, '3')) {
                    if(gV.StrContainsAtB(vsWrdFate, iOfs, vaSplitChar)) {
                        vExistingAbf.msQWrdMx = gV.StrReplaceMid(vExistingAbf.msQWrdMx, iOfs, aSwitchTo);
                    } else {
                        NewAbf.msQWrdMx = gV.StrReplaceMid(NewAbf.msQWrdMx, iOfs, aSwitchTo);
                    }
                } // '3'
            }
            //-----------------------------------------------------
            aSwitchTo = vUnitOpt.mbShowRestSentF ? '2' : '0';
            for(int iOfs = 0; iOfs < vExistingAbf.msQPhrMx.Length; iOfs++) {
                if(gV.StrContainsAtB(vExistingAbf.msQPhrMx, iOfs, '3')) {
                    if(gV.StrContainsAtB(vsPhrFate, iOfs, vaSplitChar)) {
                        vExistingAbf.msQPhrMx = gV.StrReplaceMid(vExistingAbf.msQPhrMx, iOfs, aSwitchTo);
                    } else {
                        NewAbf.msQPhrMx = gV.StrReplaceMid(NewAbf.msQPhrMx, iOfs, aSwitchTo);
                    }
                } // '3'
            }
            //-----------------------------------------------------
        } // Split



        /// <summary>
        /// The array gets viNewDim + 1 elements so that index viNewDim is usable. Only the newly
        /// added slots get fresh cAbf objects, and a request not larger than miMAbf does nothing.
        /// </summary>
        private void ReDimAbf(int viNewDim) {
            // Do not subtract 1, since 0-based array would be OK for cAbfs.mAbf!
            if(viNewDim > miMAbf) {
                Array.Resize<cAbf>(ref mAbf, viNewDim + 1);
                for(int iAbf = miMAbf + 1; iAbf <= viNewDim; iAbf++) {
                    mAbf[iAbf] = new cAbf();
                }
                miMAbf = viNewDim;
            }
        }


        /// <summary>
        /// Returns miNAbf + 1 when no record is incomplete, which is 1 for an empty list.
        /// </summary>
        internal int IndexOfFirstIncomplete(bool vbExamRunning) {
            int i = 1;
            if(vbExamRunning) {
                while(i <= miNAbf && mAbf[i].miBox == 100) {
                    i++;
                }
            } else {
                while(i <= miNAbf && mAbf[i].miMis_100 == 100) {
                    i++;
                }
            }
            return i;
        } // IAbfStart


        /// <summary>
        /// Returns 0 when viCurIndex is 0 or less or when no earlier record is incomplete; slot 0
        /// itself is never tested. For example, from index 3 with records 2 and 1 complete, the
        /// result is 0.
        /// </summary>
        internal int IndexOfPrevIncomplete(bool vbExamRunning, int viCurIndex) {
            int i = 0;
            if(viCurIndex > 0) {
                i = viCurIndex - 1;
                if(vbExamRunning) {
                    while(i > 0 && mAbf[i].miBox == 100) {
                        i -= 1;
                    }
                } else {
                    while(i > 0 && mAbf[i].miMis_100 == 100) {
                        i -= 1;
                    }
                }
            } // viCurIndex > 0
            return i;
        }


        /// <summary>
        /// Returns miNAbf + 1 when no later record is incomplete, but 0 when viCurIndex is already
        /// at or past miNAbf, so callers must handle both values.
        /// </summary>
        internal int IndexOfNextIncomplete(bool vbExamRunning, int viCurIndex) {
            int i = 0;
            if(viCurIndex < miNAbf) {
                i = viCurIndex + 1;
                if(vbExamRunning) {
                    while(i <= miNAbf && mAbf[i].miBox == 100) {
                        i++;
                    }
                } else {
                    while(i <= miNAbf && mAbf[i].miMis_100 == 100) {
                        i++;
                    }
                }
            }
            return i;
        }


        /// <summary>
        /// Returns 0 when no record is incomplete or the list is empty.
        /// </summary>
        internal int IndexOfLastIncomplete(bool vbExamRunning) {
            int i = miNAbf;
            if(vbExamRunning) {
                while(i > 0 && mAbf[i].miBox == 100) {
                    i--;
                }
            } else {
                while(i > 0 && mAbf[i].miMis_100 == 100) {
                    i--;
                }
            }
            return i;
        }


        internal void RestoreExamResult() {
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                mAbf[jAbf].RestoreExamResult();
            }
        } // RestoreExamResult


        /// <summary>
        /// Turns mismatch into a score by replacing miMis_100 with 100 minus it, so 30 becomes 70.
        /// A record with tries and a nonzero box is set to box 100 and one try, so the exam
        /// navigation treats it as complete and CountTried counts it. Returns how many records were
        /// set that way.
        /// </summary>
        internal int PrepareEvalForTrainingExam() {
            int iTriedCount = 0;
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                mAbf[jAbf].miMis_100 = 100 - mAbf[jAbf].miMis_100;
                if(mAbf[jAbf].miTry > 0 && mAbf[jAbf].miBox > 0) {
                    // to prevent sorting to group 0 and avoid reexam.
                    mAbf[jAbf].miBox = 100;
                    mAbf[jAbf].miTry = 1;
                    iTriedCount++;
                } else {
                    mAbf[jAbf].miBox = 0; // no sorting to group 0 here.
                }
            }
            return iTriedCount;
        }


        /// <summary>
        /// Only counts records with at least one try and changes nothing.
        /// </summary>
        internal int PrepareEvalForConnectExam() {
            //-----------------------------------------------------
            // for possible compatibility with other exam modes

            int iTriedCount = 0;
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                if(mAbf[jAbf].miTry > 0) {
                    iTriedCount++;
                }
            }
            return iTriedCount;
        }


        /// <summary>
        /// Stops at the first record with the given content; false for an empty list.
        /// </summary>
        internal bool HasCont(gM.nAbfCont veICont) {
            bool bRes = false;
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                if(mAbf[jAbf].meCont == veICont) {
                    bRes = true;
                    break; // For
                }
            }
            return bRes;
        }

        internal void StoreExamResult() {
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                mAbf[jAbf].StoreExamResult();
            }
        }


        /// <summary>
        /// Average box value over all records: boxes 100, 0 and 50 give 50. An empty list gives 0.
        /// </summary>
        internal float Progress() {
            int i = 0;
            if(miNAbf > 0) {
                for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                    i += mAbf[jAbf].miBox;
                }
                return (float)((double)i / (double)miNAbf);
            } else {
                return 0;
            }
        }

        //........................................................................
        // Save Load two variants

        internal void Save(cDataWriter vDwr) {
            // The count comes first so Load knows how many records to read, and the revision id
            // follows the records.
            vDwr.Write(miNAbf);
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                mAbf[jAbf].Save(vDwr);
            }
            vDwr.Write(mlWikiRevisionID);
        }


        /// <summary>
        /// Rejects a negative count and rebuilds the list through AddNew, so reused slots are
        /// cleared before they are read. It then reserves 10 spare slots. The older layout has no
        /// revision id, so that is reset to 0.
        /// </summary>
        internal void LoadVT2(cInput vInput) {
            // VF 4 is not done with cDataReader.
            if(!gM.AssertTrue(true)) {
                return;
            }
            int iCount = vInput.ReadInt();
            if(iCount < 0) {
                throw new System.IO.InvalidDataException();
            }
            miNAbf = 0;
            for(int jAbf = 1; jAbf <= iCount; jAbf++) {
                AddNew().LoadVT2(vInput);
            }
            ReDimAbf(miNAbf + 10);
            mlWikiRevisionID = 0;
        }


        /// <summary>
        /// Same rebuild as LoadVT2; the revision id is present only in files from version 40025 on.
        /// </summary>
        internal void Load(cDataReader vDrd) {
            int iCount = vDrd.ReadInt32();
            if(iCount < 0) {
                throw new System.IO.InvalidDataException();
            }
            miNAbf = 0;
            for(int jAbf = 1; jAbf <= iCount; jAbf++) {
                AddNew().Load(vDrd);
            }
            ReDimAbf(miNAbf + 10);
            if(vDrd.FileVersion < 40025) {
                mlWikiRevisionID = 0;
            } else {
                mlWikiRevisionID = vDrd.ReadInt64();
            }
        } // Load

        //............................................


        internal int GroupCount {
            // The highest mjGroup plus one, so records in group -1 don't count. Groups -1, 0 and 3
            // give 4: the result sizes arrays by the largest index, not by the number of distinct
            // groups.
            get {
                int iMaxIGrp = -1;
                for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                    if(mAbf[jAbf].mjGroup > iMaxIGrp) {
                        iMaxIGrp = mAbf[jAbf].mjGroup;
                    }
                }
                return iMaxIGrp + 1;
            }
        }

        /// <summary>
        /// Counts exactly one try. PrepareEvalForTrainingExam sets tried records to 1, so they are
        /// counted after it runs.
        /// </summary>
        internal int CountTried {
            get {
                int iTriedCount = 0;
                for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                    if(mAbf[jAbf].miTry == 1) {
                        iTriedCount++;
                    }
                }
                return iTriedCount;
            }
        }


        /// <summary>
        /// Builds one string per record: for each category table in vCatMatch that vVF contains,
        /// the voc's reference text is passed through gV.SReplace with '\0' and (char)1, then
        /// followed by '\0'. Records whose voc is not found, and all records when no listed table
        /// exists, get an empty string. An exception ends the pass silently, so records not yet
        /// reached keep their earlier value.
        /// </summary>
        internal void CalcCatMatch(cVF vVF, cVFTableList vCatMatch) {
            const char cCATS_EXTERN = '\0';
            const char cCATS_INTERN = (char)1;
            if(miNAbf < 1) return;
            try {
                var CatMatch = new cVFTableList();
                foreach(string sTableName in vCatMatch.TableNames) {
                    if(vVF.ContainsCat(sTableName)) {
                        CatMatch.Add(sTableName);
                    }
                }
                for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                    cAbf vAbf = mAbf[jAbf];
                    if(!ReferenceEquals(vAbf, null)) {
                        vAbf.msCatMatch = "";
                        if(CatMatch.IsEmpty == false) {
                            cVoc vVoc = vVF.VocOfID(vAbf.miVocID);
                            if(!ReferenceEquals(vVoc, null)) {
                                var SB = new System.Text.StringBuilder();
                                foreach(string sTabName in CatMatch.TableNames) {
                                    string sCatExtern = vVoc.RefTextInternal(sTabName);
                                    SB.Append(gV.SReplace(sCatExtern, cCATS_EXTERN, cCATS_INTERN, false)).
                                        Append(cCATS_EXTERN);
                                }
                                vAbf.msCatMatch = SB.ToString();
                            }
                        }
                    }
                }
            } catch {
                // nothing
            }
        }


        /// <summary>
        /// Exchanges the two references, so each cAbf object moves with all its fields.
        /// </summary>
        internal void Swap(int viAbf1, int viAbf2) {
            cAbf vAbf1 = mAbf[viAbf1];
            mAbf[viAbf1] = mAbf[viAbf2];
            mAbf[viAbf2] = vAbf1;
        }


        /// <summary>
        /// Marks tried records as box 100 and the others as 0. It returns the time of the tried
        /// records in whole seconds, each clamped to 0..vfMaxTimePerEntry: times of 1250 cs and 400
        /// cs with a maximum of 10 give 10 + 4 = 14.
        /// </summary>
        internal int PrepareEvalForView(float vfMaxTimePerEntry) {
            double fTotalEvalTimeSec = 0;
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                if(mAbf[jAbf].miTry > 0) {
                    mAbf[jAbf].miBox = 100;
                    fTotalEvalTimeSec += gV.MinMaxDbl(mAbf[jAbf].miTime_cs / 100.0d, 0, vfMaxTimePerEntry);
                } else {
                    mAbf[jAbf].miBox = 0;
                }
            }
            return (int)Math.Floor(fTotalEvalTimeSec);
        }


        /// <summary>
        /// Swaps each position in turn with a random position in 1..miNAbf; a record may be swapped
        /// with itself.
        /// </summary>
        internal void MixAll() {
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                int iIAbf = gV.RndInt(1, miNAbf);
                Swap(jAbf, iIAbf);
            }
        }


        /// <summary>
        /// Makes two passes, first for records whose meBlock equals veFirstBlock and then for all
        /// the others. This gives a stable partition: blocks A, B, A, B with A first become records
        /// 1, 3, 2, 4. TempItems index 0 stays unused, matching the 1-based array.
        /// </summary>
        internal void SortSeparateBlocks(gM.nBlock veFirstBlock) {
            // separate first block from second block (both including empty first blocks)

            if(miNAbf <= 1) return;

            // Manually sort items for both blocks into arrays
            var TempItems = new cAbf[miNAbf + 1];

            // Always put things in original order
            int iNextTempItem = 0;
            for(int jBlock = 1; jBlock <= 2; jBlock++) {
                for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                    cAbf vAbf = mAbf[jAbf];
                    bool bTarget = false;
                    if(jBlock == 1) {
                        bTarget = (vAbf.meBlock == veFirstBlock);
                    } else {
                        bTarget = (vAbf.meBlock != veFirstBlock);
                    }
                    if(bTarget) {
                        iNextTempItem++;
                        TempItems[iNextTempItem] = vAbf;
                    }
                }
            }

            // Put back in the original array
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                mAbf[jAbf] = TempItems[jAbf];
            }
        } // SortSeparateBlocks


        /// <summary>
        /// Orders by miSortValue, which SortJoinEntries sets before sorting.
        /// </summary>
        private class cCompareBySortValue : IComparer<cAbf> {
            public int Compare(cAbf x, cAbf y) {
                if(x.miSortValue < y.miSortValue) {
                    return -1;
                } else if(x.miSortValue > y.miSortValue) {
                    return 1;
                } else {
                    return 0;
                }
            }
        }


        /// <summary>
        /// Gives 0 for an empty list or when no id is positive.
        /// </summary>
        internal int VocIDMax {
            get {
                int IDMax = 0;
                for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                    IDMax = Math.Max(IDMax, mAbf[jAbf].miVocID);
                }
                return IDMax;
            }
        }


        /// <summary>
        /// Each record's key is twice the index where its voc id first appeared, plus one if it is
        /// outside veFirstBlock. For example, ids 7, 5, 7 at indices 1..3 with blocks First, Other,
        /// Other get keys 2, 5, 3, so the order becomes records 1, 3, 2: both entries of id 7 sit
        /// together, with the first-block entry leading.
        /// </summary>
        internal void SortJoinEntries(gM.nBlock veFirstBlock) {
            // Order VocIDs by first appearance

            if(miNAbf <= 1) return;

            // Get sorted group indices of abfs
            var ItemOfID = new Dictionary<int, int>();
            for(int jAbf = 1; jAbf <= miNAbf; jAbf++) {
                cAbf vAbf = mAbf[jAbf];
                int iID = vAbf.miVocID;
                int iFirstItem;
                if(!ItemOfID.TryGetValue(iID, out iFirstItem)) {
                    // First appearance
                    ItemOfID[iID] = jAbf;
                    vAbf.miSortValue = jAbf * 2; // 2*1, 2*2, ...
                } else {
                    vAbf.miSortValue = iFirstItem * 2;
                }
                // Put firsts together
                if(vAbf.meBlock != veFirstBlock) {
                    vAbf.miSortValue += 1; // 2*1+1, 2*2+1, ...
                }
            }

            // sort by assigned value
            cSort<cAbf>.Sort(mAbf, 1, miNAbf, new cCompareBySortValue());
        }


        /// <summary>
        /// Orders by voc id only; ties are left to the stability requested from cSort.
        /// </summary>
        private class cCompareByVocID : IComparer<cAbf> {
            public int Compare(cAbf x, cAbf y) {
                if(x.miVocID < y.miVocID) {
                    return -1;
                } else if(x.miVocID > y.miVocID) {
                    return 1;
                } else {
                    return 0;
                }
            }
        }


        /// <summary>
        /// For each position in PermIndices, it walks forward while the neighbouring entries have
        /// the same voc id, each time taking the lower and higher of the two mAbf indices. If the
        /// record at the lower index is outside veFirstBlock and the one at the higher index is in
        /// it, the two trade places and the walk for that position stops. A different voc id also
        /// stops it.
        /// </summary>
        internal void SortWrdAndPhr(gM.nBlock veFirstBlock) {
            // Order VocIDs by first appearance, separated in word and phrase block

            if(miNAbf <= 1) return;

            // sort whole array by voc ID, stable
            int[] PermIndices = cSort<cAbf>.Sort(null, 1, mAbf, 1, miNAbf, new cCompareByVocID(), true);

            // Now look for duplicates, separated by at least one other ID
            // and where the first one(s) do not belong to the first block.
            for(int jAbf = 1; jAbf < miNAbf; jAbf++) {

                // Find next different average index
                int jAbfNext = jAbf;
                while(jAbfNext < miNAbf) {
                    jAbfNext++;

                    // Get indices for jAbf, jAbfNext in order
                    int jAbfFirst;
                    int iAbfLast;
                    if(PermIndices[jAbf] < PermIndices[jAbfNext]) {
                        iAbfLast = PermIndices[jAbf];
                        jAbfFirst = PermIndices[jAbfNext];
                    } else {
                        iAbfLast = PermIndices[jAbfNext];
                        jAbfFirst = PermIndices[jAbf];
                    }

                    cAbf vAbfLast = mAbf[iAbfLast];
                    cAbf vAbfFirst = mAbf[jAbfFirst];

                    if(vAbfLast.miVocID != vAbfFirst.miVocID) {
                        // go to next one
                        break;
                    }

                    // Move firsts together
                    if(vAbfLast.meBlock != veFirstBlock && vAbfFirst.meBlock == veFirstBlock) {
                        mAbf[iAbfLast] = vAbfFirst;
                        mAbf[jAbfFirst] = vAbfLast;

                        // go to next one
                        break;
                    }
                }
            } // jAbfStart
        } // SortWrdAndPhr


        public int TaskCount {
            get { return this.Count; }
        }

        /// <summary>
        /// IExam tasks are 0-based, so task 0 maps to mAbf[1]. Progress is the box value and the
        /// mark is miMis_100.
        /// </summary>
        public int TaskProgress(int vjTask) {
            return mAbf[vjTask + 1].miBox;
        }

        public int TaskMark(int vjTask) {
            return mAbf[vjTask + 1].miMis_100;
        }


        //-------------------------------------------------------------------------------------
        // Constants, Interfaces
        //-------------------------------------------------------------------------------------

        internal static int miREQ_VERSION = gV.MaxInt(30000, cAbf.miREQ_VERSION);
    }
}
