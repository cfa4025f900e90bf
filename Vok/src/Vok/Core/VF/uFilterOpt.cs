/*
 * Stores the session and its UI object when constructed; New2 and PrepareShow do nothing, and
 * cShowArgs carries no data.
 */
using System.Windows.Forms;
using Vok.Core.Frame;

namespace Vok.Core.VF {
    public class uFilterOpt {
        private cSession mSession;
        private cUI mUI;

        public uFilterOpt(cSession vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
        }

        public void New2() {
        }

        //API
        public void PrepareShow(cShowArgs vArgs) {
        }

        public class cShowArgs {
            internal cShowArgs() {
            }
        }
    }
}
