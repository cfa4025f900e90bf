namespace Vok.Core.Frame
{
    /// <summary>
    /// Show arguments of a training unit: the frame it returns to, and whether the unit goes on
    /// from where it stopped.
    /// </summary>
    public class cShowArgsFrameChildTrain : cShowArgsFrameChild
    {
        public IuTrainFrame muFrame { get; private set; }
        public bool IsContinueUnit { get; private set; }

        internal cShowArgsFrameChildTrain(IuTrainFrame vuFrame, bool vbContinueUnit)
        {
            muFrame = vuFrame;
            IsContinueUnit = vbContinueUnit;
        }
    }
}
