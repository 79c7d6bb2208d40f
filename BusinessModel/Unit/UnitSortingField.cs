/*
 * Columns a unit list can be sorted by.
 */
namespace BusinessModel.Unit
{
    public enum UnitSortingField
    {
        Name,
        Category,
        Parent,
    }
}
