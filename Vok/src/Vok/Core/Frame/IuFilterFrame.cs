/*
 * Filter frame contract covering the return from a choice with a proceed value and act, a focus
 * query, and tutorial remark and picture display.
 */
using Vok.Core.Tutorial;

namespace Vok.Core.Frame
{
    public interface IuFilterFrame
    {
        void ReturnFromChoice(Vok.Core.Frame.cFrame.nProceed veProceed, Vok.Core.VF.cAct vAct);

        bool ContainsFocus
        {
            get;
        }

        void ShowTutRemark();
        void ShowTutPic(Vok.Core.Tutorial.cTutorial vTutorial);
    }
}
