using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// DELETE Constants.DeleteCaseUrl; the answer is read as ResultDto.
    /// </summary>
    public class DeleteCaseRequest : ApiRequest<ResultDto>
    {
        public DeleteCaseRequest(string serverPath, int caseId, HttpClient client)
            : base(serverPath, client, HttpMethod.Delete, string.Format(Constants.DeleteCaseUrl, caseId))
        {
        }
    }
}
