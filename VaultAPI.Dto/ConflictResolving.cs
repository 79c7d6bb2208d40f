/*
 * Defines which side wins when records conflict, with display names; ConflictResolvingCategory
 * adds a longest-retention option.
 */
using System.ComponentModel.DataAnnotations;

namespace VaultAPI.Dto
{
    public enum ConflictResolving
    {
        [Display(Name = "DALLEREX Solution Wins")]
        DallerexWins,
        [Display(Name = "CAD-RMS Wins")]
        CadRmsWins,
    }

    public enum ConflictResolvingCategory
    {
        [Display(Name = "DALLEREX Solution Wins")]
        DallerexWins,
        [Display(Name = "CAD-RMS Wins")]
        CadRmsWins,
        /// <summary>
        /// Only the category enum has this third choice.
        /// </summary>
        [Display(Name = "Longest Retention Wins")]
        RetentionWins
    }
}
