using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Cases;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// GET Constants.GetCaseStatusUrl; the answer is read as IEnumerable&lt;CaseStatusDto&gt;.
    /// </summary>
    public class GetCaseStatusRequest : ApiRequest<IEnumerable<CaseStatusDto>>
    {
        public GetCaseStatusRequest(string serverPath, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetCaseStatusUrl)
        {
        }
    }
}
