using System.Net.Http;
using BusinessModel.User;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// GET Constants.GetLoggedUserInfoUrl; the answer is read as UserModel.
    /// </summary>
    public class GetLoggedUserInfoRequest : ApiRequest<UserModel>
    {
        public GetLoggedUserInfoRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetLoggedUserInfoUrl)
        {
        }
    }
}
