using System.Net.Http;
using VaultAPI.Dto.Cases;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// POST Constants.CommitCaseFileUrl; the answer is read as SuccessCaseFileResult.
    /// </summary>
    public class CommitCaseFileRequest : ApiRequest<SuccessCaseFileResult>
    {
        public CommitCaseFileRequest(string serverPath, string fileName, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, string.Format(Constants.CommitCaseFileUrl, Escape(fileName)))
        {
        }
    }
}
