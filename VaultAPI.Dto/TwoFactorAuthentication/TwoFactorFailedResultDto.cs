/*
 * Failure payload for two-factor checks: a message and a numeric code.
 */
using Newtonsoft.Json;

namespace VaultAPI.Dto.TwoFactorAuthentication
{
    public class TwoFactorFailedResultDto
    {
        public string Message { get; set; }
        public int Code { get; set; }
    }
}
