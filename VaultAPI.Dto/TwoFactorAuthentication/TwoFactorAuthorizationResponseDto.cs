/*
 * Response from a two-factor step: message, numeric code, an MFA token and a string-keyed
 * parameter map.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VaultAPI.Dto.TwoFactorAuthentication
{
    public class TwoFactorAuthorizationResponseDto
    {
        public string Message { get; set; }
        public int Code { get; set; }

        public string MfaToken { get; set; }

        public IDictionary<string, string> Parameters { get; set; }
    }
}
