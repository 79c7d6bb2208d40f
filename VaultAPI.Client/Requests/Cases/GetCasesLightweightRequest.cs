/*
 * Fetches the short form of the cases that match a CaseFilter, the same filter GetCasesRequest
 * takes.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Cases;
using VaultAPI.Dto.Filters;

namespace VaultAPI.Client.Requests.Cases
{
    /// <summary>
    /// GET Constants.GetCasesLightweightUrl; the answer is read as IEnumerable&lt;LightweightCasesDto&gt;.
    /// </summary>
    public class GetCasesLightweightRequest : ApiRequest<IEnumerable<LightweightCasesDto>>
    {
        /// <summary>
        /// With a null filter the null-conditional call yields null, which string concatenation
        /// treats as empty, so the request goes to the bare URL.
        /// </summary>
        public GetCasesLightweightRequest(string serverPath, CaseFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetCasesLightweightUrl + filter?.ToQueryParameters())
        {
        }
    }
}
