/*
 * Holds the solved text and the offered choices of fill-in items, and moves them between an
 * in-memory fill-in set, a separator-delimited string and a binary cDataWriter/cDataReader stream.
 * cFillInPack is a list of cFillInPackItem. Each item keeps one text plus two parallel arrays,
 * choice texts and meds-signature strings, which RedimChoice sizes together. The pack writes an
 * Int32 item count and then lets each item write its own fields, and Load reads them back in the
 * same order, so Save and Load must change together. A missing signature is stored as an empty
 * string and read back as null.
 */
using System;
using System.Collections.Generic;


namespace Vok.Core.VP {


    internal class cFillInPack {
        /// <summary>
        /// The version this pack needs, taken through gV.MaxInt from the item's requirement and
        /// 30000.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(cFillInPackItem.miREQ_VERSION, 30000);


        /// <summary>
        /// Null after the parameterless constructor or after reading a zero count. ItemCount and
        /// Clear treat null as empty, while the indexer, Add and AddRange need a list to exist.
        /// </summary>
        private List<cFillInPackItem> mItems;





        internal cFillInPack() {
        }
        internal cFillInPack(int viExpectedItemCount) {
            mItems = new List<cFillInPackItem>(viExpectedItemCount);
        }
        internal cFillInPack(cDataReader vDrd) {
            Load(vDrd);
        }
        internal cFillInPack(cFillIns vFillIns) {
            mItems = new List<cFillInPackItem>(vFillIns.Count);
            foreach (cFillIn xFillIn in vFillIns.mFillIns) {
                mItems.Add(new cFillInPackItem(xFillIn, vFillIns.mFillRights));
            }
        }
        /// <summary>
        /// Reads the string form: an item count first, then each item consumes its own fields from
        /// the same split in sequence, so the item constructor decides how many fields one item
        /// takes.
        /// </summary>
        internal cFillInPack(string vsPack) {
            gV.cSplit xSplit;


            xSplit = new gV.cSplit(vsPack, cFillIns.maFIP_SEP);
            int iCount = xSplit.NextDataInt();
            mItems = new List<cFillInPackItem>(iCount);
            for (int i = 0; i < iCount; i++) {
                mItems.Add(new cFillInPackItem(xSplit));
            }
        }


        internal void Clear() {
            if (mItems != null) {
                mItems.Clear();
            }
        }


        internal bool IsEmpty {
            get { return ItemCount == 0; }
        }
        internal int ItemCount {
            get {
                if (mItems != null) {
                    return mItems.Count;
                } else {
                    return 0;
                }
            }
        }
        internal cFillInPackItem this[int vjItem] {
            get { return mItems[vjItem]; }
        }


        internal void AddRange(List<cFillInPackItem> vItems) {
            mItems.AddRange(vItems);
        }
        internal void Add(cFillInPackItem vItem) {
            mItems.Add(vItem);
        }


        internal static void SaveEmpty(cDataWriter vDwr) {
            vDwr.Write(0);
        }
        /// <summary>
        /// Layout is an Int32 item count followed by each item's fields. An empty or null list
        /// writes only the zero count, which Load turns back into an empty pack.
        /// </summary>
        internal void Save(cDataWriter vDwr) {
            if (IsEmpty) {
                SaveEmpty(vDwr);
                return;
            }


            vDwr.Write(ItemCount);
            foreach (cFillInPackItem xItem in mItems) {
                xItem.Save(vDwr);
            }
        }
        private void Load(cDataReader vDrd) {
            int iCount = vDrd.ReadInt32();
            if (iCount == 0) {
                Clear();
                return;
            }


            mItems = new List<cFillInPackItem>(iCount);
            for (int j = 0; j < iCount; j++) {
                mItems.Add(new cFillInPackItem(vDrd));
            }
        }
    }


    /// <summary>
    /// One fill-in: msVText plus choice texts and signatures at matching indexes. Both arrays are
    /// null when there are no choices, and ChoiceCount reports 0 then.
    /// </summary>
    internal class cFillInPackItem {
        internal const int miREQ_VERSION = 30000;




        private string msVText;
        private string[] msVTextChoices;
        private string[] msVMedsSignatures;









