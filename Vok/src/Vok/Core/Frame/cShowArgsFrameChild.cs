namespace Vok.Core.Frame
{
    /// <summary>
    /// Show arguments of a frame child.
    /// </summary>
    public class cShowArgsFrameChild
    {
    }
}
