using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Lock Down filter types.
    /// </summary>
    /// <remarks>
    /// Contains all filter options used in the Lock Down filter.
    /// </remarks>
    public enum LockDownFilterTypes
    {
        /// <summary>
        /// Set to Yes.
        /// </summary>
        [Display(Name = "Lockdown set to Yes")]
        LockdownSetToYes = 1,

        /// <summary>
        /// Set to No.
        /// </summary>
        [Display(Name = "Lockdown set to No")]
        LockdownSetToNo = 2,
    }
}
