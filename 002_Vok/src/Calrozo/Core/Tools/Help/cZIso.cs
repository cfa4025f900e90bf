using Vok.Core.Fil;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Voc;
using Vok.Kernel.OS;
using Vok.Kernel.Win32;

namespace Vok.Core.Tools.Help
{
    /// <summary>
    /// An empty class with only a constructor.
    /// </summary>
    internal class cZIso
    {

        public cZIso()
        {
        }
    }
}
