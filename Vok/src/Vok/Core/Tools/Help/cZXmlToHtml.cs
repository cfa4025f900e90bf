/*
 * Defines two marker strings, one for switching italics on and one for switching it off, next to a
 * parameterless constructor.
 */
using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.Help
{
    internal class cZXmlToHtml
    {

        internal const string msITALIC_ON = "#ITALIC_ON#";

        internal const string msITALIC_OFF = "#ITALIC_OFF#";

        public cZXmlToHtml()
        {
        }
    }
}
