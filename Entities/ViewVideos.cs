using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// The permissions available to view vidoes.
    /// </summary>
    public enum ViewVideos
    {
        /// <summary>
        /// Individual unable to view any Videos.
        /// </summary>
        [Display(Name = "None")]
        None = 0,

        /// <summary>
        /// Individual is able to view videos that they own.
        /// </summary>
        [Display(Name = "Own")]
        Own = 1,

        /// <summary>
        /// Individual is able to view all videos assigned to the same Role.
        /// </summary>
        [Display(Name = "Same Role")]
        SameRole = 2,

        /// <summary>
        /// Individual is able to view all videos assigned to the same Location.
        /// </summary>
        [Display(Name = "Same Unit")]
        SameLocation = 3,

        /// <summary>
        ///Individual is able to view all videos.
        /// </summary>
        [Display(Name = "All")]
        All = 4
    }
}
