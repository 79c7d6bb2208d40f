/*
 * An access-token response bundling the token, its lifetime, a short user summary, the user's
 * permissions and lightweight settings.
 */
using VaultAPI.Dto.Settings;

namespace VaultAPI.Dto.Users
{
    public class LightweightUserDto
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public string CustomUserId { get; set; }

        public string RankName { get; set; }
    }

    public class UserInfoDto
    {
        public string AccessToken { get; set; }
                
        /// <summary>
        /// A bare int; its unit is set by whoever fills it.
        /// </summary>
        public int ExpiresIn { get; set; }

        public LightweightUserDto User { get; set; }

        public UserPermissions Permissions { get; set; }

        public LightweightSettingsDto Settings { get; set; }
    }
}
