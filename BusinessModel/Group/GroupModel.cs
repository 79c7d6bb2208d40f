/*
 * Group with a name, an active flag and its member users; SharedLightweightFileLinkModel reads
 * member ids from Users.
 */
using Entities;
using System.Collections.Generic;

namespace BusinessModel.Group
{
    public class GroupModel
    {
        public int GroupId { get; set; }

        public string GroupName { get; set; }

        public bool IsActive { get; set; }

        public virtual ICollection<Entities.User> Users { get; set; }
    }
}
