/*
 * Maps a user account to a database row. It holds the login, stored password, login and expiry
 * state, badge and picture, optional role, unit and rank, and AD sync fields. It also holds
 * collections of files, cases, supervised units, groups and past password hashes. GetPasswordHash
 * produces a Base64 SHA-512 string from a password.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using System.Text;

namespace Entities
{
    /// <summary>
    /// Contains information about users.
    /// </summary>
    public class User
    {
        [Key]
        public Int32 UserId { get; set; }

        public string CustomUserId { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public string Name { get; set; }

        public DateTime LastPasswordChange { get; set; }

        public DateTime? LastLogin { get; set; }

        public Boolean PasswordExpired { get; set; }

        public Boolean IsActive { get; set; }

        public Boolean ForceToChangePassword { get; set; }

        public Int32 LogInAttempts { get; set; }

        public String BadgeNumber { get; set; }

        public int? PictureId { get; set; }

        /// <summary>
        /// Ties the Picture navigation to the PictureId column.
        /// </summary>
        [ForeignKey("PictureId")]
        public virtual Image Picture { get; set; }

        public String PictureHash { get; set; }

        /// <summary>
        /// Role, unit and rank ids are nullable, so a user may have none of them; their navigations
        /// are kept out of JSON.
        /// </summary>
        public int? RoleId { get; set; }

        public int? UnitId { get; set; }
        public int? RankId { get; set; }
        public bool SecurityQuestionsAreReset { get; set; }

        public bool RedactionPermission { get; set; }

        [JsonIgnore]
        [ForeignKey("UnitId")]
        public virtual Unit Unit { get; set; }

        [JsonIgnore]
        [ForeignKey("RoleId")]
        public virtual Role Role { get; set; }

        /// <summary>
        /// FormatHelper reads this rank to put a short or full rank name in front of the user's
        /// name; a null Rank leaves the name without a rank.
        /// </summary>
        [JsonIgnore]
        [ForeignKey("RankId")]
        public virtual Rank Rank { get; set; }

        // LastSavedVideoLocation initiates during create LastDownloadLocation record.
        // IT IS STRONGLY RECOMMENDED TO UPDATE THIS REFERENCE ONLY BY UPDATING LAST DOWNLOAD LOCATION ENTITY
        public virtual LastDownloadLocation LastSavedVideoLocation { get; set; }

        public virtual UserRestorationData RestorationData { get; set; }

        #region AD User property

        /// <summary>
        /// Indicates that current user is synced with AD
        /// </summary>
        public Boolean? SyncedWithAD { get; set; }

        #endregion

        public bool SupervisorPermission { get; set; }

        /// <summary>
        /// Nullable, so users that did not come from AD can leave it empty.
        /// </summary>
        public Guid? ADUserId { get; set; }

        [JsonIgnore]
        public virtual ICollection<File> Files { get; set; }

        [JsonIgnore]
        public virtual ICollection<Case> Cases { get; set; }

        [JsonIgnore]
        public virtual ICollection<Unit> SupervizedUnits { get; set; }

        /// <summary>
        /// Hashes the UTF-8 bytes of the password with SHA-512 and returns Base64, so the same
        /// input always gives the same 88-character string. A null password makes Encoding.GetBytes
        /// throw.
        /// </summary>
        public static string GetPasswordHash(string password)
        {
            // The hasher is created per call and disposed by the using block.
            using (SHA512 sha512 = new SHA512Managed())
            {
                return Convert.ToBase64String(sha512.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
        }

        public virtual ICollection<Group> Groups { get; set; }

        public virtual ICollection<UserPasswordHashHistoryItem> UserPasswordHashHistory { get; set; }
    }
}
