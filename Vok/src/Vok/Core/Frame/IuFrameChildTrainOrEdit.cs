namespace Vok.Core.Frame
{
    /// <summary>
    /// Frame children that train or edit: the frame keeps its own panels visible beside them.
    /// </summary>
    public interface IuFrameChildTrainOrEdit : IuFrameChild
    {
    }
}
