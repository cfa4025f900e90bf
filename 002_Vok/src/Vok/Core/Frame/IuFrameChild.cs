namespace Vok.Core.Frame
{
    /// <summary>
    /// Frame children expose a title; the derived interfaces add activity and language refreshes.
    /// </summary>
    public interface IuFrameChild
    {
        string Title { get; }
    }

    interface IuFrameChildActivity : IuFrameChild
    {
        void CloseAllActivities();
        void RefreshActivities();
    }

    interface IuFrameChildLanguage : IuFrameChild
    {
        void RefreshLangFolderList();
    }
}
