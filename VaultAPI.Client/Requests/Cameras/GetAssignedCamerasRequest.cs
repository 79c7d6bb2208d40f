using System.Net.Http;
using VaultAPI.Dto.Cameras;

namespace VaultAPI.Client.Requests.Cameras
{
    /// <summary>
    /// GET Constants.GetAssignedCamerasUrl; the answer is read as CamerasSerialNumbersResult.
    /// </summary>
    public class GetAssignedCamerasRequest : ApiRequest<CamerasSerialNumbersResult>
    {
        public GetAssignedCamerasRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetAssignedCamerasUrl)
        {
        }
    }
}
