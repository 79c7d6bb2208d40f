using System.Net;
using System.Net.Http;
using VaultAPI.Client.Models;

namespace VaultAPI.Client.Requests
{
    /// <summary>
    /// Sign-in of the VRT application: POST Constants.VrtTokenUrl. Answers an
    /// AuthorizationResponseModel, or the AuthenticationError of a refused sign-in (400).
    /// </summary>
    public class VrtTokenRequest : ApiRequest<AuthorizationResponseModel>
    {
        public VrtTokenRequest(HttpClient client, string serverPath, string login, string password)
            : base(serverPath, client, HttpMethod.Post, Constants.VrtTokenUrl,
                Form("grant_type", "password", "username", login, "password", password))
        {
        }

        protected override object Read(AuthorizationResponseModel answer)
        {
            return TokenRequest.SetExpireTime(answer);
        }

        protected override object ReadFailure(HttpStatusCode status, string text)
        {
            return status == HttpStatusCode.BadRequest ? TokenRequest.ReadAuthenticationError(text) : null;
        }
    }
}
