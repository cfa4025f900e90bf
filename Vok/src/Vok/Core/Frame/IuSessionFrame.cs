/*
 * Internal contract that lets session changes reach a frame. It consists mostly of parameterless
 * invalidate, refresh and change notices, plus VFileLoad, which takes an activity and returns a
 * bool.
 */
using Vok.Core.VF;
using Vok.Core.User;

namespace Vok.Core.Frame
{
    interface IuSessionFrame
    {
        void InvalidateFileTocPic();
        void InvalidateFileTocContent();
        void RefreshFileToc();
        void ActChanged();
        void BookVocIDChanged();
        void CorrectVocIDChanged();
        void RefreshUserVFHistory();
        void RefreshTutBlink();
        void RefreshHelpOnVF();
        bool VFileLoad(Vok.Core.User.cActivity vActivity);
    }
}
