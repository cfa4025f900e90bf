/*
 * Media window contract: show, title, clear, image by ratio, hide, visibility and current
 * arguments.
 */
using Vok.Core.VP;

namespace Vok.Core.Med.Play
{
    public interface IwMedShow
    {
        void ShowForm();

        void SetTitle(string vsTitle);

        void Clear();

        void ShowImage(float vfRatio);

        void HideFormIfVisible();

        bool IsVisible { get; }

        uMedShow.cShowArgs CurShowArgs { get; }
    }
}
