using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.AdSync
{
    /// <summary>
    /// POST Constants.SyncUsersUrl; the answer is read as SyncResult.
    /// </summary>
    public class SyncUsersRequest : ApiRequest<SyncResult>
    {
        public SyncUsersRequest(string serverPath, SyncUsersDto dto, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.SyncUsersUrl, dto)
        {
        }
    }
}
