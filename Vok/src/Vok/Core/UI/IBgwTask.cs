/*
 * Background task contract: a title, a set-only Cancelled flag, DoWork with a status UI, and a
 * completion call.
 */
namespace Vok.Core.UI
{
    public interface IBgwTask
    {
        string Title { get; }
        bool Cancelled { set; }
        void DoWork(cBackgroundWorkerStatusUI vStatus);
        void RunWorkerCompleted();
    }
}
