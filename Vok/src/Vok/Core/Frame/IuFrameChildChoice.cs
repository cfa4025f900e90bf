namespace Vok.Core.Frame
{
    /// <summary>
    /// Frame children that let the user choose (filter, tutorial unit): the frame hides its own panels beside them.
    /// </summary>
    public interface IuFrameChildChoice : IuFrameChild
    {
    }
}
