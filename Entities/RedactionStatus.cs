using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Status of a redaction.
    /// </summary>
    public enum RedactionStatus
    {
        /// <summary>
        /// Redaction is a draft.
        /// </summary>
        [Display(Name = "Draft")]
        Draft,

        /// <summary>
        /// Redaction is complete.
        /// </summary>
        [Display(Name = "Completed")]
        Completed,
    }
}
