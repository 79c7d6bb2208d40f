using System.Net.Http;
using VaultAPI.Dto;
using VaultAPI.Dto.Settings;

namespace VaultAPI.Client.Requests.Settings
{
    /// <summary>
    /// POST Constants.AddLogoUrl; the answer is read as ResultDto.
    /// </summary>
    public class AddLogoRequest : ApiRequest<ResultDto>
    {
        public AddLogoRequest(string serverPath, LogoDto logo, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.AddLogoUrl, logo)
        {
        }
    }
}
