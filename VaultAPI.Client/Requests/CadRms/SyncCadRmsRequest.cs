using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.CadRms
{
    /// <summary>
    /// Sends the CAD-RMS records; the server answers with a CadRmsSyncApiResult, read as a SyncResult.
    /// </summary>
    public class SyncCadRmsRequest : ApiRequest<CadRmsSyncApiResult>
    {
        public SyncCadRmsRequest(string serverPath, SyncCadRmsDto dto, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CadRmsSyncUrl, dto)
        {
        }

        protected override object Read(CadRmsSyncApiResult answer)
        {
            return answer != null && answer.HasSucceeded ? SyncResult.Ok : SyncResult.Error;
        }
    }
}
