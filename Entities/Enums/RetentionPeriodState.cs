using System.ComponentModel.DataAnnotations;

namespace Entities.Enums {
    /// <summary>
    /// The retention period state.
    /// </summary>
    public enum RetentionPeriodState {
        /// <summary>
        /// Module off.
        /// </summary>
        [Display(Name = "Off")]
        Off = 1,

        /// <summary>
        /// Never delete filter.
        /// </summary>
        [Display(Name = "Never Delete")]
        NeverDelete = 2,

        /// <summary>
        /// Custom retention time period.
        /// </summary>
        /// <remarks>If <see cref="RetentionPeriodState"/> is <c>Date</c> then <see cref="Case.RetentionDate"/> must be valid.</remarks>
        Date = 3
    }
}
