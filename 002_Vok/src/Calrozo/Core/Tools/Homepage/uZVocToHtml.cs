using Calrozo.Core.Lang;
using Calrozo.Core.Med;
using Calrozo.Core.UserInterface;
using Calrozo.Kernel.OS;

namespace Calrozo.Core.Tools.Homepage
{
    public class uZVocToHtml
    {

        public uZVocToHtml(cSession vSession)
        {
            this.mSession = vSession;
            this.mUI = this.mSession.mUI;
        }

        private cSession mSession;

        private cUI mUI;

        public class cShowArgs
        {

            internal cShowArgs()
            {
            }
        }
    }
}
