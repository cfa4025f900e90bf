/*
 * Holds one question-answer record for a vocabulary entry: its box number, mismatch, try count and
 * time, the question direction and content kind, four marker strings for words and phrases, and
 * three nested cCT records. Clear resets a record for reuse and CopyFrom duplicates one field by
 * field. StoreExamResult and RestoreExamResult copy the four progress values to and from the
 * miExamRes* fields. Save writes a fixed field order to a cDataWriter, and Load reads that order
 * back but skips or narrows fields by FileVersion. LoadVT2 reads an older cInput layout that also
 * carries miFillInOffset_VT2. The values mjSys, mjGroup and miActiveFillIn are stored plus one, so
 * -1 is written as 0.
 */
using System;
using Vok.Core.Training.Sys;
using Vok.Core.Upgrade;
using Vok.Core.VF;

namespace Vok.Core.Training {
    /// <summary>
    /// Abf = abfrage (question).
    /// Describes a Q-A-relation:
    /// boxnr of one voc
    /// either word or phrase or both.
    /// </summary>
    class cAbf {
        //-----------------------------------------------------------------------------------------
        // Declarations
        //-----------------------------------------------------------------------------------------
        const int miCT_USED_COUNT = 3; // number reserved for CTs may be more
        /// <summary>
        /// IsLearned compares miBox against this value only when no cSysGroup is supplied, and
        /// EvaluateMemoOrCrossword sets miBox to it for a learned result, so the two must agree.
        /// </summary>
        const int miBOX_LEARNED_IF_NO_SYS_GROUP = 4; // =miBOX_MAX_V7 + 1

        /// <summary>
        /// Two integer values kept per CT slot; Save, Load and LoadVT2 each handle exactly these
        /// two ints in the same order, so all three must stay in step with each other and with the
        /// outer record's layout.
        /// </summary>
        public class cCT {
            /// <summary>
            /// Feeds into cAbf.miREQ_VERSION, which takes the larger of 30000 and this value.
            /// </summary>
            public const int miREQ_VERSION = 30000;
            public int miVisiblePhrCount;
            public int miVscValue;

            public void Clear() {
                miVisiblePhrCount = 0;
                miVscValue = 0;
            }

            public void CopyFrom(cCT vModel) {
                miVisiblePhrCount = vModel.miVisiblePhrCount;
                miVscValue = vModel.miVscValue;
            }

            public void Save(cDataWriter vDwr) {
                vDwr.Write(miVisiblePhrCount);
                vDwr.Write(miVscValue);
            }

            /// <summary>
            /// Reads the older cInput layout, in the same field order that Save writes and Load
            /// reads.
            /// </summary>
            public void LoadVT2(cInput vInput) {
                miVisiblePhrCount = vInput.ReadInt();
                miVscValue = vInput.ReadInt();
            }

            public void Load(cDataReader vDrd) {
                miVisiblePhrCount = vDrd.ReadInt32();
                miVscValue = vDrd.ReadInt32();
            }
        }

        public const long mlHASH_UNKNOWN = 0;

        /// <summary>
        /// The integer handle of an cVoc which I'm interested in.
        /// </summary>
        public int miVocID;
        /// <summary>
        /// Zero (mlHASH_UNKNOWN) after Clear, after LoadVT2, and after Load of files older than
        /// version 40025; otherwise Load reads it as 32 bits up to version 40102 and as 64 bits
        /// from then on.
        /// </summary>
        public long mlHash; // for VF 4.2.xx
        /// <summary>
        /// Zero-based. Save writes it plus one and Load subtracts one; LoadVT2 and files older than
        /// version 40013 give 0.
        /// </summary>
        public int mjSys;

        /// <summary>
        /// If nBox > cSys.BoxCount then it's unlearned.
        /// </summary>
        public int miBox;
        /// <summary>
        /// cAbfs.PrepareEvalForTrainingExam replaces it with 100 minus its value, so after that
        /// call 100 means no mismatch, and the navigation helpers in cAbfs treat 100 as complete.
        /// </summary>
        public int miMis_100; // mismatch in percent (0..100)
        public int miTry;
        public int miTime_cs; // centiseconds
        /// <summary>
        /// Snapshot of miBox, miMis_100, miTry and miTime_cs taken by StoreExamResult and put back
        /// by RestoreExamResult; ClearExamResult zeroes only these four.
        /// </summary>
        public int miExamResBox;
        public int miExamResMis;
        public int miExamResTry;
        public int miExamResTime;
        /// <summary>
        /// Clear sets -1, which cAbfEvals.GetFromAbf skips. Save writes it plus one, so -1 becomes
        /// 0 on disk, and cAbfs.GroupCount is the largest value plus one.
        /// </summary>
        public int mjGroup;

