/*
 * Edit frame contract covering the dictionary display, the font map flag, book command visibility,
 * and the return from editing with an error flag, act and end flag.
 */
using Vok.Core.VF;

namespace Vok.Core.Frame
{
    public interface IuEditFrame
    {
        void ShowDictionary(bool vbCreateEditActivity = false);

        bool IsShowingFontMap
        {
            get;
            set;
        }

        bool CmdBookVisible
        {
            get;
        }

        void ReturnFromEdit(bool vbOpenError, Vok.Core.VF.cAct vAct, bool vbEndProgram);
    }
}
