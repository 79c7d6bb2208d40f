using System.Net.Http;
using Entities;

namespace VaultAPI.Client.Requests.Cameras
{
    /// <summary>
    /// GET Constants.GetCameraUrl; the answer is read as Camera.
    /// </summary>
    public class GetCameraRequest : ApiRequest<Camera>
    {
        public GetCameraRequest(string serverPath, string serialNo, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.GetCameraUrl, Escape(serialNo)))
        {
        }
    }
}
