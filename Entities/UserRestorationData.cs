/*
 * Keeps what is needed to restore a deleted user: login, email, role, location, password hash,
 * phone and optional rank.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities
{
    /// <summary>
    /// Represents a deleted user, which can be restored by the admin.
    /// </summary>
    public class UserRestorationData
    {
        [Key]
        public int UserRestorationDataId { get; set; }

        public string Email { get; set; }

        public string Login { get; set; }

        public int RoleId { get; set; }

        public int LocationId { get; set; }

        public string PasswordHash { get; set; }

        /// <summary>
        /// Indexed to speed up queries that filter or sort by deletion date.
        /// </summary>
        [Index("IX_UserRestorationData_DeletionDate")]
        public DateTime DeletionDate { get; set; }

        public string PhoneNumber { get; set; }

        public int? RankId { get; set; }
    }
}
