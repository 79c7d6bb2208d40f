using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Shared link permissions.
    /// </summary>
    public enum SharedLinkPermissions
    {
        /// <summary>
        /// Able to view only.
        /// </summary>
        [Display(Name = "View Only")]
        View = 1,

        /// <summary>
        /// Able to view and download.
        /// </summary>
        [Display(Name = "View and Download")]
        Download = 2,
    }
}