        public enum nDirec { Lang1ToLang2, Lang2ToLang1, Random }
        public nDirec meDirec;
        public gM.nAbfCont meCont;
        public gM.nBlock meBlock;

        /// <summary>
        /// One marker character per position. cAbfs looks for '3' at a position (AsksForPhr,
        /// Split), and Split rewrites such positions to '2', '1' or '0'.
        /// </summary>
        public string msQWrdMx;
        public string msAWrdMx;
        public string msQPhrMx;
        public string msAPhrMx;

        /// <summary>
        /// SuperLenOfLang_UNUSED maps language 1 or 2 to the question or answer length through
        /// meDirec.
        /// </summary>
        public int miSuperLenQ;
        public int miSuperLenA;
        /// <summary>
        /// Only LoadVT2 assigns it from input; Save does not write it and Load leaves it as it was.
        /// </summary>
        public int miFillInOffset_VT2;
        public int miFillInCount;
        /// <summary>
        /// Save writes it plus one and both loaders subtract one, so the -1 default round-trips as
        /// 0.
        /// </summary>
        public int miActiveFillIn = -1; // ltm.
        /// <summary>
        /// CT() indexes this array by casting gM.nCT. The constructor fills every slot, so Clear,
        /// CopyFrom, Save and Load can use each entry without a null check.
        /// </summary>
        cCT[] mCT = new cCT[miCT_USED_COUNT];
        public string msCatMatch;
        public int miSortValue;

        /// <summary>
        /// With a system group, any box above its BoxCount counts as learned: BoxCount 5 with miBox
        /// 6 gives true. Without one, only the exact value 4 counts.
        /// </summary>
        public bool IsLearned(cSysGroup vSysGroup) {
            if (vSysGroup != null) {
                return miBox > vSysGroup.BoxCount;
            } else {
                return miBox == miBOX_LEARNED_IF_NO_SYS_GROUP;
            }
        }


        //-------------------------------------------------------------------------------------
        // Methods
        //-------------------------------------------------------------------------------------

        public cAbf() {
            // Each slot gets its own cCT; later calls clear or overwrite these objects in place
            // and never replace them.
            for (int jCT = 0; jCT < miCT_USED_COUNT; jCT++) mCT[jCT] = new cCT();
        }

        /// <summary>
        /// Resets the record for reuse by cAbfs.AddNew. The nested cCT objects are cleared in
        /// place, and miSortValue is the one field left untouched.
        /// </summary>
        public void Clear() {
            miVocID = 0;
            mlHash = mlHASH_UNKNOWN;
            mjSys = 0;
            miBox = 0;
            miMis_100 = 0;
            miTry = 0;
            miTime_cs = 0;
            miExamResBox = 0;
            miExamResMis = 0;
            miExamResTry = 0;
            miExamResTime = 0;
            // Puts the record in no group, so cAbfEvals skips it and it does not raise
            // cAbfs.GroupCount.
            mjGroup = -1; // rfu
            meDirec = nDirec.Lang1ToLang2;
            meCont = gM.nAbfCont.Translation;
            meBlock = gM.nBlock.None;
            msQWrdMx = "";
            msAWrdMx = "";
            msQPhrMx = "";
            msAPhrMx = "";
            miSuperLenQ = 0;
            miSuperLenA = 0;
            miFillInOffset_VT2 = 0;
            miFillInCount = 0;
            for (int jCT = 0; jCT < miCT_USED_COUNT; jCT++) mCT[jCT].Clear();
            miActiveFillIn = -1;
            msCatMatch = "";
        }

        /// <summary>
        /// Nested cCT values are copied into this record's own cCT objects, so the two records
        /// don't share them; miSortValue is not copied.
        /// </summary>
        public void CopyFrom(cAbf vAbf) {
            //.............................................................
            miVocID = vAbf.miVocID;
            mlHash = vAbf.mlHash;
            mjSys = vAbf.mjSys;
            miBox = vAbf.miBox;
            miMis_100 = vAbf.miMis_100;
            miTry = vAbf.miTry;
            miTime_cs = vAbf.miTime_cs;
            miExamResBox = vAbf.miExamResBox;
            miExamResMis = vAbf.miExamResMis;
            miExamResTry = vAbf.miExamResTry;
            miExamResTime = vAbf.miExamResTime;
            mjGroup = vAbf.mjGroup;
            meDirec = vAbf.meDirec;
            meCont = vAbf.meCont;
            meBlock = vAbf.meBlock;
            msQWrdMx = vAbf.msQWrdMx;
            msAWrdMx = vAbf.msAWrdMx;
            msQPhrMx = vAbf.msQPhrMx;
            msAPhrMx = vAbf.msAPhrMx;
            miSuperLenQ = vAbf.miSuperLenQ;
            miSuperLenA = vAbf.miSuperLenA;
            miFillInOffset_VT2 = vAbf.miFillInOffset_VT2;
            miFillInCount = vAbf.miFillInCount;
            //.............................................................
            for (int jCT = 0; jCT < miCT_USED_COUNT; jCT++) {
                mCT[jCT].CopyFrom(vAbf.mCT[jCT]);
            } // jCT
            //.............................................................
            miActiveFillIn = vAbf.miActiveFillIn; // ltm.
            msCatMatch = vAbf.msCatMatch;
            //.............................................................
        } // CopyFrom


