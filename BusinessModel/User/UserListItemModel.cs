/*
 * A list entry for a user or group; IsGroup is an int, not a bool, and its values are not checked.
 */
using Entities;

namespace BusinessModel.User
{
    public class UserListItemModel
    {
        public int ItemId { get; set; }
        public string Name { get; set; }
        public string AvatarSrc { get; set; }
        public string CustomUserId { get; set; }
        public int IsGroup { get; set; }
        public Rank Rank { get; set; }
    }
}
