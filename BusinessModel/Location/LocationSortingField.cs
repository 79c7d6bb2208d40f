/*
 * Columns a location list can be sorted by; only Name.
 */
namespace BusinessModel.Location
{
    public enum LocationSortingField
    {
        Name,
    }
}
