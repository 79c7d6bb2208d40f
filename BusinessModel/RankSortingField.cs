/*
 * Columns a rank list can be sorted by, or None.
 */
namespace BusinessModel
{
    public enum RankSortingField
    {
        None,
        RankName,
        AbbreviatedRankName
    }
}
