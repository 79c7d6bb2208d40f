using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.AdSync
{
    /// <summary>
    /// GET Constants.GetSyncUsersUrl; the answer is read as GetSyncUsersDto.
    /// </summary>
    public class GetSyncUsersRequest : ApiRequest<GetSyncUsersDto>
    {
        public GetSyncUsersRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetSyncUsersUrl)
        {
        }
    }
}
