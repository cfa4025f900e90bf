/*
 * Training frame contract covering refresh, maximise, the training command display, and the return
 * from a unit with its options and flags. CmdBook defaults to nBookAction.Toggle when called
 * without an action.
 */
using Vok.Core.Training;
using Vok.Core.VF;

namespace Vok.Core.Frame
{
    public interface IuTrainFrame
    {
        void RefreshForm();
        void MaximizeForm();
        void ShowCmdGenTrain(bool vbShowInput, bool vbShowTipps, bool vbShowCmdTranslation);
        void ReturnFromUnit(Vok.Core.Training.cUnitOpt vUnitOpt, bool vbUnitWasSaved, bool vbEvaluateWasShown, Vok.Core.VF.cAct vAct, bool vbEndProgram);
        void CmdBook(uFrame.nBookAction veBookAction = uFrame.nBookAction.Toggle);
    }
}
