namespace Vok.Core.Training
{
    /// <summary>
    /// One query direction offered for a block of the unit, with its caption for the selection
    /// list. The integer value of nType is what cUnitOptEach.mhDirec stores.
    /// </summary>
    public class cUnitDirec
    {
        public enum nType
        {
            None = 0,
            L1_To_L2 = 1,
            L2_To_L1 = 2,
            L1_Or_L2 = 3,
            L1_And_L2 = 4
        }

        internal string msCaption;
        public nType meType;

        internal cUnitDirec(string vsCaption, nType veType)
        {
            msCaption = vsCaption;
            meType = veType;
        }

        public override string ToString()
        {
            return msCaption;
        }
    }
}
