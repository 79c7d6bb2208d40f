using System.Net;
using System.Net.Http;
using VaultAPI.Client.Models;
using VaultAPI.Dto.TwoFactorAuthentication;

namespace VaultAPI.Client.Requests
{
    /// <summary>
    /// Sign-in of the mobile application: POST Constants.TokenMobileUrl, with the mfa token of an
    /// earlier step when given. Answers an AuthorizationResponseModel; a refusal (400) is returned
    /// as TwoFactorAuthorizationResponseDto (a second factor is needed, MfaToken set) or
    /// AuthenticationError.
    /// </summary>
    public class TokenMobileRequest : ApiRequest<AuthorizationResponseModel>
    {
        public TokenMobileRequest(HttpClient client, string serverPath, string login, string password, string mfaToken)
            : base(serverPath, client, HttpMethod.Post, Constants.TokenMobileUrl,
                Form("grant_type", "password", "username", login, "password", password, "mfa_token", mfaToken))
        {
        }

        protected override object Read(AuthorizationResponseModel answer)
        {
            return TokenRequest.SetExpireTime(answer);
        }

        protected override object ReadFailure(HttpStatusCode status, string text)
        {
            if (status != HttpStatusCode.BadRequest)
                return null;
            var twoFactor = Deserialize<TwoFactorAuthorizationResponseDto>(text);
            if (!string.IsNullOrEmpty(twoFactor?.MfaToken))
                return twoFactor;
            return TokenRequest.ReadAuthenticationError(text);
        }
    }
}
