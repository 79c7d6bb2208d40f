namespace Entities
{
    /// <summary>
    /// Status of a MultiDock.
    /// </summary>
    public enum MultiDockStatus
    {
        /// <summary>
        /// Unknown status.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// No camera docked. Or error.
        /// </summary>
        Red = 1,

        /// <summary>
        /// Camera is docked.
        /// </summary>
        Green = 2,
    }
}
