/*
 * Keeps the session passed in and that session's UI object, read at construction; also declares a
 * nested cShowArgs class with an internal constructor.
 */
using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.Homepage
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
