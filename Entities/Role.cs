using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    /// <summary>
    /// Bool and enum permissions can never be null, so the Required attribute on them never fails.
    /// An unset flag is false and an unset enum is zero.
    /// </summary>
    public class Role
    {
        #region Properties

        /// <summary>
        /// The key is hidden from JSON, so serialized roles carry no id.
        /// </summary>
        [JsonIgnore]
        [Key]
        public int RoleId { get; set; }

        /// <summary>
        /// Role name.
        /// </summary>
        [Required]
        [MaxLength(400)]
        [Index("IX_Role_RoleName")]
        public string RoleName { get; set; }

        /// <summary>
        /// Permission to view others user's videos
        /// ViewVideos.Assigned - can view only videos assigned to him/her
        /// ViewVideos.All - can view all videos
        /// </summary>
        [Required]
        public ViewVideos ViewVideos { get; set; }

        /// <summary>
        /// Permission to download videos
        /// </summary>
        [Required]
        public bool DownloadFiles { get; set; }

        /// <summary>
        /// Permission to view audit log
        /// </summary>
        [Required]
        public bool AuditLog { get; set; }

        /// <summary>
        /// Permission to view lockdown videos
        /// </summary>
        [Required]
        public bool ViewLockdownVideos { get; set; }

        /// <summary>
        /// Can user use mobile app?
        /// </summary>
        [Required]
        public bool CanUseMobileApp { get; set; }

        /// <summary>
        /// Permission to add files
        /// </summary>
        [Required]
        public bool AddFiles { get; set; }

        /// <summary>
        /// Permission to permanently delete videos and cases
        /// </summary>
        [Required]
        public bool DeleteVideosAndCases { get; set; }

        /// <summary>
        /// Permission to edit videos
        /// </summary>
        [Required]
        public bool EditVideos { get; set; }

        /// <summary>
        /// Permission to edit cases
        /// </summary>
        [Required]
        public bool EditCases { get; set; }

        /// <summary>
        /// Permission to edit settings
        /// </summary>
        [Required]
        public bool EditSettings { get; set; }

        /// <summary>
        /// Permission to edit cameras
        /// </summary>
        [Required]
        public bool EditCameras { get; set; }

        /// <summary>
        /// Permission to check out cameras
        /// </summary>
        [Required]
        public bool CheckoutCameras { get; set; }

        /// <summary>
        /// Permission to edit users
        /// </summary>
        [Required]
        public bool EditUsers { get; set; }

        /// <summary>
        /// Permission to share external links
        /// </summary>
        [Required]
        public bool ShareVideosAndCases { get; set; }

        /// <summary>
        /// Permission to allow exporting files for shared links
        /// </summary>
        [Required]
        public bool ShareDownloadFiles { get; set; }

        /// <summary>
        /// Permission to allow exporting audit log for shared links
        /// </summary>
        [Required]
        public bool ShareExportAuditLog { get; set; }

        /// <summary>
        /// Permission to view master log
        /// </summary>
        [Required]
        public bool ViewMasterlog { get; set; }

        /// <summary>
        /// Permission to view lockdown cases that are accessible to user to view
        /// </summary>
        [Required]
        public ViewCases ViewCases { get; set; }

        /// <summary>
        /// Unlike ExtendRetention and the flags after SyncedWithAD, this flag carries Required.
        /// </summary>
        [Required]
        public bool ViewReports { get; set; }

        /// <summary>
        /// Permission to lockdown video
        /// </summary>
        [Required]
        public bool SetLockdown { get; set; }

        [Required]
        public bool ActivityHistory { get; set; }

        /// <summary>
        /// Permission to hide not own videos activity in user activity
        /// </summary>
        [Required]
        public bool HideActivity { get; set; }

        /// <summary>
        /// ExtendRetention, EditMultiple, ChangeEvidenceUnit and ViewDsStatus have no Required
        /// attribute. As non-nullable bools they still default to false. SyncedWithAD is the only
        /// nullable flag, so null must be told apart from false.
        /// </summary>
        public bool ExtendRetention { get; set; }

        [Required]
        public bool CreateClips { get; set; }

        /// <summary>
        /// Indicates that current role is synced with AD
        /// </summary>
        public bool? SyncedWithAD { get; set; }

        public bool EditMultiple { get; set; }

        public bool ChangeEvidenceUnit { get; set; }

        public bool ViewDsStatus { get; set; }

        /// <summary>
        /// Permission to view users history on users page.
        /// ViewUsersHistory.Supervised - can view only supervised users history 
        /// ViewUsersHistory.All - can view all users history
        /// </summary>
        [Required]
        public ViewUsersHistory ViewUsersHistory { get; set; }

        /// <summary>
        /// The users collection is kept out of JSON output.
        /// </summary>
        [JsonIgnore]
        public virtual ICollection<User> Users { get; set; }

        #endregion

        /// <summary>
        /// A shallow copy. The clone shares the same Users collection instance and keeps the same
        /// RoleId.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
