namespace Entities
{
    /// <summary>
    /// Firmware status of a Multi-Dock.
    /// </summary>
    public enum MultiDockFirmwareStatus
    {
        /// <summary>
        /// Blank.
        /// </summary>
        Blank = 1,

        /// <summary>
        /// Update is available.
        /// </summary>
        UpdateAvailable = 2,

        /// <summary>
        /// Pending firmware update.
        /// </summary>
        PendingUpdate = 3,

        /// <summary>
        /// Updating firmware.
        /// </summary>
        UpdatingFirmware = 4
    }
}
