/*
 * Editor callbacks: a special character by index, optionally upper case, and media playback.
 */
using Vok.Core.Export;
using Vok.Core.VF;
using Vok.Core.UI;

namespace Vok.Core.Editing
{
    public interface IuEdit
    {
        cSpecialChar SpecialCharOfIndex(int viIndex, bool vbToUpper);
        void MediaPlay();
    }
}
