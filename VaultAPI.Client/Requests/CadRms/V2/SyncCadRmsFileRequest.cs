using System.Net.Http;
using VaultAPI.Dto.BackgroundTasks;

namespace VaultAPI.Client.Requests.CadRms.V2
{
    /// <summary>
    /// POST Constants.SyncCadRmsFileUrl; the answer is read as BackgroundTaskDto.
    /// </summary>
    public class SyncCadRmsFileRequest : ApiRequest<BackgroundTaskDto>
    {
        public SyncCadRmsFileRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, string.Format(Constants.SyncCadRmsFileUrl, Escape(fileName)))
        {
        }
    }
}
