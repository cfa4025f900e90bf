/*
 * Holds the outcome of a simple output-options dialog. PrepareShow stores the show arguments,
 * starts a fresh options object of the requested type and clears any earlier cancellation. Cancel2
 * marks the dialog cancelled, after which Result yields null instead of the options object.
 * PrepareShow must run before each showing, because only it resets the cancelled flag.
 */
using Vok.Core.UI;

namespace Vok.Core.Export
{
    public class uOutSimple
    {
        private cSession mSession;

        private cUI mUI;

        private cShowArgs mShowArgs;

        // ------------------------------------------

        private bool mbCancelled = false;

        // ------------------------------------------

        private cOutSimpleOpt mOptResult = new cOutSimpleOpt(cOutSimpleOpt.nType.Unknown);

        public uOutSimple(cSession vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2()
        {

        }

        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            // A new options object is built for each showing from the type alone, so values from a
            // previous showing do not carry over, and the OptCur passed in the arguments is not
            // copied into it here.
            mOptResult = new cOutSimpleOpt(vArgs.meType);
            mbCancelled = false;
        }

        public cOutSimpleOpt Result
        {
            get
            {
                if (mbCancelled)
                    return null;    // no result

                // else...
                return mOptResult;
            }
        }

        // -----------------------------------

        public void Cancel2()
        {
            mbCancelled = true;
        }

        public class cShowArgs
        {
            internal cOutSimpleOpt.nType meType { get; private set; }

            public cOutSimpleOpt OptCur { get; private set; }

            internal cShowArgs(cOutSimpleOpt.nType veType, cOutSimpleOpt vOptCur)
            {
                meType = veType;
                OptCur = vOptCur;
            }
        }

    } // uOutSimple
}
