/*
 * Pairs an add type with the compose-format element it maps to. The display name is the caption
 * the given UI returns for that add type.
 */
using Vok.Core;
using Vok.Core.VP;

namespace Vok.Core.VEntry
{
    internal class cAddType
    {
        gM.nAddType meAT;
        internal cVPComposeFormatType.nElem meVPComposeElem;
        cAddType() { }
        internal cAddType(gM.nAddType veAT, cVPComposeFormatType.nElem veVPComposeElem)
        {
            meAT = veAT;
            meVPComposeElem = veVPComposeElem;
        }

        internal string Name(cUI vUI)
        {
            return vUI.AddTypeCaption(meAT);
        }
    }
};
