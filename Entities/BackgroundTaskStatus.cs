/*
 * Lists the lifecycle states of a background task, each paired with a display name for the UI.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities
{
    public enum BackgroundTaskStatus
    {
        /// <summary>
        /// WaitingToRun is 1, so a default value of 0 matches no member.
        /// </summary>
        [Display(Name = "Waiting to run")]
        WaitingToRun = 1,
        [Display(Name = "Running")]
        Running,
        [Display(Name = "Completed")]
        Completed,
        [Display(Name = "Failed")]
        Failed
    }
}
