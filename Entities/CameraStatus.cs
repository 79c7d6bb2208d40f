/*
 * Lists the states a camera can be in, each with a display name.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public enum CameraStatus
    {
        /// <summary>
        /// Unknown is the zero default and, unlike the others, has no Display attribute.
        /// </summary>
        Unknown = 0,
        [Display(Name = "Available")]
        Available,
        [Display(Name = "In Use")]
        InUse,
        [Display(Name = "Broken")]
        Broken,
        [Display(Name = "In Repair")]
        InRepair,
        [Display(Name = "Retired")]
        Retired,
    }
}
