#region --------------------------------------------------------------------------------
// User control pause
#endregion --------------------------------------------------------------------------------

namespace Vok.Core.Training
{
    /// <summary>
    /// Pause screen controller with the same constructor, New2 and PrepareShow calls as the other
    /// training screens, though New2 and PrepareShow do nothing here.
    /// </summary>
    public class uPause
    {
        //= main
        private cSession mSession;
        private readonly cUI mUI;

        public uPause(cSession vSession) 
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() { }


        public void PrepareShow(cShowArgs vArgs)
        {
        }


        //= public classes

        public class cShowArgs
        {
            /// <summary>
            /// Carries no data, and only code in the same assembly can create it.
            /// </summary>
            internal cShowArgs() {}
        }
    }
}
