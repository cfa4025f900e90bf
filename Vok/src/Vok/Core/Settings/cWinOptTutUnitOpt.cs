/*
 * Holds tutorial-unit window options as public serializable fields. SetPrefs assigns a default to
 * every field. UpgradeTo30000 starts from those defaults and then copies four old tutorial flags
 * out of a cTrainOpt when one is given.
 */
using System;
using Vok.Core.Training;
using Vok.Core.Tutorial;

namespace Vok.Core.Settings
{
    [Serializable]
    public class cWinOptTutUnitOpt
    {
        public bool mbShowTutSys;
        public bool mbShowToc;
        public bool mbGroupByTutBox;
        public bool mbGroupByChapters;
        public bool mbIncludeNewVocs;
        public bool mbSetLearnSys;
        public bool mbFillWithLearnedVocs = false;
        public int miTocOpen;
        public bool mbShowStatus;
        public bool mbShowPlanDif;
        public bool mbShowRemainingDays;
        public bool mbShowRemarksAutomatically;
        public bool mbShowBlinkingNames;
        public cTutorial.nUnitSizeSuggestMode meUnitSizeSuggestMode;

        public void SetPrefs()
        {
            mbShowTutSys = true;
            mbShowToc = true;
            mbGroupByTutBox = true;
            mbGroupByChapters = true;
            miTocOpen = 3;
            mbShowStatus = true;
            mbShowPlanDif = true;
            mbShowRemainingDays = true;
            mbShowRemarksAutomatically = true;
            mbShowBlinkingNames = true;
            meUnitSizeSuggestMode = cTutorial.nUnitSizeSuggestMode.DueAndOverdue;
            mbIncludeNewVocs = true;
            mbSetLearnSys = true;
            mbFillWithLearnedVocs = false;
        }

		internal void UpgradeTo30000(cTrainOpt vTrainOpt)
        {
            // Defaults come first so that fields with no old counterpart still get values; with a
            // null vTrainOpt the result is just the defaults.
            SetPrefs();
            if (vTrainOpt != null)
            {
                mbIncludeNewVocs = vTrainOpt.mbTutIncludeNew_OLD;
                mbFillWithLearnedVocs = vTrainOpt.mbTutFillLearned_OLD;
                mbShowRemarksAutomatically = vTrainOpt.mbTutRemarkOn_OLD;
                mbShowBlinkingNames = vTrainOpt.mbTutBlink_OLD;
            }
        }
    }
}