        //........................................................................
        // save and restrore exam results


        public void ClearExamResult() {
            miExamResBox = 0;
            miExamResMis = 0;
            miExamResTry = 0;
            miExamResTime = 0;
        }


        /// <summary>
        /// Used with RestoreExamResult so that progress values changed after this call can be put
        /// back later.
        /// </summary>
        public void StoreExamResult() {
            miExamResBox = miBox;
            miExamResMis = miMis_100;
            miExamResTry = miTry;
            miExamResTime = miTime_cs;
        }


        /// <summary>
        /// Overwrites the live progress values with the last snapshot, or with zeros if
        /// ClearExamResult ran after it.
        /// </summary>
        public void RestoreExamResult() {
            miBox = miExamResBox;
            miMis_100 = miExamResMis;
            miTry = miExamResTry;
            miTime_cs = miExamResTime;
        }


        //........................................................................
        // Save


        public void Save(cDataWriter vDwr) {
            // This field order is the format Load reads. The hash is written as a long, which
            // matches Load only for FileVersion 40102 and later; miFillInOffset_VT2 is not
            // written.
            vDwr.Write(miVocID);
            vDwr.Write(mlHash);
            // Written plus one so the -1 group and index defaults are never negative on disk; Load
            // subtracts one again.
            vDwr.Write(mjSys + 1);
            vDwr.Write(miBox);
            vDwr.Write(miMis_100);
            vDwr.Write(miTry);
            vDwr.Write(miTime_cs);
            vDwr.Write(mjGroup + 1);
            vDwr.Write((int)meDirec);
            vDwr.Write((int)meCont);
            vDwr.Write((int)meBlock);
            vDwr.Write(msQWrdMx);
            vDwr.Write(msAWrdMx);
            vDwr.Write(msQPhrMx);
            vDwr.Write(msAPhrMx);
            vDwr.Write(miSuperLenQ);
            vDwr.Write(miSuperLenA);
            vDwr.Write(miFillInCount);
            vDwr.Write(miActiveFillIn + 1); // ltm.
            //..........................................................
            for (int jCT = 0; jCT < miCT_USED_COUNT; jCT++) mCT[jCT].Save(vDwr);
            //..........................................................
        } // Save

        //........................................................................
        // Load two variants


        public void LoadVT2(cInput vInput) {
            if (!gM.AssertTrue(true)) return;
            miVocID = vInput.ReadInt();
            // The older layout carries no hash and no system index, so both take their defaults.
            mlHash = mlHASH_UNKNOWN;
            mjSys = 0;
            miBox = vInput.ReadInt();
            miMis_100 = vInput.ReadInt();
            miTry = vInput.ReadInt();
            miTime_cs = vInput.ReadInt();
            mjGroup = vInput.ReadInt() - 1;
            meDirec = (nDirec)vInput.ReadInt();
            // Because the read itself is inside the try, any exception from it leaves Translation
            // here.
            try {
                meCont = (gM.nAbfCont)vInput.ReadInt();
            } catch {
                // Enum not defined = possibly using other VF version.
                meCont = gM.nAbfCont.Translation;
            }
            try {
                meBlock = (gM.nBlock)vInput.ReadInt();
            } catch {
                // Enum not defined = possibly using other VF version.
                meBlock = gM.nBlock.None;
            }
            msQWrdMx = vInput.ReadStrAndRestore();
            msAWrdMx = vInput.ReadStrAndRestore();
            msQPhrMx = vInput.ReadStrAndRestore();
            msAPhrMx = vInput.ReadStrAndRestore();
            miSuperLenQ = vInput.ReadInt();
            miSuperLenA = vInput.ReadInt();
            miFillInOffset_VT2 = vInput.ReadInt();
            miFillInCount = vInput.ReadInt();
            //..........................................................
            miActiveFillIn = vInput.ReadInt() - 1;
            //..........................................................
            for (int jCT = 0; jCT < miCT_USED_COUNT; jCT++) mCT[jCT].LoadVT2(vInput);
            //..........................................................
        } // LoadVT2


