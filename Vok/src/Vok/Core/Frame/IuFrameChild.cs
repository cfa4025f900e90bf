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

    /// <summary>
    /// The title child: it stays beside the filter, title and login forms.
    /// </summary>
    public interface IuFrameChildTitle : IuFrameChild
    {
    }

    /// <summary>
    /// The welcome child: it always stays when another form is shown.
    /// </summary>
    public interface IuFrameChildWelcome : IuFrameChild
    {
    }

    interface IuFrameChildLanguage : IuFrameChild
    {
        void RefreshLangFolderList();
    }
}
