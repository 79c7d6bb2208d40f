using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// The permissions available to view Cases.
    /// </summary>
    public enum ViewCases
    {
        /// <summary>
        /// Individual is not able to view any Cases.
        /// </summary>
        [Display(Name = "None")]
        None = 0,

        /// <summary>
        /// Individual is able to view cases that they own.
        /// </summary>
        [Display(Name = "Own")]
        Own = 1,

        /// <summary>
        /// Individual is able to view all cases.
        /// </summary>
        [Display(Name = "All")]
        All = 2
    }
}
