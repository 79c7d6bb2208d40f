/*
 * Fetches full case records for a CaseFilter, where GetCasesLightweightRequest fetches the short
 * form.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Cases;
using VaultAPI.Dto.Filters;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// GET Constants.GetCasesUrl; the answer is read as IEnumerable&lt;CasesDto&gt;.
    /// </summary>
    public class GetCasesRequest : ApiRequest<IEnumerable<CasesDto>>
    {
        /// <summary>
        /// A null filter sends the plain URL; otherwise the filter's query text is appended
        /// unchanged.
        /// </summary>
        public GetCasesRequest(string serverPath, CaseFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetCasesUrl + filter?.ToQueryParameters())
        {
        }
    }
}
