/*
 * Sync request DTOs: each item wraps a user group, user or location with a SyncType, and
 * SyncUsersDto collects the three kinds in lists that start empty, plus role and rank switches.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VaultAPI.Dto
{
    public abstract class SyncItem
    {
        public SyncType SyncType { get; set; }
    }

    public class SyncUserGroup : SyncItem
    {
        public UserGroupDto UserGroup { get; set; }

        /// <summary>
        /// Expects UserGroup to be set; gives 'name:SyncType', e.g. 'Admins:' followed by the
        /// SyncType name.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}:{1}", UserGroup.GroupName, SyncType);
        }
    }

    public class SyncUser : SyncItem
    {
        public UserDto User { get; set; }

        /// <summary>
        /// Same 'name:SyncType' form, using the login as the name.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}:{1}", User.Login, SyncType);
        }
    }

    public class SyncLocation : SyncItem
    {
        public LocationDto Location { get; set; }

        public override string ToString()
        {
            return string.Format("{0}:{1}", Location.OfficeLocation, SyncType);
        }
    }

    public class SyncUsersDto
    {
        public SyncUsersDto()
        {
            UserGroups = new Collection<SyncUserGroup>();
            Users = new Collection<SyncUser>();
            Locations = new Collection<SyncLocation>();
            // Roles are synced by default, while AllowSyncRanks stays false unless set.
            AllowSyncRoles = true;
        }

        public ICollection<SyncUserGroup> UserGroups { get; set; }

        public ICollection<SyncUser> Users { get; set; }

        public ICollection<SyncLocation> Locations { get; set; }

        public bool AllowSyncRoles { get; set; }

        public bool AllowSyncRanks { get; set; }
    }
}
