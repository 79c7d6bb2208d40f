/*
 * Holds a sync result with user groups, users and locations; the constructor starts all three
 * lists empty so they can be added to directly.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VaultAPI.Dto
{
    public class GetSyncUsersDto
    {
        public GetSyncUsersDto()
        {
            UserGroups = new Collection<UserGroupDto>();
            Users = new Collection<UserDto>();
            Locations = new Collection<LocationDto>();
        }

        public SyncResult Result { get; set; }

        public ICollection<UserGroupDto> UserGroups { get; set; }
        
        public ICollection<UserDto> Users { get; set; }

        public ICollection<LocationDto> Locations { get; set; }
    }
}
