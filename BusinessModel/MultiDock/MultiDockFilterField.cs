/*
 * Multi-dock filter columns numbered from 1, used by the firmware filter helpers.
 */
namespace BusinessModel.MultiDock
{
    public enum MultiDockFilterField
    {
        LocationId = 1,
        Status,
        FirmwareStatus,
        MultiDockId,
    }
}
