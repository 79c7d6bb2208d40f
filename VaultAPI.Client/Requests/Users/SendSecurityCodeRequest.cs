/*
 * Asks for a security code through the chosen provider, sending the mfa token and provider as form
 * fields; a success is read as TwoFactorAuthorizationResponseDto.
 */
using System.Net;
using System.Net.Http;
using VaultAPI.Dto.TwoFactorAuthentication;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// Asks for a security code through provider; a refusal (400) is returned as TwoFactorFailedResultDto.
    /// </summary>
    public class SendSecurityCodeRequest : ApiRequest<TwoFactorAuthorizationResponseDto>
    {
        public SendSecurityCodeRequest(string serverPath, string token, string provider, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.SendSecurityCodeUrl, Form("mfa_token", token, "provider", provider))
        {
        }

        protected override object ReadFailure(HttpStatusCode status, string text)
        {
            // Only 400 is read, as TwoFactorFailedResultDto; other statuses return null from here.
            return status == HttpStatusCode.BadRequest ? Deserialize<TwoFactorFailedResultDto>(text) : null;
        }
    }
}
