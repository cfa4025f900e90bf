/*
 * Keeps the session passed in and that session's UI object, read at construction; also declares a
 * nested cShowArgs class with an internal constructor.
 */
using Vok.Core.Med;
using Vok.Core.Online;

namespace Vok.Core.Tools.Homepage
{
    public class uZDownload
    {

        public uZDownload(cSession vSession)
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
