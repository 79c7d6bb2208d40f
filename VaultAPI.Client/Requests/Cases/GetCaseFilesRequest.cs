/*
 * Fetches the case files that match a CaseFileFilter, or all that the URL alone returns.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Cases;
using VaultAPI.Dto.Filters;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// GET Constants.GetCaseFilesUrl; the answer is read as List&lt;CaseFileDto&gt;.
    /// </summary>
    public class GetCaseFilesRequest : ApiRequest<List<CaseFileDto>>
    {
        /// <summary>
        /// A null filter leaves the bare URL, because null concatenates as an empty string;
        /// otherwise ToQueryParameters' text is appended as it is.
        /// </summary>
        public GetCaseFilesRequest(string serverPath, CaseFileFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetCaseFilesUrl + filter?.ToQueryParameters())
        {
        }
    }
}
