using System.Net.Http;
using VaultAPI.Dto;
using VaultAPI.Dto.Cases;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// PUT Constants.EditCaseUrl; the answer is read as ResultDto.
    /// </summary>
    public class EditCaseRequest : ApiRequest<ResultDto>
    {
        public EditCaseRequest(string serverPath, EditCaseDto newCase, HttpClient client)
            : base(serverPath, client, HttpMethod.Put, Constants.EditCaseUrl, newCase)
        {
        }
    }
}
