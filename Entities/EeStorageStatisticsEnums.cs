using System.ComponentModel.DataAnnotations;

namespace Entities
{
    /// <summary>
    /// Storage Enum
    /// </summary>
    public enum StorageStatisticsEnum
    {
        /// <summary>
        /// Videos
        /// </summary>
        [Display(Name = "Videos")]
        Videos = 1,

        /// <summary>
        /// Files
        /// </summary>
        [Display(Name = "Files")]
        Files = 2,

        /// <summary>
        /// Total number of video recorded
        /// </summary>
        [Display(Name = "Total Number of Video Recorded")]
        TotalNumberOfVideoRecorded = 3,

        /// <summary>
        /// Average Number of Videos per User
        /// </summary>
        [Display(Name = "Average Number of Video Recorded per User")]
        AverageNumberOfVideoRecordedPerUser = 4,

        /// <summary>
        /// Average Length Of Video
        /// </summary>
        [Display(Name = "Average length of Videos")]
        AverageLengthOfVideos = 5,

        /// <summary>
        /// Total Length of Videos
        /// </summary>
        [Display(Name = "Total length of Videos")]
        TotalLengthOfVideos = 6,

        /// <summary>
        /// Total
        /// </summary>
        [Display(Name = "Total")]
        Total = 7,

        /// <summary>
        /// Total number of videos deleted
        /// </summary>
        [Display(Name = "Total videos deleted")]
        TotalVideosDeleted = 8
    }

    /// <summary>
    /// Numbering starts at 1, so default(SupervisorFilterTypes), which is 0, is not a named member.
    /// An unset field or a missing value therefore reads as 0 and matches neither option, so treat
    /// 0 as no filter chosen. The Display names are the labels the filter shows, so changing one
    /// changes the visible text but not the stored number.
    /// </summary>
    public enum SupervisorFilterTypes
    {
        /// <summary>
        /// Include all users
        /// </summary>
        [Display(Name = "Include all users")]
        IncludeAllUsers = 1,
        /// <summary>
        /// Include only users I supervise
        /// </summary>
        [Display(Name = "Include only users I supervise")]
        IncludeSupervisedUsers = 2
    }
}
