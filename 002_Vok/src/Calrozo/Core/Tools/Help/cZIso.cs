using Calrozo.Core.Fil;
using Calrozo.Core.Lang;
using Calrozo.Core.Med;
using Calrozo.Core.Voc;
using Calrozo.Kernel.OS;
using Calrozo.Kernel.Win32;

namespace Calrozo.Core.Tools.Help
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
