/*
 * Second sign-in step. It posts an mfa grant with the one-time code, the mfa token and the
 * provider; a success gets its expiry time set, and a 400 gives TwoFactorFailedResultDto.
 */
using System.Net;
using System.Net.Http;
using VaultAPI.Client.Models;
using VaultAPI.Dto.TwoFactorAuthentication;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// Second step of the mobile sign-in; a refusal (400) is returned as TwoFactorFailedResultDto.
    /// </summary>
    public class TokenMobile2FactorRequest : ApiRequest<AuthorizationResponseModel>
    {
        /// <summary>
        /// grant_type is fixed to mfa here, where TokenRequest and TokenMobileRequest send
        /// password.
        /// </summary>
        public TokenMobile2FactorRequest(string serverPath, string otp, string token, string provider, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.TokenMobile2FactorUrl, Form("grant_type", "mfa", "otp", otp, "mfa_token", token, "provider", provider))
        {
        }

        protected override object ReadFailure(HttpStatusCode status, string text)
        {
            return status == HttpStatusCode.BadRequest ? Deserialize<TwoFactorFailedResultDto>(text) : null;
        }

        protected override object Read(AuthorizationResponseModel answer)
        {
            // Same expiry rule as the password sign-in: ExpiresIn seconds are added to local now,
            // and a null answer is returned as is.
            return TokenRequest.SetExpireTime(answer);
        }
    }
}
