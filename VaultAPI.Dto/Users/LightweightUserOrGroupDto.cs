/*
 * A lightweight user entry that can also stand for a group, built by one of two factories.
 */
using BusinessModel.Group;
using BusinessModel.User;

namespace VaultAPI.Dto.Users
{
    public class LightweightUserOrGroupDto : LightweightUserDto
    {
        public bool IsGroup { get; set; }

        /// <summary>
        /// Copies the user's four fields; IsGroup keeps its default of false.
        /// </summary>
        public static LightweightUserOrGroupDto From(UserModel user)
        {
            return new LightweightUserOrGroupDto
            {
                UserId = user.UserId,
                CustomUserId = user.CustomUserId,
                UserName = user.UserName,
                RankName = user.RankName
            };
        }

        /// <summary>
        /// Puts GroupId into UserId and GroupName into UserName and sets IsGroup; CustomUserId and
        /// RankName stay null.
        /// </summary>
        public static LightweightUserOrGroupDto From(GroupModel group)
        {
            return new LightweightUserOrGroupDto
            {
                UserId = group.GroupId,
                UserName = group.GroupName,
                IsGroup = true
            };
        }
    }
}
