/*
 * Reads the master log records that match a MasterLogFilter.
 */
using System.Collections.Generic;
using System.Net.Http;
using Entities;
using VaultAPI.Dto.Filters;

namespace VaultAPI.Client.Requests.MasterLog
{
    /// <summary>
    /// GET Constants.GetMasterLogUrl; the answer is read as IEnumerable&lt;Masterlog&gt;.
    /// </summary>
    public class GetMasterLogRequest : ApiRequest<IEnumerable<Masterlog>>
    {
        /// <summary>
        /// When filter is null, null added to the URL gives the URL alone, so the server gets no
        /// query parameters.
        /// </summary>
        public GetMasterLogRequest(string serverPath, MasterLogFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetMasterLogUrl + filter?.ToQueryParameters())
        {
        }
    }
}
