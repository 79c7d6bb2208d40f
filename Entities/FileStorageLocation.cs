using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// A file storage location.
    /// </summary>
    public enum FileStorageLocation
    {
        /// <summary>
        /// Location unknown
        /// </summary>
        [Display(Name = "Unknown location")]
        Unknown = 0,

        /// <summary>
        /// Local grid storage.
        /// </summary>
        [Display(Name = "Local Storage")]
        LocalStorage = 1,

        /// <summary>
        /// Geo-redundant storage
        /// </summary>
        [Display (Name = "Geo-redundant Storage")]
        GeoRedundandStorage = 2,

        /// <summary>
        /// System storage.
        /// System files are master logs.
        /// </summary>
        [Display(Name = "System Storage")]
        SystemStorage = 3,
    }
}