        /// <summary>
        /// Reads fields in Save's order, gated by FileVersion: no hash before 40025, a 32-bit hash
        /// before 40102 and a 64-bit hash after, and no system index before 40013. For example, a
        /// version 40050 file reads a 32-bit hash that is widened into mlHash.
        /// </summary>
        public void Load(cDataReader vDrd) {
            miVocID = vDrd.ReadInt32();
            if (vDrd.FileVersion < 40025) {
                mlHash = mlHASH_UNKNOWN;
            } else if (vDrd.FileVersion < 40102) {
                mlHash = vDrd.ReadInt32();
            } else {
                mlHash = vDrd.ReadInt64();
            }
            if (vDrd.FileVersion < 40013) {
                mjSys = 0;
            } else {
                mjSys = vDrd.ReadInt32() - 1;
            }
            miBox = vDrd.ReadInt32();
            miMis_100 = vDrd.ReadInt32();
            miTry = vDrd.ReadInt32();
            miTime_cs = vDrd.ReadInt32();
            mjGroup = vDrd.ReadInt32() - 1;
            meDirec = (nDirec)vDrd.ReadInt32();
            // Here the value is read before the try, so a failing read propagates instead of
            // falling back to Translation.
            int iTmp = vDrd.ReadInt32();
            try {
                meCont = (gM.nAbfCont)iTmp;
            } catch {
                // Enum not defined = possibly using other VF version.
                meCont = gM.nAbfCont.Translation;
            }
            iTmp = vDrd.ReadInt32();
            try {
                meBlock = (gM.nBlock)iTmp;
            } catch {
                // Enum not defined = possibly using other VF version.
                meBlock = gM.nBlock.None;
            }
            msQWrdMx = vDrd.ReadString();
            msAWrdMx = vDrd.ReadString();
            msQPhrMx = vDrd.ReadString();
            msAPhrMx = vDrd.ReadString();
            miSuperLenQ = vDrd.ReadInt32();
            miSuperLenA = vDrd.ReadInt32();
            miFillInCount = vDrd.ReadInt32();
            // The file holds the value plus one, so 0 restores -1.
            miActiveFillIn = vDrd.ReadInt32() - 1;
            for (int jCT = 0; jCT < miCT_USED_COUNT; jCT++) mCT[jCT].Load(vDrd);
        } // Load

        //........................................................................
        // Properties
        //........................................................................


        internal bool AsksForWrd_UNUSED {
            get {
                return gV.StrContains(msQWrdMx, '3');
            }
        }


        internal bool AsksForPhr {
            get {
                // Looks for the same '3' marker that cAbfs.Split looks for in each phrase
                // position.
                return gV.StrContains(msQPhrMx, '3');
            }
        }


        internal int SuperLenOfLang_UNUSED(int viLang) {
            // Random falls into the else branch and is treated like Lang2ToLang1.
            if (meDirec == nDirec.Lang1ToLang2) {
                if (viLang == 1) {
                    // Frage
                    return miSuperLenQ;
                } else {
                    return miSuperLenA;
                }
            } else {
                if (viLang == 2) {
                    // Frage
                    return miSuperLenQ;
                } else {
                    return miSuperLenA;
                }
            }
        } // SuperLenOfLang

        //.....................................................


        internal int LangOfQU {
            // Only Lang1ToLang2 gives 1; Lang2ToLang1 and Random both give 2.
            get {
                if (meDirec == nDirec.Lang1ToLang2) {
                    return 1;
                } else {
                    return 2;
                }
            }
        }

        //.....................................................

        internal int LangOfAN {
            get {
                if (meDirec == nDirec.Lang1ToLang2) {
                    // For FormOrGap the answer is in the question's language. Otherwise it is in
                    // the other language. For example, Lang1ToLang2 with Translation gives answer
                    // language 2.
                    if (meCont == gM.nAbfCont.FormOrGap) {
                        return 1;
                    } else {
                        return 2;
                    }
                } else {
                    // Random reaches this branch too and is treated like Lang2ToLang1.
                    if (meCont == gM.nAbfCont.FormOrGap) {
                        return 2;
                    } else {
                        return 1;
                    }
                }
            }
        }



        //.......................................................................


        internal cCT CT(gM.nCT veCT) { return mCT[(int)veCT]; }

        /// <summary>
        /// Sets the result directly rather than through a system group: a learned result sets miBox
        /// to 4, which IsLearned(null) then reports as learned, and otherwise the box becomes 0.
        /// </summary>
        internal void EvaluateMemoOrCrossword(int viTry, int viMis_100, int viTime_cs, bool bLearned) {
            miTry = viTry;
            miMis_100 = viMis_100;
            miTime_cs = viTime_cs;
            if (bLearned) {
                miBox = miBOX_LEARNED_IF_NO_SYS_GROUP;
            } else {
                miBox = 0;
            }
        }

        /// <summary>
        /// The larger of 30000 and cCT's required version; cAbfs applies the same maximum to this
        /// value.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(30000, cCT.miREQ_VERSION);
    }
}
