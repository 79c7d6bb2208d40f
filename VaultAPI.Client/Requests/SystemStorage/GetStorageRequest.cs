using System.Net.Http;
using VaultAPI.Dto.SystemStorage;

namespace VaultAPI.Client.Requests.SystemStorage
{
    /// <summary>
    /// GET Constants.GetStorage; the answer is read as SystemStorageDto.
    /// </summary>
    public class GetStorageRequest : ApiRequest<SystemStorageDto>
    {
        public GetStorageRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetStorage)
        {
        }
    }
}
