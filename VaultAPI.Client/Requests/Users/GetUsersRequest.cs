/*
 * Lists full UserModel records for an OfficerFilter.
 */
using System.Collections.Generic;
using System.Net.Http;
using BusinessModel.User;
using VaultAPI.Dto.Filters;

namespace VaultAPI.Client.Requests.Users
{
    /// <summary>
    /// GET Constants.GetUsersUrl; the answer is read as IEnumerable&lt;UserModel&gt;.
    /// </summary>
    public class GetUsersRequest : ApiRequest<IEnumerable<UserModel>>
    {
        /// <summary>
        /// A null filter sends the bare URL, since null concatenates as an empty string.
        /// </summary>
        public GetUsersRequest(string serverPath, OfficerFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetUsersUrl + filter?.ToQueryParameters())
        {
        }
    }
}
