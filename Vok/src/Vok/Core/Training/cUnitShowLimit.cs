/*
 * Sets the visibility of the time-limit and ordering tab and its caption, and of the time panels
 * for each learn mode, from the training type, the learn mode and authorisation. Everything is
 * worked out once in the constructor.
 */
using Vok.Core.Access;

namespace Vok.Core.Training
{
    public class cUnitShowLimit
    {
        public bool mbChkMixAbfExamVis;
        public bool mbLimit;
        public bool mbTpgLimitVis;
        public string msTpgLimitText;
        public bool mbPnlTimeLearnVis;
        public bool mbPnlTimeExamVis;
        public bool mbPnlTimeTrazVis;

        public cUnitShowLimit(gM.nTT veTrainType, gM.nLearnMode veLearnMode, cUI vUI, cShow vShow)
        {
            // The ordering checkbox exists only in exam mode, and its flag also feeds the tab
            // visibility and caption below.
            mbChkMixAbfExamVis = (veLearnMode == gM.nLearnMode.Exam);
            mbLimit = vShow.Unit_Limit;

            // Super, Memo, Search and Cross never show the tab, and msTpgLimitText stays null for
            // them.
            switch (veTrainType)
            {
                case gM.nTT.Super:
                case gM.nTT.Memo:
                case gM.nTT.Search:
                case gM.nTT.Cross:
                    mbTpgLimitVis = false;
                    break;
                default:
                    mbTpgLimitVis = mbLimit || mbChkMixAbfExamVis;
                    // The caption names whatever the tab contains. When neither the limit nor exam
                    // ordering applies, the tab is hidden and msTpgLimitText stays null.
                    if (mbLimit && mbChkMixAbfExamVis)
                    {
                        msTpgLimitText = vUI.Res(9845, "Zeitlimit und Reihenfolge");
                    }
                    else if (mbChkMixAbfExamVis)
                    {
                        msTpgLimitText = vUI.Res(9846, "Reihenfolge");
                    }
                    else if (mbLimit)
                    {
                        msTpgLimitText = vUI.Res(9847, "Zeitlimit");
                    }
                    break;
            }

            // Each of Learn, Exam and Traz turns on exactly its own time panel; any other mode
            // shows none.
            mbPnlTimeLearnVis = (veLearnMode == gM.nLearnMode.Learn);
            mbPnlTimeExamVis = (veLearnMode == gM.nLearnMode.Exam);
            mbPnlTimeTrazVis = (veLearnMode == gM.nLearnMode.Traz);
        }
    }
}
