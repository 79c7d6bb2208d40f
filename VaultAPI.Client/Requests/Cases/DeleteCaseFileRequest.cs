using System.Net.Http;
using VaultAPI.Dto;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// DELETE Constants.DeleteCaseFileUrl; the answer is read as ResultDto.
    /// </summary>
    public class DeleteCaseFileRequest : ApiRequest<ResultDto>
    {
        public DeleteCaseFileRequest(string serverPath, int caseFileId, HttpClient client)
            : base(serverPath, client, HttpMethod.Delete, string.Format(Constants.DeleteCaseFileUrl, caseFileId))
        {
        }
    }
}
