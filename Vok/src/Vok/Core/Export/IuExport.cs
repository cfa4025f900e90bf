/*
 * Export view contract that exposes only a read-only title.
 */
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Export
{
    public interface IuExport
    {
        string Title { get; }
    }
}
