using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// GET Constants.CaseFileExistsUrl; the answer is read as ResultDto.
    /// </summary>
    public class CaseFileExistsRequest : ApiRequest<ResultDto>
    {
        public CaseFileExistsRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, string.Format(Constants.CaseFileExistsUrl, Escape(fileName)))
        {
        }
    }
}
