/*
 * Base for the four shared-link models: token, dates, permission and type, and the owner, with a
 * recipient given as a user, a group or an email.
 */
using BusinessModel.Group;
using BusinessModel.User;
using Entities;
using System;

namespace BusinessModel.SharedLinks
{
    public class SharedLinkModel
    {
        public int SharedLinkId { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Compared with DateTime.UtcNow on each read, ignoring Kind, so a non-UTC ExpirationDate
        /// shifts the cutoff; the strict less-than keeps a link live at the exact instant.
        /// </summary>
        public bool IsExpired => ExpirationDate < DateTime.UtcNow;

        public string Purpose { get; set; }
        public string Comment { get; set; }
        public SharedLinkPermissions Permission { get; set; }
        public SharedLinkTypes SharedLinkType { get; set; }
        public bool ShouldSend { get; set; }

        public UserModel Owner { get; set; }
        public UserModel User { get; set; }
        public GroupModel Group { get; set; }

        public string Email { get; set; }
        public Guid Token { get; set; }
        public bool AllowExportAuditLog { get; set; }
        public string SharedWith { get; set; }
    }
}