        internal cFillInPackItem(cDataReader vDrd) {
            Load(vDrd);
        }
        /// <summary>
        /// The fill-in's rights form a contiguous run of vFillRights starting at mjRightMin; with
        /// mjRightMin 4 and RightCount 2, the choices come from entries 4 and 5.
        /// </summary>
        internal cFillInPackItem(cFillIn vFillIn, List<cFillRight> vFillRights) {
            msVText = vFillIn.msVTextSolve;
            if (!vFillIn.HasRight) {
                RedimChoice(0);
                return;
            }


            RedimChoice(vFillIn.RightCount);
            for (int i = 0; i < vFillIn.RightCount; i++) {
                cFillRight xFillRight = vFillRights[vFillIn.mjRightMin + i];
                msVTextChoices[i] = xFillRight.msVTextCont;
                msVMedsSignatures[i] = (xFillRight.mVMedsSignature == null) ? "" : xFillRight.mVMedsSignature.ToStringV();
            }
        }
        /// <summary>
        /// A single chosen value becomes an item whose text and only choice are the same string.
        /// </summary>
        internal cFillInPackItem(cFillChoice vFillChoice) {
            msVText = vFillChoice.msVText;
            RedimChoice(1);
            msVTextChoices[0] = vFillChoice.msVText;
            msVMedsSignatures[0] = (vFillChoice.mVMedsSignature == null) ? "" : vFillChoice.mVMedsSignature.ToStringV();
        }
        /// <summary>
        /// Allocates both arrays with the same length so an index valid in one is valid in the
        /// other; zero or a negative count leaves them null.
        /// </summary>
        private void RedimChoice(int viCount) {
            if (viCount <= 0) {
                msVTextChoices = null;
                msVMedsSignatures = null;
            } else {
                msVTextChoices = new string[viCount];
                msVMedsSignatures = new string[viCount];
            }
        }
        /// <summary>
        /// Per item, the string holds the text, a choice count, then text and signature pairs. The
        /// texts pass through ConvertToVT7, while the signatures are kept as read.
        /// </summary>
        internal cFillInPackItem(gV.cSplit xSplitPack) {
            msVText = Core.VEntry.cVDataVT4.ConvertToVT7(xSplitPack.NextStr(), true);
            int iCount = xSplitPack.NextDataInt();
            if (iCount == 0) {
                RedimChoice(0);
                return;
            }


            RedimChoice(iCount);
            for (int i = 0; i < iCount; i++) {
                msVTextChoices[i] =Core.VEntry.cVDataVT4.ConvertToVT7(xSplitPack.NextStr(), true);
                msVMedsSignatures[i] = xSplitPack.NextStr();
            }
        }


        internal int ChoiceCount {
            get {
                if (msVTextChoices != null) {
                    return msVTextChoices.Length;
                } else {
                    return 0;
                }
            }
        }
        internal string VText {
            get { return msVText; }
        }
        internal string VTextChoice(int vjIChoice) {
            return msVTextChoices[vjIChoice];
        }
        /// <summary>
        /// An empty or null stored signature yields null, undoing the empty string the constructors
        /// store for a missing signature.
        /// </summary>
        internal Core.VEntry.cVMedsSignature VMedsSignature(int vjIChoice) {
            string sMedsSignature = msVMedsSignatures[vjIChoice];
            if (!string.IsNullOrEmpty(sMedsSignature)) {
                return new Core.VEntry.cVMedsSignature(sMedsSignature);
            }


            return null;
        }


        internal void Save(cDataWriter vDwr) {
            vDwr.Write(msVText);
            vDwr.Write(ChoiceCount);
            if (ChoiceCount == 0) {
                return;
            }


            for (int i = 0; i < ChoiceCount; i++) {
                vDwr.Write(msVTextChoices[i]);
                vDwr.Write(msVMedsSignatures[i]);
            }
        }
        /// <summary>
        /// Reads in exactly the order Save writes. A negative count leaves the arrays null, so the
        /// loop, bounded by ChoiceCount, reads no pairs.
        /// </summary>
        private void Load(cDataReader vDrd) {
            msVText = vDrd.ReadString();
            int iCount = vDrd.ReadInt32();


            RedimChoice(iCount);
            if (iCount == 0) {
                return;
            }


            for (int i = 0; i < ChoiceCount; i++) {
                msVTextChoices[i] = vDrd.ReadString();
                msVMedsSignatures[i] = vDrd.ReadString();
            }
        }
    }


}
