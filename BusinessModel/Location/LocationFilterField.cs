/*
 * Location columns a filter can target.
 */
namespace BusinessModel.Location
{
    public enum LocationFilterField
    {
        LocationId,
        LocationName,
        UseLocationsOnly,
    }
}
