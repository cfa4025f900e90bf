namespace Vok.Core.Frame
{
    /// <summary>
    /// Show arguments of a frame child that calls back into the filter frame.
    /// </summary>
    public class cShowArgsFrameChildFilter : cShowArgsFrameChild
    {
        public IuFilterFrame muFrame { get; private set; }

        internal cShowArgsFrameChildFilter(IuFilterFrame vuFrame)
        {
            muFrame = vuFrame;
        }
    }
}
