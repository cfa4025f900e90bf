/*
 * Keeps a session together with a status callback and a media-compile-info callback that the
 * caller supplies, and releases all three references in Dispose.
 */
using Vok.Core;
using Vok.Core.VF;
using Vok.Core.User;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.Med;
using Vok.Core.Export;
using Vok.Core.Export.MedColl;
using System.Xml.XPath;

namespace Vok.Core.Tools
{
    internal class cZCreateDemo
    {
        private cSession mSession;
        /// <summary>
        /// The caller passes a call agent, compose options and an author type, and the callback
        /// returns a cCompileMediaInfo result.
        /// </summary>
        internal delegate Vok.Core.Export.MedColl.cCompileMediaInfo.nResult ShowCompileMediaInfo(Vok.Core.Export.MedColl.cCompileMediaInfo.nCallAgent veCallAgent, cMediaComposeOpt vOpt, gM.nAuthorType veAuthorType);
        private cZCreateDemo.ShowCompileMediaInfo mdelShowCompileMediaInfo;
        private gM.ShowStatus mdelShowStatus;


        internal cZCreateDemo(
            cSession vSession, gM.ShowStatus vdelShowStatus,
            cZCreateDemo.ShowCompileMediaInfo vdelShowCompileMediaInfo
            )
        {
            this.mSession = vSession;
            this.mdelShowStatus = vdelShowStatus;
            this.mdelShowCompileMediaInfo = vdelShowCompileMediaInfo;
        }

        internal void Dispose()
        {
            // Only sets the references to null; nothing else is released.
            mSession = null;
            mdelShowStatus = null;
            mdelShowCompileMediaInfo = null;
        }

        internal void CreateDemoVF()
        {
        }
    }
}
