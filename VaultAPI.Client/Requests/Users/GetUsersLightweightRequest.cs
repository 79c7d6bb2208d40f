/*
 * Lists users in short form for an OfficerFilter.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto.Filters;
using VaultAPI.Dto.Users;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// GET Constants.GetUsersLightweightUrl; the answer is read as IEnumerable&lt;LightweightUserDto&gt;.
    /// </summary>
    public class GetUsersLightweightRequest : ApiRequest<IEnumerable<LightweightUserDto>>
    {
        /// <summary>
        /// With a null filter the concatenation adds nothing. The same filter type also drives
        /// GetUsersRequest and GetUsersAndGroupsLightweightRequest.
        /// </summary>
        public GetUsersLightweightRequest(string serverPath, OfficerFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetUsersLightweightUrl + filter?.ToQueryParameters())
        {
        }
    }
}
