using System.Net.Http;
using Entities;
using VaultAPI.Dto.Cases;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// POST Constants.CreateCaseUrl; the answer is read as SuccessCaseResult.
    /// </summary>
    public class CreateCaseRequest : ApiRequest<SuccessCaseResult>
    {
        public CreateCaseRequest(string serverPath, Case newCase, HttpClient client)
            : base(serverPath, client, HttpMethod.Post, Constants.CreateCaseUrl, newCase)
        {
        }
    }
}
