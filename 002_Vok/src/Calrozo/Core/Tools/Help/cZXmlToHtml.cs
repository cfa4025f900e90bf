using Calrozo.Core.Fil;
using Calrozo.Core.Lang;
using Calrozo.Core.Med;
using Calrozo.Core.Voc;

namespace Calrozo.Core.Tools.Help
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
