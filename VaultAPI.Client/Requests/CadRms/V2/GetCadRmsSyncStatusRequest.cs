using System.Net.Http;
using VaultAPI.Dto.BackgroundTasks;

namespace VaultAPI.Client.Requests.CadRms.V2
{
    /// <summary>
    /// GET Constants.GetCadRmsSyncStatusUrl; the answer is read as BackgroundTaskDto.
    /// </summary>
    public class GetCadRmsSyncStatusRequest : ApiRequest<BackgroundTaskDto>
    {
        public GetCadRmsSyncStatusRequest(string serverPath, int taskId, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetCadRmsSyncStatusUrl, taskId))
        {
        }
    }
}
