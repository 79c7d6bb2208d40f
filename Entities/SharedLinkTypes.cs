using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Shared link type.
    /// </summary>
    public enum SharedLinkTypes
    {
        /// <summary>
        /// Share internally with another user.
        /// </summary>
        [Display(Name = "Share with User")]
        Internal = 1,

        /// <summary>
        /// Share externally via email.
        /// </summary>
        [Display(Name = "Share with Email")]
        External = 2,

        /// <summary>
        /// Share by link.
        /// </summary>
        [Display(Name = "Share by Link")]
        Url = 3,
    }
}
