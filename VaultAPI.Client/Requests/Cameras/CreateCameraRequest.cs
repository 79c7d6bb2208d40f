using System.Net.Http;
using Entities;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Cameras
{
    /// <summary>
    /// POST Constants.PostCameraUrl; the answer is read as ResultDto.
    /// </summary>
    public class CreateCameraRequest : ApiRequest<ResultDto>
    {
        public CreateCameraRequest(string serverPath, Camera camera, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.PostCameraUrl, camera)
        {
        }
    }
}
