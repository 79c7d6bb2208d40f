using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.CadRms
{
    /// <summary>
    /// GET Constants.CheckForActiveUrl; the answer is read as SyncResult.
    /// </summary>
    public class CheckForActiveCadRmsRequest : ApiRequest<SyncResult>
    {
        public CheckForActiveCadRmsRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.CheckForActiveUrl)
        {
        }
    }
}
