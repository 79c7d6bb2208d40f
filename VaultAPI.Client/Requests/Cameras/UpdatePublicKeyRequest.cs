using System.Net.Http;
using VaultAPI.Dto;
using VaultAPI.Dto.Cameras;

namespace VaultAPI.Client.Requests.Cameras
{
    /// <summary>
    /// POST Constants.UpdatePublicKeyUrl; the answer is read as ResultDto.
    /// </summary>
    public class UpdatePublicKeyRequest : ApiRequest<ResultDto>
    {
        public UpdatePublicKeyRequest(string serverPath, UpdatePublicKeyDto dto, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.UpdatePublicKeyUrl, dto)
        {
        }
    }
}
