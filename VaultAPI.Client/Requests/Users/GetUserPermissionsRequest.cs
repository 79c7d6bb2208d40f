using System.Net.Http;
using Entities;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// GET Constants.GetUserPermissionsUrl; the answer is read as Role.
    /// </summary>
    public class GetUserPermissionsRequest : ApiRequest<Role>
    {
        public GetUserPermissionsRequest(string serverPath, int userId, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetUserPermissionsUrl, userId))
        {
        }
    }
}
