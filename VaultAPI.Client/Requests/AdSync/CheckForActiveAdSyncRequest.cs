using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.AdSync
{
    /// <summary>
    /// GET Constants.CheckForActiveAdSyncUrl; the answer is read as SyncResult.
    /// </summary>
    public class CheckForActiveAdSyncRequest : ApiRequest<SyncResult>
    {
        public CheckForActiveAdSyncRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.CheckForActiveAdSyncUrl)
        {
        }
    }
}
