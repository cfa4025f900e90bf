/*
 * Records whether a V-file copy gets new results or shares the existing ones. PrepareShow resets
 * the choice to Cancel and ignores its arguments, OK sets one of the two result modes, and Cancel2
 * resets the choice again.
 */
namespace Vok.Core.VF {
    public class uVFileCopy {
        private cSession mSession;
        private cUI mUI;

        private nResult meResult;

        public uVFileCopy(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() { }


        //API
        public void PrepareShow(cShowArgs vArgs) {
            meResult = nResult.Cancel;
        }

        public nResult Result {
            get { return meResult; }
        }

        public void Cancel2() {
            meResult = nResult.Cancel;
        }
        public void OK(bool vbNewResults) {
            // True maps to NewResults and false to ShareResults.
            meResult = vbNewResults ? nResult.NewResults : nResult.ShareResults;
        }

        public class cShowArgs {
            internal cShowArgs() {
            }
        }

        public enum nResult {
            NewResults,
            ShareResults,
            Cancel,
        }
    }
}
