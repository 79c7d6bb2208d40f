/*
 * Columns a multi-dock list can be sorted by.
 */
namespace BusinessModel.MultiDock
{
    public enum MultiDockSortingField
    {
        Status,
        IPAddress,
        Hostname,
        Firmware,
        Location,
    }
}
