using Vok.Core.Fil;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Voc;

namespace Vok.Core.Tools.Help
{
    /// <summary>
    /// Marker strings placed around italic runs of text.
    /// </summary>
    internal class cZXmlToHtml
    {

        internal const string msITALIC_ON = "#ITALIC_ON#";

        internal const string msITALIC_OFF = "#ITALIC_OFF#";

        public cZXmlToHtml()
        {
        }
    }
}
