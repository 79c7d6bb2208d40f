/*
 * Adds an MFA token to the access-token user info.
 */
using Newtonsoft.Json;
using VaultAPI.Dto.Users;

namespace VaultAPI.Dto.TwoFactorAuthentication
{
    public class UserInfoWithTwoFactorDto : UserInfoDto
    {
        public string MfaToken { get; set; }
    }
}
