/*
 * Works out which option panels of the settings tab are visible for the current training type and
 * content, from the authorisation flags in cShow and the shared options in cUnitOptOnce. The tab
 * itself is shown when any of its panels is. Warning labels and extra controls depend on the panel
 * flags computed before them, so the order of the assignments matters.
 */
using Vok.Core.Access;

namespace Vok.Core.Training
{
    public class cUnitShowSettings
    {
        public bool mbPnlViewVis;
        public bool mbPnlSuperVis;
        public bool mbPnlWrittenVis;
        public bool mbPnlConnectVis;
        public bool mbPnlWrongVis;
        public bool mbPnlMChoiceVis;
        internal bool mbOptAltMisGenVis;
        internal bool mbChkGapMisGenUseVis;
        public bool mbLblMisGenWarnVis;
        public bool mbPnlPuzzleVis;
        public bool mbTpgSettingsVis;
        public bool mbChkAltIfNecVis;
        internal bool mbOptAltOtherEntriesVis;
        public bool mbLblCatMatchVis;
        public bool mbLstCatMatchVis;

        public cUnitShowSettings(gM.nTT veTrainType, gM.nAbfCont veCont, cUnitOptOnce vOptCommon, cShow vShow)
        {
            mbPnlViewVis = (veTrainType == gM.nTT.Train && vShow.Unit_OptView);
            mbPnlSuperVis = (veTrainType == gM.nTT.Super) && vShow.Unit_OptSuper;
            mbPnlWrittenVis = (veTrainType == gM.nTT.Train) && (veCont == gM.nAbfCont.FormOrGap) && vShow.Unit_OptWritten;
            mbPnlConnectVis = (veTrainType == gM.nTT.Connect) && vShow.Unit_OptConnect;
            // Connect shows the wrong-answer panel only if it has a left or right wrong-answer
            // count above zero for the current content. MChoice always shows it, and other types
            // never do.
            if (vShow.Unit_OptWrong)
            {
                switch (veTrainType)
                {
                    case gM.nTT.Connect:
                        mbPnlWrongVis = (vOptCommon.mhConWrongL[(int)veCont] > 0) || (vOptCommon.mhConWrongR[(int)veCont] > 0);
                        break;
                    case gM.nTT.MChoice:
                        mbPnlWrongVis = true;
                        break;
                    default:
                        mbPnlWrongVis = false;
                        break;
                }
            }
            else
            {
                mbPnlWrongVis = false;
            }
            mbPnlMChoiceVis = (veTrainType == gM.nTT.MChoice) && vShow.Unit_OptMChoice;

            // Both flags are set to true here, so they do not narrow the warning condition below.
            mbOptAltMisGenVis = true;
            mbChkGapMisGenUseVis = true;
            // The warning comes from the gap option when the written panel shows; otherwise it
            // comes from the wrong-answer panel, using the MChoice or the Connect option.
            if (mbPnlWrittenVis && mbChkGapMisGenUseVis && vOptCommon.mbGapMisGenUse)
            {
                mbLblMisGenWarnVis = true;
            }
            else if (mbPnlWrongVis && mbOptAltMisGenVis)
            {
                mbLblMisGenWarnVis = (veTrainType == gM.nTT.MChoice) ? vOptCommon.mbMcAltMisGen : vOptCommon.mbConAltMisGen;
            }
            else
            {
                mbLblMisGenWarnVis = false;
            }

            mbPnlPuzzleVis = ((veTrainType == gM.nTT.Cross) || (veTrainType == gM.nTT.Search)) && vShow.Unit_OptPuzzle;
            // Only panels are counted here; mbChkAltIfNecVis and the category-match controls do
            // not affect the tab.
            mbTpgSettingsVis =
                (mbPnlSuperVis ||
                 mbPnlWrittenVis ||
                 mbPnlConnectVis ||
                 mbPnlMChoiceVis ||
                 mbPnlWrongVis ||
                 mbPnlViewVis ||
                 mbPnlPuzzleVis);
            mbChkAltIfNecVis = (veTrainType == gM.nTT.MChoice) && vOptCommon.mbMcAltWrong;

            mbOptAltOtherEntriesVis = true;
            // The category-match label and list need the wrong-answer panel, MChoice training and
            // the option to take alternatives from other entries.
            mbLblCatMatchVis = mbPnlWrongVis && mbOptAltOtherEntriesVis && (veTrainType == gM.nTT.MChoice) && vOptCommon.mbMcAltOtherEntries;
            mbLstCatMatchVis = mbLblCatMatchVis;
        }
    }
}
