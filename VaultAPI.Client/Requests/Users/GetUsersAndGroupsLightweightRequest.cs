/*
 * Lists users and groups together in short form, filtered by an OfficerFilter as GetUsersRequest
 * is.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Users;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// GET Constants.GetUsersAndGroupsLightweightUrl; the answer is read as IEnumerable&lt;LightweightUserOrGroupDto&gt;.
    /// </summary>
    public class GetUsersAndGroupsLightweightRequest : ApiRequest<IEnumerable<LightweightUserOrGroupDto>>
    {
        /// <summary>
        /// A null filter leaves the URL bare; otherwise the query text from ToQueryParameters is
        /// appended as it is.
        /// </summary>
        public GetUsersAndGroupsLightweightRequest(string serverPath, OfficerFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetUsersAndGroupsLightweightUrl + filter?.ToQueryParameters())
        {
        }
    }
}
