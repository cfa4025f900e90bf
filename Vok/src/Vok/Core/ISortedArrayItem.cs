/*
 * Contract for items ordered by a settable SortValue and persisted through Save and Load.
 */
namespace Vok.Core
{
    public interface ISortedArrayItem<cSortType>
    {
        cSortType SortValue { get; set; }
        void Save(cDataWriter vBwr);
        void Load(cDataReader vBrd);
    }
}
