using System.Net.Http;
using VaultAPI.Dto.Settings;

namespace VaultAPI.Client.Requests.Settings
{
    /// <summary>
    /// GET Constants.GetLogoUrl; the answer is read as LogoDto.
    /// </summary>
    public class GetLogoRequest : ApiRequest<LogoDto>
    {
        public GetLogoRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetLogoUrl)
        {
        }
    }
}
