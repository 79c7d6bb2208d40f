/*
 * Reads tags, narrowed by an optional TagFilter.
 */
using System.Collections.Generic;
using System.Net.Http;
using VaultAPI.Dto;
using VaultAPI.Dto.Filters;

namespace VaultAPI.Client.Requests.Settings
{
    /// <summary>
    /// GET Constants.GetTagsUrl; the answer is read as IEnumerable&lt;TagDto&gt;.
    /// </summary>
    public class GetTagsRequest : ApiRequest<IEnumerable<TagDto>>
    {
        /// <summary>
        /// A null filter appends nothing; otherwise ToQueryParameters' result is appended straight
        /// after the URL.
        /// </summary>
        public GetTagsRequest(string serverPath, TagFilter filter, HttpClient client)
            : base(serverPath, client, HttpMethod.Get, Constants.GetTagsUrl + filter?.ToQueryParameters())
        {
        }
    }
}
