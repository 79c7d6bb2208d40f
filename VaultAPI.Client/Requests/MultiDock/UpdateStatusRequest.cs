using System.Net.Http;
using VaultAPI.Dto.MultiDock;

namespace VaultAPI.Client.Requests.MultiDock
{
    /// <summary>
    /// POST Constants.MultiDockUpdateStatus; the answer is read as MultiDockResultDto.
    /// </summary>
    public class UpdateStatusRequest : ApiRequest<MultiDockResultDto>
    {
        public UpdateStatusRequest(string serverPath, MultiDockDto multiDockDto, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.MultiDockUpdateStatus, multiDockDto)
        {
        }
    }
}
