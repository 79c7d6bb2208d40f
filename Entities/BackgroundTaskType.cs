/*
 * Identifies the kind of a background task, each member with a display name.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public enum BackgroundTaskType
    {
        [Display(Name = "Unsupported task type")]
        None = 0,
        [Display(Name = "CAD-RMS Sync")]
        CadRmsSync = 1,
        [Display(Name = "Update file size")]
        UpdateFileSize = 2,
        [Display(Name = "AD-Sync")]        
        AdSync = 3,
        [Display(Name = "Export evidence details")]
        ExportEvidenceDetails = 4,
    }
}
