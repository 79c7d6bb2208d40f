/*
 * A deleted user's details: identity, contact, role, unit and rank, permissions and deletion date.
 */
using System;

namespace BusinessModel.User
{
    public class TrashCanUserModel
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public string CustomUserId { get; set; }

        public string RankName { get; set; }

        public string AbbreviatedRankName { get; set; }

        public string Login { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }
        /// <summary>
        /// The role, unit and rank ids are nullable, so a user may lack any of them; their names
        /// are kept alongside.
        /// </summary>
        public int? RoleId { get; set; }
        public int? UnitId { get; set; }
        public int? RankId { get; set; }

        public string RoleName { get; set; }
        public string UnitName { get; set; }
        public bool RedactionPermission { get; set; }
        public bool SupervisorPermission { get; set; }
        /// <summary>
        /// Nullable, unlike DeletedOn in TrashCanUserExportModel.
        /// </summary>
        public DateTime? DeletionDate { get; set; }
    }
}
