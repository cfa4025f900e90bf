/*
 * Declares an internal class whose only member is a public parameterless constructor.
 */
using Vok.Core.Lang;
using Vok.Core.Med;

namespace Vok.Core.Tools.Help
{
    internal class cZIso
    {

        public cZIso()
        {
        }
    }
}
