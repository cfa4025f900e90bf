/*
 * Holds the state of a sort-order dialog for the active V-file. PrepareShow takes the VF from the
 * act and starts the result as the current sort list, so Cancel, which changes nothing, leaves
 * Result with the unchanged current order. The choice, current and preferred lists are wrapped for
 * display against the same VF and UI. OK rebuilds the result from the three sort slots, and Result
 * adds a caption each time it is read.
 */
using Vok.Core;
using Vok.Core.User;

namespace Vok.Core.VF {
    public class uSort {
        private cSession mSession;
        private cUI mUI;

        private cVF mVF;
        private cShowArgs mShowArgs;
        private cVFFieldList mResult;

        public uSort(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() { }

        //API
        public void PrepareShow(cShowArgs vArgs) {
            mShowArgs = vArgs;
            mVF = vArgs.mAct.mVF;
            // The initial result is the same list object as the current sort list.
            mResult = vArgs.mListSortCur;
        }
        public System.Collections.ArrayList CalcSortItems() {
            return cSortFields.ToArrayList(mShowArgs.mListSortChoice, mVF, mUI);
        }

        public cSortFields CurSortFields {
            get { return new cSortFields(mShowArgs.mListSortCur, mVF, mUI); }
        }

        public cSortFields PrefSortFields {
            get { return new cSortFields(mShowArgs.mListSortPref, mVF, mUI); }
        }

        public cResult Result {
            get {
                // The caption is recomputed on every read, in one line or several lines depending
                // on mbCaptMultiLine.
                string lsCaption = cSortFields.Caption(mShowArgs.mbCaptMultiLine, mResult, mVF, mUI);
                return new cResult(mResult, lsCaption);
            }
        }

        public void Cancel () {}
        public void OK(object[] vSortItems, bool[] vbDescs) {
            mResult = new cVFFieldList();
            // Exactly three slots are read, so both arrays need at least three entries. Empty
            // slots and the dashed separator entry are skipped, and every other entry must be a
            // cVFField. For example, items A, separator, B with descending flags false, true, true
            // give A ascending, then B descending.
            for (int vii = 0; vii < 3; vii = vii + 1) {
                object loSortItem = vSortItems[vii];
                if (loSortItem != null && loSortItem.ToString () != "---------") {
                    cVFField lField = new cVFField((cVFField)loSortItem, vbDescs[vii]);
                    mResult.Add(lField);
                }
            }
        }

        //===  data type(s)  ====

        public class cShowArgs {
            internal cAct mAct { get; private set; }
            internal cVFFieldList mListSortCur { get; private set; }
            internal cVFFieldList mListSortPref { get; private set; }
            internal cVFFieldList mListSortChoice { get; private set; }
            internal bool mbCaptMultiLine { get; private set; }
            public cShowArgs(cAct vAct, cVFFieldList vListSortCur, cVFFieldList vListSortPref, cVFFieldList vListSortChoice, bool vbCaptMultiLine) {
                this.mAct = vAct;
                this.mListSortCur = vListSortCur;
                this.mListSortPref = vListSortPref;
                this.mListSortChoice = vListSortChoice;
                this.mbCaptMultiLine = vbCaptMultiLine;
            }
        }

        public class cResult {
            public cVFFieldList mList { get; private set; }
            internal string msCaption { get; private set; }
            internal cResult(cVFFieldList vList, string vsCaption) {
                this.mList = vList;
                this.msCaption = vsCaption;
            }
        }
    }
}
