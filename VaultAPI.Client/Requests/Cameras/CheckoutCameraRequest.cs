using System.Net.Http;
using VaultAPI.Dto;
using VaultAPI.Dto.Cameras;

namespace VaultAPI.Client.Requests.Cameras
{
    /// <summary>
    /// POST Constants.CheckoutCameraUrl; the answer is read as ResultDto.
    /// </summary>
    public class CheckoutCameraRequest : ApiRequest<ResultDto>
    {
        public CheckoutCameraRequest(string serverPath, CheckoutCameraDto camera, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CheckoutCameraUrl, camera)
        {
        }
    }
}
