using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Shared link filter type.
    /// </summary>
    /// <remarks>
    /// Contains all filter options used in the SharedLinks filter.
    /// </remarks>
    public enum SharedLinkFilterTypes
    {
        /// <summary>
        /// Current shared links.
        /// </summary>
        [Display(Name = "Currently Shared")]
        AllSharedLinks = 1,

        /// <summary>
        /// Shared with user links.
        /// </summary>
        [Display(Name = "Shared With Me")]
        SharedLinksWithUser = 2,
    }
}
