using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Never Delete filter types.
    /// </summary>
    /// <remarks>
    /// Contains all filter options used in the Never Delete filter.
    /// </remarks>
    public enum NeverDeleteFilterTypes
    {
        /// <summary>
        /// Set to Yes
        /// </summary>
        [Display(Name = "Never Delete set to Yes")]
        NeverDeleteSetToYes = 1,

        /// <summary>
        /// Set to No
        /// </summary>
        [Display(Name = "Never Delete set to No")]
        NeverDeleteSetToNo = 2,
    }
}
