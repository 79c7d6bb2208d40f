using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// The permissions available to view user history.
    /// </summary>
    public enum ViewUsersHistory
    {
        /// <summary>
        /// Individual is not able to view any History.
        /// </summary>
        [Display(Name = "None")]
        None = 0,

        /// <summary>
        /// Individual is able to View their own History.
        /// </summary>
        [Display(Name = "Own")]
        Own = 1,

        /// <summary>
        /// Individual with this role is able to view History for users at the same Location as them.
        /// </summary>
        [Display(Name = "Same Unit")]
        SameUnit = 2,

        /// <summary>
        /// Individual is able to view the History for all users.
        /// </summary>
        [Display(Name = "All")]
        All = 3
    }
}
