namespace Entities
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Represents a status of the cases.
    /// </summary>
    public enum CaseStatus
    {
        /// <summary>
        /// Undefined is zero, so a case status that was never set reads as Undefined.
        /// </summary>
        [Display(Name = "Undefined")]
        Undefined = 0,

        [Display(Name = "Open")]
        Open,

        [Display(Name = "Pending")]
        Pending,

        [Display(Name = "Closed")]
        Closed,
    }
}
