namespace Vok.Core.Frame
{
    /// <summary>
    /// Show arguments of a frame child that calls back into the V7 frame.
    /// </summary>
    public class cShowArgsFrameChildV7 : cShowArgsFrameChild
    {
        public IuV7Frame muFrame { get; private set; }

        internal cShowArgsFrameChildV7(IuV7Frame vuFrame)
        {
            muFrame = vuFrame;
        }
    }
}
