using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Settings
{
    /// <summary>
    /// GET Constants.ValidateGuidUrl; the answer is read as ResultDto.
    /// </summary>
    public class ValidateGuidRequest : ApiRequest<ResultDto>
    {
        public ValidateGuidRequest(string serverPath, string guid, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.ValidateGuidUrl, Escape(guid)))
        {
        }
    }
}
